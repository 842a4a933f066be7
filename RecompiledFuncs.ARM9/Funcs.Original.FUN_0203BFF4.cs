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
            /// FUN_0203BFF4 — push {r2-r6, r14}; two calls to FUN_0202CBE8, results stored to [r5] and [r5, #0x4]
            /// </summary>
            public static void FUN_0203BFF4(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0203BFF4u);
                // Return address with the Thumb bit cleared. The final pop is compared against it
                // to tell a plain return from a jump elsewhere.
                uint ret = ctx.R14 & 0xfffffffeu;
                // After an unwind, execution resumes right after whichever call was active. This
                // skips the pushes and stores that already ran.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C004u))
                    {
                        goto C004;
                    }
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203C00Eu))
                    {
                        goto C00E;
                    }
                }
                // block 0x0203bff4
                // 0x0203bff4  push {r2-r6, r14}
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BFE0u, 6, true) + CPUTiming.FetchCycles(0x0203C000u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0203BFF4u);
                // Pending events run at the block's entry address, before any of the block's stack
                // stores.
                if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0203BFF4u);
                { uint __a = ctx.R13 - 24; Memory.Write32(__a, ctx.R2); Memory.Write32(__a + 4, ctx.R3); Memory.Write32(__a + 8, ctx.R4); Memory.Write32(__a + 12, ctx.R5); Memory.Write32(__a + 16, ctx.R6); Memory.Write32(__a + 20, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__a, 6, true); }
                // R13 drops by 24 (six words) only after all six stores, which use the precomputed
                // base. Slots sp+0 and sp+4 hold the saved r2 and r3 and are later reused for the
                // two call results.
                ctx.R13 = ctx.R13 - 24; //  (0)

                // 0x0203bff6  mov r4, r1
                ctx.R4 = ctx.R1; //  -> r4
                // 0x0203bff8  mov r6, r2
                ctx.R6 = ctx.R2; //  -> r6
                // 0x0203bffa  mov r5, r0
                ctx.R5 = ctx.R0; //  -> r5
                // 0x0203bffc  mov r0, r4
                ctx.R0 = ctx.R4; //  -> r0
                // 0x0203bffe  adds r1, r6, #0x0
                { uint __lhs = ctx.R6; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R1 = __r; }
                // 0x0203c000  bl 0x0202cbe8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBE8u, true);
                // This is return address 0x0203C004 with bit 0 set, so the callee comes back in
                // Thumb state. The active-call marker uses the same address without that bit.
                ctx.R14 = 0x0203C005u;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0203C004u);
                Funcs.FUN_0202CBE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                        // The unwind stops here only if the runtime accepts this call's return
                        // point. Otherwise it keeps propagating to this routine's caller.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203C004u))
                        {
                            return;
                        }
                C004:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203C000u, 5, true);

                // block 0x0203c004
                // 0x0203c004  str r0, [sp]
                Memory.Write32(ctx.R13 + 0, ctx.R0); //  (4)
                // 0x0203c006  adds r0, r4, #0x4
                ctx.R0 = ctx.R4 + 4u; //  -> r0
                // 0x0203c008  adds r1, r6, #0x0
                { uint __lhs = ctx.R6; uint __rhs = 0u; uint __r = __lhs + __rhs; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __lhs; ctx.V = ((__lhs ^ __r) & (__rhs ^ __r)) >> 31 != 0; ctx.R1 = __r; }
                // 0x0203c00a  bl 0x0202cbe8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202CBE8u, true);
                ctx.R14 = 0x0203C00Fu;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x0203C00Eu);
                Funcs.FUN_0202CBE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203C00Eu))
                        {
                            return;
                        }
                C00E:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203C000u, 5, true);

                // block 0x0203c00e
                // 0x0203c00e  ldr r1, [sp]
                ctx.R1 = Loads.Word(ctx.R13); //  -> r1
                // 0x0203c010  str r0, [sp, #0x4]
                Memory.Write32(ctx.R13 + 4, ctx.R0); //  (12)
                // 0x0203c012  str r1, [r5]
                Memory.Write32(ctx.R5, ctx.R1); //  (20)
                // 0x0203c014  str r0, [r5, #0x4]
                Memory.Write32(ctx.R5 + 4, ctx.R0); //  (24)
                // 0x0203c016  pop {r2-r6, r15}
                uint __sp = ctx.R13;
                // r2 and r3 are reloaded from the slots that now hold the two call results, so
                // they return as those results, not the caller's values.
                ctx.R2 = Memory.Read32(__sp); //  -> r2
                ctx.R3 = Memory.Read32(__sp + 4); //  -> r3
                ctx.R4 = Memory.Read32(__sp + 8); //  -> r4
                ctx.R5 = Memory.Read32(__sp + 12); //  -> r5
                ctx.R6 = Memory.Read32(__sp + 16); //  -> r6
                uint __ct0203c016 = Memory.Read32(__sp + 20); //  -> pc
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, false);
                ctx.R13 = __sp + 24; //  (0)
                Scheduler.Cycles += CPUTiming.JumpCycles(__ct0203c016, (__ct0203c016 & 1) != 0);
                // A popped address other than the caller's is treated as a jump. A target inside
                // this routine's body after its entry throws; anything else goes through
                // IndirectJump and TailJump.
                if ((__ct0203c016 & 0xfffffffeu) != ret)
                {
                    if ((__ct0203c016 & 0xfffffffeu) >= 0x0203BFF6u && (__ct0203c016 & 0xfffffffeu) < 0x0203C018u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203BFF4", 0x0203C016u, __ct0203c016);
                    }
                    uint ra = ctx.R14;
                    IndirectJump(ctx, __ct0203c016);
                    TailJump(ctx, ra, ret);
                }
                // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (__ct0203c016 & 1u) << 5, 255); //  T<-bit0
            }
        }
    }
}
