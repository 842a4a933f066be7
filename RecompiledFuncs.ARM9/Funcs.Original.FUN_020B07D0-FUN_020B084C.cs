/*
 * Five Thumb routines run against the register context ctx, and all follow one pattern. Each
 * pushes three registers and the return address into a 16-byte frame at R13. It then calls a
 * routine with R0 unchanged, R1 = 2 and R2 pointing at a frame slot, and passes the word left in
 * that slot to a second routine together with the entry R0; along the way the word is sometimes
 * reshaped or handed to FUN_020B0418 first. The normal path pops the frame, sets R0 to 1 and
 * returns to the caller when the popped address matches the entry R14. Cycles are charged to
 * Scheduler.Cycles throughout, and Recomp's active-call and pending-resume state let a call be
 * unwound and later re-entered just after it.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_020A5080 with (R0, 2, address of frame slot 0), then FUN_020A44D4 with (entry
        /// R0, the word in slot 0), and returns 1 in R0. Slot 0 is also where R2 was saved, so the
        /// pop restores R2 as that slot's final contents, not the caller's R2.
        /// </summary>
        public static void FUN_020B07D0(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B07D0);
            // Entry return address with bit 0 cleared. The epilogue compares the popped address
            // with it to tell a plain return from any other jump.
            uint __thumb_ret = ctx.R14 & 4294967294u;
            // A pending resume names the return point of one of the two calls. Taking it jumps
            // past the prologue to the code after that call, which then uses R13 and R4 as they
            // stand, so ctx must already hold this frame's state.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B07DC))
                    goto __fn_ov009__020b07d0_d0_1369_to_d0_1429_from__fn_overlay_009__020b07e8_resume;
                if (Recomp.TakePendingResume(0x020B07E4))
                    goto __fn_ov009__020b07d0_d4_1369_to_d4_1430_from__fn_overlay_009__020b07e8_d4_1430;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B07C0, 6, true);
            Recomp.NoteBlock(ctx, 0x020B07D0);
            // Pending scheduler events run once per fresh entry, before the frame is built. The
            // resume paths above bypass this check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B07D0);
            // Push of R2, R3, R4 and R14, lowest slot first: slot 0 at the new R13 holds R2 and
            // slot 12 holds the return address. For R13 = 0x02100000 on entry, the frame spans
            // 0x020FFFF0 to 0x020FFFFF.
            uint sp = ctx.R13,  sp__020b07d2 = sp - 0x10;
            Memory.Write32(sp__020b07d2 + 0, ctx.R2);
            Memory.Write32(sp__020b07d2 + 4, ctx.R3);
            Memory.Write32(sp__020b07d2 + 8, ctx.R4);
            Memory.Write32(sp__020b07d2 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp__020b07d2, 4, true);
            ctx.R13 = sp__020b07d2;
            // R1 = 2 and R2 = R13 are the second and third arguments. R2 points at slot 0, so the
            // callee can write through it into the slot that holds the saved R2.
            ctx.R1 = 2;
            ctx.R2 = ctx.R13;
            {
                // Adding zero is a move that sets flags. R4 keeps the entry R0 across the call, N
                // and Z follow its value, and C and V always come out clear because adding 0
                // neither carries nor overflows.
                uint __a = ctx.R0, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            // Bit 0 set marks a Thumb return: 0x020B07DC | 1 = 0x020B07DD. The address without
            // that bit is what PushActiveCall and TryResumeAt use.
            ctx.R14 = 0x020B07DD;
            Recomp.PushActiveCall(0x020B07DC);
            Funcs.FUN_020A5080(ctx); // BL 0x020A5080
            Recomp.PopActiveCall();
            // If the call leaves Recomp unwinding and TryResumeAt does not match this return
            // point, the method returns at once, with R13 still pointing at the pushed frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B07DC)) return;
        __fn_ov009__020b07d0_d0_1369_to_d0_1429_from__fn_overlay_009__020b07e8_resume: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B07C0, 2, true) + CPUTiming.FetchCycles(0x020B07E0, 2, true);
            // Reads back the slot the first call was given. R0 takes the entry value held in R4,
            // so the second call sees (entry R0, slot word).
            ctx.R1 = Word(ctx.R13);
            {
                uint __a = ctx.R4, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B07E5;
            Recomp.PushActiveCall(0x020B07E4);
            Funcs.FUN_020A44D4(ctx); // BL 0x020A44D4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B07E4)) return;
        __fn_ov009__020b07d0_d4_1369_to_d4_1430_from__fn_overlay_009__020b07e8_d4_1430: ;
            // R0 = 1 is the result on the normal path. The flag update clears N and Z for the
            // value 1 and leaves C and V as they were.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B07E0, 2, true);
            ctx.N = (int)1 < 0; ctx.Z = 1 == 0;
            ctx.R0 = 1;
            // The pop reloads R2, R3 and R4 from slots 0 to 8 and the return address from slot 12,
            // then raises R13 by 16 back to its entry value.
            uint __r15_;
            {
                uint __addr = ctx.R13, __addr__020b0834 = __addr;
                ctx.R2 = Memory.Read32(__addr__020b0834 + 0);
                ctx.R3 = Memory.Read32(__addr__020b0834 + 4);
                ctx.R4 = Memory.Read32(__addr__020b0834 + 8);
                __r15_ = Memory.Read32(__addr__020b0834 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr__020b0834, 4, false);
                ctx.R13 = __addr__020b0834 + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__r15_, (__r15_&1) != 0);
            // A popped address (bit 0 cleared) that differs from the entry R14 cannot be a plain
            // return. A target from 0x020B07D2 up to 0x020B07E8 exclusive throws; the unsigned
            // subtraction makes lower addresses wrap to large values and fail the < 22 test. Any
            // other target goes to IndirectJump and then TailJump with the current R14 and the
            // entry address.
            if ((__r15_ & 4294967294u) != __thumb_ret)
            {
                if ((__r15_ & 4294967294u) - 0x020b07d2U < 22) throw Recomp.JumpError("FUN_020B07D0", 0x020B07E6, __r15_);
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_);
                Recomp.TailJump(ctx, __ret, __thumb_ret);
            }
            // CPSR bit 5 is the Thumb state flag. It is set from bit 0 of the return address, and
            // all other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__r15_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Same shape as FUN_020B07D0, but FUN_020A50C0 is called first and FUN_020A4490 second.
        /// Slot 0 again carries the first call's output into R1 of the second call and back into R2
        /// on return.
        /// </summary>
        public static void FUN_020B07E8(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B07E8);
            uint __thumb_ret = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                // 0x020B07F4 and 0x020B07FC are the two return points below, the same values
                // PushActiveCall records for each call.
                if (Recomp.TakePendingResume(0x020B07F4))
                    goto __fn_ov009__020b07e8_d0_1369_to_d0_1429_from__fn_overlay_009__020b0800_resume;
                if (Recomp.TakePendingResume(0x020B07FC))
                    goto __fn_ov009__020b07e8_d4_1430_from__fn_overlay_009__020b0800_d4_1430;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B07E0, 6, true);
            Recomp.NoteBlock(ctx, 0x020B07E8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B07E8);
            uint sp = ctx.R13,  sp__020b07ea = sp - 0x10;
            Memory.Write32(sp__020b07ea + 0, ctx.R2);
            Memory.Write32(sp__020b07ea + 4, ctx.R3);
            Memory.Write32(sp__020b07ea + 8, ctx.R4);
            Memory.Write32(sp__020b07ea + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp__020b07ea, 4, true);
            ctx.R13 = sp__020b07ea;
            ctx.R1 = 2;
            ctx.R2 = ctx.R13;
            {
                // R4 holds the entry R0 so the second call gets it back as its first argument.
                uint __a = ctx.R0, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B07F5;
            Recomp.PushActiveCall(0x020B07F4);
            Funcs.FUN_020A50C0(ctx); // BL 0x020A50C0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B07F4)) return;
        __fn_ov009__020b07e8_d0_1369_to_d0_1429_from__fn_overlay_009__020b0800_resume: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B07E0, 4, true);
            ctx.R1 = Word(ctx.R13);
            {
                uint __a = ctx.R4, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B07FD;
            Recomp.PushActiveCall(0x020B07FC);
            Funcs.FUN_020A4490(ctx); // BL 0x020A4490
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B07FC)) return;
        __fn_ov009__020b07e8_d4_1430_from__fn_overlay_009__020b0800_d4_1430: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B07E0, 2, true);
            ctx.N = (int)1 < 0; ctx.Z = 1 == 0;
            ctx.R0 = 1;
            uint __r15_;
            {
                uint __addr = ctx.R13, __addr__020b0834 = __addr;
                ctx.R2 = Memory.Read32(__addr__020b0834 + 0);
                ctx.R3 = Memory.Read32(__addr__020b0834 + 4);
                ctx.R4 = Memory.Read32(__addr__020b0834 + 8);
                __r15_ = Memory.Read32(__addr__020b0834 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr__020b0834, 4, false);
                ctx.R13 = __addr__020b0834 + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__r15_, (__r15_&1) != 0);
            if ((__r15_ & 4294967294u) != __thumb_ret)
            {
                // The own-code range here is 0x020B07EA up to 0x020B0800 exclusive, since
                // 0x020B07EA + 22 = 0x020B0800.
                if ((__r15_ & 4294967294u) - 0x020b07eaU < 22) throw Recomp.JumpError("FUN_020B07E8", 0x020B07FE, __r15_);
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_);
                Recomp.TailJump(ctx, __ret, __thumb_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__r15_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// The first call matches FUN_020B07D0's: FUN_020A5080 with R1 = 2 and R2 = R13. The slot
        /// word is then reshaped before FUN_020A4490 receives it in R1.
        /// </summary>
        public static void FUN_020B0800(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B0800);
            uint __thumb_ret = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B080C))
                    goto __fn_ov009__020b0800_d0_1369_to_d0_1429_from__fn_overlay_009__020b0828_resume;
                if (Recomp.TakePendingResume(0x020B0822))
                    goto __fn_ov009__020b0800_d4_1430_from__fn_overlay_009__020b0828_d4_1430;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0800, 6, true);
            Recomp.NoteBlock(ctx, 0x020B0800);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B0800);
            uint sp = ctx.R13,  sp__020b0802 = sp - 0x10;
            Memory.Write32(sp__020b0802 + 0, ctx.R2);
            Memory.Write32(sp__020b0802 + 4, ctx.R3);
            Memory.Write32(sp__020b0802 + 8, ctx.R4);
            Memory.Write32(sp__020b0802 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp__020b0802, 4, true);
            ctx.R13 = sp__020b0802;
            ctx.R1 = 2;
            ctx.R2 = ctx.R13;
            {
                uint __a = ctx.R0, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            ctx.R14 = 0x020B080D;
            Recomp.PushActiveCall(0x020B080C);
            Funcs.FUN_020A5080(ctx); // BL 0x020A5080
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B080C)) return;
        __fn_ov009__020b0800_d0_1369_to_d0_1429_from__fn_overlay_009__020b0828_resume: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0800, 10, true) + CPUTiming.FetchCycles(0x020B0820, 1, true);
            // Only the low 16 bits of the slot word are used. Shifting left 16 and then arithmetic
            // right 16 sign-extends that halfword into R1, and R2 gets it shifted left by 8. R1
            // then keeps only bits 8 to 15 of the halfword, through asr 8 followed by the shift
            // pair by 24.
            ctx.R0 = Word(ctx.R13);
            ctx.R0 = ctx.R0 << 16;
            ctx.R1 = (uint)((int)ctx.R0 >> 16);
            ctx.R2 = ctx.R1 << 8;
            ctx.R1 = (uint)((int)ctx.R1 >> 8);
            ctx.R1 = ctx.R1 << 24;
            ctx.R1 = ctx.R1 >> 24;
            {
                // Moving R4 into R0 here touches only C and V, both cleared. N and Z come from the
                // OR below.
                uint __a = ctx.R4, __b = 0, __r = __a + __b;
                ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            {
                // The OR puts the halfword's high byte under the shifted copy. For slot word
                // 0x00001234: R2 = 0x00123400, R1 = 0x12, result 0x00123412. For 0x0000ABCD, sign
                // extension gives R2 = 0xFFABCD00 and R1 = 0xAB, so the result is 0xFFABCDAB.
                uint __r = ctx.R1 | ctx.R2;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0;
                ctx.R1 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B0823;
            Recomp.PushActiveCall(0x020B0822);
            Funcs.FUN_020A4490(ctx); // BL 0x020A4490
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0822)) return;
        __fn_ov009__020b0800_d4_1430_from__fn_overlay_009__020b0828_d4_1430: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0820, 2, true);
            ctx.N = (int)1 < 0; ctx.Z = 1 == 0;
            ctx.R0 = 1;
            uint __r15_;
            {
                uint __addr = ctx.R13, __addr__020b0834 = __addr;
                ctx.R2 = Memory.Read32(__addr__020b0834 + 0);
                ctx.R3 = Memory.Read32(__addr__020b0834 + 4);
                ctx.R4 = Memory.Read32(__addr__020b0834 + 8);
                __r15_ = Memory.Read32(__addr__020b0834 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr__020b0834, 4, false);
                ctx.R13 = __addr__020b0834 + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__r15_, (__r15_&1) != 0);
            if ((__r15_ & 4294967294u) != __thumb_ret)
            {
                // The own-code range spans 36 bytes here, from 0x020B0802 up to 0x020B0826
                // exclusive.
                if ((__r15_ & 4294967294u) - 0x020b0802U < 36) throw Recomp.JumpError("FUN_020B0800", 0x020B0824, __r15_);
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_);
                Recomp.TailJump(ctx, __ret, __thumb_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__r15_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// FUN_020A5080 writes through R2 = R13 + 4 into slot 4, and that word is copied to slot 0.
        /// FUN_020B0418 then gets a pointer to slot 0, and FUN_020A4490 receives the entry R0 and
        /// whatever slot 0 holds after FUN_020B0418.
        /// </summary>
        public static void FUN_020B0828(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B0828);
            uint __thumb_ret = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                // There is one resume point after each of the three calls. The second lands where
                // R1 is read from slot 0, so that slot must already hold the copied word.
                if (Recomp.TakePendingResume(0x020B0834))
                    goto __fn_ov009__020b0828_d0_1369_to_d0_1429_from__fn_overlay_009__020b084c_resume;
                if (Recomp.TakePendingResume(0x020B083E))
                    goto __fn_ov009__020b0828_d0_160_from__fn_overlay_009__020b084c_d0_160;
                if (Recomp.TakePendingResume(0x020B0846))
                    goto __fn_ov009__020b0828_d4_1430_from__fn_overlay_009__020b084c_d4_1430;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0820, 6, true);
            Recomp.NoteBlock(ctx, 0x020B0828);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B0828);
            uint sp = ctx.R13,  sp__020b082a = sp - 0x10;
            Memory.Write32(sp__020b082a + 0, ctx.R2);
            Memory.Write32(sp__020b082a + 4, ctx.R3);
            Memory.Write32(sp__020b082a + 8, ctx.R4);
            Memory.Write32(sp__020b082a + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp__020b082a, 4, true);
            ctx.R13 = sp__020b082a;
            ctx.R1 = 2;
            // R2 = R13 + 4 points at slot 4, which holds the saved R3, so R3 comes back from the
            // pop as that slot's final contents.
            ctx.R2 = ctx.R13 + 4;
            {
                uint __a = ctx.R0, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R4 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5080, true);
            ctx.R14 = 0x020B0835;
            Recomp.PushActiveCall(0x020B0834);
            Funcs.FUN_020A5080(ctx); // BL 0x020A5080
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0834)) return;
        __fn_ov009__020b0828_d0_1369_to_d0_1429_from__fn_overlay_009__020b084c_resume: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0820, 5, true);
            // Copying slot 4 into slot 0 gives FUN_020B0418 its own word to work on through R0 =
            // R13. Slot 4 keeps what the first call wrote.
            ctx.R0 = Word(ctx.R13 + 4);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0418, true);
            ctx.R14 = 0x020B083F;
            Recomp.PushActiveCall(0x020B083E);
            Funcs.FUN_020B0418(ctx); // BL 0x020B0418
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B083E)) return;
        __fn_ov009__020b0828_d0_160_from__fn_overlay_009__020b084c_d0_160: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0820, 1, true) + CPUTiming.FetchCycles(0x020B0840, 3, true);
            // Slot 0 is read after FUN_020B0418 returns, so any change it made through the pointer
            // reaches FUN_020A4490 as R1.
            ctx.R1 = Word(ctx.R13);
            {
                uint __a = ctx.R4, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x020B0847;
            Recomp.PushActiveCall(0x020B0846);
            Funcs.FUN_020A4490(ctx); // BL 0x020A4490
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0846)) return;
        __fn_ov009__020b0828_d4_1430_from__fn_overlay_009__020b084c_d4_1430: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0840, 2, true);
            ctx.N = (int)1 < 0; ctx.Z = 1 == 0;
            ctx.R0 = 1;
            uint __r15_;
            {
                uint __addr = ctx.R13, __addr__020b0878 = __addr;
                ctx.R2 = Memory.Read32(__addr__020b0878 + 0);
                ctx.R3 = Memory.Read32(__addr__020b0878 + 4);
                ctx.R4 = Memory.Read32(__addr__020b0878 + 8);
                __r15_ = Memory.Read32(__addr__020b0878 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr__020b0878, 4, false);
                ctx.R13 = __addr__020b0878 + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__r15_, (__r15_&1) != 0);
            if ((__r15_ & 4294967294u) != __thumb_ret)
            {
                // The own-code range here is 0x020B082A up to 0x020B084A exclusive.
                if ((__r15_ & 4294967294u) - 0x020b082aU < 32) throw Recomp.JumpError("FUN_020B0828", 0x020B0848, __r15_);
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_);
                Recomp.TailJump(ctx, __ret, __thumb_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__r15_ & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Pushes R3, R4, R5 and R14, keeping the entry R0 in R5 and the frame address in R4.
        /// FUN_020A50C0 writes through R2 = R13 into slot 0, where R3 was saved. FUN_020B0418 gets
        /// that slot's address in R0, and FUN_020A44D4 receives the entry R0 and the slot's final
        /// word.
        /// </summary>
        public static void FUN_020B084C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B084C);
            uint __thumb_ret = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B085A))
                    goto __fn_ov009__020b084c_d0_1369_to_d0_1429_from__fn_overlay_009__020b0878_resume;
                if (Recomp.TakePendingResume(0x020B0860))
                    goto __fn_ov009__020b084c_d0_160_from__fn_overlay_009__020b0878_d0_160;
                if (Recomp.TakePendingResume(0x020B0868))
                    goto __fn_ov009__020b084c_d4_1430_from__fn_overlay_009__020b0878_d4_1430;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0840, 7, true);
            Recomp.NoteBlock(ctx, 0x020B084C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B084C);
            uint sp = ctx.R13,  sp__020b084e = sp - 0x10;
            Memory.Write32(sp__020b084e + 0, ctx.R3);
            Memory.Write32(sp__020b084e + 4, ctx.R4);
            Memory.Write32(sp__020b084e + 8, ctx.R5);
            Memory.Write32(sp__020b084e + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp__020b084e, 4, true);
            ctx.R13 = sp__020b084e;
            // R4 is set to the new R13 before the first call and read after it, so the code after
            // that call relies on R4 still holding the frame address. A resume at 0x020B085A needs
            // the same.
            ctx.R4 = ctx.R13;
            ctx.R1 = 2;
            ctx.R2 = ctx.R13;
            {
                // R5 carries the entry R0 here because R4 already holds the frame address.
                uint __a = ctx.R0, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R5 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B085B;
            Recomp.PushActiveCall(0x020B085A);
            Funcs.FUN_020A50C0(ctx); // BL 0x020A50C0
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B085A)) return;
        __fn_ov009__020b084c_d0_1369_to_d0_1429_from__fn_overlay_009__020b0878_resume: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0840, 3, true);
            {
                // R0 = R4, the address of slot 0, is the only register set up for FUN_020B0418. R1
                // and R2 are not reloaded before this call.
                uint __a = ctx.R4, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0418, true);
            ctx.R14 = 0x020B0861;
            Recomp.PushActiveCall(0x020B0860);
            Funcs.FUN_020B0418(ctx); // BL 0x020B0418
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0860)) return;
        __fn_ov009__020b084c_d0_160_from__fn_overlay_009__020b0878_d0_160: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0860, 4, true);
            // Slot 0 is read after FUN_020B0418 and passed in R1, with the entry R0 taken from R5.
            ctx.R1 = Word(ctx.R13);
            {
                uint __a = ctx.R5, __b = 0, __r = __a + __b;
                ctx.N = (int)__r < 0; ctx.Z = __r == 0; ctx.C = __r < __a;
                ctx.V = (int)((__a ^ __r) & (__b ^ __r)) < 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B0869;
            Recomp.PushActiveCall(0x020B0868);
            Funcs.FUN_020A44D4(ctx); // BL 0x020A44D4
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B0868)) return;
        __fn_ov009__020b084c_d4_1430_from__fn_overlay_009__020b0878_d4_1430: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B0860, 2, true);
            ctx.N = (int)1 < 0; ctx.Z = 1 == 0;
            ctx.R0 = 1;
            uint __r15_;
            {
                // The pop restores in push order, so R3 returns as slot 0's final word, while R4
                // and R5 regain the values they had on entry.
                uint __addr = ctx.R13, __addr__020b0878 = __addr;
                ctx.R3 = Memory.Read32(__addr__020b0878 + 0);
                ctx.R4 = Memory.Read32(__addr__020b0878 + 4);
                ctx.R5 = Memory.Read32(__addr__020b0878 + 8);
                __r15_ = Memory.Read32(__addr__020b0878 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr__020b0878, 4, false);
                ctx.R13 = __addr__020b0878 + 16;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(__r15_, (__r15_&1) != 0);
            if ((__r15_ & 4294967294u) != __thumb_ret)
            {
                // The own-code range here is 0x020B084E up to 0x020B086C exclusive.
                if ((__r15_ & 4294967294u) - 0x020b084eU < 30) throw Recomp.JumpError("FUN_020B084C", 0x020B086A, __r15_);
                uint __ret = ctx.R14;
                Recomp.IndirectJump(ctx, __r15_);
                Recomp.TailJump(ctx, __ret, __thumb_ret);
            }
            ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | ((__r15_ & 1u) << 5), 0xFF);
        }
    }
}
