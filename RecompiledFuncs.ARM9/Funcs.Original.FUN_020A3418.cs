/*
 * Recomputes a block of fields in the object whose address arrives in R0, then runs a fixed series
 * of calls on that object; it returns at once when the halfword at offset 144, minus 7 and cut to
 * 16 bits, is 0 or 1. Otherwise it derives five values, from the signed halfword at offset 282,
 * from R1 and from a byte in a table of 176-byte records, sends each through the same two- or
 * three-call chain and stores the results at offsets 192, 196, 200, 204 and 208. Further calls
 * then write offsets 240 to 262, replace the word at offset 132 and clear offset 144. All guest
 * registers, flags and memory live in ctx and Memory, Scheduler.Cycles is charged block by block,
 * and each call site is also a resume label, so an unwind can re-enter at the matching point. The
 * epilogue pops the saved registers and then either returns to the caller, jumps to an internal
 * label, or hands off through an indirect jump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Guest register values travel in ctx: on entry R0 holds the object address, R1 a value
        /// used only for the offset 200 result, R13 the stack pointer and R14 the return address
        /// with its Thumb bit.
        /// </summary>
        public static void FUN_020A3418(RecompContext ctx) {
            // Records entry at the routine's own address, 34223128, the same number the cycle and
            // block calls below use for this block.
            Recomp.NoteEntry(34223128U);
            // Bit 0 of R14 is cleared so that the epilogue can compare it with the popped PC,
            // which is masked the same way; for example R14 = 34223159 gives 34223158.
            uint returnAddress = ctx.R14 & 4294967294U;
            // Each key below is either a branch target or the address just after a call
            // instruction (the call at L0 sets R14 to 34223159, and its resume key is 34223158).
            // The keys are tried in order and the first that TakePendingResume accepts picks the
            // label to continue from.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34223154U)) {
                    goto L0;
                }
                else if (Recomp.TakePendingResume(34223158U)) {
                    goto L1;
                }
                else if (Recomp.TakePendingResume(34223182U)) {
                    goto L2;
                }
                else if (Recomp.TakePendingResume(34223184U)) {
                    goto L3;
                }
                else if (Recomp.TakePendingResume(34223206U)) {
                    goto L4;
                }
                else if (Recomp.TakePendingResume(34223216U)) {
                    goto L5;
                }
                else if (Recomp.TakePendingResume(34223218U)) {
                    goto L6;
                }
                else if (Recomp.TakePendingResume(34223224U)) {
                    goto L7;
                }
                else if (Recomp.TakePendingResume(34223232U)) {
                    goto L8;
                }
                else if (Recomp.TakePendingResume(34223236U)) {
                    goto L9;
                }
                else if (Recomp.TakePendingResume(34223262U)) {
                    goto L10;
                }
                else if (Recomp.TakePendingResume(34223272U)) {
                    goto L11;
                }
                else if (Recomp.TakePendingResume(34223274U)) {
                    goto L12;
                }
                else if (Recomp.TakePendingResume(34223280U)) {
                    goto L13;
                }
                else if (Recomp.TakePendingResume(34223288U)) {
                    goto L14;
                }
                else if (Recomp.TakePendingResume(34223292U)) {
                    goto L15;
                }
                else if (Recomp.TakePendingResume(34223332U)) {
                    goto L16;
                }
                else if (Recomp.TakePendingResume(34223342U)) {
                    goto L17;
                }
                else if (Recomp.TakePendingResume(34223344U)) {
                    goto L18;
                }
                else if (Recomp.TakePendingResume(34223350U)) {
                    goto L19;
                }
                else if (Recomp.TakePendingResume(34223358U)) {
                    goto L20;
                }
                else if (Recomp.TakePendingResume(34223360U)) {
                    goto L21;
                }
                else if (Recomp.TakePendingResume(34223378U)) {
                    goto L22;
                }
                else if (Recomp.TakePendingResume(34223388U)) {
                    goto L23;
                }
                else if (Recomp.TakePendingResume(34223390U)) {
                    goto L24;
                }
                else if (Recomp.TakePendingResume(34223396U)) {
                    goto L25;
                }
                else if (Recomp.TakePendingResume(34223404U)) {
                    goto L26;
                }
                else if (Recomp.TakePendingResume(34223408U)) {
                    goto L27;
                }
                else if (Recomp.TakePendingResume(34223428U)) {
                    goto L28;
                }
                else if (Recomp.TakePendingResume(34223438U)) {
                    goto L29;
                }
                else if (Recomp.TakePendingResume(34223440U)) {
                    goto L30;
                }
                else if (Recomp.TakePendingResume(34223446U)) {
                    goto L31;
                }
                else if (Recomp.TakePendingResume(34223454U)) {
                    goto L32;
                }
                else if (Recomp.TakePendingResume(34223458U)) {
                    goto L33;
                }
                else if (Recomp.TakePendingResume(34223486U)) {
                    goto L34;
                }
                else if (Recomp.TakePendingResume(34223496U)) {
                    goto L35;
                }
                else if (Recomp.TakePendingResume(34223498U)) {
                    goto L36;
                }
                else if (Recomp.TakePendingResume(34223504U)) {
                    goto L37;
                }
                else if (Recomp.TakePendingResume(34223512U)) {
                    goto L38;
                }
                else if (Recomp.TakePendingResume(34223516U)) {
                    goto L39;
                }
                else if (Recomp.TakePendingResume(34223538U)) {
                    goto L40;
                }
                else if (Recomp.TakePendingResume(34223546U)) {
                    goto L41;
                }
                else if (Recomp.TakePendingResume(34223578U)) {
                    goto L42;
                }
                else if (Recomp.TakePendingResume(34223586U)) {
                    goto L43;
                }
                else if (Recomp.TakePendingResume(34223594U)) {
                    goto L44;
                }
                else if (Recomp.TakePendingResume(34223604U)) {
                    goto L45;
                }
                else if (Recomp.TakePendingResume(34223624U)) {
                    goto L46;
                }
                else if (Recomp.TakePendingResume(34223656U)) {
                    goto L47;
                }
                else if (Recomp.TakePendingResume(34223664U)) {
                    goto L48;
                }
                else if (Recomp.TakePendingResume(34223684U)) {
                    goto L49;
                }
                else if (Recomp.TakePendingResume(34223690U)) {
                    goto L50;
                }
                else if (Recomp.TakePendingResume(34223696U)) {
                    goto L51;
                }
                else if (Recomp.TakePendingResume(34223712U)) {
                    goto L52;
                }
            }
            // Fetch cost is charged per 32-byte-aligned region: 4 fetches in the region from
            // 34223104, which holds the entry at 34223128, and 8 in the region from 34223136.
            // Every later block uses the same scheme with bases 32 apart.
            Scheduler.Cycles += CPUTiming.FetchCycles(34223104U, 4, true) + CPUTiming.FetchCycles(34223136U, 8, true);
            Recomp.NoteBlock(ctx, 34223128U);
            // Pending scheduler events run before this block changes any guest register or memory,
            // so an event handler sees the state as it was on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34223128U);
            }
            // Builds the 32-byte frame: eight words with R1 at the lowest address and R14 at the
            // highest. The epilogue at L52 reads them back in this exact order, so both layouts
            // must change together.
            uint sp = ctx.R13;
            uint new_sp = sp - 32U;
            Memory.Write32(new_sp, ctx.R1);
            Memory.Write32(new_sp + 4U, ctx.R2);
            Memory.Write32(new_sp + 8U, ctx.R3);
            Memory.Write32(new_sp + 12U, ctx.R4);
            Memory.Write32(new_sp + 16U, ctx.R5);
            Memory.Write32(new_sp + 20U, ctx.R6);
            Memory.Write32(new_sp + 24U, ctx.R7);
            Memory.Write32(new_sp + 28U, ctx.R14);
            // Subtracts the sequential-access adjustment for the eight stores, so the push is
            // charged less than eight separate writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 8, true);
            // R13 is lowered only after all eight writes, which were addressed from the local
            // new_sp.
            ctx.R13 = sp - 32U;
            // R4 keeps the caller's R1 and R5 the object address; later blocks read both after
            // many calls, so the code relies on the callees keeping R4 to R7 as the ARM calling
            // convention requires.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R1 = 144U;
            // Reads the signed halfword at object offset 144; the offset comes from the move just
            // above, not from a literal.
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R1 = ctx.R1 - 7U;
            // The left and arithmetic-right shift followed by the left and logical-right shift
            // leave only the low 16 bits of the difference, as an unsigned value from 0 to 65535.
            ctx.R1 = ctx.R1 << (int)16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            ctx.R1 = ctx.R1 << (int)16;
            ctx.R1 = ctx.R1 >> 16;
            // Compares the 16-bit value with 1. C set and Z clear together mean unsigned greater
            // than 1.
            uint reg_exp = ctx.R1;
            uint reg_exp_0 = 1U;
            uint reg_alu = reg_exp - reg_exp_0;
            ctx.N = (int)reg_alu < 0;
            ctx.Z = reg_alu == 0U;
            ctx.C = reg_exp >= reg_exp_0;
            ctx.V = (int)((reg_exp ^ reg_exp_0) & (reg_exp ^ reg_alu)) < 0;
            // Example: halfword 7 gives 0 and halfword 8 gives 1, and both go to the epilogue with
            // no fields changed; halfword 6 gives 65535 and halfword 100 gives 93, and both carry
            // on to L0.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223154U, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223136U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34223712U, true);
                goto L52;
            }
            // R0 still holds the object address and R1 the 16-bit value just tested; both are the
            // arguments of FUN_020C41EC.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223136U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34357740U, true);
            // R14 gets the address after the call with bit 0 set, so any return into this code
            // keeps Thumb state.
            ctx.R14 = 34223159U;
            // Every call site follows the same pattern: push the call site, call, pop, and if an
            // unwind is running and TryResumeAt does not claim this address, return so the unwind
            // passes on to this method's caller.
            Recomp.PushActiveCall(34223158U);
            Funcs.FUN_020C41EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223158U)) {
                return;
            }
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223136U, 5, true) + CPUTiming.FetchCycles(34223168U, 5, true);
            // Reads the byte at object offset 109 and multiplies it by 176 to index a table of
            // 176-byte records; for example byte 3 gives offset 528.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 109U;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 176U;
            ctx.R2 = ctx.R1;
            uint reg_mul = ctx.R0 * ctx.R2;
            ctx.R2 = reg_mul;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223716U);
            // The table base comes from the literal-pool word at 34223716, whose read is charged
            // just above; the byte at base plus index decides which constant is used below.
            ctx.R0 = 35282678U;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            uint reg_logic = ctx.R0;
            ctx.Z = reg_logic == 0U;
            // A nonzero table byte leads to L2 with constant 7, a zero byte to constant 57; both
            // paths meet at L3.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223182U, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223168U, 2, true);
                ctx.R1 = 57U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34223184U, true);
                goto L3;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223168U, 1, true);
            ctx.R1 = 7U;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223168U, 8, true);
            ctx.R0 = ctx.R5;
            // Shifts the chosen constant left by 14, so 7 becomes 114688 and 57 becomes 933888,
            // and stores it as a word at object offset 188.
            ctx.R1 = ctx.R1 << 14;
            ctx.R0 = ctx.R0 + 188U;
            Memory.Write32(ctx.R0, ctx.R1);
            // The offset 282 comes from the literal-pool word at 34223720; the same literal is
            // re-read by every later block that loads this halfword.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223720U);
            ctx.R0 = 282U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint reg_exp_1 = ctx.R0;
            uint reg_exp_2 = 0U;
            uint reg_alu_0 = reg_exp_1 - reg_exp_2;
            ctx.N = (int)reg_alu_0 < 0;
            ctx.Z = reg_alu_0 == 0U;
            ctx.V = (int)((reg_exp_1 ^ reg_exp_2) & (reg_exp_1 ^ reg_alu_0)) < 0;
            // Against zero V is always clear, so this condition is signed less-or-equal: values 0
            // and below go to L6 and positive values fall through.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223218U, true);
                goto L6;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223200U, 3, true);
                // Shifts the positive value left by 12, so 3 becomes 12288; C takes bit 20, the
                // last bit shifted out.
                uint reg_lsl = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl < 0;
                ctx.Z = reg_lsl == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl;
            }
            // The second JumpCycles argument carries the target's Thumb state, as in the epilogue
            // where it comes from bit 0 of the popped PC; this call passes false.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223207U;
            Recomp.PushActiveCall(34223206U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223206U)) {
                return;
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223200U, 5, true);
            // Copies the result of FUN_020182C8 into R1 as the second argument; the add of 0 only
            // updates flags the way the guest instruction would.
            uint reg_add = ctx.R0;
            uint reg_add_0 = 0U;
            uint reg_add_1 = reg_add + reg_add_0;
            ctx.V = (int)((reg_add ^ reg_add_1) & (reg_add_0 ^ reg_add_1)) < 0;
            ctx.R1 = reg_add_1;
            ctx.R0 = 63U;
            // 63 shifted left by 24 is 1056964608 and becomes the first argument; bit 8 of 63 is
            // clear, so C ends up clear.
            uint reg_lsl_0 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_0 < 0;
            ctx.Z = reg_lsl_0 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223217U;
            Recomp.PushActiveCall(34223216U);
            // On the positive path FUN_02018F44 gets R0 = 1056964608 and R1 = the converted value.
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223216U)) {
                return;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223200U, 1, true);
            // Skips the non-positive path; both paths meet at L8.
            Scheduler.Cycles += CPUTiming.JumpCycles(34223232U, true);
            goto L8;
            // The non-positive path shifts the same way, so -2 becomes -8192, which as an unsigned
            // value is 4294959104.
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223200U, 3, true);
            uint reg_lsl_1 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_1 < 0;
            ctx.Z = reg_lsl_1 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223225U;
            Recomp.PushActiveCall(34223224U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223224U)) {
                return;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223200U, 4, true);
            // Here the operands are swapped relative to the positive path: R0 keeps the converted
            // value, R1 gets 1056964608, and FUN_02019174 is called instead of FUN_02018F44.
            ctx.R1 = 63U;
            uint reg_lsl_2 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_2 < 0;
            ctx.Z = reg_lsl_2 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223233U;
            Recomp.PushActiveCall(34223232U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223232U)) {
                return;
            }
            // Both paths join here, and FUN_020189D8 takes R0 from whichever call just returned.
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223232U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256U, false);
            ctx.R14 = 34223237U;
            Recomp.PushActiveCall(34223236U);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223236U)) {
                return;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223232U, 10, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 192U;
            // The result derived from the offset 282 halfword is stored at object offset 192.
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223720U);
            ctx.R0 = 282U;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // Halves the halfword, rounding toward zero: the logical shift by 31 adds 1 only for
            // negative values before the arithmetic shift. For example 5 becomes 2, -5 becomes -4
            // and then -2, and 1 becomes 0.
            ctx.R0 = ctx.R1 >> (int)31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            uint reg_exp_3 = ctx.R0;
            uint reg_exp_4 = 0U;
            uint reg_alu_1 = reg_exp_3 - reg_exp_4;
            ctx.N = (int)reg_alu_1 < 0;
            ctx.Z = reg_alu_1 == 0U;
            ctx.V = (int)((reg_exp_3 ^ reg_exp_4) & (reg_exp_3 ^ reg_alu_1)) < 0;
            // Same signed less-or-equal test; a halved value of 0, for example from halfword 1,
            // takes the non-positive path at L12.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223274U, true);
                goto L12;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223232U, 3, true);
                uint reg_lsl_3 = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl_3 < 0;
                ctx.Z = reg_lsl_3 == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl_3;
            }
            // The positive path repeats the call chain from L3 to L5 on the halved value.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223263U;
            Recomp.PushActiveCall(34223262U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223262U)) {
                return;
            }
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223232U, 1, true) + CPUTiming.FetchCycles(34223264U, 4, true);
            uint reg_add_2 = ctx.R0;
            uint reg_add_3 = 0U;
            uint reg_add_4 = reg_add_2 + reg_add_3;
            ctx.V = (int)((reg_add_2 ^ reg_add_4) & (reg_add_3 ^ reg_add_4)) < 0;
            ctx.R1 = reg_add_4;
            ctx.R0 = 63U;
            uint reg_lsl_4 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_4 < 0;
            ctx.Z = reg_lsl_4 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223273U;
            Recomp.PushActiveCall(34223272U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223272U)) {
                return;
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223264U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34223288U, true);
            // Skips the non-positive path, joining at L14.
            goto L14;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223264U, 3, true);
            uint reg_lsl_5 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_5 < 0;
            ctx.Z = reg_lsl_5 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223281U;
            Recomp.PushActiveCall(34223280U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223280U)) {
                return;
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223264U, 4, true);
            ctx.R1 = 63U;
            uint reg_lsl_6 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_6 < 0;
            ctx.Z = reg_lsl_6 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223289U;
            Recomp.PushActiveCall(34223288U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223288U)) {
                return;
            }
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223264U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256U, false);
            ctx.R14 = 34223293U;
            Recomp.PushActiveCall(34223292U);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223292U)) {
                return;
            }
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223264U, 2, true) + CPUTiming.FetchCycles(34223296U, 11, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 196U;
            // The result derived from the halved halfword is stored at object offset 196.
            Memory.Write32(ctx.R1, ctx.R0);
            // Repeats the table lookup from L1, re-reading both the byte at offset 109 and the
            // table byte after the calls made since.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 109U;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 176U;
            ctx.R2 = ctx.R1;
            uint reg_mul_0 = ctx.R0 * ctx.R2;
            ctx.R2 = reg_mul_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223716U);
            ctx.R0 = 35282678U;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
            uint reg_logic_0 = ctx.R0;
            ctx.Z = reg_logic_0 == 0U;
            // A nonzero table byte leads to L21, which computes R4 + 28; a zero byte stays here
            // with 228 - R4.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223360U, true);
                goto L21;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223296U, 4, true);
                ctx.R0 = 228U;
                // Example: R4 = 0 gives 228 and R4 = 300 gives -72, which then takes the
                // non-positive path at L18.
                ctx.R0 = ctx.R0 - ctx.R4;
            }
            uint reg_exp_5 = ctx.R0;
            uint reg_exp_6 = 0U;
            uint reg_alu_2 = reg_exp_5 - reg_exp_6;
            ctx.N = (int)reg_alu_2 < 0;
            ctx.Z = reg_alu_2 == 0U;
            ctx.V = (int)((reg_exp_5 ^ reg_exp_6) & (reg_exp_5 ^ reg_alu_2)) < 0;
            // Signed less-or-equal against zero again: 0 and negative differences go to L18.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223344U, true);
                goto L18;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223296U, 1, true) + CPUTiming.FetchCycles(34223328U, 2, true);
                uint reg_lsl_7 = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl_7 < 0;
                ctx.Z = reg_lsl_7 == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl_7;
            }
            // The positive path sends the difference through the same chain as L3 to L5.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223333U;
            Recomp.PushActiveCall(34223332U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223332U)) {
                return;
            }
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223328U, 5, true);
            uint reg_add_5 = ctx.R0;
            uint reg_add_6 = 0U;
            uint reg_add_7 = reg_add_5 + reg_add_6;
            ctx.V = (int)((reg_add_5 ^ reg_add_7) & (reg_add_6 ^ reg_add_7)) < 0;
            ctx.R1 = reg_add_7;
            ctx.R0 = 63U;
            uint reg_lsl_8 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_8 < 0;
            ctx.Z = reg_lsl_8 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223343U;
            Recomp.PushActiveCall(34223342U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223342U)) {
                return;
            }
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223328U, 1, true);
            // Skips the non-positive path to L20.
            Scheduler.Cycles += CPUTiming.JumpCycles(34223358U, true);
            goto L20;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223328U, 3, true);
            uint reg_lsl_9 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_9 < 0;
            ctx.Z = reg_lsl_9 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223351U;
            Recomp.PushActiveCall(34223350U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223350U)) {
                return;
            }
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223328U, 4, true);
            ctx.R1 = 63U;
            uint reg_lsl_10 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_10 < 0;
            ctx.Z = reg_lsl_10 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223359U;
            Recomp.PushActiveCall(34223358U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223358U)) {
                return;
            }
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223328U, 1, true);
            // Both paths of the zero-byte case jump to the shared tail at L26.
            Scheduler.Cycles += CPUTiming.JumpCycles(34223404U, true);
            goto L26;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223360U, 6, true);
            // Computes 256 - (228 - R4), which equals R4 + 28. Example: R4 = 0 gives 28 here
            // against 228 on the zero-byte path, while R4 = 100 gives 128 on both paths.
            ctx.R0 = 228U;
            ctx.R1 = ctx.R0 - ctx.R4;
            ctx.R0 = ctx.R0 + 28U;
            ctx.R0 = ctx.R0 - ctx.R1;
            uint reg_exp_7 = ctx.R0;
            uint reg_exp_8 = 0U;
            uint reg_alu_3 = reg_exp_7 - reg_exp_8;
            ctx.N = (int)reg_alu_3 < 0;
            ctx.Z = reg_alu_3 == 0U;
            ctx.V = (int)((reg_exp_7 ^ reg_exp_8) & (reg_exp_7 ^ reg_alu_3)) < 0;
            // Non-positive results, for example R4 = -28 giving 0, go to L24.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223390U, true);
                goto L24;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223360U, 3, true);
                uint reg_lsl_11 = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl_11 < 0;
                ctx.Z = reg_lsl_11 == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl_11;
            }
            // The positive path repeats the call chain and then leaves through L23.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223379U;
            Recomp.PushActiveCall(34223378U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223378U)) {
                return;
            }
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223360U, 5, true);
            uint reg_add_8 = ctx.R0;
            uint reg_add_9 = 0U;
            uint reg_add_10 = reg_add_8 + reg_add_9;
            ctx.V = (int)((reg_add_8 ^ reg_add_10) & (reg_add_9 ^ reg_add_10)) < 0;
            ctx.R1 = reg_add_10;
            ctx.R0 = 63U;
            uint reg_lsl_12 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_12 < 0;
            ctx.Z = reg_lsl_12 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223389U;
            Recomp.PushActiveCall(34223388U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223388U)) {
                return;
            }
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223360U, 1, true);
            // Joins the zero-byte case at the shared FUN_020189D8 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34223404U, true);
            goto L26;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223360U, 1, true) + CPUTiming.FetchCycles(34223392U, 2, true);
            uint reg_lsl_13 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_13 < 0;
            ctx.Z = reg_lsl_13 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223397U;
            Recomp.PushActiveCall(34223396U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223396U)) {
                return;
            }
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223392U, 4, true);
            ctx.R1 = 63U;
            uint reg_lsl_14 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_14 < 0;
            ctx.Z = reg_lsl_14 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223405U;
            Recomp.PushActiveCall(34223404U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223404U)) {
                return;
            }
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223392U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256U, false);
            ctx.R14 = 34223409U;
            Recomp.PushActiveCall(34223408U);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223408U)) {
                return;
            }
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223392U, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 200U;
            // The third result, based on R4, is stored at object offset 200.
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223720U);
            ctx.R0 = 282U;
            // Reloads the unhalved offset 282 halfword, the same input used for offset 192, for a
            // fourth pass through the chain.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            uint reg_exp_9 = ctx.R0;
            uint reg_exp_10 = 0U;
            uint reg_alu_4 = reg_exp_9 - reg_exp_10;
            ctx.N = (int)reg_alu_4 < 0;
            ctx.Z = reg_alu_4 == 0U;
            ctx.V = (int)((reg_exp_9 ^ reg_exp_10) & (reg_exp_9 ^ reg_alu_4)) < 0;
            // Same sign test as at L3; 0 and negative values go to L30.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223440U, true);
                goto L30;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223392U, 1, true) + CPUTiming.FetchCycles(34223424U, 2, true);
                uint reg_lsl_15 = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl_15 < 0;
                ctx.Z = reg_lsl_15 == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl_15;
            }
            // The positive path repeats the L3 to L5 chain.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223429U;
            Recomp.PushActiveCall(34223428U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223428U)) {
                return;
            }
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223424U, 5, true);
            uint reg_add_11 = ctx.R0;
            uint reg_add_12 = 0U;
            uint reg_add_13 = reg_add_11 + reg_add_12;
            ctx.V = (int)((reg_add_11 ^ reg_add_13) & (reg_add_12 ^ reg_add_13)) < 0;
            ctx.R1 = reg_add_13;
            ctx.R0 = 63U;
            uint reg_lsl_16 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_16 < 0;
            ctx.Z = reg_lsl_16 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223439U;
            Recomp.PushActiveCall(34223438U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223438U)) {
                return;
            }
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223424U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34223454U, true);
            // Skips the non-positive path to L32.
            goto L32;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223424U, 3, true);
            uint reg_lsl_17 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_17 < 0;
            ctx.Z = reg_lsl_17 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223447U;
            Recomp.PushActiveCall(34223446U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223446U)) {
                return;
            }
            L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223424U, 4, true);
            ctx.R1 = 63U;
            uint reg_lsl_18 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_18 < 0;
            ctx.Z = reg_lsl_18 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223455U;
            Recomp.PushActiveCall(34223454U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223454U)) {
                return;
            }
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223424U, 1, true) + CPUTiming.FetchCycles(34223456U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256U, false);
            ctx.R14 = 34223459U;
            Recomp.PushActiveCall(34223458U);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223458U)) {
                return;
            }
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223456U, 11, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 204U;
            // The fourth result is stored at object offset 204.
            Memory.Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223720U);
            ctx.R0 = 282U;
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            // Halves the halfword toward zero as at L9 and adds 8. For example -16 gives -8 and
            // then 0, which takes the non-positive path, while -15 gives -7 and then 1, which is
            // positive.
            ctx.R0 = ctx.R1 >> (int)31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            ctx.R0 = ctx.R0 + 8U;
            uint reg_exp_11 = ctx.R0;
            uint reg_exp_12 = 0U;
            uint reg_alu_5 = reg_exp_11 - reg_exp_12;
            ctx.N = (int)reg_alu_5 < 0;
            ctx.Z = reg_alu_5 == 0U;
            ctx.V = (int)((reg_exp_11 ^ reg_exp_12) & (reg_exp_11 ^ reg_alu_5)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223498U, true);
                goto L36;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223456U, 3, true);
                uint reg_lsl_19 = ctx.R0 << (int)12;
                ctx.N = (int)reg_lsl_19 < 0;
                ctx.Z = reg_lsl_19 == 0U;
                ctx.C = (ctx.R0 & 1048576U) != 0;
                ctx.R0 = reg_lsl_19;
            }
            // The positive path repeats the chain for the fifth value.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223487U;
            Recomp.PushActiveCall(34223486U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223486U)) {
                return;
            }
            L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223456U, 1, true) + CPUTiming.FetchCycles(34223488U, 4, true);
            uint reg_add_14 = ctx.R0;
            uint reg_add_15 = 0U;
            uint reg_add_16 = reg_add_14 + reg_add_15;
            ctx.V = (int)((reg_add_14 ^ reg_add_16) & (reg_add_15 ^ reg_add_16)) < 0;
            ctx.R1 = reg_add_16;
            ctx.R0 = 63U;
            uint reg_lsl_20 = ctx.R0 << (int)24;
            ctx.N = (int)reg_lsl_20 < 0;
            ctx.Z = reg_lsl_20 == 0U;
            ctx.C = (ctx.R0 & 256U) != 0;
            ctx.R0 = reg_lsl_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644U, false);
            ctx.R14 = 34223497U;
            Recomp.PushActiveCall(34223496U);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223496U)) {
                return;
            }
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223488U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34223512U, true);
            // Skips the non-positive path to L38.
            goto L38;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223488U, 3, true);
            uint reg_lsl_21 = ctx.R0 << (int)12;
            ctx.N = (int)reg_lsl_21 < 0;
            ctx.Z = reg_lsl_21 == 0U;
            ctx.C = (ctx.R0 & 1048576U) != 0;
            ctx.R0 = reg_lsl_21;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448U, false);
            ctx.R14 = 34223505U;
            Recomp.PushActiveCall(34223504U);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223504U)) {
                return;
            }
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223488U, 4, true);
            ctx.R1 = 63U;
            uint reg_lsl_22 = ctx.R1 << (int)24;
            ctx.N = (int)reg_lsl_22 < 0;
            ctx.Z = reg_lsl_22 == 0U;
            ctx.C = (ctx.R1 & 256U) != 0;
            ctx.R1 = reg_lsl_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204U, false);
            ctx.R14 = 34223513U;
            Recomp.PushActiveCall(34223512U);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223512U)) {
                return;
            }
            L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223488U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256U, false);
            ctx.R14 = 34223517U;
            Recomp.PushActiveCall(34223516U);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223516U)) {
                return;
            }
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223488U, 2, true) + CPUTiming.FetchCycles(34223520U, 9, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 208U;
            // The fifth result is stored at object offset 208.
            Memory.Write32(ctx.R1, ctx.R0);
            // Passes three object addresses: R0 = object + 200, R1 = object + 188 (the word
            // written at L3) and R2 = object + 224. This call is charged a flat 2 cycles instead
            // of a JumpCycles cost.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R0 + 200U;
            ctx.R1 = ctx.R1 + 188U;
            uint reg_add_17 = ctx.R2;
            uint reg_add_18 = 224U;
            uint reg_add_19 = reg_add_17 + reg_add_18;
            ctx.N = (int)reg_add_19 < 0;
            ctx.Z = reg_add_19 == 0U;
            ctx.C = reg_add_19 < reg_add_17;
            ctx.V = (int)((reg_add_17 ^ reg_add_19) & (reg_add_18 ^ reg_add_19)) < 0;
            ctx.R2 = reg_add_19;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223539U;
            Recomp.PushActiveCall(34223538U);
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223538U)) {
                return;
            }
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223520U, 4, true);
            // FUN_02099890 gets the address object + 224, the same address passed in R2 to the
            // previous call.
            ctx.R0 = ctx.R5;
            uint reg_add_20 = ctx.R0;
            uint reg_add_21 = 224U;
            uint reg_add_22 = reg_add_20 + reg_add_21;
            ctx.N = (int)reg_add_22 < 0;
            ctx.Z = reg_add_22 == 0U;
            ctx.C = reg_add_22 < reg_add_20;
            ctx.V = (int)((reg_add_20 ^ reg_add_22) & (reg_add_21 ^ reg_add_22)) < 0;
            ctx.R0 = reg_add_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(34183312U, true);
            ctx.R14 = 34223547U;
            Recomp.PushActiveCall(34223546U);
            Funcs.FUN_02099890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223546U)) {
                return;
            }
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223520U, 3, true) + CPUTiming.FetchCycles(34223552U, 13, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 248U;
            // FUN_02099890's result is kept at object offset 248 and read back at L45.
            Memory.Write32(ctx.R1, ctx.R0);
            // R6 = 0 and R7 = 1 << 12 = 4096 are kept for later: R6 is written to offsets 252, 144
            // and 132, and R7 becomes the first argument at L44.
            ctx.R6 = 0U;
            ctx.R3 = 1U;
            ctx.R7 = ctx.R3 << (int)12;
            // Writes 0 and 1 as stack arguments at R13 and R13 + 4. These are the frame slots that
            // held the caller's R1 and R2, so on any path through here the epilogue reloads R1 and
            // R2 from these words rather than from the caller's values.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = 1U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            // Register arguments for FUN_020A3B2C: R0 = object, R1 = 5, R2 = 0, R3 = 4096. R4 is
            // also set to 5, and L44 and L46 depend on it surviving the calls.
            ctx.R0 = ctx.R5;
            ctx.R1 = 5U;
            ctx.R2 = 0U;
            uint reg_add_23 = ctx.R7;
            uint reg_add_24 = 0U;
            uint reg_add_25 = reg_add_23 + reg_add_24;
            ctx.C = reg_add_25 < reg_add_23;
            ctx.V = (int)((reg_add_23 ^ reg_add_25) & (reg_add_24 ^ reg_add_25)) < 0;
            ctx.R3 = reg_add_25;
            uint reg_exp_13 = 5U;
            ctx.N = (int)reg_exp_13 < 0;
            ctx.Z = reg_exp_13 == 0U;
            ctx.R4 = reg_exp_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34224940U, true);
            ctx.R14 = 34223579U;
            Recomp.PushActiveCall(34223578U);
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223578U)) {
                return;
            }
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223552U, 3, true) + CPUTiming.FetchCycles(34223584U, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223724U);
            // R1 comes from the literal-pool word at 34223724 and R0 is the object address.
            ctx.R1 = 34636536U;
            uint reg_add_26 = ctx.R5;
            uint reg_add_27 = 0U;
            uint reg_add_28 = reg_add_26 + reg_add_27;
            ctx.N = (int)reg_add_28 < 0;
            ctx.Z = reg_add_28 == 0U;
            ctx.C = reg_add_28 < reg_add_26;
            ctx.V = (int)((reg_add_26 ^ reg_add_28) & (reg_add_27 ^ reg_add_28)) < 0;
            ctx.R0 = reg_add_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359852U, true);
            ctx.R14 = 34223587U;
            Recomp.PushActiveCall(34223586U);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223586U)) {
                return;
            }
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223584U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223728U);
            // This literal, read from 34223728, is 4 less than the one passed to FUN_020C4A2C.
            ctx.R1 = 34636532U;
            uint reg_add_29 = ctx.R5;
            uint reg_add_30 = 0U;
            uint reg_add_31 = reg_add_29 + reg_add_30;
            ctx.N = (int)reg_add_31 < 0;
            ctx.Z = reg_add_31 == 0U;
            ctx.C = reg_add_31 < reg_add_29;
            ctx.V = (int)((reg_add_29 ^ reg_add_31) & (reg_add_30 ^ reg_add_31)) < 0;
            ctx.R0 = reg_add_31;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360092U, true);
            ctx.R14 = 34223595U;
            Recomp.PushActiveCall(34223594U);
            Funcs.FUN_020C4B1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223594U)) {
                return;
            }
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223584U, 5, true);
            // R0 gets the 4096 kept in R7; R7 is then set to 5 << 13 = 40960 and passed in R1, so
            // FUN_01FF8F20 gets 4096 and 40960.
            ctx.R0 = ctx.R7;
            ctx.R7 = ctx.R4 << (int)13;
            uint reg_add_32 = ctx.R7;
            uint reg_add_33 = 0U;
            uint reg_add_34 = reg_add_32 + reg_add_33;
            ctx.N = (int)reg_add_34 < 0;
            ctx.Z = reg_add_34 == 0U;
            ctx.C = reg_add_34 < reg_add_32;
            ctx.V = (int)((reg_add_32 ^ reg_add_34) & (reg_add_33 ^ reg_add_34)) < 0;
            ctx.R1 = reg_add_34;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223605U;
            Recomp.PushActiveCall(34223604U);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223604U)) {
                return;
            }
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223584U, 6, true) + CPUTiming.FetchCycles(34223616U, 4, true);
            // Stores the result plus 1 at object offset 256, which is 5 + 251.
            ctx.R1 = ctx.R0 + 1U;
            ctx.R0 = 5U;
            ctx.R0 = ctx.R0 + 251U;
            Memory.Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 248U;
            // Reloads the word saved at offset 248 as R0 and passes 40960 again in R1 for a second
            // FUN_01FF8F20 call.
            ctx.R0 = Loads.Word(ctx.R0);
            uint reg_add_35 = ctx.R7;
            uint reg_add_36 = 0U;
            uint reg_add_37 = reg_add_35 + reg_add_36;
            ctx.N = (int)reg_add_37 < 0;
            ctx.Z = reg_add_37 == 0U;
            ctx.C = reg_add_37 < reg_add_35;
            ctx.V = (int)((reg_add_35 ^ reg_add_37) & (reg_add_36 ^ reg_add_37)) < 0;
            ctx.R1 = reg_add_37;
            Scheduler.Cycles += 2L;
            ctx.R14 = 34223625U;
            Recomp.PushActiveCall(34223624U);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223624U)) {
                return;
            }
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223616U, 12, true) + CPUTiming.FetchCycles(34223648U, 4, true);
            // Stores the second result plus 1 at object offset 240.
            ctx.R1 = ctx.R0 + 1U;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 240U;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 252U;
            // Writes the zero still in R6 to offset 252.
            Memory.Write32(ctx.R0, ctx.R6);
            // R4 becomes 5 + 255 = 260, and R1 takes 262 from the literal at 34223732; both
            // halfwords are then set to 1.
            ctx.R4 = ctx.R4 + 255U;
            ctx.R0 = 1U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34223732U);
            ctx.R1 = 262U;
            Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
            Memory.Write16(ctx.R5 + ctx.R1, (ushort)ctx.R0);
            // FUN_020C4B80 gets the object in R0 and 1 in R1.
            uint reg_add_38 = ctx.R5;
            uint reg_add_39 = 0U;
            uint reg_add_40 = reg_add_38 + reg_add_39;
            ctx.C = reg_add_40 < reg_add_38;
            ctx.V = (int)((reg_add_38 ^ reg_add_40) & (reg_add_39 ^ reg_add_40)) < 0;
            ctx.R0 = reg_add_40;
            uint reg_exp_14 = 1U;
            ctx.N = (int)reg_exp_14 < 0;
            ctx.Z = reg_exp_14 == 0U;
            ctx.R1 = reg_exp_14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360192U, true);
            ctx.R14 = 34223657U;
            Recomp.PushActiveCall(34223656U);
            Funcs.FUN_020C4B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223656U)) {
                return;
            }
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223648U, 4, true);
            // FUN_020C4E24 gets the object in R0 and 0 in R1.
            uint reg_add_41 = ctx.R5;
            uint reg_add_42 = 0U;
            uint reg_add_43 = reg_add_41 + reg_add_42;
            ctx.C = reg_add_43 < reg_add_41;
            ctx.V = (int)((reg_add_41 ^ reg_add_43) & (reg_add_42 ^ reg_add_43)) < 0;
            ctx.R0 = reg_add_43;
            uint reg_exp_15 = 0U;
            ctx.N = (int)reg_exp_15 < 0;
            ctx.Z = reg_exp_15 == 0U;
            ctx.R1 = reg_exp_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360868U, true);
            ctx.R14 = 34223665U;
            Recomp.PushActiveCall(34223664U);
            Funcs.FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223664U)) {
                return;
            }
            L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223648U, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144U;
            // Clears the halfword at offset 144 that the entry test reads. With 0 there, the next
            // entry computes 0 - 7 = 65529 as a 16-bit value, which is above 1, so the early exit
            // is not taken unless the field is changed first.
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132U;
            // Reads the word at offset 132; zero skips FUN_020936EC and the clearing at L49 and
            // goes straight to L50.
            ctx.R0 = Loads.Word(ctx.R0);
            uint reg_exp_16 = ctx.R0;
            uint reg_exp_17 = 0U;
            uint reg_alu_6 = reg_exp_16 - reg_exp_17;
            ctx.N = (int)reg_alu_6 < 0;
            ctx.Z = reg_alu_6 == 0U;
            ctx.C = reg_exp_16 >= reg_exp_17;
            ctx.V = (int)((reg_exp_16 ^ reg_exp_17) & (reg_exp_16 ^ reg_alu_6)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223690U, true);
                goto L50;
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223680U, 2, true);
                // When the word is nonzero it is passed in R0 to FUN_020936EC, and the field is
                // then set to 0 at L49.
                Scheduler.Cycles += CPUTiming.JumpCycles(34158316U, true);
            }
            ctx.R14 = 34223685U;
            Recomp.PushActiveCall(34223684U);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223684U)) {
                return;
            }
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223680U, 3, true);
            ctx.R0 = ctx.R5;
            uint reg_exp_18 = ctx.R0;
            uint reg_exp_19 = 132U;
            uint reg_alu_7 = reg_exp_18 + reg_exp_19;
            ctx.C = reg_alu_7 < reg_exp_18;
            ctx.V = (int)((reg_exp_18 ^ reg_alu_7) & (reg_exp_19 ^ reg_alu_7)) < 0;
            ctx.R0 = reg_alu_7;
            // Writes the zero kept in R6 to offset 132.
            Memory.Write32(ctx.R0, ctx.R6);
            // Both paths arrive here; FUN_020936B4 gets 0 in R0.
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223680U, 3, true);
            uint reg_exp_20 = 0U;
            ctx.N = (int)reg_exp_20 < 0;
            ctx.Z = reg_exp_20 == 0U;
            ctx.R0 = reg_exp_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158260U, true);
            ctx.R14 = 34223697U;
            Recomp.PushActiveCall(34223696U);
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223696U)) {
                return;
            }
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223680U, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 132U;
            // FUN_020936B4's result becomes the new word at offset 132.
            Memory.Write32(ctx.R1, ctx.R0);
            // FUN_020247D8 gets R0 = object, R1 = 2 and R2 = 0.
            uint reg_exp_21 = ctx.R5;
            uint reg_exp_22 = 0U;
            uint reg_alu_8 = reg_exp_21 + reg_exp_22;
            ctx.C = reg_alu_8 < reg_exp_21;
            ctx.V = (int)((reg_exp_21 ^ reg_alu_8) & (reg_exp_22 ^ reg_alu_8)) < 0;
            ctx.R0 = reg_alu_8;
            ctx.R1 = 2U;
            uint reg_exp_23 = 0U;
            ctx.N = (int)reg_exp_23 < 0;
            ctx.Z = reg_exp_23 == 0U;
            ctx.R2 = reg_exp_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896U, true);
            ctx.R14 = 34223713U;
            Recomp.PushActiveCall(34223712U);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223712U)) {
                return;
            }
            // The epilogue, also reached directly by the early exit when the offset 144 test
            // fails.
            L52:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34223712U, 1, true);
            uint sp_0 = ctx.R13;
            uint old_sp = sp_0;
            // Pops in the same order as the prologue pushed: R1 to R7, then the saved R14 as the
            // new PC. R0 keeps whatever value it held when control reached here.
            ctx.R1 = Memory.Read32(old_sp);
            ctx.R2 = Memory.Read32(old_sp + 4U);
            ctx.R3 = Memory.Read32(old_sp + 8U);
            ctx.R4 = Memory.Read32(old_sp + 12U);
            ctx.R5 = Memory.Read32(old_sp + 16U);
            ctx.R6 = Memory.Read32(old_sp + 20U);
            ctx.R7 = Memory.Read32(old_sp + 24U);
            uint new_pc = Memory.Read32(old_sp + 28U);
            // The sequential-access adjustment for the eight loads is subtracted, as for the push.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(old_sp, 8, false);
            ctx.R13 = sp_0 + 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(new_pc, (new_pc & 1U) != 0);
            // The usual case: the popped PC equals the caller's return address and control goes to
            // L53 to set Thumb state.
            if ((new_pc & 4294967294U) == returnAddress) {
                goto L53;
            }
            else {
                // Otherwise a popped PC that matches an internal branch target continues at that
                // label.
                switch (new_pc & 4294967294U) {
                    case 34223154U:
                    goto L0;
                    case 34223182U:
                    goto L2;
                    case 34223184U:
                    goto L3;
                    case 34223218U:
                    goto L6;
                    case 34223232U:
                    goto L8;
                    case 34223274U:
                    goto L12;
                    case 34223288U:
                    goto L14;
                    case 34223344U:
                    goto L18;
                    case 34223358U:
                    goto L20;
                    case 34223360U:
                    goto L21;
                    case 34223390U:
                    goto L24;
                    case 34223404U:
                    goto L26;
                    case 34223440U:
                    goto L30;
                    case 34223454U:
                    goto L32;
                    case 34223498U:
                    goto L36;
                    case 34223512U:
                    goto L38;
                    case 34223690U:
                    goto L50;
                    case 34223712U:
                    goto L52;
                    default:
                    // The unsigned subtraction wraps for addresses below 34223130, so only PCs
                    // from 34223130 up to 34223735 count as inside this routine; an inside address
                    // with no matching label raises JumpError.
                    if ((new_pc & 4294967294U) - 34223130U < 606U) {
                        throw Recomp.JumpError("FUN_020A3418", 34223712U, new_pc);
                    }
                    else {
                        // An address outside the routine is run through IndirectJump. TailJump
                        // then gets R14 as it was before that jump and the original return
                        // address, and control ends at L53.
                        uint ret_sentinel = ctx.R14;
                        Recomp.IndirectJump(ctx, new_pc);
                        Recomp.TailJump(ctx, ret_sentinel, returnAddress);
                        goto L53;
                    }
                }
            }
            // Copies bit 0 of the return address into CPSR bit 5. Returning to an odd address
            // therefore leaves the processor in Thumb state.
            L53:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (new_pc & 1U) << 5, 255);
        }
    }
}
