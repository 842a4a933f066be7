/*
 * Four Thumb routines run against the emulated ARM9 state in ctx. Each has a prologue that pushes
 * registers to guest memory, a body of blocks that each charge Cycles, and an epilogue that pops
 * the registers and returns through the popped address. FUN_020B6354 keeps its R0 object in R4 and
 * makes a chain of fixed calls. It then calls FUN_020B63AC, which rewrites bits 12-15 of a
 * rectangle of halfwords, and finally calls a function read through the object's first word.
 * FUN_020B640C and FUN_020B6418 pass R0 to FUN_020CF3B4 and hand the same R0 back.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is an object pointer kept in R4 across every call. R3, R4 and LR are pushed, then
            /// 12 more bytes are reserved for the outgoing stack arguments of FUN_020B63AC. The
            /// value returned in R0 is whatever the final indirect call leaves there.
            /// </summary>
            public static void FUN_020B6354(LibRecomp.RecompContext ctx)
            {
                NoteEntry(34300756u);
                // _tail is the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped address against it to choose between a plain return and a
                // redirected jump.
                uint _tail = ctx.R14 & ~1u;
                // When a resume is pending, each TakePendingResume check matches one call's return
                // point and jumps straight past that call. The body then continues after it
                // without rerunning the prologue or the earlier calls.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34300768u)) goto L_020B6360;
                    if (TakePendingResume(34300776u)) goto L_020B636C;
                    if (TakePendingResume(34300782u)) goto L_020B6378;
                    if (TakePendingResume(34300788u)) goto L_020B637C;
                    if (TakePendingResume(34300798u)) goto L_020B638C;
                    if (TakePendingResume(34300820u)) goto L_020B6404;
                    if (TakePendingResume(34300828u)) goto L_020B640C;
                }
                Cycles += (long)FetchCycles(34300736u, 6, thumb: true);

                NoteBlock(ctx, 34300756u);
                // Pending scheduler events are handled at the block start, once the block's fetch
                // cycles are already on Cycles.
                if (Cycles >= NextEvent) HandleEvents(ctx, 34300756u);
                uint sp = ctx.R13;
                uint addr = sp - 12;
                Write32(addr, ctx.R3);
                Write32(addr + 4, ctx.R4);
                Write32(addr + 8, ctx.R14);
                // The three stores count as one burst, so the saving reported by SequentialSaving
                // is taken back off Cycles.
                Cycles -= (long)SequentialSaving(addr, 3, true);
                ctx.R13 = sp - 12;
                // This second 12-byte drop makes room for the three words stored at R13, R13+4 and
                // R13+8 before FUN_020B63AC is called. That routine reads them just above its own
                // 24-byte frame.
                ctx.R13 = ctx.R13 - 12;
                // Adding zero copies R0 into R4 and sets N and Z from it. C and V always come out
                // false, because the sum equals the operand.
                uint tmp_7 = ctx.R0 + 0x0u; ctx.N = (int)tmp_7 < 0; ctx.Z = tmp_7 == 0; ctx.C = tmp_7 < ctx.R0; ctx.V = (int)((ctx.R0 ^ tmp_7) & (0x0u ^ tmp_7)) < 0; ctx.R4 = tmp_7;
                Cycles += (long)ReadWordCycles(34300832u);
                ctx.R0 = 35216216u;
                Cycles += JumpCycles(33710456u, thumb: true);
                // The return address is the resume point plus one, with bit 0 marking Thumb state,
                // so 34300768 becomes 34300769. TryResumeAt below uses the even value.
                ctx.R14 = 34300769;
                PushActiveCall(34300768u);
                Funcs.FUN_02026178(ctx); // 02026178
                PopActiveCall();
                // If unwinding is in progress and this resume point is not accepted, the routine
                // returns at once without running its epilogue.
                if (IsUnwinding && !TryResumeAt(34300768u)) return;

                L_020B6360:

                Cycles += (long)FetchCycles(34300768u, 4, thumb: true);
                Cycles += (long)ReadWordCycles(34300836u);
                ctx.R0 = 34741492u;
                // R0 becomes the word at offset 0x48 from the fixed address just loaded. It is the
                // only argument set for FUN_0203C118.
                ctx.R0 = Word(ctx.R0 + 0x48);
                Cycles += (long)JumpCycles(33800472u, thumb: true);
                ctx.R14 = 34300777;
                PushActiveCall(34300776u);
                Funcs.FUN_0203C118(ctx); // 0203c118
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300776u)) return;

                L_020B636C:

                Cycles += (long)FetchCycles(34300768u, 3, thumb: true);
                uint tmp_6 = 6u; ctx.N = (int)tmp_6 < 0; ctx.Z = tmp_6 == 0; ctx.R0 = tmp_6;
                Cycles += (long)JumpCycles(33924136u, thumb: true);
                ctx.R14 = 34300783;
                PushActiveCall(34300782u);
                Funcs.FUN_0205A428(ctx); // 0205a428
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300782u)) return;

                L_020B6378:

                Cycles += (long)FetchCycles(34300768u, 3, thumb: true);
                // FUN_020D09B4 receives the object from R4. Its R0 result is stored at object
                // offset 0xC in the next block.
                uint tmp_8 = ctx.R4 + 0x0u; ctx.N = (int)tmp_8 < 0; ctx.Z = tmp_8 == 0; ctx.C = tmp_8 < ctx.R4; ctx.V = (int)((ctx.R4 ^ tmp_8) & (0x0u ^ tmp_8)) < 0; ctx.R0 = tmp_8;
                Cycles += (long)JumpCycles(34408884u, thumb: true);
                ctx.R14 = 34300789;
                PushActiveCall(34300788u);
                Funcs.FUN_020D09B4(ctx); // 020d09b4
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300788u)) return;

                L_020B637C:

                Cycles += (long)FetchCycles(34300768u, 5, thumb: true);
                Write32(ctx.R4 + 0xC, ctx.R0);
                Cycles += (long)ReadWordCycles(34300840u);
                ctx.R1 = 34560996;
                uint tmp_1 = ctx.R4 + 0x0u; ctx.N = (int)tmp_1 < 0; ctx.Z = tmp_1 == 0; ctx.C = tmp_1 < ctx.R4; ctx.V = (int)((ctx.R4 ^ tmp_1) & (0x0u ^ tmp_1)) < 0; ctx.R0 = tmp_1;
                Cycles += (long)JumpCycles(34408240u, thumb: true);
                ctx.R14 = 34300799;
                PushActiveCall(34300798u);
                Funcs.FUN_020D0730(ctx); // 020d0730
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300798u)) return;

                L_020B638C:

                Cycles += (long)FetchCycles(34300768u, 1, thumb: true) + (long)FetchCycles(34300800u, 10, thumb: true);
                // These are the stack arguments for FUN_020B63AC: column count 0x20 at R13, row
                // count 0x14 at R13+4, and the nibble source at R13+8. With R0=1, R1=1, R2=0 and
                // R3=4, this rewrites 20 rows of 32 halfwords, starting at row 4, column 0, of the
                // grid returned by table entry 1 of row 1.
                ctx.R0 = 0x20u;
                Write32(ctx.R13, ctx.R0);
                ctx.R0 = 0x14u;
                Write32(ctx.R13 + 0x4, ctx.R0);
                ctx.R0 = 0x1u;
                ctx.R1 = 0x1u;
                ctx.R2 = 0x0u;
                uint tmp_4 = 0x4u; ctx.N = (int)tmp_4 < 0; ctx.Z = tmp_4 == 0; ctx.R3 = tmp_4;
                // R0 still holds 1 here, so the third stack word is 1 and every rewritten halfword
                // gets 0x1000 in bits 12-15.
                Write32(ctx.R13 + 0x8, ctx.R0);
                Cycles += (long)JumpCycles(34300844u, thumb: true);
                ctx.R14 = 34300821;
                PushActiveCall(34300820u);
                Funcs.FUN_020B63AC(ctx); // 020b63ac
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300820u)) return;

                L_020B6404:

                Cycles += (long)FetchCycles(34300800u, 4, thumb: true);
                uint tmp_5 = ctx.R4 + 0x0u; ctx.N = (int)tmp_5 < 0; ctx.Z = tmp_5 == 0; ctx.C = tmp_5 < ctx.R4; ctx.V = (int)((ctx.R4 ^ tmp_5) & (0x0u ^ tmp_5)) < 0; ctx.R0 = tmp_5;
                // The first word of the object points to a table, and the word at +0xC of that
                // table is called with the object in R0. LookupFunc resolves that address, and its
                // bit 0 selects Thumb or ARM timing.
                ctx.R1 = Word(ctx.R0);
                ctx.R1 = Word(ctx.R1 + 0xC);
                uint tmp2 = ctx.R1; ctx.R14 = 34300829; Cycles += JumpCycles(tmp2, (tmp2 & 1) != 0); LookupFunc(tmp2)(ctx);
                if (IsUnwinding && !TryResumeAt(34300828u)) return;

                L_020B640C:

                Cycles += (long)(1 + FetchCycles(34300800u, 2, thumb: true));
                // Releasing the 12-byte argument area first leaves R13 pointing at the saved R3,
                // R4 and return address for the pop.
                ctx.R13 = ctx.R13 + 12;
                uint tmp_0 = ctx.R13 + 0;
                ctx.R3 = Read32(tmp_0 + 0);
                ctx.R4 = Read32(tmp_0 + 4);
                uint tmp_tail = Read32(tmp_0 + 8); Cycles -= (long)SequentialSaving(tmp_0, 3, false);
                ctx.R13 = tmp_0 + 12;
                Cycles += (long)JumpCycles(tmp_tail, thumb: (tmp_tail & 1) != 0);

                // A popped address equal to _tail is an ordinary return. A return to this
                // routine's resume point at 34300828 goes back to the epilogue label. Any other
                // address inside the routine's range raises JumpError, and an address outside it
                // goes through IndirectJump and then TailJump.
                if ((tmp_tail & ~1u) != _tail)
                {
                    if ((tmp_tail & ~1u) == 34300828u) goto L_020B640C;

                    // The range runs from just past this routine's entry up to the entry of
                    // FUN_020B63AC.
                    bool isRecompiled = (tmp_tail & ~1u) >= 34300758u && (tmp_tail & ~1u) < 34300844u;

                    if (isRecompiled)
                        throw JumpError("FUN_020B6354", 34300830u, tmp_tail);

                    // Forcibly resolve the continuation before the tail jump overwrites LR
                    var @return = ctx.R14;

                    IndirectJump(ctx, tmp_tail);
                    TailJump(ctx, @return, _tail);
                }
                // Thumb state bit 5 is taken from bit 0 of the return address; all other CPSR bits
                // keep their value.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tmp_tail & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// R0 chooses one of two rows of a function-pointer table (zero or nonzero), and R1
            /// picks the entry within that row. The called function returns the base of a halfword
            /// grid with 64-byte rows. R2 is the start column and R3 the start row. The three stack
            /// words are the column count, the row count, and a value whose low four bits replace
            /// bits 12-15 of each halfword in the rectangle.
            /// </summary>
            public static void FUN_020B63AC(LibRecomp.RecompContext ctx)
            {
                NoteEntry(34300844u);
                uint _tail = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    if (TakePendingResume(34300870u)) goto L_020B63C0;
                    if (TakePendingResume(34300872u)) goto L_020B63C6;
                    if (TakePendingResume(34300884u)) goto L_020B63D8;
                    if (TakePendingResume(34300902u)) goto L_020B63E8;
                    if (TakePendingResume(34300906u)) goto L_020B63F4;
                    if (TakePendingResume(34300918u)) goto L_020B63F8;
                    if (TakePendingResume(34300926u)) goto L_020B6410;
                }
                Cycles += (long)FetchCycles(34300832u, 10, thumb: true) + (long)FetchCycles(34300864u, 1, thumb: true);

                NoteBlock(ctx, 34300844u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34300844u);
                uint sp = ctx.R13;
                uint addr = sp - 24;
                Write32(addr, ctx.R3);
                Write32(addr + 4, ctx.R4);
                Write32(addr + 8, ctx.R5);
                Write32(addr + 12, ctx.R6);
                Write32(addr + 16, ctx.R7);
                Write32(addr + 20, ctx.R14);
                Cycles -= (long)SequentialSaving(addr, 6, true);
                ctx.R13 = sp - 24;
                // R0 and R1 are swapped through R12. The caller's R1 becomes the table index, and
                // the caller's R0 becomes the zero/nonzero selector.
                ctx.R12 = ctx.R0;
                ctx.R0 = ctx.R1;
                ctx.R1 = ctx.R12;
                ctx.R4 = ctx.R2;
                // Slot 0 already holds R3 from the push. It serves as a local that L_020B63D8
                // reads back as the start row.
                Write32(ctx.R13, ctx.R3);
                // The caller's stack arguments sit just above the 24-byte frame: R6 gets the
                // column count, R5 the row count and R7 the nibble source.
                ctx.R6 = Word(ctx.R13 + 24);
                ctx.R5 = Word(ctx.R13 + 28);
                ctx.R7 = Word(ctx.R13 + 32);
                // A zero R1 falls through to L_020B63C0 and becomes 0, while any other value
                // becomes 1. The selector is therefore always 0 or 1 when L_020B63C6 is reached.
                uint tmp_1 = ctx.R1; ctx.Z = tmp_1 == 0; if (ctx.Z) Cycles += (long)JumpCycles(34300870u, thumb: true);
                else
                {
                    Cycles += (long)FetchCycles(34300864u, 2, thumb: true);
                    ctx.R1 = 0x1u;
                    Cycles += (long)JumpCycles(34300872u, thumb: true);
                    goto L_020B63C6;
                }

                L_020B63C0:
                Cycles += (long)FetchCycles(34300864u, 1, thumb: true);
                ctx.R1 = 0x0u;

                L_020B63C6:
                Cycles += (long)FetchCycles(34300864u, 6, thumb: true);
                // Each table row is 16 bytes, so the selector picks offset 0 or 16, and the index
                // is scaled by 4. For example, selector 1 and index 2 read the word at base+16+8.
                ctx.R2 = ctx.R1 << 4;
                Cycles += (long)ReadWordCycles(34300932u);
                ctx.R1 = 34489136u;
                ctx.R0 = ctx.R0 << 2;
                uint tmp1 = ctx.R1; uint tmp2 = ctx.R2; uint tmp3 = tmp1 + tmp2; ctx.N = (int)tmp3 < 0; ctx.Z = tmp3 == 0; ctx.C = tmp3 < tmp1; ctx.V = (int)((tmp1 ^ tmp3) & (tmp2 ^ tmp3)) < 0; ctx.R1 = tmp3;
                ctx.R0 = Word(ctx.R0 + ctx.R1);
                // The word just read is called as a function, with bit 0 choosing Thumb or ARM
                // timing. Its R0 result is the grid base used in the next block.
                uint tmp4 = ctx.R0; ctx.R14 = 34300885; Cycles += JumpCycles(tmp4, (tmp4 & 1) != 0); LookupFunc(tmp4)(ctx);
                if (IsUnwinding && !TryResumeAt(34300884u)) return;

                L_020B63D8:

                Cycles += (long)FetchCycles(34300864u, 6, thumb: true) + (long)FetchCycles(34300896u, 3, thumb: true);
                // The start address is result + column*2 + row*64. For example, column 3 and row 4
                // give result + 6 + 256.
                ctx.R1 = ctx.R4 << 0x1;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = Word(ctx.R13);
                Cycles += (long)ReadWordCycles(34300936u);
                // The mask 0xFFFF0FFF clears bits 12-15. R3 = (R7 << 28) >> 16 moves R7's low four
                // bits into bits 12-15, so R7 = 0x25 gives 0x5000.
                ctx.R2 = 0xFFFF0FFFu;
                ctx.R0 = ctx.R0 << 0x6;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R7 << 0x1C;
                ctx.R3 = ctx.R0 >> 0x10;
                Cycles += (long)JumpCycles(34300926u, thumb: true);
                // The loop is entered at its row test, so a row count of zero or below runs no
                // rows at all.
                goto L_020B6410;

                L_020B63E8:

                Cycles += (long)FetchCycles(34300896u, 2, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)34300902u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)34300902u);
                // Each row restarts the column counter at zero, because the start column is
                // already folded into R1.
                ctx.R4 = 0x0u;
                Cycles += (long)JumpCycles(34300918u, thumb: true);
                goto L_020B63F8;

                L_020B63F4:

                Cycles += (long)FetchCycles(34300896u, 6, thumb: true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)34300906u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)34300906u);
                // R0 = column*2 is the byte offset within the row. R4 is advanced before the
                // write, but the address already holds the old value.
                ctx.R0 = ctx.R4 << 0x1;
                ctx.R7 = Halfword(ctx.R1 + ctx.R0);
                ctx.R4 = ctx.R4 + 0x1;
                ctx.R7 = ctx.R7 & ctx.R2;
                ctx.R7 = ctx.R7 | ctx.R3;
                Write16(ctx.R1 + ctx.R0, (ushort)ctx.R7);

                L_020B63F8:

                Cycles += (long)FetchCycles(34300896u, 2, thumb: true);
                // This is a signed test of R4 < R6 (N differs from V). A column count of zero or
                // below skips the row body, though R1 and R5 still advance.
                uint tmp5 = ctx.R4; uint tmp6 = ctx.R6; uint tmp7 = tmp5 - tmp6; ctx.N = (int)tmp7 < 0; ctx.V = (int)((tmp5 ^ tmp6) & (tmp5 ^ tmp7)) < 0;
                if (ctx.N != ctx.V)
                {
                    Cycles += (long)JumpCycles(34300906u, thumb: true);
                    goto L_020B63F4;
                }
                Cycles += (long)FetchCycles(34300896u, 2, thumb: true);
                // Adding 0x40 bytes moves R1 to the same column of the next 32-halfword row, and
                // R5 counts the remaining rows down.
                ctx.R1 = ctx.R1 + 0x40u;
                ctx.R5 = ctx.R5 - 0x1;

                L_020B6410:
                Cycles += (long)FetchCycles(34300896u, 1, thumb: true) + (long)FetchCycles(34300928u, 1, thumb: true);
                // This is a signed greater-than test on R5: the result is not zero and N equals V.
                uint tmp8 = ctx.R5; uint tmp9 = 0u; uint tmpA = tmp8 - tmp9; ctx.N = (int)tmpA < 0; ctx.Z = tmpA == 0; ctx.C = tmp8 >= tmp9; ctx.V = (int)((tmp8 ^ tmp9) & (tmp8 ^ tmpA)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Cycles += (long)JumpCycles(34300902u, thumb: true);
                    goto L_020B63E8;
                }
                Cycles += (long)(1 + FetchCycles(34300928u, 1, thumb: true));
                // Pops R3-R7 and the return address. R0 is not reloaded, so the routine returns
                // whatever the loop last left in it.
                uint tmpB = ctx.R13; uint tmpC = tmpB; ctx.R3 = Read32(tmpC); ctx.R4 = Read32(tmpC + 4); ctx.R5 = Read32(tmpC + 8); ctx.R6 = Read32(tmpC + 12); ctx.R7 = Read32(tmpC + 16); uint tmpD = Read32(tmpC + 20);
                Cycles -= (long)SequentialSaving(tmpC, 6, false);
                ctx.R13 = tmpB + 24;
                Cycles += (long)JumpCycles(tmpD, thumb: (tmpD & 1) != 0);
                uint tmpF = tmpD & ~1u;
                if (tmpF != _tail)
                {
                    // A popped address equal to one of this routine's resume points jumps back
                    // into the body at that label.
                    switch (tmpF)
                    {
                        case 34300870: goto L_020B63C0;
                        case 34300872: goto L_020B63C6;
                        case 34300884: goto L_020B63D8;
                        case 34300902: goto L_020B63E8;
                        case 34300906: goto L_020B63F4;
                        case 34300918: goto L_020B63F8;
                        case 34300926: goto L_020B6410;
                    }
                    // Unsigned subtraction keeps only targets from 34300846 to 34300939 under 94.
                    // Addresses below the range wrap to large values and are handled as outside
                    // jumps.
                    if (tmpF - 34300846u < 94) throw JumpError("FUN_020B63AC", 34300930u, tmpD);
                    var @return = ctx.R14;
                    IndirectJump(ctx, tmpD);
                    TailJump(ctx, @return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((tmpD & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Saves R4 and LR, keeps R0 in R4 across FUN_020CF3B4, and returns that same value in
            /// R0, discarding the call's result.
            /// </summary>
            public static void FUN_020B640C(LibRecomp.RecompContext ctx)
            {
                NoteEntry(34300940u);
                uint _tail = ctx.R14 & ~1u;
                // When the pending resume at the call's return point is taken, the prologue and
                // the call are skipped together, and execution starts at the epilogue.
                if (!HasPendingResume || !TakePendingResume(34300948u))
                {
                    Cycles += (long)FetchCycles(34300928u, 4, thumb: true);

                    NoteBlock(ctx, 34300940u);
                    if (Cycles >= NextEvent) HandleEvents(ctx, 34300940u);
                    uint sp = ctx.R13;
                    uint addr = sp - 8;
                    Write32(addr, ctx.R4);
                    Write32(addr + 4, ctx.R14);
                    Cycles -= (long)SequentialSaving(addr, 2, true);
                    ctx.R13 = sp - 8;
                    uint r0 = ctx.R0, r2 = 0x0, r3 = r0 + r2;
                    ctx.N = (int)r3 < 0;
                    ctx.Z = r3 == 0;
                    ctx.C = r3 < r0;
                    ctx.V = (int)((r0 ^ r3) & (r2 ^ r3)) < 0;
                    ctx.R4 = r3;

                    Cycles += (long)JumpCycles(34403252u, thumb: true);
                    ctx.R14 = 34300949;
                    PushActiveCall(34300948u);
                    Funcs.FUN_020CF3B4(ctx); // 020cf3b4
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34300948u)) return;
                }

                Cycles += (long)(1 + FetchCycles(34300928u, 2, thumb: true));
                uint r02 = ctx.R4, r22 = 0x0, r32 = r02 + r22; ctx.N = (int)r32 < 0; ctx.Z = r32 == 0; ctx.C = r32 < r02; ctx.V = (int)((r02 ^ r32) & (r22 ^ r32)) < 0; ctx.R0 = r32;
                uint sp2 = ctx.R13, addr2 = sp2; ctx.R4 = Read32(addr2); uint ret = Read32(addr2 + 4); Cycles -= (long)SequentialSaving(addr2, 2, false);
                ctx.R13 = sp2 + 8;
                Cycles += (long)JumpCycles(ret, thumb: (ret & 1) != 0);
                uint target = ret & ~1u;
                if (target != _tail)
                {
                    // Only targets from 34300942 to 34300951 raise JumpError. Other addresses go
                    // through IndirectJump and then TailJump.
                    if (target - 34300942u < 10) throw JumpError("FUN_020B640C", 34300950u, ret);

                    // Forcibly resolve the continuation before the tail jump overwrites LR
                    var @return = ctx.R14;

                    IndirectJump(ctx, ret);
                    TailJump(ctx, @return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Works like FUN_020B640C, but after FUN_020CF3B4 it also passes the saved R0 to
            /// FUN_0205799C. The results of both calls are dropped, and the incoming R0 is
            /// returned.
            /// </summary>
            public static void FUN_020B6418(LibRecomp.RecompContext ctx)
            {
                NoteEntry(34300952u);
                uint _tail = ctx.R14 & ~1u;
                if (HasPendingResume)
                {
                    // Resuming after the first call goes to the second call's setup, and resuming
                    // after the second call goes to the epilogue.
                    if (TakePendingResume(34300960u)) goto L_020B6418_inner;
                    if (TakePendingResume(34300966u)) goto L_020B6424;
                }
                Cycles += (long)FetchCycles(34300928u, 4, thumb: true);

                NoteBlock(ctx, 34300952u);
                if (Cycles >= NextEvent) HandleEvents(ctx, 34300952u);
                uint sp = ctx.R13;
                uint addr = sp - 8;
                Write32(addr, ctx.R4);
                Write32(addr + 4, ctx.R14);
                Cycles -= (long)SequentialSaving(addr, 2, true);
                ctx.R13 = sp - 8;
                uint r0 = ctx.R0, r2 = 0x0, r3 = r0 + r2;
                ctx.N = (int)r3 < 0;
                ctx.Z = r3 == 0;
                ctx.C = r3 < r0;
                ctx.V = (int)((r0 ^ r3) & (r2 ^ r3)) < 0;
                ctx.R4 = r3;
                Cycles += (long)JumpCycles(34403252u, thumb: true);
                ctx.R14 = 34300961;
                PushActiveCall(34300960u);
                Funcs.FUN_020CF3B4(ctx); // 020cf3b4
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300960u)) return;

                L_020B6418_inner:

                Cycles += (long)FetchCycles(34300960u, 3, thumb: true);
                uint r0_1 = ctx.R4, r2_0 = 0x0, r3_0 = r0_1 + r2_0; ctx.N = (int)r3_0 < 0; ctx.Z = r3_0 == 0; ctx.C = r3_0 < r0_1; ctx.V = (int)((r0_1 ^ r3_0) & (r2_0 ^ r3_0)) < 0; ctx.R0 = r3_0;
                Cycles += (long)JumpCycles(33913244u, thumb: true);
                ctx.R14 = 34300967;
                PushActiveCall(34300966u);
                Funcs.FUN_0205799C(ctx); // 0205799c
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34300966u)) return;

                L_020B6424:

                Cycles += (long)(1 + FetchCycles(34300960u, 2, thumb: true));
                uint ea = ctx.R4, eb = 0x0, ec = ea + eb;
                ctx.N = (int)ec < 0;
                ctx.Z = ec == 0;
                ctx.C = ec < ea;
                ctx.V = (int)((ea ^ ec) & (eb ^ ec)) < 0;
                ctx.R0 = ec;

                uint sp2 = ctx.R13, addr2 = sp2; ctx.R4 = Read32(addr2); uint ret = Read32(addr2 + 4); Cycles -= (long)SequentialSaving(addr2, 2, false);
                ctx.R13 = sp2 + 8;
                Cycles += (long)JumpCycles(ret, thumb: (ret & 1) != 0);
                uint target = ret & ~1u;
                if (target != _tail)
                {
                    // Only targets from 34300954 to 34300969 raise JumpError. Other addresses go
                    // through IndirectJump and then TailJump.
                    if (target - 34300954u < 16) throw JumpError("FUN_020B6418", 34300968u, ret);

                    // Forcibly resolve the continuation before the tail jump overwrites LR
                    var @return = ctx.R14;

                    IndirectJump(ctx, ret);
                    TailJump(ctx, @return, _tail);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ret & 1u) << 5), 0xFF);
            }
        }
    }
}
