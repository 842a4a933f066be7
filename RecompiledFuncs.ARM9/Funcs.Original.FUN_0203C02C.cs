/*
 * Stores the fixed word 0x020FC434 into the first word of the object at r0. It then calls
 * FUN_0203BF84 and FUN_0205799C with that object in r0, and returns the object in r0. r4 carries
 * the object across both calls and is saved with r14 in an 8-byte stack frame, which the closing
 * pop {r4, pc} releases. Each call is wrapped in active-call bookkeeping, so an unwind can either
 * resume at the label after it or abandon the routine.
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
            /// FUN_0203C02C — push {r4, r14}; stores a pointer to [r0], calls FUN_0203BF84 and FUN_0205799C
            /// </summary>
            public static void FUN_0203C02C(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203C02Cu);
                uint ret = ctx.R14 & 0xfffffffeu;
                // A resume pending at one of the two return addresses jumps straight to the
                // matching label, skipping the prologue and any earlier call. The code after that
                // label relies on ctx.R4 and the stack frame already holding what the skipped
                // steps stored.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C038u))
                    {
                        goto L038;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C03Eu))
                    {
                        goto L03E;
                    }
                }
                // block 0x0203c02c
                // 0x0203c02c  push {r4, r14}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C020u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203C02Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203C02Cu);
                { uint __a = ctx.R13 - 8; Memory.Write32(__a, ctx.R4); Memory.Write32(__a + 4, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 2, true); }
                ctx.R13 = ctx.R13 - 8; //  (0)
                // 0x0203c02e  ldr r1, =0x020fc434
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203C044u);
                // The literal is also left in r1, so FUN_0203BF84 receives it as a second
                // argument. The object stays in r0, because adding zero into r4 leaves r0
                // unchanged.
                ctx.R1 = 0x020FC434u; //  -> r1
                // 0x0203c030  adds r4, r0, #0x0
                { uint __lhs = ctx.R0; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R4 = __r; }
                // 0x0203c032  str r1, [r4]
                Memory.Write32(ctx.R4, ctx.R1); //  (0)
                // 0x0203c034  bl 0x0203bf84
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BF84u, true);
                // The link value has bit 0 set so the return is in Thumb state. The active-call
                // record and the resume label use the even address 0x0203C038.
                ctx.R14 = 0x0203C039u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0203C038u);
                Funcs.FUN_0203BF84(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                        // If an unwind is under way and does not resume here, the routine returns
                        // at once. The second call and the epilogue are then skipped, and r13
                        // stays 8 below its entry value.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203C038u))
                        {
                            return;
                        }
                L038:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C020u, 3, true);

                // block 0x0203c038
                // 0x0203c038  adds r0, r4, #0x0
                { uint __lhs = ctx.R4; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R0 = __r; }
                // 0x0203c03a  bl 0x0205799c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
                ctx.R14 = 0x0203C03Fu;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0203C03Eu);
                Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203C03Eu))
                        {
                            return;
                        }
                // Reached by a normal return from FUN_0205799C or by a resume; both paths count
                // the extra cycle before r0 is reloaded from r4.
                L03E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203C020u, 1, true) + CPUTiming.FetchCycles(0x0203C040u, 1, true);

                // block 0x0203c03e
                // 0x0203c03e  adds r0, r4, #0x0
                { uint __lhs = ctx.R4; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R0 = __r; }
                // 0x0203c040  pop {r4, r15}
                uint __sp = ctx.R13;
                ctx.R4 = Memory.Read32(__sp); //  -> r4
                uint __ct0203c040 = Memory.Read32(__sp + 4); //  -> pc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 2, false);
                ctx.R13 = __sp + 8; //  (0)
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct0203c040, (__ct0203c040 & 1) != 0);
                // The check only runs if the popped target differs from the caller's return
                // address. A target from 0x0203C02E up to 0x0203C048 is treated as an error. Any
                // other target goes through IndirectJump and TailJump instead of a plain return.
                if ((__ct0203c040 & 0xfffffffeu) != ret)
                {
                    if ((__ct0203c040 & 0xfffffffeu) >= 0x0203C02Eu && (__ct0203c040 & 0xfffffffeu) < 0x0203C048u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203C02C", 0x0203C040u, __ct0203c040);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct0203c040);
                    TailJump(ctx, ra, ret);
                }
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__ct0203c040 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
