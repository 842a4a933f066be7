/*
 * Runs an ARM9 Thumb routine that takes one argument in R0 and always returns 1 in R0. It saves
 * the argument in R4 and calls FUN_020A532C. It then builds a 16-byte frame holding that call's
 * result and the argument twice each, and calls FUN_02040878 with fixed register arguments.
 * Finally it passes FUN_02040878's result in R1 and the argument in R0 to FUN_020A4490. Resume
 * labels after each call let an unwinding callee re-enter the method or make it return early.
 */
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020459D8(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020459D8);
                uint funcReturnAddr = ctx.R14 & ~1u; // Return address with the Thumb bit cleared
                // A pending resume skips the prologue, so the frame and R4 must already match the
                // state at the saved call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020459E2u)) goto resume_0x020459E2;
                    if (Recomp.TakePendingResume(0x020459F8u)) goto resume_0x020459F8;
                    if (Recomp.TakePendingResume(0x02045A00u)) goto resume_0x02045A00;
                }
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459C0, 4u, true) + CPUTiming.FetchCycles(0x020459E0, 1u, true));
                // Events are serviced before the prologue writes anything, once Cycles reaches
                // NextEvent.
                Recomp.NoteBlock(ctx, 0x020459D8u);if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020459D8u); }
                var addr_0x020459D8_0 = ctx.R13;
                var tmp_0x020459D8_0 = addr_0x020459D8_0 - 0x8u;
                Memory.Write32(tmp_0x020459D8_0, ctx.R4);
                Memory.Write32(tmp_0x020459D8_0 + 4, ctx.R14);
                Scheduler.Cycles -= (long)((int)CPUTiming.SequentialSaving(tmp_0x020459D8_0, (uint)2, true));ctx.R13 = addr_0x020459D8_0 - 0x8u;
                // The push takes 8 bytes for R4 and the return address; 0x10 more are reserved for
                // locals, 0x18 in all.
                ctx.R13 = ctx.R13 - 0x10u;
                {
                    uint lhs_0x02045A4C = ctx.R0;
                    {
                        uint rhs_0x02045A4C = 0;
                        uint res_0x02045A4C = lhs_0x02045A4C + rhs_0x02045A4C;
                        ctx.N = (int)res_0x02045A4C < 0;
                        ctx.Z = res_0x02045A4C == 0;
                        ctx.C = res_0x02045A4C < lhs_0x02045A4C;
                        ctx.V = ((((int)((lhs_0x02045A4C ^ res_0x02045A4C) & (rhs_0x02045A4C ^ res_0x02045A4C))) < 0));
                        lhs_0x02045A4C = res_0x02045A4C;
                    }
                    // R4 holds the incoming R0 for the rest of the method; adding zero sets N and
                    // Z from it and clears C and V.
                    ctx.R4 = lhs_0x02045A4C;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020A532Cu, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x020459E3u;
                Recomp.PushActiveCall(0x020459E2u);
                FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020459E2u)) return; }
            resume_0x020459E2:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459E0, 11u, true));
                // FUN_020A532C's result goes to SP+8 and SP+0, and the argument later goes to
                // SP+0x0C and SP+4. The frame reads result, argument, result, argument from low to
                // high.
                Memory.Write32(ctx.R13 + 0x8u, ctx.R0);
                Memory.Write32(ctx.R13 + 0x0u, ctx.R0);
                ctx.R0 = (uint)0x0u;
                Scheduler.Cycles += (long)((CPUTiming.ReadWordCycles(0x02045A08u)));
                ctx.R1 = (uint)0x98967Fu;
                // Inverting the zero just loaded gives R0 = 0xFFFFFFFF as the first argument.
                ctx.R0 = ~ctx.R0;
                ctx.R2 = (uint)0x0u;
                {
                    uint val_0x02045A1C = 0x0u;
                    ctx.N = (int)val_0x02045A1C < 0;
                    ctx.Z = val_0x02045A1C == 0;
                    ctx.R3 = val_0x02045A1C;
                }
                Memory.Write32(ctx.R13 + 0xcu, ctx.R4);
                Memory.Write32(ctx.R13 + 0x4u, ctx.R4);
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x02040878u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x020459F9u;
                Recomp.PushActiveCall(0x020459F8u);
                FUN_02040878(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020459F8u)) return; }
            resume_0x020459F8:;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x020459E0, 4u, true));
                // FUN_02040878's result moves to R1 and the saved argument returns to R0 for
                // FUN_020A4490.
                ctx.R1 = ctx.R0;
                {
                    var val_0x02045A2C = ctx.R4;
                    {
                        uint lhs_0x02045A2C = val_0x02045A2C;
                        uint rhs_0x02045A2C = 0;
                        uint res_0x02045A2C = lhs_0x02045A2C + rhs_0x02045A2C;
                        ctx.N = (int)res_0x02045A2C < 0;
                        ctx.Z = res_0x02045A2C == 0;
                        ctx.C = res_0x02045A2C < lhs_0x02045A2C;
                        ctx.V = ((((int)((lhs_0x02045A2C ^ res_0x02045A2C) & (rhs_0x02045A2C ^ res_0x02045A2C))) < 0));
                        val_0x02045A2C = res_0x02045A2C;
                    }
                    ctx.R0 = val_0x02045A2C;
                }
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(0x020A4490u, true)));
                // BL call pushes LR = return address and enters fresh execution cycle
                ctx.R14 = (uint)0x02045A01u;
                Recomp.PushActiveCall(0x02045A00u);
                FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x02045A00u)) return; }
            resume_0x02045A00:;
                Scheduler.Cycles += 1;
                Scheduler.Cycles += (long)((int)CPUTiming.FetchCycles(0x02045A00, 3u, true));
                {
                    // The result is always 1, whatever the three calls returned.
                    uint val_0x02045A38 = 0x1u;
                    ctx.N = (int)val_0x02045A38 < 0;
                    ctx.Z = val_0x02045A38 == 0;
                    ctx.R0 = val_0x02045A38;
                }
                // SP goes back to the saved R4 before the pop, which reads R4 and then the return
                // address.
                ctx.R13 = ctx.R13 + 0x10u;
                var addr_0x02045A3C = ctx.R13;
                ctx.R4 = Memory.Read32(addr_0x02045A3C + 0);
                var tmp_0x02045A3C = Memory.Read32(addr_0x02045A3C + 4);
                Scheduler.Cycles -= (long)((int)CPUTiming.SequentialSaving(addr_0x02045A3C, (uint)2, false));ctx.R13 = addr_0x02045A3C + 0x8;
                Scheduler.Cycles += (long)((CPUTiming.JumpCycles(tmp_0x02045A3C, (tmp_0x02045A3C & 1) != 0)));
                {
                    uint targetResume_0x020459FA = tmp_0x02045A3C & ~1u;
                    // Only a return to the caller's own address is matched; this method has no
                    // internal label to return to.
                    if (targetResume_0x020459FA == funcReturnAddr) goto return_0x02045A04;
                }
                // This rejects addresses from 0x020459DA to 0x02045A0B. For example, 0x020459F0
                // minus 0x020459DA is 0x16, under 50, so it throws.
                if ((tmp_0x02045A3C & ~1u) - 0x020459DAu < 50) { throw Recomp.JumpError(nameof(FUN_020459D8), 0x02045A04u, tmp_0x02045A3C); }
                var __retAddr_0x020459FA = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_0x02045A3C);
                // Indirect jump/call: check if actual target matches an original function
                Recomp.TailJump(ctx, __retAddr_0x020459FA, funcReturnAddr);
            return_0x02045A04:;
                // The Thumb bit in CPSR is set from bit 0 of the popped return address.
                ctx.WriteCPSR(((ctx.CPSR & ~(0x00000020u)) | ((tmp_0x02045A3C & 1u) << 5)), 0xff);
            }
        }
    }
}
