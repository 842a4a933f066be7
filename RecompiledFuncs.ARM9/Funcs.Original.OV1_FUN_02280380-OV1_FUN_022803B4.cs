/*
 * Four ARM9 Thumb routines, translated into C#, share a RecompContext that holds the registers and
 * flags. They read and write emulated memory and charge fetch and jump costs to Scheduler.Cycles,
 * running due events once that count reaches Scheduler.NextEvent. static_3_02280340 moves the
 * entry picked by the index at R0+0xD0 into R1's table at the count held in R1+0x24, marks the old
 * slot 0xFFFFFFFF, bumps both counters and reports whether the count has reached 8.
 * OV1_FUN_02280380 stores the result of OV1_FUN_02280304 at R0+0x20 and reports whether it exceeds
 * 21, OV1_FUN_02280398 searches 52 words for R1, and OV1_FUN_022803B4 swaps R0 array elements
 * named by two parallel index lists. Each routine first checks for a pending resume address and
 * ends by returning through a link value, treating any other target as a local jump, a JumpError
 * or an indirect tail jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes two record pointers in R0 and R1, clobbers R2 and R3, and returns 1 or 0 in R0
        /// with N and Z set from that value.
        /// </summary>
        public static void static_3_02280340(RecompContext ctx) {
            Recomp.NoteEntry(0x02280340);
            // The return address with bit 0 cleared; a final jump to exactly this address is an
            // ordinary return, and any other target is dispatched as a jump.
            uint retTarget_02280340 = ctx.R14 & ~1u;
            // A pending resume at 0x0228037A re-enters at the return-0 tail, skipping both the
            // cycle charge and the body.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x0228037A)) {
                goto label_0228037A;
            }
            // The fetch cost for the whole straight-line block is charged up front, so a due event
            // runs before any register or memory changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280340, 16, true)
                              + CPUTiming.FetchCycles(0x02280360, 11, true);
            Recomp.NoteBlock(ctx, 0x02280340);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280340);

            // The word at R0+0xD0 is an index; scaled by 4 it selects a word in R0's own table,
            // e.g. index 3 reads R0+12.
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x000000D0u;
            ctx.R2 = Loads.Word(ctx.R2 + 0x00000000u);
            ctx.R2 = ctx.R2 << 2;
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R2);
            // The destination index is the count at R1+0x24, e.g. a count of 5 writes the copied
            // entry to R1+20.
            ctx.R2 = Loads.Word(ctx.R1 + 0x00000024u);
            ctx.R2 = ctx.R2 << 2;
            Memory.Write32((ctx.R1 + ctx.R2), ctx.R3);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x000000D0u;
            ctx.R2 = Loads.Word(ctx.R2 + 0x00000000u);
            // The R0 index is reloaded and the vacated slot is filled with NOT 0, i.e. 0xFFFFFFFF.
            ctx.R3 = 0x00000000u;
            ctx.R3 = ~ctx.R3;
            ctx.R2 = ctx.R2 << 2;
            Memory.Write32((ctx.R0 + ctx.R2), ctx.R3);
            ctx.R2 = Loads.Word(ctx.R1 + 0x00000024u);
            // The count is incremented only after it has served as the destination index.
            ctx.R2 = ctx.R2 + 0x00000001u;
            Memory.Write32((ctx.R1 + 0x00000024u), ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x000000D0u;
            ctx.R2 = Loads.Word(ctx.R2 + 0x00000000u);
            // R0 becomes the address of the 0xD0 field so the incremented index can be written
            // back; R0's original value is not kept.
            ctx.R0 = ctx.R0 + 0x000000D0u;
            ctx.R2 = ctx.R2 + 0x00000001u;
            Memory.Write32((ctx.R0 + 0x00000000u), ctx.R2);
            // This is a signed compare of the new count with 8, and N != V means less than 8,
            // which returns 0; e.g. a count going from 7 to 8 falls through and returns 1.
            ctx.R0 = Loads.Word(ctx.R1 + 0x00000024u);
            { uint __a = ctx.R0, __b = 0x00000008u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228037A, true);
                goto label_0228037A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280360, 2, true);
            { uint __v = 0x00000001u; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R0 = __v; }
            // If R14 matches retTarget, only the CPSR Thumb bit (0x20) is set from bit 0 of R14. A
            // target of 0x0228037A jumps locally, and one in 0x02280342..0x0228037F throws
            // JumpError. Any other target goes through IndirectJump and then TailJump.
            var __t_02280378 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__t_02280378, (__t_02280378 & 1u) != 0u); if ((__t_02280378 & ~1u) != retTarget_02280340) { if ((__t_02280378 & ~1u) == 0x0228037A) goto label_0228037A; if (((__t_02280378 & ~1u) - 0x02280342u) < 0x3Eu) throw Recomp.JumpError("static_3_02280340", 0x02280378, __t_02280378); var __ilk_02280378 = ctx.R14; Recomp.IndirectJump(ctx, __t_02280378); Recomp.TailJump(ctx, __ilk_02280378, retTarget_02280340); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
        // The return-0 tail, reached when the count is below 8 or on resume.
        label_0228037A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280360, 2, true);
            { uint __v = 0x00000000u; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R0 = __v; }
            var __t_0228037C = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__t_0228037C, (__t_0228037C & 1u) != 0u); if ((__t_0228037C & ~1u) != retTarget_02280340) { if ((__t_0228037C & ~1u) == 0x0228037A) goto label_0228037A; if (((__t_0228037C & ~1u) - 0x02280342u) < 0x3Eu) throw Recomp.JumpError("static_3_02280340", 0x0228037C, __t_0228037C); var __ilk_0228037C = ctx.R14; Recomp.IndirectJump(ctx, __t_0228037C); Recomp.TailJump(ctx, __ilk_0228037C, retTarget_02280340); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Takes a record pointer in R0, stores the callee's result at offset 0x20, and returns 1
        /// when that result is signed-greater than 21, else 0; R4 is preserved on the stack.
        /// </summary>
        public static void OV1_FUN_02280380(RecompContext ctx) {
            Recomp.NoteEntry(0x02280380);
            uint retTarget_02280380 = ctx.R14 & ~1u;
            // Resuming at either label skips the push, so the pops below read whatever frame is
            // already at R13.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02280388)) goto label_02280388;
                if (Recomp.TakePendingResume(0x02280392)) goto label_02280392;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280380, 4, true);
            Recomp.NoteBlock(ctx, 0x02280380);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280380);

            // R4 and R14 are pushed into the 8 bytes below SP, with R4 at the lower address, and
            // R13 is lowered; SequentialSaving is subtracted from the cycle charge for the burst.
            var __sp_02280380 = ctx.R13; var __base_02280380 = __sp_02280380 - 8u; Memory.Write32(__base_02280380, ctx.R4); Memory.Write32((__base_02280380 + 4u), ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_02280380, 2, true); ctx.R13 = __sp_02280380 - 8u;
            { uint __a = ctx.R0, __b = 0x00000000u, __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R4 = __r; }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02280304, true);
            // 0x02280389 is the next instruction, 0x02280388, with bit 0 set for Thumb state, and
            // PushActiveCall records that same return address around the call.
            ctx.R14 = 0x02280389u;
            Recomp.PushActiveCall(0x02280388u);
            Funcs.OV1_FUN_02280304(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the routine returns at once
            // without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02280388u)) return;
        label_02280388:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280380, 3, true);
            // The callee's R0 is stored at record+0x20, using the pointer kept in R4 across the
            // call.
            Memory.Write32((ctx.R4 + 0x00000020u), ctx.R0);
            { uint __a = ctx.R0, __b = 0x00000015u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // Z or N != V means signed less-or-equal to 0x15; e.g. 21 goes to return 0, while 22
            // falls through and returns 1.
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02280392, true);
                goto label_02280392;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02280380, 2, true);
            { uint __v = 0x00000001u; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R0 = __v; }
            // Pops R4 and the saved link value, raises R13 by 8, and returns through the popped
            // value, which also supplies the Thumb bit. Targets in 0x02280382..0x02280397 throw
            // JumpError.
            var __sp_02280390 = ctx.R13; var __base_02280390 = __sp_02280390; ctx.R4 = Memory.Read32(__base_02280390); var __t_02280390 = Memory.Read32(__base_02280390 + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_02280390, 2, false); ctx.R13 = __sp_02280390 + 8u; Scheduler.Cycles += CPUTiming.JumpCycles(__t_02280390, (__t_02280390 & 1u) != 0u); if ((__t_02280390 & ~1u) != retTarget_02280380) { if ((__t_02280390 & ~1u) == 0x02280392) goto label_02280392; if (((__t_02280390 & ~1u) - 0x02280382u) < 0x16u) throw Recomp.JumpError("OV1_FUN_02280380", 0x02280390, __t_02280390); var __ilk_02280390 = ctx.R14; Recomp.IndirectJump(ctx, __t_02280390); Recomp.TailJump(ctx, __ilk_02280390, retTarget_02280380); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t_02280390 & 1u) << 5), 0xFF); return;
        // The return-0 tail uses the same epilogue as the return-1 path.
        label_02280392:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02280380, 2, true);
            { uint __v = 0x00000000u; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R0 = __v; }
            var __sp_02280394 = ctx.R13; var __base_02280394 = __sp_02280394; ctx.R4 = Memory.Read32(__base_02280394); var __t_02280394 = Memory.Read32(__base_02280394 + 4u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_02280394, 2, false); ctx.R13 = __sp_02280394 + 8u; Scheduler.Cycles += CPUTiming.JumpCycles(__t_02280394, (__t_02280394 & 1u) != 0u); if ((__t_02280394 & ~1u) != retTarget_02280380) { if ((__t_02280394 & ~1u) == 0x02280392) goto label_02280392; if (((__t_02280394 & ~1u) - 0x02280382u) < 0x16u) throw Recomp.JumpError("OV1_FUN_02280380", 0x02280394, __t_02280394); var __ilk_02280394 = ctx.R14; Recomp.IndirectJump(ctx, __t_02280394); Recomp.TailJump(ctx, __ilk_02280394, retTarget_02280380); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__t_02280394 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Returns in R0 the first index 0..51 whose word at R0 equals R1, or 0xFFFFFFFF if none
        /// matches; R2 and R3 are scratch and no stack frame is used.
        /// </summary>
        public static void OV1_FUN_02280398(RecompContext ctx) {
            Recomp.NoteEntry(0x02280398);
            uint retTarget_02280398 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0228039C)) goto label_0228039C;
                if (Recomp.TakePendingResume(0x022803A8)) goto label_022803A8;
                if (Recomp.TakePendingResume(0x022803AA)) goto label_022803AA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280380, 2, true);
            Recomp.NoteBlock(ctx, 0x02280398);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280398);

            // The index starts at 0 and control enters at the bound check before the first
            // comparison.
            ctx.R3 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022803AA, true);
            goto label_022803AA;
        label_0228039C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280380, 2, true) + CPUTiming.FetchCycles(0x022803A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0228039C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0228039C);
            // Reads the word at index R3, e.g. R3 = 2 reads R0+8.
            ctx.R2 = ctx.R3 << 2;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
            { uint __r = ctx.R1 - ctx.R2; ctx.Z = __r == 0; }
            // The compare computes only Z, so N, C and V keep their earlier values; on a mismatch
            // control moves on to the next index.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022803A8, true);
                goto label_022803A8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 2, true);
            { uint __a = ctx.R3, __b = 0x00000000u, __r = __a + __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a; ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0; ctx.R0 = __r; }
            // On a match, R0 = R3 with flags set, then control returns through R14; in-function
            // targets 0x0228039A..0x022803B3 throw JumpError.
            var __t_022803A6 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__t_022803A6, (__t_022803A6 & 1u) != 0u); if ((__t_022803A6 & ~1u) != retTarget_02280398) { if ((__t_022803A6 & ~1u) == 0x0228039C) goto label_0228039C; if ((__t_022803A6 & ~1u) == 0x022803A8) goto label_022803A8; if ((__t_022803A6 & ~1u) == 0x022803AA) goto label_022803AA; if (((__t_022803A6 & ~1u) - 0x0228039Au) < 0x1Au) throw Recomp.JumpError("OV1_FUN_02280398", 0x022803A6, __t_022803A6); var __ilk_022803A6 = ctx.R14; Recomp.IndirectJump(ctx, __t_022803A6); Recomp.TailJump(ctx, __ilk_022803A6, retTarget_02280398); } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return;
        label_022803A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 1, true);
            // After a mismatch the index advances and falls into the bound check.
            ctx.R3 = ctx.R3 + 0x00000001u;
        label_022803AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 2, true);
            { uint __a = ctx.R3, __b = 0x00000034u, __r = __a - __b; ctx.N = (int)__r < 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // This is a signed compare with 0x34, so indices 0..51 are tried; after index 51
            // fails, R3 becomes 52 and the loop exits.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0228039C, true);
                goto label_0228039C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 3, true);
            // When nothing matches, inverting 0 gives 0xFFFFFFFF (-1) and sets N.
            ctx.R0 = 0x00000000u;
            { uint __v = ~ctx.R0; ctx.N = (int)__v < 0; ctx.Z = __v == 0; ctx.R0 = __v; }
            var __t_022803B2 = ctx.R14; Scheduler.Cycles += CPUTiming.JumpCycles(__t_022803B2, (__t_022803B2 & 1u) != 0u); if ((__t_022803B2 & ~1u) != retTarget_02280398) { if ((__t_022803B2 & ~1u) == 0x0228039C) goto label_0228039C; if ((__t_022803B2 & ~1u) == 0x022803A8) goto label_022803A8; if ((__t_022803B2 & ~1u) == 0x022803AA) goto label_022803AA; if (((__t_022803B2 & ~1u) - 0x0228039Au) < 0x1Au) throw Recomp.JumpError("OV1_FUN_02280398", 0x022803B2, __t_022803B2); var __ilk_022803B2 = ctx.R14; Recomp.IndirectJump(ctx, __t_022803B2); Recomp.TailJump(ctx, __ilk_022803B2, retTarget_02280398); }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Swaps R2 pairs of words in the array at R0, where step i takes indices from the next
        /// words of the lists at R3 and R1. R3–R7 are restored from the stack, but R1 is left
        /// advanced past the last index it supplied.
        /// </summary>
        public static void OV1_FUN_022803B4(RecompContext ctx) {
            Recomp.NoteEntry(0x022803B4);
            uint retTarget_022803B4 = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x022803BA)) goto label_022803BA;
                if (Recomp.TakePendingResume(0x022803D4)) goto label_022803D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 3, true);
            Recomp.NoteBlock(ctx, 0x022803B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x022803B4);

            // Pushes R3–R7 and R14 into the 24 bytes below SP, so the caller's R3 list pointer
            // comes back on return even though the loop advances it.
            var __sp_022803B4 = ctx.R13; var __base_022803B4 = __sp_022803B4 - 24u; Memory.Write32(__base_022803B4, ctx.R3); Memory.Write32((__base_022803B4 + 4u), ctx.R4); Memory.Write32((__base_022803B4 + 8u), ctx.R5); Memory.Write32((__base_022803B4 + 12u), ctx.R6); Memory.Write32((__base_022803B4 + 16u), ctx.R7); Memory.Write32((__base_022803B4 + 20u), ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_022803B4, 6, true); ctx.R13 = __sp_022803B4 - 24u;
            // R6 counts swaps, and jumping straight to the test means a signed R2 <= 0 performs no
            // swaps.
            ctx.R6 = 0x00000000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x022803D4, true);
            goto label_022803D4;
        label_022803BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803A0, 3, true) + CPUTiming.FetchCycles(0x022803C0, 10, true);
            Recomp.NoteBlock(ctx, 0x022803BA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x022803BA);
            // Reads a = *R3 and b = *R1, scales both by 4, and loads both array values before
            // either store.
            ctx.R4 = Loads.Word(ctx.R3 + 0x00000000u);
            ctx.R7 = Loads.Word(ctx.R1 + 0x00000000u);
            ctx.R5 = ctx.R4 << 2;
            ctx.R7 = ctx.R7 << 2;
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R5);
            ctx.R7 = Loads.Word(ctx.R0 + ctx.R7);
            // R3 advances here, while R1 advances only after b is re-read from it.
            ctx.R3 = ctx.R3 + 0x00000004u;
            Memory.Write32((ctx.R0 + ctx.R5), ctx.R7);
            // R5 was reused, so b is re-read and array[b] receives the old array[a]; e.g. lists
            // {1,4} and {2,0} with R2 = 2 swap elements 1 and 2, then 4 and 0.
            ctx.R5 = Loads.Word(ctx.R1 + 0x00000000u);
            ctx.R1 = ctx.R1 + 0x00000004u;
            ctx.R5 = ctx.R5 << 2;
            Memory.Write32((ctx.R0 + ctx.R5), ctx.R4);
            ctx.R6 = ctx.R6 + 0x00000001u;
        label_022803D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x022803C0, 2, true);
            { uint __a = ctx.R6, __b = ctx.R2, __r = __a - __b; ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __a >= __b; ctx.V = (int)((__a ^ __b) & (__a ^ __r)) < 0; }
            // The loop continues while R6 is signed-less than R2.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x022803BA, true);
                goto label_022803BA;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x022803C0, 1, true);
            // Pops R3–R7 and the link value, raises R13 by 24, and returns through the popped
            // value; targets in 0x022803B6..0x022803DB throw JumpError.
            var __sp_022803D8 = ctx.R13; var __base_022803D8 = __sp_022803D8; ctx.R3 = Memory.Read32(__base_022803D8); ctx.R4 = Memory.Read32(__base_022803D8 + 4u); ctx.R5 = Memory.Read32(__base_022803D8 + 8u); ctx.R6 = Memory.Read32(__base_022803D8 + 12u); ctx.R7 = Memory.Read32(__base_022803D8 + 16u); var __t_022803D8 = Memory.Read32(__base_022803D8 + 20u); Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_022803D8, 6, false); ctx.R13 = __sp_022803D8 + 24u; Scheduler.Cycles += CPUTiming.JumpCycles(__t_022803D8, (__t_022803D8 & 1u) != 0u); if ((__t_022803D8 & ~1u) != retTarget_022803B4) { if ((__t_022803D8 & ~1u) == 0x022803BA) goto label_022803BA; if ((__t_022803D8 & ~1u) == 0x022803D4) goto label_022803D4; if (((__t_022803D8 & ~1u) - 0x022803B6u) < 0x26u) throw Recomp.JumpError("OV1_FUN_022803B4", 0x022803D8, __t_022803D8); var __ilk_022803D8 = ctx.R14; Recomp.IndirectJump(ctx, __t_022803D8); Recomp.TailJump(ctx, __ilk_022803D8, retTarget_022803B4); }
            // The CPSR Thumb bit here is taken from the live R14, not from the popped value as in
            // OV1_FUN_02280380.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
