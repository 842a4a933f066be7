/*
 * Emulates one guest ARM9 Thumb routine on a RecompContext. It takes a structure pointer in R0,
 * two indices in R1 and R2 and a gate flag in R3, and works on two tables reached through
 * self-relative offsets inside that structure. With R3 nonzero and R1 in range, it resolves a
 * record from the first table, passes a 24-byte block and 0x04000400 to FUN_01FF97FC, and may fill
 * a stack argument block for a handler taken from the word table at 0x020FA6C0. With R2 in range,
 * it resolves a record from the second table and passes two values from it to FUN_0201E4C0. Every
 * path adds guest cycles to Scheduler.Cycles, and the resume and return-dispatch code let control
 * enter at labelled addresses.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Register contract as the code uses it: R0 becomes the base kept in R5, R1 the first
        /// index kept in R0, R2 the second index kept in R6, and R3 gates the first half. R4 to R7
        /// are saved and restored, while R0 to R3 are not.
        /// </summary>
        public static void FUN_0201E31C(RecompContext ctx) {
            NoteEntry(0x0201E31C);
            // Bit 0 (the Thumb flag) is masked off, so the epilogue's comparison with the popped
            // return address ignores the caller's mode.
            uint callerReturn = ctx.R14 & ~1u;
            // While a run is being resumed, the first matching pending address jumps straight to
            // its label and skips the prologue. This list also holds 0x0201E3C2, the return point
            // of the first call, which the epilogue switch does not.
            if (HasPendingResume) {
                if (TakePendingResume(0x0201E338)) goto ADDR_0201E338;
                if (TakePendingResume(0x0201E342)) goto ADDR_0201E342;
                if (TakePendingResume(0x0201E344)) goto ADDR_0201E344;
                if (TakePendingResume(0x0201E352)) goto ADDR_0201E352;
                if (TakePendingResume(0x0201E354)) goto ADDR_0201E354;
                if (TakePendingResume(0x0201E370)) goto ADDR_0201E370;
                if (TakePendingResume(0x0201E372)) goto ADDR_0201E372;
                if (TakePendingResume(0x0201E37C)) goto ADDR_0201E37C;
                if (TakePendingResume(0x0201E37E)) goto ADDR_0201E37E;
                if (TakePendingResume(0x0201E38A)) goto ADDR_0201E38A;
                if (TakePendingResume(0x0201E3A8)) goto ADDR_0201E3A8;
                if (TakePendingResume(0x0201E3C2)) goto ADDR_0201E3C2;
                if (TakePendingResume(0x0201E3F8)) goto ADDR_0201E3F8;
                if (TakePendingResume(0x0201E3FC)) goto ADDR_0201E3FC;
                if (TakePendingResume(0x0201E416)) goto ADDR_0201E416;
                if (TakePendingResume(0x0201E41E)) goto ADDR_0201E41E;
                if (TakePendingResume(0x0201E430)) goto ADDR_0201E430;
                if (TakePendingResume(0x0201E438)) goto ADDR_0201E438;
                if (TakePendingResume(0x0201E448)) goto ADDR_0201E448;
                if (TakePendingResume(0x0201E45C)) goto ADDR_0201E45C;
                if (TakePendingResume(0x0201E45E)) goto ADDR_0201E45E;
                if (TakePendingResume(0x0201E47A)) goto ADDR_0201E47A;
                if (TakePendingResume(0x0201E47C)) goto ADDR_0201E47C;
                if (TakePendingResume(0x0201E486)) goto ADDR_0201E486;
                if (TakePendingResume(0x0201E488)) goto ADDR_0201E488;
                if (TakePendingResume(0x0201E492)) goto ADDR_0201E492;
                if (TakePendingResume(0x0201E4A4)) goto ADDR_0201E4A4;
            }

            // Cycle cost accumulates in Scheduler.Cycles throughout the body.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E300, 2) + CPUTiming.FetchCycles(0x0201E320, 8);
            // Entry point for function at 0201E31C
            NoteBlock(ctx, 0x0201E31C);
            // Pending scheduler events are polled only here at entry; no later block checks
            // Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x0201E31C);
            // Prologue: 0x14 bytes hold R4 to R7 and R14, with R4 at the lowest address. A further
            // 0x54 bytes form the local frame, used from SP+0 through SP+83.
            ctx.R13 = ctx.R13 - 0x14;
            uint spanin = ctx.R13;
            Write32(spanin + 0, ctx.R4);
            Write32(spanin + 4, ctx.R5);
            Write32(spanin + 8, ctx.R6);
            Write32(spanin + 12, ctx.R7);
            Write32(spanin + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spanin, 5, true);
            ctx.R13 = ctx.R13 - 0x54;
            // From here on R5, R0 and R6 hold the base and the two indices. R1 and R2 serve as
            // scratch.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R6 = ctx.R2;
            // 0x1 << 12 = 0x1000. When the word at offset 28 equals it, the writes to 0x0400006C
            // are skipped.
            ctx.R1 = 0x1;
            ctx.R2 = Loads.Word(ctx.R5 + 28);
            ctx.R1 = ctx.R1 << 12;
            uint cmpin_1 = ctx.R2 - ctx.R1;
            ctx.Z = (cmpin_1 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E338);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E320, 4) + CPUTiming.ReadWordCycles(0x0201E4A8);
                ctx.R1 = 0x0400006C;
                // The three identical stores are three separate guest writes, so keep all three
                // and their order.
                Write32(ctx.R1, ctx.R2);
                Write32(ctx.R1, ctx.R2);
                Write32(ctx.R1, ctx.R2);
            }

        // First-half gate: R3 == 0, or a first index not below the byte count at offset 24, both
        // reach 0x0201E342, which jumps past the first half to 0x0201E448. Example: with count 3,
        // index 3 skips and index 2 proceeds.
        ADDR_0201E338:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E320, 2);
            uint cmpin_2 = ctx.R3;
            ctx.Z = (cmpin_2 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E342);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E320, 2) + CPUTiming.FetchCycles(0x0201E340, 1);
                ctx.R1 = Read8(ctx.R5 + 24);
                uint cmpin_3 = ctx.R0;
                uint cmpin_4 = ctx.R1;
                ctx.C = (cmpin_3 >= cmpin_4);
                if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E344);
                    goto ADDR_0201E344;
                }
            }

        ADDR_0201E342:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E448);
            goto ADDR_0201E448;

        ADDR_0201E344:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 2);
            // The word at offset 8 is an offset from the structure base, so the table is at R3 =
            // base + word. A null base or a zero offset gives R3 = 0.
            uint orin = ctx.R5;
            ctx.Z = (orin == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E352);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 3);
                ctx.R1 = Loads.Word(ctx.R5 + 8);
                uint addin = ctx.R1;
                ctx.Z = (addin == 0x0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E352);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 2);
                    ctx.R3 = ctx.R5 + ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E354);
                    goto ADDR_0201E354;
                }
            }

        ADDR_0201E352:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 1);
            ctx.R3 = 0x0;

        ADDR_0201E354:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 2);
            // R3 == 0 goes to 0x0201E37C, which leaves R4 = 0 for the record.
            uint andin = ctx.R3;
            uint cmpin_5 = 0x0;
            uint cmpin_6 = andin - cmpin_5;
            ctx.Z = (cmpin_6 == 0x0);
            ctx.V = (int)((andin ^ cmpin_5) & (andin ^ cmpin_6)) < 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E37C);
                goto ADDR_0201E37C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 2);
            // R2 = R3+4 points past the table's 4-byte header. It is zero only if the add wraps,
            // and that case yields entry pointer 0.
            uint addin_1 = ctx.R3 + 0x4;
            ctx.Z = (addin_1 == 0x0);
            ctx.R2 = addin_1;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E370);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E340, 2) + CPUTiming.FetchCycles(0x0201E360, 1);
                ctx.R1 = Read8(ctx.R3 + 5);
                uint cmpin_7 = ctx.R0;
                uint cmpin_8 = ctx.R1;
                // An index not below the count at R3+5 gives entry pointer 0 rather than an
                // address past the table.
                ctx.C = (cmpin_7 >= cmpin_8);
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E370);
                } else {
                    // The halfword at R3+10 is an offset from R3+4 to a sub-header. Its first
                    // halfword is the entry stride, and entries begin 4 bytes after it. Example:
                    // R3 = 0x1000, hw(R3+10) = 0x10, stride 8 and index 2 give R0 = 0x1014 + 4 +
                    // 2*8 = 0x1028.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 7);
                    ctx.R4 = Loads.Halfword(ctx.R3 + 10);
                    ctx.R1 = ctx.R2 + ctx.R4;
                    ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R4);
                    ctx.R1 = ctx.R1 + 0x4;
                    uint mulin = ctx.R2 * ctx.R0;
                    ctx.R0 = mulin;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E372);
                    goto ADDR_0201E372;
                }
            }

        ADDR_0201E370:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 1);
            ctx.R0 = 0x0;

        ADDR_0201E372:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 2);
            uint cmpin_9 = ctx.R0;
            uint cmpin_10 = 0x0;
            uint cmpin_11 = cmpin_9 - cmpin_10;
            ctx.Z = (cmpin_11 == 0x0);
            ctx.V = (int)((cmpin_9 ^ cmpin_10) & (cmpin_9 ^ cmpin_11)) < 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E37C);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 3);
                // Each entry's first word is an offset from the table start R3, so R4 = R3 + word
                // is the record used below. A zero entry pointer gives R4 = 0 instead.
                ctx.R0 = Loads.Word(ctx.R0);
                uint addin_2 = ctx.R3;
                uint addin_3 = ctx.R0;
                uint add_result_1 = addin_2 + addin_3;
                ctx.V = (int)((addin_2 ^ add_result_1) & (addin_3 ^ add_result_1)) < 0;
                ctx.R4 = add_result_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E37E);
                goto ADDR_0201E37E;
            }

        ADDR_0201E37C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 1);
            ctx.R4 = 0x0;

        ADDR_0201E37E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E360, 1) + CPUTiming.FetchCycles(0x0201E380, 4);
            // 0x1F << 16 = 0x001F0000 selects bits 16 to 20 of the word at R4+12. If all of them
            // are zero, control goes straight to the epilogue, which also skips the second half
            // and the exit write to 0x0400006C.
            ctx.R0 = 0x1F;
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            uint rolin = ctx.R0 << 16;
            ctx.C = ((ctx.R0 & 0x10000) != 0x0);
            ctx.R0 = rolin;
            uint andin_1 = ctx.R0 & ctx.R1;
            ctx.N = (int)(andin_1) < 0;
            ctx.Z = (andin_1 == 0x0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E38A);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E380, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4A4);
                goto ADDR_0201E4A4;
            }

        ADDR_0201E38A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E380, 11) + CPUTiming.FetchCycles(0x0201E3A0, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E4AC);
            ctx.R0 = 0x293130;
            ctx.R1 = 0x20;
            Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 4);
            Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Write32(ctx.R13 + 64, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 12);
            Write32(ctx.R13 + 68, ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R4 + 30);
            uint andin_2 = ctx.R1 & ctx.R2;
            ctx.Z = (andin_2 == 0x0);
            // Flag 0x20 in the halfword at R4+30 clears bits 16 to 20 in the copy only, leaving
            // R4+12 unchanged. Example: 0x001F1234 & 0xFFE0FFFF = 0x00001234.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E3A8);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3A0, 3) + CPUTiming.ReadWordCycles(0x0201E4B0);
                ctx.R1 = 0xFFE0FFFF;
                ctx.R0 = ctx.R0 & ctx.R1;
                Write32(ctx.R13 + 68, ctx.R0);
            }

        ADDR_0201E3A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3A0, 12) + CPUTiming.FetchCycles(0x0201E3C0, 1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E4B4);
            ctx.R0 = 0x2B2A;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E4B8);
            ctx.R1 = 0x04000400;
            Write32(ctx.R13 + 72, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            uint movin = 0x18;
            ctx.N = (int)(movin) < 0;
            ctx.Z = (movin == 0x0);
            ctx.R2 = movin;
            Write32(ctx.R13 + 76, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R4 + 28);
            Write32(ctx.R13 + 80, ctx.R0);
            // The first word (SP+56) is stored to 0x04000400 directly. The next six words are
            // passed to FUN_01FF97FC with R0 = SP+0x3C, R1 = 0x04000400 and R2 = 0x18, since six
            // words make 24 bytes.
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R13 + 0x3C;
            Scheduler.Cycles += 2;

            // Bit 0 of R14 marks a Thumb return to 0x0201E3C2, and PushActiveCall records that
            // address for the duration of the call.
            ctx.R14 = 0x0201E3C3;
            PushActiveCall(0x0201E3C2);
            global::RecompiledFuncs.ARM9.Funcs.FUN_01FF97FC(ctx);
            PopActiveCall();
            // If an unwind is in progress and resuming at the label fails, the function returns at
            // once without running its own epilogue.
            if (IsUnwinding && !TryResumeAt(0x0201E3C2)) return;

        ADDR_0201E3C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3C0, 4);
            // Bit 0 of the halfword at R4+30 enables the handler step. When it is clear, control
            // skips to the second half.
            ctx.R0 = Loads.Halfword(ctx.R4 + 30);
            ctx.R7 = 0x1;
            uint andin_3 = ctx.R0 & ctx.R7;
            ctx.Z = (andin_3 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E448);
                goto ADDR_0201E448;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3C0, 11) + CPUTiming.FetchCycles(0x0201E3E0, 6);
            // The handler's argument block lives at SP+0. SP+0 starts as 8 and gains a bit for
            // each optional field that is absent. SP+44..SP+55 always receive the halfwords at
            // R4+32 and R4+34 and the words at R4+36 and R4+40. R1 then walks a variable-length
            // stream that starts at R4+44.
            ctx.R0 = 0x8;
            Write32(ctx.R13 + 0, ctx.R0);
            ctx.R3 = Loads.Halfword(ctx.R4 + 32);
            ctx.R2 = ctx.R13;
            ctx.R1 = ctx.R4;
            Write16(ctx.R2 + 44, (ushort)ctx.R3);
            ctx.R3 = Loads.Halfword(ctx.R4 + 34);
            ctx.R1 = ctx.R1 + 44;
            Write16(ctx.R2 + 46, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R4 + 36);
            Write32(ctx.R13 + 48, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R4 + 40);
            Write32(ctx.R13 + 52, ctx.R2);
            ctx.R3 = Loads.Halfword(ctx.R4 + 30);
            ctx.R2 = 0x2;
            uint andin_4 = ctx.R2 & ctx.R3;
            ctx.Z = (andin_4 == 0x0);
            // Flag 0x2 set means the 8-byte field is absent: SP+0 becomes 8|1 = 9 and R1 stays
            // put. When it is clear, two words are copied to SP+24 and SP+28 and R1 advances by 8.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E3F8);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3E0, 6);
                ctx.R0 = Loads.Word(ctx.R1);
                Write32(ctx.R13 + 24, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + 4);
                ctx.R1 = ctx.R1 + 8;
                Write32(ctx.R13 + 28, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E3FC);
                goto ADDR_0201E3FC;
            }

        ADDR_0201E3F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3E0, 2);
            ctx.R0 = ctx.R0 | ctx.R7;
            Write32(ctx.R13 + 0, ctx.R0);

        ADDR_0201E3FC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E3E0, 2) + CPUTiming.FetchCycles(0x0201E400, 2);
            ctx.R2 = Loads.Halfword(ctx.R4 + 30);
            ctx.R0 = 0x4;
            uint andin_5 = ctx.R0 & ctx.R2;
            ctx.Z = (andin_5 == 0x0);
            // Flag 0x4 set adds 2 to SP+0. When it is clear, two signed halfwords are copied to
            // SP+32 and SP+34 and R1 advances by 4.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E416);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E400, 9);
                ctx.R0 = 0x0;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R2 = ctx.R13;
                Write16(ctx.R2 + 32, (ushort)ctx.R0);
                ctx.R0 = 0x2;
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R1 = ctx.R1 + 4;
                Write16(ctx.R2 + 34, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E41E);
                goto ADDR_0201E41E;
            }

        ADDR_0201E416:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E400, 4);
            ctx.R2 = Loads.Word(ctx.R13 + 0);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 | ctx.R2;
            Write32(ctx.R13 + 0, ctx.R0);

        ADDR_0201E41E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E400, 1) + CPUTiming.FetchCycles(0x0201E420, 3);
            ctx.R2 = Loads.Halfword(ctx.R4 + 30);
            ctx.R0 = 0x8;
            uint andin_6 = ctx.R0 & ctx.R2;
            ctx.Z = (andin_6 == 0x0);
            // Flag 0x8 set adds 4 to SP+0; clear copies two words to SP+36 and SP+40. Example:
            // flags 0x0B give SP+0 = 8|1|4 = 13, and the halfwords are then read from R4+44
            // itself.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E430);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E420, 5);
                ctx.R0 = Loads.Word(ctx.R1);
                Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + 4);
                Write32(ctx.R13 + 40, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E438);
                goto ADDR_0201E438;
            }

        ADDR_0201E430:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E420, 4);
            ctx.R1 = Loads.Word(ctx.R13 + 0);
            ctx.R0 = 0x4;
            ctx.R0 = ctx.R0 | ctx.R1;
            Write32(ctx.R13 + 0, ctx.R0);

        ADDR_0201E438:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E420, 4) + CPUTiming.FetchCycles(0x0201E440, 2);
            // The byte at offset 22 indexes the word table at 0x020FA6C0, at 4 bytes per slot,
            // hence the << 2. A zero slot skips the call; otherwise the slot's value is called
            // with R0 = SP, the argument block.
            ctx.R0 = Read8(ctx.R5 + 22);
            ctx.R1 = ctx.R0 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E4BC);
            ctx.R0 = 0x020FA6C0;
            ctx.R1 = Loads.Word(ctx.R0 + ctx.R1);
            uint cmpin_12 = ctx.R1;
            uint cmpin_13 = 0x0;
            uint cmpin_14 = cmpin_12 - cmpin_13;
            ctx.N = (int)(cmpin_14) < 0;
            ctx.Z = (cmpin_14 == 0x0);
            ctx.C = cmpin_12 >= cmpin_13;
            ctx.V = (int)((cmpin_12 ^ cmpin_13) & (cmpin_12 ^ cmpin_14)) < 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E448);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 2);
                ctx.R0 = ctx.R13;
                ctx.R14 = 0x0201E449;
                // Bit 0 of the target selects Thumb or ARM timing in JumpCycles. LR 0x0201E449
                // returns to 0x0201E448 in Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                LookupFunc(ctx.R1)(ctx);
                if (IsUnwinding && !TryResumeAt(0x0201E448)) return;
            }

        ADDR_0201E448:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 3);
            // Second-half gate: the second index R6 must be below the byte at offset 25; otherwise
            // control goes to the exit write at 0x0201E492.
            ctx.R0 = Read8(ctx.R5 + 25);
            uint cmpin_15 = ctx.R6;
            uint cmpin_16 = ctx.R0;
            ctx.C = (cmpin_15 >= cmpin_16);
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E492);
                goto ADDR_0201E492;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 2);
            // The table is resolved the same way as in the first half, but through the word at
            // offset 12. R0 = 0 when the base or that offset is zero.
            uint orin_1 = ctx.R5;
            ctx.Z = (orin_1 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E45C);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 3);
                ctx.R0 = Loads.Word(ctx.R5 + 12);
                uint orin_2 = ctx.R0;
                ctx.Z = (orin_2 == 0x0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E45C);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 2);
                    ctx.R0 = ctx.R5 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E45E);
                    goto ADDR_0201E45E;
                }
            }

        ADDR_0201E45C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 1);
            ctx.R0 = 0x0;

        ADDR_0201E45E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E440, 1) + CPUTiming.FetchCycles(0x0201E460, 1);
            uint cmpin_17 = ctx.R0;
            ctx.Z = (cmpin_17 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E486);
                goto ADDR_0201E486;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E460, 1);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E47A);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E460, 3);
                // Mirrors the first-half lookup with other offsets: the count is at R0+1 and the
                // offset to the stride sub-header at R0+6. Entries start 4 bytes past that
                // sub-header, and R1 becomes the entry for index R6.
                ctx.R1 = Read8(ctx.R0 + 1);
                uint cmpin_18 = ctx.R6;
                uint cmpin_19 = ctx.R1;
                ctx.C = (cmpin_18 >= cmpin_19);

                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E47A);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E460, 8);
                    ctx.R1 = Loads.Halfword(ctx.R0 + 6);
                    ctx.R2 = ctx.R0 + ctx.R1;
                    ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
                    ctx.R3 = ctx.R2 + 0x4;
                    ctx.R2 = ctx.R1;
                    uint mulin_1 = ctx.R6 * ctx.R2;
                    ctx.R2 = mulin_1;
                    ctx.R1 = ctx.R3 + ctx.R2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E47C);
                    goto ADDR_0201E47C;
                }
            }

        ADDR_0201E47A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E460, 1);
            ctx.R1 = 0x0;

        ADDR_0201E47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E460, 2);
            uint cmpin_20 = ctx.R1;
            ctx.Z = (cmpin_20 == 0x0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E486);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E480, 3);
                // The entry's first word is an offset from the table start R0, which gives the
                // record in R1. A zero entry pointer gives R1 = 0.
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R1 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E488);
                goto ADDR_0201E488;
            }

        ADDR_0201E486:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E480, 1);
            ctx.R1 = 0x0;

        ADDR_0201E488:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E480, 5);
            // R0 = record + the word at record+8, and R1 = the word at record+12; both are passed
            // to FUN_0201E4C0.
            ctx.R0 = Loads.Word(ctx.R1 + 8);
            uint addin_4 = ctx.R1;
            uint addin_5 = ctx.R0;
            uint add_result_2 = addin_4 + addin_5;
            ctx.N = (int)(add_result_2) < 0;
            ctx.Z = (add_result_2 == 0x0);
            ctx.C = add_result_2 < addin_4;
            ctx.V = (int)((addin_4 ^ add_result_2) & (addin_5 ^ add_result_2)) < 0;

            ctx.R0 = add_result_2;
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4C0);
            ctx.R14 = 0x0201E493;
            PushActiveCall(0x0201E492);
            global::RecompiledFuncs.ARM9.Funcs.FUN_0201E4C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0201E492)) return;

        ADDR_0201E492:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E480, 5);
            // Exit counterpart of the entry check: the word at offset 32 is written three times to
            // 0x0400006C unless it equals 0x1000.
            ctx.R0 = 0x1;
            ctx.R1 = Loads.Word(ctx.R5 + 32);
            ctx.R0 = ctx.R0 << 12;
            uint cmpin_21 = ctx.R1;
            uint cmpin_22 = ctx.R0;
            uint cmpin_23 = cmpin_21 - cmpin_22;
            ctx.N = (int)(cmpin_23) < 0;
            ctx.Z = (cmpin_23 == 0x0);
            ctx.C = cmpin_21 >= cmpin_22;
            ctx.V = (int)((cmpin_21 ^ cmpin_22) & (cmpin_21 ^ cmpin_23)) < 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4A4);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E480, 2) + CPUTiming.FetchCycles(0x0201E4A0, 2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E4A8);
                ctx.R0 = 0x0400006C;
                Write32(ctx.R0, ctx.R1);
                Write32(ctx.R0, ctx.R1);
                Write32(ctx.R0, ctx.R1);
            }

        ADDR_0201E4A4:
            while (true) {
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x0201E4A0, 2);
                ctx.R13 = ctx.R13 + 0x54;
                uint spanout = ctx.R13;
                ctx.R4 = Read32(spanout + 0);
                ctx.R5 = Read32(spanout + 4);
                ctx.R6 = Read32(spanout + 8);
                ctx.R7 = Read32(spanout + 12);
                uint fnReturn = Read32(spanout + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spanout, 5, false);
                ctx.R13 = ctx.R13 + 0x14;
                Scheduler.Cycles += CPUTiming.JumpCycles(fnReturn, (fnReturn & 1) != 0);
                // Only a popped address equal to the caller's return ends the call normally. CPSR
                // bit 5 (Thumb) is set from bit 0 of the popped return address.
                if ((fnReturn & ~1u) == callerReturn) {
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (fnReturn & 0x1) << 5);
                    return;
                }
                // A popped address that is not the caller's return is treated as a jump target. A
                // label inside this function is entered directly, with the current registers and
                // stack.
                switch (fnReturn & ~1u) {
                    case 0x0201E338: goto ADDR_0201E338;
                    case 0x0201E342: goto ADDR_0201E342;
                    case 0x0201E344: goto ADDR_0201E344;
                    case 0x0201E352: goto ADDR_0201E352;
                    case 0x0201E354: goto ADDR_0201E354;
                    case 0x0201E370: goto ADDR_0201E370;
                    case 0x0201E372: goto ADDR_0201E372;
                    case 0x0201E37C: goto ADDR_0201E37C;
                    case 0x0201E37E: goto ADDR_0201E37E;
                    case 0x0201E38A: goto ADDR_0201E38A;
                    case 0x0201E3A8: goto ADDR_0201E3A8;
                    case 0x0201E3F8: goto ADDR_0201E3F8;
                    case 0x0201E3FC: goto ADDR_0201E3FC;
                    case 0x0201E416: goto ADDR_0201E416;
                    case 0x0201E41E: goto ADDR_0201E41E;
                    case 0x0201E430: goto ADDR_0201E430;
                    case 0x0201E438: goto ADDR_0201E438;
                    case 0x0201E448: goto ADDR_0201E448;
                    case 0x0201E45C: goto ADDR_0201E45C;
                    case 0x0201E45E: goto ADDR_0201E45E;
                    case 0x0201E47A: goto ADDR_0201E47A;
                    case 0x0201E47C: goto ADDR_0201E47C;
                    case 0x0201E486: goto ADDR_0201E486;
                    case 0x0201E488: goto ADDR_0201E488;
                    case 0x0201E492: goto ADDR_0201E492;
                    case 0x0201E4A4: continue;
                }
                // 0x0201E31E + 418 = 0x0201E4C0, so any unlabelled address in
                // 0x0201E31E..0x0201E4BF raises JumpError. Addresses below the start wrap to large
                // unsigned values, so one comparison covers both bounds.
                if ((fnReturn & ~1u) - 0x0201E31EU < 418u) throw JumpError("FUN_0201E31C", 0x0201E4A6, fnReturn);
                // Addresses outside the function go to IndirectJump, then to TailJump with the R14
                // captured beforehand and the caller's return. After that, the Thumb bit is set
                // from the popped address as on a normal return.
                uint tail_fnReturn = ctx.R14;
                IndirectJump(ctx, fnReturn);
                TailJump(ctx, tail_fnReturn, callerReturn);
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (fnReturn & 0x1) << 5);
                return;
            }
        }
    }
}
