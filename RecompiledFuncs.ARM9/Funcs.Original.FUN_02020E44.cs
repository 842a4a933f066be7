/*
 * Runs the guest routine at 0x02020E44 on the register context. It saves R3–R7 and R14 on the
 * emulated stack and reserves 8 more bytes. It then calls FUN_02020840, FUN_02020A60, FUN_02020860
 * and FUN_02003B9C in that order, building each call's arguments from its saved inputs and earlier
 * results. R0 comes back as 0 if the first or second call returns 0, if the caller's stack
 * argument is 0, or if the third call's result differs from the first call's result; otherwise R0
 * is the second call's result. Every exit pops the saved registers and follows the popped return
 * address. Labels L0–L7 let a pending resume re-enter mid-routine, skipping the prologue, so the
 * stack frame must already be in place when they are taken.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{

    public static partial class Original
    {

        public static void FUN_02020E44(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020E44);
            // Bit 0 is the Thumb marker, so clearing it lets later checks compare popped return
            // addresses by location only; for example, 0x02020E55 becomes 0x02020E54.
            uint r14In = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each resume address is either the instruction after one of the four calls or one
                // of the internal branch targets, checked in address order; the first one that
                // TakePendingResume accepts decides where execution continues.
                if (Recomp.TakePendingResume(0x02020E54)) goto L0;
                if (Recomp.TakePendingResume(0x02020E5E)) goto L1;
                if (Recomp.TakePendingResume(0x02020E6A)) goto L2;
                if (Recomp.TakePendingResume(0x02020E78)) goto L3;
                if (Recomp.TakePendingResume(0x02020E82)) goto L4;
                if (Recomp.TakePendingResume(0x02020E90)) goto L5;
                if (Recomp.TakePendingResume(0x02020E9A)) goto L6;
                if (Recomp.TakePendingResume(0x02020EA2)) goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E40, 8, true);
            Recomp.NoteBlock(ctx, 0x02020E44);
            // Pending scheduler events are serviced once the cycle count reaches NextEvent, before
            // any register or memory state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02020E44);
            // Builds a 24-byte save area below the incoming SP, lowest address first: R3, R4, R5,
            // R6, R7, then R14 at +20, which every exit reads back as the return address.
            uint push0 = ctx.R13;
            uint addr0 = push0 - 24;
            Memory.Write32(addr0 + 0, ctx.R3);
            Memory.Write32(addr0 + 4, ctx.R4);
            Memory.Write32(addr0 + 8, ctx.R5);
            Memory.Write32(addr0 + 12, ctx.R6);
            Memory.Write32(addr0 + 16, ctx.R7);
            Memory.Write32(addr0 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 6, true);
            ctx.R13 = push0 - 24;
            // A further 8-byte local frame: [SP+0] holds the stack argument for FUN_02020A60, and
            // [SP+4] keeps the incoming R0 for FUN_02020860.
            ctx.R13 = ctx.R13 - 8;
            Memory.Write32((ctx.R13 + 4), ctx.R0);
            // The incoming R1, R2 and R3 are moved into callee-saved R6, R7 and R5 so they survive
            // the first call.
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            { uint _lhs = ctx.R3; uint _rhs = 0; uint _res = unchecked(_lhs + _rhs); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R5 = _res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020840, true);
            // The link value is the return site with bit 0 set, marking a Thumb return;
            // PushActiveCall records the same site without that bit.
            ctx.R14 = 0x02020E55;
            Recomp.PushActiveCall(0x02020E54);
            Funcs.FUN_02020840(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this return site does not take it over, the method
            // returns at once, leaving the rest of the routine undone.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E54)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E40, 2, true);
            { uint _lhs = ctx.R0; uint _rhs = 0; uint _res = unchecked(_lhs + _rhs); ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R4 = _res; }
            // A zero result from FUN_02020840, kept in R4, makes the routine return 0 at once.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E40, 3, true);
                // Drops the 8-byte local frame so that SP again points at the saved R3 before the
                // pop.
                ctx.R13 = ctx.R13 + 8;
                ctx.R0 = 0; { uint _val = ctx.R0; ctx.N = (int)_val < 0; ctx.Z = _val == 0; }
                uint addr1 = ctx.R13; uint pa1 = addr1;
                ctx.R3 = Memory.Read32(pa1);
                ctx.R4 = Memory.Read32(pa1 + 4);
                ctx.R5 = Memory.Read32(pa1 + 8);
                ctx.R6 = Memory.Read32(pa1 + 12);
                ctx.R7 = Memory.Read32(pa1 + 16);
                uint popv4 = Memory.Read32(pa1 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pa1, 6, false);
                // SP ends 24 bytes higher, back at the caller's value.
                ctx.R13 = addr1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popv4, (popv4 & 1u) != 0u);
                // A popped address other than the incoming return address is first matched against
                // this routine's own branch targets.
                if ((popv4 & ~1u) != r14In)
                {
                    uint target4 = popv4 & ~1u;
                    if (target4 == 0x02020E5E) goto L1;
                    if (target4 == 0x02020E6A) goto L2;
                    if (target4 == 0x02020E82) goto L4;
                    if (target4 == 0x02020E9A) goto L6;
                    // Unsigned wraparound makes this a single range test: only targets from
                    // 0x02020E46 to 0x02020EA7 (0x02020E46 + 98 − 1) that match no known label
                    // raise JumpError.
                    if ((target4 - 0x02020E46u) < 98u) throw Recomp.JumpError("FUN_02020E44", 0x02020E5C, popv4);
                }
                if ((popv4 & ~1u) != r14In)
                {
                    uint popr14 = ctx.R14;
                    // Targets outside the routine run through IndirectJump, and TailJump then
                    // receives the R14 that was current before that jump along with the incoming
                    // return address.
                    Recomp.IndirectJump(ctx, popv4);
                    Recomp.TailJump(ctx, popr14, r14In);
                }
                // The T bit (bit 5 of CPSR) is set from bit 0 of the return address before
                // returning to the caller.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popv4 & 1u) << 5), 0xFF);
                return;
            }
            else Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E5E, true);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E40, 1, true) + CPUTiming.FetchCycles(0x02020E60, 2, true);
            // SP+32 lies past the 8-byte frame and the 24-byte save area, so this reads the first
            // word the caller placed on the stack, its fifth argument under the ARM calling
            // convention.
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            { uint _lhs = ctx.R0; uint _rhs = 0; uint _res = unchecked(_lhs - _rhs); ctx.Z = _res == 0; ctx.C = _lhs >= _rhs; ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res))) < 0; }
            // Comparing with 0 only sets Z (C is always true here); a zero stack argument returns
            // 0 through the same pop sequence.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E60, 3, true);
                ctx.R13 = ctx.R13 + 8;
                ctx.R0 = 0; { uint _val = ctx.R0; ctx.N = (int)_val < 0; ctx.Z = _val == 0; }
                uint addr2 = ctx.R13; uint pa2 = addr2;
                ctx.R3 = Memory.Read32(pa2);
                ctx.R4 = Memory.Read32(pa2 + 4);
                ctx.R5 = Memory.Read32(pa2 + 8);
                ctx.R6 = Memory.Read32(pa2 + 12);
                ctx.R7 = Memory.Read32(pa2 + 16);
                uint popv8 = Memory.Read32(pa2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pa2, 6, false);
                ctx.R13 = addr2 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popv8, (popv8 & 1u) != 0u);
                if ((popv8 & ~1u) != r14In)
                {
                    uint target8 = popv8 & ~1u;
                    if (target8 == 0x02020E5E) goto L1;
                    if (target8 == 0x02020E6A) goto L2;
                    if (target8 == 0x02020E82) goto L4;
                    if (target8 == 0x02020E9A) goto L6;
                    if ((target8 - 0x02020E46u) < 98u) throw Recomp.JumpError("FUN_02020E44", 0x02020E68, popv8);
                }
                if ((popv8 & ~1u) != r14In)
                {
                    uint popr14 = ctx.R14;
                    Recomp.IndirectJump(ctx, popv8);
                    Recomp.TailJump(ctx, popr14, r14In);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popv8 & 1u) << 5), 0xFF);
                return;
            }
            else Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E6A, true);
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E60, 7, true);
            // FUN_02020A60 gets R0 = the caller's stack argument (still in R0), R1 = first result
            // + 32, R2/R3 = the original R1/R2, and the original R3 as its stack argument at
            // [SP+0].
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 32;
            ctx.R2 = ctx.R6;
            { uint _lhs = ctx.R7; uint _rhs = 0u; uint _res = unchecked(_lhs + _rhs); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R3 = _res; }
            Memory.Write32(ctx.R13 + 0, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020A60, true);
            ctx.R14 = 0x02020E79;
            Recomp.PushActiveCall(0x02020E78);
            Funcs.FUN_02020A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E78)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E60, 2, true);
            { uint _lhs = ctx.R0; uint _rhs = 0; uint _res = unchecked(_lhs + _rhs); ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R5 = _res; }
            // A zero from FUN_02020A60, copied into R5, returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E60, 2, true) + CPUTiming.FetchCycles(0x02020E80, 1, true);
                ctx.R13 = ctx.R13 + 8;
                ctx.R0 = 0; { uint _val = ctx.R0; ctx.N = (int)_val < 0; ctx.Z = _val == 0; }
                uint addr3 = ctx.R13; uint pa3 = addr3;
                ctx.R3 = Memory.Read32(pa3);
                ctx.R4 = Memory.Read32(pa3 + 4);
                ctx.R5 = Memory.Read32(pa3 + 8);
                ctx.R6 = Memory.Read32(pa3 + 12);
                ctx.R7 = Memory.Read32(pa3 + 16);
                uint popv12 = Memory.Read32(pa3 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pa3, 6, false);
                ctx.R13 = addr3 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popv12, (popv12 & 1u) != 0u);
                if ((popv12 & ~1u) != r14In)
                {
                    uint target12 = popv12 & ~1u;
                    if (target12 == 0x02020E5E) goto L1;
                    if (target12 == 0x02020E6A) goto L2;
                    if (target12 == 0x02020E82) goto L4;
                    if (target12 == 0x02020E9A) goto L6;
                    if ((target12 - 0x02020E46u) < 98u) throw Recomp.JumpError("FUN_02020E44", 0x02020E80, popv12);
                }
                if ((popv12 & ~1u) != r14In)
                {
                    uint popr14 = ctx.R14;
                    Recomp.IndirectJump(ctx, popv12);
                    Recomp.TailJump(ctx, popr14, r14In);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popv12 & 1u) << 5), 0xFF);
                return;
            }
            else Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E82, true);
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E80, 7, true);
            // FUN_02020860 gets the original R0, saved at [SP+4] by the prologue, together with
            // the second result, the first result and 0.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = ctx.R5;
            { uint _lhs = ctx.R4; uint _rhs = 0u; uint _res = unchecked(_lhs + _rhs); ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R2 = _res; }
            ctx.R3 = 0;
            { uint _val = 0; ctx.N = (int)_val < 0; ctx.Z = _val == 0; ctx.R6 = _val; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020860, true);
            ctx.R14 = 0x02020E91;
            Recomp.PushActiveCall(0x02020E90);
            Funcs.FUN_02020860(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020E90)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E80, 2, true);
            { uint _lhs = ctx.R4; uint _rhs = ctx.R0; uint _res = unchecked(_lhs - _rhs); ctx.Z = _res == 0; }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020E9A, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020E80, 3, true);
                ctx.R13 = ctx.R13 + 8;
                // R0 takes R6, which is 0 unless a resumed entry changed R6, so this exit reports
                // failure.
                uint _lhs = ctx.R6; uint _rhs = 0u; uint _res = unchecked(_lhs + _rhs); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R0 = _res;
                uint addr4 = ctx.R13; uint pa4 = addr4;
                ctx.R3 = Memory.Read32(pa4);
                ctx.R4 = Memory.Read32(pa4 + 4);
                ctx.R5 = Memory.Read32(pa4 + 8);
                ctx.R6 = Memory.Read32(pa4 + 12);
                ctx.R7 = Memory.Read32(pa4 + 16);
                uint popv16 = Memory.Read32(pa4 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pa4, 6, false);
                ctx.R13 = addr4 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(popv16, (popv16 & 1u) != 0u);
                if ((popv16 & ~1u) != r14In)
                {
                    uint target16 = popv16 & ~1u;
                    if (target16 == 0x02020E5E) goto L1;
                    if (target16 == 0x02020E6A) goto L2;
                    if (target16 == 0x02020E82) goto L4;
                    if (target16 == 0x02020E9A) goto L6;
                    if ((target16 - 0x02020E46u) < 98u) throw Recomp.JumpError("FUN_02020E44", 0x02020E98, popv16);
                }
                if ((popv16 & ~1u) != r14In)
                {
                    uint popr14 = ctx.R14;
                    Recomp.IndirectJump(ctx, popv16);
                    Recomp.TailJump(ctx, popr14, r14In);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popv16 & 1u) << 5), 0xFF);
                return;
            }
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020E80, 3, true) + CPUTiming.FetchCycles(0x02020EA0, 1, true);
            // FUN_02003B9C gets the second result in R0 and the first result in R1; its cycle
            // charge passes false, unlike the other three calls.
            ctx.R0 = ctx.R5;
            { uint _lhs = ctx.R4; uint _rhs = 0u; uint _res = unchecked(_lhs + _rhs); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R1 = _res; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
            // The link value again has bit 0 set, so the call returns to Thumb code at 0x02020EA2.
            ctx.R14 = 0x02020EA3;
            Recomp.PushActiveCall(0x02020EA2);
            Funcs.FUN_02003B9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020EA2)) return;
            L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020EA0, 3, true);
            { uint _lhs = ctx.R5; uint _rhs = 0u; uint _res = unchecked(_lhs + _rhs); ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res))) < 0; ctx.R0 = _res; }
            // This is the same epilogue as the early exits: drop the local frame, pop R3–R7 and
            // the return address, then dispatch.
            ctx.R13 = ctx.R13 + 8;
            uint addr5 = ctx.R13; uint pa5 = addr5;
            ctx.R3 = Memory.Read32(pa5);
            ctx.R4 = Memory.Read32(pa5 + 4);
            ctx.R5 = Memory.Read32(pa5 + 8);
            ctx.R6 = Memory.Read32(pa5 + 12);
            ctx.R7 = Memory.Read32(pa5 + 16);
            uint popv20 = Memory.Read32(pa5 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pa5, 6, false);
            ctx.R13 = addr5 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(popv20, (popv20 & 1u) != 0u);
            if ((popv20 & ~1u) != r14In)
            {
                uint target20 = popv20 & ~1u;
                if (target20 == 0x02020E5E) goto L1;
                if (target20 == 0x02020E6A) goto L2;
                if (target20 == 0x02020E82) goto L4;
                if (target20 == 0x02020E9A) goto L6;
                // The fault address passed on each exit path is the location of that path's own
                // pop, which tells the error sites apart.
                if ((target20 - 0x02020E46u) < 98u) throw Recomp.JumpError("FUN_02020E44", 0x02020EA6, popv20);
            }
            if ((popv20 & ~1u) != r14In)
            {
                uint popr14 = ctx.R14;
                Recomp.IndirectJump(ctx, popv20);
                Recomp.TailJump(ctx, popr14, r14In);
            }
            // On a normal return only the CPSR T bit changes, copied from bit 0 of the popped
            // address; for example, 0x02001235 selects Thumb state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((popv20 & 1u) << 5), 0xFF);
        }
    }
}
