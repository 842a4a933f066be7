/*
 * Saves R4 and R14, holds the address from R0 in R4, writes the constant 0x20fabcc to it, and
 * loads the word at offset 4. If that word is nonzero, it goes to FUN_02026CE8 in R0; if it is
 * zero, the call is skipped. R0 returns the incoming address. Either a resume at the call site or
 * a popped return to it brings control to the epilogue loop without re-running the prologue.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020267A8(RecompContext ctx) {
                NoteEntry(33712040u);
                // This is the address the epilogue treats as a plain return once bit 0 is cleared.
                uint _stub_returnAddress_1 = ctx.R14 & ~0x1u;
                // A consumed resume at 33712058 skips the whole block, including the stores to the
                // stack and to the address.
                if (!HasPendingResume || !TakePendingResume(33712058u)) {
                    Cycles += CPUTiming.FetchCycles(33712032u, 7);
                    NoteBlock(ctx, 33712040u);
                    if ((Cycles >= Scheduler.NextEvent)) {
                        HandleEvents(ctx, 33712040u);
                    }
                    // Prologue at 0x020267a8
                    uint _temp_sp = ctx.R13;
                    uint _temp_address = _temp_sp - 8;
                    Write32(_temp_address, ctx.R4);
                    Write32(_temp_address + 4, ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(_temp_address, 2, true);
                    ctx.R13 = _temp_sp - 8;
                    // The address is kept in R4 because R0 is reused for the loaded word and by
                    // the callee.
                    ctx.R4 = ctx.R0;
                    Cycles += CPUTiming.ReadWordCycles(33712064u);
                    ctx.R0 = 0x20fabccu;
                    Write32(ctx.R4, ctx.R0);
                    // The word at offset 4 decides whether FUN_02026CE8 is called and is its
                    // argument.
                    ctx.R0 = Word(ctx.R4 + 0x4u);
                    uint _minusResult_10 = ctx.R0;
                    uint _minusRhs_10 = 0x0u;
                    uint _minusResult_14 = _minusResult_10 - _minusRhs_10;
                    ctx.N = (int)(_minusResult_14) < 0;
                    ctx.Z = _minusResult_14 == 0;
                    ctx.C = _minusResult_10 >= _minusRhs_10;
                    // C is always set and V always clear when comparing with zero; Z picks the
                    // branch.
                    ctx.V = ((int)(((_minusResult_10 ^ _minusRhs_10) & (_minusResult_10 ^ _minusResult_14))) < 0);
                    if ((ctx.Z == true)) {
                        Cycles += CPUTiming.JumpCycles(33712058u);
                    } else {
                        Cycles += CPUTiming.FetchCycles(33712032u, 2) + CPUTiming.JumpCycles(33713384u);
                        // Return address 33712059 is the call site 33712058 with bit 0 set.
                        ctx.R14 = 33712059u;
                        PushActiveCall(33712058u);
                        Funcs.FUN_02026CE8(ctx);
                        PopActiveCall();
                        // An unwind that does not stop here returns without the epilogue, so R4
                        // and SP are left as the callee set them.
                        if (IsUnwinding && !TryResumeAt(33712058u)) { return; }
                    }
                }
                uint _popValue_37;
                // The loop body is the epilogue; continue repeats it when the pop yields the call
                // site.
                do {
                    Cycles += 1 + CPUTiming.FetchCycles(33712032u, 2);
                    uint _plusOp_28 = ctx.R4;
                    uint _plusRhs_28 = 0x0u;
                    uint _plusResult_28 = _plusOp_28 + _plusRhs_28;
                    ctx.N = (int)(_plusResult_28) < 0;
                    ctx.Z = _plusResult_28 == 0;
                    ctx.C = _plusResult_28 < _plusOp_28;
                    ctx.V = ((int)(((_plusOp_28 ^ _plusResult_28) & (_plusRhs_28 ^ _plusResult_28))) < 0);
                    // R0 ends as the incoming address, with N and Z from it and C and V cleared by
                    // the zero add.
                    ctx.R0 = _plusResult_28;
                    uint _realSp_37 = ctx.R13;
                    uint _loadAddress_37 = _realSp_37;
                    ctx.R4 = Read32(_loadAddress_37);
                    _popValue_37 = Read32(_loadAddress_37 + 4);
                    Cycles -= CPUTiming.SequentialSaving(_loadAddress_37, 2, false);
                    ctx.R13 = _realSp_37 + 8;
                    Cycles += CPUTiming.JumpCycles(_popValue_37, (_popValue_37 & 1) != 0);
                    if ((_popValue_37 & ~0x1u) != _stub_returnAddress_1) {
                        if ((_popValue_37 & ~0x1u) == 33712058) { continue; }
                        // The range is 33712042..33712067 (start plus 0x1a, exclusive). Other
                        // in-routine targets that are not the call site raise JumpError.
                        if ((_popValue_37 & ~0x1u) - 33712042u < 0x1au) { throw JumpError("FUN_020267A8", 33712060u, _popValue_37); }
                        // R14 is read before IndirectJump and later given to TailJump.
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
