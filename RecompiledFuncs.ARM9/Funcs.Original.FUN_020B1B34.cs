/*
 * Runs a fixed series of guest calls for the value that arrives in R0, which is kept in R5. The
 * code is ARM9 Thumb code emulated against the shared RecompContext registers and flags. It saves
 * R3–R7 and LR on the guest stack, then calls FUN_020A4F60, FUN_020A4458 and FUN_020A5858. A
 * non-negative R0 from FUN_020A5858 sends control straight to the two closing FUN_020A5368 calls.
 * A negative result instead walks a table of 16-byte entries at 0x0210ADAC, handing each entry's
 * four words to a group of calls until a zero first word, and then makes a closing series of
 * calls. Every call site is a resume label, and Scheduler.Cycles is charged for each fetch, load
 * and jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All arguments and results pass through ctx. R0 on entry becomes R5, the R0 this method
        /// sets for each callee. On exit, R3–R7, SP and the CPSR Thumb bit are restored from the
        /// stack block.
        /// </summary>
        public static void FUN_020B1B34(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B1B34);
            // Bit 0 of LR only marks Thumb state, so clearing it lets the exit compare the popped
            // return address against a plain address.
            var return_address = ctx.R14 & ~1u;

            // On re-entry after an unwind, this jumps to the label whose address was recorded as
            // pending. Each candidate address is either a call's return point or a branch target,
            // and the first match is taken. If no candidate matches, execution starts again from
            // the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B1B3C))
                    goto resume_0X020B1B3C;
                if (Recomp.TakePendingResume(0x020B1B4A))
                    goto resume_0X020B1B4A;
                if (Recomp.TakePendingResume(0x020B1B56))
                    goto resume_0X020B1B56;
                if (Recomp.TakePendingResume(0x020B1B66))
                    goto resume_0X020B1B66;
                if (Recomp.TakePendingResume(0x020B1B70))
                    goto resume_0X020B1B70;
                if (Recomp.TakePendingResume(0x020B1B7C))
                    goto resume_0X020B1B7C;
                if (Recomp.TakePendingResume(0x020B1B82))
                    goto resume_0X020B1B82;
                if (Recomp.TakePendingResume(0x020B1B8E))
                    goto resume_0X020B1B8E;
                if (Recomp.TakePendingResume(0x020B1B98))
                    goto resume_0X020B1B98;
                if (Recomp.TakePendingResume(0x020B1BA2))
                    goto resume_0X020B1BA2;
                if (Recomp.TakePendingResume(0x020B1BAC))
                    goto resume_0X020B1BAC;
                if (Recomp.TakePendingResume(0x020B1BAE))
                    goto resume_0X020B1BAE;
                if (Recomp.TakePendingResume(0x020B1BCA))
                    goto resume_0X020B1BCA;
                if (Recomp.TakePendingResume(0x020B1BD0))
                    goto resume_0X020B1BD0;
                if (Recomp.TakePendingResume(0x020B1BDC))
                    goto resume_0X020B1BDC;
                if (Recomp.TakePendingResume(0x020B1BE6))
                    goto resume_0X020B1BE6;
                if (Recomp.TakePendingResume(0x020B1BEE))
                    goto resume_0X020B1BEE;
                if (Recomp.TakePendingResume(0x020B1BF8))
                    goto resume_0X020B1BF8;
                if (Recomp.TakePendingResume(0x020B1BFA))
                    goto resume_0X020B1BFA;
                if (Recomp.TakePendingResume(0x020B1C02))
                    goto resume_0X020B1C02;
                if (Recomp.TakePendingResume(0x020B1C0A))
                    goto resume_0X020B1C0A;
            }

            // Charges the entry block's fetch time and lets due scheduler events run before the
            // prologue writes guest memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B20, 4, true);
            Recomp.NoteBlock(ctx, 0x020B1B34);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B1B34);
            // Stores R3–R7 and LR as six words below SP, lowest register at the lowest address.
            // For example, with SP = 0x02380000 they land at 0x0237FFE8 through 0x0237FFFC. The
            // epilogue reads them back in the same order from the lowered SP.
            var sp = ctx.R13;
            var address = sp - 0x18u;
            Memory.Write32(address, ctx.R3);
            Memory.Write32(address + 4, ctx.R4);
            Memory.Write32(address + 8, ctx.R5);
            Memory.Write32(address + 12, ctx.R6);
            Memory.Write32(address + 16, ctx.R7);
            Memory.Write32(address + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 6, true);
            // SP is lowered only after the stores, so the saved block sits at the new SP until the
            // epilogue.
            ctx.R13 = sp - 24;
            // Copies the incoming R0 into R5 through an add of zero. This sets N and Z from the
            // value and leaves C and V false. This method writes R5 again only in the epilogue,
            // and it takes R0 from R5 before every later call.
            var tmp = ctx.R0;
            var tmp2 = 0x0u;
            var tmp3 = tmp + tmp2;
            ctx.N = (int)tmp3 < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = tmp3 < tmp;
            ctx.V = (int)((tmp ^ tmp3) & (tmp2 ^ tmp3)) < 0;
            ctx.R5 = tmp3;
            // Every call follows one pattern: charge jump cycles, and set LR to the return site
            // with bit 0 set for Thumb. Then record the site as the active call, run the callee,
            // and pop the record.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F60, true);
            ctx.R14 = 0x020B1B3D;
            Recomp.PushActiveCall(0x020B1B3C);
            Funcs.FUN_020A4F60(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site is not the resume target, return at once so
            // the unwind continues upward. Otherwise fall into the label below as an ordinary
            // return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B3C)) return;

            resume_0X020B1B3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B20, 2, true) + CPUTiming.FetchCycles(0x020B1B40, 5, true);
            // R4 gets 0x0210AD8A, charged as a word read from 0x020B1C0C. This method next writes
            // R4 at the table loop head.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1C0C);
            ctx.R4 = 0x0210AD8A;
            ctx.R2 = 0x0u;
            ctx.R0 = ctx.R5;
            var tmp4 = ctx.R4;
            var tmp5 = 0x0u;
            var tmp6 = tmp4 + tmp5;
            ctx.C = tmp6 < tmp4;
            ctx.V = (int)((tmp4 ^ tmp6) & (tmp5 ^ tmp6)) < 0;
            ctx.R1 = tmp6;
            // NOT of zero gives R2 = 0xFFFFFFFF. FUN_020A4458 therefore gets R0 = R5, R1 =
            // 0x0210AD8A and R2 = 0xFFFFFFFF.
            var tmp7 = ~ctx.R2;
            ctx.N = (int)tmp7 < 0;
            ctx.Z = tmp7 == 0;
            ctx.R2 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B1B4B;
            Recomp.PushActiveCall(0x020B1B4A);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B4A)) return;

            resume_0X020B1B4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B40, 6, true);
            // R1 is built as ~0 and then decremented, giving 0xFFFFFFFE as FUN_020A5858's second
            // argument. The subtract sets C because 0xFFFFFFFF >= 1.
            ctx.R1 = 0x0u;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R5;
            var tmp8 = ctx.R1;
            var tmp9 = 0x1u;
            var tmp10 = tmp8 - tmp9;
            ctx.N = (int)tmp10 < 0;
            ctx.Z = tmp10 == 0;
            ctx.C = tmp8 >= tmp9;
            ctx.V = (int)((tmp8 ^ tmp9) & (tmp8 ^ tmp10)) < 0;
            ctx.R1 = tmp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858, true);
            ctx.R14 = 0x020B1B57;
            Recomp.PushActiveCall(0x020B1B56);
            Funcs.FUN_020A5858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B56)) return;

            resume_0X020B1B56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B40, 2, true);
            // Compares the result of FUN_020A5858 with zero. Subtracting zero never overflows, so
            // V is false, and the GE test N == V holds for 0 through 0x7FFFFFFF. Only a negative
            // result, e.g. 0xFFFFFFFF, falls through to the table work. Z is left untouched
            // because GE does not read it.
            var tmp11 = ctx.R0;
            var tmp12 = 0x0u;
            var tmp13 = tmp11 - tmp12;
            ctx.N = (int)tmp13 < 0;
            ctx.V = (int)((tmp11 ^ tmp12) & (tmp11 ^ tmp13)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1BFA, true);
                goto resume_0X020B1BFA;
            }

            // Negative path: repeats the FUN_020A4458 call with R1 = 0x0210AD8A and R2 =
            // 0xFFFFFFFF.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B40, 3, true) + CPUTiming.FetchCycles(0x020B1B60, 3, true);
            ctx.R2 = 0x0u;
            ctx.R0 = ctx.R5;
            var tmp14 = ctx.R4;
            var tmp15 = 0x0u;
            var tmp16 = tmp14 + tmp15;
            ctx.C = tmp16 < tmp14;
            ctx.V = (int)((tmp14 ^ tmp16) & (tmp15 ^ tmp16)) < 0;
            ctx.R1 = tmp16;
            var tmp17 = ~ctx.R2;
            ctx.N = (int)tmp17 < 0;
            ctx.Z = tmp17 == 0;
            ctx.R2 = tmp17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B1B67;
            Recomp.PushActiveCall(0x020B1B66);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B66)) return;

            resume_0X020B1B66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B60, 5, true);
            // R6 starts at 0 here and serves as the table index for the loop below. FUN_020A46FC
            // gets R0 = R5 and R1 = 0.
            var tmp18 = ctx.R5;
            var tmp19 = 0x0u;
            var tmp20 = tmp18 + tmp19;
            ctx.C = tmp20 < tmp18;
            ctx.V = (int)((tmp18 ^ tmp20) & (tmp19 ^ tmp20)) < 0;
            ctx.R0 = tmp20;
            ctx.R1 = 0x0u;
            var tmp21 = 0x0u;
            ctx.N = (int)tmp21 < 0;
            ctx.Z = tmp21 == 0;
            ctx.R6 = tmp21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A46FC, true);
            ctx.R14 = 0x020B1B71;
            Recomp.PushActiveCall(0x020B1B70);
            Funcs.FUN_020A46FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B70)) return;

            resume_0X020B1B70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B60, 6, true);
            // FUN_020A5214 gets R1 = R6 - 1 = 0xFFFFFFFF and R2 = 2 << 30 = 0x80000000. For a left
            // shift by 30, C takes bit 2 of the unshifted value, which is clear for 2.
            ctx.R2 = 0x2u;
            ctx.R0 = ctx.R5;
            var tmp22 = ctx.R6;
            var tmp23 = 0x1u;
            var tmp24 = tmp22 - tmp23;
            ctx.V = (int)((tmp22 ^ tmp23) & (tmp22 ^ tmp24)) < 0;
            ctx.R1 = tmp24;
            var tmp25 = ctx.R2 << 30;
            ctx.N = (int)tmp25 < 0;
            ctx.Z = tmp25 == 0;
            ctx.C = (ctx.R2 & 4u) != 0;
            ctx.R2 = tmp25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5214, true);
            ctx.R14 = 0x020B1B7D;
            Recomp.PushActiveCall(0x020B1B7C);
            Funcs.FUN_020A5214(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B7C)) return;

            resume_0X020B1B7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B60, 2, true) + CPUTiming.FetchCycles(0x020B1B80, 1, true);
            // With R6 = 0, R7 = 0 - 1 - 2 = 0xFFFFFFFD, the R1 passed to FUN_020A53D4 on every
            // loop pass. The loop is entered at its test, so a table whose first entry starts with
            // zero runs no body.
            ctx.R0 = ctx.R6 - 0x1u;
            ctx.R7 = ctx.R0 - 0x2u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1BAE, true);
            goto resume_0X020B1BAE;
            // Loop body for the entry at R4. The back edge records the block and runs due
            // scheduler events, so events are serviced once per pass.
            resume_0X020B1B82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B80, 6, true);
            Recomp.NoteBlock(ctx, 0x020B1B82);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B1B82);
            ctx.R2 = 0x0u;
            // The entry's first word goes to FUN_020A4458 as R1, with R2 = 0xFFFFFFFF as in the
            // earlier calls.
            ctx.R1 = Loads.Word(ctx.R4);
            var tmp26 = ctx.R5;
            var tmp27 = 0x0u;
            var tmp28 = tmp26 + tmp27;
            ctx.C = tmp28 < tmp26;
            ctx.V = (int)((tmp26 ^ tmp28) & (tmp27 ^ tmp28)) < 0;
            ctx.R0 = tmp28;
            var tmp29 = ~ctx.R2;
            ctx.N = (int)tmp29 < 0;
            ctx.Z = tmp29 == 0;
            ctx.R2 = tmp29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B1B8F;
            Recomp.PushActiveCall(0x020B1B8E);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B8E)) return;

            resume_0X020B1B8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B80, 5, true);
            // The entry's second word, at offset 4, goes to FUN_020A4980 with R2 = 0.
            ctx.R1 = Loads.Word(ctx.R4 + 0x4u);
            var tmp30 = ctx.R5;
            var tmp31 = 0x0u;
            var tmp32 = tmp30 + tmp31;
            ctx.C = tmp32 < tmp30;
            ctx.V = (int)((tmp30 ^ tmp32) & (tmp31 ^ tmp32)) < 0;
            ctx.R0 = tmp32;
            var tmp33 = 0x0u;
            ctx.N = (int)tmp33 < 0;
            ctx.Z = tmp33 == 0;
            ctx.R2 = tmp33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4980, true);
            ctx.R14 = 0x020B1B99;
            Recomp.PushActiveCall(0x020B1B98);
            Funcs.FUN_020A4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1B98)) return;

            resume_0X020B1B98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1B80, 4, true) + CPUTiming.FetchCycles(0x020B1BA0, 1, true);
            // Offsets 8 and 12 become R1 and R2 for FUN_020A4AF4, so each entry supplies four
            // words across the calls.
            ctx.R1 = Loads.Word(ctx.R4 + 0x8u);
            ctx.R2 = Loads.Word(ctx.R4 + 0xCu);
            var tmp34 = ctx.R5;
            var tmp35 = 0x0u;
            var tmp36 = tmp34 + tmp35;
            ctx.N = (int)tmp36 < 0;
            ctx.Z = tmp36 == 0;
            ctx.C = tmp36 < tmp34;
            ctx.V = (int)((tmp34 ^ tmp36) & (tmp35 ^ tmp36)) < 0;
            ctx.R0 = tmp36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4AF4, true);
            ctx.R14 = 0x020B1BA3;
            Recomp.PushActiveCall(0x020B1BA2);
            Funcs.FUN_020A4AF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BA2)) return;

            resume_0X020B1BA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BA0, 5, true);
            // FUN_020A53D4 gets R1 = R7 = 0xFFFFFFFD and R2 = 0 on each pass.
            ctx.R0 = ctx.R5;
            var tmp37 = ctx.R7;
            var tmp38 = 0x0u;
            var tmp39 = tmp37 + tmp38;
            ctx.C = tmp39 < tmp37;
            ctx.V = (int)((tmp37 ^ tmp39) & (tmp38 ^ tmp39)) < 0;
            ctx.R1 = tmp39;
            var tmp40 = 0x0u;
            ctx.N = (int)tmp40 < 0;
            ctx.Z = tmp40 == 0;
            ctx.R2 = tmp40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4, true);
            ctx.R14 = 0x020B1BAD;
            Recomp.PushActiveCall(0x020B1BAC);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BAC)) return;

            resume_0X020B1BAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BA0, 1, true);
            // Advances the index to the next 16-byte entry.
            ctx.R6 = ctx.R6 + 0x1u;
            resume_0X020B1BAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BA0, 6, true);
            // Loop test: R4 = 0x0210ADAC + R6 * 16 is the current entry, and its first word
            // decides whether the loop continues. For example, R6 = 2 gives R4 = 0x0210ADCC. A
            // nonzero first word runs the body again, and a zero word ends the walk.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1C10);
            ctx.R0 = 0x0210ADAC;
            ctx.R1 = ctx.R6 << 0x4;
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            var tmp41 = ctx.R0;
            ctx.Z = tmp41 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1B82, true);
                goto resume_0X020B1B82;
            }

            // After the table, R7 is rebuilt as ~2 = 0xFFFFFFFD and R4 is zeroed. FUN_020A53D4
            // then gets R1 = 0xFFFFFFFD and R2 = 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BA0, 3, true) + CPUTiming.FetchCycles(0x020B1BC0, 5, true);
            ctx.R7 = 0x2u;
            ctx.R7 = ~ctx.R7;
            ctx.R0 = ctx.R5;
            var tmp42 = ctx.R7;
            var tmp43 = 0x0u;
            var tmp44 = tmp42 + tmp43;
            ctx.C = tmp44 < tmp42;
            ctx.V = (int)((tmp42 ^ tmp44) & (tmp43 ^ tmp44)) < 0;
            ctx.R1 = tmp44;
            ctx.R2 = 0x0u;
            var tmp45 = 0x0u;
            ctx.N = (int)tmp45 < 0;
            ctx.Z = tmp45 == 0;
            ctx.R4 = tmp45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4, true);
            ctx.R14 = 0x020B1BCB;
            Recomp.PushActiveCall(0x020B1BCA);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BCA)) return;

            resume_0X020B1BCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BC0, 3, true);
            // FUN_020A4F54 is given R0 = R5, and the add of zero sets N and Z from that value.
            var tmp46 = ctx.R5;
            var tmp47 = 0x0u;
            var tmp48 = tmp46 + tmp47;
            ctx.N = (int)tmp48 < 0;
            ctx.Z = tmp48 == 0;
            ctx.C = tmp48 < tmp46;
            ctx.V = (int)((tmp46 ^ tmp48) & (tmp47 ^ tmp48)) < 0;
            ctx.R0 = tmp48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4F54, true);
            ctx.R14 = 0x020B1BD1;
            Recomp.PushActiveCall(0x020B1BD0);
            Funcs.FUN_020A4F54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BD0)) return;

            resume_0X020B1BD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BC0, 6, true);
            // R6 = R4 - 1 = 0xFFFFFFFF serves as R2 for the next two FUN_020A4458 calls. This
            // first one passes R1 = 0x0210AD95, charged as a word read from 0x020B1C14.
            ctx.R6 = ctx.R4 - 0x1u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1C14);
            ctx.R1 = 0x0210AD95;
            ctx.R0 = ctx.R5;
            var tmp49 = ctx.R6;
            var tmp50 = 0x0u;
            var tmp51 = tmp49 + tmp50;
            ctx.N = (int)tmp51 < 0;
            ctx.Z = tmp51 == 0;
            ctx.C = tmp51 < tmp49;
            ctx.V = (int)((tmp49 ^ tmp51) & (tmp50 ^ tmp51)) < 0;
            ctx.R2 = tmp51;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B1BDD;
            Recomp.PushActiveCall(0x020B1BDC);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BDC)) return;

            resume_0X020B1BDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BC0, 2, true) + CPUTiming.FetchCycles(0x020B1BE0, 3, true);
            // The second call passes R1 = 0x0210AD8A, the same word read from 0x020B1C0C at the
            // start.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B1C0C);
            ctx.R1 = 0x0210AD8A;
            ctx.R0 = ctx.R5;
            var tmp52 = ctx.R6;
            var tmp53 = 0x0u;
            var tmp54 = tmp52 + tmp53;
            ctx.N = (int)tmp54 < 0;
            ctx.Z = tmp54 == 0;
            ctx.C = tmp54 < tmp52;
            ctx.V = (int)((tmp52 ^ tmp54) & (tmp53 ^ tmp54)) < 0;
            ctx.R2 = tmp54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4458, true);
            ctx.R14 = 0x020B1BE7;
            Recomp.PushActiveCall(0x020B1BE6);
            Funcs.FUN_020A4458(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BE6)) return;

            resume_0X020B1BE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BE0, 4, true);
            // FUN_020A5858 gets R1 = R4 - 4 = 0xFFFFFFFC. With R4 = 0 the subtract borrows, so C
            // ends up clear and N ends up set.
            ctx.R0 = ctx.R5;
            var tmp55 = ctx.R4;
            var tmp56 = 0x4u;
            var tmp57 = tmp55 - tmp56;
            ctx.N = (int)tmp57 < 0;
            ctx.Z = tmp57 == 0;
            ctx.C = tmp55 >= tmp56;
            ctx.V = (int)((tmp55 ^ tmp56) & (tmp55 ^ tmp57)) < 0;
            ctx.R1 = tmp57;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5858, true);
            ctx.R14 = 0x020B1BEF;
            Recomp.PushActiveCall(0x020B1BEE);
            Funcs.FUN_020A5858(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BEE)) return;

            resume_0X020B1BEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BE0, 5, true);
            // The last FUN_020A53D4 call on the negative path again uses R1 = R7 = 0xFFFFFFFD and
            // R2 = 0.
            ctx.R0 = ctx.R5;
            var tmp58 = ctx.R7;
            var tmp59 = 0x0u;
            var tmp60 = tmp58 + tmp59;
            ctx.C = tmp60 < tmp58;
            ctx.V = (int)((tmp58 ^ tmp60) & (tmp59 ^ tmp60)) < 0;
            ctx.R1 = tmp60;
            var tmp61 = 0x0u;
            ctx.N = (int)tmp61 < 0;
            ctx.Z = tmp61 == 0;
            ctx.R2 = tmp61;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A53D4, true);
            ctx.R14 = 0x020B1BF9;
            Recomp.PushActiveCall(0x020B1BF8);
            Funcs.FUN_020A53D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1BF8)) return;

            resume_0X020B1BF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B1BFA, true);
            // Join point for both paths. FUN_020A5368 is called twice in a row, each time with R0
            // = R5 and R1 = 1.
            resume_0X020B1BFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1BE0, 3, true) + CPUTiming.FetchCycles(0x020B1C00, 1, true);
            var tmp62 = ctx.R5;
            var tmp63 = 0x0u;
            var tmp64 = tmp62 + tmp63;
            ctx.C = tmp64 < tmp62;
            ctx.V = (int)((tmp62 ^ tmp64) & (tmp63 ^ tmp64)) < 0;
            ctx.R0 = tmp64;
            var tmp65 = 0x1u;
            ctx.N = (int)tmp65 < 0;
            ctx.Z = tmp65 == 0;
            ctx.R1 = tmp65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B1C03;
            Recomp.PushActiveCall(0x020B1C02);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1C02)) return;

            resume_0X020B1C02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B1C00, 4, true);
            var tmp66 = ctx.R5;
            var tmp67 = 0x0u;
            var tmp68 = tmp66 + tmp67;
            ctx.C = tmp68 < tmp66;
            ctx.V = (int)((tmp66 ^ tmp68) & (tmp67 ^ tmp68)) < 0;
            ctx.R0 = tmp68;
            var tmp69 = 0x1u;
            ctx.N = (int)tmp69 < 0;
            ctx.Z = tmp69 == 0;
            ctx.R1 = tmp69;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B1C0B;
            Recomp.PushActiveCall(0x020B1C0A);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B1C0A)) return;

            resume_0X020B1C0A:
            Scheduler.Cycles += 0x1L + CPUTiming.FetchCycles(0x020B1C00, 1, true);
            var tmp70 = ctx.R13;
            var address2 = tmp70;
            ctx.R3 = Memory.Read32(address2);
            ctx.R4 = Memory.Read32(address2 + 4);
            ctx.R5 = Memory.Read32(address2 + 8);
            ctx.R6 = Memory.Read32(address2 + 12);
            ctx.R7 = Memory.Read32(address2 + 16);
            var spVal = Memory.Read32(address2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address2, 6, false);
            ctx.R13 = tmp70 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(spVal, (spVal & 0x1u) != 0);
            // When the popped target differs from the entry return address, the three branch
            // labels of this method are resumed directly. Other addresses are handled by the
            // checks below.
            if ((spVal & ~1u) != return_address)
            {
                switch (spVal & ~1u)
                {
                    case 0x020B1B82:
                        goto resume_0X020B1B82;
                    case 0x020B1BAE:
                        goto resume_0X020B1BAE;
                    case 0x020B1BFA:
                        goto resume_0X020B1BFA;
                }
                // Unsigned range test for 0x020B1B36 through 0x020B1C17. For example, 0x020B1C00 -
                // 0x020B1B36 = 0xCA < 0xE2 throws. An address below 0x020B1B36 wraps to a large
                // value and is not rejected here.
                if ((spVal & ~1u) - 0x020B1B36 < 0xE2) throw Recomp.JumpError(nameof(FUN_020B1B34), 0x020B1C0A, spVal);
                // R14 is read before IndirectJump runs and passed to TailJump together with the
                // entry-time return address.
                var returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, spVal);
                Recomp.TailJump(ctx, returnAddress, return_address);
            }
            // Bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return address, with
            // write mask 0xFF.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (spVal & 0x1u) << 5, 0xFF);
        }
    }
}
