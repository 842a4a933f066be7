/*
 * Runs a short guest Thumb routine on the ARM9 register context. It saves R4 and LR, keeps the
 * incoming R0 pointer in R4, calls FUN_020B4A58, stores the constant 0x0210B32C into the first
 * word at that pointer, and returns the pointer in R0. A pending resume at 0x020B3FBC (34291644)
 * skips the prologue and the call, so the frame saved on the guest stack must still be there for
 * the pop at the end.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B3FB4(RecompContext ctx)
            {
                Recomp.NoteEntry(34291636u);
                // LR with bit 0 cleared; the epilogue compares the popped return address with it
                // to tell an ordinary return from a jump elsewhere.
                uint _ActiveIndirectReturn = ctx.R14 & 0xFFFFFFFEu;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34291644u))
                {
                Scheduler.Cycles += CPUTiming.FetchCycles(34291616u, 4, true);
                Recomp.NoteBlock(ctx, 34291636u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34291636u);
                }
                // Pushes R4 at SP-8 and LR at SP-4, then lowers SP by 8; the pop at the end reads
                // them back from the same offsets.
                uint _stackBase = ctx.R13;
                uint __stackAddr_b0 = _stackBase - 0x00000008u;
                Memory.Write32(__stackAddr_b0, ctx.R4);
                Memory.Write32(__stackAddr_b0 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr_b0, 2, true);
                ctx.R13 = _stackBase - 0x00000008u;
                // Adding zero moves R0 into R4 with C and V always false and N and Z taken from
                // the value, so R4 holds the argument across the call.
                uint __op_4 = ctx.R0;
                uint __op_5 = 0x00000000u;
                uint _add11 = __op_4 + __op_5;
                ctx.N = ((int)(_add11) < 0);
                ctx.Z = (_add11 == 0);
                ctx.C = (_add11 < __op_4);
                ctx.V = (int)((~(__op_4 ^ __op_5) & (__op_4 ^ _add11)) & 0x80000000u) != 0;
                ctx.R4 = _add11;
                Scheduler.Cycles += CPUTiming.JumpCycles(34294360u, true);
                // 0x020B3FBD is the resume site 0x020B3FBC with bit 0 set to mark a Thumb return.
                ctx.R14 = 34291645u;
                Recomp.PushActiveCall(34291644u);
                Funcs.FUN_020B4A58(ctx);
                Recomp.PopActiveCall();
                // If an unwind is passing through and this call site is not where it resumes,
                // leave without running the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34291644u))
                {
                    return;
                }
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34291616u, 2, true) + CPUTiming.FetchCycles(34291648u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34291652u);
                // Stores the literal-pool constant into the first word of the object R4 points to,
                // then copies that pointer to R0 as the result.
                ctx.R0 = 0x0210B32Cu;
                Memory.Write32(ctx.R4, ctx.R0);
                uint __op_8 = ctx.R4;
                uint __op_9 = 0x00000000u;
                uint _add12 = __op_8 + __op_9;
                ctx.N = ((int)(_add12) < 0);
                ctx.Z = (_add12 == 0);
                ctx.C = (_add12 < __op_8);
                ctx.V = (int)((~(__op_8 ^ __op_9) & (__op_8 ^ _add12)) & 0x80000000u) != 0;
                ctx.R0 = _add12;
                uint __stackBase_19 = ctx.R13;
                uint __stackAddr_19_b0 = __stackBase_19;
                ctx.R4 = Memory.Read32(__stackAddr_19_b0);
                uint ___nextAddr_103_4 = Memory.Read32(__stackAddr_19_b0 + 4u);
                // The saving is subtracted for the two-word pop, mirroring the push.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackAddr_19_b0, 2, false);
                ctx.R13 = __stackBase_19 + 0x00000008u;
                Scheduler.Cycles += CPUTiming.JumpCycles(___nextAddr_103_4, (___nextAddr_103_4 & 1u) != 0u);
                if ((___nextAddr_103_4 & ~1u) == _ActiveIndirectReturn)
                {
                }
                else
                {
                    // A return target inside this routine's own body, 0x020B3FB6 through
                    // 0x020B3FC7, throws; 0x020B3FC0 gives 0xA, within 0x11, while targets below
                    // the start wrap to large unsigned values and pass.
                    if (((___nextAddr_103_4 & ~1u) - 34291638u) <= 0x00000011u)
                    {
                        throw Recomp.JumpError("FUN_020B3FB4", 34291650u, ___nextAddr_103_4);
                    }
                    uint _activeRetAddr = ctx.R14;
                    // Any other target runs as an indirect jump, with the LR captured beforehand
                    // and the caller's return handed to TailJump.
                    Recomp.IndirectJump(ctx, ___nextAddr_103_4);
                    Recomp.TailJump(ctx, _activeRetAddr, _ActiveIndirectReturn);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the return address, choosing Thumb or
                // ARM state for the code returned to.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((___nextAddr_103_4 & 1u) << 5), 0xFF);
            }
        }
    }
}
