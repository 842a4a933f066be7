/*
 * Runs the Thumb routine at guest address 0x02004EC8 against the register and memory state in a
 * RecompContext, and adds its cycle cost to the shared Cycles counter. Control moves through
 * numbered blocks inside a switch loop: block -1 is the entry, which pushes R3–R7 and LR, and each
 * later block starts after a call or at a branch target. Depending on R3 and two stack arguments,
 * it either calls a function pointer, or calls FUN_02005014, possibly FUN_02002B9C, and then
 * FUN_01FF96C0 with one of four tag values in the top byte of R3. Apart from unwinding, the
 * routine returns only through ReturnFromFrame, which pops the frame and either leaves the routine
 * or maps the popped address back to a block. Pending resumes and unwinding reported by the
 * scheduler can start or stop execution at call sites.
 */
using System;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Scheduler;
using RecompContext = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02004EC8(RecompContext ctx)
        {
            NoteEntry(0x02004EC8u);
            // LR with bit 0 cleared. ReturnFromFrame compares the popped return address against
            // this value to tell a normal return from a jump elsewhere.
            uint FUN_02004ec8_ra = ctx.R14 & ~1u;
            // -1 selects the entry block. It stays -1 unless a pending resume below matches one of
            // the eleven resume addresses.
            int block = -1;
            if (HasPendingResume)
            {
                // The chain stops at the first address for which TakePendingResume returns true.
                // Each address is a call's return point or a branch target inside this routine,
                // and maps to the block that starts there.
                if (TakePendingResume(0x02004EE0u))
                    block = 0;
                else if (TakePendingResume(0x02004EE4u))
                    block = 1;
                else if (TakePendingResume(0x02004EE8u))
                    block = 2;
                else if (TakePendingResume(0x02004EF6u))
                    block = 3;
                else if (TakePendingResume(0x02004F12u))
                    block = 4;
                else if (TakePendingResume(0x02004F16u))
                    block = 5;
                else if (TakePendingResume(0x02004F2Cu))
                    block = 6;
                else if (TakePendingResume(0x02004F30u))
                    block = 7;
                else if (TakePendingResume(0x02004F4Cu))
                    block = 8;
                else if (TakePendingResume(0x02004F50u))
                    block = 9;
                else if (TakePendingResume(0x02004F64u))
                    block = 10;
            }
            while (true)
            {
                switch (block)
                {
                    case -1:
                    {
                        // Charges fetch cost for the entry instructions, then lets the scheduler
                        // handle due events before the frame is built.
                        Cycles += FetchCycles(0x02004EC0u, 8, true);
                        NoteBlock(ctx, 0x02004EC8u);
                        if (Cycles >= NextEvent)
                            HandleEvents(ctx, 0x02004EC8u);
                        uint FUN_02004ec8_sp = ctx.R13;
                        // The six registers are stored in ascending order from SP-0x18, so R3 sits
                        // lowest and the saved LR is at esp+0x14. ReturnFromFrame reads them back
                        // at the same offsets.
                        uint esp = FUN_02004ec8_sp - 0x00000018u;
                        Memory.Write32(esp + 0x00000000u, ctx.R3);
                        Memory.Write32(esp + 0x00000004u, ctx.R4);
                        Memory.Write32(esp + 0x00000008u, ctx.R5);
                        Memory.Write32(esp + 0x0000000Cu, ctx.R6);
                        Memory.Write32(esp + 0x00000010u, ctx.R7);
                        Memory.Write32(esp + 0x00000014u, ctx.R14);
                        // SequentialSaving credits back cycles for the six consecutive stores.
                        Cycles -= SequentialSaving(esp, 6, true);
                        ctx.R13 = FUN_02004ec8_sp - 0x00000018u;
                        // Reserves 8 more bytes of locals: [SP] is written before each
                        // FUN_01FF96C0 call and [SP+4] keeps the incoming R2. With 0x18 pushed and
                        // 8 reserved, the caller's stack arguments now sit at SP+0x20, SP+0x24 and
                        // SP+0x28.
                        ctx.R13 = ctx.R13 - 0x00000008u;
                        // R6 and R7 keep the incoming R0 and R1, because R0–R3 are reloaded for
                        // each callee below.
                        ctx.R6 = ctx.R0;
                        ctx.R7 = ctx.R1;
                        Memory.Write32(ctx.R13 + 0x00000004u, ctx.R2);
                        // This is a flag-setting move of R3. Adding zero leaves C and V false, and
                        // Z is set only when R3 is 0, which picks the path below.
                        ctx.R5 = ctx.R3 + 0x00000000u;
                        ctx.N = (int)ctx.R5 < 0;
                        ctx.Z = ctx.R5 == 0u;
                        ctx.C = ctx.R5 < ctx.R3;
                        ctx.V = (int)((ctx.R3 ^ ctx.R5) & (0x00000000u ^ ctx.R5)) < 0;
                        // The first stack argument is used either as a function pointer when R3 is
                        // 0, or as R1 for FUN_02002B9C.
                        ctx.R4 = Word(ctx.R13 + 0x00000020u);
                        // A nonzero R3 takes the path through FUN_02005014 in block 1.
                        if (!ctx.Z)
                        {
                            Cycles += JumpCycles(0x02004EE4u, true);
                            block = 1;
                            break;
                        }
                        Cycles += FetchCycles(0x02004EC0u, 2, true);
                        // Compares R4 with zero. C always ends true because every unsigned value
                        // is >= 0.
                        ctx.N = (int)(ctx.R4 - 0x00000000u) < 0;
                        ctx.Z = ctx.R4 == 0x00000000u;
                        ctx.C = ctx.R4 >= 0x00000000u;
                        ctx.V = (int)((ctx.R4 ^ 0x00000000u) & (ctx.R4 ^ (ctx.R4 - 0x00000000u))) < 0;
                        // With R3 and R4 both zero, control goes straight to the return in block
                        // 10.
                        if (ctx.Z)
                        {
                            Cycles += JumpCycles(0x02004F64u, true);
                            block = 10;
                            break;
                        }
                        Cycles += FetchCycles(0x02004EC0u, 2, true);
                        // R0 for the indirect call comes from the second stack argument.
                        ctx.R0 = Word(ctx.R13 + 0x00000024u);
                        uint target = ctx.R4;
                        // Return address 0x02004EE1 has bit 0 set, so the callee returns in Thumb
                        // state to 0x02004EE0, where block 0 begins.
                        ctx.R14 = 0x02004EE1u;
                        Cycles += JumpCycles(target, (target & 1u) != 0u);
                        ctx.R14 = 0x02004EE1u;
                        // LookupFunc resolves the address held in R4 at run time. Unlike the
                        // direct calls below, no PushActiveCall surrounds it.
                        LookupFunc(target)(ctx);
                        // When the scheduler is unwinding and resumption at this return site is
                        // declined, the routine leaves at once. Otherwise execution continues into
                        // the following block.
                        if (IsUnwinding && !TryResumeAt(0x02004EE0u))
                            return;
                        block = 0;
                        break;
                    }
                    case 0:
                        // A negative result means ReturnFromFrame has already restored registers
                        // and completed the return, so the loop must exit instead of switching
                        // again.
                        block = ReturnFromFrame(ctx, 0x02004EE0u, 0x02004EE2u, FUN_02004ec8_ra);
                        if (block < 0)
                            return;
                        break;
                    case 1:
                        Cycles += FetchCycles(0x02004EE0u, 2, true);
                        Cycles += JumpCycles(0x02005014u, true);
                        ctx.R14 = 0x02004EE9u;
                        // PushActiveCall and PopActiveCall bracket the call with the site address,
                        // which is the same address TryResumeAt checks afterwards.
                        PushActiveCall(0x02004EE8u);
                        Funcs.FUN_02005014(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004EE8u))
                            return;
                        block = 2;
                        break;
                    case 2:
                        Cycles += FetchCycles(0x02004EE0u, 2, true);
                        // R4, the first stack argument, decides whether FUN_02002B9C runs before
                        // the final call. A zero value skips to block 7.
                        ctx.Z = ctx.R4 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += JumpCycles(0x02004F30u, true);
                            block = 7;
                            break;
                        }
                        Cycles += FetchCycles(0x02004EE0u, 5, true);
                        // The arguments are R0 = incoming R0, R1 = first stack argument, and R2 =
                        // second stack argument.
                        ctx.R2 = Word(ctx.R13 + 0x00000024u);
                        ctx.R0 = ctx.R6;
                        ctx.R1 = ctx.R4 + 0x00000000u;
                        ctx.N = (int)ctx.R1 < 0;
                        ctx.Z = ctx.R1 == 0u;
                        ctx.C = ctx.R1 < ctx.R4;
                        ctx.V = (int)((ctx.R4 ^ ctx.R1) & (0x00000000u ^ ctx.R1)) < 0;
                        Cycles += JumpCycles(0x02002B9Cu, true);
                        ctx.R14 = 0x02004EF7u;
                        PushActiveCall(0x02004EF6u);
                        Funcs.FUN_02002B9C(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004EF6u))
                            return;
                        block = 3;
                        break;
                    case 3:
                    {
                        Cycles += FetchCycles(0x02004EE0u, 3, true);
                        // The third stack argument picks between two tags. A nonzero value uses
                        // 0xC5 with 0x10 at [SP]; a zero value goes to block 5 with 0x45 and 0x14.
                        ctx.R0 = Word(ctx.R13 + 0x00000028u);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += JumpCycles(0x02004F16u, true);
                            block = 5;
                            break;
                        }
                        Cycles += FetchCycles(0x02004EE0u, 2, true) + FetchCycles(0x02004F00u, 9, true);
                        ctx.R3 = 0x000000C5u;
                        ctx.R0 = 0x00000010u;
                        Memory.Write32(ctx.R13, ctx.R0);
                        // R1 is the incoming R2 saved at [SP+4] on entry, and R2 below is the
                        // incoming R1. FUN_01FF96C0 therefore receives the routine's own R0, R2
                        // and R1.
                        ctx.R1 = Word(ctx.R13 + 0x00000004u);
                        ctx.R4 = ctx.R5 >> 2;
                        ctx.R3 = ctx.R3 << 24;
                        ctx.R0 = ctx.R6;
                        ctx.R2 = ctx.R7 + 0x00000000u;
                        ctx.C = ctx.R2 < ctx.R7;
                        ctx.V = (int)((ctx.R7 ^ ctx.R2) & (0x00000000u ^ ctx.R2)) < 0;
                        // R3 combines the tag in the top byte with the original R3 divided by
                        // four. For example, R5 = 0x40 gives R4 = 0x10 and R3 = 0xC5000010. The OR
                        // stays within the low 24 bits only while R5 is below 0x04000000.
                        uint rpArg3 = ctx.R3 | ctx.R4;
                        ctx.N = (int)rpArg3 < 0;
                        ctx.Z = rpArg3 == 0u;
                        ctx.R3 = rpArg3;
                        // Adds a flat 2 cycles for this call instead of a JumpCycles cost for the
                        // target address.
                        Cycles += 2;
                        ctx.R14 = 0x02004F13u;
                        PushActiveCall(0x02004F12u);
                        Funcs.FUN_01FF96C0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004F12u))
                            return;
                        block = 4;
                        break;
                    }
                    case 4:
                        // Block 4 is the return site after the 0xC5 call.
                        block = ReturnFromFrame(ctx, 0x02004F00u, 0x02004F14u, FUN_02004ec8_ra);
                        if (block < 0)
                            return;
                        break;
                    case 5:
                    {
                        // This is the same call as in block 3, but with tag 0x45 (R3 = 0x45000000
                        // | R5 >> 2) and 0x14 at [SP].
                        Cycles += FetchCycles(0x02004F00u, 5, true) + FetchCycles(0x02004F20u, 6, true);
                        ctx.R3 = 0x00000045u;
                        ctx.R0 = 0x00000014u;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = Word(ctx.R13 + 0x00000004u);
                        ctx.R4 = ctx.R5 >> 2;
                        ctx.R3 = ctx.R3 << 24;
                        ctx.R0 = ctx.R6;
                        ctx.R2 = ctx.R7 + 0x00000000u;
                        ctx.C = ctx.R2 < ctx.R7;
                        ctx.V = (int)((ctx.R7 ^ ctx.R2) & (0x00000000u ^ ctx.R2)) < 0;
                        uint rpArg3 = ctx.R3 | ctx.R4;
                        ctx.N = (int)rpArg3 < 0;
                        ctx.Z = rpArg3 == 0u;
                        ctx.R3 = rpArg3;
                        Cycles += 2;
                        ctx.R14 = 0x02004F2Du;
                        PushActiveCall(0x02004F2Cu);
                        Funcs.FUN_01FF96C0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004F2Cu))
                            return;
                        block = 6;
                        break;
                    }
                    case 6:
                        block = ReturnFromFrame(ctx, 0x02004F20u, 0x02004F2Eu, FUN_02004ec8_ra);
                        if (block < 0)
                            return;
                        break;
                    case 7:
                    {
                        Cycles += FetchCycles(0x02004F20u, 3, true);
                        // When R4 was zero, the third stack argument again chooses the tag. A
                        // nonzero value gives 0x85 with 0x10 at [SP]; a zero value falls to block
                        // 9.
                        ctx.R0 = Word(ctx.R13 + 0x00000028u);
                        ctx.Z = ctx.R0 == 0u;
                        if (ctx.Z)
                        {
                            Cycles += JumpCycles(0x02004F50u, true);
                            block = 9;
                            break;
                        }
                        Cycles += FetchCycles(0x02004F20u, 5, true) + FetchCycles(0x02004F40u, 6, true);
                        ctx.R3 = 0x00000085u;
                        ctx.R0 = 0x00000010u;
                        Memory.Write32(ctx.R13, ctx.R0);
                        ctx.R1 = Word(ctx.R13 + 0x00000004u);
                        ctx.R4 = ctx.R5 >> 2;
                        ctx.R3 = ctx.R3 << 24;
                        ctx.R0 = ctx.R6;
                        ctx.R2 = ctx.R7 + 0x00000000u;
                        ctx.C = ctx.R2 < ctx.R7;
                        ctx.V = (int)((ctx.R7 ^ ctx.R2) & (0x00000000u ^ ctx.R2)) < 0;
                        uint rpArg3 = ctx.R3 | ctx.R4;
                        ctx.N = (int)rpArg3 < 0;
                        ctx.Z = rpArg3 == 0u;
                        ctx.R3 = rpArg3;
                        Cycles += 2;
                        ctx.R14 = 0x02004F4Du;
                        PushActiveCall(0x02004F4Cu);
                        Funcs.FUN_01FF96C0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004F4Cu))
                            return;
                        block = 8;
                        break;
                    }
                    case 8:
                        block = ReturnFromFrame(ctx, 0x02004F40u, 0x02004F4Eu, FUN_02004ec8_ra);
                        if (block < 0)
                            return;
                        break;
                    case 9:
                    {
                        Cycles += FetchCycles(0x02004F40u, 8, true) + FetchCycles(0x02004F60u, 2, true);
                        ctx.R3 = 0x00000014u;
                        Memory.Write32(ctx.R13, ctx.R3);
                        ctx.R1 = Word(ctx.R13 + 0x00000004u);
                        ctx.R4 = ctx.R5 >> 2;
                        // 0x14 << 22 = 0x05000000, so this path's tag byte is 0x05, while [SP]
                        // keeps the unshifted 0x14 stored just above.
                        ctx.R3 = ctx.R3 << 22;
                        ctx.R0 = ctx.R6;
                        ctx.R2 = ctx.R7 + 0x00000000u;
                        ctx.C = ctx.R2 < ctx.R7;
                        ctx.V = (int)((ctx.R7 ^ ctx.R2) & (0x00000000u ^ ctx.R2)) < 0;
                        uint rpArg3 = ctx.R3 | ctx.R4;
                        ctx.N = (int)rpArg3 < 0;
                        ctx.Z = rpArg3 == 0u;
                        ctx.R3 = rpArg3;
                        Cycles += 2;
                        ctx.R14 = 0x02004F65u;
                        PushActiveCall(0x02004F64u);
                        Funcs.FUN_01FF96C0(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(0x02004F64u))
                            return;
                        block = 10;
                        break;
                    }
                    case 10:
                        // Block 10 is both the return after the 0x05 call and the direct exit when
                        // R3 and R4 were zero on entry.
                        block = ReturnFromFrame(ctx, 0x02004F60u, 0x02004F66u, FUN_02004ec8_ra);
                        if (block < 0)
                            return;
                        break;
                }
            }
        }

        /// <summary>
        /// Pops the frame built by block -1 and returns the block to continue at, or -1 once the
        /// routine has returned. fetchAddr feeds the cycle count, and site is used only in
        /// JumpError.
        /// </summary>
        private static int ReturnFromFrame(RecompContext ctx, uint fetchAddr, uint site, uint FUN_02004ec8_ra)
        {
            Cycles += 1;
            Cycles += FetchCycles(fetchAddr, 2, true);
            // Drops the 8 local bytes first, so R13 points at the saved R3 again.
            ctx.R13 = ctx.R13 + 0x00000008u;
            uint ldesp = ctx.R13;
            uint ldea = ldesp;
            ctx.R3 = Memory.Read32(ldea + 0x00000000u);
            ctx.R4 = Memory.Read32(ldea + 0x00000004u);
            ctx.R5 = Memory.Read32(ldea + 0x00000008u);
            ctx.R6 = Memory.Read32(ldea + 0x0000000Cu);
            ctx.R7 = Memory.Read32(ldea + 0x00000010u);
            // The saved LR slot becomes the jump target instead of being loaded into R14.
            uint jumpAddr = Memory.Read32(ldea + 0x00000014u);
            Cycles -= SequentialSaving(ldea, 6, false);
            ctx.R13 = ldesp + 0x00000018u;
            Cycles += JumpCycles(jumpAddr, (jumpAddr & 1u) != 0u);
            // A target equal to the entry-time return address, with bit 0 ignored, is a normal
            // return and goes straight to the CPSR update.
            if ((jumpAddr & ~1u) != FUN_02004ec8_ra)
            {
                // A target that lands on a block start inside this routine restarts the loop
                // there.
                switch (jumpAddr & ~1u)
                {
                    case 0x02004EE0u: return 0;
                    case 0x02004EE4u: return 1;
                    case 0x02004F16u: return 5;
                    case 0x02004F30u: return 7;
                    case 0x02004F50u: return 9;
                    case 0x02004F64u: return 10;
                }
                // Unsigned subtraction makes one compare a range test. 0x02004F00 - 0x02004ECA =
                // 0x36 < 0x9E throws, while 0x02004EC8 wraps to 0xFFFFFFFE and passes. Targets in
                // 0x02004ECA..0x02004F67 that are not block starts therefore cannot be entered.
                if ((jumpAddr & ~1u) - 0x02004ECAu < 0x9Eu)
                    throw JumpError("FUN_02004EC8", site, jumpAddr);
                // R14 is taken before IndirectJump and passed to TailJump together with the
                // entry-time return address.
                uint lerp = ctx.R14;
                IndirectJump(ctx, jumpAddr);
                TailJump(ctx, lerp, FUN_02004ec8_ra);
            }
            // Bit 5 of CPSR is the Thumb bit. 0xFFFFFFDF clears it, and it is set again from bit 0
            // of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpAddr & 0x00000001u) << 5), 0xFF);
            // -1 tells the caller's loop to return. The path through IndirectJump and TailJump
            // also ends here after the CPSR write.
            return -1;
        }
    }
}
