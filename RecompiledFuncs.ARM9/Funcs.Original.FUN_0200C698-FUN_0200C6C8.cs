/*
 * Four routines that carry out ARM9 code on a RecompContext. Each one adds CPU cycles to the
 * Scheduler, runs pending events once the cycle count reaches the next event, and ends with a
 * return-address check that either returns normally or hands off through Recomp.IndirectJump.
 * FUN_0200C698 pushes R3 and the return address on the emulated stack and calls FUN_0200C4EC. It
 * then calls FUN_02005FE0 twice with R0 = 13, first with R1 = 0 and then with R1 pointing at
 * FUN_0200C6BC, then calls FUN_0200C668 with R0 = 1, and pops the saved words to return.
 * FUN_0200C6BC only returns, FUN_0200C6C0 replaces R0 with its leading-zero count, and
 * FUN_0200C6C8 replaces R0 with the number of set bits it holds.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>Address 0x0200C698 - 0x0200C6B0. Score: 16.20</summary>
            public static void FUN_0200C698(RecompContext ctx)
            {
                Recomp.NoteEntry(33605272);
                // The caller's return address with the Thumb bit cleared; the final check compares
                // the popped address against it to tell an ordinary return from a redirected one.
                var captureReturn = ctx.R14 & ~1u;
                // When an unwound call is being resumed, control jumps straight to the label after
                // the matching call site, skipping the push so the stack is not adjusted a second
                // time.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(33605278)) goto L0;
                    if (Recomp.TakePendingResume(33605286)) goto L1;
                    if (Recomp.TakePendingResume(33605294)) goto L2;
                    if (Recomp.TakePendingResume(33605300)) goto L3;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33605248, 3, true);
                Recomp.NoteBlock(ctx, 33605272);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33605272);
                var sp = ctx.R13;
                // The push writes R3 at sp-8 and the return address at sp-4, then lowers R13 by 8;
                // the pop at L3 reads the two words back in the same order.
                var targetSp = sp - 8u;
                Memory.Write32(targetSp, ctx.R3);
                Memory.Write32(targetSp + 4, ctx.R14);
                // The two stores go to consecutive words, so the sequential-access saving is taken
                // off the cycles already charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(targetSp, 2, true);
                ctx.R13 = sp - 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33604844, true);
                // The return address is call site 33605278 plus 1, so the Thumb bit is set and the
                // callee comes back in Thumb state.
                ctx.R14 = 33605279;
                Recomp.PushActiveCall(33605278);
                FUN_0200C4EC(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding, this routine returns at once unless the resume
                // target is this call site, in which case execution carries on at L0.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33605278)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33605248, 1, true) + CPUTiming.FetchCycles(33605280, 3, true);
                // _mov_imm(ref ctx.R0, ref ctx.CPSR, 13u)
                ctx.R0 = 13u;
                // _movs_imm(ref ctx.R1, ref ctx.CPSR, 0u)
                var tmp_968 = 0u;
                ctx.N = (int)tmp_968 < 0;
                ctx.Z = tmp_968 == 0;
                // These arguments go to FUN_02005FE0: R0 = 13 and R1 = 0, with N cleared and Z set
                // by the flag-setting move.
                ctx.R1 = tmp_968;
                Scheduler.Cycles += CPUTiming.JumpCycles(33578976, true);
                ctx.R14 = 33605287;
                Recomp.PushActiveCall(33605286);
                FUN_02005FE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33605286)) return;
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33605280, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33605304);
                // _ldr_literal(ref ctx.R1, 0x200c6c5)
                ctx.R1 = 33605309u;
                // _mov_imm(ref ctx.R0, ref ctx.CPSR, 13u)
                var tmp_973 = 13u;
                ctx.N = (int)tmp_973 < 0;
                ctx.Z = tmp_973 == 0;
                ctx.R0 = tmp_973;
                Scheduler.Cycles += CPUTiming.JumpCycles(33578976, true);
                ctx.R14 = 33605295;
                Recomp.PushActiveCall(33605294);
                FUN_02005FE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33605294)) return;
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33605280, 3, true);
                // _movs_imm(ref ctx.R0, ref ctx.CPSR, 1u)
                var tmp_976 = 1u;
                ctx.N = (int)tmp_976 < 0;
                ctx.Z = tmp_976 == 0;
                // R0 = 1 is the only register set up for FUN_0200C668.
                ctx.R0 = tmp_976;
                Scheduler.Cycles += CPUTiming.JumpCycles(33605224, true);
                ctx.R14 = 33605301;
                Recomp.PushActiveCall(33605300);
                FUN_0200C668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33605300)) return;
                L3:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33605280, 1, true);
                var tmp_979 = ctx.R13;
                var tmp_980 = tmp_979;
                // The pop restores R3 and reads the saved return address into tmp_981 instead of
                // R14, then raises R13 by 8 to undo the push.
                ctx.R3 = Memory.Read32(tmp_980);
                var tmp_981 = Memory.Read32(tmp_980 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_980, 2, false);
                ctx.R13 = tmp_979 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_981, (tmp_981 & 1) != 0);
                // A popped address equal to the entry return address is an ordinary return, and
                // only the T bit is updated.
                if ((tmp_981 & ~1u) != captureReturn)
                {
                    // 33605274 + 34 = 33605308, so any target from 33605274 to 33605307, inside
                    // this routine's own code, raises JumpError instead of being jumped to.
                    if ((tmp_981 & ~1u) - 33605274u < 34u)
                        throw Recomp.JumpError("FUN_0200C698", 33605300, tmp_981);
                    var tmp_982 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_981);
                    // After the indirect jump, TailJump receives the R14 from before the jump and
                    // the entry return address.
                    Recomp.TailJump(ctx, tmp_982, captureReturn);
                }
                // Copies bit 0 of the return address into the CPSR T bit (bit 5).
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_981 & 1u) << 5), 0xFF);
            }

            /// <summary>Address 0x0200C6BC. Score: 17.10</summary>
            public static void FUN_0200C6BC(RecompContext ctx)
            {
                // FUN_0200C6BC does no work but charge one fetch, service events and return
                // through R14.
                Recomp.NoteEntry(33605308);
                var captureReturn = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33605280, 1, true);
                Recomp.NoteBlock(ctx, 33605308);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33605308);
                var tmp_984 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_984, (tmp_984 & 1) != 0);
                if ((tmp_984 & ~1u) != captureReturn)
                {
                    var tmp_985 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_984);
                    Recomp.TailJump(ctx, tmp_985, captureReturn);
                }
                // Bit 0 of R14 picks ARM or Thumb state for the caller, as in the routine above.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>Address 0x0200C6C0. Score: 20.05</summary>
            public static void FUN_0200C6C0(RecompContext ctx)
            {
                Recomp.NoteEntry(33605312);
                var captureReturn = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33605312, 2, false);
                Recomp.NoteBlock(ctx, 33605312);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33605312);
                // _clz(ref ctx.R0, ctx.R0)
                ctx.R0 = uint.LeadingZeroCount(ctx.R0);
                var tmp_987 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_987, (tmp_987 & 1) != 0);
                if ((tmp_987 & ~1u) != captureReturn)
                {
                    // 33605314 + 6 = 33605320, so a return target from 33605314 to 33605319 raises
                    // JumpError.
                    if ((tmp_987 & ~1u) - 33605314u < 6u)
                        throw Recomp.JumpError("FUN_0200C6C0", 33605316, tmp_987);
                    var tmp_988 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_987);
                    Recomp.TailJump(ctx, tmp_988, captureReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>Address 0x0200C6C8 - 0x0200C6FE. Score: 25.32</summary>
            public static void FUN_0200C6C8(RecompContext ctx)
            {
                Recomp.NoteEntry(33605320);
                var captureReturn = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33605312, 12, true) + CPUTiming.FetchCycles(33605344, 9, true);
                Recomp.NoteBlock(ctx, 33605320);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33605320);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33605364);
                // _ldr_literal(ref ctx.R1, 0x55555555)
                ctx.R1 = 1431655765u;
                // _asrsi(ref ctx.R2, ref ctx.CPSR, ctx.R0, 1u)
                ctx.R2 = ctx.R0 >> 1;
                // _ands(ref ctx.R1, ref ctx.CPSR, ctx.R1, ctx.R2)
                ctx.R1 = ctx.R1 & ctx.R2;
                // _subs(ref ctx.R1, ref ctx.CPSR, ctx.R0, ctx.R1)
                ctx.R1 = ctx.R0 - ctx.R1;
                // _movr(ref ctx.R2, ref ctx.CPSR, ctx.R1)
                ctx.R2 = ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33605368);
                // _ldr_literal(ref ctx.R0, 0x33333333)
                ctx.R0 = 858993459u;
                // _asrsi(ref ctx.R1, ref ctx.CPSR, ctx.R1, 2u)
                ctx.R1 = ctx.R1 >> 2;
                // _ands(ref ctx.R2, ref ctx.CPSR, ctx.R2, ctx.R0)
                ctx.R2 = ctx.R2 & ctx.R0;
                // _ands(ref ctx.R0, ref ctx.CPSR, ctx.R0, ctx.R1)
                ctx.R0 = ctx.R0 & ctx.R1;
                // _adds(ref ctx.R1, ref ctx.CPSR, ctx.R2, ctx.R0)
                ctx.R1 = ctx.R2 + ctx.R0;
                // _asrsi(ref ctx.R0, ref ctx.CPSR, ctx.R1, 4u)
                ctx.R0 = ctx.R1 >> 4;
                // _adds(ref ctx.R1, ref ctx.CPSR, ctx.R1, ctx.R0)
                ctx.R1 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33605372);
                // _ldr_literal(ref ctx.R0, 0xf0f0f0f)
                ctx.R0 = 252645135u;
                // _ands(ref ctx.R1, ref ctx.CPSR, ctx.R1, ctx.R0)
                ctx.R1 = ctx.R1 & ctx.R0;
                // _asrsi(ref ctx.R0, ref ctx.CPSR, ctx.R1, 8u)
                ctx.R0 = ctx.R1 >> 8;
                // _adds(ref ctx.R1, ref ctx.CPSR, ctx.R1, ctx.R0)
                ctx.R1 = ctx.R1 + ctx.R0;
                // _asrsi(ref ctx.R0, ref ctx.CPSR, ctx.R1, 16u)
                ctx.R0 = ctx.R1 >> 16;
                var tmp_996 = ctx.R1;
                var tmp_997 = ctx.R0;
                // Adding the value shifted by 8 and then by 16 sums all four byte counts into the
                // low byte, while the higher bytes keep partial sums. Only V is updated by this
                // add.
                var tmp_998 = tmp_996 + tmp_997;
                ctx.V = (int)((tmp_996 ^ tmp_998) & (tmp_997 ^ tmp_998)) < 0;
                ctx.R0 = tmp_998;
                // _lsli(ref ctx.R0, ref ctx.CPSR, ctx.R0, 24u)
                ctx.R0 = ctx.R0 << 24;
                // _lsrsi(ref ctx.R0, ref ctx.CPSR, ctx.R0, 24u)
                var tmp_999 = ctx.R0 >> 24;
                ctx.N = (int)tmp_999 < 0;
                ctx.Z = tmp_999 == 0;
                // R0 was shifted left by 24 just before, so its bit 23 is zero and C is always
                // cleared here.
                ctx.C = (ctx.R0 & 0x800000u) != 0;
                ctx.R0 = tmp_999;
                var tmp_1000 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_1000, (tmp_1000 & 1) != 0);
                if ((tmp_1000 & ~1u) != captureReturn)
                {
                    // 33605322 + 54 = 33605376, so a return target from 33605322 to 33605375
                    // inside this routine raises JumpError.
                    if ((tmp_1000 & ~1u) - 33605322u < 54u)
                        throw Recomp.JumpError("FUN_0200C6C8", 33605360, tmp_1000);
                    var tmp_1001 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp_1000);
                    Recomp.TailJump(ctx, tmp_1001, captureReturn);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
