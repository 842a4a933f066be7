using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects ctx.R0 to point at the record, ctx.R14 to hold the return address with bit 0
        /// marking Thumb, and ctx.R13 to have 304 bytes free below it. Returns its result in
        /// ctx.R0:R1; on a normal exit R3–R7 and R13 come back as they were, while R2, the flags
        /// and memory below the caller's R13 are changed. This method itself only reads the
        /// caller's record; every in-place change goes to a copy on the stack.
        /// </summary>
        public static void FUN_02012BD8(RecompContext ctx) {
            Recomp.NoteEntry(0x02012bd8);
            // Bit 0 of the incoming R14 only selects Thumb state, so it is cleared to compare
            // return addresses by location; e.g. 0x02001235 becomes 0x02001234. Every epilogue
            // compares the popped address with this value to tell a plain return from a jump.
            var returnLr = ctx.R14 & 0xfffffffe;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // decides where execution picks up; the list holds every call's return point and every
            // labelled block. If none matches, the method runs from its start as usual.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02012bf4)) goto L0x02012bf4;
                if (Recomp.TakePendingResume(0x02012bf8)) goto L0x02012bf8;
                if (Recomp.TakePendingResume(0x02012c00)) goto L0x02012c00;
                if (Recomp.TakePendingResume(0x02012c04)) goto L0x02012c04;
                if (Recomp.TakePendingResume(0x02012c14)) goto L0x02012c14;
                if (Recomp.TakePendingResume(0x02012c20)) goto L0x02012c20;
                if (Recomp.TakePendingResume(0x02012c24)) goto L0x02012c24;
                if (Recomp.TakePendingResume(0x02012c2c)) goto L0x02012c2c;
                if (Recomp.TakePendingResume(0x02012c30)) goto L0x02012c30;
                if (Recomp.TakePendingResume(0x02012c3c)) goto L0x02012c3c;
                if (Recomp.TakePendingResume(0x02012c40)) goto L0x02012c40;
                if (Recomp.TakePendingResume(0x02012c48)) goto L0x02012c48;
                if (Recomp.TakePendingResume(0x02012c50)) goto L0x02012c50;
                if (Recomp.TakePendingResume(0x02012c54)) goto L0x02012c54;
                if (Recomp.TakePendingResume(0x02012c72)) goto L0x02012c72;
                if (Recomp.TakePendingResume(0x02012c88)) goto L0x02012c88;
                if (Recomp.TakePendingResume(0x02012c90)) goto L0x02012c90;
                if (Recomp.TakePendingResume(0x02012caa)) goto L0x02012caa;
                if (Recomp.TakePendingResume(0x02012cb8)) goto L0x02012cb8;
                if (Recomp.TakePendingResume(0x02012cda)) goto L0x02012cda;
                if (Recomp.TakePendingResume(0x02012ce2)) goto L0x02012ce2;
                if (Recomp.TakePendingResume(0x02012cf2)) goto L0x02012cf2;
                if (Recomp.TakePendingResume(0x02012cf6)) goto L0x02012cf6;
                if (Recomp.TakePendingResume(0x02012cfe)) goto L0x02012cfe;
                if (Recomp.TakePendingResume(0x02012d06)) goto L0x02012d06;
                if (Recomp.TakePendingResume(0x02012d0a)) goto L0x02012d0a;
                if (Recomp.TakePendingResume(0x02012d16)) goto L0x02012d16;
                if (Recomp.TakePendingResume(0x02012d20)) goto L0x02012d20;
                if (Recomp.TakePendingResume(0x02012d36)) goto L0x02012d36;
                if (Recomp.TakePendingResume(0x02012d3e)) goto L0x02012d3e;
                if (Recomp.TakePendingResume(0x02012d4e)) goto L0x02012d4e;
                if (Recomp.TakePendingResume(0x02012d66)) goto L0x02012d66;
                if (Recomp.TakePendingResume(0x02012d70)) goto L0x02012d70;
                if (Recomp.TakePendingResume(0x02012d7c)) goto L0x02012d7c;
                if (Recomp.TakePendingResume(0x02012d90)) goto L0x02012d90;
                if (Recomp.TakePendingResume(0x02012d92)) goto L0x02012d92;
                if (Recomp.TakePendingResume(0x02012da4)) goto L0x02012da4;
                if (Recomp.TakePendingResume(0x02012db4)) goto L0x02012db4;
                if (Recomp.TakePendingResume(0x02012dc0)) goto L0x02012dc0;
                if (Recomp.TakePendingResume(0x02012dcc)) goto L0x02012dcc;
                if (Recomp.TakePendingResume(0x02012dce)) goto L0x02012dce;
                if (Recomp.TakePendingResume(0x02012dd2)) goto L0x02012dd2;
                if (Recomp.TakePendingResume(0x02012dde)) goto L0x02012dde;
                if (Recomp.TakePendingResume(0x02012dea)) goto L0x02012dea;
                if (Recomp.TakePendingResume(0x02012df8)) goto L0x02012df8;
                if (Recomp.TakePendingResume(0x02012e00)) goto L0x02012e00;
                if (Recomp.TakePendingResume(0x02012e0e)) goto L0x02012e0e;
                if (Recomp.TakePendingResume(0x02012e1c)) goto L0x02012e1c;
                if (Recomp.TakePendingResume(0x02012e26)) goto L0x02012e26;
                if (Recomp.TakePendingResume(0x02012e34)) goto L0x02012e34;
                if (Recomp.TakePendingResume(0x02012e3a)) goto L0x02012e3a;
                if (Recomp.TakePendingResume(0x02012e4a)) goto L0x02012e4a;
                if (Recomp.TakePendingResume(0x02012e4c)) goto L0x02012e4c;
                if (Recomp.TakePendingResume(0x02012e62)) goto L0x02012e62;
                if (Recomp.TakePendingResume(0x02012e66)) goto L0x02012e66;
                if (Recomp.TakePendingResume(0x02012e68)) goto L0x02012e68;
                if (Recomp.TakePendingResume(0x02012e6a)) goto L0x02012e6a;
                if (Recomp.TakePendingResume(0x02012e78)) goto L0x02012e78;
                if (Recomp.TakePendingResume(0x02012e82)) goto L0x02012e82;
                if (Recomp.TakePendingResume(0x02012e90)) goto L0x02012e90;
                if (Recomp.TakePendingResume(0x02012e94)) goto L0x02012e94;
                if (Recomp.TakePendingResume(0x02012ea2)) goto L0x02012ea2;
                if (Recomp.TakePendingResume(0x02012eb0)) goto L0x02012eb0;
                if (Recomp.TakePendingResume(0x02012ec4)) goto L0x02012ec4;
                if (Recomp.TakePendingResume(0x02012ed8)) goto L0x02012ed8;
                if (Recomp.TakePendingResume(0x02012f18)) goto L0x02012f18;
                if (Recomp.TakePendingResume(0x02012f20)) goto L0x02012f20;
                if (Recomp.TakePendingResume(0x02012f36)) goto L0x02012f36;
                if (Recomp.TakePendingResume(0x02012f48)) goto L0x02012f48;
                if (Recomp.TakePendingResume(0x02012f56)) goto L0x02012f56;
                if (Recomp.TakePendingResume(0x02012f5e)) goto L0x02012f5e;
                if (Recomp.TakePendingResume(0x02012f7c)) goto L0x02012f7c;
                if (Recomp.TakePendingResume(0x02012f84)) goto L0x02012f84;
                if (Recomp.TakePendingResume(0x02012f88)) goto L0x02012f88;
                if (Recomp.TakePendingResume(0x02012f90)) goto L0x02012f90;
                if (Recomp.TakePendingResume(0x02012fa6)) goto L0x02012fa6;
                if (Recomp.TakePendingResume(0x02012faa)) goto L0x02012faa;
            }
            // Entry charges the fetch cost of two code ranges at once, then lets pending events
            // run if the running total has reached NextEvent, before any register is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012bc0, 4, true) + CPUTiming.FetchCycles(0x02012be0, 4, true);
            Recomp.NoteBlock(ctx, 0x02012bd8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012bd8);
            }

            // Pushes R3–R7 and R14 as six words ending just below the caller's R13, R3 lowest;
            // each epilogue reads them back from offsets 0 to 20 in the same order, with the R14
            // slot at offset 20 supplying the address to continue at.
            var tmp_01 = ctx.R13;
            var ud_rm__01 = tmp_01 - 24;
            Memory.Write32(ud_rm__01, ctx.R3);
            Memory.Write32(ud_rm__01 + 4, ctx.R4);
            Memory.Write32(ud_rm__01 + 8, ctx.R5);
            Memory.Write32(ud_rm__01 + 12, ctx.R6);
            Memory.Write32(ud_rm__01 + 16, ctx.R7);
            Memory.Write32(ud_rm__01 + 20, ctx.R14);
            // The six stores are consecutive, so SequentialSaving for that burst is taken off
            // Cycles; each epilogue makes the matching cut for its six loads with the last
            // argument false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__01, 6, true);
            // R13 first drops by 24 for the saved words, then by 280 for locals, 304 bytes below
            // the caller's R13 in all.
            ctx.R13 = tmp_01 - 24;
            // Locals, as offsets from the new R13: sp+4 and sp+24 hold one result pair, sp+8 a low
            // word, sp+16 a signed counter, sp+20 an end pointer, sp+28/32 and sp+36/40 two pairs,
            // sp+44/48 scratch. Six 38-byte areas follow at sp+52, 90, 128, 166, 204 and 242; 52 +
            // 6 × 38 = 280, so the last one ends exactly at the top of the locals.
            ctx.R13 = ctx.R13 - 280;
            // R5 holds the caller's record pointer until d0a turns it into a byte cursor; until
            // then every read of byte 0 goes through it.
            ctx.R5 = ctx.R0;
            // The count byte at offset 4 is tested first: zero keeps to the short path here,
            // anything else goes to the selector at c04.
            ctx.R0 = Memory.Read8((ctx.R5 + 4));
            // R4 = sp+242, where c88 will copy the record. Nothing on the route from here through
            // c04 to c88 changes R4, and c88 onward relies on that to reach the copy.
            ctx.R4 = ctx.R13 + 240;
            ctx.R4 = ctx.R4 + 2;
            {
                var precalc_Rn = ctx.R0;
                ctx.Z = precalc_Rn == 0x0;
            }
            // Only Z matters for this branch; the test leaves N, C and V as they were.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c04, true);
                goto L0x02012c04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012be0, 3, true);
            // Byte 0 of the record chooses the high word: 0x3ff00000 in R3 when it is zero,
            // 0xbff00000 at bf4 when it is not. R2 is zero either way.
            ctx.R0 = Memory.Read8((ctx.R5));
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.Z = precalc_aluOut == 0x0;
                // Comparing with zero always sets C, since any unsigned value is at least 0, and
                // always clears V, since aluOut equals R0 and so R0 ^ aluOut is zero.
                ctx.C = precalc_Rn >= precalc_imm;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (!ctx.Z) {
                // The taken branch only charges JumpCycles and falls through to bf4, which sits
                // directly after this if.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012bf4, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012be0, 3, true);
                ctx.R2 = 0x0;
                // ReadWordCycles charges a word read from 0x02012ef8 alongside setting the
                // constant; the other constants below are charged the same way from their own
                // addresses.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012ef8);
                ctx.R3 = 0x3ff00000;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012bf8, true);
                goto L0x02012bf8;
            }

            // Nonzero byte 0, reached by fall-through from the branch above or by resume.
            L0x02012bf4 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012be0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012efc);
            ctx.R3 = 0xbff00000;
            ctx.R2 = 0x0;

            // Common tail of both choices: R0:R1 = 0 and R2:R3 = 0 with the chosen high word are
            // passed to FUN_02016BDC, whose result this path returns unchanged.
            L0x02012bf8 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012be0, 4, true);
            ctx.R0 = 0x0;
            {
                // A flags-setting move of 0: N becomes false, Z true, and R1 gets 0.
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R1 = precalc_Src_alu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016bdc, true);
            // R14 is the return point with bit 0 set for Thumb; PushActiveCall gets the same point
            // with bit 0 clear, and the label after the call carries that even address.
            ctx.R14 = 0x02012c01;
            Recomp.PushActiveCall(0x02012c00);
            Funcs.FUN_02016BDC(ctx);
            Recomp.PopActiveCall();
            // If the callee has left the emulator unwinding and TryResumeAt does not accept this
            // return point, the method returns at once, leaving R3–R7 and R13 as the callee left
            // them; otherwise execution goes on at the label below. Every call in this method is
            // guarded the same way.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012c00)) {
                return;
            }

            // The 1 added here is one extra cycle charged on top of the fetches for this exit.
            L0x02012c00 :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012c00, 2, true);
            // Releases the 280 bytes of locals so R13 points at the saved words again.
            ctx.R13 = ctx.R13 + 280;
            var tmp_02 = ctx.R13;
            var ud_rm__02 = tmp_02;
            ctx.R3 = Memory.Read32((ud_rm__02));
            ctx.R4 = Memory.Read32((ud_rm__02 + 4));
            ctx.R5 = Memory.Read32((ud_rm__02 + 8));
            ctx.R6 = Memory.Read32((ud_rm__02 + 12));
            ctx.R7 = Memory.Read32((ud_rm__02 + 16));
            // The saved R14 goes to a local rather than to a register, because it is used as the
            // address to continue at.
            var tmp_03 = Memory.Read32((ud_rm__02 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__02, 6, false);
            // R13 ends 24 bytes higher, back at the caller's value.
            ctx.R13 = tmp_02 + 24;
            // JumpCycles gets the Thumb flag from bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_03, (tmp_03 & 1) != 0);
            // A popped address equal to returnLr, ignoring bit 0, is the plain return. Any other
            // value is treated as a jump: the switch sends it to the label with that address if
            // one exists.
            if ((tmp_03 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_03 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                // Unsigned wrap lets one test cover 0x02012bda up to 0x02012fb1: e.g. 0x02012c10
                // gives 0x36 < 0x3d8 and throws, while 0x02000000 wraps to a huge value and goes
                // on to IndirectJump. An address inside this method that is not a listed label
                // cannot be entered here, so it is reported naming this pop site.
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012c02, tmp_03);
                }
                // A target outside this method runs through IndirectJump; TailJump then gets R14
                // as it was before that jump together with the caller's address, and control falls
                // through to the CPSR write below.
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_03);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            // Reached on the plain return and after TailJump. CPSR bit 5, the Thumb bit, is set
            // from bit 0 of the popped address under mask 0x000000ff; e.g. 0x02001235 sets it and
            // 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_03 & 1) << 5), 0x000000ff);
            return;

            // Selector on byte 5 of the record: 48 goes to c14, 73 to c30, 78 to c54, and every
            // other value to c88, the full path. Each test only subtracts and checks Z, so the
            // order of the tests does not change which path is taken.
            L0x02012c04 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 3, true);
            ctx.R0 = Memory.Read8((ctx.R5 + 5));
            {
                var precalc_Rn = ctx.R0 - 48;
                ctx.Z = precalc_Rn == 0x0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c14, true);
                goto L0x02012c14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 2, true);
            {
                var precalc_aluOut = ctx.R0 - 73;
                ctx.Z = precalc_aluOut == 0x0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c30, true);
                goto L0x02012c30;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 2, true);
            {
                var precalc_aluOut = ctx.R0 - 78;
                ctx.Z = precalc_aluOut == 0x0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c54, true);
                goto L0x02012c54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c88, true);
            goto L0x02012c88;

            // Same work as the entry's short path: high word from byte 0, low words zero, one call
            // to FUN_02016BDC and its result returned.
            L0x02012c14 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 3, true);
            ctx.R0 = Memory.Read8((ctx.R5));
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.C = precalc_Rn >= precalc_imm;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c20, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c00, 3, true);
                ctx.R2 = 0x0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012ef8);
                ctx.R3 = 0x3ff00000;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c24, true);
                goto L0x02012c24;
            }

            // Nonzero byte 0 for the c14 path.
            L0x02012c20 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c20, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012efc);
            ctx.R3 = 0xbff00000;
            ctx.R2 = 0x0;

            // Shared call for both byte-0 choices on the c14 path.
            L0x02012c24 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c20, 4, true);
            ctx.R0 = 0x0;
            {
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R1 = precalc_Src_alu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016bdc, true);
            ctx.R14 = 0x02012c2d;
            Recomp.PushActiveCall(0x02012c2c);
            Funcs.FUN_02016BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012c2c)) {
                return;
            }

            // Exit for the c14 path; it works as the one at c00 and differs only in the site
            // 0x02012c2e passed to JumpError.
            L0x02012c2c :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012c20, 2, true);
            ctx.R13 = ctx.R13 + 280;
            var tmp_04 = ctx.R13;
            var ud_rm__03 = tmp_04;
            ctx.R3 = Memory.Read32((ud_rm__03));
            ctx.R4 = Memory.Read32((ud_rm__03 + 4));
            ctx.R5 = Memory.Read32((ud_rm__03 + 8));
            ctx.R6 = Memory.Read32((ud_rm__03 + 12));
            ctx.R7 = Memory.Read32((ud_rm__03 + 16));
            var tmp_05 = Memory.Read32((ud_rm__03 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__03, 6, false);
            ctx.R13 = tmp_04 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_05, (tmp_05 & 1) != 0);
            if ((tmp_05 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_05 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012c2e, tmp_05);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_05);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_05 & 1) << 5), 0x000000ff);
            return;

            // Byte 0 again picks 0x3ff00000 or 0xbff00000, but into R4 with R5 = 0, because the
            // code reads these two after FUN_02018244 returns; R2 and R3 are not read after that
            // call.
            L0x02012c30 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c20, 3, true);
            ctx.R0 = Memory.Read8((ctx.R5));
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.C = precalc_Rn >= precalc_imm;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c3c, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c20, 3, true);
                // A flags-setting move of 0 into R5, leaving N false and Z true.
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R5 = precalc_Src_alu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012ef8);
                ctx.R4 = 0x3ff00000;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c40, true);
                goto L0x02012c40;
            }

            L0x02012c3c :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c20, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012efc);
            ctx.R4 = 0xbff00000;
            {
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R5 = precalc_Src_alu;
            }

            // FUN_02018244 is called with R0 loaded from the word at 0x020fa1fc; R1–R3 keep
            // whatever they held on arrival here.
            L0x02012c40 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c40, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f00);
            ctx.R0 = 0x020fa1fc;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x02012c49;
            Recomp.PushActiveCall(0x02012c48);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012c48)) {
                return;
            }

            // FUN_02018244's R0:R1 is kept as the first pair for FUN_02016BDC, and R2:R3 become 0
            // and the high word chosen above. The add of zero into R3 also leaves C and V false.
            L0x02012c48 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c40, 4, true);
            ctx.R2 = ctx.R5;
            {
                var precalc_Rd_hi = ctx.R4;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016bdc, true);
            ctx.R14 = 0x02012c51;
            Recomp.PushActiveCall(0x02012c50);
            Funcs.FUN_02016BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012c50)) {
                return;
            }

            // Returns FUN_02016BDC's result; the exit itself works as at c00.
            L0x02012c50 :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012c40, 2, true);
            ctx.R13 = ctx.R13 + 280;
            var tmp_06 = ctx.R13;
            var ud_rm__04 = tmp_06;
            ctx.R3 = Memory.Read32((ud_rm__04));
            ctx.R4 = Memory.Read32((ud_rm__04 + 4));
            ctx.R5 = Memory.Read32((ud_rm__04 + 8));
            ctx.R6 = Memory.Read32((ud_rm__04 + 12));
            ctx.R7 = Memory.Read32((ud_rm__04 + 16));
            var tmp_07 = Memory.Read32((ud_rm__04 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__04, 6, false);
            ctx.R13 = tmp_06 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_07, (tmp_07 & 1) != 0);
            if ((tmp_07 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_07 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012c52, tmp_07);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_07);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_07 & 1) << 5), 0x000000ff);
            return;

            // Builds a pair without any call: 0 and 0x7ff00000 are written to sp+44 and sp+48, and
            // when byte 0 is nonzero they are overwritten with 0 and 0xfff00000.
            L0x02012c54 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c40, 6, true) + CPUTiming.FetchCycles(0x02012c60, 2, true);
            ctx.R0 = Memory.Read8((ctx.R5));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f04);
            ctx.R6 = 0x7ff00000;
            ctx.R2 = ctx.R13 + 44;
            ctx.R4 = 0x0;
            Memory.Write32((ctx.R2), ctx.R4);
            Memory.Write32((ctx.R2 + 4), ctx.R6);
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            // Zero byte 0 keeps the first pair and continues at c72 by fall-through.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c72, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c60, 7, true);
                // 0x7ff00000 << 11 keeps only bit 31, giving 0x80000000; ORed with 0x7ff00000 this
                // makes 0xfff00000.
                ctx.R0 = ctx.R6 << 11;
                ctx.R1 = ctx.R6;
                ctx.R1 = ctx.R1 | ctx.R0;
                {
                    // Adding zero to R4, which is 0 here, and ORing with R4 again leaves the low
                    // word 0.
                    var precalc_Rd_hi = ctx.R4;
                    uint precalc_Src_mem = 0x0;
                    var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                    ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                    ctx.R0 = precalc_Rd_hi_out;
                }
                ctx.R0 = ctx.R0 | ctx.R4;
                Memory.Write32((ctx.R2), ctx.R0);
                Memory.Write32((ctx.R2 + 4), ctx.R1);
            }

            // ORs 2 << 18 = 0x00080000 into the high word read back from sp+48: 0x7ff00000 becomes
            // 0x7ff80000 and 0xfff00000 becomes 0xfff80000, while the low word stays 0. R0:R1
            // carry the pair out of the method.
            L0x02012c72 :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012c60, 7, true) + CPUTiming.FetchCycles(0x02012c80, 4, true);
            ctx.R1 = 0x00000002;
            ctx.R4 = Loads.Word(ctx.R2);
            ctx.R0 = 0x0;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R5 = Loads.Word((ctx.R2 + 4));
            {
                var precalc_Src_shifter = ctx.R1 << 18;
                // For a left shift by 18, C takes bit 14 of the source; with R1 = 2 that bit is
                // clear, so C is false.
                ctx.C = (ctx.R1 & 0x00004000) != 0;
                ctx.R1 = precalc_Src_shifter;
                var precalc_Rd_hi_out = ctx.R1 | ctx.R5;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            // R2 was computed before R13 moved, so the two writes still go to the old sp+44 and
            // sp+48; the return value travels in R0:R1 either way.
            ctx.R13 = ctx.R13 + 280;
            Memory.Write32((ctx.R2), ctx.R0);
            Memory.Write32((ctx.R2 + 4), ctx.R1);
            var tmp_08 = ctx.R13;
            var ud_rm__05 = tmp_08;
            ctx.R3 = Memory.Read32((ud_rm__05));
            ctx.R4 = Memory.Read32((ud_rm__05 + 4));
            ctx.R5 = Memory.Read32((ud_rm__05 + 8));
            ctx.R6 = Memory.Read32((ud_rm__05 + 12));
            ctx.R7 = Memory.Read32((ud_rm__05 + 16));
            var tmp_09 = Memory.Read32((ud_rm__05 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__05, 6, false);
            ctx.R13 = tmp_08 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_09, (tmp_09 & 1) != 0);
            if ((tmp_09 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_09 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012c86, tmp_09);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_09);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_09 & 1) << 5), 0x000000ff);
            return;

            // The full path starts by copying the caller's record, 19 halfwords or 38 bytes, from
            // R5 into the area at sp+242; every later in-place change hits that copy and not the
            // caller's record.
            L0x02012c88 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c80, 4, true);
            ctx.R2 = ctx.R13 + 240;
            ctx.R3 = ctx.R5;
            ctx.R2 = ctx.R2 + 2;
            ctx.R1 = 0x00000013;

            // This loop head, like every loop head below, records the block and runs pending
            // events once Cycles reaches NextEvent, so events are checked on each pass.
            L0x02012c90 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c80, 6, true);
            Recomp.NoteBlock(ctx, 0x02012c90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012c90);
            }
            ctx.R0 = Loads.Halfword((ctx.R3));
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16((ctx.R2), (ushort)(ctx.R0));
            ctx.R2 = ctx.R2 + 2;
            {
                // R1 counts 19 down; the loop stops when the decrement reaches zero, after exactly
                // 19 halfword moves.
                var precalc_Rn = ctx.R1 - 0x00000001;
                ctx.Z = precalc_Rn == 0x0;
                ctx.R1 = precalc_Rn;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012c90, true);
                goto L0x02012c90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012c80, 2, true) + CPUTiming.FetchCycles(0x02012ca0, 5, true);
            // The count byte at offset 4 of the copy fixes the byte range from sp+247 up to, not
            // including, sp+247 + count, which is copy offsets 5 through 4 + count. Example: count
            // 3 covers sp+247, sp+248 and sp+249. The end pointer goes to sp+20 because R0 is
            // reused inside the loop.
            ctx.R0 = Memory.Read8((ctx.R4 + 4));
            ctx.R1 = ctx.R13 + 244;
            ctx.R1 = ctx.R1 + 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            Memory.Write32((ctx.R13 + 20), ctx.R0);
            // An unsigned start at or past the end, which happens when count is 0, skips the
            // subtract loop.
            ctx.C = ctx.R1 >= ctx.R0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012cb8, true);
                goto L0x02012cb8;
            }

            // Takes 48 off each byte of the range in place; the byte store keeps only the low 8
            // bits, so 55 becomes 7 while 40 wraps to 248.
            L0x02012caa :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ca0, 7, true);
            Recomp.NoteBlock(ctx, 0x02012caa);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012caa);
            }
            ctx.R0 = Memory.Read8((ctx.R1));
            ctx.R0 = ctx.R0 - 48;
            Memory.Write8((ctx.R1), (byte)(ctx.R0));
            // The end is reloaded on each pass because R0 held the byte just written.
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            ctx.R1 = ctx.R1 + 1;
            // Unsigned compare: the loop repeats while the cursor is still below the end.
            ctx.C = ctx.R1 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012caa, true);
                goto L0x02012caa;
            }

            // Adds count − 1 to the signed halfword at offset 2 of the copy. The shift left then
            // arithmetic shift right by 16 sign-extends count − 1, so count 0 adds −1. Example:
            // halfword 3 and count 5 store 7.
            L0x02012cb8 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ca0, 4, true) + CPUTiming.FetchCycles(0x02012cc0, 13, true);
            ctx.R1 = Memory.Read8((ctx.R4 + 4));
            ctx.R2 = 0x00000002;
            ctx.R0 = Loads.SignedHalfword((ctx.R4 + ctx.R2));
            ctx.R1 = ctx.R1 - 0x00000001;
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)(ctx.R1) >> 16);
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write16((ctx.R4 + 2), (ushort)(ctx.R0));
            // The updated halfword is reread with sign and kept as the counter at sp+16, which the
            // chunk loop lowers and da4 tests for sign.
            ctx.R0 = Loads.SignedHalfword((ctx.R4 + ctx.R2));
            ctx.R2 = 0x0000004d;
            // R6 = sp+204 is held because FUN_02012860 takes it again after this call.
            ctx.R6 = ctx.R13 + 204;
            Memory.Write32((ctx.R13 + 16), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f08);
            ctx.R1 = 0x020fa604;
            {
                var precalc_Rd_hi = ctx.R6;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            {
                // 0x4d << 2 = 308 in R2; the shift also sets N and Z from 308 and C from bit 30 of
                // 0x4d, which is clear.
                var precalc_Src_shifter = ctx.R2 << 2;
                ctx.N = (int)precalc_Src_shifter < 0;
                ctx.Z = precalc_Src_shifter == 0x0;
                ctx.C = (ctx.R2 & 0x40000000) != 0;
                ctx.R2 = precalc_Src_shifter;
            }
            // FUN_02012544 is called with R0 = sp+204, R1 = 0x020fa604 and R2 = 308.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012544, true);
            ctx.R14 = 0x02012cdb;
            Recomp.PushActiveCall(0x02012cda);
            Funcs.FUN_02012544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012cda)) {
                return;
            }

            // FUN_02012860 gets sp+204 and the copy at sp+242. A zero R0 goes to the chunk fold at
            // d0a; anything else repeats the c30 sequence and returns its result.
            L0x02012cda :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012cc0, 3, true) + CPUTiming.FetchCycles(0x02012ce0, 1, true);
            ctx.R0 = ctx.R6;
            {
                var precalc_Rd_hi = ctx.R4;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012860, true);
            ctx.R14 = 0x02012ce3;
            Recomp.PushActiveCall(0x02012ce2);
            Funcs.FUN_02012860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012ce2)) {
                return;
            }

            L0x02012ce2 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d0a, true);
                goto L0x02012d0a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 3, true);
            // R5 still holds the caller's record pointer here, so byte 0 comes from the caller's
            // record, which matches byte 0 of the copy.
            ctx.R0 = Memory.Read8((ctx.R5));
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.C = precalc_Rn >= precalc_imm;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012cf2, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 3, true);
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R5 = precalc_Src_alu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012ef8);
                ctx.R4 = 0x3ff00000;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012cf6, true);
                goto L0x02012cf6;
            }

            // Nonzero byte 0: high word 0xbff00000, low word 0.
            L0x02012cf2 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012efc);
            ctx.R4 = 0xbff00000;
            {
                uint precalc_Src_alu = 0x0;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R5 = precalc_Src_alu;
            }

            // Same call pair as c40 and c48: FUN_02018244 on the word at 0x020fa1fc, then
            // FUN_02016BDC with its result and the chosen pair.
            L0x02012cf6 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f00);
            ctx.R0 = 0x020fa1fc;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x02012cff;
            Recomp.PushActiveCall(0x02012cfe);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012cfe)) {
                return;
            }

            L0x02012cfe :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ce0, 1, true) + CPUTiming.FetchCycles(0x02012d00, 3, true);
            ctx.R2 = ctx.R5;
            {
                var precalc_Rd_hi = ctx.R4;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016bdc, true);
            ctx.R14 = 0x02012d07;
            Recomp.PushActiveCall(0x02012d06);
            Funcs.FUN_02016BDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d06)) {
                return;
            }

            // Exit after the nonzero FUN_02012860 result; returns FUN_02016BDC's R0:R1.
            L0x02012d06 :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012d00, 2, true);
            ctx.R13 = ctx.R13 + 280;
            var tmp_10 = ctx.R13;
            var ud_rm__06 = tmp_10;
            ctx.R3 = Memory.Read32((ud_rm__06));
            ctx.R4 = Memory.Read32((ud_rm__06 + 4));
            ctx.R5 = Memory.Read32((ud_rm__06 + 8));
            ctx.R6 = Memory.Read32((ud_rm__06 + 12));
            ctx.R7 = Memory.Read32((ud_rm__06 + 16));
            var tmp_11 = Memory.Read32((ud_rm__06 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__06, 6, false);
            ctx.R13 = tmp_10 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_11, (tmp_11 & 1) != 0);
            if ((tmp_11 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_11 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012d08, tmp_11);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_11);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_11 & 1) << 5), 0x000000ff);
            return;

            // Starts the fold: the first processed byte at sp+247 goes alone to FUN_02017D60, and
            // R5 = sp+248 becomes the cursor over the remaining count − 1 bytes.
            L0x02012d0a :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d00, 6, true);
            ctx.R0 = ctx.R13 + 244;
            ctx.R0 = ctx.R0 + 3;
            {
                var precalc_Rn_hi = ctx.R0;
                uint precalc_Src_alu = 0x00000001;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R5 = precalc_Rd_hi_out;
            }
            ctx.R0 = Memory.Read8((ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017d60, false);
            ctx.R14 = 0x02012d17;
            Recomp.PushActiveCall(0x02012d16);
            Funcs.FUN_02017D60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d16)) {
                return;
            }

            // The R0:R1 result seeds the running pair at sp+36/40. When count is 0 or 1, R5 is
            // already at or past the end pointer and the chunk loop is skipped.
            L0x02012d16 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d00, 5, true);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            Memory.Write32((ctx.R13 + 40), ctx.R1);
            ctx.C = ctx.R5 >= ctx.R0;
            if (ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012da4, true);
                goto L0x02012da4;
            }

            // Chunk loop: R6 = remaining bytes mod 8. R2 is the sign bit of the remaining count, 0
            // here since R5 < end; R1 = remaining << 29 puts the low three bits on top, and
            // rotating right by 29 brings them back down. Example: 10 remaining gives 0x40000000,
            // rotated to 2. A remainder of 0 becomes 8, so the first chunk has 1 to 8 bytes and
            // every later one exactly 8.
            L0x02012d20 :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012d20, 10, true);
            Recomp.NoteBlock(ctx, 0x02012d20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012d20);
            }
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            // R4 collects the chunk's value and starts at 0 for each chunk.
            ctx.R4 = 0x0;
            ctx.R0 = ctx.R0 - ctx.R5;
            ctx.R2 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 << 29;
            {
                var precalc_Rn = ctx.R1;
                var precalc_Shift_amt = ctx.R2;
                var precalc_Src_alu = precalc_Rn - precalc_Shift_amt;
                ctx.C = precalc_Rn >= precalc_Shift_amt;
                ctx.R1 = precalc_Src_alu;
            }
            ctx.R0 = 0x0000001d;
            ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xff);
            {
                var precalc_Rd_hi_out = ctx.R2 + ctx.R1;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.R6 = precalc_Rd_hi_out;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d36, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d20, 1, true);
                // Remainder zero: a full chunk of 8.
                ctx.R6 = 0x00000008;
            }

            // R3 counts bytes taken in this chunk. The test skips the accumulate loop when R6 is
            // zero or negative (Z set, or N differing from V), leaving R4 at 0.
            L0x02012d36 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d20, 3, true);
            ctx.R3 = 0x00000000;
            {
                var precalc_Rn = ctx.R6;
                uint precalc_Src_alu = 0x00000000;
                var precalc_Rd_hi_out = precalc_Rn - precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.V = (int)((precalc_Rn ^ precalc_Src_alu) & (precalc_Rn ^ precalc_Rd_hi_out)) < 0;
            }
            if (ctx.Z || (ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d4e, true);
                goto L0x02012d4e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d20, 1, true);
            // R0 = 10 is the multiplier for each step of the loop below.
            ctx.R0 = 0x0000000a;

            // R4 = R4 × 10 + next byte for R6 bytes, moving R5 forward each time; e.g. bytes 1, 2,
            // 3 give 1, 12, 123. The loop repeats while R3 < R6 as a signed compare (N != V).
            L0x02012d3e :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d20, 1, true) + CPUTiming.FetchCycles(0x02012d40, 7, true);
            Recomp.NoteBlock(ctx, 0x02012d3e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012d3e);
            }
            ctx.R2 = Memory.Read8((ctx.R5));
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R0 * ctx.R1;
            ctx.R3 = ctx.R3 + 0x00000001;
            ctx.R4 = ctx.R2 + ctx.R1;
            ctx.R5 = ctx.R5 + 0x00000001;
            {
                var precalc_Rn = ctx.R3;
                var precalc_Src_alu = ctx.R6;
                var precalc_aluOut = precalc_Rn - precalc_Src_alu;
                ctx.N = (int)precalc_aluOut < 0;
                ctx.V = (int)((precalc_Rn ^ precalc_Src_alu) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d3e, true);
                goto L0x02012d3e;
            }

            // Reads one 8-byte entry of the table at 0x020fa4f0, indexed by chunk length from 1:
            // R2 is the word at 0x020fa4f0 + 8 × R6 − 8 and R3 the word after it. Example: R6 = 8
            // reads 0x020fa528 and 0x020fa52c, while R6 = 1 reads 0x020fa4f0 and 0x020fa4f4.
            L0x02012d4e :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d40, 9, true) + CPUTiming.FetchCycles(0x02012d60, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f0c);
            ctx.R2 = 0x020fa4f0;
            ctx.R3 = ctx.R6 << 3;
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = ctx.R3;
            ctx.R2 = ctx.R2 - 8;
            {
                var precalc_Rn_hi = ctx.R3;
                uint precalc_Src_alu = 0x00000004;
                var precalc_aluOut = precalc_Rn_hi - precalc_Src_alu;
                ctx.N = (int)precalc_aluOut < 0;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.C = precalc_Rn_hi >= precalc_Src_alu;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Src_alu) & (precalc_Rn_hi ^ precalc_aluOut)) < 0;
                ctx.R3 = precalc_aluOut;
            }
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            ctx.R2 = Loads.Word((ctx.R2));
            ctx.R3 = Loads.Word((ctx.R3));
            // FUN_020178B8 gets the running pair from sp+36/40 in R0:R1 and the table pair in
            // R2:R3.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020178b8, false);
            ctx.R14 = 0x02012d67;
            Recomp.PushActiveCall(0x02012d66);
            Funcs.FUN_020178B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d66)) {
                return;
            }

            // Parks FUN_020178B8's result, low word at sp+24 and high at sp+4, because the next
            // two calls reuse R0–R3; FUN_02017D60 then gets the chunk value from R4.
            L0x02012d66 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d60, 5, true);
            Memory.Write32((ctx.R13 + 24), ctx.R0);
            Memory.Write32((ctx.R13 + 4), ctx.R1);
            {
                var precalc_Rd_hi = ctx.R4;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017d60, false);
            ctx.R14 = 0x02012d71;
            Recomp.PushActiveCall(0x02012d70);
            Funcs.FUN_02017D60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d70)) {
                return;
            }

            // FUN_02017D60's pair becomes R2:R3 and the parked pair is reloaded as R0:R1 for
            // FUN_020171D4.
            L0x02012d70 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d60, 6, true);
            ctx.R2 = ctx.R0;
            {
                var precalc_Rn = ctx.R1;
                uint precalc_Src_alu = 0x0;
                var precalc_Rd_hi_out = precalc_Rn + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn;
                ctx.V = (int)((precalc_Rn ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            ctx.R0 = Loads.Word((ctx.R13 + 24));
            ctx.R1 = Loads.Word((ctx.R13 + 4));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171d4, false);
            ctx.R14 = 0x02012d7d;
            Recomp.PushActiveCall(0x02012d7c);
            Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d7c)) {
                return;
            }

            // FUN_020171D4's result is held as a candidate, high word in R7 and low at sp+8. A
            // chunk value of 0 skips the FUN_0201800C check and the candidate is accepted at d92.
            L0x02012d7c :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d60, 2, true) + CPUTiming.FetchCycles(0x02012d80, 2, true);
            ctx.R7 = ctx.R1;
            Memory.Write32((ctx.R13 + 8), ctx.R0);
            ctx.Z = ctx.R4 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d92, true);
                goto L0x02012d92;
            }
            // FUN_0201800C gets the parked pair in R0:R1 and the candidate in R2:R3.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d80, 6, true);
            ctx.R0 = Loads.Word((ctx.R13 + 24));
            ctx.R1 = Loads.Word((ctx.R13 + 4));
            ctx.R2 = Loads.Word((ctx.R13 + 8));
            {
                var precalc_Rn_hi = ctx.R7;
                uint precalc_Src_alu = 0x0;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201800c, false);
            ctx.R14 = 0x02012d91;
            Recomp.PushActiveCall(0x02012d90);
            Funcs.FUN_0201800C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012d90)) {
                return;
            }

            // The branch reads the Z flag as FUN_0201800C left it in ctx. When set, the loop ends
            // at da4 without storing the candidate or lowering sp+16 for this chunk.
            L0x02012d90 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d80, 1, true);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012da4, true);
                goto L0x02012da4;
            }

            // Accepts the candidate into sp+36/40, lowers the counter at sp+16 by the chunk
            // length, and loops while R5 is below the end pointer. Example: counter 7 and a chunk
            // of 2 leave 5.
            L0x02012d92 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012d80, 7, true) + CPUTiming.FetchCycles(0x02012da0, 2, true);
            ctx.R0 = Loads.Word((ctx.R13 + 8));
            Memory.Write32((ctx.R13 + 40), ctx.R7);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 16));
            ctx.R0 = ctx.R0 - ctx.R6;
            Memory.Write32((ctx.R13 + 16), ctx.R0);
            ctx.R0 = Loads.Word((ctx.R13 + 20));
            ctx.C = ctx.R5 >= ctx.R0;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012d20, true);
                goto L0x02012d20;
            }

            // R6 = sp+166, the area used from e0e on. A counter at sp+16 of zero or more (N equal
            // to V) goes to dce; a negative one is negated first, so both paths pass a
            // non-negative value to FUN_02017D20.
            L0x02012da4 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012da0, 5, true);
            ctx.R0 = Loads.Word((ctx.R13 + 16));
            ctx.R6 = ctx.R13 + 164;
            ctx.R6 = ctx.R6 + 2;
            {
                var precalc_Rn = ctx.R0;
                uint precalc_Src_alu = 0x0;
                var precalc_Rd_hi_out = precalc_Rn - precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rn >= precalc_Src_alu;
                ctx.V = (int)((precalc_Rn ^ precalc_Src_alu) & (precalc_Rn ^ precalc_Rd_hi_out)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012dce, true);
                goto L0x02012dce;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012da0, 3, true);
            {
                // R0 = 0 − counter; e.g. −3 becomes 3.
                var precalc_Rm_x = ctx.R0;
                uint precalc_Src_alu = 0x00000000;
                var precalc_Rd_hi_out = precalc_Src_alu - precalc_Rm_x;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Src_alu >= precalc_Rm_x;
                ctx.V = (int)((precalc_Src_alu ^ precalc_Rm_x) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017d20, false);
            ctx.R14 = 0x02012db5;
            Recomp.PushActiveCall(0x02012db4);
            Funcs.FUN_02017D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012db4)) {
                return;
            }

            // FUN_02017D20's pair moves to R2:R3, and R0:R1 becomes 0 and 0x40140000 for
            // FUN_020171CC.
            L0x02012db4 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012da0, 6, true);
            ctx.R3 = ctx.R1;
            {
                var precalc_Rn_hi = ctx.R0;
                uint precalc_Src_alu = 0x0;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R2 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f10);
            ctx.R1 = 0x40140000;
            {
                uint precalc_Rd_hi_out = 0x00000000;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171cc, true);
            ctx.R14 = 0x02012dc1;
            Recomp.PushActiveCall(0x02012dc0);
            Funcs.FUN_020171CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012dc0)) {
                return;
            }

            // The negative-counter path combines the running pair with FUN_020171CC's result
            // through FUN_020197C8; the other path at dde uses FUN_020178B8 instead. Both go on to
            // dea with the result in R0:R1.
            L0x02012dc0 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012dc0, 6, true);
            ctx.R2 = ctx.R0;
            {
                var precalc_Rd_hi = ctx.R1;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020197c8, false);
            ctx.R14 = 0x02012dcd;
            Recomp.PushActiveCall(0x02012dcc);
            Funcs.FUN_020197C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012dcc)) {
                return;
            }

            // Skips the non-negative path.
            L0x02012dcc :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012dc0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012dea, true);
            goto L0x02012dea;

            // Non-negative counter: R0 still holds it unchanged as the argument to FUN_02017D20.
            L0x02012dce :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012dc0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017d20, false);
            ctx.R14 = 0x02012dd3;
            Recomp.PushActiveCall(0x02012dd2);
            Funcs.FUN_02017D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012dd2)) {
                return;
            }

            // Same set-up as db4: FUN_02017D20's pair in R2:R3, then 0 and 0x40140000 in R0:R1 for
            // FUN_020171CC.
            L0x02012dd2 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012dc0, 6, true);
            ctx.R3 = ctx.R1;
            {
                var precalc_Rd_hi = ctx.R0;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R2 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f10);
            ctx.R1 = 0x40140000;
            {
                uint precalc_Rd_hi_out = 0x00000000;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171cc, true);
            ctx.R14 = 0x02012ddf;
            Recomp.PushActiveCall(0x02012dde);
            Funcs.FUN_020171CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012dde)) {
                return;
            }

            // FUN_020178B8 gets the running pair from sp+36/40 and FUN_020171CC's result.
            L0x02012dde :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012dc0, 1, true) + CPUTiming.FetchCycles(0x02012de0, 5, true);
            ctx.R2 = ctx.R0;
            {
                var precalc_Rd_hi = ctx.R1;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R3 = precalc_Rd_hi_out;
            }
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020178b8, false);
            ctx.R14 = 0x02012deb;
            Recomp.PushActiveCall(0x02012dea);
            Funcs.FUN_020178B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012dea)) {
                return;
            }

            // The combined pair is stored, then reread with the counter from sp+16 in R2 for
            // FUN_02016EAC.
            L0x02012dea :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012de0, 7, true);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            ctx.R2 = Loads.Word((ctx.R13 + 16));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016eac, true);
            ctx.R14 = 0x02012df9;
            Recomp.PushActiveCall(0x02012df8);
            Funcs.FUN_02016EAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012df8)) {
                return;
            }

            // FUN_02016EAC's result becomes the running pair and stays in R0:R1 for FUN_0200E31C.
            L0x02012df8 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012de0, 4, true);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e31c, true);
            ctx.R14 = 0x02012e01;
            Recomp.PushActiveCall(0x02012e00);
            Funcs.FUN_0200E31C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e00)) {
                return;
            }

            // A result of exactly 2 replaces the running pair with 0xffffffff and 0x7fefffff; any
            // other value keeps it.
            L0x02012e00 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e00, 2, true);
            {
                var precalc_aluOut = ctx.R0 - 0x00000002;
                ctx.Z = precalc_aluOut == 0x0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e0e, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e00, 5, true);
                ctx.R0 = 0x00000000;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02012f14);
                ctx.R1 = 0x7fefffff;
                // ~0 gives the low word 0xffffffff.
                ctx.R0 = ~ctx.R0;
                Memory.Write32((ctx.R13 + 36), ctx.R0);
                Memory.Write32((ctx.R13 + 40), ctx.R1);
            }

            // FUN_02012A78 is called with R0 = sp+166 and the running pair in R1:R2. R4 = sp+28
            // addresses the second pair that the loop below steps, and R5, cleared here, later
            // records which way to step.
            L0x02012e0e :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e00, 7, true);
            ctx.R1 = Loads.Word((ctx.R13 + 36));
            ctx.R2 = Loads.Word((ctx.R13 + 40));
            {
                var precalc_Rd_hi = ctx.R6;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            ctx.R4 = ctx.R13 + 28;
            {
                uint precalc_Src_alu = 0x00000000;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R5 = precalc_Src_alu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012a78, true);
            ctx.R14 = 0x02012e1d;
            Recomp.PushActiveCall(0x02012e1c);
            Funcs.FUN_02012A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e1c)) {
                return;
            }

            // FUN_020127D0 is called on sp+166 and the copy at sp+242; a nonzero R0 ends the
            // search at f90 with the running pair unchanged.
            L0x02012e1c :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e00, 2, true) + CPUTiming.FetchCycles(0x02012e20, 3, true);
            ctx.R1 = ctx.R13 + 240;
            ctx.R0 = ctx.R6;
            {
                var precalc_Rn_hi = ctx.R1;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020127d0, true);
            ctx.R14 = 0x02012e27;
            Recomp.PushActiveCall(0x02012e26);
            Funcs.FUN_020127D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e26)) {
                return;
            }

            // Otherwise FUN_02012860 on the same two areas decides R5: 1 when it returns nonzero,
            // 0 when it returns zero.
            L0x02012e26 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e20, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e66, true);
                goto L0x02012e66;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e20, 5, true);
            ctx.R1 = ctx.R13 + 240;
            ctx.R0 = ctx.R6;
            {
                var precalc_Rn_hi = ctx.R1;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012860, true);
            ctx.R14 = 0x02012e35;
            Recomp.PushActiveCall(0x02012e34);
            Funcs.FUN_02012860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e34)) {
                return;
            }

            L0x02012e34 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e20, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e3a, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e20, 1, true);
                ctx.R5 = 0x00000001;
            }

            // Copies the running pair to sp+28/32 as the pair to step. R6 = 1 when R5 is 0, so e4c
            // decrements; R6 = 0 when R5 is 1, so it increments. Neither R5 nor R6 changes inside
            // the loop.
            L0x02012e3a :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e20, 3, true) + CPUTiming.FetchCycles(0x02012e40, 4, true);
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            ctx.R6 = 0x00000001;
            Memory.Write32((ctx.R13 + 28), ctx.R0);
            Memory.Write32((ctx.R13 + 32), ctx.R1);
            ctx.Z = ctx.R5 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e4a, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e40, 1, true);
                ctx.R6 = 0x00000000;
            }

            // R7 = sp+128, the area rebuilt from the stepped pair on every pass.
            L0x02012e4a :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e40, 1, true);
            ctx.R7 = ctx.R13 + 128;

            // Step loop head; a nonzero R6 goes to the decrement at e6a, zero to the increment
            // below.
            L0x02012e4c :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e40, 2, true);
            Recomp.NoteBlock(ctx, 0x02012e4c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012e4c);
            }
            ctx.Z = ctx.R6 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e6a, true);
                goto L0x02012e6a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e40, 8, true) + CPUTiming.FetchCycles(0x02012e60, 1, true);
            // 64-bit increment of the pair at sp+28/32: low word plus 1, high word plus the carry.
            // Example: 0xffffffff and 4 become 0 and 5. The new pair, still in R0:R1, is passed to
            // FUN_0200E31C.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R2 = 0x00000000;
            {
                var precalc_Rn_hi = ctx.R0;
                uint precalc_Src_alu = 0x00000001;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.R0 = precalc_Rd_hi_out;
            }
            ctx.R1 = Loads.Word((ctx.R4 + 4));
            Memory.Write32((ctx.R4), ctx.R0);
            {
                var precalc_Rn_hi = ctx.R1;
                var precalc_Src_alu = ctx.R2;
                var precalc_Carry = (uint)(ctx.C ? 1 : 0);
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu + precalc_Carry;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                // The carry is computed in 64 bits so a sum above 0xffffffff sets C.
                ctx.C = (ulong)precalc_Rn_hi + (ulong)precalc_Src_alu + precalc_Carry > 0xffffffffUL;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Memory.Write32((ctx.R4 + 4), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200e31c, true);
            ctx.R14 = 0x02012e63;
            Recomp.PushActiveCall(0x02012e62);
            Funcs.FUN_0200E31C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e62)) {
                return;
            }

            // A FUN_0200E31C result of 2 ends the search at f90 through e66; any other result goes
            // on through e68 to e78.
            L0x02012e62 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e60, 2, true);
            {
                var precalc_aluOut = ctx.R0 - 0x00000002;
                ctx.Z = precalc_aluOut == 0x0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e68, true);
                goto L0x02012e68;
            }

            // Also reached directly from e26 when FUN_020127D0 was nonzero.
            L0x02012e66 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f90, true);
            goto L0x02012f90;

            L0x02012e68 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e78, true);
            goto L0x02012e78;

            // 64-bit decrement: low word minus 1, high word minus the borrow, taken when C is
            // clear, that is when the low word was 0. Example: 0 and 5 become 0xffffffff and 4.
            // This path goes straight to e78 without calling FUN_0200E31C.
            L0x02012e6a :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e60, 7, true);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R0 = 0x00000000;
            {
                var precalc_Rd_hi = ctx.R2;
                uint precalc_Src_alu = 0x00000001;
                var precalc_aluOut = precalc_Rd_hi - precalc_Src_alu;
                ctx.C = precalc_Rd_hi >= precalc_Src_alu;
                ctx.R2 = precalc_aluOut;
            }
            ctx.R3 = Loads.Word((ctx.R4 + 4));
            Memory.Write32((ctx.R4), ctx.R2);
            ctx.R3 = ctx.R3 - ctx.R0 - (uint)(!ctx.C ? 1 : 0);
            Memory.Write32((ctx.R4 + 4), ctx.R3);

            // FUN_02012A78 rebuilds sp+128 from the stepped pair at sp+28/32.
            L0x02012e78 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e60, 4, true) + CPUTiming.FetchCycles(0x02012e80, 1, true);
            ctx.R1 = Loads.Word((ctx.R13 + 28));
            ctx.R2 = Loads.Word((ctx.R13 + 32));
            {
                var precalc_Rd_hi = ctx.R7;
                uint precalc_Src_mem = 0x0;
                var precalc_Rd_hi_out = precalc_Rd_hi + precalc_Src_mem;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rd_hi;
                ctx.V = (int)((precalc_Rd_hi ^ precalc_Rd_hi_out) & (precalc_Src_mem ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012a78, true);
            ctx.R14 = 0x02012e83;
            Recomp.PushActiveCall(0x02012e82);
            Funcs.FUN_02012A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e82)) {
                return;
            }

            // Increment case (R5 = 1): FUN_02012860(sp+128, sp+242) returning zero ends the loop
            // at f36 with no swap; nonzero falls into e94, which then sends R5 = 1 to f18.
            L0x02012e82 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e80, 2, true);
            ctx.Z = ctx.R5 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e94, true);
                goto L0x02012e94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e80, 5, true);
            ctx.R1 = ctx.R13 + 240;
            ctx.R0 = ctx.R7;
            {
                var precalc_Rn_hi = ctx.R1;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012860, true);
            ctx.R14 = 0x02012e91;
            Recomp.PushActiveCall(0x02012e90);
            Funcs.FUN_02012860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012e90)) {
                return;
            }

            L0x02012e90 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e80, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f36, true);
                goto L0x02012f36;
            }

            // Decrement case (R5 = 0): FUN_02012860 is called with the arguments the other way
            // round, sp+242 then sp+128. Nonzero accepts the step at f18 and loops; zero swaps the
            // areas and pairs below and ends at f36.
            L0x02012e94 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e80, 2, true);
            ctx.Z = ctx.R5 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f18, true);
                goto L0x02012f18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012e80, 4, true) + CPUTiming.FetchCycles(0x02012ea0, 1, true);
            ctx.R0 = ctx.R13 + 240;
            {
                var precalc_Rn_hi = ctx.R0;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            ctx.R1 = ctx.R13 + 128;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012860, true);
            ctx.R14 = 0x02012ea3;
            Recomp.PushActiveCall(0x02012ea2);
            Funcs.FUN_02012860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012ea2)) {
                return;
            }

            L0x02012ea2 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ea0, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f18, true);
                goto L0x02012f18;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ea0, 5, true);
            // Swaps the 38-byte areas at sp+166 and sp+128 using sp+90 as a spare: sp+166 to
            // sp+90, then sp+128 to sp+166, then sp+90 to sp+128, 19 halfwords each.
            ctx.R3 = ctx.R13 + 164;
            ctx.R2 = ctx.R13 + 88;
            ctx.R3 = ctx.R3 + 2;
            ctx.R2 = ctx.R2 + 2;
            ctx.R1 = 0x00000013;

            L0x02012eb0 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ea0, 6, true);
            Recomp.NoteBlock(ctx, 0x02012eb0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012eb0);
            }
            ctx.R0 = Loads.Halfword((ctx.R3));
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16((ctx.R2), (ushort)(ctx.R0));
            ctx.R2 = ctx.R2 + 2;
            {
                var precalc_Rn = ctx.R1 - 0x00000001;
                ctx.Z = precalc_Rn == 0x0;
                ctx.R1 = precalc_Rn;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012eb0, true);
                goto L0x02012eb0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ea0, 2, true) + CPUTiming.FetchCycles(0x02012ec0, 2, true);
            // Second copy of the swap: sp+128 into sp+166.
            ctx.R2 = ctx.R13 + 164;
            ctx.R3 = ctx.R13 + 128;
            ctx.R2 = ctx.R2 + 2;
            ctx.R1 = 0x00000013;

            L0x02012ec4 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ec0, 6, true);
            Recomp.NoteBlock(ctx, 0x02012ec4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012ec4);
            }
            ctx.R0 = Loads.Halfword((ctx.R3));
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16((ctx.R2), (ushort)(ctx.R0));
            ctx.R2 = ctx.R2 + 2;
            {
                var precalc_Rn = ctx.R1 - 0x00000001;
                ctx.Z = precalc_Rn == 0x0;
                ctx.R1 = precalc_Rn;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012ec4, true);
                goto L0x02012ec4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ec0, 4, true);
            // Third copy of the swap: the saved contents at sp+90 into sp+128.
            ctx.R3 = ctx.R13 + 88;
            ctx.R3 = ctx.R3 + 2;
            ctx.R2 = ctx.R13 + 128;
            ctx.R1 = 0x00000013;

            L0x02012ed8 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ec0, 4, true) + CPUTiming.FetchCycles(0x02012ee0, 2, true);
            Recomp.NoteBlock(ctx, 0x02012ed8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012ed8);
            }
            ctx.R0 = Loads.Halfword((ctx.R3));
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16((ctx.R2), (ushort)(ctx.R0));
            ctx.R2 = ctx.R2 + 2;
            {
                var precalc_Rn = ctx.R1 - 0x00000001;
                ctx.Z = precalc_Rn == 0x0;
                ctx.R1 = precalc_Rn;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012ed8, true);
                goto L0x02012ed8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012ee0, 9, true);
            // Swaps the pairs at sp+36/40 and sp+28/32 as well, so the area at sp+166 still
            // belongs to the pair at sp+36/40 and sp+128 to sp+28/32.
            ctx.R2 = Loads.Word((ctx.R13 + 36));
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            ctx.R3 = Loads.Word((ctx.R13 + 40));
            ctx.R1 = Loads.Word((ctx.R13 + 32));
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);
            Memory.Write32((ctx.R13 + 28), ctx.R2);
            Memory.Write32((ctx.R13 + 32), ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f36, true);
            goto L0x02012f36;

            // Accepts the step: copies sp+128 into sp+166 and sp+28/32 into sp+36/40, keeping each
            // area matched with its pair, then returns to e4c to step again from the accepted
            // pair.
            L0x02012f18 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f00, 4, true);
            ctx.R2 = ctx.R13 + 164;
            ctx.R3 = ctx.R13 + 128;
            ctx.R2 = ctx.R2 + 2;
            ctx.R1 = 0x00000013;

            L0x02012f20 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f20, 6, true);
            Recomp.NoteBlock(ctx, 0x02012f20);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02012f20);
            }
            ctx.R0 = Loads.Halfword((ctx.R3));
            ctx.R3 = ctx.R3 + 2;
            Memory.Write16((ctx.R2), (ushort)(ctx.R0));
            ctx.R2 = ctx.R2 + 2;
            {
                var precalc_Rn = ctx.R1 - 0x00000001;
                ctx.Z = precalc_Rn == 0x0;
                ctx.R1 = precalc_Rn;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f20, true);
                goto L0x02012f20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f20, 5, true);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            ctx.R1 = Loads.Word((ctx.R13 + 32));
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012e4c, true);
            goto L0x02012e4c;

            // Fills two more areas from the three in use: FUN_020128F4(sp+90, sp+242, sp+166) here
            // and FUN_020128F4(sp+52, sp+128, sp+242) next. FUN_020127D0(sp+90, sp+52) then picks
            // between the two pairs.
            L0x02012f36 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f20, 5, true) + CPUTiming.FetchCycles(0x02012f40, 4, true);
            ctx.R5 = ctx.R13 + 88;
            ctx.R5 = ctx.R5 + 2;
            ctx.R1 = ctx.R13 + 240;
            ctx.R2 = ctx.R13 + 164;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 + 2;
            {
                var precalc_Rn_hi = ctx.R2;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R2 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020128f4, true);
            ctx.R14 = 0x02012f49;
            Recomp.PushActiveCall(0x02012f48);
            Funcs.FUN_020128F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012f48)) {
                return;
            }

            // R4 = sp+52 is kept for the calls after this one.
            L0x02012f48 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f40, 7, true);
            ctx.R4 = ctx.R13 + 52;
            ctx.R2 = ctx.R13 + 240;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R13 + 128;
            {
                var precalc_Rn_hi = ctx.R2;
                uint precalc_Src_alu = 0x00000002;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R2 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020128f4, true);
            ctx.R14 = 0x02012f57;
            Recomp.PushActiveCall(0x02012f56);
            Funcs.FUN_020128F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012f56)) {
                return;
            }

            // R5 still points at sp+90 from the first FUN_020128F4 call.
            L0x02012f56 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f40, 4, true);
            ctx.R0 = ctx.R5;
            {
                var precalc_Rn_hi = ctx.R4;
                uint precalc_Src_alu = 0x00000000;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020127d0, true);
            ctx.R14 = 0x02012f5f;
            Recomp.PushActiveCall(0x02012f5e);
            Funcs.FUN_020127D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012f5e)) {
                return;
            }

            // When FUN_020127D0 is nonzero, only bit 0 of the low word at sp+36 decides: 0 keeps
            // sp+36/40, 1 takes sp+28/32 at f88. The high word is ANDed with 0 and both XORs are
            // with 0, so the OR holds just that bit. Example: 0x12345678 has bit 0 clear and keeps
            // the running pair.
            L0x02012f5e :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f40, 1, true) + CPUTiming.FetchCycles(0x02012f60, 1, true);
            ctx.Z = ctx.R0 == 0x0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f7c, true);
                goto L0x02012f7c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f60, 12, true);
            ctx.R2 = Loads.Word((ctx.R13 + 36));
            ctx.R0 = 0x00000001;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R0 = 0x00000000;
            ctx.R3 = Loads.Word((ctx.R13 + 40));
            ctx.R1 = 0x00000000;
            ctx.R3 = ctx.R3 & ctx.R1;
            ctx.R1 = 0x00000000;
            ctx.R1 = ctx.R1 ^ ctx.R3;
            ctx.R0 = ctx.R0 ^ ctx.R2;
            {
                var precalc_Rd_hi_out = ctx.R0 | ctx.R1;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.R0 = precalc_Rd_hi_out;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f90, true);
                goto L0x02012f90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f60, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f88, true);
            goto L0x02012f88;

            // When FUN_020127D0 is zero, FUN_02012860(sp+90, sp+52) decides: nonzero keeps
            // sp+36/40, zero falls into f88.
            L0x02012f7c :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f60, 2, true) + CPUTiming.FetchCycles(0x02012f80, 2, true);
            ctx.R0 = ctx.R5;
            {
                var precalc_Rn_hi = ctx.R4;
                uint precalc_Src_alu = 0x00000000;
                var precalc_Rd_hi_out = precalc_Rn_hi + precalc_Src_alu;
                ctx.N = (int)precalc_Rd_hi_out < 0;
                ctx.Z = precalc_Rd_hi_out == 0x0;
                ctx.C = precalc_Rd_hi_out < precalc_Rn_hi;
                ctx.V = (int)((precalc_Rn_hi ^ precalc_Rd_hi_out) & (precalc_Src_alu ^ precalc_Rd_hi_out)) < 0;
                ctx.R1 = precalc_Rd_hi_out;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012860, true);
            ctx.R14 = 0x02012f85;
            Recomp.PushActiveCall(0x02012f84);
            Funcs.FUN_02012860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012f84)) {
                return;
            }

            L0x02012f84 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f80, 2, true);
            ctx.Z = ctx.R0 == 0x0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012f90, true);
                goto L0x02012f90;
            }

            // The stepped pair at sp+28/32 replaces the running pair.
            L0x02012f88 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f80, 4, true);
            ctx.R0 = Loads.Word((ctx.R13 + 28));
            ctx.R1 = Loads.Word((ctx.R13 + 32));
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);

            // Byte 0 of the copy, equal to byte 0 of the caller's record, decides the last step:
            // zero returns the pair as is, nonzero passes it as R2:R3 with R0:R1 = 0 to
            // FUN_02017504 and stores that result in its place.
            L0x02012f90 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f80, 5, true);
            ctx.R0 = ctx.R13 + 240;
            ctx.R0 = ctx.R0 + 2;
            ctx.R0 = Memory.Read8((ctx.R0));
            {
                var precalc_Rn = ctx.R0;
                uint precalc_imm = 0x0;
                var precalc_aluOut = precalc_Rn - precalc_imm;
                ctx.N = (int)precalc_aluOut < 0;
                ctx.Z = precalc_aluOut == 0x0;
                ctx.C = precalc_Rn >= precalc_imm;
                ctx.V = (int)((precalc_Rn ^ precalc_imm) & (precalc_Rn ^ precalc_aluOut)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012faa, true);
                goto L0x02012faa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012f80, 3, true) + CPUTiming.FetchCycles(0x02012fa0, 3, true);
            ctx.R2 = Loads.Word((ctx.R13 + 36));
            ctx.R3 = Loads.Word((ctx.R13 + 40));
            ctx.R0 = 0x00000000;
            {
                uint precalc_Src_alu = 0x00000000;
                ctx.N = (int)precalc_Src_alu < 0;
                ctx.Z = precalc_Src_alu == 0x0;
                ctx.R1 = precalc_Src_alu;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017504, false);
            ctx.R14 = 0x02012fa7;
            Recomp.PushActiveCall(0x02012fa6);
            Funcs.FUN_02017504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02012fa6)) {
                return;
            }

            L0x02012fa6 :
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012fa0, 2, true);
            Memory.Write32((ctx.R13 + 36), ctx.R0);
            Memory.Write32((ctx.R13 + 40), ctx.R1);

            // The pair at sp+36/40 is loaded into R0:R1 as the return value; the epilogue below
            // leaves R0 and R1 untouched.
            L0x02012faa :
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02012fa0, 4, true);
            ctx.R0 = Loads.Word((ctx.R13 + 36));
            ctx.R1 = Loads.Word((ctx.R13 + 40));
            ctx.R13 = ctx.R13 + 280;
            var tmp_12 = ctx.R13;
            var ud_rm__07 = tmp_12;
            ctx.R3 = Memory.Read32((ud_rm__07));
            ctx.R4 = Memory.Read32((ud_rm__07 + 4));
            ctx.R5 = Memory.Read32((ud_rm__07 + 8));
            ctx.R6 = Memory.Read32((ud_rm__07 + 12));
            ctx.R7 = Memory.Read32((ud_rm__07 + 16));
            var tmp_13 = Memory.Read32((ud_rm__07 + 20));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ud_rm__07, 6, false);
            ctx.R13 = tmp_12 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_13, (tmp_13 & 1) != 0);
            if ((tmp_13 & 0xfffffffe) != returnLr) {
                var disTmp = tmp_13 & 0xfffffffe;
                switch (unchecked((int)disTmp)) {
                    case 0x02012bf4: goto L0x02012bf4;
                    case 0x02012bf8: goto L0x02012bf8;
                    case 0x02012c04: goto L0x02012c04;
                    case 0x02012c14: goto L0x02012c14;
                    case 0x02012c20: goto L0x02012c20;
                    case 0x02012c24: goto L0x02012c24;
                    case 0x02012c30: goto L0x02012c30;
                    case 0x02012c3c: goto L0x02012c3c;
                    case 0x02012c40: goto L0x02012c40;
                    case 0x02012c54: goto L0x02012c54;
                    case 0x02012c72: goto L0x02012c72;
                    case 0x02012c88: goto L0x02012c88;
                    case 0x02012c90: goto L0x02012c90;
                    case 0x02012caa: goto L0x02012caa;
                    case 0x02012cb8: goto L0x02012cb8;
                    case 0x02012cf2: goto L0x02012cf2;
                    case 0x02012cf6: goto L0x02012cf6;
                    case 0x02012d0a: goto L0x02012d0a;
                    case 0x02012d20: goto L0x02012d20;
                    case 0x02012d36: goto L0x02012d36;
                    case 0x02012d3e: goto L0x02012d3e;
                    case 0x02012d4e: goto L0x02012d4e;
                    case 0x02012d92: goto L0x02012d92;
                    case 0x02012da4: goto L0x02012da4;
                    case 0x02012dce: goto L0x02012dce;
                    case 0x02012dea: goto L0x02012dea;
                    case 0x02012e0e: goto L0x02012e0e;
                    case 0x02012e3a: goto L0x02012e3a;
                    case 0x02012e4a: goto L0x02012e4a;
                    case 0x02012e4c: goto L0x02012e4c;
                    case 0x02012e66: goto L0x02012e66;
                    case 0x02012e68: goto L0x02012e68;
                    case 0x02012e6a: goto L0x02012e6a;
                    case 0x02012e78: goto L0x02012e78;
                    case 0x02012e94: goto L0x02012e94;
                    case 0x02012eb0: goto L0x02012eb0;
                    case 0x02012ec4: goto L0x02012ec4;
                    case 0x02012ed8: goto L0x02012ed8;
                    case 0x02012f18: goto L0x02012f18;
                    case 0x02012f20: goto L0x02012f20;
                    case 0x02012f36: goto L0x02012f36;
                    case 0x02012f7c: goto L0x02012f7c;
                    case 0x02012f88: goto L0x02012f88;
                    case 0x02012f90: goto L0x02012f90;
                    case 0x02012faa: goto L0x02012faa;
                }
                // Error site 0x02012fb0 identifies this final pop in the JumpError report.
                if (disTmp - 0x2012bda < 0x3d8) {
                    throw Recomp.JumpError("FUN_02012BD8", 0x02012fb0, tmp_13);
                }
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_13);
                Recomp.TailJump(ctx, savedLr, returnLr);
            }
            // Last statement of the method: both the plain return and the TailJump case end here.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((tmp_13 & 1) << 5), 0x000000ff);
        }
    }
}
