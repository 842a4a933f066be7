/*
 * Runs a translated ARM9 Thumb routine at 0x020BAB44 against a shared register context. It saves
 * R4 and the link register on the emulated stack and keeps the incoming R0 pointer in R4. It
 * writes a literal-pool word to the address that pointer holds, then makes five calls in a fixed
 * order: R0 is the incoming pointer for the first call and R4 for the last two, and R4 is returned
 * in R0. Each call is wrapped in PushActiveCall/PopActiveCall so the runtime can unwind out of it
 * and later resume after it. The epilogue pops the saved words and returns normally or passes an
 * unexpected target to the runtime's indirect jump.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BAB44(RecompContext ctx)
        {
            // The value is this routine's own address, 0x020BAB44, written in decimal.
            Recomp.NoteEntry(34319172);

            // R14 is captured before any bl overwrites it, so the epilogue can check the popped
            // value against the caller's link address.
            uint return_address = ctx.R14 & ~(uint)1; // mask off Thumb bit when returning

            // Each resume key is a call-site address, e.g. 34319186 is 0x020BAB52. A match skips
            // the push and all earlier instructions and continues after that call. With no match,
            // the routine starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34319186))
                {
                    goto resume_call_0;
                }
                if (Recomp.TakePendingResume(34319190))
                {
                    goto resume_call_1;
                }
                if (Recomp.TakePendingResume(34319196))
                {
                    goto resume_call_2;
                }
                if (Recomp.TakePendingResume(34319202))
                {
                    goto resume_call_3;
                }
                if (Recomp.TakePendingResume(34319208))
                {
                    goto resume_call_4;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB40, 7, true);

            Recomp.NoteBlock(ctx, 34319172);
            // Events are checked only once, here; no later step repeats this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34319172);
            }
            // push {r4, lr}
            {
                // Both words are stored before SP moves: R4 at the lower address and R14 at +4.
                // This is the layout the final pop reads back.
                uint push_address = ctx.R13 - 8;
                Memory.Write32(push_address, ctx.R4);
                Memory.Write32(push_address + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_address, 2, true);
                ctx.R13 = ctx.R13 - 8;
            }
            uint old_r0; // previous value of Reg.R0
            // The literal-pool read is charged at its pool address, while the loaded value is
            // written as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BAB6C);
            // ldr r1, [pc, #0x24] — LDR from literal pool; no flags
            ctx.R1 = 0x0210BD14;

            // adds r4, r0, #0 — sets carry and overflow
            old_r0 = ctx.R0;
            uint temp_adds = old_r0 + 0x0u;
            // Adding zero cannot carry or overflow, so C and V both come out false. N and Z are
            // left untouched by this first adds.
            ctx.C = temp_adds < old_r0; ctx.V = (((old_r0 ^ temp_adds) & (0x0u ^ temp_adds)) & 0x80000000u) != 0;
            // R4 holds the incoming R0 and is read again after the calls. Only the epilogue
            // restores the caller's R4 from the stack.
            ctx.R4 = temp_adds;

            // str r1, [r4]
            Memory.Write32(ctx.R4, ctx.R1);

            // movs r1, #0 — sets flags
            uint temp_movs_1 = 0x0u;
            ctx.N = (temp_movs_1 >> 31) != 0; ctx.Z = temp_movs_1 == 0;
            ctx.R1 = temp_movs_1;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
            // bl FUN_020D08F4 — calls FUN_020D08F4, returns to 0x020bab52
            ctx.R14 = 34319187;
            // R14 is the call-site address plus 1, so bit 0 marks a Thumb return. For example, the
            // call at 0x020BAB52 sets 0x020BAB53.
            Recomp.PushActiveCall(34319186);
            FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            // If TryResumeAt refuses this site during unwinding, the routine returns before the
            // pop, leaving SP 8 lower.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319186)) return;
            resume_call_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB40, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            // bl FUN_020CFC74 — calls FUN_020CFC74, returns to 0x020bab56
            ctx.R14 = 34319191;
            Recomp.PushActiveCall(34319190);
            FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319190)) return;
            resume_call_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB40, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BAB70);
            // ldr r0, [pc, #0x18] — LDR from literal pool; no flags
            ctx.R0 = 35216216;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4, true);
            // bl FUN_020261C4 — calls FUN_020261C4, returns to 0x020bab5c
            ctx.R14 = 34319197;
            Recomp.PushActiveCall(34319196);
            FUN_020261C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319196)) return;
            resume_call_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BAB40, 2, true) + CPUTiming.FetchCycles(34319200, 1, true);

            // adds r0, r4, #0
            old_r0 = ctx.R4;
            uint temp_adds_1 = old_r0 + 0x0u;
            // Unlike the first adds, this one sets all four flags; C and V are again false.
            ctx.N = (temp_adds_1 >> 31) != 0; ctx.Z = temp_adds_1 == 0;
            ctx.C = temp_adds_1 < old_r0; ctx.V = (((old_r0 ^ temp_adds_1) & (0x0u ^ temp_adds_1)) & 0x80000000u) != 0;
            ctx.R0 = temp_adds_1;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            // bl FUN_020CF3B4 — calls FUN_020CF3B4, returns to 0x020bab62
            ctx.R14 = 34319203;
            Recomp.PushActiveCall(34319202);
            FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319202)) return;
            resume_call_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34319200, 3, true);

            // adds r0, r4, #0
            old_r0 = ctx.R4;
            uint temp_adds_2 = old_r0 + 0x0u;
            ctx.N = (temp_adds_2 >> 31) != 0; ctx.Z = temp_adds_2 == 0;
            ctx.C = temp_adds_2 < old_r0; ctx.V = (((old_r0 ^ temp_adds_2) & (0x0u ^ temp_adds_2)) & 0x80000000u) != 0;
            ctx.R0 = temp_adds_2;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            // bl FUN_0205799C — calls FUN_0205799C, returns to 0x020bab68
            ctx.R14 = 34319209;
            Recomp.PushActiveCall(34319208);
            FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34319208)) return;
            resume_call_4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34319200, 2, true);

            // adds r0, r4, #0
            old_r0 = ctx.R4;
            uint temp_adds_3 = old_r0 + 0x0u;
            ctx.N = (temp_adds_3 >> 31) != 0; ctx.Z = temp_adds_3 == 0;
            ctx.C = temp_adds_3 < old_r0; ctx.V = (((old_r0 ^ temp_adds_3) & (0x0u ^ temp_adds_3)) & 0x80000000u) != 0;
            ctx.R0 = temp_adds_3;

            // pop {r4, pc} (interwork)
            {
                // R4 is read from SP and the return target from SP+4, matching the push.
                uint pop_sp = ctx.R13;
                uint pop_address = pop_sp;
                ctx.R4 = Memory.Read32(pop_address);
                uint pop_value_lr_raw = Memory.Read32(pop_address + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_address, 2, false);
                ctx.R13 = pop_sp + 8;
                // The cost of the jump depends on bit 0 of the popped value, which selects Thumb
                // state.
                Scheduler.Cycles += CPUTiming.JumpCycles(pop_value_lr_raw, (pop_value_lr_raw & 1) != 0);
                if ((pop_value_lr_raw & ~(uint)1) != return_address)
                {
                    // The unsigned subtraction wraps for targets below 0x020BAB46, so only
                    // 0x020BAB46 through 0x020BAB73 throw. For example, 0x020BAB52 gives 0x0C and
                    // throws, while 0x020BAB40 wraps to a large value and goes to the indirect
                    // jump.
                    if ((pop_value_lr_raw & ~(uint)1) - 0x020BAB46 is >= 0 and < 0x2e)
                    {
                        // 34319210 is 0x020BAB6A, the address of the pop.
                        throw Recomp.JumpError("FUN_020BAB44", 34319210, pop_value_lr_raw);
                    }
                    {
                        // R14 is saved before IndirectJump so TailJump receives the pre-jump link
                        // value along with return_address.
                        uint saved_r14 = ctx.R14;
                        Recomp.IndirectJump(ctx, pop_value_lr_raw);
                        Recomp.TailJump(ctx, saved_r14, return_address);
                    }
                }
                // The Thumb bit, bit 5 of CPSR, is taken from bit 0 of the return address. That
                // still holds the last call's link value 34319209 (0x020BAB69), which is odd.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((pop_value_lr_raw & 1) << 5), 0xFF);
            }
            // Every path that does not throw ends here and returns to the C# caller.
            return;
        }
    }
}
