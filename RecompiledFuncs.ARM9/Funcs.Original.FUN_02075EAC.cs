/*
 * Emulates a Thumb routine that takes r0 and r1, passes r1 to FUN_02075D08, and has FUN_02019D10
 * write into the stack slot holding the saved r3. It then loads a halfword from r1+0xA and a
 * signed word from 0x0219E828+0x24. If that word is negative, it calls FUN_0202D894, FUN_0202E0AC
 * and FUN_020187F4 on 0x0219E7AC, stores the result back into the word, and calls FUN_0202E0AC
 * again. If the halfword is below the word, it passes 0x0219E7AC with the halfword times 0x14 to
 * FUN_0202E128, then 0x0219E7AC, r0 and 0x14 to FUN_0202E19C. Each call site has a resume label,
 * so an unwinding scheduler can re-enter partway through the body.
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
        /// Prologue: PUSH {r3-r7, lr}
        /// THUMB function.
        /// </summary>
        public static void FUN_02075EAC(RecompContext ctx) {
            NoteEntry(0x02075EACu);
            // The caller's return address with bit 0 cleared. The epilogue compares each popped
            // address against it to tell an ordinary return from a jump elsewhere.
            uint returnAddress = ctx.R14 & ~1u;
            // When a suspended call chain is being resumed, control jumps straight to the label
            // after the call that was in progress. This skips the prologue and every step before
            // that call.
            if (HasPendingResume) {
                if (TakePendingResume(0x02075EB8u)) goto resume_0x02075EB8;
                if (TakePendingResume(0x02075EC0u)) goto resume_0x02075EC0;
                if (TakePendingResume(0x02075ED6u)) goto resume_0x02075ED6;
                if (TakePendingResume(0x02075EDCu)) goto resume_0x02075EDC;
                if (TakePendingResume(0x02075EE2u)) goto resume_0x02075EE2;
                if (TakePendingResume(0x02075EEAu)) goto resume_0x02075EEA;
                if (TakePendingResume(0x02075EFEu)) goto resume_0x02075EFE;
                if (TakePendingResume(0x02075F08u)) goto resume_0x02075F08;
            }

            // Prologue
            Scheduler.Cycles += FetchCycles(0x02075EA0u, 6, true);
            NoteBlock(ctx, 0x02075EACu);
            // Events that are already due are serviced before the frame is built.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02075EACu);
            { uint sp = ctx.R13; uint frame = sp - 24u;
              Write32(frame, ctx.R3);
              Write32(frame + 4u, ctx.R4);
              Write32(frame + 8u, ctx.R5);
              Write32(frame + 12u, ctx.R6);
              Write32(frame + 16u, ctx.R7);
              Write32(frame + 20u, ctx.R14);
              Scheduler.Cycles -= SequentialSaving(frame, 6, true);
              ctx.R13 = sp - 24u; }
            // r1 is kept in r4 and r0 in r5 for use after the calls below. The epilogue restores
            // the caller's own r4 and r5.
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
            // Before each call, lr is set to the return point with bit 0 set and the call site is
            // marked active. Afterwards the function returns early if an unwind is running that it
            // cannot resume at that point.
            ctx.R14 = 0x02075EB9u;
            PushActiveCall(0x02075EB8u);
            Funcs.FUN_02075D08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EB8u)) return;
          resume_0x02075EB8:

            Scheduler.Cycles += FetchCycles(0x02075EA0u, 4, true);
            // sp points at the slot holding the saved r3, so FUN_02019D10 receives that slot's
            // address with r1 = 1. Whatever it leaves there is popped into r3 on return.
            ctx.R0 = ctx.R13;
            { uint value = 1u;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R1 = value; }
            Scheduler.Cycles += JumpCycles(0x02019D10u, true);
            ctx.R14 = 0x02075EC1u;
            PushActiveCall(0x02075EC0u);
            Funcs.FUN_02019D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EC0u)) return;
          resume_0x02075EC0:

            Scheduler.Cycles += FetchCycles(0x02075EC0u, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F0Cu);
            ctx.R6 = 0x0219E828u;
            // r4 still holds the r1 argument here. It is replaced by the halfword at offset 0xA of
            // that structure, which is compared and scaled further down.
            ctx.R4 = Loads.Halfword(ctx.R4 + 0xAu);
            ctx.R0 = Loads.Word(ctx.R6 + 0x24u);
            { uint lhs = ctx.R0; uint rhs = 0u; uint diff = unchecked(lhs - rhs);
              ctx.N = unchecked((int)diff < 0);
              ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ diff)) < 0);
              if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x02075EEAu, true); goto resume_0x02075EEA; } }
            Scheduler.Cycles += FetchCycles(0x02075EC0u, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F10u);
            ctx.R7 = 0x0219E7ACu;
            // Calls FUN_0202D894 with r0 = 0x0219E7AC, r1 = the word at 0x0219E828+0x28 and r2 =
            // 0.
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
            ctx.R14 = 0x02075ED7u;
            PushActiveCall(0x02075ED6u);
            Funcs.FUN_0202D894(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075ED6u)) return;
          resume_0x02075ED6:

            Scheduler.Cycles += FetchCycles(0x02075EC0u, 3, true);
            { uint lhs = ctx.R7; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.N = unchecked((int)sum < 0);
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            Scheduler.Cycles += JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075EDDu;
            PushActiveCall(0x02075EDCu);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EDCu)) return;
          resume_0x02075EDC:

            Scheduler.Cycles += FetchCycles(0x02075EC0u, 2, true) + FetchCycles(0x02075EE0u, 1, true);
            { uint value = 0x14u;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R1 = value; }
            // The false flag is the same Thumb-state argument that the epilogue derives from bit
            // 0, so this callee is timed as ARM code.
            Scheduler.Cycles += JumpCycles(0x020187F4u, false);
            ctx.R14 = 0x02075EE3u;
            PushActiveCall(0x02075EE2u);
            Funcs.FUN_020187F4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EE2u)) return;
          resume_0x02075EE2:

            Scheduler.Cycles += FetchCycles(0x02075EE0u, 4, true);
            // FUN_020187F4's result replaces the word tested above. A later run therefore skips
            // that block whenever the stored value is non-negative.
            Write32(ctx.R6 + 0x24u, ctx.R0);
            { uint lhs = ctx.R7; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.N = unchecked((int)sum < 0);
              ctx.Z = sum == 0u;
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            Scheduler.Cycles += JumpCycles(0x0202E0ACu, true);
            ctx.R14 = 0x02075EEBu;
            PushActiveCall(0x02075EEAu);
            Funcs.FUN_0202E0AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EEAu)) return;
          resume_0x02075EEA:

            Scheduler.Cycles += FetchCycles(0x02075EE0u, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F0Cu);
            ctx.R0 = 0x0219E828u;
            // The word is re-read because, on the fall-through path, it has just been overwritten.
            ctx.R0 = Loads.Word(ctx.R0 + 0x24u);
            { uint lhs = ctx.R4; uint rhs = ctx.R0; uint diff = unchecked(lhs - rhs);
              ctx.N = unchecked((int)diff < 0);
              ctx.Z = diff == 0u;
              ctx.C = lhs >= rhs;
              ctx.V = unchecked((int)((lhs ^ rhs) & (lhs ^ diff)) < 0);
              if (ctx.N == ctx.V) { Scheduler.Cycles += JumpCycles(0x02075F08u, true); goto resume_0x02075F08; } }
            Scheduler.Cycles += FetchCycles(0x02075EE0u, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x02075F10u);
            ctx.R6 = 0x0219E7ACu;
            ctx.R1 = 0x14u;
            { uint lhs = ctx.R6; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R0 = sum; }
            { uint product = unchecked(ctx.R4 * ctx.R1); ctx.R1 = product;
              ctx.N = unchecked((int)product < 0);
              ctx.Z = product == 0u; }
            Scheduler.Cycles += JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x02075EFFu;
            PushActiveCall(0x02075EFEu);
            Funcs.FUN_0202E128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075EFEu)) return;
          resume_0x02075EFE:

            Scheduler.Cycles += FetchCycles(0x02075EE0u, 1, true) + FetchCycles(0x02075F00u, 4, true);
            // r0 comes from r6, which was set to 0x0219E7AC before the previous call. r1 is the
            // original r0 argument kept in r5.
            ctx.R0 = ctx.R6;
            { uint lhs = ctx.R5; uint rhs = 0u; uint sum = unchecked(lhs + rhs);
              ctx.C = sum < lhs;
              ctx.V = unchecked((int)((lhs ^ sum) & (rhs ^ sum)) < 0);
              ctx.R1 = sum; }
            { uint value = 0x14u;
              ctx.N = unchecked((int)value < 0);
              ctx.Z = value == 0u;
              ctx.R2 = value; }
            Scheduler.Cycles += JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x02075F09u;
            PushActiveCall(0x02075F08u);
            Funcs.FUN_0202E19C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02075F08u)) return;
          resume_0x02075F08:

            uint target;
            {
                uint masked;
                // Pops r3–r7 and the saved lr, then frees the 24-byte frame. The popped address
                // decides what happens next: the caller's address ends the function, 0x02075EEA
                // re-enters the body at the compare, 0x02075F08 repeats the pop, and any other
                // address leaves through IndirectJump.
                do {
                    Scheduler.Cycles += 1L + FetchCycles(0x02075F00u, 1, true);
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
                    if ((target & ~1u) == returnAddress) goto break_check_0x02075F08;
                    masked = target & ~1u;
                    if (masked == 0x02075EEAu) goto resume_0x02075EEA;
                } while (masked == 0x02075F08u);
                // Any other address from 0x02075EAE up to, but not including, 0x02075F14 raises
                // JumpError. For example, 0x02075EF0 - 0x02075EAE = 0x42 = 66, which is below 102.
                if (unchecked((target & ~1u) - 0x02075EAEu) < 102u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02075EAC", 0x02075F08u, target);
                // lr is captured before IndirectJump so that TailJump can continue with it and
                // with the caller's return address.
                uint savedLr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr, returnAddress);
            }
          // Copies bit 0 of the popped return address into CPSR bit 5, the Thumb state bit, and
          // keeps every other bit.
          break_check_0x02075F08:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (target & 0x01u) << 5, 0xFF);
        }
    }
}
