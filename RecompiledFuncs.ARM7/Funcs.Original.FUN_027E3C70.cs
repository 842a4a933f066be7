/*
 * Writes four halfwords built from its two arguments. It saves R3–R5 and R14, moves R0 into R5 and
 * R1 into R4, then calls FUN_038050B8. It stores 1, 1, the first argument and the second argument
 * at the returned R0, calls FUN_0380506C, and pops the saved registers to return. Each call can be
 * resumed at the label after it.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3C70(RecompContext ctx) {
            Recomp.NoteEntry(41827440u);
            uint ra = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41827456u)) goto resume_1;
                if (Recomp.TakePendingResume(41827480u)) goto resume_2;
            }
            Scheduler.Cycles += 30;
            Recomp.NoteBlock(ctx, 41827440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827440u);
            }
            // Four words go below SP in ascending order with R3 lowest, and the pop at resume_2
            // reads them back from the same offsets.
            uint oldSp = ctx.R13;
            uint frame = oldSp - 16;
            Memory.Write32(frame, ctx.R3);
            Memory.Write32(frame + 4, ctx.R4);
            Memory.Write32(frame + 8, ctx.R5);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = oldSp - 16;
            // The arguments move to R5 and R4 because the call below replaces R0 and R1. R4 and R5
            // were saved above for this.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 41827456u;
            Recomp.PushActiveCall(41827456u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827456u)) return;
        resume_1:
            Scheduler.Cycles += 80;
            ctx.R1 = 1u;
            // Only the low 16 bits are stored, so an argument of 0x12345 lands as 0x2345.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R5);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 41827480u;
            Recomp.PushActiveCall(41827480u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827480u)) return;
        resume_2:
            Scheduler.Cycles += 10;
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R3 = Memory.Read32(addr);
            ctx.R4 = Memory.Read32(addr + 4);
            ctx.R5 = Memory.Read32(addr + 8);
            ctx.R14 = Memory.Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
            ctx.R13 = sp + 16;
            uint newPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // Targets in 41827442..41827487 (46 bytes) throw. Any other target that differs from
            // ra goes through IndirectJump.
            if ((newPC & 0xFFFFFFFE) != ra) {
                if ((newPC & 0xFFFFFFFE) - 41827442u < 46u)
                    throw Recomp.JumpError("FUN_027E3C70", 41827484u, newPC);
                uint addr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, newPC);  // indirect
                Recomp.TailJump(ctx, addr_1, ra);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
