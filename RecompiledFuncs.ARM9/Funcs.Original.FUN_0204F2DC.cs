/*
 * Runs a stretch of ARM Thumb code on the register context ctx and on guest memory through
 * CoreMemory. Each block charges CoreScheduler.Cycles, and some blocks hand control to
 * Recomp.HandleEvents when the next event is due. Every call to another FUN_ method is bracketed
 * by PushActiveCall and PopActiveCall, so an unwinding callee either resumes at the label after
 * the call or makes this method return. The code scans twelve slots, builds a table of 24-byte
 * entries whose pointer is kept at 0x021324D0+72, and copies up to six entries into 48-byte slots
 * of a buffer from FUN_0206BF14. It then loops on FUN_020249A8 and the halfword at 0x0212919A,
 * refilling the slots when FUN_0203E3C8 returns a new value, until bit 0 or bit 1 is set; R5 then
 * selects a tail that either restarts the scan or reaches the single exit through FUN_0203C0D8 and
 * the frame pop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using CoreMemory = NTRModern.ARM9.Memory;
using CoreScheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Works in a 152-byte guest stack frame: 20 bytes of saved R4 to R7 and LR on top, and 132
        /// bytes of locals below them. Among the locals, the word at [sp] is zeroed before
        /// FUN_020CCAA0, [sp+4] counts entries copied during a refill, and [sp+8] holds the slot
        /// buffer pointer returned by FUN_0206BF14. The addresses sp+12, sp+64, sp+80, sp+108 and
        /// sp+120 are handed to callees as scratch areas.
        /// </summary>
        public static void FUN_0204F2DC(RecompContext ctx)
        {
            // Bit 0 of an ARM return address marks Thumb state, so the mask leaves the plain
            // caller address. The epilogue compares the popped return address against this value
            // to decide between a plain return and a jump to somewhere else.
            uint cycleReturnTarget = ctx.R14 & ~1u;
            Recomp.NoteEntry(0x0204F2DC);
            // A pending resume jumps straight to the recorded label and skips the prologue and
            // every step before that label. The guest registers and stack in ctx must therefore
            // already hold the state of that point, including the 152-byte frame.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0204F2E0)) goto L_0204F2E0;
                if (Recomp.TakePendingResume(0x0204F2E4)) goto L_0204F2E4;
                if (Recomp.TakePendingResume(0x0204F2EA)) goto L_0204F2EA;
                if (Recomp.TakePendingResume(0x0204F2F0)) goto L_0204F2F0;
                if (Recomp.TakePendingResume(0x0204F2FE)) goto L_0204F2FE;
                if (Recomp.TakePendingResume(0x0204F302)) goto L_0204F302;
                if (Recomp.TakePendingResume(0x0204F308)) goto L_0204F308;
                if (Recomp.TakePendingResume(0x0204F30E)) goto L_0204F30E;
                if (Recomp.TakePendingResume(0x0204F312)) goto L_0204F312;
                if (Recomp.TakePendingResume(0x0204F31A)) goto L_0204F31A;
                if (Recomp.TakePendingResume(0x0204F31E)) goto L_0204F31E;
                if (Recomp.TakePendingResume(0x0204F326)) goto L_0204F326;
                if (Recomp.TakePendingResume(0x0204F336)) goto L_0204F336;
                if (Recomp.TakePendingResume(0x0204F35C)) goto L_0204F35C;
                if (Recomp.TakePendingResume(0x0204F372)) goto L_0204F372;
                if (Recomp.TakePendingResume(0x0204F37A)) goto L_0204F37A;
                if (Recomp.TakePendingResume(0x0204F3A8)) goto L_0204F3A8;
                if (Recomp.TakePendingResume(0x0204F3B8)) goto L_0204F3B8;
                if (Recomp.TakePendingResume(0x0204F3CA)) goto L_0204F3CA;
                if (Recomp.TakePendingResume(0x0204F3D2)) goto L_0204F3D2;
                if (Recomp.TakePendingResume(0x0204F3E6)) goto L_0204F3E6;
                if (Recomp.TakePendingResume(0x0204F416)) goto L_0204F416;
                if (Recomp.TakePendingResume(0x0204F43C)) goto L_0204F43C;
                if (Recomp.TakePendingResume(0x0204F44A)) goto L_0204F44A;
                if (Recomp.TakePendingResume(0x0204F45A)) goto L_0204F45A;
                if (Recomp.TakePendingResume(0x0204F466)) goto L_0204F466;
                if (Recomp.TakePendingResume(0x0204F472)) goto L_0204F472;
                if (Recomp.TakePendingResume(0x0204F47A)) goto L_0204F47A;
                if (Recomp.TakePendingResume(0x0204F486)) goto L_0204F486;
                if (Recomp.TakePendingResume(0x0204F4AE)) goto L_0204F4AE;
                if (Recomp.TakePendingResume(0x0204F4BC)) goto L_0204F4BC;
                if (Recomp.TakePendingResume(0x0204F4C0)) goto L_0204F4C0;
                if (Recomp.TakePendingResume(0x0204F4D4)) goto L_0204F4D4;
                if (Recomp.TakePendingResume(0x0204F4DC)) goto L_0204F4DC;
                if (Recomp.TakePendingResume(0x0204F4DE)) goto L_0204F4DE;
                if (Recomp.TakePendingResume(0x0204F4F0)) goto L_0204F4F0;
                if (Recomp.TakePendingResume(0x0204F4F4)) goto L_0204F4F4;
                if (Recomp.TakePendingResume(0x0204F50E)) goto L_0204F50E;
                if (Recomp.TakePendingResume(0x0204F528)) goto L_0204F528;
                if (Recomp.TakePendingResume(0x0204F540)) goto L_0204F540;
                if (Recomp.TakePendingResume(0x0204F580)) goto L_0204F580;
                if (Recomp.TakePendingResume(0x0204F594)) goto L_0204F594;
                if (Recomp.TakePendingResume(0x0204F596)) goto L_0204F596;
                if (Recomp.TakePendingResume(0x0204F5BE)) goto L_0204F5BE;
                if (Recomp.TakePendingResume(0x0204F5C2)) goto L_0204F5C2;
                if (Recomp.TakePendingResume(0x0204F5CA)) goto L_0204F5CA;
                if (Recomp.TakePendingResume(0x0204F5D8)) goto L_0204F5D8;
                if (Recomp.TakePendingResume(0x0204F5DC)) goto L_0204F5DC;
                if (Recomp.TakePendingResume(0x0204F5E4)) goto L_0204F5E4;
                if (Recomp.TakePendingResume(0x0204F5F4)) goto L_0204F5F4;
                if (Recomp.TakePendingResume(0x0204F5FC)) goto L_0204F5FC;
                if (Recomp.TakePendingResume(0x0204F602)) goto L_0204F602;
                if (Recomp.TakePendingResume(0x0204F606)) goto L_0204F606;
                if (Recomp.TakePendingResume(0x0204F60E)) goto L_0204F60E;
                if (Recomp.TakePendingResume(0x0204F618)) goto L_0204F618;
                if (Recomp.TakePendingResume(0x0204F61A)) goto L_0204F61A;
                if (Recomp.TakePendingResume(0x0204F620)) goto L_0204F620;
                if (Recomp.TakePendingResume(0x0204F668)) goto L_0204F668;
                if (Recomp.TakePendingResume(0x0204F66C)) goto L_0204F66C;
                if (Recomp.TakePendingResume(0x0204F670)) goto L_0204F670;
                if (Recomp.TakePendingResume(0x0204F678)) goto L_0204F678;
                if (Recomp.TakePendingResume(0x0204F67C)) goto L_0204F67C;
                if (Recomp.TakePendingResume(0x0204F682)) goto L_0204F682;
                if (Recomp.TakePendingResume(0x0204F686)) goto L_0204F686;
                if (Recomp.TakePendingResume(0x0204F68A)) goto L_0204F68A;
                if (Recomp.TakePendingResume(0x0204F696)) goto L_0204F696;
                if (Recomp.TakePendingResume(0x0204F6A2)) goto L_0204F6A2;
                if (Recomp.TakePendingResume(0x0204F6A8)) goto L_0204F6A8;
                if (Recomp.TakePendingResume(0x0204F6BC)) goto L_0204F6BC;
                if (Recomp.TakePendingResume(0x0204F6C4)) goto L_0204F6C4;
                if (Recomp.TakePendingResume(0x0204F6CA)) goto L_0204F6CA;
                if (Recomp.TakePendingResume(0x0204F6D0)) goto L_0204F6D0;
                if (Recomp.TakePendingResume(0x0204F6D6)) goto L_0204F6D6;
                if (Recomp.TakePendingResume(0x0204F6DC)) goto L_0204F6DC;
                if (Recomp.TakePendingResume(0x0204F6E6)) goto L_0204F6E6;
                if (Recomp.TakePendingResume(0x0204F6EC)) goto L_0204F6EC;
                if (Recomp.TakePendingResume(0x0204F6F0)) goto L_0204F6F0;
                if (Recomp.TakePendingResume(0x0204F6F6)) goto L_0204F6F6;
                if (Recomp.TakePendingResume(0x0204F6F8)) goto L_0204F6F8;
                if (Recomp.TakePendingResume(0x0204F6FC)) goto L_0204F6FC;
            }
            // FetchCycles receives the block address rounded down to a 32-byte line and the number
            // of 16-bit halfwords fetched from that line. Here the push at 0x0204F2DC and the
            // stack adjustment at 0x0204F2DE make 2. A block that crosses a line boundary is
            // charged with two calls, one per line, as at L_0204F2FE, where 0x0204F2FE falls in
            // the 0x0204F2E0 line and 0x0204F300 starts the next.
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2C0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204F2DCu);
            // push {r4-r7, lr}
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F2DCu);
            uint t0_F2DC = ctx.R13;
            uint t1_F2DC = t0_F2DC - 20u;
            // The five words are stored upward from sp-20: R4 at the lowest address and LR at
            // sp-4. The pop at the end reads them back from the same offsets, so the order must
            // match there.
            CoreMemory.Write32(t1_F2DC, ctx.R4);
            CoreMemory.Write32(t1_F2DC + 4u, ctx.R5);
            CoreMemory.Write32(t1_F2DC + 8u, ctx.R6);
            CoreMemory.Write32(t1_F2DC + 12u, ctx.R7);
            CoreMemory.Write32(t1_F2DC + 16u, ctx.R14);
            // The five-word store is charged as one burst through SequentialSaving with true. The
            // pop makes the matching adjustment with false.
            CoreScheduler.Cycles -= CPUTiming.SequentialSaving(t1_F2DC, 5, true);
            ctx.R13 = t0_F2DC - 20u;
            // Reserves the 132 bytes of locals. The epilogue adds 132 back before popping, so
            // every path to L_0204F6FC must leave R13 at this value. None of the blocks in between
            // move R13.
            ctx.R13 = ctx.R13 - 132u;
        // Besides the prologue, this label is the restart target from L_0204F6F0 when FUN_0203C2F8
        // does not return 2. In that case the whole scan and table build runs again on the frame
        // that is already in place.
        L_0204F2E0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204F2E0u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F2E0u);
            // R5 counts the slots for which FUN_0205E9AC returns nonzero, and R4 is the slot index
            // passed to it.
            ctx.R5 = 0u;
            ctx.R4 = 0u;
        L_0204F2E4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204F2E4u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F2E4u);
            uint t0_F2E4 = ctx.R4;
            uint t1_F2E4 = 0u;
            // Adding zero copies R4 into R0 and sets the flags. C and V always come out false
            // because the result equals the operand. The same add-zero pattern is used before many
            // of the calls below to pass a register as the argument in R0 or R1.
            uint t2_F2E4 = t0_F2E4 + t1_F2E4;
            ctx.N = (int)t2_F2E4 < 0;
            ctx.Z = t2_F2E4 == 0u;
            ctx.C = t2_F2E4 < t0_F2E4;
            ctx.V = (int)((t0_F2E4 ^ t2_F2E4) & (t1_F2E4 ^ t2_F2E4)) < 0;
            ctx.R0 = t2_F2E4;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0205E9ACu, true);
            // LR receives the address after the four-byte BL that starts at 0x0204F2E6, which is
            // 0x0204F2EA, with bit 0 set for Thumb. Execution continues at the label of that
            // address, and each later call follows the same rule.
            ctx.R14 = 0x0204F2EBu;
            Recomp.PushActiveCall(0x0204F2EA);
            Funcs.FUN_0205E9AC(ctx);
            Recomp.PopActiveCall();
            // When the callee leaves Recomp.IsUnwinding set, TryResumeAt decides between
            // continuing at L_0204F2EA and returning up the C# stack without running the rest of
            // this method. Every call below repeats this check with its own resume address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F2EA)) return;
        L_0204F2EA:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 2, true);
            uint t0_F2EA = ctx.R0;
            ctx.Z = t0_F2EA == 0u;
            // A zero result takes the branch and skips the increment, so R5 ends equal to the
            // number of nonzero results.
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F2F0u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            }
        L_0204F2F0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint t0_F2F0 = ctx.R4;
            uint t1_F2F0 = 12u;
            // Signed compare of R4 with 12. The LT test, N different from V, loops while R4 < 12,
            // so slots 0 through 11 are scanned. For example, R4 = 11 gives -1, which sets N with
            // V clear, so the loop runs again; R4 = 12 gives 0 and falls through.
            uint t2_F2F0 = t0_F2F0 - t1_F2F0;
            ctx.N = (int)t2_F2F0 < 0;
            ctx.V = (int)((t0_F2F0 ^ t1_F2F0) & (t0_F2F0 ^ t2_F2F0)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F2E4u, true);
                goto L_0204F2E4;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 2, true);
            uint t0_F2F6 = ctx.R5;
            uint t1_F2F6 = 0u;
            uint t2_F2F6 = t0_F2F6 - t1_F2F6;
            ctx.N = (int)t2_F2F6 < 0;
            ctx.Z = t2_F2F6 == 0u;
            ctx.C = t0_F2F6 >= t1_F2F6;
            ctx.V = (int)((t0_F2F6 ^ t1_F2F6) & (t0_F2F6 ^ t2_F2F6)) < 0;
            // When no slot gave a nonzero result, R0 receives the word from the literal at
            // 0x0204F624 and control goes straight to the shared exit at L_0204F6F8.
            // ReadWordCycles charges that literal load.
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F2FEu, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 2, true);
                CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F624u);
                ctx.R0 = 0xBD4CC6AFu;
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6F8u, true);
                goto L_0204F6F8;
            }
        L_0204F2FE:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F2E0u, 1, true) + CPUTiming.FetchCycles(0x0204F300u, 1, true);
            // FUN_0203D640 is called here with whatever R0 the scan left, which is the result for
            // slot 11. Its result is only tested against zero.
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203D640u, true);
            ctx.R14 = 0x0204F303u;
            Recomp.PushActiveCall(0x0204F302);
            Funcs.FUN_0203D640(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F302)) return;
        L_0204F302:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 2, true);
            uint t0_F302 = ctx.R0;
            uint t1_F302 = 0u;
            uint t2_F302 = t0_F302 - t1_F302;
            ctx.N = (int)t2_F302 < 0;
            ctx.Z = t2_F302 == 0u;
            ctx.C = t0_F302 >= t1_F302;
            ctx.V = (int)((t0_F302 ^ t1_F302) & (t0_F302 ^ t2_F302)) < 0;
            // A zero result skips the rest and leaves through L_0204F5D8, which loads its own
            // literal before the shared exit.
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F308u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 1, true);
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F5D8u, true);
                goto L_0204F5D8;
            }
        L_0204F308:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F628u);
            // Fixed argument taken from the literal at 0x0204F628 for FUN_0203C160. The code uses
            // it only as that argument.
            ctx.R0 = 0xCA4BF639u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x0204F30Fu;
            Recomp.PushActiveCall(0x0204F30E);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F30E)) return;
        L_0204F30E:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203D640u, true);
            ctx.R14 = 0x0204F313u;
            Recomp.PushActiveCall(0x0204F312);
            Funcs.FUN_0203D640(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F312)) return;
        L_0204F312:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 3, true);
            // The second FUN_0203D640 result becomes R4, the number of table entries to allocate.
            ctx.R4 = ctx.R0;
            uint t0_F312 = ctx.R4;
            uint t1_F312 = 0u;
            uint t2_F312 = t0_F312 - t1_F312;
            ctx.N = (int)t2_F312 < 0;
            ctx.Z = t2_F312 == 0u;
            ctx.C = t0_F312 >= t1_F312;
            ctx.V = (int)((t0_F312 ^ t1_F312) & (t0_F312 ^ t2_F312)) < 0;
            // Branch if GT
            if (!ctx.Z && ctx.N == ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F31Eu, true);
                goto L_0204F31E;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 1, true);
            ctx.R5 = 0u;
        // Shared by two paths that both end at L_0204F5CA. R5 = 0 becomes -1 here, for a
        // non-positive count from FUN_0203D640. R5 = 98 becomes -99, for a table with no accepted
        // slots. L_0204F5CA tells these two apart.
        L_0204F31A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204F31Au);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F31Au);
            ctx.R5 = ~ctx.R5;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F5CAu, true);
            goto L_0204F5CA;
        L_0204F31E:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F300u, 1, true) + CPUTiming.FetchCycles(0x0204F320u, 3, true);
            ctx.R0 = 24u;
            // Each table entry is 24 bytes, so the allocation size is R4 * 24. For example, R4 = 5
            // passes 120 to FUN_02026998. The multiply wraps at 32 bits and sets only N and Z.
            uint t0_F31E = ctx.R4 * ctx.R0;
            ctx.R0 = t0_F31E;
            ctx.N = (int)t0_F31E < 0;
            ctx.Z = t0_F31E == 0u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x0204F327u;
            Recomp.PushActiveCall(0x0204F326);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F326)) return;
        L_0204F326:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F320u, 8, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            // 0x021324D0 is the base of a state block used throughout: +72 holds the table pointer
            // returned by FUN_02026998, +36 holds the count, +4 is a flag byte, and +16 and +20
            // are set before the input loop. R6 points to four signed bytes at 0x0219F804 that
            // list excluded slots.
            ctx.R1 = 0x021324D0u;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F630u);
            ctx.R6 = 0x0219F804u;
            CoreMemory.Write32(ctx.R1 + 72u, ctx.R0);
            ctx.R0 = ctx.R1;
            // R0 is a copy of R1, so this stores the FUN_0203D640 count at 0x021324D0+36. It has
            // to happen before R4 is reused as a counter on the next step.
            CoreMemory.Write32(ctx.R0 + 36u, ctx.R4);
            // R4 restarts as the number of entries written and R5 as the slot index 0 to 11. R7 =
            // 0 is the value written into words 2 and 3 of each entry.
            ctx.R4 = 0u;
            ctx.R5 = 0u;
            ctx.R7 = ctx.R4;
        L_0204F336:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F320u, 4, true);
            Recomp.NoteBlock(ctx, 0x0204F336u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F336u);
            ctx.R0 = 0u;
            // Loads a byte with sign extension. Slot R5 is skipped when it equals any of the four
            // bytes at 0x0219F804. A byte of 0x80 or more becomes negative and can never match,
            // because R5 stays between 0 and 11.
            ctx.R0 = (uint)(sbyte)CoreMemory.Read8(ctx.R6 + ctx.R0);
            uint t0_F33A = ctx.R5 - ctx.R0;
            // Only Z is set, because only equality with R5 matters. A match goes straight to the
            // loop increment without writing an entry.
            ctx.Z = t0_F33A == 0u;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3A8u, true);
                goto L_0204F3A8;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F320u, 1, true) + CPUTiming.FetchCycles(0x0204F340u, 3, true);
            ctx.R0 = 1u;
            ctx.R0 = (uint)(sbyte)CoreMemory.Read8(ctx.R6 + ctx.R0);
            uint t0_F342 = ctx.R5 - ctx.R0;
            ctx.Z = t0_F342 == 0u;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3A8u, true);
                goto L_0204F3A8;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F340u, 4, true);
            ctx.R0 = 2u;
            ctx.R0 = (uint)(sbyte)CoreMemory.Read8(ctx.R6 + ctx.R0);
            uint t0_F34A = ctx.R5 - ctx.R0;
            ctx.Z = t0_F34A == 0u;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3A8u, true);
                goto L_0204F3A8;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F340u, 4, true);
            ctx.R0 = 3u;
            ctx.R0 = (uint)(sbyte)CoreMemory.Read8(ctx.R6 + ctx.R0);
            uint t0_F352 = ctx.R5 - ctx.R0;
            ctx.Z = t0_F352 == 0u;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3A8u, true);
                goto L_0204F3A8;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F340u, 3, true);
            uint t0_F356 = ctx.R5;
            uint t1_F356 = 0u;
            // Passes the slot index to FUN_0205E9E8. A nonzero result skips the slot, so only
            // slots for which it returns zero get an entry.
            uint t2_F356 = t0_F356 + t1_F356;
            ctx.N = (int)t2_F356 < 0;
            ctx.Z = t2_F356 == 0u;
            ctx.C = t2_F356 < t0_F356;
            ctx.V = (int)((t0_F356 ^ t2_F356) & (t1_F356 ^ t2_F356)) < 0;
            ctx.R0 = t2_F356;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0205E9E8u, true);
            ctx.R14 = 0x0204F35Du;
            Recomp.PushActiveCall(0x0204F35C);
            Funcs.FUN_0205E9E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F35C)) return;
        L_0204F35C:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F340u, 2, true);
            uint t0_F35C = ctx.R0;
            ctx.Z = t0_F35C == 0u;
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3A8u, true);
                goto L_0204F3A8;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F360u, 9, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F634u);
            // Slot records at 0x021A1B8C are 598 bytes apart. For example, R5 = 3 gives an offset
            // of 1794 and a record at 0x021A228E, whose halfword at +20 (0x021A22A2) goes to
            // FUN_0203C8C0 in R1 along with R0 = sp+64.
            ctx.R1 = 598u;
            ctx.R2 = ctx.R5;
            uint t0_F362 = ctx.R1 * ctx.R2;
            ctx.R2 = t0_F362;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F638u);
            ctx.R1 = 0x021A1B8Cu;
            ctx.R0 = ctx.R13 + 64u;
            uint t0_F36A = ctx.R1;
            uint t1_F36A = ctx.R2;
            uint t2_F36A = t0_F36A + t1_F36A;
            ctx.N = (int)t2_F36A < 0;
            ctx.Z = t2_F36A == 0u;
            ctx.C = t2_F36A < t0_F36A;
            ctx.V = (int)((t0_F36A ^ t2_F36A) & (t1_F36A ^ t2_F36A)) < 0;
            ctx.R1 = t2_F36A;
            ctx.R1 = Loads.Halfword(ctx.R1 + 20u);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0u, true);
            ctx.R14 = 0x0204F373u;
            Recomp.PushActiveCall(0x0204F372);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F372)) return;
        L_0204F372:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F360u, 4, true);
            // FUN_02075FE4 receives sp+12 in R0 and sp+64 in R1, the second being the area
            // FUN_0203C8C0 was given. The byte at sp+62 is read back afterward.
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = ctx.R13 + 64u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02075FE4u, true);
            ctx.R14 = 0x0204F37Bu;
            Recomp.PushActiveCall(0x0204F37A);
            Funcs.FUN_02075FE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F37A)) return;
        L_0204F37A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F360u, 3, true) + CPUTiming.FetchCycles(0x0204F380u, 16, true) + CPUTiming.FetchCycles(0x0204F3A0u, 4, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = 24u;
            // R1 = R4 * 24 is the byte offset of the next entry. It is computed before R4 is
            // incremented, so an entry's index equals the number of entries written before it. For
            // example, the third accepted slot has R4 = 2 and offset 48.
            uint t0_F37A = ctx.R0 * ctx.R1;
            ctx.R1 = t0_F37A;
            ctx.R0 = ctx.R13 + 12u;
            ctx.R0 = ctx.R0 + 50u;
            // The unsigned byte at sp+12+50 = sp+62, minus one, becomes word 0 of the entry. A
            // zero byte stores 0xFFFFFFFF.
            ctx.R0 = CoreMemory.Read8(ctx.R0);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            ctx.R2 = 0x021324D0u;
            ctx.R4 = ctx.R4 + 1u;
            // The table pointer is reloaded from 0x021324D0+72 before each of the four stores
            // instead of being kept in a register. The entry receives the byte minus one at +0,
            // the slot index R5 at +4, and R7 (0 at this point) at +8 and +12.
            ctx.R2 = Loads.Word(ctx.R2 + 72u);
            ctx.R0 = ctx.R0 - 1u;
            CoreMemory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            ctx.R0 = 0x021324D0u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R0 = ctx.R0 + ctx.R1;
            CoreMemory.Write32(ctx.R0 + 4u, ctx.R5);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            ctx.R0 = 0x021324D0u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R0 = ctx.R0 + ctx.R1;
            CoreMemory.Write32(ctx.R0 + 8u, ctx.R7);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            ctx.R0 = 0x021324D0u;
            ctx.R0 = Loads.Word(ctx.R0 + 72u);
            ctx.R0 = ctx.R0 + ctx.R1;
            CoreMemory.Write32(ctx.R0 + 12u, ctx.R7);
        // Skipped and accepted slots both arrive here. The signed LT test loops while R5 < 12, the
        // same bound as the first scan.
        L_0204F3A8:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3A0u, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint t0_F3A8 = ctx.R5;
            uint t1_F3A8 = 12u;
            uint t2_F3A8 = t0_F3A8 - t1_F3A8;
            ctx.N = (int)t2_F3A8 < 0;
            ctx.V = (int)((t0_F3A8 ^ t1_F3A8) & (t0_F3A8 ^ t2_F3A8)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F336u, true);
                goto L_0204F336;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3A0u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            // R6 becomes the state block base for the copy loop. If no entry was written (R4 = 0),
            // R5 = 98 goes through L_0204F31A, becomes -99, and leaves through L_0204F5D8.
            ctx.R6 = 0x021324D0u;
            uint t0_F3B2 = ctx.R4;
            ctx.Z = t0_F3B2 == 0u;
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3B8u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3A0u, 2, true);
                ctx.R5 = 98u;
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F31Au, true);
                goto L_0204F31A;
            }
        L_0204F3B8:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3A0u, 4, true) + CPUTiming.FetchCycles(0x0204F3C0u, 5, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            // Arguments for FUN_0206BF14: R0 = the word at 0x0219E1EC plus 528 (33 << 4), R1 = 1
            // and R2 = 66. The word at 0x0219E1EC is loaded into R1 first and then replaced by 1.
            ctx.R0 = 0x0219E1ECu;
            ctx.R2 = 66u;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 33u;
            ctx.R0 = ctx.R0 << 4;
            uint t0_F3B8 = ctx.R1;
            uint t1_F3B8 = ctx.R0;
            uint t2_F3B8 = t0_F3B8 + t1_F3B8;
            ctx.C = t2_F3B8 < t0_F3B8;
            ctx.V = (int)((t0_F3B8 ^ t2_F3B8) & (t1_F3B8 ^ t2_F3B8)) < 0;
            ctx.R0 = t2_F3B8;
            uint t3_F3B8 = 1u;
            ctx.N = (int)t3_F3B8 < 0;
            ctx.Z = t3_F3B8 == 0u;
            ctx.R1 = t3_F3B8;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
            ctx.R14 = 0x0204F3CBu;
            Recomp.PushActiveCall(0x0204F3CA);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F3CA)) return;
        L_0204F3CA:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3C0u, 4, true);
            ctx.R7 = 0u;
            // The FUN_0206BF14 result at [sp+8] is the base of six 48-byte slots. R7 starts at -1
            // and is incremented once per copied entry, so it ends one below the number copied. R2
            // is the slot index 0 to 5.
            CoreMemory.Write32(ctx.R13 + 8u, ctx.R0);
            ctx.R7 = ~ctx.R7;
            ctx.R2 = 0u;
        L_0204F3D2:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3C0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204F3D2u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F3D2u);
            uint t0_F3D2 = ctx.R2;
            uint t1_F3D2 = ctx.R4;
            uint t2_F3D2 = t0_F3D2 - t1_F3D2;
            ctx.N = (int)t2_F3D2 < 0;
            ctx.V = (int)((t0_F3D2 ^ t1_F3D2) & (t0_F3D2 ^ t2_F3D2)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3E6u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3C0u, 5, true) + CPUTiming.FetchCycles(0x0204F3E0u, 3, true);
                ctx.R0 = 48u;
                ctx.R1 = ctx.R2;
                uint t0_F3D6 = ctx.R0 * ctx.R1;
                ctx.R1 = t0_F3D6;
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 1u;
                CoreMemory.Write32(ctx.R1 + 16u, ctx.R0);
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F416u, true);
                goto L_0204F416;
            }
        L_0204F3E6:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F3E0u, 13, true) + CPUTiming.FetchCycles(0x0204F400u, 11, true);
            ctx.R0 = 24u;
            ctx.R1 = ctx.R2;
            // Two strides are in use: R1 = R2 * 24 indexes the table and R3 = R2 * 48 indexes the
            // slot buffer. For example, R2 = 2 gives 48 and 96.
            uint t0_F3E6 = ctx.R0 * ctx.R1;
            ctx.R1 = t0_F3E6;
            ctx.R0 = 48u;
            ctx.R3 = ctx.R2;
            uint t1_F3E6 = ctx.R0 * ctx.R3;
            ctx.R3 = t1_F3E6;
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R7 = ctx.R7 + 1u;
            ctx.R0 = ctx.R0 + ctx.R3;
            ctx.R3 = Loads.Word(ctx.R6 + 72u);
            ctx.R3 = Loads.Word(ctx.R3 + ctx.R1);
            // Entry words 0 to 3 are copied to slot offsets +32, +36, +40 and +44. The table
            // pointer is read from R6+72 again for each word.
            CoreMemory.Write32(ctx.R0 + 32u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R6 + 72u);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R3 = Loads.Word(ctx.R3 + 4u);
            CoreMemory.Write32(ctx.R0 + 36u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R6 + 72u);
            ctx.R3 = ctx.R3 + ctx.R1;
            ctx.R3 = Loads.Word(ctx.R3 + 8u);
            CoreMemory.Write32(ctx.R0 + 40u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R6 + 72u);
            ctx.R1 = ctx.R3 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            CoreMemory.Write32(ctx.R0 + 44u, ctx.R1);
        L_0204F416:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F400u, 4, true);
            ctx.R2 = ctx.R2 + 1u;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            // R5 is reset to the state block base on each pass. Later steps use it as that base
            // once the loop ends.
            ctx.R5 = 0x021324D0u;
            uint t0_F416 = ctx.R2;
            uint t1_F416 = 6u;
            uint t2_F416 = t0_F416 - t1_F416;
            ctx.N = (int)t2_F416 < 0;
            // Loops while R2 < 6, so exactly six slots are visited whatever R4 is.
            ctx.V = (int)((t0_F416 ^ t1_F416) & (t0_F416 ^ t2_F416)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F3D2u, true);
                goto L_0204F3D2;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F400u, 1, true) + CPUTiming.FetchCycles(0x0204F420u, 14, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            ctx.R0 = 0x0219E1ECu;
            ctx.R6 = 139u;
            ctx.R1 = Loads.Word(ctx.R0);
            // 139 << 2 = 556. The word at that offset from the pointer at 0x0219E1EC is decreased
            // by 42, and R6 keeps 556 for the offsets derived from it below.
            ctx.R6 = ctx.R6 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R6);
            ctx.R0 = ctx.R0 - 42u;
            CoreMemory.Write32(ctx.R1 + ctx.R6, ctx.R0);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            ctx.R0 = 0x0219E1ECu;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R6;
            // 556 - 28 = 528, the same offset passed to FUN_0206BF14 earlier, here passed to
            // FUN_0206A638 with R1 = 1.
            ctx.R0 = ctx.R0 - 28u;
            uint t0_F434 = ctx.R1;
            uint t1_F434 = ctx.R0;
            uint t2_F434 = t0_F434 + t1_F434;
            ctx.C = t2_F434 < t0_F434;
            ctx.V = (int)((t0_F434 ^ t2_F434) & (t1_F434 ^ t2_F434)) < 0;
            ctx.R0 = t2_F434;
            uint t3_F434 = 1u;
            ctx.N = (int)t3_F434 < 0;
            ctx.Z = t3_F434 == 0u;
            ctx.R1 = t3_F434;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0204F43Du;
            Recomp.PushActiveCall(0x0204F43C);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F43C)) return;
        L_0204F43C:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F420u, 2, true) + CPUTiming.FetchCycles(0x0204F440u, 5, true);
            ctx.R1 = CoreMemory.Read8(ctx.R5 + 4u);
            ctx.R0 = 2u;
            // ORs in bit 1 of the flag byte at 0x021324D0+4 and keeps its other bits. Bit 0 is set
            // the same way after the counters are written.
            ctx.R0 = ctx.R0 | ctx.R1;
            CoreMemory.Write8(ctx.R5 + 4u, (byte)ctx.R0);
            uint t0_F43C = 0u;
            ctx.N = (int)t0_F43C < 0;
            ctx.Z = t0_F43C == 0u;
            ctx.R0 = t0_F43C;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
            ctx.R14 = 0x0204F44Bu;
            Recomp.PushActiveCall(0x0204F44A);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F44A)) return;
        L_0204F44A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F440u, 8, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            ctx.R0 = 0x0219E1ECu;
            // 556 - 76 = 480. FUN_0206BF14 is called again, this time with R0 = base + 480, R1 = 1
            // and R2 = 123.
            ctx.R6 = ctx.R6 - 76u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 1u;
            uint t0_F44A = ctx.R0;
            uint t1_F44A = ctx.R6;
            uint t2_F44A = t0_F44A + t1_F44A;
            ctx.C = t2_F44A < t0_F44A;
            ctx.V = (int)((t0_F44A ^ t2_F44A) & (t1_F44A ^ t2_F44A)) < 0;
            ctx.R0 = t2_F44A;
            uint t3_F44A = 123u;
            ctx.N = (int)t3_F44A < 0;
            ctx.Z = t3_F44A == 0u;
            ctx.R2 = t3_F44A;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14u, true);
            ctx.R14 = 0x0204F45Bu;
            Recomp.PushActiveCall(0x0204F45A);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F45A)) return;
        L_0204F45A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F440u, 3, true) + CPUTiming.FetchCycles(0x0204F460u, 3, true);
            ctx.R0 = 0u;
            // Clears the word at 0x021324D0+16. The input loop passes it to FUN_0203E3C8 and
            // compares the result against it, so at this point a result of 0 means no refill is
            // needed.
            CoreMemory.Write32(ctx.R5 + 16u, ctx.R0);
            uint t0_F45A = ctx.R4;
            uint t1_F45A = 0u;
            uint t2_F45A = t0_F45A + t1_F45A;
            ctx.C = t2_F45A < t0_F45A;
            ctx.V = (int)((t0_F45A ^ t2_F45A) & (t1_F45A ^ t2_F45A)) < 0;
            ctx.R0 = t2_F45A;
            uint t3_F45A = 6u;
            ctx.N = (int)t3_F45A < 0;
            ctx.Z = t3_F45A == 0u;
            ctx.R1 = t3_F45A;
            // These two calls to FUN_020185E8 pass false to JumpCycles, unlike the other calls in
            // this method. Both pass R0 = R4 and R1 = 6.
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0204F467u;
            Recomp.PushActiveCall(0x0204F466);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F466)) return;
        L_0204F466:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F460u, 3, true);
            uint t0_F466 = ctx.R0 - 1u;
            ctx.N = (int)t0_F466 < 0;
            // R6 = the returned R0 minus one, stored at 0x021324D0+20. PL keeps it when
            // non-negative. Otherwise, for example when R0 = 0 gives -1, both R6 and the stored
            // word are clamped to 0.
            ctx.R6 = t0_F466;
            CoreMemory.Write32(ctx.R5 + 20u, ctx.R6);
            // Branch if PL
            if (!ctx.N)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F472u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F460u, 3, true);
                ctx.R0 = 0u;
                ctx.R6 = 0u;
                CoreMemory.Write32(ctx.R5 + 20u, ctx.R0);
            }
        L_0204F472:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F460u, 4, true);
            uint t0_F472 = ctx.R4;
            uint t1_F472 = 0u;
            uint t2_F472 = t0_F472 + t1_F472;
            ctx.C = t2_F472 < t0_F472;
            ctx.V = (int)((t0_F472 ^ t2_F472) & (t1_F472 ^ t2_F472)) < 0;
            ctx.R0 = t2_F472;
            uint t3_F472 = 6u;
            ctx.N = (int)t3_F472 < 0;
            ctx.Z = t3_F472 == 0u;
            ctx.R1 = t3_F472;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0204F47Bu;
            Recomp.PushActiveCall(0x0204F47A);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F47A)) return;
        L_0204F47A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F460u, 2, true);
            // After the second call, the code reads R1 instead of R0.
            uint t0_F47A = ctx.R1;
            ctx.Z = t0_F47A == 0u;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F486u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F460u, 1, true) + CPUTiming.FetchCycles(0x0204F480u, 1, true);
                uint t0_F47E = ctx.R4;
                uint t1_F47E = 6u;
                uint t2_F47E = t0_F47E - t1_F47E;
                ctx.N = (int)t2_F47E < 0;
                ctx.Z = t2_F47E == 0u;
                ctx.V = (int)((t0_F47E ^ t1_F47E) & (t0_F47E ^ t2_F47E)) < 0;
                // The word at +20 is raised by one only when that R1 is nonzero and R4 > 6
                // (signed). LE, meaning Z set or N different from V, rejects R4 <= 6; for example,
                // R4 = 6 gives 0 and keeps R6.
                if (ctx.Z || (ctx.N != ctx.V) /* LE */)
                {
                    CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F486u, true);
                }
                else
                {
                    CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F480u, 2, true);
                    ctx.R6 = ctx.R6 + 1u;
                    CoreMemory.Write32(ctx.R5 + 20u, ctx.R6);
                }
            }
        L_0204F486:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F480u, 13, true) + CPUTiming.FetchCycles(0x0204F4A0u, 7, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F640u);
            ctx.R0 = 0x021A4868u;
            ctx.R1 = 115u;
            // Writes four fixed globals. 0x021A4868 gets 115 and 0x021A4838 gets 16. 0x021A4820
            // gets 0; it is read at L_0204F596 as the offset added to six times the word at +16.
            // 0x021A4870 gets R7 + 1, the number of entries copied; for example, R4 = 9 copies six
            // and stores 6.
            CoreMemory.Write32(ctx.R0, ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F644u);
            ctx.R0 = 0x021A4838u;
            ctx.R1 = 16u;
            CoreMemory.Write32(ctx.R0, ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F648u);
            ctx.R0 = 0x021A4820u;
            ctx.R1 = 0u;
            CoreMemory.Write32(ctx.R0, ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F64Cu);
            ctx.R0 = 0x021A4870u;
            ctx.R1 = ctx.R7 + 1u;
            CoreMemory.Write32(ctx.R0, ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            ctx.R0 = 0x0219E1ECu;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            // 30 << 4 = 480, the same offset passed to FUN_0206BF14 with 123, now handed to
            // FUN_0206A638 with R1 = 1.
            ctx.R0 = ctx.R0 << 4;
            uint t0_F4A6 = ctx.R1;
            uint t1_F4A6 = ctx.R0;
            uint t2_F4A6 = t0_F4A6 + t1_F4A6;
            ctx.C = t2_F4A6 < t0_F4A6;
            ctx.V = (int)((t0_F4A6 ^ t2_F4A6) & (t1_F4A6 ^ t2_F4A6)) < 0;
            ctx.R0 = t2_F4A6;
            uint t3_F4A6 = 1u;
            ctx.N = (int)t3_F4A6 < 0;
            ctx.Z = t3_F4A6 == 0u;
            ctx.R1 = t3_F4A6;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x0204F4AFu;
            Recomp.PushActiveCall(0x0204F4AE);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F4AE)) return;
        L_0204F4AE:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4A0u, 7, true);
            ctx.R1 = CoreMemory.Read8(ctx.R5 + 4u);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            CoreMemory.Write8(ctx.R5 + 4u, (byte)ctx.R0);
            uint t0_F4AE = 0u;
            ctx.N = (int)t0_F4AE < 0;
            ctx.Z = t0_F4AE == 0u;
            ctx.R0 = t0_F4AE;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4u, true);
            ctx.R14 = 0x0204F4BDu;
            Recomp.PushActiveCall(0x0204F4BC);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F4BC)) return;
        L_0204F4BC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4A0u, 2, true);
            // Head of the input loop, reached again from L_0204F594 on every pass that does not
            // leave. The event check here lets scheduled events run on each pass.
            Recomp.NoteBlock(ctx, 0x0204F4BCu);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F4BCu);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x0204F4C1u;
            Recomp.PushActiveCall(0x0204F4C0);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F4C0)) return;
        L_0204F4C0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4C0u, 7, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F650u);
            ctx.R0 = 0x0212919Au;
            ctx.R1 = 1u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // Tests bit 0 of the halfword at 0x0212919A. Shifting left and then right by 16 keeps
            // the low 16 bits. Because the low half of the left-shifted value is zero, C always
            // ends false.
            ctx.R1 = ctx.R1 & ctx.R0;
            // ShiftLeft by 16
            ctx.R1 = ctx.R1 << 16;
            // ShiftRight by 16
            uint t0_F4C0 = ctx.R1 >> 16;
            ctx.Z = t0_F4C0 == 0u;
            ctx.C = (ctx.R1 & 0x8000u) != 0u;
            ctx.R1 = t0_F4C0;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F4DEu, true);
                goto L_0204F4DE;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4C0u, 3, true);
            ctx.R1 = 0u;
            // FUN_020CCAA0 is called with R0 = 39, R1 = 0, R2 = 0, R3 = 16 and a zero word at
            // [sp], the stack slot where the ARM procedure call standard puts a fifth argument. R0
            // still holds the halfword if bit 0 was clear, which the bit 1 test at L_0204F4DE
            // uses.
            CoreMemory.Write32(ctx.R13, ctx.R1);
            ctx.R0 = 39u;
        L_0204F4D4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x0204F4D4u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F4D4u);
            ctx.R2 = 0u;
            uint t0_F4D4 = 16u;
            ctx.N = (int)t0_F4D4 < 0;
            ctx.Z = t0_F4D4 == 0u;
            ctx.R3 = t0_F4D4;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x0204F4DDu;
            Recomp.PushActiveCall(0x0204F4DC);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F4DC)) return;
        L_0204F4DC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4C0u, 1, true);
            // After FUN_020CCAA0 the input loop is over. The bit 0 and bit 1 paths both continue
            // at L_0204F596.
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F596u, true);
            goto L_0204F596;
        // Reached only when bit 0 is clear, so when both bits are set the bit 0 path wins and R0
        // is 39. Bit 1 alone uses R0 = 40 with the same other arguments.
        L_0204F4DE:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4C0u, 1, true) + CPUTiming.FetchCycles(0x0204F4E0u, 4, true);
            ctx.R1 = 2u;
            ctx.R0 = ctx.R0 & ctx.R1;
            // ShiftLeft by 16
            ctx.R0 = ctx.R0 << 16;
            // ShiftRight by 16
            uint t0_F4DE = ctx.R0 >> 16;
            ctx.N = (int)t0_F4DE < 0;
            ctx.Z = t0_F4DE == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0u;
            ctx.R0 = t0_F4DE;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F4F0u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4E0u, 4, true);
                ctx.R1 = 0u;
                CoreMemory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = 40u;
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F4D4u, true);
                goto L_0204F4D4;
            }
        L_0204F4F0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4E0u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02085FFCu, true);
            ctx.R14 = 0x0204F4F5u;
            Recomp.PushActiveCall(0x0204F4F4);
            Funcs.FUN_02085FFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F4F4)) return;
        L_0204F4F4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F4E0u, 6, true) + CPUTiming.FetchCycles(0x0204F500u, 7, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F63Cu);
            ctx.R2 = 0x0219E1ECu;
            ctx.R1 = 4u;
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R2 = 30u;
            ctx.R2 = ctx.R2 << 4;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F654u);
            ctx.R0 = 0x0219E240u;
            ctx.R1 = ~ctx.R1;
            // ~4 stores 0xFFFFFFFB, that is -5, at 0x0219E240+20 on every pass through this path.
            CoreMemory.Write32(ctx.R0 + 20u, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            // FUN_0203E3C8 receives R0 = the word at +16, R1 = the word at +20 and R2 = base +
            // 480.
            ctx.R1 = Loads.Word(ctx.R5 + 20u);
            uint t0_F4F4 = ctx.R3;
            uint t1_F4F4 = ctx.R2;
            uint t2_F4F4 = t0_F4F4 + t1_F4F4;
            ctx.N = (int)t2_F4F4 < 0;
            ctx.Z = t2_F4F4 == 0u;
            ctx.C = t2_F4F4 < t0_F4F4;
            ctx.V = (int)((t0_F4F4 ^ t2_F4F4) & (t1_F4F4 ^ t2_F4F4)) < 0;
            ctx.R2 = t2_F4F4;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203E3C8u, true);
            ctx.R14 = 0x0204F50Fu;
            Recomp.PushActiveCall(0x0204F50E);
            Funcs.FUN_0203E3C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F50E)) return;
        L_0204F50E:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F500u, 4, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            uint t0_F50E = ctx.R7;
            uint t1_F50E = ctx.R0;
            uint t2_F50E = t0_F50E - t1_F50E;
            ctx.N = (int)t2_F50E < 0;
            ctx.Z = t2_F50E == 0u;
            ctx.C = t0_F50E >= t1_F50E;
            ctx.V = (int)((t0_F50E ^ t1_F50E) & (t0_F50E ^ t2_F50E)) < 0;
            // A result equal to the stored word at +16 means no refill, and the loop goes back to
            // L_0204F4BC through L_0204F594.
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F594u, true);
                goto L_0204F594;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F500u, 5, true) + CPUTiming.FetchCycles(0x0204F520u, 4, true);
            ctx.R0 = 6u;
            uint t0_F516 = ctx.R7 * ctx.R0;
            ctx.R0 = t0_F516;
            // R12 = R7 * 6 is the table index of the first entry for the new value, [sp+4] counts
            // the copies, and R2 = R12 * 24 is its byte offset. For example, R7 = 1 gives R12 = 6
            // and R2 = 144.
            ctx.R12 = ctx.R0;
            ctx.R0 = 0u;
            CoreMemory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R12;
            ctx.R2 = 24u;
            ctx.R1 = 0u;
            uint t0_F524 = ctx.R0 * ctx.R2;
            ctx.R2 = t0_F524;
        L_0204F528:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F520u, 4, true);
            Recomp.NoteBlock(ctx, 0x0204F528u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F528u);
            ctx.R0 = ctx.R12;
            ctx.R0 = ctx.R0 + ctx.R1;
            uint t0_F528 = ctx.R0;
            uint t1_F528 = ctx.R4;
            uint t2_F528 = t0_F528 - t1_F528;
            ctx.N = (int)t2_F528 < 0;
            ctx.V = (int)((t0_F528 ^ t1_F528) & (t0_F528 ^ t2_F528)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F540u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F520u, 8, true);
                ctx.R0 = 48u;
                ctx.R3 = ctx.R1;
                uint t0_F530 = ctx.R0 * ctx.R3;
                ctx.R3 = t0_F530;
                ctx.R0 = Loads.Word(ctx.R13 + 8u);
                ctx.R3 = ctx.R0 + ctx.R3;
                ctx.R0 = 1u;
                CoreMemory.Write32(ctx.R3 + 16u, ctx.R0);
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F580u, true);
                goto L_0204F580;
            }
        L_0204F540:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F540u, 16, true) + CPUTiming.FetchCycles(0x0204F560u, 16, true);
            ctx.R0 = 48u;
            ctx.R3 = ctx.R1;
            uint t0_F540 = ctx.R0 * ctx.R3;
            ctx.R3 = t0_F540;
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R0 + ctx.R3;
            ctx.R3 = 0u;
            // A copied slot has its +16 word cleared to 0 here. The first fill never clears it, so
            // a slot flagged then and copied now ends up cleared.
            CoreMemory.Write32(ctx.R0 + 16u, ctx.R3);
            ctx.R3 = 24u;
            uint t0_F54C = ctx.R3 * ctx.R6;
            ctx.R6 = t0_F54C;
            ctx.R3 = Loads.Word(ctx.R5 + 72u);
            ctx.R3 = ctx.R2 + ctx.R3;
            // The source entry is at table + R2 + R1 * 24, with the table pointer reread from
            // R5+72 for each of the four words copied to +32 through +44.
            ctx.R3 = Loads.Word(ctx.R6 + ctx.R3);
            CoreMemory.Write32(ctx.R0 + 32u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R5 + 72u);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R3 = Loads.Word(ctx.R3 + 4u);
            CoreMemory.Write32(ctx.R0 + 36u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R5 + 72u);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R3 = Loads.Word(ctx.R3 + 8u);
            CoreMemory.Write32(ctx.R0 + 40u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R5 + 72u);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R3 = Loads.Word(ctx.R3 + 12u);
            CoreMemory.Write32(ctx.R0 + 44u, ctx.R3);
            // The copy count lives in memory at [sp+4] rather than in a register and is read,
            // incremented and written back on each copy.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            ctx.R0 = ctx.R0 + 1u;
            CoreMemory.Write32(ctx.R13 + 4u, ctx.R0);
        L_0204F580:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F580u, 3, true);
            ctx.R1 = ctx.R1 + 1u;
            uint t0_F580 = ctx.R1;
            uint t1_F580 = 6u;
            uint t2_F580 = t0_F580 - t1_F580;
            ctx.N = (int)t2_F580 < 0;
            ctx.C = t0_F580 >= t1_F580;
            ctx.V = (int)((t0_F580 ^ t1_F580) & (t0_F580 ^ t2_F580)) < 0;
            // Branch if LT
            if (ctx.N != ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F528u, true);
                goto L_0204F528;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F580u, 7, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F64Cu);
            ctx.R0 = 0x021A4870u;
            // Storing R7 at +16 makes the next FUN_0203E3C8 result compare against the new value.
            // The copy count goes to 0x021A4870 and the offset at 0x021A4820 is reset to 0, after
            // which control falls into L_0204F594 and the loop head.
            CoreMemory.Write32(ctx.R5 + 16u, ctx.R7);
            CoreMemory.Write32(ctx.R0, ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F648u);
            ctx.R0 = 0x021A4820u;
            uint t0_F590 = 0u;
            ctx.N = (int)t0_F590 < 0;
            ctx.Z = t0_F590 == 0u;
            ctx.R1 = t0_F590;
            CoreMemory.Write32(ctx.R0, ctx.R1);
        L_0204F594:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F580u, 1, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F4BCu, true);
            goto L_0204F4BC;
        L_0204F596:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F580u, 5, true) + CPUTiming.FetchCycles(0x0204F5A0u, 14, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F62Cu);
            ctx.R2 = 0x021324D0u;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F648u);
            ctx.R1 = 0x021A4820u;
            ctx.R0 = Loads.Word(ctx.R2 + 72u);
            ctx.R3 = Loads.Word(ctx.R1);
            // Chooses an entry: index = the word at +16 * 6 + the word at 0x021A4820, and the byte
            // offset is index * 24. For example, values 1 and 2 give index 8 and offset 192.
            ctx.R2 = Loads.Word(ctx.R2 + 16u);
            ctx.R1 = 6u;
            uint t0_F5A2 = ctx.R2 * ctx.R1;
            ctx.R1 = t0_F5A2;
            ctx.R2 = ctx.R3 + ctx.R1;
            ctx.R1 = 24u;
            uint t0_F5A8 = ctx.R2 * ctx.R1;
            ctx.R1 = t0_F5A8;
            uint t0_F5AC = ctx.R0;
            uint t1_F5AC = ctx.R1;
            uint t2_F5AC = t0_F5AC + t1_F5AC;
            ctx.V = (int)((t0_F5AC ^ t2_F5AC) & (t1_F5AC ^ t2_F5AC)) < 0;
            ctx.R0 = t2_F5AC;
            // R5 becomes word 1 of the chosen entry, the slot number 0 to 11 stored while building
            // the table.
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F650u);
            ctx.R0 = 0x0212919Au;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 2u;
            // The halfword at 0x0212919A is read again. If bit 1 is set, R5 = 2 - 3 = -1 replaces
            // the slot number, and that value leaves through L_0204F6F6. This also happens on the
            // bit 0 path when bit 1 is set at this read.
            ctx.R1 = ctx.R1 & ctx.R0;
            // ShiftLeft by 16
            ctx.R1 = ctx.R1 << 16;
            // ShiftRight by 16
            uint t0_F5B8 = ctx.R1 >> 16;
            ctx.N = (int)t0_F5B8 < 0;
            ctx.Z = t0_F5B8 == 0u;
            ctx.C = (ctx.R1 & 0x8000u) != 0u;
            ctx.R1 = t0_F5B8;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F5BEu, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5A0u, 1, true);
                uint t0_F5BC = ctx.R0;
                uint t1_F5BC = 3u;
                uint t2_F5BC = t0_F5BC - t1_F5BC;
                ctx.N = (int)t2_F5BC < 0;
                ctx.Z = t2_F5BC == 0u;
                ctx.C = t0_F5BC >= t1_F5BC;
                ctx.V = (int)((t0_F5BC ^ t1_F5BC) & (t0_F5BC ^ t2_F5BC)) < 0;
                ctx.R5 = t2_F5BC;
            }
        L_0204F5BE:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5A0u, 1, true) + CPUTiming.FetchCycles(0x0204F5C0u, 1, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
            ctx.R14 = 0x0204F5C3u;
            Recomp.PushActiveCall(0x0204F5C2);
            Funcs.FUN_020789B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F5C2)) return;
        L_0204F5C2:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 4, true);
            ctx.R0 = 1u;
            uint t0_F5C2 = ctx.R0;
            uint t1_F5C2 = 2u;
            uint t2_F5C2 = t0_F5C2 - t1_F5C2;
            ctx.N = (int)t2_F5C2 < 0;
            ctx.Z = t2_F5C2 == 0u;
            ctx.C = t0_F5C2 >= t1_F5C2;
            ctx.V = (int)((t0_F5C2 ^ t1_F5C2) & (t0_F5C2 ^ t2_F5C2)) < 0;
            // FUN_0203E43C receives R0 = 1 and R1 = 1 - 2 = 0xFFFFFFFF.
            ctx.R1 = t2_F5C2;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203E43Cu, true);
            ctx.R14 = 0x0204F5CBu;
            Recomp.PushActiveCall(0x0204F5CA);
            Funcs.FUN_0203E43C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F5CA)) return;
        L_0204F5CA:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 2, true);
            uint t0_F5CA = ctx.R5;
            uint t1_F5CA = 0u;
            uint t2_F5CA = t0_F5CA - t1_F5CA;
            ctx.N = (int)t2_F5CA < 0;
            ctx.V = (int)((t0_F5CA ^ t1_F5CA) & (t0_F5CA ^ t2_F5CA)) < 0;
            // Branch if GE
            if (ctx.N == ctx.V)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F5DCu, true);
                goto L_0204F5DC;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 4, true);
            ctx.R0 = 98u;
            ctx.R0 = ~ctx.R0;
            uint t0_F5D0 = ctx.R5;
            uint t1_F5D0 = ctx.R0;
            uint t2_F5D0 = t0_F5D0 - t1_F5D0;
            ctx.N = (int)t2_F5D0 < 0;
            ctx.Z = t2_F5D0 == 0u;
            ctx.C = t0_F5D0 >= t1_F5D0;
            ctx.V = (int)((t0_F5D0 ^ t1_F5D0) & (t0_F5D0 ^ t2_F5D0)) < 0;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F5D8u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 1, true);
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6F6u, true);
                goto L_0204F6F6;
            }
        L_0204F5D8:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 2, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F658u);
            // A fixed value taken from the literal at 0x0204F658, used only as the argument for
            // the shared exit call.
            ctx.R0 = 201604494u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6F8u, true);
            goto L_0204F6F8;
        L_0204F5DC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5C0u, 2, true) + CPUTiming.FetchCycles(0x0204F5E0u, 2, true);
            uint t0_F5DC = ctx.R5;
            uint t1_F5DC = 0u;
            uint t2_F5DC = t0_F5DC + t1_F5DC;
            ctx.C = t2_F5DC < t0_F5DC;
            ctx.V = (int)((t0_F5DC ^ t2_F5DC) & (t1_F5DC ^ t2_F5DC)) < 0;
            ctx.R0 = t2_F5DC;
            uint t3_F5DC = 100u;
            ctx.N = (int)t3_F5DC < 0;
            ctx.Z = t3_F5DC == 0u;
            // FUN_0203D5BC receives the slot number. R4 = 100 is set in the same step and then has
            // the call's result added to it.
            ctx.R4 = t3_F5DC;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203D5BCu, true);
            ctx.R14 = 0x0204F5E5u;
            Recomp.PushActiveCall(0x0204F5E4);
            Funcs.FUN_0203D5BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F5E4)) return;
        L_0204F5E4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5E0u, 8, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F634u);
            ctx.R1 = 598u;
            ctx.R4 = ctx.R4 + ctx.R0;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F638u);
            ctx.R2 = 0x021A1B8Cu;
            uint t0_F5EC = ctx.R5 * ctx.R1;
            ctx.R1 = t0_F5EC;
            ctx.R0 = 13u;
            uint t0_F5F0 = ctx.R2;
            uint t1_F5F0 = ctx.R1;
            uint t2_F5F0 = t0_F5F0 + t1_F5F0;
            ctx.N = (int)t2_F5F0 < 0;
            ctx.Z = t2_F5F0 == 0u;
            ctx.C = t2_F5F0 < t0_F5F0;
            ctx.V = (int)((t0_F5F0 ^ t2_F5F0) & (t1_F5F0 ^ t2_F5F0)) < 0;
            // The same 598-byte record table as in the scan, now indexed by the chosen slot R5. It
            // goes to FUN_02025A28 with R0 = 13, after which FUN_02025A68 receives R0 = 12 and R1
            // = R4.
            ctx.R1 = t2_F5F0;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x0204F5F5u;
            Recomp.PushActiveCall(0x0204F5F4);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F5F4)) return;
        L_0204F5F4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5E0u, 4, true);
            ctx.R0 = 12u;
            uint t0_F5F4 = ctx.R4;
            uint t1_F5F4 = 0u;
            uint t2_F5F4 = t0_F5F4 + t1_F5F4;
            ctx.N = (int)t2_F5F4 < 0;
            ctx.Z = t2_F5F4 == 0u;
            ctx.C = t2_F5F4 < t0_F5F4;
            ctx.V = (int)((t0_F5F4 ^ t2_F5F4) & (t1_F5F4 ^ t2_F5F4)) < 0;
            ctx.R1 = t2_F5F4;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02025A68u, true);
            ctx.R14 = 0x0204F5FDu;
            Recomp.PushActiveCall(0x0204F5FC);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F5FC)) return;
        L_0204F5FC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F5E0u, 2, true) + CPUTiming.FetchCycles(0x0204F600u, 1, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F65Cu);
            ctx.R0 = 0xDD8B4F4Au;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x0204F603u;
            Recomp.PushActiveCall(0x0204F602);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F602)) return;
        L_0204F602:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
            ctx.R14 = 0x0204F607u;
            Recomp.PushActiveCall(0x0204F606);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F606)) return;
        L_0204F606:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 2, true);
            uint t0_F606 = ctx.R0;
            uint t1_F606 = 2u;
            uint t2_F606 = t0_F606 - t1_F606;
            ctx.N = (int)t2_F606 < 0;
            ctx.Z = t2_F606 == 0u;
            ctx.C = t0_F606 >= t1_F606;
            ctx.V = (int)((t0_F606 ^ t1_F606) & (t0_F606 ^ t2_F606)) < 0;
            // A result of 2 from FUN_0203C2F8 goes to L_0204F6E6, which repeats the FUN_0203C160
            // and FUN_0203C2F8 pair with a different constant.
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6E6u, true);
                goto L_0204F6E6;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02075834u, true);
            ctx.R14 = 0x0204F60Fu;
            Recomp.PushActiveCall(0x0204F60E);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F60E)) return;
        L_0204F60E:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 2, true);
            uint t0_F60E = ctx.R0;
            uint t1_F60E = ctx.R4;
            uint t2_F60E = t0_F60E - t1_F60E;
            ctx.N = (int)t2_F60E < 0;
            ctx.Z = t2_F60E == 0u;
            ctx.C = t0_F60E >= t1_F60E;
            ctx.V = (int)((t0_F60E ^ t1_F60E) & (t0_F60E ^ t2_F60E)) < 0;
            // Branch if CS
            if (ctx.C)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F61Au, true);
                goto L_0204F61A;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F660u);
            ctx.R0 = 0xDAE68B53u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x0204F619u;
            Recomp.PushActiveCall(0x0204F618);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F618)) return;
        L_0204F618:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 1, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6E6u, true);
            goto L_0204F6E6;
        L_0204F61A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F600u, 3, true);
            uint t0_F61A = ctx.R4;
            uint t1_F61A = 0u;
            // Computes 0 - R4, the two's-complement negation, as the argument for FUN_02075840.
            // For example, R4 = 130 passes 0xFFFFFF7E. C ends set only when R4 is 0.
            uint t2_F61A = t1_F61A - t0_F61A;
            ctx.N = (int)t2_F61A < 0;
            ctx.Z = t2_F61A == 0u;
            ctx.C = t1_F61A >= t0_F61A;
            ctx.V = (int)((t1_F61A ^ t0_F61A) & (t1_F61A ^ t2_F61A)) < 0;
            ctx.R0 = t2_F61A;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02075840u, true);
            ctx.R14 = 0x0204F621u;
            Recomp.PushActiveCall(0x0204F620);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F620)) return;
        L_0204F620:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F620u, 2, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F664u);
            ctx.R0 = 0x33852E66u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F668u, true);
        L_0204F668:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x0204F66Du;
            Recomp.PushActiveCall(0x0204F66C);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F66C)) return;
        L_0204F66C:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true);
            // R0 = 0 starts a search loop that counts R0 up toward R5.
            ctx.R0 = 0u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F682u, true);
            goto L_0204F682;
        L_0204F670:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true);
            Recomp.NoteBlock(ctx, 0x0204F670u);
            if (CoreScheduler.Cycles >= CoreScheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204F670u);
            uint t0_F670 = ctx.R0;
            uint t1_F670 = ctx.R5;
            uint t2_F670 = t0_F670 - t1_F670;
            ctx.N = (int)t2_F670 < 0;
            ctx.Z = t2_F670 == 0u;
            ctx.C = t0_F670 >= t1_F670;
            ctx.V = (int)((t0_F670 ^ t1_F670) & (t0_F670 ^ t2_F670)) < 0;
            // While R0 differs from R5, R0 is incremented and kept to 8 bits. When R0 equals R5,
            // FUN_0205E9AC receives R0 = R5 and the loop ends at L_0204F686 whatever the result.
            // For example, R5 = 4 steps R0 through 0 to 4 and passes 4.
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F67Cu, true);
                goto L_0204F67C;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0205E9ACu, true);
            ctx.R14 = 0x0204F679u;
            Recomp.PushActiveCall(0x0204F678);
            Funcs.FUN_0205E9AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F678)) return;
        L_0204F678:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true);
            uint t0_F678 = ctx.R0;
            uint t1_F678 = 0u;
            uint t2_F678 = t0_F678 - t1_F678;
            ctx.N = (int)t2_F678 < 0;
            ctx.Z = t2_F678 == 0u;
            ctx.C = t0_F678 >= t1_F678;
            ctx.V = (int)((t0_F678 ^ t1_F678) & (t0_F678 ^ t2_F678)) < 0;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F686u, true);
            goto L_0204F686;
        L_0204F67C:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F660u, 2, true) + CPUTiming.FetchCycles(0x0204F680u, 1, true);
            ctx.R0 = ctx.R0 + 1u;
            // The left and right shifts by 24 keep only the low byte. 255 + 1 would wrap to 0, but
            // the loop stops at 15 before that.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
        L_0204F682:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F680u, 2, true);
            uint t0_F682 = ctx.R0;
            uint t1_F682 = 15u;
            uint t2_F682 = t0_F682 - t1_F682;
            ctx.N = (int)t2_F682 < 0;
            ctx.Z = t2_F682 == 0u;
            ctx.C = t0_F682 >= t1_F682;
            ctx.V = (int)((t0_F682 ^ t1_F682) & (t0_F682 ^ t2_F682)) < 0;
            // Branch if CC
            if (!ctx.C)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F670u, true);
                goto L_0204F670;
            }
        L_0204F686:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F680u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0u, true);
            ctx.R14 = 0x0204F68Bu;
            Recomp.PushActiveCall(0x0204F68A);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F68A)) return;
        L_0204F68A:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F680u, 6, true);
            ctx.R4 = ctx.R13 + 120u;
            // R4 = sp+120 is prepared by FUN_020B2B28 from the FUN_020B2EE0 result in R1 and the
            // address constant in R2.
            ctx.R1 = ctx.R0;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F708u);
            ctx.R2 = 0x020FDA2Du;
            uint t0_F68A = ctx.R4;
            uint t1_F68A = 0u;
            uint t2_F68A = t0_F68A + t1_F68A;
            ctx.N = (int)t2_F68A < 0;
            ctx.Z = t2_F68A == 0u;
            ctx.C = t2_F68A < t0_F68A;
            ctx.V = (int)((t0_F68A ^ t2_F68A) & (t1_F68A ^ t2_F68A)) < 0;
            ctx.R0 = t2_F68A;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28u, true);
            ctx.R14 = 0x0204F697u;
            Recomp.PushActiveCall(0x0204F696);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F696)) return;
        L_0204F696:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F680u, 5, true) + CPUTiming.FetchCycles(0x0204F6A0u, 1, true);
            ctx.R6 = ctx.R13 + 108u;
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F70Cu);
            ctx.R2 = 0x020FDC25u;
            // R6 = sp+108 is prepared by a second FUN_020B2B28 call that takes sp+120 as its
            // source in R1, so the sp+120 call has to come first.
            ctx.R0 = ctx.R6;
            uint t0_F696 = ctx.R4;
            uint t1_F696 = 0u;
            uint t2_F696 = t0_F696 + t1_F696;
            ctx.N = (int)t2_F696 < 0;
            ctx.Z = t2_F696 == 0u;
            ctx.C = t2_F696 < t0_F696;
            ctx.V = (int)((t0_F696 ^ t2_F696) & (t1_F696 ^ t2_F696)) < 0;
            ctx.R1 = t2_F696;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28u, true);
            ctx.R14 = 0x0204F6A3u;
            Recomp.PushActiveCall(0x0204F6A2);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6A2)) return;
        L_0204F6A2:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6A0u, 3, true);
            uint t0_F6A2 = ctx.R6;
            uint t1_F6A2 = 0u;
            uint t2_F6A2 = t0_F6A2 + t1_F6A2;
            ctx.N = (int)t2_F6A2 < 0;
            ctx.Z = t2_F6A2 == 0u;
            ctx.C = t2_F6A2 < t0_F6A2;
            ctx.V = (int)((t0_F6A2 ^ t2_F6A2) & (t1_F6A2 ^ t2_F6A2)) < 0;
            ctx.R0 = t2_F6A2;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8u, true);
            ctx.R14 = 0x0204F6A9u;
            Recomp.PushActiveCall(0x0204F6A8);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6A8)) return;
        L_0204F6A8:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6A0u, 2, true);
            uint t0_F6A8 = ctx.R0;
            uint t1_F6A8 = 0u;
            uint t2_F6A8 = t0_F6A8 - t1_F6A8;
            ctx.N = (int)t2_F6A8 < 0;
            ctx.Z = t2_F6A8 == 0u;
            ctx.C = t0_F6A8 >= t1_F6A8;
            ctx.V = (int)((t0_F6A8 ^ t1_F6A8) & (t0_F6A8 ^ t2_F6A8)) < 0;
            // A nonzero result from FUN_020B27D8 on sp+108 skips the three calls that work on
            // sp+80. Both outcomes meet again at L_0204F6CA.
            if (!ctx.Z /* NE */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6CAu, true);
                goto L_0204F6CA;
            }
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6A0u, 8, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F710u);
            ctx.R1 = 0x021A77F0u;
            ctx.R7 = ctx.R13 + 80u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R7;
            // FUN_02038B3C receives R0 = sp+80, R1 = the word at 0x021A77F0, R2 = sp+120 and R3 =
            // sp+108. sp+80 is then passed to FUN_0203CE5C with the slot number in R1, and finally
            // to FUN_02038B5C.
            ctx.R2 = ctx.R4;
            uint t0_F6B8 = ctx.R6;
            uint t1_F6B8 = 0u;
            uint t2_F6B8 = t0_F6B8 + t1_F6B8;
            ctx.N = (int)t2_F6B8 < 0;
            ctx.Z = t2_F6B8 == 0u;
            ctx.C = t2_F6B8 < t0_F6B8;
            ctx.V = (int)((t0_F6B8 ^ t2_F6B8) & (t1_F6B8 ^ t2_F6B8)) < 0;
            ctx.R3 = t2_F6B8;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02038B3Cu, true);
            ctx.R14 = 0x0204F6BDu;
            Recomp.PushActiveCall(0x0204F6BC);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6BC)) return;
        L_0204F6BC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6A0u, 2, true) + CPUTiming.FetchCycles(0x0204F6C0u, 2, true);
            ctx.R0 = ctx.R7;
            uint t0_F6BC = ctx.R5;
            uint t1_F6BC = 0u;
            uint t2_F6BC = t0_F6BC + t1_F6BC;
            ctx.N = (int)t2_F6BC < 0;
            ctx.Z = t2_F6BC == 0u;
            ctx.C = t2_F6BC < t0_F6BC;
            ctx.V = (int)((t0_F6BC ^ t2_F6BC) & (t1_F6BC ^ t2_F6BC)) < 0;
            ctx.R1 = t2_F6BC;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203CE5Cu, true);
            ctx.R14 = 0x0204F6C5u;
            Recomp.PushActiveCall(0x0204F6C4);
            Funcs.FUN_0203CE5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6C4)) return;
        L_0204F6C4:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6C0u, 3, true);
            uint t0_F6C4 = ctx.R7;
            uint t1_F6C4 = 0u;
            uint t2_F6C4 = t0_F6C4 + t1_F6C4;
            ctx.N = (int)t2_F6C4 < 0;
            ctx.Z = t2_F6C4 == 0u;
            ctx.C = t2_F6C4 < t0_F6C4;
            ctx.V = (int)((t0_F6C4 ^ t2_F6C4) & (t1_F6C4 ^ t2_F6C4)) < 0;
            ctx.R0 = t2_F6C4;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x02038B5Cu, true);
            ctx.R14 = 0x0204F6CBu;
            Recomp.PushActiveCall(0x0204F6CA);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6CA)) return;
        L_0204F6CA:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6C0u, 3, true);
            // FUN_020B2560 runs on sp+108 and then on sp+120, the reverse of the order in which
            // they were prepared. It runs on both branches of the FUN_020B27D8 test.
            ctx.R0 = ctx.R13 + 108u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
            ctx.R14 = 0x0204F6D1u;
            Recomp.PushActiveCall(0x0204F6D0);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6D0)) return;
        L_0204F6D0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6C0u, 3, true);
            ctx.R0 = ctx.R13 + 120u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x020B2560u, true);
            ctx.R14 = 0x0204F6D7u;
            Recomp.PushActiveCall(0x0204F6D6);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6D6)) return;
        L_0204F6D6:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6C0u, 3, true);
            uint t0_F6D6 = ctx.R5;
            uint t1_F6D6 = 0u;
            uint t2_F6D6 = t0_F6D6 + t1_F6D6;
            ctx.N = (int)t2_F6D6 < 0;
            ctx.Z = t2_F6D6 == 0u;
            ctx.C = t2_F6D6 < t0_F6D6;
            ctx.V = (int)((t0_F6D6 ^ t2_F6D6) & (t1_F6D6 ^ t2_F6D6)) < 0;
            // FUN_0203D684 receives the chosen slot number.
            ctx.R0 = t2_F6D6;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203D684u, true);
            ctx.R14 = 0x0204F6DDu;
            Recomp.PushActiveCall(0x0204F6DC);
            Funcs.FUN_0203D684(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6DC)) return;
        L_0204F6DC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6C0u, 2, true) + CPUTiming.FetchCycles(0x0204F6E0u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F714u);
            ctx.R0 = 0x020FCDECu;
            uint t0_F6DC = 1u;
            ctx.N = (int)t0_F6DC < 0;
            ctx.Z = t0_F6DC == 0u;
            ctx.R1 = t0_F6DC;
            // Halfword store
            CoreMemory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F718u);
            ctx.R0 = 0x44821EF0u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6F8u, true);
            goto L_0204F6F8;
        // FUN_0203C160 and FUN_0203C2F8 run with another literal. A result of 2 leaves through
        // L_0204F6F6. Any other result restarts at L_0204F2E0, where R4 and R5 are zeroed again.
        L_0204F6E6:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F71Cu);
            ctx.R0 = 0xADE1BBC5u;
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x0204F6EDu;
            Recomp.PushActiveCall(0x0204F6EC);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6EC)) return;
        L_0204F6EC:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8u, true);
            ctx.R14 = 0x0204F6F1u;
            Recomp.PushActiveCall(0x0204F6F0);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6F0)) return;
        L_0204F6F0:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 2, true);
            uint t0_F6F0 = ctx.R0;
            uint t1_F6F0 = 2u;
            uint t2_F6F0 = t0_F6F0 - t1_F6F0;
            ctx.N = (int)t2_F6F0 < 0;
            ctx.Z = t2_F6F0 == 0u;
            ctx.C = t0_F6F0 >= t1_F6F0;
            ctx.V = (int)((t0_F6F0 ^ t1_F6F0) & (t0_F6F0 ^ t2_F6F0)) < 0;
            if (ctx.Z /* EQ */)
            {
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F6F6u, true);
            }
            else
            {
                CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 1, true);
                CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0204F2E0u, true);
                goto L_0204F2E0;
            }
        L_0204F6F6:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 1, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F720u);
            // Loads the literal for the L_0204F6F6 exit, then falls into L_0204F6F8. That block
            // holds the only FUN_0203C0D8 call on the way out and is also reached by jumps after
            // the literals at 0x0204F624, 0x0204F658 and 0x0204F718.
            ctx.R0 = 0xAA8C7FDCu;
        L_0204F6F8:
            CoreScheduler.Cycles += CPUTiming.FetchCycles(0x0204F6E0u, 2, true);
            CoreScheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x0204F6FDu;
            Recomp.PushActiveCall(0x0204F6FC);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204F6FC)) return;
        L_0204F6FC:
            CoreScheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0204F6E0u, 2, true) + CPUTiming.FetchCycles(0x0204F700u, 3, true);
            CoreScheduler.Cycles += CPUTiming.ReadWordCycles(0x0204F714u);
            // These steps overwrite R0 with 0x020FCDEC and R1 with 1 after FUN_0203C0D8 returns,
            // so the caller sees those values in R0 and R1.
            ctx.R0 = 0x020FCDECu;
            uint t0_F6FC = 1u;
            ctx.N = (int)t0_F6FC < 0;
            ctx.Z = t0_F6FC == 0u;
            ctx.R1 = t0_F6FC;
            // Halfword store
            CoreMemory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            // Undoes the 132-byte local reservation, so R13 again points at the saved R4 written
            // by the push.
            ctx.R13 = ctx.R13 + 132u;
            // pop {r4-r7, pc}
            uint t1_F6FC = ctx.R13;
            uint t2_F6FC = t1_F6FC;
            ctx.R4 = CoreMemory.Read32(t2_F6FC);
            ctx.R5 = CoreMemory.Read32(t2_F6FC + 4u);
            ctx.R6 = CoreMemory.Read32(t2_F6FC + 8u);
            ctx.R7 = CoreMemory.Read32(t2_F6FC + 12u);
            // The saved LR comes back as the return address instead of being written to a
            // register. Its bit 0 decides the Thumb state at the end.
            uint returnAddress = CoreMemory.Read32(t2_F6FC + 16u);
            CoreScheduler.Cycles -= CPUTiming.SequentialSaving(t2_F6FC, 5, false);
            ctx.R13 = t1_F6FC + 20u;
            // The jump is charged for the popped target, with Thumb state taken from its bit 0.
            CoreScheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0u);
            // In the usual case the popped address equals the entry LR with bit 0 cleared, so only
            // the CPSR update below runs and the method returns to its C# caller. It differs only
            // when the saved word or R13 changed while the body ran, or when a pending resume
            // skipped the push.
            if ((returnAddress & ~1u) != cycleReturnTarget)
            {
                uint returnTarget = returnAddress & ~1u;
                // A popped address that matches a label in this method continues at that label,
                // with the frame already popped and R13 as it stands now.
                switch (returnTarget)
                {
                    case 0x0204F2E0u: goto L_0204F2E0;
                    case 0x0204F2E4u: goto L_0204F2E4;
                    case 0x0204F2F0u: goto L_0204F2F0;
                    case 0x0204F2FEu: goto L_0204F2FE;
                    case 0x0204F308u: goto L_0204F308;
                    case 0x0204F31Au: goto L_0204F31A;
                    case 0x0204F31Eu: goto L_0204F31E;
                    case 0x0204F336u: goto L_0204F336;
                    case 0x0204F3A8u: goto L_0204F3A8;
                    case 0x0204F3B8u: goto L_0204F3B8;
                    case 0x0204F3D2u: goto L_0204F3D2;
                    case 0x0204F3E6u: goto L_0204F3E6;
                    case 0x0204F416u: goto L_0204F416;
                    case 0x0204F472u: goto L_0204F472;
                    case 0x0204F486u: goto L_0204F486;
                    case 0x0204F4BCu: goto L_0204F4BC;
                    case 0x0204F4D4u: goto L_0204F4D4;
                    case 0x0204F4DEu: goto L_0204F4DE;
                    case 0x0204F4F0u: goto L_0204F4F0;
                    case 0x0204F528u: goto L_0204F528;
                    case 0x0204F540u: goto L_0204F540;
                    case 0x0204F580u: goto L_0204F580;
                    case 0x0204F594u: goto L_0204F594;
                    case 0x0204F596u: goto L_0204F596;
                    case 0x0204F5BEu: goto L_0204F5BE;
                    case 0x0204F5CAu: goto L_0204F5CA;
                    case 0x0204F5D8u: goto L_0204F5D8;
                    case 0x0204F5DCu: goto L_0204F5DC;
                    case 0x0204F61Au: goto L_0204F61A;
                    case 0x0204F668u: goto L_0204F668;
                    case 0x0204F670u: goto L_0204F670;
                    case 0x0204F67Cu: goto L_0204F67C;
                    case 0x0204F682u: goto L_0204F682;
                    case 0x0204F686u: goto L_0204F686;
                    case 0x0204F6CAu: goto L_0204F6CA;
                    case 0x0204F6E6u: goto L_0204F6E6;
                    case 0x0204F6F6u: goto L_0204F6F6;
                    case 0x0204F6F8u: goto L_0204F6F8;
                }
                // Unsigned subtraction makes any address below 0x0204F2DE wrap to a large value,
                // so only [0x0204F2DE, 0x0204F724) counts as inside this method. An inside address
                // without a label throws. For example, 0x0204F300 gives 0x22 and throws, while
                // 0x0204F2DC gives 0xFFFFFFFE and passes on.
                if ((returnAddress & ~1u) - 0x0204F2DEu < 0x446u)
                    throw Recomp.JumpError("FUN_0204F2DC", 0x0204F704u, returnAddress);
                uint savedLinkRegister = ctx.R14;
                // An outside target runs through IndirectJump. TailJump then receives the LR saved
                // before that call together with the entry return target.
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, savedLinkRegister, cycleReturnTarget);
            }
            // 0x20 is the Thumb state bit of the CPSR. It is set from bit 0 of the popped return
            // address, and every other bit is kept.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (returnAddress & 1u) << 5, 255);
        }
    }
}
