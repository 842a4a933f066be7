/*
 * Runs a fixed sequence of calls against an emulated ARM register context and keeps
 * Scheduler.Cycles in step with every step. The incoming R0 is kept in R5 and passed three times
 * to FUN_02074E74 with 90 in R0, and each zero or non-zero answer picks 60 or 30 as the first
 * argument to FUN_02024700. In between, a word at offset 512 from a base pointer read from address
 * 35250668 is set to 0, then 1, then 2, and FUN_020249A8 is called three times and later four
 * times in counted loops. Every call site sets R14, brackets the call with
 * PushActiveCall/PopActiveCall and, while unwinding, either continues at its label or returns. The
 * same labels let a pending resume enter the body part way through.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx registers and flags and through emulated memory,
        /// with no C# return value; R0 on entry is the only argument the body reads before
        /// overwriting it.
        /// </summary>
        public static void FUN_02074EA0(RecompContext ctx)
        {
            // The entry address reported here is the same one used for the first fetch charge and
            // block note below.
            Recomp.NoteEntry(34033312);
            // The caller's return address with bit 0 cleared, taken before any call overwrites
            // R14. The epilogue compares the popped return target against it to tell an ordinary
            // return from any other jump.
            uint level_cmp0 = ctx.R14 & (0xFFFFFFFE);
            // Each TakePendingResume probe tests one address in turn and jumps to the label just
            // after it, skipping the prologue and everything before that point. The addresses are
            // the call sites plus the loop heads and branch targets. If none matches, execution
            // falls through and starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34033336))
                {
                    goto level_ret0;
                }
                if (Recomp.TakePendingResume(34033354))
                {
                    goto level_ret1;
                }
                if (Recomp.TakePendingResume(34033360))
                {
                    goto level_ret2;
                }
                if (Recomp.TakePendingResume(34033366))
                {
                    goto level_ret3;
                }
                if (Recomp.TakePendingResume(34033372))
                {
                    goto level_ret4;
                }
                if (Recomp.TakePendingResume(34033374))
                {
                    goto level_ret5;
                }
                if (Recomp.TakePendingResume(34033378))
                {
                    goto level_ret6;
                }
                if (Recomp.TakePendingResume(34033392))
                {
                    goto level_ret7;
                }
                if (Recomp.TakePendingResume(34033400))
                {
                    goto level_ret8;
                }
                if (Recomp.TakePendingResume(34033408))
                {
                    goto level_ret9;
                }
                if (Recomp.TakePendingResume(34033410))
                {
                    goto level_ret10;
                }
                if (Recomp.TakePendingResume(34033420))
                {
                    goto level_ret11;
                }
                if (Recomp.TakePendingResume(34033434))
                {
                    goto level_ret12;
                }
                if (Recomp.TakePendingResume(34033444))
                {
                    goto level_ret13;
                }
                if (Recomp.TakePendingResume(34033452))
                {
                    goto level_ret14;
                }
                if (Recomp.TakePendingResume(34033458))
                {
                    goto level_ret15;
                }
                if (Recomp.TakePendingResume(34033468))
                {
                    goto level_ret16;
                }
                if (Recomp.TakePendingResume(34033484))
                {
                    goto level_ret17;
                }
                if (Recomp.TakePendingResume(34033486))
                {
                    goto level_ret18;
                }
                if (Recomp.TakePendingResume(34033490))
                {
                    goto level_ret19;
                }
                if (Recomp.TakePendingResume(34033506))
                {
                    goto level_ret20;
                }
                if (Recomp.TakePendingResume(34033514))
                {
                    goto level_ret21;
                }
                if (Recomp.TakePendingResume(34033520))
                {
                    goto level_ret22;
                }
                if (Recomp.TakePendingResume(34033530))
                {
                    goto level_ret23;
                }
                if (Recomp.TakePendingResume(34033536))
                {
                    goto level_ret24;
                }
                if (Recomp.TakePendingResume(34033552))
                {
                    goto level_ret25;
                }
                if (Recomp.TakePendingResume(34033558))
                {
                    goto level_ret26;
                }
            }
            // Fetch cycles are charged and due scheduler events are serviced before the frame is
            // built, so event handling sees the registers exactly as the caller left them.
            Scheduler.Cycles += CPUTiming.FetchCycles(34033312, 12, true);
            Recomp.NoteBlock(ctx, 34033312);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34033312);
            }
            // Reserves 24 bytes and stores R3 to R7 and R14 at offsets 0 to 20. The epilogue reads
            // the same six slots and uses the R14 slot as the branch target, so the offsets on
            // both sides must stay matched.
            ctx.R13 = ctx.R13 - 24;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // The cost adjustment for a six-word sequential store is taken off the running cycle
            // count after the stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34033560);
            // R4 keeps the address 35250668 so the base pointer can be reloaded from it after
            // calls. R5 keeps the incoming R0 for the three later FUN_02074E74 calls.
            ctx.R4 = 35250668;
            ctx.R5 = ctx.R0;
            ctx.R7 = 30;
            ctx.R0 = Loads.Word(ctx.R4);
            // R7 = 30 << 4 = 480, so FUN_0206BF14 receives base+480 in R0 with R1 = 1 and R2 = 18;
            // R7 keeps 480 for the next call.
            ctx.R7 = ctx.R7 << 4;
            uint op0 = ctx.R0;
            uint op1 = ctx.R7;
            uint tmp0 = op0 + op1;
            ctx.C = (tmp0 < op0);
            ctx.V = ((op0 ^ tmp0) & (op1 ^ tmp0)) >> 31 != 0;
            ctx.R0 = tmp0;
            ctx.R1 = 1;
            ctx.R2 = 18;
            uint src0 = 1;
            ctx.N = ((int)src0) < 0;
            ctx.Z = src0 == 0;
            // R6 = 1 becomes the index shifted by 9 after the call, selecting offset 512.
            ctx.R6 = src0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996564, true);
            // The return address is the call site plus 1, with bit 0 set as the ARM Thumb marker.
            // Every call site below follows the same pattern.
            ctx.R14 = 34033337;
            Recomp.PushActiveCall(34033336);
            FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // During an unwind that this site cannot take, the method returns at once. It skips
            // the epilogue, so R13 stays lowered by 24 and the saved registers are not reloaded.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033336))
            {
                return;
            }
            level_ret0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033312, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 5, true);
            // The base pointer is reread from 35250668 after the call, so any change the call made
            // is used. R6 << 9 = 1 << 9 = 512, so 0 is written to base+512.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R2 = 0;
            ctx.R0 = ctx.R6 << 9;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            // The first FUN_0206A638 call gets base+480 with R1 = 1. The matching call near the
            // end passes base+480 with R1 = 0.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 1;
            uint op2 = ctx.R0;
            uint op3 = ctx.R7;
            uint tmp1 = op2 + op3;
            ctx.N = ((int)tmp1) < 0;
            ctx.Z = tmp1 == 0;
            ctx.C = (tmp1 < op2);
            ctx.V = ((op2 ^ tmp1) & (op3 ^ tmp1)) >> 31 != 0;
            ctx.R0 = tmp1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 34033355;
            Recomp.PushActiveCall(34033354);
            FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033354))
            {
                return;
            }
            level_ret1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34033564);
            // FUN_02026FA8 gets 32767 here and 0 near the end of the sequence.
            ctx.R0 = 32767;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714088, true);
            ctx.R14 = 34033361;
            Recomp.PushActiveCall(34033360);
            FUN_02026FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033360))
            {
                return;
            }
            level_ret2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 3, true);
            // FUN_02059498 is called four times in all, with R0 = 0, 1, 2 and 3 in that order; the
            // flag writes mirror an ARM move that sets flags.
            uint src1 = 0;
            ctx.N = ((int)src1) < 0;
            ctx.Z = src1 == 0;
            ctx.R0 = src1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33920152, true);
            ctx.R14 = 34033367;
            Recomp.PushActiveCall(34033366);
            FUN_02059498(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033366))
            {
                return;
            }
            level_ret3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 3, true);
            uint src2 = 1;
            ctx.N = ((int)src2) < 0;
            ctx.Z = src2 == 0;
            ctx.R0 = src2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33920152, true);
            ctx.R14 = 34033373;
            Recomp.PushActiveCall(34033372);
            FUN_02059498(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033372))
            {
                return;
            }
            level_ret4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 1, true);
            // R4 = 3 is the count for the first loop.
            uint src3 = 3;
            ctx.N = ((int)src3) < 0;
            ctx.Z = src3 == 0;
            ctx.R4 = src3;
            // The loop head notes the block and checks for due events on every pass, so scheduler
            // events are serviced inside the loop, not only on entry.
            level_ret5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033344, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 1, true);
            Recomp.NoteBlock(ctx, 34033374);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34033374);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 34033379;
            Recomp.PushActiveCall(34033378);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033378))
            {
                return;
            }
            level_ret6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 3, true);
            // The decrement is followed by a signed greater-than test (!Z && N == V). Starting
            // from 3, the body runs with R4 at 3, 2 and 1 and exits when R4 reaches 0, giving
            // three calls. A starting value of 0 or below would still run the body once.
            ctx.R4 = ctx.R4 - 1;
            uint op4 = ctx.R4;
            uint op5 = 0;
            uint tmp2 = op4 - op5;
            ctx.N = ((int)tmp2) < 0;
            ctx.Z = tmp2 == 0;
            ctx.C = (op4 >= op5);
            ctx.V = ((op4 ^ op5) & (op4 ^ tmp2)) >> 31 != 0;
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34033374, true);
                goto level_ret5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 4, true);
            // FUN_02024758 gets R0 = 15 and R1 = 3. The two later calls pass 60 and 3.
            ctx.R0 = 15;
            uint src4 = 3;
            ctx.N = ((int)src4) < 0;
            ctx.Z = src4 == 0;
            ctx.R1 = src4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 34033393;
            Recomp.PushActiveCall(34033392);
            FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033392))
            {
                return;
            }
            level_ret7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 4, true);
            // Adding zero copies the saved argument into R1 and sets flags as an ARM flag-setting
            // move would: N and Z from the value, C and V always clear.
            ctx.R0 = 90;
            uint op6 = ctx.R5;
            uint op7 = 0;
            uint tmp3 = op6 + op7;
            ctx.N = ((int)tmp3) < 0;
            ctx.Z = tmp3 == 0;
            ctx.C = (tmp3 < op6);
            ctx.V = ((op6 ^ tmp3) & (op7 ^ tmp3)) >> 31 != 0;
            ctx.R1 = tmp3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033268, true);
            ctx.R14 = 34033401;
            Recomp.PushActiveCall(34033400);
            FUN_02074E74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033400))
            {
                return;
            }
            level_ret8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 2, true);
            // A zero result falls into level_ret9 and sets R0 = 60. A non-zero result sets R0 = 30
            // and jumps past it. For example, a result of 5 yields 30.
            uint op8 = ctx.R0;
            uint op9 = 0;
            uint tmp4 = op8 - op9;
            ctx.Z = tmp4 == 0;
            ctx.C = (op8 >= op9);
            ctx.V = ((op8 ^ op9) & (op8 ^ tmp4)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34033408, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34033376, 2, true);
                ctx.R0 = 30;
                Scheduler.Cycles += CPUTiming.JumpCycles(34033410, true);
                goto level_ret10;
            }
            level_ret9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033408, 1, true);
            ctx.R0 = 60;
            level_ret10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033408, 5, true);
            // FUN_02024700 gets (60 or 30, 3, 1). R4 = 1 is set here so the next write can use it
            // both as index and as value.
            ctx.R1 = 3;
            ctx.R2 = 1;
            uint src5 = 1;
            ctx.N = ((int)src5) < 0;
            ctx.Z = src5 == 0;
            ctx.R4 = src5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 34033421;
            Recomp.PushActiveCall(34033420);
            FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033420))
            {
                return;
            }
            level_ret11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033408, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34033560);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word(ctx.R0);
            // R4 << 9 = 512 again, so 1 is written to base+512. C takes bit 23 of R4, the last bit
            // shifted out by a 9-place left shift; with R4 = 1 it is clear.
            uint tmp5 = ctx.R4 << 9;
            ctx.C = (ctx.R4 & 0x00800000U) != 0;
            ctx.R0 = tmp5;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R4);
            uint src6 = 2;
            ctx.N = ((int)src6) < 0;
            ctx.Z = src6 == 0;
            ctx.R0 = src6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33920152, true);
            ctx.R14 = 34033435;
            Recomp.PushActiveCall(34033434);
            FUN_02059498(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033434))
            {
                return;
            }
            level_ret12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033408, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 2, true);
            // R4 is preloaded with 60 as the default. A non-zero FUN_02074E74 result replaces it
            // with 30, so the same 0 → 60, otherwise 30 mapping is kept in R4 here instead of R0.
            ctx.R0 = 60;
            ctx.R1 = 3;
            uint src7 = 60;
            ctx.N = ((int)src7) < 0;
            ctx.Z = src7 == 0;
            ctx.R4 = src7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 34033445;
            Recomp.PushActiveCall(34033444);
            FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033444))
            {
                return;
            }
            level_ret13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 4, true);
            ctx.R0 = 90;
            uint op11 = ctx.R5;
            uint op12 = 0;
            uint tmp6 = op11 + op12;
            ctx.N = ((int)tmp6) < 0;
            ctx.Z = tmp6 == 0;
            ctx.C = (tmp6 < op11);
            ctx.V = ((op11 ^ tmp6) & (op12 ^ tmp6)) >> 31 != 0;
            ctx.R1 = tmp6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033268, true);
            ctx.R14 = 34033453;
            Recomp.PushActiveCall(34033452);
            FUN_02074E74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033452))
            {
                return;
            }
            level_ret14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 2, true);
            // Only Z is updated by this zero test; N, C and V keep the values left by the call.
            uint op13 = ctx.R0;
            ctx.Z = op13 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34033458, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 1, true);
                ctx.R4 = 30;
            }
            level_ret15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 5, true);
            // R4 is copied to R0, so FUN_02024700 again receives (60 or 30, 3, 1).
            uint op14 = ctx.R4;
            uint op15 = 0;
            uint tmp7 = op14 + op15;
            ctx.C = (tmp7 < op14);
            ctx.V = ((op14 ^ tmp7) & (op15 ^ tmp7)) >> 31 != 0;
            ctx.R0 = tmp7;
            ctx.R1 = 3;
            uint src8 = 1;
            ctx.N = ((int)src8) < 0;
            ctx.Z = src8 == 0;
            ctx.R2 = src8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 34033469;
            Recomp.PushActiveCall(34033468);
            FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033468))
            {
                return;
            }
            level_ret16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033440, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34033472, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34033560);
            // 2 << 8 = 512, so this writes 2 to the same slot that earlier held 0 and then 1. C
            // takes bit 24 of R2, the last bit shifted out by an 8-place shift.
            ctx.R0 = 35250668;
            ctx.R2 = 2;
            ctx.R1 = Loads.Word(ctx.R0);
            uint tmp8 = ctx.R2 << 8;
            ctx.C = (ctx.R2 & 0x01000000U) != 0;
            ctx.R0 = tmp8;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            uint src9 = 3;
            ctx.N = ((int)src9) < 0;
            ctx.Z = src9 == 0;
            ctx.R0 = src9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33920152, true);
            ctx.R14 = 34033485;
            Recomp.PushActiveCall(34033484);
            FUN_02059498(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033484))
            {
                return;
            }
            level_ret17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033472, 1, true);
            // The second loop starts at 4. By the same signed test, FUN_020249A8 runs with R4 at
            // 4, 3, 2 and 1, four calls in all.
            uint src10 = 4;
            ctx.N = ((int)src10) < 0;
            ctx.Z = src10 == 0;
            ctx.R4 = src10;
            level_ret18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033472, 2, true);
            Recomp.NoteBlock(ctx, 34033486);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34033486);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 34033491;
            Recomp.PushActiveCall(34033490);
            FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033490))
            {
                return;
            }
            level_ret19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033472, 3, true);
            ctx.R4 = ctx.R4 - 1;
            uint op16 = ctx.R4;
            uint op17 = 0;
            uint tmp9 = op16 - op17;
            ctx.N = ((int)tmp9) < 0;
            ctx.Z = tmp9 == 0;
            ctx.C = (op16 >= op17);
            ctx.V = ((op16 ^ op17) & (op16 ^ tmp9)) >> 31 != 0;
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34033486, true);
                goto level_ret18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34033472, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 1, true);
            // This repeats the 60/3 call, the query with 90 and the saved argument, and the
            // 60-or-30 choice a third time.
            ctx.R0 = 60;
            ctx.R1 = 3;
            uint src11 = 60;
            ctx.N = ((int)src11) < 0;
            ctx.Z = src11 == 0;
            ctx.R4 = src11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703768, true);
            ctx.R14 = 34033507;
            Recomp.PushActiveCall(34033506);
            FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033506))
            {
                return;
            }
            level_ret20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 4, true);
            ctx.R0 = 90;
            uint op18 = ctx.R5;
            uint op19 = 0;
            uint tmp10 = op18 + op19;
            ctx.N = ((int)tmp10) < 0;
            ctx.Z = tmp10 == 0;
            ctx.C = (tmp10 < op18);
            ctx.V = ((op18 ^ tmp10) & (op19 ^ tmp10)) >> 31 != 0;
            ctx.R1 = tmp10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033268, true);
            ctx.R14 = 34033515;
            Recomp.PushActiveCall(34033514);
            FUN_02074E74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033514))
            {
                return;
            }
            level_ret21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 2, true);
            uint op20 = ctx.R0;
            ctx.Z = op20 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34033520, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 1, true);
                ctx.R4 = 30;
            }
            level_ret22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 5, true);
            // Unlike the earlier calls, FUN_02024700 gets R2 = 0 here, after R0 = 60 or 30 and R1
            // = 3.
            uint op21 = ctx.R4;
            uint op22 = 0;
            uint tmp11 = op21 + op22;
            ctx.C = (tmp11 < op21);
            ctx.V = ((op21 ^ tmp11) & (op22 ^ tmp11)) >> 31 != 0;
            ctx.R0 = tmp11;
            ctx.R1 = 3;
            uint src12 = 0;
            ctx.N = ((int)src12) < 0;
            ctx.Z = src12 == 0;
            ctx.R2 = src12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703680, true);
            ctx.R14 = 34033531;
            Recomp.PushActiveCall(34033530);
            FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033530))
            {
                return;
            }
            level_ret23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033504, 3, true);
            uint src13 = 0;
            ctx.N = ((int)src13) < 0;
            ctx.Z = src13 == 0;
            ctx.R0 = src13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714088, true);
            ctx.R14 = 34033537;
            Recomp.PushActiveCall(34033536);
            FUN_02026FA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033536))
            {
                return;
            }
            level_ret24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033536, 8, true);
            // Rebuilds base+480 from a fresh read of 35250668, since R7 is no longer relied on
            // here, and passes R1 = 0 to FUN_0206A638.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34033560);
            ctx.R0 = 35250668;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30;
            ctx.R0 = ctx.R0 << 4;
            uint op23 = ctx.R1;
            uint op24 = ctx.R0;
            uint tmp12 = op23 + op24;
            ctx.C = (tmp12 < op23);
            ctx.V = ((op23 ^ tmp12) & (op24 ^ tmp12)) >> 31 != 0;
            ctx.R0 = tmp12;
            uint src14 = 0;
            ctx.N = ((int)src14) < 0;
            ctx.Z = src14 == 0;
            ctx.R1 = src14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33990200, true);
            ctx.R14 = 34033553;
            Recomp.PushActiveCall(34033552);
            FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033552))
            {
                return;
            }
            level_ret25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033536, 3, true);
            // The final call passes R0 = 1 to FUN_02058F78 before the frame is torn down.
            uint src15 = 1;
            ctx.N = ((int)src15) < 0;
            ctx.Z = src15 == 0;
            ctx.R0 = src15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33918840, true);
            ctx.R14 = 34033559;
            Recomp.PushActiveCall(34033558);
            FUN_02058F78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34033558))
            {
                return;
            }
            level_ret26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34033536, 1, true) + 1;
            // Reloads R3 to R7 from the frame and takes the saved R14 slot into tmp13 as the
            // branch target instead of into a register, then releases the 24 bytes.
            uint addr0 = ctx.R13;
            ctx.R3 = Memory.Read32(addr0 + 0);
            ctx.R4 = Memory.Read32(addr0 + 4);
            ctx.R5 = Memory.Read32(addr0 + 8);
            ctx.R6 = Memory.Read32(addr0 + 12);
            ctx.R7 = Memory.Read32(addr0 + 16);
            uint tmp13 = Memory.Read32(addr0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 6, false);
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp13, (tmp13 & 0x1) != 0);
            // A target equal to the entry return address is an ordinary return and goes straight
            // to the state update at the end.
            if ((tmp13 & ~1u) == level_cmp0)
            {
                goto level_ret_end;
            }
            // Targets inside this routine that match a labelled block continue there instead of
            // leaving the method.
            switch ((tmp13 & ~1u))
            {

                    case 34033374: goto level_ret5;

                    case 34033408: goto level_ret9;

                    case 34033410: goto level_ret10;

                    case 34033458: goto level_ret15;

                    case 34033486: goto level_ret18;

                    case 34033520: goto level_ret22;

            }
            // The unsigned subtraction tests 34033314 <= target < 34033568 in one compare. For
            // example, 34033400 gives 86, which is below 254, so any in-range target not handled
            // above throws. 34033300 wraps to a huge value and passes on to the indirect jump.
            if ((tmp13 & ~1u) - 34033314u < 0xFEu)
            {
                throw Recomp.JumpError("FUN_02074EA0", 34033558, tmp13);
            }
            // R14 is read before IndirectJump runs and is handed to TailJump together with the
            // entry return address.
            uint tmp14 = ctx.R14;
            Recomp.IndirectJump(ctx, tmp13);
            Recomp.TailJump(ctx, tmp14, level_cmp0);
            // Bit 5 of CPSR, the ARM Thumb state bit, is set from bit 0 of the target. An odd
            // target selects Thumb and an even one clears it, and the 0xff mask is passed with the
            // new value.
            level_ret_end:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((uint)(tmp13 & 1) << 0x5), 0xff);
        }

    }

}
