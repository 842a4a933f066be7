/*
 * Four routines on the emulated ARM state in ctx: each saves registers on the emulated stack,
 * calls a fixed chain of other Funcs routines and returns 0 in R0. FUN_02037254 and FUN_020372BC
 * build a four-word stack frame, pass it to FUN_02032D04 and then call FUN_020BDC98; only a
 * nonzero result from that leads on to FUN_020281F0 and a last call. FUN_020372A0 and FUN_02037308
 * are shorter chains. The two routines in each pair differ only in that last call, FUN_02033104 or
 * FUN_02034EB0. Each routine adds to Scheduler.Cycles, checks for due events at its entry, and can
 * resume after any call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in R0 and returns 0 in R0. R3, R4 and R5 are restored from the stack
        /// before it leaves, and the popped return address decides whether it returns plainly or is
        /// redirected.
        /// </summary>
        public static void FUN_02037254(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x02037254);
            // Entry link register with the Thumb bit cleared. The epilogue compares the popped
            // return address against it to tell a plain return from a redirected one.
            var R14Saved = ctx.R14 & ~1u;
            // A pending resume jumps straight to the point after one of the five calls, skipping
            // the prologue and any earlier calls. The code after each label relies on the stack
            // frame that an earlier run of the prologue built.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203725E)) goto L_0203725E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02037272)) goto L_02037272;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02037282)) goto L_02037282;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203728C)) goto L_0203728C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02037292)) goto L_02037292;
            }
            // The entry block's fetch cost is added before the check, so the event check below
            // already counts it.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037240, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02037254);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02037254);}
            // Pushes R3, R4, R5 and R14 at descending addresses: R3 lands lowest at SP-16 and R14
            // highest at SP-4, which matches the pop order in the epilogue. SequentialSaving gives
            // back cycles for the four consecutive stores.
            UInt32 stackPointer = ctx.R13;
            UInt32 dest_index = stackPointer - 16;
            Memory.Write32(dest_index, ctx.R3);
            Memory.Write32(dest_index + 4, ctx.R4);
            Memory.Write32(dest_index + 8, ctx.R5);
            Memory.Write32(dest_index + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest_index, 4, true);
            ctx.R13 = (UInt32)(stackPointer - 16);
            // A second 16-byte drop reserves a four-word local frame. If SP is S on entry, the
            // saved registers sit at S-16 to S-4 and the frame at S-32 to S-20. The epilogue
            // releases the frame before popping.
            ctx.R13 = (UInt32)(ctx.R13 - 16);
            // Copies the argument into R4 and sets flags as for adding zero: N and Z follow the
            // value, while C and V always come out false. For example, R0 = 0x80000000 gives N set
            // and Z, C and V clear.
            UInt32 op1 = ctx.R0;
            UInt32 op2 = 0U;
            UInt32 result2 = (UInt32)(op1 + op2);
            ctx.N = (Int32)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.C = (UInt32)(result2) < op1;
            ctx.V = (((op1 ^ result2) & (op2 ^ result2)) & 0x80000000U) != 0;
            ctx.R4 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // The return address has bit 0 set, so the callee comes back in Thumb state.
            // PushActiveCall records the even address that the label after the call uses for
            // resuming.
            ctx.R14 = 0x0203725F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203725E);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee started an unwind, this method returns unless TryResumeAt accepts this
            // resume point, in which case execution falls through to the label.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203725E)) return;
            L_0203725E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037240, 1, true) + CPUTiming.FetchCycles(0x02037260, 9, true);
            // After these stores, frame words 0 and 2 hold the value FUN_020A532C returned, and
            // words 1 and 3 hold the argument kept in R4. FUN_02032D04 then gets R0 pointing at
            // word 0 and R1 = 0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            UInt32 op12 = ctx.R1;
            UInt32 op22 = 0U;
            UInt32 result = (UInt32)(op12 + op22);
            ctx.C = (UInt32)(result) < op12;
            ctx.V = (((op12 ^ result) & (op22 ^ result)) & 0x80000000U) != 0;
            ctx.R0 = result;
            ctx.R1 = 0U;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            // R4 is cleared here and later copied into R0 for FUN_020281F0, so that call gets 0
            // unless R4 changes in between.
            UInt32 result3 = 0U;
            ctx.N = (Int32)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.R4 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02037273;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02037272);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02037272)) return;
            L_02037272:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037260, 7, true) + CPUTiming.FetchCycles(0x02037280, 1, true);
            // The shift pair keeps only the low 16 bits of FUN_02032D04's result in R2; for
            // example, 0x12345678 becomes 0x00005678.
            ctx.R0 = (UInt32)(ctx.R0 << 16);
            ctx.R2 = (UInt32)((UInt32)(ctx.R0 >> 16));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037298);
            // R0 becomes the word stored at 0x0219C0D0 plus 16, and R1 becomes 0x1004. Both
            // constants come from literal words whose read cycles are charged just before.
            ctx.R0 = 0x0219C0D0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203729C);
            ctx.R1 = 0x1004;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            UInt32 op13 = ctx.R0;
            UInt32 op23 = 0x10U;
            UInt32 result4 = (UInt32)(op13 + op23);
            ctx.N = (Int32)result4 < 0;
            ctx.Z = result4 == 0;
            ctx.C = (UInt32)(result4) < op13;
            ctx.V = (((op13 ^ result4) & (op23 ^ result4)) & 0x80000000U) != 0;
            ctx.R0 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 0x02037283;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02037282);
            Funcs.FUN_020BDC98(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02037282)) return;
            L_02037282:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037280, 2, true);
            // R5 keeps FUN_020BDC98's result for the load at offset 44 below. Only Z is tested: a
            // zero result jumps to the epilogue and skips both FUN_020281F0 and FUN_02033104.
            UInt32 op14 = ctx.R0;
            UInt32 op24 = 0U;
            UInt32 result5 = (UInt32)(op14 + op24);
            ctx.Z = result5 == 0;
            ctx.C = (UInt32)(result5) < op14;
            ctx.V = (((op14 ^ result5) & (op24 ^ result5)) & 0x80000000U) != 0;
            ctx.R5 = result5;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02037292, true); goto L_02037292; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037280, 3, true);
            UInt32 op15 = ctx.R4;
            UInt32 op25 = 0U;
            UInt32 result6 = (UInt32)(op15 + op25);
            ctx.N = (Int32)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = (UInt32)(result6) < op15;
            ctx.V = (((op15 ^ result6) & (op25 ^ result6)) & 0x80000000U) != 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x0203728D;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203728C);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203728C)) return;
            L_0203728C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037280, 3, true);
            // R1 takes the word 44 bytes past the address FUN_020BDC98 returned, while R0 still
            // holds whatever FUN_020281F0 left in it.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033104, true);
            ctx.R14 = 0x02037293;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02037292);
            Funcs.FUN_02033104(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02037292)) return;
            L_02037292:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037280, 3, true) + 1;
            // R0 is 0 on both paths, whether or not FUN_020BDC98 returned zero.
            UInt32 result7 = 0U;
            ctx.N = (Int32)result7 < 0;
            ctx.Z = result7 == 0;
            ctx.R0 = result7;
            // The first 16 bytes released are the local frame. The pop then reads R3, R4 and R5
            // back and the saved link value into mem before releasing the other 16.
            ctx.R13 = (UInt32)(ctx.R13 + 16);
            UInt32 addr = ctx.R13;
            UInt32 tmp = addr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)tmp);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(tmp + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(tmp + 8));
            UInt32 mem = NTRModern.ARM9.Memory.Read32((uint)(tmp + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, false);
            ctx.R13 = (UInt32)(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(mem, (mem & 1u) != 0u);
            // A popped address that differs from the entry link register takes one of three
            // routes. If it points at the epilogue label, execution loops back there. If it lies
            // elsewhere inside this method's range, JumpError is thrown. Any other target goes
            // through IndirectJump and TailJump.
            if (((mem & ~1u)) != R14Saved) {
                if (((mem & ~1u)) == 0x02037292) goto L_02037292;

                // Unsigned subtraction makes this a single range test: targets from 0x02037256 up
                // to 0x0203729F throw. For example, 0x0203725E gives 8 < 0x4A, while a target
                // below 0x02037256 wraps to a huge value and skips the throw.
                if (((mem & ~1u) - 0x02037256) < 0x4A) throw JumpError("FUN_02037254", 0x02037296, mem);
                UInt32 tailR14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, mem);
                TailJump(ctx, tailR14, R14Saved);
            }
            // This sets the T bit (0x20) of CPSR from bit 0 of the return address, so a return to
            // an odd address continues in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((mem & 1U) << 5), 0xff);
        }

        /// <summary>
        /// Saves R3 and R14, then calls FUN_020A532C, FUN_020281F0 with R0 = 0, and FUN_02033104
        /// with R1 = 0x0219CA20, and returns 0. No local frame is reserved, so the stack moves by
        /// only 8 bytes.
        /// </summary>
        public static void FUN_020372A0(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020372A0);
            var R14Saved = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // There are three resume points, one after each call, and they match the addresses
                // given to PushActiveCall below.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372A6)) goto L_020372A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372AC)) goto L_020372AC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372B2)) goto L_020372B2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372A0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020372A0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020372A0);}
            UInt32 stackPointer = ctx.R13;
            // R3 is stored at SP-8 and R14 at SP-4, and the epilogue reads them back in that same
            // order.
            UInt32 dest_index = stackPointer - 8;
            Memory.Write32(dest_index, ctx.R3);
            Memory.Write32(dest_index + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest_index, 2, true);
            ctx.R13 = (UInt32)(stackPointer - 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020372A7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372A6);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372A6)) return;
            L_020372A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372A0, 3, true);
            // R0 is cleared for FUN_020281F0, so whatever FUN_020A532C returned is dropped.
            UInt32 result = 0U;
            ctx.N = (Int32)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x020372AD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372AC);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372AC)) return;
            L_020372AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372A0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020372B8);
            // R0 is not reloaded, so FUN_02033104 receives whatever FUN_020281F0 left in R0.
            ctx.R1 = 0x0219CA20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033104, true);
            ctx.R14 = 0x020372B3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372B2);
            Funcs.FUN_02033104(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372B2)) return;
            L_020372B2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020372A0, 2, true);
            UInt32 result2 = 0U;
            ctx.N = (Int32)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.R0 = result2;
            UInt32 addr = ctx.R13;
            UInt32 tmp = addr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)tmp);
            UInt32 mem = NTRModern.ARM9.Memory.Read32((uint)(tmp + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 2, false);
            ctx.R13 = (UInt32)(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(mem, (mem & 1u) != 0u);
            // Unlike the longer methods, there is no loop-back case here. Targets from 0x020372A2
            // to 0x020372BB throw; for example, 0x020372A6 gives 4 < 0x1A.
            if (((mem & ~1u)) != R14Saved) {
                if (((mem & ~1u) - 0x020372A2) < 0x1A) throw JumpError("FUN_020372A0", 0x020372B4, mem);
                UInt32 tailR14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, mem);
                TailJump(ctx, tailR14, R14Saved);
            }
            // The return state follows bit 0 of the popped address, as in the other methods.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((mem & 1U) << 5), 0xff);
        }

        /// <summary>
        /// Runs the same steps as FUN_02037254, including the four-word frame, except that the last
        /// call on the nonzero path is FUN_02034EB0 rather than FUN_02033104.
        /// </summary>
        public static void FUN_020372BC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020372BC);
            var R14Saved = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372C6)) goto L_020372C6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372DA)) goto L_020372DA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372EA)) goto L_020372EA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372F4)) goto L_020372F4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020372FA)) goto L_020372FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372A0, 2, true) + CPUTiming.FetchCycles(0x020372C0, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020372BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020372BC);}
            UInt32 stackPointer = ctx.R13;
            UInt32 dest_index = stackPointer - 16;
            Memory.Write32(dest_index, ctx.R3);
            Memory.Write32(dest_index + 4, ctx.R4);
            Memory.Write32(dest_index + 8, ctx.R5);
            Memory.Write32(dest_index + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest_index, 4, true);
            ctx.R13 = (UInt32)(stackPointer - 16);
            // This second 16-byte drop reserves the local frame passed to FUN_02032D04, and the
            // epilogue releases it first.
            ctx.R13 = (UInt32)(ctx.R13 - 16);
            UInt32 op1 = ctx.R0;
            UInt32 op2 = 0U;
            UInt32 result2 = (UInt32)(op1 + op2);
            ctx.N = (Int32)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.C = (UInt32)(result2) < op1;
            ctx.V = (((op1 ^ result2) & (op2 ^ result2)) & 0x80000000U) != 0;
            ctx.R4 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x020372C7;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372C6);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372C6)) return;
            L_020372C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372C0, 10, true);
            // The frame gets the FUN_020A532C result in words 0 and 2 and the argument in words 1
            // and 3. R0 then points at the frame and R1 is 0.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            UInt32 op12 = ctx.R1;
            UInt32 op22 = 0U;
            UInt32 result = (UInt32)(op12 + op22);
            ctx.C = (UInt32)(result) < op12;
            ctx.V = (((op12 ^ result) & (op22 ^ result)) & 0x80000000U) != 0;
            ctx.R0 = result;
            ctx.R1 = 0U;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            UInt32 result3 = 0U;
            ctx.N = (Int32)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.R4 = result3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020372DB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372DA);
            Funcs.FUN_02032D04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372DA)) return;
            L_020372DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372C0, 3, true) + CPUTiming.FetchCycles(0x020372E0, 5, true);
            // Only the low 16 bits reach R2; for example, 0xFFFF8001 becomes 0x00008001.
            ctx.R0 = (UInt32)(ctx.R0 << 16);
            ctx.R2 = (UInt32)((UInt32)(ctx.R0 >> 16));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037300);
            ctx.R0 = 0x0219C0D0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037304);
            ctx.R1 = 0x1004;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            UInt32 op13 = ctx.R0;
            UInt32 op23 = 0x10U;
            UInt32 result4 = (UInt32)(op13 + op23);
            ctx.N = (Int32)result4 < 0;
            ctx.Z = result4 == 0;
            ctx.C = (UInt32)(result4) < op13;
            ctx.V = (((op13 ^ result4) & (op23 ^ result4)) & 0x80000000U) != 0;
            ctx.R0 = result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 0x020372EB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372EA);
            Funcs.FUN_020BDC98(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372EA)) return;
            L_020372EA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372E0, 2, true);
            UInt32 op14 = ctx.R0;
            UInt32 op24 = 0U;
            UInt32 result5 = (UInt32)(op14 + op24);
            ctx.Z = result5 == 0;
            ctx.C = (UInt32)(result5) < op14;
            ctx.V = (((op14 ^ result5) & (op24 ^ result5)) & 0x80000000U) != 0;
            ctx.R5 = result5;
            // A zero result from FUN_020BDC98 skips straight to the epilogue without calling
            // FUN_020281F0 or FUN_02034EB0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020372FA, true); goto L_020372FA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372E0, 3, true);
            UInt32 op15 = ctx.R4;
            UInt32 op25 = 0U;
            UInt32 result6 = (UInt32)(op15 + op25);
            ctx.N = (Int32)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = (UInt32)(result6) < op15;
            ctx.V = (((op15 ^ result6) & (op25 ^ result6)) & 0x80000000U) != 0;
            ctx.R0 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x020372F5;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372F4);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372F4)) return;
            L_020372F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372E0, 3, true);
            // R1 is the word 44 bytes past the address saved in R5, read after FUN_020281F0
            // returns.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 44);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034EB0, true);
            ctx.R14 = 0x020372FB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020372FA);
            Funcs.FUN_02034EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020372FA)) return;
            L_020372FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020372E0, 3, true) + 1;
            UInt32 result7 = 0U;
            ctx.N = (Int32)result7 < 0;
            ctx.Z = result7 == 0;
            ctx.R0 = result7;
            ctx.R13 = (UInt32)(ctx.R13 + 16);
            UInt32 addr = ctx.R13;
            UInt32 tmp = addr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)tmp);
            ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(tmp + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(tmp + 8));
            UInt32 mem = NTRModern.ARM9.Memory.Read32((uint)(tmp + 12));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 4, false);
            ctx.R13 = (UInt32)(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(mem, (mem & 1u) != 0u);
            // When the popped address points at the epilogue label, execution loops back there;
            // other targets inside this method's range throw.
            if (((mem & ~1u)) != R14Saved) {
                if (((mem & ~1u)) == 0x020372FA) goto L_020372FA;

                // Targets from 0x020372BE through 0x02037307 throw. For example, 0x020372FA gives
                // 0x3C < 0x4A, but the loop-back check above catches it first.
                if (((mem & ~1u) - 0x020372BE) < 0x4A) throw JumpError("FUN_020372BC", 0x020372FE, mem);
                UInt32 tailR14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, mem);
                TailJump(ctx, tailR14, R14Saved);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((mem & 1U) << 5), 0xff);
        }

        /// <summary>
        /// Runs the same steps as FUN_020372A0, except that the last call is FUN_02034EB0 instead
        /// of FUN_02033104.
        /// </summary>
        public static void FUN_02037308(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x02037308);
            var R14Saved = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203730E)) goto L_0203730E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02037314)) goto L_02037314;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0203731A)) goto L_0203731A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037300, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02037308);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02037308);}
            UInt32 stackPointer = ctx.R13;
            UInt32 dest_index = stackPointer - 8;
            Memory.Write32(dest_index, ctx.R3);
            Memory.Write32(dest_index + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dest_index, 2, true);
            ctx.R13 = (UInt32)(stackPointer - 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x0203730F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203730E);
            Funcs.FUN_020A532C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203730E)) return;
            L_0203730E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037300, 3, true);
            // R0 is set to 0 for FUN_020281F0, so FUN_020A532C's result is dropped.
            UInt32 result = 0U;
            ctx.N = (Int32)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x02037315;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02037314);
            Funcs.FUN_020281F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02037314)) return;
            L_02037314:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037300, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02037320);
            // R1 gets the fixed value 0x0219CA20, and R0 carries FUN_020281F0's result into
            // FUN_02034EB0.
            ctx.R1 = 0x0219CA20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02034EB0, true);
            ctx.R14 = 0x0203731B;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0203731A);
            Funcs.FUN_02034EB0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0203731A)) return;
            L_0203731A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02037300, 2, true);
            UInt32 result2 = 0U;
            ctx.N = (Int32)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.R0 = result2;
            UInt32 addr = ctx.R13;
            UInt32 tmp = addr;
            ctx.R3 = NTRModern.ARM9.Memory.Read32((uint)tmp);
            UInt32 mem = NTRModern.ARM9.Memory.Read32((uint)(tmp + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 2, false);
            // Only 8 bytes are released, matching the two-word push.
            ctx.R13 = (UInt32)(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(mem, (mem & 1u) != 0u);
            if (((mem & ~1u)) != R14Saved) {
                // Targets from 0x0203730A through 0x02037323 throw unless they equal the entry
                // link value; for example, 0x0203731A gives 0x10 < 0x1A.
                if (((mem & ~1u) - 0x0203730A) < 0x1A) throw JumpError("FUN_02037308", 0x0203731C, mem);
                UInt32 tailR14 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, mem);
                TailJump(ctx, tailR14, R14Saved);
            }
            // Sets or clears the Thumb bit from bit 0 of the popped address before returning to
            // the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((mem & 1U) << 5), 0xff);
        }

    }

}
