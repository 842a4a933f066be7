/*
 * Fills a caller-supplied buffer from one record in a table of 598-byte records; the caller passes
 * the record index in R0 and a page number in R1. The routine first allocates the buffer through
 * FUN_020B4BDC and keeps it in R5 for the rest of the body. It then builds an ordered list of
 * 16-byte entries in a global table at 35277320, each holding a value, an index and a kind (0, 1,
 * or 2 for a separator). It walks the nine entries that belong to the requested page and copies
 * kind-0 and kind-1 data into separate halfword arrays inside the buffer. Throughout, it keeps the
 * recompiler's cycle count, scheduled-event checks and call-resume bookkeeping, so an interrupted
 * call can re-enter at the label that follows it.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        // Original function: 0x0207C2F0
        public static partial class Original
        {
            /// <summary>
            /// The inputs are R0 (record index) and R1 (page number), and R14 holds the caller's
            /// return address. R4 to R7 are saved and restored around the body, and FUN_020B4C30 is
            /// called last with R0 = 1. The 84-byte stack frame holds the page number at SP+0, the
            /// current entry index at SP+4, the page loop counter at SP+8, the kind-1 output
            /// counter at SP+12, and two scratch buffers at SP+16 and SP+68.
            /// </summary>
            public static void FUN_0207C2F0(LibRecomp.RecompContext ctx)
            {
                // 34063088 is 0x0207C2F0, this routine's entry address, so every address literal
                // in the body is the decimal form of an address near it.
                Recomp.NoteEntry(34063088u);
                // Bit 0 of the return address only marks Thumb state, so it is cleared before the
                // epilogue compares this value with the address popped from the stack.
                uint nextLr = ctx.R14 & 0xFFFFFFFEu;
                // When a call made earlier by this routine was interrupted, the runtime asks to
                // resume it. Each address checked below is the return address of one call or the
                // start of one loop block, for example 34063102 = 0x0207C2FE, and a match jumps
                // straight to the label with that address, skipping the prologue.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34063102u))
                    {
                        goto L_0x0207C2FE;
                    }
                    if (Recomp.TakePendingResume(34063118u))
                    {
                        goto L_0x0207C30E;
                    }
                    if (Recomp.TakePendingResume(34063126u))
                    {
                        goto L_0x0207C316;
                    }
                    if (Recomp.TakePendingResume(34063136u))
                    {
                        goto L_0x0207C320;
                    }
                    if (Recomp.TakePendingResume(34063144u))
                    {
                        goto L_0x0207C328;
                    }
                    if (Recomp.TakePendingResume(34063152u))
                    {
                        goto L_0x0207C330;
                    }
                    if (Recomp.TakePendingResume(34063170u))
                    {
                        goto L_0x0207C342;
                    }
                    if (Recomp.TakePendingResume(34063178u))
                    {
                        goto L_0x0207C34A;
                    }
                    if (Recomp.TakePendingResume(34063224u))
                    {
                        goto L_0x0207C378;
                    }
                    if (Recomp.TakePendingResume(34063248u))
                    {
                        goto L_0x0207C390;
                    }
                    if (Recomp.TakePendingResume(34063292u))
                    {
                        goto L_0x0207C3BC;
                    }
                    if (Recomp.TakePendingResume(34063304u))
                    {
                        goto L_0x0207C3C8;
                    }
                    if (Recomp.TakePendingResume(34063324u))
                    {
                        goto L_0x0207C3DC;
                    }
                    if (Recomp.TakePendingResume(34063332u))
                    {
                        goto L_0x0207C3E4;
                    }
                    if (Recomp.TakePendingResume(34063348u))
                    {
                        goto L_0x0207C3F4;
                    }
                    if (Recomp.TakePendingResume(34063362u))
                    {
                        goto L_0x0207C402;
                    }
                    if (Recomp.TakePendingResume(34063380u))
                    {
                        goto L_0x0207C414;
                    }
                    if (Recomp.TakePendingResume(34063402u))
                    {
                        goto L_0x0207C42A;
                    }
                    if (Recomp.TakePendingResume(34063430u))
                    {
                        goto L_0x0207C446;
                    }
                    if (Recomp.TakePendingResume(34063432u))
                    {
                        goto L_0x0207C448;
                    }
                    if (Recomp.TakePendingResume(34063440u))
                    {
                        goto L_0x0207C450;
                    }
                    if (Recomp.TakePendingResume(34063448u))
                    {
                        goto L_0x0207C458;
                    }
                    if (Recomp.TakePendingResume(34063490u))
                    {
                        goto L_0x0207C482;
                    }
                    if (Recomp.TakePendingResume(34063514u))
                    {
                        goto L_0x0207C49A;
                    }
                    if (Recomp.TakePendingResume(34063562u))
                    {
                        goto L_0x0207C4CA;
                    }
                }
                // Cycle charges model how long the CPU would spend on each stretch of code. Later
                // blocks add their own fetch, load and jump costs in the same way.
                Scheduler.Cycles += CPUTiming.FetchCycles(34063072u, 7, true);
                Recomp.NoteBlock(ctx, 34063088u);
                // At block boundaries, pending scheduler events run once the accumulated cycles
                // reach the next event time. This is why each loop head repeats this check.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063088u);
                // This is the prologue: R4 to R7 and R14 are stored as five words just below SP,
                // and the epilogue reads them back from the same 20 bytes.
                uint _v0 = ctx.R13;
                uint _v1 = _v0 - 20;
                Memory.Write32(_v1, ctx.R4);
                Memory.Write32(_v1 + 4, ctx.R5);
                Memory.Write32(_v1 + 8, ctx.R6);
                Memory.Write32(_v1 + 12, ctx.R7);
                Memory.Write32(_v1 + 16, ctx.R14);
                // A multi-word store costs less than separate ones, so the saving is subtracted
                // after the five writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v1, 5, true);
                ctx.R13 = _v0 - 20;
                // This reserves the 84-byte local frame that is described on the method.
                ctx.R13 = ctx.R13 - 84;
                uint _xa0 = ctx.R0;
                uint _ya1 = 0;
                // Adding 0 copies R0 into R4 and sets the flags as an adds would. R4 keeps the
                // record index until the later entry-building loops reuse it as a counter.
                uint _va2 = _xa0 + _ya1;
                ctx.C = _va2 < _xa0;
                ctx.V = (int)((_xa0 ^ _va2) & (_ya1 ^ _va2)) < 0;
                ctx.R4 = _va2;
                // R0 = 18 is the only argument given to FUN_020B4BDC, whose result becomes the
                // output buffer.
                uint _r = 18; ctx.N = (int)(_r) < 0; ctx.Z = _r == 0; ctx.R0 = _r;
                // The page number from R1 is parked at SP+0 because R1 is overwritten before it is
                // needed again.
                Memory.Write32(ctx.R13 + 0, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(34294748u, true);
                // Each return address has bit 0 set, so a return to it runs in Thumb state. The
                // value is the address of the next label plus 1.
                ctx.R14 = 0x0207C2FFu;
                // The active-call stack records where this routine continues, so an unwinding
                // runtime can come back here.
                Recomp.PushActiveCall(34063102u);
                {
                    Funcs.FUN_020B4BDC(ctx);
                }
                Recomp.PopActiveCall();
                // While unwinding, the routine exits at once unless the runtime accepts this
                // return point. If it does, execution falls through to the next label as if the
                // call had returned normally.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063102u)) return;
            L_0x0207C2FE:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063072u, 1, true) + CPUTiming.FetchCycles(34063104u, 7, true);
                // The pointer returned by FUN_020B4BDC is kept in R5 as the output buffer until
                // the epilogue.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063568u);
                ctx.R0 = 598;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063572u);
                ctx.R1 = 35265420;
                // R6 = 35265420 + index * 598. For example, index 2 gives 35265420 + 1196 =
                // 35266616. All later record fields are read relative to R6.
                uint _v2 = ctx.R4 * ctx.R0;
                ctx.R0 = _v2;
                ctx.R6 = ctx.R1 + ctx.R0;
                uint _x0 = ctx.R4;
                uint _y1 = 0;
                uint _v3 = _x0 + _y1;
                ctx.N = (int)(_v3) < 0;
                ctx.Z = _v3 == 0;
                ctx.C = _v3 < _x0;
                ctx.V = (int)((_x0 ^ _v3) & (_y1 ^ _v3)) < 0;
                ctx.R0 = _v3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34055880u, true);
                ctx.R14 = 0x0207C30Fu;
                Recomp.PushActiveCall(34063118u);
                {
                    // FUN_0207A6C8 is called with the record index, and its 16-bit result is
                    // stored at buffer offset 0.
                    Funcs.FUN_0207A6C8(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063118u)) return;
            L_0x0207C30E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063104u, 4, true);
                // Only the low 16 bits of R0 are written, because the cast to ushort truncates the
                // value.
                Memory.Write16(ctx.R5 + 0, (ushort)(ctx.R0));
                uint _x3 = ctx.R4;
                uint _y4 = 0;
                uint _v5 = _x3 + _y4;
                ctx.N = (int)(_v5) < 0;
                ctx.Z = _v5 == 0;
                ctx.C = _v5 < _x3;
                ctx.V = (int)((_x3 ^ _v5) & (_y4 ^ _v5)) < 0;
                ctx.R0 = _v5;
                Scheduler.Cycles += CPUTiming.JumpCycles(34050964u, true);
                ctx.R14 = 0x0207C317u;
                Recomp.PushActiveCall(34063126u);
                {
                    Funcs.FUN_02079394(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063126u)) return;
            L_0x0207C316:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063104u, 5, true);
                // FUN_02079394's result goes to buffer offset 2. The next call then receives the
                // buffer address plus 4 in R0 and the record pointer in R1.
                Memory.Write16(ctx.R5 + 2, (ushort)(ctx.R0));
                ctx.R0 = ctx.R5 + 4;
                uint _x5 = ctx.R6;
                uint _y6 = 0;
                uint _v7 = _x5 + _y6;
                ctx.N = (int)(_v7) < 0;
                ctx.Z = _v7 == 0;
                ctx.C = _v7 < _x5;
                ctx.V = (int)((_x5 ^ _v7) & (_y6 ^ _v7)) < 0;
                ctx.R1 = _v7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
                ctx.R14 = 0x0207C321u;
                Recomp.PushActiveCall(34063136u);
                {
                    Funcs.FUN_0203C1A0(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063136u)) return;
            L_0x0207C320:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063136u, 4, true);
                // The halfword at record offset 20 and the scratch area at SP+68 are passed to
                // FUN_0203C8C0. That same scratch area is passed again to FUN_02075FE4 below.
                ctx.R1 = Loads.Halfword(ctx.R6 + 20);
                ctx.R0 = ctx.R13 + 68;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432u, true);
                ctx.R14 = 0x0207C329u;
                Recomp.PushActiveCall(34063144u);
                {
                    Funcs.FUN_0203C8C0(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063144u)) return;
            L_0x0207C328:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063136u, 4, true);
                // This sets up the clearing loop: R3 counts entries from 0, R4 = 0 is the value
                // for the first two words, and R7 = 0xFFFFFFFF marks the kind word as empty.
                ctx.R3 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R1 = 35277320;
                ctx.R4 = ctx.R3;
                ctx.R7 = ctx.R3 - 1;
            L_0x0207C330:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063136u, 8, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063152u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063152u);
                // Entry i starts at 35277320 + i * 16, so entry 3 starts at 35277368. Words 0, 4
                // and 8 are set, and word 12 is not touched.
                ctx.R0 = ctx.R3 << 4;
                ctx.R2 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R1 + ctx.R0, ctx.R4);
                Memory.Write32(ctx.R2 + 4, ctx.R4);
                ctx.R3 = ctx.R3 + 1;
                Memory.Write32(ctx.R2 + 8, ctx.R7);
                uint _x9 = ctx.R3;
                uint _y10 = 27;
                uint _v11 = _x9 - _y10;
                ctx.N = (int)(_v11) < 0;
                ctx.V = (int)((_x9 ^ _y10) & (_x9 ^ _v11)) < 0;
                // N != V after the subtraction is a signed "less than", so this loop clears
                // entries 0 to 26, which is 27 entries.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063152u, true);
                    goto L_0x0207C330;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063168u, 1, true);
                uint _xc = ctx.R4;
                uint _yd = 0;
                uint _ve = _xc + _yd;
                ctx.N = (int)(_ve) < 0;
                ctx.Z = _ve == 0;
                ctx.C = _ve < _xc;
                ctx.V = (int)((_xc ^ _ve) & (_yd ^ _ve)) < 0;
                // R4 (now 0) becomes the next free entry slot, and R7 restarts at 0 as the counter
                // for the five-step loop.
                ctx.R7 = _ve;
            L_0x0207C342:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063168u, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063170u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063170u);
                ctx.R0 = ctx.R13 + 16;
                ctx.R1 = ctx.R13 + 68;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732u, true);
                ctx.R14 = 0x0207C34Bu;
                Recomp.PushActiveCall(34063178u);
                {
                    // The call is made again on every one of the five passes, with the same two
                    // stack buffers each time (SP+16 and SP+68).
                    Funcs.FUN_02075FE4(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063178u)) return;
            L_0x0207C34A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063168u, 8, true);
                ctx.R0 = 6;
                ctx.R1 = ctx.R7;
                // The scratch area at SP+16 is read as 6-byte elements, and the halfword at offset
                // 4 of element R7 decides whether step R7 produces an entry. For example, R7 = 3
                // reads SP+16+22.
                uint _v12 = ctx.R0 * ctx.R1;
                ctx.R1 = _v12;
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 4);
                uint _v13 = ctx.R0;
                ctx.Z = _v13 == 0;
                // A zero halfword skips this step, so no entry is added for it.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063224u, true);
                    goto L_0x0207C378;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063168u, 3, true) + CPUTiming.FetchCycles(34063200u, 12, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R0 = 35277320;
                ctx.R3 = ctx.R4 << 4;
                ctx.R2 = ctx.R0 + ctx.R3;
                // The value comes from R6 + R7 * 20 + 100. For example, R7 = 2 reads the halfword
                // at R6+140.
                uint _v14 = ctx.R7 * 20;
                ctx.R0 = _v14;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 + 100;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R0 = 35277320;
                ctx.R4 = ctx.R4 + 1;
                // This writes a kind-0 entry: word 0 is the halfword just read, word 1 is R7 + 4,
                // and the kind word is 0. The main loop later uses word 1 to find this same
                // 20-byte subrecord again.
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R1);
                ctx.R0 = ctx.R7 + 4;
                Memory.Write32(ctx.R2 + 4, ctx.R0);
                ctx.R0 = 0;
                Memory.Write32(ctx.R2 + 8, ctx.R0);
            L_0x0207C378:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063200u, 3, true);
                ctx.R7 = ctx.R7 + 1;
                uint _x16 = ctx.R7;
                uint _y17 = 5;
                uint _v18 = _x16 - _y17;
                ctx.N = (int)(_v18) < 0;
                ctx.Z = _v18 == 0;
                ctx.C = _x16 >= _y17;
                ctx.V = (int)((_x16 ^ _y17) & (_x16 ^ _v18)) < 0;
                // The loop runs while R7 < 5 (signed). At most five kind-0 entries can be added
                // here, which matches the five-slot arrays filled later.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063170u, true);
                    goto L_0x0207C342;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063200u, 1, true) + CPUTiming.FetchCycles(34063232u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063580u);
                // 35277328 is the table base plus 8, so this writes kind 2, a separator, into the
                // next entry slot, and R4 then moves past it.
                ctx.R0 = 35277328;
                ctx.R1 = ctx.R4 << 4;
                ctx.R2 = 2;
                Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063584u);
                ctx.R0 = 561;
                ctx.R4 = ctx.R4 + 1;
                ctx.R0 = ctx.R0 - 1;
                ctx.R2 = 0;
                // R12 = 560. The loop reads byte pairs at R6 + 560 + 2 * R2 and R6 + 561 + 2 * R2,
                // for R2 from 0 to 13.
                ctx.R12 = ctx.R0;
            L_0x0207C390:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063232u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063248u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063248u);
                uint _x1b = ctx.R2 << 1;
                ctx.R1 = ctx.R6 + _x1b;
                ctx.R0 = ctx.R12;
                // If the first byte of a pair is zero, the pair is skipped.
                ctx.R7 = Memory.Read8(ctx.R1 + ctx.R0);
                uint _x1c = ctx.R7;
                ctx.Z = _x1c == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063304u, true);
                    goto L_0x0207C3C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063232u, 2, true) + CPUTiming.FetchCycles(34063264u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063584u);
                ctx.R0 = 561;
                // If the second byte is zero, the pair is skipped too, so an entry needs both
                // bytes to be nonzero.
                ctx.R0 = Memory.Read8(ctx.R1 + ctx.R0);
                uint _v1d = ctx.R0;
                ctx.Z = _v1d == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063304u, true);
                    goto L_0x0207C3C8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063264u, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R0 = 35277320;
                ctx.R3 = ctx.R4 << 4;
                ctx.R1 = ctx.R0 + ctx.R3;
                // This writes a kind-1 entry: word 0 is the first byte, word 1 is the pair index
                // R2, and the kind word is 1.
                Memory.Write32(ctx.R0 + ctx.R3, ctx.R7);
                Memory.Write32(ctx.R1 + 4, ctx.R2);
                ctx.R0 = 1;
                ctx.R4 = ctx.R4 + 1;
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                // After the slot count reaches 9 or 18, a separator entry is inserted. With the
                // earlier separator, this keeps the list in runs that line up with the nine-entry
                // pages read below.
                uint _x2f = ctx.R4 - 9;
                ctx.Z = _x2f == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063292u, true);
                    goto L_0x0207C3BC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063264u, 2, true);
                uint _x30 = ctx.R4 - 18;
                ctx.Z = _x30 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063304u, true);
                    goto L_0x0207C3C8;
                }
            L_0x0207C3BC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063264u, 2, true) + CPUTiming.FetchCycles(34063296u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R0 = 35277320;
                ctx.R1 = ctx.R4 << 4;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = 2;
                // This marks the entry at slot R4 as a kind-2 separator, and R4 then moves past
                // it.
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                ctx.R4 = ctx.R4 + 1;
            L_0x0207C3C8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063296u, 3, true);
                ctx.R2 = ctx.R2 + 1;
                uint _x32 = ctx.R2;
                uint _y33 = 14;
                uint _v34 = _x32 - _y33;
                ctx.N = (int)(_v34) < 0;
                ctx.V = (int)((_x32 ^ _y33) & (_x32 ^ _v34)) < 0;
                // The loop runs over pair indices 0 to 13 (signed R2 < 14).
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063248u, true);
                    goto L_0x0207C390;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063296u, 6, true);
                // The kind word of the last written entry (slot R4 - 1) is checked. If it is a
                // separator, it is dropped by decrementing the count, so the list never ends on a
                // separator.
                ctx.R0 = ctx.R4 - 1;
                ctx.R1 = ctx.R0 << 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063580u);
                ctx.R0 = 35277328;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                uint _v37 = ctx.R0 - 2;
                ctx.Z = _v37 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063324u, true);
                    goto L_0x0207C3DC;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063296u, 1, true);
                // This only shortens the count. The separator's words stay in the table.
                ctx.R4 = ctx.R4 - 1;
            L_0x0207C3DC:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063296u, 2, true) + CPUTiming.FetchCycles(34063328u, 2, true);
                uint _x38 = ctx.R4;
                uint _y39 = 1;
                uint _v3a = _x38 - _y39;
                ctx.N = (int)(_v3a) < 0;
                ctx.Z = _v3a == 0;
                ctx.C = _x38 >= _y39;
                ctx.V = (int)((_x38 ^ _y39) & (_x38 ^ _v3a)) < 0;
                ctx.R0 = _v3a;
                // FUN_020185E8 receives the entry count minus one in R0 and 9 in R1. Its result is
                // stored at 35276784 + 112 and used again near the end.
                uint _r3b = 9; ctx.N = (int)(_r3b) < 0; ctx.Z = _r3b == 0; ctx.R1 = _r3b;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
                ctx.R14 = 0x0207C3E5u;
                Recomp.PushActiveCall(34063332u);
                {
                    Funcs.FUN_020185E8(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063332u)) return;
            L_0x0207C3E4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063328u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063588u);
                ctx.R1 = 35276784;
                ctx.R2 = 0;
                Memory.Write32(ctx.R1 + 112, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R1 = ctx.R0 << 3;
                // The page's first entry index is computed as page * 9 with a shift and an add.
                // For example, page 2 gives 2 + 16 = 18.
                ctx.R0 = ctx.R0 + ctx.R1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R2;
            L_0x0207C3F4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063328u, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063348u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063348u);
                ctx.R1 = ctx.R2 << 1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R2 = ctx.R2 + 1;
                // Five halfwords at buffer offsets 36 to 44 are zeroed. R0 still holds 0 from the
                // copy of R2 above.
                Memory.Write16(ctx.R1 + 36, (ushort)(ctx.R0));
                uint _x3c = ctx.R2;
                uint _y3d = 5;
                uint _v3e = _x3c - _y3d;
                ctx.N = (int)(_v3e) < 0;
                ctx.V = (int)((_x3c ^ _y3d) & (_x3c ^ _v3e)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063348u, true);
                    goto L_0x0207C3F4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063360u, 1, true);
                // R4 now counts the kind-0 items written out, and it is also the value 0 stored by
                // the next loop.
                ctx.R4 = 0;
            L_0x0207C402:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063360u, 7, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063362u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063362u);
                ctx.R1 = ctx.R0 << 1;
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R1 = ctx.R1 + 96;
                ctx.R0 = ctx.R0 + 1;
                // Eight halfwords at buffer offsets 96 to 110 are zeroed. R0 starts at 0 from the
                // previous loop and ends at 8.
                Memory.Write16(ctx.R1, (ushort)(ctx.R4));
                uint _x3f = ctx.R0;
                uint _y40 = 8;
                uint _v41 = _x3f - _y40;
                ctx.N = (int)(_v41) < 0;
                ctx.V = (int)((_x3f ^ _y40) & (_x3f ^ _v41)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063362u, true);
                    goto L_0x0207C402;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063360u, 2, true);
                // The kind-1 output counter at SP+12 and the page loop counter at SP+8 both start
                // at 0.
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R4);
            L_0x0207C414:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063360u, 6, true) + CPUTiming.FetchCycles(34063392u, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34063380u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34063380u);
                // This loads the current entry from its table index stored at SP+4, and reads its
                // kind word.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R0 << 4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063576u);
                ctx.R0 = 35277320;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8);
                uint _v42 = ctx.R0;
                ctx.Z = _v42 == 0;
                // Kind 0 branches to the kind-0 copy and kind 1 to the kind-1 copy. Kind 2, the
                // 0xFFFFFFFF empty marker and any other value fall through to the counter update
                // without writing anything.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063402u, true);
                    goto L_0x0207C42A;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063392u, 2, true);
                uint _x43 = ctx.R0;
                uint _y44 = 1;
                uint _v45 = _x43 - _y44;
                ctx.Z = _v45 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063448u, true);
                    goto L_0x0207C458;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063392u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34063490u, true);
                goto L_0x0207C482;
            L_0x0207C42A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063392u, 11, true) + CPUTiming.FetchCycles(34063424u, 2, true);
                // For a kind-0 entry, word 1 selects the 20-byte subrecord, so the address is R6 +
                // word1 * 20. For example, word 1 = 4 gives R6 + 80, and the fields below are then
                // read at R6+108, R6+114 and R6+106.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
                ctx.R2 = ctx.R4 << 1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R7 = ctx.R5 + ctx.R2;
                // The output slot is R4, so this writes to buffer offset 36 + 2 * R4. The arrays
                // at offsets 46, 56 and 66 use the same slot number.
                Memory.Write16(ctx.R7 + 36, (ushort)(ctx.R1));
                ctx.R1 = 20;
                uint _v4a = ctx.R0 * ctx.R1;
                ctx.R1 = _v4a;
                ctx.R0 = ctx.R6 + ctx.R1;
                ctx.R1 = Memory.Read8(ctx.R0 + 28);
                Memory.Write16(ctx.R7 + 46, (ushort)(ctx.R1));
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 34);
                uint _x4b = ctx.R1;
                uint _y4c = 0;
                uint _v4d = _x4b - _y4c;
                ctx.N = (int)(_v4d) < 0;
                ctx.Z = _v4d == 0;
                ctx.C = _x4b >= _y4c;
                ctx.V = (int)((_x4b ^ _y4c) & (_x4b ^ _v4d)) < 0;
                // If the halfword at subrecord offset 34 is zero, 32767 is stored in its place.
                // Otherwise the halfword itself is stored.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063430u, true);
                    goto L_0x0207C446;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063424u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34063432u, true);
                goto L_0x0207C448;
            L_0x0207C446:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063424u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063592u);
                ctx.R1 = 32767;
            L_0x0207C448:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063424u, 4, true);
                Memory.Write16(ctx.R7 + 56, (ushort)(ctx.R1));
                // The byte at subrecord offset 26 is passed to FUN_02079F90. Its result is stored
                // at buffer offset 66 + 2 * R4.
                ctx.R0 = Memory.Read8(ctx.R0 + 26);
                Scheduler.Cycles += CPUTiming.JumpCycles(34054032u, true);
                ctx.R14 = 0x0207C451u;
                Recomp.PushActiveCall(34063440u);
                {
                    Funcs.FUN_02079F90(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063440u)) return;
            L_0x0207C450:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063424u, 4, true);
                ctx.R7 = ctx.R7 + 66;
                // R7 already points at the slot's position plus 66, so this completes the kind-0
                // item before the slot count R4 advances.
                Memory.Write16(ctx.R7, (ushort)(ctx.R0));
                ctx.R4 = ctx.R4 + 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34063490u, true);
                goto L_0x0207C482;
            L_0x0207C458:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063424u, 4, true) + CPUTiming.FetchCycles(34063456u, 16, true) + CPUTiming.FetchCycles(34063488u, 1, true);
                // For a kind-1 entry, the slot number is the counter at SP+12, and three halfword
                // arrays starting at buffer offsets 96, 112 and 128 are written.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                ctx.R0 = ctx.R0 << 1;
                ctx.R2 = ctx.R5 + ctx.R0;
                ctx.R2 = ctx.R2 + 96;
                Memory.Write16(ctx.R2, (ushort)(ctx.R3));
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4);
                ctx.R1 = ctx.R1 << 1;
                ctx.R2 = ctx.R6 + ctx.R1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063584u);
                ctx.R1 = 561;
                // The entry's word 1 is the pair index, so this reads the second byte of the pair
                // again, at R6 + 561 + 2 * index.
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R1);
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R1 = ctx.R1 + 112;
                Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R1 = ctx.R1 + 128;
                ctx.R0 = 0;
                // The third kind-1 array element is always set to 0 here, and the counter at SP+12
                // then advances.
                Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
            L_0x0207C482:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063488u, 8, true);
                // Each pass advances the entry index at SP+4 and the pass counter at SP+8,
                // whichever kind the entry had.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint _v4e = ctx.R0;
                uint _y4f = 9;
                uint _v50 = _v4e - _y4f;
                ctx.N = (int)(_v50) < 0;
                ctx.V = (int)((_v4e ^ _y4f) & (_v4e ^ _v50)) < 0;
                // The loop runs nine times (signed counter < 9), covering entries page*9 to
                // page*9+8.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34063380u, true);
                    goto L_0x0207C414;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34063488u, 4, true);
                uint _x51 = ctx.R6;
                uint _y52 = 0;
                uint _v53 = _x51 + _y52;
                ctx.N = (int)(_v53) < 0;
                ctx.Z = _v53 == 0;
                ctx.C = _v53 < _x51;
                ctx.V = (int)((_x51 ^ _v53) & (_y52 ^ _v53)) < 0;
                ctx.R0 = _v53;
                // The number of kind-0 items copied is stored at buffer offset 24. R0 = R6 is the
                // argument for FUN_02079470.
                Memory.Write16(ctx.R5 + 24, (ushort)(ctx.R4));
                Scheduler.Cycles += CPUTiming.JumpCycles(34051184u, true);
                ctx.R14 = 0x0207C49Bu;
                Recomp.PushActiveCall(34063514u);
                {
                    Funcs.FUN_02079470(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063514u)) return;
            L_0x0207C49A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34063488u, 3, true) + CPUTiming.FetchCycles(34063520u, 16, true) + CPUTiming.FetchCycles(34063552u, 5, true);
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 76;
                // FUN_02079470's result goes to offset 76, and the record's halfword at offset 34
                // goes to offset 78.
                Memory.Write16(ctx.R1, (ushort)(ctx.R0));
                ctx.R0 = ctx.R5;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 34);
                ctx.R0 = ctx.R0 + 78;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 24;
                // Shifting left and then right by 24 keeps only the low byte, so page 255 stores
                // (255 + 1) & 0xFF = 0 at buffer offset 144.
                ctx.R1 = ctx.R0 >> 24;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 144;
                Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34063588u);
                ctx.R0 = 35276784;
                ctx.R5 = ctx.R5 + 146;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 112);
                uint _x54 = ctx.R0;
                uint _y55 = 1;
                uint _v56 = _x54 + _y55;
                ctx.V = (int)((_x54 ^ _v56) & (_y55 ^ _v56)) < 0;
                ctx.R0 = _v56;
                ctx.R0 = ctx.R0 << 24;
                uint _x57 = ctx.R0 >> 24;
                ctx.C = (ctx.R0 & 0x800000) != 0;
                ctx.R0 = _x57;
                // R5 was advanced by 146, so this writes to buffer offset 146. The value is
                // (stored FUN_020185E8 result + 1) & 0xFF.
                Memory.Write16(ctx.R5, (ushort)(ctx.R0));
                // R0 = 1 is the argument for FUN_020B4C30, which is called just before returning.
                uint _r5b = 1; ctx.N = (int)(_r5b) < 0; ctx.Z = _r5b == 0; ctx.R0 = _r5b;
                Scheduler.Cycles += CPUTiming.JumpCycles(34294832u, true);
                ctx.R14 = 0x0207C4CBu;
                Recomp.PushActiveCall(34063562u);
                {
                    Funcs.FUN_020B4C30(ctx);
                }
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34063562u)) return;
            L_0x0207C4CA:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34063552u, 2, true);
                // This is the epilogue: the 84-byte frame is released first, then the five saved
                // words are read back from where the prologue stored them.
                ctx.R13 = ctx.R13 + 84;
                uint _v58 = ctx.R13;
                uint _v59 = _v58;
                ctx.R4 = Memory.Read32(_v59);
                ctx.R5 = Memory.Read32(_v59 + 4);
                ctx.R6 = Memory.Read32(_v59 + 8);
                ctx.R7 = Memory.Read32(_v59 + 12);
                uint _newlr = Memory.Read32(_v59 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_v59, 5, false);
                ctx.R13 = _v58 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(_newlr, (_newlr & 1) != 0);
                // When the popped address is not the address this routine was called from, the
                // return is handled as a jump. Addresses of this routine's own labels continue at
                // that label.
                if ((_newlr & 0xFFFFFFFEu) != nextLr)
                {
                    switch (_newlr & 0xFFFFFFFEu)
                    {
                        case 0x0207C330u: goto L_0x0207C330;
                        case 0x0207C342u: goto L_0x0207C342;
                        case 0x0207C378u: goto L_0x0207C378;
                        case 0x0207C390u: goto L_0x0207C390;
                        case 0x0207C3BCu: goto L_0x0207C3BC;
                        case 0x0207C3C8u: goto L_0x0207C3C8;
                        case 0x0207C3DCu: goto L_0x0207C3DC;
                        case 0x0207C3F4u: goto L_0x0207C3F4;
                        case 0x0207C402u: goto L_0x0207C402;
                        case 0x0207C414u: goto L_0x0207C414;
                        case 0x0207C42Au: goto L_0x0207C42A;
                        case 0x0207C446u: goto L_0x0207C446;
                        case 0x0207C448u: goto L_0x0207C448;
                        case 0x0207C458u: goto L_0x0207C458;
                        case 0x0207C482u: goto L_0x0207C482;
                    }
                    // Any other address inside this routine's range, from 0x0207C2F2 up to
                    // 0x0207C4EC, has no label to land on, so it is reported as a jump error.
                    if ((_newlr & 0xFFFFFFFEu) is >= 0x0207C2F2u and < 0x0207C4ECu)
                    {
                        throw Recomp.JumpError("FUN_0207C2F0", 34063564u, _newlr);
                    }
                    var returnLr = ctx.R14;
                    // Addresses outside the routine are reached through an indirect jump. Control
                    // then continues as a tail jump toward the original caller.
                    Recomp.IndirectJump(ctx, _newlr);
                    Recomp.TailJump(ctx, returnLr, nextLr);
                }
                // CPSR bit 5 (Thumb state) is set from bit 0 of the return address, and the other
                // bits are left unchanged.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_newlr & 1u) << 5), 0xFF);
            }
        }
    }
}
