/*
 * Saves R4 and the link register, keeps the incoming R0 in R4, and calls FUN_0202B05C with R0
 * unchanged. It then calls FUN_0205799C with R0 set back to that kept value, and returns the same
 * value in R0. Each call records its resume address with PushActiveCall. If the callee leaves an
 * unwind that TryResumeAt cannot take here, the method returns at once. A later entry with a
 * pending resume jumps straight to Block_18 or Block_19.
 */
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A4C0(RecompContext ctx) {
            Recomp.NoteEntry(0x0209A4C0);
            // SP=0x027FFD60 LR=0x0202E884 NoReturn=false IsThumb=false(ARM :1) @EntryPoint
            uint _entryLRBit0 = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                // Resuming skips the push and the copy into R4, so R4 and the stack must already
                // hold what they held when that call returned.
                if (Recomp.TakePendingResume(0x0209A4C8)) goto Block_18;
                if (Recomp.TakePendingResume(0x0209A4CE)) goto Block_19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A4C0, 4, true);
            Recomp.NoteBlock(ctx, 0x0209A4C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0209A4C0);

            // :0 PUSH {r4, lr}
            uint _push_0_sp = ctx.R13;
            uint _push_0_addr = _push_0_sp - 8u;
            NTRModern.ARM9.Memory.Write32(_push_0_addr, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_push_0_addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_push_0_addr, 2, true);
            ctx.R13 = _push_0_sp - 8u;
            // :1 ADDS r4, r0, #0x0
            uint _addsOp1_1 = ctx.R0;
            // Adding zero only copies R0 into R4 and sets flags. C and V always come out false,
            // because the sum equals the first operand and the second is zero.
            uint _addsOp2_1 = 0u;
            uint _adds_1 = _addsOp1_1 + _addsOp2_1;
            ctx.N = ((int)_adds_1) < 0;
            ctx.Z = _adds_1 == 0;
            ctx.C = (_adds_1 < _addsOp1_1);
            ctx.V = (((_addsOp1_1 ^ _adds_1) & (_addsOp2_1 ^ _adds_1)) & 0x80000000U) != 0;
            ctx.R4 = _adds_1;
            // :2 BL 0x0202B05C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            // R14 is overwritten with 0x0209A4C9, the resume address with bit 0 set. The caller's
            // return address then survives only in the pushed stack slot and in _entryLRBit0.
            ctx.R14 = 0x0209A4C9; Recomp.PushActiveCall(0x0209A4C8); Funcs.FUN_0202B05C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A4C8)) return;
        Block_18:; // :3
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0209A4C0, 3, true);
            // :3 ADDS r0, r4, #0x0
            uint _addsOp1_3 = ctx.R4;
            uint _addsOp2_3 = 0u;
            uint _adds_3 = _addsOp1_3 + _addsOp2_3;
            ctx.N = ((int)_adds_3) < 0;
            ctx.Z = _adds_3 == 0;
            ctx.C = (_adds_3 < _addsOp1_3);
            ctx.V = (((_addsOp1_3 ^ _adds_3) & (_addsOp2_3 ^ _adds_3)) & 0x80000000U) != 0;
            ctx.R0 = _adds_3;
            // :4 BL 0x0205799C
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x0209A4CF; Recomp.PushActiveCall(0x0209A4CE); Funcs.FUN_0205799C(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0209A4CE)) return;
        Block_19:; // :5
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0209A4C0, 2, true);
            // :5 ADDS r0, r4, #0x0
            uint _addsOp1_5 = ctx.R4;
            uint _addsOp2_5 = 0u;
            uint _adds_5 = _addsOp1_5 + _addsOp2_5;
            ctx.N = ((int)_adds_5) < 0;
            ctx.Z = _adds_5 == 0;
            ctx.C = (_adds_5 < _addsOp1_5);
            ctx.V = (((_addsOp1_5 ^ _adds_5) & (_addsOp2_5 ^ _adds_5)) & 0x80000000U) != 0;
            ctx.R0 = _adds_5;
            // :6 POP {r4, pc}
            uint _pop_6_sp = ctx.R13;
            uint _pop_6_addr = _pop_6_sp;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_pop_6_addr);
            // The popped address is compared with the entry R14, both with bit 0 cleared; a match
            // is the ordinary return.
            uint _pop_6_pc = NTRModern.ARM9.Memory.Read32(_pop_6_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_6_addr, 2, false);
            ctx.R13 = _pop_6_sp + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pop_6_pc, (_pop_6_pc & 1U) != 0);
            if ((_pop_6_pc & ~1U) != _entryLRBit0) {
                // The subtraction wraps addresses below 0x0209A4C2 to large values, so the test
                // holds only for 0x0209A4C2 through 0x0209A4D1, inside this method's own range,
                // and that case throws instead of jumping.
                if (((_pop_6_pc & ~1U) - 0x0209A4C2u) < 0x10u) throw Recomp.JumpError("FUN_0209A4C0", 0x0209A4D0, _pop_6_pc);
                uint _tj_r14 = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then gets the R14 value
                // read before that call together with the entry address.
                Recomp.IndirectJump(ctx, _pop_6_pc);
                Recomp.TailJump(ctx, _tj_r14, _entryLRBit0);
            }
            // Bit 5 of CPSR is set from bit 0 of the return address; the other CPSR bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((_pop_6_pc & 1U) << 5), 0xFF);
        }
    }
}
