/*
 * Runs an ARM7 routine against emulated memory. It takes a parameter block in R0 and checks its
 * sizes and a mode bit against a state structure reached through the pointer word at 0x027E5BA8.
 * On a failed check it sends a status code. Otherwise it copies masked fields and, for state
 * halfword 7 or 8, reinitialises that structure from the block. Each completed path sends at least
 * one halfword record, obtained from FUN_038050B8 and passed to FUN_0380506C. Live values stay in
 * ctx registers: R4–R11 and R14 are pushed on entry and popped on exit, with a 524-byte local
 * frame in between. Labels named after guest addresses let the unwind and resume machinery
 * re-enter mid-body, and block costs go to the shared Cycles counter so HandleEvents runs once
 * NextEvent is reached.
 */
using LibRecomp;
using LibRecomp.ARM7;

using static LibRecomp.Shifter;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R10 keeps the parameter block pointer for the whole body, and R8 and R9 both point at
        /// the state structure. R7 holds the check result (0 or 6), is later reused as a field
        /// mask, and finally serves as a loop counter. R4 stays 1 and R11 stays 10 as constants for
        /// the stores.
        /// </summary>
        public static void FUN_027E5830(RecompContext ctx) {
            Recomp.NoteEntry(0x027E5830);
            // The Thumb bit is dropped so the epilogue can tell a plain return, which updates
            // CPSR, from a changed R14 that must be dispatched as a jump.
            uint savedLR = ctx.R14 & ~1u;

            // With a resume pending, execution enters at the label whose address matches the
            // stored resume point instead of at the top; the list covers every call return point
            // plus some branch targets. If none matches, control falls through to the normal
            // prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027E58C0)) goto Block_0x027E58C0;
                if (Recomp.TakePendingResume(0x027E58EC)) goto Block_0x027E58EC;
                if (Recomp.TakePendingResume(0x027E58F8)) goto Block_0x027E58F8;
                if (Recomp.TakePendingResume(0x027E5908)) goto Block_0x027E5908;
                if (Recomp.TakePendingResume(0x027E592C)) goto Block_0x027E592C;
                if (Recomp.TakePendingResume(0x027E5930)) goto Block_0x027E5930;
                if (Recomp.TakePendingResume(0x027E5934)) goto Block_0x027E5934;
                if (Recomp.TakePendingResume(0x027E5944)) goto Block_0x027E5944;
                if (Recomp.TakePendingResume(0x027E5964)) goto Block_0x027E5964;
                if (Recomp.TakePendingResume(0x027E5A2C)) goto Block_0x027E5A2C;
                if (Recomp.TakePendingResume(0x027E5AC0)) goto Block_0x027E5AC0;
                if (Recomp.TakePendingResume(0x027E5AC8)) goto Block_0x027E5AC8;
                if (Recomp.TakePendingResume(0x027E5AE4)) goto Block_0x027E5AE4;
                if (Recomp.TakePendingResume(0x027E5AF0)) goto Block_0x027E5AF0;
                if (Recomp.TakePendingResume(0x027E5B0C)) goto Block_0x027E5B0C;
                if (Recomp.TakePendingResume(0x027E5B10)) goto Block_0x027E5B10;
                if (Recomp.TakePendingResume(0x027E5B28)) goto Block_0x027E5B28;
                if (Recomp.TakePendingResume(0x027E5B34)) goto Block_0x027E5B34;
                if (Recomp.TakePendingResume(0x027E5B40)) goto Block_0x027E5B40;
                if (Recomp.TakePendingResume(0x027E5B54)) goto Block_0x027E5B54;
                if (Recomp.TakePendingResume(0x027E5B74)) goto Block_0x027E5B74;
                if (Recomp.TakePendingResume(0x027E5B78)) goto Block_0x027E5B78;
                if (Recomp.TakePendingResume(0x027E5B80)) goto Block_0x027E5B80;
                if (Recomp.TakePendingResume(0x027E5B84)) goto Block_0x027E5B84;
                if (Recomp.TakePendingResume(0x027E5B94)) goto Block_0x027E5B94;
                if (Recomp.TakePendingResume(0x027E5B9C)) goto Block_0x027E5B9C;
            }

            // Charges the entry block and lets due scheduler events run before any guest register
            // or memory is touched.
            Cycles += 130;
            Recomp.NoteBlock(ctx, 0x027E5830);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x027E5830);
            // Pushes R4–R11 and R14 as nine words below SP, lowest register at the lowest address,
            // the same offsets the epilogue pops from.
            uint sp = ctx.R13;
            sp = sp - 36;
            Write32(sp + 0, ctx.R4);
            Write32(sp + 4, ctx.R5);
            Write32(sp + 8, ctx.R6);
            Write32(sp + 12, ctx.R7);
            Write32(sp + 16, ctx.R8);
            Write32(sp + 20, ctx.R9);
            Write32(sp + 24, ctx.R10);
            Write32(sp + 28, ctx.R11);
            Write32(sp + 32, ctx.R14);
            // The timing helper's value for nine sequential stores is deducted from Cycles; the
            // epilogue deducts the same for the nine loads.
            Cycles -= CPUTiming.SequentialSaving(sp, 9);
            ctx.R13 = sp;
            // Reserves the local frame. [SP] keeps the value returned by the first FUN_037FE584
            // call, and [SP+8] and [SP+4] hold block words +4 and +12. SP+12 is the area passed to
            // FUN_027E3608.
            ctx.R13 = ctx.R13 - 524;
            // R8 is the word at offset 1360 of the structure pointed to by the word at 0x027E5BA8.
            // R0 keeps the word at 0x027E5BAC until the mode-2 check uses it.
            ctx.R1 = Word(0x027E5BA8u);
            ctx.R10 = ctx.R0;
            ctx.R0 = Word(ctx.R10 + 4);
            ctx.R8 = Word(ctx.R1 + 1360);
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Word(ctx.R10 + 12);
            ctx.R1 = Halfword(ctx.R8 + 156);
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R5 = Word(ctx.R10 + 8);
            ctx.R6 = Word(ctx.R10 + 16);
            ctx.R0 = Word(0x027E5BACu);
            // A nonzero halfword at R8+156 skips both size checks, leaving R7 at 0.
            uint saveZ = ctx.R1;
            ctx.Z = saveZ == 0;
            ctx.R4 = 1;
            ctx.R11 = 10;
            ctx.R7 = 0;

            // R6 (block word +16) must be at least the halfword at R8+60 rounded up to a multiple
            // of 32, else R7 becomes 6. Example: 40 rounds to (40+31)&~31 = 64, so R6 = 50 fails.
            if (ctx.Z) {
                Cycles += 76;
                ctx.R1 = Halfword(ctx.R8 + 60);
                ctx.R1 = ctx.R1 + 31;
                ctx.R1 = ctx.R1 & ~31u;
                uint op12Z = ctx.R6;
                uint op13Z = ctx.R1;
                ctx.C = op12Z >= op13Z;
                ctx.R1 = ctx.R8 + 256;
                ctx.R1 = Halfword(ctx.R1 + 136);
                if (!ctx.C) ctx.R7 = 6;
                // The limit for R5 (block word +8) depends on the halfword at R8+392 (256+136).
                // When that halfword is zero, the limit is (halfword R8+62 + 12) × halfword R8+248
                // + 41; otherwise it is halfword R8+62 + 81.
                uint op0Z = ctx.R1;
                ctx.Z = op0Z == 0;
                if (ctx.Z) Cycles += 2;
                if (ctx.Z) ctx.R2 = Halfword(ctx.R8 + 62);
                if (ctx.Z) Cycles += 2;
                if (ctx.Z) ctx.R1 = Halfword(ctx.R8 + 248);
                if (ctx.Z) ctx.R2 = ctx.R2 + 12;
                // Multiply timing depends on the operand in R1 and is charged only on the branch
                // that multiplies.
                if (ctx.Z) Cycles += CPUTiming.Multiply(ctx.R1);
                if (ctx.Z) ctx.R1 = ctx.R2 * ctx.R1;
                if (ctx.Z) ctx.R1 = ctx.R1 + 41;
                if (!ctx.Z) Cycles += 2;
                if (!ctx.Z) ctx.R1 = Halfword(ctx.R8 + 62);
                if (!ctx.Z) ctx.R1 = ctx.R1 + 81;
                // Clearing the low five bits rounds the sum down. Example: R8+62 = 20 and R8+248 =
                // 3 give 32×3+41 = 137, cleared to 128, so R5 below 128 sets R7 to 6.
                ctx.R1 = ctx.R1 & ~31u;
                uint op12Za0 = ctx.R5;
                uint op13Za0 = ctx.R1;
                ctx.C = op12Za0 >= op13Za0;
                if (!ctx.C) ctx.R7 = 6;
            } else {
                Cycles += 22;
            }
        Block_0x027E58C0: ;

            Cycles += 14;
            // The mask bit is checked only when the halfword at R8+230 equals 2; any other value
            // leaves R7 as the size checks set it.
            ctx.R1 = Halfword(ctx.R8 + 230);
            uint op6Z = ctx.R1 - 2;
            ctx.Z = op6Z == 0;
            if (ctx.Z) {
                Cycles += 40;
                // R0 still holds the word from 0x027E5BAC, and offset 4096+1356 reaches a pointer
                // whose halfword at +70 is the shift amount n.
                ctx.R0 = ctx.R0 + 4096;
                ctx.R1 = Word(ctx.R0 + 1356);
                ctx.R0 = ctx.R8 + 256;
                ctx.R1 = Halfword(ctx.R1 + 70);
                ctx.R0 = Halfword(ctx.R0 + 246);
                // R1 = 1 << n (R4 is 1, amount taken from its low byte), and the test uses R1 >>
                // 1, so bit n-1 of the halfword at R8+502 (256+246) must be set. Example: n = 3
                // gives 8 >> 1 = 4, testing bit 2. With n = 0, 1 >> 1 is 0, so R7 always becomes
                // 6.
                ctx.R1 = LSL(ctx.R4, ctx.R1 & 255);
                uint op2Z = ctx.R0 & (uint)((int)ctx.R1 >> 1);
                ctx.Z = op2Z == 0;
                if (ctx.Z) ctx.R7 = 6;
            } else {
                Cycles += 22;
            }
        Block_0x027E58EC: ;

            Cycles += 8;
            // A nonzero R7 skips the field copy and the reset entirely. FUN_038050B8 returns a
            // record pointer in R0, which gets 14 and the code here and then 10 at
            // Block_0x027E5B94.
            uint r7Z = ctx.R7;
            uint op12Z0 = 0;
            uint op1Z = r7Z - op12Z0;
            ctx.N = (int)op1Z < 0;
            ctx.Z = op1Z == 0;
            ctx.C = r7Z >= op12Z0;
            ctx.V = (int)((r7Z ^ op12Z0) & (r7Z ^ op1Z)) < 0;
            if (ctx.Z) {
                Cycles += 22;
                goto Block_0x027E5908;
            }

            Cycles += 4;
            Cycles += 4;
            // Before each call R14 is set to the address after it and PushActiveCall records that
            // address, which is the label the resume checks use.
            ctx.R14 = 0x027E58F8u;
            Recomp.PushActiveCall(0x027E58F8u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            // During an unwind the function continues at the following label only if TryResumeAt
            // accepts this address; otherwise it returns at once without running the epilogue.
            // Every call below follows this pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E58F8u)) return;
        Block_0x027E58F8: ;

            Cycles += 44;
            ctx.R1 = 14;
            Write16(ctx.R0 + 0, (ushort)ctx.R1);
            Write16(ctx.R0 + 2, (ushort)ctx.R7);
            Cycles += 22;
            goto Block_0x027E5B94;

        // A nonzero word at R8+12 is cleared and makes R0 1. The reset path sets this word to 1
        // near its end, so the next call after a reset first passes the word at 0x027E5BB0 to
        // FUN_027E840C.
        Block_0x027E5908:
            Cycles += 30;
            ctx.R0 = Word(ctx.R8 + 12);
            uint saveZ2 = ctx.R0;
            ctx.Z = saveZ2 == 0;
            ctx.R0 = 0;
            if (!ctx.Z) Cycles += 14;
            if (!ctx.Z) Write32(ctx.R8 + 12, ctx.R0);
            if (!ctx.Z) ctx.R0 = 1;
            uint op0Zb = ctx.R0;
            uint op12Zb = 0;
            uint op1Zb = op0Zb - op12Zb;
            ctx.N = (int)op1Zb < 0;
            ctx.Z = op1Zb == 0;
            ctx.C = op0Zb >= op12Zb;
            ctx.V = (int)((op0Zb ^ op12Zb) & (op0Zb ^ op1Zb)) < 0;
            if (ctx.Z) {
                Cycles += 22;
            } else {
                Cycles += 10;
                ctx.R0 = Word(0x027E5BB0u);
                Cycles += 22;
                ctx.R14 = 0x027E592Cu;
                Recomp.PushActiveCall(0x027E592Cu);
                Funcs.FUN_027E840C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E592Cu)) return;
            }
        Block_0x027E592C: ;

            Cycles += 4;
            Cycles += 22;
            ctx.R14 = 0x027E5930u;
            Recomp.PushActiveCall(0x027E5930u);
            Funcs.FUN_027E6F30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5930u)) return;
        Block_0x027E5930: ;

            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x027E5934u;
            Recomp.PushActiveCall(0x027E5934u);
            // This return value is stored at [SP] and later reloaded into R0 for FUN_037FE598, on
            // the reset path or on the Block_0x027E5B78 path. Each completed run past this point
            // therefore makes one matching call.
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5934u)) return;
        Block_0x027E5934: ;

            Cycles += 30;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R10 + 20;
            ctx.R1 = 0;
            Cycles += 22;
            ctx.R14 = 0x027E5944u;
            Recomp.PushActiveCall(0x027E5944u);
            Funcs.FUN_027E8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5944u)) return;
        Block_0x027E5944: ;

            Cycles += 36;
            // R9 re-reads the same state pointer as R8 after the calls. R7 is replaced by the
            // field mask from block word +48; its status code is zero on this path.
            ctx.R0 = Word(0x027E5BA8u);
            ctx.R7 = Word(ctx.R10 + 48);
            ctx.R9 = Word(ctx.R0 + 1360);
            ctx.R0 = Halfword(ctx.R9);
            uint op0Z0 = ctx.R0;
            uint op12Z1 = 9;
            uint op1Z0 = op0Z0 - op12Z1;
            ctx.N = (int)op1Z0 < 0;
            ctx.Z = op1Z0 == 0;
            ctx.C = op0Z0 >= op12Z1;
            ctx.V = (int)((op0Z0 ^ op12Z1) & (op0Z0 ^ op1Z0)) < 0;
            // State halfword 9 or 10 skips the field copy. Any other value copies fields between a
            // second FUN_037FE584/FUN_037FE598 pair.
            if (!ctx.Z) {
                uint op0Za = ctx.R0;
                uint op12Za = 10;
                uint op1Za = op0Za - op12Za;
                ctx.N = (int)op1Za < 0;
                ctx.Z = op1Za == 0;
                ctx.C = op0Za >= op12Za;
                ctx.V = (int)((op0Za ^ op12Za) & (op0Za ^ op1Za)) < 0;
            }
            if (ctx.Z) {
                Cycles += 22;
                goto Block_0x027E5A2C;
            }

            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x027E5964u;
            Recomp.PushActiveCall(0x027E5964u);
            // The copy below never writes R0, so this call's result reaches the FUN_037FE598 call
            // at its end unchanged.
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5964u)) return;
        Block_0x027E5964: ;

            Cycles += 300;
            // For each mask bit, a set bit takes the field from the parameter block at R10 and a
            // clear bit keeps the value already at R9. Bit 2 picks the limit R1 from block +56 or
            // state +92.
            uint op12Z4 = ctx.R7 & 4;
            ctx.Z = op12Z4 == 0;
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R1 = Halfword(ctx.R10 + 56);
            }
            if (ctx.Z) {
                Cycles += 2;
                ctx.R1 = Halfword(ctx.R9 + 92);
            }
            // The shift pair keeps the low 16 bits and sets Z, and a zero value is replaced by 16.
            ctx.R1 = ctx.R1 << 16;
            uint op4Z = ctx.R1 >> 16;
            ctx.Z = op4Z == 0;
            ctx.R1 = op4Z;
            if (ctx.Z) ctx.R1 = 16;
            // Bit 0 picks R3 from block +52 or state +88. Zero becomes 16, and a value above R1 in
            // an unsigned compare is lowered to R1. Example: R1 = 0 becomes 16, then R3 = 20 is
            // clamped to 16.
            uint op12Z5 = ctx.R7 & 1;
            ctx.Z = op12Z5 == 0;
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R10 + 52);
            }
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 88);
            }
            ctx.R2 = ctx.R2 << 16;
            uint op4Za = ctx.R2 >> 16;
            ctx.Z = op4Za == 0;
            ctx.R3 = op4Za;
            if (ctx.Z) ctx.R3 = 16;
            uint op0Z1 = ctx.R3;
            uint op1Z1 = ctx.R1;
            uint op12Z6 = op0Z1 - op1Z1;
            ctx.Z = op12Z6 == 0;
            ctx.C = op0Z1 >= op1Z1;
            if (ctx.C && !ctx.Z) ctx.R3 = ctx.R1;
            // Bit 1 picks R12 from block +54 or state +90, under the same zero-to-16 and
            // clamp-to-R1 rules.
            uint op12Z7 = ctx.R7 & 2;
            ctx.Z = op12Z7 == 0;
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R10 + 54);
            }
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 90);
            }
            ctx.R2 = ctx.R2 << 16;
            uint op4Zb = ctx.R2 >> 16;
            ctx.Z = op4Zb == 0;
            ctx.R12 = op4Zb;
            // The three values land at state +1988 (R1), +1984 (R3) and +1986 (R12), i.e. 1792
            // plus 196, 192 and 194. The stores are interleaved with the tests because they do not
            // change the flags.
            ctx.R2 = ctx.R9 + 1792;
            Write16(ctx.R2 + 196, (ushort)ctx.R1);
            if (ctx.Z) ctx.R12 = 16;
            uint op0Z2 = ctx.R12;
            uint op1Z2 = ctx.R1;
            uint op12Z8 = op0Z2 - op1Z2;
            ctx.Z = op12Z8 == 0;
            ctx.C = op0Z2 >= op1Z2;
            Write16(ctx.R2 + 192, (ushort)ctx.R3);
            if (ctx.C && !ctx.Z) ctx.R12 = ctx.R1;
            Write16(ctx.R2 + 194, (ushort)ctx.R12);
            // The signed halfword at state +98 is lowered to R1 only when it is greater in a
            // signed compare. Equal or smaller values, negatives included, stay.
            ctx.R2 = SignedHalfword(ctx.R9 + 98);
            uint op0Z3 = ctx.R2;
            uint op12Z9 = ctx.R1;
            uint op1Z3 = op0Z3 - op12Z9;
            ctx.N = (int)op1Z3 < 0;
            ctx.Z = op1Z3 == 0;
            ctx.V = (int)((op0Z3 ^ op12Z9) & (op0Z3 ^ op1Z3)) < 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Cycles += 14;
                Write16(ctx.R9 + 98, (ushort)ctx.R1);
            }
            // Bits 9–12 pick four more fields. Bit 9 stores block halfword +58 or state +152 at
            // state +1994. Bits 10, 11 and 12 store block bytes +60, +61 and +62, or state
            // halfwords +146, +148 and +154, at state +1990, +1992 and +1996. Bytes are
            // zero-extended.
            uint op12Z10 = ctx.R7 & 512;
            ctx.Z = op12Z10 == 0;
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R10 + 58);
            }
            ctx.R1 = ctx.R9 + 1792;
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 152);
            }
            uint op12Z11 = ctx.R7 & 1024;
            ctx.Z = op12Z11 == 0;
            Write16(ctx.R1 + 202, (ushort)ctx.R2);
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Read8(ctx.R10 + 60);
            }
            ctx.R1 = ctx.R9 + 1792;
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 146);
            }
            uint op12Z12 = ctx.R7 & 2048;
            ctx.Z = op12Z12 == 0;
            Write16(ctx.R1 + 198, (ushort)ctx.R2);
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Read8(ctx.R10 + 61);
            }
            ctx.R1 = ctx.R9 + 1792;
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 148);
            }
            uint op12Z13 = ctx.R7 & 4096;
            ctx.N = (int)op12Z13 < 0;
            ctx.Z = op12Z13 == 0;
            ctx.C = false;
            Write16(ctx.R1 + 200, (ushort)ctx.R2);
            if (!ctx.Z) {
                Cycles += 2;
                ctx.R2 = Read8(ctx.R10 + 62);
            }
            ctx.R1 = ctx.R9 + 1792;
            if (ctx.Z) {
                Cycles += 2;
                ctx.R2 = Halfword(ctx.R9 + 154);
            }
            Write16(ctx.R1 + 204, (ushort)ctx.R2);
            Cycles += 4;
            ctx.R14 = 0x027E5A2Cu;
            Recomp.PushActiveCall(0x027E5A2Cu);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5A2Cu)) return;
        Block_0x027E5A2C: ;

            Cycles += 30;
            // Adding 65529 and keeping 16 bits subtracts 7 modulo 65536, so only state halfword 7
            // or 8 passes the unsigned test into the reset. Example: 8 gives 1 and continues,
            // while 9 gives 2 and 0 gives 65529, which both branch.
            ctx.R0 = Halfword(ctx.R8);
            ctx.R0 = ctx.R0 + 249;
            ctx.R0 = ctx.R0 + 65280;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            uint op0Z4 = ctx.R0;
            uint op12Z14 = 1;
            uint op1Z4 = op0Z4 - op12Z14;
            ctx.N = (int)op1Z4 < 0;
            ctx.Z = op1Z4 == 0;
            ctx.C = op0Z4 >= op12Z14;
            ctx.V = (int)((op0Z4 ^ op12Z14) & (op0Z4 ^ op1Z4)) < 0;
            if (ctx.C && !ctx.Z) {
                Cycles += 22;
                goto Block_0x027E5B78;
            }

            // Resets the state from the parameter block. Most counters become 0, +96 becomes 1 and
            // +160 becomes 60. Word +116 gets block word +4, word +120 gets that word plus R5, and
            // word +124 gets block word +12. Halfwords +114 and +128 get R5 and R6, truncated to
            // 16 bits.
            Cycles += 446;
            ctx.R7 = 0;
            Write16(ctx.R8 + 132, (ushort)ctx.R7);
            Write16(ctx.R8 + 94, (ushort)ctx.R7);
            Write16(ctx.R8 + 96, (ushort)ctx.R4);
            Write16(ctx.R8 + 136, (ushort)ctx.R7);
            Write16(ctx.R8 + 158, (ushort)ctx.R7);
            ctx.R0 = 60;
            Write16(ctx.R8 + 160, (ushort)ctx.R0);
            Write32(ctx.R8 + 1844, ctx.R7);
            Write16(ctx.R8 + 140, (ushort)ctx.R7);
            Write16(ctx.R8 + 142, (ushort)ctx.R7);
            Write16(ctx.R8 + 144, (ushort)ctx.R7);
            ctx.R0 = Word(ctx.R13 + 8);
            Write16(ctx.R8 + 102, (ushort)ctx.R7);
            Write32(ctx.R8 + 116, ctx.R0);
            Write16(ctx.R8 + 114, (ushort)ctx.R5);
            ctx.R0 = ctx.R0 + ctx.R5;
            Write32(ctx.R8 + 120, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 4);
            Write16(ctx.R8 + 112, (ushort)ctx.R7);
            Write32(ctx.R8 + 124, ctx.R0);
            Write16(ctx.R8 + 128, (ushort)ctx.R6);
            Write16(ctx.R8 + 98, (ushort)ctx.R7);
            Write16(ctx.R8 + 100, (ushort)ctx.R7);
            Write16(ctx.R8 + 104, (ushort)ctx.R7);
            Write16(ctx.R8 + 106, (ushort)ctx.R7);
            // 65536 - 1 stored as a halfword puts 0xFFFF at +190.
            ctx.R0 = 65536u - ctx.R4;
            Write16(ctx.R8 + 190, (ushort)ctx.R0);
            Write16(ctx.R8 + 192, (ushort)ctx.R4);
            Cycles += 4;
            ctx.R14 = 0x027E5AC0u;
            Recomp.PushActiveCall(0x027E5AC0u);
            // FUN_037FDADC leaves two words in R0 and R1. R2 becomes R0 with bit 0 set, and R1 is
            // kept as returned.
            Funcs.FUN_037FDADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5AC0u)) return;
        Block_0x027E5AC0: ;

            Cycles += 8;
            ctx.R1 = ctx.R1 | 0;
            ctx.R2 = ctx.R0 | ctx.R4;
        // Fills 16 eight-byte entries from state +1848 with the pair (R2, R1). R7 runs 0 to 15, so
        // the last entry spans +1968 to +1975. The loop head notes the block and polls events on
        // every pass.
        Block_0x027E5AC8:
            Cycles += 52;
            Recomp.NoteBlock(ctx, 0x027E5AC8);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x027E5AC8);
            ctx.R0 = ctx.R8 + (ctx.R7 << 3);
            Write32(ctx.R0 + 1848, ctx.R2);
            ctx.R7 = ctx.R7 + 1;
            Write32(ctx.R0 + 1852, ctx.R1);
            uint op12Z15 = ctx.R7;
            uint op12Z16 = 16;
            uint op1Z5 = op12Z15 - op12Z16;
            ctx.N = (int)op1Z5 < 0;
            ctx.Z = op1Z5 == 0;
            ctx.C = op12Z15 >= op12Z16;
            ctx.V = (int)((op12Z15 ^ op12Z16) & (op12Z15 ^ op1Z5)) < 0;
            // N != V is a signed less-than, so the loop repeats while R7 < 16.
            if (ctx.N != ctx.V) {
                Cycles += 22;
                goto Block_0x027E5AC8;
            }

            Cycles += 4;
            Cycles += 22;
            ctx.R14 = 0x027E5AE4u;
            Recomp.PushActiveCall(0x027E5AE4u);
            Funcs.FUN_027E1670(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5AE4u)) return;
        Block_0x027E5AE4: ;

            Cycles += 26;
            ctx.R0 = 0;
            Write16(ctx.R8 + 206, (ushort)ctx.R0);
            Cycles += 22;
            ctx.R14 = 0x027E5AF0u;
            Recomp.PushActiveCall(0x027E5AF0u);
            Funcs.FUN_027E67A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5AF0u)) return;
        Block_0x027E5AF0: ;

            Cycles += 18;
            // After the reset, state halfword 8 becomes 10 (R11) and 7 becomes 9; any other value
            // is left as is.
            ctx.R0 = Halfword(ctx.R8);
            uint op0Z5 = ctx.R0;
            uint op12Z17 = 8;
            uint op1Z6 = op0Z5 - op12Z17;
            ctx.N = (int)op1Z6 < 0;
            ctx.Z = op1Z6 == 0;
            ctx.C = op0Z5 >= op12Z17;
            ctx.V = (int)((op0Z5 ^ op12Z17) & (op0Z5 ^ op1Z6)) < 0;
            if (ctx.Z) {
                Cycles += 14;
                Write16(ctx.R8 + 0, (ushort)ctx.R11);
            }
            if (ctx.Z) {
                Cycles += 22;
            } else {
                Cycles += 12;
                uint op0Zc = ctx.R0;
                uint op12Zc = 7;
                uint op1Zc = op0Zc - op12Zc;
                ctx.N = (int)op1Zc < 0;
                ctx.Z = op1Zc == 0;
                ctx.C = op0Zc >= op12Zc;
                ctx.V = (int)((op0Zc ^ op12Zc) & (op0Zc ^ op1Zc)) < 0;
                if (ctx.Z) ctx.R0 = 9;
                if (ctx.Z) {
                    Cycles += 14;
                    Write16(ctx.R8 + 0, (ushort)ctx.R0);
                }
            }
        Block_0x027E5B0C: ;

            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x027E5B10u;
            Recomp.PushActiveCall(0x027E5B10u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B10u)) return;
        Block_0x027E5B10: ;

            // Fills the record from FUN_038050B8 with {14, 0, 10} and sends it through
            // FUN_0380506C.
            Cycles += 66;
            ctx.R1 = 14;
            Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0;
            Write16(ctx.R0 + 2, (ushort)ctx.R1);
            Write16(ctx.R0 + 4, (ushort)ctx.R11);
            Cycles += 4;
            ctx.R14 = 0x027E5B28u;
            Recomp.PushActiveCall(0x027E5B28u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B28u)) return;
        Block_0x027E5B28: ;

            Cycles += 28;
            // Reloads the value saved at [SP] for FUN_037FE598. It also sets the word at state +12
            // to 1, which the next call detects and clears at Block_0x027E5908.
            ctx.R0 = Word(ctx.R13);
            Write32(ctx.R8 + 12, ctx.R4);
            Cycles += 4;
            ctx.R14 = 0x027E5B34u;
            Recomp.PushActiveCall(0x027E5B34u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B34u)) return;
        Block_0x027E5B34: ;

            Cycles += 12;
            // Passes the local area at SP+12 (512 bytes up to the saved registers) and R1 = 1 to
            // FUN_027E3608; the returned pointer stays in R5.
            ctx.R0 = ctx.R13 + 12;
            ctx.R1 = ctx.R4;
            Cycles += 22;
            ctx.R14 = 0x027E5B40u;
            Recomp.PushActiveCall(0x027E5B40u);
            Funcs.FUN_027E3608(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B40u)) return;
        Block_0x027E5B40: ;

            Cycles += 18;
            ctx.R5 = ctx.R0;
            ctx.R0 = Halfword(ctx.R5 + 4);
            uint op0Z6 = ctx.R0;
            uint op12Z18 = 0;
            uint op1Z7 = op0Z6 - op12Z18;
            ctx.N = (int)op1Z7 < 0;
            ctx.Z = op1Z7 == 0;
            ctx.C = op0Z6 >= op12Z18;
            ctx.V = (int)((op0Z6 ^ op12Z18) & (op0Z6 ^ op1Z7)) < 0;
            // A zero halfword at +4 of the returned data skips the second record and goes straight
            // to the epilogue.
            if (ctx.Z) {
                Cycles += 22;
                goto Block_0x027E5B9C;
            }

            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x027E5B54u;
            Recomp.PushActiveCall(0x027E5B54u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B54u)) return;
        Block_0x027E5B54: ;

            Cycles += 90;
            ctx.R1 = 14;
            Write16(ctx.R0 + 0, (ushort)ctx.R1);
            Write16(ctx.R0 + 2, (ushort)ctx.R4);
            // Second record: {14, 1, 534, halfword at R5+4}, where 534 is R11 + 524.
            ctx.R1 = ctx.R11 + 524;
            Write16(ctx.R0 + 4, (ushort)ctx.R1);
            ctx.R1 = Halfword(ctx.R5 + 4);
            Write16(ctx.R0 + 6, (ushort)ctx.R1);
            Cycles += 4;
            ctx.R14 = 0x027E5B74u;
            Recomp.PushActiveCall(0x027E5B74u);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B74u)) return;
        Block_0x027E5B74: ;

            Cycles += 4;
            Cycles += 22;
            goto Block_0x027E5B9C;

        Block_0x027E5B78:
            Cycles += 10;
            // Reached when the state halfword is not 7 or 8. It closes the FUN_037FE584 pair with
            // the saved value, then sends {14, 3, 10} through the shared tail at Block_0x027E5B94.
            ctx.R0 = Word(ctx.R13);
            Cycles += 4;
            ctx.R14 = 0x027E5B80u;
            Recomp.PushActiveCall(0x027E5B80u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B80u)) return;
        Block_0x027E5B80: ;

            Cycles += 4;
            Cycles += 4;
            ctx.R14 = 0x027E5B84u;
            Recomp.PushActiveCall(0x027E5B84u);
            Funcs.FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B84u)) return;
        Block_0x027E5B84: ;

            Cycles += 44;
            ctx.R1 = 14;
            Write16(ctx.R0 + 0, (ushort)ctx.R1);
            ctx.R1 = 3;
            Write16(ctx.R0 + 2, (ushort)ctx.R1);
        // Shared tail. The record pointer in R0 gets R11 (10) at +4 and goes to FUN_0380506C; the
        // failed-check path also ends here.
        Block_0x027E5B94:
            Cycles += 22;
            Write16(ctx.R0 + 4, (ushort)ctx.R11);
            Cycles += 4;
            ctx.R14 = 0x027E5B9Cu;
            Recomp.PushActiveCall(0x027E5B9Cu);
            Funcs.FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E5B9Cu)) return;
        Block_0x027E5B9C:
            Cycles += 14;
            // Frees the 524-byte frame and pops the nine words from the prologue's offsets,
            // restoring R4–R11 and R14.
            ctx.R13 = ctx.R13 + 524;
            uint spOut = ctx.R13;
            ctx.R4 = Read32(spOut);
            ctx.R5 = Read32(spOut + 4);
            ctx.R6 = Read32(spOut + 8);
            ctx.R7 = Read32(spOut + 12);
            ctx.R8 = Read32(spOut + 16);
            ctx.R9 = Read32(spOut + 20);
            ctx.R10 = Read32(spOut + 24);
            ctx.R11 = Read32(spOut + 28);
            ctx.R14 = Read32(spOut + 32);
            Cycles -= CPUTiming.SequentialSaving(spOut, 9);
            ctx.R13 = spOut + 36;
            // A popped R14 equal to the entry return address is a normal return. Anything else is
            // treated as a jump. A target matching a label here continues locally, and other
            // targets from 0x027E5832 up to 0x027E5BA7 throw JumpError. Every other target goes
            // through IndirectJump and then TailJump.
            uint returnTo = ctx.R14;
            Cycles += CPUTiming.JumpCycles(returnTo, (returnTo & 1u) != 0);
            if ((returnTo & ~1u) != savedLR) {
                switch (returnTo & ~1u) {
                    case 0x027E58C0u: goto Block_0x027E58C0;
                    case 0x027E58ECu: goto Block_0x027E58EC;
                    case 0x027E5908u: goto Block_0x027E5908;
                    case 0x027E592Cu: goto Block_0x027E592C;
                    case 0x027E5A2Cu: goto Block_0x027E5A2C;
                    case 0x027E5AC8u: goto Block_0x027E5AC8;
                    case 0x027E5B0Cu: goto Block_0x027E5B0C;
                    case 0x027E5B78u: goto Block_0x027E5B78;
                    case 0x027E5B94u: goto Block_0x027E5B94;
                    case 0x027E5B9Cu: goto Block_0x027E5B9C;
                }
                // The subtraction wraps, so targets below 0x027E5832 become large numbers and fail
                // the 886-byte range test.
                if ((returnTo & ~1u) - 0x027E5832u < 886u) {
                    throw Recomp.JumpError("FUN_027E5830", 0x027E5BA4u, returnTo);
                }
                uint tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, returnTo);
                Recomp.TailJump(ctx, tailTarget, savedLR);
            }

            // On a normal return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of the popped
            // R14, so the caller resumes in the instruction set its address selects.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
