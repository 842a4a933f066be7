/*
 * Three routines run ARM9 Thumb code against a shared RecompContext. Each one advances
 * Scheduler.Cycles by the fetch, load and jump costs that CPUTiming reports, and services
 * scheduler events when it is entered. Each pushes the registers it uses plus R14 onto the
 * emulated stack, keeps its R0 argument in R4, and makes a fixed series of calls through Funcs.
 * Every call is wrapped in PushActiveCall/PopActiveCall, and the label after each call lets Recomp
 * re-enter the routine there, either from a pending resume or when an unwind stops at that site.
 * On exit the saved words are popped and the return address is checked against R14 from entry; a
 * mismatch goes to a label, a JumpError or an indirect jump.
 */
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Stores a constant as the first word at R0 and calls FUN_020CFC74 with the word at offset
        /// 4 of the pointer held at R0+8. It then calls FUN_020CF3B4 with the original R0 and
        /// returns that R0. R4 carries the argument across both calls, which is why R4 is pushed on
        /// entry and restored on exit.
        /// </summary>
        public static void FUN_020B8D7C(RecompContext ctx)
        {
            // NoteEntry runs before the resume check, so resumed entries are recorded too.
            Recomp.NoteEntry(0x020B8D7C);
            uint operand;
            uint addend;
            uint result;

            // This is R14 with bit 0 cleared, taken at entry, including resumed entries. The exit
            // path compares the popped return address against it to tell a plain return from any
            // other jump.
            uint returnNote = ctx.R14 & ~1u;
            // On a pending resume for one of the call sites, the prologue is skipped and execution
            // continues just after that call. The code after each label uses R4 and R13 as if the
            // earlier part had already run, so those registers must already hold those values.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B8D8C)) goto FUN_020B8D8C_label;
                if (Recomp.TakePendingResume(0x020B8D92)) goto FUN_020B8D92_label;
            }
            // Entry cost is the sum of two FetchCycles terms, 2 and 6 instructions from two base
            // addresses. It is charged before the event check, so an event that falls due at the
            // routine's start is handled here.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8D60, 2, true) + CPUTiming.FetchCycles(0x020B8D80, 6, true);
            Recomp.NoteBlock(ctx, 0x020B8D7C);
            // HandleEvents runs only once the counter has reached NextEvent. In this routine that
            // check happens only at this point.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B8D7C); }
            // The push stores R4 at SP-8 and R14 at SP-4, then lowers SP by 8. The exit reads the
            // same two words back from SP and SP+4.
            uint _s0 = ctx.R13;
            Memory.Write32(_s0 - 8, ctx.R4);
            Memory.Write32(_s0 - 4, ctx.R14);
            // The counter is lowered by the saving CPUTiming reports for two sequential word
            // stores starting at SP-8.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s0 - 8, 2, true);
            ctx.R13 = _s0 - 8;
            // This is a flag-setting copy of R0 into R4, done as an add of 0. N and Z follow the
            // value. Because nothing is added, result < operand is always false, and so is the V
            // expression, since operand ^ result is 0. For example, R0 = 0x80000000 gives N=1,
            // Z=0, C=0, V=0.
            operand = ctx.R0;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8D98);
            // The constant is charged as a word read at 0x020B8D98 and then written as the first
            // word at R4.
            ctx.R0 = 0x0210C1C4;
            Memory.Write32(ctx.R4, ctx.R0);
            // These are two dependent loads. The word at R4+8 is used as a pointer, and the word 4
            // bytes past it becomes R0 for FUN_020CFC74.
            ctx.R0 = Loads.Word(ctx.R4 + 0x8);
            ctx.R0 = Loads.Word(ctx.R0 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFC74, true);
            // The return address is the call site 0x020B8D8C with bit 0 set. PushActiveCall
            // records the same site without that bit.
            ctx.R14 = 0x020B8D8D;
            Recomp.PushActiveCall(0x020B8D8C);
            Funcs.FUN_020CFC74(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and TryResumeAt does not claim this site, the routine
            // returns at once without popping its frame. Otherwise execution falls through to the
            // label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8D8C)) { return; }
            // Resume point after FUN_020CFC74. It is reached by falling through or by the goto at
            // entry.
            FUN_020B8D8C_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8D80, 3, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            // R0 is reloaded from R4 because the call may have left a different value in R0. This
            // way FUN_020CF3B4 gets the original argument.
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8D93;
            Recomp.PushActiveCall(0x020B8D92);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8D92)) { return; }
            FUN_020B8D92_label:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B8D80, 2, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            // R0 is set to R4 once more, so the routine hands its own argument back to the caller.
            ctx.R0 = result;
            // The pop mirrors the push. R4 comes back from SP, the return address from SP+4, and
            // SP rises by 8 to its entry value.
            uint _s1 = ctx.R13;
            ctx.R4 = Memory.Read32(_s1);
            uint _t0 = Memory.Read32(_s1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s1, 2, false);
            ctx.R13 = _s1 + 8;
            // JumpCycles receives whether bit 0 of the popped address is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
            // After a plain call, the pushed R14 comes back unchanged and this block is skipped.
            // It only handles a stack slot that now holds some other address, or an entry R14 that
            // differs from it.
            if ((_t0 & ~1u) != returnNote)
            {
                // The unsigned subtraction makes this a single check for 0x020B8D7E <= target <
                // 0x020B8D9C. For example, 0x020B8D90 gives 0x12 and throws, while 0x020B8D70
                // wraps to 0xFFFFFFF2 and goes on to IndirectJump.
                if ((_t0 & ~1u) - 0x020B8D7E < 0x1e) { throw Recomp.JumpError("FUN_020B8D7C", 0x020B8D94, _t0); }
                uint _returnAddr = ctx.R14;
                // Any other target runs through IndirectJump. TailJump then receives R14 as read
                // before that jump, together with the entry return note.
                Recomp.IndirectJump(ctx, _t0);
                Recomp.TailJump(ctx, _returnAddr, returnNote);
            }
            // CPSR bit 5 (0x20, the Thumb bit) is set from bit 0 of the return address. For
            // example, an odd return address sets it and an even one clears it; other bits are
            // kept.
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_t0 & 1u) << 5, 255);
        }

        /// <summary>
        /// Uses the same frame and exit handling as FUN_020B8D7C. With its argument kept in R4, it
        /// calls FUN_020CF3B4 and then FUN_0205799C, passing the argument in R0 each time, and
        /// returns the argument in R0.
        /// </summary>
        public static void FUN_020B8D9C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B8D9C);
            uint operand;
            uint addend;
            uint result;

            uint returnNote = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B8DA4)) goto FUN_020B8DA4_label;
                if (Recomp.TakePendingResume(0x020B8DAA)) goto FUN_020B8DAA_label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8D80, 2, true) + CPUTiming.FetchCycles(0x020B8DA0, 2, true);
            Recomp.NoteBlock(ctx, 0x020B8D9C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B8D9C); }
            uint _s0 = ctx.R13;
            Memory.Write32(_s0 - 8, ctx.R4);
            Memory.Write32(_s0 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s0 - 8, 2, true);
            ctx.R13 = _s0 - 8;
            operand = ctx.R0;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R4 = result;
            // The flag-setting copy left R0 unchanged, so FUN_020CF3B4 receives the argument
            // directly.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
            ctx.R14 = 0x020B8DA5;
            Recomp.PushActiveCall(0x020B8DA4);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DA4)) { return; }
            FUN_020B8DA4_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DA0, 3, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            // R0 is restored from R4 because the first call's result may be sitting in R0.
            ctx.R0 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x020B8DAB;
            Recomp.PushActiveCall(0x020B8DAA);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DAA)) { return; }
            FUN_020B8DAA_label:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B8DA0, 2, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            // The argument is returned in R0, and whatever FUN_0205799C left in R0 is dropped.
            ctx.R0 = result;
            uint _s1 = ctx.R13;
            ctx.R4 = Memory.Read32(_s1);
            uint _t0 = Memory.Read32(_s1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s1, 2, false);
            ctx.R13 = _s1 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
            if ((_t0 & ~1u) != returnNote)
            {
                // Here the guarded range is 0x020B8D9E up to, but not including, 0x020B8DAE. For
                // example, 0x020B8DAA gives 0xC and throws, while 0x020B8DB0 gives 0x12 and is
                // passed to IndirectJump.
                if ((_t0 & ~1u) - 0x020B8D9E < 0x10) { throw Recomp.JumpError("FUN_020B8D9C", 0x020B8DAC, _t0); }
                uint _returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _t0);
                Recomp.TailJump(ctx, _returnAddr, returnNote);
            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_t0 & 1u) << 5, 255);
        }

        /// <summary>
        /// Runs four rounds on the value passed in R0. Each round reads a halfword at a fixed
        /// address and turns it into 0 or 1 in R5. It then calls FUN_020D0930 with the value and a
        /// constant in R1 (0x20, 0x21, 0x24, 0x25), then calls FUN_020D0354 with what that call
        /// left in R0 and the flag in R1. R4 keeps the value and R5 the flag across the calls.
        /// </summary>
        public static void FUN_020B8DB0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B8DB0);
            uint halfword;
            uint operand;
            uint addend;
            uint result;

            uint returnNote = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B8DC0)) goto FUN_020B8DC0_label;
                if (Recomp.TakePendingResume(0x020B8DC8)) goto FUN_020B8DC8_label;
                if (Recomp.TakePendingResume(0x020B8DCE)) goto FUN_020B8DCE_label;
                if (Recomp.TakePendingResume(0x020B8DDA)) goto FUN_020B8DDA_label;
                if (Recomp.TakePendingResume(0x020B8DE2)) goto FUN_020B8DE2_label;
                if (Recomp.TakePendingResume(0x020B8DE8)) goto FUN_020B8DE8_label;
                if (Recomp.TakePendingResume(0x020B8DF4)) goto FUN_020B8DF4_label;
                if (Recomp.TakePendingResume(0x020B8DFC)) goto FUN_020B8DFC_label;
                if (Recomp.TakePendingResume(0x020B8E02)) goto FUN_020B8E02_label;
                if (Recomp.TakePendingResume(0x020B8E0E)) goto FUN_020B8E0E_label;
                if (Recomp.TakePendingResume(0x020B8E16)) goto FUN_020B8E16_label;
                if (Recomp.TakePendingResume(0x020B8E1C)) goto FUN_020B8E1C_label;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DA0, 7, true);
            Recomp.NoteBlock(ctx, 0x020B8DB0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B8DB0); }
            // Four words are pushed, R3 at SP-16 through R14 at SP-4, and SP then drops by 16. R3
            // is not used in the body and is reloaded from its slot on exit.
            uint _s0 = ctx.R13;
            Memory.Write32(_s0 - 16, ctx.R3);
            Memory.Write32(_s0 - 12, ctx.R4);
            Memory.Write32(_s0 - 8, ctx.R5);
            Memory.Write32(_s0 - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s0 - 16, 4, true);
            ctx.R13 = _s0 - 16;
            // This copy sets no flags, unlike the flag-setting copies in the other two routines.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8E20);
            ctx.R0 = 0x0219F908;
            ctx.R5 = 1;
            // R5 is preset to 1 before the load, so the zero case only has to clear it. A halfword
            // of 0x0003 leaves R5 = 1; a halfword of 0 sets R5 = 0.
            ctx.R0 = Loads.Halfword(ctx.R0);
            halfword = ctx.R0;
            ctx.Z = halfword == 0;
            // A nonzero halfword is charged as a taken branch to the label. A zero halfword is
            // charged one fetch for the instruction that clears R5.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8DC0, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DA0, 1, true);
                ctx.R5 = 0;
            }
            // Besides fall-through, this label is reached from a pending resume and from the exit
            // switch when the popped address masks to 0x020B8DC0.
            FUN_020B8DC0_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DC0, 4, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            // Only C and V come from copying R4 into R0, and both are false. N and Z are then set
            // from the constant 0x20 moved into R1, so both are false as well.
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R0 = result;
            operand = 0x20;
            ctx.N = (int)operand < 0;
            ctx.Z = operand == 0;
            ctx.R1 = operand;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B8DC9;
            Recomp.PushActiveCall(0x020B8DC8);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DC8)) { return; }
            FUN_020B8DC8_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DC0, 3, true);
            operand = ctx.R5;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            // R0 is left as FUN_020D0930 returned it, so FUN_020D0354 receives that result with
            // the flag as its second argument. R5 is read after the first call, so the code relies
            // on that call leaving R5 unchanged.
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B8DCF;
            Recomp.PushActiveCall(0x020B8DCE);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DCE)) { return; }
            FUN_020B8DCE_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DC0, 5, true);
            // The second round repeats the pattern with another fixed halfword address and 0x21.
            // The third and fourth rounds use 0x24 and 0x25.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8E24);
            ctx.R0 = 0x0219F900;
            ctx.R5 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            halfword = ctx.R0;
            ctx.Z = halfword == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8DDA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DC0, 1, true);
                ctx.R5 = 0;
            }
            FUN_020B8DDA_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DC0, 3, true) + CPUTiming.FetchCycles(0x020B8DE0, 1, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R0 = result;
            operand = 0x21;
            ctx.N = (int)operand < 0;
            ctx.Z = operand == 0;
            ctx.R1 = operand;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B8DE3;
            Recomp.PushActiveCall(0x020B8DE2);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DE2)) { return; }
            FUN_020B8DE2_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DE0, 3, true);
            operand = ctx.R5;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B8DE9;
            Recomp.PushActiveCall(0x020B8DE8);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DE8)) { return; }
            FUN_020B8DE8_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DE0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8E28);
            ctx.R0 = 0x0219F8FC;
            ctx.R5 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            halfword = ctx.R0;
            ctx.Z = halfword == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8DF4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DE0, 1, true);
                ctx.R5 = 0;
            }
            FUN_020B8DF4_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DE0, 4, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R0 = result;
            operand = 0x24;
            ctx.N = (int)operand < 0;
            ctx.Z = operand == 0;
            ctx.R1 = operand;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B8DFD;
            Recomp.PushActiveCall(0x020B8DFC);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8DFC)) { return; }
            FUN_020B8DFC_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8DE0, 2, true) + CPUTiming.FetchCycles(0x020B8E00, 1, true);
            operand = ctx.R5;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B8E03;
            Recomp.PushActiveCall(0x020B8E02);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8E02)) { return; }
            FUN_020B8E02_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8E00, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B8E2C);
            ctx.R0 = 0x0219F904;
            ctx.R5 = 1;
            ctx.R0 = Loads.Halfword(ctx.R0);
            halfword = ctx.R0;
            ctx.Z = halfword == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B8E0E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8E00, 1, true);
                ctx.R5 = 0;
            }
            FUN_020B8E0E_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8E00, 4, true);
            operand = ctx.R4;
            addend = 0;
            result = operand + addend;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R0 = result;
            operand = 0x25;
            ctx.N = (int)operand < 0;
            ctx.Z = operand == 0;
            ctx.R1 = operand;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0930, true);
            ctx.R14 = 0x020B8E17;
            Recomp.PushActiveCall(0x020B8E16);
            Funcs.FUN_020D0930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8E16)) { return; }
            FUN_020B8E16_label:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B8E00, 3, true);
            operand = ctx.R5;
            addend = 0;
            result = operand + addend;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < operand;
            ctx.V = ((int)((operand ^ result) & (addend ^ result)) < 0);
            ctx.R1 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0354, true);
            ctx.R14 = 0x020B8E1D;
            Recomp.PushActiveCall(0x020B8E1C);
            Funcs.FUN_020D0354(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B8E1C)) { return; }
            FUN_020B8E1C_label:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B8E00, 1, true);
            // R3, R4 and R5 are restored from SP through SP+8, and the return address is read from
            // SP+12. R0 is not touched after the last call, so the caller receives FUN_020D0354's
            // final result.
            uint _s1 = ctx.R13;
            ctx.R3 = Memory.Read32(_s1);
            ctx.R4 = Memory.Read32(_s1 + 4);
            ctx.R5 = Memory.Read32(_s1 + 8);
            uint _t0 = Memory.Read32(_s1 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_s1, 4, false);
            ctx.R13 = _s1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_t0, (_t0 & 1u) != 0);
            if ((_t0 & ~1u) != returnNote)
            {
                // A popped address that masks to one of the four round-start labels continues
                // inside this routine instead of leaving. For example, 0x020B8DDB masks to
                // 0x020B8DDA and re-runs rounds two to four, then pops again from the now higher
                // SP.
                switch (_t0 & ~1u) {
                    case 0x020B8DC0:
                        goto FUN_020B8DC0_label;
                    case 0x020B8DDA:
                        goto FUN_020B8DDA_label;
                    case 0x020B8DF4:
                        goto FUN_020B8DF4_label;
                    case 0x020B8E0E:
                        goto FUN_020B8E0E_label;
                }
                // Other targets from 0x020B8DB2 to 0x020B8E2F raise JumpError, because 0x020B8DB2
                // + 0x7E = 0x020B8E30. So 0x020B8E20 (difference 0x6E) throws, while 0x020B8E30 is
                // passed to IndirectJump.
                if ((_t0 & ~1u) - 0x020B8DB2 < 0x7e) { throw Recomp.JumpError("FUN_020B8DB0", 0x020B8E1C, _t0); }
                uint _returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, _t0);
                Recomp.TailJump(ctx, _returnAddr, returnNote);
            }
            ctx.WriteCPSR(ctx.CPSR & ~32u | (_t0 & 1u) << 5, 255);
        }
    }
}
