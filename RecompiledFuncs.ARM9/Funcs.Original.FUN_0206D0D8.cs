using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0206D0D8(RecompContext ctx) {
            Recomp.NoteEntry(34001112);
            uint ____r14_orig = ctx.R14 & 4294967294;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34001126)) goto L_0206D106;
                if (Recomp.TakePendingResume(34001128)) goto L_0206D114;
                if (Recomp.TakePendingResume(34001136)) goto L_0206D120;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001088, 3, true);
            Recomp.NoteBlock(ctx, 34001112);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34001112);
            uint __address = ctx.R13;
            uint __address2 = (__address - 8);
            Memory.Write32(__address2, ctx.R3);
            Memory.Write32(__address2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__address2, 2, true);
            ctx.R13 = __address - 8;
            uint ____r10 = ctx.R1;
            // Only Z is set, as in a compare with zero. A zero R1 takes the branch at 34001128 and
            // skips the offset-44 call.
            ctx.Z = ____r10 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001128, true);
                goto L_0206D114;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001088, 1, true) + CPUTiming.FetchCycles(34001120, 3, true);
            uint ____r01 = ctx.R0;
            uint ____0x21 = 36;
            uint ____r01Result = (____r01 + ____0x21);
            ctx.N = (int)(____r01Result) < 0;
            ctx.Z = ____r01Result == 0;
            ctx.C = ____r01Result < ____r01;
            ctx.V = ((int)(((____r01 ^ ____r01Result) & (____0x21 ^ ____r01Result))) < 0);
            ctx.R0 = ____r01Result;
            // The word at R0+36 is the table address, and the word 44 bytes into it is the target.
            // For example, a table at 0x02200000 gives a target read from 0x0220002C.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((ctx.R1 + 44));
            uint addr42 = ctx.R1;
            ctx.R14 = 34001127;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr42, (addr42 & 0x1) != 0);
            ctx.R14 = 34001127;
            // LookupFunc maps the guest address to the function to run. R14 already holds resume
            // point 34001126 with the Thumb bit set.
            Recomp.LookupFunc(addr42)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001126)) {
                return;
            }
            L_0206D106:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34001120, 1, true);
            uint __address3 = ctx.R13;
            uint __address4 = __address3;
            ctx.R3 = Memory.Read32(__address4);
            uint ____r140 = Memory.Read32(__address4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__address4, 2, false);
            ctx.R13 = __address3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(____r140, (____r140 & 0x1) != 0);
            // A popped address matching a resume point continues at that label instead of jumping.
            // Any other address at least 34001114 and below 34001138 throws.
            if ((____r140 & 4294967294) != ____r14_orig) {
                uint ascan__ptr = ____r140 & 4294967294;
                if (ascan__ptr == 34001126) goto L_0206D106;
                if (ascan__ptr == 34001128) goto L_0206D114;
                if (ascan__ptr == 34001136) goto L_0206D120;
                if ((____r140 & 4294967294) - 34001114 < 24) throw Recomp.JumpError("FUN_0206D0D8", 34001126, ____r140);
                uint pop_pc = ctx.R14;
                Recomp.IndirectJump(ctx, ____r140);
                Recomp.TailJump(ctx, pop_pc, ____r14_orig);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((____r140 & 0x1) << 5), 0xff);
            // Returning here stops the first branch from falling into the R1 == 0 path.
            return;
            L_0206D114:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001120, 4, true);
            uint ____r00 = ctx.R0;
            uint ____0x20 = 36;
            uint ____r00Result = (____r00 + ____0x20);
            ctx.N = (int)(____r00Result) < 0;
            ctx.Z = ____r00Result == 0;
            ctx.C = ____r00Result < ____r00;
            ctx.V = ((int)(((____r00 ^ ____r00Result) & (____0x20 ^ ____r00Result))) < 0);
            ctx.R0 = ____r00Result;
            ctx.R1 = Loads.Word(ctx.R0);
            // This reads the same table but the slot at offset 24. For a table at 0x02200000, the
            // target is read from 0x02200018.
            ctx.R1 = Loads.Word((ctx.R1 + 24));
            uint addr41 = ctx.R1;
            ctx.R14 = 34001137;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr41, (addr41 & 0x1) != 0);
            ctx.R14 = 34001137;
            Recomp.LookupFunc(addr41)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001136)) {
                return;
            }
            L_0206D120:
            uint ____r141;
            // The body runs once. An address equal to the caller's breaks out, and a resume point
            // jumps to its label. Another address inside this function's range throws. Any other
            // address gets an indirect jump and a tail jump before the break.
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34001120, 1, true);
                uint __address5 = ctx.R13;
                uint __address6 = __address5;
                ctx.R3 = Memory.Read32(__address6);
                ____r141 = Memory.Read32(__address6 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__address6, 2, false);
                ctx.R13 = __address5 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(____r141, (____r141 & 0x1) != 0);
                if ((____r141 & 4294967294) == ____r14_orig) break;
                if ((____r141 & 4294967294) == 34001126) goto L_0206D106;
                if ((____r141 & 4294967294) == 34001128) goto L_0206D114;
                if ((____r141 & 4294967294) == 34001136) goto L_0206D120;
                if ((____r141 & 4294967294) - 34001114 < 24) throw Recomp.JumpError("FUN_0206D0D8", 34001136, ____r141);
                uint pop_pc = ctx.R14;
                Recomp.IndirectJump(ctx, ____r141);
                Recomp.TailJump(ctx, pop_pc, ____r14_orig);
                break;
            }
            // The Thumb flag, CPSR bit 5, again follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((____r141 & 0x1) << 5), 0xff);
        }
    }
}
