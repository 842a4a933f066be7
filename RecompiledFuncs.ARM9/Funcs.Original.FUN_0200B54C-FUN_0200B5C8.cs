/*
 * Implements four Thumb routines as C# code that works on a shared RecompContext register file,
 * its flag bits and the global Cycles counter. One routine checks three halfword fields of the
 * record at R0 against ranges and returns 1 or 0. Two others each call FUN_0200ACE8, then
 * FUN_0200AB88 and FUN_0200ABE0 in turn, and return the first nonzero status or 2. The fourth
 * tail-jumps into FUN_0200B57C with R1 set to 1. Each routine charges fetch and branch cycles and
 * runs HandleEvents when Cycles reaches NextEvent; resume labels let an unwinding call chain
 * re-enter it at a recorded return site.
 */
namespace RecompiledFuncs.ARM9;

using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using CPU = LibRecomp.ARM9.CPUTiming;
using RecompContext = LibRecomp.RecompContext;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns 1 in R0 only when the halfword at R0+4 is at most 0x70, the halfword at R0+24
        /// lies in 10..1000 and the halfword at R0+50 lies in 1..14; every other input returns 0.
        /// Example: fields 0x70, 10 and 14 give 1, while a value of 0 or 15 at R0+50 gives 0. Each
        /// exit returns through R14 and sets the CPSR Thumb bit from that address.
        /// </summary>
        public static void FUN_0200B54C(RecompContext ctx)
        {
            NoteEntry(0x0200B54C);
            // savedLR is the caller's link; a return target equal to it, ignoring bit 0, ends this
            // C# method normally instead of being treated as an indirect jump.
            var savedLR = ctx.R14;
            // While a resumed call chain is pending, each TakePendingResume probe tests one
            // re-entry address and jumps straight to its label, so the entry cycle charge and
            // event check below are skipped.
            if (HasPendingResume) { if (TakePendingResume(0x0200B556)) goto resume_0200B556; if (TakePendingResume(0x0200B564)) goto resume_0200B564; if (TakePendingResume(0x0200B568)) goto resume_0200B568; if (TakePendingResume(0x0200B572)) goto resume_0200B572; if (TakePendingResume(0x0200B576)) goto resume_0200B576; }
            // The first argument of each FetchCycles call is the 32-byte-aligned base of the
            // instructions being charged, here 0x0200B540 for code at 0x0200B54C.
            Cycles += CPU.FetchCycles(0x0200B540, 3, true);
            NoteBlock(ctx, 0x0200B54C);
            // Events are handled once, at block entry, before any register is changed.
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x0200B54C);
            ctx.R1 = (uint)Halfword(ctx.R0 + 4);   // ldrh r1, [r0, #4]
            { uint temp = ctx.R1; uint value = (uint)(0x70), result = (uint)(temp - value);
            ctx.Z = result == 0; ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // !C || Z means R1 <= 0x70, so 0x70 goes on to the next check and 0x71 falls through
            // to return 0.
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B556, true);
                goto resume_0200B556;
            }
            Cycles += CPU.FetchCycles(0x0200B540, 2, true);
            { uint value = 0; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R0 = value; }   // MOVS xReg, #0
            { var branchLR = ctx.R14;
            Cycles += CPU.JumpCycles(branchLR, (branchLR & 1) != 0);
            // This models BX LR. If R14 still matches the entry link, the method simply returns;
            // otherwise the target is matched against this routine's own re-entry labels.
            if ((branchLR & ~1u) != (savedLR & ~1u))
            {
                switch (branchLR & ~1u)
                {
                    case 0x0200B556: goto resume_0200B556;
                    case 0x0200B564: goto resume_0200B564;
                    case 0x0200B568: goto resume_0200B568;
                    case 0x0200B572: goto resume_0200B572;
                    case 0x0200B576: goto resume_0200B576;
                }
                // Any other target inside 0x0200B54E..0x0200B579 has no label and is reported with
                // the address of the branch instruction.
                if ((branchLR & ~1u) is >= 0x0200B54E and <= 0x0200B579)
                    throw JumpError("FUN_0200B54C", 0x0200B554, branchLR);
                // retLR keeps R14 as it was at the branch, so TailJump gets it even if
                // IndirectJump changes R14.
                var retLR = ctx.R14;
                IndirectJump(ctx, branchLR);
                TailJump(ctx, retLR, savedLR & ~1u);
            } }
            // Leaves through bb_done, where the CPSR Thumb bit is set for the return.
            goto bb_done;
        resume_0200B556:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B540, 3, true);
            // The halfword load zero-extends, so the range tests that follow see values 0..65535.
            ctx.R2 = (uint)Halfword(ctx.R0 + 24);   // ldrh r2, [r0, #24]
            { uint temp = ctx.R2; uint value = (uint)(0x0A), result = (uint)(temp - value);
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // No carry means R2 < 10, which goes to the block that returns 0.
            if (!ctx.C)
            {
                Cycles += CPU.JumpCycles(0x0200B564, true);
                goto resume_0200B564;
            }
            Cycles += CPU.FetchCycles(0x0200B540, 2, true) + CPU.FetchCycles(0x0200B560, 2, true);
            // MOVS #250 followed by a shift left of 2 builds 1000, because a Thumb move immediate
            // cannot exceed 255.
            ctx.R1 = 250;
            ctx.R1 <<= 2;
            { uint temp = ctx.R2; uint value = ctx.R1, result = (uint)(temp - value);
            ctx.Z = result == 0; ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // R2 <= 1000 continues to the third field. For example, 1000 continues, while 1001
            // falls into resume_0200B564 and returns 0.
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B568, true);
                goto resume_0200B568;
            }
        resume_0200B564:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B560, 2, true);
            { uint value = 0; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R0 = value; }   // MOVS xReg, #0
            { var branchLR = ctx.R14;
            Cycles += CPU.JumpCycles(branchLR, (branchLR & 1) != 0);
            if ((branchLR & ~1u) != (savedLR & ~1u))
            {
                switch (branchLR & ~1u)
                {
                    case 0x0200B556: goto resume_0200B556;
                    case 0x0200B564: goto resume_0200B564;
                    case 0x0200B568: goto resume_0200B568;
                    case 0x0200B572: goto resume_0200B572;
                    case 0x0200B576: goto resume_0200B576;
                }
                if ((branchLR & ~1u) is >= 0x0200B54E and <= 0x0200B579)
                    throw JumpError("FUN_0200B54C", 0x0200B566, branchLR);
                var retLR = ctx.R14;
                IndirectJump(ctx, branchLR);
                TailJump(ctx, retLR, savedLR & ~1u);
            } }
            goto bb_done;
        resume_0200B568:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B560, 3, true);
            // R0 is overwritten with the third field, so the record pointer is gone from here on.
            ctx.R0 = (uint)Halfword(ctx.R0 + 50);   // ldrh r0, [r0, #50]
            { uint temp = ctx.R0; uint value = (uint)(0x01), result = (uint)(temp - value);
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // Comparing with 1 and branching when there is no carry is an unsigned test for zero,
            // so a field value of 0 returns 0.
            if (!ctx.C)
            {
                Cycles += CPU.JumpCycles(0x0200B572, true);
                goto resume_0200B572;
            }
            Cycles += CPU.FetchCycles(0x0200B560, 2, true);
            { uint temp = ctx.R0; uint value = (uint)(0x0E), result = (uint)(temp - value);
            ctx.Z = result == 0; ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // Values 1..14 reach resume_0200B576 and return 1; 15 and above fall through and
            // return 0.
            if (!ctx.C || ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B576, true);
                goto resume_0200B576;
            }
        resume_0200B572:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B560, 2, true);
            { uint value = 0; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R0 = value; }   // MOVS xReg, #0
            { var branchLR = ctx.R14;
            Cycles += CPU.JumpCycles(branchLR, (branchLR & 1) != 0);
            if ((branchLR & ~1u) != (savedLR & ~1u))
            {
                switch (branchLR & ~1u)
                {
                    case 0x0200B556: goto resume_0200B556;
                    case 0x0200B564: goto resume_0200B564;
                    case 0x0200B568: goto resume_0200B568;
                    case 0x0200B572: goto resume_0200B572;
                    case 0x0200B576: goto resume_0200B576;
                }
                if ((branchLR & ~1u) is >= 0x0200B54E and <= 0x0200B579)
                    throw JumpError("FUN_0200B54C", 0x0200B574, branchLR);
                var retLR = ctx.R14;
                IndirectJump(ctx, branchLR);
                TailJump(ctx, retLR, savedLR & ~1u);
            } }
            goto bb_done;
        resume_0200B576:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B560, 2, true);
            { uint value = 1; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R0 = value; }   // MOVS xReg, #1
            { var branchLR = ctx.R14;
            Cycles += CPU.JumpCycles(branchLR, (branchLR & 1) != 0);
            if ((branchLR & ~1u) != (savedLR & ~1u))
            {
                switch (branchLR & ~1u)
                {
                    case 0x0200B556: goto resume_0200B556;
                    case 0x0200B564: goto resume_0200B564;
                    case 0x0200B568: goto resume_0200B568;
                    case 0x0200B572: goto resume_0200B572;
                    case 0x0200B576: goto resume_0200B576;
                }
                if ((branchLR & ~1u) is >= 0x0200B54E and <= 0x0200B579)
                    throw JumpError("FUN_0200B54C", 0x0200B578, branchLR);
                var retLR = ctx.R14;
                IndirectJump(ctx, branchLR);
                TailJump(ctx, retLR, savedLR & ~1u);
            } }
        bb_done:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Saves R3–R7 and LR, keeps the incoming R0 in R5 and R1 in R4, and calls FUN_0200ACE8
        /// with (1, 2), returning any nonzero result. Otherwise it calls FUN_0200AC9C, clears a
        /// word at 0x14C and a halfword at 0x150 from the pointer that call returns, and calls
        /// FUN_0200AB88 with (8, original R0). It then calls FUN_0200ABE0 with (8, 1, original R1),
        /// returning its result if nonzero and 2 otherwise.
        /// </summary>
        public static void FUN_0200B57C(RecompContext ctx)
        {
            NoteEntry(0x0200B57C);
            var savedLR = ctx.R14;
            if (HasPendingResume) { if (TakePendingResume(0x0200B58E)) goto resume_0200B58E; if (TakePendingResume(0x0200B596)) goto resume_0200B596; if (TakePendingResume(0x0200B5AA)) goto resume_0200B5AA; if (TakePendingResume(0x0200B5B4)) goto resume_0200B5B4; if (TakePendingResume(0x0200B5BA)) goto resume_0200B5BA; }
            Cycles += CPU.FetchCycles(0x0200B560, 2, true) + CPU.FetchCycles(0x0200B580, 7, true);
            NoteBlock(ctx, 0x0200B57C);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x0200B57C);
            // Models PUSH {r3-r7, lr}: six words are stored below R13 in register order with LR
            // highest, and R13 is lowered only after every store.
            uint sp_exit = ctx.R13 - (uint)(4 * 6);
            Write32(sp_exit, ctx.R3);
            Write32(sp_exit + 4, ctx.R4);
            Write32(sp_exit + 8, ctx.R5);
            Write32(sp_exit + 12, ctx.R6);
            Write32(sp_exit + 16, ctx.R7);
            Write32(sp_exit + 20, ctx.R14);
            // SequentialSaving is subtracted for the six-word sequential store burst.
            Cycles -= CPU.SequentialSaving(sp_exit, 6, true);
            ctx.R13 -= (uint)(4 * 6);   // push {regs}
            // R4 and R5 hold copies of the two arguments in registers the calls below must
            // preserve, since R0–R3 are reused for each call's arguments.
            ctx.R5 = ctx.R0;
            { uint temp = ctx.R1; uint result = temp + 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R4 = result; }
            ctx.R0 = 1;
            ctx.R1 = 2;
            // R6 = 1 later becomes FUN_0200ABE0's second argument, and R7 = 2 is the fallback
            // return value; both survive the calls in preserved registers.
            ctx.R6 = 1;
            { uint value = 2; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R7 = value; }   // MOVS xReg, #2
            Cycles += CPU.JumpCycles(0x0200ACE8, true);   // BL
            // The return address is the next instruction with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x0200B58F;
            // PushActiveCall records this return site while the callee runs. If the callee leaves
            // IsUnwinding set, TryResumeAt decides whether to continue at this site or return at
            // once, passing the unwind to this method's caller.
            PushActiveCall(0x0200B58E);
            Funcs.FUN_0200ACE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B58E)) return;
        resume_0200B58E:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B580, 2, true);
            { uint value = 0, temp = ctx.R0, result = (uint)(temp - value);
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // Any nonzero result from FUN_0200ACE8 is returned unchanged through the pop at
            // resume_0200B5BA.
            if (!ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B5BA, true);
                goto resume_0200B5BA;
            }
            Cycles += CPU.FetchCycles(0x0200B580, 2, true);
            Cycles += CPU.JumpCycles(0x0200AC9C, true);   // BL
            ctx.R14 = 0x0200B597;
            PushActiveCall(0x0200B596);
            Funcs.FUN_0200AC9C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B596)) return;
        resume_0200B596:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B580, 5, true) + CPU.FetchCycles(0x0200B5A0, 5, true);
            // R0 now holds FUN_0200AC9C's result and serves as a base. 0x15 << 4 gives 0x150 (336)
            // for the halfword store, and subtracting 4 gives 0x14C (332) for the word store, so
            // both locations are zeroed.
            ctx.R2 = (uint)(0x15);
            ctx.R1 = 0;
            ctx.R2 <<= 4;
            Write16(ctx.R0 + ctx.R2, (ushort)ctx.R1);
            ctx.R2 -= 4;
            Write32(ctx.R0 + ctx.R2, ctx.R1);   // str r1, [r0, r2]
            // FUN_0200AB88 is called with R0 = 8 and R1 = the original R0 from R5. Its result is
            // not tested.
            ctx.R0 = 8;
            { uint temp = ctx.R5; uint result = temp + 0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R1 = result; }
            Cycles += CPU.JumpCycles(0x0200AB88, true);   // BL
            ctx.R14 = 0x0200B5AB;
            PushActiveCall(0x0200B5AA);
            Funcs.FUN_0200AB88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B5AA)) return;
        resume_0200B5AA:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B5A0, 5, true);
            // FUN_0200ABE0 is called with R0 = 8, R1 = 1 from R6 and R2 = the caller's original R1
            // from R4.
            ctx.R0 = 0x08;
            ctx.R1 = ctx.R6;
            { uint temp = ctx.R4; uint result = temp + 0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R2 = result; }
            Cycles += CPU.JumpCycles(0x0200ABE0, true);   // BL
            ctx.R14 = 0x0200B5B5;
            PushActiveCall(0x0200B5B4);
            Funcs.FUN_0200ABE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B5B4)) return;
        resume_0200B5B4:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B5A0, 2, true);
            { uint value = 0, temp = ctx.R0, result = (uint)(temp - value);
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // A nonzero status from FUN_0200ABE0 is returned; zero falls through and R7 supplies
            // 2.
            if (!ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B5BA, true);
                goto resume_0200B5BA;
            }
            Cycles += CPU.FetchCycles(0x0200B5A0, 1, true);
            { uint temp = ctx.R7; uint result = temp + 0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R0 = result; }
        // Models POP {r3-r7, pc}: the five registers are restored, the saved LR becomes the jump
        // target and R13 rises by 24.
        resume_0200B5BA:   // cross-block resume
            uint resumeTarget;
            do {
                Cycles += 1 + CPU.FetchCycles(0x0200B5A0, 1, true);
                uint sp_mid = ctx.R13;
                { uint sp_base = sp_mid;
                ctx.R3 = Read32(sp_base + 0);
                ctx.R4 = Read32(sp_base + 4);
                ctx.R5 = Read32(sp_base + 8);
                ctx.R6 = Read32(sp_base + 12);
                ctx.R7 = Read32(sp_base + 16);
                { resumeTarget = Read32(sp_base + 20);
                Cycles -= CPU.SequentialSaving(sp_base, 6, false);
                ctx.R13 = sp_mid + 24;
                Cycles += CPU.JumpCycles(resumeTarget, (resumeTarget & 1) != 0);
                if ((resumeTarget & ~1u) != (savedLR & ~1u))
                {
                    // A popped target equal to this pop's own address runs the pop again on the
                    // next frame instead of jumping.
                    if ((resumeTarget & ~1u) == 0x0200B5BA)
                        continue;
                    // Other targets inside the routine's range have no label and raise JumpError;
                    // a target equal to savedLR breaks out as a normal return.
                    if ((resumeTarget & ~1u) is >= 0x0200B57E and <= 0x0200B5BB)
                        throw JumpError("FUN_0200B57C", 0x0200B5BA, resumeTarget);
                    var retLR = ctx.R14;
                    IndirectJump(ctx, resumeTarget);
                    TailJump(ctx, retLR, savedLR & ~1u);
                } } }
                break;
            } while (true);   // pop {regs}
            // The Thumb bit comes from the popped address rather than R14, because the return went
            // through PC.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((resumeTarget & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Loads 0x0200B57D, charged as a word read from the literal at 0x0200B5C4, sets R1 to 1
        /// and branches there with BX. This enters FUN_0200B57C in Thumb state with the caller's R0
        /// and R14 unchanged, so that routine's FUN_0200ABE0 call gets 1 as its third argument and
        /// it returns straight to this routine's caller.
        /// </summary>
        public static void FUN_0200B5BC(RecompContext ctx)
        {
            NoteEntry(0x0200B5BC);
            var savedLR = ctx.R14;
            Cycles += CPU.FetchCycles(0x0200B5A0, 2, true) + CPU.FetchCycles(0x0200B5C0, 1, true);
            NoteBlock(ctx, 0x0200B5BC);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x0200B5BC);
            Cycles += CPU.ReadWordCycles(0x0200B5C4);
            ctx.R3 = 0x0200B57D;
            { uint value = 1; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R1 = value; }   // MOVS xReg, #1
            { var branchLR = ctx.R3;
            Cycles += CPU.JumpCycles(branchLR, (branchLR & 1) != 0);
            if ((branchLR & ~1u) != (savedLR & ~1u))
            {
                // 0x0200B57C lies outside 0x0200B5BE..0x0200B5C7, so this check does not fire for
                // the constant target loaded above.
                if ((branchLR & ~1u) is >= 0x0200B5BE and <= 0x0200B5C7)
                    throw JumpError("FUN_0200B5BC", 0x0200B5C0, branchLR);
                var retLR = ctx.R14;
                IndirectJump(ctx, branchLR);
                TailJump(ctx, retLR, savedLR & ~1u);
            } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Saves R4 and LR, keeps the incoming R0 in R4 and calls FUN_0200ACE8 with (1, 7),
        /// returning any nonzero result. Otherwise it calls FUN_0200AB88 with (9, original R0) and
        /// then FUN_0200ABE0 with (9, 0), returning that status if nonzero and 2 otherwise.
        /// </summary>
        public static void FUN_0200B5C8(RecompContext ctx)
        {
            NoteEntry(0x0200B5C8);
            var savedLR = ctx.R14;
            if (HasPendingResume) { if (TakePendingResume(0x0200B5D4)) goto resume_0200B5D4; if (TakePendingResume(0x0200B5E0)) goto resume_0200B5E0; if (TakePendingResume(0x0200B5E8)) goto resume_0200B5E8; if (TakePendingResume(0x0200B5EE)) goto resume_0200B5EE; }
            Cycles += CPU.FetchCycles(0x0200B5C0, 6, true);
            NoteBlock(ctx, 0x0200B5C8);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 0x0200B5C8);
            // Models PUSH {r4, lr}: two words are stored with LR at the higher address, and R13
            // drops by 8 after both stores.
            uint sp_exit = ctx.R13 - (uint)(4 * 2);
            Write32(sp_exit, ctx.R4);
            Write32(sp_exit + 4, ctx.R14);
            Cycles -= CPU.SequentialSaving(sp_exit, 2, true);
            ctx.R13 -= (uint)(4 * 2);   // push {regs}
            { uint temp = ctx.R0; uint result = temp + 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R4 = result; }
            ctx.R0 = 1;
            { uint value = 7; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R1 = value; }   // MOVS xReg, #7
            Cycles += CPU.JumpCycles(0x0200ACE8, true);   // BL
            ctx.R14 = 0x0200B5D5;
            PushActiveCall(0x0200B5D4);
            Funcs.FUN_0200ACE8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B5D4)) return;
        resume_0200B5D4:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B5C0, 2, true);
            { uint value = 0, temp = ctx.R0, result = (uint)(temp - value);
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // A nonzero status from FUN_0200ACE8 returns at once without the two later calls.
            if (!ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B5EE, true);
                goto resume_0200B5EE;
            }
            Cycles += CPU.FetchCycles(0x0200B5C0, 4, true);
            // FUN_0200AB88 is called with R0 = 9 and R1 = the saved original R0. Its result is
            // discarded because R0 is reloaded with 9 on the following block.
            ctx.R0 = 9;
            { uint temp = ctx.R4; uint result = temp + 0; ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < temp; ctx.V = (int)((temp ^ result) & (0 ^ result)) < 0; ctx.R1 = result; }
            Cycles += CPU.JumpCycles(0x0200AB88, true);   // BL
            ctx.R14 = 0x0200B5E1;
            PushActiveCall(0x0200B5E0);
            Funcs.FUN_0200AB88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B5E0)) return;
        resume_0200B5E0:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B5E0, 4, true);
            ctx.R0 = 9;
            { uint value = 0; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R1 = value; }   // MOVS xReg, #0
            Cycles += CPU.JumpCycles(0x0200ABE0, true);   // BL
            ctx.R14 = 0x0200B5E9;
            PushActiveCall(0x0200B5E8);
            Funcs.FUN_0200ABE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200B5E8)) return;
        resume_0200B5E8:   // cross-block resume
            Cycles += CPU.FetchCycles(0x0200B5E0, 2, true);
            { uint value = 0, temp = ctx.R0, result = (uint)(temp - value);
            ctx.N = (int)result < 0; ctx.Z = result == 0;
            ctx.C = temp >= value;
            ctx.V = (int)((temp ^ value) & (temp ^ result)) < 0; }
            // Zero from FUN_0200ABE0 falls through so that 2 is returned; any other value is
            // returned as it is.
            if (!ctx.Z)
            {
                Cycles += CPU.JumpCycles(0x0200B5EE, true);
                goto resume_0200B5EE;
            }
            Cycles += CPU.FetchCycles(0x0200B5E0, 1, true);
            { uint value = 2; ctx.N = (int)value < 0; ctx.Z = value == 0; ctx.R0 = value; }   // MOVS xReg, #2
        resume_0200B5EE:   // cross-block resume
            uint resumeTarget;
            do {
                // Models POP {r4, pc}: R4 is restored, the saved LR becomes the target and R13
                // rises by 8. A target of 0x0200B5EE repeats the pop, other in-range targets raise
                // JumpError, and targets outside the range go through IndirectJump and TailJump.
                Cycles += 1 + CPU.FetchCycles(0x0200B5E0, 1, true);
                uint sp_mid = ctx.R13;
                { uint sp_base = sp_mid;
                ctx.R4 = Read32(sp_base + 0);
                { resumeTarget = Read32(sp_base + 4);
                Cycles -= CPU.SequentialSaving(sp_base, 2, false);
                ctx.R13 = sp_mid + 8;
                Cycles += CPU.JumpCycles(resumeTarget, (resumeTarget & 1) != 0);
                if ((resumeTarget & ~1u) != (savedLR & ~1u))
                {
                    if ((resumeTarget & ~1u) == 0x0200B5EE)
                        continue;
                    if ((resumeTarget & ~1u) is >= 0x0200B5CA and <= 0x0200B5EF)
                        throw JumpError("FUN_0200B5C8", 0x0200B5EE, resumeTarget);
                    var retLR = ctx.R14;
                    IndirectJump(ctx, resumeTarget);
                    TailJump(ctx, retLR, savedLR & ~1u);
                } } }
                break;
            } while (true);   // pop {regs}
            // The Thumb bit is taken from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((resumeTarget & 1) << 5), 0xFF);
            return;
        }
    }
}
