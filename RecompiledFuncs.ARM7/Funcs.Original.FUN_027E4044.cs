/*
 * Saves R3–R5 and LR on the emulated stack, calls FUN_038050B8, and fills the block at the R0 that
 * call returns. It writes halfwords 8, 1, the incoming R0, the incoming R1 and 0 at offsets 0, 2,
 * 4, 6 and 8, then passes that same R0 to FUN_0380506C. It then restores the registers and returns
 * through the popped LR. Both return points are resume labels, so an unwind can re-enter after
 * either call.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.Shifter;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E4044(RecompContext ctx) {
            Recomp.NoteEntry(0x027e4044u);
            // Return target with the Thumb bit cleared, compared with the popped LR at the end to
            // tell a plain return from a redirected one.
            uint link = ctx.R14 & 0xFFFF_FFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e4054u)) goto L0;
                if (Recomp.TakePendingResume(0x027e4078u)) goto L1;
            }
            Scheduler.Cycles += 30;
            Recomp.NoteBlock(ctx, 0x027e4044u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027e4044u);
            uint r13 = ctx.R13;
            uint spP0 = r13 - 0x10u;
            Memory.Write32(spP0 + 0, ctx.R3);
            Memory.Write32(spP0 + 4, ctx.R4);
            Memory.Write32(spP0 + 8, ctx.R5);
            Memory.Write32(spP0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spP0, 4);
            ctx.R13 = r13 - 0x10u;
            // R0 and R1 move into R5 and R4 because those were saved above, so they keep their
            // values across the first call.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4054u;
            Recomp.PushActiveCall(0x027e4054u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4054u)) return;
L0:
            Scheduler.Cycles += 106;
            ctx.R1 = 8u;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 1u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 = (uint)0x0;
            Memory.Write16(ctx.R0 + 8, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R5);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027e4078u;
            Recomp.PushActiveCall(0x027e4078u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e4078u)) return;
L1:
            Scheduler.Cycles += 10;
            uint spP1 = ctx.R13;
            uint spG1 = spP1;
            ctx.R3 = Memory.Read32(spG1 + 0);
            ctx.R4 = Memory.Read32(spG1 + 4);
            ctx.R5 = Memory.Read32(spG1 + 8);
            ctx.R14 = Memory.Read32(spG1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spG1, 4);
            ctx.R13 = spP1 + 0x10u;
            uint t0;
            Scheduler.Cycles += CPUTiming.JumpCycles(t0 = ctx.R14, (t0 & 1u) != 0u);
            if ((t0 & 0xFFFF_FFFEu) != link) {
                // A popped LR inside this body (0x027e4046 to 57 bytes on) has no label and is an
                // error. The entry address itself wraps to 0xFFFFFFFE and falls through to the
                // indirect jump.
                if (((t0 & 0xFFFF_FFFEu) - 0x027e4046u) < 58u) throw Recomp.JumpError("FUN_027E4044", 0x027e407cu, t0);
                uint link1 = ctx.R14;
                Recomp.IndirectJump(ctx, t0);
                Recomp.TailJump(ctx, link1, link);
            }
            // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address, as an interworking
            // return does.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
