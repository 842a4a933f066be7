/*
 * Runs a guest routine that takes R0–R3 plus one stack argument. It calls FUN_0202060C with the
 * incoming registers and returns 2 if that gives zero. Otherwise it passes the halfword at offset
 * 4 of the returned pointer, the incoming R1–R3 and a zero stack word to FUN_02020D10, and returns
 * that result when it is nonzero. When it is zero, bit 0 of the incoming R1 selects FUN_02020EA8
 * or FUN_02020918, both fed the word at that pointer; a zero from FUN_02020EA8 returns 6.
 * Otherwise R0 is stored through a nonzero stack argument and 0 is returned, with every step
 * charging Scheduler.Cycles.
 */
namespace RecompiledFuncs.ARM9;

using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_02020c84
        /// </summary>
        /// <param name="ctx">The recompiler context</param>
        public static void FUN_02020C84(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02020C84);
            // _res is the caller's return address with the Thumb bit cleared; each exit compares
            // the popped return address with it to tell a plain return from a redirected one.
            uint _res = ctx.R14 & (~1u);
            // When a resume is pending, each TakePendingResume call tests one call-return label in
            // address order and jumps there, skipping the prologue, the push and the entry cycle
            // charges; if none matches, execution falls through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02020C90)) { goto L_02020C90; }
                if (Recomp.TakePendingResume(0x02020C98)) { goto L_02020C98; }
                if (Recomp.TakePendingResume(0x02020CA8)) { goto L_02020CA8; }
                if (Recomp.TakePendingResume(0x02020CBC)) { goto L_02020CBC; }
                if (Recomp.TakePendingResume(0x02020CC4)) { goto L_02020CC4; }
                if (Recomp.TakePendingResume(0x02020CC8)) { goto L_02020CC8; }
                if (Recomp.TakePendingResume(0x02020CD0)) { goto L_02020CD0; }
                if (Recomp.TakePendingResume(0x02020CD2)) { goto L_02020CD2; }
            }
            // Charges entry fetch cycles and runs scheduler events once Cycles reaches NextEvent,
            // before any guest register or memory is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C80, 6, true);
            Recomp.NoteBlock(ctx, 0x02020C84);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x02020C84); }
            // Pushes R3–R7 and R14 as six words below SP, with R3 at the lowest address, forming a
            // 24-byte frame; every exit pops this exact layout, and the SequentialSaving
            // subtraction discounts the sequential multi-word store.
            uint entrySp = (uint)(ctx.R13);
            uint pushBase = (uint)(entrySp - 24);
            Memory.Write32(pushBase, (uint)ctx.R3);
            Memory.Write32(pushBase + 4, (uint)ctx.R4);
            Memory.Write32(pushBase + 8, (uint)ctx.R5);
            Memory.Write32(pushBase + 12, (uint)ctx.R6);
            Memory.Write32(pushBase + 16, (uint)ctx.R7);
            Memory.Write32(pushBase + 20, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            ctx.R13 = (uint)(entrySp - 24);
            // Copies R1, R2 and R3 into R5, R6 and R7 so they survive the call; the add-with-zero
            // copy sets N and Z from R3, and because the addend is zero C and V always come out
            // false.
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R2;
            uint r3Value = (uint)(ctx.R3);
            uint r3Addend = 0;
            var r7Sum = r3Value + r3Addend;
            ctx.N = (int)r7Sum < 0;
            ctx.Z = r7Sum == 0;
            ctx.C = r7Sum < r3Value;
            ctx.V = (int)((r3Value ^ r7Sum) & (r3Addend ^ r7Sum)) < 0;
            ctx.R7 = r7Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202060C, true);
            // R14 gets the return label with bit 0 set as the Thumb marker; after the call, if the
            // runtime is unwinding and TryResumeAt refuses this label, the method returns at once.
            ctx.R14 = 0x02020C90 | 1u;
            Recomp.PushActiveCall(0x02020C90);
            Funcs.FUN_0202060C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020C90)) { return; }
            L_02020C90:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C80, 2, true);
            // R4 keeps the pointer returned in R0; a zero result takes the early exit with code 2,
            // otherwise control continues at L_02020C98. For example R0 = 0 sets Z, and the caller
            // sees R0 = 2.
            uint handleValue = (uint)(ctx.R0);
            uint handleAddend = 0;
            var handleSum = handleValue + handleAddend;
            ctx.Z = handleSum == 0;
            ctx.C = handleSum < handleValue;
            ctx.V = (int)((handleValue ^ handleSum) & (handleAddend ^ handleSum)) < 0;
            ctx.R4 = handleSum;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020C98, true);
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020C80, 2, true);
                uint code2 = 2;
                ctx.N = (int)code2 < 0;
                ctx.Z = code2 == 0;
                ctx.R0 = code2;
                // Early exit: reloads R3–R7 from frame offsets 0–16, takes the return address from
                // offset 20 and restores SP by 24.
                uint sp2 = (uint)(ctx.R13);
                uint frame2 = (uint)(sp2);
                ctx.R3 = Memory.Read32(frame2);
                ctx.R4 = Memory.Read32(frame2 + 4);
                ctx.R5 = Memory.Read32(frame2 + 8);
                ctx.R6 = Memory.Read32(frame2 + 12);
                ctx.R7 = Memory.Read32(frame2 + 16);
                uint ret2 = Memory.Read32(frame2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame2, 6, false);
                ctx.R13 = (uint)(sp2 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(ret2, (ret2 & 1u) != 0u);
                // If the popped address differs from _res, it is matched against this method's
                // labels. Any other address in the unsigned range 0x02020C86 to 0x02020CD3 throws
                // JumpError, and everything else goes through IndirectJump and then TailJump. For
                // example 0x02020C80 minus 0x02020C86 wraps to 0xFFFFFFFA, so it takes the
                // indirect path.
                if ((ret2 & (~1u)) != _res)
                {
                    uint target = ret2 & (~1u);
                    switch (target)
                    {
                        case 0x02020C98: goto L_02020C98;
                        case 0x02020CC4: goto L_02020CC4;
                        case 0x02020CC8: goto L_02020CC8;
                        case 0x02020CD0: goto L_02020CD0;
                        case 0x02020CD2: goto L_02020CD2;
                    }
                    if ((target - 0x02020C86) < 0x4E)
                    {
                        throw Recomp.JumpError("FUN_02020C84", 0x02020C96, ret2);
                    }
                    else
                    {
                        uint lr = ctx.R14;
                        Recomp.IndirectJump(ctx, ret2);
                        Recomp.TailJump(ctx, lr, _res);
                    }
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret2 & 0x00000001u) << 5, 0xFF);
                return;
            }
            L_02020C98:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020C80, 4, true) + CPUTiming.FetchCycles(0x02020CA0, 4, true);
            // Zeroes the frame slot that held the saved R3, so that slot serves as FUN_02020D10's
            // stack argument; the epilogue reloads R3 from this slot, so R3 on return comes from
            // it rather than from the caller.
            ctx.R0 = 0;
            Memory.Write32(ctx.R13, (uint)(ctx.R0));
            // Arguments for FUN_02020D10: R0 is the halfword at offset 4 of the pointer in R4, and
            // R1–R3 are the incoming R1–R3 kept in R5–R7.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R6;
            uint r7Value = (uint)(ctx.R7);
            uint r7Addend = 0;
            var r3Sum = r7Value + r7Addend;
            ctx.N = (int)r3Sum < 0;
            ctx.Z = r3Sum == 0;
            ctx.C = r3Sum < r7Value;
            ctx.V = (int)((r7Value ^ r3Sum) & (r7Addend ^ r3Sum)) < 0;
            ctx.R3 = r3Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020D10, true);
            ctx.R14 = 0x02020CA8 | 1u;
            Recomp.PushActiveCall(0x02020CA8);
            Funcs.FUN_02020D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020CA8)) { return; }
            L_02020CA8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CA0, 2, true);
            // A nonzero FUN_02020D10 result jumps straight to the shared epilogue at L_02020CD2
            // with R0 unchanged, so that value becomes this method's return code.
            uint lookupResult = (uint)(ctx.R0);
            uint lookupZero = 0;
            var lookupDiff = lookupResult - lookupZero;
            ctx.N = (int)lookupDiff < 0;
            ctx.Z = lookupDiff == 0;
            ctx.C = lookupResult >= lookupZero;
            ctx.V = (int)((lookupResult ^ lookupZero) & (lookupResult ^ lookupDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CD2, true);
                goto L_02020CD2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CA0, 4, true);
            // Tests bit 0 of the incoming R1 and loads the word at R4 into R0 for whichever call
            // follows; the branch uses only Z from the AND. With R1 = 3 the bit is set and
            // FUN_02020EA8 runs; with R1 = 2 control goes to FUN_02020918.
            ctx.R0 = 1;
            var flagBits = ctx.R0 & ctx.R5;
            ctx.N = (int)flagBits < 0;
            ctx.Z = flagBits == 0;
            ctx.R0 = Loads.Word(ctx.R4);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CC4, true);
                goto L_02020CC4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CA0, 4, true);
            // FUN_02020EA8 receives the loaded word in R0 and the incoming R2 and R3 in R1 and R2.
            // A nonzero result skips FUN_02020918 and reaches the output store at L_02020CC8,
            // while zero leads to the exit with code 6.
            ctx.R1 = ctx.R6;
            uint argValue = (uint)(ctx.R7);
            uint argAddend = 0;
            var r2Sum = argValue + argAddend;
            ctx.N = (int)r2Sum < 0;
            ctx.Z = r2Sum == 0;
            ctx.C = r2Sum < argValue;
            ctx.V = (int)((argValue ^ r2Sum) & (argAddend ^ r2Sum)) < 0;
            ctx.R2 = r2Sum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020EA8, true);
            ctx.R14 = 0x02020CBC | 1u;
            Recomp.PushActiveCall(0x02020CBC);
            Funcs.FUN_02020EA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020CBC)) { return; }
            L_02020CBC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CA0, 2, true);
            uint checkResult = (uint)(ctx.R0);
            uint checkZero = 0;
            var checkDiff = checkResult - checkZero;
            ctx.Z = checkDiff == 0;
            ctx.C = checkResult >= checkZero;
            ctx.V = (int)((checkResult ^ checkZero) & (checkResult ^ checkDiff)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CC8, true);
                goto L_02020CC8;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020CC0, 2, true);
            uint code6 = 6;
            ctx.N = (int)code6 < 0;
            ctx.Z = code6 == 0;
            ctx.R0 = code6;
            uint sp6 = (uint)(ctx.R13);
            uint frame6 = (uint)(sp6);
            ctx.R3 = Memory.Read32(frame6);
            ctx.R4 = Memory.Read32(frame6 + 4);
            ctx.R5 = Memory.Read32(frame6 + 8);
            ctx.R6 = Memory.Read32(frame6 + 12);
            ctx.R7 = Memory.Read32(frame6 + 16);
            uint ret6 = Memory.Read32(frame6 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame6, 6, false);
            ctx.R13 = (uint)(sp6 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(ret6, (ret6 & 1u) != 0u);
            // Same return dispatch as the code-2 exit, reporting 0x02020CC2 as the site.
            if ((ret6 & (~1u)) != _res)
            {
                uint target = ret6 & (~1u);
                switch (target)
                {
                    case 0x02020C98: goto L_02020C98;
                    case 0x02020CC4: goto L_02020CC4;
                    case 0x02020CC8: goto L_02020CC8;
                    case 0x02020CD0: goto L_02020CD0;
                    case 0x02020CD2: goto L_02020CD2;
                }
                if ((target - 0x02020C86) < 0x4E)
                {
                    throw Recomp.JumpError("FUN_02020C84", 0x02020CC2, ret6);
                }
                else
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret6);
                    Recomp.TailJump(ctx, lr, _res);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret6 & 0x00000001u) << 5, 0xFF);
            return;
            L_02020CC4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CC0, 2, true);
            // Reached when bit 0 of the incoming R1 is clear; R0 still holds the word loaded from
            // R4, and the R0 that FUN_02020918 returns is what the next block may store.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02020918, true);
            ctx.R14 = 0x02020CC8 | 1u;
            Recomp.PushActiveCall(0x02020CC8);
            Funcs.FUN_02020918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020CC8)) { return; }
            L_02020CC8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CC0, 3, true);
            // SP + 24 lies just above the 24-byte frame, at the entry SP, so this reads the
            // caller's first stack argument. A nonzero value is used as an address that receives
            // the current R0, and a zero value skips the store.
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            uint outPtr = (uint)(ctx.R1);
            uint outZero = 0;
            var outDiff = outPtr - outZero;
            ctx.Z = outDiff == 0;
            ctx.C = outPtr >= outZero;
            ctx.V = (int)((outPtr ^ outZero) & (outPtr ^ outDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02020CD0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CC0, 1, true);
                Memory.Write32(ctx.R1, (uint)(ctx.R0));
            }
            L_02020CD0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02020CC0, 1, true);
            // Success path: R0 becomes 0 with N and Z set as for a zero move, then control falls
            // into the shared epilogue.
            uint code0 = 0;
            ctx.N = (int)code0 < 0;
            ctx.Z = code0 == 0;
            ctx.R0 = code0;
            L_02020CD2:;
            // Shared epilogue, also entered directly with FUN_02020D10's nonzero result in R0; it
            // pops the frame exactly as the early exits do.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02020CC0, 1, true);
            uint sp0 = (uint)(ctx.R13);
            uint frame0 = (uint)(sp0);
            ctx.R3 = Memory.Read32(frame0);
            ctx.R4 = Memory.Read32(frame0 + 4);
            ctx.R5 = Memory.Read32(frame0 + 8);
            ctx.R6 = Memory.Read32(frame0 + 12);
            ctx.R7 = Memory.Read32(frame0 + 16);
            uint ret0 = Memory.Read32(frame0 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame0, 6, false);
            ctx.R13 = (uint)(sp0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(ret0, (ret0 & 1u) != 0u);
            // Return dispatch identical to the other exits, reporting 0x02020CD2.
            if ((ret0 & (~1u)) != _res)
            {
                uint target = ret0 & (~1u);
                switch (target)
                {
                    case 0x02020C98: goto L_02020C98;
                    case 0x02020CC4: goto L_02020CC4;
                    case 0x02020CC8: goto L_02020CC8;
                    case 0x02020CD0: goto L_02020CD0;
                    case 0x02020CD2: goto L_02020CD2;
                }
                if ((target - 0x02020C86) < 0x4E)
                {
                    throw Recomp.JumpError("FUN_02020C84", 0x02020CD2, ret0);
                }
                else
                {
                    uint lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ret0);
                    Recomp.TailJump(ctx, lr, _res);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | (ret0 & 0x00000001u) << 5, 0xFF);
        }
    }
}
