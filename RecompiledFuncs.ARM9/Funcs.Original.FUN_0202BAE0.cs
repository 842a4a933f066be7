/*
 * Walks six word fields of the structure whose address arrives in R0: it first stores a fixed word
 * into the structure's offset 0, then checks the fields at offsets 88, 68, 72, 80, 76 and 84 in
 * that order. For each nonzero field it calls a routine with the field value in R0 and afterwards
 * writes zero back to that field. R4 holds the structure address across every call and is returned
 * in R0. Labels L0 to L11 sit right after each call or branch target, so a pending resume or an
 * unwind can re-enter the sequence partway through.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202BAE0(RecompContext ctx) {
            Recomp.NoteEntry(0x0202bae0);
            // Captured before any call overwrites R14. Bit 0 is dropped so the address can be
            // compared with the masked popped target at the end, which decides whether this is a
            // plain return to the caller.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            uint left, right, result;
            // On re-entry, each check matches one resume address and jumps straight to its label,
            // skipping the prologue. The frame pushed on the first entry must therefore still be
            // in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202baf2U)) { goto L0; }
                if (Recomp.TakePendingResume(0x0202baf6U)) { goto L1; }
                if (Recomp.TakePendingResume(0x0202bb02U)) { goto L2; }
                if (Recomp.TakePendingResume(0x0202bb06U)) { goto L3; }
                if (Recomp.TakePendingResume(0x0202bb10U)) { goto L4; }
                if (Recomp.TakePendingResume(0x0202bb14U)) { goto L5; }
                if (Recomp.TakePendingResume(0x0202bb1eU)) { goto L6; }
                if (Recomp.TakePendingResume(0x0202bb22U)) { goto L7; }
                if (Recomp.TakePendingResume(0x0202bb2cU)) { goto L8; }
                if (Recomp.TakePendingResume(0x0202bb30U)) { goto L9; }
                if (Recomp.TakePendingResume(0x0202bb3aU)) { goto L10; }
                if (Recomp.TakePendingResume(0x0202bb3eU)) { goto L11; }
            }
            // Charges the first block's seven instructions before they run, then lets the
            // scheduler process any events that are due at the block start.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bae0, 7, true);
            Recomp.NoteBlock(ctx, 0x0202bae0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0202bae0U);
            }
            // Pushes R4 and then the link register into an 8-byte frame below SP, with R4 at the
            // lower word. The epilogue relies on this layout: it reloads R4 from the frame and
            // reads the return target from frame+4.
            uint stack = ctx.R13;
            uint frame = stack - 8U;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8U;
            // R4 keeps the structure address for the whole function, because R0 is overwritten by
            // each field load and by the called routines.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202bb44);
            // The literal comes from the pool word at 0x0202BB44. It is written to the structure's
            // first word unconditionally, before any field is checked.
            ctx.R0 = 0x020FAE2CU;
            Memory.Write32(ctx.R4, ctx.R0);
            // This is a compare with zero. For a zero field Z is set, and both the call and the
            // clearing store are skipped. C always ends up true and V false, because subtracting
            // zero never borrows or overflows.
            ctx.R0 = Loads.Word(ctx.R4 + 88U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202baf6, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bae0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            // The link value has bit 0 set to mark a Thumb return to 0x0202BAF2. The active-call
            // entry records the same point without that bit.
            ctx.R14 = 0x0202baf3U;
            Recomp.PushActiveCall(0x0202baf2U);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this is not its resume point, the function returns at
            // once. In that case the field is not cleared and the frame is not popped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202baf2U)) { return; }
            L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bae0, 2, true);
            ctx.R0 = 0U;
            // The field is cleared only after the call returns, so the routine still receives the
            // old value in R0.
            Memory.Write32(ctx.R4 + 88U, ctx.R0);
            L1: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bae0, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 68U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bb06, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bae0, 2, true) + CPUTiming.FetchCycles(0x0202bb00, 1, true);
            // The offset-68 field is called indirectly. R1 takes the word the field points to,
            // then the word 12 bytes past that address, and the call goes through LookupFunc with
            // the field value still in R0. Unlike the direct calls, no active-call entry is pushed
            // for it.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12U);
            uint callTarget = ctx.R1;
            ctx.R14 = 0x0202bb03U;
            // Bit 0 of the loaded target selects Thumb or ARM timing for the jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1U) != 0U);
            ctx.R14 = 0x0202bb03U;
            Recomp.LookupFunc(callTarget)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202bb02U)) { return; }
            L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 2, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 68U, ctx.R0);
            L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 72U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bb14, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 2, true);
            // The fields at offsets 72 and 76 both go to FUN_02023664, and the fields at offsets
            // 80 and 84 both go to FUN_0202364C.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202bb11U;
            Recomp.PushActiveCall(0x0202bb10U);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202bb10U)) { return; }
            L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 2, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 72U, ctx.R0);
            L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 80U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bb22, true);
                goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364c, true);
            ctx.R14 = 0x0202bb1fU;
            Recomp.PushActiveCall(0x0202bb1eU);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202bb1eU)) { return; }
            L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb00, 1, true) + CPUTiming.FetchCycles(0x0202bb20, 1, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 80U, ctx.R0);
            L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 76U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bb30, true);
                goto L9;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202bb2dU;
            Recomp.PushActiveCall(0x0202bb2cU);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202bb2cU)) { return; }
            L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 2, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 76U, ctx.R0);
            L9: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 84U);
            left = ctx.R0;
            right = 0U;
            result = left - right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = left >= right;
            ctx.V = ((int)((left ^ right) & (left ^ result)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202bb3e, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364c, true);
            ctx.R14 = 0x0202bb3bU;
            Recomp.PushActiveCall(0x0202bb3aU);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202bb3aU)) { return; }
            L10: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202bb20, 2, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4 + 84U, ctx.R0);
            L11: ;
            // Adding zero to R4 returns the structure address in R0 and sets flags as an add. For
            // example, R4 = 0x02100000 gives N=0, Z=0, C=0 and V=0.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202bb20, 1, true) + CPUTiming.FetchCycles(0x0202bb40, 1, true);
            left = ctx.R4;
            right = 0U;
            result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0U;
            ctx.C = result < left;
            ctx.V = ((int)((left ^ result) & (right ^ result)) < 0);
            ctx.R0 = result;
            uint popStack = ctx.R13;
            uint popFrame = popStack;
            // Mirrors the prologue: R4 is reloaded from the frame, the return target is read from
            // frame+4, and SP moves back up by 8.
            ctx.R4 = Memory.Read32(popFrame);
            uint jumpTarget = Memory.Read32(popFrame + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popFrame, 2, false);
            ctx.R13 = popStack + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
            // In the normal case the popped address equals the entry link without bit 0, so
            // control falls through to the state update at L12.
            if ((jumpTarget & 0xFFFFFFFEU) == returnAddress) { goto L12; }
            // A popped target that lands on one of this function's own labels continues there
            // instead of leaving the function.
            switch (jumpTarget & 0xFFFFFFFEU) {
                case 0x0202baf6U: goto L1;
                case 0x0202bb02U: goto L2;
                case 0x0202bb06U: goto L3;
                case 0x0202bb14U: goto L5;
                case 0x0202bb22U: goto L7;
                case 0x0202bb30U: goto L9;
                case 0x0202bb3eU: goto L11;
            }
            // Any other target from 0x0202BAE2 through 0x0202BB47 (base plus 0x66) is not a valid
            // entry point and raises a jump error. Targets outside that span are dispatched as an
            // indirect jump, followed by a tail jump toward the original return address.
            if ((jumpTarget & 0xFFFFFFFEU) - 0x0202bae2U < 0x66U) {
                throw Recomp.JumpError("FUN_0202BAE0", 0x0202bb40U, jumpTarget);
            }
            uint savedLink = ctx.R14;
            Recomp.IndirectJump(ctx, jumpTarget);
            Recomp.TailJump(ctx, savedLink, returnAddress);
            L12: ;
            // Copies bit 0 of the return address into CPSR bit 5. The mask 0xFFFFFFDF clears that
            // bit before the OR.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((jumpTarget & 1U) << 5), 0xFF);
        }
    }
}
