/*
 * Emulates an ARM9 routine that reads an entry from a table of signed 16-bit or 32-bit values and
 * stores a 32-bit result at the address in R0. The entry is chosen by the fixed-point position in
 * R1, whose low 12 bits are a fraction, and is optionally blended with the following entry. R2
 * points to a two-word descriptor: the first word holds flags, and the second is the table's byte
 * offset from the structure in R3. That structure supplies a halfword limit at offset 4 and an
 * option word at offset 8. Flag bits 30 and 31 select tables holding one entry per two or four
 * positions, and bit 29 selects halfword entries. Every exit restores R4–R7 and returns through
 * R14, re-entering the body when R14 or a pending resume names one of its block addresses.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All arguments travel in ctx: R0 is the destination address, R1 the position, R2 the
            /// descriptor and R3 the structure. R4–R7 are preserved, while R1–R3 are overwritten.
            /// </summary>
            public static void FUN_01FFA47C(RecompContext ctx)
            {
                NoteEntry(0x01FFA47CU);
                // The Thumb bit is cleared here so each exit can tell a plain return to the caller
                // from an R14 that points back into this routine.
                uint r14At_Entry = ctx.R14 & ~1U;
                // A pending resume continues at the block whose address was recorded; this list
                // covers each block start that can be re-entered.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x01FFA4A8U)) goto B_01FFA4A8;
                    if (TakePendingResume(0x01FFA4ACU)) goto B_01FFA4AC;
                    if (TakePendingResume(0x01FFA4B0U)) goto B_01FFA4B0;
                    if (TakePendingResume(0x01FFA4CEU)) goto B_01FFA4CE;
                    if (TakePendingResume(0x01FFA4D4U)) goto B_01FFA4D4;
                    if (TakePendingResume(0x01FFA4E2U)) goto B_01FFA4E2;
                    if (TakePendingResume(0x01FFA4F4U)) goto B_01FFA4F4;
                    if (TakePendingResume(0x01FFA4FEU)) goto B_01FFA4FE;
                    if (TakePendingResume(0x01FFA51EU)) goto B_01FFA51E;
                    if (TakePendingResume(0x01FFA52CU)) goto B_01FFA52C;
                    if (TakePendingResume(0x01FFA53AU)) goto B_01FFA53A;
                    if (TakePendingResume(0x01FFA548U)) goto B_01FFA548;
                    if (TakePendingResume(0x01FFA552U)) goto B_01FFA552;
                    if (TakePendingResume(0x01FFA566U)) goto B_01FFA566;
                    if (TakePendingResume(0x01FFA56EU)) goto B_01FFA56E;
                }
                Scheduler.Cycles += 11;
                NoteBlock(ctx, 0x01FFA47CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x01FFA47CU);
                // Pushes R4–R7 as four ascending words below the stack pointer, matching the four
                // reads at each exit, then lowers R13 by 16.
                uint sp = ctx.R13;
                uint sp_hazard = sp - 16;
                Memory.Write32(sp_hazard + 0, ctx.R4);
                Memory.Write32(sp_hazard + 4, ctx.R5);
                Memory.Write32(sp_hazard + 8, ctx.R6);
                Memory.Write32(sp_hazard + 12, ctx.R7);
                Scheduler.Cycles -= SequentialSaving(sp_hazard, 4, true);
                ctx.R13 = sp - 16;
                // R4 takes over the structure pointer so R3 can hold the integer position; R5
                // keeps the full fixed-point position for the fraction masks used later.
                ctx.R4 = ctx.R3;
                ctx.R6 = Halfword(ctx.R4 + 4);
                ctx.R5 = ctx.R1;
                ctx.R1 = Word(ctx.R2 + 4);
                // The arithmetic shift keeps the sign: position 0x2800 gives integer part 2 and
                // fraction 0x800, while a negative position yields a negative index.
                ctx.R3 = (uint)((int)ctx.R5 >> 12);
                ctx.R6 = ctx.R6 - 1;
                ctx.R1 = ctx.R4 + ctx.R1;
                // R1 now addresses the table (structure plus descriptor offset), and R2 holds the
                // descriptor's flag word, which every later test reads.
                ctx.R2 = Word(ctx.R2 + 0);
                { uint _a = ctx.R3; uint _b = ctx.R6; uint _r = _a - _b; ctx.Z = (_r == 0); ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0; }
                // The last-position path below is taken only when the integer part equals the
                // halfword at offset 4 minus one; any other value goes to B_01FFA4FE. With a zero
                // halfword the limit becomes 0xFFFFFFFF, so only index -1 matches.
                if (!ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA4FE; }
                // With neither bit 30 nor bit 31 of the flags set, the index is used unchanged at
                // B_01FFA4B0.
                Scheduler.Cycles += 4; ctx.R6 = 3; ctx.R6 = ctx.R6 << 30;
                { uint and = ctx.R6 & ctx.R2; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA4B0; }
                // Bit 30 wins when both bits are set and spaces entries two apart, so the index
                // becomes (i >> 1) + (i & 1); for example, 5 gives 2 + 1 = 3. Bit 31 alone spaces
                // them four apart, so 5 gives (5 >> 2) + (5 & 3) = 2.
                Scheduler.Cycles += 4; ctx.R6 = 1; ctx.R6 = ctx.R6 << 30;
                { uint and = ctx.R6 & ctx.R2; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; }
                else { Scheduler.Cycles += 3; ctx.R6 = ctx.R3 >> 1; ctx.R7 = 1; Scheduler.Cycles += 2; goto B_01FFA4AC; } 
                // This is the fall-through for the four-apart case; the else branch above enters
                // at B_01FFA4AC with R6 and R7 already set for two-apart.
                B_01FFA4A8: Scheduler.Cycles += 2; ctx.R6 = ctx.R3 >> 2; ctx.R7 = 3; 
                B_01FFA4AC: Scheduler.Cycles += 2; ctx.R3 = ctx.R3 & ctx.R7;
                { uint _a = ctx.R6; uint _b = ctx.R3; uint _r = _a + _b; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R3 = _r; }
                // Bit 1 of the word at offset 8 decides whether the last entry is blended; when it
                // is clear, B_01FFA4E2 just loads entry R3.
                B_01FFA4B0: Scheduler.Cycles += 4; ctx.R6 = Word(ctx.R4 + 8); ctx.R4 = 2;
                { uint and = ctx.R4 & ctx.R6; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA4E2; }
                // R4 keeps the 12-bit fraction, and R5 is reused as the bit-29 mask because the
                // full position is no longer needed on this path.
                Scheduler.Cycles += 7; ctx.R4 = 4095; ctx.R4 = ctx.R4 & ctx.R5; ctx.R5 = 2; ctx.R5 = ctx.R5 << 28;
                { uint and = ctx.R2 & ctx.R5; ctx.Z = (and == 0); }
                // When bit 29 is set, entries are read as signed halfwords with the index scaled
                // by 2; otherwise they are words scaled by 4. In both cases the second sample is
                // entry 0, so the last entry blends toward the start of the table.
                if (ctx.Z) { Scheduler.Cycles += 2; }
                else { Scheduler.Cycles += 5; ctx.R2 = ctx.R3 << 1; ctx.R3 = SignedHalfword(ctx.R1 + ctx.R2); ctx.R2 = 0; ctx.R1 = SignedHalfword(ctx.R1 + ctx.R2); Scheduler.Cycles += 2; goto B_01FFA4D4; } 
                B_01FFA4CE: Scheduler.Cycles += 3; ctx.R2 = ctx.R3 << 2; ctx.R3 = Word(ctx.R1 + ctx.R2); ctx.R1 = Word(ctx.R1 + 0);
                // The linear blend computes last + ((fraction * (first - last)) >> 12). With last
                // = 100, first = 200 and fraction 0x800, (2048 * 100) >> 12 = 50, so the result is
                // 150. The product wraps at 32 bits before the shift.
                B_01FFA4D4: Scheduler.Cycles += 8; ctx.R1 = ctx.R1 - ctx.R3; ctx.R1 = ctx.R4 * ctx.R1;
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                { uint _a = ctx.R3; uint _b = ctx.R1; uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _a); ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
                // The result is written as a full word to the address in R0 whatever the entry
                // width; the flags set by the add stay in ctx.
                Memory.Write32(ctx.R0, ctx.R1);
                // The epilogue reloads R4–R7 from the four words pushed at entry and releases the
                // 16 bytes.
                uint sp_1 = ctx.R13;
                uint sp_hazard_1 = sp_1;
                ctx.R4 = Memory.Read32(sp_hazard_1 + 0);
                ctx.R5 = Memory.Read32(sp_hazard_1 + 4);
                ctx.R6 = Memory.Read32(sp_hazard_1 + 8);
                ctx.R7 = Memory.Read32(sp_hazard_1 + 12);
                Scheduler.Cycles -= SequentialSaving(sp_hazard_1, 4, false);
                ctx.R13 = sp_1 + 16;
                // The routine returns through R14; bit 0 of R14 selects Thumb state, and the cycle
                // cost depends on it.
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1U) != 0);
                // If R14 no longer equals its entry value, it is dispatched: a known block address
                // in this routine is jumped to directly. Any other address inside the routine's
                // range raises JumpError, and an address outside it goes through IndirectJump and
                // then TailJump.
                if ((ctx.R14 & ~1U) != r14At_Entry) {
                switch (ctx.R14 & ~1U) {
                    case 0x01FFA4A8U: goto B_01FFA4A8;
                    case 0x01FFA4ACU: goto B_01FFA4AC;
                    case 0x01FFA4B0U: goto B_01FFA4B0;
                    case 0x01FFA4CEU: goto B_01FFA4CE;
                    case 0x01FFA4D4U: goto B_01FFA4D4;
                    case 0x01FFA4E2U: goto B_01FFA4E2;
                    case 0x01FFA4F4U: goto B_01FFA4F4;
                    case 0x01FFA4FEU: goto B_01FFA4FE;
                    case 0x01FFA51EU: goto B_01FFA51E;
                    case 0x01FFA52CU: goto B_01FFA52C;
                    case 0x01FFA53AU: goto B_01FFA53A;
                    case 0x01FFA548U: goto B_01FFA548;
                    case 0x01FFA552U: goto B_01FFA552;
                    case 0x01FFA566U: goto B_01FFA566;
                    case 0x01FFA56EU: goto B_01FFA56E;
                };
                if ((ctx.R14 & ~1U) >= 0x01FFA47EU && (ctx.R14 & ~1U) <= 0x01FFA58FU)
                    throw JumpError("FUN_01FFA47C", 0x01FFA4E0U, ctx.R14);
                else
                { uint post_r14 = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, post_r14, r14At_Entry); }
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and leaves the other
                // bits unchanged, as an interworking return does.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;

                // At the last position without blending, bit 29 again chooses signed halfword or
                // word entries, and entry R3 alone is stored.
                B_01FFA4E2:
                Scheduler.Cycles += 4; ctx.R4 = 2; ctx.R4 = ctx.R4 << 28;
                { uint and = ctx.R2 & ctx.R4; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA4F4; }
                // The flag results of the shift are kept only in ctx; the load uses R2 as the byte
                // offset.
                Scheduler.Cycles += 6; { uint _rsh = ctx.R3 << 1; ctx.N = (int)_rsh < 0; ctx.Z = (_rsh == 0); ctx.C = (ctx.R3 & 0x80000000U) != 0; ctx.R2 = _rsh; }
                ctx.R1 = SignedHalfword(ctx.R1 + ctx.R2);
                // This epilogue matches the blended path's, differing only in the address given to
                // JumpError.
                Memory.Write32(ctx.R0, ctx.R1);
                uint sp_2 = ctx.R13;
                uint sp_hazard_2 = sp_2;
                ctx.R4 = Memory.Read32(sp_hazard_2 + 0);
                ctx.R5 = Memory.Read32(sp_hazard_2 + 4);
                ctx.R6 = Memory.Read32(sp_hazard_2 + 8);
                ctx.R7 = Memory.Read32(sp_hazard_2 + 12);
                Scheduler.Cycles -= SequentialSaving(sp_hazard_2, 4, false);
                ctx.R13 = sp_2 + 16;
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1U) != 0);
                if ((ctx.R14 & ~1U) != r14At_Entry) {
                switch (ctx.R14 & ~1U) {
                    case 0x01FFA4A8U: goto B_01FFA4A8;
                    case 0x01FFA4ACU: goto B_01FFA4AC;
                    case 0x01FFA4B0U: goto B_01FFA4B0;
                    case 0x01FFA4CEU: goto B_01FFA4CE;
                    case 0x01FFA4D4U: goto B_01FFA4D4;
                    case 0x01FFA4E2U: goto B_01FFA4E2;
                    case 0x01FFA4F4U: goto B_01FFA4F4;
                    case 0x01FFA4FEU: goto B_01FFA4FE;
                    case 0x01FFA51EU: goto B_01FFA51E;
                    case 0x01FFA52CU: goto B_01FFA52C;
                    case 0x01FFA53AU: goto B_01FFA53A;
                    case 0x01FFA548U: goto B_01FFA548;
                    case 0x01FFA552U: goto B_01FFA552;
                    case 0x01FFA566U: goto B_01FFA566;
                    case 0x01FFA56EU: goto B_01FFA56E;
                };
                if ((ctx.R14 & ~1U) >= 0x01FFA47EU && (ctx.R14 & ~1U) <= 0x01FFA58FU)
                    throw JumpError("FUN_01FFA47C", 0x01FFA4F2U, ctx.R14);
                else
                { uint post_r14 = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, post_r14, r14At_Entry); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;

                // In the word-entry variant, the byte offset is the index times 4.
                B_01FFA4F4:
                Scheduler.Cycles += 6; { uint _rsh = ctx.R3 << 2; ctx.N = (int)_rsh < 0; ctx.Z = (_rsh == 0); ctx.C = (ctx.R3 & 0x40000000U) != 0; ctx.R2 = _rsh; }
                ctx.R1 = Word(ctx.R1 + ctx.R2);
                Memory.Write32(ctx.R0, ctx.R1);
                uint sp_3 = ctx.R13;
                uint sp_hazard_3 = sp_3;
                ctx.R4 = Memory.Read32(sp_hazard_3 + 0);
                ctx.R5 = Memory.Read32(sp_hazard_3 + 4);
                ctx.R6 = Memory.Read32(sp_hazard_3 + 8);
                ctx.R7 = Memory.Read32(sp_hazard_3 + 12);
                Scheduler.Cycles -= SequentialSaving(sp_hazard_3, 4, false);
                ctx.R13 = sp_3 + 16;
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1U) != 0);
                if ((ctx.R14 & ~1U) != r14At_Entry) {
                switch (ctx.R14 & ~1U) {
                    case 0x01FFA4A8U: goto B_01FFA4A8;
                    case 0x01FFA4ACU: goto B_01FFA4AC;
                    case 0x01FFA4B0U: goto B_01FFA4B0;
                    case 0x01FFA4CEU: goto B_01FFA4CE;
                    case 0x01FFA4D4U: goto B_01FFA4D4;
                    case 0x01FFA4E2U: goto B_01FFA4E2;
                    case 0x01FFA4F4U: goto B_01FFA4F4;
                    case 0x01FFA4FEU: goto B_01FFA4FE;
                    case 0x01FFA51EU: goto B_01FFA51E;
                    case 0x01FFA52CU: goto B_01FFA52C;
                    case 0x01FFA53AU: goto B_01FFA53A;
                    case 0x01FFA548U: goto B_01FFA548;
                    case 0x01FFA552U: goto B_01FFA552;
                    case 0x01FFA566U: goto B_01FFA566;
                    case 0x01FFA56EU: goto B_01FFA56E;
                };
                if ((ctx.R14 & ~1U) >= 0x01FFA47EU && (ctx.R14 & ~1U) <= 0x01FFA58FU)
                    throw JumpError("FUN_01FFA47C", 0x01FFA4FCU, ctx.R14);
                else
                { uint post_r14 = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, post_r14, r14At_Entry); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;

                // This handles any position other than the last. With neither bit 30 nor bit 31
                // set, B_01FFA548 blends entries i and i + 1 with scale 1 and no final shift.
                B_01FFA4FE:
                Scheduler.Cycles += 4; ctx.R4 = 3; ctx.R4 = ctx.R4 << 30;
                { uint and = ctx.R4 & ctx.R2; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA548; }
                // Bits 16–28 of the flags (mask 0x1FFF0000, shifted down) give a bound that the
                // index is compared against in both spaced cases.
                Scheduler.Cycles += 9; ctx.R6 = 536805376; ctx.R4 = ctx.R2; ctx.R7 = 1; ctx.R4 = ctx.R4 & ctx.R6;
                ctx.R7 = ctx.R7 << 30;
                ctx.R4 = ctx.R4 >> 16;
                { uint and = ctx.R7 & ctx.R2; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; goto B_01FFA52C; }
                // In the two-apart case, an index at or above the bound is replaced by half the
                // bound and blended at scale 1; a smaller index falls through to B_01FFA51E.
                Scheduler.Cycles += 2;
                {
                    uint _a = ctx.R3; uint _b = ctx.R4; ctx.C = (_a >= _b); 
                }
                if (!ctx.C) { Scheduler.Cycles += 2; }
                else { Scheduler.Cycles += 2; ctx.R3 = ctx.R4 >> 1; Scheduler.Cycles += 2; goto B_01FFA548; } 
                // Below the bound, entry i >> 1 is blended with the next one. The weight is 13
                // bits of the position (fraction plus lowest integer bit), with scale 2 and a
                // final shift of 1, so the result is a + t * (b - a) / 8192. For position 0x2800
                // with a = 100 and b = 200, t = 0x800, the index is 1, and (200 + 50) >> 1 = 125.
                B_01FFA51E: Scheduler.Cycles += 7; ctx.R4 = ctx.R6 >> 16; ctx.R6 = ctx.R5; ctx.R6 = ctx.R6 & ctx.R4; ctx.R3 = ctx.R3 >> 1; ctx.R4 = 2; ctx.R5 = 1; Scheduler.Cycles += 2; goto B_01FFA552; 
                // In the four-apart case, an index at or above the bound becomes (i >> 2) + (i &
                // 3) and is blended at scale 1. Below the bound, B_01FFA53A uses a 14-bit weight,
                // scale 4 and a shift of 2, giving a + t * (b - a) / 16384.
                B_01FFA52C:
                Scheduler.Cycles += 2;
                {
                    uint _a = ctx.R3; uint _b = ctx.R4; ctx.C = (_a >= _b); 
                }
                if (!ctx.C) { Scheduler.Cycles += 2; }
                else { Scheduler.Cycles += 5; ctx.R4 = 3; ctx.R6 = ctx.R3 >> 2; ctx.R3 = ctx.R3 & ctx.R4; ctx.R3 = ctx.R6 + ctx.R3; Scheduler.Cycles += 2; goto B_01FFA548; } 
                B_01FFA53A: Scheduler.Cycles += 8; ctx.R4 = 16383; ctx.R6 = ctx.R5; ctx.R6 = ctx.R6 & ctx.R4; ctx.R3 = ctx.R3 >> 2; ctx.R4 = 4; ctx.R5 = 2; Scheduler.Cycles += 2; goto B_01FFA552; 
                // The default setup uses the 12-bit fraction as the weight, scale R4 = 1 and shift
                // R5 = 0, giving a + ((t * (b - a)) >> 12); R5 still holds the position here.
                B_01FFA548: Scheduler.Cycles += 6; ctx.R4 = 4095; ctx.R6 = ctx.R5; ctx.R6 = ctx.R6 & ctx.R4; ctx.R4 = 1; ctx.R5 = 0; 
                // Bit 29 picks signed halfword entries; either way, R2 gets entry i and R1 gets
                // entry i + 1, one element further on.
                B_01FFA552: Scheduler.Cycles += 4; ctx.R7 = 2; ctx.R7 = ctx.R7 << 28;
                { uint and = ctx.R2 & ctx.R7; ctx.Z = (and == 0); }
                if (ctx.Z) { Scheduler.Cycles += 2; }
                else { Scheduler.Cycles += 6; ctx.R3 = ctx.R3 << 1; ctx.R2 = SignedHalfword(ctx.R1 + ctx.R3); ctx.R3 = ctx.R1 + ctx.R3; ctx.R1 = 2; ctx.R1 = SignedHalfword(ctx.R3 + ctx.R1); Scheduler.Cycles += 2; goto B_01FFA56E; } 
                B_01FFA566: Scheduler.Cycles += 4; ctx.R3 = ctx.R3 << 2; ctx.R2 = Word(ctx.R1 + ctx.R3); ctx.R1 = ctx.R1 + ctx.R3; ctx.R1 = Word(ctx.R1 + 4);
                // The result is (scale * a + ((weight * (b - a)) >> 12)) >> shift, using
                // arithmetic shifts; both multiplies wrap at 32 bits.
                B_01FFA56E: Scheduler.Cycles += 12; ctx.R1 = ctx.R1 - ctx.R2; ctx.R3 = ctx.R2; ctx.R1 = ctx.R6 * ctx.R1; ctx.R3 = ctx.R4 * ctx.R3;
                ctx.R1 = (uint)((int)ctx.R1 >> 12);
                { uint _a = ctx.R3; uint _b = ctx.R1; uint _r = _a + _b; ctx.C = (_r < _a); ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0; ctx.R1 = _r; }
                { uint _rsh = Shifter.ASR(ctx.R1, ctx.R5 & 0xFFU); ctx.N = (int)_rsh < 0; ctx.Z = (_rsh == 0); ctx.C = Shifter.ASRCarry(ctx.R1, ctx.R5 & 0xFFU, ctx.C); ctx.R1 = _rsh; }
                // The value is stored and the routine returns as on the other paths; only the
                // JumpError address differs.
                Memory.Write32(ctx.R0, ctx.R1);
                uint sp_4 = ctx.R13;
                uint sp_hazard_4 = sp_4;
                ctx.R4 = Memory.Read32(sp_hazard_4 + 0);
                ctx.R5 = Memory.Read32(sp_hazard_4 + 4);
                ctx.R6 = Memory.Read32(sp_hazard_4 + 8);
                ctx.R7 = Memory.Read32(sp_hazard_4 + 12);
                Scheduler.Cycles -= SequentialSaving(sp_hazard_4, 4, false);
                ctx.R13 = sp_4 + 16;
                Scheduler.Cycles += JumpCycles(ctx.R14, (ctx.R14 & 1U) != 0);
                if ((ctx.R14 & ~1U) != r14At_Entry) {
                switch (ctx.R14 & ~1U) {
                    case 0x01FFA4A8U: goto B_01FFA4A8;
                    case 0x01FFA4ACU: goto B_01FFA4AC;
                    case 0x01FFA4B0U: goto B_01FFA4B0;
                    case 0x01FFA4CEU: goto B_01FFA4CE;
                    case 0x01FFA4D4U: goto B_01FFA4D4;
                    case 0x01FFA4E2U: goto B_01FFA4E2;
                    case 0x01FFA4F4U: goto B_01FFA4F4;
                    case 0x01FFA4FEU: goto B_01FFA4FE;
                    case 0x01FFA51EU: goto B_01FFA51E;
                    case 0x01FFA52CU: goto B_01FFA52C;
                    case 0x01FFA53AU: goto B_01FFA53A;
                    case 0x01FFA548U: goto B_01FFA548;
                    case 0x01FFA552U: goto B_01FFA552;
                    case 0x01FFA566U: goto B_01FFA566;
                    case 0x01FFA56EU: goto B_01FFA56E;
                };
                if ((ctx.R14 & ~1U) >= 0x01FFA47EU && (ctx.R14 & ~1U) <= 0x01FFA58FU)
                    throw JumpError("FUN_01FFA47C", 0x01FFA580U, ctx.R14);
                else
                { uint post_r14 = ctx.R14; IndirectJump(ctx, ctx.R14); TailJump(ctx, post_r14, r14At_Entry); }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1U) << 5), 0xFF);
                return;
            }
        }
    }
}
