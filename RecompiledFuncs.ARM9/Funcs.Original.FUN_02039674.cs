/*
 * Reads a pointer from the word at R0 and passes it in R0 to FUN_02026E04. From the address that
 * call returns, it takes a stride (first word) and a count (second word). It then walks count
 * elements starting at the original pointer, calling FUN_020B2560 on each element's fields at
 * offsets 0x18, 0xc and 0 in that order. Finally it calls FUN_02026CE8 with the original pointer.
 * R3–R7 and R14 are saved in a 24-byte stack frame on entry and restored on exit, and labels L0–L6
 * are the places a pending resume can re-enter.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02039674(RecompContext ctx)
        {
            Recomp.NoteEntry(33789556);
            // Entry link address with the Thumb bit cleared; the popped return address is compared
            // against it at exit to tell a plain return from a redirected one.
            uint return_addr = (ctx.R14 & 0xfffffffeu);
            // The addresses checked are the five call return sites (…566, …582, …590, …596, …610)
            // and the two branch targets (…574, …600); a match jumps straight to the label after
            // it and skips the prologue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33789566)) goto L0;
                if (Recomp.TakePendingResume(33789574)) goto L1;
                if (Recomp.TakePendingResume(33789582)) goto L2;
                if (Recomp.TakePendingResume(33789590)) goto L3;
                if (Recomp.TakePendingResume(33789596)) goto L4;
                if (Recomp.TakePendingResume(33789600)) goto L5;
                if (Recomp.TakePendingResume(33789610)) goto L6;
            }
            // The block's fetch cycles are charged before NoteBlock, and once the total reaches
            // NextEvent the pending scheduler events run before any guest state changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(33789536, 5, true);
            Recomp.NoteBlock(ctx, 33789556);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33789556);
            // Push of R3–R7 and R14 as six words from SP-0x18 upward, so R3 is lowest and R14 sits
            // at SP-4. SequentialSaving credits cycles back for the sequential burst, and SP is
            // lowered only after the writes.
            uint addr_1 = (ctx.R13);
            uint addr_2 = (addr_1 - 0x18);
            Memory.Write32(addr_2, ctx.R3);
            Memory.Write32(addr_2 + 0x4, ctx.R4);
            Memory.Write32(addr_2 + 0x8, ctx.R5);
            Memory.Write32(addr_2 + 0xc, ctx.R6);
            Memory.Write32(addr_2 + 0x10, ctx.R7);
            Memory.Write32(addr_2 + 0x14, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 6, true);
            ctx.R13 = (addr_1 - 0x18);
            ctx.R7 = Loads.Word(ctx.R0);
            // Adding zero only sets flags from R7: the result equals a, so C and V always come out
            // false and N and Z mirror the value. For example, R7 = 0x80000000 gives N = true and
            // Z = false.
            uint a = (ctx.R7);
            uint b = (0);
            uint result = (a + b);
            ctx.N = ((int)(result) < 0);
            ctx.Z = (result == 0);
            ctx.C = (result < a);
            ctx.V = ((((int)((((a) ^ (result)) & ((b) ^ (result))))) < 0));
            ctx.R0 = (result);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            // R14 gets the return site 33789566 with bit 0 set (33789567) to mark a Thumb return.
            // The same site is pushed as the active call and used to resume if the callee unwinds.
            ctx.R14 = (33789567);
            Recomp.PushActiveCall(33789566);
            FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            // If the callee unwound and TryResumeAt cannot resume at this site, the function
            // returns at once without restoring its stack frame.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789566)) return;
            }
L0:
            Scheduler.Cycles += (CPUTiming.FetchCycles(33789536, 1, true) + CPUTiming.FetchCycles(33789568, 3, true));
            // R0 now holds FUN_02026E04's result: its first word becomes the stride R6 and its
            // second the count R4, while R5 starts at the pointer kept in R7. The jump to L5 tests
            // the count first, so a count of 0 skips the loop.
            ctx.R5 = (ctx.R7);
            ctx.R6 = Loads.Word(ctx.R0);
            ctx.R4 = Loads.Word(ctx.R0 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33789600, true);
            goto L5;
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789568, 4, true);
            Recomp.NoteBlock(ctx, 33789574);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33789574);
            // Loop body: R0 is rebuilt from R5 before each of the three calls, giving offsets
            // 0x18, then 0xc, then 0 of the current element.
            ctx.R0 = (ctx.R5);
            uint a_2 = (ctx.R0);
            uint b_2 = (0x18);
            uint result_2 = (a_2 + b_2);
            ctx.N = ((int)(result_2) < 0);
            ctx.Z = (result_2 == 0);
            ctx.C = (result_2 < a_2);
            ctx.V = ((((int)((((a_2) ^ (result_2)) & ((b_2) ^ (result_2))))) < 0));
            ctx.R0 = (result_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = (33789583);
            Recomp.PushActiveCall(33789582);
            FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789582)) return;
            }
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789568, 4, true);
            ctx.R0 = (ctx.R5);
            uint a_3 = (ctx.R0);
            uint b_3 = (0xc);
            uint result_3 = (a_3 + b_3);
            ctx.N = ((int)(result_3) < 0);
            ctx.Z = (result_3 == 0);
            ctx.C = (result_3 < a_3);
            ctx.V = ((((int)((((a_3) ^ (result_3)) & ((b_3) ^ (result_3))))) < 0));
            ctx.R0 = (result_3);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = (33789591);
            Recomp.PushActiveCall(33789590);
            FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789590)) return;
            }
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789568, 3, true);
            uint a_4 = (ctx.R5);
            uint b_4 = (0);
            uint result_4 = (a_4 + b_4);
            ctx.N = ((int)(result_4) < 0);
            ctx.Z = (result_4 == 0);
            ctx.C = (result_4 < a_4);
            ctx.V = ((((int)((((a_4) ^ (result_4)) & ((b_4) ^ (result_4))))) < 0));
            ctx.R0 = (result_4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896, true);
            ctx.R14 = (33789597);
            Recomp.PushActiveCall(33789596);
            FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789596)) return;
            }
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789568, 2, true);
            // Advances by the stride and counts down, without setting flags. Example: stride 0x24
            // and count 3 visit R5, R5+0x24 and R5+0x48, then R4 reaches 0.
            ctx.R5 = (ctx.R5 + ctx.R6);
            ctx.R4 = (ctx.R4 - 1);
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33789600, 2, true);
            // Only Z is updated by this test against zero, and a nonzero count loops back to L1.
            // Because the count is tested before every decrement, R4 never goes below 0.
            uint value = (ctx.R4);
            ctx.Z = (value == 0);
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(33789574, true);
            goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33789600, 3, true);
            // After the loop, FUN_02026CE8 receives the original pointer from R7, with flags set
            // as at entry.
            uint a_5 = (ctx.R7);
            uint b_5 = (0);
            uint result_5 = (a_5 + b_5);
            ctx.N = ((int)(result_5) < 0);
            ctx.Z = (result_5 == 0);
            ctx.C = (result_5 < a_5);
            ctx.V = ((((int)((((a_5) ^ (result_5)) & ((b_5) ^ (result_5))))) < 0));
            ctx.R0 = (result_5);
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384, true);
            ctx.R14 = (33789611);
            Recomp.PushActiveCall(33789610);
            FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(33789610)) return;
            }
L6:
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(33789600, 1, true));
            // Pop mirrors the push: R3–R7 are reloaded from SP upward, the saved R14 is read as
            // the return target, and SP rises by 24.
            uint addr = (ctx.R13);
            uint addr_3 = (addr);
            ctx.R3 = Memory.Read32(addr_3);
            ctx.R4 = Memory.Read32(addr_3 + 0x4);
            ctx.R5 = Memory.Read32(addr_3 + 0x8);
            ctx.R6 = Memory.Read32(addr_3 + 0xc);
            ctx.R7 = Memory.Read32(addr_3 + 0x10);
            uint return_addr_1 = Memory.Read32(addr_3 + 0x14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 6, false);
            ctx.R13 = (addr + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(return_addr_1, (return_addr_1 & 0x1u) != 0);
            // A popped address that differs from the entry R14 is handled here. L1 and L5 are
            // jumped to directly. Any other address from 33789558 to 33789611 (33789558 + 54 =
            // 33789612) has no label and throws. Anything else goes through IndirectJump and then
            // TailJump with the R14 held before that jump.
            if ((return_addr_1 & 0xfffffffeu) != return_addr) {
                switch (return_addr_1 & 0xfffffffeu) {
                    case 33789574: goto L1;
                    case 33789600: goto L5;
                }
                if ((return_addr_1 & 0xfffffffeu) - 33789558 is >= 0 and < 54) throw Recomp.JumpError("FUN_02039674", 33789610, return_addr_1);
                uint return_addr_2 = (ctx.R14);
                Recomp.IndirectJump(ctx, return_addr_1);
                Recomp.TailJump(ctx, return_addr_2, return_addr);
            }
            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the popped return address, as a
            // BX-style return would set it.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return_addr_1 & 0x1u) << 5), 0xff);
        }
    }
}
