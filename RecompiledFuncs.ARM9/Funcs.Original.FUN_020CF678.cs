/*
 * Runs a Thumb routine on ctx that turns an index in R1 into an address 0x05000400 + 2 × R1. It
 * passes that address in R1 to FUN_0205815C, with the word at object+4 as R0 and R2 and R3 as the
 * caller supplied them. Whatever FUN_0205815C leaves in R0 is returned unchanged. R4 is used as
 * scratch and restored on exit.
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
        // Addr: 0x20CF678 - 0x20CF68C, size 0x14 bytes.
        // Calls: FUN_0205815C
        public static void FUN_020CF678(RecompContext ctx)
        {
            NoteEntry(0x020CF678);
            uint lr = ctx.R14 & ~1u;
            // Only one call exists, so a single pending-resume check covers every re-entry point.
            if (HasPendingResume && TakePendingResume(0x020CF686u)) goto resume;
            Scheduler.Cycles += FetchCycles(0x020CF660, 4, true) + FetchCycles(0x020CF680, 3, true); // Thumb
            NoteBlock(ctx, 0x020CF678);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CF678);
            // push {r4, lr}
            {
                uint spOld = ctx.R13;
                uint spNew = spOld + unchecked((uint)(-0x8));
                Memory.Write32(spNew + 0, ctx.R4);
                Memory.Write32(spNew + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spNew, 2, true);
                ctx.R13 = spOld + unchecked((uint)(-0x8));
            }
            {
                // The shift by 1 doubles the index and leaves the flags alone. For example, R1 = 5
                // gives R4 = 10. The top bit of R1 is lost.
                uint m = ctx.R1;
                uint k = 0x1u;
                ctx.R4 = m << (int)k;
            }
            Scheduler.Cycles += ReadWordCycles(0x020CF688);
            ctx.R1 = 0x05000400u;
            // R0 is replaced by the word stored at object+4, so the object pointer itself is not
            // passed on.
            ctx.R0 = Word(ctx.R0 + 0x4u);
            {
                uint x = ctx.R4;
                uint y = ctx.R1;
                // Adds the doubled index to the base: with R4 = 10 the result is 0x0500040A. The
                // flags come from this addition.
                uint r = x + y;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((x ^ r) & (y ^ r) & 0x80000000u) != 0 ? 1 : 0) != 0;
                ctx.R1 = r;
            }
            Scheduler.Cycles += JumpCycles(0x0205815C, true);
            ctx.R14 = 0x020CF687u;
            PushActiveCall(0x020CF686);
            Funcs.FUN_0205815C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF686u)) return;
        // Nothing after the call touches R0, so its result reaches this routine's caller.
        resume:
            Scheduler.Cycles += 1 + FetchCycles(0x020CF680, 1, true); // Thumb
            // pop {r4, pc}
            {
                uint spSrc = ctx.R13;
                uint spAddr = spSrc;
                ctx.R4 = Memory.Read32(spAddr + 0);
                uint __lrRestore = Memory.Read32(spAddr + 4);
                Scheduler.Cycles -= SequentialSaving(spAddr, 2, false);
                ctx.R13 = spSrc + 0x8u;
                Scheduler.Cycles += JumpCycles(__lrRestore, (__lrRestore & 1) != 0);
                // This routine has no mid-body label to re-enter, so a changed return address
                // either throws or becomes an indirect jump.
                if ((__lrRestore & ~1u) != lr)
                {
                    // 0x020CF67A + 0x12 = 0x020CF68C bounds the addresses that count as inside
                    // this routine.
                    if ((__lrRestore & ~1u) - 0x020CF67Au < 0x12u) throw JumpError("FUN_020CF678", 0x020CF686u, __lrRestore);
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
