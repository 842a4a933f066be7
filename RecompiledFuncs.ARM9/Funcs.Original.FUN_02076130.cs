/*
 * Adds two 16-bit results for the structure whose address is stored at R0, using buffers in a
 * 0x38-byte stack frame. It passes the halfword at offset 0x3C of that structure and a stack
 * buffer to FUN_02035AE4. It then passes that buffer and a second one to FUN_02075F14 and keeps
 * the halfword at offset 6 of the second. If the halfword at offset 0x50 is nonzero, the same pair
 * of calls runs again on two other buffers and their offset-6 halfword is added. The sum returns
 * in R0, with R4–R6 saved and restored around the work.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        public static void FUN_02076130(RecompContext ctx) {
            NoteEntry(0x02076130);
            // The epilogue compares the popped LR against this to choose between a plain return
            // and a jump elsewhere.
            var return2094 = ctx.R14 & 0xFFFFFFFE;
            // A pending resume re-enters right after the matching call site, or at the epilogue,
            // instead of rerunning the prologue; each address matches a PushActiveCall or branch
            // target below.
            if (HasPendingResume && TakePendingResume(0x02076142)) goto _2094aft_wC;
            if (HasPendingResume && TakePendingResume(0x0207614C)) goto _2094aft_zM;
            if (HasPendingResume && TakePendingResume(0x02076160)) goto _2094aft_aE;
            if (HasPendingResume && TakePendingResume(0x0207616A)) goto _2094aft_iW;
            if (HasPendingResume && TakePendingResume(0x0207616E)) goto _2094aft;
            Scheduler.Cycles += FetchCycles(0x02076120, 8, true) + FetchCycles(0x02076140, 1, true);
            NoteBlock(ctx, 0x02076130);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02076130);
            uint tmp21 = ctx.R13;
            var sp2095 = tmp21 - 0x10;
            Memory.Write32(sp2095, ctx.R4);
            Memory.Write32(sp2095 + 4, ctx.R5);
            Memory.Write32(sp2095 + 8, ctx.R6);
            Memory.Write32(sp2095 + 12, ctx.R14);
            // These are four consecutive word stores; SequentialSaving takes back cycles for the
            // sequential accesses.
            Scheduler.Cycles -= SequentialSaving(sp2095, 4, true);
            ctx.R13 = tmp21 - 16;
            // The 0x38-byte frame holds every buffer used below, so the matching add in the
            // epilogue has to stay in step with this subtraction.
            ctx.R13 = ctx.R13 - 0x38;
            ctx.R5 = ctx.R0;
            ctx.R1 = Word(ctx.R5);
            ctx.R6 = ctx.R13 + 0x1C;
            ctx.R1 = Halfword(ctx.R1 + 0x3C);
            // R6 keeps SP+0x1C so it can be passed to FUN_02075F14 after this call; adding zero
            // only sets the flags, as a flag-setting move does.
            var tmp22 = ctx.R6;
            var tmp23 = 0u;
            var tmp24 = tmp22 + tmp23;
            ctx.N = (tmp24 & 0x80000000) != 0;
            ctx.Z = tmp24 == 0;
            ctx.C = (tmp24 < tmp22);
            ctx.V = ((tmp22 ^ tmp24) & (tmp23 ^ tmp24)) >> 31 != 0;
            ctx.R0 = tmp24;
            Scheduler.Cycles += JumpCycles(0x02035AE4, true);
            // The odd return address marks Thumb state, while PushActiveCall gets the even address
            // so a resume lands at _2094aft_wC.
            ctx.R14 = 0x02076143;
            PushActiveCall(0x02076142);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            // When unwinding and this call site does not take the resume, the method returns at
            // once and every remaining step is skipped.
            if (IsUnwinding && !TryResumeAt(0x02076142)) return;
_2094aft_wC:
            Scheduler.Cycles += FetchCycles(0x02076140, 5, true);
            ctx.R4 = ctx.R13 + 0x2C;
            ctx.R0 = ctx.R4;
            var tmp25 = ctx.R6;
            var tmp26 = 0u;
            var tmp27 = tmp25 + tmp26;
            ctx.N = (tmp27 & 0x80000000) != 0;
            ctx.Z = tmp27 == 0;
            ctx.C = (tmp27 < tmp25);
            ctx.V = ((tmp25 ^ tmp27) & (tmp26 ^ tmp27)) >> 31 != 0;
            ctx.R1 = tmp27;
            Scheduler.Cycles += JumpCycles(0x02075F14, true);
            ctx.R14 = 0x0207614D;
            PushActiveCall(0x0207614C);
            Funcs.FUN_02075F14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207614C)) return;
_2094aft_zM:
            Scheduler.Cycles += FetchCycles(0x02076140, 6, true);
            ctx.R0 = Word(ctx.R5);
            // The first result is the halfword at SP+0x32 (offset 6 of the SP+0x2C buffer), kept
            // in R4 across the later calls.
            ctx.R4 = Halfword(ctx.R4 + 6);
            ctx.R0 = ctx.R0 + 0x50;
            ctx.R1 = Halfword(ctx.R0);
            uint tmp28 = ctx.R1;
            ctx.Z = tmp28 == 0;
            // A zero halfword at offset 0x50 skips the second pair of calls, so R4 is returned
            // unchanged.
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x0207616E, true);
                goto _2094aft;
            }
            Scheduler.Cycles += FetchCycles(0x02076140, 4, true);
            // The second pass reuses the bottom of the frame: SP is the buffer filled here, and
            // SP+0x10 is the one FUN_02075F14 fills from it.
            ctx.R6 = ctx.R13;
            var tmp29 = ctx.R6;
            var tmp30 = 0u;
            var tmp31 = tmp29 + tmp30;
            ctx.N = (tmp31 & 0x80000000) != 0;
            ctx.Z = tmp31 == 0;
            ctx.C = (tmp31 < tmp29);
            ctx.V = ((tmp29 ^ tmp31) & (tmp30 ^ tmp31)) >> 31 != 0;
            ctx.R0 = tmp31;
            Scheduler.Cycles += JumpCycles(0x02035AE4, true);
            ctx.R14 = 0x02076161;
            PushActiveCall(0x02076160);
            Funcs.FUN_02035AE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02076160)) return;
_2094aft_aE:
            Scheduler.Cycles += FetchCycles(0x02076160, 5, true);
            ctx.R5 = ctx.R13 + 0x10;
            ctx.R0 = ctx.R5;
            var tmp32 = ctx.R6;
            var tmp33 = 0u;
            var tmp34 = tmp32 + tmp33;
            ctx.N = (tmp34 & 0x80000000) != 0;
            ctx.Z = tmp34 == 0;
            ctx.C = (tmp34 < tmp32);
            ctx.V = ((tmp32 ^ tmp34) & (tmp33 ^ tmp34)) >> 31 != 0;
            ctx.R1 = tmp34;
            Scheduler.Cycles += JumpCycles(0x02075F14, true);
            ctx.R14 = 0x0207616B;
            PushActiveCall(0x0207616A);
            Funcs.FUN_02075F14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207616A)) return;
_2094aft_iW:
            Scheduler.Cycles += FetchCycles(0x02076160, 2, true);
            ctx.R0 = Halfword(ctx.R5 + 6);
            // Example: a first field of 10 and a second of 7 return R0 = 17.
            ctx.R4 = ctx.R4 + ctx.R0;
_2094aft:
            uint return2096;
            // The epilogue loops so that a popped return address equal to its own start,
            // 0x0207616E, runs it again on the next frame. Any other address inside the method
            // raises JumpError.
            while (true) {
            Scheduler.Cycles += 1 + FetchCycles(0x02076160, 3, true);
            var tmp35 = ctx.R4;
            var tmp36 = 0u;
            var tmp37 = tmp35 + tmp36;
            ctx.N = (tmp37 & 0x80000000) != 0;
            ctx.Z = tmp37 == 0;
            ctx.C = (tmp37 < tmp35);
            ctx.V = ((tmp35 ^ tmp37) & (tmp36 ^ tmp37)) >> 31 != 0;
            ctx.R0 = tmp37;
            ctx.R13 = ctx.R13 + 0x38;
            var spb = ctx.R13;
            var sp = spb;
            ctx.R4 = Memory.Read32(sp);
            ctx.R5 = Memory.Read32(sp + 4);
            ctx.R6 = Memory.Read32(sp + 8);
            return2096 = Memory.Read32(sp + 12);
            Scheduler.Cycles -= SequentialSaving(sp, 4, false);
            ctx.R13 = spb + 16;
            Scheduler.Cycles += JumpCycles(return2096, (return2096 & 1) != 0);
            if ((return2096 & 0xFFFFFFFE) != return2094) {
                if ((return2096 & 0xFFFFFFFE) == 0x0207616E) continue;
                if ((return2096 & 0xFFFFFFFE) >= 0x02076132 && (return2096 & 0xFFFFFFFE) < 0x02076174) throw JumpError("FUN_02076130", 0x02076172, return2096);
                var lr_2096 = ctx.R14;
                IndirectJump(ctx, return2096);
                TailJump(ctx, lr_2096, return2094);
            }
            break;
            }
            // Thumb state follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((return2096 & 1) << 5), 255);
        }
    }
}
