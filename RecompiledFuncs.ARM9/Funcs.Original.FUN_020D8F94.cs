/*
 * Reads a 132-byte record by calling a function pointer reached from the word at 36168076. It
 * tries the first word of an 8-byte table entry at 34577684, then the second. A record is accepted
 * when its first word equals a fixed constant and its word at offset 8 equals what FUN_0200CFF4
 * returns for the 116 bytes from offset 16. On acceptance FUN_01FF9A60 receives those bytes,
 * status 0 goes to offset 20 of the object in R0, and R0 returns 1; otherwise status 4, 2 or 1 is
 * stored and R0 returns 0. FUN_02009A08 and FUN_02009A14 bracket the work, each given the halfword
 * at 36168072.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using ARM9M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On entry R0 is an object whose word at +8 feeds FUN_0200CFF4 and whose word at +20
            /// receives the status, R1 is the table index, and R2 is handed on to FUN_01FF9A60 as
            /// its R1.
            /// </summary>
            public static void FUN_020D8F94(RecompContext ctx)
            {
                Recomp.NoteEntry(34443156);
                // The return address without its Thumb bit is kept so the epilogue can tell a
                // plain return from a jump to somewhere else.
                uint saved = ctx.R14 & ~1u;
                // Each resume address maps to the label just after a call, so a resumed run skips
                // the prologue and relies on the frame left on the emulated stack by the suspended
                // run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34443174)) goto L0;
                    if (Recomp.TakePendingResume(34443212)) goto L1;
                    if (Recomp.TakePendingResume(34443226)) goto L2;
                    if (Recomp.TakePendingResume(34443236)) goto L3;
                    if (Recomp.TakePendingResume(34443258)) goto L4;
                    if (Recomp.TakePendingResume(34443264)) goto L5;
                    if (Recomp.TakePendingResume(34443278)) goto L6;
                    if (Recomp.TakePendingResume(34443284)) goto L7;
                    if (Recomp.TakePendingResume(34443288)) goto L8;
                    if (Recomp.TakePendingResume(34443290)) goto L9;
                    if (Recomp.TakePendingResume(34443316)) goto L10;
                    if (Recomp.TakePendingResume(34443332)) goto L11;
                    if (Recomp.TakePendingResume(34443340)) goto L12;
                    if (Recomp.TakePendingResume(34443344)) goto L13;
                    if (Recomp.TakePendingResume(34443366)) goto L14;
                    if (Recomp.TakePendingResume(34443374)) goto L15;
                    if (Recomp.TakePendingResume(34443376)) goto L16;
                    if (Recomp.TakePendingResume(34443384)) goto L17;
                    if (Recomp.TakePendingResume(34443386)) goto L18;
                    if (Recomp.TakePendingResume(34443394)) goto L19;
                    if (Recomp.TakePendingResume(34443396)) goto L20;
                }
                // Fetch cycles are charged before the block is noted, and pending events are
                // serviced only at block starts, here and at L5.
                Scheduler.Cycles += CPUTiming.FetchCycles(34443136, 6, true) + CPUTiming.FetchCycles(34443168, 3, true);
                Recomp.NoteBlock(ctx, 34443156);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34443156);
                uint sp_1 = ctx.R13;
                // R3 to R7 and LR are pushed as 24 bytes with R3 lowest; the epilogue reads them
                // back in the same order.
                uint addr1 = sp_1 - 24;
                ARM9M.Write32(addr1, ctx.R3);
                ARM9M.Write32(addr1 + 4, ctx.R4);
                ARM9M.Write32(addr1 + 8, ctx.R5);
                ARM9M.Write32(addr1 + 12, ctx.R6);
                ARM9M.Write32(addr1 + 16, ctx.R7);
                ARM9M.Write32(addr1 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 6, true);
                ctx.R13 = sp_1 - 24;
                // Frame layout: [sp] R1, [sp+4] R2, [sp+8] R1*8, [sp+12] scratch, [sp+16] and
                // [sp+20] read flags, [sp+28] the 132-byte buffer, which ends exactly at the
                // 160-byte limit.
                ctx.R13 = ctx.R13 - 160;
                // The flags set by this move are replaced before any test reads them, so only the
                // copy of R0 into R4 matters.
                uint addSrc1 = ctx.R0;
                uint addRes1 = addSrc1 + 0u;
                ctx.N = (int)addRes1 < 0;
                ctx.Z = addRes1 == 0u;
                ctx.C = addRes1 < addSrc1;
                ctx.V = (int)((addSrc1 ^ addRes1) & (0u ^ addRes1)) < 0;
                ctx.R4 = addRes1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443400);
                // R0 holds the address only briefly and is replaced by the halfword loaded from
                // it.
                ctx.R0 = 36168072;
                ARM9M.Write32(ctx.R13, ctx.R1);
                ctx.R0 = Loads.Halfword(ctx.R0);
                ARM9M.Write32(ctx.R13 + 4, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(33593864, true);
                // R14 carries the return address with bit 0 set for Thumb, and PushActiveCall
                // records the call site so an unwind can come back to L0.
                ctx.R14 = 34443175; Recomp.PushActiveCall(34443174); Funcs.FUN_02009A08(ctx); Recomp.PopActiveCall();
                // When unwinding and this frame cannot resume here, the method returns at once and
                // leaves its frame on the emulated stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443174)) return;
                L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443168, 13, true) + CPUTiming.FetchCycles(34443200, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443404);
                ctx.R0 = 36168076;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443408);
                ctx.R2 = 34577684;
                // R5 is the object passed as R0 to the first read call; its halfword at +4
                // collects failure bits.
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R0 = 1;
                // The first read flag starts at 1 and is cleared only if the read call returns
                // zero.
                ARM9M.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R3 = 132;
                // Table entries are 8 bytes: for R1 = 3 the offset is 24, so the first attempt
                // reads the word at 34577708 and the second the word at 34577712.
                ctx.R0 = ctx.R0 << 3;
                ARM9M.Write32(ctx.R13 + 8, ctx.R0);
                uint addSrc2 = ctx.R5;
                uint addRes2 = addSrc2 + 0u;
                ctx.C = addRes2 < addSrc2;
                ctx.V = (int)((addSrc2 ^ addRes2) & (0u ^ addRes2)) < 0;
                ctx.R0 = addRes2;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                // The callee is found by double indirection, [[R5]], and both levels pass through
                // [sp+12].
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                ARM9M.Write32(ctx.R13 + 12, ctx.R6);
                ctx.R6 = Loads.Word(ctx.R6);
                // The call receives R0 = R5, R1 = the table word, R2 = the buffer at sp+28 and R3
                // = 132.
                ctx.R2 = ctx.R13 + 28;
                uint movVal1 = 0u;
                ctx.N = (int)movVal1 < 0;
                ctx.Z = movVal1 == 0u;
                // R7 = 0 means no copy yet had a matching first word with a wrong check value; L16
                // reads it to choose status 1 or 2.
                ctx.R7 = movVal1;
                ARM9M.Write32(ctx.R13 + 12, ctx.R6);
                var t3_1 = ctx.R6;
                ctx.R14 = 34443213;
                // Bit 0 of the target selects Thumb timing; unlike the direct calls, this indirect
                // call is not bracketed by PushActiveCall.
                Scheduler.Cycles += CPUTiming.JumpCycles(t3_1, (t3_1 & 1) != 0);
                ctx.R14 = 34443213;
                Recomp.LookupFunc(t3_1)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443212)) return;
                L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443200, 2, true);
                var t3_2 = ctx.R0;
                ctx.Z = t3_2 == 0;
                // A nonzero result counts as a successful read.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443226, true); goto L2; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443200, 5, true);
                ctx.R1 = Loads.Halfword(ctx.R5 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443412);
                ctx.R0 = 514;
                // On a zero result, 514 is ORed into the halfword at R5+4 and the read flag is
                // cleared with R7, which is still 0.
                ctx.R0 = ctx.R0 | ctx.R1;
                ARM9M.Write16(ctx.R5 + 4, (ushort)ctx.R0);
                ARM9M.Write32(ctx.R13 + 20, ctx.R7);
                L2: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443200, 3, true) + CPUTiming.FetchCycles(34443232, 1, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443400);
                // R5 now holds the address 36168072, because every exit loads its halfword for
                // FUN_02009A14 through R5.
                ctx.R5 = 36168072;
                var t3_3 = ctx.R0;
                ctx.Z = t3_3 == 0;
                ctx.C = t3_3 >= (uint)0;
                ctx.V = (int)((t3_3 ^ 0u) & (t3_3 ^ (t3_3 - 0u))) < 0;
                // A failed first read goes straight to status 4; the second table word is not
                // tried.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443236, true); goto L3; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443232, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34443340, true);
                goto L12;
                L3: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443232, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443416);
                ctx.R0 = 1296904248;
                var t3_4 = ctx.R1 - ctx.R0;
                ctx.Z = t3_4 == 0;
                // A first word other than the constant skips the check and moves on to the second
                // table word.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443290, true); goto L9; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443232, 7, true);
                // R7 is reused as a pointer to buffer offset 16; the paths after the check either
                // succeed or set R7 to 1, so L16 never sees this pointer.
                ctx.R7 = ctx.R13 + 44;
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                uint addSrc3 = ctx.R7;
                uint addRes3 = addSrc3 + 0u;
                ctx.C = addRes3 < addSrc3;
                ctx.V = (int)((addSrc3 ^ addRes3) & (0u ^ addRes3)) < 0;
                ctx.R1 = addRes3;
                // FUN_0200CFF4 gets R0 = the word at R4+8, R1 = buffer+16 and R2 = 116; R6 keeps
                // 116 as the length for FUN_01FF9A60.
                ctx.R2 = 116;
                uint t3_5 = 116;
                ctx.N = (int)t3_5 < 0;
                ctx.Z = t3_5 == 0;
                ctx.R6 = t3_5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33607668, true);
                ctx.R14 = 34443259; Recomp.PushActiveCall(34443258); Funcs.FUN_0200CFF4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443258)) return;
                L4: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443232, 3, true);
                // The result is compared with the buffer word at offset 8.
                ctx.R1 = Loads.Word(ctx.R13 + 36);
                var t3_6 = ctx.R0 - ctx.R1;
                ctx.Z = t3_6 == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443288, true); goto L8; }
                L5: ;
                // Shared success path, reached from both attempts with R7 = buffer+16 and R6 = 116
                // set the same way.
                Scheduler.Cycles += CPUTiming.FetchCycles(34443264, 7, true);
                Recomp.NoteBlock(ctx, 34443264); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34443264);
                ctx.R0 = 0;
                ARM9M.Write32(ctx.R4 + 20, ctx.R0);
                // FUN_01FF9A60 gets R0 = buffer+16, R1 = the caller's R2 and R2 = 116, which is
                // the record length 132 minus the 16-byte header.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R7;
                uint addSrc4 = ctx.R6;
                uint addRes4 = addSrc4 + 0u;
                ctx.N = (int)addRes4 < 0;
                ctx.Z = addRes4 == 0u;
                ctx.C = addRes4 < addSrc4;
                ctx.V = (int)((addSrc4 ^ addRes4) & (0u ^ addRes4)) < 0;
                ctx.R2 = addRes4;
                // This call is charged a fixed 2 cycles rather than JumpCycles.
                Scheduler.Cycles += 2;
                ctx.R14 = 34443279; Recomp.PushActiveCall(34443278); Funcs.FUN_01FF9A60(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443278)) return;
                L6: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443264, 3, true);
                // R5 is 36168072 on both routes here, so FUN_02009A14 gets the same halfword
                // FUN_02009A08 got on entry.
                ctx.R0 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33593876, true);
                ctx.R14 = 34443285; Recomp.PushActiveCall(34443284); Funcs.FUN_02009A14(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443284)) return;
                L7: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443264, 2, true);
                uint t3_7 = 1;
                ctx.N = (int)t3_7 < 0;
                ctx.Z = t3_7 == 0;
                // Success returns 1 and goes straight to the epilogue.
                ctx.R0 = t3_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(34443396, true);
                goto L20;
                L8: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443264, 1, true);
                // A matching first word with a wrong check value sets R7 to 1, then falls into the
                // second attempt.
                ctx.R7 = 1;
                L9: ;
                // The second attempt repeats the first with table base +4; R6 holds the object, R5
                // the callee and [sp+16] the read flag.
                Scheduler.Cycles += CPUTiming.FetchCycles(34443264, 3, true) + CPUTiming.FetchCycles(34443296, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443404);
                ctx.R0 = 36168076;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443420);
                ctx.R2 = 34577688;
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R0 = 1;
                ARM9M.Write32(ctx.R13 + 16, ctx.R0);
                uint addSrc5 = ctx.R6;
                uint addRes5 = addSrc5 + 0u;
                ctx.C = addRes5 < addSrc5;
                ctx.V = (int)((addSrc5 ^ addRes5) & (0u ^ addRes5)) < 0;
                ctx.R0 = addRes5;
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                ctx.R5 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R1);
                ctx.R5 = Loads.Word(ctx.R5);
                ctx.R2 = ctx.R13 + 28;
                uint movVal2 = 132u;
                ctx.N = (int)movVal2 < 0;
                ctx.Z = movVal2 == 0u;
                ctx.R3 = movVal2;
                var t3_8 = ctx.R5;
                ctx.R14 = 34443317;
                Scheduler.Cycles += CPUTiming.JumpCycles(t3_8, (t3_8 & 1) != 0);
                ctx.R14 = 34443317;
                Recomp.LookupFunc(t3_8)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443316)) return;
                L10: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443296, 2, true);
                var t3_9 = ctx.R0;
                ctx.Z = t3_9 == 0;
                // A zero result ORs 514 into the halfword at R6+4 and clears the second read flag.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443332, true); goto L11; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443296, 4, true) + CPUTiming.FetchCycles(34443328, 2, true);
                ctx.R1 = Loads.Halfword(ctx.R6 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443412);
                ctx.R0 = 514;
                ctx.R0 = ctx.R0 | ctx.R1;
                ARM9M.Write16(ctx.R6 + 4, (ushort)ctx.R0);
                ctx.R0 = 0;
                ARM9M.Write32(ctx.R13 + 16, ctx.R0);
                L11: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443328, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443400);
                // R5 is reset to 36168072 for the FUN_02009A14 call on every exit that follows.
                ctx.R5 = 36168072;
                var t3_10 = ctx.R0;
                ctx.Z = t3_10 == 0;
                ctx.C = t3_10 >= (uint)0;
                ctx.V = (int)((t3_10 ^ 0u) & (t3_10 ^ (t3_10 - 0u))) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443344, true); goto L13; }
                L12: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443328, 2, true);
                // Status 4: one of the read calls returned zero.
                uint t3_11 = 4;
                ctx.N = (int)t3_11 < 0;
                ctx.Z = t3_11 == 0;
                ctx.R0 = t3_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(34443386, true);
                goto L18;
                L13: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443328, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34443416);
                ctx.R0 = 1296904248;
                var t3_12 = ctx.R1 - ctx.R0;
                ctx.Z = t3_12 == 0;
                // If the second copy's first word differs from the constant, R7 still reflects the
                // first copy.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443376, true); goto L16; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443328, 4, true) + CPUTiming.FetchCycles(34443360, 3, true);
                ctx.R7 = ctx.R13 + 44;
                ctx.R0 = Loads.Word(ctx.R4 + 8);
                uint addSrc6 = ctx.R7;
                uint addRes6 = addSrc6 + 0u;
                ctx.C = addRes6 < addSrc6;
                ctx.V = (int)((addSrc6 ^ addRes6) & (0u ^ addRes6)) < 0;
                ctx.R1 = addRes6;
                ctx.R2 = 116;
                uint t3_13 = 116;
                ctx.N = (int)t3_13 < 0;
                ctx.Z = t3_13 == 0;
                ctx.R6 = t3_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(33607668, true);
                ctx.R14 = 34443367; Recomp.PushActiveCall(34443366); Funcs.FUN_0200CFF4(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443366)) return;
                L14: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 36);
                var t3_14 = ctx.R0 - ctx.R1;
                ctx.Z = t3_14 == 0;
                // A matching check value rejoins the success path at L5.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443374, true); goto L15; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34443264, true);
                goto L5;
                L15: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 1, true);
                ctx.R7 = 1;
                L16: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 2, true);
                // R7 = 0 gives status 1; R7 = 1 gives status 2. For example, a first copy with the
                // right constant but a wrong check, then a second copy with the wrong constant,
                // stores 2.
                uint cmpSrc = ctx.R7;
                uint cmpRes = cmpSrc - 0u;
                ctx.Z = cmpRes == 0u;
                ctx.C = cmpSrc >= 0u;
                ctx.V = (int)((cmpSrc ^ 0u) & (cmpSrc ^ cmpRes)) < 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34443384, true); goto L17; }
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 2, true);
                uint t3_15 = 1;
                ctx.N = (int)t3_15 < 0;
                ctx.Z = t3_15 == 0;
                ctx.R0 = t3_15;
                Scheduler.Cycles += CPUTiming.JumpCycles(34443386, true);
                goto L18;
                L17: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 1, true);
                uint t3_16 = 2;
                ctx.N = (int)t3_16 < 0;
                ctx.Z = t3_16 == 0;
                ctx.R0 = t3_16;
                L18: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443360, 3, true) + CPUTiming.FetchCycles(34443392, 1, true);
                // The status goes to offset 20 of the R0 object before FUN_02009A14 is called.
                ARM9M.Write32(ctx.R4 + 20, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(33593876, true);
                ctx.R14 = 34443395; Recomp.PushActiveCall(34443394); Funcs.FUN_02009A14(ctx); Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34443394)) return;
                L19: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34443392, 1, true);
                uint t3_17 = 0;
                ctx.N = (int)t3_17 < 0;
                ctx.Z = t3_17 == 0;
                // Every failure returns 0.
                ctx.R0 = t3_17;
                L20: ;
                uint t3_pop;
                // The do/while(false) block lets each exit route run the pop once, then either
                // leave through Return or jump away.
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34443392, 2, true);
                    // Dropping the 160-byte frame puts SP on the saved registers, and the last of
                    // the six words is the return address.
                    ctx.R13 = ctx.R13 + 160;
                    var sp_2 = ctx.R13;
                    var addr2 = sp_2;
                    ctx.R3 = ARM9M.Read32(addr2);
                    ctx.R4 = ARM9M.Read32(addr2 + 4);
                    ctx.R5 = ARM9M.Read32(addr2 + 8);
                    ctx.R6 = ARM9M.Read32(addr2 + 12);
                    ctx.R7 = ARM9M.Read32(addr2 + 16);
                    t3_pop = ARM9M.Read32(addr2 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 6, false);
                    ctx.R13 = sp_2 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t3_pop, (t3_pop & 1) != 0);
                    // A popped address equal to the entry return address is an ordinary return.
                    if ((t3_pop & ~1u) == saved) goto Return;
                    // A popped address matching a label inside this method continues there instead
                    // of returning.
                    switch (t3_pop & ~1u)
                    {
                        case 34443212: goto L1;
                        case 34443226: goto L2;
                        case 34443236: goto L3;
                        case 34443264: goto L5;
                        case 34443288: goto L8;
                        case 34443290: goto L9;
                        case 34443316: goto L10;
                        case 34443332: goto L11;
                        case 34443340: goto L12;
                        case 34443344: goto L13;
                        case 34443374: goto L15;
                        case 34443376: goto L16;
                        case 34443384: goto L17;
                        case 34443386: goto L18;
                        case 34443396: goto L20;
                    }
                    // Any other address inside the method's own range has no label to go to, so it
                    // raises JumpError.
                    if ((t3_pop & ~1u) >= 34443158u && (t3_pop & ~1u) < 34443424u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D8F94", 34443398u, t3_pop);
                    // An address outside the method is run through IndirectJump, and TailJump then
                    // continues from R14 and the saved return address.
                    uint _jt_return = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, t3_pop);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _jt_return, saved);
                } while (false);
                Return:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((t3_pop & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
