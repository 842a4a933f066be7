/*
 * Saves R4 and R14, keeps the address from R0 in R4, writes the constant 0x20fabcc to the word at
 * that address, and reads the word at offset 4. If that word is nonzero, it is passed in R0 to
 * FUN_02026CE8; if it is zero, the call is skipped. In both cases the routine returns with R0
 * equal to the incoming address. The single call site is also a resume point, and a pending resume
 * there enters the epilogue loop directly.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02026730(RecompContext ctx) {
                NoteEntry(33711920u);
                uint _stub_returnAddress_1 = ctx.R14 & ~0x1u;
                // When no resume is pending, the block runs. When one is pending for 33711938,
                // TakePendingResume takes it and control falls straight into the epilogue with R4
                // already holding the address.
                if (!HasPendingResume || !TakePendingResume(33711938u)) {
                    Cycles += CPUTiming.FetchCycles(33711904u, 7);
                    NoteBlock(ctx, 33711920u);
                    if ((Cycles >= Scheduler.NextEvent)) {
                        HandleEvents(ctx, 33711920u);
                    }
                    // Prologue at 0x02026730
                    uint _temp_sp = ctx.R13;
                    uint _temp_address = _temp_sp - 8;
                    Write32(_temp_address, ctx.R4);
                    Write32(_temp_address + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(_temp_address, 2, true);
                    ctx.R13 = _temp_sp - 8;
                    ctx.R4 = ctx.R0;
                    Cycles += CPUTiming.ReadWordCycles(33711944u);
                    ctx.R0 = 0x20fabccu;
                    // The store happens before the read and does not depend on the word at offset
                    // 4.
                    Write32(ctx.R4, ctx.R0);
                    // This word becomes the argument to FUN_02026CE8 if it is nonzero.
                    ctx.R0 = Word(ctx.R4 + 0x4u);
                    uint _minusResult_10 = ctx.R0;
                    uint _minusRhs_10 = 0x0u;
                    uint _minusResult_14 = _minusResult_10 - _minusRhs_10;
                    ctx.N = (int)(_minusResult_14) < 0;
                    ctx.Z = _minusResult_14 == 0;
                    // Against zero, C is always true and V always false, so only Z decides the
                    // branch below.
                    ctx.C = _minusResult_10 >= _minusRhs_10;
                    ctx.V = ((int)(((_minusResult_10 ^ _minusRhs_10) & (_minusResult_10 ^ _minusResult_14))) < 0);
                    if ((ctx.Z == true)) {
                        Cycles += CPUTiming.JumpCycles(33711938u);
                    } else {
                        Cycles += CPUTiming.FetchCycles(33711904u, 1) + CPUTiming.FetchCycles(33711936u, 1) + CPUTiming.JumpCycles(33713384u);
                        // 33711939 is the call site 33711938 plus the Thumb bit.
                        ctx.R14 = 33711939u;
                        PushActiveCall(33711938u);
                        Funcs.FUN_02026CE8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(33711938u)) { return; }
                    }
                }
                uint _popValue_37;
                // The loop lets a popped return address equal to the call site re-run the epilogue
                // through continue; the normal exit is the break.
                do {
                    Cycles += 1 + CPUTiming.FetchCycles(33711936u, 2);
                    uint _plusOp_33 = ctx.R4;
                    uint _plusRhs_33 = 0x0u;
                    uint _plusResult_33 = _plusOp_33 + _plusRhs_33;
                    ctx.N = (int)(_plusResult_33) < 0;
                    ctx.Z = _plusResult_33 == 0;
                    ctx.C = _plusResult_33 < _plusOp_33;
                    ctx.V = ((int)(((_plusOp_33 ^ _plusResult_33) & (_plusRhs_33 ^ _plusResult_33))) < 0);
                    ctx.R0 = _plusResult_33;
                    uint _realSp_37 = ctx.R13;
                    uint _loadAddress_37 = _realSp_37;
                    // R4 and the return word come from SP and SP+4, matching the prologue push,
                    // and SP rises by 8.
                    ctx.R4 = Read32(_loadAddress_37);
                    _popValue_37 = Read32(_loadAddress_37 + 4);
                    Cycles -= CPUTiming.SequentialSaving(_loadAddress_37, 2, false);
                    ctx.R13 = _realSp_37 + 8;
                    Cycles += CPUTiming.JumpCycles(_popValue_37, (_popValue_37 & 1) != 0);
                    if ((_popValue_37 & ~0x1u) != _stub_returnAddress_1) {
                        if ((_popValue_37 & ~0x1u) == 33711938) { continue; }
                        // The range is 33711922..33711947 (start plus 0x1a, exclusive). Other
                        // addresses inside the routine raise JumpError here; the call site was
                        // already handled above.
                        if ((_popValue_37 & ~0x1u) - 33711922u < 0x1au) { throw JumpError("FUN_02026730", 33711940u, _popValue_37); }
                        uint _potentialTailCall_37 = ctx.R14;
                        IndirectJump(ctx, _popValue_37);
                        TailJump(ctx, _potentialTailCall_37, _stub_returnAddress_1);
                    }
                    break;
                } while (true);
                // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~ ((uint)0x20)) | ((_popValue_37 & 1) << 5), 0xff);
            }
        }
    }
}
