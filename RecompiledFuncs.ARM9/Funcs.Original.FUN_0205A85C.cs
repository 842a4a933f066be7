/*
 * Releases a structure's resources through the same steps as FUN_0205A80C, with one extra call,
 * and returns the structure address in R0. The structure address arrives in R0, and the method
 * first writes a fixed word to its offset 0. It clears the 17 word slots at offsets 0x380 to
 * 0x3C0, handing each non-zero one to FUN_0205A8B4 first. It then passes R5 + 0x1DC and R5 + 0x38
 * to FUN_0202FA5C, R5 + 0x20 to FUN_02023118, R5 to FUN_020250AC, and finally R5 to FUN_0205799C.
 * R5 holds the structure address throughout. Six call sites record return points that an unwind or
 * a pending resume can re-enter.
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
        /// <summary>
        /// 0x0205a85c
        /// </summary>
        public static void FUN_0205A85C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0205A85Cu);
            /* 0000: push {r3, r4, r5, r6, r7, lr} */
            uint temp_lr = (uint)ctx.R14 & ~1u;
            // A pending resume jumps to the first listed address it claims and bypasses the push.
            // The list covers the loop head, the increment step and the return point of each of
            // the six calls.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205A86Au)) goto L_0x0205A86A;
                if (Recomp.TakePendingResume(0x0205A878u)) goto L_0x0205A878;
                if (Recomp.TakePendingResume(0x0205A87Eu)) goto L_0x0205A87E;
                if (Recomp.TakePendingResume(0x0205A88Eu)) goto L_0x0205A88E;
                if (Recomp.TakePendingResume(0x0205A896u)) goto L_0x0205A896;
                if (Recomp.TakePendingResume(0x0205A89Eu)) goto L_0x0205A89E;
                if (Recomp.TakePendingResume(0x0205A8A4u)) goto L_0x0205A8A4;
                if (Recomp.TakePendingResume(0x0205A8AAu)) goto L_0x0205A8AA;
            }

            // Two fetch windows are charged. 0x0205A85C and 0x0205A85E sit in the window at
            // 0x0205A840, and the five instructions from 0x0205A860 to 0x0205A868 sit in the one
            // at 0x0205A860.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A840u, 2, true) + CPUTiming.FetchCycles(0x0205A860u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205A85Cu);
            // Events run here only when the cycle total has reached NextEvent. The same check
            // repeats at the loop head on each pass.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0205A85Cu);
            uint ptr_sp = ctx.R13;
            // Six words go below SP, R3 lowest and LR at SP-4, and SP drops by 0x18. The epilogue
            // reads them back from the same offsets.
            uint temp_sp = ptr_sp - 0x18u;
            Memory.Write32(temp_sp, ctx.R3);
            Memory.Write32(temp_sp + 4u, ctx.R4);
            Memory.Write32(temp_sp + 8u, ctx.R5);
            Memory.Write32(temp_sp + 12u, ctx.R6);
            Memory.Write32(temp_sp + 16u, ctx.R7);
            Memory.Write32(temp_sp + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp, 6, true);
            ctx.R13 = ptr_sp - 0x18u;
            /* 0002: mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* 0004: ldr r0, [0x0205a8b0] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205A8B0u);
            // The literal at 0x0205A8B0 is folded to a constant, and only its read cost is
            // charged. It is stored as the first word of the structure before the slot loop
            // starts.
            ctx.R0 = 0x020FF8F0u;
            /* 0006: mov r7, 0xe */
            ctx.R7 = 14u;
            /* 0008: str r0, [r5] */
            Memory.Write32(ctx.R5, ctx.R0);
            /* 000a: mov r4, 0x0 */
            ctx.R4 = 0u;
            /* 000c: lsl r7, r7, 0x6 */
            ctx.R7 = ctx.R7 << 6;
// Loop head. R6 = R4 * 4, and R7 was fixed at 14 << 6 = 0x380 before the loop, so the slot is at
// R5 + R6 + 0x380. Index 0 reads R5 + 0x380 and index 16 reads R5 + 0x3C0.
L_0x0205A86A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A860u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205A86Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0205A86Au);
            /* 000e: lsl r6, r4, 0x2 */
            ctx.R6 = ctx.R4 << 2;
            /* 0010: add r0, r5, r6 */
            ctx.R0 = unchecked(ctx.R5 + ctx.R6);
            /* 0012: ldr r0, [r0, r7] */
            ctx.R0 = Loads.Word(unchecked(ctx.R0 + ctx.R7));
            /* 0014: cmp r0, 0x0 */
            {
                // The beq uses only Z. Comparing against 0 always leaves C true and V false, and N
                // copies bit 31 of the loaded word.
                uint t_a = ctx.R0;
                uint t_b = 0u;
                uint t_r = unchecked(t_a - t_b);
                ctx.N = (int)t_r < 0;
                ctx.Z = t_r == 0u;
                ctx.C = t_a >= t_b;
                ctx.V = (((t_a ^ t_b) & (t_a ^ t_r)) >> 31) != 0;
            }
            /* 0016: beq 0x0205a87e */
            if (ctx.Z)
            {
                // A zero slot goes directly to the increment, with no call and no store.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A87Eu, true);
                goto L_0x0205A87E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A860u, 2, true);
            /* 0018: bl FUN_0205a8b4 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A8B4u, true);
            // The return address in LR carries bit 0 for a Thumb return. PushActiveCall and the
            // resume label use 0x0205A878 with that bit clear.
            ctx.R14 = 0x0205A879u;
            Recomp.PushActiveCall(0x0205A878u);
            Funcs.FUN_0205A8B4(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through, execution resumes at 0x0205A878 only when TryResumeAt
            // accepts it. Otherwise the method leaves immediately, skipping the epilogue, so SP
            // stays lowered.
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A878u)) goto L_0x0205A878;
                return;
            }
// The zeroing store recomputes R5 + R6 + R7 after the call, so it depends on those three registers
// keeping their values across FUN_0205A8B4.
L_0x0205A878:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A860u, 3, true);
            /* 001c: add r1, r5, r6 */
            ctx.R1 = unchecked(ctx.R5 + ctx.R6);
            /* 001e: mov r0, 0x0 */
            ctx.R0 = 0u;
            /* 0020: str r0, [r1, r7] */
            Memory.Write32(unchecked(ctx.R1 + ctx.R7), ctx.R0);
// The increment spans 0x0205A87E in one fetch window and 0x0205A880 to 0x0205A882 in the next,
// hence the 1 + 2 counts.
L_0x0205A87E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A860u, 1, true) + CPUTiming.FetchCycles(0x0205A880u, 2, true);
            /* 0022: add r4, 0x1 */
            ctx.R4 = ctx.R4 + 1u;
            /* 0024: cmp r4, 0x11 */
            {
                // blt tests N != V, so only those two flags are computed. R4 values 1 to 16 give a
                // negative difference and loop back. R4 = 17 gives 0, clearing both N and V, and
                // ends the loop after 17 passes.
                uint t_a = ctx.R4;
                uint t_b = 0x11u;
                uint t_r = unchecked(t_a - t_b);
                ctx.N = (int)t_r < 0;
                ctx.V = (((t_a ^ t_b) & (t_a ^ t_r)) >> 31) != 0;
            }
            /* 0026: blt 0x0205a86a */
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A86Au, true);
                goto L_0x0205A86A;
            }
            /* 0028: mov r0, 0x77 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A880u, 5, true);
            // R0 becomes 0x77 << 2 = 0x1DC. Added to R5, this gives the first argument for
            // FUN_0202FA5C.
            ctx.R0 = 0x77u;
            /* 002a: lsl r0, r0, 0x2 */
            ctx.R0 = ctx.R0 << 2;
            /* 002c: add r0, r5, r0 */
            uint t_cglob_29_8_1 = ctx.R5;
            // C is the unsigned carry of the add, seen as a result below the first operand. V
            // flags two same-signed operands producing a result of the other sign.
            uint ptr_right_cglob__29_8_1 = ctx.R0;
            uint result_cglob__29_8_1 = unchecked(t_cglob_29_8_1 + ptr_right_cglob__29_8_1);
            ctx.N = (int)result_cglob__29_8_1 < 0;
            ctx.Z = result_cglob__29_8_1 == 0u;
            ctx.C = result_cglob__29_8_1 < t_cglob_29_8_1;
            ctx.V = ((((t_cglob_29_8_1 ^ result_cglob__29_8_1) & (ptr_right_cglob__29_8_1 ^ result_cglob__29_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__29_8_1;
            /* 002e: bl FUN_0202fa5c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5Cu, true);
            ctx.R14 = 0x0205A88Fu;
            Recomp.PushActiveCall(0x0205A88Eu);
            Funcs.FUN_0202FA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A88Eu)) goto L_0x0205A88E;
                return;
            }
// The second FUN_0202FA5C call receives R5 + 0x38.
L_0x0205A88E:
            /* 0032: mov r0, r5 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A880u, 4, true);
            ctx.R0 = ctx.R5;
            /* 0034: add r0, 0x38 */
            uint t_cglob_35_8_1 = ctx.R0;
            uint ptr_right_cglob__35_8_1 = 56u;
            uint result_cglob__35_8_1 = unchecked(t_cglob_35_8_1 + ptr_right_cglob__35_8_1);
            ctx.N = (int)result_cglob__35_8_1 < 0;
            ctx.Z = result_cglob__35_8_1 == 0u;
            ctx.C = result_cglob__35_8_1 < t_cglob_35_8_1;
            ctx.V = ((((t_cglob_35_8_1 ^ result_cglob__35_8_1) & (ptr_right_cglob__35_8_1 ^ result_cglob__35_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__35_8_1;
            /* 0036: bl FUN_0202fa5c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5Cu, true);
            ctx.R14 = 0x0205A897u;
            Recomp.PushActiveCall(0x0205A896u);
            Funcs.FUN_0202FA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A896u)) goto L_0x0205A896;
                return;
            }
// FUN_02023118 receives R5 + 0x20.
L_0x0205A896:
            /* 003a: mov r0, r5 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A880u, 4, true);
            ctx.R0 = ctx.R5;
            /* 003c: add r0, 0x20 */
            uint t_cglob_3A_8_1 = ctx.R0;
            uint ptr_right_cglob__3A_8_1 = 32u;
            uint result_cglob__3A_8_1 = unchecked(t_cglob_3A_8_1 + ptr_right_cglob__3A_8_1);
            ctx.N = (int)result_cglob__3A_8_1 < 0;
            ctx.Z = result_cglob__3A_8_1 == 0u;
            ctx.C = result_cglob__3A_8_1 < t_cglob_3A_8_1;
            ctx.V = ((((t_cglob_3A_8_1 ^ result_cglob__3A_8_1) & (ptr_right_cglob__3A_8_1 ^ result_cglob__3A_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__3A_8_1;
            /* 003e: bl FUN_02023118 */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118u, true);
            ctx.R14 = 0x0205A89Fu;
            Recomp.PushActiveCall(0x0205A89Eu);
            Funcs.FUN_02023118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A89Eu)) goto L_0x0205A89E;
                return;
            }
// With an addend of 0, R0 is just R5. C and V come out false, and N and Z describe the structure
// address.
L_0x0205A89E:
            /* 0042: add r0, r5, 0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A880u, 1, true) + CPUTiming.FetchCycles(0x0205A8A0u, 2, true);
            uint t_cglob_40_8_1 = ctx.R5;
            uint ptr_right_cglob__40_8_1 = 0u;
            uint result_cglob__40_8_1 = unchecked(t_cglob_40_8_1 + ptr_right_cglob__40_8_1);
            ctx.N = (int)result_cglob__40_8_1 < 0;
            ctx.Z = result_cglob__40_8_1 == 0u;
            ctx.C = result_cglob__40_8_1 < t_cglob_40_8_1;
            ctx.V = ((((t_cglob_40_8_1 ^ result_cglob__40_8_1) & (ptr_right_cglob__40_8_1 ^ result_cglob__40_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__40_8_1;
            /* 0044: bl FUN_020250ac */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250ACu, true);
            ctx.R14 = 0x0205A8A5u;
            Recomp.PushActiveCall(0x0205A8A4u);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A8A4u)) goto L_0x0205A8A4;
                return;
            }
// This step, along with the FUN_0205799C call after it, is what lengthens this method past
// FUN_0205A80C: the structure is passed once more after FUN_020250AC returns.
L_0x0205A8A4:
            /* 0048: add r0, r5, 0x0 */
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205A8A0u, 3, true);
            uint t_cglob_46_8_1 = ctx.R5;
            uint ptr_right_cglob__46_8_1 = 0u;
            uint result_cglob__46_8_1 = unchecked(t_cglob_46_8_1 + ptr_right_cglob__46_8_1);
            ctx.N = (int)result_cglob__46_8_1 < 0;
            ctx.Z = result_cglob__46_8_1 == 0u;
            ctx.C = result_cglob__46_8_1 < t_cglob_46_8_1;
            ctx.V = ((((t_cglob_46_8_1 ^ result_cglob__46_8_1) & (ptr_right_cglob__46_8_1 ^ result_cglob__46_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__46_8_1;
            /* 004a: bl FUN_0205799c */
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x0205A8ABu;
            Recomp.PushActiveCall(0x0205A8AAu);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding)
            {
                if (Recomp.TryResumeAt(0x0205A8AAu)) goto L_0x0205A8AA;
                return;
            }
// R0 is reset to R5 after the final call, so the structure address is what the caller receives in
// R0.
L_0x0205A8AA:
            /* 004e: add r0, r5, 0x0 */
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205A8A0u, 2, true);
            uint t_cglob_4E_8_1 = ctx.R5;
            uint ptr_right_cglob__4E_8_1 = 0u;
            uint result_cglob__4E_8_1 = unchecked(t_cglob_4E_8_1 + ptr_right_cglob__4E_8_1);
            ctx.N = (int)result_cglob__4E_8_1 < 0;
            ctx.Z = result_cglob__4E_8_1 == 0u;
            ctx.C = result_cglob__4E_8_1 < t_cglob_4E_8_1;
            ctx.V = ((((t_cglob_4E_8_1 ^ result_cglob__4E_8_1) & (ptr_right_cglob__4E_8_1 ^ result_cglob__4E_8_1)) >> 31) != 0);
            ctx.R0 = result_cglob__4E_8_1;
            /* 0050: pop {r3, r4, r5, r6, r7, pc} */
            uint ptr_sp54 = ctx.R13;
            // The popped LR is held in temp_pc and is not written to R14. SP rises by 0x18, back
            // to its value at entry.
            uint temp_sp54 = ptr_sp54;
            ctx.R3 = Memory.Read32(temp_sp54);
            ctx.R4 = Memory.Read32(temp_sp54 + 4u);
            ctx.R5 = Memory.Read32(temp_sp54 + 8u);
            ctx.R6 = Memory.Read32(temp_sp54 + 12u);
            ctx.R7 = Memory.Read32(temp_sp54 + 16u);
            uint temp_pc = Memory.Read32(temp_sp54 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp54, 6, false);
            ctx.R13 = ptr_sp54 + 0x18u;
            // Jump timing is chosen by bit 0 of the popped address, which is set for the Thumb
            // targets timed with true above.
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_pc, (temp_pc & 1u) != 0u);
            // A pop that yields the entry LR, compared without bit 0, is a plain return and skips
            // the dispatch below.
            if ((temp_pc & ~1u) != temp_lr)
            {
                // Dispatch a switch-based direct basic block jump
                switch(unchecked(temp_pc & ~1u))
                {
                    case 0x0205A86Au:
                        goto L_0x0205A86A;
                    case 0x0205A87Eu:
                        goto L_0x0205A87E;
                }

                // Since 0x0205A85E + 0x56 = 0x0205A8B4, any unlisted address from 0x0205A85E
                // through 0x0205A8B3 throws JumpError. Lower addresses wrap around in the unsigned
                // subtraction and reach IndirectJump instead.
                if (unchecked((temp_pc & ~1u) - 0x0205A85Eu) < 0x56u)
                {
                    throw Recomp.JumpError("FUN_0205A85C", 0x0205A8ACu, temp_pc);
                }

                // The current R14 is captured before IndirectJump and handed to TailJump with the
                // LR seen at entry.
                uint temp_lr2 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_pc);
                Recomp.TailJump(ctx, temp_lr2, temp_lr);
            }

            // The Thumb bit (CPSR bit 5) is taken from bit 0 of the return address, and the other
            // CPSR bits are unchanged.
            ctx.WriteCPSR(unchecked(ctx.CPSR & ~0x20u) | ((temp_pc & 1u) << 5), 255);
        }
    }
}
