/*
 * Runs a Thumb routine that saves R3–R7 and the link register on the emulated stack, keeps the
 * incoming R0, R1 and R2 in R5, R6 and R7, and calls FUN_02026998 with R0 = -28. That result goes
 * to FUN_02026E04, and 28 and 1 are then written to the first two words at the address left in R0.
 * A nonzero first result is passed to FUN_0202DC6C and then gets two more stores. On both paths
 * the first result is stored at offset 104 of the caller's R0 before the registers are restored.
 * Each call site has a label, so a pending resume can re-enter just after that call.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202DE40(LibRecomp.RecompContext ctx)
        {
            const uint thisAddr = 0x0202DE40u;
            const uint thisAddrThumb = thisAddr | 1;
            LibRecomp.ARM9.Recomp.NoteEntry(thisAddr);
            // Holds the return address without its Thumb bit. At exit it is compared with the
            // popped link value to tell a plain return from a jump.
            uint lr = ctx.R14 & 0xFFFFFFFE;
            // While a suspended call chain is being resumed, control jumps straight past the call
            // whose return address is pending. If none of them matches, the code runs from the
            // top.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202DE50))
                    goto ret_from_0202DE50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202DE56))
                    goto ret_from_0202DE56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202DE6C))
                    goto ret_from_0202DE6C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202DE72))
                    goto ret_from_0202DE72;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, thisAddr);
            // Runs pending scheduler events once the cycle count reaches the next event.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, thisAddr);
            uint sp = ctx.R13;
            // The six saved words (R3–R7 and R14) take 24 bytes below the old stack pointer, with
            // the lowest register at the lowest address.
            uint addr = sp - 24;
            NTRModern.ARM9.Memory.Write32(addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(addr + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(addr + 20, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 6, true);
            ctx.R13 = sp - 24;
            ctx.R5 = ctx.R0;
            // ~27 gives 0xFFFFFFE4, which is -28 as the first argument.
            ctx.R0 = 27;
            ctx.R0 = ~ctx.R0;
            ctx.R6 = ctx.R1;
            // Adding zero copies R2 into R7 and sets the flags. N and Z follow R2, while C and V
            // always end false because the result equals the value.
            uint value = ctx.R2;
            uint value1 = 0;
            uint result = value + value1;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < value;
            ctx.V = (int)(((value) ^ result) & ((value1) ^ result)) < 0;
            ctx.R7 = result;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026998u, true);
            // The return address 0x0202DE51 carries the Thumb bit and matches the resume point
            // 0x0202DE50.
            ctx.R14 = thisAddrThumb + 0x10;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202DE50);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If the callee began an unwind that cannot resume here, the method leaves at once and
            // skips the epilogue.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202DE50))
                return;
            ret_from_0202DE50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr, 3, true);
            // The first call's result is kept in R4 and also stays in R0 as FUN_02026E04's
            // argument.
            uint value2 = ctx.R0;
            uint value3 = 0;
            uint result1 = value2 + value3;
            ctx.N = (int)result1 < 0;
            ctx.Z = result1 == 0;
            ctx.C = result1 < value2;
            ctx.V = (int)(((value2) ^ result1) & ((value3) ^ result1)) < 0;
            ctx.R4 = result1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02026E04u, true);
            ctx.R14 = thisAddrThumb + 0x16;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202DE56);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202DE56))
                return;
            ret_from_0202DE56:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr + 0x20, 1, true);
            ctx.R1 = 28;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint value4 = ctx.R4;
            uint value5 = 0;
            uint result2 = value4 - value5;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.C = value4 >= value5;
            ctx.V = (int)(((value4) ^ value5) & ((value4) ^ result2)) < 0;
            // A zero R4 skips the call and both stores into R4, but zero is still written at
            // offset 104 of the caller's R0.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(thisAddr + 0x32, true);
                goto ret_from_0202DE72;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr + 0x20, 5, true);
            // The arguments are R0 = first result, R1 = caller's R0 and R2 = caller's R2.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint value6 = ctx.R7;
            uint value7 = 0;
            uint result3 = value6 + value7;
            ctx.N = (int)result3 < 0;
            ctx.Z = result3 == 0;
            ctx.C = result3 < value6;
            ctx.V = (int)(((value6) ^ result3) & ((value7) ^ result3)) < 0;
            ctx.R2 = result3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202DC6Cu, true);
            ctx.R14 = thisAddrThumb + 0x2C;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x0202DE6C);
            Funcs.FUN_0202DC6C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202DE6C))
                return;
            ret_from_0202DE6C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr + 0x20, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(thisAddr + 0x38);
            // Writes the fixed word at offset 0 and the caller's R1 at offset 24 of the memory at
            // R4.
            ctx.R0 = 0x020FAFC4u;
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 24, ctx.R6);
            ret_from_0202DE72:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(thisAddr + 0x20, 2, true);
            // Both paths meet here. This store relies on R5 still holding the caller's R0 after
            // the calls.
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 104, ctx.R4);
            uint _spBase = ctx.R13;
            uint _spBaseMinus4 = _spBase;
            // Restores R3–R7 from the saved frame. The saved R14 goes to _tmp as the return
            // target.
            ctx.R3 = NTRModern.ARM9.Memory.Read32(_spBaseMinus4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(_spBaseMinus4 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(_spBaseMinus4 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(_spBaseMinus4 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(_spBaseMinus4 + 16);
            uint _tmp = NTRModern.ARM9.Memory.Read32(_spBaseMinus4 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_spBaseMinus4, 6, false);
            ctx.R13 = _spBase + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_tmp, (_tmp & 1) != 0);
            if ((_tmp & ~1u) != lr)
            {
                // The start of the epilogue has its own label, so a jump there loops back to it.
                if ((_tmp & ~1u) == thisAddr + 0x32)
                    goto ret_from_0202DE72;
                // Unsigned subtraction makes this true only for targets from thisAddr + 2 through
                // thisAddr + 59. For example, 0x0202DE50 gives 0x0E and throws, while addresses
                // below that range wrap to large values and fall through.
                if ((_tmp & ~1u) - (thisAddr + 2) < 58u)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DE40", thisAddr + 0x34, _tmp);
                // Any target outside this function goes through the indirect dispatcher. TailJump
                // then gets the link value from before that jump and the entry return address.
                uint _tmpLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _tmp);
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tmpLr, lr);
            }
            // Bit 5 of CPSR is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((_tmp & 0x1) << 5)), 255);
        }
    }
}
