/*
 * Thumb ARM9 routine that takes an object pointer in R0 and a flag in R1, updates bits in the
 * object's word at offset 20 and in list nodes reached through its word at offset 8, and returns
 * in R0 either the value read from offset 8 or zero. The work runs in up to three sections, each
 * opened by FUN_02004984 and closed by handing that call's result to FUN_02004998; the results are
 * parked at SP+8, SP+4 and SP+0. The first section walks the list and calls FUN_0200618C on nodes
 * whose word at offset 12 has bit 0x2. The later sections use bits 0x40, 0x08 and 0x10 of offset
 * 20 and the R1 flag to choose among FUN_02006234, FUN_02006C5C and FUN_02003494. After each call
 * the method can return early while unwinding, and the resume table at entry re-enters at the
 * matching return point.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 0x02006450
        public static void FUN_02006450(RecompContext ctx) {
            const uint __addr = 0x02006450; Recomp.NoteEntry(__addr);
            // Entry return address with bit 0 (the Thumb bit) cleared; the epilogue compares the
            // popped return address against it to tell a normal return from a jump elsewhere.
            var ____savedThumb = ctx.R14 & ~1u;
            uint __t;
            // With a resume pending, control jumps straight to the label after the call whose
            // return address matches, skipping the prologue, so the frame at R13 is used as it
            // stands.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0200645E)) goto L0;
            if (Recomp.TakePendingResume(0x02006474)) goto L1;
            if (Recomp.TakePendingResume(0x02006482)) goto L2;
            if (Recomp.TakePendingResume(0x02006484)) goto L3;
            if (Recomp.TakePendingResume(0x0200648E)) goto L4;
            if (Recomp.TakePendingResume(0x02006494)) goto L5;
            if (Recomp.TakePendingResume(0x0200649A)) goto L6;
            if (Recomp.TakePendingResume(0x020064A0)) goto L7;
            if (Recomp.TakePendingResume(0x020064A4)) goto L8;
            if (Recomp.TakePendingResume(0x020064C8)) goto L9;
            if (Recomp.TakePendingResume(0x020064CA)) goto L10;
            if (Recomp.TakePendingResume(0x020064D6)) goto L11;
            if (Recomp.TakePendingResume(0x020064DC)) goto L12;
            if (Recomp.TakePendingResume(0x020064E8)) goto L13;
            if (Recomp.TakePendingResume(0x020064EC)) goto L14;
            if (Recomp.TakePendingResume(0x020064F6)) goto L15;
            if (Recomp.TakePendingResume(0x02006500)) goto L16;
            if (Recomp.TakePendingResume(0x02006514)) goto L17;
            if (Recomp.TakePendingResume(0x02006516)) goto L18;
            if (Recomp.TakePendingResume(0x0200651A)) goto L19;
            if (Recomp.TakePendingResume(0x0200652C)) goto L20;
            if (Recomp.TakePendingResume(0x0200653E)) goto L21;
            if (Recomp.TakePendingResume(0x02006558)) goto L22;
            if (Recomp.TakePendingResume(0x0200655A)) goto L23;
            if (Recomp.TakePendingResume(0x0200655E)) goto L24;
            } Cycles += CPUTiming.FetchCycles(0x02006440, 7, true); Recomp.NoteBlock(ctx, 0x02006450); if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02006450);
            var __sp = ctx.R13; var __base = __sp - 0x14;
            // Stores R4–R7 and LR as five words, lowest register at the lowest address, matching
            // the pop order in the epilogue; the cycle count is reduced by SequentialSaving for
            // the five sequential stores.
            Write32(__base, ctx.R4); Write32(__base + 4, ctx.R5); Write32(__base + 8, ctx.R6); Write32(__base + 12, ctx.R7); Write32(__base + 16, ctx.R14); Cycles -= CPUTiming.SequentialSaving(__base, 5, true); ctx.R13 = __sp - 0x14;
            // Reserves 0x54 bytes of locals: offsets 0, 4 and 8 hold the FUN_02004984 results, and
            // offset 12 onward is a record passed to FUN_02006C5C.
            ctx.R13 -= 0x54;
            // R5 holds the object pointer, R7 the flag from R1, and R6 the return value, which
            // starts at zero.
            ctx.R5 = ctx.R0;
            // Adding zero copies R1 and, by these flag formulas, always leaves C and V false.
            ctx.R7 = ctx.R1 + 0x00000000u; ctx.C = ctx.R7 < ctx.R1; ctx.V = ((ctx.R1 ^ ctx.R7) & (0x00000000u ^ ctx.R7)) >> 31 != 0;
            ctx.R6 = 0x00000000u; ctx.N = (int)ctx.R6 < 0; ctx.Z = ctx.R6 == 0;
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // LR gets the return address with bit 0 set to mark a Thumb return; every call below
            // follows the same pattern.
            ctx.R14 = 0x0200645F;
            Recomp.PushActiveCall(0x0200645E);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and does not resume here, the method returns at once
            // without its epilogue, so R13 still points at this frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200645E)) return;
            L0:
            Cycles += CPUTiming.FetchCycles(0x02006440, 1, true) + CPUTiming.FetchCycles(0x02006460, 4, true);
            // The first section's FUN_02004984 result is kept at SP+8 and handed back to
            // FUN_02004998 at L6.
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5 + 20);
            ctx.R0 = 0x00000020;
            // Bit 0x20 of the word at offset 20 gates the list pass; if it is clear the whole pass
            // is skipped.
            ctx.N = ((ctx.R0 & ctx.R2) >> 31) != 0; ctx.Z = (ctx.R0 & ctx.R2) == 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200649A, true); goto L6; }
            Cycles += CPUTiming.FetchCycles(0x02006460, 6, true);
            ctx.R1 = 0x00000020;
            // Bit 0x20 is cleared and stored back before the walk starts.
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            Write32(ctx.R5 + 20, ctx.R2);
            // Comparing with zero always sets C and clears V; a zero list head also skips to L6.
            __t = ctx.R0 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R0 >= 0x00000000u; ctx.V = ((ctx.R0 ^ 0x00000000u) & (ctx.R0 ^ __t)) >> 31 != 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200649A, true); goto L6; }
            // Loop head, with R0 as the current node; events are checked on every pass.
            L1:
            Cycles += CPUTiming.FetchCycles(0x02006460, 5, true);
            Recomp.NoteBlock(ctx, 0x02006474);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x02006474);
            ctx.R2 = Loads.Word(ctx.R0 + 12);
            ctx.R1 = 0x00000002;
            // The next link is read from the node's first word before any call, so the walk
            // follows the link as it was before FUN_0200618C ran.
            ctx.R4 = Loads.Word(ctx.R0);
            // R1 becomes 1 when bit 0x2 of the node's word at offset 12 is set, else 0; a word of
            // 0x6 gives 1, while 0x4 gives 0.
            ctx.Z = (ctx.R1 & ctx.R2) == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02006482, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x02006460, 1, true) + CPUTiming.FetchCycles(0x02006480, 1, true);
                ctx.R1 = 0x00000001;
                Cycles += CPUTiming.JumpCycles(0x02006484, true);
                goto L3;
            }
            L2:
            Cycles += CPUTiming.FetchCycles(0x02006480, 1, true);
            ctx.R1 = 0x00000000;
            L3:
            Cycles += CPUTiming.FetchCycles(0x02006480, 2, true);
            __t = ctx.R1 - 0x00000000u; ctx.Z = __t == 0; ctx.C = ctx.R1 >= 0x00000000u; ctx.V = ((ctx.R1 ^ 0x00000000u) & (ctx.R1 ^ __t)) >> 31 != 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006494, true); goto L5; }
            Cycles += CPUTiming.FetchCycles(0x02006480, 3, true);
            // FUN_0200618C gets the node in R0 and 3 in R1.
            ctx.R1 = 0x00000003; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Cycles += CPUTiming.JumpCycles(0x0200618C, true);
            ctx.R14 = 0x0200648F;
            Recomp.PushActiveCall(0x0200648E);
            Funcs.FUN_0200618C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200648E)) return;
            L4:
            Cycles += CPUTiming.FetchCycles(0x02006480, 2, true);
            // After a call, a zero next link reloads R4 from offset 8, so the walk starts over at
            // the list head; this reload is only on the called path, so an uncalled last node ends
            // the loop.
            ctx.Z = ctx.R4 == 0;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02006494, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x02006480, 1, true);
                ctx.R4 = Loads.Word(ctx.R5 + 8);
            }
            L5:
            Cycles += CPUTiming.FetchCycles(0x02006480, 3, true);
            ctx.R0 = ctx.R4;
            __t = ctx.R4 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R4 >= 0x00000000u; ctx.V = ((ctx.R4 ^ 0x00000000u) & (ctx.R4 ^ __t)) >> 31 != 0;
            // Repeats with R0 as the next node while it is nonzero.
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006474, true); goto L1; }
            L6:
            Cycles += CPUTiming.FetchCycles(0x02006480, 3, true);
            // Closes the first section with the result saved at SP+8.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020064A1;
            Recomp.PushActiveCall(0x020064A0);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020064A0)) return;
            L7:
            Cycles += CPUTiming.FetchCycles(0x020064A0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x020064A5;
            Recomp.PushActiveCall(0x020064A4);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020064A4)) return;
            L8:
            Cycles += CPUTiming.FetchCycles(0x020064A0, 5, true);
            // The second section's result goes to SP+4.
            Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            ctx.R1 = 0x00000040;
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            // Bit 0x40 or 0x08 at offset 20, or a zero list head, sends control to L19 with R0
            // still holding the offset-20 word.
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200651A, true); goto L19; }
            Cycles += CPUTiming.FetchCycles(0x020064A0, 3, true);
            ctx.R1 = 0x00000008;
            ctx.Z = (ctx.R1 & ctx.R0) == 0;
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200651A, true); goto L19; }
            Cycles += CPUTiming.FetchCycles(0x020064A0, 3, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            ctx.Z = ctx.R1 == 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200651A, true); goto L19; }
            Cycles += CPUTiming.FetchCycles(0x020064A0, 2, true);
            // R4 becomes 1 only when R7 is nonzero and bit 0x10 of the offset-20 word is clear;
            // R7=1 with 0x00 gives 1, while R7=0 or a word of 0x10 gives 0.
            ctx.Z = ctx.R7 == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020064C8, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020064A0, 1, true) + CPUTiming.FetchCycles(0x020064C0, 2, true);
                ctx.R1 = 0x00000010;
                ctx.Z = (ctx.R0 & ctx.R1) == 0;
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x020064C8, true);
                } else {
                    Cycles += CPUTiming.FetchCycles(0x020064C0, 2, true);
                    ctx.R4 = 0x00000001;
                    Cycles += CPUTiming.JumpCycles(0x020064CA, true);
                    goto L10;
                }
            }
            L9:
            Cycles += CPUTiming.FetchCycles(0x020064C0, 1, true);
            ctx.R4 = 0x00000000;
            L10:
            Cycles += CPUTiming.FetchCycles(0x020064C0, 2, true);
            __t = ctx.R4 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R4 >= 0x00000000u; ctx.V = ((ctx.R4 ^ 0x00000000u) & (ctx.R4 ^ __t)) >> 31 != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020064D6, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020064C0, 4, true);
                // With R4 set, bit 0x10 is set at offset 20, reading the word afresh instead of
                // reusing R0.
                ctx.R1 = Loads.Word(ctx.R5 + 20);
                ctx.R0 = 0x00000010;
                ctx.R0 = ctx.R0 | ctx.R1;
                ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0;
                Write32(ctx.R5 + 20, ctx.R0);
            }
            L11:
            Cycles += CPUTiming.FetchCycles(0x020064C0, 3, true);
            // Closes the second section with the result saved at SP+4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020064DD;
            Recomp.PushActiveCall(0x020064DC);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020064DC)) return;
            L12:
            Cycles += CPUTiming.FetchCycles(0x020064C0, 2, true);
            __t = ctx.R4 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R4 >= 0x00000000u; ctx.V = ((ctx.R4 ^ 0x00000000u) & (ctx.R4 ^ __t)) >> 31 != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020064E8, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020064E0, 4, true);
                // With R4 set, FUN_02006234 gets the list head and 9.
                ctx.R0 = Loads.Word(ctx.R5 + 8);
                ctx.R1 = 0x00000009; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
                Cycles += CPUTiming.JumpCycles(0x02006234, true);
                ctx.R14 = 0x020064E9;
                Recomp.PushActiveCall(0x020064E8);
                Funcs.FUN_02006234(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020064E8)) return;
            }
            L13:
            Cycles += CPUTiming.FetchCycles(0x020064E0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x020064ED;
            Recomp.PushActiveCall(0x020064EC);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020064EC)) return;
            L14:
            Cycles += CPUTiming.FetchCycles(0x020064E0, 3, true);
            // The third section's result goes to SP+0 and is closed at L23.
            Write32(ctx.R13, ctx.R0);
            // L15 runs when R7 is nonzero, or when R7 is zero and R4 is 1; otherwise R6 stays
            // zero.
            ctx.Z = ctx.R7 == 0;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020064F6, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020064E0, 2, true);
                ctx.Z = ctx.R4 == 0;
                if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006500, true); goto L16; }
            }
            L15:
            Cycles += CPUTiming.FetchCycles(0x020064E0, 5, true);
            // R6 takes the list head, which becomes the return value, and bit 0x40 is set in the
            // head's word at offset 12.
            ctx.R6 = Loads.Word(ctx.R5 + 8);
            ctx.R0 = 0x00000040;
            ctx.R1 = Loads.Word(ctx.R6 + 12);
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R6 + 12, ctx.R0);
            L16:
            Cycles += CPUTiming.FetchCycles(0x02006500, 2, true);
            // R6 here is always the head when R7 is nonzero, since that case always passes through
            // L15.
            __t = ctx.R7 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R7 >= 0x00000000u; ctx.V = ((ctx.R7 ^ 0x00000000u) & (ctx.R7 ^ __t)) >> 31 != 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006516, true); goto L18; }
            Cycles += CPUTiming.FetchCycles(0x02006500, 4, true);
            ctx.R1 = Loads.Word(ctx.R6 + 12);
            ctx.R0 = 0x00000004;
            ctx.N = ((ctx.R0 & ctx.R1) >> 31) != 0; ctx.Z = (ctx.R0 & ctx.R1) == 0;
            // With bit 0x4 of the head's word at offset 12 set, FUN_02003494 gets the address 24
            // bytes into the head.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006516, true); goto L18; }
            Cycles += CPUTiming.FetchCycles(0x02006500, 4, true);
            ctx.R6 = ctx.R6 + 24;
            ctx.R0 = ctx.R6 + 0x00000000u; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R6; ctx.V = ((ctx.R6 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 != 0;
            Cycles += CPUTiming.JumpCycles(0x02003494, true);
            ctx.R14 = 0x02006515;
            Recomp.PushActiveCall(0x02006514);
            Funcs.FUN_02003494(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006514)) return;
            L17:
            Cycles += CPUTiming.FetchCycles(0x02006500, 1, true);
            // R6 is cleared after that call, so this path returns zero.
            ctx.R6 = 0x00000000; ctx.N = (int)ctx.R6 < 0; ctx.Z = ctx.R6 == 0;
            L18:
            Cycles += CPUTiming.FetchCycles(0x02006500, 2, true);
            // Loads the third section's result and joins the shared close at L23.
            ctx.R0 = Loads.Word(ctx.R13);
            Cycles += CPUTiming.JumpCycles(0x0200655A, true);
            goto L23;
            // R6 is never changed on this path, so the routine returns zero.
            L19:
            Cycles += CPUTiming.FetchCycles(0x02006500, 2, true);
            __t = ctx.R7 - 0x00000000u; ctx.N = (int)__t < 0; ctx.Z = __t == 0; ctx.C = ctx.R7 >= 0x00000000u; ctx.V = ((ctx.R7 ^ 0x00000000u) & (ctx.R7 ^ __t)) >> 31 != 0;
            // With R7 zero nothing more runs here; with R7 set, the FUN_02006C5C step runs only
            // when bit 0x10 was set in the word read at L8.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x02006558, true); goto L22; }
            Cycles += CPUTiming.FetchCycles(0x02006500, 1, true) + CPUTiming.FetchCycles(0x02006520, 2, true);
            ctx.R1 = 0x00000010;
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200653E, true); goto L21; }
            Cycles += CPUTiming.FetchCycles(0x02006520, 4, true);
            // FUN_02006C5C gets the local record's address, SP+12, which R4 keeps across the call.
            ctx.R4 = ctx.R13 + 12;
            ctx.R0 = ctx.R4 + 0x00000000u; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R4; ctx.V = ((ctx.R4 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 != 0;
            Cycles += CPUTiming.JumpCycles(0x02006C5C, true);
            ctx.R14 = 0x0200652D;
            Recomp.PushActiveCall(0x0200652C);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200652C)) return;
            L20:
            Cycles += CPUTiming.FetchCycles(0x02006520, 9, true);
            // Stores the object pointer at SP+20, which is offset 8 of the local record, then
            // clears bit 0x10 at offset 20 before FUN_02006234 gets the record and 10.
            Write32(ctx.R13 + 20, ctx.R5);
            ctx.R1 = Loads.Word(ctx.R5 + 20);
            ctx.R0 = 0x00000010;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Write32(ctx.R5 + 20, ctx.R1);
            ctx.R0 = ctx.R4 + 0x00000000u; ctx.C = ctx.R0 < ctx.R4; ctx.V = ((ctx.R4 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 != 0;
            ctx.R1 = 0x0000000A; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0;
            Cycles += CPUTiming.JumpCycles(0x02006234, true);
            ctx.R14 = 0x0200653F;
            Recomp.PushActiveCall(0x0200653E);
            Funcs.FUN_02006234(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200653E)) return;
            L21:
            Cycles += CPUTiming.FetchCycles(0x02006520, 1, true) + CPUTiming.FetchCycles(0x02006540, 3, true);
            ctx.R1 = Loads.Word(ctx.R5 + 20);
            ctx.R0 = 0x00000040;
            // If bit 0x40 is set at offset 20 it is replaced by bit 0x08; 0x48 becomes 0x08 and
            // 0x50 becomes 0x18.
            ctx.N = ((ctx.R0 & ctx.R1) >> 31) != 0; ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x02006558, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x02006540, 9, true);
                ctx.R0 = 0x00000040;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 0x00000008;
                ctx.R0 = ctx.R0 | ctx.R1;
                Write32(ctx.R5 + 20, ctx.R0);
                // FUN_02003494 gets the address 12 bytes into the object; R5 is overwritten but
                // not read again before the epilogue restores it.
                ctx.R5 = ctx.R5 + 12;
                ctx.R0 = ctx.R5 + 0x00000000u; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R5; ctx.V = ((ctx.R5 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 != 0;
                Cycles += CPUTiming.JumpCycles(0x02003494, true);
                ctx.R14 = 0x02006559;
                Recomp.PushActiveCall(0x02006558);
                Funcs.FUN_02003494(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02006558)) return;
            }
            L22:
            Cycles += CPUTiming.FetchCycles(0x02006540, 1, true);
            // This path opened only two sections, so it closes the second one with the result at
            // SP+4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            L23:
            Cycles += CPUTiming.FetchCycles(0x02006540, 2, true);
            // Shared close of the last open section: R0 comes from SP+0 on the L18 path and from
            // SP+4 on the L22 path.
            Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x0200655F;
            Recomp.PushActiveCall(0x0200655E);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200655E)) return;
            L24:
            Cycles += 1L + CPUTiming.FetchCycles(0x02006540, 1, true) + CPUTiming.FetchCycles(0x02006560, 2, true);
            // Returns R6 in R0: the list head or zero.
            ctx.R0 = ctx.R6 + 0x00000000u; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R6; ctx.V = ((ctx.R6 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 != 0;
            // Drops the locals and pops R4–R7 and the return address from the slots used in the
            // prologue.
            ctx.R13 = ctx.R13 + 0x54;
            ctx.R4 = Read32(ctx.R13);
            ctx.R5 = Read32(ctx.R13 + 4);
            ctx.R6 = Read32(ctx.R13 + 8);
            ctx.R7 = Read32(ctx.R13 + 12);
            var __ret = Read32(ctx.R13 + 16);
            Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, false);
            ctx.R13 += 0x14;
            Cycles += CPUTiming.JumpCycles(__ret, (__ret & 1) != 0);
            // A return address equal to the entry LR is a normal return; any other value whose
            // address is a label in this body jumps back into it.
            if ((__ret & ~1u) != ____savedThumb) {
                switch (__ret & ~1u) {
                    case 0x02006474: goto L1;
                    case 0x02006482: goto L2;
                    case 0x02006484: goto L3;
                    case 0x02006494: goto L5;
                    case 0x0200649A: goto L6;
                    case 0x020064C8: goto L9;
                    case 0x020064CA: goto L10;
                    case 0x020064D6: goto L11;
                    case 0x020064E8: goto L13;
                    case 0x020064F6: goto L15;
                    case 0x02006500: goto L16;
                    case 0x02006516: goto L18;
                    case 0x0200651A: goto L19;
                    case 0x0200653E: goto L21;
                    case 0x02006558: goto L22;
                    case 0x0200655A: goto L23;
                }
                // Other addresses from 0x02006452 to 0x02006563, inside this body but not at a
                // label, raise a jump error; anything outside goes to IndirectJump and then
                // TailJump with the current R14.
                if ((__ret & ~1u) - 0x02006452u < 0x112u) throw Recomp.JumpError("FUN_02006450", 0x02006562, __ret);
                var __lr = ctx.R14;
                Recomp.IndirectJump(ctx, __ret);
                Recomp.TailJump(ctx, __lr, ____savedThumb);
            }
            // Bit 5 (0x20) of CPSR is the Thumb state bit, and it is set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__ret & 1) << 5, 255);
        }
    }
}
