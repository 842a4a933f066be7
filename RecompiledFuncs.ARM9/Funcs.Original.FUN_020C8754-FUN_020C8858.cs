/*
 * Two guest-CPU routines run directly on the RecompContext registers and the emulated Memory. Each
 * instruction block's fetch, load and branch cost is charged to Scheduler.Cycles, and pending
 * events get a chance to run at entry. FUN_020C8754 takes an object pointer in R0, a record
 * pointer in R1 and a value in R2, fills object fields from lookups keyed by bytes and a halfword
 * of the record, runs a chain of helper calls on the object, and returns the object pointer in R0.
 * FUN_020C8858 keeps R0, passes it to one helper and returns the same pointer. Both save
 * callee-saved registers and LR on the guest stack, and every call is followed by a resume label
 * so an unwinding pass can re-enter just after that call.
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
        /// Expects R0 = object to initialise, R1 = record it reads bytes at +6 and +7 and a
        /// halfword at +4 from, and R2 = a value kept in R6 and passed to several helpers; R4 to R7
        /// are preserved for the caller.
        /// </summary>
        public static void FUN_020C8754(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C8754);
            // Bit 0 is cleared so the return check below compares addresses only, ignoring the
            // Thumb marker bit.
            var __entryLr = ctx.R14 & ~1u;
            // When a resume is pending and TakePendingResume accepts one of these post-call
            // addresses, control jumps straight to that label, skipping the prologue; the
            // registers and stack frame are then expected to be in the state they had at that
            // call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020C8762)) goto Resume_020C8762;
                if (Recomp.TakePendingResume(0x020C8772)) goto Resume_020C8772;
                if (Recomp.TakePendingResume(0x020C8786)) goto Resume_020C8786;
                if (Recomp.TakePendingResume(0x020C8788)) goto Resume_020C8788;
                if (Recomp.TakePendingResume(0x020C87B0)) goto Resume_020C87B0;
                if (Recomp.TakePendingResume(0x020C87B6)) goto Resume_020C87B6;
                if (Recomp.TakePendingResume(0x020C87CC)) goto Resume_020C87CC;
                if (Recomp.TakePendingResume(0x020C87D4)) goto Resume_020C87D4;
                if (Recomp.TakePendingResume(0x020C87FA)) goto Resume_020C87FA;
                if (Recomp.TakePendingResume(0x020C8802)) goto Resume_020C8802;
                if (Recomp.TakePendingResume(0x020C8808)) goto Resume_020C8808;
                if (Recomp.TakePendingResume(0x020C8816)) goto Resume_020C8816;
                if (Recomp.TakePendingResume(0x020C881A)) goto Resume_020C881A;
                if (Recomp.TakePendingResume(0x020C8828)) goto Resume_020C8828;
                if (Recomp.TakePendingResume(0x020C882C)) goto Resume_020C882C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8740, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8760, 1, true);
            Recomp.NoteBlock(ctx, 0x020C8754);
            // Events due at or before the current cycle count run before any of the function body
            // executes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C8754);
            // Pushes R4 to R7 and LR as five words, lowest address holding R4, matching the pop
            // order in the epilogue.
            var __oldSp_0 = ctx.R13;
            var __newSp_0 = __oldSp_0 - 0x14u;
            Memory.Write32((uint)(__newSp_0), ctx.R4);
            Memory.Write32((uint)(__newSp_0 + 0x4u), ctx.R5);
            Memory.Write32((uint)(__newSp_0 + 0x8u), ctx.R6);
            Memory.Write32((uint)(__newSp_0 + 0xCu), ctx.R7);
            Memory.Write32((uint)(__newSp_0 + 0x10u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_0, 5, true);
            ctx.R13 = __oldSp_0 - 20u;
            // Reserves 60 more bytes of locals, 80 bytes below the entry SP in total: three
            // outgoing stack arguments at SP+0..8 and a buffer from SP+12.
            ctx.R13 -= 60u;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            // Adding zero copies R2 into R6 and sets N and Z from the value, while C and V always
            // end up clear; the same pattern recurs before many calls below.
            var __lhs_1 = ctx.R2;
            var __rhs_1 = 0x00000000u;
            var __sum_1 = __lhs_1 + __rhs_1;
            ctx.N = (int)__sum_1 < 0;
            ctx.Z = __sum_1 == 0u;
            ctx.C = __sum_1 < __lhs_1;
            ctx.V = (int)((__lhs_1 ^ __sum_1) & (__rhs_1 ^ __sum_1)) < 0;
            ctx.R6 = __sum_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C7E24, true);
            // The return address has bit 0 set, so a return through it resumes in Thumb state at
            // 0x020C8762.
            ctx.R14 = 0x020C8763u;
            Recomp.PushActiveCall(0x020C8762);
            Funcs.FUN_020C7E24(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this frame is not where it should resume, the
            // function exits at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8762)) return;
        Resume_020C8762:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8760, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C883C);
            ctx.R0 = 0x0210D128u;
            // Stores the record pointer at object+104 and two constant words at object+0 and
            // object+24.
            Memory.Write32((uint)(ctx.R5 + 104u), ctx.R4);
            Memory.Write32((uint)(ctx.R5), ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8840);
            ctx.R0 = 0x0210D158u;
            Memory.Write32((uint)(ctx.R5 + 24u), ctx.R0);
            ctx.R0 = Memory.Read8(ctx.R4 + 6u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02098988, true);
            ctx.R14 = 0x020C8773u;
            Recomp.PushActiveCall(0x020C8772);
            Funcs.FUN_02098988(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8772)) return;
        Resume_020C8772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8760, 2, true);
            // A zero result from FUN_02098988 selects the fallback value 2 at 0x020C8786.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8786, true);
                goto Resume_020C8786;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8760, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8780, 3, true);
            ctx.R0 = ctx.R0 + 109u;
            ctx.R1 = Memory.Read8(ctx.R0);
            ctx.R0 = 176u;
            ctx.R2 = ctx.R1;
            // Table rows are 176 bytes wide: a byte value of 3 read at result+109 gives offset
            // 528, so the byte is read from 0x021A5EF6 + 528.
            var __arm_mul_r2_0 = (uint)(ctx.R0 * ctx.R2);
            ctx.R2 = __arm_mul_r2_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8844);
            ctx.R0 = 0x021A5EF6u;
            ctx.R1 = Memory.Read8(ctx.R0 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8788, true);
            goto Resume_020C8788;
        Resume_020C8786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8780, 1, true);
            ctx.R1 = 2u;
        Resume_020C8788:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8780, 12, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87A0, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120u;
            // The byte stored at object+120 is read back after FUN_01FF865C to pick the word
            // written at SP+48.
            Memory.Write8((uint)(ctx.R0), (byte)(ctx.R1));
            // 6 << 12 = 0x6000 goes to SP+0, with 0 at SP+4 and 3 at SP+8, as stack arguments for
            // FUN_020C42D0.
            ctx.R0 = 6u;
            ctx.R0 = (uint)(ctx.R0 << 12);
            Memory.Write32((uint)(ctx.R13), ctx.R0);
            ctx.R7 = 0u;
            Memory.Write32((uint)(ctx.R13 + 4u), ctx.R7);
            ctx.R0 = 3u;
            Memory.Write32((uint)(ctx.R13 + 8u), ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R4 + 4u);
            ctx.R3 = 6u;
            ctx.R0 = ctx.R5;
            // Rows are 6 bytes wide: halfword 10 gives offset 60, so R2 becomes the byte at
            // 0x021052E9 + 60.
            var __arm_mul_r3_0 = ctx.R2 * ctx.R3;
            ctx.R3 = (uint)__arm_mul_r3_0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8848);
            ctx.R2 = 0x021052E9u;
            ctx.R1 = 2u;
            ctx.R2 = Memory.Read8(ctx.R2 + ctx.R3);
            // FUN_020C42D0 receives R0 = object, R1 = 2, R2 = the table byte and R3 = the R2 value
            // saved on entry.
            var __lhs_2 = (uint)(ctx.R6);
            var __rhs_2 = (uint)(0x00000000u);
            var __sum_2 = (uint)(__lhs_2 + __rhs_2);
            ctx.N = (int)__sum_2 < 0;
            ctx.Z = __sum_2 == 0u;
            ctx.C = __sum_2 < __lhs_2;
            ctx.V = (int)((__lhs_2 ^ __sum_2) & (__rhs_2 ^ __sum_2)) < 0;
            ctx.R3 = (uint)(__sum_2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C42D0, true);
            ctx.R14 = 0x020C87B1u;
            Recomp.PushActiveCall(0x020C87B0);
            Funcs.FUN_020C42D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C87B0)) return;
        Resume_020C87B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87A0, 3, true);
            var __lhs_3 = (uint)(ctx.R5);
            var __rhs_3 = (uint)(0x00000000u);
            var __sum_3 = (uint)(__lhs_3 + __rhs_3);
            ctx.N = (int)__sum_3 < 0;
            ctx.Z = __sum_3 == 0u;
            ctx.C = __sum_3 < __lhs_3;
            ctx.V = (int)((__lhs_3 ^ __sum_3) & (__rhs_3 ^ __sum_3)) < 0;
            ctx.R0 = (uint)(__sum_3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4980, true);
            ctx.R14 = 0x020C87B7u;
            Recomp.PushActiveCall(0x020C87B6);
            Funcs.FUN_020C4980(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C87B6)) return;
        Resume_020C87B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87A0, 2, true);
            // A zero result skips both FUN_020C499C and FUN_020C4A2C.
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C87D4, true);
                goto Resume_020C87D4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87A0, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87C0, 6, true);
            // Overwrites the first two stack argument slots with 0 and 1 for the next call.
            Memory.Write32((uint)(ctx.R13), ctx.R7);
            ctx.R3 = 1u;
            Memory.Write32((uint)(ctx.R13 + 4u), ctx.R3);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R7;
            var __lhs_4 = (uint)(ctx.R7);
            var __rhs_4 = (uint)(0x00000000u);
            var __sum_4 = (uint)(__lhs_4 + __rhs_4);
            ctx.V = (int)((__lhs_4 ^ __sum_4) & (__rhs_4 ^ __sum_4)) < 0;
            ctx.R2 = (uint)(__sum_4);
            // R3 becomes 1 << 12 = 0x1000; C takes bit 20 of the unshifted value, the last bit
            // shifted out, which is 0 here because R3 was 1.
            var __arm_asl_r3_2 = (uint)(ctx.R3 << 12);
            ctx.N = (int)__arm_asl_r3_2 < 0;
            ctx.Z = __arm_asl_r3_2 == 0u;
            ctx.C = (ctx.R3 & (1u << 20)) != 0u;
            ctx.R3 = __arm_asl_r3_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C499C, true);
            ctx.R14 = 0x020C87CDu;
            Recomp.PushActiveCall(0x020C87CC);
            Funcs.FUN_020C499C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C87CC)) return;
        Resume_020C87CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87C0, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C884C);
            // FUN_020C4A2C receives the object in R0 and this constant address in R1.
            ctx.R1 = 0x0210CD58u;
            var __lhs_5 = (uint)(ctx.R5);
            var __rhs_5 = (uint)(0x00000000u);
            var __sum_5 = (uint)(__lhs_5 + __rhs_5);
            ctx.N = (int)__sum_5 < 0;
            ctx.Z = __sum_5 == 0u;
            ctx.C = __sum_5 < __lhs_5;
            ctx.V = (int)((__lhs_5 ^ __sum_5) & (__rhs_5 ^ __sum_5)) < 0;
            ctx.R0 = (uint)(__sum_5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4A2C, true);
            ctx.R14 = 0x020C87D5u;
            Recomp.PushActiveCall(0x020C87D4);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C87D4)) return;
        Resume_020C87D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87C0, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87E0, 2, true);
            // 5 << 14 = 0x14000 is written to object+188 on every path.
            ctx.R1 = 5u;
            ctx.R0 = ctx.R5;
            ctx.R1 = (uint)(ctx.R1 << 14);
            ctx.R0 = ctx.R0 + 188u;
            Memory.Write32((uint)(ctx.R0), ctx.R1);
            ctx.R0 = Memory.Read8(ctx.R4 + 7u);
            {
                var __op = ctx.R0;
                var __rhs = 0x00000013u;
                var __res = __op - __rhs;
                ctx.N = ((__res >> 31) & 1u) != 0u;
                ctx.Z = (__res == 0u);
                ctx.C = (__op >= __rhs);
                ctx.V = (((__op ^ __rhs) & (__op ^ __res)) >> 31) != 0u;
            }
            // A byte at record+7 below 19 takes the path at 0x020C8802; carry clear means unsigned
            // less-than.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8802, true);
                goto Resume_020C8802;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87E0, 3, true);
            // The byte is rebased to a table index: a byte of 20 gives index 1.
            ctx.R0 = ctx.R0 - 19u;
            var __lhs_6 = ctx.R0;
            var __rhs_6 = 0xEDu;
            var __diff_6 = __lhs_6 - __rhs_6;
            ctx.N = ((__diff_6 >> 31) & 1u) != 0u;
            ctx.Z = (__diff_6 == 0u);
            ctx.C = __lhs_6 >= __rhs_6;
            ctx.V = ((((__lhs_6 ^ __rhs_6) & (__lhs_6 ^ __diff_6)) >> 31) != 0u);
            // Branches to 0x020C8802 when the index is signed-greater-or-equal to 0xED; for a byte
            // of 255 the index is 236, and 236 - 237 sets N and clears V, so no branch is taken.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8802, true);
                goto Resume_020C8802;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87E0, 5, true);
            // Index 1 becomes byte offset 4 into the word table at 0x021AB0DC.
            ctx.R1 = (uint)(ctx.R0 << 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8850);
            ctx.R0 = 0x021AB0DCu;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            {
                var __op = ctx.R0;
                var __rhs = 0x00000000u;
                var __res = __op - __rhs;
                ctx.N = ((__res >> 31) & 1u) != 0u;
                ctx.Z = (__res == 0u);
                ctx.C = (__op >= __rhs);
                ctx.V = (((__op ^ __rhs) & (__op ^ __res)) >> 31) != 0u;
            }
            // An empty table entry also falls back to the path at 0x020C8802.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8802, true);
                goto Resume_020C8802;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87E0, 3, true);
            // Calls the function whose address is stored at offset 12 of the block pointed to by
            // the entry's first word, with the entry itself in R0; bit 0 of that address decides
            // the state charged for the jump.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12u);
            var __target_7 = ctx.R1;
            ctx.R14 = 0x020C87FBu;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target_7, (__target_7 & 1u) != 0u);
            ctx.R14 = 0x020C87FBu;
            Recomp.LookupFunc(__target_7)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C87FA)) return;
        Resume_020C87FA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C87E0, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 1, true);
            // The returned pointer becomes R2 for FUN_020C8678, so this path skips filling the
            // local buffer at SP+12.
            ctx.R2 = ctx.R0;
            ctx.R0 = ctx.R5;
            var __lhs_8 = (uint)(ctx.R6);
            var __rhs_8 = (uint)(0x00000000u);
            var __sum_8 = (uint)(__lhs_8 + __rhs_8);
            ctx.N = (int)__sum_8 < 0;
            ctx.Z = __sum_8 == 0u;
            ctx.C = __sum_8 < __lhs_8;
            ctx.V = (int)((__lhs_8 ^ __sum_8) & (__rhs_8 ^ __sum_8)) < 0;
            ctx.R1 = (uint)(__sum_8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8828, true);
            goto Resume_020C8828;
        Resume_020C8802:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 3, true);
            // R0 points to the local buffer at SP+12, which FUN_01FF865C works on before it is
            // passed on as R2.
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020C8809u;
            Recomp.PushActiveCall(0x020C8808);
            Funcs.FUN_01FF865C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8808)) return;
        Resume_020C8808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 120u;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.Z = ctx.R0 == 0u;
            // A nonzero byte at object+120 selects 5 << 18 = 0x140000; zero selects 0xFFFC0000
            // (-0x40000 as a signed word).
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8816, true);
                goto Resume_020C8816;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C8854);
            ctx.R0 = 0xFFFC0000u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C881A, true);
            goto Resume_020C881A;
        Resume_020C8816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 2, true);
            ctx.R0 = 5u;
            ctx.R0 = (uint)(ctx.R0 << 18);
        Resume_020C881A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8800, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8820, 4, true);
            // SP+48 and SP+52 are offsets 36 and 40 inside the buffer that begins at SP+12.
            Memory.Write32((uint)(ctx.R13 + 48u), ctx.R0);
            // 6 << 16 = 0x60000.
            ctx.R0 = 6u;
            ctx.R0 = (uint)(ctx.R0 << 16);
            Memory.Write32((uint)(ctx.R13 + 52u), ctx.R0);
            ctx.R0 = ctx.R5;
            var __lhs_9 = (uint)(ctx.R6);
            var __rhs_9 = (uint)(0x00000000u);
            var __sum_9 = (uint)(__lhs_9 + __rhs_9);
            ctx.N = (int)__sum_9 < 0;
            ctx.Z = __sum_9 == 0u;
            ctx.C = __sum_9 < __lhs_9;
            ctx.V = (int)((__lhs_9 ^ __sum_9) & (__rhs_9 ^ __sum_9)) < 0;
            ctx.R1 = (uint)(__sum_9);
            // This path hands FUN_020C8678 the local buffer in R2; the other path arrives with the
            // returned pointer instead.
            ctx.R2 = ctx.R13 + 12u;
        // Both paths meet here with R0 = object and R1 = the R2 value saved on entry.
        Resume_020C8828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8820, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C8678, true);
            ctx.R14 = 0x020C882Du;
            Recomp.PushActiveCall(0x020C882C);
            Funcs.FUN_020C8678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C882C)) return;
        Resume_020C882C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8820, 7, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R0 + 176u;
            // Clears the word at object+176 after FUN_020C8678 returns.
            Memory.Write32((uint)(ctx.R0), ctx.R1);
            // The object pointer is returned in R0.
            var __lhs_10 = (uint)(ctx.R5);
            var __rhs_10 = (uint)(0x00000000u);
            var __sum_10 = (uint)(__lhs_10 + __rhs_10);
            ctx.N = (int)__sum_10 < 0;
            ctx.Z = __sum_10 == 0u;
            ctx.C = __sum_10 < __lhs_10;
            ctx.V = (int)((__lhs_10 ^ __sum_10) & (__rhs_10 ^ __sum_10)) < 0;
            ctx.R0 = (uint)(__sum_10);
            // Releases the 60 bytes of locals, then pops R4 to R7 and the saved LR from the
            // 20-byte save area.
            ctx.R13 = ctx.R13 + 60u;
            uint __lpSp_11 = ctx.R13;
            var __base_11 = __lpSp_11;
            ctx.R4 = Memory.Read32(__base_11);
            ctx.R5 = Memory.Read32(__base_11 + 4u);
            ctx.R6 = Memory.Read32(__base_11 + 8u);
            ctx.R7 = Memory.Read32(__base_11 + 12u);
            // The saved LR is read as a return target instead of being written to a register.
            uint __val_11 = Memory.Read32(__base_11 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_11, 5, false);
            ctx.R13 = __lpSp_11 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__val_11, (__val_11 & 1u) != 0u);
            // A normal return matches the entry LR and goes straight to the CPSR update; any other
            // target is dispatched here.
            if ((__val_11 & ~1u) != __entryLr)
            {
                // Targets that are known block starts in this function continue at the matching
                // label.
                switch (__val_11 & ~1u)
                {
                    case 0x020C8786u: goto Resume_020C8786;
                    case 0x020C8788u: goto Resume_020C8788;
                    case 0x020C87D4u: goto Resume_020C87D4;
                    case 0x020C87FAu: goto Resume_020C87FA;
                    case 0x020C8802u: goto Resume_020C8802;
                    case 0x020C8816u: goto Resume_020C8816;
                    case 0x020C881Au: goto Resume_020C881A;
                    case 0x020C8828u: goto Resume_020C8828;
                }
                // Any other target inside this function's address range has no label to land on,
                // so a JumpError naming the branch site is thrown.
                if ((__val_11 & ~1u) >= 0x020C8756u && (__val_11 & ~1u) < 0x020C8858u) throw Recomp.JumpError("FUN_020C8754", 0x020C8838, __val_11);
                // Targets outside the function run through IndirectJump, and TailJump then uses
                // the LR captured here and the entry LR to finish the transfer.
                uint __lr_11 = ctx.R14;
                Recomp.IndirectJump(ctx, __val_11);
                Recomp.TailJump(ctx, __lr_11, __entryLr);
            }
            // CPSR bit 5 is the Thumb state bit. It is taken from bit 0 of the return address, and
            // the other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__val_11 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Keeps R4 and LR on the guest stack, passes R0 unchanged to FUN_020C4FE8, and returns the
        /// original R0, discarding whatever the helper leaves in R0.
        /// </summary>
        public static void FUN_020C8858(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020C8858);
            var __entryLr = ctx.R14 & ~1u;
            // The prologue and the call are skipped only when a resume at 0x020C8860 is pending
            // and accepted; R4 must then already hold the argument.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020C8860))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C8840, 4, true);
                Recomp.NoteBlock(ctx, 0x020C8858);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C8858);
                var __oldSp_0 = ctx.R13;
                var __newSp_0 = __oldSp_0 - 0x8u;
                Memory.Write32((uint)(__newSp_0), ctx.R4);
                Memory.Write32((uint)(__newSp_0 + 0x4u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_0, 2, true);
                ctx.R13 = __oldSp_0 - 8u;
                // R4 is callee-saved, so the argument survives the call and can be returned
                // afterwards.
                ctx.R4 = ctx.R0;
                var __lhs_1 = ctx.R4;
                var __rhs_1 = 0x00000000u;
                var __sum_1 = __lhs_1 + __rhs_1;
                ctx.N = (int)__sum_1 < 0;
                ctx.Z = __sum_1 == 0u;
                ctx.C = __sum_1 < __lhs_1;
                ctx.V = (int)((__lhs_1 ^ __sum_1) & (__rhs_1 ^ __sum_1)) < 0;
                ctx.R0 = __sum_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4FE8, true);
                ctx.R14 = 0x020C8861u;
                Recomp.PushActiveCall(0x020C8860);
                Funcs.FUN_020C4FE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C8860)) return;
            }
            // The extra cycle is charged in addition to the two fetched instructions.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020C8860, 2, true);
            // Copying R4 back to R0 also sets N and Z from the pointer and clears C and V.
            var __lhs_3 = (uint)(ctx.R4);
            var __rhs_3 = (uint)(0x00000000u);
            var __sum_3 = (uint)(__lhs_3 + __rhs_3);
            ctx.N = (int)__sum_3 < 0;
            ctx.Z = __sum_3 == 0u;
            ctx.C = __sum_3 < __lhs_3;
            ctx.V = (int)((__lhs_3 ^ __sum_3) & (__rhs_3 ^ __sum_3)) < 0;
            ctx.R0 = (uint)(__sum_3);
            uint __lpSp_4 = ctx.R13;
            var __base_4 = __lpSp_4;
            ctx.R4 = Memory.Read32(__base_4);
            uint __val_4 = Memory.Read32(__base_4 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__base_4, 2, false);
            ctx.R13 = __lpSp_4 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__val_4, (__val_4 & 1u) != 0u);
            // Only a return to the entry LR skips indirect dispatch; there are no internal labels
            // here, so targets inside 0x020C885A..0x020C8863 throw.
            if ((__val_4 & ~1u) != __entryLr)
            {
                if ((__val_4 & ~1u) >= 0x020C885Au && (__val_4 & ~1u) < 0x020C8864u) throw Recomp.JumpError("FUN_020C8858", 0x020C8862, __val_4);
                uint __lr_4 = ctx.R14;
                Recomp.IndirectJump(ctx, __val_4);
                Recomp.TailJump(ctx, __lr_4, __entryLr);
            }
            // On the normal return path, the Thumb bit follows bit 0 of the popped address, as in
            // the first routine.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((__val_4 & 1u) << 5), 0xFF);
        }
    }
}
