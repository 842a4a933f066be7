/*
 * Moves every node chained from an old pointer array into the chains of the array the object in R0
 * holds after FUN_020ABF38 runs. The object's first word is the array base and its second word the
 * slot count. R6 and R4 capture the base and count before the call, so the loop reads the old
 * array, while bucket indexes and stores use the object's words as they are afterwards. Each node
 * keeps its next link at +16 and a key word at +24. When every old slot is drained, FUN_020A8C00
 * receives the old base and its byte length, and control returns through the saved link register.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC028(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC028u);
            // _ret0 is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped link register with it to choose between a plain return and the
            // jump dispatch.
            uint _ret0 = ctx.R14 & ~1u;
        // When a suspended run resumes, control jumps straight to the label of the interrupted
        // point, either a call's return site or a loop block. Re-running the prologue instead
        // would push the frame a second time.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x020AC034u)) goto L_020AC034;
            if (Recomp.TakePendingResume(0x020AC038u)) goto L_020AC038;
            if (Recomp.TakePendingResume(0x020AC03Eu)) goto L_020AC03E;
            if (Recomp.TakePendingResume(0x020AC056u)) goto L_020AC056;
            if (Recomp.TakePendingResume(0x020AC05Cu)) goto L_020AC05C;
            if (Recomp.TakePendingResume(0x020AC068u)) goto L_020AC068;
        }
            Cycles += CPUTiming.FetchCycles(0x020AC020u, 6, true);
            Recomp.NoteBlock(ctx, 0x020AC028u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC028u);
            // Pushes R3-R7 and LR as a 24-byte frame, with the lowest register at the lowest
            // address. The epilogue at L_020AC068 pops the same six words in the same order.
            var _val6 = ctx.R13;
            var _addr5 = _val6 - 24;
            Write32(_addr5, ctx.R3);
            Write32(_addr5 + 4, ctx.R4);
            Write32(_addr5 + 8, ctx.R5);
            Write32(_addr5 + 12, ctx.R6);
            Write32(_addr5 + 16, ctx.R7);
            Write32(_addr5 + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_addr5, 6, true);
            ctx.R13 = _val6 - 24;
            // Adding zero copies R0 into R5 and sets N and Z from it. C and V always come out
            // clear, and only the copy is used later.
            var _lhs7 = ctx.R0;
            var _rhs8 = 0u;
            var _result9 = _lhs7 + _rhs8;
            ctx.N = (int)(_result9) < 0;
            ctx.Z = _result9 == 0;
            ctx.C = _result9 < _lhs7;
            ctx.V = (int)((_lhs7 ^ _result9) & (_rhs8 ^ _result9)) < 0;
            ctx.R5 = _result9;
            // The old slot count and old array base are read here, before FUN_020ABF38 runs, so
            // the loop below still walks the previous array.
            ctx.R4 = Word(ctx.R5 + 4);
            ctx.R6 = Word(ctx.R5);
            Cycles += CPUTiming.JumpCycles(0x020ABF38u, true);
            // R14 gets the return site with bit 0 set for Thumb. If the callee leaves an unwind in
            // progress, TryResumeAt decides whether execution continues at L_020AC034 or this
            // function returns at once.
            ctx.R14 = 0x020AC035u;
            Recomp.PushActiveCall(0x020AC034u);
            Funcs.FUN_020ABF38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC034u)) return;
            L_020AC034:
        Cycles += CPUTiming.FetchCycles(0x020AC020u, 2, true);
        // R1 is the slot index. The loop test at L_020AC05C runs before the first slot, so a count
        // of zero or a negative count goes straight to the release call.
        ctx.R1 = 0;
            Cycles += CPUTiming.JumpCycles(0x020AC05Cu, true);
            goto L_020AC05C;
            L_020AC038:
        Cycles += CPUTiming.FetchCycles(0x020AC020u, 3, true);
            Recomp.NoteBlock(ctx, 0x020AC038u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC038u);
            // Loads the head of old slot R1 into R2, at slot index times 4 bytes into the old
            // array in R6.
            ctx.R0 = ctx.R1 << 2;
            ctx.R2 = Word(ctx.R6 + ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x020AC056u, true);
            goto L_020AC056;
            L_020AC03E:
        Cycles += CPUTiming.FetchCycles(0x020AC020u, 1, true) + CPUTiming.FetchCycles(0x020AC040u, 11, true);
            Recomp.NoteBlock(ctx, 0x020AC03Eu);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC03Eu);
            // The bucket is the node's key at +24 masked with the current count minus one, re-read
            // each pass. For example, a count of 8 and a key of 0x1D give 0x1D & 7 = 5, byte
            // offset 20. The mask reaches every slot only when the count is a power of two.
            ctx.R3 = Word(ctx.R5 + 4);
            ctx.R0 = Word(ctx.R2 + 24);
            ctx.R3 = ctx.R3 - 1;
            ctx.R0 = ctx.R0 & ctx.R3;
            ctx.R3 = Word(ctx.R5);
            ctx.R0 = ctx.R0 << 2;
            // The node's next link is saved in R7 before it is overwritten. The node is then
            // pushed onto the front of the new chain: its link takes the old head, and the slot
            // takes the node.
            ctx.R7 = Word(ctx.R2 + 16);
            ctx.R3 = Word(ctx.R3 + ctx.R0);
            Write32(ctx.R2 + 16, ctx.R3);
            ctx.R3 = Word(ctx.R5);
            Write32(ctx.R3 + ctx.R0, ctx.R2);
            ctx.R2 = ctx.R7;
            L_020AC056:
        Cycles += CPUTiming.FetchCycles(0x020AC040u, 2, true);
            // Inner loop: a nonzero node pointer is relinked, and zero moves on to the next old
            // slot.
            var _val82 = ctx.R2;
            ctx.Z = _val82 == 0;
            if (!ctx.Z) {
            Cycles += CPUTiming.JumpCycles(0x020AC03Eu, true);
            goto L_020AC03E;
            }
            Cycles += CPUTiming.FetchCycles(0x020AC040u, 1, true);
            ctx.R1 = ctx.R1 + 1;
            L_020AC05C:
        Cycles += CPUTiming.FetchCycles(0x020AC040u, 2, true);
            // Signed test of R1 against the old count, where N != V means R1 < R4. With a count of
            // 3, the loop visits slots 0, 1 and 2 and exits when R1 reaches 3.
            var _lhs89 = ctx.R1;
            var _rhs90 = ctx.R4;
            var _result91 = _lhs89 - _rhs90;
            ctx.N = (int)(_result91) < 0;
            ctx.V = (int)((_lhs89 ^ _rhs90) & (_lhs89 ^ _result91)) < 0;
            if (ctx.N != ctx.V) {
            Cycles += CPUTiming.JumpCycles(0x020AC038u, true);
            goto L_020AC038;
            }
            Cycles += CPUTiming.FetchCycles(0x020AC060u, 4, true);
            // Arguments for FUN_020A8C00 are the old base in R0 and its byte length in R1, the
            // count shifted left 2 (16 gives 64). C becomes bit 30 of the count, the last bit
            // shifted out.
            var _lhs11 = ctx.R6;
            var _rhs12 = 0u;
            var _result13 = _lhs11 + _rhs12;
            ctx.V = (int)((_lhs11 ^ _result13) & (_rhs12 ^ _result13)) < 0;
            ctx.R0 = _result13;
            var _val16 = ctx.R4 << 2;
            ctx.N = (int)(_val16) < 0;
            ctx.Z = _val16 == 0;
            ctx.C = (ctx.R4 & 0x40000000u) != 0;
            ctx.R1 = _val16;
            Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AC069u;
            Recomp.PushActiveCall(0x020AC068u);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC068u)) return;
            L_020AC068:
        Cycles += 1 + CPUTiming.FetchCycles(0x020AC060u, 1, true);
            var _val20 = ctx.R13;
            var _addr19 = _val20;
            ctx.R3 = Read32(_addr19);
            ctx.R4 = Read32(_addr19 + 4);
            ctx.R5 = Read32(_addr19 + 8);
            ctx.R6 = Read32(_addr19 + 12);
            ctx.R7 = Read32(_addr19 + 16);
            var _addr21 = _addr19 + 20;
            var _tmp18 = Read32(_addr21);
            Cycles -= CPUTiming.SequentialSaving(_addr19, 6, false);
            ctx.R13 = _val20 + 24;
            Cycles += CPUTiming.JumpCycles(_tmp18, (_tmp18 & 1) != 0);
            // A popped address other than the caller's is treated as a jump. Known labels here are
            // entered directly, other addresses inside this function raise JumpError, and outside
            // addresses go through IndirectJump and then TailJump.
            if ((_tmp18 & ~1u) != _ret0) {
                var _target22 = _tmp18 & ~1u;
                if (_target22 == 0x020AC038u) goto L_020AC038;
                if (_target22 == 0x020AC03Eu) goto L_020AC03E;
                if (_target22 == 0x020AC056u) goto L_020AC056;
                if (_target22 == 0x020AC05Cu) goto L_020AC05C;
                if (_target22 - 0x020AC02Au < 64u) throw Recomp.JumpError("FUN_020AC028", 0x020AC068u, _tmp18);
                var _ret23 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp18);
                Recomp.TailJump(ctx, _ret23, _ret0);
            }
            // Copies bit 0 of the return address into the CPSR T bit (bit 5) on return.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tmp18 & 1u) << 5), 255);
        }
    }
}
