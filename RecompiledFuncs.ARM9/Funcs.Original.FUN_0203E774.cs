/*
 * Fills a table of 27 records of 24 bytes, reached through a pointer kept at offset 72 of the
 * structure at 34809040. It reads the 27 halfword slots of a 598-byte block picked by the first
 * argument and then stores counts derived from how many records it filled. The code runs as Thumb
 * code on the RecompContext registers and the emulated stack. An init loop sets bytes 16 and 17 of
 * every record to 0xFF, and a main loop calls FUN_0203C8C0, FUN_0203E628 and FUN_0203E918 to
 * accept and fill records. A tail calls FUN_020185E8 twice with the count and 6. Each call site
 * doubles as a resume point, so an unwound run can re-enter mid-function.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using NTRModern;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203E774(RecompContext ctx)
        {
            Recomp.NoteEntry(33810292);
            // Caller's return address with the Thumb bit cleared. The exit path compares the
            // popped return address with it to tell a plain return from a jump somewhere else.
            var __entrySavedMode = ctx.R14 & 0xFFFFFFFEu;

            // On re-entry after an unwind, each TakePendingResume test checks one address. The
            // first match jumps to the label just after that call or block start, which skips the
            // prologue so the frame already pushed on the emulated stack is reused as it stands.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33810320))
                {
                    goto L_20;
                }

                if (Recomp.TakePendingResume(33810328))
                {
                    goto L_1;
                }

                if (Recomp.TakePendingResume(33810358))
                {
                    goto L_6;
                }

                if (Recomp.TakePendingResume(33810360))
                {
                    goto L_7;
                }

                if (Recomp.TakePendingResume(33810374))
                {
                    goto L_2;
                }

                if (Recomp.TakePendingResume(33810404))
                {
                    goto L_21;
                }

                if (Recomp.TakePendingResume(33810424))
                {
                    goto L_22;
                }

                if (Recomp.TakePendingResume(33810428))
                {
                    goto L_23;
                }

                if (Recomp.TakePendingResume(33810452))
                {
                    goto L_12;
                }

                if (Recomp.TakePendingResume(33810474))
                {
                    goto L_25;
                }

                if (Recomp.TakePendingResume(33810494))
                {
                    goto L_26;
                }

                if (Recomp.TakePendingResume(33810498))
                {
                    goto L_27;
                }

                if (Recomp.TakePendingResume(33810524))
                {
                    goto L_16;
                }

                if (Recomp.TakePendingResume(33810566))
                {
                    goto L_30;
                }

                if (Recomp.TakePendingResume(33810568))
                {
                    goto L_31;
                }

                if (Recomp.TakePendingResume(33810570))
                {
                    goto L_32;
                }

                if (Recomp.TakePendingResume(33810576))
                {
                    goto L_33;
                }

                if (Recomp.TakePendingResume(33810578))
                {
                    goto L_35;
                }

                if (Recomp.TakePendingResume(33810580))
                {
                    goto L_36;
                }

                if (Recomp.TakePendingResume(33810584))
                {
                    goto L_37;
                }

                if (Recomp.TakePendingResume(33810586))
                {
                    goto L_28;
                }

                if (Recomp.TakePendingResume(33810604))
                {
                    goto L_29;
                }

                if (Recomp.TakePendingResume(33810628))
                {
                    goto L_40;
                }

                if (Recomp.TakePendingResume(33810638))
                {
                    goto L_11;
                }

                if (Recomp.TakePendingResume(33810646))
                {
                    goto L_41;
                }

                if (Recomp.TakePendingResume(33810660))
                {
                    goto L_9;
                }
            }

            // Charges the fetch cost of the first block before noting it. Events that fall due by
            // now run before any register or stack word is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(33810272, 6, thumb: true)
                               + CPUTiming.FetchCycles(33810304, 8, thumb: true);
            Recomp.NoteBlock(ctx, 33810292);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33810292);
            // Pushes R3–R7 and R14 as six ascending words 24 bytes below SP, as a Thumb PUSH does.
            // The epilogue at L_9 reads them back from the same offsets, so the two layouts must
            // stay matched.
            var sp_local_8_7e6c = ctx.R13;
            var sp_base_8_7e6c = sp_local_8_7e6c - 24u;
            Memory.Write32(sp_base_8_7e6c, ctx.R3);
            Memory.Write32(sp_base_8_7e6c + 4u, ctx.R4);
            Memory.Write32(sp_base_8_7e6c + 8u, ctx.R5);
            Memory.Write32(sp_base_8_7e6c + 12u, ctx.R6);
            Memory.Write32(sp_base_8_7e6c + 16u, ctx.R7);
            Memory.Write32(sp_base_8_7e6c + 20u, ctx.R14);
            // Takes back the discount the timing model grants for six sequential word writes,
            // after the fetch costs above were already added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_base_8_7e6c,
                6, true);
            // SP drops 24 for the saved registers and 32 more for locals. The locals are SP+0
            // (slot block address), SP+4 (chosen value), SP+8 (limit), SP+12 (low halfword of
            // argument one) and SP+16..SP+31, a buffer handed to callees.
            ctx.R13 = sp_local_8_7e6c - 24u;
            ctx.R13 = ctx.R13 - 32u;
            // R7 and R4 keep the first two arguments. R7 is used just below; R4 is tested after
            // the init loop, before both are overwritten.
            ctx.R7 = ctx.R0;
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810684);
            // Computes 35265420 + 598 × first argument and saves it at SP+0. For example, argument
            // 2 gives 35265420 + 1196 = 35266616. FUN_02026998 receives R0 = 598 + 50 = 648 and R1
            // = that address.
            ctx.R0 = 598u;
            ctx.R1 = ctx.R7;
            var temp_u32_59 = ctx.R0 * ctx.R1;
            ctx.R1 = temp_u32_59;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810688);
            ctx.R2 = 35265420u;
            ctx.R0 = ctx.R0 + 50u;
            var add_lhs_59 = ctx.R2;
            var add_rhs_59 = ctx.R1;
            var add_res_59 = add_lhs_59 + add_rhs_59;
            ctx.C = add_res_59 < add_lhs_59;
            ctx.V = (((add_lhs_59 ^ add_res_59) & (add_rhs_59 ^ add_res_59)) >> 31) != 0;
            ctx.R1 = add_res_59;
            Memory.Write32(ctx.R13, ctx.R1);
            // R6 starts at zero and counts accepted records. It also yields R3 = 0xFFFFFFFF for
            // the init loop.
            temp_u32_59 = 0u;
            ctx.N = ((int)temp_u32_59) < 0;
            ctx.Z = temp_u32_59 == 0;
            ctx.R6 = temp_u32_59;
            // Each call site follows one pattern. R14 gets the odd Thumb return address, the call
            // site is pushed as active, and after the call the function returns at once if the
            // runtime is unwinding and cannot resume here. The stack frame stays in place for a
            // later resume.
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, thumb: true);
            ctx.R14 = 33810321;
            Recomp.PushActiveCall(33810320);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810320)) return;

            // Stores FUN_02026998's R0 result at offset 72 of the structure. Every later record
            // access reloads the pointer from there instead of keeping it in a register.
            L_20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810304, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810692);
            ctx.R5 = 34809040u;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R5 + 72, ctx.R0);
            ctx.R3 = ctx.R6 - 1;

            // Init loop over R1 = 0..26. Record R1 sits at pointer + 24 × R1, so R1 = 3 gives
            // pointer + 72. Bytes 16 and 17 get the low byte of R3, which is 0xFF.
            L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810304, 4, thumb: true)
                               + CPUTiming.FetchCycles(33810336, 7, thumb: true);
            Recomp.NoteBlock(ctx, 33810328);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33810328);
            ctx.R0 = 24u;
            var temp_u32_59_2 = ctx.R1 * ctx.R0;
            ctx.R0 = temp_u32_59_2;
            ctx.R2 = Loads.Word(ctx.R5 + 72);
            ctx.R1 = ctx.R1 + 1;
            ctx.R2 = ctx.R2 + ctx.R0;
            Memory.Write8(ctx.R2 + 16, (byte)(ctx.R3 & 0xFF));
            ctx.R2 = Loads.Word(ctx.R5 + 72);
            ctx.R0 = ctx.R2 + ctx.R0;
            Memory.Write8(ctx.R0 + 17, (byte)(ctx.R3 & 0xFF));
            var cmp_lhs_if_174 = ctx.R1;
            var cmp_rhs_if_174 = 27u;
            var cmp_res_if_174 = cmp_lhs_if_174 - cmp_rhs_if_174;
            ctx.N = ((int)cmp_res_if_174) < 0;
            ctx.V = (((cmp_lhs_if_174 ^ cmp_rhs_if_174) & (cmp_lhs_if_174 ^ cmp_res_if_174)) >> 31) != 0;
            // N != V after subtracting 27 is a signed less-than, so the loop repeats until R1
            // reaches 27.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810328, thumb: true);
                goto L_1;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810336, 2, thumb: true);
            // A null second argument takes L_6 and uses 1. Otherwise R0 is the word the second
            // argument points to.
            var bne_lhs_385 = ctx.R4;
            ctx.Z = bne_lhs_385 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810358, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33810336, 2, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33810360, thumb: true);
                goto L_7;
            }

            L_6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810336, 1, thumb: true);
            ctx.R0 = 1u;

            L_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810336, 4, thumb: true)
                               + CPUTiming.FetchCycles(33810368, 3, thumb: true);
            // SP+8 holds that value plus one, so a null second argument gives 2. Later, records
            // take the jump-table choice only while this value is at most 3 (unsigned).
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The left then right shift by 16 keeps the low halfword of the first argument, so
            // 0x00012345 becomes 0x2345. It is saved at SP+12 and later written at offset 18 of
            // each accepted record.
            ctx.R0 = ctx.R7 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810692);
            // From here R7 holds the structure base and R5 the slot index 0..26 of the main loop.
            ctx.R7 = 34809040u;
            ctx.R5 = 0u;
            Memory.Write32(ctx.R13 + 12, ctx.R0);

            // Main loop head. SP+28, the last word of the buffer at SP+16, is cleared on every
            // pass before the buffer is handed to FUN_0203C8C0.
            L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810368, 4, thumb: true);
            Recomp.NoteBlock(ctx, 33810374);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33810374);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            var cmp_lhs_if_189 = ctx.R5;
            var cmp_rhs_if_189 = 9u;
            var cmp_res_if_189 = cmp_lhs_if_189 - cmp_rhs_if_189;
            ctx.N = ((int)cmp_res_if_189) < 0;
            ctx.V = (((cmp_lhs_if_189 ^ cmp_rhs_if_189) & (cmp_lhs_if_189 ^ cmp_res_if_189)) >> 31) != 0;
            // N == V is signed greater-or-equal. Slots 9 and up take the L_12 copy, which differs
            // only in the bytes written at record offsets 16 and 17.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810452, thumb: true);
                goto L_12;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810368, 8, thumb: true);
            // R4 = slot block + 20 × slot, and the halfword read is at R4 + 20, so slot 0 reads
            // offset 20 and slot 1 offset 40. A zero halfword skips the slot without counting it.
            ctx.R0 = 20u;
            ctx.R1 = ctx.R5;
            var temp_u32_59_3 = ctx.R0 * ctx.R1;
            ctx.R1 = temp_u32_59_3;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            var cmp_lhs_if_200 = ctx.R1;
            var cmp_rhs_if_200 = 0u;
            var cmp_res_if_200 = cmp_lhs_if_200 - cmp_rhs_if_200;
            ctx.N = ((int)cmp_res_if_200) < 0;
            ctx.Z = cmp_res_if_200 == 0;
            ctx.C = cmp_lhs_if_200 >= cmp_rhs_if_200;
            ctx.V = (((cmp_lhs_if_200 ^ cmp_rhs_if_200) & (cmp_lhs_if_200 ^ cmp_res_if_200)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810604, thumb: true);
                goto L_29;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810368, 1, thumb: true)
                               + CPUTiming.FetchCycles(33810400, 2, thumb: true);
            // Passes the address of the local buffer at SP+16. Byte 2 of the buffer and its word
            // at offset 4 are read back later for this record.
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, thumb: true);
            ctx.R14 = 33810405;
            Recomp.PushActiveCall(33810404);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810404)) return;

            L_21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810400, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810696);
            ctx.R0 = 34590188u;
            // Reloads the slot halfword after the call instead of reusing R1.
            ctx.R2 = Loads.Halfword(ctx.R4 + 20);
            // When the word at 34590188 + 20 equals 0xFFFFFFFF, the slot is accepted without
            // asking FUN_0203E628.
            ctx.R1 = Loads.Word(ctx.R0 + 20);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            var cmp_lhs_if_216 = ctx.R1;
            var cmp_rhs_if_216 = ctx.R0;
            var cmp_res_if_216 = cmp_lhs_if_216 - cmp_rhs_if_216;
            ctx.Z = cmp_res_if_216 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810428, thumb: true);
                goto L_23;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810400, 3, thumb: true);
            // Adds zero to move the slot halfword into R0 as FUN_0203E628's argument. The flags it
            // sets are overwritten before they are read.
            var add_lhs_222 = ctx.R2;
            var add_rhs_222 = 0u;
            var add_res_222 = add_lhs_222 + add_rhs_222;
            ctx.N = ((int)add_res_222) < 0;
            ctx.Z = add_res_222 == 0;
            ctx.C = add_res_222 < add_lhs_222;
            ctx.V = (((add_lhs_222 ^ add_res_222) & (add_rhs_222 ^ add_res_222)) >> 31) != 0;
            ctx.R0 = add_res_222;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809960, thumb: true);
            ctx.R14 = 33810425;
            Recomp.PushActiveCall(33810424);
            Funcs.FUN_0203E628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810424)) return;

            L_22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810400, 2, thumb: true);
            // A zero result from FUN_0203E628 rejects the slot, and it is not counted.
            var cmp_lhs_if_228 = ctx.R0;
            var cmp_rhs_if_228 = 0u;
            var cmp_res_if_228 = cmp_lhs_if_228 - cmp_rhs_if_228;
            ctx.Z = cmp_res_if_228 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810604, thumb: true);
                goto L_29;
            }

            // Fills record R6 at pointer + 24 × R6 with byte 16 = 0 and byte 17 = slot index. For
            // example, slot 4 accepted as the third record (R6 = 2) writes at pointer + 48. R1
            // keeps the halfword for the store at L_16.
            L_23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810400, 2, thumb: true)
                               + CPUTiming.FetchCycles(33810432, 10, thumb: true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = 24u;
            ctx.R4 = ctx.R6;
            var temp_u32_59_5 = ctx.R0 * ctx.R4;
            ctx.R4 = temp_u32_59_5;
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R2 = ctx.R0 + ctx.R4;
            ctx.R0 = 0u;
            Memory.Write8(ctx.R2 + 16, (byte)(ctx.R0 & 0xFF));
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write8(ctx.R0 + 17, (byte)(ctx.R5 & 0xFF));
            Scheduler.Cycles += CPUTiming.JumpCycles(33810524, thumb: true);
            goto L_16;

            // Repeats the slot check for slots 9..26, with its own resume labels after each call.
            L_12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810432, 6, thumb: true)
                               + CPUTiming.FetchCycles(33810464, 2, thumb: true);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R5;
            var temp_u32_59_6 = ctx.R0 * ctx.R1;
            ctx.R1 = temp_u32_59_6;
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R4 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            var cmp_lhs_if_234 = ctx.R1;
            var cmp_rhs_if_234 = 0u;
            var cmp_res_if_234 = cmp_lhs_if_234 - cmp_rhs_if_234;
            ctx.N = ((int)cmp_res_if_234) < 0;
            ctx.Z = cmp_res_if_234 == 0;
            ctx.C = cmp_lhs_if_234 >= cmp_rhs_if_234;
            ctx.V = (((cmp_lhs_if_234 ^ cmp_rhs_if_234) & (cmp_lhs_if_234 ^ cmp_res_if_234)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810604, thumb: true);
                goto L_29;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810464, 3, thumb: true);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33802432, thumb: true);
            ctx.R14 = 33810475;
            Recomp.PushActiveCall(33810474);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810474)) return;

            L_25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810464, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810696);
            ctx.R0 = 34590188u;
            ctx.R2 = Loads.Halfword(ctx.R4 + 20);
            ctx.R1 = Loads.Word(ctx.R0 + 20);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;
            var cmp_lhs_if_249 = ctx.R1;
            var cmp_rhs_if_249 = ctx.R0;
            var cmp_res_if_249 = cmp_lhs_if_249 - cmp_rhs_if_249;
            ctx.Z = cmp_res_if_249 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810498, thumb: true);
                goto L_27;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810464, 3, thumb: true);
            var add_lhs_255 = ctx.R2;
            var add_rhs_255 = 0u;
            var add_res_255 = add_lhs_255 + add_rhs_255;
            ctx.N = ((int)add_res_255) < 0;
            ctx.Z = add_res_255 == 0;
            ctx.C = add_res_255 < add_lhs_255;
            ctx.V = (((add_lhs_255 ^ add_res_255) & (add_rhs_255 ^ add_res_255)) >> 31) != 0;
            ctx.R0 = add_res_255;
            Scheduler.Cycles += CPUTiming.JumpCycles(33809960, thumb: true);
            ctx.R14 = 33810495;
            Recomp.PushActiveCall(33810494);
            Funcs.FUN_0203E628(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810494)) return;

            L_26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810464, 1, thumb: true)
                               + CPUTiming.FetchCycles(33810496, 1, thumb: true);
            var cmp_lhs_if_261 = ctx.R0;
            var cmp_rhs_if_261 = 0u;
            var cmp_res_if_261 = cmp_lhs_if_261 - cmp_rhs_if_261;
            ctx.Z = cmp_res_if_261 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810604, thumb: true);
                goto L_29;
            }

            // For these slots byte 16 is 1 and byte 17 is the slot index minus 9. Slot 12 thus
            // stores 1 and 3.
            L_27:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810496, 13, thumb: true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 20);
            ctx.R0 = 24u;
            ctx.R4 = ctx.R6;
            var temp_u32_59_8 = ctx.R0 * ctx.R4;
            ctx.R4 = temp_u32_59_8;
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R2 = ctx.R0 + ctx.R4;
            ctx.R0 = 1u;
            Memory.Write8(ctx.R2 + 16, (byte)(ctx.R0 & 0xFF));
            ctx.R2 = Loads.Word(ctx.R7 + 72);
            ctx.R0 = ctx.R5;
            var temp_u32_59_9 = 9u;
            ctx.R0 = ctx.R0 - temp_u32_59_9;
            ctx.R2 = ctx.R2 + ctx.R4;
            Memory.Write8(ctx.R2 + 17, (byte)(ctx.R0 & 0xFF));

            // Both paths join here with R4 = record offset from the pointer and R1 = slot
            // halfword.
            L_16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810496, 2, thumb: true)
                               + CPUTiming.FetchCycles(33810528, 1, thumb: true);
            ctx.R0 = 1u;
            var cond_510 = ctx.R0;
            ctx.Z = cond_510 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810604, thumb: true);
                goto L_29;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810528, 10, thumb: true);
            ctx.R0 = ctx.R13 + 16;
            // Byte 2 of the callee-filled buffer is widened to a word at record offset 0, and the
            // slot halfword goes to offset 4.
            ctx.R2 = Memory.Read8(ctx.R0 + 2);
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            Memory.Write32(ctx.R0 + ctx.R4, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R0 = ctx.R0 + ctx.R4;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // C set and Z clear is unsigned greater-than. When SP+8 exceeds 3, no new value is
            // chosen and SP+4 keeps whatever it last held.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            var cmp_lhs_if_274 = ctx.R0;
            var cmp_rhs_if_274 = 3u;
            var cmp_res_if_274 = cmp_lhs_if_274 - cmp_rhs_if_274;
            ctx.Z = cmp_res_if_274 == 0;
            ctx.C = cmp_lhs_if_274 >= cmp_rhs_if_274;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810586, thumb: true);
                goto L_28;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33810528, 5, thumb: true)
                               + CPUTiming.FetchCycles(33810560, 1, thumb: true);
            // R0 (0..3 here) indexes a byte table at 33810562. The byte, sign-extended from 16
            // bits, is added to 33810564 to form the branch target.
            var add_lhs_512 = ctx.R0;
            var add_rhs_512 = 0u;
            var add_res_512 = add_lhs_512 + add_rhs_512;
            ctx.V = (((add_lhs_512 ^ add_res_512) & (add_rhs_512 ^ add_res_512)) >> 31) != 0;
            ctx.R0 = add_res_512;
            ctx.R0 = ctx.R0 + 33810556;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            var temp_u32_59_11 = (uint)unchecked((int)ctx.R0 >> 16);
            ctx.N = ((int)temp_u32_59_11) < 0;
            ctx.Z = temp_u32_59_11 == 0;
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = temp_u32_59_11;
            var lsl_value_512 = 33810564u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(lsl_value_512,
                thumb: true);
            // Only four targets have labels. Any other computed target throws SwitchError naming
            // this function.
            var lsl_value_512_cap = lsl_value_512 & 0xfffffffe;
            if (lsl_value_512_cap <= 33810570)
            {
                 switch (lsl_value_512_cap)
                 {
                     case 33810566:
                         goto L_30;
                     case 33810570:
                         goto L_32;
                 }
            }
            else
            {
                 switch (lsl_value_512_cap)
                 {
                     case 33810578:
                         goto L_35;
                     case 33810580:
                         goto L_36;
                 }
            }
            throw Recomp.SwitchError("FUN_0203E774", 33810560, lsl_value_512);

            // Target one takes the word at buffer offset 4 (SP+20) as the chosen value.
            L_30:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 1, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 20);

            // Merge point that notes the block and polls events before the value is stored at
            // L_37.
            L_31:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 1, thumb: true);
            Recomp.NoteBlock(ctx, 33810568);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33810568);
            Scheduler.Cycles += CPUTiming.JumpCycles(33810584, thumb: true);
            goto L_37;

            // Target two passes the buffer to FUN_0203E918. Its R0 result reaches L_37 through
            // L_33 and L_31.
            L_32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 3, thumb: true);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33810712, thumb: true);
            ctx.R14 = 33810577;
            Recomp.PushActiveCall(33810576);
            Funcs.FUN_0203E918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810576)) return;

            L_33:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33810568, thumb: true);
            goto L_31;

            // Targets three and four both choose 0xFFFFFFFF. Target three just falls into four.
            L_35:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33810580, thumb: true);

            L_36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 2, thumb: true);
            ctx.R0 = 0u;
            ctx.R0 = ~ctx.R0;

            // Saves the chosen value at SP+4. It stays there for later slots whose limit at SP+8
            // is above 3.
            L_37:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 1, thumb: true);
            Memory.Write32(ctx.R13 + 4, ctx.R0);

            // Writes SP+4 to record offset 8 and the low halfword of argument one to offset 18. R6
            // is incremented, but R4 was formed from the old count, so the next accepted slot
            // fills the following record.
            L_28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810560, 3, thumb: true)
                               + CPUTiming.FetchCycles(33810592, 6, thumb: true);
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R6 = ctx.R6 + 1;
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write32(ctx.R1 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 72);
            ctx.R1 = ctx.R0 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write16(ctx.R1 + 18, (ushort)(ctx.R0 & 0xFFFF));

            // Every slot 0..26 is visited whatever the count, and each adds at most one record, so
            // R6 ends between 0 and 27.
            L_29:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810592, 3, thumb: true);
            ctx.R5 = ctx.R5 + 1;
            var cmp_lhs_if_310 = ctx.R5;
            var cmp_rhs_if_310 = 27u;
            var cmp_res_if_310 = cmp_lhs_if_310 - cmp_rhs_if_310;
            ctx.N = ((int)cmp_res_if_310) < 0;
            ctx.V = (((cmp_lhs_if_310 ^ cmp_rhs_if_310) & (cmp_lhs_if_310 ^ cmp_res_if_310)) >> 31) != 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810374, thumb: true);
                goto L_2;
            }

            // Stores 27 at structure offset 36 and zero at offset 16. It then calls FUN_020185E8
            // in ARM state with R0 = accepted count and R1 = 6.
            Scheduler.Cycles += CPUTiming.FetchCycles(33810592, 7, thumb: true)
                               + CPUTiming.FetchCycles(33810624, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33810692);
            ctx.R5 = 34809040u;
            ctx.R0 = 27u;
            Memory.Write32(ctx.R5 + 36, ctx.R0);
            ctx.R7 = 0u;
            var add_lhs_319 = ctx.R6;
            var add_rhs_319 = 0u;
            var add_res_319 = add_lhs_319 + add_rhs_319;
            ctx.C = add_res_319 < add_lhs_319;
            ctx.V = (((add_lhs_319 ^ add_res_319) & (add_rhs_319 ^ add_res_319)) >> 31) != 0;
            ctx.R0 = add_res_319;
            ctx.R1 = 6u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Memory.Write32(ctx.R5 + 16, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, thumb: false);
            ctx.R14 = 33810629;
            Recomp.PushActiveCall(33810628);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810628)) return;

            // Stores the call's R0 minus one at structure offset 20. A negative value is replaced
            // by zero in both R4 and memory, so a result of 0 leaves 0, not 0xFFFFFFFF.
            L_40:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 3, thumb: true);
            var sub_res_326 = ctx.R0 - 1u;
            ctx.N = ((int)sub_res_326) < 0;
            ctx.R4 = sub_res_326;
            Memory.Write32(ctx.R5 + 20, ctx.R4);
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810638, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 2, thumb: true);
                ctx.R4 = ctx.R7;
                Memory.Write32(ctx.R5 + 20, ctx.R7);
            }

            // Repeats the call with the same count and 6. Only the R1 it leaves is tested
            // afterwards; R4 still holds the clamped value.
            L_11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 4, thumb: true);
            var add_lhs_334 = ctx.R6;
            var add_rhs_334 = 0u;
            var add_res_334 = add_lhs_334 + add_rhs_334;
            ctx.C = add_res_334 < add_lhs_334;
            ctx.V = (((add_lhs_334 ^ add_res_334) & (add_rhs_334 ^ add_res_334)) >> 31) != 0;
            ctx.R0 = add_res_334;
            ctx.R1 = 6u;
            ctx.N = ((int)ctx.R1) < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248, thumb: false);
            ctx.R14 = 33810647;
            Recomp.PushActiveCall(33810646);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33810646)) return;

            // Offset 20 becomes R4 + 1 only when R1 is nonzero and the count exceeds 6. With a
            // count of 6 or less, or R1 zero, it keeps the clamped value.
            L_41:
            Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 2, thumb: true);
            var cmp_lhs_if_341 = ctx.R1;
            var cmp_rhs_if_341 = 0u;
            var cmp_res_if_341 = cmp_lhs_if_341 - cmp_rhs_if_341;
            ctx.Z = cmp_res_if_341 == 0;
            ctx.C = cmp_lhs_if_341 >= cmp_rhs_if_341;
            ctx.V = (((cmp_lhs_if_341 ^ cmp_rhs_if_341) & (cmp_lhs_if_341 ^ cmp_res_if_341)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33810660, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 2, thumb: true);
                var cmp_lhs_if_347 = ctx.R6;
                var cmp_rhs_if_347 = 6u;
                var cmp_res_if_347 = cmp_lhs_if_347 - cmp_rhs_if_347;
                ctx.N = ((int)cmp_res_if_347) < 0;
                ctx.Z = cmp_res_if_347 == 0;
                ctx.C = cmp_lhs_if_347 >= cmp_rhs_if_347;
                ctx.V = (((cmp_lhs_if_347 ^ cmp_rhs_if_347) & (cmp_lhs_if_347 ^ cmp_res_if_347)) >> 31) != 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33810660, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33810624, 1, thumb: true)
                                       + CPUTiming.FetchCycles(33810656, 2, thumb: true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33810692);
                    ctx.R0 = 34809040u;
                    var add_lhs_353 = ctx.R4;
                    var add_rhs_353 = 1u;
                    var add_res_353 = add_lhs_353 + add_rhs_353;
                    ctx.C = add_res_353 < add_lhs_353;
                    ctx.V = (((add_lhs_353 ^ add_res_353) & (add_rhs_353 ^ add_res_353)) >> 31) != 0;
                    ctx.R4 = add_res_353;
                    Memory.Write32(ctx.R0 + 20, ctx.R4);
                }
            }

            // Shared exit. The do/while(false) gives a break target for the plain return path.
            L_9:
            uint ldr_ret_7e28_r14;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33810656, 11, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33810700);
                // Writes 89, 16 and 0 to three fixed words on every exit, whatever the count.
                ctx.R0 = 35276904u;
                ctx.R1 = 89u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33810704);
                ctx.R0 = 35276856u;
                ctx.R1 = 16u;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33810708);
                ctx.R1 = 35276832u;
                var temp_u32_59_16 = 0u;
                ctx.N = ((int)temp_u32_59_16) < 0;
                ctx.Z = temp_u32_59_16 == 0;
                ctx.R0 = temp_u32_59_16;
                Memory.Write32(ctx.R1, ctx.R0);
                // Dropping the 32 bytes of locals lands SP on the six words pushed at entry. After
                // reading them, SP is 24 higher and back at its entry value.
                ctx.R13 = ctx.R13 + 32;
                var sp_0_7e28 = ctx.R13;
                ctx.R3 = Memory.Read32(sp_0_7e28);
                ctx.R4 = Memory.Read32(sp_0_7e28 + 4);
                ctx.R5 = Memory.Read32(sp_0_7e28 + 8);
                ctx.R6 = Memory.Read32(sp_0_7e28 + 12);
                ctx.R7 = Memory.Read32(sp_0_7e28 + 16);
                var sp_0_7e28_r14 = Memory.Read32(sp_0_7e28 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_0_7e28, 6,
                    false);
                ctx.R13 = sp_0_7e28 + 24;
                ldr_ret_7e28_r14 = sp_0_7e28_r14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ldr_ret_7e28_r14,
                    thumb: (ldr_ret_7e28_r14 & 1) != 0);
                var ldr_ret_7e28_r14_cap = ldr_ret_7e28_r14 & 0xfffffffe;
                // A popped address equal to the entry return address is a normal return. It leaves
                // the loop and applies the Thumb bit below.
                if (ldr_ret_7e28_r14_cap == __entrySavedMode) break;
                // Otherwise the popped address is matched against this function's labels through
                // nested range checks and jumped to directly.
                if (ldr_ret_7e28_r14_cap <= 33810524)
                {
                    if (ldr_ret_7e28_r14_cap <= 33810374)
                    {
                        if (ldr_ret_7e28_r14_cap <= 33810358)
                        {
                             switch (ldr_ret_7e28_r14_cap)
                             {
                                 case 33810328:
                                     goto L_1;
                                 case 33810358:
                                     goto L_6;
                             }
                        }
                        else
                        {
                             switch (ldr_ret_7e28_r14_cap)
                             {
                                 case 33810360:
                                     goto L_7;
                                 case 33810374:
                                     goto L_2;
                             }
                        }
                    }
                    else if (ldr_ret_7e28_r14_cap <= 33810452)
                    {
                         switch (ldr_ret_7e28_r14_cap)
                         {
                             case 33810428:
                                 goto L_23;
                             case 33810452:
                                 goto L_12;
                         }
                    }
                    else
                    {
                         switch (ldr_ret_7e28_r14_cap)
                         {
                             case 33810498:
                                 goto L_27;
                             case 33810524:
                                 goto L_16;
                         }
                    }
                }
                else if (ldr_ret_7e28_r14_cap <= 33810584)
                {
                     switch (ldr_ret_7e28_r14_cap)
                     {
                         case 33810566:
                             goto L_30;
                         case 33810568:
                             goto L_31;
                         case 33810570:
                             goto L_32;
                         case 33810578:
                             goto L_35;
                         case 33810580:
                             goto L_36;
                         case 33810584:
                             goto L_37;
                     }
                }
                else if (ldr_ret_7e28_r14_cap <= 33810604)
                {
                     switch (ldr_ret_7e28_r14_cap)
                     {
                         case 33810586:
                             goto L_28;
                         case 33810604:
                             goto L_29;
                     }
                }
                else
                {
                     switch (ldr_ret_7e28_r14_cap)
                     {
                         case 33810638:
                             goto L_11;
                         case 33810660:
                             goto L_9;
                     }
                }
                // The unsigned subtraction makes this one range test: only addresses from 33810294
                // up to 33810711 pass. For example, 33810300 gives 6 < 418 and throws JumpError;
                // addresses below 33810294 wrap to huge values and fail the test.
                if (ldr_ret_7e28_r14_cap - 33810294u < 418u)
                    throw Recomp.JumpError("FUN_0203E774", 33810680, ldr_ret_7e28_r14);
                // Addresses outside the function go to Recomp.IndirectJump. Recomp.TailJump then
                // gets R14 as it stood before that jump, plus the entry return address.
                var __ret = ctx.R14;
                Recomp.IndirectJump(ctx, ldr_ret_7e28_r14);
                Recomp.TailJump(ctx, __ret, __entrySavedMode);
            } while (false);

            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes
            // in Thumb state only when its return address was odd.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ldr_ret_7e28_r14 & 1u) << 5), 0xFF);
        }
    }
}
