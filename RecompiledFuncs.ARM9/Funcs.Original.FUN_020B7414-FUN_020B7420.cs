/*
 * Two emulated routines that each take a pointer in R0, keep it in R4 across calls to other
 * routines, and hand it back in R0 on return. Each one saves R4 and the link value in an 8-byte
 * frame below R13 and charges scheduler cycles per block. Every child call is bracketed with
 * PushActiveCall/PopActiveCall so that an unwinding child can resume at the label after the call.
 * On exit each routine pops the frame, compares the popped return address with the entry R14,
 * redirects control when they differ, and sets the CPSR T bit from bit 0 of the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    // ======================== ORIGINAL IMPLEMENTATIONS ========================
    public static partial class Original
    {
        /// <summary>
        /// Returns its R0 argument unchanged after calling FUN_020CF3B4 with that same value, and
        /// restores R4 from the stack before returning.
        /// </summary>
        public static void FUN_020B7414(RecompContext ctx)
        {
            NoteEntry(0x020B7414); // 34305044
            // Captured before R14 is reused for the child call; the exit path compares the popped
            // link value against it, with bit 0 masked off so that a set bit 0 alone does not
            // count as a difference.
            uint retAddr_020B7414 = ctx.R14 & ~1u;
            // Pending-resume check: if our child function yielded, jump straight back to RESUME_PC.
            if (HasPendingResume && TakePendingResume(0x020B741C)) goto L_020B741C;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7400, 4, true);
            Recomp.NoteBlock(ctx, 0x020B7414);
            // Pending scheduler events run before this block changes any register or memory, once
            // the fetch cost has pushed Cycles to or past NextEvent.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B7414);
            uint preSP_020B7414 = ctx.R13;
            uint blockAddr_020B7414 = preSP_020B7414 - 8;
            // R4 goes in the lower word and R14 above it, the layout the exit path reads back: R4
            // from [R13] and the return address from [R13+4].
            NTRModern.ARM9.Memory.Write32(blockAddr_020B7414, ctx.R4);
            NTRModern.ARM9.Memory.Write32(blockAddr_020B7414 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr_020B7414, 2, true);
            ctx.R13 = preSP_020B7414 - 8;
            uint op1_020B7414 = ctx.R0, op2_020B7414 = 0, sum_020B7414 = op1_020B7414 + op2_020B7414;
            // Adding zero copies R0 into R4 and sets the flags from it: C and V always end false
            // because the sum never wraps, while N and Z follow the value; for example, R0 =
            // 0x80000000 gives N=1, Z=0, C=0, V=0.
            ctx.N = (int)sum_020B7414 < 0; ctx.Z = sum_020B7414 == 0; ctx.C = sum_020B7414 < op1_020B7414; ctx.V = (int)((op1_020B7414 ^ sum_020B7414) & (op2_020B7414 ^ sum_020B7414)) < 0; ctx.R4 = sum_020B7414;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
            // R14 gets the resume address with bit 0 set; 0x020B741C is the label that both the
            // pending-resume check and TryResumeAt continue at.
            ctx.R14 = 0x020B741D; Recomp.PushActiveCall(0x020B741C); Funcs.FUN_020CF3B4(ctx); Recomp.PopActiveCall();
            // When a child is unwinding and this address does not take the resume, the method
            // returns at once and skips the frame restore below.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020B741C)) return; }
            L_020B741C:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B7400, 2, true);
            uint op1_020B741C = ctx.R4, op2_020B741C = 0, sum_020B741C = op1_020B741C + op2_020B741C;
            ctx.N = (int)sum_020B741C < 0; ctx.Z = sum_020B741C == 0; ctx.C = sum_020B741C < op1_020B741C; ctx.V = (int)((op1_020B741C ^ sum_020B741C) & (op2_020B741C ^ sum_020B741C)) < 0; ctx.R0 = sum_020B741C;
            uint preSP_020B741C = ctx.R13; uint stackAddr_020B741C = preSP_020B741C;
            // The return address comes from the stack word rather than from the saved local, so a
            // stack word that changed while the frame was live takes effect.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(stackAddr_020B741C); uint retAddr_020B741C = NTRModern.ARM9.Memory.Read32(stackAddr_020B741C + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr_020B741C, 2, false); ctx.R13 = preSP_020B741C + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_020B741C, (retAddr_020B741C & 1) != 0);
            // A popped address inside this method's body, from 0x020B7416 to 0x020B741F, has no
            // label to land on and throws. Any other differing address goes through IndirectJump,
            // and then TailJump receives the R14 value from before that jump along with the entry
            // address.
            if ((retAddr_020B741C & ~1u) != retAddr_020B7414) { if ((retAddr_020B741C & ~1u) >= 0x020B7416 && (retAddr_020B741C & ~1u) < 0x020B7420) { throw JumpError("FUN_020B7414", 0x020B741E, retAddr_020B741C); } uint returnTo = ctx.R14; Recomp.IndirectJump(ctx, retAddr_020B741C); Recomp.TailJump(ctx, returnTo, retAddr_020B7414); }
            // The T bit (0x20) is rebuilt from bit 0 of the return address, so execution continues
            // in the instruction set that the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr_020B741C & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Writes the constant 0x0210BF30 into the first word at the R0 pointer, calls four
        /// routines in turn, and returns the pointer in R0; FUN_020D0924 gets the pointer with 0x15
        /// in R1.
        /// </summary>
        public static void FUN_020B7420(RecompContext ctx)
        {
            NoteEntry(0x020B7420); // 34305056
            uint retAddr_020B7420 = ctx.R14 & ~1u;
            // Pending-resume check: if our child function yielded, jump straight back to RESUME_PC.
            if (HasPendingResume) { if (TakePendingResume(0x020B742E)) goto L_020B742E; if (TakePendingResume(0x020B7432)) goto L_020B7432; if (TakePendingResume(0x020B7438)) goto L_020B7438; if (TakePendingResume(0x020B743E)) goto L_020B743E; }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7420, 7, true);
            Recomp.NoteBlock(ctx, 0x020B7420);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B7420);
            uint preSP_020B7420 = ctx.R13;
            uint blockAddr_020B7420 = preSP_020B7420 - 8;
            NTRModern.ARM9.Memory.Write32(blockAddr_020B7420, ctx.R4);
            NTRModern.ARM9.Memory.Write32(blockAddr_020B7420 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(blockAddr_020B7420, 2, true);
            ctx.R13 = preSP_020B7420 - 8;
            // The cost is charged as a word read from 0x020B7444, while R1 receives 0x0210BF30
            // directly, so no emulated memory read happens here.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7444u);
            ctx.R1 = 0x0210BF30;
            // Only C and V change here, both to false because adding zero cannot carry or
            // overflow. N and Z come from the move of 0x15 below, so afterwards all four flags are
            // false.
            uint op1_020B7424 = ctx.R0, op2_020B7424 = 0, sum_020B7424 = op1_020B7424 + op2_020B7424; ctx.C = sum_020B7424 < op1_020B7424; ctx.V = (int)((op1_020B7424 ^ sum_020B7424) & (op2_020B7424 ^ sum_020B7424)) < 0; ctx.R4 = sum_020B7424;
            // The store goes to the address held in the R0 argument, and it happens before any
            // child call runs.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            uint val_020B7428 = 0x15; ctx.N = (int)val_020B7428 < 0; ctx.Z = val_020B7428 == 0; ctx.R1 = val_020B7428;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
            ctx.R14 = 0x020B742F; Recomp.PushActiveCall(0x020B742E); Funcs.FUN_020D0924(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020B742E)) return; }
            L_020B742E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7420, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038u, true);
            // R0 and R1 are not reloaded, so FUN_020D0038 receives whatever FUN_020D0924 left in
            // them.
            ctx.R14 = 0x020B7433; Recomp.PushActiveCall(0x020B7432); Funcs.FUN_020D0038(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020B7432)) return; }
            L_020B7432:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7420, 3, true);
            // R0 is reloaded from R4 before each of the last two calls, so both calls receive the
            // entry pointer even if an earlier child changed R0.
            uint op1_020B7432 = ctx.R4, op2_020B7432 = 0, sum_020B7432 = op1_020B7432 + op2_020B7432; ctx.N = (int)sum_020B7432 < 0; ctx.Z = sum_020B7432 == 0; ctx.C = sum_020B7432 < op1_020B7432; ctx.V = (int)((op1_020B7432 ^ sum_020B7432) & (op2_020B7432 ^ sum_020B7432)) < 0; ctx.R0 = sum_020B7432;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4u, true);
            ctx.R14 = 0x020B7439; Recomp.PushActiveCall(0x020B7438); Funcs.FUN_020CF3B4(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020B7438)) return; }
            L_020B7438:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7420, 3, true);
            uint op1_020B7438 = ctx.R4, op2_020B7438 = 0, sum_020B7438 = op1_020B7438 + op2_020B7438; ctx.N = (int)sum_020B7438 < 0; ctx.Z = sum_020B7438 == 0; ctx.C = sum_020B7438 < op1_020B7438; ctx.V = (int)((op1_020B7438 ^ sum_020B7438) & (op2_020B7438 ^ sum_020B7438)) < 0; ctx.R0 = sum_020B7438;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020B743F; Recomp.PushActiveCall(0x020B743E); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020B743E)) return; }
            L_020B743E:
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B7420, 1, true) + CPUTiming.FetchCycles(0x020B7440, 1, true);
            uint op1_020B743E = ctx.R4, op2_020B743E = 0, sum_020B743E = op1_020B743E + op2_020B743E; ctx.N = (int)sum_020B743E < 0; ctx.Z = sum_020B743E == 0; ctx.C = sum_020B743E < op1_020B743E; ctx.V = (int)((op1_020B743E ^ sum_020B743E) & (op2_020B743E ^ sum_020B743E)) < 0; ctx.R0 = sum_020B743E;
            uint preSP_020B7440 = ctx.R13; uint stackAddr_020B7440 = preSP_020B7440;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(stackAddr_020B7440); uint retAddr_020B7440 = NTRModern.ARM9.Memory.Read32(stackAddr_020B7440 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr_020B7440, 2, false); ctx.R13 = preSP_020B7440 + 8;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(retAddr_020B7440, (retAddr_020B7440 & 1) != 0);
            // Popped addresses from 0x020B7422 through 0x020B7447 fall inside this method's body
            // and throw a JumpError naming 0x020B7440; any other mismatch takes the IndirectJump
            // and TailJump path.
            if ((retAddr_020B7440 & ~1u) != retAddr_020B7420) { if ((retAddr_020B7440 & ~1u) >= 0x020B7422 && (retAddr_020B7440 & ~1u) < 0x020B7448) { throw JumpError("FUN_020B7420", 0x020B7440, retAddr_020B7440); } uint returnTo = ctx.R14; Recomp.IndirectJump(ctx, retAddr_020B7440); Recomp.TailJump(ctx, returnTo, retAddr_020B7420); }
            // As in FUN_020B7414, bit 0 of the popped address decides the T bit; for example,
            // 0x020B741D sets it and any even address clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((retAddr_020B7440 & 1u) << 5), 0xFF);
        }
    }

}
