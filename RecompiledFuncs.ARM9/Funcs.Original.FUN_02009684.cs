/*
 * Combines FUN_0200960C and FUN_0200966C into one 64-bit value returned in R1:R0. R0 points to the
 * record checked by FUN_0200960C and R1 to the one read by FUN_0200966C; R4 holds the second
 * pointer across the first call. If either call returns 0xFFFFFFFF, the result is 0xFFFFFFFF in
 * both halves. Otherwise the sign-extended first result and the constant 0x15180 are passed to
 * FUN_020185C8, and the sign-extended second result is added to the 64-bit value it returns. R4-R6
 * and LR are pushed on entry and popped on each exit, with LR going into _w3 as the return target.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Callees run as nested C# calls; each is bracketed by PushActiveCall/PopActiveCall so an
        /// unwind can stop here and later resume at the matching label.
        /// </summary>
        public static void FUN_02009684(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2009684u);
            uint entryLR = ctx.R14 & ~1u;
            // Resume points are the instructions after each of the three calls plus the branch
            // targets that a return can reach.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x200968Cu)) goto L_200968C;
                if (Recomp.TakePendingResume(0x200969Cu)) goto L_200969C;
                if (Recomp.TakePendingResume(0x20096A2u)) goto L_20096A2;
                if (Recomp.TakePendingResume(0x20096ACu)) goto L_20096AC;
                if (Recomp.TakePendingResume(0x20096B8u)) goto L_20096B8;
                if (Recomp.TakePendingResume(0x20096BEu)) goto L_20096BE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009680u, 4, true);
            Recomp.NoteBlock(ctx, 0x2009684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2009684u);
            {
                uint _addr = ctx.R13;
                uint _sp = _addr - 16u;
                Memory.Write32(_sp + 0, ctx.R4);
                Memory.Write32(_sp + 4, ctx.R5);
                Memory.Write32(_sp + 8, ctx.R6);
                Memory.Write32(_sp + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, true);
                ctx.R13 = _addr - 16u;
            }
            // Keeps the second record pointer in R4, which this function saved, so it survives the
            // call to FUN_0200960C.
            ctx.R4 = ctx.R1 + 0u;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = ctx.R4 < ctx.R1;
            ctx.V = (int)((ctx.R1 ^ ctx.R4) & (0u ^ ctx.R4)) < 0;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200960Cu, true);
                // LR is set to the address after the call with bit 0 set, so the callee returns in
                // Thumb state.
                ctx.R14 = 0x200968Du;
                Recomp.PushActiveCall(0x200968Cu);
                Funcs.FUN_0200960C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and cannot resume at this call site, the function exits
                // and leaves the rest to its caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x200968Cu)) return;
            }
        L_200968C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009680u, 5, true);
            // R5 = 0xFFFFFFFF is the failure marker compared against both results; on the second
            // failure it is also returned as both halves.
            ctx.R5 = 0u;
            ctx.R5 = ~ctx.R5;
            ctx.R6 = ctx.R0;
            ctx.Z = ctx.R6 - ctx.R5 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200969Cu, true);
                goto L_200969C;
            }
            // First call failed: R0 and R1 both become 0xFFFFFFFF before the saved registers are
            // popped.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x2009680u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5 + 0u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = ctx.R1 < ctx.R5;
            ctx.V = (int)((ctx.R5 ^ ctx.R1) & (0u ^ ctx.R1)) < 0;
            uint _w3;
            {
                uint _addr = ctx.R13;
                uint _sp = _addr + 0u;
                ctx.R4 = Memory.Read32(_sp + 0);
                ctx.R5 = Memory.Read32(_sp + 4);
                ctx.R6 = Memory.Read32(_sp + 8);
                _w3 = Memory.Read32(_sp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false);
                ctx.R13 = _addr + 16u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(_w3, (_w3 & 1u) != 0u);
            // As in the callees, a popped return address other than the entry LR is followed to a
            // label here, rejected if it lies inside 0x2009686..0x20096C7, or passed to the
            // indirect jump handling.
            if ((_w3 & ~1u) != entryLR)
            {
                switch (_w3 & ~1u)
                {
                    case 0x200969Cu: goto L_200969C;
                    case 0x20096ACu: goto L_20096AC;
                    case 0x20096BEu: goto L_20096BE;
                    default: break;
                }
                if ((_w3 & ~1u) - 0x2009686u < 0x42u)
                    throw Recomp.JumpError("FUN_02009684", 0x200969Au, _w3);
                uint _savedLR = ctx.R14;
                Recomp.IndirectJump(ctx, _w3);
                Recomp.TailJump(ctx, _savedLR, entryLR);
            }
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_w3 >> 0) & 1u) << 5, 0xFF);
                return;
            }
        L_200969C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2009680u, 2, true) + CPUTiming.FetchCycles(0x20096A0u, 1, true);
            // ADDS R4,#0 only updates the flags; R4 is unchanged and is passed as R0.
            ctx.R4 = ctx.R4 + 0u;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0u;
            ctx.C = ctx.R4 < ctx.R4;
            ctx.V = (int)((ctx.R4 ^ (ctx.R4 + 0u)) & (0u ^ (ctx.R4 + 0u))) < 0;
            ctx.R0 = ctx.R4;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200966Cu, true);
                ctx.R14 = 0x20096A3u;
                Recomp.PushActiveCall(0x20096A2u);
                Funcs.FUN_0200966C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20096A2u)) return;
            }
        L_20096A2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20096A0u, 3, true);
            // Second result compared with the failure marker; on a match R2 = R5, so the shared
            // exit returns 0xFFFFFFFF in both halves.
            ctx.R4 = ctx.R0 + 0u;
            ctx.Z = ctx.R4 - ctx.R5 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20096ACu, true);
                goto L_20096AC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20096A0u, 2, true);
            ctx.R2 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20096BEu, true);
            goto L_20096BE;
        L_20096AC:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20096A0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20096C4u);
            // Builds R1:R0 from the first result sign-extended (R1 = 0 for non-negative,
            // 0xFFFFFFFF for negative) and R3:R2 = 0:0x15180 as arguments for FUN_020185C8.
            ctx.R2 = 0x15180u;
            ctx.R1 = (uint)((int)ctx.R6 >> 31);
            ctx.C = ctx.R6 + 0u < ctx.R6;
            ctx.V = (int)((ctx.R6 ^ (ctx.R6 + 0u)) & (0u ^ (ctx.R6 + 0u))) < 0;
            ctx.R0 = ctx.R6 + 0u;
            ctx.N = (int)0u < 0;
            ctx.Z = 0u == 0u;
            ctx.R3 = 0u;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20185C8u, false);
                ctx.R14 = 0x20096B9u;
                Recomp.PushActiveCall(0x20096B8u);
                Funcs.FUN_020185C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20096B8u)) return;
            }
        L_20096B8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20096A0u, 3, true);
            // Adds the sign-extended second result to the returned R1:R0: the low words go into
            // R5, and the high word is R2 = (R4>>31) + R1 + carry. For R4 = 3723 and R0 =
            // 0xFFFFFFF0 the low add wraps to 3707 and carries 1 into the high word.
            ctx.R2 = (uint)((int)ctx.R4 >> 31);
            ctx.C = ctx.R4 + ctx.R0 < ctx.R4;
            ctx.R5 = ctx.R4 + ctx.R0;
            ctx.R2 = ctx.R2 + ctx.R1 + (ctx.C ? 1u : 0u);
        // Shared exit: the low word moves from R5 to R0 and the high word from R2 to R1, with the
        // flags of ADDS R1,R2,#0; then R4-R6 and the return address are popped.
        L_20096BE:;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20096A0u, 1, true) + CPUTiming.FetchCycles(0x20096C0u, 2, true);
                ctx.R0 = ctx.R5;
                ctx.N = (int)(ctx.R2 + 0u) < 0;
                ctx.Z = ctx.R2 + 0u == 0u;
                ctx.C = ctx.R2 + 0u < ctx.R2;
                ctx.V = (int)((ctx.R2 ^ (ctx.R2 + 0u)) & (0u ^ (ctx.R2 + 0u))) < 0;
                ctx.R1 = ctx.R2 + 0u;
                {
                    uint _addr = ctx.R13;
                    uint _sp = _addr + 0u;
                    ctx.R4 = Memory.Read32(_sp + 0);
                    ctx.R5 = Memory.Read32(_sp + 4);
                    ctx.R6 = Memory.Read32(_sp + 8);
                    _w3 = Memory.Read32(_sp + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 4, false);
                    ctx.R13 = _addr + 16u;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(_w3, (_w3 & 1u) != 0u);
                // Returning to the entry LR exits through L_200966C; the loop repeats only if the
                // popped address is this exit block itself.
                if ((_w3 & ~1u) == entryLR) goto L_200966C;
                switch (_w3 & ~1u)
                {
                    case 0x200969Cu: goto L_200969C;
                    case 0x20096ACu: goto L_20096AC;
                    default: break;
                }
            }
            while ((_w3 & ~1u) == 0x20096BEu);
            if ((_w3 & ~1u) - 0x2009686u < 0x42u)
                throw Recomp.JumpError("FUN_02009684", 0x20096C2u, _w3);
            uint _savedLR2 = ctx.R14;
            Recomp.IndirectJump(ctx, _w3);
            Recomp.TailJump(ctx, _savedLR2, entryLR);
        L_200966C:;
            {
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_w3 >> 0) & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
