/*
 * Reads a run of bytes through two halfword locations whose addresses come from the literal words
 * at 58730536 and 58730540, pacing each step by polling until bit 7 (128) of a status halfword is
 * clear. FUN_03802780 builds the stack frame, writes 0x8900 and then 11 followed by the three low
 * bytes of R0, and reads R1 bytes into the buffer at R2. static_1_038027FE and FUN_0380280C enter
 * the same read loop part-way through. They push nothing and pop the frame FUN_03802780 pushed, so
 * they rely on its frame and registers: R0 as the status address, R1 as mask 128, R2 as zero, R3
 * as count minus one, R4 as the index and R5 as the buffer. Each block adds to Scheduler.Cycles,
 * and a suspended run can re-enter at a block through the pending-resume checks.
 */
using System;

using LibRecomp;

using LibRecomp.ARM7;

using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes R0 as a 24-bit value, R1 as a byte count and R2 as the destination buffer. Bytes 0
        /// to count-2 are read in a loop, and the last byte is read after 0x8100 is written and
        /// FUN_03802768 is called. A count of zero writes nothing and returns at once.
        /// </summary>
        public static void FUN_03802780(RecompContext ctx) {
            Recomp.NoteEntry(58730368u);
            // The final POP compares its target with this value to recognise a plain return to the
            // caller.
            uint _r14 = ctx.R14 & 4294967294u; // tail-jump/bx base
            // When a suspended run is being restored, control skips the prologue and jumps
            // straight to the label of the block whose address is pending.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58730408u)) goto l_000001bc;
                if (Recomp.TakePendingResume(58730434u)) goto l_000001ca;
                if (Recomp.TakePendingResume(58730460u)) goto l_000001d8;
                if (Recomp.TakePendingResume(58730476u)) goto l_000001e4;
                if (Recomp.TakePendingResume(58730494u)) goto l_000001ea;
                if (Recomp.TakePendingResume(58730496u)) goto l_000001f2;
                if (Recomp.TakePendingResume(58730508u)) goto l_000001f0;
                if (Recomp.TakePendingResume(58730524u)) goto l_0000023c;
                if (Recomp.TakePendingResume(58730528u)) goto l_000001f8;
            }
            // The block's cycles are charged and due scheduler events run before the body touches
            // memory.
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730368u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730368u);
            }
            /* PUSH {r1-r7,r14} */
            {
                // The frame is eight words: R1 sits at the lowest address and the return address
                // at the highest, the order in which the POP reads them back.
                uint total = 32;
                uint start = ctx.R13;
                uint addr = start - total;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32((addr + 4), ctx.R2);
                Memory.Write32((addr + 8), ctx.R3);
                Memory.Write32((addr + 12), ctx.R4);
                Memory.Write32((addr + 16), ctx.R5);
                Memory.Write32((addr + 20), ctx.R6);
                Memory.Write32((addr + 24), ctx.R7);
                Memory.Write32((addr + 28), ctx.R14);
                // The saving for sequential access, as computed by CPUTiming, is taken back off
                // the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 8);
                ctx.R13 = start - total;
            }
            // R5 holds the destination buffer for the whole read, because R2 is reused as scratch
            // straight after.
            ctx.R5 = ctx.R2;
            /* SUBS r2, r1, #1 */
            {
                uint _rd = ctx.R1;
                uint _op = 1;
                uint _result = _rd - _op;
                ctx.N = (Int32)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _rd >= _op;
                ctx.V = (Int32)((_rd ^ _op) & (_rd ^ _result)) < 0;
            }
            // C is clear only when R1 < 1, so a count of zero goes straight to the epilogue.
            if (!(ctx.C)) {
                Scheduler.Cycles += 4;
                goto l_000001f8;
            }
            Scheduler.Cycles += 34;
            // 0xFF << 16 isolates the top address byte of R0, and shifting R2 right by 8 then
            // gives 0xFF00 for the middle byte; bits above 23 are dropped.
            ctx.R2 = 255;
            ctx.R2 <<= 16;
            ctx.R3 = ctx.R0;
            ctx.R3 &= ctx.R2;
            ctx.R2 >>= 8;
            ctx.R2 &= ctx.R0;
            ctx.R4 = ctx.R3 >> 16;
            // Example: R0 = 0x123456 stores 0x12, 0x34 and 0x56 as halfwords at sp, sp+2 and sp+4.
            // These slots overlap the saved R1 and R2, so the final POP loads them back with these
            // bytes rather than the values that were pushed.
            ctx.R3 = ctx.R13;
            /* LSLS r0, r0, #24 */
            ctx.R0 <<= 24;
            Memory.Write16(ctx.R3, (UInt16)(ctx.R4)); /* STRH r4, [r3, #0] */
            ctx.R2 >>= 8;
            Memory.Write16(ctx.R3 + 2, (UInt16)(ctx.R2)); /* STRH r2, [r3, #2] */
            ctx.R0 >>= 24;
            Memory.Write16(ctx.R3 + 4, (UInt16)(ctx.R0)); /* STRH r0, [r3, #4] */
            // This is the status address; the loop below re-reads it each pass until bit 7 is
            // clear, and each pass costs cycles and may run events.
            ctx.R3 = Loads.Word(58730536u);
            ctx.R0 = 128;
            l_000001bc:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730408u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730408u);
            }
            ctx.R2 = Loads.Halfword(ctx.R3);
            uint _and_188 = ctx.R2 & ctx.R0;
            ctx.Z = _and_188 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001bc;
            }
            Scheduler.Cycles += 22;
            // 137 << 8 = 0x8900 is written to the status location before anything goes to the
            // second address.
            ctx.R0 = 137;
            /* LSLS r0, r0, #8 */
            ctx.R0 <<= 8;
            Memory.Write16(ctx.R3, (UInt16)(ctx.R0)); /* STRH r0, [r3, #0] */
            // This second literal address receives 11 first; it is also the address whose value
            // minus two is polled below.
            ctx.R3 = Loads.Word(58730540u);
            ctx.R0 = 11;
            Memory.Write16(ctx.R3, (UInt16)(ctx.R0)); /* STRH r0, [r3, #0] */
            ctx.R4 = 0;
            ctx.R0 = ctx.R13;
            ctx.R2 = ctx.R3 - 2;
            ctx.R7 = 128;
            l_000001ca:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730434u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730434u);
            }
            // The loop runs for R4 = 0, 1 and 2. Each pass waits for bit 7 to clear at R3-2, then
            // writes the low byte of the stack halfword at sp + R4*2, which sends the high, middle
            // and low bytes in turn.
            ctx.R6 = Loads.Halfword(ctx.R2);
            uint _and_202 = ctx.R6 & ctx.R7;
            ctx.Z = _and_202 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001ca;
            }
            Scheduler.Cycles += 18;
            /* LSLS r6, r4, #1 */
            ctx.R6 = ctx.R4 << 1;
            ctx.R6 = Loads.Halfword(ctx.R0 + ctx.R6);
            ctx.R4 += 1;
            ctx.R6 <<= 24;
            ctx.R6 >>= 24;
            Memory.Write16(ctx.R3, (UInt16)(ctx.R6)); /* STRH r6, [r3, #0] */
            /* CMP r4, #3 */
            {
                uint _left = ctx.R4;
                uint _right = 3;
                uint _result = _left - _right;
                ctx.N = (Int32)(_result) < 0;
                ctx.V = (Int32)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // BLT takes the branch on N != V, that is on signed R4 < 3, so exactly three bytes
            // follow the 11.
            if (ctx.N != ctx.V) { /* BLT */
                Scheduler.Cycles += 4;
                goto l_000001ca;
            }
            Scheduler.Cycles += 6;
            ctx.R3 = Loads.Word(58730536u);
            ctx.R0 = 128;
            l_000001d8:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730460u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730460u);
            }
            ctx.R2 = Loads.Halfword(ctx.R3);
            uint _and_216 = ctx.R2 & ctx.R0;
            ctx.Z = _and_216 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001d8;
            }
            Scheduler.Cycles += 12;
            // After the three bytes, a zero is written to the second address, and the wait below
            // polls two bytes lower.
            ctx.R0 = Loads.Word(58730540u);
            ctx.R2 = 0;
            Memory.Write16(ctx.R0, (UInt16)(ctx.R2)); /* STRH r2, [r0, #0] */
            ctx.R3 = ctx.R0 - 2;
            ctx.R0 = 128;
            l_000001e4:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730476u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730476u);
            }
            ctx.R2 = Loads.Halfword(ctx.R3);
            uint _and_230 = ctx.R2 & ctx.R0;
            ctx.Z = _and_230 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001e4;
            }
            Scheduler.Cycles += 14;
            // This sets up the read loop. R4 is the index from 0 and R3 = count - 1 is the number
            // of bytes read inside the loop. R0 is the status address, R2 is the zero written
            // before each read and R1 is the busy mask. Example: R1 = 4 gives R3 = 3, so indexes 0
            // to 2 are read in the loop and index 3 after it.
            ctx.R4 = 0;
            ctx.R3 = ctx.R1 - 1;
            ctx.R0 = Loads.Word(58730536u);
            ctx.R2 = ctx.R4;
            ctx.R1 = 128;
            Scheduler.Cycles += 4;
            // Entering at the compare tests the bound first, so with R1 = 1 (R3 = 0) the loop body
            // never runs.
            goto l_000001f0;
            l_000001ea:
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 58730494u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730494u);
            }
            // Each read starts by writing zero to status+2, then waits for bit 7 to clear before
            // taking the reply from the same place.
            Memory.Write16(ctx.R0 + 2, (UInt16)(ctx.R2)); /* STRH r2, [r0, #2] */
            l_000001f2:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730496u);
            }
            ctx.R6 = Loads.Halfword(ctx.R0);
            uint _and_246 = ctx.R6 & ctx.R1;
            ctx.Z = _and_246 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001f2;
            }
            Scheduler.Cycles += 8;
            ctx.R6 = Loads.Halfword(ctx.R0 + 2);
            // Only the low byte of the halfword is stored, at buffer index R4.
            Memory.Write8(ctx.R5 + ctx.R4, (Byte)(ctx.R6));
            ctx.R4 += 1;
            l_000001f0:
            Scheduler.Cycles += 4;
            /* CMP r4, r3 */
            {
                uint _left = ctx.R4;
                uint _right = ctx.R3;
                uint _result = _left - _right;
                ctx.C = _left >= _right;
                ctx.V = (Int32)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // BCC takes the branch on unsigned R4 < R3, which continues the loop.
            if (!(ctx.C)) { /* BCC */
                Scheduler.Cycles += 4;
                goto l_000001ea;
            }
            Scheduler.Cycles += 14;
            // 129 << 8 = 0x8100 is written to the status location instead of the zero write used
            // before each loop read.
            ctx.R0 = 129;
            ctx.R6 = Loads.Word(58730536u);
            /* LSLS r0, r0, #8 */
            {
                uint _value = ctx.R0;
                uint _amount = 8u & 255u;
                uint _result = _value << (Int32)(_amount);
                ctx.N = (Int32)(_result) < 0;
                ctx.Z = _result == 0;
                if (_amount != 0) ctx.C = (_value & (1u << (Int32)((32u - _amount)))) != 0;
                ctx.R0 = _result;
            }
            Memory.Write16(ctx.R6, (UInt16)(ctx.R0)); /* STRH r0, [r6, #0] */
            Scheduler.Cycles += 4;
            // The return address 58730524 has bit 0 set, so the return stays in Thumb state.
            // PushActiveCall records this site so that an unwind can resume at l_0000023c.
            ctx.R14 = 58730525u; /* bl */
            Recomp.PushActiveCall(58730524u);
            Funcs.FUN_03802768(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and this frame cannot take the resume, it leaves without
            // running the epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58730524u)) return;
            l_0000023c:
            Scheduler.Cycles += 6;
            // R6 is read as the status address after the call, and the last byte is taken from
            // status+2 with no further write or poll.
            ctx.R0 = Loads.Halfword(ctx.R6 + 2);
            Memory.Write8(ctx.R5 + ctx.R4, (Byte)(ctx.R0));
            l_000001f8:
            do {
            Scheduler.Cycles += 10;
            uint val;
            /* POP {r1-r7,r14} */
            {
                // R1 to R7 are reloaded from the frame, so R1 and R2 come back from the slots that
                // hold the stored address bytes.
                uint addr = ctx.R13;
                uint orig_addr = addr;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32((addr + 4));
                ctx.R3 = Memory.Read32((addr + 8));
                ctx.R4 = Memory.Read32((addr + 12));
                ctx.R5 = Memory.Read32((addr + 16));
                ctx.R6 = Memory.Read32((addr + 20));
                ctx.R7 = Memory.Read32((addr + 24));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(orig_addr, 7);
                addr += 7 << 2;
                ctx.R13 = addr;
                // The saved return address becomes the jump target, kept both in val and in R3.
                val = Memory.Read32(addr);
                addr += 4;
                ctx.R13 = addr;
                ctx.R3 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & 4294967294u) == _r14) { /* bx (ctx.R14) */
                goto l_thread_confirmed;
            }
            // A target inside this function resumes at the matching block.
            if ((ctx.R3 & 4294967294u) == 58730408) goto l_000001bc;
            if ((ctx.R3 & 4294967294u) == 58730434) goto l_000001ca;
            if ((ctx.R3 & 4294967294u) == 58730460) goto l_000001d8;
            if ((ctx.R3 & 4294967294u) == 58730476) goto l_000001e4;
            if ((ctx.R3 & 4294967294u) == 58730494) goto l_000001ea;
            if ((ctx.R3 & 4294967294u) == 58730496) goto l_000001f2;
            if ((ctx.R3 & 4294967294u) == 58730508) goto l_000001f0;
            if ((ctx.R3 & 4294967294u) == 58730528) goto l_000001f8;
            // Any other target from 58730370 to 58730533 has no block to land on and raises
            // JumpError.
            if ((ctx.R3 & 4294967294u) - 58730370u < 164u) throw Recomp.JumpError("FUN_03802780", 58730532u, ctx.R3);
            uint _lr = ctx.R14;
            // A target outside the function goes through IndirectJump and then TailJump, using the
            // R14 saved here and the entry base.
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, _lr, _r14);
            // CPSR bit 5 (0x20) is set from bit 0 of the return address on the way out.
            l_thread_confirmed:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val & 1) & 1) << 5), 0xff); /* BX ctx.R14 */
            return;
            } while (true);
        }
        
        /// <summary>
        /// This is a second entry at the loop body. It writes zero, polls, stores one byte and
        /// increments R4 before its first compare, so at least one byte is read in the loop even
        /// when R4 &gt;= R3 on entry. It then reads the last byte and pops the frame pushed by
        /// FUN_03802780.
        /// </summary>
        public static void static_1_038027FE(RecompContext ctx) {
            Recomp.NoteEntry(58730494u);
            uint _r14 = ctx.R14 & 4294967294u; // tail-jump/bx base
            if (Recomp.HasPendingResume) {
                // Here 58730496 resumes at the polling block and 58730524 at the step after the
                // call.
                if (Recomp.TakePendingResume(58730496u)) goto l_000001f8;
                if (Recomp.TakePendingResume(58730524u)) goto l_0000023c;
            }
            l_000001f2:
            Scheduler.Cycles += 2;
            Recomp.NoteBlock(ctx, 58730494u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730494u);
            }
            Memory.Write16(ctx.R0 + 2, (UInt16)(ctx.R2)); /* STRH r2, [r0, #2] */
            l_000001f8:
            Scheduler.Cycles += 8;
            Recomp.NoteBlock(ctx, 58730496u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730496u);
            }
            ctx.R6 = Loads.Halfword(ctx.R0);
            uint _and_299 = ctx.R6 & ctx.R1;
            ctx.Z = _and_299 == 0;
            if (!(ctx.Z)) {
                Scheduler.Cycles += 4;
                goto l_000001f8;
            }
            // The body and the compare form one block, so a single charge covers both.
            Scheduler.Cycles += 12;
            ctx.R6 = Loads.Halfword(ctx.R0 + 2);
            Memory.Write8(ctx.R5 + ctx.R4, (Byte)(ctx.R6));
            ctx.R4 += 1;
            /* CMP r4, r3 */
            {
                uint _left = ctx.R4;
                uint _right = ctx.R3;
                uint _result = _left - _right;
                ctx.C = _left >= _right;
                ctx.V = (Int32)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // Unsigned R4 < R3 goes back to the zero write for the next byte.
            if (!(ctx.C)) { /* BCC */
                Scheduler.Cycles += 4;
                goto l_000001f2;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = 129;
            ctx.R6 = Loads.Word(58730536u);
            /* LSLS r0, r0, #8 */
            {
                uint _value = ctx.R0;
                uint _amount = 8u & 255u;
                uint _result = _value << (Int32)(_amount);
                ctx.N = (Int32)(_result) < 0;
                ctx.Z = _result == 0;
                if (_amount != 0) ctx.C = (_value & (1u << (Int32)((32u - _amount)))) != 0;
                ctx.R0 = _result;
            }
            Memory.Write16(ctx.R6, (UInt16)(ctx.R0)); /* STRH r0, [r6, #0] */
            Scheduler.Cycles += 4;
            // The return site and the unwind handling are the same as in FUN_03802780's tail.
            ctx.R14 = 58730525u; /* bl */
            Recomp.PushActiveCall(58730524u);
            Funcs.FUN_03802768(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58730524u)) return;
            l_0000023c:
            Scheduler.Cycles += 16;
            ctx.R0 = Loads.Halfword(ctx.R6 + 2);
            Memory.Write8(ctx.R5 + ctx.R4, (Byte)(ctx.R0));
            uint val;
            /* POP {r1-r7,r14} */
            {
                uint addr = ctx.R13;
                uint orig_addr = addr;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32((addr + 4));
                ctx.R3 = Memory.Read32((addr + 8));
                ctx.R4 = Memory.Read32((addr + 12));
                ctx.R5 = Memory.Read32((addr + 16));
                ctx.R6 = Memory.Read32((addr + 20));
                ctx.R7 = Memory.Read32((addr + 24));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(orig_addr, 7);
                addr += 7 << 2;
                ctx.R13 = addr;
                val = Memory.Read32(addr);
                addr += 4;
                ctx.R13 = addr;
                ctx.R3 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & 4294967294u) == _r14) { /* bx (ctx.R14) */
                goto l_thread_confirmed;
            }
            // Only the polling block is a valid internal target for this entry.
            if ((ctx.R3 & 4294967294u) == 58730496) goto l_000001f8;
            // Any other target from 58730496 to 58730533 lands mid-block and raises JumpError.
            if ((ctx.R3 & 4294967294u) - 58730496u < 38u) throw Recomp.JumpError("static_1_038027FE", 58730532u, ctx.R3);
            uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, _lr, _r14);
            l_thread_confirmed:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val & 1) & 1) << 5), 0xff); /* BX ctx.R14 */
        }
        
        /// <summary>
        /// This entry starts at the loop's bound check. If R4 &lt; R3, the rest of the loop is
        /// handed to static_1_038027FE; otherwise it writes 0x8100, calls FUN_03802768, stores the
        /// last byte and pops the inherited frame.
        /// </summary>
        public static void FUN_0380280C(RecompContext ctx) {
            Recomp.NoteEntry(58730508u);
            uint _r14 = ctx.R14 & 4294967294u; // tail-jump/bx base
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(58730524u)) goto l_0000023c;
            }
            Scheduler.Cycles += 4;
            Recomp.NoteBlock(ctx, 58730508u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 58730508u);
            }
            /* CMP r4, r3 */
            {
                uint _left = ctx.R4;
                uint _right = ctx.R3;
                uint _result = _left - _right;
                ctx.N = (Int32)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _left >= _right;
                ctx.V = (Int32)((_left ^ _right) & (_left ^ _result)) < 0;
            }
            // static_1_038027FE finishes the loop, the last byte and the epilogue itself, so this
            // path only tail-jumps and returns.
            if (!(ctx.C)) { /* BCC */
                Scheduler.Cycles += 4;
                uint _branchLr = ctx.R14;
                Funcs.static_1_038027FE(ctx);
                Recomp.TailJump(ctx, _branchLr, _r14);
                return;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = 129;
            ctx.R6 = Loads.Word(58730536u);
            /* LSLS r0, r0, #8 */
            {
                uint _value = ctx.R0;
                uint _amount = 8u & 255u;
                uint _result = _value << (Int32)(_amount);
                ctx.N = (Int32)(_result) < 0;
                ctx.Z = _result == 0;
                if (_amount != 0) ctx.C = (_value & (1u << (Int32)((32u - _amount)))) != 0;
                ctx.R0 = _result;
            }
            Memory.Write16(ctx.R6, (UInt16)(ctx.R0)); /* STRH r0, [r6, #0] */
            Scheduler.Cycles += 4;
            ctx.R14 = 58730525u; /* bl */
            Recomp.PushActiveCall(58730524u);
            Funcs.FUN_03802768(ctx);
            Recomp.PopActiveCall();
            // If an unwind cannot resume here, the method returns before touching the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58730524u)) return;
            l_0000023c:
            Scheduler.Cycles += 16;
            ctx.R0 = Loads.Halfword(ctx.R6 + 2);
            Memory.Write8(ctx.R5 + ctx.R4, (Byte)(ctx.R0));
            uint val;
            /* POP {r1-r7,r14} */
            {
                uint addr = ctx.R13;
                uint orig_addr = addr;
                ctx.R1 = Memory.Read32(addr);
                ctx.R2 = Memory.Read32((addr + 4));
                ctx.R3 = Memory.Read32((addr + 8));
                ctx.R4 = Memory.Read32((addr + 12));
                ctx.R5 = Memory.Read32((addr + 16));
                ctx.R6 = Memory.Read32((addr + 20));
                ctx.R7 = Memory.Read32((addr + 24));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(orig_addr, 7);
                addr += 7 << 2;
                ctx.R13 = addr;
                val = Memory.Read32(addr);
                addr += 4;
                ctx.R13 = addr;
                ctx.R3 = val;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // A plain return to the caller ends with the write of the CPSR Thumb bit below.
            if ((ctx.R3 & 4294967294u) == _r14) { /* bx (ctx.R14) */
                goto l_thread_confirmed;
            }
            // This entry has no internal targets, so any target from 58730510 to 58730533 raises
            // JumpError.
            if ((ctx.R3 & 4294967294u) - 58730510u < 24u) throw Recomp.JumpError("FUN_0380280C", 58730532u, ctx.R3);
            uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R3);
            Recomp.TailJump(ctx, _lr, _r14);
            l_thread_confirmed:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((val & 1) & 1) << 5), 0xff); /* BX ctx.R14 */
        }
    }

}
