/*
 * Two Thumb routines of the ARM9 code run against a shared RecompContext register file, the Memory
 * bus and the Scheduler cycle counter. Each one saves r4 and lr on the emulated stack and makes
 * its calls through Funcs, passing values in ctx registers. Each ends with a POP whose loaded pc
 * is handled in one of three ways: the entry lr gives a plain return, a known label inside the
 * routine resumes there, and any other target is rejected with JumpError or passed to
 * IndirectJump. Labels placed after each call let a resumed run re-enter mid-body through
 * TakePendingResume. That path skips the prologue, so the stack frame must already be in place.
 */
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using RecompContext = LibRecomp.RecompContext;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        #region entry 0x020D54E4

        /// <summary>
        /// Stores the literal 0x021130B8 into the first word of the object at r0. It then calls
        /// FUN_020C4764 with the word at offset 4, but only when that word is nonzero. Next it
        /// calls FUN_0202FA5C with r0+8, and finally returns the original r0 in r0.
        /// </summary>
        public static void FUN_020D54E4(RecompContext ctx)
        {
            uint _cmp1, _cmp2, _cmp3;
            uint _addL, _addR, _addSum;
            uint _popV2, _popV3;
            Recomp.NoteEntry(0x020D54E4u);
            // Entry lr with its Thumb bit cleared; the final POP compares the popped pc against it
            // to tell a normal return from any other target.
            uint __thumb_self = ctx.R14 & ~1u;
            // On resume, control jumps straight past the call whose return address matches,
            // skipping the push, so r4 and the saved lr are expected on the stack already.
            if (Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D54F6u)) goto L_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D54FEu)) goto L_1A;
            }
            // Cycle accounting and event delivery at block start (B0).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D54E0u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D54E4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D54E4u);
            {
                // PUSH
                var rbase_pu = ctx.R13 - 8u;
                // The lower address gets r4 and the next word gets lr, the same order the POP
                // reads them back.
                Memory.Write32(rbase_pu, ctx.R4);
                Memory.Write32(rbase_pu + 4, ctx.R14);
                // The cycle count is reduced by SequentialSaving for the two back-to-back stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rbase_pu, 2, true);
                ctx.R13 = ctx.R13 - 8u;
            }
            // MOV r4, r0 (Rd=r4, Rs=r0)
            ctx.R4 = ctx.R0;
            // LDR pc-relative; [0x020D5504] = 0x021130B8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5504u);
            ctx.R0 = 0x021130B8u;
            // r4 holds the incoming r0, so the literal lands at offset 0 of that object before
            // offset 4 is read.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 0x4u);
            // CMP r0, #0: with a zero right operand C always ends true and V false; only Z drives
            // the branch below.
            _cmp1 = ctx.R0;
            _cmp2 = 0u;
            _cmp3 = _cmp1 - _cmp2;
            ctx.N = (int)_cmp3 < 0;
            ctx.Z = _cmp3 == 0u;
            ctx.C = _cmp1 >= _cmp2;
            ctx.V = (int)((_cmp1 ^ _cmp2) & (_cmp1 ^ _cmp3)) < 0;
            // A zero word at offset 4 skips FUN_020C4764; otherwise that word is passed to it in
            // r0.
            if (ctx.Z)
            {
                // Conditional branch B1 -> 0x020D54F6, taken
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D54F6u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D54E0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4764u, true);
                // LR = 0x020D54F7 (BL return address)
                ctx.R14 = 0x020D54F7u;
                // BL -> FUN_020C4764 @ 0x020C4764
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020D54F6u);
                Funcs.FUN_020C4764(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee started an unwind, execution continues here only when TryResumeAt
                // accepts this return address; otherwise the method leaves at once without running
                // the epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D54F6u)) return;
            }
        L_12:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D54E0u, 4, true);
            // MOV r0, r4 (Rd=r0, Rs=r4)
            ctx.R0 = ctx.R4;
            // ADD r0, r0, #8 (Rd=r0, Rn=r0, Rm=#8)
            _addL = ctx.R0;
            _addR = 8u;
            _addSum = _addL + _addR;
            ctx.N = (int)_addSum < 0;
            ctx.Z = _addSum == 0u;
            ctx.C = _addSum < _addL;
            ctx.V = (int)((_addL ^ _addSum) & (_addR ^ _addSum)) < 0;
            // For example, an object at 0x02200000 passes 0x02200008 to FUN_0202FA5C.
            ctx.R0 = _addSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5Cu, true);
            // LR = 0x020D54FF (BL return address)
            ctx.R14 = 0x020D54FFu;
            // BL -> FUN_0202FA5C @ 0x0202FA5C
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D54FEu);
            Funcs.FUN_0202FA5C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D54FEu)) return;
        L_1A:
            ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D54E0u, 1, true) + CPUTiming.FetchCycles(0x020D5500u, 1, true);
            // ADD r0, r4, #0 (Rd=r0, Rn=r4, Rm=#0)
            _addL = ctx.R4;
            _addR = 0u;
            _addSum = _addL + _addR;
            ctx.N = (int)_addSum < 0;
            ctx.Z = _addSum == 0u;
            ctx.C = _addSum < _addL;
            ctx.V = (int)((_addL ^ _addSum) & (_addR ^ _addSum)) < 0;
            // r0 returns the pointer that came in, whatever the calls left in r0.
            ctx.R0 = _addSum;
            // POP {r4, pc}
            _popV2 = ctx.R13;
            // Restores r4 and loads the return pc from the frame the prologue wrote; sp then moves
            // back up by 8.
            ctx.R4 = Memory.Read32(_popV2);
            _popV3 = Memory.Read32(_popV2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popV2, 2, false);
            ctx.R13 = _popV2 + 8u;
            // JumpCycles learns from bit 0 of the popped pc whether the target is Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(_popV3, (_popV3 & 1u) != 0u);
            // A popped pc equal to the entry lr is the ordinary return; any other value means the
            // stack slot was changed, so the target must be dispatched.
            if ((_popV3 & ~1u) != __thumb_self)
            {
                // 0x020D54F6 is the point just after the first call, so control re-enters at L_12.
                if ((_popV3 & ~1u) == 0x020D54F6u) goto L_12;
                // Unsigned subtraction folds the range test into one compare: unmatched targets
                // from 0x020D54E6 through 0x020D5507 lie inside this routine and throw, while
                // lower addresses wrap to large values and fail the test.
                if ((_popV3 & ~1u) - 0x020D54E6u < 0x22u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D54E4", 0x020D5500u, _popV3);
                uint __retPc_self = ctx.R14;
                // Other targets run through IndirectJump, then TailJump receives the lr captured
                // before it together with __thumb_self.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _popV3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retPc_self, __thumb_self);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the instruction-set
            // state matches the return address on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popV3 & 1u) << 5), 0xFF);
            return;
        }

        #endregion

        #region entry 0x020D5508

        /// <summary>
        /// Calls FUN_02026998 with r0 set to 0x18 when r1 is zero, or ~0x17 otherwise, and keeps
        /// that result in r4. It then calls FUN_02026E04 and writes 0x18 and 1 to the first two
        /// words of the pointer it returns. The first call's result is returned in r0.
        /// </summary>
        public static void FUN_020D5508(RecompContext ctx)
        {
            uint _cmp1, _cmp2, _cmp3;
            uint _mnv;
            uint _addL, _addR, _addSum;
            uint _popV2, _popV3;
            Recomp.NoteEntry(0x020D5508u);
            uint __thumb_self = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume address sits right after a call or at a branch target, so a resumed
                // run continues from there with the frame assumed already pushed.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D5514u)) goto L_0C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D5516u)) goto L_0E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D551Au)) goto L_12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020D5520u)) goto L_18;
            }
            // Cycle accounting and event delivery at block start (B0).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5500u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020D5508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020D5508u);
            {
                // PUSH
                var rbase_pu = ctx.R13 - 8u;
                Memory.Write32(rbase_pu, ctx.R4);
                Memory.Write32(rbase_pu + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(rbase_pu, 2, true);
                ctx.R13 = ctx.R13 - 8u;
            }
            // CMP r1, #0 picks which constant goes to FUN_02026998.
            _cmp1 = ctx.R1;
            _cmp2 = 0u;
            _cmp3 = _cmp1 - _cmp2;
            ctx.Z = _cmp3 == 0u;
            ctx.C = _cmp1 >= _cmp2;
            ctx.V = (int)((_cmp1 ^ _cmp2) & (_cmp1 ^ _cmp3)) < 0;
            if (ctx.Z)
            {
                // Conditional branch B1 -> 0x020D5514, taken
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5514u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5500u, 3, true);
                // MOV r0, #0x17 (Rd=r0)
                ctx.R0 = 0x17u;
                // MVN r0, r0: ~0x17 is 0xFFFFFFE8, which is -24 as signed, so the two paths pass
                // +24 or -24; N becomes set and Z clear.
                _mnv = ~ctx.R0;
                ctx.N = (int)_mnv < 0;
                ctx.Z = _mnv == 0u;
                ctx.R0 = _mnv;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5516u, true);
                // Skips the MOV #0x18 path and joins the call.
                goto L_0E;
            }
        L_0C:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5500u, 1, true);
            // MOV r0, #0x18 (Rd=r0)
            ctx.R0 = 0x18u;
            // A MOV with an immediate updates only N and Z; C and V keep their values from the
            // compare.
            ctx.N = ((int)ctx.R0 >> 31) != 0;
            ctx.Z = ctx.R0 == 0u;
        L_0E:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5500u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            // LR = 0x020D551B (BL return address)
            ctx.R14 = 0x020D551Bu;
            // BL -> FUN_02026998 @ 0x02026998
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D551Au);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D551Au)) return;
        L_12:
            ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5500u, 3, true);
            // ADD r4, r0, #0 (Rd=r4, Rn=r0, Rm=#0)
            _addL = ctx.R0;
            _addR = 0u;
            _addSum = _addL + _addR;
            ctx.N = (int)_addSum < 0;
            ctx.Z = _addSum == 0u;
            ctx.C = _addSum < _addL;
            ctx.V = (int)((_addL ^ _addSum) & (_addR ^ _addSum)) < 0;
            // r0 is left unchanged, so FUN_02026E04 also receives the first call's result in r0,
            // and r4 keeps it across that call.
            ctx.R4 = _addSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
            // LR = 0x020D5521 (BL return address)
            ctx.R14 = 0x020D5521u;
            // BL -> FUN_02026E04 @ 0x02026E04
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020D5520u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020D5520u)) return;
        L_18:
            ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5520u, 6, true);
            // MOV r1, #0x18 (Rd=r1)
            ctx.R1 = 0x18u;
            // r0 here is whatever FUN_02026E04 returned; word 0 becomes 0x18 and word 4 becomes 1.
            Memory.Write32(ctx.R0, ctx.R1);
            // MOV r1, #1 (Rd=r1)
            ctx.R1 = 0x1u;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            // ADD r0, r4, #0 (Rd=r0, Rn=r4, Rm=#0)
            _addL = ctx.R4;
            _addR = 0u;
            _addSum = _addL + _addR;
            ctx.N = (int)_addSum < 0;
            ctx.Z = _addSum == 0u;
            ctx.C = _addSum < _addL;
            ctx.V = (int)((_addL ^ _addSum) & (_addR ^ _addSum)) < 0;
            ctx.R0 = _addSum;
            // POP {r4, pc}
            _popV2 = ctx.R13;
            ctx.R4 = Memory.Read32(_popV2);
            _popV3 = Memory.Read32(_popV2 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popV2, 2, false);
            ctx.R13 = _popV2 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popV3, (_popV3 & 1u) != 0u);
            if ((_popV3 & ~1u) != __thumb_self)
            {
                // Targets at either label re-enter the body; 0x020D5516 joins at the call without
                // loading a new r0 constant.
                switch (_popV3 & ~1u)
                {
                    case 0x020D5514u: goto L_0C;
                    case 0x020D5516u: goto L_0E;
                }
                // Unmatched targets from 0x020D550A through 0x020D552B lie inside this routine and
                // throw.
                if ((_popV3 & ~1u) - 0x020D550Au < 0x22u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5508", 0x020D552Au, _popV3);
                uint __retPc_self = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _popV3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __retPc_self, __thumb_self);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popV3 & 1u) << 5), 0xFF);
            return;
        }

        #endregion
    }
}
