using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Signed 32-bit division. The dividend is taken in R0 and the divisor in R1. The quotient,
        /// truncated toward zero, is returned in R0, and the remainder, carrying the dividend's
        /// sign, in R1. R3, R12 and the flags are overwritten, and R2 too on the loop path. For
        /// example, -100 / 7 gives R0 = -14, R1 = -2, and 100 / -7 gives -14 and 2.
        /// </summary>
        public static void FUN_037FB5AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x037FB5ACu);
            // This is the return target with the Thumb bit masked off. The shown body never writes
            // R14, so at the BX it differs only if something run from here changed it.
            uint __returnOld_056 = ctx.R14 & 0xfffffffeu;
            // The resume points are the eight step entries and the sign fix-up. Code at these
            // labels reads R0, R1, R3 and C from ctx as they stand, and R12 at the fix-up. A
            // resume must therefore find the mid-division state already there.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x037fb620u)) goto label_037fb620;
                if (Recomp.TakePendingResume(0x037fb650u)) goto label_037fb650;
                if (Recomp.TakePendingResume(0x037fb680u)) goto label_037fb680;
                if (Recomp.TakePendingResume(0x037fb6b0u)) goto label_037fb6b0;
                if (Recomp.TakePendingResume(0x037fb6e0u)) goto label_037fb6e0;
                if (Recomp.TakePendingResume(0x037fb710u)) goto label_037fb710;
                if (Recomp.TakePendingResume(0x037fb740u)) goto label_037fb740;
                if (Recomp.TakePendingResume(0x037fb770u)) goto label_037fb770;
                if (Recomp.TakePendingResume(0x037fb7a4u)) goto label_037fb7a4;
            }
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x037FB5ACu);
            // Cycles for the first eight instructions are charged before they run. If that reaches
            // the next event, events are handled with this block's start address.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x037FB5ACu);
            // R12 records the result signs. Bit 31 is set when the operand signs differ, giving
            // the quotient's sign.
            ctx.R12 = ctx.R0 ^ ctx.R1;      // 037FB5AC E020C001 EOR R12, R0, R1
            ctx.R12 &= 0x80000000u;         // 037FB5B0 E21CC102 ANDS R12, R12, #0x80000000
            {   // 037FB5B4 E3500000 CMP R0, #0
                uint __a = ctx.R0;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (__r & 0x80000000u) != 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            // From here the code works on magnitudes. Negating 0x80000000 leaves 0x80000000, which
            // read as unsigned is the correct magnitude 2^31.
            if (ctx.N != ctx.V) { ctx.R0 = 0u - ctx.R0; }   // 037FB5B8 B2600000 RSBLT R0, R0, #0
            // Bit 0 marks a negative dividend, giving the remainder's sign. It was clear before,
            // so adding 1 sets it.
            if (ctx.N != ctx.V) { ctx.R12 += 1u; }          // 037FB5BC B28CC001 ADDLT R12, R12, #1
            {   // 037FB5C0 E3510000 CMP R1, #0
                uint __a = ctx.R1;
                uint __b = 0u;
                uint __r = __a - __b;
                ctx.N = (__r & 0x80000000u) != 0;
                ctx.Z = __r == 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            if (ctx.N != ctx.V) { ctx.R1 = 0u - ctx.R1; }   // 037FB5C4 B2611000 RSBLT R1, R1, #0
            // Z still comes from the CMP of R1 with zero, since RSBLT sets no flags. A zero
            // divisor raises nothing. A negative dividend is negated at entry and again at the
            // fix-up, so R0 returns the original dividend and R1 returns 0.
            if (ctx.Z) { Scheduler.Cycles += 4; goto label_037fb7a4; }   // 037FB5C8 0A000075 BEQ 0x037fb7a4
            Scheduler.Cycles += 8;
            {   // 037FB5CC E1500001 CMP R0, R1
                uint __a = ctx.R0;
                uint __b = ctx.R1;
                uint __r = __a - __b;
                // This compares the magnitudes unsigned, and C clear means the dividend is less
                // than the divisor.
                ctx.C = __a >= __b;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            // R1 must take R0 before R0 is zeroed. The quotient is 0 and the remainder is the
            // dividend's magnitude, so -3 / 5 returns 0 and -3 after the fix-up.
            if (!ctx.C) { ctx.R1 = ctx.R0; }   // 037FB5D0 31A01000 MOVCC R1, R0
            if (!ctx.C) { ctx.R0 = 0; }   // 037FB5D4 33A00000 MOVCC R0, #0
            if (!ctx.C) { Scheduler.Cycles += 4; goto label_037fb7a4; }   // 037FB5D8 3A000071 BCC 0x037fb7a4
            Scheduler.Cycles += 34;
            // R2 counts the leading dividend bits known to give zero quotient bits. It starts at
            // 28 and drops by 16, 8 and 4 while the divisor is no greater than the high bits being
            // tested. Throughout, R3 equals R0 >> (32 - R2), those leading bits, and it becomes
            // the starting partial remainder. For 100 / 7, R3 = 6 and every test fails (7 > 0, 7 >
            // 0, 7 > 6), so R2 stays 28.
            ctx.R2 = 0x1C;                  // 037FB5DC E3A0201C MOV R2, #0x1c
            ctx.R3 = ctx.R0 >> 4;           // 037FB5E0 E1A03220 MOV R3, R0, LSR #4
            {   // 037FB5E4 E1510623 CMP R1, R3, LSR #12
                uint __a = ctx.R1;
                uint __b = ctx.R3 >> 12;
                uint __r = __a - __b;
                ctx.N = (__r & 0x80000000u) != 0;
                ctx.Z = __r == 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            // If the divisor is no greater than the dividend's top 16 bits, those bits can yield
            // quotient bits, so 16 fewer bits are skipped.
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 -= 0x10u; }   // 037FB5E8 D2422010 SUBLE R2, R2, #0x10
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 16; }   // 037FB5EC D1A03823 MOVLE R3, R3, LSR #16
            {   // 037FB5F0 E1510223 CMP R1, R3, LSR #4
                uint __a = ctx.R1;
                uint __b = ctx.R3 >> 4;
                uint __r = __a - __b;
                ctx.N = (__r & 0x80000000u) != 0;
                ctx.Z = __r == 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            // The same test against the next 8 bits down, now R3 >> 4.
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 -= 8; }   // 037FB5F4 D2422008 SUBLE R2, R2, #8
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 8; }   // 037FB5F8 D1A03423 MOVLE R3, R3, LSR #8
            {   // 037FB5FC E1510003 CMP R1, R3
                uint __a = ctx.R1;
                uint __b = ctx.R3;
                uint __r = __a - __b;
                ctx.N = (__r & 0x80000000u) != 0;
                ctx.Z = __r == 0;
                ctx.V = ((__a ^ __b) & (__a ^ __r) & 0x80000000u) != 0;
            }
            // The same test against the next 4 bits; R3 keeps only the bits still taken as
            // zero-quotient.
            if (ctx.Z || ctx.N != ctx.V) { ctx.R2 -= 4; }   // 037FB600 D2422004 SUBLE R2, R2, #4
            if (ctx.Z || ctx.N != ctx.V) { ctx.R3 = ctx.R3 >> 4; }   // 037FB604 D1A03223 MOVLE R3, R3, LSR #4
            // Only the bottom byte of R2 counts, as for a register-specified shift, and R2 is one
            // of 0, 4, ..., 28 here. For 100 / 7, R0 becomes 0x40000000, with the low four
            // dividend bits 0100 at the top.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 255);   // 037FB608 E1A00210 MOV R0, R0, LSL R2
            // The divisor is negated once so every step can subtract it with an add, where carry
            // means no borrow.
            ctx.R1 = 0u - ctx.R1;           // 037FB60C E2611000 RSB R1, R1, #0
            {   // 037FB610 E0900000 ADDS R0, R0, R0   C_FROM: shift.LSL
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __r = __a + __b;
                ctx.C = __r < __a;
                ctx.R0 = __r;
            }
            // This triples R2, since each step is three instructions, and the LSL #2 in the jump
            // turns that into bytes.
            ctx.R2 = ctx.R2 + (ctx.R2 << 1);   // 037FB614 E0822082 ADD R2, R2, R2, LSL #1
            // PC reads as this instruction's address plus 8, so the base is 0x037fb620, the first
            // step. An offset of R2 * 12 bytes skips R2 steps of three instructions each, so 32 -
            // R2 steps run. With R2 = 28 the target is 0x037fb620 + 336 = 0x037fb770, the last
            // four steps.
            uint __ptr_063 = 0x037fb620u + (ctx.R2 << 2);                 // 037FB618 E08FF102 ADD PC, PC, R2, LSL #2
            // The computed jump is charged as an ARM-state branch before dispatch.
            Scheduler.Cycles += CPUTiming.JumpCycles(__ptr_063, false);
            switch (__ptr_063 & ~1u)
            {
                case 0x037fb620u: goto label_037fb620;
                case 0x037fb650u: goto label_037fb650;
                case 0x037fb680u: goto label_037fb680;
                case 0x037fb6b0u: goto label_037fb6b0;
                case 0x037fb6e0u: goto label_037fb6e0;
                case 0x037fb710u: goto label_037fb710;
                case 0x037fb740u: goto label_037fb740;
                case 0x037fb770u: goto label_037fb770;
                // Reached only if R2 is outside 0, 4, ..., 28, which the steps above do not
                // produce.
                default: throw Recomp.SwitchError(nameof(FUN_037FB5AC), 0x037FB618u, __ptr_063);
            }

// Each step is three instructions. First R3 = 2*R3 + C - divisor: R1 holds the negated divisor,
// and C brings down the next dividend bit. A carry out of 1 means no borrow, so the subtraction
// stands and the quotient bit is 1. A carry of 0 makes SUBCC add the divisor back. The ADCS on R0
// then shifts that quotient bit in at the bottom and the next dividend bit out of the top into C.
// So R0 holds unread dividend bits above and quotient bits below. Entry here when R2 is 0, and all
// 32 steps run. Each label adds 24 cycles, 2 for each of its twelve instructions.
label_037fb620:
            Scheduler.Cycles += 24;
            {   // 037FB620 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB624 30433001 SUBCC R3, R3, R1
            {   // 037FB628 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB62C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB630 30433001 SUBCC R3, R3, R1
            {   // 037FB634 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB638 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB63C 30433001 SUBCC R3, R3, R1
            {   // 037FB640 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB644 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB648 30433001 SUBCC R3, R3, R1
            {   // 037FB64C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 4, and 28 steps run from here.
label_037fb650:
            Scheduler.Cycles += 24;
            {   // 037FB650 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB654 30433001 SUBCC R3, R3, R1
            {   // 037FB658 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB65C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB660 30433001 SUBCC R3, R3, R1
            {   // 037FB664 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB668 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB66C 30433001 SUBCC R3, R3, R1
            {   // 037FB670 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB674 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB678 30433001 SUBCC R3, R3, R1
            {   // 037FB67C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 8, and 24 steps run from here.
label_037fb680:
            Scheduler.Cycles += 24;
            {   // 037FB680 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB684 30433001 SUBCC R3, R3, R1
            {   // 037FB688 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB68C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB690 30433001 SUBCC R3, R3, R1
            {   // 037FB694 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB698 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB69C 30433001 SUBCC R3, R3, R1
            {   // 037FB6A0 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6A4 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6A8 30433001 SUBCC R3, R3, R1
            {   // 037FB6AC E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 12, and 20 steps run from here.
label_037fb6b0:
            Scheduler.Cycles += 24;
            {   // 037FB6B0 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6B4 30433001 SUBCC R3, R3, R1
            {   // 037FB6B8 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6BC E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6C0 30433001 SUBCC R3, R3, R1
            {   // 037FB6C4 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6C8 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6CC 30433001 SUBCC R3, R3, R1
            {   // 037FB6D0 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6D4 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6D8 30433001 SUBCC R3, R3, R1
            {   // 037FB6DC E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 16, and 16 steps run from here.
label_037fb6e0:
            Scheduler.Cycles += 24;
            {   // 037FB6E0 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6E4 30433001 SUBCC R3, R3, R1
            {   // 037FB6E8 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6EC E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6F0 30433001 SUBCC R3, R3, R1
            {   // 037FB6F4 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB6F8 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB6FC 30433001 SUBCC R3, R3, R1
            {   // 037FB700 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB704 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB708 30433001 SUBCC R3, R3, R1
            {   // 037FB70C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 20, and 12 steps run from here.
label_037fb710:
            Scheduler.Cycles += 24;
            {   // 037FB710 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB714 30433001 SUBCC R3, R3, R1
            {   // 037FB718 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB71C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB720 30433001 SUBCC R3, R3, R1
            {   // 037FB724 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB728 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB72C 30433001 SUBCC R3, R3, R1
            {   // 037FB730 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB734 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB738 30433001 SUBCC R3, R3, R1
            {   // 037FB73C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 24, and 8 steps run from here.
label_037fb740:
            Scheduler.Cycles += 24;
            {   // 037FB740 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB744 30433001 SUBCC R3, R3, R1
            {   // 037FB748 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB74C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB750 30433001 SUBCC R3, R3, R1
            {   // 037FB754 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB758 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB75C 30433001 SUBCC R3, R3, R1
            {   // 037FB760 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB764 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB768 30433001 SUBCC R3, R3, R1
            {   // 037FB76C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }

// Entry when R2 is 28, and four steps run. It adds 26 cycles because this block also covers the
// MOV at 0x037FB7A0. For 100 / 7, R3 goes to 5, 4, 1 and then -5, which SUBCC restores to 2. R0
// goes 1, 3, 7, 14, so the result is 14 remainder 2.
label_037fb770:
            Scheduler.Cycles += 26;
            {   // 037FB770 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB774 30433001 SUBCC R3, R3, R1
            {   // 037FB778 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB77C E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB780 30433001 SUBCC R3, R3, R1
            {   // 037FB784 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB788 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB78C 30433001 SUBCC R3, R3, R1
            {   // 037FB790 E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R0 = (uint)__full;
            }
            {   // 037FB794 E0B13083 ADCS R3, R1, R3, LSL #1   C_FROM: arith.add_impl
                uint __a = ctx.R1;
                uint __b = ctx.R3 << 1;
                uint __c = (uint)(ctx.C ? 1 : 0);
                ulong __full = (ulong)__a + (ulong)__b + __c;
                ctx.C = __full > 0xffffffffu;
                ctx.R3 = (uint)__full;
            }
            if (!ctx.C) { ctx.R3 -= ctx.R1; }   // 037FB798 30433001 SUBCC R3, R3, R1
            {   // 037FB79C E0B00000 ADCS R0, R0, R0   C_FROM: arith.add_impl
                uint __a = ctx.R0;
                uint __b = ctx.R0;
                uint __c = (uint)(ctx.C ? 1 : 0);
                // The last ADCS shifts in the final quotient bit. R0 now holds the quotient
                // magnitude and R3 the remainder magnitude.
                uint __r = __a + __b + __c;
                ctx.V = ((__a ^ __r) & (__b ^ __r) & 0x80000000u) != 0;
                ctx.R0 = __r;
            }
            // The remainder magnitude goes to R1 for the sign fix-up.
            ctx.R1 = ctx.R3;                // 037FB7A0 E1A01003 MOV R1, R3

// This joins the three paths: zero divisor, divisor greater than dividend, and the full steps. R0
// and R1 hold magnitudes here.
label_037fb7a4:
            uint __returnNew_056;
            do
            {
                Scheduler.Cycles += 10;
                ctx.R3 = ctx.R12 & 0x80000000u;   // 037FB7A4 E21C3102 ANDS R3, R12, #0x80000000
                ctx.Z = ctx.R3 == 0;
                // An ANDS whose immediate is rotated sets C from bit 31 of that immediate, which
                // is 1 for 0x80000000.
                ctx.C = true;
                // The operand signs differed, so the quotient is negative.
                if (ctx.Z == false) { ctx.R0 = 0u - ctx.R0; }   // 037FB7A8 12600000 RSBNE R0, R0, #0
                ctx.R3 = ctx.R12 & 0x00000001u;   // 037FB7AC E21C3001 ANDS R3, R12, #1
                // R3 is 0 or 1 here, so N is always false.
                ctx.N = (ctx.R3 & 0x80000000u) != 0;
                ctx.Z = ctx.R3 == 0;
                // The dividend was negative, so the remainder is too.
                if (ctx.Z == false) { ctx.R1 = 0u - ctx.R1; }   // 037FB7B0 12611000 RSBNE R1, R1, #0
                __returnNew_056 = ctx.R14;
                // The branch cost depends on whether the target is Thumb, taken from bit 0.
                Scheduler.Cycles += CPUTiming.JumpCycles(__returnNew_056, (__returnNew_056 & 1) != 0);
                // R14 is unchanged since entry, so this is an ordinary return.
                if ((__returnNew_056 & ~1u) == __returnOld_056) goto return_label;   // 037FB7B4 E12FFF1E BX R14
                // R14 now names a point inside this routine, so execution continues there.
                switch (__returnNew_056 & ~1u)
                {
                    case 0x037fb620u: goto label_037fb620;
                    case 0x037fb650u: goto label_037fb650;
                    case 0x037fb680u: goto label_037fb680;
                    case 0x037fb6b0u: goto label_037fb6b0;
                    case 0x037fb6e0u: goto label_037fb6e0;
                    case 0x037fb710u: goto label_037fb710;
                    case 0x037fb740u: goto label_037fb740;
                    case 0x037fb770u: goto label_037fb770;
                    case 0x037fb7a4u: goto label_037fb7a4;
                }
            } while (false);   // 037FB7B4 E12FFF1E BX R14

            // The unsigned subtraction wraps addresses below the base to large values, so one
            // compare rejects any other target inside the routine's span. The entry address itself
            // wraps and is not rejected.
            if (((__returnNew_056 & ~1u)-0x037FB5AEu)<(132<<2)+2)
            {   // 037FB7B4 E12FFF1E BX R14
                throw Recomp.JumpError(nameof(FUN_037FB5AC), 0x037FB7B4u, __returnNew_056);
            }
            // R14 is read before IndirectJump so TailJump gets it as it was at the BX, whatever
            // that call leaves in ctx.
            uint __returnToC_056 = ctx.R14;   // 037FB7B4 E12FFF1E BX R14
            Recomp.IndirectJump(ctx, __returnNew_056);
            Recomp.TailJump(ctx, __returnToC_056, __returnOld_056);

// BX takes the Thumb state from bit 0 of its target, so bit 5 of CPSR is set from R14 bit 0.
return_label:
ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);   // 037FB7B4 E12FFF1E BX R14
        }
    }

}
