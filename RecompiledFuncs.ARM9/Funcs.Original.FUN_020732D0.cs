/*
 * Runs the Thumb routine at 0x020732D0 against ctx. R0 points at an index word, R1 at a block read
 * at +36 and +40, and R2 at the base of an array of 48-byte entries. It passes the difference of
 * those two words, and then the word at +40, to FUN_020185C8 and static_0_020183D0 as 64-bit
 * register pairs. It then hands a pointer to that result, plus two fixed addresses, to
 * FUN_02073324. FUN_02073324's result goes to entry+12, and a flag that is 1 only when that result
 * is zero goes to entry+16: the same two fields FUN_02073238 fills. Calls, resumes and the return
 * dispatch follow the same pattern as FUN_02073238.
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
            public static void FUN_020732D0(RecompContext ctx) {
                NoteEntry(0x020732d0u);
                var returnAddr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x020732e8u)) goto _resume_0x020732e8;
                    if (TakePendingResume(0x020732f0u)) goto _resume_0x020732f0;
                    if (TakePendingResume(0x020732fcu)) goto _resume_0x020732fc;
                    if (TakePendingResume(0x02073310u)) goto _resume_0x02073310;
                }
                Cycles += FetchCycles(0x020732c0u, 8, true) + FetchCycles(0x020732e0u, 4, true);
                NoteBlock(ctx, 0x020732d0u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020732d0u);
                uint _sska = ctx.R13;
                uint _sskb = _sska - 24;
                Write32(_sskb, ctx.R3);
                Write32(_sskb + 0x4, ctx.R4);
                Write32(_sskb + 0x8, ctx.R5);
                Write32(_sskb + 0xc, ctx.R6);
                Write32(_sskb + 0x10, ctx.R7);
                Write32(_sskb + 0x14, ctx.R14);
                Cycles -= SequentialSaving(_sskb, 6, true);
                ctx.R13 = _sska - 24u;
                ctx.R5 = ctx.R0;
                ctx.R7 = Word(ctx.R1 + 40u);
                ctx.R0 = Word(ctx.R1 + 36u);
                ctx.R4 = ctx.R2;
                // R0 = [R1+40] - [R1+36], and R1 gets its sign bits by arithmetic shift, forming a
                // sign-extended 64-bit R1:R0; for example, -3 gives R1 = 0xFFFFFFFF. R3:R2 is set
                // to 100. C takes bit 30, the last bit shifted out.
                var _sskc = ctx.R7;
                var _sskd = ctx.R0;
                var _dskc = _sskc - _sskd;
                ctx.V = (int)((_sskc ^ _sskd) & (_sskc ^ _dskc)) < 0;
                ctx.R0 = _dskc;
                var _sske = (uint)((int)ctx.R0 >> 31);
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R1 = _sske;
                ctx.R2 = 100u;
                ctx.R3 = 0u;
                var _sskf = 0u;
                ctx.N = (int)_sskf < 0;
                ctx.Z = _sskf == 0;
                // R6 starts at 0 and becomes 1 only when FUN_02073324 returns zero. It is the
                // value written to entry+16.
                ctx.R6 = _sskf;
                Cycles += JumpCycles(0x020185c8u, false);
                ctx.R14 = 0x020732e9u;
                PushActiveCall(0x020732e8u);
                Funcs.FUN_020185C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020732e8u)) return;
                _resume_0x020732e8:
                Cycles += FetchCycles(0x020732e0u, 4, true);
                // R3:R2 is [R1+40] sign-extended to 64 bits. R1:R0 is left as the previous call
                // returned it.
                ctx.R3 = (uint)((int)ctx.R7 >> 31);
                var _sskg = ctx.R7;
                var _sskh = 0u;
                var _dskg = _sskg + _sskh;
                ctx.N = (int)_dskg < 0;
                ctx.Z = _dskg == 0;
                ctx.C = _dskg < _sskg;
                ctx.V = (int)((_sskg ^ _dskg) & (_sskh ^ _dskg)) < 0;
                ctx.R2 = _dskg;
                Cycles += JumpCycles(0x020183d0u, false);
                ctx.R14 = 0x020732f1u;
                PushActiveCall(0x020732f0u);
                Funcs.static_0_020183D0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020732f0u)) return;
                _resume_0x020732f0:
                Cycles += FetchCycles(0x020732e0u, 6, true);
                // The result is stored at [SP], the saved-R3 slot, and R0 is set to SP, so
                // FUN_02073324 receives a pointer to it. R1 and R2 come from the literal words at
                // 0x0207331c and 0x02073320, hence the two ReadWordCycles charges.
                Write32(ctx.R13, ctx.R0);
                Cycles += ReadWordCycles(0x0207331cu);
                ctx.R1 = 0x02102268u;
                Cycles += ReadWordCycles(0x02073320u);
                ctx.R2 = 0x02102280u;
                ctx.R0 = ctx.R13;
                Cycles += JumpCycles(0x02073324u, true);
                ctx.R14 = 0x020732fdu;
                PushActiveCall(0x020732fcu);
                Funcs.FUN_02073324(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020732fcu)) return;
                _resume_0x020732fc:
                Cycles += FetchCycles(0x020732e0u, 2, true) + FetchCycles(0x02073300u, 7, true);
                // The result overwrites [SP] and is stored at entry+12, where the entry is R4 +
                // index * 48 with the index reread from [R5]. It is then reloaded from [SP] for
                // the zero test.
                Write32(ctx.R13, ctx.R0);
                ctx.R2 = Word(ctx.R5);
                ctx.R1 = 48u;
                var _sski = ctx.R2 * ctx.R1;
                ctx.R1 = _sski;
                ctx.R1 = ctx.R4 + ctx.R1;
                Write32(ctx.R1 + 12u, ctx.R0);
                ctx.R0 = Word(ctx.R13);
                var _sskj = ctx.R0;
                ctx.Z = _sskj == 0;
                if (!ctx.Z) {
                    Cycles += JumpCycles(0x02073310u, true);
                } else {
                    Cycles += FetchCycles(0x02073300u, 1, true);
                    ctx.R6 = 1u;
                }
                _resume_0x02073310:
                uint _sssn;
                // A popped address of 0x02073310 restarts this block through continue. A return to
                // the caller, or the IndirectJump/TailJump path, breaks out. Other addresses in
                // 0x020732d2..0x02073323 throw JumpError.
                while (true) {
                    Cycles += 1 + FetchCycles(0x02073300u, 6, true);
                    ctx.R1 = Word(ctx.R5);
                    ctx.R0 = 48u;
                    var _sskl = ctx.R1 * ctx.R0;
                    ctx.R0 = _sskl;
                    var _sskm = ctx.R4;
                    var _sskn = ctx.R0;
                    var _sssk = _sskm + _sskn;
                    ctx.N = (int)_sssk < 0;
                    ctx.Z = _sssk == 0;
                    ctx.C = _sssk < _sskm;
                    ctx.V = (int)((_sskm ^ _sssk) & (_sskn ^ _sssk)) < 0;
                    ctx.R0 = _sssk;
                    // Entry+16 gets the flag in R6. The pop that follows restores R3 with the
                    // FUN_02073324 result held at [SP], not the caller's R3.
                    Write32(ctx.R0 + 16u, ctx.R6);
                    var _sssl = ctx.R13;
                    var _sssm = _sssl;
                    ctx.R3 = Read32(_sssm);
                    ctx.R4 = Read32(_sssm + 0x4);
                    ctx.R5 = Read32(_sssm + 0x8);
                    ctx.R6 = Read32(_sssm + 0xc);
                    ctx.R7 = Read32(_sssm + 0x10);
                    _sssn = Read32(_sssm + 0x14);
                    Cycles -= SequentialSaving(_sssm, 6, false);
                    ctx.R13 = _sssl + 24;
                    Cycles += JumpCycles(_sssn, (_sssn & 1) != 0);
                    if ((_sssn & ~1u) != returnAddr) {
                        switch (_sssn & ~1u) {
                            case 0x02073310u: continue;
                            default: if ((_sssn & ~1u) - 0x20732d2u < 0x52) throw JumpError("FUN_020732D0", 0x0207331au, (uint)_sssn); break;
                        }
                        var _ssso = ctx.R14;
                        IndirectJump(ctx, _sssn);
                        TailJump(ctx, _ssso, returnAddr);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_sssn & 1) << 5), 0xff);
            }
        }
    }
}
