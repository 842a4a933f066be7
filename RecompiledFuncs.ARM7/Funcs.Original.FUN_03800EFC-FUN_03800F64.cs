/*
 * Carries out short ARM7 Thumb routines on a shared RecompContext. Each block performs the
 * instruction named in the comment above it, charges Scheduler.Cycles, and runs due events once
 * the count reaches Scheduler.NextEvent. FUN_03800EFC returns in R0 an address derived from a word
 * read through the pointer stored at 58724140, or 0 when that word is 0. FUN_03800F30,
 * static_1_03800F38 and FUN_03800F50 together scan 32 entries of 64 bytes at R2 for one whose
 * first byte has bit 0 clear; they set that bit and return its index, or return -1. F30 pushes R4
 * and the link, and whichever of F50 or static_1_03800F58 ends the scan pops them. FUN_03800F64
 * uses R2 and a byte jump table to pick one of four updates to bit 2 of the byte at R0, and may
 * then call FUN_038005A4 and FUN_038005E8.
 */
namespace RecompiledFuncs.ARM7;
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Stores;
using static LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns in R0 one of three values. It is 0 when R3, the word loaded through the pointer
        /// at 58724140, is 0. It is R3 + 32 + 36 * byte[R0 + 1] + 2 * R1 when R1 is below 16, and
        /// R3 + 608 + 2 * (R1 - 16) otherwise. It touches no stack and returns through R14.
        /// </summary>
        public static void FUN_03800EFC(RecompContext ctx) {
            NoteEntry(58724092);
            // Masking bit 0 off the link gives the address this call should return to; any other
            // return address found later is handled as a jump instead of a return.
            uint return_target = ctx.R14 & ~1u;

            // 03800EFC: push        {r3,lr}
            if (HasPendingResume) {
                // A pending resume enters the body at a label past the cycle charge and event
                // check, so registers must already hold what that label expects.
                if (TakePendingResume(58724104)) goto L_03800F0E;
                if (TakePendingResume(58724124)) goto L_03800F34;
            }
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 58724092);
            // Events run only once the cycle count, including this block's cost, reaches the
            // scheduler's deadline.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724092);
            // 03800EFE: ldr         r2,[0x03800f50] ; [03800f50]=38700EF4h
            ctx.R2 = Word(58724140);
            // 03800F00: ldr         r3,[r2,#0x0] ; [38700ef4]=038096B8h
            ctx.R3 = Word(ctx.R2);
            // 03800F02: movs        r0,#0x0
            // 03800F04: cmp         r3,r0
            {
                // Comparing with 0 leaves _rd equal to R3, so Z is set only when the loaded word
                // is 0, while C comes out true and V false for any R3.
                uint _lhs = ctx.R3;
                uint _rhs = 0;
                uint _rd = _lhs - _rhs;
                ctx.Z = (_rd == 0);
                ctx.C = (_lhs >= _rhs);
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _rd)) < 0;
            }
            // 03800F06: beq         14
            if (!ctx.Z) Scheduler.Cycles += 4;
            else {
            // The loaded word is 0: R0 becomes 0 and the function returns without reaching either
            // formula.
            Scheduler.Cycles += 4;
            // 03800F08: movs        r0,#0x0
            ctx.R0 = 0;
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
            // 03800F0A: pop
            uint return_address = ctx.R14;
            // 03800F0C: bx
            Scheduler.Cycles += JumpCycles(return_address, (return_address & 1) != 0);
            // A return address equal to the entry link falls through to a plain return. A
            // different one is dispatched by goto to known points in the body. Other addresses in
            // 58724094..58724137 throw, and anything else runs IndirectJump and then TailJump back
            // to the saved target.
            if ((return_address & ~1u) != return_target) {
                switch (return_address & ~1u) {
                case 58724104: goto L_03800F0E;
                case 58724124: goto L_03800F34;
                default:
                if ((return_address & ~1u) >= (58724094u & ~1u) && (return_address & ~1u) <= (58724094u + 43u)) {
                     throw JumpError("FUN_03800EFC", 58724102, return_address);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, return_address);
                TailJump(ctx, _link, return_target);
                break;
                }
            }
            // CPSR bit 5 is rebuilt from bit 0 of R14: 0xFFFFFFDF clears it, and an odd R14 sets
            // it back as 0x20, while an even one leaves it clear.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            }
            // Reached when the loaded word is nonzero, or by resume or return-address dispatch; R1
            // then selects which of the two offset formulas applies.
            L_03800F0E:
            Scheduler.Cycles += 4;
            // 03800F16: cmp         r1,r0
            {
                // Only N and V are updated for R1 - 16, and N != V means R1 < 16 as signed: R1 = 3
                // gives _rd = 0xFFFFFFF3 with N set and V clear, taking the else branch.
                uint _lhs = ctx.R1;
                uint _rhs = 16;
                uint _rd = _lhs - _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _rd)) < 0;
            }
            // 03800F18: ble         4
            if (ctx.N == ctx.V) Scheduler.Cycles += 4;
            else {
            // R1 below 16: the row number is the byte at R0 + 1, using R0 as it stood on entry,
            // with rows 36 bytes apart and R1 scaled by 2. Byte 2 and R1 = 3 give R3 + 32 + 72 + 6
            // = R3 + 110.
            Scheduler.Cycles += 18;
            // 03800F1A: ldrb        r2,[r0,#0x1]
            ctx.R2 = Memory.Read8(ctx.R0 + 1u);
            // 03800F1C: movs        r0,#0x24
            ctx.R0 = 36;
            // 03800F1E: adds        r3,r3,#0x20
            ctx.R3 = ctx.R3 + 32u;
            // 03800F20: muls        r0,r2,r0
            Scheduler.Cycles += Multiply(ctx.R0);
            {
                // The multiply's cycle cost is taken from R0, which is 36 at this point, before
                // the product replaces R0; the product wraps modulo 2^32.
                uint _rd = ctx.R2 * ctx.R0;
                ctx.R0 = _rd;
            }
            // 03800F22: adds        r2,r3,r0
            ctx.R2 = ctx.R3 + ctx.R0;
            // 03800F24: lsls        r0,r1,#0x1
            ctx.R0 = ctx.R1 << 1;
            // 03800F26: adds        r0,r2,r0
            {
                // This add keeps all four flags: C marks unsigned wrap (_rd < _lhs), and V marks
                // operands of equal sign whose sum has the other sign.
                uint _lhs = ctx.R2;
                uint _rhs = ctx.R0;
                uint _rd = _lhs + _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_rd < _lhs);
                ctx.V = (int)((_lhs ^ _rd) & (_rhs ^ _rd)) < 0;
                ctx.R0 = _rd;
            }
            // 03800F2A: pop
            uint return_address = ctx.R14;
            // 03800F2C: bx
            Scheduler.Cycles += JumpCycles(return_address, (return_address & 1) != 0);
            // Same return handling as the early exit, with R0 now holding the computed offset;
            // only the position reported by JumpError differs.
            if ((return_address & ~1u) != return_target) {
                switch (return_address & ~1u) {
                case 58724104: goto L_03800F0E;
                case 58724124: goto L_03800F34;
                default:
                if ((return_address & ~1u) >= (58724094u & ~1u) && (return_address & ~1u) <= (58724094u + 43u)) {
                     throw JumpError("FUN_03800EFC", 58724122, return_address);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, return_address);
                TailJump(ctx, _link, return_target);
                break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;
            }
            // R1 of 16 or more: offsets start at R3 + 608 (38 << 4), with R1 rebased by 16, so R1
            // = 20 gives R3 + 608 + 8 = R3 + 616. R3 is not advanced by 32 on this path.
            L_03800F34:
            Scheduler.Cycles += 14;
            ctx.R0 = 38;
            ctx.R0 = ctx.R0 << 4;
            // 03800F38: subs        r1,r1,#0x10
            ctx.R1 = ctx.R1 - 16;
            ctx.R2 = ctx.R3 + ctx.R0;
            // 03800F3C: lsls        r0,r1,#0x1
            ctx.R0 = ctx.R1 << 1;
            // 03800F3E: adds        r0,r2,r0
            {
                uint _lhs = ctx.R2;
                uint _rhs = ctx.R0;
                uint _rd = _lhs + _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_rd < _lhs);
                ctx.V = (int)((_lhs ^ _rd) & (_rhs ^ _rd)) < 0;
                ctx.R0 = _rd;
            }
            // 03800F42: pop
            uint return_address_1 = ctx.R14;
            // 03800F44: bx
            Scheduler.Cycles += JumpCycles(return_address_1, (return_address_1 & 1) != 0);
            // Third copy of the return dispatch; the error position passed to JumpError is the
            // only difference.
            if ((return_address_1 & ~1u) != return_target) {
                switch (return_address_1 & ~1u) {
                case 58724104: goto L_03800F0E;
                case 58724124: goto L_03800F34;
                default:
                if ((return_address_1 & ~1u) >= (58724094u & ~1u) && (return_address_1 & ~1u) <= (58724094u + 43u)) {
                     throw JumpError("FUN_03800EFC", 58724136, return_address_1);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, return_address_1);
                TailJump(ctx, _link, return_target);
                break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Saves R4 and the link on the stack, loads the table base into R2 from the word at
        /// 58724192, starts the index R0 at 0, and hands off to the loop test. The pushed pair is
        /// popped by whichever routine ends the scan, not by this one.
        /// </summary>
        public static void FUN_03800F30(RecompContext ctx) {
            NoteEntry(58724144);
            uint return_target = ctx.R14 & ~1u;

            // 03800F30: push        {r4,lr}
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 58724144);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724144);
            {
                // R4 goes to SP - 8 and the link to SP - 4, cycles are credited back for the
                // second, sequential store, and only then is SP lowered by 8.
                uint _addr = ctx.R13 - 8;
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(_addr, 2);
                ctx.R13 = ctx.R13 - 8;
            }
            // 03800F32: ldr         r2,[0x03800f88] ; [03800f88]=03800EF8h
            ctx.R2 = Word(58724192);
            // 03800F34: movs        r0,#0x0
            ctx.R0 = 0;
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
            // 03800F36: b           0x03800f50
            Scheduler.Cycles += 4;
            // The link is captured before the call so TailJump can compare it with the entry
            // target once the scan returns.
            uint return_address = ctx.R14;
            Funcs.FUN_03800F50(ctx);
            TailJump(ctx, return_address, return_target);
        }

        /// <summary>
        /// Runs one scan step. It tests bit 0 of the first byte of entry R0, with entries 64 bytes
        /// apart from R2. A clear bit is claimed and R0 is returned as the index; a set bit
        /// advances R0 and re-enters the loop test.
        /// </summary>
        public static void static_1_03800F38(RecompContext ctx) {
            NoteEntry(58724152);
            uint return_target = ctx.R14 & ~1u;

            // 03800F38: cmp         r0,#0x20
            if (!HasPendingResume || !TakePendingResume(58724174)) {
            // This block is skipped when a resume at 58724174 is accepted, and execution continues
            // at the increment below.
            Scheduler.Cycles += 12;
            NoteBlock(ctx, 58724152);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724152);
            // 03800F3A: lsls        r1,r0,#0x6
            ctx.R1 = ctx.R0 << 6;
            // 03800F3C: ldrb        r4,[r2,r1]
            ctx.R4 = Memory.Read8(ctx.R2 + ctx.R1);
            // 03800F3E: lsls        r3,r4,#0x1f
            ctx.R3 = ctx.R4 << 31;
            // 03800F40: lsrs        r3,r3,#0x1f
            {
                // Shifting left then right by 31 isolates bit 0 of the byte: byte 0x45 gives R3 =
                // 1 and clear Z. C takes bit 30, which the left shift has already made 0.
                uint _val = ctx.R3 >> 31;
                ctx.Z = (_val == 0);
                ctx.C = (ctx.R3 >> 30 & 1) != 0u; // LSR carry
                ctx.R3 = _val;
            }
            // 03800F42: beq         10
            if (!ctx.Z) Scheduler.Cycles += 4;
            else {
            // Bit 0 clear: the entry is free, so it is marked by setting bit 0 and written back,
            // and R0 still holds its index as the result.
            Scheduler.Cycles += 12;
            // 03800F44: movs        r3,#0x1
            ctx.R3 = 1;
            // 03800F46: bics        r4,r3
            ctx.R4 = ctx.R4 & ~ctx.R3;
            // 03800F48: movs        r3,#0x1
            ctx.R3 = 1;
            // 03800F4A: orrs        r3,r4
            {
                uint _rd = ctx.R3 | ctx.R4;
                ctx.N = (int)(_rd) < 0; ctx.Z = (_rd == 0);
                ctx.R3 = _rd;
            }
            // 03800F4C: strb        r3,[r2,r1]
            Memory.Write8(ctx.R2 + ctx.R1, (byte)(ctx.R3));
            // 03800F4E: b           4
            Scheduler.Cycles += 4;
            // The claim path ends in static_1_03800F58, which pops the R4 and link that
            // FUN_03800F30 pushed.
            uint return_address = ctx.R14;
            Funcs.static_1_03800F58(ctx);
            TailJump(ctx, return_address, return_target);
            return;
            }
            }
            // 03800F50: adds        r0,r0,#0x1
            Scheduler.Cycles += 2;
            {
                // Bit 0 set: R0 moves to the next index and FUN_03800F50 decides whether to keep
                // scanning. Each entry checked nests two more C# calls, one here and one in the
                // loop test.
                uint _lhs = ctx.R0;
                uint _rhs = 1;
                uint _rd = _lhs + _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_rd < _lhs);
                ctx.V = (int)((_lhs ^ _rd) & (_rhs ^ _rd)) < 0;
                ctx.R0 = _rd;
            }
            // 03800F52: b           0x03800f50
            Funcs.FUN_03800F50(ctx);
        }

        /// <summary>
        /// Runs another scan step while R0 is below 32 (signed). At 32 or more it returns -1 in R0,
        /// after popping R4 and the saved link into R3 and returning through R3.
        /// </summary>
        public static void FUN_03800F50(RecompContext ctx) {
            NoteEntry(58724176);
            uint return_target = ctx.R14 & ~1u;

            // 03800F50: cmp         r0,#0x20
            Scheduler.Cycles += 4;
            NoteBlock(ctx, 58724176);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724176);
            {
                uint _lhs = ctx.R0;
                uint _rhs = 32;
                uint _rd = _lhs - _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_lhs >= _rhs);
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _rd)) < 0;
            }
            // 03800F52: blt         0x03800f38
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += 4;
                uint return_address = ctx.R14;
                Funcs.static_1_03800F38(ctx);
                TailJump(ctx, return_address, return_target);
                return;
            }
            // No free entry was found: R0 becomes ~0 = 0xFFFFFFFF, read as -1, with N set.
            Scheduler.Cycles += 14;
            // 03800F54: movs        r0,#0x0
            ctx.R0 = 0;
            // 03800F56: mvns        r0,r0
            ctx.R0 = ~ctx.R0;
            ctx.N = (int)(ctx.R0) < 0; ctx.Z = (ctx.R0 == 0);
            // 03800F58: pop
            {
                // These two pops take R4 and then the link word, so the stack must still hold the
                // pair FUN_03800F30 pushed when this exit runs.
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            {
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            // 03800F5A: bx
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // The popped link in R3 is checked against the entry target. A mismatch inside
            // 58724178..58724189 throws, and any other mismatch is taken as an indirect jump.
            if ((ctx.R3 & ~1u) != return_target) {
                if ((ctx.R3 & ~1u) >= (58724178u & ~1u) && (ctx.R3 & ~1u) <= (58724178u + 11u)) {
                     throw JumpError("FUN_03800F50", 58724188, ctx.R3);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, ctx.R3);
                TailJump(ctx, _link, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Ends a successful claim: it pops R4 and the link into R3, then returns through R3 with
        /// the same mismatch handling as the loop test.
        /// </summary>
        public static void static_1_03800F58(RecompContext ctx) {
            NoteEntry(58724184);
            uint return_target = ctx.R14 & ~1u;

            // 03800F58: pop
            Scheduler.Cycles += 10;
            NoteBlock(ctx, 58724184);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724184);
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            // 03800F5A: bx
            {
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~1u) != return_target) {
                if ((ctx.R3 & ~1u) >= (58724186u & ~1u) && (ctx.R3 & ~1u) <= (58724186u + 3u)) {
                     throw JumpError("static_1_03800F58", 58724188, ctx.R3);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, ctx.R3);
                TailJump(ctx, _link, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Changes bit 2 of the byte at R0 according to R2 (0..3), keeping the pointer in R4 across
        /// calls; R2 above 3 leaves memory untouched. Case values select clearing the bit, setting
        /// it, setting it and calling FUN_038005A4, or setting it and calling both FUN_038005A4 and
        /// FUN_038005E8.
        /// </summary>
        public static void FUN_03800F64(RecompContext ctx) {
            NoteEntry(58724196);
            uint return_target = ctx.R14 & ~1u;

            // 03800F64: push        {r4,lr}
            if (HasPendingResume) {
                // The seven resume points cover the jump-table cases, the three points that follow
                // each call (58724254, 58724270, 58724276), and the exit.
                if (TakePendingResume(58724220)) goto L_03800F7C;
                if (TakePendingResume(58724230)) goto L_03800F86;
                if (TakePendingResume(58724240)) goto L_03800F96;
                if (TakePendingResume(58724254)) goto L_03800FA4;
                if (TakePendingResume(58724256)) goto L_03800FA6;
                if (TakePendingResume(58724270)) goto L_03800FB8;
                if (TakePendingResume(58724276)) goto L_03800FC0;
            }
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 58724196);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 58724196);
            {
                uint _addr = ctx.R13 - 8;
                Memory.Write32(_addr, ctx.R4);
                Memory.Write32(_addr + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(_addr, 2);
                ctx.R13 = ctx.R13 - 8;
            }
            // 03800F66: movs        r4,r0
            ctx.R4 = ctx.R0;
            // 03800F68: cmp         r2,#0x3
            {
                // Unsigned R2 > 3 (C set and Z clear) skips straight to the pop, so R2 =
                // 0xFFFFFFFF counts as large and is rejected.
                uint _lhs = ctx.R2;
                uint _rhs = 3;
                uint _rd = _lhs - _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_lhs >= _rhs);
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _rd)) < 0;
            }
            // 03800F6A: bhi         0x03800fc0
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 4;
                goto L_03800FC0;
            }
            Scheduler.Cycles += 14;
            {
                // R2 indexes a byte table at 58724216 (58724210 + 6). The byte is sign-extended
                // through << 16 and an arithmetic >> 16, which leaves any byte value 0..255
                // unchanged.
                uint _lhs = ctx.R2;
                uint _rhs = 0;
                uint _rd = _lhs + _rhs;
                ctx.V = (int)((_lhs ^ _rd) & (_rhs ^ _rd)) < 0;
                ctx.R2 = _rd;
            }
            ctx.R2 = ctx.R2 + 58724210u;
            ctx.R2 = Memory.Read8(ctx.R2 + 6u);
            ctx.R2 = ctx.R2 << 16;
            {
                uint _val = (uint)((int)ctx.R2 >> 16);
                ctx.C = (ctx.R2 & 0x8000u) != 0u;
                ctx.R2 = _val;
            }
            // 03800F78: bx
            {
                // The target is 58724218 plus the table byte; only four targets map to labels, and
                // any other value throws SwitchError instead of jumping.
                uint _target = 58724218u + ctx.R2;
                Scheduler.Cycles += JumpCycles(_target, true);
                uint _t = _target & ~1u;
                switch (_t) {
                case 58724220: goto L_03800F7C;
                case 58724230: goto L_03800F86;
                case 58724240: goto L_03800F96;
                case 58724256: goto L_03800FA6;
                default: throw SwitchError("FUN_03800F64", 58724214, _target);
                }
            }
            // Clears bit 2 of the byte, so 0x0E becomes 0x0A, then exits.
            L_03800F7C:
            // 03800F7C: ldrb        r1,[r4,#0x0]
            Scheduler.Cycles += 12;
            ctx.R1 = Memory.Read8(ctx.R4);
            // 03800F7E: movs        r0,#0x4
            ctx.R0 = 4;
            // 03800F80: bics        r1,r0
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.N = (int)(ctx.R1) < 0; ctx.Z = (ctx.R1 == 0);
            // 03800F82: strb        r1,[r4,#0x0]
            Memory.Write8(ctx.R4, (byte)(ctx.R1));
            // 03800F84: b           0x03800fc0
            Scheduler.Cycles += 4;
            goto L_03800FC0;
            // Sets bit 2 of the byte, so 0x0A becomes 0x0E, then exits.
            L_03800F86:
            // 03800F86: ldrb        r1,[r4,#0x0]
            Scheduler.Cycles += 12;
            ctx.R1 = Memory.Read8(ctx.R4);
            // 03800F88: movs        r0,#0x4
            ctx.R0 = 4;
            // 03800F8A: orrs        r0,r1
            {
                uint _rd = ctx.R0 | ctx.R1;
                ctx.N = (int)(_rd) < 0; ctx.Z = (_rd == 0);
                ctx.R0 = _rd;
            }
            // 03800F8C: strb        r0,[r4,#0x0]
            Memory.Write8(ctx.R4, (byte)(ctx.R0));
            // 03800F8E: b           0x03800fc0
            Scheduler.Cycles += 4;
            goto L_03800FC0;
            // Sets bit 2, then calls FUN_038005A4 with R0 still equal to the byte's address, and
            // exits.
            L_03800F96:
            // 03800F96: ldrb        r3,[r4,#0x0]
            Scheduler.Cycles += 16;
            ctx.R3 = Memory.Read8(ctx.R4);
            // 03800F98: movs        r2,#0x4
            ctx.R2 = 4;
            // 03800F9A: orrs        r3,r2
            ctx.R3 = ctx.R3 | ctx.R2;
            // 03800F9C: cmp         r2,#0x5
            {
                uint _lhs = ctx.R2;
                uint _rhs = 5;
                uint _rd = _lhs - _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_lhs >= _rhs);
                ctx.V = (int)((_lhs ^ _rhs) & (_lhs ^ _rd)) < 0;
                ctx.R2 = _rd;
            }
            // 03800F9E: strb        r3,[r4,#0x0]
            Memory.Write8(ctx.R4, (byte)(ctx.R3));
            // 03800FA0: b           0x03800fc0
            Scheduler.Cycles += 4;
            // The link value is odd; in the functions shown here, bit 0 of the link becomes CPSR
            // bit 5 on return. If an unwind is in progress after the call, this function returns
            // unless a resume at this point is accepted.
            ctx.R14 = 58724255;
            LibRecomp.ARM7.Recomp.PushActiveCall(58724254);
            Funcs.FUN_038005A4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58724254)) return;
            L_03800FA4:
            // 03800FA4: b           0x03800fc0
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto L_03800FC0;
            // Sets bit 2, passes 127 in R2 to FUN_038005A4, then reloads R0 from R4 before calling
            // FUN_038005E8.
            L_03800FA6:
            // 03800FA6: ldrb        r3,[r4,#0x0]
            Scheduler.Cycles += 16;
            ctx.R3 = Memory.Read8(ctx.R4);
            // 03800FA8: movs        r2,#0x4
            ctx.R2 = 4;
            // 03800FAA: orrs        r2,r3
            ctx.R2 = ctx.R2 | ctx.R3;
            // 03800FAC: strb        r2,[r4,#0x0]
            Memory.Write8(ctx.R4, (byte)(ctx.R2));
            ctx.R2 = 127;
            ctx.N = (int)(ctx.R2) < 0; ctx.Z = (ctx.R2 == 0);
            // 03800FB0: b           0x03800fc0
            Scheduler.Cycles += 4;
            ctx.R14 = 58724271;
            LibRecomp.ARM7.Recomp.PushActiveCall(58724270);
            Funcs.FUN_038005A4(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58724270)) return;
            L_03800FB8:
            // 03800FB8: nop
            Scheduler.Cycles += 6;
            // 03800FBA: movs        r0,r4
            {
                // This move is done as an add of 0: C and V come out clear, and N and Z follow R4.
                uint _lhs = ctx.R4;
                uint _rhs = 0;
                uint _rd = _lhs + _rhs;
                ctx.N = (int)(_rd) < 0;
                ctx.Z = (_rd == 0);
                ctx.C = (_rd < _lhs);
                ctx.V = (int)((_lhs ^ _rd) & (_rhs ^ _rd)) < 0;
                ctx.R0 = _rd;
            }
            // 03800FBC: b           0x03800fe8
            Scheduler.Cycles += 4;
            ctx.R14 = 58724277;
            LibRecomp.ARM7.Recomp.PushActiveCall(58724276);
            Funcs.FUN_038005E8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(58724276)) return;
            // Common exit: pops R4 and the saved link, and keeps a copy in _popped so CPSR bit 5
            // follows the link's bit 0 even after R3 is reused.
            L_03800FC0:
            // 03800FC0: pop
            Scheduler.Cycles += 10;
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            {
                uint _addr = ctx.R13;
                ctx.R3 = Memory.Read32(_addr);
                ctx.R13 = ctx.R13 + 4;
            }
            uint _popped = ctx.R3;
            // 03800FC2: bx
            Scheduler.Cycles += JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // A mismatching return address is dispatched to points in the body, including 58724276
            // back to this exit. Other addresses in 58724198..58724283 throw, and the rest jump
            // indirectly.
            if ((ctx.R3 & ~1u) != return_target) {
                switch (ctx.R3 & ~1u) {
                case 58724220: goto L_03800F7C;
                case 58724230: goto L_03800F86;
                case 58724240: goto L_03800F96;
                case 58724256: goto L_03800FA6;
                case 58724276: goto L_03800FC0;
                default:
                if ((ctx.R3 & ~1u) >= (58724198u & ~1u) && (ctx.R3 & ~1u) <= (58724198u + 85u)) {
                     throw JumpError("FUN_03800F64", 58724280, ctx.R3);
                }
                uint _link = ctx.R14;
                IndirectJump(ctx, ctx.R3);
                TailJump(ctx, _link, return_target);
                break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_popped & 1u) << 5), 0xFF);
        }

    }

}
