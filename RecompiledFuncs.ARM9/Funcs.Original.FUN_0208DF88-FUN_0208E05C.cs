/*
 * Searches a list of 17 slot words at 0x021A5E10 for a usable record. In that list 0xFFFFFFFF
 * marks an empty slot, and any other value indexes a 0xB0-byte record in a table at 0x021A5EE8. A
 * record matches when its byte at offset 68 selects a halfword at 0x02107580 that shares a bit
 * with a caller mask. FUN_0208DF88 adds a flag test and a scaled threshold test and returns the
 * match or 0xFFFFFFFE, while FUN_0208E05C hands its first match, or 0xFFFFFFFE, to FUN_0208DE4C.
 * FUN_0208E024 and FUN_0208E040 test one record's byte at offset 67 and return -1 or -2 with
 * opposite senses. Each function charges emulated cycles as it runs, can re-enter at a saved label
 * when a resume is pending, and ends by dispatching on its return address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes a record index in R0 and a bit mask in R1, and returns in R0 the first slot value
        /// whose record passes every filter, or 0xFFFFFFFE when all 17 slots fail. It reserves 40
        /// bytes of stack: 20 for R4-R7 and the return address, then 20 more holding the mask at
        /// [SP] and a 16-byte copy of the word table at 0x020F0300 at SP+4.
        /// </summary>
        public static void FUN_0208DF88(RecompContext ctx) {
            Recomp.NoteEntry(0x0208df88U);
            // Caller's return address without the Thumb bit; the epilogue compares the popped
            // return address with it to tell an ordinary return from a jump elsewhere.
            var arm = ctx.R14 & ~1u;
            // When an earlier unwind stopped inside this function, control skips the prologue and
            // continues at the matching label, without rebuilding registers or the stack frame
            // here.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208dfb4U)) {
                    goto L_0208DFB4;
                }
                if (Recomp.TakePendingResume(0x0208dff8U)) {
                    goto L_0208DFF8;
                }
                if (Recomp.TakePendingResume(0x0208e004U)) {
                    goto L_0208E004;
                }
                if (Recomp.TakePendingResume(0x0208e006U)) {
                    goto L_0208E006;
                }
                if (Recomp.TakePendingResume(0x0208e00eU)) {
                    goto L_0208E00E;
                }
            }
            // Charges the entry block's fetch cost, records the block, and runs scheduled events
            // once the cycle count reaches the next event time, before any register is changed.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0208DF80u, 12, true) + CPUTiming.FetchCycles(0x0208DFA0u, 10, true); Recomp.NoteBlock(ctx, 0x0208df88U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208df88U);
            var tmp7AD94D48 = ctx.R13;
            var tmp0AF60813 = tmp7AD94D48 - 20u;
            // Pushes R4-R7 and LR in ascending address order; the epilogue at L_0208E00E reads
            // them back from the same offsets, so the two layouts must stay in step.
            Memory.Write32(tmp0AF60813, ctx.R4);
            Memory.Write32(tmp0AF60813 + 4u, ctx.R5);
            Memory.Write32(tmp0AF60813 + 8u, ctx.R6);
            Memory.Write32(tmp0AF60813 + 12u, ctx.R7);
            Memory.Write32(tmp0AF60813 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp0AF60813, 5, true); 
            ctx.R13 = tmp7AD94D48 - 20u;
            // The second 20-byte drop makes room for the mask word and the 16-byte table copy; the
            // epilogue undoes the two drops one at a time.
            ctx.R13 = ctx.R13 - 20u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E014u);
            ctx.R5 = 0x020F0300U;
            ctx.R4 = ctx.R13 + 4u;
            ctx.R3 = ctx.R0;
            // The mask is parked at [SP] because R1 is reused for multiplies and the call; each
            // loop pass rereads it from there.
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R2 = ctx.R4;
            // Copies four words from 0x020F0300 to SP+4 through SP+19 in two pairs, advancing R5
            // and R4 by 8 after each pair, as a load and store multiple with writeback would.
            var ts0DE2837F = ctx.R5;
            var tp5B0FA054 = ts0DE2837F;
            ctx.R0 = Memory.Read32(tp5B0FA054);
            ctx.R1 = Memory.Read32(tp5B0FA054 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tp5B0FA054, 2, false); 
            ctx.R5 = ts0DE2837F + 8u;
            var ts2B61157C = ctx.R4;
            var tpB9023944 = ts2B61157C;
            Memory.Write32(tpB9023944, ctx.R0);
            Memory.Write32(tpB9023944 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tpB9023944, 2, true); 
            ctx.R4 = ts2B61157C + 8u;
            var tsE33EBD5C = ctx.R5;
            var tp8A4F3332 = tsE33EBD5C;
            ctx.R0 = Memory.Read32(tp8A4F3332);
            ctx.R1 = Memory.Read32(tp8A4F3332 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tp8A4F3332, 2, false); 
            ctx.R5 = tsE33EBD5C + 8u;
            var ts40F52292 = ctx.R4;
            var tpF675AF0A = ts40F52292;
            Memory.Write32(tpF675AF0A, ctx.R0);
            Memory.Write32(tpF675AF0A + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tpF675AF0A, 2, true); 
            ctx.R4 = ts40F52292 + 8u;
            ctx.R0 = 0xb0;
            ctx.R1 = ctx.R3;
            // Record address for the argument index: index 3 gives 3 * 0xB0 = 0x210, so the record
            // starts at 0x021A60F8.
            var tada02EB2 = ctx.R0 * ctx.R1;
            ctx.R1 = tada02EB2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E018u);
            ctx.R0 = 0x021A5EE8U;
            ctx.R4 = 0;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R0 = 0x6e;
            // The signed byte at record offset 0x6E, times 4, picks a word of the copied table. A
            // byte of 2 gives offset 8 and reads the word at SP+12, which becomes the multiplier
            // held in R7 for the whole loop.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 << 2;
            ctx.R7 = Loads.Word(ctx.R2 + ctx.R0);
            // Enters the loop at its bound check with R4 = 0, so the body runs once for each slot
            // from 0 to 16.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e006, true); goto L_0208E006;
        L_0208DFB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DFA0u, 6, true) + CPUTiming.FetchCycles(0x0208DFC0u, 1, true); Recomp.NoteBlock(ctx, 0x0208dfb4U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208dfb4U);
            // Loop body for slot R4; every failed test goes to L_0208E004, which steps to the next
            // slot.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E01Cu);
            ctx.R0 = 0x021A5E10U;
            ctx.R1 = ctx.R4 << 2;
            ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = 0;
            // R0 = 0xFFFFFFFF, the empty-slot marker; an empty slot is skipped.
            ctx.R0 = ~ctx.R0;
            var tb2ADF41B = ctx.R6 - ctx.R0;
            ctx.Z = tb2ADF41B == 0U;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e004, true); goto L_0208E004; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DFC0u, 10, true);
            ctx.R0 = 0xb0;
            ctx.R1 = ctx.R6;
            var tf507CB17 = ctx.R0 * ctx.R1;
            ctx.R1 = tf507CB17;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E018u);
            ctx.R0 = 0x021A5EE8U;
            // R5 is the base of the record named by the slot, and it stays the record pointer
            // until the threshold test.
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = 2;
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            // 2 << 22 = 0x00800000, so a record with bit 23 set in its word at offset 8 is
            // skipped.
            ctx.R0 = ctx.R0 << 22;
            var t35D77D53 = ctx.R0 & ctx.R1;
            ctx.Z = t35D77D53 == 0U;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e004, true); goto L_0208E004; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DFC0u, 5, true) + CPUTiming.FetchCycles(0x0208DFE0u, 4, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 68;
            // The byte at record offset 68, doubled, indexes the halfword table at 0x02107580. For
            // a byte of 5 the halfword at 0x0210758A is ANDed with the saved mask, and no shared
            // bit means the slot is skipped.
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R0 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E020u);
            ctx.R0 = 0x02107580U;
            ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13);
            var t1C33ADBD = ctx.R0 & ctx.R1;
            ctx.Z = t1C33ADBD == 0U;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e004, true); goto L_0208E004; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DFE0u, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 74;
            // The halfword at record offset 74 times the table multiplier goes to FUN_020185E8 in
            // R0, with 100 in R1. The add of 0 only copies R1 into R0 and sets C and V.
            ctx.R1 = Loads.Halfword(ctx.R0);
            var ts07345CA9 = ctx.R1;
            var tt0F182215 = 0u;
            var tu1BB20150 = ts07345CA9 + tt0F182215;
            ctx.C = tu1BB20150 < ts07345CA9;
            ctx.V = (int)((ts07345CA9 ^ tu1BB20150) & (tt0F182215 ^ tu1BB20150)) < 0;
            ctx.R0 = tu1BB20150;
            var t27E30BC8 = ctx.R7 * ctx.R0;
            ctx.R0 = t27E30BC8;
            var tBFE84351 = 0x00000064u;
            ctx.N = (int)tBFE84351 < 0;
            ctx.Z = tBFE84351 == 0U;
            ctx.R1 = tBFE84351;
            // Calls FUN_020185E8 with LR set to the Thumb address after the call. If an unwind is
            // under way and cannot resume at 0x0208DFF8, this function returns at once and leaves
            // the rest to the resume path.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8, false); ctx.R14 = 0x0208dff9; Recomp.PushActiveCall(0x0208dff8U); Funcs.FUN_020185E8(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208dff8U)) { return; } goto L_0208DFF8;
        L_0208DFF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208DFE0u, 4, true);
            // R5 moves to record offset 72, whose halfword is the bound the call result is
            // compared with.
            ctx.R5 = ctx.R5 + 72;
            ctx.R1 = Loads.Halfword(ctx.R5);
            var t9355AEC4 = ctx.R0;
            var t5CD5A786 = ctx.R1;
            var t7357FFE0 = t9355AEC4 - t5CD5A786;
            ctx.N = (int)t7357FFE0 < 0;
            ctx.V = (int)((t9355AEC4 ^ t5CD5A786) & (t9355AEC4 ^ t7357FFE0)) < 0;
            // N != V means R0 is less than the bound as signed values, so the record fails and the
            // search goes on; an equal or greater result accepts it.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e004, true); goto L_0208E004; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E000u, 2, true);
            var t3E5B0A71 = ctx.R6;
            var t6C1D92F4 = 0x00000000u;
            var tB08E47C2 = t3E5B0A71 + t6C1D92F4;
            ctx.N = (int)tB08E47C2 < 0;
            ctx.Z = tB08E47C2 == 0U;
            ctx.C = tB08E47C2 < t3E5B0A71;
            ctx.V = (int)((t3E5B0A71 ^ tB08E47C2) & (t6C1D92F4 ^ tB08E47C2)) < 0;
            // Accepted record: the slot value in R6, which is the record index, becomes the result
            // in R0, with flags set from it.
            ctx.R0 = tB08E47C2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e00e, true); goto L_0208E00E;
        L_0208E004:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E000u, 1, true);
            // Failed slot: advance to the next index.
            ctx.R4 = ctx.R4 + 1;
        L_0208E006:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E000u, 2, true);
            var t8975FB4E = ctx.R4;
            var t92926F8C = 0x00000011u;
            var t9023432B = t8975FB4E - t92926F8C;
            ctx.N = (int)t9023432B < 0;
            // Signed compare with 17: slots 0 to 16 loop back, and at 17 the search ends with no
            // match.
            ctx.C = t8975FB4E >= t92926F8C;
            ctx.V = (int)((t8975FB4E ^ t92926F8C) & (t8975FB4E ^ t9023432B)) < 0;
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208dfb4, true); goto L_0208DFB4; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E000u, 2, true);
            // ~1 = 0xFFFFFFFE, the not-found result, which differs from the 0xFFFFFFFF empty
            // marker.
            ctx.R0 = 1;
            var tA388ABF1 = ~ctx.R0;
            ctx.N = (int)tA388ABF1 < 0;
            ctx.Z = tA388ABF1 == 0U;
            ctx.R0 = tA388ABF1;
        L_0208E00E:
            uint ta46552B0;
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E000u, 2, true);
                // Releases the 20-byte scratch area so SP points at the saved registers again.
                ctx.R13 = ctx.R13 + 20u;
                {var tD74A2F4F = ctx.R13;
                var t5ECCD508 = tD74A2F4F;
                ctx.R4 = Memory.Read32(t5ECCD508);
                ctx.R5 = Memory.Read32(t5ECCD508 + 4);
                ctx.R6 = Memory.Read32(t5ECCD508 + 8);
                ctx.R7 = Memory.Read32(t5ECCD508 + 12);
                // Popped return address; its bit 0 decides the Thumb state set at L_0208E010.
                ta46552B0 = Memory.Read32(t5ECCD508 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t5ECCD508, 5, false); 
                ctx.R13 = tD74A2F4F + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(ta46552B0, (ta46552B0 & 1) != 0);
                // An ordinary return to the caller goes straight to the CPSR update.
                if ((ta46552B0 & ~1u) == arm) goto L_0208E010;
                var tE9588A3F = ta46552B0 & ~1u;
                // A return address equal to one of this function's own labels continues at that
                // label instead.
                switch (tE9588A3F) {
                case 0x0208dfb4: { goto L_0208DFB4; }
                case 0x0208e004: { goto L_0208E004; }
                case 0x0208e006: { goto L_0208E006; }
                case 0x0208e00e: { goto L_0208E00E; }
                }
                // Any other address inside this function's 154-byte range is rejected with a jump
                // error. Addresses outside the range run through IndirectJump, then TailJump with
                // the LR captured before that jump.
                if (((ta46552B0 & ~1u) - 0x0208DF8A) < 154) throw Recomp.JumpError("FUN_0208DF88", 0x0208e010U, ta46552B0);
                var tE984DBF6 = ctx.R14;
                Recomp.IndirectJump(ctx, ta46552B0);
                Recomp.TailJump(ctx, tE984DBF6, arm);
                goto L_0208E010;
            }
            }
        // Sets the Thumb bit (bit 5) of CPSR from bit 0 of the return address, so the state matches
        // the return address.
        L_0208E010:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ta46552B0 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a record index in R0 and a value in R1, and compares R1 with the unsigned byte at
        /// offset 67 of that record (0x021A5EE8 + 0x43 = 0x021A5F2B). It returns 0xFFFFFFFF in R0
        /// when they match and 0xFFFFFFFE when they differ. It uses no stack frame and returns
        /// through LR.
        /// </summary>
        public static void FUN_0208E024(RecompContext ctx) {
            Recomp.NoteEntry(0x0208e024U);
            var arm = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208e036U)) {
                    goto L_0208E036;
                }
                if (Recomp.TakePendingResume(0x0208e038U)) {
                    goto L_0208E038;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E020u, 7, true); Recomp.NoteBlock(ctx, 0x0208e024U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208e024U);
            ctx.R2 = ctx.R0;
            ctx.R3 = 0xb0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E03Cu);
            ctx.R0 = 0x021A5F2BU;
            // For index 2, 2 * 0xB0 = 0x160, so the byte read is at 0x021A608B.
            var td53CCAA9 = ctx.R3 * ctx.R2;
            ctx.R2 = td53CCAA9;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            var t968F916A = ctx.R1 - ctx.R0;
            ctx.Z = t968F916A == 0U;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e036, true); goto L_0208E036; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E020u, 2, true);
            // 0xB0 - 177 = -1, the match result.
            ctx.R3 = ctx.R3 - 177;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e038, true); goto L_0208E038;
        L_0208E036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E020u, 1, true);
            // 0xB0 - 178 = -2, the mismatch result. R3 still holds 0xB0 on this path because the
            // multiply wrote only R2.
            ctx.R3 = ctx.R3 - 178;
        L_0208E038:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E020u, 2, true);
                // Moves R3 into R0 through an add of 0, which also sets N, Z, C and V from the
                // result.
                var tB5841B12 = ctx.R3;
                var t7E1F46BF = 0x00000000u;
                var tF8984BE9 = tB5841B12 + t7E1F46BF;
                ctx.N = (int)tF8984BE9 < 0;
                ctx.Z = tF8984BE9 == 0U;
                ctx.C = tF8984BE9 < tB5841B12;
                ctx.V = (int)((tB5841B12 ^ tF8984BE9) & (t7E1F46BF ^ tF8984BE9)) < 0;
                ctx.R0 = tF8984BE9;
                {var tD3B7F22B = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tD3B7F22B, (tD3B7F22B & 1) != 0);
                // The return target is LR itself; the label switch and the 26-byte range check
                // work as in FUN_0208DF88.
                if ((tD3B7F22B & ~1u) == arm) goto L_0208E03A;
                var t07123C44 = tD3B7F22B & ~1u;
                switch (t07123C44) {
                case 0x0208e036: { goto L_0208E036; }
                case 0x0208e038: { goto L_0208E038; }
                }
                if (((tD3B7F22B & ~1u) - 0x0208E026) < 26) throw Recomp.JumpError("FUN_0208E024", 0x0208e03aU, tD3B7F22B);
                var t65C5AD58 = ctx.R14;
                Recomp.IndirectJump(ctx, tD3B7F22B);
                Recomp.TailJump(ctx, t65C5AD58, arm);
                goto L_0208E03A;
            }
            }
        L_0208E03A:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Runs the same test as FUN_0208E024 on the byte at record offset 67, with the results
        /// reversed: a match returns 0xFFFFFFFE and a mismatch returns 0xFFFFFFFF.
        /// </summary>
        public static void FUN_0208E040(RecompContext ctx) {
            Recomp.NoteEntry(0x0208e040U);
            var arm = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208e052U)) {
                    goto L_0208E052;
                }
                if (Recomp.TakePendingResume(0x0208e054U)) {
                    goto L_0208E054;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E040u, 7, true); Recomp.NoteBlock(ctx, 0x0208e040U); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208e040U);
            ctx.R2 = ctx.R0;
            ctx.R3 = 0xb0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E058u);
            ctx.R0 = 0x021A5F2BU;
            var tB123C938 = ctx.R3 * ctx.R2;
            ctx.R2 = tB123C938;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            var t9126F7BB = ctx.R1 - ctx.R0;
            ctx.Z = t9126F7BB == 0U;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e052, true); goto L_0208E052; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E040u, 2, true);
            // 0xB0 - 178 = -2 when R1 equals the byte.
            ctx.R3 = ctx.R3 - 178;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e054, true); goto L_0208E054;
        L_0208E052:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E040u, 1, true);
            // 0xB0 - 177 = -1 when R1 differs from the byte.
            ctx.R3 = ctx.R3 - 177;
        L_0208E054:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E040u, 2, true);
                var t6C175056 = ctx.R3;
                var tD51BCFF6 = 0x00000000u;
                var t1B9E8E8D = t6C175056 + tD51BCFF6;
                ctx.N = (int)t1B9E8E8D < 0;
                ctx.Z = t1B9E8E8D == 0U;
                ctx.C = t1B9E8E8D < t6C175056;
                ctx.V = (int)((t6C175056 ^ t1B9E8E8D) & (tD51BCFF6 ^ t1B9E8E8D)) < 0;
                ctx.R0 = t1B9E8E8D;
                {var t3AD4074E = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(t3AD4074E, (t3AD4074E & 1) != 0);
                if ((t3AD4074E & ~1u) == arm) goto L_0208E056;
                var tE45A2004 = t3AD4074E & ~1u;
                switch (tE45A2004) {
                case 0x0208e052: { goto L_0208E052; }
                case 0x0208e054: { goto L_0208E054; }
                }
                if (((t3AD4074E & ~1u) - 0x0208E042) < 26) throw Recomp.JumpError("FUN_0208E040", 0x0208e056U, t3AD4074E);
                var t9DC140B1 = ctx.R14;
                Recomp.IndirectJump(ctx, t3AD4074E);
                Recomp.TailJump(ctx, t9DC140B1, arm);
                goto L_0208E056;
            }
            }
        L_0208E056:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Takes a value in R0, kept in R7, and a mask in R1, and finds the first non-empty slot
        /// among 17 whose record passes the offset-68 mask test. It then calls FUN_0208DE4C with R0
        /// set to the original R0 and both R2 and R3 set to the found index, or 0xFFFFFFFE if none
        /// matched. R0 from that call is left untouched on return.
        /// </summary>
        public static void FUN_0208E05C(RecompContext ctx) {
            Recomp.NoteEntry(0x0208e05cU);
            var arm = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0208e06cU)) {
                    goto L_0208E06C;
                }
                if (Recomp.TakePendingResume(0x0208e092U)) {
                    goto L_0208E092;
                }
                if (Recomp.TakePendingResume(0x0208e094U)) {
                    goto L_0208E094;
                }
                if (Recomp.TakePendingResume(0x0208e098U)) {
                    goto L_0208E098;
                }
                if (Recomp.TakePendingResume(0x0208e0a2U)) {
                    goto L_0208E0A2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E040u, 2, true) + CPUTiming.FetchCycles(0x0208E060u, 6, true); Recomp.NoteBlock(ctx, 0x0208e05cU); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208e05cU);
            var t360D698F = ctx.R13;
            var t4D7B98C3 = t360D698F - 24u;
            // Saves R3 along with R4-R7 and LR, six words in all. The epilogue restores R3 as
            // well, so the caller's R3 survives even though it holds the mask here.
            Memory.Write32(t4D7B98C3, ctx.R3);
            Memory.Write32(t4D7B98C3 + 4u, ctx.R4);
            Memory.Write32(t4D7B98C3 + 8u, ctx.R5);
            Memory.Write32(t4D7B98C3 + 12u, ctx.R6);
            Memory.Write32(t4D7B98C3 + 16u, ctx.R7);
            Memory.Write32(t4D7B98C3 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4D7B98C3, 6, true); 
            ctx.R13 = t360D698F - 24u;
            ctx.R3 = ctx.R1;
            // R1 starts as ~1 = 0xFFFFFFFE, the not-found value passed on if no slot matches. R5 =
            // R1 + 1 = 0xFFFFFFFF is the empty-slot marker.
            ctx.R1 = 0x00000001;
            ctx.R1 = ~ctx.R1;
            ctx.R7 = ctx.R0;
            ctx.R2 = 0;
            ctx.R5 = ctx.R1 + 1u;
            // Enters the loop at its bound check with R2 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e094, true); goto L_0208E094;
        L_0208E06C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E060u, 5, true); Recomp.NoteBlock(ctx, 0x0208e06cU); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0208e06cU);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E0A4u);
            ctx.R0 = 0x021A5E10U;
            ctx.R4 = ctx.R2 << 2;
            // Slot value; if it equals R5, the slot is empty and is skipped.
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
            var t73A939E5 = ctx.R0 - ctx.R5;
            ctx.Z = t73A939E5 == 0U;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e092, true); goto L_0208E092; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E060u, 5, true) + CPUTiming.FetchCycles(0x0208E080u, 7, true);
            ctx.R4 = 0xb0;
            ctx.R6 = ctx.R0;
            var t86BBC827 = ctx.R4 * ctx.R6;
            ctx.R6 = t86BBC827;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E0A8u);
            ctx.R4 = 0x021A5EE8U;
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R4 = ctx.R4 + 68;
            // Unlike FUN_0208DF88, this loop has no bit-23 or threshold test, so the mask test
            // alone decides. For a byte of 3 the halfword at 0x02107586 is ANDed with the mask.
            ctx.R4 = Memory.Read8(ctx.R4);
            ctx.R6 = ctx.R4 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208E0ACu);
            ctx.R4 = 0x02107580U;
            ctx.R4 = Loads.Halfword(ctx.R4 + ctx.R6);
            var t45FA28FC = ctx.R4 & ctx.R3;
            ctx.Z = t45FA28FC == 0U;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e092, true); goto L_0208E092; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E080u, 2, true);
            // Match: the slot value replaces 0xFFFFFFFE in R1, and the loop exits.
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e098, true); goto L_0208E098;
        L_0208E092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E080u, 1, true);
            ctx.R2 = ctx.R2 + 1;
        L_0208E094:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E080u, 2, true);
            var t15CB8014 = ctx.R2;
            var t89E3D165 = 0x00000011u;
            var t4D5CD931 = t15CB8014 - t89E3D165;
            ctx.N = (int)t4D5CD931 < 0;
            ctx.V = (int)((t15CB8014 ^ t89E3D165) & (t15CB8014 ^ t4D5CD931)) < 0;
            // Signed R2 < 17 loops back; at 17 control falls through to the call with R1
            // unchanged.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0208e06c, true); goto L_0208E06C; }
        L_0208E098:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0208E080u, 4, true) + CPUTiming.FetchCycles(0x0208E0A0u, 1, true);
            // R2 and R3 both receive the result; the add of 0 also sets the flags from it.
            ctx.R0 = ctx.R7;
            ctx.R2 = ctx.R1;
            var t8A0CF166 = ctx.R1;
            var t1296DF3C = 0x00000000u;
            var tE1BBC55D = t8A0CF166 + t1296DF3C;
            ctx.N = (int)tE1BBC55D < 0;
            ctx.Z = tE1BBC55D == 0U;
            ctx.C = tE1BBC55D < t8A0CF166;
            ctx.V = (int)((t8A0CF166 ^ tE1BBC55D) & (t1296DF3C ^ tE1BBC55D)) < 0;
            ctx.R3 = tE1BBC55D;
            // LR holds the Thumb return 0x0208E0A3. An unwind that cannot resume at 0x0208E0A2
            // returns without popping this frame.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0208de4c, true); ctx.R14 = 0x0208e0a3; Recomp.PushActiveCall(0x0208e0a2U); Funcs.FUN_0208DE4C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0208e0a2U)) { return; } goto L_0208E0A2;
        L_0208E0A2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208E0A0u, 1, true);
            uint tC7F54418;
            {var tA3FBBAAE = ctx.R13;
            var t4692D37B = tA3FBBAAE;
            ctx.R3 = Memory.Read32(t4692D37B);
            ctx.R4 = Memory.Read32(t4692D37B + 4);
            ctx.R5 = Memory.Read32(t4692D37B + 8);
            ctx.R6 = Memory.Read32(t4692D37B + 12);
            ctx.R7 = Memory.Read32(t4692D37B + 16);
            // The return address comes from the saved LR slot at SP+20.
            tC7F54418 = Memory.Read32(t4692D37B + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t4692D37B, 6, false); 
            ctx.R13 = tA3FBBAAE + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(tC7F54418, (tC7F54418 & 1) != 0);
            if ((tC7F54418 & ~1u) == arm) goto L_0208E0A4;
            var t7A1E2A26 = tC7F54418 & ~1u;
            switch (t7A1E2A26) {
            case 0x0208e06c: { goto L_0208E06C; }
            case 0x0208e092: { goto L_0208E092; }
            case 0x0208e094: { goto L_0208E094; }
            case 0x0208e098: { goto L_0208E098; }
            }
            // Targets inside this function's 82-byte range that are not labels are rejected with a
            // jump error; addresses outside it go through IndirectJump and TailJump.
            if (((tC7F54418 & ~1u) - 0x0208E05E) < 82) throw Recomp.JumpError("FUN_0208E05C", 0x0208e0a2U, tC7F54418);
            var t158852E2 = ctx.R14;
            Recomp.IndirectJump(ctx, tC7F54418);
            Recomp.TailJump(ctx, t158852E2, arm);
            goto L_0208E0A4;
            }
        L_0208E0A4:
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (tC7F54418 & 1u) << 5, 0xFF);
        }
    }
}
