/*
 * Runs one ARM9 routine against the register context ctx, operating on the object whose address
 * arrives in R0 and is kept in R5 for the whole body. It pushes R3–R7 and LR and reserves 96 bytes
 * of stack. Bits 1–2 of the halfword at object+24 decide whether FUN_0204393C is called. Bit 0 of
 * that halfword decides whether a chain of helper calls runs: the chain fills stack buffers,
 * updates the block at object+408 and hands a stack copy to FUN_02033104. The body is cut into
 * stages that end at each call so a pending resume can re-enter right after that call, and the
 * shared epilogue returns 1 in R0.
 */
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object address and R14 to hold the caller's return address. On a
        /// normal exit R0 is 1, R3–R7 are restored and the stack pointer is back where it started.
        /// </summary>
        public static void FUN_020439E4(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33831396u);
            // Bit 0 of the return address only marks Thumb state, so it is masked off here and in
            // the later comparison against the popped LR.
            uint returnTarget = ctx.R14 & 4294967294u;
            // Stage -1 is the prologue. Stages 0–8 each start at the instruction after one helper
            // call, and stage 9 is the shared epilogue after the last if block.
            int stage = -1;
            // Each resume address is the return point of one call below and selects the stage that
            // follows that call. Resuming skips the prologue, so ctx.R13, R4–R7 and the stack
            // frame must still hold the values from the interrupted run. If no address matches,
            // stage stays -1 and the routine starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33831426u))
                {
                    stage = 0;
                }
                else if (Recomp.TakePendingResume(33831442u))
                {
                    stage = 1;
                }
                else if (Recomp.TakePendingResume(33831480u))
                {
                    stage = 2;
                }
                else if (Recomp.TakePendingResume(33831524u))
                {
                    stage = 3;
                }
                else if (Recomp.TakePendingResume(33831552u))
                {
                    stage = 4;
                }
                else if (Recomp.TakePendingResume(33831562u))
                {
                    stage = 5;
                }
                else if (Recomp.TakePendingResume(33831570u))
                {
                    stage = 6;
                }
                else if (Recomp.TakePendingResume(33831584u))
                {
                    stage = 7;
                }
                else if (Recomp.TakePendingResume(33831618u))
                {
                    stage = 8;
                }
                else if (Recomp.TakePendingResume(33831652u))
                {
                    stage = 9;
                }
            }

            // The loop only repeats through the continue statements in the epilogue, when the
            // popped return address is an entry point inside this routine.
            while (true)
            {
                if (stage == -1)
                {
                    // Each block adds the fetch cost of its instructions to the scheduler's cycle
                    // counter.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831392u, 8, true);
                    Recomp.NoteBlock(ctx, 33831396u);
                    // Pending scheduler events are handled once the counter reaches NextEvent,
                    // before any guest state changes.
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 33831396u);
                    }
                    // Pushes R3, R4–R7 and LR as six consecutive words, the lowest address first.
                    // The epilogue pops them from the same offsets, so the order must match.
                    uint oldStack = ctx.R13;
                    uint frame = oldStack - 24u;
                    NTRModern.ARM9.Memory.Write32(frame, ctx.R3);
                    NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5);
                    NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6);
                    NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7);
                    NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14);
                    // The six stores form one sequential burst, so a burst discount is taken back
                    // off the counter.
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                    ctx.R13 = oldStack - 24u;
                    // Reserves 96 bytes of locals below the 24-byte save area. The locals used
                    // later are sp+4, sp+8, the buffers at sp+12 and sp+48, and a 12-byte copy at
                    // sp+84; [sp] carries a stack argument.
                    ctx.R13 = ctx.R13 - 96u;
                    uint objectBase = ctx.R0;
                    uint zeroAddend = 0u;
                    uint objectCopy = objectBase + zeroAddend;
                    ctx.V = (int)((objectBase ^ objectCopy) & (zeroAddend ^ objectCopy)) < 0;
                    ctx.R5 = objectCopy;
                    ctx.R1 = 24u;
                    // Shifting the halfword at object+24 left by 29 and then arithmetically right
                    // by 30 extracts bits 1–2 as a signed value from -2 to 1. Example: 0x0006
                    // gives 0xC0000000 after the left shift and -1 after the right shift.
                    ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                    ctx.R1 = ctx.R1 << 29;
                    uint direction = (uint)((int)ctx.R1 >> 30);
                    ctx.Z = direction == 0u;
                    ctx.R3 = direction;
                    // When the two-bit field is zero, the call to FUN_0204393C is skipped and
                    // control goes straight to stage 0.
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33831426u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831392u, 6, true) + CPUTiming.FetchCycles(33831424u, 1, true);
                        // 242 << 2 = 968, so R2 is the unsigned halfword at object+968. R1 is that
                        // halfword times the signed field, and R0 is still the object address.
                        ctx.R1 = 242u;
                        ctx.R1 = ctx.R1 << 2;
                        ctx.R2 = Loads.Halfword(ctx.R5 + ctx.R1);
                        uint step = ctx.R2;
                        uint stepAddend = 0u;
                        uint stepCopy = step + stepAddend;
                        ctx.C = stepCopy < step;
                        ctx.V = (int)((step ^ stepCopy) & (stepAddend ^ stepCopy)) < 0;
                        ctx.R1 = stepCopy;
                        uint product = ctx.R3 * ctx.R1;
                        ctx.R1 = product;
                        ctx.N = (int)product < 0;
                        ctx.Z = product == 0u;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33831228u, true);
                        // The return address is one past the resume point; its low bit set marks a
                        // Thumb return under ARM interworking.
                        ctx.R14 = 33831427u;
                        Recomp.PushActiveCall(33831426u);
                        Funcs.FUN_0204393C(ctx);
                        Recomp.PopActiveCall();
                        // Appears after every call. If an unwind is in progress and this return
                        // point is not accepted for resuming, the method returns at once so the
                        // unwind reaches outer frames. Otherwise it falls into the next stage.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831426u))
                        {
                            return;
                        }
                    }
                    stage = 0;
                }

                if (stage == 0)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831424u, 4, true);
                    // Bit 0 of the halfword at object+24 gates all of stages 1–8. When the bit is
                    // clear, the routine jumps to the epilogue and still returns 1.
                    ctx.R0 = Loads.Halfword(ctx.R5 + 24u);
                    ctx.R0 = ctx.R0 << 31;
                    uint pendingFlag = ctx.R0 >> 31;
                    ctx.Z = pendingFlag == 0u;
                    ctx.C = (ctx.R0 & 1073741824u) != 0u;
                    ctx.R0 = pendingFlag;
                    if (ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33831652u, true);
                        stage = 9;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831424u, 4, true);
                        // R0 and R6 are both zeroed before FUN_020281F0. Stage 2 later adds R6
                        // into the high word of a 64-bit sum.
                        ctx.R0 = 0u;
                        uint cleared = 0u;
                        ctx.N = (int)cleared < 0;
                        ctx.Z = cleared == 0u;
                        ctx.R6 = cleared;
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33718768u, false);
                        ctx.R14 = 33831443u;
                        Recomp.PushActiveCall(33831442u);
                        Funcs.FUN_020281F0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831442u))
                        {
                            return;
                        }
                        stage = 1;
                    }
                }

                if (stage == 1)
                {
                    // The result of FUN_020281F0 is kept at sp+4 and reloaded in stage 8 as the
                    // first argument of FUN_02033104.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33831424u, 7, true) + CPUTiming.FetchCycles(33831456u, 12, true);
                    ctx.R2 = ctx.R13 + 84u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33831660u);
                    // Copies three words from the fixed address into sp+84..sp+95: two words with
                    // a paired load and store, then a third word. The pointer sp+84 is saved at
                    // sp+8 for stage 8.
                    ctx.R3 = 34483804u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                    uint source = ctx.R3;
                    ctx.R0 = NTRModern.ARM9.Memory.Read32(source);
                    ctx.R1 = NTRModern.ARM9.Memory.Read32(source + 4u);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(source, 2, false);
                    ctx.R3 = source + 8u;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R2);
                    uint destination = ctx.R2;
                    NTRModern.ARM9.Memory.Write32(destination, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(destination + 4u, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(destination, 2, true);
                    ctx.R2 = destination + 8u;
                    ctx.R0 = Loads.Word(ctx.R3);
                    ctx.R4 = 102u;
                    NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = 243u;
                    ctx.R0 = ctx.R0 << 2;
                    // 243 << 2 = 972. The word at object+972 goes in R0 and its sign extension in
                    // R1, forming a signed 64-bit argument.
                    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                    // 79 << 6 = 5056. With R3 zero, R2:R3 forms the 64-bit value 5056 for
                    // FUN_020185C8.
                    ctx.R2 = 79u;
                    ctx.R1 = (uint)((int)ctx.R0 >> 31);
                    ctx.R2 = ctx.R2 << 6;
                    ctx.R3 = 0u;
                    // 102 << 2 = 408, so R4 stays the offset of the block at object+408 for stages
                    // 5–8.
                    uint fieldOffset = ctx.R4 << 2;
                    ctx.N = (int)fieldOffset < 0;
                    ctx.Z = fieldOffset == 0u;
                    ctx.C = (ctx.R4 & 1073741824u) != 0u;
                    ctx.R4 = fieldOffset;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33654216u, false);
                    ctx.R14 = 33831481u;
                    Recomp.PushActiveCall(33831480u);
                    Funcs.FUN_020185C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831480u))
                    {
                        return;
                    }
                    stage = 2;
                }

                if (stage == 2)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831456u, 4, true) + CPUTiming.FetchCycles(33831488u, 16, true) + CPUTiming.FetchCycles(33831520u, 2, true);
                    // Treats R1:R0 as a 64-bit result, adds 2048 (2 << 10) and shifts right by 12,
                    // rounding to the nearest multiple of 4096. R6 is also added into the high
                    // word. Only the low 32 bits are kept in R6. Example: with R0 = 0x00001800, R1
                    // = 0 and R6 = 0, the result is 0x3800 >> 12 = 3.
                    ctx.R2 = 2u;
                    ctx.R2 = ctx.R2 << 10;
                    uint lowWord = ctx.R0;
                    uint rounding = ctx.R2;
                    uint roundedLow = lowWord + rounding;
                    ctx.C = roundedLow < lowWord;
                    ctx.R2 = roundedLow;
                    ctx.R1 = ctx.R1 + ctx.R6 + (uint)(ctx.C ? 1 : 0);
                    ctx.R0 = ctx.R1 << 20;
                    ctx.R6 = ctx.R2 >> 12;
                    ctx.R6 = ctx.R6 | ctx.R0;
                    ctx.R0 = 243u;
                    ctx.R0 = ctx.R0 << 2;
                    ctx.R0 = ctx.R0 - 6u;
                    // Reads the unsigned halfword at object+966 (972 - 6). Shifting right by 4
                    // drops the low four bits to form an index.
                    ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33831664u);
                    // Stage 3 indexes the same table through R7 again, so this value has to
                    // survive the call to FUN_01FF8134.
                    ctx.R7 = 34462712u;
                    ctx.R0 = (uint)((int)ctx.R0 >> 4);
                    // Each index selects a pair of signed halfwords 4 bytes apart in the table at
                    // R7. Example: halfword 0x0130 gives index 19, so the two reads use table
                    // offsets 76 and 78.
                    ctx.R2 = ctx.R0 << 1;
                    ctx.R1 = ctx.R2 << 1;
                    uint tableIndex = ctx.R2;
                    uint one = 1u;
                    uint nextIndex = tableIndex + one;
                    ctx.V = (int)((tableIndex ^ nextIndex) & (one ^ nextIndex)) < 0;
                    ctx.R2 = nextIndex;
                    uint nextOffset = ctx.R2 << 1;
                    ctx.N = (int)nextOffset < 0;
                    ctx.Z = nextOffset == 0u;
                    ctx.C = (ctx.R2 & 2147483648u) != 0u;
                    ctx.R2 = nextOffset;
                    ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R1);
                    ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R2);
                    // FUN_01FF8134 receives the buffer sp+48 in R0 and the two table halfwords in
                    // R1 and R2.
                    ctx.R0 = ctx.R13 + 48u;
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831525u;
                    Recomp.PushActiveCall(33831524u);
                    Funcs.FUN_01FF8134(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831524u))
                    {
                        return;
                    }
                    stage = 3;
                }

                if (stage == 3)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831520u, 14, true);
                    ctx.R0 = 243u;
                    ctx.R0 = ctx.R0 << 2;
                    ctx.R0 = ctx.R0 - 8u;
                    // Same lookup as stage 2 but driven by the halfword at object+964 (972 - 8).
                    // The pair goes to FUN_01FF8118 with the buffer sp+12.
                    ctx.R0 = Loads.Halfword(ctx.R5 + ctx.R0);
                    ctx.R0 = (uint)((int)ctx.R0 >> 4);
                    ctx.R2 = ctx.R0 << 1;
                    ctx.R1 = ctx.R2 << 1;
                    uint tableIndex = ctx.R2;
                    uint one = 1u;
                    uint nextIndex = tableIndex + one;
                    ctx.V = (int)((tableIndex ^ nextIndex) & (one ^ nextIndex)) < 0;
                    ctx.R2 = nextIndex;
                    uint nextOffset = ctx.R2 << 1;
                    ctx.N = (int)nextOffset < 0;
                    ctx.Z = nextOffset == 0u;
                    ctx.C = (ctx.R2 & 2147483648u) != 0u;
                    ctx.R2 = nextOffset;
                    ctx.R1 = Loads.SignedHalfword(ctx.R7 + ctx.R1);
                    ctx.R2 = Loads.SignedHalfword(ctx.R7 + ctx.R2);
                    ctx.R0 = ctx.R13 + 12u;
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831553u;
                    Recomp.PushActiveCall(33831552u);
                    Funcs.FUN_01FF8118(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831552u))
                    {
                        return;
                    }
                    stage = 4;
                }

                if (stage == 4)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831552u, 5, true);
                    // FUN_01FF844C is called with sp+48, sp+12 and sp+48 again, so its third
                    // argument is the same buffer as its first.
                    ctx.R0 = ctx.R13 + 48u;
                    ctx.R1 = ctx.R13 + 12u;
                    uint matrix = ctx.R0;
                    uint zeroAddend = 0u;
                    uint matrixCopy = matrix + zeroAddend;
                    ctx.N = (int)matrixCopy < 0;
                    ctx.Z = matrixCopy == 0u;
                    ctx.C = matrixCopy < matrix;
                    ctx.V = (int)((matrix ^ matrixCopy) & (zeroAddend ^ matrixCopy)) < 0;
                    ctx.R2 = matrixCopy;
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831563u;
                    Recomp.PushActiveCall(33831562u);
                    Funcs.FUN_01FF844C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831562u))
                    {
                        return;
                    }
                    stage = 5;
                }

                if (stage == 5)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831552u, 4, true);
                    // FUN_01FF8024 receives sp+48 and object+408 (R5 + R4).
                    ctx.R0 = ctx.R13 + 48u;
                    uint objectBase = ctx.R5;
                    uint fieldOffset = ctx.R4;
                    uint fieldAddress = objectBase + fieldOffset;
                    ctx.N = (int)fieldAddress < 0;
                    ctx.Z = fieldAddress == 0u;
                    ctx.C = fieldAddress < objectBase;
                    ctx.V = (int)((objectBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
                    ctx.R1 = fieldAddress;
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831571u;
                    Recomp.PushActiveCall(33831570u);
                    Funcs.FUN_01FF8024(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831570u))
                    {
                        return;
                    }
                    stage = 6;
                }

                if (stage == 6)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831552u, 7, true);
                    // FUN_01FF877C receives object+408 twice, in R0 and R1. The rounded value from
                    // stage 2 goes in R2, in R3 and at [sp] as a stack argument.
                    ctx.R0 = ctx.R5 + ctx.R4;
                    ctx.R1 = ctx.R0;
                    ctx.R2 = ctx.R6;
                    uint scale = ctx.R6;
                    uint zeroAddend = 0u;
                    uint scaleCopy = scale + zeroAddend;
                    ctx.N = (int)scaleCopy < 0;
                    ctx.Z = scaleCopy == 0u;
                    ctx.C = scaleCopy < scale;
                    ctx.V = (int)((scale ^ scaleCopy) & (zeroAddend ^ scaleCopy)) < 0;
                    ctx.R3 = scaleCopy;
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831585u;
                    Recomp.PushActiveCall(33831584u);
                    Funcs.FUN_01FF877C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831584u))
                    {
                        return;
                    }
                    stage = 7;
                }

                if (stage == 7)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831584u, 16, true) + CPUTiming.FetchCycles(33831616u, 1, true);
                    // The word at object+996 (972 + 24) becomes the stack argument at [sp]. R2 and
                    // R3 receive the words at object+988 and object+992.
                    ctx.R0 = 243u;
                    ctx.R0 = ctx.R0 << 2;
                    ctx.R0 = ctx.R0 + 24u;
                    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                    ctx.R2 = 243u;
                    ctx.R3 = 243u;
                    ctx.R2 = ctx.R2 << 2;
                    ctx.R3 = ctx.R3 << 2;
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                    ctx.R2 = ctx.R2 + 16u;
                    ctx.R3 = ctx.R3 + 20u;
                    // Both R0 and R1 point at object+408 for FUN_01FF86B8.
                    ctx.R0 = ctx.R5 + ctx.R4;
                    ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
                    ctx.R3 = Loads.Word(ctx.R5 + ctx.R3);
                    uint matrix = ctx.R0;
                    uint zeroAddend = 0u;
                    uint matrixCopy = matrix + zeroAddend;
                    ctx.N = (int)matrixCopy < 0;
                    ctx.Z = matrixCopy == 0u;
                    ctx.C = matrixCopy < matrix;
                    ctx.V = (int)((matrix ^ matrixCopy) & (zeroAddend ^ matrixCopy)) < 0;
                    ctx.R1 = matrixCopy;
                    NTRModern.ARM9.Scheduler.Cycles += 2L;
                    ctx.R14 = 33831619u;
                    Recomp.PushActiveCall(33831618u);
                    Funcs.FUN_01FF86B8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831618u))
                    {
                        return;
                    }
                    stage = 8;
                }

                if (stage == 8)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33831616u, 15, true) + CPUTiming.FetchCycles(33831648u, 2, true);
                    ctx.R0 = 1u;
                    // 408 + 60 = 468, so the halfword at object+468 is set to 1. R4 is not used
                    // for the object+408 block after this point.
                    ctx.R4 = ctx.R4 + 60u;
                    NTRModern.ARM9.Memory.Write16(ctx.R5 + ctx.R4, (ushort)ctx.R0);
                    ctx.R1 = Loads.Halfword(ctx.R5 + 24u);
                    ctx.R0 = 1u;
                    // Clears bit 0 of the halfword at object+24, the bit tested in stage 0. Later
                    // calls skip stages 1–8 until something sets the bit again.
                    ctx.R1 = ctx.R1 & ~ctx.R0;
                    ctx.R0 = 243u;
                    NTRModern.ARM9.Memory.Write16(ctx.R5 + 24u, (ushort)ctx.R1);
                    ctx.R0 = ctx.R0 << 2;
                    // sp+88 is the second word of the copy at sp+84. The word at object+972 is
                    // added into it with ordinary 32-bit wraparound.
                    ctx.R1 = Loads.Word(ctx.R13 + 88u);
                    ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                    uint left = ctx.R1;
                    uint right = ctx.R0;
                    uint total = left + right;
                    ctx.N = (int)total < 0;
                    ctx.Z = total == 0u;
                    ctx.C = total < left;
                    ctx.V = (int)((left ^ total) & (right ^ total)) < 0;
                    ctx.R0 = total;
                    NTRModern.ARM9.Memory.Write32(ctx.R13 + 88u, ctx.R0);
                    // FUN_02033104 gets the FUN_020281F0 result saved at sp+4 and the pointer to
                    // the sp+84 copy saved at sp+8.
                    ctx.R0 = Loads.Word(ctx.R13 + 4u);
                    ctx.R1 = Loads.Word(ctx.R13 + 8u);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33763588u, true);
                    ctx.R14 = 33831653u;
                    Recomp.PushActiveCall(33831652u);
                    Funcs.FUN_02033104(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33831652u))
                    {
                        return;
                    }
                    stage = 9;
                }

                // Reached after stage 8, after the stage 0 skip, or after a resume at the last
                // return point. Every path out returns 1 in R0.
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33831648u, 3, true);
                uint result = 1u;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.R0 = result;
                // Releases the 96 bytes of locals so R13 points at the saved registers. They are
                // popped from the offsets used in the prologue, and the saved LR becomes the jump
                // target.
                ctx.R13 = ctx.R13 + 96u;
                uint savedFrame = ctx.R13;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(savedFrame);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(savedFrame + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(savedFrame + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(savedFrame + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(savedFrame + 16u);
                uint jumpTarget = NTRModern.ARM9.Memory.Read32(savedFrame + 20u);
                // The six-word pop is one sequential burst, so its discount is taken off the
                // counter as in the prologue.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savedFrame, 6, false);
                ctx.R13 = savedFrame + 24u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                // A return to the address the caller supplied ends the call normally. CPSR bit 5
                // is replaced with the low bit of the popped return address.
                if ((jumpTarget & 4294967294u) == returnTarget)
                {
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((jumpTarget & 1u) << 5), 255);
                    return;
                }
                // A popped address equal to one of two entry points inside this routine re-enters
                // the matching stage through the loop instead of leaving.
                uint targetAddress = jumpTarget & 4294967294u;
                if (targetAddress == 33831426u)
                {
                    stage = 0;
                    continue;
                }
                if (targetAddress == 33831652u)
                {
                    stage = 9;
                    continue;
                }
                // The unsigned subtraction wraps for addresses below the start, so this one test
                // covers addresses 33831398 up to 33831667. Any other target inside that range has
                // no stage to enter and raises a jump error.
                if (targetAddress - 33831398u < 270u)
                {
                    throw Recomp.JumpError("FUN_020439E4", 33831656u, jumpTarget);
                }
                // Any other target is handed to Recomp.IndirectJump and Recomp.TailJump with R14
                // as read after the pop. The Thumb bit in CPSR is then set from the target's low
                // bit, as in the normal return.
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, returnAddress, returnTarget);
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((jumpTarget & 1u) << 5), 255);
                return;
            }
        }
    }
}
