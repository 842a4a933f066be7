/*
 * Emulates one ARM7 routine on a RecompContext. It saves R3, R4, R5 and the link register on the
 * emulated stack, then reads a 16-bit state value through a pointer stored at 0x027F39E4 and
 * branches on whether that value is 1, 2 or 3. For state 1, it calls FUN_027ECB04 on the halfword
 * at R0+2 and sorts the result into 64, 48 or any other value. States 2 and 3 check another
 * halfword against 64 and may run a chain of four calls. Normal paths end in a shared epilogue
 * that restores the saved registers and returns. Each call records its return address, so when a
 * pending resume is set, the next entry jumps straight to the matching label.
 */
using LibRecomp;
using NTRModern.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Memory;
using Recomp = LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Entry:  0x027F3908
        public static void FUN_027F3908(RecompContext ctx)
        {
            NoteEntry(0x027F3908);
            // Caller's return address with bit 0 (the Thumb flag) cleared; the epilogue compares
            // the popped link register against it to tell a plain return from a jump back into
            // this routine.
            uint ret = ctx.R14 & ~1u;
            // When a pending resume is recorded, the first address it matches picks the label to
            // continue at, skipping the prologue and relying on the frame still being on the
            // emulated stack; with no match, execution starts fresh.
            if (HasPendingResume) {
                if (TakePendingResume(0x027F393C)) goto LAB_027F393C;
                if (TakePendingResume(0x027F3944)) goto RESUME_027F3944;
                if (TakePendingResume(0x027F395C)) goto RESUME_027F395C;
                if (TakePendingResume(0x027F3968)) goto RESUME_027F3968;
                if (TakePendingResume(0x027F3970)) goto RESUME_027F3970;
                if (TakePendingResume(0x027F3974)) goto LAB_027F3974;
                if (TakePendingResume(0x027F3988)) goto RESUME_027F3988;
                if (TakePendingResume(0x027F398C)) goto LAB_027F398C;
                if (TakePendingResume(0x027F3994)) goto LAB_027F3994;
                if (TakePendingResume(0x027F39A0)) goto RESUME_027F39A0;
                if (TakePendingResume(0x027F39A4)) goto LAB_027F39A4;
                if (TakePendingResume(0x027F39BC)) goto RESUME_027F39BC;
                if (TakePendingResume(0x027F39CC)) goto RESUME_027F39CC;
                if (TakePendingResume(0x027F39D0)) goto RESUME_027F39D0;
                if (TakePendingResume(0x027F39DC)) goto LAB_027F39DC;
            }
            // Charges the whole entry block up front, then lets the scheduler run any due events
            // before memory is touched.
            Scheduler.Cycles += 58;
            NoteBlock(ctx, 0x027F3908);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F3908);
            // Pushes R3, R4, R5 and R14 as four consecutive words at R13-16 and lowers R13 by 16,
            // like an ARM STMFD; e.g. R13 = 0x0380FF00 stores at 0x0380FEF0..0x0380FEFC. The
            // epilogue pops the same words, so R13 must match between the two.
            uint r13_1 = ctx.R13;
            var addr1 = r13_1 - 16;
            Write32(addr1, ctx.R3);
            Write32(addr1 + 4, ctx.R4);
            Write32(addr1 + 8, ctx.R5);
            Write32(addr1 + 12, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(addr1, 4);
            ctx.R13 = r13_1 - 16;
            // Loads a pointer from the word at 0x027F39E4 and dereferences it; R4 keeps the
            // incoming R0 as the base for later offsets +2, +30 and +44.
            ctx.R1 = Word(0x027F39E4);
            ctx.R4 = ctx.R0;
            ctx.R0 = Word(ctx.R1);
            ctx.R5 = Halfword(ctx.R4 + 2);
            // R1 = base + 0x344 stays live into LAB_027F39A4, which reads the halfword at R1+8 and
            // later passes R1+130, so nothing on that path may change R1 first.
            ctx.R1 = ctx.R0 + 0x344;
            ctx.R0 = Halfword(ctx.R1 + 12);
            uint r0_17 = ctx.R0;
            uint r12_19 = 1;
            // Each compare block reproduces an ARM CMP, setting N, Z, C and V from R0 minus a
            // constant; the branches after it test only Z.
            uint tmp27 = r0_17 - r12_19;
            ctx.N = (int)tmp27 < 0;
            ctx.Z = tmp27 == 0;
            ctx.C = r0_17 >= r12_19;
            ctx.V = (int)((r0_17 ^ r12_19)
                & (r0_17 ^ tmp27)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F393C;
            }
            Scheduler.Cycles += 12;
            uint r0_25 = ctx.R0;
            uint r12_31 = 2;
            uint tmp39 = r0_25 - r12_31;
            ctx.N = (int)tmp39 < 0;
            ctx.Z = tmp39 == 0;
            ctx.C = r0_25 >= r12_31;
            ctx.V = (int)((r0_25 ^ r12_31)
                & (r0_25 ^ tmp39)) < 0;
            // The second compare runs only when R0 isn't 2, so Z ends up set for 2 or 3: R0 = 3
            // gives 3-2 = 1, then 3-3 = 0, and branches to LAB_027F39A4; R0 = 0 or 4 falls to the
            // epilogue.
            if (!ctx.Z) {
                uint r0_29 = ctx.R0;
                uint r12_35 = 3;
                uint tmp43 = r0_29 - r12_35;
                ctx.N = (int)tmp43 < 0;
                ctx.Z = tmp43 == 0;
                ctx.C = r0_29 >= r12_35;
                ctx.V = (int)((r0_29 ^ r12_35)
                    & (r0_29 ^ tmp43)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F39A4;
            }
            // Any other state value, including 0, does nothing beyond saving and restoring
            // registers.
            Scheduler.Cycles += 4 + 22;
            goto LAB_027F39DC;
        LAB_027F393C:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F3944;
            // Every call follows this pattern: set R14 to the return address, register it as the
            // active call, call, then unregister. If the callee left unwinding in progress and
            // this address isn't where to resume, the method returns at once without popping its
            // frame.
            Recomp.PushActiveCall(0x027F3944);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3944)) return;
        RESUME_027F3944:
            Scheduler.Cycles += 8;
            // R0 is FUN_027ECB04's result; 64 leads to the three calls below, anything else to
            // LAB_027F3974.
            uint r0_35 = ctx.R0;
            uint r12_40 = 64;
            uint tmp47 = r0_35 - r12_40;
            ctx.N = (int)tmp47 < 0;
            ctx.Z = tmp47 == 0;
            ctx.C = r0_35 >= r12_40;
            ctx.V = (int)((r0_35 ^ r12_40)
                & (r0_35 ^ tmp47)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F3974;
            }
            Scheduler.Cycles += 16;
            // Shifting a uint left then right by 16 keeps only the low 16 bits, so R5 = 0x00012345
            // would pass 0x2345.
            ctx.R0 = ctx.R5 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R1 = 48;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F395C;
            Recomp.PushActiveCall(0x027F395C);
            Funcs.FUN_027EC764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F395C)) return;
        RESUME_027F395C:
            Scheduler.Cycles += 14;
            // FUN_027EE90C takes R0 = R4+30 and R1 = the halfword at R4+44; the same pair is
            // rebuilt before its second call at the end of the state 2/3 path.
            ctx.R1 = Halfword(ctx.R4 + 44);
            ctx.R0 = ctx.R4 + 30;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F3968;
            Recomp.PushActiveCall(0x027F3968);
            Funcs.FUN_027EE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3968)) return;
        RESUME_027F3968:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F3970;
            Recomp.PushActiveCall(0x027F3970);
            Funcs.FUN_027F17E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3970)) return;
        RESUME_027F3970:
            Scheduler.Cycles += 4 + 22;
            goto LAB_027F39DC;
        LAB_027F3974:
            Scheduler.Cycles += 16;
            uint r0_68 = ctx.R0;
            uint r12_73 = 48;
            uint tmp80 = r0_68 - r12_73;
            ctx.N = (int)tmp80 < 0;
            ctx.Z = tmp80 == 0;
            ctx.C = r0_68 >= r12_73;
            ctx.V = (int)((r0_68 ^ r12_73)
                & (r0_68 ^ tmp80)) < 0;
            // These assignments come after the compare and leave the flags alone, so both
            // FUN_027F20F4 (result 48) and FUN_027F28FC (any other result, plus R2 = 1) receive R0
            // = R4+30 and R1 = 7.
            ctx.R0 = ctx.R4 + 30;
            ctx.R1 = 7;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F398C;
            }
            Scheduler.Cycles += 4 + 22;
            ctx.R14 = 0x027F3988;
            Recomp.PushActiveCall(0x027F3988);
            Funcs.FUN_027F20F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3988)) return;
        RESUME_027F3988:
            Scheduler.Cycles += 4 + 22;
            goto LAB_027F3994;
        LAB_027F398C:
            Scheduler.Cycles += 8;
            ctx.R2 = 1;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F3994;
            Recomp.PushActiveCall(0x027F3994);
            Funcs.FUN_027F28FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3994)) return;
        // Both branches join here and test the callee's R0: non-zero calls FUN_027F1AEC, zero goes
        // straight to the epilogue.
        LAB_027F3994:
            Scheduler.Cycles += 8;
            uint r0_86 = ctx.R0;
            uint r12_93 = 0;
            uint tmp100 = r0_86 - r12_93;
            ctx.N = (int)tmp100 < 0;
            ctx.Z = tmp100 == 0;
            ctx.C = r0_86 >= r12_93;
            ctx.V = (int)((r0_86 ^ r12_93)
                & (r0_86 ^ tmp100)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F39DC;
            }
            Scheduler.Cycles += 4 + 22;
            ctx.R14 = 0x027F39A0;
            Recomp.PushActiveCall(0x027F39A0);
            Funcs.FUN_027F1AEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F39A0)) return;
        RESUME_027F39A0:
            Scheduler.Cycles += 4 + 22;
            goto LAB_027F39DC;
        LAB_027F39A4:
            Scheduler.Cycles += 14;
            // R1 still holds base+0x344 from the prologue; the halfword at offset 8 must equal 64
            // to continue.
            ctx.R0 = Halfword(ctx.R1 + 8);
            uint r0_105 = ctx.R0;
            uint r12_111 = 64;
            uint tmp118 = r0_105 - r12_111;
            ctx.N = (int)tmp118 < 0;
            ctx.Z = tmp118 == 0;
            ctx.C = r0_105 >= r12_111;
            ctx.V = (int)((r0_105 ^ r12_111)
                & (r0_105 ^ tmp118)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F39DC;
            }
            // FUN_027EAFF8 gets R0 = R4+30 and R1 = base+0x344+130. A zero result ends the
            // routine; otherwise FUN_037F9104 (with R0 = 48), FUN_027EABCC and FUN_027EE90C follow
            // in that order.
            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R4 + 30;
            ctx.R1 = ctx.R1 + 130;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F39BC;
            Recomp.PushActiveCall(0x027F39BC);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F39BC)) return;
        RESUME_027F39BC:
            Scheduler.Cycles += 8;
            uint r0_125 = ctx.R0;
            uint r12_130 = 0;
            uint tmp137 = r0_125 - r12_130;
            ctx.N = (int)tmp137 < 0;
            ctx.Z = tmp137 == 0;
            ctx.C = r0_125 >= r12_130;
            ctx.V = (int)((r0_125 ^ r12_130)
                & (r0_125 ^ tmp137)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto LAB_027F39DC;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 48;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027F39CC;
            Recomp.PushActiveCall(0x027F39CC);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F39CC)) return;
        RESUME_027F39CC:
            Scheduler.Cycles += 4 + 22;
            ctx.R14 = 0x027F39D0;
            Recomp.PushActiveCall(0x027F39D0);
            Funcs.FUN_027EABCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F39D0)) return;
        RESUME_027F39D0:
            Scheduler.Cycles += 14;
            ctx.R1 = Halfword(ctx.R4 + 44);
            ctx.R0 = ctx.R4 + 30;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F39DC;
            Recomp.PushActiveCall(0x027F39DC);
            Funcs.FUN_027EE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F39DC)) return;
        LAB_027F39DC:
            uint r14_140, target;
            do {
                // Restores R3, R4, R5 and R14 from the four words at R13 and raises R13 by 16,
                // undoing the prologue push.
                Scheduler.Cycles += 10;
                uint r13_138 = ctx.R13;
                uint r13_138_1 = r13_138;
                ctx.R3 = Read32(r13_138_1);
                ctx.R4 = Read32(r13_138_1 + 4);
                ctx.R5 = Read32(r13_138_1 + 8);
                ctx.R14 = Read32(r13_138_1 + 12);
                Scheduler.Cycles -= SequentialSaving(r13_138_1, 4);
                ctx.R13 = r13_138 + 16;
                r14_140 = ctx.R14;
                Scheduler.Cycles += JumpCycles(r14_140, (r14_140 & 1u) != 0);
                // A popped address equal to ret is the normal return; anything else is treated as
                // a jump target.
                if ((r14_140 & ~1u) == ret) goto RETURN_TO_CALLER;
                target = r14_140 & ~1u;
                // Targets matching a label here re-enter at that label, and 0x027F39DC repeats the
                // pop, so each extra pass removes another 16 bytes from the stack. Unmatched
                // targets up to 0x027F398C leave the loop via break.
                if (target <= 0x027F398C) {
                    switch (target) {
                        case 0x027F393C: goto LAB_027F393C;
                        case 0x027F3974: goto LAB_027F3974;
                        case 0x027F398C: goto LAB_027F398C;
                    }
                    break;
                }
                switch (target) {
                    case 0x027F3994: goto LAB_027F3994;
                    case 0x027F39A4: goto LAB_027F39A4;
                }
            } while (target == 0x027F39DC);
            // The unsigned subtraction maps 0x027F390A..0x027F39E3 onto 0..217. For example,
            // 0x027F3910 gives 6 and throws, since it lies inside this routine without being a
            // label. Any address below 0x027F390A wraps to a huge value and goes on to the
            // indirect jump.
            if ((r14_140 & ~1u) - 0x027F390A < 218)
                throw Recomp.JumpError("FUN_027F3908", 0x027F39E0, r14_140);
            // Targets outside this routine run through IndirectJump; TailJump then gets the link
            // register as it stood before that jump, together with ret.
            uint savedLr = ctx.R14;
            Recomp.IndirectJump(ctx, r14_140);
            Recomp.TailJump(ctx, savedLr, ret);
        // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, so execution continues in the
        // mode the return address names; 0xFF is WriteCPSR's second argument.
        RETURN_TO_CALLER:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5))
                | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }

}
