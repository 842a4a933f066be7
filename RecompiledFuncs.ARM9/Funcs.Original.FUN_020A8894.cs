/*
 * Tears down an object by releasing a pointer field and then visiting a fixed-stride entry array.
 * The release decrements a word in the pointed-to object and, when that word hits zero, makes an
 * indirect call through a table read from that object. The loop then calls FUN_020A4174 on each
 * entry. Resume labels cover the indirect call, the loop body and the loop test, so an unwound
 * call can continue at any of them.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Releases the pointer at offset 28 of the object in R0 and clears that field. It then
        /// runs FUN_020A4174 on each 8-byte entry starting at offset 44, passing a fixed address in
        /// R1. The entry count is read from offset 36 of the object before the pointer is
        /// released.
        /// </summary>
        public static void FUN_020A8894(RecompContext ctx)
        {
            NoteEntry(34244756u);
            uint returnAddress = ctx.R14 & ~1u;
            // Resume addresses match the labels below; for example, 34244788 is 0x020A88C0, the
            // return point of the indirect call.
            if (HasPendingResume)
            {
                if (TakePendingResume(34244788u)) goto L_020a88c0;
                if (TakePendingResume(34244792u)) goto L_020a88da;
                if (TakePendingResume(34244800u)) goto L_020a88e4;
                if (TakePendingResume(34244810u)) goto L_020a8908;
                if (TakePendingResume(34244812u)) goto L_020a890e;
            }
            Cycles += FetchCycles(34244736u, 6, thumb: true);
            NoteBlock(ctx, 34244756u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34244756u);

            ctx.R13 -= 24u;
            Write32(ctx.R13, ctx.R3);
            Write32(ctx.R13 + 4, ctx.R4);
            Write32(ctx.R13 + 8, ctx.R5);
            Write32(ctx.R13 + 12, ctx.R6);
            Write32(ctx.R13 + 16, ctx.R7);
            Write32(ctx.R13 + 20, ctx.R14);

            Cycles -= SequentialSaving(ctx.R13, 6, true);

            ctx.R5 = ctx.R0;
            // Both fields are read before anything changes, so the loop count in R6 is not
            // affected by the release.
            ctx.R1 = Word(ctx.R5 + 28u);
            ctx.R6 = Word(ctx.R5 + 36);
            ctx.Z = ctx.R1 == 0u;

            // With no pointer at offset 28, the release is skipped and control goes straight to
            // the entry loop.
            if (ctx.Z)
            {
                Cycles += JumpCycles(34244792u, thumb: true);
                goto L_020a88da;
            }
            Cycles += FetchCycles(34244768u, 7, thumb: true);
            // Decrements the word at offset 4 of the pointed-to object. It then reloads the
            // pointer and that word to test whether the word is now zero.
            ctx.R0 = Word(ctx.R1 + 4u);
            ctx.R0 = ctx.R0 - 1u;
            Write32(ctx.R1 + 4, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 28);
            ctx.R1 = Word(ctx.R0 + 4);
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = true;
            ctx.V = false;

            // When the word reaches zero, the code calls the function at offset 8 of the table
            // that the object's first word points to, with the object in R0. Unlike the direct
            // calls, this path does not use PushActiveCall.
            if (ctx.Z)
            {
                Cycles += FetchCycles(34244768u, 3, thumb: true);
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 8);
                Cycles += JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
                ctx.R14 = 34244789u;
                {
                    LookupFunc(ctx.R1)(ctx);
                    if (IsUnwinding && !TryResumeAt(34244788u)) return;
                }
            }
            else
            {
                Cycles += JumpCycles(34244788u, thumb: true);
            }
L_020a88c0:
            Cycles += FetchCycles(34244768u, 2, thumb: true);
            // The field is cleared whether or not the decrement reached zero.
            ctx.R0 = 0u;
            Write32(ctx.R5 + 28, ctx.R0);

L_020a88da:
            Cycles += FetchCycles(34244768u, 4, thumb: true);
            ctx.R4 = 0u;
            ctx.R5 = ctx.R5 + 44u;
            Cycles += ReadWordCycles(34244820u);
            // R7 holds the fixed address passed as R1 on every loop call. R5 now points at the
            // first entry.
            ctx.R7 = 35288568u;
            Cycles += JumpCycles(34244812u, thumb: true);
            goto L_020a890e;
L_020a88e4:
            Cycles += FetchCycles(34244800u, 5, thumb: true);
            NoteBlock(ctx, 34244800u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34244800u);

            // Entry i lies at object + 44 + i * 8; for i = 2 that is object + 60.
            ctx.R0 = ctx.R4 << 3;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R1 = ctx.R7;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = false;
            ctx.V = false;

            Cycles += JumpCycles(34226548u, thumb: true);
            ctx.R14 = 34244811u;
            PushActiveCall(34244810u);
            FUN_020A4174(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34244810u)) return;

L_020a8908:
            Cycles += FetchCycles(34244800u, 1, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
L_020a890e:
            Cycles += FetchCycles(34244800u, 2, thumb: true);
            // Sets all flags as a compare does, but only C steers the loop. It runs while the
            // unsigned index is below the count, so a count of zero runs none.
            uint difference = ctx.R4 - ctx.R6;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0u;
            ctx.C = ctx.R4 >= ctx.R6;
            ctx.V = (int)((ctx.R4 ^ ctx.R6) & (ctx.R4 ^ difference)) < 0;

            if (!ctx.C)
            {
                Cycles += JumpCycles(34244800u, thumb: true);
                goto L_020a88e4;
            }
            Cycles += 1L + FetchCycles(34244800u, 1, thumb: true);
            // Restores R3–R7. This function never writes R3's slot, so the caller's R3 comes back
            // unchanged.
            ctx.R3 = Read32(ctx.R13);
            ctx.R4 = Read32(ctx.R13 + 4);
            ctx.R5 = Read32(ctx.R13 + 8);
            ctx.R6 = Read32(ctx.R13 + 12);
            ctx.R7 = Read32(ctx.R13 + 16);
            uint returnTarget = Read32(ctx.R13 + 20);

            Cycles -= SequentialSaving(ctx.R13, 6, false);

            ctx.R13 += 24u;

            Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // A popped address equal to a label in this function continues there instead of
                // returning.
                switch ((returnTarget & ~1u))
                {
                    case 34244788: goto L_020a88c0;
                    case 34244792: goto L_020a88da;
                    case 34244800: goto L_020a88e4;
                    case 34244812: goto L_020a890e;
                }
                // Other targets within this function's body raise an error; targets outside it go
                // to IndirectJump and then TailJump.
                if (((returnTarget & ~1u) - 34244758u) < 66u)
                    throw JumpError(nameof(FUN_020A8894), 34244816u, returnTarget);
                uint rh_ctx_r14 = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, rh_ctx_r14, returnAddress);
            }
            // Bit 0 of the return target sets the CPSR Thumb bit (bit 5) for the caller.
            ctx.WriteCPSR(ctx.CPSR & ~32u | ((returnTarget & 1u) << 5), 255);
        }
    }
}
