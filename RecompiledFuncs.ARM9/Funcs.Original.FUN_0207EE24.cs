/*
 * Runs one ARM9 Thumb routine as C#, mirroring each guest register in ctx and charging guest
 * cycles to Scheduler.Cycles as it goes. It pushes R3–R7 and LR, reserves 24 bytes of locals, and
 * reads and writes a state block whose address is the constant loaded into R4. Depending on the
 * argument in R0 and on a byte found through two table lookups, it takes one of three paths. Each
 * path that runs to its end stores 1 or 3 at offset 60 of that block, then pops the saved
 * registers and returns. Every guest call is wrapped so that an unwinding scheduler can leave
 * mid-routine and later re-enter at the label just after that call.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes its input in ctx.R0 and leaves R3–R7 as the caller had them. The guest stack
        /// pointer is restored on exit. R0–R2 and the flags come back in whatever state the last
        /// callee or step left them.
        /// </summary>
        public static void FUN_0207EE24(RecompContext ctx)
        {
            NoteEntry(0x207ee24);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // popped PC against it to tell an ordinary return from a jump elsewhere.
            uint resumeMask = ctx.R14 & ~1u;
            // When the scheduler holds a pending resume for this routine, jump straight to the
            // matching label and skip the prologue. The list names every label that follows a
            // guest call, plus the block starts inside the routine.
            if (HasPendingResume) {
                if (TakePendingResume(0x207ee3a)) goto L0x207ee3a;
                if (TakePendingResume(0x207ee4a)) goto L0x207ee4a;
                if (TakePendingResume(0x207ee5e)) goto L0x207ee5e;
                if (TakePendingResume(0x207ee64)) goto L0x207ee64;
                if (TakePendingResume(0x207ee6c)) goto L0x207ee6c;
                if (TakePendingResume(0x207ee72)) goto L0x207ee72;
                if (TakePendingResume(0x207ee7a)) goto L0x207ee7a;
                if (TakePendingResume(0x207ee80)) goto L0x207ee80;
                if (TakePendingResume(0x207ee88)) goto L0x207ee88;
                if (TakePendingResume(0x207eea4)) goto L0x207eea4;
                if (TakePendingResume(0x207eeb4)) goto L0x207eeb4;
                if (TakePendingResume(0x207eebe)) goto L0x207eebe;
                if (TakePendingResume(0x207eec0)) goto L0x207eec0;
                if (TakePendingResume(0x207eed0)) goto L0x207eed0;
                if (TakePendingResume(0x207eeda)) goto L0x207eeda;
                if (TakePendingResume(0x207eee8)) goto L0x207eee8;
                if (TakePendingResume(0x207eeec)) goto L0x207eeec;
                if (TakePendingResume(0x207ef04)) goto L0x207ef04;
                if (TakePendingResume(0x207ef12)) goto L0x207ef12;
                if (TakePendingResume(0x207ef14)) goto L0x207ef14;
                if (TakePendingResume(0x207ef18)) goto L0x207ef18;
                if (TakePendingResume(0x207ef20)) goto L0x207ef20;
                if (TakePendingResume(0x207ef36)) goto L0x207ef36;
                if (TakePendingResume(0x207ef38)) goto L0x207ef38;
                if (TakePendingResume(0x207ef3e)) goto L0x207ef3e;
                if (TakePendingResume(0x207ef56)) goto L0x207ef56;
                if (TakePendingResume(0x207ef58)) goto L0x207ef58;
                if (TakePendingResume(0x207ef5e)) goto L0x207ef5e;
                if (TakePendingResume(0x207ef64)) goto L0x207ef64;
                if (TakePendingResume(0x207ef66)) goto L0x207ef66;
                if (TakePendingResume(0x207ef6e)) goto L0x207ef6e;
                if (TakePendingResume(0x207ef7a)) goto L0x207ef7a;
                if (TakePendingResume(0x207ef84)) goto L0x207ef84;
                if (TakePendingResume(0x207ef8c)) goto L0x207ef8c;
                if (TakePendingResume(0x207ef94)) goto L0x207ef94;
                if (TakePendingResume(0x207ef9c)) goto L0x207ef9c;
                if (TakePendingResume(0x207efa0)) goto L0x207efa0;
                if (TakePendingResume(0x207efa8)) goto L0x207efa8;
                if (TakePendingResume(0x207efaa)) goto L0x207efaa;
                if (TakePendingResume(0x207efba)) goto L0x207efba;
                if (TakePendingResume(0x207efbe)) goto L0x207efbe;
                if (TakePendingResume(0x207efd0)) goto L0x207efd0;
                if (TakePendingResume(0x207efd8)) goto L0x207efd8;
                if (TakePendingResume(0x207efda)) goto L0x207efda;
                if (TakePendingResume(0x207efe2)) goto L0x207efe2;
                if (TakePendingResume(0x207efe6)) goto L0x207efe6;
            }
            // Charges fetch time for this block, records the block, and lets due scheduler events
            // run before any guest state is touched.
            Scheduler.Cycles += FetchCycles(0x207ee20, 9, true);
            NoteBlock(ctx, 0x207ee24);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x207ee24);
            }
            // Builds the frame the guest push would: six words from SP-24 upward, in the order R3,
            // R4, R5, R6, R7, LR. The epilogue pops them back in the same order.
            uint callerSp = ctx.R13;
            uint frameBase = callerSp - 24;
            Write32(frameBase, ctx.R3);
            Write32(frameBase + 4, ctx.R4);
            Write32(frameBase + 8, ctx.R5);
            Write32(frameBase + 12, ctx.R6);
            Write32(frameBase + 16, ctx.R7);
            Write32(frameBase + 20, ctx.R14);
            // A six-word sequential store costs less than six separate ones, so the saving is
            // taken back off the cycle count.
            Scheduler.Cycles -= SequentialSaving(frameBase, 6, true);
            // SP drops twice by 24: once for the pushed registers, once for a 24-byte local area.
            // Callees receive SP and SP+8 as pointers into that local area.
            ctx.R13 = callerSp - 24;
            ctx.R13 = ctx.R13 - 24;
            // Loading a constant from a literal word costs a memory read, charged here. Each later
            // ReadWordCycles line does the same for its own constant.
            Scheduler.Cycles += ReadWordCycles(0x207efec);
            ctx.R4 = 
                35276784u;
            // R5 holds the caller's argument until it is written into a record at the store after
            // FUN_0205CEA8(0, 66).
            ctx.R5 = ctx.R0;
            // The word at offset 48 of the state block is copied to offset 32. Later steps read
            // offset 32 as the index into the word table at 35276936.
            ctx.R2 = Word(ctx.R4 + (1u * 
                48));
            ctx.R6 = 0u;
            Write32((ctx.R4 + 32u), ctx.R2);
            // An argument of 7 jumps directly to the byte test. An argument of 13 falls through to
            // it. Any other value skips the test, so R6 stays 0.
            uint temp250 = (ctx.R5 - 7u);
            ctx.Z = (temp250 == 0u);
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ee3a, true);
                goto L0x207ee3a;
            }
            Scheduler.Cycles += FetchCycles(0x207ee20, 2, true);
            // Reached only when the argument is not 7. Equality with 13 falls into the byte test
            // below.
            uint temp271 = (ctx.R5 - 13u);
            ctx.Z = temp271 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ee4a, true);
                goto L0x207ee4a;
            }
        // @0x0207ee3a
        L0x207ee3a:
            Scheduler.Cycles += FetchCycles(0x207ee20, 3, true);
            Scheduler.Cycles += FetchCycles(0x207ee40, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x207eff0);
            ctx.R0 = 
                35276936u;
            // Shifting the index left by 2 turns it into a byte offset into a table of 32-bit
            // words. For example, index 3 reads the word at 35276936 + 12.
            ctx.R1 = 
                (ctx.R2 << (2 & 31));
            ctx.R1 = Word(ctx.R0 + (1u * 
                ctx.R1));
            Scheduler.Cycles += ReadWordCycles(0x207eff4);
            ctx.R0 = 
                34536108u;
            // Uses the table word as a byte offset into a second table. A zero byte sets R6 to 1,
            // which later sends control to the short path at efda.
            ctx.R0 = Memory.Read8(ctx.R0 + (1u * 
                ctx.R1));
            uint temp268 = ctx.R0;
            ctx.Z = temp268 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ee4a, true);
                goto L0x207ee4a;
            }
            Scheduler.Cycles += FetchCycles(0x207ee40, 1, true);
            ctx.R6 = 1u;
        // @0x0207ee4a
        L0x207ee4a:
            Scheduler.Cycles += FetchCycles(0x207ee40, 10, true);
            // Repeats the same table lookup without the byte test, then forms the record address
            // 35265420 + value * 598. For a table value of 2, that is 35265420 + 1196.
            ctx.R3 = 
                (ctx.R2 << (2 & 31));
            Scheduler.Cycles += ReadWordCycles(0x207eff0);
            ctx.R2 = 
                35276936u;
            Scheduler.Cycles += ReadWordCycles(0x207eff8);
            ctx.R1 = 
                35265420u;
            ctx.R3 = Word(ctx.R2 + (1u * 
                ctx.R3));
            Scheduler.Cycles += ReadWordCycles(0x207effc);
            ctx.R2 = 
                598u;
            // FUN_02025A28 is called with 13 in R0 and the record address in R1. R2 still holds
            // the product value * 598.
            ctx.R0 = 
                13u;
            uint temp273 = 
                (ctx.R3 * ctx.R2);
            ctx.R2 = temp273;
            uint temp255 = ctx.R1;
            uint temp252 = ctx.R2;
            uint temp251 = temp255 + temp252;
            ctx.N = (int)(temp251) < 0;
            ctx.Z = temp251 == 0;
            ctx.C = temp251 < temp255;
            ctx.V = (int)((temp255 ^ temp251) & (temp252 ^ temp251)) < 0;
            ctx.R1 = temp251;
            Scheduler.Cycles += JumpCycles(0x2025a28, true);
            // The return address carries bit 0 set so that it reads as a Thumb address, as a guest
            // BL would leave it.
            ctx.R14 = 0x207ee5f;
            // Marks the call site while the callee runs. If the callee starts an unwind that this
            // routine cannot resume at the label below, the routine returns at once and its frame
            // stays on the guest stack. Every later call follows the same pattern.
            PushActiveCall(0x207ee5e);
            Funcs.FUN_02025A28(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ee5e)) {
                return;
            }
        // @0x0207ee5e
        L0x207ee5e:
            Scheduler.Cycles += FetchCycles(0x207ee40, 1, true);
            Scheduler.Cycles += FetchCycles(0x207ee60, 1, true);
            // R6 is 1 only when the argument was 7 or 13 and the looked-up byte was zero. That
            // case goes to efda, which calls FUN_0205CEA8(0, 249), stores 1 at offset 60 and
            // returns. Every other case continues at ee64.
            uint temp249 = ctx.R6;
            uint temp247 = 0u;
            uint temp246 = temp249 - temp247;
            ctx.Z = temp246 == 0;
            ctx.C = temp249 >= temp247;
            ctx.V = (int)((temp249 ^ temp247) & (temp249 ^ temp246)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ee64, true);
                goto L0x207ee64;
            }
            Scheduler.Cycles += FetchCycles(0x207ee60, 1, true);
            Scheduler.Cycles += JumpCycles(0x207efda, true);
            goto L0x207efda;
        // @0x0207ee64
        L0x207ee64:
            Scheduler.Cycles += FetchCycles(0x207ee60, 4, true);
            // R6 is cleared here and stays 0 through the setup path. It supplies the zero passed
            // in R0 and R2 below, and the zero written to offset 116 after FUN_0207B324.
            ctx.R0 = 0u;
            uint temp242 = 0u;
            ctx.N = (int)(temp242) < 0;
            ctx.Z = temp242 == 0;
            ctx.R6 = temp242;
            Scheduler.Cycles += JumpCycles(0x205d530, true);
            ctx.R14 = 0x207ee6d;
            PushActiveCall(0x207ee6c);
            Funcs.FUN_0205D530(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ee6c)) {
                return;
            }
        // @0x0207ee6c
        L0x207ee6c:
            Scheduler.Cycles += FetchCycles(0x207ee60, 3, true);
            uint temp241 = 0u;
            ctx.N = (int)(temp241) < 0;
            ctx.Z = temp241 == 0;
            ctx.R0 = temp241;
            Scheduler.Cycles += JumpCycles(0x207b43c, true);
            ctx.R14 = 0x207ee73;
            PushActiveCall(0x207ee72);
            Funcs.FUN_0207B43C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ee72)) {
                return;
            }
        // @0x0207ee72
        L0x207ee72:
            Scheduler.Cycles += FetchCycles(0x207ee60, 4, true);
            ctx.R0 = 0u;
            // FUN_0205CEA8 is called with R0 = 0. This routine passes it 245 here, 66 and 246
            // later on the main path, 247 on the R7 path and 249 on the short path.
            uint temp238 = 245u;
            ctx.N = (int)(temp238) < 0;
            ctx.Z = temp238 == 0;
            ctx.R1 = temp238;
            Scheduler.Cycles += JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207ee7b;
            PushActiveCall(0x207ee7a);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ee7a)) {
                return;
            }
        // @0x0207ee7a
        L0x207ee7a:
            Scheduler.Cycles += FetchCycles(0x207ee60, 2, true);
            // The result of FUN_0205CEA8(0, 245) is kept in R7. A non-zero result skips all setup
            // and goes to efa0, which stores status 1. R7 is tested again after FUN_0207B5B0.
            uint temp235 = ctx.R0;
            ctx.Z = temp235 == 0u;
            ctx.R7 = temp235;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ee80, true);
                goto L0x207ee80;
            }
            Scheduler.Cycles += FetchCycles(0x207ee60, 1, true);
            Scheduler.Cycles += JumpCycles(0x207efa0, true);
            goto L0x207efa0;
        // @0x0207ee80
        L0x207ee80:
            Scheduler.Cycles += FetchCycles(0x207ee80, 4, true);
            // Adding zero just copies R6, which is 0, into R0 as the first argument. The add also
            // updates C and V.
            uint temp232 = ctx.R6;
            uint temp230 = 0u;
            uint temp229 = temp232 + temp230;
            ctx.C = temp229 < temp232;
            ctx.V = (int)((temp232 ^ temp229) & (temp230 ^ temp229)) < 0;
            ctx.R0 = temp229;
            uint temp227 = 66u;
            ctx.N = (int)(temp227) < 0;
            ctx.Z = temp227 == 0;
            ctx.R1 = temp227;
            Scheduler.Cycles += JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207ee89;
            PushActiveCall(0x207ee88);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ee88)) {
                return;
            }
        // @0x0207ee88
        L0x207ee88:
            Scheduler.Cycles += FetchCycles(0x207ee80, 12, true);
            Scheduler.Cycles += FetchCycles(0x207eea0, 2, true);
            // Looks up the same index again, using the copy saved at offset 32, to find the
            // record's offset.
            ctx.R0 = Word(ctx.R4 + (1u * 
                32));
            ctx.R1 = 
                (ctx.R0 << (2 & 31));
            Scheduler.Cycles += ReadWordCycles(0x207eff0);
            ctx.R0 = 
                35276936u;
            ctx.R1 = Word(ctx.R0 + (1u * 
                ctx.R1));
            Scheduler.Cycles += ReadWordCycles(0x207effc);
            ctx.R0 = 
                598u;
            ctx.R2 = ctx.R1;
            uint temp226 = 
                (ctx.R0 * ctx.R2);
            ctx.R2 = temp226;
            Scheduler.Cycles += ReadWordCycles(0x207f000);
            // 35265447 is 27 more than the record base 35265420. The low byte of the caller's
            // argument therefore lands at offset 27 of the record, the byte later passed to
            // FUN_0205AA14.
            ctx.R0 = 
                35265447u;
            // R1 is set to 1 before the byte store because it is the second argument to
            // FUN_02024700(8, 1, 0). The store itself uses only R0, R2 and R5.
            ctx.R1 = 
                1u;
            Memory.Write8(ctx.R0 + (1u * 
                ctx.R2), 
                (byte)ctx.R5);
            ctx.R0 = 
                8u;
            uint temp222 = ctx.R6;
            uint temp220 = 0u;
            uint temp219 = temp222 + temp220;
            ctx.N = (int)(temp219) < 0;
            ctx.Z = temp219 == 0;
            ctx.C = temp219 < temp222;
            ctx.V = (int)((temp222 ^ temp219) & (temp220 ^ temp219)) < 0;
            ctx.R2 = temp219;
            Scheduler.Cycles += JumpCycles(0x2024700, true);
            ctx.R14 = 0x207eea5;
            PushActiveCall(0x207eea4);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eea4)) {
                return;
            }
        // @0x0207eea4
        L0x207eea4:
            Scheduler.Cycles += FetchCycles(0x207eea0, 8, true);
            // R5 is overwritten with the table value, so the argument is no longer needed after
            // this point. The value is used at eec0 to rebuild the record address.
            ctx.R0 = Word(ctx.R4 + (1u * 
                32));
            uint temp217 = 
                (ctx.R0 << (2 & 31));
            ctx.N = (int)(temp217) < 0;
            ctx.Z = temp217 == 0;
            // For a left shift by 2, the carry receives bit 30 of the unshifted value, because
            // that is the last bit shifted out.
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R1 = temp217;
            Scheduler.Cycles += ReadWordCycles(0x207eff0);
            ctx.R0 = 
                35276936u;
            ctx.R5 = Word(ctx.R0 + (1u * 
                ctx.R1));
            // Passes the word at offset 116 of the state block, and the local area at SP, to
            // FUN_0205A8EC.
            ctx.R0 = Word(ctx.R4 + (1u * 
                116));
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += JumpCycles(0x205a8ec, true);
            ctx.R14 = 0x207eeb5;
            PushActiveCall(0x207eeb4);
            Funcs.FUN_0205A8EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eeb4)) {
                return;
            }
        // @0x0207eeb4
        L0x207eeb4:
            Scheduler.Cycles += FetchCycles(0x207eea0, 3, true);
            // A non-zero word at offset 116 is handed to FUN_0207B324 and then cleared. A zero
            // word skips both steps.
            ctx.R0 = Word(ctx.R4 + (1u * 
                116));
            uint temp216 = ctx.R0;
            uint temp214 = 0u;
            uint temp213 = temp216 - temp214;
            ctx.N = (int)(temp213) < 0;
            ctx.Z = temp213 == 0;
            ctx.C = temp216 >= temp214;
            ctx.V = (int)((temp216 ^ temp214) & (temp216 ^ temp213)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207eec0, true);
                goto L0x207eec0;
            }
            Scheduler.Cycles += FetchCycles(0x207eea0, 2, true);
            Scheduler.Cycles += JumpCycles(0x207b324, true);
            ctx.R14 = 0x207eebf;
            PushActiveCall(0x207eebe);
            Funcs.FUN_0207B324(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eebe)) {
                return;
            }
        // @0x0207eebe
        L0x207eebe:
            Scheduler.Cycles += FetchCycles(0x207eea0, 1, true);
            // R6 is still 0 from the assignment after the R6 test, so this clears offset 116.
            Write32((ctx.R4 + 116u), ctx.R6);
        // @0x0207eec0
        L0x207eec0:
            Scheduler.Cycles += FetchCycles(0x207eec0, 8, true);
            Scheduler.Cycles += ReadWordCycles(0x207effc);
            ctx.R0 = 
                598u;
            Scheduler.Cycles += ReadWordCycles(0x207eff8);
            ctx.R1 = 
                35265420u;
            // R6 becomes the record address again, 35265420 + R5 * 598. It stays there through the
            // five-entry loop and the calls after it.
            uint temp212 = 
                (ctx.R5 * ctx.R0);
            ctx.R0 = temp212;
            uint temp209 = ctx.R1;
            uint temp210 = ctx.R0;
            uint temp207 = temp209 + temp210;
            ctx.N = (int)(temp207) < 0;
            ctx.Z = temp207 == 0;
            ctx.C = temp207 < temp209;
            ctx.V = (int)((temp209 ^ temp207) & (temp210 ^ temp207)) < 0;
            ctx.R6 = temp207;
            // Calls FUN_0203C8C0 with the local area at SP+8 and the halfword at offset 20 of the
            // record.
            ctx.R1 = Halfword(ctx.R6 + (1u * 
                20));
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += JumpCycles(0x203c8c0, true);
            ctx.R14 = 0x207eed1;
            PushActiveCall(0x207eed0);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eed0)) {
                return;
            }
        // @0x0207eed0
        L0x207eed0:
            Scheduler.Cycles += FetchCycles(0x207eec0, 5, true);
            // R5 is cleared before the call because it supplies the zero passed as R3 to
            // FUN_0205AA14.
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint temp204 = 0u;
            ctx.N = (int)(temp204) < 0;
            ctx.Z = temp204 == 0;
            ctx.R5 = temp204;
            Scheduler.Cycles += JumpCycles(0x207b34c, true);
            ctx.R14 = 0x207eedb;
            PushActiveCall(0x207eeda);
            Funcs.FUN_0207B34C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eeda)) {
                return;
            }
        // @0x0207eeda
        L0x207eeda:
            Scheduler.Cycles += FetchCycles(0x207eec0, 2, true);
            // A zero result from FUN_0207B34C(0, 0) skips FUN_0205AA14, so the zero itself is what
            // lands at offset 116.
            uint temp201 = ctx.R0;
            ctx.Z = temp201 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207eee8, true);
                goto L0x207eee8;
            }
            Scheduler.Cycles += FetchCycles(0x207eec0, 1, true);
            Scheduler.Cycles += FetchCycles(0x207eee0, 4, true);
            // Calls FUN_0205AA14 with the earlier result in R0, the record's halfword at 20 in R1,
            // its byte at 27 in R2 and zero in R3.
            ctx.R1 = Halfword(ctx.R6 + (1u * 
                20));
            ctx.R2 = Memory.Read8((ctx.R6 + 27u));
            uint temp195 = ctx.R5;
            uint temp193 = 0u;
            uint temp192 = temp195 + temp193;
            ctx.N = (int)(temp192) < 0;
            ctx.Z = temp192 == 0;
            ctx.C = temp192 < temp195;
            ctx.V = (int)((temp195 ^ temp192) & (temp193 ^ temp192)) < 0;
            ctx.R3 = temp192;
            Scheduler.Cycles += JumpCycles(0x205aa14, true);
            ctx.R14 = 0x207eee9;
            PushActiveCall(0x207eee8);
            Funcs.FUN_0205AA14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207eee8)) {
                return;
            }
        // @0x0207eee8
        L0x207eee8:
            Scheduler.Cycles += FetchCycles(0x207eee0, 2, true);
            // Stores either FUN_0205AA14's result or the zero from FUN_0207B34C at offset 116.
            // Everything that follows reads that word back.
            Write32((ctx.R4 + 116u), ctx.R0);
            // R5 is the loop counter for the five-entry loop that starts at eeec.
            ctx.R5 = 0u;
        // @0x0207eeec
        L0x207eeec:
            Scheduler.Cycles += FetchCycles(0x207eee0, 10, true);
            Scheduler.Cycles += FetchCycles(0x207ef00, 2, true);
            // The loop head is a block start, so scheduler events get a chance to run on each of
            // the five passes.
            NoteBlock(ctx, 0x207eeec);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x207eeec);
            }
            ctx.R0 = 20u;
            // Each entry is 20 bytes wide, starting at record offset 100. Entry i uses the
            // halfword at record + 100 + 20i and the byte at record + 107 + 20i; entry 4 reads
            // offsets 180 and 187.
            uint temp191 = 
                (ctx.R5 * ctx.R0);
            ctx.R0 = temp191;
            ctx.R3 = ctx.R6 + ctx.R0;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 + 100;
            ctx.R3 = ctx.R3 + 107;
            ctx.R2 = Halfword(ctx.R2);
            ctx.R3 = Memory.Read8(ctx.R3);
            // Calls FUN_0207AEB4 with the record address, the entry index, the entry's halfword
            // and the entry's byte.
            ctx.R0 = ctx.R6;
            uint temp186 = ctx.R5;
            uint temp184 = 0u;
            uint temp183 = temp186 + temp184;
            ctx.N = (int)(temp183) < 0;
            ctx.Z = temp183 == 0;
            ctx.C = temp183 < temp186;
            ctx.V = (int)((temp186 ^ temp183) & (temp184 ^ temp183)) < 0;
            ctx.R1 = temp183;
            Scheduler.Cycles += JumpCycles(0x207aeb4, true);
            ctx.R14 = 0x207ef05;
            PushActiveCall(0x207ef04);
            Funcs.FUN_0207AEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef04)) {
                return;
            }
        // @0x0207ef04
        L0x207ef04:
            Scheduler.Cycles += FetchCycles(0x207ef00, 3, true);
            // A signed compare against 5 (N != V) repeats the loop while the counter is below 5.
            // The loop runs exactly five times, for indices 0 to 4.
            ctx.R5 = ctx.R5 + 1u;
            uint temp180 = ctx.R5;
            uint temp178 = 5u;
            uint temp177 = temp180 - temp178;
            ctx.N = (int)(temp177) < 0;
            ctx.C = temp180 >= temp178;
            ctx.V = (int)((temp180 ^ temp178) & (temp180 ^ temp177)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x207eeec, true);
                goto L0x207eeec;
            }
            Scheduler.Cycles += FetchCycles(0x207ef00, 4, true);
            // Calls FUN_0207B2D0 with the word at offset 116 and a zero.
            ctx.R0 = Word(ctx.R4 + (1u * 
                116));
            uint temp174 = 0u;
            ctx.N = (int)(temp174) < 0;
            ctx.Z = temp174 == 0;
            ctx.R1 = temp174;
            Scheduler.Cycles += JumpCycles(0x207b2d0, true);
            ctx.R14 = 0x207ef13;
            PushActiveCall(0x207ef12);
            Funcs.FUN_0207B2D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef12)) {
                return;
            }
        // @0x0207ef12
        L0x207ef12:
            Scheduler.Cycles += FetchCycles(0x207ef00, 1, true);
            Scheduler.Cycles += JumpCycles(0x207ef18, true);
            goto L0x207ef18;
        // @0x0207ef14
        L0x207ef14:
            Scheduler.Cycles += FetchCycles(0x207ef00, 2, true);
            // Retry point, reached when some list node failed its check. FUN_020249A8 is called,
            // then the whole list is walked again from its head. This repeats until a full walk
            // passes.
            NoteBlock(ctx, 0x207ef14);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x207ef14);
            }
            Scheduler.Cycles += JumpCycles(0x20249a8, true);
            ctx.R14 = 0x207ef19;
            PushActiveCall(0x207ef18);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef18)) {
                return;
            }
        // @0x0207ef18
        L0x207ef18:
            Scheduler.Cycles += FetchCycles(0x207ef00, 4, true);
            // Starts a walk over a chain of nodes. The head is the word at offset 40 of the object
            // stored at offset 116. R1 = 1 means "all nodes passed so far", and R2 keeps the
            // object for the call at ef6e.
            ctx.R2 = Word(ctx.R4 + (1u * 
                116));
            ctx.R1 = 
                1u;
            ctx.R0 = Word(ctx.R2 + (1u * 
                40));
            Scheduler.Cycles += JumpCycles(0x207ef66, true);
            goto L0x207ef66;
        // @0x0207ef20
        L0x207ef20:
            Scheduler.Cycles += FetchCycles(0x207ef20, 5, true);
            NoteBlock(ctx, 0x207ef20);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x207ef20);
            }
            // Checks a node's pointer at offset 28. R6 ends as 1 when that pointer is null or its
            // signed byte at offset 2 is non-zero. R6 ends as 0 only when the pointer is set and
            // that byte is zero.
            ctx.R5 = Word(ctx.R0 + (1u * 
                28));
            ctx.R1 = 
                0u;
            ctx.R6 = 
                1u;
            uint temp171 = ctx.R5;
            ctx.Z = temp171 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef3e, true);
                goto L0x207ef3e;
            }
            Scheduler.Cycles += FetchCycles(0x207ef20, 4, true);
            ctx.R3 = 
                2u;
            // The byte is sign-extended. Only its zero or non-zero state is tested, so the sign
            // does not change which way the branch goes.
            ctx.R3 = (uint)((sbyte)(Memory.Read8((ctx.R5 + 1u * 
                ctx.R3))));
            uint temp169 = ctx.R3;
            ctx.Z = temp169 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef36, true);
                goto L0x207ef36;
            }
            Scheduler.Cycles += FetchCycles(0x207ef20, 2, true);
            ctx.R3 = ctx.R6;
            Scheduler.Cycles += JumpCycles(0x207ef38, true);
            goto L0x207ef38;
        // @0x0207ef36
        L0x207ef36:
            Scheduler.Cycles += FetchCycles(0x207ef20, 1, true);
            ctx.R3 = ctx.R1;
        // @0x0207ef38
        L0x207ef38:
            Scheduler.Cycles += FetchCycles(0x207ef20, 2, true);
            uint temp166 = ctx.R3;
            ctx.Z = temp166 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef3e, true);
                goto L0x207ef3e;
            }
            Scheduler.Cycles += FetchCycles(0x207ef20, 1, true);
            ctx.R6 = 0u;
        // @0x0207ef3e
        L0x207ef3e:
            Scheduler.Cycles += FetchCycles(0x207ef20, 1, true);
            Scheduler.Cycles += FetchCycles(0x207ef40, 1, true);
            // A node that failed the offset-28 check keeps R1 at 0 and moves to the next node.
            // Otherwise the same check is applied to the pointer at offset 32.
            uint temp163 = ctx.R6;
            ctx.Z = temp163 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef64, true);
                goto L0x207ef64;
            }
            Scheduler.Cycles += FetchCycles(0x207ef40, 4, true);
            ctx.R5 = Word(ctx.R0 + (1u * 
                32));
            ctx.R6 = 1u;
            uint temp161 = ctx.R5;
            ctx.Z = temp161 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef5e, true);
                goto L0x207ef5e;
            }
            Scheduler.Cycles += FetchCycles(0x207ef40, 4, true);
            ctx.R3 = 
                2u;
            ctx.R3 = (uint)((sbyte)(Memory.Read8((ctx.R5 + 1u * 
                ctx.R3))));
            uint temp159 = ctx.R3;
            ctx.Z = temp159 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef56, true);
                goto L0x207ef56;
            }
            Scheduler.Cycles += FetchCycles(0x207ef40, 2, true);
            ctx.R3 = ctx.R6;
            Scheduler.Cycles += JumpCycles(0x207ef58, true);
            goto L0x207ef58;
        // @0x0207ef56
        L0x207ef56:
            Scheduler.Cycles += FetchCycles(0x207ef40, 1, true);
            ctx.R3 = 0u;
        // @0x0207ef58
        L0x207ef58:
            Scheduler.Cycles += FetchCycles(0x207ef40, 2, true);
            uint temp157 = ctx.R3;
            ctx.Z = temp157 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef5e, true);
                goto L0x207ef5e;
            }
            Scheduler.Cycles += FetchCycles(0x207ef40, 1, true);
            ctx.R6 = 0u;
        // @0x0207ef5e
        L0x207ef5e:
            Scheduler.Cycles += FetchCycles(0x207ef40, 1, true);
            Scheduler.Cycles += FetchCycles(0x207ef60, 1, true);
            uint temp155 = ctx.R6;
            ctx.Z = temp155 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef64, true);
                goto L0x207ef64;
            }
            Scheduler.Cycles += FetchCycles(0x207ef60, 1, true);
            // R1 is set back to 1 only when both of the node's pointers pass. A single failure
            // leaves R1 at 0, which ends this walk.
            ctx.R1 = 
                1u;
        // @0x0207ef64
        L0x207ef64:
            Scheduler.Cycles += FetchCycles(0x207ef60, 1, true);
            // Follows the link at offset 20 of the node to the next node.
            ctx.R0 = Word(ctx.R0 + (1u * 
                20));
        // @0x0207ef66
        L0x207ef66:
            Scheduler.Cycles += FetchCycles(0x207ef60, 2, true);
            // The walk stops at a null node, or as soon as a node has failed. An empty chain
            // reaches ef6e with R1 still 1, which counts as a pass.
            uint temp152 = ctx.R0;
            ctx.Z = temp152 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef6e, true);
                goto L0x207ef6e;
            }
            Scheduler.Cycles += FetchCycles(0x207ef60, 2, true);
            uint temp150 = ctx.R1;
            ctx.Z = temp150 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef20, true);
                goto L0x207ef20;
            }
        // @0x0207ef6e
        L0x207ef6e:
            Scheduler.Cycles += FetchCycles(0x207ef60, 2, true);
            // R1 = 0 means some node failed, so control goes back to ef14 to call FUN_020249A8 and
            // walk again. When every node passes, execution continues to FUN_0205A93C.
            uint temp147 = ctx.R1;
            uint temp145 = 0u;
            uint temp144 = temp147 - temp145;
            ctx.N = (int)(temp144) < 0;
            ctx.Z = temp144 == 0;
            ctx.C = temp147 >= temp145;
            ctx.V = (int)((temp147 ^ temp145) & (temp147 ^ temp144)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207ef14, true);
                goto L0x207ef14;
            }
            Scheduler.Cycles += FetchCycles(0x207ef60, 4, true);
            // Passes the object read from offset 116 at ef18, and the local area at SP, to
            // FUN_0205A93C.
            uint temp141 = ctx.R2;
            uint temp139 = 0u;
            uint temp138 = temp141 + temp139;
            ctx.N = (int)(temp138) < 0;
            ctx.Z = temp138 == 0;
            ctx.C = temp138 < temp141;
            ctx.V = (int)((temp141 ^ temp138) & (temp139 ^ temp138)) < 0;
            ctx.R0 = temp138;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += JumpCycles(0x205a93c, true);
            ctx.R14 = 0x207ef7b;
            PushActiveCall(0x207ef7a);
            Funcs.FUN_0205A93C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef7a)) {
                return;
            }
        // @0x0207ef7a
        L0x207ef7a:
            Scheduler.Cycles += FetchCycles(0x207ef60, 3, true);
            Scheduler.Cycles += FetchCycles(0x207ef80, 2, true);
            Scheduler.Cycles += ReadWordCycles(0x207efec);
            // R4 is reloaded from its literal word before the state block is used again, rather
            // than relying on the value kept across the calls.
            ctx.R4 = 
                35276784u;
            uint temp137 = 
                1u;
            ctx.N = (int)(temp137) < 0;
            ctx.Z = temp137 == 0;
            ctx.R1 = temp137;
            ctx.R0 = Word(ctx.R4 + (1u * 
                116));
            // Calls FUN_0205B278 with the word at offset 116 and 1.
            Scheduler.Cycles += JumpCycles(0x205b278, true);
            ctx.R14 = 0x207ef85;
            PushActiveCall(0x207ef84);
            Funcs.FUN_0205B278(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef84)) {
                return;
            }
        // @0x0207ef84
        L0x207ef84:
            Scheduler.Cycles += FetchCycles(0x207ef80, 4, true);
            ctx.R0 = 
                8u;
            uint temp135 = 
                1u;
            ctx.N = (int)(temp135) < 0;
            ctx.Z = temp135 == 0;
            ctx.R1 = temp135;
            // Calls FUN_02024730 with R0 = 8 and R1 = 1. The same call is made again at efd0 on
            // every path that passes there.
            Scheduler.Cycles += JumpCycles(0x2024730, true);
            ctx.R14 = 0x207ef8d;
            PushActiveCall(0x207ef8c);
            Funcs.FUN_02024730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef8c)) {
                return;
            }
        // @0x0207ef8c
        L0x207ef8c:
            Scheduler.Cycles += FetchCycles(0x207ef80, 4, true);
            ctx.R0 = 
                0u;
            uint temp133 = 
                246u;
            ctx.N = (int)(temp133) < 0;
            ctx.Z = temp133 == 0;
            ctx.R1 = temp133;
            Scheduler.Cycles += JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207ef95;
            PushActiveCall(0x207ef94);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef94)) {
                return;
            }
        // @0x0207ef94
        L0x207ef94:
            Scheduler.Cycles += FetchCycles(0x207ef80, 4, true);
            // Passes the words at offsets 84 and 56 of the state block to FUN_0207E534.
            ctx.R0 = Word(ctx.R4 + (1u * 
                84));
            ctx.R1 = Word(ctx.R4 + (1u * 
                56));
            Scheduler.Cycles += JumpCycles(0x207e534, true);
            ctx.R14 = 0x207ef9d;
            PushActiveCall(0x207ef9c);
            Funcs.FUN_0207E534(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207ef9c)) {
                return;
            }
        // @0x0207ef9c
        L0x207ef9c:
            Scheduler.Cycles += FetchCycles(0x207ef80, 2, true);
            // Status 3 marks the full setup path. efaa stores it at offset 60.
            ctx.R0 = 
                3u;
            Scheduler.Cycles += JumpCycles(0x207efaa, true);
            goto L0x207efaa;
        // @0x0207efa0
        L0x207efa0:
            Scheduler.Cycles += FetchCycles(0x207efa0, 4, true);
            // Reached when FUN_0205CEA8(0, 245) returned non-zero. R0 is 0 because R6 was cleared
            // at ee64. After FUN_0205CEA8(0, 247), status 1 is stored instead of 3.
            uint temp131 = ctx.R6;
            uint temp129 = 0u;
            uint temp128 = temp131 + temp129;
            ctx.C = temp128 < temp131;
            ctx.V = (int)((temp131 ^ temp128) & (temp129 ^ temp128)) < 0;
            ctx.R0 = temp128;
            uint temp126 = 247u;
            ctx.N = (int)(temp126) < 0;
            ctx.Z = temp126 == 0;
            ctx.R1 = temp126;
            Scheduler.Cycles += JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207efa9;
            PushActiveCall(0x207efa8);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efa8)) {
                return;
            }
        // @0x0207efa8
        L0x207efa8:
            Scheduler.Cycles += FetchCycles(0x207efa0, 1, true);
            ctx.R0 = 
                1u;
        // @0x0207efaa
        L0x207efaa:
            Scheduler.Cycles += FetchCycles(0x207efa0, 8, true);
            // Both the setup path and the R7 path store their status at offset 60 here. The short
            // path writes its own 1 to the same offset at efe2.
            Write32((ctx.R4 + 60u), ctx.R0);
            ctx.R0 = 
                8u;
            ctx.R1 = 
                1u;
            ctx.R2 = 
                0u;
            Scheduler.Cycles += ReadWordCycles(0x207efec);
            // R5 is cleared to give the zero passed as R1 to FUN_0205EB14 below.
            ctx.R4 = 
                35276784u;
            uint temp120 = 
                0u;
            ctx.N = (int)(temp120) < 0;
            ctx.Z = temp120 == 0;
            ctx.R5 = temp120;
            Scheduler.Cycles += JumpCycles(0x2024700, true);
            ctx.R14 = 0x207efbb;
            PushActiveCall(0x207efba);
            Funcs.FUN_02024700(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efba)) {
                return;
            }
        // @0x0207efba
        L0x207efba:
            Scheduler.Cycles += FetchCycles(0x207efa0, 2, true);
            Scheduler.Cycles += JumpCycles(0x207b5b0, true);
            ctx.R14 = 0x207efbf;
            PushActiveCall(0x207efbe);
            Funcs.FUN_0207B5B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efbe)) {
                return;
            }
        // @0x0207efbe
        L0x207efbe:
            Scheduler.Cycles += FetchCycles(0x207efa0, 1, true);
            Scheduler.Cycles += FetchCycles(0x207efc0, 1, true);
            // FUN_0205EB14 runs only when R7 is zero, which means only on the full setup path. The
            // R7 path skips it and goes straight to FUN_02024730.
            uint temp118 = ctx.R7;
            uint temp116 = 0u;
            uint temp115 = temp118 - temp116;
            ctx.Z = temp115 == 0;
            ctx.C = temp118 >= temp116;
            ctx.V = (int)((temp118 ^ temp116) & (temp118 ^ temp115)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x207efd0, true);
                goto L0x207efd0;
            }
            Scheduler.Cycles += FetchCycles(0x207efc0, 7, true);
            // Calls FUN_0205EB14 with the table word for the index at offset 32 and zero.
            ctx.R0 = Word(ctx.R4 + (1u * 
                32));
            ctx.R1 = 
                (ctx.R0 << (2 & 31));
            Scheduler.Cycles += ReadWordCycles(0x207eff0);
            ctx.R0 = 
                35276936u;
            ctx.R0 = Word(ctx.R0 + (1u * 
                ctx.R1));
            uint temp109 = ctx.R5;
            uint temp107 = 0u;
            uint temp106 = temp109 + temp107;
            ctx.N = (int)(temp106) < 0;
            ctx.Z = temp106 == 0;
            ctx.C = temp106 < temp109;
            ctx.V = (int)((temp109 ^ temp106) & (temp107 ^ temp106)) < 0;
            ctx.R1 = temp106;
            Scheduler.Cycles += JumpCycles(0x205eb14, true);
            ctx.R14 = 0x207efd1;
            PushActiveCall(0x207efd0);
            Funcs.FUN_0205EB14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efd0)) {
                return;
            }
        // @0x0207efd0
        L0x207efd0:
            Scheduler.Cycles += FetchCycles(0x207efc0, 4, true);
            ctx.R0 = 
                8u;
            uint temp103 = 
                1u;
            ctx.N = (int)(temp103) < 0;
            ctx.Z = temp103 == 0;
            ctx.R1 = temp103;
            Scheduler.Cycles += JumpCycles(0x2024730, true);
            ctx.R14 = 0x207efd9;
            PushActiveCall(0x207efd8);
            Funcs.FUN_02024730(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efd8)) {
                return;
            }
        // @0x0207efd8
        L0x207efd8:
            Scheduler.Cycles += FetchCycles(0x207efc0, 1, true);
            Scheduler.Cycles += JumpCycles(0x207efe6, true);
            goto L0x207efe6;
        // @0x0207efda
        L0x207efda:
            Scheduler.Cycles += FetchCycles(0x207efc0, 3, true);
            Scheduler.Cycles += FetchCycles(0x207efdc, 1, true);
            // Short path taken when R6 was set by the byte test. It skips all setup, calls
            // FUN_0205CEA8(0, 249) and stores status 1.
            ctx.R0 = 
                0u;
            uint temp101 = 
                249u;
            ctx.N = (int)(temp101) < 0;
            ctx.Z = temp101 == 0;
            ctx.R1 = temp101;
            Scheduler.Cycles += JumpCycles(0x205cea8, true);
            ctx.R14 = 0x207efe3;
            PushActiveCall(0x207efe2);
            Funcs.FUN_0205CEA8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207efe2)) {
                return;
            }
        // @0x0207efe2
        L0x207efe2:
            Scheduler.Cycles += FetchCycles(0x207efdc, 2, true);
            uint temp98 = 
                1u;
            ctx.N = (int)(temp98) < 0;
            ctx.Z = temp98 == 0;
            ctx.R0 = temp98;
            Memory.Write32((ctx.R4 + 60u), ctx.R0);
        // @0x0207efe6
        L0x207efe6:
            Scheduler.Cycles += 1 + FetchCycles(0x207efdc, 2, true);
            // First releases the 24-byte local area so that SP points at the saved R3 again.
            ctx.R13 = ctx.R13 + 24;
            uint temp95 = 
                ctx.R13;
            uint temp96 = 
                temp95;
            // Restores R3–R7 from the frame in push order. The saved LR is read as the new PC and
            // not written to R14.
            ctx.R3 = Memory.Read32(temp96);
            ctx.R4 = Memory.Read32(temp96 + 4u);
            ctx.R5 = Memory.Read32(temp96 + 8u);
            ctx.R6 = Memory.Read32(temp96 + 12u);
            ctx.R7 = Memory.Read32(temp96 + 16u);
            uint loadedPC = Memory.Read32(temp96 + 20u);
            Scheduler.Cycles -= SequentialSaving(temp96, 6, false);
            ctx.R13 = 
                temp95;
            // Drops SP past the six popped words. SP is then back at the value the caller had on
            // entry.
            ctx.R13 = ctx.R13 + 24;
            Scheduler.Cycles += JumpCycles(loadedPC, (loadedPC & 1u) != 0);
            // The usual case: the popped address is the caller's return address, so this is a
            // plain return.
            if ((loadedPC & ~1u) == resumeMask) goto L0x207efe8_return;
            // A popped address that lands on one of this routine's own labels continues there.
            switch (loadedPC & ~1u) {
                case 0x207ee3a: goto L0x207ee3a;
                case 0x207ee4a: goto L0x207ee4a;
                case 0x207ee64: goto L0x207ee64;
                case 0x207ee80: goto L0x207ee80;
                case 0x207eec0: goto L0x207eec0;
                case 0x207eee8: goto L0x207eee8;
                case 0x207eeec: goto L0x207eeec;
                case 0x207ef14: goto L0x207ef14;
                case 0x207ef18: goto L0x207ef18;
                case 0x207ef20: goto L0x207ef20;
                case 0x207ef36: goto L0x207ef36;
                case 0x207ef38: goto L0x207ef38;
                case 0x207ef3e: goto L0x207ef3e;
                case 0x207ef56: goto L0x207ef56;
                case 0x207ef58: goto L0x207ef58;
                case 0x207ef5e: goto L0x207ef5e;
                case 0x207ef64: goto L0x207ef64;
                case 0x207ef66: goto L0x207ef66;
                case 0x207ef6e: goto L0x207ef6e;
                case 0x207efa0: goto L0x207efa0;
                case 0x207efaa: goto L0x207efaa;
                case 0x207efd0: goto L0x207efd0;
                case 0x207efda: goto L0x207efda;
                case 0x207efe6: goto L0x207efe6;
            }
            // Any other address inside the routine's own range cannot be resumed at, so JumpError
            // is raised. Because the subtraction is unsigned, an address below 0x207ee26 wraps to
            // a large value and fails this test.
            if ((loadedPC & ~1u) - 0x207ee26u < 478u) {
                throw JumpError("FUN_0207EE24", 0x207efe8, loadedPC);
            }
            // For an address outside the routine, control passes to IndirectJump. Then TailJump
            // receives the LR value current at this point together with the entry return address.
            uint returnAddress = ctx.R14;
            IndirectJump(ctx, loadedPC);
            TailJump(ctx, returnAddress, resumeMask);
        L0x207efe8_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((loadedPC & 1u) << 5), 255);
            return;
        }
    }
}
