/*
 * Runs a Thumb routine on ctx that follows the same first steps as FUN_020CF634. It writes
 * 0x02112954 into the first word of the object in R0. If the word at object+4 is nonzero, it
 * passes that word to FUN_020BB82C and then zeroes the word. Unlike FUN_020CF634, it then always
 * calls FUN_0205799C with the object pointer. R4 carries the pointer through both calls, and the
 * pointer is returned in R0.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // Addr: 0x20CF654 - 0x20CF678, size 0x24 bytes.
        // Calls: FUN_020BB82C, FUN_0205799C
        public static void FUN_020CF654(RecompContext ctx)
        {
            NoteEntry(0x020CF654);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                // A pending resume jumps past the prologue to the label after the matching call,
                // so the routine can continue mid-body.
                if (TakePendingResume(0x020CF666u)) goto resume;
                if (TakePendingResume(0x020CF66Au)) goto resume2;
                if (TakePendingResume(0x020CF670u)) goto resume3;
            }
            Scheduler.Cycles += FetchCycles(0x020CF640, 6, true) + FetchCycles(0x020CF660, 1, true); // Thumb
            NoteBlock(ctx, 0x020CF654);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CF654);
            // push {r4, lr}
            {
                uint spOld = ctx.R13;
                uint spNew = spOld + unchecked((uint)(-0x8));
                Memory.Write32(spNew + 0, ctx.R4);
                Memory.Write32(spNew + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spNew, 2, true);
                ctx.R13 = spOld + unchecked((uint)(-0x8));
            }
            // The incoming object pointer moves to R4 because R0 is reused for the loaded word and
            // for call results.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020CF674);
            ctx.R0 = 0x02112954u;
            Memory.Write32(ctx.R4, ctx.R0);
            // Reads object+4 and compares it with zero; a zero value takes the branch to resume2.
            ctx.R0 = Word(ctx.R4 + 0x4u);
            {
                uint m = ctx.R0;
                uint k = 0u;
                ctx.N = (int)(m - k) < 0; ctx.Z = m == k; ctx.C = (m >= k); ctx.V = ((int)((m ^ k) & (m ^ (m - k))) < 0);
            }
            // Jumping to resume2 skips FUN_020BB82C and the clearing store, but FUN_0205799C still
            // runs.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020CF66A, true);
                goto resume2;
            }
            Scheduler.Cycles += FetchCycles(0x020CF660, 2, true); // Thumb
            Scheduler.Cycles += JumpCycles(0x020BB82C, true);
            ctx.R14 = 0x020CF667u;
            PushActiveCall(0x020CF666);
            Funcs.FUN_020BB82C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF666u)) return;
        resume:
            Scheduler.Cycles += FetchCycles(0x020CF660, 2, true); // Thumb
            ctx.R0 = 0x0u;
            // Zeroes object+4 once FUN_020BB82C has returned.
            Memory.Write32(ctx.R4 + 0x4u, ctx.R0);
        resume2:
            Scheduler.Cycles += FetchCycles(0x020CF660, 3, true); // Thumb
            {
                // FUN_0205799C receives the object pointer in R0 on both paths.
                uint x = ctx.R4;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            Scheduler.Cycles += JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020CF671u;
            PushActiveCall(0x020CF670);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF670u)) return;
        resume3:
            Scheduler.Cycles += 1 + FetchCycles(0x020CF660, 2, true); // Thumb
            {
                // Whatever FUN_0205799C returns in R0 is discarded; the object pointer is returned
                // instead.
                uint x = ctx.R4;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            // pop {r4, pc}
            {
                uint spSrc = ctx.R13;
                uint spAddr = spSrc;
                ctx.R4 = Memory.Read32(spAddr + 0);
                uint __lrRestore = Memory.Read32(spAddr + 4);
                Scheduler.Cycles -= SequentialSaving(spAddr, 2, false);
                ctx.R13 = spSrc + 0x8u;
                Scheduler.Cycles += JumpCycles(__lrRestore, (__lrRestore & 1) != 0);
                if ((__lrRestore & ~1u) != lr)
                {
                    // A popped address of 0x020CF66A re-enters resume2 and so calls FUN_0205799C
                    // again.
                    if ((__lrRestore & ~1u) == 0x020CF66Au) goto resume2;
                    // 0x020CF656 + 0x22 = 0x020CF678, so any other popped address inside this
                    // routine raises a jump error.
                    if ((__lrRestore & ~1u) - 0x020CF656u < 0x22u) throw JumpError("FUN_020CF654", 0x020CF672u, __lrRestore);
                    uint __caller = ctx.R14;
                    IndirectJump(ctx, __lrRestore);
                    TailJump(ctx, __caller, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__lrRestore & 1u) << 5), 0xff);
                return;
            }
        }
    }
}
