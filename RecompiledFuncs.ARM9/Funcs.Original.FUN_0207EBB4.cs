/*
 * Runs one guest ARM9 routine as a loop over a guest structure, with each step charging its cycle
 * cost to the scheduler. It saves r3–r7 and lr, reserves a 680-byte frame and sets a continue flag
 * at sp+8 to 1. On each pass R5 picks one of four handlers through a halfword jump table, or skips
 * the table when R5 is above 3. Each handler calls other Funcs methods and updates fields of the
 * structure whose base is placed in R4, then usually stores the next R5 and joins a shared call of
 * FUN_020249A8. The loop ends once the handler that writes 0 to sp+8 has run; the frame is then
 * released and the popped return address decides how control leaves. Any call can start unwinding,
 * and the checks at the top let a later entry resume at one of the listed labels.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest registers and flags live in ctx; the caller's R0 is copied to R6 and kept there
        /// for the whole call, apart from one case where it is replaced. The method returns in one
        /// of three ways: the popped return address matches the entry lr, control is handed to an
        /// address outside this method, or a call leaves unwinding in progress and cannot resume
        /// here.
        /// </summary>
        public static void FUN_0207EBB4(LibRecomp.RecompContext ctx)
        {
            // 34073524 is 0x0207EBB4, the address in the method name; the same value is used for
            // the first NoteBlock and the first event check.
            LibRecomp.ARM9.Recomp.NoteEntry(34073524);
            // Scratch value for instructions that load a constant and set N and Z from it.
            uint __t;
            // The entry return address with bit 0 cleared; the epilogue compares the popped pc
            // against it to tell a normal return from a jump elsewhere. Example: an lr of
            // 0x02001235 is kept as 0x02001234.
            uint lr_entry = ctx.R14 & ~1U;
            // On resume, each TakePendingResume is tried in address order with one of this
            // method's label addresses, and the first that returns true jumps straight to that
            // label, skipping the prologue and the frame setup. If none of them returns true,
            // execution falls through to the normal entry path below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073542)) goto L_0207ebc6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073548)) goto L_0207ebcc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073572)) goto L_0207ebe4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073578)) goto L_0207ebea;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073610)) goto L_0207ec0a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073616)) goto L_0207ec10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073628)) goto L_0207ec1c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073636)) goto L_0207ec24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073640)) goto L_0207ec28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073650)) goto L_0207ec32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073656)) goto L_0207ec38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073666)) goto L_0207ec42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073682)) goto L_0207ec52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073696)) goto L_0207ec60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073708)) goto L_0207ec6c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073726)) goto L_0207ec7e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073740)) goto L_0207ec8c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073744)) goto L_0207ec90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073774)) goto L_0207ecae;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073786)) goto L_0207ecba;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073788)) goto L_0207ecbc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073798)) goto L_0207ecc6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073806)) goto L_0207ecce;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073810)) goto L_0207ecd2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073812)) goto L_0207ecd4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073830)) goto L_0207ece6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073836)) goto L_0207ecec;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073844)) goto L_0207ecf4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073852)) goto L_0207ecfc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073860)) goto L_0207ed04;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073866)) goto L_0207ed0a;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073874)) goto L_0207ed12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073888)) goto L_0207ed20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073896)) goto L_0207ed28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073910)) goto L_0207ed36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073916)) goto L_0207ed3c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073924)) goto L_0207ed44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073948)) goto L_0207ed5c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073986)) goto L_0207ed82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34073992)) goto L_0207ed88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074014)) goto L_0207ed9e;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074028)) goto L_0207edac;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074036)) goto L_0207edb4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074044)) goto L_0207edbc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074048)) goto L_0207edc0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074052)) goto L_0207edc4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074056)) goto L_0207edc8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074060)) goto L_0207edcc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074066)) goto L_0207edd2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074072)) goto L_0207edd8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074074)) goto L_0207edda;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074076)) goto L_0207eddc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074082)) goto L_0207ede2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074090)) goto L_0207edea;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074094)) goto L_0207edee;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34074102)) goto L_0207edf6;
            }
            // Entry block: fetch cycles are charged, the block is noted, and pending events are
            // handled once the cycle count reaches NextEvent, all before any guest register or
            // memory is changed.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073504, 6, true) + CPUTiming.FetchCycles(34073536, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34073524);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34073524);
            uint sp_47 = ctx.R13;
            // sp_49 is 24 bytes below the incoming SP, room for the six words pushed next, with r3
            // at the lowest address and lr at the highest; the epilogue reads them back from the
            // same offsets.
            uint sp_49 = sp_47 - 24;
            NTRModern.ARM9.Memory.Write32(sp_49, ctx.R3);               // push: r3 at sp_49+0
            NTRModern.ARM9.Memory.Write32(sp_49 + 4u, ctx.R4);               // push: r4 at sp_49+4
            NTRModern.ARM9.Memory.Write32(sp_49 + 8u, ctx.R5);               // push: r5 at sp_49+8
            NTRModern.ARM9.Memory.Write32(sp_49 + 12u, ctx.R6);               // push: r6 at sp_49+12
            NTRModern.ARM9.Memory.Write32(sp_49 + 16u, ctx.R7);               // push: r7 at sp_49+16
            NTRModern.ARM9.Memory.Write32(sp_49 + 20u, ctx.R14);               // push: lr at sp_49+20
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_49, 6, true); // push cycle adjustment
            // SP drops by the 24-byte push, then by 508 and by 172, so the frame holds 680 bytes
            // of locals. The epilogue adds 508 and 172 back before popping, so both places must
            // change together. Locals used here sit at sp+0, +4, +8, +12, +28, +44, +64 and +80.
            ctx.R13 = sp_47 - 24;
            ctx.R13 -= 508U;
            ctx.R13 -= 172U;
            // Adding 0 copies R0 into R6 and sets C and V the way the guest instruction does; both
            // end up clear for any input, because the sum never wraps and cannot overflow.
            uint _t138 = ctx.R0;
            uint _t139 = 0;
            uint _t140 = _t138 + _t139;
            ctx.C = _t140 < _t138;
            ctx.V = ((_t138 ^ _t140) & (_t139 ^ _t140)) >> 31 != 0;
            ctx.R6 = _t140;
            // R0 = 1 is both stored at sp+8 as the loop-continue flag and passed to FUN_020249A8.
            // R5 = 0 is the first jump-table index, and Z is set from that 0.
            ctx.R0 = 1;
            __t = 0;
            ctx.N = (int)__t < 0;
            ctx.Z = __t == 0;
            ctx.R5 = __t;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // Each call follows the same pattern: it charges the branch cost, puts the call-site
            // address plus 1 in R14 (so bit 0 is set), and wraps the call in PushActiveCall and
            // PopActiveCall. If IsUnwinding is set afterwards and TryResumeAt for this site
            // returns false, the method returns at once, without releasing its frame or restoring
            // r3–r7.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 34073543; // 0x0207ebc7
            LibRecomp.ARM9.Recomp.PushActiveCall(34073542);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073542)) return;
        L_0207ebc6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073536, 3, true);
            // R7 and R4 take two fixed guest addresses, and each load is charged as a word read.
            // R7 is indexed as a word table by the value at R4+32, and R4 is the base of the
            // fields the handlers update. Neither register is written again before the epilogue.
            // The first pass then jumps to the flag test at L_0207edee instead of going straight
            // into the loop body.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074108);
            ctx.R7 = 35276936;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074112);
            ctx.R4 = 35276784;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074094, true);
            goto L_0207edee;
        L_0207ebcc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073536, 2, true);
            // Loop head, reached from the flag test on every pass; the block is noted and due
            // events are handled before R5 is examined.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34073548);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34073548);
            // An unsigned compare with 3, where C set and Z clear means "higher". An R5 above 3
            // skips the table and goes through L_0207ecba to the end-of-pass call, leaving R5 as
            // it is. Values 0 to 3 continue to the jump table.
            uint _t141 = ctx.R5;
            uint _t142 = 3;
            uint _t143 = _t141 - _t142;
            ctx.N = (int)_t143 < 0; ctx.Z = _t143 == 0;
            ctx.C = _t141 >= _t142;
            ctx.V = ((_t141 ^ _t142) & (_t141 ^ _t143)) >> 31 != 0;
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073786, true);
                goto L_0207ecba;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073536, 6, true);
            // Table lookup: R0 = 2*R5 + 34073558, and the halfword at R0+6 is read, so entry k
            // sits at 34073564 + 2k. The shift pair sign-extends that halfword, and it is added to
            // 34073566. Example: R5 = 2 reads the halfword at 34073568.
            uint _t144 = ctx.R5;
            uint _t145 = ctx.R5;
            uint _t146 = _t144 + _t145;
            ctx.V = ((_t144 ^ _t146) & (_t145 ^ _t146)) >> 31 != 0;
            ctx.R0 = _t146;
            ctx.R0 = ctx.R0 + 34073558U;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6U);
            ctx.R0 = ctx.R0 << 16;
            uint _t147 = (uint)((int)ctx.R0 >> 16);
            ctx.C = ((ctx.R0 & 0x8000U) != 0U);
            ctx.R0 = _t147;
            uint _t148 = (uint)(34073566 + (int)ctx.R0);
            // The branch cost is charged on the full sum. Bit 0 is then ignored when matching, and
            // a result that is not one of the four labels throws SwitchError, which carries this
            // method's name, the site 34073562 and the computed target.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_t148, true);
            uint __target = _t148 & ~1U;
            switch (__target)
            {
                case 34073572: goto L_0207ebe4;
                case 34073628: goto L_0207ec1c;
                case 34073640: goto L_0207ec28;
                case 34074076: goto L_0207eddc;
                default:
                    throw SwitchError("FUN_0207EBB4", 34073562, _t148);
            }
        L_0207ebe4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073568, 3, true);
            uint _t149 = 0;
            ctx.N = (int)_t149 < 0; ctx.Z = _t149 == 0;
            ctx.R0 = _t149;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 34073579; // 0x0207ebeb
            LibRecomp.ARM9.Recomp.PushActiveCall(34073578);
            Funcs.FUN_0205D530(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073578)) return;
        L_0207ebea:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073568, 11, true) + CPUTiming.FetchCycles(34073600, 5, true);
            // R4+32 takes the previous value of R4+48, then R4+48 is cleared and R4+120 is set to
            // 54. The old R4+48 therefore becomes the index used with R7 further down.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
            ctx.R1 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 32U, ctx.R0);
            ctx.R0 = 0;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 48U, ctx.R0);
            ctx.R0 = 54;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 120U, ctx.R0);
            // The word at 35276912 is copied into R4+16, and that location is then zeroed through
            // R1, which is still 0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074116);
            ctx.R0 = 35276912;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 16U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074116);
            ctx.R0 = 35276912;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            // Subtracting 1 from R1 = 0 gives 0xFFFFFFFF, with N set and C clear because of the
            // borrow. That value is stored at R4+72 and also left in R0 as FUN_020743A8's first
            // argument, with R1 = 0 as its second.
            uint _t150 = ctx.R1;
            uint _t151 = 1;
            uint _t152 = _t150 - _t151;
            ctx.N = (int)_t152 < 0; ctx.Z = _t152 == 0;
            ctx.C = _t150 >= _t151;
            ctx.V = ((_t150 ^ _t151) & (_t150 ^ _t152)) >> 31 != 0;
            ctx.R0 = _t152;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 72U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34030504, true);
            ctx.R14 = 34073611; // 0x0207ec0b
            LibRecomp.ARM9.Recomp.PushActiveCall(34073610);
            Funcs.FUN_020743A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073610)) return;
        L_0207ec0a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073600, 3, true);
            // FUN_0207B43C is called with R0 = 0, and N and Z are set from that 0.
            uint _t153 = 0;
            ctx.N = (int)_t153 < 0; ctx.Z = _t153 == 0;
            ctx.R0 = _t153;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34059324, true);
            ctx.R14 = 34073617; // 0x0207ec11
            LibRecomp.ARM9.Recomp.PushActiveCall(34073616);
            Funcs.FUN_0207B43C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073616)) return;
        L_0207ec10:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073600, 6, true);
            // The word at R4+32, times 4, indexes the R7 table; for an index of 2 the load reads
            // R7+8. FUN_0207B5E0 gets that entry in R0 and 3 in R1. The shift also sets C from bit
            // 30 of the index.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            ctx.R1 = 3;
            uint _t154 = ctx.R0 << 2;
            ctx.N = (int)_t154 < 0; ctx.Z = _t154 == 0;
            ctx.C = ((ctx.R0 & 0x40000000U) != 0U);
            ctx.R0 = _t154;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34059744, true);
            ctx.R14 = 34073629; // 0x0207ec1d
            LibRecomp.ARM9.Recomp.PushActiveCall(34073628);
            Funcs.FUN_0207B5E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073628)) return;
        L_0207ec1c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073600, 2, true) + CPUTiming.FetchCycles(34073632, 2, true);
            // A table target that is also reached by falling through from the first handler. It
            // calls FUN_0205CEA8 with R0 = 0 and R1 = 240, then sets R5 to 2, so the next pass
            // reads table entry 2.
            ctx.R0 = 0;
            uint _t155 = 240;
            ctx.N = (int)_t155 < 0; ctx.Z = _t155 == 0;
            ctx.R1 = _t155;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34073637; // 0x0207ec25
            LibRecomp.ARM9.Recomp.PushActiveCall(34073636);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073636)) return;
        L_0207ec24:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073632, 2, true);
            uint _t156 = 2;
            ctx.N = (int)_t156 < 0; ctx.Z = _t156 == 0;
            ctx.R5 = _t156;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207ec28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073632, 5, true);
            // Third table target. It writes 2 to the word at 35250676 and calls FUN_02085FFC. The
            // R0 result is kept at sp+4 and picks the branch taken at L_0207ecae after the refresh
            // steps below.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074120);
            ctx.R0 = 35250676;
            uint _t157 = 2;
            ctx.N = (int)_t157 < 0; ctx.Z = _t157 == 0;
            ctx.R1 = _t157;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34103292, true);
            ctx.R14 = 34073651; // 0x0207ec33
            LibRecomp.ARM9.Recomp.PushActiveCall(34073650);
            Funcs.FUN_02085FFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073650)) return;
        L_0207ec32:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073632, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34050592, true);
            ctx.R14 = 34073657; // 0x0207ec39
            LibRecomp.ARM9.Recomp.PushActiveCall(34073656);
            Funcs.FUN_02079220(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073656)) return;
        L_0207ec38:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073632, 4, true) + CPUTiming.FetchCycles(34073664, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 28U, ctx.R0);
            // FUN_020790E4 is called with the word at R4+52 in R0 and 4 in R1, and its result is
            // then compared against R4+52.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 52U);
            uint _t158 = 4;
            ctx.N = (int)_t158 < 0; ctx.Z = _t158 == 0;
            ctx.R1 = _t158;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34050276, true);
            ctx.R14 = 34073667; // 0x0207ec43
            LibRecomp.ARM9.Recomp.PushActiveCall(34073666);
            Funcs.FUN_020790E4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073666)) return;
        L_0207ec42:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073664, 3, true);
            // If FUN_020790E4 returned something other than R4+52, the new value is stored back at
            // R4+52, its low byte goes to 35256245, and R4+28 is set to 1. An equal result leaves
            // all three as they were.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 52U);
            uint _t159 = ctx.R0;
            uint _t160 = ctx.R1;
            uint _t161 = _t159 - _t160;
            ctx.Z = _t161 == 0;
            ctx.V = ((_t159 ^ _t160) & (_t159 ^ _t161)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073682, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073664, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074124);
                ctx.R1 = 35256245;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 52U, ctx.R0);
                NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 28U, ctx.R0);
            }
        L_0207ec52:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073664, 7, true);
            // R0 = the index at R4+32, R1 = the word at R4+16, and R2 = the matching entry of a
            // second word table at 35276984. Example: index 3 reads 35276984+12. These are the
            // arguments for FUN_02079164.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074128);
            ctx.R2 = 35276984;
            uint _t162 = ctx.R0 << 2;
            ctx.N = (int)_t162 < 0; ctx.Z = _t162 == 0;
            ctx.C = ((ctx.R0 & 0x40000000U) != 0U);
            ctx.R3 = _t162;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 16U);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34050404, true);
            ctx.R14 = 34073697; // 0x0207ec61
            LibRecomp.ARM9.Recomp.PushActiveCall(34073696);
            Funcs.FUN_02079164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073696)) return;
        L_0207ec60:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073696, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            // A FUN_02079164 result that differs from R4+32 replaces the index and sets R4+28 to
            // 1. Later lookups in this handler then use the new index.
            uint _t163 = ctx.R0 - ctx.R1;
            ctx.Z = _t163 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073708, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073696, 3, true);
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 32U, ctx.R0);
                ctx.R0 = 1;
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 28U, ctx.R0);
            }
        L_0207ec6c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073696, 3, true);
            // The two calls below run only when R4+28 equals 1. First FUN_0207B5E0 gets the R7
            // entry for the possibly updated index and 3. Any other flag value skips straight to
            // FUN_02079248.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28U);
            uint _t164 = ctx.R0;
            uint _t165 = 1;
            uint _t166 = _t164 - _t165;
            ctx.N = (int)_t166 < 0; ctx.Z = _t166 == 0;
            ctx.C = _t164 >= _t165;
            ctx.V = ((_t164 ^ _t165) & (_t164 ^ _t166)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073740, true);
                goto L_0207ec8c;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073696, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            ctx.R1 = 3;
            uint _t167 = ctx.R0 << 2;
            ctx.N = (int)_t167 < 0; ctx.Z = _t167 == 0;
            ctx.C = ((ctx.R0 & 0x40000000U) != 0U);
            ctx.R0 = _t167;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34059744, true);
            ctx.R14 = 34073727; // 0x0207ec7f
            LibRecomp.ARM9.Recomp.PushActiveCall(34073726);
            Funcs.FUN_0207B5E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073726)) return;
        L_0207ec7e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073696, 1, true) + CPUTiming.FetchCycles(34073728, 6, true);
            // A single scaled index, R2, reads both the R7 table and the 35276984 table, so
            // FUN_0207AFD8 receives matching entries in R0 and R1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074128);
            ctx.R1 = 35276984;
            uint _t168 = ctx.R0 << 2;
            ctx.N = (int)_t168 < 0; ctx.Z = _t168 == 0;
            ctx.C = ((ctx.R0 & 0x40000000U) != 0U);
            ctx.R2 = _t168;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R2);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34058200, true);
            ctx.R14 = 34073741; // 0x0207ec8d
            LibRecomp.ARM9.Recomp.PushActiveCall(34073740);
            Funcs.FUN_0207AFD8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073740)) return;
        L_0207ec8c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073728, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34050632, true);
            ctx.R14 = 34073745; // 0x0207ec91
            LibRecomp.ARM9.Recomp.PushActiveCall(34073744);
            Funcs.FUN_02079248(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073744)) return;
        L_0207ec90:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073728, 3, true);
            // Second test of R4+28. When it is 1, FUN_020795C8 gets R0 = the word at 35277320 +
            // 16*(R4+48) + 4. R1 is the R7 entry for the current index, reduced to its low byte
            // and sign-extended; for example, 0x000001FE gives 0xFFFFFFFE.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28U);
            uint _t169 = ctx.R0 - 1;
            ctx.Z = _t169 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073728, 5, true) + CPUTiming.FetchCycles(34073760, 7, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
                // The table at 35277320 holds 16-byte records, selected by R4+48. A value of 2
                // picks the record at 35277352, and this step reads its second word.
                ctx.R1 = ctx.R0 << 4;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074132);
                ctx.R0 = 35277320;
                uint _t170 = ctx.R0;
                uint _t171 = ctx.R1;
                uint _t172 = _t170 + _t171;
                ctx.V = ((_t170 ^ _t172) & (_t171 ^ _t172)) >> 31 != 0;
                ctx.R0 = _t172;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4U);
                ctx.R1 = ctx.R1 << 2;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R1);
                ctx.R1 = ctx.R1 << 24;
                uint _t173 = (uint)((int)ctx.R1 >> 24);
                ctx.N = (int)_t173 < 0; ctx.Z = _t173 == 0;
                ctx.C = ((ctx.R1 & 0x800000U) != 0U);
                ctx.R1 = _t173;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34051528, true);
                ctx.R14 = 34073775; // 0x0207ecaf
                LibRecomp.ARM9.Recomp.PushActiveCall(34073774);
                Funcs.FUN_020795C8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073774)) return;
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073774, true);
            }
        L_0207ecae:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073760, 3, true);
            // The FUN_02085FFC result saved at sp+4 picks the way out. A value of 1 goes on to
            // L_0207ecbc, and 2 goes through L_0207edda, which sets R5 to 3. Any other value goes
            // to L_0207ecba, and because this code leaves R5 untouched on that path, the same
            // table entry is chosen again on the next pass.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4U);
            uint _t174 = ctx.R0;
            uint _t175 = 1;
            uint _t176 = _t174 - _t175;
            ctx.Z = _t176 == 0;
            ctx.V = ((_t174 ^ _t175) & (_t174 ^ _t176)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073788, true);
                goto L_0207ecbc;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073760, 2, true);
            uint _t177 = ctx.R0;
            uint _t178 = 2;
            uint _t179 = _t177 - _t178;
            ctx.N = (int)_t179 < 0; ctx.Z = _t179 == 0;
            ctx.C = _t177 >= _t178;
            ctx.V = ((_t177 ^ _t178) & (_t177 ^ _t179)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073786, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073760, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074074, true);
                goto L_0207edda;
            }
        L_0207ecba:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073760, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207ecbc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073760, 2, true) + CPUTiming.FetchCycles(34073792, 3, true);
            // With sp+4 equal to 1, FUN_02078DF4 is called with the R7 entry for the current
            // index. A zero result continues at L_0207ecd4; anything else loads R0 = 0 and R1 =
            // 250 and calls FUN_0205CEA8 through L_0207ecce.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            uint _t180 = ctx.R0 << 2;
            ctx.N = (int)_t180 < 0; ctx.Z = _t180 == 0;
            ctx.C = ((ctx.R0 & 0x40000000U) != 0U);
            ctx.R0 = _t180;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34049524, true);
            ctx.R14 = 34073799; // 0x0207ecc7
            LibRecomp.ARM9.Recomp.PushActiveCall(34073798);
            Funcs.FUN_02078DF4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073798)) return;
        L_0207ecc6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073792, 2, true);
            uint _t181 = ctx.R0;
            uint _t182 = 0;
            uint _t183 = _t181 - _t182;
            ctx.Z = _t183 == 0;
            ctx.C = _t181 >= _t182;
            ctx.V = ((_t181 ^ _t182) & (_t181 ^ _t183)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073812, true);
                goto L_0207ecd4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073792, 2, true);
            ctx.R0 = 0;
            uint _t184 = 250;
            ctx.N = (int)_t184 < 0; ctx.Z = _t184 == 0;
            ctx.R1 = _t184;
        L_0207ecce:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073792, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34073806);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34073806);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34073811; // 0x0207ecd3
            LibRecomp.ARM9.Recomp.PushActiveCall(34073810);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073810)) return;
        L_0207ecd2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073792, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207ecd4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073792, 6, true);
            // Reads the first word of the 16-byte record chosen by R4+48. After 1 is subtracted, N
            // != V is a signed less-than test, so 0 or any negative value goes to L_0207edd2.
            // Example: 0 - 1 = -1 sets N and clears V, so it branches; 0x80000000 also branches,
            // through overflow.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
            ctx.R1 = ctx.R0 << 4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074132);
            ctx.R0 = 35277320;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            uint _t185 = ctx.R1;
            uint _t186 = 1;
            uint _t187 = _t185 - _t186;
            ctx.N = (int)_t187 < 0; ctx.Z = _t187 == 0;
            ctx.C = _t185 >= _t186;
            ctx.V = ((_t185 ^ _t186) & (_t185 ^ _t187)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074066, true);
                goto L_0207edd2;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073824, 3, true);
            // The record word, still in R1, is passed with the buffer at sp+28 to FUN_0203C8C0.
            // FUN_020750A0 is then called on the same buffer, and its result becomes R1 for
            // FUN_02025A28, with R0 = 10.
            ctx.R0 = ctx.R13 + 28U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34073831; // 0x0207ece7
            LibRecomp.ARM9.Recomp.PushActiveCall(34073830);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073830)) return;
        L_0207ece6:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073824, 3, true);
            ctx.R0 = ctx.R13 + 28U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34073837; // 0x0207eced
            LibRecomp.ARM9.Recomp.PushActiveCall(34073836);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073836)) return;
        L_0207ecec:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073824, 4, true);
            uint _t188 = ctx.R0;
            uint _t189 = 0;
            uint _t190 = _t188 + _t189;
            ctx.C = _t190 < _t188;
            ctx.V = ((_t188 ^ _t190) & (_t189 ^ _t190)) >> 31 != 0;
            ctx.R1 = _t190;
            uint _t191 = 10;
            ctx.N = (int)_t191 < 0; ctx.Z = _t191 == 0;
            ctx.R0 = _t191;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34073845; // 0x0207ecf5
            LibRecomp.ARM9.Recomp.PushActiveCall(34073844);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073844)) return;
        L_0207ecf4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073824, 4, true);
            // FUN_0207E4C8 gets the words at R4+84 and R4+56. Its result goes through the same
            // FUN_0203C8C0 and FUN_020750A0 pair, this time with the buffer at sp+12, and then to
            // FUN_02025A28 with R0 = 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 84U);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 56U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34071752, true);
            ctx.R14 = 34073853; // 0x0207ecfd
            LibRecomp.ARM9.Recomp.PushActiveCall(34073852);
            Funcs.FUN_0207E4C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073852)) return;
        L_0207ecfc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073824, 2, true) + CPUTiming.FetchCycles(34073856, 2, true);
            uint _t192 = ctx.R0;
            uint _t193 = 0;
            uint _t194 = _t192 + _t193;
            ctx.N = (int)_t194 < 0; ctx.Z = _t194 == 0;
            ctx.C = _t194 < _t192;
            ctx.V = ((_t192 ^ _t194) & (_t193 ^ _t194)) >> 31 != 0;
            ctx.R1 = _t194;
            ctx.R0 = ctx.R13 + 12U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34073861; // 0x0207ed05
            LibRecomp.ARM9.Recomp.PushActiveCall(34073860);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073860)) return;
        L_0207ed04:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073856, 3, true);
            ctx.R0 = ctx.R13 + 12U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34033824, true);
            ctx.R14 = 34073867; // 0x0207ed0b
            LibRecomp.ARM9.Recomp.PushActiveCall(34073866);
            Funcs.FUN_020750A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073866)) return;
        L_0207ed0a:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073856, 4, true);
            uint _t195 = ctx.R0;
            uint _t196 = 0;
            uint _t197 = _t195 + _t196;
            ctx.C = _t197 < _t195;
            ctx.V = ((_t195 ^ _t197) & (_t196 ^ _t197)) >> 31 != 0;
            ctx.R1 = _t197;
            uint _t198 = 0;
            ctx.N = (int)_t198 < 0; ctx.Z = _t198 == 0;
            ctx.R0 = _t198;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            ctx.R14 = 34073875; // 0x0207ed13
            LibRecomp.ARM9.Recomp.PushActiveCall(34073874);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073874)) return;
        L_0207ed12:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073856, 7, true);
            // The record's first word is reloaded and passed with sp+64 to FUN_0203C8C0. The shift
            // that forms R2 sets C from bit 28 of R4+48.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
            ctx.R0 = ctx.R13 + 64U;
            uint _t199 = ctx.R1 << 4;
            ctx.N = (int)_t199 < 0; ctx.Z = _t199 == 0;
            ctx.C = ((ctx.R1 & 0x10000000U) != 0U);
            ctx.R2 = _t199;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074132);
            ctx.R1 = 35277320;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
            ctx.R14 = 34073889; // 0x0207ed21
            LibRecomp.ARM9.Recomp.PushActiveCall(34073888);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073888)) return;
        L_0207ed20:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073888, 4, true);
            // FUN_02075EAC is called with sp+44 in R0 and sp+64 in R1. The byte read next, at
            // sp+60, is 16 bytes into the sp+44 area.
            ctx.R0 = ctx.R13 + 44U;
            ctx.R1 = ctx.R13 + 64U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34037420, true);
            ctx.R14 = 34073897; // 0x0207ed29
            LibRecomp.ARM9.Recomp.PushActiveCall(34073896);
            Funcs.FUN_02075EAC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073896)) return;
        L_0207ed28:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073888, 4, true);
            ctx.R0 = ctx.R13 + 44U;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 16U);
            uint _t200 = ctx.R0;
            uint _t201 = 0;
            uint _t202 = _t200 - _t201;
            ctx.Z = _t202 == 0;
            ctx.C = _t200 >= _t201;
            ctx.V = ((_t200 ^ _t201) & (_t200 ^ _t202)) >> 31 != 0;
            // A non-zero byte at sp+60 continues to L_0207ed36. A zero byte loads R0 = 0 and R1 =
            // 302, where 302 is charged as a word read, and goes to the shared FUN_0205CEA8 call,
            // ending the pass with R5 unchanged.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073910, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073888, 3, true);
                uint _t203 = 0;
                ctx.N = (int)_t203 < 0; ctx.Z = _t203 == 0;
                ctx.R0 = _t203;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074136);
                ctx.R1 = 302;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073806, true);
                goto L_0207ecce;
            }
        L_0207ed36:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073888, 3, true);
            uint _t204 = 0;
            ctx.N = (int)_t204 < 0; ctx.Z = _t204 == 0;
            ctx.R0 = _t204;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 34073917; // 0x0207ed3d
            LibRecomp.ARM9.Recomp.PushActiveCall(34073916);
            Funcs.FUN_0205D530(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073916)) return;
        L_0207ed3c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073888, 2, true) + CPUTiming.FetchCycles(34073920, 2, true);
            ctx.R0 = 1;
            uint _t205 = 241;
            ctx.N = (int)_t205 < 0; ctx.Z = _t205 == 0;
            ctx.R1 = _t205;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34073925; // 0x0207ed45
            LibRecomp.ARM9.Recomp.PushActiveCall(34073924);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073924)) return;
        L_0207ed44:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073920, 2, true);
            uint _t206 = ctx.R0;
            uint _t207 = 0;
            uint _t208 = _t206 - _t207;
            ctx.Z = _t208 == 0;
            ctx.C = _t206 >= _t207;
            ctx.V = ((_t206 ^ _t207) & (_t206 ^ _t208)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074060, true);
                goto L_0207edcc;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073920, 10, true);
            // The R7 entry for the current index, times 598 and added to 35265420, selects a
            // 598-byte slot; entry 2 gives 35265420 + 1196 = 35266616. FUN_02043B20 is called with
            // R0 = sp+80 and R1 = that slot address.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074140);
            ctx.R2 = 598;
            ctx.R1 = ctx.R1 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R1);
            ctx.R0 = ctx.R13 + 80U;
            uint _t209 = ctx.R1 * ctx.R2;
            ctx.R2 = _t209;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074144);
            ctx.R1 = 35265420;
            uint _t210 = ctx.R1;
            uint _t211 = ctx.R2;
            uint _t212 = _t210 + _t211;
            ctx.N = (int)_t212 < 0; ctx.Z = _t212 == 0;
            ctx.C = _t212 < _t210;
            ctx.V = ((_t210 ^ _t212) & (_t211 ^ _t212)) >> 31 != 0;
            ctx.R1 = _t212;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33831712, true);
            ctx.R14 = 34073949; // 0x0207ed5d
            LibRecomp.ARM9.Recomp.PushActiveCall(34073948);
            Funcs.FUN_02043B20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073948)) return;
        L_0207ed5c:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073920, 2, true) + CPUTiming.FetchCycles(34073952, 12, true);
            // R1 = the second word of the record chosen by R4+48, saved at sp+0 for use after the
            // next two calls. R5 is reused as a pointer to sp+80 + 20*R1; for example, R1 = 3
            // gives sp+140, and the byte compared with R6 is read from sp+167.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 48U);
            ctx.R1 = ctx.R0 << 4;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074132);
            ctx.R0 = 35277320;
            uint _t213 = ctx.R0;
            uint _t214 = ctx.R1;
            uint _t215 = _t213 + _t214;
            ctx.R0 = _t215;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4U);
            ctx.R0 = 20;
            ctx.R2 = ctx.R1;
            uint _t216 = ctx.R0 * ctx.R2;
            ctx.R2 = _t216;
            ctx.R0 = ctx.R13 + 80U;
            ctx.R5 = ctx.R0 + ctx.R2;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 27U);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
            uint _t217 = ctx.R6;
            uint _t218 = ctx.R0;
            uint _t219 = _t217 - _t218;
            ctx.Z = _t219 == 0;
            ctx.C = _t217 >= _t218;
            ctx.V = ((_t217 ^ _t218) & (_t217 ^ _t219)) >> 31 != 0;
            // If the byte at R5+27 already equals R6, R0 = 1 and R1 = 244 go to FUN_0205CEA8, R5
            // becomes 1 again, and nothing is written back to the slot.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074048, true);
                goto L_0207edc0;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073952, 2, true);
            // When R6 is 0, it is replaced by FUN_02087174(8) plus 1, kept to 8 bits, so a result
            // of 7 gives 8 and a result of 255 gives 0. The new R6 stays in use for the rest of
            // this call, including later passes of the loop. A non-zero R6 is used as it is.
            uint _t220 = ctx.R6;
            uint _t221 = 0;
            uint _t222 = _t220 - _t221;
            ctx.Z = _t222 == 0;
            ctx.C = _t220 >= _t221;
            ctx.V = ((_t220 ^ _t221) & (_t220 ^ _t222)) >> 31 != 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073992, true);
                goto L_0207ed88;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073952, 2, true) + CPUTiming.FetchCycles(34073984, 1, true);
            uint _t223 = 8;
            ctx.N = (int)_t223 < 0; ctx.Z = _t223 == 0;
            ctx.R0 = _t223;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107764, true);
            ctx.R14 = 34073987; // 0x0207ed83
            LibRecomp.ARM9.Recomp.PushActiveCall(34073986);
            Funcs.FUN_02087174(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34073986)) return;
        L_0207ed82:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073984, 3, true);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R6 = ctx.R0 >> 24;
        L_0207ed88:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073984, 11, true);
            // R6 is written into the byte at R5+27. FUN_02043B20 is then called with its arguments
            // in the reverse order of the earlier call: R0 is the 598-byte slot, recomputed from
            // the same index, and R1 is sp+80.
            NTRModern.ARM9.Memory.Write8(ctx.R5 + 27U, (byte)ctx.R6);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 32U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074140);
            ctx.R1 = 598;
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
            uint _t224 = ctx.R0 * ctx.R1;
            ctx.R1 = _t224;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34074144);
            ctx.R0 = 35265420;
            uint _t225 = ctx.R0;
            uint _t226 = ctx.R1;
            uint _t227 = _t225 + _t226;
            ctx.N = (int)_t227 < 0; ctx.Z = _t227 == 0;
            ctx.C = _t227 < _t225;
            ctx.V = ((_t225 ^ _t227) & (_t226 ^ _t227)) >> 31 != 0;
            ctx.R0 = _t227;
            ctx.R1 = ctx.R13 + 80U;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33831712, true);
            ctx.R14 = 34074015; // 0x0207ed9f
            LibRecomp.ARM9.Recomp.PushActiveCall(34074014);
            Funcs.FUN_02043B20(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074014)) return;
        L_0207ed9e:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34073984, 1, true) + CPUTiming.FetchCycles(34074016, 6, true);
            // FUN_0207AEB4 gets R0 = sp+80, R1 = the word saved at sp+0 minus 4, R2 = the halfword
            // at R5+20, and R3 = the byte just written at R5+27. Example: a saved 6 gives R1 = 2,
            // while a saved 2 gives 0xFFFFFFFE with C clear.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 20U);
            ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 27U);
            ctx.R0 = ctx.R13 + 80U;
            uint _t228 = ctx.R1;
            uint _t229 = 4;
            uint _t230 = _t228 - _t229;
            ctx.N = (int)_t230 < 0; ctx.Z = _t230 == 0;
            ctx.C = _t228 >= _t229;
            ctx.V = ((_t228 ^ _t229) & (_t228 ^ _t230)) >> 31 != 0;
            ctx.R1 = _t230;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34057908, true);
            ctx.R14 = 34074029; // 0x0207edad
            LibRecomp.ARM9.Recomp.PushActiveCall(34074028);
            Funcs.FUN_0207AEB4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074028)) return;
        L_0207edac:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074016, 4, true);
            // After the slot update, FUN_0205CEA8 is called with 1 and 242, and FUN_0207E534 is
            // called with the words at R4+84 and R4+56.
            ctx.R0 = 1;
            uint _t231 = 242;
            ctx.N = (int)_t231 < 0; ctx.Z = _t231 == 0;
            ctx.R1 = _t231;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34074037; // 0x0207edb5
            LibRecomp.ARM9.Recomp.PushActiveCall(34074036);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074036)) return;
        L_0207edb4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074016, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 84U);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 56U);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34071860, true);
            ctx.R14 = 34074045; // 0x0207edbd
            LibRecomp.ARM9.Recomp.PushActiveCall(34074044);
            Funcs.FUN_0207E534(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074044)) return;
        L_0207edbc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074016, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34074044);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34074044);
            // Shared by this success path and by sp+4 == 2 through L_0207edda. It notes the block,
            // handles due events and sets R5 to 3, which also ends R5's use as a pointer.
            uint _t232 = 3;
            ctx.N = (int)_t232 < 0; ctx.Z = _t232 == 0;
            ctx.R5 = _t232;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207edc0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 2, true);
            // Equal-byte case: the 244 code is loaded and joins the shared call below.
            ctx.R0 = 1;
            uint _t233 = 244;
            ctx.N = (int)_t233 < 0; ctx.Z = _t233 == 0;
            ctx.R1 = _t233;
        L_0207edc4:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 2, true);
            // Shared tail for the 243 and 244 codes. It calls FUN_0205CEA8 with R0 = 1 and the R1
            // chosen by the block that jumped here, then sets R5 to 1.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34074052);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34074052);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34074057; // 0x0207edc9
            LibRecomp.ARM9.Recomp.PushActiveCall(34074056);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074056)) return;
        L_0207edc8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 2, true);
            uint _t234 = 1;
            ctx.N = (int)_t234 < 0; ctx.Z = _t234 == 0;
            ctx.R5 = _t234;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207edcc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 3, true);
            ctx.R0 = 1;
            uint _t235 = 243;
            ctx.N = (int)_t235 < 0; ctx.Z = _t235 == 0;
            ctx.R1 = _t235;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074052, true);
            goto L_0207edc4;
        L_0207edd2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 3, true);
            // The record word was 0 or negative: FUN_020CCE08 is called with R0 = 0, and the pass
            // ends with R5 unchanged.
            uint _t236 = 0;
            ctx.N = (int)_t236 < 0; ctx.Z = _t236 == 0;
            ctx.R0 = _t236;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34393608, true);
            ctx.R14 = 34074073; // 0x0207edd9
            LibRecomp.ARM9.Recomp.PushActiveCall(34074072);
            Funcs.FUN_020CCE08(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074072)) return;
        L_0207edd8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074090, true);
            goto L_0207edea;
        L_0207edda:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074044, true);
            goto L_0207edbc;
        L_0207eddc:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074048, 2, true) + CPUTiming.FetchCycles(34074080, 1, true);
            uint _t237 = 0;
            ctx.N = (int)_t237 < 0; ctx.Z = _t237 == 0;
            ctx.R0 = _t237;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33936688, true);
            ctx.R14 = 34074083; // 0x0207ede3
            LibRecomp.ARM9.Recomp.PushActiveCall(34074082);
            Funcs.FUN_0205D530(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074082)) return;
        L_0207ede2:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074080, 4, true);
            ctx.R0 = 4;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 60U, ctx.R0);
            uint _t238 = 0;
            ctx.N = (int)_t238 < 0; ctx.Z = _t238 == 0;
            ctx.R0 = _t238;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8U, ctx.R0);
        L_0207edea:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074080, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 34074095; // 0x0207edef
            LibRecomp.ARM9.Recomp.PushActiveCall(34074094);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34074094)) return;
        L_0207edee:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074080, 3, true);
            // Loop test: a non-zero word at sp+8 branches back to L_0207ebcc, and zero goes to the
            // epilogue. The flag is reread from memory each time, so the loop stops only when that
            // stored word is 0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8U);
            uint _t239 = ctx.R0;
            uint _t240 = 0;
            uint _t241 = _t239 - _t240;
            ctx.N = (int)_t241 < 0; ctx.Z = _t241 == 0;
            ctx.C = _t239 >= _t240;
            ctx.V = ((_t239 ^ _t240) & (_t239 ^ _t241)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34074102, true);
                goto L_0207edf6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34074080, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34073548, true);
            goto L_0207ebcc;
        L_0207edf6:
            uint __tpop;
            do
            {
                // Epilogue: one extra cycle is charged with the fetch, the 508 and 172 bytes of
                // locals are released, and then r3–r7 and the return address are reloaded from the
                // six words the prologue pushed.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34074080, 3, true);
                ctx.R13 += 508U;
                ctx.R13 += 172U;
                uint _t242 = ctx.R13;
                uint __sp = _t242;                               // pop: sp value
                ctx.R3 = NTRModern.ARM9.Memory.Read32(__sp);               // pop: r3 from __sp+0
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__sp + 4u);               // pop: r4 from __sp+4
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__sp + 8u);               // pop: r5 from __sp+8
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__sp + 12u);               // pop: r6 from __sp+12
                ctx.R7 = NTRModern.ARM9.Memory.Read32(__sp + 16u);               // pop: r7 from __sp+16
                __tpop = NTRModern.ARM9.Memory.Read32(__sp + 20u);               // pop: pc value
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 6, false); // pop cycle adjustment
                ctx.R13 = _t242 + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__tpop, (__tpop & 1U) != 0); // branch type estimate
                // A popped address equal to the entry lr, with bit 0 ignored, is a normal return
                // and leaves the do-block for L_exit. Any other address is treated as a jump and
                // is first matched against the labels inside this method.
                if ((__tpop & ~1U) == (lr_entry & ~1U)) break;
                switch (__tpop & ~1U)
                {
                    case 34073548: goto L_0207ebcc;
                    case 34073572: goto L_0207ebe4;
                    case 34073628: goto L_0207ec1c;
                    case 34073640: goto L_0207ec28;
                    case 34073682: goto L_0207ec52;
                    case 34073708: goto L_0207ec6c;
                    case 34073740: goto L_0207ec8c;
                    case 34073774: goto L_0207ecae;
                    case 34073786: goto L_0207ecba;
                    case 34073788: goto L_0207ecbc;
                    case 34073806: goto L_0207ecce;
                    case 34073812: goto L_0207ecd4;
                    case 34073910: goto L_0207ed36;
                    case 34073992: goto L_0207ed88;
                    case 34074044: goto L_0207edbc;
                    case 34074048: goto L_0207edc0;
                    case 34074052: goto L_0207edc4;
                    case 34074060: goto L_0207edcc;
                    case 34074066: goto L_0207edd2;
                    case 34074074: goto L_0207edda;
                    case 34074076: goto L_0207eddc;
                    case 34074090: goto L_0207edea;
                    case 34074094: goto L_0207edee;
                    case 34074102: goto L_0207edf6;
                    default:
                        {
                            // Addresses from 34073526 up to but not including 34074148 lie inside
                            // this method but match no label, so they throw JumpError. Any other
                            // address is passed to IndirectJump and then TailJump, with the R14
                            // current at this point and lr_entry, and the CPSR update at L_exit
                            // still runs afterwards.
                            if ((__tpop & ~1UL) >= 34073526 && (__tpop & ~1UL) < 34073526 + 622) throw JumpError("FUN_0207EBB4", 34074106, __tpop);
                            uint __cont = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __tpop);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __cont, lr_entry);
                            goto L_exit;
                        }
                }
            } while (false);
        // CPSR bit 5 (0x20) is replaced by bit 0 of the return address, and the other bits are
        // kept. For example, an odd return address sets the bit.
        L_exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__tpop & 1U) << 5), 255);
        }
    }
}
