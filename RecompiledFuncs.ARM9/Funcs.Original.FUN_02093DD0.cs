/*
 * Recompiled ARM9 Thumb routine that takes a pointer in R0, reads a pointer from its offset 44,
 * and calls FUN_02069B2C twice: once on that pointer and once on the pointer 12 bytes further on.
 * Each call also receives the address of the stack slot that holds the entry value of R3. From the
 * three words each call leaves on the stack, it writes two halfword pairs. The pair at entry R2
 * gets the first output's first two words, negated and divided by 4096. The pair at entry R1 gets
 * the first two differences, second output minus first, also divided by 4096. Both divisions
 * truncate toward zero. Each block charges its cycles to Scheduler.Cycles, and the resume labels
 * let a run re-enter after either helper call or at any branch target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
#region tail recompiled function FUN_02093DD0
            /// <summary>
            /// Works on the shared register context, with R0 to R3 as inputs; on return, R4 to R7
            /// and the stack pointer are restored, while R0 to R3 and the flags hold scratch
            /// values.
            /// </summary>
            public static void FUN_02093DD0(RecompContext ctx)
            {
                NoteEntry(0x02093dd0u);               // function entry address (34160080)
                // The entry link register with its Thumb bit cleared; the final indirect jump
                // compares against it to recognise a plain return to the caller.
                uint SELR14 = ctx.R14 & 0xFFFFFFFEu;  // return address at function start
                // Resume points after the helper calls and at the branch targets.
                if (Recomp.HasPendingResume) {
                    // A matching pending resume jumps straight to its label and skips the
                    // prologue, so that block runs on whatever frame and registers the context
                    // already holds.
                    if (Recomp.TakePendingResume(0x2093de8u))  goto L_2093de8;
                    if (Recomp.TakePendingResume(0x2093e00u))  goto L_2093e00;
                    if (Recomp.TakePendingResume(0x2093e30u))  goto L_2093e30;
                    if (Recomp.TakePendingResume(0x2093e32u))  goto L_2093e32;
                    if (Recomp.TakePendingResume(0x2093e42u))  goto L_2093e42;
                    if (Recomp.TakePendingResume(0x2093e44u))  goto L_2093e44;
                    if (Recomp.TakePendingResume(0x2093e56u))  goto L_2093e56;
                    if (Recomp.TakePendingResume(0x2093e58u))  goto L_2093e58;
                    if (Recomp.TakePendingResume(0x2093e6au))  goto L_2093e6a;
                    if (Recomp.TakePendingResume(0x2093e6cu))  goto L_2093e6c;
                }
                // Charges instruction fetch cost before the entry block; later blocks add their
                // own fetch and jump costs, and multi-word transfers subtract SequentialSaving.
                Scheduler.Cycles += FetchCycles(0x2093dc0u, 8, true) + FetchCycles(0x2093de0u, 4, true);

                // PC = 0x02093dd0 (34160080), entry basic block
                NoteBlock(ctx, 0x2093dd0u);
                // Lets due scheduler events run once the cycle count reaches the next event time,
                // before any memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2093dd0u);

                {
                // Spills the four argument registers just below the caller's stack pointer; after
                // both pushes and the 60-byte reservation, entry R3 sits at SP+92.
                uint _sp = ctx.R13;
                uint _a = (uint)(_sp - 16u);
                Memory.Write32((uint)_a, (uint)(ctx.R0));
                Memory.Write32((uint)(_a + 4u), (uint)(ctx.R1));
                Memory.Write32((uint)(_a + 8u), (uint)(ctx.R2));
                Memory.Write32((uint)(_a + 12u), (uint)(ctx.R3));
                Scheduler.Cycles -= SequentialSaving(_a, 4, true);
                ctx.R13 = (uint)(ctx.R13 - 16u);
                }
                {
                // Saves R4 to R7 and the link register in ascending order, so after the locals are
                // reserved R4 is at SP+60 and the link register at SP+76.
                uint _sp = ctx.R13;
                uint _a = (uint)(_sp - 20u);
                Memory.Write32((uint)_a, (uint)(ctx.R4));
                Memory.Write32((uint)(_a + 4u), (uint)(ctx.R5));
                Memory.Write32((uint)(_a + 8u), (uint)(ctx.R6));
                Memory.Write32((uint)(_a + 12u), (uint)(ctx.R7));
                Memory.Write32((uint)(_a + 16u), (uint)(ctx.R14));
                Scheduler.Cycles -= SequentialSaving(_a, 5, true);
                ctx.R13 = (uint)(ctx.R13 - 20u);
                }
                // Reserves 60 bytes of locals: the three differences go at SP+0, the second helper
                // output at SP+12, the first at SP+24, a copy of the differences at SP+36 and a
                // copy of the first output at SP+48.
                ctx.R13 = (uint)(ctx.R13 - 60u);
                // Entry arguments move into callee-saved registers so they survive both helper
                // calls: R5 is read at offset 44, R6 later receives the difference halfwords and
                // R7 the negated halfwords.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R4 = (uint)(ctx.R13 + 24u);
                ctx.R7 = ctx.R2;
                ctx.R1 = Word(ctx.R5 + 44u);
                // A flag-setting move of SP+24 into R0; because zero is added, C and V always come
                // out false.
                uint _x_0_0 = ctx.R4;
                uint _y_0_0 = 0u;
                uint _r_0_0 = (uint)(_x_0_0 + _y_0_0);
                ctx.N = (int)_r_0_0 < 0;
                ctx.Z = (_r_0_0 == 0);
                ctx.C = _r_0_0 < _x_0_0;
                ctx.V = ((((int)_x_0_0 ^ (int)_r_0_0) & ((int)_y_0_0 ^ (int)_r_0_0)) < 0);
                ctx.R0 = _r_0_0;
                // The helper's third argument is the address of the spilled entry R3, not its
                // value.
                ctx.R2 = (uint)(ctx.R13 + 92u);
                Scheduler.Cycles += JumpCycles(0x2069b2cu, true);  // bl FUN_02069B2C
                // Bit 0 set in the link value marks a Thumb return; the active-call push and pop
                // bracket the helper with the same return address.
                ctx.R14 = 0x2093de9u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2093de8u);
                Funcs.FUN_02069B2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the helper left an unwind in progress and TryResumeAt refuses this address,
                // the routine returns at once, without restoring registers or the stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2093de8u)) return;
                L_2093de8:                           // 0x02093de8 (34160104), basic_block

                Scheduler.Cycles += 1 + FetchCycles(0x2093de0u, 12, true);
                // Reads the first helper output from SP+24, two words here and the third from
                // SP+32 below, and copies all three to SP+48.
                uint _a2_0 = ctx.R4;
                ctx.R0 = Memory.Read32((uint)_a2_0);
                ctx.R1 = Memory.Read32((uint)(_a2_0 + 4u));
                Scheduler.Cycles -= SequentialSaving(_a2_0, 2, false);
                ctx.R4 = (uint)(_a2_0 + 8u);
                ctx.R2 = (uint)(ctx.R13 + 48u);
                {
                uint _src = (uint)(ctx.R2);
                uint _a = _src;
                Memory.Write32((uint)_a, (uint)(ctx.R0));
                Memory.Write32((uint)(_a + 4u), (uint)(ctx.R1));
                Scheduler.Cycles -= SequentialSaving(_a, 2, true);
                ctx.R2 = (uint)(_src + 8u);
                ctx.R0 = Word(ctx.R4);
                }
                // The second output goes to SP+12, and its source pointer is 12 bytes past the one
                // used in the first call.
                ctx.R4 = (uint)(ctx.R13 + 12u);
                Memory.Write32((uint)ctx.R2, (uint)ctx.R0);
                ctx.R1 = Word(ctx.R5 + 44u);
                ctx.R0 = ctx.R4;
                uint _x_0_1 = (uint)(ctx.R1);
                uint _y_0_1 = 12u;
                uint _r_0_1 = (uint)(_x_0_1 + _y_0_1);
                ctx.N = (int)_r_0_1 < 0;
                ctx.Z = (_r_0_1 == 0);
                ctx.C = _r_0_1 < _x_0_1;
                ctx.V = ((((int)_x_0_1 ^ (int)_r_0_1) & ((int)_y_0_1 ^ (int)_r_0_1)) < 0);
                ctx.R1 = _r_0_1;
                ctx.R2 = (uint)(ctx.R13 + 92u);
                Scheduler.Cycles += JumpCycles(0x2069b2cu, true);  // bl FUN_02069B2C
                ctx.R14 = 0x2093e01u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x2093e00u);
                Funcs.FUN_02069B2C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x2093e00u)) return;
                L_2093e00:                           // 0x02093e00 (34160128), basic_block

                Scheduler.Cycles += 1 + FetchCycles(0x2093e00u, 16, true) + FetchCycles(0x2093e20u, 5, true);
                // Subtracts the first output copy at SP+48 from the second output word by word,
                // storing the three differences at SP+0, SP+4 and SP+8.
                ctx.R1 = Word(ctx.R4);
                ctx.R0 = Word(ctx.R13 + 48u);
                ctx.R3 = ctx.R13;
                ctx.R0 = (uint)(ctx.R1 - ctx.R0);
                Memory.Write32((uint)(ctx.R13), (uint)(ctx.R0));
                ctx.R1 = Word(ctx.R4 + 4u);
                ctx.R0 = Word(ctx.R13 + 52u);
                ctx.R2 = (uint)(ctx.R13 + 36u);
                ctx.R0 = (uint)(ctx.R1 - ctx.R0);
                Memory.Write32((uint)(ctx.R13 + 4u), (uint)(ctx.R0));
                ctx.R1 = Word(ctx.R4 + 8u);
                ctx.R0 = Word(ctx.R13 + 56u);
                ctx.R0 = (uint)(ctx.R1 - ctx.R0);
                Memory.Write32((uint)(ctx.R13 + 8u), (uint)(ctx.R0));
                {
                // Copies the three differences from SP+0 to SP+36; the first two are read back
                // from SP+36 and SP+40 for the rounding below.
                uint _src = (uint)(ctx.R3);
                uint _a = _src;
                ctx.R0 = Memory.Read32((uint)_a);
                ctx.R1 = Memory.Read32((uint)(_a + 4u));
                Scheduler.Cycles -= SequentialSaving(_a, 2, false);
                ctx.R3 = (uint)(_src + 8u);
                }
                {
                uint _dst = (uint)(ctx.R2);
                uint _a = _dst;
                Memory.Write32((uint)_a, (uint)(ctx.R0));
                Memory.Write32((uint)(_a + 4u), (uint)(ctx.R1));
                Scheduler.Cycles -= SequentialSaving(_a, 2, true);
                ctx.R2 = (uint)(_dst + 8u);
                ctx.R0 = Word(ctx.R3);
                }
                // Loads the second word of the first output, not its difference, and tests whether
                // 0 minus it is negative.
                ctx.R1 = Word(ctx.R13 + 52u);
                Memory.Write32((uint)(ctx.R2), (uint)ctx.R0);
                uint _x_0_2 = 0u;
                uint _y_0_2 = (uint)(ctx.R1);
                uint _r_0_2 = (uint)(_x_0_2 - _y_0_2);
                ctx.N = (int)_r_0_2 < 0;
                ctx.R0 = _r_0_2;
                // Both paths give the word negated and truncated toward zero by 4096. For 14336,
                // the fall-through shifts to 3 and negates it to -3; for -14336, the branch shifts
                // 14336 to 3.
                if (!ctx.N)
                {
                    Scheduler.Cycles += JumpCycles(0x2093e30u, true);
                    goto L_2093e30;
                }
                Scheduler.Cycles += FetchCycles(0x2093e20u, 3, true);
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                ctx.R0 = (uint)0u - (uint)ctx.R0;
                Scheduler.Cycles += JumpCycles(0x2093e32u, true);
                goto L_2093e32;
                L_2093e30:                           // 0x02093e30 (34160176), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e20u, 1, true);
                // Here 0 minus the word is not negative, so the arithmetic shift already truncates
                // toward zero.
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                L_2093e32:                           // 0x02093e32 (34160178), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e20u, 5, true);
                // Shifting left and then arithmetically right by 16 sign-extends the low halfword
                // into R2.
                ctx.R0 = (uint)(ctx.R0 << 16);
                ctx.R2 = (uint)((int)ctx.R0 >> 16);
                // The first word of the first output goes through the same negate-and-truncate,
                // ending in R0 on either path.
                ctx.R0 = Word(ctx.R13 + 48u);
                uint _x_0_3 = 0u;
                uint _y_0_0b = (uint)(ctx.R0);
                uint _r_0_0b = (uint)(_x_0_3 - _y_0_0b);
                ctx.N = (int)_r_0_0b < 0;
                ctx.R1 = _r_0_0b;
                if (!ctx.N)
                {
                    Scheduler.Cycles += JumpCycles(0x2093e42u, true);
                    goto L_2093e42;
                }
                Scheduler.Cycles += FetchCycles(0x2093e20u, 2, true) + FetchCycles(0x2093e40u, 1, true);
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = (uint)0u - (uint)ctx.R0;
                Scheduler.Cycles += JumpCycles(0x2093e44u, true);
                goto L_2093e44;
                L_2093e42:                           // 0x02093e42 (34160194), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e40u, 1, true);
                ctx.R0 = (uint)((int)ctx.R1 >> 12);
                L_2093e44:                           // 0x02093e44 (34160196), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e40u, 5, true);
                // The second result goes to the upper halfword at R7+2 and the first to R7; only
                // the low 16 bits of each are written.
                Memory.Write16((uint)(ctx.R7 + 2u), (ushort)ctx.R2);
                Memory.Write16((uint)(ctx.R7), (ushort)ctx.R0);
                // Reads the second difference; comparing with zero leaves V false, so N equal to V
                // means the value is not negative.
                ctx.R0 = Word(ctx.R13 + 40u);
                uint _x_0_4 = (uint)(ctx.R0);
                uint _y_0_1b = 0u;
                uint _r_0_1b = (uint)(_x_0_4 - _y_0_1b);
                ctx.N = (int)_r_0_1b < 0;
                ctx.V = ((((int)_x_0_4 ^ (int)_y_0_1b) & ((int)_x_0_4 ^ (int)_r_0_1b)) < 0);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x2093e56u, true);
                    goto L_2093e56;
                }
                // A negative value is negated before the shift and negated back, so -5000 gives -1
                // rather than the -2 a plain arithmetic shift would give.
                Scheduler.Cycles += FetchCycles(0x2093e40u, 4, true);
                ctx.R0 = (uint)0u - (uint)ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = (uint)0u - (uint)ctx.R0;
                Scheduler.Cycles += JumpCycles(0x2093e58u, true);
                goto L_2093e58;
                L_2093e56:                           // 0x02093e56 (34160214), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e40u, 1, true);
                // A non-negative difference shifts directly: 5000 >> 12 is 1.
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                L_2093e58:                           // 0x02093e58 (34160216), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e40u, 4, true) + FetchCycles(0x2093e60u, 1, true);
                // Sign-extends the second difference's result into R1, then loads the first
                // difference for the same rounding.
                ctx.R0 = (uint)(ctx.R0 << 16);
                ctx.R1 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Word(ctx.R13 + 36u);
                uint _x_0_5 = (uint)(ctx.R0);
                uint _y_0_2b = 0u;
                uint _r_0_2b = (uint)(_x_0_5 - _y_0_2b);
                ctx.N = (int)_r_0_2b < 0;
                ctx.V = ((((int)_x_0_5 ^ (int)_y_0_2b) & ((int)_x_0_5 ^ (int)_r_0_2b)) < 0);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x2093e6au, true);
                    goto L_2093e6a;
                }
                Scheduler.Cycles += FetchCycles(0x2093e60u, 4, true);
                ctx.R0 = (uint)0u - (uint)ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                {
                // This negate also sets N, Z, C and V; C is set only when the shifted value was
                // zero.
                uint _y = ctx.R0;
                uint _x = 0u;
                uint _r = (uint)(_x - _y);
                ctx.N = (int)_r < 0;
                ctx.Z = (_r == 0);
                ctx.C = _x >= _y;
                ctx.V = ((((int)_x ^ (int)_y) & ((int)_x ^ (int)_r)) < 0);
                ctx.R0 = _r;
                }
                Scheduler.Cycles += JumpCycles(0x2093e6cu, true);
                goto L_2093e6c;
                L_2093e6a:                           // 0x02093e6a (34160234), basic_block

                Scheduler.Cycles += FetchCycles(0x2093e60u, 1, true);
                {
                // C takes bit 11, the last bit the 12-bit arithmetic shift moves out.
                uint _r = (uint)((int)ctx.R0 >> 12);
                ctx.N = (int)_r < 0;
                ctx.Z = (_r == 0);
                ctx.C = (ctx.R0 & 0x800u) != 0u;
                ctx.R0 = _r;
                }
                L_2093e6c:                           // 0x02093e6c (34160236), basic_block

                Scheduler.Cycles += 2 + FetchCycles(0x2093e60u, 7, true);
                // The first difference result goes to R6 and the second to R6+2, the same halfword
                // order as at R7.
                Memory.Write16((uint)(ctx.R6), (ushort)ctx.R0);
                Memory.Write16((uint)(ctx.R6 + 2u), (ushort)ctx.R1);
                // Releases the locals, then pops R4 to R7 from the save area to restore the
                // callee-saved registers.
                ctx.R13 = (uint)(ctx.R13 + 60u);
                {
                uint _sp = ctx.R13;
                uint _a = _sp;
                ctx.R4 = Memory.Read32((uint)_a);
                ctx.R5 = Memory.Read32((uint)(_a + 4u));
                ctx.R6 = Memory.Read32((uint)(_a + 8u));
                ctx.R7 = Memory.Read32((uint)(_a + 12u));
                Scheduler.Cycles -= SequentialSaving(_a, 4, false);
                ctx.R13 = (uint)(ctx.R13 + 16u);
                }
                uint _dest3;
                {
                uint _sp = ctx.R13;
                uint _a = _sp;
                // The saved link register is popped into R3 rather than the program counter; the
                // extra 16 bytes then discard the spilled arguments, so the stack pointer returns
                // to its entry value.
                ctx.R3 = Memory.Read32((uint)_a);
                ctx.R13 = (uint)(ctx.R13 + 4u);
                ctx.R13 = (uint)(ctx.R13 + 16u);

                // Bit 0 of the popped address selects Thumb or ARM state; after a plain return,
                // the exit block copies it into CPSR bit 5.
                _dest3 = (uint)(ctx.R3);
                Scheduler.Cycles += JumpCycles(_dest3, (_dest3 & 1u) != 0u);
                // A destination equal to the entry link register is an ordinary return and leaves
                // through L_exit.
                if ((_dest3 & 0xFFFFFFFEu) == SELR14) goto L_exit;
                // Destinations that are branch labels in this body jump straight to them.
                switch (_dest3 & 0xFFFFFFFEu)
                        {
                            case 0x2093e30u: goto L_2093e30;
                            case 0x2093e32u: goto L_2093e32;
                            case 0x2093e42u: goto L_2093e42;
                            case 0x2093e44u: goto L_2093e44;
                            case 0x2093e56u: goto L_2093e56;
                            case 0x2093e58u: goto L_2093e58;
                            case 0x2093e6au: goto L_2093e6a;
                            case 0x2093e6cu: goto L_2093e6c;
                        }
                // Any other address from 0x2093dd2 to 0x2093e79 lies inside this routine but is no
                // known label, so it raises a jump error. The unsigned subtraction makes addresses
                // below the start wrap to large values and fail this test.
                if ((_dest3 & 0xFFFFFFFEu) - 0x2093dd2u < 0xa8u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02093DD0", 0x2093e78u, _dest3);
                {
                // Destinations outside the routine go to IndirectJump, and TailJump is then given
                // the current link register and the entry link register.
                uint _base = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _dest3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _base, SELR14);
                }
                }

                // PC = 0x02093e78 (34160248), exit block
            L_exit:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_dest3 & 1u) << 5), 0xFF);
            }
#endregion
        }
    }
}
