/*
 * Looks up a 16-bit key, read from the halfword at R0, in a table of ten 28-byte records at
 * 0x0219f250. Each record has the key at offset 0, a 16-bit age at offset 2 and data from offset
 * 4, and R0 returns the data address of the record used. On a hit the record's age is cleared and
 * the function returns at once. On a miss it scans all ten records, choosing the first empty one
 * (key 0xFFFF) unless some age is above 0x7FFF, and otherwise the oldest, ageing every occupied
 * record as it goes. It then fills the chosen record through calls that take the object at
 * 0x0219f36c, and stamps the key and a zero age. The body is recompiled ARM code: registers live
 * in ctx, the stack is reached through Mem at R13, cycle costs accumulate in S.Cycles, and events,
 * resumption and unwinding are checked at block starts and after each call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using S = NTRModern.ARM9.Scheduler;
using Mem = NTRModern.ARM9.Memory;
using Timing = LibRecomp.ARM9.CPUTiming;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0204A298(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(0x0204a298u);
            // lr_exit is the caller's return address with bit 0 cleared. Both epilogues compare
            // the popped return address with it to tell an ordinary return from a jump elsewhere.
            uint lr_exit = (uint)(ctx.R14) & 0xFFFFFFFEu;
            // When a suspended run is resumed, control jumps straight to the recorded label
            // instead of re-running the prologue. The addresses listed are the loop heads, branch
            // targets and the points just after each call.
            if ((Recomp.HasPendingResume)) { if (Recomp.TakePendingResume(0x0204a2a4u)) goto L_0x0204a2a4; if (Recomp.TakePendingResume(0x0204a2bau)) goto L_0x0204a2ba; if (Recomp.TakePendingResume(0x0204a2bcu)) goto L_0x0204a2bc; if (Recomp.TakePendingResume(0x0204a2d0u)) goto L_0x0204a2d0; if (Recomp.TakePendingResume(0x0204a2eau)) goto L_0x0204a2ea; if (Recomp.TakePendingResume(0x0204a2f4u)) goto L_0x0204a2f4; if (Recomp.TakePendingResume(0x0204a2fau)) goto L_0x0204a2fa; if (Recomp.TakePendingResume(0x0204a312u)) goto L_0x0204a312; if (Recomp.TakePendingResume(0x0204a322u)) goto L_0x0204a322; if (Recomp.TakePendingResume(0x0204a32cu)) goto L_0x0204a32c; if (Recomp.TakePendingResume(0x0204a332u)) goto L_0x0204a332; if (Recomp.TakePendingResume(0x0204a340u)) goto L_0x0204a340; if (Recomp.TakePendingResume(0x0204a34au)) goto L_0x0204a34a; };
            S.Cycles += Timing.FetchCycles(0x0204a280u, 4, true) + Timing.FetchCycles(0x0204a2a0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204a298u);
            // Pending events are serviced once S.Cycles reaches S.NextEvent. The same check is
            // repeated at each loop head, so neither ten-record scan can delay them.
            if ((S.Cycles >= S.NextEvent)) { Recomp.HandleEvents(ctx, 0x0204a298u); };
            // Pushes R3–R7 and LR as six words upward from SP−24, then lowers SP. The R3 slot at
            // [SP] is later reused as a local that holds the chosen record index.
            var spm18 = ctx.R13;
            var spm17 = spm18 - 24u;
            Mem.Write32(spm17, ctx.R3);
            Mem.Write32(spm17 + 4u, ctx.R4);
            Mem.Write32(spm17 + 8u, ctx.R5);
            Mem.Write32(spm17 + 12u, ctx.R6);
            Mem.Write32(spm17 + 16u, ctx.R7);
            Mem.Write32(spm17 + 20u, ctx.R14);
            S.Cycles -= Timing.SequentialSaving(spm17, 6, true);
            ctx.R13 = spm18 - 24u;
            // R6 holds the search key for the whole function. It is compared with every record and
            // is finally written into the chosen one.
            ctx.R6 = Loads.Halfword(ctx.R0);
            ctx.R5 = 0u;
            S.Cycles += Timing.ReadWordCycles(0x0204a35cu);
            // R4 is the table base, R2 the 28-byte stride and R5 the record index from 0. The test
            // at L_0x0204a2bc runs first, so the body sees only indices 0 to 9.
            ctx.R4 = 0x0219f250u;
            ctx.R2 = 28u;
            S.Cycles += Timing.JumpCycles(0x0204a2bcu, true);
            goto L_0x0204a2bc;
            L_0x0204a2a4: ;
            S.Cycles += Timing.FetchCycles(0x0204a2a0u, 6, true);
            Recomp.NoteBlock(ctx, 0x0204a2a4u);
            if ((S.Cycles >= S.NextEvent)) { Recomp.HandleEvents(ctx, 0x0204a2a4u); };
            ctx.R1 = ctx.R5;
            // The record offset is index × 28. For example, index 3 gives 84, so the key is read
            // at 0x0219f250 + 84 = 0x0219f2a4.
            var luq63 = ctx.R2 * ctx.R1;
            ctx.R1 = luq63;
            ctx.R3 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R0 = ctx.R4 + ctx.R1;
            var luq62 = ctx.R6 - ctx.R3;
            ctx.Z = luq62 == 0u;
            // A mismatch advances to the next record, and a match falls through to the hit path.
            if (!ctx.Z) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2bau, true);
                goto L_0x0204a2ba;
            };
            S.Cycles += 1 + Timing.FetchCycles(0x0204a2a0u, 5, true) + Timing.ReadWordCycles(0x0204a360u);
            // On a hit, the age halfword at 0x0219f252 + offset (offset 2 of the matched record)
            // is cleared. R0 becomes record + 4 with ADDS-style flags.
            ctx.R2 = 0x0219f252u;
            ctx.R3 = 0u;
            Mem.Write16(ctx.R2 + ctx.R1, (ushort)(ctx.R3));
            var luq56 = ctx.R0;
            var luq55 = 4u;
            var luq54 = luq56 + luq55;
            ctx.N = (int)luq54 < 0;
            ctx.Z = luq54 == 0u;
            ctx.C = luq54 < luq56;
            ctx.V = ((int)((luq56 ^ luq54) & (luq55 ^ luq54)) < 0);
            ctx.R0 = luq54;
            // Pops R3–R7 and the saved LR from the six slots the prologue wrote, then raises SP by
            // 24.
            var luq53 = ctx.R13;
            var luq52 = luq53;
            ctx.R3 = Mem.Read32(luq52);
            ctx.R4 = Mem.Read32(luq52 + 4u);
            ctx.R5 = Mem.Read32(luq52 + 8u);
            ctx.R6 = Mem.Read32(luq52 + 12u);
            ctx.R7 = Mem.Read32(luq52 + 16u);
            var luq51 = Mem.Read32(luq52 + 20u);
            S.Cycles -= Timing.SequentialSaving(luq52, 6, false);
            ctx.R13 = luq53 + 24u;
            S.Cycles += Timing.JumpCycles(luq51, (luq51 & 1u) != 0u);
            // An address other than lr_exit is dispatched to a label inside this function. If it
            // lies elsewhere in 0x0204a29a–0x0204a36f it raises JumpError (the unsigned
            // subtraction wraps lower addresses out of range). Otherwise it goes to IndirectJump
            // followed by TailJump.
            if ((luq51 & ~1u) != lr_exit) {
                var luq50 = luq51 & ~1u;
                switch (luq50) {
                    case 0x0204a2a4u: goto L_0x0204a2a4;
                    case 0x0204a2bau: goto L_0x0204a2ba;
                    case 0x0204a2bcu: goto L_0x0204a2bc;
                    case 0x0204a2d0u: goto L_0x0204a2d0;
                    case 0x0204a2eau: goto L_0x0204a2ea;
                    case 0x0204a2f4u: goto L_0x0204a2f4;
                    case 0x0204a2fau: goto L_0x0204a2fa;
                    case 0x0204a322u: goto L_0x0204a322;
                    case 0x0204a340u: goto L_0x0204a340;
                    default: { if ((luq51 & ~1u) - 0x0204a29au < 0xd6u) { throw Recomp.JumpError("FUN_0204A298", 0x0204a2b8u, luq51); }; break; }
                };
                var luq49 = ctx.R14;
                Recomp.IndirectJump(ctx, luq51);
                Recomp.TailJump(ctx, luq49, lr_exit);
            };
            // On an ordinary return, CPSR bit 5 (the Thumb state bit) is set from bit 0 of the
            // return address, as an interworking return does.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((luq51 & 1u) << 5), 0xff);
            return;
            L_0x0204a2ba: ;
            S.Cycles += Timing.FetchCycles(0x0204a2a0u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L_0x0204a2bc: ;
            S.Cycles += Timing.FetchCycles(0x0204a2a0u, 2, true);
            // N != V after R5 − 10 is the signed "less than" test. For R5 = 9, the result −1 gives
            // N=1, V=0 and the loop continues; at 10 it ends.
            var luq38 = ctx.R5;
            var luq37 = 10u;
            var luq36 = luq38 - luq37;
            ctx.N = (int)luq36 < 0;
            ctx.V = ((int)((luq38 ^ luq37) & (luq38 ^ luq36)) < 0);
            if (ctx.N != ctx.V) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2a4u, true);
                goto L_0x0204a2a4;
            };
            S.Cycles += Timing.FetchCycles(0x0204a2c0u, 8, true);
            // On a miss, R3 = 0xFFFFFFFF (−1) is the starting best score and is also stored as the
            // chosen index at [SP]. R0, R12 and R7 become 0x7FFF (~0 >> 17), the score of an empty
            // record. R5 becomes 0xFFFF (~0 >> 16), the empty-key marker, and R2 counts records.
            ctx.R3 = 0u;
            ctx.R3 = ~(ctx.R3);
            ctx.R0 = ctx.R3 >> 17;
            Mem.Write32(ctx.R13, ctx.R3);
            ctx.R2 = 0u;
            ctx.R12 = ctx.R0;
            ctx.R7 = ctx.R0;
            ctx.R5 = ctx.R3 >> 16;
            L_0x0204a2d0: ;
            S.Cycles += Timing.FetchCycles(0x0204a2c0u, 8, true);
            Recomp.NoteBlock(ctx, 0x0204a2d0u);
            if ((S.Cycles >= S.NextEvent)) { Recomp.HandleEvents(ctx, 0x0204a2d0u); };
            ctx.R0 = 28u;
            ctx.R1 = ctx.R2;
            var luq35 = ctx.R0 * ctx.R1;
            ctx.R1 = luq35;
            S.Cycles += Timing.ReadWordCycles(0x0204a35cu);
            ctx.R0 = 0x0219f250u;
            ctx.R4 = ctx.R0 + ctx.R1;
            // R4 keeps the current record's address for the age read and increment below.
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
            var luq34 = ctx.R0 - ctx.R5;
            ctx.Z = luq34 == 0u;
            // Key 0xFFFF marks an empty record. Any other key goes to the age comparison at
            // L_0x0204a2ea.
            if (!ctx.Z) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2eau, true);
            } else {
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 2, true);
            var luq33 = ctx.R3;
            var luq32 = ctx.R7;
            var luq31 = luq33 - luq32;
            ctx.N = (int)luq31 < 0;
            ctx.V = ((int)((luq33 ^ luq32) & (luq33 ^ luq31)) < 0);
            // An empty record is chosen only when the best score so far is below 0x7FFF (signed).
            // So the first empty record beats earlier records with smaller ages, and later empty
            // records, scoring equal, never replace it.
            if (ctx.N == ctx.V) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2fau, true);
                goto L_0x0204a2fa;
            };
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 3, true);
            Mem.Write32(ctx.R13, ctx.R2);
            ctx.R3 = ctx.R12;
            S.Cycles += (int)Timing.JumpCycles(0x0204a2fau, true);
            goto L_0x0204a2fa;
            };
            L_0x0204a2ea: ;
            // For an occupied record, its age replaces the choice only when strictly greater, so
            // ties keep the earlier index. Since the best score starts at −1, record 0 is always
            // taken first, and [SP] ends with an index from 0 to 9.
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            var luq30 = ctx.R3;
            var luq29 = ctx.R0;
            var luq28 = luq30 - luq29;
            ctx.N = (int)luq28 < 0;
            ctx.V = ((int)((luq30 ^ luq29) & (luq30 ^ luq28)) < 0);
            if (ctx.N == ctx.V) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2f4u, true);
                goto L_0x0204a2f4;
            };
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 2, true);
            Mem.Write32(ctx.R13, ctx.R2);
            ctx.R3 = ctx.R0;
            L_0x0204a2f4: ;
            // Every occupied record, chosen or not, has its age incremented. The 16-bit store
            // wraps 0xFFFF to 0.
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2u);
            ctx.R0 = ctx.R0 + 1u;
            Mem.Write16(ctx.R4 + 2u, (ushort)(ctx.R0));
            L_0x0204a2fa: ;
            S.Cycles += Timing.FetchCycles(0x0204a2e0u, 3, true);
            ctx.R2 = ctx.R2 + 1u;
            var luq27 = ctx.R2;
            var luq26 = 10u;
            var luq25 = luq27 - luq26;
            ctx.N = (int)luq25 < 0;
            ctx.V = ((int)((luq27 ^ luq26) & (luq27 ^ luq25)) < 0);
            if (ctx.N != ctx.V) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a2d0u, true);
                goto L_0x0204a2d0;
            };
            S.Cycles += Timing.FetchCycles(0x0204a300u, 9, true);
            // The chosen index is read back from [SP] and turned into the record address in R4;
            // for example, index 2 gives 0x0219f250 + 56 = 0x0219f288. R0 and R5 hold 0x0219f36c
            // for the call.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = 28u;
            S.Cycles += Timing.ReadWordCycles(0x0204a364u);
            ctx.R5 = 0x0219f36cu;
            var luq24 = ctx.R0 * ctx.R1;
            ctx.R1 = luq24;
            S.Cycles += Timing.ReadWordCycles(0x0204a35cu);
            ctx.R2 = 0x0219f250u;
            ctx.R0 = ctx.R5;
            var luq23 = ctx.R2;
            var luq22 = ctx.R1;
            var luq21 = luq23 + luq22;
            ctx.N = (int)luq21 < 0;
            ctx.Z = luq21 == 0u;
            ctx.C = luq21 < luq23;
            ctx.V = ((int)((luq23 ^ luq21) & (luq22 ^ luq21)) < 0);
            ctx.R4 = luq21;
            S.Cycles += Timing.JumpCycles(0x0202e088u, true);
            // LR is set to the return address with bit 0 set before the call. If unwinding is
            // under way afterwards and this call site is not the resume point, the function
            // returns at once; the same pattern follows every call.
            ctx.R14 = 0x0204a313u;
            Recomp.PushActiveCall(0x0204a312u);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204a312u)) { return; };
            L_0x0204a312: ;
            S.Cycles += Timing.FetchCycles(0x0204a300u, 2, true);
            var luq20 = ctx.R0;
            ctx.Z = luq20 == 0u;
            // A zero result leads to FUN_0202D894 with R0 = 0x0219f36c, R1 = the word at
            // 0x0219f368 (0x0219f350 + 24) and R2 = 0. A nonzero result skips this call.
            if (!ctx.Z) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a322u, true);
            } else {
            S.Cycles += Timing.FetchCycles(0x0204a300u, 5, true) + Timing.FetchCycles(0x0204a320u, 1, true);
            S.Cycles += Timing.ReadWordCycles(0x0204a368u);
            ctx.R1 = 0x0219f350u;
            var luq19 = ctx.R5;
            ctx.R0 = 0u;
            var luq18 = luq19 + ctx.R0;
            ctx.C = luq18 < luq19;
            ctx.V = ((int)((luq19 ^ luq18) & (ctx.R0 ^ luq18)) < 0);
            ctx.R0 = luq18;
            ctx.R1 = Loads.Word(ctx.R1 + 24u);
            ctx.R2 = 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            S.Cycles += (int)Timing.JumpCycles(0x0202d894u, true);
            ctx.R14 = 0x0204a323u;
            Recomp.PushActiveCall(0x0204a322u);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204a322u)) { return; };
            };
            L_0x0204a322: ;
            S.Cycles += Timing.FetchCycles(0x0204a320u, 5, true);
            S.Cycles += Timing.ReadWordCycles(0x0204a364u);
            ctx.R5 = 0x0219f36cu;
            // FUN_0202E128 gets the object at 0x0219f36c and the key in R1.
            ctx.R1 = ctx.R6;
            var luq17 = ctx.R5;
            ctx.R0 = 0u;
            var luq16 = luq17 + ctx.R0;
            ctx.N = (int)luq16 < 0;
            ctx.Z = luq16 == 0u;
            ctx.C = luq16 < luq17;
            ctx.V = ((int)((luq17 ^ luq16) & (ctx.R0 ^ luq16)) < 0);
            ctx.R0 = luq16;
            S.Cycles += Timing.JumpCycles(0x0202e128u, true);
            ctx.R14 = 0x0204a32du;
            Recomp.PushActiveCall(0x0204a32cu);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204a32cu)) { return; };
            L_0x0204a32c: ;
            S.Cycles += Timing.FetchCycles(0x0204a320u, 3, true);
            // FUN_0202E0AC gets the same object. Its result minus the key becomes R5 below.
            var luq15 = ctx.R5;
            ctx.R0 = 0u;
            var luq14 = luq15 + ctx.R0;
            ctx.N = (int)luq14 < 0;
            ctx.Z = luq14 == 0u;
            ctx.C = luq14 < luq15;
            ctx.V = ((int)((luq15 ^ luq14) & (ctx.R0 ^ luq14)) < 0);
            ctx.R0 = luq14;
            S.Cycles += Timing.JumpCycles(0x0202e0acu, true);
            ctx.R14 = 0x0204a333u;
            Recomp.PushActiveCall(0x0204a332u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204a332u)) { return; };
            L_0x0204a332: ;
            S.Cycles += Timing.FetchCycles(0x0204a320u, 6, true);
            // R5 = returned value − key, clamped against the word at 0x020fcdec + 84. If R5 is not
            // below it (signed), R5 takes that word; for example, a result of 40 with key 10 gives
            // 30, which becomes 24 when the limit is 24.
            ctx.R5 = ctx.R0 - ctx.R6;
            S.Cycles += Timing.ReadWordCycles(0x0204a36cu);
            ctx.R0 = 0x020fcdecu;
            ctx.R1 = Loads.Word(ctx.R0 + 84u);
            ctx.R0 = Loads.Word(ctx.R0 + 84u);
            var luq13 = ctx.R5;
            var luq12 = ctx.R0;
            var luq11 = luq13 - luq12;
            ctx.N = (int)luq11 < 0;
            ctx.V = ((int)((luq13 ^ luq12) & (luq13 ^ luq11)) < 0);
            if (ctx.N != ctx.V) {
                S.Cycles += (int)Timing.JumpCycles(0x0204a340u, true);
            } else {
            S.Cycles += Timing.FetchCycles(0x0204a320u, 1, true);
            ctx.R5 = ctx.R1;
            };
            L_0x0204a340: ;
            S.Cycles += Timing.FetchCycles(0x0204a340u, 5, true);
            S.Cycles += Timing.ReadWordCycles(0x0204a364u);
            ctx.R0 = 0x0219f36cu;
            // FUN_0202E19C is called with the object in R0, the record's data address (record + 4)
            // in R1 and R5 − 1 in R2.
            ctx.R1 = ctx.R4 + 4u;
            var luq10 = ctx.R5;
            var luq9 = 1u;
            var luq8 = luq10 - luq9;
            ctx.N = (int)luq8 < 0;
            ctx.Z = luq8 == 0u;
            ctx.C = luq10 >= luq9;
            ctx.V = ((int)((luq10 ^ luq9) & (luq10 ^ luq8)) < 0);
            ctx.R2 = luq8;
            S.Cycles += Timing.JumpCycles(0x0202e19cu, true);
            ctx.R14 = 0x0204a34bu;
            Recomp.PushActiveCall(0x0204a34au);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204a34au)) { return; };
            L_0x0204a34a: ;
            S.Cycles += 1 + Timing.FetchCycles(0x0204a340u, 9, true);
            ctx.R0 = 1u;
            // R5 is rounded down to even and a zero halfword is written at record + R5 + 2, which
            // is R5 − 2 bytes into the data area. For R5 = 9 this gives 8 and a store at record +
            // 10.
            ctx.R5 = ctx.R5 & ~ctx.R0;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R4 + ctx.R5;
            Mem.Write16(ctx.R0 + 2u, (ushort)(ctx.R1));
            // Claims the record by writing a zero age at offset 2 and the key R6 at offset 0. R0 =
            // record + 4 is returned, as on a hit.
            Mem.Write16(ctx.R4 + 2u, (ushort)(ctx.R1));
            Mem.Write16(ctx.R4, (ushort)(ctx.R6));
            var luq7 = ctx.R4;
            var luq6 = 4u;
            var luq5 = luq7 + luq6;
            ctx.N = (int)luq5 < 0;
            ctx.Z = luq5 == 0u;
            ctx.C = luq5 < luq7;
            ctx.V = ((int)((luq7 ^ luq5) & (luq6 ^ luq5)) < 0);
            ctx.R0 = luq5;
            // The same epilogue and return dispatch as the hit path, with 0x0204a35a as the
            // address given to JumpError.
            var luq4 = ctx.R13;
            var luq3 = luq4;
            ctx.R3 = Mem.Read32(luq3);
            ctx.R4 = Mem.Read32(luq3 + 4u);
            ctx.R5 = Mem.Read32(luq3 + 8u);
            ctx.R6 = Mem.Read32(luq3 + 12u);
            ctx.R7 = Mem.Read32(luq3 + 16u);
            var luq2 = Mem.Read32(luq3 + 20u);
            S.Cycles -= Timing.SequentialSaving(luq3, 6, false);
            ctx.R13 = luq4 + 24u;
            S.Cycles += Timing.JumpCycles(luq2, (luq2 & 1u) != 0u);
            if ((luq2 & ~1u) != lr_exit) {
                var luq1 = luq2 & ~1u;
                switch (luq1) {
                    case 0x0204a2a4u: goto L_0x0204a2a4;
                    case 0x0204a2bau: goto L_0x0204a2ba;
                    case 0x0204a2bcu: goto L_0x0204a2bc;
                    case 0x0204a2d0u: goto L_0x0204a2d0;
                    case 0x0204a2eau: goto L_0x0204a2ea;
                    case 0x0204a2f4u: goto L_0x0204a2f4;
                    case 0x0204a2fau: goto L_0x0204a2fa;
                    case 0x0204a322u: goto L_0x0204a322;
                    case 0x0204a340u: goto L_0x0204a340;
                    default: { if ((luq2 & ~1u) - 0x0204a29au < 0xd6u) { throw Recomp.JumpError("FUN_0204A298", 0x0204a35au, luq2); }; break; }
                };
                var luq0 = ctx.R14;
                Recomp.IndirectJump(ctx, luq2);
                Recomp.TailJump(ctx, luq0, lr_exit);
            };
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((luq2 & 1u) << 5), 0xff);
        }
        
    }
}
