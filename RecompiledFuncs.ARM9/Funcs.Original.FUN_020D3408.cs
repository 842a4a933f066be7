/*
 * Runs the ARM9 Thumb routine at guest address 0x020D3408 on the shared register context ctx. It
 * reads and writes guest memory through Memory and Loads, and charges every fetch, literal load
 * and branch to Scheduler.Cycles. After a first call it steps two countdown words in a 48-byte
 * record. While the count byte at 0x0227AD78+1 is below 10, it advances a halfword counter, and on
 * expiry may insert one matching node from a linked list into a 10-slot table at 0x0227AE14. Bits
 * 5 and 4 of the halfword at 0x0212919A then move a state word among 1, 2, 10 and 11. Every path
 * ends in FUN_020A4490 and returns 1; labels L0 to L56 are resume and branch re-entry points.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// 0x020D3408
            /// </summary>
            public static void FUN_020D3408(RecompContext ctx)
            {
                // Return address present at entry, with bit 0 cleared. Bit 0 only selects the
                // instruction set, so clearing it lets the epilogue compare the popped return
                // address against this value. A mismatch sends the popped address through the
                // label switch, the range check and an indirect jump instead of a plain return.
                uint lr = ctx.R14 & ~1u;
                // Entry is noted before the resume check, so both fresh calls and resumed ones
                // record it.
                Recomp.NoteEntry(0x020D3408);
                // A pending resume re-enters the body at one of the listed guest addresses. A
                // match jumps straight to its label and skips the prologue, so the stack frame and
                // registers already held in ctx and guest memory are used as they stand. If no
                // address matches, execution falls through to a fresh start at the prologue.
                if (Recomp.HasPendingResume)
                {
                    // Each address here pairs with one label. For a call site it is the address
                    // after the call, the same value passed to PushActiveCall and TryResumeAt, so
                    // adding or moving a call means keeping all three equal.
                    if (Recomp.TakePendingResume(0x020D3412)) goto L0;
                    if (Recomp.TakePendingResume(0x020D3436)) goto L1;
                    if (Recomp.TakePendingResume(0x020D343A)) goto L2;
                    if (Recomp.TakePendingResume(0x020D343E)) goto L3;
                    if (Recomp.TakePendingResume(0x020D344A)) goto L4;
                    if (Recomp.TakePendingResume(0x020D3466)) goto L5;
                    if (Recomp.TakePendingResume(0x020D346A)) goto L6;
                    if (Recomp.TakePendingResume(0x020D346C)) goto L7;
                    if (Recomp.TakePendingResume(0x020D3496)) goto L8;
                    if (Recomp.TakePendingResume(0x020D349E)) goto L9;
                    if (Recomp.TakePendingResume(0x020D34AE)) goto L10;
                    if (Recomp.TakePendingResume(0x020D34BA)) goto L11;
                    if (Recomp.TakePendingResume(0x020D34CA)) goto L12;
                    if (Recomp.TakePendingResume(0x020D34D6)) goto L13;
                    if (Recomp.TakePendingResume(0x020D34DC)) goto L14;
                    if (Recomp.TakePendingResume(0x020D34F6)) goto L15;
                    if (Recomp.TakePendingResume(0x020D34FE)) goto L16;
                    if (Recomp.TakePendingResume(0x020D3508)) goto L17;
                    if (Recomp.TakePendingResume(0x020D350C)) goto L18;
                    if (Recomp.TakePendingResume(0x020D3512)) goto L19;
                    if (Recomp.TakePendingResume(0x020D351C)) goto L20;
                    if (Recomp.TakePendingResume(0x020D3530)) goto L21;
                    if (Recomp.TakePendingResume(0x020D3536)) goto L22;
                    if (Recomp.TakePendingResume(0x020D3542)) goto L23;
                    if (Recomp.TakePendingResume(0x020D3548)) goto L24;
                    if (Recomp.TakePendingResume(0x020D354C)) goto L25;
                    if (Recomp.TakePendingResume(0x020D3554)) goto L26;
                    if (Recomp.TakePendingResume(0x020D3556)) goto L27;
                    if (Recomp.TakePendingResume(0x020D355A)) goto L28;
                    if (Recomp.TakePendingResume(0x020D3562)) goto L29;
                    if (Recomp.TakePendingResume(0x020D3572)) goto L30;
                    if (Recomp.TakePendingResume(0x020D3578)) goto L31;
                    if (Recomp.TakePendingResume(0x020D358E)) goto L32;
                    if (Recomp.TakePendingResume(0x020D359C)) goto L33;
                    if (Recomp.TakePendingResume(0x020D35A8)) goto L34;
                    if (Recomp.TakePendingResume(0x020D35B6)) goto L35;
                    if (Recomp.TakePendingResume(0x020D35BA)) goto L36;
                    if (Recomp.TakePendingResume(0x020D35C4)) goto L37;
                    if (Recomp.TakePendingResume(0x020D35D2)) goto L38;
                    if (Recomp.TakePendingResume(0x020D35D4)) goto L39;
                    if (Recomp.TakePendingResume(0x020D35D6)) goto L40;
                    if (Recomp.TakePendingResume(0x020D35EA)) goto L41;
                    if (Recomp.TakePendingResume(0x020D35FC)) goto L42;
                    if (Recomp.TakePendingResume(0x020D3614)) goto L43;
                    if (Recomp.TakePendingResume(0x020D362A)) goto L44;
                    if (Recomp.TakePendingResume(0x020D363C)) goto L45;
                    if (Recomp.TakePendingResume(0x020D364A)) goto L46;
                    if (Recomp.TakePendingResume(0x020D3658)) goto L47;
                    if (Recomp.TakePendingResume(0x020D366A)) goto L48;
                    if (Recomp.TakePendingResume(0x020D367A)) goto L49;
                    if (Recomp.TakePendingResume(0x020D3688)) goto L50;
                    if (Recomp.TakePendingResume(0x020D3692)) goto L51;
                    if (Recomp.TakePendingResume(0x020D3696)) goto L52;
                    if (Recomp.TakePendingResume(0x020D3698)) goto L53;
                    if (Recomp.TakePendingResume(0x020D36A4)) goto L54;
                    if (Recomp.TakePendingResume(0x020D36A6)) goto L55;
                    if (Recomp.TakePendingResume(0x020D36AC)) goto L56;
                }
                // Cycles are charged per aligned 32-byte fetch line at the start of each block,
                // with the number of 16-bit instruction units run from that line; here that is the
                // five units from 0x020D3408 up to the first call. A block that crosses into the
                // next line adds a second FetchCycles term, as after L0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3400, 5, true);
                // NoteBlock and the event check sit at block heads that loops or resumes can
                // reach. Once the cycle count reaches NextEvent, HandleEvents runs before this
                // block changes any guest state.
                Recomp.NoteBlock(ctx, 0x020D3408);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D3408);
                // Prologue pushes R3 to R7 and R14 as six words into the 24 bytes below SP, the
                // lowest register at the lowest address. SP is updated only after the stores, so
                // they address SP minus 0x18 directly.
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18), ctx.R3);
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18) + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18) + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18) + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18) + 16, ctx.R7);
                // R14 is pushed with its bit 0 intact; the epilogue clears it only for comparisons
                // and uses the raw bit for the return cost and the CPSR update.
                NTRModern.ARM9.Memory.Write32((ctx.R13 - 0x18) + 20, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x18, 6, true);
                // Two separate decrements: 0x18 for the pushed registers, then 24 more for a local
                // frame whose words at SP+0 to SP+20 hold arguments and call results used below.
                // The epilogue undoes them in reverse order. The whole frame is 48 bytes.
                ctx.R13 = ctx.R13 - 0x18;
                ctx.R13 = (ctx.R13 - 24);
                // Adding zero copies R0 into R4 and sets flags the way a register move does: N and
                // Z come from the value, while C and V always come out false because nothing can
                // carry or overflow. R4 keeps the incoming argument across the call, because R0 is
                // the return register.
                uint __tmp_ADD_lhs_1 = ctx.R0;
                uint __tmp_ADD_rhs_1 = 0;
                uint __tmp_ADD_result_1 = __tmp_ADD_lhs_1 + __tmp_ADD_rhs_1;
                ctx.N = (int)__tmp_ADD_result_1 < 0;
                ctx.Z = __tmp_ADD_result_1 == 0;
                ctx.C = __tmp_ADD_result_1 < __tmp_ADD_lhs_1;
                // V is the signed-overflow test for addition: it is set when the result's sign
                // differs from both operands' signs. With a zero right operand it is always false.
                ctx.V = (int)((__tmp_ADD_lhs_1 ^ __tmp_ADD_result_1) & (__tmp_ADD_rhs_1 ^ __tmp_ADD_result_1)) < 0;
                ctx.R4 = __tmp_ADD_result_1;
                // FUN_020A532C is called with the incoming R0 still in place. R14 gets the return
                // address with bit 0 set. PushActiveCall and PopActiveCall bracket the call with
                // the same address that TryResumeAt checks afterwards.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x020D3413;
                Recomp.PushActiveCall(0x020D3412);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // While the callee is unwinding, this frame goes on only if TryResumeAt accepts
                // its call-site address. Otherwise it returns at once, leaving ctx and the stack
                // as they are so the unwind reaches the outer frames.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3412)) return;
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3400, 7, true) + CPUTiming.FetchCycles(0x020D3420, 8, true);
                // The incoming argument goes to SP+20 and SP+12, and the call result to SP+16 and
                // SP+8. SP+12 is reloaded at L55 as the argument to FUN_020A4490, so it must keep
                // its value across every call in between.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R4);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36B4);
                // R4 points at a fixed state block at 0x0227AD78 for the first half of the
                // routine. Its bytes +0 to +4, halfword +6 and word +100 are used below. It is
                // reloaded at L53 because the middle section reuses R4 for another pointer.
                ctx.R4 = 0x0227AD78;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                // The byte at +4 selects one 48-byte record, and R1 = index * 48 is its byte
                // offset. Example: index 3 gives 144, so R5 = base + 0x90.
                ctx.R2 = (uint)NTRModern.ARM9.Memory.Read8(ctx.R4 + 4);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 48;
                ctx.R1 = ctx.R2;
                // Only the low 32 bits of the product are kept, which is exact here: a byte index
                // of at most 255 gives at most 12240.
                uint __tmp_UMULL_lo_17 = ctx.R0 * ctx.R1;
                ctx.R1 = __tmp_UMULL_lo_17;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36B8);
                // R0 first holds the address 0x0219E1EC and then the word stored there, which is
                // the base of the record array. R5 then points at the chosen record and keeps it
                // until L10 reuses R5 for the list walk.
                ctx.R0 = 0x0219E1EC;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R5 = ctx.R0 + ctx.R1;
                // The record's words at +32 and +36 form a two-level countdown. If both are zero,
                // the routine takes L1, skips all work up to L53 and ends through the R1 = 0 path.
                // Any nonzero value, negative ones included, continues at L2, because the test is
                // for zero only.
                ctx.R0 = Loads.Word(ctx.R5 + 32);
                uint __tmp_SUB_lhs_2 = ctx.R0;
                uint __tmp_SUB_rhs_2 = 0;
                uint __tmp_SUB_result_2 = __tmp_SUB_lhs_2 - __tmp_SUB_rhs_2;
                ctx.N = (int)__tmp_SUB_result_2 < 0;
                ctx.Z = __tmp_SUB_result_2 == 0;
                ctx.C = __tmp_SUB_lhs_2 >= __tmp_SUB_rhs_2;
                // For subtraction, V is set when the operands differ in sign and the result's sign
                // differs from the left operand. C means no borrow (lhs >= rhs unsigned), so a
                // compare with zero always leaves C true and V false; only Z is used here.
                ctx.V = (int)((__tmp_SUB_lhs_2 ^ __tmp_SUB_rhs_2) & (__tmp_SUB_lhs_2 ^ __tmp_SUB_result_2)) < 0;
                // A nonzero +32 goes to L2 at once, without looking at +36.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D343A, true);
                    goto L2;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3420, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 36);
                uint __tmp_SUB_lhs_3 = ctx.R0;
                uint __tmp_SUB_rhs_3 = 0;
                uint __tmp_SUB_result_3 = __tmp_SUB_lhs_3 - __tmp_SUB_rhs_3;
                ctx.N = (int)__tmp_SUB_result_3 < 0;
                ctx.Z = __tmp_SUB_result_3 == 0;
                ctx.C = __tmp_SUB_lhs_3 >= __tmp_SUB_rhs_3;
                ctx.V = (int)((__tmp_SUB_lhs_3 ^ __tmp_SUB_rhs_3) & (__tmp_SUB_lhs_3 ^ __tmp_SUB_result_3)) < 0;
                // +36 is tested only when +32 is zero, and both being zero falls into L1.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D343A, true);
                    goto L2;
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3420, 2, true);
                Recomp.NoteBlock(ctx, 0x020D3436);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D3436);
                // R1 = 0 tells L53 to call FUN_020D1BE0 with 1 and to pass the byte at +1 to
                // FUN_020A4490. Every other path sets R1 = 1 at L52 and skips that call.
                ctx.R1 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3698, true);
                goto L53;
                L2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3420, 2, true);
                // At this call R0 still holds the nonzero word just tested (from +32, or from +36
                // when +32 was zero), and R1 holds the record offset index * 48.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020043AC, true);
                ctx.R14 = 0x020D343F;
                Recomp.PushActiveCall(0x020D343E);
                Funcs.FUN_020043AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D343E)) return;
                L3:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3420, 1, true) + CPUTiming.FetchCycles(0x020D3440, 5, true);
                // The call result minus the word at +100 is shifted left by 6 and passed, with R1
                // = 0x01FF6210, to FUN_020187F4. The jump flag for this call is false, while for
                // the indirect calls below the same argument is bit 0 of the target.
                ctx.R2 = Loads.Word(ctx.R4 + 100);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36BC);
                ctx.R1 = 0x01FF6210;
                uint __tmp_SUB_lhs_22 = ctx.R0;
                uint __tmp_SUB_rhs_23 = ctx.R2;
                uint __tmp_SUB_result_24 = __tmp_SUB_lhs_22 - __tmp_SUB_rhs_23;
                // Only V is set here, because the following shift overwrites N, Z and C.
                ctx.V = (int)((__tmp_SUB_lhs_22 ^ __tmp_SUB_rhs_23) & (__tmp_SUB_lhs_22 ^ __tmp_SUB_result_24)) < 0;
                ctx.R0 = __tmp_SUB_result_24;
                // A left shift by 6 sets C from bit 26 of the unshifted value, the last bit pushed
                // out. Example: 0x04000001 << 6 gives 0x40 with Z false and C true.
                uint __tmp_LSL_result_1 = ctx.R0 << 6;
                ctx.N = (int)__tmp_LSL_result_1 < 0;
                ctx.Z = __tmp_LSL_result_1 == 0;
                ctx.C = (ctx.R0 & 0x04000000) != 0;
                ctx.R0 = __tmp_LSL_result_1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020187F4, false);
                ctx.R14 = 0x020D344B;
                Recomp.PushActiveCall(0x020D344A);
                Funcs.FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D344A)) return;
                L4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3440, 5, true);
                // Keeps the low 16 bits of the result, so 0x00010025 becomes 0x25. It is compared
                // with the byte at +3, so equality is possible only when the value is below 256.
                // When they are equal, both the countdown and the store back to +3 are skipped.
                ctx.R0 <<= 16;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 3);
                ctx.R0 >>= 16;
                uint __tmp_SUB_result_27 = ctx.R1 - ctx.R0;
                ctx.Z = __tmp_SUB_result_27 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D346C, true);
                    goto L7;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3440, 4, true);
                // The inner count at +36 is decremented and written back before the sign test.
                // Trace: +32 = 2 and +36 = 0 give +36 = -1, so +32 drops to 1 and L5 reloads +36
                // with 59. With +36 = 5, it simply becomes 4 and execution goes to L6.
                ctx.R1 = Loads.Word(ctx.R5 + 36);
                uint __tmp_SUB_result_30 = ctx.R1 - 1;
                ctx.N = (int)__tmp_SUB_result_30 < 0;
                ctx.R1 = __tmp_SUB_result_30;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 36, ctx.R1);
                // If the count is not negative, the inner step is done and L6 stores the new byte.
                if (!ctx.N)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D346A, true);
                    goto L6;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3440, 2, true) + CPUTiming.FetchCycles(0x020D3460, 2, true);
                // The outer count at +32 is decremented only when the inner one went below zero.
                // If it also goes negative, both words stay at -1, the byte at +3 is not updated,
                // and L1 skips the rest of the work.
                ctx.R1 = Loads.Word(ctx.R5 + 32);
                uint __tmp_SUB_result_33 = ctx.R1 - 1;
                ctx.N = (int)__tmp_SUB_result_33 < 0;
                ctx.R1 = __tmp_SUB_result_33;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 32, ctx.R1);
                // If the count is still non-negative, execution continues at L5; otherwise it goes
                // to L1.
                if (!ctx.N)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3466, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3460, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3436, true);
                    goto L1;
                }
                L5:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3460, 2, true);
                // After a borrow from +32, the inner count restarts at 59, so +36 counts 59 down
                // to 0 between decrements of +32.
                ctx.R1 = 59;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 36, ctx.R1);
                L6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3460, 1, true);
                // The new 16-bit value is stored into +3 as a byte, keeping only its low 8 bits;
                // the next call compares against that byte.
                NTRModern.ARM9.Memory.Write8(ctx.R4 + 3, (byte)ctx.R0);
                L7:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3460, 3, true);
                // Byte +1 counts the nodes handled at L25. The unsigned compare sends any value of
                // 10 or more straight to L28, skipping the counter, FUN_02060440 and the list
                // walk.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1);
                uint __tmp_SUB_lhs_34 = ctx.R0;
                uint __tmp_SUB_rhs_35 = 10;
                uint __tmp_SUB_result_36 = __tmp_SUB_lhs_34 - __tmp_SUB_rhs_35;
                ctx.C = __tmp_SUB_lhs_34 >= __tmp_SUB_rhs_35;
                ctx.V = (int)((__tmp_SUB_lhs_34 ^ __tmp_SUB_rhs_35) & (__tmp_SUB_lhs_34 ^ __tmp_SUB_result_36)) < 0;
                if (ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D355A, true);
                    goto L28;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3460, 7, true) + CPUTiming.FetchCycles(0x020D3480, 3, true);
                // Halfword +6 is incremented, stored and read back, so 0xFFFF wraps to 0 through
                // the 16-bit store before the compare.
                ctx.R0 = Loads.Halfword(ctx.R4 + 6);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36C0);
                ctx.R1 = 0x02112EBA;
                ctx.R0 = ctx.R0 + 1;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R0);
                // R0 is the byte at +2, an index that L9 keeps at 14 or below after each step. It
                // picks a halfword limit from the table at 0x02112EBA (offset index * 2) and,
                // further down, a byte from 0x02112CB3 (offset index).
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 2);
                ctx.R3 = Loads.Halfword(ctx.R4 + 6);
                ctx.R2 = ctx.R0 << 1;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
                uint __tmp_SUB_lhs_37 = ctx.R3;
                uint __tmp_SUB_rhs_38 = ctx.R1;
                uint __tmp_SUB_result_39 = __tmp_SUB_lhs_37 - __tmp_SUB_rhs_38;
                ctx.C = __tmp_SUB_lhs_37 >= __tmp_SUB_rhs_38;
                ctx.V = (int)((__tmp_SUB_lhs_37 ^ __tmp_SUB_rhs_38) & (__tmp_SUB_lhs_37 ^ __tmp_SUB_result_39)) < 0;
                // This is an unsigned compare: while the counter is below the table limit,
                // execution goes straight to L28. Example: with limit 30, a counter of 29 skips,
                // and a counter of 30 is reset to 0 and goes on.
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D355A, true);
                    goto L28;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3480, 7, true);
                // The counter restarts at 0 once it reaches its limit. R6 is set to 53, or to 54
                // when the indexed byte is nonzero. R6 stays live through the list walk as the
                // value matched against each node's halfword at +34.
                ctx.R1 = 0;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36C4);
                ctx.R1 = 0x02112CB3;
                ctx.R6 = 53;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                // A zero byte keeps R6 at 53.
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3496, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3480, 1, true);
                    ctx.R6 = 54;
                }
                L8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3480, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36C8);
                ctx.R0 = 0x1004;
                // R6 is copied into R1 with flags set the way a move sets them. FUN_02060440 is
                // then called with R0 = 0x1004 and R1 = R6. L10 keeps the same 0x1004 in R7 and
                // compares it with each node's halfword at +32.
                uint __tmp_ADD_lhs_20 = ctx.R6;
                uint __tmp_ADD_rhs_21 = 0;
                uint __tmp_ADD_result_22 = __tmp_ADD_lhs_20 + __tmp_ADD_rhs_21;
                ctx.N = (int)__tmp_ADD_result_22 < 0;
                ctx.Z = __tmp_ADD_result_22 == 0;
                ctx.C = __tmp_ADD_result_22 < __tmp_ADD_lhs_20;
                ctx.V = (int)((__tmp_ADD_lhs_20 ^ __tmp_ADD_result_22) & (__tmp_ADD_rhs_21 ^ __tmp_ADD_result_22)) < 0;
                ctx.R1 = __tmp_ADD_result_22;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02060440, true);
                ctx.R14 = 0x020D349F;
                Recomp.PushActiveCall(0x020D349E);
                Funcs.FUN_02060440(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D349E)) return;
                L9:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3480, 1, true) + CPUTiming.FetchCycles(0x020D34A0, 5, true);
                // Steps the index at +2. After the byte store and reload, values above 14 reset to
                // 0, so 14 becomes 0 and 13 becomes 14. The byte store also turns 255 into 0
                // before the compare.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 2);
                ctx.R0 = ctx.R0 + 1;
                NTRModern.ARM9.Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 2);
                uint __tmp_SUB_lhs_40 = ctx.R0;
                uint __tmp_SUB_rhs_41 = 14;
                uint __tmp_SUB_result_42 = __tmp_SUB_lhs_40 - __tmp_SUB_rhs_41;
                ctx.Z = __tmp_SUB_result_42 == 0;
                ctx.C = __tmp_SUB_lhs_40 >= __tmp_SUB_rhs_41;
                // !C || Z is unsigned lower-or-same, so values up to 14 are kept and only 15 or
                // more are cleared.
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34AE, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34A0, 2, true);
                    ctx.R0 = 0;
                    NTRModern.ARM9.Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
                }
                L10:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34A0, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36CC);
                // The pointer stored at 0x0219C0D0 is loaded, and the word at +20 of what it
                // points to is the first node of a singly linked list. Each node's next pointer is
                // its word at +12 (see L26). R3 holds the table base 0x0227AE14 for the membership
                // scan. The walk starts at L27, so an empty list goes straight to L28.
                ctx.R0 = 0x0219C0D0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36D0);
                ctx.R3 = 0x0227AE14;
                ctx.R0 = Loads.Word(ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36C8);
                ctx.R7 = 0x1004;
                ctx.R5 = Loads.Word(ctx.R0 + 20);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3556, true);
                goto L27;
                L11:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34A0, 3, true);
                Recomp.NoteBlock(ctx, 0x020D34BA);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D34BA);
                // A node qualifies only if its halfword at +32 equals R7 (0x1004) and its halfword
                // at +34 equals R6. Any mismatch moves on to the next node at L26.
                ctx.R0 = Loads.Halfword(ctx.R5 + 32);
                uint __tmp_SUB_result_43 = ctx.R0 - ctx.R7;
                ctx.Z = __tmp_SUB_result_43 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3554, true);
                    goto L26;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 3, true);
                ctx.R0 = Loads.Halfword(ctx.R5 + 34);
                uint __tmp_SUB_result_44 = ctx.R6 - ctx.R0;
                ctx.Z = __tmp_SUB_result_44 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3554, true);
                    goto L26;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 2, true);
                // R0 counts the table slots that do not hold this node, and R1 is the slot index.
                // Slots are 8 bytes apart, and only the first word of each slot is compared.
                ctx.R0 = 0;
                ctx.R1 = 0;
                L12:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 4, true);
                Recomp.NoteBlock(ctx, 0x020D34CA);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D34CA);
                // Empty slots (zero) and slots holding another node both count; only a slot equal
                // to R5 skips the increment. After 10 slots, R0 is 10 exactly when the node is in
                // none of them. Example: a node found in slot 4 leaves the count at 9, and
                // execution goes to L26.
                ctx.R2 = ctx.R1 << 3;
                ctx.R2 = Loads.Word(ctx.R3 + ctx.R2);
                ctx.Z = ctx.R2 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34D6, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 2, true);
                    uint __tmp_SUB_result_45 = ctx.R5 - ctx.R2;
                    ctx.Z = __tmp_SUB_result_45 == 0;
                    // A nonzero slot equal to the node jumps to L14, bypassing the count.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34DC, true);
                        goto L14;
                    }
                }
                L13:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 3, true);
                ctx.R0 = ctx.R0 + 1;
                // Shifting left then right by 24 keeps the value within 8 bits, matching the
                // guest's byte counters. With at most 10 iterations it never wraps here.
                ctx.R0 <<= 24;
                ctx.R0 >>= 24;
                L14:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34C0, 2, true) + CPUTiming.FetchCycles(0x020D34E0, 3, true);
                ctx.R1 = ctx.R1 + 1;
                ctx.R1 <<= 24;
                ctx.R1 >>= 24;
                // The unsigned compare ends the loop after slot 9, so R1 runs from 0 to 9.
                ctx.C = ctx.R1 >= 10;
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34CA, true);
                    goto L12;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34E0, 2, true);
                // A count other than 10 means the node is already stored, so it is skipped and the
                // walk continues.
                uint __tmp_SUB_result_48 = ctx.R0 - 10;
                ctx.Z = __tmp_SUB_result_48 == 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3554, true);
                    goto L26;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34E0, 3, true);
                // Chooses the second argument for the node's first indirect call. If byte +0 of
                // the state block is zero, it is 0x02112ED8. Otherwise FUN_020D1034 is called with
                // 0x0212151C and 2, and a zero result picks 0x02112EE4 while a nonzero result
                // picks 0x02112EF0. R0 is the node in all three cases.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4);
                uint __tmp_SUB_lhs_49 = ctx.R0;
                uint __tmp_SUB_rhs_49 = 0;
                uint __tmp_SUB_result_49 = __tmp_SUB_lhs_49 - __tmp_SUB_rhs_49;
                ctx.Z = __tmp_SUB_result_49 == 0;
                ctx.C = __tmp_SUB_lhs_49 >= __tmp_SUB_rhs_49;
                ctx.V = (int)((__tmp_SUB_lhs_49 ^ __tmp_SUB_rhs_49) & (__tmp_SUB_lhs_49 ^ __tmp_SUB_result_49)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34F6, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34E0, 3, true);
                    uint __tmp_ADD_lhs_50 = ctx.R5;
                    uint __tmp_ADD_rhs_50 = 0;
                    uint __tmp_ADD_result_50 = __tmp_ADD_lhs_50 + __tmp_ADD_rhs_50;
                    ctx.N = (int)__tmp_ADD_result_50 < 0;
                    ctx.Z = __tmp_ADD_result_50 == 0;
                    ctx.C = __tmp_ADD_result_50 < __tmp_ADD_lhs_50;
                    ctx.V = (int)((__tmp_ADD_lhs_50 ^ __tmp_ADD_result_50) & (__tmp_ADD_rhs_50 ^ __tmp_ADD_result_50)) < 0;
                    ctx.R0 = __tmp_ADD_result_50;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36D4);
                    ctx.R1 = 0x02112ED8;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D350C, true);
                    goto L18;
                }
                L15:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34E0, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36D8);
                ctx.R0 = 0x0212151C;
                uint __tmp_MOVE_v_51 = 2;
                ctx.N = (int)__tmp_MOVE_v_51 < 0;
                ctx.Z = __tmp_MOVE_v_51 == 0;
                ctx.R1 = __tmp_MOVE_v_51;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1034, true);
                ctx.R14 = 0x020D34FF;
                Recomp.PushActiveCall(0x020D34FE);
                Funcs.FUN_020D1034(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D34FE)) return;
                L16:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D34E0, 1, true) + CPUTiming.FetchCycles(0x020D3500, 1, true);
                ctx.Z = ctx.R0 == 0;
                // A nonzero result from FUN_020D1034 goes to L17.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3508, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3500, 3, true);
                    uint __tmp_ADD_lhs_52 = ctx.R5;
                    uint __tmp_ADD_rhs_52 = 0;
                    uint __tmp_ADD_result_52 = __tmp_ADD_lhs_52 + __tmp_ADD_rhs_52;
                    ctx.N = (int)__tmp_ADD_result_52 < 0;
                    ctx.Z = __tmp_ADD_result_52 == 0;
                    ctx.C = __tmp_ADD_result_52 < __tmp_ADD_lhs_52;
                    ctx.V = (int)((__tmp_ADD_lhs_52 ^ __tmp_ADD_result_52) & (__tmp_ADD_rhs_52 ^ __tmp_ADD_result_52)) < 0;
                    ctx.R0 = __tmp_ADD_result_52;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36DC);
                    ctx.R1 = 0x02112EE4;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D350C, true);
                    goto L18;
                }
                L17:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3500, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36E0);
                ctx.R1 = 0x02112EF0;
                uint __tmp_ADD_lhs_53 = ctx.R5;
                uint __tmp_ADD_rhs_53 = 0;
                uint __tmp_ADD_result_53 = __tmp_ADD_lhs_53 + __tmp_ADD_rhs_53;
                ctx.N = (int)__tmp_ADD_result_53 < 0;
                ctx.Z = __tmp_ADD_result_53 == 0;
                ctx.C = __tmp_ADD_result_53 < __tmp_ADD_lhs_53;
                ctx.V = (int)((__tmp_ADD_lhs_53 ^ __tmp_ADD_result_53) & (__tmp_ADD_rhs_53 ^ __tmp_ADD_result_53)) < 0;
                ctx.R0 = __tmp_ADD_result_53;
                L18:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3500, 3, true);
                // Indirect call through the node's function table: the node's first word points to
                // a table, and the word at +24 of that table is the target. LookupFunc finds the
                // handler for that guest address, and JumpCycles takes the instruction set from
                // bit 0 of it. PushActiveCall does not bracket this call, but the unwind check
                // still uses return address 0x020D3512.
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 24);
                uint __tmp_target_54 = ctx.R2;
                ctx.R14 = 0x020D3513;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_target_54, (__tmp_target_54 & 1) != 0);
                Recomp.LookupFunc(__tmp_target_54).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3512)) return;
                L19:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3500, 5, true);
                uint __tmp_ADD_sp_34 = ctx.R5;
                uint __tmp_ADD_op_35 = 0;
                uint __tmp_ADD_result_36 = __tmp_ADD_sp_34 + __tmp_ADD_op_35;
                ctx.C = __tmp_ADD_result_36 < __tmp_ADD_sp_34;
                ctx.V = (int)((__tmp_ADD_sp_34 ^ __tmp_ADD_result_36) & (__tmp_ADD_op_35 ^ __tmp_ADD_result_36)) < 0;
                ctx.R0 = __tmp_ADD_result_36;
                // A second indirect call on the same node, through table offset +16, with R1 = 1
                // loaded by a flag-setting move.
                ctx.R2 = Loads.Word(ctx.R0);
                uint __tmp_MOVE_v_55 = 1;
                ctx.N = (int)__tmp_MOVE_v_55 < 0;
                ctx.Z = __tmp_MOVE_v_55 == 0;
                ctx.R1 = __tmp_MOVE_v_55;
                ctx.R2 = Loads.Word(ctx.R2 + 16);
                uint __tmp_target_56 = ctx.R2;
                ctx.R14 = 0x020D351D;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_target_56, (__tmp_target_56 & 1) != 0);
                Recomp.LookupFunc(__tmp_target_56).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D351C)) return;
                L20:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3500, 2, true) + CPUTiming.FetchCycles(0x020D3520, 5, true);
                // Sets the bit with value 2 in the node's halfword at +36 and keeps the other
                // bits; for example, 0x0005 becomes 0x0007.
                ctx.R1 = Loads.Halfword(ctx.R5 + 36);
                ctx.R0 = 2;
                ctx.R0 = ctx.R0 | ctx.R1;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 36, (ushort)ctx.R0);
                // If the node's word at +40 is nonzero, FUN_020BEF78 is called with it in R0 and
                // R1 = 0; a zero word skips the call.
                ctx.R0 = Loads.Word(ctx.R5 + 40);
                uint __tmp_SUB_lhs_57 = ctx.R0;
                uint __tmp_SUB_rhs_57 = 0;
                uint __tmp_SUB_result_57 = __tmp_SUB_lhs_57 - __tmp_SUB_rhs_57;
                ctx.Z = __tmp_SUB_result_57 == 0;
                ctx.C = __tmp_SUB_lhs_57 >= __tmp_SUB_rhs_57;
                ctx.V = (int)((__tmp_SUB_lhs_57 ^ __tmp_SUB_rhs_57) & (__tmp_SUB_lhs_57 ^ __tmp_SUB_result_57)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3530, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3520, 3, true);
                    uint __tmp_MOVE_v_58 = 0;
                    ctx.N = (int)__tmp_MOVE_v_58 < 0;
                    ctx.Z = __tmp_MOVE_v_58 == 0;
                    ctx.R1 = __tmp_MOVE_v_58;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020BEF78, true);
                    ctx.R14 = 0x020D3531;
                    Recomp.PushActiveCall(0x020D3530);
                    Funcs.FUN_020BEF78(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3530)) return;
                }
                L21:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3520, 3, true);
                // Linear search for the first empty slot in the 10-slot table. The node is written
                // there and the scan stops. R1 is reloaded with the table base because the calls
                // above may have changed it; under the ARM calling convention R1 to R3 are not
                // preserved.
                ctx.R3 = 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36D0);
                ctx.R1 = 0x0227AE14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3548, true);
                goto L24;
                L22:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3520, 4, true);
                Recomp.NoteBlock(ctx, 0x020D3536);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x020D3536);
                ctx.R2 = ctx.R3 << 3;
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R2);
                ctx.Z = ctx.R0 == 0;
                // A nonzero first word means the slot is taken, so the search moves to the next
                // index at L23.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3542, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3520, 1, true) + CPUTiming.FetchCycles(0x020D3540, 1, true);
                    // Only the first word of the 8-byte slot receives the node address.
                    NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R2, ctx.R5);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D354C, true);
                    goto L25;
                }
                L23:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 3, true);
                ctx.R0 = ctx.R3 + 1;
                ctx.R0 <<= 24;
                ctx.R3 = ctx.R0 >> 24;
                L24:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 2, true);
                ctx.C = ctx.R3 >= 10;
                // If all 10 indices were tried without finding an empty slot, execution reaches
                // L25 without storing the node; L25 increments byte +1 in both cases.
                if (!ctx.C)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3536, true);
                    goto L22;
                }
                L25:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 4, true);
                // Byte +1 rises by one for each handled node. Only one node is handled per call,
                // because control leaves the walk here for L28. The byte store wraps 255 to 0.
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1);
                uint __tmp_ADD_lhs_24 = ctx.R0;
                uint __tmp_ADD_rhs_25 = 1;
                uint __tmp_ADD_result_26 = __tmp_ADD_lhs_24 + __tmp_ADD_rhs_25;
                ctx.C = __tmp_ADD_result_26 < __tmp_ADD_lhs_24;
                ctx.V = (int)((__tmp_ADD_lhs_24 ^ __tmp_ADD_result_26) & (__tmp_ADD_rhs_25 ^ __tmp_ADD_result_26)) < 0;
                ctx.R0 = __tmp_ADD_result_26;
                NTRModern.ARM9.Memory.Write8(ctx.R4 + 1, (byte)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D355A, true);
                goto L28;
                L26:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 1, true);
                // Advances to the next node through the word at +12; L27 stops at a null pointer.
                ctx.R5 = Loads.Word(ctx.R5 + 12);
                L27:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 2, true);
                uint __tmp_SUB_lhs_59 = ctx.R5;
                uint __tmp_SUB_rhs_59 = 0;
                uint __tmp_SUB_result_59 = __tmp_SUB_lhs_59 - __tmp_SUB_rhs_59;
                ctx.Z = __tmp_SUB_result_59 == 0;
                ctx.C = __tmp_SUB_lhs_59 >= __tmp_SUB_rhs_59;
                ctx.V = (int)((__tmp_SUB_lhs_59 ^ __tmp_SUB_rhs_59) & (__tmp_SUB_lhs_59 ^ __tmp_SUB_result_59)) < 0;
                // A non-null node is examined at L11; a null one ends the walk.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D34BA, true);
                    goto L11;
                }
                L28:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3540, 3, true) + CPUTiming.FetchCycles(0x020D3560, 1, true);
                // FUN_020D1BE0 is called with R0 = 0. R5 is cleared and from here holds the
                // direction chosen below: 0 for none, and -1 or 1 otherwise.
                ctx.R0 = 0;
                uint __tmp_MOVE_v_60 = 0;
                ctx.N = (int)__tmp_MOVE_v_60 < 0;
                ctx.Z = __tmp_MOVE_v_60 == 0;
                ctx.R5 = __tmp_MOVE_v_60;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1BE0, true);
                ctx.R14 = 0x020D3563;
                Recomp.PushActiveCall(0x020D3562);
                Funcs.FUN_020D1BE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3562)) return;
                L29:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3560, 8, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36CC);
                // Loads the pointer at 0x0219C0D0 and calls the function at +44 of its table, with
                // R0 = that pointer, R1 = 0x53, R2 = 0x41 and R3 = 0. The result replaces R4, the
                // state block pointer, which is reloaded at L53. A null result ends this section
                // through L52.
                ctx.R0 = 0x0219C0D0;
                ctx.R1 = 0x53;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = 0x41;
                ctx.R4 = Loads.Word(ctx.R0);
                uint __tmp_MOVE_v_61 = 0;
                ctx.N = (int)__tmp_MOVE_v_61 < 0;
                ctx.Z = __tmp_MOVE_v_61 == 0;
                ctx.R3 = __tmp_MOVE_v_61;
                ctx.R4 = Loads.Word(ctx.R4 + 44);
                uint __tmp_target_62 = ctx.R4;
                ctx.R14 = 0x020D3573;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_target_62, (__tmp_target_62 & 1) != 0);
                Recomp.LookupFunc(__tmp_target_62).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3572)) return;
                L30:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3560, 2, true);
                ctx.Z = ctx.R0 == 0;
                ctx.R4 = ctx.R0;
                // A zero result goes to L52; otherwise the result is used as an object in R4.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3578, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3560, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3696, true);
                    goto L52;
                }
                L31:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3560, 4, true) + CPUTiming.FetchCycles(0x020D3580, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36E4);
                ctx.R0 = 0x0212919A;
                ctx.R1 = 32;
                // Bits of the halfword at 0x0212919A choose the direction. Masking, then shifting
                // left and right by 16, leaves the masked bit as a 16-bit value and sets Z from
                // it.
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 & ctx.R1;
                ctx.R2 <<= 16;
                uint __tmp_LSR_result_63 = ctx.R2 >> 16;
                ctx.Z = __tmp_LSR_result_63 == 0;
                ctx.R2 = __tmp_LSR_result_63;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D358E, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3580, 3, true);
                    ctx.R5 = ctx.R1;
                    // Bit 5 set: R5 = 32 - 33 = -1 (0xFFFFFFFF). Because this test comes first,
                    // bit 5 wins when both bits are set.
                    ctx.R5 = ctx.R5 - 33;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D6, true);
                    goto L40;
                }
                L32:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3580, 5, true);
                ctx.R1 = 16;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 <<= 16;
                uint __tmp_LSR_result_64 = ctx.R0 >> 16;
                ctx.Z = __tmp_LSR_result_64 == 0;
                ctx.R0 = __tmp_LSR_result_64;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D359C, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3580, 2, true);
                    // Bit 4 set: R5 = 1.
                    ctx.R5 = 1;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D6, true);
                    goto L40;
                }
                L33:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3580, 2, true) + CPUTiming.FetchCycles(0x020D35A0, 1, true);
                // With neither bit set, the object's word at +24 is checked for 10 or 1. With 10,
                // a nonzero result from FUN_0203356C on its word at +8 leads to
                // FUN_02033404(object, 2, 0), and the word becomes 11. Any other value, or a zero
                // result, leaves the word unchanged, and because R5 is still 0, L40 skips to L52.
                ctx.R0 = Loads.Word(ctx.R4 + 24);
                uint __tmp_SUB_lhs_65 = ctx.R0;
                uint __tmp_SUB_rhs_65 = 10;
                uint __tmp_SUB_result_65 = __tmp_SUB_lhs_65 - __tmp_SUB_rhs_65;
                ctx.N = (int)__tmp_SUB_result_65 < 0;
                ctx.Z = __tmp_SUB_result_65 == 0;
                ctx.C = __tmp_SUB_lhs_65 >= __tmp_SUB_rhs_65;
                ctx.V = (int)((__tmp_SUB_lhs_65 ^ __tmp_SUB_rhs_65) & (__tmp_SUB_lhs_65 ^ __tmp_SUB_result_65)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35BA, true);
                    goto L36;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 3, true);
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356C, true);
                ctx.R14 = 0x020D35A9;
                Recomp.PushActiveCall(0x020D35A8);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35A8)) return;
                L34:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 2, true);
                ctx.Z = ctx.R0 == 0;
                // A zero result from FUN_0203356C goes to L40 with no state change.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D6, true);
                    goto L40;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = 2;
                uint __tmp_ADD_lhs_25 = ctx.R5;
                uint __tmp_ADD_rhs_26 = 0;
                uint __tmp_ADD_result_27 = __tmp_ADD_lhs_25 + __tmp_ADD_rhs_26;
                ctx.N = (int)__tmp_ADD_result_27 < 0;
                ctx.Z = __tmp_ADD_result_27 == 0;
                ctx.C = __tmp_ADD_result_27 < __tmp_ADD_lhs_25;
                ctx.V = (int)((__tmp_ADD_lhs_25 ^ __tmp_ADD_result_27) & (__tmp_ADD_rhs_26 ^ __tmp_ADD_result_27)) < 0;
                ctx.R2 = __tmp_ADD_result_27;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                ctx.R14 = 0x020D35B7;
                Recomp.PushActiveCall(0x020D35B6);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35B6)) return;
                L35:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 2, true);
                // The state at +24 moves from 10 to 11, stored at L39.
                ctx.R0 = 11;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D4, true);
                goto L39;
                L36:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 2, true);
                uint __tmp_SUB_lhs_52 = ctx.R0;
                uint __tmp_SUB_rhs_53 = 1;
                uint __tmp_SUB_result_54 = __tmp_SUB_lhs_52 - __tmp_SUB_rhs_53;
                ctx.N = (int)__tmp_SUB_result_54 < 0;
                ctx.Z = __tmp_SUB_result_54 == 0;
                ctx.C = __tmp_SUB_lhs_52 >= __tmp_SUB_rhs_53;
                ctx.V = (int)((__tmp_SUB_lhs_52 ^ __tmp_SUB_rhs_53) & (__tmp_SUB_lhs_52 ^ __tmp_SUB_result_54)) < 0;
                // A state word other than 1 also leaves everything unchanged.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D6, true);
                    goto L40;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35A0, 1, true) + CPUTiming.FetchCycles(0x020D35C0, 2, true);
                // With state 1, the same FUN_0203356C test on the word at +8 gates
                // FUN_02033404(object, 0, 0), and the state then becomes 2. R5 is 0 on this path,
                // so both R1 and R2 are 0.
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356C, true);
                ctx.R14 = 0x020D35C5;
                Recomp.PushActiveCall(0x020D35C4);
                Funcs.FUN_0203356C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35C4)) return;
                L37:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 2, true);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D35D6, true);
                    goto L40;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R1 = ctx.R5;
                uint __tmp_ADD_lhs_66 = ctx.R5;
                uint __tmp_ADD_rhs_66 = 0;
                uint __tmp_ADD_result_66 = __tmp_ADD_lhs_66 + __tmp_ADD_rhs_66;
                ctx.N = (int)__tmp_ADD_result_66 < 0;
                ctx.Z = __tmp_ADD_result_66 == 0;
                ctx.C = __tmp_ADD_result_66 < __tmp_ADD_lhs_66;
                ctx.V = (int)((__tmp_ADD_lhs_66 ^ __tmp_ADD_result_66) & (__tmp_ADD_rhs_66 ^ __tmp_ADD_result_66)) < 0;
                ctx.R2 = __tmp_ADD_result_66;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                ctx.R14 = 0x020D35D3;
                Recomp.PushActiveCall(0x020D35D2);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35D2)) return;
                L38:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 1, true);
                // The state moves from 1 to 2.
                ctx.R0 = 2;
                L39:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 1, true);
                // Stores the new state, 11 or 2, into the object's word at +24.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R0);
                L40:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 2, true);
                uint __tmp_SUB_lhs_67 = ctx.R5;
                uint __tmp_SUB_rhs_67 = 0;
                uint __tmp_SUB_result_67 = __tmp_SUB_lhs_67 - __tmp_SUB_rhs_67;
                ctx.Z = __tmp_SUB_result_67 == 0;
                ctx.C = __tmp_SUB_lhs_67 >= __tmp_SUB_rhs_67;
                ctx.V = (int)((__tmp_SUB_lhs_67 ^ __tmp_SUB_rhs_67) & (__tmp_SUB_lhs_67 ^ __tmp_SUB_result_67)) < 0;
                // Only a nonzero direction goes further; 0 goes to L52 and skips the rest.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3696, true);
                    goto L52;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35C0, 3, true) + CPUTiming.FetchCycles(0x020D35E0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36CC);
                // Two more calls go through the same +44 function of the pointer at 0x0219C0D0,
                // with R1 = 0x45 and R2 = 0x42, then 0x41. The first result is saved at SP+4 and
                // the second kept in R7. Either may be zero, and each is tested before it is used.
                ctx.R0 = 0x0219C0D0;
                ctx.R1 = 0x45;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = 0x42;
                ctx.R6 = Loads.Word(ctx.R0);
                uint __tmp_MOVE_v_68 = 0;
                ctx.N = (int)__tmp_MOVE_v_68 < 0;
                ctx.Z = __tmp_MOVE_v_68 == 0;
                ctx.R3 = __tmp_MOVE_v_68;
                ctx.R6 = Loads.Word(ctx.R6 + 44);
                uint __tmp_target_69 = ctx.R6;
                ctx.R14 = 0x020D35EB;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_target_69, (__tmp_target_69 & 1) != 0);
                Recomp.LookupFunc(__tmp_target_69).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35EA)) return;
                L41:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35E0, 9, true);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36CC);
                ctx.R0 = 0x0219C0D0;
                ctx.R1 = 0x45;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = 0x41;
                ctx.R6 = Loads.Word(ctx.R0);
                uint __tmp_MOVE_v_70 = 0;
                ctx.N = (int)__tmp_MOVE_v_70 < 0;
                ctx.Z = __tmp_MOVE_v_70 == 0;
                ctx.R3 = __tmp_MOVE_v_70;
                ctx.R6 = Loads.Word(ctx.R6 + 44);
                uint __tmp_target_71 = ctx.R6;
                ctx.R14 = 0x020D35FD;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_target_71, (__tmp_target_71 & 1) != 0);
                Recomp.LookupFunc(__tmp_target_71).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D35FC)) return;
                L42:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D35E0, 2, true) + CPUTiming.FetchCycles(0x020D3600, 10, true);
                uint __tmp_ADD_lhs_72 = ctx.R0;
                uint __tmp_ADD_rhs_72 = 0;
                uint __tmp_ADD_result_72 = __tmp_ADD_lhs_72 + __tmp_ADD_rhs_72;
                ctx.C = __tmp_ADD_result_72 < __tmp_ADD_lhs_72;
                ctx.V = (int)((__tmp_ADD_lhs_72 ^ __tmp_ADD_result_72) & (__tmp_ADD_rhs_72 ^ __tmp_ADD_result_72)) < 0;
                ctx.R7 = __tmp_ADD_result_72;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36CC);
                ctx.R0 = 0x0219C0D0;
                ctx.R1 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = 0;
                // R6 is the word at +12 of the pointer from 0x0219C0D0; it is tested for zero at
                // L46 and L50. The zero written to SP+0 just before the call sits where a fifth
                // argument goes under the ARM calling convention. FUN_020CCAA0 gets R0 = 47, R1 =
                // 0, R2 = 0 and R3 = 16.
                ctx.R6 = Loads.Word(ctx.R0 + 12);
                ctx.R0 = 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = 47;
                uint __tmp_MOVE_v_73 = 16;
                ctx.N = (int)__tmp_MOVE_v_73 < 0;
                ctx.Z = __tmp_MOVE_v_73 == 0;
                ctx.R3 = __tmp_MOVE_v_73;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0, true);
                ctx.R14 = 0x020D3615;
                Recomp.PushActiveCall(0x020D3614);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3614)) return;
                L43:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3600, 3, true);
                uint __tmp_SUB_lhs_74 = ctx.R5;
                uint __tmp_SUB_rhs_74 = 0;
                uint __tmp_SUB_result_74 = __tmp_SUB_lhs_74 - __tmp_SUB_rhs_74;
                ctx.N = (int)__tmp_SUB_result_74 < 0;
                ctx.V = (int)((__tmp_SUB_lhs_74 ^ __tmp_SUB_rhs_74) & (__tmp_SUB_lhs_74 ^ __tmp_SUB_result_74)) < 0;
                ctx.R0 = Loads.Word(ctx.R4 + 24);
                // After R5 - 0, N == V is a signed greater-or-equal test. So R5 = 1 goes to L47,
                // and R5 = -1 (N set, V clear) stays here. R0 already holds the object's word at
                // +24.
                if (ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3658, true);
                    goto L47;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3600, 2, true);
                uint __tmp_SUB_lhs_75 = ctx.R0;
                uint __tmp_SUB_rhs_75 = 2;
                uint __tmp_SUB_result_75 = __tmp_SUB_lhs_75 - __tmp_SUB_rhs_75;
                ctx.Z = __tmp_SUB_result_75 == 0;
                ctx.C = __tmp_SUB_lhs_75 >= __tmp_SUB_rhs_75;
                // Unsigned higher than 2 sends values of 3 and up, including 10 and 11, to L46.
                // Only 0, 1 and 2 switch to state 10.
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D364A, true);
                    goto L46;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3600, 1, true) + CPUTiming.FetchCycles(0x020D3620, 5, true);
                // Calls FUN_02033404(object, 1, 0). R5 is set to 1 by a flag-setting move, and
                // that 1 later becomes R1 for the call on the SP+4 result.
                uint __tmp_ADD_lhs_26 = ctx.R4;
                uint __tmp_ADD_rhs_27 = 0;
                uint __tmp_ADD_result_28 = __tmp_ADD_lhs_26 + __tmp_ADD_rhs_27;
                ctx.C = __tmp_ADD_result_28 < __tmp_ADD_lhs_26;
                ctx.V = (int)((__tmp_ADD_lhs_26 ^ __tmp_ADD_result_28) & (__tmp_ADD_rhs_27 ^ __tmp_ADD_result_28)) < 0;
                ctx.R0 = __tmp_ADD_result_28;
                ctx.R1 = 1;
                ctx.R2 = 0;
                uint __tmp_MOVE_v_44 = 1;
                ctx.N = (int)__tmp_MOVE_v_44 < 0;
                ctx.Z = __tmp_MOVE_v_44 == 0;
                ctx.R5 = __tmp_MOVE_v_44;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                ctx.R14 = 0x020D362B;
                Recomp.PushActiveCall(0x020D362A);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D362A)) return;
                L44:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3620, 5, true);
                ctx.R0 = 0xA;
                // The object's word at +24 becomes 10 before the follow-up calls.
                // FUN_02033404(first result, 1, 0) runs if that result is nonzero, then
                // FUN_02033404(R7, 2, 0) runs if R7 is nonzero.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.Z = ctx.R0 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D363C, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3620, 4, true);
                    uint __tmp_ADD_lhs_76 = ctx.R5;
                    uint __tmp_ADD_rhs_76 = 0;
                    uint __tmp_ADD_result_76 = __tmp_ADD_lhs_76 + __tmp_ADD_rhs_76;
                    ctx.C = __tmp_ADD_result_76 < __tmp_ADD_lhs_76;
                    ctx.V = (int)((__tmp_ADD_lhs_76 ^ __tmp_ADD_result_76) & (__tmp_ADD_rhs_76 ^ __tmp_ADD_result_76)) < 0;
                    ctx.R1 = __tmp_ADD_result_76;
                    uint __tmp_MOVE_v_77 = 0;
                    ctx.N = (int)__tmp_MOVE_v_77 < 0;
                    ctx.Z = __tmp_MOVE_v_77 == 0;
                    ctx.R2 = __tmp_MOVE_v_77;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                    ctx.R14 = 0x020D363D;
                    Recomp.PushActiveCall(0x020D363C);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D363C)) return;
                }
                L45:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3620, 2, true);
                ctx.Z = ctx.R7 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D364A, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3640, 5, true);
                    uint __tmp_ADD_lhs_27 = ctx.R7;
                    uint __tmp_ADD_rhs_28 = 0;
                    uint __tmp_ADD_result_29 = __tmp_ADD_lhs_27 + __tmp_ADD_rhs_28;
                    ctx.C = __tmp_ADD_result_29 < __tmp_ADD_lhs_27;
                    ctx.V = (int)((__tmp_ADD_lhs_27 ^ __tmp_ADD_result_29) & (__tmp_ADD_rhs_28 ^ __tmp_ADD_result_29)) < 0;
                    ctx.R0 = __tmp_ADD_result_29;
                    ctx.R1 = 2;
                    uint __tmp_MOVE_v_78 = 0;
                    ctx.N = (int)__tmp_MOVE_v_78 < 0;
                    ctx.Z = __tmp_MOVE_v_78 == 0;
                    ctx.R2 = __tmp_MOVE_v_78;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                    ctx.R14 = 0x020D364B;
                    Recomp.PushActiveCall(0x020D364A);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D364A)) return;
                }
                L46:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3640, 2, true);
                ctx.Z = ctx.R6 == 0;
                // A null R6 skips FUN_02031B10 and goes to L52.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3696, true);
                    goto L52;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3640, 5, true);
                // FUN_02031B10 is called at L51 with (R6, 0, -8). R2 is 0 - 8, which is 0xFFFFFFF8
                // as an unsigned word.
                ctx.R2 = 0;
                ctx.R0 = ctx.R6;
                ctx.R1 = 0;
                uint __tmp_SUB_lhs_79 = ctx.R2;
                uint __tmp_SUB_rhs_79 = 8;
                uint __tmp_SUB_result_79 = __tmp_SUB_lhs_79 - __tmp_SUB_rhs_79;
                ctx.N = (int)__tmp_SUB_result_79 < 0;
                ctx.Z = __tmp_SUB_result_79 == 0;
                ctx.C = __tmp_SUB_lhs_79 >= __tmp_SUB_rhs_79;
                ctx.V = (int)((__tmp_SUB_lhs_79 ^ __tmp_SUB_rhs_79) & (__tmp_SUB_lhs_79 ^ __tmp_SUB_result_79)) < 0;
                ctx.R2 = __tmp_SUB_result_79;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3692, true);
                goto L51;
                L47:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3640, 3, true);
                // Subtracting 10 and testing unsigned higher than 1 keeps only states 10 and 11:
                // 10 gives 0 and 11 gives 1. State 2 gives 0xFFFFFFF8 and state 12 gives 2, and
                // both go to L50.
                ctx.R0 = ctx.R0 - 10;
                uint __tmp_SUB_lhs_80 = ctx.R0;
                uint __tmp_SUB_rhs_80 = 1;
                uint __tmp_SUB_result_80 = __tmp_SUB_lhs_80 - __tmp_SUB_rhs_80;
                ctx.Z = __tmp_SUB_result_80 == 0;
                ctx.C = __tmp_SUB_lhs_80 >= __tmp_SUB_rhs_80;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3688, true);
                    goto L50;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3640, 1, true) + CPUTiming.FetchCycles(0x020D3660, 5, true);
                // Mirror of the -1 path: FUN_02033404(object, 1, 1) is called and the word at +24
                // becomes 1. Then FUN_02033404(first result, 0, 0) and FUN_02033404(R7, 2, 1) run
                // for whichever results are nonzero.
                uint __tmp_ADD_lhs_81 = ctx.R4;
                uint __tmp_ADD_rhs_81 = 0;
                uint __tmp_ADD_result_81 = __tmp_ADD_lhs_81 + __tmp_ADD_rhs_81;
                ctx.C = __tmp_ADD_result_81 < __tmp_ADD_lhs_81;
                ctx.V = (int)((__tmp_ADD_lhs_81 ^ __tmp_ADD_result_81) & (__tmp_ADD_rhs_81 ^ __tmp_ADD_result_81)) < 0;
                ctx.R0 = __tmp_ADD_result_81;
                ctx.R1 = 1;
                ctx.R2 = 1;
                uint __tmp_MOVE_v_82 = 1;
                ctx.N = (int)__tmp_MOVE_v_82 < 0;
                ctx.Z = __tmp_MOVE_v_82 == 0;
                ctx.R5 = __tmp_MOVE_v_82;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                ctx.R14 = 0x020D366B;
                Recomp.PushActiveCall(0x020D366A);
                Funcs.FUN_02033404(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D366A)) return;
                L48:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3660, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                // The state is set to 1 from R5, which the move above set to 1.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R5);
                uint __tmp_SUB_lhs_83 = ctx.R0;
                uint __tmp_SUB_rhs_83 = 0;
                uint __tmp_SUB_result_83 = __tmp_SUB_lhs_83 - __tmp_SUB_rhs_83;
                ctx.Z = __tmp_SUB_result_83 == 0;
                ctx.C = __tmp_SUB_lhs_83 >= __tmp_SUB_rhs_83;
                ctx.V = (int)((__tmp_SUB_lhs_83 ^ __tmp_SUB_rhs_83) & (__tmp_SUB_lhs_83 ^ __tmp_SUB_result_83)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D367A, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3660, 4, true);
                    ctx.R1 = 0;
                    uint __tmp_MOVE_v_84 = 0;
                    ctx.N = (int)__tmp_MOVE_v_84 < 0;
                    ctx.Z = __tmp_MOVE_v_84 == 0;
                    ctx.R2 = __tmp_MOVE_v_84;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                    ctx.R14 = 0x020D367B;
                    Recomp.PushActiveCall(0x020D367A);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D367A)) return;
                }
                L49:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3660, 2, true);
                ctx.Z = ctx.R7 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3688, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3660, 1, true) + CPUTiming.FetchCycles(0x020D3680, 4, true);
                    uint __tmp_ADD_lhs_85 = ctx.R7;
                    uint __tmp_ADD_rhs_85 = 0;
                    uint __tmp_ADD_result_85 = __tmp_ADD_lhs_85 + __tmp_ADD_rhs_85;
                    ctx.C = __tmp_ADD_result_85 < __tmp_ADD_lhs_85;
                    ctx.V = (int)((__tmp_ADD_lhs_85 ^ __tmp_ADD_result_85) & (__tmp_ADD_rhs_85 ^ __tmp_ADD_result_85)) < 0;
                    ctx.R0 = __tmp_ADD_result_85;
                    ctx.R1 = 2;
                    uint __tmp_MOVE_v_86 = 1;
                    ctx.N = (int)__tmp_MOVE_v_86 < 0;
                    ctx.Z = __tmp_MOVE_v_86 == 0;
                    ctx.R2 = __tmp_MOVE_v_86;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404, true);
                    ctx.R14 = 0x020D3689;
                    Recomp.PushActiveCall(0x020D3688);
                    Funcs.FUN_02033404(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3688)) return;
                }
                L50:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 2, true);
                ctx.Z = ctx.R6 == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3696, true);
                    goto L52;
                }
                // Calls FUN_02031B10(R6, 0, 8), the positive counterpart of the -8 call on the
                // other path; a null R6 skips it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 3, true);
                uint __tmp_ADD_lhs_87 = ctx.R6;
                uint __tmp_ADD_rhs_87 = 0;
                uint __tmp_ADD_result_87 = __tmp_ADD_lhs_87 + __tmp_ADD_rhs_87;
                ctx.C = __tmp_ADD_result_87 < __tmp_ADD_lhs_87;
                ctx.V = (int)((__tmp_ADD_lhs_87 ^ __tmp_ADD_result_87) & (__tmp_ADD_rhs_87 ^ __tmp_ADD_result_87)) < 0;
                ctx.R0 = __tmp_ADD_result_87;
                ctx.R1 = 0;
                uint __tmp_MOVE_v_88 = 8;
                ctx.N = (int)__tmp_MOVE_v_88 < 0;
                ctx.Z = __tmp_MOVE_v_88 == 0;
                ctx.R2 = __tmp_MOVE_v_88;
                L51:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 2, true);
                // As with FUN_020187F4, this target is reached with the jump flag set to false.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02031B10, false);
                ctx.R14 = 0x020D3697;
                Recomp.PushActiveCall(0x020D3696);
                Funcs.FUN_02031B10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D3696)) return;
                L52:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 1, true);
                // R1 = 1 records that FUN_020D1BE0(0) already ran at L28, so L53 skips the
                // FUN_020D1BE0(1) call and R1 reaches FUN_020A4490 as 1.
                ctx.R1 = 1;
                L53:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D36B4);
                // R4 is reloaded with the state block, because the middle section reused it for
                // the object pointer. Z from comparing R1 with zero decides the branch.
                ctx.R4 = 0x0227AD78;
                uint __tmp_SUB_lhs_89 = ctx.R1;
                uint __tmp_SUB_rhs_89 = 0;
                uint __tmp_SUB_result_89 = __tmp_SUB_lhs_89 - __tmp_SUB_rhs_89;
                ctx.N = (int)__tmp_SUB_result_89 < 0;
                ctx.Z = __tmp_SUB_result_89 == 0;
                ctx.C = __tmp_SUB_lhs_89 >= __tmp_SUB_rhs_89;
                ctx.V = (int)((__tmp_SUB_lhs_89 ^ __tmp_SUB_rhs_89) & (__tmp_SUB_lhs_89 ^ __tmp_SUB_result_89)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D36A6, true);
                    goto L55;
                }
                // Only the L1 path gets here. FUN_020D1BE0 is called with 1, and R1 is then
                // reloaded with byte +1 of the state block, since R1 is not preserved across
                // calls.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D3680, 1, true) + CPUTiming.FetchCycles(0x020D36A0, 2, true);
                uint __tmp_MOVE_v_90 = 1;
                ctx.N = (int)__tmp_MOVE_v_90 < 0;
                ctx.Z = __tmp_MOVE_v_90 == 0;
                ctx.R0 = __tmp_MOVE_v_90;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1BE0, true);
                ctx.R14 = 0x020D36A5;
                Recomp.PushActiveCall(0x020D36A4);
                Funcs.FUN_020D1BE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D36A4)) return;
                L54:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D36A0, 1, true);
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 1);
                L55:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020D36A0, 3, true);
                // The incoming argument saved at SP+12 in the first block is passed to
                // FUN_020A4490, with R1 set either to 1 or to the byte at +1.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x020D36AD;
                Recomp.PushActiveCall(0x020D36AC);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D36AC)) return;
                L56:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D36A0, 3, true);
                // Every path reaching the return sets R0 to 1.
                uint __tmp_MOVE_v_91 = 1;
                ctx.N = (int)__tmp_MOVE_v_91 < 0;
                ctx.Z = __tmp_MOVE_v_91 == 0;
                ctx.R0 = __tmp_MOVE_v_91;
                // The 24-byte local frame is released first. origSp_0 then addresses the six saved
                // words, which are restored in the order they were pushed, and SP ends 24 bytes
                // higher, back at its entry value.
                ctx.R13 = ctx.R13 + 24;
                uint origSp_0 = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(origSp_0 + 0);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(origSp_0 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(origSp_0 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(origSp_0 + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(origSp_0 + 16);
                // The saved R14 is popped into lr_15 rather than R14, because it serves as the
                // return target, and its bit 0 selects the instruction set below.
                uint lr_15 = NTRModern.ARM9.Memory.Read32(origSp_0 + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(origSp_0, 6, false);
                ctx.R13 = origSp_0 + 24;
                // The return cost uses bit 0 of the popped address as the instruction-set flag, as
                // the indirect calls do.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(lr_15, (lr_15 & 1) != 0);
                // If the popped return address equals the one present at entry, the routine simply
                // returns. Otherwise an address that matches a label in this routine continues
                // there, like a branch within the same frame.
                if ((lr_15 & ~1u) != lr)
                {
                    // Maps a popped address to its label. Addresses not listed fall through to the
                    // range check.
                    switch (lr_15 & ~1u)
                    {
                        case 0x020D3436: goto L1;
                        case 0x020D343A: goto L2;
                        case 0x020D3466: goto L5;
                        case 0x020D346A: goto L6;
                        case 0x020D346C: goto L7;
                        case 0x020D3496: goto L8;
                        case 0x020D34AE: goto L10;
                        case 0x020D34BA: goto L11;
                        case 0x020D34CA: goto L12;
                        case 0x020D34D6: goto L13;
                        case 0x020D34DC: goto L14;
                        case 0x020D34F6: goto L15;
                        case 0x020D3508: goto L17;
                        case 0x020D350C: goto L18;
                        case 0x020D3512: goto L19;
                        case 0x020D351C: goto L20;
                        case 0x020D3530: goto L21;
                        case 0x020D3536: goto L22;
                        case 0x020D3542: goto L23;
                        case 0x020D3548: goto L24;
                        case 0x020D354C: goto L25;
                        case 0x020D3554: goto L26;
                        case 0x020D3556: goto L27;
                        case 0x020D355A: goto L28;
                        case 0x020D3572: goto L30;
                        case 0x020D3578: goto L31;
                        case 0x020D358E: goto L32;
                        case 0x020D359C: goto L33;
                        case 0x020D35BA: goto L36;
                        case 0x020D35D4: goto L39;
                        case 0x020D35D6: goto L40;
                        case 0x020D35EA: goto L41;
                        case 0x020D35FC: goto L42;
                        case 0x020D363C: goto L45;
                        case 0x020D364A: goto L46;
                        case 0x020D3658: goto L47;
                        case 0x020D367A: goto L49;
                        case 0x020D3688: goto L50;
                        case 0x020D3692: goto L51;
                        case 0x020D3696: goto L52;
                        case 0x020D3698: goto L53;
                        case 0x020D36A6: goto L55;
                    }
                    // Unsigned range test: an address from 0x020D340A to 0x020D36E7 that has no
                    // label throws a JumpError. Addresses below 0x020D340A wrap to large values
                    // and fail the test, so they go to IndirectJump, as addresses past the end do.
                    // Example: 0x020D3410 - 0x020D340A = 6, which is below 0x2DE, so it throws.
                    if ((lr_15 & ~1u) - 0x020D340Au < 0x2DE)
                        throw Recomp.JumpError("FUN_020D3408", 0x020D36B0, lr_15);
                    // R14 is read before IndirectJump runs, and TailJump receives it together with
                    // the return address present at entry.
                    uint __tmp_target_41 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_15);
                    Recomp.TailJump(ctx, __tmp_target_41, lr);
                }
                // Bit 0 of the return address is copied into CPSR bit 5, the Thumb state bit, so
                // the caller resumes in the instruction set that address names. All other CPSR bits
                // keep their values.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((lr_15 & 1) << 5), 255);
            }
        }
    }
}
