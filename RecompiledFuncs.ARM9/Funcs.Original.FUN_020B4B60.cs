/*
 * Runs a Thumb guest routine that works on the pointer stored at 0x02273C20 and then masks a block
 * of halfwords. When that word is nonzero, it passes it to FUN_02026E04 and reads a stride and a
 * count from the returned pointer. For each element it calls the function named by the first word
 * of that element's table, then passes the word to FUN_02026CE8 and sets it back to zero. It then
 * calls FUN_0203C118 twice, with the words at 0x02121CF4+0x48 and +0x4C, and calls FUN_02026178.
 * Next it calls a function read from 0x020E4330+0x14 and masks 768 halfwords at the pointer that
 * call returns. Frame handling, resume dispatch and cycle accounting follow the same pattern as
 * FUN_020B4B0C.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B4B60(RecompContext ctx)
        {
            NoteEntry(0x020B4B60);
            // Saved caller return for the epilogue pops this frame's
            // `ldmia sp!, {r3-r7, pc}`, which the IR flattens to IndirectJump.
            var callerRet = ctx.R14 & ~1u;
            // Active calls that resume mid-body re-enter here after a BX unwind:
            // dispatch to the recorded block.
            if (HasPendingResume && TakePendingResume(0x020B4B70)) goto L_020B4B70;
            if (HasPendingResume && TakePendingResume(0x020B4B78)) goto L_020B4B78;
            if (HasPendingResume && TakePendingResume(0x020B4B80)) goto L_020B4B80;
            if (HasPendingResume && TakePendingResume(0x020B4B84)) goto L_020B4B84;
            if (HasPendingResume && TakePendingResume(0x020B4B8E)) goto L_020B4B8E;
            if (HasPendingResume && TakePendingResume(0x020B4B94)) goto L_020B4B94;
            if (HasPendingResume && TakePendingResume(0x020B4B9C)) goto L_020B4B9C;
            if (HasPendingResume && TakePendingResume(0x020B4BA2)) goto L_020B4BA2;
            if (HasPendingResume && TakePendingResume(0x020B4BA8)) goto L_020B4BA8;
            if (HasPendingResume && TakePendingResume(0x020B4BAE)) goto L_020B4BAE;
            if (HasPendingResume && TakePendingResume(0x020B4BB6)) goto L_020B4BB6;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B60, 5, true);
            NoteBlock(ctx, 0x020B4B60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4B60);
            // The frame is six words, r3, r4, r5, r6 and r7 in ascending order and the return
            // address at sp-4; the epilogue reads them back from the same offsets.
            uint sb3c_wb = ctx.R13;  // STMFD sp!, {r3, r4, r5, r6, r7, lr}
            uint sb3c_a1 = sb3c_wb - 24;  // pre-decrement base
            {
                Memory.Write32(sb3c_a1, ctx.R3);
            }
            {
                Memory.Write32(sb3c_a1 + 4, ctx.R4);
            }
            {
                Memory.Write32(sb3c_a1 + 8, ctx.R5);
            }
            {
                Memory.Write32(sb3c_a1 + 12, ctx.R6);
            }
            {
                Memory.Write32(sb3c_a1 + 16, ctx.R7);
            }
            {
                Memory.Write32(sb3c_a1 + 20, ctx.R14);
            }
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sb3c_a1, 6, true);
            ctx.R13 = sb3c_wb - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BC8);
            ctx.R0 = 0x02273C20;  // ldr r7, [r0, #0]
            // r7 keeps the word at 0x02273C20 for the whole first half: it is the base of the
            // element walk and the argument to both FUN_02026E04 and FUN_02026CE8.
            ctx.R7 = Loads.Word(ctx.R0);
            {
                uint s = ctx.R7; uint __m = 0;
                uint r = s - __m;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = s >= __m;
                ctx.V = (int)((s ^ __m) & (s ^ r)) < 0;
            }
            // With a zero word, the element walk, FUN_02026CE8 and the clearing store are all
            // skipped, and execution continues at the FUN_0203C118 calls.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4B94, true);
                goto L_020B4B94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B60, 3, true);  // fetch ADDS r0, r7, #0
            {
                uint a = ctx.R7; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;  // adds r0
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020B4B71;
            PushActiveCall(0x020B4B70);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B70)) return;
    L_020B4B70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B60, 4, true);  // fetch MOV r4, r7
            // r4 starts at r7, so the first element visited is the base itself.
            ctx.R4 = ctx.R7;
            {
                // The word at offset 0 becomes the stride in r6 and the word at offset 4 the count
                // in r5; FUN_020B4B0C writes 0xA4 and 1 at these offsets of its own FUN_02026E04
                // result.
                uint ld46_val = Loads.Word(ctx.R0 + 0);
                ctx.R6 = ld46_val;  // ldr r6, [r0, #0]
                uint ld47_val = Loads.Word(ctx.R0 + 4);
                ctx.R5 = ld47_val;  // ldr r5, [r0, #4]
            }
            // Jumping to the loop test first means a count of zero makes no element call at all.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4B84, true);
            goto L_020B4B84;
    L_020B4B78:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B60, 4, true);
            NoteBlock(ctx, 0x020B4B78);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4B78);
            {
                uint a = ctx.R4; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;  // adds r0
            }
            // The element's first word is read as a table pointer, and the first word of that
            // table is the function to call, with r0 holding the element address as its argument.
            ctx.R1 = Loads.Word(ctx.R0 + 0);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R14 = 0x020B4B81;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0);
            ctx.R14 = 0x020B4B81;
            // The target is resolved at run time through LookupFunc, and unlike the direct calls
            // it has no PushActiveCall around it; the IsUnwinding check after it still resumes at
            // 0x020B4B80.
            Recomp.LookupFunc(ctx.R1)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020B4B80)) return;
    L_020B4B80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 2, true);
            // With stride 0xA4 and count 1, the loop calls the element at r7, moves r4 to r7+0xA4,
            // drops r5 to 0 and exits; count 3 with stride 0x20 visits r7, r7+0x20 and r7+0x40.
            ctx.R4 = ctx.R4 + ctx.R6;  // add r4, r4, r6
            ctx.R5--;  // sub r5, r5, #1
    L_020B4B84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 2, true);
            // The loop repeats while the decremented count is nonzero; the count is treated as
            // unsigned, so it has to start at the exact number of elements.
            ctx.Z = ctx.R5 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4B78, true);
                goto L_020B4B78;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 3, true);  // fetch ADDS r0, r7, #0
            {
                uint a = ctx.R7; uint b = 0u; uint r = a + b;
                ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = r < a;
                ctx.V = (int)((a ^ r) & (b ^ r)) < 0;
                ctx.R0 = r;  // adds r0
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x020B4B8F;
            PushActiveCall(0x020B4B8E);
            Funcs.FUN_02026CE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B8E)) return;
    L_020B4B8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BC8);
            ctx.R0 = 0x02273C20;
            {
                // r1 becomes zero with N clear and Z set; storing it resets the word at
                // 0x02273C20, which lets FUN_020B4B0C run its setup again on a later entry.
                uint r1v = 0;
                ctx.N = ((int)r1v) < 0; ctx.Z = r1v == 0;
                ctx.R1 = r1v;
            }
            Memory.Write32(ctx.R0, ctx.R1);
    L_020B4B94:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BCC);
            // r4 is loaded with the base so the next block can read offset 0x4C through r4.
            ctx.R4 = 0x02121CF4;
            ctx.R0 = Loads.Word(ctx.R4 + 0x48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            ctx.R14 = 0x020B4B9D;
            PushActiveCall(0x020B4B9C);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4B9C)) return;
    L_020B4B9C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4B80, 2, true) + CPUTiming.FetchCycles(0x020B4BA0, 1, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x4C);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C118, true);
            ctx.R14 = 0x020B4BA3;
            PushActiveCall(0x020B4BA2);
            Funcs.FUN_0203C118(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4BA2)) return;
    L_020B4BA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BD0);
            ctx.R0 = 0x02195B58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178, true);
            ctx.R14 = 0x020B4BA9;
            PushActiveCall(0x020B4BA8);
            Funcs.FUN_02026178(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B4BA8)) return;
    L_020B4BA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BD4);  // read
            ctx.R0 = 0x020E4330;  // ldr r0, [r0, #0x14]
            // The function called is the word at 0x020E4330+0x14, resolved through LookupFunc; the
            // r0 it returns is the base of the halfword loop below.
            ctx.R0 = Loads.Word(ctx.R0 + 0x14);
            ctx.R14 = 0x020B4BAF;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R0, (ctx.R0 & 1u) != 0);
            ctx.R14 = 0x020B4BAF;
            Recomp.LookupFunc(ctx.R0)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020B4BAE)) return;
    L_020B4BAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BA0, 4, true);
            ctx.R2 = 3;  // mov r2, #3
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B4BD8);  // read
            // r1 is the mask 0xFFFF0FFF, which clears bits 12 to 15 of each halfword, and r2
            // becomes 3 << 8 = 768, the bound for the index in r5.
            ctx.R1 = 0xFFFF0FFF;
            ctx.R5 = 0;  // mov r5, #0
            ctx.R2 = ctx.R2 << 8;  // lsl r2, r2, #8
    L_020B4BB6:
            uint sb3d__reserved;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B4BA0, 5, true) + CPUTiming.FetchCycles(0x020B4BC0, 2, true);
                NoteBlock(ctx, 0x020B4BB6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020B4BB6);
                // Each pass reads the halfword at r0 + 2·r5, masks it, writes it back and then
                // increments r5; for example, index 767 touches byte offset 1534, the last
                // halfword.
                ctx.R4 = ctx.R5 << 1;  // lsl r4, r5, #1
                ctx.R3 = Loads.Halfword(ctx.R0 + ctx.R4);  // ldrh r3, [r0, r4]
                ctx.R5 = ctx.R5 + 1u;
                ctx.R3 = ctx.R3 & ctx.R1;  // and r3, r1
                Memory.Write16(ctx.R0 + ctx.R4, (ushort)(ctx.R3));
                uint _ca = ctx.R5;
                uint _cb = ctx.R2;
                uint _rc = _ca - _cb;
                ctx.N = (int)_rc < 0; ctx.Z = _rc == 0; ctx.C = _ca >= _cb;
                ctx.V = (int)((_ca ^ _cb) & (_ca ^ _rc)) < 0;

                // N != V is a signed less-than, so the loop repeats while r5 < 768 and ends after
                // exactly 768 halfwords, covering bytes 0 through 1535 past r0.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B4BB6, true);
                    goto L_020B4BB6;
                }
                // The pop restores r3 to r7 from the offsets the prologue wrote and raises sp by
                // 24.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B4BC0, 1, true);
                uint sb3d_mode_addr = ctx.R13;
                {
                    ctx.R3 = Memory.Read32(sb3d_mode_addr + 0);
                }
                {
                    ctx.R4 = Memory.Read32(sb3d_mode_addr + 4);
                }
                {
                    ctx.R5 = Memory.Read32(sb3d_mode_addr + 8);
                }
                {
                    ctx.R6 = Memory.Read32(sb3d_mode_addr + 12);
                }
                {
                    ctx.R7 = Memory.Read32(sb3d_mode_addr + 16);
                }
                {
                    // The saved return address goes to a local so the dispatch below can route it.
                    sb3d__reserved = Memory.Read32(sb3d_mode_addr + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sb3d_mode_addr, 6, false);
                    ctx.R13 = sb3d_mode_addr + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(sb3d__reserved, (sb3d__reserved & 1u) != 0);
                    // Epilogue ends in indirect branches: dispatch to the saved
                    // address (host tail-calls module thunks), stop at the frame
                    // boundary, and resume in place once a blocking call
                    // completes.
                    if ((sb3d__reserved & ~1u) == callerRet) goto L_020B4B60_ret;
                    // Only the labels listed here can be resumed from a popped address; matching
                    // callerRet, captured before any call overwrote r14, has already ended the
                    // frame normally.
                    switch (sb3d__reserved & ~1u) {
                    case 0x020B4B78: goto L_020B4B78;
                    case 0x020B4B80: goto L_020B4B80;
                    case 0x020B4B84: goto L_020B4B84;
                    case 0x020B4B94: goto L_020B4B94;
                    case 0x020B4BAE: goto L_020B4BAE;
                    case 0x020B4BB6: goto L_020B4BB6;
                    default:
                        // Any other target inside this function has no block
                        // to resume at.
                        if ((sb3d__reserved & ~1u) >= 0x020B4B62 && (sb3d__reserved & ~1u) < 0x020B4BDC) {
                            throw Recomp.JumpError("FUN_020B4B60", 0x020B4BC4, sb3d__reserved);
                        }
                        break;
                    }
                    uint sb3d_saved_lr_for_tail = ctx.R14;
                    IndirectJump(ctx, sb3d__reserved);
                    TailJump(ctx, sb3d_saved_lr_for_tail, callerRet);
    L_020B4B60_ret: break;
                }
            } while (false);
            // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((sb3d__reserved & 1u) << 5), 0xFF);
            return;
        }
    }
}
