/*
 * Runs one recompiled ARM9 routine that picks one of eight 16-bit I/O registers and rewrites it
 * from packed argument fields. The target index is R0 plus 4 when R1 is nonzero, and an index
 * above 7 writes nothing. The chosen register keeps only the bits under mask 0x43 of its old
 * value. The caller's R2 and R3 and the stack words at entry SP and SP+4 are shifted into the
 * other bits, and four of the targets also take the word at SP+8, before one Write16. Every path
 * pushes R3–R7 and LR as a 24-byte frame and pops it on exit, then returns to the caller, jumps to
 * a label in this routine, or leaves through IndirectJump and TailJump. Cycle costs go to the
 * shared scheduler block by block, and a pending resume address can enter the code at any label.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx: R0 is the base index, R1 is a flag that adds 4, R2 and R3 are
        /// field values, and three words at the caller's SP supply more fields. R0–R2 and the flags
        /// are not restored, so after a write R0 holds the full 32-bit packed value, and when no
        /// register is chosen R0 holds the caller's R2.
        /// </summary>
        public static void FUN_02057E8C(LibRecomp.RecompContext ctx)
        {
            // Recorded before the resume check, so resumed entries are noted as well as fresh
            // calls.
            LibRecomp.ARM9.Recomp.NoteEntry(0x02057E8C);
            // The return address with the Thumb bit cleared. Every exit compares the popped LR
            // against it to tell a plain return from a redirected one.
            var lr_ret = ctx.R14 & ~1U;
            // When a resume is pending, each label address is offered in turn and the first one
            // accepted jumps straight there. That skips the prologue and the stack-argument loads,
            // so the registers and frame must already hold what that label expects.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057EA2u))
                {
                    goto label_0x02057EA2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057EA4u))
                {
                    goto label_0x02057EA4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057EACu))
                {
                    goto label_0x02057EAC;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057EC8u))
                {
                    goto label_0x02057EC8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057EE8u))
                {
                    goto label_0x02057EE8;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F08u))
                {
                    goto label_0x02057F08;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F24u))
                {
                    goto label_0x02057F24;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F40u))
                {
                    goto label_0x02057F40;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F60u))
                {
                    goto label_0x02057F60;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F80u))
                {
                    goto label_0x02057F80;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057F9Cu))
                {
                    goto label_0x02057F9C;
                }
                // 0x02057FB6 is the shared epilogue that restores the frame. Resuming there writes
                // no register.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02057FB6u))
                {
                    goto label_0x02057FB6;
                }
            }
            // Charges the fetch cost of the prologue block before it runs, so the event check
            // below sees the cost included.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057E80, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02057E8Cu);
            // Due events are handled only once the running count reaches NextEvent. This is the
            // only such check in the routine, and it runs before the frame is written.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02057E8Cu);
            // Stores R3, R4, R5, R6, R7 and LR upward from SP-24. Each exit reads the same six
            // words back from the same offsets, so their order here must match.
            uint var_r13 = ctx.R13;
            var temp_r13 = var_r13 - 24;
            NTRModern.ARM9.Memory.Write32(temp_r13, ctx.R3);
            NTRModern.ARM9.Memory.Write32(temp_r13 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(temp_r13 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(temp_r13 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(temp_r13 + 16, ctx.R7);
            NTRModern.ARM9.Memory.Write32(temp_r13 + 20, ctx.R14);
            // The sequential-access saving for the six stores is subtracted from the running count
            // rather than added.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r13, 6, true);
            // SP drops only after the stores. From here, R13+24, +28 and +32 address the caller's
            // first three stack words.
            ctx.R13 = var_r13 - 24;
            // Frees R0–R3 for the index work: R4 keeps the base index, R0 takes R2 (later shifted
            // to bit 14) and R5 keeps R3 (later shifted to bit 7).
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R2;
            ctx.R5 = ctx.R3;
            // The caller's stack words: R3 gets the word at entry SP (later shifted to bit 8), R2
            // the word at SP+4 (bit 2), and R6 the word at SP+8 (bit 13, used only by four
            // targets).
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28);
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32);
            // R1 works as a flag: zero selects offset 0 and any nonzero value selects offset 4,
            // which splits the eight targets into two groups of four.
            uint temp_r1 = ctx.R1;
            ctx.Z = temp_r1 == 0;
            if (ctx.Z)
            {
                // The zero case falls through to 0x02057EA2, which sets the offset to 0.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02057EA2, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057E80, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EA0, 1, true);
                // A nonzero flag becomes offset 4 and skips the zeroing at 0x02057EA2.
                ctx.R1 = 0x00000004;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02057EA4, true);
                goto label_0x02057EA4;
            }
        label_0x02057EA2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EA0, 1, true);
            ctx.R1 = 0x00000000;
        label_0x02057EA4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EA0, 3, true);
            // Index = base + offset in unsigned 32-bit arithmetic, so it wraps. For example, R0 =
            // 0xFFFFFFFD with offset 4 gives index 1.
            ctx.R1 = ctx.R4 + ctx.R1;
            uint temp_r1_2 = ctx.R1;
            // Compares the index with 7 and sets N, Z, C and V the way an ARM CMP does.
            uint temp_r0 = (uint)7;
            uint temp_r2 = temp_r1_2 - temp_r0;
            ctx.N = (int)temp_r2 < 0;
            ctx.Z = temp_r2 == 0;
            ctx.C = (temp_r1_2 >= temp_r0);
            ctx.V = ((int)(((temp_r1_2 ^ temp_r0) & (temp_r1_2 ^ temp_r2)) << 0) < 0);
            // Unsigned lower-or-same test. Indexes 0..7 go on to the table. Anything larger,
            // including values that are negative as signed numbers such as 0xFFFFFFFF, goes to the
            // epilogue and writes no register.
            if ((ctx.C == false) || ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02057EAC, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EA0, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02057FB6, true);
                goto label_0x02057FB6;
            }
        label_0x02057EAC:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EA0, 6, true);
            // The index is added to itself to make a halfword offset, then 0x02057EB2 and 6 are
            // added. Entry i is therefore the halfword at 0x02057EB8 + 2*i; index 3 reads
            // 0x02057EBE.
            uint temp_r1_3 = ctx.R1;
            uint temp_r0_2 = ctx.R1;
            uint temp_r1_4 = temp_r1_3 + temp_r0_2;
            ctx.V = ((int)(((temp_r1_3 ^ temp_r1_4) & (temp_r0_2 ^ temp_r1_4)) << 0) < 0);
            ctx.R1 = temp_r1_4;
            ctx.R1 = ctx.R1 + 0x02057EB2;
            ctx.R1 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 0x00000006));
            // The left shift followed by an arithmetic right shift by 16 sign-extends the entry,
            // so table offsets can be negative. The jump target is 0x02057EBA plus that offset.
            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint switch_var1 = 0x02057EBA + ctx.R1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(switch_var1, true);
            // The low bit is masked off, and only these eight handler addresses are accepted. Any
            // other computed target throws SwitchError with the site value 0x02057EB6.
            switch (switch_var1 & ~1U)
            {
                case 0x02057EC8:
                {
                    goto label_0x02057EC8;
                }
                case 0x02057EE8:
                {
                    goto label_0x02057EE8;
                }
                case 0x02057F08:
                {
                    goto label_0x02057F08;
                }
                case 0x02057F24:
                {
                    goto label_0x02057F24;
                }
                case 0x02057F40:
                {
                    goto label_0x02057F40;
                }
                case 0x02057F60:
                {
                    goto label_0x02057F60;
                }
                case 0x02057F80:
                {
                    goto label_0x02057F80;
                }
                case 0x02057F9C:
                {
                    goto label_0x02057F9C;
                }
                default:
                {
                    throw LibRecomp.ARM9.Recomp.SwitchError("FUN_02057E8C", 0x02057EB6u, switch_var1);
                }
            }
        // Handler for register 0x04000008, using six fields. For example, R2=1, R3=2 and stack
        // words 3, 4 and 1, with the old 0x43 bits clear, give 0x4000|0x100|0x300|0x10|0x2000 =
        // 0x6310. Fields are ORed without masking, so wide values spill into their neighbours, as
        // R3's 0x100 does here.
        label_0x02057EC8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EC0, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EE0, 4, true);
            // R6 is read for the bit-13 field before it is reused for the bit-2 field, so these
            // two lines cannot be swapped.
            ctx.R1 = ctx.R6 << 13;
            ctx.R6 = ctx.R2 << 2;
            // Charges a word read at 0x02057FB8 for the constant register address set on the next
            // line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FB8);
            ctx.R2 = 0x04000008;
            ctx.R4 = ctx.R3 << 8;
            ctx.R3 = ctx.R5 << 7;
            // Reads the register's current value. Only bits 0, 1 and 6 (mask 0x43) survive into
            // the new value; every other bit is replaced.
            ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R2));
            ctx.R5 = 0x00000043;
            uint temp_r0_3 = ctx.R0 << 14;
            // C receives bit 18 of R0, the last bit shifted out by a left shift of 14, as the ARM
            // barrel shifter sets carry.
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_3;
            ctx.R5 = ctx.R5 & ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R6;
            ctx.R0 = ctx.R0 | ctx.R1;
            // N and Z reflect the full 32-bit value, but Write16 stores only the low half. Only
            // bits 0 and 1 of the caller's R2 reach bits 14 and 15, and higher field bits past bit
            // 15 are dropped.
            uint temp_r1_5 = ctx.R0;
            ctx.N = (int)temp_r1_5 < 0;
            ctx.Z = temp_r1_5 == 0;
            ctx.R0 = temp_r1_5;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            // Pops the frame from the current SP. The saved LR goes into a temporary and ctx.R14
            // is left as it was at entry.
            uint temp_r0_4 = ctx.R13;
            uint temp_r3 = temp_r0_4;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3 + 16);
            uint temp_r14 = NTRModern.ARM9.Memory.Read32(temp_r3 + 20);
            // The sequential saving for the six loads is subtracted, matching the adjustment made
            // for the stores at entry.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3, 6, false);
            ctx.R13 = temp_r0_4 + 24;
            // Bit 0 of the popped LR is passed as the Thumb flag of the return target.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14, (temp_r14 & 1) != 0);
            // A popped LR equal to the entry LR, with bit 0 ignored, is a plain return. Any other
            // value is dispatched below.
            if ((temp_r14 & ~1U) != lr_ret)
            {
                // A popped address that matches one of this routine's labels continues inside the
                // routine, for example back at the index calculation.
                switch (temp_r14 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                // An address inside 0x02057E8E..0x02057FD7 that is not a label cannot be entered
                // and throws JumpError with site value 0x02057EE6. Addresses outside that range
                // leave through IndirectJump and then TailJump.
                if((temp_r14 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057EE6u, temp_r14);
                }
                // R14 is read before IndirectJump runs, so TailJump receives the value from before
                // that call along with the entry return address.
                uint temp_lr_tail = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail, lr_ret);
            }
            // Plain return: CPSR bit 5, the ARM Thumb state bit, is copied from bit 0 of ctx.R14.
            // Nothing in this method assigns ctx.R14, so the directly returning path resumes in
            // the state the caller's LR encoded.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400000A. It packs the same six fields as the 0x04000008 handler,
        // including the SP+8 word at bit 13; only the address and the charged literal at
        // 0x02057FBC differ.
        label_0x02057EE8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057EE0, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F00, 4, true);
            ctx.R1 = ctx.R6 << 13;
            ctx.R6 = ctx.R2 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FBC);
            ctx.R2 = 0x0400000A;
            ctx.R4 = ctx.R3 << 8;
            ctx.R3 = ctx.R5 << 7;
            // R7 holds the old register value because R5 still carries the caller's R3 until its
            // bit-7 shift on the line above has been taken.
            ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R2));
            ctx.R5 = 0x00000043;
            uint temp_r0_5 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_5;
            ctx.R5 = ctx.R5 & ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R6;
            ctx.R0 = ctx.R0 | ctx.R1;
            uint temp_r1_6 = ctx.R0;
            ctx.N = (int)temp_r1_6 < 0;
            ctx.Z = temp_r1_6 == 0;
            ctx.R0 = temp_r1_6;
            // The store goes to the address in R2, which the later pop does not touch, so it
            // completes before the frame is restored.
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint temp_r0_6 = ctx.R13;
            uint temp_r3_2 = temp_r0_6;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_2);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_2 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_2 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_2 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_2 + 16);
            uint temp_r14_2 = NTRModern.ARM9.Memory.Read32(temp_r3_2 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_2, 6, false);
            ctx.R13 = temp_r0_6 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_2, (temp_r14_2 & 1) != 0);
            // Return check for this handler, with the same rules as the 0x04000008 path.
            if ((temp_r14_2 & ~1U) != lr_ret)
            {
                switch (temp_r14_2 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                // A non-label address in the routine's range throws with site value 0x02057F06 for
                // this exit.
                if((temp_r14_2 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F06u, temp_r14_2);
                }
                uint temp_lr_tail_2 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_2, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400000C, using five fields. The SP+8 word loaded into R6 is
        // replaced by the register address and never reaches the result. For example, R2=1, R3=2
        // and stack words 3 and 4, with the old bits clear, give 0x4000|0x100|0x300|0x10 = 0x4310.
        label_0x02057F08:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F00, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F20, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FC0);
            ctx.R6 = 0x0400000C;
            // R5's field is shifted into R1 before R5 is overwritten with the register's old
            // value, so the order of these two lines matters.
            ctx.R1 = ctx.R5 << 7;
            ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6));
            ctx.R4 = ctx.R2 << 2;
            // R2's field (SP+4) is moved to R4 before R2 takes the SP word's bit-8 field, so the
            // order of these two lines also matters.
            ctx.R2 = ctx.R3 << 8;
            ctx.R3 = 0x00000043;
            ctx.R3 = ctx.R3 & ctx.R5;
            uint temp_r0_7 = ctx.R0 << 14;
            // Carry again takes bit 18 of the pre-shift R0. Only N and Z are set from the final
            // value, so C keeps this shifter carry at return.
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_7;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R4;
            uint temp_r1_7 = ctx.R0;
            ctx.N = (int)temp_r1_7 < 0;
            ctx.Z = temp_r1_7 == 0;
            ctx.R0 = temp_r1_7;
            NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)ctx.R0);
            uint temp_r0_8 = ctx.R13;
            uint temp_r3_3 = temp_r0_8;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_3);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_3 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_3 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_3 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_3 + 16);
            uint temp_r14_3 = NTRModern.ARM9.Memory.Read32(temp_r3_3 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_3, 6, false);
            ctx.R13 = temp_r0_8 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_3, (temp_r14_3 & 1) != 0);
            // Return check for the 0x0400000C path. Redirected values follow the same label, range
            // and tail rules.
            if ((temp_r14_3 & ~1U) != lr_ret)
            {
                switch (temp_r14_3 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_3 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value 0x02057F22
                    // for this exit.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F22u, temp_r14_3);
                }
                uint temp_lr_tail_3 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_3);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_3, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400000E. It uses the same five-field packing as 0x0400000C,
        // ignores the SP+8 word, and charges the literal at 0x02057FC4.
        label_0x02057F24:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F20, 14, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FC4);
            ctx.R6 = 0x0400000E;
            ctx.R1 = ctx.R5 << 7;
            ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6));
            ctx.R4 = ctx.R2 << 2;
            ctx.R2 = ctx.R3 << 8;
            ctx.R3 = 0x00000043;
            ctx.R3 = ctx.R3 & ctx.R5;
            uint temp_r0_9 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_9;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R4;
            uint temp_r1_8 = ctx.R0;
            ctx.N = (int)temp_r1_8 < 0;
            ctx.Z = temp_r1_8 == 0;
            ctx.R0 = temp_r1_8;
            // Write16 keeps only the low 16 bits, so a stack word above 0xFF shifted to bit 8
            // loses its upper bits.
            NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)ctx.R0);
            uint temp_r0_10 = ctx.R13;
            uint temp_r3_4 = temp_r0_10;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_4);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_4 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_4 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_4 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_4 + 16);
            uint temp_r14_4 = NTRModern.ARM9.Memory.Read32(temp_r3_4 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_4, 6, false);
            ctx.R13 = temp_r0_10 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_4, (temp_r14_4 & 1) != 0);
            // Return check for the 0x0400000E path.
            if ((temp_r14_4 & ~1U) != lr_ret)
            {
                switch (temp_r14_4 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_4 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value 0x02057F3E
                    // for this exit.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F3Eu, temp_r14_4);
                }
                uint temp_lr_tail_4 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_4);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_4, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x04001008, which is 0x1000 above 0x04000008. It uses the same
        // six-field packing with the SP+8 word at bit 13, and charges the literal at 0x02057FC8.
        label_0x02057F40:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F40, 16, true);
            ctx.R1 = ctx.R6 << 13;
            ctx.R6 = ctx.R2 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FC8);
            ctx.R2 = 0x04001008;
            ctx.R4 = ctx.R3 << 8;
            ctx.R3 = ctx.R5 << 7;
            // Old value of 0x04001008. Bits 0, 1 and 6 are preserved in the same way as for the
            // register at 0x04000008.
            ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R2));
            ctx.R5 = 0x00000043;
            uint temp_r0_11 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_11;
            ctx.R5 = ctx.R5 & ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R6;
            ctx.R0 = ctx.R0 | ctx.R1;
            uint temp_r1_9 = ctx.R0;
            ctx.N = (int)temp_r1_9 < 0;
            ctx.Z = temp_r1_9 == 0;
            ctx.R0 = temp_r1_9;
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint temp_r0_12 = ctx.R13;
            uint temp_r3_5 = temp_r0_12;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_5);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_5 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_5 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_5 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_5 + 16);
            uint temp_r14_5 = NTRModern.ARM9.Memory.Read32(temp_r3_5 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_5, 6, false);
            ctx.R13 = temp_r0_12 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_5, (temp_r14_5 & 1) != 0);
            // Return check for the 0x04001008 path.
            if ((temp_r14_5 & ~1U) != lr_ret)
            {
                switch (temp_r14_5 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_5 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value 0x02057F5E
                    // for this exit.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F5Eu, temp_r14_5);
                }
                uint temp_lr_tail_5 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_5);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_5, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400100A, using six-field packing. The charged literal is at
        // 0x02057FCC.
        label_0x02057F60:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F60, 16, true);
            ctx.R1 = ctx.R6 << 13;
            ctx.R6 = ctx.R2 << 2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FCC);
            ctx.R2 = 0x0400100A;
            ctx.R4 = ctx.R3 << 8;
            ctx.R3 = ctx.R5 << 7;
            ctx.R7 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R2));
            ctx.R5 = 0x00000043;
            uint temp_r0_13 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_13;
            ctx.R5 = ctx.R5 & ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R5;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R0 = ctx.R0 | ctx.R6;
            ctx.R0 = ctx.R0 | ctx.R1;
            uint temp_r1_10 = ctx.R0;
            ctx.N = (int)temp_r1_10 < 0;
            ctx.Z = temp_r1_10 == 0;
            ctx.R0 = temp_r1_10;
            // The 16-bit write to 0x0400100A uses the same field layout as the write to
            // 0x0400000A.
            NTRModern.ARM9.Memory.Write16(ctx.R2, (ushort)ctx.R0);
            uint temp_r0_14 = ctx.R13;
            uint temp_r3_6 = temp_r0_14;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_6);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_6 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_6 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_6 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_6 + 16);
            uint temp_r14_6 = NTRModern.ARM9.Memory.Read32(temp_r3_6 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_6, 6, false);
            ctx.R13 = temp_r0_14 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_6, (temp_r14_6 & 1) != 0);
            // Return check for the 0x0400100A path.
            if ((temp_r14_6 & ~1U) != lr_ret)
            {
                switch (temp_r14_6 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_6 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value 0x02057F7E
                    // for this exit.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F7Eu, temp_r14_6);
                }
                uint temp_lr_tail_6 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_6);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_6, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400100C, using five-field packing like 0x0400000C. The SP+8 word
        // is ignored and the charged literal is at 0x02057FD0.
        label_0x02057F80:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F80, 14, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FD0);
            ctx.R6 = 0x0400100C;
            ctx.R1 = ctx.R5 << 7;
            ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6));
            ctx.R4 = ctx.R2 << 2;
            ctx.R2 = ctx.R3 << 8;
            ctx.R3 = 0x00000043;
            ctx.R3 = ctx.R3 & ctx.R5;
            uint temp_r0_15 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_15;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R4;
            uint temp_r1_11 = ctx.R0;
            ctx.N = (int)temp_r1_11 < 0;
            ctx.Z = temp_r1_11 == 0;
            ctx.R0 = temp_r1_11;
            NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)ctx.R0);
            uint temp_r0_16 = ctx.R13;
            uint temp_r3_7 = temp_r0_16;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_7);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_7 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_7 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_7 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_7 + 16);
            uint temp_r14_7 = NTRModern.ARM9.Memory.Read32(temp_r3_7 + 20);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_7, 6, false);
            ctx.R13 = temp_r0_16 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_7, (temp_r14_7 & 1) != 0);
            // Return check for the 0x0400100C path.
            if ((temp_r14_7 & ~1U) != lr_ret)
            {
                switch (temp_r14_7 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_7 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value 0x02057F9A
                    // for this exit.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057F9Au, temp_r14_7);
                }
                uint temp_lr_tail_7 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_7);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_7, lr_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
            return;
        // Handler for register 0x0400100E, using five-field packing. Unlike the other seven
        // handlers, it has no epilogue of its own and falls straight into 0x02057FB6; its fetch
        // charge spans the blocks at 0x02057F80 and 0x02057FA0.
        label_0x02057F9C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057F80, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057FA0, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02057FD4);
            ctx.R6 = 0x0400100E;
            ctx.R1 = ctx.R5 << 7;
            ctx.R5 = (uint)(LibRecomp.ARM9.Loads.Halfword(ctx.R6));
            ctx.R4 = ctx.R2 << 2;
            ctx.R2 = ctx.R3 << 8;
            ctx.R3 = 0x00000043;
            ctx.R3 = ctx.R3 & ctx.R5;
            uint temp_r0_17 = ctx.R0 << 14;
            ctx.C = (ctx.R0 & 262144) != 0;
            ctx.R0 = temp_r0_17;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R4;
            uint temp_r1_12 = ctx.R0;
            ctx.N = (int)temp_r1_12 < 0;
            ctx.Z = temp_r1_12 == 0;
            ctx.R0 = temp_r1_12;
            NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)ctx.R0);
        // Shared epilogue. It is reached by falling through from the 0x0400100E handler, directly
        // when the index exceeds 7, or by resume or redirect. On the index path, R0 still holds
        // the caller's R2 and no register has been written.
        label_0x02057FB6:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02057FA0, 1, true);
            uint temp_r0_18 = ctx.R13;
            uint temp_r3_8 = temp_r0_18;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(temp_r3_8);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(temp_r3_8 + 4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(temp_r3_8 + 8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(temp_r3_8 + 12);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(temp_r3_8 + 16);
            uint temp_r14_8 = NTRModern.ARM9.Memory.Read32(temp_r3_8 + 20);
            // The load-saving subtraction here mirrors the one in every other epilogue copy.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(temp_r3_8, 6, false);
            ctx.R13 = temp_r0_18 + 24;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_r14_8, (temp_r14_8 & 1) != 0);
            // Return check shared by the 0x0400100E and out-of-range paths. A popped LR of
            // 0x02057FB6 re-enters this same epilogue and pops another frame.
            if ((temp_r14_8 & ~1U) != lr_ret)
            {
                switch (temp_r14_8 & ~1U)
                {
                    case 0x02057EA2:
                    {
                        goto label_0x02057EA2;
                    }
                    case 0x02057EA4:
                    {
                        goto label_0x02057EA4;
                    }
                    case 0x02057EAC:
                    {
                        goto label_0x02057EAC;
                    }
                    case 0x02057EC8:
                    {
                        goto label_0x02057EC8;
                    }
                    case 0x02057EE8:
                    {
                        goto label_0x02057EE8;
                    }
                    case 0x02057F08:
                    {
                        goto label_0x02057F08;
                    }
                    case 0x02057F24:
                    {
                        goto label_0x02057F24;
                    }
                    case 0x02057F40:
                    {
                        goto label_0x02057F40;
                    }
                    case 0x02057F60:
                    {
                        goto label_0x02057F60;
                    }
                    case 0x02057F80:
                    {
                        goto label_0x02057F80;
                    }
                    case 0x02057F9C:
                    {
                        goto label_0x02057F9C;
                    }
                    case 0x02057FB6:
                    {
                        goto label_0x02057FB6;
                    }
                }
                if((temp_r14_8 & ~1U) is >= 0x02057E8E and <= 0x02057FD7)
                {
                    // A non-label address in the routine's range throws with site value
                    // 0x02057FB6, the epilogue's own address.
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02057E8C", 0x02057FB6u, temp_r14_8);
                }
                uint temp_lr_tail_8 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_r14_8);
                LibRecomp.ARM9.Recomp.TailJump(ctx, temp_lr_tail_8, lr_ret);
            }
            // Last exit. Its Thumb-bit handling matches the other returns, taking CPSR bit 5 from
            // bit 0 of ctx.R14.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0x000000FF);
        }
    }
}
