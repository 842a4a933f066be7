/*
 * Runs the ARM9 routine at 0x0209A7CC on the register set in ctx, adding fetch, memory and branch
 * cycles to Scheduler.Cycles as it goes. It saves R3, R4, R5 and R14, then calls FUN_01FF8764 on
 * the block 32 bytes into the object passed in R0. Next it copies two words from the object in R1
 * into the first object and calls two code addresses from the table that the first object's first
 * word points to; the second is called only when the first returns zero. L0 to L2 are resume
 * points after each call, also reachable at entry through a pending resume. The epilogue pops the
 * frame and routes the popped return address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// Address: 0x0209A7CC
        public static void FUN_0209A7CC(RecompContext ctx)
        {
            Recomp.NoteEntry(34187212);
            // stopAddress keeps the caller's return address with bit 0 cleared. The epilogue
            // compares the popped return address with it to tell an ordinary return from a jump
            // elsewhere.
            uint stopAddress = ctx.R14 & ~1u;
            // Each resume address is the instruction after one of the three calls below. A
            // matching pending resume skips the prologue, so the 16-byte frame pushed by the
            // earlier run must still be on the stack for the epilogue to pop.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34187232))
                    goto L0;
                if (Recomp.TakePendingResume(34187254))
                    goto L1;
                if (Recomp.TakePendingResume(34187270))
                    goto L2;
            }
            // Cycles for the first ten instructions are charged up front, and pending events are
            // handled before any register or memory changes once the count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34187200, 10, true);
            Recomp.NoteBlock(ctx, 34187212);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34187212);
            }
            // Pushes R3, R4, R5 and R14 at ascending addresses below the old stack pointer. The
            // epilogue reads them back at the same offsets, so the two layouts must stay matched.
            uint oldSp = ctx.R13;
            uint newSp = oldSp - 16;
            Memory.Write32(newSp, ctx.R3);
            Memory.Write32(newSp + 4, ctx.R4);
            Memory.Write32(newSp + 8, ctx.R5);
            Memory.Write32(newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSp, 4, true);
            ctx.R13 = oldSp - 16;
            // R4 keeps the second argument and R5 the first across the calls; both are restored
            // from the frame on exit.
            ctx.R4 = ctx.R1;
            ctx.R1 = 1;
            ctx.R1 <<= 12;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34187272);
            // R1 is 1 << 12 = 4096, and R2 comes from the literal at 34187272 (charged by
            // ReadWordCycles) as 4294963200, which is -4096 as a signed 32-bit value.
            ctx.R2 = 4294963200;
            ctx.R0 = ctx.R0 + 32u;
            // Copies R1 into R3 as an add of zero. N and Z follow the value 4096, so both are
            // false, and C and V are false because adding zero cannot carry or overflow.
            uint lhs12 = ctx.R1;
            uint rhs12 = 0u;
            uint res12 = lhs12 + rhs12;
            ctx.N = (int)res12 < 0;
            ctx.Z = res12 == 0;
            ctx.C = res12 < lhs12;
            ctx.V = ((lhs12 ^ res12) & (rhs12 ^ res12)) >> 31 != 0;
            ctx.R3 = res12;
            Scheduler.Cycles += 2;
            // R14 holds the resume address 34187232 with bit 0 set, which the CPSR update on
            // return turns into the Thumb bit.
            ctx.R14 = 34187233;
            Recomp.PushActiveCall(34187232);
            Funcs.FUN_01FF8764(ctx);
            Recomp.PopActiveCall();
            // If the call leaves Recomp.IsUnwinding set and TryResumeAt does not take 34187232,
            // the method returns at once with its frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187232))
                return;
            L0:;
            // Copies the words at offsets 36 and 40 of the R4 object to offsets 68 and 72 of the
            // R5 object, then stores 95 << 12 = 389120 at offset 76.
            Scheduler.Cycles += CPUTiming.FetchCycles(34187232, 11, true);
            ctx.R0 = Loads.Word(ctx.R4 + 36u);
            Memory.Write32(ctx.R5 + 68u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 40u);
            Memory.Write32(ctx.R5 + 72u, ctx.R0);
            ctx.R0 = 95;
            ctx.R0 <<= 12;
            Memory.Write32(ctx.R5 + 76u, ctx.R0);
            uint lhs13 = ctx.R5;
            uint rhs13 = 0u;
            uint res13 = lhs13 + rhs13;
            ctx.N = (int)res13 < 0;
            ctx.Z = res13 == 0;
            ctx.C = res13 < lhs13;
            ctx.V = ((lhs13 ^ res13) & (rhs13 ^ res13)) >> 31 != 0;
            ctx.R0 = res13;
            // The object's first word is read as a table pointer, and the code address at offset
            // 28 of that table is called through LookupFunc with R0 still holding the object.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28u);
            uint addr0;
            addr0 = ctx.R1;
            ctx.R14 = 34187255;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr0, (addr0 & 1) != 0);
            ctx.R14 = 34187255;
            Recomp.LookupFunc(addr0)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187254))
                return;
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34187232, 2, true);
            // Tests the returned R0 against zero. A nonzero result skips straight to the epilogue;
            // zero calls the table entry at offset 20 with R0 = object, R1 = 3 and R2 = 1.
            uint lhs14 = ctx.R0;
            uint rhs14 = 0;
            uint res14 = lhs14 - rhs14;
            ctx.N = (int)res14 < 0;
            ctx.Z = res14 == 0;
            ctx.C = lhs14 >= rhs14;
            ctx.V = ((lhs14 ^ rhs14) & (lhs14 ^ res14)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34187270, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34187232, 3, true) + CPUTiming.FetchCycles(34187264, 3, true);
                // This move updates only C and V; N and Z are then set from the constant 1, so
                // both end up false.
                uint lhs15 = ctx.R5;
                uint rhs15 = 0u;
                uint res15 = lhs15 + rhs15;
                ctx.C = res15 < lhs15;
                ctx.V = ((lhs15 ^ res15) & (rhs15 ^ res15)) >> 31 != 0;
                ctx.R0 = res15;
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R1 = 3;
                ctx.R3 = Loads.Word(ctx.R3 + 20u);
                ctx.R2 = 1;
                ctx.N = (int)ctx.R2 < 0;
                ctx.Z = ctx.R2 == 0;
                uint addr1;
                addr1 = ctx.R3;
                ctx.R14 = 34187271;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr1, (addr1 & 1) != 0);
                ctx.R14 = 34187271;
                Recomp.LookupFunc(addr1)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34187270))
                    return;
            }
            L2:;
            uint returnAddress;
            uint returnTarget;
            do
            {
                // Pops R3 to R5 and the return address. A return to 34187254 re-enters after the
                // first table call, and a return to 34187270 lands on this epilogue again, so the
                // loop pops another frame.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34187264, 1, true);
                uint oldSp1 = ctx.R13;
                uint addr2;
                addr2 = oldSp1;
                ctx.R3 = Memory.Read32(addr2);
                ctx.R4 = Memory.Read32(addr2 + 4);
                ctx.R5 = Memory.Read32(addr2 + 8);
                returnAddress = Memory.Read32(addr2 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 4, false);
                ctx.R13 = oldSp1 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) == stopAddress)
                    goto L3;
                returnTarget = returnAddress & ~1u;
                if (returnTarget == 34187254u)
                    goto L1;
            }
            while (returnTarget == 34187270u);
            // Unsigned subtraction makes this true only for targets 34187214 through 34187275 that
            // were not matched above. For example, 34187240 gives 26 and throws, while 34187276
            // gives 62 and does not.
            if ((returnAddress & ~1u) - 34187214u < 62u)
                throw Recomp.JumpError("FUN_0209A7CC", 34187270u, returnAddress);
            {
                // Any target outside this routine goes to IndirectJump, and TailJump then receives
                // the R14 value captured before that jump together with stopAddress.
                uint @return1 = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, @return1, stopAddress);
            }

            L3:;
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address, matching the state
            // the return branch selects.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (returnAddress & 1u) << 5, 0xFF);
        }
    }
}
