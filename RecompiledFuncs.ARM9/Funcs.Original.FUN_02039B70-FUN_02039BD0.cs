/*
 * Two Thumb routines run against the emulated register context, memory and cycle scheduler.
 * FUN_02039B70 takes an argument in R0 and fills a 16-byte stack buffer with it and the result of
 * FUN_020A532C. It reads two 16-bit values through FUN_02032D04 and passes them to FUN_020BDC98
 * along with a pointer read from 0x0219C0D0. When that call's result is nonzero, it passes the
 * result plus 68 to FUN_02039BD0 and reports that outcome as 1 or 0 to FUN_020A4490. FUN_02039BD0
 * tests a flag bit, a table entry and a signed halfword reached from its R0 pointer, and returns 1
 * or 0 in R0. Both charge cycles as they go, can resume mid-body after an unwind, and return
 * through a popped address that may lead back into their own labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns 0 in R0 when FUN_020BDC98 yields zero, and 1 otherwise after calling
            /// FUN_020A4490 with the saved argument and a 1-or-0 flag taken from FUN_02039BD0.
            /// </summary>
            public static void FUN_02039B70(RecompContext ctx)
            {
                // Block at 02039b70
                Recomp.NoteEntry(0x02039b70);
                // The caller's return address without its Thumb bit; each pop compares against it
                // to tell an ordinary return from any other jump.
                uint __restoreMask = ctx.R14 & ~1u;
                // On a resume after an unwind, execution re-enters right after whichever call was
                // active, skipping the prologue so the stack frame already built is reused.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039b7a)) goto L_02039b7a;
                    if (Recomp.TakePendingResume(0x02039b8e)) goto L_02039b8e;
                    if (Recomp.TakePendingResume(0x02039b9c)) goto L_02039b9c;
                    if (Recomp.TakePendingResume(0x02039bac)) goto L_02039bac;
                    if (Recomp.TakePendingResume(0x02039bb6)) goto L_02039bb6;
                    if (Recomp.TakePendingResume(0x02039bbc)) goto L_02039bbc;
                    if (Recomp.TakePendingResume(0x02039bc4)) goto L_02039bc4;
                    if (Recomp.TakePendingResume(0x02039bc6)) goto L_02039bc6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039b60, 5, true);
                Recomp.NoteBlock(ctx, 0x02039b70);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02039b70);
                // Saves R4, R5, R6 and LR as four consecutive words below the old stack pointer,
                // lowest register at the lowest address.
                uint _pushBase = (ctx.R13);
                uint _pushAddr = (_pushBase - 16);
                Memory.Write32(_pushAddr, ctx.R4);
                Memory.Write32((_pushAddr + 4), ctx.R5);
                Memory.Write32((_pushAddr + 8), ctx.R6);
                Memory.Write32((_pushAddr + 12), ctx.R14);
                // Pushing four sequential words costs less than four separate accesses, so the
                // saving reported by CPUTiming is taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr, 4, true);
                (ctx.R13) = (_pushBase - 16);
                (ctx.R13) = ((ctx.R13) - 16);
                // Copies the argument into R5 with flags; adding zero leaves the result equal to
                // _l, so C and V always come out clear.
                uint _l = (ctx.R0);
                uint _r = (0);
                uint _res = (_l + _r);
                (ctx.N) = ((int)_res < 0);
                (ctx.Z) = (_res == 0);
                (ctx.C) = (_res < _l);
                (ctx.V) = (((int)((_l ^ _res) & (_r ^ _res)) < 0));
                (ctx.R5) = (_res);
                // Each call sets R14 to the resume address with bit 0 set for Thumb, records the
                // same address as the active call, and stops here if an unwind does not resume at
                // this point.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x02039b7b;
                Recomp.PushActiveCall(0x02039b7a);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039b7a)) return;
            L_02039b7a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039b60, 3, true) + CPUTiming.FetchCycles(0x02039b80, 7, true);
                (ctx.R4) = (ctx.R13);
                // The buffer gets the FUN_020A532C result at sp+0 and sp+8 and the original
                // argument at sp+4 and sp+12.
                Memory.Write32((ctx.R13 + 8), ctx.R0);
                Memory.Write32((ctx.R13), ctx.R0);
                uint _l1 = (ctx.R4);
                uint _r1 = (0);
                uint _res1 = (_l1 + _r1);
                (ctx.C) = (_res1 < _l1);
                (ctx.V) = (((int)((_l1 ^ _res1) & (_r1 ^ _res1)) < 0));
                (ctx.R0) = (_res1);
                (ctx.R1) = (1);
                Memory.Write32((ctx.R13 + 12), ctx.R5);
                Memory.Write32((ctx.R13 + 4), ctx.R5);
                // R5 becomes 1 here and stays the flag handed to FUN_020A4490 unless FUN_02039BD0
                // later reports zero.
                uint _res2 = (1);
                (ctx.N) = ((int)_res2 < 0);
                (ctx.Z) = (_res2 == 0);
                (ctx.R5) = (_res2);
                // FUN_02032D04 is called with R0 pointing to the buffer and R1 = 1; the low 16
                // bits of its result are kept in R6.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039b8f;
                Recomp.PushActiveCall(0x02039b8e);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039b8e)) return;
            L_02039b8e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039b80, 7, true);
                (ctx.R0) = ((ctx.R0) << 16);
                (ctx.R6) = ((ctx.R0) >> 16);
                // The second FUN_02032D04 call reuses the buffer with R1 = 0, and R4 is set to 0,
                // which is the value returned if FUN_020BDC98 fails.
                uint _l2 = (ctx.R4);
                uint _r2 = (0);
                uint _res3 = (_l2 + _r2);
                (ctx.C) = (_res3 < _l2);
                (ctx.V) = (((int)((_l2 ^ _res3) & (_r2 ^ _res3)) < 0));
                (ctx.R0) = (_res3);
                (ctx.R1) = (0);
                uint _res4 = (0);
                (ctx.N) = ((int)_res4 < 0);
                (ctx.Z) = (_res4 == 0);
                (ctx.R4) = (_res4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02039b9d;
                Recomp.PushActiveCall(0x02039b9c);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039b9c)) return;
            L_02039b9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039b80, 2, true) + CPUTiming.FetchCycles(0x02039ba0, 6, true);
                (ctx.R0) = ((ctx.R0) << 16);
                (ctx.R1) = ((ctx.R0) >> 16);
                // The literal is charged as a word read from 0x02039bcc; the word stored at
                // 0x0219C0D0 is then loaded and 16 is added, giving the first argument to
                // FUN_020BDC98.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02039bcc);
                (ctx.R0) = (0x0219C0D0);
                (ctx.R2) = (ctx.R6);
                (ctx.R0) = (Loads.Word(ctx.R0));
                // R1 holds the second 16-bit value and R2 the first, so FUN_020BDC98 receives them
                // in reverse order of fetching.
                uint _l3 = (ctx.R0);
                uint _r3 = (16);
                uint _res5 = (_l3 + _r3);
                (ctx.N) = ((int)_res5 < 0);
                (ctx.Z) = (_res5 == 0);
                (ctx.C) = (_res5 < _l3);
                (ctx.V) = (((int)((_l3 ^ _res5) & (_r3 ^ _res5)) < 0));
                (ctx.R0) = (_res5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
                ctx.R14 = 0x02039bad;
                Recomp.PushActiveCall(0x02039bac);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039bac)) return;
            L_02039bac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039ba0, 2, true);
                (ctx.Z) = (ctx.R0 == 0);
                // A zero result skips both FUN_02039BD0 and FUN_020A4490 and exits with R4 still
                // 0, so the routine returns 0.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039bc6, true); goto L_02039bc6; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039ba0, 3, true);
                // The nonzero result plus 68 becomes R0 for FUN_02039BD0; for example 0x02100000
                // becomes 0x02100044.
                uint _l4 = (ctx.R0);
                uint _r4 = (68);
                uint _res6 = (_l4 + _r4);
                (ctx.N) = ((int)_res6 < 0);
                (ctx.Z) = (_res6 == 0);
                (ctx.C) = (_res6 < _l4);
                (ctx.V) = (((int)((_l4 ^ _res6) & (_r4 ^ _res6)) < 0));
                (ctx.R0) = (_res6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02039bd0, true);
                ctx.R14 = 0x02039bb7;
                Recomp.PushActiveCall(0x02039bb6);
                Funcs.FUN_02039BD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039bb6)) return;
            L_02039bb6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039ba0, 2, true);
                (ctx.Z) = (ctx.R0 == 0);
                // A nonzero answer keeps R5 = 1; a zero answer copies R4, which is 0, into R5, so
                // R1 below is always 0 or 1.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039bbc, true); goto L_02039bbc; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039ba0, 1, true);
                (ctx.R5) = (ctx.R4);
            // Reloads the word at sp+4, written with the original argument earlier, as
            // FUN_020A4490's first argument.
            L_02039bbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039ba0, 2, true) + CPUTiming.FetchCycles(0x02039bc0, 2, true);
                (ctx.R0) = (Loads.Word(ctx.R13 + 4));
                uint _l5 = (ctx.R5);
                uint _r5 = (0);
                uint _res7 = (_l5 + _r5);
                (ctx.N) = ((int)_res7 < 0);
                (ctx.Z) = (_res7 == 0);
                (ctx.C) = (_res7 < _l5);
                (ctx.V) = (((int)((_l5 ^ _res7) & (_r5 ^ _res7)) < 0));
                (ctx.R1) = (_res7);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
                ctx.R14 = 0x02039bc5;
                Recomp.PushActiveCall(0x02039bc4);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039bc4)) return;
            L_02039bc4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039bc0, 1, true);
                (ctx.R4) = (1);
            L_02039bc6:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039bc0, 3, true);
                // Moving R4 into R0 through a zero add also sets N and Z from the 0 or 1 result.
                uint _l6 = (ctx.R4);
                uint _r6 = (0);
                uint _res8 = (_l6 + _r6);
                (ctx.N) = ((int)_res8 < 0);
                (ctx.Z) = (_res8 == 0);
                (ctx.C) = (_res8 < _l6);
                (ctx.V) = (((int)((_l6 ^ _res8) & (_r6 ^ _res8)) < 0));
                (ctx.R0) = (_res8);
                (ctx.R13) = ((ctx.R13) + 16);
                // The locals were released just above, so the four saved words are read back from
                // the new stack pointer in push order.
                uint _popBase = (ctx.R13);
                uint _popAddr = (_popBase);
                (ctx.R4) = (Memory.Read32(_popAddr));
                (ctx.R5) = (Memory.Read32(_popAddr + 4));
                (ctx.R6) = (Memory.Read32(_popAddr + 8));
                uint _popAddr2 = (_popAddr + 12);
                uint _popTarget = (Memory.Read32(_popAddr2));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 4, false);
                (ctx.R13) = (_popBase + 16);
                // Bit 0 of the popped address decides whether the jump is charged as a Thumb or an
                // ARM jump.
                Scheduler.Cycles += CPUTiming.JumpCycles(_popTarget, (_popTarget & 1u) != 0);
                if ((_popTarget & ~1u) == __restoreMask) goto L_funcEnd;
                uint _tMask = (_popTarget & ~1u);
                // A popped address that matches a label in this routine continues there rather
                // than leaving.
                if (_tMask == 0x02039bbc) goto L_02039bbc;
                if (_tMask == 0x02039bc6) goto L_02039bc6;
                // Unsigned wrap makes one compare cover 0x02039B72 through 0x02039BCF; for
                // example, 0x02039BA0 gives 0x2E and throws, while 0x02039BD0 gives 0x5E and falls
                // through to the indirect jump.
                if (_tMask - 0x02039B72u < 0x5Eu) throw Recomp.JumpError("FUN_02039B70", 0x02039bca, _popTarget);
                // The current R14 is captured before the indirect jump and handed with the restore
                // mask to TailJump.
                uint _retBase = (ctx.R14);
                Recomp.IndirectJump(ctx, _popTarget); Recomp.TailJump(ctx, _retBase, __restoreMask);
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address so the
            // state matches the return address.
            L_funcEnd:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popTarget & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Returns 1 when bit 5 of the halfword at R0+148 is set; otherwise returns 1 or 0 from
            /// a table entry check and a signed halfword compare, with every exit restoring R3, R4
            /// and R5.
            /// </summary>
            public static void FUN_02039BD0(RecompContext ctx)
            {
                // Block at 02039bd0
                Recomp.NoteEntry(0x02039bd0);
                uint __restoreMask = ctx.R14 & ~1u;
                // Each of the four exits assigns this before reaching L_funcEnd, which uses it to
                // set the Thumb bit.
                uint _retTarget;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x02039bfa)) goto L_02039bfa;
                    if (Recomp.TakePendingResume(0x02039c14)) goto L_02039c14;
                    if (Recomp.TakePendingResume(0x02039c1c)) goto L_02039c1c;
                    if (Recomp.TakePendingResume(0x02039c28)) goto L_02039c28;
                    if (Recomp.TakePendingResume(0x02039c2c)) goto L_02039c2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039bc0, 7, true);
                Recomp.NoteBlock(ctx, 0x02039bd0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02039bd0);
                // Pushes R3, R4, R5 and LR; R4 then keeps the incoming pointer for the rest of the
                // routine.
                uint _pushBase = (ctx.R13);
                uint _pushAddr = (_pushBase - 16);
                Memory.Write32(_pushAddr, ctx.R3);
                Memory.Write32((_pushAddr + 4), ctx.R4);
                Memory.Write32((_pushAddr + 8), ctx.R5);
                Memory.Write32((_pushAddr + 12), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushAddr, 4, true);
                (ctx.R13) = (_pushBase - 16);
                (ctx.R4) = (ctx.R0);
                uint _l = (ctx.R0);
                uint _r = (148);
                // Only V is updated by this address add; N, Z and C come from the shift below.
                uint _res = (_l + _r);
                (ctx.V) = (((int)((_l ^ _res) & (_r ^ _res)) < 0));
                (ctx.R0) = (_res);
                (ctx.R0) = (Loads.Halfword(ctx.R0));
                (ctx.R0) = ((ctx.R0) << 26);
                // Shifting left 26 and then right 31 isolates bit 5 of the halfword; for example,
                // 0x0020 gives 1 and branches to return 1. C receives bit 4, the last bit shifted
                // out.
                uint _res2 = ((ctx.R0) >> 31);
                (ctx.Z) = (_res2 == 0);
                (ctx.C) = (ctx.R0 & 0x40000000) != 0;
                (ctx.R0) = (_res2);
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c2c, true); goto L_02039c2c; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039bc0, 1, true) + CPUTiming.FetchCycles(0x02039be0, 2, true);
                (ctx.R0) = (Loads.Word(ctx.R4 + 104));
                uint _or = (ctx.R0);
                (ctx.Z) = (_or == 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c1c, true); goto L_02039c1c; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039be0, 3, true);
                (ctx.R5) = (Loads.Word(ctx.R0 + 68));
                uint _add = (ctx.R5);
                (ctx.Z) = (_add == 0);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c1c, true); goto L_02039c1c; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039be0, 8, true);
                (ctx.R1) = (ctx.R5);
                (ctx.R0) = (ctx.R4);
                // FUN_020185E8 gets the word at R4+140 in R0 and the halfword at R5+206 in R1.
                uint _l3 = (ctx.R1);
                uint _r3 = (206);
                uint _res4 = (_l3 + _r3);
                (ctx.R1) = (_res4);
                uint _l4 = (ctx.R0);
                uint _r4 = (140);
                uint _res5 = (_l4 + _r4);
                (ctx.N) = ((int)_res5 < 0);
                (ctx.Z) = (_res5 == 0);
                (ctx.C) = (_res5 < _l4);
                (ctx.V) = (((int)((_l4 ^ _res5) & (_r4 ^ _res5)) < 0));
                (ctx.R0) = (_res5);
                (ctx.R1) = (Loads.Halfword(ctx.R1));
                (ctx.R0) = (Loads.Word(ctx.R0));
                // The false argument charges the call as a non-Thumb target, following the same
                // convention as the pop paths, which pass bit 0 of the target.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
                ctx.R14 = 0x02039bfb;
                Recomp.PushActiveCall(0x02039bfa);
                Funcs.FUN_020185E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02039bfa)) return;
            L_02039bfa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039be0, 3, true) + CPUTiming.FetchCycles(0x02039c00, 5, true);
                (ctx.R5) = ((ctx.R5) + 208);
                (ctx.R2) = (Loads.Word(ctx.R5));
                (ctx.R1) = ((ctx.R1) << 2);
                (ctx.R3) = ((ctx.R2) + (ctx.R1));
                (ctx.R1) = (Memory.Read8(ctx.R2 + ctx.R1));
                (ctx.R0) = (1);
                uint _l5 = (ctx.R1);
                uint _r5 = (1);
                uint _res6 = (_l5 - _r5);
                (ctx.Z) = (_res6 == 0);
                (ctx.C) = (_l5 >= _r5);
                // Subtracting 1 from the unsigned byte and branching when not C or Z takes the
                // branch for 0 and 1, keeping R0 = 1.
                if (!ctx.C || ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c14, true); goto L_02039c14; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039c00, 4, true);
                (ctx.R1) = (Memory.Read8(ctx.R3 + 3));
                (ctx.R1) = ((ctx.R1) << 24);
                // The top two bits of the entry's byte at offset 3 are tested; for example, 0x40
                // gives 1, so R0 is cleared, while 0x3F gives 0 and R0 stays 1.
                uint _res7 = ((ctx.R1) >> 30);
                (ctx.Z) = (_res7 == 0);
                (ctx.R1) = (_res7);
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c14, true); goto L_02039c14; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039c00, 1, true);
                (ctx.R0) = (0);
            L_02039c14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039c00, 2, true);
                // An R0 of 0 falls back to the halfword test; any other value returns 1 at once.
                uint _l6 = (ctx.R0);
                uint _r6 = (0);
                uint _res8 = (_l6 - _r6);
                (ctx.Z) = (_res8 == 0);
                (ctx.C) = (_l6 >= _r6);
                (ctx.V) = (((int)((_l6 ^ _r6) & (_l6 ^ _res8)) < 0));
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c1c, true); goto L_02039c1c; }
                // The extra cycle added here is charged on each of the four return paths.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039c00, 2, true);
                uint _res9 = (1);
                (ctx.N) = ((int)_res9 < 0);
                (ctx.Z) = (_res9 == 0);
                (ctx.R0) = (_res9);
                uint _popBase = (ctx.R13);
                uint _popAddr = (_popBase);
                (ctx.R3) = (Memory.Read32(_popAddr));
                (ctx.R4) = (Memory.Read32(_popAddr + 4));
                (ctx.R5) = (Memory.Read32(_popAddr + 8));
                uint _popAddr2 = (_popAddr + 12);
                uint _popTarget = (Memory.Read32(_popAddr2));
                _retTarget = _popTarget;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr, 4, false);
                (ctx.R13) = (_popBase + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_popTarget, (_popTarget & 1u) != 0);
                if ((_popTarget & ~1u) == __restoreMask) goto L_funcEnd;
                uint _tMask = (_popTarget & ~1u);
                if (_tMask == 0x02039c14) goto L_02039c14;
                if (_tMask == 0x02039c1c) goto L_02039c1c;
                if (_tMask == 0x02039c28) goto L_02039c28;
                if (_tMask == 0x02039c2c) goto L_02039c2c;
                if (_tMask - 0x02039BD2u < 0x5Eu) throw Recomp.JumpError("FUN_02039BD0", 0x02039c1a, _popTarget);
                uint _retBase = (ctx.R14);
                // After the tail jump, control skips straight to L_funcEnd so the L_02039c1c code
                // after it does not run.
                Recomp.IndirectJump(ctx, _popTarget); Recomp.TailJump(ctx, _retBase, __restoreMask); goto L_funcEnd;
            L_02039c1c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02039c00, 2, true) + CPUTiming.FetchCycles(0x02039c20, 2, true);
                (ctx.R0) = (136);
                (ctx.R0) = (Loads.SignedHalfword(ctx.R4 + ctx.R0));
                uint _l7 = (ctx.R0);
                uint _r7 = (255);
                uint _res10 = (_l7 - _r7);
                (ctx.Z) = (_res10 == 0);
                (ctx.C) = (_l7 >= _r7);
                (ctx.V) = (((int)((_l7 ^ _r7) & (_l7 ^ _res10)) < 0));
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x02039c28, true); goto L_02039c28; }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039c20, 2, true);
                uint _res11 = (1);
                (ctx.N) = ((int)_res11 < 0);
                (ctx.Z) = (_res11 == 0);
                (ctx.R0) = (_res11);
                uint _popBase2 = (ctx.R13);
                uint _popAddr3 = (_popBase2);
                (ctx.R3) = (Memory.Read32(_popAddr3));
                (ctx.R4) = (Memory.Read32(_popAddr3 + 4));
                (ctx.R5) = (Memory.Read32(_popAddr3 + 8));
                uint _popTarget2 = (Memory.Read32(_popAddr3 + 12));
                _retTarget = _popTarget2;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr3, 4, false);
                (ctx.R13) = (_popBase2 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_popTarget2, (_popTarget2 & 1u) != 0);
                if ((_popTarget2 & ~1u) == __restoreMask) goto L_funcEnd;
                uint _tMask2 = (_popTarget2 & ~1u);
                if (_tMask2 == 0x02039c14) goto L_02039c14;
                if (_tMask2 == 0x02039c1c) goto L_02039c1c;
                if (_tMask2 == 0x02039c28) goto L_02039c28;
                if (_tMask2 == 0x02039c2c) goto L_02039c2c;
                if (_tMask2 - 0x02039BD2u < 0x5Eu) throw Recomp.JumpError("FUN_02039BD0", 0x02039c26, _popTarget2);
                uint _retBase2 = (ctx.R14);
                Recomp.IndirectJump(ctx, _popTarget2); Recomp.TailJump(ctx, _retBase2, __restoreMask); goto L_funcEnd;
            L_02039c28:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039c20, 2, true);
                // This path returns 0, the only zero result of the routine.
                uint _res12 = (0);
                (ctx.N) = ((int)_res12 < 0);
                (ctx.Z) = (_res12 == 0);
                (ctx.R0) = (_res12);
                uint _popBase3 = (ctx.R13);
                uint _popAddr4 = (_popBase3);
                (ctx.R3) = (Memory.Read32(_popAddr4));
                (ctx.R4) = (Memory.Read32(_popAddr4 + 4));
                (ctx.R5) = (Memory.Read32(_popAddr4 + 8));
                uint _popTarget3 = (Memory.Read32(_popAddr4 + 12));
                _retTarget = _popTarget3;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr4, 4, false);
                (ctx.R13) = (_popBase3 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_popTarget3, (_popTarget3 & 1u) != 0);
                if ((_popTarget3 & ~1u) == __restoreMask) goto L_funcEnd;
                uint _tMask3 = (_popTarget3 & ~1u);
                if (_tMask3 == 0x02039c14) goto L_02039c14;
                if (_tMask3 == 0x02039c1c) goto L_02039c1c;
                if (_tMask3 == 0x02039c28) goto L_02039c28;
                if (_tMask3 == 0x02039c2c) goto L_02039c2c;
                // The internal range runs from 0x02039BD2 up to 0x02039C2F, covering this
                // routine's body after its first instruction.
                if (_tMask3 - 0x02039BD2u < 0x5Eu) throw Recomp.JumpError("FUN_02039BD0", 0x02039c2a, _popTarget3);
                uint _retBase3 = (ctx.R14);
                Recomp.IndirectJump(ctx, _popTarget3); Recomp.TailJump(ctx, _retBase3, __restoreMask); goto L_funcEnd;
            L_02039c2c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02039c20, 2, true);
                uint _res13 = (1);
                (ctx.N) = ((int)_res13 < 0);
                (ctx.Z) = (_res13 == 0);
                (ctx.R0) = (_res13);
                uint _popBase4 = (ctx.R13);
                uint _popAddr5 = (_popBase4);
                (ctx.R3) = (Memory.Read32(_popAddr5));
                (ctx.R4) = (Memory.Read32(_popAddr5 + 4));
                (ctx.R5) = (Memory.Read32(_popAddr5 + 8));
                uint _popTarget4 = (Memory.Read32(_popAddr5 + 12));
                _retTarget = _popTarget4;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_popAddr5, 4, false);
                (ctx.R13) = (_popBase4 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(_popTarget4, (_popTarget4 & 1u) != 0);
                if ((_popTarget4 & ~1u) == __restoreMask) goto L_funcEnd;
                uint _tMask4 = (_popTarget4 & ~1u);
                if (_tMask4 == 0x02039c14) goto L_02039c14;
                if (_tMask4 == 0x02039c1c) goto L_02039c1c;
                if (_tMask4 == 0x02039c28) goto L_02039c28;
                if (_tMask4 == 0x02039c2c) goto L_02039c2c;
                if (_tMask4 - 0x02039BD2u < 0x5Eu) throw Recomp.JumpError("FUN_02039BD0", 0x02039c2e, _popTarget4);
                uint _retBase4 = (ctx.R14);
                Recomp.IndirectJump(ctx, _popTarget4); Recomp.TailJump(ctx, _retBase4, __restoreMask);
            // As in the other routine, the Thumb bit is set from bit 0 of whichever return address
            // was popped.
            L_funcEnd:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_retTarget & 1u) << 5), 0xFF);
            }
        }
    }
}
