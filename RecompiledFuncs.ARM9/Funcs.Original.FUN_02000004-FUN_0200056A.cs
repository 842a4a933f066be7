/*
 * Each method stands for a short run of machine code at the address in its name, executed against
 * the register and flag state held in a RecompContext. Most methods follow one pattern: charge
 * instruction fetch cycles, mark the block, let the scheduler handle pending events once Cycles
 * reaches NextEvent, perform a software interrupt through SWI, and then return through R14. On the
 * return step, R14 is compared with the value saved on entry. If they differ, control continues
 * through IndirectJump and TailJump, and a target inside the method's own code raises JumpError.
 * Cycles and NextEvent are shared with the scheduler, and three methods do nothing but throw.
 */
using LibRecomp;
using NTRModern.ARM9;
using System;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static System.Runtime.Intrinsics.Vector128;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// No info for this address ⚠️
        /// </summary>
        public static void FUN_02000004(RecompContext ctx)// Returns from 02C2B118, 02C2B13C
        {
            // Any call ends here with NotImplementedException, so execution that reaches this
            // address stops instead of running on.
            throw new NotImplementedException("FUN_02000004 is in patches.ignored and nothing replaced it.");
        }

        /// <summary>
        /// No info for this address ⚠️
        /// </summary>
        public static void FUN_02000008(RecompContext ctx)// Returns from 02C2B114, 02C2B11C, 02C2B138
        {
            // Always throws, like FUN_02000004.
            throw new NotImplementedException("FUN_02000008 is in patches.ignored and nothing replaced it.");
        }

        /// <summary>
        /// No info for this address ⚠️
        /// </summary>
        public static void FUN_0200000C(RecompContext ctx)// Returns from 02C2B130
        {
            // Always throws, like FUN_02000004.
            throw new NotImplementedException("FUN_0200000C is in patches.ignored and nothing replaced it.");
        }

        /// <summary>Start of a block at 0x02000070</summary>
        public static void FUN_02000070(RecompContext ctx) // 02000070
        {
            NoteEntry(0x02000070);
            // Bit 0 of R14 marks a Thumb return and is cleared so the later comparison tests only
            // the address; for example, R14 = 0x02001235 saves 0x02001234.
            uint returnAddress = ctx.R14 & ~1u;
            // Fetch cost is charged per 32-byte-aligned region: the region at 0x02000060 holds
            // both 2-byte instructions, 0x02000070 and 0x02000072, hence a count of 2 with the
            // Thumb flag true.
            Cycles += FetchCycles(0x02000060, 2, true);
            NoteBlock(ctx, 0x02000070);
            // Checking before the instruction runs lets the scheduler handle events that fell due,
            // with this block address as the resume point; without it those events would only be
            // seen at a later check.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000070);
            Cycles += JumpCycles(0xFFFF0008, false);
            // SWI receives the whole context and can change registers, which is why the return
            // path reads R14 again afterwards instead of relying on returnAddress.
            SWI(ctx, 21);
            Cycles += JumpCycles(0x02000072, true);
            NoteBlock(ctx, 0x02000072);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000072);
            // The jump cost takes R14 bit 0 as the Thumb flag of the return target.
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            // Equal means the return goes where the caller's R14 pointed on entry; anything else
            // is handled as a redirected return.
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Unsigned subtraction turns this into a range test: only the masked targets
                // 0x02000072 and 0x02000073, inside this method's own code, throw. For example,
                // 0x02000000 - 0x02000072 wraps to a huge value and passes on.
                if ((ctx.R14 & ~1u) - 0x02000072u < 2u)
                    throw JumpError("FUN_02000070", 0x02000072, ctx.R14);
                // The target is kept in temp0 because IndirectJump gets the whole context, and
                // TailJump needs the address that was actually taken, not whatever R14 holds
                // afterwards.
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            // CPSR bit 5 is copied from R14 bit 0 so the caller resumes in the instruction set its
            // return address names; for example, R14 = 0x02001235 sets bit 5 and 0x02001234 clears
            // it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x020000DC</summary>
        public static void FUN_020000DC(RecompContext ctx) // 020000DC
        {
            NoteEntry(0x020000DC);
            uint returnAddress = ctx.R14 & ~1u;
            // Both Thumb instructions, at 0x020000DC and 0x020000DE, lie in the region starting at
            // 0x020000C0.
            Cycles += FetchCycles(0x020000C0, 2, true);
            NoteBlock(ctx, 0x020000DC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020000DC);
            Cycles += JumpCycles(0xFFFF0008, false);
            // Same sequence as FUN_02000070, with interrupt number 15.
            SWI(ctx, 15);
            Cycles += JumpCycles(0x020000DE, true);
            NoteBlock(ctx, 0x020000DE);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020000DE);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x020000DE and 0x020000DF throw.
                if ((ctx.R14 & ~1u) - 0x020000DEu < 2u)
                    throw JumpError("FUN_020000DC", 0x020000DE, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x0200013A</summary>
        public static void FUN_0200013A(RecompContext ctx) // 0200013A
        {
            NoteEntry(0x0200013A);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x0200013A and 0x0200013C both lie in the region from
            // 0x02000120.
            Cycles += FetchCycles(0x02000120, 2, true);
            NoteBlock(ctx, 0x0200013A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200013A);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 19);
            Cycles += JumpCycles(0x0200013C, true);
            NoteBlock(ctx, 0x0200013C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200013C);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x0200013C and 0x0200013D throw.
                if ((ctx.R14 & ~1u) - 0x0200013Cu < 2u)
                    throw JumpError("FUN_0200013A", 0x0200013C, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x020001A6</summary>
        public static void FUN_020001A6(RecompContext ctx) // 020001A6
        {
            NoteEntry(0x020001A6);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x020001A6 and 0x020001A8 share the region from 0x020001A0.
            Cycles += FetchCycles(0x020001A0, 2, true);
            NoteBlock(ctx, 0x020001A6);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020001A6);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 14);
            Cycles += JumpCycles(0x020001A8, true);
            NoteBlock(ctx, 0x020001A8);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020001A8);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x020001A8 and 0x020001A9 throw.
                if ((ctx.R14 & ~1u) - 0x020001A8u < 2u)
                    throw JumpError("FUN_020001A6", 0x020001A8, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x02000214</summary>
        public static void FUN_02000214(RecompContext ctx) // 02000214
        {
            NoteEntry(0x02000214);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x02000214 and 0x02000216 share the region from 0x02000200.
            Cycles += FetchCycles(0x02000200, 2, true);
            NoteBlock(ctx, 0x02000214);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000214);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 9);
            Cycles += JumpCycles(0x02000216, true);
            NoteBlock(ctx, 0x02000216);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000216);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x02000216 and 0x02000217 throw.
                if ((ctx.R14 & ~1u) - 0x02000216u < 2u)
                    throw JumpError("FUN_02000214", 0x02000216, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x02000278</summary>
        public static void FUN_02000278(RecompContext ctx) // 02000278
        {
            NoteEntry(0x02000278);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x02000278 and 0x0200027A share the region from 0x02000260.
            Cycles += FetchCycles(0x02000260, 2, true);
            NoteBlock(ctx, 0x02000278);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000278);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 4);
            Cycles += JumpCycles(0x0200027A, true);
            NoteBlock(ctx, 0x0200027A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200027A);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x0200027A and 0x0200027B throw.
                if ((ctx.R14 & ~1u) - 0x0200027Au < 2u)
                    throw JumpError("FUN_02000278", 0x0200027A, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x020002DE</summary>
        public static void FUN_020002DE(RecompContext ctx) // 020002DE
        {
            NoteEntry(0x020002DE);
            uint returnAddress = ctx.R14 & ~1u;
            // The entry instruction at 0x020002DE sits in the region from 0x020002C0, and the next
            // one at 0x020002E0 starts a new region, so each region is charged for one
            // instruction.
            Cycles += FetchCycles(0x020002C0, 1, true)
                + FetchCycles(0x020002E0, 1, true);
            NoteBlock(ctx, 0x020002DE);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020002DE);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 20);
            Cycles += JumpCycles(0x020002E0, true);
            NoteBlock(ctx, 0x020002E0);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020002E0);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x020002E0 and 0x020002E1 throw.
                if ((ctx.R14 & ~1u) - 0x020002E0u < 2u)
                    throw JumpError("FUN_020002DE", 0x020002E0, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x02000348</summary>
        public static void FUN_02000348(RecompContext ctx) // 02000348
        {
            NoteEntry(0x02000348);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x02000348 and 0x0200034A share the region from 0x02000340.
            Cycles += FetchCycles(0x02000340, 2, true);
            NoteBlock(ctx, 0x02000348);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000348);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 16);
            Cycles += JumpCycles(0x0200034A, true);
            NoteBlock(ctx, 0x0200034A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200034A);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x0200034A and 0x0200034B throw.
                if ((ctx.R14 & ~1u) - 0x0200034Au < 2u)
                    throw JumpError("FUN_02000348", 0x0200034A, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x020003B2</summary>
        public static void FUN_020003B2(RecompContext ctx) // 020003B2
        {
            NoteEntry(0x020003B2);
            uint returnAddress = ctx.R14 & ~1u;
            // Three 2-byte instructions, from 0x020003B2 to 0x020003B6, share the region from
            // 0x020003A0.
            Cycles += FetchCycles(0x020003A0, 3, true);
            NoteBlock(ctx, 0x020003B2);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020003B2);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 9);
            Cycles += JumpCycles(0x020003B4, true);
            NoteBlock(ctx, 0x020003B4);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020003B4);
            // Adding zero copies R1 into R0 while setting flags. N and Z follow the value. C is
            // always false because temp2 equals temp0 and cannot be below it. V is always false
            // because temp0 ^ temp2 is zero.
            uint temp0 = ctx.R1;
            uint temp1 = 0;
            uint temp2 = temp0 + temp1;
            ctx.N = (int)temp2 < 0;
            ctx.Z = temp2 == 0;
            ctx.C = temp2 < temp0;
            ctx.V = (int)((temp0 ^ temp2) & (temp1 ^ temp2)) < 0;
            ctx.R0 = temp2;
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // The range covers the masked targets 0x020003B4 through 0x020003B7, the two
                // instructions after the interrupt; the error names 0x020003B6, the last of them.
                if ((ctx.R14 & ~1u) - 0x020003B4u < 4u)
                    throw JumpError("FUN_020003B2", 0x020003B6, ctx.R14);
                uint temp3 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp3, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x0200041E</summary>
        public static void FUN_0200041E(RecompContext ctx) // 0200041E
        {
            NoteEntry(0x0200041E);
            uint returnAddress = ctx.R14 & ~1u;
            // As in FUN_020002DE, the entry instruction and the one at 0x02000420 fall in
            // different 32-byte regions, so each region is charged for one instruction.
            Cycles += FetchCycles(0x02000400, 1, true)
                + FetchCycles(0x02000420, 1, true);
            NoteBlock(ctx, 0x0200041E);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200041E);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 18);
            Cycles += JumpCycles(0x02000420, true);
            NoteBlock(ctx, 0x02000420);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000420);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x02000420 and 0x02000421 throw.
                if ((ctx.R14 & ~1u) - 0x02000420u < 2u)
                    throw JumpError("FUN_0200041E", 0x02000420, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x02000440</summary>
        public static void FUN_02000440(RecompContext ctx) // 02000440
        {
            NoteEntry(0x02000440);
            uint returnAddress = ctx.R14 & ~1u;
            // Here instructions are 4 bytes and the Thumb flag is false: eight instructions run
            // from 0x02000440 to 0x0200045C, then three more from 0x02000460 to 0x02000468.
            Cycles += FetchCycles(0x02000440, 8, false)
                + FetchCycles(0x02000460, 3, false);
            NoteBlock(ctx, 0x02000440);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000440);
            // The word at 0x0200046C is charged as a memory read, while its value is assigned
            // directly as a constant; the same holds for the reads at 0x02000470, 0x02000474 and
            // 0x02000478.
            Cycles += ReadWordCycles(0x0200046C);
            ctx.R0 = 36177132;
            // R1 receives the word currently stored in memory at the address held in R0.
            ctx.R1 = Word(ctx.R0);
            Cycles += ReadWordCycles(0x02000470);
            ctx.R2 = 3781100367;
            uint temp0 = ctx.R1;
            uint temp1 = ctx.R2;
            // This is a compare by subtraction. Z is set only when the stored word equals R2
            // exactly, and C is set when no borrow occurs, that is, when temp0 >= temp1.
            uint temp2 = temp0 - temp1;
            ctx.N = (int)temp2 < 0;
            ctx.Z = temp2 == 0;
            ctx.C = temp0 >= temp1;
            ctx.V = (int)((temp0 ^ temp1) & (temp0 ^ temp2)) < 0;
            // Every remaining step depends on Z, so on a mismatch nothing is written and only the
            // flags and R0 to R2 have changed.
            if (ctx.Z) Cycles += ReadWordCycles(0x02000474);
            if (ctx.Z) ctx.R1 = 917156663;
            // On a match, the first constant is stored at R0 + 8 and R0 + 328, and the second at
            // R0 + 168 and R0 + 488; each pair is 320 bytes apart.
            if (ctx.Z) Write32(ctx.R0 + 8, ctx.R1);
            if (ctx.Z) Write32(ctx.R0 + 328, ctx.R1);
            if (ctx.Z) Cycles += ReadWordCycles(0x02000478);
            if (ctx.Z) ctx.R1 = 917168234;
            if (ctx.Z) Write32(ctx.R0 + 168, ctx.R1);
            if (ctx.Z) Write32(ctx.R0 + 488, ctx.R1);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // The guard spans the masked targets 0x02000442 up to 0x0200047B, 58 bytes
                // covering the rest of this method's instructions and the four words read above.
                if ((ctx.R14 & ~1u) - 0x02000442u < 58u)
                    throw JumpError("FUN_02000440", 0x02000468, ctx.R14);
                uint temp3 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp3, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x02000494</summary>
        public static void FUN_02000494(RecompContext ctx) // 02000494
        {
            // No return address is saved and nothing follows the second block: after interrupt 0
            // the method simply returns to its C# caller, leaving R14 and the CPSR Thumb bit as
            // the interrupt left them.
            NoteEntry(0x02000494);
            // A single instruction, at 0x02000494, in the region from 0x02000480.
            Cycles += FetchCycles(0x02000480, 1, true);
            NoteBlock(ctx, 0x02000494);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000494);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 0);
            Cycles += JumpCycles(0x02000496, true);
            NoteBlock(ctx, 0x02000496);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000496);
        }


        /// <summary>Start of a block at 0x02000514</summary>
        public static void FUN_02000514(RecompContext ctx) // 02000514
        {
            NoteEntry(0x02000514);
            uint returnAddress = ctx.R14 & ~1u;
            // Three instructions, from 0x02000514 to 0x02000518, share the region from 0x02000500.
            Cycles += FetchCycles(0x02000500, 3, true);
            NoteBlock(ctx, 0x02000514);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000514);
            // Moving zero into R2 sets N false and Z true before the interrupt, while C and V keep
            // their previous values.
            uint temp0 = 0;
            ctx.N = (int)temp0 < 0;
            ctx.Z = temp0 == 0;
            ctx.R2 = temp0;
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 5);
            Cycles += JumpCycles(0x02000518, true);
            NoteBlock(ctx, 0x02000518);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02000518);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x02000516 through 0x02000519 throw, and the error names
                // 0x02000518.
                if ((ctx.R14 & ~1u) - 0x02000516u < 4u)
                    throw JumpError("FUN_02000514", 0x02000518, ctx.R14);
                uint temp1 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp1, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }


        /// <summary>Start of a block at 0x0200056A</summary>
        public static void FUN_0200056A(RecompContext ctx) // 0200056A
        {
            NoteEntry(0x0200056A);
            uint returnAddress = ctx.R14 & ~1u;
            // The instructions at 0x0200056A and 0x0200056C share the region from 0x02000560.
            Cycles += FetchCycles(0x02000560, 2, true);
            NoteBlock(ctx, 0x0200056A);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200056A);
            Cycles += JumpCycles(0xFFFF0008, false);
            SWI(ctx, 3);
            Cycles += JumpCycles(0x0200056C, true);
            NoteBlock(ctx, 0x0200056C);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200056C);
            Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) != returnAddress)
            {
                // Only the masked targets 0x0200056C and 0x0200056D throw.
                if ((ctx.R14 & ~1u) - 0x0200056Cu < 2u)
                    throw JumpError("FUN_0200056A", 0x0200056C, ctx.R14);
                uint temp0 = ctx.R14;
                IndirectJump(ctx, ctx.R14);
                TailJump(ctx, temp0, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
