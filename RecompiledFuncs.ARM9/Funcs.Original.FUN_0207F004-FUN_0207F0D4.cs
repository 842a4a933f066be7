/*
 * Three translated ARM routines that work on a fixed block at 0x021A47F0, reading its words at
 * offsets 0x54 and 0x38 and passing them to helpers or using them to index a table. Guest state
 * lives in the RecompContext and in Memory. Each routine adds CPU cycles to the Scheduler and runs
 * pending events once the count reaches NextEvent. Every outgoing call is wrapped in
 * PushActiveCall/PopActiveCall; after it, an unwind either resumes at the label that follows the
 * call or returns at once, and a pending resume on entry jumps straight to one of those labels. On
 * exit each routine checks where control goes next: it returns to its caller, jumps back to one of
 * its own labels, or hands off through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Toggles a 16-bit flag in a table entry chosen by the block's words at 0x54 and 0x38. It
        /// then passes either R0 (the flag was zero) or R1 (the flag was nonzero) on entry to
        /// FUN_0205CEA8, calls FUN_0207E534 with those two block words, and stores 0xC8 at block
        /// offset 0x50.
        /// </summary>
        public static void FUN_0207F004(RecompContext ctx)
        {
            Recomp.NoteEntry(34074628);
            // The caller's return address with the Thumb bit cleared; the exit code compares the
            // popped address against it to decide whether this is a plain return.
            uint returnAddress = ctx.R14 & ~1u;
            // A resume target matches one of the labels after a call or a branch, so a resumed run
            // skips the prologue; it then relies on registers and the stack that were saved before
            // the unwind.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34074652)) goto L_0207F01C;
                if (Recomp.TakePendingResume(34074686)) goto L_0207F03E;
                if (Recomp.TakePendingResume(34074692)) goto L_0207F044;
                if (Recomp.TakePendingResume(34074696)) goto L_0207F048;
                if (Recomp.TakePendingResume(34074706)) goto L_0207F052;
            }
            // Cycles are charged before the event check, so events due within this block run
            // before any guest memory is touched.
            Scheduler.Cycles += CPUTiming.FetchCycles(34074624, 12, true);
            Recomp.NoteBlock(ctx, 34074628);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34074628);
            // Pushes R3–R7 and LR as six words below SP; the epilogue pops them from the same
            // offsets in the same order.
            uint sp = ctx.R13;
            uint spStore = sp - 0x18;
            Memory.Write32(spStore, ctx.R3);
            Memory.Write32(spStore + 0x4, ctx.R4);
            Memory.Write32(spStore + 0x8, ctx.R5);
            Memory.Write32(spStore + 0xC, ctx.R6);
            Memory.Write32(spStore + 0x10, ctx.R7);
            Memory.Write32(spStore + 0x14, ctx.R14);
            // The stored words are consecutive, so the cost charged for the six single writes is
            // reduced by the sequential-access saving.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spStore, 6, true);
            ctx.R13 = sp - 0x18;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074712);
            // R7 keeps the block base across the first call, and R5/R4 keep the first two
            // arguments for the flag test further down.
            ctx.R7 = 0x021A47F0;
            ctx.R4 = ctx.R1;
            ctx.R2 = Loads.Word(ctx.R7 + 0x54);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074716);
            ctx.R1 = 0x256;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074720);
            ctx.R6 = 0x021A1B8C;
            // Computes the table entry for the index at block+0x54 as 0x021A1B8C + index*0x256;
            // for example, index 2 gives 0x021A1B8C + 0x4AC = 0x021A2038, and that entry is passed
            // in R1 with R0 = 13.
            uint _34074712 = ctx.R2 * ctx.R1;
            ctx.R1 = _34074712;
            ctx.R5 = ctx.R0;
            ctx.R0 = 13;
            uint _34074716val1 = ctx.R6;
            uint _34074716val2 = ctx.R1;
            uint _34074716 = _34074716val1 + _34074716val2;
            // Flags from this add are computed in full, but FUN_02025A28 is entered right away,
            // and no code here reads them.
            ctx.N = _34074716 >> 31 != 0;
            ctx.Z = _34074716 == 0;
            ctx.C = _34074716 < _34074716val1;
            ctx.V = ((_34074716val1 ^ _34074716) & (_34074716val2 ^ _34074716)) >> 31 != 0;
            ctx.R1 = _34074716;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708584, true);
            // LR holds the resume address with bit 0 set, so a return through it restores Thumb
            // state.
            ctx.R14 = 34074653;
            Recomp.PushActiveCall(34074652);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            // During an unwind this call site either takes over at L_0207F01C, when TryResumeAt
            // accepts it, or leaves at once without running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074652)) return;
            L_0207F01C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074624, 2, true) + CPUTiming.FetchCycles(34074656, 10, true);
            // The index is re-read from block+0x54 because the call may have changed it, and the
            // entry address is rebuilt from it.
            ctx.R1 = Loads.Word(ctx.R7 + 0x54);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074716);
            ctx.R0 = 0x256;
            ctx.R3 = Loads.Word(ctx.R7 + 0x38);
            uint _34074716b = ctx.R1 * ctx.R0;
            ctx.R0 = _34074716b;
            ctx.R2 = ctx.R6 + ctx.R0;
            ctx.R0 = 20;
            ctx.R1 = ctx.R3;
            // Places the halfword at offset 0xD2 of the entry, then steps 20 bytes per unit of
            // block+0x38; index 1 and slot 3 give 0x021A1B8C + 0x256 + 0xD2 + 0x3C = 0x021A1EF0.
            ctx.R2 += 0xD2;
            uint _34074716v1 = ctx.R0;
            uint _34074716v2 = ctx.R1;
            uint _34074716c = _34074716v1 * _34074716v2;
            ctx.R1 = _34074716c;
            ctx.R0 = Loads.Halfword(ctx.R2 + ctx.R1);
            uint _34074716d = ctx.R0;
            ctx.Z = _34074716d == 0;
            // A nonzero flag is cleared and the second argument (R4) is passed on; a zero flag is
            // set to 1 and the first argument (R5) is passed. Both paths call FUN_0205CEA8 with R0
            // = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074686, true);
                goto L_0207F03E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074656, 5, true);
            ctx.R0 = 1;
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = 0;
            uint _34071388val1 = ctx.R5;
            uint _34071388val2 = 0u;
            // Adding zero sets N and Z from R5 while C and V always come out false, which only
            // copies R5 into R1 with flags.
            uint _34071388 = _34071388val1 + _34071388val2;
            ctx.N = _34071388 >> 31 != 0;
            ctx.Z = _34071388 == 0;
            ctx.C = _34071388 < _34071388val1;
            ctx.V = ((_34071388val1 ^ _34071388) & (_34071388val2 ^ _34071388)) >> 31 != 0;
            ctx.R1 = _34071388;
            Scheduler.Cycles += CPUTiming.JumpCycles(34074692, true);
            goto L_0207F044;
            L_0207F03E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074656, 1, true) + CPUTiming.FetchCycles(34074688, 2, true);
            ctx.R0 = 0;
            // R2 and R1 still address the same halfword that was just tested, so the write clears
            // the very flag that was read.
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            uint _34071392val1 = ctx.R4;
            uint _34071392val2 = 0u;
            uint _34071392 = _34071392val1 + _34071392val2;
            ctx.N = _34071392 >> 31 != 0;
            ctx.Z = _34071392 == 0;
            ctx.C = _34071392 < _34071392val1;
            ctx.V = ((_34071392val1 ^ _34071392) & (_34071392val2 ^ _34071392)) >> 31 != 0;
            ctx.R1 = _34071392;
            L_0207F044:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074688, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            // Both flag paths meet here with R0 = 0 and R1 set to the chosen argument.
            ctx.R14 = 34074697;
            Recomp.PushActiveCall(34074696);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074696)) return;
            L_0207F048:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074688, 5, true) + CPUTiming.ReadWordCycles(34074712);
            // R4 is reused for the block base here; its earlier value is not needed again, and the
            // epilogue restores the caller's R4.
            ctx.R4 = 0x021A47F0;
            ctx.R0 = Loads.Word(ctx.R4 + 0x54);
            ctx.R1 = Loads.Word(ctx.R4 + 0x38);
            Scheduler.Cycles += CPUTiming.JumpCycles(34071860, true);
            ctx.R14 = 34074707;
            Recomp.PushActiveCall(34074706);
            Funcs.FUN_0207E534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074706)) return;
            L_0207F052:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34074688, 3, true);
            // 0xC8 is written to block+0x50 only after all three calls return normally; an unwind
            // return above skips this store.
            uint _34074706 = 0xC8;
            ctx.N = _34074706 >> 31 != 0;
            ctx.Z = _34074706 == 0;
            ctx.R0 = _34074706;
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            // Pops the six words saved by the prologue; the sixth becomes the branch target
            // instead of a register.
            uint _34074708 = ctx.R13;
            uint _34074708x = _34074708;
            ctx.R3 = Memory.Read32(_34074708x);
            ctx.R4 = Memory.Read32(_34074708x + 0x4);
            ctx.R5 = Memory.Read32(_34074708x + 0x8);
            ctx.R6 = Memory.Read32(_34074708x + 0xC);
            ctx.R7 = Memory.Read32(_34074708x + 0x10);
            uint _34074712a = Memory.Read32(_34074708x + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_34074708x, 6, false);
            ctx.R13 = _34074708 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(_34074712a, (_34074712a & 1) != 0);
            // A popped address that equals the caller's return address is a normal return and goes
            // straight to the CPSR update.
            if ((_34074712a & ~1u) != returnAddress)
            {
                // Only the targets that match labels inside this routine are handled directly;
                // every other target goes to the range check below.
                switch (_34074712a & ~1u)
                {
                    case 34074686: goto L_0207F03E;
                    case 34074692: goto L_0207F044;
                }
                // A target that falls inside this routine's own span but is not one of the labels
                // above cannot be entered, so it is reported as a jump error.
                if ((_34074712a & ~1u) - 0x207F006 < 0x5E) throw Recomp.JumpError("FUN_0207F004", 34074710, _34074712a);
                uint returnAddress2 = ctx.R14;
                // R14 is read before IndirectJump so that TailJump gets the value from before the
                // jump together with the original return address.
                Recomp.IndirectJump(ctx, _34074712a); Recomp.TailJump(ctx, returnAddress2, returnAddress);
            }
            // CPSR bit 5 is the Thumb flag, and it is rebuilt from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_34074712a & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Calls FUN_0207E4C8 with the block words at 0x54 and 0x38, maps a result of 0x83 to 0xB6,
        /// and passes that value to FUN_02064568. Results 0, 1 and 2 from that call choose which of
        /// the three entry arguments goes to FUN_0205CEA8; any other result goes straight to
        /// storing 0xC8 at block+0x50 and returning.
        /// </summary>
        public static void FUN_0207F064(RecompContext ctx)
        {
            Recomp.NoteEntry(34074724);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Eleven resume targets cover the labels after each of the four calls and after
                // each branch, so an unwind can re-enter at any of them.
                if (Recomp.TakePendingResume(34074742)) goto L_0207F076;
                if (Recomp.TakePendingResume(34074748)) goto L_0207F07C;
                if (Recomp.TakePendingResume(34074752)) goto L_0207F080;
                if (Recomp.TakePendingResume(34074766)) goto L_0207F08E;
                if (Recomp.TakePendingResume(34074776)) goto L_0207F098;
                if (Recomp.TakePendingResume(34074788)) goto L_0207F0A4;
                if (Recomp.TakePendingResume(34074798)) goto L_0207F0AE;
                if (Recomp.TakePendingResume(34074800)) goto L_0207F0B0;
                if (Recomp.TakePendingResume(34074810)) goto L_0207F0BA;
                if (Recomp.TakePendingResume(34074814)) goto L_0207F0BE;
                if (Recomp.TakePendingResume(34074818)) goto L_0207F0C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074720, 9, true);
            Recomp.NoteBlock(ctx, 34074724);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34074724);
            // Pushes R4–R6 and LR; the epilogue pops four words from the same offsets.
            uint sp = ctx.R13;
            uint spStore = sp - 0x10;
            Memory.Write32(spStore, ctx.R4);
            Memory.Write32(spStore + 0x4, ctx.R5);
            Memory.Write32(spStore + 0x8, ctx.R6);
            Memory.Write32(spStore + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(spStore, 4, true);
            ctx.R13 = sp - 0x10;
            // The three entry arguments are kept in R5 (R0), R4 (R1) and R6 (R2), because the
            // calls overwrite R0–R2.
            ctx.R4 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074828);
            ctx.R1 = 0x021A47F0;
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 0x54);
            ctx.R1 = Loads.Word(ctx.R1 + 0x38);
            uint _34074832val1 = ctx.R2;
            uint _34074832val2 = 0u;
            uint _34074832 = _34074832val1 + _34074832val2;
            ctx.N = _34074832 >> 31 != 0;
            ctx.Z = _34074832 == 0;
            ctx.C = _34074832 < _34074832val1;
            ctx.V = ((_34074832val1 ^ _34074832) & (_34074832val2 ^ _34074832)) >> 31 != 0;
            ctx.R6 = _34074832;
            Scheduler.Cycles += CPUTiming.JumpCycles(34071752, true);
            ctx.R14 = 34074743;
            Recomp.PushActiveCall(34074742);
            Funcs.FUN_0207E4C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074742)) return;
            L_0207F076:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074720, 2, true);
            // Only equality with 0x83 matters here; any other result goes to FUN_02064568
            // unchanged.
            uint _34074836val1 = ctx.R0;
            uint _34074836val2 = 0x83;
            uint _34074836 = _34074836val1 - _34074836val2;
            ctx.N = _34074836 >> 31 != 0;
            ctx.Z = _34074836 == 0;
            ctx.C = _34074836val1 >= _34074836val2;
            ctx.V = ((_34074836val1 ^ _34074836val2) & (_34074836val1 ^ _34074836)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074748, true);
                goto L_0207F07C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074720, 1, true);
            uint _34074840 = 0xB6;
            ctx.N = _34074840 >> 31 != 0;
            ctx.Z = _34074840 == 0;
            ctx.R0 = _34074840;
            L_0207F07C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074720, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33965416, true);
            ctx.R14 = 34074753;
            Recomp.PushActiveCall(34074752);
            Funcs.FUN_02064568(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074752)) return;
            L_0207F080:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true);
            // Result 0 goes to L_0207F08E, 1 to L_0207F098 and 2 to L_0207F0B0. Each test compares
            // the original R0, so, for example, 3 fails all three tests and falls to the common
            // exit.
            uint _34074844 = ctx.R0;
            ctx.Z = _34074844 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074766, true);
                goto L_0207F08E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true);
            uint _34074848val1 = ctx.R0;
            uint _34074848val2 = 1u;
            uint _34074848 = _34074848val1 - _34074848val2;
            ctx.Z = _34074848 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074776, true);
                goto L_0207F098;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true);
            uint _34074852val1 = ctx.R0;
            uint _34074852val2 = 2u;
            uint _34074852 = _34074852val1 - _34074852val2;
            ctx.Z = _34074852 == 0;
            ctx.C = _34074852val1 >= _34074852val2;
            ctx.V = ((_34074852val1 ^ _34074852val2) & (_34074852val1 ^ _34074852)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074800, true);
                goto L_0207F0B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34074818, true);
            goto L_0207F0C2;
            L_0207F08E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true);
            // Result 0: a zero first argument skips the call entirely. Otherwise FUN_0205CEA8 gets
            // R0 = 0 and R1 = the first argument.
            uint _34074864val1 = ctx.R5;
            uint _34074864val2 = 0u;
            uint _34074864 = _34074864val1 - _34074864val2;
            ctx.Z = _34074864 == 0;
            ctx.C = _34074864val1 >= _34074864val2;
            ctx.V = ((_34074864val1 ^ _34074864val2) & (_34074864val1 ^ _34074864)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074818, true);
                goto L_0207F0C2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 3, true);
            ctx.R0 = 0;
            uint _34074872val1 = ctx.R5;
            uint _34074872val2 = 0u;
            uint _34074872 = _34074872val1 + _34074872val2;
            ctx.N = _34074872 >> 31 != 0;
            ctx.Z = _34074872 == 0;
            ctx.C = _34074872 < _34074872val1;
            ctx.V = ((_34074872val1 ^ _34074872) & (_34074872val2 ^ _34074872)) >> 31 != 0;
            ctx.R1 = _34074872;
            Scheduler.Cycles += CPUTiming.JumpCycles(34074814, true);
            goto L_0207F0BE;
            L_0207F098:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true);
            // Result 1: a nonzero second argument goes to FUN_0205CEA8 with R0 = 0. The
            // FUN_0207E534 call at L_0207F0A4 runs whether or not the argument was zero.
            uint _34074884val1 = ctx.R4;
            uint _34074884val2 = 0u;
            uint _34074884 = _34074884val1 - _34074884val2;
            ctx.N = _34074884 >> 31 != 0;
            ctx.Z = _34074884 == 0;
            ctx.C = _34074884val1 >= _34074884val2;
            ctx.V = ((_34074884val1 ^ _34074884val2) & (_34074884val1 ^ _34074884)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074788, true);
                goto L_0207F0A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074752, 2, true) + CPUTiming.FetchCycles(34074784, 2, true);
            ctx.R0 = 0;
            uint _34074892val1 = ctx.R4;
            uint _34074892val2 = 0u;
            uint _34074892 = _34074892val1 + _34074892val2;
            ctx.N = _34074892 >> 31 != 0;
            ctx.Z = _34074892 == 0;
            ctx.C = _34074892 < _34074892val1;
            ctx.V = ((_34074892val1 ^ _34074892) & (_34074892val2 ^ _34074892)) >> 31 != 0;
            ctx.R1 = _34074892;
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34074789;
            Recomp.PushActiveCall(34074788);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074788)) return;
            // Reloads both block words, because FUN_0205CEA8 may have clobbered R0 and R1. After
            // FUN_0207E534 the path joins the common exit.
            L_0207F0A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 5, true) + CPUTiming.ReadWordCycles(34074828);
            ctx.R1 = 0x021A47F0;
            ctx.R0 = Loads.Word(ctx.R1 + 0x54);
            ctx.R1 = Loads.Word(ctx.R1 + 0x38);
            Scheduler.Cycles += CPUTiming.JumpCycles(34071860, true);
            ctx.R14 = 34074799;
            Recomp.PushActiveCall(34074798);
            Funcs.FUN_0207E534(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074798)) return;
            L_0207F0AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34074818, true);
            goto L_0207F0C2;
            L_0207F0B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 2, true);
            // Result 2: a nonzero third argument is passed as R1. A zero one is replaced by the
            // constant 0x10D, so FUN_0205CEA8 is always called on this path.
            uint _34074916val1 = ctx.R6;
            uint _34074916val2 = 0u;
            uint _34074916 = _34074916val1 - _34074916val2;
            ctx.Z = _34074916 == 0;
            ctx.C = _34074916val1 >= _34074916val2;
            ctx.V = ((_34074916val1 ^ _34074916val2) & (_34074916val1 ^ _34074916)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34074810, true);
                goto L_0207F0BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 3, true);
            uint _34074920 = 0u;
            ctx.N = _34074920 >> 31 != 0;
            ctx.Z = _34074920 == 0;
            ctx.R0 = _34074920;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074832);
            ctx.R1 = 0x10D;
            Scheduler.Cycles += CPUTiming.JumpCycles(34074814, true);
            goto L_0207F0BE;
            L_0207F0BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 2, true);
            ctx.R0 = 0;
            uint _34074937val1 = ctx.R6;
            uint _34074937val2 = 0u;
            uint _34074937 = _34074937val1 + _34074937val2;
            ctx.N = _34074937 >> 31 != 0;
            ctx.Z = _34074937 == 0;
            ctx.C = _34074937 < _34074937val1;
            ctx.V = ((_34074937val1 ^ _34074937) & (_34074937val2 ^ _34074937)) >> 31 != 0;
            ctx.R1 = _34074937;
            L_0207F0BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34074784, 1, true) + CPUTiming.FetchCycles(34074816, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33935016, true);
            ctx.R14 = 34074819;
            Recomp.PushActiveCall(34074818);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34074818)) return;
            // Every path ends here, whether by branch, by fall-through or after FUN_0205CEA8, so
            // 0xC8 reaches block+0x50 on every normal return.
            L_0207F0C2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34074816, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074828);
            ctx.R0 = 0x021A47F0;
            uint _34075132 = 0xC8;
            ctx.N = _34075132 >> 31 != 0;
            ctx.Z = _34075132 == 0;
            ctx.R1 = _34075132;
            Memory.Write32(ctx.R0 + 0x50, ctx.R1);
            // Pops R4–R6 and the saved LR; the LR word decides where execution continues.
            uint _34074824 = ctx.R13;
            uint _34074824x = _34074824;
            ctx.R4 = Memory.Read32(_34074824x);
            ctx.R5 = Memory.Read32(_34074824x + 0x4);
            ctx.R6 = Memory.Read32(_34074824x + 0x8);
            uint _34074828a = Memory.Read32(_34074824x + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_34074824x, 4, false);
            ctx.R13 = _34074824 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(_34074828a, (_34074828a & 1) != 0);
            // The common case, a return to the caller, skips the dispatch and only updates the
            // Thumb flag.
            if ((_34074828a & ~1u) == returnAddress) goto L_0207F0D8;
            uint _34075159 = _34074828a & ~1u;
            // Binary search over the eight in-routine labels that the popped address can match; a
            // target with no match falls to the range check.
            if (_34075159 <= 34074788)
            {
                if (_34075159 <= 34074766)
                {
                    switch (_34075159)
                    {
                        case 34074748: goto L_0207F07C;
                        case 34074766: goto L_0207F08E;
                    }
                }
                else
                {
                    switch (_34075159)
                    {
                        case 34074776: goto L_0207F098;
                        case 34074788: goto L_0207F0A4;
                    }
                }
            }
            else if (_34075159 <= 34074810)
            {
                switch (_34075159)
                {
                    case 34074800: goto L_0207F0B0;
                    case 34074810: goto L_0207F0BA;
                }
            }
            else
            {
                switch (_34075159)
                {
                    case 34074814: goto L_0207F0BE;
                    case 34074818: goto L_0207F0C2;
                }
            }
            // A target inside this routine's range that matched no label is an error. Anything
            // outside the range is treated as a jump into other code.
            if (_34075159 - 0x207F066 < 0x6E) throw Recomp.JumpError("FUN_0207F064", 34074824, _34074828a);
            uint returnAddress3 = ctx.R14;
            Recomp.IndirectJump(ctx, _34074828a); Recomp.TailJump(ctx, returnAddress3, returnAddress);
            L_0207F0D8:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_34074828a & 1) << 5, 0xFF);
        }
        /// <summary>
        /// Clears the bytes at 0x021A9B04 and 0x021A9B03, then branches through R3 to 0x0205EF0D
        /// without saving registers or pushing a return address.
        /// </summary>
        public static void FUN_0207F0D4(RecompContext ctx)
        {
            Recomp.NoteEntry(34074836);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34074816, 6, true) + CPUTiming.FetchCycles(34074848, 1, true);
            Recomp.NoteBlock(ctx, 34074836);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34074836);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074852);
            // R1 is zero for both byte stores, and the flags are set from that zero.
            ctx.R0 = 0x021A9B04;
            uint _34074860 = 0u;
            ctx.N = _34074860 >> 31 != 0;
            ctx.Z = _34074860 == 0;
            ctx.R1 = _34074860;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074856);
            ctx.R0 = 0x021A9B03;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34074860);
            // Bit 0 of the target is set, so the branch enters code at 0x0205EF0C in Thumb state,
            // and the cycle cost is charged for a Thumb jump.
            ctx.R3 = 0x0205EF0D;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            uint _34074868 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_34074868, (_34074868 & 1) != 0);
            // The branch target is fixed, so this test holds unless the caller's return address is
            // that same location.
            if ((_34074868 & ~1u) != returnAddress)
            {
                // A target inside this routine's own short span would be an unhandled internal
                // jump. The fixed target lies outside it, so control passes to IndirectJump and
                // then TailJump.
                if ((_34074868 & ~1u) - 0x207F0D6 < 0x1A) throw Recomp.JumpError("FUN_0207F0D4", 34074848, _34074868);
                uint returnAddress2 = ctx.R14;
                Recomp.IndirectJump(ctx, _34074868); Recomp.TailJump(ctx, returnAddress2, returnAddress);
            }
            // On this path the Thumb bit is taken from R14, which the branch left unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
        }
    }
}
