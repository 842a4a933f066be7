/*
 * Emulates three Thumb-mode routines that write fields in two fixed memory blocks, at 36156608 and
 * 36156864, and return a status in R0. FUN_020D75EC and FUN_020D7660 store their arguments into
 * the first block. They then either copy three halfwords from the structure R1 points to into the
 * second block or, when R1 is zero, call FUN_01FF98E8. Next they call FUN_020D76B4 and turn its R0
 * into 1 or 0, writing 9 to offset 28 on the 0 path. FUN_020D7654 only clears offset 48. Each
 * routine charges Cycles as it runs, can resume at the labels after its calls, and checks its
 * return address against the link register it was entered with.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Saves R4–R6 and LR and writes 960, 224 and 2 to offsets 76, 32 and 28 of the first
        /// block. It then returns 1 in R0 when FUN_020D76B4 returns nonzero; otherwise it writes 9
        /// to offset 28 and returns 0.
        /// </summary>
        public static void FUN_020D75EC(RecompContext ctx) {
            Recomp.NoteEntry(0x020D75EC);
            // Entry link register with the Thumb bit cleared. A popped return address equal to it
            // is a plain return to the caller; any other value goes through the switch at the
            // exits.
            uint et = ctx.R14 & 0xfffffffe;
            uint R14 = 0;
            // When an interrupted call is being resumed, this jumps straight to the matching label
            // and skips the prologue, so the stack frame is not pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7616)) goto L_020D7616;
                if (Recomp.TakePendingResume(0x020D7620)) goto L_020D7620;
                if (Recomp.TakePendingResume(0x020D7636)) goto L_020D7636;
                if (Recomp.TakePendingResume(0x020D7642)) goto L_020D7642;
            }
            // Charges the fetch cost of the entry block, then runs pending scheduler events once
            // Cycles reaches NextEvent, before any memory is touched.
            Cycles += CPUTiming.FetchCycles(0x020D75E0, 10, true) + CPUTiming.FetchCycles(0x020D7600, 3, true);
            Recomp.NoteBlock(ctx, 0x020D75EC);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020D75EC);
            uint R9 = ctx.R13;
            // Pushes R4, R5, R6 and LR as four words starting at SP-16, lowest register at the
            // lowest address. Both exits read them back in this order.
            uint R12 = R9 - 16;
            Memory.Write32(R12, ctx.R4);
            Memory.Write32(R12 + 4, ctx.R5);
            Memory.Write32(R12 + 8, ctx.R6);
            Memory.Write32(R12 + 12, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(R12, 4, true);
            ctx.R13 = R9 - 16;
            // Moves R0 and R2 into R5 and R4 because R0–R2 are overwritten as arguments to the
            // calls below.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R2;
            ctx.R2 = 15;
            Cycles += CPUTiming.ReadWordCycles(0x020D7648);
            ctx.R0 = 36156608;
            // 15 << 6 = 960, stored as a word at offset 76 of the first block.
            ctx.R2 = ctx.R2 << 6;
            Memory.Write32(ctx.R0 + 76, ctx.R2);
            ctx.R2 = 224;
            Memory.Write32(ctx.R0 + 32, ctx.R2);
            ctx.R2 = 2;
            Memory.Write32(ctx.R0 + 28, ctx.R2);
            // Compares R1 with 0. Z set means R1 is zero, so the halfword copy is skipped and
            // FUN_01FF98E8 is called instead.
            uint R3 = ctx.R1;
            uint R2 = 0;
            uint R4 = R3 - R2;
            ctx.Z =  R4 == 0;
            ctx.C =  R3 >= R2;
            ctx.V = (((R3 ^ R2) & (R3 ^ R4)) >> 31) != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020D7616, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x020D7600, 8, true);
                // Copies the halfwords at R1+4, R1+2 and R1 to offsets 14, 12 and 10 of the second
                // block. R1 is read last because the load overwrites it.
                ctx.R2 = Loads.Halfword(ctx.R1 + 4);
                Cycles += CPUTiming.ReadWordCycles(0x020D764C);
                ctx.R0 = 36156864;
                Memory.Write16(ctx.R0 + 14, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                ctx.R1 = Loads.Halfword(ctx.R1);
                Memory.Write16(ctx.R0 + 12, (ushort) ctx.R2);
                Memory.Write16(ctx.R0 + 10, (ushort) ctx.R1);
                Cycles += CPUTiming.JumpCycles(0x020D7620, true);
                goto L_020D7620;
            }
            L_020D7616:
            Cycles += CPUTiming.FetchCycles(0x020D7600, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x020D7650);
            // 36156874 is the second block's offset 10, so the call gets the start of the six
            // bytes (offsets 10 to 15) that the other branch writes, with 255 and 6 in R1 and R2.
            ctx.R0 = 36156874;
            ctx.R1 = 255;
            ctx.R2 = 6;
            ctx.Z =  ctx.R2 == 0;
            ctx.N =  ctx.R2 >= int.MaxValue;
            Cycles += 2;
            // Return address 0x020D7621 is the label 0x020D7620 with bit 0 set to mark Thumb. The
            // active-call push and pop around the call record that label for resuming.
            ctx.R14 = 0x020D7621;
            Recomp.PushActiveCall(0x020D7620);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            // If the call is unwinding and this frame cannot resume at the next label, returns at
            // once without popping the saved registers.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7620)) return;
            L_020D7620:
            Cycles += CPUTiming.FetchCycles(0x020D7620, 11, true);
            Cycles += CPUTiming.ReadWordCycles(0x020D7648);
            ctx.R6 = 36156608;
            Cycles += CPUTiming.ReadWordCycles(0x020D764C);
            ctx.R0 = 36156864;
            // R5, which holds the caller's R0, goes to offset 80. R5 is then reused as the
            // constant 0, which the zero-result exit returns.
            Memory.Write32(ctx.R6 + 80, ctx.R5);
            ctx.R5 = 0;
            Memory.Write32(ctx.R6 + 56, ctx.R5);
            // Low 16 bits of the caller's R2 go to offset 10. R4 is then reused as 1, the value
            // the nonzero-result exit returns.
            Memory.Write16(ctx.R6 + 10, (ushort)ctx.R4);
            ctx.R4 = 1;
            ctx.N = (ctx.R4 >> 31) != 0;
            ctx.Z = ctx.R4 == 0;
            Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
            Memory.Write16(ctx.R6 + 16, (ushort)ctx.R4);
            Cycles += CPUTiming.JumpCycles(0x020D76B4, true);
            ctx.R14 = 0x020D7637;
            Recomp.PushActiveCall(0x020D7636);
            Funcs.FUN_020D76B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7636)) return;
            L_020D7636:
            Cycles += CPUTiming.FetchCycles(0x020D7620, 2, true);
            // A nonzero R0 from FUN_020D76B4 goes to the exit that returns 1. Zero falls into the
            // block that writes 9 to offset 28 and returns 0.
            ctx.Z =  ctx.R0 == 0;
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020D7642, true);
            } else {
            Cycles += 1 + CPUTiming.FetchCycles(0x020D7620, 3, true) + CPUTiming.FetchCycles(0x020D7640, 1, true);
            ctx.R0 = 9;
            Memory.Write32(ctx.R6 + 28, ctx.R0);
            // Adds 0 to R5 only to set the flags, so R0 becomes 0 with matching N and Z.
            uint R0 = ctx.R5;
            uint R1 = 0;
            uint sum = R0 + R1;
            ctx.N = (sum >> 31) != 0;
            ctx.Z =  sum == 0;
            ctx.C =  sum < R0;
            ctx.V = (((R0 ^ sum) & (R1 ^ sum)) >> 31) != 0;
            ctx.R0 = sum;
            // Pops in push order to restore R4–R6 and take the saved LR as the return target, then
            // raises SP by 16.
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            ctx.R5 = Memory.Read32(addr + 4);
            ctx.R6 = Memory.Read32(addr + 8);
            R14 = Memory.Read32(addr + 12);
            Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;
            Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
            // Equal to the entry LR means a plain return. Otherwise a known label is jumped to. An
            // address in 0x020D75EE..0x020D7653 that is not a label throws; unsigned subtraction
            // wraps lower addresses to large values, for example 0x020D7000 - 0x020D75EE is far
            // above 0x66. Any other address runs as an indirect jump followed by TailJump.
            if ((R14 & 0xfffffffe) != et) switch (R14 & 0xfffffffe) {
                case 0x020D7616: goto L_020D7616;
                case 0x020D7620: goto L_020D7620;
                case 0x020D7642: goto L_020D7642;
                default:
                    if ((R14 & 0xfffffffe) - 0x020D75EE < 0x66) throw Recomp.JumpError("FUN_020D75EC", 0x020D7640, R14);
                    uint ret = ctx.R14;
                    Recomp.IndirectJump(ctx, R14);
                    Recomp.TailJump(ctx, ret, et);
                    break;
            }
            // Sets the CPSR Thumb bit (0x20) from bit 0 of the popped return address, so the
            // mode matches the return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14 & 0x00000001) << 5), 0xff);
            return;
            }
            L_020D7642:
            for (;;) {
            Cycles += 1 + CPUTiming.FetchCycles(0x020D7640, 2, true);
            // Returns R4, which holds 1 on this path, adding 0 only to set the flags.
            uint R0 = ctx.R4;
            uint R1 = 0;
            uint sum = R0 + R1;
            ctx.N = (sum >> 31) != 0;
            ctx.Z =  sum == 0;
            ctx.C =  sum < R0;
            ctx.V = (((R0 ^ sum) & (R1 ^ sum)) >> 31) != 0;
            ctx.R0 = sum;
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            ctx.R5 = Memory.Read32(addr + 4);
            ctx.R6 = Memory.Read32(addr + 8);
            R14 = Memory.Read32(addr + 12);
            Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = sp + 16;
            Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & 0xfffffffe) == et) break;
            switch (R14 & 0xfffffffe) {
            case 0x020D7616: goto L_020D7616;
            case 0x020D7620: goto L_020D7620;
            case 0x020D7642: goto continue_L_020D7642;
            default:
            if ((R14 & 0xfffffffe) - 0x020D75EE < 0x66) throw Recomp.JumpError("FUN_020D75EC", 0x020D7644, R14);
            uint ret = ctx.R14;
            Recomp.IndirectJump(ctx, R14);
            Recomp.TailJump(ctx, ret, et);
            break;
            }
            break;
            continue_L_020D7642:;}
            // Reached when the loop breaks; takes the Thumb bit from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14 & 0x00000001) << 5), 0xff);
        }
        /// <summary>
        /// Stores 0 to the word at offset 48 of the first block and returns through the live LR.
        /// R14 is read from ctx.R14, the same register et was taken from at entry.
        /// </summary>
        public static void FUN_020D7654(RecompContext ctx) {
            Recomp.NoteEntry(0x020D7654);
            uint et = ctx.R14 & 0xfffffffe;
            Cycles += CPUTiming.FetchCycles(0x020D7640, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7654);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020D7654);
            Cycles += CPUTiming.ReadWordCycles(0x020D765C);
            ctx.R0 = 36156608;
            uint R1 = 0;
            ctx.Z =  R1 == 0;
            ctx.N =  R1 >= int.MaxValue;
            ctx.R1 = R1;
            Memory.Write32(ctx.R0 + 48, ctx.R1);
            uint R14 = ctx.R14;
            Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
            // Addresses 0x020D7656..0x020D765F lie inside this routine, so a return there throws.
            // Other mismatched addresses become an indirect jump plus TailJump.
            if ((R14 & 0xfffffffe) != et) {if ((R14 & 0xfffffffe) - 0x020D7656 < 0xa) throw Recomp.JumpError("FUN_020D7654", 0x020D765A, R14);
            uint R12 = ctx.R14;
            Recomp.IndirectJump(ctx, R14);
            Recomp.TailJump(ctx, R12, et);
            }
            // Unlike the other exits, the Thumb bit here comes from ctx.R14 rather than a popped
            // value.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 0x00000001) << 5), 0xff);
        }
        /// <summary>
        /// Saves R4 and LR, sets offset 28 to 2, stores R0 at offset 56 and the low half of R2 at
        /// offset 10. It also sets the second block's offset 6 to 1 and offset 16 to 0, then runs
        /// the same R1 step and FUN_020D76B4 call as FUN_020D75EC. The result is mapped the other
        /// way round: 0 returns 1, and nonzero writes 9 to offset 28 and returns 0.
        /// </summary>
        public static void FUN_020D7660(RecompContext ctx) {
            Recomp.NoteEntry(0x020D7660);
            uint et = ctx.R14 & 0xfffffffe;
            uint R14 = 0;
            // Resume entries skip the two-word push, so the frame from the interrupted run stays
            // in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7688)) goto L_020D7688;
                if (Recomp.TakePendingResume(0x020D7692)) goto L_020D7692;
                if (Recomp.TakePendingResume(0x020D7696)) goto L_020D7696;
                if (Recomp.TakePendingResume(0x020D76A4)) goto L_020D76A4;
            }
            Cycles += CPUTiming.FetchCycles(0x020D7660, 13, true);
            Recomp.NoteBlock(ctx, 0x020D7660);
            if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 0x020D7660);
            uint R9 = ctx.R13;
            // Pushes R4 and LR as two words at SP-8; both exits pop them in this order.
            uint R12 = R9 - 8;
            Memory.Write32(R12, ctx.R4);
            Memory.Write32(R12 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(R12, 2, true);
            ctx.R13 = R9 - 8;
            Cycles += CPUTiming.ReadWordCycles(0x020D76A8);
            ctx.R3 = 36156608;
            ctx.R4 = 2;
            Memory.Write32(ctx.R3 + 28, ctx.R4);
            Memory.Write32(ctx.R3 + 56, ctx.R0);
            Memory.Write16(ctx.R3 + 10, (ushort)ctx.R2);
            Cycles += CPUTiming.ReadWordCycles(0x020D76AC);
            // R0 now points at the second block and is kept through the branch below, whose
            // halfword stores use it.
            ctx.R0 = 36156864;
            ctx.R2 = 1;
            Memory.Write16(ctx.R0 + 6, (ushort) ctx.R2);
            ctx.R2 = 0;
            Memory.Write16(ctx.R3 + 16, (ushort)ctx.R2);
            // Z set when R1 is zero, which takes the FUN_01FF98E8 path instead of copying.
            uint R3 = ctx.R1;
            uint R2 = 0;
            uint R4 = R3 - R2;
            ctx.N = (R4 >> 31) != 0;
            ctx.Z =  R4 == 0;
            ctx.C =  R3 >= R2;
            ctx.V = (((R3 ^ R2) & (R3 ^ R4)) >> 31) != 0;
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020D7688, true);
            } else {
            Cycles += CPUTiming.FetchCycles(0x020D7660, 3, true) + CPUTiming.FetchCycles(0x020D7680, 4, true);
            ctx.R2 = Loads.Halfword(ctx.R1 + 4);
            Memory.Write16(ctx.R0 + 14, (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R1 + 2);
            ctx.R1 = Loads.Halfword(ctx.R1);
            Memory.Write16(ctx.R0 + 12, (ushort) ctx.R2);
            Memory.Write16(ctx.R0 + 10, (ushort) ctx.R1);
            Cycles += CPUTiming.JumpCycles(0x020D7692, true);
            goto L_020D7692;
            }
            L_020D7688:
            Cycles += CPUTiming.FetchCycles(0x020D7680, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x020D76B0);
            // Same arguments as in FUN_020D75EC: the second block's offset 10, 255 and a count of
            // 6.
            ctx.R0 = 36156874;
            ctx.R1 = 255;
            ctx.R2 = 6;
            ctx.Z =  ctx.R2 == 0;
            ctx.N =  ctx.R2 >= int.MaxValue;
            Cycles += 2;
            ctx.R14 = 0x020D7693;
            Recomp.PushActiveCall(0x020D7692);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7692)) return;
            // Both branches meet here, and FUN_020D76B4 is called with whatever R0–R2 the chosen
            // branch left.
            L_020D7692:
            Cycles += CPUTiming.FetchCycles(0x020D7680, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020D76B4, true);
            ctx.R14 = 0x020D7697;
            Recomp.PushActiveCall(0x020D7696);
            Funcs.FUN_020D76B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7696)) return;
            L_020D7696:
            Cycles += CPUTiming.FetchCycles(0x020D7680, 2, true);
            uint lhs = ctx.R0;
            uint rhs = 0;
            uint diff = lhs - rhs;
            ctx.Z =  diff == 0;
            ctx.C =  lhs >= rhs;
            ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
            // A zero result takes the exit that returns 1. Any other result writes 9 to offset 28
            // and returns 0.
            if (ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x020D76A4, true);
            } else {
            Cycles += 1 + CPUTiming.FetchCycles(0x020D7680, 3, true) + CPUTiming.FetchCycles(0x020D76A0, 2, true);
            Cycles += CPUTiming.ReadWordCycles(0x020D76A8);
            ctx.R0 = 36156608;
            ctx.R1 = 9;
            Memory.Write32(ctx.R0 + 28, ctx.R1);
            // Sets R0 to 0 directly rather than adding 0 to a saved register.
            uint R0 = 0;
            ctx.N =  R0 >= int.MaxValue;
            ctx.Z =  R0 == 0;
            ctx.R0 = R0;
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            R14 = Memory.Read32(addr + 4);
            Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
            // Addresses 0x020D7662..0x020D76B3 lie inside this routine, so one that is not a label
            // throws. Addresses outside that range run as an indirect jump plus TailJump.
            if ((R14 & 0xfffffffe) != et) switch (R14 & 0xfffffffe) {
                case 0x020D7688: goto L_020D7688;
                case 0x020D7692: goto L_020D7692;
                case 0x020D76A4: goto L_020D76A4;
                default:
                    if ((R14 & 0xfffffffe) - 0x020D7662 < 0x52) throw Recomp.JumpError("FUN_020D7660", 0x020D76A2, R14);
                    uint ret = ctx.R14;
                    Recomp.IndirectJump(ctx, R14);
                    Recomp.TailJump(ctx, ret, et);
                    break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14 & 0x00000001) << 5), 0xff);
            return;
            }
            L_020D76A4:
            for (;;) {
            Cycles += 1 + CPUTiming.FetchCycles(0x020D76A0, 2, true);
            // R0 = 1 is the result when FUN_020D76B4 returned 0.
            uint R0 = 1;
            ctx.N =  R0 >= int.MaxValue;
            ctx.Z =  R0 == 0;
            ctx.R0 = R0;
            uint sp = ctx.R13;
            uint addr = sp;
            ctx.R4 = Memory.Read32(addr);
            R14 = Memory.Read32(addr + 4);
            Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
            ctx.R13 = sp + 8;
            Cycles += CPUTiming.JumpCycles(R14, (R14 & 1) != 0);
            if ((R14 & 0xfffffffe) == et) break;
            switch (R14 & 0xfffffffe) {
            case 0x020D7688: goto L_020D7688;
            case 0x020D7692: goto L_020D7692;
            case 0x020D76A4: goto continue_L_020D76A4;
            default:
            if ((R14 & 0xfffffffe) - 0x020D7662 < 0x52) throw Recomp.JumpError("FUN_020D7660", 0x020D76A6, R14);
            uint ret = ctx.R14;
            Recomp.IndirectJump(ctx, R14);
            Recomp.TailJump(ctx, ret, et);
            break;
            }
            break;
            continue_L_020D76A4:;}
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((R14 & 0x00000001) << 5), 0xff);
        }
    }
}
