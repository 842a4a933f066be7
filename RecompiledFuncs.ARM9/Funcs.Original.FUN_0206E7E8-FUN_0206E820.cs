/*
 * Two emulated Thumb routines run on a RecompContext register file, add cycle costs to
 * Scheduler.Cycles, and read and write emulated memory through Memory and Loads. FUN_0206E7E8
 * tests a flag bit in the object addressed by R0. It then either calls a function pointer reached
 * through that object or stores a scaled value, read through R1, into the object. FUN_0206E820
 * scales a value the same way, walks a byte table to use it up, calls FUN_0206E914 and updates
 * several halfword fields of the object. Both push registers on the emulated stack at entry and
 * pop them at every exit, where the popped return address chooses between a plain return, a local
 * label, an error or an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Tests bit 3 of the halfword at R0+0xe9c. When it is set, R0 becomes the word at R0+0xa8
        /// and is passed to the function whose address is stored at offset 0x64 of the structure
        /// that word points to; the callee's result is left in place at return. When it is clear,
        /// the word at R1 is divided by 4096, rounding toward zero, and its low 16 bits are stored
        /// at R0+0xe92.
        /// </summary>
        public static void FUN_0206E7E8(RecompContext ctx) {
            Recomp.NoteEntry(0x0206e7e8);
            // Return address with the Thumb bit dropped; each exit compares the popped address
            // against it to tell a plain return from any other jump.
            var _callerLr = ctx.R14 & ~1u;
            // With a resume pending, execution re-enters at the matching label and skips the
            // prologue; these four addresses are the same ones the exit switches accept.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206e7fe)) goto l_0206e7fe;
                if (Recomp.TakePendingResume(0x0206e800)) goto l_0206e800;
                if (Recomp.TakePendingResume(0x0206e80e)) goto l_0206e80e;
                if (Recomp.TakePendingResume(0x0206e810)) goto l_0206e810;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e7e0, 6, true);
            Recomp.NoteBlock(ctx, 0x0206e7e8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e7e8);
            {
                // R3 and R14 are stored as an 8-byte pair below the stack pointer; both exits pop
                // the same layout, so the frame size here and there must match.
                uint _sp = ctx.R13;
                uint _c = _sp - 8;
                Memory.Write32(_c + 0x0, ctx.R3);
                Memory.Write32(_c + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_c, 2, true);
                ctx.R13 = _sp - 8;
            }
            // Charges a word read at 0x0206e818 for the constant placed in R2 next; the constant
            // itself is assigned directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e818);
            ctx.R2 = 0x00000e9c;
            ctx.R2 = Loads.Halfword(ctx.R0 + ctx.R2);
            // Shifting left by 28 and then right by 31 isolates bit 3 of the halfword: 0x0008 <<
            // 28 is 0x80000000, and >> 31 gives 1, so Z is clear and the call path is taken.
            ctx.R2 <<= 28;
            {
                var _t = ctx.R2 >> 31;
                ctx.Z = _t == 0; ctx.R2 = _t;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e800, true);
                goto l_0206e800;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e7e0, 5, true);
                {
                    // R0 becomes the object pointer plus 0xa8; after the load below, R0 holds the
                    // word found there, which is the callee's first argument.
                    uint _a = ctx.R0;
                    uint _b = 0x000000a8;
                    uint _r = _a + _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                    ctx.R0 = _r;
                }
                ctx.R0 = Loads.Word(ctx.R0);
                // Two-level lookup: the word at R0 points to a structure whose word at offset 0x64
                // is the call target.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 0x64);
                {
                    uint _b = ctx.R2;
                    // Bit 0 of the link value is set, so the callee returns in Thumb state to
                    // l_0206e7fe.
                    ctx.R14 = 0x0206e7ff;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_b, (_b & 1u) != 0);
                    // The target is resolved at run time from the loaded address. If an unwind is
                    // in progress afterwards and cannot resume at l_0206e7fe, the function returns
                    // at once without popping its frame.
                    Recomp.LookupFunc(_b)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e7fe)) return;
                }
            }
            l_0206e7fe:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e7e0, 1, true);
            uint _t0;
            {
                uint _c = ctx.R13;
                ctx.R3 = Memory.Read32(_c);
                _t0 = Memory.Read32(_c + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_c, 2, false);
                ctx.R13 = _c + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
                // A popped address other than the caller's goes to a local label if it names one.
                // Any other address inside this function is an error, and an address outside it
                // gets an indirect jump followed by a tail return to the caller.
                if ((_t0 & ~1u) != _callerLr) {
                    switch (_t0 & ~1u) {
                        case 0x0206e7fe: goto l_0206e7fe;
                        case 0x0206e800: goto l_0206e800;
                        case 0x0206e80e: goto l_0206e80e;
                        case 0x0206e810: goto l_0206e810;
                        default: {
                            // Unsigned subtraction folds the range test into one compare.
                            // Addresses from 0x0206e7ea to 0x0206e81f give 0 to 53, and anything
                            // below the start wraps to a huge value and fails. The entry
                            // 0x0206e7e8 itself lies outside the range.
                            if ((_t0 & ~1u) - 0x0206e7eau < 54u) throw Recomp.JumpError("FUN_0206E7E8", 0x0206e7fe, _t0);
                            var _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _t0);
                            Recomp.TailJump(ctx, _ret, _callerLr);
                            break;
                        }
                    }
                }
            }
            // CPSR bit 5, the Thumb state flag, is taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t0 & 0x00000001u) << 5), 0xff);
            return;
            l_0206e800:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e800, 3, true);
            // The word at R1 is treated as signed; comparing it with zero sets only N and V, and N
            // equal to V means zero or positive.
            ctx.R1 = Loads.Word(ctx.R1);
            {
                var _a = ctx.R1;
                uint _b = 0;
                var _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e80e, true);
            }
            else {
                // Negative values are negated, shifted right by 12 and negated again, so the
                // division by 4096 rounds toward zero. For example, -5000 becomes 5000, then 1,
                // then -1, whereas a plain arithmetic shift of -5000 would give -2.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e800, 4, true);
                {
                    var _v = ctx.R1;
                    _v = (uint)(0 - _v);
                    _v = (uint)((int)_v >> 12);
                    ctx.R1 = _v;
                }
                {
                    uint _a = 0;
                    var _b = ctx.R1;
                    var _r = _a - _b;
                    ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
                    ctx.R2 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e810, true);
                goto l_0206e810;
            }
            l_0206e80e:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e800, 1, true);
            {
                // Non-negative values are shifted right by 12 directly: 8192 gives 2 and 4095
                // gives 0. C takes bit 11, the last bit shifted out.
                var _v = (uint)((int)ctx.R1 >> 12);
                ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.C = (ctx.R1 & 0x00000800) != 0;
                ctx.R2 = _v;
            }
            l_0206e810:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e800, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e81c);
            ctx.R1 = 0x00000e92;
            // Only the low 16 bits of the quotient are stored before the frame is popped.
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
            {
                uint _c = ctx.R13;
                ctx.R3 = Memory.Read32(_c);
                _t0 = Memory.Read32(_c + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_c, 2, false);
                ctx.R13 = _c + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
                if ((_t0 & ~1u) != _callerLr) {
                    switch (_t0 & ~1u) {
                        case 0x0206e7fe: goto l_0206e7fe;
                        case 0x0206e800: goto l_0206e800;
                        case 0x0206e80e: goto l_0206e80e;
                        case 0x0206e810: goto l_0206e810;
                        default: {
                            // Same range test as the first exit, but the error reports 0x0206e814
                            // as the location of this second exit.
                            if ((_t0 & ~1u) - 0x0206e7eau < 54u) throw Recomp.JumpError("FUN_0206E7E8", 0x0206e814, _t0);
                            var _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _t0);
                            Recomp.TailJump(ctx, _ret, _callerLr);
                            break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t0 & 0x00000001u) << 5), 0xff);
        }

        /// <summary>
        /// Divides the signed word at R1 by 4096, rounding toward zero, and keeps the result as a
        /// signed 16-bit budget in R4. It then counts how many 4-byte entries of a byte table can
        /// be taken from that budget; the table pointer is at R5+0xb8 and the entry count is in the
        /// table's byte 1. The count is stored at R5+0xb4. Finally it calls FUN_0206E914 with
        /// values from the object and updates the halfwords at 0xb0, 0xb2, 0xb4 and 0xb6 and the
        /// word at 0x60. The object pointer arrives in R0 and is kept in R5 throughout.
        /// </summary>
        public static void FUN_0206E820(RecompContext ctx) {
            Recomp.NoteEntry(0x0206e820);
            var _callerLr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0206e838)) goto l_0206e838;
                if (Recomp.TakePendingResume(0x0206e83a)) goto l_0206e83a;
                if (Recomp.TakePendingResume(0x0206e864)) goto l_0206e864;
                if (Recomp.TakePendingResume(0x0206e876)) goto l_0206e876;
                if (Recomp.TakePendingResume(0x0206e886)) goto l_0206e886;
                if (Recomp.TakePendingResume(0x0206e8ac)) goto l_0206e8ac;
                if (Recomp.TakePendingResume(0x0206e8ca)) goto l_0206e8ca;
                if (Recomp.TakePendingResume(0x0206e8d2)) goto l_0206e8d2;
                if (Recomp.TakePendingResume(0x0206e8e0)) goto l_0206e8e0;
                if (Recomp.TakePendingResume(0x0206e90a)) goto l_0206e90a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e820, 8, true);
            Recomp.NoteBlock(ctx, 0x0206e820);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e820);
            {
                // Saves R3 to R7 and R14 (24 bytes), then reserves 16 more bytes. Offsets 0, 4 and
                // 8 hold the stack arguments for FUN_0206E914, and offset 0xc is a local word. The
                // exit releases the 16 bytes before popping, so the two adjustments must stay
                // paired.
                uint _sp = ctx.R13;
                uint _c = _sp - 24;
                Memory.Write32(_c + 0x0, ctx.R3);
                Memory.Write32(_c + 0x4, ctx.R4);
                Memory.Write32(_c + 0x8, ctx.R5);
                Memory.Write32(_c + 0xc, ctx.R6);
                Memory.Write32(_c + 0x10, ctx.R7);
                Memory.Write32(_c + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_c, 6, true);
                ctx.R13 = _sp - 24;
                ctx.R13 = ctx.R13 - 16;
            }
            ctx.R5 = ctx.R0;
            ctx.R0 = 0x00000000;
            // The local word at SP+0xc starts at zero; its address is passed to FUN_0206E914, and
            // its value later decides whether R5+0x60 is filled.
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1);
            {
                var _a = ctx.R0;
                uint _b = 0;
                var _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e838, true);
            }
            else {
                // Same round-toward-zero division by 4096 as in FUN_0206E7E8, with a negation on
                // each side of the shift.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e820, 4, true);
                {
                    var _v = ctx.R0;
                    _v = (uint)(0 - _v);
                    _v = (uint)((int)_v >> 12);
                    _v = (uint)(0 - _v);
                    ctx.R0 = _v;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e83a, true);
                goto l_0206e83a;
            }
            l_0206e838:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e820, 1, true);
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            l_0206e83a:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e820, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e840, 16, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e860, 2, true);
            // Keeps the low 16 bits of the quotient as a signed value: 0x00012345 keeps 0x2345
            // (9029), and 0x00018000 keeps 0x8000, which gives -32768.
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xbc;
            // R7, R3 and R2 take the words at R5+0xbc, R5+0xac and R5+0xb8. R2 is the table
            // pointer for the loop, and all three become arguments of FUN_0206E914.
            ctx.R7 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xac;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb8;
            ctx.R1 = ctx.R5;
            ctx.R2 = Loads.Word(ctx.R0);
            // The counter halfword at R5+0xb4 and the halfword at R5+0xb0 are cleared before the
            // loop; R1 is left pointing at the counter for the increment in the loop body.
            ctx.R0 = 0x00000000;
            ctx.R1 = ctx.R1 + 0xb4;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xb0;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 0xb4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e876, true);
            goto l_0206e876;
            // Loop body: subtracts the byte at offset 6 of entry R6 from the budget, truncates to
            // signed 16 bits again and increments the counter. For example, a budget of 10 with
            // entry bytes 4, 4 and 4 and a count of 3 gives 6, then 2, then -2, with the counter
            // ending at 3.
            l_0206e864:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e860, 9, true);
            Recomp.NoteBlock(ctx, 0x0206e864);
            // Events are checked on every pass, so a long walk still lets the scheduler run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206e864);
            ctx.R0 = ctx.R6 << 2;
            ctx.R0 = ctx.R2 + ctx.R0;
            ctx.R0 = Memory.Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R4 - ctx.R0;
            ctx.R0 = ctx.R0 << 16;
            ctx.R4 = (uint)((int)ctx.R0 >> 16);
            ctx.R0 = Loads.Halfword(ctx.R1);
            ctx.R0 = ctx.R0 + 0x1;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            l_0206e876:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e860, 2, true);
            {
                var _a = ctx.R4;
                uint _b = 0;
                var _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }
            // Z set, or N different from V, means the budget is zero or negative, and the walk
            // ends.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e886, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e860, 3, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e880, 3, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb4;
                // The counter is re-read from memory on each pass and compared, signed, with the
                // entry count; the body runs only while the counter is below it.
                ctx.R6 = Loads.Halfword(ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R2 + 1);
                {
                    var _a = ctx.R6;
                    var _b = ctx.R0;
                    var _r = _a - _b;
                    ctx.N = (int)_r < 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e864, true);
                    goto l_0206e864;
                }
            }
            l_0206e886:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e880, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb4;
            // If the counter does not exceed the entry count, FUN_0206E914 is called. Otherwise
            // 0xb4 is set to 0xffff, the halfwords at 0xb0 and 0xb6 and the local word are zeroed,
            // and the call is skipped.
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R2 + 1);
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e8ac, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e880, 7, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8a0, 6, true);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e910);
                ctx.R1 = 0x0000ffff;
                ctx.R0 = ctx.R0 + 0xb4;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0x00000000;
                ctx.R0 = ctx.R0 + 0xb0;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xb6;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Memory.Write32(ctx.R13 + 0xc, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e8d2, true);
                goto l_0206e8d2;
            }
            l_0206e8ac:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8a0, 10, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8c0, 5, true);
            // Builds three stack arguments: SP+0 gets R5+0xb0, SP+4 gets R5+0xb6, and SP+8 gets
            // the address of the local word at SP+0xc. The register arguments are R0 = table
            // pointer, R1 = word from 0xac, R2 = word from 0xbc and R3 = R5+0xb4.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb0;
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb6;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R0 = ctx.R13 + 0xc;
            ctx.R1 = ctx.R3;
            ctx.R3 = ctx.R5;
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            ctx.R0 = ctx.R2;
            ctx.R2 = ctx.R7;
            {
                var _a = ctx.R3;
                uint _b = 0x000000b4;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                ctx.R3 = _r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e914, true);
            ctx.R14 = 0x0206e8cb;
            {
                // If an unwind is in progress after the call and it cannot resume at l_0206e8ca,
                // the function returns with its frame still on the stack.
                Recomp.PushActiveCall(0x0206e8ca);
                Funcs.FUN_0206E914(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206e8ca)) return;
            }
            l_0206e8ca:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8c0, 4, true);
            // Stores the negated remaining budget at R5+0xb0, so a budget left at -2 stores 2.
            // This relies on the callee keeping R4 and R5, as the ARM procedure call standard
            // requires.
            ctx.R0 = ctx.R5;
            ctx.R1 = (uint)(0 - ctx.R4);
            ctx.R0 = ctx.R0 + 0xb0;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            l_0206e8d2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8c0, 3, true);
            // The local word is copied to R5+0x60 only when that field is zero and the local is
            // non-zero, so an existing non-zero value is never overwritten here.
            ctx.R0 = Loads.Word(ctx.R5 + 0x60);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e8e0, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8c0, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0xc);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e8e0, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8c0, 1, true);
                    Memory.Write32(ctx.R5 + 0x60, ctx.R0);
                }
            }
            l_0206e8e0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8e0, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0xb4;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Charges a word read at 0x0206e910 for the 0xffff constant, the same charge made on
            // the path that sets 0xb4 to 0xffff.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206e910);
            ctx.R0 = 0x0000ffff;
            {
                var _a = ctx.R1;
                var _b = ctx.R0;
                var _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r)) < 0);
            }
            // The halfwords at 0xb2, 0xb4 and 0xb0 are cleared only when the counter holds 0xffff
            // and bit 1 of the halfword at R5+0xc0 is set; if either test fails, control goes
            // straight to the exit.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e90a, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8e0, 6, true);
                ctx.R0 = ctx.R5;
                {
                    var _a = ctx.R0;
                    uint _b = 0x000000c0;
                    uint _r = _a + _b;
                    ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                    ctx.R0 = _r;
                }
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Shifting left by 30 and then right by 31 extracts bit 1: 0x0002 gives 1, and
                // 0x0001 gives 0.
                ctx.R0 = ctx.R0 << 30;
                {
                    var _t = ctx.R0 >> 31;
                    ctx.N = (int)_t < 0; ctx.Z = _t == 0; ctx.C = (ctx.R0 & 0x40000000) != 0;
                    ctx.R0 = _t;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206e90a, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e8e0, 4, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x0206e900, 5, true);
                    ctx.R0 = ctx.R5;
                    ctx.R1 = 0x00000000;
                    ctx.R0 = ctx.R0 + 0xb2;
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    // R0 is computed before R5 is advanced by 0xb0, so the two stores land at 0xb4
                    // and 0xb0; R5 is restored from the stack at the exit.
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0xb4;
                    {
                        var _a = ctx.R5;
                        uint _b = 0x000000b0;
                        uint _r = _a + _b;
                        ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0);
                        ctx.R5 = _r;
                    }
                    Memory.Write16(ctx.R0, (ushort)ctx.R1);
                    Memory.Write16(ctx.R5, (ushort)ctx.R1);
                }
            }
            l_0206e90a:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206e900, 2, true);
            uint _t0;
            {
                // The local space is released first, so the pop reads the six saved words at the
                // offsets where the prologue wrote them.
                ctx.R13 = ctx.R13 + 16;
                uint _c = ctx.R13;
                ctx.R3 = Memory.Read32(_c);
                ctx.R4 = Memory.Read32(_c + 0x4);
                ctx.R5 = Memory.Read32(_c + 0x8);
                ctx.R6 = Memory.Read32(_c + 0xc);
                ctx.R7 = Memory.Read32(_c + 0x10);
                _t0 = Memory.Read32(_c + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_c, 6, false);
                ctx.R13 = _c + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
                if ((_t0 & ~1u) != _callerLr) {
                    switch (_t0 & ~1u) {
                        case 0x0206e838: goto l_0206e838;
                        case 0x0206e83a: goto l_0206e83a;
                        case 0x0206e864: goto l_0206e864;
                        case 0x0206e876: goto l_0206e876;
                        case 0x0206e886: goto l_0206e886;
                        case 0x0206e8ac: goto l_0206e8ac;
                        case 0x0206e8d2: goto l_0206e8d2;
                        case 0x0206e8e0: goto l_0206e8e0;
                        case 0x0206e90a: goto l_0206e90a;
                        default: {
                            // 0x0206e822 + 242 is 0x0206e914, the start of the called routine, so
                            // a popped address in that span that is not a known label is an error.
                            if ((_t0 & ~1u) - 0x0206e822u < 242u) throw Recomp.JumpError("FUN_0206E820", 0x0206e90c, _t0);
                            var _ret = ctx.R14;
                            Recomp.IndirectJump(ctx, _t0);
                            Recomp.TailJump(ctx, _ret, _callerLr);
                            break;
                        }
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_t0 & 0x00000001u) << 5), 0xff);
        }
    }
}
