/*
 * Releases the word at 0x02128744+0x18 that FUN_02028F38 fills. When the word is zero, the routine
 * returns immediately with R0 untouched. Otherwise it calls FUN_0200E468 with the caller's R0, the
 * stored word in R1 and 0x13C in R2. It then passes the stored word to FUN_02026CE8. Finally it
 * writes zero back to the slot and returns 0. Clearing comes last, so the slot reads empty again
 * only after both calls have finished. Both calls can be unwound and resumed at their return
 * addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02028f74 @ 0x02028F74
            /// </summary>
            public static void FUN_02028F74(RecompContext ctx) {
                Recomp.NoteEntry(0x02028F74u);
                var saved_tail = ctx.R14;
                saved_tail = (saved_tail & ~1u);
                // Resuming after either call skips the entry test, so ctx.R4 must still hold the
                // base address 0x02128744.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02028F90u)) goto resumed_call_0x02028F90;
                    if (Recomp.TakePendingResume(0x02028F98u)) goto resumed_call_0x02028F98;
                }
                Cycles += CPUTiming.FetchCycles(0x02028F60u, 3, false) + CPUTiming.FetchCycles(0x02028F80u, 2, false);
                Recomp.NoteBlock(ctx, 0x02028F74u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02028F74u);
                var sp = ctx.R13;
                var spWritebackStart = (sp - 0x00000008u);
                Write32(spWritebackStart, ctx.R4);
                Write32(spWritebackStart + 0x00000004u, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spWritebackStart, 2, true);
                ctx.R13 = sp - 0x00000008u;
                var addr = 0x02028FA4u;
                Cycles += CPUTiming.ReadWordCycles(addr);
                ctx.R4 = 0x02128744u;
                // The stored word goes straight into R1, where it becomes the second argument for
                // FUN_0200E468.
                ctx.R1 = Loads.Word(ctx.R4 + 0x18);
                uint CMP_b = 0x0, CMP_result;
                CMP_result = ctx.R1 - CMP_b;
                ctx.N = (int)(CMP_result) < 0;
                ctx.Z = CMP_result == 0;
                ctx.C = ctx.R1 >= CMP_b;
                ctx.V = (int)((ctx.R1 ^ CMP_b) & (ctx.R1 ^ CMP_result)) < 0;
                // A zero word means nothing is stored, so the routine pops R4 and returns with R1
                // = 0.
                if (ctx.Z) {
                    Cycles += 1;
                    var spMemoryStart = ctx.R13;
                    var spReadFrom = spMemoryStart;
                    ctx.R4 = Read32(spReadFrom);
                    var lrToPcDest = Read32(spReadFrom + 4);
                    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spReadFrom, 2, false);
                    ctx.R13 = spMemoryStart + 0x00000008u;
                    Cycles += CPUTiming.JumpCycles(lrToPcDest, (lrToPcDest & 0x1u) != 0);
                    if ((lrToPcDest & ~1u) != saved_tail) {
                        if ((lrToPcDest & ~1u) - 0x02028F76u < (0x02028FA4u - 0x02028F76u + 4)) throw Recomp.JumpError("FUN_02028F74", 0x02028F84u, lrToPcDest);
                        var checkTail = ctx.R14;
                        Recomp.IndirectJump(ctx, lrToPcDest);
                        Recomp.TailJump(ctx, checkTail, saved_tail);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lrToPcDest & 0x1) << 5), 255);
                    return;
                }
                Cycles += CPUTiming.FetchCycles(0x02028F80u, 2, false);
                // R0 is not set here, so FUN_0200E468 receives the caller's R0 unchanged.
                ctx.R2 = 0x0000013Cu;
                Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
                ctx.R14 = 0x02028F90u;
                Recomp.PushActiveCall(0x02028F90u);
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028F90u)) return;
                resumed_call_0x02028F90:;
                Cycles += CPUTiming.FetchCycles(0x02028F80u, 2, false);
                // The word is reloaded because R0–R3 are not preserved across a call under the ARM
                // calling convention. R4 is preserved, so it still holds the base.
                ctx.R0 = Loads.Word(ctx.R4 + 0x18);
                Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x02028F98u;
                Recomp.PushActiveCall(0x02028F98u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028F98u)) return;
                resumed_call_0x02028F98:;
                Cycles += 1 + CPUTiming.FetchCycles(0x02028F80u, 2, false) + CPUTiming.FetchCycles(0x02028FA0u, 1, false);
                ctx.R0 = 0x00000000u;
                addr = ctx.R4;
                addr += 0x18;
                // Writing 0 marks the slot empty, and the same 0 is returned in R0.
                Write32(addr, ctx.R0);
                var spTarget = ctx.R13;
                var spSrc = spTarget;
                ctx.R4 = Read32(spSrc);
                var pcBranchPC = Read32(spSrc + 4);
                Cycles -= CPUTiming.SequentialSaving(spSrc, 2, false);
                ctx.R13 = spTarget + 0x00000008u;
                Cycles += CPUTiming.JumpCycles(pcBranchPC, (pcBranchPC & 1) != 0);
                if ((pcBranchPC & ~1u) != saved_tail) {
                    // Rejects a popped target inside this routine, from 0x02028F76 through
                    // 0x02028FA7.
                    if ((pcBranchPC & ~1u) - 0x02028F76u < (0x02028FA4u - 0x02028F76u + 4)) throw Recomp.JumpError("FUN_02028F74", 0x02028FA0u, pcBranchPC);
                    var checkTail_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, pcBranchPC);
                    Recomp.TailJump(ctx, checkTail_1, saved_tail);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcBranchPC & 0x1) << 5), 255);
                return;
            }
        }
    }
}
