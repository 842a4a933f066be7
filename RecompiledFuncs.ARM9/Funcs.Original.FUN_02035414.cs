/*
 * Keeps the caller's R0, R1 and R2 in R6, R5 and R4, reserves a 0x80-byte buffer on the guest
 * stack, then calls FUN_0200FE04 with R0 = the kept R2 value and R1 = each of up to six constants
 * in turn. The first call that returns zero leads to FUN_02012254, with R0 = the buffer, R1 =
 * 0x40, R2 = a constant chosen by that test and R3 = the caller's R1. Then FUN_02025A78 is called
 * with the caller's R0, a constant and the buffer, and the routine returns 0. If all six calls
 * return nonzero, it returns 0xFFFFFFFF without either of those calls. The epilogue pops R4 to R6
 * and the return address, and a popped address inside the routine is dispatched to the matching
 * label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using System;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02035414(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02035414);
            // _tail_ holds the caller's return address with bit 0 cleared; the epilogue compares
            // each popped PC with it to detect a plain return.
            var _tail_ = ctx.R14 & ~1u;
            // Each resume address is the instruction after a call, so resuming skips the prologue
            // and relies on the guest frame at ctx.R13 still being in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02035426)) goto L0;
                if (Recomp.TakePendingResume(0x02035430)) goto L1;
                if (Recomp.TakePendingResume(0x02035436)) goto L2;
                if (Recomp.TakePendingResume(0x02035438)) goto L3;
                if (Recomp.TakePendingResume(0x02035440)) goto L4;
                if (Recomp.TakePendingResume(0x0203544C)) goto L5;
                if (Recomp.TakePendingResume(0x02035454)) goto L6;
                if (Recomp.TakePendingResume(0x02035460)) goto L7;
                if (Recomp.TakePendingResume(0x02035468)) goto L8;
                if (Recomp.TakePendingResume(0x02035474)) goto L9;
                if (Recomp.TakePendingResume(0x0203547C)) goto L10;
                if (Recomp.TakePendingResume(0x02035488)) goto L11;
                if (Recomp.TakePendingResume(0x02035490)) goto L12;
                if (Recomp.TakePendingResume(0x0203549C)) goto L13;
                if (Recomp.TakePendingResume(0x020354A2)) goto L14;
                if (Recomp.TakePendingResume(0x020354AC)) goto L15;
                if (Recomp.TakePendingResume(0x020354AE)) goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035400, 6, true) + CPUTiming.FetchCycles(0x02035420, 3, true);
            Recomp.NoteBlock(ctx, 0x02035414);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02035414);
            var _old_sp = ctx.R13;
            var _sp_top = _old_sp;
            var _sp_bottom = _sp_top - 16;
            Memory.Write32(_sp_bottom + 0, ctx.R4);
            Memory.Write32(_sp_bottom + 0x4, ctx.R5);
            Memory.Write32(_sp_bottom + 0x8, ctx.R6);
            Memory.Write32(_sp_bottom + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp_bottom, 4, true);
            // After both drops the 0x80-byte buffer starts at ctx.R13, and the saved R4, R5, R6
            // and R14 sit 0x80 bytes above it.
            ctx.R13 -= 16u;
            ctx.R13 -= 0x80u;
            // The arguments move into R4 to R6 so they survive the many calls below: R6 = caller's
            // R0, R5 = caller's R1, R4 = caller's R2.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R2;
            ctx.R6 = ctx.R0;
            // The cycle charge stands for the literal word load at 0x020354B4 that supplies the
            // constant put in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354B4);
            ctx.R1 = 0x020FBB63u;
            // R0 is reloaded from R4 before each test because the previous call may have replaced
            // R0; the add of zero only sets the flags as a flag-setting move would.
            var _src0 = ctx.R4;
            var _res0 = _src0 + 0u;
            ctx.N = (int)_res0 < 0;
            ctx.Z = _res0 == 0u;
            ctx.C = _res0 < _src0;
            ctx.V = (int)((_src0 ^ _res0) & (0u ^ _res0)) < 0;
            ctx.R0 = _res0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x02035427u;
            // PushActiveCall and PopActiveCall bracket the call with this site's address, and R14
            // is set to that address plus one so the callee returns here in Thumb state.
            Recomp.PushActiveCall(0x02035426);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            // If the callee left an unwind running, the routine returns unless TryResumeAt accepts
            // this site; the same check follows every call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035426)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035420, 2, true);
            // A nonzero result moves on to the next constant; a zero result falls through into the
            // setup for the shared L1 call with the first R2 constant.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035438, true);
                goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035420, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354B8);
            ctx.R2 = 0x020FCDACu;
            // Setup for the shared call: R0 = the buffer at ctx.R13, R1 = 0x40, R2 = the constant
            // belonging to the matching test; L1 then adds R3.
            ctx.R0 = ctx.R13;
            ctx.R1 = 0x40;
            // L1 is reached on a zero result from any of the six tests, by fall-through from the
            // first and by goto from the others, and also from the epilogue dispatch; as a block
            // start it notes the block and checks the event deadline again.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035420, 3, true);
            Recomp.NoteBlock(ctx, 0x02035430);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02035430);
            var _src1 = ctx.R5;
            var _res1 = _src1 + 0u;
            ctx.N = (int)_res1 < 0;
            ctx.Z = _res1 == 0u;
            ctx.C = _res1 < _src1;
            ctx.V = (int)((_src1 ^ _res1) & (0u ^ _res1)) < 0;
            // R3 = the caller's original R1, kept in R5 since entry.
            ctx.R3 = _res1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02012254, true);
            ctx.R14 = 0x02035437u;
            Recomp.PushActiveCall(0x02035436);
            Funcs.FUN_02012254(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035436)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035420, 1, true);
            // After the shared call, control goes to L14, skipping all remaining tests.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020354A2, true);
            goto L14;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035420, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354BC);
            ctx.R1 = 0x020FBB64u;
            var _src3 = ctx.R4;
            var _res3 = _src3 + 0u;
            ctx.N = (int)_res3 < 0;
            ctx.Z = _res3 == 0u;
            ctx.C = _res3 < _src3;
            ctx.V = (int)((_src3 ^ _res3) & (0u ^ _res3)) < 0;
            ctx.R0 = _res3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x02035441u;
            Recomp.PushActiveCall(0x02035440);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035440)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035440, 2, true);
            // Second test; on zero, R0, R1 and R2 are set for the shared call with R2 =
            // 0x020FCDB2, and control jumps back to L1. The tests at L6, L8, L10 and L12 repeat
            // this shape with their own R1 and R2 constants.
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203544C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035440, 4, true);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0x40;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354C0);
                ctx.R2 = 0x020FCDB2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035430, true);
                goto L1;
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035440, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354C4);
            ctx.R1 = 0x020FBB67u;
            var _src5 = ctx.R4;
            var _res5 = _src5 + 0u;
            ctx.N = (int)_res5 < 0;
            ctx.Z = _res5 == 0u;
            ctx.C = _res5 < _src5;
            ctx.V = (int)((_src5 ^ _res5) & (0u ^ _res5)) < 0;
            ctx.R0 = _res5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x02035455u;
            Recomp.PushActiveCall(0x02035454);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035454)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035440, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035460, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035440, 4, true);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0x40;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354C8);
                ctx.R2 = 0x020FCDBAu;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035430, true);
                goto L1;
            }
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035460, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354CC);
            ctx.R1 = 0x020FBB6Au;
            var _src7 = ctx.R4;
            var _res7 = _src7 + 0u;
            ctx.N = (int)_res7 < 0;
            ctx.Z = _res7 == 0u;
            ctx.C = _res7 < _src7;
            ctx.V = (int)((_src7 ^ _res7) & (0u ^ _res7)) < 0;
            ctx.R0 = _res7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x02035469u;
            Recomp.PushActiveCall(0x02035468);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035468)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035460, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035474, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035460, 4, true);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0x40;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354D0);
                ctx.R2 = 0x020FCDC2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035430, true);
                goto L1;
            }
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035460, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354D4);
            ctx.R1 = 0x020FBB6Fu;
            var _src9 = ctx.R4;
            var _res9 = _src9 + 0u;
            ctx.N = (int)_res9 < 0;
            ctx.Z = _res9 == 0u;
            ctx.C = _res9 < _src9;
            ctx.V = (int)((_src9 ^ _res9) & (0u ^ _res9)) < 0;
            ctx.R0 = _res9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x0203547Du;
            Recomp.PushActiveCall(0x0203547C);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203547C)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035460, 2, true);
            ctx.Z = ctx.R0 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035488, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035480, 4, true);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0x40;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354D8);
                ctx.R2 = 0x020FCDD0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035430, true);
                goto L1;
            }
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035480, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354DC);
            ctx.R1 = 0x020FBB72u;
            var _src11 = ctx.R4;
            var _res11 = _src11 + 0u;
            ctx.N = (int)_res11 < 0;
            ctx.Z = _res11 == 0u;
            ctx.C = _res11 < _src11;
            ctx.V = (int)((_src11 ^ _res11) & (0u ^ _res11)) < 0;
            ctx.R0 = _res11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FE04, true);
            ctx.R14 = 0x02035491u;
            Recomp.PushActiveCall(0x02035490);
            Funcs.FUN_0200FE04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035490)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035480, 2, true);
            ctx.Z = ctx.R0 == 0u;
            // This last compare also sets C and V as a compare of R0 with zero leaves them: C set,
            // V clear.
            ctx.C = true;
            ctx.V = false;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203549C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02035480, 4, true);
                ctx.R0 = ctx.R13;
                ctx.R1 = 0x40;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354E0);
                ctx.R2 = 0x020FCDD8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035430, true);
                goto L1;
            }
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035480, 2, true) + CPUTiming.FetchCycles(0x020354A0, 1, true);
            // Reached when the sixth test is also nonzero: R0 becomes ~0 = 0xFFFFFFFF with N set
            // and Z clear, and control goes straight to the epilogue without calling FUN_02025A78.
            ctx.R0 = 0;
            var _not13 = ~ctx.R0;
            ctx.N = (int)_not13 < 0;
            ctx.Z = _not13 == 0u;
            ctx.R0 = _not13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020354AE, true);
            goto L16;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020354A0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020354E4);
            ctx.R1 = 0x020FCDE2u;
            var _src14 = ctx.R6;
            var _res14 = _src14 + 0u;
            ctx.N = (int)_res14 < 0;
            ctx.Z = _res14 == 0u;
            ctx.C = _res14 < _src14;
            ctx.V = (int)((_src14 ^ _res14) & (0u ^ _res14)) < 0;
            ctx.R0 = _res14;
            // FUN_02025A78 gets R0 = the caller's original R0, R1 = a constant and R2 = the buffer
            // that was passed to FUN_02012254.
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A78, true);
            ctx.R14 = 0x020354ADu;
            Recomp.PushActiveCall(0x020354AC);
            Funcs.FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020354AC)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020354A0, 1, true);
            // Success path: R0 = 0 with N clear and Z set, then control falls into the epilogue.
            ctx.N = false;
            ctx.Z = true;
            ctx.R0 = 0;
            // These are declared outside the loop because the range check, the jump calls and L17
            // all use the last popped values.
            uint _pc_value, _tail_target_;
            L16:
            while (true)
            {
                // Each pass releases the 0x80 buffer and pops four words; a pass that goes round
                // again pops a further frame from wherever ctx.R13 then points.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020354A0, 2, true);
                ctx.R13 += 0x80u;
                var _pop_base = ctx.R13;
                var _pop_address = _pop_base + 0x0;
                ctx.R4 = Memory.Read32(_pop_address + 0x0);
                ctx.R5 = Memory.Read32(_pop_address + 0x4);
                ctx.R6 = Memory.Read32(_pop_address + 0x8);
                _pc_value = Memory.Read32(_pop_address + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_address, 4, false);
                ctx.R13 = _pop_base + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc_value, (_pc_value & 0x1u) != 0u);
                _tail_target_ = _pc_value & ~1u;
                // A popped address equal to the caller's return is the ordinary return, and only
                // the CPSR update at L17 remains.
                if (_tail_target_ == _tail_)
                {
                    goto L17;
                }
                // A popped address that is one of the routine's block starts continues at that
                // label. For example, 0x0203549D clears to 0x0203549C and runs L13, which sets R0
                // to 0xFFFFFFFF and enters the epilogue again. 0x020354AE is the epilogue itself,
                // so it loops.
                switch (_tail_target_)
                {
                    case 0x02035430u: goto L1;
                    case 0x02035438u: goto L3;
                    case 0x0203544Cu: goto L5;
                    case 0x02035460u: goto L7;
                    case 0x02035474u: goto L9;
                    case 0x02035488u: goto L11;
                    case 0x0203549Cu: goto L13;
                    case 0x020354A2u: goto L14;
                    case 0x020354AEu: continue;
                }
                break;
            }
            // Any other target from 0x02035416 to 0x020354E7 lies inside the routine or the words
            // it loads constants from but has no label, so it throws; lower addresses wrap to
            // large unsigned values and skip the throw.
            if (_tail_target_ - 0x02035416u < 0xD2u)
            {
                throw Recomp.JumpError("FUN_02035414", 0x020354B0u, _pc_value);
            }
            // R14 is read before IndirectJump so that TailJump receives it along with the caller's
            // return address; after TailJump, control falls through to L17.
            var _return_ = ctx.R14;
            Recomp.IndirectJump(ctx, _pc_value);
            Recomp.TailJump(ctx, _return_, _tail_);
            // Copies bit 0 of the return address into CPSR bit 5 and keeps the other bits.
            L17:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (((_pc_value) & 1u) << 5), (byte)0xFF);
        }
    }
}
