/*
 * Runs the Thumb routine at 0x20b0fb8 on the emulated CPU state in ctx. It saves R1–R5 and R14 on
 * the emulated stack and keeps the incoming R0 in R4. It then passes that value in turn to
 * FUN_020A5134, FUN_020A532C, sometimes FUN_020A5100, then FUN_020A5000 and FUN_020B0EBC, using
 * two stack words as pointer arguments. The result in R0 is 1 when FUN_020B0EBC returns a
 * non-negative value and 0xFFFFFFFF (-1) when it returns a negative one. After each call an
 * unwinding check may return early, and the resume labels let a later entry continue right after
 * any call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
#pragma warning disable CS0162
#pragma warning disable CS0219
#pragma warning disable CS1720

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B0FB8(RecompContext ctx)
            {
                uint _ret;
                NoteEntry(0x20b0fb8);
                // Bit 0 of R14 only marks Thumb state, so it is cleared here. The epilogues
                // compare the popped return address against this value and dispatch instead of
                // plainly returning when the two differ.
                uint originalReturn = ctx.R14 & ~1u;
                /* if a pending resume is waiting at one of our call sites, start there instead */
                if (HasPendingResume)
                {
                    // The first address that TakePendingResume accepts wins and skips the
                    // prologue, so the stack frame, R4 and R5 are used as they already stand.
                    if (TakePendingResume(0x20b0fc8)) goto resume_20b0fc8;
                    if (TakePendingResume(0x20b0fce)) goto resume_20b0fce;
                    if (TakePendingResume(0x20b0fdc)) goto resume_20b0fdc;
                    if (TakePendingResume(0x20b0fe6)) goto resume_20b0fe6;
                    if (TakePendingResume(0x20b0ff2)) goto resume_20b0ff2;
                    if (TakePendingResume(0x20b0ffa)) goto resume_20b0ffa;
                }
                Cycles += FetchCycles(0x20b0fa0, 4, true) + FetchCycles(0x20b0fc0, 4, true);
                NoteBlock(ctx, 0x20b0fb8);
                // HandleEvents runs once the accumulated Cycles reach NextEvent, before the
                // prologue.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x20b0fb8);
                { uint _t = ctx.R13; uint _w = _t - 24; Write32(_w, ctx.R1); Write32(_w + 4, ctx.R2); Write32(_w + 8, ctx.R3); Write32(_w + 12, ctx.R4); Write32(_w + 16, ctx.R5); Write32(_w + 20, ctx.R14); Cycles -= SequentialSaving(_w, 6, true); ctx.R13 = _t - 24; }
                // The prologue reserved six words. The word at R13+0 is zeroed here; it and R13+4
                // are passed as R2 pointers to FUN_020A5100 and FUN_020A5134, then read back as R3
                // and R1 for FUN_020B0EBC.
                ctx.R1 = 0;
                Write32(ctx.R13 + 0, ctx.R1);
                { uint _tmp = ctx.R0;
        uint _op2 = 0;
        // Adding zero copies R0 into R4, the argument kept across all five calls, while setting C
        // and V as an ADDS would.
        uint _result=_tmp + _op2; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R4 = _result; }
                { uint _result=2; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.R1 = _result; }
                ctx.R2 = ctx.R13 + 4; Cycles += JumpCycles(0x020A5134, true);
                // The return address is the next instruction with bit 0 set for Thumb. After the
                // call, if unwinding is under way and TryResumeAt rejects this address, the
                // function returns at once; otherwise it falls through to the label below.
                ctx.R14 = 0x020b0fc4 + 4 + 1;
                PushActiveCall(0x020b0fc8);
                FUN_020A5134(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20b0fc8)) return;
            resume_20b0fc8:
                Cycles += FetchCycles(0x020b0fc0, 3, true);
                { uint _tmp = ctx.R4;
        uint _op2 = 0;
        uint _result=_tmp + _op2; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R0 = _result; }
                Cycles += JumpCycles(0x020A532C, true);
                ctx.R14 = 0x020b0fca + 4 + 1;
                PushActiveCall(0x020b0fce);
                FUN_020A532C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20b0fce)) return;
            resume_20b0fce:
                Cycles += FetchCycles(0x020b0fc0, 2, true);
                { uint _tmp = ctx.R0;
        uint _op2 = 3;
        uint _result=_tmp - _op2; ctx.N=_result>=0x80000000; ctx.V=((_tmp^_op2)&(_tmp^_result))>=0x80000000U; }
                // N differing from V after R0 - 3 is the signed less-than test. For R0 = 2, 2 - 3
                // gives 0xFFFFFFFF with N set and V clear, so FUN_020A5100 is skipped; R0 = 3
                // gives 0, N equals V, and it is called.
                if(ctx.N!=ctx.V){
                    Cycles += JumpCycles(0x020b0fdc, true);
                    }
                else{Cycles += FetchCycles(0x020b0fc0, 5, true);
                    { uint _tmp = ctx.R4;
        uint _op2 = 0;
        uint _result=_tmp + _op2; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R0 = _result; }
                    { uint _result=3; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.R1 = _result; }
                    ctx.R2 = ctx.R13; Cycles += JumpCycles(0x020A5100, true);
                    ctx.R14 = 0x020b0fd8 + 4 + 1;
                    PushActiveCall(0x020b0fdc);
                    FUN_020A5100(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x20b0fdc)) return;
                }
            resume_20b0fdc:
                Cycles += FetchCycles(0x020b0fc0, 2, true) + FetchCycles(0x020b0fe0, 3, true);
                { uint _tmp = ctx.R4;
        uint _op2 = 0;
        uint _result=_tmp + _op2; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R0 = _result; }
                ctx.R1 = 1;
                { uint _result=1; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.R5 = _result; }
                Cycles += JumpCycles(0x020A5000, true);
                ctx.R14 = 0x020b0fe2 + 4 + 1;
                PushActiveCall(0x020b0fe6);
                FUN_020A5000(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20b0fe6)) return;
            resume_20b0fe6:
                Cycles += FetchCycles(0x020b0fe0, 6, true);
                ctx.R1 = Word(ctx.R13 + 4); ctx.R3 = Word(ctx.R13);
                { uint _tmp = ctx.R4;
        uint _op2 = 0;
        uint _result=_tmp + _op2; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R0 = _result; }
                { uint _result=1; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.R2 = _result; }
                Cycles += JumpCycles(0x020B0EBC, true);
                ctx.R14 = 0x020b0fee + 4 + 1;
                PushActiveCall(0x020b0ff2);
                FUN_020B0EBC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x20b0ff2)) return;
            resume_20b0ff2:
                Cycles += FetchCycles(0x020b0fe0, 2, true);
                { uint _tmp = ctx.R0;
        uint _op2 = 0;
        uint _result=_tmp - _op2; ctx.N=_result>=0x80000000; ctx.V=((_tmp^_op2)&(_tmp^_result))>=0x80000000U; }
                // A negative R0 from FUN_020B0EBC takes the failure exit at 0x20b0ffa. Otherwise
                // the epilogue below restores R1–R5 and returns R5.
                if(ctx.N!=ctx.V){
                    Cycles += JumpCycles(0x020b0ffa, true);
                    }
                else{Cycles += 1L + FetchCycles(0x020b0fe0, 2, true);
                    { uint _tmp = ctx.R5;
        uint _op2 = 0;
        uint _result=_tmp + _op2; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.C=(_result<_tmp); ctx.V=((_tmp^_result)&(_op2^_result))>=0x80000000U; ctx.R0 = _result; }
                    { uint _t = ctx.R13, _a = _t; ctx.R1 = Read32(_a); ctx.R2 = Read32(_a+4); ctx.R3 = Read32(_a+8); ctx.R4 = Read32(_a+12); ctx.R5 = Read32(_a+16); _ret = Read32(_a+20); Cycles -= SequentialSaving(_a, 6, false); ctx.R13 = _t + 24; Cycles += JumpCycles(_ret, (_ret & 1) != 0); if ((_ret & ~1u) != originalReturn) { uint _nextEntry = _ret & ~1u; switch (_nextEntry) { case 0x020b0fdc: goto resume_20b0fdc; case 0x020b0ffa: goto resume_20b0ffa; }; if ((_ret & ~1u) - 0x20b0fba < 0x44) throw JumpError("FUN_020B0FB8", 0x020b0ff8, _ret); var _savedRet = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _savedRet, originalReturn); } ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (_ret & 1) << 5, 255); return; }
                }

            // On normal flow the loop body runs once and ends with break; continue repeats it only
            // when the popped return address is 0x20b0ffa itself. Unmatched addresses from
            // 0x20b0fba to 0x20b0ffd throw JumpError, while lower addresses wrap past 0x44 under
            // unsigned subtraction and go to IndirectJump.
            resume_20b0ffa:
                do
                {
                    Cycles += 1L + FetchCycles(0x020b0fe0, 2, true);
                    { uint _tmp = ctx.R5;
        uint _op2 = 2;
        uint _result=_tmp - _op2; ctx.N=_result>=0x80000000; ctx.Z=_result==0; ctx.C=(_tmp>=_op2); ctx.V=((_tmp^_op2)&(_tmp^_result))>=0x80000000U; ctx.R0 = _result; }
                    { uint _t = ctx.R13, _a = _t; ctx.R1 = Read32(_a); ctx.R2 = Read32(_a+4); ctx.R3 = Read32(_a+8); ctx.R4 = Read32(_a+12); ctx.R5 = Read32(_a+16); _ret = Read32(_a+20); Cycles -= SequentialSaving(_a, 6, false); ctx.R13 = _t + 24; Cycles += JumpCycles(_ret, (_ret & 1) != 0); if ((_ret & ~1u) != originalReturn) { uint _nextEntry = _ret & ~1u; switch (_nextEntry) { case 0x020b0fdc: goto resume_20b0fdc; case 0x020b0ffa: continue; }; if ((_ret & ~1u) - 0x20b0fba < 0x44) throw JumpError("FUN_020B0FB8", 0x020b0ffc, _ret); var _savedRet = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _savedRet, originalReturn); } break; }
                } while (true);
                // CPSR bit 5 is the Thumb bit, set from bit 0 of the popped return address so the
                // caller resumes in the state that address encodes.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (_ret & 1) << 5, 255);
            }
        }
    }
}
