/*
 * Clamps the signed value in R1 to the range 0 through 86399 and writes three words derived from
 * it into the block that R0 points to, at offsets 8, 4 and 0. The value goes through four calls to
 * FUN_020185E8, each with 60 in R1. The R1 result of the first call is stored at offset 8. The R0
 * result of the second is kept in R4 and feeds the last two calls, whose R1 and R0 results go to
 * offsets 4 and 0. R3, R4, R5 and the return address stay on the stack for the whole run, so R5
 * keeps the block pointer across the calls, and labels after each call let a pending resume or an
 * unwind re-enter the body midway.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200975C(RecompContext ctx)
        {
            NoteEntry(33593180u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a normal return from a redirected one.
            uint branchTarget24 = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume call checks one resume address, and
            // the first match jumps straight to its label, skipping the prologue and the clamping.
            if (HasPendingResume)
            {
                if (TakePendingResume(33593190u)) goto L_0200976A;
                if (TakePendingResume(33593198u)) goto L_0200976E;
                if (TakePendingResume(33593206u)) goto L_02009776;
                if (TakePendingResume(33593216u)) goto L_0200977C;
                if (TakePendingResume(33593224u)) goto L_02009784;
                if (TakePendingResume(33593234u)) goto L_0200978C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33593152u, 2, true) + CPUTiming.FetchCycles(33593184u, 2, true);
            NoteBlock(ctx, 33593180u);
            // Cycles are charged before the event check, so due scheduler events are handled
            // before this block changes any register or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33593180u);
            uint r13_0248 = ctx.R13;
            // Reserves 16 bytes for four saved words; the epilogue reads back the same offsets 0
            // to 12, so changing the saved set means changing both places.
            ctx.R13 = r13_0248 - 16u;
            uint r13_0250 = ctx.R13;
            Memory.Write32(r13_0250 + 0u, ctx.R3);
            Memory.Write32(r13_0250 + 4u, ctx.R4);
            Memory.Write32(r13_0250 + 8u, ctx.R5);
            Memory.Write32(r13_0250 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0250, 4, true);
            // R5 keeps the output pointer from R0, since R0 is overwritten around each call below.
            ctx.R5 = ctx.R0;
            uint r1_025C = ctx.R1;
            // Only N is needed here: a negative R1, read as signed, is replaced by 0, e.g. R1 =
            // 0xFFFFFFFB (-5) gives R4 = 0.
            ctx.N = (int)(r1_025C) < 0;
            ctx.R4 = r1_025C;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33593190u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33593184u, 1, true);
                ctx.R4 = 0u;
            }
        L_0200976A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593184u, 3, true) + CPUTiming.ReadWordCycles(33593240u);
            ctx.R0 = 86399u;
            uint r4_0270 = ctx.R4;
            uint r0_0274 = ctx.R0;
            // These subtraction flags form a signed less-than-or-equal test: R4 is kept when R4 -
            // 86399 is zero or N differs from V, otherwise R4 is lowered to 86399; e.g. 90000
            // becomes 86399 while 500 stays 500.
            uint r0_0278 = r4_0270 - r0_0274;
            ctx.N = (int)(r0_0278) < 0;
            ctx.Z = r0_0278 == 0u;
            ctx.V = ((int)((r4_0270 ^ r0_0274) & (r4_0270 ^ r0_0278))) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33593198u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33593184u, 1, true);
                ctx.R4 = ctx.R0;
            }
        L_0200976E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593184u, 4, true);
            uint r4_0294 = ctx.R4;
            uint add_0298 = 0u;
            // Adding zero copies R4 into R0 and updates C and V the way the instruction does.
            uint r0_029C = r4_0294 + add_0298;
            ctx.C = r0_029C < r4_0294;
            ctx.V = ((int)((r4_0294 ^ r0_029C) & (add_0298 ^ r0_029C))) < 0;
            ctx.R0 = r0_029C;
            uint imm_02A4 = 60u;
            ctx.N = (int)(imm_02A4) < 0;
            ctx.Z = imm_02A4 == 0u;
            ctx.R1 = imm_02A4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            // R14 gets the return address with bit 0 set, and PushActiveCall/PopActiveCall bracket
            // the call; if an unwind is under way and it cannot resume at this call site, the
            // method returns at once.
            ctx.R14 = 33593207u;
            PushActiveCall(33593206u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593206u)) return;
        L_02009776:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593184u, 5, true);
            // Stores the R1 left by the first call at offset 8; R0 is then reloaded from the
            // clamped value rather than taken from that call.
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            uint r4_02B8 = ctx.R4;
            uint add_02BC = 0u;
            uint r0_02C0 = r4_02B8 + add_02BC;
            ctx.C = r0_02C0 < r4_02B8;
            ctx.V = ((int)((r4_02B8 ^ r0_02C0) & (add_02BC ^ r0_02C0))) < 0;
            ctx.R0 = r0_02C0;
            uint imm_02C8 = 60u;
            ctx.N = (int)(imm_02C8) < 0;
            ctx.Z = imm_02C8 == 0u;
            ctx.R1 = imm_02C8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33593217u;
            PushActiveCall(33593216u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593216u)) return;
        L_0200977C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593216u, 4, true);
            uint r0_02DC = ctx.R0;
            uint add_02E0 = 0u;
            // The R0 from the second call replaces the clamped value in R4, because the third call
            // receives it in R0 and the fourth needs it again afterward.
            uint r4_02E4 = r0_02DC + add_02E0;
            ctx.C = r4_02E4 < r0_02DC;
            ctx.V = ((int)((r0_02DC ^ r4_02E4) & (add_02E0 ^ r4_02E4))) < 0;
            ctx.R4 = r4_02E4;
            uint imm_02EC = 60u;
            ctx.N = (int)(imm_02EC) < 0;
            ctx.Z = imm_02EC == 0u;
            ctx.R1 = imm_02EC;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33593225u;
            PushActiveCall(33593224u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593224u)) return;
        L_02009784:
            Scheduler.Cycles += CPUTiming.FetchCycles(33593216u, 5, true);
            // Stores the third call's R1 at offset 4, then passes R4 to the fourth call.
            Memory.Write32(ctx.R5 + 4u, ctx.R1);
            uint r4_02FC = ctx.R4;
            uint add_0300 = 0u;
            uint r0_0304 = r4_02FC + add_0300;
            ctx.C = r0_0304 < r4_02FC;
            ctx.V = ((int)((r4_02FC ^ r0_0304) & (add_0300 ^ r0_0304))) < 0;
            ctx.R0 = r0_0304;
            uint imm_030C = 60u;
            ctx.N = (int)(imm_030C) < 0;
            ctx.Z = imm_030C == 0u;
            ctx.R1 = imm_030C;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33593235u;
            PushActiveCall(33593234u);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(33593234u)) return;
        L_0200978C:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33593216u, 2, true));
            // The fourth call's R0 goes to offset 0, completing the three words before the saved
            // registers are popped.
            Memory.Write32(ctx.R5 + 0u, ctx.R0);
            uint r13_0328 = ctx.R13;
            ctx.R3 = Memory.Read32(r13_0328 + 0u);
            ctx.R4 = Memory.Read32(r13_0328 + 4u);
            ctx.R5 = Memory.Read32(r13_0328 + 8u);
            uint ret_0340 = Memory.Read32(r13_0328 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0328, 4, false);
            ctx.R13 = r13_0328 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret_0340, (ret_0340 & 1) != 0);
            uint branchTarget = ret_0340 & ~1u;
            // A popped return address that differs from the entry R14 is first matched against two
            // of this method's own labels.
            if (branchTarget != branchTarget24)
            {
                switch (branchTarget)
                {
                    case 33593190u: goto L_0200976A;
                    case 33593198u: goto L_0200976E;
                }
                // The unsigned subtraction makes this one range test: targets 33593182 through
                // 33593243 throw a JumpError, while anything below 33593182 wraps to a large value
                // and goes on to the indirect jump.
                if (branchTarget - 33593182u < 62u) throw JumpError("FUN_0200975C", 33593236u, ret_0340);
                uint escape = ctx.R14;
                IndirectJump(ctx, ret_0340);
                TailJump(ctx, escape, branchTarget24);
            }
            // Sets the CPSR T bit from bit 0 of the return address, so execution continues in the
            // instruction set the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ret_0340 & 1) << 5), 0xFF);
        }
    }
}
