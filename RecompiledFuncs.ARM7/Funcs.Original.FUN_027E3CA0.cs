/*
 * Reserves a 512-byte stack area, reads a pointer into R6 from offset 1360 of the structure at the
 * word stored at 41827640u, and branches on the halfword at R6. If that halfword is not 2, it
 * writes 2 and 3 into the area returned by FUN_038050B8. If it is 2, FUN_027E3784 fills the stack
 * area and the halfword at offset 4 of its result is tested. A nonzero value is written out after
 * 2, 1 and 769; zero instead sets the R6 halfword to 1 around FUN_027E3D3C, clears it, and writes
 * 2 and 0. Every path ends with FUN_0380506C and the pop.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E3CA0(RecompContext ctx) {
            Recomp.NoteEntry(41827488u);
            uint ra = ctx.R14 & 0xFFFFFFFEu;
            // Labels that follow a call match that call's R14. resume_2, resume_5 and resume_8 are
            // also targets of the return-address switch at the end.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41827524u)) goto resume_1;
                if (Recomp.TakePendingResume(41827540u)) goto resume_2;
                if (Recomp.TakePendingResume(41827548u)) goto resume_3;
                if (Recomp.TakePendingResume(41827564u)) goto resume_4;
                if (Recomp.TakePendingResume(41827592u)) goto resume_5;
                if (Recomp.TakePendingResume(41827604u)) goto resume_6;
                if (Recomp.TakePendingResume(41827616u)) goto resume_7;
                if (Recomp.TakePendingResume(41827624u)) goto resume_8;
                if (Recomp.TakePendingResume(41827628u)) goto resume_9;
            }
            Scheduler.Cycles += 52;
            Recomp.NoteBlock(ctx, 41827488u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41827488u);
            }
            uint oldSp = ctx.R13;
            uint frame = oldSp - 16;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4);
            ctx.R13 = oldSp - 16;
            // After the 16-byte register save, another 512 bytes are reserved. resume_2 passes
            // this area (SP itself) to FUN_027E3784, and resume_9 releases it before popping.
            ctx.R13 = ctx.R13 - 512u;
            ctx.R0 = Loads.Word(41827640u);
            // R5 is not reassigned in this function and supplies the first halfword on each path.
            ctx.R5 = 2u;
            // R6 keeps this pointer, so the writes at resume_5 and resume_6 go to the same
            // halfword that is compared with 2 here.
            ctx.R6 = Loads.Word(ctx.R0 + 1360);
            ctx.R0 = Loads.Halfword(ctx.R6);
            uint v = ctx.R0;
            uint v_1 = 2u;
            uint r = v - v_1;
            ctx.N = (int)(r) < 0;
            ctx.Z = r == 0;
            ctx.C = v >= v_1;
            ctx.V = (int)((v ^ v_1) & (v ^ r)) < 0;
            // A value of 2 skips the first FUN_038050B8 call and takes the FUN_027E3784 path. Any
            // other value, e.g. 0 or 1, writes 2 and 3 and goes straight to the end.
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_2;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41827524u;
            Recomp.PushActiveCall(41827524u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827524u)) return;
        resume_1:
            Scheduler.Cycles += 44;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R1 = 3u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Scheduler.Cycles += 22;
            goto resume_8;
        resume_2:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += 22;
            ctx.R14 = 41827548u;
            Recomp.PushActiveCall(41827548u);
            Funcs.FUN_027E3784(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827548u)) return;
        resume_3:
            Scheduler.Cycles += 14;
            // R4 takes the halfword at offset 4 of FUN_027E3784's returned R0. Zero goes to
            // resume_5, and a nonzero value stays in R4 as the fourth halfword.
            ctx.R4 = Loads.Halfword(ctx.R0 + 4);
            uint v_2 = ctx.R4;
            uint v_3 = 0u;
            uint r_1 = v_2 - v_3;
            ctx.N = (int)(r_1) < 0;
            ctx.Z = r_1 == 0;
            ctx.C = v_2 >= v_3;
            ctx.V = (int)((v_2 ^ v_3) & (v_2 ^ r_1)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto resume_5;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41827564u;
            Recomp.PushActiveCall(41827564u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827564u)) return;
        resume_4:
            Scheduler.Cycles += 84;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            ctx.R1 = 1u;
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // R1 becomes 1 + 768 = 769 for the third halfword.
            ctx.R1 = ctx.R1 + 768u;
            Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
            Scheduler.Cycles += 22;
            goto resume_8;
        resume_5:
            Scheduler.Cycles += 26;
            // The R6 halfword is 1 only while FUN_027E3D3C runs and is reset to 0 right after. R4
            // = 0 is reused as the second halfword written below.
            ctx.R0 = 1u;
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            Scheduler.Cycles += 22;
            ctx.R14 = 41827604u;
            Recomp.PushActiveCall(41827604u);
            Funcs.FUN_027E3D3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827604u)) return;
        resume_6:
            Scheduler.Cycles += 26;
            ctx.R4 = 0u;
            Memory.Write16(ctx.R6, (ushort)ctx.R4);
            Scheduler.Cycles += 4;
            ctx.R14 = 41827616u;
            Recomp.PushActiveCall(41827616u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827616u)) return;
        resume_7:
            Scheduler.Cycles += 36;
            Memory.Write16(ctx.R0, (ushort)ctx.R5);
            Memory.Write16(ctx.R0 + 2, (ushort)ctx.R4);
        resume_8:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 4;
            ctx.R14 = 41827628u;
            Recomp.PushActiveCall(41827628u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41827628u)) return;
        resume_9:
            Scheduler.Cycles += 14;
            // The 512-byte area is released before the four saved words are read, the reverse of
            // the order in which they were reserved.
            ctx.R13 = ctx.R13 + 512u;
            uint restoreSp = ctx.R13;
            uint addr = restoreSp;
            ctx.R4 = Memory.Read32(addr);
            ctx.R5 = Memory.Read32(addr + 4);
            ctx.R6 = Memory.Read32(addr + 8);
            ctx.R14 = Memory.Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4);
            ctx.R13 = restoreSp + 16;
            uint newPC = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
            // A popped target equal to one of three labels inside this function continues there.
            // Other targets in the 150 bytes from 41827490u throw, and anything else goes through
            // IndirectJump.
            if ((newPC & 0xFFFFFFFE) != ra) {
                switch (newPC & 0xFFFFFFFE) {
                    case 41827540u: goto resume_2;
                    case 41827592u: goto resume_5;
                    case 41827624u: goto resume_8;
                }
                if ((newPC & 0xFFFFFFFE) - 41827490u < 150u)
                    throw Recomp.JumpError("FUN_027E3CA0", 41827636u, newPC);
                uint addr_1 = ctx.R14;
                Recomp.IndirectJump(ctx, newPC);  // indirect
                Recomp.TailJump(ctx, addr_1, ra);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (ctx.R14 & 0x00000001u) << 5, 0xFF);
        }
    }
}
