/*
 * Emulates a Thumb routine that uses its r1 argument twice: first it passes r1 to FUN_02075D08,
 * then it reads a halfword from r1+0xA. It compares that halfword against the signed word at
 * 0x0219E8D4+0x24 and, if the halfword is smaller, has FUN_0202E128 and FUN_0202E19C work on
 * 0x0219E858 with the r0 argument. Before that compare, a negative word is refreshed through
 * FUN_0202D894, FUN_0202E0AC and FUN_020187F4. Eight call sites each have a resume label that the
 * scheduler can jump back to. Registers r3–r7 travel through one 24-byte stack frame from the
 * prologue to the epilogue, and the r3 slot doubles as FUN_02019D10's output.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Same shape as 0x02075EAC, with a different table and an element size of 10.
        ///
        /// Prologue: PUSH {r3-r7, lr}
        /// THUMB function.
        /// </summary>
        public static void FUN_02075F14(RecompContext ctx) {
            NoteEntry(0x02075F14u);
            // Bit 0 is cleared so the comparison against popped addresses ignores Thumb state.
            uint returnAddress = ctx.R14 & ~1u;
            // Declared ahead of the resume gotos, so the epilogue loop and the CPSR update after
            // it share one variable from any entry point.
            uint target;
            // A pending resume jumps to the label just past the interrupted call. The prologue and
            // all earlier steps are skipped.
            if (HasPendingResume) {
                if (TakePendingResume(0x02075F20u)) goto resume_0x02075F20;
                if (TakePendingResume(0x02075F28u)) goto resume_0x02075F28;
                if (TakePendingResume(0x02075F3Eu)) goto resume_0x02075F3E;
                if (TakePendingResume(0x02075F44u)) goto resume_0x02075F44;
                if (TakePendingResume(0x02075F4Au)) goto resume_0x02075F4A;
                if (TakePendingResume(0x02075F52u)) goto resume_0x02075F52;
                if (TakePendingResume(0x02075F66u)) goto resume_0x02075F66;
                if (TakePendingResume(0x02075F70u)) goto resume_0x02075F70;
            }

            // Prologue
            Scheduler.Cycles += FetchCycles(0x02075F00u, 6, true);
            NoteBlock(ctx, 0x02075F14u);
            // Due events are handled before any register is saved.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075F14u);
            { uint sp = ctx.R13; uint frame = sp - 24u;
              Write32(frame, ctx.R3);
              Write32(frame + 4u, ctx.R4);
              Write32(frame + 8u, ctx.R5);
              Write32(frame + 12u, ctx.R6);
              Write32(frame + 16u, ctx.R7);
              Write32(frame + 20u, ctx.R14);
              Scheduler.Cycles -= SequentialSaving(frame, 6, true);
              ctx.R13 = sp - 24u; }
            // The r0 and r1 arguments are parked in r5 and r4, whose caller values are already
            // saved in the frame.
            ctx.R4 = ctx.R1;
            ctx.R5 = ctx.R0;

            // Body
            { uint lhs = ctx.R4; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.N = unchecked((int)sum < 0);
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            Scheduler.Cycles += JumpCycles(0x02075D08u, true);
            // lr gets the return point with bit 0 set. After the call, the function returns unless
            // an active unwind can resume at this site.
            ctx.R14 = 0x02075F21u;
            PushActiveCall(0x02075F20u);
            Funcs.FUN_02075D08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F20u)) return;
          resume_0x02075F20:

            Scheduler.Cycles += FetchCycles(0x02075F20u, 4, true);
            // r0 is the address of the saved-r3 slot, so FUN_02019D10 writes into memory that the
            // epilogue later pops into r3.
            ctx.R0 = ctx.R13;
            { uint value = 1u;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R1 = value; }
            Scheduler.Cycles += JumpCycles(0x02019D10u, true);
            ctx.R14 = 0x02075F29u;
            PushActiveCall(0x02075F28u);
            Funcs.FUN_02019D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F28u)) return;
          resume_0x02075F28:

            Scheduler.Cycles += FetchCycles(0x02075F20u, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F74u);
            ctx.R6 = 0x0219E8D4u;
            // Replaces the r1 argument in r4 with the halfword at its offset 0xA, zero-extended to
            // 32 bits.
            ctx.R4 = Loads.Halfword(ctx.R4 + 0xAu);
            ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
            { uint lhs = ctx.R0; uint rhs = 0u; uint diff = unchecked(lhs - rhs);
              ctx.N = unchecked((int)diff < 0);
              ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ diff)) < 0);
              if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x02075F52u, true); goto resume_0x02075F52; } }
            Scheduler.Cycles += FetchCycles(0x02075F20u, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F78u);
            ctx.R7 = 0x0219E858u;
            // FUN_0202D894 receives r0 = 0x0219E858, r1 = the word at 0x0219E8D4+0x28 and r2 = 0.
            ctx.R1 = Loads.Word(ctx.R6 + 0x28u);
            { uint lhs = ctx.R7; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            { uint value = 0u;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R2 = value; }
            Scheduler.Cycles += JumpCycles(0x0202D894u, true);
            ctx.R14 = 0x02075F3Fu;
            PushActiveCall(0x02075F3Eu);
            Funcs.FUN_0202D894(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F3Eu)) return;
          resume_0x02075F3E:

            Scheduler.Cycles += FetchCycles(0x02075F20u, 1, true) + FetchCycles(0x02075F40u, 2, true);
            { uint lhs = ctx.R7; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.N = unchecked((int)sum < 0);
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            Scheduler.Cycles += JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075F45u;
            PushActiveCall(0x02075F44u);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F44u)) return;
          resume_0x02075F44:

            Scheduler.Cycles += FetchCycles(0x02075F40u, 3, true);
            { uint value = 0xAu;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R1 = value; }
            Scheduler.Cycles += JumpCycles(0x020187F4u, false);
            ctx.R14 = 0x02075F4Bu;
            PushActiveCall(0x02075F4Au);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F4Au)) return;
          resume_0x02075F4A:

            Scheduler.Cycles += FetchCycles(0x02075F40u, 4, true);
            // The result overwrites the word just tested, and that word is read again at
            // 0x02075F52.
            Write32(ctx.R6 + 0x24u, ctx.R0);
            { uint lhs = ctx.R7; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.N = unchecked((int)sum < 0);
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            Scheduler.Cycles += JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075F53u;
            PushActiveCall(0x02075F52u);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F52u)) return;
          resume_0x02075F52:

            Scheduler.Cycles += FetchCycles(0x02075F40u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F74u);
            ctx.R0 = 0x0219E8D4u;
            // Both paths meet here. The fresh load picks up the value stored on the fall-through
            // path.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            { uint lhs = ctx.R4; uint rhs = ctx.R0; uint diff = unchecked(lhs - rhs);
              ctx.N = unchecked((int)diff < 0);
              ctx.Z = diff == 0u;
              ctx.C = lhs >= rhs;
              ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ diff)) < 0);
              if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x02075F70u, true); goto resume_0x02075F70; } }
            Scheduler.Cycles += FetchCycles(0x02075F40u, 3, true) + FetchCycles(0x02075F60u, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F78u);
            ctx.R6 = 0x0219E858u;
            ctx.R1 = 0xAu;
            { uint lhs = ctx.R6; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            { uint product = unchecked(ctx.R4 * ctx.R1); ctx.R1 = product;
              ctx.N = unchecked((int)product < 0);
              ctx.Z = product == 0u; }
            Scheduler.Cycles += JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x02075F67u;
            PushActiveCall(0x02075F66u);
            Funcs.FUN_0202E128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F66u)) return;
          resume_0x02075F66:

            Scheduler.Cycles += FetchCycles(0x02075F60u, 5, true);
            // r6 still holds 0x0219E858 from before FUN_0202E128, and r5 holds the r0 argument.
            // Together with r2 = 0xA, these are FUN_0202E19C's arguments.
            ctx.R0 = ctx.R6;
            { uint lhs = ctx.R5; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R1 = sum; }
            { uint value = 0xAu;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R2 = value; }
            Scheduler.Cycles += JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02075F71u;
            PushActiveCall(0x02075F70u);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F70u)) return;
          resume_0x02075F70:

            {
                uint masked;
                // Each pass restores r3–r7, takes the saved lr as the target and moves sp up 24
                // bytes. A target equal to the caller's address ends the function, 0x02075F52
                // re-enters the body at the compare, and 0x02075F70 pops again.
                do {
                    Scheduler.Cycles += 1L + FetchCycles(0x02075F60u, 1, true);
                    uint sp = ctx.R13;
                    ctx.R3 = Read32(sp);
                    ctx.R4 = Read32(sp + 4u);
                    ctx.R5 = Read32(sp + 8u);
                    ctx.R6 = Read32(sp + 12u);
                    ctx.R7 = Read32(sp + 16u);
                    target = Read32(sp + 20u);
                    Scheduler.Cycles -= SequentialSaving(sp, 6, false);
                    ctx.R13 = sp + 24u;
                    Scheduler.Cycles += JumpCycles(target, (target & 1u) != 0u);
                    if ((target & ~1u) == returnAddress) goto break_check_0x02075F70;
                    masked = target & ~1u;
                    if (masked == 0x02075F52u) goto resume_0x02075F52;
                } while (masked == 0x02075F70u);
                // Targets from 0x02075F16 up to, but not including, 0x02075F7C that reach this
                // point raise JumpError. For example, 0x02075F40 - 0x02075F16 = 0x2A = 42, which
                // is below 102. Any other target goes through IndirectJump and TailJump.
                if (unchecked((target & ~1u) - 0x02075F16u) < 102u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075F14", 0x02075F70u, target);
                // Saves lr before IndirectJump so TailJump receives the value from before that
                // jump.
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnAddress);
            }
          // Bit 0 of the popped return address becomes CPSR bit 5, the Thumb state bit, and all
          // other bits are kept.
          break_check_0x02075F70:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 0x01u) << 5, 0xFF);
        }
    }
}
