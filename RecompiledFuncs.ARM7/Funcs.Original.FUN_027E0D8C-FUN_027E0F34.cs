/*
 * Shifts bytes out to and in from the 16-bit register at 0x04000138 one bit at a time, and runs
 * two setup routines that store or mask values and then call helpers, two of which only pass
 * control to another address. FUN_027E0D8C writes R1 bytes from address R0 and FUN_027E0E1C reads
 * R1 bytes into address R0. Each byte takes eight bit passes, least significant bit first: bit 1
 * is written low, then high, with a nine-pass delay loop after each write. Every routine adds
 * block costs to Scheduler.Cycles and runs pending events once the count reaches
 * Scheduler.NextEvent. Each can restart at a recorded resume address, and each ends by returning
 * to the address captured in mode or by jumping elsewhere.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Outer loop at L0 handles one byte per pass and inner loop at L1 one bit, with R2 as the
        /// bit index. R0 and R1 are pushed at the top of each byte and popped at the end, because
        /// inside the byte they hold the register image and the byte. On return R0 points past the
        /// last byte, R1 is 0, R3 is 0 and R12 holds the register address.
        /// </summary>
        public static void FUN_027E0D8C(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0d8c);
            // mode is the caller's return address with bit 0 cleared; the exit code compares the
            // final jump target against it to tell a normal return from a jump elsewhere.
            uint mode = (ctx.R14 & 0xfffffffe);
            // While a suspended run is being resumed, the first matching recorded address picks
            // the label to continue from, which skips the entry block and its cycle charge.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e0d94)) goto L0;
                if (Recomp.TakePendingResume(0x027e0db8)) goto L1;
                if (Recomp.TakePendingResume(0x027e0ddc)) goto L2;
                if (Recomp.TakePendingResume(0x027e0df4)) goto L3;
            }
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0d8c);
            // Lets scheduled events run once the cycle count reaches the next event time; every
            // block repeats this check with its own address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0d8c); }
            ctx.R12 = 0x4000000;
            // R12 is set only here, so the loop back to L0 keeps using it for every byte.
            ctx.R12 = (ctx.R12 + 0x138);
            // PUSH (from 0x027e0d8c)
            L0:
            Scheduler.Cycles += 0x34;
            Recomp.NoteBlock(ctx, 0x027e0d94);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0d94); }
            {
                // {R0, R1}
                uint __t0 = ctx.R13;
                // Full-descending push: R0 goes to the lower address and R1 four bytes above. The
                // timing credit for two sequential stores is then subtracted.
                uint __t1 = (uint)(__t0 - 8);
                Memory.Write32(__t1, ctx.R0);
                Memory.Write32(__t1 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t1, 2);
                ctx.R13 = (uint)(__t0 - 8);
            }
            // Memory is read as halfwords. An odd address reads the aligned halfword below and
            // shifts its upper byte down; for example, R0 = 0x1001 reads 0x1000 and keeps bits 8
            // to 15. For an even address the byte is already in bits 0 to 7, and only those bits
            // are used later.
            ctx.Z = ((ctx.R0 & 0x1) == 0);
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword(ctx.R0);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                ctx.R1 = Loads.Halfword((ctx.R0 - 1));
            }
            if (!ctx.Z) {
                ctx.R1 = ((ctx.R1 >> 0x8) & 0xffffff);
            }
            ctx.R0 = Loads.Halfword(ctx.R12);
            // Clears bits 0, 1, 2, 4, 5 and 6 of the value just read, then sets bits 2, 4, 5 and
            // 6. Bit 3 and bits 8 to 15 keep their read value, and bits 0 and 1 start low.
            ctx.R0 = (ctx.R0 & (~0x77u));
            ctx.R0 = ctx.R0 | 0x74;
            // R2 counts bits from 0 up to 8.
            ctx.R2 = 0;
            L1:
            Scheduler.Cycles += 0x34;
            Recomp.NoteBlock(ctx, 0x027e0db8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0db8); }
            ctx.R0 = ctx.R0 & (~0x03u);
            ctx.R0 = ctx.R0 | 0x0;
            ctx.R3 = 0x1;
            // Picks bit R2 of the byte, least significant first. For byte 0x05, passes R2 = 0, 1
            // and 2 give 1, 0 and 1. The conditional moves keep R3 at exactly 0 or 1 before it is
            // ORed into bit 0.
            ctx.R3 = (ctx.R3 & Shifter.LSR(ctx.R1, (ctx.R2 & 0xff)));
            ctx.Z = (ctx.R3 == 0);
            if (!ctx.Z) {
                ctx.R3 = 0x1;
            }
            if (ctx.Z) {
                ctx.R3 = 0x0;
            }
            ctx.R0 = ctx.R0 | ctx.R3;
            // First write of the bit: bit 0 holds the data bit and bit 1 is low.
            Memory.Write16(ctx.R12, (ushort)ctx.R0);
            // Nine-pass busy wait. Each pass decrements R3 and charges cycles, so the delay is
            // counted in emulated cycles.
            ctx.R3 = 0x9;
            L2:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0ddc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0ddc); }
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L2;
            }
            Scheduler.Cycles += 0x1e;
            ctx.R0 = ctx.R0 & (~0x02u);
            ctx.R0 = ctx.R0 | 0x2;
            // Second write raises bit 1 with bit 0 unchanged; another nine-pass wait follows.
            Memory.Write16(ctx.R12, (ushort)ctx.R0);
            ctx.R3 = 0x9;
            L3:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0df4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0df4); }
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L3;
            }
            Scheduler.Cycles += 0xc;
            ctx.R2 = ctx.R2 + 1;
            // Only Z steers the branch, and C is set as the compare would set it. The bit loop
            // repeats until R2 reaches 8, giving eight passes.
            ctx.C = ctx.R2 >= 0x8;
            ctx.Z = ctx.R2 - 0x8 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L1;
            }
            Scheduler.Cycles += 0x12;
            // POP (from 0x027e0df4)
            {
                // {R0, R1}
                uint __t2 = ctx.R13;
                uint __t3 = __t2;
                // Restores the byte address and remaining count pushed at L0.
                ctx.R0 = Memory.Read32(__t3);
                ctx.R1 = Memory.Read32(__t3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t3, 2);
                ctx.R13 = (uint)(__t2 + 8);
            }
            ctx.R0 = ctx.R0 + 1;
            {
                uint __lhs = ctx.R1;
                // Decrements the count and sets all four flags as a flag-setting subtract; a
                // nonzero result loops to L0 for the next byte. An entry count of 0 is not treated
                // as empty: one byte is written and the decrement wraps to 0xFFFFFFFF, so the loop
                // goes on.
                uint __res = __lhs - 0x1;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __lhs >= 0x1;
                ctx.V = (int)((__lhs ^ 0x1u) & (__lhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L0;
            }
            Scheduler.Cycles += 4;
            {
                // Returns through R14. A target equal to mode is a normal return, and CPSR bit 5
                // is set from bit 0 of R14. A target at a label in this function continues there;
                // for example, 0x027e0db9 clears to 0x027e0db8 and continues at L1.
                uint __pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & 0xfffffffe) == mode) {
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                switch (__pc & 0xfffffffe) {
                    case 0x027e0d94: goto L0;
                    case 0x027e0db8: goto L1;
                    case 0x027e0ddc: goto L2;
                    case 0x027e0df4: goto L3;
                }
                // The unsigned subtraction covers both bounds in one test, because addresses below
                // 0x027e0d8e wrap to large values. Targets from 0x027e0d8e through 0x027e0e1b that
                // are not labels raise a jump error.
                if ((__pc & 0xfffffffe) - 0x027e0d8e < 0x8e) {
                    throw Recomp.JumpError("FUN_027E0D8C", 0x027e0e18, __pc);
                }
                // Any other target goes through the indirect-jump dispatcher. TailJump then gets
                // the R14 value read before that jump, together with mode.
                uint __t = ctx.R14;
                Recomp.IndirectJump(ctx, __pc);
                Recomp.TailJump(ctx, __t, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
        }

        /// <summary>
        /// Mirrors FUN_027E0D8C for reading. In each of eight bit passes it writes bit 1 low,
        /// waits, samples bit 0 of the register, then writes bit 1 high and waits. R1 counts bits
        /// inside a byte, so the byte count is kept on the stack and restored before the byte is
        /// stored.
        /// </summary>
        public static void FUN_027E0E1C(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0e1c);
            uint mode = (ctx.R14 & 0xfffffffe);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e0e24)) goto L0;
                if (Recomp.TakePendingResume(0x027e0e3c)) goto L1;
                if (Recomp.TakePendingResume(0x027e0e4c)) goto L2;
                if (Recomp.TakePendingResume(0x027e0e7c)) goto L3;
                if (Recomp.TakePendingResume(0x027e0eb4)) goto L4;
                if (Recomp.TakePendingResume(0x027e0ec4)) goto L5;
            }
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0e1c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0e1c); }
            ctx.R12 = 0x4000000;
            ctx.R12 = (ctx.R12 + 0x138);
            // PUSH (from 0x027e0e1c)
            L0:
            Scheduler.Cycles += 0x28;
            Recomp.NoteBlock(ctx, 0x027e0e24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0e24); }
            {
                // {R0, R1}
                uint __t4 = ctx.R13;
                uint __t5 = (uint)(__t4 - 8);
                Memory.Write32(__t5, ctx.R0);
                Memory.Write32(__t5 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t5, 2);
                ctx.R13 = (uint)(__t4 - 8);
            }
            ctx.R0 = Loads.Halfword(ctx.R12);
            ctx.R0 = (ctx.R0 & (~0x77u));
            // Same mask as the write routine, but only bits 2, 5 and 6 are set, so bit 4 stays
            // low.
            ctx.R0 = ctx.R0 | 0x64;
            // R2 collects the incoming byte and R1 counts bits from 0 up to 8.
            ctx.R2 = 0;
            ctx.R1 = 0;
            L1:
            Scheduler.Cycles += 0x1e;
            Recomp.NoteBlock(ctx, 0x027e0e3c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0e3c); }
            ctx.R0 = ctx.R0 & (~0x03u);
            ctx.R0 = ctx.R0 | 0x0;
            Memory.Write16(ctx.R12, (ushort)ctx.R0);
            ctx.R3 = 0x9;
            L2:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0e4c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0e4c); }
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L2;
            }
            Scheduler.Cycles += 0x38;
            // Samples the register after the wait; bit 0 is the incoming bit.
            ctx.R0 = Loads.Halfword(ctx.R12);
            ctx.R3 = ctx.R0 & 0x1;
            ctx.Z = (ctx.R3 - 0x1 == 0);
            if (ctx.Z) {
                ctx.R3 = 0x80;
            }
            if (!ctx.Z) {
                ctx.R3 = 0x0;
            }
            // Shifts the collected bits right and puts the new bit in bit 7, so after eight passes
            // the first bit read ends in bit 0. For example, bits 1,0,1,1,0,0,0,0 give 0x80, 0x40,
            // 0xA0, 0xD0, 0x68, 0x34, 0x1A, 0x0D. R2 never exceeds 0xFF.
            ctx.R2 = ctx.R3 | (ctx.R2 >> 0x1);
            ctx.R0 = ctx.R0 & (~0x02u);
            ctx.R0 = ctx.R0 | 0x2;
            Memory.Write16(ctx.R12, (ushort)ctx.R0);
            ctx.R3 = 0x9;
            L3:
            Scheduler.Cycles += 0x8;
            Recomp.NoteBlock(ctx, 0x027e0e7c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0e7c); }
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 == 0);
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L3;
            }
            Scheduler.Cycles += 0xc;
            ctx.R1 = ctx.R1 + 1;
            ctx.Z = ctx.R1 - 0x8 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L1;
            }
            Scheduler.Cycles += 0xe;
            // POP (from 0x027e0e7c)
            {
                // {R0, R1}
                uint __t6 = ctx.R13;
                uint __t7 = __t6;
                ctx.R0 = Memory.Read32(__t7);
                ctx.R1 = Memory.Read32(__t7 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t7, 2);
                ctx.R13 = (uint)(__t6 + 8);
            }
            // Stores the byte by a halfword read-modify-write. An even address replaces the low
            // byte at L4. An odd address replaces the high byte of the halfword at R0 - 1 and
            // skips L4; for example, R0 = 0x1001 with byte 0x0D puts 0x0D into bits 8 to 15 of the
            // halfword at 0x1000.
            ctx.Z = ((ctx.R0 & 0x1) == 0);
            if (ctx.Z) {
                // Even address: charges the branch and falls into L4.
                Scheduler.Cycles += 0x16;
            } else {
                Scheduler.Cycles += 0x28;
                ctx.R3 = Loads.Halfword((ctx.R0 - 1));
                ctx.R3 = ctx.R3 & (~0xff00u);
                ctx.R2 = ctx.R2 << 0x8;
                ctx.R3 = ctx.R2 | ctx.R3;
                Memory.Write16((ctx.R0 - 1), (ushort)ctx.R3);
                Scheduler.Cycles += 0x16;
                goto L5;
            }
            L4:
            Scheduler.Cycles += 0x20;
            ctx.R3 = Loads.Halfword(ctx.R0);
            ctx.R3 = ctx.R3 & (~0xffu);
            ctx.R3 = ctx.R3 | ctx.R2;
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            L5:
            Scheduler.Cycles += 0xc;
            // Advances the destination and decrements the saved count; a nonzero count goes back
            // to L0, which pushes both again. As in the write routine, an entry count of 0 wraps
            // and keeps looping.
            ctx.R0 = ctx.R0 + 1;
            {
                uint __lhs = ctx.R1;
                uint __res = __lhs - 0x1;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __lhs >= 0x1;
                ctx.V = (int)((__lhs ^ 0x1u) & (__lhs ^ __res)) < 0;
                ctx.R1 = __res;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 0x16;
                goto L0;
            }
            Scheduler.Cycles += 0x4;
            {
                uint __pc = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & 0xfffffffe) == mode) {
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                switch (__pc & 0xfffffffe) {
                    case 0x027e0e24: goto L0;
                    case 0x027e0e3c: goto L1;
                    case 0x027e0e4c: goto L2;
                    case 0x027e0e7c: goto L3;
                    case 0x027e0eb4: goto L4;
                    case 0x027e0ec4: goto L5;
                }
                // Targets from 0x027e0e1e through 0x027e0ed3 that are not labels raise a jump
                // error.
                if ((__pc & 0xfffffffe) - 0x027e0e1e < 0xb6) {
                    throw Recomp.JumpError("FUN_027E0E1C", 0x027e0ed0, __pc);
                }
                uint __t = ctx.R14;
                Recomp.IndirectJump(ctx, __pc);
                Recomp.TailJump(ctx, __t, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
            }
        }

        /// <summary>
        /// Saves R3, R4, R5 and the return address, and reads a base pointer from the literal word
        /// at 0x027e0ef8 into R4. Stores 0 at R4+4 and the entry R0 at R4+8. Calls FUN_027E0F00
        /// with R0 from the literal at 0x027e0efc, R1 = 0 and R2 = 0xa4, then FUN_027E0F54 with the
        /// entry R0 kept in R5, and last writes byte 3 at R4. The code relies on R4 and R5 holding
        /// their values across both calls.
        /// </summary>
        public static void FUN_027E0ED4(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0ed4);
            uint mode = (ctx.R14 & 0xfffffffe);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e0ee8)) goto L0;
                if (Recomp.TakePendingResume(0x027e0eee)) goto L1;
            }
            Scheduler.Cycles += 0x42;
            Recomp.NoteBlock(ctx, 0x027e0ed4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0ed4); }
            // PUSH (from 0x027e0ed4)
            {
                // {R3, R4, R5, LR}
                uint __t8 = ctx.R13;
                uint __t9 = (uint)(__t8 - 16);
                Memory.Write32(__t9, ctx.R3);
                Memory.Write32(__t9 + 4, ctx.R4);
                Memory.Write32(__t9 + 8, ctx.R5);
                Memory.Write32(__t9 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t9, 4);
                ctx.R13 = (uint)(__t8 - 16);
            }
            ctx.R4 = Loads.Word(0x027e0ef8);
            {
                uint __lhs = ctx.R0;
                // Copies R0 to R5 as an add of zero, updating only C and V.
                uint __res = __lhs + 0x0;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (0x0u ^ __res)) < 0;
                ctx.R5 = __res;
            }
            ctx.R1 = 0x0;
            Memory.Write32(ctx.R4 + 0x4, ctx.R1);
            ctx.R0 = Loads.Word(0x027e0efc);
            ctx.R2 = 0xa4;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Memory.Write32(ctx.R4 + 0x8, ctx.R5);
            Scheduler.Cycles += 0x12;
            // R14 gets the return address with bit 0 set. The call site is recorded so an unwind
            // can resume at L0; if unwinding is under way and this site is not the resume target,
            // the method returns at once.
            ctx.R14 = 0x027e0ee9;
            Recomp.PushActiveCall(0x027e0ee8);
            Funcs.FUN_027E0F00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e0ee8)) {
                return;
            }
            L0:
            Scheduler.Cycles += 0x6;
            {
                uint __lhs = ctx.R5;
                uint __res = __lhs + 0x0;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = (int)((__lhs ^ __res) & (0x0u ^ __res)) < 0;
                ctx.R0 = __res;
            }
            Scheduler.Cycles += 0x12;
            ctx.R14 = 0x027e0eef;
            Recomp.PushActiveCall(0x027e0eee);
            Funcs.FUN_027E0F54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e0eee)) {
                return;
            }
            L1:
            Scheduler.Cycles += 0x1c;
            ctx.R0 = 0x3;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // The byte 3 is stored only after both calls have come back.
            Memory.Write8(ctx.R4, (byte)ctx.R0);
            // POP (from 0x027e0eee)
            {
                // {R3, R4, R5, LR}
                uint __t10 = ctx.R13;
                uint __t11 = __t10;
                // Restores R3, R4 and R5. The second pop then loads the saved return address into
                // R3, so R3 does not keep the caller's value, and the return goes through R3.
                ctx.R3 = Memory.Read32(__t11);
                ctx.R4 = Memory.Read32(__t11 + 4);
                ctx.R5 = Memory.Read32(__t11 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t11, 3);
                ctx.R13 = (uint)(__t10 + 12);
            }
            // POP (from 0x027e0eee)
            {
                // {R3}
                uint __t12 = ctx.R13;
                uint __t13 = __t12;
                ctx.R3 = Memory.Read32(__t13);
                ctx.R13 = (uint)(__t12 + 4);
            }
            {
                uint __pc = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & 0xfffffffe) == mode) {
                    // The Thumb bit comes from the popped address here, not from R14.
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(__pc & 1) << 5), 0xff);
                    return;
                }
                // There is no label switch here, so any target from 0x027e0ed6 through 0x027e0ef7
                // raises a jump error.
                if ((__pc & 0xfffffffe) - 0x027e0ed6 < 0x22) {
                    throw Recomp.JumpError("FUN_027E0ED4", 0x027e0ef6, __pc);
                }
                uint __t = ctx.R14;
                Recomp.IndirectJump(ctx, __pc);
                Recomp.TailJump(ctx, __t, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(__pc & 1) << 5), 0xff);
            }
        }

        /// <summary>
        /// Passes control to the address held in the literal word at 0x027e0f08, with all registers
        /// and R14 as the caller left them.
        /// </summary>
        public static void FUN_027E0F00(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0f00);
            uint mode = (ctx.R14 & 0xfffffffe);
            // A resume at 0x027e0f04 skips the entry block and its cycles.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027e0f04)) {
                Scheduler.Cycles += 0x2;
                Recomp.NoteBlock(ctx, 0x027e0f00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0f00); }
                Scheduler.Cycles += 0x16;
            }
            while (true) {
                Scheduler.Cycles += 0x6;
                uint __t14 = Loads.Word(0x027e0f08);
                // Timing for this jump ignores the target's bit 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(__t14, false);
                // A target equal to mode returns at once, and 0x027e0f04 reloads the word and
                // tries again. Other targets from 0x027e0f02 through 0x027e0f07 raise a jump
                // error.
                if ((__t14 & 0xfffffffe) == mode) {
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                if ((__t14 & 0xfffffffe) == 0x027e0f04) continue;
                if ((__t14 & 0xfffffffe) - 0x027e0f02 < 0x6) {
                    throw Recomp.JumpError("FUN_027E0F00", 0x027e0f04, __t14);
                }
                // Otherwise the indirect jump runs and TailJump gets the unchanged R14 and mode
                // before the method returns.
                uint __t15 = ctx.R14;
                Recomp.IndirectJump(ctx, __t14);
                Recomp.TailJump(ctx, __t15, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                return;
            }
        }

        /// <summary>
        /// ANDs a halfword with a mask, reading the halfword's address from the literal word at
        /// 0x027e0f2c and the mask from 0x027e0f30. Then it calls FUN_027E0F34 and FUN_027E0F44,
        /// each with R0 = 1, and returns through the saved return address popped into R3.
        /// </summary>
        public static void FUN_027E0F0C(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0f0c);
            uint mode = (ctx.R14 & 0xfffffffe);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027e0f1e)) goto L0;
                if (Recomp.TakePendingResume(0x027e0f24)) goto L1;
            }
            Scheduler.Cycles += 0x34;
            Recomp.NoteBlock(ctx, 0x027e0f0c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0f0c); }
            // PUSH (from 0x027e0f0c)
            {
                // {R3, LR}
                uint __t16 = ctx.R13;
                uint __t17 = (uint)(__t16 - 8);
                Memory.Write32(__t17, ctx.R3);
                Memory.Write32(__t17 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__t17, 2);
                ctx.R13 = (uint)(__t16 - 8);
            }
            ctx.R2 = Loads.Word(0x027e0f2c);
            ctx.R0 = Loads.Word(0x027e0f30);
            ctx.R1 = Loads.Halfword(ctx.R2);
            ctx.R0 = ctx.R0 & ctx.R1;
            // Only the low 16 bits of the AND result are written back.
            Memory.Write16(ctx.R2, (ushort)ctx.R0);
            ctx.R0 = 0x1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 0x12;
            ctx.R14 = 0x027e0f1f;
            // The call site is recorded so an unwind can resume at L0; an unwind aimed elsewhere
            // makes the method return at once.
            Recomp.PushActiveCall(0x027e0f1e);
            Funcs.FUN_027E0F34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e0f1e)) {
                return;
            }
            L0:
            Scheduler.Cycles += 0x6;
            ctx.R0 = 0x1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += 0x12;
            ctx.R14 = 0x027e0f25;
            Recomp.PushActiveCall(0x027e0f24);
            Funcs.FUN_027E0F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027e0f24)) {
                return;
            }
            L1:
            Scheduler.Cycles += 0xa;
            // POP (from 0x027e0f24)
            {
                // {R3}
                uint __t18 = ctx.R13;
                // The first pop restores R3 and the second overwrites it with the saved return
                // address.
                uint __t19 = __t18;
                ctx.R3 = Memory.Read32(__t19);
                ctx.R13 = (uint)(__t18 + 4);
            }
            // POP (from 0x027e0f24)
            {
                // {R3}
                uint __t20 = ctx.R13;
                uint __t21 = __t20;
                ctx.R3 = Memory.Read32(__t21);
                ctx.R13 = (uint)(__t20 + 4);
            }
            {
                uint __pc = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(__pc, (__pc & 1) != 0);
                if ((__pc & 0xfffffffe) == mode) {
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(__pc & 1) << 5), 0xff);
                    return;
                }
                // Any target from 0x027e0f0e through 0x027e0f29 raises a jump error.
                if ((__pc & 0xfffffffe) - 0x027e0f0e < 0x1c) {
                    throw Recomp.JumpError("FUN_027E0F0C", 0x027e0f28, __pc);
                }
                uint __t = ctx.R14;
                Recomp.IndirectJump(ctx, __pc);
                Recomp.TailJump(ctx, __t, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(__pc & 1) << 5), 0xff);
            }
        }

        /// <summary>
        /// Jumps to the fixed address 0x03802321, whose set bit 0 marks a Thumb target. R12 is left
        /// holding that address and R14 keeps the caller's return address.
        /// </summary>
        public static void FUN_027E0F34(RecompContext ctx) {
            Recomp.NoteEntry(0x027e0f34);
            uint mode = (ctx.R14 & 0xfffffffe);
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027e0f38)) {
                Scheduler.Cycles += 0x2;
                Recomp.NoteBlock(ctx, 0x027e0f34);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x027e0f34); }
                Scheduler.Cycles += 0x16;
            }
            while (true) {
                Scheduler.Cycles += 0x1e;
                ctx.R12 = 0x03802321;
                uint __t22 = ctx.R12;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t22, (__t22 & 1) != 0);
                if ((__t22 & 0xfffffffe) == mode) {
                    ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                    return;
                }
                if ((__t22 & 0xfffffffe) == 0x027e0f38) continue;
                // Targets from 0x027e0f36 through 0x027e0f43 raise a jump error; other targets go
                // through the indirect jump and TailJump.
                if ((__t22 & 0xfffffffe) - 0x027e0f36 < 0xe) {
                    throw Recomp.JumpError("FUN_027E0F34", 0x027e0f3c, __t22);
                }
                uint __t23 = ctx.R14;
                Recomp.IndirectJump(ctx, __t22);
                Recomp.TailJump(ctx, __t23, mode);
                ctx.WriteCPSR((ctx.CPSR & ~(0x20U)) | ((uint)(ctx.R14 & 1) << 5), 0xff);
                return;
            }
        }

    }
}
