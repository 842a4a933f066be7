/*
 * Emulates a short chain of ARM7 Thumb routines. Unless R2 is non-zero, FUN_027E02A4 takes a 7-bit
 * value from bits 8–14 of R1 and passes it to FUN_027E0260. Depending on the answer, a flag word
 * at offset 84 of a structure found through a literal pointer, and FUN_027E0304's result, it may
 * then call FUN_027E0310 with a code of 1, 3 or 4 in R1. FUN_027E0310 packs the value and code
 * into R5 and calls FUN_027E0340 until it gets a non-negative result. Every method charges cycles
 * to Scheduler, can re-enter at labelled points through Recomp's pending-resume protocol, and
 * checks where it returns.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Call sites, flags and stack traffic mirror the Thumb code at 0x027E02A4; the push of R4
        /// and LR at entry is undone by the pop at got_27E02F0.
        /// </summary>
        public static void FUN_027E02A4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E02A4u);
            // Bit 0 of R14 is the Thumb marker, so it is cleared before the caller's address is
            // compared with the popped return target.
            uint returnAddress = ctx.R14 & ~1u;
            // When execution is being restored mid-function, control jumps straight to the
            // matching label and skips the entry block, including the stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E02BAu)) goto resume_27E02BA;
                if (Recomp.TakePendingResume(0x027E02CCu)) goto resume_27E02CC;
                if (Recomp.TakePendingResume(0x027E02DEu)) goto resume_27E02DE;
                if (Recomp.TakePendingResume(0x027E02E8u)) goto got_27E02E8;
                if (Recomp.TakePendingResume(0x027E02ECu)) goto got_27E02EC;
                if (Recomp.TakePendingResume(0x027E02F0u)) goto got_27E02F0;
            }
            Scheduler.Cycles += 20;
            Recomp.NoteBlock(ctx, 0x027E02A4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E02A4u);
            // Emulates PUSH {R4, LR}. The lower address gets R4 and SP moves down by 8 only after
            // both writes.
            uint stackAddress = ctx.R13;
            uint ea = stackAddress - 8u;
            Memory.Write32(ea, ctx.R4);
            Memory.Write32(ea + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2);
            ctx.R13 = stackAddress - 8;
            uint rn = ctx.R2;
            uint rd = 0u;
            uint tmp_0 = rn - rd;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ tmp_0)) < 0;
            // A non-zero R2 skips all work and goes straight to the pop and return, with R4 still
            // unchanged.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 18;
                goto got_27E02F0;
            }
            Scheduler.Cycles += 16;
            // Computes R4 = (R1 >> 8) & 0x7F in steps: 0x7F00 masks bits 8–14, the shift left by 8
            // and the shift right by 16 move them down. Example: R1 = 0x1234 gives 0x1200, then
            // 0x120000, then R4 = 0x12.
            ctx.R0 = 127u;
            ctx.R0 <<= 8;
            ctx.R0 &= ctx.R1;
            ctx.R0 <<= 8;
            ctx.R4 = ctx.R0 >> 16;
            rn = ctx.R4;
            rd = 0u;
            tmp_0 = rn + rd;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.C = tmp_0 < rn;
            ctx.V = (int)((rn ^ tmp_0) & (rd ^ tmp_0)) < 0;
            ctx.R0 = tmp_0;
            Scheduler.Cycles += 18;
            // R14 gets the return address with bit 0 set for Thumb, and the active-call stack
            // marks this call site. If an unwind is running that cannot resume here, the method
            // returns at once without popping its frame.
            ctx.R14 = 0x027E02BBu;
            Recomp.PushActiveCall(0x027E02BAu);
            Funcs.FUN_027E0260(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E02BAu)) return;
        resume_27E02BA:
            Scheduler.Cycles += 4;
            rn = ctx.R0;
            rd = 1u;
            tmp_0 = rn - rd;
            ctx.Z = tmp_0 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 18;
                goto got_27E02E8;
            }
            Scheduler.Cycles += 12;
            // Runs only when FUN_027E0260 returned exactly 1. The structure pointer comes from a
            // literal word and its word at offset 84 acts as a flag.
            ctx.R0 = Word(0x27E02F8u);
            ctx.R1 = Word ((ctx.R0 + 84));
            rn = ctx.R1;
            rd = 0u;
            tmp_0 = rn - rd;
            ctx.Z = tmp_0 == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ tmp_0)) < 0;
            // A zero flag leads to the claiming path below. A set flag calls FUN_027E0310 with R0
            // = R4 and R1 = 3.
            if (ctx.Z)
            {
                Scheduler.Cycles += 18;
                goto resume_27E02CC;
            }
            Scheduler.Cycles += 6;
            rn = ctx.R4;
            rd = 0u;
            tmp_0 = rn + rd;
            ctx.C = tmp_0 < rn;
            ctx.V = (int)((rn ^ tmp_0) & (rd ^ tmp_0)) < 0;
            ctx.R0 = tmp_0;
            rd = 0x00000003;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R1 = rd;
            Scheduler.Cycles += 18;
            goto got_27E02EC;
        // Sets the flag at offset 84 to 1 through the R0 it was tested with. R4 is then stored as
        // a halfword at offset 24 of a second literal-addressed structure before FUN_027E0304 is
        // called with R1 = 0 and R2 = 0.
        resume_27E02CC:
            Scheduler.Cycles += 50;
            ctx.R1 = 1u;
            Memory.Write32((ctx.R0 + 84), ctx.R1);
            ctx.R0 = Word(0x27E02FCu);
            ctx.R1 = 0u;
            Memory.Write16((ctx.R0 + 24), (ushort)ctx.R4);
            ctx.R0 = Word(0x27E0300u);
            rd = 0x00000000;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R2 = rd;
            Scheduler.Cycles += 18;
            ctx.R14 = 0x027E02DFu;
            Recomp.PushActiveCall(0x027E02DEu);
            Funcs.FUN_027E0304(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E02DEu)) return;
        resume_27E02DE:
            Scheduler.Cycles += 4;
            rn = ctx.R0;
            rd = 0u;
            tmp_0 = rn - rd;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ tmp_0)) < 0;
            // A non-zero result from FUN_027E0304 returns without calling FUN_027E0310. Zero calls
            // it with R1 = 4.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += 18;
                goto got_27E02F0;
            }
            Scheduler.Cycles += 6;
            rn = ctx.R4;
            rd = 0u;
            tmp_0 = rn + rd;
            ctx.C = tmp_0 < rn;
            ctx.V = (int)((rn ^ tmp_0) & (rd ^ tmp_0)) < 0;
            ctx.R0 = tmp_0;
            rd = 0x00000004;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R1 = rd;
            Scheduler.Cycles += 18;
            goto got_27E02EC;
        // Reached when FUN_027E0260 did not return 1, and calls FUN_027E0310 with R0 = R4 and R1 =
        // 1.
        got_27E02E8:
            Scheduler.Cycles += 4;
            rn = ctx.R4;
            rd = 0u;
            tmp_0 = rn + rd;
            ctx.C = tmp_0 < rn;
            ctx.V = (int)((rn ^ tmp_0) & (rd ^ tmp_0)) < 0;
            ctx.R0 = tmp_0;
            rd = 1u;
            ctx.N = (int)rd < 0;
            ctx.Z = rd == 0;
            ctx.R1 = rd;
        // Shared call point for codes 1, 3 and 4. R0 and R1 are already loaded by whichever path
        // arrived here.
        got_27E02EC:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 18;
            ctx.R14 = 0x027E02F1u;
            Recomp.PushActiveCall(0x027E02F0u);
            Funcs.FUN_027E0310(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E02F0u)) return;
        // Emulates POP {R4} followed by popping the saved LR into R3. SP ends 8 higher, back where
        // it was at entry.
        got_27E02F0:
            Scheduler.Cycles += 10;
            uint t_0 = ctx.R13;
            uint t_1 = t_0;
            ctx.R4 = Memory.Read32(t_1);
            ctx.R13 = t_0 + 4u;
            uint t_2 = ctx.R13;
            uint t_3 = t_2;
            ctx.R3 = Memory.Read32(t_3);
            ctx.R13 = t_2 + 4u;
            uint t_4 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_4, (t_4 & 1u) != 0);
            // The usual case: the popped target matches the caller's R14, so only the Thumb state
            // is restored.
            if ((t_4 & ~1u) == returnAddress) goto just_return;
            uint t_5 = (t_4 & ~1u);
            // Popped targets that name a label in this method continue here instead of leaving the
            // method.
            if (t_5 <= 0x027E02E8u)
            {
                switch (t_5)
                {
                    case 0x027E02CCu: goto resume_27E02CC;
                    case 0x027E02E8u: goto got_27E02E8;
                }
            }
            else if (t_5 == 0x027E02ECu) goto got_27E02EC;
            else if (t_5 == 0x027E02F0u) goto got_27E02F0;
            // Any other target within the method's 80-byte range is not a label, so it cannot be
            // continued and is reported as a jump error.
            if ((t_4 & ~1u) - 0x027E02A6u < 80) throw Recomp.JumpError("FUN_027E02A4", 0x027E02F4u, t_4);
            uint returnAddress1 = ctx.R14;
            // Targets outside the method are dispatched indirectly. TailJump then reconciles the
            // R14 seen before the jump with this method's own return address.
            Recomp.IndirectJump(ctx, t_4);
            Recomp.TailJump(ctx, returnAddress1, returnAddress);
        // Bit 5 of CPSR is the Thumb flag. It is rewritten from bit 0 of the target, and the 0xFF
        // mask limits the write to the control byte.
        just_return:
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t_4 & 1u) << 5, 0x000000FF);
        }
        /// <summary>
        /// Does no work of its own besides jumping to the address stored in the literal word at
        /// 0x27E030C. The entry block is skipped when resuming at 0x027E0308.
        /// </summary>
        public static void FUN_027E0304(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0304u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume == false || Recomp.TakePendingResume(0x027E0308u) == false)
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x027E0304u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0304u);
                Scheduler.Cycles += 22;
            }
        resume_27E0308:
            Scheduler.Cycles += 6;
            uint t_6 = Word(0x27E030Cu);
            Scheduler.Cycles += CPUTiming.JumpCycles(t_6, false);
            // If the literal target is not the caller's return address, it is either this method's
            // own label, an address inside the method that is not a label (an error), or an
            // outside address that is dispatched indirectly.
            if ((t_6 & ~1u) != returnAddress)
            {
                if ((t_6 & ~1u) == 0x027E0308u) goto resume_27E0308;
                if ((t_6 & ~1u) - 0x027E0306u < 6u) throw Recomp.JumpError("FUN_027E0304", 0x027E0308u, t_6);
                uint returnAddress1 = ctx.R14;
                Recomp.IndirectJump(ctx, t_6);
                Recomp.TailJump(ctx, returnAddress1, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0x000000FF);
        }
        /// <summary>
        /// Saves R4–R6 and LR, then retries FUN_027E0340 with R0 = 5, R1 = the packed word and R2 =
        /// 0 until it returns a non-negative value.
        /// </summary>
        public static void FUN_027E0310(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0310u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027E032Cu)) goto resume_27E032C;
                if (Recomp.TakePendingResume(0x027E0336u)) goto resume_27E0336;
            }
            Scheduler.Cycles += 42;
            Recomp.NoteBlock(ctx, 0x027E0310u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0310u);
            uint stackAddress = ctx.R13;
            uint ea = stackAddress - 16u;
            Memory.Write32(ea, ctx.R4);
            Memory.Write32(ea + 4u, ctx.R5);
            Memory.Write32(ea + 8u, ctx.R6);
            Memory.Write32(ea + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4);
            ctx.R13 = stackAddress - 16;
            // Builds R5 = ((R0 << 8) & 0x7F00) | 0x8000 | (R1 & 0xFF). Here 2 << 14 is 0x8000, and
            // the shifts left and right by 24 keep the low byte of R1. Example: R0 = 0x12 and R1 =
            // 3 give 0x1200 | 0x8000 | 3 = 0x9203.
            ctx.R2 = ctx.R0 << 8;
            ctx.R0 = 127u;
            ctx.R0 <<= 8;
            ctx.R2 &= ctx.R0;
            ctx.R0 = 2u;
            ctx.R0 <<= 14;
            ctx.R2 |= ctx.R0;
            ctx.R0 = ctx.R1 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint rd = ctx.R2 | ctx.R0;
            ctx.R5 = rd;
            ctx.R4 = 5u;
            ctx.R6 = 0u;
        // Top of the retry loop. It is a block start, so pending events are serviced on every
        // pass. R0, R1 and R2 are reloaded because the callee may change them.
        resume_27E032C:
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x027E032Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E032Cu);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5;
            uint rn = ctx.R6;
            rd = 0u;
            uint tmp_0 = rn + rd;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.C = tmp_0 < rn;
            ctx.V = (int)((rn ^ tmp_0) & (rd ^ tmp_0)) < 0;
            ctx.R2 = tmp_0;
            Scheduler.Cycles += 18;
            ctx.R14 = 0x027E0337u;
            Recomp.PushActiveCall(0x027E0336u);
            Funcs.FUN_027E0340(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0336u)) return;
        resume_27E0336:
            Scheduler.Cycles += 4;
            rn = ctx.R0;
            rd = 0u;
            tmp_0 = rn - rd;
            ctx.N = (int)tmp_0 < 0;
            ctx.Z = tmp_0 == 0;
            ctx.C = rn >= rd;
            ctx.V = (int)((rn ^ rd) & (rn ^ tmp_0)) < 0;
            // N != V after comparing with zero is the signed "less than" test, so any negative
            // result loops back for another attempt with the same arguments.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 18;
                goto resume_27E032C;
            }
            Scheduler.Cycles += 10;
            uint t_7 = ctx.R13;
            uint t_8 = t_7;
            ctx.R4 = Memory.Read32(t_8);
            ctx.R5 = Memory.Read32(t_8 + 4u);
            ctx.R6 = Memory.Read32(t_8 + 8u);
            // Emulates POP {R4-R6}, then loads the saved LR into R3 as the return target. SP ends
            // 16 higher, back where it was at entry.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_8, 3);
            ctx.R13 = t_7 + 12u;
            uint t_9 = ctx.R13;
            uint t_10 = t_9;
            ctx.R3 = Memory.Read32(t_10);
            ctx.R13 = t_9 + 4u;
            uint t_11 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_11, (t_11 & 1u) != 0);
            if ((t_11 & ~1u) != returnAddress)
            {
                if ((t_11 & ~1u) == 0x027E032Cu) goto resume_27E032C;
                if ((t_11 & ~1u) - 0x027E0312u < 46u) throw Recomp.JumpError("FUN_027E0310", 0x027E033Eu, t_11);
                uint returnAddress1 = ctx.R14;
                Recomp.IndirectJump(ctx, t_11);
                Recomp.TailJump(ctx, returnAddress1, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t_11 & 1u) << 5, 0x000000FF);
        }
        /// <summary>
        /// Loads a fixed target into R12 and jumps there. Bit 0 of that constant is set, so the
        /// jump is charged and taken as Thumb.
        /// </summary>
        public static void FUN_027E0340(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027E0340u);
            uint returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume == false || Recomp.TakePendingResume(0x027E0344u) == false)
            {
                Scheduler.Cycles += 2;
                Recomp.NoteBlock(ctx, 0x027E0340u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0340u);
                Scheduler.Cycles += 22;
            }
        resume_27E0344:
            Scheduler.Cycles += 30;
            ctx.R12 = 0x037FEC49u;
            uint rd = ctx.R12;
            uint t_12 = rd;
            Scheduler.Cycles += CPUTiming.JumpCycles(t_12, (t_12 & 1u) != 0);
            // The fixed target normally differs from the caller's return address, so control goes
            // through IndirectJump. Addresses inside this method's 14-byte range other than
            // 0x027E0344 raise a jump error.
            if ((t_12 & ~1u) != returnAddress)
            {
                if ((t_12 & ~1u) == 0x027E0344u) goto resume_27E0344;
                if ((t_12 & ~1u) - 0x027E0342u < 14u) throw Recomp.JumpError("FUN_027E0340", 0x027E0348u, t_12);
                uint returnAddress1 = ctx.R14;
                Recomp.IndirectJump(ctx, t_12);
                Recomp.TailJump(ctx, returnAddress1, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0x000000FF);
        }
    }
}
