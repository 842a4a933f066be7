/*
 * Calls FUN_0202C4FC with r0 + 0x5c, then FUN_0202B05C with the original r0, and returns that same
 * pointer in r0. r4 holds the pointer across both calls because each callee receives its argument
 * in r0. Each call site has a resume label, so a pending resume re-enters just after the call that
 * was in progress, without pushing the registers again.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x0203AE98
        /// </summary>
        public static void FUN_0203AE98(RecompContext ctx) {
            Recomp.NoteEntry(0x0203AE98);

            // Bit 0 is cleared so the return check compares addresses whatever the Thumb bit.
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33795746u)) { goto L_0203AEA2; }
                if (Recomp.TakePendingResume(33795752u)) { goto L_0203AEA8; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AE80, 4, true) + CPUTiming.FetchCycles(0x0203AEA0, 1, true);
            Recomp.NoteBlock(ctx, 0x0203AE98);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0203AE98);
            }

            // push {r4, lr}
            uint ReservedSP_1 = ctx.R13;
            uint SP_1 = ReservedSP_1;
            Memory.Write32(SP_1 - 8, ctx.R4);
            Memory.Write32(SP_1 - 8 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((SP_1 - 8), 2, true);
            // The push stores r4 at sp-8 and lr at sp-4, and sp is lowered only after both writes.
            ctx.R13 = ReservedSP_1 - 8;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // add r0, r0, #0x5c
            uint _lhs2 = ctx.R0;
            // Example: for an object at 0x02100000, FUN_0202C4FC receives 0x0210005C. The add's
            // flags are set but are not used before the call.
            uint _rhs2 = 92;
            uint Result4 = (_lhs2 + _rhs2);
            ctx.N = (int)Result4 < 0;
            ctx.Z = Result4 == 0;
            ctx.C = Result4 < _lhs2;
            ctx.V = (int)(((_lhs2 ^ Result4) & (_rhs2 ^ Result4)) & 0x80000000) != 0;
            ctx.R0 = Result4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4FC, true);
            // This is the resume label's address plus one, so bit 0 marks a Thumb return.
            ctx.R14 = 33795747;
            Recomp.PushActiveCall(33795746u);
            Funcs.FUN_0202C4FC(ctx);
            Recomp.PopActiveCall();
            // An unwind that is not resuming at this call site makes the method return
            // immediately.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795746u)) { return; }
        L_0203AEA2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203AEA0, 3, true);
            // movs r0, r4
            uint _lhs6 = ctx.R4;
            uint _rhs6 = 0;
            uint Result8 = (_lhs6 + _rhs6);
            ctx.N = (int)Result8 < 0;
            ctx.Z = Result8 == 0;
            ctx.C = Result8 < _lhs6;
            ctx.V = (int)(((_lhs6 ^ Result8) & (_rhs6 ^ Result8)) & 0x80000000) != 0;
            ctx.R0 = Result8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            ctx.R14 = 33795753;
            Recomp.PushActiveCall(33795752u);
            // FUN_0202B05C is called with the original pointer, restored from r4 by the movs
            // above.
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33795752u)) { return; }
        L_0203AEA8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203AEA0, 2, true);
            // mov r0, r4
            ctx.R0 = ctx.R4;
            uint _lhs12 = ctx.R0;
            uint _rhs12 = 0;
            uint Result14 = (_lhs12 + _rhs12);
            ctx.N = (int)Result14 < 0;
            ctx.Z = Result14 == 0;
            ctx.C = Result14 < _lhs12;
            ctx.V = (int)(((_lhs12 ^ Result14) & (_rhs12 ^ Result14)) & 0x80000000) != 0;
            // The return value is the same pointer the caller passed in.
            ctx.R0 = Result14;
            // pop {r4, pc}
            uint _list16 = ctx.R13;
            uint _v16r4 = Memory.Read32(_list16 + 0);
            uint _v16pc = Memory.Read32(_list16 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_list16, 2, false);
            ctx.R13 = _list16 + 8;
            ctx.R4 = _v16r4;
            // bx lr
            Scheduler.Cycles += CPUTiming.JumpCycles(_v16pc, (_v16pc & 1u) != 0);
            // When the popped address differs from the caller's, an address inside this method's
            // body throws a JumpError. Any other address is run through IndirectJump and then
            // TailJump.
            if ((_v16pc & ~1u) != lr) {
                if ((_v16pc & ~1u) is >= 0x0203AE9Au and < 0x0203AEACu) {
                    throw Recomp.JumpError("FUN_0203AE98", 0x0203AEAAu, _v16pc);
                }
                uint _retAddr16 = ctx.R14;
                Recomp.IndirectJump(ctx, _v16pc);
                Recomp.TailJump(ctx, _retAddr16, lr);
            }
            // This sets the Thumb bit, CPSR bit 5, from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((_v16pc & 1u) << 5), 255);
            return;
        }
    }
}
