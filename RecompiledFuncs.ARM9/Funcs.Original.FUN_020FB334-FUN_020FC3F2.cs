/*
 * Runs four straight-line blocks of guest ARM Thumb code against a RecompContext, reading and
 * writing guest registers, the N, Z, C and V flags, and emulated memory through Memory and Loads.
 * Each routine keeps the same order: capture the entry return address from R14, charge
 * instruction-fetch cycles to Scheduler.Cycles, record the block, service any due events, run the
 * body, then branch through a register. A branch back to the entry return address just returns to
 * the C# caller. A branch into a fixed address range just after the routine's entry point throws
 * JumpError, and any other target goes through IndirectJump and TailJump. Both non-throwing paths
 * end by setting the CPSR Thumb bit from bit 0 of R14.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
#pragma warning disable CS0219, CS1522, CS8907

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs the block entered at 0x020FB334 and leaves through R14. Its body is loads and
            /// stores at small offsets such as 20, 52, 68, 84 and 116 from register bases, with a
            /// few multiplies and flag updates between them.
            /// </summary>
            public static void FUN_020FB334(RecompContext ctx)
            {
                NoteEntry(0x020FB334);
                // Return address with the Thumb bit (bit 0) cleared, taken before the body runs so
                // the final branch can tell a plain return from a jump elsewhere.
                uint r14 = ctx.R14 & ~1u;
                // Each FetchCycles term covers one 32-byte-aligned span and counts the 16-bit
                // instructions executed in it. The first term counts 6 because entry at 0x020FB334
                // leaves 12 bytes before 0x020FB340, and the last counts all 16 up to 0x020FB420,
                // which ends with the branch at 0x020FB41E.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020FB320, 6, true) + CPUTiming.FetchCycles(0x020FB340, 16, true) + CPUTiming.FetchCycles(0x020FB360, 16, true) + CPUTiming.FetchCycles(0x020FB380, 16, true) + CPUTiming.FetchCycles(0x020FB3A0, 16, true) + CPUTiming.FetchCycles(0x020FB3C0, 16, true) + CPUTiming.FetchCycles(0x020FB3E0, 16, true) + CPUTiming.FetchCycles(0x020FB400, 16, true);
                NoteBlock(ctx, 0x020FB334);
                // Events that are due are handled before the body runs, so they see the registers
                // as they were at block entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020FB334);
                // Address sums are uint arithmetic, so a base plus offset wraps modulo 2^32
                // instead of failing.
                ctx.R3 = Loads.Word(ctx.R2 + 4);
                // Byte and halfword stores keep only the low 8 or 16 bits of the source register,
                // so R7 = 0x1234 writes 0x34 here.
                Memory.Write8(ctx.R5 + 29, (byte)ctx.R7);
                ctx.R5 = Loads.Word(ctx.R1 + 116);
                Memory.Write32(ctx.R5 + 84, ctx.R6 & 0xffffffff);
                // The mask clears bit 0, which a left shift by one already leaves zero, so R1 is
                // just R7 doubled modulo 2^32: R7 = 0x80000003 gives 0x00000006.
                ctx.R1 = ctx.R7 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 52, ctx.R0 & 0xffffffff);
                ctx.R0 = Loads.Word(ctx.R1 + 116);
                Memory.Write32(ctx.R5 + 68, ctx.R4 & 0xffffffff);
                Memory.Write32(ctx.R2 + 84, ctx.R4 & 0xffffffff);
                ctx.R0 = ctx.R7 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 52, ctx.R0 & 0xffffffff);
                ctx.R6 = Loads.Word(ctx.R2 + 20);
                ctx.R3 = Loads.Word(ctx.R6 + 20);
                ctx.R2 = Loads.Word(ctx.R4 + 68);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                ctx.R5 = Loads.Word(ctx.R0 + 68);
                Memory.Write8(ctx.R4 + 25, (byte)ctx.R5);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R1);
                Memory.Write8(ctx.R5 + 9, (byte)ctx.R7);
                ctx.R2 = ctx.R6;
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R3);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R5);
                // Charges the cycles of one word read at 0x020FB4C0 without calling Loads, and R0
                // is then set directly from a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020FB4C0);
                ctx.R0 = 0x63704E00;
                ctx.R4 = ctx.R0 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R0 + 9, (byte)ctx.R3);
                Memory.Write32(ctx.R4 + 20, ctx.R5 & 0xffffffff);
                Memory.Write32(ctx.R6 + 84, ctx.R4 & 0xffffffff);
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                ctx.R3 = ctx.R4 << 1 & 0xfffffffe;
                ctx.R0 = Loads.Word(ctx.R1 + 20);
                {
                    // Only V is computed here, as the signed overflow of R4 minus R14. The
                    // difference itself is dropped, and N, Z and C keep their previous values.
                    // With R4 = 0x80000000 and R14 = 1, the result 0x7FFFFFFF flips sign, so V is
                    // set.
                    uint _r = ctx.R4;
                    uint _r2 = ctx.R14;
                    uint _r3 = _r - _r2;
                    ctx.V = ((((int)(_r ^ _r2)) & ((int)(_r ^ _r3))) < 0);
                }
                Memory.Write32(ctx.R4 + 100, ctx.R6 & 0xffffffff);
                Memory.Write32(ctx.R4 + 52, ctx.R5 & 0xffffffff);
                ctx.R4 = ctx.R6 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R3);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R5);
                Memory.Write8(ctx.R1 + 13, (byte)ctx.R5);
                ctx.R7 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R0 + 21, (byte)ctx.R3);
                ctx.R4 = Loads.Word(ctx.R6 + 20);
                ctx.R4 = Loads.Word(0x020FB544);
                Memory.Write32(ctx.R5 + 20, ctx.R7 & 0xffffffff);
                ctx.R4 = ctx.R4 << 1 & 0xfffffffe;
                ctx.R5 = Loads.Word(ctx.R1 + 116);
                Memory.Write8(ctx.R4 + ctx.R5, (byte)ctx.R7);
                ctx.R4 = Loads.Word(0x020FB54C);
                Memory.Write32(ctx.R5 + 20, ctx.R7 & 0xffffffff);
                ctx.R4 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R3);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R5);
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                ctx.R2 = ctx.R6 << 1 & 0xfffffffe;
                ctx.R5 = Memory.Read8(ctx.R0 + 1);
                Memory.Write8(ctx.R5 + 17, (byte)ctx.R1);
                ctx.R4 = Loads.Word(ctx.R2 + 20);
                ctx.R4 = Loads.Word(ctx.R6 + 68);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R1 + 20, ctx.R5 & 0xffffffff);
                // The multiply keeps only the low 32 bits of the product: 0x10000 times 0x10000
                // gives 0.
                ctx.R0 = ctx.R6 * ctx.R0 & 0xffffffff;
                Memory.Write32(ctx.R5 + 20, ctx.R0 & 0xffffffff);
                Memory.Write32(ctx.R5 + 116, ctx.R6 & 0xffffffff);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 52, ctx.R0 & 0xffffffff);
                Memory.Write32(ctx.R1 + 20, ctx.R5 & 0xffffffff);
                ctx.R5 = Loads.Word(0x020FB57C);
                Memory.Write8(ctx.R5 + 25, (byte)ctx.R7);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                ctx.R4 = ctx.R6 * ctx.R4 & 0xffffffff;
                ctx.R1 = Loads.Word(ctx.R4 + 84);
                // The address is R1 added to itself, so the store goes to twice the loaded word.
                Memory.Write32(ctx.R1 + ctx.R1, ctx.R6 & 0xffffffff);
                ctx.R3 = ctx.R0 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 84, ctx.R2 & 0xffffffff);
                ctx.R6 = ctx.R4 * ctx.R6 & 0xffffffff;
                ctx.R1 = Loads.Word(ctx.R4 + 84);
                Memory.Write32(ctx.R1 + ctx.R1, ctx.R6 & 0xffffffff);
                ctx.R3 = ctx.R0 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                ctx.R4 = ctx.R6 * ctx.R4 & 0xffffffff;
                ctx.R1 = Loads.Word(ctx.R4 + 84);
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                ctx.R6 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R3);
                ctx.R5 = Loads.Word(ctx.R4 + 84);
                Memory.Write8(ctx.R5 + 25, (byte)ctx.R7);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R1 + 1, (byte)ctx.R6);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R3);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R5);
                Memory.Write32(ctx.R2 + 84, ctx.R4 & 0xffffffff);
                ctx.R0 = ctx.R7 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 20, ctx.R4 & 0xffffffff);
                ctx.R6 = Loads.Word(ctx.R5 + 52);
                Memory.Write8(ctx.R1 + 13, (byte)ctx.R1);
                Memory.Write32(ctx.R0 + 84, ctx.R7 & 0xffffffff);
                ctx.R4 = ctx.R6 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 20, ctx.R4 & 0xffffffff);
                ctx.R6 = Loads.Word(ctx.R5 + 52);
                Memory.Write32(ctx.R1 + 100, ctx.R7 & 0xffffffff);
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R6 & 0xffffffff);
                ctx.R3 = ctx.R0 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 20, ctx.R4 & 0xffffffff);
                ctx.R6 = Loads.Word(ctx.R5 + 52);
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                // The sum wraps at 32 bits. R14 is not written anywhere in this body.
                ctx.R4 = ctx.R4 + ctx.R14 & 0xffffffff;
                Memory.Write8(ctx.R5 + 9, (byte)ctx.R1);
                Memory.Write32(ctx.R0 + ctx.R0, ctx.R0 & 0xffffffff);
                Memory.Write16(ctx.R4 + ctx.R5, (ushort)ctx.R3);
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                Memory.Write16(ctx.R6 + ctx.R1, (ushort)ctx.R0);
                Memory.Write32(ctx.R5 + 68, ctx.R1 & 0xffffffff);
                {
                    // Left shift by one that also sets flags: C takes the old bit 31, while N and
                    // Z come from the shifted value. R4 = 0x80000001 gives R5 = 2 with C set and
                    // N, Z clear, and R4 = 0x80000000 gives R5 = 0 with C and Z set.
                    uint _r = ctx.R4 << 1;
                    ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = (ctx.R4 & 0x80000000u) != 0;
                    ctx.R5 = _r & 0xfffffffe;
                }
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                // The exit target is R14, which the body itself does not write.
                uint _target = ctx.R14;
                // The jump cost depends on the target and on whether its bit 0 selects Thumb
                // state.
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                // A target equal to the entry return address, ignoring bit 0, skips the jump logic
                // and simply returns to the C# caller.
                if ((_target & ~1u) != r14)
                {
                    // Unsigned subtraction makes this a single range test. A target from
                    // 0x020FB336 up to but not including 0x020FB336 + 440 throws, while the entry
                    // address 0x020FB334 wraps to 0xFFFFFFFE and passes on to IndirectJump.
                    if ((_target & ~1u) - 0x020FB336u < 440) throw JumpError("FUN_020FB334", 0x020FB41E, _target);
                    // R14 is saved before IndirectJump runs, and TailJump then receives that saved
                    // value together with the entry return address r14.
                    uint _t = ctx.R14; IndirectJump(ctx, _target); TailJump(ctx, _t, r14);
                }
                // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of
                // R14 as it stands after any jump, so the state on return matches the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Runs the block entered at 0x020FB6EA and leaves through R8. Sign-extended byte
            /// loads, an add with carry and two flag-setting shifts are mixed among its loads and
            /// stores.
            /// </summary>
            public static void FUN_020FB6EA(RecompContext ctx)
            {
                NoteEntry(0x020FB6EA);
                uint r14 = ctx.R14 & ~1u;
                // Counts per 32-byte span: entry at 0x020FB6EA leaves 22 bytes, or 11
                // instructions, before 0x020FB700. The last span stops after 12 instructions, at
                // the branch at 0x020FB7B6.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020FB6E0, 11, true) + CPUTiming.FetchCycles(0x020FB700, 16, true) + CPUTiming.FetchCycles(0x020FB720, 16, true) + CPUTiming.FetchCycles(0x020FB740, 16, true) + CPUTiming.FetchCycles(0x020FB760, 16, true) + CPUTiming.FetchCycles(0x020FB780, 16, true) + CPUTiming.FetchCycles(0x020FB7A0, 12, true);
                NoteBlock(ctx, 0x020FB6EA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020FB6EA);
                // The byte is sign-extended through sbyte, so 0x80 becomes 0xFFFFFF80 and 0x7F
                // stays 0x7F.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                {
                    // Add with carry-in from C, leaving all flags untouched: R4 = 0xFFFFFFFF, R6 =
                    // 0 and C set wraps R4 to 0.
                    uint _c = ctx.C ? 1u : 0u;
                    ctx.R4 = ctx.R4 + ctx.R6 + _c;
                }
                Memory.Write8(ctx.R5 + 21, (byte)ctx.R2);
                Memory.Write8(ctx.R6 + 17, (byte)ctx.R3);
                ctx.R5 = Loads.Word(ctx.R0 + 100);
                ctx.R4 = ctx.R4 << 1 & 0xfffffffe;
                ctx.R3 = Loads.Word(ctx.R2 + 4);
                Memory.Write8(ctx.R6 + 17, (byte)ctx.R5);
                Memory.Write32(ctx.R6 + 84, ctx.R4 & 0xffffffff);
                ctx.R2 = ctx.R6 * ctx.R2 & 0xffffffff;
                Memory.Write32(ctx.R5 + 84, ctx.R0 & 0xffffffff);
                ctx.R3 = Loads.Word(ctx.R4 + 52);
                ctx.R0 = ctx.R0 | ctx.R0;
                Memory.Write32(ctx.R5 + 20, ctx.R0 & 0xffffffff);
                ctx.R5 = Loads.Word(0x020FB8D4);
                Memory.Write8(ctx.R5 + 25, (byte)ctx.R7);
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R5);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                ctx.R4 = ctx.R6 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                Memory.Write8(ctx.R6 + ctx.R1, (byte)ctx.R4);
                ctx.R1 = Loads.Word(ctx.R4 + 100);
                ctx.R5 = Loads.Word(0x020FB8C8);
                Memory.Write8(ctx.R4 + 1, (byte)ctx.R1);
                ctx.R0 = Loads.Word(ctx.R2 + 116);
                ctx.R3 = ctx.R6 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R0 + 84, ctx.R7 & 0xffffffff);
                ctx.R7 = Loads.Word(0x020FB8F4);
                ctx.R2 = Loads.Word(ctx.R4 + 36);
                ctx.R6 = Loads.Word(ctx.R2 + 20);
                ctx.R3 = Loads.Word(ctx.R6 + 20);
                ctx.R2 = Loads.Word(ctx.R4 + 68);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                ctx.R4 = Loads.Word(ctx.R1 + 116);
                Memory.Write32(ctx.R4 + 68, ctx.R1 & 0xffffffff);
                ctx.R0 = Loads.Word(ctx.R1 + 116);
                Memory.Write8(ctx.R6 + 17, (byte)ctx.R5);
                Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R1);
                ctx.R1 = Loads.Word(ctx.R4 + 100);
                ctx.R3 = ctx.R5 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R0 + 25, (byte)ctx.R5);
                ctx.R5 = Loads.Word(ctx.R4 + 100);
                ctx.R4 = ctx.R6 * ctx.R4 & 0xffffffff;
                ctx.R1 = Loads.Word(ctx.R4 + 84);
                Memory.Write32(ctx.R0 + 84, ctx.R2 & 0xffffffff);
                ctx.R7 = Loads.Word(ctx.R4 + 20);
                ctx.R6 = ctx.R5 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R0 + 25, (byte)ctx.R5);
                ctx.R5 = Loads.Word(ctx.R4 + 100);
                ctx.R4 = ctx.R6 * ctx.R4 & 0xffffffff;
                ctx.R1 = Loads.Word(ctx.R4 + 84);
                Memory.Write32(ctx.R2 + 20, ctx.R0 & 0xffffffff);
                Memory.Write32(ctx.R6 + 20, ctx.R2 & 0xffffffff);
                ctx.R5 = ctx.R5 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 52, ctx.R0 & 0xffffffff);
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                Memory.Write16(ctx.R6 + ctx.R1, (ushort)ctx.R4);
                Memory.Write8(ctx.R4 + 13, (byte)ctx.R5);
                Memory.Write8(ctx.R4 + 17, (byte)ctx.R5);
                Memory.Write32(ctx.R2 + 84, ctx.R4 & 0xffffffff);
                ctx.R0 = ctx.R7 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R2 + 84, ctx.R3 & 0xffffffff);
                ctx.R6 = Loads.Word(0x020FB93C);
                Memory.Write32(ctx.R6 + 52, ctx.R0 & 0xffffffff);
                ctx.R1 = Loads.Word(0x020FB874);
                ctx.R2 = Loads.Word(ctx.R2 + 116);
                Memory.Write8(ctx.R6 + 17, (byte)ctx.R5);
                ctx.R5 = ctx.R4 << 1 & 0xfffffffe;
                Memory.Write32(ctx.R5 + 20, ctx.R1 & 0xffffffff);
                ctx.R4 = Loads.Word(ctx.R7 + 116);
                ctx.R4 = Memory.Read8(ctx.R6 + 17);
                Memory.Write32(ctx.R5 + 52, ctx.R7 & 0xffffffff);
                ctx.R4 = Loads.Word(ctx.R7 + 116);
                ctx.R4 = Memory.Read8(ctx.R6 + 17);
                ctx.R7 = ctx.R5 << 1 & 0xfffffffe;
                Memory.Write8(ctx.R1 + 13, (byte)ctx.R1);
                ctx.R5 = Loads.Word(ctx.R0 + 100);
                Memory.Write8(ctx.R4 + ctx.R1, (byte)ctx.R4);
                ctx.R5 = Memory.Read8(ctx.R4 + 1);
                ctx.R1 = Loads.Word(ctx.R0 + 100);
                ctx.R1 = Loads.Word(ctx.R5 + 84);
                {
                    // Same shift as the flag-setting form further down, but only C is updated
                    // here, so N and Z keep their earlier values.
                    uint _r = ctx.R4 << 1;
                    ctx.C = (ctx.R4 & 0x80000000u) != 0;
                    ctx.R5 = _r & 0xfffffffe;
                }
                Memory.Write32(ctx.R2 + 20, ctx.R7 & 0xffffffff);
                Memory.Write8(ctx.R5 + 17, (byte)ctx.R1);
                Memory.Write32(ctx.R1 + 20, ctx.R5 & 0xffffffff);
                {
                    // Add with carry that updates V but not N, Z or C. R0 = 0x7FFFFFFF, R6 = 0 and
                    // C set give 0x80000000 with V set, while adding values of opposite sign never
                    // sets V.
                    uint _a = ctx.R0; uint _b = ctx.R6; uint _c = ctx.C ? 1u : 0u; uint _r = (uint)(_a + _b + _c);
                    ctx.V = ((int)((_a ^ _r) & (_b ^ _r)) < 0); ctx.R0 = _r;
                }
                ctx.R6 = Loads.Word(ctx.R5 + 20);
                Memory.Write32(ctx.R5 + 84, ctx.R5 & 0xffffffff);
                // Masking with 0xffffffff keeps every bit, so this is a plain copy of R6.
                ctx.R2 = ctx.R6 & 0xffffffff;
                Memory.Write8(ctx.R1 + 13, (byte)ctx.R1);
                ctx.R5 = Loads.Word(ctx.R0 + 100);
                ctx.R5 = Loads.Word(0x020FB934);
                Memory.Write8(ctx.R4 + 1, (byte)ctx.R1);
                ctx.R1 = Loads.Word(ctx.R0 + 100);
                ctx.R1 = Loads.Word(ctx.R5 + 84);
                {
                    // Flag-setting left shift: C gets the old bit 31, and N and Z reflect the
                    // shifted value.
                    uint _r = ctx.R4 << 1;
                    ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = (ctx.R4 & 0x80000000u) != 0;
                    ctx.R5 = _r & 0xfffffffe;
                }
                ctx.R4 = Loads.Word(ctx.R0 + 20);
                Memory.Write32(ctx.R6 + 20, ctx.R3 & 0xffffffff);
                ctx.R2 = Loads.Word(ctx.R4 + 68);
                ctx.R5 = Loads.Word(0x020FB948);
                Memory.Write8(ctx.R4 + 1, (byte)ctx.R1);
                // The exit target is R8, so the method returns directly only when R8 matches the
                // entry return address, ignoring bit 0.
                uint _target = ctx.R8;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != r14)
                {
                    // Targets from 0x020FB6EC through 0x020FB7B7, the 204 bytes after the entry
                    // point up to the end of the block, throw JumpError.
                    if ((_target & ~1u) - 0x020FB6ECu < 204) throw JumpError("FUN_020FB6EA", 0x020FB7B6, _target);
                    uint _t = ctx.R14; IndirectJump(ctx, _target); TailJump(ctx, _t, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Runs the short block entered at 0x020FC19A and leaves through R5, after an
            /// arithmetic shift by R0's own low byte and a compare of R6 with 100.
            /// </summary>
            public static void FUN_020FC19A(RecompContext ctx)
            {
                NoteEntry(0x020FC19A);
                uint r14 = ctx.R14 & ~1u;
                // A fixed extra cycle is added to the fetch counts: 3 instructions before
                // 0x020FC1A0, and 9 from there through the branch at 0x020FC1B0.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020FC180, 3, true) + CPUTiming.FetchCycles(0x020FC1A0, 9, true);
                NoteBlock(ctx, 0x020FC19A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020FC19A);
                // The shift amount is R0's own low byte, taken before R0 is replaced. R0 =
                // 0x80000004 shifts by 4 and gives 0xF8000000, copying the sign bit into the
                // vacated top bits.
                ctx.R0 = Shifter.ASR(ctx.R0, (ctx.R0 & 255));
                Memory.Write8(ctx.R6 + 13, (byte)ctx.R3);
                Memory.Write8(ctx.R4 + 9, (byte)ctx.R5);
                ctx.R4 = Loads.Word(ctx.R6 + 20);
                ctx.R7 = Loads.Word(ctx.R5 + 100);
                Memory.Write32(ctx.R4 + 96, ctx.R0 & 0xffffffff);
                ctx.R1 = Loads.Word(ctx.R4 + 20);
                Memory.Write32(ctx.R5 + 84, ctx.R4 & 0xffffffff);
                {
                    // Compares R6 with 100, setting all four flags and discarding the difference.
                    // R6 = 100 sets Z and C, R6 = 50 sets N and clears C, and R6 = 0x80000010 sets
                    // V because subtracting 100 crosses from negative to positive.
                    uint _a = ctx.R6; uint _b = 100; uint _r = (uint)(_a - _b);
                    ctx.N = ((int)_r < 0); ctx.Z = (_r == 0); ctx.C = ((uint)_a >= (uint)_b);
                    ctx.V = (((((int)_a ^ (int)_b)) & (((int)_a ^ (int)_r))) < 0);
                }
                // Halfword load from twice R4.
                ctx.R0 = Loads.Halfword(ctx.R4 + ctx.R4);
                Memory.Write32(ctx.R6 + 20, ctx.R3 & 0xffffffff);
                // The body itself never writes R5, so the target is R5 as it stood when the body
                // began.
                uint _target = ctx.R5;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != r14)
                {
                    // Throws for targets from 0x020FC19C through 0x020FC2D9, since 0x020FC19C +
                    // 318 = 0x020FC2DA is the first address allowed again.
                    if ((_target & ~1u) - 0x020FC19Cu < 318) throw JumpError("FUN_020FC19A", 0x020FC1B0, _target);
                    uint _t = ctx.R14; IndirectJump(ctx, _target); TailJump(ctx, _t, r14);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
            /// <summary>
            /// Runs the four-instruction block entered at 0x020FC3F2: two chained word loads
            /// through R4, a load from 0x020FC4B0, then an exit through R9.
            /// </summary>
            public static void FUN_020FC3F2(RecompContext ctx)
            {
                NoteEntry(0x020FC3F2);
                uint r14 = ctx.R14 & ~1u;
                // One span holds the four 16-bit instructions from 0x020FC3F2 to the branch at
                // 0x020FC3F8.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020FC3E0, 4, true);
                NoteBlock(ctx, 0x020FC3F2);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020FC3F2);
                // R3 ends up as the word at offset 20 of the word at offset 20 of R4, and R5 is
                // overwritten right after, so here it only holds the intermediate pointer.
                ctx.R5 = Loads.Word(ctx.R4 + 20);
                ctx.R3 = Loads.Word(ctx.R5 + 20);
                ctx.R5 = Loads.Word(0x020FC4B0);
                uint _target = ctx.R9;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1) != 0);
                if ((_target & ~1u) != r14)
                {
                    // Targets from 0x020FC3F4 below 0x020FC4AC throw, while 0x020FC4AC itself and
                    // 0x020FC4B0 both fall outside the range.
                    if ((_target & ~1u) - 0x020FC3F4u < 184) throw JumpError("FUN_020FC3F2", 0x020FC3F8, _target);
                    uint _t = ctx.R14; IndirectJump(ctx, _target); TailJump(ctx, _t, r14);
                }
                // As in the other routines, the Thumb bit is taken from R14 as it stands after any
                // jump.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1) << 5), 0xff);
            }
        }
    }
}
