/*
 * Combines the patterns of FUN_02026730 and FUN_0202671C. It saves R4 and R14, keeps the address
 * from R0 in R4, writes 0x20fabcc to that address, and calls FUN_02026CE8 with the word at offset
 * 4 only when that word is nonzero. It then calls FUN_0205799C with the saved address and returns
 * it in R0. Both call sites are resume points. A popped return address equal to the first call
 * site jumps back and repeats the second call and the pop.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02026768(RecompContext ctx) {
                NoteEntry(33711976u);
                // The caller's return address without its Thumb bit, compared against the popped
                // word in the epilogue.
                uint _stub_returnAddress_0 = ctx.R14 & ~0x1u;
                if (HasPendingResume) {
                    // The two labels follow the two calls; resuming at either skips the prologue,
                    // so R4 must already hold the address.
                    if (TakePendingResume(33711994u)) { goto _resumeTarget_33711994u; }
                    if (TakePendingResume(33712000u)) { goto _resumeTarget_33712000u; }
                }
                Cycles += CPUTiming.FetchCycles(33711968u, 7);
                NoteBlock(ctx, 33711976u);
                if ((Cycles >= Scheduler.NextEvent)) {
                    HandleEvents(ctx, 33711976u);
                }
                // Prologue at 0x02026768
                uint _temp_sp = ctx.R13;
                uint _temp_address = _temp_sp - 8;
                Write32(_temp_address, ctx.R4);
                Write32(_temp_address + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_temp_address, 2, true);
                ctx.R13 = _temp_sp - 8;
                // R4 carries the address through both calls; R0 is overwritten by the load and by
                // the callees.
                ctx.R4 = ctx.R0;
                Cycles += CPUTiming.ReadWordCycles(33712004u);
                ctx.R0 = 0x20fabccu;
                // The first word is overwritten unconditionally before offset 4 is inspected.
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 0x4u);
                uint _minusResult_10 = ctx.R0;
                uint _minusRhs_10 = 0x0u;
                uint _minusResult_14 = _minusResult_10 - _minusRhs_10;
                ctx.N = (int)(_minusResult_14) < 0;
                ctx.Z = _minusResult_14 == 0;
                ctx.C = _minusResult_10 >= _minusRhs_10;
                ctx.V = ((int)(((_minusResult_10 ^ _minusRhs_10) & (_minusResult_10 ^ _minusResult_14))) < 0);
                // With Z set, the word at offset 4 was zero and FUN_02026CE8 is skipped; only the
                // jump cost is added.
                if ((ctx.Z == true)) {
                    Cycles += CPUTiming.JumpCycles(33711994u);
                } else {
                    Cycles += CPUTiming.FetchCycles(33711968u, 2) + CPUTiming.JumpCycles(33713384u);
                    // 33711995 encodes the call site 33711994 with bit 0 set for a Thumb return.
                    ctx.R14 = 33711995u;
                    PushActiveCall(33711994u);
                    Funcs.FUN_02026CE8(ctx);
                    PopActiveCall();
                    // If an unwind does not resume here, the method returns with its frame still
                    // on the stack.
                    if (IsUnwinding && !TryResumeAt(33711994u)) { return; }
                }
                // Reached by a normal fall-through, by a resume, or by the goto in the epilogue.
                _resumeTarget_33711994u:
                Cycles += CPUTiming.FetchCycles(33711968u, 3);
                uint _plusOp_21 = ctx.R4;
                uint _plusRhs_21 = 0x0u;
                uint _plusResult_21 = _plusOp_21 + _plusRhs_21;
                ctx.N = (int)(_plusResult_21) < 0;
                ctx.Z = _plusResult_21 == 0;
                ctx.C = _plusResult_21 < _plusOp_21;
                ctx.V = ((int)(((_plusOp_21 ^ _plusResult_21) & (_plusRhs_21 ^ _plusResult_21))) < 0);
                // FUN_0205799C receives the address from R4 whether or not the first call ran.
                ctx.R0 = _plusResult_21;
                Cycles += CPUTiming.JumpCycles(33913244u);
                ctx.R14 = 33712001u;
                PushActiveCall(33712000u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                // Same unwind check for the second call site, 33712000.
                if (IsUnwinding && !TryResumeAt(33712000u)) { return; }
                _resumeTarget_33712000u:
                Cycles += 1 + CPUTiming.FetchCycles(33712000u, 2);
                uint _plusOp_35 = ctx.R4;
                uint _plusRhs_35 = 0x0u;
                uint _plusResult_35 = _plusOp_35 + _plusRhs_35;
                ctx.N = (int)(_plusResult_35) < 0;
                ctx.Z = _plusResult_35 == 0;
                ctx.C = _plusResult_35 < _plusOp_35;
                ctx.V = ((int)(((_plusOp_35 ^ _plusResult_35) & (_plusRhs_35 ^ _plusResult_35))) < 0);
                // The result in R0 is the incoming address. The flags come from adding zero: N and
                // Z follow the value, and C and V stay false.
                ctx.R0 = _plusResult_35;
                uint _realSp_37 = ctx.R13;
                uint _loadAddress_37 = _realSp_37;
                ctx.R4 = Read32(_loadAddress_37);
                uint _popValue_37 = Read32(_loadAddress_37 + 4);
                Cycles -= CPUTiming.SequentialSaving(_loadAddress_37, 2, false);
                ctx.R13 = _realSp_37 + 8;
                Cycles += CPUTiming.JumpCycles(_popValue_37, (_popValue_37 & 1) != 0);
                // On a mismatch the popped target is tested against the first call site and then
                // against this routine's own span.
                if ((_popValue_37 & ~0x1u) != _stub_returnAddress_0) {
                    // A return to 33711994 repeats the second call and performs another pop from
                    // the raised SP.
                    if ((_popValue_37 & ~0x1u) == 33711994) { goto _resumeTarget_33711994u; }
                    // The span is 33711978..33712007 (start plus 0x1e, exclusive). Targets inside
                    // it other than the handled call site raise JumpError.
                    if ((_popValue_37 & ~0x1u) - 33711978u < 0x1eu) { throw JumpError("FUN_02026768", 33712002u, _popValue_37); }
                    // R14 is captured before IndirectJump and passed to TailJump with the entry
                    // return address.
                    uint _potentialTailCall_37 = ctx.R14;
                    IndirectJump(ctx, _popValue_37);
                    TailJump(ctx, _potentialTailCall_37, _stub_returnAddress_0);
                }
                // CPSR bit 5, the Thumb flag, is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~ ((uint)0x20)) | ((_popValue_37 & 1) << 5), 0xff);
            }
        }
    }
}
