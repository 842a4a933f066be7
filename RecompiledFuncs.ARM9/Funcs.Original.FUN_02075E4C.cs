/*
 * Recompiled Thumb routine that follows the same sequence as FUN_02075DE4, but works with the
 * addresses 0x0219E77C and 0x0219E700 and a scale of 4 instead of 14. After FUN_02075D08 and
 * FUN_02019D10, a negative word at 0x0219E77C+36 is rebuilt from FUN_0202D894 and FUN_0202E0AC and
 * shifted right by 2. When the halfword at R4+10 is below that word, FUN_0202E128 and FUN_0202E19C
 * are called. The saved frame is then popped.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static unsafe partial class Original {
        public static void FUN_02075E4C(RecompContext ctx) {
            Recomp.NoteEntry(0x0207_5E4C);
            // Bit 0 of LR is cleared so the epilogue can compare the popped LR against it.
            uint return_addr = ctx.R14 & ~1u;
            // Each pending resume address is the return address of one call below, and it maps to
            // the label just after that call.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207_5E58)) goto resume_0;
                if (Recomp.TakePendingResume(0x0207_5E60)) goto resume_1;
                if (Recomp.TakePendingResume(0x0207_5E76)) goto resume_2;
                if (Recomp.TakePendingResume(0x0207_5E7C)) goto resume_3;
                if (Recomp.TakePendingResume(0x0207_5E86)) goto resume_4;
                if (Recomp.TakePendingResume(0x0207_5E98)) goto resume_5;
                if (Recomp.TakePendingResume(0x0207_5EA2)) goto resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E40, 6, true);
            Recomp.NoteBlock(ctx, 0x0207_5E4C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207_5E4C);
            uint sp = ctx.R13;
            {
                // Pushes R3-R7 and LR into a 24-byte frame starting at SP-24.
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
            // R4 keeps the second argument and R5 the first, for use after the calls.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            uint u1 = ctx.R4;
            uint u2 = 0;
            // Adding zero copies R4 into R0 and sets the flags; C and V are always false.
            uint u4 = u1 + u2;
            ctx.N = (int)u4 < 0;
            ctx.Z = u4 == 0;
            ctx.C = u4 < u1;
            ctx.V = ((u1 ^ u4) & (u2 ^ u4)) >> 31 != 0;
            ctx.R0 = u4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5D08, true);
            ctx.R14 = 0x0207_5E59;
            Recomp.PushActiveCall(0x0207_5E58);
            Funcs.FUN_02075D08(ctx);
            Recomp.PopActiveCall();
            // Returns at once unless an unwind in progress targets this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E58)) return;
            resume_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E40, 4, true);
            // FUN_02019D10 receives the frame base, which is the saved R3 slot, and 1.
            ctx.R0 = ctx.R13;
            uint u9 = 1;
            ctx.N = (int)u9 < 0;
            ctx.Z = u9 == 0;
            ctx.R1 = u9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201_9D10, true);
            ctx.R14 = 0x0207_5E61;
            Recomp.PushActiveCall(0x0207_5E60);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E60)) return;
            resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E60, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5EA4);
            ctx.R6 = 0x0219_E77C;
            // R4 becomes the zero-extended halfword at offset 10, so it lies in 0..65535.
            ctx.R4 = Loads.Halfword(ctx.R4 + 10);
            ctx.R0 = Loads.Word(ctx.R6 + 36);
            uint u16 = ctx.R0;
            uint u17 = 0;
            uint u19 = u16 - u17;
            ctx.N = (int)u19 < 0;
            ctx.V = ((u16 ^ u17) & (u16 ^ u19)) >> 31 != 0;
            // V is always false when comparing with zero, so the rebuild runs only when the stored
            // word is negative.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5E86, true);
                goto resume_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E60, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5EA8);
            // R7 holds 0x0219E700 across FUN_0202D894, which gets that address, the word at offset
            // 40, and 0, and across FUN_0202E0AC.
            ctx.R7 = 0x0219_E700;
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
            ctx.R14 = 0x0207_5E77;
            Recomp.PushActiveCall(0x0207_5E76);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E76)) return;
            resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E60, 3, true);
            uint u27 = ctx.R7;
            uint u28 = 0;
            uint u30 = u27 + u28;
            ctx.N = (int)u30 < 0;
            ctx.Z = u30 == 0;
            ctx.C = u30 < u27;
            ctx.V = ((u27 ^ u30) & (u28 ^ u30)) >> 31 != 0;
            ctx.R0 = u30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E0AC, true);
            ctx.R14 = 0x0207_5E7D;
            Recomp.PushActiveCall(0x0207_5E7C);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E7C)) return;
            resume_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E60, 2, true) + CPUTiming.FetchCycles(0x0207_5E80, 3, true);
            // Logical shift right by 2 divides unsigned by 4: 40 becomes 10 and 0xFFFFFFFF becomes
            // 0x3FFFFFFF. As a result, this path never stores a negative word.
            ctx.R0 = ctx.R0 >> 2;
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
            ctx.R14 = 0x0207_5E87;
            Recomp.PushActiveCall(0x0207_5E86);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E86)) return;
            resume_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5EA4);
            ctx.R0 = 0x0219_E77C;
            // The stored word is re-read, so both paths compare against the current value.
            ctx.R0 = Loads.Word(ctx.R0 + 36);
            uint u38 = ctx.R4;
            uint u39 = ctx.R0;
            uint u41 = u38 - u39;
            ctx.N = (int)u41 < 0;
            ctx.Z = u41 == 0;
            ctx.C = u38 >= u39;
            ctx.V = ((u38 ^ u39) & (u38 ^ u41)) >> 31 != 0;
            // Signed test: with a stored 10, R4 = 3 gives -7, which leaves N != V and reaches the
            // calls; R4 = 10 or more goes to the epilogue.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_5EA2, true);
                goto resume_6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E80, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_5EA8);
            ctx.R6 = 0x0219_E700;
            // R4 is at most 65535, so the shift cannot overflow; for example, R4 = 3 gives R1 =
            // 12.
            ctx.R1 = ctx.R4 << 2;
            uint u45 = ctx.R6;
            uint u46 = 0;
            uint u48 = u45 + u46;
            ctx.N = (int)u48 < 0;
            ctx.Z = u48 == 0;
            ctx.C = u48 < u45;
            ctx.V = ((u45 ^ u48) & (u46 ^ u48)) >> 31 != 0;
            ctx.R0 = u48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E128, true);
            ctx.R14 = 0x0207_5E99;
            Recomp.PushActiveCall(0x0207_5E98);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5E98)) return;
            resume_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_5E80, 4, true) + CPUTiming.FetchCycles(0x0207_5EA0, 1, true);
            ctx.R0 = ctx.R6;
            uint u51 = ctx.R5;
            uint u52 = 0;
            uint u54 = u51 + u52;
            ctx.C = u54 < u51;
            ctx.V = ((u51 ^ u54) & (u52 ^ u54)) >> 31 != 0;
            ctx.R1 = u54;
            // R2 = 4 where FUN_02075DE4 passes 14, and R1 again carries the first argument.
            uint u55 = 4;
            ctx.N = (int)u55 < 0;
            ctx.Z = u55 == 0;
            ctx.R2 = u55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_E19C, true);
            ctx.R14 = 0x0207_5EA3;
            Recomp.PushActiveCall(0x0207_5EA2);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207_5EA2)) return;
            resume_6:
            uint u62;
            // Epilogue: restores R3-R7 and uses the saved LR as the branch target; a target inside
            // this routine re-enters its label.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207_5EA0, 1, true);
                uint u56 = ctx.R13;
                uint u57 = u56;
                ctx.R3 = Read32(u57);
                ctx.R4 = Read32(u57 + 4);
                ctx.R5 = Read32(u57 + 8);
                ctx.R6 = Read32(u57 + 12);
                ctx.R7 = Read32(u57 + 16);
                u62 = Read32(u57 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(u57, 6, false);
                ctx.R13 = u56 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(u62, (u62 & 1) != 0);
                uint u63 = u62 & ~1u;
                // When the popped LR matches the entry LR, this is a normal return to the caller.
                if (u63 == return_addr) break;
                uint u67 = u62 & ~1u;
                if (u67 == 0x0207_5E86) goto resume_4;
                if (u67 == 0x0207_5EA2) goto resume_6;
                // Unsigned wraparound limits this check to 0x02075E4E..0x02075EAB, so only
                // unhandled targets inside the routine throw.
                if ((u62 & ~1u) - 0x0207_5E4E < 0x5E) throw Recomp.JumpError("FUN_02075E4C", 0x0207_5EA2, u62);
                uint li = ctx.R14;
                // Other targets run as an indirect jump, followed by TailJump with the prior LR
                // and the entry return address.
                Recomp.IndirectJump(ctx, u62);
                Recomp.TailJump(ctx, li, return_addr);
                break;
            }
            // The Thumb bit of CPSR follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (u62 & 1u) << 5, 0xFF);
        }
    }
}
