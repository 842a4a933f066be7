/*
 * Models a guest routine that takes a mask in R0, updates halfwords at 0x2113a00 and 0x2113a08,
 * and adjusts bits in the halfword at 0x4000060. For R0 from 1 to 15 it then jumps through a
 * halfword offset table into chains of byte stores to 0x4000240 through 0x4000243. Guest registers
 * and flags live in ctx, each block adds its cost to Scheduler.Cycles, and block starts check for
 * due events. Blocks are goto labels named by guest address, and a pending resume can enter at any
 * of them. It ends by loading the halfword at 0x2113a00 into R0 and jumping through R3, which
 * either returns or goes to IndirectJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public unsafe static partial class Funcs {
    public static partial class Original {
        public static void FUN_020025A4(RecompContext ctx) {
            NoteEntry(0x20025a4);
            // This function uses an LSB parameter to determine the instruction set
            var originalReturn = ctx.R14 & ~1u;
            // On resume, control enters at the first listed address that TakePendingResume accepts
            // and skips the entry work, so that block runs on whatever register values ctx holds
            // at that point.
            if (HasPendingResume) {
                if (TakePendingResume(0x20025c2)) goto resume_20025c2;
                if (TakePendingResume(0x2002600)) goto resume_2002600;
                if (TakePendingResume(0x2002604)) goto resume_2002604;
                if (TakePendingResume(0x200260c)) goto resume_200260c;
                if (TakePendingResume(0x2002616)) goto resume_2002616;
                if (TakePendingResume(0x200261c)) goto resume_200261c;
                if (TakePendingResume(0x2002626)) goto resume_2002626;
                if (TakePendingResume(0x2002628)) goto resume_2002628;
                if (TakePendingResume(0x200262c)) goto resume_200262c;
                if (TakePendingResume(0x2002638)) goto resume_2002638;
                if (TakePendingResume(0x200263e)) goto resume_200263e;
                if (TakePendingResume(0x2002644)) goto resume_2002644;
                if (TakePendingResume(0x200264a)) goto resume_200264a;
                if (TakePendingResume(0x2002650)) goto resume_2002650;
                if (TakePendingResume(0x2002656)) goto resume_2002656;
                if (TakePendingResume(0x200265c)) goto resume_200265c;
                if (TakePendingResume(0x2002662)) goto resume_2002662;
                if (TakePendingResume(0x2002668)) goto resume_2002668;
                if (TakePendingResume(0x200266e)) goto resume_200266e;
                if (TakePendingResume(0x2002672)) goto resume_2002672;
                if (TakePendingResume(0x2002674)) goto resume_2002674;
            }
            // Fetch charges are grouped by 32-byte-aligned base address, so a block that crosses
            // such a boundary pays two FetchCycles terms, as at the next branch-not-taken path.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20025a0, 9, true);
            NoteBlock(ctx, 0x20025a4);
            // The event check runs after the block is noted and before any of its memory effects.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x20025a4);
            // Each constant load into a register is charged as a word read at the address holding
            // the constant; 0x200267c is charged again at the exit for the same 0x2113a00.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200267c);
            ctx.R1 = 0x2113a00;
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R1 + 8);
            // Merges both halfwords and then clears the bits set in R0; with 0x0005 at the base,
            // 0x0002 at +8 and R0 = 3, 0x0007 & ~3 = 0x0004 is stored at the base.
            ctx.R2 |= ctx.R3;
            ctx.R2 &= ~ctx.R0;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            // The mask itself is kept at +8, truncated to 16 bits.
            Memory.Write16(ctx.R1 + 8, (ushort)ctx.R0);
            {
                // Subtracting zero never borrows or overflows, so C ends up set and V clear; only
                // Z carries the result of the test.
                var lhs = ctx.R0;
                var rhs = 0x0u;
                var result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            // A nonzero mask takes the longer path; a zero mask only clears bits in 0x4000060 and
            // goes straight to the exit.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20025c2, true);
                goto resume_20025c2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20025a0, 5, true) +
                                CPUTiming.FetchCycles(0x20025c0, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002680);
            ctx.R2 = 0x4000060;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002684);
            ctx.R0 = 0xcffe;
            ctx.R1 = Loads.Halfword(ctx.R2);
            {
                // 0xcffe clears bits 0, 12 and 13 of the halfword, so 0x3001 becomes 0x0000 and
                // 0xffff becomes 0xcffe.
                var result = ctx.R0 & ctx.R1;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.R0 = result;
            }
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002674, true);
            goto resume_2002674;
            resume_20025c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20025c0, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002680);
            ctx.R3 = 0x4000060;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002688);
            ctx.R1 = 0xffffcfff;
            ctx.R2 = Loads.Halfword(ctx.R3);
            // Clears bits 12 and 13 and then sets bit 0, so 0x3000 becomes 0x0001.
            ctx.R2 &= ctx.R1;
            ctx.R1 = 0x1;
            ctx.R1 |= ctx.R2;
            Memory.Write16(ctx.R3, (ushort)ctx.R1);
            {
                // Unsigned greater-than test: C set with Z clear means R0 > 15, so 16 or
                // 0xFFFFFFFF skip the table; after the zero test, indices reaching the table run
                // from 1 to 15.
                var lhs = ctx.R0;
                var rhs = 0xfu;
                var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2002674, true);
                goto resume_2002674;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20025c0, 6, true);
            {
                // Doubling turns the index into a byte offset into a table of halfword entries.
                var lhs = ctx.R0;
                var rhs = ctx.R0;
                var result = lhs + rhs;
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            // The table starts at 0x20025e0; for R0 = 3 the entry read is at 6 + 0x20025da + 6 =
            // 0x20025e6.
            ctx.R0 += 0x20025da;
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x6);
            // Shift left then arithmetic shift right sign-extends the entry, so 0xfffe becomes -2;
            // C receives bit 15 of the entry.
            ctx.R0 <<= 16;
            {
                var result = (uint)((int)ctx.R0 >> 16);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = (ctx.R0 & 0x8000) != 0;
                ctx.R0 = result;
            }
            // The target is relative to 0x20025e2, so an entry of 0x1e selects 0x2002600; bit 0 is
            // cleared before matching.
            var switchTarget = 0x20025e2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(switchTarget, true);
            switch (switchTarget & ~1u) {
                case 0x2002600: goto resume_2002600;
                case 0x200260c: goto resume_200260c;
                case 0x2002616: goto resume_2002616;
                case 0x200261c: goto resume_200261c;
                case 0x200262c: goto resume_200262c;
                case 0x2002638: goto resume_2002638;
                case 0x200263e: goto resume_200263e;
                case 0x2002644: goto resume_2002644;
                case 0x200264a: goto resume_200264a;
                case 0x2002650: goto resume_2002650;
                case 0x2002656: goto resume_2002656;
                case 0x200265c: goto resume_200265c;
                case 0x2002662: goto resume_2002662;
                case 0x2002668: goto resume_2002668;
                case 0x200266e: goto resume_200266e;
                case 0x2002674: goto resume_2002674;
            }
            // An entry that lands on no known block raises SwitchError with the address of the
            // dispatch.
            throw SwitchError("FUN_020025A4", 0x20025de, switchTarget);
            resume_2002600:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002600, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200268c);
            ctx.R1 = 0x4000240;
            ctx.R0 = 0x83;
            resume_2002604:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002600, 4, true);
            NoteBlock(ctx, 0x2002604);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2002604);
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 0x8b;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write8(ctx.R1 + 2, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002674, true);
            goto resume_2002674;
            resume_200260c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002600, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200268c);
            ctx.R1 = 0x4000240;
            ctx.R0 = 0x83;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 0x8b;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002628, true);
            goto resume_2002628;
            resume_2002616:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002600, 3, true);
            ctx.R0 = 0x83;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002690);
            ctx.R1 = 0x4000241;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002604, true);
            goto resume_2002604;
            resume_200261c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002600, 2, true) +
                                CPUTiming.FetchCycles(0x2002620, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200268c);
            ctx.R1 = 0x4000240;
            ctx.R0 = 0x83;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 0x8b;
            Memory.Write8(ctx.R1 + 0x1, (byte)ctx.R0);
            resume_2002626:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002620, 1, true);
            NoteBlock(ctx, 0x2002626);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x2002626);
            ctx.R0 = 0x93;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            resume_2002628:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002620, 2, true);
            Memory.Write8(ctx.R1 + 0x3, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002674, true);
            goto resume_2002674;
            resume_200262c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002620, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200268c);
            ctx.R1 = 0x4000240;
            ctx.R0 = 0x83;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            ctx.R0 = 0x8b;
            Memory.Write8(ctx.R1 + 0x2, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002626, true);
            goto resume_2002626;
            resume_2002638:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002620, 3, true);
            ctx.R1 = 0x83;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002694);
            ctx.R0 = 0x4000243;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002672, true);
            goto resume_2002672;
            resume_200263e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002620, 1, true) +
                                CPUTiming.FetchCycles(0x2002640, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002694);
            ctx.R0 = 0x4000243;
            ctx.R1 = 0x8b;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002644:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002640, 3, true);
            ctx.R1 = 0x83;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002698);
            ctx.R0 = 0x4000242;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002672, true);
            goto resume_2002672;
            resume_200264a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002640, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002694);
            ctx.R0 = 0x4000243;
            ctx.R1 = 0x93;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002650:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002640, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002698);
            ctx.R0 = 0x4000242;
            ctx.R1 = 0x8b;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002656:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002640, 3, true);
            ctx.R1 = 0x83;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002690);
            ctx.R0 = 0x4000241;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2002672, true);
            goto resume_2002672;
            resume_200265c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002640, 2, true) +
                                CPUTiming.FetchCycles(0x2002660, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002694);
            ctx.R0 = 0x4000243;
            ctx.R1 = 0x9b;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002662:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002660, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002698);
            ctx.R0 = 0x4000242;
            ctx.R1 = 0x93;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002668:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002660, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2002690);
            ctx.R0 = 0x4000241;
            ctx.R1 = 0x8b;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_200266e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002660, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200268c);
            ctx.R0 = 0x4000240;
            ctx.R1 = 0x83;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            resume_2002672:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002660, 1, true);
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            resume_2002674:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2002660, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200267c);
            ctx.R0 = 0x2113a00;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x200269c);
            ctx.R3 = 0x2002325;
            // R0 receives the halfword at 0x2113a00 as the routine's result.
            ctx.R0 = Loads.Halfword(ctx.R0);
            var jumpTarget = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
            // A jump to the address saved on entry is treated as a return and skips the dispatch
            // below.
            if ((jumpTarget & ~1u) == originalReturn) goto return_200267a;
            switch (jumpTarget & ~1u) {
                case 0x20025c2: goto resume_20025c2;
                case 0x2002600: goto resume_2002600;
                case 0x2002604: goto resume_2002604;
                case 0x200260c: goto resume_200260c;
                case 0x2002616: goto resume_2002616;
                case 0x200261c: goto resume_200261c;
                case 0x2002626: goto resume_2002626;
                case 0x2002628: goto resume_2002628;
                case 0x200262c: goto resume_200262c;
                case 0x2002638: goto resume_2002638;
                case 0x200263e: goto resume_200263e;
                case 0x2002644: goto resume_2002644;
                case 0x200264a: goto resume_200264a;
                case 0x2002650: goto resume_2002650;
                case 0x2002656: goto resume_2002656;
                case 0x200265c: goto resume_200265c;
                case 0x2002662: goto resume_2002662;
                case 0x2002668: goto resume_2002668;
                case 0x200266e: goto resume_200266e;
                case 0x2002672: goto resume_2002672;
                case 0x2002674: goto resume_2002674;
            }
            // The subtraction is unsigned, so addresses below 0x20025a6 wrap to large values; only
            // targets in the 250 bytes from 0x20025a6 that match no label raise JumpError.
            if ((jumpTarget & ~1u) - 0x20025a6u < 250) {
                throw JumpError("FUN_020025A4", 0x200267a, jumpTarget);
            }
            // R14 is captured before IndirectJump so TailJump gets the value it had going into the
            // jump, along with originalReturn.
            var savedReturn = ctx.R14;
            IndirectJump(ctx, jumpTarget);
            TailJump(ctx, savedReturn, originalReturn);
            return_200267a:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
