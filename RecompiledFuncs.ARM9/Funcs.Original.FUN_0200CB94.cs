/*
 * Calls FUN_0200D0A0 with R0 and R1 = 0 while two words of the structure in R0, at offsets 0x2C
 * and 0x4C, read as zero, then puts their earlier values back and returns. R5 points 0x14 past R0,
 * so its offsets 0x18 and 0x38 reach those words, and R6 and R4 carry the saved values across the
 * call. With a single call site there is one resume point: a pending resume there skips the
 * prologue and the call and goes straight to the restore.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0200CB94(RecompContext ctx)
            {
            Recomp.NoteEntry(0x200cb94u);
            uint entryAddress = ctx.R14 & ~1u;
            // TakePendingResume is asked only when a resume is pending; taking it skips this block
            // and continues at the restore.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x200cba8u))
            {
                Cycles += CPUTiming.FetchCycles(0x200cb80u, 6, true) + CPUTiming.FetchCycles(0x200cba0u, 4, true);

                Recomp.NoteBlock(ctx, 0x200cb94u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x200cb94u);
                }
                {
                    // Pushes R4–R6 and LR as a 16-byte frame.
                    var r13 = ctx.R13;
                    var r13_1 = r13 - 16u;
                    Write32(r13_1, ctx.R4);
                    Write32((r13_1 + 4u), ctx.R5);
                    Write32((r13_1 + 8u), ctx.R6);
                    Write32((r13_1 + 12u), ctx.R14);
                    Cycles -= CPUTiming.SequentialSaving(r13_1, 4, true);
                    ctx.R13 = r13 - 16u;
                }
                ctx.R5 = ctx.R0;
                uint a = ctx.R5;
                var b = 0x14u;
                uint sum = (a + b);
                ctx.C = sum < a;
                ctx.V = (int)((a ^ sum) & (b ^ sum)) < 0;
                ctx.R5 = sum;
                ctx.R6 = Word(ctx.R5 + 0x18u);
                {
                    var val = (uint)0u;
                    ctx.N = (int)(val) < 0;
                    ctx.Z = (val) == 0;
                    ctx.R1 = val;
                }
                ctx.R4 = Word(ctx.R5 + 0x38u);
                // Both words are zeroed after being read, so FUN_0200D0A0 sees them as zero; the
                // same R1 = 0 is also its second argument.
                Write32(ctx.R5 + 0x18u, ctx.R1);
                Write32(ctx.R5 + 0x38u, ctx.R1);
                Cycles += CPUTiming.JumpCycles(0x200d0a0u, false);
                ctx.R14 = 0x200cba9u;
                Recomp.PushActiveCall(0x200cba8u);
                Funcs.FUN_0200D0A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200cba8u)) return;
            }
            // Writes the saved values back, replacing whatever FUN_0200D0A0 left in those words.
            Cycles += 1u + CPUTiming.FetchCycles(0x200cba0u, 3, true);
            Write32(ctx.R5 + 0x18u, ctx.R6);
            Write32(ctx.R5 + 0x38u, ctx.R4);
            {
                var sp = ctx.R13;
                var taddr = (uint)sp;
                ctx.R4 = Read32(taddr);
                ctx.R5 = Read32(taddr + 4);
                ctx.R6 = Read32(taddr + 8);
                var newPc = Read32(taddr + 12);
                Cycles -= CPUTiming.SequentialSaving(taddr, 4, false);
                ctx.R13 = sp + 16;
                Cycles += CPUTiming.JumpCycles(newPc, (newPc & 1) != 0);
                // An address inside this function throws; any other address that is not the
                // caller's return runs through IndirectJump and TailJump.
                if ((newPc & ~1u) != entryAddress)
                {
                    if ((newPc & ~1u) >= 0x200cb96u && (newPc & ~1u) <= 0x200cbadu) throw Recomp.JumpError("FUN_0200CB94", 0x200cbacu, newPc);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, newPc);
                    Recomp.TailJump(ctx, lr, entryAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & unchecked((uint)~0x20) | (newPc << 5 & 0x20), 0xFF);
                return;
            }
            }
        }
    }
}
