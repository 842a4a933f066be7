/*
 * Unlinks the node given in R1 from the chained array described by the object in R0, then disposes
 * of it. The slot is found as in FUN_020AC028: the node's key at +24 masked with the object's
 * second word minus one, indexing the base in its first word. The walk follows links at +16,
 * keeping the previous node in R3. On a match, the node is spliced out and the object's word at +8
 * is decremented. Next, a function read through the node's first word is called with the node, and
 * FUN_020A8C00 gets the node and its +20 word plus 32. If the chain ends without a match,
 * FUN_0200DFC8 is called with fixed arguments instead.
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
        public static void FUN_020AC06C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC06Cu);
            uint _ret0 = ctx.R14 & ~1u;
        // Resuming jumps to the label of the interrupted point instead of pushing the frame again.
        if (Recomp.HasPendingResume)
        {
            if (Recomp.TakePendingResume(0x020AC080u)) goto L_020AC080;
            if (Recomp.TakePendingResume(0x020AC08Eu)) goto L_020AC08E;
            if (Recomp.TakePendingResume(0x020AC090u)) goto L_020AC090;
            if (Recomp.TakePendingResume(0x020AC0A0u)) goto L_020AC0A0;
            if (Recomp.TakePendingResume(0x020AC0AAu)) goto L_020AC0AA;
            if (Recomp.TakePendingResume(0x020AC0ACu)) goto L_020AC0AC;
            if (Recomp.TakePendingResume(0x020AC0B0u)) goto L_020AC0B0;
            if (Recomp.TakePendingResume(0x020AC0C2u)) goto L_020AC0C2;
        }
            Cycles += CPUTiming.FetchCycles(0x020AC060u, 10, true);
            Recomp.NoteBlock(ctx, 0x020AC06Cu);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC06Cu);
            // Pushes R3, R4, R5 and LR as a 16-byte frame. Both exits, after the release call and
            // after the not-found call, pop the same four words.
            var _val5 = ctx.R13;
            var _addr4 = _val5 - 16;
            Write32(_addr4, ctx.R3);
            Write32(_addr4 + 4, ctx.R4);
            Write32(_addr4 + 8, ctx.R5);
            Write32(_addr4 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(_addr4, 4, true);
            ctx.R13 = _val5 - 16;
            // R5 keeps the slot's byte offset so the head can be rewritten at L_020AC08E. R3 = 0
            // means no previous node yet, and R4 starts at the slot's head.
            ctx.R4 = Word(ctx.R0 + 4);
            ctx.R5 = Word(ctx.R1 + 24);
            ctx.R4 = ctx.R4 - 1;
            ctx.R4 = ctx.R4 & ctx.R5;
            ctx.R2 = Word(ctx.R0);
            ctx.R5 = ctx.R4 << 2;
            ctx.R3 = 0;
            ctx.R4 = Word(ctx.R2 + ctx.R5);
            Cycles += CPUTiming.JumpCycles(0x020AC0B0u, true);
            goto L_020AC0B0;
            L_020AC080:
        Cycles += CPUTiming.FetchCycles(0x020AC080u, 2, true);
            Recomp.NoteBlock(ctx, 0x020AC080u);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020AC080u);
            // Nodes are compared by address. A different node advances the walk at L_020AC0AC.
            var _lhs7 = ctx.R4;
            var _rhs8 = ctx.R1;
            var _result9 = _lhs7 - _rhs8;
            ctx.Z = _result9 == 0;
            if (!ctx.Z) {
            Cycles += CPUTiming.JumpCycles(0x020AC0ACu, true);
            goto L_020AC0AC;
            }
            Cycles += CPUTiming.FetchCycles(0x020AC080u, 3, true);
            // R1 takes the target's next link. With no previous node the target is the slot head,
            // so the slot is overwritten; otherwise the previous node's +16 link is pointed past
            // the target.
            var _val12 = ctx.R3;
            ctx.Z = _val12 == 0;
            ctx.R1 = Word(ctx.R4 + 16);
            if (ctx.Z) {
            Cycles += CPUTiming.JumpCycles(0x020AC08Eu, true);
            goto L_020AC08E;
            }
            Cycles += CPUTiming.FetchCycles(0x020AC080u, 2, true);
            Write32(ctx.R3 + 16, ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x020AC090u, true);
            goto L_020AC090;
            L_020AC08E:
        Cycles += CPUTiming.FetchCycles(0x020AC080u, 1, true);
            Write32(ctx.R2 + ctx.R5, ctx.R1);
            L_020AC090:
        Cycles += CPUTiming.FetchCycles(0x020AC080u, 8, true);
            ctx.R1 = Word(ctx.R0 + 8);
            ctx.R1 = ctx.R1 - 1;
            Write32(ctx.R0 + 8, ctx.R1);
            // R0 becomes the removed node, and the flags set by adding zero are unused. The call
            // target is the first word of the block that the node's first word points to. R5 reads
            // the node's +20 word before the call and is used after it.
            var _lhs15 = ctx.R4;
            var _rhs16 = 0u;
            var _result17 = _lhs15 + _rhs16;
            ctx.N = (int)(_result17) < 0;
            ctx.Z = _result17 == 0;
            ctx.C = _result17 < _lhs15;
            ctx.V = (int)((_lhs15 ^ _result17) & (_rhs16 ^ _result17)) < 0;
            ctx.R0 = _result17;
            ctx.R1 = Word(ctx.R0);
            ctx.R5 = Word(ctx.R4 + 20);
            ctx.R1 = Word(ctx.R1);
            // The target is known only at run time, so LookupFunc resolves it from the address.
            var _tmp19 = ctx.R1;
            ctx.R14 = 0x020AC0A1u;
            Cycles += CPUTiming.JumpCycles(_tmp19, (_tmp19 & 1) != 0);
            ctx.R14 = 0x020AC0A1u;
            Recomp.LookupFunc(_tmp19)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC0A0u)) return;
            L_020AC0A0:
        Cycles += CPUTiming.FetchCycles(0x020AC0A0u, 5, true);
            // The second argument is the node's +20 word plus 32, so a word of 16 passes 48. R0 is
            // reloaded from R4, which still holds the node.
            ctx.R5 = ctx.R5 + 32;
            ctx.R0 = ctx.R4;
            var _lhs20 = ctx.R5;
            var _rhs21 = 0u;
            var _result22 = _lhs20 + _rhs21;
            ctx.N = (int)(_result22) < 0;
            ctx.Z = _result22 == 0;
            ctx.C = _result22 < _lhs20;
            ctx.V = (int)((_lhs20 ^ _result22) & (_rhs21 ^ _result22)) < 0;
            ctx.R1 = _result22;
            Cycles += CPUTiming.JumpCycles(0x020A8C00u, true);
            ctx.R14 = 0x020AC0ABu;
            Recomp.PushActiveCall(0x020AC0AAu);
            Funcs.FUN_020A8C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC0AAu)) return;
            L_020AC0AA:
        Cycles += 1 + CPUTiming.FetchCycles(0x020AC0A0u, 1, true);
            // Normal exit: pops the frame, then returns or dispatches on the popped LR as in the
            // other exit.
            var _val25 = ctx.R13;
            var _addr24 = _val25;
            ctx.R3 = Read32(_addr24);
            ctx.R4 = Read32(_addr24 + 4);
            ctx.R5 = Read32(_addr24 + 8);
            var _addr26 = _addr24 + 12;
            var _tmp23 = Read32(_addr26);
            Cycles -= CPUTiming.SequentialSaving(_addr24, 4, false);
            ctx.R13 = _val25 + 16;
            Cycles += CPUTiming.JumpCycles(_tmp23, (_tmp23 & 1) != 0);
            if ((_tmp23 & ~1u) != _ret0) {
                var _target27 = _tmp23 & ~1u;
                if (_target27 == 0x020AC080u) goto L_020AC080;
                if (_target27 == 0x020AC08Eu) goto L_020AC08E;
                if (_target27 == 0x020AC090u) goto L_020AC090;
                if (_target27 == 0x020AC0A0u) goto L_020AC0A0;
                if (_target27 == 0x020AC0ACu) goto L_020AC0AC;
                if (_target27 == 0x020AC0B0u) goto L_020AC0B0;
                if (_target27 - 0x020AC06Eu < 98u) throw Recomp.JumpError("FUN_020AC06C", 0x020AC0AAu, _tmp23);
                var _ret28 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp23);
                Recomp.TailJump(ctx, _ret28, _ret0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tmp23 & 1u) << 5), 255);
            return;
            // Not the target: this node becomes the previous one, and the walk follows its link at
            // +16.
            L_020AC0AC:
        Cycles += CPUTiming.FetchCycles(0x020AC0A0u, 2, true);
            ctx.R3 = ctx.R4;
            ctx.R4 = Word(ctx.R4 + 16);
            L_020AC0B0:
        Cycles += CPUTiming.FetchCycles(0x020AC0A0u, 2, true);
            // A nonzero current node continues the search. Zero means the target is not in its
            // slot's chain.
            var _lhs30 = ctx.R4;
            var _rhs31 = 0u;
            var _result32 = _lhs30 - _rhs31;
            ctx.Z = _result32 == 0;
            ctx.V = (int)((_lhs30 ^ _rhs31) & (_lhs30 ^ _result32)) < 0;
            if (!ctx.Z) {
            Cycles += CPUTiming.JumpCycles(0x020AC080u, true);
            goto L_020AC080;
            }
            Cycles += CPUTiming.FetchCycles(0x020AC0A0u, 6, true) + CPUTiming.FetchCycles(0x020AC0C0u, 1, true);
            // Not-found path: R0-R2 get three fixed literal-pool words and R3 = 9 << 6 = 576
            // before FUN_0200DFC8. The carry is bit 26 of 9, which is clear.
            ctx.R3 = 9;
            Cycles += CPUTiming.ReadWordCycles(0x020AC0C4u);
            ctx.R0 = 34644040;
            Cycles += CPUTiming.ReadWordCycles(0x020AC0C8u);
            ctx.R1 = 34644021;
            Cycles += CPUTiming.ReadWordCycles(0x020AC0CCu);
            ctx.R2 = 34643723;
            var _val34 = ctx.R3 << 6;
            ctx.N = (int)(_val34) < 0;
            ctx.Z = _val34 == 0;
            ctx.C = (ctx.R3 & 0x4000000u) != 0;
            ctx.R3 = _val34;
            Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            ctx.R14 = 0x020AC0C3u;
            Recomp.PushActiveCall(0x020AC0C2u);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC0C2u)) return;
            L_020AC0C2:
        Cycles += 1 + CPUTiming.FetchCycles(0x020AC0C0u, 1, true);
            // Same four-word pop and return dispatch as the normal exit.
            var _val38 = ctx.R13;
            var _addr37 = _val38;
            ctx.R3 = Read32(_addr37);
            ctx.R4 = Read32(_addr37 + 4);
            ctx.R5 = Read32(_addr37 + 8);
            var _addr39 = _addr37 + 12;
            var _tmp36 = Read32(_addr39);
            Cycles -= CPUTiming.SequentialSaving(_addr37, 4, false);
            ctx.R13 = _val38 + 16;
            Cycles += CPUTiming.JumpCycles(_tmp36, (_tmp36 & 1) != 0);
            if ((_tmp36 & ~1u) != _ret0) {
                var _target40 = _tmp36 & ~1u;
                if (_target40 == 0x020AC080u) goto L_020AC080;
                if (_target40 == 0x020AC08Eu) goto L_020AC08E;
                if (_target40 == 0x020AC090u) goto L_020AC090;
                if (_target40 == 0x020AC0A0u) goto L_020AC0A0;
                if (_target40 == 0x020AC0ACu) goto L_020AC0AC;
                if (_target40 == 0x020AC0B0u) goto L_020AC0B0;
                if (_target40 - 0x020AC06Eu < 98u) throw Recomp.JumpError("FUN_020AC06C", 0x020AC0C2u, _tmp36);
                var _ret41 = ctx.R14;
                Recomp.IndirectJump(ctx, _tmp36);
                Recomp.TailJump(ctx, _ret41, _ret0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_tmp36 & 1u) << 5), 255);
        }
    }
}
