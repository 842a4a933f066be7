/*
 * Six routines work on a shared RecompContext that holds registers R0–R14 and the N, Z, C and V
 * flags. Arguments arrive in R0–R2 and results are left in R0. Each routine adds the cost of its
 * steps to Scheduler.Cycles and runs HandleEvents once Cycles reaches NextEvent. Frames are pushed
 * and popped through Memory at R13, and outgoing calls set R14 and wrap the callee in
 * PushActiveCall and PopActiveCall. On return, the branch target is compared with the entry R14: a
 * match exits, an unlabelled target inside the routine throws JumpError, and any other target goes
 * through IndirectJump and then TailJump.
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
        /// Leaves R2 or 8 in R0. It reads the word at R0 + 3736, and R0 becomes 8 only when the bit
        /// selected by 1 &lt;&lt; R2 is set, R1 is 11 and R2 is 5. Example: R1 = 11, R2 = 5 and bit
        /// 5 set gives 8, while the same call with bit 5 clear gives 5. R4 and R14 are saved on an
        /// 8-byte frame and read back before returning.
        /// </summary>
        public static void FUN_020CF258(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF258);
            // Bit 0 of R14 carries the caller's instruction-set state, so it is cleared to get the
            // plain address that later return targets are compared against.
            var return_address = ctx.R14 & ~1u;
            // A run that resumes inside this routine continues at the label TakePendingResume
            // picks, which skips the entry cycle charge and the frame push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF26A)) goto L_020CF26A;
                if (Recomp.TakePendingResume(0x020CF278)) goto L_020CF278;
            }
            // Charges the entry fetches plus one extra cycle before the event check, so
            // HandleEvents sees this block's cost already counted.
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CF240, 4, true) + CPUTiming.FetchCycles(0x020CF260, 4, true);
            Recomp.NoteBlock(ctx, 0x020CF258);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF258);
            // R4 goes to R13 − 8 and R14 to R13 − 4 before R13 itself is lowered; the epilogue
            // reads both back from the same two offsets.
            var ___saved_sp = ctx.R13;
            ___saved_sp -= 8;
            Memory.Write32(___saved_sp, ctx.R4);
            Memory.Write32(___saved_sp + 4, ctx.R14);
            // The amount SequentialSaving gives for the two adjacent words is taken off the cycle
            // count charged so far.
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___saved_sp, 2, true);
            ctx.R13 = ctx.R13 - 8;
            // Charges for the literal word load that supplies 3736, which is then used as a byte
            // offset from the pointer in R0.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF27C);
            ctx.R3 = 3736;
            // R4 starts at 1 and is cleared below only when the tested bit is absent, so it
            // records whether the bit was set.
            ctx.R4 = 1;
            ctx.R3 = Loads.Word(ctx.R0 + ctx.R3);
            ctx.R0 = 1;
            //  lsl r0, r2
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R2 & 0xFF);
            {
                // Z is set when the selected bit is clear. Only Z is updated because the branch
                // that follows reads nothing else.
                var value = ctx.R0 & ctx.R3;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF26A, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF260, 1, true);
                ctx.R4 = 0;
            }
        // This label is also a resume point. From here R4 decides whether the R1 and R2 tests run
        // at all.
        L_020CF26A:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF260, 2, true);
            {
                var value = ctx.R4;
                ctx.Z = value == 0;
            }
            // Each of the three tests that follow jumps straight to L_020CF278 on failure, leaving
            // R2 unchanged as the result.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF278, true);
            }
            else
            /* cmp */
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF260, 2, true);
                {
                    var value = ctx.R1 - 11;
                    ctx.Z = value == 0;
                }
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF278, true);
                }
                else
                /* cmp */
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF260, 2, true);
                    {
                        var value = ctx.R2 - 5;
                        ctx.Z = value == 0;
                    }
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF278, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF260, 1, true);
                        // Only the path with R4 ≠ 0, R1 == 11 and R2 == 5 reaches this line, so it
                        // is the only place R2 becomes 8.
                        ctx.R2 = 8;
                    }
                }
            }
        L_020CF278:
            ;
            // Adding zero copies R2 into R0. N and Z follow R2, while C and V always come out
            // false because result equals left.
            do /* add */
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CF260, 2, true);
                var left = ctx.R2;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
                var ___saved_sp_8 = ctx.R13;
                var ___target_sp_16 = ___saved_sp_8;
                // Pops the saved R4 and the return target from the frame, and then raises R13 by 8
                // to undo the push.
                ctx.R4 = Memory.Read32(___target_sp_16);
                var _after_target = Memory.Read32(___target_sp_16 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___target_sp_16, 2, false);
                ctx.R13 = ___saved_sp_8 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_after_target, (_after_target & 1) != 0);
                // A target equal to the entry return address leaves normally through the final
                // CPSR update.
                if ((_after_target & 0xFFFFFFFE) == return_address) goto L_020CF324;
                // A target that names one of this routine's labels re-enters the body at that
                // label.
                switch (_after_target & 0xFFFFFFFE)
                {
                    case 0x020CF26A: goto L_020CF26A;
                    case 0x020CF278: goto L_020CF278;
                    default:
                        // An in-range target that is not a label throws JumpError. Any other
                        // target is handed to IndirectJump, followed by TailJump with the current
                        // R14 and the entry return address.
                        if ((_after_target & 0xFFFFFFFE) >= 0x020CF25A && (_after_target & 0xFFFFFFFE) <= 0x020CF27E) throw Recomp.JumpError("FUN_020CF258", 0x020CF27A, _after_target);
                        var lr = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _after_target);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr, return_address);
                        break;
                }
            }
            while (false);
        // Replaces CPSR bit 5 with bit 0 of R14 and keeps the other bits. R14 still holds its
        // entry value here because this routine never writes it.
        L_020CF324:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Leaves R2 or 99 in R0. The result is 99 only when R2 is 63 and R1, compared as signed,
        /// is 5, 11, 13 or 15; otherwise R2 passes through. Example: R1 = 13 with R2 = 63 returns
        /// 99, while R1 = 12 with R2 = 63 returns 63. There is no stack frame, and the routine
        /// returns through R14.
        /// </summary>
        public static void FUN_020CF280(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF280);
            var return_address = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF288)) goto L_020CF288;
                if (Recomp.TakePendingResume(0x020CF29C)) goto L_020CF29C;
                if (Recomp.TakePendingResume(0x020CF2A2)) goto L_020CF2A2;
                if (Recomp.TakePendingResume(0x020CF2A8)) goto L_020CF2A8;
                if (Recomp.TakePendingResume(0x020CF2AE)) goto L_020CF2AE;
                if (Recomp.TakePendingResume(0x020CF2B2)) goto L_020CF2B2;
                if (Recomp.TakePendingResume(0x020CF2B4)) goto L_020CF2B4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            Recomp.NoteBlock(ctx, 0x020CF280);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF280);
            /* cmp */
            {
                // Computes N, Z and V of R1 − 5. C is not computed because only signed conditions
                // read these flags.
                var left = ctx.R1;
                var right = 5u;
                var result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // Not-Z with N == V means signed greater-than, so R1 > 5 goes to the upper tests and
            // R1 == 5 goes to the R2 test. Anything below 5, including values with bit 31 set such
            // as 0xFFFFFFFF (−1), returns R2 unchanged.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF288, true);
            }
            else
            /* beq */
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 1, true);
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF29C, true);
                    goto L_020CF29C;
                }
                /* b */
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
        // Handles R1 > 5. Values above 15 or below 11 leave at once, and of 11 to 15 only 11, 13
        // and 15 reach an R2 test.
        L_020CF288:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            {
                var left = ctx.R1;
                var right = 15u;
                var result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // Signed greater-than 15 exits with R2 as the result.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
            /* cmp */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            {
                var left = ctx.R1;
                var right = 11u;
                var result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
            }
            // N != V means signed less-than, so R1 values 6 through 10 exit here.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
            /* beq */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 1, true);
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2A2, true);
                goto L_020CF2A2;
            }
            /* cmp */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            {
                // Equality alone is tested for 13 and then 15, so 12 and 14 fall through to the
                // unconditional branch to the exit.
                var value = ctx.R1 - 13;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2A8, true);
                goto L_020CF2A8;
            }
            /* cmp */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            {
                var value = ctx.R1 - 15;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2AE, true);
                goto L_020CF2AE;
            }
            /* b */
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
            goto L_020CF2B4;
        // The four R1 cases each repeat the R2 == 63 test. The block for R1 == 15 falls straight
        // into L_020CF2B2, and the other three jump there.
        L_020CF29C:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF280, 2, true);
            {
                var value = ctx.R2 - 63;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B2, true);
            goto L_020CF2B2;
        L_020CF2A2:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 2, true);
            {
                var value = ctx.R2 - 63;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B2, true);
            goto L_020CF2B2;
        L_020CF2A8:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 2, true);
            {
                var value = ctx.R2 - 63;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B2, true);
            goto L_020CF2B2;
        L_020CF2AE:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 2, true);
            {
                var value = ctx.R2 - 63;
                ctx.Z = value == 0;
            }
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF2B4, true);
                goto L_020CF2B4;
            }
        L_020CF2B2:
            ;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 1, true);
            // This is the only path that sets 99, and it is reached only after an R2 == 63 test
            // succeeds.
            ctx.R2 = 99;
        L_020CF2B4:
            ;
            do /* add */
            {
                // Copies R2 into R0 as the result. C and V always end up false because zero is
                // added.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 2, true);
                var left = ctx.R2;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
                // The routine pushed nothing, so the return target is R14 as received.
                var _after_target_12 = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_after_target_12, (_after_target_12 & 1) != 0);
                if ((_after_target_12 & 0xFFFFFFFE) == return_address) goto L_020CF2D8;
                // A target naming any of the seven labels re-enters the body at that label.
                switch (_after_target_12 & 0xFFFFFFFE)
                {
                    case 0x020CF288: goto L_020CF288;
                    case 0x020CF29C: goto L_020CF29C;
                    case 0x020CF2A2: goto L_020CF2A2;
                    case 0x020CF2A8: goto L_020CF2A8;
                    case 0x020CF2AE: goto L_020CF2AE;
                    case 0x020CF2B2: goto L_020CF2B2;
                    case 0x020CF2B4: goto L_020CF2B4;
                    default:
                        // An unlabelled target inside the routine throws JumpError; any other
                        // target is dispatched through IndirectJump and TailJump.
                        if ((_after_target_12 & 0xFFFFFFFE) >= 0x020CF282 && (_after_target_12 & 0xFFFFFFFE) <= 0x020CF2B6) throw Recomp.JumpError("FUN_020CF280", 0x020CF2B6, _after_target_12);
                        var lr_13 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _after_target_12);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, lr_13, return_address);
                        break;
                }
            }
            while (false);
        L_020CF2D8:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Keeps its R0 argument in R4 across two calls, first to FUN_0202B05C and then to
        /// FUN_0205799C, and returns that same value in R0. R4 and R14 are saved on an 8-byte frame
        /// so the caller's R4 comes back on exit.
        /// </summary>
        public static void FUN_020CF2B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF2B8);
            var return_address = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // The two resume points are the addresses just after each call.
                if (Recomp.TakePendingResume(0x020CF2C0)) goto L_020CF2C0;
                if (Recomp.TakePendingResume(0x020CF2C6)) goto L_020CF2C6;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2A0, 4, true);
            Recomp.NoteBlock(ctx, 0x020CF2B8);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF2B8);
            var ___saved_sp = ctx.R13;
            ___saved_sp -= 8;
            Memory.Write32(___saved_sp, ctx.R4);
            Memory.Write32(___saved_sp + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___saved_sp, 2, true);
            ctx.R13 = ctx.R13 - 8;
            do /* add */
            {
                var left = ctx.R0;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // Copies the argument into R4. R0 itself is unchanged, so the first callee
                // receives the value as passed in.
                ctx.R4 = result;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
                // R14 gets the address after the call with bit 0 set. The same address with bit 0
                // clear is what PushActiveCall records and TryResumeAt checks.
                ctx.R14 = 0x020CF2C1;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CF2C0);
                Funcs.FUN_0202B05C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and cannot resume at this return point, the method
                // returns at once, leaving the frame pop and the second call undone.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF2C0)) return;
            }
            while (false);
        L_020CF2C0:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2C0, 3, true);
            do /* add */
            {
                var left = ctx.R4;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // Reloading R0 from R4 gives the second callee the original argument, whatever the
                // first call left in R0.
                ctx.R0 = result;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020CF2C7;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CF2C6);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF2C6)) return;
            }
            while (false);
        L_020CF2C6:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CF2C0, 2, true);
            uint _after_target;
            do /* add */
            {
                var left = ctx.R4;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // Sets the return value to the saved argument before the frame is popped.
                ctx.R0 = result;
                /* ldr */
                var ___target_sp_4 = ctx.R13;
                // Restores the caller's R4 and reads the return target pushed on entry, then
                // releases the 8 bytes.
                ctx.R4 = Memory.Read32(___target_sp_4);
                _after_target = Memory.Read32(___target_sp_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___target_sp_4, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_after_target, (_after_target & 1) != 0);
                if ((_after_target & 0xFFFFFFFE) == return_address) goto L_020CF2DE;
                // An unlabelled target inside this routine throws JumpError; any other target
                // continues through IndirectJump and TailJump.
                if ((_after_target & 0xFFFFFFFE) >= 0x020CF2BA && (_after_target & 0xFFFFFFFE) <= 0x020CF2C8) throw Recomp.JumpError("FUN_020CF2B8", 0x020CF2C8, _after_target);
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _after_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr, return_address);
            }
            while (false);
        // Here CPSR bit 5 is taken from bit 0 of the popped target, not from R14, because R14 was
        // overwritten by the two calls.
        L_020CF2DE:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_after_target & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Does nothing but return: registers and flags stay as they were, and only cycle charging,
        /// the event check and the CPSR bit 5 update take place.
        /// </summary>
        public static void FUN_020CF2CC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF2CC);
            var return_address = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2C0, 1, true);
            Recomp.NoteBlock(ctx, 0x020CF2CC);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF2CC);
            {
                // The return target is R14 exactly as received.
                var target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) == return_address) goto L_020CF300;
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr, return_address);
            }
        L_020CF300:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Works like FUN_020CF2B8, but the first callee is FUN_0202BAE0. The R0 argument is held
        /// in R4, passed to both calls and returned in R0, and R4 and R14 are kept on an 8-byte
        /// frame.
        /// </summary>
        public static void FUN_020CF2D0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF2D0);
            var return_address = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CF2D8)) goto L_020CF2D8;
                if (Recomp.TakePendingResume(0x020CF2DE)) goto L_020CF2DE;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2C0, 4, true);
            Recomp.NoteBlock(ctx, 0x020CF2D0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF2D0);
            var ___saved_sp = ctx.R13;
            ___saved_sp -= 8;
            Memory.Write32(___saved_sp, ctx.R4);
            Memory.Write32(___saved_sp + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___saved_sp, 2, true);
            ctx.R13 = ctx.R13 - 8;
            do /* add */
            {
                var left = ctx.R0;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // The argument is kept in R4 so the second call and the final result can use it
                // after FUN_0202BAE0 returns.
                ctx.R4 = result;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BAE0, true);
                ctx.R14 = 0x020CF2D9;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CF2D8);
                Funcs.FUN_0202BAE0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // An unwind that cannot resume at this return point exits at once, leaving the
                // frame in memory and skipping the rest.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF2D8)) return;
            }
            while (false);
        L_020CF2D8:
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2C0, 3, true);
            do /* add */
            {
                var left = ctx.R4;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // Passes the saved argument to FUN_0205799C regardless of what FUN_0202BAE0 left
                // in R0.
                ctx.R0 = result;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x020CF2DF;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020CF2DE);
                Funcs.FUN_0205799C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF2DE)) return;
            }
            while (false);
        L_020CF2DE:
            NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CF2C0, 1, true);
            // A second fetch charge is made for the next line, which is charged separately from
            // the one above.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2E0, 1, true);
            uint _after_target;
            do /* add */
            {
                var left = ctx.R4;
                var right = 0u;
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                // Returns the original argument in R0.
                ctx.R0 = result;
                /* ldr */
                var ___target_sp_4 = ctx.R13;
                // Restores R4 and reads the return target pushed at entry, then lowers the stack
                // depth by raising R13 by 8.
                ctx.R4 = Memory.Read32(___target_sp_4);
                _after_target = Memory.Read32(___target_sp_4 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(___target_sp_4, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_after_target, (_after_target & 1) != 0);
                if ((_after_target & 0xFFFFFFFE) == return_address) goto L_020CF306;
                // An unlabelled target within this routine throws JumpError; any other target goes
                // through IndirectJump and TailJump.
                if ((_after_target & 0xFFFFFFFE) >= 0x020CF2D2 && (_after_target & 0xFFFFFFFE) <= 0x020CF2E0) throw Recomp.JumpError("FUN_020CF2D0", 0x020CF2E0, _after_target);
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _after_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr, return_address);
            }
            while (false);
        // CPSR bit 5 comes from bit 0 of the popped target because the calls overwrote R14.
        L_020CF306:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (_after_target & 1u) << 5, 0xFF);
        }

        /// <summary>
        /// Computes R0 = 34576576 + R0 × 8, which addresses 8-byte entries from a fixed base.
        /// Example: R0 = 3 gives 34576576 + 24 = 34576600. For R0 ≥ 0x20000000 the shift drops high
        /// bits, and the sum wraps modulo 2^32. There is no frame, and it returns through R14.
        /// </summary>
        public static void FUN_020CF2E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CF2E4);
            var return_address = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF2E0, 4, true);
            Recomp.NoteBlock(ctx, 0x020CF2E4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020CF2E4);
            // Charges for the literal word load that supplies the base constant placed in R1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF2EC);
            ctx.R1 = 34576576;
            // Shifting left by 3 multiplies the index by 8, the entry size.
            ctx.R0 = ctx.R0 << 3;
            do /* add */
            {
                var left = ctx.R1;
                var right = ctx.R0;
                // The sum sets N and Z from the address. C reports a carry out of 32 bits, and V
                // reports signed overflow.
                var result = left + right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < left;
                ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
                ctx.R0 = result;
                // The return target is R14 as received, since nothing was pushed.
                var _after_target = ctx.R14;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(_after_target, (_after_target & 1) != 0);
                if ((_after_target & 0xFFFFFFFE) == return_address) goto L_020CF2F6;
                // An unlabelled target inside this routine throws JumpError; any other target goes
                // through IndirectJump and TailJump.
                if ((_after_target & 0xFFFFFFFE) >= 0x020CF2E6 && (_after_target & 0xFFFFFFFE) <= 0x020CF2EE) throw Recomp.JumpError("FUN_020CF2E4", 0x020CF2EA, _after_target);
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, _after_target);
                LibRecomp.ARM9.Recomp.TailJump(ctx, lr, return_address);
            }
            while (false);
        // CPSR bit 5 is replaced with bit 0 of R14, and the other bits stay as they were.
        L_020CF2F6:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
        }
    }
}
