/*
 * Runs a Thumb routine against the emulated CPU state in ctx, charging fetch and branch cycles to
 * Scheduler as it goes. It saves R4–R7 and the link register, reserves 44 bytes of stack, gets a
 * value from FUN_02034920, subtracts a field of the structure passed in R1, and caps the
 * difference at 13. It then tries up to four bit masks through OV1_FUN_02280398 and stops at the
 * first result greater than the word at offset 288 of that structure. Only when such a result is
 * found does it call FUN_02019D10 and OV1_FUN_022803B4 with stack buffers. Labels after each call
 * let a pending resume re-enter the body midway, and the epilogue dispatches on the popped return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV1_FUN_022805F8(RecompContext ctx)
        {
            Recomp.NoteEntry(36177400u);
            // eik is the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped address against it to decide whether this is a plain return.
            uint eik = ctx.R14 & 4294967294u;
            // Each TakePendingResume check matches one resume point and jumps straight to its
            // label, skipping the prologue, so stack and registers must already be as they were at
            // that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36177418u)) { goto L0; }
                if (Recomp.TakePendingResume(36177432u)) { goto L1; }
                if (Recomp.TakePendingResume(36177434u)) { goto L2; }
                if (Recomp.TakePendingResume(36177442u)) { goto L3; }
                if (Recomp.TakePendingResume(36177446u)) { goto L4; }
                if (Recomp.TakePendingResume(36177460u)) { goto L5; }
                if (Recomp.TakePendingResume(36177478u)) { goto L6; }
                if (Recomp.TakePendingResume(36177480u)) { goto L7; }
                if (Recomp.TakePendingResume(36177484u)) { goto L8; }
                if (Recomp.TakePendingResume(36177500u)) { goto L9; }
                if (Recomp.TakePendingResume(36177520u)) { goto L10; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177376u, 4, thumb: true) + CPUTiming.FetchCycles(36177408u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 36177400u);
            // Events are serviced at block entry once the accumulated cycles reach the next
            // scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36177400u);
            uint eil = ctx.R13;
            // Pushes R4–R7 and the return address as five words below SP, lowest register at the
            // lowest address, in the same layout the epilogue pops.
            uint eim = eil - 20u;
            Memory.Write32(eim, ctx.R4);
            Memory.Write32(eim + 4u, ctx.R5);
            Memory.Write32(eim + 8u, ctx.R6);
            Memory.Write32(eim + 12u, ctx.R7);
            Memory.Write32(eim + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(eim, 5, true);
            ctx.R13 = eil - 20u;
            // Locals: [SP] holds a found flag, [SP+4] is handed to FUN_02019D10 with R1 = 8, and
            // [SP+12] keeps the last result of OV1_FUN_02280398.
            ctx.R13 = ctx.R13 - 44u;
            // R4 keeps the incoming R0 to pick a field below, and R5 keeps the structure pointer
            // that arrived in R1.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0u;
            // The found flag starts at zero, so the final calls are skipped unless the loop sets
            // it.
            Memory.Write32(ctx.R13, ctx.R0);
            uint ein = ctx.R1;
            uint eio = 0u;
            uint eip = ein + eio;
            ctx.C = eip < ein;
            ctx.V = (int)((ein ^ eip) & (eio ^ eip)) < 0;
            ctx.R5 = eip;
            uint eiq = 3u;
            ctx.N = (int)eiq < 0;
            ctx.Z = eiq == 0u;
            ctx.R0 = eiq;
            Scheduler.Cycles += CPUTiming.JumpCycles(33769760u, thumb: true);
            // The link value has bit 0 set so the callee returns in Thumb state, and
            // PushActiveCall records this call site for unwinding.
            ctx.R14 = 36177419u;
            Recomp.PushActiveCall(36177418u);
            FUN_02034920(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not resolve at this call site, the method
            // returns at once, without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177418u))
                return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177408u, 5, thumb: true);
            ctx.R7 = ctx.R5;
            // The call's result plus 22 is the value the field is subtracted from, and R7
            // (structure + 80) becomes the first argument of both later callees.
            ctx.R0 = ctx.R0 + 22u;
            ctx.R7 = ctx.R7 + 80u;
            uint eir = ctx.R4;
            ctx.Z = eir == 0u;
            // A zero incoming R0 reads the field at offset 32 (L1), and a nonzero one reads the
            // field at offset 72.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177432u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36177408u, 2, thumb: true);
                ctx.R1 = Loads.Word(ctx.R5 + 72u);
                Scheduler.Cycles += CPUTiming.JumpCycles(36177434u, thumb: true);
                goto L2;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177408u, 1, thumb: true);
            ctx.R1 = Loads.Word(ctx.R5 + 32u);
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177408u, 3, thumb: true);
            ctx.R6 = ctx.R0 - ctx.R1;
            uint eis = ctx.R6;
            uint eit = 13u;
            uint eiu = eis - eit;
            ctx.N = (int)eiu < 0;
            ctx.Z = eiu == 0u;
            ctx.V = (int)((eis ^ eit) & (eis ^ eiu)) < 0;
            // This is a signed test that keeps any difference of 13 or less, negatives included.
            // For example, a result of 10 gives 32, and a field of 15 gives 17, which is capped to
            // 13.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177442u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36177440u, 1, thumb: true);
                ctx.R6 = 13u;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177440u, 2, thumb: true);
            // R4 becomes the loop index, running from 0 to 3, and the test at L7 runs before the
            // first pass.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(36177480u, thumb: true);
            goto L7;
            L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36177440u, 7, thumb: true);
            Recomp.NoteBlock(ctx, 36177446u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 36177446u);
            uint eiv = ctx.R4;
            uint eiw = 5u;
            uint eix = eiv + eiw;
            ctx.C = eix < eiv;
            ctx.R2 = eix;
            ctx.R1 = 1u;
            // Only the low byte of the shift count is used. With R6 = 13, R4 = 0 gives 32 | 13 =
            // 45, and R4 = 3 gives 256 | 13 = 269.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
            uint eiy = ctx.R7;
            uint eiz = 0u;
            uint eja = eiy + eiz;
            ctx.C = eja < eiy;
            ctx.V = (int)((eiy ^ eja) & (eiz ^ eja)) < 0;
            ctx.R0 = eja;
            uint ejb = ctx.R1 | ctx.R6;
            ctx.N = (int)ejb < 0;
            ctx.Z = ejb == 0u;
            ctx.R1 = ejb;
            Scheduler.Cycles += CPUTiming.JumpCycles(36176792u, thumb: true);
            ctx.R14 = 36177461u;
            Recomp.PushActiveCall(36177460u);
            OV1_FUN_02280398(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177460u))
                return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177440u, 6, thumb: true);
            ctx.R1 = 18u;
            // The result is stored so it can later be passed by address (SP+12) to
            // OV1_FUN_022803B4.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R1 = ctx.R1 << 4;
            // 18 << 4 = 288 is the offset of the threshold word in the structure.
            ctx.R1 = Loads.Word(ctx.R5 + ctx.R1);
            uint ejc = ctx.R1;
            uint ejd = ctx.R0;
            uint eje = ejc - ejd;
            ctx.N = (int)eje < 0;
            ctx.V = (int)((ejc ^ ejd) & (ejc ^ eje)) < 0;
            // N == V means field minus result is at least zero as a signed value, so the loop
            // moves to the next index. A larger result sets the flag and leaves the loop early.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177478u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 3, thumb: true);
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(36177484u, thumb: true);
                goto L8;
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 1, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 2, thumb: true);
            uint ejf = ctx.R4;
            uint ejg = 4u;
            uint ejh = ejf - ejg;
            ctx.N = (int)ejh < 0;
            ctx.V = (int)((ejf ^ ejg) & (ejf ^ ejh)) < 0;
            // The loop repeats while R4 < 4 (signed); after four tries without a larger result,
            // control falls to L8 with the flag still zero.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177446u, thumb: true);
                goto L4;
            }
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13);
            uint eji = ctx.R0;
            uint ejj = 0u;
            uint ejk = eji - ejj;
            ctx.N = (int)ejk < 0;
            ctx.Z = ejk == 0u;
            ctx.C = eji >= ejj;
            ctx.V = (int)((eji ^ ejj) & (eji ^ ejk)) < 0;
            // A zero flag skips both calls and goes straight to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(36177520u, thumb: true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 5, thumb: true);
            // R4 keeps SP+4 across the call so the same buffer address can be passed again as R3.
            ctx.R4 = ctx.R13 + 4u;
            uint ejl = ctx.R4;
            uint ejm = 0u;
            uint ejn = ejl + ejm;
            ctx.C = ejn < ejl;
            ctx.V = (int)((ejl ^ ejn) & (ejm ^ ejn)) < 0;
            ctx.R0 = ejn;
            uint ejo = 8u;
            ctx.N = (int)ejo < 0;
            ctx.Z = ejo == 0u;
            ctx.R1 = ejo;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176u, thumb: true);
            ctx.R14 = 36177501u;
            Recomp.PushActiveCall(36177500u);
            FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177500u))
                return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(36177472u, 2, thumb: true) + CPUTiming.FetchCycles(36177504u, 8, thumb: true);
            ctx.R0 = 18u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R13 + 12u;
            // After FUN_02019D10 returns, the threshold word goes into the first word of the
            // buffer. OV1_FUN_022803B4 then gets R0 = structure + 80, R1 = SP+12, R2 = 1 and R3 =
            // SP+4.
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R2 = 1u;
            uint ejp = ctx.R4;
            uint ejq = 0u;
            uint ejr = ejp + ejq;
            ctx.N = (int)ejr < 0;
            ctx.Z = ejr == 0u;
            ctx.C = ejr < ejp;
            ctx.V = (int)((ejp ^ ejr) & (ejq ^ ejr)) < 0;
            ctx.R3 = ejr;
            Scheduler.Cycles += CPUTiming.JumpCycles(36176820u, thumb: true);
            ctx.R14 = 36177521u;
            Recomp.PushActiveCall(36177520u);
            OV1_FUN_022803B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36177520u))
                return;
            L10:
            uint eju;
            // The epilogue is a loop because a popped address can point back into this function,
            // including at the epilogue itself.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36177504u, 2, thumb: true);
                // Frees the 44 bytes of locals before popping the five saved words.
                ctx.R13 = ctx.R13 + 44u;
                uint ejs = ctx.R13;
                uint ejt = ejs;
                ctx.R4 = Memory.Read32(ejt);
                ctx.R5 = Memory.Read32(ejt + 4u);
                ctx.R6 = Memory.Read32(ejt + 8u);
                ctx.R7 = Memory.Read32(ejt + 12u);
                eju = Memory.Read32(ejt + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ejt, 5, false);
                ctx.R13 = ejs + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(eju, (eju & 1u) != 0u);
                // The popped address matches the caller's return address, which is a plain return.
                if ((eju & 4294967294u) == eik)
                    break;
                uint ejv = eju & 4294967294u;
                switch (ejv)
                {
                    case 36177432u: goto L1;
                    case 36177434u: goto L2;
                    case 36177442u: goto L3;
                    case 36177446u: goto L4;
                    case 36177478u: goto L6;
                    case 36177480u: goto L7;
                    case 36177484u: goto L8;
                    // This address is the epilogue itself, so another frame is popped.
                    case 36177520u: continue;
                    default:
                        // An address inside this function's range that matches no label raises an
                        // error and does not jump.
                        if (ejv >= 36177402u && ejv <= 36177523u)
                            throw Recomp.JumpError("OV1_FUN_022805F8", 36177522u, eju);
                        uint ejw = ctx.R14;
                        // Any other address leaves the function through an indirect jump, followed
                        // by a tail jump using the R14 value saved just before it and eik.
                        Recomp.IndirectJump(ctx, eju);
                        Recomp.TailJump(ctx, ejw, eik);
                        goto _Original_OV1_FUN_022805F8_done;
                }
            }
            // Bit 0 of the popped address sets the CPSR Thumb bit (bit 5), so the caller resumes
            // in the matching instruction set.
            _Original_OV1_FUN_022805F8_done:
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((eju & 0x1u) << 5), 0xFF);
        }
    }
}
