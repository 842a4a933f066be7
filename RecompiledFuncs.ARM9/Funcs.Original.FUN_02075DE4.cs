/*
 * Recompiled Thumb routine that saves R3-R7 and LR in a 24-byte frame, keeps its R1 and R0
 * arguments in R4 and R5, and calls FUN_02075D08 and then FUN_02019D10. If the word at
 * 0x0219E6D0+36 is negative, it is rebuilt through FUN_0202D894, FUN_0202E0AC and FUN_020187F4,
 * using the address 0x0219E654, and stored back. Next, when the halfword at R4+10 is below that
 * word, FUN_0202E128 and FUN_0202E19C are called with a scale of 14. The routine then pops the
 * frame and returns.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static unsafe partial class Original {
        public static void FUN_02075DE4(RecompContext ctx) {
            Recomp.NoteEntry(0x0207_5DE4);
            // Bit 0 of LR only marks Thumb state, so it is cleared here. The epilogue compares the
            // popped address against this value to tell a normal return from any other jump.
            uint return_addr = ctx.R14 & ~1u;
            // On a resumed run, control goes straight to the label after the call whose return
            // address is pending, skipping the prologue; for example, 0x02075E0E resumes after
            // FUN_0202D894.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207_5DF0)) goto resume_0;
                if (Recomp.TakePendingResume(0x0207_5DF8)) goto resume_1;
                if (Recomp.TakePendingResume(0x0207_5E0E)) goto resume_2;
                if (Recomp.TakePendingResume(0x0207_5E14)) goto resume_3;
                if (Recomp.TakePendingResume(0x0207_5E1A)) goto resume_4;
                if (Recomp.TakePendingResume(0x0207_5E22)) goto resume_5;
                if (Recomp.TakePendingResume(0x0207_5E36)) goto resume_6;
                if (Recomp.TakePendingResume(0x0207_5E40)) goto resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5DE0, 6, true);
            Recomp.NoteBlock(ctx, 0x0207_5DE4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207_5DE4);
            uint sp = ctx.R13;
            {
                // Pushes six words, from SP-24 up to SP-4, with the lowest register at the lowest
                // address; the epilogue pops them in the same order.
                uint _ea = sp - 24;
                Write32(_ea, ctx.R3);
                Write32(_ea + 4, ctx.R4);
                Write32(_ea + 8, ctx.R5);
                Write32(_ea + 12, ctx.R6);
                Write32(_ea + 16, ctx.R7);
                Write32(_ea + 20, ctx.R14);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 24, 6, true);
            ctx.R13 = sp - 24;
            // From here on R4 holds the second argument and R5 the first; R0 and R1 are reloaded
            // before every call below.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            uint u1 = ctx.R4;
            uint u2 = 0;
            // Adding zero is a flag-setting copy: R0 gets R4, and C and V always come out false.
            uint u4 = u1 + u2;
            ctx.N = (int)u4 < 0;
            ctx.Z = u4 == 0;
            ctx.C = u4 < u1;
            ctx.V = ((u1 ^ u4) & (u2 ^ u4)) >> 31 != 0;
            ctx.R0 = u4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5D08, true);
            // LR gets the call site plus one so the callee returns in Thumb state, and the
            // active-call push and pop bracket the call with that same site.
            ctx.R14 = 0x0207_5DF1;
            Recomp.PushActiveCall(0x0207_5DF0);
            Funcs.FUN_02075D08(ctx);
            Recomp.PopActiveCall();
            // During an unwind, execution carries on here only if the unwind targets this call
            // site; otherwise the method returns with the frame still on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5DF0)) return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5DE0, 4, true);
            // FUN_02019D10 gets R0 pointing at the lowest frame word, the slot holding the saved
            // R3, and R1 = 1.
            ctx.R0 = ctx.R13;
            uint u9 = 1;
            ctx.N = (int)u9 < 0;
            ctx.Z = u9 == 0;
            ctx.R1 = u9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201_9D10, true);
            ctx.R14 = 0x0207_5DF9;
            Recomp.PushActiveCall(0x0207_5DF8);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5DF8)) return;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5DE0, 4, true) + CPUTiming.FetchCycles(0x0207_5E00, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5E44);
            ctx.R6 = 0x0219_E6D0;
            // R4 becomes the zero-extended halfword at offset 10 of the object in R4, so it lies
            // in 0..65535.
            ctx.R4 = Loads.Halfword(ctx.R4 + 10);
            ctx.R0 = Loads.Word(ctx.R6 + 36);
            uint u16 = ctx.R0;
            uint u17 = 0;
            uint u19 = u16 - u17;
            ctx.N = (int)u19 < 0;
            ctx.V = ((u16 ^ u17) & (u16 ^ u19)) >> 31 != 0;
            // Comparing with zero leaves V false, so N == V means the stored word is zero or
            // positive and the rebuild is skipped; only a negative word, such as -1, falls
            // through.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5E22, true);
                goto resume_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E00, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5E48);
            // On the rebuild path R7 keeps 0x0219E654 across the next three calls, and
            // FUN_0202D894 gets that address, the word at offset 40, and 0.
            ctx.R7 = 0x0219_E654;
            ctx.R1 = Loads.Word(ctx.R6 + 40);
            uint u20 = ctx.R7;
            uint u21 = 0;
            uint u23 = u20 + u21;
            ctx.C = u23 < u20;
            ctx.V = ((u20 ^ u23) & (u21 ^ u23)) >> 31 != 0;
            ctx.R0 = u23;
            uint u24 = 0;
            ctx.N = (int)u24 < 0;
            ctx.Z = u24 == 0;
            ctx.R2 = u24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_D894, true);
            ctx.R14 = 0x0207_5E0F;
            Recomp.PushActiveCall(0x0207_5E0E);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E0E)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E00, 3, true);
            uint u27 = ctx.R7;
            uint u28 = 0;
            uint u30 = u27 + u28;
            ctx.N = (int)u30 < 0;
            ctx.Z = u30 == 0;
            ctx.C = u30 < u27;
            ctx.V = ((u27 ^ u30) & (u28 ^ u30)) >> 31 != 0;
            ctx.R0 = u30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E0AC, true);
            ctx.R14 = 0x0207_5E15;
            Recomp.PushActiveCall(0x0207_5E14);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E14)) return;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E00, 3, true);
            uint u31 = 14;
            ctx.N = (int)u31 < 0;
            ctx.Z = u31 == 0;
            ctx.R1 = u31;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201_87F4, false);
            ctx.R14 = 0x0207_5E1B;
            Recomp.PushActiveCall(0x0207_5E1A);
            // FUN_020187F4 gets the result of FUN_0202E0AC in R0 and 14 in R1, and its own result
            // is what is stored below.
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E1A)) return;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E00, 3, true) + CPUTiming.FetchCycles(0x0207_5E20, 1, true);
            {
                uint _ea = ctx.R6 + 36;
                Write32(_ea, ctx.R0);
            }
            uint u32 = ctx.R7;
            uint u33 = 0;
            uint u35 = u32 + u33;
            ctx.N = (int)u35 < 0;
            ctx.Z = u35 == 0;
            ctx.C = u35 < u32;
            ctx.V = ((u32 ^ u35) & (u33 ^ u35)) >> 31 != 0;
            ctx.R0 = u35;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E0AC, true);
            ctx.R14 = 0x0207_5E23;
            Recomp.PushActiveCall(0x0207_5E22);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E22)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5E44);
            ctx.R0 = 0x0219_E6D0;
            // The word is re-read from memory, so both paths compare against whatever is stored
            // now.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint u38 = ctx.R4;
            uint u39 = ctx.R0;
            uint u41 = u38 - u39;
            ctx.N = (int)u41 < 0;
            ctx.Z = u41 == 0;
            ctx.C = u38 >= u39;
            ctx.V = ((u38 ^ u39) & (u38 ^ u41)) >> 31 != 0;
            // This tests signed R4 minus the stored word. With a stored 5, R4 = 3 gives -2, with N
            // set and V clear, and falls through to the copy; R4 = 5 gives 0 and jumps to the
            // epilogue.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5E40, true);
                goto resume_7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E20, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5E48);
            ctx.R6 = 0x0219_E654;
            ctx.R1 = 14;
            uint u45 = ctx.R6;
            uint u46 = 0;
            uint u48 = u45 + u46;
            ctx.C = u48 < u45;
            ctx.V = ((u45 ^ u48) & (u46 ^ u48)) >> 31 != 0;
            ctx.R0 = u48;
            // For example, R4 = 3 gives R1 = 42.
            uint u49 = ctx.R4 * ctx.R1;
            ctx.R1 = u49;
            ctx.N = (int)u49 < 0;
            ctx.Z = u49 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E128, true);
            ctx.R14 = 0x0207_5E37;
            Recomp.PushActiveCall(0x0207_5E36);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E36)) return;
            resume_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E20, 5, true);
            ctx.R0 = ctx.R6;
            uint u53 = ctx.R5;
            uint u54 = 0;
            uint u56 = u53 + u54;
            ctx.C = u56 < u53;
            ctx.V = ((u53 ^ u56) & (u54 ^ u56)) >> 31 != 0;
            ctx.R1 = u56;
            uint u57 = 14;
            ctx.N = (int)u57 < 0;
            ctx.Z = u57 == 0;
            ctx.R2 = u57;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E19C, true);
            ctx.R14 = 0x0207_5E41;
            Recomp.PushActiveCall(0x0207_5E40);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E40)) return;
            resume_7:
            uint u64;
            // Pops the saved words back into R3-R7 and takes the saved LR as the target. A target
            // inside this routine re-enters its label, which is why this is a loop.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207_5E40, 1, true);
                uint u58 = ctx.R13;
                uint u59 = u58;
                ctx.R3 = Read32(u59);
                ctx.R4 = Read32(u59 + 4);
                ctx.R5 = Read32(u59 + 8);
                ctx.R6 = Read32(u59 + 12);
                ctx.R7 = Read32(u59 + 16);
                u64 = Read32(u59 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(u59, 6, false);
                ctx.R13 = u58 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(u64, (u64 & 1) != 0);
                uint u65 = u64 & ~1u;
                if (u65 == return_addr) break;
                uint u69 = u64 & ~1u;
                if (u69 == 0x0207_5E22) goto resume_5;
                if (u69 == 0x0207_5E40) goto resume_7;
                // Because of unsigned wraparound, this one test covers 0x02075DE6 to 0x02075E4B.
                // Any unhandled target in that span is an error, while lower addresses wrap to
                // large values and pass.
                if ((u64 & ~1u) - 0x0207_5DE6 < 0x66) throw Recomp.JumpError("FUN_02075DE4", 0x0207_5E40, u64);
                uint li = ctx.R14;
                // Targets outside the routine are entered as an indirect jump, and TailJump then
                // gets the LR from before that jump and the entry return address.
                Recomp.IndirectJump(ctx, u64);
                Recomp.TailJump(ctx, li, return_addr);
                break;
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address and all
            // other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (u64 & 1u) << 5, 0xFF);
        }
    }
}
