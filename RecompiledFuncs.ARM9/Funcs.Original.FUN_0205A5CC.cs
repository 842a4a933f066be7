/*
 * Emulates an ARM9 routine that saves R4 and the return address and keeps the incoming R0 in R4.
 * It writes a fixed constant to the word at that address and loads the word at offset 4. When that
 * word is nonzero, it calls FUN_02026CE8 with it; when it is zero, the call is skipped. Both paths
 * then return the kept pointer in R0, restore R4 and leave through the popped address. A pending
 * resume taken for the address after the call goes straight to the epilogue.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;

#nullable disable
#pragma warning disable CA1416

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static unsafe void FUN_0205A5CC(RecompContext ctx)
        {
            Recomp.NoteEntry(33924556u);
            uint num = ctx.R14 & 0xFFFFFFFEu;
            // Matching the resume for the call site skips the prologue, the store, the test and
            // the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33924574u))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924544u, 7, true);
                Recomp.NoteBlock(ctx, 33924556u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 33924556u);
                }
                uint r = ctx.R13;
                uint num2 = r - 8;
                NTRModern.ARM9.Memory.Write32(num2, ctx.R4);
                NTRModern.ARM9.Memory.Write32(num2 + 4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num2, 2, true);
                ctx.R13 = r - 8;
                // A plain move, so the flags are untouched until the compare below.
                ctx.R4 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33924580u);
                ctx.R0 = 34600512u;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                uint r2 = ctx.R0;
                uint rhs = 0u;
                // Comparing with zero sets C always and clears V, so only Z steers the branch; for
                // example, a loaded word of 0 sets Z and skips the call.
                uint num3 = r2 - rhs;
                ctx.N = (int)num3 < 0;
                ctx.Z = num3 == 0;
                ctx.C = r2 >= rhs;
                ctx.V = (int)(((r2 ^ rhs) & (r2 ^ num3)) & 0x80000000u) != 0;
                if (ctx.Z)
                {
                    // The skipped call is charged as a branch to the address just after it, which
                    // is where the epilogue starts.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33924574u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33924544u, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                    ctx.R14 = 33924575u;
                    Recomp.PushActiveCall(33924574u);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    // An unwind that does not resume at this call site returns at once with the
                    // frame still pushed.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33924574u))
                    {
                        return;
                    }
                }
            }
            uint num6;
            // The loop runs the epilogue once and repeats it only when the popped return address,
            // with bit 0 cleared, is the post-call address inside this routine; each pass pops
            // another pair and raises R13 by 8.
            while (true)
            {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33924544u, 1, true) + CPUTiming.FetchCycles(33924576u, 1, true);
                uint r3 = ctx.R4;
                uint rhs2 = 0u;
                uint num4 = r3 + rhs2;
                ctx.N = (int)num4 < 0;
                ctx.Z = num4 == 0;
                ctx.C = num4 < r3;
                ctx.V = (int)(((r3 ^ num4) & (rhs2 ^ num4)) & 0x80000000u) != 0;
                // The kept pointer becomes the return value in R0.
                ctx.R0 = num4;
                uint r4 = ctx.R13;
                uint num5 = r4;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(num5);
                num6 = NTRModern.ARM9.Memory.Read32(num5 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(num5, 2, false);
                ctx.R13 = r4 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(num6, (num6 & 1) != 0);
                if ((num6 & 0xFFFFFFFEu) != num)
                {
                    if ((num6 & 0xFFFFFFFEu) == 33924574)
                    {
                        continue;
                    }
                    // Other targets from the base through base + 25 throw; addresses below the
                    // base wrap to large values and go to IndirectJump and TailJump.
                    if ((num6 & 0xFFFFFFFEu) - 33924558 < 26)
                    {
                        throw Recomp.JumpError("FUN_0205A5CC", 33924576u, num6);
                    }
                    uint num7 = ctx.R14;
                    Recomp.IndirectJump(ctx, num6);
                    Recomp.TailJump(ctx, num7, num);
                }
                break;
            }
            // CPSR bit 5 takes bit 0 of the last popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((num6 & 1) << 5), 255);
        }
    }
}
