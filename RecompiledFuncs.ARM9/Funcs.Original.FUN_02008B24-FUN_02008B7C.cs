/*
 * Three routines run guest ARM9 Thumb code against the RecompContext registers, flags and emulated
 * memory. They charge each instruction fetch, stack transfer and branch to the shared Cycles
 * counter, and call Recomp.HandleEvents whenever Cycles reaches NextEvent. FUN_02008B24 passes a
 * stack slot to FUN_02008B08; when that returns zero, it writes 0xC and then 2 to the word at
 * 0x020F9ED8 around a call to FUN_0200877C and returns the slot's contents. FUN_02008B50 loops
 * over FUN_02008B24 and other routines and has no return path. FUN_02008B7C calls FUN_02008FDC,
 * then FUN_02008A1C with its argument's low halfword.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ======== CODE ========

        public static void FUN_02008B24(RecompContext ctx)
        {
            // The base-plus-offset constants all name guest addresses: 0x2008B04 + 0x20 is this
            // routine's own entry, 0x02008B24.
            Recomp.NoteEntry(0x2008B04 + 0x20);
            // Keeps the caller's return address with the Thumb bit cleared, so the epilogue can
            // tell an ordinary return from any other popped target.
            uint _lr_fixedBits = ctx.R14 & 0xFFFFFFFE;
            // A pending resume skips the prologue and jumps to the label just after the matching
            // call site, because the stack frame was already built before the unwind left this
            // method.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2008B04 + 0x2C))
                {
                    goto __ret_0x2008B04_44;
                }
                if (Recomp.TakePendingResume(0x2008B04 + 0x3A))
                {
                    goto __ret_0x2008B04_58;
                }
                if (Recomp.TakePendingResume(0x2008B04 + 0x40))
                {
                    goto __ret_0x2008B04_64;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x2008B04 + 0x1C, 6, true);

            // Must run before the pushes so that any events due are handled at the block boundary,
            // with registers still in their entry state.
            Recomp.NoteBlock(ctx, 0x2008B04 + 0x20);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2008B04 + 0x20);

            // Emulates PUSH {r3, r4, lr}: three words are written below the old stack pointer,
            // lowest address first, and SequentialSaving then credits back the cost of the burst
            // transfer.
            uint oldSP_0x2008B24 = ctx.R13;
            uint newSP_0x2008B24 = oldSP_0x2008B24 - 12;
            Write32(newSP_0x2008B24, ctx.R3);
            Write32(newSP_0x2008B24 + 4, ctx.R4);
            Write32(newSP_0x2008B24 + 8, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(newSP_0x2008B24, 3, true);
            ctx.R13 = oldSP_0x2008B24 - 12;
            // A further 4 bytes are reserved below the saved registers, giving a 16-byte frame in
            // total; its lowest word is the slot handed to the callee.
            ctx.R13 = ctx.R13 - 4;
            Cycles += CPUTiming.ReadWordCycles(0x2008B04 + 0x44);
            ctx.R0 = 0x020087D1;
            // R1 carries the address of the reserved slot, and R0 carries the constant loaded from
            // the literal at 0x2008B48.
            ctx.R1 = ctx.R13;
            Cycles += CPUTiming.JumpCycles(0x2008B04 + 0x4, true);
            // The return address is the instruction after the call, with bit 0 set to mark Thumb
            // state.
            ctx.R14 = 0x2008B04 + 0x2D;
            Recomp.PushActiveCall(0x2008B04 + 0x2C);
            Funcs.FUN_02008B08(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless the resume target is this call
            // site, in which case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B04 + 0x2C))
                return;
            __ret_0x2008B04_44:
            Cycles += CPUTiming.FetchCycles(0x2008B04 + 0x1C, 2, true);

            // CMP R0, #0: subtracting zero leaves C always set and V always clear, so only Z
            // decides the branch.
            var t651 = ctx.R0;
            var t654 = 0u;
            var t663 = t651 - t654;
            ctx.N = unchecked((int)t663 < 0);
            ctx.Z = t663 == 0;
            ctx.C = t651 >= t654;
            ctx.V = unchecked((int)((uint)(t651 ^ t654) & (uint)(t651 ^ t663)) < 0);
            // A nonzero result from FUN_02008B08 is returned unchanged; for example R0 = 5 skips
            // straight to the epilogue.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2008B04 + 0x40, true);
                goto __ret_0x2008B04_64;
            }
            Cycles += CPUTiming.FetchCycles(0x2008B04 + 0x1C, 5, true);
            Cycles += CPUTiming.ReadWordCycles(0x2008B04 + 0x48);
            ctx.R4 = 0x020F9ED8;
            var t706 = 0xCu;
            ctx.N = unchecked((int)t706 < 0);
            ctx.Z = t706 == 0;
            ctx.R0 = t706;
            // 0xC is stored to the word at 0x020F9ED8 before FUN_0200877C is called, and 2 is
            // stored there after it returns. R4 holds that address because the callee must leave
            // it intact for the second store.
            Write32(ctx.R4, ctx.R0);
            Cycles += CPUTiming.JumpCycles(0x0200877C, true);
            ctx.R14 = 0x2008B04 + 0x3B;
            Recomp.PushActiveCall(0x2008B04 + 0x3A);
            Funcs.FUN_0200877C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B04 + 0x3A))
                return;
            __ret_0x2008B04_58:
            Cycles += CPUTiming.FetchCycles(0x2008B04 + 0x1C, 1, true) + CPUTiming.FetchCycles(0x2008B04 + 0x3C, 2, true);
            var t716 = 2u;
            ctx.N = unchecked((int)t716 < 0);
            ctx.Z = t716 == 0;
            ctx.R0 = t716;
            Write32(ctx.R4, ctx.R0);
            // The routine's result is the word left in the reserved stack slot whose address was
            // passed to FUN_02008B08.
            ctx.R0 = Word(ctx.R13);
            __ret_0x2008B04_64:
            uint target_0x2008B24;
            // The epilogue loops only when the popped target is this epilogue's own address; every
            // other target either leaves the loop or jumps elsewhere.
            while (true)
            {
            Cycles += 1 + CPUTiming.FetchCycles(0x2008B04 + 0x3C, 2, true);
            // This releases the 4-byte slot first, then emulates POP {r3, r4, pc}, so the restored
            // R3 and R4 come from the same frame the prologue wrote.
            ctx.R13 = ctx.R13 + 4;
            var tmp1048_oldSP = ctx.R13;
            var tmp1048 = tmp1048_oldSP;
            ctx.R3 = Read32(tmp1048);
            ctx.R4 = Read32(tmp1048 + 4);
            target_0x2008B24 = Read32(tmp1048 + 8);
            Cycles -= CPUTiming.SequentialSaving(tmp1048, 3, false);
            ctx.R13 = tmp1048_oldSP + 12;
            Cycles += CPUTiming.JumpCycles(target_0x2008B24, (target_0x2008B24 & 1) != 0);
            // A target that differs from the saved return address is handled here rather than by
            // simply returning to the caller.
            if ((target_0x2008B24 & ~1u) != _lr_fixedBits)
            {
                if ((target_0x2008B24 & ~1u) == 0x2008B04 + 0x40) continue;
                // A target inside this routine's own range, 0x2008B26 up to 0x2008B50, that is not
                // the epilogue has no label to land on, so it raises a jump error.
                if ((target_0x2008B24 & ~1u) - (0x2008B04 + 0x22) < 0x2A) throw Recomp.JumpError("FUN_02008B24", 0x2008B04 + 0x42, target_0x2008B24);
                uint t_lr = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then completes the exit
                // using the current R14 and the return address saved on entry.
                Recomp.IndirectJump(ctx, target_0x2008B24);
                Recomp.TailJump(ctx, t_lr, _lr_fixedBits);
            }
                break;
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x2008B24 & 1) << 5), 0xFF);
        }

        /// <summary>
        /// Pushes R4 and LR and never pops them. Once FUN_02008B24 returns zero, the method ends in
        /// a loop that repeatedly calls FUN_02004CA4, so it leaves only through unwinding. While
        /// that result stays nonzero, it instead calls FUN_02004A00 with R0 = 0x51D23 and then
        /// FUN_02008B24 again.
        /// </summary>
        public static void FUN_02008B50(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2008B30 + 0x20);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2008B30 + 0x26))
                {
                    goto __ret_0x2008B30_38;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x2C))
                {
                    goto __ret_0x2008B30_44;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x32))
                {
                    goto __ret_0x2008B30_50;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x36))
                {
                    goto __ret_0x2008B30_54;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x3A))
                {
                    goto __ret_0x2008B30_58;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x3E))
                {
                    goto __ret_0x2008B30_62;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x42))
                {
                    goto __ret_0x2008B30_66;
                }
                if (Recomp.TakePendingResume(0x2008B30 + 0x46))
                {
                    goto __ret_0x2008B30_70;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x10, 3, true);

            Recomp.NoteBlock(ctx, 0x2008B30 + 0x20);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2008B30 + 0x20);

            // Emulates PUSH {r4, lr}; because no matching pop exists, the 8-byte frame stays on
            // the emulated stack.
            uint oldSP_0x2008B50 = ctx.R13;
            uint newSP_0x2008B50 = oldSP_0x2008B50 - 8;
            Write32(newSP_0x2008B50, ctx.R4);
            Write32(newSP_0x2008B50 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(newSP_0x2008B50, 2, true);
            ctx.R13 = oldSP_0x2008B50 - 8;
            Cycles += CPUTiming.JumpCycles(0x02008B24, true);
            ctx.R14 = 0x2008B30 + 0x27;
            Recomp.PushActiveCall(0x2008B30 + 0x26);
            Funcs.FUN_02008B24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x26))
                return;
            __ret_0x2008B30_38:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x10, 2, true);

            var t664 = ctx.R0;
            var t667 = 0u;
            var t676 = t664 - t667;
            ctx.N = unchecked((int)t676 < 0);
            ctx.Z = t676 == 0;
            ctx.C = t664 >= t667;
            ctx.V = unchecked((int)((uint)(t664 ^ t667) & (uint)(t664 ^ t676)) < 0);
            // A zero first result skips the FUN_02004A00 polling loop entirely and goes straight
            // to the FUN_02004984 sequence.
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2008B30 + 0x3A, true);
                goto __ret_0x2008B30_58;
            }
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x10, 1, true);
            Cycles += CPUTiming.ReadWordCycles(0x2008B30 + 0x48);
            // The constant is kept in R4 so that every pass of the loop below can reload it into
            // R0 after the callees return.
            ctx.R4 = 0x51D23;
            __ret_0x2008B30_44:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x10, 2, true) + CPUTiming.FetchCycles(0x2008B30 + 0x30, 1, true);
            // This is a loop head, so pending events are checked on every pass and not only on
            // entry.
            Recomp.NoteBlock(ctx, 0x2008B30 + 0x2C);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2008B30 + 0x2C);

            // ADDS R0, R4, #0 copies R4 into R0 and sets flags; adding zero never carries or
            // overflows.
            var t718 = ctx.R4;
            var t720 = 0u;
            var t728 = t718 + t720;
            ctx.C = unchecked(t728 < t718);
            ctx.N = unchecked((int)t728 < 0);
            ctx.Z = t728 == 0;
            ctx.V = unchecked((int)(((uint)(t718 ^ t728) & (uint)(t720 ^ t728)) >> 31) != 0);
            ctx.R0 = t728;
            Cycles += CPUTiming.JumpCycles(0x02004A00, true);
            ctx.R14 = 0x2008B30 + 0x33;
            Recomp.PushActiveCall(0x2008B30 + 0x32);
            Funcs.FUN_02004A00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x32))
                return;
            __ret_0x2008B30_50:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 2, true);
            Cycles += CPUTiming.JumpCycles(0x02008B24, true);
            ctx.R14 = 0x2008B30 + 0x37;
            Recomp.PushActiveCall(0x2008B30 + 0x36);
            Funcs.FUN_02008B24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x36))
                return;
            __ret_0x2008B30_54:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 2, true);

            var t683 = ctx.R0;
            var t686 = 0u;
            var t695 = t683 - t686;
            ctx.N = unchecked((int)t695 < 0);
            ctx.Z = t695 == 0;
            ctx.C = t683 >= t686;
            ctx.V = unchecked((int)((uint)(t683 ^ t686) & (uint)(t683 ^ t695)) < 0);
            // The loop repeats while FUN_02008B24 keeps returning nonzero; for example, results 3,
            // 1, 0 give three calls to FUN_02004A00 before falling through.
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2008B30 + 0x2C, true);
                goto __ret_0x2008B30_44;
            }
            __ret_0x2008B30_58:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 2, true);
            // FUN_02004984 is entered in ARM state, and FUN_020050A0 in Thumb state, as the second
            // argument of JumpCycles shows.
            Cycles += CPUTiming.JumpCycles(0x02004984, false);
            ctx.R14 = 0x2008B30 + 0x3F;
            Recomp.PushActiveCall(0x2008B30 + 0x3E);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x3E))
                return;
            __ret_0x2008B30_62:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 2, true);
            Cycles += CPUTiming.JumpCycles(0x020050A0, true);
            ctx.R14 = 0x2008B30 + 0x43;
            Recomp.PushActiveCall(0x2008B30 + 0x42);
            Funcs.FUN_020050A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x42))
                return;
            __ret_0x2008B30_66:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 2, true);
            // Checking events here lets the endless FUN_02004CA4 loop still yield to scheduled
            // events on each iteration.
            Recomp.NoteBlock(ctx, 0x2008B30 + 0x42);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2008B30 + 0x42);
            Cycles += CPUTiming.JumpCycles(0x02004CA4, false);
            ctx.R14 = 0x2008B30 + 0x47;
            Recomp.PushActiveCall(0x2008B30 + 0x46);
            Funcs.FUN_02004CA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B30 + 0x46))
                return;
            __ret_0x2008B30_70:
            Cycles += CPUTiming.FetchCycles(0x2008B30 + 0x30, 1, true);
            // This backward branch closes the loop and has no exit condition.
            Cycles += CPUTiming.JumpCycles(0x2008B30 + 0x42, true);
            goto __ret_0x2008B30_66;
        }

        /// <summary>
        /// Copies R0 into R4 and calls FUN_02008FDC. A zero result returns 0; otherwise it returns
        /// whatever FUN_02008A1C gives for R0 = 0x10, R1 = the argument's low 16 bits and R2 = 0.
        /// The two returns use separate epilogues, each popping R4 and the return address.
        /// </summary>
        public static void FUN_02008B7C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2008B5C + 0x20);
            uint _lr_fixedBits = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2008B5C + 0x28))
                {
                    goto __ret_0x2008B5C_40;
                }
                if (Recomp.TakePendingResume(0x2008B5C + 0x38))
                {
                    goto __ret_0x2008B5C_56;
                }
                if (Recomp.TakePendingResume(0x2008B5C + 0x3A))
                {
                    goto __ret_0x2008B5C_58;
                }
            }
            Cycles += CPUTiming.FetchCycles(0x2008B5C + 0x4, 2, true) + CPUTiming.FetchCycles(0x2008B5C + 0x24, 2, true);

            Recomp.NoteBlock(ctx, 0x2008B5C + 0x20);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 0x2008B5C + 0x20);

            uint oldSP_0x2008B7C = ctx.R13;
            uint newSP_0x2008B7C = oldSP_0x2008B7C - 8;
            Write32(newSP_0x2008B7C, ctx.R4);
            Write32(newSP_0x2008B7C + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(newSP_0x2008B7C, 2, true);
            ctx.R13 = oldSP_0x2008B7C - 8;
            // ADDS R4, R0, #0 keeps the argument in callee-saved R4 across FUN_02008FDC, which may
            // overwrite R0.
            var t662 = ctx.R0;
            var t665 = 0u;
            var t674 = t662 + t665;
            ctx.C = unchecked(t674 < t662);
            ctx.N = unchecked((int)t674 < 0);
            ctx.Z = t674 == 0;
            ctx.V = unchecked((int)(((uint)(t662 ^ t674) & (uint)(t665 ^ t674))) < 0);
            ctx.R4 = t674;
            Cycles += CPUTiming.JumpCycles(0x02008FDC, true);
            ctx.R14 = 0x2008B5C + 0x29;
            Recomp.PushActiveCall(0x2008B5C + 0x28);
            Funcs.FUN_02008FDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B5C + 0x28))
                return;
            __ret_0x2008B5C_40:
            Cycles += CPUTiming.FetchCycles(0x2008B5C + 0x24, 2, true);

            var t676 = ctx.R0;
            var t679 = 0u;
            var t688 = t676 - t679;
            ctx.Z = t688 == 0;
            ctx.C = t676 >= t679;
            ctx.V = unchecked((int)((uint)(t676 ^ t679) & (uint)(t676 ^ t688)) < 0);
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2008B5C + 0x3A, true);
                goto __ret_0x2008B5C_58;
            }
            Cycles += CPUTiming.FetchCycles(0x2008B5C + 0x24, 6, true);

            var t722 = ctx.R4;
            var t723 = 0x10;
            // The left then right shift by 16 zero-extends the low halfword; for example R4 =
            // 0x12345678 gives R1 = 0x5678.
            var t731 = t722 << t723;
            ctx.R0 = 0x10;
            var t736 = t731 >> t723;
            ctx.C = (t731 & 0x8000u) != 0;
            ctx.R1 = t736;
            var t739 = 0u;
            ctx.N = unchecked((int)t739 < 0);
            ctx.Z = t739 == 0;
            ctx.R2 = t739;
            Cycles += CPUTiming.JumpCycles(0x02008A1C, true);
            ctx.R14 = 0x2008B5C + 0x39;
            Recomp.PushActiveCall(0x2008B5C + 0x38);
            Funcs.FUN_02008A1C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2008B5C + 0x38))
                return;
            __ret_0x2008B5C_56:
            Cycles += 1 + CPUTiming.FetchCycles(0x2008B5C + 0x24, 1, true);
            var tmp1202_oldSP = ctx.R13;
            var tmp1202 = tmp1202_oldSP;
            ctx.R4 = Read32(tmp1202);
            var target_0x2008B7C = Read32(tmp1202 + 4);
            Cycles -= CPUTiming.SequentialSaving(tmp1202, 2, false);
            ctx.R13 = tmp1202_oldSP + 8;
            Cycles += CPUTiming.JumpCycles(target_0x2008B7C, (target_0x2008B7C & 1) != 0);
            if ((target_0x2008B7C & ~1u) != _lr_fixedBits)
            {
                // A popped target equal to the second epilogue's address is honoured by jumping to
                // that label.
                if ((target_0x2008B7C & ~1u) == 0x2008B5C + 0x3A) goto __ret_0x2008B5C_58;
                // Other targets within 0x2008B7E up to 0x2008B9A have no label and raise a jump
                // error.
                if ((target_0x2008B7C & ~1u) - (0x2008B5C + 0x22) < 0x1C) throw Recomp.JumpError("FUN_02008B7C", 0x2008B5C + 0x38, target_0x2008B7C);
                uint t_lr = ctx.R14;
                Recomp.IndirectJump(ctx, target_0x2008B7C);
                Recomp.TailJump(ctx, t_lr, _lr_fixedBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_0x2008B7C & 1) << 5), 0xFF);
            return;
            // This is the zero-result exit: R0 is cleared and then the same two words are popped
            // as in the epilogue above.
            __ret_0x2008B5C_58:
            uint target2_0x2008B7C;
            while (true)
            {
            Cycles += 1 + CPUTiming.FetchCycles(0x2008B5C + 0x24, 2, true);
            var t754 = 0u;
            ctx.N = unchecked((int)t754 < 0);
            ctx.Z = t754 == 0;
            ctx.R0 = t754;
            var tmp1411_oldSP = ctx.R13;
            var tmp1411 = tmp1411_oldSP;
            ctx.R4 = Read32(tmp1411);
            target2_0x2008B7C = Read32(tmp1411 + 4);
            Cycles -= CPUTiming.SequentialSaving(tmp1411, 2, false);
            ctx.R13 = tmp1411_oldSP + 8;
            Cycles += CPUTiming.JumpCycles(target2_0x2008B7C, (target2_0x2008B7C & 1) != 0);
            if ((target2_0x2008B7C & ~1u) != _lr_fixedBits)
            {
                // A target equal to this epilogue's own address runs it again, which pops another
                // pair of words from the stack.
                if ((target2_0x2008B7C & ~1u) == 0x2008B5C + 0x3A) continue;
                if ((target2_0x2008B7C & ~1u) - (0x2008B5C + 0x22) < 0x1C) throw Recomp.JumpError("FUN_02008B7C", 0x2008B5C + 0x3C, target2_0x2008B7C);
                uint t_lr = ctx.R14;
                Recomp.IndirectJump(ctx, target2_0x2008B7C);
                Recomp.TailJump(ctx, t_lr, _lr_fixedBits);
            }
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target2_0x2008B7C & 1) << 5), 0xFF);
        }
    }
}
