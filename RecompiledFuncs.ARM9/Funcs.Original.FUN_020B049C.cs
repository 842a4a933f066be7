/*
 * Calls FUN_020A52C4 with a zeroed stack slot and returns -1 if its result is negative. Otherwise
 * it reads an object pointer from that slot and calls one of the object's function slots twice,
 * and from the two results it derives a halfword count. It then swaps the two bytes of each
 * halfword in an array the object points to, and returns 0. Both exits pop the saved registers and
 * dispatch on the popped return address. Pending resumes re-enter directly after a call, and
 * scheduler events are checked at block entry and on each loop pass.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B049C(RecompContext ctx)
        {
            Recomp.NoteEntry(34276508);
            // Caller's return address with bit 0 cleared. Both exits compare the popped return
            // address against it to recognise an ordinary return to the caller.
            uint alreadyThumb = ctx.R14 & ~1u;
            // When an unwind left a resume pending, control jumps straight to the code following
            // the matching call or branch target, skipping the prologue and any calls already
            // made.
            if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(34276526)) goto L0;
            if (Recomp.TakePendingResume(34276534)) goto L1;
            if (Recomp.TakePendingResume(34276542)) goto L2;
            if (Recomp.TakePendingResume(34276552)) goto L3;
            if (Recomp.TakePendingResume(34276578)) goto L4;
            if (Recomp.TakePendingResume(34276602)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276480, 2, thumb: true)
               + CPUTiming.FetchCycles(34276512, 7, thumb: true);
            Recomp.NoteBlock(ctx, 34276508);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34276508);
            // Pushes R2–R6 and LR into 24 bytes below SP. The lowest slot, saved R2, is then
            // overwritten with zero at [SP] and used as a local, so both epilogues reload R2 from
            // whatever that slot holds by then.
            uint _r13 = ctx.R13;
            uint _pr0 = _r13 - 24u;
            Memory.Write32(_pr0, ctx.R2);
            Memory.Write32(_pr0 + 4u, ctx.R3);
            Memory.Write32(_pr0 + 8u, ctx.R4);
            Memory.Write32(_pr0 + 12u, ctx.R5);
            Memory.Write32(_pr0 + 16u, ctx.R6);
            Memory.Write32(_pr0 + 20u, ctx.R14);
            // The six stores form one burst, so the sequential-access saving is taken off the
            // cycles already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pr0, 6, true);
            ctx.R13 = _r13 - 24u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276612);
            // Call arguments: R1 = 1, R2 = address of the zeroed [SP] slot, and R3 this constant.
            // R0 passes through unchanged from this function's caller.
            ctx.R3 = 2147483650u;
            ctx.R4 = 0u;
            ctx.R1 = 1u;
            ctx.R2 = ctx.R13;
            Memory.Write32(ctx.R13, ctx.R4);
            // MOV R5, #1
            uint mov_res = 1u;
            // Only N and Z are updated, as a flag-setting Thumb MOV immediate does. C and V keep
            // their previous values.
            ctx.N = (int)mov_res < 0; ctx.Z = mov_res == 0u;
            ctx.R5 = mov_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, thumb: true);
            // The return address is 34276526 with bit 0 set to mark Thumb. If an unwind is in
            // progress and cannot resume at 34276526, the function returns without running
            // further.
            ctx.R14 = 34276527;
            Recomp.PushActiveCall(34276526);
            FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276526)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276512, 2, thumb: true);
            // CMP R0, #0. N == V means the call's result is signed non-negative, so execution
            // continues at L1. Otherwise R0 = R5 − 2 = 1 − 2 = 0xFFFFFFFF (−1) is returned.
            uint _cmp_lhs = ctx.R0;
            uint _cmp_rhs = 0u;
            uint _cmp_res = _cmp_lhs - _cmp_rhs;
            ctx.N = (int)_cmp_res < 0;
            ctx.Z = _cmp_res == 0u;
            ctx.C = _cmp_lhs >= _cmp_rhs;
            ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_res)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276534, thumb: true);
            }
            else {
            // SUB R0, R5, #2  (R0 = R5 - 2)
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276512, 2, thumb: true);
            uint _add_lhs = ctx.R5;
            uint _add_rhs = 2u;
            uint _add_res = _add_lhs - _add_rhs;
            ctx.N = (int)_add_res < 0;
            ctx.Z = _add_res == 0u;
            ctx.C = _add_lhs >= _add_rhs;
            ctx.V = (int)((_add_lhs ^ _add_rhs) & (_add_lhs ^ _add_res)) < 0;
            ctx.R0 = _add_res;
            uint _plp1 = ctx.R13;
            uint _plp0 = _plp1;
            ctx.R2 = Memory.Read32(_plp0);
            ctx.R3 = Memory.Read32(_plp0 + 4u);
            ctx.R4 = Memory.Read32(_plp0 + 8u);
            ctx.R5 = Memory.Read32(_plp0 + 12u);
            ctx.R6 = Memory.Read32(_plp0 + 16u);
            uint _alu_pc = Memory.Read32(_plp0 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_plp0, 6, false);
            ctx.R13 = _plp1 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_alu_pc, thumb: (_alu_pc & 1u) != 0u);
            // If the popped address, with bit 0 cleared, equals the caller's return address,
            // execution falls through to the CPSR update and returns. A match with a resume point
            // jumps to that label. Any other address from 34276510 up to 34276615 throws
            // JumpError, and anything outside that range goes through IndirectJump and then
            // TailJump.
            if (!((_alu_pc & 0xFFFFFFFEu) == alreadyThumb)) {
            switch (_alu_pc & 0xFFFFFFFEu) {
            case 34276534: goto L1;
            case 34276542: goto L2;
            case 34276552: goto L3;
            case 34276578: goto L4;
            case 34276602: goto L5;
            default: if ((_alu_pc & 0xFFFFFFFEu) >= 34276510u && (_alu_pc & 0xFFFFFFFEu) < 34276616u) throw Recomp.JumpError(nameof(FUN_020B049C), 34276532, _alu_pc); break;
            }
            {
                uint _pre_ret = ctx.R14;
                Recomp.IndirectJump(ctx, _alu_pc);
                
                Recomp.TailJump(ctx, _pre_ret, alreadyThumb);
            }
            }
            // The Thumb bit in CPSR is set from bit 0 of the return address before returning.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((_alu_pc & 1u) << 5)), 0xFF);
            return;
            }
            L1:
            // LDR R0, [SP]
            Scheduler.Cycles += CPUTiming.FetchCycles(34276512, 4, thumb: true);
            // Reads the pointer held in the [SP] slot whose address was passed in R2. The
            // pointer's first word is a table, and the entry at +0x10 is called through
            // LookupFunc.
            ctx.R0 = Loads.Word(ctx.R13);
            // LDR R1, [R0]
            ctx.R1 = Loads.Word(ctx.R0);
            // LDR R1, [R1, #0x10]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // BLX R1
            uint _blx_target = ctx.R1;
            ctx.R14 = 34276543;
            Scheduler.Cycles += CPUTiming.JumpCycles(_blx_target, thumb: (_blx_target & 1u) != 0u);
            ctx.R14 = 34276543;
            Recomp.LookupFunc(_blx_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276542)) return;
            L2:
            // ADD R5, R0, #0 (MOV R5, R0)
            Scheduler.Cycles += CPUTiming.FetchCycles(34276512, 1, thumb: true) + CPUTiming.FetchCycles(34276544, 4, thumb: true);
            // Keeps the first call's result in R5 before the second call overwrites R0.
            uint _add_lhs2 = ctx.R0;
            uint _add_rhs2 = 0u;
            uint _add_res2 = _add_lhs2 + _add_rhs2;
            ctx.N = (int)_add_res2 < 0;
            ctx.Z = _add_res2 == 0u;
            ctx.C = _add_res2 < _add_lhs2;
            ctx.V = (int)((_add_lhs2 ^ _add_res2) & (_add_rhs2 ^ _add_res2)) < 0;
            ctx.R5 = _add_res2;
            // LDR R0, [SP]
            ctx.R0 = Loads.Word(ctx.R13);
            // LDR R1, [R0]
            ctx.R1 = Loads.Word(ctx.R0);
            // LDR R1, [R1, #0x10]
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            // BLX R1
            uint _blx_target2 = ctx.R1;
            ctx.R14 = 34276553;
            Scheduler.Cycles += CPUTiming.JumpCycles(_blx_target2, thumb: (_blx_target2 & 1u) != 0u);
            ctx.R14 = 34276553;
            Recomp.LookupFunc(_blx_target2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276552)) return;
            L3:
            // LSR R2, R0, #0x1f
            // LSL R1, R0, #0x1f
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276544, 12, thumb: true) + CPUTiming.FetchCycles(34276576, 1, thumb: true);
            // The following steps compute R0 % 2 with the remainder taking the dividend's sign.
            // For R0 = −3: R2 = 1, R1 = 0x80000000 − 1 = 0x7FFFFFFF, rotate right 31 gives
            // 0xFFFFFFFE, and adding R2 gives 0xFFFFFFFF (−1). For R0 = 5 the result is 1, and for
            // R0 = 4 it is 0.
            ctx.R2 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 << 31;
            // SUB R1, R1, R2
            uint _sub_lhs = ctx.R1;
            uint _sub_rhs = ctx.R2;
            uint _sub_res = _sub_lhs - _sub_rhs;
            ctx.C = _sub_lhs >= _sub_rhs;
            ctx.R1 = _sub_res;
            ctx.R0 = 0x1Fu;
            ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xFFu);
            // ADD R0, R2, R1
            ctx.R0 = ctx.R2 + ctx.R1;
            // SUB R0, R5, R0
            ctx.R0 = ctx.R5 - ctx.R0;
            // R5 = (first result − second result % 2) >> 1, using an arithmetic shift. For
            // example, first = 10 and second = 5 give (10 − 1) >> 1 = 4 halfwords.
            ctx.R5 = (uint)((int)ctx.R0 >> 1);
            // LDR R0, [SP]
            ctx.R0 = Loads.Word(ctx.R13);
            // LDR R6, [R0, #0x10]
            ctx.R6 = Loads.Word(ctx.R0 + 16);
            // MOV R0, #0xFF; LSL R0, R0, #8
            ctx.R0 = 0xFFu;
            ctx.R0 = ctx.R0 << 8;
            // Enters at the loop test, so when R5 ≤ 0 no halfword is touched.
            Scheduler.Cycles += CPUTiming.JumpCycles(34276602, thumb: true);
            goto L5;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276576, 12, thumb: true);
            // The scheduler check runs on every pass, so pending events can fire during a long
            // swap loop.
            Recomp.NoteBlock(ctx, 34276578);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34276578);
            // LSL R3, R4, #1
            ctx.R3 = ctx.R4 << 1;
            // LDRH R2, [R6, R3]
            ctx.R2 = Loads.Halfword(ctx.R6 + ctx.R3);
            // ADD R4, #1
            ctx.R4 = ctx.R4 + 1;
            // ASR R1, R2, #8
            ctx.R1 = (uint)((int)ctx.R2 >> 8);
            // LSL R1, R1, #24; LSR R1, R1, #24
            ctx.R1 = ctx.R1 << 24;
            ctx.R1 = ctx.R1 >> 24;
            // LSL R1, R1, #16; LSR R1, R1, #16
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = ctx.R2 << 8;
            ctx.R1 = ctx.R1 >> 16;
            ctx.R2 = ctx.R2 & ctx.R0;
            ctx.R1 = ctx.R1 | ctx.R2;
            Memory.Write16(ctx.R6 + ctx.R3, (ushort)ctx.R1);
            L5:
            uint _ret_lp;
            do {
            // CMP R4, R5
            Scheduler.Cycles += CPUTiming.FetchCycles(34276576, 2, thumb: true);
            // Signed R4 < R5 loops back to L4. R4 starts at 0, so exactly R5 halfwords are
            // processed.
            uint _cmp_lhs2 = ctx.R4;
            uint _cmp_rhs2 = ctx.R5;
            uint _cmp_res2 = _cmp_lhs2 - _cmp_rhs2;
            ctx.N = (int)_cmp_res2 < 0;
            ctx.C = _cmp_lhs2 >= _cmp_rhs2;
            ctx.V = (int)((_cmp_lhs2 ^ _cmp_rhs2) & (_cmp_lhs2 ^ _cmp_res2)) < 0;
            if (!(ctx.N == ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276578, thumb: true);
                goto L4;
            }
            // MOV R0, #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276576, 1, thumb: true) + CPUTiming.FetchCycles(34276608, 1, thumb: true);
            // Success path returns 0 in R0.
            uint _ld_val3 = 0u;
            ctx.N = (int)_ld_val3 < 0; ctx.Z = _ld_val3 == 0u;
            ctx.R0 = _ld_val3;
            // Inline return
            uint _rd_sp_ra_base = ctx.R13;
            uint _rd_sp_ra_addr = _rd_sp_ra_base;
            ctx.R2 = Memory.Read32(_rd_sp_ra_addr);
            ctx.R3 = Memory.Read32(_rd_sp_ra_addr + 4);
            ctx.R4 = Memory.Read32(_rd_sp_ra_addr + 8);
            ctx.R5 = Memory.Read32(_rd_sp_ra_addr + 12);
            ctx.R6 = Memory.Read32(_rd_sp_ra_addr + 16);
            _ret_lp = Memory.Read32(_rd_sp_ra_addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_rd_sp_ra_addr, 6, false);
            ctx.R13 = _rd_sp_ra_base + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_ret_lp, (_ret_lp & 1u) != 0u);
            if ((_ret_lp & 0xFFFFFFFEu) == alreadyThumb) break;
            switch (_ret_lp & 0xFFFFFFFEu) {
            case 34276534: goto L1;
            case 34276542: goto L2;
            case 34276552: goto L3;
            case 34276578: goto L4;
            case 34276602: goto L5;
            default: if ((_ret_lp & 0xFFFFFFFEu) >= 34276510u && (_ret_lp & 0xFFFFFFFEu) < 34276616u) throw Recomp.JumpError(nameof(FUN_020B049C), 34276608, _ret_lp); break;
            }
            uint _pre_ret = ctx.R14; Recomp.IndirectJump(ctx, _ret_lp); Recomp.TailJump(ctx, _pre_ret, alreadyThumb);
            } while (false);
            // Sets the CPSR Thumb bit (0x20) from bit 0 of the popped return address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20u) | ((_ret_lp & 1u) << 5)), 0xFF);
        }
    }
}
