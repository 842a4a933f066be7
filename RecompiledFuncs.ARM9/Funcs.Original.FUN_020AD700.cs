/*
 * Runs a Thumb routine of the guest ARM9 CPU against the register context in ctx and guest memory.
 * It reads a selector word from the structure that R1 points to and narrows it down with signed
 * and equality compares against loaded constants, ending at one of several handlers or at a
 * fallback. The handlers and the fallback call other guest routines, passing them the incoming R0,
 * R2 and R3, the structure's second word and three stack-passed words. Each path that returns 1 in
 * R0 first stores a word through a pointer taken from the stack, and each path that returns 0
 * leaves that pointer untouched. Labels are named by guest address and are reached by branches, by
 * the pending-resume table at the top and by the return switch at the bottom, so all three must
 * list the same addresses.
 */
#pragma warning disable CS0219, CS1690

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
        /// All inputs come through ctx. R0 is kept for several calls, R1 points at the selector
        /// structure, and R2 and R3 are saved in the frame. Three words from the caller's stack
        /// become R6, R7 and R4. The result is R0, which is 1 or 0, plus the store through R4.
        /// </summary>
        public static void FUN_020AD700(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20ad700);
            // Bit 0 of the link register marks a Thumb return, so it is cleared here. The epilogue
            // can then compare the popped return address against this value to tell a normal
            // return from a jump to a label inside this method.
            uint function_return = ctx.R14 & 0xFFFFFFFE;
            // When the runtime holds a pending resume, the TakePendingResume tests pick the label
            // to continue from. This skips the prologue, so the frame in guest memory and the
            // registers in ctx are used exactly as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20ad72c)) goto resume_0x20ad72c;
                if (Recomp.TakePendingResume(0x20ad734)) goto resume_0x20ad734;
                if (Recomp.TakePendingResume(0x20ad736)) goto resume_0x20ad736;
                if (Recomp.TakePendingResume(0x20ad746)) goto resume_0x20ad746;
                if (Recomp.TakePendingResume(0x20ad74e)) goto resume_0x20ad74e;
                if (Recomp.TakePendingResume(0x20ad760)) goto resume_0x20ad760;
                if (Recomp.TakePendingResume(0x20ad768)) goto resume_0x20ad768;
                if (Recomp.TakePendingResume(0x20ad76a)) goto resume_0x20ad76a;
                if (Recomp.TakePendingResume(0x20ad76e)) goto resume_0x20ad76e;
                if (Recomp.TakePendingResume(0x20ad774)) goto resume_0x20ad774;
                if (Recomp.TakePendingResume(0x20ad77a)) goto resume_0x20ad77a;
                if (Recomp.TakePendingResume(0x20ad784)) goto resume_0x20ad784;
                if (Recomp.TakePendingResume(0x20ad788)) goto resume_0x20ad788;
                if (Recomp.TakePendingResume(0x20ad790)) goto resume_0x20ad790;
                if (Recomp.TakePendingResume(0x20ad7a4)) goto resume_0x20ad7a4;
                if (Recomp.TakePendingResume(0x20ad7aa)) goto resume_0x20ad7aa;
                if (Recomp.TakePendingResume(0x20ad7ae)) goto resume_0x20ad7ae;
                if (Recomp.TakePendingResume(0x20ad7ba)) goto resume_0x20ad7ba;
                if (Recomp.TakePendingResume(0x20ad7c4)) goto resume_0x20ad7c4;
                if (Recomp.TakePendingResume(0x20ad7c6)) goto resume_0x20ad7c6;
                if (Recomp.TakePendingResume(0x20ad7ce)) goto resume_0x20ad7ce;
                if (Recomp.TakePendingResume(0x20ad7da)) goto resume_0x20ad7da;
                if (Recomp.TakePendingResume(0x20ad7dc)) goto resume_0x20ad7dc;
                if (Recomp.TakePendingResume(0x20ad7e4)) goto resume_0x20ad7e4;
                if (Recomp.TakePendingResume(0x20ad7f0)) goto resume_0x20ad7f0;
                if (Recomp.TakePendingResume(0x20ad7f2)) goto resume_0x20ad7f2;
                if (Recomp.TakePendingResume(0x20ad80a)) goto resume_0x20ad80a;
                if (Recomp.TakePendingResume(0x20ad812)) goto resume_0x20ad812;
                if (Recomp.TakePendingResume(0x20ad822)) goto resume_0x20ad822;
                if (Recomp.TakePendingResume(0x20ad82e)) goto resume_0x20ad82e;
                if (Recomp.TakePendingResume(0x20ad836)) goto resume_0x20ad836;
                if (Recomp.TakePendingResume(0x20ad842)) goto resume_0x20ad842;
                if (Recomp.TakePendingResume(0x20ad854)) goto resume_0x20ad854;
                if (Recomp.TakePendingResume(0x20ad85e)) goto resume_0x20ad85e;
                if (Recomp.TakePendingResume(0x20ad862)) goto resume_0x20ad862;
                if (Recomp.TakePendingResume(0x20ad868)) goto resume_0x20ad868;
                if (Recomp.TakePendingResume(0x20ad86a)) goto resume_0x20ad86a;
                if (Recomp.TakePendingResume(0x20ad86e)) goto resume_0x20ad86e;
                if (Recomp.TakePendingResume(0x20ad872)) goto resume_0x20ad872;
                if (Recomp.TakePendingResume(0x20ad878)) goto resume_0x20ad878;
                if (Recomp.TakePendingResume(0x20ad87a)) goto resume_0x20ad87a;
                if (Recomp.TakePendingResume(0x20ad884)) goto resume_0x20ad884;
                if (Recomp.TakePendingResume(0x20ad896)) goto resume_0x20ad896;
                if (Recomp.TakePendingResume(0x20ad89e)) goto resume_0x20ad89e;
                if (Recomp.TakePendingResume(0x20ad8a6)) goto resume_0x20ad8a6;
                if (Recomp.TakePendingResume(0x20ad8b0)) goto resume_0x20ad8b0;
                if (Recomp.TakePendingResume(0x20ad8b6)) goto resume_0x20ad8b6;
                if (Recomp.TakePendingResume(0x20ad8bc)) goto resume_0x20ad8bc;
                if (Recomp.TakePendingResume(0x20ad8c6)) goto resume_0x20ad8c6;
                if (Recomp.TakePendingResume(0x20ad8c8)) goto resume_0x20ad8c8;
            }
            // Charges fetch time for the first 13 instructions. After NoteBlock, HandleEvents runs
            // any scheduled events once Cycles has reached NextEvent, and this happens before the
            // block touches memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad700, 13, true);
            Recomp.NoteBlock(ctx, 0x20ad700);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ad700);
            uint var_0 = ctx.R13;
            // Pushes R3–R7 and LR into the six words just below SP, with the lowest register at
            // the lowest address. This matches the order in which the epilogue pops them.
            uint var_1 = var_0 - 24;
            Memory.Write32(var_1, ctx.R3);
            Memory.Write32(var_1 + 4, ctx.R4);
            Memory.Write32(var_1 + 8, ctx.R5);
            Memory.Write32(var_1 + 12, ctx.R6);
            Memory.Write32(var_1 + 16, ctx.R7);
            Memory.Write32(var_1 + 20, ctx.R14);
            // SequentialSaving takes part of the charge back for the six consecutive word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_1, 6, true);
            ctx.R13 = var_0 - 24;
            // Reserves 32 local bytes. SP+0 and SP+4 carry outgoing stack arguments, and SP+8,
            // SP+12 and SP+16 keep the incoming R0, R2 and R3. SP+20 holds a loaded pointer, and
            // SP+24..SP+31 form a two-word block whose address is handed to callees.
            ctx.R13 = ctx.R13 - 32;
            ctx.R5 = ctx.R1;
            // The incoming R0 is parked at SP+8 because R0 is reused as scratch from the next line
            // on.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // The first word of the structure that R1 points to is the selector for every compare
            // below. R5 keeps the structure pointer.
            ctx.R0 = Loads.Word(ctx.R5 + 0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8cc);
            ctx.R1 = 134234112U;
            Memory.Write32(ctx.R13 + 12, ctx.R2);
            Memory.Write32(ctx.R13 + 16, ctx.R3);
            // The frame is 32 local bytes plus 24 pushed bytes, so SP+56 is the caller's SP. R6,
            // R7 and R4 are therefore the first, third and fourth stack-passed words, and the
            // second word (SP+60) is never read.
            ctx.R6 = Loads.Word(ctx.R13 + 56);
            ctx.R7 = Loads.Word(ctx.R13 + 64);
            ctx.R4 = Loads.Word(ctx.R13 + 68);
            uint var_2 = ctx.R0 - ctx.R1;
            ctx.N = ((int)var_2 < 0);
            ctx.Z = (var_2 == 0U);
            // V is the signed overflow of R0 − R1: it is set when the operands differ in sign and
            // the result's sign differs from R0's. !Z && N == V is a signed greater-than.
            ctx.V = ((int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ var_2)) < 0);
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad736, true);
                goto resume_0x20ad736;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad700, 1, true);
            // This is reached only when the selector is not greater, so N == V here means equal. A
            // selector equal to the constant goes to the handler at 0x20ad7dc.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7dc, true);
                goto resume_0x20ad7dc;
            }
            // For selectors below the first constant, a second constant splits the range again.
            // Greater goes to 0x20ad72c and equal goes to 0x20ad77a. For example, a selector equal
            // to this constant fails the first greater-than, reaches this compare and takes the
            // equality branch.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad700, 2, true) + CPUTiming.FetchCycles(0x20ad720, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8d0);
            ctx.R1 = 134217792U;
            uint var_3 = ctx.R0 - ctx.R1;
            ctx.N = ((int)var_3 < 0);
            ctx.Z = (var_3 == 0U);
            ctx.V = ((int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ var_3)) < 0);
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad72c, true);
                goto resume_0x20ad72c;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad77a, true);
                goto resume_0x20ad77a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 3, true);
            // The last candidate in this range sits 48 below the second constant. Equality goes to
            // 0x20ad7c6, and anything else goes to the fallback at 0x20ad8b6.
            ctx.R1 = ctx.R1 - 48;
            uint var_4 = ctx.R0 - ctx.R1;
            // Only Z is computed because only equality is tested.
            ctx.Z = (var_4 == 0U);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7c6, true);
                goto resume_0x20ad7c6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8b6, true);
            goto resume_0x20ad8b6;
            resume_0x20ad72c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 3, true);
            // Between the second and first constants only this one value matches. Equality goes to
            // the handler at 0x20ad87a, and any other value passes through 0x20ad734 to the
            // fallback.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8d4);
            ctx.R1 = 134218752U;
            uint var_5 = ctx.R0 - ctx.R1;
            ctx.Z = (var_5 == 0U);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad734, true);
                goto resume_0x20ad734;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad87a, true);
            goto resume_0x20ad87a;
            resume_0x20ad734:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8b6, true);
            goto resume_0x20ad8b6;
            resume_0x20ad736:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8d8);
            // For selectors above the first constant, a further constant splits the range. Greater
            // goes to 0x20ad746 and equal goes to the handler at 0x20ad7f2.
            ctx.R1 = 167772288U;
            uint var_6 = ctx.R0 - ctx.R1;
            ctx.N = ((int)var_6 < 0);
            ctx.Z = (var_6 == 0U);
            ctx.V = ((int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ var_6)) < 0);
            if (!ctx.Z && (ctx.N == ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad746, true);
                goto resume_0x20ad746;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7f2, true);
                goto resume_0x20ad7f2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad720, 1, true) + CPUTiming.FetchCycles(0x20ad740, 2, true);
            // The value 96 below that constant selects the handler at 0x20ad74e. Anything else in
            // this range goes to the fallback.
            ctx.R1 = ctx.R1 - 96;
            uint var_7 = ctx.R0 - ctx.R1;
            ctx.Z = (var_7 == 0U);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad74e, true);
                goto resume_0x20ad74e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad740, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8b6, true);
            goto resume_0x20ad8b6;
            resume_0x20ad746:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad740, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8dc);
            ctx.R1 = 167804928U;
            uint var_8 = ctx.R0 - ctx.R1;
            ctx.Z = (var_8 == 0U);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7f2, true);
                goto resume_0x20ad7f2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad740, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8b6, true);
            goto resume_0x20ad8b6;
            resume_0x20ad74e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad740, 9, true);
            // The caller's R3 goes to [SP] as a fifth argument and R3 takes the saved incoming R2.
            // R0 takes the structure's second word, R1 is zero and R2 is the first stack word. R5
            // is set to 0 so that R5 − 1 after the call yields 0xFFFFFFFF.
            ctx.R0 = ctx.R3;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R5 = 0U;
            ctx.R1 = 0U;
            uint var_9 = ctx.R6;
            uint var_10 = 0U;
            // Adding zero copies R6 into R2 and sets the flags from that value, as the guest's
            // flag-setting move does.
            uint var_11 = var_9 + var_10;
            ctx.N = ((int)var_11 < 0);
            ctx.Z = (var_11 == 0U);
            ctx.C = (var_11 < var_9);
            ctx.V = ((int)((var_9 ^ var_11) & (var_10 ^ var_11)) < 0);
            ctx.R2 = var_11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ac474, true);
            // R14 gets the return address with bit 0 set for Thumb. PushActiveCall and
            // PopActiveCall bracket the call. If the callee is unwinding and TryResumeAt cannot
            // resume here, the method returns at once and leaves its frame in guest memory for a
            // later resume through the table at the top.
            ctx.R14 = 0x20ad761;
            Recomp.PushActiveCall(0x20ad760);
            FUN_020AC474(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad760)) return;
            resume_0x20ad760:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 4, true);
            ctx.R1 = ctx.R0;
            // R5 is 0, so R0 becomes 0xFFFFFFFF. A call result of −1 falls through to 0x20ad768,
            // and any other result goes to 0x20ad76e with the result still in R1.
            ctx.R0 = ctx.R5 - 1;
            uint var_12 = ctx.R1;
            uint var_13 = ctx.R0;
            uint var_14 = var_12 - var_13;
            ctx.Z = (var_14 == 0U);
            ctx.C = (var_12 >= var_13);
            ctx.V = ((int)((var_12 ^ var_13) & (var_12 ^ var_14)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76e, true);
                goto resume_0x20ad76e;
            }
            resume_0x20ad768:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 1, true);
            Recomp.NoteBlock(ctx, 0x20ad768);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ad768);
            // Stores the third stack-passed word through the pointer taken from the fourth.
            Memory.Write32(ctx.R4, ctx.R7);
            resume_0x20ad76a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 2, true);
            Recomp.NoteBlock(ctx, 0x20ad76a);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ad76a);
            // At 0x20ad76a, R0 is set to 1 and control goes to the epilogue. Every branch that
            // reaches this label has already stored through R4.
            uint var_15 = 1U;
            ctx.N = ((int)var_15 < 0);
            ctx.Z = (var_15 == 0U);
            ctx.R0 = var_15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8c8, true);
            goto resume_0x20ad8c8;
            resume_0x20ad76e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 3, true);
            // At 0x20ad76e, FUN_020A89F4 is called with R0 set to the first stack word and R1 set
            // to whatever the arriving branch left in R1. That value is either a call result other
            // than −1 or an index plus one. Afterwards 1 is stored through R4 and returned.
            Recomp.NoteBlock(ctx, 0x20ad76e);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ad76e);
            uint var_16 = ctx.R6;
            uint var_17 = 0U;
            uint var_18 = var_16 + var_17;
            ctx.N = ((int)var_18 < 0);
            ctx.Z = (var_18 == 0U);
            ctx.C = (var_18 < var_16);
            ctx.V = ((int)((var_16 ^ var_18) & (var_17 ^ var_18)) < 0);
            ctx.R0 = var_18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a89f4, true);
            ctx.R14 = 0x20ad775;
            Recomp.PushActiveCall(0x20ad774);
            FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad774)) return;
            resume_0x20ad774:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 3, true);
            uint var_19 = 1U;
            ctx.N = ((int)var_19 < 0);
            ctx.Z = (var_19 == 0U);
            ctx.R0 = var_19;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8c8, true);
            goto resume_0x20ad8c8;
            resume_0x20ad77a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad760, 3, true) + CPUTiming.FetchCycles(0x20ad780, 2, true);
            // The handler at 0x20ad77a keeps the structure's second word at SP+20 and calls
            // FUN_020A8DA0 on the first stack word. The result, kept in R5, indexes a table of
            // 8-byte entries: the table base is at offset 24 of the kept pointer and its count is
            // at offset 28.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            uint var_20 = ctx.R6;
            uint var_21 = 0U;
            uint var_22 = var_20 + var_21;
            ctx.N = ((int)var_22 < 0);
            ctx.Z = (var_22 == 0U);
            ctx.C = (var_22 < var_20);
            ctx.V = ((int)((var_20 ^ var_22) & (var_21 ^ var_22)) < 0);
            ctx.R0 = var_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8da0, true);
            ctx.R14 = 0x20ad785;
            Recomp.PushActiveCall(0x20ad784);
            FUN_020A8DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad784)) return;
            resume_0x20ad784:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad780, 2, true);
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7ae, true);
            goto resume_0x20ad7ae;
            resume_0x20ad788:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad780, 4, true);
            Recomp.NoteBlock(ctx, 0x20ad788);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20ad788);
            // FUN_020A89F4 receives the saved incoming R2 and the index.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint var_23 = ctx.R5;
            uint var_24 = 0U;
            uint var_25 = var_23 + var_24;
            ctx.N = ((int)var_25 < 0);
            ctx.Z = (var_25 == 0U);
            ctx.C = (var_25 < var_23);
            ctx.V = ((int)((var_23 ^ var_25) & (var_24 ^ var_25)) < 0);
            ctx.R1 = var_25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a89f4, true);
            ctx.R14 = 0x20ad791;
            Recomp.PushActiveCall(0x20ad790);
            FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad790)) return;
            resume_0x20ad790:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad780, 8, true);
            // The table base is reloaded from the kept pointer after the call. R0 becomes index ×
            // 8, R1 the entry's address and R2 the entry's first word. For example, index 2 with
            // base B gives the entry at B + 16.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = Loads.Word(ctx.R0 + 24);
            ctx.R0 = ctx.R5 << 3;
            ctx.R1 = ctx.R2 + ctx.R0;
            ctx.R2 = Loads.Word(ctx.R2 + ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8e0);
            ctx.R0 = 134283264U;
            uint var_26 = ctx.R2;
            uint var_27 = ctx.R0;
            uint var_28 = var_26 - var_27;
            ctx.N = ((int)var_28 < 0);
            ctx.Z = (var_28 == 0U);
            ctx.C = (var_26 >= var_27);
            ctx.V = ((int)((var_26 ^ var_27) & (var_26 ^ var_28)) < 0);
            // If the entry's first word differs from the constant loaded just above, R1 stays the
            // entry's address. If it matches, R1 becomes the entry's second word plus 12.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7a4, true);
                goto resume_0x20ad7a4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 2, true);
            ctx.R1 = Loads.Word(ctx.R1 + 4);
            uint var_29 = ctx.R1;
            uint var_30 = 12U;
            uint var_31 = var_29 + var_30;
            ctx.N = ((int)var_31 < 0);
            ctx.Z = (var_31 == 0U);
            ctx.C = (var_31 < var_29);
            ctx.V = ((int)((var_29 ^ var_31) & (var_30 ^ var_31)) < 0);
            ctx.R1 = var_31;
            resume_0x20ad7a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 3, true);
            // FUN_020A4350 receives the saved incoming R3 together with the entry pointer chosen
            // above.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4350, true);
            ctx.R14 = 0x20ad7ab;
            Recomp.PushActiveCall(0x20ad7aa);
            FUN_020A4350(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad7aa)) return;
            resume_0x20ad7aa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 2, true);
            // R1 becomes index + 1. For example, index 1 passes 2 on to FUN_020A89F4 through
            // 0x20ad7ba and 0x20ad76e.
            ctx.R1 = ctx.R5 + 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7ba, true);
            goto resume_0x20ad7ba;
            resume_0x20ad7ae:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            uint var_32 = ctx.R5;
            uint var_33 = ctx.R0;
            // This is an unsigned compare of the index against the count. If the index is below
            // the count, control goes to 0x20ad788 to process that entry. Otherwise R1 becomes
            // 0xFFFFFFFF. For example, with a count of 3 and an index of 3, C is set and the R7
            // exit is taken.
            ctx.C = (var_32 >= var_33);
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad788, true);
                goto resume_0x20ad788;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 2, true);
            ctx.R1 = 0U;
            ctx.R1 = ~ctx.R1;
            resume_0x20ad7ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7a0, 3, true) + CPUTiming.FetchCycles(0x20ad7c0, 1, true);
            ctx.R0 = 0U;
            // At 0x20ad7ba, −1 is built by inverting zero. R1 equal to −1 takes the 0x20ad768 exit
            // that stores R7, and any other value goes to 0x20ad76e.
            ctx.R0 = ~ctx.R0;
            uint var_34 = ctx.R1;
            uint var_35 = ctx.R0;
            uint var_36 = var_34 - var_35;
            ctx.Z = (var_36 == 0U);
            ctx.C = (var_34 >= var_35);
            ctx.V = ((int)((var_34 ^ var_35) & (var_34 ^ var_36)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7c4, true);
                goto resume_0x20ad7c4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad768, true);
            goto resume_0x20ad768;
            resume_0x20ad7c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76e, true);
            goto resume_0x20ad76e;
            resume_0x20ad7c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 4, true);
            // The handler at 0x20ad7c6 calls FUN_020A8D68 with the structure's second word and the
            // first stack word. A result of 0xFFFFFFFF leads to the R7 exit, and any other result
            // is passed to 0x20ad76e.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint var_37 = ctx.R6;
            uint var_38 = 0U;
            uint var_39 = var_37 + var_38;
            ctx.N = ((int)var_39 < 0);
            ctx.Z = (var_39 == 0U);
            ctx.C = (var_39 < var_37);
            ctx.V = ((int)((var_37 ^ var_39) & (var_38 ^ var_39)) < 0);
            ctx.R1 = var_39;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8d68, true);
            ctx.R14 = 0x20ad7cf;
            Recomp.PushActiveCall(0x20ad7ce);
            FUN_020A8D68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad7ce)) return;
            resume_0x20ad7ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            uint var_40 = ctx.R1;
            uint var_41 = ctx.R0;
            uint var_42 = var_40 - var_41;
            ctx.Z = (var_42 == 0U);
            ctx.C = (var_40 >= var_41);
            ctx.V = ((int)((var_40 ^ var_41) & (var_40 ^ var_42)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7da, true);
                goto resume_0x20ad7da;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad768, true);
            goto resume_0x20ad768;
            resume_0x20ad7da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76e, true);
            goto resume_0x20ad76e;
            resume_0x20ad7dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7c0, 2, true) + CPUTiming.FetchCycles(0x20ad7e0, 2, true);
            // The handler at 0x20ad7dc has the same shape as the one at 0x20ad7c6, but calls
            // FUN_020A8640.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint var_43 = ctx.R6;
            uint var_44 = 0U;
            uint var_45 = var_43 + var_44;
            ctx.N = ((int)var_45 < 0);
            ctx.Z = (var_45 == 0U);
            ctx.C = (var_45 < var_43);
            ctx.V = ((int)((var_43 ^ var_45) & (var_44 ^ var_45)) < 0);
            ctx.R1 = var_45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8640, true);
            ctx.R14 = 0x20ad7e5;
            Recomp.PushActiveCall(0x20ad7e4);
            FUN_020A8640(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad7e4)) return;
            resume_0x20ad7e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7e0, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            uint var_46 = ctx.R1;
            uint var_47 = ctx.R0;
            uint var_48 = var_46 - var_47;
            ctx.Z = (var_48 == 0U);
            ctx.C = (var_46 >= var_47);
            ctx.V = ((int)((var_46 ^ var_47) & (var_46 ^ var_48)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad7f0, true);
                goto resume_0x20ad7f0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad768, true);
            goto resume_0x20ad768;
            resume_0x20ad7f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7e0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76e, true);
            goto resume_0x20ad76e;
            resume_0x20ad7f2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7e0, 4, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            // The handler at 0x20ad7f2 reads the word at offset 24 of the structure's second word.
            // If that word is zero, the handler returns 0 through 0x20ad8c6 without storing
            // through R4 and without touching the local block.
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            uint var_49 = ctx.R0;
            uint var_50 = 0U;
            uint var_51 = var_49 - var_50;
            ctx.Z = (var_51 == 0U);
            ctx.C = (var_49 >= var_50);
            ctx.V = ((int)((var_49 ^ var_50) & (var_49 ^ var_51)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8c6, true);
                goto resume_0x20ad8c6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad7e0, 3, true) + CPUTiming.FetchCycles(0x20ad800, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8e4);
            // The two-word block at SP+24 is initialised with the constant loaded here in its
            // first word and 0 in its second word. R1 takes the structure pointer for the first
            // FUN_020B0008 call.
            ctx.R0 = 16777217U;
            uint var_52 = ctx.R5;
            uint var_53 = 0U;
            uint var_54 = var_52 + var_53;
            ctx.C = (var_54 < var_52);
            ctx.V = ((int)((var_52 ^ var_54) & (var_53 ^ var_54)) < 0);
            ctx.R1 = var_54;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            uint var_55 = 0U;
            ctx.N = ((int)var_55 < 0);
            ctx.Z = (var_55 == 0U);
            ctx.R0 = var_55;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // FUN_020B0008 is called twice with the incoming R0. The first call gets the structure
            // pointer and the second gets the first stack word.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
            ctx.R14 = 0x20ad80b;
            Recomp.PushActiveCall(0x20ad80a);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad80a)) return;
            resume_0x20ad80a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad800, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint var_56 = ctx.R6;
            uint var_57 = 0U;
            uint var_58 = var_56 + var_57;
            ctx.N = ((int)var_58 < 0);
            ctx.Z = (var_58 == 0U);
            ctx.C = (var_58 < var_56);
            ctx.V = ((int)((var_56 ^ var_58) & (var_57 ^ var_58)) < 0);
            ctx.R1 = var_58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b0008, true);
            ctx.R14 = 0x20ad813;
            Recomp.PushActiveCall(0x20ad812);
            FUN_020B0008(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad812)) return;
            resume_0x20ad812:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad800, 7, true) + CPUTiming.FetchCycles(0x20ad820, 1, true);
            // FUN_020AFCAC gets the incoming R0, the structure's second word, 9 and 2. It also
            // gets the block's address as the stack argument at [SP].
            ctx.R0 = ctx.R13 + 24;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R5 + 4);
            ctx.R2 = 9U;
            uint var_59 = 2U;
            ctx.N = ((int)var_59 < 0);
            ctx.Z = (var_59 == 0U);
            ctx.R3 = var_59;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20afcac, true);
            ctx.R14 = 0x20ad823;
            Recomp.PushActiveCall(0x20ad822);
            FUN_020AFCAC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad822)) return;
            resume_0x20ad822:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad820, 2, true);
            uint var_60 = ctx.R0;
            uint var_61 = 0U;
            uint var_62 = var_60 - var_61;
            ctx.N = ((int)var_62 < 0);
            ctx.Z = (var_62 == 0U);
            ctx.C = (var_60 >= var_61);
            ctx.V = ((int)((var_60 ^ var_61) & (var_60 ^ var_62)) < 0);
            // A zero result goes to 0x20ad86a, which picks a constant for R1 and ends in the
            // failure tail that returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad86a, true);
                goto resume_0x20ad86a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad820, 4, true);
            // On a nonzero result, FUN_020A4174 is called first with the saved incoming R2 and the
            // block's address, and then with the first stack word and the first call's result.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R1 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad82f;
            Recomp.PushActiveCall(0x20ad82e);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad82e)) return;
            resume_0x20ad82e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad820, 4, true);
            ctx.R1 = ctx.R0;
            uint var_63 = ctx.R6;
            uint var_64 = 0U;
            uint var_65 = var_63 + var_64;
            ctx.N = ((int)var_65 < 0);
            ctx.Z = (var_65 == 0U);
            ctx.C = (var_65 < var_63);
            ctx.V = ((int)((var_63 ^ var_65) & (var_64 ^ var_65)) < 0);
            ctx.R0 = var_65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a4174, true);
            ctx.R14 = 0x20ad837;
            Recomp.PushActiveCall(0x20ad836);
            FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad836)) return;
            resume_0x20ad836:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad820, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8e4);
            ctx.R0 = 16777217U;
            uint var_66 = ctx.R1;
            uint var_67 = ctx.R0;
            uint var_68 = var_66 - var_67;
            ctx.N = ((int)var_68 < 0);
            ctx.Z = (var_68 == 0U);
            ctx.C = (var_66 >= var_67);
            ctx.V = ((int)((var_66 ^ var_67) & (var_66 ^ var_68)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad842, true);
                goto resume_0x20ad842;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad820, 1, true) + CPUTiming.FetchCycles(0x20ad840, 1, true);
            Memory.Write32(ctx.R4, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad862, true);
            goto resume_0x20ad862;
            resume_0x20ad842:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad840, 9, true);
            // Both outgoing stack words are zeroed. FUN_020AF290 then receives the incoming R0,
            // the structure pointer, the block's address and the saved incoming R3.
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R3 = Loads.Word(ctx.R13 + 16);
            uint var_69 = ctx.R5;
            uint var_70 = 0U;
            uint var_71 = var_69 + var_70;
            ctx.N = ((int)var_71 < 0);
            ctx.Z = (var_71 == 0U);
            ctx.C = (var_71 < var_69);
            ctx.V = ((int)((var_69 ^ var_71) & (var_70 ^ var_71)) < 0);
            ctx.R1 = var_71;
            ctx.R2 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20af290, true);
            ctx.R14 = 0x20ad855;
            Recomp.PushActiveCall(0x20ad854);
            FUN_020AF290(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad854)) return;
            resume_0x20ad854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad840, 2, true);
            uint var_72 = ctx.R0;
            uint var_73 = 0U;
            uint var_74 = var_72 - var_73;
            ctx.N = ((int)var_74 < 0);
            ctx.Z = (var_74 == 0U);
            ctx.C = (var_72 >= var_73);
            ctx.V = ((int)((var_72 ^ var_73) & (var_72 ^ var_74)) < 0);
            // A nonzero result stores 1 through R4 and returns 1 via 0x20ad862. A zero result
            // loads a different constant into R1 and joins the failure tail at 0x20ad86e.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad85e, true);
                goto resume_0x20ad85e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad840, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8e8);
            ctx.R1 = 34644615U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad86e, true);
            goto resume_0x20ad86e;
            resume_0x20ad85e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad840, 1, true) + CPUTiming.FetchCycles(0x20ad860, 1, true);
            uint var_75 = 1U;
            ctx.N = ((int)var_75 < 0);
            ctx.Z = (var_75 == 0U);
            ctx.R0 = var_75;
            Memory.Write32(ctx.R4, ctx.R0);
            resume_0x20ad862:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 3, true);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
            ctx.R14 = 0x20ad869;
            Recomp.PushActiveCall(0x20ad868);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad868)) return;
            resume_0x20ad868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76a, true);
            goto resume_0x20ad76a;
            resume_0x20ad86a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8ec);
            ctx.R1 = 34644646U;
            resume_0x20ad86e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b30b4, true);
            ctx.R14 = 0x20ad873;
            Recomp.PushActiveCall(0x20ad872);
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad872)) return;
            resume_0x20ad872:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 3, true);
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a414c, true);
            ctx.R14 = 0x20ad879;
            Recomp.PushActiveCall(0x20ad878);
            FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad878)) return;
            resume_0x20ad878:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8c6, true);
            goto resume_0x20ad8c6;
            resume_0x20ad87a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad860, 3, true) + CPUTiming.FetchCycles(0x20ad880, 1, true);
            // The handler at 0x20ad87a reads the word at offset 100 of the structure's second
            // word. A value of 2 takes the R7 exit at 0x20ad768, a value of 1 continues, and any
            // other value goes to the fallback.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R0 = Loads.Word(ctx.R0 + 100);
            uint var_76 = ctx.R0;
            uint var_77 = 2U;
            uint var_78 = var_76 - var_77;
            ctx.Z = (var_78 == 0U);
            ctx.C = (var_76 >= var_77);
            ctx.V = ((int)((var_76 ^ var_77) & (var_76 ^ var_78)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad884, true);
                goto resume_0x20ad884;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad768, true);
            goto resume_0x20ad768;
            resume_0x20ad884:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 2, true);
            // Subtracting 1 and testing Z checks for the value 1 without loading a constant.
            uint var_79 = ctx.R0 - 1;
            ctx.Z = (var_79 == 0U);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad8b6, true);
                goto resume_0x20ad8b6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 5, true);
            // R7 starts at 0. If the first word of the first stack argument equals the constant
            // loaded here, R7 becomes that argument's second word plus 1. For example, a second
            // word of 4 gives 5. This replaces the third stack word in R7 for the rest of the
            // path.
            ctx.R1 = Loads.Word(ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8f0);
            ctx.R0 = 83886082U;
            ctx.R7 = 0U;
            uint var_80 = ctx.R1 - ctx.R0;
            ctx.Z = (var_80 == 0U);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad896, true);
                goto resume_0x20ad896;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 2, true);
            ctx.R0 = Loads.Word(ctx.R6 + 4);
            ctx.R7 = ctx.R0 + 1;
            resume_0x20ad896:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 4, true);
            // FUN_020A89F4 is called twice with R1 = R7. The first call uses the saved incoming R2
            // as R0 and the second uses the first stack word.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint var_81 = ctx.R7;
            uint var_82 = 0U;
            uint var_83 = var_81 + var_82;
            ctx.N = ((int)var_83 < 0);
            ctx.Z = (var_83 == 0U);
            ctx.C = (var_83 < var_81);
            ctx.V = ((int)((var_81 ^ var_83) & (var_82 ^ var_83)) < 0);
            ctx.R1 = var_83;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a89f4, true);
            ctx.R14 = 0x20ad89f;
            Recomp.PushActiveCall(0x20ad89e);
            FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad89e)) return;
            resume_0x20ad89e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad880, 1, true) + CPUTiming.FetchCycles(0x20ad8a0, 3, true);
            ctx.R0 = ctx.R6;
            uint var_84 = ctx.R7;
            uint var_85 = 0U;
            uint var_86 = var_84 + var_85;
            ctx.N = ((int)var_86 < 0);
            ctx.Z = (var_86 == 0U);
            ctx.C = (var_86 < var_84);
            ctx.V = ((int)((var_84 ^ var_86) & (var_85 ^ var_86)) < 0);
            ctx.R1 = var_86;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a89f4, true);
            ctx.R14 = 0x20ad8a7;
            Recomp.PushActiveCall(0x20ad8a6);
            FUN_020A89F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad8a6)) return;
            resume_0x20ad8a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8a0, 5, true);
            // FUN_020A90CC receives the structure's second word, the incoming R0 and the saved
            // incoming R3. After the call, 0 is stored through R4 and 1 is returned.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = Loads.Word(ctx.R13 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a90cc, true);
            ctx.R14 = 0x20ad8b1;
            Recomp.PushActiveCall(0x20ad8b0);
            FUN_020A90CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad8b0)) return;
            resume_0x20ad8b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8a0, 3, true);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20ad76a, true);
            goto resume_0x20ad76a;
            resume_0x20ad8b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8a0, 3, true);
            // The fallback at 0x20ad8b6 handles unmatched selectors and offset-100 values other
            // than 1 or 2. It calls FUN_020A8D40 on the structure pointer and passes that result
            // as R2 to FUN_020B30B4, alongside the incoming R0 and a constant. It then returns 0.
            uint var_87 = ctx.R5;
            uint var_88 = 0U;
            uint var_89 = var_87 + var_88;
            ctx.N = ((int)var_89 < 0);
            ctx.Z = (var_89 == 0U);
            ctx.C = (var_89 < var_87);
            ctx.V = ((int)((var_87 ^ var_89) & (var_88 ^ var_89)) < 0);
            ctx.R0 = var_89;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20a8d40, true);
            ctx.R14 = 0x20ad8bd;
            Recomp.PushActiveCall(0x20ad8bc);
            FUN_020A8D40(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad8bc)) return;
            resume_0x20ad8bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8a0, 2, true) + CPUTiming.FetchCycles(0x20ad8c0, 3, true);
            uint var_90 = ctx.R0;
            uint var_91 = 0U;
            uint var_92 = var_90 + var_91;
            ctx.N = ((int)var_92 < 0);
            ctx.Z = (var_92 == 0U);
            ctx.C = (var_92 < var_90);
            ctx.V = ((int)((var_90 ^ var_92) & (var_91 ^ var_92)) < 0);
            ctx.R2 = var_92;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20ad8f4);
            ctx.R1 = 34644660U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20b30b4, true);
            ctx.R14 = 0x20ad8c7;
            Recomp.PushActiveCall(0x20ad8c6);
            FUN_020B30B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20ad8c6)) return;
            resume_0x20ad8c6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8c0, 1, true);
            // At 0x20ad8c6, R0 is set to 0. Falling into 0x20ad8c8 returns that value unchanged.
            uint var_93 = 0U;
            ctx.N = ((int)var_93 < 0);
            ctx.Z = (var_93 == 0U);
            ctx.R0 = var_93;
            resume_0x20ad8c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20ad8c0, 2, true) + 1L;
            // Releases the 32 local bytes and pops R3–R7 and the saved return word. As with the
            // push, SequentialSaving reduces the charge for the six-word read.
            ctx.R13 = ctx.R13 + 32;
            uint var_94 = ctx.R13;
            ctx.R3 = Memory.Read32(var_94);
            ctx.R4 = Memory.Read32(var_94 + 4);
            ctx.R5 = Memory.Read32(var_94 + 8);
            ctx.R6 = Memory.Read32(var_94 + 12);
            ctx.R7 = Memory.Read32(var_94 + 16);
            uint var_95 = Memory.Read32(var_94 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_94, 6, false);
            ctx.R13 = var_94 + 24;
            // The jump is charged as Thumb when bit 0 of the popped address is set.
            Scheduler.Cycles += CPUTiming.JumpCycles(var_95, (var_95 & 1) != 0);
            // When the popped address, with bit 0 cleared, equals function_return, this is a
            // normal return. function_exit then sets CPSR bit 5 from bit 0 of the popped address.
            if ((var_95 & 0xfffffffeU) == function_return) goto function_exit;
            var jump_addr_1 = var_95 & 0xfffffffeU;
            // Otherwise the popped address may name one of this method's labels, and execution
            // continues there with the restored registers.
            switch (jump_addr_1)
            {
            case 0x20ad72c: goto resume_0x20ad72c;
            case 0x20ad734: goto resume_0x20ad734;
            case 0x20ad736: goto resume_0x20ad736;
            case 0x20ad746: goto resume_0x20ad746;
            case 0x20ad74e: goto resume_0x20ad74e;
            case 0x20ad768: goto resume_0x20ad768;
            case 0x20ad76a: goto resume_0x20ad76a;
            case 0x20ad76e: goto resume_0x20ad76e;
            case 0x20ad77a: goto resume_0x20ad77a;
            case 0x20ad788: goto resume_0x20ad788;
            case 0x20ad7a4: goto resume_0x20ad7a4;
            case 0x20ad7ae: goto resume_0x20ad7ae;
            case 0x20ad7ba: goto resume_0x20ad7ba;
            case 0x20ad7c4: goto resume_0x20ad7c4;
            case 0x20ad7c6: goto resume_0x20ad7c6;
            case 0x20ad7da: goto resume_0x20ad7da;
            case 0x20ad7dc: goto resume_0x20ad7dc;
            case 0x20ad7f0: goto resume_0x20ad7f0;
            case 0x20ad7f2: goto resume_0x20ad7f2;
            case 0x20ad842: goto resume_0x20ad842;
            case 0x20ad85e: goto resume_0x20ad85e;
            case 0x20ad862: goto resume_0x20ad862;
            case 0x20ad86a: goto resume_0x20ad86a;
            case 0x20ad86e: goto resume_0x20ad86e;
            case 0x20ad87a: goto resume_0x20ad87a;
            case 0x20ad884: goto resume_0x20ad884;
            case 0x20ad896: goto resume_0x20ad896;
            case 0x20ad8b6: goto resume_0x20ad8b6;
            case 0x20ad8c6: goto resume_0x20ad8c6;
            case 0x20ad8c8: goto resume_0x20ad8c8;
            }
            // An address from 0x20ad702 up to 0x20ad8f7 that is not a label throws JumpError. The
            // unsigned subtraction makes lower addresses wrap: for example, 0x20ad700 − 0x20ad702
            // = 0xFFFFFFFE, which fails the range test.
            if (jump_addr_1 - 0x20ad702U < 0x1f6U) throw Recomp.JumpError("FUN_020AD700", 0x20ad8ca, var_95);
            // For any other address, R14 as it stands before IndirectJump is captured and passed
            // to TailJump together with function_return.
            var return_target_0 = ctx.R14;
            Recomp.IndirectJump(ctx, var_95);
            Recomp.TailJump(ctx, return_target_0, function_return);
            function_exit:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((var_95 & 1U) << 5), 255);
        }
    }
}
