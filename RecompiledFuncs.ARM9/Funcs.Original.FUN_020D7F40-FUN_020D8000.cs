/*
 * These methods run guest ARM9 routines against a shared register context. Each step's cost is
 * charged to the scheduler's cycle counter, and on entry any due events are serviced through
 * HandleEvents. Calls to other routines are direct C# calls wrapped in
 * PushActiveCall/PopActiveCall. If the runtime is unwinding afterwards, the method returns unless
 * TryResumeAt accepts that return point, and a later re-entry with a pending resume jumps straight
 * to the matching label. Each return path compares the popped or branched-to address with the
 * caller's R14 captured at entry. It then either finishes in place, jumps to a known label, throws
 * for an address inside the routine, or hands off through IndirectJump and TailJump. FUN_020D7F40
 * and FUN_020D7F74 write a state word at offset 28 of the same guest structure whose offset 60
 * FUN_020D7FF4 sets.
 */
using System;
using Recomp = LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // --- FUN_020D7F40 @ 0x020D7F40 ---
        public static void FUN_020D7F40(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D7F40u);
            // The caller's return address with bit 0 cleared, so the exit checks ignore the Thumb
            // bit. For example, an R14 of 0x020D7F4D becomes 0x020D7F4C.
            uint ret14 = ctx.R14 & ~1u;
            // Resume dispatch covers the five points where execution can continue after a call or
            // at a branch target. The checks run in order, and the first TakePendingResume that
            // matches decides the label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7F4Cu))
                {
                    goto label_20d7f4c;
                }
                if (Recomp.TakePendingResume(0x020D7F54u))
                {
                    goto label_20d7f54;
                }
                if (Recomp.TakePendingResume(0x020D7F5Cu))
                {
                    goto label_20d7f5c;
                }
                if (Recomp.TakePendingResume(0x020D7F64u))
                {
                    goto label_20d7f64;
                }
                if (Recomp.TakePendingResume(0x020D7F6Au))
                {
                    goto label_20d7f6a;
                }
            }
            // The block's fetch cost is added before any guest work. Events are handled first when
            // the counter has reached NextEvent, so they see the state as it was on entry.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F40u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D7F40u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D7F40u);
            }
            // Emulates pushing R4 and R14: R4 goes at the lower address and R14 four bytes above
            // it. SP is lowered by 8 only after both writes, and the exit blocks pop in the same
            // layout.
            uint sp = ctx.R13;
            uint addr = sp - 8u;
            NTRModern.ARM9.Memory.Write32(addr + 0u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 4u, ctx.R14);
            // The two stores are consecutive words, so the sequential-access discount is
            // subtracted from the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, true);
            ctx.R13 = sp - 8u;
            // R0 is replaced by the halfword at R0+2. R0 was the incoming pointer, so that pointer
            // is no longer available after this line.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 2u);
            {
                // Compare with zero. C always ends up true and V always false here, so only Z and
                // N carry information, and the branch below tests Z alone.
                uint a = ctx.R0;
                uint b = 0u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
            }
            // A zero halfword skips the first FUN_020D71AC call and takes the path that reads
            // offset 36 of the structure.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7F54u, true);
                goto label_20d7f54;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F40u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D71ACu, true);
            // The return address is set with bit 0 to mark a Thumb return, so the callee's own
            // ret14 works out to 0x020D7F4C, the label just below.
            ctx.R14 = 0x020D7F4Du;
            Recomp.PushActiveCall(0x020D7F4Cu);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            // After a call that started unwinding, the method continues only if TryResumeAt
            // accepts this return point. Otherwise it returns at once and leaves R4 and R14 still
            // pushed on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7F4Cu))
            {
                return;
            }
            label_20d7f4c:;
            // The leading 1 is an extra cycle added on top of the fetch cost for this block.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F40u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7F70u);
            // The constant comes from the literal word at 0x020D7F70, whose read cost is charged
            // on the line above. Offset 28 of that structure then receives 10.
            ctx.R0 = 36156608u;
            ctx.R1 = 10u;
            // Only N and Z are updated by the move of 10, and both end up false. C and V keep
            // their values from the earlier compare.
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 28u, ctx.R1);
            {
                // Pops R4 and the return address from the frame pushed at entry and restores SP by
                // 8.
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 2, false);
                ctx.R13 = top + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                // A popped address equal to the caller's R14 is the normal return. Any other value
                // first tries the routine's own labels and then the range check below.
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7F54u:
                            goto label_20d7f54;
                        case 0x020D7F6Au:
                            goto label_20d7f6a;
                    }
                    // The unsigned subtraction covers 0x020D7F42 up to 0x020D7F73. Addresses below
                    // 0x020D7F42 wrap to large values and fail the test, so only addresses inside
                    // the routine that have no label throw.
                    if ((ret & ~1u) - 0x020D7F42u < 50u)
                    {
                        throw Recomp.JumpError("FUN_020D7F40", 0x020D7F52u, ret);
                    }
                    // R14 is copied before IndirectJump, because the jumped-to code may change
                    // ctx.R14 while TailJump still needs the value from before.
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                // Bit 5 (0x20, the Thumb bit) of CPSR is replaced by bit 0 of the return address.
                // All other CPSR bits are written back unchanged.
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
            // Reached when the halfword was zero, or through resume or the exit switches. R4 is
            // loaded with the same structure base used above. The store at offset 28 after the
            // calls goes through R4, so this path depends on R4 still holding that base when
            // FUN_0200B07C and FUN_020D71AC return.
            label_20d7f54:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F40u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7F70u);
            ctx.R4 = 36156608u;
            // The word at offset 36 of the structure becomes the argument in R0 for FUN_0200B07C.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B07Cu, true);
            ctx.R14 = 0x020D7F5Du;
            Recomp.PushActiveCall(0x020D7F5Cu);
            Funcs.FUN_0200B07C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7F5Cu))
            {
                return;
            }
            // FUN_0200B07C's result in R0 decides the outcome. Zero goes to label_20d7f6a, which
            // stores 1. Nonzero calls FUN_020D71AC and then stores 10.
            label_20d7f5c:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F40u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 0u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7F6Au, true);
                goto label_20d7f6a;
            }
            // This fetch charge is for the block that starts at 0x020D7F60, because the
            // instructions after the branch fall in that fetch window.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F60u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D7F65u;
            Recomp.PushActiveCall(0x020D7F64u);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7F64u))
            {
                return;
            }
            label_20d7f64:;
            // Same extra cycle and fetch charge pattern as the block at label_20d7f4c, but at the
            // 0x020D7F60 window.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F60u, 3, true);
            ctx.R0 = 10u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // Offset 28 gets 10 here, matching the value the first call path stores.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R0);
            {
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 2, false);
                ctx.R13 = top + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7F54u:
                            goto label_20d7f54;
                        case 0x020D7F6Au:
                            goto label_20d7f6a;
                    }
                    if ((ret & ~1u) - 0x020D7F42u < 50u)
                    {
                        throw Recomp.JumpError("FUN_020D7F40", 0x020D7F68u, ret);
                    }
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
            // Reached when FUN_0200B07C returned zero. Offset 28 through R4 gets 1 instead of 10.
            label_20d7f6a:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F60u, 3, true);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R0);
            {
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 2, false);
                ctx.R13 = top + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7F54u:
                            goto label_20d7f54;
                        case 0x020D7F6Au:
                            goto label_20d7f6a;
                    }
                    if ((ret & ~1u) - 0x020D7F42u < 50u)
                    {
                        throw Recomp.JumpError("FUN_020D7F40", 0x020D7F6Eu, ret);
                    }
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
        }

        // --- FUN_020D7F74 @ 0x020D7F74 ---
        public static void FUN_020D7F74(LibRecomp.RecompContext ctx)
        {
            // Takes a mode in R0 and two halfword values in R1 and R2. It fills two guest
            // structures, runs FUN_0200B288 and FUN_0200B4C0, and returns 1 or 0 in R0.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D7F74u);
            // Caller's return address without the Thumb bit, used by all three exit blocks.
            uint ret14 = ctx.R14 & ~1u;
            // Seven resume points, one for each call return or branch target that execution can
            // re-enter at.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D7F96u))
                {
                    goto label_20d7f96;
                }
                if (Recomp.TakePendingResume(0x020D7FB2u))
                {
                    goto label_20d7fb2;
                }
                if (Recomp.TakePendingResume(0x020D7FC2u))
                {
                    goto label_20d7fc2;
                }
                if (Recomp.TakePendingResume(0x020D7FD0u))
                {
                    goto label_20d7fd0;
                }
                if (Recomp.TakePendingResume(0x020D7FD8u))
                {
                    goto label_20d7fd8;
                }
                if (Recomp.TakePendingResume(0x020D7FE0u))
                {
                    goto label_20d7fe0;
                }
                if (Recomp.TakePendingResume(0x020D7FE4u))
                {
                    goto label_20d7fe4;
                }
            }
            // The entry cost spans two fetch windows, 6 units at 0x020D7F60 and 11 at 0x020D7F80,
            // added together before the event check.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F60u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F80u, 11, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D7F74u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D7F74u);
            }
            // Pushes R4, R5, R6 and R14 in that order from the lowest address, a 16-byte frame
            // that every exit pops back.
            uint sp = ctx.R13;
            uint addr = sp - 16u;
            NTRModern.ARM9.Memory.Write32(addr + 0u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = sp - 16u;
            // R6 becomes 2 shifted left by 8, which is 512. R5 keeps the incoming mode from R0,
            // because R0 is reused for the structure base.
            ctx.R6 = 2u;
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R6 << 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FE8u);
            ctx.R0 = 36156608u;
            ctx.R3 = ctx.R6;
            // Offset 76 gets 512. The next block stores 512 - 96 = 416 at offset 32.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 76u, ctx.R6);
            {
                // This subtraction updates only C and V, so N and Z still hold whatever they were
                // before.
                uint a = ctx.R3;
                uint b = 96u;
                uint r = a - b;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
                ctx.R3 = r;
            }
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R3);
            // Offset 80 records the mode, and offset 28 is set to 3 two lines later.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 80u, ctx.R5);
            ctx.R3 = 3u;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FECu);
            // R4 switches to the second structure base. The caller's R1 and R2 are stored as
            // halfwords at offsets 12 and 50, keeping only their low 16 bits.
            ctx.R4 = 36156800u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 28u, ctx.R3);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 12u, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 50u, (ushort)ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B288u, true);
            ctx.R14 = 0x020D7F97u;
            Recomp.PushActiveCall(0x020D7F96u);
            // FUN_0200B288's result in R0 is stored as a halfword at offset 24 through R4, so this
            // code depends on R4 surviving the call.
            Funcs.FUN_0200B288(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7F96u))
            {
                return;
            }
            label_20d7f96:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7F80u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FA0u, 8, true);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 24u, (ushort)ctx.R0);
            // R6 still holds 512, so offset 52 gets 412. Offset 54 gets 204, offsets 14 and 16 get
            // 1, and offsets 18 and 22 get 0.
            ctx.R6 = ctx.R6 - 100u;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 52u, (ushort)ctx.R6);
            ctx.R0 = 204u;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 54u, (ushort)ctx.R0);
            ctx.R1 = 1u;
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 16u, (ushort)ctx.R1);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 22u, (ushort)ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 18u, (ushort)ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 14u, (ushort)ctx.R1);
            // Only Z is set. When the mode is 2, R1 keeps 1; any other mode copies R0, which is 0
            // here, so offset 20 receives 1 for mode 2 and 0 otherwise.
            ctx.Z = ctx.R5 - 2u == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7FB2u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FA0u, 1, true);
                ctx.R1 = ctx.R0;
            }
            label_20d7fb2:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FA0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FECu);
            ctx.R0 = 36156800u;
            {
                // This compare with zero starts a chain that accepts modes 0, 2 and 4. Each match
                // continues to label_20d7fc2. Any other mode goes to label_20d7fe4 and returns 0
                // without calling FUN_0200B4C0.
                uint a = ctx.R5;
                uint b = 0u;
                uint r = a - b;
                // N is not updated by these compares; only Z, C and V are.
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
            }
            // The store comes after the compare but before the branch that uses its Z result, so
            // the branch still sees the flags from the compare.
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R1);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7FC2u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FA0u, 2, true);
                {
                    uint a = ctx.R5;
                    uint b = 2u;
                    uint r = a - b;
                    ctx.Z = r == 0u;
                    ctx.C = a >= b;
                    ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
                }
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7FC2u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FA0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FC0u, 1, true);
                    {
                        uint a = ctx.R5;
                        uint b = 4u;
                        uint r = a - b;
                        ctx.Z = r == 0u;
                        ctx.C = a >= b;
                        ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
                    }
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7FE4u, true);
                        goto label_20d7fe4;
                    }
                }
            }
            label_20d7fc2:;
            // R4 returns to the first structure base, and offset 28 is set to 3 again.
            // FUN_0200B4C0 is then called with a literal constant in R0 and the second structure
            // base in R1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FC0u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FE8u);
            ctx.R4 = 36156608u;
            ctx.R0 = 3u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FF0u);
            ctx.R0 = 34435761u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FECu);
            ctx.R1 = 36156800u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200B4C0u, true);
            ctx.R14 = 0x020D7FD1u;
            Recomp.PushActiveCall(0x020D7FD0u);
            Funcs.FUN_0200B4C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7FD0u))
            {
                return;
            }
            // A result of 2 from FUN_0200B4C0 returns 1 straight away. Any other value calls
            // FUN_020D71AC, writes 9 to offset 28 and returns 0.
            label_20d7fd0:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FC0u, 2, true);
            {
                uint a = ctx.R0;
                uint b = 2u;
                uint r = a - b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = a >= b;
                ctx.V = ((int)(a ^ b) & (int)(a ^ r)) < 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D7FE0u, true);
                goto label_20d7fe0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FC0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020D71ACu, true);
            ctx.R14 = 0x020D7FD9u;
            Recomp.PushActiveCall(0x020D7FD8u);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7FD8u))
            {
                return;
            }
            label_20d7fd8:;
            // The store to offset 28 uses R4 set before the FUN_0200B4C0 call, so it assumes
            // neither call changed R4.
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FC0u, 4, true);
            ctx.R0 = 9u;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28u, ctx.R0);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                // Pops R4, R5 and R6 back to the caller's values, reads the return address from
                // the fourth word and releases the 16-byte frame.
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 8u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 4, false);
                ctx.R13 = top + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7FB2u:
                            goto label_20d7fb2;
                        case 0x020D7FC2u:
                            goto label_20d7fc2;
                        case 0x020D7FE0u:
                            goto label_20d7fe0;
                        case 0x020D7FE4u:
                            goto label_20d7fe4;
                    }
                    // The in-routine range here is 0x020D7F76 through 0x020D7FF3, 126 bytes.
                    // Addresses in that range that are not one of the four labels throw.
                    if ((ret & ~1u) - 0x020D7F76u < 126u)
                    {
                        throw Recomp.JumpError("FUN_020D7F74", 0x020D7FDEu, ret);
                    }
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
            // Success path, taken when FUN_0200B4C0 returned 2. Offset 28 keeps the 3 written
            // before the call.
            label_20d7fe0:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FE0u, 2, true);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 8u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 4, false);
                ctx.R13 = top + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7FB2u:
                            goto label_20d7fb2;
                        case 0x020D7FC2u:
                            goto label_20d7fc2;
                        case 0x020D7FE0u:
                            goto label_20d7fe0;
                        case 0x020D7FE4u:
                            goto label_20d7fe4;
                    }
                    if ((ret & ~1u) - 0x020D7F76u < 126u)
                    {
                        throw Recomp.JumpError("FUN_020D7F74", 0x020D7FE2u, ret);
                    }
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
            // Failure path for modes other than 0, 2 and 4. It returns 0 and leaves offset 28 at
            // 3.
            label_20d7fe4:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FE0u, 2, true);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                uint top = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 0u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 8u);
                uint ret = NTRModern.ARM9.Memory.Read32(top + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(top, 4, false);
                ctx.R13 = top + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ret, (ret & 1u) != 0);
                if ((ret & ~1u) != ret14)
                {
                    switch (ret & ~1u)
                    {
                        case 0x020D7FB2u:
                            goto label_20d7fb2;
                        case 0x020D7FC2u:
                            goto label_20d7fc2;
                        case 0x020D7FE0u:
                            goto label_20d7fe0;
                        case 0x020D7FE4u:
                            goto label_20d7fe4;
                    }
                    if ((ret & ~1u) - 0x020D7F76u < 126u)
                    {
                        throw Recomp.JumpError("FUN_020D7F74", 0x020D7FE6u, ret);
                    }
                    uint r14 = ctx.R14;
                    Recomp.IndirectJump(ctx, ret);
                    Recomp.TailJump(ctx, r14, ret14);
                }
                ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ret & 1u) << 5), 0xFF);
                return;
            }
        }

        // --- FUN_020D7FF4 @ 0x020D7FF4 ---
        public static void FUN_020D7FF4(LibRecomp.RecompContext ctx)
        {
            // Stores R0 at offset 60 of the first structure base and returns through R14 without
            // touching the stack.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D7FF4u);
            uint ret14 = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D7FE0u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D7FF4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D7FF4u);
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D7FFCu);
            // R1 is overwritten with the base, so the caller's R1 is not kept.
            ctx.R1 = 36156608u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 60u, ctx.R0);
            uint target = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            // Since no call happens here, R14 normally still equals the entry value, and the
            // direct return path is taken. Targets from 0x020D7FF6 through 0x020D7FFF throw.
            if ((target & ~1u) != ret14)
            {
                if ((target & ~1u) - 0x020D7FF6u < 10u)
                {
                    throw Recomp.JumpError("FUN_020D7FF4", 0x020D7FF8u, target);
                }
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, r14, ret14);
            }
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)ctx.R14 & 1u) << 5), 0xFF);
            return;
        }

        // --- FUN_020D8000 @ 0x020D8000 ---
        public static void FUN_020D8000(LibRecomp.RecompContext ctx)
        {
            // Sets R0, R1 and R2 and branches to the routine at the literal address in R3 without
            // a call, so the target returns straight to this routine's caller.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020D8000u);
            uint ret14 = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020D8000u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D8000u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D8000u);
            }
            {
                // Adding zero copies R0 into R2 and sets N and Z from it. C and V always end up
                // false.
                uint a = ctx.R0;
                uint b = 0u;
                uint r = a + b;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.C = r < a;
                ctx.V = ((int)(a ^ r) & (int)(b ^ r)) < 0;
                ctx.R2 = r;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D800Cu);
            // The three literal words are read from 0x020D800C, 0x020D8010 and 0x020D8014, with
            // each read charged before its value is used.
            ctx.R0 = 36162144u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D8010u);
            ctx.R1 = 36157568u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020D8014u);
            ctx.R3 = 33604437u;
            // R14 is not changed before the jump, so the jumped-to code receives this routine's
            // own return address.
            uint target = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(target, (target & 1u) != 0);
            if ((target & ~1u) != ret14)
            {
                // Targets from 0x020D8002 through 0x020D8017 lie inside this routine and throw.
                // Others go through IndirectJump and TailJump with the caller's return address.
                if ((target & ~1u) - 0x020D8002u < 22u)
                {
                    throw Recomp.JumpError("FUN_020D8000", 0x020D8008u, target);
                }
                uint r14 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, r14, ret14);
            }
            // Reached when the jump target equals the caller's return address. Bit 0 of the target
            // sets the Thumb bit in CPSR.
            ctx.WriteCPSR((uint)(((uint)ctx.CPSR & ~0x20u) | ((uint)target & 1u) << 5), 0xFF);
            return;
        }
    }
}
