/*
 * Runs three ARM9 Thumb routines against a RecompContext: registers live in ctx, guest memory is
 * reached through Memory and Loads, and time is charged to Scheduler.Cycles. FUN_020B5B14 takes a
 * word from an object's slot array at offset 0x10 and two signed bytes from an 8-byte-per-entry
 * table, then passes them to FUN_020CFD78. FUN_020B5B38 and FUN_020B5B78 each store a fixed word
 * into the object's first field. They then hand every non-zero word slot at offset 0x10 (two slots
 * and eleven slots) to FUN_020BB804 and zero it, call FUN_020CF3B4, and return the object pointer
 * in R0. Each routine saves registers to the guest stack and marks each call with a resume point,
 * so an unwinding run can re-enter after that call. On return it compares the popped address with
 * the caller's R14 to choose between a plain return, an error and an indirect jump; the two loop
 * routines can also branch internally.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0164
#pragma warning disable CS8984
#pragma warning disable CS0219

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 as an object base, R1 as a value forwarded to the callee in R0, and R2 as
            /// an index. For index 3, R1 becomes the word at base+0x1C, and R2 and R3 become the
            /// sign-extended bytes at 0x020F0BC8 and 0x020F0BC9. R4 and the stack pointer are
            /// restored before returning.
            /// </summary>
            public static void FUN_020B5B14(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B5B14);
                // The caller's return address with the Thumb bit cleared; the epilogue compares
                // the popped return address against it to tell a normal return from any other
                // destination.
                var branchTarget = ctx.R14 & ~1U;
                // A pending resume at 0x020B5B2E skips the prologue and argument setup and
                // continues right after the call, so the stack frame pushed by the earlier pass
                // must still be in place for the pop below.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B2E)) goto L_020B5B2E;

                // Fetch time for the first block is charged up front, split across two fetch
                // regions.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B00, 6, true) + CPUTiming.FetchCycles(0x020B5B20, 7, true);
                Recomp.NoteBlock(ctx, 0x020B5B14);
                // Events are checked at block starts: HandleEvents runs only once Scheduler.Cycles
                // has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5B14);
                var recompSpBaseB5B14 = ctx.R13;
                var recompSpB5B14 = recompSpBaseB5B14 - 0x00000008U;
                // Pushes R4 and then R14 into an 8-byte frame below the old stack pointer, R4 at
                // the lower address; the pop at the end reads them back in the same layout.
                Memory.Write32(recompSpB5B14, ctx.R4);
                Memory.Write32(recompSpB5B14 + 0x00000004U, ctx.R14);
                // The two stores run back to back, and the amount returned by SequentialSaving is
                // taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5B14, 2, true);
                ctx.R13 = recompSpBaseB5B14 - 0x00000008U;
                // R4 briefly holds the object base for the address sum below; it is overwritten
                // with the second table address once that sum is done.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R2 << 2;
                {
                var spBinL0 = ctx.R4;
                var spBinR0 = ctx.R1;
                var spBinRes0 = spBinL0 + spBinR0;
                // Only V is updated by this add; N, Z and C keep their earlier values.
                ctx.V = ((spBinL0 ^ spBinRes0) & (spBinR0 ^ spBinRes0)) >> 31 != 0;
                ctx.R1 = spBinRes0;
                }
                {
                // Scales the index by 8 for the byte table; the shift sets N and Z from the
                // result.
                var spShift0 = ctx.R2 << 3;
                ctx.N = (int)spShift0 < 0;
                ctx.Z = spShift0 == 0;
                // C takes bit 29 of the index, the last bit pushed out by a shift of 3.
                ctx.C = (ctx.R2 & 0x20000000U) != 0U;
                ctx.R3 = spShift0;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5B30);
                // The two table addresses differ by one, so both loads below use the same offset
                // R3 and pick adjacent bytes of one 8-byte entry.
                ctx.R2 = 0x020F0BB0U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5B34);
                ctx.R4 = 0x020F0BB1U;
                // Bytes are sign-extended, so 0xFF arrives in the callee as 0xFFFFFFFF.
                ctx.R2 = unchecked((uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3));
                ctx.R3 = unchecked((uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R3));
                // Reads the word slot at base + index*4 + 0x10.
                ctx.R1 = Loads.Word(ctx.R1 + 0x00000010U);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFD78, true);
                // R14 gets the address after the call with bit 0 set, marking a Thumb return, so
                // the callee's own branchTarget check matches on its way back.
                ctx.R14 = 0x020B5B2FU;
                Recomp.PushActiveCall(0x020B5B2E);
                FUN_020CFD78(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding and this frame cannot resume at 0x020B5B2E, the
                // method returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5B2E)) return;

            L_020B5B2E:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B5B20, 1, true);
                var recompSpBaseB5B2E = ctx.R13;
                var recompSpB5B2E = recompSpBaseB5B2E;
                // Restores R4 and reads the saved return address without yet branching to it.
                ctx.R4 = Memory.Read32(recompSpB5B2E);
                var targetB5B2E = Memory.Read32(recompSpB5B2E + 0x00000004U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5B2E, 2, false);
                ctx.R13 = recompSpBaseB5B2E + 0x00000008U;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetB5B2E, (targetB5B2E & 1U) != 0U);
                // A popped address equal to the caller's return means a plain return; anything
                // else is dispatched below.
                if ((targetB5B2E & ~1U) != branchTarget)
                {
                    // Rejects targets inside this routine's own body, 0x020B5B16 up to 0x020B5B37.
                    // For 0x020B5B20 the difference is 0x0A, below 0x22, so it throws; a target
                    // below 0x020B5B16 wraps to a large unsigned number and takes the indirect
                    // path.
                    if (unchecked((targetB5B2E & ~1U) - 0x020B5B16U) < 0x00000022U)
                    {
                        throw Recomp.JumpError("FUN_020B5B14", 0x020B5B2E, targetB5B2E);
                    }
                    // R14 is captured before IndirectJump runs and is passed to TailJump along
                    // with the caller's expected return address.
                    var disp5B14J = ctx.R14;
                    Recomp.IndirectJump(ctx, targetB5B2E);
                    Recomp.TailJump(ctx, disp5B14J, branchTarget);
                }
                // CPSR bit 5, the Thumb bit, is rebuilt from bit 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((targetB5B2E & 1U) << 5), 0xFFU);
            }

            /// <summary>
            /// Takes an object pointer in R0 and returns the same pointer in R0. It stores
            /// 0x0210BABC into the first word, passes a non-zero word at offset 0x0C to
            /// FUN_020BB804 and clears it, does the same for the words at 0x10 and 0x14, then calls
            /// FUN_020CF3B4 with the object. R3 through R7 are saved and restored around all of
            /// this.
            /// </summary>
            public static void FUN_020B5B38(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B5B38);
                var branchTarget = ctx.R14 & ~1U;
                // Each resume address is tried in turn; a match jumps to its label with this
                // routine's frame already on the stack.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B4A)) goto L_020B5B4A;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B4E)) goto L_020B5B4E;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B52)) goto L_020B5B52;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B60)) goto L_020B5B60;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B64)) goto L_020B5B64;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B70)) goto L_020B5B70;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B20, 4, true) + CPUTiming.FetchCycles(0x020B5B40, 3, true);
                Recomp.NoteBlock(ctx, 0x020B5B38);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5B38);
                var recompSpBaseB5B38 = ctx.R13;
                var recompSpB5B38 = recompSpBaseB5B38 - 0x00000018U;
                // Six words are pushed, R3 lowest and R14 at offset 0x14, so R4 to R7 can serve as
                // loop state across the calls and still be returned to the caller unchanged.
                Memory.Write32(recompSpB5B38, ctx.R3);
                Memory.Write32(recompSpB5B38 + 0x00000004U, ctx.R4);
                Memory.Write32(recompSpB5B38 + 0x00000008U, ctx.R5);
                Memory.Write32(recompSpB5B38 + 0x0000000CU, ctx.R6);
                Memory.Write32(recompSpB5B38 + 0x00000010U, ctx.R7);
                Memory.Write32(recompSpB5B38 + 0x00000014U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5B38, 6, true);
                ctx.R13 = recompSpBaseB5B38 - 0x00000018U;
                // R5 holds the object pointer for the rest of the routine because R0 is
                // overwritten by each callee.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5B74);
                ctx.R0 = 0x0210BABCU;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x0000000CU);
                {
                // Comparing with zero: Z marks an empty slot, while C is always set and V always
                // cleared, since subtracting zero neither borrows nor overflows.
                var spUnaryMask0 = ctx.R0;
                var spUnaryRes0 = spUnaryMask0 - 0x00000000U;
                ctx.N = (int)spUnaryRes0 < 0;
                ctx.Z = spUnaryRes0 == 0;
                ctx.C = spUnaryMask0 >= 0x00000000U;
                ctx.V = ((spUnaryMask0 ^ 0x00000000U) & (spUnaryMask0 ^ spUnaryRes0)) >> 31 != 0;
                }
                // An empty offset-0x0C slot skips both the call and the clearing store.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5B4E, true); goto L_020B5B4E; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
                ctx.R14 = 0x020B5B4BU;
                Recomp.PushActiveCall(0x020B5B4A);
                // R0 still holds the non-zero slot word, so that is what FUN_020BB804 receives.
                FUN_020BB804(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5B4A)) return;

            L_020B5B4A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B40, 2, true);
                ctx.R0 = 0x00000000U;
                // Zeroes the slot only after FUN_020BB804 returns; an empty slot is left as is.
                Memory.Write32(ctx.R5 + 0x0000000CU, ctx.R0);

            L_020B5B4E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B40, 2, true);
                // R4 is the slot index and R7 a zero kept for the clearing stores in the loop.
                ctx.R4 = 0x00000000U;
                ctx.R7 = ctx.R4;
            L_020B5B52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B40, 5, true);
                Recomp.NoteBlock(ctx, 0x020B5B52);
                // The loop head also checks events, so the scheduler can run between passes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5B52);
                // R6 keeps index*4 across the call so the store at 0x020B5B60 can address the same
                // slot.
                ctx.R6 = ctx.R4 << 2;
                ctx.R0 = ctx.R5 + ctx.R6;
                ctx.R0 = Loads.Word(ctx.R0 + 0x00000010U);
                {
                var spUnaryMask0 = ctx.R0;
                var spUnaryRes0 = spUnaryMask0 - 0x00000000U;
                ctx.N = (int)spUnaryRes0 < 0;
                ctx.Z = spUnaryRes0 == 0;
                ctx.C = spUnaryMask0 >= 0x00000000U;
                ctx.V = ((spUnaryMask0 ^ 0x00000000U) & (spUnaryMask0 ^ spUnaryRes0)) >> 31 != 0;
                }
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5B64, true); goto L_020B5B64; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B40, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
                ctx.R14 = 0x020B5B61U;
                Recomp.PushActiveCall(0x020B5B60);
                FUN_020BB804(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5B60)) return;

            L_020B5B60:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B60, 2, true);
                ctx.R0 = ctx.R5 + ctx.R6;
                // Stores R7, which is zero, into the slot just processed.
                Memory.Write32(ctx.R0 + 0x00000010U, ctx.R7);

            L_020B5B64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B60, 3, true);
                ctx.R4 = ctx.R4 + 1U;
                {
                var spBinL0 = ctx.R4;
                var spBinR0 = 0x00000002U;
                var spBinRes0 = spBinL0 - spBinR0;
                ctx.N = (int)spBinRes0 < 0;
                ctx.V = ((spBinL0 ^ spBinR0) & (spBinL0 ^ spBinRes0)) >> 31 != 0;
                }
                // N != V after R4 - 2 is a signed less-than test, so the loop runs for R4 = 0 and
                // 1: after the first pass 1 - 2 = -1 sets N and loops, and after the second 2 - 2
                // = 0 clears N and falls through. The slots visited are offsets 0x10 and 0x14.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5B52, true); goto L_020B5B52; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B60, 3, true);
                ctx.R0 = ctx.R5;
                {
                // Adding zero copies R5 into R0 as the argument; C and V always end up clear, and
                // Z is set only for a null object pointer.
                var spBinL1 = ctx.R0;
                var spBinR1 = 0x00000000U;
                var spBinRes1 = spBinL1 + spBinR1;
                ctx.N = (int)spBinRes1 < 0;
                ctx.Z = spBinRes1 == 0;
                ctx.C = spBinRes1 < spBinL1;
                ctx.V = ((spBinL1 ^ spBinRes1) & (spBinR1 ^ spBinRes1)) >> 31 != 0;
                ctx.R0 = spBinRes1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020B5B71U;
                Recomp.PushActiveCall(0x020B5B70);
                FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5B70)) return;

            L_020B5B70:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B5B60, 2, true);
                // R0 is set to the object pointer before the pop, since the pop puts the caller's
                // R5 back; this is the routine's return value.
                ctx.R0 = ctx.R5;
                {
                var spBinL2 = ctx.R0;
                var spBinR2 = 0x00000000U;
                var spBinRes2 = spBinL2 + spBinR2;
                ctx.N = (int)spBinRes2 < 0;
                ctx.Z = spBinRes2 == 0;
                ctx.C = spBinRes2 < spBinL2;
                ctx.V = ((spBinL2 ^ spBinRes2) & (spBinR2 ^ spBinRes2)) >> 31 != 0;
                ctx.R0 = spBinRes2;
                }
                var recompSpBaseB5B70 = ctx.R13;
                var recompSpB5B70 = recompSpBaseB5B70;
                // Pops R3 through R7 from the slots they were pushed to and fetches the saved
                // return address.
                ctx.R3 = Memory.Read32(recompSpB5B70);
                ctx.R4 = Memory.Read32(recompSpB5B70 + 0x00000004U);
                ctx.R5 = Memory.Read32(recompSpB5B70 + 0x00000008U);
                ctx.R6 = Memory.Read32(recompSpB5B70 + 0x0000000CU);
                ctx.R7 = Memory.Read32(recompSpB5B70 + 0x00000010U);
                var targetB5B70 = Memory.Read32(recompSpB5B70 + 0x00000014U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5B70, 6, false);
                ctx.R13 = recompSpBaseB5B70 + 0x00000018U;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetB5B70, (targetB5B70 & 1U) != 0U);
                if ((targetB5B70 & ~1U) != branchTarget)
                {
                    // A popped address that lands on one of this routine's own branch targets
                    // continues there instead of leaving.
                    switch (targetB5B70 & ~1U)
                    {
                        case 0x020B5B4E:
                            goto L_020B5B4E;
                        case 0x020B5B52:
                            goto L_020B5B52;
                        case 0x020B5B64:
                            goto L_020B5B64;
                        default: break;
                    }
                    // Any other target from 0x020B5B3A to 0x020B5B77 is an error; 0x020B5B72 is
                    // the address reported to JumpError.
                    if (unchecked((targetB5B70 & ~1U) - 0x020B5B3AU) < 0x0000003EU)
                    {
                        throw Recomp.JumpError("FUN_020B5B38", 0x020B5B72, targetB5B70);
                    }
                    var disp5B38J = ctx.R14;
                    Recomp.IndirectJump(ctx, targetB5B70);
                    Recomp.TailJump(ctx, disp5B38J, branchTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((targetB5B70 & 1U) << 5), 0xFFU);
            }

            /// <summary>
            /// Same shape as FUN_020B5B38 with these differences: it stores 0x0210BAF8 into the
            /// first word, has no separate offset-0x0C step, and walks eleven word slots from 0x10
            /// to 0x38. After FUN_020CF3B4 it also calls FUN_0205799C with the object, and it
            /// returns the object pointer in R0.
            /// </summary>
            public static void FUN_020B5B78(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B5B78);
                var branchTarget = ctx.R14 & ~1U;
                // A matched resume address continues at its label, reusing the frame and loop
                // registers left by the earlier pass.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B84)) goto L_020B5B84;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B92)) goto L_020B5B92;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5B96)) goto L_020B5B96;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5BA2)) goto L_020B5BA2;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020B5BA8)) goto L_020B5BA8;

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B60, 4, true) + CPUTiming.FetchCycles(0x020B5B80, 2, true);
                Recomp.NoteBlock(ctx, 0x020B5B78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5B78);
                var recompSpBaseB5B78 = ctx.R13;
                var recompSpB5B78 = recompSpBaseB5B78 - 0x00000018U;
                Memory.Write32(recompSpB5B78, ctx.R3);
                Memory.Write32(recompSpB5B78 + 0x00000004U, ctx.R4);
                Memory.Write32(recompSpB5B78 + 0x00000008U, ctx.R5);
                Memory.Write32(recompSpB5B78 + 0x0000000CU, ctx.R6);
                Memory.Write32(recompSpB5B78 + 0x00000010U, ctx.R7);
                Memory.Write32(recompSpB5B78 + 0x00000014U, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5B78, 6, true);
                ctx.R13 = recompSpBaseB5B78 - 0x00000018U;
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B5BAC);
                ctx.R0 = 0x0210BAF8U;
                // R4 starts the slot index at 0 and R7 copies that zero for the clearing stores.
                ctx.R4 = 0x00000000U;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R7 = ctx.R4;
            L_020B5B84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B80, 5, true);
                Recomp.NoteBlock(ctx, 0x020B5B84);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B5B84);
                // The slot address is object + index*4 + 0x10; for index 10 that is offset 0x38,
                // the last slot.
                ctx.R6 = ctx.R4 << 2;
                ctx.R0 = ctx.R5 + ctx.R6;
                ctx.R0 = Loads.Word(ctx.R0 + 0x00000010U);
                {
                var spUnaryMask0 = ctx.R0;
                var spUnaryRes0 = spUnaryMask0 - 0x00000000U;
                ctx.N = (int)spUnaryRes0 < 0;
                ctx.Z = spUnaryRes0 == 0;
                ctx.C = spUnaryMask0 >= 0x00000000U;
                ctx.V = ((spUnaryMask0 ^ 0x00000000U) & (spUnaryMask0 ^ spUnaryRes0)) >> 31 != 0;
                }
                // Empty slots skip both the call and the store.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5B96, true); goto L_020B5B96; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B80, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
                ctx.R14 = 0x020B5B93U;
                Recomp.PushActiveCall(0x020B5B92);
                FUN_020BB804(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5B92)) return;

            L_020B5B92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B80, 2, true);
                ctx.R0 = ctx.R5 + ctx.R6;
                // Zeroes the slot after FUN_020BB804 has received its old value.
                Memory.Write32(ctx.R0 + 0x00000010U, ctx.R7);

            L_020B5B96:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B80, 3, true);
                ctx.R4 = ctx.R4 + 1U;
                {
                var spBinL0 = ctx.R4;
                var spBinR0 = 0x0000000BU;
                var spBinRes0 = spBinL0 - spBinR0;
                ctx.N = (int)spBinRes0 < 0;
                ctx.V = ((spBinL0 ^ spBinR0) & (spBinL0 ^ spBinRes0)) >> 31 != 0;
                }
                // Signed less-than against 11: R4 = 10 gives 10 - 11 = -1 and loops once more,
                // while R4 = 11 gives 0 and exits, so indices 0 through 10 are visited.
                if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020B5B84, true); goto L_020B5B84; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5B80, 2, true) + CPUTiming.FetchCycles(0x020B5BA0, 1, true);
                // R0 = R5 with flags recomputed; adding zero leaves C and V clear.
                ctx.R0 = ctx.R5;
                {
                var spBinL1 = ctx.R0;
                var spBinR1 = 0x00000000U;
                var spBinRes1 = spBinL1 + spBinR1;
                ctx.N = (int)spBinRes1 < 0;
                ctx.Z = spBinRes1 == 0;
                ctx.C = spBinRes1 < spBinL1;
                ctx.V = ((spBinL1 ^ spBinRes1) & (spBinR1 ^ spBinRes1)) >> 31 != 0;
                ctx.R0 = spBinRes1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                ctx.R14 = 0x020B5BA3U;
                Recomp.PushActiveCall(0x020B5BA2);
                FUN_020CF3B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5BA2)) return;

            L_020B5BA2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B5BA0, 3, true);
                // R0 is reloaded from R5 rather than taken from what FUN_020CF3B4 left in it, so
                // FUN_0205799C also gets the object pointer.
                ctx.R0 = ctx.R5;
                {
                var spBinL2 = ctx.R0;
                var spBinR2 = 0x00000000U;
                var spBinRes2 = spBinL2 + spBinR2;
                ctx.N = (int)spBinRes2 < 0;
                ctx.Z = spBinRes2 == 0;
                ctx.C = spBinRes2 < spBinL2;
                ctx.V = ((spBinL2 ^ spBinRes2) & (spBinR2 ^ spBinRes2)) >> 31 != 0;
                ctx.R0 = spBinRes2;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020B5BA9U;
                Recomp.PushActiveCall(0x020B5BA8);
                FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B5BA8)) return;

            L_020B5BA8:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B5BA0, 2, true);
                // Sets the return value to the object pointer while R5 still holds it, before the
                // pop restores the caller's R5.
                ctx.R0 = ctx.R5;
                {
                var spBinL3 = ctx.R0;
                var spBinR3 = 0x00000000U;
                var spBinRes3 = spBinL3 + spBinR3;
                ctx.N = (int)spBinRes3 < 0;
                ctx.Z = spBinRes3 == 0;
                ctx.C = spBinRes3 < spBinL3;
                ctx.V = ((spBinL3 ^ spBinRes3) & (spBinR3 ^ spBinRes3)) >> 31 != 0;
                ctx.R0 = spBinRes3;
                }
                var recompSpBaseB5BA8 = ctx.R13;
                var recompSpB5BA8 = recompSpBaseB5BA8;
                ctx.R3 = Memory.Read32(recompSpB5BA8);
                ctx.R4 = Memory.Read32(recompSpB5BA8 + 0x00000004U);
                ctx.R5 = Memory.Read32(recompSpB5BA8 + 0x00000008U);
                ctx.R6 = Memory.Read32(recompSpB5BA8 + 0x0000000CU);
                ctx.R7 = Memory.Read32(recompSpB5BA8 + 0x00000010U);
                var targetB5BA8 = Memory.Read32(recompSpB5BA8 + 0x00000014U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(recompSpB5BA8, 6, false);
                ctx.R13 = recompSpBaseB5BA8 + 0x00000018U;
                Scheduler.Cycles += CPUTiming.JumpCycles(targetB5BA8, (targetB5BA8 & 1U) != 0U);
                if ((targetB5BA8 & ~1U) != branchTarget)
                {
                    // Only the loop head and the loop-step label are accepted as internal
                    // destinations here.
                    switch (targetB5BA8 & ~1U)
                    {
                        case 0x020B5B84:
                            goto L_020B5B84;
                        case 0x020B5B96:
                            goto L_020B5B96;
                        default: break;
                    }
                    // The checked range runs from 0x020B5B7A to 0x020B5BAF, since 0x020B5B7A +
                    // 0x36 = 0x020B5BB0 is the first address past it; 0x020B5BAA is reported on
                    // error.
                    if (unchecked((targetB5BA8 & ~1U) - 0x020B5B7AU) < 0x00000036U)
                    {
                        throw Recomp.JumpError("FUN_020B5B78", 0x020B5BAA, targetB5BA8);
                    }
                    var disp5B78J = ctx.R14;
                    Recomp.IndirectJump(ctx, targetB5BA8);
                    Recomp.TailJump(ctx, disp5B78J, branchTarget);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | ((targetB5BA8 & 1U) << 5), 0xFFU);
            }
        }
    }
}
