/*
 * Runs an ARM9 Thumb routine against the emulated CPU context. It takes a pointer-sized value in
 * R0 and two more values in R1 and R2, and checks them. If the checks pass, it fills a header
 * inside the block R0 points to and sets up two ten-entry tables. It then sets the halfword at
 * 0x021166ac to 1 and returns a status in R0. Each step reads and writes RecompContext registers
 * and NTRModern.ARM9.Memory, charges modelled cycles to the scheduler, and checks for due events
 * at the entry and at both loop heads. Calls to other routines are bracketed by PushActiveCall and
 * PopActiveCall, so an unwinding run can stop after a call or resume at its label. Every exit
 * first calls FUN_02004998 with the value FUN_02004984 returned at the start, then pops the saved
 * registers and returns with status 3, 4, 6 or 0.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// The status left in R0 depends on the path taken. It is 3 if the halfword at 0x021166ac
        /// was already nonzero. It is 6 if R0 was zero, if FUN_02004028 returned zero, if the
        /// second argument was above 3, or if R0 was not a multiple of 32. It is 4 if FUN_0200602C
        /// returned zero, and 0 on success.
        /// </summary>
        public static void FUN_0200A9E0(RecompContext ctx)
        {
            // Runs on every entry, resumed or not, before any pending-resume jump is taken.
            Recomp.NoteEntry(0x0200a9e0u);
            // Thumb return addresses carry bit 0 set. Clearing it here lets each exit compare the
            // masked popped address with the caller's return point.
            uint from_lr_7 = ctx.R14 & ~1u;
            // Each of the 28 labels in the body is offered to TakePendingResume in turn, and a
            // match jumps straight there. That skips the prologue, so the saved registers and the
            // 16-byte local frame must already be on the emulated stack at the offsets the body
            // reads.
            if(Recomp.HasPendingResume)
            {
                if(Recomp.TakePendingResume(0x0200a9eeu))
                    goto L0x0200a9ee;
                if(Recomp.TakePendingResume(0x0200a9fcu))
                    goto L0x0200a9fc;
                if(Recomp.TakePendingResume(0x0200aa02u))
                    goto L0x0200aa02;
                if(Recomp.TakePendingResume(0x0200aa0au))
                    goto L0x0200aa0a;
                if(Recomp.TakePendingResume(0x0200aa10u))
                    goto L0x0200aa10;
                if(Recomp.TakePendingResume(0x0200aa16u))
                    goto L0x0200aa16;
                if(Recomp.TakePendingResume(0x0200aa20u))
                    goto L0x0200aa20;
                if(Recomp.TakePendingResume(0x0200aa26u))
                    goto L0x0200aa26;
                if(Recomp.TakePendingResume(0x0200aa32u))
                    goto L0x0200aa32;
                if(Recomp.TakePendingResume(0x0200aa38u))
                    goto L0x0200aa38;
                if(Recomp.TakePendingResume(0x0200aa44u))
                    goto L0x0200aa44;
                if(Recomp.TakePendingResume(0x0200aa4au))
                    goto L0x0200aa4a;
                if(Recomp.TakePendingResume(0x0200aa4eu))
                    goto L0x0200aa4e;
                if(Recomp.TakePendingResume(0x0200aa58u))
                    goto L0x0200aa58;
                if(Recomp.TakePendingResume(0x0200aa62u))
                    goto L0x0200aa62;
                if(Recomp.TakePendingResume(0x0200aa68u))
                    goto L0x0200aa68;
                if(Recomp.TakePendingResume(0x0200aa70u))
                    goto L0x0200aa70;
                if(Recomp.TakePendingResume(0x0200aa80u))
                    goto L0x0200aa80;
                if(Recomp.TakePendingResume(0x0200aaacu))
                    goto L0x0200aaac;
                if(Recomp.TakePendingResume(0x0200aac6u))
                    goto L0x0200aac6;
                if(Recomp.TakePendingResume(0x0200aad8u))
                    goto L0x0200aad8;
                if(Recomp.TakePendingResume(0x0200aae6u))
                    goto L0x0200aae6;
                if(Recomp.TakePendingResume(0x0200aaf2u))
                    goto L0x0200aaf2;
                if(Recomp.TakePendingResume(0x0200aafeu))
                    goto L0x0200aafe;
                if(Recomp.TakePendingResume(0x0200ab0au))
                    goto L0x0200ab0a;
                if(Recomp.TakePendingResume(0x0200ab0cu))
                    goto L0x0200ab0c;
                if(Recomp.TakePendingResume(0x0200ab18u))
                    goto L0x0200ab18;
                if(Recomp.TakePendingResume(0x0200ab24u))
                    goto L0x0200ab24;
            }
            // Fetch cost is charged per run of instructions inside one 32-byte-aligned range.
            // Later blocks add two FetchCycles terms when their instructions cross such a
            // boundary, for example 0x0200aa20 and 0x0200aa40.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200a9e0u, 7, true);
            Recomp.NoteBlock(ctx, 0x0200a9e0u);
            // Events are handled only once the accumulated cycle count reaches the scheduler's
            // next event time.
            if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200a9e0u);

            // Pushes R3 to R7 and R14, 24 bytes, lowest register at the lowest address. The
            // effective address comes from the old SP, and SP is lowered only after all six
            // stores.
            uint r13_3 = ctx.R13;
            uint ea_4 = r13_3 - 24u;
            NTRModern.ARM9.Memory.Write32(ea_4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(ea_4 + 4u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ea_4 + 8u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ea_4 + 12u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(ea_4 + 16u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(ea_4 + 20u, ctx.R14);
            // The six stores form one burst, so the saving for sequential access is taken back off
            // the charged cycles.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_4, 6, true);
            ctx.R13 = r13_3 - 24u;

            // Opens a 16-byte local frame. sp+0 is the fifth-argument slot for FUN_02004D50, sp+4
            // and sp+8 hold the incoming R1 and R2, and sp+12 holds FUN_02004984's result. The
            // saved registers sit at sp+16 through sp+39.
            ctx.R13 = ctx.R13 - 16u;
            // An add of zero with flags copies R0 into R6. This keeps the first argument for the
            // whole routine and leaves C and V clear.
            uint r0_15 = ctx.R0;
            uint imm_16 = 0u;
            uint add_17 = r0_15 + imm_16;
            ctx.N = ((int)add_17) < 0;
            ctx.Z = (add_17 == 0);
            ctx.C = add_17 < r0_15;
            ctx.V = ((int)((r0_15 ^ add_17) & (imm_16 ^ add_17))) < 0;
            ctx.R6 = add_17;
            // R1 and R2 are spilled because the calls below overwrite them. Later checks and calls
            // reload them from sp+4 and sp+8.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004984u, false);
            // The return address is the instruction after the call with bit 0 set, marking Thumb
            // state. PushActiveCall gets the even form, which also names the resume label.
            ctx.R14 = 0x0200a9efu;
            Recomp.PushActiveCall(0x0200a9eeu);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot continue at this return point, the routine
            // returns at once and leaves the emulated stack as it stands.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a9eeu))
                return;

            L0x0200a9ee:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200a9e0u, 5, true);
            // The constant load is charged as a word read from 0x0200ab2c, but the value is
            // assigned directly. The same pattern is used for every address constant below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab2cu);
            ctx.R4 = 0x021166acu;
            // This is the value FUN_02004984 returned. Every exit path passes it to FUN_02004998
            // before returning.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
            // A zero halfword lets setup continue. Any nonzero value takes the status-3 exit.
            // Because the success path writes 1 to this halfword, a later call after a success
            // returns 3 without redoing the setup.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R4);
            uint r1_20 = ctx.R1;
            uint imm_21 = 0u;
            uint sub_22 = r1_20 - imm_21;
            ctx.N = ((int)sub_22) < 0;
            ctx.Z = (sub_22 == 0);
            ctx.C = r1_20 >= imm_21;
            ctx.V = ((int)((r1_20 ^ imm_21) & (r1_20 ^ sub_22))) < 0;
            if(ctx.Z)
            {
                // A taken branch is charged as a jump. The fall-through path instead charges fetch
                // cycles for the instructions that follow.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa02u, true);
                goto L0x0200aa02;
            }
            // Status-3 exit. R0 still holds FUN_02004984's result here, because it was stored to
            // sp+12 but not overwritten.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200a9e0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200a9fdu;
            Recomp.PushActiveCall(0x0200a9fcu);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a9fcu))
                return;

            L0x0200a9fc:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200a9e0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 1, true);
            // Drops the 16-byte local frame so that SP points at the saved R3 before the pop.
            ctx.R13 = ctx.R13 + 16u;
            uint r0_25 = 3u;
            ctx.N = ((int)r0_25) < 0;
            ctx.Z = (r0_25 == 0);
            ctx.R0 = r0_25;
            uint r13_26 = ctx.R13;
            uint ea_27 = r13_26;
            // Restores R3 to R7 from the push area. The saved R14 slot becomes the return target
            // instead of being written back to a register.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_27);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_27 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_27 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_27 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_27 + 16u);
            uint v_addr_28 = NTRModern.ARM9.Memory.Read32(ea_27 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_27, 6, false);
            ctx.R13 = r13_26 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_28, (v_addr_28 & 1u) != 0);
            // The usual case is a return to the caller, which skips the switch and goes to the
            // CPSR update and return.
            if((v_addr_28 & ~1u) != from_lr_7)
            {
                // A popped address that equals one of this routine's branch targets continues at
                // that label in this same method.
                switch(v_addr_28 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        // An address inside the routine's own range (0x0200a9e2 up to 0x0200ab40)
                        // that is not a known label cannot be reached by goto, so it raises
                        // JumpError naming the pop at 0x0200aa00.
                        if((v_addr_28 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_28 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa00u, v_addr_28);
                        // Any other address is handed to IndirectJump. TailJump then receives R14
                        // as it stands after that jump and the caller's masked return address.
                        uint target_29 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_28);
                        Recomp.TailJump(ctx, target_29, from_lr_7);
                        break;
                }
            }
            // CPSR bit 5 is the Thumb state bit. It is copied from bit 0 of the return address so
            // the caller resumes in the state its return address encodes.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_28 & 1u) << 5), 0xFF);
            return;

            L0x0200aa02:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 2, true);
            // Checks the first argument kept in R6. A nonzero value continues at 0x0200aa10, and
            // zero takes the status-6 exit.
            uint r6_30 = ctx.R6;
            uint imm_31 = 0u;
            uint sub_32 = r6_30 - imm_31;
            ctx.N = ((int)sub_32) < 0;
            ctx.Z = (sub_32 == 0);
            ctx.C = r6_30 >= imm_31;
            ctx.V = ((int)((r6_30 ^ imm_31) & (r6_30 ^ sub_32))) < 0;
            if(!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa10u, true);
                goto L0x0200aa10;
            }
            // Status-6 exit for a zero first argument. R0 is still FUN_02004984's result on this
            // path as well.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200aa0bu;
            Recomp.PushActiveCall(0x0200aa0au);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa0au))
                return;

            L0x0200aa0a:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 3, true);
            ctx.R13 = ctx.R13 + 16u;
            // Sets status 6. The pop and return dispatch below match the status-3 exit, except
            // that JumpError names the pop at 0x0200aa0e.
            uint r0_33 = 6u;
            ctx.N = ((int)r0_33) < 0;
            ctx.Z = (r0_33 == 0);
            ctx.R0 = r0_33;
            uint r13_34 = ctx.R13;
            uint ea_35 = r13_34;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_35);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_35 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_35 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_35 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_35 + 16u);
            uint v_addr_36 = NTRModern.ARM9.Memory.Read32(ea_35 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_35, 6, false);
            ctx.R13 = r13_34 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_36, (v_addr_36 & 1u) != 0);
            if((v_addr_36 & ~1u) != from_lr_7)
            {
                switch(v_addr_36 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_36 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_36 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa0eu, v_addr_36);
                        uint target_37 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_36);
                        Recomp.TailJump(ctx, target_37, from_lr_7);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_36 & 1u) << 5), 0xFF);
            return;

            L0x0200aa10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 3, true);
            // Passes the first argument to FUN_02004028. A zero result lets setup continue at
            // 0x0200aa26.
            uint r6_38 = ctx.R6;
            uint imm_39 = 0u;
            uint add_40 = r6_38 + imm_39;
            ctx.N = ((int)add_40) < 0;
            ctx.Z = (add_40 == 0);
            ctx.C = add_40 < r6_38;
            ctx.V = ((int)((r6_38 ^ add_40) & (imm_39 ^ add_40))) < 0;
            ctx.R0 = add_40;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004028u, true);
            ctx.R14 = 0x0200aa17u;
            Recomp.PushActiveCall(0x0200aa16u);
            Funcs.FUN_02004028(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa16u))
                return;

            L0x0200aa16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 2, true);
            uint r0_41 = ctx.R0;
            uint imm_42 = 0u;
            uint sub_43 = r0_41 - imm_42;
            ctx.N = ((int)sub_43) < 0;
            ctx.Z = (sub_43 == 0);
            ctx.C = r0_41 >= imm_42;
            ctx.V = ((int)((r0_41 ^ imm_42) & (r0_41 ^ sub_43))) < 0;
            // Note that the test is inverted compared with the previous check: here a zero result
            // is the success case.
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa26u, true);
                goto L0x0200aa26;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa00u, 3, true);
            // FUN_02004028 overwrote R0, so FUN_02004984's result is reloaded from sp+12 before
            // the status-6 exit calls FUN_02004998.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200aa21u;
            Recomp.PushActiveCall(0x0200aa20u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa20u))
                return;

            L0x0200aa20:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 3, true);
            ctx.R13 = ctx.R13 + 16u;
            // Status 6 again, this time for a nonzero result from FUN_02004028. JumpError would
            // name 0x0200aa24.
            uint r0_44 = 6u;
            ctx.N = ((int)r0_44) < 0;
            ctx.Z = (r0_44 == 0);
            ctx.R0 = r0_44;
            uint r13_45 = ctx.R13;
            uint ea_46 = r13_45;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_46);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_46 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_46 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_46 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_46 + 16u);
            uint v_addr_47 = NTRModern.ARM9.Memory.Read32(ea_46 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_46, 6, false);
            ctx.R13 = r13_45 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_47, (v_addr_47 & 1u) != 0);
            if((v_addr_47 & ~1u) != from_lr_7)
            {
                switch(v_addr_47 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_47 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_47 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa24u, v_addr_47);
                        uint target_48 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_47);
                        Recomp.TailJump(ctx, target_48, from_lr_7);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_47 & 1u) << 5), 0xFF);
            return;

            L0x0200aa26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 3, true);
            // Reloads the second argument and compares it with 3. "C clear or Z set" is unsigned
            // lower-or-same. For 3, 3-3 gives Z and passes. For 4, C is set and Z is clear, so it
            // fails. For 0xFFFFFFFF the value is treated as unsigned and also fails, with status
            // 6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            uint r0_49 = ctx.R0;
            uint imm_50 = 3u;
            uint sub_51 = r0_49 - imm_50;
            ctx.N = ((int)sub_51) < 0;
            ctx.Z = (sub_51 == 0);
            ctx.C = r0_49 >= imm_50;
            ctx.V = ((int)((r0_49 ^ imm_50) & (r0_49 ^ sub_51))) < 0;
            if(!ctx.C || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa38u, true);
                goto L0x0200aa38;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200aa33u;
            Recomp.PushActiveCall(0x0200aa32u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa32u))
                return;

            L0x0200aa32:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 3, true);
            ctx.R13 = ctx.R13 + 16u;
            // Status 6 for a second argument above 3. JumpError would name 0x0200aa36.
            uint r0_52 = 6u;
            ctx.N = ((int)r0_52) < 0;
            ctx.Z = (r0_52 == 0);
            ctx.R0 = r0_52;
            uint r13_53 = ctx.R13;
            uint ea_54 = r13_53;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_54);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_54 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_54 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_54 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_54 + 16u);
            uint v_addr_55 = NTRModern.ARM9.Memory.Read32(ea_54 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_54, 6, false);
            ctx.R13 = r13_53 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_55, (v_addr_55 & 1u) != 0);
            if((v_addr_55 & ~1u) != from_lr_7)
            {
                switch(v_addr_55 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_55 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_55 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa36u, v_addr_55);
                        uint target_56 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_55);
                        Recomp.TailJump(ctx, target_56, from_lr_7);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_55 & 1u) << 5), 0xFF);
            return;

            L0x0200aa38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 3, true);
            // Masks the first argument with 31. Zero means the address is a multiple of 32 and
            // setup continues. For example, 0x02200020 passes, while 0x02200004 gives 4 and takes
            // the status-6 exit.
            ctx.R0 = 31u;
            uint and_57 = ctx.R0 & ctx.R6;
            ctx.N = ((int)and_57) < 0;
            ctx.Z = (and_57 == 0);
            if(ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa4au, true);
                goto L0x0200aa4a;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa20u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200aa45u;
            Recomp.PushActiveCall(0x0200aa44u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa44u))
                return;

            L0x0200aa44:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 3, true);
            ctx.R13 = ctx.R13 + 16u;
            // Status 6 for an unaligned first argument. JumpError would name 0x0200aa48.
            uint r0_58 = 6u;
            ctx.N = ((int)r0_58) < 0;
            ctx.Z = (r0_58 == 0);
            ctx.R0 = r0_58;
            uint r13_59 = ctx.R13;
            uint ea_60 = r13_59;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_60);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_60 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_60 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_60 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_60 + 16u);
            uint v_addr_61 = NTRModern.ARM9.Memory.Read32(ea_60 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_60, 6, false);
            ctx.R13 = r13_59 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_61, (v_addr_61 & 1u) != 0);
            if((v_addr_61 & ~1u) != from_lr_7)
            {
                switch(v_addr_61 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_61 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_61 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa48u, v_addr_61);
                        uint target_62 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_61);
                        Recomp.TailJump(ctx, target_62, from_lr_7);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_61 & 1u) << 5), 0xFF);
            return;

            L0x0200aa4a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 2, true);
            // FUN_02005F30 is called with no registers set for it. R0 still holds 31 from the
            // alignment test.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02005f30u, true);
            ctx.R14 = 0x0200aa4fu;
            Recomp.PushActiveCall(0x0200aa4eu);
            Funcs.FUN_02005F30(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa4eu))
                return;

            L0x0200aa4e:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 5, true);
            // Calls FUN_0200602C with 10 and 1. R7 also gets 1 here, and the code reads it again
            // after later calls: as the fifth argument and as the base for the header sizes.
            ctx.R0 = 10u;
            ctx.R1 = 1u;
            uint r7_63 = 1u;
            ctx.N = ((int)r7_63) < 0;
            ctx.Z = (r7_63 == 0);
            ctx.R7 = r7_63;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200602cu, true);
            ctx.R14 = 0x0200aa59u;
            Recomp.PushActiveCall(0x0200aa58u);
            Funcs.FUN_0200602C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa58u))
                return;

            L0x0200aa58:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 2, true);
            uint r0_64 = ctx.R0;
            uint imm_65 = 0u;
            uint sub_66 = r0_64 - imm_65;
            ctx.N = ((int)sub_66) < 0;
            ctx.Z = (sub_66 == 0);
            ctx.C = r0_64 >= imm_65;
            ctx.V = ((int)((r0_64 ^ imm_65) & (r0_64 ^ sub_66))) < 0;
            // A nonzero result from FUN_0200602C continues setup. Zero leads to the status-4 exit.
            if(!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aa68u, true);
                goto L0x0200aa68;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa40u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa60u, 1, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200aa63u;
            Recomp.PushActiveCall(0x0200aa62u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa62u))
                return;

            L0x0200aa62:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa60u, 3, true);
            ctx.R13 = ctx.R13 + 16u;
            // Status 4 is used only on this path, where FUN_0200602C returned zero. JumpError
            // would name 0x0200aa66.
            uint r0_67 = 4u;
            ctx.N = ((int)r0_67) < 0;
            ctx.Z = (r0_67 == 0);
            ctx.R0 = r0_67;
            uint r13_68 = ctx.R13;
            uint ea_69 = r13_68;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_69);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_69 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_69 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_69 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_69 + 16u);
            uint v_addr_70 = NTRModern.ARM9.Memory.Read32(ea_69 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_69, 6, false);
            ctx.R13 = r13_68 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_70, (v_addr_70 & 1u) != 0);
            if((v_addr_70 & ~1u) != from_lr_7)
            {
                switch(v_addr_70 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_70 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_70 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200aa66u, v_addr_70);
                        uint target_71 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_70);
                        Recomp.TailJump(ctx, target_71, from_lr_7);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_70 & 1u) << 5), 0xFF);
            return;

            L0x0200aa68:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa60u, 4, true);
            // Calls FUN_02003B80 with the first argument and the third argument reloaded from
            // sp+8.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint r6_72 = ctx.R6;
            uint imm_73 = 0u;
            uint add_74 = r6_72 + imm_73;
            ctx.N = ((int)add_74) < 0;
            ctx.Z = (add_74 == 0);
            ctx.C = add_74 < r6_72;
            ctx.V = ((int)((r6_72 ^ add_74) & (imm_73 ^ add_74))) < 0;
            ctx.R0 = add_74;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003b80u, false);
            ctx.R14 = 0x0200aa71u;
            Recomp.PushActiveCall(0x0200aa70u);
            Funcs.FUN_02003B80(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa70u))
                return;

            L0x0200aa70:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa60u, 8, true);
            // Puts R7 (1) into the stack slot at sp+0, where FUN_02004D50 finds its fifth
            // argument.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
            // FUN_02004D50 gets the second argument, the first argument, 0, the third argument,
            // and the 1 on the stack. R5 is cleared here and is used as zero after the call.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint r6_75 = ctx.R6;
            uint imm_76 = 0u;
            uint add_77 = r6_75 + imm_76;
            ctx.C = add_77 < r6_75;
            ctx.V = ((int)((r6_75 ^ add_77) & (imm_76 ^ add_77))) < 0;
            ctx.R1 = add_77;
            ctx.R2 = 0u;
            uint r5_78 = 0u;
            ctx.N = ((int)r5_78) < 0;
            ctx.Z = (r5_78 == 0);
            ctx.R5 = r5_78;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004d50u, true);
            ctx.R14 = 0x0200aa81u;
            Recomp.PushActiveCall(0x0200aa80u);
            Funcs.FUN_02004D50(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aa80u))
                return;

            L0x0200aa80:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aa80u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aaa0u, 6, true);
            // Shifting R7 (1) left by 9 gives 512. R6 is stored at 0x021166b0, and the block's
            // first word becomes R6+512.
            ctx.R0 = ctx.R7 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4u, ctx.R6);
            ctx.R0 = ctx.R6 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            // Each field is read back through the pointer at 0x021166b0 and then extended. 3<<8
            // adds 768, so the word at +4 becomes R6+1280. 1<<11 adds 2048, so the word at +12
            // becomes R6+3328. R7 becomes 256 and is added on top, so the word at +16 becomes
            // R6+3584. For R6 = 0x02200000 the four words are 0x02200200, 0x02200500, 0x02200D00
            // and 0x02200E00.
            ctx.R0 = 3u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R0 = ctx.R0 << 8;
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 4u, ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            ctx.R0 = ctx.R7 << 11;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
            // The add of 255 is what turns R7 from 1 into 256 for the last field.
            ctx.R7 = ctx.R7 + 255u;
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 12u, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
            uint r0_79 = ctx.R0;
            uint r7_80 = ctx.R7;
            uint add_81 = r0_79 + r7_80;
            ctx.N = ((int)add_81) < 0;
            ctx.Z = (add_81 == 0);
            ctx.C = add_81 < r0_79;
            ctx.V = ((int)((r0_79 ^ add_81) & (r7_80 ^ add_81))) < 0;
            ctx.R0 = add_81;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 16u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200afd8u, true);
            ctx.R14 = 0x0200aaadu;
            Recomp.PushActiveCall(0x0200aaacu);
            Funcs.FUN_0200AFD8(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aaacu))
                return;

            L0x0200aaac:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aaa0u, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aac0u, 3, true);
            // 83 shifted left by 2 gives the offset 332. The second argument's low halfword goes
            // to offset 20, R5 (0) goes to the word at 332, and a zero halfword goes to offset
            // 336.
            ctx.R2 = 83u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            ctx.R2 = ctx.R2 << 2;
            NTRModern.ARM9.Memory.Write16(ctx.R1 + 20u, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R5);
            ctx.R0 = ctx.R2 + 4u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            // R2 becomes 332-64 = 268, the base offset of the second array cleared by the loop. R0
            // is set to 0 as the value the loop writes.
            ctx.R2 = ctx.R2 - 64u;
            NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R5);
            ctx.R0 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aad8u, true);
            goto L0x0200aad8;

            // Loop body: writes R0 (0) to the word at offset 204+4*R5 and to the word at offset
            // 268+4*R5. After 16 passes, offsets 204 through 267 and 268 through 331 are all
            // cleared, ending right before the word at 332.
            L0x0200aac6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aac0u, 9, true);
            // The loop's back edge enters here, so pending events are checked on every pass.
            Recomp.NoteBlock(ctx, 0x0200aac6u);
            if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200aac6u);

            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            ctx.R3 = ctx.R5 << 2;
            ctx.R1 = ctx.R1 + ctx.R3;
            ctx.R1 = ctx.R1 + 204u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4u);
            // R5 is incremented between the two stores. The second store still uses R3, which
            // holds the old index times 4.
            ctx.R5 = ctx.R5 + 1u;
            ctx.R1 = ctx.R1 + ctx.R3;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);

            L0x0200aad8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aac0u, 2, true);
            // A signed less-than test (N differs from V) repeats the loop while R5 is below 16. At
            // R5=15, 15-16 gives N set and V clear, so the loop continues. At 16 the result is 0
            // and the loop stops. This compare updates only N, C and V, and the branch reads only
            // N and V.
            uint r5_82 = ctx.R5;
            uint imm_83 = 16u;
            uint sub_84 = r5_82 - imm_83;
            ctx.N = ((int)sub_84) < 0;
            ctx.C = r5_82 >= imm_83;
            ctx.V = ((int)((r5_82 ^ imm_83) & (r5_82 ^ sub_84))) < 0;
            if(ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aac6u, true);
                goto L0x0200aac6;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aac0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aae0u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab30u);
            // After the clearing loop, FUN_020037F4 is called with 0x021166c4, 0x021166e4 and 10.
            ctx.R0 = 0x021166c4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab34u);
            ctx.R1 = 0x021166e4u;
            uint r2_85 = 10u;
            ctx.N = ((int)r2_85) < 0;
            ctx.Z = (r2_85 == 0);
            ctx.R2 = r2_85;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020037f4u, true);
            ctx.R14 = 0x0200aae7u;
            Recomp.PushActiveCall(0x0200aae6u);
            Funcs.FUN_020037F4(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aae6u))
                return;

            L0x0200aae6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aae0u, 6, true);
            // Sets up the second loop. R6 = 2<<14 = 0x8000, R5 = 0 as the index, R4 = 0x02116760
            // as the table base, and R7 = 2. The loop is entered at its test.
            ctx.R6 = 2u;
            ctx.R5 = 0u;
            ctx.R6 = ctx.R6 << 14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab38u);
            ctx.R4 = 0x02116760u;
            ctx.R7 = 2u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200ab0cu, true);
            goto L0x0200ab0c;

            L0x0200aaf2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aae0u, 6, true);
            // The back edge of the ten-entry loop lands here, so events are checked once per
            // entry.
            Recomp.NoteBlock(ctx, 0x0200aaf2u);
            if(NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200aaf2u);

            // Entry R5 starts at R4 + R5*256. Only the low 16 bits of R6 (0x8000) are stored in
            // the entry's first halfword. For example, entry 9 begins at 0x02116760 + 0x900 =
            // 0x02117060.
            ctx.R0 = ctx.R5 << 8;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R4 + ctx.R0;
            // Calls FUN_02003B9C with the entry address and 2, copied from R7 by an add of zero
            // with flags.
            uint r7_86 = ctx.R7;
            uint imm_87 = 0u;
            uint add_88 = r7_86 + imm_87;
            ctx.N = ((int)add_88) < 0;
            ctx.Z = (add_88 == 0);
            ctx.C = add_88 < r7_86;
            ctx.V = ((int)((r7_86 ^ add_88) & (imm_87 ^ add_88))) < 0;
            ctx.R1 = add_88;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003b9cu, false);
            ctx.R14 = 0x0200aaffu;
            Recomp.PushActiveCall(0x0200aafeu);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200aafeu))
                return;

            L0x0200aafe:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200aae0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab00u, 5, true);
            // The entry address is rebuilt from R4 and R5 because the call above may have changed
            // R0 and R1. FUN_02003808 then gets 0x021166c4, that entry, and 1.
            ctx.R1 = ctx.R5 << 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab30u);
            ctx.R0 = 0x021166c4u;
            uint r4_89 = ctx.R4;
            uint r1_90 = ctx.R1;
            uint add_91 = r4_89 + r1_90;
            ctx.C = add_91 < r4_89;
            ctx.V = ((int)((r4_89 ^ add_91) & (r1_90 ^ add_91))) < 0;
            ctx.R1 = add_91;
            uint r2_92 = 1u;
            ctx.N = ((int)r2_92) < 0;
            ctx.Z = (r2_92 == 0);
            ctx.R2 = r2_92;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02003808u, true);
            ctx.R14 = 0x0200ab0bu;
            Recomp.PushActiveCall(0x0200ab0au);
            Funcs.FUN_02003808(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ab0au))
                return;

            L0x0200ab0a:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab00u, 1, true);
            // Moves to the next entry. The test below runs for indices 0 through 9 and stops when
            // R5 reaches 10.
            ctx.R5 = ctx.R5 + 1u;

            L0x0200ab0c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab00u, 2, true);
            // Same signed less-than pattern as the first loop, with a limit of 10 instead of 16.
            uint r5_93 = ctx.R5;
            uint imm_94 = 10u;
            uint sub_95 = r5_93 - imm_94;
            ctx.N = ((int)sub_95) < 0;
            ctx.C = r5_93 >= imm_94;
            ctx.V = ((int)((r5_93 ^ imm_94) & (r5_93 ^ sub_95))) < 0;
            if(ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200aaf2u, true);
                goto L0x0200aaf2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab00u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab3cu);
            // FUN_02005FE0 gets 10 and 0x0200ad39. Like the return addresses stored in R14 here,
            // 0x0200ad39 has bit 0 set.
            ctx.R1 = 0x0200ad39u;
            uint r0_96 = 10u;
            ctx.N = ((int)r0_96) < 0;
            ctx.Z = (r0_96 == 0);
            ctx.R0 = r0_96;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02005fe0u, true);
            ctx.R14 = 0x0200ab19u;
            Recomp.PushActiveCall(0x0200ab18u);
            Funcs.FUN_02005FE0(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ab18u))
                return;

            L0x0200ab18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab00u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab20u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0200ab2cu);
            // Writes 1 to the halfword tested at the start. This halfword is what sends later
            // calls to the status-3 exit.
            ctx.R0 = 0x021166acu;
            uint r1_97 = 1u;
            ctx.N = ((int)r1_97) < 0;
            ctx.Z = (r1_97 == 0);
            ctx.R1 = r1_97;
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Reloads FUN_02004984's result, because the earlier calls overwrote R0, and passes it
            // to FUN_02004998 as on every other exit.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200ab25u;
            Recomp.PushActiveCall(0x0200ab24u);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ab24u))
                return;

            L0x0200ab24:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x0200ab20u, 3, true);
            // Success status 0. It is set before the frame is dropped, and the pop below does not
            // touch R0.
            uint r0_98 = 0u;
            ctx.N = ((int)r0_98) < 0;
            ctx.Z = (r0_98 == 0);
            ctx.R0 = r0_98;
            ctx.R13 = ctx.R13 + 16u;
            uint r13_99 = ctx.R13;
            uint ea_100 = r13_99;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ea_100);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ea_100 + 4u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(ea_100 + 8u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(ea_100 + 12u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(ea_100 + 16u);
            uint v_addr_101 = NTRModern.ARM9.Memory.Read32(ea_100 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ea_100, 6, false);
            ctx.R13 = r13_99 + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(v_addr_101, (v_addr_101 & 1u) != 0);
            // Same return dispatch as the other exits, except that JumpError would name the pop at
            // 0x0200ab28.
            if((v_addr_101 & ~1u) != from_lr_7)
            {
                switch(v_addr_101 & ~1u)
                {
                    case 0x0200aa02u:
                        goto L0x0200aa02;
                    case 0x0200aa10u:
                        goto L0x0200aa10;
                    case 0x0200aa26u:
                        goto L0x0200aa26;
                    case 0x0200aa38u:
                        goto L0x0200aa38;
                    case 0x0200aa4au:
                        goto L0x0200aa4a;
                    case 0x0200aa68u:
                        goto L0x0200aa68;
                    case 0x0200aac6u:
                        goto L0x0200aac6;
                    case 0x0200aad8u:
                        goto L0x0200aad8;
                    case 0x0200aaf2u:
                        goto L0x0200aaf2;
                    case 0x0200ab0cu:
                        goto L0x0200ab0c;
                    default:
                        if((v_addr_101 & 0xFFFFFFFEu) >= 0x0200a9e2u && (v_addr_101 & 0xFFFFFFFEu) < 0x0200ab40u)
                            throw Recomp.JumpError("FUN_0200A9E0", 0x0200ab28u, v_addr_101);
                        uint target_102 = ctx.R14;
                        Recomp.IndirectJump(ctx, v_addr_101);
                        Recomp.TailJump(ctx, target_102, from_lr_7);
                        break;
                }
            }
            // This exit has the same effect as the other exits, setting CPSR's Thumb bit from the
            // popped address. Control then falls off the method's end instead of reaching an
            // explicit return.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((v_addr_101 & 1u) << 5), 0xFF);
        }
    }
}
