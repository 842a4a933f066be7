/*
 * Runs three ARM9 Thumb routines against an emulated register context (ctx), with the emulated
 * stack in Memory and timing in Scheduler.Cycles. Each routine saves registers on the stack and
 * calls FUN_020A532C with its argument. It then builds a 16-byte block on the stack holding that
 * call's result and the argument, and passes the block's address, with a flag in R1, to
 * FUN_02032D04. FUN_020BDAA4 passes the outcome on to FUN_020BCAE8 and FUN_020A4490; the other two
 * set or clear bits of the word at 0x021A9B08 + 4 and may store 1 at offset 2060 from the word
 * held at 0x021A9B08. A pending resume can re-enter each routine at call-return points and some
 * branch joins, skipping the prologue. Each epilogue checks the popped return address against the
 * entry link register before leaving.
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
        /// <summary>
        /// Takes one argument in R0 and keeps it in R4 and in the stack block. It calls
        /// FUN_020A532C, FUN_02032D04, FUN_020BCAE8 and FUN_020A4490 in that order, and on the
        /// normal path returns 1 in R0 with R4 restored.
        /// </summary>
        public static void FUN_020BDAA4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BDAA4);
            // The link register with bit 0, the Thumb marker, cleared, so the popped return
            // address can be compared against it whatever state bit either one carries.
            var savedLr = ctx.R14 & ~1u;
            // A matching pending address jumps straight past the corresponding call. The push and
            // stack adjustment are skipped, so the frame and registers must already be as they
            // were when that call was made.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BDAAEu))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BDAC0u))
                    goto resume_1;
                if (Recomp.TakePendingResume(0x020BDAC4u))
                    goto resume_2;
                if (Recomp.TakePendingResume(0x020BDACCu))
                    goto resume_3;
            }

            // Fetch costs are charged per group of instructions, based at the 32-byte-aligned
            // address at or below them; 0x020BDAA0 covers the five instructions before the first
            // call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAA0u, 5, true);

            Recomp.NoteBlock(ctx, 0x020BDAA4u);
            // Once the cycle count reaches NextEvent, pending scheduler events run before the
            // body, so timed events can fire at function entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020BDAA4u);
            /* push {r4, lr} */
            {
                // Emulated push: R4 goes to SP-8 and the link register to SP-4, then SP drops by
                // 8. SequentialSaving is subtracted for the two consecutive word stores.
                var _t0 = ctx.R13; var _t1 = _t0 - 8u;
                Memory.Write32(_t1 + 0u, ctx.R4);
                Memory.Write32(_t1 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 2, true);
                ctx.R13 = _t0 - 8u;
            }
            /* sub sp, sp, #0x10 */
            ctx.R13 = ctx.R13 - 0x10u;
            // movs r4, r0 is emulated as an add of zero, so C and V always end up false while N
            // and Z follow the value; for example, R0 = 0x80000000 gives N true and Z false.
            var _u0 = ctx.R0; var _u1 = 0u; var _u2 = _u0 + _u1;
            ctx.N = (int)_u2 < 0; ctx.Z = (_u2 == 0u);
            ctx.C = _u2 < _u0; ctx.V = (int)((_u0 ^ _u2) & (_u1 ^ _u2)) < 0;
            ctx.R4 = _u2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address is the call site with bit 0 set to mark a Thumb return.
            // PushActiveCall records the same site with the bit clear.
            ctx.R14 = 0x020BDAAFu;
            Recomp.PushActiveCall(0x020BDAAEu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at this call site, the rest
            // of the body is abandoned and control returns to the caller.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDAAEu))
                return;
            resume_0:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAA0u, 9, true);
            // R1 takes the stack pointer. The block is filled out of order: the FUN_020A532C
            // result goes at SP+0 and SP+8, and the argument from R4 at SP+4 and SP+12.
            ctx.R1 = ((ctx.R13));
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            // R0 becomes the block address. Only C and V are written here; N and Z come from the
            // following move of 0 into R1.
            var _v0 = ctx.R1; var _v1 = 0x0u; var _v2 = _v0 + _v1;
            ctx.C = _v2 < _v0; ctx.V = (int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0;
            ctx.R0 = _v2;
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            var _w2 = 0x0u; ctx.N = (int)_w2 < 0; ctx.Z = (_w2 == 0u);
            ctx.R1 = _w2;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020BDAC1u;
            Recomp.PushActiveCall(0x020BDAC0u);
            // FUN_02032D04 receives the block address in R0 and 0 in R1.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDAC0u))
                return;
            resume_1:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAC0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BCAE8u, true);
            ctx.R14 = 0x020BDAC5u;
            Recomp.PushActiveCall(0x020BDAC4u);
            // FUN_020BCAE8 receives whatever FUN_02032D04 left in R0.
            Funcs.FUN_020BCAE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDAC4u))
                return;
            resume_2:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAC0u, 4, true);
            // The FUN_020BCAE8 result moves to R1, and the argument saved at SP+4 is reloaded into
            // R0 as the first input to FUN_020A4490.
            var _x0 = ctx.R0; var _x1 = 0x0u; var _x2 = _x0 + _x1;
            ctx.N = (int)_x2 < 0; ctx.Z = (_x2 == 0u);
            ctx.C = _x2 < _x0; ctx.V = (int)((_x0 ^ _x2) & (_x1 ^ _x2)) < 0;
            ctx.R1 = _x2;
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, true);
            ctx.R14 = 0x020BDACDu;
            Recomp.PushActiveCall(0x020BDACCu);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDACCu))
                return;
            resume_3:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BDAC0u, 3, true);
            // The value from FUN_020A4490 is discarded: R0 is set to 1, with N and Z cleared as
            // movs r0, #1 does.
            var _y0 = 0x1u; ctx.N = (int)_y0 < 0; ctx.Z = (_y0 == 0u);
            ctx.R0 = _y0;
            /* add sp, sp, #0x10 */
            ctx.R13 = ctx.R13 + 0x10u;
            /* pop {r4, lr} */
            uint _z2;
            {
                // Pops R4 and the return address from the 8 bytes above SP. The address stays in
                // _z2 instead of a register because it decides where control goes next.
                var _z0 = ctx.R13; var _z1 = _z0;
                ctx.R4 = Memory.Read32(_z1 + 0u);
                _z2 = Memory.Read32(_z1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_z1, 2, false);
                ctx.R13 = _z0 + 8u;
                // The second argument tells JumpCycles whether the target is Thumb, read from bit
                // 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(_z2, (_z2 & 1u) != 0u);
                // If the popped address differs from the entry link register, any target from
                // 0x020BDAA6 to 0x020BDAD1 has no label here and raises JumpError. Targets outside
                // that range go through IndirectJump and then TailJump with the current R14 and
                // savedLr.
                if ((_z2 & ~1u) != savedLr)
                {
                    if ((_z2 & ~1u) is >= 0x020BDAA6u and <= 0x020BDAD1u)
                        throw Recomp.JumpError("FUN_020BDAA4", 0x020BDAD0u, _z2);
                    var _spLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _z2);
                    Recomp.TailJump(ctx, _spLr, savedLr);
                }
            }

            // The CPSR Thumb bit (bit 5) follows bit 0 of the return address, so execution
            // continues in the state the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_z2 & 1u) << 5), 255);
        }

        /// <summary>
        /// Same opening as FUN_020BDAA4. It then sets bit 0 of the word at 0x021A9B08 + 4 when
        /// FUN_02032D04 returns 0 and clears it otherwise. If the word at 0x021A9B08 is nonzero, it
        /// stores 1 at that word plus 2060. It returns 0 on the normal path.
        /// </summary>
        public static void FUN_020BDAD4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BDAD4);
            var savedLr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // The last two targets, 0x020BDAF8 and 0x020BDB14, are the join points after the
                // two branches, not call sites.
                if (Recomp.TakePendingResume(0x020BDADEu))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BDAF2u))
                    goto resume_1;
                if (Recomp.TakePendingResume(0x020BDAF8u))
                    goto resume_2;
                if (Recomp.TakePendingResume(0x020BDB14u))
                    goto resume_3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAC0u, 5, true);

            Recomp.NoteBlock(ctx, 0x020BDAD4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020BDAD4u);
            /* push {r4, lr} */
            {
                var _t0 = ctx.R13; var _t1 = _t0 - 8u;
                Memory.Write32(_t1 + 0u, ctx.R4);
                Memory.Write32(_t1 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 2, true);
                ctx.R13 = _t0 - 8u;
            }
            /* sub sp, sp, #0x10 */
            ctx.R13 = ctx.R13 - 0x10u;
            var _u0 = ctx.R0; var _u1 = 0u; var _u2 = _u0 + _u1;
            ctx.N = (int)_u2 < 0; ctx.Z = (_u2 == 0u);
            ctx.C = _u2 < _u0; ctx.V = (int)((_u0 ^ _u2) & (_u1 ^ _u2)) < 0;
            ctx.R4 = _u2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x020BDADFu;
            Recomp.PushActiveCall(0x020BDADEu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDADEu))
                return;
            resume_0:;

            // The instructions after the call straddle a 32-byte boundary: the one at 0x020BDADE
            // is charged in the group at 0x020BDAC0 and the next nine in the group at 0x020BDAE0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAC0u, 1, true) + CPUTiming.FetchCycles(0x020BDAE0u, 9, true);
            ctx.R1 = ((ctx.R13));
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var _v0 = ctx.R1; var _v1 = 0x0u; var _v2 = _v0 + _v1;
            ctx.C = _v2 < _v0; ctx.V = (int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0;
            ctx.R0 = _v2;
            /* mov r1, #0 */
            ctx.R1 = 0x00000000u;
            // Same block layout as FUN_020BDAA4. R4 is cleared after its two stores so it can
            // serve as the bit value chosen after the call.
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            var _w2 = 0x0u; ctx.N = (int)_w2 < 0; ctx.Z = (_w2 == 0u);
            ctx.R4 = _w2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020BDAF3u;
            Recomp.PushActiveCall(0x020BDAF2u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDAF2u))
                return;
            resume_1:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAE0u, 2, true);
            // Tests the FUN_02032D04 result against zero. Nonzero branches to 0x020BDAF8 with R4
            // still 0; zero falls through and sets R4 to 1.
            var _x0 = ctx.R0; ctx.Z = (_x0 == 0u);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDAF8u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAE0u, 1, true);
                ctx.R4 = 0x00000001u;
            }

            resume_2:;

            // Only bit 0 of the word at 0x021A9B08 + 4 changes. For example, a word of 0x6 becomes
            // (0x6 & ~1) | (1 & 1) = 0x7 when R4 is 1, and stays 0x6 when R4 is 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDAE0u, 4, true) + CPUTiming.FetchCycles(0x020BDB00u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB1Cu);
            ctx.R1 = 0x021A9B08u;
            ctx.R0 = 1u;
            ctx.R3 = Loads.Word(ctx.R1 + 4u);
            ctx.R2 = 1u; ctx.R3 = ctx.R3 & ~ctx.R0;
            ctx.R0 = ctx.R4; ctx.R0 = ctx.R0 & ctx.R2; ctx.R0 = ctx.R0 | ctx.R3;
            Memory.Write32(ctx.R1 + 4u, ctx.R0);
            // The word at 0x021A9B08 is used as a base address. When it is zero nothing more is
            // written; otherwise R2, still 1, is stored at base + 2060.
            ctx.R1 = Loads.Word(ctx.R1);
            var _aa0 = ctx.R1; var _aa1 = 0x0u; var _aa2 = _aa0 - _aa1;
            ctx.Z = _aa2 == 0u; ctx.C = _aa0 >= _aa1; ctx.V = (int)((_aa0 ^ _aa1) & (_aa0 ^ _aa2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDB14u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB00u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB20u);
                ctx.R0 = 2060u;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            }

            resume_3:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BDB00u, 3, true);
            // Returns 0, with N cleared and Z set.
            var _ab0 = 0u; ctx.N = (int)_ab0 < 0; ctx.Z = (_ab0 == 0u);
            ctx.R0 = _ab0;
            /* add sp, sp, #0x10 */
            ctx.R13 = ctx.R13 + 0x10u;
            /* pop {r4, lr} */
            uint _ac2;
            {
                var _ac0 = ctx.R13; var _ac1 = _ac0;
                ctx.R4 = Memory.Read32(_ac1 + 0u);
                _ac2 = Memory.Read32(_ac1 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ac1, 2, false);
                ctx.R13 = _ac0 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_ac2, (_ac2 & 1u) != 0u);
                if ((_ac2 & ~1u) != savedLr)
                {
                    // A popped address equal to one of the two join points continues at that label
                    // inside this function. Any other address from 0x020BDAD6 to 0x020BDB23 raises
                    // JumpError.
                    if ((_ac2 & ~1u) == 0x020BDAF8u)
                        goto resume_2;
                    if ((_ac2 & ~1u) == 0x020BDB14u)
                        goto resume_3;
                    if ((_ac2 & ~1u) is >= 0x020BDAD6u and <= 0x020BDB23u)
                        throw Recomp.JumpError("FUN_020BDAD4", 0x020BDB18u, _ac2);
                    var _spLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _ac2);
                    Recomp.TailJump(ctx, _spLr, savedLr);
                }
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ac2 & 1u) << 5), 255);
        }

        /// <summary>
        /// Calls FUN_02032D04 with flag 0 and splits on the result. On zero it clears bit 3 of the
        /// word at 0x021A9B08 + 4 and stores R4, 0 on that direct path, at 0x0219E240 + 28. On
        /// nonzero it calls FUN_02032D04 with flag 1 and hands that result to FUN_020BD44C. It then
        /// sets bit 3 and calls FUN_02032D04 with flag 1 again. Finally it stores that result's low
        /// byte at 0x021A9B08 + 8 and writes 1 at base + 2060 if the base word is nonzero. Both
        /// paths return 0.
        /// </summary>
        public static void FUN_020BDB24(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020BDB24);
            var savedLr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BDB2Eu))
                    goto resume_0;
                if (Recomp.TakePendingResume(0x020BDB42u))
                    goto resume_1;
                if (Recomp.TakePendingResume(0x020BDB50u))
                    goto resume_2;
                if (Recomp.TakePendingResume(0x020BDB54u))
                    goto resume_3;
                if (Recomp.TakePendingResume(0x020BDB66u))
                    goto resume_4;
                if (Recomp.TakePendingResume(0x020BDB74u))
                    goto resume_5;
                if (Recomp.TakePendingResume(0x020BDB82u))
                    goto resume_6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB20u, 5, true);

            Recomp.NoteBlock(ctx, 0x020BDB24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020BDB24u);
            /* push {r4, r5, r6, lr} */
            {
                // Four registers take 16 bytes, and the block below takes 16 more, for a 32-byte
                // frame that the epilogue releases in the same two steps.
                var _t0 = ctx.R13; var _t1 = _t0 - 16u;
                Memory.Write32(_t1 + 0u, ctx.R4);
                Memory.Write32(_t1 + 4u, ctx.R5);
                Memory.Write32(_t1 + 8u, ctx.R6);
                Memory.Write32(_t1 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 4, true);
                ctx.R13 = _t0 - 16u;
            }
            /* sub sp, sp, #0x10 */
            ctx.R13 = ctx.R13 - 0x10u;
            var _u0 = ctx.R0; var _u1 = 0u; var _u2 = _u0 + _u1;
            ctx.N = (int)_u2 < 0; ctx.Z = (_u2 == 0u);
            ctx.C = _u2 < _u0; ctx.V = (int)((_u0 ^ _u2) & (_u1 ^ _u2)) < 0;
            ctx.R4 = _u2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
            ctx.R14 = 0x020BDB2Fu;
            Recomp.PushActiveCall(0x020BDB2Eu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDB2Eu))
                return;
            resume_0:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB20u, 9, true) + CPUTiming.FetchCycles(0x020BDB40u, 1, true);
            // R6 holds the block address across all three FUN_02032D04 calls. Each call overwrites
            // R0 and R1, while R6 is saved and restored by this function.
            ctx.R6 = ((ctx.R13));
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            var _v0 = ctx.R6; var _v1 = 0x0u; var _v2 = _v0 + _v1;
            ctx.C = _v2 < _v0; ctx.V = (int)((_v0 ^ _v2) & (_v1 ^ _v2)) < 0;
            ctx.R0 = _v2;
            /* mov r1, #0 */
            ctx.R1 = 0x00000000u;
            Memory.Write32(ctx.R13 + 12u, ctx.R4);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            var _w2 = 0x0u; ctx.N = (int)_w2 < 0; ctx.Z = (_w2 == 0u);
            ctx.R4 = _w2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020BDB43u;
            Recomp.PushActiveCall(0x020BDB42u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDB42u))
                return;
            resume_1:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB40u, 2, true);
            var _x0 = ctx.R0; var _x1 = 0x0u; var _x2 = _x0 - _x1;
            ctx.Z = _x2 == 0u; ctx.C = _x0 >= _x1; ctx.V = (int)((_x0 ^ _x1) & (_x0 ^ _x2)) < 0;
            // A zero result skips the whole nonzero path and goes straight to resume_5.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDB74u, true);
                goto resume_5;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB40u, 5, true);
            var _y0 = ctx.R6; var _y1 = 0x0u; var _y2 = _y0 + _y1;
            ctx.C = _y2 < _y0; ctx.V = (int)((_y0 ^ _y2) & (_y1 ^ _y2)) < 0;
            ctx.R0 = _y2;
            /* mov r1, #1 */
            ctx.R1 = 0x00000001u;
            /* mov r5, #1 */
            var _y3 = 0x1u; ctx.N = (int)_y3 < 0; ctx.Z = (_y3 == 0u);
            // R5 = 1 is the value later stored at base + 2060 on the nonzero path.
            ctx.R5 = _y3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020BDB51u;
            Recomp.PushActiveCall(0x020BDB50u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDB50u))
                return;
            resume_2:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB40u, 2, true);
            // FUN_020BD44C receives the result of the second FUN_02032D04 call in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BD44Cu, true);
            ctx.R14 = 0x020BDB55u;
            Recomp.PushActiveCall(0x020BDB54u);
            Funcs.FUN_020BD44C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDB54u))
                return;
            resume_3:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB40u, 6, true) + CPUTiming.FetchCycles(0x020BDB60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB88u);
            ctx.R4 = 0x021A9B08u;
            var _z0 = 0x8u; var _z1 = ctx.R4;
            ctx.R1 = Loads.Word(_z1 + 4u);
            // Sets bit 3 and keeps the rest, so a word of 0x1 becomes 0x9.
            ctx.R0 = _z0 | ctx.R1;
            Memory.Write32(ctx.R4 + 4u, ctx.R0);
            var _aa0 = ctx.R6; var _aa1 = 0x0u; var _aa2 = _aa0 + _aa1;
            ctx.C = _aa2 < _aa0; ctx.V = (int)((_aa0 ^ _aa2) & (_aa1 ^ _aa2)) < 0;
            ctx.R0 = _aa2;
            var _ab0 = 0x1u; ctx.N = (int)_ab0 < 0; ctx.Z = (_ab0 == 0u);
            /* mov r1, #1 */
            ctx.R1 = _ab0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x020BDB67u;
            Recomp.PushActiveCall(0x020BDB66u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BDB66u))
                return;
            resume_4:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB60u, 4, true);
            // Only the low byte of the third FUN_02032D04 result is stored, at 0x021A9B08 + 8.
            Memory.Write8(ctx.R4 + 8u, (byte)ctx.R0);
            ctx.R1 = Loads.Word(ctx.R4);
            var _ac0 = ctx.R1; var _ac1 = 0x0u; var _ac2 = _ac0 - _ac1;
            ctx.Z = _ac2 == 0u; ctx.C = _ac0 >= _ac1; ctx.V = (int)((_ac0 ^ _ac1) & (_ac0 ^ _ac2)) < 0;
            // Both outcomes end at resume_6. When the base word is nonzero, R5 (1) is first
            // written at base + 2060.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDB82u, true);
                goto resume_6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB60u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB8Cu);
            ctx.R0 = 2060u;
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDB82u, true);
            goto resume_6;
            resume_5:;

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BDB60u, 6, true) + CPUTiming.FetchCycles(0x020BDB80u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB88u);
            ctx.R1 = 0x021A9B08u;
            var _ad0 = 0x8u; var _ad1 = ctx.R1;
            ctx.R2 = Loads.Word(_ad1 + 4u);
            // Clears bit 3 only, so a word of 0xF becomes 0x7.
            ctx.R2 = ctx.R2 & ~_ad0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BDB90u);
            ctx.R0 = 0x0219E240u;
            Memory.Write32(ctx.R1 + 4u, ctx.R2);
            Memory.Write32(ctx.R0 + 28u, ctx.R4);
            resume_6:;

            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020BDB80u, 3, true);
            // Both paths return 0.
            var _ae0 = 0u; ctx.N = (int)_ae0 < 0; ctx.Z = (_ae0 == 0u);
            ctx.R0 = _ae0;
            /* add sp, sp, #0x10 */
            ctx.R13 = ctx.R13 + 0x10u;
            /* pop {r4, r5, r6, lr} */
            uint _af2;
            {
                var _af0 = ctx.R13; var _af1 = _af0;
                ctx.R4 = Memory.Read32(_af1 + 0u);
                ctx.R5 = Memory.Read32(_af1 + 4u);
                ctx.R6 = Memory.Read32(_af1 + 8u);
                _af2 = Memory.Read32(_af1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_af1, 4, false);
                ctx.R13 = _af0 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_af2, (_af2 & 1u) != 0u);
                if ((_af2 & ~1u) != savedLr)
                {
                    // Popped addresses equal to the two join points resume at those labels. Other
                    // addresses from 0x020BDB26 to 0x020BDB93 raise JumpError, and anything
                    // outside that range leaves through IndirectJump and TailJump.
                    if ((_af2 & ~1u) == 0x020BDB74u)
                        goto resume_5;
                    if ((_af2 & ~1u) == 0x020BDB82u)
                        goto resume_6;
                    if ((_af2 & ~1u) is >= 0x020BDB26u and <= 0x020BDB93u)
                        throw Recomp.JumpError("FUN_020BDB24", 0x020BDB86u, _af2);
                    var _spLr = ctx.R14;
                    Recomp.IndirectJump(ctx, _af2);
                    Recomp.TailJump(ctx, _spLr, savedLr);
                }
            }

            // As in the other two routines, the CPSR Thumb bit follows bit 0 of the popped return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_af2 & 1u) << 5), 255);
        }
    }
}
