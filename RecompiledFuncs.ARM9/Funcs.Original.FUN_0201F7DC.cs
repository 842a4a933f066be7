/*
 * Clears flag bits in the word at 0x0211EFFC+8, the same word FUN_0201F7B0 sets, with R0 as the
 * mask. A zero mask pops the frame and returns at once. Otherwise FUN_020055A0 is called with R0 =
 * mask and R1 = 0, and the mask bits are then cleared from the word whether or not they were set.
 * R4 and LR are saved on the emulated stack throughout, and on the nonzero path R0 is left holding
 * 0x0211EFFC.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.Shifter;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0201F7DC(RecompContext ctx) {
            NoteEntry(0x0201F7DC);
            uint funcReturn = ctx.R14 & ~1u;
            // Resume points cover the return from FUN_020055A0 and the shared epilogue at
            // 0x0201F7F2.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201F7E8)) goto return_target_0x0201f7e8;
                if (TakePendingResume(0x0201F7F2)) goto loop_start_0x0201f7f2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7C0, 2, true) + CPUTiming.FetchCycles(0x0201F7E0, 1, true);
            NoteBlock(ctx, 0x0201F7DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 0x0201F7DC);
            }
            uint stackBase = ctx.R13;
            uint push_10_0 = ((uint)(stackBase - 0x8));
            Memory.Write32(push_10_0, ctx.R4);
            Memory.Write32(push_10_0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(push_10_0, 2, true);
            ctx.R13 = ((uint)(stackBase - 0x8));
            // R4 carries the mask across the call; adding zero leaves N and Z describing R0 and C
            // and V false.
            uint add_result_11 = (uint)(ctx.R0 + 0x0);
            ctx.N = ((int)(add_result_11)) < 0;
            ctx.Z = add_result_11 == 0;
            ctx.C = add_result_11 < ctx.R0;
            ctx.V = ((int)((ctx.R0 ^ add_result_11) & (0x0 ^ add_result_11))) < 0;
            ctx.R4 = add_result_11;
            // A zero mask skips the call and the write and returns with R0 still 0.
            if (ctx.Z == true) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F7F2, true);
                goto loop_start_0x0201f7f2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7E0, 3, true);

            uint mov_result_13 = 0x0;
            ctx.N = ((int)(mov_result_13)) < 0;
            ctx.Z = mov_result_13 == 0;
            ctx.R1 = mov_result_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020055A0, true);
            // Return address with bit 0 set so the callee comes back in Thumb state.
            ctx.R14 = ((uint)(0x0201F7E9));
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0201F7E8);
            Funcs.FUN_020055A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Returns without popping when unwinding has not stopped at this call site.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0201F7E8)) {
                return;
            }
            return_target_0x0201f7e8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201F7E0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201F7F4);
            ctx.R0 = ((uint)(0x0211EFFC));
            // Clears the mask bits from the current word: word 0x7 with mask 0x2 stores 0x7 & ~0x2
            // = 0x5.
            ctx.R1 = (uint)(~(ctx.R4));
            ctx.R2 = (uint)(Loads.Word(ctx.R0 + 0x8));
            uint and_result = (uint)(ctx.R1 & ctx.R2);
            ctx.N = ((int)(and_result)) < 0;
            ctx.Z = and_result == 0;
            ctx.R1 = and_result;
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
        // Shared epilogue, reached both by falling through and by the zero-mask branch; pops R4
        // and the saved LR.
        loop_start_0x0201f7f2:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201F7E0, 1, true);
            uint stackTop = ctx.R13;
            uint load_w_0x0201f7f2_0 = stackTop;
            ctx.R4 = (uint)(Memory.Read32(load_w_0x0201f7f2_0));
            uint loadValue = (uint)Memory.Read32(load_w_0x0201f7f2_0 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(load_w_0x0201f7f2_0, 2, false);
            ctx.R13 = ((uint)(stackTop + 0x8));
            Scheduler.Cycles += CPUTiming.JumpCycles(loadValue, (loadValue & 1) != 0);
            if (((loadValue & ~1u)) != funcReturn) {
                // A popped address equal to this epilogue's own label loops back to it; any other
                // address inside 0x0201F7DE to 0x0201F7F8 throws JumpError.
                if (((loadValue & ~1u)) == 0x0201F7F2) {
                    goto loop_start_0x0201f7f2;
                }

                if (((loadValue & ~1u)) - (0x0201F7DE) < 0x1A) { // 0x0201f7de to 0x0201f7f8
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0201F7DC", 0x0201F7F2, loadValue);
                }
                uint returnAddress = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, loadValue);
                TailJump(ctx, returnAddress, funcReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((loadValue & 1) << 5), 0xFF);
            return;
        }
    }
}
