/*
 * Each method runs one short guest routine against the register context ctx, reading and writing
 * emulated memory through Memory and Loads and charging cycle costs to Scheduler.Cycles, with
 * HandleEvents called once the count reaches Scheduler.NextEvent. Several routines fill the first
 * words of the structure whose address arrives in R0, putting a constant into its first word and
 * zeroes or a loaded word into later offsets, then hand the same address back in R0. FUN_020250CC
 * builds on FUN_02025094 and then calls FUN_02025104 and FUN_020247D8, while FUN_02025038 and
 * FUN_020250AC both store 0x020FAA8C before calling FUN_02024848. Routines that call others keep
 * R4 and the return address in an eight-byte stack frame, and they can be re-entered at labelled
 * points through the pending-resume checks at their start. FUN_020250F0 zeroes a run of words
 * indexed from R1 through R2.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores 0x020FAA8C into the first word of the structure at R0, calls FUN_02024848
            /// with R0 unchanged and R1 still holding that constant, and returns the structure
            /// address in R0. R4 holds the address across the call and is restored from the stack
            /// before returning.
            /// </summary>
            public static void FUN_02025038(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x02025038);
                // The entry return address is captured here with bit 0 cleared because R14 is
                // overwritten at the call site below; the popped address is compared against it at
                // the end.
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint stackPointer;
                uint frame;
                uint source;
                uint zero;
                uint sum;
                uint returnAddress;
                // A pending resume aimed at the call's return site jumps straight to L0, so the
                // body before the call is not run a second time.
                if ((HasPendingResume && TakePendingResume(0x02025044)))
                    goto L0;
                // The fetch cost is charged before NoteBlock and the event check, so HandleEvents
                // sees a count that already includes this block.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025020, 4, true) + CPUTiming.FetchCycles(0x02025040, 2, true);
                NoteBlock(ctx, 0x02025038);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02025038);
                // Pushes R4 and then R14 into an eight-byte frame below R13; the pop at the end
                // reads them back from the same two slots.
                stackPointer = ctx.R13;
                frame = stackPointer - 8u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025048);
                ctx.R1 = 0x020FAA8C;
                source = ctx.R0;
                // Adding zero copies R0 into R4 while setting N and Z from the value; C and V
                // always come out clear because the sum equals the source.
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R4 = sum;
                // The constant is in the structure's first word before the call, so FUN_02024848
                // sees it already in place.
                Memory.Write32(ctx.R4, ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024848, true);
                // This is the return site 0x02025044 with bit 0 set, so the callee's own
                // pcsReturn32 (R14 with bit 0 cleared) equals 0x02025044 and its return check
                // matches.
                ctx.R14 = 0x02025045;
                PushActiveCall(0x02025044);
                Funcs.FUN_02024848(ctx);
                PopActiveCall();
                // When an unwind is in progress and TryResumeAt does not accept this site, the
                // method returns at once without running the pop and return below.
                if ((IsUnwinding && !TryResumeAt(0x02025044)))
                    return;
            L0:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02025040, 2, true);
                // Moves the saved structure address back into R0 as the result, again through an
                // add of zero that leaves C and V clear.
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                stackPointer = ctx.R13;
                ctx.R4 = Memory.Read32(stackPointer);
                returnAddress = Memory.Read32(stackPointer + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                ctx.R13 = stackPointer + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                // A popped address other than the one this method was entered with is dispatched
                // instead of returned to; one inside this method's own span, 0x0202503A to
                // 0x0202504B, throws JumpError.
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    if ((returnAddress & ~1u) >= 0x0202503A && (returnAddress & ~1u) <= 0x0202504B)
                        throw JumpError("FUN_02025038", 0x02025046, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    // IndirectJump runs the code at the popped address, then TailJump gets the
                    // current R14 and the entry return address before the Thumb bit is written
                    // below.
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address so
                // the caller resumes in the right instruction set.
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((returnAddress & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// Zeroes the seven words from R0 to R0+24, then copies the word read from 0x02FFFC3C
            /// into R0+28, filling 32 bytes in all. It calls nothing, so it needs no stack frame
            /// and returns through R14 directly, with R0 unchanged and R1 holding the loaded word.
            /// </summary>
            public static void FUN_0202504C(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x0202504C);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint zero;
                uint returnAddress;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025040, 10, true) + CPUTiming.FetchCycles(0x02025060, 2, true);
                NoteBlock(ctx, 0x0202504C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0202504C);
                // Moving zero into R1 sets Z and clears N; C and V keep whatever values they held
                // before.
                zero = 0;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R1 = zero;
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                Memory.Write32(ctx.R0 + 16, ctx.R1);
                Memory.Write32(ctx.R0 + 20, ctx.R1);
                Memory.Write32(ctx.R0 + 24, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025064);
                ctx.R1 = 0x02FFFC3C;
                // Loads.Word reads the word at the address in R1, so the value stored at offset 28
                // is that word, not 0x02FFFC3C itself.
                ctx.R1 = Loads.Word(ctx.R1);
                Memory.Write32(ctx.R0 + 28, ctx.R1);
                returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    if ((returnAddress & ~1u) >= 0x0202504E && (returnAddress & ~1u) <= 0x02025067)
                        throw JumpError("FUN_0202504C", 0x02025062, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// Writes 0x020FAA9C into the first word of the structure at R0 and zeroes the words at
            /// offsets 12, 8 and 4, covering 16 bytes. It returns through R14 with R0 unchanged and
            /// R1 left at zero.
            /// </summary>
            public static void FUN_02025068(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x02025068);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint zero;
                uint returnAddress;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025060, 7, true);
                NoteBlock(ctx, 0x02025068);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02025068);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025078);
                ctx.R1 = 0x020FAA9C;
                Memory.Write32(ctx.R0, ctx.R1);
                zero = 0;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R1 = zero;
                // The offsets are distinct and all receive the same zero, so the store order 12,
                // 8, 4 does not change the result.
                Memory.Write32(ctx.R0 + 12, ctx.R1);
                Memory.Write32(ctx.R0 + 8, ctx.R1);
                Memory.Write32(ctx.R0 + 4, ctx.R1);
                returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    if ((returnAddress & ~1u) >= 0x0202506A && (returnAddress & ~1u) <= 0x0202507B)
                        throw JumpError("FUN_02025068", 0x02025074, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// Calls FUN_0201AC5C with R0 = 0x021218AC, R1 = 3, R2 = 16 and R3 = 0x02024F91, and
            /// returns whatever that call leaves in R0. R3 is pushed with R14 before being
            /// overwritten and popped back afterwards, so the caller gets its R3 value back.
            /// </summary>
            public static void FUN_0202507C(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x0202507C);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint stackPointer;
                uint frame;
                uint length;
                uint returnAddress;
                if ((HasPendingResume && TakePendingResume(0x0202508A)))
                    goto L0;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025060, 2, true) + CPUTiming.FetchCycles(0x02025080, 5, true);
                NoteBlock(ctx, 0x0202507C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x0202507C);
                stackPointer = ctx.R13;
                frame = stackPointer - 8u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202508C);
                ctx.R0 = 0x021218AC;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02025090);
                ctx.R3 = 0x02024F91;
                ctx.R1 = 3;
                // R2 is set through a flag-setting move, so Z and N both end clear while C and V
                // keep their earlier values.
                length = 16;
                ctx.N = (int)length < 0;
                ctx.Z = length == 0;
                ctx.R2 = length;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC5C, true);
                ctx.R14 = 0x0202508B;
                PushActiveCall(0x0202508A);
                Funcs.FUN_0201AC5C(ctx);
                PopActiveCall();
                if ((IsUnwinding && !TryResumeAt(0x0202508A)))
                    return;
            L0:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02025080, 1, true);
                stackPointer = ctx.R13;
                ctx.R3 = Memory.Read32(stackPointer);
                returnAddress = Memory.Read32(stackPointer + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                ctx.R13 = stackPointer + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    // Only an address inside this method's span, 0x0202507E to 0x02025093, throws;
                    // any other mismatched address is dispatched through IndirectJump.
                    if ((returnAddress & ~1u) >= 0x0202507E && (returnAddress & ~1u) <= 0x02025093)
                        throw JumpError("FUN_0202507C", 0x0202508A, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((returnAddress & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// Fills a 24-byte structure at R0 with 0x020FAAE4 in the first word and zero in the
            /// words at offsets 4, 8, 12, 16 and 20. R0 comes back unchanged, R1 holds the constant
            /// and R2 holds zero. FUN_020250CC calls this and then overwrites the first word with
            /// its own constant.
            /// </summary>
            public static void FUN_02025094(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x02025094);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint zero;
                uint returnAddress;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02025080, 6, true) + CPUTiming.FetchCycles(0x020250A0, 3, true);
                NoteBlock(ctx, 0x02025094);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x02025094);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020250A8);
                ctx.R1 = 0x020FAAE4;
                zero = 0;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R2 = zero;
                Memory.Write32(ctx.R0 + 4, ctx.R2);
                Memory.Write32(ctx.R0 + 12, ctx.R2);
                Memory.Write32(ctx.R0 + 8, ctx.R2);
                // The first word is written between the zero stores; since every offset is
                // distinct, the order does not change the final contents.
                Memory.Write32(ctx.R0, ctx.R1);
                Memory.Write32(ctx.R0 + 20, ctx.R2);
                Memory.Write32(ctx.R0 + 16, ctx.R2);
                returnAddress = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    if ((returnAddress & ~1u) >= 0x02025096 && (returnAddress & ~1u) <= 0x020250AB)
                        throw JumpError("FUN_02025094", 0x020250A4, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((ctx.R14 & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// If the word at offset 16 of the structure at R0 is a non-zero pointer, the word it
            /// points to is set to zero; then 0x020FAA8C goes into the first word and FUN_02024848
            /// is called with the structure address, which is also returned in R0. After
            /// FUN_02025094 alone, offset 16 is zero, so the clearing step is skipped.
            /// </summary>
            public static void FUN_020250AC(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x020250AC);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint stackPointer;
                uint frame;
                uint pointer;
                uint source;
                uint zero;
                uint sum;
                uint returnAddress;
                // There are two resume points: 0x020250BA is the join after the null test and
                // 0x020250C4 is the return site of the call.
                if ((HasPendingResume && TakePendingResume(0x020250BA)))
                    goto L0;
                if ((HasPendingResume && TakePendingResume(0x020250C4)))
                    goto L1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250A0, 5, true);
                NoteBlock(ctx, 0x020250AC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020250AC);
                stackPointer = ctx.R13;
                frame = stackPointer - 8u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;
                ctx.R4 = ctx.R0;
                // For example, if the word at R4+16 is 0x02100000, the word at 0x02100000 is set
                // to zero; if it is zero, nothing is written and control jumps to L0.
                ctx.R1 = Loads.Word(ctx.R4 + 16);
                pointer = ctx.R1;
                ctx.Z = pointer == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020250BA, true);
                    goto L0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250A0, 2, true);
                ctx.R0 = 0;
                // R1 still holds the pointer loaded above, so the zero goes to the word it points
                // to, not into the structure itself.
                Memory.Write32(ctx.R1, ctx.R0);
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250A0, 3, true) + CPUTiming.FetchCycles(0x020250C0, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020250C8);
                ctx.R0 = 0x020FAA8C;
                Memory.Write32(ctx.R4, ctx.R0);
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024848, true);
                ctx.R14 = 0x020250C5;
                PushActiveCall(0x020250C4);
                Funcs.FUN_02024848(ctx);
                PopActiveCall();
                if ((IsUnwinding && !TryResumeAt(0x020250C4)))
                    return;
            L1:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020250C0, 2, true);
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                stackPointer = ctx.R13;
                ctx.R4 = Memory.Read32(stackPointer);
                returnAddress = Memory.Read32(stackPointer + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                ctx.R13 = stackPointer + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    // A popped address of 0x020250BA re-enters the block at L0 and runs the store
                    // and call again; any other address from 0x020250AE to 0x020250CB throws
                    // JumpError.
                    if ((returnAddress & ~1u) == 0x020250BA)
                        goto L0;
                    if ((returnAddress & ~1u) >= 0x020250AE && (returnAddress & ~1u) <= 0x020250CB)
                        throw JumpError("FUN_020250AC", 0x020250C6, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((returnAddress & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// Sets up the structure at R0 through three calls that each receive its address in R0.
            /// FUN_02025094 fills six words, the first word is then replaced with 0x020FAAD0 before
            /// FUN_02025104 runs, and FUN_020247D8 is called last with R1 = 1 and R2 = 0. The
            /// structure address is returned in R0.
            /// </summary>
            public static void FUN_020250CC(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x020250CC);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint stackPointer;
                uint frame;
                uint source;
                uint zero;
                uint sum;
                uint returnAddress;
                // Each resume check matches one call's return site, so resuming skips the calls
                // that already ran.
                if ((HasPendingResume && TakePendingResume(0x020250D4)))
                    goto L0;
                if ((HasPendingResume && TakePendingResume(0x020250DE)))
                    goto L1;
                if ((HasPendingResume && TakePendingResume(0x020250E8)))
                    goto L2;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250C0, 4, true);
                NoteBlock(ctx, 0x020250CC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020250CC);
                stackPointer = ctx.R13;
                frame = stackPointer - 8u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;
                // R4 keeps the structure address across all three calls and is restored from the
                // stack at the end; the code relies on each callee leaving R4 as it found it.
                source = ctx.R0;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R4 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025094, true);
                ctx.R14 = 0x020250D5;
                PushActiveCall(0x020250D4);
                Funcs.FUN_02025094(ctx);
                PopActiveCall();
                if ((IsUnwinding && !TryResumeAt(0x020250D4)))
                    return;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250C0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020250EC);
                // This store must follow FUN_02025094, which writes 0x020FAAE4 to the same word;
                // in the other order, FUN_02025104 would see 0x020FAAE4 instead.
                ctx.R0 = 0x020FAAD0;
                Memory.Write32(ctx.R4, ctx.R0);
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025104, true);
                ctx.R14 = 0x020250DF;
                PushActiveCall(0x020250DE);
                Funcs.FUN_02025104(ctx);
                PopActiveCall();
                if ((IsUnwinding && !TryResumeAt(0x020250DE)))
                    return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250C0, 1, true) + CPUTiming.FetchCycles(0x020250E0, 4, true);
                // Only C and V come from this add; N and Z are then set by the move of zero into
                // R2 below, so Z ends set and N clear.
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                ctx.R1 = 1;
                zero = 0;
                ctx.N = (int)zero < 0;
                ctx.Z = zero == 0;
                ctx.R2 = zero;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
                ctx.R14 = 0x020250E9;
                PushActiveCall(0x020250E8);
                Funcs.FUN_020247D8(ctx);
                PopActiveCall();
                if ((IsUnwinding && !TryResumeAt(0x020250E8)))
                    return;
            L2:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020250E0, 2, true);
                source = ctx.R4;
                zero = 0;
                sum = source + zero;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < source;
                ctx.V = (int)((source ^ sum) & (zero ^ sum)) < 0;
                ctx.R0 = sum;
                stackPointer = ctx.R13;
                ctx.R4 = Memory.Read32(stackPointer);
                returnAddress = Memory.Read32(stackPointer + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                ctx.R13 = stackPointer + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                if ((returnAddress & ~1u) != pcsReturn32)
                {
                    if ((returnAddress & ~1u) >= 0x020250CE && (returnAddress & ~1u) <= 0x020250EF)
                        throw JumpError("FUN_020250CC", 0x020250EA, returnAddress);
                    uint tcsReturn32 = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, tcsReturn32, pcsReturn32);
                }
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((returnAddress & 1u) << 5)), 0xFF);
            }
            /// <summary>
            /// While R1 is at most R2 in a signed comparison, stores R4, which is set to zero, into
            /// the word at R0 + 24 + 4 × R1 and increments R1. For R1 = 0 and R2 = 2 it clears
            /// R0+24, R0+28 and R0+32 and leaves R1 = 3; if R1 starts above R2, nothing is written.
            /// R0 and R2 are unchanged on return.
            /// </summary>
            public static void FUN_020250F0(LibRecomp.RecompContext ctx)
            {
                NoteEntry(0x020250F0);
                uint pcsReturn32 = ctx.R14 & ~1u;
                uint stackPointer;
                uint frame;
                uint index;
                uint count;
                uint difference;
                uint returnAddress;
                uint target;
                uint tcsReturn32;
                // The two resume points are the loop body at 0x020250F6 and the loop test at
                // 0x020250FE, not call sites; entering either one continues the loop with the R1
                // and R2 already in ctx.
                if ((HasPendingResume && TakePendingResume(0x020250F6)))
                    goto L0;
                if ((HasPendingResume && TakePendingResume(0x020250FE)))
                    goto L1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250E0, 3, true);
                NoteBlock(ctx, 0x020250F0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020250F0);
                stackPointer = ctx.R13;
                frame = stackPointer - 8u;
                Memory.Write32(frame, ctx.R4);
                Memory.Write32(frame + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
                ctx.R13 = stackPointer - 8u;
                ctx.R4 = 0;
                // The loop starts at its test, so a range where R1 already exceeds R2 writes
                // nothing.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020250FE, true);
                goto L1;
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020250E0, 4, true);
                // NoteBlock and the event check run on every pass through the body, so a long
                // range can reach HandleEvents partway through the loop.
                NoteBlock(ctx, 0x020250F6);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x020250F6);
                // Shifting R1 left by 2 turns the index into a byte offset, so index 0 lands at
                // offset 24 and index 1 at offset 28.
                ctx.R3 = ctx.R1 << 2;
                ctx.R3 = ctx.R0 + ctx.R3;
                Memory.Write32(ctx.R3 + 24, ctx.R4);
                ctx.R1 = ctx.R1 + 1;
            L1:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020250E0, 1, true) + CPUTiming.FetchCycles(0x02025100, 1, true);
                    index = ctx.R1;
                    count = ctx.R2;
                    difference = index - count;
                    ctx.N = (int)difference < 0;
                    ctx.Z = difference == 0;
                    // C records an unsigned no-borrow, but the loop test uses only Z, N and V,
                    // which together give a signed less-or-equal.
                    ctx.C = index >= count;
                    ctx.V = (int)((index ^ count) & (index ^ difference)) < 0;
                    // Z set or N differing from V means R1 ≤ R2 as signed numbers; for example, R1
                    // = 0xFFFFFFFF (that is, -1) with R2 = 0 still runs the body, and the offset
                    // wraps so the first write lands at R0+20.
                    if ((ctx.Z || ctx.N != ctx.V))
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020250F6, true);
                        goto L0;
                    }
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02025100, 1, true);
                    stackPointer = ctx.R13;
                    ctx.R4 = Memory.Read32(stackPointer);
                    returnAddress = Memory.Read32(stackPointer + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stackPointer, 2, false);
                    ctx.R13 = stackPointer + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
                    // A popped address equal to the entry return address skips the dispatch and
                    // goes straight to writing the Thumb bit at L2.
                    if ((returnAddress & ~1u) == pcsReturn32)
                        goto L2;
                    target = returnAddress & ~1u;
                    // A popped address equal to the loop body re-enters it at L0, and one equal to
                    // the loop test makes the do-while run the test again.
                    if (target == 0x020250F6)
                        goto L0;
                } while (target == 0x020250FE);
                // Any other address inside this method's span, 0x020250F2 to 0x02025103, throws
                // JumpError instead of being dispatched.
                if ((returnAddress & ~1u) >= 0x020250F2 && (returnAddress & ~1u) <= 0x02025103)
                    throw JumpError("FUN_020250F0", 0x02025102, returnAddress);
                tcsReturn32 = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, tcsReturn32, pcsReturn32);
            L2:
                ctx.WriteCPSR(((ctx.CPSR & ~(uint)0x20) | ((returnAddress & 1u) << 5)), 0xFF);
            }
        }
    }
}
