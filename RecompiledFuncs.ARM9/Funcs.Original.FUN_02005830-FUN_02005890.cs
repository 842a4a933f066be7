/*
 * Two ARM9 Thumb routines run here on a shared RecompContext. Each saves registers on the guest
 * stack at R13 and runs straight-line blocks that set N, Z, C and V the way the instructions
 * would. Each calls other routines with R14 set to a Thumb return address, then pops the saved
 * registers to return. FUN_02005830 keeps its argument in R5, checks FUN_02005B5C, FUN_02005B2C
 * and FUN_02005AA8, and may loop on FUN_02005790 before returning a value in R0. FUN_02005890
 * links the word address passed in R0 onto a pointer pair at 0x02113E34, between calls to
 * FUN_02004984 and FUN_02004998.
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
        /// Saves R3, R4, R5 and R14 and keeps the R0 argument in R5. Returns 0 when FUN_02005B5C
        /// returns 0, or when bit 0 of the argument is clear after FUN_02005B2C returned 0. Every
        /// other exit returns a nonzero FUN_02005B2C result. On those paths R4 is chosen by the
        /// sign of FUN_02005AA8's result, and one or two loops call FUN_02005790 with R0 = R4.
        /// </summary>
        public static void FUN_02005830(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005830);
            // This is the caller's return address with the Thumb bit cleared. Each exit compares
            // the popped address with it to tell a normal return from a redirected one.
            var R14_paclr = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, the first address that TakePendingResume accepts picks the
            // label to re-enter at, which skips the prologue. The list has an entry for each label
            // in this method.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005838)) goto L_02005838;
                if (Recomp.TakePendingResume(0x02005840)) goto L_02005840;
                if (Recomp.TakePendingResume(0x02005844)) goto L_02005844;
                if (Recomp.TakePendingResume(0x02005854)) goto L_02005854;
                if (Recomp.TakePendingResume(0x02005858)) goto L_02005858;
                if (Recomp.TakePendingResume(0x0200585E)) goto L_0200585E;
                if (Recomp.TakePendingResume(0x02005864)) goto L_02005864;
                if (Recomp.TakePendingResume(0x0200586C)) goto L_0200586C;
                if (Recomp.TakePendingResume(0x02005872)) goto L_02005872;
                if (Recomp.TakePendingResume(0x02005878)) goto L_02005878;
                if (Recomp.TakePendingResume(0x0200587C)) goto L_0200587C;
                if (Recomp.TakePendingResume(0x0200587E)) goto L_0200587E;
                if (Recomp.TakePendingResume(0x02005884)) goto L_02005884;
                if (Recomp.TakePendingResume(0x02005888)) goto L_02005888;
                if (Recomp.TakePendingResume(0x0200588C)) goto L_0200588C;
            }
            // The block's cycle cost is charged before its work. HandleEvents runs only when
            // Scheduler.Cycles has reached NextEvent, and this check is made here and at the two
            // loop heads 0x0200585E and 0x0200587E.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005820, 4, true);
            Recomp.NoteBlock(ctx, 0x02005830);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02005830);
            // Pushes four words below R13 in register order: R3 at R13-16 and R14 at R13-4. Every
            // exit pops the same four offsets, so all four epilogues must change along with this
            // layout.
            var R13_orig = ctx.R13;
            var tmp130 = R13_orig - 16;
            Memory.Write32(tmp130, ctx.R3);
            Memory.Write32(tmp130 + 4, ctx.R4);
            Memory.Write32(tmp130 + 8, ctx.R5);
            Memory.Write32(tmp130 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp130, 4, true);
            ctx.R13 = R13_orig - 16;
            // From here on R13_orig is only a scratch operand and no longer holds the stack
            // pointer; ctx.R13 holds the live value.
            R13_orig = ctx.R0;
            // Adding zero copies R0 into R5 with flags: N and Z follow the value, while C and V
            // always come out false. For R0 = 0x80000000 the result is N = true, Z = false, C =
            // false and V = false.
            var R1_tst = 0u;
            var R5 = R13_orig + R1_tst;
            ctx.N = (Int32)R5 < 0;
            ctx.Z = R5 == 0;
            ctx.C = R5 < R13_orig;
            ctx.V = (((R13_orig ^ R5) & (R1_tst ^ R5)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R5 = R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B5C, true);
            // The return address 0x02005838 has bit 0 set to mark Thumb state; PushActiveCall
            // records the same address with the bit clear.
            ctx.R14 = 0x02005839;
            Recomp.PushActiveCall(0x02005838);
            Funcs.FUN_02005B5C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this method cannot resume at the return point, it
            // returns at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005838))
                return;
        L_02005838:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005820, 2, true);
            // A compare with zero always sets C and clears V, so only Z decides the branch: a
            // nonzero FUN_02005B5C result goes on to 0x02005840, and zero returns 0.
            R13_orig = ctx.R0;
            var R2 = 0u;
            var tmp311 = R13_orig - R2;
            ctx.N = (Int32)tmp311 < 0;
            ctx.Z = tmp311 == 0;
            ctx.C = R13_orig >= R2;
            ctx.V = (((R13_orig ^ R2) & (R13_orig ^ tmp311)) & unchecked((uint)Int32.MinValue)) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005840, true);
                goto L_02005840;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005820, 2, true);
            var R0 = 0u;
            ctx.N = (Int32)R0 < 0;
            ctx.Z = R0 == 0;
            ctx.R0 = R0;
            // This epilogue restores R3, R4 and R5 from the frame, reads the saved return address
            // into a local and frees 16 bytes of stack.
            var R13_idt = ctx.R13;
            var tmp411 = R13_idt;
            ctx.R3 = Memory.Read32(tmp411);
            ctx.R4 = Memory.Read32(tmp411 + 4);
            ctx.R5 = Memory.Read32(tmp411 + 8);
            var R14_ldm = Memory.Read32(tmp411 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp411, 4, false);
            ctx.R13 = R13_idt + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_ldm, (R14_ldm & 1) != 0);
            // A popped address equal to the entry R14 is a normal return. Any other address is
            // dispatched: a label of this method jumps there, an address inside the body that is
            // not a label throws JumpError, and an address outside goes through IndirectJump and
            // then TailJump with the entry R14.
            if ((R14_ldm & 0xFFFFFFFE) != R14_paclr)
            {
                switch (R14_ldm & 0xFFFFFFFE)
                {
                    case 0x02005840:
                        goto L_02005840;
                    case 0x02005854:
                        goto L_02005854;
                    case 0x0200585E:
                        goto L_0200585E;
                    case 0x02005872:
                        goto L_02005872;
                    case 0x02005878:
                        goto L_02005878;
                    case 0x0200587E:
                        goto L_0200587E;
                    case 0x0200588C:
                        goto L_0200588C;
                }
                // The range 0x02005832 to 0x0200588D covers this method's code after its first
                // instruction. For example, a popped 0x02005851 masks to 0x02005850, which is in
                // range but not a label, so it throws.
                if ((R14_ldm & 0xFFFFFFFE) is >= 0x02005832 and < 0x0200588E)
                    throw Recomp.JumpError("FUN_02005830", 0x0200583E, R14_ldm);
                // R14 is read again after the pop and handed to TailJump together with the entry
                // R14.
                var R14_tmp20 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_ldm);
                Recomp.TailJump(ctx, R14_tmp20, R14_paclr);
            }
            // On a plain return only CPSR bit 5, the Thumb state, is rewritten. It is taken from
            // bit 0 of the popped return address, and the other bits keep their values.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14_ldm & 1u) << 5), 0xFF);
            return;
        L_02005840:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 2, true);
            // FUN_02005B2C is called with R0 still holding the nonzero FUN_02005B5C result, since
            // nothing in between writes R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B2C, true);
            ctx.R14 = 0x02005845;
            Recomp.PushActiveCall(0x02005844);
            Funcs.FUN_02005B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005844))
                return;
        L_02005844:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 2, true);
            R13_orig = ctx.R0;
            var R2_cmp0 = 0u;
            var tmp831 = R13_orig - R2_cmp0;
            ctx.N = (Int32)tmp831 < 0;
            ctx.Z = tmp831 == 0;
            ctx.C = R13_orig >= R2_cmp0;
            ctx.V = (((R13_orig ^ R2_cmp0) & (R13_orig ^ tmp831)) & unchecked((uint)Int32.MinValue)) != 0;
            // A nonzero FUN_02005B2C result jumps to the final epilogue at 0x0200588C, which
            // returns that value in R0 unchanged.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200588C, true);
                goto L_0200588C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 4, true);
            // R4 = 1 is used twice. It is the mask that tests bit 0 of the argument saved in R5,
            // and, when FUN_02005AA8 later returns zero or a negative value, it is the R0 passed
            // to FUN_020058B8.
            ctx.R4 = 1; // MOV R4, #1
            R13_orig = ctx.R5;
            var R1_add0 = 0u;
            var tmp941 = R13_orig + R1_add0;
            ctx.C = tmp941 < R13_orig;
            ctx.V = (((R13_orig ^ tmp941) & (R1_add0 ^ tmp941)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R0 = tmp941;
            // This tests bit 0 of the argument. R0 = 7 gives 7 & 1 = 1 and continues to
            // 0x02005854; R0 = 6 gives 0 and the method returns 0.
            R13_orig = ctx.R0 & ctx.R4;
            ctx.N = (Int32)R13_orig < 0;
            ctx.Z = R13_orig == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005854, true);
                goto L_02005854;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005840, 2, true);
            var R0_mov = 0u;
            ctx.N = (Int32)R0_mov < 0;
            ctx.Z = R0_mov == 0;
            ctx.R0 = R0_mov;
            // Returns 0 through the same epilogue and dispatch as the first exit; JumpError here
            // reports 0x02005852.
            var R13_idt4 = ctx.R13;
            var tmp1051 = R13_idt4;
            ctx.R3 = Memory.Read32(tmp1051);
            ctx.R4 = Memory.Read32(tmp1051 + 4);
            ctx.R5 = Memory.Read32(tmp1051 + 8);
            R14_ldm = Memory.Read32(tmp1051 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1051, 4, false);
            ctx.R13 = R13_idt4 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_ldm, (R14_ldm & 1) != 0);
            if ((R14_ldm & 0xFFFFFFFE) != R14_paclr)
            {
                switch (R14_ldm & 0xFFFFFFFE)
                {
                    case 0x02005840:
                        goto L_02005840;
                    case 0x02005854:
                        goto L_02005854;
                    case 0x0200585E:
                        goto L_0200585E;
                    case 0x02005872:
                        goto L_02005872;
                    case 0x02005878:
                        goto L_02005878;
                    case 0x0200587E:
                        goto L_0200587E;
                    case 0x0200588C:
                        goto L_0200588C;
                }
                if ((R14_ldm & 0xFFFFFFFE) is >= 0x02005832 and < 0x0200588E)
                    throw Recomp.JumpError("FUN_02005830", 0x02005852, R14_ldm);
                var R14_tmp20 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_ldm);
                Recomp.TailJump(ctx, R14_tmp20, R14_paclr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14_ldm & 1u) << 5), 0xFF);
            return;
        L_02005854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005AA8, true);
            ctx.R14 = 0x02005859;
            Recomp.PushActiveCall(0x02005858);
            Funcs.FUN_02005AA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005858))
                return;
        L_02005858:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 2, true);
            // This compare leaves C as it was. The branch tests Z or N != V, and V is always false
            // against zero, so it is taken when the result is zero or negative as a signed value.
            // For example, 0xFFFFFFFF goes to 0x02005872 with R4 still 1, while 5 falls through
            // and sets R4 = 0.
            R13_orig = ctx.R0;
            var R2_cmp = 0u;
            var tmp1391 = R13_orig - R2_cmp;
            ctx.N = (Int32)tmp1391 < 0;
            ctx.Z = tmp1391 == 0;
            ctx.V = (((R13_orig ^ R2_cmp) & (R13_orig ^ tmp1391)) & unchecked((uint)Int32.MinValue)) != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005872, true);
                goto L_02005872;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 1, true);
            ctx.R4 = 0; // MOV R4, #0
        // First loop head. R0 = R4 (0 when reached from above) is passed to FUN_02005790, and the
        // call repeats while FUN_02005790 returns nonzero. Each pass runs the event check again
        // and reloads R0 from R4.
        L_0200585E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005840, 1, true) + CPUTiming.FetchCycles(0x02005860, 2, true);
            Recomp.NoteBlock(ctx, 0x0200585E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200585E);
            R13_orig = ctx.R4;
            var R2_mov = 0u;
            var tmp1491 = R13_orig + R2_mov;
            ctx.N = (Int32)tmp1491 < 0;
            ctx.Z = tmp1491 == 0;
            ctx.C = tmp1491 < R13_orig;
            ctx.V = (((R13_orig ^ tmp1491) & (R2_mov ^ tmp1491)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R0 = tmp1491;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
            ctx.R14 = 0x02005865;
            Recomp.PushActiveCall(0x02005864);
            Funcs.FUN_02005790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005864))
                return;
        L_02005864:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 2, true);
            R13_orig = ctx.R0;
            var R1_cmp0 = 0u;
            var tmp1531 = R13_orig - R1_cmp0;
            ctx.N = (Int32)tmp1531 < 0;
            ctx.Z = tmp1531 == 0;
            ctx.C = R13_orig >= R1_cmp0;
            ctx.V = (((R13_orig ^ R1_cmp0) & (R13_orig ^ tmp1531)) & unchecked((uint)Int32.MinValue)) != 0;
            // A nonzero FUN_02005790 result loops back to 0x0200585E; zero ends the loop.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200585E, true);
                goto L_0200585E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 2, true);
            // After the first loop, FUN_02005B2C decides what follows: zero continues to
            // 0x02005878, and nonzero returns that value.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B2C, true);
            ctx.R14 = 0x0200586D;
            Recomp.PushActiveCall(0x0200586C);
            Funcs.FUN_02005B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200586C))
                return;
        L_0200586C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 2, true);
            R13_orig = ctx.R0;
            var R1_cmp = 0u;
            var tmp1651 = R13_orig - R1_cmp;
            ctx.N = (Int32)tmp1651 < 0;
            ctx.Z = tmp1651 == 0;
            ctx.C = R13_orig >= R1_cmp;
            ctx.V = (((R13_orig ^ R1_cmp) & (R13_orig ^ tmp1651)) & unchecked((uint)Int32.MinValue)) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02005878, true);
                goto L_02005878;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005860, 1, true);
            // Returns the nonzero FUN_02005B2C result through the same epilogue and dispatch as
            // the other exits; JumpError here reports 0x02005870.
            var R13_idt5 = ctx.R13;
            var tmp1721 = R13_idt5;
            ctx.R3 = Memory.Read32(tmp1721);
            ctx.R4 = Memory.Read32(tmp1721 + 4);
            ctx.R5 = Memory.Read32(tmp1721 + 8);
            R14_ldm = Memory.Read32(tmp1721 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp1721, 4, false);
            ctx.R13 = R13_idt5 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_ldm, (R14_ldm & 1) != 0);
            if ((R14_ldm & 0xFFFFFFFE) != R14_paclr)
            {
                switch (R14_ldm & 0xFFFFFFFE)
                {
                    case 0x02005840:
                        goto L_02005840;
                    case 0x02005854:
                        goto L_02005854;
                    case 0x0200585E:
                        goto L_0200585E;
                    case 0x02005872:
                        goto L_02005872;
                    case 0x02005878:
                        goto L_02005878;
                    case 0x0200587E:
                        goto L_0200587E;
                    case 0x0200588C:
                        goto L_0200588C;
                }
                if ((R14_ldm & 0xFFFFFFFE) is >= 0x02005832 and < 0x0200588E)
                    throw Recomp.JumpError("FUN_02005830", 0x02005870, R14_ldm);
                var R14_tmp20 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_ldm);
                Recomp.TailJump(ctx, R14_tmp20, R14_paclr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14_ldm & 1u) << 5), 0xFF);
            return;
        L_02005872:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 3, true);
            // R0 = R4 is passed to FUN_020058B8. On the path from 0x02005858, R4 is still the 1
            // set at 0x02005848.
            R13_orig = ctx.R4;
            var R1_add = 0u;
            var tmp1811 = R13_orig + R1_add;
            ctx.N = (Int32)tmp1811 < 0;
            ctx.Z = tmp1811 == 0;
            ctx.C = tmp1811 < R13_orig;
            ctx.V = (((R13_orig ^ tmp1811) & (R1_add ^ tmp1811)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R0 = tmp1811;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020058B8, true);
            ctx.R14 = 0x02005879;
            Recomp.PushActiveCall(0x02005878);
            Funcs.FUN_020058B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005878))
                return;
        L_02005878:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 2, true);
            // Both paths meet here. FUN_02005B14 is called with whatever R0 the previous call
            // left.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B14, true);
            ctx.R14 = 0x0200587D;
            Recomp.PushActiveCall(0x0200587C);
            Funcs.FUN_02005B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200587C))
                return;
        L_0200587C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 1, true);
            ctx.R4 = 1; // MOV R4, #1
        // Second loop head. Each pass calls FUN_02005790 with R0 = R4 and then FUN_02005B2C, and
        // repeats while FUN_02005B2C returns 0. There is no pass limit, so the loop ends only on a
        // nonzero result or an unwind.
        L_0200587E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005860, 1, true) + CPUTiming.FetchCycles(0x02005880, 2, true);
            Recomp.NoteBlock(ctx, 0x0200587E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0200587E);
            R13_orig = ctx.R4;
            var R2_add = 0u;
            var tmp2211 = R13_orig + R2_add;
            ctx.N = (Int32)tmp2211 < 0;
            ctx.Z = tmp2211 == 0;
            ctx.C = tmp2211 < R13_orig;
            ctx.V = (((R13_orig ^ tmp2211) & (R2_add ^ tmp2211)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R0 = tmp2211;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005790, true);
            ctx.R14 = 0x02005885;
            Recomp.PushActiveCall(0x02005884);
            Funcs.FUN_02005790(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005884))
                return;
        L_02005884:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005880, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02005B2C, true);
            ctx.R14 = 0x02005889;
            Recomp.PushActiveCall(0x02005888);
            Funcs.FUN_02005B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005888))
                return;
        L_02005888:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005880, 2, true);
            R13_orig = ctx.R0;
            var R1_cmp2 = 0u;
            var tmp2341 = R13_orig - R1_cmp2;
            ctx.N = (Int32)tmp2341 < 0;
            ctx.Z = tmp2341 == 0;
            ctx.C = R13_orig >= R1_cmp2;
            ctx.V = (((R13_orig ^ R1_cmp2) & (R13_orig ^ tmp2341)) & unchecked((uint)Int32.MinValue)) != 0;
            // A zero FUN_02005B2C result goes back to 0x0200587E; a nonzero one falls through into
            // the final epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200587E, true);
                goto L_0200587E;
            }
        // Final epilogue. It is reached by falling through when the second loop ends and by the
        // jump from 0x02005844; in both cases R0 keeps FUN_02005B2C's nonzero result.
        L_0200588C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02005880, 1, true);
            var R13_idt7 = ctx.R13;
            var tmp2091 = R13_idt7;
            ctx.R3 = Memory.Read32(tmp2091);
            ctx.R4 = Memory.Read32(tmp2091 + 4);
            ctx.R5 = Memory.Read32(tmp2091 + 8);
            R14_ldm = Memory.Read32(tmp2091 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp2091, 4, false);
            ctx.R13 = R13_idt7 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_ldm, (R14_ldm & 1) != 0);
            if ((R14_ldm & 0xFFFFFFFE) != R14_paclr)
            {
                switch (R14_ldm & 0xFFFFFFFE)
                {
                    case 0x02005840:
                        goto L_02005840;
                    case 0x02005854:
                        goto L_02005854;
                    case 0x0200585E:
                        goto L_0200585E;
                    case 0x02005872:
                        goto L_02005872;
                    case 0x02005878:
                        goto L_02005878;
                    case 0x0200587E:
                        goto L_0200587E;
                    case 0x0200588C:
                        goto L_0200588C;
                }
                if ((R14_ldm & 0xFFFFFFFE) is >= 0x02005832 and < 0x0200588E)
                    throw Recomp.JumpError("FUN_02005830", 0x0200588C, R14_ldm);
                var R14_tmp20 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_ldm);
                Recomp.TailJump(ctx, R14_tmp20, R14_paclr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14_ldm & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Saves R4 and R14 and keeps the R0 argument in R4. Between calls to FUN_02004984 and
        /// FUN_02004998 it stores R4 into the words at 0x02113E34 + 8 or into the node at + 12,
        /// then into + 12 itself. The R0 returned by FUN_02004984 reaches FUN_02004998 unchanged,
        /// because the middle block writes only R1, R2 and memory.
        /// </summary>
        public static void FUN_02005890(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02005890);
            var R14_paclr = ctx.R14 & 0xFFFFFFFE;
            // The resume list has an entry for each of the four labels in this method.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02005898)) goto L_02005898;
                if (Recomp.TakePendingResume(0x020058A4)) goto L_020058A4;
                if (Recomp.TakePendingResume(0x020058A6)) goto L_020058A6;
                if (Recomp.TakePendingResume(0x020058B0)) goto L_020058B0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005880, 4, true);
            Recomp.NoteBlock(ctx, 0x02005890);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02005890);
            // Pushes R4 at R13-8 and R14 at R13-4; the single epilogue at 0x020058B0 pops both.
            var R13_orig = ctx.R13;
            var tmp130 = R13_orig - 8;
            Memory.Write32(tmp130, ctx.R4);
            Memory.Write32(tmp130 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp130, 2, true);
            ctx.R13 = R13_orig - 8;
            R13_orig = ctx.R0;
            var R1_tst = 0u;
            var R4 = R13_orig + R1_tst;
            ctx.N = (Int32)R4 < 0;
            ctx.Z = R4 == 0;
            ctx.C = R4 < R13_orig;
            ctx.V = (((R13_orig ^ R4) & (R1_tst ^ R4)) & unchecked((uint)Int32.MinValue)) != 0;
            ctx.R4 = R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x02005899;
            Recomp.PushActiveCall(0x02005898);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02005898))
                return;
        L_02005898:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02005880, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020058B4);
            // The literal read from 0x020058B4 is the base whose words at +8 and +12 are updated
            // below.
            ctx.R1 = 0x02113E34; // LDR R1, [0x020058B4] ; =0x02113E34
            ctx.R2 = Loads.Word(ctx.R1 + 12);
            R13_orig = ctx.R2;
            var R0_cmp = 0u;
            var tmp271 = R13_orig - R0_cmp;
            ctx.Z = tmp271 == 0;
            ctx.C = R13_orig >= R0_cmp;
            ctx.V = (((R13_orig ^ R0_cmp) & (R13_orig ^ tmp271)) & unchecked((uint)Int32.MinValue)) != 0;
            // R2 is the word at base + 12. When it is 0, R4 is stored at base + 8; otherwise R4 is
            // stored at offset 0 of the address R2 holds.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020058A4, true);
                goto L_020058A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058A0, 2, true);
            Memory.Write32(ctx.R1 + 8, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020058A6, true);
            goto L_020058A6;
        L_020058A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058A0, 1, true);
            Memory.Write32(ctx.R2, ctx.R4);
        L_020058A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020058A0, 5, true);
            // Either way, base + 12 then takes R4 and the word at offset 0 of R4 is cleared.
            // Example: with base + 12 = 0 and R4 = 0x02200000, base + 8 and base + 12 both become
            // 0x02200000 and [0x02200000] becomes 0. A next call with R4 = 0x02200040 writes it to
            // [0x02200000] and base + 12, then clears [0x02200040].
            Memory.Write32(ctx.R1 + 12, ctx.R4);
            var R1_mov = 0u;
            ctx.N = (Int32)R1_mov < 0;
            ctx.Z = R1_mov == 0;
            ctx.R1 = R1_mov;
            Memory.Write32(ctx.R4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            ctx.R14 = 0x020058b1;
            Recomp.PushActiveCall(0x020058B0);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020058B0))
                return;
        L_020058B0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020058A0, 1, true);
            // Pops R4 and the return address. The dispatch knows only the labels 0x020058A4 and
            // 0x020058A6, and any other address from 0x02005892 to 0x020058B7 throws JumpError.
            var R13_idt = ctx.R13;
            var tmp411 = R13_idt;
            ctx.R4 = Memory.Read32(tmp411);
            var R14_pop = Memory.Read32(tmp411 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp411, 2, false);
            ctx.R13 = R13_idt + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(R14_pop, (R14_pop & 1) != 0);
            if ((R14_pop & 0xFFFFFFFE) != R14_paclr)
            {
                switch (R14_pop & 0xFFFFFFFE)
                {
                    case 0x020058A4:
                        goto L_020058A4;
                    case 0x020058A6:
                        goto L_020058A6;
                }
                if ((R14_pop & 0xFFFFFFFE) is >= 0x02005892 and < 0x020058B8)
                    throw Recomp.JumpError("FUN_02005890", 0x020058B0, R14_pop);
                var R14_tmp20 = ctx.R14;
                Recomp.IndirectJump(ctx, R14_pop);
                Recomp.TailJump(ctx, R14_tmp20, R14_paclr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((R14_pop & 1u) << 5), 0xFF);
        }
    }
}
