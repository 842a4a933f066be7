/*
 * Runs one ARM9 Thumb routine on the shared RecompContext. It saves R3, R4, R5 and R14 on the
 * emulated stack, writes a fixed word to the address passed in R0, and keeps that address in R4.
 * It then calls FUN_020D0924 with R1 = 3 followed by FUN_020D0038. Next it makes three passes with
 * R5 = 0, 1, 2, each pairing FUN_020D0924 (R1 = R5+9, R5+12, R5+18) with FUN_020D0038. Finally
 * FUN_020CF3B4 gets R4, R0 is set back to R4, and the saved registers are popped.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an address in R0 and returns the same address in R0. R13 must point just above 16
        /// bytes of writable emulated memory, because those bytes receive the pushed registers.
        /// </summary>
        public static void FUN_020B8694(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x20B8694u);
            // Bit 0 is cleared so the popped return word can be compared with it whether or not
            // that word has the Thumb bit set.
            uint __callerReturn = ctx.R14 & 0xFFFFFFFEu;
            // On re-entry after an unwind, the first call-return site that TakePendingResume
            // accepts is jumped to directly. This skips the prologue, so the stack frame and R4/R5
            // must already be as they were when the unwind left.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86A2u)) goto L_20B86A2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86A6u)) goto L_20B86A6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86A8u)) goto L_20B86A8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86B2u)) goto L_20B86B2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86B6u)) goto L_20B86B6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86C0u)) goto L_20B86C0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86C4u)) goto L_20B86C4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86CEu)) goto L_20B86CE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86D2u)) goto L_20B86D2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x20B86DEu)) goto L_20B86DE;
            }
            // Fetch cost is charged in groups keyed by a 32-byte-aligned address, with the number
            // of instructions counted in each group.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B8680u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20B8694u);
            // Scheduled events are serviced only at block heads: here and at the loop head.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20B8694u);
            uint __sp48 = ctx.R13;
            // Frame layout after the push: R3 at SP, R4 at SP+4, R5 at SP+8, the return word at
            // SP+12. The epilogue reads them back at the same offsets.
            uint __sp52 = __sp48 - 16;
            NTRModern.ARM9.Memory.Write32(__sp52, ctx.R3);
            NTRModern.ARM9.Memory.Write32(__sp52 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(__sp52 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(__sp52 + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__sp52, 4, true);
            ctx.R13 = __sp48 - 16;
            // Charges the literal-pool read that supplies the constant stored below.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x20B86E4u);
            ctx.R1 = 34652312u;
            uint __r0 = ctx.R0;
            uint __r3 = 0u;
            uint __r4 = __r0 + __r3;
            // Adding zero only copies R0 into R4, so C and V come out 0 for any R0. For example,
            // R0 = 0x80000000 gives R4 = 0x80000000, C = 0, V = 0.
            ctx.C = __r4 < __r0;
            ctx.V = ((((__r0 ^ __r4) & (__r3 ^ __r4)) & 0x80000000) != 0);
            ctx.R4 = __r4;
            // The first word at the passed address is overwritten before any call is made.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            uint __r1 = 3u;
            // Flags come from the immediate 3, so N = 0 and Z = 0.
            ctx.N = (__r1 & 0x80000000) != 0;
            ctx.Z = __r1 == 0u;
            ctx.R1 = __r1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            // The return address has bit 0 set to mark Thumb state. The label after the call is
            // that address with bit 0 cleared.
            ctx.R14 = 0x20B86A3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86A2);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is under way, control goes on to the next label only when TryResumeAt
            // accepts this site. Otherwise the method returns at once, leaving its frame on the
            // emulated stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86A2u)) return;
        L_20B86A2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B86A7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86A6);
            // No arguments are loaded here, so the callee sees R0–R3 as FUN_020D0924 left them.
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86A6u)) return;
        L_20B86A6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 1, true);
            // R5 counts the loop passes.
            ctx.R5 = 0u;
        L_20B86A8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 5, true);
            // Loop head; the popped-return switch below can also land here.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x20B86A8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x20B86A8u);
            // R0 is reloaded from R4 before each FUN_020D0924 call, so every call gets the saved
            // address whatever the previous call returned in R0.
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint __r1b = ctx.R1;
            uint __r3b = 9u;
            // R1 = R5 + 9, giving 9, 10 and 11 over the three passes.
            uint __r4b = __r1b + __r3b;
            ctx.N = (__r4b & 0x80000000) != 0;
            ctx.Z = __r4b == 0u;
            ctx.C = __r4b < __r1b;
            ctx.V = ((((__r1b ^ __r4b) & (__r3b ^ __r4b)) & 0x80000000) != 0);
            ctx.R1 = __r4b;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B86B3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86B2);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86B2u)) return;
        L_20B86B2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B86B7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86B6);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86B6u)) return;
        L_20B86B6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86A0u, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint __r1c = ctx.R1;
            uint __r3c = 12u;
            // R1 = R5 + 12, giving 12, 13 and 14.
            uint __r4c = __r1c + __r3c;
            ctx.N = (__r4c & 0x80000000) != 0;
            ctx.Z = __r4c == 0u;
            ctx.C = __r4c < __r1c;
            ctx.V = ((((__r1c ^ __r4c) & (__r3c ^ __r4c)) & 0x80000000) != 0);
            ctx.R1 = __r4c;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B86C1u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86C0);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86C0u)) return;
        L_20B86C0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B86C5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86C4);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86C4u)) return;
        L_20B86C4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 5, true);
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            uint __r1d = ctx.R1;
            uint __r3d = 18u;
            // R1 = R5 + 18, giving 18, 19 and 20.
            uint __r4d = __r1d + __r3d;
            ctx.N = (__r4d & 0x80000000) != 0;
            ctx.Z = __r4d == 0u;
            ctx.C = __r4d < __r1d;
            ctx.V = ((((__r1d ^ __r4d) & (__r3d ^ __r4d)) & 0x80000000) != 0);
            ctx.R1 = __r4d;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0924u, true);
            ctx.R14 = 0x20B86CFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86CEu);
            Funcs.FUN_020D0924(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86CEu)) return;
        L_20B86CE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20D0038u, true);
            ctx.R14 = 0x20B86D3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86D2);
            Funcs.FUN_020D0038(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86D2u)) return;
        L_20B86D2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 3, true);
            // Compares R5 with 3 as signed; N != V means R5 < 3. After the first pass R5 = 1, so 1
            // − 3 = 0xFFFFFFFE: N = 1, V = 0, and the loop repeats. At R5 = 3 the difference is 0:
            // N = V = 0, and the loop falls through.
            ctx.R5 = ctx.R5 + 1u;
            uint __r5 = ctx.R5;
            uint __limit = 3u;
            uint __diff = __r5 - __limit;
            ctx.N = (__diff & 0x80000000) != 0;
            ctx.V = ((((__r5 ^ __limit) & (__r5 ^ __diff)) & 0x80000000) != 0);
            if (ctx.N != ctx.V)
            {
                // The back edge is charged as a taken jump to the loop head.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20B86A8u, true);
                goto L_20B86A8;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 3, true);
            uint __r4e = ctx.R4;
            uint __r3e = 0u;
            // R0 = R4, with N and Z reflecting the address's sign bit and zero state.
            uint __r0e = __r4e + __r3e;
            ctx.N = (__r0e & 0x80000000) != 0;
            ctx.Z = __r0e == 0u;
            ctx.C = __r0e < __r4e;
            ctx.V = ((((__r4e ^ __r0e) & (__r3e ^ __r0e)) & 0x80000000) != 0);
            ctx.R0 = __r0e;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CF3B4u, true);
            ctx.R14 = 0x20B86DFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x20B86DEu);
            Funcs.FUN_020CF3B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x20B86DEu)) return;
        L_20B86DE:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86C0u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x20B86E0u, 1, true);
            uint __r4f = ctx.R4;
            uint __r3f = 0u;
            // R0 is reset to R4 so the caller gets the original address back, not what
            // FUN_020CF3B4 left in R0.
            uint __r0f = __r4f + __r3f;
            ctx.N = (__r0f & 0x80000000) != 0;
            ctx.Z = __r0f == 0u;
            ctx.C = __r0f < __r4f;
            ctx.V = ((((__r4f ^ __r0f) & (__r3f ^ __r0f)) & 0x80000000) != 0);
            ctx.R0 = __r0f;
            uint __sp96 = ctx.R13;
            uint __pop = __sp96;
            // R3, R4 and R5 get the caller's values back, and the saved R14 becomes the return
            // target.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(__pop);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(__pop + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(__pop + 8);
            uint __ret = NTRModern.ARM9.Memory.Read32(__pop + 12);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__pop, 4, false);
            ctx.R13 = __sp96 + 16;
            // Bit 0 of the popped word selects Thumb or ARM timing for the return jump.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__ret, (__ret & 1u) != 0u);
            // A return to the address the caller left in R14 skips the switch and just finishes
            // with the CPSR update.
            if ((__ret & 0xFFFFFFFEu) != __callerReturn)
            {
                switch (__ret & 0xFFFFFFFEu)
                {
                    case 0x20B86A8u:
                    {
                        goto L_20B86A8;
                    }

                    // Unsigned subtraction makes this a range test for 0x20B8696 ≤ address <
                    // 0x20B86E8, the body of this routine. An address below the start wraps to a
                    // large value and fails the test. For 0x20B86C0, the difference is 42 < 82, so
                    // it throws.
                    case uint __inside when __inside - 0x20B8696u < 82u:
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020B8694", 0x20B86E0u, __ret);
                    }

                    default:
                    {
                        // R14 still holds the last call's return word 0x20B86DF. It is kept while
                        // IndirectJump runs the code at the popped address, then passed with
                        // callerReturn to TailJump.
                        uint leafRetAddr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __ret);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, leafRetAddr, __callerReturn);
                        break;
                    }
                }
            }
            // CPSR bit 5, the Thumb bit, is made to match bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (__ret & 1u) << 5, 0xFF);
        }

    }
}
