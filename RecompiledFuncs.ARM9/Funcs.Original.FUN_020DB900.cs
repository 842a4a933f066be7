/*
 * Runs a Thumb routine at 0x020DB900 on the emulated ARM9 state. It saves R3–R5 and the return
 * address on the emulated stack, keeps the argument from R0 in R5, loads a base pointer into R4
 * from the word at 0x0227E958, and calls FUN_020DB2B8 with the base and the argument. When that
 * call returns nonzero, the halfword at argument+8 is a selector: a jump table for 0–9, or a check
 * for 26, picks one of four outcomes. These are calling FUN_020DB984 unless the word at base+20720
 * is 5, storing 3 or 4 at base+20724 (4 is followed by FUN_020DB72C), calling FUN_020DB1D8 with
 * the base, or a plain return. Every exit pops the saved registers and either returns or follows a
 * changed return address, while labels L0–L8 let a pending resume or an unwind re-enter the body
 * at a recorded address.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// ctx carries the emulated registers and flags in both directions. R0 holds the argument
        /// pointer on entry, and every epilogue restores R3, R4, R5 and R13 from the stack.
        /// </summary>
        public static void FUN_020DB900(RecompContext ctx)
        {
            {
                // 34453760 is 0x020DB900 in decimal, the entry address of this routine.
                Recomp.NoteEntry(34453760);
                // Bit 0 of the link register only marks Thumb state, so it is cleared here. Each
                // epilogue compares the popped return address against this value to decide whether
                // a plain return is enough.
                uint returnTarget = unchecked(ctx.R14 & 4294967294u);
                // With a resume pending, each TakePendingResume call tests one recorded address
                // and jumps to its label, so execution continues mid-body with ctx already holding
                // that point's registers. For example, 34453776 is 0x020DB910, the instruction
                // after the first call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34453776)) goto L0;
                    if (Recomp.TakePendingResume(34453822)) goto L1;
                    if (Recomp.TakePendingResume(34453828)) goto L2;
                    if (Recomp.TakePendingResume(34453842)) goto L3;
                    if (Recomp.TakePendingResume(34453844)) goto L4;
                    if (Recomp.TakePendingResume(34453864)) goto L5;
                    if (Recomp.TakePendingResume(34453866)) goto L6;
                    if (Recomp.TakePendingResume(34453874)) goto L7;
                    if (Recomp.TakePendingResume(34453880)) goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB900, 8, true);
                Recomp.NoteBlock(ctx, 0x020DB900);
                // Events are serviced only here at entry, once the accumulated cycle count reaches
                // the scheduler's next event.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020DB900);
                // Pushes R3, R4, R5 and R14 as four words starting at SP-16, lowest register at
                // the lowest address, in the same order the epilogues read them back.
                uint t159_1 = ctx.R13;
                uint t159_2 = unchecked(t159_1 - 16);
                Memory.Write32(t159_2, ctx.R3);
                Memory.Write32(unchecked(t159_2 + 4), ctx.R4);
                Memory.Write32(unchecked(t159_2 + 8), ctx.R5);
                Memory.Write32(unchecked(t159_2 + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t159_2, 4, true);
                // SP is lowered only after the stores, which address through t159_2 rather than
                // ctx.R13.
                ctx.R13 = unchecked(t159_1 - 16);
                // The argument is kept in R5 because R0 is reused for the call result.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB97C);
                // R4 gets the word at 0x0227E958, the base for the later accesses at offsets 20720
                // and 20724.
                ctx.R0 = 0x0227E954; /* 36170068 */
                ctx.R1 = ctx.R5;
                ctx.R4 = Loads.Word(unchecked(ctx.R0 + 4));
                // Adding zero copies R4 to R0 and sets flags like a move: N from bit 31, Z when
                // zero, C and V cleared.
                uint t172_1 = ctx.R4; uint t172_2 = (uint)0; uint t172_3 = unchecked(t172_1 + t172_2);
                ctx.N = unchecked((int)t172_3) < 0; ctx.Z = t172_3 == 0; ctx.C = t172_3 < t172_1; ctx.V = ((t172_1 ^ t172_3) & (t172_2 ^ t172_3)) >> 31 != 0;
                ctx.R0 = t172_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34452152, true);
                // 0x020DB911 is the return address with bit 0 set for Thumb; the callee sees R0 =
                // base and R1 = argument.
                ctx.R14 = 0x020DB911; /* 34453777 */
                Recomp.PushActiveCall(34453776u);
                Funcs.FUN_020DB2B8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the routine
                // returns at once without its epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453776u)) return;
                // A resume after FUN_020DB2B8 enters here, with R0 holding that call's result.
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB900, 2, true);
                uint t174_1 = ctx.R0; uint t174_2 = (uint)0; uint t174_3 = unchecked(t174_1 - t174_2);
                ctx.N = unchecked((int)t174_3) < 0; ctx.Z = t174_3 == 0; ctx.C = t174_1 >= t174_2; ctx.V = ((t174_1 ^ t174_2) & (t174_1 ^ t174_3)) >> 31 != 0;
                // A zero result skips all work and goes straight to the epilogue at L8.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB978, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB900, 3, true);
                ctx.R0 = Loads.Halfword(unchecked(ctx.R5 + 8));
                uint t178_1 = ctx.R0; uint t178_2 = 9u; uint t178_3 = unchecked(t178_1 - t178_2);
                ctx.N = unchecked((int)t178_3) < 0; ctx.Z = t178_3 == 0; ctx.V = ((t178_1 ^ t178_2) & (t178_1 ^ t178_3)) >> 31 != 0;
                // Z clear with N equal to V is the signed greater-than test, so selectors above 9
                // go to L1.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB93E, true);
                    goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB900, 2, true);
                uint t180_1 = ctx.R0; uint t180_2 = (uint)0; uint t180_3 = unchecked(t180_1 - t180_2);
                ctx.N = unchecked((int)t180_3) < 0; ctx.V = ((t180_1 ^ t180_2) & (t180_1 ^ t180_3)) >> 31 != 0;
                // N not equal to V is the signed less-than test against zero, sending such
                // selectors to L7.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB972, true);
                    goto L7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB900, 1, true) + CPUTiming.FetchCycles(0x020DB920, 5, true);
                // The selector is doubled because each table entry is a halfword; 34453796 is
                // 0x020DB924, and the added 6 puts entry 0 at 0x020DB92A.
                uint t182_1 = ctx.R0; uint t182_2 = ctx.R0; uint t182_3 = unchecked(t182_1 + t182_2);
                ctx.V = ((t182_1 ^ t182_3) & (t182_2 ^ t182_3)) >> 31 != 0;
                ctx.R1 = t182_3;
                ctx.R1 = unchecked(ctx.R1 + 34453796);
                ctx.R1 = Loads.Halfword(unchecked(ctx.R1 + 6));
                // Shifting left 16 and then arithmetic right 16 sign-extends the entry, so offsets
                // may be negative.
                ctx.R1 <<= 16;
                uint t183_3 = unchecked((uint)((int)ctx.R1 >> 16));
                ctx.N = unchecked((int)t183_3) < 0; ctx.Z = t183_3 == 0; ctx.C = (ctx.R1 & 0x8000) != 0;
                ctx.R1 = t183_3;
                // The target is 0x020DB92C plus the offset; for example, an offset of 0x18 gives
                // 0x020DB944, which is L2.
                uint t184_2 = unchecked(34453804u + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(t184_2, true);
                uint t184_3 = unchecked(t184_2 & 4294967294u);
                // Only four targets are accepted: 0x020DB944 (L2), 0x020DB954 (L4), 0x020DB972
                // (L7) and 0x020DB978 (L8). Any other address throws a switch error naming
                // 0x020DB928.
                if (t184_3 <= 34453844)
                {
                if (t184_3 == 34453828) goto L2;
                if (t184_3 == 34453844) goto L4;
                }
                else
                {
                if (t184_3 == 34453874) goto L7;
                if (t184_3 == 34453880) goto L8;
                }
                throw Recomp.SwitchError("FUN_020DB900", 0x020DB928, t184_2);
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB920, 1, true) + CPUTiming.FetchCycles(0x020DB940, 1, true);
                // For selectors above 9, exactly 26 goes to L4 and every other value goes to L7.
                uint t186 = unchecked(ctx.R0 - 26u);
                ctx.Z = t186 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB954, true);
                    goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB940, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB972, true);
                goto L7;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB940, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB980);
                // 20720 is 0x50F0, an offset into the block at R4. A value of 5 in that word means
                // no call is made and the routine returns through L8.
                ctx.R0 = 20720u;
                ctx.R0 = Loads.Word(unchecked(ctx.R4 + ctx.R0));
                uint t189_1 = ctx.R0; uint t189_2 = 5u; uint t189_3 = unchecked(t189_1 - t189_2);
                ctx.N = unchecked((int)t189_3) < 0; ctx.Z = t189_3 == 0; ctx.C = t189_1 >= t189_2; ctx.V = ((t189_1 ^ t189_2) & (t189_1 ^ t189_3)) >> 31 != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB978, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB940, 3, true);
                // Adding zero moves the argument saved in R5 into R0 for FUN_020DB984.
                uint t190_1 = ctx.R5; uint t190_2 = (uint)0; uint t190_3 = unchecked(t190_1 + t190_2);
                ctx.N = unchecked((int)t190_3) < 0; ctx.Z = t190_3 == 0; ctx.C = t190_3 < t190_1; ctx.V = ((t190_1 ^ t190_3) & (t190_2 ^ t190_3)) >> 31 != 0;
                ctx.R0 = t190_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB984, true);
                ctx.R14 = 0x020DB953; /* 34453843 */
                Recomp.PushActiveCall(34453842u);
                Funcs.FUN_020DB984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453842u)) return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB940, 1, true);
                // The epilogue reads R3, R4, R5 and the return address back from the four words
                // pushed at entry, then raises SP by 16.
                uint t193_1 = ctx.R13;
                uint t193_2 = t193_1;
                ctx.R3 = Memory.Read32(t193_2);
                ctx.R4 = Memory.Read32(unchecked(t193_2 + 4));
                ctx.R5 = Memory.Read32(unchecked(t193_2 + 8));
                uint t193_5 = Memory.Read32(unchecked(t193_2 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t193_2, 4, false);
                ctx.R13 = unchecked(t193_1 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t193_5, (t193_5 & 1u) != 0);
                // When the popped address with bit 0 cleared differs from the entry link register,
                // there are three outcomes. A target matching one of this routine's labels
                // continues there; any other address from 0x020DB902 to 0x020DB983 throws; and
                // anything outside runs through IndirectJump, then TailJump toward returnTarget.
                if ((t193_5 & 4294967294u) != returnTarget)
                {
                    t184_3 = unchecked(t193_5 & 4294967294u);
                    if (t184_3 <= 34453844)
                    {
                    if (t184_3 == 34453822) goto L1;
                    if (t184_3 == 34453828) goto L2;
                    if (t184_3 == 34453844) goto L4;
                    }
                    else
                    {
                    if (t184_3 == 34453866) goto L6;
                    if (t184_3 == 34453874) goto L7;
                    if (t184_3 == 34453880) goto L8;
                    }
                    // Subtracting 34453762 (0x020DB902) and comparing unsigned against 130 tests
                    // the whole range in one step, because addresses below the start wrap to large
                    // values.
                    if (unchecked((t193_5 & 4294967294u) - 34453762u) < 130) throw Recomp.JumpError("FUN_020DB900", 0x020DB952, t193_5);
                    uint t193_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, t193_5);
                    Recomp.TailJump(ctx, t193_6, returnTarget);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t193_5 & 1u) << 5), 0xff);
                return;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB940, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020DB980);
                ctx.R0 = 20720u;
                // The word is read into R1 so that R0 keeps 20720 for the address arithmetic below
                // and in L6.
                ctx.R1 = Loads.Word(unchecked(ctx.R4 + ctx.R0));
                uint t200_1 = ctx.R1; uint t200_2 = 1u; uint t200_3 = unchecked(t200_1 - t200_2);
                ctx.Z = t200_3 == 0;
                // A current value of 1 leads to L6, which stores 3. Any other value stores 4 and
                // then calls FUN_020DB72C.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB96A, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB940, 2, true) + CPUTiming.FetchCycles(0x020DB960, 4, true);
                ctx.R1 = 4u;
                // R0 becomes 20724, so the store targets the word right after the one just tested.
                uint t202_1 = ctx.R0; uint t202_2 = 4u; uint t202_3 = unchecked(t202_1 + t202_2);
                ctx.C = t202_3 < t202_1; ctx.V = ((t202_1 ^ t202_3) & (t202_2 ^ t202_3)) >> 31 != 0;
                ctx.R0 = t202_3;
                Memory.Write32(unchecked(ctx.R4 + ctx.R0), ctx.R1);
                // Adding 0 to 0 gives R0 = 0 with Z set and N clear, the argument for
                // FUN_020DB72C.
                uint t203_1 = 0u; uint t203_2 = 0u; uint t203_3 = unchecked(t203_1 + t203_2);
                ctx.N = unchecked((int)t203_3) < 0; ctx.Z = t203_3 == 0;
                ctx.R0 = t203_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34453292, true);
                ctx.R14 = 0x020DB969; /* 34453865 */
                Recomp.PushActiveCall(34453864u);
                Funcs.FUN_020DB72C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453864u)) return;
                L5:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB960, 1, true);
                uint t206_1 = ctx.R13;
                uint t206_2 = t206_1;
                ctx.R3 = Memory.Read32(t206_2);
                ctx.R4 = Memory.Read32(unchecked(t206_2 + 4));
                ctx.R5 = Memory.Read32(unchecked(t206_2 + 8));
                uint t206_5 = Memory.Read32(unchecked(t206_2 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t206_2, 4, false);
                ctx.R13 = unchecked(t206_1 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t206_5, (t206_5 & 1u) != 0);
                if ((t206_5 & 4294967294u) != returnTarget)
                {
                    t184_3 = unchecked(t206_5 & 4294967294u);
                    if (t184_3 <= 34453844)
                    {
                    if (t184_3 == 34453822) goto L1;
                    if (t184_3 == 34453828) goto L2;
                    if (t184_3 == 34453844) goto L4;
                    }
                    else
                    {
                    if (t184_3 == 34453866) goto L6;
                    if (t184_3 == 34453874) goto L7;
                    if (t184_3 == 34453880) goto L8;
                    }
                    if (unchecked((t206_5 & 4294967294u) - 34453762u) < 130) throw Recomp.JumpError("FUN_020DB900", 0x020DB968, t206_5);
                    uint t206_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, t206_5);
                    Recomp.TailJump(ctx, t206_6, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t206_5 & 1u) << 5), 0xff);
                return;
                L6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB960, 4, true);
                ctx.R1 = 3u;
                // R0 still holds 20720 from L4, so adding 4 addresses base+20724.
                uint t210_1 = ctx.R0; uint t210_2 = 4u; uint t210_3 = unchecked(t210_1 + t210_2);
                ctx.N = unchecked((int)t210_3) < 0; ctx.Z = t210_3 == 0; ctx.C = t210_3 < t210_1; ctx.V = ((t210_1 ^ t210_3) & (t210_2 ^ t210_3)) >> 31 != 0;
                ctx.R0 = t210_3;
                Memory.Write32(unchecked(ctx.R4 + ctx.R0), ctx.R1);
                uint t211_1 = ctx.R13;
                uint t211_2 = t211_1;
                ctx.R3 = Memory.Read32(t211_2);
                ctx.R4 = Memory.Read32(unchecked(t211_2 + 4));
                ctx.R5 = Memory.Read32(unchecked(t211_2 + 8));
                uint t211_5 = Memory.Read32(unchecked(t211_2 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t211_2, 4, false);
                ctx.R13 = unchecked(t211_1 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t211_5, (t211_5 & 1u) != 0);
                if ((t211_5 & 4294967294u) != returnTarget)
                {
                    t184_3 = unchecked(t211_5 & 4294967294u);
                    if (t184_3 <= 34453844)
                    {
                    if (t184_3 == 34453822) goto L1;
                    if (t184_3 == 34453828) goto L2;
                    if (t184_3 == 34453844) goto L4;
                    }
                    else
                    {
                    if (t184_3 == 34453866) goto L6;
                    if (t184_3 == 34453874) goto L7;
                    if (t184_3 == 34453880) goto L8;
                    }
                    if (unchecked((t211_5 & 4294967294u) - 34453762u) < 130) throw Recomp.JumpError("FUN_020DB900", 0x020DB970, t211_5);
                    uint t211_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, t211_5);
                    Recomp.TailJump(ctx, t211_6, returnTarget);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t211_5 & 1u) << 5), 0xff);
                return;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020DB960, 3, true);
                // L7 passes the base pointer R4, not the argument, to FUN_020DB1D8.
                uint t213_1 = ctx.R4; uint t213_2 = 0u; uint t213_3 = unchecked(t213_1 + t213_2);
                ctx.N = unchecked((int)t213_3) < 0; ctx.Z = t213_3 == 0; ctx.C = t213_3 < t213_1; ctx.V = ((t213_1 ^ t213_3) & (t213_2 ^ t213_3)) >> 31 != 0;
                ctx.R0 = t213_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020DB1D8, true);
                ctx.R14 = 0x020DB979; /* 34453881 */
                Recomp.PushActiveCall(34453880u);
                Funcs.FUN_020DB1D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34453880u)) return;
                L8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020DB960, 1, true);
                uint t216_1 = ctx.R13;
                uint t216_2 = t216_1;
                ctx.R3 = Memory.Read32(t216_2);
                ctx.R4 = Memory.Read32(unchecked(t216_2 + 4));
                ctx.R5 = Memory.Read32(unchecked(t216_2 + 8));
                uint t216_5 = Memory.Read32(unchecked(t216_2 + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t216_2, 4, false);
                ctx.R13 = unchecked(t216_1 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(t216_5, (t216_5 & 1u) != 0);
                if ((t216_5 & 4294967294u) != returnTarget)
                {
                    t184_3 = unchecked(t216_5 & 4294967294u);
                    if (t184_3 <= 34453844)
                    {
                    if (t184_3 == 34453822) goto L1;
                    if (t184_3 == 34453828) goto L2;
                    if (t184_3 == 34453844) goto L4;
                    }
                    else
                    {
                    if (t184_3 == 34453866) goto L6;
                    if (t184_3 == 34453874) goto L7;
                    if (t184_3 == 34453880) goto L8;
                    }
                    if (unchecked((t216_5 & 4294967294u) - 34453762u) < 130) throw Recomp.JumpError("FUN_020DB900", 0x020DB978, t216_5);
                    uint t216_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, t216_5);
                    Recomp.TailJump(ctx, t216_6, returnTarget);
                }
                // As in the other exits, the Thumb bit comes from the popped address; the method
                // then ends because L8 is the last block.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t216_5 & 1u) << 5), 0xff);
            }
        }
    }
}
