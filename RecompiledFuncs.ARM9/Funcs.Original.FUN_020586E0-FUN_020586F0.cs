/*
 * Two routines run ARM9 guest code on a shared register context, adding each step's cycle cost to
 * the scheduler and handling due events first. The first loads two fields through the pointer at
 * R0+8 and jumps to a fixed address held in R3. The second pushes R3 and the link register, stores
 * four argument words on the stack, calls FUN_02025218, then pops the frame and returns. Both end
 * by comparing the jump target with the caller's return address: if they match, only CPSR is
 * updated, and otherwise the target is dispatched indirectly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020586E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020586E0u);
            // Bit 0 of the link register marks a Thumb return, so it is masked off before
            // addresses are compared.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020586E0u, 5, true);
            Recomp.NoteBlock(ctx, 0x020586E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020586E0u);
            }

            // The word at R0+8 is a pointer, and its fields at +20 and +16 become R0 and R2 before
            // the jump.
            ctx.R2 = Loads.Word(ctx.R0 + 8u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020586ECu);
            ctx.R3 = 0x01FF97B4u;
            ctx.R0 = Loads.Word(ctx.R2 + 20u);
            ctx.R2 = Loads.Word(ctx.R2 + 16u);

            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // The subtraction is unsigned, so only targets 0x020586E2 to 0x020586EF, inside
                // this routine's body, raise an error, while lower addresses wrap to large values
                // and pass.
                if ((target & 0xFFFFFFFEu) - 0x020586E2u < 14u)
                {
                    throw Recomp.JumpError("FUN_020586E0", 0x020586E8u, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }

            // CPSR bit 5 is the Thumb flag, and it is rebuilt here from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);
        }

        public static void FUN_020586F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020586F0u);
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // A taken resume skips the setup and the call, because the stack frame already exists
            // from the interrupted run.
            bool resuming = Recomp.HasPendingResume && Recomp.TakePendingResume(0x0205870Cu);
            if (!resuming)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020586E0u, 8, true) + CPUTiming.FetchCycles(0x02058700u, 6, true);
                Recomp.NoteBlock(ctx, 0x020586F0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020586F0u);
                }

                // R3 and the link register are pushed as two words, and they are popped in the
                // same order after the call.
                uint frame = ctx.R13 - 8u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = frame;
                // 16 more bytes are reserved for the argument words 0, the incoming R0, 255 and
                // 191, at offsets 0, 4, 8 and 12.
                ctx.R13 = ctx.R13 - 16u;

                ctx.R1 = 0u;
                Memory.Write32(ctx.R13, ctx.R1);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = 255u;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = 191u;
                Memory.Write32(ctx.R13 + 12u, ctx.R0);

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02058710u);
                ctx.R0 = 0x02195A5Cu;
                ctx.R2 = 1u;
                uint count = 4u;
                ctx.N = (int)count < 0;
                ctx.Z = count == 0u;
                ctx.R3 = count;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025218u, true);
                // 0x0205870D is the resume point 0x0205870C with bit 0 set, so the callee returns
                // in Thumb state.
                ctx.R14 = 0x0205870Du;
                Recomp.PushActiveCall(0x0205870Cu);
                Funcs.FUN_02025218(ctx);
                Recomp.PopActiveCall();
                // If unwinding continues past this frame, the function returns at once and leaves
                // its stack frame in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205870Cu))
                {
                    return;
                }
            }

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02058700u, 2, true);
            // The argument area is released, then the saved R3 and return target are popped, which
            // restores R13 to its entry value.
            ctx.R13 = ctx.R13 + 16u;
            uint stack = ctx.R13;
            ctx.R3 = Memory.Read32(stack);
            uint target = Memory.Read32(stack + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8u;

            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & 0xFFFFFFFEu) != returnAddress)
            {
                // Targets 0x020586F2 to 0x02058713 fall inside this routine and are rejected.
                if ((target & 0xFFFFFFFEu) - 0x020586F2u < 34u)
                {
                    throw Recomp.JumpError("FUN_020586F0", 0x0205870Eu, target);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, link, returnAddress);
            }

            // Here the Thumb bit comes from the popped target, not from R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
        }
    }
}
