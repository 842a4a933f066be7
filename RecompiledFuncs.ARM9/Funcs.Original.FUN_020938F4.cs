/*
 * Reads two pairs of words from the structure pointed to at offset 0x2C of the object in R0. Each
 * pair's difference is shifted right by 12, the two results are multiplied, and the product is
 * returned in R0, with 0xC000 added when the word at offset 8 of the object is nonzero. Every
 * block charges its cost to Scheduler.Cycles, and events that are due are serviced at entry. R4
 * and the return address are pushed on entry, and the address popped at the end decides whether to
 * return, continue at a local block or jump elsewhere.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

// 0x020938F4
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020938F4(RecompContext ctx)
        {
            NoteEntry(0x020938F4);
            // The Thumb bit is cleared so that the popped return address, also masked, can be
            // compared with it to detect a normal return.
            var lr = ctx.R14 & ~(uint)0x1; // entry LR
            // When execution resumes partway through this function, the pending resume address
            // picks the block to restart at; with none pending, execution starts at the top.
            while (HasPendingResume)
            {
                if (TakePendingResume(0x0209390A)) goto block_1;
                if (TakePendingResume(0x0209390C)) goto block_3;
                if (TakePendingResume(0x0209391E)) goto block_5;
                if (TakePendingResume(0x02093920)) goto block_7;
                if (TakePendingResume(0x02093930)) goto block_9;
                break;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020938E0, 6, true);
            NoteBlock(ctx, 0x020938F4);
            // Events that are due by the accumulated cycle count are serviced before the block's
            // work runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020938F4);
            {
                // Pushes R4 and the return address, so R13 drops by 8; the pop in the loop below
                // reads them back in the same order.
                var sp = ctx.R13;
                var new_sp = sp - 8;
                Write32(new_sp, ctx.R4);
                Write32(new_sp + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 2, true);
                ctx.R13 = sp - 8;
            }
            // R1 takes the pointer stored at offset 0x2C of the object in R0, and all four fields
            // below are read through it.
            ctx.R1 = Word(ctx.R0 + 0x2C);
            ctx.R4 = Word(ctx.R1 + 0x4);
            ctx.R3 = Word(ctx.R1 + 0x10);
            {
                var va = ctx.R3;
                var vb = ctx.R4;
                // The field at 0x10 minus the field at 0x4; only the sign flag is kept, and it
                // chooses the branch below.
                var res = va - vb;
                ctx.N = (res & 0x80000000u) != 0;
                ctx.R2 = res;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209390A, true);
            }
            else
            {
                // For a negative difference, the sum of the two fields is negated, arithmetically
                // shifted right by 12 and negated back, giving a non-positive result.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093900, 5, true);
                ctx.R2 = ctx.R3 + ctx.R4;
                ctx.R2 = 0 - ctx.R2;
                ctx.R2 = (uint)((int)(ctx.R2) >> 12);
                ctx.R2 = 0 - ctx.R2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209390C, true);
                goto block_3;
            }
        block_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093900, 1, true);
            // For a non-negative difference the value is arithmetically shifted right by 12, e.g.
            // 0x3000 - 0x1000 = 0x2000 gives 2.
            ctx.R2 = (uint)((int)(ctx.R2) >> 12);
        block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093900, 4, true);
            // The same scheme is applied to the fields at 0x0 and 0xC, and its result ends up in
            // R3.
            ctx.R4 = Word(ctx.R1 + 0x0);
            ctx.R3 = Word(ctx.R1 + 0xC);
            {
                var va = ctx.R3;
                var vb = ctx.R4;
                var res = va - vb;
                ctx.N = (res & 0x80000000u) != 0;
                ctx.R1 = res;
            }
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0209391E, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093900, 5, true);
                ctx.R1 = ctx.R3 + ctx.R4;
                ctx.R1 = 0 - ctx.R1;
                ctx.R1 = (uint)((int)(ctx.R1) >> 12);
                ctx.R3 = 0 - ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093920, true);
                goto block_7;
            }
        block_5:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093900, 1, true);
            // e.g. 0x5000 - 0 gives 5.
            ctx.R3 = (uint)((int)(ctx.R1) >> 12);
        block_7:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02093920, 5, true);
            // R0 now holds the word at offset 8 of the original object; it only decides whether
            // 0xC000 is added.
            ctx.R0 = Word(ctx.R0 + 0x8);
            ctx.R1 = ctx.R3;
            {
                var va = ctx.R2;
                var vb = ctx.R1;
                // Product of the two shifted values, wrapping modulo 2^32; with 2 and 5 it is 10.
                var res = va * vb;
                ctx.R1 = res;
            }
            ctx.Z = (ctx.R0) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02093930, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02093920, 3, true);
                ctx.R0 = 3;
                // 3 << 14 is 0xC000, so the example result becomes 10 + 49152 = 49162.
                ctx.R0 = (uint)(ctx.R0 << 14);
                {
                    var va = ctx.R1;
                    var vb = ctx.R0;
                    var res = va + vb;
                    ctx.R1 = res;
                }
            }
        block_9:
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093920, 2, true);
                {
                    // Copies the result into R0 while setting flags; adding zero always leaves
                    // carry and overflow false and sets N and Z from the value.
                    var va = ctx.R1;
                    var vb = 0u;
                    var res = va + vb;
                    ctx.N = (res & 0x80000000u) != 0;
                    ctx.Z = res == 0u;
                    ctx.C = res < va;
                    ctx.V = (((va ^ res) & (vb ^ res)) & 0x80000000u) != 0;
                    ctx.R0 = res;
                }
                {
                    var sp = ctx.R13;
                    var new_sp = sp;
                    // Pops R4 and the saved return address.
                    ctx.R4 = Read32(new_sp);
                    var jump = Read32(new_sp + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(new_sp, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump, (jump & 1u) != 0);
                    // A jump to the caller's address ends the function through block_exit.
                    if ((jump & ~1u) == lr) break;
                    switch (jump & ~1u)
                    {
                        case 0x0209390A: goto block_1;
                        case 0x0209390C: goto block_3;
                        case 0x0209391E: goto block_5;
                        case 0x02093920: goto block_7;
                        case 0x02093930: goto block_9;
                        default:
                            // The unsigned subtraction wraps for lower addresses, so this catches
                            // only targets from 0x020938F6 up to 0x02093933 that are not block
                            // starts.
                            if ((jump & ~1u) - 0x020938F6 < 62)
                                throw JumpError("FUN_020938F4", 0x02093932, jump);
                            var returnAddress = ctx.R14;
                            // Any other target runs as an indirect jump, and TailJump is then
                            // given the R14 from before that jump along with the entry LR before
                            // the function leaves.
                            IndirectJump(ctx, jump);
                            TailJump(ctx, returnAddress, lr);
                            goto block_exit;
                    }
                }
            }
        block_exit:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
