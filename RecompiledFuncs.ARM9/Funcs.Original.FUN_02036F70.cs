global using static RecompiledFuncs.ARM9.Funcs;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects r0 to be a structure base, r1 a value or the all-ones marker, and r2 a
            /// second value. It updates the flags halfword at r0+148 and returns with r0 pointing
            /// at that halfword (base + 148). N and Z come from the final orrs, C and V from the
            /// add.
            /// </summary>
            public static void FUN_02036F70(RecompContext ctx)
            {
                Recomp.NoteEntry(0x02036F70);
                // The Thumb bit is masked off so the exit test below matches lr whichever mode bit
                // it carries.
                uint __return_addr = ctx.R14 & ~1u;
                // Each resume address pairs with one label (0x02036F84 with L0, 0x02036F9A with
                // L1), so a label and its address must move together.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02036F84U)) goto L0;
                    if (Recomp.TakePendingResume(0x02036F9AU)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F60u, 4, true);
                Recomp.NoteBlock(ctx, 0x02036F70); // 4 instructions
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02036F70);
                ctx.R3 = 0U; // mov r3, #0
                // r3 becomes 0xFFFFFFFF, so only r1 == 0xFFFFFFFF (-1) sets Z and takes the else
                // branch.
                ctx.R3 = ~ctx.R3; // mvn r3, r3
                uint diff = ctx.R1 - ctx.R3; // cmp r1, r3
                ctx.Z = diff == 0;
                // Any r1 other than all-ones goes to L0, which stores r1 at +140 and r2 at +144
                // and clears bit 0x10. All-ones stores nothing and sets bit 0x10.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F84u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F60u, 4, true) + CPUTiming.FetchCycles(0x02036F80u, 2, true);
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                    ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                    ctx.R1 = 16U; // mov r1, #16
                    ctx.R2 = ctx.R2 | ctx.R1; // orr r2, r2, r1
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02036F9Au, true);
                    goto L1;
                }
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F80u, 11, true);
                ctx.R3 = ctx.R0; // mov r3, r0
                ctx.R3 = ctx.R3 + 140U; // add r3, r3, #140
                Memory.Write32(ctx.R3, ctx.R1); // str r1, [r3]
                ctx.R1 = ctx.R0; // mov r1, r0
                ctx.R1 = ctx.R1 + 144U; // add r1, r1, #144
                Memory.Write32(ctx.R1, ctx.R2); // str r2, [r1]
                ctx.R1 = ctx.R0; // mov r1, r0
                ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                ctx.R1 = 16U; // mov r1, #16
                // Clears bit 0x10, e.g. 0x0035 becomes 0x0025.
                ctx.R2 = ctx.R2 & ~ctx.R1; // bic r2, r2, r1
            L1:
                uint curPC, target;
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02036F80u, 3, true) + CPUTiming.FetchCycles(0x02036FA0u, 8, true);
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                    Memory.Write16(ctx.R1, (ushort)ctx.R2); // strh r2, [r1]
                    ctx.R1 = ctx.R0; // mov r1, r0
                    ctx.R1 = ctx.R1 + 148U; // add r1, r1, #148
                    // The halfword is read back from memory rather than reused from r2 before bit
                    // 0x08 is ORed in.
                    ctx.R2 = Loads.Halfword(ctx.R1); // ldrh r2, [r1]
                    ctx.R1 = 8U; // mov r1, #8
                    // From here r0 points at the flags halfword, not the base, and the caller
                    // receives it that way.
                    uint addBase = ctx.R0; // add r0, r0, #148
                    uint addImm = 148;
                    uint addResult = addBase + addImm;
                    ctx.C = addResult < addBase;
                    ctx.V = (int)((addBase ^ addResult) & (addImm ^ addResult)) < 0;
                    ctx.R0 = addResult;
                    uint orResult = ctx.R1 | ctx.R2; // orrs r1, r1, r2
                    ctx.N = (int)(orResult) < 0;
                    ctx.Z = orResult == 0;
                    ctx.R1 = orResult;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1); // strh r1, [r0]
                    curPC = ctx.R14; // bx lr
                    Scheduler.Cycles += CPUTiming.JumpCycles(curPC, (curPC & 1) != 0);
                    if ((curPC & ~1u) == __return_addr) goto ret_0x2036F70;
                    target = curPC & ~1u;
                    // A return address inside this routine re-enters at the matching label instead
                    // of leaving.
                    if (target == 0x02036F84U) goto L0;
                }
                while (target == 0x02036F9AU);
                // Unsigned wraparound makes this test 0x02036F72 <= target < 0x02036FB0. For
                // example, 0x02036F90 gives 0x1E and is rejected, while 0x02036F60 wraps to a
                // large value and goes to the indirect jump.
                if ((curPC & ~1u) - 0x02036F72u < 0x3Eu)
                    throw Recomp.JumpError("FUN_02036F70", 0x02036FAEu, curPC);
                uint __saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, curPC);
                Recomp.TailJump(ctx, __saved_lr, __return_addr);
            ret_0x2036F70:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            } // end of FUN_02036F70
        } // end of class Original
    } // end of class funcs
} // end of namespace RecompiledFuncs
