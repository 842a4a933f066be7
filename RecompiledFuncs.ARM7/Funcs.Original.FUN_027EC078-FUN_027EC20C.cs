/*
 * Runs a fixed sequence of write and read-back passes over the indices 0 to 104, kept entirely in
 * ARM registers. FUN_027EC078 saves registers, resets the counters and picks a halfword table base
 * into R10, then hands control to the first write loop. Each loop is split into a bound-check
 * method and a body method that call each other once per index. Write loops call FUN_027EB16C with
 * an index in R0 and a value in R1. Verify loops call FUN_027EB148 with an index and compare the
 * low 16 bits of the result with the expected value, passing over indices listed in the R10 table.
 * R7 counts mismatches across all verify loops and leads to static_2_027EC320 once it passes 32;
 * the last loop hands over to FUN_027EC298.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stand-alone epilogue: when R0 is non-zero it sets bit 1 of a halfword reached through
        /// two pointer loads, then pops R3 and the return address and returns through it.
        /// </summary>
        public static void static_2_027EC040(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC040u);
            // Return target captured on entry, with the Thumb bit cleared; the popped return
            // address is checked against it to choose between a plain return and an indirect jump.
            uint _arm_target_27EC040 = ctx.R14 & ~1u;
            // The block's fixed cycle cost is charged up front; conditional steps below add their
            // own costs only when they run.
            Scheduler.Cycles += 38;
            Recomp.NoteBlock(ctx, 0x027EC040u);
            // Pending scheduler events get to run here once the cycle count reaches the next
            // event, before any register work in this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC040u);
            // Emulates ARM CMP: N and Z come from the difference, C is set when no borrow occurs
            // (unsigned a >= b), and V is set when the operands differ in sign and the result's
            // sign differs from a's.
            uint _cmp_a3_27EC040 = ctx.R0;
            uint _cmp_b3_27EC040 = 0;
            uint _cmp_r3_27EC040 = unchecked(_cmp_a3_27EC040 - _cmp_b3_27EC040);
            ctx.N = ((int)_cmp_r3_27EC040 < 0);
            ctx.Z = (_cmp_r3_27EC040 == 0);
            ctx.C = (_cmp_a3_27EC040 >= _cmp_b3_27EC040);
            ctx.V = ((int)((_cmp_a3_27EC040 ^ _cmp_b3_27EC040) & (_cmp_a3_27EC040 ^ _cmp_r3_27EC040)) < 0);
            // Every conditional step below tests the Z flag from the compare with 0, and none of
            // them sets flags, so R0 == 0 skips the whole pointer walk and store.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(0x027EC074u);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Loads.Word(ctx.R0);
            }
            if (!ctx.Z)
                ctx.R0 += 768u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                // Read-modify-write of the halfword at R0 + 62: bit 1 (value 2) is set and the
                // other bits are kept, e.g. 0x0005 becomes 0x0007.
                ctx.R1 = Loads.Halfword(ctx.R0 + 62u);
            }
            if (!ctx.Z)
                ctx.R1 |= 2u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R0 + 62u, (ushort)(ctx.R1));
            }
            // Pops two words starting at R13, R3 from the lower address and the return address
            // into R14, then raises R13 by 8; the sequential-access saving is taken back off the
            // cycle count.
            uint _pop_base3_27EC040 = ctx.R13;
            uint _pop_824 = _pop_base3_27EC040;
            ctx.R3 = Memory.Read32(_pop_824);
            ctx.R14 = Memory.Read32(_pop_824 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_824, 2);
            ctx.R13 = _pop_base3_27EC040 + 8;
            uint _arm_r3pc3_27EC040 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_arm_r3pc3_27EC040, (_arm_r3pc3_27EC040 & 1u) != 0);
            // A return address other than the entry target is handled in two ways: one inside
            // 0x027EC042 to 0x027EC063 raises a jump error, and any other goes through the
            // indirect dispatcher followed by TailJump with the saved R14.
            if ((_arm_r3pc3_27EC040 & ~1u) != _arm_target_27EC040)
            {
                if ((_arm_r3pc3_27EC040 & ~1u) >= 0x027EC042u && (_arm_r3pc3_27EC040 & ~1u) < 0x027EC064u)
                    throw Recomp.JumpError("static_2_027EC040", 0x027EC060u, _arm_r3pc3_27EC040);
                else
                {
                    uint _saved_lr_27EC040 = ctx.R14;
                    Recomp.IndirectJump(ctx, _arm_r3pc3_27EC040);
                    Recomp.TailJump(ctx, _saved_lr_27EC040, _arm_target_27EC040);
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, so
            // execution resumes in the instruction set that address selects.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_027EC078(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC078u);
            uint _arm_target_27EC078 = ctx.R14 & ~1u;
            Scheduler.Cycles += 78;
            Recomp.NoteBlock(ctx, 0x027EC078u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC078u);
            // Pushes R3 to R11 and R14 as a full-descending block of ten words: R3 goes to the
            // lowest address, R14 to the highest, and R13 ends 40 bytes lower.
            uint _stmdb_base3_27EC078 = ctx.R13;
            uint _stmdb_704 = unchecked(_stmdb_base3_27EC078 - 4 * 10);
            Memory.Write32(_stmdb_704, ctx.R3);
            Memory.Write32(_stmdb_704 + 4, ctx.R4);
            Memory.Write32(_stmdb_704 + 8, ctx.R5);
            Memory.Write32(_stmdb_704 + 12, ctx.R6);
            Memory.Write32(_stmdb_704 + 16, ctx.R7);
            Memory.Write32(_stmdb_704 + 20, ctx.R8);
            Memory.Write32(_stmdb_704 + 24, ctx.R9);
            Memory.Write32(_stmdb_704 + 28, ctx.R10);
            Memory.Write32(_stmdb_704 + 32, ctx.R11);
            Memory.Write32(_stmdb_704 + 36, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_stmdb_704, 10);
            ctx.R13 = _stmdb_base3_27EC078 - 40;
            // R10 defaults to the word at 0x027EC348. If the halfword at offset 1280 + 252 in the
            // structure pointed to by the word at 0x027EC344 is anything but 5, the word at
            // 0x027EC34C is used instead. Either way, R10 becomes the base of the halfword table
            // that the verify loops step through.
            ctx.R0 = Loads.Word(0x027EC344u);
            ctx.R11 = 0;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R10 = Loads.Word(0x027EC348u);
            ctx.R0 += 1280u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 252u);
            ctx.R5 = 255;
            uint _cmp_a3_27EC078 = ctx.R0;
            uint _cmp_b3_27EC078 = 5;
            uint _cmp_r3_27EC078 = unchecked(_cmp_a3_27EC078 - _cmp_b3_27EC078);
            ctx.N = ((int)_cmp_r3_27EC078 < 0);
            ctx.Z = (_cmp_r3_27EC078 == 0);
            ctx.C = (_cmp_a3_27EC078 >= _cmp_b3_27EC078);
            ctx.V = ((int)((_cmp_a3_27EC078 ^ _cmp_b3_27EC078) & (_cmp_a3_27EC078 ^ _cmp_r3_27EC078)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R10 = Loads.Word(0x027EC34Cu);
            }
            // R7 starts at 0 (copied from R11) and is never reset by the later loops. R6 is the
            // first write loop's index, R5 = 255 its value, and R4 = 0xFFFFFFFF the result that
            // ends that loop early.
            ctx.R7 = ctx.R11;
            ctx.R6 = 0;
            ctx.R4 = uint.MaxValue;
            Scheduler.Cycles += 22;
            uint _arm_lr_27EC078 = ctx.R14;
            Funcs.FUN_027EC0CC(ctx);
            Recomp.TailJump(ctx, _arm_lr_27EC078, _arm_target_27EC078);
        }

        /// <summary>
        /// Body of the first write loop, one index per call. Because this method and FUN_027EC0CC
        /// call each other directly in place of a back-edge, the 105 indices nest about 210 C#
        /// frames deep before the loop ends.
        /// </summary>
        public static void static_2_027EC0B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC0B0u);
            uint _arm_target_27EC0B0 = ctx.R14 & ~1u;
            // A pending resume for the address after the FUN_027EB16C call jumps straight to that
            // label, skipping the cycle charge, the event check and the call itself.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x027EC0BCu)) goto _resume_27EC0BC; }
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027EC0B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC0B0u);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 22;
            // R14 is set to the address following the call, and the same address is pushed as the
            // active call while FUN_027EB16C runs.
            ctx.R14 = 0x027EC0BCu;
            Recomp.PushActiveCall(0x027EC0BCu);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            // If the callee left the context unwinding, this method returns unless TryResumeAt
            // accepts this call site's address. When it is accepted, execution carries on at the
            // label below as if the call had returned.
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC0BCu))
                {
                    return;
                }
            }
            _resume_27EC0BC:;
            Scheduler.Cycles += 12;
            uint _cmp_a3_27EC0B0 = ctx.R0;
            uint _cmp_b3_27EC0B0 = ctx.R4;
            uint _cmp_r3_27EC0B0 = unchecked(_cmp_a3_27EC0B0 - _cmp_b3_27EC0B0);
            ctx.N = ((int)_cmp_r3_27EC0B0 < 0);
            ctx.Z = (_cmp_r3_27EC0B0 == 0);
            ctx.C = (_cmp_a3_27EC0B0 >= _cmp_b3_27EC0B0);
            ctx.V = ((int)((_cmp_a3_27EC0B0 ^ _cmp_b3_27EC0B0) & (_cmp_a3_27EC0B0 ^ _cmp_r3_27EC0B0)) < 0);
            // Both steps test the Z from the compare with 0xFFFFFFFF. A match sets R7 to 1 and
            // leaves through static_2_027EC320 instead of moving to the next index.
            if (ctx.Z)
                ctx.R7 = 1;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint _arm_lr_27EC0B0 = ctx.R14;
                Funcs.static_2_027EC320(ctx);
                Recomp.TailJump(ctx, _arm_lr_27EC0B0, _arm_target_27EC0B0);
                return;
            }
            Scheduler.Cycles += 4;
            ctx.R6 += 1u;
            Funcs.FUN_027EC0CC(ctx);
        }

        public static void FUN_027EC0CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC0CCu);
            uint _arm_target_27EC0CC = ctx.R14 & ~1u;
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027EC0CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC0CCu);
            uint _cmp_a3_27EC0CC = ctx.R6;
            uint _cmp_b3_27EC0CC = 105;
            uint _cmp_r3_27EC0CC = unchecked(_cmp_a3_27EC0CC - _cmp_b3_27EC0CC);
            ctx.N = ((int)_cmp_r3_27EC0CC < 0);
            ctx.Z = (_cmp_r3_27EC0CC == 0);
            ctx.C = (_cmp_a3_27EC0CC >= _cmp_b3_27EC0CC);
            ctx.V = ((int)((_cmp_a3_27EC0CC ^ _cmp_b3_27EC0CC) & (_cmp_a3_27EC0CC ^ _cmp_r3_27EC0CC)) < 0);
            // C clear means R6 is below 105 unsigned. For example, R6 = 104 gives 104 - 105 with a
            // borrow, so the body runs for index 104, while R6 = 105 sets C and ends the loop.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _arm_lr_27EC0CC = ctx.R14;
                Funcs.static_2_027EC0B0(ctx);
                Recomp.TailJump(ctx, _arm_lr_27EC0CC, _arm_target_27EC0CC);
                return;
            }
            Scheduler.Cycles += 12;
            // R5 becomes the first verify loop's index and R4 its position in the R10 table, both
            // starting from 0.
            ctx.R5 = 0;
            ctx.R4 = ctx.R5;
            Scheduler.Cycles += 22;
            uint _arm_lr_27EC0CC_2 = ctx.R14;
            Funcs.FUN_027EC11C(ctx);
            Recomp.TailJump(ctx, _arm_lr_27EC0CC_2, _arm_target_27EC0CC);
        }

        public static void static_2_027EC0E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC0E0u);
            uint _arm_target_27EC0E0 = ctx.R14 & ~1u;
            // Resume can land after the FUN_027EB148 call or at the index increment that ends the
            // body; each skips the table test.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC0FCu)) goto _resume_27EC0FC;
                if (Recomp.TakePendingResume(0x027EC118u)) goto _resume_27EC118;
            }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x027EC0E0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC0E0u);
            // Reads the table entry at R10 + 2*R4. An index equal to it is skipped: R4 moves to
            // the next entry and no read-back is done. Because R4 only advances on a match,
            // skipped indices must appear in ascending order. With entries 3, 7, both indices are
            // skipped; with 7 before 3, index 3 is still checked.
            ctx.R0 = ctx.R4 << 1;
            ctx.R0 = Loads.Halfword(ctx.R10 + ctx.R0);
            uint _cmp_a3_27EC0E0 = ctx.R5;
            uint _cmp_b3_27EC0E0 = ctx.R0;
            uint _cmp_r3_27EC0E0 = unchecked(_cmp_a3_27EC0E0 - _cmp_b3_27EC0E0);
            ctx.N = ((int)_cmp_r3_27EC0E0 < 0);
            ctx.Z = (_cmp_r3_27EC0E0 == 0);
            ctx.C = (_cmp_a3_27EC0E0 >= _cmp_b3_27EC0E0);
            ctx.V = ((int)((_cmp_a3_27EC0E0 ^ _cmp_b3_27EC0E0) & (_cmp_a3_27EC0E0 ^ _cmp_r3_27EC0E0)) < 0);
            if (ctx.Z)
                ctx.R4 += 1u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC118;
            }
            Scheduler.Cycles += 8;
            // Reads back index R5 through FUN_027EB148, passing the index in R0.
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC0FCu;
            Recomp.PushActiveCall(0x027EC0FCu);
            Funcs.FUN_027EB148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC0FCu))
                {
                    return;
                }
            }
            _resume_27EC0FC:;
            Scheduler.Cycles += 16;
            // Keeps only the low 16 bits of the result by shifting left and then right by 16, e.g.
            // 0x123400FF becomes 0x00FF, which equals the 255 the first loop wrote.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint _cmp_a3_27EC0E0_2 = ctx.R0;
            uint _cmp_b3_27EC0E0_2 = 255;
            uint _cmp_r3_27EC0E0_2 = unchecked(_cmp_a3_27EC0E0_2 - _cmp_b3_27EC0E0_2);
            ctx.N = ((int)_cmp_r3_27EC0E0_2 < 0);
            ctx.Z = (_cmp_r3_27EC0E0_2 == 0);
            ctx.C = (_cmp_a3_27EC0E0_2 >= _cmp_b3_27EC0E0_2);
            ctx.V = ((int)((_cmp_a3_27EC0E0_2 ^ _cmp_b3_27EC0E0_2) & (_cmp_a3_27EC0E0_2 ^ _cmp_r3_27EC0E0_2)) < 0);
            if (ctx.Z)
                Scheduler.Cycles += 22;
            else
            {
                Scheduler.Cycles += 12;
                // On a mismatch, R7 is compared before it is incremented, and C && !Z means
                // unsigned greater-than. Exit therefore happens when R7 was already 33 or more:
                // starting from 0, mismatches 1 to 33 are tolerated and the 34th leaves through
                // static_2_027EC320.
                uint _cmp_a3_27EC0E0_3 = ctx.R7;
                uint _cmp_b3_27EC0E0_3 = 32;
                uint _cmp_r3_27EC0E0_3 = unchecked(_cmp_a3_27EC0E0_3 - _cmp_b3_27EC0E0_3);
                ctx.N = ((int)_cmp_r3_27EC0E0_3 < 0);
                ctx.Z = (_cmp_r3_27EC0E0_3 == 0);
                ctx.C = (_cmp_a3_27EC0E0_3 >= _cmp_b3_27EC0E0_3);
                ctx.V = ((int)((_cmp_a3_27EC0E0_3 ^ _cmp_b3_27EC0E0_3) & (_cmp_a3_27EC0E0_3 ^ _cmp_r3_27EC0E0_3)) < 0);
                ctx.R7 += 1u;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint _arm_lr_27EC0E0 = ctx.R14;
                    Funcs.static_2_027EC320(ctx);
                    Recomp.TailJump(ctx, _arm_lr_27EC0E0, _arm_target_27EC0E0);
                    return;
                }
            }
            _resume_27EC118:;
            Scheduler.Cycles += 4;
            // The skip path and the read-back path both end here, so the index advances once per
            // body before the bound check runs again.
            ctx.R5 += 1u;
            Funcs.FUN_027EC11C(ctx);
        }

        public static void FUN_027EC11C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC11Cu);
            uint _arm_target_27EC11C = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC12Cu)) goto _resume_27EC12C;
                if (Recomp.TakePendingResume(0x027EC138u)) goto _resume_27EC138;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027EC11Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC11Cu);
            uint _cmp_a3_27EC11C = ctx.R5;
            uint _cmp_b3_27EC11C = 105;
            uint _cmp_r3_27EC11C = unchecked(_cmp_a3_27EC11C - _cmp_b3_27EC11C);
            ctx.N = ((int)_cmp_r3_27EC11C < 0);
            ctx.Z = (_cmp_r3_27EC11C == 0);
            ctx.C = (_cmp_a3_27EC11C >= _cmp_b3_27EC11C);
            ctx.V = ((int)((_cmp_a3_27EC11C ^ _cmp_b3_27EC11C) & (_cmp_a3_27EC11C ^ _cmp_r3_27EC11C)) < 0);
            // R5 below 105 runs one more verify body; otherwise the method falls through to the
            // second write loop.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _arm_lr_27EC11C = ctx.R14;
                Funcs.static_2_027EC0E0(ctx);
                Recomp.TailJump(ctx, _arm_lr_27EC11C, _arm_target_27EC11C);
                return;
            }
            Scheduler.Cycles += 8;
            // Second write loop, kept in this method with a goto instead of recursion. R5 is the
            // index and R4 = 0 the value, so FUN_027EB16C is called with R1 = 0 for every index
            // from 0 to 104.
            ctx.R5 = 0;
            ctx.R4 = ctx.R5;
            _resume_27EC12C:;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027EC12Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC12Cu);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC138u;
            Recomp.PushActiveCall(0x027EC138u);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC138u))
                {
                    return;
                }
            }
            _resume_27EC138:;
            Scheduler.Cycles += 12;
            // R5 is incremented before the compare, so the last call uses index 104 and R5 = 105
            // ends the loop.
            ctx.R5 += 1u;
            uint _cmp_a3_27EC11C_2 = ctx.R5;
            uint _cmp_b3_27EC11C_2 = 105;
            uint _cmp_r3_27EC11C_2 = unchecked(_cmp_a3_27EC11C_2 - _cmp_b3_27EC11C_2);
            ctx.N = ((int)_cmp_r3_27EC11C_2 < 0);
            ctx.Z = (_cmp_r3_27EC11C_2 == 0);
            ctx.C = (_cmp_a3_27EC11C_2 >= _cmp_b3_27EC11C_2);
            ctx.V = ((int)((_cmp_a3_27EC11C_2 ^ _cmp_b3_27EC11C_2) & (_cmp_a3_27EC11C_2 ^ _cmp_r3_27EC11C_2)) < 0);
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC12C;
            }
            Scheduler.Cycles += 8;
            // Sets up the next verify loop: R5 = 0 becomes the table position, and R4, still 0,
            // becomes the index.
            ctx.R5 = ctx.R4;
            Scheduler.Cycles += 22;
            uint _arm_lr_27EC11C_2 = ctx.R14;
            Funcs.FUN_027EC184(ctx);
            Recomp.TailJump(ctx, _arm_lr_27EC11C_2, _arm_target_27EC11C);
        }

        public static void static_2_027EC14C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC14Cu);
            uint _arm_target_27EC14C = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC168u)) goto _resume_27EC168;
                if (Recomp.TakePendingResume(0x027EC180u)) goto _resume_27EC180;
            }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x027EC14Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC14Cu);
            // Same skip test as the first verify loop, with the roles swapped: R5 walks the table
            // and R4 is the index.
            ctx.R0 = ctx.R5 << 1;
            ctx.R0 = Loads.Halfword(ctx.R10 + ctx.R0);
            uint _cmp_a3_27EC14C = ctx.R4;
            uint _cmp_b3_27EC14C = ctx.R0;
            uint _cmp_r3_27EC14C = unchecked(_cmp_a3_27EC14C - _cmp_b3_27EC14C);
            ctx.N = ((int)_cmp_r3_27EC14C < 0);
            ctx.Z = (_cmp_r3_27EC14C == 0);
            ctx.C = (_cmp_a3_27EC14C >= _cmp_b3_27EC14C);
            ctx.V = ((int)((_cmp_a3_27EC14C ^ _cmp_b3_27EC14C) & (_cmp_a3_27EC14C ^ _cmp_r3_27EC14C)) < 0);
            if (ctx.Z)
                ctx.R5 += 1u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC180;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC168u;
            Recomp.PushActiveCall(0x027EC168u);
            Funcs.FUN_027EB148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC168u))
                {
                    return;
                }
            }
            _resume_27EC168:;
            Scheduler.Cycles += 12;
            // The low 16 bits of the read-back go into R0, and Z set means they are 0, matching
            // the value the previous loop wrote, so no mismatch is counted. Only Z decides the
            // branch; V keeps its earlier value.
            ctx.R0 = ctx.R0 << 16;
            uint _sub_res_27EC14C = ctx.R0 >> 16;
            ctx.N = ((int)_sub_res_27EC14C < 0);
            ctx.Z = (_sub_res_27EC14C == 0);
            ctx.C = ((ctx.R0 & (1u << 15)) != 0);
            ctx.R0 = _sub_res_27EC14C;
            if (ctx.Z)
                Scheduler.Cycles += 22;
            else
            {
                Scheduler.Cycles += 12;
                // Same mismatch count and limit of 33 as in static_2_027EC0E0, continuing from
                // whatever R7 that loop left.
                uint _cmp_a3_27EC14C_2 = ctx.R7;
                uint _cmp_b3_27EC14C_2 = 32;
                uint _cmp_r3_27EC14C_2 = unchecked(_cmp_a3_27EC14C_2 - _cmp_b3_27EC14C_2);
                ctx.N = ((int)_cmp_r3_27EC14C_2 < 0);
                ctx.Z = (_cmp_r3_27EC14C_2 == 0);
                ctx.C = (_cmp_a3_27EC14C_2 >= _cmp_b3_27EC14C_2);
                ctx.V = ((int)((_cmp_a3_27EC14C_2 ^ _cmp_b3_27EC14C_2) & (_cmp_a3_27EC14C_2 ^ _cmp_r3_27EC14C_2)) < 0);
                ctx.R7 += 1u;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint _arm_lr_27EC14C = ctx.R14;
                    Funcs.static_2_027EC320(ctx);
                    Recomp.TailJump(ctx, _arm_lr_27EC14C, _arm_target_27EC14C);
                    return;
                }
            }
            _resume_27EC180:;
            Scheduler.Cycles += 4;
            ctx.R4 += 1u;
            Funcs.FUN_027EC184(ctx);
        }

        public static void FUN_027EC184(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC184u);
            uint _arm_target_27EC184 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC194u)) goto _resume_27EC194;
                if (Recomp.TakePendingResume(0x027EC1A0u)) goto _resume_27EC1A0;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027EC184u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC184u);
            uint _cmp_a3_27EC184 = ctx.R4;
            uint _cmp_b3_27EC184 = 105;
            uint _cmp_r3_27EC184 = unchecked(_cmp_a3_27EC184 - _cmp_b3_27EC184);
            ctx.N = ((int)_cmp_r3_27EC184 < 0);
            ctx.Z = (_cmp_r3_27EC184 == 0);
            ctx.C = (_cmp_a3_27EC184 >= _cmp_b3_27EC184);
            ctx.V = ((int)((_cmp_a3_27EC184 ^ _cmp_b3_27EC184) & (_cmp_a3_27EC184 ^ _cmp_r3_27EC184)) < 0);
            // R4 below 105 runs one more verify body; otherwise the third write loop starts.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _arm_lr_27EC184 = ctx.R14;
                Funcs.static_2_027EC14C(ctx);
                Recomp.TailJump(ctx, _arm_lr_27EC184, _arm_target_27EC184);
                return;
            }
            Scheduler.Cycles += 8;
            // Third write loop: R5 is the index and R4 the value, starting at 85 (0x0055).
            ctx.R4 = 85;
            ctx.R5 = 0;
            _resume_27EC194:;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027EC194u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC194u);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC1A0u;
            Recomp.PushActiveCall(0x027EC1A0u);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC1A0u))
                {
                    return;
                }
            }
            _resume_27EC1A0:;
            Scheduler.Cycles += 24;
            // Flips the value for the next index and keeps its low 16 bits: 0x0055 becomes 0xFFAA
            // and then 0x0055 again, so even indices get 0x0055 and odd ones 0xFFAA. The flags
            // come from the R5 compare alone, because R4 is written after it.
            ctx.R0 = ~ctx.R4;
            ctx.R5 += 1u;
            ctx.R0 = ctx.R0 << 16;
            uint _cmp_a3_27EC184_2 = ctx.R5;
            uint _cmp_b3_27EC184_2 = 105;
            uint _cmp_r3_27EC184_2 = unchecked(_cmp_a3_27EC184_2 - _cmp_b3_27EC184_2);
            ctx.N = ((int)_cmp_r3_27EC184_2 < 0);
            ctx.Z = (_cmp_r3_27EC184_2 == 0);
            ctx.C = (_cmp_a3_27EC184_2 >= _cmp_b3_27EC184_2);
            ctx.V = ((int)((_cmp_a3_27EC184_2 ^ _cmp_b3_27EC184_2) & (_cmp_a3_27EC184_2 ^ _cmp_r3_27EC184_2)) < 0);
            ctx.R4 = ctx.R0 >> 16;
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC194;
            }
            Scheduler.Cycles += 16;
            // Next verify loop: R4 is the index from 0, R6 the table position from 0, and R5 the
            // expected value starting at 85.
            ctx.R4 = 0;
            ctx.R6 = ctx.R4;
            ctx.R5 = 85;
            Scheduler.Cycles += 22;
            uint _arm_lr_27EC184_2 = ctx.R14;
            Funcs.FUN_027EC20C(ctx);
            Recomp.TailJump(ctx, _arm_lr_27EC184_2, _arm_target_27EC184);
        }

        public static void static_2_027EC1C8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC1C8u);
            uint _arm_target_27EC1C8 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC1E4u)) goto _resume_27EC1E4;
                if (Recomp.TakePendingResume(0x027EC200u)) goto _resume_27EC200;
            }
            Scheduler.Cycles += 22;
            Recomp.NoteBlock(ctx, 0x027EC1C8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC1C8u);
            // Skip test against table position R6, with R4 as the index.
            ctx.R0 = ctx.R6 << 1;
            ctx.R0 = Loads.Halfword(ctx.R10 + ctx.R0);
            uint _cmp_a3_27EC1C8 = ctx.R4;
            uint _cmp_b3_27EC1C8 = ctx.R0;
            uint _cmp_r3_27EC1C8 = unchecked(_cmp_a3_27EC1C8 - _cmp_b3_27EC1C8);
            ctx.N = ((int)_cmp_r3_27EC1C8 < 0);
            ctx.Z = (_cmp_r3_27EC1C8 == 0);
            ctx.C = (_cmp_a3_27EC1C8 >= _cmp_b3_27EC1C8);
            ctx.V = ((int)((_cmp_a3_27EC1C8 ^ _cmp_b3_27EC1C8) & (_cmp_a3_27EC1C8 ^ _cmp_r3_27EC1C8)) < 0);
            if (ctx.Z)
                ctx.R6 += 1u;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC200;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC1E4u;
            Recomp.PushActiveCall(0x027EC1E4u);
            Funcs.FUN_027EB148(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC1E4u))
                {
                    return;
                }
            }
            _resume_27EC1E4:;
            Scheduler.Cycles += 16;
            // Compares the low 16 bits of the read-back with the expected value held in R5.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint _cmp_a3_27EC1C8_2 = ctx.R0;
            uint _cmp_b3_27EC1C8_2 = ctx.R5;
            uint _cmp_r3_27EC1C8_2 = unchecked(_cmp_a3_27EC1C8_2 - _cmp_b3_27EC1C8_2);
            ctx.N = ((int)_cmp_r3_27EC1C8_2 < 0);
            ctx.Z = (_cmp_r3_27EC1C8_2 == 0);
            ctx.C = (_cmp_a3_27EC1C8_2 >= _cmp_b3_27EC1C8_2);
            ctx.V = ((int)((_cmp_a3_27EC1C8_2 ^ _cmp_b3_27EC1C8_2) & (_cmp_a3_27EC1C8_2 ^ _cmp_r3_27EC1C8_2)) < 0);
            if (ctx.Z)
                Scheduler.Cycles += 22;
            else
            {
                Scheduler.Cycles += 12;
                uint _cmp_a3_27EC1C8_3 = ctx.R7;
                uint _cmp_b3_27EC1C8_3 = 32;
                uint _cmp_r3_27EC1C8_3 = unchecked(_cmp_a3_27EC1C8_3 - _cmp_b3_27EC1C8_3);
                ctx.N = ((int)_cmp_r3_27EC1C8_3 < 0);
                ctx.Z = (_cmp_r3_27EC1C8_3 == 0);
                ctx.C = (_cmp_a3_27EC1C8_3 >= _cmp_b3_27EC1C8_3);
                ctx.V = ((int)((_cmp_a3_27EC1C8_3 ^ _cmp_b3_27EC1C8_3) & (_cmp_a3_27EC1C8_3 ^ _cmp_r3_27EC1C8_3)) < 0);
                ctx.R7 += 1u;
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    uint _arm_lr_27EC1C8 = ctx.R14;
                    Funcs.static_2_027EC320(ctx);
                    Recomp.TailJump(ctx, _arm_lr_27EC1C8, _arm_target_27EC1C8);
                    return;
                }
            }
            _resume_27EC200:;
            Scheduler.Cycles += 12;
            // The expected value flips on every index, skipped or not, and is cut to 8 bits: 85
            // (0x55) becomes 170 (0xAA) and then 85 again, so even indices expect 85 and odd ones
            // 170.
            ctx.R0 = ~ctx.R5;
            ctx.R5 = ctx.R0 & 255;
            ctx.R4 += 1u;
            Funcs.FUN_027EC20C(ctx);
        }

        public static void FUN_027EC20C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EC20Cu);
            uint _arm_target_27EC20C = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027EC21Cu)) goto _resume_27EC21C;
                if (Recomp.TakePendingResume(0x027EC228u)) goto _resume_27EC228;
            }
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x027EC20Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC20Cu);
            uint _cmp_a3_27EC20C = ctx.R4;
            uint _cmp_b3_27EC20C = 105;
            uint _cmp_r3_27EC20C = unchecked(_cmp_a3_27EC20C - _cmp_b3_27EC20C);
            ctx.N = ((int)_cmp_r3_27EC20C < 0);
            ctx.Z = (_cmp_r3_27EC20C == 0);
            ctx.C = (_cmp_a3_27EC20C >= _cmp_b3_27EC20C);
            ctx.V = ((int)((_cmp_a3_27EC20C ^ _cmp_b3_27EC20C) & (_cmp_a3_27EC20C ^ _cmp_r3_27EC20C)) < 0);
            // R4 below 105 runs one more verify body; otherwise the fourth write loop starts.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                uint _arm_lr_27EC20C = ctx.R14;
                Funcs.static_2_027EC1C8(ctx);
                Recomp.TailJump(ctx, _arm_lr_27EC20C, _arm_target_27EC20C);
                return;
            }
            Scheduler.Cycles += 8;
            // Fourth write loop: R4 is the index and R5 the value, starting at 255 and dropping by
            // one per index.
            ctx.R5 = 255;
            ctx.R4 = 0;
            _resume_27EC21C:;
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x027EC21Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x027EC21Cu);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EC228u;
            Recomp.PushActiveCall(0x027EC228u);
            Funcs.FUN_027EB16C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (!Recomp.TryResumeAt(0x027EC228u))
                {
                    return;
                }
            }
            _resume_27EC228:;
            Scheduler.Cycles += 24;
            // The value is R5 - 1 kept to 16 bits, so index 0 gets 255, index 1 gets 254 and index
            // 104 gets 151; it never wraps within 105 steps.
            ctx.R0 = ctx.R5 - 1u;
            ctx.R4 += 1u;
            ctx.R0 = ctx.R0 << 16;
            uint _cmp_a3_27EC20C_2 = ctx.R4;
            uint _cmp_b3_27EC20C_2 = 105;
            uint _cmp_r3_27EC20C_2 = unchecked(_cmp_a3_27EC20C_2 - _cmp_b3_27EC20C_2);
            ctx.N = ((int)_cmp_r3_27EC20C_2 < 0);
            ctx.Z = (_cmp_r3_27EC20C_2 == 0);
            ctx.C = (_cmp_a3_27EC20C_2 >= _cmp_b3_27EC20C_2);
            ctx.V = ((int)((_cmp_a3_27EC20C_2 ^ _cmp_b3_27EC20C_2) & (_cmp_a3_27EC20C_2 ^ _cmp_r3_27EC20C_2)) < 0);
            ctx.R5 = ctx.R0 >> 16;
            if (!ctx.C)
            {
                Scheduler.Cycles += 22;
                goto _resume_27EC21C;
            }
            Scheduler.Cycles += 16;
            // Resets R4 and R6 to 0 and R5 to 255, which FUN_027EC298 receives as its starting
            // registers.
            ctx.R4 = 0;
            ctx.R6 = ctx.R4;
            ctx.R5 = 255;
            Scheduler.Cycles += 22;
            uint _arm_lr_27EC20C_2 = ctx.R14;
            Funcs.FUN_027EC298(ctx);
            Recomp.TailJump(ctx, _arm_lr_27EC20C_2, _arm_target_27EC20C);
        }
    }
}
