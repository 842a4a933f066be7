/*
 * Two Thumb routines of ARM9 code, run against a shared RecompContext that holds registers and
 * flags, with guest memory reached through Memory and Loads, and timing kept in Scheduler.Cycles.
 * FUN_02068F04 takes an object pointer in R0 and calls FUN_0202C964. It then makes virtual calls
 * through vtable slot offset 32, first on the object stored at offset 296 when the words at 296
 * and 300 are both nonzero, then on the sub-object at offset 148. FUN_02068F30 stores R1 as a 0/1
 * halfword at offset 138 of R0, then calls slot offset 56 of R0's own vtable. Both push two
 * registers on the guest stack and pop them on exit, where the popped return address decides
 * whether to return, re-enter a block or jump elsewhere.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02068F04(RecompContext ctx) {
            Recomp.NoteEntry(33984260u);
            var _callerLr = ctx.R14 & ~1u;
            // When a suspended call is being resumed, jump straight to the block after that call
            // instead of re-running the prologue. Each address is the return point of one of this
            // function's calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33984268u)) goto return_after_call_0000;
                if (Recomp.TakePendingResume(33984292u)) goto fork_1;
                if (Recomp.TakePendingResume(33984302u)) goto merge_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33984256u, 4, true);
            Recomp.NoteBlock(ctx, 33984260u);
            // Run pending scheduler events once accumulated cycles reach the next event time,
            // before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33984260u);
            var sp_53 = ctx.R13;
            uint _t1 = sp_53 - 8u;
            // Push R4 and LR. The exit loop reads them back from the same eight bytes.
            Memory.Write32(_t1, ctx.R4);
            Memory.Write32(_t1 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 2, true);
            ctx.R13 = sp_53 - 8u;
            var _t2 = ctx.R0;
            var _t3 = 0u;
            uint _t4 = _t2 + _t3;
            // Adding zero only copies R0 into R4 while setting flags. C and V always come out
            // clear.
            ctx.N = (int)_t4 < 0; ctx.Z = _t4 == 0u; ctx.C = _t4 < _t2; ctx.V = (int)((_t2 ^ _t4) & (_t3 ^ _t4)) < 0;
            ctx.R4 = _t4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33737060u, true);
            // Return address 33984268 with bit 0 set, which marks Thumb mode for the return.
            ctx.R14 = 33984269u;
            Recomp.PushActiveCall(33984268u);
            FUN_0202C964(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this resume point is not accepted, leave without
            // running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33984268u)) return;
        return_after_call_0000:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33984256u, 5, true);
            ctx.R1 = 74u;
            // 74 << 2 gives offset 296 into the object held in R4.
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33984292u, true); goto fork_1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33984256u, 4, true);
            // Offset 300 is checked too, so the call happens only when both words are nonzero. R1
            // is then overwritten by the function pointer.
            ctx.R1 = ctx.R1 + 4u;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
            var _t5 = ctx.R1;
            var _t6 = 0u;
            uint _t7 = _t5 - _t6;
            ctx.N = (int)_t7 < 0; ctx.Z = _t7 == 0u; ctx.C = _t5 >= _t6; ctx.V = (int)((_t5 ^ _t6) & (_t5 ^ _t7)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33984292u, true); goto fork_1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33984256u, 1, true) + CPUTiming.FetchCycles(33984288u, 2, true);
            ctx.R1 = Loads.Word(ctx.R0);
            // R0 still holds the object from offset 296, so the callee receives it in R0. The
            // target is the word at offset 32 of that object's vtable.
            ctx.R1 = Loads.Word(ctx.R1 + 32u);
            uint _t8 = ctx.R1;
            ctx.R14 = 33984293u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t8, (_t8 & 1u) != 0);
            ctx.R14 = 33984293u;
            // LookupFunc resolves the guest address to its translated method. Bit 0 of the address
            // selected Thumb timing in the cycle charge above.
            Recomp.LookupFunc(_t8)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33984292u)) return;
        fork_1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33984288u, 5, true);
            // R4 now points at the sub-object at offset 148, and the same slot-32 call is made on
            // it.
            ctx.R4 = ctx.R4 + 148u;
            var _t9 = ctx.R4;
            var _t10 = 0u;
            uint _t11 = _t9 + _t10;
            ctx.N = (int)_t11 < 0; ctx.Z = _t11 == 0u; ctx.C = _t11 < _t9; ctx.V = (int)((_t9 ^ _t11) & (_t10 ^ _t11)) < 0;
            ctx.R0 = _t11;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 32u);
            uint _t12 = ctx.R1;
            ctx.R14 = 33984303u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t12, (_t12 & 1u) != 0);
            ctx.R14 = 33984303u;
            Recomp.LookupFunc(_t12)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33984302u)) return;
        merge_1:;
            uint _t14;
            // Pop R4 and the return address. A popped address inside this function loops: 33984292
            // re-enters fork_1, and 33984302 pops again.
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33984288u, 1, true);
                var _t13 = ctx.R13;
                var __inln_sp20__F04 = _t13;
                ctx.R4 = Memory.Read32(__inln_sp20__F04);
                _t14 = Memory.Read32(__inln_sp20__F04 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__inln_sp20__F04, 2, false);
                ctx.R13 = _t13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t14, (_t14 & 1u) != 0);
                // In the normal case, the popped address matches the caller's LR with bit 0
                // cleared.
                if ((_t14 & ~1u) == _callerLr) goto return_4;
                if ((_t14 & ~1u) == 33984292u) goto fork_1;
            } while ((_t14 & ~1u) == 33984302u);
            // Unsigned subtraction makes this true only for addresses 33984262 to 33984303, which
            // lie inside this function but are not handled above. These raise a jump error.
            if ((_t14 & ~1u) - 33984262u < 42) throw Recomp.JumpError("FUN_02068F04", 33984302u, _t14);
            var _callerLr1 = ctx.R14;
            // Any other address is an exit from the function. It is followed by a tail jump that
            // carries the original caller's return address.
            Recomp.IndirectJump(ctx, _t14);
            Recomp.TailJump(ctx, _callerLr1, _callerLr);
        return_4:;
            // Restore Thumb state (CPSR bit 5, value 32) from the return address's low bit.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t14 & 1u) << 5), 0xFF);
            return;
        }
        public static void FUN_02068F30(RecompContext ctx) {
            Recomp.NoteEntry(33984304u);
            var _callerLr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33984314u)) goto fork_0;
                if (Recomp.TakePendingResume(33984326u)) goto merge_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33984288u, 4, true);
            Recomp.NoteBlock(ctx, 33984304u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33984304u);
            var sp_101 = ctx.R13;
            uint _t2 = sp_101 - 8u;
            // Push R3 and LR to match the eight-byte pop at exit.
            Memory.Write32(_t2, ctx.R3);
            Memory.Write32(_t2 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t2, 2, true);
            ctx.R13 = sp_101 - 8u;
            // R2 ends as 1 when R1 is nonzero and as 0 when R1 is zero. For example, R1 = 5 stores
            // 1, and R1 = 0 stores 0.
            ctx.R2 = 1u;
            ctx.Z = ctx.R1 == 0u;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33984314u, true);
            }
            else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33984288u, 1, true);
                ctx.R2 = 0u;
            }
            goto fork_0;
        fork_0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33984288u, 3, true) + CPUTiming.FetchCycles(33984320u, 3, true);
            ctx.R1 = ctx.R0;
            var _t3 = ctx.R1;
            var _t4 = 138u;
            uint _t5 = _t3 + _t4;
            ctx.N = (int)_t5 < 0; ctx.Z = _t5 == 0u; ctx.C = _t5 < _t3; ctx.V = (int)((_t3 ^ _t5) & (_t4 ^ _t5)) < 0;
            ctx.R1 = _t5;
            // The 0/1 flag is written as a halfword at R0 + 138.
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = Loads.Word(ctx.R0);
            // The target is the word at offset 56 of the vtable stored in R0's first word. R0 is
            // passed unchanged, and R2 still holds the flag.
            ctx.R1 = Loads.Word(ctx.R1 + 56u);
            uint _t6 = ctx.R1;
            ctx.R14 = 33984327u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t6, (_t6 & 1u) != 0);
            ctx.R14 = 33984327u;
            Recomp.LookupFunc(_t6)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33984326u)) return;
        merge_0:;
            uint _t8;
            // Pop R3 and the return address. 33984314 re-enters fork_0, and 33984326 pops again.
            do {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33984320u, 1, true);
                var _t7 = ctx.R13;
                var __inln_sp20__F30 = _t7;
                ctx.R3 = Memory.Read32(__inln_sp20__F30);
                _t8 = Memory.Read32(__inln_sp20__F30 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__inln_sp20__F30, 2, false);
                ctx.R13 = _t7 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_t8, (_t8 & 1u) != 0);
                if ((_t8 & ~1u) == _callerLr) goto return_1;
                if ((_t8 & ~1u) == 33984314u) goto fork_0;
            } while ((_t8 & ~1u) == 33984326u);
            // Addresses 33984306 to 33984327 inside this function that are not handled above raise
            // a jump error.
            if ((_t8 & ~1u) - 33984306u < 22) throw Recomp.JumpError("FUN_02068F30", 33984326u, _t8);
            var _callerLr1 = ctx.R14;
            Recomp.IndirectJump(ctx, _t8);
            Recomp.TailJump(ctx, _callerLr1, _callerLr);
        return_1:;
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_t8 & 1u) << 5), 0xFF);
            return;
        }
    }
}
