/*
 * Four guest Thumb routines run against a shared RecompContext. All of them read the global
 * pointer stored at 0x0211FA4C and the table whose address sits at offset 0x90 of the structure it
 * points to; that table holds a count at +0x8 and 16-byte entries starting at +0xC. FUN_02020860
 * checks an index against the count, then walks a length in pieces capped by a limit and by the
 * entry's remaining size, calling FUN_02006E64 and FUN_02006E7C per piece and summing their
 * results. FUN_02020918 and FUN_02020938 read and write the word at +0x8 of an entry, and
 * FUN_02020904 copies two structure words into a caller buffer. Each method charges cycles to
 * Scheduler, services due events at block starts, and returns through its return address, updating
 * the Thumb bit or jumping elsewhere if that address changed.
 */
using LibRecomp;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

public static partial class Funcs
{
    public static partial class Original // Functions in their original form
    {
        /// <summary>
        /// Inputs are R0 = entry index, R1 = buffer pointer (kept in R7), R2 = total length and R3
        /// = starting offset into the entry (kept in R6). R0 ends as -1 when the index is out of
        /// range or FUN_02006E64 returns 0. A negative FUN_02006E7C result is passed back as is.
        /// Otherwise R0 is the total added up in R4.
        /// </summary>
        public static void FUN_02020860(RecompContext ctx)
        {
            NoteEntry(0x02020860);
            // The epilogues compare the popped return address with this value to choose between a
            // plain return and a jump.
            uint old_thumb = ctx.R14 & ~1u;
            // When resuming after an unwind, the pending address picks the label to continue at
            // and skips the prologue. Registers and the stack frame must therefore still hold the
            // values from the interrupted run.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02020882)) goto L_02020882;
                if (TakePendingResume(0x0202089A)) goto L_0202089A;
                if (TakePendingResume(0x020208A8)) goto L_020208A8;
                if (TakePendingResume(0x020208B4)) goto L_020208B4;
                if (TakePendingResume(0x020208C0)) goto L_020208C0;
                if (TakePendingResume(0x020208D2)) goto L_020208D2;
                if (TakePendingResume(0x020208DE)) goto L_020208DE;
                if (TakePendingResume(0x020208E8)) goto L_020208E8;
                if (TakePendingResume(0x020208F8)) goto L_020208F8;
                if (TakePendingResume(0x020208FA)) goto L_020208FA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020860, 0xD, true);
            NoteBlock(ctx, 0x02020860);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02020860);
            var tmp = ctx.R13;
            Write32(tmp - 0x18, ctx.R3);
            Write32(tmp - 0x18 + 0x4, ctx.R4);
            Write32(tmp - 0x18 + 0x8, ctx.R5);
            Write32(tmp - 0x18 + 0xC, ctx.R6);
            Write32(tmp - 0x18 + 0x10, ctx.R7);
            Write32(tmp - 0x18 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp - 0x18, 0x6, true);
            // Six pushed words take 0x18 bytes, then 0x10 bytes of locals follow: [sp] length,
            // [sp+4] structure pointer (later +0x34), [sp+8] piece limit, [sp+0xC] entry address.
            ctx.R13 = tmp - 0x18;
            ctx.R13 -= 0x10;
            ctx.R7 = ctx.R1;
            // The constant is used directly, and only the read time of the word at 0x02020900 is
            // charged.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020900); ctx.R1 = 0x0211FA4C;
            Write32(ctx.R13 + 0x0, ctx.R2);
            ctx.R1 = Word(ctx.R1);
            ctx.R6 = ctx.R3;
            Write32(ctx.R13 + 0x4, ctx.R1);
            ctx.R1 = ctx.R1 + 0x90;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = Word(ctx.R2 + 0x8);
            // The compare is unsigned, so an index such as 0xFFFFFFFF also counts as out of range;
            // C clear means index < count.
            var a = ctx.R0; var b = ctx.R1; var res = a - b; ctx.C = a >= b; ctx.V = ((a ^ b) & (a ^ res)) >> 31 is 1;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02020882, true); goto L_02020882; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020860, 0x3, true) + CPUTiming.FetchCycles(0x02020880, 0x1, true);
            ctx.R0 = 0x0;
            ctx.R13 = ctx.R13 + 0x10;
            // The MVN of 0 gives 0xFFFFFFFF, the -1 result for an out-of-range index.
            var mn = ~ctx.R0; ctx.N = mn >> 31 is 1; ctx.Z = mn == 0; ctx.R0 = mn;
            // Epilogue pops R3-R7 and the saved return address. When that address differs from R14
            // at entry, a target inside this routine (0x02020862 + 0xA2, so up to 0x02020903) must
            // be one of the listed labels or JumpError is thrown. Any other target leaves through
            // IndirectJump and TailJump. The final CPSR write sets the Thumb bit (bit 5) from bit
            // 0 of the popped return address.
            var lr = ctx.R13; tmp = lr; ctx.R3 = Read32(tmp); ctx.R4 = Read32(tmp + 0x4); ctx.R5 = Read32(tmp + 0x8); ctx.R6 = Read32(tmp + 0xC); ctx.R7 = Read32(tmp + 0x10); var mo = Read32(tmp + 0x14); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 0x6, false); ctx.R13 = lr + 0x18; tmp = mo; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) is 0x02020882) goto L_02020882; if ((tmp & ~1u) is 0x0202089A) goto L_0202089A; if ((tmp & ~1u) is 0x020208A8) goto L_020208A8; if ((tmp & ~1u) is 0x020208B4) goto L_020208B4; if ((tmp & ~1u) is 0x020208C0) goto L_020208C0; if ((tmp & ~1u) is 0x020208DE) goto L_020208DE; if ((tmp & ~1u) is 0x020208F8) goto L_020208F8; if ((tmp & ~1u) is 0x020208FA) goto L_020208FA; if ((tmp & ~1u) - 0x02020862 is < 0xA2) throw JumpError("FUN_02020860", 0x02020880, tmp); var rt = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, rt, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp & 1) << 5, 0xFF);
            return; L_02020882:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020880, 0xA, true);
            // Entry address = table + 0xC + index * 16; for example, index 2 gives table + 0x2C.
            ctx.R2 = ctx.R2 + 0xC;
            ctx.R0 = ctx.R0 << 0x4;
            ctx.R0 = ctx.R2 + ctx.R0;
            Write32(ctx.R13 + 0xC, ctx.R0);
            ctx.R0 = Word(ctx.R13 + 0x4);
            ctx.R0 = ctx.R0 + 0x9C;
            ctx.R0 = Word(ctx.R0);
            Write32(ctx.R13 + 0x8, ctx.R0);
            // A zero limit at structure+0x9C is replaced by the full length from [sp], so the
            // length alone bounds each piece.
            var x8 = ctx.R0; ctx.Z = x8 is 0; if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202089A, true); goto L_0202089A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020880, 0x2, true);
            ctx.R0 = Word(ctx.R13);
            Write32(ctx.R13 + 0x8, ctx.R0);
            L_0202089A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020880, 0x3, true) + CPUTiming.FetchCycles(0x020208A0, 0x1, true);
            ctx.R0 = Word(ctx.R13);
            ctx.R4 = 0x0;
            // The length is compared signed with 0, so a length of 0 or one with the top bit set
            // goes straight to L_020208F8 and returns R4 = 0.
            var x9 = ctx.R0; var y9 = 0u; var z9 = x9 - y9; ctx.N = z9 >> 31 is 1; ctx.Z = z9 is 0; ctx.V = ((x9 ^ y9) & (x9 ^ z9)) >> 31 is 1; if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208F8, true); goto L_020208F8; }
            // The structure pointer is not needed after this, so its slot is reused for
            // structure+0x34, the R0 argument of both calls.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208A0, 0x3, true); ctx.R0 = Word(ctx.R13 + 0x4);
            ctx.R0 = ctx.R0 + 0x34;
            Write32(ctx.R13 + 0x4, ctx.R0);
            L_020208A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208A0, 0x5, true); NoteBlock(ctx, 0x020208A8); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020208A8);
            ctx.R0 = Word(ctx.R13);
            // R5 = length minus done so far, then lowered to the limit if larger (signed compare).
            ctx.R5 = ctx.R0 - ctx.R4;
            ctx.R0 = Word(ctx.R13 + 0x8);
            var x10 = ctx.R5; var y10 = ctx.R0; var z10 = x10 - y10; ctx.N = z10 >> 31 is 1; ctx.Z = z10 is 0; ctx.V = ((x10 ^ y10) & (x10 ^ z10)) >> 31 is 1; if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208B4, true); goto L_020208B4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208A0, 0x1, true); ctx.R5 = ctx.R0;
            L_020208B4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208A0, 0x5, true); ctx.R0 = Word(ctx.R13 + 0xC);
            ctx.R0 = Word(ctx.R0 + 0x4);
            ctx.R0 = ctx.R0 - ctx.R6;
            // The unsigned compare lowers R5 to the entry size at entry+4 minus the offset.
            // Example: length 0x300, limit 0x100, size 0x250, offset 0x50, each call returning its
            // piece: pieces are 0x100 and 0x100, then 0x250 - 0x250 = 0 ends the loop with 0x200.
            var x11 = ctx.R5; var y11 = ctx.R0; var z11 = x11 - y11; ctx.Z = z11 is 0; ctx.C = x11 >= y11; if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208C0, true); goto L_020208C0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208A0, 0x1, true); ctx.R5 = ctx.R0;
            L_020208C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208C0, 0x2, true); var x12 = ctx.R5; ctx.Z = x12 is 0; if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208F8, true); goto L_020208F8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208C0, 0x7, true); ctx.R1 = Word(ctx.R13 + 0xC);
            ctx.R0 = Word(ctx.R13 + 0x4);
            ctx.R1 = Word(ctx.R1);
            ctx.R2 = 0x0;
            // The second argument is the entry's start word plus the current offset, with R2 = 0
            // as the third.
            var x13 = ctx.R1; var y13 = ctx.R6; var z13 = x13 + y13; ctx.N = z13 >> 31 is 1; ctx.Z = z13 is 0; ctx.C = z13 < x13; ctx.V = ((x13 ^ z13) & (y13 ^ z13)) >> 31 is 1; ctx.R1 = z13;
            // Bit 0 of the return address in R14 marks a Thumb return. If an unwind is under way
            // and this call site is not where it resumes, the method returns at once; a later
            // resume re-enters at L_020208D2.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E64, true); ctx.R14 = 0x020208D3; PushActiveCall(0x020208D2); Funcs.FUN_02006E64(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020208D2)) return; L_020208D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208C0, 0x2, true); var x14 = ctx.R0; var y14 = 0u; var z14 = x14 - y14; ctx.Z = z14 is 0; ctx.C = x14 >= y14; ctx.V = ((x14 ^ y14) & (x14 ^ z14)) >> 31 is 1; if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208DE, true); goto L_020208DE; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020208C0, 0x4, true);
            ctx.R0 = 0x0;
            ctx.R13 = ctx.R13 + 0x10;
            var ms = ~ctx.R0; ctx.N = ms >> 31 is 1; ctx.Z = ms == 0; ctx.R0 = ms;
            var mt = ctx.R13; tmp = mt; ctx.R3 = Read32(tmp); ctx.R4 = Read32(tmp + 0x4); ctx.R5 = Read32(tmp + 0x8); ctx.R6 = Read32(tmp + 0xC); ctx.R7 = Read32(tmp + 0x10); var mu = Read32(tmp + 0x14); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 0x6, false); ctx.R13 = mt + 0x18; tmp = mu; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) is 0x02020882) goto L_02020882; if ((tmp & ~1u) is 0x0202089A) goto L_0202089A; if ((tmp & ~1u) is 0x020208A8) goto L_020208A8; if ((tmp & ~1u) is 0x020208B4) goto L_020208B4; if ((tmp & ~1u) is 0x020208C0) goto L_020208C0; if ((tmp & ~1u) is 0x020208DE) goto L_020208DE; if ((tmp & ~1u) is 0x020208F8) goto L_020208F8; if ((tmp & ~1u) is 0x020208FA) goto L_020208FA; if ((tmp & ~1u) - 0x02020862 is < 0xA2) throw JumpError("FUN_02020860", 0x020208DC, tmp); var ru = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, ru, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp & 1) << 5, 0xFF);
            return; L_020208DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208C0, 0x1, true) + CPUTiming.FetchCycles(0x020208E0, 0x4, true);
            ctx.R0 = Word(ctx.R13 + 0x4);
            ctx.R1 = ctx.R7;
            // The ADD of 0 copies the piece size into R2 as the third argument.
            var x15 = ctx.R5; var y15 = 0u; var z15 = x15 + y15; ctx.N = z15 >> 31 is 1; ctx.Z = z15 is 0; ctx.C = z15 < x15; ctx.V = ((x15 ^ z15) & (y15 ^ z15)) >> 31 is 1; ctx.R2 = z15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006E7C, true); ctx.R14 = 0x020208E9; PushActiveCall(0x020208E8); Funcs.FUN_02006E7C(ctx); PopActiveCall(); if (IsUnwinding && !TryResumeAt(0x020208E8)) return; L_020208E8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208E0, 0x2, true); var x16 = ctx.R0; var y16 = 0u; var z16 = x16 - y16; ctx.N = z16 >> 31 is 1; ctx.Z = z16 is 0; ctx.C = x16 >= y16; ctx.V = ((x16 ^ y16) & (x16 ^ z16)) >> 31 is 1; if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208FA, true); goto L_020208FA; }
            // A result n advances the done count, the entry offset and the buffer pointer
            // together; n may be less than the piece.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208E0, 0x6, true); ctx.R4 = ctx.R4 + ctx.R0;
            ctx.R6 = ctx.R6 + ctx.R0;
            ctx.R7 = ctx.R7 + ctx.R0;
            ctx.R0 = Word(ctx.R13);
            // The loop repeats while done < length in a signed comparison.
            var x17 = ctx.R4; var y17 = ctx.R0; var z17 = x17 - y17; ctx.N = z17 >> 31 is 1; ctx.V = ((x17 ^ y17) & (x17 ^ z17)) >> 31 is 1; if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020208A8, true); goto L_020208A8; }
            L_020208F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020208E0, 0x1, true); var x18 = ctx.R4; var y18 = 0u; var z18 = x18 + y18; ctx.N = z18 >> 31 is 1; ctx.Z = z18 is 0; ctx.C = z18 < x18; ctx.V = ((x18 ^ z18) & (y18 ^ z18)) >> 31 is 1; ctx.R0 = z18;
            L_020208FA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020208E0, 0x2, true); ctx.R13 = ctx.R13 + 0x10;
            var mv = ctx.R13; tmp = mv; ctx.R3 = Read32(tmp); ctx.R4 = Read32(tmp + 0x4); ctx.R5 = Read32(tmp + 0x8); ctx.R6 = Read32(tmp + 0xC); ctx.R7 = Read32(tmp + 0x10); var mw = Read32(tmp + 0x14); Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 0x6, false); ctx.R13 = mv + 0x18; tmp = mw; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) is 0x02020882) goto L_02020882; if ((tmp & ~1u) is 0x0202089A) goto L_0202089A; if ((tmp & ~1u) is 0x020208A8) goto L_020208A8; if ((tmp & ~1u) is 0x020208B4) goto L_020208B4; if ((tmp & ~1u) is 0x020208C0) goto L_020208C0; if ((tmp & ~1u) is 0x020208DE) goto L_020208DE; if ((tmp & ~1u) is 0x020208F8) goto L_020208F8; if ((tmp & ~1u) is 0x020208FA) goto L_020208FA; if ((tmp & ~1u) - 0x02020862 is < 0xA2) throw JumpError("FUN_02020860", 0x020208FC, tmp); var rv = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, rv, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (tmp & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Writes the word at structure+0x7C to [R0] and the word at +0x80 to [R0+4]. R0 must
        /// address 8 writable bytes and is left unchanged.
        /// </summary>
        public static void FUN_02020904(RecompContext ctx)
        {
            NoteEntry(0x02020904);
            uint old_thumb = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020900, 0x8, true); NoteBlock(ctx, 0x02020904); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02020904);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020914); ctx.R1 = 0x0211FA4C;
            ctx.R1 = Word(ctx.R1);
            ctx.R2 = Word(ctx.R1 + 0x7C);
            // The ADDS flags are not read before the return.
            var r0 = ctx.R1; var imm0 = 0x80u; var r0add = r0 + imm0; ctx.N = r0add >> 31 is 1; ctx.Z = r0add is 0; ctx.C = r0add < r0; ctx.V = ((r0 ^ r0add) & (imm0 ^ r0add)) >> 31 is 1; ctx.R1 = r0add;
            ctx.R1 = Word(ctx.R1);
            Write32(ctx.R0, ctx.R2);
            Write32(ctx.R0 + 0x4, ctx.R1);
            var tmp = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) - 0x02020906 is < 0x12) throw JumpError("FUN_02020904", 0x02020912, tmp); var ru2 = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, ru2, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Returns the word at table + 0x14 + index*16, i.e. +0x8 of the entry used in
        /// FUN_02020860, or 0 when the index is not below the count (unsigned). For example, index
        /// 3 reads table + 0x44.
        /// </summary>
        public static void FUN_02020918(RecompContext ctx)
        {
            NoteEntry(0x02020918);
            uint old_thumb = ctx.R14 & ~1u;
            // The only resume point is the read path below.
            if (HasPendingResume && TakePendingResume(0x0202092A)) goto L_0202092A;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020900, 0x4, true) + CPUTiming.FetchCycles(0x02020920, 0x3, true); NoteBlock(ctx, 0x02020918); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02020918);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020934); ctx.R1 = 0x0211FA4C;
            ctx.R1 = Word(ctx.R1);
            ctx.R1 = ctx.R1 + 0x90;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = Word(ctx.R2 + 0x8);
            // R2 keeps the table address for use after the branch.
            var x0 = ctx.R0; var y0 = ctx.R1; var z0 = x0 - y0; ctx.C = x0 >= y0; ctx.V = ((x0 ^ y0) & (x0 ^ z0)) >> 31 is 1; if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202092A, true); goto L_0202092A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020920, 0x2, true); var m0 = 0u; ctx.N = m0 >> 31 is 1; ctx.Z = m0 is 0; ctx.R0 = m0;
            var tmp = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) is 0x0202092A) goto L_0202092A; if ((tmp & ~1u) - 0x0202091A is < 0x1E) throw JumpError("FUN_02020918", 0x02020928, tmp); var ru3 = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, ru3, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
            return; L_0202092A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020920, 0x4, true); ctx.R0 = ctx.R0 << 0x4;
            var x1 = ctx.R2; var y1 = ctx.R0; var z1 = x1 + y1; ctx.N = z1 >> 31 is 1; ctx.Z = z1 is 0; ctx.C = z1 < x1; ctx.V = ((x1 ^ z1) & (y1 ^ z1)) >> 31 is 1; ctx.R0 = z1; ctx.R0 = Word(ctx.R0 + 0x14);
            var ret = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) is not 0); if ((ret & ~1u) != old_thumb) { if ((ret & ~1u) is 0x0202092A) goto L_0202092A; if ((ret & ~1u) - 0x0202091A is < 0x1E) throw JumpError("FUN_02020918", 0x02020930, ret); var ru4 = ctx.R14; IndirectJump(ctx, ret); TailJump(ctx, ru4, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Stores R1 at the same entry word that FUN_02020918 reads. No count check is done here,
        /// so the index must be below the table count.
        /// </summary>
        public static void FUN_02020938(RecompContext ctx)
        {
            NoteEntry(0x02020938);
            uint old_thumb = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020920, 0x4, true) + CPUTiming.FetchCycles(0x02020940, 0x4, true); NoteBlock(ctx, 0x02020938); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02020938);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02020948); ctx.R2 = 0x0211FA4C;
            // The index is scaled by 16 before the table address is loaded, giving the entry
            // offset.
            ctx.R0 = ctx.R0 << 0x4;
            ctx.R2 = Word(ctx.R2);
            ctx.R2 = ctx.R2 + 0x90;
            ctx.R2 = Word(ctx.R2);
            var r0 = ctx.R2; var r0add = ctx.R0; var r0add2 = r0 + r0add; ctx.N = r0add2 >> 31 is 1; ctx.Z = r0add2 is 0; ctx.C = r0add2 < r0; ctx.V = ((r0 ^ r0add2) & (r0add ^ r0add2)) >> 31 is 1; ctx.R0 = r0add2;
            Write32(ctx.R0 + 0x14, ctx.R1);
            var tmp = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(tmp, (tmp & 1) is not 0); if ((tmp & ~1u) != old_thumb) { if ((tmp & ~1u) - 0x0202093A is < 0x12) throw JumpError("FUN_02020938", 0x02020946, tmp); var ru5 = ctx.R14; IndirectJump(ctx, tmp); TailJump(ctx, ru5, old_thumb); } ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
