/*
 * Emulates three ARM9 routines that work on 3x3 tables of signed 32-bit fixed-point words with 12
 * fraction bits. FUN_01FF844C multiplies the tables at R0 and R1 into R2, FUN_01FF85E0 multiplies
 * a three-word row at R0 by the table at R1 into R2, and FUN_01FF865C fills twelve words at R0
 * with a diagonal of 4096. Each function charges its cycle cost at entry, lets the scheduler run
 * any due events, and then works directly on the shared RecompContext registers and emulated
 * memory. Products are summed in 64 bits and scaled down by a 12-bit shift that keeps the low 32
 * bits. Each ends by comparing its return target with the entry R14, returning normally on a match
 * and otherwise handing off to Recomp.IndirectJump and TailJump.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Computes C = A × B for row-major 3x3 tables, with A at R0, B at R1 and C at R2. Each
        /// C[i][j] is the sum over k of A[i][k]*B[k][j], shifted right by 12. R0–R3, R12 and R14
        /// are clobbered, and R4–R11 are restored before return. Example: if A has 4096 on its
        /// diagonal and 0 elsewhere, each surviving term is 4096*B[k][j] &gt;&gt; 12, so C equals
        /// B.
        /// </summary>
        public static void FUN_01FF844C(RecompContext ctx) {
            Recomp.NoteEntry(33522764);
            // Bit 0 of R14 is cleared so the value can be compared with a popped target that has
            // had its bit 0 cleared too.
            uint returnAddr = (uint)(ctx.R14 & (~1u));
            // The block's full cost is charged here. The SequentialSaving calls below subtract
            // what each burst access saves, and each exit path adds its own extra cycles.
            Scheduler.Cycles += 93;
            Recomp.NoteBlock(ctx,33522764);
            // Pending events run before any register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33522764);
            }
            // Stores R4–R11 and R14 (nine words, 36 bytes) below SP in ascending register order.
            // Both exits read them back in this same layout.
            uint R13_id_2 = ctx.R13 - 36; // 0x24
            var addr_46 = R13_id_2;
            Memory.Write32(addr_46, ctx.R4);
            Memory.Write32(addr_46 + 4, ctx.R5);
            Memory.Write32(addr_46 + 8, ctx.R6);
            Memory.Write32(addr_46 + 12, ctx.R7);
            Memory.Write32(addr_46 + 16, ctx.R8);
            Memory.Write32(addr_46 + 20, ctx.R9);
            Memory.Write32(addr_46 + 24, ctx.R10);
            Memory.Write32(addr_46 + 28, ctx.R11);
            Memory.Write32(addr_46 + 32, ctx.R14);
            // Nine sequential stores cost less than nine separate ones, so the difference is taken
            // back off the charged cycles.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_46, 9, isWrite: true);
            ctx.R13 = ctx.R13 - 36; // 0x24
            // A second 36-byte drop reserves a nine-word scratch table just below the saved
            // registers. It only receives the result when the destination is B itself.
            ctx.R13 = ctx.R13 - 36; // 0x24
            // Row 0 of A ends up in R10, R9 and R8 (A[0], A[1], A[2]) and stays there until all of
            // result row 0 is computed.
            ctx.R9 = Loads.Word(ctx.R0 + 4);
            ctx.R3 = Loads.Word(ctx.R1 + 12);
            ctx.R12 = ctx.R2;
            // Each result word is a signed 64-bit chain. The first multiply sets a register pair
            // and each later multiply adds the pair back in, so the three-term sum does not wrap
            // before scaling.
            long res246 = (long)(int)(ctx.R9) * (long)(int)(ctx.R3);
            ctx.R6 = (uint)(res246);
            ctx.R5 = (uint)(res246 >> 32);
            ctx.R10 = Loads.Word(ctx.R0 + 0);
            ctx.R3 = Loads.Word(ctx.R1 + 0);
            // Only Z is set here. If the destination equals B, the store to result word 0 would
            // overwrite B[0] while later rows still read it, so the result goes to the scratch
            // table instead. A destination equal to A needs no redirect, because every row of A is
            // loaded before that row of the result is stored.
            uint cmp1 = ctx.R12 - ctx.R1;
            ctx.Z = (cmp1 == 0);
            long res253 = (long)(int)(ctx.R10) * (long)(int)(ctx.R3) + (long)(((ulong)ctx.R5 << 32) | (ulong)ctx.R6);
            ctx.R6 = (uint)(res253);
            ctx.R5 = (uint)(res253 >> 32);
            ctx.R8 = Loads.Word(ctx.R0 + 8);
            ctx.R4 = Loads.Word(ctx.R1 + 24);
            if (ctx.Z) {
                ctx.R2 = ctx.R13;
            }
            long res262 = (long)(int)(ctx.R8) * (long)(int)(ctx.R4) + (long)(((ulong)ctx.R5 << 32) | (ulong)ctx.R6);
            ctx.R6 = (uint)(res262);
            ctx.R5 = (uint)(res262 >> 32);
            // Divides the 64-bit sum by 4096 by taking bits 12..43: the low word shifted right by
            // 12, ORed with the high word shifted left by 20. Example: 8192*4096 = 0x2000000,
            // which gives 8192.
            ctx.R4 = ctx.R6 >> 12;
            ctx.R4 = ctx.R4 | (ctx.R5 << 20);
            Memory.Write32(ctx.R2, ctx.R4);
            ctx.R4 = Loads.Word(ctx.R1 + 16);
            ctx.R5 = Loads.Word(ctx.R1 + 4);
            long res272 = (long)(int)(ctx.R9) * (long)(int)(ctx.R4);
            ctx.R7 = (uint)(res272);
            ctx.R6 = (uint)(res272 >> 32);
            long res276 = (long)(int)(ctx.R10) * (long)(int)(ctx.R5) + (long)(((ulong)ctx.R6 << 32) | (ulong)ctx.R7);
            ctx.R7 = (uint)(res276);
            ctx.R6 = (uint)(res276 >> 32);
            ctx.R5 = Loads.Word(ctx.R1 + 28);
            // R14 now holds the scratch address, so the later comparison can tell whether the
            // result was written there.
            ctx.R14 = ctx.R13;
            long res282 = (long)(int)(ctx.R8) * (long)(int)(ctx.R5) + (long)(((ulong)ctx.R6 << 32) | (ulong)ctx.R7);
            ctx.R7 = (uint)(res282);
            ctx.R6 = (uint)(res282 >> 32);
            ctx.R5 = ctx.R7 >> 12;
            ctx.R5 = ctx.R5 | (ctx.R6 << 20);
            Memory.Write32(ctx.R2 + 4, ctx.R5);
            ctx.R11 = Loads.Word(ctx.R1 + 20);
            ctx.R3 = Loads.Word(ctx.R0 + 16);
            long res293 = (long)(int)(ctx.R9) * (long)(int)(ctx.R11);
            ctx.R6 = (uint)(res293);
            ctx.R5 = (uint)(res293 >> 32);
            ctx.R7 = Loads.Word(ctx.R1 + 8);
            ctx.R4 = Loads.Word(ctx.R0 + 12);
            long res298 = (long)(int)(ctx.R10) * (long)(int)(ctx.R7) + (long)(((ulong)ctx.R5 << 32) | (ulong)ctx.R6);
            ctx.R6 = (uint)(res298);
            ctx.R5 = (uint)(res298 >> 32);
            long res303 = (long)(int)(ctx.R3) * (long)(int)(ctx.R11);
            ctx.R10 = (uint)(res303);
            ctx.R9 = (uint)(res303 >> 32);
            long res309 = (long)(int)(ctx.R4) * (long)(int)(ctx.R7) + (long)(((ulong)ctx.R9 << 32) | (ulong)ctx.R10);
            ctx.R10 = (uint)(res309);
            ctx.R9 = (uint)(res309 >> 32);
            ctx.R7 = Loads.Word(ctx.R1 + 32);
            ctx.R11 = Loads.Word(ctx.R0 + 20);
            long res315 = (long)(int)(ctx.R8) * (long)(int)(ctx.R7) + (long)(((ulong)ctx.R5 << 32) | (ulong)ctx.R6);
            ctx.R6 = (uint)(res315);
            ctx.R5 = (uint)(res315 >> 32);
            ctx.R6 = ctx.R6 >> 12;
            ctx.R6 = ctx.R6 | (ctx.R5 << 20);
            long res322 = (long)(int)(ctx.R11) * (long)(int)(ctx.R7) + (long)(((ulong)ctx.R9 << 32) | (ulong)ctx.R10);
            ctx.R10 = (uint)(res322);
            ctx.R9 = (uint)(res322 >> 32);
            ctx.R5 = ctx.R10 >> 12;
            // This completes result row 0. Result word 5 is stored early, after all three words of
            // A's row 1 are already in registers.
            Memory.Write32(ctx.R2 + 8, ctx.R6);
            ctx.R5 = ctx.R5 | (ctx.R9 << 20);
            Memory.Write32(ctx.R2 + 20, ctx.R5);
            ctx.R5 = Loads.Word(ctx.R1 + 16);
            ctx.R6 = Loads.Word(ctx.R1 + 4);
            long res334 = (long)(int)(ctx.R3) * (long)(int)(ctx.R5);
            ctx.R8 = (uint)(res334);
            ctx.R7 = (uint)(res334 >> 32);
            long res338 = (long)(int)(ctx.R4) * (long)(int)(ctx.R6) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res338);
            ctx.R7 = (uint)(res338 >> 32);
            ctx.R5 = Loads.Word(ctx.R1 + 28);
            ctx.R6 = Loads.Word(ctx.R0 + 28);
            long res344 = (long)(int)(ctx.R11) * (long)(int)(ctx.R5) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res344);
            ctx.R7 = (uint)(res344 >> 32);
            ctx.R5 = ctx.R8 >> 12;
            ctx.R5 = ctx.R5 | (ctx.R7 << 20);
            Memory.Write32(ctx.R2 + 16, ctx.R5);
            ctx.R5 = Loads.Word(ctx.R1 + 12);
            ctx.R10 = Loads.Word(ctx.R1 + 0);
            long res354 = (long)(int)(ctx.R3) * (long)(int)(ctx.R5);
            ctx.R8 = (uint)(res354);
            ctx.R7 = (uint)(res354 >> 32);
            long res358 = (long)(int)(ctx.R4) * (long)(int)(ctx.R10) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res358);
            ctx.R7 = (uint)(res358 >> 32);
            long res362 = (long)(int)(ctx.R6) * (long)(int)(ctx.R5);
            ctx.R4 = (uint)(res362);
            ctx.R3 = (uint)(res362 >> 32);
            ctx.R5 = Loads.Word(ctx.R0 + 24);
            ctx.R9 = Loads.Word(ctx.R1 + 24);
            long res368 = (long)(int)(ctx.R5) * (long)(int)(ctx.R10) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R4);
            ctx.R4 = (uint)(res368);
            ctx.R3 = (uint)(res368 >> 32);
            // R0 is overwritten with A[8], the last element of A that is read, so the pointer to A
            // is not needed after this.
            ctx.R0 = Loads.Word(ctx.R0 + 32);
            long res374 = (long)(int)(ctx.R11) * (long)(int)(ctx.R9) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res374);
            ctx.R7 = (uint)(res374 >> 32);
            long res378 = (long)(int)(ctx.R0) * (long)(int)(ctx.R9) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R4);
            ctx.R4 = (uint)(res378);
            ctx.R3 = (uint)(res378 >> 32);
            ctx.R8 = ctx.R8 >> 12;
            ctx.R8 = ctx.R8 | (ctx.R7 << 20);
            ctx.R4 = ctx.R4 >> 12;
            // A full compare of the destination with the scratch address. Only Z is read
            // afterwards: it is set exactly when the result went to the scratch table and must be
            // copied back.
            uint cmpLeft = ctx.R2;
            uint cmpRight = ctx.R14;
            uint res384 = cmpLeft - cmpRight;
            ctx.N = ((int)(res384) < 0);
            ctx.Z = (res384 == 0);
            ctx.C = cmpLeft >= cmpRight;
            ctx.V = ((int)((cmpLeft ^ cmpRight) & (cmpLeft ^ res384)) < 0);
            Memory.Write32(ctx.R2 + 12, ctx.R8);
            ctx.R4 = ctx.R4 | (ctx.R3 << 20);
            Memory.Write32(ctx.R2 + 24, ctx.R4);
            ctx.R3 = Loads.Word(ctx.R1 + 16);
            ctx.R4 = Loads.Word(ctx.R1 + 4);
            long res399 = (long)(int)(ctx.R6) * (long)(int)(ctx.R3);
            ctx.R8 = (uint)(res399);
            ctx.R3 = (uint)(res399 >> 32);
            long res403 = (long)(int)(ctx.R5) * (long)(int)(ctx.R4) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res403);
            ctx.R3 = (uint)(res403 >> 32);
            ctx.R7 = Loads.Word(ctx.R1 + 28);
            // When the scratch table was not used it is released here. The pop on the plain exit
            // then finds the saved registers at SP.
            if (!ctx.Z) {
                ctx.R13 = ctx.R13 + 36; // 0x24
            }
            long res409 = (long)(int)(ctx.R0) * (long)(int)(ctx.R7) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res409);
            ctx.R3 = (uint)(res409 >> 32);
            ctx.R4 = ctx.R8 >> 12;
            ctx.R4 = ctx.R4 | (ctx.R3 << 20);
            Memory.Write32(ctx.R2 + 28, ctx.R4);
            ctx.R4 = Loads.Word(ctx.R1 + 32);
            ctx.R3 = Loads.Word(ctx.R1 + 8);
            // R1 is replaced by B[5], the last element of B that is read, so the B pointer is not
            // needed after this.
            ctx.R1 = Loads.Word(ctx.R1 + 20);
            long res416 = (long)(int)(ctx.R6) * (long)(int)(ctx.R1);
            ctx.R7 = (uint)(res416);
            ctx.R1 = (uint)(res416 >> 32);
            long res420 = (long)(int)(ctx.R5) * (long)(int)(ctx.R3) + (long)(((ulong)ctx.R1 << 32) | (ulong)ctx.R7);
            ctx.R7 = (uint)(res420);
            ctx.R1 = (uint)(res420 >> 32);
            long res424 = (long)(int)(ctx.R0) * (long)(int)(ctx.R4) + (long)(((ulong)ctx.R1 << 32) | (ulong)ctx.R7);
            ctx.R7 = (uint)(res424);
            ctx.R1 = (uint)(res424 >> 32);
            ctx.R0 = ctx.R7 >> 12;
            ctx.R0 = ctx.R0 | (ctx.R1 << 20);
            Memory.Write32(ctx.R2 + 32, ctx.R0);
            // Plain exit, taken when the result was stored directly: add one cycle, restore
            // R4–R11, and take the saved R14 as the return target.
            if (!ctx.Z) {
                Scheduler.Cycles += 1;
                uint popBase = ctx.R13;
                var addr_774 = popBase;
                ctx.R4 = Memory.Read32(addr_774);
                ctx.R5 = Memory.Read32(addr_774 + 4);
                ctx.R6 = Memory.Read32(addr_774 + 8);
                ctx.R7 = Memory.Read32(addr_774 + 12);
                ctx.R8 = Memory.Read32(addr_774 + 16);
                ctx.R9 = Memory.Read32(addr_774 + 20);
                ctx.R10 = Memory.Read32(addr_774 + 24);
                ctx.R11 = Memory.Read32(addr_774 + 28);
                uint target = Memory.Read32(addr_774 + 32);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_774, 9, isWrite: false);
                ctx.R13 = popBase + 36; // 0x24
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry return address is an ordinary return. Otherwise the
                // unsigned subtraction makes addresses below the base wrap to large values, so
                // only targets from the base up to 402 bytes past it throw. Any other target goes
                // through IndirectJump and then TailJump.
                if ((target & ~1u) != returnAddr) {
                    if ((target & ~1u) - 33522766u < 2*201) {
                        throw Recomp.JumpError("FUN_01FF844C", 33523132, target);
                    }
                    uint tail_jump_loc = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, tail_jump_loc, returnAddr);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the target, following ARM
                // interworking.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u)|((target & 1) << 5), 0xff);
                return;
            }
            // Copy-back path: copies the nine result words from the scratch table (R14) to the
            // original destination kept in R12. It does this as two four-word bursts and then one
            // single word, with both pointers advancing 16 bytes per burst.
            Scheduler.Cycles += 11; // 0xb
            var addr_740 = ctx.R14;
            ctx.R0 = Memory.Read32(addr_740);
            ctx.R1 = Memory.Read32(addr_740 + 4);
            ctx.R2 = Memory.Read32(addr_740 + 8);
            ctx.R3 = Memory.Read32(addr_740 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_740, 4, isWrite: false);
            ctx.R14 = ctx.R14 + 16; // 0x10
            var addr_748 = ctx.R12;
            Memory.Write32(addr_748, ctx.R0);
            Memory.Write32(addr_748 + 4, ctx.R1);
            Memory.Write32(addr_748 + 8, ctx.R2);
            Memory.Write32(addr_748 + 12, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_748, 4, isWrite: true);
            ctx.R12 = ctx.R12 + 16; // 0x10
            var addr_754 = ctx.R14;
            ctx.R0 = Memory.Read32(addr_754);
            ctx.R1 = Memory.Read32(addr_754 + 4);
            ctx.R2 = Memory.Read32(addr_754 + 8);
            ctx.R3 = Memory.Read32(addr_754 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_754, 4, isWrite: false);
            ctx.R14 = ctx.R14 + 16; // 0x10
            var addr_762 = ctx.R12;
            Memory.Write32(addr_762, ctx.R0);
            Memory.Write32(addr_762 + 4, ctx.R1);
            Memory.Write32(addr_762 + 8, ctx.R2);
            Memory.Write32(addr_762 + 12, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_762, 4, isWrite: true);
            ctx.R12 = ctx.R12 + 16; // 0x10
            ctx.R0 = Loads.Word(ctx.R14);
            Memory.Write32(ctx.R12, ctx.R0);
            // Releases the scratch table, then pops and returns the same way as the plain exit.
            ctx.R13 = ctx.R13 + 36; // 0x24
            uint restoreBase = ctx.R13;
            var addr_866 = restoreBase;
            ctx.R4 = Memory.Read32(addr_866);
            ctx.R5 = Memory.Read32(addr_866 + 4);
            ctx.R6 = Memory.Read32(addr_866 + 8);
            ctx.R7 = Memory.Read32(addr_866 + 12);
            ctx.R8 = Memory.Read32(addr_866 + 16);
            ctx.R9 = Memory.Read32(addr_866 + 20);
            ctx.R10 = Memory.Read32(addr_866 + 24);
            ctx.R11 = Memory.Read32(addr_866 + 28);
            uint restoreTarget = Memory.Read32(addr_866 + 32);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_866, 9, isWrite: false);
            ctx.R13 = restoreBase + 36; // 0x24
            Scheduler.Cycles += CPUTiming.JumpCycles(restoreTarget, (restoreTarget & 1) != 0);
            // Same return rule as the plain exit; only the reported error location differs.
            if ((restoreTarget & ~1u) != returnAddr) {
                if ((restoreTarget & ~1u) - 33522766u < 2*201) {
                    throw Recomp.JumpError("FUN_01FF844C", 33523164, restoreTarget);
                }
                uint tail_jump_loc_1 = ctx.R14;
                Recomp.IndirectJump(ctx, restoreTarget);
                Recomp.TailJump(ctx, tail_jump_loc_1, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u)|((restoreTarget & 1) << 5), 0xff);
        }

        /// <summary>
        /// Multiplies the three-word row V at R0 by the 3x3 table B at R1 and writes three words at
        /// R2: result[j] = (V[0]*B[j] + V[1]*B[3+j] + V[2]*B[6+j]) &gt;&gt; 12. Every input is read
        /// before the first store, so R2 may point at either input. Example: V = {4096, 0, 0}
        /// yields B's first row.
        /// </summary>
        public static void FUN_01FF85E0(RecompContext ctx) {
            Recomp.NoteEntry(33523168);
            uint returnAddr = (uint)(ctx.R14 & (~1u));
            Scheduler.Cycles += 33; // 0x21
            Recomp.NoteBlock(ctx,33523168);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33523168);
            }
            // Saves R4–R10 and R14 (eight words, 32 bytes). No scratch table is reserved.
            uint R13_id_10 = ctx.R13 - 32; // 0x20
            var addr_1044 = R13_id_10;
            Memory.Write32(addr_1044, ctx.R4);
            Memory.Write32(addr_1044 + 4, ctx.R5);
            Memory.Write32(addr_1044 + 8, ctx.R6);
            Memory.Write32(addr_1044 + 12, ctx.R7);
            Memory.Write32(addr_1044 + 16, ctx.R8);
            Memory.Write32(addr_1044 + 20, ctx.R9);
            Memory.Write32(addr_1044 + 24, ctx.R10);
            Memory.Write32(addr_1044 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1044, 8, isWrite: true);
            ctx.R13 = ctx.R13 - 32; // 0x20
            ctx.R6 = Loads.Word(ctx.R0 + 4);
            ctx.R3 = Loads.Word(ctx.R1 + 12);
            ctx.R4 = Loads.Word(ctx.R1 + 16);
            ctx.R14 = Loads.Word(ctx.R1 + 20);
            // The three result columns are built in parallel, each started with V[1]'s term: R7:R8
            // holds column 1, R3:R12 column 0 and R4:R5 column 2.
            long res1067 = (long)(int)(ctx.R6) * (long)(int)(ctx.R4);
            ctx.R8 = (uint)(res1067);
            ctx.R7 = (uint)(res1067 >> 32);
            long res1072 = (long)(int)(ctx.R6) * (long)(int)(ctx.R3);
            ctx.R12 = (uint)(res1072);
            ctx.R3 = (uint)(res1072 >> 32);
            long res1077 = (long)(int)(ctx.R6) * (long)(int)(ctx.R14);
            ctx.R5 = (uint)(res1077);
            ctx.R4 = (uint)(res1077 >> 32);
            ctx.R10 = Loads.Word(ctx.R0 + 0);
            // B[1] and B[2] are read as a two-word burst, and the cycles this saves are
            // subtracted.
            var addr_1109 = ctx.R1 + 4;
            ctx.R6 = Memory.Read32(addr_1109);
            ctx.R14 = Memory.Read32(addr_1109 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1109, 2, isWrite: false);
            ctx.R9 = Loads.Word(ctx.R1 + 0);
            long res1117 = (long)(int)(ctx.R10) * (long)(int)(ctx.R6) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res1117);
            ctx.R7 = (uint)(res1117 >> 32);
            long res1122 = (long)(int)(ctx.R10) * (long)(int)(ctx.R9) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R12);
            ctx.R12 = (uint)(res1122);
            ctx.R3 = (uint)(res1122 >> 32);
            long res1127 = (long)(int)(ctx.R10) * (long)(int)(ctx.R14) + (long)(((ulong)ctx.R4 << 32) | (ulong)ctx.R5);
            ctx.R5 = (uint)(res1127);
            ctx.R4 = (uint)(res1127 >> 32);
            ctx.R14 = Loads.Word(ctx.R0 + 8);
            ctx.R9 = Loads.Word(ctx.R1 + 24);
            ctx.R6 = Loads.Word(ctx.R1 + 28);
            ctx.R0 = Loads.Word(ctx.R1 + 32);
            // V[2] is multiplied by B[7], B[6] and B[8], adding to columns 1, 0 and 2
            // respectively.
            long res1139 = (long)(int)(ctx.R14) * (long)(int)(ctx.R6) + (long)(((ulong)ctx.R7 << 32) | (ulong)ctx.R8);
            ctx.R8 = (uint)(res1139);
            ctx.R7 = (uint)(res1139 >> 32);
            long res1144 = (long)(int)(ctx.R14) * (long)(int)(ctx.R9) + (long)(((ulong)ctx.R3 << 32) | (ulong)ctx.R12);
            ctx.R12 = (uint)(res1144);
            ctx.R3 = (uint)(res1144 >> 32);
            long res1149 = (long)(int)(ctx.R14) * (long)(int)(ctx.R0) + (long)(((ulong)ctx.R4 << 32) | (ulong)ctx.R5);
            ctx.R5 = (uint)(res1149);
            ctx.R4 = (uint)(res1149 >> 32);
            // Each column is scaled by 12 bits into R6, R1 and R0, reusing the input-pointer
            // registers because both inputs have been fully read.
            ctx.R6 = ctx.R12 >> 12;
            ctx.R1 = ctx.R8 >> 12;
            ctx.R0 = ctx.R5 >> 12;
            ctx.R6 = ctx.R6 | (ctx.R3 << 20);
            ctx.R1 = ctx.R1 | (ctx.R7 << 20);
            ctx.R0 = ctx.R0 | (ctx.R4 << 20);
            Memory.Write32(ctx.R2, ctx.R6);
            Memory.Write32(ctx.R2 + 4, ctx.R1);
            Memory.Write32(ctx.R2 + 8, ctx.R0);
            // Restores R4–R10 and takes the saved R14 as the target, then applies the same return
            // rule as FUN_01FF844C.
            uint popBase = ctx.R13;
            var addr_1227 = popBase;
            ctx.R4 = Memory.Read32(addr_1227);
            ctx.R5 = Memory.Read32(addr_1227 + 4);
            ctx.R6 = Memory.Read32(addr_1227 + 8);
            ctx.R7 = Memory.Read32(addr_1227 + 12);
            ctx.R8 = Memory.Read32(addr_1227 + 16);
            ctx.R9 = Memory.Read32(addr_1227 + 20);
            ctx.R10 = Memory.Read32(addr_1227 + 24);
            uint target = Memory.Read32(addr_1227 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1227, 8, isWrite: false);
            ctx.R13 = popBase + 32; // 0x20
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != returnAddr) {
                // Unsigned range test: only targets from the base up to 122 bytes past it throw.
                // Lower addresses wrap around and fall through to IndirectJump.
                if ((target & ~1u) - 33523170u < 2*61) {
                    throw Recomp.JumpError("FUN_01FF85E0", 33523288, target);
                }
                uint tail_jump_loc_2 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tail_jump_loc_2, returnAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u)|((target & 1) << 5), 0xff);
        }

        /// <summary>
        /// Fills 48 bytes at R0 with twelve words: 4096 at word indices 0, 4 and 8, and zero
        /// everywhere else. Read as rows of three, this is a diagonal of 4096 followed by a zero
        /// row. Since 4096 is 1 &lt;&lt; 12, the factor the multiply routines divide out, using its
        /// first nine words as A in FUN_01FF844C returns B unchanged. Nothing is saved to the
        /// stack; R1–R3 are overwritten and R0 ends 48 bytes past the start.
        /// </summary>
        public static void FUN_01FF865C(RecompContext ctx) {
            Recomp.NoteEntry(33523292);
            uint returnAddr = (uint)(ctx.R14 & (~1u));
            Scheduler.Cycles += 10; // 0xa
            Recomp.NoteBlock(ctx,33523292);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33523292);
            }
            // R2 and R3 form the (4096, 0) pair, and R1 with R3 the (0, 0) pair. Each two-word
            // store writes one of these pairs.
            ctx.R2 = 4096u;
            ctx.R3 = 0u;
            var addr_1308 = ctx.R0;
            Memory.Write32(addr_1308, ctx.R2);
            Memory.Write32(addr_1308 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1308, 2, isWrite: true);
            // R0 advances 8 bytes per pair. The pairs alternate (4096, 0) and (0, 0), which places
            // 4096 at word indices 0, 4 and 8.
            ctx.R0 = ctx.R0 + 8; // 0x8
            ctx.R1 = 0u;
            var addr_1314 = ctx.R0;
            Memory.Write32(addr_1314, ctx.R1);
            Memory.Write32(addr_1314 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1314, 2, isWrite: true);
            ctx.R0 = ctx.R0 + 8; // 0x8
            var addr_1320 = ctx.R0;
            Memory.Write32(addr_1320, ctx.R2);
            Memory.Write32(addr_1320 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1320, 2, isWrite: true);
            ctx.R0 = ctx.R0 + 8; // 0x8
            var addr_1326 = ctx.R0;
            Memory.Write32(addr_1326, ctx.R1);
            Memory.Write32(addr_1326 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1326, 2, isWrite: true);
            ctx.R0 = ctx.R0 + 8; // 0x8
            var addr_1332 = ctx.R0;
            Memory.Write32(addr_1332, ctx.R2);
            Memory.Write32(addr_1332 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1332, 2, isWrite: true);
            ctx.R0 = ctx.R0 + 8; // 0x8
            var addr_1338 = ctx.R0;
            Memory.Write32(addr_1338, ctx.R1);
            Memory.Write32(addr_1338 + 4, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1338, 2, isWrite: true);
            ctx.R0 = ctx.R0 + 8; // 0x8
            // There is no stack frame, so the return target is R14 as it was at entry, and the
            // normal-return comparison matches unless R14 was changed elsewhere.
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != returnAddr) {
                // Unsigned range test: only targets from the base up to 38 bytes past it throw.
                if ((target & ~1u) - 33523294u < 2*19) {
                    throw Recomp.JumpError("FUN_01FF865C", 33523328, target);
                }
                uint tail_jump_loc_3 = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, tail_jump_loc_3, returnAddr);
            }
            // The Thumb bit comes from R14, which here is the same value as the target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u)|((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
