/*
 * Checks a parameter block passed in R0 against a shared state block, reached through a pointer
 * stored at 0x027EDC14, and returns a status code in R0. If every check passes, it hands the
 * block's fields one by one to a chain of calls. The status is 11 when a state halfword is neither
 * 0 nor 1, and 1 when another state halfword is not 32. It is 5 when a field is out of range or
 * FUN_027EB028 returns zero, 14 when FUN_027F574C returns nonzero, and 0 once every call has run.
 * Each call site records a resume address so the body can be re-entered at a matching label. Every
 * exit runs through one epilogue that restores R4–R6 and LR, then returns or dispatches on the
 * popped LR.
 */
using System;
using LibRecomp.ARM7;
using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as a pointer to the parameter block and R1 as a pointer whose halfword at
        /// offset 2 is written. It reads the shared state through R3, R4 and R5, and leaves the
        /// status in R0 on every path.
        /// </summary>
        public static void FUN_027EDA84(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027EDA84u);
            // LR with the Thumb bit cleared is captured before the push. The epilogue compares the
            // popped LR with it to tell a plain return from any other jump.
            uint __exitSub = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label recorded for it,
            // skipping the prologue. Each listed address is a call return point or a label that
            // the epilogue's switch can also reach.
            if (LibRecomp.ARM7.Recomp.HasPendingResume) {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDB34u)) goto __R_027EDB34;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDB98u)) goto __R_027EDB98;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBB8u)) goto __R_027EDBB8;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBBCu)) goto __R_027EDBBC;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBC0u)) goto __R_027EDBC0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBCCu)) goto __R_027EDBCC;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBD4u)) goto __R_027EDBD4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBDCu)) goto __R_027EDBDC;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBECu)) goto __R_027EDBEC;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDBF4u)) goto __R_027EDBF4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDC00u)) goto __R_027EDC00;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDC08u)) goto __R_027EDC08;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027EDC0Cu)) goto __R_027EDC0C;
            }
            // The entry block's cycle cost is charged up front. If that reaches the next scheduled
            // event, events are handled before any memory is touched.
            NTRModern.ARM7.Scheduler.Cycles += 86;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027EDA84u);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) { LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027EDA84u); }
            uint old_r13_15 = ctx.R13;
            // Pushes R4, R5, R6 and LR as four consecutive words below SP, lowest register at the
            // lowest address. The epilogue reads them back in the same order.
            uint __savAddr = old_r13_15 - 16u;
            NTRModern.ARM7.Memory.Write32(__savAddr, ctx.R4);
            NTRModern.ARM7.Memory.Write32(__savAddr + 4u, ctx.R5);
            NTRModern.ARM7.Memory.Write32(__savAddr + 8u, ctx.R6);
            NTRModern.ARM7.Memory.Write32(__savAddr + 12u, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(__savAddr, 4);
            // SP is lowered only after the four stores, so the saved words sit at the new SP
            // through SP+12, where the epilogue expects them.
            ctx.R13 = old_r13_15 - 16u;
            // Loads a pointer from the literal word at 0x027EDC14 and then dereferences it. R3
            // becomes the base of the shared state block.
            ctx.R3 = LibRecomp.ARM7.Loads.Word(0x027EDC14u);
            ctx.R2 = 1u;
            ctx.R3 = LibRecomp.ARM7.Loads.Word(ctx.R3);
            // R6 keeps the parameter block pointer, because R0 is reused for each loaded field and
            // for each call's result.
            ctx.R6 = ctx.R0;
            // The halfword at R1+2 is set to 1 before any check, so it stays set even when a later
            // check fails.
            NTRModern.ARM7.Memory.Write16(ctx.R1 + 2u, (ushort)(ctx.R2));
            // R5 is base+796 and R4 is base+836. Later reads use R5+18 (base+814), R4+8
            // (base+844), and the final store uses R4+164 (base+1000).
            ctx.R5 = ctx.R3 + 796u;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 18u);
            ctx.R4 = ctx.R3 + 836u;
            {
                // Recreates the ARM subtract flags in ctx.N/Z/C/V. Only Z and C are tested
                // afterwards.
                uint old_r0_28 = ctx.R0;
                uint rhs_16 = 1u;
                uint result_16 = old_r0_28 - rhs_16;
                ctx.N = (int)result_16 < 0;
                ctx.Z = result_16 == 0u;
                ctx.C = old_r0_28 >= rhs_16;
                ctx.V = (int)((old_r0_28 ^ rhs_16) & (old_r0_28 ^ result_16)) < 0;
            }
            // The compare with 0 runs only when the value is not 1, so Z ends up set exactly when
            // the value is 0 or 1. For a value of 2, both compares leave Z clear and the status is
            // 11.
            if (!ctx.Z)
            {
                uint old_r0_29 = ctx.R0;
                uint rhs_17 = 0u;
                uint result_17 = old_r0_29 - rhs_17;
                ctx.N = (int)result_17 < 0;
                ctx.Z = result_17 == 0u;
                ctx.C = old_r0_29 >= rhs_17;
                ctx.V = (int)((old_r0_29 ^ rhs_17) & (old_r0_29 ^ result_17)) < 0;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 11u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The state halfword at base+844 must equal 32 exactly, otherwise the function returns
            // status 1.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 8u);
            {
                uint old_r0_30 = ctx.R0;
                uint rhs_18 = 32u;
                uint result_18 = old_r0_30 - rhs_18;
                ctx.N = (int)result_18 < 0;
                ctx.Z = result_18 == 0u;
                ctx.C = old_r0_30 >= rhs_18;
                ctx.V = (int)((old_r0_30 ^ rhs_18) & (old_r0_30 ^ result_18)) < 0;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 1u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The count at block offset 16 must lie in 1..32. A value of 33 gives 1 with C set and
            // Z clear (unsigned higher), so status 5. A value of 0 wraps below 32, clears C and
            // passes this test, but the zero test that follows catches it.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 16u);
            {
                uint old_r0_31 = ctx.R0;
                uint rhs_19 = 32u;
                uint result_19 = old_r0_31 - rhs_19;
                ctx.N = (int)result_19 < 0;
                ctx.Z = result_19 == 0u;
                ctx.C = old_r0_31 >= rhs_19;
                ctx.V = (int)((old_r0_31 ^ rhs_19) & (old_r0_31 ^ result_19)) < 0;
            }
            if (ctx.C && !(ctx.Z))
            {
                ctx.R0 = 5u;
            }
            if (ctx.C && !(ctx.Z))
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            // R0 still holds the offset 16 halfword, so this compare against 0 needs no reload.
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r0_32 = ctx.R0;
                uint rhs_20 = 0u;
                uint result_20 = old_r0_32 - rhs_20;
                ctx.N = (int)result_20 < 0;
                ctx.Z = result_20 == 0u;
                ctx.C = old_r0_32 >= rhs_20;
                ctx.V = (int)((old_r0_32 ^ rhs_20) & (old_r0_32 ^ result_20)) < 0;
            }
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The offset 50 halfword must lie in 10..1000. A value of 9 borrows and clears C,
            // giving status 5, and a value of 1001 is unsigned higher than 1000, also giving 5.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 50u);
            {
                uint old_r0_33 = ctx.R0;
                uint rhs_21 = 10u;
                uint result_21 = old_r0_33 - rhs_21;
                ctx.N = (int)result_21 < 0;
                ctx.Z = result_21 == 0u;
                ctx.C = old_r0_33 >= rhs_21;
                ctx.V = (int)((old_r0_33 ^ rhs_21) & (old_r0_33 ^ result_21)) < 0;
            }
            if (!ctx.C)
            {
                ctx.R0 = 5u;
            }
            if (!ctx.C)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r0_34 = ctx.R0;
                uint rhs_22 = 1000u;
                uint result_22 = old_r0_34 - rhs_22;
                ctx.N = (int)result_22 < 0;
                ctx.Z = result_22 == 0u;
                ctx.C = old_r0_34 >= rhs_22;
                ctx.V = (int)((old_r0_34 ^ rhs_22) & (old_r0_34 ^ result_22)) < 0;
            }
            if (ctx.C && !(ctx.Z))
            {
                ctx.R0 = 5u;
            }
            if (ctx.C && !(ctx.Z))
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The offset 52 halfword must lie in 1..255, with zero and anything above 255 each
            // giving status 5.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 52u);
            {
                uint old_r0_35 = ctx.R0;
                uint rhs_23 = 0u;
                uint result_23 = old_r0_35 - rhs_23;
                ctx.N = (int)result_23 < 0;
                ctx.Z = result_23 == 0u;
                ctx.C = old_r0_35 >= rhs_23;
                ctx.V = (int)((old_r0_35 ^ rhs_23) & (old_r0_35 ^ result_23)) < 0;
            }
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r0_36 = ctx.R0;
                uint rhs_24 = 255u;
                uint result_24 = old_r0_36 - rhs_24;
                ctx.N = (int)result_24 < 0;
                ctx.Z = result_24 == 0u;
                ctx.C = old_r0_36 >= rhs_24;
                ctx.V = (int)((old_r0_36 ^ rhs_24) & (old_r0_36 ^ result_24)) < 0;
            }
            if (ctx.C && !(ctx.Z))
            {
                ctx.R0 = 5u;
            }
            if (ctx.C && !(ctx.Z))
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 24;
            // The offset 54 halfword is ANDed with the literal word at 0x027EDC18. Any shared set
            // bit gives status 5.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 54u);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027EDC18u);
            {
                uint old_r0_37 = ctx.R0;
                uint rhs_25 = ctx.R1;
                uint result_25 = old_r0_37 & rhs_25;
                ctx.N = (int)result_25 < 0;
                ctx.Z = result_25 == 0u;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // The call receives the offset 54 halfword in R0 and the mask word in R1, both left
            // over from the test above. A zero result gives status 5.
            ctx.R14 = 0x027EDB34u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDB34u);
            Funcs.FUN_027EB028(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // After each call, if an unwind is in progress and cannot resume at this return
            // address, the function returns at once. Its epilogue is skipped and the pushed
            // registers stay on the stack.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDB34u)) { return; }
            __R_027EDB34:;
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r0_38 = ctx.R0;
                uint rhs_26 = 0u;
                uint result_26 = old_r0_38 - rhs_26;
                ctx.N = (int)result_26 < 0;
                ctx.Z = result_26 == 0u;
                ctx.C = old_r0_38 >= rhs_26;
                ctx.V = (int)((old_r0_38 ^ rhs_26) & (old_r0_38 ^ result_26)) < 0;
            }
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The offset 56 halfword must be nonzero and, by the mask built next, below 4096.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 56u);
            {
                uint old_r1_39 = ctx.R1;
                uint rhs_27 = 0u;
                uint result_27 = old_r1_39 - rhs_27;
                ctx.N = (int)result_27 < 0;
                ctx.Z = result_27 == 0u;
                ctx.C = old_r1_39 >= rhs_27;
                ctx.V = (int)((old_r1_39 ^ rhs_27) & (old_r1_39 ^ result_27)) < 0;
            }
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 20;
            ctx.R0 = 4096u;
            // 0 - 4096 wraps to 0xFFFFF000, a mask of every bit from bit 12 upward. ANDing a
            // halfword with it is nonzero exactly when the value is 4096 or more: 4096 &
            // 0xFFFFF000 = 4096, while 4095 gives 0.
            ctx.R0 = 0u - ctx.R0;
            {
                uint old_r1_40 = ctx.R1;
                uint rhs_28 = ctx.R0;
                uint result_28 = old_r1_40 & rhs_28;
                ctx.N = (int)result_28 < 0;
                ctx.Z = result_28 == 0u;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The offset 58 halfword gets the same 1..4095 test. R0 still holds 0xFFFFF000 on this
            // path, because it is only overwritten when a check fails.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 58u);
            {
                uint old_r1_41 = ctx.R1;
                uint rhs_29 = 0u;
                uint result_29 = old_r1_41 - rhs_29;
                ctx.N = (int)result_29 < 0;
                ctx.Z = result_29 == 0u;
                ctx.C = old_r1_41 >= rhs_29;
                ctx.V = (int)((old_r1_41 ^ rhs_29) & (old_r1_41 ^ result_29)) < 0;
            }
            if (ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r1_42 = ctx.R1;
                uint rhs_30 = ctx.R0;
                uint result_30 = old_r1_42 & rhs_30;
                ctx.N = (int)result_30 < 0;
                ctx.Z = result_30 == 0u;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 5u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // The offset 60 halfword may be 0 but must not exceed 128.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 60u);
            {
                uint old_r0_43 = ctx.R0;
                uint rhs_31 = 128u;
                uint result_31 = old_r0_43 - rhs_31;
                ctx.N = (int)result_31 < 0;
                ctx.Z = result_31 == 0u;
                ctx.C = old_r0_43 >= rhs_31;
                ctx.V = (int)((old_r0_43 ^ rhs_31) & (old_r0_43 ^ result_31)) < 0;
            }
            if (ctx.C && !(ctx.Z))
            {
                ctx.R0 = 5u;
            }
            if (ctx.C && !(ctx.Z))
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // FUN_027F574C is called with R0 = 0, and any nonzero result gives status 14.
            ctx.R0 = 0u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDB98u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDB98u);
            Funcs.FUN_027F574C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDB98u)) { return; }
            __R_027EDB98:;
            NTRModern.ARM7.Scheduler.Cycles += 12;
            {
                uint old_r0_44 = ctx.R0;
                uint rhs_32 = 0u;
                uint result_32 = old_r0_44 - rhs_32;
                ctx.N = (int)result_32 < 0;
                ctx.Z = result_32 == 0u;
                ctx.C = old_r0_44 >= rhs_32;
                ctx.V = (int)((old_r0_44 ^ rhs_32) & (old_r0_44 ^ result_32)) < 0;
            }
            if (!ctx.Z)
            {
                ctx.R0 = 14u;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_EXIT;
            }
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The state halfword at base+814 is read again after the call. Zero selects the
            // literal word at 0x027EDC1C as the next call's argument, and nonzero selects base+804
            // (R5+8).
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 18u);
            {
                uint old_r0_45 = ctx.R0;
                uint rhs_33 = 0u;
                uint result_33 = old_r0_45 - rhs_33;
                ctx.N = (int)result_33 < 0;
                ctx.Z = result_33 == 0u;
                ctx.C = old_r0_45 >= rhs_33;
                ctx.V = (int)((old_r0_45 ^ rhs_33) & (old_r0_45 ^ result_33)) < 0;
            }
            if (!ctx.Z)
            {
                // The nonzero path has no jump and falls into the label below, which adds its
                // cycles and sets R0.
                NTRModern.ARM7.Scheduler.Cycles += 22;
            }
            else
            {
                NTRModern.ARM7.Scheduler.Cycles += 10;
                ctx.R0 = LibRecomp.ARM7.Loads.Word(0x027EDC1Cu);
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto __BLOCK_5;
            }
            // These labels are fall-through points and also resume or dispatch targets, so they
            // carry no setup of their own beyond what the following lines do.
            __R_027EDBB8:;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R0 = ctx.R5 + 8u;
            __R_027EDBBC:;
            // Both argument choices meet here before FUN_027EA11C is called with R0.
            __BLOCK_5:;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBC0u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBC0u);
            Funcs.FUN_027EA11C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBC0u)) { return; }
            __R_027EDBC0:;
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The call gets the count from offset 16 (1..32 by the checks) in R0 and a pointer to
            // offset 18 of the block in R1.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 16u);
            ctx.R1 = ctx.R6 + 18u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBCCu;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBCCu);
            Funcs.FUN_027EA184(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBCCu)) { return; }
            __R_027EDBCC:;
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 50u);
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBD4u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBD4u);
            Funcs.FUN_027EA294(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBD4u)) { return; }
            __R_027EDBD4:;
            NTRModern.ARM7.Scheduler.Cycles += 10;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 52u);
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBDCu;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBDCu);
            Funcs.FUN_027EA2EC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBDCu)) { return; }
            __R_027EDBDC:;
            NTRModern.ARM7.Scheduler.Cycles += 18;
            // R5 is cleared once and serves three roles: the second argument here, the value
            // stored at base+1000, and the success status returned. Its later uses rely on R5
            // being callee-saved under the ARM calling convention.
            ctx.R5 = 0u;
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 54u);
            ctx.R1 = ctx.R5;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBECu;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBECu);
            Funcs.FUN_027EA4BC(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBECu)) { return; }
            __R_027EDBEC:;
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // Only a pointer to offset 56 is passed, which covers the two halfwords checked at
            // offsets 56 and 58.
            ctx.R0 = ctx.R6 + 56u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDBF4u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDBF4u);
            Funcs.FUN_027EA728(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDBF4u)) { return; }
            __R_027EDBF4:;
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // The offset 60 halfword (0..128) goes in R0, with a pointer to offset 62 in R1.
            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R6 + 60u);
            ctx.R1 = ctx.R6 + 62u;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDC00u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDC00u);
            Funcs.FUN_027EAAA0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDC00u)) { return; }
            __R_027EDC00:;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // Stores the zero in R5 to the halfword at base+836+164, that is, base+1000.
            NTRModern.ARM7.Memory.Write16(ctx.R4 + 164u, (ushort)(ctx.R5));
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027EDC08u;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027EDC08u);
            // No argument is set up for this call, so R0 is whatever FUN_027EAAA0 returned.
            Funcs.FUN_037F8D24(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027EDC08u)) { return; }
            __R_027EDC08:;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            // Status 0 reports that every check passed and every call ran.
            ctx.R0 = ctx.R5;
            __R_027EDC0C:;
            // Every status path, success included, joins here so the registers pushed at entry are
            // restored exactly once.
            __BLOCK_EXIT:;
            NTRModern.ARM7.Scheduler.Cycles += 10;
            uint oldSP_46 = ctx.R13;
            uint memAddr_96 = oldSP_46;
            // Reads the four saved words from SP upward into R4, R5, R6 and LR, then raises SP by
            // 16 to undo the prologue.
            ctx.R4 = NTRModern.ARM7.Memory.Read32(memAddr_96);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(memAddr_96 + 4u);
            ctx.R6 = NTRModern.ARM7.Memory.Read32(memAddr_96 + 8u);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(memAddr_96 + 12u);
            NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(memAddr_96, 4);
            ctx.R13 = oldSP_46 + 16u;
            uint jumpTarget_47 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_47, (jumpTarget_47 & 1u) != 0);
            // A popped LR that matches the captured entry LR is a normal return to the caller.
            if ((jumpTarget_47 & ~1u) == __exitSub)
            {
                goto __R_EXIT;
            }
            uint jumpTarget_48 = jumpTarget_47 & ~1u;
            // Any other target that is a local label inside this function continues there.
            switch (jumpTarget_48)
            {
                case 0x027EDBB8u: goto __R_027EDBB8;
                case 0x027EDBBCu: goto __R_027EDBBC;
                case 0x027EDC0Cu: goto __R_027EDC0C;
                default:
                    // Unsigned subtraction turns this into a single range test over
                    // 0x027EDA86..0x027EDC13. Any unmatched target inside that span throws. The
                    // entry address 0x027EDA84 gives 0xFFFFFFFE, so it fails the test and is
                    // treated as an outside jump.
                    if ((jumpTarget_47 & ~1u) - 0x027EDA86u < 0x18Eu)
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EDA84", 0x027EDC10u, jumpTarget_47);
                    uint __origLR2 = ctx.R14;
                    // An outside target is run through IndirectJump. TailJump then receives the
                    // popped LR and the original exit address.
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, jumpTarget_47);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, __origLR2, __exitSub);
                    break;
            }
            // Copies bit 0 of LR into CPSR bit 5, the Thumb state bit. Returning to an odd address
            // therefore resumes in Thumb state and an even one in ARM state.
            __R_EXIT:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
