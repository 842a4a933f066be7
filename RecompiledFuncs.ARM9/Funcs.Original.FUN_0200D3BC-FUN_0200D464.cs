/*
 * Two string routines run against the emulated ARM9 registers and memory held in ctx: FUN_0200D3BC
 * copies a zero-terminated string from R1 to R0 within a size limit in R2 and returns the source
 * length, and FUN_0200D464 returns the length of the string at R0. Both handle bytes one at a time
 * until an address is word aligned, then scan 32-bit words with a bit test for a zero byte, then
 * finish byte by byte. FUN_0200D3BC calls FUN_0200D464 only when its copy was cut short, to count
 * the uncopied tail. Each block adds its cycle cost to Scheduler.Cycles and runs
 * Recomp.HandleEvents once the count reaches Scheduler.NextEvent, and each routine can re-enter at
 * a labelled block when Recomp has a resume pending. On exit the return address is compared with
 * the caller's link address; a match returns normally, and other values go to a label, an error or
 * an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.Arm;
using System.Runtime.Intrinsics.X86;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Writes at most R2 bytes to the destination, terminator included, and returns the
            /// full source length in R0, so a result of R2 or more means the copy was truncated. R4
            /// is the running index shared by every copy phase, R12 keeps the size and R6 the
            /// source base throughout. Example: size 10 with a 20-character source copies 9
            /// characters, stores a zero at index 9 and returns 9 + 11 = 20.
            /// </summary>
            public static void FUN_0200D3BC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200D3BC);
                // The entry link address with its low bit cleared; a popped return address equal
                // to it means a normal return to the caller rather than a jump into this routine.
                uint returnTag = ctx.R14 & ~1u;
                // With a resume pending, control re-enters at the block whose address matches
                // instead of running the prologue again; each TakePendingResume call tests one
                // address.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200D3DEu)) goto L_200d3de;
                    if (Recomp.TakePendingResume(0x0200D3EEu)) goto L_200d3ee;
                    if (Recomp.TakePendingResume(0x0200D3F8u)) goto L_200d3f8;
                    if (Recomp.TakePendingResume(0x0200D402u)) goto L_200d402;
                    if (Recomp.TakePendingResume(0x0200D41Au)) goto L_200d41a;
                    if (Recomp.TakePendingResume(0x0200D41Cu)) goto L_200d41c;
                    if (Recomp.TakePendingResume(0x0200D428u)) goto L_200d428;
                    if (Recomp.TakePendingResume(0x0200D43Au)) goto L_200d43a;
                    if (Recomp.TakePendingResume(0x0200D44Cu)) goto L_200d44c;
                    if (Recomp.TakePendingResume(0x0200D45Au)) goto L_200d45a;
                    if (Recomp.TakePendingResume(0x0200D45Cu)) goto L_200d45c;
                }
                // The entry block's fetch cost is charged before its work; once the count reaches
                // Scheduler.NextEvent, HandleEvents runs first, and every later labelled block
                // repeats this check.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3A0, 2, true) + CPUTiming.FetchCycles(0x0200D3C0, 9, true);
                Recomp.NoteBlock(ctx, 0x0200D3BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D3BC);
                }
                // Pushes R3 to R7 and the link register as six words below SP, lowest address
                // holding R3, matching the six-word pop at the exit; the SequentialSaving amount
                // is taken off the cycle count for the burst.
                uint origSP = ctx.R13;
                uint sp = origSP - 0x18;
                Memory.Write32(sp, ctx.R3);
                Memory.Write32(sp+4, ctx.R4);
                Memory.Write32(sp+8, ctx.R5);
                Memory.Write32(sp+12, ctx.R6);
                Memory.Write32(sp+16, ctx.R7);
                Memory.Write32(sp+20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
                ctx.R13 = origSP-0x18;
                // Sets up the shared state: R6 source base, R12 size, R2 a moving source pointer,
                // R4 the index starting at 0, and R1 the low two bits of the destination address.
                ctx.R6 = ctx.R1;
                ctx.R3 = 0x3;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 & ctx.R3;
                ctx.R12 = ctx.R2;
                ctx.R3 = ctx.R3 & ctx.R6;
                ctx.R2 = ctx.R6;
                ctx.R4 = 0x0;
                // The XOR of the two low-bit pairs is zero only when source and destination sit at
                // the same offset within a word; otherwise word copies cannot line up on both
                // sides, so control goes straight to the byte loop. Example: destination 0x1001
                // and source 0x2002 give 1 ^ 2 = 3.
                ctx.R3 = ctx.R3 ^ ctx.R1;
                ctx.Z = (ctx.R3 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D41C, true);
                    goto L_200d41c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3C0, 2, true);
                // An aligned destination (and so an aligned source) skips the head loop. Otherwise
                // R5 = size − 1 bounds that loop so the last slot stays free for the terminator,
                // and R7 = 0 is the offset used to re-read the byte just copied.
                ctx.Z = (ctx.R1 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3F8, true);
                    goto L_200d3f8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3C0, 4, true);
                ctx.R3 = ctx.R12;
                ctx.R5 = ctx.R3 - 1;
                ctx.R7 = ctx.R4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3EE, true);
                goto L_200d3ee;
            // Head loop body: copies the byte at R2 to dest + R4, then tests that same source
            // byte; a zero means the terminator has just been copied and copying stops with R2 on
            // it.
            L_200d3de:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3C0, 1, true) + CPUTiming.FetchCycles(0x0200D3E0, 5, true);
                Recomp.NoteBlock(ctx, 0x0200D3DE);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D3DE);
                }
                ctx.R3 = 0;
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R3);
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R7);
                ctx.Z = (ctx.R3 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D43A, true);
                    goto L_200d43a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3E0, 2, true);
                ctx.R2 = ctx.R2 + 1;
                ctx.R4 = ctx.R4 + 1;
            L_200d3ee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3E0, 3, true);
                // The head loop ends when index plus destination misalignment reaches 4, meaning
                // the destination is now aligned, or when the index is no longer below size − 1; N
                // != V after a subtraction is the signed less-than test. Example: destination low
                // bits 1 copies indices 0, 1, 2 and leaves with R4 = 3.
                ctx.R3 = ctx.R4 + ctx.R1;
                ctx.C = (ctx.R3 >= 0x4);
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3F8, true);
                    goto L_200d3f8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3E0, 2, true);
                _ = (uint)ctx.R4 - ctx.R5;
                ctx.N = (int)((uint)ctx.R4 - ctx.R5) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R5) & ((uint)ctx.R4 ^ (uint)ctx.R4 - ctx.R5)) & 0x80000000) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D3DE, true);
                    goto L_200d3de;
                }
            // Words are copied only while R4 < size − 4 (signed), so the highest index a word
            // writes is size − 2 and the last slot stays free; sizes below 5 give a bound the
            // index already meets and fall straight through to the byte phase.
            L_200d3f8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D3E0, 4, true);
                ctx.R1 = ctx.R12;
                ctx.R2 = ctx.R1 - 0x4;
                _ = (uint)ctx.R4 - (uint)ctx.R2;
                ctx.N = (int)((uint)ctx.R4 - (uint)ctx.R2) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ (uint)ctx.R2) & ((uint)ctx.R4 ^ (uint)ctx.R4 - (uint)ctx.R2)) & 0x80000000) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D41A, true);
                    goto L_200d41a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D400, 1, true);
                // Charges a word read for loading the 0x7F7F7F7F mask used by the zero-byte test.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200D460);
                ctx.R3 = 0x7F7F7F7F;
            L_200d402:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D400, 8, true);
                Recomp.NoteBlock(ctx, 0x0200D402);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D402);
                }
                // For the loaded word w, ~(((w & 0x7F7F7F7F) + 0x7F7F7F7F) | w | 0x7F7F7F7F) is
                // nonzero exactly when some byte of w is zero; each masked byte is at most 0x7F,
                // so the addition never carries between bytes. Example: w = 0x41004242 gives
                // 0xC07FC1C1, then 0xFF7FFFFF, result 0x00800000, so the word is left to the byte
                // loop; w = 0x41414141 ends at 0xFFFFFFFF and gives 0.
                ctx.R1 = Word(ctx.R6 + ctx.R4);
                ctx.R5 = ctx.R1;
                ctx.R5 = ctx.R5 & ctx.R3;
                ctx.R5 = ctx.R5 + ctx.R3;
                ctx.R5 = ctx.R5 | ctx.R1;
                ctx.R5 = ctx.R5 | ctx.R3;
                ctx.R5 = ~ctx.R5;
                ctx.Z = (ctx.R5 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D41A, true);
                    goto L_200d41a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D400, 4, true);
                // A word without a zero byte is stored whole and the index advances by 4. Example:
                // size 10 with aligned buffers copies words at indices 0 and 4 and leaves with R4
                // = 8.
                Memory.Write32(ctx.R0 + ctx.R4, ctx.R1);
                ctx.R4 = ctx.R4 + 4;
                _ = (uint)ctx.R4 - (uint)ctx.R2;
                ctx.N = (int)((uint)ctx.R4 - (uint)ctx.R2) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R2) & ((uint)ctx.R4 ^ (uint)ctx.R4 - (uint)ctx.R2)) & 0x80000000) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D402, true);
                    goto L_200d402;
                }
            // Rebuilds the source pointer from base and index, because the word loop indexed
            // through R6 and did not move R2.
            L_200d41a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D400, 1, true);
                ctx.R2 = ctx.R6 + ctx.R4;
            // Bytes are copied only while R4 < size − 1 (signed), keeping index size − 1 for the
            // terminator. Continuing the size-10 example from R4 = 8, one byte is copied and the
            // loop ends at R4 = 9.
            L_200d41c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D400, 2, true) + CPUTiming.FetchCycles(0x0200D420, 2, true);
                ctx.R1 = ctx.R12;
                ctx.R1 = ctx.R1 - 0x1;
                _ = (uint)ctx.R4 - (uint)ctx.R1;
                ctx.N = (int)((uint)ctx.R4 - (uint)ctx.R1) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R1) & ((uint)ctx.R4 ^ (uint)ctx.R4 - (uint)ctx.R1)) & 0x80000000) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D43A, true);
                    goto L_200d43a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D420, 2, true);
                ctx.R6 = 0x0;
                ctx.R3 = 0x0;
            // Byte loop body: the same copy-then-retest pattern as the head loop, with R6 and R3
            // both zero as offsets; on a zero byte R2 is left pointing at the source terminator.
            L_200d428:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D420, 5, true);
                Recomp.NoteBlock(ctx, 0x0200D428);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D428);
                }
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R6);
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R5);
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R3);
                ctx.Z = (ctx.R5 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D43A, true);
                    goto L_200d43a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D420, 4, true);
                ctx.R4 = ctx.R4 + 1;
                ctx.R2 = ctx.R2 + 1;
                _ = (uint)ctx.R4 - (uint)ctx.R1;
                ctx.N = (int)((uint)ctx.R4 - (uint)ctx.R1) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R1) & ((uint)ctx.R4 ^ (uint)ctx.R4 - (uint)ctx.R1)) & 0x80000000) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D428, true);
                    goto L_200d428;
                }
            // R4 below size − 1 here means a copied zero byte stopped the copy, so nothing more is
            // written. Otherwise the limit was reached and a 0 is stored at dest + R4, except when
            // the size is zero or negative as a signed value; a size of zero thus leaves the
            // destination untouched.
            L_200d43a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D420, 3, true) + CPUTiming.FetchCycles(0x0200D440, 1, true);
                ctx.R1 = ctx.R12;
                ctx.R1 = ctx.R1 - 0x1;
                _ = (uint)ctx.R4 - (uint)ctx.R1;
                ctx.N = (int)((uint)ctx.R4 - (uint)ctx.R1) < 0;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R1) & ((uint)ctx.R4 ^ (uint)ctx.R4 - (uint)ctx.R1)) & 0x80000000) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D44C, true);
                    goto L_200d44c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D440, 3, true);
                ctx.R1 = ctx.R12;
                _ = (uint)ctx.R1;
                ctx.N = (int)((uint)ctx.R1) < 0;
                ctx.Z = (ctx.R1 == 0);
                ctx.V = (int)((((uint)ctx.R1 ^ 0) & ((uint)ctx.R1 ^ (uint)ctx.R1 - 0)) & 0x80000000) < 0;
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D44C, true);
                    goto L_200d44c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D440, 2, true);
                ctx.R1 = 0x0;
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            // If R2 points at a zero byte the whole source was copied and R4 already equals its
            // length. Otherwise the copy was truncated, FUN_0200D464 measures the rest starting at
            // R2, and its result is added to R4 so R0 ends up as the full source length.
            L_200d44c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D440, 4, true);
                ctx.R0 = 0x0;
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R0);
                ctx.Z = (ctx.R0 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D45C, true);
                    goto L_200d45c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D440, 3, true);
                _ = (uint)ctx.R2 + 0;
                ctx.N = (int)((uint)ctx.R2 + 0) < 0;
                ctx.Z = (ctx.R2 + 0 == 0);
                ctx.C = ctx.R2 + 0 < ctx.R2;
                ctx.V = (int)((((uint)ctx.R2 ^ ctx.R2 + 0) & ((uint)0 ^ ctx.R2 + 0)) & 0x80000000) < 0;
                ctx.R0 = ctx.R2 + 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D464, true);
                // R14 is set to the address after the call with the low bit set, which is the
                // callee's return tag; PushActiveCall and PopActiveCall bracket the call, and an
                // unwind that cannot resume at 0x0200D45A makes this routine return at once.
                ctx.R14 = 0x0200D45B;
                Recomp.PushActiveCall(0x0200D45A);
                Funcs.FUN_0200D464(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200D45A)) {
                    return;
                }
            L_200d45a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D440, 1, true);
                ctx.R4 = ctx.R4 + ctx.R0;
            // Moves the length from R4 into R0 for the caller, setting N, Z, C and V from it.
            L_200d45c:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200D440, 2, true);
                _ = (uint)ctx.R4 + 0;
                ctx.N = (int)((uint)ctx.R4 + 0) < 0;
                ctx.Z = (ctx.R4 + 0 == 0);
                ctx.C = ctx.R4 + 0 < ctx.R4;
                ctx.V = (int)((((uint)ctx.R4 ^ ctx.R4 + 0) & ((uint)0 ^ ctx.R4 + 0)) & 0x80000000) < 0;
                ctx.R0 = ctx.R4 + 0;
                // Pops the six words pushed at entry; the sixth is the saved link register and
                // serves as the return address.
                uint popSp_25308 = ctx.R13;
                ctx.R3 = Memory.Read32(popSp_25308);
                ctx.R4 = Memory.Read32(popSp_25308 + 4);
                ctx.R5 = Memory.Read32(popSp_25308 + 8);
                ctx.R6 = Memory.Read32(popSp_25308 + 12);
                ctx.R7 = Memory.Read32(popSp_25308 + 16);
                uint popped_25308 = Memory.Read32(popSp_25308 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp_25308, 6, false);
                ctx.R13 = popSp_25308 + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_25308, (popped_25308 & 1) != 0);
                // A match with the entry link address ends the call. An address equal to one of
                // this routine's labels continues there, any other address inside the routine's
                // range raises Recomp.JumpError, and addresses outside it go through
                // Recomp.IndirectJump followed by Recomp.TailJump.
                if ((popped_25308 & ~1u) == returnTag) {
                    goto return_label;
                }
                if ((popped_25308 & ~1u) == 0x0200D3DE) goto L_200d3de;
                if ((popped_25308 & ~1u) == 0x0200D3EE) goto L_200d3ee;
                if ((popped_25308 & ~1u) == 0x0200D3F8) goto L_200d3f8;
                if ((popped_25308 & ~1u) == 0x0200D402) goto L_200d402;
                if ((popped_25308 & ~1u) == 0x0200D41A) goto L_200d41a;
                if ((popped_25308 & ~1u) == 0x0200D41C) goto L_200d41c;
                if ((popped_25308 & ~1u) == 0x0200D428) goto L_200d428;
                if ((popped_25308 & ~1u) == 0x0200D43A) goto L_200d43a;
                if ((popped_25308 & ~1u) == 0x0200D44C) goto L_200d44c;
                if ((popped_25308 & ~1u) == 0x0200D45C) goto L_200d45c;
                var bx_25308 = popped_25308 & ~1u;
                if (bx_25308 >= 0x200D3BE && bx_25308 < 0x200D464) {
                    throw Recomp.JumpError("FUN_0200D3BC", 0x200D45E, popped_25308);
                }
                uint jumpReturnTag_25308 = ctx.R14;
                Recomp.IndirectJump(ctx, popped_25308);
                Recomp.TailJump(ctx, jumpReturnTag_25308, returnTag);
                // Copies the low bit of the return address into CPSR bit 5, the Thumb state bit,
                // so the state follows the address returned to.
                return_label:
                ctx.WriteCPSR(unchecked(ctx.CPSR) & 0xFFFFFFDFu | (popped_25308 & 1u) << 5, 0xFF);
                return;
            }

            /// <summary>
            /// R1 counts bytes from the start address in R0. Leading bytes are tested one at a time
            /// until R0 + R1 is word aligned, then whole words are scanned with the same zero-byte
            /// test as FUN_0200D3BC, and the word holding the zero is finished byte by byte.
            /// Example: a 7-character string at an address with low bits 1 tests three bytes, scans
            /// words at offsets 3 and 7, and returns 7.
            /// </summary>
            public static void FUN_0200D464(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0200D464);
                // Entry link address without its low bit, used by the exits to recognise a normal
                // return.
                uint returnTag = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0200D470u)) goto L_200d470;
                    if (Recomp.TakePendingResume(0x0200D47Cu)) goto L_200d47c;
                    if (Recomp.TakePendingResume(0x0200D484u)) goto L_200d484;
                    if (Recomp.TakePendingResume(0x0200D488u)) goto L_200d488;
                    if (Recomp.TakePendingResume(0x0200D49Eu)) goto L_200d49e;
                    if (Recomp.TakePendingResume(0x0200D4A4u)) goto L_200d4a4;
                    if (Recomp.TakePendingResume(0x0200D4ACu)) goto L_200d4ac;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D460, 5, true);
                Recomp.NoteBlock(ctx, 0x0200D464);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D464);
                }
                // Only R4 and R5 are saved; the return address stays in R14, so both exits return
                // through R14 rather than a popped word.
                uint origSP = ctx.R13;
                uint sp = origSP - 0x08;
                Memory.Write32(sp, ctx.R4);
                Memory.Write32(sp+4, ctx.R5);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, true);
                ctx.R13 = origSP-0x08;
                // An already aligned start skips the head loop; R2 = 3 is the alignment mask that
                // loop tests against.
                ctx.R2 = 0x3;
                ctx.R1 = 0x0;
                ctx.Z = ((ctx.R2 & ctx.R0) == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D484, true);
                    goto L_200d484;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D460, 1, true);
                ctx.R2 = 0x3;
            L_200d470:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D460, 3, true);
                Recomp.NoteBlock(ctx, 0x0200D470);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D470);
                }
                // A zero among the head bytes returns at once with the count so far, for example 0
                // for an empty string at an unaligned address.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                ctx.Z = (ctx.R3 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D47C, true);
                    goto L_200d47c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D460, 3, true) + 1;
                _ = (uint)ctx.R1 + 0;
                ctx.N = (int)((uint)ctx.R1 + 0) < 0;
                ctx.Z = (ctx.R1 + 0 == 0);
                ctx.C = ctx.R1 + 0 < ctx.R1;
                ctx.V = (int)((((uint)ctx.R1 ^ ctx.R1 + 0) & ((uint)0 ^ ctx.R1 + 0)) & 0x80000000) < 0;
                ctx.R0 = ctx.R1 + 0;
                uint popSp_27636 = ctx.R13;
                ctx.R4 = Memory.Read32(popSp_27636);
                ctx.R5 = Memory.Read32(popSp_27636 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp_27636, 2, false);
                ctx.R13 = popSp_27636 + 0x8;
                // Restores R4 and R5 and returns through R14 with the same dispatch as the exit of
                // FUN_0200D3BC.
                uint popped_27636 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_27636, (popped_27636 & 1) != 0);
                if ((popped_27636 & ~1u) == returnTag) {
                    goto return_label;
                }
                if ((popped_27636 & ~1u) == 0x0200D470) goto L_200d470;
                if ((popped_27636 & ~1u) == 0x0200D47C) goto L_200d47c;
                if ((popped_27636 & ~1u) == 0x0200D484) goto L_200d484;
                if ((popped_27636 & ~1u) == 0x0200D488) goto L_200d488;
                if ((popped_27636 & ~1u) == 0x0200D49E) goto L_200d49e;
                if ((popped_27636 & ~1u) == 0x0200D4A4) goto L_200d4a4;
                if ((popped_27636 & ~1u) == 0x0200D4AC) goto L_200d4ac;
                var bx_27636 = popped_27636 & ~1u;
                if (bx_27636 >= 0x200D466 && bx_27636 < 0x200D4B8) {
                    throw Recomp.JumpError("FUN_0200D464", 0x200D47A, popped_27636);
                }
                uint jumpReturnTag_27636 = ctx.R14;
                Recomp.IndirectJump(ctx, popped_27636);
                Recomp.TailJump(ctx, jumpReturnTag_27636, returnTag);
                return_label:
                ctx.WriteCPSR(unchecked(ctx.CPSR) & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0xFF);
                return;
            L_200d47c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D460, 2, true) + CPUTiming.FetchCycles(0x0200D480, 2, true);
                // After each nonzero head byte the count advances; the loop repeats while R0 + R1
                // still has either low bit set.
                ctx.R1 = ctx.R1 + 0x1;
                ctx.R3 = ctx.R0 + ctx.R1;
                ctx.Z = ((ctx.R3 & ctx.R2) == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D470, true);
                    goto L_200d470;
                }
            // R2 walks the aligned address while R1 keeps the matching count, both advancing by 4;
            // the scan leaves only when a word contains a zero byte.
            L_200d484:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D480, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200D4B4);
                ctx.R3 = 0x7F7F7F7F;
                ctx.R2 = ctx.R0 + ctx.R1;
            L_200d488:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D480, 8, true);
                Recomp.NoteBlock(ctx, 0x0200D488);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D488);
                }
                ctx.R5 = Word(ctx.R2);
                ctx.R4 = ctx.R5;
                ctx.R4 = ctx.R4 & ctx.R3;
                ctx.R4 = ctx.R4 + ctx.R3;
                ctx.R4 = ctx.R4 | ctx.R5;
                ctx.R4 = ctx.R4 | ctx.R3;
                ctx.R4 = ~ctx.R4;
                ctx.Z = (ctx.R4 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D49E, true);
                    goto L_200d49e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D480, 3, true);
                ctx.R2 = ctx.R2 + 0x4;
                ctx.R1 = ctx.R1 + 0x4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D488, true);
                goto L_200d488;
            // Finds the zero inside that word: tests the byte at the current count and steps one
            // byte at a time until a zero is read, at most three steps since the word is known to
            // hold one.
            L_200d49e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D480, 1, true) + CPUTiming.FetchCycles(0x0200D4A0, 2, true);
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                ctx.Z = (ctx.R2 == 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D4AC, true);
                    goto L_200d4ac;
                }
            L_200d4a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D4A0, 4, true);
                Recomp.NoteBlock(ctx, 0x0200D4A4);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0200D4A4);
                }
                ctx.R1 = ctx.R1 + 0x1;
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                ctx.Z = (ctx.R2 == 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200D4A4, true);
                    goto L_200d4a4;
                }
            // R1 is the length; it moves into R0, R4 and R5 are restored, and R14 gives the return
            // address.
            L_200d4ac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200D4A0, 3, true) + 1;
                _ = (uint)ctx.R1 + 0;
                ctx.N = (int)((uint)ctx.R1 + 0) < 0;
                ctx.Z = (ctx.R1 + 0 == 0);
                ctx.C = ctx.R1 + 0 < ctx.R1;
                ctx.V = (int)((((uint)ctx.R1 ^ ctx.R1 + 0) & ((uint)0 ^ ctx.R1 + 0)) & 0x80000000) < 0;
                ctx.R0 = ctx.R1 + 0;
                uint popSp_30319 = ctx.R13;
                ctx.R4 = Memory.Read32(popSp_30319);
                ctx.R5 = Memory.Read32(popSp_30319 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popSp_30319, 2, false);
                ctx.R13 = popSp_30319 + 0x8;
                uint popped_30319 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(popped_30319, (popped_30319 & 1) != 0);
                if ((popped_30319 & ~1u) == returnTag) {
                    goto return_label;
                }
                if ((popped_30319 & ~1u) == 0x0200D470) goto L_200d470;
                if ((popped_30319 & ~1u) == 0x0200D47C) goto L_200d47c;
                if ((popped_30319 & ~1u) == 0x0200D484) goto L_200d484;
                if ((popped_30319 & ~1u) == 0x0200D488) goto L_200d488;
                if ((popped_30319 & ~1u) == 0x0200D49E) goto L_200d49e;
                if ((popped_30319 & ~1u) == 0x0200D4A4) goto L_200d4a4;
                if ((popped_30319 & ~1u) == 0x0200D4AC) goto L_200d4ac;
                var bx_30319 = popped_30319 & ~1u;
                if (bx_30319 >= 0x200D466 && bx_30319 < 0x200D4B8) {
                    throw Recomp.JumpError("FUN_0200D464", 0x200D4B0, popped_30319);
                }
                uint jumpReturnTag_30319 = ctx.R14;
                Recomp.IndirectJump(ctx, popped_30319);
                Recomp.TailJump(ctx, jumpReturnTag_30319, returnTag);
                // After an indirect tail jump control still reaches return_label, so the CPSR
                // state bit is updated from R14 on this path as well.
                goto return_label;
            }
        }
    }
}
