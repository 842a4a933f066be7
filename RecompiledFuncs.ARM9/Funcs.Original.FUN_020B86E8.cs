/*
 * Runs an ARM9 Thumb routine with the same frame and register use as FUN_020B8694 in the same
 * class: it saves R3–R5 and R14, stores a fixed word at the address in R0, and keeps that address
 * in R4. It makes one call pair to FUN_020D0924 (R1 = 3) and FUN_020D0038. Then three passes of R5
 * = 0..2 each call FUN_020D0924 with R1 = R5+11, R5+14 and R5+20, each followed by FUN_020D0038.
 * After the loop, FUN_020CF3B4 and then FUN_0205799C both receive R4, and R0 = R4 on return.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Contract: R0 holds an address on entry and the same address on exit; R3, R4 and R5 are
        /// restored from the 16-byte frame pushed below R13.
        /// </summary>
        public static void FUN_020B86E8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x20B86E8u);
            // The caller's return address with the Thumb bit masked off, used at the end to tell a
            // normal return from any other popped target.
            uint __callerReturn = ctx.R14 & 0xFFFFFFFEu;
            // Resume dispatch covers the eleven call-return labels, including the one after
            // FUN_0205799C. A resumed run relies on the emulated frame and R4/R5 still holding the
            // values saved when the unwind started.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86F6u)) goto L_20B86F6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86FAu)) goto L_20B86FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86FCu)) goto L_20B86FC;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8706u)) goto L_20B8706;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B870Au)) goto L_20B870A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8714u)) goto L_20B8714;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8718u)) goto L_20B8718;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8722u)) goto L_20B8722;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8726u)) goto L_20B8726;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8732u)) goto L_20B8732;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B8738u)) goto L_20B8738;
            }
            // All seven instructions up to the first call fall in the 32-byte group keyed by
            // 0x20B86E0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86E0u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20B86E8u);
            // Events due by now are handled before the push, at the block start.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20B86E8u);
            uint __sp48 = ctx.R13;
            // Four words go below R13: R3, R4, R5, then R14 at the highest slot.
            uint __sp52 = __sp48 - 16;
            NTRModern.ARM9.Memory.Write32(__sp52, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__sp52 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__sp52 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__sp52 + 12, ctx.R14);
            // Part of the four-store cost is given back for the sequential accesses.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp52, 4, true);
            ctx.R13 = __sp48 - 16;
            // Charges the literal-pool read that supplies the word written to [R4].
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20B873Cu);
            ctx.R1 = 34652372u;
            uint __r0 = ctx.R0;
            uint __r3 = 0u;
            uint __r4 = __r0 + __r3;
            ctx.C = __r4 < __r0;
            // Adding zero never carries or overflows, so C = 0 and V = 0 for every R0.
            ctx.V = ((((__r0 ^ __r4) & (__r3 ^ __r4)) & 0x80000000) != 0);
            ctx.R4 = __r4;
            // Writes the constant to the first word at the address held in R4.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            uint __r1 = 3u;
            // N and Z reflect the immediate 3: both 0.
            ctx.N = (__r1 & 0x80000000) != 0;
            ctx.Z = __r1 == 0u;
            ctx.R1 = __r1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            // 0x20B86F7 is site 0x20B86F6 with the Thumb bit set; resume lookups use the even
            // form.
            ctx.R14 = 0x20B86F7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86F6);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // An unwind that does not resume at this site ends the method here, with no epilogue
            // run.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86F6u)) return;
        L_20B86F6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86E0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B86FBu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86FA);
            // FUN_020D0038 gets R0–R3 as FUN_020D0924 returned them.
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86FAu)) return;
        L_20B86FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86E0u, 1, true);
            // Loop counter starts at 0.
            ctx.R5 = 0u;
        L_20B86FC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86E0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8700u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20B86FCu);
            // Events are checked on every pass, so a long loop still yields to the scheduler.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20B86FCu);
            ctx.R1 = ctx.R5;
            // Every FUN_020D0924 call in the loop gets R0 = R4.
            ctx.R0 = ctx.R4;
            uint __r1b = ctx.R1;
            uint __r3b = 11u;
            // R1 = R5 + 11, giving 11, 12 and 13 over the passes.
            uint __r4b = __r1b + __r3b;
            ctx.N = (__r4b & 0x80000000) != 0;
            ctx.Z = __r4b == 0u;
            ctx.C = __r4b < __r1b;
            ctx.V = ((((__r1b ^ __r4b) & (__r3b ^ __r4b)) & 0x80000000) != 0);
            ctx.R1 = __r4b;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B8707u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8706);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8706u)) return;
        L_20B8706:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8700u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B870Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B870A);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B870Au)) return;
        L_20B870A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8700u, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint __r1c = ctx.R1;
            uint __r3c = 14u;
            // R1 = R5 + 14, giving 14, 15 and 16.
            uint __r4c = __r1c + __r3c;
            ctx.N = (__r4c & 0x80000000) != 0;
            ctx.Z = __r4c == 0u;
            ctx.C = __r4c < __r1c;
            ctx.V = ((((__r1c ^ __r4c) & (__r3c ^ __r4c)) & 0x80000000) != 0);
            ctx.R1 = __r4c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B8715u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8714);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8714u)) return;
        L_20B8714:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8700u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B8719u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8718);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8718u)) return;
        L_20B8718:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8700u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 1, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint __r1d = ctx.R1;
            uint __r3d = 20u;
            // R1 = R5 + 20, giving 20, 21 and 22.
            uint __r4d = __r1d + __r3d;
            ctx.N = (__r4d & 0x80000000) != 0;
            ctx.Z = __r4d == 0u;
            ctx.C = __r4d < __r1d;
            ctx.V = ((((__r1d ^ __r4d) & (__r3d ^ __r4d)) & 0x80000000) != 0);
            ctx.R1 = __r4d;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B8723u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8722);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8722u)) return;
        L_20B8722:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B8727u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8726);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8726u)) return;
        L_20B8726:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 3, true);
            // Signed less-than test against 3, using N != V. For R5 = 2, 2 − 3 = 0xFFFFFFFF: N =
            // 1, V = 0, so the loop repeats. For R5 = 3 the difference is 0: N = 0, V = 0, so it
            // exits after three passes.
            ctx.R5 = ctx.R5 + 1u;
            uint __r5 = ctx.R5;
            uint __limit = 3u;
            uint __diff = __r5 - __limit;
            ctx.N = (__diff & 0x80000000) != 0;
            ctx.V = ((((__r5 ^ __limit) & (__r5 ^ __diff)) & 0x80000000) != 0);
            if (ctx.N != ctx.V)
            {
                // The taken branch back to the loop head is charged as a jump.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20B86FCu, true);
                goto L_20B86FC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 3, true);
            uint __r4e = ctx.R4;
            uint __r3e = 0u;
            // Passes the saved address as the only register argument to FUN_020CF3B4.
            uint __r0e = __r4e + __r3e;
            ctx.N = (__r0e & 0x80000000) != 0;
            ctx.Z = __r0e == 0u;
            ctx.C = __r0e < __r4e;
            ctx.V = ((((__r4e ^ __r0e) & (__r3e ^ __r0e)) & 0x80000000) != 0);
            ctx.R0 = __r0e;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CF3B4u, true);
            ctx.R14 = 0x20B8733u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8732);
            Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8732u)) return;
        L_20B8732:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 3, true);
            uint __r4f = ctx.R4;
            uint __r3f = 0u;
            // R0 is reloaded from R4, so FUN_0205799C also gets the saved address regardless of
            // what FUN_020CF3B4 returned.
            uint __r0f = __r4f + __r3f;
            ctx.N = (__r0f & 0x80000000) != 0;
            ctx.Z = __r0f == 0u;
            ctx.C = __r0f < __r4f;
            ctx.V = ((((__r4f ^ __r0f) & (__r3f ^ __r0f)) & 0x80000000) != 0);
            ctx.R0 = __r0f;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x20B8739u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B8738);
            Funcs.FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B8738u)) return;
        L_20B8738:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8720u, 2, true);
            uint __r4g = ctx.R4;
            uint __r3g = 0u;
            // R0 = R4 again, so the caller gets the entry address back, not FUN_0205799C's R0.
            uint __r0g = __r4g + __r3g;
            ctx.N = (__r0g & 0x80000000) != 0;
            ctx.Z = __r0g == 0u;
            ctx.C = __r0g < __r4g;
            ctx.V = ((((__r4g ^ __r0g) & (__r3g ^ __r0g)) & 0x80000000) != 0);
            ctx.R0 = __r0g;
            uint __sp96 = ctx.R13;
            uint __pop = __sp96;
            // Restores the caller's R3, R4 and R5, and takes the return target from the fourth
            // slot.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__pop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__pop + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__pop + 8);
            uint __ret = NTRModern.ARM9.Memory.Read32(__pop + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__pop, 4, false);
            // Drops the 16-byte frame so R13 matches its value on entry.
            ctx.R13 = __sp96 + 16;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
            // Only a popped return word that differs from the entry R14, ignoring bit 0, goes
            // through the switch.
            if ((__ret & 0xFFFFFFFEu) != __callerReturn)
            {
                switch (__ret & 0xFFFFFFFEu)
                {
                    // A popped address equal to the loop head resumes the loop.
                    case 0x20B86FCu:
                    {
                        goto L_20B86FC;
                    }

                    // Range test 0x20B86EA ≤ address < 0x20B8740 using unsigned wraparound. For
                    // example, 0x20B8714 gives 42 < 86 and throws, while 0x20B86E0 wraps to a huge
                    // value and falls to default.
                    case uint __inside when __inside - 0x20B86EAu < 86u:
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B86E8", 0x20B873Au, __ret);
                    }

                    default:
                    {
                        // R14 still holds 0x20B8739 from the FUN_0205799C call. It is saved before
                        // IndirectJump runs the popped target, then handed to TailJump together
                        // with callerReturn.
                        uint leafRetAddr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, leafRetAddr, __callerReturn);
                        break;
                    }
                }
            }
            // The Thumb bit (CPSR bit 5) follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__ret & 1u) << 5, 0xFF);
        }

    }
}
