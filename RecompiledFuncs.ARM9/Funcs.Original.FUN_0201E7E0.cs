/*
 * Follows a chain of offsets from the pointer in R0 to one 32-bit entry and rewrites that entry's
 * upper bits with R2's low 16 bits, emulating a short Thumb routine with cycle accounting. When a
 * pointer or offset is zero, or the index in R1 is not below the count byte, the chain falls back
 * to zero and later steps see R3 = 0. R4 and R5 are saved to the emulated stack on entry and
 * restored before the return through R14. A pending resume, or a return address inside the
 * routine, re-enters at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201E7E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0201E7E0u);
            // Caller's return address with the Thumb bit cleared; the exit compares against it to
            // tell a normal return from a jump elsewhere.
            uint ret = ctx.R14 & ~1u;
            // A resume recorded for one of these addresses restarts at that label, skipping the
            // prologue and its stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0201E7F0u)) goto resume_201E7F0;
                if (Recomp.TakePendingResume(0x0201E7F2u)) goto resume_201E7F2;
                if (Recomp.TakePendingResume(0x0201E80Eu)) goto resume_201E80E;
                if (Recomp.TakePendingResume(0x0201E810u)) goto resume_201E810;
                if (Recomp.TakePendingResume(0x0201E81Au)) goto resume_201E81A;
                if (Recomp.TakePendingResume(0x0201E81Cu)) goto resume_201E81C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 3, true);
            // Events run once accumulated cycles reach the scheduler's next-event mark, before
            // this block changes any state.
            Recomp.NoteBlock(ctx, 0x0201E7E0u); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E7E0u);

            var sp_201E7E0 = ctx.R13;
            // Pushes R4 then R5 into the eight bytes below the stack pointer; the pop at the exit
            // reads them back from the same offsets.
            var addr_201E7E0 = sp_201E7E0-8;
            Memory.Write32(addr_201E7E0 + 0, ctx.R4);
            Memory.Write32(addr_201E7E0 + 4, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_201E7E0, 2, true);
            ctx.R13 = sp_201E7E0 - 8;
            ctx.R0 = (ctx.R0);
            ctx.Z = (ctx.R0 == 0);
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7F0u, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 3, true);
                // The word at offset 8 is an offset from the base in R0; a zero offset yields R0 =
                // 0.
                ctx.R3 = Loads.Word(ctx.R0 + 8);
                ctx.R3 = (ctx.R3);
                ctx.Z = (ctx.R3 == 0);
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7F0u, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 2, true);
                    // With R0 = 0x1000 and the word 0x20 at 0x1008, R0 becomes 0x1020.
                    ctx.R0 = ctx.R0 + ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E7F2u, true);
                    goto resume_201E7F2;
                }
            }

        resume_201E7F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 1, true);
            ctx.R0 = 0u;

        resume_201E7F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 2, true);
            uint old_201E7F2 = ctx.R0, sub_201E7F2 = old_201E7F2 - 0u;
            // Subtracting zero never overflows, so V always ends false here.
            ctx.Z = (sub_201E7F2 == 0); ctx.V = ((((int)(old_201E7F2) ^ (int)(0u))) & (((int)(old_201E7F2)) ^ ((int)(sub_201E7F2))))<0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E81Au, true);
                goto resume_201E81A;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 2, true);
                ctx.R5 = ctx.R0 + 4;
                ctx.R5 = (ctx.R5);
                ctx.Z = (ctx.R5 == 0);
                if (ctx.Z)
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E80Eu, true);
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E7E0u, 3, true);
                    // The byte at R0 + 5 bounds the index: R1 must be strictly below it as
                    // unsigned, otherwise R1 is cleared.
                    ctx.R3 = Memory.Read8(ctx.R0 + 5);
                    uint old_201E7FE = ctx.R1, cmp_201E7FE = ctx.R3;
                    ctx.C = old_201E7FE >= cmp_201E7FE;
                    if (ctx.C)
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E80Eu, true);
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E800u, 7, true);
                        // Continuing with R0 = 0x1020, R5 = 0x1024 and R1 = 2: halfword 0x10 at
                        // 0x102A gives R4 = 0x1024 + 0x10 + 4 = 0x1038, halfword 8 at 0x1034 is
                        // the stride, and R1 = 2 * 8 + 0x1038 = 0x1048.
                        ctx.R3 = Loads.Halfword(ctx.R0 + 10);
                        ctx.R4 = ctx.R5 + (ctx.R3);
                        ctx.R3 = Loads.Halfword(ctx.R5 + (ctx.R3));
                        ctx.R4 = ctx.R4 + 4;
                        uint old_201E808 = ctx.R1, rhs_201E808 = ctx.R3;
                        // Only the low 32 bits of the product are kept.
                        ctx.R1 = ((((old_201E808) * (rhs_201E808))));
                        ctx.R1 = ((ctx.R4) + (ctx.R1));
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E810u, true);
                        goto resume_201E810;
                    }
                }
            }

        resume_201E80E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E800u, 1, true);
            ctx.R1 = 0u;

        resume_201E810:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E800u, 2, true);
            uint old_201E810 = ctx.R1, sub_201E810 = old_201E810 - 0u;
            ctx.Z = (sub_201E810 == 0); ctx.V = ((((int)(old_201E810) ^ (int)(0u))) & (((int)(old_201E810)) ^ ((int)(sub_201E810))))<0;
            if (ctx.Z)
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E81Au, true);
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E800u, 3, true);
                // The word in the computed slot is another offset from R0; with 0x100 at 0x1048
                // the entry is R3 = 0x1120.
                ctx.R1 = Loads.Word(ctx.R1);
                uint add_201E816 = ((ctx.R0) + (ctx.R1)); ctx.V = ((((int)(ctx.R0) ^ (int)(add_201E816))) & (((int)(ctx.R1)) ^ ((int)(add_201E816))))<0;
                ctx.R3 = ((add_201E816));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E81Cu, true);
                goto resume_201E81C;
            }

        resume_201E81A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E800u, 1, true);
            // After any failed lookup R3 is zero, so the read-modify-write below uses address 4.
            ctx.R3 = 0u;

        resume_201E81C:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E800u, 2, true) + CPUTiming.FetchCycles(0x0201E820u, 6, true);
                ctx.R1 = Loads.Word(ctx.R3 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E82Cu);
                // Keeps bit 31 and the low 16 bits of the entry's second word, then ORs in R2's
                // low 16 bits shifted to the top, so R2's bit 15 is ORed onto the kept bit 31;
                // 0xABCD1234 with R2 = 0x55 becomes 0x80551234.
                ctx.R0 = 0x8000FFFFu;
                ctx.R1 = ctx.R1 & ctx.R0;
                uint lsl_201E822 = ctx.R2 << 16;
                ctx.C = (ctx.R2 & 65536u) != 0;
                ctx.R0 = (lsl_201E822);
                uint orr_201E824 = ctx.R0 | ctx.R1;
                ctx.N = ((int)orr_201E824) < 0;
                ctx.Z = (orr_201E824 == 0);
                ctx.R0 = (orr_201E824);
                Memory.Write32(ctx.R3 + 4, ctx.R0);
                // Pops R4 and R5 from the current stack pointer, restoring the values saved on
                // entry.
                uint addr_201E828 = ctx.R13;
                var pop_201E828 = addr_201E828;
                ctx.R4 = Memory.Read32(pop_201E828 + 0);
                ctx.R5 = Memory.Read32(pop_201E828 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pop_201E828, 2, false);
                ctx.R13 = addr_201E828 + 8;
                var ret_201E82A = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(ret_201E82A, (ret_201E82A & 1) != 0);
                // A return to the caller's own address ends the routine normally.
                if ((ret_201E82A & ~1u) == ret)
                    goto resume_201E82A;
                switch (ret_201E82A & ~1u)
                {
                    case 0x0201E7F0: goto resume_201E7F0;
                    case 0x0201E7F2: goto resume_201E7F2;
                    case 0x0201E80E: goto resume_201E80E;
                    case 0x0201E810: goto resume_201E810;
                    case 0x0201E81A: goto resume_201E81A;
                    case 0x0201E81C: goto resume_201E81C;
                    // Targets from 0x0201E7E2 through 0x0201E82F that match no label raise a jump
                    // error; a target outside that range is dispatched as an indirect jump
                    // followed by a tail jump.
                    default: if ((ret_201E82A & ~1u) - 0x0201E7E2u < 78u) throw Recomp.JumpError("FUN_0201E7E0", 0x0201E82Au, ret_201E82A);
                        var jump_201E82A = ctx.R14;
                        Recomp.IndirectJump(ctx, ret_201E82A);
                        Recomp.TailJump(ctx, jump_201E82A, ret);
                        break;
                }
            resume_201E82A: ;
            } while (false);
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, as an interworking return
            // does.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ctx.R14 << 5 & 0x00000020u, 0xFF);

        }
    }
}
