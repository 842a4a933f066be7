/*
 * Runs a Thumb routine on the register context ctx, using Memory and Loads for emulated memory and
 * charging every fetch, load and jump to Scheduler.Cycles. It computes a record address from R0
 * and passes a pointer to it to FUN_02076408, which returns a count. If the count is zero the
 * routine returns 0. Otherwise it passes count × 24 to FUN_02026998 and keeps the result as a
 * table pointer, then walks 14 slots and fills one 24-byte entry for each slot whose flag byte is
 * nonzero. It finally derives the word at offset 20 from the count through two FUN_020185E8 calls,
 * writes three fixed words and returns 0; each call site carries a label so a pending resume can
 * re-enter mid-routine.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Entry 0x0203EABC, Thumb.
        /// </summary>
        public static void FUN_0203EABC(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0203EABC);
            // Bit 0 of R14 marks a Thumb return, and clearing it gives the plain address. The
            // epilogue compares the popped target against this address to tell a normal return
            // from any other jump.
            uint returnAddress = ctx.R14 & 4294967294u;
            // When a resume is pending, each call-return label is offered to TakePendingResume in
            // turn, and control jumps to the first one accepted, skipping the prologue. If none is
            // accepted, execution falls through and runs from the start.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0203EAD2)) {
                    goto L_0203EAD2;
                }
                if (Recomp.TakePendingResume(0x0203EADE)) {
                    goto L_0203EADE;
                }
                if (Recomp.TakePendingResume(0x0203EAE8)) {
                    goto L_0203EAE8;
                }
                if (Recomp.TakePendingResume(0x0203EAF2)) {
                    goto L_0203EAF2;
                }
                if (Recomp.TakePendingResume(0x0203EAF4)) {
                    goto L_0203EAF4;
                }
                if (Recomp.TakePendingResume(0x0203EAF8)) {
                    goto L_0203EAF8;
                }
                if (Recomp.TakePendingResume(0x0203EB1E)) {
                    goto L_0203EB1E;
                }
                if (Recomp.TakePendingResume(0x0203EB26)) {
                    goto L_0203EB26;
                }
                if (Recomp.TakePendingResume(0x0203EB50)) {
                    goto L_0203EB50;
                }
                if (Recomp.TakePendingResume(0x0203EB54)) {
                    goto L_0203EB54;
                }
                if (Recomp.TakePendingResume(0x0203EB5A)) {
                    goto L_0203EB5A;
                }
                if (Recomp.TakePendingResume(0x0203EB5C)) {
                    goto L_0203EB5C;
                }
                if (Recomp.TakePendingResume(0x0203EB60)) {
                    goto L_0203EB60;
                }
                if (Recomp.TakePendingResume(0x0203EB72)) {
                    goto L_0203EB72;
                }
                if (Recomp.TakePendingResume(0x0203EB88)) {
                    goto L_0203EB88;
                }
                if (Recomp.TakePendingResume(0x0203EB92)) {
                    goto L_0203EB92;
                }
                if (Recomp.TakePendingResume(0x0203EB9A)) {
                    goto L_0203EB9A;
                }
                if (Recomp.TakePendingResume(0x0203EBA8)) {
                    goto L_0203EBA8;
                }
                if (Recomp.TakePendingResume(0x0203EBBA)) {
                    goto L_0203EBBA;
                }
            }
            // Fetch cycles for the entry block are charged before any work, and events are handled
            // here only when the running count has reached NextEvent.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAA0u, 2, true) + CPUTiming.FetchCycles(0x0203EAC0u, 9, true);
            Recomp.NoteBlock(ctx, 0x0203EABC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203EABC);
            }
            // R4–R7 and the link register are stored as a 20-byte block below the stack pointer,
            // lowest register at the lowest address, matching the read order in the epilogue.
            // SequentialSaving then takes back cycles for the five sequential stores.
            uint a0 = ctx.R13;
            uint a1 = a0 - 20u;
            Memory.Write32(a1, ctx.R4);
            Memory.Write32(a1 + 4u, ctx.R5);
            Memory.Write32(a1 + 8u, ctx.R6);
            Memory.Write32(a1 + 12u, ctx.R7);
            Memory.Write32(a1 + 16u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(a1, 5, true);
            ctx.R13 = a0 - 20u;
            // A further 28 bytes of locals are reserved. The routine uses a byte at sp+0, words at
            // sp+4 and sp+8, an area at sp+12 (with a byte read at sp+14) and a word at sp+16. The
            // epilogue releases exactly these 28 bytes before popping.
            ctx.R13 = ctx.R13 - 28u;
            // R5 keeps the second argument across the first two calls. It is then tested for zero
            // and, if nonzero, read as a pointer to the mode word.
            ctx.R5 = ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC0u);
            ctx.R1 = 598u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC4u);
            ctx.R2 = 35265420u;
            // The record address is R2 + R0 × 598 with 32-bit wraparound; for example, R0 = 2
            // gives 35265420 + 1196 = 35266616.
            uint a2 = ctx.R0 * ctx.R1;
            ctx.R1 = a2;
            uint a3 = ctx.R2;
            uint a4 = ctx.R1;
            uint a5 = a3 + a4;
            ctx.N = (int)a5 < 0;
            ctx.Z = a5 == 0u;
            ctx.C = a5 < a3;
            ctx.V = (int)((a3 ^ a5) & (a4 ^ a5)) < 0;
            ctx.R0 = a5;
            // The address is stored at sp+8, and FUN_02076408 receives a pointer to that slot
            // rather than the address itself. The slot loop reloads the word from sp+8 on every
            // pass.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R0 = ctx.R13 + 8u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02076408u, true);
            ctx.R14 = 0x0203EAD3u;
            Recomp.PushActiveCall(0x0203EAD2);
            Funcs.FUN_02076408(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not accept this call site, the
            // method returns without running its epilogue. The label below is also a target of the
            // resume dispatch at entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EAD2)) {
                return;
            }
        L_0203EAD2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAC0u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            // R4 holds the base 34809040, whose offsets 16, 20, 36 and 72 are the fields this
            // routine writes.
            ctx.R4 = 34809040u;
            uint a7 = ctx.R0;
            uint a6 = 0u;
            uint a8 = a7 - a6;
            ctx.Z = a8 == 0u;
            ctx.C = a7 >= a6;
            ctx.V = (int)((a7 ^ a6) & (a7 ^ a8)) < 0;
            // The returned count is stored at offset 36 before the zero test, so a zero count is
            // recorded as well.
            Memory.Write32(ctx.R4 + 36u, ctx.R0);
            uint a9;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EADEu, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAC0u, 2, true);
                // On a zero count, R0 becomes 0 and control jumps straight to the epilogue,
                // skipping the table, the slot loop and the fixed writes.
                a9 = 0u;
                ctx.N = (int)a9 < 0;
                ctx.Z = a9 == 0u;
                ctx.R0 = a9;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EBBAu, true);
                goto L_0203EBBA;
            }
        L_0203EADE:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAC0u, 1, true) + CPUTiming.FetchCycles(0x0203EAE0u, 4, true);
            // The size passed to FUN_02026998 is count × 24; for example, 5 gives 120. The add of
            // 0 only sets flags and leaves R0 equal to the product.
            ctx.R1 = 24u;
            uint a10 = ctx.R0 * ctx.R1;
            ctx.R1 = a10;
            uint a11 = ctx.R1;
            uint a12 = 0u;
            uint a13d = a11 + a12;
            ctx.N = (int)a13d < 0;
            ctx.Z = a13d == 0u;
            ctx.C = a13d < a11;
            ctx.V = (int)((a11 ^ a13d) & (a12 ^ a13d)) < 0;
            ctx.R0 = a13d;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0203EAE9u;
            Recomp.PushActiveCall(0x0203EAE8);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EAE8)) {
                return;
            }
        L_0203EAE8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAE0u, 3, true);
            // The result of FUN_02026998 is kept at offset 72 and reloaded from there each time an
            // entry field is written.
            Memory.Write32(ctx.R4 + 72u, ctx.R0);
            uint a14 = ctx.R5;
            ctx.Z = a14 == 0u;
            // A null R5 takes the path that sets mode 1. Otherwise the word R5 points to becomes
            // the mode in R6, which selects how each entry's third field is filled.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EAF2u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAE0u, 2, true);
                ctx.R6 = Loads.Word(ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EAF4u, true);
                goto L_0203EAF4;
            }
        L_0203EAF2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAE0u, 1, true);
            // With no pointer in R5, the mode defaults to 1, so the third field comes from
            // FUN_0203E918.
            ctx.R6 = 1u;
        L_0203EAF4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAE0u, 2, true);
            // R7 counts the entries filled so far and R4 is the slot index; both start at 0.
            ctx.R7 = 0u;
            ctx.R4 = 0u;
        L_0203EAF8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EAE0u, 4, true) + CPUTiming.FetchCycles(0x0203EB00u, 4, true);
            Recomp.NoteBlock(ctx, 0x0203EAF8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203EAF8);
            }
            // The flag byte for slot R4 is at record + R4 × 2 + 560, where 560 is 35 shifted left
            // by 4; slot 3, for example, reads record + 566. A zero byte jumps straight to the
            // index increment and leaves R7 unchanged.
            ctx.R1 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R4 << 1;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 35u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
            uint a15 = ctx.R0;
            ctx.Z = a15 == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB72u, true);
                goto L_0203EB72;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB00u, 11, true);
            // The word at sp+4 and the byte at sp+0 are both set to 0 before the call, so each
            // reads as 0 afterwards if FUN_020763EC does not write it.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R1 = 0u;
            ctx.R0 = ctx.R13;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            ctx.R0 = ctx.R13 + 8u;
            uint a16 = ctx.R4;
            uint a17 = 0u;
            uint a18 = a16 + a17;
            ctx.N = (int)a18 < 0;
            ctx.Z = a18 == 0u;
            ctx.C = a18 < a16;
            ctx.V = (int)((a16 ^ a18) & (a17 ^ a18)) < 0;
            ctx.R1 = a18;
            // FUN_020763EC gets the pointer to the record slot in R0, the slot index in R1, and
            // the addresses sp+4 and sp+0 in R2 and R3.
            ctx.R2 = ctx.R13 + 4u;
            ctx.R3 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020763ECu, true);
            ctx.R14 = 0x0203EB1Fu;
            Recomp.PushActiveCall(0x0203EB1E);
            Funcs.FUN_020763EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EB1E)) {
                return;
            }
        L_0203EB1E:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB00u, 1, true) + CPUTiming.FetchCycles(0x0203EB20u, 3, true);
            // The word now at sp+4 goes to FUN_0203C8C0 together with the local area at sp+12.
            // This routine later reads that area at sp+14 and sp+16.
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R13 + 12u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            ctx.R14 = 0x0203EB27u;
            Recomp.PushActiveCall(0x0203EB26);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EB26)) {
                return;
            }
        L_0203EB26:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB20u, 13, true) + CPUTiming.FetchCycles(0x0203EB40u, 3, true);
            // The entry offset is R7 × 24, so the second filled entry (R7 = 1) starts 24 bytes
            // into the table. Because R7 advances only for filled slots, entries are packed with
            // no gaps even when slots are skipped.
            ctx.R0 = 24u;
            ctx.R5 = ctx.R7;
            uint a19 = ctx.R0 * ctx.R5;
            ctx.R5 = a19;
            ctx.R0 = ctx.R13;
            // The entry's first word, at +0, is the byte at sp+14 widened to 32 bits.
            ctx.R1 = Memory.Read8(ctx.R0 + 14u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            ctx.R0 = 34809040u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            ctx.R1 = 34809040u;
            // The entry's second word, at +4, is the word left at sp+4 by the calls.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R1 = Loads.Word(ctx.R1 + 72u);
            ctx.R1 = ctx.R1 + ctx.R5;
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            // R0 starts at 0, which is the third field written for any mode other than 0, 1 or 2.
            ctx.R0 = 0u;
            uint a20 = ctx.R6;
            ctx.Z = a20 == 0u;
            uint a24;
            uint a23;
            uint a21;
            uint a22;
            // The chain tests R6 against 0, then 1, then 2. Mode 0 takes the word at sp+16, mode 1
            // the result of FUN_0203E918, and mode 2 the byte at sp+0.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB50u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 2, true);
                a21 = ctx.R6;
                a22 = 1u;
                a23 = a21 - a22;
                ctx.N = (int)a23 < 0;
                ctx.Z = a23 == 0u;
                ctx.C = a21 >= a22;
                ctx.V = (int)((a21 ^ a22) & (a21 ^ a23)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB54u, true);
                    goto L_0203EB54;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 2, true);
                a24 = ctx.R6 - 2u;
                ctx.Z = a24 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB5Cu, true);
                    goto L_0203EB5C;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB60u, true);
                goto L_0203EB60;
            }
        L_0203EB50:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB60u, true);
            goto L_0203EB60;
        L_0203EB54:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 3, true);
            // Mode 1 passes the sp+12 area to FUN_0203E918 and uses the R0 it returns as the third
            // field.
            ctx.R0 = ctx.R13 + 12u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E918u, true);
            ctx.R14 = 0x0203EB5Bu;
            Recomp.PushActiveCall(0x0203EB5A);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EB5A)) {
                return;
            }
        L_0203EB5A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB60u, true);
            goto L_0203EB60;
        L_0203EB5C:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB40u, 2, true);
            ctx.R0 = ctx.R13;
            ctx.R0 = Memory.Read8(ctx.R0);
        L_0203EB60:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB60u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            ctx.R1 = 34809040u;
            // R7 advances before the third field is stored, but R5 still holds this entry's
            // offset, so the store lands in the current entry.
            ctx.R7 = ctx.R7 + 1u;
            ctx.R1 = Loads.Word(ctx.R1 + 72u);
            ctx.R1 = ctx.R1 + ctx.R5;
            // The third word, at +8, gets the mode-dependent value. Below, the halfword at +18
            // records the slot index truncated to 16 bits; for example, slot 3 in the second entry
            // writes 3 at table + 42.
            Memory.Write32(ctx.R1 + 8u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            ctx.R0 = 34809040u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R0 = ctx.R0 + ctx.R5;
            Memory.Write16(ctx.R0 + 18u, (ushort)ctx.R4);
        L_0203EB72:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB60u, 3, true);
            // The loop repeats while R4 < 14 as a signed compare (N differs from V), so it makes
            // exactly 14 passes, slots 0 through 13.
            ctx.R4 = ctx.R4 + 1u;
            uint a25 = ctx.R4;
            uint a26 = 14u;
            uint a27 = a25 - a26;
            ctx.N = (int)a27 < 0;
            ctx.V = (int)((a25 ^ a26) & (a25 ^ a27)) < 0;
            if (ctx.N != ctx.V) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EAF8u, true);
                goto L_0203EAF8;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB60u, 4, true) + CPUTiming.FetchCycles(0x0203EB80u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
            // After the loop, offset 16 is cleared. The count at offset 36 is reloaded into R5 for
            // two calls to FUN_020185E8, each with R1 = 6.
            ctx.R6 = 34809040u;
            ctx.R7 = 0u;
            Memory.Write32(ctx.R6 + 16u, ctx.R7);
            ctx.R5 = Loads.Word(ctx.R6 + 36u);
            ctx.R1 = 6u;
            uint a28 = ctx.R5;
            uint a29 = 0u;
            uint a30 = a28 + a29;
            ctx.N = (int)a30 < 0;
            ctx.Z = a30 == 0u;
            ctx.C = a30 < a28;
            ctx.V = (int)((a28 ^ a30) & (a29 ^ a30)) < 0;
            ctx.R0 = a30;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0203EB89u;
            Recomp.PushActiveCall(0x0203EB88);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EB88)) {
                return;
            }
        L_0203EB88:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB80u, 3, true);
            // The first call's R0 minus 1 is stored at offset 20. If that value is negative, for
            // instance when the call returns 0, offset 20 and R4 are both set to 0 instead.
            uint a31 = ctx.R0 - 1u;
            ctx.N = (int)a31 < 0;
            ctx.R4 = a31;
            Memory.Write32(ctx.R6 + 20u, ctx.R4);
            if (!ctx.N) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EB92u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB80u, 2, true);
                ctx.R4 = ctx.R7;
                Memory.Write32(ctx.R6 + 20u, ctx.R7);
            }
        L_0203EB92:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB80u, 4, true);
            uint a32 = ctx.R5;
            uint a33 = 0u;
            uint a34 = a32 + a33;
            ctx.C = a34 < a32;
            ctx.V = (int)((a32 ^ a34) & (a33 ^ a34)) < 0;
            ctx.R0 = a34;
            uint a35 = 6u;
            ctx.N = (int)a35 < 0;
            ctx.Z = a35 == 0u;
            ctx.R1 = a35;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0203EB9Bu;
            Recomp.PushActiveCall(0x0203EB9A);
            // The second call is made with the same inputs, and only the R1 it leaves is examined
            // afterwards.
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203EB9A)) {
                return;
            }
        L_0203EB9A:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB80u, 2, true);
            uint a36 = ctx.R1;
            uint a37 = 0u;
            uint a38 = a36 - a37;
            ctx.Z = a38 == 0u;
            ctx.C = a36 >= a37;
            ctx.V = (int)((a36 ^ a37) & (a36 ^ a38)) < 0;
            uint a39;
            uint a40;
            uint a41;
            uint a42;
            uint a43;
            uint a44;
            // Offset 20 is raised by one only when that R1 is nonzero and the count is greater
            // than 6 as a signed compare. A count of 6 or less leaves offset 20 unchanged whatever
            // R1 is.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EBA8u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EB80u, 1, true) + CPUTiming.FetchCycles(0x0203EBA0u, 1, true);
                a39 = ctx.R5;
                a40 = 6u;
                a41 = a39 - a40;
                ctx.N = (int)a41 < 0;
                ctx.Z = a41 == 0u;
                ctx.C = a39 >= a40;
                ctx.V = (int)((a39 ^ a40) & (a39 ^ a41)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203EBA8u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EBA0u, 3, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBC8u);
                    ctx.R0 = 34809040u;
                    a42 = ctx.R4;
                    a43 = 1u;
                    a44 = a42 + a43;
                    ctx.C = a44 < a42;
                    ctx.V = (int)((a42 ^ a44) & (a43 ^ a44)) < 0;
                    ctx.R4 = a44;
                    Memory.Write32(ctx.R0 + 20u, ctx.R4);
                }
            }
        L_0203EBA8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203EBA0u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBCCu);
            // Three fixed words are written: 89 at 35276904, 16 at 35276856 and 0 at 35276832. The
            // R0 = 0 used for the last store is also the return value.
            ctx.R0 = 35276904u;
            ctx.R1 = 89u;
            Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBD0u);
            ctx.R0 = 35276856u;
            ctx.R1 = 16u;
            Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203EBD4u);
            ctx.R1 = 35276832u;
            uint a45 = 0u;
            ctx.N = (int)a45 < 0;
            ctx.Z = a45 == 0u;
            ctx.R0 = a45;
            Memory.Write32(ctx.R1, ctx.R0);
            uint target;
            uint a47;
            uint a48;
            uint maskedTarget;
            uint savedLr;
        L_0203EBBA:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0203EBA0u, 2, true);
            // Both exits share this epilogue. The 28 bytes of locals are released, then R4–R7 and
            // the saved link value are read back in the order they were stored, and R13 ends 20
            // bytes higher.
            ctx.R13 = ctx.R13 + 28u;
            a47 = ctx.R13;
            a48 = a47;
            ctx.R4 = Memory.Read32(a48);
            ctx.R5 = Memory.Read32(a48 + 4u);
            ctx.R6 = Memory.Read32(a48 + 8u);
            ctx.R7 = Memory.Read32(a48 + 12u);
            target = Memory.Read32(a48 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(a48, 5, false);
            ctx.R13 = a47 + 20u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped target equal to the entry return address is a normal return. Any other
            // target that matches a label in this routine continues at that label.
            if ((target & 4294967294u) == returnAddress) {
                goto L_EXIT;
            }
            switch (target & 4294967294u) {
                case 0x0203EADEu:
                    goto L_0203EADE;
                case 0x0203EAF2u:
                    goto L_0203EAF2;
                case 0x0203EAF4u:
                    goto L_0203EAF4;
                case 0x0203EAF8u:
                    goto L_0203EAF8;
                case 0x0203EB50u:
                    goto L_0203EB50;
                case 0x0203EB54u:
                    goto L_0203EB54;
                case 0x0203EB5Cu:
                    goto L_0203EB5C;
                case 0x0203EB60u:
                    goto L_0203EB60;
                case 0x0203EB72u:
                    goto L_0203EB72;
                case 0x0203EB92u:
                    goto L_0203EB92;
                case 0x0203EBA8u:
                    goto L_0203EBA8;
                case 0x0203EBBAu:
                    goto L_0203EBBA;
                default: {
                        maskedTarget = target & 4294967294u;
                        // A target inside the 282 bytes starting at 33811134 that matched no label
                        // cannot be continued here, so it throws. Any other target is run through
                        // IndirectJump and then TailJump with the saved R14 before exit.
                        if ((maskedTarget - 33811134u) < 282u) {
                            throw Recomp.JumpError("FUN_0203EABC", 0x0203EBBCu, target);
                        }
                        savedLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, savedLr, returnAddress);
                        goto L_EXIT;
                    }
            }
        // On exit, bit 5 of CPSR is cleared and then set from bit 0 of the target, so the Thumb
        // state follows the low bit of the address returned to.
        L_EXIT:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((target & 1u) << 5), 255);
        }
    }
}
