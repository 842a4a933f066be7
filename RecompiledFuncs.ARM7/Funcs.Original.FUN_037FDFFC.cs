/*
 * Sets up a structure once, guarded by a halfword flag at the structure's base. The structure's
 * address is read from the literal word at 0x037fe03c. If the flag is already non-zero, the
 * function only restores its registers and returns. Otherwise it sets the flag to 1, zeroes the
 * words at +12 and +16, calls FUN_037FBE0C with R0 = 4, and then zeroes +8 and +4. These are the
 * offsets the other functions here use for the list tail and head.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry: 037fdffc, Exit: 037fe03c
        /// </summary>
        public static void FUN_037FDFFC(RecompContext ctx) {
            Recomp.NoteEntry(0x037FDFFC);
            uint ctx_r14 = ctx.R14 & 0xFFFFFFFE;

            // Only the two labels after the call and at the epilogue can be resumed into. The flag
            // test is not repeated when a resume lands there.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37FE02C)) goto L_037fe02c;
                if (Recomp.TakePendingResume(0x37FE034)) goto L_037fe034;
            }
            Scheduler.Cycles += 14; Recomp.NoteBlock(ctx, 0x037FDFFC); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FDFFC);
            uint r13_1 = ctx.R13;
            uint ptr_1 = r13_1 - 16;
            Memory.Write32((uint)(ptr_1), (uint)(ctx.R3));
            Memory.Write32((uint)(ptr_1 + 4), (uint)(ctx.R4));
            Memory.Write32((uint)(ptr_1 + 8), (uint)(ctx.R5));
            Memory.Write32((uint)(ptr_1 + 12), (uint)(ctx.R14));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr_1, 4);
            ctx.R13 = r13_1 - 16;
            ctx.R4 = Word(0x037fe03c);
            // The flag is read as a zero-extended halfword. Any non-zero value, not just 1, counts
            // as already set up.
            ctx.R0 = Halfword(ctx.R4);
            uint tmp_1 = (uint)(ctx.R0 - 0);
            ctx.N = (((int)(uint)(ctx.R0)) < ((int)(uint)(0)));
            ctx.Z = tmp_1 == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ tmp_1)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto L_037fe034;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = 1;
            // The flag is set before FUN_037FBE0C is called. A call back into this function during
            // that call therefore returns at once.
            Memory.Write16((uint)(ctx.R4), (ushort)(ctx.R0));
            ctx.R5 = 0;
            // R5 is set to zero once and reused for all four clearing stores, both before the call
            // and after it.
            Memory.Write32((uint)(ctx.R4 + 12), (uint)(ctx.R5));
            Memory.Write32((uint)(ctx.R4 + 16), (uint)(ctx.R5));
            ctx.R0 = 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x037FE02C;
            // bl #0x37fbe0c (BLX)
            Recomp.PushActiveCall(0x37FE02C);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FE02C)) return;
            L_037fe02c:
            Scheduler.Cycles += 4;
            // Writing +8 and +4 after the call means that any values FUN_037FBE0C stored in those
            // two fields are overwritten with zero.
            Memory.Write32((uint)(ctx.R4 + 8), (uint)(ctx.R5));
            Memory.Write32((uint)(ctx.R4 + 4), (uint)(ctx.R5));
            L_037fe034:
            do {
            Scheduler.Cycles += 6;

            uint r13_6 = ctx.R13;
            uint ambiguous = r13_6;
            ctx.R3 = Memory.Read32((uint)ambiguous);
            ctx.R4 = Memory.Read32((uint)ambiguous + 4);
            ctx.R5 = Memory.Read32((uint)ambiguous + 8);
            ctx.R14 = Memory.Read32((uint)ambiguous + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ambiguous, 4);
            ctx.R13 = r13_6 + 16;
            uint r14_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_1, (r14_1 & 1) != 0);
            if ((r14_1 & 0xFFFFFFFE) != ctx_r14) {
                if ((r14_1 & 0xFFFFFFFE) == 0x037FE034) {
                    continue;
                }

                // Addresses from 0x037fdffe to 0x037fe03b lie inside this function and raise a
                // jump error. Addresses outside it are handed to the indirect jump.
                if (((r14_1 & 0xFFFFFFFE) - 0x037fdffe) <= 0x03d) {
                    // bx has tailcall: jumping inside function, to 0x037FE038
                    throw Recomp.JumpError("FUN_037FDFFC", 0x037fe038, r14_1);
                } else {
                    uint r14_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_1);
                    Recomp.TailJump(ctx, r14_2, ctx_r14);
                }
            }
            break;
            }
            while (true);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5));
        }
    }
}
