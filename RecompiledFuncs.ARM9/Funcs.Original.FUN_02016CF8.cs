/*
 * Rounds an IEEE 754 double toward negative infinity by clearing the fraction bits below its
 * binary point, working on emulated ARM9 Thumb state held in RecompContext. The double arrives
 * with its low word in R0 and its high word in R1. The code takes the unbiased exponent from the
 * high word and splits into cases: below 0, 0 to 19 (fraction bits reach into the high word), 20
 * to 51 (fraction bits only in the low word), and above 51, where the input comes back unchanged
 * except for one exponent value handed to FUN_020171D4. In the inexact cases it first calls
 * FUN_020171D4 and then FUN_02017E34, and only changes bits when the flags left by the second call
 * allow it. Every path charges cycles to Scheduler.Cycles, each call site can be resumed through
 * the pending-resume table at entry, and every exit checks the popped return address against the
 * entry LR.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the double in R0 (low word) and R1 (high word) and returns the result in the same
        /// two registers. Both prologue pushes build one 40-byte frame: [sp+0..20] hold R3, R4 to
        /// R7 and LR, and [sp+24] and [sp+28] hold the incoming low and high words, which later
        /// blocks reload by offset.
        /// </summary>
        public static void FUN_02016CF8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02016CF8);
            // The entry return address with its Thumb bit cleared. Each epilogue compares the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint lrThumb = ctx.R14 & 0xFFFFFFFEu;
            // When the runtime is resuming an unwound call chain, control jumps straight to the
            // label after the matching call site or branch target and skips the prologue, so the
            // stack frame and registers must already match that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02016D1E)) goto _02016D1E;
                if (Recomp.TakePendingResume(0x02016D28)) goto _02016D28;
                if (Recomp.TakePendingResume(0x02016D34)) goto _02016D34;
                if (Recomp.TakePendingResume(0x02016D42)) goto _02016D42;
                if (Recomp.TakePendingResume(0x02016D5C)) goto _02016D5C;
                if (Recomp.TakePendingResume(0x02016D68)) goto _02016D68;
                if (Recomp.TakePendingResume(0x02016D70)) goto _02016D70;
                if (Recomp.TakePendingResume(0x02016D7E)) goto _02016D7E;
                if (Recomp.TakePendingResume(0x02016D84)) goto _02016D84;
                if (Recomp.TakePendingResume(0x02016D9C)) goto _02016D9C;
                if (Recomp.TakePendingResume(0x02016DA4)) goto _02016DA4;
                if (Recomp.TakePendingResume(0x02016DB0)) goto _02016DB0;
                if (Recomp.TakePendingResume(0x02016DD0)) goto _02016DD0;
                if (Recomp.TakePendingResume(0x02016DDC)) goto _02016DDC;
                if (Recomp.TakePendingResume(0x02016DE4)) goto _02016DE4;
                if (Recomp.TakePendingResume(0x02016DF0)) goto _02016DF0;
                if (Recomp.TakePendingResume(0x02016E00)) goto _02016E00;
                if (Recomp.TakePendingResume(0x02016E02)) goto _02016E02;
                if (Recomp.TakePendingResume(0x02016E04)) goto _02016E04;
            }
            // Charges the instruction fetches of the entry block before any work is done.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016CE0, 4, true) + CPUTiming.FetchCycles(0x02016D00, 7, true);
            Recomp.NoteBlock(ctx, 0x02016CF8);
            // Pending scheduler events are serviced only here at entry, not inside the later
            // blocks.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02016CF8);
            }
            // The first push stores R0 to R3 in four words just below sp. This places the incoming
            // double at [sp+24] and [sp+28] once the second push has run.
            uint _02016CF8top = ctx.R13;
            uint _02016CF8addr = _02016CF8top - 16;
            Memory.Write32(
                _02016CF8addr, ctx.R0
            );
            Memory.Write32(
                _02016CF8addr + 4, ctx.R1
            );
            Memory.Write32(
                _02016CF8addr + 8, ctx.R2
            );
            Memory.Write32(
                _02016CF8addr + 12, ctx.R3
            );
            // The four stores hit consecutive words, so the cycle cost CPUTiming.SequentialSaving
            // reports for that run is taken back.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_02016CF8addr, 4, true);
            ctx.R13 = _02016CF8top - 16;
            // The second push saves R3 to R7 and LR in six words. The epilogues later read five of
            // them back with one load and fetch the return address separately.
            uint _02016CFAtop = ctx.R13;
            uint _02016CFAaddr = _02016CFAtop - 24;
            Memory.Write32(
                _02016CFAaddr, ctx.R3
            );
            Memory.Write32(
                _02016CFAaddr + 4, ctx.R4
            );
            Memory.Write32(
                _02016CFAaddr + 8, ctx.R5
            );
            Memory.Write32(
                _02016CFAaddr + 12, ctx.R6
            );
            Memory.Write32(
                _02016CFAaddr + 16, ctx.R7
            );
            Memory.Write32(
                _02016CFAaddr + 20, ctx.R14
            );
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_02016CFAaddr, 6, true);
            ctx.R13 = _02016CFAtop - 24;
            // R4 holds the high word (sign, exponent and top 20 fraction bits) for the rest of the
            // function, and R5 holds the low word.
            ctx.R4 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E14);
            ctx.R0 = 0x7FFu;
            // Extracts the 11-bit exponent field and subtracts the bias 0x3FF (0x7FF shifted right
            // once). For example, a high word of 0x40240000 gives 0x402 after the shift and mask,
            // so R6 = 0x402 - 0x3FF = 3.
            ctx.R1 = (uint)((int)ctx.R4 >> 20);
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R0 = ctx.R0 >> 1;
            ctx.R6 = ctx.R1 - ctx.R0;
            ctx.R5 = Loads.Word(ctx.R13 + 24);
            {
                uint subtraho = ctx.R6;
                uint subtrahi = 20;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // N equal to V after subtracting 20 means the signed exponent is at least 20, so every
            // fraction bit lies in the low word and the D84 block handles it.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016D84, true);
                goto _02016D84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D00, 2, true);
            {
                uint subtraho = ctx.R6;
                uint subtrahi = 0;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.Z = subtract == 0;
                ctx.C = subtraho >= subtrahi;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // A signed exponent from 0 to 19 goes to D42. Only a negative exponent, meaning a
            // magnitude below one, falls through here.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016D42, true);
                goto _02016D42;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D00, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E18);
            // Exponent below zero: FUN_020171D4 receives the fixed pair 0x8800759C/0x7E37E43C in
            // R0:R1 and the input double, reloaded from the frame, in R2:R3.
            ctx.R0 = 0x8800759Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E1C);
            ctx.R1 = 0x7E37E43Cu;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4, false);
            // The return address is the resume label with bit 0 set to mark Thumb state, for
            // example 0x02016D1E | 1 = 0x02016D1F.
            ctx.R14 = 0x02016D1F;
            Recomp.PushActiveCall(0x02016D1E);
            Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            // When an unwind is in progress and this call site is not the resume point, the
            // function returns at once. The label below is where a later resume re-enters.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016D1E)) return;
            _02016D1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D00, 1, true) + CPUTiming.FetchCycles(0x02016D20, 4, true);
            // The second operand pair for FUN_02017E34 is all zero. The flag-setting move also
            // leaves R6 at 0, and the code below reuses it as the zero result words.
            ctx.R2 = 0;
            ctx.R3 = 0;
            {
                uint value = 0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R6 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E34, false);
            ctx.R14 = 0x02016D29;
            Recomp.PushActiveCall(0x02016D28);
            Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016D28)) return;
            _02016D28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D20, 1, true);
            // Bits are changed only when FUN_02017E34 leaves C set and Z clear. Otherwise the
            // unchanged input words in R4 and R5 are written back and returned, which relies on R4
            // to R7 surviving the two calls.
            if (ctx.C == false || ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
                goto _02016E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D20, 2, true);
            {
                uint subtraho = ctx.R4;
                uint subtrahi = 0;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // Compares the high word with 0: a set sign bit (N != V) goes to D34, and a
            // non-negative input falls through.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016D34, true);
                goto _02016D34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D20, 3, true);
            // A non-negative input below one in magnitude becomes two zero words, because R6 was
            // set to 0 above.
            ctx.R5 = ctx.R6;
            ctx.R4 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
            goto _02016E04;
            _02016D34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D20, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E20);
            // Masks off the sign bit and ORs in the low word. A zero result means every bit except
            // the sign is clear, and that input is returned unchanged.
            ctx.R0 = 0x7FFFFFFFu;
            ctx.R0 = ctx.R0 & ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
                goto _02016E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D20, 2, true) + CPUTiming.FetchCycles(0x02016D40, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E24);
            // Any other negative input below one in magnitude becomes high word 0xBFF00000 with a
            // zero low word.
            ctx.R4 = 0xBFF00000u;
            ctx.R5 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
            goto _02016E04;
            _02016D42:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02016D40, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E28);
            // Exponent 0 to 19: R7 becomes 0xFFFFF arithmetically shifted right by the exponent,
            // the mask of high-word fraction bits below the binary point. For example, exponent 3
            // gives 0x1FFFF.
            ctx.R0 = 0xFFFFFu;
            {
                uint addendo = ctx.R0;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.C = addend < addendo;
                ctx.R7 = addend;
            }
            ctx.R7 = Shifter.ASR(ctx.R7, ctx.R6 & 0xFFu);
            {
                uint addendo = ctx.R4;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.C = addend < addendo;
                ctx.V = (int)((addendo ^ addend) & (addendi ^ addend)) < 0;
                ctx.R0 = addend;
            }
            // Combines the high-word fraction bits with the whole low word. Zero means no bits lie
            // below the binary point, and the reload below returns the input unchanged.
            ctx.R0 = ctx.R0 & ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016D5C, true);
                goto _02016D5C;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016D40, 6, true);
            // Reloads the untouched input into R0:R1 as the return value before the epilogue.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            {
                // Epilogue: pops R3 to R7 from [sp+0..16], then reads the saved LR slot into R3
                // and steps over it and the 16-byte argument area, so sp ends 40 bytes higher.
                uint top = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(top);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(top + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 5, false);
                ctx.R13 = top + 20;
            }
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4;
            ctx.R13 = ctx.R13 + 16;
            uint addr;
            {
                addr = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                // A return address other than the entry LR is handled as a jump. Addresses inside
                // this function must match one of its labels.
                if ((addr & 0xFFFFFFFEu) != lrThumb)
                {
                    switch (addr & 0xFFFFFFFEu)
                    {
                        case 0x02016D34: goto _02016D34;
                        case 0x02016D42: goto _02016D42;
                        case 0x02016D5C: goto _02016D5C;
                        case 0x02016D7E: goto _02016D7E;
                        case 0x02016D84: goto _02016D84;
                        case 0x02016DA4: goto _02016DA4;
                        case 0x02016DB0: goto _02016DB0;
                        case 0x02016DD0: goto _02016DD0;
                        case 0x02016DF0: goto _02016DF0;
                        case 0x02016E00: goto _02016E00;
                        case 0x02016E02: goto _02016E02;
                        case 0x02016E04: goto _02016E04;
                    }
                    // Targets from 0x02016CFA up to 0x02016E2B lie inside this function. If such a
                    // target matches no label, the code throws, naming the return instruction's
                    // address.
                    if ((addr & 0xFFFFFFFEu) - 0x02016CFAu < 0x132u) throw Recomp.JumpError("FUN_02016CF8", 0x02016D5A, addr);
                    uint retLr = ctx.R14;
                    // Any other target runs through IndirectJump, then TailJump receives the LR
                    // value held before that jump and the entry return address.
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, retLr, lrThumb);
                }
            }
            // Bit 5 of the CPSR (the Thumb state bit) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((addr & 1u) << 5), 255);
            return;
            _02016D5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D40, 2, true) + CPUTiming.FetchCycles(0x02016D60, 4, true);
            // Same two calls as the exponent-below-zero path, made only when the value has
            // fraction bits, so the bit changes below depend on the flags left by FUN_02017E34.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E18);
            ctx.R0 = 0x8800759Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E1C);
            ctx.R1 = 0x7E37E43Cu;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4, false);
            ctx.R14 = 0x02016D69;
            Recomp.PushActiveCall(0x02016D68);
            Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016D68)) return;
            _02016D68:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D60, 4, true);
            ctx.R2 = 0;
            {
                uint value = 0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R3 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E34, false);
            ctx.R14 = 0x02016D71;
            Recomp.PushActiveCall(0x02016D70);
            Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016D70)) return;
            _02016D70:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D60, 1, true);
            if (ctx.C == false || ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
                goto _02016E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D60, 2, true);
            {
                uint subtraho = ctx.R4;
                uint subtrahi = 0;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // Non-negative values skip the increment and only have their fraction bits cleared at
            // D7E.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016D7E, true);
                goto _02016D7E;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02016D60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E28);
            // For negative values, (0xFFFFF + 1) shifted right by the exponent is one unit at the
            // lowest integer bit of the high word. For example, exponent 3 gives 0x20000, which is
            // added before clearing and rounds the magnitude up.
            ctx.R0 = 0xFFFFFu;
            {
                uint addendo = ctx.R0;
                uint addendi = 1;
                uint addend = addendo + addendi;
                ctx.C = addend < addendo;
                ctx.R0 = addend;
            }
            ctx.R0 = Shifter.ASR(ctx.R0, ctx.R6 & 0xFFu);
            ctx.R4 = ctx.R4 + ctx.R0;
            _02016D7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D60, 1, true) + CPUTiming.FetchCycles(0x02016D80, 2, true);
            // Clears the high-word fraction bits held in the R7 mask. The low word lies wholly
            // below the binary point here, so it becomes 0.
            ctx.R4 = ctx.R4 & ~ctx.R7;
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
            goto _02016E04;
            _02016D84:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D80, 2, true);
            {
                uint subtraho = ctx.R6;
                uint subtrahi = 51;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.Z = subtract == 0;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // Zero or N != V after subtracting 51 means the exponent is at most 51, and DB0
            // handles it. Larger exponents have no fraction bits left.
            if (ctx.Z == true || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016DB0, true);
                goto _02016DB0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D80, 4, true);
            // R0 = 1 << 10 = 0x400, the exponent left once the top field value 0x7FF has its bias
            // removed. Any other exponent above 51 goes to DA4 and returns unchanged.
            ctx.R0 = 1;
            ctx.R0 = ctx.R0 << 10;
            {
                uint subtraho = ctx.R6;
                uint subtrahi = ctx.R0;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.Z = subtract == 0;
                ctx.C = subtraho >= subtrahi;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016DA4, true);
                goto _02016DA4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016D80, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            // Exponent 0x400: the input is passed to FUN_020171D4 as both operand pairs. The
            // epilogue after the call does not reload R0:R1, so whatever the callee leaves there
            // is returned.
            ctx.R2 = ctx.R0;
            {
                uint addendo = ctx.R1;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.N = (int)addend < 0;
                ctx.Z = addend == 0;
                ctx.C = addend < addendo;
                ctx.V = (int)((addendo ^ addend) & (addendi ^ addend)) < 0;
                ctx.R3 = addend;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4, false);
            ctx.R14 = 0x02016D9D;
            Recomp.PushActiveCall(0x02016D9C);
            Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016D9C)) return;
            _02016D9C:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016D80, 2, true) + CPUTiming.FetchCycles(0x02016DA0, 2, true);
            {
                uint top = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(top);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(top + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 5, false);
                ctx.R13 = top + 20;
            }
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4;
            ctx.R13 = ctx.R13 + 16;
            {
                addr = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                if ((addr & 0xFFFFFFFEu) != lrThumb)
                {
                    switch (addr & 0xFFFFFFFEu)
                    {
                        case 0x02016D34: goto _02016D34;
                        case 0x02016D42: goto _02016D42;
                        case 0x02016D5C: goto _02016D5C;
                        case 0x02016D7E: goto _02016D7E;
                        case 0x02016D84: goto _02016D84;
                        case 0x02016DA4: goto _02016DA4;
                        case 0x02016DB0: goto _02016DB0;
                        case 0x02016DD0: goto _02016DD0;
                        case 0x02016DF0: goto _02016DF0;
                        case 0x02016E00: goto _02016E00;
                        case 0x02016E02: goto _02016E02;
                        case 0x02016E04: goto _02016E04;
                    }
                    if ((addr & 0xFFFFFFFEu) - 0x02016CFAu < 0x132u) throw Recomp.JumpError("FUN_02016CF8", 0x02016DA2, addr);
                    uint retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, retLr, lrThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((addr & 1u) << 5), 255);
            return;
            _02016DA4:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016DA0, 6, true);
            // Exponent above 51 but not 0x400: every bit is already at or above the binary point,
            // so the input is reloaded and returned unchanged.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            {
                uint top = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(top);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(top + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 5, false);
                ctx.R13 = top + 20;
            }
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4;
            ctx.R13 = ctx.R13 + 16;
            {
                addr = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                if ((addr & 0xFFFFFFFEu) != lrThumb)
                {
                    switch (addr & 0xFFFFFFFEu)
                    {
                        case 0x02016D34: goto _02016D34;
                        case 0x02016D42: goto _02016D42;
                        case 0x02016D5C: goto _02016D5C;
                        case 0x02016D7E: goto _02016D7E;
                        case 0x02016D84: goto _02016D84;
                        case 0x02016DA4: goto _02016DA4;
                        case 0x02016DB0: goto _02016DB0;
                        case 0x02016DD0: goto _02016DD0;
                        case 0x02016DF0: goto _02016DF0;
                        case 0x02016E00: goto _02016E00;
                        case 0x02016E02: goto _02016E02;
                        case 0x02016E04: goto _02016E04;
                    }
                    if ((addr & 0xFFFFFFFEu) - 0x02016CFAu < 0x132u) throw Recomp.JumpError("FUN_02016CF8", 0x02016DAE, addr);
                    uint retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, retLr, lrThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((addr & 1u) << 5), 255);
            return;
            _02016DB0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02016DA0, 8, true) + CPUTiming.FetchCycles(0x02016DC0, 2, true);
            // Exponent 20 to 51: R7 = 0xFFFFFFFF logically shifted right by (exponent - 20), the
            // mask of low-word fraction bits. For example, exponent 30 gives 0x003FFFFF, and
            // exponent 20 gives all 32 bits.
            ctx.R1 = 0;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 20;
            {
                uint addendo = ctx.R1;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.C = addend < addendo;
                ctx.R7 = addend;
            }
            ctx.R7 = Shifter.LSR(ctx.R7, ctx.R0 & 0xFFu);
            {
                uint addendo = ctx.R5;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.C = addend < addendo;
                ctx.V = (int)((addendo ^ addend) & (addendi ^ addend)) < 0;
                ctx.R0 = addend;
            }
            // Saves the original low word in the frame's first slot (the saved R3 slot) so the
            // carry test at DF0 can compare against it. The R3 the epilogue pops from that slot is
            // overwritten straight away by the return address.
            Memory.Write32(ctx.R13, ctx.R5);
            {
                uint result = ctx.R0 & ctx.R7;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
            }
            // No low-word fraction bits set means the input is already whole and is returned
            // unchanged.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016DD0, true);
                goto _02016DD0;
            }
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016DC0, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            {
                uint top = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(top);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(top + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 5, false);
                ctx.R13 = top + 20;
            }
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4;
            ctx.R13 = ctx.R13 + 16;
            {
                addr = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                if ((addr & 0xFFFFFFFEu) != lrThumb)
                {
                    switch (addr & 0xFFFFFFFEu)
                    {
                        case 0x02016D34: goto _02016D34;
                        case 0x02016D42: goto _02016D42;
                        case 0x02016D5C: goto _02016D5C;
                        case 0x02016D7E: goto _02016D7E;
                        case 0x02016D84: goto _02016D84;
                        case 0x02016DA4: goto _02016DA4;
                        case 0x02016DB0: goto _02016DB0;
                        case 0x02016DD0: goto _02016DD0;
                        case 0x02016DF0: goto _02016DF0;
                        case 0x02016E00: goto _02016E00;
                        case 0x02016E02: goto _02016E02;
                        case 0x02016E04: goto _02016E04;
                    }
                    if ((addr & 0xFFFFFFFEu) - 0x02016CFAu < 0x132u) throw Recomp.JumpError("FUN_02016CF8", 0x02016DCE, addr);
                    uint retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, retLr, lrThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((addr & 1u) << 5), 255);
            return;
            _02016DD0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DC0, 6, true);
            // Same call pair as the other inexact paths. The rounding below only runs when the
            // flags from FUN_02017E34 allow it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E18);
            ctx.R0 = 0x8800759Cu;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02016E1C);
            ctx.R1 = 0x7E37E43Cu;
            ctx.R2 = Loads.Word(ctx.R13 + 24);
            ctx.R3 = Loads.Word(ctx.R13 + 28);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020171D4, false);
            ctx.R14 = 0x02016DDD;
            Recomp.PushActiveCall(0x02016DDC);
            Funcs.FUN_020171D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016DDC)) return;
            _02016DDC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DC0, 2, true) + CPUTiming.FetchCycles(0x02016DE0, 2, true);
            ctx.R2 = 0;
            {
                uint value = 0;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R3 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02017E34, false);
            ctx.R14 = 0x02016DE5;
            Recomp.PushActiveCall(0x02016DE4);
            Funcs.FUN_02017E34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02016DE4)) return;
            _02016DE4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DE0, 1, true);
            if (ctx.C == false || ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E04, true);
                goto _02016E04;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DE0, 2, true);
            {
                uint subtraho = ctx.R4;
                uint subtrahi = 0;
                uint subtract = subtraho - subtrahi;
                ctx.N = (int)subtract < 0;
                ctx.V = (int)((subtraho ^ subtrahi) & (subtraho ^ subtract)) < 0;
            }
            // Non-negative values go straight to E02, where only the low-word fraction bits are
            // cleared.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E02, true);
                goto _02016E02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DE0, 2, true);
            // At exponent 20 the lowest integer bit is bit 0 of the high word, so the unit is
            // added to R4 directly at E00.
            ctx.Z = ctx.R6 - 20 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016DF0, true);
                goto _02016DF0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016DE0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E00, true);
            goto _02016E00;
            _02016DF0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02016DE0, 8, true);
            // The unit at the lowest integer bit of the low word is 1 << (52 - exponent). For
            // example, exponent 30 gives 1 << 22 = 0x400000, which is added to the low word.
            ctx.R0 = 52;
            ctx.R1 = 1;
            {
                uint subtraho = ctx.R0;
                uint subtrahi = ctx.R6;
                uint subtract = subtraho - subtrahi;
                ctx.C = subtraho >= subtrahi;
                ctx.R0 = subtract;
            }
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R0 & 0xFFu);
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R5 = ctx.R5 + ctx.R1;
            // An unsigned sum at least the saved original low word means no wrap, so the high word
            // stays as it is. For example, 0xFFC00000 + 0x400000 wraps to 0, which is below the
            // original, so the code falls into E00 to carry one into the high word.
            ctx.C = ctx.R5 >= ctx.R0;
            if (ctx.C == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02016E02, true);
                goto _02016E02;
            }
            _02016E00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016E00, 1, true);
            // Carries one into the high word, either from a wrapped low-word add or from the
            // exponent-20 case.
            ctx.R4 = ctx.R4 + 1;
            _02016E02:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02016E00, 1, true);
            // Clears the low-word fraction bits selected by R7, which leaves only the integer part
            // there.
            ctx.R5 = ctx.R5 & ~ctx.R7;
            _02016E04:
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x02016E00, 8, true);
            // Common exit for every changed or flag-rejected result: the final words go back into
            // the argument slots and are returned with the low word in R0 and the high word in R1.
            Memory.Write32(ctx.R13 + 28, ctx.R4);
            Memory.Write32(ctx.R13 + 24, ctx.R5);
            ctx.R0 = ctx.R5;
            {
                uint addendo = ctx.R4;
                uint addendi = 0;
                uint addend = addendo + addendi;
                ctx.N = (int)addend < 0;
                ctx.Z = addend == 0;
                ctx.C = addend < addendo;
                ctx.V = (int)((addendo ^ addend) & (addendi ^ addend)) < 0;
                ctx.R1 = addend;
            }
            {
                uint top = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(top);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(top + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(top + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(top + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(top + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(top, 5, false);
                ctx.R13 = top + 20;
            }
            ctx.R3 = NTRModern.ARM9.Memory.Read32(ctx.R13);
            ctx.R13 = ctx.R13 + 4;
            ctx.R13 = ctx.R13 + 16;
            {
                addr = ctx.R3;
                // The return-address dispatch is the same as in the other epilogues. Only the
                // reported instruction address in the JumpError differs.
                Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                if ((addr & 0xFFFFFFFEu) != lrThumb)
                {
                    switch (addr & 0xFFFFFFFEu)
                    {
                        case 0x02016D34: goto _02016D34;
                        case 0x02016D42: goto _02016D42;
                        case 0x02016D5C: goto _02016D5C;
                        case 0x02016D7E: goto _02016D7E;
                        case 0x02016D84: goto _02016D84;
                        case 0x02016DA4: goto _02016DA4;
                        case 0x02016DB0: goto _02016DB0;
                        case 0x02016DD0: goto _02016DD0;
                        case 0x02016DF0: goto _02016DF0;
                        case 0x02016E00: goto _02016E00;
                        case 0x02016E02: goto _02016E02;
                        case 0x02016E04: goto _02016E04;
                    }
                    if ((addr & 0xFFFFFFFEu) - 0x02016CFAu < 0x132u) throw Recomp.JumpError("FUN_02016CF8", 0x02016E12, addr);
                    uint retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, addr);
                    Recomp.TailJump(ctx, retLr, lrThumb);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((addr & 1u) << 5), 255);
        }
    }
}
