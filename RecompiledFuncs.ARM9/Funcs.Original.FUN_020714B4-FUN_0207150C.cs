/*
 * Two functions run the same Thumb routine against the shared RecompContext registers and flags,
 * with guest memory reached through Memory and Loads. Each takes an object pointer in R0 and
 * stores the constant 0x2112198 in its first word. It then checks four word slots at offsets 56 to
 * 68: each nonzero slot is passed to FUN_02071588 and then cleared. Next it calls FUN_020BE6D0 on
 * offset 16, gives the word at offset 12 the same test, call and clear using FUN_02071560, and
 * calls FUN_02023118, FUN_02072BE8 and FUN_0205799C in that order. It returns the pointer in R0,
 * charging CPUTiming costs to Scheduler.Cycles as it goes.
 */
using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020714B4(RecompContext ctx)
        {
            Recomp.NoteEntry(34018484);
            // _ret is the caller's return address with bit 0 cleared, so the final pop can tell a
            // normal return from any other popped target.
            uint _ret = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps to the label just after the call that
            // was unwinding. The frame pushed on the first entry must still be at R13, because the
            // pop at the end reads it back.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34018496))
                    goto __b_34018496;
                if (Recomp.TakePendingResume(34018510))
                    goto __b_34018510;
                if (Recomp.TakePendingResume(34018514))
                    goto __b_34018514;
                if (Recomp.TakePendingResume(34018528))
                    goto __b_34018528;
                if (Recomp.TakePendingResume(34018538))
                    goto __b_34018538;
                if (Recomp.TakePendingResume(34018542))
                    goto __b_34018542;
                if (Recomp.TakePendingResume(34018550))
                    goto __b_34018550;
                if (Recomp.TakePendingResume(34018558))
                    goto __b_34018558;
                if (Recomp.TakePendingResume(34018564))
                    goto __b_34018564;
            }
            // Cycles for a block are charged before its body runs, so the event check below
            // already counts them.
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018464, 6, true);
            Recomp.NoteBlock(ctx, 34018484);
            // push {r3-r7,lr}
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34018484);
            {
                // The frame is six words: R3 to R7, then LR at the highest address. R13 drops by
                // 24 only after all six stores, and the epilogue reads the same layout back.
                uint ea = (uint)(ctx.R13);
                uint __sp = ea - 24;
                Memory.Write32(__sp + 0, (uint)(ctx.R3));
                Memory.Write32(__sp + 4, (uint)(ctx.R4));
                Memory.Write32(__sp + 8, (uint)(ctx.R5));
                Memory.Write32(__sp + 12, (uint)(ctx.R6));
                Memory.Write32(__sp + 16, (uint)(ctx.R7));
                Memory.Write32(__sp + 20, (uint)(ctx.R14));
                Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(__sp, 6, true);
                ctx.R13 = (uint)(ea - 24);
            }
            // mov r5, r0
            ctx.R5 = (uint)ctx.R0;
            // ldr r0, =0x2112198
            Scheduler.Cycles +=
                CPUTiming.ReadWordCycles(34018568);
            // The literal's value is set as an immediate, while ReadWordCycles above still charges
            // for the pool read. The value becomes the object's first word.
            ctx.R0 = (uint)(34611608);
            // mov r4, #0
            ctx.R4 = 0u;
            // str r0, [r5]
            Memory.Write32(ctx.R5, (uint)(ctx.R0));
            // mov r7, r4
            ctx.R7 = (uint)ctx.R4;
        // The loop head runs for R4 = 0, 1, 2 and 3. R6 = R4 * 4 and the slot read is R5 + R6 +
        // 56, so the slots are at offsets 56, 60, 64 and 68.
        __b_34018496:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018496, 5, true);
            Recomp.NoteBlock(ctx, 34018496);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34018496);
            // lsl r6, r4, #2
            {
                uint _v = (uint)ctx.R4 << 2;
                ctx.R6 = _v;
            }
            // add r0, r5, r6
            ctx.R0 = (uint)((uint)ctx.R5 + (uint)ctx.R6);
            // ldr r0, [r0, #56]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 56));
            // cmp r0, #0
            ctx.N = ((int)((uint)ctx.R0 - 0) < 0);
            // A zero slot branches straight to the counter update, skipping both the call and the
            // clear.
            ctx.Z = ((uint)ctx.R0 - 0 == 0);
            // With a zero operand C is always set and V always comes out false, so only Z decides
            // the branch below.
            ctx.C = ((uint)ctx.R0 >= 0);
            ctx.V = ((((uint)ctx.R0 ^ (uint)0) & ((uint)ctx.R0 ^ ((uint)ctx.R0 - 0u))) >> 31) != 0;
            // beq 0x20714D2
            if (ctx.Z)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018514, true);
                goto __b_34018514;
            }
            // blx r1
            {
                // The callee gets the nonzero slot value in R0. The target is fixed to
                // FUN_02071588, and R1 is not read here.
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34018496, 2, true) +
                    CPUTiming.JumpCycles(34018696, true);
                // LR holds the address after this call with bit 0 set for Thumb, keeping bit 0 of
                // the old LR: 34018510 + 1 = 34018511.
                ctx.R14 = (uint)(34018511 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018510);
                Funcs.FUN_02071588(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame cannot resume at the return point, the
                // method returns at once without running the epilogue. Otherwise execution carries
                // on at the label below.
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018510))
                    return;
            }
        // R0 is rebuilt from R5 and R6 because the call may change it. R5, R6 and R7 are
        // callee-saved registers under the ARM calling convention, and the code relies on them
        // surviving the call.
        __b_34018510:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018496, 2, true);
            // add r0, r5, r6
            ctx.R0 = (uint)((uint)ctx.R5 + (uint)ctx.R6);
            // str r7, [r0, #56]
            Memory.Write32((uint)((uint)ctx.R0 + 56), (uint)(ctx.R7));
        __b_34018514:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018496, 3, true);
            // add r4, r4, #1
            {
                // Only C is computed, as R4 >= 4 unsigned. After the fourth slot R4 becomes 4 and
                // the loop ends; before that, the code jumps back to the loop head.
                ctx.R4 = (uint)((uint)ctx.R4 + (uint)1u);
                uint _b = (uint)ctx.R4;
                uint _bb = (uint)4u;
                ctx.C = (_b >= _bb);
            }
            // cmp r4, #4
            // blo 0x20714C0
            if (!ctx.C)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018496, true);
                goto __b_34018496;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018496, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #16
            {
                // R0 becomes R5 + 16, the argument for FUN_020BE6D0.
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)16u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x20BE6D0
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34334416, true);
                ctx.R14 = (uint)(34018529 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018528);
                Funcs.FUN_020BE6D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018528))
                    return;
            }
        // The word at offset 12 gets the same test, call and clear as a loop slot, but it writes a
        // literal zero rather than R7.
        __b_34018528:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018528, 3, true);
            // ldr r0, [r5, #12]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 12));
            // cmp r0, #0
            ctx.N = ((int)((uint)ctx.R0 - 0) < 0);
            ctx.Z = ((uint)ctx.R0 - 0 == 0);
            ctx.C = ((uint)ctx.R0 >= 0);
            ctx.V = ((((uint)ctx.R0 ^ (uint)0) & ((uint)ctx.R0 ^ ((uint)ctx.R0 - 0u))) >> 31) != 0;
            // beq 0x20714EE
            if (ctx.Z)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018542, true);
                goto __b_34018542;
            }
            // blx r1
            {
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34018528, 2, true) +
                    CPUTiming.JumpCycles(34018656, true);
                ctx.R14 = (uint)(34018539 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018538);
                // FUN_02071560 receives the nonzero word from offset 12 in R0.
                Funcs.FUN_02071560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018538))
                    return;
            }
        __b_34018538:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018528, 2, true);
            // mov r0, #0
            ctx.R0 = 0u;
            // str r0, [r5, #12]
            Memory.Write32((uint)((uint)ctx.R5 + 12), (uint)(ctx.R0));
        __b_34018542:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018528, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #32
            {
                // R0 becomes R5 + 32, the argument for FUN_02023118.
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)32u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x2023118
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(33698072, true);
                ctx.R14 = (uint)(34018551 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018550);
                Funcs.FUN_02023118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018550))
                    return;
            }
        __b_34018550:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018528, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #16
            {
                // FUN_02072BE8 receives R5 + 16, the same field that was passed to FUN_020BE6D0
                // earlier.
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)16u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x2072BE8
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34024424, true);
                ctx.R14 = (uint)(34018559 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018558);
                Funcs.FUN_02072BE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018558))
                    return;
            }
        __b_34018558:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018528, 1, true) +
                CPUTiming.FetchCycles(34018560, 2, true);
            // mov r0, r5
            {
                // Adding zero copies R5 into R0 and sets N and Z from it. C and V come out clear
                // because a sum with zero cannot carry or overflow.
                uint _a = (uint)ctx.R5;
                uint _aa = (uint)0u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x205799C
            Scheduler.Cycles +=
                CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = (uint)(34018565 | ((uint)ctx.R14 & 1u));
            Recomp.PushActiveCall(34018564);
            // FUN_0205799C is passed the object pointer itself.
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding &&
                !Recomp.TryResumeAt(34018564))
                return;
        __b_34018564:
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(34018560, 2, true);
            // mov r0, r5
            {
                // R0 returns the pointer that came in, since R5 was set from the entry R0 and
                // survives the calls.
                uint _a = (uint)ctx.R5;
                uint _aa = (uint)0u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // pop {r3-r7,pc}
            {
                uint eb = (uint)(ctx.R13);
                uint __sp = eb;
                // Registers come back from the frame in push order, and the saved LR goes into ec
                // rather than into a register.
                ctx.R3 = Memory.Read32(__sp + 0);
                ctx.R4 = Memory.Read32(__sp + 4);
                ctx.R5 = Memory.Read32(__sp + 8);
                ctx.R6 = Memory.Read32(__sp + 12);
                ctx.R7 = Memory.Read32(__sp + 16);
                uint ec = Memory.Read32(__sp + 20);
                Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(__sp, 6, false);
                // R13 goes back to its value on entry before the return target is examined.
                ctx.R13 = (uint)(eb + 24);
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(ec, (ec & 1) != 0);
                // A popped address equal to the caller's LR, ignoring bit 0, is a normal return
                // and skips the dispatch.
                if ((ec & ~1u) != _ret)
                {
                    // A popped address that matches one of this routine's block labels continues
                    // inside the method.
                    switch (ec & ~1u)
                    {
                        case 34018496:
                            goto __b_34018496;
                        case 34018514:
                            goto __b_34018514;
                        case 34018542:
                            goto __b_34018542;
                        default:
                            // Unsigned wrap lets one test cover 34018486 through 34018571. An
                            // address there that is not a label throws. Lower addresses, including
                            // the entry 34018484, wrap to large values and fall through to the
                            // indirect jump.
                            if (((ec & ~1u) - 34018486u) < 0x56u)
                                throw Recomp.JumpError("FUN_020714B4", 34018566, ec);
                            // R14 is saved before IndirectJump runs and is passed to TailJump
                            // together with _ret.
                            uint _h = (uint)(ctx.R14);
                            Recomp.IndirectJump(ctx, ec);
                            Recomp.TailJump(ctx, _h, _ret);
                            break;
                    }
                }
                // This sets the CPSR T bit (bit 5) from bit 0 of the return address with mask 0xFF.
                // On the normal path the return address still holds the odd return address of the
                // last call, so the T bit ends set.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ec & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Runs the same steps as FUN_020714B4 at a different address range. The loop head is
        /// __b_34018584, and the call sites resume at labels 34018598, 34018616, 34018626, 34018638
        /// and 34018646.
        /// </summary>
        public static void FUN_0207150C(RecompContext ctx)
        {
            Recomp.NoteEntry(34018572);
            uint _ret = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume label sits right after one call, in the same order as in
                // FUN_020714B4. As there, the frame from the first entry must still be at R13.
                if (Recomp.TakePendingResume(34018584))
                    goto __b_34018584;
                if (Recomp.TakePendingResume(34018598))
                    goto __b_34018598;
                if (Recomp.TakePendingResume(34018602))
                    goto __b_34018602;
                if (Recomp.TakePendingResume(34018616))
                    goto __b_34018616;
                if (Recomp.TakePendingResume(34018626))
                    goto __b_34018626;
                if (Recomp.TakePendingResume(34018630))
                    goto __b_34018630;
                if (Recomp.TakePendingResume(34018638))
                    goto __b_34018638;
                if (Recomp.TakePendingResume(34018646))
                    goto __b_34018646;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018560, 6, true);
            Recomp.NoteBlock(ctx, 34018572);
            // push {r3-r7,lr}
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34018572);
            {
                // The frame layout is the same six words, R3 to R7 and then LR, and the epilogue
                // below depends on it.
                uint ea = (uint)(ctx.R13);
                uint __sp = ea - 24;
                Memory.Write32(__sp + 0, (uint)(ctx.R3));
                Memory.Write32(__sp + 4, (uint)(ctx.R4));
                Memory.Write32(__sp + 8, (uint)(ctx.R5));
                Memory.Write32(__sp + 12, (uint)(ctx.R6));
                Memory.Write32(__sp + 16, (uint)(ctx.R7));
                Memory.Write32(__sp + 20, (uint)(ctx.R14));
                Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(__sp, 6, true);
                ctx.R13 = (uint)(ea - 24);
            }
            // mov r5, r0
            ctx.R5 = (uint)ctx.R0;
            // ldr r0, =0x2112198
            Scheduler.Cycles +=
                CPUTiming.ReadWordCycles(34018652);
            // The same constant goes into the object's first word. R4 and R7 start at zero just
            // below.
            ctx.R0 = (uint)(34611608);
            // mov r4, #0
            ctx.R4 = 0u;
            // str r0, [r5]
            Memory.Write32(ctx.R5, (uint)(ctx.R0));
            // mov r7, r4
            ctx.R7 = (uint)ctx.R4;
        // Slots again sit at R5 + R4 * 4 + 56 for R4 = 0 to 3.
        __b_34018584:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018560, 4, true) +
                CPUTiming.FetchCycles(34018592, 1, true);
            Recomp.NoteBlock(ctx, 34018584);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34018584);
            // lsl r6, r4, #2
            {
                uint _v = (uint)ctx.R4 << 2;
                ctx.R6 = _v;
            }
            // add r0, r5, r6
            ctx.R0 = (uint)((uint)ctx.R5 + (uint)ctx.R6);
            // ldr r0, [r0, #56]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R0 + 56));
            // cmp r0, #0
            ctx.N = ((int)((uint)ctx.R0 - 0) < 0);
            ctx.Z = ((uint)ctx.R0 - 0 == 0);
            // C is always set and V is false for a compare with zero, so Z alone picks the skip.
            ctx.C = ((uint)ctx.R0 >= 0);
            ctx.V = ((((uint)ctx.R0 ^ (uint)0) & ((uint)ctx.R0 ^ ((uint)ctx.R0 - 0u))) >> 31) != 0;
            // beq 0x207152A
            if (ctx.Z)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018602, true);
                goto __b_34018602;
            }
            // blx r1
            {
                // The nonzero slot value in R0 goes to FUN_02071588, and R1 is not read.
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34018592, 2, true) +
                    CPUTiming.JumpCycles(34018696, true);
                // 34018598 + 1 marks a Thumb return into __b_34018598.
                ctx.R14 = (uint)(34018599 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018598);
                Funcs.FUN_02071588(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018598))
                    return;
            }
        // R0 is rebuilt because the callee may change it. R7 still holds zero for the clear.
        __b_34018598:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018592, 2, true);
            // add r0, r5, r6
            ctx.R0 = (uint)((uint)ctx.R5 + (uint)ctx.R6);
            // str r7, [r0, #56]
            Memory.Write32((uint)((uint)ctx.R0 + 56), (uint)(ctx.R7));
        __b_34018602:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018592, 3, true);
            // add r4, r4, #1
            {
                // The loop exits once R4 reaches 4 unsigned.
                ctx.R4 = (uint)((uint)ctx.R4 + (uint)1u);
                uint _b = (uint)ctx.R4;
                uint _bb = (uint)4u;
                ctx.C = (_b >= _bb);
            }
            // cmp r4, #4
            // blo 0x2071518
            if (!ctx.C)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018584, true);
                goto __b_34018584;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018592, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #16
            {
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)16u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x20BE6D0
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34334416, true);
                ctx.R14 = (uint)(34018617 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018616);
                Funcs.FUN_020BE6D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018616))
                    return;
            }
        // The offset-12 word is tested, passed to FUN_02071560 if nonzero, then set to zero.
        __b_34018616:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018592, 3, true);
            // ldr r0, [r5, #12]
            ctx.R0 = Loads.Word((uint)((uint)ctx.R5 + 12));
            // cmp r0, #0
            ctx.N = ((int)((uint)ctx.R0 - 0) < 0);
            ctx.Z = ((uint)ctx.R0 - 0 == 0);
            ctx.C = ((uint)ctx.R0 >= 0);
            ctx.V = ((((uint)ctx.R0 ^ (uint)0) & ((uint)ctx.R0 ^ ((uint)ctx.R0 - 0u))) >> 31) != 0;
            // beq 0x2071546
            if (ctx.Z)
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34018630, true);
                goto __b_34018630;
            }
            // blx r1
            {
                // This call site's fetch cost is charged as two single fetches at different block
                // addresses, plus the jump.
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(34018592, 1, true) +
                    CPUTiming.FetchCycles(34018624, 1, true) +
                    CPUTiming.JumpCycles(34018656, true);
                ctx.R14 = (uint)(34018627 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018626);
                Funcs.FUN_02071560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018626))
                    return;
            }
        __b_34018626:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018624, 2, true);
            // mov r0, #0
            ctx.R0 = 0u;
            // str r0, [r5, #12]
            Memory.Write32((uint)((uint)ctx.R5 + 12), (uint)(ctx.R0));
        __b_34018630:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018624, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #32
            {
                // R5 + 32 is the argument for FUN_02023118, and R5 + 16 follows for FUN_02072BE8.
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)32u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x2023118
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(33698072, true);
                ctx.R14 = (uint)(34018639 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018638);
                Funcs.FUN_02023118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018638))
                    return;
            }
        __b_34018638:
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(34018624, 4, true);
            // mov r0, r5
            ctx.R0 = (uint)ctx.R5;
            // add r0, r0, #16
            {
                uint _a = (uint)ctx.R0;
                uint _aa = (uint)16u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // bl 0x2072BE8
            {
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(34024424, true);
                ctx.R14 = (uint)(34018647 | ((uint)ctx.R14 & 1u));
                Recomp.PushActiveCall(34018646);
                Funcs.FUN_02072BE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding &&
                    !Recomp.TryResumeAt(34018646))
                    return;
            }
        __b_34018646:
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(34018624, 2, true);
            // mov r0, r5
            {
                // N and Z follow the returned pointer, and C and V are cleared.
                uint _a = (uint)ctx.R5;
                uint _aa = (uint)0u;
                uint _r = (uint)(_a + _aa);
                ctx.N = ((int)_r < 0);
                ctx.Z = (_r == 0u);
                ctx.C = (_r < _a);
                ctx.V = ((((_a ^ _r) & (_aa ^ _r)) >> 31) != 0);
                ctx.R0 = (uint)(_r);
            }
            // pop {r3-r7,pc}
            {
                uint eb = (uint)(ctx.R13);
                uint __sp = eb;
                ctx.R3 = Memory.Read32(__sp + 0);
                ctx.R4 = Memory.Read32(__sp + 4);
                ctx.R5 = Memory.Read32(__sp + 8);
                ctx.R6 = Memory.Read32(__sp + 12);
                ctx.R7 = Memory.Read32(__sp + 16);
                // The saved LR is read into ec and decides where control goes after the frame is
                // dropped.
                uint ec = Memory.Read32(__sp + 20);
                Scheduler.Cycles -=
                    CPUTiming.SequentialSaving(__sp, 6, false);
                ctx.R13 = (uint)(eb + 24);
                Scheduler.Cycles +=
                    CPUTiming.JumpCycles(ec, (ec & 1) != 0);
                // Only a target other than the caller's return address goes through the dispatch.
                if ((ec & ~1u) != _ret)
                {
                    switch (ec & ~1u)
                    {
                        case 34018584:
                            goto __b_34018584;
                        case 34018602:
                            goto __b_34018602;
                        case 34018630:
                            goto __b_34018630;
                        default:
                            // 0x52 is 82, so this window spans 34018574 through 34018655. The
                            // entry 34018572 lies below it and wraps past the test.
                            if (((ec & ~1u) - 34018574u) < 0x52u)
                                throw Recomp.JumpError("FUN_0207150C", 34018648, ec);
                            // LR is captured before IndirectJump, so TailJump gets the value from
                            // before that jump.
                            uint _h = (uint)(ctx.R14);
                            Recomp.IndirectJump(ctx, ec);
                            Recomp.TailJump(ctx, _h, _ret);
                            break;
                    }
                }
                // The T bit is taken from bit 0 of the return address, as in FUN_020714B4.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ec & 1u) << 5), 0xFF);
            }
        }
    }
}
