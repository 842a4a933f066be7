/*
 * Three Thumb routines run against the emulated ARM9 state in the context. Each one charges fetch
 * and memory cycles to the scheduler and runs pending events once the cycle count reaches the next
 * event. The first fills fixed fields of the record at R0 with constants and zeros, then stores
 * 0x1000 into a word at a fixed address. The second fills a larger record from R0-R3 and two
 * stacked arguments, and derives two of its fields through external routines chosen by the sign of
 * R3. The third pushes R0-R3 and continues in the routine at the next halfword.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Sets up the record addressed by R0 and returns through R14; R0 does not hold the record
        /// pointer on return.
        /// </summary>
        public static void OV2_FUN_02282954(RecompContext ctx) {
            Recomp.NoteEntry(0x0228_2954);
            // Return address with the Thumb bit cleared, compared at the end to tell a plain
            // return from any other target.
            var local_ret = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x0228_2940, 6) + FetchCycles(0x0228_2960, 15);
            Recomp.NoteBlock((ctx), 0x0228_2954);
            // Events are handled only after this block's cycles are charged, so they see an
            // up-to-date count.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents((ctx), 0x0228_2954);
            }
            ctx.R1 = 0xa;
            Memory.Write16(ctx.R0 + 0xa, unchecked((ushort)(ctx.R1)));
            ctx.R2 = 0x0;
            {
                // 0xa - 0xb wraps to 0xFFFFFFFF, so the halfword at +0xc becomes 0xFFFF. Only V is
                // kept from this subtraction, and it is false because there is no signed overflow.
                var tmp_res = unchecked(ctx.R1 - 0xb);
                ctx.V = (int)(((ctx.R1 ^ 0xb) & (ctx.R1 ^ tmp_res)) & 0x8000_0000u) != 0;
                ctx.R1 = tmp_res;
            }
            Memory.Write16(ctx.R0 + 0xc, unchecked((ushort)(ctx.R1)));
            ctx.R1 = 0x5;
            Memory.Write8(ctx.R0 + 0xe, unchecked((byte)(ctx.R1)));
            // R1 is loaded early but used only after the clears below, which all take the zero
            // held in R2.
            ctx.R1 = 0x1;
            // Zeroed fields mix widths: a word at +4, halfwords at +8, +0x12 and +0x14, and bytes
            // at +0xf, +0x10, +0x16, +0x17 and +0x18.
            Memory.Write32(ctx.R0 + 0x4, ctx.R2);
            Memory.Write16(ctx.R0 + 0x8, unchecked((ushort)(ctx.R2)));
            Memory.Write8(ctx.R0 + 0x10, unchecked((byte)(ctx.R2)));
            Memory.Write16(ctx.R0 + 0x12, unchecked((ushort)(ctx.R2)));
            Memory.Write16(ctx.R0 + 0x14, unchecked((ushort)(ctx.R2)));
            Memory.Write8(ctx.R0 + 0x16, unchecked((byte)(ctx.R2)));
            Memory.Write8(ctx.R0 + 0xf, unchecked((byte)(ctx.R2)));
            Memory.Write8(ctx.R0 + 0x17, unchecked((byte)(ctx.R2)));
            Memory.Write8(ctx.R0 + 0x18, unchecked((byte)(ctx.R2)));
            Scheduler.Cycles += ReadWordCycles(0x0228_2980);
            ctx.R0 = 0x22838a0;
            {
                // 1 << 12 gives 0x1000. C takes bit 20 of the old value, the last bit shifted out,
                // which is 0 here.
                var tmp_res = unchecked(ctx.R1 << 0xc);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = (ctx.R1 & 0x100000u) != 0;
                ctx.R1 = tmp_res;
            }
            // The 0x1000 lands in the word at 0x022838A8, outside the record.
            Memory.Write32(ctx.R0 + 0x8, ctx.R1);
            var loc_228297c = ctx.R14;
            Scheduler.Cycles += JumpCycles(loc_228297c, (loc_228297c & 1u) != 0);
            if ((loc_228297c & ~1u) != local_ret) {
                // The unsigned subtraction accepts only targets from 0x02282956 to 0x02282983,
                // inside this routine, and treats those as errors. Any lower address wraps to a
                // large value and goes to the indirect jump instead.
                if ((loc_228297c & ~1u) - 0x0228_2956 < 46) {
                    throw Recomp.JumpError("OV2_FUN_02282954", 0x0228_297c, loc_228297c);
                }
                var local_ret_1 = ctx.R14;
                Recomp.IndirectJump((ctx), loc_228297c);
                // Continues from the foreign target, with the saved R14 and the expected return
                // address passed along.
                Recomp.TailJump((ctx), local_ret_1, local_ret);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return value, selecting Thumb or ARM
            // state as a BX would.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14) & 1u) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Fills the record at R0 from R1, R2, R3 and two stacked values, and returns the record
        /// pointer in R0.
        /// </summary>
        public static void OV2_FUN_02282984(RecompContext ctx) {
            Recomp.NoteEntry(0x0228_2984);
            var local_ret = ctx.R14 & ~1u;
            // A resume in progress re-enters at the label matching the address stored for it,
            // skipping the code before that label.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0228_29a8)) goto resume_022829a8;
                if (Recomp.TakePendingResume(0x0228_29b2)) goto resume_022829b2;
                if (Recomp.TakePendingResume(0x0228_29b4)) goto loc_022829b4;
                if (Recomp.TakePendingResume(0x0228_29ba)) goto resume_022829ba;
                if (Recomp.TakePendingResume(0x0228_29c2)) goto resume_022829c2;
                if (Recomp.TakePendingResume(0x0228_29c6)) goto resume_022829c6;
            }
            Scheduler.Cycles += FetchCycles(0x0228_2980, 14) + FetchCycles(0x0228_29a0, 1);
            Recomp.NoteBlock((ctx), 0x0228_2984);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents((ctx), 0x0228_2984);
            }
            // Pushes R4 and LR below SP, lower address first, then lowers SP by 8.
            var tmp_a = ctx.R13;
            var tmp_addr = unchecked(tmp_a - 0x8);
            var tmp = ctx.R4;
            Memory.Write32(tmp_addr, tmp);
            tmp = ctx.R14;
            Memory.Write32(tmp_addr + 0x4, tmp);
            Scheduler.Cycles -= SequentialSaving(tmp_addr, 2, true);
            ctx.R13 = unchecked(tmp_a - 0x8);
            ctx.R4 = ctx.R0;
            // After the push, SP+0xc is the caller's SP+4, the second stacked argument.
            ctx.R0 = Word(ctx.R13 + 0xc);
            Memory.Write32(ctx.R4 + 0x20, ctx.R1);
            Memory.Write32(ctx.R4 + 0x4, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0228_29d0);
            ctx.R0 = 0x22839e4;
            Memory.Write32(ctx.R4 + 0x1c, ctx.R2);
            // The record's first word always gets the address 0x022839E4.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = unchecked(ctx.R13 + 0x8);
            // Reads the first stacked argument (the caller's SP) as a halfword; only its low byte
            // is stored at +0x14.
            ctx.R0 = Halfword(ctx.R0);
            {
                // Compare with zero leaves V false, so the branch below is taken exactly when R3
                // is zero or negative as a signed value.
                var tmp_res = unchecked(ctx.R3 - 0x0);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.V = (int)(((ctx.R3 ^ 0x0) & (ctx.R3 ^ tmp_res)) & 0x8000_0000u) != 0;
            }
            Memory.Write8(ctx.R4 + 0x14, unchecked((byte)(ctx.R0)));
            Scheduler.Cycles += ReadWordCycles(0x0228_29d4);
            ctx.R0 = 0xccd;
            Memory.Write32(ctx.R4 + 0x18, ctx.R0);
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x0228_29b4, true);
                goto loc_022829b4;
            }
            Scheduler.Cycles += FetchCycles(0x0228_29a0, 3);
            {
                // R3 shifted left by 12; for example 2 becomes 0x2000, which goes to FUN_020182C8
                // in R0.
                var tmp_res = unchecked(ctx.R3 << 0xc);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = (ctx.R3 & 0x100000u) != 0;
                ctx.R0 = tmp_res;
            }
            Scheduler.Cycles += JumpCycles(0x0201_82c8);
            ctx.R14 = 0x0228_29a9;
            Recomp.PushActiveCall(0x0228_29a8u);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the routine returns unless resumption at this call site is granted.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228_29a8u)) return;
resume_022829a8:
            Scheduler.Cycles += FetchCycles(0x0228_29a0, 5);
            {
                // Adding zero copies the result into R1 and clears V.
                var tmp_lhs = ctx.R0;
                var tmp_rhs = 0x0u;
                var tmp_res = unchecked(tmp_lhs + tmp_rhs);
                ctx.V = (int)(((tmp_lhs ^ tmp_res) & (tmp_rhs ^ tmp_res)) & 0x8000_0000u) != 0;
                ctx.R1 = tmp_res;
            }
            ctx.R0 = 0x3f;
            {
                // 0x3F << 24 is 0x3F000000. FUN_02018F44 gets this constant in R0 and the
                // converted value in R1, the reverse of the other branch.
                var tmp_res = unchecked(ctx.R0 << 0x18);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = (ctx.R0 & 0x100u) != 0;
                ctx.R0 = tmp_res;
            }
            Scheduler.Cycles += JumpCycles(0x0201_8f44);
            ctx.R14 = 0x0228_29b3;
            Recomp.PushActiveCall(0x0228_29b2u);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228_29b2u)) return;
resume_022829b2:
            Scheduler.Cycles += FetchCycles(0x0228_29a0, 1);
            Scheduler.Cycles += JumpCycles(0x0228_29c2, true);
            goto loc_022829c2;
loc_022829b4:
            Scheduler.Cycles += FetchCycles(0x0228_29a0, 3);
            {
                var tmp_res = unchecked(ctx.R3 << 0xc);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = (ctx.R3 & 0x100000u) != 0;
                ctx.R0 = tmp_res;
            }
            Scheduler.Cycles += JumpCycles(0x0201_82c8);
            ctx.R14 = 0x0228_29bb;
            Recomp.PushActiveCall(0x0228_29bau);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228_29bau)) return;
resume_022829ba:
            Scheduler.Cycles += FetchCycles(0x0228_29a0, 3) + FetchCycles(0x0228_29c0, 1);
            // Here the converted value stays in R0 and the same constant goes into R1 for
            // FUN_02019174.
            ctx.R1 = 0x3f;
            {
                var tmp_res = unchecked(ctx.R1 << 0x18);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = (ctx.R1 & 0x100u) != 0;
                ctx.R1 = tmp_res;
            }
            Scheduler.Cycles += JumpCycles(0x0201_9174);
            ctx.R14 = 0x0228_29c3;
            Recomp.PushActiveCall(0x0228_29c2u);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228_29c2u)) return;
resume_022829c2:
loc_022829c2:
            Scheduler.Cycles += FetchCycles(0x0228_29c0, 2);
            // Both branches meet here, and FUN_020189D8 takes whatever R0 and R1 the chosen branch
            // left.
            Scheduler.Cycles += JumpCycles(0x0201_89d8);
            ctx.R14 = 0x0228_29c7;
            Recomp.PushActiveCall(0x0228_29c6u);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0228_29c6u)) return;
resume_022829c6:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += FetchCycles(0x0228_29c0, 5);
            // The joined result is kept at +0xc, next to a fixed 0xFFFE2000 at +0x10.
            Memory.Write32(ctx.R4 + 0xc, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x0228_29d8);
            ctx.R0 = 0xfffe2000;
            Memory.Write32(ctx.R4 + 0x10, ctx.R0);
            {
                // Adding zero returns the record pointer in R0, with C and V cleared and N and Z
                // taken from the pointer.
                var tmp_lhs = ctx.R4;
                var tmp_rhs = 0x0u;
                var tmp_res = unchecked(tmp_lhs + tmp_rhs);
                ctx.N = (int)tmp_res < 0;
                ctx.Z = tmp_res == 0;
                ctx.C = tmp_res < tmp_lhs;
                ctx.V = (int)(((tmp_lhs ^ tmp_res) & (tmp_rhs ^ tmp_res)) & 0x8000_0000u) != 0;
                ctx.R0 = tmp_res;
            }
            var tmp_addr_1 = ctx.R13;
            var tmp_a_1 = tmp_addr_1;
            // Restores R4 and takes the pushed LR as the return target, undoing the 8-byte push.
            ctx.R4 = Memory.Read32(tmp_a_1);
            var tmp_r15 = Memory.Read32(tmp_a_1 + 0x4);
            Scheduler.Cycles -= SequentialSaving(tmp_addr_1, 2, false);
            ctx.R13 = unchecked(tmp_addr_1 + 0x8);
            var loc_22829ce = tmp_r15;
            Scheduler.Cycles += JumpCycles(loc_22829ce, (loc_22829ce & 1u) != 0);
            if ((loc_22829ce & ~1u) != local_ret) {
                // Targets inside the body continue at their labels instead of leaving the routine.
                switch (loc_22829ce & ~1u) {
                    case 0x0228_29b4: goto loc_022829b4;
                    case 0x0228_29c2: goto loc_022829c2;
                }
                // Remaining targets from 0x02282986 to 0x022829DB are errors; anything else is
                // treated as a foreign jump.
                if ((loc_22829ce & ~1u) - 0x0228_2986 < 86) {
                    throw Recomp.JumpError("OV2_FUN_02282984", 0x0228_29ce, loc_22829ce);
                }
                var local_ret_1 = ctx.R14;
                Recomp.IndirectJump((ctx), loc_22829ce);
                Recomp.TailJump((ctx), local_ret_1, local_ret);
            }
            // T is taken from the popped value, not from the live R14.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((loc_22829ce) & 1u) << 5), 0xff);
            return;
        }

        /// <summary>
        /// Pushes R0-R3 in ascending order below SP, so R0 sits at the new SP and R3 at SP+0xc. SP
        /// is lowered by 16, and control goes on to OV2_FUN_022829DE, which has to undo the push
        /// and return itself; nothing here does either.
        /// </summary>
        public static void OV2_FUN_022829DC(RecompContext ctx) {
            Recomp.NoteEntry(0x0228_29dc);
            Scheduler.Cycles += FetchCycles(0x0228_29c0, 1);
            Recomp.NoteBlock((ctx), 0x0228_29dc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents((ctx), 0x0228_29dc);
            }
            var tmp_a = ctx.R13;
            var tmp_addr = unchecked(tmp_a - 0x10);
            var tmp = ctx.R0;
            Memory.Write32(tmp_addr, tmp);
            tmp = ctx.R1;
            Memory.Write32(tmp_addr + 0x4, tmp);
            tmp = ctx.R2;
            Memory.Write32(tmp_addr + 0x8, tmp);
            tmp = ctx.R3;
            Memory.Write32(tmp_addr + 0xc, tmp);
            Scheduler.Cycles -= SequentialSaving(tmp_addr, 4, true);
            ctx.R13 = unchecked(tmp_a - 0x10);
            Funcs.OV2_FUN_022829DE(ctx);
            return;
        }
    }
}
