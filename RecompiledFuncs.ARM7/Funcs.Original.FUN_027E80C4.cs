/*
 * Runs a guest ARM7 routine that checks a state halfword at the start of a structure reached
 * through a fixed pointer, builds a frame of locals, and hands control to FUN_027E838C. States
 * other than 9 and 10 tail into static_2_027E83F8 with R0 = 0. So does the case where the word at
 * +0x734 is zero after FUN_037FCE60 runs on base+0x71C, which first calls FUN_037FCEB4. State 10
 * puts 1 in the local at SP+0x10; state 9 puts the halfword read between FUN_037FE584 and
 * FUN_037FE598 there. static_2_027E8160 repeats the final setup for the index already in R10.
 */
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;

#pragma warning disable CS0162 // Unreachable code (switch-goto fall-through)

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E80C4(RecompContext ctx)
        {
            NoteEntry(0x027E80C4);

            // On a resume, entry jumps to the label after the interrupted call; __originalLR keeps
            // the entry return address with bit 0 cleared, for use by TailJump.
            uint __originalLR = ctx.R14 & ~1u; if (HasPendingResume) { if (TakePendingResume(0x027E8104)) goto __resume_0x027E8104; if (TakePendingResume(0x027E8110)) goto __resume_0x027E8110; if (TakePendingResume(0x027E8128)) goto __resume_0x027E8128; if (TakePendingResume(0x027E8130)) goto __resume_0x027E8130; if (TakePendingResume(0x027E8144)) goto __resume_0x027E8144; if (TakePendingResume(0x027E8154)) goto __resume_0x027E8154; } Scheduler.Cycles += 0x64;
            NoteBlock(ctx, 0x027E80C4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027E80C4);
            uint __sp = ctx.R13;
            // Saves R3–R11 and R14 (0x28 bytes), then reserves 0x40 more bytes of locals. Nothing
            // in this method pops them, so the frame is still in place when control leaves through
            // the tail calls.
            Memory.Write32(__sp - 0x28, ctx.R3);
            Memory.Write32(__sp - 0x24, ctx.R4);
            Memory.Write32(__sp - 0x20, ctx.R5);
            Memory.Write32(__sp - 0x1C, ctx.R6);
            Memory.Write32(__sp - 0x18, ctx.R7);
            Memory.Write32(__sp - 0x14, ctx.R8);
            Memory.Write32(__sp - 0x10, ctx.R9);
            Memory.Write32(__sp - 0xC, ctx.R10);
            Memory.Write32(__sp - 0x8, ctx.R11);
            Memory.Write32(__sp - 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp - 0x28u, 10);
            ctx.R13 -= 0x28;
            ctx.R13 = ctx.R13 - 0x40;
            ctx.R2 = Loads.Word(0x027E8404);
            // SP+0 keeps the R0 argument and SP+0xC is cleared to 0; R5 keeps the R1 argument
            // until it is complemented into SP+4.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R8 = Loads.Word((ctx.R2 + 0x550));
            ctx.R5 = ctx.R1;
            // Reads the state halfword at offset 0 of the base; R4 = base+0x2F8 is set for the
            // code this method tails into.
            ctx.R1 = Loads.Halfword((ctx.R8));
            ctx.R0 = 0x0;
            {
                uint __lhs = ctx.R1, __rhs = 0x9, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            ctx.R4 = ctx.R8 + 0x2F8;
            Memory.Write32((ctx.R13 + 0xC), (uint)ctx.R0);
            // State 9 sets R6 = 1, and state 10 sets R6 = 0 from the R0 just cleared; R6 later
            // decides what goes into the SP+0x10 local.
            if (ctx.Z)
                ctx.R6 = 0x1;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
            }
            else
            {
                Scheduler.Cycles += 0x8;
                {
                    uint __lhs = ctx.R1, __rhs = 0xA, __diff = __lhs - __rhs;
                    ctx.N = (int)__diff < 0;
                    ctx.Z = __diff == 0;
                    ctx.C = __lhs >= __rhs;
                    ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
                }
                // Any other state tails into static_2_027E83F8 with R0 still 0, before
                // FUN_037FCE60 is called.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 0x16;
                    uint __tailLR1 = ctx.R14;
                    Funcs.static_2_027E83F8(ctx);
                    TailJump(ctx, __tailLR1, __originalLR);
                    return;
                }
                Scheduler.Cycles += 0x4;
                ctx.R6 = ctx.R0;
            }
            __resume_0x027E8104: ;
            Scheduler.Cycles += 0xC; ctx.R0 = ctx.R8 + 0x31C;
            ctx.R0 = ctx.R0 + 0x400; Scheduler.Cycles += 4; ctx.R14 = 0x027E8110; PushActiveCall(0x027E8110);
            Funcs.FUN_037FCE60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E8110)) return;
            __resume_0x027E8110: ;
            Scheduler.Cycles += 0xE; ctx.R0 = Loads.Word((ctx.R8 + 0x734));
            {
                uint __lhs = ctx.R0, __rhs = 0x0, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // A zero word at base+0x734 calls FUN_037FCEB4 on the same argument given to
            // FUN_037FCE60, then leaves through static_2_027E83F8 with R0 = 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E8130;
            }
            Scheduler.Cycles += 0xC; ctx.R0 = ctx.R8 + 0x31C;
            ctx.R0 = ctx.R0 + 0x400; Scheduler.Cycles += 4; ctx.R14 = 0x027E8128; PushActiveCall(0x027E8128);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E8128)) return;
            __resume_0x027E8128: ;
            Scheduler.Cycles += 0x8; ctx.R0 = 0x0;
            Scheduler.Cycles += 0x16;
            uint __tailLR2 = ctx.R14;
            Funcs.static_2_027E83F8(ctx);
            TailJump(ctx, __tailLR2, __originalLR);
            return;
            __resume_0x027E8130: ;
            Scheduler.Cycles += 0x10;
            {
                uint __lhs = ctx.R6, __rhs = 0x0, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // For state 10 (R6 = 0), the SP+0x10 local becomes 1 and both FUN_037FE584 and
            // FUN_037FE598 are skipped.
            if (ctx.Z)
                ctx.R0 = 0x1;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0xE;
                Memory.Write32((ctx.R13 + 0x10), (uint)ctx.R0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E8154;
            }
            Scheduler.Cycles += 0x4;
            Scheduler.Cycles += 0x4; ctx.R14 = 0x027E8144; PushActiveCall(0x027E8144);
            Funcs.FUN_037FE584(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E8144)) return;
            __resume_0x027E8144: ;
            // For state 9, the local takes the halfword at base+0x182, read after FUN_037FE584
            // returns and before FUN_037FE598 is called.
            Scheduler.Cycles += 0x20; ctx.R1 = ctx.R8 + 0x100;
            ctx.R1 = Loads.Halfword((ctx.R1 + 0x82));
            Memory.Write32((ctx.R13 + 0x10), (uint)ctx.R1);
            Scheduler.Cycles += 0x4; ctx.R14 = 0x027E8154; PushActiveCall(0x027E8154);
            Funcs.FUN_037FE598(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E8154)) return;
            __resume_0x027E8154: ;
            // SP+4 holds the bitwise complement of the R1 argument, and R10 starts at 0 as the
            // index into the 4-byte entries at base+0x6FC.
            Scheduler.Cycles += 0x124; ctx.R0 = ~ctx.R5;
            Memory.Write32((ctx.R13 + 0x4), (uint)ctx.R0);
            ctx.R10 = 0x0;
            ctx.R0 = ctx.R8 + 0x2FC;
            ctx.R1 = ctx.R0 + 0x400;
            ctx.R0 = ctx.R10 << 2;
            // R5 is the first halfword of entry R10 and R6 is that entry's address; for R10 = 0
            // both refer to base+0x6FC.
            ctx.R5 = Loads.Halfword((ctx.R1 + ctx.R0));
            ctx.R9 = Loads.Word(0x027E8408);
            ctx.R0 = Loads.Word((ctx.R13 + 0x10));
            ctx.R6 = ctx.R1 + (ctx.R10 << 2);
            // SP+0x24 holds the SP+0x10 value shifted into the upper halfword, so 1 becomes
            // 0x10000.
            ctx.R0 = ctx.R0 << 16;
            Memory.Write32((ctx.R13 + 0x24), (uint)ctx.R0);
            ctx.R0 = ctx.R8 + 0x100;
            // The word loaded from 0x027E8408 fills SP+0x8, 0x14–0x20, 0x28, 0x2C and 0x34–0x3C.
            // SP+0x30 gets base+0x100, and SP+0xC, 0x10 and 0x24 keep the values set above.
            Memory.Write32((ctx.R13 + 0x8), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x14), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x18), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x1C), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x20), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x28), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x2C), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x30), (uint)ctx.R0);
            Memory.Write32((ctx.R13 + 0x34), (uint)ctx.R9);
            ctx.R11 = ctx.R8 + 0x600;
            Memory.Write32((ctx.R13 + 0x38), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x3C), (uint)ctx.R9);
            Scheduler.Cycles += 0x16;
            uint __tailLR3 = ctx.R14;
            // Control continues in FUN_027E838C with R4, R5, R6, R8, R9, R10, R11 and the locals
            // set as above.
            Funcs.FUN_027E838C(ctx);
            TailJump(ctx, __tailLR3, __originalLR);
        }

        /// <summary>
        /// Repeats the setup at the end of FUN_027E80C4 for whatever index R10 holds, then
        /// continues in FUN_027E838C. It expects R8 to be the structure base and SP to point at the
        /// 0x40-byte locals, since it reads SP+0x10. For R10 = 2 the entry read is at base+0x704.
        /// </summary>
        public static void static_2_027E8160(RecompContext ctx)
        {
            NoteEntry(0x027E8160);

            uint __originalLR = ctx.R14 & ~1u; Scheduler.Cycles += 0x10A;
            NoteBlock(ctx, 0x027E8160);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027E8160);
            ctx.R0 = ctx.R8 + 0x2FC;
            ctx.R1 = ctx.R0 + 0x400;
            ctx.R0 = ctx.R10 << 2;
            ctx.R5 = Loads.Halfword((ctx.R1 + ctx.R0));
            ctx.R9 = Loads.Word(0x027E8408);
            ctx.R0 = Loads.Word((ctx.R13 + 0x10));
            ctx.R6 = ctx.R1 + (ctx.R10 << 2);
            // The SP+0x10 value is moved into the upper halfword before it is stored at SP+0x24,
            // as in FUN_027E80C4.
            ctx.R0 = ctx.R0 << 16;
            Memory.Write32((ctx.R13 + 0x24), (uint)ctx.R0);
            ctx.R0 = ctx.R8 + 0x100;
            Memory.Write32((ctx.R13 + 0x8), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x14), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x18), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x1C), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x20), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x28), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x2C), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x30), (uint)ctx.R0);
            Memory.Write32((ctx.R13 + 0x34), (uint)ctx.R9);
            ctx.R11 = ctx.R8 + 0x600;
            Memory.Write32((ctx.R13 + 0x38), (uint)ctx.R9);
            Memory.Write32((ctx.R13 + 0x3C), (uint)ctx.R9);
            Scheduler.Cycles += 0x16;
            uint __tailLR = ctx.R14;
            Funcs.FUN_027E838C(ctx);
            TailJump(ctx, __tailLR, __originalLR);
        }
    }
}
