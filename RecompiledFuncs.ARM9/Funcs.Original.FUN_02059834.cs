/*
 * Runs an ARM9 Thumb routine against the machine state in ctx. It builds a 40-byte stack frame,
 * then makes a fixed chain of calls: four FUN_02059198 results, based on 0x02195c04, are stored at
 * 0x021959a8 + 0x44 through + 0x50, and each one is passed on to FUN_02057E30 and FUN_02057E44.
 * Six FUN_020251A4 calls follow, and the routine ends by editing I/O values near 0x04001000. Each
 * call site is recorded as the active call; a pending resume on entry jumps straight to the label
 * after that call. Cycle costs are charged to Scheduler.Cycles block by block, and R4–R7 plus the
 * return address are restored and checked at the end.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All input and output pass through ctx. On exit, R0 holds the last word written at
        /// 0x04001000, and R4 to R7 and SP are back to the values read from the frame the prologue
        /// built.
        /// </summary>
        public static void FUN_02059834(RecompContext ctx) // 02059834
        {
            Recomp.NoteEntry(0x02059834);
            // This is the entry link address with bit 0 cleared. The epilogue compares the popped
            // return address against it to choose between a plain return and an indirect jump.
            uint ra58 = ctx.R14 & 0xfffffffe;
            // save: {r4, r5, r6, r7, r14}, local_s0: 20
            if (Recomp.HasPendingResume)
            {
                // Each address here is the return point of one call below, which is the value put
                // in R14 minus 1. A match resumes just after that call and skips the prologue and
                // all earlier calls, so the frame and R4–R7 must already hold what they held when
                // that call was made.
                if (Recomp.TakePendingResume(0x0205983c)) goto L0x0205983c;
                if (Recomp.TakePendingResume(0x02059844)) goto L0x02059844;
                if (Recomp.TakePendingResume(0x0205987e)) goto L0x0205987e;
                if (Recomp.TakePendingResume(0x0205988e)) goto L0x0205988e;
                if (Recomp.TakePendingResume(0x02059896)) goto L0x02059896;
                if (Recomp.TakePendingResume(0x020598a4)) goto L0x020598a4;
                if (Recomp.TakePendingResume(0x020598b0)) goto L0x020598b0;
                if (Recomp.TakePendingResume(0x020598bc)) goto L0x020598bc;
                if (Recomp.TakePendingResume(0x020598c2)) goto L0x020598c2;
                if (Recomp.TakePendingResume(0x020598d0)) goto L0x020598d0;
                if (Recomp.TakePendingResume(0x020598dc)) goto L0x020598dc;
                if (Recomp.TakePendingResume(0x020598e2)) goto L0x020598e2;
                if (Recomp.TakePendingResume(0x020598f0)) goto L0x020598f0;
                if (Recomp.TakePendingResume(0x020598fc)) goto L0x020598fc;
                if (Recomp.TakePendingResume(0x02059902)) goto L0x02059902;
                if (Recomp.TakePendingResume(0x02059912)) goto L0x02059912;
                if (Recomp.TakePendingResume(0x0205991e)) goto L0x0205991e;
                if (Recomp.TakePendingResume(0x02059934)) goto L0x02059934;
                if (Recomp.TakePendingResume(0x0205994a)) goto L0x0205994a;
                if (Recomp.TakePendingResume(0x0205995e)) goto L0x0205995e;
                if (Recomp.TakePendingResume(0x02059972)) goto L0x02059972;
                if (Recomp.TakePendingResume(0x02059986)) goto L0x02059986;
                if (Recomp.TakePendingResume(0x0205999a)) goto L0x0205999a;
                if (Recomp.TakePendingResume(0x020599ac)) goto L0x020599ac;
            }

            // The fetch cost is added before the event check, so an event that is already due is
            // handled before the prologue stores anything.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059820, 4, true);
            Recomp.NoteBlock(ctx, 0x02059834);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02059834);
            // prologue
            uint pr68 = ctx.R13;
            // The five saved words go to SP-0x14 through SP-4, holding R4, R5, R6, R7 and R14 in
            // that order. For an entry SP of 0x1000, the saves land at 0x0FEC..0x0FFC and SP ends
            // at 0x0FD8.
            uint pr6c = pr68 - 0x14;
            Memory.Write32(pr6c, ctx.R4);
            Memory.Write32(pr6c + 0x4, ctx.R5);
            Memory.Write32(pr6c + 0x8, ctx.R6);
            Memory.Write32(pr6c + 0xc, ctx.R7);
            Memory.Write32(pr6c + 0x10, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pr6c, 5, true);
            ctx.R13 = pr68 - 0x14;
            // The extra 20 bytes are local slots. [SP] to [SP+8] carry stack arguments for
            // callees, and [SP+0xC] and [SP+0x10] keep values across calls.
            ctx.R13 = ctx.R13 - 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058c3c, true);
            // Bit 0 is set in the return address, and the label at that address minus 1 is where
            // an unwound call picks up again.
            ctx.R14 = 0x0205983d;
            Recomp.PushActiveCall(0x0205983c);
            Funcs.FUN_02058C3C(ctx);
            Recomp.PopActiveCall();
            // While a callee is unwinding, this frame continues only if the resume target is this
            // call site. Otherwise it returns at once and leaves ctx as the callee left it.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205983c))
            {
                return;
            }
        L0x0205983c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059820, 2, true) + CPUTiming.FetchCycles(0x02059840, 2, true);
            ctx.R0 = 0x0;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // R0 = 0 sets Z and clears N. R6 keeps that zero and is stored later as the [SP] or
            // [SP+8] argument of several calls.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200183c, true);
            ctx.R14 = 0x02059845;
            Recomp.PushActiveCall(0x02059844);
            Funcs.FUN_0200183C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059844))
            {
                return;
            }
        L0x02059844:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059840, 14, true) + CPUTiming.FetchCycles(0x02059860, 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c0);
            // Four consecutive halfwords from 0x04001008 have their low two bits replaced by 3, 2,
            // 1 and 0 in turn, and every other bit is kept. For example, 0x1C02 at R5 becomes
            // 0x1C03.
            ctx.R5 = 0x04001008;
            ctx.R1 = 0x3;
            ctx.R2 = Loads.Halfword(ctx.R5);
            ctx.R0 = 0x3;
            ctx.R7 = 0x1;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R5 + 0x2);
            ctx.R0 = 0x2;
            // R3 = 1 << 17 = 0x20000 and R2 = 0x62 << 20 = 0x06200000 become arguments of
            // FUN_0205915C, together with the R0 and R1 set just before that call.
            ctx.R3 = ctx.R7 << 17;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R5 + 0x2, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x4);
            ctx.R2 = 0x62;
            ctx.R2 = ctx.R2 << 20;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write16(ctx.R5 + 0x4, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x6);
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Memory.Write16(ctx.R5 + 0x6, (ushort)ctx.R0);
            // R0 = 1 << 13 = 0x2000 is written to [SP] as the fifth argument. C takes bit 19 of
            // R7, the last bit shifted out, which is 0 here.
            ctx.R0 = ctx.R7 << 13;
            ctx.C = (ctx.R7 & 0x00080000) != 0;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c4);
            // FUN_0205915C is called with R0 = 0x02195c04 and R1 = 1. The same R0 base is passed
            // to every FUN_02059198 call below.
            ctx.R0 = 0x02195c04;
            ctx.R1 = 0x1;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205915c, true);
            ctx.R14 = 0x0205987f;
            Recomp.PushActiveCall(0x0205987e);
            Funcs.FUN_0205915C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205987e))
            {
                return;
            }
        L0x0205987e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059860, 1, true) + CPUTiming.FetchCycles(0x02059880, 7, true);
            // 0x300 (3 << 8) is kept at [SP+0x10] because it is passed again as R1 to the fourth
            // FUN_02059198 call and as R3 to both FUN_02057FD8 calls. C takes bit 24 of 3, which
            // is 0.
            ctx.R1 = 0x3;
            ctx.C = (ctx.R1 & 0x1000000) != 0u;
            ctx.R1 = ctx.R1 << 8;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c4);
            ctx.R0 = 0x02195c04;
            ctx.R2 = 0x1;
            ctx.R3 = 0x1;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Memory.Write32(ctx.R13 + 0x10, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198, true);
            ctx.R14 = 0x0205988f;
            Recomp.PushActiveCall(0x0205988e);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205988e))
            {
                return;
            }
        L0x0205988e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059880, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c8);
            // R4 = 0x021959a8 is the base of the four result slots at +0x44, +0x48, +0x4C and
            // +0x50. Each FUN_02059198 result in R0 is stored there before the next call.
            ctx.R4 = 0x021959a8;
            Memory.Write32(ctx.R4 + 0x44, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e30, true);
            ctx.R14 = 0x02059897;
            Recomp.PushActiveCall(0x02059896);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059896))
            {
                return;
            }
        L0x02059896:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059880, 5, true) + CPUTiming.FetchCycles(0x020598a0, 2, true);
            Memory.Write32(ctx.R13, ctx.R6);
            // FUN_02057E44 gets the stored result reloaded from +0x44, with R1, R2 and R3 all 0
            // and [SP] = 0 from R6.
            ctx.R0 = Loads.Word(ctx.R4 + 0x44);
            ctx.R1 = 0x0;
            ctx.R2 = 0x0;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e44, true);
            ctx.R14 = 0x020598a5;
            Recomp.PushActiveCall(0x020598a4);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598a4))
            {
                return;
            }
        L0x020598a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598a0, 6, true);
            // R0 is not reloaded, so FUN_02057FD8 receives whatever FUN_02057E44 left in R0. R1 is
            // the halfword at offset 0x14 of the object stored at +0x44, and R3 is 0x300 from
            // [SP+0x10].
            ctx.R1 = Loads.Word(ctx.R4 + 0x44);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            ctx.R2 = 0x0;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057fd8, true);
            ctx.R14 = 0x020598b1;
            Recomp.PushActiveCall(0x020598b0);
            Funcs.FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598b0))
            {
                return;
            }
        L0x020598b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598a0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c4);
            // The second FUN_02059198 call takes (0x02195c04, 0x10, 0, 0). Its result is stored at
            // +0x48 and, after FUN_02057E30, passed to FUN_02057E44 with R1 = R2 = 1.
            ctx.R0 = 0x02195c04;
            ctx.R1 = 0x10;
            ctx.R2 = 0x0;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198, true);
            ctx.R14 = 0x020598bd;
            Recomp.PushActiveCall(0x020598bc);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598bc))
            {
                return;
            }
        L0x020598bc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598a0, 2, true) + CPUTiming.FetchCycles(0x020598c0, 1, true);
            Memory.Write32(ctx.R4 + 0x48, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e30, true);
            ctx.R14 = 0x020598c3;
            Recomp.PushActiveCall(0x020598c2);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598c2))
            {
                return;
            }
        L0x020598c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598c0, 7, true);
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R4 + 0x48);
            ctx.R1 = 0x1;
            ctx.R2 = 0x1;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e44, true);
            ctx.R14 = 0x020598d1;
            Recomp.PushActiveCall(0x020598d0);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598d0))
            {
                return;
            }
        L0x020598d0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598c0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c4);
            // The third FUN_02059198 call uses R1 = 2. Its result at +0x4C is later passed to
            // FUN_02057E44 with R1 = R2 = 2.
            ctx.R0 = 0x02195c04;
            ctx.R1 = 0x2;
            ctx.R2 = 0x0;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198, true);
            ctx.R14 = 0x020598dd;
            Recomp.PushActiveCall(0x020598dc);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598dc))
            {
                return;
            }
        L0x020598dc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598c0, 2, true) + CPUTiming.FetchCycles(0x020598e0, 1, true);
            Memory.Write32(ctx.R4 + 0x4c, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e30, true);
            ctx.R14 = 0x020598e3;
            Recomp.PushActiveCall(0x020598e2);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598e2))
            {
                return;
            }
        L0x020598e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598e0, 7, true);
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R4 + 0x4c);
            ctx.R1 = 0x2;
            ctx.R2 = 0x2;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e44, true);
            ctx.R14 = 0x020598f1;
            Recomp.PushActiveCall(0x020598f0);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598f0))
            {
                return;
            }
        L0x020598f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598e0, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599c4);
            // The fourth FUN_02059198 call reuses 0x300 as R1, with R3 = 1. Its result at +0x50
            // goes to FUN_02057E44 with R1 = R2 = 3, and every FUN_020251A4 call reads it again.
            ctx.R0 = 0x02195c04;
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);
            ctx.R2 = 0x0;
            ctx.R3 = 0x1;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198, true);
            ctx.R14 = 0x020598fd;
            Recomp.PushActiveCall(0x020598fc);
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020598fc))
            {
                return;
            }
        L0x020598fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020598e0, 2, true) + CPUTiming.FetchCycles(0x02059900, 1, true);
            Memory.Write32(ctx.R4 + 0x50, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e30, true);
            ctx.R14 = 0x02059903;
            Recomp.PushActiveCall(0x02059902);
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059902))
            {
                return;
            }
        L0x02059902:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059900, 8, true);
            ctx.R0 = Loads.Word(ctx.R4 + 0x50);
            ctx.R1 = 0x3;
            // The pointer is also copied to [SP+0xC], where the FUN_02057FD8 step below reads it
            // back.
            Memory.Write32(ctx.R13 + 0xc, ctx.R0);
            ctx.R2 = 0x3;
            ctx.R3 = 0x0;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057e44, true);
            ctx.R14 = 0x02059913;
            Recomp.PushActiveCall(0x02059912);
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059912))
            {
                return;
            }
        L0x02059912:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059900, 6, true);
            // This repeats the step after the first FUN_02059198 call. R0 is left from
            // FUN_02057E44, R1 is the halfword at offset 0x14 of the object in [SP+0xC], R2 = 0
            // and R3 = 0x300.
            ctx.R1 = Loads.Word(ctx.R13 + 0xc);
            ctx.R3 = Loads.Word(ctx.R13 + 0x10);
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x14);
            ctx.R2 = 0x0;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057fd8, true);
            ctx.R14 = 0x0205991f;
            Recomp.PushActiveCall(0x0205991e);
            Funcs.FUN_02057FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205991e))
            {
                return;
            }
        L0x0205991e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059900, 1, true) + CPUTiming.FetchCycles(0x02059920, 10, true);
            // Six FUN_020251A4 calls follow with one register pattern. R0 is a distinct address,
            // R1 is the word at offset 8 of the object stored at +0x50, R2 = 0x20, R3 = 0x14, and
            // the stack holds [SP] = 1 and [SP+8] = 0.
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 0x2;
            // [SP+4] is 2 for this call and the next one, and 1 for the last four.
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599cc);
            // The six R0 addresses are 0x02195aec, 0x02195b0c, 0x02195b84, 0x02195ba4, 0x02195bc4
            // and 0x02195be4. Each is 0x20 past the one before, except for the 0x78 gap between
            // the second and third.
            ctx.R0 = 0x02195aec;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x02059935;
            Recomp.PushActiveCall(0x02059934);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059934))
            {
                return;
            }
        L0x02059934:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059920, 6, true) + CPUTiming.FetchCycles(0x02059940, 5, true);
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R0 = 0x2;
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599d0);
            ctx.R0 = 0x02195b0c;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x0205994b;
            Recomp.PushActiveCall(0x0205994a);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205994a))
            {
                return;
            }
        L0x0205994a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059940, 10, true);
            // From this call on, [SP+4] takes R7 = 1 instead of 2. All three slots are written
            // again before every call.
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599d4);
            ctx.R0 = 0x02195b84;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x0205995f;
            Recomp.PushActiveCall(0x0205995e);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205995e))
            {
                return;
            }
        L0x0205995e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059940, 1, true) + CPUTiming.FetchCycles(0x02059960, 9, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599d8);
            ctx.R0 = 0x02195ba4;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x02059973;
            Recomp.PushActiveCall(0x02059972);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059972))
            {
                return;
            }
        L0x02059972:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059960, 7, true) + CPUTiming.FetchCycles(0x02059980, 3, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599dc);
            ctx.R0 = 0x02195bc4;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x02059987;
            Recomp.PushActiveCall(0x02059986);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059986))
            {
                return;
            }
        L0x02059986:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059980, 10, true);
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32(ctx.R13 + 0x4, ctx.R7);
            Memory.Write32(ctx.R13 + 0x8, ctx.R6);
            ctx.R1 = Loads.Word(ctx.R4 + 0x50);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599e0);
            ctx.R0 = 0x02195be4;
            ctx.R1 = Loads.Word(ctx.R1 + 0x8);
            ctx.R2 = 0x20;
            ctx.R3 = 0x14;
            ctx.N = (int)ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020251a4, true);
            ctx.R14 = 0x0205999b;
            Recomp.PushActiveCall(0x0205999a);
            Funcs.FUN_020251A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205999a))
            {
                return;
            }
        L0x0205999a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059980, 3, true) + CPUTiming.FetchCycles(0x020599a0, 6, true);
            // R0 = 0x04001008 + 0x48 = 0x04001050. The add sets C and V, both 0 for these values,
            // while N and Z come from the move of 0x1F into R4 below.
            ctx.R0 = ctx.R5;
            uint sum = ctx.R0 + 0x48;
            ctx.C = sum < ctx.R0;
            ctx.V = (int)((ctx.R0 ^ sum) & (0x48u ^ sum)) < 0;
            ctx.R0 = sum;
            // FUN_02001874 gets (0x04001050, 6, 3, 0x1F) plus [SP] = 1.
            ctx.R1 = 0x6;
            ctx.R2 = 0x3;
            ctx.R3 = 0x1f;
            Memory.Write32(ctx.R13, ctx.R7);
            ctx.R4 = 0x1f;
            ctx.N = (int)ctx.R4 < 0;
            ctx.Z = ctx.R4 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02001874, true);
            ctx.R14 = 0x020599ad;
            Recomp.PushActiveCall(0x020599ac);
            Funcs.FUN_02001874(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020599ac))
            {
                return;
            }
        L0x020599ac:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020599a0, 9, true);
            // R5 steps back 8, from 0x04001008 to 0x04001000, to address the word read and written
            // below. This subtraction sets only V.
            uint diff = ctx.R5 - 0x8;
            ctx.V = (int)((ctx.R5 ^ 0x8u) & (ctx.R5 ^ diff)) < 0;
            ctx.R5 = diff;
            ctx.R1 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020599e4);
            // The 0xFFFFE0FF mask clears bits 8 to 12, and R4 << 8 refills them. With R4 at the
            // 0x1F set before the call, 0x00010103 becomes 0x00011F03. C takes bit 24 of R4, and N
            // and Z follow the new word.
            ctx.R0 = 0xffffe0ff;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.C = (ctx.R4 & 0x1000000) != 0u;
            ctx.R0 = ctx.R4 << 8;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Memory.Write32(ctx.R5, ctx.R0);
            // Dropping the 20 local bytes puts SP back on the saved block, and its five words are
            // reloaded in prologue order. The last word is the return address, and SP ends where
            // it stood before the prologue.
            ctx.R13 = ctx.R13 + 20;
            uint pr74 = ctx.R13;
            uint pr78 = pr74;
            ctx.R4 = Memory.Read32(pr78);
            ctx.R5 = Memory.Read32(pr78 + 4);
            ctx.R6 = Memory.Read32(pr78 + 8);
            ctx.R7 = Memory.Read32(pr78 + 12);
            uint ra7c = Memory.Read32(pr78 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pr78, 5, false);
            ctx.R13 = pr74 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(ra7c, (ra7c & 0x1) != 0);
            // When the popped return address matches the entry link value, ignoring bit 0, this is
            // a plain return to the calling C# frame.
            if ((ra7c & 0xfffffffe) != ra58)
            {
                // A mismatched target inside this routine, from 0x02059836 up to but not including
                // 0x020599E8, cannot be continued and raises JumpError for site 0x020599BC. Any
                // other target goes through IndirectJump and then TailJump, with the current R14
                // and the entry link value.
                if ((ra7c & ~1u) >= 0x02059836 && (ra7c & ~1u) < 0x020599e8)
                    throw Recomp.JumpError(nameof(FUN_02059834), 0x020599bc, ra7c);
                var __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, ra7c);
                Recomp.TailJump(ctx, __retLR, ra58);
            }
            // Bit 5 of CPSR, the T bit, is set from bit 0 of the popped return address, and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ra7c & 0x1) << 5), 0xff);
        }
    }
}
