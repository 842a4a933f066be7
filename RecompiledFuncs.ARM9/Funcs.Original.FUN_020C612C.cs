/*
 * Stores the word 0xC000 at offset 184 of the structure in R0 and calls a function pointer taken
 * from the table that the structure's first word points at. It then passes that call's R0 result,
 * with the original R1, to FUN_020C5080, and finally clears the byte at offset 196 and the word at
 * offset 108. R3, R4, R5 and the return address stay on the emulated stack for the whole body,
 * because R5 and R4 must carry the structure and the second argument across both calls. Each call
 * site has a label, so a pending resume or an unwind can reenter the body right after it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C612C(RecompContext ctx)
        {
            Recomp.NoteEntry(34365740);    // 020c612c
            // The caller's return address without its Thumb bit; the epilogue compares the popped
            // address with it to tell a plain return from any other jump.
            uint target2 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Resuming skips the entry cycle count and the stack push, since those already ran
                // before the interrupted call.
                if (Recomp.TakePendingResume(34365762)) goto L_020c6142;    // 020c6142
                if (Recomp.TakePendingResume(34365772)) goto L_020c614c;    // 020c614c
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34365728, 10, true) + CPUTiming.FetchCycles(34365760, 1, true);
            Recomp.NoteBlock(ctx, 34365740);    // 020c612c
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34365740);    // 020c612c
            {
                // Pushes R3, R4, R5 and LR as one 16-byte frame, lowest address first; the
                // epilogue pops them from the same offsets.
                uint newSP = unchecked(ctx.R13 - 16);
                Memory.Write32(newSP, ctx.R3);
                Memory.Write32(newSP + 4, ctx.R4);
                Memory.Write32(newSP + 8, ctx.R5);
                Memory.Write32(newSP + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 4, true);
                ctx.R13 = unchecked(ctx.R13 - 16);
            }
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R2 = 3;
            ctx.R1 = ctx.R5;
            // 3 << 14 gives 0xC000 (49152), which is stored at R5 + 184 below.
            ctx.R2 = unchecked(ctx.R2 << (14 & 31));
            {
                uint result = unchecked(ctx.R1 + 184);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R1;
                ctx.V = (int)((ctx.R1 ^ result) & (184 ^ result)) < 0;
                ctx.R1 = result;
            }
            Memory.Write32(ctx.R1, ctx.R2);
            // Loads a table address from the first word at R0, then the function address from
            // offset 12 of that table; bit 0 of that address selects Thumb in the jump cost.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0);
            // Return address 0x020c6142 with bit 0 set, matching the resume label below.
            ctx.R14 = 0x020c6143;
            Recomp.LookupFunc(ctx.R1)(ctx);
            // If an unwind is under way and can't resume here, the function exits without popping
            // its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34365762)) return;
            L_020c6142:
            Scheduler.Cycles += CPUTiming.FetchCycles(34365760, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            {
                // Adding zero leaves C and V clear, so this copies R4 (the original R1) into R2
                // and sets N and Z from it.
                uint result = unchecked(ctx.R4 + 0);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ result) & (0 ^ result)) < 0;
                ctx.R2 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34361472, true);
            ctx.R14 = 0x020c614d;
            Recomp.PushActiveCall(34365772);
            FUN_020C5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34365772)) return;
            L_020c614c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34365760, 6, true) + 1;
            ctx.R0 = ctx.R5;
            ctx.R1 = 0;
            {
                var value0 = ctx.R0;
                uint result = unchecked(value0 + 196);
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < value0;
                ctx.V = (int)((value0 ^ result) & (196 ^ result)) < 0;
                ctx.R0 = result;
            }
            // R1 is zero here, so both stores clear their fields.
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            Memory.Write32(unchecked(ctx.R5 + 108), ctx.R1);
            {
                uint oldSP = ctx.R13;
                uint sp = oldSP;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                uint newPC = Memory.Read32(sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                ctx.R13 = unchecked(oldSP + 16);
                // dynamic branch
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1u) != 0);
                // A popped address equal to the entry LR is an ordinary return and falls through.
                // 0x020c6142 reenters after the first call, any other address inside this function
                // is an error, and anything else is dispatched as a jump.
                if ((newPC & ~1u) != target2)
                {
                    if ((newPC & ~1u) == 0x020c6142) { goto L_020c6142; }
                    if ((newPC & ~1u) >= 0x020c612e && (newPC & ~1u) <= 0x020c6157)
                    {
                        throw Recomp.JumpError(nameof(FUN_020C612C), 34365782, newPC);
                    }
                    uint target = ctx.R14;
                    Recomp.IndirectJump(ctx, newPC);
                    Recomp.TailJump(ctx, target, target2);
                }
                // Bit 5 of CPSR is the Thumb flag, and it is set from bit 0 of the popped address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((newPC & 1u) << 5), 0x000000FF);
            }
        }
    }
}
