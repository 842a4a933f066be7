/*
 * Runs an emulated Thumb routine that takes an object pointer in R0 and two values in R1 and R2.
 * It passes each value, with object+4 (or 0 for a null object), to FUN_0201B6CC and keeps the two
 * results. From them it works out a byte count and passes count+8 to FUN_02026998. It fills the
 * record returned through FUN_0202E128 and FUN_0202E19C, then links it at the head of a list whose
 * pointer sits at object+172. Cycle costs are added to Scheduler.Cycles throughout, and each call
 * site has a label so that a pending resume can restart right after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02023DB0(RecompContext ctx) {
            Recomp.NoteEntry(0x02023DB0u);
            // Entry LR with the Thumb bit cleared; the popped return address is compared with it
            // at the end to tell a plain return from a jump elsewhere.
            uint returnAddr = ctx.R14 & 0xFFFFFFFEu;
            // While an unwound call chain is being resumed, control jumps straight to the label
            // after the call that was in progress and skips the prologue, so the epilogue later
            // pops from whatever R13 holds at that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02023DBCu)) goto _return_continuation_02023DBC;
                if (Recomp.TakePendingResume(0x02023DC0u)) goto _return_continuation_02023DC0;
                if (Recomp.TakePendingResume(0x02023DCAu)) goto _return_continuation_02023DCA;
                if (Recomp.TakePendingResume(0x02023DD0u)) goto _return_continuation_02023DD0;
                if (Recomp.TakePendingResume(0x02023DDAu)) goto _return_continuation_02023DDA;
                if (Recomp.TakePendingResume(0x02023DF0u)) goto _return_continuation_02023DF0;
                if (Recomp.TakePendingResume(0x02023E06u)) goto _return_continuation_02023E06;
                if (Recomp.TakePendingResume(0x02023E14u)) goto _return_continuation_02023E14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DA0u, 5, true);
            Recomp.NoteBlock(ctx, 0x02023DB0u);
            // Lets due scheduler events run once the accumulated cycle count reaches the next
            // event time, before any of the block's work.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x02023DB0u);
            }
            uint sp_0_ = ctx.R13;
            // Pushes R1-R7 and LR as a 32-byte frame at R13-32, with R1 at the lowest address; the
            // R1 and R2 slots are reused below as locals at [sp] and [sp+4].
            uint addr_2 = sp_0_ - 32;
            Memory.Write32(addr_2, ctx.R1);
            Memory.Write32(addr_2 + 4, ctx.R2);
            Memory.Write32(addr_2 + 8, ctx.R3);
            Memory.Write32(addr_2 + 12, ctx.R4);
            Memory.Write32(addr_2 + 16, ctx.R5);
            Memory.Write32(addr_2 + 20, ctx.R6);
            Memory.Write32(addr_2 + 24, ctx.R7);
            Memory.Write32(addr_2 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 8, true);
            ctx.R13 = sp_0_ - 32;
            // R5 keeps the object pointer and R4 the caller's R2; R1 is passed unchanged to the
            // first call.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            uint val_3 = ctx.R5;
            // Compares R5 with 0. On a null object R0 stays 0, because it equals R5, and the +4 is
            // skipped. Otherwise R0 = R5+4, e.g. R5 = 0x02100000 gives 0x02100004.
            uint op_8 = 0;
            uint res_8 = val_3 - op_8;
            ctx.N = (int)res_8 < 0;
            ctx.Z = res_8 == 0;
            ctx.C = val_3 >= op_8;
            ctx.V = ((int)((val_3 ^ op_8) & (val_3 ^ res_8)) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023DBCu, true);
                goto _return_continuation_02023DBC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DA0u, 1, true);
            uint op1_13 = ctx.R5;
            uint op2_13 = 4;
            uint res_13 = op1_13 + op2_13;
            ctx.N = (int)res_13 < 0;
            ctx.Z = res_13 == 0;
            ctx.C = res_13 < op1_13;
            ctx.V = ((int)((op1_13 ^ res_13) & (op2_13 ^ res_13)) < 0);
            ctx.R0 = res_13;
        _return_continuation_02023DBC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DA0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B6CCu, true);
            ctx.R14 = 0x02023DC1u;
            Recomp.PushActiveCall(0x02023DC0u);
            RecompiledFuncs.ARM9.Funcs.FUN_0201B6CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023DC0u)) {
                return;
            }
        _return_continuation_02023DC0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 4, true);
            // The first call's result is held in R6 across the second call; R5 is tested again
            // because R0 has to be rebuilt from it.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint val_28 = ctx.R5;
            ctx.Z = val_28 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023DCAu, true);
                goto _return_continuation_02023DCA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 1, true);
            ctx.R0 = ctx.R5 + 4;
        _return_continuation_02023DCA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 3, true);
            // Adding 0 moves the caller's R2 into R1 and sets flags that nothing reads before the
            // call.
            uint op1_41 = ctx.R4;
            uint op2_41 = 0;
            uint res_41 = op1_41 + op2_41;
            ctx.N = (int)res_41 < 0;
            ctx.Z = res_41 == 0;
            ctx.C = res_41 < op1_41;
            ctx.V = ((int)((op1_41 ^ res_41) & (op2_41 ^ res_41)) < 0);
            ctx.R1 = res_41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B6CCu, true);
            ctx.R14 = 0x02023DD1u;
            Recomp.PushActiveCall(0x02023DD0u);
            RecompiledFuncs.ARM9.Funcs.FUN_0201B6CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023DD0u)) {
                return;
            }
        _return_continuation_02023DD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 4, true);
            // The second call's result is parked in the [sp+4] slot because the following calls
            // reuse R0-R3.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = ctx.R5;
            uint val_60 = ctx.R5;
            ctx.Z = val_60 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023DDAu, true);
                goto _return_continuation_02023DDA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 1, true);
            ctx.R0 = ctx.R5 + 4;
        _return_continuation_02023DDA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DC0u, 3, true) + CPUTiming.FetchCycles(0x02023DE0u, 8, true);
            // Follows the pointer at object+4 (address 0 on a null object), then the pointer at +8
            // of that, and reads the halfword at +2 into R7, which later scales both the count and
            // R6 as a stride.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            ctx.R7 = Loads.Halfword(ctx.R0 + 2);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // Byte count = R7 * (second - first + 1), kept at [sp]; e.g. results 3 and 7 with R7 =
            // 4 give 4 * 5 = 20. A second result one below the first gives 0, and lower ones wrap
            // as unsigned.
            ctx.R0 -= ctx.R6;
            ctx.R0 += 1;
            uint op_76 = ctx.R7 * ctx.R0;
            ctx.R0 = op_76;
            Memory.Write32(ctx.R13, ctx.R0);
            // Count+8 leaves room for the 8-byte header written later; the R0 result comes back
            // and is kept in R4.
            uint op1_80 = ctx.R0;
            uint op2_80 = 8;
            uint res_80 = op1_80 + op2_80;
            ctx.N = (int)res_80 < 0;
            ctx.Z = res_80 == 0;
            ctx.C = res_80 < op1_80;
            ctx.V = ((int)((op1_80 ^ res_80) & (op2_80 ^ res_80)) < 0);
            ctx.R0 = res_80;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
            ctx.R14 = 0x02023DF1u;
            Recomp.PushActiveCall(0x02023DF0u);
            RecompiledFuncs.ARM9.Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023DF0u)) {
                return;
            }
        _return_continuation_02023DF0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023DE0u, 8, true) + CPUTiming.FetchCycles(0x02023E00u, 3, true);
            // R2 = word at object+200 and R1 = R2 + R6*R7, the element at index R6 from that base;
            // e.g. base 0x02200000, R6 = 3, R7 = 4 gives 0x0220000C. R0 = object+12.
            ctx.R1 = ctx.R5;
            ctx.R1 += 200;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R7;
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            uint op_103 = ctx.R6 * ctx.R1;
            ctx.R1 = op_103;
            ctx.R0 += 12;
            uint op1_105 = ctx.R2;
            uint op2_105 = ctx.R1;
            uint res_105 = op1_105 + op2_105;
            ctx.N = (int)res_105 < 0;
            ctx.Z = res_105 == 0;
            ctx.C = res_105 < op1_105;
            ctx.V = ((int)((op1_105 ^ res_105) & (op2_105 ^ res_105)) < 0);
            ctx.R1 = res_105;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x02023E07u;
            Recomp.PushActiveCall(0x02023E06u);
            RecompiledFuncs.ARM9.Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023E06u)) {
                return;
            }
        _return_continuation_02023E06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02023E00u, 7, true);
            // Passes object+12, the record address + 8 (the area after the header) and the byte
            // count from [sp].
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R13);
            ctx.R0 += 12;
            uint op1_116 = ctx.R1;
            uint op2_116 = 8;
            uint res_116 = op1_116 + op2_116;
            ctx.N = (int)res_116 < 0;
            ctx.Z = res_116 == 0;
            ctx.C = res_116 < op1_116;
            ctx.V = ((int)((op1_116 ^ res_116) & (op2_116 ^ res_116)) < 0);
            ctx.R1 = res_116;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02023E15u;
            Recomp.PushActiveCall(0x02023E14u);
            RecompiledFuncs.ARM9.Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02023E14u)) {
                return;
            }
        _return_continuation_02023E14:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02023E00u, 6, true) + CPUTiming.FetchCycles(0x02023E20u, 4, true);
            // Header: the first result as a halfword at +0, the second result as a halfword at +2
            // (both cut to 16 bits), and the old list head from object+172 at +4.
            Memory.Write16(ctx.R4, (ushort)ctx.R6);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Memory.Write16(ctx.R4 + 2, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 += 172;
            ctx.R0 = Loads.Word(ctx.R0);
            // Writing the record address to object+172 makes it the new head, so records form a
            // singly linked list, newest first; the old head must be read before this store.
            uint op1_136 = ctx.R5;
            uint op2_136 = 172;
            uint res_136 = op1_136 + op2_136;
            ctx.N = (int)res_136 < 0;
            ctx.Z = res_136 == 0;
            ctx.C = res_136 < op1_136;
            ctx.V = ((int)((op1_136 ^ res_136) & (op2_136 ^ res_136)) < 0);
            ctx.R5 = res_136;
            Memory.Write32(ctx.R4 + 4, ctx.R0);
            Memory.Write32(ctx.R5, ctx.R4);
            // Pops the frame; R1 and R2 come back holding the count and the second result stored
            // in their slots, not the caller's values.
            uint sp_2_ = ctx.R13;
            uint addr_4 = sp_2_;
            ctx.R1 = Memory.Read32(addr_4);
            ctx.R2 = Memory.Read32(addr_4 + 4);
            ctx.R3 = Memory.Read32(addr_4 + 8);
            ctx.R4 = Memory.Read32(addr_4 + 12);
            ctx.R5 = Memory.Read32(addr_4 + 16);
            ctx.R6 = Memory.Read32(addr_4 + 20);
            ctx.R7 = Memory.Read32(addr_4 + 24);
            uint value_189 = Memory.Read32(addr_4 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_4, 8, false);
            ctx.R13 = sp_2_ + 32;
            // The jump cost depends on bit 0 of the popped address, which selects Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(value_189, (value_189 & 1) != 0);
            // A popped address that differs from the entry LR is treated as a jump. Known labels
            // here resume in place, and any other address from 0x02023DB2 to 0x02023E27 throws.
            // Addresses outside that range run as an indirect jump followed by a tail jump toward
            // returnAddr.
            if ((value_189 & 0xFFFFFFFE) != returnAddr) {
                switch (value_189 & 0xFFFFFFFE) {
                    case 0x02023DBCu: goto _return_continuation_02023DBC;
                    case 0x02023DCAu: goto _return_continuation_02023DCA;
                    case 0x02023DDAu: goto _return_continuation_02023DDA;
                }
                if (((value_189 & 0xFFFFFFFE) - 0x02023DB2u) < 118u) {
                    throw Recomp.JumpError("FUN_02023DB0", 0x02023E26u, value_189);
                }
                uint oldR14_216 = ctx.R14;
                Recomp.IndirectJump(ctx, value_189);
                Recomp.TailJump(ctx, oldR14_216, returnAddr);
            }
            // Restores the Thumb state bit (CPSR bit 5) from bit 0 of the return address, as a BX
            // return would.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((value_189 & 0x1) << 5), 255);
        }
    }
}
