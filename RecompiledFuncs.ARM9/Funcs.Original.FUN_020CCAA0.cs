/*
 * Emulates one ARM9 Thumb routine against the shared RecompContext, guest Memory and the Scheduler
 * cycle counter. It saves R1–R7 and LR in a 32-byte frame and reads a signed halfword from a table
 * at 0x020F922C, using the incoming R0 as the index. If that entry is -1 it returns -1 at once.
 * Otherwise it calls FUN_020CBA58, and it may call FUN_020CBA8C and FUN_020CCA0C depending on the
 * incoming R2 and on a halfword at the address FUN_020CBA58 returned. If neither of those paths
 * returns, it hands the collected values to FUN_020CC918. Each exit pops the frame and returns to
 * the caller's LR, or redirects control when the popped address differs.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments and results travel in ctx registers: R0 carries the table index on entry and
        /// the result on exit, and R1, R3 and the word above the frame are forwarded to
        /// FUN_020CC918 on the final path.
        /// </summary>
        public static void FUN_020CCAA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CCAA0);
            // __ret is the caller's return address with the Thumb bit cleared; every exit compares
            // the popped LR against it to choose between a plain return and a redirected jump.
            uint __ret = ctx.R14 & ~1U;
            // When an earlier call was cut short by unwinding, execution re-enters here and jumps
            // straight to the label recorded for the resume address, skipping the prologue so the
            // stack frame already built is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CCABC)) goto L_020CCABC;
                if (Recomp.TakePendingResume(0x020CCAC0)) goto L_020CCAC0;
                if (Recomp.TakePendingResume(0x020CCACC)) goto L_020CCACC;
                if (Recomp.TakePendingResume(0x020CCAD6)) goto L_020CCAD6;
                if (Recomp.TakePendingResume(0x020CCAD8)) goto L_020CCAD8;
                if (Recomp.TakePendingResume(0x020CCAEC)) goto L_020CCAEC;
                if (Recomp.TakePendingResume(0x020CCAFA)) goto L_020CCAFA;
                if (Recomp.TakePendingResume(0x020CCB04)) goto L_020CCB04;
                if (Recomp.TakePendingResume(0x020CCB06)) goto L_020CCB06;
                if (Recomp.TakePendingResume(0x020CCB16)) goto L_020CCB16;
            }
            // Cycle cost for the first fetch group is charged before any work; if that reaches the
            // next scheduled event, pending events run before guest state is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAA0, 12, true);
            Recomp.NoteBlock(ctx, 0x020CCAA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CCAA0);
            // Pushes R1–R7 and LR as eight words below SP, lowest register at the lowest address;
            // SP itself is only lowered after all eight stores.
            uint r13_2 = ctx.R13;
            uint r13new_3 = r13_2 - 32U;
            Memory.Write32(r13new_3 + 0x0, ctx.R1);
            Memory.Write32(r13new_3 + 0x4, ctx.R2);
            Memory.Write32(r13new_3 + 0x8, ctx.R3);
            Memory.Write32(r13new_3 + 0xC, ctx.R4);
            Memory.Write32(r13new_3 + 0x10, ctx.R5);
            Memory.Write32(r13new_3 + 0x14, ctx.R6);
            Memory.Write32(r13new_3 + 0x18, ctx.R7);
            Memory.Write32(r13new_3 + 0x1C, ctx.R14);
            // The eight-word burst is sequential, so its saving is taken back off the cycle
            // counter.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13new_3, 8, true);
            ctx.R13 = r13_2 - 32U;
            // Overwrites the saved R2 slot with the incoming R1, so slot +4 now holds R1 and every
            // later pop loads that value into R2; L_020CCB06 also reads it back as the third
            // argument.
            Memory.Write32(ctx.R13 + 0x4, ctx.R1);
            // R5 keeps the incoming index and R6 the incoming R2 across the calls below; both
            // registers are restored from the frame on exit.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCB18);
            // Entries are 16-bit, so the index is doubled into a byte offset; for example, R0 = 3
            // reads the halfword at 0x020F9232.
            ctx.R1 = 0x020F922CU;
            ctx.R2 = ctx.R5 << 1;
            // SignedHalfword sign-extends, so a stored 0xFFFF becomes 0xFFFFFFFF and matches the
            // value built next.
            ctx.R7 = SignedHalfword(ctx.R1 + ctx.R2);
            ctx.R1 = 0U;
            // R1 = ~0 = 0xFFFFFFFF, used both as the compare operand and as the early return
            // value.
            ctx.R1 = ~ctx.R1;
            // Re-stores the incoming R3 into its own slot; L_020CCB06 later reads it as the fourth
            // argument.
            Memory.Write32(ctx.R13 + 0x8, ctx.R3);
            // Compare R7 with R1 by subtraction, setting all four flags though only Z is tested;
            // with R7 = 0xFFFFFFFF the difference is 0, Z is set and the early-return path runs.
            uint aluOut_4 = (uint)ctx.R7;
            uint aluSrc_5 = ctx.R1;
            uint r_6 = aluOut_4 - aluSrc_5;
            ctx.N = (int)r_6 < 0;
            ctx.Z = r_6 == 0;
            ctx.C = aluOut_4 >= aluSrc_5;
            ctx.V = ((aluOut_4 ^ aluSrc_5) & (aluOut_4 ^ r_6)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCABC, true);
                goto L_020CCABC;
            }
            else
            {
                // Table entry was -1: R0 takes R1 (0xFFFFFFFF) through an add of zero, which sets
                // N and Z from the value and clears C and V, then the frame is popped.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCAA0, 2, true);
                uint aluOut_8 = ctx.R1;
                uint aluSrc_10 = 0U;
                uint r_11 = aluOut_8 + aluSrc_10;
                ctx.N = (int)r_11 < 0;
                ctx.Z = r_11 == 0;
                ctx.C = r_11 < aluOut_8;
                ctx.V = ((aluOut_8 ^ r_11) & (aluSrc_10 ^ r_11)) >> 31 != 0;
                ctx.R0 = r_11;
                uint r13_7 = ctx.R13;
                uint r13_9 = r13_7;
                // The pop mirrors the push: R1 gets slot 0, R2 gets slot 4 (the incoming R1
                // written earlier), and the eighth word is the return address rather than a
                // register.
                ctx.R1 = Memory.Read32(r13_9 + 0x0);
                ctx.R2 = Memory.Read32(r13_9 + 0x4);
                ctx.R3 = Memory.Read32(r13_9 + 0x8);
                ctx.R4 = Memory.Read32(r13_9 + 0xC);
                ctx.R5 = Memory.Read32(r13_9 + 0x10);
                ctx.R6 = Memory.Read32(r13_9 + 0x14);
                ctx.R7 = Memory.Read32(r13_9 + 0x18);
                uint returnedTarget_12 = Memory.Read32(r13_9 + 0x1C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_9, 8, false);
                ctx.R13 = r13_7 + 32U;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnedTarget_12, (returnedTarget_12 & 1U) != 0);
                // In the normal case the popped address equals the caller's return address;
                // otherwise control must follow the popped value.
                if ((returnedTarget_12 & ~1U) != __ret)
                {
                    // A popped address that lands on one of this routine's labels continues inside
                    // this method instead of leaving it.
                    switch (returnedTarget_12 & ~1U)
                    {
                        case 0x020CCABC: goto L_020CCABC;
                        case 0x020CCAD8: goto L_020CCAD8;
                        case 0x020CCAEC: goto L_020CCAEC;
                        case 0x020CCB06: goto L_020CCB06;
                        default: break;
                    }
                    // Any other address from 0x020CCAA2 to 0x020CCB1F has no label here and cannot
                    // be followed, so it raises a jump error tagged with this pop's address.
                    if ((returnedTarget_12 & ~1U) >= 0x020CCAA2U && (returnedTarget_12 & ~1U) <= 0x020CCB1FU)
                        throw Recomp.JumpError("FUN_020CCAA0", 0x020CCABA, returnedTarget_12);
                    // Addresses outside the routine go through IndirectJump, then TailJump is
                    // given the LR captured before that jump and __ret.
                    uint __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, returnedTarget_12);
                    Recomp.TailJump(ctx, __lr, __ret);
                }
                // CPSR bit 5 (mask 0x20) is the Thumb state bit and is copied from bit 0 of the
                // popped return address; for example, 0x020CCAC1 sets it.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20U) | ((returnedTarget_12 & 1U) << 5)), 0xFF);
                return;
            }
        // Reached when the table entry is not -1; R0 still holds the index, R1 is 0xFFFFFFFF and
        // R2 the doubled index when FUN_020CBA58 runs.
        L_020CCABC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBA58, true);
            // LR is the next instruction's address with bit 0 set, marking a Thumb return, and the
            // call is recorded on the active-call stack for the resume logic.
            ctx.R14 = 0x020CCAC1U;
            Recomp.PushActiveCall(0x020CCAC0);
            Funcs.FUN_020CBA58(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding, this method returns unless TryResumeAt
            // accepts 0x020CCAC0, in which case execution falls through to that label as if the
            // call had returned.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCAC0)) return;
        L_020CCAC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAC0, 3, true);
            // R4 keeps FUN_020CBA58's result as the address for the later halfword reads and as
            // the first argument to FUN_020CC918.
            ctx.R4 = ctx.R0;
            // When the incoming R2 is zero, the FUN_020CBA8C and FUN_020CCA0C pair is skipped
            // entirely.
            uint aluSrc_14 = ctx.R6;
            ctx.Z = aluSrc_14 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAD8, true);
                goto L_020CCAD8;
            }
            // R0 is reloaded with the index through an add of zero, because the previous result
            // now lives in R4.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAC0, 3, true);
            uint aluOut_15 = ctx.R5;
            uint aluSrc_16 = 0U;
            uint r_17 = aluOut_15 + aluSrc_16;
            ctx.N = (int)r_17 < 0;
            ctx.Z = r_17 == 0;
            ctx.C = r_17 < aluOut_15;
            ctx.V = ((aluOut_15 ^ r_17) & (aluSrc_16 ^ r_17)) >> 31 != 0;
            ctx.R0 = r_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBA8C, true);
            ctx.R14 = 0x020CCACDU;
            Recomp.PushActiveCall(0x020CCACC);
            Funcs.FUN_020CBA8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCACC)) return;
        L_020CCACC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAC0, 2, true);
            // Tests FUN_020CBA8C's result: zero goes on to the check at L_020CCAD8, while nonzero
            // calls FUN_020CCA0C with the index and returns whatever it leaves in R0.
            ctx.R0 = ctx.R0 + 0;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAD8, true);
                goto L_020CCAD8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAC0, 3, true);
            uint aluOut_26 = ctx.R5;
            uint aluSrc_27 = 0U;
            uint r_28 = aluOut_26 + aluSrc_27;
            ctx.N = (int)r_28 < 0;
            ctx.Z = r_28 == 0;
            ctx.C = r_28 < aluOut_26;
            ctx.V = ((aluOut_26 ^ r_28) & (aluSrc_27 ^ r_28)) >> 31 != 0;
            ctx.R0 = r_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCA0C, true);
            ctx.R14 = 0x020CCAD7U;
            Recomp.PushActiveCall(0x020CCAD6);
            Funcs.FUN_020CCA0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCAD6)) return;
        // The epilogue never writes R0, so FUN_020CCA0C's result becomes this routine's result.
        L_020CCAD6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCAC0, 1, true);
            uint r13_34 = ctx.R13;
            uint r13_36 = r13_34;
            ctx.R1 = Memory.Read32(r13_36 + 0x0);
            ctx.R2 = Memory.Read32(r13_36 + 0x4);
            ctx.R3 = Memory.Read32(r13_36 + 0x8);
            ctx.R4 = Memory.Read32(r13_36 + 0xC);
            ctx.R5 = Memory.Read32(r13_36 + 0x10);
            ctx.R6 = Memory.Read32(r13_36 + 0x14);
            ctx.R7 = Memory.Read32(r13_36 + 0x18);
            uint returnedTarget_39 = Memory.Read32(r13_36 + 0x1C);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_36, 8, false);
            ctx.R13 = r13_34 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnedTarget_39, (returnedTarget_39 & 1U) != 0);
            if ((returnedTarget_39 & ~1U) != __ret)
            {
                switch (returnedTarget_39 & ~1U)
                {
                    case 0x020CCABC: goto L_020CCABC;
                    case 0x020CCAD8: goto L_020CCAD8;
                    case 0x020CCAEC: goto L_020CCAEC;
                    case 0x020CCB06: goto L_020CCB06;
                    default: break;
                }
                if ((returnedTarget_39 & ~1U) >= 0x020CCAA2U && (returnedTarget_39 & ~1U) <= 0x020CCB1FU)
                    throw Recomp.JumpError("FUN_020CCAA0", 0x020CCAD6, returnedTarget_39);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, returnedTarget_39);
                Recomp.TailJump(ctx, __lr, __ret);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20U) | ((returnedTarget_39 & 1U) << 5)), 0xFF);
            return;
        // Reached when the incoming R2 was zero or FUN_020CBA8C returned zero on the first pair.
        L_020CCAD8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAC0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CCB1C);
            // Loads the word at offset 36 from the fixed address 0x021AB728, whose base comes from
            // a literal at 0x020CCB1C; a zero word skips the check for 4.
            ctx.R0 = 0x021AB728U;
            ctx.R0 = Word(ctx.R0 + 36);
            uint aluSrc_45 = ctx.R0;
            ctx.Z = aluSrc_45 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAEC, true);
                goto L_020CCAEC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAE0, 4, true);
            ctx.R0 = 0U;
            // Reads the signed halfword at the address in R4; only the value 4 takes the -1
            // return, and any other value goes on to the check for 5.
            ctx.R1 = SignedHalfword(ctx.R4 + ctx.R0);
            uint aluSrc_48 = 4U;
            ctx.Z = ctx.R1 - aluSrc_48 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAEC, true);
                goto L_020CCAEC;
            }
            // R0 was zeroed as the load offset, so 0 - 1 gives 0xFFFFFFFF with C clear, and the
            // routine returns -1 as on the early path.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCAE0, 2, true);
            uint aluOut_56 = ctx.R0;
            uint aluSrc_57 = 1U;
            uint r_58 = aluOut_56 - aluSrc_57;
            ctx.N = (int)r_58 < 0;
            ctx.Z = r_58 == 0;
            ctx.C = aluOut_56 >= aluSrc_57;
            ctx.V = ((aluOut_56 ^ aluSrc_57) & (aluOut_56 ^ r_58)) >> 31 != 0;
            ctx.R0 = r_58;
            uint r13_59 = ctx.R13;
            uint r13_61 = r13_59;
            ctx.R1 = Memory.Read32(r13_61 + 0x0);
            ctx.R2 = Memory.Read32(r13_61 + 0x4);
            ctx.R3 = Memory.Read32(r13_61 + 0x8);
            ctx.R4 = Memory.Read32(r13_61 + 0xC);
            ctx.R5 = Memory.Read32(r13_61 + 0x10);
            ctx.R6 = Memory.Read32(r13_61 + 0x14);
            ctx.R7 = Memory.Read32(r13_61 + 0x18);
            uint returnedTarget_64 = Memory.Read32(r13_61 + 0x1C);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_61, 8, false);
            ctx.R13 = r13_59 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnedTarget_64, (returnedTarget_64 & 1U) != 0);
            if ((returnedTarget_64 & ~1U) != __ret)
            {
                switch (returnedTarget_64 & ~1U)
                {
                    case 0x020CCABC: goto L_020CCABC;
                    case 0x020CCAD8: goto L_020CCAD8;
                    case 0x020CCAEC: goto L_020CCAEC;
                    case 0x020CCB06: goto L_020CCB06;
                    default: break;
                }
                if ((returnedTarget_64 & ~1U) >= 0x020CCAA2U && (returnedTarget_64 & ~1U) <= 0x020CCB1FU)
                    throw Recomp.JumpError("FUN_020CCAA0", 0x020CCAEA, returnedTarget_64);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, returnedTarget_64);
                Recomp.TailJump(ctx, __lr, __ret);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20U) | ((returnedTarget_64 & 1U) << 5)), 0xFF);
            return;
        // Reached when the word at offset 36 is zero or the halfword at R4 is not 4.
        L_020CCAEC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAE0, 4, true);
            ctx.R0 = 0U;
            // Same halfword at R4, now compared with 5: a match runs the FUN_020CBA8C and
            // FUN_020CCA0C pair again with the index, and a mismatch goes to the final call.
            ctx.R0 = SignedHalfword(ctx.R4 + ctx.R0);
            uint aluSrc_74 = 5U;
            ctx.Z = ctx.R0 - aluSrc_74 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCB06, true);
                goto L_020CCB06;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAE0, 3, true);
            uint aluOut_76 = ctx.R5;
            uint aluSrc_77 = 0U;
            uint r_78 = aluOut_76 + aluSrc_77;
            ctx.N = (int)r_78 < 0;
            ctx.Z = r_78 == 0;
            ctx.C = r_78 < aluOut_76;
            ctx.V = ((aluOut_76 ^ r_78) & (aluSrc_77 ^ r_78)) >> 31 != 0;
            ctx.R0 = r_78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBA8C, true);
            ctx.R14 = 0x020CCAFBU;
            Recomp.PushActiveCall(0x020CCAFA);
            Funcs.FUN_020CBA8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCAFA)) return;
        L_020CCAFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAE0, 2, true);
            // A zero result from FUN_020CBA8C falls through to L_020CCB06 instead of calling
            // FUN_020CCA0C.
            ctx.R0 = ctx.R0 + 0;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCB06, true);
                goto L_020CCB06;
            }
            // Fetch cost is charged for two blocks here because this straight run spans the
            // 0x020CCAE0 and 0x020CCB00 groups.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCAE0, 1, true) + CPUTiming.FetchCycles(0x020CCB00, 2, true);
            uint aluOut_87 = ctx.R5;
            uint aluSrc_88 = 0U;
            uint r_89 = aluOut_87 + aluSrc_88;
            ctx.N = (int)r_89 < 0;
            ctx.Z = r_89 == 0;
            ctx.C = r_89 < aluOut_87;
            ctx.V = ((aluOut_87 ^ r_89) & (aluSrc_88 ^ r_89)) >> 31 != 0;
            ctx.R0 = r_89;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCA0C, true);
            ctx.R14 = 0x020CCB05U;
            Recomp.PushActiveCall(0x020CCB04);
            Funcs.FUN_020CCA0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB04)) return;
        // Same epilogue as at L_020CCAD6: FUN_020CCA0C's R0 is returned unchanged.
        L_020CCB04:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCB00, 1, true);
            uint r13_96 = ctx.R13;
            uint r13_98 = r13_96;
            ctx.R1 = Memory.Read32(r13_98 + 0x0);
            ctx.R2 = Memory.Read32(r13_98 + 0x4);
            ctx.R3 = Memory.Read32(r13_98 + 0x8);
            ctx.R4 = Memory.Read32(r13_98 + 0xC);
            ctx.R5 = Memory.Read32(r13_98 + 0x10);
            ctx.R6 = Memory.Read32(r13_98 + 0x14);
            ctx.R7 = Memory.Read32(r13_98 + 0x18);
            uint returnedTarget_101 = Memory.Read32(r13_98 + 0x1C);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_98, 8, false);
            ctx.R13 = r13_96 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnedTarget_101, (returnedTarget_101 & 1U) != 0);
            if ((returnedTarget_101 & ~1U) != __ret)
            {
                switch (returnedTarget_101 & ~1U)
                {
                    case 0x020CCABC: goto L_020CCABC;
                    case 0x020CCAD8: goto L_020CCAD8;
                    case 0x020CCAEC: goto L_020CCAEC;
                    case 0x020CCB06: goto L_020CCB06;
                    default: break;
                }
                if ((returnedTarget_101 & ~1U) >= 0x020CCAA2U && (returnedTarget_101 & ~1U) <= 0x020CCB1FU)
                    throw Recomp.JumpError("FUN_020CCAA0", 0x020CCB04, returnedTarget_101);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, returnedTarget_101);
                Recomp.TailJump(ctx, __lr, __ret);
            }
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20U) | ((returnedTarget_101 & 1U) << 5)), 0xFF);
            return;
        // Reached when the halfword at R4 is not 5 or the second FUN_020CBA8C call returned zero.
        L_020CCB06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CCB00, 8, true);
            // SP+32 is the first word above this frame, on the caller's stack; it is copied into
            // slot 0 so that it sits at the SP FUN_020CC918 sees.
            ctx.R0 = Word(ctx.R13 + 32);
            // Arguments for FUN_020CC918 are R0 = FUN_020CBA58's result, R1 = the table entry, R2
            // = the incoming R1 from slot 4 and R3 = the incoming R3 from slot 8.
            ctx.R2 = Word(ctx.R13 + 4);
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R3 = Word(ctx.R13 + 8);
            ctx.R0 = ctx.R4;
            // R1 takes the table entry through an add of zero; the flags it sets are not read
            // before the call.
            uint aluOut_117 = ctx.R7;
            uint aluSrc_118 = 0U;
            uint r_119 = aluOut_117 + aluSrc_118;
            ctx.N = (int)r_119 < 0;
            ctx.Z = r_119 == 0;
            ctx.C = r_119 < aluOut_117;
            ctx.V = ((aluOut_117 ^ r_119) & (aluSrc_118 ^ r_119)) >> 31 != 0;
            ctx.R1 = r_119;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC918, true);
            ctx.R14 = 0x020CCB17U;
            Recomp.PushActiveCall(0x020CCB16);
            Funcs.FUN_020CC918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CCB16)) return;
        // Slot 0 now holds the forwarded stack word, so this pop restores R1 with that value
        // rather than the incoming R1; FUN_020CC918's R0 is the result.
        L_020CCB16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CCB00, 1, true);
            uint r13_124 = ctx.R13;
            uint r13_126 = r13_124;
            ctx.R1 = Memory.Read32(r13_126 + 0x0);
            ctx.R2 = Memory.Read32(r13_126 + 0x4);
            ctx.R3 = Memory.Read32(r13_126 + 0x8);
            ctx.R4 = Memory.Read32(r13_126 + 0xC);
            ctx.R5 = Memory.Read32(r13_126 + 0x10);
            ctx.R6 = Memory.Read32(r13_126 + 0x14);
            ctx.R7 = Memory.Read32(r13_126 + 0x18);
            uint returnedTarget_129 = Memory.Read32(r13_126 + 0x1C);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_126, 8, false);
            ctx.R13 = r13_124 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnedTarget_129, (returnedTarget_129 & 1U) != 0);
            if ((returnedTarget_129 & ~1U) != __ret)
            {
                switch (returnedTarget_129 & ~1U)
                {
                    case 0x020CCABC: goto L_020CCABC;
                    case 0x020CCAD8: goto L_020CCAD8;
                    case 0x020CCAEC: goto L_020CCAEC;
                    case 0x020CCB06: goto L_020CCB06;
                    default: break;
                }
                if ((returnedTarget_129 & ~1U) >= 0x020CCAA2U && (returnedTarget_129 & ~1U) <= 0x020CCB1FU)
                    throw Recomp.JumpError("FUN_020CCAA0", 0x020CCB16, returnedTarget_129);
                uint __lr = ctx.R14;
                Recomp.IndirectJump(ctx, returnedTarget_129);
                Recomp.TailJump(ctx, __lr, __ret);
            }
            // Bit 0 of the popped address sets or clears the Thumb bit before returning, exactly
            // as on the other exits.
            ctx.WriteCPSR((uint)((ctx.CPSR & ~0x20U) | ((returnedTarget_129 & 1U) << 5)), 0xFF);
            return;
        }
    }
}
