/*
 * Runs three ARM9 routines as C# over a shared RecompContext register file and emulated memory.
 * FUN_02073324 returns the signed median of three words reached through pointers in R0, R1 and R2.
 * FUN_02073350 scales a record field by 100 and passes it with a second field to FUN_020185E8. It
 * then calls FUN_02073324 to take the median of that result and two words at fixed addresses, and
 * writes the median and a zero flag into a 48-byte table entry. FUN_02073398 turns one field into
 * a pair of opposite flags by comparing it with 99999999. Each method charges cycles to
 * Scheduler.Cycles, runs due events, can restart at a pending resume label, and on exit either
 * returns to the caller, jumps to one of its own labels, raises JumpError, or leaves through
 * IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using SM = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the signed median of the words at R0, R1 and R2, using three signed
        /// compares on every path. For example, the words 5, 9 and 7 take R1 &gt;= R2 to
        /// L_0207333E, where R0 &lt; R2, so R0 becomes 7.
        /// </summary>
        public static void FUN_02073324(RecompContext ctx)
        {
            Recomp.NoteEntry(34026276U);
            // Bit 0 is cleared from the caller's link register so the exit code can tell a plain
            // return from a jump elsewhere.
            uint _return_target = ctx.R14 & 4294967294u;
            uint _target;
            uint _error_pc;
            // If a pending resume matches one of this method's block addresses, execution
            // continues from that label instead of from the entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34026294U))
                    goto L_02073336;
                if (Recomp.TakePendingResume(34026302U))
                    goto L_0207333E;
                if (Recomp.TakePendingResume(34026310U))
                    goto L_02073346;
                if (Recomp.TakePendingResume(34026316U))
                    goto L_0207334C;
            }
            // The entry block's fetch cost is charged first, so due scheduler events run before
            // any guest memory is read.
            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 5, true);
            Recomp.NoteBlock(ctx, 34026276U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34026276U);
            // All three arguments are pointers and are dereferenced up front, so R0, R1 and R2
            // hold values from here on and the pointer values are gone.
            ctx.R2 = Loads.Word(ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1);
            uint cmp_0_lhs = ctx.R1;
            uint cmp_0_rhs = ctx.R2;
            uint cmp_0 = cmp_0_lhs - cmp_0_rhs;
            // Only N and V feed the signed greater-or-equal test below, so Z and C keep their
            // previous values.
            ctx.N = ((int)cmp_0) < 0;
            ctx.V = (((int)((cmp_0_lhs ^ cmp_0_rhs) & (cmp_0_lhs ^ cmp_0))) < 0);
            ctx.R0 = Loads.Word(ctx.R0);
            // R1 >= R2 (signed, N == V) goes to the branch where R2 is the smaller of that pair.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026302U, true);
                goto L_0207333E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 2, true);
            uint cmp_1_lhs = ctx.R0;
            uint cmp_1_rhs = ctx.R1;
            uint cmp_1 = cmp_1_lhs - cmp_1_rhs;
            ctx.N = ((int)cmp_1) < 0;
            ctx.V = (((int)((cmp_1_lhs ^ cmp_1_rhs) & (cmp_1_lhs ^ cmp_1))) < 0);
            // Here R1 < R2. If R0 >= R1 as well, the median is R0 or R2, and L_02073336 decides
            // which.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026294U, true);
                goto L_02073336;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 2, true);
            // R0 < R1 < R2, so R1 is the median. Adding zero acts as a flag-setting move and
            // always leaves C and V clear.
            uint adds_0 = ctx.R1;
            uint adds_0_rhs = 0;
            uint adds_0_res = adds_0 + adds_0_rhs;
            ctx.N = ((int)adds_0_res) < 0;
            ctx.Z = ((adds_0_res) == 0);
            ctx.C = ((adds_0_res < adds_0));
            ctx.V = (((int)((adds_0 ^ adds_0_res) & (adds_0_rhs ^ adds_0_res))) < 0);
            ctx.R0 = adds_0_res;
            _target = ctx.R14;
            // _error_pc is the instruction address reported if the return target proves invalid.
            _error_pc = 34026292U;
            goto L_return;

L_02073336:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 2, true);
            uint cmp_2_lhs = ctx.R0;
            uint cmp_2_rhs = ctx.R2;
            uint cmp_2 = cmp_2_lhs - cmp_2_rhs;
            ctx.N = ((int)cmp_2) < 0;
            ctx.Z = ((cmp_2) == 0);
            ctx.C = cmp_2_lhs >= cmp_2_rhs;
            ctx.V = (((int)((cmp_2_lhs ^ cmp_2_rhs) & (cmp_2_lhs ^ cmp_2))) < 0);
            // Z or N != V is signed less-or-equal. R0 <= R2 makes R0 the median, so control goes
            // to the shared exit with R0 unchanged.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026316U, true);
                goto L_0207334C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 2, true);
            // R1 < R2 < R0, so R2 is returned.
            uint adds_1 = ctx.R2;
            uint adds_1_rhs = 0;
            uint adds_1_res = adds_1 + adds_1_rhs;
            ctx.N = ((int)adds_1_res) < 0;
            ctx.Z = ((adds_1_res) == 0);
            ctx.C = ((adds_1_res < adds_1));
            ctx.V = (((int)((adds_1 ^ adds_1_res) & (adds_1_rhs ^ adds_1_res))) < 0);
            ctx.R0 = adds_1_res;
            _target = ctx.R14;
            _error_pc = 34026300U;
            goto L_return;

L_0207333E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026272U, 1, true) + CPUTiming.FetchCycles(34026304U, 1, true);
            // Reached with R1 >= R2. If R0 < R2, then R0 < R2 <= R1 and R2 is the median.
            uint cmp_3_lhs = ctx.R0;
            uint cmp_3_rhs = ctx.R2;
            uint cmp_3 = cmp_3_lhs - cmp_3_rhs;
            ctx.N = ((int)cmp_3) < 0;
            ctx.V = (((int)((cmp_3_lhs ^ cmp_3_rhs) & (cmp_3_lhs ^ cmp_3))) < 0);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026310U, true);
                goto L_02073346;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026304U, 2, true);
            uint adds_2 = ctx.R2;
            uint adds_2_rhs = 0;
            uint adds_2_res = adds_2 + adds_2_rhs;
            ctx.N = ((int)adds_2_res) < 0;
            ctx.Z = ((adds_2_res) == 0);
            ctx.C = ((adds_2_res < adds_2));
            ctx.V = (((int)((adds_2 ^ adds_2_res) & (adds_2_rhs ^ adds_2_res))) < 0);
            ctx.R0 = adds_2_res;
            _target = ctx.R14;
            _error_pc = 34026308U;
            goto L_return;

L_02073346:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026304U, 2, true);
            // Reached with R0 >= R2 and R1 >= R2, so the median is the smaller of R0 and R1.
            uint cmp_4_lhs = ctx.R0;
            uint cmp_4_rhs = ctx.R1;
            uint cmp_4 = cmp_4_lhs - cmp_4_rhs;
            ctx.N = ((int)cmp_4) < 0;
            ctx.Z = ((cmp_4) == 0);
            ctx.C = cmp_4_lhs >= cmp_4_rhs;
            ctx.V = (((int)((cmp_4_lhs ^ cmp_4_rhs) & (cmp_4_lhs ^ cmp_4))) < 0);
            // When R0 <= R1, R0 is kept and only the taken-branch cost is added before falling
            // into L_0207334C.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026316U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34026304U, 1, true);
                uint adds_3 = ctx.R1;
                uint adds_3_rhs = 0;
                uint adds_3_res = adds_3 + adds_3_rhs;
                ctx.N = ((int)adds_3_res) < 0;
                ctx.Z = ((adds_3_res) == 0);
                ctx.C = ((adds_3_res < adds_3));
                ctx.V = (((int)((adds_3 ^ adds_3_res) & (adds_3_rhs ^ adds_3_res))) < 0);
                ctx.R0 = adds_3_res;
            }

L_0207334C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026304U, 1, true);
            _target = ctx.R14;
            _error_pc = 34026316U;

L_return:
            Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
            // A target other than the caller's return address is resolved here. Known labels are
            // jumped to directly. Any other address in the 40 bytes from 34026278U raises
            // JumpError. Anything outside is dispatched through IndirectJump, then TailJump toward
            // the caller.
            if ((_target & ~1u) != _return_target)
            {
                switch (_target & ~1u)
                {
                    case 34026294U:
                        goto L_02073336;
                    case 34026302U:
                        goto L_0207333E;
                    case 34026310U:
                        goto L_02073346;
                    case 34026316U:
                        goto L_0207334C;
                }
                if ((_target & ~1u) - 34026278U < 40U)
                    throw Recomp.JumpError("FUN_02073324", _error_pc, _target);
                uint _tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, _target);
                Recomp.TailJump(ctx, _tail_target, _return_target);
            }
            // The mask clears CPSR bit 5, the Thumb state bit, and refills it from bit 0 of R14,
            // so the caller resumes in the instruction set its return address names.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        }

        /// <summary>
        /// Bounds a value from the record at R1 and stores it in the 48-byte entry of the table at
        /// R2, selected by the index word at R0. With index 2 and table base B, the median goes to
        /// B + 108 and the zero flag to B + 112.
        /// </summary>
        public static void FUN_02073350(RecompContext ctx)
        {
            Recomp.NoteEntry(34026320U);
            uint _return_target = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34026338U))
                    goto L_02073362;
                if (Recomp.TakePendingResume(34026350U))
                    goto L_0207336E;
                if (Recomp.TakePendingResume(34026372U))
                    goto L_02073384;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34026304U, 8, true) + CPUTiming.FetchCycles(34026336U, 1, true);
            Recomp.NoteBlock(ctx, 34026320U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34026320U);
            // R3, R4, R5 and LR are saved in ascending order so the pop at exit reads the same
            // four slots. The R3 slot at [SP] is later reused as scratch space.
            uint push_sp = ctx.R13;
            uint push_base = push_sp - 16;
            SM.Write32(push_base, ctx.R3);
            SM.Write32(push_base + 4, ctx.R4);
            SM.Write32(push_base + 8, ctx.R5);
            SM.Write32(push_base + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_base, 4, true);
            ctx.R13 = push_sp - 16;
            // R4 and R5 carry the table base and the index pointer across both calls. This method
            // saved them on entry and restores them at exit.
            ctx.R4 = ctx.R2;
            ctx.R2 = Loads.Word(ctx.R1 + 36);
            // This add of zero updates only C and V. N and Z come from the multiply below.
            uint sub_2073350_minus_0_adds_0_1 = ctx.R0;
            uint sub_2073350_minus_0_adds_0_1_rhs = 0;
            uint sub_2073350_minus_0_adds_0_1_res = sub_2073350_minus_0_adds_0_1 + sub_2073350_minus_0_adds_0_1_rhs;
            ctx.C = ((sub_2073350_minus_0_adds_0_1_res < sub_2073350_minus_0_adds_0_1));
            ctx.V = (((int)((sub_2073350_minus_0_adds_0_1 ^ sub_2073350_minus_0_adds_0_1_res) & (sub_2073350_minus_0_adds_0_1_rhs ^ sub_2073350_minus_0_adds_0_1_res))) < 0);
            ctx.R5 = sub_2073350_minus_0_adds_0_1_res;
            ctx.R0 = 100u;
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            // The first argument is field +36 times 100, keeping only the low 32 bits; for
            // example, 3 becomes 300. Field +40 goes in R1.
            uint sub_2073350_minus_3_mul_0 = ctx.R2 * ctx.R0;
            ctx.R0 = sub_2073350_minus_3_mul_0;
            ctx.N = ((int)sub_2073350_minus_3_mul_0) < 0;
            ctx.Z = ((sub_2073350_minus_3_mul_0) == 0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248U, false);
            // R14 gets the resume address with bit 0 set, marking a Thumb return. If an unwind is
            // still in progress afterwards and cannot resume here, the method returns without
            // popping its frame.
            ctx.R14 = 34026339u;
            Recomp.PushActiveCall(34026338u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34026338U))
                return;
L_02073362:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026336U, 6, true);
            // The callee's result is parked at [SP] so the median helper can read it by pointer,
            // alongside the words at the two fixed addresses.
            SM.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34026384U);
            ctx.R1 = 34611832u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34026388U);
            ctx.R2 = 34611824u;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34026276U, true);
            ctx.R14 = 34026351u;
            Recomp.PushActiveCall(34026350U);
            Funcs.FUN_02073324(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34026350U))
                return;
L_0207336E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026336U, 9, true) + CPUTiming.FetchCycles(34026368U, 1, true);
            // The median returned in R0 overwrites the [SP] slot, so the pop at exit loads it into
            // R3.
            SM.Write32(ctx.R13, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5);
            ctx.R1 = 48u;
            // The entry address is index * 48 + table base, and the median goes 12 bytes into that
            // entry.
            uint mla_2073350_20733a4_0 = ((ctx.R2 * ctx.R1)) + ctx.R4;
            ctx.R1 = mla_2073350_20733a4_0;
            SM.Write32(ctx.R1 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R2 = 1u;
            // Only Z is set from R0. R2 stays 1 when the median is zero and becomes 0 otherwise.
            uint rsbs_2073350_6 = ctx.R0;
            ctx.Z = ((rsbs_2073350_6) == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026372U, true);
                goto L_02073384;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026368U, 1, true);
            ctx.R2 = 0u;
L_02073384:
            uint ldr_2073350_20733f0_3;
            // The loop lets a return address equal to L_02073384 re-run this final block instead
            // of leaving.
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34026368U, 6, true);
                // The index is read again through R5 and the entry address rebuilt, because R0 and
                // R1 were overwritten above.
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = 48u;
                uint mul_205033C_0 = ctx.R1 * ctx.R0;
                ctx.R0 = mul_205033C_0;
                uint adds_2073350_3 = mul_205033C_0;
                uint adds_2073350_3_rhs = ctx.R4;
                uint adds_2073350_3_res = adds_2073350_3 + adds_2073350_3_rhs;
                ctx.N = ((int)adds_2073350_3_res) < 0;
                ctx.Z = ((adds_2073350_3_res) == 0);
                ctx.C = ((adds_2073350_3_res < adds_2073350_3));
                ctx.V = (((int)((adds_2073350_3 ^ adds_2073350_3_res) & (adds_2073350_3_rhs ^ adds_2073350_3_res))) < 0);
                ctx.R0 = adds_2073350_3_res;
                SM.Write32(ctx.R0 + 16, ctx.R2);
                uint mov_2073350_20733e8_0 = ctx.R13;
                uint sp = mov_2073350_20733e8_0;
                // In the pop, R3 receives the median stored in its slot, R4 and R5 get back the
                // caller's values, and the saved LR becomes the return target.
                ctx.R3 = SM.Read32(sp);
                ctx.R4 = SM.Read32(sp + 4);
                ctx.R5 = SM.Read32(sp + 8);
                ldr_2073350_20733f0_3 = SM.Read32(sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = mov_2073350_20733e8_0 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(ldr_2073350_20733f0_3, (ldr_2073350_20733f0_3 & 1) != 0);
                if ((ldr_2073350_20733f0_3 & ~1u) != _return_target)
                {
                    if ((ldr_2073350_20733f0_3 & ~1u) == 34026372u)
                        continue;
                    // Any other address within the 70 bytes from 34026322U raises JumpError.
                    // Outside that span, control leaves through IndirectJump and TailJump.
                    if ((ldr_2073350_20733f0_3 & ~1u) - 34026322U < 70U)
                        throw Recomp.JumpError("FUN_02073350", 34026382U, ldr_2073350_20733f0_3);
                    uint _indirect_return = ctx.R14;
                    Recomp.IndirectJump(ctx, ldr_2073350_20733f0_3);
                    Recomp.TailJump(ctx, _indirect_return, _return_target);
                }
                break;
            } while (true);
            // Thumb state here follows bit 0 of the popped return address, not R14.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ldr_2073350_20733f0_3 & 1u) << 5), 255);
        }

        /// <summary>
        /// Copies the word at R1 + 32 to R2 + 108 and writes two opposite flags. R2 + 112 gets 1
        /// when the value is greater than 99999999 as a signed number and 0 otherwise, while R2 +
        /// 160 and R0 get the reverse. For example, 100000000 yields 1 at +112 and 0 at +160, and
        /// any negative value counts as not greater.
        /// </summary>
        public static void FUN_02073398(RecompContext ctx)
        {
            Recomp.NoteEntry(34026392U);
            uint _return_target = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34026410U))
                    goto L_020733AA;
                if (Recomp.TakePendingResume(34026416U))
                    goto L_020733B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34026368U, 4, true) + CPUTiming.FetchCycles(34026400U, 1, true);
            Recomp.NoteBlock(ctx, 34026392U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34026392U);
            ctx.R1 = Loads.Word(ctx.R1 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34026424U);
            ctx.R0 = 99999999u;
            // The copy is stored before the comparison, so +108 is written on both paths.
            SM.Write32(ctx.R2 + 108, ctx.R1);
            uint sub_20733b0_7_cmp_0_rhs = ctx.R1;
            uint sub_20733b0_7_cmp_0 = sub_20733b0_7_cmp_0_rhs - ctx.R0;
            ctx.N = ((int)sub_20733b0_7_cmp_0) < 0;
            ctx.Z = ((sub_20733b0_7_cmp_0) == 0);
            ctx.V = (((int)((sub_20733b0_7_cmp_0_rhs ^ ctx.R0) & (sub_20733b0_7_cmp_0_rhs ^ sub_20733b0_7_cmp_0))) < 0);
            // Z or N != V means the value is at most 99999999, compared as signed.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34026410U, true);
                goto L_020733AA;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34026400U, 4, true);
            ctx.R0 = 1u;
            SM.Write32(ctx.R2 + 112, ctx.R0);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34026416U, true);
            goto L_020733B0;

L_020733AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026400U, 3, true);
            ctx.R0 = 0u;
            SM.Write32(ctx.R2 + 112, ctx.R0);
            ctx.R0 = 1u;
L_020733B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34026400U, 3, true);
            uint adds_2073398_10 = ctx.R2;
            uint adds_2073398_10_rhs = 160;
            // R2 stays advanced by 160 after return, pointing at the second flag.
            uint adds_2073398_10_res = adds_2073398_10 + adds_2073398_10_rhs;
            ctx.R2 = adds_2073398_10_res;
            ctx.N = ((int)adds_2073398_10_res) < 0;
            ctx.Z = ((adds_2073398_10_res) == 0);
            ctx.C = ((adds_2073398_10_res < adds_2073398_10));
            ctx.V = (((int)((adds_2073398_10 ^ adds_2073398_10_res) & (adds_2073398_10_rhs ^ adds_2073398_10_res))) < 0);
            SM.Write32(ctx.R2, ctx.R0);
            uint _indirect_return = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_indirect_return, (_indirect_return & 1) != 0);
            // A return address at either label re-enters that block. Otherwise this exit matches
            // FUN_02073324's, with the 34 bytes from 34026394U treated as invalid internal
            // targets.
            if ((_indirect_return & ~1u) != _return_target)
            {
                if ((_indirect_return & ~1u) == 34026410U)
                    goto L_020733AA;
                if ((_indirect_return & ~1u) == 34026416U)
                    goto L_020733B0;
                if ((_indirect_return & ~1u) - 34026394U < 34U)
                    throw Recomp.JumpError("FUN_02073398", 34026420U, _indirect_return);
                uint _tail_target = ctx.R14;
                Recomp.IndirectJump(ctx, _indirect_return);
                Recomp.TailJump(ctx, _tail_target, _return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
