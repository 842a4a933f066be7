/*
 * Emulates a short Thumb routine: it saves R4 and LR, copies R0 into R4, and calls R0 as a
 * function pointer only when it is nonzero. It then returns the bitwise NOT of R4 in R0; for
 * example, R0 = 0 skips the call and yields 0xFFFFFFFF. Cycle costs are charged per instruction
 * group, and pending events are checked at the block start. After an unwind, execution can
 * re-enter at 0x20d8818, the instruction after the call.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Exports: FUN_020D8810

        #region Instruction Groups
        #line default
        public static void FUN_020D8810(RecompContext ctx) {
            Recomp.NoteEntry(0x020D8810U);
            // The caller's return address with the Thumb bit cleared; the pop compares against it
            // to tell a normal return from any other jump.
            uint FUN_020d8810_jump_target = ctx.R14 & ~1U;
            // A pending resume at 0x20d8818 skips the push and call, because the stack frame
            // already exists from the earlier entry.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x20d8818U)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020d8800U, 3, true);
                Recomp.NoteBlock(ctx, 0x020d8810U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020d8810U);

                // push { r4, lr }
                {
                    uint o = ctx.R13;
                    uint sp = o - 8;
                    Memory.Write32(sp, ctx.R4);
                    Memory.Write32(sp + 4, ctx.R14);
                    // SP is lowered only after both stores, with R4 at the lower word and LR above
                    // it, matching the pop below.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                    ctx.R13 = o - 8;
                }

                // adds r4,r0,#0x0
                {
                    uint lhs0 = ctx.R0;
                    uint rhs0 = 0u;
                    uint res0 = lhs0 + rhs0;
                    ctx.N = (int)res0 < 0;
                    ctx.Z = res0 == 0;
                    ctx.C = res0 < lhs0;
                    // With a zero operand the result equals R0, so C and V end up clear; the
                    // instruction serves to set Z for the null test.
                    ctx.V = (int)((lhs0 ^ res0) & (rhs0 ^ res0)) < 0;
                    ctx.R4 = res0;
                }

                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d8818U, true);
                } else {
                    // blx r4
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020d8800U, 1, true);
                    uint target_addr = ctx.R4;
                    // 34441241 is 0x20d8818 with bit 0 set, so the callee returns in Thumb state
                    // to the mvn block.
                    ctx.R14 = 34441241U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_addr, (target_addr & 1u) != 0u);
                    ctx.R14 = 34441241U;
                    {
                        Recomp.LookupFunc(target_addr).Invoke(ctx);
                        // If an unwind is in progress and cannot resume here, control leaves;
                        // otherwise it falls through to the mvn block.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20d8818U)) return;
                    }
                }
            }

            uint ret;
            while (true) {
                // mvn r0,r4
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020d8800U, 2, true);
                    uint res0 = ~ctx.R4;
                    ctx.N = (int)res0 < 0;
                    ctx.Z = res0 == 0;
                    ctx.R0 = res0;
                }

                // pop { r4, pc }
                {
                    uint o = ctx.R13;
                    uint p = o;
                    ctx.R4 = Memory.Read32(p);
                    ret = Memory.Read32(p + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(p, 2, false);
                    ctx.R13 = o + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1u) != 0u);
                    if ((ret & ~1u) != FUN_020d8810_jump_target) {
                        // A popped address of 0x20d8818 re-runs the mvn and pop blocks instead of
                        // leaving.
                        if ((ret & ~1U) == 0x20d8818U) continue;
                        // The unsigned subtraction makes addresses below 0x20d8812 wrap to large
                        // values, so only 0x20d8812 to 0x20d881B land inside this routine and are
                        // rejected.
                        if ((ret & ~1U) - 0x20d8812U < 10U) throw Recomp.JumpError("FUN_020D8810", 34441242U, ret);
                        // Address does not belong to this function -- tail-call escape.
                        uint outerReturn = ctx.R14;
                        Recomp.IndirectJump(ctx, ret);
                        Recomp.TailJump(ctx, outerReturn, FUN_020d8810_jump_target);
                    }
                }
                break;
            }

            // Sets CPSR bit 5, the Thumb flag, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ret & 1u) << 5), 0xFF);
        }
        #endregion
    }
}
