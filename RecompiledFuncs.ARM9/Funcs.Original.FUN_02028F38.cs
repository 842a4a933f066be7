/*
 * Ensures the word at 0x02128744+0x18 is filled. If the word is already nonzero, the routine
 * returns at once with it in R0. Otherwise it obtains a value from FUN_02026998 and stores it
 * there. It then passes that value, the caller's R0 and the constant 0x13C to FUN_0200E468.
 * FUN_02028F74 reads and clears the same word, so the two work as a pair around it. Each nested
 * call is bracketed by the active-call stack and can be resumed at its return address, so unwound
 * execution can re-enter after a call without repeating the earlier steps.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// FUN_02028f38 @ 0x02028F38
            /// </summary>
            public static void FUN_02028F38(RecompContext ctx) {
                Recomp.NoteEntry(0x02028F38u);
                var saved_tail = ctx.R14;
                saved_tail = (saved_tail & ~1u);
                // A resumed entry skips the prologue, the test and any earlier call. So ctx.R4,
                // ctx.R5 and the pushed frame must still hold what they held when the call was
                // made.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02028F5Cu)) goto resumed_call_0x02028F5C;
                    if (Recomp.TakePendingResume(0x02028F6Cu)) goto resumed_call_0x02028F6C;
                }
                Cycles += CPUTiming.FetchCycles(0x02028F20u, 2, false) + CPUTiming.FetchCycles(0x02028F40u, 4, false);
                Recomp.NoteBlock(ctx, 0x02028F38u);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02028F38u);
                var sp = ctx.R13;
                var spWritebackStart = (sp - 0x00000010u);
                Write32(spWritebackStart, ctx.R3);
                Write32(spWritebackStart + 0x00000004u, ctx.R4);
                Write32(spWritebackStart + 0x00000008u, ctx.R5);
                Write32(spWritebackStart + 0x0000000Cu, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(spWritebackStart, 4, true);
                ctx.R13 = sp - 0x00000010u;
                var addr = 0x02028F70u;
                Cycles += CPUTiming.ReadWordCycles(addr);
                // R4 stays the base address for both the test and the later store. R5 keeps the
                // caller's argument across the first call.
                ctx.R4 = 0x02128744u;
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 0x18);
                uint CMP_b = 0x0, CMP_result;
                CMP_result = ctx.R0 - CMP_b;
                ctx.N = (int)(CMP_result) < 0;
                ctx.Z = CMP_result == 0;
                ctx.C = ctx.R0 >= CMP_b;
                ctx.V = (int)((ctx.R0 ^ CMP_b) & (ctx.R0 ^ CMP_result)) < 0;
                // A nonzero word means the slot is already set. The routine pops and returns, and
                // R0 still holds that stored value.
                if (ctx.Z == false) {
                    Cycles += 1;
                    var spMemoryStart = ctx.R13;
                    var spReadFrom = spMemoryStart;
                    ctx.R3 = Read32(spReadFrom);
                    ctx.R4 = Read32(spReadFrom + 4);
                    ctx.R5 = Read32(spReadFrom + 8);
                    var lrToPcDest = Read32(spReadFrom + 12);
                    Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spReadFrom, 4, false);
                    ctx.R13 = spMemoryStart + 0x00000010u;
                    Cycles += CPUTiming.JumpCycles(lrToPcDest, (lrToPcDest & 0x1u) != 0);
                    if ((lrToPcDest & ~1u) != saved_tail) {
                        if ((lrToPcDest & ~1u) - 0x02028F3Au < (0x02028F72u - 0x02028F3Au + 2)) throw Recomp.JumpError("FUN_02028F38", 0x02028F4Cu, lrToPcDest);
                        var checkTail = ctx.R14;
                        Recomp.IndirectJump(ctx, lrToPcDest);
                        Recomp.TailJump(ctx, checkTail, saved_tail);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lrToPcDest & 0x1) << 5), 255);
                    return;
                }
                Cycles += CPUTiming.FetchCycles(0x02028F40u, 3, false);
                ctx.R0 = 0x0000013Cu;
                // 0u - 0x13C wraps to 0xFFFFFEC4, which is what FUN_02026998 receives in R0.
                ctx.R0 = 0u - ctx.R0;
                Cycles += CPUTiming.JumpCycles(0x02026998u, true);
                ctx.R14 = 0x02028F5Cu;
                Recomp.PushActiveCall(0x02028F5Cu);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and this return address is not where it resumes, the
                // routine exits at once. The frame it pushed is not popped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028F5Cu)) return;
                resumed_call_0x02028F5C:;
                Cycles += CPUTiming.FetchCycles(0x02028F40u, 1, false) + CPUTiming.FetchCycles(0x02028F60u, 3, false);
                ctx.R1 = ctx.R5;
                ctx.R2 = 0x0000013Cu;
                addr = ctx.R4;
                addr += 0x18;
                // The store comes before the second call, so the word is already set even if that
                // call unwinds.
                Write32(addr, ctx.R0);
                // FUN_0200E468 receives R0 = the value just stored, R1 = the caller's argument and
                // R2 = 0x13C.
                Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
                ctx.R14 = 0x02028F6Cu;
                Recomp.PushActiveCall(0x02028F6Cu);
                Funcs.FUN_0200E468(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02028F6Cu)) return;
                resumed_call_0x02028F6C:;
                // On this path R0 on return is whatever FUN_0200E468 left, not the stored value.
                Cycles += 1 + CPUTiming.FetchCycles(0x02028F60u, 1, false);
                var spTarget = ctx.R13;
                var spSrc = spTarget;
                ctx.R3 = Read32(spSrc);
                ctx.R4 = Read32(spSrc + 4);
                ctx.R5 = Read32(spSrc + 8);
                var pcBranchPC = Read32(spSrc + 12);
                Cycles -= CPUTiming.SequentialSaving(spSrc, 4, false);
                ctx.R13 = spTarget + 0x00000010u;
                Cycles += CPUTiming.JumpCycles(pcBranchPC, (pcBranchPC & 1) != 0);
                if ((pcBranchPC & ~1u) != saved_tail) {
                    // This is the same self-range test as the early exit. It rejects targets from
                    // 0x02028F3A through 0x02028F73.
                    if ((pcBranchPC & ~1u) - 0x02028F3Au < (0x02028F72u - 0x02028F3Au + 2)) throw Recomp.JumpError("FUN_02028F38", 0x02028F6Cu, pcBranchPC);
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
