/*
 * Tests whether a block of bytes is all zero, returning 1 in R0 if it is and 0 otherwise. R0
 * points to a structure whose bytes from offset 8 are read as rows 0xA0 bytes apart. R1 points to
 * a position of two signed halfwords, and R2 to two signed size halfwords: bytes per row, then row
 * count. The block starts at R0 + 8 + first position halfword + 0xA0 * second position halfword.
 * Four single bytes near the block's corners are tested first, and any nonzero one returns 0 at
 * once. Only when all four are zero does a full row-by-row scan run; it returns 0 at the first
 * nonzero byte and 1 after the last row.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02093EE0(RecompContext ctx) {
            Recomp.NoteEntry(0x02093EE0);
            // The caller's return address without the Thumb bit. An epilogue that pops it returns;
            // other popped addresses are dispatched.
            uint __RETURN_SENTINEL = ctx.R14 & ~1u;

            // A pending resume at one of these labels continues there directly. The frame and the
            // working registers R1..R5 must already hold that label's values.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02093F1C)) goto loc_02093F1C;
                if (Recomp.TakePendingResume(0x02093F20)) goto loc_02093F20;
                if (Recomp.TakePendingResume(0x02093F26)) goto loc_02093F26;
                if (Recomp.TakePendingResume(0x02093F32)) goto loc_02093F32;
                if (Recomp.TakePendingResume(0x02093F38)) goto loc_02093F38;
                if (Recomp.TakePendingResume(0x02093F44)) goto loc_02093F44;
            }

            // Charges fetch cycles for the fourteen-instruction entry block up to the first
            // conditional branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EE0, 0x0000000E, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093EE0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093EE0);

            // push { r4-r6, r14 } (4 regs = 16 bytes)
            uint __pushSP = ctx.R13;
            // The 16-byte frame holds R4..R6 and the return address. Every epilogue restores them,
            // so the caller's R4..R7 survive, while R1..R3 come back changed.
            uint __pushAddr = __pushSP - 16;
            Memory.Write32(__pushAddr + 0, ctx.R4);
            Memory.Write32(__pushAddr + 4, ctx.R5);
            Memory.Write32(__pushAddr + 8, ctx.R6);
            Memory.Write32(__pushAddr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, true);
            ctx.R13 = __pushSP - 16;
            
            ctx.R3 = 0x00000000;                  // mov r3, #0x0
            // R4 is the first position halfword, sign-extended, and is used as a byte offset
            // within a row.
            ctx.R4 = Loads.SignedHalfword(ctx.R1 + ctx.R3); // ldrsh r4, [r1, r3]
            // Skips 8 bytes at the start of the R0 structure; all block addressing starts after
            // them.
            ctx.R0 = ctx.R0 + 0x00000008;         // add r0, #0x8
            ctx.R5 = 0x000000A0;                  // mov r5, #0xa0
            ctx.R6 = ctx.R0 + ctx.R4;             // add r6, r0, r4
            ctx.R4 = 0x00000002;                  // mov r4, #0x2
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R4); // ldrsh r0, [r1, r4]
            ctx.R1 = ctx.R0;                  // mov r1, r0
            {
                // Row offset is 0xA0 times the second position halfword. Example: position (5, 2)
                // gives 2 * 0xA0 = 0x140, so R1 = entry R0 + 8 + 5 + 0x140, the block's first
                // byte.
                var lhs = (uint)unchecked((int)ctx.R5);
                var rhs = (uint)unchecked((int)ctx.R1);
                ctx.R1 = unchecked(lhs * rhs);
            }
            ctx.R1 = ctx.R6 + ctx.R1;             // add r1, r6, r1
            // First quick test: the byte at offset 1 of the block's first row. A nonzero byte
            // returns 0.
            ctx.R0 = Memory.Read8(ctx.R1 + 0x00000001); // ldrb r0, [r1, #0x1]
            {
                var lhs = ctx.R0;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((!ctx.Z)) // b.ne 0x2093f1c
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F1C, true);
                goto loc_02093F1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093EE0, 0x00000002, true) + CPUTiming.FetchCycles(0x02093F00, 0x00000003, true);
            // R3 is the first size halfword, the bytes per row, and is kept for the full scan. The
            // byte at offset R3 - 1 of the first row is the second quick test.
            ctx.R3 = Loads.SignedHalfword(ctx.R2 + ctx.R3); // ldrsh r3, [r2, r3]
            ctx.R0 = ctx.R3 - 0x00000001;         // sub r0, r3, #0x1
            ctx.R6 = Memory.Read8(ctx.R1 + ctx.R0); // ldrb r6, [r1, r0]
            {
                var lhs = ctx.R6;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((!ctx.Z)) // b.ne 0x2093f1c
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F1C, true);
                goto loc_02093F1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F00, 0x00000007, true);
            // R2 is the second size halfword, the row count. R5 becomes (R2 - 1) * 0xA0, the
            // offset of the block's last row, and the byte at offset 1 of that row is the third
            // quick test. Example: 3 rows give R5 = 0x140, so the byte at 0x141 is read.
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R4); // ldrsh r2, [r2, r4]
            ctx.R4 = ctx.R2 - 0x00000001;         // sub r4, r2, #0x1
            {
                var lhs = (uint)unchecked((int)ctx.R4);
                var rhs = (uint)unchecked((int)ctx.R5);
                ctx.R5 = unchecked(lhs * rhs);
            }
            ctx.R4 = ctx.R5 + 0x00000001;         // add r4, r5, #0x1
            ctx.R4 = Memory.Read8(ctx.R1 + ctx.R4); // ldrb r4, [r1, r4]
            {
                var lhs = ctx.R4;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((!ctx.Z)) // b.ne 0x2093f1c
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F1C, true);
                goto loc_02093F1C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F00, 0x00000004, true);
            // Fourth quick test: last-row offset plus R3 - 1. With 4 bytes per row and 3 rows this
            // is 0x140 + 3 = 0x143. A zero byte starts the full scan at loc_02093F44; a nonzero
            // byte falls into the return-0 path.
            ctx.R0 = ctx.R0 + ctx.R5;             // add r0, r0, r5
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0); // ldrb r0, [r1, r0]
            {
                var lhs = ctx.R0;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((ctx.Z)) // b.eq 0x2093f44
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F44, true);
                goto loc_02093F44;
            }
        loc_02093F1C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02093F00, 0x00000002, true);
            // Return 0 because a tested byte was nonzero. The flag-setting mov touches only N and
            // Z.
            uint __cond_flag_02093F1C = 0x00000000; // mov r0, #0x0
            ctx.N = (__cond_flag_02093F1C & 0x80000000u) != 0;
            ctx.Z = __cond_flag_02093F1C == 0;
            ctx.R0 = __cond_flag_02093F1C;
            // epilogue
            {
                __pushSP = ctx.R13;
                __pushAddr = __pushSP;
                ctx.R4 = Memory.Read32(__pushAddr + 0); ctx.R5 = Memory.Read32(__pushAddr + 4); ctx.R6 = Memory.Read32(__pushAddr + 8); uint __tail_14 = Memory.Read32(__pushAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, false);
                ctx.R13 = __pushSP + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tail_14, (__tail_14 & 1) != 0);
                if ((__tail_14 & ~1u) == __RETURN_SENTINEL)
                {
                    // The Thumb bit is taken from ctx.R14, which this function never writes. It is
                    // therefore bit 0 of the return address the caller set before the call, not
                    // bit 0 of the popped value.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                // Other popped addresses are dispatched. Known labels continue there. Non-label
                // addresses inside this function raise a jump error, and outside addresses go
                // through IndirectJump and TailJump.
                switch (__tail_14 & ~1u)
                {
                    case 0x02093F1C: goto loc_02093F1C;
                    case 0x02093F20: goto loc_02093F20;
                    case 0x02093F26: goto loc_02093F26;
                    case 0x02093F32: goto loc_02093F32;
                    case 0x02093F38: goto loc_02093F38;
                    case 0x02093F44: goto loc_02093F44;
                    default: if ((__tail_14 & ~1u) >= 0x02093EE2 && (__tail_14 & ~1u) <= 0x02093F4B) throw Recomp.JumpError($"\x46\x55\x4E\x5F\x30\x32\x30\x39\x33\x45\x45\x30", 0x02093F1E, __tail_14);
                     uint __lr_14 = ctx.R14; Recomp.IndirectJump(ctx, __tail_14); Recomp.TailJump(ctx, __lr_14, __RETURN_SENTINEL);
                     ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF); return;
                }
            }
        loc_02093F20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F20, 0x00000003, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093F20);
            // Event check for re-entry at the start of each scanned row.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093F20);

            // Start of a row: R5 walks the row from its first byte, offset 0, and R4 counts down
            // the R3 bytes still to test.
            ctx.R5 = ctx.R1;                  // mov r5, r1
            ctx.R4 = ctx.R3;                  // mov r4, r3
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F38, true); // b 0x2093f38
            goto loc_02093F38;
        loc_02093F26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F20, 0x00000004, true);
            // prologue
            Recomp.NoteBlock(ctx, 0x02093F26);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02093F26);

            // Reads the next byte and advances R5 before the test. A zero byte continues the row;
            // a nonzero byte returns 0 with R5 already past it.
            ctx.R0 = Memory.Read8(ctx.R5);        // ldrb r0, [r5]
            ctx.R5 = ctx.R5 + 0x00000001;         // add r5, #0x1
            {
                var lhs = ctx.R0;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((ctx.Z)) // b.eq 0x2093f32
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F32, true);
                goto loc_02093F32;
            }
            // The row held a nonzero byte, so R0 returns 0.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02093F20, 0x00000002, true);
            uint __cond_flag_02093F2E = 0x00000000; // mov r0, #0x0
            ctx.N = (__cond_flag_02093F2E & 0x80000000u) != 0;
            ctx.Z = __cond_flag_02093F2E == 0;
            ctx.R0 = __cond_flag_02093F2E;
            // epilogue
            {
                __pushSP = ctx.R13;
                __pushAddr = __pushSP;
                ctx.R4 = Memory.Read32(__pushAddr + 0); ctx.R5 = Memory.Read32(__pushAddr + 4); ctx.R6 = Memory.Read32(__pushAddr + 8); uint __tail_14 = Memory.Read32(__pushAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, false);
                ctx.R13 = __pushSP + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tail_14, (__tail_14 & 1) != 0);
                if ((__tail_14 & ~1u) == __RETURN_SENTINEL)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                switch (__tail_14 & ~1u)
                {
                    case 0x02093F1C: goto loc_02093F1C;
                    case 0x02093F20: goto loc_02093F20;
                    case 0x02093F26: goto loc_02093F26;
                    case 0x02093F32: goto loc_02093F32;
                    case 0x02093F38: goto loc_02093F38;
                    case 0x02093F44: goto loc_02093F44;
                    default: if ((__tail_14 & ~1u) >= 0x02093EE2 && (__tail_14 & ~1u) <= 0x02093F4B) throw Recomp.JumpError($"\x46\x55\x4E\x5F\x30\x32\x30\x39\x33\x45\x45\x30", 0x02093F30, __tail_14);
                     uint __lr_14 = ctx.R14; Recomp.IndirectJump(ctx, __tail_14); Recomp.TailJump(ctx, __lr_14, __RETURN_SENTINEL);
                     ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF); return;
                }
            }
        loc_02093F32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F20, 0x00000003, true);
            // The byte counter is decremented and sign-extended from 16 bits, so it stays within
            // halfword range.
            ctx.R0 = ctx.R4 - 0x00000001;         // sub r0, r4, #0x1
            ctx.R0 = ctx.R0 << 16;                // lsl r0, r0, #0x10
            ctx.R4 = unchecked((uint)((int)ctx.R0 >> 16)); // asr r4, r0, #0x10
        loc_02093F38:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F20, 0x00000002, true);
            // Only Z is updated by this test, and a counter of 0 ends the row. A per-row count of
            // 0 skips every inner loop, so once the quick tests pass the scan returns 1.
            uint r4ptr = ctx.R4;
            ctx.Z = ((r4ptr) == 0x00000000);
            if ((!ctx.Z)) // b.ne 0x2093f26
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F26, true);
                goto loc_02093F26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F20, 0x00000002, true) + CPUTiming.FetchCycles(0x02093F40, 0x00000002, true);
            // Row done: R1 moves down one 0xA0-byte row, and the remaining row count in R2 is
            // decremented and sign-extended from 16 bits.
            ctx.R0 = ctx.R2 - 0x00000001;         // sub r0, r2, #0x1
            ctx.R0 = ctx.R0 << 16;                // lsl r0, r0, #0x10
            ctx.R1 = ctx.R1 + 0x000000A0;         // add r1, #0xa0
            ctx.R2 = unchecked((uint)((int)ctx.R0 >> 16)); // asr r2, r0, #0x10
        loc_02093F44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F40, 0x00000002, true);
            {
                // Rows remain while R2 is nonzero, and a row count of 0 at the first test returns
                // 1 straight away. Example: 3 rows run the inner loop with R2 = 3, 2 and 1, then
                // stop at 0.
                var lhs = ctx.R2;
            uint rhs = 0x00000000;
            var result = lhs - rhs;
                ctx.Z = result == 0x00000000;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs) ^ (rhs)) & ((lhs) ^ (result))) >= 0x80000000;
            }
            if ((!ctx.Z)) // b.ne 0x2093f20
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F20, true);
                goto loc_02093F20;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02093F40, 0x00000002, true);
            // Every byte in the block was zero, so R0 returns 1. N and Z are updated from that
            // value.
            uint __cond_flag_02093F48 = 0x00000001; // mov r0, #0x1
            ctx.N = (__cond_flag_02093F48 & 0x80000000u) != 0;
            ctx.Z = __cond_flag_02093F48 == 0;
            ctx.R0 = __cond_flag_02093F48;
            // epilogue
            {
                __pushSP = ctx.R13;
                __pushAddr = __pushSP;
                ctx.R4 = Memory.Read32(__pushAddr + 0); ctx.R5 = Memory.Read32(__pushAddr + 4); ctx.R6 = Memory.Read32(__pushAddr + 8); uint __tail_14 = Memory.Read32(__pushAddr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__pushAddr, 4, false);
                ctx.R13 = __pushSP + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tail_14, (__tail_14 & 1) != 0);
                // Same return-and-dispatch sequence as the earlier epilogues, with its own error
                // site address.
                if ((__tail_14 & ~1u) == __RETURN_SENTINEL)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                switch (__tail_14 & ~1u)
                {
                    case 0x02093F1C: goto loc_02093F1C;
                    case 0x02093F20: goto loc_02093F20;
                    case 0x02093F26: goto loc_02093F26;
                    case 0x02093F32: goto loc_02093F32;
                    case 0x02093F38: goto loc_02093F38;
                    case 0x02093F44: goto loc_02093F44;
                    default: if ((__tail_14 & ~1u) >= 0x02093EE2 && (__tail_14 & ~1u) <= 0x02093F4B) throw Recomp.JumpError($"\x46\x55\x4E\x5F\x30\x32\x30\x39\x33\x45\x45\x30", 0x02093F4A, __tail_14);
                     uint __lr_14 = ctx.R14; Recomp.IndirectJump(ctx, __tail_14); Recomp.TailJump(ctx, __lr_14, __RETURN_SENTINEL);
                     ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF); return;
                }
            }
        }
    }
}
