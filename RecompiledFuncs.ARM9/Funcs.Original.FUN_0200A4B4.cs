/*
 * Runs the Thumb routine at 0x0200a4b4 on the emulated CPU state. It works through a request of r1
 * (destination pointer), r2 (offset) and r3 (remaining count) in 512-byte blocks. Each pass rounds
 * the offset down to a multiple of 512. If the offset and destination are aligned and at least 512
 * remain, it fills the destination directly. Otherwise it fills or reuses the block buffer at
 * 0x021164a0 and passes a slice to FUN_01FF9A60. The word at 0x020f9f0c, compared against each
 * pass's block offset, is read on entry, kept in a stack slot and written back on exit after
 * FUN_0200A3A0 and FUN_0200A964 run.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs go through ctx: r1, r2 and r3 on entry, and r0 on return, which
        /// holds the original r3 reloaded from [sp+16]; r3–r7 are restored from the stack.
        /// </summary>
        public static void FUN_0200A4B4(RecompContext ctx)
        {
            const uint __function_entry = 0x0200a4b4u;
            Recomp.NoteEntry(__function_entry);
            // This is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped PC against it to decide whether this is a normal return.
            var @__function_exit = ctx.R14 & ~1u;
            // On resume, the prologue is skipped and control jumps to the label whose address is
            // pending, so the stack frame must already exist in emulated memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200a4ceu)) goto L_0200a4ce;
                if (Recomp.TakePendingResume(0x0200a4e4u)) goto L_0200a4e4;
                if (Recomp.TakePendingResume(0x0200a4f8u)) goto L_0200a4f8;
                if (Recomp.TakePendingResume(0x0200a4feu)) goto L_0200a4fe;
                if (Recomp.TakePendingResume(0x0200a504u)) goto L_0200a504;
                if (Recomp.TakePendingResume(0x0200a50cu)) goto L_0200a50c;
                if (Recomp.TakePendingResume(0x0200a524u)) goto L_0200a524;
                if (Recomp.TakePendingResume(0x0200a52cu)) goto L_0200a52c;
                if (Recomp.TakePendingResume(0x0200a544u)) goto L_0200a544;
                if (Recomp.TakePendingResume(0x0200a550u)) goto L_0200a550;
                if (Recomp.TakePendingResume(0x0200a55eu)) goto L_0200a55e;
                if (Recomp.TakePendingResume(0x0200a566u)) goto L_0200a566;
                if (Recomp.TakePendingResume(0x0200a56au)) goto L_0200a56a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4a0u, 6, thumb: true) + CPUTiming.FetchCycles(0x0200a4c0u, 7, thumb: true);
            Recomp.NoteBlock(ctx, 0x0200a4b4);
            // Pending scheduler events are serviced at block starts once the cycle count reaches
            // NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200a4b4);

            // push {r3, r4, r5, r6, r7, lr}
            var __old_sp = ctx.R13;
            // Six registers at 4 bytes each make 0x18; r3 goes at the lowest address and lr at the
            // highest, matching the order of the pop at the end.
            var __new_sp = __old_sp - 0x18;
            Memory.Write32(__new_sp + 0x0, ctx.R3);
            Memory.Write32(__new_sp + 0x4, ctx.R4);
            Memory.Write32(__new_sp + 0x8, ctx.R5);
            Memory.Write32(__new_sp + 0xC, ctx.R6);
            Memory.Write32(__new_sp + 0x10, ctx.R7);
            Memory.Write32(__new_sp + 0x14, ctx.R14);
            // Sequential accesses are cheaper, so the saving is subtracted from the cycles already
            // charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 6, true);
            ctx.R13 = __old_sp - 0x18;

            // sub sp, sp, #24
            ctx.R13 = ctx.R13 - 24;

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a578);
            // The word stored at this address becomes the initial buffered-block value in [sp+12].
            ctx.R0 = 0x020f9f0c;

            // mov r5, r3
            ctx.R5 = ctx.R3;

            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);

            // str r1, [sp]
            Memory.Write32(ctx.R13 + 0x0, ctx.R1);

            // str r0, [sp, #12]
            Memory.Write32(ctx.R13 + 0xC, ctx.R0);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a57c);
            ctx.R0 = 0x040001a4;

            // str r2, [sp, #4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R2);

            // 0x040001a4 >> 17 = 0x200 (512), which is the block size kept in [sp+20].
            ctx.R0 = ctx.R0 >> 17;

            // str r5, [sp, #16]
            Memory.Write32(ctx.R13 + 0x10, ctx.R5);

            // str r0, [sp, #20]
            Memory.Write32(ctx.R13 + 0x14, ctx.R0);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a55e, true);
            // The loop is entered at its test, so a count of zero skips all block work and goes
            // straight to the closing calls.
            goto L_0200a55e;
        L_0200a4ce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4c0, 9, thumb: true);
            Recomp.NoteBlock(ctx, 0x0200a4ce);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200a4ce);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a580);
            // The mask clears the low 9 bits. For example, offset 0x1234 & 0xfffffe00 = 0x1200.
            ctx.R1 = 0xfffffe00;

            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);

            // ldr r4, [sp]
            ctx.R4 = Loads.Word(ctx.R13);

            // and r1, r0
            ctx.R1 = ctx.R1 & ctx.R0;

            // ldr r0, [sp, #12]
            ctx.R0 = Loads.Word(ctx.R13 + 0xC);

            // ldr r7, [sp, #20]
            ctx.R7 = Loads.Word(ctx.R13 + 0x14);

            // str r1, [sp, #8]
            Memory.Write32(ctx.R13 + 0x8, ctx.R1);

            // cmp r1, r0
            {
                var __b = ctx.R0;
                // Only Z is computed here because it is the only flag the next branch reads.
                ctx.Z = (ctx.R1 - __b) == 0;
            }

            // If they are equal, the buffer already holds this block, so r4 becomes the buffer and
            // the fill is skipped entirely.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a4e4, true);
                goto L_0200a4e4;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 2, thumb: true);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a584);
            ctx.R4 = 0x021164a0;

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a52c, true);
            goto L_0200a52c;
        L_0200a4e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 3, thumb: true);

            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);

            // cmp r1, r0
            {
                var __a = ctx.R1;
                var __b = ctx.R0;
                var __sr = __a - __b;
                ctx.N = (int)(__sr) < 0;
                ctx.Z = __sr == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __sr)) < 0;
            }

            // An offset that is not a multiple of 512 cannot be filled directly and takes the
            // buffer path.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a4f8, true);
                goto L_0200a4f8;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 4, thumb: true);
            }

            // mov r1, #3
            ctx.R1 = 3;

            {
                // This copies the destination pointer from r4 into r0; adding zero leaves C and V
                // false.
                var __x = ctx.R4;
                var __y = 0u;
                var __w = __x + __y;
                ctx.C = __w < __x;
                ctx.V = (int)((__x ^ __w) & (__y ^ __w)) < 0;
                ctx.R0 = __w;
            }

            // tst r0, r1
            {
                var __t = ctx.R0 & ctx.R1;
                ctx.N = (int)(__t) < 0;
                ctx.Z = __t == 0;
            }

            // A destination with either of its low two bits set takes the buffer path, because the
            // fill stores whole words.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a4f8, true);
                goto L_0200a4f8;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 3, thumb: true);
            }

            // mov r0, r7
            ctx.R0 = ctx.R7;

            // cmp r5, r0
            {
                var __a = ctx.R5;
                var __b = ctx.R0;
                var __sr = __a - __b;
                ctx.N = (int)(__sr) < 0;
                ctx.Z = __sr == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __sr)) < 0;
            }

            // This is an unsigned test of r5 >= 512, with r7 loaded from [sp+20]. If it holds, the
            // direct path fills r4, which is still the destination, and r7 stays 512.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a4fe, true);
                goto L_0200a4fe;
            }
        // On the buffer path, r4 points at 0x021164a0 and [sp+12] records the block offset, so a
        // later pass can match it and skip the fill.
        L_0200a4f8:
            // ldr r0, [sp, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a584);
            ctx.R4 = 0x021164a0;

            // str r0, [sp, #12]
            Memory.Write32(ctx.R13 + 0xC, ctx.R0);
        // The direct path skips the [sp+12] update, so that slot keeps matching whatever block the
        // buffer already held.
        L_0200a4fe:
            // ldr r0, [sp, #8]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a4e0, 1, thumb: true) + CPUTiming.FetchCycles(0x0200a500, 2, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);

            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a374, true);
            // Bit 0 of the return address is set for Thumb. If unwinding starts inside the call
            // and no resume point here is taken, the method returns at once.
            ctx.R14 = 0x0200a505;
            Recomp.PushActiveCall(0x0200a504);
            Funcs.FUN_0200A374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a504)) return;
        L_0200a504:
            // mov r0, #2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a500, 4, thumb: true);
            // 2 << 30 = 0x80000000, and >> 8 gives 0x00800000, which is the bit-23 mask tested on
            // every poll.
            ctx.R0 = 2;

            // lsl r0, r0, #30
            ctx.R0 = ctx.R0 << 30;

            // mov r6, #0
            ctx.R6 = 0;

            ctx.R0 = ctx.R0 >> 8;
        // Each iteration of this poll loop reads 0x040001a4 into r3, and r3 is kept for the
        // loop-exit test.
        L_0200a50c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a500, 5, thumb: true);
            Recomp.NoteBlock(ctx, 0x0200a50c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200a50c);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a57c);
            ctx.R1 = 0x040001a4;
            ctx.R3 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R3;

            // tst r1, r0
            {
                ctx.Z = (ctx.R1 & ctx.R0) == 0;
            }

            // If bit 23 is clear, no data word is read on this iteration.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a524, true);
                goto L_0200a524;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a500, 4, thumb: true);
            }

            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a588);
            // A word is read from 0x04100010 whenever bit 23 is set, even after the store limit
            // has been reached.
            ctx.R1 = 0x04100010;

            // cmp r6, #128
            {
                var __a = ctx.R6;
                var __b = 128u;
                ctx.C = __a >= __b;
            }

            // ldr r2, [r1]
            ctx.R2 = Loads.Word(ctx.R1);

            // Once 128 words (512 bytes) are stored, further words are read but dropped, so the
            // fill never writes more than 512 bytes at r4.
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a524, true);
                goto L_0200a524;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a500, 1, thumb: true) + CPUTiming.FetchCycles(0x0200a520, 2, thumb: true);
            }

            // lsl r1, r6, #2
            ctx.R1 = ctx.R6 << 2;

            // add r6, r6, #1
            ctx.R6 = ctx.R6 + 1;

            // str r2, [r4, r1]
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
        // Polling repeats while bit 31 of the polled word in r3 is set; the fill ends once it
        // clears.
        L_0200a524:
            // mov r1, #2
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a520, 4, thumb: true);
            ctx.R1 = 2;
            ctx.R1 = ctx.R1 << 30;

            // tst r1, r3
            {
                ctx.Z = (ctx.R1 & ctx.R3) == 0;
            }

            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a50c, true);
                goto L_0200a50c;
            }
        L_0200a52c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a520, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a584);
            ctx.R0 = 0x021164a0;

            // cmp r4, r0
            {
                ctx.Z = (ctx.R4 - ctx.R0) == 0;
            }

            // r4 equals the buffer only on the buffer path. The direct path goes straight to the
            // advance step with r7 = 512.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a550, true);
                goto L_0200a550;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a520, 7, thumb: true) + CPUTiming.FetchCycles(0x0200a540, 1, thumb: true);
            }

            // ldr r1, [sp, #4]
            ctx.R1 = Loads.Word(ctx.R13 + 0x4);

            // ldr r0, [sp, #8]
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);

            // sub r1, r1, r0
            ctx.R1 = ctx.R1 - ctx.R0;

            // mov r0, #2
            ctx.R0 = 2;
            ctx.R0 = ctx.R0 << 8;

            // sub r7, r0, r1
            ctx.R7 = ctx.R0 - ctx.R1;

            // cmp r5, r7
            {
                var __a = ctx.R5;
                var __b = ctx.R7;
                var __sr = __a - __b;
                ctx.Z = __sr == 0;
                ctx.C = __a >= __b;
            }

            // bhi
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a544, true);
                goto L_0200a544;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a540, 1, thumb: true);
            }

            // mov r7, r5
            ctx.R7 = ctx.R5;
        L_0200a544:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a540, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a584);
            ctx.R0 = 0x021164a0;

            // mov r2, r7
            ctx.R2 = ctx.R7;

            // add r0, r0, r1
            {
                // r0 becomes the buffer address plus the in-block offset.
                var __a = ctx.R0;
                var __b = ctx.R1;
                var __w = __a + __b;
                ctx.N = (int)(__w) < 0;
                ctx.Z = __w == 0;
                ctx.C = __w < __a;
                ctx.V = (int)((__a ^ __w) & (__b ^ __w)) < 0;
                ctx.R0 = __w;
            }

            // ldr r1, [sp]
            ctx.R1 = Loads.Word(ctx.R13);

            Scheduler.Cycles += 2;
            ctx.R14 = 0x0200a551;
            Recomp.PushActiveCall(0x0200a550);
            // The call receives r0 = buffer plus offset, r1 = current destination from [sp] and r2
            // = r7.
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a550)) return;
        // Each pass advances by r7: r5 decreases, and [sp] and [sp+4] increase. Continuing the
        // example, r5 = 0x100 minus r7 = 0x100 gives 0 and ends the loop.
        L_0200a550:
            // ldr r0, [sp]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a540, 7, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13);

            // sub r5, r5, r7
            ctx.R5 = ctx.R5 - ctx.R7;

            // add r0, r0, r7
            ctx.R0 = ctx.R0 + ctx.R7;

            // str r0, [sp]
            Memory.Write32(ctx.R13 + 0x0, ctx.R0);

            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4);

            // add r0, r0, r7
            ctx.R0 = ctx.R0 + ctx.R7;

            // str r0, [sp, #4]
            Memory.Write32(ctx.R13 + 0x4, ctx.R0);
        L_0200a55e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a540, 1, thumb: true) + CPUTiming.FetchCycles(0x0200a560, 1, thumb: true);

            // cmp r5, #0
            {
                var __a = ctx.R5;
                var __b = 0u;
                var __sr = (__a - __b);
                ctx.N = (int)(__sr) < 0;
                ctx.Z = __sr == 0;
                ctx.C = __a >= __b;
                ctx.V = (int)((__a ^ __b) & (__a ^ __sr)) < 0;
            }

            // A nonzero remaining count starts another pass. Zero falls through to the two calls
            // and the epilogue.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a4ce, true);
                goto L_0200a4ce;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a560, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a3a0, true);
            ctx.R14 = 0x0200a567;
            Recomp.PushActiveCall(0x0200a566);
            Funcs.FUN_0200A3A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a566)) return;
        L_0200a566:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200a560, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200a964, true);
            ctx.R14 = 0x0200a56b;
            Recomp.PushActiveCall(0x0200a56a);
            Funcs.FUN_0200A964(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200a56a)) return;
        L_0200a56a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200a560, 6, thumb: true);
            // The buffered-block value from [sp+12] is written back to 0x020f9f0c, so the next
            // entry compares against it. r0 is then loaded with the original count from [sp+16].
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200a578);
            ctx.R1 = 0x020f9f0c;

            // ldr r0, [sp, #12]
            ctx.R0 = Loads.Word(ctx.R13 + 0xC);

            // str r0, [r1]
            Memory.Write32(ctx.R1, ctx.R0);

            // ldr r0, [sp, #16]
            ctx.R0 = Loads.Word(ctx.R13 + 0x10);

            // add sp, sp, #24
            ctx.R13 = ctx.R13 + 24;

            // pop {r3, r4, r5, r6, r7, pc}
            var __lc_0 = ctx.R13;
            {
                // Registers are reloaded from the same six slots the prologue wrote, in the same
                // order, and the last slot holds the return address.
                var __lc_1 = __lc_0;
                ctx.R3 = Memory.Read32(__lc_1 + 0x0);
                ctx.R4 = Memory.Read32(__lc_1 + 0x4);
                ctx.R5 = Memory.Read32(__lc_1 + 0x8);
                ctx.R6 = Memory.Read32(__lc_1 + 0xC);
                ctx.R7 = Memory.Read32(__lc_1 + 0x10);
                uint ___loadtemp0 = Memory.Read32(__lc_1 + 0x14);

                // The cycle saving for the sequential pop is subtracted from the cycles already
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__lc_1, 6, false);
                ctx.R13 = __lc_0 + 24;

                Scheduler.Cycles += CPUTiming.JumpCycles(___loadtemp0, (___loadtemp0 & 1u) != 0);
                // If the popped address matches the caller's return address, execution falls
                // through to a normal return.
                if ((___loadtemp0 & ~1u) != __function_exit)
                {
                    switch (___loadtemp0 & ~1u)
                    {
                        case 0x0200a4ceu: goto L_0200a4ce;
                        case 0x0200a4e4u: goto L_0200a4e4;
                        case 0x0200a4f8u: goto L_0200a4f8;
                        case 0x0200a4feu: goto L_0200a4fe;
                        case 0x0200a50cu: goto L_0200a50c;
                        case 0x0200a524u: goto L_0200a524;
                        case 0x0200a52cu: goto L_0200a52c;
                        case 0x0200a544u: goto L_0200a544;
                        case 0x0200a550u: goto L_0200a550;
                        case 0x0200a55eu: goto L_0200a55e;
                    }
                    // An address inside this routine that has no label cannot be entered, so it
                    // throws JumpError. 0x0200a4b6 + 214 marks the end of the range.
                    if ((___loadtemp0 & ~1u) - 0x0200a4b6u < 214u)
                    {
                        throw Recomp.JumpError("FUN_0200A4B4", 0x0200a574u, ___loadtemp0);
                    }
                    // An address outside the routine runs through IndirectJump and then TailJump,
                    // using lr as saved before the jump.
                    var __saved_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ___loadtemp0);
                    Recomp.TailJump(ctx, __saved_lr, __function_exit);
                }
                var __loadtemp = ctx.CPSR;
                // CPSR bit 5 (the Thumb bit) is set from bit 0 of the popped PC, so execution
                // continues in the instruction set named by the return address.
                __loadtemp = (__loadtemp & 0xffffffdfu) | ((___loadtemp0 & 1u) << 5);
                ctx.WriteCPSR(__loadtemp, 0xff);
            }
        }
    }
}
