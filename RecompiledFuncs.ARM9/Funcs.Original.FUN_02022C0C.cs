/*
 * Runs one guest routine that takes its arguments in R0, R1 and R2 and keeps them in R5, R4 and R6
 * while it calls other guest routines through the shared RecompContext. Two similar sections
 * follow. The first runs when bit 10 of the halfword at R1+6 is clear or R2 is nonzero. The second
 * needs the low three bits of the word at R0+0xB8 to equal 5, and then bit 11 of that halfword
 * clear or R2 nonzero. In each section the word at R0+0xD8 or R0+0xDC is passed on directly, or,
 * when it is zero, a value is built from calls on R0+24. Every step adds to Scheduler.Cycles, each
 * call records a resume point, and both exits pop the saved registers and follow the popped return
 * address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are ctx.R0 to R2 plus the guest stack in R13. R3 to R7 and R13 are restored on
        /// exit; R0 to R2 keep whatever the last step left in them.
        /// </summary>
        public static void FUN_02022C0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02022C0Cu);
            // The caller's return address with bit 0 (the Thumb bit) cleared. Both epilogues
            // compare the popped return address against it to tell an ordinary return from a jump
            // elsewhere.
            uint __sp_base_0x02022C0C = ctx.R14 & ~1u;
            // With a resume pending, control goes straight to the label for the recorded address
            // and skips the prologue; the first address that TakePendingResume accepts wins. Every
            // post-call label is listed, so a label added later must be added here too, or
            // resuming there cannot reach it.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x02022C20u)) goto L_0x02022C20; if (Recomp.TakePendingResume(0x02022C22u)) goto L_0x02022C22; if (Recomp.TakePendingResume(0x02022C2Au)) goto L_0x02022C2A; if (Recomp.TakePendingResume(0x02022C3Au)) goto L_0x02022C3A; if (Recomp.TakePendingResume(0x02022C46u)) goto L_0x02022C46; if (Recomp.TakePendingResume(0x02022C60u)) goto L_0x02022C60; if (Recomp.TakePendingResume(0x02022C64u)) goto L_0x02022C64; if (Recomp.TakePendingResume(0x02022C70u)) goto L_0x02022C70; if (Recomp.TakePendingResume(0x02022C74u)) goto L_0x02022C74; if (Recomp.TakePendingResume(0x02022C80u)) goto L_0x02022C80; if (Recomp.TakePendingResume(0x02022C92u)) goto L_0x02022C92; if (Recomp.TakePendingResume(0x02022C9Au)) goto L_0x02022C9A; if (Recomp.TakePendingResume(0x02022CA0u)) goto L_0x02022CA0; if (Recomp.TakePendingResume(0x02022CA6u)) goto L_0x02022CA6; if (Recomp.TakePendingResume(0x02022CC0u)) goto L_0x02022CC0; if (Recomp.TakePendingResume(0x02022CC2u)) goto L_0x02022CC2; if (Recomp.TakePendingResume(0x02022CCAu)) goto L_0x02022CCA; if (Recomp.TakePendingResume(0x02022CDEu)) goto L_0x02022CDE; if (Recomp.TakePendingResume(0x02022CE0u)) goto L_0x02022CE0; if (Recomp.TakePendingResume(0x02022CEEu)) goto L_0x02022CEE; if (Recomp.TakePendingResume(0x02022CF8u)) goto L_0x02022CF8; if (Recomp.TakePendingResume(0x02022D02u)) goto L_0x02022D02; if (Recomp.TakePendingResume(0x02022D0Eu)) goto L_0x02022D0E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C00u, 8, true);
            Recomp.NoteBlock(ctx, 0x02022C0Cu);
            // Pending scheduler events are handled here at entry once Cycles reaches NextEvent.
            // Nothing later in this method checks events; it only adds cycles.
            if(Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02022C0Cu);
            uint __rn_each_0x02022C0C;
            __rn_each_0x02022C0C = ctx.R13; uint __sp_offset_0x02022C0C;
            // Pushes R3 to R7 and LR as six words below SP, lowest register at the lowest address.
            // For example, SP 0x1000 fills 0x0FE8 through 0x0FFC, the same slots both epilogues
            // read back.
            __sp_offset_0x02022C0C = __rn_each_0x02022C0C - 24;
            Memory.Write32( __sp_offset_0x02022C0C, ctx.R3);
            Memory.Write32( __sp_offset_0x02022C0C + 4, ctx.R4);
            Memory.Write32( __sp_offset_0x02022C0C + 8, ctx.R5);
            Memory.Write32( __sp_offset_0x02022C0C + 12, ctx.R6);
            Memory.Write32( __sp_offset_0x02022C0C + 16, ctx.R7);
            Memory.Write32( __sp_offset_0x02022C0C + 20, ctx.R14);
            // The multi-word store's saving is taken off Cycles after all six writes. SP drops by
            // 24 only once the stores are done.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_offset_0x02022C0C, 6, true);
            ctx.R13 = __rn_each_0x02022C0C - 24;
            // R4, R5 and R6 hold the incoming R1, R0 and R2 because callees may overwrite R0 to R3
            // under the ARM calling convention. The pushed copies give the caller its own values
            // back at exit.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R4 + 6);
            ctx.R6 = ctx.R2;
            // Shifting left 21 and keeping bit 31 isolates bit 10 of the halfword. For example,
            // 0x0400 gives 1, while 0x0000 or 0x0800 gives 0.
            ctx.R0 <<= 21;
            uint __shifter_0x02022C0C = ctx.R0 >> 31;
            ctx.Z = __shifter_0x02022C0C == 0;
            ctx.R0 = __shifter_0x02022C0C;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C20u, true); goto L_0x02022C20; } else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C00u, 2, true); ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C22u, true); goto L_0x02022C22; }
        L_0x02022C20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 1, true); ctx.R0 = 0;
        L_0x02022C22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 2, true);
            uint __rnc_0x02022C22 = ctx.R0;
            ctx.Z = __rnc_0x02022C22 == 0;
            // With bit 10 clear, the first section runs. With bit 10 set, it runs only when the
            // third argument in R6 is nonzero; otherwise control skips to the test at
            // L_0x02022CA6.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C2Au, true); goto L_0x02022C2A; } else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 2, true);
            uint __rnc_0x02022C26 = ctx.R6;
            ctx.Z = __rnc_0x02022C26 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CA6u, true); goto L_0x02022CA6; } }
        L_0x02022C2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 5, true);
            ctx.R0 = ctx.R5;
            // The word at R5+0xD8 picks the route. Nonzero is passed as R1 straight to
            // FUN_02029BE4 with R0 = R4 and R2 = 0. Zero leads to L_0x02022C3A, which builds the
            // value through several calls.
            ctx.R0 += 0xD8; ctx.R1 = Loads.Word(ctx.R0);
            uint __rnc_0x02022C2A = ctx.R1;
            ctx.Z = __rnc_0x02022C2A == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C3Au, true); goto L_0x02022C3A; } else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 3, true);
            // Adding 0 copies R4 into R0 while setting C and V as the guest add does.
            uint __rn_0x02022C34 = ctx.R4;
            uint __o2_0x02022C34 = 0;
            uint __result_0x02022C34 = __rn_0x02022C34 + __o2_0x02022C34;
            ctx.C = __result_0x02022C34 < __rn_0x02022C34;
            ctx.V = (int)((__rn_0x02022C34 ^ __result_0x02022C34) & (__o2_0x02022C34 ^ __result_0x02022C34)) < 0;
            ctx.R0 = __result_0x02022C34;
            // R2 is 0 on this direct route and 1 on the built route set at L_0x02022C9A, so the
            // two routes reach FUN_02029BE4 differing in R2 as well as in R1.
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CA0u, true); goto L_0x02022CA0; }
        L_0x02022C3A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C20u, 3, true) + CPUTiming.FetchCycles(0x02022C40u, 3, true);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022D10u);
            // R1 gets a fixed literal, charged as a word read at 0x02022D10 although no memory is
            // read here. With R0 = R5+24 and R2 = 1, these are the arguments to FUN_0202D984.
            ctx.R1 = 0x020FA89C;
            uint __rn_0x02022C3A = ctx.R0;
            uint __o2_0x02022C3A = 24;
            uint __result_0x02022C3A = __rn_0x02022C3A + __o2_0x02022C3A;
            ctx.C = __result_0x02022C3A < __rn_0x02022C3A;
            ctx.V = (int)((__rn_0x02022C3A ^ __result_0x02022C3A) & (__o2_0x02022C3A ^ __result_0x02022C3A)) < 0;
            ctx.R0 = __result_0x02022C3A;
            uint __rdn_0x02022C3A = 1;
            ctx.N = (int)(__rdn_0x02022C3A) < 0;
            ctx.Z = __rdn_0x02022C3A == 0;
            ctx.R2 = __rdn_0x02022C3A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984u, true);
            // R14 holds the return address with bit 0 set to mark Thumb state. The matching label
            // is that address with bit 0 clear, which is the form TryResumeAt and the resume list
            // use.
            ctx.R14 = 0x02022C47;
            Recomp.PushActiveCall(0x02022C46u);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves the routine unwinding, execution continues here only when
            // TryResumeAt accepts this site. Otherwise the method returns at once and runs neither
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C46u)) return;
        L_0x02022C46:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C40u, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 0xB8; ctx.R0 = Loads.Word(ctx.R0);
            // Shifting left 17 and then right 27 extracts bits 10 to 14 of the word at R5+0xB8 as
            // a value from 0 to 31. For example, 0x00001400 gives 5.
            ctx.R0 <<= 17;
            ctx.R0 >>= 27;
            uint __cmp_0x02022C52 = ctx.R0 - 1;
            ctx.Z = __cmp_0x02022C52 == 0;
            // Values 1 and 5 both fall through to the FUN_02022D18 call. Any other value goes to
            // L_0x02022C64 without making it.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C58u, true); } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C40u, 2, true);
            uint __cmp_0x02022C56 = ctx.R0 - 5;
            ctx.Z = __cmp_0x02022C56 == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C64u, true); goto L_0x02022C64; } }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C40u, 4, true);
            ctx.R0 = ctx.R5;
            uint __rn_0x02022C5A = ctx.R0;
            uint __o2_0x02022C5A = 24;
            uint __result_0x02022C5A = __rn_0x02022C5A + __o2_0x02022C5A;
            ctx.N = (int)(__result_0x02022C5A) < 0;
            ctx.Z = __result_0x02022C5A == 0;
            ctx.C = __result_0x02022C5A < __rn_0x02022C5A;
            ctx.V = (int)((__rn_0x02022C5A ^ __result_0x02022C5A) & (__o2_0x02022C5A ^ __result_0x02022C5A)) < 0;
            ctx.R0 = __result_0x02022C5A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D18u, true);
            ctx.R14 = 0x02022C61;
            Recomp.PushActiveCall(0x02022C60u);
            Funcs.FUN_02022D18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C60u)) return;
        L_0x02022C60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C60u, 2, true);
            // A zero result from FUN_02022D18 takes the L_0x02022C74 route. A nonzero result goes
            // to L_0x02022C64, as the other field values do.
            uint __rnc_0x02022C60 = ctx.R0;
            ctx.Z = __rnc_0x02022C60 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C74u, true); goto L_0x02022C74; }
        L_0x02022C64:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C60u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            uint __rn_0x02022C64 = ctx.R0;
            uint __o2_0x02022C64 = 24;
            uint __result_0x02022C64 = __rn_0x02022C64 + __o2_0x02022C64;
            ctx.C = __result_0x02022C64 < __rn_0x02022C64;
            ctx.V = (int)((__rn_0x02022C64 ^ __result_0x02022C64) & (__o2_0x02022C64 ^ __result_0x02022C64)) < 0;
            ctx.R0 = __result_0x02022C64;
            // R1 = ~0 = 0xFFFFFFFF and R0 = R5+24 are the arguments to FUN_0202DE7C.
            uint __mvn_0x02022C64 = ~ctx.R1;
            ctx.N = (int)(__mvn_0x02022C64) < 0;
            ctx.Z = __mvn_0x02022C64 == 0;
            ctx.R1 = __mvn_0x02022C64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE7Cu, true);
            ctx.R14 = 0x02022C71;
            Recomp.PushActiveCall(0x02022C70u);
            Funcs.FUN_0202DE7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C70u)) return;
        L_0x02022C70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C60u, 2, true);
            // R7 keeps FUN_0202DE7C's result as the value later passed in R1 to FUN_02029BE4. The
            // branch then skips the L_0x02022C74 calls.
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022C92u, true); goto L_0x02022C92;
        L_0x02022C74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C60u, 6, true);
            ctx.R0 = ctx.R5;
            // Loads the word at R5+188 (0xBC) and negates it as 0 minus the word, so 3 becomes
            // 0xFFFFFFFD, before passing it to FUN_02026998.
            ctx.R0 += 188; ctx.R0 = Loads.Word(ctx.R0);
            uint __rn_0x02022C74 = ctx.R0;
            uint __rdn_0x02022C74 = 0;
            uint __result_0x02022C74 = __rdn_0x02022C74 - __rn_0x02022C74;
            ctx.N = (int)(__result_0x02022C74) < 0;
            ctx.Z = __result_0x02022C74 == 0;
            ctx.C = __rdn_0x02022C74 >= __rn_0x02022C74;
            ctx.V = (int)((__rdn_0x02022C74 ^ __rn_0x02022C74) & (__rdn_0x02022C74 ^ __result_0x02022C74)) < 0;
            ctx.R0 = __result_0x02022C74;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x02022C81;
            Recomp.PushActiveCall(0x02022C80u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C80u)) return;
        L_0x02022C80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C80u, 9, true);
            // R7 keeps FUN_02026998's result. FUN_0202DE40 then gets R0 = R5+24, R1 = that result
            // and R2 = the word at R5+188 without negation. That word is loaded again because R2
            // is not preserved across the call.
            ctx.R7 = ctx.R0;
            ctx.R2 = ctx.R5;
            ctx.R2 += 188; ctx.R2 = Loads.Word(ctx.R2);
            ctx.R0 = ctx.R5;
            ctx.R0 += 24;
            uint __rn_0x02022C80 = ctx.R7;
            uint __o2_0x02022C80 = 0;
            uint __result_0x02022C80 = __rn_0x02022C80 + __o2_0x02022C80;
            ctx.N = (int)(__result_0x02022C80) < 0;
            ctx.Z = __result_0x02022C80 == 0;
            ctx.C = __result_0x02022C80 < __rn_0x02022C80;
            ctx.V = (int)((__rn_0x02022C80 ^ __result_0x02022C80) & (__o2_0x02022C80 ^ __result_0x02022C80)) < 0;
            ctx.R1 = __result_0x02022C80;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE40u, true);
            ctx.R14 = 0x02022C93u;
            Recomp.PushActiveCall(0x02022C92u);
            Funcs.FUN_0202DE40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C92u)) return;
        L_0x02022C92:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C80u, 4, true);
            // The L_0x02022C64 and L_0x02022C74 routes join here to call FUN_0202DE24 on R5+24; R7
            // holds the value from whichever route ran.
            ctx.R0 = ctx.R5;
            uint __rn_0x02022C92 = ctx.R0;
            uint __o2_0x02022C92 = 24;
            uint __result_0x02022C92 = __rn_0x02022C92 + __o2_0x02022C92;
            ctx.N = (int)(__result_0x02022C92) < 0;
            ctx.Z = __result_0x02022C92 == 0;
            ctx.C = __result_0x02022C92 < __rn_0x02022C92;
            ctx.V = (int)((__rn_0x02022C92 ^ __result_0x02022C92) & (__o2_0x02022C92 ^ __result_0x02022C92)) < 0;
            ctx.R0 = __result_0x02022C92;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE24u, true);
            ctx.R14 = 0x02022C9Bu;
            Recomp.PushActiveCall(0x02022C9Au);
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022C9Au)) return;
        L_0x02022C9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022C80u, 3, true);
            // Sets up FUN_02029BE4 with R0 = R4, R1 = R7 and R2 = 1, then falls into L_0x02022CA0,
            // which the direct route also uses.
            ctx.R0 = ctx.R4;
            uint __rn_0x02022C9A = ctx.R7;
            uint __o2_0x02022C9A = 0;
            uint __result_0x02022C9A = __rn_0x02022C9A + __o2_0x02022C9A;
            ctx.C = __result_0x02022C9A < __rn_0x02022C9A;
            ctx.V = (int)((__rn_0x02022C9A ^ __result_0x02022C9A) & (__o2_0x02022C9A ^ __result_0x02022C9A)) < 0;
            ctx.R1 = __result_0x02022C9A;
            ctx.R2 = 1;
        L_0x02022CA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CA0u, 3, true);
            // The call site shared by both routes clears R3 just before FUN_02029BE4.
            uint __rdn_0x02022CA0 = 0;
            ctx.N = (int)(__rdn_0x02022CA0) < 0;
            ctx.Z = __rdn_0x02022CA0 == 0;
            ctx.R3 = __rdn_0x02022CA0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029BE4u, true);
            ctx.R14 = 0x02022CA7;
            Recomp.PushActiveCall(0x02022CA6u);
            Funcs.FUN_02029BE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022CA6u)) return;
        L_0x02022CA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CA0u, 7, true);
            ctx.R0 = ctx.R5;
            // 184 is 0xB8, the word whose bits 10 to 14 were tested at L_0x02022C46. Shifting left
            // and right by 29 keeps its low three bits, so 0x0D gives 5. Any result other than 5
            // skips the second section and leaves through L_0x02022D0E.
            ctx.R0 += 184; ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 <<= 29;
            ctx.R0 >>= 29;
            uint __rn_0x02022CA6 = ctx.R0;
            uint __rdn_0x02022CA6 = 5;
            uint __result_0x02022CA6 = __rn_0x02022CA6 - __rdn_0x02022CA6;
            ctx.N = (int)(__result_0x02022CA6) < 0;
            ctx.Z = __result_0x02022CA6 == 0;
            ctx.C = __rn_0x02022CA6 >= __rdn_0x02022CA6;
            ctx.V = (int)((__rn_0x02022CA6 ^ __rdn_0x02022CA6) & (__rn_0x02022CA6 ^ __result_0x02022CA6)) < 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D0Eu, true); goto L_0x02022D0E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CA0u, 4, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 6);
            // This repeats the entry test on bit 11 of the halfword at R4+6, using a shift of 20.
            // For example, 0x0800 gives 1 and 0x0400 gives 0.
            ctx.R0 <<= 20;
            uint __shifter_0x02022CB8 = ctx.R0 >> 31;
            ctx.Z = __shifter_0x02022CB8 == 0;
            ctx.R0 = __shifter_0x02022CB8;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CC0u, true); goto L_0x02022CC0; } else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CA0u, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CC2u, true); goto L_0x02022CC2; }
        L_0x02022CC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CC0u, 1, true); ctx.R0 = 0;
        L_0x02022CC2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CC0u, 2, true);
            uint __rnc_0x02022CC2 = ctx.R0;
            ctx.Z = __rnc_0x02022CC2 == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CCAu, true); goto L_0x02022CCA; } else { Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CC0u, 2, true);
            // With bit 11 set and R6 equal to 0, the routine exits. With bit 11 clear, or R6
            // nonzero, the second section runs.
            uint __rn_0x02022CC6 = ctx.R6;
            uint __rdn_0x02022CC6 = 0;
            uint __result_0x02022CC6 = __rn_0x02022CC6 - __rdn_0x02022CC6;
            ctx.N = (int)(__result_0x02022CC6) < 0;
            ctx.Z = __result_0x02022CC6 == 0;
            ctx.C = __rn_0x02022CC6 >= __rdn_0x02022CC6;
            ctx.V = (int)((__rn_0x02022CC6 ^ __rdn_0x02022CC6) & (__rn_0x02022CC6 ^ __result_0x02022CC6)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022D0Eu, true); goto L_0x02022D0E; } }
        L_0x02022CCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CC0u, 5, true);
            ctx.R0 = ctx.R5;
            // Mirrors L_0x02022C2A using the word at R5+0xDC. Nonzero goes as R1 to FUN_02029C24
            // with R0 = R4 and R2 = R3 = 0, and the routine then returns through the epilogue at
            // L_0x02022CDE. Zero goes to L_0x02022CE0.
            ctx.R0 += 0xDC; ctx.R1 = Loads.Word(ctx.R0);
            uint __rnc_0x02022CCA = ctx.R1;
            ctx.Z = __rnc_0x02022CCA == 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02022CE0u, true); goto L_0x02022CE0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CC0u, 5, true);
            uint __rn_0x02022CD4 = ctx.R4;
            uint __o2_0x02022CD4 = 0;
            uint __result_0x02022CD4 = __rn_0x02022CD4 + __o2_0x02022CD4;
            ctx.C = __result_0x02022CD4 < __rn_0x02022CD4;
            ctx.V = (int)((__rn_0x02022CD4 ^ __result_0x02022CD4) & (__o2_0x02022CD4 ^ __result_0x02022CD4)) < 0;
            ctx.R0 = __result_0x02022CD4;
            ctx.R2 = 0;
            uint __rdn_0x02022CD4 = 0;
            ctx.N = (int)(__rdn_0x02022CD4) < 0;
            ctx.Z = __rdn_0x02022CD4 == 0;
            ctx.R3 = __rdn_0x02022CD4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029C24u, true);
            ctx.R14 = 0x02022CDF;
            Recomp.PushActiveCall(0x02022CDEu);
            Funcs.FUN_02029C24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022CDEu)) return;
        L_0x02022CDE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022CC0u, 1, true);
            uint __sp_0x02022CDE = ctx.R13;
            uint __sp_offset_0x02022CDE = __sp_0x02022CDE;
            ctx.R3 = Memory.Read32( __sp_offset_0x02022CDE);
            ctx.R4 = Memory.Read32( __sp_offset_0x02022CDE + 4);
            ctx.R5 = Memory.Read32( __sp_offset_0x02022CDE + 8);
            ctx.R6 = Memory.Read32( __sp_offset_0x02022CDE + 12);
            ctx.R7 = Memory.Read32( __sp_offset_0x02022CDE + 16);
            uint __tmp_0x02022CDE = Memory.Read32( __sp_offset_0x02022CDE + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_offset_0x02022CDE, 6, false);
            ctx.R13 = __sp_0x02022CDE + 24;
            // When the popped address equals __sp_base, this is an ordinary return and only the T
            // bit (CPSR bit 5) is set from bit 0. Any other address is looked up among block
            // labels. One inside 0x02022C0E to 0x02022D17 that is not a label throws JumpError,
            // because 0x02022C0E + 266 = 0x02022D18. Lower addresses wrap: 0x02022C00 - 0x02022C0E
            // = 0xFFFFFFF2, so they go through IndirectJump and TailJump instead.
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_0x02022CDE, (__tmp_0x02022CDE & 1) != 0); if ((__tmp_0x02022CDE & ~1u) != __sp_base_0x02022C0C) { uint __addr_0x02022CDE = __tmp_0x02022CDE & ~1u; switch (__addr_0x02022CDE) { case 0x02022C20: goto L_0x02022C20; case 0x02022C22: goto L_0x02022C22; case 0x02022C2A: goto L_0x02022C2A; case 0x02022C3A: goto L_0x02022C3A; case 0x02022C64: goto L_0x02022C64; case 0x02022C74: goto L_0x02022C74; case 0x02022C92: goto L_0x02022C92; case 0x02022CA0: goto L_0x02022CA0; case 0x02022CA6: goto L_0x02022CA6; case 0x02022CC0: goto L_0x02022CC0; case 0x02022CC2: goto L_0x02022CC2; case 0x02022CCA: goto L_0x02022CCA; case 0x02022CE0: goto L_0x02022CE0; case 0x02022D0E: goto L_0x02022D0E; default: if ((uint)(__addr_0x02022CDE - 0x02022C0Eu) < 266u) throw Recomp.JumpError("FUN_02022C0C", 0x02022CDEu, __tmp_0x02022CDE); break; } uint __tmp_lr_0x02022CDE = ctx.R14; Recomp.IndirectJump(ctx, __tmp_0x02022CDE); Recomp.TailJump(ctx, __tmp_lr_0x02022CDE, __sp_base_0x02022C0C); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tmp_0x02022CDE & 1u) << 5), 0xFF);
            return;
        L_0x02022CE0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CE0u, 7, true);
            // Builds the value for the second section by calling FUN_0202D984 with R0 = R5+24, R1
            // = a second fixed literal charged as a read at 0x02022D14, and R2 = 1. R6 is
            // overwritten with 1, since the third argument is not read again after the test at
            // L_0x02022CC2.
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022D14u);
            ctx.R1 = 0x020FA890;
            uint __rn_0x02022CE0 = ctx.R0;
            uint __o2_0x02022CE0 = 24;
            uint __result_0x02022CE0 = __rn_0x02022CE0 + __o2_0x02022CE0;
            ctx.C = __result_0x02022CE0 < __rn_0x02022CE0;
            ctx.V = (int)((__rn_0x02022CE0 ^ __result_0x02022CE0) & (__o2_0x02022CE0 ^ __result_0x02022CE0)) < 0;
            ctx.R0 = __result_0x02022CE0;
            ctx.R2 = 1;
            uint __rdn_0x02022CE0 = 1;
            ctx.N = (int)(__rdn_0x02022CE0) < 0;
            ctx.Z = __rdn_0x02022CE0 == 0;
            ctx.R6 = __rdn_0x02022CE0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984u, true);
            ctx.R14 = 0x02022CEF;
            Recomp.PushActiveCall(0x02022CEEu);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022CEEu)) return;
        L_0x02022CEE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CE0u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 += 24;
            // R1 = R6 - 2. With R6 still holding the 1 set before the call, this is 0xFFFFFFFF,
            // the same R1 the first section passes at L_0x02022C64.
            uint __rn_0x02022CEE = ctx.R6;
            uint __rdn_0x02022CEE = 2;
            uint __result_0x02022CEE = __rn_0x02022CEE - __rdn_0x02022CEE;
            ctx.N = (int)(__result_0x02022CEE) < 0;
            ctx.Z = __result_0x02022CEE == 0;
            ctx.C = __rn_0x02022CEE >= __rdn_0x02022CEE;
            ctx.V = (int)((__rn_0x02022CEE ^ __rdn_0x02022CEE) & (__rn_0x02022CEE ^ __result_0x02022CEE)) < 0;
            ctx.R1 = __result_0x02022CEE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE7Cu, true);
            ctx.R14 = 0x02022CF9u;
            Recomp.PushActiveCall(0x02022CF8u);
            Funcs.FUN_0202DE7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022CF8u)) return;
        L_0x02022CF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022CE0u, 4, true) + CPUTiming.FetchCycles(0x02022D00u, 1, true);
            // R5 is advanced by 24 in place, so from here it points at the base plus 24. Nothing
            // below reads the original base, and the epilogue loads R5 again from the stack. R6
            // keeps FUN_0202DE7C's result.
            ctx.R5 += 24;
            ctx.R6 = ctx.R0;
            uint __rn_0x02022CF8 = ctx.R5;
            uint __o2_0x02022CF8 = 0;
            uint __result_0x02022CF8 = __rn_0x02022CF8 + __o2_0x02022CF8;
            ctx.N = (int)(__result_0x02022CF8) < 0;
            ctx.Z = __result_0x02022CF8 == 0;
            ctx.C = __result_0x02022CF8 < __rn_0x02022CF8;
            ctx.V = (int)((__rn_0x02022CF8 ^ __result_0x02022CF8) & (__o2_0x02022CF8 ^ __result_0x02022CF8)) < 0;
            ctx.R0 = __result_0x02022CF8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DE24u, true);
            ctx.R14 = 0x02022D03u;
            Recomp.PushActiveCall(0x02022D02u);
            Funcs.FUN_0202DE24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022D02u)) return;
        L_0x02022D02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02022D00u, 6, true);
            // FUN_02029C24 gets R0 = R4, R1 = the result kept in R6, R2 = 1 and R3 = 0, mirroring
            // L_0x02022C9A and L_0x02022CA0 in the first section.
            ctx.R0 = ctx.R4;
            uint __rn_0x02022D02 = ctx.R6;
            uint __o2_0x02022D02 = 0;
            uint __result_0x02022D02 = __rn_0x02022D02 + __o2_0x02022D02;
            ctx.C = __result_0x02022D02 < __rn_0x02022D02;
            ctx.V = (int)((__rn_0x02022D02 ^ __result_0x02022D02) & (__o2_0x02022D02 ^ __result_0x02022D02)) < 0;
            ctx.R1 = __result_0x02022D02;
            ctx.R2 = 1;
            uint __rdn_0x02022D02 = 0;
            ctx.N = (int)(__rdn_0x02022D02) < 0;
            ctx.Z = __rdn_0x02022D02 == 0;
            ctx.R3 = __rdn_0x02022D02;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029C24u, true);
            ctx.R14 = 0x02022D0Fu;
            Recomp.PushActiveCall(0x02022D0Eu);
            Funcs.FUN_02029C24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02022D0Eu)) return;
        L_0x02022D0E:
            uint __tmp_0x02022D0E;
            // The shared exit, reached after the final call, from the low-three-bits test and from
            // the bit 11 / R6 test. The do/while(false) lets break leave the block on an ordinary
            // return, so both cases reach the CPSR write.
            do { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02022D00u, 1, true);
            uint __sp_0x02022D0E = ctx.R13;
            uint __sp_offset_0x02022D0E = __sp_0x02022D0E;
            ctx.R3 = Memory.Read32( __sp_offset_0x02022D0E);
            ctx.R4 = Memory.Read32( __sp_offset_0x02022D0E + 4);
            ctx.R5 = Memory.Read32( __sp_offset_0x02022D0E + 8);
            ctx.R6 = Memory.Read32( __sp_offset_0x02022D0E + 12);
            ctx.R7 = Memory.Read32( __sp_offset_0x02022D0E + 16);
            __tmp_0x02022D0E = Memory.Read32( __sp_offset_0x02022D0E + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_offset_0x02022D0E, 6, false);
            ctx.R13 = __sp_0x02022D0E + 24;
            // This switch lists the same block-start labels as the one at L_0x02022CDE. Post-call
            // labels such as L_0x02022C46 are not in it and are reached only through the resume
            // list at entry, so a popped address landing on one falls in the JumpError range.
            Scheduler.Cycles += CPUTiming.JumpCycles(__tmp_0x02022D0E, (__tmp_0x02022D0E & 1) != 0); if ((__tmp_0x02022D0E & ~1u) == __sp_base_0x02022C0C) break; uint __addr_0x02022D0E = __tmp_0x02022D0E & ~1u; switch (__addr_0x02022D0E) { case 0x02022C20: goto L_0x02022C20; case 0x02022C22: goto L_0x02022C22; case 0x02022C2A: goto L_0x02022C2A; case 0x02022C3A: goto L_0x02022C3A; case 0x02022C64: goto L_0x02022C64; case 0x02022C74: goto L_0x02022C74; case 0x02022C92: goto L_0x02022C92; case 0x02022CA0: goto L_0x02022CA0; case 0x02022CA6: goto L_0x02022CA6; case 0x02022CC0: goto L_0x02022CC0; case 0x02022CC2: goto L_0x02022CC2; case 0x02022CCA: goto L_0x02022CCA; case 0x02022CE0: goto L_0x02022CE0; case 0x02022D0E: goto L_0x02022D0E; default: if ((uint)(__addr_0x02022D0E - 0x02022C0Eu) < 266u) throw Recomp.JumpError("FUN_02022C0C", 0x02022D0Eu, __tmp_0x02022D0E); break; } uint __tmp_lr = ctx.R14; Recomp.IndirectJump(ctx, __tmp_0x02022D0E); Recomp.TailJump(ctx, __tmp_lr, __sp_base_0x02022C0C); } while (false); ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__tmp_0x02022D0E & 1u) << 5), 0xFF);
        }
    }
}
