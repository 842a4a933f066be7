/*
 * Reverses the byte order of arrays of 32-bit words in emulated ARM9 memory, and reads one word
 * field. Each method models one routine on the shared RecompContext registers, pushing and popping
 * frames through Memory and keeping the Scheduler cycle count. Blocks start by running events once
 * the count reaches NextEvent. FUN_020B0440 calls FUN_020A52C4 to fill a stack slot with an object
 * pointer, then twice calls the entry at offset 16 of the table the object's first word points to.
 * From those results it derives a word count, and FUN_020B0418 byte-swaps each word starting at
 * the pointer stored at offset 16 of the object. FUN_020B0498 returns the word at R0+4.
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
        /// Original PC: 0x020B0418
        /// </summary>
        public static void FUN_020B0418(RecompContext ctx)
        {
            // The constant is this routine's address, 0x020B0418, in decimal; the addresses below
            // use the same form.
            Recomp.NoteEntry(34276376);
            // The entry link register has its Thumb bit cleared; the exit compares the popped
            // return address with it to tell a plain return from a jump elsewhere.
            uint original = ctx.R14 &~ 1u;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276352u, 4, true) + CPUTiming.FetchCycles(34276384u, 15, true);
            Recomp.NoteBlock(ctx, 34276376);
            // Pending events run before this block takes effect.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276376);
            }
            // Pushes R3, R4, R5 and LR as a 16-byte frame, lowest register at the lowest address;
            // the pop below reads the same layout.
            uint temp_sp = ctx.R13;
            uint @__v5 = temp_sp - 16;
            Memory.Write32(@__v5, ctx.R3);
            Memory.Write32(@__v5 + 4, ctx.R4);
            Memory.Write32(@__v5 + 8, ctx.R5);
            Memory.Write32(@__v5 + 12, ctx.R14);
            // Subtracts the saving for sequential access, so a block push costs less than four
            // separate stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@__v5, 4, true);
            ctx.R13 = temp_sp - 16;
            // R4 is the word at address R0, and R5 becomes the mask 0xFF00.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R5 = 255u;
            ctx.R5 = ctx.R5 << 8;
            uint @__v2 = ctx.R4;
            uint @__v3 = 0u;
            // Adding zero copies R4; V is always false here because the addend is zero.
            uint @__v4 = @__v2 + @__v3;
            ctx.V = (((int)((@__v2 ^ @__v4) & (@__v3 ^ @__v4))) < 0);
            ctx.R1 = @__v4;
            // These steps move bits 8–15 to 16–23, bits 24–31 to 0–7, bits 16–23 to 8–15 and bits
            // 0–7 to 24–31, so 0x11223344 becomes 0x44332211.
            ctx.R1 = ctx.R1 & ctx.R5;
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = ctx.R5 << 16;
            ctx.R1 = ctx.R1 & ctx.R4;
            ctx.R5 = ctx.R5 << 8;
            ctx.R3 = ctx.R4 << 24;
            ctx.R4 = ctx.R4 & ctx.R5;
            ctx.R1 = ctx.R1 >> 24;
            uint @__v0 = ctx.R4 >> 8;
            // C takes bit 7 of the masked value, which is always zero because only bits 16–23
            // survive the mask.
            ctx.C = (ctx.R4 & 0x80u) != 0;
            ctx.R4 = @__v0;
            ctx.R1 = ctx.R1 | ctx.R4;
            ctx.R1 = ctx.R1 | ctx.R2;
            uint @__v1 = ctx.R1 | ctx.R3;
            ctx.N = (((int)@__v1) < 0);
            ctx.Z = (@__v1 == 0);
            ctx.R1 = @__v1;
            // Writes the swapped word back over the original, so the swap is done in place.
            Memory.Write32(ctx.R0, ctx.R1);
            // Pops the entry frame, restoring R3–R5 and loading the saved link register as the
            // return target.
            uint temp_sp1 = ctx.R13;
            uint @__v6 = temp_sp1;
            ctx.R3 = Memory.Read32(@__v6);
            ctx.R4 = Memory.Read32(@__v6 + 4);
            ctx.R5 = Memory.Read32(@__v6 + 8);
            uint @__v7 = Memory.Read32(@__v6 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@__v6, 4, false);
            ctx.R13 = temp_sp1 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v7, (@__v7 & 1u) != 0);
            // A target other than the entry link register becomes an indirect jump; a target
            // inside this routine's own body raises JumpError.
            if ((@__v7 & ~1u) != original)
            {
                    if ((@__v7 &~ 1u) - 34276378u < 36u)
                {
                   throw Recomp.JumpError("FUN_020B0418", 34276412u, @__v7);
                }
                uint temp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, @__v7);
                Recomp.TailJump(ctx, temp_lr, original);
            }
            // Sets the CPSR T bit (bit 5) from the link register's low bit, so a return to Thumb
            // code leaves the context in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }

        /// <summary>
        /// Original PC: 0x020B0440
        /// </summary>
        public static void FUN_020B0440(RecompContext ctx)
        {
            Recomp.NoteEntry(34276416);
            uint original = ctx.R14 &~ 1u;
            // When resuming, each pending address matches a return point or the loop head below
            // and jumps straight to its label, skipping the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34276434))
                {
                    goto L0;
                }
                if (Recomp.TakePendingResume(34276442))
                {
                    goto L1;
                }
                if (Recomp.TakePendingResume(34276450))
                {
                    goto L2;
                }
                if (Recomp.TakePendingResume(34276460))
                {
                    goto L3;
                }
                if (Recomp.TakePendingResume(34276482))
                {
                    goto L4;
                }
                if (Recomp.TakePendingResume(34276490))
                {
                    goto L5;
                }
                if (Recomp.TakePendingResume(34276492))
                {
                    goto L6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34276416u, 9, true);
            Recomp.NoteBlock(ctx, 34276416);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276416);
            }
            // Pushes R2–R6 and LR as a 24-byte frame; the first slot, at the new SP, also serves
            // as an output variable.
            uint temp_sp = ctx.R13;
            uint @__v3 = temp_sp - 24;
            Memory.Write32(@__v3, ctx.R2);
            Memory.Write32(@__v3 + 4, ctx.R3);
            Memory.Write32(@__v3 + 8, ctx.R4);
            Memory.Write32(@__v3 + 12, ctx.R5);
            Memory.Write32(@__v3 + 16, ctx.R6);
            Memory.Write32(@__v3 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(@__v3, 6, true);
            ctx.R13 = temp_sp - 24;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276500u);
            // R3 is loaded from the literal pool with 0x80000002 as the fourth argument.
            ctx.R3 = 2147483650u;
            ctx.R5 = 0u;
            ctx.R1 = 1u;
            ctx.R2 = ctx.R13;
            // Zeroes the slot at SP and passes its address in R2, with R1 = 1; the code after the
            // call reads the slot back as an object pointer.
            Memory.Write32(ctx.R13, ctx.R5);
            uint @__v0 = 1u;
            ctx.N = (((int)@__v0) < 0);
            ctx.Z = (@__v0 == 0);
            // R4 = 1 serves the failure path, where R4 − 2 gives the return value.
            ctx.R4 = @__v0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, true);
            // The return address is the call site with the Thumb bit set; PushActiveCall and
            // TryResumeAt use the even address, which matches the L0 resume case.
            ctx.R14 = 34276435u;
            Recomp.PushActiveCall(34276434u);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // While the callee unwinds, this returns unless TryResumeAt accepts this return point,
            // in which case execution continues at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276434u))
            {
                return;
            }
            L0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276416u, 2, true);
            uint @__v2 = ctx.R0;
            uint @__v4 = 0u;
            uint @__v5 = @__v2 - @__v4;
            ctx.N = (((int)@__v5) < 0);
            ctx.Z = (@__v5 == 0);
            ctx.C = @__v2 >= @__v4;
            ctx.V = (((int)((@__v2 ^ @__v4) & (@__v2 ^ @__v5))) < 0);
            // A signed R0 >= 0 (N equal to V) goes on to L1; a negative result takes the failure
            // return.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276442u, true);
                goto L1;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276416u, 2, true);
            uint @__v6 = ctx.R4;
            uint @__v7 = 2u;
            uint @__v8 = @__v6 - @__v7;
            ctx.N = (((int)@__v8) < 0);
            ctx.Z = (@__v8 == 0);
            ctx.C = @__v6 >= @__v7;
            ctx.V = (((int)((@__v6 ^ @__v7) & (@__v6 ^ @__v8))) < 0);
            // With R4 still 1, R0 = 1 − 2 = 0xFFFFFFFF, that is −1.
            ctx.R0 = @__v8;
            uint temp_sp1 = ctx.R13;
            uint temp_sp2 = temp_sp1;
            ctx.R2 = Memory.Read32(temp_sp2);
            ctx.R3 = Memory.Read32(temp_sp2 + 4);
            ctx.R4 = Memory.Read32(temp_sp2 + 8);
            ctx.R5 = Memory.Read32(temp_sp2 + 12);
            ctx.R6 = Memory.Read32(temp_sp2 + 16);
            uint @__v9 = Memory.Read32(temp_sp2 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp2, 6, false);
            ctx.R13 = temp_sp1 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v9, (@__v9 & 1u) != 0);
            // A popped target at a known label jumps to that label, any other in-body address
            // raises JumpError, and anything else is an indirect jump.
            if ((@__v9 & ~1u) != original)
            {
                uint @__v27 = @__v9 & ~1u;
                if (@__v27 <= 34276450)
                {
                    switch (@__v27)
                    {
                        case 34276442:
                        {
                           goto L1;
                        }
                        case 34276450:
                        {
                           goto L2;
                        }
                    }
                }
                else
                {
                    switch (@__v27)
                    {
                        case 34276460:
                        {
                           goto L3;
                        }
                        case 34276482:
                        {
                           goto L4;
                        }
                        case 34276492:
                        {
                           goto L6;
                        }
                    }
                }
                    if ((@__v9 &~ 1u) - 34276418u < 86u)
                {
                   throw Recomp.JumpError("FUN_020B0440", 34276440u, @__v9);
                }
                uint temp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, @__v9);
                Recomp.TailJump(ctx, temp_lr, original);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((@__v9 & 1u)) << 5), 0xFF);
            return;
            L1:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276416u, 3, true) + CPUTiming.FetchCycles(34276448u, 1, true);
            // Loads the object pointer from the stack slot, then the entry at offset 16 of its
            // first word's table, and calls it through LookupFunc with the object in R0.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            uint @__v10 = ctx.R1;
            ctx.R14 = 34276451u;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v10, (@__v10 & 1u) != 0);
            ctx.R14 = 34276451u;
            Recomp.LookupFunc(@__v10)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276450u))
            {
                return;
            }
            L2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276448u, 5, true);
            uint @__v11 = ctx.R0;
            uint @__v12 = 0u;
            // ADDS with zero copies the first call's result into R4, which must survive the second
            // call.
            uint @__v13 = @__v11 + @__v12;
            ctx.N = (((int)@__v13) < 0);
            ctx.Z = (@__v13 == 0);
            ctx.C = @__v13 < @__v11;
            ctx.V = (((int)((@__v11 ^ @__v13) & (@__v12 ^ @__v13))) < 0);
            ctx.R4 = @__v13;
            // Calls the same table entry on the same object again; its result reaches L3 in R0.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 16);
            uint @__v14 = ctx.R1;
            ctx.R14 = 34276461u;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v14, (@__v14 & 1u) != 0);
            ctx.R14 = 34276461u;
            Recomp.LookupFunc(@__v14)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276460u))
            {
                return;
            }
            L3:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276448u, 10, true) + CPUTiming.FetchCycles(34276480u, 1, true);
            // Computes the signed remainder R0 % 4 truncated toward zero: the low two bits are
            // sign-corrected, then rotated back down. For 7 this gives 3, and for −5 it gives −1.
            ctx.R2 = ctx.R0 >> 31;
            ctx.R1 = ctx.R0 << 30;
            uint @__v15 = ctx.R1;
            uint @__v16 = ctx.R2;
            uint @__v17 = @__v15 - @__v16;
            ctx.C = @__v15 >= @__v16;
            ctx.R1 = @__v17;
            ctx.R0 = 30u;
            ctx.R1 = Shifter.ROR(ctx.R1, ctx.R0 & 0xFF);
            ctx.R0 = ctx.R2 + ctx.R1;
            // R6 = (first result − second result % 4) >> 2, arithmetic. When both results equal n
            // this is n / 4 toward zero: 10 gives 2, −5 gives −1.
            ctx.R0 = ctx.R4 - ctx.R0;
            ctx.R6 = unchecked((uint)((int)ctx.R0 >> 2));
            // R4 becomes the pointer at offset 16 of the object, the base of the words to swap;
            // R5, set to 0 before the first call, is the loop index.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R4 = Loads.Word(ctx.R0 + 16);
            Scheduler.Cycles += CPUTiming.JumpCycles(34276492u, true);
            goto L6;
            L4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276480u, 4, true);
            // This is the loop head, so scheduled events can run once per iteration.
            Recomp.NoteBlock(ctx, 34276482);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276482);
            }
            // R0 = base + index × 4, the address of word R5.
            ctx.R0 = ctx.R5 << 2;
            uint @__v18 = ctx.R4;
            uint @__v19 = ctx.R0;
            uint @__v20 = @__v18 + @__v19;
            ctx.N = (((int)@__v20) < 0);
            ctx.Z = (@__v20 == 0);
            ctx.C = @__v20 < @__v18;
            ctx.V = (((int)((@__v18 ^ @__v20) & (@__v19 ^ @__v20))) < 0);
            ctx.R0 = @__v20;
            Scheduler.Cycles += CPUTiming.JumpCycles(34276376u, true);
            ctx.R14 = 34276491u;
            Recomp.PushActiveCall(34276490u);
            // Byte-swaps that word in place.
            Funcs.FUN_020B0418(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276490u))
            {
                return;
            }
            L5:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276480u, 1, true);
            ctx.R5 = ctx.R5 + 1u;
            L6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276480u, 2, true);
            uint @__v21 = ctx.R5;
            uint @__v22 = ctx.R6;
            uint @__v23 = @__v21 - @__v22;
            ctx.N = (((int)@__v23) < 0);
            ctx.C = @__v21 >= @__v22;
            ctx.V = (((int)((@__v21 ^ @__v22) & (@__v21 ^ @__v23))) < 0);
            // A signed R5 < R6 (N differs from V) loops back to L4; when R6 is zero or negative,
            // no word is swapped.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276482u, true);
                goto L4;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34276480u, 2, true);
            uint @__v24 = 0u;
            ctx.N = (((int)@__v24) < 0);
            ctx.Z = (@__v24 == 0);
            // Success returns 0.
            ctx.R0 = @__v24;
            uint temp_sp3 = ctx.R13;
            uint temp_sp4 = temp_sp3;
            ctx.R2 = Memory.Read32(temp_sp4);
            ctx.R3 = Memory.Read32(temp_sp4 + 4);
            ctx.R4 = Memory.Read32(temp_sp4 + 8);
            ctx.R5 = Memory.Read32(temp_sp4 + 12);
            ctx.R6 = Memory.Read32(temp_sp4 + 16);
            uint @__v25 = Memory.Read32(temp_sp4 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_sp4, 6, false);
            ctx.R13 = temp_sp3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v25, (@__v25 & 1u) != 0);
            // The return dispatch matches the failure path; JumpError reports the address of this
            // final return.
            if ((@__v25 &~ 1u) == original)
            {
                goto L7;
            }
            @__v9 = @__v25 & ~1u;
            if (@__v9 <= 34276450)
            {
                switch (@__v9)
                {
                    case 34276442:
                    {
                       goto L1;
                    }
                    case 34276450:
                    {
                       goto L2;
                    }
                }
            }
            else
            {
                switch (@__v9)
                {
                    case 34276460:
                    {
                       goto L3;
                    }
                    case 34276482:
                    {
                       goto L4;
                    }
                    case 34276492:
                    {
                       goto L6;
                    }
                }
            }
            if ((@__v25 &~ 1u) - 34276418u < 86u)
            {
               throw Recomp.JumpError("FUN_020B0440", 34276498u, @__v25);
            }
            uint @__v26 = ctx.R14;
            Recomp.IndirectJump(ctx, @__v25);
            Recomp.TailJump(ctx, @__v26, original);
            L7:;
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((@__v25 & 1u)) << 5), 0xFF);
        }

        /// <summary>
        /// Original PC: 0x020B0498
        /// </summary>
        public static void FUN_020B0498(RecompContext ctx)
        {
            Recomp.NoteEntry(34276504);
            uint original = ctx.R14 &~ 1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34276480u, 2, true);
            Recomp.NoteBlock(ctx, 34276504);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34276504);
            }
            // Returns the word at R0 + 4 in R0, with no frame because the routine makes no calls.
            ctx.R0 = Loads.Word(ctx.R0 + 4);
            uint @__v0 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(@__v0, (@__v0 & 1u) != 0);
            if ((@__v0 & ~1u) != original)
            {
                    // Only the two bytes after the entry count as an in-body target here.
                    if ((@__v0 &~ 1u) - 34276506u < 2u)
                {
                   throw Recomp.JumpError("FUN_020B0498", 34276506u, @__v0);
                }
                uint temp_lr = ctx.R14;
                Recomp.IndirectJump(ctx, @__v0);
                Recomp.TailJump(ctx, temp_lr, original);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | (((ctx.R14 & 1u)) << 5), 0xFF);
        }
    }
}
