/*
 * Three Thumb routines, translated to C#, share one RecompContext, guest memory and the Cycles
 * counter. FUN_02087144 calls FUN_020C9EE4 with (1, 0) and keeps the result in R5. While R5 equals
 * 5, it gets a value from FUN_02087174 with argument 30 and passes it to FUN_020C9EE4 with 2,
 * keeping the value only when that call returns non-zero. FUN_02087174 and FUN_02087190 read a
 * signed byte at 0x21A5C9A and forward the call, with R0 unchanged, to one of two callees
 * depending on whether that byte is 1. Each routine keeps the guest stack in Memory, charges fetch
 * and jump costs, and can be re-entered after each call through its pending-resume labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the first value of R5 that is not 5. The loop runs as long as FUN_020C9EE4
        /// keeps returning zero, because R5 then stays 5.
        /// </summary>
        public static void FUN_02087144(RecompContext ctx)
        {
            NoteEntry(0x2087144);
            // Holds the caller's return address with the Thumb bit cleared, so the epilogue can
            // tell a normal return from a jump elsewhere.
            uint exitMask = ctx.R14 & ~1u;
            // When execution resumes after unwinding, control jumps straight to the label just
            // past the matching call and skips the prologue, so the stack frame already in memory
            // is reused.
            if (Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x208714e)) goto L_0208714e;
                if (TakePendingResume(0x2087156)) goto L_02087156;
                if (TakePendingResume(0x208715c)) goto L_0208715c;
                if (TakePendingResume(0x2087166)) goto L_02087166;
                if (TakePendingResume(0x208716c)) goto L_0208716c;
            }

            Cycles += CPUTiming.FetchCycles(0x2087140, 5, true);

            NoteBlock(ctx, 0x2087144);
            // Scheduler events are serviced at block entry, before any guest state changes for
            // this block.
            if (Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2087144);
            // Guest push of R3–R7 and LR. It lowers SP by 24 and stores the lowest register at the
            // lowest address, so the pop at the end reads them back at the same offsets.
            uint savedSp = ctx.R13;
            uint sp0 = savedSp - 24u;
            Memory.Write32(sp0 + 0, ctx.R3);
            Memory.Write32(sp0 + 4, ctx.R4);
            Memory.Write32(sp0 + 8, ctx.R5);
            Memory.Write32(sp0 + 12, ctx.R6);
            Memory.Write32(sp0 + 16, ctx.R7);
            Memory.Write32(sp0 + 20, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp0, 6, true);
            ctx.R13 = savedSp - 24u;
            ctx.R0 = 1u;
            {
                // A flag-setting move of zero: Z becomes set and N clear, and R1 is the second
                // argument of the call below.
                uint __t = 0u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.R1 = __t;
            }
            Cycles += CPUTiming.JumpCycles(0x20c9ee4, true);
            // The return address carries bit 0 set, marking Thumb state, like a real BL would.
            ctx.R14 = 0x208714f;
            PushActiveCall(0x208714e);
            Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            // If an unwind is in progress and this call site is not the resume target, leave at
            // once; the saved frame stays in guest memory.
            if (Recomp.IsUnwinding && !TryResumeAt(0x208714e)) return;
            L_0208714e:
            Cycles += CPUTiming.FetchCycles(0x2087140, 4, true);

            // R5 holds the running result, R6 is the argument 30 for FUN_02087174, and R7 is the
            // first argument 2 for the second FUN_020C9EE4 call.
            ctx.R5 = ctx.R0;
            ctx.R6 = 30u;
            ctx.R7 = 2u;
            Cycles += CPUTiming.JumpCycles(0x208716c, true);
            goto L_0208716c;
            L_02087156:
            Cycles += CPUTiming.FetchCycles(0x2087140, 3, true);

            NoteBlock(ctx, 0x2087156);
            if (Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2087156);
            {
                // A flag-setting copy of R6 into R0. Adding 0 leaves __t equal to R6, so C and V
                // always come out clear.
                uint __t = ctx.R6 + 0u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.C = __t < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ __t) & (0u ^ __t)) < 0;
                ctx.R0 = __t;
            }
            Cycles += CPUTiming.JumpCycles(0x2087174, true);
            ctx.R14 = 0x208715d;
            PushActiveCall(0x208715c);
            Funcs.FUN_02087174(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x208715c)) return;
            L_0208715c:
            Cycles += CPUTiming.FetchCycles(0x2087140, 2, true) + CPUTiming.FetchCycles(0x2087160, 3, true);

            // R4 keeps the candidate from FUN_02087174 across the next call. R1 receives the same
            // value as the second argument, and R0 is 2.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R7;
            {
                uint __t = ctx.R4 + 0u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.C = __t < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ __t) & (0u ^ __t)) < 0;
                ctx.R1 = __t;
            }
            Cycles += CPUTiming.JumpCycles(0x20c9ee4, true);
            ctx.R14 = 0x2087167;
            PushActiveCall(0x2087166);
            Funcs.FUN_020C9EE4(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x2087166)) return;
            L_02087166:
            Cycles += CPUTiming.FetchCycles(0x2087160, 2, true);

            {
                // Only Z is tested: a zero result from FUN_020C9EE4 rejects the candidate and
                // leaves R5 unchanged.
                uint __t = ctx.R0;
                ctx.Z = __t == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x208716c, true);
            }
            else
            {
                Cycles += CPUTiming.FetchCycles(0x2087160, 1, true);

                ctx.R5 = ctx.R4;
            }
            L_0208716c:
            Cycles += CPUTiming.FetchCycles(0x2087160, 2, true);

            {
                // Compares R5 with 5. For example, R5 = 5 gives __t = 0, so the loop body runs
                // again; R5 = 7 falls through to the return.
                uint __t = ctx.R5 - 5u;
                ctx.Z = __t == 0;
            }
            if (ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2087156, true);
                goto L_02087156;
            }
            Cycles += 1 + CPUTiming.FetchCycles(0x2087160, 2, true);

            {
                // Moves the final R5 into R0 as the return value, setting flags as a MOVS would.
                uint __t = ctx.R5 + 0u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.C = __t < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ __t) & (0u ^ __t)) < 0;
                ctx.R0 = __t;
            }
            uint savedSp_4 = ctx.R13;
            uint sp4 = savedSp_4;
            ctx.R3 = Memory.Read32(sp4 + 0);
            ctx.R4 = Memory.Read32(sp4 + 4);
            ctx.R5 = Memory.Read32(sp4 + 8);
            ctx.R6 = Memory.Read32(sp4 + 12);
            ctx.R7 = Memory.Read32(sp4 + 16);
            // The saved LR is popped as the new PC. Its bit 0 selects ARM or Thumb state on
            // return.
            uint pc4 = Memory.Read32(sp4 + 20);
            Cycles -= CPUTiming.SequentialSaving(sp4, 6, false);
            ctx.R13 = savedSp_4 + 24;
            Cycles += CPUTiming.JumpCycles(pc4, (pc4 & 1) != 0);
            // A popped address equal to the entry return address is an ordinary return. Addresses
            // of the two loop labels resume inside this body.
            if ((pc4 & ~1u) == exitMask) goto exit_02087144;
            if ((pc4 & ~1u) == 0x2087156) goto L_02087156;
            if ((pc4 & ~1u) == 0x208716c) goto L_0208716c;
            // Any other address from 0x2087146 up to but not including 0x2087174, this routine's
            // own body, has no matching label and raises a jump error.
            if ((pc4 & ~1u) - 0x2087146 < 46u) throw Recomp.JumpError("FUN_02087144", 0x2087172, pc4);
            {
                uint __retLr = ctx.R14;
                // Addresses outside the body are dispatched as an indirect jump. TailJump then
                // continues toward the original return address.
                IndirectJump(ctx, pc4);
                TailJump(ctx, __retLr, exitMask);
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the popped address. For example, 0x208714F
            // gives Thumb state.
            exit_02087144:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc4 & 1u) << 5), 255);
        }

        /// <summary>
        /// Chooses FUN_0209A1B4 when the byte at 0x21A5C9A equals 1, and FUN_0203DFEC otherwise. R0
        /// passes through unchanged, and the callee's R0 becomes the result.
        /// </summary>
        public static void FUN_02087174(RecompContext ctx)
        {
            NoteEntry(0x2087174);
            uint exitMask = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x2087184)) goto L_02087184;
                if (TakePendingResume(0x2087186)) goto L_02087186;
                if (TakePendingResume(0x208718a)) goto L_0208718a;
            }

            Cycles += CPUTiming.FetchCycles(0x2087160, 6, true);

            NoteBlock(ctx, 0x2087174);
            if (Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2087174);
            // Pushes R3 and LR. R3 is saved only to keep the 8-byte frame and is restored
            // unchanged by both exits.
            uint savedSp = ctx.R13;
            uint sp0 = savedSp - 8u;
            Memory.Write32(sp0 + 0, ctx.R3);
            Memory.Write32(sp0 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp0, 2, true);
            ctx.R13 = savedSp - 8u;
            // The base address is charged as a literal-pool word load before it is used.
            Cycles += CPUTiming.ReadWordCycles(0x208718c);
            ctx.R2 = 0x21a5c98;
            ctx.R1 = 2u;
            // The byte is sign-extended, so a stored 0xFF becomes 0xFFFFFFFF and takes the
            // not-equal path. Only a byte value of exactly 1 reaches the first callee.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            {
                // Flags are computed as for CMP R1, #1; C is the unsigned no-borrow result of R1
                // >= 1.
                uint __t = ctx.R1 - 1u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.C = ctx.R1 >= 1u;
                ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ __t)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x2087186, true);
                goto L_02087186;
            }
            Cycles += CPUTiming.FetchCycles(0x2087180, 2, true);
            Cycles += CPUTiming.JumpCycles(0x209a1b4, true);
            ctx.R14 = 0x2087185;
            PushActiveCall(0x2087184);
            Funcs.FUN_0209A1B4(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x2087184)) return;
            L_02087184:
            Cycles += 1 + CPUTiming.FetchCycles(0x2087180, 1, true);

            // Pops R3 and the return address after the first callee. This mirrors the epilogue at
            // L_0208718a, so both branches leave SP where it was on entry.
            uint savedSp_1 = ctx.R13;
            uint sp1 = savedSp_1;
            ctx.R3 = Memory.Read32(sp1 + 0);
            uint pc1 = Memory.Read32(sp1 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp1, 2, false);
            ctx.R13 = savedSp_1 + 8;
            Cycles += CPUTiming.JumpCycles(pc1, (pc1 & 1) != 0);
            if ((pc1 & ~1u) != exitMask)
            {
                if ((pc1 & ~1u) == 0x2087186) goto L_02087186;
                // The range covers 0x2087176 up to but not including 0x2087190. Only L_02087186 is
                // a valid target inside it; any other address in the range throws.
                if ((pc1 & ~1u) - 0x2087176 < 26u) throw Recomp.JumpError("FUN_02087174", 0x2087184, pc1);
                uint __retLr = ctx.R14;
                IndirectJump(ctx, pc1);
                TailJump(ctx, __retLr, exitMask);
            }
            // Reached only on a normal return to the caller. It sets Thumb state from the popped
            // address, then returns so the second branch below is skipped.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc1 & 1u) << 5), 255);
            return;
            L_02087186:
            Cycles += CPUTiming.FetchCycles(0x2087180, 2, true);
            // The not-equal path. It calls FUN_0203DFEC with the original R0 and R2 set to the
            // table base.
            Cycles += CPUTiming.JumpCycles(0x203dfec, true);
            ctx.R14 = 0x208718b;
            PushActiveCall(0x208718a);
            Funcs.FUN_0203DFEC(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x208718a)) return;
            L_0208718a:
            Cycles += 1 + CPUTiming.FetchCycles(0x2087180, 1, true);

            uint savedSp_2 = ctx.R13;
            uint sp2 = savedSp_2;
            ctx.R3 = Memory.Read32(sp2 + 0);
            uint pc2 = Memory.Read32(sp2 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
            ctx.R13 = savedSp_2 + 8;
            Cycles += CPUTiming.JumpCycles(pc2, (pc2 & 1) != 0);
            if ((pc2 & ~1u) != exitMask)
            {
                if ((pc2 & ~1u) == 0x2087186) goto L_02087186;
                if ((pc2 & ~1u) - 0x2087176 < 26u) throw Recomp.JumpError("FUN_02087174", 0x208718a, pc2);
                uint __retLr = ctx.R14;
                IndirectJump(ctx, pc2);
                TailJump(ctx, __retLr, exitMask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc2 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same shape as FUN_02087174 and reads the same byte, but when the byte is 1 it calls
        /// FUN_0209A1E4 instead.
        /// </summary>
        public static void FUN_02087190(RecompContext ctx)
        {
            NoteEntry(0x2087190);
            uint exitMask = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (TakePendingResume(0x20871a0)) goto L_020871a0;
                if (TakePendingResume(0x20871a2)) goto L_020871a2;
                if (TakePendingResume(0x20871a6)) goto L_020871a6;
            }

            Cycles += CPUTiming.FetchCycles(0x2087180, 6, true);

            NoteBlock(ctx, 0x2087190);
            if (Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2087190);
            uint savedSp = ctx.R13;
            uint sp0 = savedSp - 8u;
            Memory.Write32(sp0 + 0, ctx.R3);
            Memory.Write32(sp0 + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp0, 2, true);
            ctx.R13 = savedSp - 8u;
            Cycles += CPUTiming.ReadWordCycles(0x20871a8);
            ctx.R2 = 0x21a5c98;
            ctx.R1 = 2u;
            // The signed byte at 0x21A5C98 + 2 is the only input to the branch decision; R0 is
            // passed through to whichever callee runs.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
            {
                uint __t = ctx.R1 - 1u;
                ctx.N = (int)__t < 0;
                ctx.Z = __t == 0;
                ctx.C = ctx.R1 >= 1u;
                ctx.V = (int)((ctx.R1 ^ 1u) & (ctx.R1 ^ __t)) < 0;
            }
            if (!ctx.Z)
            {
                Cycles += CPUTiming.JumpCycles(0x20871a2, true);
                goto L_020871a2;
            }
            Cycles += CPUTiming.FetchCycles(0x2087180, 2, true);
            Cycles += CPUTiming.JumpCycles(0x209a1e4, true);
            ctx.R14 = 0x20871a1;
            PushActiveCall(0x20871a0);
            Funcs.FUN_0209A1E4(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x20871a0)) return;
            L_020871a0:
            Cycles += 1 + CPUTiming.FetchCycles(0x20871a0, 1, true);

            uint savedSp_1 = ctx.R13;
            uint sp1 = savedSp_1;
            ctx.R3 = Memory.Read32(sp1 + 0);
            uint pc1 = Memory.Read32(sp1 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp1, 2, false);
            ctx.R13 = savedSp_1 + 8;
            Cycles += CPUTiming.JumpCycles(pc1, (pc1 & 1) != 0);
            if ((pc1 & ~1u) != exitMask)
            {
                if ((pc1 & ~1u) == 0x20871a2) goto L_020871a2;
                // The in-body range is 0x2087192 up to but not including 0x20871AC; L_020871A2 is
                // the only valid target inside it.
                if ((pc1 & ~1u) - 0x2087192 < 26u) throw Recomp.JumpError("FUN_02087190", 0x20871a0, pc1);
                uint __retLr = ctx.R14;
                IndirectJump(ctx, pc1);
                TailJump(ctx, __retLr, exitMask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc1 & 1u) << 5), 255);
            return;
            L_020871a2:
            Cycles += CPUTiming.FetchCycles(0x20871a0, 2, true);
            Cycles += CPUTiming.JumpCycles(0x203dfec, true);
            ctx.R14 = 0x20871a7;
            PushActiveCall(0x20871a6);
            Funcs.FUN_0203DFEC(ctx);
            PopActiveCall();
            if (Recomp.IsUnwinding && !TryResumeAt(0x20871a6)) return;
            L_020871a6:
            Cycles += 1 + CPUTiming.FetchCycles(0x20871a0, 1, true);

            uint savedSp_2 = ctx.R13;
            uint sp2 = savedSp_2;
            ctx.R3 = Memory.Read32(sp2 + 0);
            uint pc2 = Memory.Read32(sp2 + 4);
            Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
            ctx.R13 = savedSp_2 + 8;
            Cycles += CPUTiming.JumpCycles(pc2, (pc2 & 1) != 0);
            if ((pc2 & ~1u) != exitMask)
            {
                if ((pc2 & ~1u) == 0x20871a2) goto L_020871a2;
                // This check is the same as the one after the first call, tagged with this call
                // site's address for the error.
                if ((pc2 & ~1u) - 0x2087192 < 26u) throw Recomp.JumpError("FUN_02087190", 0x20871a6, pc2);
                uint __retLr = ctx.R14;
                IndirectJump(ctx, pc2);
                TailJump(ctx, __retLr, exitMask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc2 & 1u) << 5), 255);
        }
    }
}
