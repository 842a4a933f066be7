/*
 * Runs an ARM9 routine that saves R3, R4, R5 and R14 on the emulated stack, then twice calls
 * FUN_0206A5FC on the word at 0x0219E1EC plus 0x210, with R1 = 1 and R2 = 0x70, then 0x37.
 * Whenever that call returns a nonzero R0, FUN_0206A638 is called on the same address with R1 = 0.
 * FUN_0203E43C then runs with R0 and R1 zero, followed by FUN_020B56A8 and FUN_020789B8. The saved
 * registers are then restored and the routine returns through the popped R14. Each call site has a
 * resume label, so an unwinding scheduler can re-enter just after that call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.CP15;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02044DFC(RecompContext ctx)
        {
            NoteEntry(0x02044DFC);
            uint _tmp0;
            // The low bit of R14 marks Thumb state, so it is cleared to give the plain address
            // that the popped return word is compared against at the end.
            uint _retAddr = ctx.R14 & ~1u;
            // A pending resume jumps straight to the label just after the matching call instead of
            // repeating the prologue, for example a call made with R14 = 0x02044E11 resumes at
            // 0x02044E10.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02044E10)) goto L_02044E10;
                if (TakePendingResume(0x02044E1E)) goto L_02044E1E;
                if (TakePendingResume(0x02044E30)) goto L_02044E30;
                if (TakePendingResume(0x02044E3E)) goto L_02044E3E;
                if (TakePendingResume(0x02044E46)) goto L_02044E46;
                if (TakePendingResume(0x02044E4A)) goto L_02044E4A;
                if (TakePendingResume(0x02044E4E)) goto L_02044E4E;
            }
            Cycles += FetchCycles(0x02044DE0, 2, true) + FetchCycles(0x02044E00, 8, true);
            NoteBlock(ctx, 0x02044DFC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02044DFC);
            uint _src0 = ctx.R13;
            // The four registers go to SP-16 through SP-4 in ascending register order, which is
            // the layout the pop at the end reads back.
            uint _addr0 = _src0 - 16u;
            Write32(_addr0 + 0u, ctx.R3);
            Write32(_addr0 + 4u, ctx.R4);
            Write32(_addr0 + 8u, ctx.R5);
            Write32(_addr0 + 12u, ctx.R14);
            Cycles -= SequentialSaving(_addr0, 4, true);
            ctx.R13 = _src0 - 16u;
            Cycles += ReadWordCycles(0x02044E50);
            ctx.R5 = 0x0219E1ECu;
            ctx.R4 = 0x00000021u;
            ctx.R0 = Word(ctx.R5);
            // R4 = 0x21 << 4 = 0x210, so if the word at 0x0219E1EC were 0x02200000, R0 would
            // become 0x02200210.
            ctx.R4 = ctx.R4 << 4;
            {
                uint _op1 = ctx.R0;
                uint _op2 = ctx.R4;
                ctx.R0 = _op1 + _op2;
                ctx.C = ctx.R0 < _op1;
                ctx.V = ((_op1 ^ ctx.R0) & (_op2 ^ ctx.R0)) >> 31 != 0;
            }
            ctx.R1 = 0x00000001u;
            {
                uint _tmp1 = 0x00000070u;
                // Moving the constant sets N and Z from it, so for 0x70 both end up false.
                ctx.N = (int)_tmp1 < 0;
                ctx.Z = _tmp1 == 0;
                ctx.R2 = _tmp1;
            }
            Cycles += JumpCycles(0x0206A5FC, true);
            ctx.R14 = 0x02044E11;
            PushActiveCall(0x02044E10);
            Funcs.FUN_0206A5FC(ctx);
            PopActiveCall();
            // If the callee began unwinding and this site cannot resume, the routine returns at
            // once so the unwind carries on to its caller.
            if (IsUnwinding && !TryResumeAt(0x02044E10)) return;
        L_02044E10:
            Cycles += FetchCycles(0x02044E00, 2, true);
            _tmp0 = ctx.R0;
            ctx.Z = _tmp0 == 0;
            // A zero result from FUN_0206A5FC skips the FUN_0206A638 call and goes straight to the
            // second pair of calls.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02044E1E, true);
            }
            else
            {
                Cycles += FetchCycles(0x02044E00, 5, true);
                // The address is rebuilt from the word at R5 plus R4 instead of reusing the
                // earlier R0, and R1 = 0 is passed this time.
                ctx.R0 = Word(ctx.R5);
                ctx.R1 = 0x00000000u;
                {
                    uint _op1 = ctx.R0;
                    uint _op2 = ctx.R4;
                    ctx.R0 = _op1 + _op2;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = ctx.R0 < _op1;
                    ctx.V = ((_op1 ^ ctx.R0) & (_op2 ^ ctx.R0)) >> 31 != 0;
                }
                Cycles += JumpCycles(0x0206A638, true);
                ctx.R14 = 0x02044E1F;
                PushActiveCall(0x02044E1E);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02044E1E)) return;
            }
        L_02044E1E:
            Cycles += FetchCycles(0x02044E00, 1, true) + FetchCycles(0x02044E20, 8, true);
            Cycles += ReadWordCycles(0x02044E50);
            // The same base word and 0x210 offset are rebuilt, now with R2 = 0x37 in place of
            // 0x70.
            ctx.R5 = 0x0219E1ECu;
            ctx.R4 = 0x00000021u;
            ctx.R0 = Word(ctx.R5);
            ctx.R4 = ctx.R4 << 4;
            {
                uint _op1 = ctx.R0;
                uint _op2 = ctx.R4;
                ctx.R0 = _op1 + _op2;
                ctx.C = ctx.R0 < _op1;
                ctx.V = ((_op1 ^ ctx.R0) & (_op2 ^ ctx.R0)) >> 31 != 0;
            }
            ctx.R1 = 0x00000001u;
            {
                uint _tmp1 = 0x00000037u;
                ctx.N = (int)_tmp1 < 0;
                ctx.Z = _tmp1 == 0;
                ctx.R2 = _tmp1;
            }
            Cycles += JumpCycles(0x0206A5FC, true);
            ctx.R14 = 0x02044E31;
            PushActiveCall(0x02044E30);
            Funcs.FUN_0206A5FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044E30)) return;
        L_02044E30:
            Cycles += FetchCycles(0x02044E20, 2, true);
            _tmp0 = ctx.R0;
            {
                uint _tmp1 = 0x00000000u;
                // Comparing with zero makes Z equal to R0 == 0, C always true and V always false,
                // so only Z decides the branch below.
                ctx.Z = (_tmp0 - _tmp1) == 0;
                ctx.C = _tmp0 >= _tmp1;
                ctx.V = ((_tmp0 ^ _tmp1) & (_tmp0 ^ (_tmp0 - _tmp1))) >> 31 != 0;
            }
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x02044E3E, true);
            }
            else
            {
                Cycles += FetchCycles(0x02044E20, 5, true);
                ctx.R0 = Word(ctx.R5);
                ctx.R1 = 0x00000000u;
                {
                    uint _op1 = ctx.R0;
                    uint _op2 = ctx.R4;
                    ctx.R0 = _op1 + _op2;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    ctx.C = ctx.R0 < _op1;
                    ctx.V = ((_op1 ^ ctx.R0) & (_op2 ^ ctx.R0)) >> 31 != 0;
                }
                Cycles += JumpCycles(0x0206A638, true);
                ctx.R14 = 0x02044E3F;
                PushActiveCall(0x02044E3E);
                Funcs.FUN_0206A638(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02044E3E)) return;
            }
        L_02044E3E:
            Cycles += FetchCycles(0x02044E20, 1, true) + FetchCycles(0x02044E40, 3, true);
            // Both R0 and R1 are zeroed for FUN_0203E43C, and the move leaves N false and Z true.
            ctx.R0 = 0x00000000u;
            {
                uint _tmp1 = 0x00000000u;
                ctx.N = (int)_tmp1 < 0;
                ctx.Z = _tmp1 == 0;
                ctx.R1 = _tmp1;
            }
            Cycles += JumpCycles(0x0203E43C, true);
            ctx.R14 = 0x02044E47;
            PushActiveCall(0x02044E46);
            Funcs.FUN_0203E43C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044E46)) return;
        L_02044E46:
            Cycles += FetchCycles(0x02044E40, 2, true);
            // FUN_020B56A8 and then FUN_020789B8 get whatever registers the previous call left,
            // because no arguments are set here.
            Cycles += JumpCycles(0x020B56A8, true);
            ctx.R14 = 0x02044E4B;
            PushActiveCall(0x02044E4A);
            Funcs.FUN_020B56A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044E4A)) return;
        L_02044E4A:
            Cycles += FetchCycles(0x02044E40, 2, true);
            Cycles += JumpCycles(0x020789B8, true);
            ctx.R14 = 0x02044E4F;
            PushActiveCall(0x02044E4E);
            Funcs.FUN_020789B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02044E4E)) return;
        L_02044E4E:
            Cycles += 1 + FetchCycles(0x02044E40, 1, true);
            {
                uint _src1 = ctx.R13;
                uint _addr1 = _src1;
                // The saved R3 to R5 are restored and the saved R14 is read as the return word,
                // undoing the 16-byte push from entry.
                ctx.R3 = Read32(_addr1 + 0u);
                ctx.R4 = Read32(_addr1 + 4u);
                ctx.R5 = Read32(_addr1 + 8u);
                uint _ret0 = Read32(_addr1 + 12u);
                Cycles -= SequentialSaving(_addr1, 4, false);
                ctx.R13 = _src1 + 16u;
                Cycles += JumpCycles(_ret0, (_ret0 & 1) != 0);
                if ((_ret0 & ~1u) != _retAddr) // PopJump
                {
                    // A popped address other than the entry return address is first matched
                    // against this routine's own labels, for example 0x02044E1E jumps back into
                    // the second pair.
                    switch (_ret0 & ~1U)
                    {
                        case 0x02044E1E: goto L_02044E1E;
                        case 0x02044E3E: goto L_02044E3E;
                    }
                    // Any other address from 0x02044DFE up to 0x02044E53 lies inside this routine
                    // but has no label, so it raises a JumpError. For example 0x02044E30 gives
                    // 0x32 < 0x56 and throws, while addresses below the range wrap to large
                    // unsigned values and fall through.
                    if ((_ret0 & ~1U) - 0x02044DFE < 0x56)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02044DFC", 0x02044E4E, _ret0);
                    {
                        uint _tmp1 = ctx.R14;
                        // Addresses outside the routine go through IndirectJump, and TailJump then
                        // gets the R14 captured just before that jump together with the entry
                        // return address.
                        IndirectJump(ctx, _ret0);
                        TailJump(ctx, _tmp1, _retAddr);
                    }
                }
                // Bit 5 of CPSR is cleared and then set from bit 0 of the popped return word, so
                // that state bit follows the low bit of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_ret0 & 0x00000001u) << 5), 255);
            }
        }
    }
}
