/*
 * Runs one recompiled ARM9 Thumb routine on the emulated CPU state. It takes a structure pointer
 * in R0, saves R3–R7 and LR on the emulated stack, and makes a chain of calls whose arguments come
 * from that structure's fields. If FUN_02004A24 returns 1, or FUN_020070A0 returns nonzero, the
 * main path runs: an optional FUN_02000950 call, then FUN_02003BB8, then a walk over a word array
 * that calls each nonzero entry as a function. Otherwise FUN_01FF98E8 and FUN_02004C7C run and the
 * routine returns early. Cycles are charged to the scheduler throughout, and the labels let a call
 * that unwound resume where it stopped.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02007110(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007110);
            // Caller's return address with the Thumb bit cleared. Both exits compare the popped
            // return address against it to decide between a plain return and an internal or
            // indirect jump.
            uint r14 = ctx.R14 & 4294967294U;
            // When resuming after an unwind, the pending address names the instruction just after
            // one of this routine's calls or branch targets, and control jumps straight to the
            // matching label, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007118)) goto L0;
                if (Recomp.TakePendingResume(0x0200711e)) goto L1;
                if (Recomp.TakePendingResume(0x0200713c)) goto L2;
                if (Recomp.TakePendingResume(0x02007154)) goto L3;
                if (Recomp.TakePendingResume(0x02007156)) goto L4;
                if (Recomp.TakePendingResume(0x02007164)) goto L5;
                if (Recomp.TakePendingResume(0x02007168)) goto L6;
                if (Recomp.TakePendingResume(0x0200716a)) goto L7;
                if (Recomp.TakePendingResume(0x0200717c)) goto L8;
                if (Recomp.TakePendingResume(0x02007184)) goto L9;
                if (Recomp.TakePendingResume(0x0200718c)) goto L10;
                if (Recomp.TakePendingResume(0x02007194)) goto L11;
                if (Recomp.TakePendingResume(0x0200719a)) goto L12;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007100, 4, true);
            Recomp.NoteBlock(ctx, 0x02007110);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007110);
            // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest address. SP
            // is lowered by 24 only after all stores, so both exits read the same layout back from
            // SP.
            uint r0_1 = ctx.R13;
            uint addr_1 = r0_1 - 24;
            NTRModern.ARM9.Memory.Write32(addr_1, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr_1 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr_1 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr_1 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr_1 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 6, true);
            ctx.R13 = r0_1 - 24;
            // Adding zero copies R0 into R5 and sets flags. For an add of 0, C and V always come
            // out false. R5 keeps the structure pointer for the rest of the routine.
            uint r0_2 = ctx.R0;
            uint r1_1 = 0;
            uint r0_3 = (uint)(r0_2 + r1_1);
            ctx.N = (int)r0_3 < 0;
            ctx.Z = r0_3 == 0;
            ctx.C = r0_3 < r0_2;
            ctx.V = ((int)(((r0_2 ^ r0_3) & (r1_1 ^ r0_3))) < 0);
            ctx.R5 = r0_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006F0C, true);
            // Bit 0 of the return address is set to mark Thumb state. The active-call record uses
            // the even address.
            ctx.R14 = 0x02007119;
            Recomp.PushActiveCall(0x02007118U);
            Funcs.FUN_02006F0C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and cannot resume at this point, this routine returns
            // too, so the unwind reaches the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007118)) return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007100, 3, true);
                uint r0_4 = ctx.R0;
                uint r1_2 = 0;
                uint r0_5 = (uint)(r0_4 + r1_2);
                ctx.N = (int)r0_5 < 0;
                ctx.Z = r0_5 == 0;
                ctx.C = r0_5 < r0_4;
                ctx.V = ((int)(((r0_4 ^ r0_5) & (r1_2 ^ r0_5))) < 0);
                // R7 keeps FUN_02006F0C's result and is passed on as R2 to FUN_020070A0 and
                // FUN_01FF98E8, and added to the field at offset 4 before FUN_02000950.
                ctx.R7 = r0_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A24, true);
                ctx.R14 = 0x0200711f;
                Recomp.PushActiveCall(0x0200711EU);
                Funcs.FUN_02004A24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200711e)) return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007100, 1, true) + CPUTiming.FetchCycles(0x02007120, 1, true);
                uint r0_6 = ctx.R0;
                uint r1_3 = 1;
                // Compares FUN_02004A24's result with 1. Equal skips the table lookup and goes to
                // the main path at L7.
                uint r0_7 = r0_6 - r1_3;
                ctx.Z = r0_7 == 0;
                ctx.V = ((int)(((r0_6 ^ r1_3) & (r0_6 ^ r0_7))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200716A, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007120, 6, true);
                ctx.R0 = Loads.Word(ctx.R5 + 28);
                // R6 starts at 0, so every branch to L4 that skips FUN_020070A0 falls into the
                // early-return path.
                ctx.R6 = 0;
                ctx.R1 = ctx.R0 >> 24;
                ctx.R0 = 2;
                // Tests bit 1 of the top byte, which is bit 25 of the word at offset 28. If it is
                // clear, the table lookup is skipped.
                uint r0_8 = ctx.R0 & ctx.R1;
                ctx.Z = r0_8 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007156, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007120, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200719c);
                ctx.R1 = 0x021139C0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020071a0);
                ctx.R0 = 0x02113970;
                // R4 is the index read from offset 0 of the structure.
                ctx.R4 = Loads.Word(ctx.R5);
                uint r1_4 = ctx.R1;
                uint r0_9 = ctx.R0;
                // The table bounds give a span of 0x50 (80) bytes. That span and the entry size 20
                // are passed to FUN_020185E8, and its R0 result becomes the limit R4 is checked
                // against.
                uint r0_10 = (uint)(r1_4 - r0_9);
                ctx.C = r1_4 >= r0_9;
                ctx.V = ((int)(((r1_4 ^ r0_9) & (r1_4 ^ r0_10))) < 0);
                ctx.R0 = r0_10;
                uint r1_5 = 0x14;
                ctx.N = (int)r1_5 < 0;
                ctx.Z = r1_5 == 0;
                ctx.R1 = r1_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = 0x0200713d;
                Recomp.PushActiveCall(0x0200713CU);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200713c)) return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007120, 2, true);
                uint r0_11 = ctx.R4;
                uint r1_6 = ctx.R0;
                // Unsigned compare: an index at or above the limit skips the lookup. A negative
                // index read as unsigned is also at or above the limit.
                ctx.C = r0_11 >= r1_6;
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007156, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007140, 10, true);
                ctx.R0 = 0x14;
                ctx.R1 = ctx.R4;
                // Entry address = table base + 20 × index. For example, index 2 gives 0x02113970 +
                // 40 = 0x02113998, passed in R0.
                uint r0_12 = ctx.R0 * ctx.R1;
                ctx.R1 = r0_12;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020071a0);
                ctx.R0 = 0x02113970;
                ctx.R2 = ctx.R7;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                uint r0_13 = ctx.R6;
                uint r1_7 = 0;
                uint r0_14 = (uint)(r0_13 + r1_7);
                ctx.N = (int)r0_14 < 0;
                ctx.Z = r0_14 == 0;
                ctx.C = r0_14 < r0_13;
                ctx.V = ((int)(((r0_13 ^ r0_14) & (r1_7 ^ r0_14))) < 0);
                ctx.R3 = r0_14;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020070A0, true);
                ctx.R14 = 0x02007155;
                Recomp.PushActiveCall(0x02007154U);
                Funcs.FUN_020070A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007154)) return;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007140, 1, true);
                // FUN_020070A0's result decides the path at L4. Nonzero continues on the main
                // path, zero takes the early return.
                ctx.R6 = ctx.R0;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007140, 2, true);
                uint r0_15 = ctx.R6;
                uint r1_8 = 0;
                uint r0_16 = (uint)(r0_15 - r1_8);
                ctx.Z = r0_16 == 0;
                ctx.V = ((int)(((r0_15 ^ r1_8) & (r0_15 ^ r0_16))) < 0);
                // A nonzero R6 goes to L7. Zero falls through to FUN_01FF98E8 with R0 = field at
                // offset 4, R1 = 0 and R2 = R7.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200716A, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007140, 3, true) + CPUTiming.FetchCycles(0x02007160, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R1 = 0;
                uint r0_17 = ctx.R7;
                uint r1_9 = 0;
                uint r0_18 = (uint)(r0_17 + r1_9);
                ctx.N = (int)r0_18 < 0;
                ctx.Z = r0_18 == 0;
                ctx.C = r0_18 < r0_17;
                ctx.V = ((int)(((r0_17 ^ r0_18) & (r1_9 ^ r0_18))) < 0);
                ctx.R2 = r0_18;
                Scheduler.Cycles += 2;
                ctx.R14 = 0x02007165;
                Recomp.PushActiveCall(0x02007164U);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007164)) return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007160, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7C, true);
                ctx.R14 = 0x02007169;
                Recomp.PushActiveCall(0x02007168U);
                Funcs.FUN_02004C7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007168)) return;
            L6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007160, 1, true);
                // Early exit. It restores R3–R7 from the saved frame and reads the saved LR into
                // r14_1.
                uint sp_1 = ctx.R13;
                uint addr_2 = sp_1;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_2);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_2 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_2 + 16);
                uint r14_1 = NTRModern.ARM9.Memory.Read32(addr_2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 6, false);
                ctx.R13 = sp_1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
                // A popped return address other than the entry LR is handled as a jump. A known
                // label inside this routine is reached with goto. Any other address inside the
                // routine raises a jump error. Anything else is an indirect jump followed by a
                // tail jump.
                if ((r14_1 & 4294967294U) != r14)
                {
                    switch (r14_1 & 4294967294U)
                    {
                        case 0x02007156: goto L4;
                        case 0x0200716a: goto L7;
                        case 0x0200717c: goto L8;
                        case 0x0200718c: goto L10;
                        case 0x02007194: goto L11;
                        case 0x0200719a: goto L12;
                    }
                    // Unsigned wrap means only addresses from 0x02007112 up to, but not including,
                    // 0x020071A4 pass this test. Lower addresses wrap to large values.
                    if ((r14_1 & 4294967294U) - 0x02007112 < 146)
                        throw Recomp.JumpError("FUN_02007110", 0x02007168, r14_1);
                    uint pendingRoot_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, pendingRoot_1, r14);
                }
                // The Thumb state bit (0x20) is set from bit 0 of the return address before
                // returning to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_1 & 1) << 5), 255);
                return;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007160, 5, true);
                ctx.R0 = Loads.Word(ctx.R5 + 28);
                uint r0_19 = ctx.R0 >> 24;
                // This is the carry out of the shift right by 24, which is bit 23 of the loaded
                // word.
                ctx.C = (ctx.R0 & 8388608) != 0;
                ctx.R1 = r0_19;
                ctx.R0 = 1;
                // Tests bit 0 of the top byte, which is bit 24 of the word at offset 28. If it is
                // set, FUN_02000950 is called with R0 = field at offset 4 + R7.
                uint r0_20 = ctx.R0 & ctx.R1;
                ctx.N = (int)r0_20 < 0;
                ctx.Z = r0_20 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200717C, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007160, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                uint r1_10 = ctx.R0;
                uint r0_21 = ctx.R7;
                uint r0_22 = (uint)(r1_10 + r0_21);
                ctx.N = (int)r0_22 < 0;
                ctx.Z = r0_22 == 0;
                ctx.C = r0_22 < r1_10;
                ctx.V = ((int)(((r1_10 ^ r0_22) & (r0_21 ^ r0_22))) < 0);
                ctx.R0 = r0_22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02000950, false);
                ctx.R14 = 0x0200717d;
                Recomp.PushActiveCall(0x0200717CU);
                Funcs.FUN_02000950(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200717c)) return;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007160, 2, true) + CPUTiming.FetchCycles(0x02007180, 2, true);
                // Runs on every path through L7. It passes the fields at offsets 4 and 8 in R0 and
                // R1.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R1 = Loads.Word(ctx.R5 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003BB8, false);
                ctx.R14 = 0x02007185;
                Recomp.PushActiveCall(0x02007184U);
                Funcs.FUN_02003BB8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007184)) return;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007180, 4, true);
                // R4 and R5 become the start and end pointers of a word array read from offsets 16
                // and 20. The second load still uses the old R5, because the address is computed
                // before R5 is overwritten. An empty or inverted range (start ≥ end) goes straight
                // to the exit.
                ctx.R4 = Loads.Word(ctx.R5 + 16);
                ctx.R5 = Loads.Word(ctx.R5 + 20);
                uint r4_1 = ctx.R4;
                uint r5_1 = ctx.R5;
                uint r0_23 = (uint)(r4_1 - r5_1);
                ctx.N = (int)r0_23 < 0;
                ctx.Z = r0_23 == 0;
                ctx.C = r4_1 >= r5_1;
                ctx.V = ((int)(((r4_1 ^ r5_1) & (r4_1 ^ r0_23))) < 0);
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200719A, true);
                    goto L12;
                }
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007180, 3, true);
                // Pending scheduler events are handled on every loop pass, so a long array does
                // not delay them.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0200718c);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0200718c);
                ctx.R0 = Loads.Word(ctx.R4);
                uint r0_24 = ctx.R0;
                uint r1_11 = 0;
                uint r0_25 = (uint)(r0_24 - r1_11);
                ctx.N = (int)r0_25 < 0;
                ctx.Z = r0_25 == 0;
                ctx.C = r0_24 >= r1_11;
                ctx.V = ((int)(((r0_24 ^ r1_11) & (r0_24 ^ r0_25))) < 0);
                // Zero entries are skipped. A nonzero entry is taken as a code address, resolved
                // by LookupFunc and called with R14 set to the Thumb return address 0x02007195.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007194, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007180, 1, true);
                uint r1_12 = ctx.R0;
                ctx.R14 = 0x02007195;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1_12, (r1_12 & 1) != 0);
                ctx.R14 = 0x02007195;
                LibRecomp.ARM9.Recomp.LookupFunc(r1_12)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007194)) return;
            L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02007180, 3, true);
                // The loop steps one word at a time and stops once R4 reaches R5. For example,
                // start 0x100 and end 0x10C visit 0x100, 0x104 and 0x108: three entries.
                ctx.R4 = ctx.R4 + 4;
                uint r4_2 = ctx.R4;
                uint r5_2 = ctx.R5;
                uint r0_26 = (uint)(r4_2 - r5_2);
                ctx.N = (int)r0_26 < 0;
                ctx.Z = r0_26 == 0;
                ctx.C = r4_2 >= r5_2;
                ctx.V = ((int)(((r4_2 ^ r5_2) & (r4_2 ^ r0_26))) < 0);
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200718C, true);
                    goto L10;
                }
                uint r14_2;
            // Normal exit. It restores the saved registers and returns if the popped address is
            // the entry LR. It jumps to a matching internal label otherwise. It pops again while
            // the address equals this exit's own address 0x0200719A.
            L12:
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007180, 1, true);
                    uint sp_2 = ctx.R13;
                    uint addr_3 = sp_2;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr_3);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_3 + 4);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_3 + 8);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_3 + 12);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(addr_3 + 16);
                    r14_2 = NTRModern.ARM9.Memory.Read32(addr_3 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 6, false);
                    ctx.R13 = sp_2 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1) != 0);
                    if ((r14_2 & 4294967294U) == r14)
                    {
                        // The CPSR Thumb bit is set from bit 0 of the popped return address before
                        // returning.
                        ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_2 & 1) << 5), 255);
                        return;
                    }
                    switch (r14_2 & 4294967294U)
                    {
                        case 0x02007156: goto L4;
                        case 0x0200716a: goto L7;
                        case 0x0200717c: goto L8;
                        case 0x0200718c: goto L10;
                        case 0x02007194: goto L11;
                    }
                } while ((r14_2 & 4294967294U) == 0x0200719a);
                // Addresses inside the routine that match no label raise a jump error naming this
                // exit. Outside addresses go through an indirect jump and tail jump, and then the
                // Thumb bit is set from bit 0.
                if ((r14_2 & 4294967294U) - 0x02007112 < 146)
                    throw Recomp.JumpError("FUN_02007110", 0x0200719a, r14_2);
                uint pendingRoot = ctx.R14;
                Recomp.IndirectJump(ctx, r14_2);
                Recomp.TailJump(ctx, pendingRoot, r14);
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((r14_2 & 1) << 5), 255);
        }
    }
}
