/*
 * Emulates two guest routines that work on an object whose address arrives in R0. The first
 * routine saves R3–R7 and the return address on the guest stack and updates a flag halfword at
 * offset 4. Depending on those flags it calls FUN_02029164, FUN_0200DFC0 and FUN_020290C0 with
 * pointers into the object (offsets 12, 48, 60) and into the structure passed in R1. It writes
 * results into words at offsets 8, 52 and 76, then restores registers and returns through the
 * popped address. Each call site is bracketed by PushActiveCall/PopActiveCall and followed by a
 * label, so a pending resume on entry can jump straight back to that point. The second routine
 * replaces R0 with the word at offset 12 and tail-jumps to a fixed guest address.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // func: FUN_02032B68
        public static void FUN_02032B68(RecompContext ctx)
        {
            Recomp.NoteEntry(33762152);
            // Return address with the Thumb bit cleared. The exit code compares the popped return
            // address against it to recognise a plain return to the caller.
            uint __tailTarget = ctx.R14 & ~1u;
            // Re-entry after an unwind: the first matching pending-resume label wins, and control
            // skips the entry cost, the push and everything before that label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33762210)) goto _L33762210;
                if (Recomp.TakePendingResume(33762232)) goto _L33762232;
                if (Recomp.TakePendingResume(33762240)) goto _L33762240;
                if (Recomp.TakePendingResume(33762250)) goto _L33762250;
                if (Recomp.TakePendingResume(33762270)) goto _L33762270;
                if (Recomp.TakePendingResume(33762272)) goto _L33762272;
                if (Recomp.TakePendingResume(33762290)) goto _L33762290;
                if (Recomp.TakePendingResume(33762300)) goto _L33762300;
                if (Recomp.TakePendingResume(33762322)) goto _L33762322;
                if (Recomp.TakePendingResume(33762330)) goto _L33762330;
                if (Recomp.TakePendingResume(33762348)) goto _L33762348;
                if (Recomp.TakePendingResume(33762358)) goto _L33762358;
                if (Recomp.TakePendingResume(33762382)) goto _L33762382;
                if (Recomp.TakePendingResume(33762384)) goto _L33762384;
                if (Recomp.TakePendingResume(33762394)) goto _L33762394;
                if (Recomp.TakePendingResume(33762396)) goto _L33762396;
            }
            // Charges fetch cycles for the entry block. Events are then serviced once the running
            // total reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33762144u, 12, true) + CPUTiming.FetchCycles(33762176u, 13, true);
            Recomp.NoteBlock(ctx, 33762152);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33762152);
            uint r13 = ctx.R13;
            // Frame layout is R3 at the new SP up to R14 at SP+20. The exit pops the words in the
            // same order, so both sides must change together.
            uint r13_24 = r13 - 24u;
            Memory.Write32(r13_24, ctx.R3);
            Memory.Write32(r13_24 + 4u, ctx.R4);
            Memory.Write32(r13_24 + 8u, ctx.R5);
            Memory.Write32(r13_24 + 12u, ctx.R6);
            Memory.Write32(r13_24 + 16u, ctx.R7);
            Memory.Write32(r13_24 + 20u, ctx.R14);
            // The multi-register store is charged as a burst, so the per-access savings are
            // subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_24, 6, true);
            ctx.R13 = r13 - 24u;
            // For the rest of the routine R5 holds the object, R6 the second argument and R4 the
            // third argument. Each stays in its register across the calls that follow.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Halfword(ctx.R5 + 4u);
            // R7 = 2 is the bit-1 mask here and later forms the threshold R7 << 10 = 2048.
            ctx.R7 = 2u;
            ctx.R4 = ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
            // Increments the four-bit counter in bits 4–7 of the flags and keeps the other bits.
            // For flags 0x0032 the field 3 becomes 4, giving 0x0042. For field 15 the sum 16 loses
            // its high bit in the << 28, so the field wraps to 0.
            ctx.R2 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 240u;
            ctx.R6 = ctx.R1;
            ctx.R3 = ctx.R2;
            ctx.R3 = ctx.R3 & ~ctx.R0;
            ctx.R0 = ctx.R2 << 24;
            ctx.R0 = ctx.R0 >> 28;
            ctx.R0 = ctx.R0 + 1u;
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R0 = ctx.R0 << 28;
            ctx.R0 = ctx.R0 >> 24;
            ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 4u);
            // Isolates bit 0 of the flags. When it is clear, the path goes to _L33762272 with R0
            // still holding the whole flag halfword, which that path tests.
            ctx.R2 = ctx.R0 << 31;
            uint t16_r2 = ctx.R2 >> 31;
            ctx.Z = t16_r2 == 0u;
            ctx.R2 = t16_r2;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762272u, true);
                goto _L33762272;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762176u, 3, true) + CPUTiming.FetchCycles(33762208u, 1, true);
            // First argument is object+48. R1 was never changed, so the second argument is still
            // the caller's R1, the same value as R6.
            ctx.R0 = ctx.R5;
            uint t17_a = ctx.R0;
            uint t17_b = 48u;
            uint t17_r = t17_a + t17_b;
            // N, Z, C and V mirror an ARM ADDS. Nothing reads them before they are recomputed.
            ctx.N = (int)t17_r < 0;
            ctx.Z = t17_r == 0u;
            ctx.C = t17_r < t17_a;
            ctx.V = (int)((t17_a ^ t17_r) & (t17_b ^ t17_r)) < 0;
            ctx.R0 = t17_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            // The return address is the next label plus 1; bit 0 set marks a return into Thumb
            // code. JumpCycles gets false because the callee is entered in ARM state.
            ctx.R14 = 33762211u;
            Recomp.PushActiveCall(33762210);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site cannot resume, the routine returns
            // immediately without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762210)) return;
        _L33762210:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762208u, 8, true);
            // Subtracts 50 from the word at offset 8 and adds the result to the word at 52,
            // storing both. For example, word8 = 30 and word52 = 100 give R1 = -20 and word52 =
            // 80.
            ctx.R1 = Loads.Word(ctx.R5 + 8u);
            ctx.R0 = Loads.Word(ctx.R5 + 52u);
            ctx.R1 = ctx.R1 - 50u;
            ctx.R0 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R5 + 8u, ctx.R1);
            Memory.Write32(ctx.R5 + 52u, ctx.R0);
            uint t18_a = ctx.R1;
            uint t18_b = 0u;
            uint t18_r = t18_a - t18_b;
            ctx.N = (int)t18_r < 0;
            ctx.Z = t18_r == 0u;
            ctx.C = t18_a >= t18_b;
            ctx.V = (int)((t18_a ^ t18_b) & (t18_a ^ t18_r)) < 0;
            // N == V after comparing with 0 means R1 is signed non-negative. In that case the
            // routine exits, leaving bit 0 of the flags set.
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762396u, true);
                goto _L33762396;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762208u, 3, true);
            // Passes (new word52 − third argument) to FUN_0200DFC0. Its result comes back in R0.
            uint t20_a = ctx.R0;
            uint t20_b = ctx.R4;
            uint t20_r = t20_a - t20_b;
            ctx.N = (int)t20_r < 0;
            ctx.Z = t20_r == 0u;
            ctx.C = t20_a >= t20_b;
            ctx.V = (int)((t20_a ^ t20_b) & (t20_a ^ t20_r)) < 0;
            ctx.R0 = t20_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712u, true);
            ctx.R14 = 33762233u;
            Recomp.PushActiveCall(33762232);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762232)) return;
        _L33762232:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762208u, 3, true);
            // The threshold is 2 << 10 = 2048. A signed result of at least 2048 goes to
            // _L33762250; anything smaller stores R4 into offset 52 and clears bit 0.
            ctx.R1 = ctx.R7 << 10;
            uint t23_a = ctx.R0;
            uint t23_b = ctx.R1;
            uint t23_r = t23_a - t23_b;
            ctx.N = (int)t23_r < 0;
            ctx.C = t23_a >= t23_b;
            ctx.V = (int)((t23_a ^ t23_b) & (t23_a ^ t23_r)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762250u, true);
                goto _L33762250;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762208u, 1, true);
            Memory.Write32(ctx.R5 + 52u, ctx.R4);
        // Shared tail that clears bit 0 of the flags and exits. It is also reached by the jump
        // back after the call at _L33762270.
        _L33762240:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762240u, 5, true);
            Recomp.NoteBlock(ctx, 33762240);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33762240);
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 1u;
            uint t21_r = ctx.R1 & ~ctx.R0;
            ctx.N = (int)t21_r < 0;
            ctx.Z = t21_r == 0u;
            ctx.R1 = t21_r;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762396u, true);
            goto _L33762396;
        _L33762250:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762240u, 4, true);
            // Compares the word at second-argument+4 with the constant, which is −98304 as a
            // signed value. A signed value at or above it exits with bit 0 still set.
            ctx.R1 = Loads.Word(ctx.R6 + 4u);
            // Charges the literal-pool read that supplies the constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33762400u);
            ctx.R0 = 4294868992u;
            uint t24_a = ctx.R1;
            uint t24_b = ctx.R0;
            uint t24_r = t24_a - t24_b;
            ctx.N = (int)t24_r < 0;
            ctx.Z = t24_r == 0u;
            ctx.C = t24_a >= t24_b;
            ctx.V = (int)((t24_a ^ t24_b) & (t24_a ^ t24_r)) < 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762396u, true);
                goto _L33762396;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762240u, 6, true);
            // Otherwise the routine calls FUN_02029164 with object+48 and object+12, then loops
            // back to clear bit 0.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            uint t25_a = ctx.R0;
            uint t25_b = 48u;
            uint t25_r = t25_a + t25_b;
            ctx.N = (int)t25_r < 0;
            ctx.Z = t25_r == 0u;
            ctx.C = t25_r < t25_a;
            ctx.V = (int)((t25_a ^ t25_r) & (t25_b ^ t25_r)) < 0;
            ctx.R0 = t25_r;
            uint t26_a = ctx.R1;
            uint t26_b = 12u;
            uint t26_r = t26_a + t26_b;
            ctx.N = (int)t26_r < 0;
            ctx.Z = t26_r == 0u;
            ctx.C = t26_r < t26_a;
            ctx.V = (int)((t26_a ^ t26_r) & (t26_b ^ t26_r)) < 0;
            ctx.R1 = t26_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33762271u;
            Recomp.PushActiveCall(33762270);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762270)) return;
        _L33762270:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762240u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762240u, true);
            goto _L33762240;
        _L33762272:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762272u, 3, true);
            // Reached only when bit 0 is clear. It tests bit 3, then bit 2, then the word at
            // offset 40. Only when all three are zero does control reach _L33762322; any non-zero
            // one goes to _L33762290.
            ctx.R1 = ctx.R0 << 28;
            uint t29_r = ctx.R1 >> 31;
            ctx.Z = t29_r == 0u;
            ctx.R1 = t29_r;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762290u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33762272u, 3, true);
                ctx.R0 = ctx.R0 << 29;
                uint t33_r = ctx.R0 >> 31;
                ctx.Z = t33_r == 0u;
                ctx.R0 = t33_r;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33762290u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33762272u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 40u);
                    uint t37_r = ctx.R0;
                    ctx.Z = t37_r == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33762322u, true);
                        goto _L33762322;
                    }
                }
            }
        _L33762290:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762272u, 5, true);
            // Calls FUN_02029164 with object+48 and the caller's second argument, then rewrites
            // the flags.
            ctx.R0 = ctx.R5;
            uint t38_a = ctx.R0;
            uint t38_b = 48u;
            uint t38_r = t38_a + t38_b;
            ctx.N = (int)t38_r < 0;
            ctx.Z = t38_r == 0u;
            ctx.C = t38_r < t38_a;
            ctx.V = (int)((t38_a ^ t38_r) & (t38_b ^ t38_r)) < 0;
            ctx.R0 = t38_r;
            uint t39_a = ctx.R6;
            uint t39_b = 0u;
            uint t39_r = t39_a + t39_b;
            ctx.N = (int)t39_r < 0;
            ctx.Z = t39_r == 0u;
            ctx.C = t39_r < t39_a;
            ctx.V = (int)((t39_a ^ t39_r) & (t39_b ^ t39_r)) < 0;
            ctx.R1 = t39_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33762301u;
            Recomp.PushActiveCall(33762300);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762300)) return;
        _L33762300:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762272u, 2, true) + CPUTiming.FetchCycles(33762304u, 9, true);
            // Copies bit 3 of the flags into bit 2 and leaves the rest unchanged. Flags 0x0008
            // become 0x000C, while flags 0x0004 become 0x0000.
            ctx.R2 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R1 = 4u;
            uint t40_a = ctx.R2;
            uint t40_b = 0u;
            uint t40_r = t40_a + t40_b;
            ctx.V = (int)((t40_a ^ t40_r) & (t40_b ^ t40_r)) < 0;
            ctx.R0 = t40_r;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R1 = ctx.R2 << 28;
            ctx.R1 = ctx.R1 >> 31;
            ctx.R1 = ctx.R1 << 31;
            uint t41_r = ctx.R1 >> 29;
            // Carry is bit 28 of R1. Only bit 31 can be set after the preceding shifts, so C is
            // always cleared here.
            ctx.C = (ctx.R1 & 0x10000000u) != 0;
            ctx.R1 = t41_r;
            uint t42_r = ctx.R0 | ctx.R1;
            ctx.N = (int)t42_r < 0;
            ctx.Z = t42_r == 0u;
            ctx.R0 = t42_r;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762396u, true);
            goto _L33762396;
        _L33762322:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762304u, 4, true);
            ctx.R0 = Loads.Word(ctx.R6 + 4u);
            uint t44_a = ctx.R0;
            uint t44_b = ctx.R4;
            uint t44_r = t44_a - t44_b;
            ctx.N = (int)t44_r < 0;
            ctx.Z = t44_r == 0u;
            ctx.C = t44_a >= t44_b;
            ctx.V = (int)((t44_a ^ t44_b) & (t44_a ^ t44_r)) < 0;
            ctx.R0 = t44_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33611712u, true);
            ctx.R14 = 33762331u;
            Recomp.PushActiveCall(33762330);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762330)) return;
        _L33762330:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762304u, 3, true);
            ctx.R1 = ctx.R7 << 10;
            uint t45_a = ctx.R0;
            uint t45_b = ctx.R1;
            uint t45_r = t45_a - t45_b;
            ctx.N = (int)t45_r < 0;
            ctx.Z = t45_r == 0u;
            ctx.V = (int)((t45_a ^ t45_b) & (t45_a ^ t45_r)) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33762384u, true);
                goto _L33762384;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33762336u, 6, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            uint t47_a = ctx.R0;
            uint t47_b = 12u;
            uint t47_r = t47_a + t47_b;
            ctx.N = (int)t47_r < 0;
            ctx.Z = t47_r == 0u;
            ctx.C = t47_r < t47_a;
            ctx.V = (int)((t47_a ^ t47_r) & (t47_b ^ t47_r)) < 0;
            ctx.R0 = t47_r;
            uint t48_a = ctx.R1;
            uint t48_b = 48u;
            uint t48_r = t48_a + t48_b;
            ctx.N = (int)t48_r < 0;
            ctx.Z = t48_r == 0u;
            ctx.C = t48_r < t48_a;
            ctx.V = (int)((t48_a ^ t48_r) & (t48_b ^ t48_r)) < 0;
            ctx.R1 = t48_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33762349u;
            Recomp.PushActiveCall(33762348);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762348)) return;
        _L33762348:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762336u, 5, true);
            // A second call with object+48 and the caller's second argument, matching the call at
            // _L33762290.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 48u;
            uint t49_a = ctx.R6;
            uint t49_b = 0u;
            uint t49_r = t49_a + t49_b;
            ctx.N = (int)t49_r < 0;
            ctx.Z = t49_r == 0u;
            ctx.C = t49_r < t49_a;
            ctx.V = (int)((t49_a ^ t49_r) & (t49_b ^ t49_r)) < 0;
            ctx.R1 = t49_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33762359u;
            Recomp.PushActiveCall(33762358);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762358)) return;
        _L33762358:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762336u, 5, true) + CPUTiming.FetchCycles(33762368u, 7, true);
            // Clearing bit 0 and then ORing 1 leaves bit 0 set. The word at offset 8 is then
            // zeroed and FUN_020290C0 is called with object+60.
            ctx.R1 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R5 + 8u, ctx.R0);
            ctx.R0 = ctx.R5;
            uint t50_a = ctx.R0;
            uint t50_b = 60u;
            uint t50_r = t50_a + t50_b;
            ctx.N = (int)t50_r < 0;
            ctx.Z = t50_r == 0u;
            ctx.C = t50_r < t50_a;
            ctx.V = (int)((t50_a ^ t50_r) & (t50_b ^ t50_r)) < 0;
            ctx.R0 = t50_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722560u, false);
            ctx.R14 = 33762383u;
            Recomp.PushActiveCall(33762382);
            Funcs.FUN_020290C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762382)) return;
        _L33762382:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762368u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762396u, true);
            goto _L33762396;
        _L33762384:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762368u, 5, true);
            // Also reached when the distance is at most 2048. It calls with object+48 and the
            // second argument, then stores the third argument into offset 52.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 48u;
            uint t52_a = ctx.R6;
            uint t52_b = 0u;
            uint t52_r = t52_a + t52_b;
            ctx.N = (int)t52_r < 0;
            ctx.Z = t52_r == 0u;
            ctx.C = t52_r < t52_a;
            ctx.V = (int)((t52_a ^ t52_r) & (t52_b ^ t52_r)) < 0;
            ctx.R1 = t52_r;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 33762395u;
            Recomp.PushActiveCall(33762394);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33762394)) return;
        _L33762394:
            Scheduler.Cycles += CPUTiming.FetchCycles(33762368u, 1, true);
            Memory.Write32(ctx.R5 + 52u, ctx.R4);
        _L33762396:
            do
            {
                // Every path ends here, storing the third argument into offset 76 before restoring
                // the registers.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33762368u, 2, true);
                Memory.Write32(ctx.R5 + 76u, ctx.R4);
                uint t57_sp = ctx.R13;
                uint t58_sp = t57_sp;
                // Pops in the same order as the push on entry. The last word is the return
                // address, and it is kept in t57 rather than written to R14.
                ctx.R3 = Memory.Read32(t58_sp);
                ctx.R4 = Memory.Read32(t58_sp + 4u);
                ctx.R5 = Memory.Read32(t58_sp + 8u);
                ctx.R6 = Memory.Read32(t58_sp + 12u);
                ctx.R7 = Memory.Read32(t58_sp + 16u);
                uint t57 = Memory.Read32(t58_sp + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t58_sp, 6, false);
                ctx.R13 = t57_sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t57, (t57 & 1u) != 0);
                // A return to the caller's own address takes the normal path, which only updates
                // the Thumb bit.
                if ((t57 & ~1u) == __tailTarget) goto _L16;
                // A popped address that points at one of this routine's block labels continues
                // inside the routine. The search is a small binary split by address.
                if ((t57 & ~1u) < 33762384u)
                {
                    if ((t57 & ~1u) < 33762272u)
                    {
                        if ((t57 & ~1u) == 33762240u) goto _L33762240;
                        if ((t57 & ~1u) == 33762250u) goto _L33762250;
                    }
                    else
                    {
                        if ((t57 & ~1u) == 33762272u) goto _L33762272;
                        if ((t57 & ~1u) == 33762290u) goto _L33762290;
                        if ((t57 & ~1u) == 33762322u) goto _L33762322;
                    }
                }
                else
                {
                    if ((t57 & ~1u) == 33762384u) goto _L33762384;
                    if ((t57 & ~1u) == 33762396u) goto _L33762396;
                }
                // Any other address from 33762154 to 33762403 lies inside the routine but has no
                // label, so a JumpError is raised.
                if ((t57 & ~1u) - 33762154u < 250u) throw Recomp.JumpError("FUN_02032B68", 33762398, t57);
                // Addresses outside the routine are dispatched indirectly. TailJump is then given
                // the R14 from before the jump and the entry return target.
                uint t5764 = ctx.R14;
                Recomp.IndirectJump(ctx, t57);
                Recomp.TailJump(ctx, t5764, __tailTarget);
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address.
            _L16:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((t57 & 1u) << 5), 255);
            } while (false);
        }

        // func: FUN_02032C64
        public static void FUN_02032C64(RecompContext ctx)
        {
            Recomp.NoteEntry(33762404);
            // Return target with bit 0 cleared. The jump below is skipped when the fixed target
            // equals it.
            uint __tailTarget = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33762400u, 3, true);
            Recomp.NoteBlock(ctx, 33762404);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33762404);
            // Replaces the incoming object pointer with the word stored at its offset 12. This
            // becomes the argument for the routine jumped to.
            ctx.R0 = Loads.Word(ctx.R0 + 12u);
            // Charges the literal-pool read that supplies the jump target.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33762412u);
            // The target address is even, so JumpCycles is told the destination runs in ARM state.
            ctx.R3 = 33758748u;
            uint t18 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(t18, (t18 & 1u) != 0);
            if ((t18 & ~1u) != __tailTarget)
            {
                // Targets from 33762406 to 33762415 fall inside this short routine, which has no
                // labels, so they raise a JumpError.
                if ((t18 & ~1u) - 33762406u < 10u) throw Recomp.JumpError("FUN_02032C64", 33762408, t18);
                uint t1820 = ctx.R14;
                Recomp.IndirectJump(ctx, t18);
                Recomp.TailJump(ctx, t1820, __tailTarget);
            }
            // Runs after the tail jump returns and also when the jump was skipped. It sets the
            // Thumb bit from bit 0 of R14 as it stands at that point.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((ctx.R14 & 1u) << 5), 255);
        }

    }

}
