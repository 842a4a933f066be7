/*
 * Emulates a run of short ARM9 routines as static methods that read and write guest registers and
 * flags on the RecompContext they receive, and guest memory through NTRModern.ARM9.Memory and
 * LibRecomp loads. Each method notes its entry and saves R14 with bit 0 cleared. It charges fetch
 * cycles to the shared Scheduler.Cycles counter and services pending events once that counter
 * reaches NextEvent, then runs its body; in FUN_02076710 a pending resume can skip this and start
 * at an inner block. Several bodies use a base pointer read from the word at R0+12, indexed by R1
 * in 2-byte steps for byte access or 20-byte steps for halfword access. On exit a method charges
 * jump cycles for R14, passes control to IndirectJump and TailJump when R14 no longer matches the
 * saved return address, and copies R14 bit 0 into CPSR bit 5.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // FUN_020766c8
        public static void FUN_020766C8(RecompContext ctx)
        {
            // Stores the low byte of R2 at base + R1*2, where base is the word loaded from R0+12.
            // It returns with R0 holding R1*2 and N, Z, C set from that shift. Example: base
            // 0x1000 and R1 3 give R0 6 and a byte write to 0x1006.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766c8);
            // The return address is captured before the body with bit 0 cleared. The exit compares
            // against it to choose between a plain return and an indirect jump.
            uint r14_30 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766c0, 4, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766c8);
            // Events are serviced only once the accumulated cycle count has reached the
            // scheduler's next deadline, and before any register or memory work of this routine.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766c8);

            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            uint result = ctx.R1 << 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // For a shift left by one, carry is the bit shifted out, bit 31 of R1. Example: R1
            // 0x80000001 gives R0 2 with C set.
            ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R0 = result;
            // The address uses R0 after the shift, so the shift must come first.
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R3 + ctx.R0), (byte)ctx.R2);
            uint ctxR14_4799 = ctx.R14;
            uint dest_4799 = ctxR14_4799 & 0xFFFFFFFE;
            // The jump cost is charged with the target state taken from bit 0 of R14.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_4799, (ctxR14_4799 & 1) != 0);
            if (dest_4799 != r14_30)
            {
                // Unsigned subtraction makes this a range test. A destination from 0x020766ca up
                // to 0x020766cf, inside this routine after its entry, throws. Any address below
                // 0x020766ca wraps to a large value and passes on to the indirect jump.
                if (dest_4799 - 0x020766ca < 6) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766C8", 0x020766ce, ctxR14_4799);
                // R14 is read again before IndirectJump so that TailJump receives the value as it
                // stood at the jump, together with the return address saved on entry.
                uint ctxR14_4799_4800 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_4799);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_4799_4800, r14_30);
            }

            // Clears CPSR bit 5 and sets it from bit 0 of R14. Example: R14 0x02001235 sets bit 5,
            // while 0x02001234 leaves it cleared.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_020766d0
        public static void FUN_020766D0(RecompContext ctx)
        {
            // Uses the same addressing as FUN_020766C8 shifted by one byte. It stores the low byte
            // of R2 at base + R1*2 + 1 and returns R0 = base + R1*2, with N, Z, C and V from that
            // add. Example: base 0x1000 and R1 3 give R0 0x1006 and a write to 0x1007.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766d0);
            uint r14_31 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766c0, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766d0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766d0);

            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            ctx.R0 = ctx.R1 << 1;
            uint a_5461 = ctx.R3;
            uint b_5461 = ctx.R0;
            uint result = a_5461 + b_5461;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            // Carry is the unsigned overflow of the add: the sum wraps below the first operand
            // only when the true total needs more than 32 bits.
            ctx.C = result < a_5461;
            // Signed overflow is set when both operands share a sign and the sign of the result
            // differs from it.
            ctx.V = (int)((a_5461 ^ result) & (b_5461 ^ result)) < 0;
            ctx.R0 = result;
            // The store goes one byte past the address just computed, so R0 keeps base + R1*2
            // rather than the written address.
            NTRModern.ARM9.Memory.Write8((uint)(ctx.R0 + 1), (byte)ctx.R2);
            uint ctxR14_5461 = ctx.R14;
            uint dest_5461 = ctxR14_5461 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_5461, (ctxR14_5461 & 1) != 0);
            if (dest_5461 != r14_31)
            {
                // A destination from 0x020766d2 through 0x020766d9 lies inside this routine and
                // throws; every other changed address is jumped to.
                if (dest_5461 - 0x020766d2 < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766D0", 0x020766d8, ctxR14_5461);
                uint ctxR14_5461_5462 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_5461);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_5461_5462, r14_31);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_020766dc
        public static void FUN_020766DC(RecompContext ctx)
        {
            // Reads back the byte that FUN_020766D0 writes: R0 becomes the byte at base + R1*2 +
            // 1, with base taken from the word at R0+12. R2 is left holding that base.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766dc);
            uint r14_32 = ctx.R14 & 0xFFFFFFFE;
            // The fetch charge is split by the 0x20-aligned group each instruction falls in: two
            // counted from the group at 0x020766c0 and three from 0x020766e0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766c0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766e0, 3, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766dc);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766dc);

            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            ctx.R0 = ctx.R1 << 1;
            uint a_5466 = ctx.R2;
            uint b_5466 = ctx.R0;
            uint result = a_5466 + b_5466;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < a_5466;
            ctx.V = (int)((a_5466 ^ result) & (b_5466 ^ result)) < 0;
            ctx.R0 = result;
            // The flags set just above stay as the address add left them; this load changes none
            // of them.
            ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(ctx.R0 + 1));
            uint ctxR14_5466 = ctx.R14;
            uint dest_5466 = ctxR14_5466 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_5466, (ctxR14_5466 & 1) != 0);
            if (dest_5466 != r14_32)
            {
                // The range test rejects destinations from 0x020766de through 0x020766e5.
                if (dest_5466 - 0x020766de < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766DC", 0x020766e4, ctxR14_5466);
                uint ctxR14_5466_5467 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_5466);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_5466_5467, r14_32);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_020766e8
        public static void FUN_020766E8(RecompContext ctx)
        {
            // Reads the byte that FUN_020766C8 writes: R0 becomes the byte at base + R1*2, with
            // base from the word at R0+12 left in R2. N, Z and C come from the shift of R1, not
            // from the loaded value.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766e8);
            uint r14_33 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766e0, 4, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766e8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766e8);

            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            uint result = ctx.R1 << 1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R0 = result;
            // The shifted index in R0 is consumed here and replaced by the zero-extended byte.
            ctx.R0 = NTRModern.ARM9.Memory.Read8((uint)(ctx.R2 + ctx.R0));
            uint ctxR14_5468 = ctx.R14;
            uint dest_5468 = ctxR14_5468 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_5468, (ctxR14_5468 & 1) != 0);
            if (dest_5468 != r14_33)
            {
                // The range test rejects destinations from 0x020766ea through 0x020766ef.
                if (dest_5468 - 0x020766ea < 6) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766E8", 0x020766ee, ctxR14_5468);
                uint ctxR14_5468_5469 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_5468);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_5468_5469, r14_33);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_020766f0
        public static void FUN_020766F0(RecompContext ctx)
        {
            // Returns the constant 0x0E in R0. N and Z are both cleared because the value is
            // positive and nonzero, and no memory is touched.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766f0);
            uint r14_34 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766e0, 2, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766f0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766f0);

            ctx.R0 = 0x0000000E;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.R0 = ctx.R0;
            uint ctxR14_5470 = ctx.R14;
            uint dest_5470 = ctxR14_5470 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_5470, (ctxR14_5470 & 1) != 0);
            if (dest_5470 != r14_34)
            {
                // Only the two bytes starting at 0x020766f2 count as inside this body.
                if (dest_5470 - 0x020766f2 < 2) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766F0", 0x020766f2, ctxR14_5470);
                uint ctxR14_5470_5471 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_5470);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_5470_5471, r14_34);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_020766f4
        public static void FUN_020766F4(RecompContext ctx)
        {
            // Returns the address of entry R1 in a 20-byte-stride table whose base is the word at
            // R0+12: R0 = base + R1*20, with flags from the add. Example: base 0x2000 and R1 3
            // give 0x203C.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020766f4);
            uint r14_35 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020766e0, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020766f4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020766f4);

            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            ctx.R0 = 0x00000014;
            uint a_5472 = ctx.R1;
            uint b_5472 = ctx.R0;
            // The multiply sets no flags, and any product overflow simply wraps to 32 bits before
            // the add.
            uint result = a_5472 * b_5472;
            ctx.R0 = result;
            uint a_5679 = ctx.R2;
            uint b_5679 = ctx.R0;
            uint result_5679 = a_5679 + b_5679;
            ctx.N = (int)result_5679 < 0;
            ctx.Z = result_5679 == 0;
            ctx.C = result_5679 < a_5679;
            ctx.V = (int)((a_5679 ^ result_5679) & (b_5679 ^ result_5679)) < 0;
            ctx.R0 = result_5679;
            uint ctxR14_5472 = ctx.R14;
            uint dest_5472 = ctxR14_5472 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_5472, (ctxR14_5472 & 1) != 0);
            if (dest_5472 != r14_35)
            {
                // The range test rejects destinations from 0x020766f6 through 0x020766fd.
                if (dest_5472 - 0x020766f6 < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020766F4", 0x020766fc, ctxR14_5472);
                uint ctxR14_5472_5473 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_5472);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_5472_5473, r14_35);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076700
        public static void FUN_02076700(RecompContext ctx)
        {
            // Only returns: one fetch is charged, and R0 and the flags stay as the caller left
            // them.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076700);
            uint r14_36 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076700, 1, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076700);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076700);

            uint ctxR14_6675 = ctx.R14;
            uint dest_6675 = ctxR14_6675 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6675, (ctxR14_6675 & 1) != 0);
            // Unlike its neighbours, this method does not range-check a changed return address
            // before the indirect jump.
            if (dest_6675 != r14_36)
            {
                uint ctxR14_6675_6676 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6675);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6675_6676, r14_36);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076704
        public static void FUN_02076704(RecompContext ctx)
        {
            // Stores the low 16 bits of R2 into entry R1 of the 20-byte-stride table whose base is
            // the word at R0+12. R0 returns the offset R1*20, with N and Z set from the product
            // and C and V left as they were.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076704);
            uint r14_37 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076700, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076704);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076704);

            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            ctx.R0 = 0x00000014;
            uint a_6677 = ctx.R1;
            uint b_6677 = ctx.R0;
            uint result = a_6677 * b_6677;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            // The halfword goes to base + R1*20. Example: base 0x2000 and R1 3 write to 0x203C.
            NTRModern.ARM9.Memory.Write16((uint)(ctx.R3 + ctx.R0), (ushort)ctx.R2);
            uint ctxR14_6677 = ctx.R14;
            uint dest_6677 = ctxR14_6677 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6677, (ctxR14_6677 & 1) != 0);
            if (dest_6677 != r14_37)
            {
                if (dest_6677 - 0x02076706 < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076704", 0x0207670c, ctxR14_6677);
                uint ctxR14_6677_6678 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6677);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6677_6678, r14_37);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076710
        public static void FUN_02076710(RecompContext ctx)
        {
            // Tests whether the halfword at base + R1*20, with base from the word at R0+12, is
            // nonzero, and returns 1 or 0 in R0. Two inner blocks exist: 0x02076720 sets R0 to 0,
            // while 0x02076722 keeps R0. Both then share the byte mask and the return path.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076710);
            uint r14_38 = ctx.R14 & 0xFFFFFFFE;
            // block selects where execution starts: the routine entry by default, or one of the
            // two inner blocks when a pending resume for that address is taken.
            uint block = 0x02076710;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each inner block is offered the resume in turn, 0x02076720 first. If neither
                // takes it, the routine runs from its entry.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076720)) block = 0x02076720;
                else if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02076722)) block = 0x02076722;
            }

            if (block == 0x02076710)
            {
                // Fetch cycles, block noting and event handling happen only on the entry path; a
                // resumed block charges its own fetches in the loop below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076700, 6, true);

                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076710);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076710);

                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
                ctx.R0 = 0x00000014;
                uint a_6681 = ctx.R1;
                uint b_6681 = ctx.R0;
                uint result = a_6681 * b_6681;
                ctx.R0 = result;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R0);
                uint a_6682 = ctx.R0;
                uint b_6682 = 0;
                uint result_6682 = a_6682 - b_6682;
                ctx.Z = result_6682 == 0;
                // Comparing against 0 can never overflow, so V always ends up cleared; Z alone
                // drives the branch below.
                ctx.V = (int)((a_6682 ^ b_6682) & (a_6682 ^ result_6682)) < 0;

                // A zero halfword jumps to the block that loads 0. A nonzero halfword sets R0 to
                // 1, charges two more fetches and jumps to the shared tail at 0x02076722.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076720, true);
                    block = 0x02076720;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076700, 2, true);
                    ctx.R0 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02076722, true);
                    block = 0x02076722;
                }
            }

            // The loop lets a return into either inner block rerun the tail in place instead of
            // leaving the method.
            while (true)
            {
                // Only the 0x02076720 entry clears R0; entering at 0x02076722 keeps whatever R0
                // holds.
                if (block == 0x02076720)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076720, 1, true);
                    ctx.R0 = 0;
                }

                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076720, 3, true);
                // Shifting left and then right by 24 keeps only the low byte of R0, so 1 and 0
                // pass unchanged while 0x1FF would become 0xFF. C takes bit 23 of the shifted
                // value, which is the last bit shifted out.
                ctx.R0 = ctx.R0 << 24;
                uint result_6692 = ctx.R0 >> 24;
                ctx.N = (int)result_6692 < 0;
                ctx.Z = result_6692 == 0;
                ctx.C = (ctx.R0 & 0x00800000) != 0;
                ctx.R0 = result_6692;
                uint r14_6692 = ctx.R14;
                uint dest_6692 = r14_6692 & 0xFFFFFFFE;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r14_6692, (r14_6692 & 1) != 0);
                // A return to the address saved on entry ends the method normally.
                if (dest_6692 == r14_38) break;
                // A return into either inner block loops back and resumes there, skipping the
                // event check.
                if (dest_6692 == 0x02076720 || dest_6692 == 0x02076722)
                {
                    block = dest_6692;
                    continue;
                }
                // The range test rejects destinations from 0x02076712 through 0x02076733 that are
                // not one of the two inner blocks.
                if (dest_6692 - 0x02076712 < 22) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076710", 0x02076726, r14_6692);
                uint ctxR14_6692_6693 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14_6692);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6692_6693, r14_38);
                // After the tail jump the method leaves the loop; the CPSR update below still
                // runs.
                break;
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076728
        public static void FUN_02076728(RecompContext ctx)
        {
            // Returns in R0 the halfword at base + R1*20 from the table whose base is the word at
            // R0+12, leaving the base in R2. N and Z describe the offset R1*20, not the loaded
            // value.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076728);
            uint r14_39 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076720, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076728);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076728);

            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 12);
            ctx.R0 = 0x00000014;
            uint a_6694 = ctx.R1;
            uint b_6694 = ctx.R0;
            uint result = a_6694 * b_6694;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R0 = result;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R0);
            uint ctxR14_6694 = ctx.R14;
            uint dest_6694 = ctxR14_6694 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6694, (ctxR14_6694 & 1) != 0);
            if (dest_6694 != r14_39)
            {
                // The range test rejects destinations from 0x0207672a through 0x02076731.
                if (dest_6694 - 0x0207672a < 8) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076728", 0x02076730, ctxR14_6694);
                uint ctxR14_6694_6695 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6694);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6694_6695, r14_39);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076734
        public static void FUN_02076734(RecompContext ctx)
        {
            // Fills three consecutive words at R0 with the constant 0x02105EE8, the constant
            // 0x0219F79C and then 4. R0 itself is unchanged, and R1 ends as 4 with N and Z
            // cleared.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076734);
            uint r14_40 = ctx.R14 & 0xFFFFFFFE;
            // Six fetches are counted from the group at 0x02076720 and one from 0x02076740, as the
            // routine crosses that boundary.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076720, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076740, 1, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076734);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076734);

            // A word-read cost is charged for the address each constant is taken from before R1
            // receives it.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076744);
            ctx.R1 = 0x02105EE8;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076748);
            ctx.R1 = 0x0219F79C;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 4), (uint)ctx.R1);
            uint result = 0x00000004;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            // The count goes last, at R0+8, after the two address-like constants at R0 and R0+4.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 8), (uint)ctx.R1);
            uint ctxR14_6697 = ctx.R14;
            uint dest_6697 = ctxR14_6697 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6697, (ctxR14_6697 & 1) != 0);
            if (dest_6697 != r14_40)
            {
                // The range test covers 22 bytes, rejecting destinations from 0x02076736 through
                // 0x0207674b.
                if (dest_6697 - 0x02076736 < 22) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076734", 0x02076740, ctxR14_6697);
                uint ctxR14_6697_6698 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6697);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6697_6698, r14_40);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_0207674C
        public static void FUN_0207674C(RecompContext ctx)
        {
            // Performs the same three-word fill as FUN_02076734 with other values: 0x02105F88,
            // 0x0219F758 and a count of 2 at R0, R0+4 and R0+8. R0 is left unchanged.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207674c);
            uint r14_41 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076740, 7, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207674c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207674c);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207675c);
            ctx.R1 = 0x02105F88;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076760);
            ctx.R1 = 0x0219F758;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 4), (uint)ctx.R1);
            uint result = 0x00000002;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 8), (uint)ctx.R1);
            uint ctxR14_6700 = ctx.R14;
            uint dest_6700 = ctxR14_6700 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6700, (ctxR14_6700 & 1) != 0);
            if (dest_6700 != r14_41)
            {
                // The range test rejects destinations from 0x0207674e through 0x02076763.
                if (dest_6700 - 0x0207674e < 22) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207674C", 0x02076758, ctxR14_6700);
                uint ctxR14_6700_6701 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6700);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6700_6701, r14_41);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076764
        public static void FUN_02076764(RecompContext ctx)
        {
            // Performs the same three-word fill with 0x02105EC0, 0x0219F75C and a count of 2 at
            // R0, R0+4 and R0+8. R1 ends as 2 and R0 is unchanged.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076764);
            uint r14_42 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076760, 7, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076764);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076764);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076774);
            ctx.R1 = 0x02105EC0;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076778);
            ctx.R1 = 0x0219F75C;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 4), (uint)ctx.R1);
            uint result = 0x00000002;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 8), (uint)ctx.R1);
            uint ctxR14_6703 = ctx.R14;
            uint dest_6703 = ctxR14_6703 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6703, (ctxR14_6703 & 1) != 0);
            if (dest_6703 != r14_42)
            {
                // The range test rejects destinations from 0x02076766 through 0x0207677b.
                if (dest_6703 - 0x02076766 < 22) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076764", 0x02076770, ctxR14_6703);
                uint ctxR14_6703_6704 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6703);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6703_6704, r14_42);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_0207677C
        public static void FUN_0207677C(RecompContext ctx)
        {
            // Performs the same three-word fill with 0x02105F60, 0x0219F764 and a count of 4 at
            // R0, R0+4 and R0+8. R1 ends as 4.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0207677c);
            uint r14_43 = ctx.R14 & 0xFFFFFFFE;
            // The fetch charge is split across the 0x20-aligned groups at 0x02076760 and
            // 0x02076780, which this routine straddles.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076760, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076780, 5, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0207677c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0207677c);

            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0207678c);
            ctx.R1 = 0x02105F60;
            NTRModern.ARM9.Memory.Write32((uint)ctx.R0, (uint)ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076790);
            ctx.R1 = 0x0219F764;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 4), (uint)ctx.R1);
            uint result = 0x00000004;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.R1 = result;
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R0 + 8), (uint)ctx.R1);
            uint ctxR14_6705 = ctx.R14;
            uint dest_6705 = ctxR14_6705 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6705, (ctxR14_6705 & 1) != 0);
            if (dest_6705 != r14_43)
            {
                // The range test rejects destinations from 0x0207677e through 0x02076793.
                if (dest_6705 - 0x0207677e < 22) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0207677C", 0x02076788, ctxR14_6705);
                uint ctxR14_6705_6706 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6705);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6705_6706, r14_43);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }

        // FUN_02076794
        public static void FUN_02076794(RecompContext ctx)
        {
            // Returns the constant 0x129 in R0 and leaves the flags untouched.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02076794);
            uint r14_44 = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02076780, 2, true);

            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02076794);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02076794);

            // The word-read cost is charged for 0x02076798, the address the constant is taken
            // from.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02076798);
            ctx.R0 = 0x00000129;
            uint ctxR14_6709 = ctx.R14;
            uint dest_6709 = ctxR14_6709 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctxR14_6709, (ctxR14_6709 & 1) != 0);
            if (dest_6709 != r14_44)
            {
                // The error reports 0x02076796 as its site, the same address the range test starts
                // from.
                if (dest_6709 - 0x02076796 < 6) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02076794", 0x02076796, ctxR14_6709);
                uint ctxR14_6709_6710 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, ctxR14_6709);
                LibRecomp.ARM9.Recomp.TailJump(ctx, ctxR14_6709_6710, r14_44);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 255);
        }
    }
}
