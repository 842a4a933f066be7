/*
 * Calls FUN_020B2548 three times on the object passed in R0, first at offset 0, then at 0xc, then
 * at 0x18, and returns the same object pointer in R0. The pointer is kept in R4 across the calls,
 * with R4 and R14 saved in an 8-byte stack frame. Labels L0–L2 are the re-entry points after each
 * call for a pending resume.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020396AC(RecompContext ctx)
        {
            Recomp.NoteEntry(33789612);
            // Entry link address without the Thumb bit, compared with the popped return address at
            // exit.
            uint return_addr = (ctx.R14 & 0xfffffffeu);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33789620)) goto L0;
                if (Recomp.TakePendingResume(33789628)) goto L1;
                if (Recomp.TakePendingResume(33789636)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33789600, 4, true);
            Recomp.NoteBlock(ctx, 33789612);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33789612);
            // Push of R4 and R14 to SP-8 and SP-4; SP is lowered only after both writes.
            uint addr = (ctx.R13);
            uint addr_1 = (addr - 0x8);
            Memory.Write32(addr_1, ctx.R4);
            Memory.Write32(addr_1 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1, 2, true);
            ctx.R13 = (addr - 0x8);
            // Copying R0 into R4 by adding zero sets N and Z from the pointer and clears C and V.
            // R0 itself is unchanged, so the first call receives the object at offset 0.
            uint a = (ctx.R0);
            uint b = (0);
            uint result = (a + b);
            ctx.N = ((int)(result) < 0);
            ctx.Z = (result == 0);
            ctx.C = (result < a);
            ctx.V = ((((int)((((a) ^ (result)) & ((b) ^ (result))))) < 0));
            ctx.R4 = (result);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284872, true);
            // Return site 33789620 with bit 0 set marks a Thumb return, and the same site serves
            // as the active call and the resume point. If TryResumeAt fails, the function returns
            // without popping its frame.
            ctx.R14 = (33789621);
            Recomp.PushActiveCall(33789620);
            FUN_020B2548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789620)) return;
            }
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789600, 4, true);
            // R0 is rebuilt as R4 plus 0xc, since R4 is what holds the object across every call.
            ctx.R0 = (ctx.R4);
            uint a_2 = (ctx.R0);
            uint b_2 = (0xc);
            uint result_2 = (a_2 + b_2);
            ctx.N = ((int)(result_2) < 0);
            ctx.Z = (result_2 == 0);
            ctx.C = (result_2 < a_2);
            ctx.V = ((((int)((((a_2) ^ (result_2)) & ((b_2) ^ (result_2))))) < 0));
            ctx.R0 = (result_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284872, true);
            ctx.R14 = (33789629);
            Recomp.PushActiveCall(33789628);
            FUN_020B2548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789628)) return;
            }
L1:
            Scheduler.Cycles += (CPUTiming.FetchCycles(33789600, 2, true) + CPUTiming.FetchCycles(33789632, 2, true));
            ctx.R0 = (ctx.R4);
            uint a_3 = (ctx.R0);
            uint b_3 = (0x18);
            uint result_3 = (a_3 + b_3);
            ctx.N = ((int)(result_3) < 0);
            ctx.Z = (result_3 == 0);
            ctx.C = (result_3 < a_3);
            ctx.V = ((((int)((((a_3) ^ (result_3)) & ((b_3) ^ (result_3))))) < 0));
            ctx.R0 = (result_3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284872, true);
            ctx.R14 = (33789637);
            Recomp.PushActiveCall(33789636);
            FUN_020B2548(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789636)) return;
            }
L2:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33789632, 2, true));
            // R0 = R4 returns the original pointer, with flags set as by the first copy.
            uint a_4 = (ctx.R4);
            uint b_4 = (0);
            uint result_4 = (a_4 + b_4);
            ctx.N = ((int)(result_4) < 0);
            ctx.Z = (result_4 == 0);
            ctx.C = (result_4 < a_4);
            ctx.V = ((((int)((((a_4) ^ (result_4)) & ((b_4) ^ (result_4))))) < 0));
            ctx.R0 = (result_4);
            // Pop of R4 and the saved return address; SP rises by 8.
            uint addr_2 = (ctx.R13);
            uint addr_3 = (addr_2);
            ctx.R4 = Memory.Read32(addr_3);
            uint return_addr_1 = Memory.Read32(addr_3 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 2, false);
            ctx.R13 = (addr_2 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_1, (return_addr_1 & 0x1u) != 0);
            // When the popped address differs from the entry R14, any address from 33789614 to
            // 33789639 (33789614 + 26 = 33789640) lies inside this function. The function has no
            // branch targets to jump to, so such an address throws. Other addresses go through
            // IndirectJump and then TailJump.
            if ((return_addr_1 & 0xfffffffeu) != return_addr) {
                if ((return_addr_1 & 0xfffffffeu) - 33789614 is >= 0 and < 26) throw Recomp.JumpError("FUN_020396AC", 33789638, return_addr_1);
                uint return_addr_2 = (ctx.R14);
                Recomp.IndirectJump(ctx, return_addr_1);
                Recomp.TailJump(ctx, return_addr_2, return_addr);
            }
            // The Thumb flag is taken from bit 0 of the return address, matching a BX-style return.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return_addr_1 & 0x1u) << 5), 0xff);
        }
    }
}
