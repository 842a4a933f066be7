/*
 * Three ARM9 Thumb routines work on a RecompContext register set and emulated memory. One fills a
 * 14-byte record at R0 from R1, R2, R3 and two stack halfwords. One shifts a record of that
 * layout: its two words left by R1 and its three halfwords left by R2. One calls FUN_0202B398 with
 * R3 = 3 and a zero word at SP. Each adds scheduler cycles and runs events once Cycles reaches
 * NextEvent, then returns to R14 or to the popped link value.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202B620(RecompContext ctx)
        {
            NoteEntry(0x0202B620u);
            // start is the entry return address with its Thumb bit cleared; returning to it is a
            // plain return, and any other target is dispatched below.
            uint start = ctx.R14 & ~1u;

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B620u, 11, true); NoteBlock(ctx, 0x0202B620u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0202B620u);
            Write32(ctx.R0 + 0u, ctx.R1);
            Write32(ctx.R0 + 4u, ctx.R2);
            Write16(ctx.R0 + 8u, (ushort)ctx.R3);
            ctx.R2 = ctx.R13;
            ctx.R1 = 0u;
            // The stack words at SP and SP+4 are each read sign-extended, and only their low 16
            // bits are stored.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            ctx.R1 = 4u;
            // N and Z are taken from the constant 4, so both end clear; C and V keep their earlier
            // values.
            ctx.N = (ctx.R1 & 0x80000000u) != 0u;
            ctx.Z = ctx.R1 == 0u;
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Write16(ctx.R0 + 12u, (ushort)ctx.R1);

            uint switchRaw = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(switchRaw, (switchRaw & 1u) != 0u);
            if ((switchRaw & ~1u) != start)
            {
                // The unsigned subtraction makes this a range test: targets 0x0202B622 to
                // 0x0202B635 fall inside this routine and are refused, e.g. 0x0202B630 -
                // 0x0202B622 = 14 < 20. Lower addresses wrap to large values and go on to
                // IndirectJump.
                if ((switchRaw & ~1u) - 0x0202B622u < 20u)
                    throw JumpError(nameof(FUN_0202B620), 0x0202B634u, switchRaw);
                uint returnVal = ctx.R14;
                IndirectJump(ctx, switchRaw);
                TailJump(ctx, returnVal, start);
            }

            // CPSR bit 5 is the Thumb state bit, so it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_0202B638(RecompContext ctx)
        {
            NoteEntry(0x0202B638u);
            uint start = ctx.R14 & ~1u;

            NTRModern.ARM9.Scheduler.Cycles += 5 + CPUTiming.FetchCycles(0x0202B620u, 4, true) + CPUTiming.FetchCycles(0x0202B640u, 15, true); NoteBlock(ctx, 0x0202B638u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0202B638u);
            ctx.R3 = Loads.Word(ctx.R0);
            // Only the low byte of R1 is the shift count. C is rewritten by every shift, so what
            // remains is the last shift's carry.
            uint shifted = Shifter.LSL(ctx.R3, ctx.R1 & 0xFFu);
            ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R1 & 0xFFu, ctx.C);
            ctx.R3 = shifted;
            Write32(ctx.R0 + 0u, ctx.R3);
            ctx.R3 = Loads.Word(ctx.R0 + 4u);
            shifted = Shifter.LSL(ctx.R3, ctx.R1 & 0xFFu);
            ctx.C = Shifter.LSLCarry(ctx.R3, ctx.R1 & 0xFFu, ctx.C);
            ctx.R3 = shifted;
            Write32(ctx.R0 + 4u, ctx.R3);
            ctx.R1 = 8u;
            // Halfwords are loaded sign-extended, shifted as 32-bit values and truncated on store:
            // -2 (0xFFFE) shifted by 1 gives 0xFFFFFFFC, written as 0xFFFC.
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            shifted = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
            ctx.C = Shifter.LSLCarry(ctx.R1, ctx.R2 & 0xFFu, ctx.C);
            ctx.R1 = shifted;
            Write16(ctx.R0 + 8u, (ushort)ctx.R1);
            ctx.R1 = 10u;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            shifted = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
            ctx.C = Shifter.LSLCarry(ctx.R1, ctx.R2 & 0xFFu, ctx.C);
            ctx.R1 = shifted;
            Write16(ctx.R0 + 10u, (ushort)ctx.R1);
            ctx.R1 = 12u;
            ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            shifted = Shifter.LSL(ctx.R1, ctx.R2 & 0xFFu);
            // Only this last shift sets N and Z, and it uses the full 32-bit result rather than
            // the 16 bits stored.
            ctx.N = (shifted & 0x80000000u) != 0u;
            ctx.Z = shifted == 0u;
            ctx.C = Shifter.LSLCarry(ctx.R1, ctx.R2 & 0xFFu, ctx.C);
            ctx.R1 = shifted;
            Write16(ctx.R0 + 12u, (ushort)ctx.R1);

            uint switchRaw = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(switchRaw, (switchRaw & 1u) != 0u);
            if ((switchRaw & ~1u) != start)
            {
                if ((switchRaw & ~1u) - 0x0202B63Au < 36u)
                    throw JumpError(nameof(FUN_0202B638), 0x0202B65Cu, switchRaw);
                uint returnVal = ctx.R14;
                IndirectJump(ctx, switchRaw);
                TailJump(ctx, returnVal, start);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        public static void FUN_0202B660(RecompContext ctx)
        {
            NoteEntry(0x0202B660u);
            uint start = ctx.R14 & ~1u;

            // When execution resumes at 0x0202B66C, the push and the call are skipped and control
            // goes straight to the pop.
            if (!HasPendingResume || !TakePendingResume(0x0202B66Cu))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B660u, 6, true); NoteBlock(ctx, 0x0202B660u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0202B660u);

                uint sp = ctx.R13;
                uint sp8 = sp - 8u;
                // Pushes R3 and the return address. The R3 slot at the new SP is then overwritten
                // with 0, so the later pop loads that slot, not the saved R3, into R3.
                Write32(sp8 + 0u, ctx.R3);
                Write32(sp8 + 4u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp8, 2, true);
                ctx.R13 = sp - 8u;
                ctx.R3 = 0u;
                Write32(ctx.R13, ctx.R3);
                ctx.R3 = 3u;
                ctx.N = (ctx.R3 & 0x80000000u) != 0u;
                ctx.Z = ctx.R3 == 0u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B398u, true);
                // 0x0202B66D is 0x0202B66C with bit 0 set, marking a Thumb return to the pop
                // below.
                ctx.R14 = 0x0202B66Du;
                PushActiveCall(0x0202B66Cu);
                Funcs.FUN_0202B398(ctx);
                PopActiveCall();
                // If the call is unwinding and cannot resume here, the routine leaves at once
                // without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x0202B66Cu)) return;
            }

            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202B660u, 1, true);
            uint lr = ctx.R13;

            // Pops the two pushed words and releases the 8 bytes; the second word is the return
            // target.
            ctx.R3 = Read32(lr + 0u);
            uint lrLoad = Read32(lr + 4u);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(lr, 2, false);
            ctx.R13 = lr + 8u;

            uint returnTarget = lrLoad;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
            if ((returnTarget & ~1u) != start)
            {
                // This is the same range test, covering 0x0202B662 to 0x0202B66D.
                if ((returnTarget & ~1u) - 0x0202B662u < 12u)
                    throw JumpError(nameof(FUN_0202B660), 0x0202B66Cu, returnTarget);
                uint returnVal = ctx.R14;
                IndirectJump(ctx, returnTarget);
                TailJump(ctx, returnVal, start);
            }

            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnTarget & 1u) << 5), 0xFF);
        }
    }
}
