/*
 * Runs a Thumb routine on the emulated ARM9 that keeps r0 as a base pointer in r4, calls
 * FUN_02020918 with r1 as its argument, and then writes one of two sets of four words at
 * base+0x16C through base+0x178. A zero result picks the first set and a nonzero result picks the
 * second, which sits under trampoline_1. Cycle costs go into Scheduler.Cycles as each step runs.
 * The pending-resume checks at entry let a resumed run re-enter after the call or at the second
 * set.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202248C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202248C);
            // The caller's return address with bit 0 cleared, so it can be compared with the
            // address that the final pop reads.
            uint @return = ctx.R14 & ~1u;
            const uint trampoline_0 = 0x02022496;
            const uint trampoline_1 = 0x020224B8;
            // A pending resume at trampoline_0 continues just after the call. One at trampoline_1
            // jumps straight to the nonzero-result stores, skipping the push and the call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(trampoline_0)) goto fetchDone;
                if (Recomp.TakePendingResume(trampoline_1)) goto trampoline_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022480, 5, true);
            Recomp.NoteBlock(ctx, 0x0202248C);
            // Once the cycle count reaches the next scheduled event, events are handled before
            // this block's instructions run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202248C);
            // push {r4, lr}
            {
                // r4 goes to sp-8 and lr to sp-4, and sp is lowered only after both writes. Both
                // pop paths below read them back in this order.
                uint sp = ctx.R13;
                uint memAddr = sp - 0x8;
                Memory.Write32(memAddr, ctx.R4);
                Memory.Write32(memAddr + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(memAddr, 2, true);
                ctx.R13 = sp - 0x8;
            }
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // adds r0, r1, #0
            {
                uint arg_0 = ctx.R1;
                uint arg_1 = 0x0;
                // With an addend of zero the result equals r1, so C and V always come out false
                // and only N and Z depend on the value.
                uint result = arg_0 + arg_1; 
                ctx.N = (int)result < 0; 
                ctx.Z = result == 0; 
                ctx.C = result < arg_0; 
                ctx.V = ((int)(((arg_0 ^ result) & (arg_1 ^ result)) & 0x80000000u) != 0); 
                ctx.R0 = result; 
            }
            // bl #0x2020918
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918, true);
            // lr is set to trampoline_0 with bit 0 set, so the callee returns just past the call.
            ctx.R14 = 0x02022497;
            // The active-call push and pop bracket the call. If unwinding is under way and cannot
            // resume at trampoline_0, the method returns without running its remaining steps.
            Recomp.PushActiveCall(trampoline_0);
            global::RecompiledFuncs.ARM9.Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(trampoline_0)) return;
        fetchDone:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022480, 2, true);
            // cmp r0, #0
            {
                uint op1 = ctx.R0;
                // Only Z is updated here, and Z alone decides the branch below.
                ctx.Z = op1 == 0; 
            }
            // bne 0x20224B8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020224B8, true);
                goto trampoline_1;
            }
            // ldr r0, …
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022480, 3, true);
            // ldr r1, …
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020224A0, 12, true);
            // 0x5B shifted left by 2 gives 0x16C. The stores then land at r4+0x16C, +0x170, +0x174
            // and, after the adds of 12, +0x178.
            ctx.R1 = 0x5B;
            // ldr r0, …
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224D8);
            ctx.R0 = 0x020224F9;
            // lsl r1, r1, #2
            ctx.R1 = ctx.R1 << 2;
            // str r0, [r4, r1]
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            // ldr r2, …
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224DC);
            ctx.R2 = 0x0202259D;
            // add r0, r1, #4
            ctx.R0 = ctx.R1 + 0x4;
            // str r2, [r4, r0]
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
            // mov r0, r1
            ctx.R0 = ctx.R1;
            // ldr r2, …
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224E0);
            ctx.R2 = 0x020225A9;
            // add r0, r0, #8
            ctx.R0 = ctx.R0 + 0x8;
            // str r2, [r4, r0]
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
            // ldr r0, …
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224E4);
            ctx.R0 = 0x020225D1;
            // adds r1, r1, #12
            {
                uint arg_0 = ctx.R1;
                uint arg_1 = 0xC;
                uint result = arg_0 + arg_1; 
                ctx.N = (int)result < 0; 
                ctx.Z = result == 0; 
                ctx.C = result < arg_0; 
                ctx.V = ((int)(((arg_0 ^ result) & (arg_1 ^ result)) & 0x80000000u) != 0); 
                ctx.R1 = result; 
            }
            // str r0, [r4, r1]
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            // pop {r4, pc}
            uint spP0 = ctx.R13;
            // The pop reads r4 from sp and the return address from sp+4, then raises sp by 8,
            // undoing the push.
            uint spP1 = spP0;
            ctx.R4 = Memory.Read32(spP1);
            uint popped = Memory.Read32(spP1 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spP1, 2, false);
            ctx.R13 = spP0 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(popped, (popped & 1) != 0);
            // When the popped address matches the caller's return address, control falls through
            // to the CPSR update and returns normally.
            if ((popped & ~1u) != @return)
            {
                // A popped address equal to 0x020224B8 runs the second store sequence instead of
                // returning.
                if ((popped & ~1u) == 0x020224B8)
                {
                    goto trampoline_1;
                }
                // The unsigned subtraction wraps low addresses to large values, so the test
                // catches only targets from 0x0202248E up to 0x020224F7, inside this routine. Such
                // a target raises a jump error.
                if ((popped & ~1u) - 0x0202248E < 0x6A)
                {
                    throw Recomp.JumpError("FUN_0202248C", 0x020224B6, popped);
                }
                // Any other target is reached through an indirect jump, and then a tail jump with
                // the lr value read before that jump.
                uint poppedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, popped);
                Recomp.TailJump(ctx, poppedReturn, @return);
            }
            // CPSR bit 5 takes bit 0 of the return address, so the caller continues in the state
            // its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~((1u << 5))) | (((popped & 1) << 5)) & ~((1u << 8) | (1u << 7) | (1u << 6)), 0xff);
            return;
        trampoline_1:
            uint poppedLoop;
            // The loop repeats only when the popped address lands back on 0x020224B8. Each pass
            // writes the second set of values to the same four offsets and pops again.
            while (true)
            {
                // ldr r0, …
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020224A0, 4, true) + CPUTiming.FetchCycles(0x020224C0, 11, true);
                // The offset math matches the first set: 0x5B<<2 = 0x16C, then +4, +8 and +12.
                ctx.R1 = 0x5B;
                // lsl r1, r1, #2
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224E8);
                ctx.R0 = 0x020225DD;
                ctx.R1 = ctx.R1 << 2;
                // str r0, [r4, r1]
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                // ldr r2, …
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224EC);
                ctx.R2 = 0x020225FD;
                // add r0, r1, #4
                ctx.R0 = ctx.R1 + 0x4;
                // str r2, [r4, r0]
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                // mov r0, r1
                ctx.R0 = ctx.R1;
                // ldr r2, …
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224F0);
                ctx.R2 = 0x02022601;
                // add r0, r0, #8
                ctx.R0 = ctx.R0 + 0x8;
                // str r2, [r4, r0]
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                // ldr r0, …
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020224F4);
                ctx.R0 = 0x02022615;
                // adds r1, r1, #12
                {
                    uint arg_0 = ctx.R1;
                    uint arg_1 = 0xC;
                    uint result = arg_0 + arg_1; 
                    ctx.N = (int)result < 0; 
                    ctx.Z = result == 0; 
                    ctx.C = result < arg_0; 
                    ctx.V = ((int)(((arg_0 ^ result) & (arg_1 ^ result)) & 0x80000000u) != 0); 
                    ctx.R1 = result; 
                }
                // str r0, [r4, r1]
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                // pop {r4, pc}
                uint spL0 = ctx.R13;
                uint spL1 = spL0;
                ctx.R4 = Memory.Read32(spL1);
                poppedLoop = Memory.Read32(spL1 + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spL1, 2, false);
                ctx.R13 = spL0 + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedLoop, (poppedLoop & 1) != 0);
                if ((poppedLoop & ~1u) != @return)
                {
                    if ((poppedLoop & ~1u) == 0x020224B8)
                    {
                        continue;
                    }
                    // This is the same in-routine range test as the first pop path, with a
                    // different reported address.
                    if ((poppedLoop & ~1u) - 0x0202248E < 0x6A)
                    {
                        throw Recomp.JumpError("FUN_0202248C", 0x020224D4, poppedLoop);
                    }
                    uint poppedReturn = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedLoop);
                    Recomp.TailJump(ctx, poppedReturn, @return);
                }
                break;
            }
            // As on the first path, CPSR bit 5 takes bit 0 of the popped address, and bits 6 to 8
            // are cleared.
            ctx.WriteCPSR((ctx.CPSR & ~((1u << 5))) | (((poppedLoop & 1) << 5)) & ~((1u << 8) | (1u << 7) | (1u << 6)), 0xff);
        }
    }
}
