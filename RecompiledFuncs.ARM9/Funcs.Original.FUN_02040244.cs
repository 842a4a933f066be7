/*
 * Runs a Thumb routine on the emulated ARM9 state held in ctx. It takes two word arguments in R0
 * and R1, gets an entry count from one of two helpers and keeps it in R5, then fills fields of a
 * 0x30-byte-per-entry array that FUN_0206BF14 returns. When R0 is zero the fields come from byte
 * tables at 0x0219F7F4 and 0x021A0BCC; otherwise they come from the byte table at 0x0219F804 and
 * the buffers FUN_0203C8C0 and FUN_02075FE4 fill. Both paths then store words relative to the
 * pointer held at 0x0219E1EC and at fixed addresses, call two more routines and return the count.
 * Blocks are goto labels, so a pending resume, an unwinding callee or an inner return address can
 * re-enter any of them.
 */
using LibRecomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On entry R0 and R1 are the arguments, R13 is the stack pointer and R14 the return
        /// address with bit 0 marking Thumb. On exit R0 holds the count, R3-R7 and R13 are
        /// restored, and the CPSR Thumb bit follows bit 0 of the popped return address.
        /// </summary>
        public static void FUN_02040244(RecompContext ctx)
        {
            // The argument is the routine's start address in decimal: 33817156 equals 0x02040244.
            LibRecomp.ARM9.Recomp.NoteEntry(33817156U);
            // LR with bit 0 cleared is kept so the epilogue can tell a plain return (popped
            // address equals this value) from a jump elsewhere.
            uint entry_return = ctx.R14 & ~1U;
            // With a resume pending, the prologue and frame setup are skipped and control enters
            // the block whose start matches. The blocks then rely on the R13 and frame contents
            // already present in ctx and memory. Addresses are tried in ascending order and the
            // first match wins. If none matches, execution falls through to the normal entry.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040252U)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040268U)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204026AU)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204026EU)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204028EU)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020402ACU)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020402CEU)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020402F4U)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020402FCU)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040304U)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040322U)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040324U)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040346U)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040350U)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02040374U)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204037CU)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0204039CU)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020403A2U)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020403DCU)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020403ECU)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020403FCU)) goto L20;
            }
            // Each block adds its fetch cost, records its start address, and calls HandleEvents
            // once Cycles reaches NextEvent. Scheduled events therefore run only at block starts,
            // never inside a block.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040240U, 0x07, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02040244U);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02040244U);
            // Pushes R3-R7 and LR as six words below SP, R3 at the lowest address and LR at the
            // highest, in the same order the epilogue pops them. SequentialSaving is subtracted
            // once for the six-word run instead of charging each word separately.
            uint old_sp = ctx.R13;
            uint push_addr = old_sp - 0x18U;
            NTRModern.ARM9.Memory.Write32(push_addr, ctx.R3);
            NTRModern.ARM9.Memory.Write32(push_addr + 4U, ctx.R4);
            NTRModern.ARM9.Memory.Write32(push_addr + 8U, ctx.R5);
            NTRModern.ARM9.Memory.Write32(push_addr + 12U, ctx.R6);
            NTRModern.ARM9.Memory.Write32(push_addr + 16U, ctx.R7);
            NTRModern.ARM9.Memory.Write32(push_addr + 20U, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(push_addr, 6, true);
            // The frame is 0x18 bytes of saved registers plus 0x78 of locals: [sp] first argument,
            // [sp+4] second argument, [sp+8] slot-byte address, [sp+0xC] source index, [sp+0x10]
            // counter, sp+0x14 and sp+0x24 callee buffers, sp+0x58..0x77 a copied 32-byte table.
            ctx.R13 = old_sp - 0x18U;
            ctx.R13 -= 0x78U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040404U);
            // R4 is the copy source, R3 the destination sp+0x58 and R2 the pass count of 4.
            ctx.R4 = 0x020E2F08U;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4U, ctx.R1);
            ctx.R3 = ctx.R13 + 0x58U;
            ctx.R2 = 0x04U;
        // Each pass moves two words, so four passes copy 32 bytes from 0x020E2F08 into
        // sp+0x58..sp+0x77. That range ends exactly at the top of the 0x78-byte local area. R4 and
        // R3 each step by 8, and Z from the decrement ends the loop when R2 reaches 0.
        L0:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040240U, 0x04, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02040252U);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02040252U);
            uint gTaskList = ctx.R4;
            uint p_task_list = gTaskList;
            ctx.R0 = NTRModern.ARM9.Memory.Read32(p_task_list);
            ctx.R1 = NTRModern.ARM9.Memory.Read32(p_task_list + 4U);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(p_task_list, 2, false);
            ctx.R4 = gTaskList + 8U;
            uint p_task_list_next = ctx.R3;
            uint p_next = p_task_list_next;
            NTRModern.ARM9.Memory.Write32(p_next, ctx.R0);
            NTRModern.ARM9.Memory.Write32(p_next + 4U, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(p_next, 2, true);
            ctx.R3 = p_task_list_next + 8U;
            uint task_index = ctx.R2 - 0x1U;
            ctx.Z = task_index == 0;
            ctx.R2 = task_index;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040252U, true);
                goto L0;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040240U, 0x03, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040260U, 0x02, true);
            // The counter at [sp+0x10] starts at 0. Only the path taken when the first argument is
            // zero increments it.
            ctx.R0 = 0x00U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10U, ctx.R0);
            // Compares the first argument with 0, which sets all four flags, though only Z is
            // tested. A nonzero argument calls FUN_0203D378 and zero calls FUN_0203D0AC. Both
            // calls return the entry count in R0.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint v = ctx.R0;
            uint u = 0U;
            uint result = v - u;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = v >= u;
            ctx.V = (int)((v ^ u) & (v ^ result)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204026AU, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040260U, 0x02, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D0ACU, true);
            // Every call follows one pattern. R14 gets the return address with bit 0 set, and the
            // call site is pushed for tracking, then popped after the call. If the callee is
            // unwinding and execution cannot resume here, the routine returns at once without
            // popping its frame.
            ctx.R14 = 0x02040269U; LibRecomp.ARM9.Recomp.PushActiveCall(0x02040268U);
            Funcs.FUN_0203D0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02040268U)) return;
        // Return point of FUN_0203D0AC; it jumps over the other call to the shared continuation.
        L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040260U, 0x01, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204026EU, true);
            goto L3;
        L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040260U, 0x02, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203D378U, true);
            ctx.R14 = 0x0204026FU; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204026EU);
            Funcs.FUN_0203D378(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204026EU)) return;
        // Shared continuation: R5 takes the count returned by either helper and keeps it for the
        // rest of the routine.
        L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040260U, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040280U, 7, true);
            // Picks one word of the copied table as the third argument of the next call. The row
            // is the first argument, 16 bytes per row, and the column is count - 1, 4 bytes each.
            // Example: argument 1 and count 3 give sp+0x58+16+8, which is sp+0x70.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            ctx.R5 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            ctx.R0 = 0x0219E1ECU;
            ctx.R3 = ctx.R2 << 4;
            ctx.R2 = ctx.R5 - 0x1U;
            ctx.R6 = ctx.R13 + 0x58U;
            // R4 becomes 0x21 << 4 = 0x210. It keeps that value up to the branch at L4, and both
            // later paths derive their offsets from it.
            ctx.R4 = 0x21U;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R4 = ctx.R4 << 4;
            ctx.R2 = ctx.R2 << 2;
            ctx.R3 = ctx.R6 + ctx.R3;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R3);
            // R0 becomes the pointer word at 0x0219E1EC plus 0x210. The ADD flags C and V and the
            // N and Z flags from moving 1 into R1 mimic the Thumb flag-setting forms; no later
            // code reads them before they are overwritten.
            uint uu = ctx.R0;
            uint vv = ctx.R4;
            uint sum = uu + vv;
            ctx.C = sum < uu;
            ctx.V = (int)((uu ^ sum) & (vv ^ sum)) < 0;
            ctx.R0 = sum;
            uint val = 0x01U;
            ctx.N = (int)val < 0;
            ctx.Z = val == 0;
            ctx.R1 = val;
            // Calls FUN_0206BF14(base+0x210, 1, table word). The R0 result is the start of the
            // 0x30-byte entry array.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206BF14U, true);
            ctx.R14 = 0x0204028FU; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204028EU);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204028EU)) return;
        L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040280U, 0x04, true);
            // R7 keeps the entry array for the rest of the routine. A nonzero first argument takes
            // the L12 path.
            ctx.R7 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            uint w = ctx.R0;
            ctx.Z = w == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040346U, true);
                goto L12;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040280U, 0x05, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402A0U, 0x06, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            // Clears the word at base+0x230 (0x210 + 0x20) and leaves 0x230 in both R12 and R4.
            // The loop reads this counter through R12 and writes it through R4. R1 = 0 is the
            // index i, and the loop test runs first, so a count of 0 or less skips the loop.
            ctx.R0 = 0x0219E1ECU;
            ctx.R1 = 0x00U;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x20U;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0x20U;
            ctx.R12 = ctx.R0;
            ctx.R4 = ctx.R4 + 0x20U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040324U, true);
            goto L11;
        // Loop body for index i. The entry at R7 + i*0x30 gets 1 at +0x10 before any check;
        // example: i = 2 gives R7+0x60. Skipped entries keep the 1, and L9 resets it to 0 for
        // entries it fills.
        L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402A0U, 0x08, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020402ACU);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020402ACU);
            ctx.R0 = 0x30U;
            uint p = ctx.R1 * ctx.R0;
            ctx.R0 = p;
            ctx.R3 = ctx.R7 + ctx.R0;
            ctx.R0 = 0x01U;
            NTRModern.ARM9.Memory.Write32(ctx.R3 + 0x10U, ctx.R0);
            // A zero second argument skips the kind check and goes straight to L6.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x4U);
            uint arg1 = ctx.R0;
            ctx.Z = arg1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020402CEU, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402A0U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402C0U, 0x07, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204040CU);
                ctx.R0 = 0x0219F7F4U;
                ctx.R2 = 0x70U;
                // The signed byte at 0x0219F7F4+i selects a 0x70-byte record at 0x021A0BCC. If the
                // record's byte at +0xC equals 0xF, entry i is skipped through L10, which only
                // advances i.
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                uint scaled = ctx.R0 * ctx.R2;
                ctx.R2 = scaled;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040410U);
                ctx.R0 = 0x021A0BCCU;
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 0xCU);
                uint kind_diff = ctx.R0 - 0xFU;
                ctx.Z = kind_diff == 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040322U, true);
                    goto L10;
                }
            }
        // Rereads the same signed byte. A value of -1 (0xFF sign-extended to 0xFFFFFFFF, equal to
        // ~0) skips entry i. Any other value is stored at entry+0x20.
        L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402C0U, 0x06, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204040CU);
            ctx.R0 = 0x0219F7F4U;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
            ctx.R0 = 0x00U;
            ctx.R0 = ~ctx.R0;
            uint id_diff = ctx.R2 - ctx.R0;
            ctx.Z = id_diff == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040322U, true);
                goto L10;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402C0U, 0x03, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402E0U, 0x09, true);
            NTRModern.ARM9.Memory.Write32(ctx.R3 + 0x20U, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204040CU);
            ctx.R2 = 0x0219F7F4U;
            ctx.R3 = 0x70U;
            // The byte at record+0xE picks the level stored at entry+0x24. It starts at 1, mask 4
            // sets 4, mask 2 sets 3 and mask 1 sets 2. Later tests overwrite earlier ones, so the
            // lowest set bit wins: 0x06 gives 3, 0x07 gives 2 and 0x00 gives 1.
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R0 = 0x01U;
            uint scaled2 = ctx.R2 * ctx.R3;
            ctx.R3 = scaled2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040410U);
            ctx.R2 = 0x021A0BCCU;
            ctx.R2 = ctx.R2 + ctx.R3;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R2 + 0xEU);
            ctx.R3 = 0x04U;
            uint bit4 = ctx.R3 & ctx.R2;
            ctx.Z = bit4 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020402F4U, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402E0U, 0x01, true);
                ctx.R0 = 0x04U;
            }
        // R0 may already hold 4 from the mask-4 test; a set mask-2 bit replaces it with 3.
        L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402E0U, 0x03, true);
            ctx.R3 = 0x02U;
            uint bit2 = ctx.R3 & ctx.R2;
            ctx.Z = bit2 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020402FCU, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402E0U, 0x01, true);
                ctx.R0 = 0x03U;
            }
        // Last level test; a set mask-1 bit gives 2 whatever the earlier tests chose.
        L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020402E0U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040300U, 0x01, true);
            ctx.R3 = 0x01U;
            uint bit1 = ctx.R2 & ctx.R3;
            ctx.Z = bit1 == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040304U, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040300U, 0x01, true);
                ctx.R0 = 0x02U;
            }
        // Stores the level at entry+0x24, clears entry+0x10 and adds 1 to the word at base+0x230.
        // That word is read through R12 and written through R4, both 0x230, and the base is
        // reloaded from 0x0219E1EC each time. The local counter at [sp+0x10] also goes up by one.
        L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040300U, 0x0E, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040320U, 0x01, true);
            ctx.R2 = 0x30U;
            uint entry_offset = ctx.R1 * ctx.R2;
            ctx.R2 = entry_offset;
            ctx.R2 = ctx.R7 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 0x24U, ctx.R0);
            ctx.R0 = 0x00U;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + 0x10U, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            ctx.R0 = 0x0219E1ECU;
            ctx.R2 = ctx.R12;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            ctx.R2 = ctx.R2 + 1U;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R4, ctx.R2);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10U);
            ctx.R0 = ctx.R0 + 1U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10U, ctx.R0);
        // Both skip paths join here; only i advances.
        L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040320U, 0x01, true);
            ctx.R1 = ctx.R1 + 1U;
        // Loops back to L5 while i < count as signed integers, tested by N != V like a Thumb BLT.
        // A negative count therefore never iterates.
        L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040320U, 0x02, true);
            uint i_val = ctx.R1;
            uint i_count = ctx.R5;
            uint i_diff = i_val - i_count;
            ctx.N = (int)i_diff < 0;
            ctx.V = (int)((i_val ^ i_count) & (i_val ^ i_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020402ACU, true);
                goto L5;
            }
            // Stores 3 at base+0x234 (0x8D << 2). The number of filled entries plus 0x5D goes back
            // to [sp+0x10] and to 0x021A4868; with 2 filled entries the value is 0x5F.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040320U, 0x0C, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040340U, 0x03, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            ctx.R1 = 0x0219E1ECU;
            ctx.R0 = 0x03U;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R1 = 0x8DU;
            ctx.R1 = ctx.R1 << 2;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10U);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040414U);
            ctx.R2 = 0x021A4868U;
            ctx.R1 = ctx.R1 + 0x5DU;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10U, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
            // R1 = 3 - 4 wraps to 0xFFFFFFFF, which is stored at 0x021A4838. The path then joins
            // the common tail at L18.
            ctx.R1 = ctx.R0 - 0x4U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040418U);
            ctx.R0 = 0x021A4838U;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020403DCU, true);
            goto L18;
        // Path for a nonzero first argument. R6 is the output index j and [sp+0xC] the source
        // index k, both starting at 0. R4 becomes 0x210 + 0x46 = 0x256, the record stride of the
        // 0x021A1B8C table.
        L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040340U, 0x05, true);
            ctx.R0 = 0x00U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xCU, ctx.R0);
            ctx.R6 = 0x00U;
            ctx.R4 = ctx.R4 + 0x46U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020403A2U, true);
            goto L17;
        // [sp+8] keeps the address of slot byte k so that byte can be read again after the two
        // calls. A slot byte of -1 goes to L16, where only k advances.
        L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040340U, 0x08, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040360U, 0x02, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02040350U);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02040350U);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x0204041CU);
            ctx.R1 = 0x0219F804U;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCU);
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8U, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCU);
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            ctx.R0 = 0x00U;
            ctx.R0 = ~ctx.R0;
            uint slot_diff = ctx.R2 - ctx.R0;
            ctx.Z = slot_diff == 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0204039CU, true);
                goto L16;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040360U, 0x08, true);
            // The record address is 0x021A1B8C + slot*0x256; example: slot 2 gives 0x021A2038.
            // FUN_0203C8C0 receives the buffer sp+0x14 and the record's halfword at +0x14.
            ctx.R1 = ctx.R2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040420U);
            ctx.R2 = 0x021A1B8CU;
            uint slot_offset = ctx.R4 * ctx.R1;
            ctx.R1 = slot_offset;
            uint base_addr = ctx.R2;
            uint off_val = ctx.R1;
            uint entry_addr = base_addr + off_val;
            ctx.N = (int)entry_addr < 0;
            ctx.Z = entry_addr == 0;
            ctx.C = entry_addr < base_addr;
            ctx.V = (int)((base_addr ^ entry_addr) & (off_val ^ entry_addr)) < 0;
            ctx.R1 = entry_addr;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x14U);
            ctx.R0 = ctx.R13 + 0x14U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203C8C0U, true);
            ctx.R14 = 0x02040375U; LibRecomp.ARM9.Recomp.PushActiveCall(0x02040374U);
            Funcs.FUN_0203C8C0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02040374U)) return;
        // FUN_02075FE4 receives the buffer sp+0x24 and the buffer sp+0x14 that the previous call
        // filled.
        L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040360U, 0x04, true);
            ctx.R0 = ctx.R13 + 0x24U;
            ctx.R1 = ctx.R13 + 0x14U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02075FE4U, true);
            ctx.R14 = 0x0204037DU; LibRecomp.ARM9.Recomp.PushActiveCall(0x0204037CU);
            Funcs.FUN_02075FE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0204037CU)) return;
        // The byte at sp+0x56 (0x24 + 0x32) minus 1 goes to entry j at +0x20, and the signed slot
        // byte goes to +0x24. Fields +0x28 and +0x10 are cleared. Only this block advances j.
        L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040360U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040380U, 0x0E, true);
            ctx.R1 = ctx.R13 + 0x24U;
            ctx.R1 = ctx.R1 + 0x32U;
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1);
            ctx.R0 = 0x30U;
            uint slot_entry_offset = ctx.R6 * ctx.R0;
            ctx.R0 = slot_entry_offset;
            ctx.R0 = ctx.R7 + ctx.R0;
            ctx.R1 = ctx.R1 - 0x1U;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x20U, ctx.R1);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x8U);
            ctx.R1 = 0x00U;
            ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
            ctx.R6 = ctx.R6 + 1U;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x24U, ctx.R1);
            ctx.R1 = 0x00U;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x28U, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x10U, ctx.R1);
        // k advances on every pass, filled or skipped. The loop therefore keeps reading slot bytes
        // until count of them are not -1.
        L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040380U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403A0U, 0x01, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0xCU);
            ctx.R0 = ctx.R0 + 0x1U;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xCU, ctx.R0);
        // Loops back to L13 while j < count as signed integers, tested by N != V.
        L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403A0U, 0x02, true);
            uint j_val = ctx.R6;
            uint j_count = ctx.R5;
            uint j_diff = j_val - j_count;
            ctx.N = (int)j_diff < 0;
            ctx.V = (int)((j_val ^ j_count) & (j_val ^ j_diff)) < 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02040350U, true);
                goto L13;
            }
            // After the second loop, base+0x234 gets 8. 0x021A4868 gets count + 0x59; with count 3
            // that is 0x5C.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403A0U, 0x0D, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403C0U, 0x0E, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            ctx.R0 = 0x0219E1ECU;
            ctx.R3 = 0x8DU;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 0x08U;
            ctx.R3 = ctx.R3 << 0x2;
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R3, ctx.R1);
            ctx.R4 = ctx.R5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040414U);
            ctx.R2 = 0x021A4868U;
            ctx.R4 = ctx.R4 + 0x59U;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040418U);
            ctx.R2 = 0x021A4838U;
            // R1 = 8 - 9 wraps to 0xFFFFFFFF, which is stored at 0x021A4838.
            ctx.R1 = ctx.R1 - 0x09U;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
            // The offset 0x234 - 0xC = 0x228 gets 0x3C. The base is reloaded from 0x0219E1EC for
            // each of these stores.
            ctx.R2 = ctx.R3;
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 0x3CU;
            ctx.R2 = ctx.R2 - 0xCU;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R2, ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // The offset 0x234 - 0x10 = 0x224 gets 0x3C - 0x3E, which wraps to 0xFFFFFFFE.
            ctx.R1 = ctx.R1 - 0x3EU;
            ctx.R3 = ctx.R3 - 0x10U;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
            // The entry at index count, one past the last filled entry, gets 1 at +0x10.
            ctx.R0 = 0x30U;
            uint last_offset = ctx.R5 * ctx.R0;
            ctx.R0 = last_offset;
            ctx.R1 = 0x01U;
            ctx.R0 = ctx.R7 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x10U, ctx.R1);
        // Both paths join here and call FUN_0206A638(base+0x210, 1). The flag writes mirror the
        // Thumb forms, as before the first call.
        L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403C0U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403E0U, 0x06, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040408U);
            ctx.R0 = 0x0219E1ECU;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = 0x21U;
            ctx.R0 = ctx.R0 << 4;
            uint va = ctx.R1;
            uint vb = ctx.R0;
            uint sum2 = va + vb;
            ctx.C = sum2 < va;
            ctx.V = (int)((va ^ sum2) & (vb ^ sum2)) < 0;
            ctx.R0 = sum2;
            uint val2 = 0x01U;
            ctx.N = (int)val2 < 0;
            ctx.Z = val2 == 0;
            ctx.R1 = val2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0206A638U, true);
            ctx.R14 = 0x020403EDU; LibRecomp.ARM9.Recomp.PushActiveCall(0x020403ECU);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020403ECU)) return;
        L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403E0U, 0x08, true);
            // Sets mask 2 in the byte at 0x021324D0+4 with a read-modify-write, then calls
            // FUN_0205C7B4 with R0 = 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02040424U);
            ctx.R1 = 0x021324D0U;
            ctx.R0 = 0x02U;
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 0x4U);
            ctx.R0 = ctx.R0 | ctx.R2;
            NTRModern.ARM9.Memory.Write8(ctx.R1 + 0x4U, (byte)ctx.R0);
            uint zero = 0x00U;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205C7B4U, true);
            ctx.R14 = 0x020403FDU; LibRecomp.ARM9.Recomp.PushActiveCall(0x020403FCU);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020403FCU)) return;
        // Returns the count in R0, setting flags the way an add of 0 does. Z is set only for a
        // zero count, and C and V always end up clear.
        L20:
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020403E0U, 0x02, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02040400U, 0x01, true);
            uint ret_src = ctx.R5;
            uint ret_zero = 0U;
            uint ret_sum = ret_src + ret_zero;
            ctx.N = (int)ret_sum < 0;
            ctx.Z = ret_sum == 0;
            ctx.C = ret_sum < ret_src;
            ctx.V = (int)((ret_src ^ ret_sum) & (ret_zero ^ ret_sum)) < 0;
            ctx.R0 = ret_sum;
            // Frees the 0x78-byte local area, then pops the six words in push order. SP ends at
            // its value on entry, because 0x78 + 0x18 matches the prologue.
            ctx.R13 += 0x78U;
            uint pop_sp = ctx.R13;
            uint pop_addr = pop_sp;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(pop_addr);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(pop_addr + 4U);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(pop_addr + 8U);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(pop_addr + 12U);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(pop_addr + 16U);
            uint return_target = NTRModern.ARM9.Memory.Read32(pop_addr + 20U);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pop_addr, 6, false);
            ctx.R13 = pop_sp + 0x18U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(return_target, (return_target & 1U) != 0);
            // A popped address equal to the entry LR is a plain return. Otherwise the address is
            // routed by the switch below.
            if ((return_target & ~1U) != entry_return)
            {
                uint target_pc = return_target & ~1U;
                // Addresses that start a block of this routine continue there with the restored
                // registers.
                switch (target_pc)
                {
                    case 0x02040252U: goto L0;
                    case 0x0204026AU: goto L2;
                    case 0x0204026EU: goto L3;
                    case 0x020402ACU: goto L5;
                    case 0x020402CEU: goto L6;
                    case 0x020402F4U: goto L7;
                    case 0x020402FCU: goto L8;
                    case 0x02040304U: goto L9;
                    case 0x02040322U: goto L10;
                    case 0x02040324U: goto L11;
                    case 0x02040346U: goto L12;
                    case 0x02040350U: goto L13;
                    case 0x0204039CU: goto L16;
                    case 0x020403A2U: goto L17;
                    case 0x020403DCU: goto L18;
                }
                // The unsigned subtraction maps 0x02040246..0x02040427 to 0..0x1E1. Addresses
                // below the start wrap to large values and fail the test. An address inside that
                // range that is not a known block raises JumpError.
                if (target_pc - 0x02040246U < 0x1E2U)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02040244", 0x02040400U, return_target);
                }
                // Addresses outside the routine go through IndirectJump. TailJump is then given
                // the LR captured before that call and the entry return address.
                uint saved_lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, return_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, saved_lr, entry_return);
            }
            // Bit 5 of the CPSR is the Thumb bit; it is taken from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (return_target & 1U) << 5, 0xFF);
        }
    }
}
