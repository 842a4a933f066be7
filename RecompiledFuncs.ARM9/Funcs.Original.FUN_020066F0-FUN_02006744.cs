/*
 * Runs two recompiled Thumb routines against emulated memory through a RecompContext register
 * file. Each block's fetch, load and branch cycles are charged to Scheduler.Cycles, and events are
 * serviced whenever that count reaches Scheduler.NextEvent. FUN_020066F0 walks a linked list whose
 * head word is at 0x021159E8, following next pointers at offset 4, and returns the first node that
 * passes its flag and callee tests, or 0. FUN_02006744 fills a stack buffer through FUN_020067F8,
 * stores the resulting pointer at 0x021159E8 + 4 and passes the buffer, 0x02115AF8 and 260 to
 * FUN_0200D3BC, then returns 0 or 1. Both push R3–R7 and LR on entry, pop them on exit, and can be
 * re-entered just after any of their calls through the pending-resume checks.
 */
#pragma warning disable CS1591
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {

    public static partial class Original {
        /// <summary>
        /// Searches the list using the caller's R0 (kept in R7) and R1 (kept in R5) as extra
        /// arguments to FUN_0200D524. A node matches when three things hold: bit 1 of its word at
        /// +0x14 is set, FUN_0200D524 returns 0, and the signed byte at R5 plus the FUN_02006A7C
        /// result is 0. FUN_02004984 runs before the walk, and FUN_02004998 receives its result
        /// afterwards.
        /// </summary>
        public static void FUN_020066F0(RecompContext ctx) {
            Recomp.NoteEntry(0x020066F0);
            // The caller's return address without the Thumb bit. The epilogue compares the popped
            // LR against it to choose between a plain return and an internal or indirect jump.
            var targetThumb = ctx.R14 & ~1u;
            // Each TakePendingResume address is the instruction after one of this method's calls,
            // so a resumed run re-enters just past that call and skips the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020066FA)) goto L0;
                if (Recomp.TakePendingResume(0x02006704)) goto L1;
                if (Recomp.TakePendingResume(0x02006710)) goto L2;
                if (Recomp.TakePendingResume(0x02006712)) goto L3;
                if (Recomp.TakePendingResume(0x0200671C)) goto L4;
                if (Recomp.TakePendingResume(0x02006726)) goto L5;
                if (Recomp.TakePendingResume(0x02006730)) goto L6;
                if (Recomp.TakePendingResume(0x02006736)) goto L7;
                if (Recomp.TakePendingResume(0x0200673C)) goto L8;
            }
            // Charges fetch cycles for the block, then lets the scheduler run pending events once
            // the total reaches NextEvent; later blocks open with the same pattern.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066E0, 5, true);
            Recomp.NoteBlock(ctx, 0x020066F0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020066F0);
            }
            var sp = ctx.R13;
            // Pushes R3–R7 and LR in ascending order into 24 bytes below SP. The epilogue reads
            // them back from the same offsets, so both lists must stay in step.
            var sp_0 = sp - 24;
            Memory.Write32(sp_0, ctx.R3);
            Memory.Write32(sp_0 + 4, ctx.R4);
            Memory.Write32(sp_0 + 8, ctx.R5);
            Memory.Write32(sp_0 + 12, ctx.R6);
            Memory.Write32(sp_0 + 16, ctx.R7);
            Memory.Write32(sp_0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 6, true);
            ctx.R13 = sp - 24;
            // R7 and R5 keep the incoming R0 and R1 across the calls below, because R0 and R1 are
            // reused as call arguments.
            ctx.R7 = ctx.R0;
            var call_lhs_3 = ctx.R1;
            var call_rhs_3 = 0u;
            // Adding zero copies R1 and sets N and Z from it. C and V always come out false,
            // because the sum equals the left operand.
            var call_sum_3 = call_lhs_3 + call_rhs_3;
            ctx.N = (int)(call_sum_3) < 0; ctx.Z = call_sum_3 == 0; ctx.C = call_sum_3 < call_lhs_3; ctx.V = (int)(((call_lhs_3 ^ call_sum_3) & (call_rhs_3 ^ call_sum_3))) < 0;
            ctx.R5 = call_sum_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // The return address has bit 0 set (0x020066FA | 1) to mark a Thumb return, while
            // PushActiveCall and TryResumeAt use the address without it.
            ctx.R14 = 0x020066FB;
            Recomp.PushActiveCall(0x020066FA);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that does not resume at this call site, the method
            // returns at once without running the rest of its body.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020066FA)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020066E0, 3, true) + CPUTiming.FetchCycles(0x02006700, 2, true);
            // Saves FUN_02004984's result at [SP], the slot that held R3, so it can be handed to
            // FUN_02004998 at L7.
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02006740);
            ctx.R0 = 0x021159E8;
            // R4 is the current node. An empty head (0) skips the walk, and R4 = 0 then becomes
            // the return value.
            ctx.R4 = Loads.Word(ctx.R0);
            var tst_lhs_11 = ctx.R4;
            var tst_rhs_11 = 0;
            var tst_result_11 = tst_lhs_11 - tst_rhs_11;
            ctx.N = (int)(tst_result_11) < 0; ctx.Z = tst_result_11 == 0; ctx.C = tst_lhs_11 >= tst_rhs_11; ctx.V = (int)(((tst_lhs_11 ^ tst_rhs_11) & (tst_lhs_11 ^ tst_result_11))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006736, true);
                goto L7;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 4, true);
            Recomp.NoteBlock(ctx, 0x02006704);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02006704);
            }
            // Tests bit 1 (value 2) of the node's word at +0x14 and turns it into R0 = 1 or 0. A
            // node with the bit clear goes straight to L6 and is skipped.
            ctx.R1 = Loads.Word(ctx.R4 + 0x14);
            ctx.R0 = 2;
            var tst_lhs_28 = ctx.R0;
            var tst_rhs_28 = ctx.R1;
            var tst_result_28 = tst_lhs_28 & tst_rhs_28;
            ctx.Z = tst_result_28 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006710, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006712, true);
                goto L3;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 1, true);
            ctx.R0 = 0;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 2, true);
            var cond_37 = ctx.R0;
            ctx.Z = cond_37 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006730, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 3, true);
            var call_lhs_40 = ctx.R4;
            var call_rhs_40 = 0u;
            var call_sum_40 = call_lhs_40 + call_rhs_40;
            ctx.N = (int)(call_sum_40) < 0; ctx.Z = call_sum_40 == 0; ctx.C = call_sum_40 < call_lhs_40; ctx.V = (int)(((call_lhs_40 ^ call_sum_40) & (call_rhs_40 ^ call_sum_40))) < 0;
            ctx.R0 = call_sum_40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006A7C, true);
            ctx.R14 = 0x0200671D;
            Recomp.PushActiveCall(0x0200671C);
            Funcs.FUN_02006A7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200671C)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006700, 2, true) + CPUTiming.FetchCycles(0x02006720, 3, true);
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R5;
            var call_lhs_52 = ctx.R0;
            var call_rhs_52 = 0u;
            var call_sum_52 = call_lhs_52 + call_rhs_52;
            ctx.N = (int)(call_sum_52) < 0; ctx.Z = call_sum_52 == 0; ctx.C = call_sum_52 < call_lhs_52; ctx.V = (int)(((call_lhs_52 ^ call_sum_52) & (call_rhs_52 ^ call_sum_52))) < 0;
            // R6 keeps FUN_02006A7C's result. It is both the first argument to FUN_0200D524 and
            // the offset added to the saved R1 at L5.
            ctx.R6 = call_sum_52;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D524, true);
            ctx.R14 = 0x02006727;
            Recomp.PushActiveCall(0x02006726);
            Funcs.FUN_0200D524(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006726)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006720, 2, true);
            var cond_55 = ctx.R0;
            ctx.Z = cond_55 == 0;
            // Only a zero result from FUN_0200D524 leads to the byte test. The byte is
            // sign-extended, so any nonzero value, including 0x80 to 0xFF, counts as a miss and
            // moves on to the next node.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006720, 3, true);
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R6);
                var tst_lhs_59 = ctx.R0;
                var tst_rhs_59 = 0;
                var tst_result_59 = tst_lhs_59 - tst_rhs_59;
                ctx.N = (int)(tst_result_59) < 0; ctx.Z = tst_result_59 == 0; ctx.C = tst_lhs_59 >= tst_rhs_59; ctx.V = (int)(((tst_lhs_59 ^ tst_rhs_59) & (tst_lhs_59 ^ tst_result_59))) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006736, true);
                    goto L7;
                }
            } else {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006730, true);
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006720, 3, true);
            // Follows the next pointer at offset 4. A null pointer ends the loop with R4 = 0;
            // otherwise control returns to L1 for the next node.
            ctx.R4 = Loads.Word(ctx.R4 + 4);
            var tst_lhs_62 = ctx.R4;
            var tst_rhs_62 = 0;
            var tst_result_62 = tst_lhs_62 - tst_rhs_62;
            ctx.N = (int)(tst_result_62) < 0; ctx.Z = tst_result_62 == 0; ctx.C = tst_lhs_62 >= tst_rhs_62; ctx.V = (int)(((tst_lhs_62 ^ tst_rhs_62) & (tst_lhs_62 ^ tst_result_62))) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006704, true);
                goto L1;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006720, 3, true);
            // Reloads the value saved at [SP] after FUN_02004984, so FUN_02004998 receives it as
            // R0 whether or not the walk matched.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200673D;
            Recomp.PushActiveCall(0x0200673C);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200673C)) return;
            L8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006720, 2, true);
            var call_lhs_65 = ctx.R4;
            var call_rhs_65 = 0u;
            var call_sum_65 = call_lhs_65 + call_rhs_65;
            ctx.N = (int)(call_sum_65) < 0; ctx.Z = call_sum_65 == 0; ctx.C = call_sum_65 < call_lhs_65; ctx.V = (int)(((call_lhs_65 ^ call_sum_65) & (call_rhs_65 ^ call_sum_65))) < 0;
            // R0 gets the matching node or 0, and restoring R4 afterwards does not disturb it.
            ctx.R0 = call_sum_65;
            var sp_66 = ctx.R13;
            var sp_67 = sp_66;
            ctx.R3 = Memory.Read32(sp_67 + 0);
            ctx.R4 = Memory.Read32(sp_67 + 4);
            ctx.R5 = Memory.Read32(sp_67 + 8);
            ctx.R6 = Memory.Read32(sp_67 + 12);
            ctx.R7 = Memory.Read32(sp_67 + 16);
            var ret_69 = Memory.Read32(sp_67 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_67, 6, false);
            // SP goes back up by the same 24 bytes the prologue reserved.
            ctx.R13 = sp_66 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_69, (ret_69 & 1) != 0);
            // A popped LR that differs from the entry LR is treated as a jump. Known block starts
            // in this method are taken directly, and other addresses from 0x020066F2 to 0x02006743
            // raise a JumpError. Anything outside that range goes to IndirectJump and then
            // TailJump, after which control still reaches the CPSR write.
            if ((ret_69 & ~1u) != targetThumb) {
                var targ_70 = ret_69 & ~1u;
                if (targ_70 <= 0x02006710) {
                    if (targ_70 == 0x02006704) goto L1;
                    if (targ_70 == 0x02006710) goto L2;
                } else {
                    if (targ_70 == 0x02006712) goto L3;
                    if (targ_70 == 0x02006730) goto L6;
                    if (targ_70 == 0x02006736) goto L7;
                }
                // Unsigned subtraction makes this a single range check: 0x020066F2 + 0x52 =
                // 0x02006744, and addresses below 0x020066F2 wrap to large values and fail the
                // test.
                if ((ret_69 & ~1u) - 0x020066F2u < 0x52) {
                    throw Recomp.JumpError("FUN_020066F0", 0x0200673E, ret_69);
                }
                var caller_thumb = ctx.R14;
                Recomp.IndirectJump(ctx, ret_69);
                Recomp.TailJump(ctx, caller_thumb, targetThumb);
            }
            // This sets the Thumb state bit (bit 5 of CPSR) from bit 0 of the return address and
            // keeps the other bits.
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ret_69 & 1) << 5)), 0xFF);
        }

        /// <summary>
        /// Clears [SP], then calls FUN_020067F8 with R1 = SP and R2 = a buffer at SP+92 inside a
        /// 352-byte frame. A zero result returns 0. Otherwise the result is stored at 0x021159E8 +
        /// 4, the fields at +8, +10 and +12 are cleared, and FUN_0200D3BC is called with
        /// 0x02115AF8, the buffer and 260. The method then returns 1, after possibly running
        /// FUN_02006C5C and FUN_02006618 and repeating the FUN_0200D3BC call.
        /// </summary>
        public static void FUN_02006744(RecompContext ctx) {
            Recomp.NoteEntry(0x02006744);
            var targetThumb = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02006756)) goto L0;
                if (Recomp.TakePendingResume(0x02006772)) goto L1;
                if (Recomp.TakePendingResume(0x02006780)) goto L2;
                if (Recomp.TakePendingResume(0x0200679A)) goto L3;
                if (Recomp.TakePendingResume(0x020067AE)) goto L4;
                if (Recomp.TakePendingResume(0x020067B0)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006740, 9, true);
            Recomp.NoteBlock(ctx, 0x02006744);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02006744);
            }
            var sp = ctx.R13;
            var sp_0 = sp - 24;
            Memory.Write32(sp_0, ctx.R3);
            Memory.Write32(sp_0 + 4, ctx.R4);
            Memory.Write32(sp_0 + 8, ctx.R5);
            Memory.Write32(sp_0 + 12, ctx.R6);
            Memory.Write32(sp_0 + 16, ctx.R7);
            Memory.Write32(sp_0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0, 6, true);
            ctx.R13 = sp - 24;
            // Reserves a further 352 bytes for locals on top of the 24-byte register save. The
            // epilogue releases both, in reverse order.
            ctx.R13 = ctx.R13 - 352;
            // R7 points at the buffer at SP+92. It goes to FUN_020067F8 and to both FUN_0200D3BC
            // calls, and is stored at SP+8 before FUN_02006618.
            ctx.R7 = ctx.R13 + 92;
            // R5 = 0 has three uses: the value cleared into [SP], the zero written to the fields
            // near 0x021159E8, and the return value when FUN_020067F8 returns 0.
            ctx.R5 = 0;
            ctx.R1 = ctx.R13;
            var call_lhs_13 = ctx.R7;
            var call_rhs_13 = 0u;
            var call_sum_13 = call_lhs_13 + call_rhs_13;
            ctx.N = (int)(call_sum_13) < 0; ctx.Z = call_sum_13 == 0; ctx.C = call_sum_13 < call_lhs_13; ctx.V = (int)(((call_lhs_13 ^ call_sum_13) & (call_rhs_13 ^ call_sum_13))) < 0;
            ctx.R2 = call_sum_13;
            Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020067F8, true);
            ctx.R14 = 0x02006757;
            Recomp.PushActiveCall(0x02006756);
            Funcs.FUN_020067F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006756)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006740, 2, true);
            var cond_20 = ctx.R0;
            ctx.Z = cond_20 == 0;
            // R4 keeps FUN_020067F8's result for the pointer chase at L1 and the store at SP+28.
            ctx.R4 = cond_20;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067B0, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006740, 3, true) + CPUTiming.FetchCycles(0x02006760, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020067B8);
            // 0x021159E8 is the same word FUN_020066F0 reads as its list head; here only offsets 4
            // through 15 are written.
            ctx.R6 = 0x021159E8;
            ctx.R2 = 65;
            Memory.Write32(ctx.R6 + 4, ctx.R4);
            Memory.Write16(ctx.R6 + 8, (ushort)ctx.R5);
            Memory.Write16(ctx.R6 + 10, (ushort)ctx.R5);
            Memory.Write32(ctx.R6 + 12, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020067BC);
            ctx.R5 = 0x02115AF8;
            ctx.R1 = ctx.R7;
            var call_lhs_30 = ctx.R5;
            var call_rhs_30 = 0u;
            var call_sum_30 = call_lhs_30 + call_rhs_30;
            ctx.V = (int)(((call_lhs_30 ^ call_sum_30) & (call_rhs_30 ^ call_sum_30))) < 0;
            ctx.R0 = call_sum_30;
            var shf_arg0_32 = ctx.R2;
            // 65 << 2 gives R2 = 260, and C takes bit 30 of 65, which is 0.
            var shf_res32_32 = shf_arg0_32 << 2;
            ctx.N = ((int)(shf_res32_32)) < 0; ctx.Z = shf_res32_32 == 0; ctx.C = (((uint)shf_arg0_32 & 0x40000000) != 0);
            ctx.R2 = shf_res32_32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3BC, true);
            ctx.R14 = 0x02006773;
            Recomp.PushActiveCall(0x02006772);
            Funcs.FUN_0200D3BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006772)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006760, 4, true);
            // Reads the word at +16 of the object that R4's word at +36 points to. A zero there
            // skips FUN_02006C5C and FUN_02006618 and returns 1.
            ctx.R0 = Loads.Word(ctx.R4 + 36);
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            var tst_lhs_36 = ctx.R0;
            var tst_rhs_36 = 0;
            var tst_result_36 = tst_lhs_36 - tst_rhs_36;
            ctx.N = (int)(tst_result_36) < 0; ctx.Z = tst_result_36 == 0; ctx.C = tst_lhs_36 >= tst_rhs_36; ctx.V = (int)(((tst_lhs_36 ^ tst_rhs_36) & (tst_lhs_36 ^ tst_result_36))) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067AE, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006760, 3, true);
            ctx.R0 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C5C, true);
            ctx.R14 = 0x02006781;
            Recomp.PushActiveCall(0x02006780);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006780)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006780, 13, true);
            // Fills locals before FUN_02006618 is called with R1 = 4 and R2 = 1. SP+36 holds the
            // address SP+4, SP+4 a copy of the word at [SP], SP+16 the value 1, SP+28 the R4
            // result and SP+8 the buffer. R0 = SP+20 is the same address passed to FUN_02006C5C.
            ctx.R0 = ctx.R13 + 4;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 4;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R13 + 20;
            var mov_val_54 = 1u;
            ctx.N = (int)(mov_val_54) < 0; ctx.Z = mov_val_54 == 0;
            ctx.R2 = mov_val_54;
            Memory.Write32(ctx.R13 + 28, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006618, true);
            ctx.R14 = 0x0200679B;
            Recomp.PushActiveCall(0x0200679A);
            Funcs.FUN_02006618(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200679A)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006780, 2, true);
            // A zero result from FUN_02006618 skips the second FUN_0200D3BC call but still returns
            // 1.
            var cond_57 = ctx.R0;
            ctx.Z = cond_57 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020067AE, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006780, 1, true) + CPUTiming.FetchCycles(0x020067A0, 7, true);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = 65;
                // Stores the low 16 bits of the word at SP+12 into the halfword at 0x021159E8 + 8,
                // which was cleared earlier.
                Memory.Write16(ctx.R6 + 8, (ushort)ctx.R0);
                ctx.R0 = ctx.R5;
                var call_lhs_60 = ctx.R7;
                var call_rhs_60 = 0u;
                var call_sum_60 = call_lhs_60 + call_rhs_60;
                ctx.V = (int)(((call_lhs_60 ^ call_sum_60) & (call_rhs_60 ^ call_sum_60))) < 0;
                ctx.R1 = call_sum_60;
                var shf_arg0_62 = ctx.R2;
                var shf_res32_62 = shf_arg0_62 << 2;
                ctx.N = ((int)(shf_res32_62)) < 0; ctx.Z = shf_res32_62 == 0; ctx.C = (((uint)shf_arg0_62 & 0x40000000) != 0);
                ctx.R2 = shf_res32_62;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3BC, true);
                ctx.R14 = 0x020067AF;
                Recomp.PushActiveCall(0x020067AE);
                Funcs.FUN_0200D3BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020067AE)) return;
            }
            // Declared before the labels because the epilogue loop and the code after it both use
            // these values, and jumps enter in the middle.
            uint ret_84, targ_84;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020067A0, 1, true);
            ctx.R5 = 1;
            L5:
            do {
                // The loop body is the shared epilogue: R0 = R5, then both frames are released and
                // R3–R7 and LR are restored.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020067A0, 3, true);
                var call_lhs_80 = ctx.R5;
                var call_rhs_80 = 0u;
                var call_sum_80 = call_lhs_80 + call_rhs_80;
                ctx.N = (int)(call_sum_80) < 0; ctx.Z = call_sum_80 == 0; ctx.C = call_sum_80 < call_lhs_80; ctx.V = (int)(((call_lhs_80 ^ call_sum_80) & (call_rhs_80 ^ call_sum_80))) < 0;
                ctx.R0 = call_sum_80;
                ctx.R13 = ctx.R13 + 352;
                var sp_81 = ctx.R13;
                var sp_82 = sp_81;
                ctx.R3 = Memory.Read32(sp_82 + 0);
                ctx.R4 = Memory.Read32(sp_82 + 4);
                ctx.R5 = Memory.Read32(sp_82 + 8);
                ctx.R6 = Memory.Read32(sp_82 + 12);
                ctx.R7 = Memory.Read32(sp_82 + 16);
                ret_84 = Memory.Read32(sp_82 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_82, 6, false);
                ctx.R13 = sp_81 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret_84, (ret_84 & 1) != 0);
                // A popped LR equal to the entry LR is a plain return. A target of 0x020067AE
                // re-enters at L4, which sets R5 = 1, and 0x020067B0 repeats the epilogue directly
                // with R5 as just restored.
                if ((ret_84 & ~1u) == targetThumb) {
                    goto L6;
                }
                targ_84 = ret_84 & ~1u;
                if (targ_84 == 0x020067AEu) {
                    goto L4;
                }
            } while (targ_84 == 0x020067B0u);
            // Since 0x02006746 + 0x7A = 0x020067C0, any other target from 0x02006746 to 0x020067BF
            // raises a JumpError. Outside addresses go through IndirectJump and TailJump before
            // reaching the CPSR write.
            if ((ret_84 & ~1u) - 0x02006746u < 0x7A) {
                throw Recomp.JumpError("FUN_02006744", 0x020067B4u, ret_84);
            }
            var caller_thumb = ctx.R14;
            Recomp.IndirectJump(ctx, ret_84);
            Recomp.TailJump(ctx, caller_thumb, targetThumb);
            L6:
            ctx.WriteCPSR(((ctx.CPSR & ~32u) | ((ret_84 & 1) << 5)), 0xFF);
        }
    }
}
