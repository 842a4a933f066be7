/*
 * Calls the code address held in r0 unless it is zero, then returns its bitwise complement in r0.
 * For r0 = 0 nothing is called and the result is 0xFFFFFFFF. For r0 = 0x02000001 the target runs,
 * and if r4 survives the call the result is 0xFDFFFFFE. r4 keeps the address across the call and
 * is saved with r14 in an 8-byte frame. The tail is a loop, so a pop that lands back on its first
 * instruction runs it again.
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
            /// FUN_0203C094 — calls r0 when it is non-zero and returns its complement
            /// </summary>
            public static void FUN_0203C094(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C094u);
                uint ret = ctx.R14 & 0xfffffffeu;
                // A resume pending at 0x0203C09C skips the prologue and the call, relying on
                // ctx.R4 and the frame already being in place.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C09Cu))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C080u, 3, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C094u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C094u);
                    // block 0x0203c094
                    // 0x0203c094  push {r4, r14}
                    { uint __a = ctx.R13 - 8; Memory.Write32(__a, ctx.R4); Memory.Write32(__a + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2, true); }
                    ctx.R13 = ctx.R13 - 8; //  (0)
                    // 0x0203c096  adds r4, r0, #0x0
                    { uint __lhs = ctx.R0; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R4 = __r; }
                    // 0x0203c098  beq 0x0203c09c
                    if (ctx.Z)
                    {
                        // A zero address makes no call; only the taken-branch cost is counted.
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C09Cu, true);
                    }
                    else
                    {
                        // block 0x0203c09a
                        // 0x0203c09a  blx r4
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C080u, 1, true);
                        // The full value, Thumb bit included, is used both for the jump timing and
                        // for the LookupFunc search that finds the code to run.
                        uint __ct0 = ctx.R4;
                        ctx.R14 = 0x0203C09Du;
                        Scheduler.Cycles += CPUTiming.JumpCycles(__ct0, (__ct0 & 1) != 0);
                        ctx.R14 = 0x0203C09Du;
                        LookupFunc(__ct0)(ctx);
                        // An unwind that does not resume at 0x0203C09C ends the routine here with
                        // the frame still pushed.
                        if (IsUnwinding && !TryResumeAt(0x0203C09Cu))
                        {
                            return;
                        }
                    }
                }
                uint __ct1;
                while (true)
                {
                    // block 0x0203c09c
                    // 0x0203c09c  mvns r0, r4
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203C080u, 2, true);
                    { uint __val = ~ctx.R4; ctx.N = (int)__val < 0; ctx.Z = __val == 0; ctx.R0 = __val; }
                    // 0x0203c09e  pop {r4, r15}
                    uint __sp = ctx.R13;
                    ctx.R4 = Memory.Read32(__sp); //  -> r4
                    __ct1 = Memory.Read32(__sp + 4); //  -> pc
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                    ctx.R13 = __sp + 8; //  (0)
                    Scheduler.Cycles += CPUTiming.JumpCycles(__ct1, (__ct1 & 1) != 0);
                    if ((__ct1 & 0xfffffffeu) != ret)
                    {
                        // A popped target equal to 0x0203C09C restarts the tail: the complement is
                        // taken again and another 8 bytes are popped from the stack.
                        if ((__ct1 & 0xfffffffeu) == 0x0203C09Cu) continue;
                        // Any other target from 0x0203C096 up to 0x0203C0A0 is an error. Anything
                        // outside that range goes through IndirectJump and TailJump.
                        if ((__ct1 & 0xfffffffeu) >= 0x0203C096u && (__ct1 & 0xfffffffeu) < 0x0203C0A0u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C094", 0x0203C09Eu, __ct1);
                        }
                        uint ra = ctx.R14;
                        IndirectJump(ctx, __ct1);
                        TailJump(ctx, ra, ret);
                    }
                    break;
                }
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__ct1 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
