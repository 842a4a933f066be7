/*
 * Runs the ARM9 Thumb routine at 0x0202B670 against the RecompContext registers and emulated
 * memory. It builds a byte sequence in a 32-byte stack buffer at sp+0x34 from a signed value (R1),
 * a mode (R2) and a width (R3, or -1 to derive one), then hands the buffer, its length, the R0
 * pointer and a stacked argument to FUN_0202B838. It first derives the decimal length of the
 * magnitude and the matching power of ten. Prefix and padding bytes follow, chosen by the mode and
 * by two halfword fields of the R0 object, then one byte per position from FUN_020185E8 results. A
 * negative input adds a 0x0A byte, and modes 3 to 5 append suffix bytes. Each block adds its cost
 * to Scheduler.Cycles, and the labelled addresses let execution re-enter mid-routine after an
 * unwind or a computed return.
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
        /// Takes its inputs from ctx: R0 is an object pointer read at +0x98 and +0x9A and passed
        /// on, R1 the signed value, R2 the mode and R3 the width. A fifth argument is taken from
        /// the caller's stack. R4 to R7 and SP are restored before returning.
        /// </summary>
        public static void FUN_0202B670(RecompContext ctx)
        {
            // originalLr keeps the caller's return address with the Thumb bit cleared. The
            // epilogue compares the popped address against it to tell an ordinary return from a
            // redirected one.
            Recomp.NoteEntry(0x0202B670u);
            uint savedR14 = ctx.R14, originalLr = savedR14 & ~1u;
            // When a resume is pending, control jumps straight to the matching label instead of
            // running the prologue. That label is either a loop head or the point just after a
            // call. Each TakePendingResume tests one address, so a label missing from this chain
            // cannot be re-entered.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202B684u)) goto L_0202B684;
                if (Recomp.TakePendingResume(0x0202B686u)) goto L_0202B686;
                if (Recomp.TakePendingResume(0x0202B692u)) goto L_0202B692;
                if (Recomp.TakePendingResume(0x0202B6A2u)) goto L_0202B6A2;
                if (Recomp.TakePendingResume(0x0202B6A6u)) goto L_0202B6A6;
                if (Recomp.TakePendingResume(0x0202B6ACu)) goto L_0202B6AC;
                if (Recomp.TakePendingResume(0x0202B6BAu)) goto L_0202B6BA;
                if (Recomp.TakePendingResume(0x0202B6BEu)) goto L_0202B6BE;
                if (Recomp.TakePendingResume(0x0202B6C4u)) goto L_0202B6C4;
                if (Recomp.TakePendingResume(0x0202B6C6u)) goto L_0202B6C6;
                if (Recomp.TakePendingResume(0x0202B6D6u)) goto L_0202B6D6;
                if (Recomp.TakePendingResume(0x0202B6DEu)) goto L_0202B6DE;
                if (Recomp.TakePendingResume(0x0202B6E2u)) goto L_0202B6E2;
                if (Recomp.TakePendingResume(0x0202B6F8u)) goto L_0202B6F8;
                if (Recomp.TakePendingResume(0x0202B6FEu)) goto L_0202B6FE;
                if (Recomp.TakePendingResume(0x0202B702u)) goto L_0202B702;
                if (Recomp.TakePendingResume(0x0202B710u)) goto L_0202B710;
                if (Recomp.TakePendingResume(0x0202B726u)) goto L_0202B726;
                if (Recomp.TakePendingResume(0x0202B72Cu)) goto L_0202B72C;
                if (Recomp.TakePendingResume(0x0202B730u)) goto L_0202B730;
                if (Recomp.TakePendingResume(0x0202B738u)) goto L_0202B738;
                if (Recomp.TakePendingResume(0x0202B748u)) goto L_0202B748;
                if (Recomp.TakePendingResume(0x0202B74Cu)) goto L_0202B74C;
                if (Recomp.TakePendingResume(0x0202B758u)) goto L_0202B758;
                if (Recomp.TakePendingResume(0x0202B760u)) goto L_0202B760;
                if (Recomp.TakePendingResume(0x0202B768u)) goto L_0202B768;
                if (Recomp.TakePendingResume(0x0202B76Eu)) goto L_0202B76E;
                if (Recomp.TakePendingResume(0x0202B778u)) goto L_0202B778;
                if (Recomp.TakePendingResume(0x0202B78Au)) goto L_0202B78A;
                if (Recomp.TakePendingResume(0x0202B7A2u)) goto L_0202B7A2;
                if (Recomp.TakePendingResume(0x0202B7A6u)) goto L_0202B7A6;
                if (Recomp.TakePendingResume(0x0202B7AAu)) goto L_0202B7AA;
                if (Recomp.TakePendingResume(0x0202B7B8u)) goto L_0202B7B8;
                if (Recomp.TakePendingResume(0x0202B7C6u)) goto L_0202B7C6;
                if (Recomp.TakePendingResume(0x0202B7C8u)) goto L_0202B7C8;
                if (Recomp.TakePendingResume(0x0202B7CCu)) goto L_0202B7CC;
                if (Recomp.TakePendingResume(0x0202B7DCu)) goto L_0202B7DC;
                if (Recomp.TakePendingResume(0x0202B7F8u)) goto L_0202B7F8;
                if (Recomp.TakePendingResume(0x0202B804u)) goto L_0202B804;
                if (Recomp.TakePendingResume(0x0202B808u)) goto L_0202B808;
                if (Recomp.TakePendingResume(0x0202B80Au)) goto L_0202B80A;
                if (Recomp.TakePendingResume(0x0202B816u)) goto L_0202B816;
                if (Recomp.TakePendingResume(0x0202B828u)) goto L_0202B828;
                if (Recomp.TakePendingResume(0x0202B834u)) goto L_0202B834;
            }
            // Fetch costs are keyed by the 0x20-aligned address of the code being run, with the
            // instruction count as the second argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B660u, 8, true);
            Recomp.NoteBlock(ctx, 0x0202B670u);
            // This event check, and the same check at each loop head, lets scheduled events fire
            // during long loops rather than only at entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B670u);
            // Each flag below is computed only where the branch that follows reads it, so the
            // context flags are not a full record of the last operation.
            uint _t0, _t1, _t2;  // Scratch temporaries
            // Pushes R4, R5, R6, R7 and the return address as five words, the lowest address
            // holding R4. The epilogue reads them back in the same layout.
            _t0 = ctx.R13 - 0x14u;
            Memory.Write32(_t0, ctx.R4);
            
            Memory.Write32(_t0 + 4, ctx.R5);
            
            Memory.Write32(_t0 + 8, ctx.R6);
            
            Memory.Write32(_t0 + 12, ctx.R7);
            
            Memory.Write32(_t0 + 16, ctx.R14);
            // The five-word transfer is charged as a sequential burst, so the saving is taken off
            // the cycle count after the writes.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t0, 5, true);
            ctx.R13 = ctx.R13 - 0x14u;
            // Local frame of 0x54 bytes. [sp] holds the R0 pointer and [sp+4] the value, later its
            // magnitude. [sp+8] holds the current position byte, [sp+12] the negative flag and
            // [sp+16] the started flag. sp+0x14 to sp+0x33 is a 32-byte scratch area, and sp+0x34
            // to sp+0x53 is the 32-byte output buffer.
            ctx.R13 = ctx.R13 - 0x54u;
            
            Memory.Write32(ctx.R13, ctx.R0);
            
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            // R6 keeps the mode and R5 the width for the rest of the routine.
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R3;
            _t0 = ctx.R1;
            // Only the sign of R1 decides the branch: R0 becomes 1 for a negative value and 0
            // otherwise, and is saved as the negative flag.
            ctx.N = (int)_t0 < 0;
            ctx.R0 = _t0;
            if (!ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B684u, true);
                goto L_0202B684;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 2, true);
            ctx.R0 = 0x00000001;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B686u, true);
            goto L_0202B686;
        L_0202B684:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 1, true);
            ctx.R0 = 0x00000000;
        L_0202B686:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 4, true);
            
            Memory.Write32(ctx.R13 + 12, ctx.R0);

            // Replaces the stored value with its magnitude. For example, -42 becomes 42. Negating
            // 0x80000000 wraps back to 0x80000000, so that value stays negative.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            _t0 = ctx.R0;
            _t1 = (uint)(0);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            // V is the signed-overflow bit of the subtraction, so N == V means the value is signed
            // greater than or equal to zero.
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B692u, true);
                goto L_0202B692;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 2, true);
            ctx.R0 = 0 - ctx.R0;
            
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L_0202B692:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 4, true);
            // R0 becomes 0xFFFFFFFF, so the test asks whether the width is -1. Any other width is
            // used as given and skips the digit count.
            ctx.R0 = 0x00000000;
            ctx.R0 = ~ctx.R0;
            _t0 = (uint)(ctx.R5 - ctx.R0);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6ACu, true);
                goto L_0202B6AC;
            }
            // For width -1, R5 counts positions and R2 holds the next power of ten to compare
            // against, starting at 10 with a count of 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B680u, 3, true) + CPUTiming.FetchCycles(0x0202B6A0u, 1, true);
            ctx.R2 = 0x0000000A;
            ctx.R5 = 0x00000001;
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6A6u, true);
            goto L_0202B6A6;
        L_0202B6A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202B6A2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B6A2u);
            ctx.R5 += 0x00000001;
            // R1 stays 10, so each pass multiplies R2 by ten.
            _t0 = (uint)(ctx.R1 * ctx.R2);
            ctx.R2 = _t0;
        L_0202B6A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            _t0 = ctx.R0;
            _t1 = (uint)(ctx.R2);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // This is a signed compare of the magnitude with R2. For 100: 100 >= 10 gives R5=2 and
            // R2=100, then 100 >= 100 gives R5=3 and R2=1000, then the loop stops with R5=3.
            // Magnitudes 0 to 9 leave R5 at 1.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6A2u, true);
                goto L_0202B6A2;
            }
        L_0202B6AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 2, true);
            _t0 = ctx.R5;
            _t1 = (uint)(0x1u);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // A width of 1 or less (signed) gives R7 = 1. Otherwise R7 is built as ten to the
            // power R5-1.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6C4u, true);
                goto L_0202B6C4;
            }
            // R1 = R5-2 counts the extra multiplications. For R5=3, R7 starts at 10, one pass
            // makes it 100, and R1 reaches 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 5, true);
            ctx.R0 = ctx.R5 - 0x00000001;
            ctx.R7 = 0x0000000A;
            ctx.R1 = ctx.R0 - 0x00000001;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6BEu, true);
            goto L_0202B6BE;
        L_0202B6BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202B6BAu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B6BAu);
            _t0 = (uint)(ctx.R0 * ctx.R7);
            ctx.R7 = _t0;
            ctx.R1 = ctx.R1 - 0x00000001;
        L_0202B6BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6A0u, 1, true) + CPUTiming.FetchCycles(0x0202B6C0u, 1, true);
            _t0 = ctx.R1;
            _t1 = (uint)(0);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // Repeats while R1 is signed greater than zero, multiplying R7 by the constant 10 held
            // in R0.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6BAu, true);
                goto L_0202B6BA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6C6u, true);
            goto L_0202B6C6;
        L_0202B6C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 1, true);
            ctx.R7 = 0x00000001;
        L_0202B6C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 5, true);
            // R4 is the write index into the buffer at sp+0x34. The started flag at [sp+16] is
            // cleared before any position byte is written.
            ctx.R0 = 0x00000000;
            ctx.R4 = 0x00000000;
            
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            // Modes 1 and 2 put one prefix byte at buffer index 0: 0x0B for mode 1 and 0x0C for
            // mode 2. R4 then starts at 1. Other modes write no prefix.
            _t0 = (uint)(ctx.R6 - 0x00000001);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6D6u, true);
                goto L_0202B6D6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 3, true);
            ctx.R4 = ctx.R4 + 0x00000001;
            ctx.R1 = 0x0000000B;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6DEu, true);
            goto L_0202B6DE;
        L_0202B6D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 2, true);
            _t0 = (uint)(ctx.R6 - 0x00000002);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6E2u, true);
                goto L_0202B6E2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 2, true);
            ctx.R4 = ctx.R4 + 0x00000001;
            ctx.R1 = 0x0000000C;
        L_0202B6DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6C0u, 1, true) + CPUTiming.FetchCycles(0x0202B6E0u, 1, true);
            ctx.R0 = ctx.R13 + 0x34;
            
            Memory.Write8(ctx.R0, (byte)ctx.R1);
        L_0202B6E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6E0u, 5, true);
            // Reads the halfword at offset 0x98 of the R0 object. When it is nonzero, the position
            // bytes from the value are never written; only padding and the 0x12, 0x13 pair are.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 0x00000098;
            ctx.R0 = Loads.Halfword(ctx.R0);
            _t0 = ctx.R0;
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B710u, true);
                goto L_0202B710;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6E0u, 3, true);
            ctx.R2 = ctx.R13 + 0x34;
            _t0 = ctx.R5;
            _t1 = (uint)(0x2u);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // For a width of 2 or less, no 0xFF padding is written before the pair.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B702u, true);
                goto L_0202B702;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6E0u, 3, true);
            // Writes R5-2 bytes of 0xFF. For example, width 4 with no prefix gives FF FF 12 13 and
            // R4=4.
            ctx.R5 = ctx.R5 - 0x00000002;
            ctx.R0 = 0x000000FF;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6FEu, true);
            goto L_0202B6FE;
        L_0202B6F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6E0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202B6F8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B6F8u);
            
            Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R0);
            ctx.R4 = ctx.R4 + 0x00000001;
            ctx.R5 = ctx.R5 - 0x00000001;
        L_0202B6FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B6E0u, 1, true) + CPUTiming.FetchCycles(0x0202B700u, 1, true);
            _t0 = ctx.R5;
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B6F8u, true);
                goto L_0202B6F8;
            }
        L_0202B702:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B700u, 7, true);
            // The two bytes go at R4 and R4+1, and R4 advances by 2 before jumping to the negative
            // handling.
            ctx.R0 = 0x00000012;
            
            Memory.Write8(ctx.R2 + ctx.R4, (byte)ctx.R0);
            ctx.R1 = ctx.R4 + 0x00000001;
            ctx.R0 = 0x00000013;
            ctx.R4 = ctx.R4 + 0x00000002;
            
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7AAu, true);
            goto L_0202B7AA;
        L_0202B710:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B700u, 5, true);
            // Checked only when the 0x98 halfword is zero. A zero here leads into the per-position
            // loop, and a nonzero value leads to padding plus a single 0x0A byte.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R0 = ctx.R0 + 0x0000009A;
            ctx.R0 = Loads.Halfword(ctx.R0);
            _t0 = ctx.R0;
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7A6u, true);
                goto L_0202B7A6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B700u, 3, true);
            ctx.R1 = ctx.R13 + 0x34;
            _t0 = ctx.R5;
            _t1 = (uint)(0x1u);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // For a width of 1 or less, no padding is written.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B730u, true);
                goto L_0202B730;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 3, true);
            // Writes R5-1 bytes of 0xFF. For example, width 3 gives FF FF 0A and adds 3 to R4.
            ctx.R5 = ctx.R5 - 0x00000001;
            ctx.R0 = 0x000000FF;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B72Cu, true);
            goto L_0202B72C;
        L_0202B726:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202B726u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B726u);
            
            Memory.Write8(ctx.R1 + ctx.R4, (byte)ctx.R0);
            ctx.R4 = ctx.R4 + 0x00000001;
            ctx.R5 = ctx.R5 - 0x00000001;
        L_0202B72C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 2, true);
            _t0 = ctx.R5;
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B726u, true);
                goto L_0202B726;
            }
        L_0202B730:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 4, true);
            ctx.R0 = 0x0000000A;
            
            Memory.Write8(ctx.R1 + ctx.R4, (byte)ctx.R0);
            ctx.R4 = ctx.R4 + 0x00000001;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7AAu, true);
            goto L_0202B7AA;
        L_0202B738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 2, true);
            Recomp.NoteBlock(ctx, 0x0202B738u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B738u);
            // The started flag is set when R7 is 1, which is the last position, or when R7 is 100
            // in mode 3 or 5. From then on, results of zero or less are written as they are
            // instead of as 0xFF.
            _t0 = (uint)(ctx.R7 - 0x00000001);
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B748u, true);
                goto L_0202B748;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B720u, 2, true);
            _t0 = (uint)(ctx.R7 - 0x00000064);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B74Cu, true);
                goto L_0202B74C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            _t0 = (uint)(ctx.R6 - 0x00000003);
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B748u, true);
                goto L_0202B748;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            _t0 = (uint)(ctx.R6 - 0x00000005);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B74Cu, true);
                goto L_0202B74C;
            }
        L_0202B748:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            ctx.R0 = 0x00000001;
            
            Memory.Write32(ctx.R13 + 16, ctx.R0);
        L_0202B74C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            // In modes 3 and 5, a 0x0D byte is written just before the position where R7 is 10.
            _t0 = (uint)(ctx.R7 - 0x0000000A);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B760u, true);
                goto L_0202B760;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            _t0 = (uint)(ctx.R6 - 0x00000003);
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B758u, true);
                goto L_0202B758;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 2, true);
            _t0 = (uint)(ctx.R6 - 0x00000005);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B760u, true);
                goto L_0202B760;
            }
        L_0202B758:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B740u, 4, true);
            ctx.R1 = 0x0000000D;
            ctx.R0 = ctx.R13 + 0x34;
            
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            ctx.R4 = ctx.R4 + 0x00000001;
        L_0202B760:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B760u, 4, true);
            // First call, with R0 = magnitude and R1 = R7. Only its R0 result is used, as the R0
            // input to the next call.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            _t0 = ctx.R7;
            _t1 = (uint)(0x0u);
            _t2 = (uint)(_t0 + _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R1 = _t2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            // R14 gets the resume address plus 1, marking a Thumb return. PushActiveCall and
            // PopActiveCall bracket the call. If the callee is unwinding and this address cannot
            // take the resume, the routine returns at once.
            ctx.R14 = 0x0202B769u;
            Recomp.PushActiveCall(0x0202B768u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B768u))
                return;
        L_0202B768:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B760u, 3, true);
            // Second call, with R1 = 10 and R0 left by the first call. Its R1 result is saved at
            // [sp+8] as this position's byte.
            _t0 = 0x0000000A;
            ctx.N = (int)_t0 < 0;
            ctx.Z = _t0 == 0;
            ctx.R1 = _t0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0202B76Fu;
            Recomp.PushActiveCall(0x0202B76Eu);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B76Eu))
                return;
        L_0202B76E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B760u, 5, true);
            
            Memory.Write32(ctx.R13 + 8, ctx.R1);
            // Third call, with R0 = R7 and R1 = 10. Its R0 result becomes the R7 used for the next
            // position.
            _t0 = ctx.R7;
            _t1 = (uint)(0x0u);
            _t2 = (uint)(_t0 + _t1);
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R0 = _t2;
            _t0 = 0x0000000A;
            ctx.N = (int)_t0 < 0;
            ctx.Z = _t0 == 0;
            ctx.R1 = _t0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8u, false);
            ctx.R14 = 0x0202B779u;
            Recomp.PushActiveCall(0x0202B778u);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B778u))
                return;
        L_0202B778:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B760u, 4, true);
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            _t0 = ctx.R0;
            _t1 = (uint)(0);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // A byte that is signed greater than zero is kept. A zero or negative byte is kept
            // only once the started flag is set; otherwise it is replaced by 0xFF.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B78Au, true);
                goto L_0202B78A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B780u, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            _t1 = ctx.R0;
            ctx.Z = _t1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B78Au, true);
                goto L_0202B78A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B780u, 2, true);
            ctx.R0 = 0x000000FF;
            
            Memory.Write32(ctx.R13 + 8, ctx.R0);
        L_0202B78A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B780u, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R13 + 0x34;
            
            // Only the low byte of [sp+8] is stored.
            Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
            // Sets the started flag once a byte other than 0xFF has been written. Later zero
            // results then stay as they are.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            _t1 = ctx.R0;
            ctx.Z = _t1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7A2u, true);
                goto L_0202B7A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B780u, 4, true);
            ctx.R0 = ctx.R13 + 0x34;
            ctx.R0 = Memory.Read8(ctx.R0 + ctx.R4);
            _t0 = (uint)(ctx.R0 - 0x000000FF);
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7A2u, true);
                goto L_0202B7A2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B780u, 1, true) + CPUTiming.FetchCycles(0x0202B7A0u, 1, true);
            ctx.R0 = 0x00000001;
            
            Memory.Write32(ctx.R13 + 16, ctx.R0);
        L_0202B7A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 2, true);
            // The loop runs R5 times. A width of 0 reaches the R5 check with zero and writes no
            // position bytes.
            ctx.R4 = ctx.R4 + 0x00000001;
            ctx.R5 = ctx.R5 - 0x00000001;
        L_0202B7A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 2, true);
            _t0 = ctx.R5;
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B738u, true);
                goto L_0202B738;
            }
        L_0202B7AA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 4, true);
            // The negative flag saved at the start decides whether a 0x0A byte is added. For a
            // non-negative value, R5 is set to the buffer address and control goes straight to the
            // suffix.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R5 = ctx.R13 + 0x34;
            _t0 = ctx.R0;
            ctx.Z = _t0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B80Au, true);
                goto L_0202B80A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 3, true);
            ctx.R2 = 0x00000000;
            // Scans backward from the last written byte, index R4-1, for a 0xFF byte.
            ctx.R1 = ctx.R4 - 0x00000001;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7C8u, true);
            goto L_0202B7C8;
        L_0202B7B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 3, true);
            Recomp.NoteBlock(ctx, 0x0202B7B8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B7B8u);
            ctx.R0 = Memory.Read8(ctx.R5 + ctx.R1);
            _t0 = (uint)(ctx.R0 - 0x000000FF);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7C6u, true);
                goto L_0202B7C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7A0u, 1, true) + CPUTiming.FetchCycles(0x0202B7C0u, 3, true);
            ctx.R0 = 0x0000000A;
            // The highest-index 0xFF is overwritten with 0x0A. R2 = 1 records that no shift is
            // needed.
            ctx.R2 = 0x00000001;
            
            Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7CCu, true);
            goto L_0202B7CC;
        L_0202B7C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7C0u, 1, true);
            ctx.R1 = ctx.R1 - 0x00000001;
        L_0202B7C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7C0u, 2, true);
            _t0 = ctx.R1;
            _t1 = (uint)(0);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            // Scanning continues while R1 is signed zero or more, so index 0 is checked and an
            // empty buffer (R1 = -1) is not scanned.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7B8u, true);
                goto L_0202B7B8;
            }
        L_0202B7CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7C0u, 2, true);
            _t0 = ctx.R2;
            ctx.Z = _t0 == 0;
            // With no 0xFF found, FUN_0200E468 is called with R0 = scratch at sp+0x14, R1 = buffer
            // and R2 = R4. It is called again below to write the buffer back around a new 0x0A
            // byte.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B80Au, true);
                goto L_0202B80A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7C0u, 6, true);
            ctx.R7 = ctx.R13 + 0x14;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            _t0 = ctx.R4;
            _t1 = (uint)(0x0u);
            _t2 = (uint)(_t0 + _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R2 = _t2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
            ctx.R14 = 0x0202B7DDu;
            Recomp.PushActiveCall(0x0202B7DCu);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B7DCu))
                return;
        L_0202B7DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7C0u, 2, true) + CPUTiming.FetchCycles(0x0202B7E0u, 1, true);
            // Subtracting 1 and comparing unsigned with 1 selects exactly modes 1 and 2. Mode 0
            // wraps to 0xFFFFFFFF and takes the other path.
            ctx.R0 = ctx.R6 - 0x00000001;
            _t0 = ctx.R0;
            _t1 = (uint)(0x1u);
            _t2 = (uint)(_t0 - _t1);
            ctx.Z = _t2 == 0;
            ctx.C = _t0 >= _t1;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B7F8u, true);
                goto L_0202B7F8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7E0u, 11, true);
            ctx.R0 = ctx.R13 + 0x14;
            // Modes 1 and 2 keep the first byte (from the scratch copy) at index 0 and put 0x0A at
            // index 1. The call then gets buffer+2, scratch+1 and R4-1, so the prefix stays in
            // front.
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R13 + 0x14;
            ctx.R1 = ctx.R1 + 0x00000001;
            
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            ctx.R0 = 0x0000000A;
            
            Memory.Write8(ctx.R5 + 1, (byte)ctx.R0);
            ctx.R0 = ctx.R13 + 0x34;
            ctx.R0 = ctx.R0 + 0x00000002;
            _t0 = ctx.R4;
            _t1 = (uint)(0x1u);
            _t2 = (uint)(_t0 - _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t0 >= _t1;
            ctx.V = (int)((_t0 ^ _t1) & (_t0 ^ _t2)) < 0;
            ctx.R2 = _t2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B804u, true);
            goto L_0202B804;
        L_0202B7F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B7E0u, 4, true) + CPUTiming.FetchCycles(0x0202B800u, 2, true);
            // In other modes, 0x0A goes at index 0, and the call gets buffer+1, the scratch start
            // and R4.
            ctx.R0 = 0x0000000A;
            
            Memory.Write8(ctx.R5, (byte)ctx.R0);
            ctx.R0 = ctx.R13 + 0x34;
            ctx.R0 = ctx.R0 + 0x00000001;
            ctx.R1 = ctx.R7;
            _t0 = ctx.R4;
            _t1 = (uint)(0x0u);
            _t2 = (uint)(_t0 + _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R2 = _t2;
        L_0202B804:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E468u, true);
            ctx.R14 = 0x0202B809u;
            Recomp.PushActiveCall(0x0202B808u);
            Funcs.FUN_0200E468(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B808u))
                return;
        L_0202B808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 1, true);
            // R4 grows by one for the added 0x0A byte. Both shifting paths, and only they, pass
            // through here.
            ctx.R4 = ctx.R4 + 0x00000001;
        L_0202B80A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 2, true);
            // Mode 3 appends 0x0F. Modes 4 and 5, selected by the same unsigned R6-4 <= 1 test,
            // append 0x10 then 0x11. Other modes append nothing.
            _t0 = (uint)(ctx.R6 - 0x00000003);
            ctx.Z = _t0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B816u, true);
                goto L_0202B816;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 4, true);
            ctx.R0 = 0x0000000F;
            
            Memory.Write8(ctx.R5 + ctx.R4, (byte)ctx.R0);
            ctx.R4 = ctx.R4 + 0x00000001;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B828u, true);
            goto L_0202B828;
        L_0202B816:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 3, true);
            ctx.R0 = ctx.R6 - 0x00000004;
            _t0 = ctx.R0;
            _t1 = (uint)(0x1u);
            _t2 = (uint)(_t0 - _t1);
            ctx.Z = _t2 == 0;
            ctx.C = _t0 >= _t1;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B828u, true);
                goto L_0202B828;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B800u, 2, true) + CPUTiming.FetchCycles(0x0202B820u, 4, true);
            ctx.R0 = 0x00000010;
            
            Memory.Write8(ctx.R5 + ctx.R4, (byte)ctx.R0);
            ctx.R1 = ctx.R4 + 0x00000001;
            ctx.R0 = 0x00000011;
            ctx.R4 = ctx.R4 + 0x00000002;
            
            Memory.Write8(ctx.R5 + ctx.R1, (byte)ctx.R0);
        L_0202B828:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B820u, 6, true);
            // The final call gets the R0 object pointer, the buffer, the byte count R4 and, in R3,
            // the word at sp+0x68. That word lies just above the 0x54-byte frame and the 0x14
            // bytes of saved registers, so it is the caller's first stacked word.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R3 = Loads.Word(ctx.R13 + 0x68);
            ctx.R1 = ctx.R13 + 0x34;
            _t0 = ctx.R4;
            _t1 = (uint)(0x0u);
            _t2 = (uint)(_t0 + _t1);
            ctx.N = (int)_t2 < 0;
            ctx.Z = _t2 == 0;
            ctx.C = _t2 < _t0;
            ctx.V = (int)((_t0 ^ _t2) & (_t1 ^ _t2)) < 0;
            ctx.R2 = _t2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B838u, true);
            ctx.R14 = 0x0202B835u;
            Recomp.PushActiveCall(0x0202B834u);
            Funcs.FUN_0202B838(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202B834u))
                return;
        L_0202B834:
            Scheduler.Cycles += 0x00000001 + CPUTiming.FetchCycles(0x0202B820u, 2, true);
            // Drops the local frame first, then reads the five words pushed at entry. The fifth
            // word is the return address, kept in _t2.
            ctx.R13 = ctx.R13 + 0x54;
            _t0 = ctx.R13;
            _t1 = _t0;
            ctx.R4 = Memory.Read32(_t1);
            
            ctx.R5 = Memory.Read32(_t1 + 4);
            
            ctx.R6 = Memory.Read32(_t1 + 8);
            
            ctx.R7 = Memory.Read32(_t1 + 12);
            
            _t2 = Memory.Read32(_t1 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_t1, 5, false);
            ctx.R13 = _t0 + 0x00000014;
            // A branch cost is charged for the return address, with its bit 0 passed as the Thumb
            // argument.
            Scheduler.Cycles += CPUTiming.JumpCycles(_t2, (_t2 & 0x00000001) != 0);
            // An ordinary return matches originalLr and only updates the Thumb state. A different
            // address is dispatched to a label in this routine, rejected, or passed on as a jump.
            if ((_t2 & ~1u) != originalLr)
            {
                switch (_t2 & ~1u)
                {
                    case 0x0202B684u: goto L_0202B684;
                    case 0x0202B686u: goto L_0202B686;
                    case 0x0202B692u: goto L_0202B692;
                    case 0x0202B6A2u: goto L_0202B6A2;
                    case 0x0202B6A6u: goto L_0202B6A6;
                    case 0x0202B6ACu: goto L_0202B6AC;
                    case 0x0202B6BAu: goto L_0202B6BA;
                    case 0x0202B6BEu: goto L_0202B6BE;
                    case 0x0202B6C4u: goto L_0202B6C4;
                    case 0x0202B6C6u: goto L_0202B6C6;
                    case 0x0202B6D6u: goto L_0202B6D6;
                    case 0x0202B6DEu: goto L_0202B6DE;
                    case 0x0202B6E2u: goto L_0202B6E2;
                    case 0x0202B6F8u: goto L_0202B6F8;
                    case 0x0202B6FEu: goto L_0202B6FE;
                    case 0x0202B702u: goto L_0202B702;
                    case 0x0202B710u: goto L_0202B710;
                    case 0x0202B726u: goto L_0202B726;
                    case 0x0202B72Cu: goto L_0202B72C;
                    case 0x0202B730u: goto L_0202B730;
                    case 0x0202B738u: goto L_0202B738;
                    case 0x0202B748u: goto L_0202B748;
                    case 0x0202B74Cu: goto L_0202B74C;
                    case 0x0202B758u: goto L_0202B758;
                    case 0x0202B760u: goto L_0202B760;
                    case 0x0202B78Au: goto L_0202B78A;
                    case 0x0202B7A2u: goto L_0202B7A2;
                    case 0x0202B7A6u: goto L_0202B7A6;
                    case 0x0202B7AAu: goto L_0202B7AA;
                    case 0x0202B7B8u: goto L_0202B7B8;
                    case 0x0202B7C6u: goto L_0202B7C6;
                    case 0x0202B7C8u: goto L_0202B7C8;
                    case 0x0202B7CCu: goto L_0202B7CC;
                    case 0x0202B7F8u: goto L_0202B7F8;
                    case 0x0202B804u: goto L_0202B804;
                    case 0x0202B80Au: goto L_0202B80A;
                    case 0x0202B816u: goto L_0202B816;
                    case 0x0202B828u: goto L_0202B828;
                }
                // The unsigned subtraction accepts only 0x0202B672 through 0x0202B837. An address
                // in that span that is not a label throws, and lower addresses wrap to large
                // values and fall through to the indirect jump.
                if ((_t2 & ~1u) - 0x0202B672u < 0x1C6u)
                    throw Recomp.JumpError("FUN_0202B670", 0x0202B836u, _t2);
                // R14 is read before IndirectJump so that TailJump receives the value it held at
                // this point along with originalLr.
                uint _jumpTarget = ctx.R14;
                Recomp.IndirectJump(ctx, _t2);
                Recomp.TailJump(ctx, _jumpTarget, originalLr);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, and clears
            // the old value of that bit first.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | (_t2 & 1) << 5, 255);
        }
    }
}
