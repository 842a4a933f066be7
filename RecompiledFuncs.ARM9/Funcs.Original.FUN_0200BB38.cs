/*
 * Emulates a Thumb routine at guest address 0x200bb38 on the registers in ctx, keeping the guest
 * cycle count and stack in step. It saves R4–R6 and the link register, keeps its argument in R5,
 * calls FUN_0200AC9C and then FUN_0200ACE8 with fixed arguments, and checks a word reached through
 * the first call's result. Depending on that word it either returns 3, or makes two calls with 16
 * in R0 and returns their nonzero result or 2. Each call site has a label, so a pending resume or
 * an unwinding callee can re-enter or leave at the matching point. Both exits pop the saved frame
 * and dispatch on the popped return address.
 */
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using System.Runtime.CompilerServices;
using LibRecomp;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using static LibRecomp.ARM9.Loads;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// The result is left in ctx.R0. The callee-saved registers R4–R6 and R13 come back to
            /// their entry values when the popped return address matches the entry one.
            /// </summary>
            public static void FUN_0200BB38(RecompContext ctx)
            {
                NoteEntry(0x200bb38);
                // Caller's return address with bit 0 cleared. The exits compare the popped address
                // against it to decide between a plain return and a dispatch.
                uint restoreCPSR = ctx.R14 & ~1u;
                // On resume, control goes straight to the label just after the call that was
                // interrupted. The prologue is skipped because the frame is already on the guest
                // stack.
                bool needsResume = HasPendingResume;
                if (needsResume) {
                    if (TakePendingResume(0x200bb40)) goto label_0200bb40;
                    if (TakePendingResume(0x200bb4e)) goto label_0200bb4e;
                    if (TakePendingResume(0x200bb5c)) goto label_0200bb5c;
                    if (TakePendingResume(0x200bb68)) goto label_0200bb68;
                    if (TakePendingResume(0x200bb70)) goto label_0200bb70;
                    if (TakePendingResume(0x200bb78)) goto label_0200bb78;
                    if (TakePendingResume(0x200bb7e)) goto label_0200bb7e;
                }
                // Charges the fetch cost of the block and lets scheduled events run once the cycle
                // counter has reached NextEvent.
                Cycles += (long)FetchCycles(0x200bb20, 4, true);
                NoteBlock(ctx, 0x200bb38);
                if (Cycles >= NextEvent)
                    HandleEvents(ctx, 0x200bb38);
                // Pushes R4, R5, R6 and R14 as four words below SP, lowest address first. Both
                // exits read them back from that same layout.
                uint var_200bb38_v0 = ctx.R13;
                uint var_200bb38_v1 = var_200bb38_v0 - 16;
                Write32(var_200bb38_v1, ctx.R4);
                Write32(var_200bb38_v1 + 4, ctx.R5);
                Write32(var_200bb38_v1 + 8, ctx.R6);
                Write32(var_200bb38_v1 + 12, ctx.R14);
                // The charge is reduced by what SequentialSaving returns for the four-word
                // transfer.
                Cycles -= (long)SequentialSaving(var_200bb38_v1, 4, true);
                ctx.R13 = var_200bb38_v0 - 16;
                // Adding zero is a flag-setting move, so R5 keeps the incoming R0 for use after
                // the calls. N and Z follow the value, and C and V always come out false.
                uint var_200bb38_v2 = ctx.R0;
                uint var_200bb38_v3 = 0u;
                uint var_200bb38_v4 = var_200bb38_v2 + var_200bb38_v3;
                ctx.N = (int)var_200bb38_v4 < 0;
                ctx.Z = var_200bb38_v4 == 0u;
                ctx.C = var_200bb38_v4 < var_200bb38_v2;
                ctx.V = (int)((var_200bb38_v2 ^ var_200bb38_v4) & (var_200bb38_v3 ^ var_200bb38_v4)) < 0;
                ctx.R5 = var_200bb38_v4;
                Cycles += (long)JumpCycles(0x200ac9c, true);
                // The return address has bit 0 set, the same Thumb marker that the exits read back
                // when they write CPSR.
                ctx.R14 = 0x200bb41;
                PushActiveCall(0x200bb40);
                Funcs.FUN_0200AC9C(ctx);
                PopActiveCall();
                // If a callee is unwinding and execution cannot continue here, the routine returns
                // at once and leaves its frame for the resume path.
                if (IsUnwinding && !TryResumeAt(0x200bb40))
                    return;

            label_0200bb40:
                Cycles += (long)FetchCycles(0x200bb40, 7, true);
                // The first call's result is kept in R4, which FUN_0200ACE8 cannot see through R0.
                uint var_200bb38_v5 = ctx.R0;
                uint var_200bb38_v6 = 0u;
                uint var_200bb38_v7 = var_200bb38_v5 + var_200bb38_v6;
                ctx.C = var_200bb38_v7 < var_200bb38_v5;
                ctx.V = (int)((var_200bb38_v5 ^ var_200bb38_v7) & (var_200bb38_v6 ^ var_200bb38_v7)) < 0;
                ctx.R4 = var_200bb38_v7;
                // R0–R2 get fixed arguments 2, 9 and 10. R6 is also set to 2 and later becomes the
                // fallback return value.
                ctx.R0 = 2;
                ctx.R1 = 9;
                ctx.R2 = 10;
                uint var_200bb38_v9 = 2u;
                ctx.N = (int)var_200bb38_v9 < 0;
                ctx.Z = var_200bb38_v9 == 0u;
                ctx.R6 = var_200bb38_v9;
                Cycles += (long)JumpCycles(0x200ace8, true);
                ctx.R14 = 0x200bb4f;
                PushActiveCall(0x200bb4e);
                Funcs.FUN_0200ACE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x200bb4e))
                    return;

            label_0200bb4e:
                Cycles += (long)FetchCycles(0x200bb40, 2, true);
                // Compares R0 with zero, so C is always set and V always clear. A nonzero result
                // from FUN_0200ACE8 skips to the exit and is returned unchanged.
                uint var_200bb38_v11 = ctx.R0;
                uint var_200bb38_v12 = 0u;
                uint var_200bb38_v13 = var_200bb38_v11 - var_200bb38_v12;
                ctx.N = (int)var_200bb38_v13 < 0;
                ctx.Z = var_200bb38_v13 == 0u;
                ctx.C = var_200bb38_v11 >= var_200bb38_v12;
                ctx.V = (int)((var_200bb38_v11 ^ var_200bb38_v12) & (var_200bb38_v11 ^ var_200bb38_v13)) < 0;
                if (!ctx.Z)
                {
                Cycles += (long)JumpCycles(0x200bb7e, true);
                    goto label_0200bb7e;
                }
                Cycles += (long)FetchCycles(0x200bb40, 5, true);
                // Passes the word at R4+4 plus 12 as the pointer, with 4 in R1.
                ctx.R0 = Word(ctx.R4 + 4);
                ctx.R1 = 4;
                uint var_200bb38_v15 = ctx.R0;
                uint var_200bb38_v16 = 12u;
                uint var_200bb38_v17 = var_200bb38_v15 + var_200bb38_v16;
                ctx.N = (int)var_200bb38_v17 < 0;
                ctx.Z = var_200bb38_v17 == 0u;
                ctx.C = var_200bb38_v17 < var_200bb38_v15;
                ctx.V = (int)((var_200bb38_v15 ^ var_200bb38_v17) & (var_200bb38_v16 ^ var_200bb38_v17)) < 0;
                ctx.R0 = var_200bb38_v17;
                Cycles += (long)JumpCycles(0x2003b80, false);
                ctx.R14 = 0x200bb5d;
                PushActiveCall(0x200bb5c);
                Funcs.FUN_02003B80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x200bb5c))
                    return;

            label_0200bb5c:
                Cycles += (long)FetchCycles(0x200bb40, 2, true) + (long)FetchCycles(0x200bb60, 2, true);
                // Reloads through R4 because the call may have changed R0. The word at offset 12
                // of the structure pointed to by R4+4 chooses the path.
                ctx.R0 = Word(ctx.R4 + 4);
                ctx.R0 = Word(ctx.R0 + 12);
                uint var_200bb38_v19 = ctx.R0;
                uint var_200bb38_v20 = 0u;
                uint var_200bb38_v21 = var_200bb38_v19 - var_200bb38_v20;
                ctx.Z = var_200bb38_v21 == 0u;
                ctx.C = var_200bb38_v19 >= var_200bb38_v20;
                ctx.V = (int)((var_200bb38_v19 ^ var_200bb38_v20) & (var_200bb38_v19 ^ var_200bb38_v21)) < 0;
                if (!ctx.Z)
                {
                Cycles += (long)JumpCycles(0x200bb68, true);
                    goto label_0200bb68;
                }
                // Zero word path: returns 3. This is an inline copy of the exit sequence.
                Cycles += 1L + (long)FetchCycles(0x200bb60, 2, true);
                uint var_200bb38_v22 = 3u;
                ctx.N = (int)var_200bb38_v22 < 0;
                ctx.Z = var_200bb38_v22 == 0u;
                ctx.R0 = var_200bb38_v22;
                uint var_200bb38_v23 = ctx.R13;
                uint var_200bb38_v24 = var_200bb38_v23;
                ctx.R4 = Read32(var_200bb38_v24);
                ctx.R5 = Read32(var_200bb38_v24 + 4);
                ctx.R6 = Read32(var_200bb38_v24 + 8);
                uint var_200bb38_v25 = Read32(var_200bb38_v24 + 12);
                Cycles -= (long)SequentialSaving(var_200bb38_v24, 4, false);
                ctx.R13 = var_200bb38_v23 + 16;
                Cycles += (long)JumpCycles(var_200bb38_v25, (var_200bb38_v25 & 1u) != 0);
                // A popped address that differs from the entry one is treated as a jump target.
                // Labels inside this routine are jumped to directly.
                if ((var_200bb38_v25 & ~1u) != restoreCPSR)
                {
                    switch (var_200bb38_v25 & ~1u)
                    {
                        case 0x200bb68:
                            goto label_0200bb68;
                        case 0x200bb7e:
                            goto label_0200bb7e;
                    }
                    // Unsigned wraparound makes this a range test for 0x200bb3a up to 0x200bb7f.
                    // For example, 0x200bb50 gives 22, which is below 70 and throws. Any address
                    // below the start wraps to a huge value and passes through.
                    if ((var_200bb38_v25 & ~1u) - 0x200bb3a < 70)
                        throw JumpError("FUN_0200BB38", 0x200bb66, var_200bb38_v25);
                    // Any other target runs through IndirectJump. TailJump then carries control
                    // back toward the entry return address.
                    uint var_200bb38_v26 = ctx.R14;
                    IndirectJump(ctx, var_200bb38_v25);
                    TailJump(ctx, var_200bb38_v26, restoreCPSR);
                }
                // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((var_200bb38_v25 & 1u) << 5), 0xff);
                return;

            label_0200bb68:
                Cycles += (long)FetchCycles(0x200bb60, 4, true);
                // Nonzero word path: calls FUN_0200AB88 with 16 and the original argument saved in
                // R5.
                ctx.R0 = 16;
                uint var_200bb38_v27 = ctx.R5;
                uint var_200bb38_v28 = 0u;
                uint var_200bb38_v29 = var_200bb38_v27 + var_200bb38_v28;
                ctx.N = (int)var_200bb38_v29 < 0;
                ctx.Z = var_200bb38_v29 == 0u;
                ctx.C = var_200bb38_v29 < var_200bb38_v27;
                ctx.V = (int)((var_200bb38_v27 ^ var_200bb38_v29) & (var_200bb38_v28 ^ var_200bb38_v29)) < 0;
                ctx.R1 = var_200bb38_v29;
                Cycles += (long)JumpCycles(0x200ab88, true);
                ctx.R14 = 0x200bb71;
                PushActiveCall(0x200bb70);
                Funcs.FUN_0200AB88(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x200bb70))
                    return;

            label_0200bb70:
                Cycles += (long)FetchCycles(0x200bb60, 4, true);
                // Calls FUN_0200ABE0 with 16 and 0. The exit tests its R0.
                ctx.R0 = 16;
                uint var_200bb38_v31 = 0u;
                ctx.N = (int)var_200bb38_v31 < 0;
                ctx.Z = var_200bb38_v31 == 0u;
                ctx.R1 = var_200bb38_v31;
                Cycles += (long)JumpCycles(0x200abe0, true);
                ctx.R14 = 0x200bb79;
                PushActiveCall(0x200bb78);
                Funcs.FUN_0200ABE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x200bb78))
                    return;

            label_0200bb78:
                Cycles += (long)FetchCycles(0x200bb60, 2, true);
                uint var_200bb38_v32 = ctx.R0;
                uint var_200bb38_v33 = 0u;
                uint var_200bb38_v34 = var_200bb38_v32 - var_200bb38_v33;
                ctx.N = (int)var_200bb38_v34 < 0;
                ctx.Z = var_200bb38_v34 == 0u;
                ctx.C = var_200bb38_v32 >= var_200bb38_v33;
                ctx.V = (int)((var_200bb38_v32 ^ var_200bb38_v33) & (var_200bb38_v32 ^ var_200bb38_v34)) < 0;
                // A nonzero result from FUN_0200ABE0 is returned unchanged. Zero falls through and
                // returns R6, which is 2.
                if (!ctx.Z)
                {
                Cycles += (long)JumpCycles(0x200bb7e, true);
                    goto label_0200bb7e;
                }
                Cycles += (long)FetchCycles(0x200bb60, 1, true);
                uint var_200bb38_v35 = ctx.R6;
                uint var_200bb38_v36 = 0u;
                uint var_200bb38_v37 = var_200bb38_v35 + var_200bb38_v36;
                ctx.N = (int)var_200bb38_v37 < 0;
                ctx.Z = var_200bb38_v37 == 0u;
                ctx.C = var_200bb38_v37 < var_200bb38_v35;
                ctx.V = (int)((var_200bb38_v35 ^ var_200bb38_v37) & (var_200bb38_v36 ^ var_200bb38_v37)) < 0;
                ctx.R0 = var_200bb38_v37;

            // Shared exit, reached from both nonzero tests and from the fall-through with R0
            // already set.
            label_0200bb7e:
                uint var_200bb38_v40;
                // The loop only exists for the break after TailJump. Every other path leaves it
                // with a goto or a throw.
                while (true)
                {
                    Cycles += 1L + (long)FetchCycles(0x200bb60, 1, true);
                    uint var_200bb38_v38 = ctx.R13;
                    uint var_200bb38_v39 = var_200bb38_v38;
                    ctx.R4 = Read32(var_200bb38_v39);
                    ctx.R5 = Read32(var_200bb38_v39 + 4);
                    ctx.R6 = Read32(var_200bb38_v39 + 8);
                    var_200bb38_v40 = Read32(var_200bb38_v39 + 12);
                    Cycles -= (long)SequentialSaving(var_200bb38_v39, 4, false);
                    ctx.R13 = var_200bb38_v38 + 16;
                    Cycles += (long)JumpCycles(var_200bb38_v40, (var_200bb38_v40 & 1u) != 0);
                    // The normal return, where the popped address equals the entry one, skips the
                    // dispatch and goes straight to setting the Thumb bit.
                    if ((var_200bb38_v40 & ~1u) == restoreCPSR)
                        goto label_0200bba6;
                    uint label_index = var_200bb38_v40 & ~1u;
                    if (label_index == 0x200bb68)
                        goto label_0200bb68;
                    else if (label_index == 0x200bb7e)
                        goto label_0200bb7e;
                    else if ((var_200bb38_v40 & ~1u) - 0x200bb3a < 70)
                        throw JumpError("FUN_0200BB38", 0x200bb7e, var_200bb38_v40);
                    uint var_200bb38_v41 = ctx.R14;
                    IndirectJump(ctx, var_200bb38_v40);
                    // Once TailJump returns, control leaves the loop and still sets the Thumb bit
                    // from the popped address.
                    TailJump(ctx, var_200bb38_v41, restoreCPSR);
                    break;
                }

            // Bit 5 of CPSR is taken from bit 0 of the popped return address, matching the inline
            // exit above.
            label_0200bba6:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((var_200bb38_v40 & 1u) << 5), 0xff);
            }

        }

    }

}
