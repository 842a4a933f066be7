/*
 * Runs one ARM9 Thumb routine on the emulated CPU context. It takes a record pointer in R0 and two
 * words from the caller's stack, and returns 0, 1 or 2 in R0. It first compares the word at
 * record+0xC, less 0x28000, with one stack word. It then tests whether the other stack word lies
 * strictly within 0xC000 of the word at record+8 (result 1), or else within 0x20000 of it (result
 * 2). Both hit paths call FUN_020CCAA0 with fixed arguments and clear the word at record+0x20,
 * while every block charges its fetch cycles to the shared ARM9 scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void OV2_FUN_02282F8E(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02282F8E);
            // Captured before the calls below overwrite R14, so the epilogue can tell an ordinary
            // return from any other popped address; bit 0 is masked so Thumb and ARM forms both
            // match.
            var return_check = ctx.R14 & ~1u;
            // When a resume is pending, the prologue is skipped and control jumps to the first
            // listed label that TakePendingResume accepts, so registers and stack must already
            // hold that label's state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02282FA2)) goto L_02282FA2;
                if (Recomp.TakePendingResume(0x02282FC6)) goto L_02282FC6;
                if (Recomp.TakePendingResume(0x02282FCC)) goto L_02282FCC;
                if (Recomp.TakePendingResume(0x02282FEE)) goto L_02282FEE;
                if (Recomp.TakePendingResume(0x02282FF4)) goto L_02282FF4;
                if (Recomp.TakePendingResume(0x02282FF6)) goto L_02282FF6;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282F80, 9, true);
            Recomp.NoteBlock(ctx, 0x02282F8E);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02282F8E);
            uint _addr_0x02282F8E = ctx.R13;
            uint _addr_0x02282F8E_2 = (uint)(_addr_0x02282F8E - 16);
            // Pushes R3, R4, R5 and LR as four ascending words; the epilogue pops the first three
            // back and then reads LR as the return target.
            NTRModern.ARM9.Memory.Write32(_addr_0x02282F8E_2, ctx.R3);
            NTRModern.ARM9.Memory.Write32((uint)(_addr_0x02282F8E_2 + 4), ctx.R4);
            NTRModern.ARM9.Memory.Write32((uint)(_addr_0x02282F8E_2 + 8), ctx.R5);
            NTRModern.ARM9.Memory.Write32((uint)(_addr_0x02282F8E_2 + 12), ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr_0x02282F8E_2, 4, true);
            ctx.R13 = (uint)(_addr_0x02282F8E - 16);
            // R4 holds the record pointer for the whole routine; under the ARM calling convention
            // it is callee-saved, so it survives the calls.
            ctx.R4 = ctx.R0;
            ctx.R0 = 0xA;
            ctx.R1 = Loads.Word((uint)(ctx.R4 + 0xC));
            // 0xA << 14 = 0x28000, the amount subtracted from the word at record+0xC.
            ctx.R0 = ctx.R0 << 14;
            ctx.R1 = ctx.R1 - ctx.R0;
            // Above the 16-byte frame, offset 0x18 reads the word 8 bytes above the entry stack
            // pointer, a caller stack argument.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 0x18));
            {
                // Flags as for Thumb CMP R1, R0: N and Z from the difference, C as unsigned
                // no-borrow, V as signed overflow.
                uint _dn = ctx.R1;
                uint _dm = ctx.R0;
                uint _dr = _dn - _dm;
                ctx.N = (int)_dr < 0;
                ctx.Z = _dr == 0;
                ctx.C = _dn >= _dm;
                ctx.V = ((int)((_dn ^ _dm) & (_dn ^ _dr)) < 0);
            }
            // Signed less-or-equal continues to the range tests; otherwise the result is 0.
            // Example: 0x30000 at record+0xC gives R1 = 0x8000, so a stack word of 0x10000
            // continues and one of 0x4000 returns 0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FA2, true);
            } else
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FA0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FF4, true);
                goto L_02282FF4;
            }
        L_02282FA2:
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FA0, 7, true);
            // 3 << 14 = 0xC000 is the first window's half-width; R0 keeps the word at record+8 for
            // the second window as well.
            ctx.R1 = 3;
            ctx.R0 = Loads.Word((uint)(ctx.R4 + 8));
            ctx.R1 = ctx.R1 << 14;
            // Offset 0x14 is the stack word 4 bytes above the entry stack pointer.
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 0x14));
            ctx.R3 = ctx.R0 - ctx.R1;
            {
                uint _dn = ctx.R3;
                uint _dm = ctx.R2;
                uint _dr = _dn - _dm;
                ctx.N = (int)_dr < 0;
                ctx.V = ((int)((_dn ^ _dm) & (_dn ^ _dr)) < 0);
            }
            // Signed greater-or-equal: a stack word at or below record+8 minus 0xC000 moves on to
            // the wider test.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FCC, true);
                goto L_02282FCC;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FA0, 3, true);
            // A stack word at or above record+8 plus 0xC000 also moves on. Example: record+8 =
            // 0x50000 and stack word 0x48000 give 0x44000 < 0x48000 < 0x5C000, so result 1.
            ctx.R1 = ctx.R0 + ctx.R1;
            {
                uint _dn = ctx.R2;
                uint _dm = ctx.R1;
                uint _dr = _dn - _dm;
                ctx.N = (int)_dr < 0;
                ctx.C = _dn >= _dm;
                ctx.V = ((int)((_dn ^ _dm) & (_dn ^ _dr)) < 0);
            }
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FCC, true);
                goto L_02282FCC;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FA0, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FC0, 3, true);
            // Arguments for FUN_020CCAA0: R0 = 0x5A, R1 = R2 = 0, R3 = 0x10, plus a zero stored at
            // the stack top; R5 keeps that zero for use after the call.
            ctx.R5 = 0;
            ctx.R0 = 0x5A;
            ctx.R1 = 0;
            ctx.R2 = 0;
            const uint _value_0x02282FBE = 0x10;
            // Thumb MOVS sets N and Z from the constant and leaves C and V unchanged.
            ctx.N = ((int)_value_0x02282FBE < 0);
            ctx.Z = (_value_0x02282FBE == 0);
            ctx.R3 = 0x10;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CCAA0, true);
            // bl FUN_020ccaa0
            ctx.R14 = 0x02282FC7;
            // Recording the call site lets Recomp unwind through this frame. If unwinding is under
            // way and this site cannot resume, the routine exits without running its epilogue.
            Recomp.PushActiveCall(0x02282FC6);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282FC6)) return;
        L_02282FC6:
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FC0, 3, true);
            // Clears record+0x20 with R5, which was zeroed before the call and is callee-saved.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 32), ctx.R5);
            const uint _value_0x02282FC8 = 0x1;
            ctx.N = ((int)_value_0x02282FC8 < 0);
            ctx.Z = (_value_0x02282FC8 == 0);
            ctx.R0 = 0x1;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FF6, true);
            goto L_02282FF6;
        L_02282FCC:
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FC0, 6, true);
            // 2 << 16 = 0x20000 is the second window's half-width; R0 still holds the word at
            // record+8 on every path that reaches here.
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 16;
            ctx.R2 = Loads.Word((uint)(ctx.R13 + 0x14));
            ctx.R3 = ctx.R0 - ctx.R1;
            {
                uint _dn = ctx.R3;
                uint _dm = ctx.R2;
                uint _dr = _dn - _dm;
                ctx.N = (int)_dr < 0;
                ctx.C = _dn >= _dm;
                ctx.V = ((int)((_dn ^ _dm) & (_dn ^ _dr)) < 0);
            }
            // A stack word at or below record+8 minus 0x20000 gives result 0.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FF4, true);
                goto L_02282FF4;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FC0, 3, true);
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                uint _dn = ctx.R2;
                uint _dm = ctx.R0;
                uint _dr = _dn - _dm;
                ctx.N = (int)_dr < 0;
                ctx.C = _dn >= _dm;
                ctx.V = ((int)((_dn ^ _dm) & (_dn ^ _dr)) < 0);
            }
            // A stack word at or above record+8 plus 0x20000 also gives 0. Example: record+8 =
            // 0x50000 and stack word 0x3C000 fail the first window; then 0x30000 < 0x3C000 <
            // 0x70000, so result 2.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FF4, true);
                goto L_02282FF4;
            }
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FC0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FE0, 7, true);
            ctx.R5 = 0;
            ctx.R0 = 0x5A;
            ctx.R1 = 0;
            ctx.R2 = 0;
            const uint _value_0x02282FE6 = 0x10;
            ctx.N = ((int)_value_0x02282FE6 < 0);
            ctx.Z = (_value_0x02282FE6 == 0);
            ctx.R3 = 0x10;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CCAA0, true);
            // bl FUN_020ccaa0
            ctx.R14 = 0x02282FEF;
            Recomp.PushActiveCall(0x02282FEE);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02282FEE)) return;
        L_02282FEE:
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FE0, 3, true);
            // Same clearing as the first hit path, but the result is 2.
            NTRModern.ARM9.Memory.Write32((uint)(ctx.R4 + 32), ctx.R5);
            const uint _value_0x02282FF0 = 0x2;
            ctx.N = ((int)_value_0x02282FF0 < 0);
            ctx.Z = (_value_0x02282FF0 == 0);
            ctx.R0 = 0x2;
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02282FF6, true);
            goto L_02282FF6;
        L_02282FF4:
            NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FE0, 1, true);
            const uint _value_0x02282FF4 = 0x0;
            ctx.N = ((int)_value_0x02282FF4 < 0);
            ctx.Z = (_value_0x02282FF4 == 0);
            ctx.R0 = 0x0;
        L_02282FF6:
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 2;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02282FE0, 4, true);
                uint _addr_0x02282FF6 = ctx.R13;
                uint _addr_0x02282FF6_2 = _addr_0x02282FF6;
                // Restores R3, R4 and R5; the next pop replaces R3 with the saved LR.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_addr_0x02282FF6_2);
                ctx.R4 = NTRModern.ARM9.Memory.Read32((uint)(_addr_0x02282FF6_2 + 4));
                ctx.R5 = NTRModern.ARM9.Memory.Read32((uint)(_addr_0x02282FF6_2 + 8));
                NTRModern.ARM9.Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(_addr_0x02282FF6_2, 3, false);
                ctx.R13 = (uint)(_addr_0x02282FF6 + 12);
                uint _addr_0x02282FF8 = ctx.R13;
                uint _addr_0x02282FF8_2 = _addr_0x02282FF8;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(_addr_0x02282FF8_2);
                ctx.R13 = (uint)(_addr_0x02282FF8 + 4);
                // Releases 16 bytes beyond the pushed frame, so R13 ends 16 bytes above its value
                // at entry.
                ctx.R13 = ctx.R13 + 0x10;
                uint _jump_target = ctx.R3;
                NTRModern.ARM9.Scheduler.Cycles += (long)CPUTiming.JumpCycles(_jump_target, ((_jump_target & 1) != 0));
                // A popped address equal to the entry LR is an ordinary return; the Thumb state is
                // set from bit 0 of the popped return address before leaving.
                if ((_jump_target & ~1u) == return_check)
                {
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jump_target & 1) << 5), 0xFF);
                    return;
                }
                // A popped address equal to one of this routine's branch targets continues at that
                // label.
                switch (_jump_target & ~1u)
                {
                    case 0x02282FA2: goto L_02282FA2;
                    case 0x02282FCC: goto L_02282FCC;
                    case 0x02282FF4: goto L_02282FF4;
                    case 0x02282FF6: goto L_02282FF6;
                }
                // Any other address from 0x02282F90 to 0x02282FFF lies inside the routine but has
                // no label, so it raises a jump error.
                if ((_jump_target & ~1u) - 0x02282F90u < 0x70)
                {
                    throw Recomp.JumpError(nameof(OV2_FUN_02282F8E), 0x02282FFC, _jump_target);
                }
                {
                    // Targets outside the routine go through Recomp; LR is read before the jump,
                    // and TailJump gets it along with the entry return address.
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _jump_target);
                    Recomp.TailJump(ctx, lr, return_check);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_jump_target & 1) << 5), 0xFF);
                return;
            } while (true);
        }

    }
}
