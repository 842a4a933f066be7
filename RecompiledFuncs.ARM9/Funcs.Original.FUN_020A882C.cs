/*
 * Builds an object in R0 from four arguments and returns it. It first runs FUN_020A8818 on it,
 * sets its first word, and calls FUN_0201ABF0 on the block at offset 44. It then stores the fourth
 * argument and a pointer taken from the third argument, and copies each 8-byte entry from the
 * third argument's offset 44 through FUN_020A46E4. Finally it calls FUN_020A8788 with the second
 * argument. The frame slots for R1–R3 double as locals. Resume labels let an unwound call continue
 * inside the loop or after any call.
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
        public static void FUN_020A882C(RecompContext ctx)
        {
            NoteEntry(34244652u);
            uint returnAddress = ctx.R14 & ~1u;
            // Each resume address names one of the labels below; for example, 34244666 is
            // 0x020A884A. This lets an interrupted call continue right after its call site.
            if (HasPendingResume)
            {
                if (TakePendingResume(34244666u)) goto L_020a884a;
                if (TakePendingResume(34244688u)) goto L_020a8860;
                if (TakePendingResume(34244710u)) goto L_020a886e;
                if (TakePendingResume(34244724u)) goto L_020a8888;
                if (TakePendingResume(34244726u)) goto L_020a888e;
                if (TakePendingResume(34244738u)) goto L_020a889a;
            }
            Cycles += FetchCycles(34244640u, 7, thumb: true);
            NoteBlock(ctx, 34244652u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34244652u);

            // The stack slots at offsets 0, 4 and 8 are reused as locals later. The values popped
            // into R1–R3 on exit are those locals: the stored constant, the second argument, and
            // object + 44.
            ctx.R13 -= 32u;
            Write32(ctx.R13, ctx.R1);
            Write32(ctx.R13 + 4, ctx.R2);
            Write32(ctx.R13 + 8, ctx.R3);
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13 + 16, ctx.R5);
            Write32(ctx.R13 + 20, ctx.R6);
            Write32(ctx.R13 + 24, ctx.R7);
            Write32(ctx.R13 + 28, ctx.R14);
            Cycles -= SequentialSaving(ctx.R13, 8, true);

            ctx.R5 = ctx.R0;
            // Saves the second argument in a stack slot; it is passed again as R1 to FUN_020A8788
            // at the end.
            Write32(ctx.R13 + 4u, ctx.R1);
            ctx.R6 = ctx.R2;
            ctx.R4 = ctx.R3;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = false;
            ctx.V = false;

            // FUN_020A8818 receives the same object in R0, and the code below reads the object
            // from R5, not from its return value.
            Cycles += JumpCycles(34244632u, thumb: true);
            ctx.R14 = 34244667u;
            PushActiveCall(34244666u);
            FUN_020A8818(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34244666u)) return;

L_020a884a:
            Cycles += FetchCycles(34244640u, 3, thumb: true) + FetchCycles(34244672u, 8, thumb: true);
            Cycles += ReadWordCycles(34244744u);
            ctx.R0 = 34642908u;
            Cycles += ReadWordCycles(34244748u);
            ctx.R3 = 34242209u;
            // Overwrites the word FUN_020A8818 stored at offset 0 with this function's own fixed
            // word.
            Write32(ctx.R5, ctx.R0);
            Cycles += ReadWordCycles(34244752u);

            ctx.R0 = 34226509u;
            ctx.R1 = 1u;
            // The stack top holds a further value for the call to FUN_0201ABF0. The call is made
            // with R0 = object + 44, R1 = 1, R2 = 8 and R3 as loaded above.
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R5;
            uint sum = ctx.R0 + 44u;
            ctx.C = sum < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ sum) & (44u ^ sum)) < 0;
            ctx.R0 = sum;
            ctx.R2 = 8u;
            ctx.N = false;
            ctx.Z = false;

            Cycles += JumpCycles(33663984u, thumb: true);
            ctx.R14 = 34244689u;
            PushActiveCall(34244688u);
            FUN_0201ABF0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34244688u)) return;

L_020a8860:
            Cycles += FetchCycles(34244672u, 8, thumb: true) + FetchCycles(34244704u, 3, thumb: true);
            // Stores the fourth argument at offset 40. It then copies the pointer at offset 28 of
            // the third argument into the object's offset 28.
            Write32(ctx.R5 + 40, ctx.R4);
            ctx.R0 = Word(ctx.R6 + 28);
            ctx.R4 = 0u;
            Write32(ctx.R5 + 28, ctx.R0);

            // The loop count is read from offset 36 of that copied pointer and held in R7. R6 is
            // moved to the source entries at offset 44 of the third argument.
            ctx.R7 = Word(ctx.R0 + 36);
            ctx.R0 = ctx.R5;
            Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R0 + 44u;
            ctx.R6 = ctx.R6 + 44u;
            Write32(ctx.R13 + 8, ctx.R0);

            // Entering at the loop test means a count of zero runs no iterations.
            Cycles += JumpCycles(34244726u, thumb: true);
            goto L_020a888e;

L_020a886e:
            Cycles += FetchCycles(34244704u, 4, thumb: true);
            NoteBlock(ctx, 34244710u);
            if (Cycles >= NextEvent) HandleEvents(ctx, 34244710u);

            ctx.R0 = Word(ctx.R13 + 8);
            // Entry i lies i * 8 bytes in. With a count of 3, the destinations are object + 44, +
            // 52 and + 60, each paired with the source entry at the same offset.
            ctx.R1 = ctx.R4 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.Z = ctx.R0 == 0u;

            // A destination address of zero skips the call for that entry but still advances the
            // index.
            if (ctx.Z)
            {
                Cycles += JumpCycles(34244724u, thumb: true);
            }
            else
            {
                Cycles += FetchCycles(34244704u, 3, thumb: true);
                uint offsetSum = ctx.R6 + ctx.R1;
                ctx.N = (int)offsetSum < 0;
                ctx.Z = offsetSum == 0u;
                ctx.C = offsetSum < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ offsetSum) & (ctx.R1 ^ offsetSum)) < 0;
                ctx.R1 = offsetSum;

                Cycles += JumpCycles(34227940u, thumb: true);
                ctx.R14 = 34244725u;
                PushActiveCall(34244724u);
                FUN_020A46E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34244724u)) return;

            }
L_020a8888:
            Cycles += FetchCycles(34244704u, 1, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
L_020a888e:
            Cycles += FetchCycles(34244704u, 2, thumb: true);
            // Unsigned compare: the loop runs while the index is below the count.
            ctx.C = ctx.R4 >= ctx.R7;

            if (!ctx.C)
            {
                Cycles += JumpCycles(34244710u, thumb: true);
                goto L_020a886e;
            }
            Cycles += FetchCycles(34244704u, 3, thumb: true) + FetchCycles(34244736u, 1, thumb: true);
            ctx.R1 = Word(ctx.R13 + 4);
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;

            Cycles += JumpCycles(34244488u, thumb: true);
            ctx.R14 = 34244739u;
            PushActiveCall(34244738u);
            FUN_020A8788(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34244738u)) return;

L_020a889a:
            Cycles += 1L + FetchCycles(34244736u, 2, thumb: true);
            // The object pointer is returned in R0.
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = Read32(ctx.R13);
            ctx.R2 = Read32(ctx.R13 + 4);
            ctx.R3 = Read32(ctx.R13 + 8);
            ctx.R4 = Read32(ctx.R13 + 12);
            ctx.R5 = Read32(ctx.R13 + 16);
            ctx.R6 = Read32(ctx.R13 + 20);
            ctx.R7 = Read32(ctx.R13 + 24);
            uint returnTarget = Read32(ctx.R13 + 28);

            Cycles -= SequentialSaving(ctx.R13, 8, false);

            ctx.R13 += 32u;

            Cycles += JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // A popped address that equals one of the loop labels continues inside this
                // function instead of returning.
                switch ((returnTarget & ~1u))
                {
                    case 34244710: goto L_020a886e;
                    case 34244724: goto L_020a8888;
                    case 34244726: goto L_020a888e;
                }
                // Any other target inside this function's body raises an error; targets outside it
                // are handed to IndirectJump and then TailJump.
                if (((returnTarget & ~1u) - 34244654u) < 102u)
                    throw JumpError(nameof(FUN_020A882C), 34244740u, returnTarget);
                uint rh_ctx_r14 = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, rh_ctx_r14, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | ((returnTarget & 1u) << 5), 255);
        }
    }
}
