/*
 * Runs one routine against the shared CPU context ctx. It pushes R3–R7 and R14 onto the emulated
 * stack, reserves a 16-byte local area, and feeds the incoming R0 and the area's base address
 * through a chain of calls whose results decide later steps. Each call is wrapped in
 * PushActiveCall/PopActiveCall and followed by an unwinding check, so the routine can return early
 * and later be re-entered at the label named by the pending resume value. Every normal finish
 * reaches L17, which returns 0 in R0, restores the saved registers and picks where to continue
 * from the popped return address, while cycles are charged to Scheduler throughout.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203358C(RecompContext ctx)
        {
            NoteEntry(33764748);

            // Captured before any call overwrites R14, with bit 0 cleared so it can be compared
            // against the popped return address at L17.
            uint lr = ctx.R14 & 0xFFFFFFFE;

            // Re-enter at internal resume points when unwinding.
            if (HasPendingResume)
            {
                // Each value here equals one passed to PushActiveCall below, and the matching
                // label sits right after that call, so resuming skips the prologue and does not
                // push the frame a second time.
                if (TakePendingResume(33764758 )) goto L0;
                if (TakePendingResume(33764776 )) goto L1;
                if (TakePendingResume(33764788 )) goto L2;
                if (TakePendingResume(33764796 )) goto L3;
                if (TakePendingResume(33764806 )) goto L4;
                if (TakePendingResume(33764830 )) goto L5;
                if (TakePendingResume(33764836 )) goto L6;
                if (TakePendingResume(33764846 )) goto L7;
                if (TakePendingResume(33764862 )) goto L8;
                if (TakePendingResume(33764864 )) goto L9;
                if (TakePendingResume(33764882 )) goto L10;
                if (TakePendingResume(33764884 )) goto L11;
                if (TakePendingResume(33764894 )) goto L12;
                if (TakePendingResume(33764900 )) goto L13;
                if (TakePendingResume(33764904 )) goto L14;
                if (TakePendingResume(33764910 )) goto L15;
                if (TakePendingResume(33764916 )) goto L16;
                if (TakePendingResume(33764922 )) goto L17;
            }

            Scheduler.Cycles += FetchCycles(33764736, 5, true);
            NoteBlock(ctx, 33764748 );
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 33764748 );

            // Saves six words in a 24-byte block: R3 at the lowest address and R14 at the highest,
            // the same order L17 reads them back in.
            uint sp = ctx.R13;
            uint newSP = (sp - 24);
            Write32(newSP, ctx.R3);
            Write32(newSP + 4, ctx.R4);
            Write32(newSP + 8, ctx.R5);
            Write32(newSP + 12, ctx.R6);
            Write32(newSP + 16, ctx.R7);
            Write32(newSP + 20, ctx.R14);
            // The store cost is subtracted after the per-instruction fetch cost was added above.
            Scheduler.Cycles -= SequentialSaving(newSP, 6, true);

            ctx.R13 = sp - 24;
            // A further 16 bytes below the saved registers form the local area that R7 points to
            // after the first call.
            ctx.R13 -= 16;
            // R4 keeps the incoming R0 across the first call, which may overwrite R0.
            ctx.R4 = ctx.R0;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(34231084, true);
            // Each R14 value is the resume label plus one. Bit 0 set marks a Thumb return,
            // matching the CPSR update at the end.
            ctx.R14 = 33764759;
            PushActiveCall( 33764758 );
            Funcs.FUN_020A532C(ctx);
            PopActiveCall();
            // While unwinding, the routine returns at once unless the pending resume point is this
            // label, in which case execution carries on here.
            if (IsUnwinding && !TryResumeAt( 33764758 )) return;
        L0: // 33764758
            Scheduler.Cycles += FetchCycles(33764736, 5, true) + FetchCycles(33764768, 4, true);
            // The local area gets the first call's result at offsets 0 and 8 and the incoming
            // argument at offsets 4 and 12. Its base goes in R0 with R1 = 0 for the next call.
            ctx.R7 = ctx.R13;
            Write32(ctx.R13 + 8, ctx.R0);
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 0;
            ctx.N = false;
            ctx.Z = true;
            Write32(ctx.R13 + 12, ctx.R4);
            Write32(ctx.R13 + 4, ctx.R4);
            Scheduler.Cycles += JumpCycles(33762532, true);
            ctx.R14 = 33764777;
            PushActiveCall( 33764776 );
            Funcs.FUN_02032CE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764776 )) return;
        L1: // 33764776
            Scheduler.Cycles += FetchCycles(33764768, 6, true);
            // R4 now holds this call's result, and R7 still points to the local area for the
            // selector calls that follow.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 1;
            // R6 defaults to 1 and is cleared at L5 only when the selector-3 call returns 0; it
            // becomes the third argument at L6.
            ctx.R6 = 1;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += JumpCycles(33762564, true);
            ctx.R14 = 33764789;
            PushActiveCall( 33764788 );
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764788 )) return;
        L2: // 33764788
            Scheduler.Cycles += FetchCycles(33764768, 4, true);
            // The selector-1 result becomes the second argument (R1) and the selector-0 result the
            // first (R0).
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(33764028, true);
            ctx.R14 = 33764797;
            PushActiveCall( 33764796 );
            Funcs.FUN_020332BC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764796 )) return;
        L3: // 33764796
            Scheduler.Cycles += FetchCycles(33764768, 2, true) + FetchCycles(33764800, 3, true);
            // R5 keeps this result. When it is 0, the code skips to L17, and every later access
            // through R5 happens only when it is non-zero.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 2;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += JumpCycles(33762564, true);
            ctx.R14 = 33764807;
            PushActiveCall( 33764806 );
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764806 )) return;
        L4: // 33764806
            Scheduler.Cycles += FetchCycles(33764800, 3, true);
            // R4 is reused for the selector-2 result.
            ctx.R4 = ctx.R0;
            ctx.Z = ctx.R5 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764922, true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(33764800, 3, true);
            // Compares R4 with the byte at R5 + 2 as signed values. N equal to V means R4 >= byte,
            // which exits. Example: R4 = 5, byte = 3 gives diff = 2, N = V = false, so exit. R4 =
            // 0xFFFFFFFF, byte = 3 gives diff = 0xFFFFFFFC, N = true, V = false, so execution
            // continues.
            ctx.R0 = Read8(ctx.R5 + 2);
            uint diff = ctx.R4 - ctx.R0;
            ctx.N = (int)diff < 0;
            ctx.C = ctx.R4 >= ctx.R0;
            ctx.V = (int)((ctx.R4 ^ ctx.R0) & (ctx.R4 ^ diff)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33764922, true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(33764800, 2, true);
            // Only reached when R4 is below the byte. A negative R4 goes to L16, which passes R5
            // alone to FUN_02033450 instead of continuing down this path.
            ctx.N = (int)ctx.R4 < 0;
            ctx.V = false;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(33764916, true);
                goto L16;
            }
            // Same local-area call with selector 3. Only its zero or non-zero result is used, to
            // set R6.
            Scheduler.Cycles += FetchCycles(33764800, 4, true);
            ctx.R0 = ctx.R7;
            ctx.C = false;
            ctx.V = false;
            ctx.R1 = 3;
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += JumpCycles(33762564, true);
            ctx.R14 = 33764831;
            PushActiveCall( 33764830 );
            Funcs.FUN_02032D04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764830 )) return;
        L5: // 33764830
            Scheduler.Cycles += FetchCycles(33764800, 1, true) + FetchCycles(33764832, 1, true);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764836, true);
                goto L6;
            }
            Scheduler.Cycles += FetchCycles(33764832, 1, true);
            ctx.R6 = 0;
        L6: // 33764836
            Scheduler.Cycles += FetchCycles(33764832, 5, true);
            // Arguments are R5, the selector-2 value in R4, and the 0 or 1 flag in R6.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R2 = ctx.R6;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(33764356, true);
            ctx.R14 = 33764847;
            PushActiveCall( 33764846 );
            Funcs.FUN_02033404(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764846 )) return;
        L7: // 33764846
            Scheduler.Cycles += FetchCycles(33764832, 6, true);
            // R4 becomes the word at R5 + 8. Shifting the halfword at R4 + 36 left by 29 and then
            // logically right by 31 isolates bit 2. For example, 0x0004 becomes 0x80000000 and
            // then 1.
            ctx.R4 = Word(ctx.R5 + 8);
            ctx.R0 = Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 - 1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764862, true);
                goto L8;
            }
            // These two branches turn the bit into 0 or 1 in R0, and L9 exits when it is 1.
            Scheduler.Cycles += FetchCycles(33764832, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += JumpCycles(33764864, true);
            goto L9;
        L8: // 33764862
            Scheduler.Cycles += FetchCycles(33764832, 1, true);
            ctx.R0 = 0;
        L9: // 33764864
            Scheduler.Cycles += FetchCycles(33764864, 2, true);
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764922, true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(33764864, 5, true);
            // The same extraction with a left shift of 30 isolates bit 1. When it is set, the
            // routine also exits without waiting.
            ctx.R0 = Halfword(ctx.R4 + 36);
            ctx.R0 = ctx.R0 << 30;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 - 1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764882, true);
                goto L10;
            }
            Scheduler.Cycles += FetchCycles(33764864, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += JumpCycles(33764884, true);
            goto L11;
        L10: // 33764882
            Scheduler.Cycles += FetchCycles(33764864, 1, true);
            ctx.R0 = 0;
        L11: // 33764884
            Scheduler.Cycles += FetchCycles(33764864, 2, true);
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764922, true);
                goto L17;
            }
            // R4 here is the word read from R5 + 8, not the earlier selector value.
            Scheduler.Cycles += FetchCycles(33764864, 3, true);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(33764716, true);
            ctx.R14 = 33764895;
            PushActiveCall( 33764894 );
            Funcs.FUN_0203356C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764894 )) return;
        L12: // 33764894
            Scheduler.Cycles += FetchCycles(33764864, 1, true) + FetchCycles(33764896, 1, true);
            // A non-zero result exits. A zero result jumps to L14, not L13, so FUN_0203356C is
            // called once more before FUN_020249A8 is first called.
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764922, true);
                goto L17;
            }
            Scheduler.Cycles += FetchCycles(33764896, 1, true);
            Scheduler.Cycles += JumpCycles(33764904, true);
            goto L14;
        L13: // 33764900
            Scheduler.Cycles += FetchCycles(33764896, 2, true);
            NoteBlock(ctx, 33764900 );
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 33764900 );
            Scheduler.Cycles += JumpCycles(33704360, true);
            ctx.R14 = 33764905;
            PushActiveCall( 33764904 );
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764904 )) return;
        L14: // 33764904
            Scheduler.Cycles += FetchCycles(33764896, 3, true);
            ctx.R0 = ctx.R4;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(33764716, true);
            ctx.R14 = 33764911;
            PushActiveCall( 33764910 );
            Funcs.FUN_0203356C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764910 )) return;
        L15: // 33764910
            Scheduler.Cycles += FetchCycles(33764896, 2, true);
            // Zero goes back to L13. Non-zero ends the loop and exits.
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = true;
            ctx.V = false;
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(33764900, true);
                goto L13;
            }
            Scheduler.Cycles += FetchCycles(33764896, 1, true);
            Scheduler.Cycles += JumpCycles(33764922, true);
            goto L17;
        L16: // 33764916
            Scheduler.Cycles += FetchCycles(33764896, 3, true);
            // Reached only when the selector-2 value is negative and below the byte at R5 + 2.
            ctx.R0 = ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            ctx.C = false;
            ctx.V = false;
            Scheduler.Cycles += JumpCycles(33764432, true);
            ctx.R14 = 33764923;
            PushActiveCall( 33764922 );
            Funcs.FUN_02033450(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt( 33764922 )) return;
        L17: // 33764922
            uint pc;
            do
            {
                // Returns 0 in R0 and sets flags as for a zero value. It then drops the 16-byte
                // local area and reads the six saved words back, the last one into pc instead of
                // R14.
                Scheduler.Cycles += 1 + FetchCycles(33764896, 3, true);
                ctx.R0 = 0;
                ctx.N = false;
                ctx.Z = true;
                ctx.R13 += 16;
                ctx.R3 = Read32(ctx.R13);
                ctx.R4 = Read32(ctx.R13 + 4);
                ctx.R5 = Read32(ctx.R13 + 8);
                ctx.R6 = Read32(ctx.R13 + 12);
                ctx.R7 = Read32(ctx.R13 + 16);
                pc = Read32(ctx.R13 + 20);
                Scheduler.Cycles -= SequentialSaving(ctx.R13, 6, false);
                ctx.R13 += 24;
                Scheduler.Cycles += JumpCycles(pc, (pc & 1) != 0);
                // The usual case: the saved return address matches the caller's R14, compared with
                // bit 0 cleared on both sides.
                if ((pc & 0xFFFFFFFE) == lr)
                    break;
                // When the stack held a different address, a label inside this routine is entered
                // directly. L17 itself reruns this epilogue on the next frame.
                switch (pc & 0xFFFFFFFE)
                {
                case 33764836: goto L6;
                case 33764862: goto L8;
                case 33764864: goto L9;
                case 33764882: goto L10;
                case 33764884: goto L11;
                case 33764900: goto L13;
                case 33764904: goto L14;
                case 33764916: goto L16;
                case 33764922: goto L17;
                }
                // The unsigned subtraction wraps any pc below 33764750 to a large value, so one
                // comparison covers the range 33764750 to 33764927. Example: pc = 33764760 gives
                // 10, which is below 178 and throws. pc = 33764748 wraps and goes on to
                // IndirectJump.
                if ((pc & 0xFFFFFFFE) - 33764750 < 178)
                    throw JumpError("FUN_0203358C", 33764926, pc);
                // R14 is read before IndirectJump, so TailJump gets the value it had at that point
                // together with the caller's lr.
                uint tailPC = ctx.R14;
                IndirectJump(ctx, pc);
                TailJump(ctx, tailPC, lr);
                break;
            } while (true);
            // Bit 5 of CPSR is the ARM Thumb state bit; it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((pc & 1) << 5), 255);
        }
    }
}
