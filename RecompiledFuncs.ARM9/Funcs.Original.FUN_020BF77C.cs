/*
 * Runs a Thumb routine on the emulated ARM9. It keeps the incoming R0 in R7 and calls
 * FUN_02026E04, then reads a stride and a count from two consecutive words at the R0 that call
 * leaves. It walks count entries from the original R0, stepping by stride, and calls each entry's
 * target with the entry in R0. It finishes by calling FUN_02026CE8 with the original R0 and
 * returning through the saved link register.
 */
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020BF77C(RecompContext ctx) {
            Recomp.NoteEntry(0x020bf77cu);
            uint imported_lr_base = ctx.R14 & ~1u;
            // When a resume is pending, the first matching address picks the block to restart in,
            // which skips the prologue so no second frame is pushed.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020bf784u)) goto block_1;
                if (Recomp.TakePendingResume(0x020bf78cu)) goto block_2;
                if (Recomp.TakePendingResume(0x020bf794u)) goto block_3;
                if (Recomp.TakePendingResume(0x020bf798u)) goto block_4;
                if (Recomp.TakePendingResume(0x020bf7a2u)) goto block_5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf760u, 2, thumb: true) + CPUTiming.FetchCycles(0x020bf780u, 2, thumb: true);
            Recomp.NoteBlock(ctx, 0x020bf77cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020bf77cu);
            uint sp = ctx.R13;
            // Stores R3–R7 and LR as six words below SP, lowest register at the lowest address,
            // then lowers SP by 24; the epilogue reads them back in the same order.
            uint ea = sp - 24u;
            Memory.Write32(ea, ctx.R3);
            Memory.Write32((uint)(ea + 4), ctx.R4);
            Memory.Write32((uint)(ea + 8), ctx.R5);
            Memory.Write32((uint)(ea + 12), ctx.R6);
            Memory.Write32((uint)(ea + 16), ctx.R7);
            Memory.Write32((uint)(ea + 20), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
            ctx.R13 = (uint)(sp - 24);
            {
                uint a = ctx.R0;
                uint b = 0u;
                // Adding zero copies R0 into R7 and sets flags like a flag-setting move: N and Z
                // follow the value, while C and V always come out false; e.g. 0x80000000 gives N
                // true and Z false.
                uint code_res = a + b;
                ctx.N = (int)code_res < 0;
                ctx.Z = code_res == 0u;
                ctx.C = code_res < a;
                ctx.V = (int)((a ^ code_res) & (b ^ code_res)) < 0;
                ctx.R7 = code_res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04u, thumb: true);
            // Bit 0 is set to mark a Thumb return, and the address matches the resume point
            // checked after the call.
            ctx.R14 = 0x020bf785u;
            Recomp.PushActiveCall(0x020bf784u);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // During an unwind that cannot resume here, the function returns at once without
            // restoring registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bf784u)) return;
            block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf780u, 4, thumb: true);
            ctx.R4 = ctx.R7;
            // R6 becomes the stride and R5 the count, read from the R0 left by FUN_02026E04, while
            // R4 starts at the original R0.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf798u, thumb: true);
            goto block_4;
            block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf780u, 4, thumb: true);
            Recomp.NoteBlock(ctx, 0x020bf78cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020bf78cu);
            {
                uint a = ctx.R4;
                uint b = 0u;
                uint code_res = a + b;
                ctx.N = (int)code_res < 0;
                ctx.Z = code_res == 0u;
                ctx.C = code_res < a;
                ctx.V = (int)((a ^ code_res) & (b ^ code_res)) < 0;
                ctx.R0 = code_res;
            }
            // The entry's first word is loaded, then the word it points to, giving the call
            // target; bit 0 of that target selects Thumb or ARM timing.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x020bf795u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, thumb: (ctx.R1 & 1) != 0);
            ctx.R14 = 0x020bf795u;
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bf794u)) return;
            block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf780u, 2, thumb: true);
            // Moves to the next entry and counts down; e.g. R4 = 0x1000, R6 = 8, R5 = 3 calls
            // entries at 0x1000, 0x1008 and 0x1010.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 -= 1u;
            block_4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf780u, 2, thumb: true);
            {
                // The count is tested before each pass, so a count of zero skips every call.
                uint local = ctx.R5;
                ctx.Z = local == 0u;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020bf78cu, thumb: true);
                goto block_2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020bf780u, 2, thumb: true) + CPUTiming.FetchCycles(0x020bf7a0u, 1, thumb: true);
            {
                // R7 has held the original R0 across every call, so it is passed on unchanged.
                uint a = ctx.R7;
                uint b = 0u;
                uint code_res = a + b;
                ctx.N = (int)code_res < 0;
                ctx.Z = code_res == 0u;
                ctx.C = code_res < a;
                ctx.V = (int)((a ^ code_res) & (b ^ code_res)) < 0;
                ctx.R0 = code_res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8u, thumb: true);
            ctx.R14 = 0x020bf7a3u;
            Recomp.PushActiveCall(0x020bf7a2u);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020bf7a2u)) return;
            block_5:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020bf7a0u, 1, thumb: true);
            uint out_lr;
            {
                uint addr = ctx.R13;
                ctx.R3 = Memory.Read32(addr + 0u);
                ctx.R4 = Memory.Read32(addr + 4u);
                ctx.R5 = Memory.Read32(addr + 8u);
                ctx.R6 = Memory.Read32(addr + 12u);
                ctx.R7 = Memory.Read32(addr + 16u);
                out_lr = Memory.Read32(addr + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 6, false);
                ctx.R13 = addr + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(out_lr, thumb: (out_lr & 1) != 0);
                // A popped LR other than the caller's, compared without the Thumb bit, goes to a
                // local block if it names one, is rejected if it lies elsewhere inside this
                // function, and otherwise is followed through IndirectJump and TailJump.
                if ((out_lr & ~1u) != imported_lr_base) {
                    switch (out_lr & ~1u) {
                    case 0x020bf78c: goto block_2;
                    case 0x020bf794: goto block_3;
                    case 0x020bf798: goto block_4;
                    default: break;
                    }
                    // The unsigned subtraction makes this a range test: 0x020bf7a0 gives 0x22,
                    // below 38, so it throws, while any address below 0x020bf77e wraps to a large
                    // value and passes.
                    if ((out_lr & ~1u) - 0x020bf77eu < 38u) throw Recomp.JumpError("FUN_020BF77C", 0x020bf7a2u, out_lr);
                    uint saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, out_lr);
                    Recomp.TailJump(ctx, saved_lr, imported_lr_base);
                }
            }
            // Copies the Thumb bit (bit 0 of the return address) into CPSR bit 5, so the caller
            // resumes in the matching instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((out_lr & 1) << 5), 0xff);
        }
    }
}
