/*
 * Inserts a 16-bit key with a 32-bit value into the 8-byte-entry table at 34767440 that
 * FUN_020257EC searches, unless the key is already there. R1 is the key and R0 the value. The
 * search runs first with its out pointer aimed at the stack slot holding the saved R3, so the
 * insertion index lands there and is reread from [SP]. For a new key, FUN_0200E468 is called for
 * each slot from the count down to index + 1, then the count at 34767436 is incremented and the
 * key and value are written at the index.
 */
using System;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0202583C(RecompContext ctx)
        {
            Recomp.NoteEntry(33708092U);
            uint r14 = ctx.R14 & 4294967294U;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33708106U))
                {
                    goto L_0202584A;
                }
                if (Recomp.TakePendingResume(33708118U))
                {
                    goto L_02025856;
                }
                if (Recomp.TakePendingResume(33708132U))
                {
                    goto L_02025864;
                }
                if (Recomp.TakePendingResume(33708134U))
                {
                    goto L_02025866;
                }
                if (Recomp.TakePendingResume(33708158U))
                {
                    goto L_02025880;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708064U, 2, true) + CPUTiming.FetchCycles(33708096U, 5, true);
            Recomp.NoteBlock(ctx, 33708092U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708092U);
            // Push; slot 0, the saved R3, later doubles as the search's out-parameter.
            uint r13_pre_push = ctx.R13;
            uint newsp = r13_pre_push - 24U;
            Memory.Write32(newsp, ctx.R3);
            Memory.Write32(newsp + 4U, ctx.R4);
            Memory.Write32(newsp + 8U, ctx.R5);
            Memory.Write32(newsp + 12U, ctx.R6);
            Memory.Write32(newsp + 16U, ctx.R7);
            Memory.Write32(newsp + 20U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newsp, 6, true);
            ctx.R13 = r13_pre_push - 24U;
            // Keeps the value in R5 and the key in R6 across the calls; the add of 0 copies the
            // key into R0 with flags set as an ARM adds would set them.
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R0;
            uint rhs_u252 = 0U;
            uint result_u252 = ctx.R6 + rhs_u252;
            ctx.N = (int)result_u252 < 0;
            ctx.Z = result_u252 == 0U;
            ctx.C = result_u252 < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ result_u252) & (rhs_u252 ^ result_u252)) < 0;
            ctx.R0 = result_u252;
            // R1 = SP, so FUN_020257EC stores its insertion index into [SP].
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708012U, true);
            // Return address 33708106 with bit 0 set marks a Thumb return. If the callee is
            // unwinding, execution continues at L_0202584A only when TryResumeAt accepts this
            // address; otherwise this routine returns at once.
            ctx.R14 = 33708107U;
            Recomp.PushActiveCall(33708106U);
            Funcs.FUN_020257EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708106U))
                return;
        L_0202584A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708096U, 2, true);
            uint r0_in = ctx.R0;
            uint val_u250 = 0U;
            uint result_u250 = r0_in - val_u250;
            ctx.N = (int)result_u250 < 0;
            ctx.Z = result_u250 == 0U;
            ctx.C = r0_in >= val_u250;
            ctx.V = (int)((r0_in ^ val_u250) & (r0_in ^ result_u250)) < 0;
            // A non-zero R0 is the address of an existing entry with this key, so nothing is
            // inserted and control goes straight to the exit.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708158U, true);
                goto L_02025880;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708096U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708160U);
            // R4 starts at the current count and R7 at the table base.
            ctx.R0 = 34767436U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708164U);
            ctx.R7 = 34767440U;
            ctx.R4 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708134U, true);
            goto L_02025866;
        L_02025856:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708096U, 5, true) + CPUTiming.FetchCycles(33708128U, 2, true);
            Recomp.NoteBlock(ctx, 33708118U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708118U);
            // For slot R4 the call gets R0 = its address, R1 = the address 8 bytes lower and R2 =
            // 8. With count 3 and index 1 this gives calls for slots 3 and 2, then the loop stops
            // at R4 = 1.
            ctx.R1 = ctx.R4 << 3;
            ctx.R0 = ctx.R7 + ctx.R1;
            uint r1_in_u256 = ctx.R7 + ctx.R1;
            uint val_u256 = 8U;
            uint result_u256 = r1_in_u256 - val_u256;
            ctx.C = r1_in_u256 >= val_u256;
            ctx.V = (int)((r1_in_u256 ^ val_u256) & (r1_in_u256 ^ result_u256)) < 0;
            ctx.R1 = result_u256;
            uint val_u257 = 8U;
            ctx.N = (int)val_u257 < 0;
            ctx.Z = val_u257 == 0U;
            ctx.R2 = val_u257;
            Scheduler.Cycles += CPUTiming.JumpCycles(33612904U, true);
            ctx.R14 = 33708133U;
            Recomp.PushActiveCall(33708132U);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708132U))
                return;
        L_02025864:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708128U, 1, true);
            ctx.R4 = ctx.R4 - 1U;
        L_02025866:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708128U, 3, true);
            // The index is reread from [SP] on each pass, since R0 is overwritten to set up the
            // call.
            ctx.R0 = Loads.Word(ctx.R13);
            uint r4_in_u248 = ctx.R4;
            uint r0_in_u248 = ctx.R0;
            uint result_u248 = r4_in_u248 - r0_in_u248;
            ctx.N = (int)result_u248 < 0;
            ctx.Z = result_u248 == 0U;
            ctx.V = (int)((r4_in_u248 ^ r0_in_u248) & (r4_in_u248 ^ result_u248)) < 0;
            // Continues while R4 > index as signed values: Z clear and N equal to V.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708118U, true);
                goto L_02025856;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708128U, 9, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708160U);
            // Increments the count at 34767436 and writes it back.
            ctx.R1 = 34767436U;
            ctx.R2 = Loads.Word(ctx.R1);
            uint r2_in_u249 = ctx.R2;
            uint val_u249 = 1U;
            uint result_u249 = r2_in_u249 + val_u249;
            ctx.V = (int)((r2_in_u249 ^ result_u249) & (val_u249 ^ result_u249)) < 0;
            ctx.R2 = result_u249;
            Memory.Write32(ctx.R1, ctx.R2);
            // Carry takes bit 29 of the index, the last bit shifted out by the shift by 3, as an
            // ARM lsls sets it.
            uint r0_in_u249 = ctx.R0 << 3;
            ctx.N = (int)r0_in_u249 < 0;
            ctx.Z = r0_in_u249 == 0U;
            ctx.C = (ctx.R0 & 536870912U) != 0U;
            ctx.R1 = r0_in_u249;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708164U);
            ctx.R0 = 34767440U;
            // Stores the key as a halfword at offset 0 of the entry and the value as a word at
            // offset 4 (34767444 is the base + 4).
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708168U);
            ctx.R0 = 34767444U;
            Memory.Write32(ctx.R0 + ctx.R1, (uint)ctx.R5);
        L_02025880:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33708128U, 1, true);
            uint sp = ctx.R13;
            uint epbr = sp;
            ctx.R3 = Memory.Read32(epbr);
            ctx.R4 = Memory.Read32(epbr + 4U);
            ctx.R5 = Memory.Read32(epbr + 8U);
            ctx.R6 = Memory.Read32(epbr + 12U);
            ctx.R7 = Memory.Read32(epbr + 16U);
            uint epbs = Memory.Read32(epbr + 20U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(epbr, 6, false);
            ctx.R13 = sp + 24U;
            Scheduler.Cycles += CPUTiming.JumpCycles(epbs, (epbs & 1U) != 0U);
            // Same return handling as FUN_020257EC, using this routine's known labels and a
            // 78-byte span starting at 33708094.
            if ((epbs & 4294967294U) != r14)
            {
                switch ((epbs & 4294967294U))
                {
                case 33708118: goto L_02025856;
                case 33708134: goto L_02025866;
                case 33708158: goto L_02025880;
                }
                uint epbt;
                if (((epbs & 4294967294U) - 33708094U) < 78U)
                {
                    throw Recomp.JumpError("FUN_0202583C", 33708158U, epbs);
                }
                epbt = ctx.R14;
                Recomp.IndirectJump(ctx, epbs);
                Recomp.TailJump(ctx, epbt, r14);
            }
            // Here the Thumb bit comes from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & 4294967263U | ((epbs & 1U) << 5), 255);
        }
    }
}
