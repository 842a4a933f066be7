/*
 * Reads one entry, or a blend of two neighbouring entries, from a table of signed halfwords or
 * words and writes the 32-bit result to the address passed in R0. R2 points at a header: its first
 * word holds mode flags and a limit field, and its second word, added to R3, gives the table
 * start. R1 shifted right arithmetically by 12 gives the position. Flag bit 30 selects half steps,
 * bit 31 alone selects quarter steps, neither means whole entries, and bit 29 selects halfword
 * entries over words; positions between entries are averaged or weighted 3:1, and fractional
 * positions past the limit are clamped to a direct read. Guest registers, flags and stack live in
 * ctx, each block charges Scheduler.Cycles, and every completing path ends by popping the saved
 * return address and then returning, jumping to a label in this method or dispatching the jump
 * elsewhere.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {

        /// <summary>
        /// Inputs and results all travel in ctx: R0 is the output address, R1 the position, R2 the
        /// header address and R3 the table base; R4–R6 and R13 are restored on every path that
        /// reaches an exit.
        /// </summary>
        public static void FUN_01FFA38C(RecompContext ctx) {
            // 33530764 is 0x01FFA38C written in decimal, and every decimal address in this method
            // relates to an L_0x label the same way, e.g. 33530814 is 0x01FFA3BE.
            Recomp.NoteEntry(33530764);
            uint sp;
            uint temp1;
            uint temp2;
            uint temp3;
            uint savedRegister0;
            uint savedRegister1;
            uint savedRegister2;
            uint returnPc;
            uint jumpTarget;
            uint temp4;
            uint temp5;
            uint temp6;
            // The caller's return address with the Thumb bit cleared; each exit compares the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint returnFromCallback = ctx.R14 & ~1u;
            // While the runtime resumes a suspended call chain, control re-enters at the label
            // whose address the runtime holds rather than at the top; each resumable address is
            // tried in turn.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(33530814)) goto L_0x01ffa3be;
            if (Recomp.TakePendingResume(33530818)) goto L_0x01ffa3c2;
            if (Recomp.TakePendingResume(33530822)) goto L_0x01ffa3c6;
            if (Recomp.TakePendingResume(33530838)) goto L_0x01ffa3d6;
            if (Recomp.TakePendingResume(33530856)) goto L_0x01ffa3e8;
            if (Recomp.TakePendingResume(33530860)) goto L_0x01ffa3ec;
            if (Recomp.TakePendingResume(33530888)) goto L_0x01ffa408;
            if (Recomp.TakePendingResume(33530902)) goto L_0x01ffa416;
            if (Recomp.TakePendingResume(33530922)) goto L_0x01ffa42a;
            if (Recomp.TakePendingResume(33530926)) goto L_0x01ffa42e;
            if (Recomp.TakePendingResume(33530930)) goto L_0x01ffa432;
            if (Recomp.TakePendingResume(33530956)) goto L_0x01ffa44c;
            if (Recomp.TakePendingResume(33530974)) goto L_0x01ffa45e;
            if (Recomp.TakePendingResume(33530990)) goto L_0x01ffa46e;
            }
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 33530764);
            // Events due by this point are handled before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 33530764); }
            sp = ctx.R13;
            // Pushes R4, R5, R6 and R14 as a 16-byte frame; every exit reads them back from the
            // same offsets, so this order must match theirs.
            temp1 = sp - 16;
            Memory.Write32(temp1, ctx.R4);
            Memory.Write32(temp1 + 4, ctx.R5);
            Memory.Write32(temp1 + 8, ctx.R6);
            Memory.Write32(temp1 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp1, 4, true);
            ctx.R13 = sp - 16;
            // R5 keeps the output address for the whole body because R0 is reused as scratch right
            // away.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R2 + 4);
            // The arithmetic shift drops 12 fractional bits and keeps the sign, so 0x7800 gives R6
            // = 7; a negative result later compares as a huge unsigned value.
            ctx.R6 = (uint)((int)ctx.R1 >> 12);
            temp2 = ctx.R3;
            temp3 = ctx.R0;
            // R4 is the table start, the header's second word plus R3; every entry read below
            // indexes from it.
            ctx.R4 = temp2 + temp3;
            ctx.V = (int)((temp2 ^ ctx.R4) & (temp3 ^ ctx.R4)) < 0;
            ctx.R0 = 3;
            // R1 stays the flags word until a bit 29 test has read it; the blends reuse R1 only
            // after that test.
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R0 << 30;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            // With neither bit 30 nor bit 31 set the position is a plain index, read at
            // L_0x01ffa45e.
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa45e; }
            Scheduler.Cycles += 8;
            // 536805376 is 0x1FFF0000, so after the mask and shift R0 holds flag bits 16–28 as the
            // limit; flags 0x400A0000 give R0 = 10.
            ctx.R0 = 536805376;
            ctx.R2 = 1;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R2 = ctx.R2 << 30;
            ctx.R0 = ctx.R0 >> 16;
            ctx.Z = (ctx.R2 & ctx.R1) == 0;
            // We only get here with bit 30 or 31 set, so bit 30 clear means bit 31 alone, the
            // quarter-step mode at L_0x01ffa3c6; bit 30 wins when both are set.
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa3c6; }
            Scheduler.Cycles += 3;
            ctx.R2 = 1;
            ctx.Z = (ctx.R2 & ctx.R6) == 0;
            // An even position in half-step mode lies on entry R6/2, read directly at
            // L_0x01ffa3c2.
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa3c2; }
            Scheduler.Cycles += 2;
            temp4 = ctx.R6;
            temp5 = ctx.R0;
            temp6 = temp4 - temp5;
            ctx.Z = temp6 == 0;
            ctx.C = temp4 >= temp5;
            // Carry set and not zero is an unsigned greater-than: an odd position above the limit
            // is clamped to entry (limit>>1)+1 and read directly. With limit 10 and position 11,
            // R6 becomes 6.
            if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += 3;
            ctx.R0 = ctx.R0 >> 1;
            ctx.R6 = ctx.R0 + 1;
            // V is set as the guest add would set it; nothing in this method reads it.
            ctx.V = (int)((ctx.R0 ^ ctx.R6) & (1 ^ ctx.R6)) < 0;
            Scheduler.Cycles += 2;
            goto L_0x01ffa45e;
            }
            Scheduler.Cycles += 2;
            L_0x01ffa3be:
            Scheduler.Cycles += 2;
            // An odd position within the limit gives R2 as the lower index, and L_0x01ffa432
            // averages entries R2 and R2+1; position 7 averages entries 3 and 4.
            ctx.R2 = ctx.R6 >> 1;
            Scheduler.Cycles += 2;
            goto L_0x01ffa432;
            L_0x01ffa3c2:
            Scheduler.Cycles += 2;
            // This is a logical shift on the unsigned register, so a negative position becomes a
            // large index.
            ctx.R6 = ctx.R6 >> 1;
            Scheduler.Cycles += 2;
            goto L_0x01ffa45e;
            L_0x01ffa3c6:
            Scheduler.Cycles += 3;
            // Quarter-step mode: R2 is the position mod 4, and zero means the position lies on
            // entry R6/4.
            ctx.R2 = 3;
            ctx.R2 = ctx.R2 & ctx.R6;
            ctx.Z = ctx.R2 == 0;
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa42e; }
            Scheduler.Cycles += 2;
            temp4 = ctx.R6;
            temp5 = ctx.R0;
            temp6 = temp4 - temp5;
            ctx.Z = temp6 == 0;
            ctx.C = temp4 >= temp5;
            // A non-zero remainder past the limit gives R6 = (limit>>2) + remainder, read
            // directly; limit 20 and position 23 give 5 + 3 = 8.
            if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += 3;
            ctx.R0 = ctx.R0 >> 2;
            ctx.R6 = ctx.R0 + ctx.R2;
            ctx.V = (int)((ctx.R0 ^ ctx.R6) & (ctx.R2 ^ ctx.R6)) < 0;
            Scheduler.Cycles += 2;
            goto L_0x01ffa45e;
            }
            Scheduler.Cycles += 2;
            L_0x01ffa3d6:
            Scheduler.Cycles += 3;
            ctx.R0 = 1;
            // A remainder of 2 is the midpoint and is averaged like the half-step case, via
            // L_0x01ffa42a.
            ctx.Z = (ctx.R0 & ctx.R6) == 0;
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa42a; }
            Scheduler.Cycles += 3;
            ctx.R0 = 2;
            ctx.Z = (ctx.R0 & ctx.R6) == 0;
            // A remainder of 3 sets R6 to the lower index and R2 to the upper one, so the 3:1
            // weight below favours the upper entry; position 11 gives R6 = 2, R2 = 3.
            if (!ctx.Z) {
            Scheduler.Cycles += 3;
            ctx.R6 = ctx.R6 >> 2;
            ctx.R2 = ctx.R6 + 1;
            ctx.V = (int)((ctx.R6 ^ ctx.R2) & (1 ^ ctx.R2)) < 0;
            Scheduler.Cycles += 2;
            goto L_0x01ffa3ec;
            }
            Scheduler.Cycles += 2;
            L_0x01ffa3e8:
            Scheduler.Cycles += 2;
            // A remainder of 1 sets R2 to the lower index and R6 to the upper one, so the weight
            // favours the lower entry; position 9 gives R2 = 2, R6 = 3.
            ctx.R2 = ctx.R6 >> 2;
            ctx.R6 = ctx.R2 + 1;
            ctx.V = (int)((ctx.R2 ^ ctx.R6) & (1 ^ ctx.R6)) < 0;
            L_0x01ffa3ec:
            Scheduler.Cycles += 4;
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 28;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            // Bit 29 (2<<28) selects signed halfword entries; when it is clear the word entries
            // are blended at L_0x01ffa408.
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa408; }
            Scheduler.Cycles += 11;
            // Halfword blend: (3 × entry[R2] + entry[R6]) >> 2 with an arithmetic shift, so
            // negative sums round toward minus infinity. Entries 100 and 20 give 320 >> 2 = 80.
            ctx.R0 = ctx.R2 << 1;
            ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R1 << 1;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R6 << 1;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            temp1 = ctx.R1;
            temp2 = ctx.R0;
            ctx.R0 = temp1 + temp2;
            ctx.V = (int)((temp1 ^ ctx.R0) & (temp2 ^ ctx.R0)) < 0;
            temp4 = (uint)((int)ctx.R0 >> 2);
            ctx.N = (int)temp4 < 0;
            ctx.Z = temp4 == 0;
            ctx.C = ((ctx.R0 & 2) != 0);
            ctx.R0 = temp4;
            // Each path that reaches an exit writes exactly one 32-bit word to the output address;
            // halfword results are stored sign-extended.
            Memory.Write32(ctx.R5, ctx.R0);
            // Epilogue: restores R4–R6 and the return address from the frame pushed at entry, then
            // releases its 16 bytes.
            temp3 = ctx.R13;
            savedRegister0 = temp3;
            ctx.R4 = Memory.Read32(savedRegister0);
            ctx.R5 = Memory.Read32(savedRegister0 + 4);
            ctx.R6 = Memory.Read32(savedRegister0 + 8);
            savedRegister1 = Memory.Read32(savedRegister0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedRegister0, 4, false);
            ctx.R13 = temp3 + 16;
            returnPc = savedRegister1;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            // If the popped address is not the caller's, an address inside this method jumps to
            // its label, any other address in the method's range raises JumpError, and anything
            // else goes through IndirectJump and then TailJump with the current R14.
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            // 33530766 is the entry address plus 2, and 238 bytes span the rest of the method; the
            // unsigned subtraction makes addresses below that start wrap out of range.
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530886, returnPc); }
            savedRegister2 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, savedRegister2, returnFromCallback);
            }
            // The Thumb state bit is taken from bit 0 of the popped return
            // address on the way out.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
            return;
            
            L_0x01ffa408:
            Scheduler.Cycles += 7;
            // Word blend: the entry at R2 is sign-extended into R0:R1, with the high word coming
            // from the shift by 31, and R2:R3 is set to 3 before FUN_020185C8 is called; the code
            // after the call treats R0:R1 as one 64-bit value.
            ctx.R0 = ctx.R2 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R2 = 3;
            ctx.R3 = (uint)((int)ctx.R0 >> 31);
            ctx.C = ((ctx.R0 & 1073741824) != 0);
            ctx.R1 = ctx.R3;
            ctx.R3 = 0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            // 33654216 is the callee's address 0x020185C8; R14 gets the resume point 33530902 with
            // bit 0 set, marking a Thumb return.
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 33530903;
            // The active-call record lets an unwind resume at 33530902; if unwinding is under way
            // and resuming there fails, the method returns without storing a result or restoring
            // registers.
            Recomp.PushActiveCall(33530902);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33530902)) { return; }
            L_0x01ffa416:
            Scheduler.Cycles += 11;
            // Adds entry[R6], sign-extended, to R0:R1 as a 64-bit add with carry, then keeps bits
            // 2–33 of the sum.
            ctx.R2 = ctx.R6 << 2;
            ctx.R3 = Loads.Word(ctx.R4 + ctx.R2);
            ctx.R2 = (uint)((int)ctx.R3 >> 31);
            temp1 = ctx.R0;
            temp2 = ctx.R3;
            ctx.R3 = temp1 + temp2;
            ctx.C = (ctx.R3 < temp1);
            temp3 = ctx.R1;
            savedRegister0 = ctx.R2;
            savedRegister1 = (uint)(ctx.C ? 1 : 0);
            ctx.R1 = temp3 + savedRegister0 + savedRegister1;
            ctx.V = (int)((temp3 ^ ctx.R1) & (savedRegister0 ^ ctx.R1)) < 0;
            // The top two bits of the high word are joined with the low word shifted down, giving
            // the low 32 bits of the 64-bit sum shifted right by 2.
            ctx.R0 = ctx.R1 << 30;
            ctx.R1 = ctx.R3 >> 2;
            ctx.C = ((ctx.R3 & 2) != 0);
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R5, ctx.R1);
            savedRegister2 = ctx.R13;
            temp4 = savedRegister2;
            ctx.R4 = Memory.Read32(temp4);
            ctx.R5 = Memory.Read32(temp4 + 4);
            ctx.R6 = Memory.Read32(temp4 + 8);
            temp5 = Memory.Read32(temp4 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp4, 4, false);
            ctx.R13 = savedRegister2 + 16;
            returnPc = temp5;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530920, returnPc); }
            temp6 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, temp6, returnFromCallback);
            }
            // This is the same exit sequence as the others; the copies differ only in the address
            // passed to JumpError.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
            return;
            
            L_0x01ffa42a:
            Scheduler.Cycles += 2;
            // Quarter-step midpoint: the lower index is position/4, so position 10 averages
            // entries 2 and 3.
            ctx.R2 = ctx.R6 >> 2;
            Scheduler.Cycles += 2;
            goto L_0x01ffa432;
            
            L_0x01ffa42e:
            Scheduler.Cycles += 2;
            // Quarter-step position lying on an entry: the index is position/4, read directly.
            ctx.R6 = ctx.R6 >> 2;
            Scheduler.Cycles += 2;
            goto L_0x01ffa45e;
            
            L_0x01ffa432:
            Scheduler.Cycles += 4;
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 28;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa44c; }
            Scheduler.Cycles += 10;
            // Halfword average: (entry[R2] + entry[R2+1]) >> 1, summed in 32 bits so two halfwords
            // cannot overflow; 7 and 4 give 11 >> 1 = 5.
            ctx.R0 = ctx.R2 << 1;
            ctx.R2 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R1 = ctx.R4 + ctx.R0;
            ctx.R0 = 2;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            temp1 = ctx.R2;
            temp2 = ctx.R0;
            ctx.R0 = temp1 + temp2;
            ctx.V = (int)((temp1 ^ ctx.R0) & (temp2 ^ ctx.R0)) < 0;
            temp4 = (uint)((int)ctx.R0 >> 1);
            ctx.N = (int)temp4 < 0;
            ctx.Z = temp4 == 0;
            ctx.C = ((ctx.R0 & 1) != 0);
            ctx.R0 = temp4;
            Memory.Write32(ctx.R5, ctx.R0);
            temp3 = ctx.R13;
            savedRegister0 = temp3;
            ctx.R4 = Memory.Read32(savedRegister0);
            ctx.R5 = Memory.Read32(savedRegister0 + 4);
            ctx.R6 = Memory.Read32(savedRegister0 + 8);
            savedRegister1 = Memory.Read32(savedRegister0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedRegister0, 4, false);
            ctx.R13 = temp3 + 16;
            returnPc = savedRegister1;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530954, returnPc); }
            savedRegister2 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, savedRegister2, returnFromCallback);
            }
            // Like the other exits, this leaves in the state given by bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
            return;
            
            L_0x01ffa44c:
            Scheduler.Cycles += 10;
            // The word average halves each entry before adding, (entry[R2]>>1) + (entry[R2+1]>>1),
            // so the sum stays within 32 bits but both low bits are lost; 7 and 5 give 3 + 2 = 5,
            // not 6.
            ctx.R2 = ctx.R2 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R2);
            ctx.R1 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = ctx.R4 + ctx.R2;
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            temp1 = ctx.R1;
            temp2 = ctx.R0;
            ctx.R0 = temp1 + temp2;
            // N, Z, C and V are set as the guest add sets them and stay in ctx after the store.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = (ctx.R0 < temp1);
            ctx.V = (int)((temp1 ^ ctx.R0) & (temp2 ^ ctx.R0)) < 0;
            Memory.Write32(ctx.R5, ctx.R0);
            temp3 = ctx.R13;
            savedRegister0 = temp3;
            ctx.R4 = Memory.Read32(savedRegister0);
            ctx.R5 = Memory.Read32(savedRegister0 + 4);
            ctx.R6 = Memory.Read32(savedRegister0 + 8);
            savedRegister1 = Memory.Read32(savedRegister0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedRegister0, 4, false);
            ctx.R13 = temp3 + 16;
            returnPc = savedRegister1;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530972, returnPc); }
            savedRegister2 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, savedRegister2, returnFromCallback);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
            return;
            
            // Direct read: R6 is used as the index exactly as it stands after the steps above.
            L_0x01ffa45e:
            Scheduler.Cycles += 4;
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 28;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) { Scheduler.Cycles += 2; goto L_0x01ffa46e; }
            Scheduler.Cycles += 5;
            // The halfword index is scaled by 2; C gets the bit shifted out, as the guest shift
            // sets it.
            ctx.R0 = ctx.R6 << 1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ((ctx.R6 & 2147483648) != 0);
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Memory.Write32(ctx.R5, ctx.R0);
            temp1 = ctx.R13;
            savedRegister0 = temp1;
            ctx.R4 = Memory.Read32(savedRegister0);
            ctx.R5 = Memory.Read32(savedRegister0 + 4);
            ctx.R6 = Memory.Read32(savedRegister0 + 8);
            savedRegister1 = Memory.Read32(savedRegister0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedRegister0, 4, false);
            ctx.R13 = temp1 + 16;
            returnPc = savedRegister1;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530988, returnPc); }
            savedRegister2 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, savedRegister2, returnFromCallback);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
            return;
            
            L_0x01ffa46e:
            Scheduler.Cycles += 5;
            // The word index is scaled by 4; C takes bit 30 of R6, the last bit shifted out.
            ctx.R0 = ctx.R6 << 2;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = ((ctx.R6 & 1073741824) != 0);
            // The whole word is loaded unchanged and stored as the result.
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            Memory.Write32(ctx.R5, ctx.R0);
            temp1 = ctx.R13;
            savedRegister0 = temp1;
            ctx.R4 = Memory.Read32(savedRegister0);
            ctx.R5 = Memory.Read32(savedRegister0 + 4);
            ctx.R6 = Memory.Read32(savedRegister0 + 8);
            savedRegister1 = Memory.Read32(savedRegister0 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedRegister0, 4, false);
            ctx.R13 = temp1 + 16;
            returnPc = savedRegister1;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnPc, (returnPc & 1) != 0);
            if ((returnPc & ~1u) != returnFromCallback) {
            jumpTarget = returnPc & ~1u;
            if (jumpTarget == 33530814) { goto L_0x01ffa3be; }
            if (jumpTarget == 33530818) { goto L_0x01ffa3c2; }
            if (jumpTarget == 33530822) { goto L_0x01ffa3c6; }
            if (jumpTarget == 33530838) { goto L_0x01ffa3d6; }
            if (jumpTarget == 33530856) { goto L_0x01ffa3e8; }
            if (jumpTarget == 33530860) { goto L_0x01ffa3ec; }
            if (jumpTarget == 33530888) { goto L_0x01ffa408; }
            if (jumpTarget == 33530922) { goto L_0x01ffa42a; }
            if (jumpTarget == 33530926) { goto L_0x01ffa42e; }
            if (jumpTarget == 33530930) { goto L_0x01ffa432; }
            if (jumpTarget == 33530956) { goto L_0x01ffa44c; }
            if (jumpTarget == 33530974) { goto L_0x01ffa45e; }
            if (jumpTarget == 33530990) { goto L_0x01ffa46e; }
            if (jumpTarget - 33530766 < 238) { throw Recomp.JumpError("FUN_01FFA38C", 33530996, returnPc); }
            savedRegister2 = ctx.R14;
            Recomp.IndirectJump(ctx, returnPc);
            Recomp.TailJump(ctx, savedRegister2, returnFromCallback);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((returnPc & 1) << 5), 255);
        }
        }
    }
}
