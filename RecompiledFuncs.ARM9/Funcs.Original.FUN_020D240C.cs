/*
 * Emulates the Thumb routine at 0x020D240C on the guest context. It pushes r4 and lr, reserves a
 * 0x110-byte stack frame and runs a chain of guest calls, charging fetch, load and jump cycles to
 * Scheduler.Cycles around each block. A step counter splits the body at every call return site, so
 * a pending resume can re-enter just after the matching call. The value from FUN_02032D04 plus
 * 0xA2 is compared with 0xA4 and picks one of two paths. The buffer path ends by returning
 * FUN_020A5B64's result, and the other path calls FUN_020D0E90 and returns 0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D240C(RecompContext ctx)
        {
            NoteEntry(0x020D240Cu);
            // Bit 0 is cleared so the popped target can be compared with this address whatever
            // instruction-set bit either one carries.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // Step 0 is a fresh entry. Steps 1 to 8 each begin at an address passed as a call site
            // or used as a jump target.
            int step = 0;
            if (HasPendingResume)
            {
                // Only the first matching pending resume is taken. 0x020D2454 is a jump target,
                // not a call site, and 0x020D245C is both step 7's return site and step 6's jump
                // target.
                if (TakePendingResume(0x020D2416u)) step = 1;
                else if (TakePendingResume(0x020D242Au)) step = 2;
                else if (TakePendingResume(0x020D243Au)) step = 3;
                else if (TakePendingResume(0x020D2440u)) step = 4;
                else if (TakePendingResume(0x020D2448u)) step = 5;
                else if (TakePendingResume(0x020D2450u)) step = 6;
                else if (TakePendingResume(0x020D2454u)) step = 7;
                else if (TakePendingResume(0x020D245Cu)) step = 8;
            }

            if (step == 0)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2400u, 5, true);
                NoteBlock(ctx, 0x020D240Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020D240Cu);
                }

                // push { r4, lr }
                uint sp = ctx.R13 - 8u;
                Write32(sp, ctx.R4);
                Write32(sp + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                // With R13 = 0x02380000, r4 goes to 0x0237FFF8, lr goes to 0x0237FFFC and R13 ends
                // at 0x0237FEE8. The epilogue undoes both adjustments in reverse.
                ctx.R13 = sp - 0x110u;

                // movs r4, r0
                SetMoveFlags(ctx.R0);
                ctx.R4 = ctx.R0;

                // A false result means an unwind is passing through without resuming here, so the
                // routine leaves at once with the context as it is.
                if (!Call(0x020A532Cu, 0x020D2416u, Funcs.FUN_020A532C)) return;
                step = 1;
            }

            if (step == 1)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2400u, 5, true) + CPUTiming.FetchCycles(0x020D2420u, 5, true);
                // R1 takes the stack pointer before R0 is reused. The callee's result goes to sp+0
                // and sp+8, the incoming argument to sp+4 and sp+12, and R0 then points at sp for
                // FUN_02032D04 with R1 = 0.
                ctx.R1 = ctx.R13;
                Write32(ctx.R13 + 8u, ctx.R0);
                Write32(ctx.R13, ctx.R0);

                // adds r0, r1, #0 (N and Z are replaced by the following movs)
                ctx.C = false;
                ctx.V = false;
                ctx.R0 = ctx.R1;
                ctx.R1 = 0u;
                Write32(ctx.R13 + 12u, ctx.R4);
                Write32(ctx.R13 + 4u, ctx.R4);

                // movs r4, #0
                ctx.N = false;
                ctx.Z = true;
                // On the FUN_020D0E90 path this zero stays in R4 and becomes the returned R0.
                ctx.R4 = 0u;

                if (!Call(0x02032D04u, 0x020D242Au, Funcs.FUN_02032D04)) return;
                step = 2;
            }

            if (step == 2)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2420u, 3, true);
                ctx.R0 = ctx.R0 + 0xA2u;

                // cmp r0, #0xA4
                uint value = ctx.R0;
                uint difference = value - 0xA4u;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0u;
                ctx.C = value >= 0xA4u;
                ctx.V = (int)((value ^ 0xA4u) & (value ^ difference)) < 0;

                // This is a signed less-or-equal test. R0 = 2 gives 0xA4, sets Z and goes to step
                // 7. R0 = 3 gives 0xA5 and takes the buffer path. R0 = 0xFFFFFFFF gives 0xA1, so N
                // differs from V and it goes to step 7.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D2454u, true);
                    step = 7;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2420u, 5, true);
                    // R4 holds a pointer to sp+16 inside the local frame, and steps 3 and 4 rely
                    // on it still being there.
                    ctx.R4 = ctx.R13 + 16u;
                    // The constant comes from the literal word at 0x020D2464, so the load's cycles
                    // are charged even though the value is written directly.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D2464u);
                    ctx.R1 = 0x02112F4Fu;
                    SetMoveFlags(ctx.R4);
                    ctx.R0 = ctx.R4;

                    if (!Call(0x0200FD34u, 0x020D243Au, Funcs.FUN_0200FD34)) return;
                    step = 3;
                }
            }

            if (step == 3)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2420u, 3, true);
                SetMoveFlags(ctx.R4);
                ctx.R0 = ctx.R4;

                if (!Call(0x0200FD20u, 0x020D2440u, Funcs.FUN_0200FD20)) return;
                step = 4;
            }

            if (step == 4)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2440u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D2468u);
                ctx.R1 = 0x02112F84u;

                // adds r0, r4, r0
                uint left = ctx.R4;
                uint right = ctx.R0;
                uint sum = left + right;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0u;
                ctx.C = sum < left;
                ctx.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                ctx.R0 = sum;

                if (!Call(0x0200FBC4u, 0x020D2448u, Funcs.FUN_0200FBC4)) return;
                step = 5;
            }

            if (step == 5)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2440u, 4, true);
                // The routine's incoming argument, saved at sp+4, is reloaded as R0, and the
                // buffer goes in R1.
                ctx.R0 = Word(ctx.R13 + 4u);
                SetMoveFlags(ctx.R4);
                ctx.R1 = ctx.R4;

                if (!Call(0x020A5B64u, 0x020D2450u, Funcs.FUN_020A5B64)) return;
                step = 6;
            }

            if (step == 6)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2440u, 2, true);
                // Keeping the result in R4 makes it the value moved to R0 in the epilogue.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D245Cu, true);
                step = 8;
            }

            uint target = 0;
            while (true)
            {
                if (step == 7)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2440u, 4, true);
                    ctx.R1 = 12u;

                    // movs r2, #1
                    ctx.N = false;
                    ctx.Z = false;
                    ctx.R2 = 1u;

                    if (!Call(0x020D0E90u, 0x020D245Cu, Funcs.FUN_020D0E90)) return;
                    step = 8;
                }

                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020D2440u, 2, true) + CPUTiming.FetchCycles(0x020D2460u, 1, true);
                SetMoveFlags(ctx.R4);
                ctx.R0 = ctx.R4;
                // The frame is released before the pop, so frame points at the saved r4 and lr.
                ctx.R13 = ctx.R13 + 0x110u;

                // pop { r4, pc }
                uint frame = ctx.R13;
                ctx.R4 = Read32(frame);
                target = Read32(frame + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
                ctx.R13 = frame + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);

                uint address = target & 0xFFFFFFFEu;
                if (address == returnAddress)
                {
                    break;
                }
                // A popped address inside this routine re-enters the matching step.
                if (address == 0x020D2454u)
                {
                    step = 7;
                    continue;
                }
                if (address == 0x020D245Cu)
                {
                    step = 8;
                    continue;
                }
                // The unsigned subtraction makes addresses below 0x020D240E wrap past the bound.
                // The check therefore covers 0x020D240E through 0x020D246B, where no other
                // re-entry point exists.
                if (address - 0x020D240Eu < 0x5Eu)
                {
                    throw JumpError("FUN_020D240C", 0x020D2460u, target);
                }

                uint link = ctx.R14;
                // The link is captured before the jump, so TailJump receives the pre-jump R14
                // together with this routine's return address.
                IndirectJump(ctx, target);
                TailJump(ctx, link, returnAddress);
                break;
            }

            // Bit 5 of the CPSR is taken from bit 0 of the popped return address, so the
            // caller resumes in the instruction set its return address marks.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);

            void SetMoveFlags(uint result)
            {
                // Used for every movs here: N and Z come from the moved value, and C and V are
                // cleared.
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = false;
                ctx.V = false;
            }

            bool Call(uint callee, uint site, Action<RecompContext> function)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(callee, true);
                // site + 1 sets bit 0 of the link to mark a Thumb return. The active-call push and
                // pop bracket the callee, and while unwinding, TryResumeAt decides whether
                // execution continues at site.
                ctx.R14 = site + 1u;
                PushActiveCall(site);
                function(ctx);
                PopActiveCall();
                return !IsUnwinding || TryResumeAt(site);
            }
        }
    }
}
