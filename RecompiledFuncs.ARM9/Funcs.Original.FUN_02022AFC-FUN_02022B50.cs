/*
 * Two ARM9 Thumb routines are replayed against RecompContext. Each saves R4 and the return address
 * on the emulated stack, keeps the object pointer from R0 in R4, and stores three constant words
 * at offsets 0, 8 and 24. It then calls FUN_02026CE8 only if the word at offset 208, or failing
 * that the one at 216, is nonzero. Both then call FUN_0202E070 on object+24, store another
 * constant at offset 8 and call FUN_02023320 on object+8; FUN_02022B50 also calls FUN_0205799C on
 * the object itself. Each adds cycle costs to Scheduler.Cycles as it runs, and a pending-resume
 * check at entry lets an unwound call be re-entered at the label just after it.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns with R0 equal to the incoming R0. The final add of zero leaves N and Z set from
        /// that pointer and C and V cleared.
        /// </summary>
        public static void FUN_02022AFC(RecompContext ctx)
        {
            Recomp.NoteEntry(33696508);
            // Caller's return address with bit 0 cleared; it is compared against the popped target
            // at the end to tell a plain return from any other jump.
            uint _ret = ctx.R14 & ~(uint)1;
            // The first TakePendingResume that matches jumps straight to its label, skipping the
            // prologue and the push, so the stack frame built by the earlier run must still be in
            // place for the epilogue's pop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33696536)) goto _L00;
                if (Recomp.TakePendingResume(33696546)) goto _L01;
                if (Recomp.TakePendingResume(33696550)) goto _L02;
                if (Recomp.TakePendingResume(33696558)) goto _L03;
                if (Recomp.TakePendingResume(33696570)) goto _L04;
            }
            // Fetch cycles for the opening instructions are charged before anything runs; events
            // are serviced once Cycles reaches NextEvent.
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33696480, 2U, true) + CPUTiming.FetchCycles(33696512, 11U, true));
            Recomp.NoteBlock(ctx, 33696508);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33696508);
            // Pushes R4 at SP-8 and R14 at SP-4, the lower register at the lower address; the
            // epilogue reads them back in this same layout.
            uint __sp = ctx.R13;
            uint _addr = __sp - 8;
            Memory.Write32(_addr, ctx.R4);
            Memory.Write32(_addr + 4, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr, 2U, true);
            ctx.R13 = __sp - 8;
            // R4 holds the object pointer for the whole body, since R4 is callee-saved under the
            // ARM calling convention; that is also why the old R4 was pushed first.
            ctx.R4 = ctx.R0;
            // Each constant is charged as a literal load from its pool address (33696576,
            // 33696580, 33696584) before it is stored into the object.
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696576);
            ctx.R0 = 34580932;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696580);
            ctx.R0 = 34580956;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696584);
            ctx.R0 = 34580972;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 += 208;
            // Comparing with zero always leaves C set and V clear, so only Z decides the branch:
            // zero goes on to test +216, nonzero calls FUN_02026CE8 directly.
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696536, true);
                goto _L00;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696512, 1U, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696546, true);
            goto _L01;
            _L00:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33696512, 4U, true) + CPUTiming.FetchCycles(33696544, 1U, true));
            ctx.R0 = ctx.R4;
            ctx.R0 += 216;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // If +216 is also zero, FUN_02026CE8 is skipped; otherwise control falls into _L01
            // with R0 still holding that nonzero word.
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696550, true);
                goto _L02;
            }
            // Reached with R0 holding whichever of +208 or +216 was nonzero, and that word is the
            // argument passed to FUN_02026CE8.
            _L01:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696544, 2U, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33713384, true);
            // 33696551 is the resume address 33696550 with bit 0 set to mark Thumb state.
            ctx.R14 = 33696551;
            Recomp.PushActiveCall(33696550);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the method exits at once,
            // without restoring R4 or SP.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696550)) return;
            _L02:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696544, 4U, true);
            // R0 becomes object+24 through a flag-setting add, and this is the argument to
            // FUN_0202E070.
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 24;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33742960, true);
            ctx.R14 = 33696559;
            Recomp.PushActiveCall(33696558);
            Funcs.FUN_0202E070(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696558)) return;
            _L03:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696544, 6U, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696588);
            ctx.R0 = 34580748;
            // Offset 8 is written a second time after FUN_0202E070, replacing the constant stored
            // there earlier; R0 then points at that field for FUN_02023320.
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 8;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33698592, true);
            ctx.R14 = 33696571;
            Recomp.PushActiveCall(33696570);
            Funcs.FUN_02023320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696570)) return;
            _L04:
            Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(33696544, 2U, true));
            {
                uint _a = ctx.R4;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            uint __sp_e = ctx.R13;
            uint __sp_a = __sp_e;
            // Pops R4 and the return target, then moves SP back up by 8, undoing the prologue.
            ctx.R4 = Memory.Read32(__sp_a);
            uint _target = Memory.Read32(__sp_a + 4);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__sp_a, 2U, false);
            ctx.R13 = __sp_e + 8;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            // A target equal to _ret is the ordinary return and skips the switch; a target that
            // matches an internal label jumps back into this method's body.
            if ((_target & ~(uint)1) != _ret)
                switch (_target & ~(uint)1)
                {
                    case 33696536:
                        goto _L00;
                    case 33696546:
                        goto _L01;
                    case 33696550:
                        goto _L02;
                    default:
                        // The unsigned subtraction makes this a range test. Targets from 33696510
                        // up to 33696591 lie inside the method but not at a listed label, so they
                        // throw. By contrast, 33696500 wraps to a huge value and goes on to
                        // IndirectJump.
                        if ((_target & ~(uint)1) - 33696510 < 82)
                            throw Recomp.JumpError(nameof(FUN_02022AFC), 33696572, _target);
                        // Any other target runs through IndirectJump, and TailJump then continues
                        // with the saved R14 and _ret before control falls through to the CPSR
                        // write.
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _lr, _ret);
                        break;
                }
            // CPSR bit 5 is set from bit 0 of the return address, and all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_target & 1) << 5, 255);
        }

        /// <summary>
        /// Builds the same frame and does the same stores and calls as FUN_02022AFC at its own
        /// addresses. It adds a call to FUN_0205799C(object) before returning the object pointer in
        /// R0.
        /// </summary>
        public static void FUN_02022B50(RecompContext ctx)
        {
            Recomp.NoteEntry(33696592);
            uint _ret = ctx.R14 & ~(uint)1;
            if (Recomp.HasPendingResume)
            {
                // There are six resume points here, one more than FUN_02022AFC, because _L05
                // follows the extra call.
                if (Recomp.TakePendingResume(33696620)) goto _L00;
                if (Recomp.TakePendingResume(33696630)) goto _L01;
                if (Recomp.TakePendingResume(33696634)) goto _L02;
                if (Recomp.TakePendingResume(33696642)) goto _L03;
                if (Recomp.TakePendingResume(33696654)) goto _L04;
                if (Recomp.TakePendingResume(33696660)) goto _L05;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33696576, 8U, true) + CPUTiming.FetchCycles(33696608, 5U, true));
            Recomp.NoteBlock(ctx, 33696592);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33696592);
            uint __sp = ctx.R13;
            uint _addr = __sp - 8;
            Memory.Write32(_addr, ctx.R4);
            Memory.Write32(_addr + 4, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr, 2U, true);
            ctx.R13 = __sp - 8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696664);
            ctx.R0 = 34580932;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696668);
            ctx.R0 = 34580956;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696672);
            ctx.R0 = 34580972;
            Memory.Write32(ctx.R4 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 += 208;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696620, true);
                goto _L00;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696608, 1U, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696630, true);
            goto _L01;
            _L00:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696608, 5U, true);
            ctx.R0 = ctx.R4;
            ctx.R0 += 216;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _a = ctx.R0;
                uint _b = 0;
                uint _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(33696634, true);
                goto _L02;
            }
            _L01:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696608, 2U, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33713384, true);
            // 33696635 is 33696634 with bit 0 set, so the callee returns in Thumb state.
            ctx.R14 = 33696635;
            Recomp.PushActiveCall(33696634);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696634)) return;
            _L02:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(33696608, 3U, true) + CPUTiming.FetchCycles(33696640, 1U, true));
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 24;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33742960, true);
            ctx.R14 = 33696643;
            Recomp.PushActiveCall(33696642);
            Funcs.FUN_0202E070(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696642)) return;
            _L03:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696640, 6U, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(33696676);
            ctx.R0 = 34580748;
            Memory.Write32(ctx.R4 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            {
                uint _a = ctx.R0;
                uint _b = 8;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33698592, true);
            ctx.R14 = 33696655;
            Recomp.PushActiveCall(33696654);
            Funcs.FUN_02023320(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696654)) return;
            _L04:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33696640, 3U, true);
            {
                // Passes the object pointer itself as the argument to FUN_0205799C.
                uint _a = ctx.R4;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(33913244, true);
            ctx.R14 = 33696661;
            Recomp.PushActiveCall(33696660);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33696660)) return;
            _L05:
            Scheduler.Cycles += (long)(1L + CPUTiming.FetchCycles(33696640, 2U, true));
            {
                // R0 is rebuilt from R4 after FUN_0205799C, because R0 is not preserved across
                // calls under the ARM calling convention.
                uint _a = ctx.R4;
                uint _b = 0;
                uint _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = _r;
            }
            uint __sp_e = ctx.R13;
            uint __sp_a = __sp_e;
            ctx.R4 = Memory.Read32(__sp_a);
            uint _target = Memory.Read32(__sp_a + 4);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(__sp_a, 2U, false);
            ctx.R13 = __sp_e + 8;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(_target, (_target & 1u) != 0);
            if ((_target & ~(uint)1) != _ret)
                switch (_target & ~(uint)1)
                {
                    case 33696620:
                        goto _L00;
                    case 33696630:
                        goto _L01;
                    case 33696634:
                        goto _L02;
                    default:
                        // Targets 33696594 through 33696679 (86 bytes) that match no label throw;
                        // for example, 33696600 throws, while an address below 33696594 wraps
                        // around and is jumped to indirectly.
                        if ((_target & ~(uint)1) - 33696594 < 86)
                            throw Recomp.JumpError(nameof(FUN_02022B50), 33696662, _target);
                        uint _lr = ctx.R14;
                        Recomp.IndirectJump(ctx, _target);
                        Recomp.TailJump(ctx, _lr, _ret);
                        break;
                }
            // Reached both after an ordinary return and after TailJump comes back in the default
            // case.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_target & 1) << 5, 255);
        }
    }
}
