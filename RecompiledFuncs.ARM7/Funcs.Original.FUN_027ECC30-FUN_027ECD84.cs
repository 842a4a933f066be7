/*
 * Three routines run against a shared register context, stack memory and cycle scheduler.
 * FUN_027ECC30 and FUN_027ECCE0 form a pair that sets or clears one bit in a byte table. Each acts
 * only when FUN_027ECB04 returns 64, finds the table from a halfword reached through a pointer
 * literal plus a literal offset, and does a byte read-modify-write through FUN_027EB898 and
 * FUN_027EB86C. That write sits between FUN_037FBE0C, called with 0x01000000, and FUN_037FBDD4,
 * which gets that call's result back. FUN_027ECD84 loads working registers from another base and
 * tail-jumps into FUN_027ECF14. Each call site records its return address so an unwinding callee
 * can resume the caller there.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes a bit index in R0 and sets that bit in the table, but only when FUN_027ECB04
        /// returns 64 and the index's bit in the halfword at base+1336 is clear. Index 0 maps to
        /// bit 0 of the byte at table+4. Any other index first goes through FUN_027ECBF0, which
        /// gives a position p, and bit p&amp;7 is set in the byte at table+5+p/8. R3–R7 and R14 are
        /// preserved on the stack.
        /// </summary>
        public static void FUN_027ECC30(RecompContext ctx) {
            Recomp.NoteEntry(0x027ecc30);
            // Return address with bit 0 cleared; the epilogue compares the popped R14 with it to
            // tell an ordinary return from a jump elsewhere.
            uint preReturn = ctx.R14 & ~1u;
            // When resuming after an unwind, control goes straight to the recorded resume point
            // and skips the prologue; each TakePendingResume tests one address, in order.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027ecc3c)) goto resume_027ecc3c;
                if (Recomp.TakePendingResume(0x027ecc78)) goto resume_027ecc78;
                if (Recomp.TakePendingResume(0x027ecc8c)) goto resume_027ecc8c;
                if (Recomp.TakePendingResume(0x027ecc98)) goto label_027ecc98;
                if (Recomp.TakePendingResume(0x027ecca0)) goto resume_027ecca0;
                if (Recomp.TakePendingResume(0x027eccb4)) goto resume_027eccb4;
                if (Recomp.TakePendingResume(0x027eccc0)) goto label_027eccc0;
                if (Recomp.TakePendingResume(0x027eccc8)) goto resume_027eccc8;
                if (Recomp.TakePendingResume(0x027eccd0)) goto label_027eccd0;
            }
            // The entry block's cycles are charged before the event check, so a scheduler event
            // that is already due is serviced on entry.
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x027ecc30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ecc30);
            do {
                // Pushes six words (R3–R7, R14) below SP, with the lowest register at the lowest
                // address; the epilogue pops this same layout.
                uint v460 = ctx.R13;
                uint v461 = v460 - 24;
                Memory.Write32(v461, ctx.R3);
                Memory.Write32(v461 + 4, ctx.R4);
                Memory.Write32(v461 + 8, ctx.R5);
                Memory.Write32(v461 + 12, ctx.R6);
                Memory.Write32(v461 + 16, ctx.R7);
                Memory.Write32(v461 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v461, 6);
                ctx.R13 = v460 - 24;
                // The index is kept in R6 so it survives the calls that follow.
                ctx.R6 = ctx.R0;
                Scheduler.Cycles += 22;
                // R14 is set and pushed as the active call so an unwind inside FUN_027ECB04 can
                // come back to resume_027ecc3c. If the unwind targets another address, this
                // function returns at once.
                ctx.R14 = 0x027ecc3c;
                Recomp.PushActiveCall(0x027ecc3c);
                Funcs.FUN_027ECB04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecc3c)) return;
            } while (false);
            resume_027ecc3c:;
            Scheduler.Cycles += 8;
            // Compares the result with 64 the way CMP does: Z is set only on equality, C means no
            // borrow, and V is signed overflow. Any other value goes straight to the epilogue
            // without touching the table.
            uint v462 = ctx.R0;
            uint v463 = 64;
            uint v464 = v462 - v463;
            ctx.N = (int)(v464) < 0;
            ctx.Z = (v464) == 0;
            ctx.C = v462 >= v463;
            ctx.V = ((int)((v462 ^ v463) & (v462 ^ v464))) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 22; goto label_027eccd0; }
            Scheduler.Cycles += 36;
            // Dereferences the pointer held in the literal word to get the base; the halfword
            // tested next is at base+1280+56.
            ctx.R0 = Loads.Word(0x027eccd8);
            ctx.R4 = 1;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R1 + 1280;
            ctx.R0 = Loads.Halfword(ctx.R0 + 56);
            // Tests the halfword against 1 << (index & 255); index 3 gives mask 8. If the bit is
            // already set, the update is skipped. For indexes 16 to 31 the mask lies above the 16
            // loaded bits, so the test gives zero.
            uint v465 = ctx.R0 & Shifter.LSL(ctx.R4, (ctx.R6 & (uint)0xFF));
            ctx.N = (int)(v465) < 0;
            ctx.Z = (v465) == 0;
            ctx.C = Shifter.LSLCarry(ctx.R4, (ctx.R6 & (uint)0xFF), ctx.C);
            if (!ctx.Z) { Scheduler.Cycles += 22; goto label_027eccd0; }
            Scheduler.Cycles += 28;
            ctx.R0 = ctx.R1 + 768;
            // Table address R7 is the halfword at base+984 plus the literal word at 0x027eccdc; R7
            // survives the calls below.
            ctx.R2 = Loads.Halfword(ctx.R0 + 216);
            ctx.R1 = Loads.Word(0x027eccdc);
            // R0 = 0x01000000 is the argument to FUN_037FBE0C. Its result is kept in R5 and handed
            // to FUN_037FBDD4 after the write, so the read-modify-write happens between the two
            // calls.
            ctx.R0 = 16777216;
            ctx.R7 = ctx.R2 + ctx.R1;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ecc78;
            Recomp.PushActiveCall(0x027ecc78);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecc78)) return;
            resume_027ecc78:;
            Scheduler.Cycles += 12;
            ctx.R5 = ctx.R0;
            // Index 0 is handled apart from all other indexes and never goes through FUN_027ECBF0.
            uint v466 = ctx.R6;
            uint v467 = 0;
            uint v468 = v466 - v467;
            ctx.N = (int)(v468) < 0;
            ctx.Z = (v468) == 0;
            ctx.C = v466 >= v467;
            ctx.V = ((int)((v466 ^ v467) & (v466 ^ v468))) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 22; goto label_027ecc98; }
            Scheduler.Cycles += 8;
            // Index 0: reads the byte at table+4 and sets its bit 0, then joins the shared write
            // with R0 = table+4 and R1 = the new value.
            ctx.R0 = ctx.R7 + 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecc8c;
            Recomp.PushActiveCall(0x027ecc8c);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecc8c)) return;
            resume_027ecc8c:;
            Scheduler.Cycles += 12;
            ctx.R1 = ctx.R0 | 1;
            ctx.R0 = ctx.R7 + 4;
            Scheduler.Cycles += 22;
            goto label_027eccc0;
            label_027ecc98:
            Scheduler.Cycles += 8;
            // Other indexes: FUN_027ECBF0 turns the index into a bit position, kept in R6.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecca0;
            Recomp.PushActiveCall(0x027ecca0);
            Funcs.FUN_027ECBF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecca0)) return;
            resume_027ecca0:;
            Scheduler.Cycles += 20;
            ctx.R6 = ctx.R0;
            // Byte address is table + 5 + position/8; position 11 gives table+6.
            ctx.R0 = ctx.R7 + 5;
            ctx.R7 = ctx.R0 + (ctx.R6 >> 3);
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027eccb4;
            Recomp.PushActiveCall(0x027eccb4);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eccb4)) return;
            resume_027eccb4:;
            Scheduler.Cycles += 14;
            // Sets bit position&7 in the byte just read; position 11 ORs in 1 << 3 = 0x08.
            ctx.R1 = ctx.R6 & 7;
            ctx.R1 = ctx.R0 | Shifter.LSL(ctx.R4, (ctx.R1 & (uint)0xFF));
            ctx.R0 = ctx.R7;
            label_027eccc0:
            Scheduler.Cycles += 8;
            // Masks the new value to one byte before FUN_027EB86C writes it at address R0.
            ctx.R1 = ctx.R1 & 255;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027eccc8;
            Recomp.PushActiveCall(0x027eccc8);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eccc8)) return;
            resume_027eccc8:;
            Scheduler.Cycles += 8;
            // Hands the saved FUN_037FBE0C result back to FUN_037FBDD4 once the write is done.
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eccd0;
            Recomp.PushActiveCall(0x027eccd0);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eccd0)) return;
            // Epilogue, also reached directly from both skip branches. It pops R3–R7 and R14 from
            // the layout pushed on entry and restores SP.
            label_027eccd0:
            Scheduler.Cycles += 10;
            uint v469 = ctx.R13;
            uint v470 = v469;
            ctx.R3 = Memory.Read32(v470);
            ctx.R4 = Memory.Read32(v470 + 4);
            ctx.R5 = Memory.Read32(v470 + 8);
            ctx.R6 = Memory.Read32(v470 + 12);
            ctx.R7 = Memory.Read32(v470 + 16);
            ctx.R14 = Memory.Read32(v470 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v470, 6);
            ctx.R13 = v469 + 24;
            // The popped R14 is the return target. If it equals preReturn, this is an ordinary
            // return, and CPSR bit 5 (the Thumb state bit) is then set from bit 0 of R14. An
            // address matching one of this function's labels continues there. Any other address
            // inside this function's range throws. An address outside the range is followed
            // through IndirectJump and TailJump.
            uint v471 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v471, (v471 & (uint)0x1) != 0);
            if ((v471 & ~1u) == preReturn) goto label_return;
            switch (v471 & ~1u) {
                case 0x027ecc98: goto label_027ecc98;
                case 0x027eccc0: goto label_027eccc0;
                case 0x027eccd0: goto label_027eccd0;
                default: if ((v471 & ~1u) >= 0x027ecc32 && (v471 & ~1u) <= 0x027eccd7) throw Recomp.JumpError("FUN_027ECC30", 0x027eccd4, v471);
                uint v472 = ctx.R14;
                Recomp.IndirectJump(ctx, v471);
                Recomp.TailJump(ctx, v472, preReturn);
                break;
            }
            label_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }
        /// <summary>
        /// Counterpart of FUN_027ECC30 that clears the bit instead of setting it, with the index
        /// from R0 kept in R5. It does not test the halfword at base+1336 first; it only needs
        /// FUN_027ECB04 to return 64. It preserves R4–R6 and R14, which is four words.
        /// </summary>
        public static void FUN_027ECCE0(RecompContext ctx) {
            Recomp.NoteEntry(0x027ecce0);
            uint preReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027eccec)) goto resume_027eccec;
                if (Recomp.TakePendingResume(0x027ecd14)) goto resume_027ecd14;
                if (Recomp.TakePendingResume(0x027ecd28)) goto resume_027ecd28;
                if (Recomp.TakePendingResume(0x027ecd34)) goto label_027ecd34;
                if (Recomp.TakePendingResume(0x027ecd3c)) goto resume_027ecd3c;
                if (Recomp.TakePendingResume(0x027ecd50)) goto resume_027ecd50;
                if (Recomp.TakePendingResume(0x027ecd64)) goto label_027ecd64;
                if (Recomp.TakePendingResume(0x027ecd6c)) goto resume_027ecd6c;
                if (Recomp.TakePendingResume(0x027ecd74)) goto label_027ecd74;
            }
            Scheduler.Cycles += 26;
            Recomp.NoteBlock(ctx, 0x027ecce0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ecce0);
            do {
                uint v473 = ctx.R13;
                // Pushes four words (R4, R5, R6, R14); the epilogue pops the same layout.
                uint v474 = v473 - 16;
                Memory.Write32(v474, ctx.R4);
                Memory.Write32(v474 + 4, ctx.R5);
                Memory.Write32(v474 + 8, ctx.R6);
                Memory.Write32(v474 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v474, 4);
                ctx.R13 = v473 - 16;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027eccec;
                Recomp.PushActiveCall(0x027eccec);
                Funcs.FUN_027ECB04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eccec)) return;
            } while (false);
            resume_027eccec:;
            Scheduler.Cycles += 8;
            uint v475 = ctx.R0;
            uint v476 = 64;
            uint v477 = v475 - v476;
            ctx.N = (int)(v477) < 0;
            ctx.Z = (v477) == 0;
            ctx.C = v475 >= v476;
            ctx.V = ((int)((v475 ^ v476) & (v475 ^ v477))) < 0;
            // Any result other than 64 leaves without touching the table.
            if (!ctx.Z) { Scheduler.Cycles += 22; goto label_027ecd74; }
            Scheduler.Cycles += 40;
            // Table address R6 is the halfword at (pointer from literal 0x027ecd7c)+984 plus the
            // literal word at 0x027ecd80.
            ctx.R0 = Loads.Word(0x027ecd7c);
            ctx.R2 = Loads.Word(0x027ecd80);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 16777216;
            ctx.R1 = ctx.R1 + 768;
            ctx.R1 = Loads.Halfword(ctx.R1 + 216);
            ctx.R6 = ctx.R1 + ctx.R2;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ecd14;
            Recomp.PushActiveCall(0x027ecd14);
            Funcs.FUN_037FBE0C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd14)) return;
            resume_027ecd14:;
            Scheduler.Cycles += 12;
            ctx.R4 = ctx.R0;
            uint v478 = ctx.R5;
            uint v479 = 0;
            uint v480 = v478 - v479;
            ctx.N = (int)(v480) < 0;
            ctx.Z = (v480) == 0;
            ctx.C = v478 >= v479;
            ctx.V = ((int)((v478 ^ v479) & (v478 ^ v480))) < 0;
            if (!ctx.Z) { Scheduler.Cycles += 22; goto label_027ecd34; }
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R6 + 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecd28;
            Recomp.PushActiveCall(0x027ecd28);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd28)) return;
            resume_027ecd28:;
            Scheduler.Cycles += 12;
            // Index 0: clears bit 0 of the byte at table+4 by masking with 254 (0xFE).
            ctx.R1 = ctx.R0 & 254;
            ctx.R0 = ctx.R6 + 4;
            Scheduler.Cycles += 22;
            goto label_027ecd64;
            label_027ecd34:
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecd3c;
            Recomp.PushActiveCall(0x027ecd3c);
            Funcs.FUN_027ECBF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd3c)) return;
            resume_027ecd3c:;
            Scheduler.Cycles += 20;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R6 + 5;
            // Byte address is table + 5 + position/8, the same mapping the setter uses.
            ctx.R6 = ctx.R0 + (ctx.R5 >> 3);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecd50;
            Recomp.PushActiveCall(0x027ecd50);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd50)) return;
            resume_027ecd50:;
            Scheduler.Cycles += 22;
            ctx.R1 = ctx.R5 & 7;
            ctx.R2 = 1;
            // Builds an inverted one-bit mask and ANDs it in: position 11 gives ~0x08, which
            // clears bit 3 and keeps the rest. The &255 below trims the upper bits that the
            // inversion set.
            ctx.R1 = ~(Shifter.LSL(ctx.R2, (ctx.R1 & (uint)0xFF)));
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = ctx.R6;
            label_027ecd64:
            Scheduler.Cycles += 8;
            ctx.R1 = ctx.R1 & 255;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ecd6c;
            Recomp.PushActiveCall(0x027ecd6c);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd6c)) return;
            resume_027ecd6c:;
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027ecd74;
            Recomp.PushActiveCall(0x027ecd74);
            Funcs.FUN_037FBDD4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ecd74)) return;
            label_027ecd74:
            Scheduler.Cycles += 10;
            // Pops R4–R6 and R14 and restores SP. The dispatch that follows works as in
            // FUN_027ECC30, but with this function's own range and labels.
            uint v481 = ctx.R13;
            uint v482 = v481;
            ctx.R4 = Memory.Read32(v482);
            ctx.R5 = Memory.Read32(v482 + 4);
            ctx.R6 = Memory.Read32(v482 + 8);
            ctx.R14 = Memory.Read32(v482 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v482, 4);
            ctx.R13 = v481 + 16;
            uint v483 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(v483, (v483 & (uint)0x1) != 0);
            if ((v483 & ~1u) == preReturn) goto label_return;
            switch (v483 & ~1u) {
                case 0x027ecd34: goto label_027ecd34;
                case 0x027ecd64: goto label_027ecd64;
                case 0x027ecd74: goto label_027ecd74;
                default: if ((v483 & ~1u) >= 0x027ecce2 && (v483 & ~1u) <= 0x027ecd7b) throw Recomp.JumpError("FUN_027ECCE0", 0x027ecd78, v483);
                uint v484 = ctx.R14;
                Recomp.IndirectJump(ctx, v483);
                Recomp.TailJump(ctx, v484, preReturn);
                break;
            }
            label_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 255);
        }
        /// <summary>
        /// Saves R3–R11 and R14 (ten words), loads working registers from a base found through the
        /// literal word at 0x027ecf28, then tail-jumps into FUN_027ECF14, which carries on with
        /// those registers. Nothing is popped here, and no call site in this function needs resume
        /// handling.
        /// </summary>
        public static void FUN_027ECD84(RecompContext ctx) {
            Recomp.NoteEntry(0x027ecd84);
            uint preReturn = ctx.R14 & ~1u;
            Scheduler.Cycles += 70;
            Recomp.NoteBlock(ctx, 0x027ecd84);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027ecd84);
            do {
                uint v485 = ctx.R13;
                uint v486 = v485 - 40;
                Memory.Write32(v486, ctx.R3);
                Memory.Write32(v486 + 4, ctx.R4);
                Memory.Write32(v486 + 8, ctx.R5);
                Memory.Write32(v486 + 12, ctx.R6);
                Memory.Write32(v486 + 16, ctx.R7);
                Memory.Write32(v486 + 20, ctx.R8);
                Memory.Write32(v486 + 24, ctx.R9);
                Memory.Write32(v486 + 28, ctx.R10);
                Memory.Write32(v486 + 32, ctx.R11);
                Memory.Write32(v486 + 36, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v486, 10);
                ctx.R13 = v485 - 40;
                // R11 keeps the address read from the literal, and R2 is the base stored there.
                ctx.R11 = Loads.Word(0x027ecf28);
                ctx.R9 = 0;
                ctx.R2 = Loads.Word(ctx.R11);
                ctx.R8 = 1;
                // Values handed to FUN_027ECF14: R7 = (word at base+796) + 28, R10 = halfword at
                // base+1328, R5 = base+1328 and R4 = base+768, plus the constants R8 = 1 and R9 =
                // 0.
                ctx.R1 = Loads.Word(ctx.R2 + 796);
                ctx.R0 = ctx.R2 + 1280;
                ctx.R10 = Loads.Halfword(ctx.R0 + 48);
                ctx.R7 = ctx.R1 + 28;
                ctx.R5 = ctx.R2 + 1328;
                ctx.R4 = ctx.R2 + 768;
                Scheduler.Cycles += 22;
                // R14 is captured before the jump and passed to TailJump with preReturn once
                // FUN_027ECF14 has run.
                uint v487 = ctx.R14;
                Funcs.FUN_027ECF14(ctx);
                Recomp.TailJump(ctx, v487, preReturn);
            } while (false);
        }
    }
}
