/*
 * Each method emulates one ARM9 routine on the shared RecompContext registers and flags. It adds
 * fetch, literal-load and branch costs to Scheduler.Cycles and calls HandleEvents at block starts
 * once the count reaches Scheduler.NextEvent. Four short methods put 4, 5, 6 or 7 in R0 and branch
 * through R3 to 0x02002A79, and another clears two words at 0x027E0060. FUN_02002B40 walks a
 * 22-bit mask and, for each set bit, fills either a word at 0x027E0000 or a 12-byte record in the
 * table at 0x02113A1C. FUN_02002B9C and FUN_02002BD0 each fill one record by number and call
 * FUN_02002C20 with that record's mask bit between the writes.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

#pragma warning disable CS0219
#nullable enable

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function bounds: 0x02002B00 - 0x02002B0C
        public static void FUN_02002B00(RecompContext ctx)
        {
            NoteEntry(0x02002B00);
            // Bit 0 of R14 marks a Thumb return. It is cleared so the address can be compared with
            // branch targets, while the bit itself is copied into the CPSR at the end.
            var return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B00, 3, true);
            NoteBlock(ctx, 0x02002B00);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B00);
            // Loading R3 from the literal word at 0x02002B08 costs a data read, which is charged
            // before the constant is placed in R3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B08);
            // 0x02002A79 has bit 0 set, so the branch through R3 enters its target in Thumb state;
            // JumpCycles is told this through its second argument.
            ctx.R3 = 0x02002A79;
            var value = 4u;
            // Only N and Z change, as with a flag-setting move of an immediate; the value 4 clears
            // both.
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A branch to the caller's own address needs no further work. Any other target is run
            // as a tail call before this method returns.
            if ((target & ~1u) != return_address)
            {
                // Unsigned wrap-around makes this a single test for 0x02002B02 through 0x02002B0B,
                // because an address below the start wraps to a huge value. A target inside this
                // routine past its entry is reported as a JumpError naming the branch at
                // 0x02002B04.
                if ((target & ~1u) - 0x02002B02u < 10u)
                    throw JumpError("FUN_02002B00", 0x02002B04, target);
                // R14 is saved before IndirectJump runs the target and is then passed, together
                // with return_address, to TailJump.
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            // Bit 5 of the CPSR is the Thumb state bit. It is set from bit 0 of R14, so execution
            // continues in the state the caller used.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B0C - 0x02002B18
        public static void FUN_02002B0C(RecompContext ctx)
        {
            NoteEntry(0x02002B0C);
            var return_address = ctx.R14 & ~1u;
            // The first argument is the 32-byte-aligned block that holds the fetched instructions;
            // 0x02002B0C still lies in the block at 0x02002B00.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B00, 3, true);
            NoteBlock(ctx, 0x02002B0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B0C);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B14);
            ctx.R3 = 0x02002A79;
            // Same shape as FUN_02002B00, except that R0 carries 5 and the self-range check covers
            // 0x02002B0E through 0x02002B17.
            var value = 5u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                if ((target & ~1u) - 0x02002B0Eu < 10u)
                    throw JumpError("FUN_02002B0C", 0x02002B10, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B18 - 0x02002B24
        public static void FUN_02002B18(RecompContext ctx)
        {
            NoteEntry(0x02002B18);
            var return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B00, 3, true);
            NoteBlock(ctx, 0x02002B18);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B18);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B20);
            ctx.R3 = 0x02002A79;
            // Same shape again, with R0 = 6 and a self-range of 0x02002B1A through 0x02002B23.
            var value = 6u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                if ((target & ~1u) - 0x02002B1Au < 10u)
                    throw JumpError("FUN_02002B18", 0x02002B1C, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B24 - 0x02002B30
        public static void FUN_02002B24(RecompContext ctx)
        {
            NoteEntry(0x02002B24);
            var return_address = ctx.R14 & ~1u;
            // This routine starts at 0x02002B24, so its fetches fall in the 32-byte block at
            // 0x02002B20 rather than 0x02002B00.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B20, 3, true);
            NoteBlock(ctx, 0x02002B24);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B24);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B2C);
            ctx.R3 = 0x02002A79;
            // The last of the four branches to 0x02002A79, this one passing 7 in R0.
            var value = 7u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R0 = value;
            var target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                if ((target & ~1u) - 0x02002B26u < 10u)
                    throw JumpError("FUN_02002B24", 0x02002B28, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B30 - 0x02002B40
        public static void FUN_02002B30(RecompContext ctx)
        {
            NoteEntry(0x02002B30);
            var return_address = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B20, 5, true);
            NoteBlock(ctx, 0x02002B30);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B30);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B3C);
            // R0 gets the address 0x027E0060 from the literal at 0x02002B3C. R1 is set to zero,
            // which leaves Z set and N clear.
            ctx.R0 = 0x027E0060;
            var value = 0u;
            ctx.N = (int)value < 0;
            ctx.Z = value == 0;
            ctx.R1 = value;
            // The word at +4 is written before the word at +0, so both are zero on return; no
            // frame is pushed.
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            Memory.Write32(ctx.R0, ctx.R1);
            // The routine returns by branching to R14 itself, so for a normal call the target
            // equals return_address and only the CPSR update runs.
            var target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                if ((target & ~1u) - 0x02002B32u < 14u)
                    throw JumpError("FUN_02002B30", 0x02002B38, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B40 - 0x02002B9C
        public static void FUN_02002B40(RecompContext ctx)
        {
            NoteEntry(0x02002B40);
            var return_address = ctx.R14 & ~1u;
            // When a resume is pending, TakePendingResume picks the label that matches the stored
            // address and jumps straight into the loop, skipping the prologue.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02002B4E)) goto L_02002B4E;
                if (TakePendingResume(0x02002B62)) goto L_02002B62;
                if (TakePendingResume(0x02002B6A)) goto L_02002B6A;
                if (TakePendingResume(0x02002B76)) goto L_02002B76;
                if (TakePendingResume(0x02002B7A)) goto L_02002B7A;
                if (TakePendingResume(0x02002B86)) goto L_02002B86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B40, 7, true);
            NoteBlock(ctx, 0x02002B40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B40);
            // R4 to R7 are stored in ascending order below the stack pointer, forming a 16-byte
            // frame that the epilogue reads back from the new R13.
            var sp = ctx.R13;
            var frame = sp - 16u;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R5);
            Memory.Write32(frame + 8, ctx.R6);
            Memory.Write32(frame + 12, ctx.R7);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
            ctx.R13 = sp - 16u;
            // R0 is a bit mask and R1 a value; they move to R6 and R5 because R0 and R1 are
            // reused. R3 becomes the bit index, R1 the base 0x027E0000, R2 the record table
            // 0x02113A1C, and R0 the zero later written into each record.
            ctx.R5 = ctx.R1;
            ctx.R3 = 0u;
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B94);
            ctx.R1 = 0x027E0000;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002B98);
            ctx.R2 = 0x02113A1C;
            ctx.R0 = ctx.R3;

        L_02002B4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B40, 3, true);
            NoteBlock(ctx, 0x02002B4E);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B4E);
            // R4 = 1 tests bit 0 of the shifting mask, and a clear bit skips straight to the index
            // increment.
            ctx.R4 = 1u;
            var bit = ctx.R4 & ctx.R6;
            ctx.Z = bit == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B86, true);
                goto L_02002B86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B40, 3, true);
            // R4 = 0 means no record. It stays zero for indices that store into the 0x027E0000
            // array, so L_02002B7A writes nothing for them.
            ctx.R4 = 0u;
            var lhs8 = ctx.R3;
            var rhs8 = 8u;
            var diff8 = lhs8 - rhs8;
            ctx.N = (int)diff8 < 0;
            ctx.V = (int)((lhs8 ^ rhs8) & (lhs8 ^ diff8)) < 0;
            // Signed compares split the index: below 8 or above 11 goes to the second range test,
            // and only 8 through 11 fall through.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B6A, true);
                goto L_02002B6A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B40, 2, true);
            var lhs11 = ctx.R3;
            var rhs11 = 11u;
            var diff11 = lhs11 - rhs11;
            ctx.N = (int)diff11 < 0;
            ctx.Z = diff11 == 0;
            ctx.V = (int)((lhs11 ^ rhs11) & (lhs11 ^ diff11)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B6A, true);
                goto L_02002B6A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B40, 1, true) + CPUTiming.FetchCycles(0x02002B60, 1, true);
            ctx.R7 = ctx.R3;
            // Indices 8 to 11 use records 0 to 3; for example, index 9 gives R7 = 1.
            ctx.R7 = ctx.R7 - 8u;

        L_02002B62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 4, true);
            NoteBlock(ctx, 0x02002B62);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x02002B62);
            // Each record is 12 bytes, so record k starts at 0x02113A1C + 12k; for index 9 that is
            // 0x02113A28.
            ctx.R4 = 12u;
            var product = ctx.R7 * ctx.R4;
            ctx.R4 = product;
            ctx.R4 = ctx.R2 + ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B7A, true);
            goto L_02002B7A;

        L_02002B6A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 2, true);
            var lhs3 = ctx.R3;
            var rhs3 = 3u;
            var diff3 = lhs3 - rhs3;
            ctx.N = (int)diff3 < 0;
            ctx.V = (int)((lhs3 ^ rhs3) & (lhs3 ^ diff3)) < 0;
            // Indices 0 to 2 and above 6 go to the plain store, while 3 to 6 take records 4 to 7.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B76, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 2, true);
                var lhs6 = ctx.R3;
                var rhs6 = 6u;
                var diff6 = lhs6 - rhs6;
                ctx.N = (int)diff6 < 0;
                ctx.Z = diff6 == 0;
                ctx.V = (int)((lhs6 ^ rhs6) & (lhs6 ^ diff6)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B76, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 2, true);
                    // For index 4, R7 = 5, and the record lies at 0x02113A1C + 60 = 0x02113A58.
                    ctx.R7 = ctx.R3 + 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B62, true);
                    goto L_02002B62;
                }
            }

        L_02002B76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 2, true);
            // Each index has a word slot; index 12, for example, writes R5 to 0x027E0030. Control
            // then falls into L_02002B7A with R4 still zero.
            ctx.R7 = ctx.R3 << 2;
            Memory.Write32(ctx.R1 + ctx.R7, ctx.R5);

        L_02002B7A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 2, true);
            // A non-zero R4 is a record address. The record gets the value at +0, zero at +8 and 1
            // at +4.
            var entry = ctx.R4;
            ctx.Z = entry == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B86, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B60, 1, true) + CPUTiming.FetchCycles(0x02002B80, 3, true);
                Memory.Write32(ctx.R4, ctx.R5);
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                ctx.R7 = 1u;
                Memory.Write32(ctx.R4 + 4, ctx.R7);
            }

        L_02002B86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02002B80, 4, true);
            // The index advances and the mask shifts right, so bit 0 always belongs to the current
            // index. The loop repeats while the signed index is below 22, covering 22 bits in all.
            ctx.R3 = ctx.R3 + 1u;
            ctx.R6 = ctx.R6 >> 1;
            var index = ctx.R3;
            var limit = 22u;
            var remaining = index - limit;
            ctx.N = (int)remaining < 0;
            ctx.Z = remaining == 0;
            ctx.C = index >= limit;
            ctx.V = (int)((index ^ limit) & (index ^ remaining)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002B4E, true);
                goto L_02002B4E;
            }
            // Pops R4 to R7 from the frame built in the prologue and releases its 16 bytes.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02002B80, 2, true);
            var saved_sp = ctx.R13;
            var saved_frame = saved_sp;
            ctx.R4 = Memory.Read32(saved_frame);
            ctx.R5 = Memory.Read32(saved_frame + 4);
            ctx.R6 = Memory.Read32(saved_frame + 8);
            ctx.R7 = Memory.Read32(saved_frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saved_frame, 4, false);
            ctx.R13 = saved_sp + 16u;
            // The routine returns to R14, which was never saved. A target equal to a loop label
            // re-enters the loop, and any other address inside 0x02002B42 through 0x02002B9B
            // raises JumpError.
            var target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) == return_address) goto L_return;
            switch (target & ~1u)
            {
                case 0x02002B4E:
                    goto L_02002B4E;
                case 0x02002B62:
                    goto L_02002B62;
                case 0x02002B6A:
                    goto L_02002B6A;
                case 0x02002B76:
                    goto L_02002B76;
                case 0x02002B7A:
                    goto L_02002B7A;
                case 0x02002B86:
                    goto L_02002B86;
                default:
                    if ((target & ~1u) - 0x02002B42u < 90u)
                        throw JumpError("FUN_02002B40", 0x02002B90, target);
                    var temp_lr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, temp_lr, return_address);
                    break;
            }

        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002B9C - 0x02002BD0
        public static void FUN_02002B9C(RecompContext ctx)
        {
            NoteEntry(0x02002B9C);
            var return_address = ctx.R14 & ~1u;
            // A resume at 0x02002BBA skips the prologue and the call and continues with the code
            // that follows FUN_02002C20.
            if (!HasPendingResume || !TakePendingResume(0x02002BBA))
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02002B80, 2, true) + CPUTiming.FetchCycles(0x02002BA0, 13, true);
                NoteBlock(ctx, 0x02002B9C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02002B9C);
                // Pushes R3, R4, R5 and R14, so the return target later comes from the stack
                // rather than from R14.
                var sp = ctx.R13;
                var frame = sp - 16u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = sp - 16u;
                // R0 is the record number n. R4 becomes 1 << (n + 8), the mask bit that
                // FUN_02002B40 maps to record n, and R5 becomes 12n; for n = 2, R4 = 0x400 and R5
                // = 24.
                ctx.R3 = ctx.R0;
                ctx.R4 = 1u;
                var shift_base = ctx.R3;
                var shift_offset = 8u;
                var shift = shift_base + shift_offset;
                ctx.C = shift < shift_base;
                ctx.R3 = shift;
                // Only the low byte of the shift count is passed, as ARM register-specified shifts
                // use it.
                ctx.R4 = Shifter.LSL(ctx.R4, ctx.R3 & 0xFFu);
                ctx.R5 = ctx.R0;
                ctx.R3 = 12u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BC4);
                ctx.R0 = 0x02113A1C;
                var product = ctx.R3 * ctx.R5;
                ctx.R5 = product;
                // R1 goes to word +0 and R2 to word +8 of record n in the table at 0x02113A1C.
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BC8);
                ctx.R0 = 0x02113A24;
                Memory.Write32(ctx.R0 + ctx.R5, ctx.R2);
                // Adding zero copies the mask into R0 while setting all four flags; R0 is the
                // argument to FUN_02002C20.
                var mask = ctx.R4;
                var zero = 0u;
                var sum = mask + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < mask;
                ctx.V = (int)((mask ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002C20, true);
                // R14 is set to the Thumb return address 0x02002BBB, and 0x02002BBA is pushed as
                // the active call so that an unwind can resume there.
                ctx.R14 = 0x02002BBB;
                PushActiveCall(0x02002BBA);
                Funcs.FUN_02002C20(ctx);
                PopActiveCall();
                // While unwinding, if this method does not hold the resume point, it returns at
                // once without running the rest.
                if (IsUnwinding && !TryResumeAt(0x02002BBA))
                    return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02002BA0, 3, true) + CPUTiming.FetchCycles(0x02002BC0, 2, true);
            // R4 is ANDed with the call's result in R0, and word +4 of the record gets the masked
            // value. With R4 = 0x400, that value is zero unless the result has bit 10 set.
            var bits = ctx.R4;
            var addend = 0u;
            var copied = bits + addend;
            ctx.C = copied < bits;
            ctx.V = (int)((bits ^ copied) & (addend ^ copied)) < 0;
            ctx.R1 = copied;
            var masked = ctx.R1 & ctx.R0;
            ctx.N = (int)masked < 0;
            ctx.Z = masked == 0;
            ctx.R1 = masked;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BCC);
            ctx.R0 = 0x02113A20;
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R1);
            var saved_sp = ctx.R13;
            var saved_frame = saved_sp;
            ctx.R3 = Memory.Read32(saved_frame);
            ctx.R4 = Memory.Read32(saved_frame + 4);
            ctx.R5 = Memory.Read32(saved_frame + 8);
            // The saved R14 is popped straight into the branch target, and its bit 0 later sets
            // the Thumb bit in the CPSR.
            var target = Memory.Read32(saved_frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saved_frame, 4, false);
            ctx.R13 = saved_sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                // Covers 0x02002B9E through 0x02002BCF, the body of this routine past its entry.
                if ((target & ~1u) - 0x02002B9Eu < 50u)
                    throw JumpError("FUN_02002B9C", 0x02002BC2, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0xFF);
        }

        // Function bounds: 0x02002BD0 - 0x02002C20
        public static void FUN_02002BD0(RecompContext ctx)
        {
            NoteEntry(0x02002BD0);
            var return_address = ctx.R14 & ~1u;
            // A resume at 0x02002BEC skips the prologue and the call and continues with the final
            // store.
            if (!HasPendingResume || !TakePendingResume(0x02002BEC))
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02002BC0, 8, true) + CPUTiming.FetchCycles(0x02002BE0, 6, true);
                NoteBlock(ctx, 0x02002BD0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02002BD0);
                var sp = ctx.R13;
                var frame = sp - 16u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R4);
                Memory.Write32(frame + 8, ctx.R5);
                Memory.Write32(frame + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, true);
                ctx.R13 = sp - 16u;
                // R5 becomes 12n for record number n in R0, so the writes land in the table at
                // 0x02113A4C, which is record n + 4 of the 0x02113A1C table. R1 goes to +0 and R2
                // to +8.
                ctx.R3 = 12u;
                ctx.R5 = ctx.R0;
                var product = ctx.R3 * ctx.R5;
                ctx.R5 = product;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BF4);
                ctx.R3 = 0x02113A4C;
                ctx.R4 = 1u;
                Memory.Write32(ctx.R3 + ctx.R5, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BF8);
                ctx.R1 = 0x02113A54;
                Memory.Write32(ctx.R1 + ctx.R5, ctx.R2);
                // The mask is 1 << (n + 3), the bit that FUN_02002B40 maps to record n + 4; for n
                // = 1 it is 0x10. Unlike in FUN_02002B9C, this shift also sets N, Z and C.
                var shift_base = ctx.R0;
                var shift_offset = 3u;
                var shift = shift_base + shift_offset;
                ctx.C = shift < shift_base;
                ctx.V = (int)((shift_base ^ shift) & (shift_offset ^ shift)) < 0;
                ctx.R1 = shift;
                ctx.R0 = 1u;
                var mask = Shifter.LSL(ctx.R0, ctx.R1 & 0xFFu);
                ctx.N = (int)mask < 0;
                ctx.Z = mask == 0;
                ctx.C = Shifter.LSLCarry(ctx.R0, ctx.R1 & 0xFFu, ctx.C);
                ctx.R0 = mask;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02002C20, true);
                ctx.R14 = 0x02002BED;
                PushActiveCall(0x02002BEC);
                Funcs.FUN_02002C20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02002BEC))
                    return;
            }
            // Word +4 gets R4, which was loaded with 1 before the call, instead of a value masked
            // with the call's result in R0.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02002BE0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02002BFC);
            ctx.R0 = 0x02113A50;
            Memory.Write32(ctx.R0 + ctx.R5, ctx.R4);
            var saved_sp = ctx.R13;
            var saved_frame = saved_sp;
            ctx.R3 = Memory.Read32(saved_frame);
            ctx.R4 = Memory.Read32(saved_frame + 4);
            ctx.R5 = Memory.Read32(saved_frame + 8);
            // The return target is the R14 pushed in the prologue, and its bit 0 selects the state
            // written to the CPSR.
            var target = Memory.Read32(saved_frame + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(saved_frame, 4, false);
            ctx.R13 = saved_sp + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != return_address)
            {
                // Covers 0x02002BD2 through 0x02002BFF, the body of this routine past its entry.
                if ((target & ~1u) - 0x02002BD2u < 46u)
                    throw JumpError("FUN_02002BD0", 0x02002BF0, target);
                var temp_lr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, temp_lr, return_address);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((target & 1u) << 5), 0xFF);
        }

    }
}
