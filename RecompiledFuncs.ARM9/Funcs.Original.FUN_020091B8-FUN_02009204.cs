/*
 * Two Thumb routines run as C# over a shared RecompContext, with registers, flags, memory and
 * cycle counts carried through it and static helpers. FUN_02009204 calls FUN_020091B8 with the
 * caller's R0, R1 = 0x020095A5 and R2 = 0, and stores the result at 0x02115CF8+36. It calls
 * FUN_020095B0 only when that result is 0, and returns the word reloaded from +36. FUN_020091B8
 * treats the word at 0x02115CF8+4 as a claim flag. If the flag is already nonzero it returns 1;
 * otherwise it sets the flag, fills the record and calls FUN_020095D4, returning 0 or, after
 * clearing the flag, 3. Every call records a resume address, and every return compares the popped
 * link register with the one seen on entry.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0, R1 and R2 and returns a status in R0: 1 if the flag at +4 was set, 0 if
        /// FUN_020095D4 returned nonzero, or 3 if it returned zero.
        /// </summary>
        public static void FUN_020091B8(RecompContext ctx)
        {
            NoteEntry(0x020091B8);
            // Bit 0 is masked off so a Thumb return address compares equal to the address popped
            // at each exit.
            var knownLr = ctx.R14 & ~1u;
            // Each resume label sits just after a call and matches the address given to
            // PushActiveCall and TryResumeAt, so a resumed run re-enters at the instruction after
            // that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020091C4)) goto l_0x020091C4;
                if (TakePendingResume(0x020091D0)) goto l_0x020091D0;
                if (TakePendingResume(0x020091D4)) goto l_0x020091D4;
                if (TakePendingResume(0x020091DC)) goto l_0x020091DC;
                if (TakePendingResume(0x020091EE)) goto l_0x020091EE;
                if (TakePendingResume(0x020091F6)) goto l_0x020091F6;
            }
            // Cycles are charged before the event check, and pending events are only serviced here
            // at entry, not between later blocks.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091A0, 4, true) + CPUTiming.FetchCycles(0x020091C0, 2, true);
            NoteBlock(ctx, 0x020091B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020091B8);
            {
                // Pushes R3–R7 and LR as six words below SP. For example, with R13 = 0x1000 the
                // writes go to 0xFE8 through 0xFFC and R13 ends at 0xFE8.
                uint ea_0 = ctx.R13;
                uint ea = ea_0 - 24;
                Memory.Write32(ea, (uint)(ctx.R3));
                Memory.Write32(ea + 4, (uint)(ctx.R4));
                Memory.Write32(ea + 8, (uint)(ctx.R5));
                Memory.Write32(ea + 12, (uint)(ctx.R6));
                Memory.Write32(ea + 16, (uint)(ctx.R7));
                Memory.Write32(ea + 20, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
                ctx.R13 = ea_0 - 24;
            }
            // The arguments are moved into R5–R7 because R0–R2 are overwritten by the calls, and
            // the values are stored into the record later.
            ctx.R5 = (uint)(ctx.R0);
            ctx.R6 = (uint)(ctx.R1);
            {
                // Adding 0 copies R2 into R7 and sets flags from it; C and V always come out
                // false.
                uint operand = ctx.R2;
                uint result = operand + 0u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < operand;
                ctx.V = (int)((operand ^ result) & (0u ^ result)) < 0;
                ctx.R7 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // The return address is 0x020091C4 with bit 0 set, marking a Thumb-state return.
            ctx.R14 = 0x020091C5;
            PushActiveCall(0x020091C4);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020091C4)) return;
            l_0x020091C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009200);
            // The base 0x02115CF8 is a literal read from 0x02009200, which is why a word read is
            // charged.
            ctx.R4 = 0x02115CF8;
            ctx.R1 = Loads.Word(ctx.R4 + 4u);
            {
                // Compare against 0. Z is set only when the flag word is zero, which sends control
                // to the claiming path.
                uint left = ctx.R1;
                uint diff = left - 0u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = left >= 0u;
                ctx.V = (int)((left ^ 0u) & (left ^ diff)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020091D4, true);
                goto l_0x020091D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091C0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020091D1;
            PushActiveCall(0x020091D0);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020091D0)) return;
            l_0x020091D0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020091C0, 2, true);
            // Flag already nonzero: the record is left untouched and 1 is returned.
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                // Pops the six words pushed on entry; the sixth becomes the return target instead
                // of going straight into a register.
                uint ea__1 = ctx.R13;
                uint ea__2 = ea__1;
                ctx.R3 = Memory.Read32(ea__2);
                ctx.R4 = Memory.Read32(ea__2 + 4);
                ctx.R5 = Memory.Read32(ea__2 + 8);
                ctx.R6 = Memory.Read32(ea__2 + 12);
                ctx.R7 = Memory.Read32(ea__2 + 16);
                uint nextLr = Memory.Read32(ea__2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea__2, 6, false);
                ctx.R13 = ea__1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0);
                {
                    uint t = nextLr & ~1u;
                    // A return address that differs from the entry LR is first matched against
                    // this method's own labels. Addresses inside the body that have no label raise
                    // an error. Anything else is handed to IndirectJump and TailJump.
                    if (t != knownLr)
                    {
                        switch (t)
                        {
                            case 0x020091D4: goto l_0x020091D4;
                            case 0x020091F6: goto l_0x020091F6;
                        }
                        // The unsigned test covers 0x020091BA up to 0x02009203. For t = 0x020091B0
                        // the subtraction wraps to a huge value, so the test fails and no error is
                        // thrown.
                        if (t - 0x020091BA < 74)
                            throw JumpError("FUN_020091B8", 0x020091D2, nextLr);
                        var lr = ctx.R14;
                        IndirectJump(ctx, nextLr);
                        TailJump(ctx, lr, knownLr);
                    }
                    // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((nextLr & 1u) << 5), 0xFF);
                    return;
                }
            }
            l_0x020091D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091C0, 4, true);
            ctx.R1 = 1u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            // The flag is set to 1 before the second call and before the record is filled.
            Memory.Write32(ctx.R4 + 4u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020091DD;
            PushActiveCall(0x020091DC);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020091DC)) return;
            l_0x020091DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091C0, 2, true) + CPUTiming.FetchCycles(0x020091E0, 7, true);
            ctx.R0 = 1u;
            // Record layout written here: +24 = 1, +28 = 0, +12 = original R0, +8 = original R1,
            // +20 = original R2.
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            Memory.Write32(ctx.R4 + 12u, ctx.R5);
            Memory.Write32(ctx.R4 + 8u, ctx.R6);
            Memory.Write32(ctx.R4 + 20u, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020095D4, true);
            ctx.R14 = 0x020091EF;
            PushActiveCall(0x020091EE);
            Funcs.FUN_020095D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020091EE)) return;
            l_0x020091EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020091E0, 2, true);
            {
                // Compares R0 from FUN_020095D4 with 0. N is not updated here, so it keeps the
                // value it had before.
                uint left = ctx.R0;
                uint diff = left - 0u;
                ctx.Z = diff == 0u;
                ctx.C = left >= 0u;
                ctx.V = (int)((left ^ 0u) & (left ^ diff)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020091F6, true);
                goto l_0x020091F6;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020091E0, 2, true);
            // FUN_020095D4 returned nonzero: the flag stays set and 0 is returned.
            ctx.R0 = 0u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                uint ea__1 = ctx.R13;
                uint ea__2 = ea__1;
                ctx.R3 = Memory.Read32(ea__2);
                ctx.R4 = Memory.Read32(ea__2 + 4);
                ctx.R5 = Memory.Read32(ea__2 + 8);
                ctx.R6 = Memory.Read32(ea__2 + 12);
                ctx.R7 = Memory.Read32(ea__2 + 16);
                uint nextLr = Memory.Read32(ea__2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea__2, 6, false);
                ctx.R13 = ea__1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0);
                {
                    uint t = nextLr & ~1u;
                    if (t != knownLr)
                    {
                        switch (t)
                        {
                            case 0x020091D4: goto l_0x020091D4;
                            case 0x020091F6: goto l_0x020091F6;
                        }
                        if (t - 0x020091BA < 74)
                            throw JumpError("FUN_020091B8", 0x020091F4, nextLr);
                        var lr = ctx.R14;
                        IndirectJump(ctx, nextLr);
                        TailJump(ctx, lr, knownLr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((nextLr & 1u) << 5), 0xFF);
                    return;
                }
            }
            l_0x020091F6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020091E0, 4, true);
            // FUN_020095D4 returned zero: the flag at +4 is cleared to 0 and 3 is returned.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            ctx.R0 = 3u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            {
                uint ea__1 = ctx.R13;
                uint ea__2 = ea__1;
                ctx.R3 = Memory.Read32(ea__2);
                ctx.R4 = Memory.Read32(ea__2 + 4);
                ctx.R5 = Memory.Read32(ea__2 + 8);
                ctx.R6 = Memory.Read32(ea__2 + 12);
                ctx.R7 = Memory.Read32(ea__2 + 16);
                uint nextLr = Memory.Read32(ea__2 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea__2, 6, false);
                ctx.R13 = ea__1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0);
                {
                    uint t = nextLr & ~1u;
                    if (t != knownLr)
                    {
                        switch (t)
                        {
                            case 0x020091D4: goto l_0x020091D4;
                            case 0x020091F6: goto l_0x020091F6;
                        }
                        if (t - 0x020091BA < 74)
                            throw JumpError("FUN_020091B8", 0x020091FC, nextLr);
                        var lr = ctx.R14;
                        IndirectJump(ctx, nextLr);
                        TailJump(ctx, lr, knownLr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((nextLr & 1u) << 5), 0xFF);
                    return;
                }
            }
        }

        /// <summary>
        /// Returns in R0 the word at 0x02115CF8+36 after the call sequence, with R0 passed through
        /// unchanged as FUN_020091B8's first argument.
        /// </summary>
        public static void FUN_02009204(RecompContext ctx)
        {
            NoteEntry(0x02009204);
            var knownLr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0200920E)) goto l_0x0200920E;
                if (TakePendingResume(0x0200921A)) goto l_0x0200921A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009200, 5, true);
            NoteBlock(ctx, 0x02009204);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02009204);
            {
                uint ea_0 = ctx.R13;
                uint ea = ea_0 - 8;
                Memory.Write32(ea, (uint)(ctx.R3));
                Memory.Write32(ea + 4, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
                ctx.R13 = ea_0 - 8;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009220);
            // The literal at 0x02009220 becomes R1, the second argument, which FUN_020091B8 stores
            // at +8 of the record.
            ctx.R1 = 0x020095A5;
            ctx.R2 = 0u;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020091B8, true);
            ctx.R14 = 0x0200920F;
            PushActiveCall(0x0200920E);
            Funcs.Original.FUN_020091B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200920E)) return;
            l_0x0200920E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009200, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009224);
            // 34692344 is 0x02115CF8, the same base FUN_020091B8 uses, so +36 lies in that record.
            ctx.R1 = 34692344u;
            {
                uint left = ctx.R0;
                uint diff = left - 0u;
                ctx.N = (int)diff < 0;
                ctx.Z = diff == 0u;
                ctx.C = left >= 0u;
                ctx.V = (int)((left ^ 0u) & (left ^ diff)) < 0;
            }
            // The result is stored before the branch, so +36 is written on both paths.
            Memory.Write32(ctx.R1 + 36u, ctx.R0);
            // A nonzero status (1 or 3) skips FUN_020095B0; only a status of 0 calls it.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200921A, true);
                goto l_0x0200921A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02009200, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020095B0, false);
            ctx.R14 = 0x0200921B;
            PushActiveCall(0x0200921A);
            Funcs.FUN_020095B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200921A)) return;
            l_0x0200921A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02009200, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02009224);
            ctx.R0 = 34692344u;
            // The return value is reloaded from +36 rather than kept in a register, so the caller
            // receives whatever +36 holds after the optional FUN_020095B0 call.
            ctx.R0 = Loads.Word(ctx.R0 + 36u);
            {
                uint ea__1 = ctx.R13;
                uint ea__2 = ea__1;
                ctx.R3 = Memory.Read32(ea__2);
                uint nextLr = Memory.Read32(ea__2 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea__2, 2, false);
                ctx.R13 = ea__1 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(nextLr, (nextLr & 1u) != 0);
                {
                    uint t = nextLr & ~1u;
                    if (t != knownLr)
                    {
                        if (t == 0x0200921A)
                            goto l_0x0200921A;
                        // Covers 0x02009206 up to 0x02009227, this method's body after its first
                        // instruction; 0x0200921A has already been handled above.
                        if (t - 0x02009206 < 34)
                            throw JumpError("FUN_02009204", 0x0200921E, nextLr);
                        var lr = ctx.R14;
                        IndirectJump(ctx, nextLr);
                        TailJump(ctx, lr, knownLr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((nextLr & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
