/*
 * Emulates a handful of ARM7 routines against a RecompContext register file, Memory and the
 * Scheduler cycle counter. Each routine adds cycles as it goes and calls HandleEvents once
 * Scheduler.Cycles reaches NextEvent. On exit, a routine pops its saved return target and compares
 * it with ret_addr. It then returns, re-enters one of its own labels, or leaves through
 * IndirectJump and TailJump. FUN_038003B0 builds a stack frame, then FUN_0380040E and
 * static_1_038003D6 call each other once per bit of R5, for at most 16 passes, and FUN_0380040E
 * pops that frame. Routines with labels can be re-entered mid-body through TakePendingResume, and
 * they stop early when IsUnwinding is set after a call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Writes R2 into record number R0, where records are 36 bytes apart from a base word read
        /// at 0x038003AC, at byte offset R1. R3 selects the size: 1 for a byte, 2 for a halfword, 4
        /// for a word, and any other value writes nothing. Example: R0=2, R1=8, R3=2 puts the
        /// record at base+72 and writes a halfword at base+80.
        /// </summary>
        public static void FUN_03800384(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721156u);

            // Save the incoming return address for the final exit.
            uint ret_addr = ctx.R14 & ~1u;
            // A pending resume jumps straight to its label and skips the prologue, so R13 must
            // still point at the frame pushed on the earlier pass, because the epilogue pops it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0380039Cu)) goto LabelState_0;
                if (Recomp.TakePendingResume(0x038003A0u)) goto LabelState_1;
                if (Recomp.TakePendingResume(0x038003A4u)) goto LabelState_2;
                if (Recomp.TakePendingResume(0x038003A6u)) goto LabelState_3;
            }
            // Stack frame: 16 bytes
            Scheduler.Cycles += 16;
            Recomp.NoteBlock(ctx, 0x03800384u);
            // Pending scheduler events run here, before any register or memory state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03800384u);
            }

            // R3, R4, R5 and R14 go at ascending addresses below the old stack pointer, so the
            // saved R14 is popped last and becomes the return target.
            uint tmp_2 = ctx.R13;
            uint tmp_3 = tmp_2 - 16;
            Memory.Write32(tmp_3, ctx.R3);
            Memory.Write32(tmp_3 + 4, ctx.R4);
            Memory.Write32(tmp_3 + 8, ctx.R5);
            Memory.Write32(tmp_3 + 12, ctx.R14);
            // A four-word block store costs less than four single stores, and SequentialSaving
            // takes back the difference.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_3, 4);
            ctx.R13 = tmp_2 - 16;
            ctx.R4 = 36;
            ctx.R5 = Loads.Word(0x038003ACu);
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R4);
            // The 32-bit product wraps silently when R0 is very large.
            uint mul_res_10 = ctx.R0 * ctx.R4;
            ctx.R4 = mul_res_10;
            ctx.R0 = ctx.R5 + ctx.R4;
            uint tmp_12 = ctx.R3;
            uint tmp_13 = 1;
            uint tmp_14 = tmp_12 - tmp_13;
            // All four flags are set as a compare with 1 would set them, although only Z decides
            // the branch.
            ctx.N = (int)tmp_14 < 0;
            ctx.Z = tmp_14 == 0;
            ctx.C = tmp_12 >= tmp_13;
            ctx.V = (int)((tmp_12 ^ tmp_13) & (tmp_12 ^ tmp_14)) < 0;
            // R3 == 1 leaves this if and falls straight into LabelState_0, the byte write.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                uint tmp_20 = ctx.R3;
                uint tmp_21 = 2;
                uint tmp_22 = tmp_20 - tmp_21;
                ctx.N = (int)tmp_22 < 0;
                ctx.Z = tmp_22 == 0;
                ctx.C = tmp_20 >= tmp_21;
                ctx.V = (int)((tmp_20 ^ tmp_21) & (tmp_20 ^ tmp_22)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto LabelState_1;
                }
                Scheduler.Cycles += 4;
                uint tmp_26 = ctx.R3;
                uint tmp_27 = 4;
                uint tmp_28 = tmp_26 - tmp_27;
                ctx.N = (int)tmp_28 < 0;
                ctx.Z = tmp_28 == 0;
                ctx.C = tmp_26 >= tmp_27;
                ctx.V = (int)((tmp_26 ^ tmp_27) & (tmp_26 ^ tmp_28)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto LabelState_2;
                }
                // R3 is none of 1, 2 or 4, so the code goes to the epilogue without writing.
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto LabelState_3;
            }
            LabelState_0: ;
            Scheduler.Cycles += 4;
            // The cast stores only the low 8 bits of R2.
            Memory.Write8(ctx.R0 + ctx.R1, (byte)ctx.R2);
            Scheduler.Cycles += 4;
            goto LabelState_3;
            LabelState_1: ;
            Scheduler.Cycles += 4;
            Memory.Write16(ctx.R0 + ctx.R1, (ushort)ctx.R2);
            Scheduler.Cycles += 4;
            goto LabelState_3;
            LabelState_2: ;
            Scheduler.Cycles += 2;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
            LabelState_3: ;
            // The loop lets a popped target equal to the epilogue label run the pop sequence
            // again.
            while (true)
            {
                Scheduler.Cycles += 10;
                uint tmp_40 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp_40);
                ctx.R4 = Memory.Read32(tmp_40 + 4);
                ctx.R5 = Memory.Read32(tmp_40 + 8);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_40, 3);
                // After restoring R3 to R5, a second pop loads the saved R14 into R3, so R3 ends
                // up holding the return target, not the caller's R3.
                ctx.R13 = tmp_40 + 12;
                uint tmp_41 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp_41);
                ctx.R13 = tmp_41 + 4;
                uint tmp_42 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_42, (tmp_42 & 1u) != 0);
                uint tmp_43 = tmp_42 & ~1u;
                // Bit 0 is cleared on both sides, so the return matches whatever bit 0 the caller
                // passed.
                if (tmp_43 == ret_addr)
                {
                    break;
                }
                if (tmp_43 == 0x0380039Cu) goto LabelState_0;
                if (tmp_43 == 0x038003A0u) goto LabelState_1;
                if (tmp_43 == 0x038003A4u) goto LabelState_2;
                if (tmp_43 == 0x038003A6u)
                {
                    continue;
                }
                // Unsigned subtraction catches any address from 0x03800386 to 0x038003AB that is
                // not a known label; addresses below that range wrap to large values and fail the
                // test.
                if (tmp_43 - 0x03800386u < 38u)
                {
                    throw Recomp.JumpError("FUN_03800384", 0x038003AAu, tmp_42);
                }
                // A target outside this routine goes to IndirectJump, followed by TailJump with
                // the R14 captured before the jump and ret_addr.
                uint tmp_44 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_42);
                Recomp.TailJump(ctx, tmp_44, ret_addr);
                break;
            }
            // Only CPSR bit 5 changes, copied from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Builds the frame that FUN_0380040E later pops: it pushes R3–R7 and R14, then reserves 16
        /// bytes of locals. On entry R0 is the record index, R1 the bit mask (moved to R5), R2 the
        /// byte offset (moved to R7) and R3 the value. The stack word at sp+40 becomes the write
        /// size in R4.
        /// </summary>
        public static void FUN_038003B0(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721200u);

            // Save the incoming return address for the final exit.
            uint ret_addr = ctx.R14 & ~1u;
            // Stack frame: 24 bytes
            Scheduler.Cycles += 40;
            Recomp.NoteBlock(ctx, 0x038003B0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x038003B0u);
            }

            uint tmp_2 = ctx.R13;
            uint tmp_3 = tmp_2 - 24;
            Memory.Write32(tmp_3, ctx.R3);
            Memory.Write32(tmp_3 + 4, ctx.R4);
            Memory.Write32(tmp_3 + 8, ctx.R5);
            Memory.Write32(tmp_3 + 12, ctx.R6);
            Memory.Write32(tmp_3 + 16, ctx.R7);
            Memory.Write32(tmp_3 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_3, 6);
            ctx.R13 = tmp_2 - 24;
            // Local layout: [sp] holds the full value, [sp+4] index*36, [sp+8] the low byte and
            // [sp+12] the low halfword.
            ctx.R13 = ctx.R13 - 16;
            ctx.R5 = ctx.R1;
            ctx.R1 = 36;
            Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
            uint mul_res_10 = ctx.R0 * ctx.R1;
            ctx.R1 = mul_res_10;
            ctx.R0 = ctx.R3;
            // Both shifts are logical on a uint, leaving R3 & 0xFFFF; for example 0x12345678
            // becomes 0x5678, and the byte version below gives 0x78.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R0 = ctx.R3;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            // The 16 bytes of locals plus 24 bytes of saved registers make sp+40 the first word
            // above this frame, which the caller left there.
            ctx.R4 = Loads.Word(ctx.R13 + 40);
            uint tmp_20 = ctx.R2;
            uint tmp_21 = 0;
            // Adding zero copies R2 into R7 and clears C and V.
            uint tmp_22 = tmp_20 + tmp_21;
            ctx.C = tmp_22 < tmp_20;
            ctx.V = (int)((tmp_20 ^ tmp_22) & (tmp_21 ^ tmp_22)) < 0;
            ctx.R7 = tmp_22;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // N is clear and Z is set, as moving zero into R6 leaves them; R6 is the bit index and
            // starts at 0.
            ctx.N = false;
            ctx.Z = true;
            ctx.R6 = 0;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += 4;
            uint tmp_30 = ctx.R14;
            // FUN_0380040E pops the frame built here, so this routine has no epilogue of its own.
            Funcs.FUN_0380040E(ctx);
            Recomp.TailJump(ctx, tmp_30, ret_addr);
        }

        /// <summary>
        /// Runs one pass of the bit loop. If bit 0 of R5 is set, it calls FUN_03800608 with R0 = a
        /// word read at 0x03800420 plus the saved index*36 and R1 = R6. A nonzero result triggers a
        /// write of the saved value, sized by R4, at R0+R7. R6 is then incremented, R5 shifted
        /// right, and FUN_0380040E runs, so every pass nests one more C# call.
        /// </summary>
        public static void static_1_038003D6(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721238u);

            // A pending resume skips the bit test and continues after the call site or at a write
            // label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x038003E8u)) goto LabelState_0;
                if (Recomp.TakePendingResume(0x038003FAu)) goto LabelState_1;
                if (Recomp.TakePendingResume(0x03800400u)) goto LabelState_2;
                if (Recomp.TakePendingResume(0x03800406u)) goto LabelState_3;
                if (Recomp.TakePendingResume(0x0380040Au)) goto LabelState_4;
            }
            Scheduler.Cycles += 6;
            Recomp.NoteBlock(ctx, 0x038003D6u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x038003D6u);
            }
            ctx.R0 = 1;
            uint tst_res_3 = ctx.R0 & ctx.R5;
            ctx.Z = tst_res_3 == 0;
            // A clear bit skips the call and the write and goes straight to advancing the index.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LabelState_4;
            }
            Scheduler.Cycles += 16;
            ctx.R1 = Loads.Word(0x03800420u);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R1 + ctx.R0;
            uint tmp_10 = ctx.R6;
            uint tmp_11 = 0;
            uint tmp_12 = tmp_10 + tmp_11;
            ctx.N = (int)tmp_12 < 0;
            ctx.Z = tmp_12 == 0;
            ctx.C = tmp_12 < tmp_10;
            ctx.V = (int)((tmp_10 ^ tmp_12) & (tmp_11 ^ tmp_12)) < 0;
            ctx.R1 = tmp_12;
            Scheduler.Cycles += 4;
            // R14 holds the call site with bit 0 set, the form the epilogues test, and
            // PushActiveCall records the site so an unwind can come back to LabelState_0.
            ctx.R14 = 0x038003E9u;
            Recomp.PushActiveCall(0x038003E8u);
            Funcs.FUN_03800608(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this routine returns unless the unwind stops at this call site, in
            // which case it continues below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038003E8u))
            {
                return;
            }
            LabelState_0: ;
            Scheduler.Cycles += 4;
            // A zero result from FUN_03800608 skips the write for this bit.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
                goto LabelState_4;
            }
            Scheduler.Cycles += 4;
            uint tmp_20 = ctx.R4 - 1;
            ctx.Z = tmp_20 == 0;
            // R4 == 1 leaves this if and falls into LabelState_1, the byte write.
            if (ctx.Z)
            {
                Scheduler.Cycles += 4;
            }
            else
            {
                Scheduler.Cycles += 4;
                uint tmp_22 = ctx.R4 - 2;
                ctx.Z = tmp_22 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto LabelState_2;
                }
                Scheduler.Cycles += 4;
                uint tmp_24 = ctx.R4 - 4;
                ctx.Z = tmp_24 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4;
                    goto LabelState_3;
                }
                // A size other than 1, 2 or 4 writes nothing.
                Scheduler.Cycles += 2;
                Scheduler.Cycles += 4;
                goto LabelState_4;
            }
            LabelState_1: ;
            Scheduler.Cycles += 8;
            // The byte was saved with its upper bits already cleared.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            Scheduler.Cycles += 4;
            goto LabelState_4;
            LabelState_2: ;
            Scheduler.Cycles += 8;
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            Memory.Write16(ctx.R0 + ctx.R7, (ushort)ctx.R1);
            Scheduler.Cycles += 4;
            goto LabelState_4;
            LabelState_3: ;
            Scheduler.Cycles += 6;
            // [sp] holds the full 32-bit value.
            ctx.R1 = Loads.Word(ctx.R13);
            Memory.Write32(ctx.R0 + ctx.R7, ctx.R1);
            LabelState_4: ;
            Scheduler.Cycles += 4;
            uint tmp_40 = ctx.R6;
            uint tmp_41 = 1;
            // The next bit index, with only V updated from the add.
            uint tmp_42 = tmp_40 + tmp_41;
            ctx.V = (int)((tmp_40 ^ tmp_42) & (tmp_41 ^ tmp_42)) < 0;
            ctx.R6 = tmp_42;
            // Shifting right by one brings the next mask bit into bit 0, and C gets the bit
            // shifted out; for example 0b101 becomes 0b10 with C set.
            uint tmp_43 = ctx.R5 >> 1;
            ctx.N = (int)tmp_43 < 0;
            ctx.Z = tmp_43 == 0;
            ctx.C = (ctx.R5 & 1u) != 0;
            ctx.R5 = tmp_43;
            // The loop test decides whether another pass follows.
            Funcs.FUN_0380040E(ctx);
        }

        /// <summary>
        /// Serves as both the loop test and the shared epilogue. Another pass runs only while R6 is
        /// below 16 as a signed value and R5 is nonzero. Otherwise it drops the 16 bytes of locals,
        /// pops R3–R7 and returns. With R5=0b101, passes run at R6=0, 1 and 2; with R5=0xFFFFFFFF
        /// the loop stops after 16 passes.
        /// </summary>
        public static void FUN_0380040E(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721294u);

            // Save the incoming return address for the final exit.
            uint ret_addr = ctx.R14 & ~1u;
            // Resuming at 0x03800416 skips the test and goes straight to the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03800416u))
            {
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x0380040Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0380040Eu);
                }
                uint tmp_111 = ctx.R6;
                uint tmp_112 = 16;
                uint tmp_113 = tmp_111 - tmp_112;
                ctx.N = (int)tmp_113 < 0;
                ctx.Z = tmp_113 == 0;
                ctx.C = tmp_111 >= tmp_112;
                ctx.V = (int)((tmp_111 ^ tmp_112) & (tmp_111 ^ tmp_113)) < 0;
                // After R6-16, N == V is the signed greater-or-equal test, so R6 ≥ 16 ends the
                // loop, while a negative R6 counts as lower.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += 4;
                }
                else
                {
                    Scheduler.Cycles += 4;
                    uint tmp_114 = ctx.R5;
                    uint tmp_115 = 0;
                    uint tmp_116 = tmp_114 - tmp_115;
                    ctx.N = (int)tmp_116 < 0;
                    ctx.Z = tmp_116 == 0;
                    ctx.C = tmp_114 >= tmp_115;
                    ctx.V = (int)((tmp_114 ^ tmp_115) & (tmp_114 ^ tmp_116)) < 0;
                    // Once the mask is zero, no bits remain to test.
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4;
                        uint tmp_117 = ctx.R14;
                        Funcs.static_1_038003D6(ctx);
                        Recomp.TailJump(ctx, tmp_117, ret_addr);
                        return;
                    }
                }
            }
            while (true)
            {
                Scheduler.Cycles += 12;
                // The locals are dropped before the saved registers can be popped.
                ctx.R13 = ctx.R13 + 16;
                uint tmp_118 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp_118);
                ctx.R4 = Memory.Read32(tmp_118 + 4);
                ctx.R5 = Memory.Read32(tmp_118 + 8);
                ctx.R6 = Memory.Read32(tmp_118 + 12);
                ctx.R7 = Memory.Read32(tmp_118 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_118, 5);
                ctx.R13 = tmp_118 + 20;
                uint tmp_120 = ctx.R13;
                ctx.R3 = Memory.Read32(tmp_120);
                ctx.R13 = tmp_120 + 4;
                uint tmp_121 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_121, (tmp_121 & 1u) != 0);
                if ((tmp_121 & ~1u) != ret_addr)
                {
                    if ((tmp_121 & ~1u) == 0x03800416u)
                    {
                        continue;
                    }
                    // Any address from 0x03800410 to 0x0380041D that is not the epilogue label
                    // throws.
                    if ((tmp_121 & ~1u) - 0x03800410u < 14u)
                    {
                        throw Recomp.JumpError("FUN_0380040E", 0x0380041Cu, tmp_121);
                    }
                    uint tmp_122 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_121);
                    Recomp.TailJump(ctx, tmp_122, ret_addr);
                }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Aligns R0 down to a multiple of 4 and reads a base from 0x03800444. It stores the
        /// aligned address at base+4 and the address plus 16 at base+8, then copies the four words
        /// at the aligned address to base+12 through base+24. Example: R0=0x1003 stores 0x1000 and
        /// 0x1010. There is no stack frame, and the routine returns through R14.
        /// </summary>
        public static void FUN_03800424(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721316u);

            // Save the incoming return address for the final exit.
            uint ret_addr = ctx.R14 & ~1u;
            Scheduler.Cycles += 42;
            Recomp.NoteBlock(ctx, 0x03800424u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03800424u);
            }

            ctx.R1 = 3;
            // Clearing bits 0–1 makes every word load below 4-aligned.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = Loads.Word(0x03800444u);
            ctx.R2 = ctx.R0;
            Memory.Write32(ctx.R1 + 4, ctx.R0);
            uint tmp_6 = ctx.R2;
            uint tmp_7 = 16;
            uint tmp_8 = tmp_6 + tmp_7;
            ctx.N = (int)tmp_8 < 0;
            ctx.Z = tmp_8 == 0;
            ctx.C = tmp_8 < tmp_6;
            ctx.V = (int)((tmp_6 ^ tmp_8) & (tmp_7 ^ tmp_8)) < 0;
            ctx.R2 = tmp_8;
            Memory.Write32(ctx.R1 + 8, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R1 + 12, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R1 + 16, ctx.R2);
            ctx.R2 = Loads.Word(ctx.R0 + 8);
            Memory.Write32(ctx.R1 + 20, ctx.R2);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            Memory.Write32(ctx.R1 + 24, ctx.R0);
            uint tmp_20 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_20, (tmp_20 & 1u) != 0);
            // The return target is R14 itself, with no value popped from the stack.
            if ((tmp_20 & ~1u) != ret_addr)
            {
                // Targets from 0x03800426 to 0x03800443 fall inside this routine, which has no
                // labels, so they throw.
                if ((tmp_20 & ~1u) - 0x03800426u < 30u)
                {
                    throw Recomp.JumpError("FUN_03800424", 0x03800442u, tmp_20);
                }
                uint tmp_21 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_20);
                Recomp.TailJump(ctx, tmp_21, ret_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_038000F0 twice and returns R0 = (low byte of the second result &lt;&lt; 8) |
        /// the first result. The first call gets the incoming R0; the second gets R5, which was set
        /// to that same R0. Example: 0x34 then 0x12 gives 0x1234. R3–R5 are restored on exit.
        /// </summary>
        public static void FUN_03800448(RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(58721352u);

            // Save the incoming return address for the final exit.
            uint ret_addr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x03800450u)) goto LabelState_0;
                if (Recomp.TakePendingResume(0x03800458u)) goto LabelState_1;
            }
            // Stack frame: 16 bytes
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 0x03800448u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x03800448u);
            }

            uint tmp_2 = ctx.R13;
            uint tmp_3 = tmp_2 - 16;
            Memory.Write32(tmp_3, ctx.R3);
            Memory.Write32(tmp_3 + 4, ctx.R4);
            Memory.Write32(tmp_3 + 8, ctx.R5);
            Memory.Write32(tmp_3 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_3, 4);
            ctx.R13 = tmp_2 - 16;
            uint tmp_10 = ctx.R0;
            uint tmp_11 = 0;
            uint tmp_12 = tmp_10 + tmp_11;
            ctx.N = (int)tmp_12 < 0;
            ctx.Z = tmp_12 == 0;
            ctx.C = tmp_12 < tmp_10;
            ctx.V = (int)((tmp_10 ^ tmp_12) & (tmp_11 ^ tmp_12)) < 0;
            // R5 keeps the incoming R0 so the second call can get it back.
            ctx.R5 = tmp_12;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03800451u;
            Recomp.PushActiveCall(0x03800450u);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800450u))
            {
                return;
            }
            LabelState_0: ;
            Scheduler.Cycles += 8;
            // R4 carries the first result across the second call.
            ctx.R4 = ctx.R0;
            uint tmp_20 = ctx.R5;
            uint tmp_21 = 0;
            uint tmp_22 = tmp_20 + tmp_21;
            ctx.N = (int)tmp_22 < 0;
            ctx.Z = tmp_22 == 0;
            ctx.C = tmp_22 < tmp_20;
            ctx.V = (int)((tmp_20 ^ tmp_22) & (tmp_21 ^ tmp_22)) < 0;
            ctx.R0 = tmp_22;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x03800459u;
            Recomp.PushActiveCall(0x03800458u);
            Funcs.FUN_038000F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03800458u))
            {
                return;
            }
            LabelState_1: ;
            Scheduler.Cycles += 16;
            // Shifting left by 24, then right by 16, moves bits 0–7 to bits 8–15; for example
            // 0x1AB becomes 0xAB00. C is bit 15 of the left-shifted value, which is always zero.
            ctx.R0 = ctx.R0 << 24;
            uint tmp_30 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = tmp_30;
            // Any bits of the first result above bit 7 are ORed in as well.
            uint tmp_31 = ctx.R0 | ctx.R4;
            ctx.N = (int)tmp_31 < 0;
            ctx.Z = tmp_31 == 0;
            ctx.R0 = tmp_31;
            uint tmp_32 = ctx.R13;
            ctx.R3 = Memory.Read32(tmp_32);
            ctx.R4 = Memory.Read32(tmp_32 + 4);
            ctx.R5 = Memory.Read32(tmp_32 + 8);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_32, 3);
            ctx.R13 = tmp_32 + 12;
            uint tmp_33 = ctx.R13;
            ctx.R3 = Memory.Read32(tmp_33);
            ctx.R13 = tmp_33 + 4;
            uint tmp_34 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp_34, (tmp_34 & 1u) != 0);
            if ((tmp_34 & ~1u) != ret_addr)
            {
                if ((tmp_34 & ~1u) - 0x0380044Au < 26u)
                {
                    throw Recomp.JumpError("FUN_03800448", 0x03800462u, tmp_34);
                }
                uint tmp_35 = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_34);
                Recomp.TailJump(ctx, tmp_35, ret_addr);
            }
            // CPSR bit 5 is taken from bit 0 of the popped return target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_34 & 1u) << 5), 0xFF);
        }
    }
}
