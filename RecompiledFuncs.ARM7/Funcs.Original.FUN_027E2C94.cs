using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Shared epilogue reached by tail jump from FUN_027E2C0C. It pops the ten registers
            /// that routine pushed and returns through the popped R14.
            /// </summary>
            public static void FUN_027E2C94(RecompContext ctx)
            {
                Recomp.NoteEntry(41823380u);
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 41823380u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823380u);
                uint r13_4 = ctx.R13; // ADDR:027E2C94
                uint __loc_25 = r13_4; // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R3 = Memory.Read32(__loc_25); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R4 = Memory.Read32(__loc_25 + 4u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R5 = Memory.Read32(__loc_25 + 8u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R6 = Memory.Read32(__loc_25 + 12u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R7 = Memory.Read32(__loc_25 + 16u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R8 = Memory.Read32(__loc_25 + 20u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R9 = Memory.Read32(__loc_25 + 24u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R10 = Memory.Read32(__loc_25 + 28u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R11 = Memory.Read32(__loc_25 + 32u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                ctx.R14 = Memory.Read32(__loc_25 + 36u); // ADDR:027E2C94: LDMIA SP!, {r3, r4, r5, r6, r7, r8, r9, r10, r11, r14}
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_25, 10);
                // SP rises by 40 bytes, the size of the push, only after all ten reads.
                ctx.R13 = r13_4 + 40u;
                uint tgt_306 = ctx.R14; // ADDR:027E2C98
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt_306, (tgt_306 & 1u) != 0u);
                // A popped R14 that differs from the one on entry is not a plain return. Targets
                // inside 41823382..41823387 throw; others go through IndirectJump.
                if ((tgt_306 & 0xFFFFFFFEu) != r14_sv)
                {
                    if ((tgt_306 & 0xFFFFFFFEu) >= 41823382u && (tgt_306 & 0xFFFFFFFEu) <= 41823387u) throw Recomp.JumpError("FUN_027E2C94", 41823384u, tgt_306);
                    uint retAddr_313 = ctx.R14;
                    Recomp.IndirectJump(ctx, tgt_306);
                    Recomp.TailJump(ctx, retAddr_313, r14_sv);
                }
                // CPSR bit 5 comes from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF); // ADDR:027E2C98
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
