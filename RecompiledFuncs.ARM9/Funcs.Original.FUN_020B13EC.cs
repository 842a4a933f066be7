/*
 * Sets up a 16-byte frame below R13 holding R2, R3, R4 and R14, then calls five routines in order
 * through the shared ctx. FUN_020A50C0 gets R1 = 2 and R2 pointing at the frame, FUN_02018244 gets
 * R0 read from the frame's first word, then FUN_02016CF8 and FUN_02017C1C run, and FUN_020A44D4
 * gets the entry R0 (kept in R4) back in R0 and the previous call's R0 in R1. It then returns 1 in
 * R0, restores R2 to R4 and R13, and leaves through the saved R14. Each call is wrapped in
 * PushActiveCall and PopActiveCall and followed by an unwinding check, and a pending resume can
 * enter straight after any of the five calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020B13EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20B13ECu);
            // Bit 0 is cleared so the exit comparison ignores it; an R14 of 0x2001001 gives
            // 0x2001000.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            // The five resume points are tested in order, and a match skips the prologue, so the
            // frame and R4 must already be in memory and ctx as the earlier run left them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20B13F8u))
                {
                    goto L_20B13F8;
                }

                if (Recomp.TakePendingResume(0x20B13FEu))
                {
                    goto L_20B13FE;
                }

                if (Recomp.TakePendingResume(0x20B1402u))
                {
                    goto L_20B1402;
                }

                if (Recomp.TakePendingResume(0x20B1406u))
                {
                    goto L_20B1406;
                }

                if (Recomp.TakePendingResume(0x20B140Eu))
                {
                    goto L_20B140E;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B13E0u, 6, true);
            Recomp.NoteBlock(ctx, 0x20B13ECu);
            // Events are handled only once the count reaches NextEvent, and only at this point in
            // this method.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x20B13ECu);
            }
            uint stackPointer = ctx.R13;
            // R2 goes to R13-16, R3 to -12, R4 to -8 and R14 to -4, the layout the exit reads back
            // at the same offsets.
            uint pushBase = stackPointer - 16u;
            Memory.Write32(pushBase, ctx.R2);
            Memory.Write32(pushBase + 4u, ctx.R3);
            Memory.Write32(pushBase + 8u, ctx.R4);
            Memory.Write32(pushBase + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            // R13 is lowered only after the stores, which all use pushBase taken from the old
            // value.
            ctx.R13 = stackPointer - 16u;
            ctx.R1 = 2u;
            // R2 points at the slot that held the saved R2, and that same slot is the word read
            // into R0 after the first call.
            ctx.R2 = ctx.R13;
            uint argSource = ctx.R0;
            uint argImmediate = 0u;
            // Adding zero leaves R0 unchanged, so the comparison and the xor test below always
            // yield false and only the first two assignments depend on the value.
            uint argResult = argSource + argImmediate;
            ctx.N = (int) argResult < 0;
            ctx.Z = argResult == 0u;
            ctx.C = argResult < argSource;
            ctx.V = (int) ((argSource ^ argResult) & (argImmediate ^ argResult)) < 0;
            // R4 carries the entry R0 until it is moved back into R0 before FUN_020A44D4.
            ctx.R4 = argResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A50C0u, true);
            // The value is the next resume label, 0x20B13F8, with bit 0 set; the later calls use
            // 0x20B13FF, 0x20B1403, 0x20B1407 and 0x20B140F the same way.
            ctx.R14 = 0x20B13F9u;
            Recomp.PushActiveCall(0x20B13F8u);
            Funcs.FUN_020A50C0(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if this point can't be resumed, the method returns at once and
            // skips the later calls and the frame restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B13F8u))
            {
                return;
            }
            L_20B13F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B13E0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2018244u, false);
            ctx.R14 = 0x20B13FFu;
            Recomp.PushActiveCall(0x20B13FEu);
            Funcs.FUN_02018244(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B13FEu))
            {
                return;
            }
            L_20B13FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B13E0u, 1, true) + CPUTiming.FetchCycles(0x20B1400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2016CF8u, true);
            ctx.R14 = 0x20B1403u;
            Recomp.PushActiveCall(0x20B1402u);
            Funcs.FUN_02016CF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B1402u))
            {
                return;
            }
            L_20B1402:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B1400u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2017C1Cu, false);
            ctx.R14 = 0x20B1407u;
            Recomp.PushActiveCall(0x20B1406u);
            Funcs.FUN_02017C1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B1406u))
            {
                return;
            }
            L_20B1406:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20B1400u, 4, true);
            // The result of FUN_02017C1C becomes R1, and R4 restores the entry R0.
            ctx.R1 = ctx.R0;
            uint savedSource = ctx.R4;
            uint savedImmediate = 0u;
            uint savedResult = savedSource + savedImmediate;
            ctx.N = (int) savedResult < 0;
            ctx.Z = savedResult == 0u;
            ctx.C = savedResult < savedSource;
            ctx.V = (int) ((savedSource ^ savedResult) & (savedImmediate ^ savedResult)) < 0;
            ctx.R0 = savedResult;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A44D4u, true);
            ctx.R14 = 0x20B140Fu;
            Recomp.PushActiveCall(0x20B140Eu);
            Funcs.FUN_020A44D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20B140Eu))
            {
                return;
            }
            L_20B140E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20B1400u, 2, true);
            // R0 is 1 on every normal exit, whatever the calls returned.
            uint resultValue = 1u;
            ctx.N = (int) resultValue < 0;
            ctx.Z = resultValue == 0u;
            ctx.R0 = resultValue;
            uint framePointer = ctx.R13;
            uint popBase = framePointer;
            ctx.R2 = Memory.Read32(popBase);
            ctx.R3 = Memory.Read32(popBase + 4u);
            ctx.R4 = Memory.Read32(popBase + 8u);
            uint poppedPc = Memory.Read32(popBase + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 4, false);
            // R13 rises by 16, back to its value on entry.
            ctx.R13 = framePointer + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedPc, (poppedPc & 1u) != 0u);
            if ((poppedPc & 0xFFFFFFFEu) != returnAddress)
            {
                // Unsigned subtraction makes this a range test for 0x20B13EE to 0x20B1411: a
                // target of 0x20B1400 gives 0x12 and throws, while a target below 0x20B13EE wraps
                // to a huge value and goes on to IndirectJump.
                if ((poppedPc & 0xFFFFFFFEu) - 0x20B13EEu < 0x24u)
                {
                    throw Recomp.JumpError("FUN_020B13EC", 0x20B1410u, poppedPc);
                }
                // R14 is saved before IndirectJump so TailJump gets its earlier value together
                // with the entry return address.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, poppedPc);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // The mask clears CPSR bit 5, which is then set again from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (poppedPc & 1u) << 5, 0xFF);
        }
    }
}
