/*
 * Runs a Thumb routine on ctx that fills a two-word object whose pointer arrives in R0. It writes
 * 0x02112944 into the first word. It then calls FUN_0202D5E8 with the caller's R1 and 0, and
 * stores that result in a stack slot. A pointer to the slot goes to FUN_02023278 with R1 = 0, and
 * the second call's result is stored at object+4. The object pointer is returned in R0. The stack
 * frame holds R2, R3, R4 and LR, and its lowest slot doubles as the scratch word handed to
 * FUN_02023278.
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
        // Addr: 0x20CF68C - 0x20CF6B0, size 0x24 bytes.
        // Calls: FUN_0202D5E8, FUN_02023278
        public static void FUN_020CF68C(RecompContext ctx)
        {
            NoteEntry(0x020CF68C);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020CF69Cu)) goto resume;
                if (TakePendingResume(0x020CF6A6u)) goto resume2;
            }
            Scheduler.Cycles += FetchCycles(0x020CF680, 8, true); // Thumb
            NoteBlock(ctx, 0x020CF68C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020CF68C);
            // push {r2, r3, r4, lr}
            {
                // Saves R2, R3, R4 and LR in ascending order. The R2 slot at the new SP is later
                // overwritten with a call result, which is then passed by address.
                uint spOld = ctx.R13;
                uint spNew = spOld + unchecked((uint)(-0x10));
                Memory.Write32(spNew + 0, ctx.R2);
                Memory.Write32(spNew + 4, ctx.R3);
                Memory.Write32(spNew + 8, ctx.R4);
                Memory.Write32(spNew + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(spNew, 4, true);
                ctx.R13 = spOld + unchecked((uint)(-0x10));
            }
            // R4 keeps the object pointer through both calls so that object+4 can be written at
            // the end.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += ReadWordCycles(0x020CF6AC);
            ctx.R0 = 0x02112944u;
            Memory.Write32(ctx.R4, ctx.R0);
            {
                // The caller's second argument in R1 moves to R0 as the first argument of
                // FUN_0202D5E8, with R1 cleared to 0.
                uint x = ctx.R1;
                uint r = x + 0x0u;
                ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            {
                uint v = 0u;
                ctx.N = ((int)(v) < 0); ctx.Z = (v == 0);
                ctx.R1 = v;
            }
            Scheduler.Cycles += JumpCycles(0x0202D5E8, true);
            ctx.R14 = 0x020CF69Du;
            PushActiveCall(0x020CF69C);
            Funcs.FUN_0202D5E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF69Cu)) return;
        resume:
            Scheduler.Cycles += FetchCycles(0x020CF680, 2, true) + FetchCycles(0x020CF6A0, 3, true); // Thumb
            // Stores the result of FUN_0202D5E8 over the saved-R2 slot at SP.
            Memory.Write32(ctx.R13, ctx.R0);
            {
                // R0 becomes the stack address of that slot, so FUN_02023278 gets a pointer to the
                // value rather than the value itself.
                ctx.R0 = ctx.R13;
            }
            {
                uint v = 0u;
                ctx.N = ((int)(v) < 0); ctx.Z = (v == 0);
                ctx.R1 = v;
            }
            Scheduler.Cycles += JumpCycles(0x02023278, true);
            ctx.R14 = 0x020CF6A7u;
            PushActiveCall(0x020CF6A6);
            Funcs.FUN_02023278(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020CF6A6u)) return;
        resume2:
            Scheduler.Cycles += 1 + FetchCycles(0x020CF6A0, 3, true); // Thumb
            // The result of FUN_02023278 becomes the object's second word.
            Memory.Write32(ctx.R4 + 0x4u, ctx.R0);
            {
                uint x = ctx.R4;
                uint r = x + 0x0u;
                ctx.N = ((int)(r) < 0); ctx.Z = (r == 0); ctx.C = ((uint)(r) < (uint)(x)); ctx.V = (int)(((~(x ^ 0x0u)) & (x ^ r)) & 0x80000000u) != 0;
                ctx.R0 = r;
            }
            // pop {r2, r3, r4, pc}
            {
                uint spSrc = ctx.R13;
                uint spAddr = spSrc;
                // The first word popped into R2 is the value stored at SP by the body, not the R2
                // that was saved on entry.
                ctx.R2 = Memory.Read32(spAddr + 0);
                ctx.R3 = Memory.Read32(spAddr + 4);
                ctx.R4 = Memory.Read32(spAddr + 8);
                uint __lrRestore = Memory.Read32(spAddr + 12);
                Scheduler.Cycles -= SequentialSaving(spAddr, 4, false);
                ctx.R13 = spSrc + 0x10u;
                Scheduler.Cycles += JumpCycles(__lrRestore, (__lrRestore & 1) != 0);
                // 0x020CF68E + 0x22 = 0x020CF6B0, so a changed return address within that span
                // throws. Any other changed address is taken as an indirect jump and then a tail
                // jump.
                if ((__lrRestore & ~1u) != lr)
                {
                    if ((__lrRestore & ~1u) - 0x020CF68Eu < 0x22u) throw JumpError("FUN_020CF68C", 0x020CF6AAu, __lrRestore);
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
