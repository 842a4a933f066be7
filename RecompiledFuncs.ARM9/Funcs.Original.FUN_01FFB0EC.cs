/*
 * Runs one translated ARM routine that clamps a fixed-point value against a limit, calls
 * FUN_01FFAFAC, then sets flag bits in the structure passed in R0. R0 is held in R4 across the
 * call. R1 points to a structure whose first word is the value and whose word at offset 8 points
 * to a record holding the halfword limit at offset 4. R3, R4, R5 and R14 are saved on the emulated
 * stack on entry and restored before the return address is checked.
 */
using System;
using System.Runtime.CompilerServices;

using LibRecomp;
using NTRModern.ARM9;
using LibRecomp.ARM9;

using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_01FFB0EC(RecompContext ctx)
        {
            NoteEntry(0x01FFB0EC);
            // Bit 0 is cleared so that the popped return address can be compared with it at the
            // end.
            var returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the matching label instead of
            // rerunning the earlier blocks.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x01FFB100))
                    goto resume_1FFB100;
                if (TakePendingResume(0x01FFB106))
                    goto resume_1FFB106;
                if (TakePendingResume(0x01FFB112))
                    goto resume_1FFB112;
            }
            Scheduler.Cycles += 8;
            NoteBlock(ctx, 0x01FFB0EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x01FFB0EC);
            var oldSP = ctx.R13;
            var newSP = oldSP - 16;
            Memory.Write32(newSP, ctx.R3);
            Memory.Write32(newSP + 4, ctx.R4);
            Memory.Write32(newSP + 8, ctx.R5);
            Memory.Write32(newSP + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 4, true);
            ctx.R13 = oldSP - 16u;
            ctx.R4 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1 + 8u);
            ctx.R5 = Loads.Word(ctx.R1);
            ctx.R3 = Loads.Halfword(ctx.R0 + 4u);
            // The shift scales the halfword limit to the value's units, so a limit of 3 becomes
            // 0x3000.
            ctx.R3 = ctx.R3 << 12;
            var op1 = ctx.R5;
            var op2 = ctx.R3;
            var res4 = op1 - op2;
            ctx.N = (int)res4 < 0;
            ctx.V = (int)((op1 ^ op2) & (op1 ^ res4)) < 0;
            // N != V means signed less-than. A value below the limit falls through to the
            // lower-bound check. Otherwise the value becomes the limit minus one and that check is
            // skipped.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
            }
            else
            {
                Scheduler.Cycles += 2;
                ctx.R5 = ctx.R3 - 1;
                Scheduler.Cycles += 2;
                goto resume_1FFB106;
            }
            resume_1FFB100:
            {
            }
            Scheduler.Cycles += 2;
            {
            var op1_1 = ctx.R5;
            var op2_1 = 0u;
            var res4_1 = op1_1 - op2_1;
            ctx.N = (int)res4_1 < 0;
            ctx.V = (int)((op1_1 ^ op2_1) & (op1_1 ^ res4_1)) < 0;
            // Negative values are raised to zero, so with a limit of 0x3000 the value ends up
            // between 0 and 0x2FFF.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += 2;
            }
            else
            {
                Scheduler.Cycles += 1;
                ctx.R5 = 0;
            }
            }
            resume_1FFB106:
            {
            }
            Scheduler.Cycles += 6;
            // The two shifts keep only the low 16 bits of R2.
            ctx.R1 = ctx.R2 << 16;
            ctx.R1 = ctx.R1 >> 16;
            // The arithmetic shift turns the clamped value back into whole units, so 0x2FFF gives
            // 2.
            ctx.R2 = (uint)((int)ctx.R5 >> 12);
            {
            var value = (uint)ctx.R4;
            var op1_2 = value;
            var op2_2 = 0u;
            // Adding zero copies R4 into R3 and sets the flags.
            var add4 = op1_2 + op2_2;
            ctx.N = (int)add4 < 0;
            ctx.Z = add4 == 0;
            ctx.C = add4 < op1_2;
            ctx.V = (int)((op1_2 ^ add4) & (op2_2 ^ add4)) < 0;
            ctx.R3 = add4;
            }
            Scheduler.Cycles += 2;
            ctx.R14 = 0x1FFB113;
            PushActiveCall(0x1FFB112);
            Funcs.FUN_01FFAFAC(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume here, the routine exits without
            // running the rest.
            if (IsUnwinding && !TryResumeAt(0x1FFB112))
                return;
            resume_1FFB112:
            {
            }
            Scheduler.Cycles += 13;
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = 0x3fffffff;
            ctx.R1 = ctx.R1 & ctx.R0;
            var b5 = ctx.R0;
            var b5_1 = 1u;
            // 0x3FFFFFFF plus 1 gives 0x40000000, so the word at offset 16 keeps its low 30 bits,
            // gets bit 30 set and gets bit 31 cleared.
            var res4_2 = b5 + b5_1;
            ctx.C = res4_2 < b5;
            ctx.V = (int)((b5 ^ res4_2) & (b5_1 ^ res4_2)) < 0;
            ctx.R0 = res4_2;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write32(ctx.R4 + 16u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = 8u;
            // This sets bit 3 of the first word of the R0 structure.
            var res1 = ctx.R0 | ctx.R1;
            ctx.N = (int)res1 < 0;
            ctx.Z = res1 == 0;
            ctx.R0 = res1;
            Memory.Write32(ctx.R4, ctx.R0);
            var newSP_1 = ctx.R13;
            var data = newSP_1;
            ctx.R3 = Memory.Read32(data);
            ctx.R4 = Memory.Read32(data + 4);
            ctx.R5 = Memory.Read32(data + 8);
            var @return = Memory.Read32(data + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP_1, 4, false);
            ctx.R13 = newSP_1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(@return, (@return & 1) != 0);
            // A return address that differs from the entry one is dispatched again. The two
            // internal labels resume in place, and other addresses from 0x01FFB0EE to 0x01FFB12B
            // throw JumpError. Anything else takes an indirect jump followed by a tail jump.
            if ((@return & ~1u) != returnAddress)
            {
            switch (@return & ~1u)
            {
            case 0x1FFB100:
                goto resume_1FFB100;
            case 0x1FFB106:
                goto resume_1FFB106;
            }
            if ((@return & ~1u) - 0x01FFB0EEu < 62u)
            {
                throw JumpError("FUN_01FFB0EC", 0x1FFB126, @return);
            }
            var lr1 = ctx.R14;
            IndirectJump(ctx, @return);
            TailJump(ctx, lr1, returnAddress);
            }
            // CPSR bit 5 is the Thumb bit, taken from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((@return & 1u) << 5), 0xFF);
        }
    }
}
