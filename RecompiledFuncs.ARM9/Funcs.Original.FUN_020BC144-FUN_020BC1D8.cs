/*
 * Both routines keep a flag record laid out as a 32-bit word at R0, followed by bytes at R0+4 and
 * R0+5, on the emulated ARM9 CPU. FUN_020BC144 reads a flag byte at R1, sets one word bit for each
 * set low bit of that byte, always sets bit 2 (value 4), and copies the two bytes after the flag
 * byte into R0+4 and R0+5. FUN_020BC1D8 rewrites the word to a fixed pattern in its low seven bits
 * and zeroes both bytes. Each block adds its cost to Scheduler.Cycles, and both routines return
 * through the link register R14.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
#pragma warning disable CS0164 // Label..
#pragma warning disable CS0219 // Variable assigned but never used

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Merges the flag byte at R1 into the record at R0, only ever setting word bits and
            /// never clearing them. Example: flag byte 0x15 and word 0x00 give 0x01, then 0x09,
            /// then 0x29, and finally 0x2D once bit 2 is forced. Afterwards R2 holds the byte from
            /// R1+1, R1 holds the byte from R1+2, and R3 holds the final word.
            /// </summary>
            public static void FUN_020BC144(RecompContext ctx)
            {
                NoteEntry(0x020BC144);
                // Holds the entry return address with the Thumb bit masked off, so the exit can
                // tell a plain return from an R14 that was changed along the way.
                uint tailJumpBase = ctx.R14 & ~1u;
                // When a resume is pending, each in-body label is tried in order and the first one
                // TakePendingResume accepts is jumped to, which skips the entry cycle charge and
                // the event check below.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x020BC14E)) goto L_020BC14E;
                    if (TakePendingResume(0x020BC15E)) goto L_020BC15E;
                    if (TakePendingResume(0x020BC16A)) goto L_020BC16A;
                    if (TakePendingResume(0x020BC16C)) goto L_020BC16C;
                    if (TakePendingResume(0x020BC178)) goto L_020BC178;
                    if (TakePendingResume(0x020BC184)) goto L_020BC184;
                    if (TakePendingResume(0x020BC186)) goto L_020BC186;
                    if (TakePendingResume(0x020BC192)) goto L_020BC192;
                    if (TakePendingResume(0x020BC19E)) goto L_020BC19E;
                    if (TakePendingResume(0x020BC1A0)) goto L_020BC1A0;
                    if (TakePendingResume(0x020BC1AC)) goto L_020BC1AC;
                    if (TakePendingResume(0x020BC1B8)) goto L_020BC1B8;
                    if (TakePendingResume(0x020BC1BA)) goto L_020BC1BA;
                    if (TakePendingResume(0x020BC1C6)) goto L_020BC1C6;
                }
                Scheduler.Cycles += FetchCycles(0x020BC140, 4, true);
                NoteBlock(ctx, 0x020BC144);
                // Once the accumulated cycles reach the next scheduled event, events are serviced
                // before any guest memory is touched.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC144);
                L_020BC144:
                ctx.R2 = Read8(ctx.R1);
                ctx.R3 = 1u;
                uint i0 = (uint)(ctx.R2 & ctx.R3);
                ctx.Z = i0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC14E, true);
                    goto L_020BC14E;
                }
                Scheduler.Cycles += FetchCycles(0x020BC140, 1, true);
                ctx.R3 = 0u;
                L_020BC14E:
                Scheduler.Cycles += FetchCycles(0x020BC140, 2, true);
                uint i1 = ctx.R3;
                ctx.Z = i1 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC15E, true);
                    goto L_020BC15E;
                }
                Scheduler.Cycles += FetchCycles(0x020BC140, 6, true);
                // Clearing bit 0 and then ORing 1 back in simply sets bit 0; when the flag bit is
                // clear, the word is not written at all, so an existing bit 0 survives.
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 1u;
                ctx.R3 = (uint)(ctx.R3 & ~ctx.R2);
                ctx.R2 = 1u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                Write32(ctx.R0, ctx.R2);
                L_020BC15E:
                Scheduler.Cycles += FetchCycles(0x020BC140, 1, true) + FetchCycles(0x020BC160, 3, true);
                // The flag byte is read again from memory for every bit. Each test yields R2 as 1
                // or 0 through the two short paths that follow, and that value is tested
                // afterwards.
                ctx.R3 = Read8(ctx.R1);
                ctx.R2 = 2u;
                uint i2 = (uint)(ctx.R2 & ctx.R3);
                ctx.Z = i2 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC16A, true);
                    goto L_020BC16A;
                }
                Scheduler.Cycles += FetchCycles(0x020BC160, 2, true);
                ctx.R2 = 1u;
                Scheduler.Cycles += JumpCycles(0x020BC16C, true);
                goto L_020BC16C;
                L_020BC16A:
                Scheduler.Cycles += FetchCycles(0x020BC160, 1, true);
                ctx.R2 = 0u;
                L_020BC16C:
                Scheduler.Cycles += FetchCycles(0x020BC160, 2, true);
                uint i3 = ctx.R2;
                ctx.Z = i3 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC178, true);
                    goto L_020BC178;
                }
                Scheduler.Cycles += FetchCycles(0x020BC160, 4, true);
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 2u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                Write32(ctx.R0, ctx.R2);
                L_020BC178:
                Scheduler.Cycles += FetchCycles(0x020BC160, 4, true);
                // Flag bits above bit 1 are moved up one place: flag 4 sets word bit 8 here, flag
                // 8 sets 16, and flag 16 sets 32. Word bit 4 is never set from the flag byte.
                ctx.R3 = Read8(ctx.R1);
                ctx.R2 = 4u;
                uint i4 = (uint)(ctx.R2 & ctx.R3);
                ctx.Z = i4 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC184, true);
                    goto L_020BC184;
                }
                Scheduler.Cycles += FetchCycles(0x020BC180, 2, true);
                ctx.R2 = 1u;
                Scheduler.Cycles += JumpCycles(0x020BC186, true);
                goto L_020BC186;
                L_020BC184:
                Scheduler.Cycles += FetchCycles(0x020BC180, 1, true);
                ctx.R2 = 0u;
                L_020BC186:
                Scheduler.Cycles += FetchCycles(0x020BC180, 2, true);
                uint i5 = ctx.R2;
                ctx.Z = i5 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC192, true);
                    goto L_020BC192;
                }
                Scheduler.Cycles += FetchCycles(0x020BC180, 4, true);
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 8u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                Write32(ctx.R0, ctx.R2);
                L_020BC192:
                Scheduler.Cycles += FetchCycles(0x020BC180, 4, true);
                ctx.R3 = Read8(ctx.R1);
                ctx.R2 = 8u;
                uint i6 = (uint)(ctx.R2 & ctx.R3);
                ctx.Z = i6 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC19E, true);
                    goto L_020BC19E;
                }
                Scheduler.Cycles += FetchCycles(0x020BC180, 2, true);
                ctx.R2 = 1u;
                Scheduler.Cycles += JumpCycles(0x020BC1A0, true);
                goto L_020BC1A0;
                L_020BC19E:
                Scheduler.Cycles += FetchCycles(0x020BC180, 1, true);
                ctx.R2 = 0u;
                L_020BC1A0:
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 2, true);
                uint i7 = ctx.R2;
                ctx.Z = i7 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC1AC, true);
                    goto L_020BC1AC;
                }
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 4, true);
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 16u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                Write32(ctx.R0, ctx.R2);
                L_020BC1AC:
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 4, true);
                ctx.R3 = Read8(ctx.R1);
                ctx.R2 = 16u;
                uint i8 = (uint)(ctx.R2 & ctx.R3);
                ctx.Z = i8 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC1B8, true);
                    goto L_020BC1B8;
                }
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 2, true);
                ctx.R2 = 1u;
                Scheduler.Cycles += JumpCycles(0x020BC1BA, true);
                goto L_020BC1BA;
                L_020BC1B8:
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 1, true);
                ctx.R2 = 0u;
                L_020BC1BA:
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 2, true);
                uint i9 = ctx.R2;
                // This is a full compare with zero rather than a bit test, so C and V are also
                // written. C ends up true, because any unsigned value is at least zero, and V ends
                // up false.
                uint tmp0 = 0u;
                uint bc0 = (uint)(i9) - tmp0;
                ctx.Z = bc0 == 0;
                ctx.C = i9 >= tmp0;
                ctx.V = (((i9 ^ tmp0) & (i9 ^ bc0)) >> 31) != 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020BC1C6, true);
                    goto L_020BC1C6;
                }
                Scheduler.Cycles += FetchCycles(0x020BC1A0, 1, true) + FetchCycles(0x020BC1C0, 3, true);
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 32u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R3);
                Write32(ctx.R0, ctx.R2);
                L_020BC1C6:
                Scheduler.Cycles += FetchCycles(0x020BC1C0, 9, true);
                // Bit 2 is set whatever the flag byte holds. Because the result is nonzero, Z ends
                // up false, and N mirrors bit 31 of the word already stored.
                ctx.R3 = Word(ctx.R0);
                ctx.R2 = 4u;
                uint i10 = (uint)(ctx.R2 | ctx.R3);
                ctx.N = ((i10 >> 31) & 1) != 0;
                ctx.Z = i10 == 0;
                ctx.R2 = i10;
                Write32(ctx.R0, ctx.R2);
                // The second and third bytes of the source are copied unchanged into the record's
                // two trailing bytes; R1 is overwritten last, so the source pointer is gone after
                // this.
                ctx.R2 = Read8(ctx.R1 + 1u);
                Write8(ctx.R0 + 4u, (byte)ctx.R2);
                ctx.R1 = Read8(ctx.R1 + 2u);
                Write8(ctx.R0 + 5u, (byte)ctx.R1);
                // Returning uses the current R14. If it still matches the entry base, control goes
                // straight to the final Thumb-state update and returns.
                uint tmpSavedLR_0 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tmpSavedLR_0, (tmpSavedLR_0 & 1) != 0);
                if ((tmpSavedLR_0 & ~1u) == tailJumpBase) goto L_020BC176;
                // An R14 that points at one of this routine's own labels resumes execution at that
                // label instead of leaving.
                switch (tmpSavedLR_0 & ~1u)
                {
                    case 0x020BC14E: goto L_020BC14E;
                    case 0x020BC15E: goto L_020BC15E;
                    case 0x020BC16A: goto L_020BC16A;
                    case 0x020BC16C: goto L_020BC16C;
                    case 0x020BC178: goto L_020BC178;
                    case 0x020BC184: goto L_020BC184;
                    case 0x020BC186: goto L_020BC186;
                    case 0x020BC192: goto L_020BC192;
                    case 0x020BC19E: goto L_020BC19E;
                    case 0x020BC1A0: goto L_020BC1A0;
                    case 0x020BC1AC: goto L_020BC1AC;
                    case 0x020BC1B8: goto L_020BC1B8;
                    case 0x020BC1BA: goto L_020BC1BA;
                    case 0x020BC1C6: goto L_020BC1C6;
                }
                // Any other address inside this routine's range that is not a known label cannot
                // be jumped to and raises JumpError.
                if ((tmpSavedLR_0 & ~1u) >= 0x020BC146u && (tmpSavedLR_0 & ~1u) <= 0x020BC1D7u) throw JumpError("FUN_020BC144", 0x020BC1D6, tmpSavedLR_0);
                uint tmpTailSavedLR_0 = ctx.R14;
                // An address outside the routine is passed to IndirectJump, and TailJump then gets
                // the R14 read after that call together with the entry base.
                IndirectJump(ctx, tmpSavedLR_0);
                TailJump(ctx, tmpTailSavedLR_0, tailJumpBase);
                L_020BC176:
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }

            /// <summary>
            /// Resets the record at R0: in the word, bits 0, 3, 4, 5 and 6 are cleared and bits 1
            /// and 2 are set; bits 7 and up are kept. Both trailing bytes become zero. There is no
            /// resume dispatch here, because the routine is a single block.
            /// </summary>
            public static void FUN_020BC1D8(RecompContext ctx)
            {
                NoteEntry(0x020BC1D8);
                uint tailJumpBase = ctx.R14 & ~1u;
                Scheduler.Cycles += FetchCycles(0x020BC1C0, 4, true) + FetchCycles(0x020BC1E0, 16, true);
                NoteBlock(ctx, 0x020BC1D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020BC1D8);
                L_020BC1D8:
                ctx.R2 = Word(ctx.R0);
                ctx.R1 = 1u;
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                ctx.R1 = 2u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R1);
                ctx.R1 = 4u;
                ctx.R2 = (uint)(ctx.R2 | ctx.R1);
                ctx.R1 = 8u;
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                ctx.R1 = 16u;
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                ctx.R1 = 32u;
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                ctx.R1 = 64u;
                ctx.R2 = (uint)(ctx.R2 & ~ctx.R1);
                // The flags come from zero, so N is false and Z is true, and R1 also becomes zero;
                // that zero is what gets written into both trailing bytes.
                uint t145555 = 0u;
                ctx.N = ((t145555 >> 31) & 1) != 0;
                ctx.Z = t145555 == 0;
                ctx.R1 = t145555;
                // The word is stored before the two byte writes, and R2 keeps the new word value
                // after the routine returns.
                Write32(ctx.R0, ctx.R2);
                Write8(ctx.R0 + 4u, (byte)ctx.R1);
                Write8(ctx.R0 + 5u, (byte)ctx.R1);
                uint tmpSavedLR_1 = ctx.R14;
                Scheduler.Cycles += JumpCycles(tmpSavedLR_1, (tmpSavedLR_1 & 1) != 0);
                // Only an R14 changed since entry needs the range check and the IndirectJump and
                // TailJump path; an unchanged one falls straight through to the return.
                if ((tmpSavedLR_1 & ~1u) != tailJumpBase)
                {
                    // A target inside this routine's own range has no label to resume at here, so
                    // it raises JumpError.
                    if ((tmpSavedLR_1 & ~1u) >= 0x020BC1DAu && (tmpSavedLR_1 & ~1u) <= 0x020BC1FFu) throw JumpError("FUN_020BC1D8", 0x020BC1FE, tmpSavedLR_1);
                    uint tmpTailSavedLR_1 = ctx.R14;
                    IndirectJump(ctx, tmpSavedLR_1);
                    TailJump(ctx, tmpTailSavedLR_1, tailJumpBase);
                }
                // As in FUN_020BC144, CPSR bit 5 is taken from bit 0 of R14 before returning.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
