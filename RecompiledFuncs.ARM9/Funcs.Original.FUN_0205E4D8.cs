/*
 * Copies three words (12 bytes) from the fixed address 0x0219c1cc, which is 20 bytes past the base
 * the neighbouring routines use, to the address the caller passes in r0. The source comes first
 * into r0 and r1 through a two-register load and store, and the third word follows through single
 * transfers. On return r0 holds the third word copied, not the destination pointer. The stack is
 * not used.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0205E4D8(RecompContext ctx)
            {
            #pragma warning disable CS0162
                Recomp.NoteEntry(33940696U);
                uint __original_r14 = ctx.R14 & ~1u;

                Scheduler.Cycles += 1 /* register interlock */ + (long)CPUTiming.FetchCycles(33940672U, 4, true) + CPUTiming.FetchCycles(33940704U, 3, true);
                Recomp.NoteBlock(ctx, 33940696U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33940696U);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33940712U);
                // ldr r2,=0x0219c1cc
                ctx.R2 = (uint)(35242444U);
                // add r3,r0,#0x0
                {
                    // r3 takes over as the destination pointer, because the load into r0 and r1
                    // below overwrites the argument.
                    uint __r0 = ctx.R0;
                    uint __imm = 0;
                    uint _val = __r0 + __imm;
                    ctx.N = (int)_val < 0;
                    ctx.Z = _val == 0;
                    ctx.C = _val < __r0;
                    ctx.V = (int)((__r0 ^ _val) & (__imm ^ _val)) < 0;
                    ctx.R3 = _val;
                }
                // ldmia r2!,{r0-r1}
                uint postLdmAddr = ctx.R2;
                uint firstAddr = postLdmAddr;
                ctx.R0 = (uint)Read32(firstAddr);
                ctx.R1 = (uint)Read32(firstAddr + 4U * 1U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(firstAddr, 2, false);
                // Writeback leaves r2 eight bytes past the source, so the single load below picks
                // up the third word.
                ctx.R2 = postLdmAddr + 8U;
                // stmia r3!,{r0-r1}
                postLdmAddr = ctx.R3;
                firstAddr = postLdmAddr;
                Write32(firstAddr, ctx.R0);
                Write32(firstAddr + 4U * 1U, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(firstAddr, 2, true);
                // Writeback leaves r3 eight bytes past the destination, so the third word lands at
                // offset 8. For example, a destination of 0x02100000 receives words at 0x02100000,
                // 0x02100004 and 0x02100008.
                ctx.R3 = postLdmAddr + 8U;
                // ldr r0,[r2,#0x0]
                ctx.R0 = Word(ctx.R2);
                // str r0,[r3,#0x0]
                Write32(ctx.R3 + 0U * 1U + 0U, ctx.R0);
                // bx r14
                {
                    uint __target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                    if ((__target & ~1u) != __original_r14)
                    {
                        // Addresses 33940698 through 33940715 lie inside this routine and throw.
                        // Other mismatches are handed to IndirectJump and TailJump.
                        if ((__target & ~1u) - 33940698U < 0x12U)
                        {
                            throw Recomp.JumpError(nameof(FUN_0205E4D8), 33940708U, __target);
                        }
                        uint __tailtarget = ctx.R14;
                        Recomp.IndirectJump(ctx, __target);
                        Recomp.TailJump(ctx, __tailtarget, __original_r14);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (uint)(ctx.R14 & 1) << 5, 255);
                }
                return;
            #pragma warning restore CS0162
            }
        }
    }
}
