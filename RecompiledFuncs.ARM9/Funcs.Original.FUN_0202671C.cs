/*
 * Runs a guest routine on the ARM9 register context: it saves R4 and R14 on the emulated stack,
 * keeps the incoming R0 in R4, passes that value to FUN_0202674C and then to FUN_0205799C, and
 * returns with R0 set back to it. Cycles are charged to the shared counter, and due scheduler
 * events run before the body. Both call sites are also resume points, so a pending resume skips
 * the prologue and enters just after the matching call.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0202671C(RecompContext ctx) {
                NoteEntry(33711900u);
                // Bit 0 is cleared so the epilogue can compare the popped word with this value
                // whatever the caller's mode.
                uint _stub_returnAddress_0 = ctx.R14 & ~0x1u;
                if (HasPendingResume) {
                    // A resume lands after its call with the prologue skipped, so R4 and the stack
                    // frame must already be in place.
                    if (TakePendingResume(33711908u)) { goto _resumeTarget_33711908u; }
                    if (TakePendingResume(33711914u)) { goto _resumeTarget_33711914u; }
                }
                Cycles += CPUTiming.FetchCycles(33711872u, 2) + CPUTiming.FetchCycles(33711904u, 2);
                NoteBlock(ctx, 33711900u);
                if ((Cycles >= Scheduler.NextEvent)) {
                    HandleEvents(ctx, 33711900u);
                }
                // Prologue at 0x0202671c
                uint _temp_sp = ctx.R13;
                // R4 goes to SP-8 and R14 to SP-4, then SP drops by 8; the epilogue reads them
                // back from the same two slots.
                uint _temp_address = _temp_sp - 8;
                Write32(_temp_address, ctx.R4);
                Write32(_temp_address + 4, ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(_temp_address, 2, true);
                ctx.R13 = _temp_sp - 8;
                uint _plusOp_9 = ctx.R0;
                uint _plusRhs_9 = 0x0u;
                uint _plusResult_9 = _plusOp_9 + _plusRhs_9;
                // Adding zero copies R0 while setting flags: N and Z follow the value, C is false
                // because the sum equals the operand, and V is false because both XOR terms are
                // zero.
                ctx.N = (int)(_plusResult_9) < 0;
                ctx.Z = _plusResult_9 == 0;
                ctx.C = _plusResult_9 < _plusOp_9;
                ctx.V = ((int)(((_plusOp_9 ^ _plusResult_9) & (_plusRhs_9 ^ _plusResult_9))) < 0);
                ctx.R4 = _plusResult_9;
                Cycles += CPUTiming.JumpCycles(33711948u);
                // 33711909 is the call site 33711908 with bit 0 set, so the callee returns in
                // Thumb state.
                ctx.R14 = 33711909u;
                PushActiveCall(33711908u);
                Funcs.FUN_0202674C(ctx);
                PopActiveCall();
                // During an unwind that does not stop at this site, the method returns at once
                // without popping its frame.
                if (IsUnwinding && !TryResumeAt(33711908u)) { return; }
                _resumeTarget_33711908u:
                Cycles += CPUTiming.FetchCycles(33711904u, 3);
                uint _plusOp_21 = ctx.R4;
                uint _plusRhs_21 = 0x0u;
                uint _plusResult_21 = _plusOp_21 + _plusRhs_21;
                ctx.N = (int)(_plusResult_21) < 0;
                ctx.Z = _plusResult_21 == 0;
                ctx.C = _plusResult_21 < _plusOp_21;
                ctx.V = ((int)(((_plusOp_21 ^ _plusResult_21) & (_plusRhs_21 ^ _plusResult_21))) < 0);
                // The second callee gets the saved argument from R4, not whatever FUN_0202674C
                // left in R0.
                ctx.R0 = _plusResult_21;
                Cycles += CPUTiming.JumpCycles(33913244u);
                ctx.R14 = 33711915u;
                PushActiveCall(33711914u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33711914u)) { return; }
                _resumeTarget_33711914u:
                Cycles += 1 + CPUTiming.FetchCycles(33711904u, 2);
                uint _plusOp_35 = ctx.R4;
                uint _plusRhs_35 = 0x0u;
                uint _plusResult_35 = _plusOp_35 + _plusRhs_35;
                ctx.N = (int)(_plusResult_35) < 0;
                ctx.Z = _plusResult_35 == 0;
                ctx.C = _plusResult_35 < _plusOp_35;
                ctx.V = ((int)(((_plusOp_35 ^ _plusResult_35) & (_plusRhs_35 ^ _plusResult_35))) < 0);
                ctx.R0 = _plusResult_35;
                uint _realSp_37 = ctx.R13;
                uint _loadAddress_37 = _realSp_37;
                ctx.R4 = Read32(_loadAddress_37);
                uint _popValue_37 = Read32(_loadAddress_37 + 4);
                Cycles -= CPUTiming.SequentialSaving(_loadAddress_37, 2, false);
                ctx.R13 = _realSp_37 + 8;
                Cycles += CPUTiming.JumpCycles(_popValue_37, (_popValue_37 & 1) != 0);
                // The unsigned subtraction wraps below the start, so one compare checks
                // 33711902..33711917; for example, 33711900 - 33711902 wraps to 4294967294 and
                // fails the test.
                if ((_popValue_37 & ~0x1u) != _stub_returnAddress_0) {
                    if ((_popValue_37 & ~0x1u) - 33711902u < 0x10u) { throw JumpError("FUN_0202671C", 33711916u, _popValue_37); }
                    // R14 is read before IndirectJump runs and is handed to TailJump together with
                    // the entry return address.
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
