/*
 * Two Thumb routines that run on guest registers in ctx and a guest stack in Memory. The first
 * finds an entry in a table inside the object in R0, using the index in R1. It feeds pairs of that
 * entry's words to FUN_01FFAE1C and FUN_01FFAEE8, then writes their results and three flag bits
 * into the record at R3. The second fills the record at R0: it copies a header word and byte,
 * calls FUN_01FF979C over a halfword area, then walks every table entry of the object in R1. For
 * each entry it asks FUN_0201E94C for a slot and writes the entry's index into that slot. Both
 * charge cycles to Scheduler as they go, can be entered part way through at a pending resume
 * label, and can stop early after a call while an unwind is in progress.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is an object whose table starts at offset 8, R1 is the table index, R2 is handed
            /// unchanged to every helper as its fourth argument, and R3 is the record being filled.
            /// The caller's R4-R7 are saved on the guest stack and restored before return.
            /// </summary>
            public static void FUN_01FFAFAC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x01FFAFACu);
                // The caller's return address without its Thumb bit. The epilogue compares the
                // popped address with it to tell a normal return from a jump somewhere else.
                uint __lr_on_return = ctx.R14 & ~(uint)1;
                // When a resume is pending at one of this routine's block or call-return
                // addresses, control jumps straight to that label and skips the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x01FFAFCEu)) goto L0;
                    if (Recomp.TakePendingResume(0x01FFAFD0u)) goto L1;
                    if (Recomp.TakePendingResume(0x01FFAFDEu)) goto L2;
                    if (Recomp.TakePendingResume(0x01FFAFECu)) goto L3;
                    if (Recomp.TakePendingResume(0x01FFAFFCu)) goto L4;
                    if (Recomp.TakePendingResume(0x01FFB006u)) goto L5;
                    if (Recomp.TakePendingResume(0x01FFB012u)) goto L6;
                    if (Recomp.TakePendingResume(0x01FFB020u)) goto L7;
                    if (Recomp.TakePendingResume(0x01FFB02Au)) goto L8;
                    if (Recomp.TakePendingResume(0x01FFB036u)) goto L9;
                    if (Recomp.TakePendingResume(0x01FFB044u)) goto L10;
                    if (Recomp.TakePendingResume(0x01FFB058u)) goto L11;
                    if (Recomp.TakePendingResume(0x01FFB062u)) goto L12;
                }
                // Charges the block's cycles first, then lets scheduler events run once the count
                // reaches NextEvent.
                Scheduler.Cycles += 7;
                Recomp.NoteBlock(ctx, 0x01FFAFACu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FFAFACu);
                var __old_sp = ctx.R13;
                // Guest push of R4-R7 and LR as five words with R4 lowest, so the epilogue's loads
                // at offsets 0 to 16 restore them in the same order.
                var __sp = __old_sp - 20u;
                Memory.Write32(__sp, ctx.R4);
                Memory.Write32(__sp + 4u, ctx.R5);
                Memory.Write32(__sp + 8u, ctx.R6);
                Memory.Write32(__sp + 12u, ctx.R7);
                Memory.Write32(__sp + 16u, ctx.R14);
                // Five stores to consecutive words cost less than five separate ones; CPUTiming
                // reports the saving, which is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 5, true);
                ctx.R13 = __old_sp - 20u;
                // Twelve bytes of locals: [sp] keeps the incoming R2, while [sp+4] and [sp+8] keep
                // helper results.
                ctx.R13 -= 12u;
                ctx.R7 = ctx.R0;
                ctx.R5 = ctx.R3;
                Memory.Write32(ctx.R13, ctx.R2);
                { var _isum = ctx.R0 + 8u; ctx.Z = _isum == 0u; ctx.R0 = _isum; }
                if (ctx.Z) {
                    Scheduler.Cycles += 2; // 3 - 1 taken
                } else {
                    Scheduler.Cycles += 3;
                    ctx.R2 = Memory.Read8(ctx.R7 + 9u);
                    { var _x = ctx.R1; var _y = ctx.R2; ctx.C = (_x >= _y); }
                    if (ctx.C) {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                    } else {
                        Scheduler.Cycles += 7;
                        // Entry address = table + offset (halfword at object+14) + 4 + index *
                        // stride, where stride is the halfword found at table+offset. Example:
                        // object 0x1000, offset 0x20, stride 0x28, index 2: table 0x1008, plus
                        // 0x20 plus 4 gives 0x102C, plus 2*0x28 gives 0x107C.
                        ctx.R3 = Loads.Halfword(ctx.R7 + 14u);
                        ctx.R2 = ctx.R0 + ctx.R3;
                        ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R3);
                        { var _x = ctx.R2; var _y = 4u; var _r = (uint)((long)_x + (long)_y); ctx.R2 = _r; }
                        { ctx.R1 = (uint)((long)ctx.R0 * (long)ctx.R1); }
                        { ctx.R6 = ctx.R2 + ctx.R1; }
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        goto L1;
                    }
                }
                L0:
                Scheduler.Cycles += 1;
                ctx.R6 = 0u;
                L1:
                Scheduler.Cycles += 7;
                // First of four calls to FUN_01FFAE1C. Each passes the object in R0, two entry
                // words in R1 and R2, and the saved incoming R2 in R3. This call uses entry words
                // 24 and 28, and its result is kept at [sp+8].
                ctx.R1 = Loads.Word(ctx.R6 + 24u);
                ctx.R2 = Loads.Word(ctx.R6 + 28u);
                ctx.R3 = Loads.Word(ctx.R13);
                // An add of zero that sets flags; it copies the object from R7 into R0 as the
                // first argument.
                var _v = ctx.R7; { var _x = _v; var _y = 0u; var _r = (uint)((long)_x + (long)_y); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; ctx.R0 = _r; }
                // R4 holds the record's flag word from here until the single store at L12. The
                // branches below only set or clear bits 0, 1 and 2 of it.
                ctx.R4 = Loads.Word(ctx.R5);
                Scheduler.Cycles += 2; // 9 - 7 taken
                // The return address has bit 0 set to mark a Thumb return. The active-call push
                // and the check after the call let an unwind either leave here or resume at the
                // matching label.
                ctx.R14 = 0x01FFAFDFu;
                Recomp.PushActiveCall(0x01FFAFDEu);
                Funcs.FUN_01FFAE1C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this call's return address, the
                // routine returns at once without writing the flag word.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFAFDEu)) return;
                L2:
                Scheduler.Cycles += 7;
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R6 + 32u);
                ctx.R2 = Loads.Word(ctx.R6 + 36u);
                ctx.R3 = Loads.Word(ctx.R13);
                var _w = ctx.R7; { var _x = _w; var _y = 0u; var _r = (uint)((long)_x + (long)_y); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; ctx.R0 = _r; }
                Scheduler.Cycles += 2; // 9 - 7 taken
                ctx.R14 = 0x01FFAFEDu;
                Recomp.PushActiveCall(0x01FFAFECu);
                Funcs.FUN_01FFAE1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFAFECu)) return;
                L3:
                Scheduler.Cycles += 3;
                // Pair from entry words 24/28 and 32/36: the first result comes from [sp+8], the
                // second is in R0. Both zero sets bit 2 and leaves the record untouched. Anything
                // else clears bit 2 and stores the first result at record+36 and the second at
                // record+40.
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                { var _x = ctx.R1; ctx.Z = _x == 0; }
                if (!ctx.Z) {
                    Scheduler.Cycles += 2; // 5 - 3 taken
                } else {
                    Scheduler.Cycles += 2; // 5 - 3 taken
                    { var _x = ctx.R0; ctx.Z = _x == 0; }
                    if (!ctx.Z) {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                    } else {
                        Scheduler.Cycles += 3;
                        ctx.R0 = 4u;
                        ctx.R4 = ctx.R4 | ctx.R0;
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        goto L5;
                    }
                }
                L4:
                Scheduler.Cycles += 5;
                ctx.R1 = 4u;
                ctx.R4 = ctx.R4 & ~ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                Memory.Write32(ctx.R5 + 40u, ctx.R0);
                Memory.Write32(ctx.R5 + 36u, ctx.R1);
                L5:
                Scheduler.Cycles += 6;
                ctx.R1 = Loads.Word(ctx.R6 + 16u);
                ctx.R2 = Loads.Word(ctx.R6 + 20u);
                ctx.R3 = Loads.Word(ctx.R13);
                var _u = ctx.R7; { var _x = _u; var _y = 0u; var _r = (uint)((long)_x + (long)_y); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; ctx.R0 = _r; }
                Scheduler.Cycles += 2; // 9 - 7 taken
                ctx.R14 = 0x01FFB013u;
                Recomp.PushActiveCall(0x01FFB012u);
                // Single call to FUN_01FFAEE8 on entry words 16 and 20. Its 32-bit result is
                // compared with 1 << 28.
                Funcs.FUN_01FFAEE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFB012u)) return;
                L6:
                Scheduler.Cycles += 4;
                ctx.R1 = 1u;
                ctx.R1 = ctx.R1 << 28;
                { var _x = ctx.R0; var _y = ctx.R1; var _r = (uint)((long)_x - (long)_y); ctx.Z = _r == 0; }
                // A result of exactly 0x10000000 sets bit 1 and stores nothing. Any other result
                // clears bit 1 and is split: low half to record+32, high half to record+34.
                // Example: 0x00200010 stores 0x0010 and 0x0020.
                if (!ctx.Z) {
                    Scheduler.Cycles += 2; // 5 - 3 taken
                } else {
                    Scheduler.Cycles += 3;
                    ctx.R0 = 2u;
                    ctx.R4 = ctx.R4 | ctx.R0;
                    Scheduler.Cycles += 2; // 5 - 3 taken
                    goto L8;
                }
                L7:
                Scheduler.Cycles += 5;
                Memory.Write16(ctx.R5 + 32u, (ushort)(ctx.R0));
                ctx.R0 = ctx.R0 >> 16;
                Memory.Write16(ctx.R5 + 34u, (ushort)(ctx.R0));
                ctx.R0 = 2u;
                ctx.R4 = ctx.R4 & ~ctx.R0;
                L8:
                Scheduler.Cycles += 6;
                // Second pair of FUN_01FFAE1C calls: entry words 0/4, with the result kept at
                // [sp+4], then words 8/12, with the result left in R0.
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R2 = Loads.Word(ctx.R6 + 4u);
                ctx.R3 = Loads.Word(ctx.R13);
                var _t = ctx.R7; { var _x = _t; var _y = 0u; var _r = (uint)((long)_x + (long)_y); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; ctx.R0 = _r; }
                Scheduler.Cycles += 2; // 9 - 7 taken
                ctx.R14 = 0x01FFB037u;
                Recomp.PushActiveCall(0x01FFB036u);
                Funcs.FUN_01FFAE1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFB036u)) return;
                L9:
                Scheduler.Cycles += 7;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R6 + 8u);
                ctx.R2 = Loads.Word(ctx.R6 + 12u);
                ctx.R3 = Loads.Word(ctx.R13);
                var _s = ctx.R7; { var _x = _s; var _y = 0u; var _r = (uint)((long)_x + (long)_y); ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; ctx.R0 = _r; }
                Scheduler.Cycles += 2; // 9 - 7 taken
                ctx.R14 = 0x01FFB045u;
                Recomp.PushActiveCall(0x01FFB044u);
                Funcs.FUN_01FFAE1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFB044u)) return;
                L10:
                Scheduler.Cycles += 5;
                // If both results equal 0x1000, bit 0 is set and the stores are skipped. Otherwise
                // bit 0 is cleared, the first result goes to record+24 and the second to
                // record+28.
                ctx.R2 = 1u;
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                ctx.R2 = ctx.R2 << 12;
                { var _x = ctx.R1; var _y = ctx.R2; var _r = (uint)((long)_x - (long)_y); ctx.Z = _r == 0; ctx.C = (_x >= _y); ctx.V = (((_x ^ _y) & (_x ^ _r)) >> 31) != 0; }
                if (!ctx.Z) {
                    Scheduler.Cycles += 2; // 5 - 3 taken
                } else {
                    Scheduler.Cycles += 2; // 5 - 3 taken
                    { var _x = ctx.R0; var _y = ctx.R2; var _r = (uint)((long)_x - (long)_y); ctx.Z = _r == 0; ctx.C = (_x >= _y); ctx.V = (((_x ^ _y) & (_x ^ _r)) >> 31) != 0; }
                    if (!ctx.Z) {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                    } else {
                        Scheduler.Cycles += 3;
                        ctx.R0 = 1u;
                        { var _res = (uint)(ctx.R4 | ctx.R0); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.R4 = _res; }
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        goto L12;
                    }
                }
                L11:
                Scheduler.Cycles += 5;
                ctx.R1 = 1u;
                { var _res = (uint)(ctx.R4 & ~ctx.R1); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.R4 = _res; }
                ctx.R1 = Loads.Word(ctx.R13 + 4u);
                Memory.Write32(ctx.R5 + 28u, ctx.R0);
                Memory.Write32(ctx.R5 + 24u, ctx.R1);
                L12:
                Scheduler.Cycles += 4;
                // The flag word is written once, after all three decisions. The stack then drops
                // the 12 local bytes and pops the five saved words.
                Memory.Write32(ctx.R5, ctx.R4);
                ctx.R13 = ctx.R13 + 12u;
                var __old = ctx.R13;
                var __addr = __old;
                ctx.R4 = Memory.Read32((uint)__addr);
                ctx.R5 = Memory.Read32((uint)(__addr + 4));
                ctx.R6 = Memory.Read32((uint)(__addr + 8));
                ctx.R7 = Memory.Read32((uint)(__addr + 12));
                var __ret = Memory.Read32((uint)(__addr + 16));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 5, false);
                ctx.R13 = __old + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                // Normal case: the popped address equals the caller's LR and the routine finishes.
                // Any other address is matched against this routine's own labels.
                if ((__ret & (~(uint)1)) == __lr_on_return) goto __func_done;
                var _jmp = __ret & (~(uint)1);
                switch (_jmp) {
                    case 0x01FFAFCEu: goto L0;
                    case 0x01FFAFD0u: goto L1;
                    case 0x01FFAFFCu: goto L4;
                    case 0x01FFB006u: goto L5;
                    case 0x01FFB020u: goto L7;
                    case 0x01FFB02Au: goto L8;
                    case 0x01FFB058u: goto L11;
                    case 0x01FFB062u: goto L12;
                    default: goto FUNC_ERROR;
                }
                FUNC_ERROR: {
                    // A target inside this routine's address range with no matching label raises
                    // JumpError. A target outside that range goes through IndirectJump, then
                    // TailJump with the current and entry return addresses.
                    if ((_jmp >= 0x01FFAFAEu) && (_jmp <= 0x01FFB067u)) throw Recomp.JumpError("FUN_01FFAFAC", 0x01FFB066u, __ret);
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret);
                    Recomp.TailJump(ctx, __lr, __lr_on_return);
                }
                __func_done: ;
                // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address
                // as the routine leaves it.
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1 << 5)) | (__ret & 1) << 5, 0xFF); return;
            }

            /// <summary>
            /// R0 is the record to fill, R1 an object with a table at offset 8 and an entry count
            /// byte at offset 9, and R2 a second object or 0. The caller's R3-R7 and LR are pushed.
            /// </summary>
            public static void FUN_01FFB068(RecompContext ctx)
            {
                Recomp.NoteEntry(0x01FFB068u);
                uint __lr_on_return = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x01FFB07Cu)) goto L0;
                    if (Recomp.TakePendingResume(0x01FFB07Eu)) goto L1;
                    if (Recomp.TakePendingResume(0x01FFB098u)) goto L2;
                    if (Recomp.TakePendingResume(0x01FFB0A2u)) goto L3;
                    if (Recomp.TakePendingResume(0x01FFB0BAu)) goto L4;
                    if (Recomp.TakePendingResume(0x01FFB0BCu)) goto L5;
                    if (Recomp.TakePendingResume(0x01FFB0C6u)) goto L6;
                    if (Recomp.TakePendingResume(0x01FFB0C8u)) goto L7;
                    if (Recomp.TakePendingResume(0x01FFB0CCu)) goto L8;
                    if (Recomp.TakePendingResume(0x01FFB0DEu)) goto L9;
                    if (Recomp.TakePendingResume(0x01FFB0E6u)) goto L10;
                }
                Scheduler.Cycles += 5;
                Recomp.NoteBlock(ctx, 0x01FFB068u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FFB068u);
                var __old_sp = ctx.R13;
                var __sp = __old_sp - 24u;
                Memory.Write32(__sp, ctx.R3);
                Memory.Write32(__sp + 4u, ctx.R4);
                Memory.Write32(__sp + 8u, ctx.R5);
                Memory.Write32(__sp + 12u, ctx.R6);
                Memory.Write32(__sp + 16u, ctx.R7);
                Memory.Write32(__sp + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, true);
                ctx.R13 = __old_sp - 24u;
                ctx.R5 = ctx.R1;
                // This overwrites the slot that held the caller's R3, so the epilogue restores R3
                // holding the incoming R0.
                Memory.Write32(ctx.R13, ctx.R0);
                // R6 becomes R2 plus the word at R2+8. It is 0 when R2 is 0 or when that word is
                // 0.
                ctx.Z = ctx.R2 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 2; // 3 - 1 taken
                } else {
                    Scheduler.Cycles += 3;
                    ctx.R0 = Loads.Word(ctx.R2 + 8u);
                    ctx.Z = ctx.R0 == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                    } else {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        { ctx.R6 = (uint)((long)ctx.R2 + ctx.R0); }
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        goto L1;
                    }
                }
                L0:
                Scheduler.Cycles += 1;
                ctx.R6 = 0u;
                L1:
                Scheduler.Cycles += 14;
                // Copies the word at a fixed address to record+12 and the byte at R2+24 to
                // record+25. R4 starts here as the loop index 0.
                ctx.R0 = 34580032u;
                ctx.R4 = 0u;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                Memory.Write32(ctx.R0 + 12u, ctx.R1);
                ctx.R2 = Memory.Read8(ctx.R2 + 24u);
                ctx.R1 = Loads.Word(ctx.R13);
                Memory.Write8(ctx.R0 + 25u, (byte)ctx.R2);
                // Calls FUN_01FF979C with R0 = 0, R1 = record+26 and R2 = twice the byte from
                // R2+24. Example: a byte of 6 gives 12, the span of six halfwords starting at
                // record+26.
                ctx.R0 = 0u;
                { var _x = ctx.R1; var _y = 26u; var _r = (uint)((long)_x + (long)_y); { ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; } ctx.R1 = _r; }
                { var _res = (uint)(ctx.R2 << 1); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = ((ctx.R2 & 2147483648u) != 0); ctx.R2 = _res; }
                Scheduler.Cycles += 2; // 15 - 13 taken
                ctx.R14 = 0x01FFB099u;
                Recomp.PushActiveCall(0x01FFB098u);
                Funcs.FUN_01FF979C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFB098u)) return;
                L2:
                Scheduler.Cycles += 3;
                // A count byte of 0 at object+9 goes straight to the epilogue. After comparing
                // with 0 the carry is always set, so only Z decides.
                ctx.R0 = Memory.Read8(ctx.R5 + 9u);
                { var _x = ctx.R0; var _y = 0u; var _r = (uint)((long)_x - (long)_y); { ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = (_x >= _y); ctx.V = (((_x ^ _y) & (_x ^ _r)) >> 31) != 0; } }
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += 2; // 3 - 1 taken
                    goto L10;
                }
                Scheduler.Cycles += 2; // 4 - 2 taken
                ctx.R7 = ctx.R5;
                // R7 holds the table address (object+8) for the whole loop, while the count is
                // read from memory again on every pass.
                ctx.R7 = ctx.R7 + 8u;
                L3:
                Scheduler.Cycles += 2;
                // Each pass through the loop head charges cycles and may run scheduler events.
                Recomp.NoteBlock(ctx, 0x01FFB0A2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x01FFB0A2u);
                { var _x = ctx.R7; ctx.Z = _x == 0; }
                if (ctx.Z) {
                    Scheduler.Cycles += 2; // 4 - 2 taken
                } else {
                    Scheduler.Cycles += 3;
                    ctx.R0 = Memory.Read8(ctx.R5 + 9u);
                    { var _x = ctx.R4; var _y = ctx.R0; ctx.C = (_x >= _y); }
                    if (ctx.C) {
                        Scheduler.Cycles += 2; // 5 - 3 taken
                    } else {
                        Scheduler.Cycles += 7;
                        // Entry address = table + halfword at object+14 + halfword two bytes past
                        // that point + index * 16. Example: table 0x2008, offset 0x10, halfword at
                        // 0x201A equal to 0x30, index 3: 0x2018 + 0x30 + 0x30 = 0x2078.
                        ctx.R0 = Loads.Halfword(ctx.R5 + 14u);
                        ctx.R1 = ctx.R7 + ctx.R0;
                        ctx.R0 = Loads.Halfword((uint)(ctx.R1 + 2));
                        ctx.R1 = ctx.R1 + ctx.R0;
                        ctx.R0 = ctx.R4 << 4;
                        ctx.R1 = ctx.R1 + ctx.R0;
                        Scheduler.Cycles += 2; // 5 - 3 taken
                        goto L5;
                    }
                }
                L4:
                Scheduler.Cycles += 1;
                // Entry address 0 when the table address is 0 or the index is not below the count.
                ctx.R1 = 0u;
                L5:
                Scheduler.Cycles += 2;
                // With no second object the lookup result is -1. Otherwise FUN_0201E94C gets R6+4
                // in R0 and the entry address in R1, and its R0 is the result.
                ctx.Z = ctx.R6 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += 2; // 4 - 2 taken
                    goto L7;
                }
                Scheduler.Cycles += 3;
                { var _x = ctx.R6; var _y = 4u; var _r = (uint)((long)_x + (long)_y); { ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _x; ctx.V = (((_x ^ _r) & (_y ^ _r)) >> 31) != 0; } ctx.R0 = _r; }
                // The call's cost comes from JumpCycles for that fixed Thumb target rather than
                // from a flat count.
                Scheduler.Cycles += CPUTiming.JumpCycles(33679692u, true);
                ctx.R14 = 0x01FFB0C7u;
                Recomp.PushActiveCall(0x01FFB0C6u);
                Funcs.FUN_0201E94C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FFB0C6u)) return;
                L6:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += 2; // 5 - 3 taken
                goto L8;
                L7:
                Scheduler.Cycles += 2; // 4 - 2 taken
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                // N != V after comparing with 0 means the result is negative as a signed value, so
                // -1 writes nothing. A result r of 0 or more stores 0x100 | index at record + 26 +
                // 2*r. Example: index 5 and r = 3 write 0x105 at record+32.
                L8:
                Scheduler.Cycles += 2;
                { var _x = ctx.R0; var _y = 0u; var _r = (uint)((long)_x - (long)_y); { ctx.N = (int)_r < 0; { ctx.V = (((_x ^ _y) & (_x ^ _r)) >> 31) != 0; } } }
                { var _lhs = (ctx.N); var _rhs = (ctx.V); if (_lhs != _rhs) { Scheduler.Cycles += 2; /* 4 - 2 taken */ } else { Scheduler.Cycles += 7; ctx.R1 = 1u; ctx.R2 = ctx.R0 << 1;                            ctx.R0 = Loads.Word(ctx.R13); 
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = ctx.R1 | ctx.R4;
                ctx.R0 = ctx.R0 + ctx.R2;
                Memory.Write16(ctx.R0 + 26u, (ushort)(ctx.R1));
                 } }
                L9:
                Scheduler.Cycles += 4;
                ctx.R0 = Memory.Read8(ctx.R5 + 9u);
                // The index is incremented and compared, unsigned, with the count read again from
                // object+9. The loop continues while the index is below the count.
                ctx.R4 = (uint)((long)ctx.R4 + 1L);
                { var _x = ctx.R4; var _y = ctx.R0; var _r = (uint)((long)_x - (long)_y); { ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = (_x >= _y); { ctx.V = (((_x ^ _y) & (_x ^ _r)) >> 31) != 0; } } }
                if (!ctx.C) {
                    Scheduler.Cycles += 2; // 4 - 2 taken
                    goto L3;
                }
                L10:
                Scheduler.Cycles += 2; // 4 - 2 taken
                var __old = ctx.R13;
                var __addr = __old;
                // Pops in push order, so R3 receives the incoming R0 stored at [sp], not the
                // caller's R3.
                ctx.R3 = Memory.Read32((uint)__addr);
                ctx.R4 = Memory.Read32((uint)(__addr + 4));
                ctx.R5 = Memory.Read32((uint)(__addr + 8));
                ctx.R6 = Memory.Read32((uint)(__addr + 12));
                ctx.R7 = Memory.Read32((uint)(__addr + 16));
                var __ret = Memory.Read32((uint)(__addr + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr, 6, false);
                ctx.R13 = __old + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0);
                if ((__ret & (~(uint)1)) == __lr_on_return) goto __func_done;
                var _jmp = __ret & (~(uint)1);
                switch (_jmp) {
                    case 0x01FFB07Cu: goto L0;
                    case 0x01FFB07Eu: goto L1;
                    case 0x01FFB0A2u: goto L3;
                    case 0x01FFB0BAu: goto L4;
                    case 0x01FFB0BCu: goto L5;
                    case 0x01FFB0C8u: goto L7;
                    case 0x01FFB0CCu: goto L8;
                    case 0x01FFB0DEu: goto L9;
                    case 0x01FFB0E6u: goto L10;
                    default: goto FUNC_ERROR;
                }
                FUNC_ERROR: {
                    // Same rule as the first routine: an unknown target inside this routine's own
                    // range raises JumpError, and a target outside it is handed to IndirectJump
                    // and TailJump.
                    if ((_jmp >= 0x01FFB06Au) && (_jmp <= 0x01FFB0EBu)) throw Recomp.JumpError("FUN_01FFB068", 0x01FFB0E6u, __ret);
                    var __lr = ctx.R14;
                    Recomp.IndirectJump(ctx, __ret);
                    Recomp.TailJump(ctx, __lr, __lr_on_return);
                }
                __func_done: ;
                ctx.WriteCPSR((ctx.CPSR & ~((uint)1 << 5)) | (__ret & 1) << 5, 0xFF); return;
            }
        }
    }
}
