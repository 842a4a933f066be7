/*
 * Runs a routine of the emulated ARM9 CPU against the registers in ctx and emulated memory,
 * keeping its first argument in R5 throughout. It first makes a fixed series of calls, with flag
 * arguments chosen by whether FUN_02075834 returns at least 100,000,000, and prepares a work area
 * in its own stack frame. It then walks four signed halfwords of a table reached through argument
 * offset 0xc. For each entry from 0 to 40 it takes the result of FUN_02026998 as an object in R4,
 * fills its fields, and runs a 7-row by 8-step loop over two 64-byte stack buffers that may
 * rewrite the top four bits of a halfword on each step. It then calls the object's handler a
 * counted number of times through Recomp.LookupFunc. Each call site is also a re-entry point:
 * TakePendingResume at entry and the unwinding checks after calls let Recomp leave and re-enter
 * the routine part-way, while cycle costs go to Scheduler block by block.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020B6A8C(RecompContext ctx) {
            #region Prologue
            Recomp.NoteEntry(0x020b6a8c);
            // PROLOGUE_RESUME is the caller's return address with the Thumb bit cleared. The
            // epilogue compares the popped return address against it to tell a plain return from a
            // jump elsewhere.
            uint PROLOGUE_RESUME = ctx.R14 & 0xFFFFFFFE;
            // With a resume pending, this chain re-enters at the first listed address that
            // TakePendingResume accepts. It skips the prologue, so the frame already on the
            // emulated stack and the registers in ctx are used as they stand, and no frame is
            // pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020b6a9a)) goto RESUME_L020b6a9a;
                if (Recomp.TakePendingResume(0x020b6aa2)) goto RESUME_L020b6aa2;
                if (Recomp.TakePendingResume(0x020b6aa6)) goto RESUME_L020b6aa6;
                if (Recomp.TakePendingResume(0x020b6ab4)) goto RESUME_L020b6ab4;
                if (Recomp.TakePendingResume(0x020b6aba)) goto RESUME_L020b6aba;
                if (Recomp.TakePendingResume(0x020b6ac2)) goto RESUME_L020b6ac2;
                if (Recomp.TakePendingResume(0x020b6ac6)) goto RESUME_L020b6ac6;
                if (Recomp.TakePendingResume(0x020b6ace)) goto RESUME_L020b6ace;
                if (Recomp.TakePendingResume(0x020b6ad4)) goto RESUME_L020b6ad4;
                if (Recomp.TakePendingResume(0x020b6adc)) goto RESUME_L020b6adc;
                if (Recomp.TakePendingResume(0x020b6ade)) goto RESUME_L020b6ade;
                if (Recomp.TakePendingResume(0x020b6ae2)) goto RESUME_L020b6ae2;
                if (Recomp.TakePendingResume(0x020b6ae8)) goto RESUME_L020b6ae8;
                if (Recomp.TakePendingResume(0x020b6af0)) goto RESUME_L020b6af0;
                if (Recomp.TakePendingResume(0x020b6af8)) goto RESUME_L020b6af8;
                if (Recomp.TakePendingResume(0x020b6b02)) goto RESUME_L020b6b02;
                if (Recomp.TakePendingResume(0x020b6b0c)) goto RESUME_L020b6b0c;
                if (Recomp.TakePendingResume(0x020b6b1e)) goto RESUME_L020b6b1e;
                if (Recomp.TakePendingResume(0x020b6b20)) goto RESUME_L020b6b20;
                if (Recomp.TakePendingResume(0x020b6b28)) goto RESUME_L020b6b28;
                if (Recomp.TakePendingResume(0x020b6b2e)) goto RESUME_L020b6b2e;
                if (Recomp.TakePendingResume(0x020b6b76)) goto RESUME_L020b6b76;
                if (Recomp.TakePendingResume(0x020b6b8c)) goto RESUME_L020b6b8c;
                if (Recomp.TakePendingResume(0x020b6ba6)) goto RESUME_L020b6ba6;
                if (Recomp.TakePendingResume(0x020b6bb0)) goto RESUME_L020b6bb0;
                if (Recomp.TakePendingResume(0x020b6bba)) goto RESUME_L020b6bba;
                if (Recomp.TakePendingResume(0x020b6bc4)) goto RESUME_L020b6bc4;
                if (Recomp.TakePendingResume(0x020b6bca)) goto RESUME_L020b6bca;
                if (Recomp.TakePendingResume(0x020b6bd6)) goto RESUME_L020b6bd6;
                if (Recomp.TakePendingResume(0x020b6be6)) goto RESUME_L020b6be6;
                if (Recomp.TakePendingResume(0x020b6bf2)) goto RESUME_L020b6bf2;
                if (Recomp.TakePendingResume(0x020b6c1a)) goto RESUME_L020b6c1a;
                if (Recomp.TakePendingResume(0x020b6c26)) goto RESUME_L020b6c26;
                if (Recomp.TakePendingResume(0x020b6c30)) goto RESUME_L020b6c30;
                if (Recomp.TakePendingResume(0x020b6c38)) goto RESUME_L020b6c38;
                if (Recomp.TakePendingResume(0x020b6c42)) goto RESUME_L020b6c42;
                if (Recomp.TakePendingResume(0x020b6c4c)) goto RESUME_L020b6c4c;
                if (Recomp.TakePendingResume(0x020b6c54)) goto RESUME_L020b6c54;
                if (Recomp.TakePendingResume(0x020b6c5a)) goto RESUME_L020b6c5a;
            }
            // Charges the first block's fetch cost, and lets Recomp handle the scheduler's event
            // if it is due before any state changes. The same check is repeated at each loop head
            // (0x020b6b0c, 0x020b6ba6, 0x020b6bb0, 0x020b6c30), so long loops still service
            // events.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6a80, 7, true); Recomp.NoteBlock(ctx, 0x020b6a8c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b6a8c);

            // Pushes R4–R7 and the link register as five words ending just below the incoming SP,
            // lowest register at the lowest address. The epilogue pops them in the same order from
            // the same place.
            uint set0_SP = ctx.R13; uint addr0_SP = set0_SP - 0x14;
            Memory.Write32(addr0_SP + 0, ctx.R4); Memory.Write32(addr0_SP + 4, ctx.R5); Memory.Write32(addr0_SP + 8, ctx.R6); Memory.Write32(addr0_SP + 12, ctx.R7); Memory.Write32(addr0_SP + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0_SP, 5, true);
            ctx.R13 = set0_SP - 0x14;
            // Reserves 0x144 bytes of locals below the saved registers. As used below: [SP] and
            // [SP+0x14] hold base addresses, [SP+4] and [SP+8] hold the handler cursor and stride,
            // and [SP+0xc] and [SP+0x10] hold the inner cursor and counter. [SP+0x18..0x20] hold
            // object field addresses, SP+0x24 and SP+0x64 are two 64-byte buffers, and SP+0xa4 is
            // a 0xa0-byte work area reaching the end of the reservation.
            ctx.R13 = ctx.R13 - 0x144;
            #endregion
            // R5 keeps the argument and R4 keeps 2. The code relies on both being unchanged by the
            // calls below: the second call to FUN_020D090C reuses them.
            uint add0_a = ctx.R0; uint add0_r = add0_a + 0x0;
            ctx.C = add0_r < add0_a; ctx.V = (int)((add0_a ^ add0_r) & (0x0 ^ add0_r)) < 0;
            ctx.R5 = add0_r;
            ctx.R1 = 0x2;
            uint mov0 = 0x2; ctx.N = (int)mov0 < 0; ctx.Z = mov0 == 0; ctx.R4 = mov0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            // The return address has bit 0 set to mark Thumb state. PushActiveCall and
            // PopActiveCall bracket the call with this call site's address.
            ctx.R14 = 0x020b6a9b;
            Recomp.PushActiveCall(0x020b6a9a);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            // If the callee leaves Recomp unwinding, the routine returns at once unless
            // TryResumeAt accepts this site, in which case execution goes on at the label below.
            // Every call site follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6a9a)) return;
            RESUME_L020b6a9a: // 0x020b6a9a
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6a80, 3, true) + CPUTiming.FetchCycles(0x020b6aa0, 1, true);
            // Loads through two pointers: first the pointer at argument offset 0xc, then the first
            // word it points to. That word is R1 for FUN_020D04F4, while R0 is still
            // FUN_020D090C's result.
            ctx.R1 = Loads.Word(ctx.R5 + 0xc);
            ctx.R1 = Loads.Word(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d04f4, true);
            ctx.R14 = 0x020b6aa3;
            Recomp.PushActiveCall(0x020b6aa2);
            Funcs.FUN_020D04F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6aa2)) return;
            RESUME_L020b6aa2: // 0x020b6aa2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6aa0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
            ctx.R14 = 0x020b6aa7;
            Recomp.PushActiveCall(0x020b6aa6);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6aa6)) return;
            RESUME_L020b6aa6: // 0x020b6aa6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6aa0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b6c60);
            ctx.R1 = 0x5f5e100;
            // Unsigned compare of FUN_02075834's result against 0x5f5e100 (100,000,000). At or
            // above it, for example exactly 100,000,000, the path at 0x020b6ac6 is taken, while
            // 99,999,999 stays here. Both paths make the same three calls. They differ only in R1
            // for FUN_020CFDA4 (0 here, 1 there) and the R1 left for FUN_020D051C (1 here, 0
            // there).
            ctx.C = ctx.R0 >= ctx.R1;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6ac6, true);
                goto RESUME_L020b6ac6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6aa0, 4, true);
            uint add1_a = ctx.R5; uint add1_r = add1_a + 0x0;
            ctx.C = add1_r < add1_a; ctx.V = (int)((add1_a ^ add1_r) & (0x0 ^ add1_r)) < 0;
            ctx.R0 = add1_r;
            uint mov1 = 0x1; ctx.N = (int)mov1 < 0; ctx.Z = mov1 == 0; ctx.R1 = mov1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b6ab5;
            Recomp.PushActiveCall(0x020b6ab4);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ab4)) return;
            RESUME_L020b6ab4: // 0x020b6ab4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6aa0, 3, true);
            uint mov2 = 0x0; ctx.N = (int)mov2 < 0; ctx.Z = mov2 == 0; ctx.R1 = mov2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020b6abb;
            Recomp.PushActiveCall(0x020b6aba);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6aba)) return;
            RESUME_L020b6aba: // 0x020b6aba
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6aa0, 3, true) + CPUTiming.FetchCycles(0x020b6ac0, 1, true);
            // R0 is the argument again and R1 is the 2 kept in R4, matching the first call to
            // FUN_020D090C.
            ctx.R0 = ctx.R5;
            uint add2_a = ctx.R4; uint add2_r = add2_a + 0x0;
            ctx.N = (int)add2_r < 0; ctx.Z = add2_r == 0; ctx.C = add2_r < add2_a; ctx.V = (int)((add2_a ^ add2_r) & (0x0 ^ add2_r)) < 0;
            ctx.R1 = add2_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b6ac3;
            Recomp.PushActiveCall(0x020b6ac2);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ac2)) return;
            RESUME_L020b6ac2: // 0x020b6ac2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 2, true);
            // R1 = 1 is carried across the branch to 0x020b6ade as the second argument of
            // FUN_020D051C.
            uint mov3 = 0x1; ctx.N = (int)mov3 < 0; ctx.Z = mov3 == 0; ctx.R1 = mov3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6ade, true);
            goto RESUME_L020b6ade;
            RESUME_L020b6ac6: // 0x020b6ac6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 4, true);
            uint add3_a = ctx.R5; uint add3_r = add3_a + 0x0;
            ctx.C = add3_r < add3_a; ctx.V = (int)((add3_a ^ add3_r) & (0x0 ^ add3_r)) < 0;
            ctx.R0 = add3_r;
            uint mov4 = 0x1; ctx.N = (int)mov4 < 0; ctx.Z = mov4 == 0; ctx.R1 = mov4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d0918, true);
            ctx.R14 = 0x020b6acf;
            Recomp.PushActiveCall(0x020b6ace);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ace)) return;
            RESUME_L020b6ace: // 0x020b6ace
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 3, true);
            uint mov5 = 0x1; ctx.N = (int)mov5 < 0; ctx.Z = mov5 == 0; ctx.R1 = mov5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020cfda4, true);
            ctx.R14 = 0x020b6ad5;
            Recomp.PushActiveCall(0x020b6ad4);
            Funcs.FUN_020CFDA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ad4)) return;
            RESUME_L020b6ad4: // 0x020b6ad4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 4, true);
            ctx.R0 = ctx.R5;
            uint add4_a = ctx.R4; uint add4_r = add4_a + 0x0;
            ctx.N = (int)add4_r < 0; ctx.Z = add4_r == 0; ctx.C = add4_r < add4_a; ctx.V = (int)((add4_a ^ add4_r) & (0x0 ^ add4_r)) < 0;
            ctx.R1 = add4_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d090c, true);
            ctx.R14 = 0x020b6add;
            Recomp.PushActiveCall(0x020b6adc);
            Funcs.FUN_020D090C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6adc)) return;
            RESUME_L020b6adc: // 0x020b6adc
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 1, true);
            // This path leaves R1 = 0 and falls into the shared call.
            uint mov6 = 0x0; ctx.N = (int)mov6 < 0; ctx.Z = mov6 == 0; ctx.R1 = mov6;
            RESUME_L020b6ade: // 0x020b6ade
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ac0, 1, true) + CPUTiming.FetchCycles(0x020b6ae0, 1, true);
            // Both paths meet here, with R0 set to FUN_020D090C's result and R1 set to 1 or 0 as
            // chosen above.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
            ctx.R14 = 0x020b6ae3;
            Recomp.PushActiveCall(0x020b6ae2);
            Funcs.FUN_020D051C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ae2)) return;
            RESUME_L020b6ae2: // 0x020b6ae2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ae0, 3, true);
            uint add5_a = ctx.R5; uint add5_r = add5_a + 0x0;
            ctx.N = (int)add5_r < 0; ctx.Z = add5_r == 0; ctx.C = add5_r < add5_a; ctx.V = (int)((add5_a ^ add5_r) & (0x0 ^ add5_r)) < 0;
            ctx.R0 = add5_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d093c, true);
            ctx.R14 = 0x020b6ae9;
            Recomp.PushActiveCall(0x020b6ae8);
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6ae8)) return;
            RESUME_L020b6ae8: // 0x020b6ae8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ae0, 4, true);
            ctx.R0 = 0x0;
            // R7 becomes the index for the four-entry walk starting at 0x020b6b0c and is 0 on the
            // first pass.
            uint mov7 = 0x0; ctx.N = (int)mov7 < 0; ctx.Z = mov7 == 0; ctx.R7 = mov7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059d88, true);
            ctx.R14 = 0x020b6af1;
            Recomp.PushActiveCall(0x020b6af0);
            Funcs.FUN_02059D88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6af0)) return;
            RESUME_L020b6af0: // 0x020b6af0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ae0, 4, true);
            // The word at offset 8 of FUN_02059D88's result is kept at [SP] and also passed on in
            // R0. The per-entry setup derives object field 0x10 from it.
            ctx.R0 = Loads.Word(ctx.R0 + 0x8);
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001d4c, true);
            ctx.R14 = 0x020b6af9;
            Recomp.PushActiveCall(0x020b6af8);
            Funcs.FUN_02001D4C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6af8)) return;
            RESUME_L020b6af8: // 0x020b6af8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ae0, 4, true) + CPUTiming.FetchCycles(0x020b6b00, 1, true);
            // R4 holds SP+0xa4 here, the work area passed in R0 to FUN_0202DFB8, FUN_0202D894,
            // FUN_0202E128 and FUN_0202E040, and to FUN_0202E19C through object field 0x24. From
            // 0x020b6b28 on, R4 holds the object pointer instead.
            ctx.R4 = ctx.R13 + 0xa4;
            // FUN_02001D4C's result is kept at [SP+0x14]. The per-entry setup derives object field
            // 0xc, the halfword cursor base, from it.
            Memory.Write32(ctx.R13 + 0x14, ctx.R0);
            uint add6_a = ctx.R4; uint add6_r = add6_a + 0x0;
            ctx.N = (int)add6_r < 0; ctx.Z = add6_r == 0; ctx.C = add6_r < add6_a; ctx.V = (int)((add6_a ^ add6_r) & (0x0 ^ add6_r)) < 0;
            ctx.R0 = add6_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dfb8, true);
            ctx.R14 = 0x020b6b03;
            Recomp.PushActiveCall(0x020b6b02);
            Funcs.FUN_0202DFB8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6b02)) return;
            RESUME_L020b6b02: // 0x020b6b02
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b6c64);
            // R1 and R2 are literal-pool values passed unchanged to FUN_0202D894.
            ctx.R1 = 0x0210b8ec;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b6c68);
            ctx.R2 = 0x0210b8a8;
            uint add7_a = ctx.R4; uint add7_r = add7_a + 0x0;
            ctx.N = (int)add7_r < 0; ctx.Z = add7_r == 0; ctx.C = add7_r < add7_a; ctx.V = (int)((add7_a ^ add7_r) & (0x0 ^ add7_r)) < 0;
            ctx.R0 = add7_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202d894, true);
            ctx.R14 = 0x020b6b0d;
            Recomp.PushActiveCall(0x020b6b0c);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6b0c)) return;
            RESUME_L020b6b0c: // 0x020b6b0c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b00, 7, true); Recomp.NoteBlock(ctx, 0x020b6b0c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b6b0c);
            // Loop head for R7 = 0..3. Reads the signed halfword at offset 4 + 2*R7 of the table
            // whose address is at argument offset 0xc. R6 keeps 2*R7 so the setup can read the
            // same entry again.
            ctx.R0 = Loads.Word(ctx.R5 + 0xc);
            ctx.R6 = ctx.R7 << 0x1;
            ctx.R1 = ctx.R0 + ctx.R6;
            ctx.R0 = 0x4;
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            uint sub0_a = ctx.R0; uint sub0_r = sub0_a - 0x0;
            ctx.N = (int)sub0_r < 0; ctx.V = (int)((sub0_a ^ 0x0) & (sub0_a ^ sub0_r)) < 0;
            // Entries below 0 or above 0x28 (40) reach 0x020b6b1e, which jumps straight to the
            // index increment at 0x020b6c4c. Entries 0 through 40 go to 0x020b6b20. For example,
            // -1 gives N set and V clear and is skipped, 40 sets Z and is taken, and 41 leaves a
            // positive non-zero difference and is skipped.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6b1e, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b00, 2, true);
                uint sub1_a = ctx.R0; uint sub1_r = sub1_a - 0x28;
                ctx.N = (int)sub1_r < 0; ctx.Z = sub1_r == 0; ctx.V = (int)((sub1_a ^ 0x28) & (sub1_a ^ sub1_r)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6b20, true);
                    goto RESUME_L020b6b20;
                }
            }
            RESUME_L020b6b1e: // 0x020b6b1e
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b00, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c4c, true);
            goto RESUME_L020b6c4c;
            RESUME_L020b6b20: // 0x020b6b20
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b20, 4, true);
            // R0 = 4 - 0x30, that is 0xFFFFFFD4 (-44 signed), is passed to FUN_02026998. Its
            // result becomes the object pointer in R4.
            ctx.R0 = 0x4;
            uint sub2_a = ctx.R0; uint sub2_r = sub2_a - 0x30;
            ctx.N = (int)sub2_r < 0; ctx.Z = sub2_r == 0; ctx.C = sub2_a >= 0x30; ctx.V = (int)((sub2_a ^ 0x30) & (sub2_a ^ sub2_r)) < 0;
            ctx.R0 = sub2_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020b6b29;
            Recomp.PushActiveCall(0x020b6b28);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6b28)) return;
            RESUME_L020b6b28: // 0x020b6b28
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b20, 3, true);
            uint add8_a = ctx.R0; uint add8_r = add8_a + 0x0;
            ctx.N = (int)add8_r < 0; ctx.Z = add8_r == 0; ctx.C = add8_r < add8_a; ctx.V = (int)((add8_a ^ add8_r) & (0x0 ^ add8_r)) < 0;
            ctx.R4 = add8_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020b6b2f;
            Recomp.PushActiveCall(0x020b6b2e);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6b2e)) return;
            RESUME_L020b6b2e: // 0x020b6b2e
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b20, 6, true);
            // Writes 0x2c and 1 into the first two words of the block returned by
            // FUN_02026E04(R4). After the nested loop, the handler loop reads its stride and count
            // from these same two offsets of that function's later result.
            ctx.R1 = 0x2c;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1;
            Memory.Write32(ctx.R0 + 0x4, ctx.R1);
            // A zero R4 skips the field setup below and continues at 0x020b6b76.
            ctx.Z = ctx.R4 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6b76, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b20, 3, true) + CPUTiming.FetchCycles(0x020b6b40, 16, true) + CPUTiming.FetchCycles(0x020b6b60, 11, true);
                // Re-reads the same table entry into R3 for object field 0x28 (R6 is still 2*R7).
                // R6 is then cleared for the zero stores.
                ctx.R0 = Loads.Word(ctx.R5 + 0xc);
                ctx.R1 = ctx.R0 + ctx.R6;
                ctx.R0 = 0x4;
                ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R6 = 0x0;
                ctx.R1 = 0x1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b6c6c);
                ctx.R0 = 0x0210b908;
                Memory.Write32(ctx.R4 + 0x4, ctx.R6);
                Memory.Write32(ctx.R4, ctx.R0);
                // R2 = R7*8 + 0x200 (1 << 9). Field 0x10 gets [SP] + R2*64 and field 0xc gets
                // [SP+0x14] + R2*2. For R7 = 1, R2 = 520, giving offsets 33,280 (0x8200) and 1,040
                // (0x410); for R7 = 0 they are 0x8000 and 0x400.
                ctx.R0 = ctx.R7 << 0x3;
                ctx.R1 = ctx.R1 << 0x9;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R2 << 0x6;
                ctx.R0 = ctx.R0 + ctx.R1;
                Memory.Write32(ctx.R4 + 0x10, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 0x14);
                ctx.R1 = ctx.R2 << 0x1;
                ctx.R0 = ctx.R0 + ctx.R1;
                Memory.Write32(ctx.R4 + 0xc, ctx.R0);
                // Field 0x24 points at the work area and 0x28 holds the table entry. Fields 0x1c
                // and 0x20 hold the inner and outer counts 8 and 7. The halfword at 0x18 is 1, and
                // its low four bits are later copied into halfwords. Fields 4 and 8 are zero.
                ctx.R0 = ctx.R13 + 0xa4;
                Memory.Write32(ctx.R4 + 0x24, ctx.R0);
                Memory.Write32(ctx.R4 + 0x28, ctx.R3);
                ctx.R0 = 0x8;
                Memory.Write32(ctx.R4 + 0x1c, ctx.R0);
                ctx.R0 = 0x7;
                Memory.Write32(ctx.R4 + 0x20, ctx.R0);
                ctx.R0 = 0x1;
                Memory.Write16(ctx.R4 + 0x18, (ushort)ctx.R0);
                Memory.Write32(ctx.R4 + 0x8, ctx.R6);
            }
            RESUME_L020b6b76: // 0x020b6b76
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b60, 5, true) + CPUTiming.FetchCycles(0x020b6b80, 6, true);
            // Second argument for FUN_0202E128: (field 0x1c << 6) * field 0x20 * field 0x28 +
            // 0x30. With counts 8 and 7 that is 512 * 7 = 3,584 per unit of the entry, so an entry
            // of 2 gives 7,168 + 48 = 7,216, and an entry of 0 gives 48.
            ctx.R3 = Loads.Word(ctx.R4 + 0x1c);
            ctx.R2 = Loads.Word(ctx.R4 + 0x28);
            ctx.R1 = Loads.Word(ctx.R4 + 0x20);
            ctx.R3 = ctx.R3 << 0x6;
            ctx.R3 = ctx.R1 * ctx.R3;
            ctx.R1 = ctx.R2;
            ctx.R1 = ctx.R3 * ctx.R1;
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            uint add9_a = ctx.R1; uint add9_r = add9_a + 0x30;
            ctx.N = (int)add9_r < 0; ctx.Z = add9_r == 0; ctx.C = add9_r < add9_a; ctx.V = (int)((add9_a ^ add9_r) & (0x30 ^ add9_r)) < 0;
            ctx.R1 = add9_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e128, true);
            ctx.R14 = 0x020b6b8d;
            Recomp.PushActiveCall(0x020b6b8c);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6b8c)) return;
            RESUME_L020b6b8c: // 0x020b6b8c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6b80, 10, true) + CPUTiming.FetchCycles(0x020b6ba0, 3, true);
            // Stores the addresses of object fields 0x10, 0xc and 0x20 at [SP+0x18], [SP+0x1c] and
            // [SP+0x20]. Each slot is first written with R4 and then overwritten, so only the
            // field address remains. The row end updates the fields through these slots.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            ctx.R0 = ctx.R0 + 0x10;
            Memory.Write32(ctx.R13 + 0x18, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
            ctx.R0 = ctx.R0 + 0xc;
            Memory.Write32(ctx.R13 + 0x1c, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 0x20, ctx.R0);
            ctx.R0 = ctx.R0 + 0x20;
            Memory.Write32(ctx.R13 + 0x20, ctx.R0);
            // Enters the outer loop at its test, so an outer count of 0 in field 0x20 runs no
            // rows.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c1a, true);
            goto RESUME_L020b6c1a;
            RESUME_L020b6ba6: // 0x020b6ba6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ba0, 5, true); Recomp.NoteBlock(ctx, 0x020b6ba6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b6ba6);
            // Outer body: the inner cursor at [SP+0xc] starts from field 0x10 and R6 starts from
            // field 0xc as a halfword cursor. The inner count comes from field 0x1c and is stored
            // to [SP+0x10] at 0x020b6bf2.
            ctx.R0 = Loads.Word(ctx.R4 + 0x10);
            ctx.R6 = Loads.Word(ctx.R4 + 0xc);
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x1c);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6bf2, true);
            goto RESUME_L020b6bf2;
            RESUME_L020b6bb0: // 0x020b6bb0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ba0, 5, true); Recomp.NoteBlock(ctx, 0x020b6bb0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b6bb0);
            // Inner body: FUN_0202E19C receives field 0x24, the buffer at SP+0x24 and R2 = 0x40.
            // FUN_0200E468 then receives the buffer at SP+0x64 in R0, the first buffer in R1 and
            // 0x40 again.
            ctx.R0 = Loads.Word(ctx.R4 + 0x24);
            ctx.R1 = ctx.R13 + 0x24;
            uint mov8 = 0x40; ctx.N = (int)mov8 < 0; ctx.Z = mov8 == 0; ctx.R2 = mov8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e19c, true);
            ctx.R14 = 0x020b6bbb;
            Recomp.PushActiveCall(0x020b6bba);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6bba)) return;
            RESUME_L020b6bba: // 0x020b6bba
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6ba0, 3, true) + CPUTiming.FetchCycles(0x020b6bc0, 2, true);
            ctx.R0 = ctx.R13 + 0x64;
            ctx.R1 = ctx.R13 + 0x24;
            uint mov9 = 0x40; ctx.N = (int)mov9 < 0; ctx.Z = mov9 == 0; ctx.R2 = mov9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e468, true);
            ctx.R14 = 0x020b6bc5;
            Recomp.PushActiveCall(0x020b6bc4);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6bc4)) return;
            RESUME_L020b6bc4: // 0x020b6bc4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6bc0, 3, true);
            // FUN_020B6C88 receives the second buffer. A non-zero result skips both FUN_020B6CA8
            // and the halfword update and goes straight to the cursor advance.
            ctx.R0 = ctx.R13 + 0x64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c88, true);
            ctx.R14 = 0x020b6bcb;
            Recomp.PushActiveCall(0x020b6bca);
            Funcs.FUN_020B6C88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6bca)) return;
            RESUME_L020b6bca: // 0x020b6bca
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6bc0, 2, true);
            uint sub3_a = ctx.R0; uint sub3_r = sub3_a - 0x0;
            ctx.N = (int)sub3_r < 0; ctx.Z = sub3_r == 0; ctx.C = sub3_a >= 0x0; ctx.V = (int)((sub3_a ^ 0x0) & (sub3_a ^ sub3_r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6be6, true);
                goto RESUME_L020b6be6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6bc0, 4, true);
            // On a zero result, the second buffer and the current inner cursor from [SP+0xc] go to
            // FUN_020B6CA8.
            ctx.R1 = Loads.Word(ctx.R13 + 0xc);
            ctx.R0 = ctx.R13 + 0x64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6ca8, true);
            ctx.R14 = 0x020b6bd7;
            Recomp.PushActiveCall(0x020b6bd6);
            Funcs.FUN_020B6CA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6bd6)) return;
            RESUME_L020b6bd6: // 0x020b6bd6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6bc0, 5, true) + CPUTiming.FetchCycles(0x020b6be0, 3, true);
            // Replaces bits 12–15 of the halfword at R6 with the low four bits of object field
            // 0x18. The mask 0xffff0fff clears those bits, and << 28 then >> 16 moves bits 0–3 up
            // to 12–15. With field 0x18 = 1, both 0x0234 and 0xF234 become 0x1234.
            ctx.R1 = Loads.Halfword(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b6c70);
            ctx.R0 = 0xffff0fff;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x18);
            ctx.R1 = ctx.R1 << 0x1c;
            ctx.R1 = ctx.R1 >> 0x10;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R6, (ushort)ctx.R0);
            RESUME_L020b6be6: // 0x020b6be6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6be0, 6, true);
            // Advances the inner cursor by 0x40 and R6 by one halfword, then decrements the count
            // from [SP+0x10] and falls into the store-and-test. Eight passes move the cursor 512
            // bytes and R6 16 bytes.
            ctx.R0 = Loads.Word(ctx.R13 + 0xc);
            ctx.R6 = ctx.R6 + 0x2;
            ctx.R0 = ctx.R0 + 0x40;
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);
            ctx.R0 = ctx.R0 - 0x1;
            RESUME_L020b6bf2: // 0x020b6bf2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6be0, 4, true);
            // Stores the count and re-reads it before testing. A non-zero count runs the inner
            // body again, and zero ends the row.
            Memory.Write32(ctx.R13 + 0x10, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);
            uint sub4_a = ctx.R0; uint sub4_r = sub4_a - 0x0;
            ctx.Z = sub4_r == 0; ctx.C = sub4_a >= 0x0; ctx.V = (int)((sub4_a ^ 0x0) & (sub4_a ^ sub4_r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6bb0, true);
                goto RESUME_L020b6bb0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6be0, 3, true) + CPUTiming.FetchCycles(0x020b6c00, 13, true);
            // Row end, through the slots at [SP+0x18..0x20]: field 0x10 grows by 2 << 10 = 0x800
            // (2,048), field 0xc grows by 0x40 (32 halfwords), and field 0x20 drops by one. The
            // next row therefore starts 2,048 bytes past the previous row start, not where the
            // inner cursor stopped.
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 0x2;
            ctx.R0 = ctx.R0 << 0xa;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 0x18);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x1c);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + 0x40;
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 - 0x1;
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            Memory.Write32(ctx.R0, ctx.R1);
            RESUME_L020b6c1a: // 0x020b6c1a
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c00, 3, true);
            // Outer test: rows repeat while field 0x20 is non-zero, so the 7 set above gives seven
            // rows of eight inner passes each.
            ctx.R0 = Loads.Word(ctx.R4 + 0x20);
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6ba6, true);
                goto RESUME_L020b6ba6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c20, 3, true);
            uint add10_a = ctx.R4; uint add10_r = add10_a + 0x0;
            ctx.N = (int)add10_r < 0; ctx.Z = add10_r == 0; ctx.C = add10_r < add10_a; ctx.V = (int)((add10_a ^ add10_r) & (0x0 ^ add10_r)) < 0;
            ctx.R0 = add10_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
            ctx.R14 = 0x020b6c27;
            Recomp.PushActiveCall(0x020b6c26);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6c26)) return;
            RESUME_L020b6c26: // 0x020b6c26
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c20, 5, true);
            // From the block returned by FUN_02026E04(R4), word 0 becomes the stride at [SP+8] and
            // word 4 the count in R6. [SP+4] is a cursor starting at R4. A count of 0 makes no
            // handler calls.
            ctx.R1 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R1);
            ctx.R6 = Loads.Word(ctx.R0 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c42, true);
            goto RESUME_L020b6c42;
            RESUME_L020b6c30: // 0x020b6c30
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c20, 4, true); Recomp.NoteBlock(ctx, 0x020b6c30);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020b6c30);
            // Indirect call: the cursor is passed in R0, and the handler address is the word found
            // at the address held in the cursor's first word. LookupFunc maps that address to a
            // callable, and bit 0 of the address selects Thumb timing in JumpCycles. No
            // PushActiveCall is made here, but the unwinding check is the same.
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1);
            uint jump0_020b6c38 = ctx.R1;
            ctx.R14 = 0x020b6c39;
            Scheduler.Cycles += CPUTiming.JumpCycles(jump0_020b6c38, (jump0_020b6c38 & 0x1) != 0);
            ctx.R14 = 0x020b6c39;
            Recomp.LookupFunc(jump0_020b6c38).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6c38)) return;
            RESUME_L020b6c38: // 0x020b6c38
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c20, 4, true) + CPUTiming.FetchCycles(0x020b6c40, 1, true);
            // Moves the cursor forward by the stride and counts R6 down. For example, stride 0x2c
            // with count 3 calls handlers for R4, R4+44 and R4+88.
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R6 = ctx.R6 - 0x1;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            RESUME_L020b6c42: // 0x020b6c42
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c40, 2, true);
            uint sub5_a = ctx.R6; uint sub5_r = sub5_a - 0x0;
            ctx.N = (int)sub5_r < 0; ctx.Z = sub5_r == 0; ctx.C = sub5_a >= 0x0; ctx.V = (int)((sub5_a ^ 0x0) & (sub5_a ^ sub5_r)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c30, true);
                goto RESUME_L020b6c30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c40, 3, true);
            // After the handlers, R4 is passed to FUN_02026CE8 before the next table entry.
            uint add11_a = ctx.R4; uint add11_r = add11_a + 0x0;
            ctx.N = (int)add11_r < 0; ctx.Z = add11_r == 0; ctx.C = add11_r < add11_a; ctx.V = (int)((add11_a ^ add11_r) & (0x0 ^ add11_r)) < 0;
            ctx.R0 = add11_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
            ctx.R14 = 0x020b6c4d;
            Recomp.PushActiveCall(0x020b6c4c);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6c4c)) return;
            RESUME_L020b6c4c: // 0x020b6c4c
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c40, 3, true);
            // Signed test of R7 - 4: N == V means R7 >= 4, which ends the walk after indices 0, 1,
            // 2 and 3. Otherwise control returns to the loop head at 0x020b6b0c.
            ctx.R7 = ctx.R7 + 0x1;
            uint sub6_a = ctx.R7; uint sub6_r = sub6_a - 0x4;
            ctx.N = (int)sub6_r < 0; ctx.Z = sub6_r == 0; ctx.C = sub6_a >= 0x4; ctx.V = (int)((sub6_a ^ 0x4) & (sub6_a ^ sub6_r)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6c54, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c40, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b6b0c, true);
                goto RESUME_L020b6b0c;
            }
            RESUME_L020b6c54: // 0x020b6c54
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020b6c40, 3, true);
            // After all four entries, the work area at SP+0xa4 goes to FUN_0202E040, the same area
            // FUN_0202DFB8 and FUN_0202D894 received before the walk.
            ctx.R0 = ctx.R13 + 0xa4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040, true);
            ctx.R14 = 0x020b6c5b;
            Recomp.PushActiveCall(0x020b6c5a);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020b6c5a)) return;
            RESUME_L020b6c5a: // 0x020b6c5a
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020b6c40, 2, true);
            // Releases the 0x144 bytes of locals and pops R4–R7 plus the return address from the
            // five words pushed at entry, giving the caller back its registers.
            ctx.R13 = ctx.R13 + 0x144;
            uint set1_SP = ctx.R13; uint addr1_SP = set1_SP;
            ctx.R4 = Memory.Read32(addr1_SP + 0);
            ctx.R5 = Memory.Read32(addr1_SP + 4);
            ctx.R6 = Memory.Read32(addr1_SP + 8);
            ctx.R7 = Memory.Read32(addr1_SP + 12);
            uint ret1_PC = Memory.Read32(addr1_SP + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1_SP, 5, false);
            ctx.R13 = set1_SP + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret1_PC, (ret1_PC & 0x1) != 0);
            // A popped address equal to the entry return address, ignoring bit 0, is a plain
            // return. Otherwise a listed label address re-enters this routine at that label.
            if ((ret1_PC & 0xFFFFFFFE) != PROLOGUE_RESUME) {
                uint target1_PC = ret1_PC & 0xFFFFFFFE;
                switch (target1_PC) {
                    case 0x020b6ac6: goto RESUME_L020b6ac6;
                    case 0x020b6ade: goto RESUME_L020b6ade;
                    case 0x020b6b0c: goto RESUME_L020b6b0c;
                    case 0x020b6b1e: goto RESUME_L020b6b1e;
                    case 0x020b6b20: goto RESUME_L020b6b20;
                    case 0x020b6b76: goto RESUME_L020b6b76;
                    case 0x020b6ba6: goto RESUME_L020b6ba6;
                    case 0x020b6bb0: goto RESUME_L020b6bb0;
                    case 0x020b6be6: goto RESUME_L020b6be6;
                    case 0x020b6bf2: goto RESUME_L020b6bf2;
                    case 0x020b6c1a: goto RESUME_L020b6c1a;
                    case 0x020b6c30: goto RESUME_L020b6c30;
                    case 0x020b6c38: goto RESUME_L020b6c38;
                    case 0x020b6c42: goto RESUME_L020b6c42;
                    case 0x020b6c4c: goto RESUME_L020b6c4c;
                    case 0x020b6c54: goto RESUME_L020b6c54;
                }
                // Unsigned subtraction makes this a single range test. Any other address from
                // 0x020b6a8e through 0x020b6c73 raises JumpError, while lower addresses wrap to
                // large values and fall outside.
                if ((ret1_PC & 0xFFFFFFFE) - 0x020b6a8e < 0x1e6) throw Recomp.JumpError("FUN_020B6A8C", 0x020b6c5c, ret1_PC);
                uint lr1 = ctx.R14;
                // Addresses outside the routine are run through IndirectJump, after which TailJump
                // receives the current R14 and PROLOGUE_RESUME.
                Recomp.IndirectJump(ctx, ret1_PC);
                Recomp.TailJump(ctx, lr1, PROLOGUE_RESUME);
            }
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the popped return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret1_PC & 0x1) << 0x5, 0xff);
        }
    }
}
