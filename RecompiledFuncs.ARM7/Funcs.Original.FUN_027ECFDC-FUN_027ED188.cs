/*
 * Runs a group of ARM7 routines as C# methods that read and write the registers and flags in a
 * shared RecompContext and go through emulated memory. Each routine adds its cycle cost to the
 * Scheduler and runs pending events once the count reaches the next event time. Loops are split
 * into a body method and a condition method that call each other, so each further pass nests one
 * more C# call. Every outgoing call records its return address so that an unwinding pass can later
 * re-enter at the matching label. Routines that save registers restore them at the end, then
 * return through R14, checked against the return address captured on entry.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Loop body: stores the low half of R2 at offset 26 of element R3 in a table at R4 with
        /// stride R0, then advances R3 and re-tests the loop condition.
        /// </summary>
        public static void static_2_027ECFD0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ECFD0u);
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x027ECFD0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ECFD0u);
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R0);
            // Element address is index times stride plus base; for example, R3 = 2, R0 = 28 and R4
            // = 0x1000 give 0x1038, so the halfword lands at 0x1052.
            uint _as = ctx.R3 * ctx.R0 + ctx.R4;
            ctx.R1 = _as;
            Memory.Write16(ctx.R1 + 26, (ushort)ctx.R2);
            ctx.R3 += 1;
            Funcs.FUN_027ECFDC(ctx);
        }

        /// <summary>
        /// Loop condition for the body above; once R3 reaches R5 it makes two calls and then
        /// returns using the six registers popped from the stack.
        /// </summary>
        public static void FUN_027ECFDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ECFDCu);
            // Return address as it stood on entry, with the Thumb bit cleared; the final return
            // compares the restored R14 against it to tell a plain return from a jump elsewhere.
            uint _as = ctx.R14 & ~1u;
            // When a resume is pending for one of this routine's call sites, control skips
            // straight to the code after that call and does none of the earlier work again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027ECFF4u)) goto _PR0;
                if (Recomp.TakePendingResume(0x027ED000u)) goto _PR1;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ECFDCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ECFDCu);
            uint _1 = ctx.R3;
            uint _2 = ctx.R5;
            uint _3 = _1 - _2;
            ctx.N = (int)_3 < 0;
            ctx.Z = _3 == 0;
            ctx.C = _1 >= _2;
            ctx.V = unchecked((int)((_1 ^ _2) & (_1 ^ _3))) < 0;
            // The compare is unsigned, so the body runs only while R3 < R5; with R3 = 4 and R5 = 4
            // the carry is set and the loop exits.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _ta0 = ctx.R14;
                Funcs.static_2_027ECFD0(ctx);
                // After the body's chain returns, TailJump gets the R14 from branch time together
                // with the entry return address.
                Recomp.TailJump(ctx, _ta0, _as);
                return;
            }
            Scheduler.Cycles += 18;
            // FUN_027ED098 gets R0 = 0 as its entry index and R1 = the word stored at 0x027ED010.
            ctx.R1 = Loads.Word(0x027ED010u);
            ctx.R4 = 0;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ECFF4u;
            Recomp.PushActiveCall(0x027ECFF4u);
            Funcs.FUN_027ED098(ctx);
            Recomp.PopActiveCall();
            // During unwinding, returns at once unless the pending resume point is this call's
            // return address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECFF4u)) return;
_PR0: ;
            Scheduler.Cycles += 12;
            // R4 was set to 0 before the first call, so FUN_027EC764 receives R0 = 0 and R1 = 64.
            ctx.R0 = ctx.R4;
            ctx.R1 = 64;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED000u;
            Recomp.PushActiveCall(0x027ED000u);
            Funcs.FUN_027EC764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED000u)) return;
_PR1: ;
            Scheduler.Cycles += 10;
            uint _4 = ctx.R13;
            uint _5 = _4;
            // Restores R3–R7 and R14 from six consecutive stack words; R13 moves up by 24 only
            // after all the reads.
            ctx.R3 = Memory.Read32(_5);
            ctx.R4 = Memory.Read32(_5 + 4);
            ctx.R5 = Memory.Read32(_5 + 8);
            ctx.R6 = Memory.Read32(_5 + 12);
            ctx.R7 = Memory.Read32(_5 + 16);
            ctx.R14 = Memory.Read32(_5 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_5, 6);
            ctx.R13 = _4 + 24;
            uint _ta1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ta1, (_ta1 & 1) != 0);
            if ((_ta1 & ~1u) != _as)
            {
                // A target inside this routine's own code, from 0x027ECFDE up to but not including
                // 0x027ED008, cannot be entered from outside and raises a jump error; any other
                // address is sent through the indirect-jump dispatcher.
                if ((_ta1 & ~1u) - 0x027ECFDEu < 42u) throw Recomp.JumpError("FUN_027ECFDC", 0x027ED004u, _ta1);
                uint _ti0 = ctx.R14;
                Recomp.IndirectJump(ctx, _ta1);
                Recomp.TailJump(ctx, _ti0, _as);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of R14, so an odd return address leaves
            // the CPU in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4–R10 and R14, then prepares a loop over 28-byte entries in a table whose address
        /// is read from offset 796 of a base structure. The loop starts at index 1 and runs up to a
        /// count read from that structure.
        /// </summary>
        public static void FUN_027ED014(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED014u);
            uint _as = ctx.R14 & ~1u;
            Scheduler.Cycles += 70;
            Recomp.NoteBlock(ctx, 0x027ED014u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED014u);
            uint _0 = ctx.R13;
            uint _1 = _0 - 32;
            Memory.Write32(_1, ctx.R4);
            Memory.Write32(_1 + 4, ctx.R5);
            Memory.Write32(_1 + 8, ctx.R6);
            Memory.Write32(_1 + 12, ctx.R7);
            Memory.Write32(_1 + 16, ctx.R8);
            Memory.Write32(_1 + 20, ctx.R9);
            Memory.Write32(_1 + 24, ctx.R10);
            Memory.Write32(_1 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_1, 8);
            ctx.R13 = _0 - 32;
            ctx.R0 = Loads.Word(0x027ED090u);
            ctx.R6 = 1;
            // R1 is the base structure, loaded through the pointer stored at 0x027ED090.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R10 = 0;
            ctx.R0 = ctx.R1 + 768;
            ctx.R4 = Loads.Word(ctx.R1 + 796);
            // Loop limit: the halfword at base + 802, which is the 768 + 34 computed just above.
            ctx.R7 = Loads.Halfword(ctx.R0 + 34);
            // R5 points at a block at base + 1328 that the loop's exit code fills in.
            ctx.R5 = ctx.R1 + 1328;
            ctx.R9 = 26;
            ctx.R8 = 28;
            Scheduler.Cycles += 22;
            uint _ta0 = ctx.R14;
            Funcs.FUN_027ED058(ctx);
            Recomp.TailJump(ctx, _ta0, _as);
        }

        /// <summary>
        /// One pass of the entry-clearing loop: calls FUN_037FE7CC with R0 = 0, R1 = the address of
        /// entry R6 and R2 = 26, then advances R6.
        /// </summary>
        public static void static_2_027ED044(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED044u);
            // If the pending resume is this call's return point, the call block is skipped and
            // only the increment runs.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027ED054u))
            {
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x027ED044u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED044u);
            Scheduler.Cycles += 2 + CPUTiming.Multiply(ctx.R8);
            // For R6 = 2, R8 = 28 and R4 = 0x2000, the entry address is 0x2038.
            uint _as = ctx.R6 * ctx.R8 + ctx.R4;
            ctx.R1 = _as;
            ctx.R0 = ctx.R10;
            ctx.R2 = ctx.R9;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED054u;
            Recomp.PushActiveCall(0x027ED054u);
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED054u)) return;
            }
            Scheduler.Cycles += 4;
            ctx.R6 = ctx.R6 + 1;
            Funcs.FUN_027ED058(ctx);
        }

        /// <summary>
        /// Loop condition: while R6 &lt; R7 (unsigned), runs another pass. Afterwards it writes
        /// fixed halfwords into the block at R5, restores R4–R10 and R14, and returns.
        /// </summary>
        public static void FUN_027ED058(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED058u);
            uint _as = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ED058u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED058u);
            uint _1 = ctx.R6;
            uint _2 = ctx.R7;
            uint _3 = _1 - _2;
            ctx.N = (int)_3 < 0;
            ctx.Z = _3 == 0;
            ctx.C = _1 >= _2;
            ctx.V = unchecked((int)((_1 ^ _2) & (_1 ^ _3))) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _ta0 = ctx.R14;
                Funcs.static_2_027ED044(ctx);
                Recomp.TailJump(ctx, _ta0, _as);
                return;
            }
            Scheduler.Cycles += 150;
            // In the block at R5, offsets 0, 4 and 14 get 1, offsets 2, 8 and 12 get 0, and offset
            // 6 gets the low 16 bits of the word at 0x027ED094.
            ctx.R2 = 1;
            Memory.Write16(ctx.R5, (ushort)ctx.R2);
            ctx.R1 = 0;
            Memory.Write16(ctx.R5 + 2, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(0x027ED094u);
            Memory.Write16(ctx.R5 + 4, (ushort)ctx.R2);
            Memory.Write16(ctx.R5 + 6, (ushort)ctx.R0);
            Memory.Write16(ctx.R5 + 12, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 8, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 14, (ushort)ctx.R2);
            uint _4 = ctx.R13;
            uint _5 = _4;
            // Pops the eight words pushed by FUN_027ED014, in the same order.
            ctx.R4 = Memory.Read32(_5);
            ctx.R5 = Memory.Read32(_5 + 4);
            ctx.R6 = Memory.Read32(_5 + 8);
            ctx.R7 = Memory.Read32(_5 + 12);
            ctx.R8 = Memory.Read32(_5 + 16);
            ctx.R9 = Memory.Read32(_5 + 20);
            ctx.R10 = Memory.Read32(_5 + 24);
            ctx.R14 = Memory.Read32(_5 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_5, 8);
            ctx.R13 = _4 + 32;
            uint _ta1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ta1, (_ta1 & 1) != 0);
            if ((_ta1 & ~1u) != _as)
            {
                // A target between 0x027ED05A and 0x027ED090 lies inside this routine and raises a
                // jump error.
                if ((_ta1 & ~1u) - 0x027ED05Au < 54u) throw Recomp.JumpError("FUN_027ED058", 0x027ED08Cu, _ta1);
                uint _ti0 = ctx.R14;
                Recomp.IndirectJump(ctx, _ta1);
                Recomp.TailJump(ctx, _ti0, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Resets the 28-byte entry whose index arrives in R0 and updates two bitmask halfwords at
        /// base + 1332 and base + 1336. It then hands the entry and the incoming R1 to further
        /// routines, restores R3–R9 and R14, and returns.
        /// </summary>
        public static void FUN_027ED098(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED098u);
            uint _as = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027ED0E8u)) goto _PR0;
                if (Recomp.TakePendingResume(0x027ED120u)) goto _PR1;
                if (Recomp.TakePendingResume(0x027ED144u)) goto _PR2;
                if (Recomp.TakePendingResume(0x027ED174u)) goto _PR3;
            }
            Scheduler.Cycles += 102;
            Recomp.NoteBlock(ctx, 0x027ED098u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED098u);
            uint _0 = ctx.R13;
            uint _1 = _0 - 32;
            Memory.Write32(_1, ctx.R3);
            Memory.Write32(_1 + 4, ctx.R4);
            Memory.Write32(_1 + 8, ctx.R5);
            Memory.Write32(_1 + 12, ctx.R6);
            Memory.Write32(_1 + 16, ctx.R7);
            Memory.Write32(_1 + 20, ctx.R8);
            Memory.Write32(_1 + 24, ctx.R9);
            Memory.Write32(_1 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_1, 8);
            ctx.R13 = _0 - 32;
            ctx.R2 = Loads.Word(0x027ED17Cu);
            ctx.R9 = ctx.R0;
            ctx.R4 = Loads.Word(ctx.R2);
            ctx.R0 = 28;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
            // Entry offset is index × 28; index 3 gives 84 bytes into the table read from base +
            // 796.
            uint _2 = ctx.R9 * ctx.R0;
            uint _6 = _2;
            ctx.R2 = _6;
            ctx.R3 = Loads.Word(ctx.R4 + 796);
            ctx.R8 = ctx.R1;
            ctx.R0 = Loads.Halfword(ctx.R3 + ctx.R2);
            ctx.R7 = ctx.R3 + ctx.R2;
            uint _7 = ctx.R0;
            uint _8 = 0;
            uint _9 = _7 - _8;
            ctx.N = (int)_9 < 0;
            ctx.Z = _9 == 0;
            ctx.C = _7 >= _8;
            ctx.V = unchecked((int)((_7 ^ _8) & (_7 ^ _9))) < 0;
            // Only the compare sets the flags, so all four conditional steps see the same Z: if
            // the entry's first halfword is 0, the halfword at base + 1328 is incremented by 1.
            if (ctx.Z)
            {
                ctx.R0 = ctx.R4 + 1280;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0 + 48);
            }
            ctx.R6 = 0;
            if (ctx.Z)
            {
                ctx.R1 = ctx.R1 + 1;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0 + 48, (ushort)ctx.R1);
            }
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R7;
            ctx.R2 = 26;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED0E8u;
            Recomp.PushActiveCall(0x027ED0E8u);
            // Same call as the initialising loop: R0 = 0, R1 = the entry, R2 = 26.
            Funcs.FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED0E8u)) return;
_PR0: ;
            Scheduler.Cycles += 80;
            // From here on, R4 holds the address of the base pointer and not the base itself, so
            // each later step reloads the base through it.
            ctx.R4 = Loads.Word(0x027ED17Cu);
            ctx.R5 = 1;
            ctx.R1 = Loads.Word(ctx.R4);
            // Builds a mask with bit R9 cleared and keeps its low 16 bits; for index 3 this is
            // 0xFFF7, which clears bit 3 of the halfword at base + 1336.
            ctx.R0 = ~Shifter.LSL(ctx.R5, ctx.R9 & 255u);
            ctx.R1 = ctx.R1 + 1280;
            ctx.R3 = Loads.Halfword(ctx.R1 + 56);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R3 & ctx.R0 >> 16;
            Memory.Write16(ctx.R1 + 56, (ushort)ctx.R0);
            ctx.R2 = ctx.R9 << 16;
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R2 >> 16;
            // R6 keeps the single-bit mask for index R9, for use after the next call.
            ctx.R6 = Shifter.LSL(ctx.R5, ctx.R9 & 255u);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED120u;
            Recomp.PushActiveCall(0x027ED120u);
            // Called with R0 = the index truncated to 16 bits and R1 = 0.
            Funcs.FUN_027EC868(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED120u)) return;
_PR1: ;
            Scheduler.Cycles += 54;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R6 << 16;
            ctx.R2 = ctx.R1 + 1280;
            ctx.R3 = Loads.Halfword(ctx.R2 + 52);
            ctx.R1 = ctx.R8;
            // Sets bit R9 in the halfword at base + 1332; index 3 ORs in 0x0008.
            ctx.R0 = ctx.R3 | ctx.R0 >> 16;
            Memory.Write16(ctx.R2 + 52, (ushort)ctx.R0);
            ctx.R0 = ctx.R7 + 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED144u;
            Recomp.PushActiveCall(0x027ED144u);
            // Passes the entry address plus 4, together with the R1 this routine was given, which
            // was kept in R8.
            Funcs.FUN_027EAC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED144u)) return;
_PR2: ;
            Scheduler.Cycles += 96;
            // R5 is still 1, so this stores 0xFFFF at entry + 20.
            ctx.R0 = 0x10000u - ctx.R5;
            Memory.Write16(ctx.R7 + 20, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R9 << 16;
            ctx.R0 = ctx.R0 + 768;
            // Entry + 16 takes the halfword at base + 934, and entry + 24 takes a copy of entry +
            // 26.
            ctx.R2 = Loads.Halfword(ctx.R0 + 166);
            ctx.R0 = ctx.R1 >> 16;
            Memory.Write16(ctx.R7 + 16, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R7 + 26);
            ctx.R1 = 32;
            Memory.Write16(ctx.R7 + 24, (ushort)ctx.R2);
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED174u;
            Recomp.PushActiveCall(0x027ED174u);
            // Called with R0 = the index truncated to 16 bits and R1 = 32.
            Funcs.FUN_027EC764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED174u)) return;
_PR3: ;
            Scheduler.Cycles += 10;
            uint _3 = ctx.R13;
            uint _4 = _3;
            ctx.R3 = Memory.Read32(_4);
            ctx.R4 = Memory.Read32(_4 + 4);
            ctx.R5 = Memory.Read32(_4 + 8);
            ctx.R6 = Memory.Read32(_4 + 12);
            ctx.R7 = Memory.Read32(_4 + 16);
            ctx.R8 = Memory.Read32(_4 + 20);
            ctx.R9 = Memory.Read32(_4 + 24);
            ctx.R14 = Memory.Read32(_4 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_4, 8);
            ctx.R13 = _3 + 32;
            uint _ta1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ta1, (_ta1 & 1) != 0);
            if ((_ta1 & ~1u) != _as)
            {
                // A target between 0x027ED09A and 0x027ED17C lies inside this routine and raises a
                // jump error.
                if ((_ta1 & ~1u) - 0x027ED09Au < 226u) throw Recomp.JumpError("FUN_027ED098", 0x027ED178u, _ta1);
                uint _ti0 = ctx.R14;
                Recomp.IndirectJump(ctx, _ta1);
                Recomp.TailJump(ctx, _ti0, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Returns 3 in R0 without touching the stack.
        /// </summary>
        public static void FUN_027ED180(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED180u);
            uint _as = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027ED180u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED180u);
            ctx.R0 = 3;
            uint _ta0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ta0, (_ta0 & 1) != 0);
            if ((_ta0 & ~1u) != _as)
            {
                if ((_ta0 & ~1u) - 0x027ED182u < 6u) throw Recomp.JumpError("FUN_027ED180", 0x027ED184u, _ta0);
                uint _ti0 = ctx.R14;
                Recomp.IndirectJump(ctx, _ta0);
                Recomp.TailJump(ctx, _ti0, _as);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R3–R7 and R14. It loads R7 from offset 500 of the structure reached through the
        /// pointer at 0x027ED1E4, sets R5 = 0 and R4 = 0xFFFFFFFF, and continues at FUN_027ED1D4.
        /// </summary>
        public static void FUN_027ED188(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED188u);
            uint _as = ctx.R14 & ~1u;
            Scheduler.Cycles += 48;
            Recomp.NoteBlock(ctx, 0x027ED188u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED188u);
            uint _0 = ctx.R13;
            uint _1 = _0 - 24;
            Memory.Write32(_1, ctx.R3);
            Memory.Write32(_1 + 4, ctx.R4);
            Memory.Write32(_1 + 8, ctx.R5);
            Memory.Write32(_1 + 12, ctx.R6);
            Memory.Write32(_1 + 16, ctx.R7);
            Memory.Write32(_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_1, 6);
            ctx.R13 = _0 - 24;
            ctx.R6 = Loads.Word(0x027ED1E4u);
            ctx.R5 = 0;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R4 = 0xFFFFFFFFu;
            ctx.R7 = Loads.Word(ctx.R0 + 500);
            Scheduler.Cycles += 22;
            uint _ta0 = ctx.R14;
            Funcs.FUN_027ED1D4(ctx);
            Recomp.TailJump(ctx, _ta0, _as);
        }

        /// <summary>
        /// Tests the item in R7 with FUN_037FCCA0. On a zero result it leaves through
        /// static_2_027ED1DC. Otherwise it calls FUN_037F870C on the word at base + 500 and the
        /// same item, then rereads that word and continues at FUN_027ED1D4.
        /// </summary>
        public static void static_2_027ED1A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027ED1A4u);
            uint _as = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027ED1B4u)) goto _PR0;
                if (Recomp.TakePendingResume(0x027ED1CCu)) goto _PR1;
            }
            Scheduler.Cycles += 18;
            Recomp.NoteBlock(ctx, 0x027ED1A4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ED1A4u);
            // R0 is replaced by the word at offset 772 of the address R0 holds on entry; R1 = the
            // item and R2 = R5 are passed with it.
            ctx.R0 = Loads.Word(ctx.R0 + 772);
            ctx.R1 = ctx.R7;
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED1B4u;
            Recomp.PushActiveCall(0x027ED1B4u);
            Funcs.FUN_037FCCA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED1B4u)) return;
_PR0: ;
            Scheduler.Cycles += 8;
            uint _0 = ctx.R0;
            uint _1 = 0;
            uint _2 = _0 - _1;
            ctx.N = (int)_2 < 0;
            ctx.Z = _2 == 0;
            ctx.C = _0 >= _1;
            ctx.V = unchecked((int)((_0 ^ _1) & (_0 ^ _2))) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint _ta0 = ctx.R14;
                Funcs.static_2_027ED1DC(ctx);
                Recomp.TailJump(ctx, _ta0, _as);
                return;
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Word(ctx.R6);
            ctx.R1 = ctx.R7;
            // FUN_037F870C receives the address of the word at base + 500, not the value stored
            // there.
            ctx.R0 = ctx.R0 + 500;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ED1CCu;
            Recomp.PushActiveCall(0x027ED1CCu);
            Funcs.FUN_037F870C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED1CCu)) return;
_PR1: ;
            Scheduler.Cycles += 12;
            ctx.R0 = Loads.Word(ctx.R6);
            // After the call, the word at base + 500 is read again, so the next pass works on what
            // that word now holds.
            ctx.R7 = Loads.Word(ctx.R0 + 500);
            Funcs.FUN_027ED1D4(ctx);
        }
    }
}
