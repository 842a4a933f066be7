/*
 * Runs a short guest Thumb routine: it saves r3–r5 and lr, calls FUN_020789B8, then calls
 * FUN_0206A638 twice. Both FUN_0206A638 calls get r1 = 0 and r0 = the word stored at 0x0219E1EC
 * plus an offset; the first offset is 0x240 and the second is 0x1E0. Cycle costs are added to
 * Scheduler.Cycles as the code runs, and pending events are handled at block entry. Each call site
 * is also a resume point, so an unwinding call chain can re-enter the routine after that call.
 */
namespace RecompiledFuncs.ARM9;

using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Recomp = LibRecomp.ARM9.Recomp;
using RecompContext = LibRecomp.RecompContext;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        /// 33839032-33839066
        public static void FUN_020457B8(RecompContext ctx)
        {
            // Keeps the caller's return address with the Thumb bit cleared; the epilogue compares
            // the popped pc against it to choose between a plain return and an indirect jump.
            uint __ra = ctx.R14 & ~1u;
            Recomp.NoteEntry(0x020457B8);

            // On resume, execution jumps straight to the label after the call whose even return
            // address matches, skipping the prologue because the saved registers are already on
            // the guest stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020457BE)) goto SubCall_0;
                if (Recomp.TakePendingResume(0x020457CE)) goto SubCall_1;
                if (Recomp.TakePendingResume(0x020457DA)) goto SubCall_2;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457A0, 3, true);

            Recomp.NoteBlock(ctx, 0x020457B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020457B8);

            // 020457B8: push {r3, r4, r5, lr}
            uint sp020457B8 = ctx.R13;
            // The push writes upward from sp-16: r3 at the lowest word and lr at the highest; the
            // pop reads back in the same order.
            uint addr020457B8 = sp020457B8 - 16;
            Memory.Write32(addr020457B8, ctx.R3);
            Memory.Write32(addr020457B8 + 4, ctx.R4);
            Memory.Write32(addr020457B8 + 8, ctx.R5);
            Memory.Write32(addr020457B8 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr020457B8, 4, true);
            ctx.R13 = sp020457B8 - 16;

            // 020457BA: bl 0x020789b8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8, true);
            // lr gets the odd (Thumb) return address, while PushActiveCall and TryResumeAt use the
            // even address that TakePendingResume matches.
            ctx.R14 = 0x020457BF;
            Recomp.PushActiveCall(0x020457BE);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot be resumed at this call site, the method
            // returns at once, leaving its frame on the guest stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020457BE)) return;
        SubCall_0:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457A0, 1, true) + CPUTiming.FetchCycles(0x020457C0, 7, true);

            // 020457BE: ldr r5, [pc, #0x1c]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020457DC);
            // The literal-pool load is folded into a constant; r5 keeps this address across both
            // later calls, relying on the callee preserving r4 and r5.
            ctx.R5 = 0x0219E1EC;

            // 020457C0: mov r4, #9
            ctx.R4 = 9u;

            // 020457C2: ldr r0, [r5]
            ctx.R0 = Loads.Word(ctx.R5);

            // 020457C4: lsl r4, r4, #6
            ctx.R4 = ctx.R4 << 6;

            // 020457C6: add r0, r0, r4
            uint add020457CC = ctx.R0;
            // r4 holds 9 << 6 = 576 (0x240), so r0 becomes the loaded word plus 0x240.
            uint add020457CC_shifter = ctx.R4;
            uint add020457CC_result = add020457CC + add020457CC_shifter;
            ctx.C = add020457CC_result < add020457CC;
            // Overflow is set only when both operands share a sign and the result's sign differs;
            // for example, 0x7FFFFFFF + 1 gives 0x80000000 with V true and C false.
            ctx.V = (int)((add020457CC ^ add020457CC_result) & (add020457CC_shifter ^ add020457CC_result)) < 0;
            ctx.R0 = add020457CC_result;

            // 020457C8: mov r1, #0
            uint mov020457CC = 0;
            // Moving zero always leaves N false and Z true.
            ctx.N = (int)mov020457CC < 0;
            ctx.Z = mov020457CC == 0;
            ctx.R1 = mov020457CC;

            // 020457CA: bl 0x0206a638
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020457CF;
            Recomp.PushActiveCall(0x020457CE);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020457CE)) return;
        SubCall_1:

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020457C0, 6, true);

            // 020457CE: ldr r0, [r5]
            ctx.R0 = Loads.Word(ctx.R5);

            // 020457D0: sub r4, #0x60
            ctx.R4 = ctx.R4 - 0x60;

            // 020457D2: add r0, r0, r4
            uint add020457C2 = ctx.R0;
            // r4 is now 576 - 96 = 480 (0x1E0), so the second call gets the same loaded word plus
            // 0x1E0.
            uint add020457C2_shifter = ctx.R4;
            uint add020457C2_result = add020457C2 + add020457C2_shifter;
            ctx.C = add020457C2_result < add020457C2;
            ctx.V = (int)((add020457C2 ^ add020457C2_result) & (add020457C2_shifter ^ add020457C2_result)) < 0;
            ctx.R0 = add020457C2_result;

            // 020457D4: mov r1, #0
            uint mov020457C6 = 0;
            ctx.N = (int)mov020457C6 < 0;
            ctx.Z = mov020457C6 == 0;
            ctx.R1 = mov020457C6;

            // 020457D6: bl 0x0206a638
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020457DB;
            Recomp.PushActiveCall(0x020457DA);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020457DA)) return;
        SubCall_2:

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020457C0, 1, true);

            // 020457DA: pop {r3, r4, r5, pc}
            uint sp020457C4 = ctx.R13;
            // The pop reads from the current sp, so it finds the pushed words only if the callees
            // left r13 as they received it.
            uint addr020457C4 = sp020457C4;
            ctx.R3 = Memory.Read32(addr020457C4);
            ctx.R4 = Memory.Read32(addr020457C4 + 4);
            ctx.R5 = Memory.Read32(addr020457C4 + 8);
            uint tmp020457C4 = Memory.Read32(addr020457C4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr020457C4, 4, false);
            ctx.R13 = sp020457C4 + 16;

            Scheduler.Cycles += CPUTiming.JumpCycles(tmp020457C4, (tmp020457C4 & 1) != 0);
            if ((tmp020457C4 & ~1u) != __ra)
            {
                // The unsigned subtraction tests 0x020457BA <= target < 0x020457E0 in one compare;
                // a lower target wraps to a huge value and fails the test.
                if ((tmp020457C4 & ~1u) - 0x020457BAu < 38u)
                    throw Recomp.JumpError("FUN_020457B8", 0x020457DA, tmp020457C4);
                uint tmp = ctx.R14;
                Recomp.IndirectJump(ctx, tmp020457C4);
                // An unexpected target is run through IndirectJump, then TailJump receives the
                // pre-jump lr and this method's own return address.
                Recomp.TailJump(ctx, tmp, __ra);
            }
            // CPSR bit 5 (the Thumb flag) is set from bit 0 of the popped value, as an ARMv5 pop
            // into pc selects the instruction set.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((tmp020457C4 & 1u) << 5), 0xff);
        }
    }
}
