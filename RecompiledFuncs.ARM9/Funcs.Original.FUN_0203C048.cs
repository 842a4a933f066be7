/*
 * Stores the fixed word 0x020FC434 into the first word of the object at r0. It then calls
 * FUN_0203BF84 with the object in r0 and that word in r1, and returns the object in r0. r4 keeps
 * the object across the call and is saved with r14 in an 8-byte frame, which the closing pop {r4,
 * pc} releases.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// FUN_0203C048 — push {r4, r14}; stores a pointer to [r0] and calls FUN_0203BF84
            /// </summary>
            public static void FUN_0203C048(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C048u);
                uint ret = ctx.R14 & 0xfffffffeu;
                // The prologue and the call run unless a resume is pending at 0x0203C054. In that
                // case control goes straight to the tail, which expects ctx.R4 and the stack frame
                // to hold what the skipped prologue stored.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C054u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C040u, 6, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C048u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C048u);
                    // block 0x0203c048
                    // 0x0203c048  push {r4, r14}
                    { uint __a = ctx.R13 - 8; Memory.Write32(__a, ctx.R4); Memory.Write32(__a + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2, true); }
                    ctx.R13 = ctx.R13 - 8; //  (0)
                    // 0x0203c04a  ldr r1, =0x020fc434
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C058u);
                    ctx.R1 = 0x020FC434u; //  -> r1
                    // 0x0203c04c  adds r4, r0, #0x0
                    { uint __lhs = ctx.R0; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R4 = __r; }
                    // 0x0203c04e  str r1, [r4]
                    Memory.Write32(ctx.R4, ctx.R1); //  (0)
                    // 0x0203c050  bl 0x0203bf84
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                    // Bit 0 of the link value selects Thumb state on return, while the active-call
                    // record uses the even address.
                    ctx.R14 = 0x0203C055u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0203C054u);
                    Funcs.FUN_0203BF84(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // An unwind that does not resume at this return address ends the routine here.
                    // The frame is left pushed and r0 is whatever FUN_0203BF84 left in it.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203C054u))
                    {
                        return;
                    }
                }
                // This extra cycle is counted on both the normal path and the resumed path.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203C040u, 2, true);

                // block 0x0203c054
                // 0x0203c054  adds r0, r4, #0x0
                { uint __lhs = ctx.R4; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R0 = __r; }
                // 0x0203c056  pop {r4, r15}
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp); //  -> r4
                uint __ct0203c056 = Memory.Read32(__sp + 4); //  -> pc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 8; //  (0)
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct0203c056, (__ct0203c056 & 1) != 0);
                // A return anywhere but the caller's address is checked. Targets from 0x0203C04A
                // up to 0x0203C05C raise JumpError; others go through IndirectJump and TailJump.
                if ((__ct0203c056 & 0xfffffffeu) != ret)
                {
                    if ((__ct0203c056 & 0xfffffffeu) >= 0x0203C04Au && (__ct0203c056 & 0xfffffffeu) < 0x0203C05Cu)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C048", 0x0203C056u, __ct0203c056);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct0203c056);
                    TailJump(ctx, ra, ret);
                }
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__ct0203c056 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
