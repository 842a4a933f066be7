/*
 * Two routines decode a variable-length integer of one to four bytes from the byte pointer in R0,
 * store the 32-bit result at the address in R1, and advance R0 past the bytes consumed. The low
 * bits of the first byte choose the length: bit 0 clear gives one byte, then bit 1 clear two
 * bytes, bit 2 clear three bytes, and otherwise four. The remaining high bits of the first byte
 * form the top of the value, and each following byte is appended below it, most significant first.
 * FUN_02019DA0 sign-extends the first byte and shifts it arithmetically, while FUN_02019E00
 * zero-extends it and shifts it logically. Both push R4 and R5 at entry, pop them on each of four
 * exits, and return through R14, resuming at one of their own labels if the link points there.
 */
using System;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;

#nullable disable
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Signed decoder. A first byte of 0xFE has bit 0 clear, so it is a one-byte value: as a
        /// signed byte it is -2, and -2 &gt;&gt; 1 stores 0xFFFFFFFF at R1 while R0 advances by 1.
        /// </summary>
        public static void FUN_02019DA0(RecompContext ctx)
        {
            NoteEntry(0x02019DA0);
            // Captured before any work, with the Thumb bit cleared, so each exit can tell a plain
            // return from a link that now points somewhere else.
            var return_addr = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume enters at the matching label instead, skipping the push and the
            // event check. The emulated stack, R0, R1, R4 and R5 must then already hold what the
            // interrupted path left there.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02019DB6))
                    goto RESUME_0x02019DB6;
                if (TakePendingResume(0x02019DCC))
                    goto RESUME_0x02019DCC;
                if (TakePendingResume(0x02019DE6))
                    goto RESUME_0x02019DE6;
            }
            // Charges the fetch cost of the entry block. Pending events are checked only here, not
            // on the resume paths.
            Scheduler.Cycles += FetchCycles(0x02019DA0, 6, true);
            NoteBlock(ctx, 0x02019DA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02019DA0);
            // The push stores R4 at SP-8 and R5 at SP-4, then lowers SP by 8. SequentialSaving
            // refunds part of the cost because the two stores form one burst.
            var var_8_o = ctx.R13;
            var var_8 = var_8_o - 8;
            Write32(var_8 + 0, ctx.R4);
            Write32(var_8 + 4, ctx.R5);
            Scheduler.Cycles -= SequentialSaving(var_8, 2, true);
            ctx.R13 = var_8_o - 8;
            ctx.R2 = 0;
            // The sbyte cast sign-extends the first byte, so 0x80 and above become negative. R5
            // keeps this flag byte for every later path.
            ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
            ctx.R2 = 1;
            { ctx.Z = ((ctx.R2 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019DB6, true); goto RESUME_0x02019DB6; } }  // bne 0x02019db6
            // One-byte path, taken when bit 0 of the flag byte is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019DA0, 5, true);
            // The arithmetic shift drops the flag bit but keeps the sign. For example, 0x06 yields
            // 3 and 0xFE yields 0xFFFFFFFF.
            ctx.R2 = (uint)((int)ctx.R5 >> 1);
            // The destination always receives a full 32-bit word, whatever the encoded length.
            Memory.Write32(ctx.R1, ctx.R2);
            {
                // Flags are set as a Thumb ADDS would set them. V is set only when both operands
                // share a sign that the result lacks, and C is set when the sum wraps past
                // 0xFFFFFFFF.
                var var_first = ctx.R0;
                var var_second = 1u;
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                // The pop reads R4 and R5 back from the slots the prologue wrote, raises SP by 8,
                // and branches to R14.
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                // A link that differs from the entry return address is dispatched. If it is one of
                // this body's resume labels, execution jumps there directly. If it is any other
                // address inside the body, an error is thrown. Any other target goes through
                // IndirectJump and then TailJump toward the original return address.
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019DB6: goto RESUME_0x02019DB6;
                        case 0x02019DCC: goto RESUME_0x02019DCC;
                        case 0x02019DE6: goto RESUME_0x02019DE6;
                    }
                    // The unsigned subtraction makes this a single compare. Links from 0x02019DA2
                    // up to 0x02019DFD count as inside the body, and anything below 0x02019DA2
                    // wraps to a large value and fails the test.
                    if ((branch & ~1u) - 0x02019DA2u < 92u)
                        throw JumpError("FUN_02019DA0", 0x02019DB4, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                // Sets CPSR bit 5 from the low bit of R14, so returning to an odd address leaves
                // the CPU in Thumb state and an even one in ARM state.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Reached when bit 0 of the flag byte is set. The second byte is read before bit 1 is
            // tested because the longer paths need it too.
            RESUME_0x02019DB6:
            Scheduler.Cycles += FetchCycles(0x02019DA0, 4, true);
            ctx.R2 = 2;
            // The second byte is zero-extended and kept in R4. It becomes bits 8 to 15 here, and a
            // higher byte on longer paths.
            ctx.R4 = Memory.Read8(ctx.R0 + 1);
            { ctx.Z = ((ctx.R2 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019DCC, true); goto RESUME_0x02019DCC; } }  // bne 0x02019dcc
            // Two-byte path, taken when bit 1 is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019DA0, 1, true) + FetchCycles(0x02019DC0, 6, true);
            // The flag byte shifted right by 2 becomes the high part. For example, a first byte of
            // 0x05 and a second byte of 0x20 give (1 << 8) | 0x20 = 0x120. A first byte of 0xFD
            // gives 0xFFFFFF00 | second byte.
            ctx.R2 = (uint)((int)ctx.R5 >> 2);
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 2u;
                // R0 advances past both bytes consumed.
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019DB6: goto RESUME_0x02019DB6;
                        case 0x02019DCC: goto RESUME_0x02019DCC;
                        case 0x02019DE6: goto RESUME_0x02019DE6;
                    }
                    // The same dispatch as the one-byte exit. Only the address reported in the
                    // error differs.
                    if ((branch & ~1u) - 0x02019DA2u < 92u)
                        throw JumpError("FUN_02019DA0", 0x02019DCA, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Reached when bits 0 and 1 are both set. The third byte is loaded into R2 before bit
            // 2 decides between three and four bytes.
            RESUME_0x02019DCC:
            Scheduler.Cycles += FetchCycles(0x02019DC0, 4, true);
            ctx.R3 = 4;
            ctx.R2 = Memory.Read8(ctx.R0 + 2);
            { ctx.Z = ((ctx.R3 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019DE6, true); goto RESUME_0x02019DE6; } }  // bne 0x02019de6
            // Three-byte path, taken when bit 2 is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019DC0, 6, true) + FetchCycles(0x02019DE0, 3, true);
            // Builds (flag >> 3) << 16 | second << 8 | third. R5 is overwritten here because this
            // path no longer needs the flag byte.
            ctx.R3 = (uint)((int)ctx.R5 >> 3);
            ctx.R5 = ctx.R3 << 16;
            ctx.R3 = ctx.R4 << 8;
            ctx.R3 = ctx.R3 | ctx.R5;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 3u;
                // R0 advances by 3.
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019DB6: goto RESUME_0x02019DB6;
                        case 0x02019DCC: goto RESUME_0x02019DCC;
                        case 0x02019DE6: goto RESUME_0x02019DE6;
                    }
                    if ((branch & ~1u) - 0x02019DA2u < 92u)
                        throw JumpError("FUN_02019DA0", 0x02019DE4, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Four-byte path, taken when bits 0, 1 and 2 are all set. The flag byte is still
            // shifted by 3, not 4, so its bit 3 lands in bit 24 of the result.
            RESUME_0x02019DE6:
            Scheduler.Cycles += 1 + FetchCycles(0x02019DE0, 12, true);
            // Builds (flag >> 3) << 24 | second << 16 | third << 8 | fourth. For example, bytes
            // 0x0F 0x12 0x34 0x56 give 1 << 24 | 0x123456 = 0x01123456.
            ctx.R5 = (uint)((int)ctx.R5 >> 3);
            ctx.R3 = Memory.Read8(ctx.R0 + 3);
            ctx.R5 = ctx.R5 << 24;
            ctx.R4 = ctx.R4 << 16;
            ctx.R2 = ctx.R2 << 8;
            ctx.R4 = ctx.R4 | ctx.R5;
            ctx.R2 = ctx.R2 | ctx.R4;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 4u;
                // R0 advances by 4, the longest encoding.
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019DB6: goto RESUME_0x02019DB6;
                        case 0x02019DCC: goto RESUME_0x02019DCC;
                        case 0x02019DE6: goto RESUME_0x02019DE6;
                    }
                    if ((branch & ~1u) - 0x02019DA2u < 92u)
                        throw JumpError("FUN_02019DA0", 0x02019DFC, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
        /// <summary>
        /// Unsigned decoder. It follows the same steps as FUN_02019DA0 but zero-extends the flag
        /// byte and uses logical shifts. A first byte of 0xFE therefore stores 0x7F rather than
        /// 0xFFFFFFFF, and the high bits of the result are never filled with ones.
        /// </summary>
        public static void FUN_02019E00(RecompContext ctx)
        {
            NoteEntry(0x02019E00);
            // Captured at entry so each exit can tell a normal return from a redirected link.
            var return_addr = ctx.R14 & 0xFFFFFFFEu;
            // A pending resume jumps straight to the matching label, skipping the push and the
            // event check.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02019E14))
                    goto RESUME_0x02019E14;
                if (TakePendingResume(0x02019E2A))
                    goto RESUME_0x02019E2A;
                if (TakePendingResume(0x02019E44))
                    goto RESUME_0x02019E44;
            }
            // Only the entry block checks for pending scheduler events.
            Scheduler.Cycles += FetchCycles(0x02019E00, 5, true);
            NoteBlock(ctx, 0x02019E00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02019E00);
            // Saves R4 and R5 below SP as one burst of two stores before they are used as scratch
            // registers.
            var var_8_o = ctx.R13;
            var var_8 = var_8_o - 8;
            Write32(var_8 + 0, ctx.R4);
            Write32(var_8 + 4, ctx.R5);
            Scheduler.Cycles -= SequentialSaving(var_8, 2, true);
            ctx.R13 = var_8_o - 8;
            // Zero-extended, so the flag byte stays within 0 to 255 in R5.
            ctx.R5 = Memory.Read8(ctx.R0);  // always aligned
            ctx.R2 = 1;
            { ctx.Z = ((ctx.R2 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019E14, true); goto RESUME_0x02019E14; } }  // bne 0x02019e14
            // One-byte path, taken when bit 0 is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019E00, 5, true);
            // The logical shift drops the flag bit, giving values from 0 to 127.
            ctx.R2 = ctx.R5 >> 1;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 1u;
                var var_result = var_first + var_second;
                // Flags are set as a Thumb ADDS on the pointer would set them.
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                // Restores R4 and R5 from the prologue slots before returning through R14.
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019E14: goto RESUME_0x02019E14;
                        case 0x02019E2A: goto RESUME_0x02019E2A;
                        case 0x02019E44: goto RESUME_0x02019E44;
                    }
                    // Links from 0x02019E02 up to 0x02019E5B fall inside this body but are not
                    // resume labels, so an error is thrown for them.
                    if ((branch & ~1u) - 0x02019E02u < 90u)
                        throw JumpError("FUN_02019E00", 0x02019E12, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                // Mirrors the low bit of R14 into the CPSR Thumb bit for the state after return.
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Bit 0 is set, so at least two bytes are used. The second byte is loaded into R4 for
            // all longer paths.
            RESUME_0x02019E14:
            Scheduler.Cycles += FetchCycles(0x02019E00, 4, true);
            ctx.R2 = 2;
            ctx.R4 = Memory.Read8(ctx.R0 + 1);
            { ctx.Z = ((ctx.R2 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019E2A, true); goto RESUME_0x02019E2A; } }  // bne 0x02019e2a
            // Two-byte path, taken when bit 1 is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019E00, 2, true) + FetchCycles(0x02019E20, 5, true);
            // For example, a first byte of 0xFD with a second byte of 0x10 gives (0x3F << 8) |
            // 0x10 = 0x3F10, where the signed decoder would give 0xFFFFFF10.
            ctx.R2 = ctx.R5 >> 2;
            ctx.R2 = ctx.R2 << 8;
            ctx.R2 = ctx.R2 | ctx.R4;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 2u;
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019E14: goto RESUME_0x02019E14;
                        case 0x02019E2A: goto RESUME_0x02019E2A;
                        case 0x02019E44: goto RESUME_0x02019E44;
                    }
                    if ((branch & ~1u) - 0x02019E02u < 90u)
                        throw JumpError("FUN_02019E00", 0x02019E28, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Bits 0 and 1 are set. The third byte goes into R2 ahead of the bit 2 test.
            RESUME_0x02019E2A:
            Scheduler.Cycles += FetchCycles(0x02019E20, 4, true);
            ctx.R3 = 4;
            ctx.R2 = Memory.Read8(ctx.R0 + 2);
            { ctx.Z = ((ctx.R3 & ctx.R5) == 0); if (!ctx.Z) { Scheduler.Cycles += JumpCycles(0x02019E44, true); goto RESUME_0x02019E44; } }  // bne 0x02019e44
            // Three-byte path, taken when bit 2 is clear.
            Scheduler.Cycles += 1 + FetchCycles(0x02019E20, 7, true) + FetchCycles(0x02019E40, 2, true);
            // Builds (flag >> 3) << 16 | second << 8 | third. The result fits in 21 bits because
            // the flag byte contributes at most 5 bits.
            ctx.R3 = ctx.R5 >> 3;
            ctx.R5 = ctx.R3 << 16;
            ctx.R3 = ctx.R4 << 8;
            ctx.R3 = ctx.R3 | ctx.R5;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 3u;
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019E14: goto RESUME_0x02019E14;
                        case 0x02019E2A: goto RESUME_0x02019E2A;
                        case 0x02019E44: goto RESUME_0x02019E44;
                    }
                    if ((branch & ~1u) - 0x02019E02u < 90u)
                        throw JumpError("FUN_02019E00", 0x02019E42, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
            // Four-byte path, taken when bits 0 to 2 are all set. The value still keeps flag bits
            // 3 to 7 as its top 5 bits.
            RESUME_0x02019E44:
            Scheduler.Cycles += 1 + FetchCycles(0x02019E40, 12, true);
            // Builds (flag >> 3) << 24 | second << 16 | third << 8 | fourth. The result is at most
            // 0x1FFFFFFF because the flag byte contributes only 5 bits.
            ctx.R5 = ctx.R5 >> 3;
            ctx.R3 = Memory.Read8(ctx.R0 + 3);
            ctx.R5 = ctx.R5 << 24;
            ctx.R4 = ctx.R4 << 16;
            ctx.R2 = ctx.R2 << 8;
            ctx.R4 = ctx.R4 | ctx.R5;
            ctx.R2 = ctx.R2 | ctx.R4;
            ctx.R2 = ctx.R2 | ctx.R3;
            Memory.Write32(ctx.R1, ctx.R2);
            {
                var var_first = ctx.R0;
                var var_second = 4u;
                // R0 advances by 4.
                var var_result = var_first + var_second;
                ctx.N = (int)var_result < 0; ctx.Z = var_result == 0;
                ctx.C = var_result < var_first; ctx.V = (int)((var_first ^ var_result) & (var_second ^ var_result)) < 0;
                ctx.R0 = var_result;
            }
            {
                var var_pop_o = ctx.R13;
                var var_pop = var_pop_o;
                ctx.R4 = Memory.Read32(var_pop + 0);
                ctx.R5 = Memory.Read32(var_pop + 4);
                Scheduler.Cycles -= SequentialSaving(var_pop, 2, false);
                ctx.R13 = var_pop_o + 8;
                var branch = ctx.R14;
                Scheduler.Cycles += JumpCycles(branch, (branch & 1) != 0);
                if ((branch & ~1u) != return_addr)
                {
                    switch (branch & ~1u)
                    {
                        case 0x02019E14: goto RESUME_0x02019E14;
                        case 0x02019E2A: goto RESUME_0x02019E2A;
                        case 0x02019E44: goto RESUME_0x02019E44;
                    }
                    // Same in-body check as the other exits. The reported address identifies this
                    // exit.
                    if ((branch & ~1u) - 0x02019E02u < 90u)
                        throw JumpError("FUN_02019E00", 0x02019E5A, branch);  // label in middle of handled-block
                    var link = ctx.R14;
                    IndirectJump(ctx, branch);
                    TailJump(ctx, link, return_addr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((ctx.R14 & 0x1u) << 5), 0xFF);
                return;
            }
        }
    }
}
