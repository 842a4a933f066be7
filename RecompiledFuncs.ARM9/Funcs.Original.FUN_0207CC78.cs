/*
 * Runs a fixed Thumb routine that saves R4–R6 and the return address and makes four calls with
 * constant arguments. Between and after the calls it writes constant words and a zero byte at
 * fixed offsets from the base 0x021A47F0. R6 is set to zero once and supplies both zero stores, R4
 * holds the base and R5 holds 0x41 across the last two calls. The resume labels after each call
 * and the final return-address check work as in FUN_0207CC3C, but without a loop back-edge.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0207CC78(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0207CC78u);
            var _lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207CC86u))
                    goto L_0207CC86;
                if (Recomp.TakePendingResume(0x0207CC92u))
                    goto L_0207CC92;
                if (Recomp.TakePendingResume(0x0207CC98u))
                    goto L_0207CC98;
                if (Recomp.TakePendingResume(0x0207CCACu))
                    goto L_0207CCAC;
                if (Recomp.TakePendingResume(0x0207CCB4u))
                    goto L_0207CCB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC60u, 4, true) + CPUTiming.FetchCycles(0x0207CC80u, 3, true);
            Recomp.NoteBlock(ctx, 0x0207CC78u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0207CC78u);
            var stackAddress = ctx.R13;
            var spillAddress = stackAddress - 0x00000010u;
            // The frame holds R4, R5, R6 and LR in that order, and the pop at the end reads the
            // same four offsets.
            Write32(spillAddress, ctx.R4);
            Write32(spillAddress + 4, ctx.R5);
            Write32(spillAddress + 8, ctx.R6);
            Write32(spillAddress + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spillAddress, 4, true);
            ctx.R13 = stackAddress - 0x00000010u;
            // The first call takes R0 = 4, R1 = 1 and R2 = 0, the same arguments FUN_0207CC3C
            // passes to FUN_02024700.
            ctx.R0 = 0x00000004u;
            ctx.R1 = 0x00000001u;
            ctx.R2 = 0x00000000u;
            // R6 = 0 is kept for the two zero stores further down. The stores after the calls
            // depend on the callees keeping R4–R6, as the ARM calling convention requires.
            var _mov5r = 0x00000000u;
            ctx.N = (int)(_mov5r) < 0;
            ctx.Z = (_mov5r) == 0;
            ctx.R6 = _mov5r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x0207CC87u;
            Recomp.PushActiveCall(0x0207CC86u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC86u))
                return;
            L_0207CC86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC80u, 6, true);
            // FUN_0205C818 is called with R0 = R1 = R2 = 0 and R3 = 1.
            ctx.R0 = 0x00000000u;
            ctx.R1 = 0x00000000u;
            ctx.R2 = 0x00000000u;
            var _mov6r = 0x00000001u;
            ctx.N = (int)(_mov6r) < 0;
            ctx.Z = (_mov6r) == 0;
            ctx.R3 = _mov6r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C818u, true);
            ctx.R14 = 0x0207CC93u;
            Recomp.PushActiveCall(0x0207CC92u);
            Funcs.FUN_0205C818(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC92u))
                return;
            L_0207CC92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC80u, 3, true);
            var _mov7r = 0x00000001u;
            ctx.N = (int)(_mov7r) < 0;
            ctx.Z = (_mov7r) == 0;
            ctx.R0 = _mov7r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780u, true);
            ctx.R14 = 0x0207CC99u;
            Recomp.PushActiveCall(0x0207CC98u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CC98u))
                return;
            L_0207CC98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC80u, 4, true) + CPUTiming.FetchCycles(0x0207CCA0u, 6, true);
            // Charges the word read at 0x0207CCBC, which supplies the base loaded into R4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CCBCu);
            ctx.R4 = 0x021A47F0u;
            ctx.R0 = 0x0000002Au;
            // Stores 0x2A as a word at base+0x48, then the low byte of R6 (zero) at the base
            // itself.
            Write32(ctx.R4 + 0x00000048, ctx.R0);
            Write8(ctx.R4, (byte)ctx.R6);
            // R5 = 0x41 is stored at base+0x78 and stays in R5 so the sum after the last call can
            // be formed from it.
            ctx.R5 = 0x00000041u;
            Write32(ctx.R4 + 0x00000078, ctx.R5);
            // FUN_0207CB40 receives the word currently at base+0x64 in R0 and 1 in R1.
            ctx.R0 = Loads.Word(ctx.R4 + 0x00000064);
            var _mov8r = 0x00000001u;
            ctx.N = (int)(_mov8r) < 0;
            ctx.Z = (_mov8r) == 0;
            ctx.R1 = _mov8r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CB40u, true);
            ctx.R14 = 0x0207CCADu;
            Recomp.PushActiveCall(0x0207CCACu);
            Funcs.FUN_0207CB40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CCACu))
                return;
            L_0207CCAC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CCA0u, 4, true);
            ctx.R0 = 0x00000008u;
            var _mov9r = 0x00000003u;
            ctx.N = (int)(_mov9r) < 0;
            ctx.Z = (_mov9r) == 0;
            ctx.R1 = _mov9r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
            ctx.R14 = 0x0207CCB5u;
            Recomp.PushActiveCall(0x0207CCB4u);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207CCB4u))
                return;
            L_0207CCB4:
            Scheduler.Cycles += 0x01L + CPUTiming.FetchCycles(0x0207CCA0u, 4, true);
            // R5 still holds 0x41 here, so the word stored at base+0x50 is 0x41 + 0xEB = 0x12C.
            // The flags set by this add are not read before the pop.
            var _add3u = (uint)(ctx.R5);
            var _add3v = (uint)(0x000000EBu);
            var _add3r = _add3u + _add3v;
            ctx.N = (int)(_add3r) < 0;
            ctx.Z = (_add3r) == 0;
            ctx.C = (_add3r < _add3u);
            ctx.V = (int)(((_add3u ^ _add3r) & (_add3v ^ _add3r)) >> 31) != 0;
            ctx.R5 = _add3r;
            Write32(ctx.R4 + 0x00000050, ctx.R5);
            // Clears the word at base+0x3C using R6, which is still zero.
            Write32(ctx.R4 + 0x0000003C, ctx.R6);
            // Restores R4–R6, takes the saved LR as the return target, and raises SP by 16.
            var _ldr2addr = ctx.R13;
            var _ldr2a = _ldr2addr;
            ctx.R4 = Read32(_ldr2a);
            ctx.R5 = Read32(_ldr2a + 4);
            ctx.R6 = Read32(_ldr2a + 8);
            var ldrWbAddr_2 = Read32(_ldr2a + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldr2a, 4, false);
            ctx.R13 = _ldr2addr + 0x00000010u;
            var jumpTarget_2 = ldrWbAddr_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget_2, (jumpTarget_2 & 1) != 0);
            // A return address other than the caller's either lies inside this routine, which
            // throws, or becomes an indirect tail jump. There is no back-edge label to re-enter.
            if ((jumpTarget_2 & ~1u) != _lr)
            {
                if ((jumpTarget_2 & ~1u) >= 0x0207CC7Au && (jumpTarget_2 & ~1u) < 0x0207CCC0u) // internal jump
                    throw Recomp.JumpError("FUN_0207CC78", 0x0207CCBAu, jumpTarget_2);
                var lrVal = ctx.R14;  // tail call
                Recomp.IndirectJump(ctx, jumpTarget_2);
                Recomp.TailJump(ctx, lrVal, _lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((jumpTarget_2 & 1) << 5), 0xFF);
        }
    } // Original
}
