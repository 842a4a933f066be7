/*
 * Resizes a container at R0 to the count in R1. The container holds a base pointer at +0, an
 * element count at +4 and a capacity at +8, and each element is 16 bytes. If the new count exceeds
 * the capacity, FUN_020A80BC grows the storage first. Growing then passes each new slot, with the
 * R2 value, to FUN_020A80D8 and bumps the stored count once per slot. Shrinking passes each slot
 * past the new count to FUN_020A8000 and then stores the new count. R4, R5 and R6 keep the count,
 * the container and the R2 value or loop index across calls, and a 16-byte frame saves them.
 */
namespace RecompiledFuncs.ARM9
{
    using System;
    using LibRecomp;
    using LibRecomp.ARM9;
    using NTRModern.ARM9;

    public static partial class Funcs
    {
        public static partial class Original
        {
            // FUN_020A806C @ 0x020A806C (80 bytes) - 3 direct call(s) out
            public static void FUN_020A806C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020A806C);
                // _link is the caller's return address with the Thumb bit cleared. Both exits
                // compare the popped address with it to tell a plain return from any other jump.
                uint _link = ctx.R14 & ~1u;
                // While an unwind is being resumed, each check matches one return or loop label in
                // this function. A match jumps straight there, skipping the cycle charge and the
                // prologue below.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020A807E)) goto L_020A807E;
                    if (Recomp.TakePendingResume(0x020A8086)) goto L_020A8086;
                    if (Recomp.TakePendingResume(0x020A8094)) goto L_020A8094;
                    if (Recomp.TakePendingResume(0x020A809A)) goto L_020A809A;
                    if (Recomp.TakePendingResume(0x020A80A2)) goto L_020A80A2;
                    if (Recomp.TakePendingResume(0x020A80A6)) goto L_020A80A6;
                    if (Recomp.TakePendingResume(0x020A80B0)) goto L_020A80B0;
                    if (Recomp.TakePendingResume(0x020A80B2)) goto L_020A80B2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8060, 7);
                Recomp.NoteBlock(ctx, 0x020A806C);
                // Once the charged cycles reach Scheduler.NextEvent, pending events are handled
                // before the body runs.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A806C);
                var __sp = ctx.R13;
                // Pushes R4, R5, R6 and LR to sp-16..sp-4 in ascending register order, then lowers
                // sp by 16, matching the pops at both exits.
                var __ea = __sp - 0x00000010u;
                Memory.Write32(__ea + 0x00000000u, ctx.R4);
                Memory.Write32(__ea + 0x00000004u, ctx.R5);
                Memory.Write32(__ea + 0x00000008u, ctx.R6);
                Memory.Write32(__ea + 0x0000000Cu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 4, true);
                ctx.R13 -= 0x00000010u;
                // R5 keeps the container, R6 the R2 argument and R4 the requested count, because
                // the calls below may overwrite R0 to R3.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R2;
                ctx.R2 = Loads.Word(ctx.R5 + 0x00000008u);
                ctx.R4 = ctx.R1;
                { var _lhs = ctx.R4; var _rhs = ctx.R2; var _res = _lhs - _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _lhs >= _rhs; ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0); }
                // Unsigned lower-or-same skips the grow call when the requested count is at most
                // the capacity word. With capacity 8, a request of 8 skips it and a request of 9
                // calls FUN_020A80BC, with R0 and R1 still holding the container and the count.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A807E, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8060, 2);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80BC, true);
                    // The return address has bit 0 set to mark Thumb state, and PushActiveCall
                    // records the label that the call returns to.
                    ctx.R14 = 0x020A807F;
                    Recomp.PushActiveCall(0x020A807E);
                    Funcs.FUN_020A80BC(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot stop at this return point, control
                    // leaves at once and passes the unwind up to the caller.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A807E)) return;
                }
                L_020A807E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8060, 1) + CPUTiming.FetchCycles(0x020A8080, 2);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000004u);
                { var _lhs = ctx.R4; var _rhs = ctx.R0; var _res = _lhs - _rhs; ctx.Z = _res == 0; ctx.C = _lhs >= _rhs; }
                // A requested count at most the stored count takes the shrink path at L_020A80A2;
                // equal counts run its loop zero times. A larger count goes to the fill loop test.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80A2, true);
                    goto L_020A80A2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8080, 1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A809A, true);
                goto L_020A809A;
                L_020A8086:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8080, 4);
                Recomp.NoteBlock(ctx, 0x020A8086);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A8086);
                ctx.R1 = Loads.Word(ctx.R5 + 0x00000000u);
                // The slot address is base + index*16. For example, index 3 on base 0x02100000
                // gives 0x02100030.
                ctx.R0 = ctx.R0 << 4;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.Z = ctx.R0 == 0;
                // A zero slot address skips FUN_020A80D8, but the count below is still
                // incremented, so the loop still ends.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8094, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8080, 3);
                    { var _lhs = ctx.R6; var _rhs = 0u; var _res = _lhs + _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R1 = _res; }
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80D8, true);
                    ctx.R14 = 0x020A8095;
                    Recomp.PushActiveCall(0x020A8094);
                    Funcs.FUN_020A80D8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A8094)) return;
                }
                L_020A8094:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8080, 3);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000004u);
                ctx.R0 = ctx.R0 + 0x00000001u;
                // The count is stored after every slot, so after each pass it matches the number
                // of slots handled so far.
                Memory.Write32(ctx.R5 + 0x00000004u, ctx.R0);
                L_020A809A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A8080, 3);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000004u);
                { var _lhs = ctx.R0; var _rhs = ctx.R4; var _res = _lhs - _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _lhs >= _rhs; ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0); }
                // Loops while the stored count is unsigned-lower than the request; if they are
                // already equal, it exits at once.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8086, true);
                    goto L_020A8086;
                }
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 1);
                var __sp_2 = ctx.R13;
                var __ea_2 = __sp_2;
                ctx.R4 = Memory.Read32(__ea_2 + 0x00000000u);
                ctx.R5 = Memory.Read32(__ea_2 + 0x00000004u);
                ctx.R6 = Memory.Read32(__ea_2 + 0x00000008u);
                var __target = Memory.Read32(__ea_2 + 0x0000000Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_2, 4, false);
                ctx.R13 += 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1) != 0);
                // A popped address other than the caller's is matched against this function's
                // labels. Any other address from 0x020A806E to 0x020A80BB throws, tested with one
                // unsigned compare: 0x020A8070 - 0x020A806E = 2 < 0x4E, while lower addresses wrap
                // to large values. Addresses outside the body go through IndirectJump and
                // TailJump.
                if ((__target & ~1u) != _link) { var __newTarget = __target & ~1u; if (__newTarget <= 0x020A8094u) { switch (__newTarget) { case 0x020A807Eu: goto L_020A807E; case 0x020A8086u: goto L_020A8086; case 0x020A8094u: goto L_020A8094; } } else if (__newTarget <= 0x020A80A2u) { switch (__newTarget) { case 0x020A809Au: goto L_020A809A; case 0x020A80A2u: goto L_020A80A2; } } else { switch (__newTarget) { case 0x020A80A6u: goto L_020A80A6; case 0x020A80B2u: goto L_020A80B2; } } if ((__target & ~1u) - 0x020A806Eu < 0x4Eu) throw Recomp.JumpError("FUN_020A806C", 0x020A80A0u, __target); var __return = ctx.R14; Recomp.IndirectJump(ctx, __target); Recomp.TailJump(ctx, __return, _link); }
                // The state bit (CPSR bit 5) is set from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((__target & 1u) << 5), 255);
                return;
                L_020A80A2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 2);
                // The shrink loop starts its index at the requested count, reusing R6 because the
                // R2 value is not needed on this path.
                ctx.R6 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80B2, true);
                goto L_020A80B2;
                L_020A80A6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 5);
                Recomp.NoteBlock(ctx, 0x020A80A6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A80A6);
                ctx.R1 = Loads.Word(ctx.R5 + 0x00000000u);
                // Each pass gives FUN_020A8000 the address of slot R6. Shrinking from 5 to 2
                // visits slots 2, 3 and 4.
                ctx.R0 = ctx.R6 << 4;
                { var _lhs = ctx.R1; var _rhs = ctx.R0; var _res = _lhs + _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _res < _lhs; ctx.V = ((int)((_lhs ^ _res) & (_rhs ^ _res)) < 0); ctx.R0 = _res; }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8000, true);
                ctx.R14 = 0x020A80B1;
                Recomp.PushActiveCall(0x020A80B0);
                Funcs.FUN_020A8000(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A80B0)) return;
                L_020A80B0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 1);
                ctx.R6 = ctx.R6 + 0x00000001u;
                L_020A80B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 3);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000004u);
                { var _lhs = ctx.R6; var _rhs = ctx.R0; var _res = _lhs - _rhs; ctx.N = (int)_res < 0; ctx.Z = _res == 0; ctx.C = _lhs >= _rhs; ctx.V = ((int)((_lhs ^ _rhs) & (_lhs ^ _res)) < 0); }
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A80A6, true);
                    goto L_020A80A6;
                }
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A80A0, 2);
                // The new count is written only after every trailing slot has been passed to
                // FUN_020A8000.
                Memory.Write32(ctx.R5 + 0x00000004u, ctx.R4);
                var __sp_3 = ctx.R13;
                var __ea_3 = __sp_3;
                ctx.R4 = Memory.Read32(__ea_3 + 0x00000000u);
                ctx.R5 = Memory.Read32(__ea_3 + 0x00000004u);
                ctx.R6 = Memory.Read32(__ea_3 + 0x00000008u);
                var __target_1 = Memory.Read32(__ea_3 + 0x0000000Cu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea_3, 4, false);
                ctx.R13 += 0x00000010u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_1, (__target_1 & 1) != 0);
                // Same exit dispatch as the first return, reporting 0x020A80BA as the jump site.
                if ((__target_1 & ~1u) != _link) { var __newTarget_1 = __target_1 & ~1u; if (__newTarget_1 <= 0x020A8094u) { switch (__newTarget_1) { case 0x020A807Eu: goto L_020A807E; case 0x020A8086u: goto L_020A8086; case 0x020A8094u: goto L_020A8094; } } else if (__newTarget_1 <= 0x020A80A2u) { switch (__newTarget_1) { case 0x020A809Au: goto L_020A809A; case 0x020A80A2u: goto L_020A80A2; } } else { switch (__newTarget_1) { case 0x020A80A6u: goto L_020A80A6; case 0x020A80B2u: goto L_020A80B2; } } if ((__target_1 & ~1u) - 0x020A806Eu < 0x4Eu) throw Recomp.JumpError("FUN_020A806C", 0x020A80BAu, __target_1); var __return_1 = ctx.R14; Recomp.IndirectJump(ctx, __target_1); Recomp.TailJump(ctx, __return_1, _link); }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((__target_1 & 1u) << 5), 255);
            }
        }
    }
}
