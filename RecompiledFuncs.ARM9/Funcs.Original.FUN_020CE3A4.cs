/*
 * Runs one Thumb routine against the RecompContext registers. It takes an object pointer in R0 and
 * a byte-sized argument in R1, fills in many fields of that object, and returns the same pointer
 * in R0. Two pointers are fetched through FUN_0202E01C/FUN_0202DD10/FUN_0202E040 call sequences on
 * stack buffers and kept at [R13+40] and [R13+36]. Sixteen 200-byte entries at R4+372 are then set
 * up, and up to five 28-byte entries at R4+3572 are filled from those pointers. Each direct call
 * is bracketed by PushActiveCall/PopActiveCall, and every call is followed by an IsUnwinding
 * check. A re-entry with a pending resume jumps straight to the label after the matching call,
 * while Scheduler.Cycles is charged for fetches, literal loads and jumps throughout.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the object pointer in R0, which is kept in R4 for the whole body, and a second
        /// argument in R1, which is kept in R5. The routine returns R0 equal to R4. The frame is 24
        /// bytes of saved registers plus 632 bytes of locals. The locals hold outgoing stack
        /// arguments at R13+0..8, spilled values at R13+12..108, and work buffers at R13+112, +176,
        /// +196, +260, +312 and +472.
        /// </summary>
        public static void FUN_020CE3A4(RecompContext ctx) {
            Recomp.NoteEntry(34399140);
            // The caller's return address with the Thumb bit masked off. At exit it tells a normal
            // return apart from a return address that points back into this routine's own labels.
            uint _body_pc = ctx.R14 & ~(uint)1;
            // On re-entry after an unwind, each TakePendingResume address names one label here.
            // Most are the R14 value written just before a call, minus its low Thumb bit, so
            // execution continues right after that call instead of redoing the earlier steps.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34399154)) goto L0;
                if (Recomp.TakePendingResume(34399166)) goto L1;
                if (Recomp.TakePendingResume(34399188)) goto L2;
                if (Recomp.TakePendingResume(34399220)) goto L3;
                if (Recomp.TakePendingResume(34399232)) goto L4;
                if (Recomp.TakePendingResume(34399242)) goto L5;
                if (Recomp.TakePendingResume(34399250)) goto L6;
                if (Recomp.TakePendingResume(34399268)) goto L7;
                if (Recomp.TakePendingResume(34399280)) goto L8;
                if (Recomp.TakePendingResume(34399290)) goto L9;
                if (Recomp.TakePendingResume(34399298)) goto L10;
                if (Recomp.TakePendingResume(34399306)) goto L11;
                if (Recomp.TakePendingResume(34399318)) goto L12;
                if (Recomp.TakePendingResume(34399326)) goto L13;
                if (Recomp.TakePendingResume(34399336)) goto L14;
                if (Recomp.TakePendingResume(34399372)) goto L15;
                if (Recomp.TakePendingResume(34399388)) goto L16;
                if (Recomp.TakePendingResume(34399396)) goto L17;
                if (Recomp.TakePendingResume(34399410)) goto L18;
                if (Recomp.TakePendingResume(34399446)) goto L19;
                if (Recomp.TakePendingResume(34399484)) goto L20;
                if (Recomp.TakePendingResume(34399500)) goto L21;
                if (Recomp.TakePendingResume(34399520)) goto L22;
                if (Recomp.TakePendingResume(34399556)) goto L23;
                if (Recomp.TakePendingResume(34399558)) goto L24;
                if (Recomp.TakePendingResume(34399566)) goto L25;
                if (Recomp.TakePendingResume(34399580)) goto L26;
                if (Recomp.TakePendingResume(34399598)) goto L27;
                if (Recomp.TakePendingResume(34399652)) goto L28;
                if (Recomp.TakePendingResume(34399678)) goto L29;
                if (Recomp.TakePendingResume(34399686)) goto L30;
                if (Recomp.TakePendingResume(34399696)) goto L31;
                if (Recomp.TakePendingResume(34399704)) goto L32;
                if (Recomp.TakePendingResume(34399740)) goto L33;
                if (Recomp.TakePendingResume(34399746)) goto L34;
                if (Recomp.TakePendingResume(34399766)) goto L35;
                if (Recomp.TakePendingResume(34399832)) goto L36;
                if (Recomp.TakePendingResume(34399846)) goto L37;
                if (Recomp.TakePendingResume(34399896)) goto L38;
                if (Recomp.TakePendingResume(34399968)) goto L39;
                if (Recomp.TakePendingResume(34399994)) goto L40;
                if (Recomp.TakePendingResume(34400002)) goto L41;
                if (Recomp.TakePendingResume(34400014)) goto L42;
                if (Recomp.TakePendingResume(34400022)) goto L43;
                if (Recomp.TakePendingResume(34400040)) goto L44;
                if (Recomp.TakePendingResume(34400048)) goto L45;
                if (Recomp.TakePendingResume(34400126)) goto L46;
                if (Recomp.TakePendingResume(34400134)) goto L47;
                if (Recomp.TakePendingResume(34400180)) goto L48;
                if (Recomp.TakePendingResume(34400186)) goto L49;
            }
            // Entry-block timing. Scheduler events are serviced here and again at every loop head
            // (L19, L22, L38), so that long loops still let pending events run.
            Scheduler.Cycles += CPUTiming.FetchCycles(34399136, 7, true);
            Recomp.NoteBlock(ctx, 34399140);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34399140);
            // Pushes R3–R7 and LR as six words (24 bytes) at the new R13. L49 reloads them from
            // the same offsets after removing the 632-byte locals area, so both frame sizes must
            // stay in step.
            uint _sp_pre = ctx.R13;
            ctx.R13 = _sp_pre - 24;
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // Reserves 632 bytes (508 + 124) of locals below the saved registers. Every
            // R13-relative offset below is measured from this lowered R13.
            ctx.R13 = ctx.R13 - 508;
            ctx.R13 = ctx.R13 - 124;
            // R4 and R5 are callee-saved registers under the ARM procedure call standard. The body
            // relies on both keeping their values across every call that follows.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R1 + 0;
            // Sets N, Z, C and V as an add of R1 and 0 would, so Z reflects whether the argument
            // is zero. No branch here reads those flags.
            ctx.N = (int)ctx.R5 < 0; ctx.Z = ctx.R5 == 0; ctx.C = ctx.R5 < ctx.R1; ctx.V = (int)((ctx.R1 ^ ctx.R5) & (0 ^ ctx.R5)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34397308, true);
            ctx.R14 = 34399155;
            Recomp.PushActiveCall(34399154);
            // Receives the object pointer and the argument unchanged in R0 and R1.
            Funcs.FUN_020CDC7C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399154)) return;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399136, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399792);
            // Stores a fixed word into the object's first word after FUN_020CDC7C has run. The
            // order matters, because a store made before that call could be overwritten by it.
            ctx.R0 = 34606652;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 172; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (172 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34398064, true);
            ctx.R14 = 34399167;
            Recomp.PushActiveCall(34399166);
            Funcs.FUN_020CDF70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399166)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399136, 1, true) + CPUTiming.FetchCycles(34399168, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399796);
            // The word at R13+0 is the fifth, stack-passed argument of FUN_0201ABF0, and R3 is the
            // fourth. 93 << 2 = 372 is kept at R13+104 so that later steps can rebuild R4+372
            // without another literal load.
            ctx.R0 = 33995389;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399800);
            ctx.R3 = 34400213;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 93;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13 + 104, ctx.R0);
            { uint _a = ctx.R4; uint _b = ctx.R0; ctx.R0 = _a + _b; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (_b ^ ctx.R0)) < 0; }
            ctx.R1 = 16;
            uint _imm_0 = 200;
            ctx.N = (int)_imm_0 < 0; ctx.Z = _imm_0 == 0; ctx.R2 = _imm_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33663984, true);
            ctx.R14 = 34399189;
            Recomp.PushActiveCall(34399188);
            Funcs.FUN_0201ABF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399188)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399168, 6, true) + CPUTiming.FetchCycles(34399200, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399804);
            // R7 = 3727 addresses a byte field of the object. The low byte of the argument is
            // stored there and read back sign-extended. For example, an argument of 0xFE reads
            // back as -2 (0xFFFFFFFE), so later index arithmetic uses signed values.
            ctx.R7 = 3727;
            ctx.R0 = Loads.Word(ctx.R13 + 104);
            Memory.Write8(ctx.R4 + ctx.R7, (byte)ctx.R5);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R7);
            // 372 + 226 = 598 is the stride of the table at 35265420, indexed by that signed byte.
            // For example, index 3 gives 35265420 + 1794 = 35267214, and a negative index lands
            // below the table base.
            ctx.R0 = ctx.R0 + 226;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399808);
            ctx.R2 = 35265420;
            {
                uint _t = ctx.R1 * ctx.R0;
                ctx.R0 = _t;
            }
            ctx.R1 = ctx.R2 + ctx.R0;
            ctx.R0 = ctx.R1;
            // [R13+44] first gets the record address and is then overwritten with record+20. All
            // later reads through [R13+44] (offsets +7, +80+i*20 and +87+i*20) are relative to
            // record+20, not to the record start.
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            { uint _a = ctx.R0; ctx.R0 = _a + 20; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (20 ^ ctx.R0)) < 0; }
            Memory.Write32(ctx.R13 + 44, ctx.R0);
            // The halfword at record+20 goes with the buffer at R13+260 to FUN_0205B030. The outer
            // loop later reads that buffer as 6-byte items at R13+260+i*6.
            ctx.R1 = Loads.Halfword(ctx.R1 + 20);
            ctx.R0 = ctx.R13 + 260;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927216, true);
            ctx.R14 = 34399221;
            Recomp.PushActiveCall(34399220);
            Funcs.FUN_0205B030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399220)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399200, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399812);
            // R5 is set to 0 here, and this routine does not change it again before the loop at
            // L19. Until then, R5 doubles as the zero stored at R4+168 and as a zero stack
            // argument.
            ctx.R1 = 34677193;
            ctx.R0 = ctx.R13 + 472;
            ctx.R5 = 0;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876, true);
            ctx.R14 = 34399233;
            Recomp.PushActiveCall(34399232);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399232)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399232, 5, true);
            // 0 - 1 wraps to 0xFFFFFFFF. That value is kept at R13+48 so that the second
            // FUN_0202DD10 call at L9 receives the same second argument.
            ctx.R1 = ctx.R5 - 1; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = ctx.R5 >= 1; ctx.V = (int)((ctx.R5 ^ 1) & (ctx.R5 ^ ctx.R1)) < 0;
            ctx.R0 = ctx.R13 + 472;
            Memory.Write32(ctx.R13 + 48, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 34399243;
            Recomp.PushActiveCall(34399242);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399242)) return;
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399232, 4, true);
            // The first returned pointer, kept at [R13+40]. It is the base of the 28-byte copies
            // at L35, an argument to FUN_020CED88, FUN_020CE0D4 and FUN_020CE160, and it is
            // finally passed to FUN_02026CE8 at L47.
            Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R13 + 472;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34399251;
            Recomp.PushActiveCall(34399250);
            // Closes the three-call sequence on the R13+472 buffer. The same open, query and close
            // order repeats on R13+312 at L8–L10.
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399250)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399232, 7, true) + CPUTiming.FetchCycles(34399264, 2, true);
            // 3727 - 155 = 3572. FUN_01FF98E8 gets R4+3572, 0 and 140; 140 = 5 × 28 matches the
            // five 28-byte entries the outer loop fills. [R13+52] keeps 140 so that L15 can derive
            // 356 from it.
            ctx.R0 = ctx.R7 - 155;
            ctx.R2 = 140;
            Memory.Write32(ctx.R13 + 52, ctx.R2);
            ctx.R2 = ctx.R4 + ctx.R0;
            ctx.C = ctx.R2 < ctx.R4; ctx.V = (int)((ctx.R4 ^ ctx.R2) & (ctx.R0 ^ ctx.R2)) < 0;
            ctx.R0 = ctx.R2;
            ctx.R1 = 0;
            uint _imm_1 = 140;
            ctx.N = (int)_imm_1 < 0; ctx.Z = _imm_1 == 0; ctx.R2 = _imm_1;
            Scheduler.Cycles += 2;
            ctx.R14 = 34399269;
            Recomp.PushActiveCall(34399268);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399268)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399264, 6, true);
            // The byte at R13+310 (R13+292 plus 18) is read again and again rather than kept in a
            // register. It is the third argument here and at L11, and it also feeds FUN_020CF258,
            // FUN_020CF280 and FUN_020CE2C0, and indexes the table at L47.
            ctx.R2 = ctx.R13 + 292;
            ctx.R2 = Memory.Read8(ctx.R2 + 18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399816);
            ctx.R1 = 34677271;
            ctx.R0 = ctx.R13 + 196;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            ctx.R14 = 34399281;
            Recomp.PushActiveCall(34399280);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399280)) return;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399264, 5, true);
            // The second three-call sequence, run on the buffer at R13+312 with the R13+196 buffer
            // that FUN_0200FBC4 just built as its second argument.
            ctx.R0 = ctx.R13 + 312;
            ctx.R1 = ctx.R13 + 196;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876, true);
            ctx.R14 = 34399291;
            Recomp.PushActiveCall(34399290);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399290)) return;
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399264, 3, true) + CPUTiming.FetchCycles(34399296, 1, true);
            // Reloads 0xFFFFFFFF from R13+48, because R1 was clobbered by the calls in between.
            ctx.R1 = Loads.Word(ctx.R13 + 48);
            ctx.R0 = ctx.R13 + 312;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742096, true);
            ctx.R14 = 34399299;
            Recomp.PushActiveCall(34399298);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399298)) return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399296, 4, true);
            // The second returned pointer, kept at [R13+36]. Records of 6 bytes are read from it
            // at [R13+36] + 6 + k*6, and it is passed to FUN_02026CE8 at L48.
            Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R13 + 312;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34399307;
            Recomp.PushActiveCall(34399306);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399306)) return;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399296, 6, true);
            ctx.R2 = ctx.R13 + 292;
            ctx.R2 = Memory.Read8(ctx.R2 + 18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399820);
            // Rebuilds the R13+196 buffer with a different constant and the same R13+310 byte. Its
            // address then goes to FUN_0202D5E8 with R1 = 0.
            ctx.R1 = 34677294;
            ctx.R0 = ctx.R13 + 196;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            ctx.R14 = 34399319;
            Recomp.PushActiveCall(34399318);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399318)) return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399296, 4, true);
            ctx.R0 = ctx.R13 + 196;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264, true);
            ctx.R14 = 34399327;
            Recomp.PushActiveCall(34399326);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399326)) return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399296, 1, true) + CPUTiming.FetchCycles(34399328, 4, true);
            // The FUN_0202D5E8 result is stored at R13+108, and that slot's address (not the
            // value) is passed to FUN_02023278.
            Memory.Write32(ctx.R13 + 108, ctx.R0);
            ctx.R0 = ctx.R13 + 108;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424, true);
            ctx.R14 = 34399337;
            Recomp.PushActiveCall(34399336);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399336)) return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399328, 12, true) + CPUTiming.FetchCycles(34399360, 6, true);
            // The FUN_02023278 result is kept at [R13+56] for FUN_020CE088 at L17. It is also used
            // as a base: the words at result+188 and result+196 become R1 and R2 of the indirect
            // call below.
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R13 + 56, ctx.R0);
            // Outgoing stack arguments for the indirect call are 2, 1 and R5, which is still 0.
            ctx.R0 = 2;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            ctx.R0 = ctx.R0 + 172;
            // R6 walks two loads: first the word at R4+172, then the word 12 bytes past that
            // address, which is the call target. [R13+60] is written twice, and only the second
            // value (the target) remains.
            ctx.R6 = Loads.Word(ctx.R0);
            { uint _a = ctx.R2; ctx.R2 = _a + 184; ctx.C = ctx.R2 < _a; ctx.V = (int)((_a ^ ctx.R2) & (184 ^ ctx.R2)) < 0; }
            ctx.R1 = Loads.Word(ctx.R2 + 4);
            Memory.Write32(ctx.R13 + 60, ctx.R6);
            ctx.R6 = Loads.Word(ctx.R6 + 12);
            ctx.R2 = Loads.Word(ctx.R2 + 12);
            { uint _v = 3; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
            Memory.Write32(ctx.R13 + 60, ctx.R6);
            {
                // The indirect call has no PushActiveCall. Recomp.LookupFunc resolves the target
                // address, whose low bit selects Thumb or ARM timing, and resumption after an
                // unwind uses 34399372. That address also appears in the exit switch so that a
                // return landing there reaches L15.
                uint _branch_target = ctx.R6;
                ctx.R14 = 34399373;
                Scheduler.Cycles += CPUTiming.JumpCycles(_branch_target, (_branch_target & 1u) != 0u);
                ctx.R14 = 34399373;
                Recomp.LookupFunc(_branch_target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399372)) return;
            }
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399360, 8, true);
            // 140 + 216 = 356, so FUN_01FF98E8 gets R4+356, 0 and 16. Those 16 bytes end at
            // R4+372, directly before the 200-byte entry array.
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            ctx.R1 = 0;
            ctx.R0 = ctx.R0 + 216;
            Memory.Write32(ctx.R13 + 52, ctx.R0);
            { uint _a = ctx.R4; uint _b = ctx.R0; ctx.R0 = _a + _b; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (_b ^ ctx.R0)) < 0; }
            uint _imm_2 = 16;
            ctx.N = (int)_imm_2 < 0; ctx.Z = _imm_2 == 0; ctx.R2 = _imm_2;
            Scheduler.Cycles += 2;
            ctx.R14 = 34399389;
            Recomp.PushActiveCall(34399388);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399388)) return;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399360, 2, true) + CPUTiming.FetchCycles(34399392, 2, true);
            // The sub-object at R4+172 goes to FUN_0206BA94 here. It goes to FUN_0206BAC8 later at
            // L42 and L44.
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 172; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (172 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33995412, true);
            ctx.R14 = 34399397;
            Recomp.PushActiveCall(34399396);
            Funcs.FUN_0206BA94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399396)) return;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399392, 7, true);
            // Arguments: R0 = R4+172, R1 = the FUN_02023278 result from [R13+56], and R2 = R3 = 0.
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 172; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (172 ^ ctx.R0)) < 0; }
            ctx.R1 = Loads.Word(ctx.R13 + 56);
            ctx.R2 = 0;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34398344, true);
            ctx.R14 = 34399411;
            Recomp.PushActiveCall(34399410);
            Funcs.FUN_020CE088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399410)) return;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399392, 7, true) + CPUTiming.FetchCycles(34399424, 11, true);
            // R7 becomes 3740, and the halfword at R4+3740 gets bit value 4 set. L45 later clears
            // bit values 1, 2 and 16 in the same halfword but leaves this bit alone.
            ctx.R0 = ctx.R7 + 13;
            ctx.R1 = Loads.Halfword(ctx.R4 + ctx.R0);
            ctx.R0 = 4;
            ctx.R7 = ctx.R7 + 13;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + ctx.R7, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 168;
            // Stores R5, which is 0, into the word at R4+168.
            Memory.Write32(ctx.R0, ctx.R5);
            ctx.R0 = ctx.R5;
            // [R13+100] starts at 0. It serves as the outer loop counter at L22 and as the third
            // stack argument in the inner loop. [R13+64] = R4+372 is the entry array base, and
            // [R13+104] becomes 372 + 140 = 512, which is passed as R1 to each entry's indirect
            // call.
            Memory.Write32(ctx.R13 + 100, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 104);
            ctx.R0 = ctx.R4 + ctx.R0;
            Memory.Write32(ctx.R13 + 64, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 104);
            ctx.R0 = ctx.R0 + 140;
            Memory.Write32(ctx.R13 + 104, ctx.R0);
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399424, 5, true) + CPUTiming.FetchCycles(34399456, 14, true);
            // Inner loop head: R5 runs from 0 to 15, once per 200-byte entry.
            Recomp.NoteBlock(ctx, 34399446);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34399446);
            ctx.R0 = 200;
            {
                // R5*200 is the entry offset. For example, R5 = 15 gives 3000, so the last entry
                // is at R4+3372 and ends at R4+3572.
                uint _t = ctx.R5 * ctx.R0;
                ctx.R0 = _t;
            }
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = 16;
            { uint _a = ctx.R1; uint _b = ctx.R0; ctx.R0 = _a + _b; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (_b ^ ctx.R0)) < 0; }
            // Each entry's first word points to a table whose word at offset 12 is the call
            // target. The target gets R0 = entry, R1 = 512, R2 = 16, R3 = 3, plus stack arguments
            // 1, 1 and 0.
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 104);
            Memory.Write32(ctx.R13 + 68, ctx.R6);
            ctx.R6 = Loads.Word(ctx.R6 + 12);
            { uint _v = 3; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R3 = _v; }
            Memory.Write32(ctx.R13 + 68, ctx.R6);
            {
                uint _branch_target = ctx.R6;
                ctx.R14 = 34399485;
                Scheduler.Cycles += CPUTiming.JumpCycles(_branch_target, (_branch_target & 1u) != 0u);
                ctx.R14 = 34399485;
                Recomp.LookupFunc(_branch_target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399484)) return;
            }
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399456, 2, true) + CPUTiming.FetchCycles(34399488, 6, true);
            // Recomputes the entry address, because the indirect call may have clobbered R0–R3.
            // Then FUN_01FF98E8 gets entry+184, 0 and 16, covering bytes 184–199, the last 16 of
            // the entry.
            ctx.R1 = Loads.Word(ctx.R13 + 64);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = 16;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 100);
            { uint _a = ctx.R0; ctx.R0 = _a + 184; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (184 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += 2;
            ctx.R14 = 34399501;
            Recomp.PushActiveCall(34399500);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399500)) return;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399488, 3, true);
            // Signed loop test R5 < 16. Flag V is needed for the N != V check.
            ctx.R5 = ctx.R5 + 1;
            {
                uint _cmp = ctx.R5 - 16; ctx.N = (int)_cmp < 0; ctx.V = (int)((ctx.R5 ^ 16) & (ctx.R5 ^ _cmp)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399446, true);
                goto L19;
            }
            }
            // R1 is reloaded as the sign-extended byte at R4+3727, since the loop clobbered it.
            // FUN_020CED88 gets the object, that byte, and the two pointers from [R13+40] and
            // [R13+36].
            Scheduler.Cycles += CPUTiming.FetchCycles(34399488, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399804);
            ctx.R1 = 3727;
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R1);
            ctx.R3 = Loads.Word(ctx.R13 + 36);
            { uint _tmp = ctx.R4; ctx.N = (int)(_tmp + 0) < 0; ctx.Z = (_tmp + 0) == 0; ctx.C = (uint)(_tmp + 0) < _tmp; ctx.V = ((_tmp ^ (_tmp + 0)) & (0 ^ (_tmp + 0))) >> 31 != 0; ctx.R0 = _tmp + 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34401672, true);
            ctx.R14 = 34399521;
            Recomp.PushActiveCall(34399520);
            Funcs.FUN_020CED88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399520)) return;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399520, 8, true);
            // Outer loop head: i = [R13+100] runs from 0 to 4. A slot is processed only when both
            // halfwords checked below are nonzero.
            Recomp.NoteBlock(ctx, 34399520);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34399520);
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R1 = 6;
            {
                // Reads the halfword at R13+260 + i*6 + 4 into R6. For example, i = 2 reads
                // R13+276. Zero falls through to L23 and skips the slot.
                uint _t = ctx.R0 * ctx.R1;
                ctx.R1 = _t;
            }
            ctx.R0 = ctx.R13 + 260;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R6 = Loads.Halfword(ctx.R0 + 4);
            ctx.Z = ctx.R6 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399556, true);
            } else {
                // i*20 is kept at [R13+72] for the later +87 byte reads. The halfword at [R13+44]
                // + i*20 + 80 must also be nonzero to go on to L24; zero falls into L23.
                Scheduler.Cycles += CPUTiming.FetchCycles(34399520, 8, true) + CPUTiming.FetchCycles(34399552, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 100);
                ctx.R1 = 20;
                {
                    uint _t = ctx.R0 * ctx.R1;
                    ctx.R1 = _t;
                }
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                Memory.Write32(ctx.R13 + 72, ctx.R1);
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 + 80;
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.Z = ctx.R1 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34399558, true);
                    goto L24;
                }
            }
        // Reached from both zero checks. It jumps to L41 without touching this slot.
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399552, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34400002, true);
            goto L41;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399552, 4, true);
            // FUN_0205B094 fills the buffer at R13+176. The byte at offset 15 (R13+191) is the
            // only part read afterward.
            ctx.R5 = ctx.R13 + 176;
            ctx.R0 = ctx.R5 + 0; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R5; ctx.V = (int)((ctx.R5 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33927316, true);
            ctx.R14 = 34399567;
            Recomp.PushActiveCall(34399566);
            Funcs.FUN_0205B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399566)) return;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399552, 7, true);
            ctx.R1 = ctx.R13 + 292;
            ctx.R1 = Memory.Read8(ctx.R1 + 18);
            // R5 now holds the byte at R13+191, replacing the buffer pointer. FUN_020CF258 gets
            // the object, the R13+310 byte and the halfword from R6.
            ctx.R5 = Memory.Read8(ctx.R5 + 15);
            ctx.R0 = ctx.R4;
            ctx.R2 = ctx.R6 + 0; ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0; ctx.C = ctx.R2 < ctx.R6; ctx.V = (int)((ctx.R6 ^ ctx.R2) & (0 ^ ctx.R2)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34402904, true);
            ctx.R14 = 34399581;
            Recomp.PushActiveCall(34399580);
            Funcs.FUN_020CF258(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399580)) return;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399552, 2, true) + CPUTiming.FetchCycles(34399584, 7, true);
            // Shifting left 16 and then right 16 as unsigned keeps only the low 16 bits. For
            // example, 0x12345 becomes 0x2345.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R1 = ctx.R13 + 292;
            ctx.R1 = Memory.Read8(ctx.R1 + 18);
            ctx.R0 = ctx.R4;
            // FUN_020CF280 gets the object, the R13+310 byte and the R13+191 byte.
            ctx.R2 = ctx.R5 + 0; ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0; ctx.C = ctx.R2 < ctx.R5; ctx.V = (int)((ctx.R5 ^ ctx.R2) & (0 ^ ctx.R2)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34402944, true);
            ctx.R14 = 34399599;
            Recomp.PushActiveCall(34399598);
            Funcs.FUN_020CF280(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399598)) return;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399584, 9, true) + CPUTiming.FetchCycles(34399616, 16, true) + CPUTiming.FetchCycles(34399648, 2, true);
            // Keeps the low 8 bits of the result as b in [R13+12]. b selects the 28-byte record
            // copied at L35 and is passed to the entry calls.
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            // k = (halfword - 1) & 0xFFFF, stored back at [R13+16]. For example, 1 gives k = 0,
            // and 0 gives k = 0xFFFF. k selects the 200-byte entry and the 6-byte record below.
            ctx.R0 = ctx.R0 - 1;
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 16, ctx.R1);
            // R7 = k*6 is the offset into the 6-byte records. It is kept in R7 through L38.
            ctx.R7 = ctx.R1;
            ctx.R0 = 6;
            {
                uint _t = ctx.R0 * ctx.R7;
                ctx.R7 = _t;
            }
            // [R13+76] = [R13+36] + 6, the base of the 6-byte records actually passed on.
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = 200;
            ctx.R0 = ctx.R0 + 6;
            Memory.Write32(ctx.R13 + 76, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            // R5 = k*200 and R0 = R4 + 372 + k*200, which is entry k. For example, k = 2 gives R0
            // = R4+772 and R1 = [R13+36] + 18. FUN_020CE0D4 also gets [R13+40] and b.
            ctx.R5 = ctx.R0;
            {
                uint _t = ctx.R1 * ctx.R5;
                ctx.R5 = _t;
            }
            ctx.R1 = ctx.R1 + 172;
            ctx.R0 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R0 + ctx.R5;
            { uint _a = ctx.R1; uint _b = ctx.R7; ctx.R1 = _a + _b; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = ctx.R1 < _a; ctx.V = (int)((_a ^ ctx.R1) & (_b ^ ctx.R1)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34398420, true);
            ctx.R14 = 34399653;
            Recomp.PushActiveCall(34399652);
            Funcs.FUN_020CE0D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399652)) return;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399648, 11, true);
            // Flag [R13+32] becomes 1 only when the byte at [R13+44] + i*20 + 87 is above 1. The
            // unsigned compare with 1 branches on lower-or-same, so 0 and 1 leave the flag at 0,
            // while 2 sets it.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R1 = 20;
            {
                uint _t = ctx.R0 * ctx.R1;
                ctx.R1 = _t;
            }
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R0 = ctx.R0 + 87;
            ctx.R2 = Memory.Read8(ctx.R0);
            {
                uint _cmp = ctx.R2 - 1; ctx.Z = _cmp == 0; ctx.C = ctx.R2 >= 1;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399678, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34399648, 2, true);
                ctx.R0 = 1;
                Memory.Write32(ctx.R13 + 32, ctx.R0);
            }
            }
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399648, 1, true) + CPUTiming.FetchCycles(34399680, 2, true);
            // A zero flag goes to L34.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            {
                uint _cmp = ctx.R0 - 0; ctx.N = (int)_cmp < 0; ctx.Z = _cmp == 0; ctx.C = ctx.R0 >= 0; ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ _cmp)) < 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.FetchCycles(34399680, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34399746, true);
                goto L34;
            }
            else {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399686, true);
            }
            }
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399680, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399824);
            // The byte from offset 87 is still in R2. FUN_0200FBC4 builds R13+112 from a constant,
            // that byte and b.
            ctx.R1 = 34677446;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R13 + 112;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            ctx.R14 = 34399697;
            Recomp.PushActiveCall(34399696);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399696)) return;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399680, 4, true);
            // A zero FUN_0202D504 result goes to L34 with the flag still 1.
            ctx.R0 = ctx.R13 + 112;
            { uint _v = 0; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R1 = _v; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036, true);
            ctx.R14 = 34399705;
            Recomp.PushActiveCall(34399704);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399704)) return;
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399680, 2, true);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399746, true);
                goto L34;
            }
            // Nonzero path: FUN_020CE160 gets entry k, the same 6-byte record, [R13+40], the
            // offset-87 byte in R3, and b as a stack argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(34399680, 2, true) + CPUTiming.FetchCycles(34399712, 14, true);
            ctx.R6 = Loads.Word(ctx.R13 + 44);
            ctx.R3 = Loads.Word(ctx.R13 + 72);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R3 = ctx.R6 + ctx.R3;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            ctx.R0 = 93;
            ctx.R3 = ctx.R3 + 87;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R3 = Memory.Read8(ctx.R3);
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            ctx.R0 = ctx.R0 + ctx.R5;
            { uint _a = ctx.R1; uint _b = ctx.R7; ctx.R1 = _a + _b; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = ctx.R1 < _a; ctx.V = (int)((_a ^ ctx.R1) & (_b ^ ctx.R1)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34398560, true);
            ctx.R14 = 34399741;
            Recomp.PushActiveCall(34399740);
            Funcs.FUN_020CE160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399740)) return;
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399712, 2, true) + CPUTiming.FetchCycles(34399744, 1, true);
            // Clearing the flag here makes L39 skip FUN_020CE1FC on this path.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34399766, true);
            goto L35;
        // Reached when the flag is 0, or when FUN_0202D504 returned 0. It passes FUN_020CE0D4 the
        // same arguments as the call at L27. The flag keeps its value, so FUN_020CE1FC runs only
        // when the offset-87 byte is above 1 and FUN_0202D504 returned 0.
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399744, 10, true);
            ctx.R0 = 93;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R13 + 40);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R0 + ctx.R5;
            { uint _a = ctx.R1; uint _b = ctx.R7; ctx.R1 = _a + _b; ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0; ctx.C = ctx.R1 < _a; ctx.V = (int)((_a ^ ctx.R1) & (_b ^ ctx.R1)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(34398420, true);
            ctx.R14 = 34399767;
            Recomp.PushActiveCall(34399766);
            Funcs.FUN_020CE0D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399766)) return;
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399744, 5, true) + CPUTiming.FetchCycles(34399776, 7, true);
            // [R13+20] = i*28 is the offset of slot i's 28-byte entry. R0 = [R13+40] + b*28 is a
            // source record; for example, b = 3 gives [R13+40] + 84.
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R2 = 28;
            ctx.R1 = ctx.R0;
            {
                uint _t = ctx.R2 * ctx.R1;
                ctx.R1 = _t;
            }
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            Memory.Write32(ctx.R13 + 20, ctx.R1);
            ctx.R1 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            {
                uint _t = ctx.R2 * ctx.R1;
                ctx.R1 = _t;
            }
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34399828);
            // [R13+80] keeps 3572, and FUN_01FF9A60 gets R0 = [R13+40] + b*28, R1 = R4 + 3572 +
            // i*28 and R2 = 28.
            ctx.R1 = 3572;
            Scheduler.Cycles += CPUTiming.JumpCycles(34399832, true);
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399808, 4, true) + CPUTiming.FetchCycles(34399840, 3, true);
            Memory.Write32(ctx.R13 + 80, ctx.R1);
            ctx.R2 = ctx.R4 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            { uint _a = ctx.R2; uint _b = ctx.R1; ctx.R1 = _a + _b; ctx.C = ctx.R1 < _a; ctx.V = (int)((_a ^ ctx.R1) & (_b ^ ctx.R1)) < 0; }
            { uint _v = 28; ctx.N = (int)_v < 0; ctx.Z = _v == 0; ctx.R2 = _v; }
            Scheduler.Cycles += 2;
            ctx.R14 = 34399847;
            Recomp.PushActiveCall(34399846);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399846)) return;
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399840, 13, true) + CPUTiming.FetchCycles(34399872, 12, true);
            // The inner counter j at [R13+28] starts at 1, so the first 6-byte group (entry
            // offsets 4–9) is left unchanged. R1 = [R13+36] + k*6, so its +6, +8 and +10 reads hit
            // the record passed to FUN_020CE0D4.
            ctx.R0 = 1;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            ctx.R1 = ctx.R0 + ctx.R7;
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R6 = ctx.R4 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = ctx.R0 + 4;
            // R12 and [R13+96] hold 3576, [R13+92] and [R13+88] hold 3578, and [R13+84] and
            // [R13+80] hold 3580: the three halfword offsets within group j of slot i.
            ctx.R12 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = ctx.R0 + 4;
            Memory.Write32(ctx.R13 + 96, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = ctx.R0 + 6;
            Memory.Write32(ctx.R13 + 92, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = ctx.R0 + 6;
            Memory.Write32(ctx.R13 + 88, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            Memory.Write32(ctx.R13 + 84, ctx.R0);
            ctx.R0 = ctx.R0 + 8;
            Memory.Write32(ctx.R13 + 84, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R0 = ctx.R0 + 8;
            Memory.Write32(ctx.R13 + 80, ctx.R0);
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399872, 4, true) + CPUTiming.FetchCycles(34399904, 16, true) + CPUTiming.FetchCycles(34399936, 10, true);
            Recomp.NoteBlock(ctx, 34399896);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34399896);
            // For j = 1..3, adds the signed halfwords at R1+6, R1+8 and R1+10 to the halfwords at
            // R4 + 3576 + i*28 + j*6, +2 and +4. For example, i = 0, j = 1 starts at R4+3582. Sums
            // are truncated to 16 bits on store.
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = 6;
            {
                uint _t = ctx.R2 * ctx.R0;
                ctx.R0 = _t;
            }
            ctx.R3 = 6;
            ctx.R0 = ctx.R6 + ctx.R0;
            ctx.R2 = ctx.R12;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Word(ctx.R13 + 96);
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R13 + 92);
            ctx.R3 = 8;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Word(ctx.R13 + 88);
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
            ctx.R2 = Loads.Word(ctx.R13 + 84);
            ctx.R3 = 10;
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
            ctx.R3 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
            ctx.R3 = ctx.R2 + ctx.R3;
            ctx.R2 = Loads.Word(ctx.R13 + 80);
            Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            {
                // Signed loop test j < 4. Groups j = 1, 2 and 3 cover entry offsets 10–27.
                uint _cmp = ctx.R0 - 4; ctx.N = (int)_cmp < 0; ctx.V = (int)((ctx.R0 ^ 4) & (ctx.R0 ^ _cmp)) < 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34399896, true);
                goto L38;
            }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34399936, 6, true);
            // R6 = 372 is kept in R6 so that L40 can rebuild entry k's address. FUN_0206BAC8 gets
            // R4 + 372 + k*200.
            ctx.R6 = 93;
            ctx.R6 = ctx.R6 << 2;
            ctx.R0 = ctx.R4 + ctx.R6;
            { uint _a = ctx.R0; uint _b = ctx.R5; ctx.R0 = _a + _b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (_b ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33995464, true);
            ctx.R14 = 34399969;
            Recomp.PushActiveCall(34399968);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399968)) return;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399968, 3, true);
            // A zero flag skips FUN_020CE1FC and the second FUN_0206BAC8.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34400002, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34399968, 10, true);
            // FUN_020CE1FC gets the object, k, the offset-87 byte and b.
            ctx.R3 = Loads.Word(ctx.R13 + 44);
            ctx.R2 = Loads.Word(ctx.R13 + 72);
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = ctx.R3 + ctx.R2;
            ctx.R2 = ctx.R2 + 87;
            ctx.R2 = Memory.Read8(ctx.R2);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R4; ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34398716, true);
            ctx.R14 = 34399995;
            Recomp.PushActiveCall(34399994);
            Funcs.FUN_020CE1FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399994)) return;
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399968, 3, true) + CPUTiming.FetchCycles(34400000, 1, true);
            // Entry k goes to FUN_0206BAC8 a second time after FUN_020CE1FC.
            ctx.R0 = ctx.R4 + ctx.R6;
            { uint _a = ctx.R0; uint _b = ctx.R5; ctx.R0 = _a + _b; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (_b ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33995464, true);
            ctx.R14 = 34400003;
            Recomp.PushActiveCall(34400002);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400002)) return;
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400000, 5, true);
            // i += 1. The signed test i >= 5 ends the loop at L42; otherwise control returns to
            // L22.
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            ctx.R0 = ctx.R0 + 1;
            Memory.Write32(ctx.R13 + 100, ctx.R0);
            {
                uint _cmp = ctx.R0 - 5; ctx.N = (int)_cmp < 0; ctx.V = (int)((ctx.R0 ^ 5) & (ctx.R0 ^ _cmp)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34400014, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34400000, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34399520, true);
                goto L22;
            }
            }
        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400000, 4, true);
            // The sub-object at R4+172 goes to FUN_0206BAC8 once the five slots are done.
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 172; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (172 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33995464, true);
            ctx.R14 = 34400023;
            Recomp.PushActiveCall(34400022);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400022)) return;
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400000, 4, true);
            // When the byte at [R13+44] + 7 equals 1, FUN_020CE2C0 and the second FUN_0206BAC8 on
            // R4+172 are skipped.
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            ctx.R1 = Memory.Read8(ctx.R0 + 7);
            ctx.Z = ctx.R1 - 1 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34400048, true);
                goto L45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34400000, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34400032, 4, true);
            // FUN_020CE2C0 gets the object, the offset-7 byte still in R1, and the R13+310 byte.
            ctx.R2 = ctx.R13 + 292;
            ctx.R2 = Memory.Read8(ctx.R2 + 18);
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R4; ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34398912, true);
            ctx.R14 = 34400041;
            Recomp.PushActiveCall(34400040);
            Funcs.FUN_020CE2C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400040)) return;
        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400032, 4, true);
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 172; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (172 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33995464, true);
            ctx.R14 = 34400049;
            Recomp.PushActiveCall(34400048);
            Funcs.FUN_0206BAC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400048)) return;
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400032, 8, true) + CPUTiming.FetchCycles(34400064, 16, true) + CPUTiming.FetchCycles(34400096, 15, true);
            // 233 << 4 = 3728. The halfwords at R4+3728, +3734, +3732 and +3730 become 0; the last
            // two copy the re-read value of R4+3734, which was just zeroed.
            ctx.R0 = 233;
            ctx.R0 = ctx.R0 << 4;
            ctx.R2 = 0;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            ctx.R1 = ctx.R0 + 6;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R1 = ctx.R0 + 4;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0 + 2;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            // Three read-modify-write steps on the halfword at R4+3740 (3728 + 12) clear bit
            // values 1, 2 and 16 in turn. For example, 0x0017 becomes 0x0004, which keeps the bit
            // set at L18.
            ctx.R1 = ctx.R1 + 12;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R1 = 1;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 12;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 12;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R1 = 2;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 12;
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 12;
            ctx.R2 = Loads.Halfword(ctx.R4 + ctx.R1);
            ctx.R1 = 16;
            ctx.R0 = ctx.R0 + 12;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            Memory.Write16(ctx.R4 + ctx.R0, (ushort)ctx.R2);
            // FUN_020290C0 is timed as an ARM-state target (false), unlike the Thumb calls. It
            // gets R4+24 here and R4+36 next; L47 then overwrites words at those offsets.
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 24; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (24 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
            ctx.R14 = 34400127;
            Recomp.PushActiveCall(34400126);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400126)) return;
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400096, 1, true) + CPUTiming.FetchCycles(34400128, 3, true);
            ctx.R0 = ctx.R4;
            { uint _a = ctx.R0; ctx.R0 = _a + 36; ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < _a; ctx.V = (int)((_a ^ ctx.R0) & (36 ^ ctx.R0)) < 0; }
            Scheduler.Cycles += CPUTiming.JumpCycles(33722560, false);
            ctx.R14 = 34400135;
            Recomp.PushActiveCall(34400134);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400134)) return;
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400128, 13, true) + CPUTiming.FetchCycles(34400160, 10, true);
            // Index = (byte at R13+310 - 1) * 4 into a table of 4-byte rows. For example, byte 2
            // gives offset 4. A byte of 0 wraps the offset to 0xFFFFFFFC, which the added address
            // carries as -4.
            ctx.R0 = ctx.R13 + 292;
            ctx.R0 = Memory.Read8(ctx.R0 + 18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34400196);
            ctx.R1 = 34576516;
            { uint _a = ctx.R0; ctx.R0 = _a - 1; ctx.V = (int)((_a ^ 1) & (_a ^ ctx.R0)) < 0; }
            // Each of the four signed bytes in the row is shifted left 12 (times 4096) and stored
            // at R4+24, +28, +36 and +40. For example, -3 becomes 0xFFFFD000.
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R4 + 24, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34400200);
            ctx.R1 = 34576517;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R4 + 28, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34400204);
            ctx.R1 = 34576518;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R1 = ctx.R1 << 12;
            Memory.Write32(ctx.R4 + 36, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34400208);
            ctx.R1 = 34576519;
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
            {
                // Flags as for LSLS #12: C is the last bit shifted out, which is bit 20 of the
                // unshifted value (1048576 = 1 << 20).
                uint _result = ctx.R0 << 12;
                ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                ctx.C = (ctx.R0 & 1048576) != 0;
                ctx.R0 = _result;
            }
            Memory.Write32(ctx.R4 + 40, ctx.R0);
            // Both pointers from L5 and L10 ([R13+40], then [R13+36]) go to FUN_02026CE8 after
            // their last use above.
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 34400181;
            Recomp.PushActiveCall(34400180);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400180)) return;
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34400160, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = 34400187;
            Recomp.PushActiveCall(34400186);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34400186)) return;
        L49:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34400160, 3, true) + CPUTiming.FetchCycles(34400192, 1, true);
            // The return value R0 is the object pointer, with flags set as an add of 0 would set
            // them.
            ctx.R0 = ctx.R4 + 0;
            ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0; ctx.C = ctx.R0 < ctx.R4; ctx.V = (int)((ctx.R4 ^ ctx.R0) & (0 ^ ctx.R0)) < 0;
            // Removes the 632-byte locals area first, so that R13 again points at the six saved
            // words pushed on entry.
            ctx.R13 = ctx.R13 + 508;
            ctx.R13 = ctx.R13 + 124;
            uint _fin_c = ctx.R13;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_fin_c, 6, false);
            ctx.R3 = Memory.Read32(_fin_c + 0);
            ctx.R4 = Memory.Read32(_fin_c + 4);
            ctx.R5 = Memory.Read32(_fin_c + 8);
            ctx.R6 = Memory.Read32(_fin_c + 12);
            ctx.R7 = Memory.Read32(_fin_c + 16);
            // The saved LR is restored only into a local. The target decides whether to return,
            // jump internally or jump elsewhere, and its low bit selects Thumb timing.
            uint _restore_lr = Memory.Read32(_fin_c + 20);
            ctx.R13 = ctx.R13 + 24;
            // A target equal to _body_pc is a plain return to the caller, and only the CPSR update
            // below runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(_restore_lr, (_restore_lr & 1u) != 0u);
            uint _final_target = _restore_lr & ~(uint)1;
            // Any other target inside this routine must be one of the listed labels, each reached
            // by a goto.
            if (_final_target != _body_pc) {
                switch (_final_target) {
                    case 34399372: goto L15;
                    case 34399446: goto L19;
                    case 34399484: goto L20;
                    case 34399520: goto L22;
                    case 34399556: goto L23;
                    case 34399558: goto L24;
                    case 34399678: goto L29;
                    case 34399686: goto L30;
                    case 34399746: goto L34;
                    case 34399766: goto L35;
                    case 34399832: goto L36;
                    case 34399896: goto L38;
                    case 34400002: goto L41;
                    case 34400014: goto L42;
                    case 34400048: goto L45;
                }
                // Unsigned subtraction maps [34399142, 34400212) onto 0..1069, and lower addresses
                // wrap to large values. For example, 34399500 gives 358 < 1070 and no case, so
                // JumpError is thrown.
                if (_final_target - 34399142u < 1070u) throw Recomp.JumpError("FUN_020CE3A4", 34400192, _restore_lr);
                // Targets outside the routine run through IndirectJump, and TailJump then
                // continues from R14 as saved before that jump.
                uint _return_addr = ctx.R14;
                Recomp.IndirectJump(ctx, _restore_lr);
                Recomp.TailJump(ctx, _return_addr, _body_pc);
            }
            // Bit 5 (0x20) of CPSR is the Thumb state bit; it is set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_restore_lr & 0x1u) << 5), 0xFF);
        }
    }
}
