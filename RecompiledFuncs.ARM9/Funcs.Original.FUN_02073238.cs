/*
 * Runs the Thumb routine at 0x02073238 against the register context ctx. R0 points at an index
 * word, R1 at a block whose words at +32 to +44 are read, and R2 at the base of an array of
 * 48-byte entries. It stores a clamped value at base+60. It then makes one to four calls to
 * FUN_020185E8 and writes their R0 results into the indexed entry. Each call is wrapped by
 * PushActiveCall/PopActiveCall and followed by a resume label, so an unwinding run can re-enter
 * after the call through the pending-resume checks at entry. R3–R7 and LR are kept in a 24-byte
 * stack frame. The frame's [SP] slot carries the word from R1+32 across the calls.
 */
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02073238(RecompContext ctx) {
                NoteEntry(0x02073238u);
                // Bit 0 of LR marks a Thumb return, so it is cleared here. Popped return addresses
                // are compared with this value, also with bit 0 cleared, to choose between a plain
                // return and a jump elsewhere.
                var returnAddr = ctx.R14 & ~1u;
                // When a run is being resumed, each TakePendingResume tests one post-call or
                // branch-target address and jumps straight to it. This skips the prologue, so the
                // stack frame and the callee-saved registers must already hold what they held at
                // that point.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02073250u)) goto _resume_0x02073250;
                    if (TakePendingResume(0x02073266u)) goto _resume_0x02073266;
                    if (TakePendingResume(0x02073276u)) goto _resume_0x02073276;
                    if (TakePendingResume(0x02073278u)) goto _resume_0x02073278;
                    if (TakePendingResume(0x02073282u)) goto _resume_0x02073282;
                    if (TakePendingResume(0x0207328eu)) goto _resume_0x0207328e;
                    if (TakePendingResume(0x02073294u)) goto _resume_0x02073294;
                    if (TakePendingResume(0x0207329au)) goto _resume_0x0207329a;
                    if (TakePendingResume(0x020732a8u)) goto _resume_0x020732a8;
                    if (TakePendingResume(0x020732c6u)) goto _resume_0x020732c6;
                }
                // FetchCycles gets the 32-byte-aligned block holding the instructions and how many
                // of them run there. Entry covers 4 instructions from 0x02073238 and 7 from
                // 0x02073240, up to the signed test of R7.
                Cycles += FetchCycles(0x02073220u, 4, true) + FetchCycles(0x02073240u, 7, true);
                NoteBlock(ctx, 0x02073238u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x02073238u);
                // Pushes R3–R7 and LR as six words below SP, lowest register at the lowest
                // address. Both epilogues read them back in the same order. SequentialSaving is
                // subtracted from Cycles for the multi-word store.
                uint _ssa = ctx.R13;
                uint _ssp = _ssa - 24;
                Write32(_ssp, ctx.R3);
                Write32(_ssp + 0x4, ctx.R4);
                Write32(_ssp + 0x8, ctx.R5);
                Write32(_ssp + 0xc, ctx.R6);
                Write32(_ssp + 0x10, ctx.R7);
                Write32(_ssp + 0x14, ctx.R14);
                Cycles -= SequentialSaving(_ssp, 6, true);
                ctx.R13 = _ssa - 24u;
                ctx.R5 = ctx.R2;
                ctx.R2 = Word(ctx.R1 + 32u);
                ctx.R7 = Word(ctx.R1 + 36u);
                ctx.R0 = Word(ctx.R0);
                // The word from R1+32 is parked in the saved-R3 slot at [SP] and read back after
                // the calls. Because of this, the pop restores R3 holding this word rather than
                // its entry value.
                Write32(ctx.R13, ctx.R2);
                ctx.R4 = Word(ctx.R1 + 40u);
                ctx.R6 = Word(ctx.R1 + 44u);
                ctx.R1 = ctx.R7;
                // Signed test of R7 against zero. N == V means R7 >= 0, and R1 keeps R7; otherwise
                // R1 is zeroed. So base+60 receives max(R7, 0); for example, R7 = -5 stores 0.
                var _ssi = ctx.R7;
                var _ssj = 0u;
                var _sdp = _ssi - _ssj;
                ctx.N = (int)_sdp < 0;
                ctx.V = (int)((_ssi ^ _ssj) & (_ssi ^ _sdp)) < 0;
                if (ctx.N == ctx.V) {
                    Cycles += JumpCycles(0x02073250u, true);
                } else {
                    Cycles += FetchCycles(0x02073240u, 1, true);
                    ctx.R1 = 0u;
                }
                _resume_0x02073250:
                Cycles += FetchCycles(0x02073240u, 6, true);
                // R5 is still the unindexed base here, so this store goes to base+60. Only
                // afterwards does R5 move to the entry; for example, index 2 gives R5 = base + 96.
                Write32(ctx.R5 + 60u, ctx.R1);
                ctx.R1 = 48u;
                var _ssk = ctx.R0 * ctx.R1;
                ctx.R1 = _ssk;
                ctx.R5 = ctx.R5 + ctx.R1;
                var _ssl = ctx.R6;
                var _ssm = ctx.R4;
                var _dss = _ssl - _ssm;
                ctx.N = (int)_dss < 0;
                ctx.V = (int)((_ssl ^ _ssm) & (_ssl ^ _dss)) < 0;
                // Signed compare of R6 with R4. When R6 < R4, the call path at 0x02073266 fills
                // +12 and +16. Otherwise +12 = 0 and +16 = 1 are stored directly and the first
                // call is skipped.
                if (ctx.N != ctx.V) {
                    Cycles += JumpCycles(0x02073266u, true);
                } else {
                    Cycles += FetchCycles(0x02073240u, 2, true) + FetchCycles(0x02073260u, 3, true);
                    ctx.R0 = 0u;
                    Write32(ctx.R5 + 12u, ctx.R0);
                    ctx.R0 = 1u;
                    Write32(ctx.R5 + 16u, ctx.R0);
                    Cycles += JumpCycles(0x02073278u, true);
                    goto _resume_0x02073278;
                }
                _resume_0x02073266:
                Cycles += FetchCycles(0x02073260u, 8, true);
                ctx.R0 = 0u;
                Write32(ctx.R5 + 16u, ctx.R0);
                // First call: R0 = (R6 - R4) * 100 and R1 = R6, with 32-bit wrapping. For example,
                // R4 = 30 and R6 = 20 give R0 = -1000 and R1 = 20. The returned R0 is stored at
                // entry+12.
                ctx.R1 = ctx.R6 - ctx.R4;
                ctx.R0 = 100u;
                var _ssn = ctx.R1 * ctx.R0;
                ctx.R0 = _ssn;
                // Adding zero is a flag-setting move of R6 into R1. N, Z, C and V are still
                // written so ctx holds what the instruction leaves.
                var _sso = ctx.R6;
                var _ssp_ = 0u;
                var _ssq = _sso + _ssp_;
                ctx.N = (int)_ssq < 0;
                ctx.Z = _ssq == 0;
                ctx.C = _ssq < _sso;
                ctx.V = (int)((_sso ^ _ssq) & (_ssp_ ^ _ssq)) < 0;
                ctx.R1 = _ssq;
                Cycles += JumpCycles(0x020185e8u, false);
                // LR gets the address after the call with bit 0 set for Thumb. If the callee
                // starts unwinding, TryResumeAt decides whether this frame continues at the label
                // below or returns at once.
                ctx.R14 = 0x02073277u;
                PushActiveCall(0x02073276u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02073276u)) return;
                _resume_0x02073276:
                Cycles += FetchCycles(0x02073260u, 1, true);
                Write32(ctx.R5 + 12u, ctx.R0);
                _resume_0x02073278:
                Cycles += FetchCycles(0x02073260u, 4, true) + FetchCycles(0x02073280u, 1, true);
                // This call runs on every path: R0 = R4 * 100 and R1 = R6. Its result is stored at
                // entry+60 and is also the value the clamp at 0x02073294 tests.
                ctx.R0 = 100u;
                var _ssr = ctx.R4 * ctx.R0;
                ctx.R0 = _ssr;
                var _sss = ctx.R6;
                var _sst = 0u;
                var _ssu = _sss + _sst;
                ctx.N = (int)_ssu < 0;
                ctx.Z = _ssu == 0;
                ctx.C = _ssu < _sss;
                ctx.V = (int)((_sss ^ _ssu) & (_sst ^ _ssu)) < 0;
                ctx.R1 = _ssu;
                Cycles += JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x02073283u;
                PushActiveCall(0x02073282u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02073282u)) return;
                _resume_0x02073282:
                Cycles += FetchCycles(0x02073280u, 4, true);
                ctx.R1 = Word(ctx.R13);
                Write32(ctx.R5 + 60u, ctx.R0);
                var _ssv = ctx.R1;
                var _ssw = 0u;
                var _dsv = _ssv - _ssw;
                ctx.N = (int)_dsv < 0;
                ctx.Z = _dsv == 0;
                ctx.C = _ssv >= _ssw;
                ctx.V = (int)((_ssv ^ _ssw) & (_ssv ^ _dsv)) < 0;
                // The final path runs only when both the word from [SP] and R7 are greater than
                // zero, compared as signed values. A zero or negative value in either goes to
                // 0x0207328e, which sets entry+112 to 1 and returns.
                if (ctx.Z || ctx.N != ctx.V) {
                    Cycles += JumpCycles(0x0207328eu, true);
                } else {
                    Cycles += FetchCycles(0x02073280u, 2, true);
                    var _ssx = ctx.R7;
                    var _ssy = 0u;
                    var _dsx = _ssx - _ssy;
                    ctx.N = (int)_dsx < 0;
                    ctx.Z = _dsx == 0;
                    ctx.C = _ssx >= _ssy;
                    ctx.V = (int)((_ssx ^ _ssy) & (_ssx ^ _dsx)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V) {
                        Cycles += JumpCycles(0x02073294u, true);
                        goto _resume_0x02073294;
                    }
                }
                _resume_0x0207328e:
                Cycles += 1 + FetchCycles(0x02073280u, 3, true);
                var _ssz = 1u;
                ctx.N = (int)_ssz < 0;
                ctx.Z = _ssz == 0;
                ctx.R0 = _ssz;
                Write32(ctx.R5 + 112u, ctx.R0);
                var _ssaa = ctx.R13;
                var _ssba = _ssaa;
                ctx.R3 = Read32(_ssba);
                ctx.R4 = Read32(_ssba + 0x4);
                ctx.R5 = Read32(_ssba + 0x8);
                ctx.R6 = Read32(_ssba + 0xc);
                ctx.R7 = Read32(_ssba + 0x10);
                var _ssca = Read32(_ssba + 0x14);
                Cycles -= SequentialSaving(_ssba, 6, false);
                ctx.R13 = _ssaa + 24;
                Cycles += JumpCycles(_ssca, (_ssca & 1) != 0);
                // A popped address other than the caller's is dispatched. Listed labels jump back
                // into this method. Other addresses in 0x0207323a..0x020732cd throw JumpError.
                // Anything else runs IndirectJump and then TailJump. The unsigned subtraction lets
                // one compare cover the range, because an address below the start wraps to a large
                // value; for example, 0x02073230 - 0x0207323a = 0xFFFFFFF6.
                if ((_ssca & ~1u) != returnAddr) {
                    switch (_ssca & ~1u) {
                        case 0x02073250u: goto _resume_0x02073250;
                        case 0x02073266u: goto _resume_0x02073266;
                        case 0x02073278u: goto _resume_0x02073278;
                        case 0x0207328eu: goto _resume_0x0207328e;
                        case 0x02073294u: goto _resume_0x02073294;
                        case 0x0207329au: goto _resume_0x0207329a;
                        default: if ((_ssca & ~1u) - 0x207323au < 0x94) throw JumpError("FUN_02073238", 0x02073292u, (uint)_ssca); break;
                    }
                    var _ssdb = ctx.R14;
                    IndirectJump(ctx, _ssca);
                    TailJump(ctx, _ssdb, returnAddr);
                }
                // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_ssca & 1) << 5), 0xff);
                return;
                _resume_0x02073294:
                Cycles += FetchCycles(0x02073280u, 2, true);
                // Clamps the previous call's result to at most 100 by signed compare. For example,
                // 250 becomes 100, while -20 stays -20.
                var _ssea = ctx.R0;
                var _ssfa = 100u;
                var _dse = _ssea - _ssfa;
                ctx.N = (int)_dse < 0;
                ctx.Z = _dse == 0;
                ctx.V = (int)((_ssea ^ _ssfa) & (_ssea ^ _dse)) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Cycles += JumpCycles(0x0207329au, true);
                } else {
                    Cycles += FetchCycles(0x02073280u, 1, true);
                    ctx.R0 = 100u;
                }
                _resume_0x0207329a:
                Cycles += FetchCycles(0x02073280u, 3, true) + FetchCycles(0x020732a0u, 4, true);
                // Third call: R0 = clamped value * 161 and R1 = 100; for example, 100 gives R0 =
                // 16100. R6 is also set to 100 for the subtraction after the call.
                ctx.R1 = 161u;
                var _ssga = ctx.R0 * ctx.R1;
                ctx.R1 = _ssga;
                var _ssha = ctx.R1;
                var _ssia = 0u;
                var _ssja = _ssha + _ssia;
                ctx.C = _ssja < _ssha;
                ctx.V = (int)((_ssha ^ _ssja) & (_ssia ^ _ssja)) < 0;
                ctx.R0 = _ssja;
                ctx.R1 = 100u;
                var _sska = 100u;
                ctx.N = (int)_sska < 0;
                ctx.Z = _sska == 0;
                ctx.R6 = _sska;
                Cycles += JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x020732a9u;
                PushActiveCall(0x020732a8u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020732a8u)) return;
                _resume_0x020732a8:
                Cycles += FetchCycles(0x020732a0u, 12, true) + FetchCycles(0x020732c0u, 3, true);
                // The result goes to entry+128, is read back, and is stored plus 8 at entry+120;
                // for example, 161 gives 169.
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 128u;
                Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 128u;
                ctx.R0 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R13);
                ctx.R0 = ctx.R0 + 8u;
                Write32(ctx.R5 + 120u, ctx.R0);
                ctx.R0 = ctx.R1;
                // R6 becomes 100 - 200 = -100 (0xFFFFFF9C). The fourth call therefore gets R0 =
                // -100 times the word from [SP], with R1 = R4, and its result lands at entry+108.
                ctx.R6 = ctx.R6 - 200u;
                var _sskb = ctx.R6 * ctx.R0;
                ctx.R0 = _sskb;
                var _sskc = ctx.R4;
                var _sskd = 0u;
                var _sske = _sskc + _sskd;
                ctx.N = (int)_sske < 0;
                ctx.Z = _sske == 0;
                ctx.C = _sske < _sskc;
                ctx.V = (int)((_sskc ^ _sske) & (_sskd ^ _sske)) < 0;
                ctx.R1 = _sske;
                Cycles += JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x020732c7u;
                PushActiveCall(0x020732c6u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020732c6u)) return;
                _resume_0x020732c6:
                Cycles += 1 + FetchCycles(0x020732c0u, 4, true);
                Write32(ctx.R5 + 108u, ctx.R0);
                var _sskf = 0u;
                ctx.N = (int)_sskf < 0;
                ctx.Z = _sskf == 0;
                ctx.R0 = _sskf;
                // This path clears entry+112, where the 0x0207328e path sets it to 1, so the field
                // tells which of the two exits ran.
                Write32(ctx.R5 + 112u, ctx.R0);
                var _sskg = ctx.R13;
                var _sskh = _sskg;
                ctx.R3 = Read32(_sskh);
                ctx.R4 = Read32(_sskh + 0x4);
                ctx.R5 = Read32(_sskh + 0x8);
                ctx.R6 = Read32(_sskh + 0xc);
                ctx.R7 = Read32(_sskh + 0x10);
                var _sski = Read32(_sskh + 0x14);
                Cycles -= SequentialSaving(_sskh, 6, false);
                ctx.R13 = _sskg + 24;
                Cycles += JumpCycles(_sski, (_sski & 1) != 0);
                if ((_sski & ~1u) != returnAddr) {
                    switch (_sski & ~1u) {
                        case 0x02073250u: goto _resume_0x02073250;
                        case 0x02073266u: goto _resume_0x02073266;
                        case 0x02073278u: goto _resume_0x02073278;
                        case 0x0207328eu: goto _resume_0x0207328e;
                        case 0x02073294u: goto _resume_0x02073294;
                        case 0x0207329au: goto _resume_0x0207329a;
                        default: if ((_sski & ~1u) - 0x207323au < 0x94) throw JumpError("FUN_02073238", 0x020732ccu, (uint)_sski); break;
                    }
                    var _sskj = ctx.R14;
                    IndirectJump(ctx, _sski);
                    TailJump(ctx, _sskj, returnAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sski & 1) << 5), 0xff);
            }
        }
    }
}
