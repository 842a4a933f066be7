/*
 * Runs a Thumb-mode ARM9 routine against a RecompContext. It clamps the signed input in R1 to
 * 0..0x8EAC, calls FUN_020185E8 once and stores a word it returns at offset 12 of the block R0
 * points to. It then splits the clamped value into a step count at offset 0 and two more words at
 * offsets 4 and 8. Each block adds its fetch, load and branch costs to Scheduler.Cycles, and
 * HandleEvents runs at block heads once the total reaches NextEvent. On the three normal exits,
 * R4–R6 and the return address come back from a 16-byte stack frame, and the return address is
 * either taken as a plain return or routed to a label here or to IndirectJump.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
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
            /// Takes the output block address in R0 and a signed value in R1. R4, R5 and R6 are
            /// pushed on entry and popped on each normal exit, so the caller gets their old values
            /// back, while R0–R3 are clobbered.
            /// </summary>
            public static void FUN_020096C8(RecompContext ctx)
            {
                NoteEntry(0x020096C8);
                var _or = ctx.R14 & 0xfffffffe;  // align return address for return-instruction detection
                // With a resume pending, the first TakePendingResume that accepts its address
                // jumps to the matching label, skipping the prologue and the code before that
                // label. The addresses are the same ones the return-address switches below use.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020096D2)) goto L0;
                    if (TakePendingResume(0x020096DA)) goto L1;
                    if (TakePendingResume(0x020096E2)) goto L2;
                    if (TakePendingResume(0x020096EA)) goto L3;
                    if (TakePendingResume(0x020096F6)) goto L4;
                    if (TakePendingResume(0x020096F8)) goto L5;
                    if (TakePendingResume(0x02009700)) goto L6;
                    if (TakePendingResume(0x02009706)) goto L7;
                    if (TakePendingResume(0x0200970E)) goto L8;
                    if (TakePendingResume(0x02009722)) goto L9;
                    if (TakePendingResume(0x02009726)) goto L10;
                    if (TakePendingResume(0x0200972E)) goto L11;
                    if (TakePendingResume(0x02009730)) goto L12;
                    if (TakePendingResume(0x02009734)) goto L13;
                    if (TakePendingResume(0x0200974A)) goto L14;
                }
                // The entry block's cost is added before NoteBlock and the event check, so
                // HandleEvents already counts it.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096C0, 4, true);
                NoteBlock(ctx, 0x020096C8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020096C8);
                var r13 = ctx.R13;
                var r13_v = (r13) - 0x10;
                // Pushes R4, R5, R6 and R14 lowest address first, in the order the epilogues read
                // them back; the R14 slot is what the epilogues later treat as the return address.
                Memory.Write32(r13_v, ctx.R4); Memory.Write32(r13_v + 4, ctx.R5); Memory.Write32(r13_v + 8, ctx.R6); Memory.Write32(r13_v + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)r13_v, 4, true);
                ctx.R13 = r13 - 0x10;
                // R5 keeps the output block pointer for the rest of the routine, which frees R0
                // for scratch use.
                ctx.R5 = ctx.R0;
                var r1 = ctx.R1;
                // N is taken from R1 itself, so a negative input becomes 0 in the else branch; for
                // example, R1 = 0xFFFFFFF0 gives R4 = 0.
                ctx.N = (r1 & 0x80000000) != 0;
                ctx.R4 = r1;
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020096D2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020096C0, 1, true);
                    ctx.R4 = 0;
                }
                L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096C0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009750);
                // The next compare is signed, and the Z || N != V test is "less or equal", so only
                // values above 0x8EAC are replaced by 0x8EAC.
                ctx.R0 = 0x8eac;
                {
                    var left = ctx.R4;;
                    var right = ctx.R0;;
                    var result = (uint)((long)left - right);
                    ctx.N = (result & 0x80000000) != 0;;;
                    ctx.Z = result == 0;;;
                    ctx.V = (int)(((int)left ^ (int)right) & ((int)left ^ (int)result)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020096DA, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020096C0, 1, true);
                    ctx.R4 = ctx.R0;
                }
                L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096C0, 3, true) + CPUTiming.FetchCycles(0x020096E0, 1, true);
                // The call arguments are R0 = R4 + 6 and R1 = 7; after the call, whatever
                // FUN_020185E8 leaves in R1 is written to offset 12 of the block.
                var r0 = ctx.R4;
                var r3 = 6u;
                var r0_result = (uint)(r0) + (uint)(r3);
                ctx.C = (uint)r0_result < (uint)r0;
                ctx.V = (int)(((uint)r0 ^ (uint)r0_result) & (r3 ^ r0_result)) < 0;
                ctx.R0 = r0_result;;
                var r1_v = 7u;
                ctx.N = (r1_v & 0x80000000) != 0;;;
                ctx.Z = r1_v == 0;;;
                ctx.R1 = r1_v;;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                // R14 is set to the address just past the call with bit 0 set, a Thumb return
                // address, and PushActiveCall/PopActiveCall bracket the call.
                ctx.R14 = 0x020096E3;
                PushActiveCall(0x020096E2);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                // If an unwind is in progress and cannot resume at this call site, the method
                // returns at once with its stack frame still pushed.
                if (IsUnwinding && !TryResumeAt(0x020096E2)) return;
                L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 4, true);
                Memory.Write32(ctx.R5 + 12, ctx.R1) /* str r1, [r5, #12] */;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009754);
                // R1 = 0x16D is the base step, R3 is the step index starting at 0, and R0 = 3 is
                // the mask that picks the longer step.
                ctx.R1 = 0x16d;
                ctx.R3 = 0;
                ctx.R0 = 3;
                L3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 4, true);
                NoteBlock(ctx, 0x020096EA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020096EA);
                ctx.R2 = ctx.R3;
                // R6 keeps R4 from before this step so an overshooting subtraction can be undone.
                ctx.R6 = ctx.R4;
                {
                    // An index with R3 & 3 == 0 uses a step of 0x16E (R1 + 1); any other index
                    // uses 0x16D.
                    var r1_tst = ctx.R2 & ctx.R0;
                    ctx.Z = r1_tst == 0;;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020096F6, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 2, true);
                    ctx.R2 = ctx.R1 + 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020096F8, true);
                    goto L5;
                }
                L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 1, true);
                ctx.R2 = ctx.R1;
                L5: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 2, true);
                // A negative result restores R4 from R6 and leaves the loop with R3 unchanged, so
                // R3 counts only whole steps taken.
                var r4_sub = ctx.R4 - ctx.R2;
                ctx.N = (r4_sub & 0x80000000) != 0;
                ctx.R4 = r4_sub;
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009700, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020096E0, 2, true);
                    ctx.R4 = ctx.R6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009706, true);
                    goto L7;
                }
                L6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 3, true);
                // The unsigned compare ends the loop after 0x63 steps even if R4 could cover
                // another, leaving R3 = 0x63 and R4 possibly above 0x16D.
                ctx.R3 = ctx.R3 + 1;
                var r3_inc = ctx.R3;
                var r3_limit = 0x63u;
                ctx.C = (uint)r3_inc >= r3_limit;;;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020096EA, true);
                    goto L3;
                }
                L7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009754);
                // Signed clamp of the remainder to at most 0x16D. On the early loop exit R4 is
                // already below the step of 0x16D or 0x16E, so only the 0x63-step exit can trigger
                // it.
                ctx.R0 = 0x16d;
                {
                    var left = ctx.R4;;
                    var right = ctx.R0;;
                    var result = (uint)((long)left - right);
                    ctx.N = (result & 0x80000000) != 0;;;
                    ctx.Z = result == 0;;;
                    ctx.V = (int)(((int)left ^ (int)right) & ((int)left ^ (int)result)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200970E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 1, true);
                    ctx.R4 = ctx.R0;
                }
                L8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 4, true);
                ctx.R0 = 3;
                // Offset 0 receives the step count R3; when R3 is not a multiple of 4, the
                // remainder goes straight to the table scan at L12.
                Memory.Write32(ctx.R5, ctx.R3) /* str r3, [r5] */;
                {
                    var r1_tst = ctx.R0 & ctx.R3;
                    ctx.Z = r1_tst == 0;;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009730, true);
                    goto L12;
                }
                // For a multiple-of-4 index there are three signed cases: 60 (0x3C) or more loses
                // 1 and joins the table scan at L11, 31..59 becomes R0 = 2 with 31 subtracted, and
                // below 31 gives R0 = 1 with R4 unchanged.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 2, true);
                {
                    var left = ctx.R4;
                    var right = 0x3cu;
                    var result = left - right;
                    ctx.N = (result & 0x80000000) != 0;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200972E, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 2, true);
                {
                    var left = ctx.R4;
                    var right = 0x1fu;
                    var result = left - right;
                    ctx.N = (result & 0x80000000) != 0;
                    ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009722, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02009700, 1, true) + CPUTiming.FetchCycles(0x02009720, 1, true);
                    ctx.R0 = 1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009726, true);
                    goto L10;
                }
                L9: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009720, 2, true);
                ctx.R0 = 2;
                ctx.R4 = ctx.R4 - 0x1f;
                L10: ;
                // Writes R0 to offset 4 and R4 + 1 to offset 8. Worked example for input 40: the
                // first 0x16E step overshoots, so R3 = 0 and R4 = 40; 40 is below 60 but at least
                // 31, so L9 applies and the block gets 0, 2 and 10 at offsets 0, 4 and 8.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009720, 4, true);
                Memory.Write32(ctx.R5 + 4, ctx.R0) /* str r0, [r5, #4] */;
                {
                    // The flags set by this add are not read before the store and the return.
                    var day = ctx.R4;
                    var one = 1u;
                    var sum = day + one;
                    ctx.N = (sum & 0x80000000) != 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < day;
                    ctx.V = (int)((day ^ sum) & (one ^ sum)) < 0;
                    ctx.R0 = sum;
                }
                Memory.Write32(ctx.R5 + 8, ctx.R0) /* str r0, [r5, #8] */;
                // Epilogue: restores R4–R6 from the frame and reads the saved R14 slot into r3_2
                // rather than into R14, then releases the 16 bytes.
                var r13_2 = ctx.R13;
                var r13_v_2 = (r13_2);
                ctx.R4 = Memory.Read32(r13_v_2);
                ctx.R5 = Memory.Read32(r13_v_2 + 4);
                ctx.R6 = Memory.Read32(r13_v_2 + 8);
                var r3_2 = Memory.Read32(r13_v_2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)r13_v_2, 4, false);
                ctx.R13 = r13_2 + 0x10;
                // The jump cost is charged in Thumb or ARM state according to bit 0 of the popped
                // address.
                Scheduler.Cycles += CPUTiming.JumpCycles(r3_2, (r3_2 & 1) != 0);
                {
                    var _t = r3_2 & ~1u;
                    if (_t != _or) // skip if return instruction
                    {
                        // A popped address that differs from the entry return address but matches
                        // one of this routine's labels continues at that label.
                        switch (_t)
                        {
                            case 0x020096D2: goto L0;
                            case 0x020096DA: goto L1;
                            case 0x020096EA: goto L3;
                            case 0x020096F6: goto L4;
                            case 0x020096F8: goto L5;
                            case 0x02009700: goto L6;
                            case 0x02009706: goto L7;
                            case 0x0200970E: goto L8;
                            case 0x02009722: goto L9;
                            case 0x02009726: goto L10;
                            case 0x0200972E: goto L11;
                            case 0x02009730: goto L12;
                            case 0x02009734: goto L13;
                            case 0x0200974A: goto L14;
                        }
                        // The unsigned subtraction makes this a single range test: any other
                        // address from 0x020096CA up to but not including 0x0200975C raises
                        // JumpError, while lower addresses wrap to large values and fail the test.
                        if (_t - 0x020096CA < 0x92)
                            throw JumpError("FUN_020096C8", 0x0200972C, r3_2);
                        // Addresses outside the routine run through IndirectJump; TailJump then
                        // receives the R14 saved before that call and the entry return address.
                        var r14_saved = ctx.R14;
                        IndirectJump(ctx, r3_2);
                        TailJump(ctx, r14_saved, _or);
                    }
                }   // return instruction
                // The Thumb bit in CPSR is set from bit 0 of the return address, so execution
                // returns in the caller's instruction state.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (r3_2 & 1) << 5, 0xff); return;
                // On a multiple-of-4 index, a remainder of 60 or more is reduced by 1 here before
                // the table scan.
                L11: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009720, 1, true);
                ctx.R4 = ctx.R4 - 1;
                L12: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009720, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009758);
                // R1 is the base of a table of 32-bit words read through Word. R3 starts at index
                // 11, so the scan runs downward from the twelfth entry.
                ctx.R1 = 0x020f9edc;
                ctx.R3 = 0xb;
                L13: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009720, 4, true);
                NoteBlock(ctx, 0x02009734);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009734);
                // The index is scaled by 4 for word entries; if the signed compare finds R4 below
                // the entry, the scan moves to L14 and tries the next lower index.
                ctx.R2 = ctx.R3 << 2;
                ctx.R0 = Word(ctx.R1 + ctx.R2);
                {
                    var left = ctx.R4;;
                    var right = ctx.R0;;
                    var result = (uint)((long)left - right);
                    ctx.N = (result & 0x80000000) != 0;;;
                    ctx.V = (int)(((int)left ^ (int)right) & ((int)left ^ (int)result)) < 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200974A, true);
                }
                else
                {
                    // The first entry, scanning down, that R4 is at or above decides the result:
                    // offset 4 gets index + 1 and offset 8 gets R4 minus that entry plus 1. For
                    // example, with entry 2 equal to 59 and R4 = 70, offset 4 = 3 and offset 8 =
                    // 12.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009720, 2, true) + CPUTiming.FetchCycles(0x02009740, 5, true);
                    ctx.R0 = ctx.R3 + 1;
                    Memory.Write32(ctx.R5 + 4, ctx.R0) /* str r0, [r5, #4] */;
                    // The table word is loaded again because R0 was just overwritten by the value
                    // stored at offset 4.
                    ctx.R0 = Word(ctx.R1 + ctx.R2);
                    ctx.R0 = ctx.R4 - ctx.R0;
                    {
                        var day = ctx.R0;
                        var one = 1u;
                        var sum = day + one;
                        ctx.N = (sum & 0x80000000) != 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < day;
                        ctx.V = (int)((day ^ sum) & (one ^ sum)) < 0;
                        ctx.R0 = sum;
                    }
                    Memory.Write32(ctx.R5 + 8, ctx.R0) /* str r0, [r5, #8] */;
                    // Same epilogue and return-address routing as the L10 exit, except that
                    // JumpError reports this exit's own address.
                    var r13_3 = ctx.R13;
                    var r13_v_3 = (r13_3);
                    ctx.R4 = Memory.Read32(r13_v_3);
                    ctx.R5 = Memory.Read32(r13_v_3 + 4);
                    ctx.R6 = Memory.Read32(r13_v_3 + 8);
                    var r3_3 = Memory.Read32(r13_v_3 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)r13_v_3, 4, false);
                    ctx.R13 = r13_3 + 0x10;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r3_3, (r3_3 & 1) != 0);
                    {
                        var _t = r3_3 & ~1u;
                        if (_t != _or) // skip if return instruction
                        {
                            switch (_t)
                            {
                                case 0x020096D2: goto L0;
                                case 0x020096DA: goto L1;
                                case 0x020096EA: goto L3;
                                case 0x020096F6: goto L4;
                                case 0x020096F8: goto L5;
                                case 0x02009700: goto L6;
                                case 0x02009706: goto L7;
                                case 0x0200970E: goto L8;
                                case 0x02009722: goto L9;
                                case 0x02009726: goto L10;
                                case 0x0200972E: goto L11;
                                case 0x02009730: goto L12;
                                case 0x02009734: goto L13;
                                case 0x0200974A: goto L14;
                            }
                            if (_t - 0x020096CA < 0x92)
                                throw JumpError("FUN_020096C8", 0x02009748, r3_3);
                            var r14_saved = ctx.R14;
                            IndirectJump(ctx, r3_3);
                            TailJump(ctx, r14_saved, _or);
                        }
                    }   // return instruction
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (r3_3 & 1) << 5, 0xff); return;
                }
                // Decrements the index and keeps scanning while it stays non-negative; if index 0
                // also fails, the method pops its frame and returns with only offsets 0 and 12
                // written.
                L14: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02009740, 2, true);
                {
                    var left = ctx.R3;;
                    var right = 1;;
                    var result = (uint)((long)left - right);
                    ctx.N = (result & 0x80000000) != 0;;;
                    ctx.Z = result == 0;;;
                    ctx.C = (uint)left >= (uint)right;;;
                    ctx.V = (int)(((int)left ^ (int)right) & ((int)left ^ (int)result)) < 0;
                    ctx.R3 = result;;;
                }
                if (!ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02009734, true);
                    goto L13;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009740, 1, true);
                // Epilogue for the scan that ran out of entries, restoring registers and reading
                // the return address exactly as the other exits do.
                var r13_4 = ctx.R13;
                var r13_v_4 = (r13_4);
                ctx.R4 = Memory.Read32(r13_v_4);
                ctx.R5 = Memory.Read32(r13_v_4 + 4);
                ctx.R6 = Memory.Read32(r13_v_4 + 8);
                var r3_4 = Memory.Read32(r13_v_4 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)r13_v_4, 4, false);
                ctx.R13 = r13_4 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3_4, (r3_4 & 1) != 0);
                {
                    var _t = r3_4 & ~1u;
                    if (_t != _or) // skip if return instruction
                    {
                        switch (_t)
                        {
                            case 0x020096D2: goto L0;
                            case 0x020096DA: goto L1;
                            case 0x020096EA: goto L3;
                            case 0x020096F6: goto L4;
                            case 0x020096F8: goto L5;
                            case 0x02009700: goto L6;
                            case 0x02009706: goto L7;
                            case 0x0200970E: goto L8;
                            case 0x02009722: goto L9;
                            case 0x02009726: goto L10;
                            case 0x0200972E: goto L11;
                            case 0x02009730: goto L12;
                            case 0x02009734: goto L13;
                            case 0x0200974A: goto L14;
                        }
                        if (_t - 0x020096CA < 0x92)
                            throw JumpError("FUN_020096C8", 0x0200974E, r3_4);
                        var r14_saved = ctx.R14;
                        IndirectJump(ctx, r3_4);
                        TailJump(ctx, r14_saved, _or);
                    }
                }   // return instruction
                // Copies bit 0 of the popped address into the CPSR Thumb bit as the method ends,
                // like the other two exits.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (r3_4 & 1) << 5, 0xff);
            }
        }
    }
}
