/*
 * Two emulated ARM7 routines that operate on the shared register context, charge every block's
 * cost to Scheduler.Cycles and run pending events once that count reaches Scheduler.NextEvent.
 * Each call out is bracketed by PushActiveCall/PopActiveCall and stores the same constant in R14
 * that is later passed to TryResumeAt. When the call returns while Recomp is unwinding and
 * TryResumeAt refuses that constant, the routine returns at once. On a later entry with a resume
 * pending, TakePendingResume matches one of those constants and jumps straight to the label that
 * follows the call. Both routines end by popping saved registers and checking where the popped R14
 * leads.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F3198(RecompContext ctx)
        {
            // Each constant tested below is one that this routine stores in R14 before one of its
            // calls, so a match resumes execution just after that call.
            Recomp.NoteEntry(41890200u);
            // This is the caller's return target with bit 0 cleared. The epilogue compares popped
            // return values against it to tell a plain return from any other jump.
            uint r14 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41890240u))
                    goto L0;
                if (Recomp.TakePendingResume(41890256u))
                    goto L1;
                if (Recomp.TakePendingResume(41890284u))
                    goto L2;
            }
            Scheduler.Cycles += 12L;
            Recomp.NoteBlock(ctx, 41890200u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41890200u);
            // The upper half of R0 is compared with 1. For example, R0 = 0x00010005 gives R1 = 1
            // and sets Z, so execution continues below. Any other upper half takes the early exit.
            ctx.R1 = ctx.R0 >> 16;
            uint r10;
            uint r11;
            uint r12;
            uint r13;
            uint r8;
            uint r9;
            r10 = ctx.R1;
            r11 = 1u;
            r12 = r10 - r11;
            ctx.N = (int)r12 < 0;
            ctx.Z = r12 == 0;
            ctx.C = r10 >= r11;
            ctx.V = (int)((r10 ^ r11) & (r10 ^ r12)) < 0;
            if (!ctx.Z)
            {
                // On the early exit, R14 is kept in r8, the helper runs, and TailJump continues
                // from there. This routine's own epilogue is skipped.
                Scheduler.Cycles += 22L;
                r8 = ctx.R14;
                Funcs.static_2_027F3184(ctx);
                Recomp.TailJump(ctx, r8, r14);
                return;
            }
            Scheduler.Cycles += 46L;
            // R6 and R7 must already hold valid pointers on entry because nothing here sets them.
            // The halfword at R7+16, minus 24, is written to R6. FUN_027EB86C is then called with
            // R0 = R6+3 and R1 set to the low byte of the halfword at R7+18.
            ctx.R1 = Loads.Halfword(ctx.R7 + 16u);
            ctx.R0 = ctx.R6 + 3u;
            r9 = ctx.R1;
            ctx.R1 = r9 - 24u;
            Memory.Write16(ctx.R6, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R7 + 18u);
            r10 = ctx.R1;
            ctx.R1 = r10 & 255u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41890240u;
            Recomp.PushActiveCall(41890240u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890240u))
                return;
            L0:;
            Scheduler.Cycles += 18L;
            // This is the second call to the same helper, with R0 = R6+2 and the low byte of the
            // halfword at R7+14.
            ctx.R1 = Loads.Halfword(ctx.R7 + 14u);
            ctx.R0 = ctx.R6 + 2u;
            uint r1;
            uint r2;
            r1 = ctx.R1;
            ctx.R1 = r1 & 255u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41890256u;
            Recomp.PushActiveCall(41890256u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890256u))
                return;
            L1:;
            Scheduler.Cycles += 14L;
            // If the halfword at R6 is zero, the copy is skipped. Otherwise FUN_037FE7E4 gets R0 =
            // R7+44, R1 = R6+8 and R2 = that halfword plus 1.
            ctx.R2 = Loads.Halfword(ctx.R6);
            r2 = ctx.R2;
            r10 = 0u;
            r11 = r2 - r10;
            ctx.N = (int)r11 < 0;
            ctx.Z = r11 == 0;
            ctx.C = r2 >= r10;
            ctx.V = (int)((r2 ^ r10) & (r2 ^ r11)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R7 + 44u;
                ctx.R1 = ctx.R6 + 8u;
                ctx.R2 = ctx.R2 + 1u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 41890284u;
                Recomp.PushActiveCall(41890284u);
                Funcs.FUN_037FE7E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890284u))
                    return;
            }
            L2:;
            // Six words (R3 to R7 and R14) are popped from R13 and R13 moves up by 24. This
            // routine did not push them, so they must already be on the stack when it is entered.
            while (true)
            {
                Scheduler.Cycles += 10L;
                uint r13_1;
                r13 = ctx.R13;
                r13_1 = r13;
                ctx.R3 = Memory.Read32(r13_1);
                ctx.R4 = Memory.Read32(r13_1 + 4u);
                ctx.R5 = Memory.Read32(r13_1 + 8u);
                ctx.R6 = Memory.Read32(r13_1 + 12u);
                ctx.R7 = Memory.Read32(r13_1 + 16u);
                ctx.R14 = Memory.Read32(r13_1 + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6);
                ctx.R13 = r13 + 24u;
                uint r15;
                r15 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u);
                // If the popped address equals the call's return target, the loop breaks to a
                // normal return. A value matching the resume point after FUN_037FE7E4 repeats the
                // pop. An address inside this routine's own range throws, because unsigned
                // wraparound makes the subtraction test true only for values from 41890202 up to
                // 41890291. Any other address is dispatched indirectly.
                if ((r15 & 4294967294u) != r14)
                {
                    if ((r15 & 4294967294u) == 41890284u)
                        continue;
                    if ((r15 & 4294967294u) - 41890202u < 90u)
                        throw Recomp.JumpError("FUN_027F3198", 41890288u, r15);
                    uint r142;
                    r142 = ctx.R14;
                    Recomp.IndirectJump(ctx, r15);
                    Recomp.TailJump(ctx, r142, r14);
                }
                break;
            }
            // Bit 5 of CPSR is cleared, then set again from bit 0 of the return value in R14.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }

        public static void FUN_027F31F8(RecompContext ctx)
        {
            // The six constants below mark the resume points after the three calls and the return
            // addresses that the epilogue switch recognises.
            Recomp.NoteEntry(41890296u);
            uint r14 = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41890348u))
                    goto L0;
                if (Recomp.TakePendingResume(41890368u))
                    goto L1;
                if (Recomp.TakePendingResume(41890376u))
                    goto L2;
                if (Recomp.TakePendingResume(41890384u))
                    goto L3;
                if (Recomp.TakePendingResume(41890484u))
                    goto L4;
                if (Recomp.TakePendingResume(41890488u))
                    goto L5;
            }
            Scheduler.Cycles += 60L;
            Recomp.NoteBlock(ctx, 41890296u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 41890296u);
            uint r13_1;
            uint r13;
            uint r10;
            uint r11;
            uint r12;
            uint r3;
            uint r4;
            uint r5;
            uint r6;
            uint r8;
            uint r9;
            // R4, R5, R6 and R14 are pushed in a 16-byte frame. The epilogue pops the same four
            // registers from it.
            r13 = ctx.R13;
            r13_1 = r13 - 16u;
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 4u, ctx.R5);
            Memory.Write32(r13_1 + 8u, ctx.R6);
            Memory.Write32(r13_1 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 4);
            ctx.R13 = r13 - 16u;
            // R4 holds a pointer to a base pointer, and the base is reloaded through R4 later. R5
            // keeps the caller's R0.
            ctx.R4 = Loads.Word(41890496u);
            ctx.R5 = ctx.R0;
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R1 + 768u;
            r10 = ctx.R0;
            // If the halfword at base+844 is not 64, the routine returns at once with R0 = 1. R6
            // becomes base+836 for the two calls below.
            ctx.R0 = Loads.Halfword(r10 + 76u);
            ctx.R6 = ctx.R1 + 836u;
            r11 = ctx.R0;
            r12 = 64u;
            r3 = r11 - r12;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            ctx.C = r11 >= r12;
            ctx.V = (int)((r11 ^ r12) & (r11 ^ r3)) < 0;
            if (!ctx.Z)
            {
                ctx.R0 = 1u;
                Scheduler.Cycles += 22L;
                goto L5;
            }
            Scheduler.Cycles += 12L;
            // Two FUN_027EAFF8 checks must both return nonzero, one on R5+30 and R6+100 and one on
            // R5+36 and R6+130. If either returns zero, the routine goes to L2 and returns 1.
            ctx.R0 = ctx.R5 + 30u;
            ctx.R1 = ctx.R6 + 100u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41890348u;
            Recomp.PushActiveCall(41890348u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890348u))
                return;
            L0:;
            Scheduler.Cycles += 8L;
            r4 = ctx.R0;
            r5 = 0u;
            r6 = r4 - r5;
            ctx.N = (int)r6 < 0;
            ctx.Z = r6 == 0;
            ctx.C = r4 >= r5;
            ctx.V = (int)((r4 ^ r5) & (r4 ^ r6)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L2;
            }
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R5 + 36u;
            ctx.R1 = ctx.R6 + 130u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41890368u;
            Recomp.PushActiveCall(41890368u);
            Funcs.FUN_027EAFF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890368u))
                return;
            L1:;
            Scheduler.Cycles += 8L;
            uint r34;
            uint r35;
            uint r36;
            r34 = ctx.R0;
            r35 = 0u;
            r36 = r34 - r35;
            ctx.N = (int)r36 < 0;
            ctx.Z = r36 == 0;
            ctx.C = r34 >= r35;
            ctx.V = (int)((r34 ^ r35) & (r34 ^ r36)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L3;
            }
            L2:;
            Scheduler.Cycles += 8L;
            ctx.R0 = 1u;
            Scheduler.Cycles += 22L;
            goto L5;
            L3:;
            Scheduler.Cycles += 174L;
            uint r27;
            uint r28;
            // The halfword at R5+16, minus 28, is stored at R5+6. Because R1 = R5-16, the next two
            // stores land at R5-4 (the low half of a word loaded from a fixed address) and at R5-2
            // (the value 24).
            ctx.R0 = Loads.Halfword(ctx.R5 + 16u);
            ctx.R2 = Loads.Word(41890500u);
            ctx.R1 = ctx.R5 - 16u;
            r6 = ctx.R0;
            ctx.R3 = r6 - 28u;
            ctx.R0 = 24u;
            Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R3);
            Memory.Write16(ctx.R1 + 12u, (ushort)ctx.R2);
            Memory.Write16(ctx.R1 + 14u, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R2 = Loads.Word(41890504u);
            r10 = ctx.R0;
            ctx.R0 = r10 + 1024u;
            ctx.R5 = Loads.Halfword(ctx.R2);
            ctx.R2 = Loads.Halfword(ctx.R2 + 4u);
            r6 = ctx.R0;
            ctx.R3 = Loads.Halfword(r6 + 226u);
            r8 = ctx.R2;
            // Bit 15 of each halfword read through R2 is moved into a flag bit. The one at offset
            // 4 gives 0x8000 >> 4 = 0x0800 and the one at offset 0 gives 0x8000 >> 3 = 0x1000.
            // Because the masked value is at most 0x8000, the arithmetic shift cannot spread the
            // sign bit. Both bits are ORed with the halfword at base+1250, the <<16 and >>16 pair
            // truncates the result to 16 bits, and it is ORed into the halfword at R5+8 in place.
            ctx.R0 = r8 & 32768u;
            r9 = ctx.R1;
            ctx.R12 = Loads.Halfword(r9 + 24u);
            r11 = ctx.R5;
            ctx.R2 = r11 & 32768u;
            r12 = ctx.R3;
            ctx.R0 = r12 | (uint)((int)ctx.R0 >> 4);
            r27 = ctx.R0;
            ctx.R0 = r27 | (uint)((int)ctx.R2 >> 3);
            r28 = ctx.R0;
            ctx.R0 = r28 << 16;
            r3 = ctx.R12;
            r34 = ctx.R0 >> 16;
            ctx.R0 = r3 | r34;
            Memory.Write16(ctx.R1 + 24u, (ushort)ctx.R0);
            // FUN_037F8CA0 receives base+392. After it returns, R0 is set to 0 as the result for
            // this successful path.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R0 + 392u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41890484u;
            Recomp.PushActiveCall(41890484u);
            Funcs.FUN_037F8CA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41890484u))
                return;
            L4:;
            Scheduler.Cycles += 4L;
            ctx.R0 = 0u;
            L5:;
            uint r13_2;
            // The epilogue pops the four saved words and raises R13 by 16. A match with the
            // caller's return target ends the loop. Popped values matching known labels re-enter
            // L2 or L3, or repeat the pop. Addresses from 41890298 up to 41890495 throw, and
            // anything else is dispatched indirectly.
            while (true)
            {
                Scheduler.Cycles += 10L;
                uint j2;
                r13_2 = ctx.R13;
                j2 = r13_2;
                ctx.R4 = Memory.Read32(j2);
                ctx.R5 = Memory.Read32(j2 + 4u);
                ctx.R6 = Memory.Read32(j2 + 8u);
                ctx.R14 = Memory.Read32(j2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(j2, 4);
                ctx.R13 = r13_2 + 16u;
                uint r15;
                r15 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r15, (r15 & 1u) != 0u);
                if ((r15 & 4294967294u) == r14)
                    break;
                switch (r15 & 4294967294u)
                {
                    case 41890376u:
                        goto L2;

                    case 41890384u:
                        goto L3;

                    case 41890488u:
                        continue;
                }
                if ((r15 & 4294967294u) - 41890298u < 198u)
                    throw Recomp.JumpError("FUN_027F31F8", 41890492u, r15);
                uint r142;
                r142 = ctx.R14;
                Recomp.IndirectJump(ctx, r15);
                Recomp.TailJump(ctx, r142, r14);
                break;
            }
            // As in the first routine, bit 0 of the final R14 decides bit 5 of CPSR.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
