/*
 * Runs a stretch of ARM9 Thumb code against the emulated CPU state in ctx, adding each block's
 * cycle cost to the Scheduler as it goes. It saves R3–R7 and the return address and reserves 16
 * bytes of locals. It leaves early unless bit 27 of the word at 67110400 is clear, the halfwords
 * at 34771552 and 34771552+2 differ, and the signed halfword at 34771552+4 is zero. Otherwise a
 * loop walks a 512-slot ring of 24-byte records at 34771584, from the index at +2 toward the index
 * at +0, and passes each record of type 2 or 3 to helper calls in chunks of at most 2048. The loop
 * sits between FUN_02002870/FUN_02002880 before and FUN_020026A0/FUN_020025A4 after. Each call can
 * end the method early while the runtime unwinds, and the resume labels let execution re-enter at
 * those points.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Uses ctx.R13 as the emulated stack and ctx.R14 as the return address; results go back
        /// through ctx registers and emulated memory.
        /// </summary>
        public static void FUN_02029458(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02029458);
            // Keeps the entry return address with bit 0 (the Thumb marker) cleared, so the exit
            // can tell a plain return from a jump to some other address.
            uint lr = ctx.R14 & ~1u;
            // On re-entry after unwinding, each resume point is offered to TakePendingResume in
            // turn, and the first match jumps there. The prologue is skipped, so ctx.R13 must
            // already point at this function's frame; 0x02029562 maps straight to the epilogue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02029476))
                    goto resume_0x02029476;
                if (Recomp.TakePendingResume(0x02029478))
                    goto resume_0x02029478;
                if (Recomp.TakePendingResume(0x0202948A))
                    goto resume_0x0202948A;
                if (Recomp.TakePendingResume(0x02029490))
                    goto resume_0x02029490;
                if (Recomp.TakePendingResume(0x020294A2))
                    goto resume_0x020294A2;
                if (Recomp.TakePendingResume(0x020294B6))
                    goto resume_0x020294B6;
                if (Recomp.TakePendingResume(0x020294CA))
                    goto resume_0x020294CA;
                if (Recomp.TakePendingResume(0x020294CC))
                    goto resume_0x020294CC;
                if (Recomp.TakePendingResume(0x020294D4))
                    goto resume_0x020294D4;
                if (Recomp.TakePendingResume(0x020294D6))
                    goto resume_0x020294D6;
                if (Recomp.TakePendingResume(0x020294DC))
                    goto resume_0x020294DC;
                if (Recomp.TakePendingResume(0x020294EC))
                    goto resume_0x020294EC;
                if (Recomp.TakePendingResume(0x02029502))
                    goto resume_0x02029502;
                if (Recomp.TakePendingResume(0x02029504))
                    goto resume_0x02029504;
                if (Recomp.TakePendingResume(0x02029514))
                    goto resume_0x02029514;
                if (Recomp.TakePendingResume(0x02029530))
                    goto resume_0x02029530;
                if (Recomp.TakePendingResume(0x02029534))
                    goto resume_0x02029534;
                if (Recomp.TakePendingResume(0x02029536))
                    goto resume_0x02029536;
                if (Recomp.TakePendingResume(0x02029546))
                    goto resume_0x02029546;
                if (Recomp.TakePendingResume(0x02029556))
                    goto resume_0x02029556;
                if (Recomp.TakePendingResume(0x0202955C))
                    goto resume_0x0202955C;
                if (Recomp.TakePendingResume(0x02029562))
                    goto @out;
            }
            // Charges fetch cycles for the first block; every later block adds its own fetch,
            // literal-read and branch costs the same way.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029440, 4, true) + CPUTiming.FetchCycles(0x02029460, 4, true);
            Recomp.NoteBlock(ctx, 0x02029458);
            // Once the accumulated cycles reach the next scheduled event, pending events run
            // before the block continues.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02029458);
            // Pushes six words (R3–R7 and the return address) below the incoming stack pointer,
            // with R3 at the lowest address, matching the pops at the exit.
            uint sp = ctx.R13;
            sp -= 24u;
            Memory.Write32(sp, ctx.R3);
            Memory.Write32(sp + 4, ctx.R4);
            Memory.Write32(sp + 8, ctx.R5);
            Memory.Write32(sp + 12, ctx.R6);
            Memory.Write32(sp + 16, ctx.R7);
            Memory.Write32(sp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = sp;
            // Reserves 16 bytes of locals: [sp+0] is an outgoing stack argument, [sp+4] and [sp+8]
            // hold the two results from the setup calls, and [sp+12] holds a clamp value.
            ctx.R13 = ctx.R13 - 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029568);
            ctx.R0 = 67110400;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 2;
            // A flag-setting left shift: 2 << 26 = 0x08000000, so the AND below tests bit 27 of
            // the word just loaded. Carry takes bit 6 of the old R0, the last bit shifted out,
            // which is 0 for 2.
            uint temp0 = ctx.R0 << 26;
            ctx.C = (ctx.R0 & 0x40) != 0;
            ctx.R0 = temp0;
            uint temp1 = ctx.R0 & ctx.R1;
            ctx.N = (int)temp1 < 0;
            ctx.Z = temp1 == 0;
            // If bit 27 is set, nothing is done and control goes to the epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029562, true);
                goto @out;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029460, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202956C);
            // Reads the halfwords at +2 (start index) and +0 (end index) of the block at 34771552.
            // R0 becomes 0 when they are equal and 1 when they differ.
            ctx.R0 = 34771552;
            ctx.R1 = Loads.Halfword(ctx.R0 + 2);
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint temp2 = ctx.R1 - ctx.R0;
            ctx.Z = temp2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029476, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02029460, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029478, true);
                goto resume_0x02029478;
            }
        resume_0x02029476:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029460, 1, true);
            ctx.R0 = 0;
        resume_0x02029478:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029460, 2, true);
            uint temp3 = ctx.R0;
            uint temp4 = 0u;
            uint temp5 = temp3 - temp4;
            ctx.N = (int)temp5 < 0;
            ctx.Z = temp5 == 0;
            ctx.C = temp3 >= temp4;
            ctx.V = (int)((temp3 ^ temp4) & (temp3 ^ temp5)) < 0;
            // Equal indices mean the ring is empty, so the method returns without making any call.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029562, true);
                goto @out;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029460, 2, true) + CPUTiming.FetchCycles(0x02029480, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202956C);
            ctx.R0 = 34771552;
            ctx.R1 = 4;
            // Any nonzero signed halfword at +4 also ends the method early.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
            uint temp6 = ctx.R0;
            uint temp7 = 0u;
            uint temp8 = temp6 - temp7;
            ctx.N = (int)temp8 < 0;
            ctx.Z = temp8 == 0;
            ctx.C = temp6 >= temp7;
            ctx.V = (int)((temp6 ^ temp7) & (temp6 ^ temp8)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029562, true);
                goto @out;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029480, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002870, true);
            // Each call sets R14 to the resume address plus 1, the Thumb bit, and registers the
            // resume point as the active call.
            ctx.R14 = 0x0202948B;
            Recomp.PushActiveCall(0x0202948A);
            Funcs.FUN_02002870(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and TryResumeAt does not claim this
            // address, the method returns at once; otherwise execution carries on at the label
            // below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202948A))
                return;
        resume_0x0202948A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029480, 3, true);
            // FUN_02002870's result is kept at [sp+8] and passed to FUN_020025A4 at the end.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002880, true);
            ctx.R14 = 0x02029491;
            Recomp.PushActiveCall(0x02029490);
            Funcs.FUN_02002880(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029490))
                return;
        resume_0x02029490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029480, 8, true) + CPUTiming.FetchCycles(0x020294A0, 1, true);
            // FUN_02002880's result is kept at [sp+4] and passed to FUN_020026A0 at the end.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202956C);
            ctx.R0 = 34771552;
            // R6 is the ring index and starts at the halfword at +2.
            ctx.R6 = Loads.Halfword(ctx.R0 + 2);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029570);
            ctx.R0 = 67108870;
            // The shift is applied to the constant: 67108870 >> 15 = 2048. That value goes both
            // into [sp+12] and into R7 below.
            ctx.R0 = ctx.R0 >> 15;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029570);
            ctx.R0 = 67108870;
            ctx.R7 = ctx.R0 >> 15;
            // Enters the loop at its condition check, so an empty range runs no body.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029546, true);
            goto resume_0x02029546;
        resume_0x020294A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294A0, 8, true);
            // Loop top; the event check runs on every iteration.
            Recomp.NoteBlock(ctx, 0x020294A2);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020294A2);
            ctx.R0 = 24;
            ctx.R1 = ctx.R6;
            // Record address R5 = 34771584 + 24·R6. For example, R6 = 3 gives 34771584 + 72 =
            // 34771656.
            uint temp9 = ctx.R0 * ctx.R1;
            ctx.R1 = temp9;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029574);
            ctx.R0 = 34771584;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            // Only records whose word at +0 is 2 or 3 are processed. Any other value jumps to
            // 0x02029534, which sets R0 = 1 and so moves the index on without touching the record.
            uint temp10 = ctx.R0 - 2;
            ctx.Z = temp10 == 0;
            uint temp11;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020294B6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020294A0, 2, true);
                temp11 = ctx.R0 - 3;
                ctx.Z = temp11 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02029534, true);
                    goto resume_0x02029534;
                }
            }
        resume_0x020294B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294A0, 3, true);
            // R4 is the remaining count from [R5+4]. The unsigned test sends values above 64 to
            // the chunked path; 64 or less is handled in one call.
            ctx.R4 = Loads.Word(ctx.R5 + 4);
            uint temp14 = ctx.R4;
            uint temp15 = 64u;
            uint temp16 = temp14 - temp15;
            ctx.Z = temp16 == 0;
            ctx.C = temp14 >= temp15;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020294D6, true);
                goto resume_0x020294D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294A0, 2, true) + CPUTiming.FetchCycles(0x020294C0, 1, true);
            // Re-tests the type against 2 to pick the helper. The load below does not touch flags,
            // so Z from this compare is what the branch uses.
            uint temp17 = ctx.R0 - 2;
            ctx.Z = temp17 == 0;
            ctx.R0 = Loads.Word(ctx.R5 + 20);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020294CC, true);
                goto resume_0x020294CC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            uint temp18 = ctx.R4;
            uint temp19 = 0u;
            // Adding 0 copies R4 into R2 and sets the flags the way a flag-setting add would. The
            // helper then receives R0 = [R5+20], R1 = [R5+8] and R2 = count.
            uint temp20 = temp18 + temp19;
            ctx.N = (int)temp20 < 0;
            ctx.Z = temp20 == 0;
            ctx.C = temp20 < temp18;
            ctx.V = (int)((temp18 ^ temp20) & (temp19 ^ temp20)) < 0;
            ctx.R2 = temp20;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020294CB;
            Recomp.PushActiveCall(0x020294CA);
            Funcs.FUN_01FF97B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020294CA))
                return;
        resume_0x020294CA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 1, true);
            // After either small-count helper, the record is marked 9 and the index advances.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029530, true);
            goto resume_0x02029530;
        resume_0x020294CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 4, true);
            ctx.R1 = Loads.Word(ctx.R5 + 8);
            uint temp21 = ctx.R4;
            uint temp22 = 0u;
            uint temp23 = temp21 + temp22;
            ctx.N = (int)temp23 < 0;
            ctx.Z = temp23 == 0;
            ctx.C = temp23 < temp21;
            ctx.V = (int)((temp21 ^ temp23) & (temp22 ^ temp23)) < 0;
            ctx.R2 = temp23;
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020294D5;
            Recomp.PushActiveCall(0x020294D4);
            Funcs.FUN_01FF97E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020294D4))
                return;
        resume_0x020294D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029530, true);
            goto resume_0x02029530;
        resume_0x020294D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 2, true);
            uint temp24 = ctx.R4;
            uint temp25 = ctx.R7;
            // Unsigned clamp: when R4 ≥ R7 (2048), R4 is reloaded from [sp+12], which also holds
            // 2048. So 5000 becomes 2048, while 1000 stays 1000.
            ctx.C = temp24 >= temp25;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020294DC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 1, true);
                ctx.R4 = Loads.Word(ctx.R13 + 12);
            }
        resume_0x020294DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294C0, 2, true) + CPUTiming.FetchCycles(0x020294E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202956C);
            ctx.R0 = 34771552;
            // When the word at 34771552+8 is zero, FUN_02003B9C is called first with R0 = [R5+20]
            // and R1 = chunk size; when it is nonzero that call is skipped.
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            uint temp26 = ctx.R0;
            ctx.Z = temp26 == 0;
            uint temp27, temp28, temp29;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020294EC, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020294E0, 4, true);
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                temp27 = ctx.R4;
                temp28 = 0u;
                temp29 = temp27 + temp28;
                ctx.N = (int)temp29 < 0;
                ctx.Z = temp29 == 0;
                ctx.C = temp29 < temp27;
                ctx.V = (int)((temp27 ^ temp29) & (temp28 ^ temp29)) < 0;
                ctx.R1 = temp29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9C, false);
                ctx.R14 = 0x020294ED;
                Recomp.PushActiveCall(0x020294EC);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020294EC))
                    return;
            }
        resume_0x020294EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294E0, 3, true);
            // The type is read again from the record after the optional call. A value of 2 picks
            // FUN_02004E60; any other value picks FUN_02004DA4.
            ctx.R0 = Loads.Word(ctx.R5);
            uint temp30 = ctx.R0 - 2;
            ctx.Z = temp30 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029504, true);
                goto resume_0x02029504;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020294E0, 7, true) + CPUTiming.FetchCycles(0x02029500, 1, true);
            ctx.R0 = 1;
            // Both chunk helpers get R0 = 0, R1 = [R5+20], R2 = [R5+8], R3 = chunk, and 1 in
            // [sp+0], the first stack-passed argument slot under the ARM calling convention.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 20);
            ctx.R2 = Loads.Word(ctx.R5 + 8);
            ctx.R0 = 0;
            uint temp31 = ctx.R4;
            uint temp32 = 0u;
            uint temp33 = temp31 + temp32;
            ctx.N = (int)temp33 < 0;
            ctx.Z = temp33 == 0;
            ctx.C = temp33 < temp31;
            ctx.V = (int)((temp31 ^ temp33) & (temp32 ^ temp33)) < 0;
            ctx.R3 = temp33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004E60, true);
            ctx.R14 = 0x02029503;
            Recomp.PushActiveCall(0x02029502);
            Funcs.FUN_02004E60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029502))
                return;
        resume_0x02029502:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029500, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029514, true);
            goto resume_0x02029514;
        resume_0x02029504:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029500, 8, true);
            ctx.R0 = 1;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 20);
            ctx.R2 = Loads.Word(ctx.R5 + 8);
            ctx.R0 = 0;
            uint temp34 = ctx.R4;
            uint temp35 = 0u;
            uint temp36 = temp34 + temp35;
            ctx.N = (int)temp36 < 0;
            ctx.Z = temp36 == 0;
            ctx.C = temp36 < temp34;
            ctx.V = (int)((temp34 ^ temp36) & (temp35 ^ temp36)) < 0;
            ctx.R3 = temp36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004DA4, true);
            ctx.R14 = 0x02029515;
            Recomp.PushActiveCall(0x02029514);
            Funcs.FUN_02004DA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029514))
                return;
        resume_0x02029514:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029500, 3, true);
            // If the chunk equals the remaining count, the record is finished and goes to
            // 0x02029530 to be marked 9.
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint temp37 = ctx.R4 - ctx.R0;
            ctx.Z = temp37 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029530, true);
            }
            else
            {
                // For a partial chunk, both +20 and +8 move forward by the chunk and +4 drops by
                // it. For example, 5000 remaining with a 2048 chunk leaves 2952, and the offsets
                // grow by 2048.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02029500, 3, true) + CPUTiming.FetchCycles(0x02029520, 8, true);
                ctx.R0 = Loads.Word(ctx.R5 + 20);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R5 + 20, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 8);
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R5 + 8, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = ctx.R0 - ctx.R4;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                // R0 = 0 keeps R6 unchanged, so the same record is taken up again on the next pass
                // until its remainder fits.
                ctx.R0 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029536, true);
                goto resume_0x02029536;
            }
        resume_0x02029530:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029520, 2, true);
            // Type 9 marks a record whose whole count has been passed to a helper.
            ctx.R0 = 9;
            Memory.Write32(ctx.R5, ctx.R0);
        resume_0x02029534:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029520, 1, true);
            // Reached directly for skipped record types, so those also advance the index.
            ctx.R0 = 1;
        resume_0x02029536:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029520, 2, true);
            uint temp38 = ctx.R0;
            ctx.Z = temp38 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029546, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02029520, 3, true) + CPUTiming.FetchCycles(0x02029540, 3, true);
                // Index advance with 16-bit truncation, then a mask with 511 so it wraps at 512
                // slots. For example, 511 + 1 = 512, and 512 & 511 = 0.
                ctx.R0 = ctx.R6 + 1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029578);
                ctx.R0 = 511;
                ctx.R6 = ctx.R1;
                ctx.R6 = ctx.R6 & ctx.R0;
            }
        resume_0x02029546:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029540, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202956C);
            ctx.R0 = 34771552;
            // The end index at +0 is read fresh on each pass. Reaching it ends the loop.
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint temp39 = ctx.R6;
            uint temp40 = ctx.R0;
            uint temp41 = temp39 - temp40;
            ctx.N = (int)temp41 < 0;
            ctx.Z = temp41 == 0;
            ctx.C = temp39 >= temp40;
            ctx.V = (int)((temp39 ^ temp40) & (temp39 ^ temp41)) < 0;
            uint temp42, temp43, temp44;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029556, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02029540, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02029570);
                ctx.R0 = 67108870;
                // Otherwise the loop continues only while the halfword read at 67108870 compares
                // signed-less-than 208 (N ≠ V). For example, 207 loops again and 208 stops.
                ctx.R0 = Loads.Halfword(ctx.R0);
                temp42 = ctx.R0;
                temp43 = 208u;
                temp44 = temp42 - temp43;
                ctx.N = (int)temp44 < 0;
                ctx.Z = temp44 == 0;
                ctx.C = temp42 >= temp43;
                ctx.V = (int)((temp42 ^ temp43) & (temp42 ^ temp44)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020294A2, true);
                    goto resume_0x020294A2;
                }
            }
        resume_0x02029556:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029540, 3, true);
            // Hands the two saved results back to FUN_020026A0 and FUN_020025A4, in the reverse
            // order from the setup calls.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020026A0, true);
            ctx.R14 = 0x0202955D;
            Recomp.PushActiveCall(0x0202955C);
            Funcs.FUN_020026A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202955C))
                return;
        resume_0x0202955C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02029540, 2, true) + CPUTiming.FetchCycles(0x02029560, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020025A4, true);
            ctx.R14 = 0x02029563;
            Recomp.PushActiveCall(0x02029562);
            Funcs.FUN_020025A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02029562))
                return;
        @out:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02029560, 2, true);
            // Drops the 16 bytes of locals, then restores R3–R7 and reads the saved return word
            // from the six-word frame.
            ctx.R13 = ctx.R13 + 16;
            sp = ctx.R13;
            ctx.R3 = Memory.Read32(sp);
            ctx.R4 = Memory.Read32(sp + 4);
            ctx.R5 = Memory.Read32(sp + 8);
            ctx.R6 = Memory.Read32(sp + 12);
            ctx.R7 = Memory.Read32(sp + 16);
            uint lr_new = Memory.Read32(sp + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
            ctx.R13 = sp + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(lr_new, (lr_new & 1) != 0);
            // A popped address equal to the entry return address is a plain return. 0x20 is the
            // CPSR Thumb bit, and it is set from bit 0 of the popped return address.
            if ((lr_new & ~1u) == lr)
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (lr_new & 1) << 5, 0xff);
                return;
            }
            // A popped address that names a resume label inside this function continues there;
            // 0x02029562 leads back to this epilogue.
            switch (lr_new & ~1u)
            {
                case 0x02029476: goto resume_0x02029476;
                case 0x02029478: goto resume_0x02029478;
                case 0x020294A2: goto resume_0x020294A2;
                case 0x020294B6: goto resume_0x020294B6;
                case 0x020294CC: goto resume_0x020294CC;
                case 0x020294D6: goto resume_0x020294D6;
                case 0x020294DC: goto resume_0x020294DC;
                case 0x020294EC: goto resume_0x020294EC;
                case 0x02029504: goto resume_0x02029504;
                case 0x02029514: goto resume_0x02029514;
                case 0x02029530: goto resume_0x02029530;
                case 0x02029534: goto resume_0x02029534;
                case 0x02029536: goto resume_0x02029536;
                case 0x02029546: goto resume_0x02029546;
                case 0x02029556: goto resume_0x02029556;
                case 0x02029562: goto @out;
            }
            // A popped address inside the function's range with no matching label cannot be
            // resumed, so it raises a jump error.
            if ((lr_new & ~1u) is >= 0x0202945a and < 0x0202957c)
                throw Recomp.JumpError("FUN_02029458", 0x02029564, lr_new);
            // Any other address is entered through IndirectJump, and TailJump then receives the
            // R14 value from before that jump together with the entry return address.
            uint old_lr = ctx.R14;
            Recomp.IndirectJump(ctx, lr_new);
            Recomp.TailJump(ctx, old_lr, lr);
        }
    }
}
