/*
 * Loop test and exit for the table scan. While R6 is below R5 unsigned, control passes to
 * static_2_027EC5AC, which checks one entry, increments R6 and calls back here, so each iteration
 * nests one more call. Once the count is reached, a nonzero R8 is passed with R4 to FUN_027ED098
 * and returned in R0; an R8 of 0 returns 0xff instead. Both paths pop R4–R10 and the return
 * address from the eight-word frame at R13.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EC5E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x27ec5e0); // FUN_027ec5e0
            uint return_addr = ctx.R14 & 0xfffffffe;
            // After an unwind, execution re-enters at the recorded return point instead of
            // starting from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x27ec600u)) goto resume_0x27ec600;
                if (Recomp.TakePendingResume(0x27ec604u)) goto resume_0x27ec604;
            }

            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x27ec5e0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x27ec5e0u);
            }

            int v29 = (int)(ctx.R6 - ctx.R5);
            ctx.N = v29 < 0;
            ctx.Z = v29 == 0;
            ctx.C = ctx.R6 >= ctx.R5;
            ctx.V = ((int)((ctx.R6 ^ ctx.R5) & (ctx.R6 ^ v29))) < 0;
            if (ctx.C == false)
            {
                Scheduler.Cycles += 22;
                uint target = ctx.R14;
                Funcs.static_2_027EC5AC(ctx);
                Recomp.TailJump(ctx, target, return_addr);
                return;
            }

            Scheduler.Cycles += 12;
            // The setup clears R8, and static_2_027EC5AC only ever stores R6 there, which starts
            // at 1. So R8 of 0 here means no entry qualified.
            int v33 = (int)(ctx.R8 - 0);
            ctx.N = v33 < 0;
            ctx.Z = v33 == 0;
            ctx.C = ctx.R8 >= 0;
            ctx.V = ((int)((ctx.R8 ^ 0) & (ctx.R8 ^ v33))) < 0;
            if (ctx.Z)
            {
                ctx.R0 = 0xff;
            }

            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto resume_0x27ec604;
            }

            Scheduler.Cycles += 12;
            ctx.R0 = ctx.R8;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x27ec600;
            Recomp.PushActiveCall(0x27ec600u);
            Funcs.FUN_027ED098(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and cannot resume at 0x27ec600, leave now. Otherwise
            // fall through to the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x27ec600u)) return;
        resume_0x27ec600:;
            Scheduler.Cycles += 4;
            // R0 returns the chosen index, replacing whatever FUN_027ED098 left in it.
            ctx.R0 = ctx.R8;
        resume_0x27ec604:;
            Scheduler.Cycles += 10;
            // Precondition: R13 points at eight saved words, R4–R10 then the return address.
            // Popping them restores those registers and raises R13 by 0x20.
            uint v36 = ctx.R13;
            uint v37 = v36;
            ctx.R4 = Memory.Read32(v37);
            ctx.R5 = Memory.Read32(v37 + 0x4u);
            ctx.R6 = Memory.Read32(v37 + 0x8u);
            ctx.R7 = Memory.Read32(v37 + 0xcu);
            ctx.R8 = Memory.Read32(v37 + 0x10u);
            ctx.R9 = Memory.Read32(v37 + 0x14u);
            ctx.R10 = Memory.Read32(v37 + 0x18u);
            ctx.R14 = Memory.Read32(v37 + 0x1cu);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v37, 8);
            ctx.R13 = v36 + 0x20u;
            uint v38 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v38, ((v38 & 1u) != 0u));
            // A popped address that differs from the entry R14 is routed. 0x27ec604 runs the
            // epilogue again on the next frame. Addresses 0x27ec5e2 through 0x27ec60b throw; the
            // unsigned subtraction makes lower addresses wrap large and skip the throw. Everything
            // else goes through IndirectJump.
            if ((v38 & 0xfffffffe) != return_addr)
            {
                if ((v38 & 0xfffffffeu) == 0x27ec604u)
                    goto resume_0x27ec604;

                if ((v38 & 0xfffffffeu) - 0x27ec5e2u < 0x2a)
                    throw Recomp.JumpError("FUN_027EC5E0", 0x27ec608u, v38);

                uint target = ctx.R14;
                Recomp.IndirectJump(ctx, v38);
                Recomp.TailJump(ctx, target, return_addr);
            }

            // On a normal return, CPSR bit 5, the Thumb state bit, is set from bit 0 of the popped
            // address, as a BX return does.
            ctx.WriteCPSR(
                (ctx.CPSR & ~0x00000020u) |
                ((ctx.R14 & 1u) << 5),
                0xff
            );
        }
    }
}
