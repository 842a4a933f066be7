/*
 * Two Thumb routines run as C# over a RecompContext register file, with emulated memory reached
 * through Memory and Loads and time counted in Scheduler.Cycles. FUN_020088D4 takes an array
 * pointer in r0, a count in r1, values in r2 and r3, and a fifth word on the caller's stack. Its
 * work sits between calls to FUN_02004984 and FUN_02004998. If the word at offset 0x2C of the
 * block at 0x02115CBC is nonzero it returns 1 at once. Otherwise it sets that word to 1, stores
 * r2, r3 and the fifth word at offsets 0x38, 0x30 and 0x34, passes each array word to FUN_02008BE0
 * and returns 0. FUN_02008924 retries it until it returns 0, then waits on a stack word whose
 * address it passed in.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x020088D4
        public static void FUN_020088D4(RecompContext ctx)
        {
            {
                // This runs on every entry, including a resumed one, because it comes before the
                // resume dispatch.
                Recomp.NoteEntry(0x020088D4);
                // This is the caller's LR with the Thumb bit cleared. Each exit compares the
                // popped PC with it to tell a plain return from any other jump. For example, an LR
                // of 0x02008943 gives 0x02008942.
                uint thumb_returnLR = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, each call-return address below is offered to
                // TakePendingResume in turn. The first one it accepts jumps straight to the
                // matching label, which skips the prologue and every step before that label.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020088E2)) goto resume_from_0x020088E2; // Label: __0x020088E2
                    if (Recomp.TakePendingResume(0x020088F0)) goto resume_from_0x020088F0; // Label: __0x020088F0
                    if (Recomp.TakePendingResume(0x020088F4)) goto resume_from_0x020088F4; // Label: __0x020088F4
                    if (Recomp.TakePendingResume(0x02008906)) goto resume_from_0x02008906; // Label: __0x02008906
                    if (Recomp.TakePendingResume(0x0200890E)) goto resume_from_0x0200890E; // Label: __0x0200890E
                    if (Recomp.TakePendingResume(0x02008914)) goto resume_from_0x02008914; // Label: __0x02008914
                    if (Recomp.TakePendingResume(0x0200891A)) goto resume_from_0x0200891A; // Label: __0x0200891A
                }

                // push {r3-r7, lr}
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020088C0, 6, true) + CPUTiming.FetchCycles(0x020088E0, 1, true);

                // This is a block start. If the cycles charged so far have reached
                // Scheduler.NextEvent, HandleEvents runs before any of the block's work.
                Recomp.NoteBlock(ctx, 0x020088D4);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020088D4); }
                // The frame is 24 bytes: r3, r4, r5, r6, r7 and LR are written upward from R13 -
                // 24, so r3 sits at the new SP and LR at SP + 20. For example, R13 = 0x02300000
                // puts r3 at 0x022FFFE8 and LR at 0x022FFFFC.
                uint __cap_start_0x020088D4 = ctx.R13;
                uint __spWalk_0x020088D4 = __cap_start_0x020088D4 - 24;
                Memory.Write32(__spWalk_0x020088D4, ctx.R3); __spWalk_0x020088D4 += 4;
                Memory.Write32(__spWalk_0x020088D4, ctx.R4); __spWalk_0x020088D4 += 4;
                Memory.Write32(__spWalk_0x020088D4, ctx.R5); __spWalk_0x020088D4 += 4;
                Memory.Write32(__spWalk_0x020088D4, ctx.R6); __spWalk_0x020088D4 += 4;
                Memory.Write32(__spWalk_0x020088D4, ctx.R7); __spWalk_0x020088D4 += 4;
                Memory.Write32(__spWalk_0x020088D4, ctx.R14); __spWalk_0x020088D4 += 4;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__cap_start_0x020088D4 - 24, 6, true);
                // SP is lowered only after all six stores, which matches a push with writeback.
                ctx.R13 = __cap_start_0x020088D4 - 24;

                // mov r6, r0
                ctx.R6 = ctx.R0;

                // mov r5, r1
                ctx.R5 = ctx.R1;

                // mov r4, r2
                ctx.R4 = ctx.R2;

                // adds r7, r3, #0
                {
                    // This copies r3 into r7 and also sets flags. With a zero second operand, C
                    // and V always come out false, and N and Z simply follow r3.
                    uint _op1_0x020088D4 = ctx.R3, _op2_0x020088D4 = 0;
                    uint _res_0x020088D4 = (uint)((ulong)_op1_0x020088D4 + _op2_0x020088D4);
                    ctx.N = (int)_res_0x020088D4 < 0;
                    ctx.Z = _res_0x020088D4 == 0;
                    ctx.C = _res_0x020088D4 < _op1_0x020088D4;
                    ctx.V = (int)((_op1_0x020088D4 ^ _res_0x020088D4) & (_op2_0x020088D4 ^ _res_0x020088D4)) < 0;
                    ctx.R7 = _res_0x020088D4;
                }

                // blx FUN_02004984
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
                // LR gets the return address 0x020088E2 with bit 0 set, so the callee returns into
                // Thumb state. Every call below sets LR the same way, to its return address plus
                // one.
                ctx.R14 = 0x020088E3;
                // PushActiveCall and PopActiveCall bracket the call with its return address. If
                // IsUnwinding is set afterwards, TryResumeAt decides between carrying on at the
                // label below and returning from this function at once.
                Recomp.PushActiveCall(0x020088E2);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020088E2)) return;
                }
                // This label is reached either by the call returning normally or by the
                // pending-resume dispatch at entry.
                resume_from_0x020088E2: // Label: __0x020088E2

                // ldr r1, [pc, #0x38]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020088E0, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008920);
                // The literal word at 0x02008920 is folded into a constant here, and only the cost
                // of reading it is charged. r1 keeps this block base into the 0x020088F4 path,
                // because the beq branch does not touch r1.
                ctx.R1 = 0x02115CBC;

                // str r0, [sp, #0]
                Memory.Write32(ctx.R13, ctx.R0);

                // ldr r2, [r1, #0x2C]
                ctx.R2 = Loads.Word((ctx.R1 + 0x2C));

                // cmp r2, #0
                {
                    // The result of FUN_02004984 was just written over the saved-r3 slot at [sp].
                    // It therefore survives the calls below, both exits pass it to FUN_02004998,
                    // and the pops later load it into r3. This compare tests the flag word at
                    // 0x02115CBC + 0x2C against zero.
                    uint _cmp_op1_0x020088D4 = ctx.R2;
                    uint _cmp_op2_0x020088D4 = 0;
                    uint _cmp_res_0x020088D4 = (uint)((ulong)_cmp_op1_0x020088D4 - _cmp_op2_0x020088D4);
                    ctx.N = (int)_cmp_res_0x020088D4 < 0;
                    ctx.Z = _cmp_res_0x020088D4 == 0;
                    ctx.C = _cmp_op1_0x020088D4 >= _cmp_op2_0x020088D4;
                    ctx.V = (int)((_cmp_op1_0x020088D4 ^ _cmp_op2_0x020088D4) & (_cmp_op1_0x020088D4 ^ _cmp_res_0x020088D4)) < 0;
                }

                // beq 0x020088F4
                if (ctx.Z)
                {
                    // A flag word of zero sends control to 0x020088F4, which claims the block and
                    // does the work.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020088F4, true);
                    goto resume_from_0x020088F4;
                }

                // blx FUN_02004998
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020088E0, 2, true);
                // The flag word is already set. r0 still holds FUN_02004984's result, which goes
                // straight to FUN_02004998, and the function returns 1 without writing to the
                // block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x020088F1;
                Recomp.PushActiveCall(0x020088F0);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x020088F0)) return;
                }
                resume_from_0x020088F0: // Label: __0x020088F0

                // mov r0, #1
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020088E0, 2, true);
                {
                    // In Thumb, mov with an immediate sets N and Z only. C and V keep whatever
                    // values the call left.
                    uint _res_0x020088D4 = 1;
                    ctx.N = (int)_res_0x020088D4 < 0;
                    ctx.Z = _res_0x020088D4 == 0;
                    ctx.R0 = _res_0x020088D4;
                }

                // pop {r3-r7, pc}
                uint __cap_end_0x020088D4 = ctx.R13;
                // The six words are read back from SP upward: r3 gets the slot holding
                // FUN_02004984's result, r4 to r7 get their saved values, and the saved LR becomes
                // the branch target. SP then rises by 24.
                uint __spWalk2_0x020088D4 = __cap_end_0x020088D4;
                ctx.R3 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                ctx.R4 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                ctx.R5 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                ctx.R6 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                ctx.R7 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                uint __target_0x020088D4 = Memory.Read32(__spWalk2_0x020088D4); __spWalk2_0x020088D4 += 4;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__cap_end_0x020088D4, 6, false);
                ctx.R13 = __cap_end_0x020088D4 + 24;
                // tail jump
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target_0x020088D4, (__target_0x020088D4 & 1) != 0);
                // A popped PC equal to the incoming LR, ignoring bit 0, is a plain return. Any
                // other value is routed by the switch below.
                if ((__target_0x020088D4 & 0xFFFFFFFE) != thumb_returnLR)
                {
                    switch (__target_0x020088D4 & 0xFFFFFFFE)
                    {
                        // Only the three branch targets are listed here. A call-return address
                        // such as 0x020088E2 falls to the default case and throws.
                        case 0x020088F4:
                            goto resume_from_0x020088F4;
                        case 0x02008906:
                            goto resume_from_0x02008906;
                        case 0x02008914:
                            goto resume_from_0x02008914;
                        default:
                            // A target inside 0x020088D6 to 0x02008923 that is not a listed label
                            // throws JumpError, naming the pop at 0x020088F2. The entry address
                            // 0x020088D4 lies below this range, so a popped 0x020088D5 is run
                            // through IndirectJump instead.
                            if ((__target_0x020088D4 & 0xFFFFFFFE) >= 0x020088D6 && (__target_0x020088D4 & 0xFFFFFFFE) <= 0x02008923)
                            {
                                throw Recomp.JumpError("FUN_020088D4", 0x020088F2, __target_0x020088D4);
                            }

                            // R14 is captured before IndirectJump, so TailJump receives both that
                            // value and the original return address.
                            uint __rec_return = ctx.R14;
                            Recomp.IndirectJump(ctx, __target_0x020088D4);
                            Recomp.TailJump(ctx, __rec_return, thumb_returnLR);
                            break;
                    }
                }

                // CPSR bit 5 is the Thumb state bit and is set from bit 0 of the return address;
                // 0x02008943, for example, leaves it set.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (__target_0x020088D4 & 1) << 5, 0xFF);
                // This ends the first exit. The code below is reached only through its labels.
                return;

                // Control arrives here by the beq, by a jump from either exit's switch, or by
                // resume.
                resume_from_0x020088F4: // Label: __0x020088F4

                // mov r0, #1
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020088E0, 6, true) + CPUTiming.FetchCycles(0x02008900, 3, true);
                // This claims the block by writing 1 to its flag word, then stores the incoming r2
                // (now r4) at +0x38, the incoming r3 (now r7) at +0x30 and the fifth argument at
                // +0x34. [sp + 0x18] is the first word above this 24-byte frame, which is the word
                // the caller left at its own SP.
                ctx.R0 = 1;

                // str r0, [r1, #0x2C]
                Memory.Write32(ctx.R1 + 0x2C, ctx.R0);

                // str r4, [r1, #0x38]
                Memory.Write32(ctx.R1 + 0x38, ctx.R4);

                // ldr r0, [sp, #0x18]
                ctx.R0 = Loads.Word((ctx.R13) + 0x18);

                // str r7, [r1, #0x30]
                Memory.Write32(ctx.R1 + 0x30, ctx.R7);

                // mov r4, #0
                ctx.R4 = 0;

                // str r0, [r1, #0x34]
                Memory.Write32(ctx.R1 + 0x34, ctx.R0);

                // cmp r5, #0
                {
                    // The count in r5 is tested as a signed value after the index r4 was zeroed.
                    // ble skips the loop when r5 is 0 or has bit 31 set; for example, 0xFFFFFFFF
                    // counts as -1.
                    uint _cmp_op1_0x020088D4 = ctx.R5;
                    uint _cmp_op2_0x020088D4 = 0;
                    uint _cmp_res_0x020088D4 = (uint)((ulong)_cmp_op1_0x020088D4 - _cmp_op2_0x020088D4);
                    ctx.N = (int)_cmp_res_0x020088D4 < 0;
                    ctx.Z = _cmp_res_0x020088D4 == 0;
                    ctx.C = _cmp_op1_0x020088D4 >= _cmp_op2_0x020088D4;
                    ctx.V = (int)((_cmp_op1_0x020088D4 ^ _cmp_op2_0x020088D4) & (_cmp_op1_0x020088D4 ^ _cmp_res_0x020088D4)) < 0;
                }

                // ble 0x02008914
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008914, true);
                    goto resume_from_0x02008914;
                }

                // This is the loop head. Each pass starts a block, so pending events are handled
                // once per array element.
                resume_from_0x02008906: // Label: __0x02008906

                // lsl r0, r4, #2
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008900, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02008906);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02008906); }
                // The index is multiplied by four to make a byte offset: r4 = 3 gives 12, so the
                // load reads the fourth word of the array at r6. C gets bit 30 of r4, the last bit
                // shifted out. V is left unchanged.
                uint __res_0x020088D4 = ctx.R4;
                __res_0x020088D4 <<= 2;
                ctx.N = (int)(__res_0x020088D4) < 0;
                ctx.Z = (__res_0x020088D4) == 0;
                ctx.C = (ctx.R4 & 0x40000000) != 0;
                ctx.R0 = __res_0x020088D4;

                // ldr r0, [r6, r0]
                ctx.R0 = Loads.Word((ctx.R6 + ctx.R0));

                // bl FUN_02008BE0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008BE0, true);
                // Each array word is passed in r0 to FUN_02008BE0. The loop depends on that call
                // leaving r4, r5 and r6 as they were, as the ARM calling convention requires.
                ctx.R14 = 0x0200890F;
                Recomp.PushActiveCall(0x0200890E);
                Funcs.FUN_02008BE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200890E)) return;
                }
                resume_from_0x0200890E: // Label: __0x0200890E

                // add r4, #1
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008900, 3, true);
                ctx.R4 = ctx.R4 + 1;

                // cmp r4, r5
                {
                    // This is a signed compare of the index with the count. With r5 = 2, the calls
                    // run for r4 = 0 and r4 = 1, and r4 = 2 falls through.
                    uint _cmp_op1_0x020088D4 = ctx.R4;
                    uint _cmp_op2_0x020088D4 = ctx.R5;
                    uint _cmp_res_0x020088D4 = (uint)((ulong)_cmp_op1_0x020088D4 - _cmp_op2_0x020088D4);
                    ctx.N = (int)_cmp_res_0x020088D4 < 0;
                    ctx.Z = _cmp_res_0x020088D4 == 0;
                    ctx.C = _cmp_op1_0x020088D4 >= _cmp_op2_0x020088D4;
                    ctx.V = (int)((_cmp_op1_0x020088D4 ^ _cmp_op2_0x020088D4) & (_cmp_op1_0x020088D4 ^ _cmp_res_0x020088D4)) < 0;
                }

                // blt 0x02008906
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008906, true);
                    goto resume_from_0x02008906;
                }

                // Control reaches this point after the loop or when the loop is skipped. It
                // reloads FUN_02004984's result from [sp] and hands it to FUN_02004998, as the
                // other exit does.
                resume_from_0x02008914: // Label: __0x02008914
                // ldr r0, [sp, #0]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008900, 3, true);
                ctx.R0 = Loads.Word(ctx.R13);

                // blx FUN_02004998
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
                ctx.R14 = 0x0200891B;
                Recomp.PushActiveCall(0x0200891A);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200891A)) return;
                }
                resume_from_0x0200891A: // Label: __0x0200891A

                // mov r0, #0
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008900, 2, true);
                {
                    // After the work is done the function returns 0, in contrast to the 1 returned
                    // when the flag word was already set.
                    uint _res_0x020088D4 = 0;
                    ctx.N = (int)_res_0x020088D4 < 0;
                    ctx.Z = _res_0x020088D4 == 0;
                    ctx.R0 = _res_0x020088D4;
                }

                // pop {r3-r7, pc}
                uint __cap_end2_0x020088D4 = ctx.R13;
                // This is the same pop as the first exit, so r3 again receives FUN_02004984's
                // result.
                uint __spWalk3_0x020088D4 = __cap_end2_0x020088D4;
                ctx.R3 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                ctx.R4 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                ctx.R5 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                ctx.R6 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                ctx.R7 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                uint __target2_0x020088D4 = Memory.Read32(__spWalk3_0x020088D4); __spWalk3_0x020088D4 += 4;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__cap_end2_0x020088D4, 6, false);
                ctx.R13 = __cap_end2_0x020088D4 + 24;
                // tail jump
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target2_0x020088D4, (__target2_0x020088D4 & 1) != 0);
                // Routing works as on the first exit, except that a stray in-range target throws
                // JumpError naming the pop at 0x0200891C.
                if ((__target2_0x020088D4 & 0xFFFFFFFE) != thumb_returnLR)
                {
                    switch (__target2_0x020088D4 & 0xFFFFFFFE)
                    {
                        case 0x020088F4:
                            goto resume_from_0x020088F4;
                        case 0x02008906:
                            goto resume_from_0x02008906;
                        case 0x02008914:
                            goto resume_from_0x02008914;
                        default:
                            if ((__target2_0x020088D4 & 0xFFFFFFFE) >= 0x020088D6 && (__target2_0x020088D4 & 0xFFFFFFFE) <= 0x02008923)
                            {
                                throw Recomp.JumpError("FUN_020088D4", 0x0200891C, __target2_0x020088D4);
                            }

                            uint __rec_return = ctx.R14;
                            Recomp.IndirectJump(ctx, __target2_0x020088D4);
                            Recomp.TailJump(ctx, __rec_return, thumb_returnLR);
                            break;
                    }
                }

                // This sets the Thumb bit from the popped PC and falls out of the method, whether
                // the exit was a plain return or went through TailJump.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (__target2_0x020088D4 & 1) << 5, 0xFF);
            }
        }

        // 0x02008924
        public static void FUN_02008924(RecompContext ctx)
        {
            {
                // This also runs before the resume dispatch, so it runs on resumed entries too.
                Recomp.NoteEntry(0x02008924);
                uint thumb_returnLR = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    // There are eleven resume points: five call-return labels and six
                    // branch-target labels, all checked in address order.
                    if (Recomp.TakePendingResume(0x02008930)) goto resume_from_0x02008930; // Label: __0x02008930
                    if (Recomp.TakePendingResume(0x02008942)) goto resume_from_0x02008942; // Label: __0x02008942
                    if (Recomp.TakePendingResume(0x02008946)) goto resume_from_0x02008946; // Label: __0x02008946
                    if (Recomp.TakePendingResume(0x0200894C)) goto resume_from_0x0200894C; // Label: __0x0200894C
                    if (Recomp.TakePendingResume(0x0200895C)) goto resume_from_0x0200895C; // Label: __0x0200895C
                    if (Recomp.TakePendingResume(0x02008960)) goto resume_from_0x02008960; // Label: __0x02008960
                    if (Recomp.TakePendingResume(0x02008966)) goto resume_from_0x02008966; // Label: __0x02008966
                    if (Recomp.TakePendingResume(0x0200896C)) goto resume_from_0x0200896C; // Label: __0x0200896C
                    if (Recomp.TakePendingResume(0x02008972)) goto resume_from_0x02008972; // Label: __0x02008972
                    if (Recomp.TakePendingResume(0x0200897E)) goto resume_from_0x0200897E; // Label: __0x0200897E
                    if (Recomp.TakePendingResume(0x02008980)) goto resume_from_0x02008980; // Label: __0x02008980
                }

                // push {r3-r7, lr}
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008920, 6, true);

                Recomp.NoteBlock(ctx, 0x02008924);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02008924); }
                // This is the same 24-byte push as FUN_020088D4, followed by 8 more bytes. After
                // sub sp, [sp] holds the word FUN_020088D4 reads as its fifth argument, [sp + 4]
                // is the status slot, and the saved LR is at sp + 28.
                uint __cap_start_0x02008924 = ctx.R13;
                uint __spWalk_0x02008924 = __cap_start_0x02008924 - 24;
                Memory.Write32(__spWalk_0x02008924, ctx.R3); __spWalk_0x02008924 += 4;
                Memory.Write32(__spWalk_0x02008924, ctx.R4); __spWalk_0x02008924 += 4;
                Memory.Write32(__spWalk_0x02008924, ctx.R5); __spWalk_0x02008924 += 4;
                Memory.Write32(__spWalk_0x02008924, ctx.R6); __spWalk_0x02008924 += 4;
                Memory.Write32(__spWalk_0x02008924, ctx.R7); __spWalk_0x02008924 += 4;
                Memory.Write32(__spWalk_0x02008924, ctx.R14); __spWalk_0x02008924 += 4;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__cap_start_0x02008924 - 24, 6, true);
                ctx.R13 = __cap_start_0x02008924 - 24;
                // sub sp, #8
                ctx.R13 = ctx.R13 - 8;

                // ldr r6, [pc, #0x5c]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008984);
                // Both constants are literal-pool words folded in, with only their read cost
                // charged. r6 is the argument to FUN_02004A00 at every wait step, and r7 is the
                // marker preset into the slot. Both sit in registers that survive calls.
                ctx.R6 = 335139;

                // ldr r7, [pc, #0x5c]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02008988);
                ctx.R7 = 0xFFFF0000;

                // mov r5, r0
                ctx.R5 = ctx.R0;

                // mov r4, r1
                ctx.R4 = ctx.R1;

                // This is the head of a full try. Each pass here presets the slot again.
                resume_from_0x02008930: // Label: __0x02008930
                // str r7, [sp, #4]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008920, 8, true) + CPUTiming.FetchCycles(0x02008940, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02008930);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02008930); }
                // This presets the slot at sp + 4 to 0xFFFF0000 and then stores the slot's address
                // at [sp]. FUN_020088D4 reads that address at its own sp + 0x18 and keeps it at
                // offset 0x34 of its block.
                Memory.Write32(ctx.R13 + 4, ctx.R7);

                // add r0, sp, #4
                ctx.R0 = ctx.R13 + 4;

                // str r0, [sp, #0]
                Memory.Write32(ctx.R13, ctx.R0);

                // ldr r3, [pc, #0x4c]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200898C);
                // This value is passed as r3, and FUN_020088D4 stores it at offset 0x30. r2 = 0
                // set just below ends up at offset 0x38.
                ctx.R3 = 0x020087D1;

                // mov r0, r5
                ctx.R0 = ctx.R5;

                // adds r1, r4, #0
                {
                    // Here adds updates only C and V, and with a zero operand both always come out
                    // false. N and Z are set by the mov r2, #0 that follows.
                    uint _op1_0x02008924 = ctx.R4, _op2_0x02008924 = 0;
                    uint _res_0x02008924 = (uint)((ulong)_op1_0x02008924 + _op2_0x02008924);
                    ctx.C = _res_0x02008924 < _op1_0x02008924;
                    ctx.V = (int)((_op1_0x02008924 ^ _res_0x02008924) & (_op2_0x02008924 ^ _res_0x02008924)) < 0;
                    ctx.R1 = _res_0x02008924;
                }

                // mov r2, #0
                {
                    uint _res_0x02008924 = 0;
                    ctx.N = (int)_res_0x02008924 < 0;
                    ctx.Z = _res_0x02008924 == 0;
                    ctx.R2 = _res_0x02008924;
                }

                // bl FUN_020088D4
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020088D4, true);
                // The call receives r0 = the incoming array and r1 = the incoming count. It
                // returns 0 when it did the work and 1 when its block's flag word was already set.
                ctx.R14 = 0x02008943;
                Recomp.PushActiveCall(0x02008942);
                Funcs.FUN_020088D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x02008942)) return;
                }
                resume_from_0x02008942: // Label: __0x02008942

                // cmp r0, #0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008940, 2, true);
                {
                    // Only Z is computed for this compare, since the beq that follows reads
                    // nothing else.
                    uint _cmp_res_0x02008924 = ctx.R0;
                    ctx.Z = _cmp_res_0x02008924 == 0;
                }

                // beq 0x02008960
                if (ctx.Z)
                {
                    // Success on the first try skips the retry loop and goes straight to the wait
                    // on the slot.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008960, true);
                    goto resume_from_0x02008960;
                }

                // The block is busy, so the code calls FUN_02004A00 with 335139 and retries
                // FUN_020088D4 with the same arguments, repeating while it returns nonzero. These
                // retries do not preset the slot again.
                resume_from_0x02008946: // Label: __0x02008946
                // adds r0, r6, #0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008940, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02008946);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02008946); }
                {
                    uint _op1_0x02008924 = ctx.R6, _op2_0x02008924 = 0;
                    uint _res_0x02008924 = (uint)((ulong)_op1_0x02008924 + _op2_0x02008924);
                    ctx.N = (int)_res_0x02008924 < 0;
                    ctx.Z = _res_0x02008924 == 0;
                    ctx.C = _res_0x02008924 < _op1_0x02008924;
                    ctx.V = (int)((_op1_0x02008924 ^ _res_0x02008924) & (_op2_0x02008924 ^ _res_0x02008924)) < 0;
                    ctx.R0 = _res_0x02008924;
                }

                // bl FUN_02004A00
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
                ctx.R14 = 0x0200894D;
                Recomp.PushActiveCall(0x0200894C);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200894C)) return;
                }
                resume_from_0x0200894C: // Label: __0x0200894C

                // add r0, sp, #4
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008940, 8, true);
                // The argument registers are rebuilt because r0 to r3 are not preserved across
                // calls. Only r4 to r7 carry over from before FUN_02004A00.
                ctx.R0 = ctx.R13 + 4;

                // str r0, [sp, #0]
                Memory.Write32(ctx.R13, ctx.R0);

                // ldr r3, [pc, #0x38]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200898C);
                ctx.R3 = 0x020087D1;

                // mov r0, r5
                ctx.R0 = ctx.R5;

                // adds r1, r4, #0
                {
                    uint _op1_0x02008924 = ctx.R4, _op2_0x02008924 = 0;
                    uint _res_0x02008924 = (uint)((ulong)_op1_0x02008924 + _op2_0x02008924);
                    ctx.C = _res_0x02008924 < _op1_0x02008924;
                    ctx.V = (int)((_op1_0x02008924 ^ _res_0x02008924) & (_op2_0x02008924 ^ _res_0x02008924)) < 0;
                    ctx.R1 = _res_0x02008924;
                }

                // mov r2, #0
                {
                    uint _res_0x02008924 = 0;
                    ctx.N = (int)_res_0x02008924 < 0;
                    ctx.Z = _res_0x02008924 == 0;
                    ctx.R2 = _res_0x02008924;
                }

                // bl FUN_020088D4
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020088D4, true);
                ctx.R14 = 0x0200895D;
                Recomp.PushActiveCall(0x0200895C);
                Funcs.FUN_020088D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200895C)) return;
                }
                resume_from_0x0200895C: // Label: __0x0200895C

                // cmp r0, #0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008940, 2, true);
                {
                    // Only Z is computed here as well. A nonzero result loops back to 0x02008946
                    // for another FUN_02004A00 call and retry.
                    uint _cmp_res_0x02008924 = ctx.R0;
                    ctx.Z = _cmp_res_0x02008924 == 0;
                }

                // bne 0x02008946
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008946, true);
                    goto resume_from_0x02008946;
                }

                // This waits while the slot still holds 0xFFFF0000, calling FUN_02004A00 once per
                // check. This function never writes the slot during the wait.
                resume_from_0x02008960: // Label: __0x02008960
                // ldr r0, [sp, #4]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);

                // cmp r0, r7
                {
                    // Only Z is computed for this compare. A plain 32-bit subtraction gives 0
                    // exactly when the slot equals the marker.
                    uint _cmp_res_0x02008924 = ctx.R0 - ctx.R7;
                    ctx.Z = _cmp_res_0x02008924 == 0;
                }

                // bne 0x02008972
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008972, true);
                    goto resume_from_0x02008972;
                }

                resume_from_0x02008966: // Label: __0x02008966
                // adds r0, r6, #0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 3, true);
                // Each wait step starts a block, so events are handled between checks of the slot.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02008966);
                if (NTRModern.ARM9.Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02008966); }
                {
                    uint _op1_0x02008924 = ctx.R6, _op2_0x02008924 = 0;
                    uint _res_0x02008924 = (uint)((ulong)_op1_0x02008924 + _op2_0x02008924);
                    ctx.N = (int)_res_0x02008924 < 0;
                    ctx.Z = _res_0x02008924 == 0;
                    ctx.C = _res_0x02008924 < _op1_0x02008924;
                    ctx.V = (int)((_op1_0x02008924 ^ _res_0x02008924) & (_op2_0x02008924 ^ _res_0x02008924)) < 0;
                    ctx.R0 = _res_0x02008924;
                }

                // bl FUN_02004A00
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
                ctx.R14 = 0x0200896D;
                Recomp.PushActiveCall(0x0200896C);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200896C)) return;
                }
                resume_from_0x0200896C: // Label: __0x0200896C

                // ldr r0, [sp, #4]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);

                // cmp r0, r7
                {
                    uint _cmp_res_0x02008924 = ctx.R0 - ctx.R7;
                    ctx.Z = _cmp_res_0x02008924 == 0;
                }

                // beq 0x02008966
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008966, true);
                    goto resume_from_0x02008966;
                }

                // The slot no longer holds the marker. A value of zero ends the function with r0 =
                // 0. Any other value leads to one more FUN_02004A00 call and a full restart at
                // 0x02008930, where the slot is preset again.
                resume_from_0x02008972: // Label: __0x02008972
                // ldr r0, [sp, #4]
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 4);

                // cmp r0, #0
                {
                    uint _cmp_op1_0x02008924 = ctx.R0;
                    uint _cmp_op2_0x02008924 = 0;
                    uint _cmp_res_0x02008924 = (uint)((ulong)_cmp_op1_0x02008924 - _cmp_op2_0x02008924);
                    ctx.N = (int)_cmp_res_0x02008924 < 0;
                    ctx.Z = _cmp_res_0x02008924 == 0;
                    ctx.C = _cmp_op1_0x02008924 >= _cmp_op2_0x02008924;
                    ctx.V = (int)((_cmp_op1_0x02008924 ^ _cmp_op2_0x02008924) & (_cmp_op1_0x02008924 ^ _cmp_res_0x02008924)) < 0;
                }

                // beq 0x02008980
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008980, true);
                    goto resume_from_0x02008980;
                }

                // adds r0, r6, #0
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 3, true);
                {
                    uint _op1_0x02008924 = ctx.R6, _op2_0x02008924 = 0;
                    uint _res_0x02008924 = (uint)((ulong)_op1_0x02008924 + _op2_0x02008924);
                    ctx.N = (int)_res_0x02008924 < 0;
                    ctx.Z = _res_0x02008924 == 0;
                    ctx.C = _res_0x02008924 < _op1_0x02008924;
                    ctx.V = (int)((_op1_0x02008924 ^ _res_0x02008924) & (_op2_0x02008924 ^ _res_0x02008924)) < 0;
                    ctx.R0 = _res_0x02008924;
                }

                // bl FUN_02004A00
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02004A00, true);
                // This is the last FUN_02004A00 call before the restart. r5 and r4 still hold the
                // array and count for the next try.
                ctx.R14 = 0x0200897F;
                Recomp.PushActiveCall(0x0200897E);
                Funcs.FUN_02004A00(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(0x0200897E)) return;
                }
                resume_from_0x0200897E: // Label: __0x0200897E

                // b 0x02008930
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x02008960, 1, true);
                // This unconditional branch back to the try head is the only way out of the
                // not-zero case.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02008930, true);
                goto resume_from_0x02008930;

                resume_from_0x02008980: // Label: __0x02008980
                // add sp, #8
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02008980, 2, true);
                // Dropping the 8 bytes puts SP back on the saved r3 before the pop.
                ctx.R13 = ctx.R13 + 8;

                // pop {r3-r7, pc}
                uint __cap_end_0x02008924 = ctx.R13;
                // Unlike in FUN_020088D4, r3 gets its own saved value back here, because [sp] was
                // never written inside this frame. r0 is still the zero read from the slot, so the
                // function returns 0.
                uint __spWalk2_0x02008924 = __cap_end_0x02008924;
                ctx.R3 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                ctx.R4 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                ctx.R5 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                ctx.R6 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                ctx.R7 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                uint __target_0x02008924 = Memory.Read32(__spWalk2_0x02008924); __spWalk2_0x02008924 += 4;
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__cap_end_0x02008924, 6, false);
                ctx.R13 = __cap_end_0x02008924 + 24;
                // tail jump
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__target_0x02008924, (__target_0x02008924 & 1) != 0);
                // All six branch labels are routable. The range 0x02008926 to 0x0200898F includes
                // the literal words read at 0x02008984 to 0x0200898C, so a target there throws
                // JumpError naming the pop at 0x02008982. Targets outside the range go through
                // IndirectJump and TailJump.
                if ((__target_0x02008924 & 0xFFFFFFFE) != thumb_returnLR)
                {
                    switch (__target_0x02008924 & 0xFFFFFFFE)
                    {
                        case 0x02008930:
                            goto resume_from_0x02008930;
                        case 0x02008946:
                            goto resume_from_0x02008946;
                        case 0x02008960:
                            goto resume_from_0x02008960;
                        case 0x02008966:
                            goto resume_from_0x02008966;
                        case 0x02008972:
                            goto resume_from_0x02008972;
                        case 0x02008980:
                            goto resume_from_0x02008980;
                        default:
                            if ((__target_0x02008924 & 0xFFFFFFFE) >= 0x02008926 && (__target_0x02008924 & 0xFFFFFFFE) <= 0x0200898F)
                            {
                                throw Recomp.JumpError("FUN_02008924", 0x02008982, __target_0x02008924);
                            }

                            uint __rec_return = ctx.R14;
                            Recomp.IndirectJump(ctx, __target_0x02008924);
                            Recomp.TailJump(ctx, __rec_return, thumb_returnLR);
                            break;
                    }
                }

                // Restores Thumb state from bit 0 of the return address, as at the end of
                // FUN_020088D4.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (__target_0x02008924 & 1) << 5, 0xFF);
            }
        }
    }
}
