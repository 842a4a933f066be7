/*
 * Loads the word stored at address 0x02115960 and passes it, with R1 = 4, to FUN_02003B80. When
 * that call returns, it reads the same word again, dereferences it once more and returns the
 * second value in R0. R4 and the link register are saved on the emulated stack around the call,
 * and every step charges its cost to Scheduler.Cycles. A pending resume at 0x02005C30 skips the
 * first part and continues right after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02005C24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005C24);
            // This is the return address with the Thumb bit cleared; the end of the function uses
            // it to tell a normal return from a redirected one.
            uint savedLink = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02005C30))
            {
                Scheduler.Cycles += FetchCycles(0x02005C20, 6, true);
                Recomp.NoteBlock(ctx, 0x02005C24);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x02005C24);
                }
                uint sp_local0 = ctx.R13;
                // Pushes R4 and then R14 as an 8-byte pair below SP, in the order the pop at the
                // end reads them back; SP is lowered only after both writes.
                uint sp_push_addr = sp_local0 - 8;
                Memory.Write32(sp_push_addr, ctx.R4);
                Memory.Write32(sp_push_addr + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(sp_push_addr, 2, true);
                ctx.R13 = sp_local0 - 8;
                Scheduler.Cycles += ReadWordCycles(0x02005C38);
                ctx.R4 = 0x02115960u;
                uint movResult = 4u;
                ctx.N = (int)movResult < 0;
                ctx.Z = movResult == 0;
                ctx.R1 = movResult;
                ctx.R0 = Loads.Word(ctx.R4);
                Scheduler.Cycles += JumpCycles(0x02003B80, false);
                // Return address 0x02005C30 with bit 0 set, so the callee returns in Thumb state;
                // PushActiveCall records the same address without that bit.
                ctx.R14 = 0x02005C31;
                Recomp.PushActiveCall(0x02005C30);
                Funcs.FUN_02003B80(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and it cannot resume at 0x02005C30, the function
                // returns at once and leaves the pushed pair on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005C30)) return;
            }
            Scheduler.Cycles += 1 + FetchCycles(0x02005C20, 3, true);
            // Reads the pointer at [R4] again after the call instead of reusing R0, then loads the
            // word it points to as the result.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = Loads.Word(ctx.R0);
            uint sp_local1 = ctx.R13;
            uint sp_pop_addr = sp_local1;
            ctx.R4 = Memory.Read32(sp_pop_addr);
            uint tmp_lr = Memory.Read32(sp_pop_addr + 4);
            Scheduler.Cycles -= SequentialSaving(sp_pop_addr, 2, false);
            ctx.R13 = sp_local1 + 8;
            Scheduler.Cycles += JumpCycles(tmp_lr, (tmp_lr & 1u) != 0);
            // A popped address other than the caller's is redirected. Addresses 0x02005C26 through
            // 0x02005C3B lie inside this function and throw; any lower address wraps to a large
            // unsigned value and passes on to IndirectJump.
            if ((tmp_lr & ~1u) != savedLink)
            {
                if ((tmp_lr & ~1u) - 0x02005C26u < 22u)
                    throw Recomp.JumpError("FUN_02005C24", 0x02005C34, tmp_lr);
                uint returnLink = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_lr);
                Recomp.TailJump(ctx, returnLink, savedLink);
            }
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped return address and
            // keeps all other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((tmp_lr & 1u) << 5), 0xFF);
        }
    }
}
