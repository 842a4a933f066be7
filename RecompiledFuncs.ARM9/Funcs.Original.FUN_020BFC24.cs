/*
 * Works on an object whose address arrives in R0, updates fields of that object and of objects it
 * points to, and returns the same address in R0. R5 holds the object for the whole body. The
 * objects at offsets 4 and 48 drive a chain of helper calls in Funcs, and each helper takes its
 * arguments in R0 to R2. Two of the calls go through function pointers read from tables at the
 * start of other objects, and LookupFunc dispatches them. Cycle costs build up in
 * Scheduler.Cycles. A pending resume or an unwind can enter or leave the body at a call's return
 * point, so live values are kept in ctx registers and guest memory, not in C# locals, except LR,
 * which is set before the resume dispatch.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes the object address in ctx.R0 and hands it back unchanged in ctx.R0. R3 to R7
            /// and R13 are restored on a normal exit, while R1, R2 and the flags keep whatever the
            /// last step left in them.
            /// </summary>
            public static void FUN_020BFC24(RecompContext ctx)
            {
                uint SP;
                // The caller's return address with bit 0 cleared. The epilogue compares the popped
                // return word with it to choose between a plain return and a redirected jump.
                uint LR;
                NoteEntry(34339876u);
                LR = ctx.R14 & ~1u;
                // When a resume is pending, the first TakePendingResume that accepts its address
                // jumps to the label after the matching call, skipping the prologue. The frame
                // pushed by the earlier run must still be on the guest stack, because the epilogue
                // pops it from ctx.R13.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34339892u)) goto L_020bfc4c;
                    if (TakePendingResume(34339912u)) goto L_020bfc64;
                    if (TakePendingResume(34339930u)) goto L_020bfc7a;
                    if (TakePendingResume(34339948u)) goto L_020bfc84;
                    if (TakePendingResume(34339988u)) goto L_020bfcd0;
                    if (TakePendingResume(34339998u)) goto L_020bfcd6;
                    if (TakePendingResume(34340014u)) goto L_020bfcf2;
                    if (TakePendingResume(34340016u)) goto L_020bfcfc;
                    if (TakePendingResume(34340024u)) goto L_020bfd06;
                    if (TakePendingResume(34340064u)) goto L_020bfd1c;
                    if (TakePendingResume(34340072u)) goto L_020bfd24;
                    if (TakePendingResume(34340084u)) goto L_020bfd30;
                    if (TakePendingResume(34340118u)) goto L_020bfd70;
                    if (TakePendingResume(34340124u)) goto L_020bfd78;
                    if (TakePendingResume(34340138u)) goto L_020bfd8e;
                    if (TakePendingResume(34340160u)) goto L_020bfda0;
                    if (TakePendingResume(34340166u)) goto L_020bfda6;
                    if (TakePendingResume(34340186u)) goto L_020bfdb6;
                    if (TakePendingResume(34340190u)) goto L_020bfdbc;
                    // This entry resumes after FUN_0205799C and lands in the epilogue, which loads
                    // R0 from R5 and pops the frame.
                    if (TakePendingResume(34340196u)) goto L_020bfdac;
                }
                // Charges the fetch cost of the first block and then polls the scheduler.
                // HandleEvents runs only once the cycle count has reached NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34339872u, 7, true);
                NoteBlock(ctx, 34339876u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34339876u);
                }
                // Pushes R3 to R7 and R14 as six words below SP, with the lowest register at the
                // lowest address. The epilogue reads them back in the same order from frame+0 to
                // frame+20.
                SP = ctx.R13;
                Memory.Write32(SP - 24u, ctx.R3);
                Memory.Write32(SP - 24u + 4u, ctx.R4);
                Memory.Write32(SP - 24u + 8u, ctx.R5);
                Memory.Write32(SP - 24u + 12u, ctx.R6);
                Memory.Write32(SP - 24u + 16u, ctx.R7);
                Memory.Write32(SP - 24u + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(SP - 24u, 6, true);
                // SP is lowered only after all six stores, so each store is based on the entry SP.
                ctx.R13 = SP - 24u;
                // R5 is one of the pushed registers, and every later step reads the object through
                // it, including after each call.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34340200u);
                // Writes a fixed word to the object's first field before anything else is checked,
                // so this store happens even when the field at offset 4 is zero.
                ctx.R0 = 34654920u;
                Memory.Write32(ctx.R5, ctx.R0);
                // A zero word at offset 4 skips to L_020bfdbc, where only FUN_0205799C runs before
                // the return. Later steps read offset 18 of this object, so it must be non-zero to
                // get there.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                uint linkedObject = ctx.R0;
                ctx.Z = linkedObject == 0u;
                if (!ctx.Z)
                {
                    // A taken branch adds JumpCycles for its target. Falling through adds the
                    // fetch cost of the next block instead.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339892u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34339872u, 1, true) + CPUTiming.JumpCycles(34340190u, true);
                    goto L_020bfdbc;
                }
                L_020bfc4c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339872u, 5, true);
                // R2 is the object at offset 48, and its halfword at offset 32 is compared with
                // 4100. The subtraction sets N, Z, C and V as a compare does; V is taken from the
                // signs of both operands and of the difference.
                ctx.R2 = Loads.Word(ctx.R5 + 48u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34340204u);
                ctx.R0 = 4100u;
                ctx.R1 = Loads.Halfword(ctx.R2 + 32u);
                uint kind = ctx.R1;
                uint expectedKind = ctx.R0;
                uint kindDiff = kind - expectedKind;
                ctx.Z = kindDiff == 0u;
                ctx.C = kind >= expectedKind;
                ctx.V = (int)((kind ^ expectedKind) & (kind ^ kindDiff)) < 0;
                uint clearedFlags;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339912u, true);
                }
                else
                {
                    // When the value is exactly 4100, bit 3 (mask 8) of the halfword at offset 30
                    // is cleared and the table loops are skipped. For example, a halfword of 12
                    // becomes 4.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34339872u, 1, true) + CPUTiming.FetchCycles(34339904u, 4, true);
                    ctx.R1 = Loads.Halfword(ctx.R2 + 30u);
                    ctx.R0 = 8u;
                    clearedFlags = ctx.R1 & ~ctx.R0;
                    ctx.N = (int)clearedFlags < 0;
                    ctx.Z = clearedFlags == 0u;
                    ctx.R1 = clearedFlags;
                    Memory.Write16(ctx.R2 + 30u, (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339988u, true);
                    goto L_020bfcd0;
                }
                L_020bfc64:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339904u, 3, true);
                // R0 still holds 4100, so the second test compares the value with 4100 >> 4 = 256.
                // Any other value goes straight to L_020bfcd0.
                ctx.R0 = ctx.R0 >> 4;
                uint altKind = ctx.R1;
                uint altExpected = ctx.R0;
                uint altKindDiff = altKind - altExpected;
                ctx.N = (int)altKindDiff < 0;
                ctx.Z = altKindDiff == 0u;
                ctx.C = altKind >= altExpected;
                ctx.V = (int)((altKind ^ altExpected) & (altKind ^ altKindDiff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339988u, true);
                    goto L_020bfcd0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34339904u, 3, true);
                // For the value 256, a non-zero halfword at offset 34 of the same object also
                // skips the loops. Only zero runs them.
                ctx.R0 = Loads.Halfword(ctx.R2 + 34u);
                uint subKind = ctx.R0;
                uint subKindZero = 0u;
                uint subKindDiff = subKind - subKindZero;
                ctx.N = (int)subKindDiff < 0;
                ctx.Z = subKindDiff == 0u;
                ctx.C = subKind >= subKindZero;
                ctx.V = (int)((subKind ^ subKindZero) & (subKind ^ subKindDiff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339988u, true);
                    goto L_020bfcd0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34339904u, 3, true) + CPUTiming.ReadWordCycles(34340208u);
                // R6 is the table base, R4 is the index starting at 1, and R7 is the zero passed
                // as both extra arguments. They sit in pushed registers because each pass calls
                // out and the loop reads them again afterwards.
                ctx.R6 = 35244460u;
                ctx.R4 = 1u;
                ctx.R7 = 0u;
                L_020bfc7a:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339904u, 3, true) + CPUTiming.FetchCycles(34339936u, 6, true);
                NoteBlock(ctx, 34339930u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34339930u);
                }
                // The entry address is R6 + R4 * 320 + 68, built as ((R4 << 2) + R4) << 6. For
                // example, R4 = 2 gives (8 + 2) * 64 = 640, so R0 = R6 + 708.
                ctx.R0 = ctx.R4 << 2;
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R0 << 6;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 + 68u;
                // R1 and R2 both get 0 from R7. Adding zero only updates the flags, as a
                // flag-setting move would.
                ctx.R1 = ctx.R7;
                uint loopArg = ctx.R7;
                uint loopAddend = 0u;
                uint loopSum = loopArg + loopAddend;
                ctx.N = (int)loopSum < 0;
                ctx.Z = loopSum == 0u;
                ctx.C = loopSum < loopArg;
                ctx.V = (int)((loopArg ^ loopSum) & (loopAddend ^ loopSum)) < 0;
                ctx.R2 = loopSum;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                // R14 gets the return point with bit 0 set. PushActiveCall and TryResumeAt use the
                // same address with bit 0 clear.
                ctx.R14 = 34339949u;
                PushActiveCall(34339948u);
                Funcs.FUN_02032B14(ctx);
                PopActiveCall();
                // If an unwind is in progress and does not stop at this return point, the method
                // returns at once without running its epilogue, so the pushed words stay on the
                // guest stack.
                if (IsUnwinding && !TryResumeAt(34339948u))
                {
                    return;
                }
                L_020bfc84:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339936u, 5, true);
                // The index is incremented with byte sign extension: (R4 + 1) << 24, then an
                // arithmetic shift right by 24. The loop repeats while the signed index is below 4
                // (N != V after the compare), so indices 1, 2 and 3 are processed and index 0 is
                // not.
                ctx.R0 = ctx.R4 + 1u;
                ctx.R0 = ctx.R0 << 24;
                ctx.R4 = (uint)((int)ctx.R0 >> 24);
                uint loopIndex = ctx.R4;
                uint loopLimit = 4u;
                uint loopDiff = loopIndex - loopLimit;
                ctx.N = (int)loopDiff < 0;
                ctx.V = (int)((loopIndex ^ loopLimit) & (loopIndex ^ loopDiff)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339930u, true);
                    goto L_020bfc7a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34339936u, 5, true) + CPUTiming.ReadWordCycles(34340212u);
                ctx.R1 = 35256324u;
                ctx.R0 = 3u;
                // Reads a signed byte at offset 3 of a second fixed table. A negative value (N !=
                // V against zero) skips the extra call. Zero or a positive value selects base +
                // value * 320 + 68; for example, 1 gives 35245740 + 388 = 35246128.
                ctx.R2 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                uint slot = ctx.R2;
                uint slotZero = 0u;
                uint slotDiff = slot - slotZero;
                ctx.N = (int)slotDiff < 0;
                ctx.Z = slotDiff == 0u;
                ctx.C = slot >= slotZero;
                ctx.V = (int)((slot ^ slotZero) & (slot ^ slotDiff)) < 0;
                uint slotArg;
                uint slotAddend;
                uint slotSum;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34339988u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34339968u, 10, true);
                    ctx.R0 = ctx.R2 << 2;
                    ctx.R0 = ctx.R2 + ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34340216u);
                    ctx.R1 = 35245740u;
                    ctx.R0 = ctx.R0 << 6;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    ctx.R0 = ctx.R0 + 68u;
                    ctx.R1 = ctx.R7;
                    slotArg = ctx.R7;
                    slotAddend = 0u;
                    slotSum = slotArg + slotAddend;
                    ctx.N = (int)slotSum < 0;
                    ctx.Z = slotSum == 0u;
                    ctx.C = slotSum < slotArg;
                    ctx.V = (int)((slotArg ^ slotSum) & (slotAddend ^ slotSum)) < 0;
                    ctx.R2 = slotSum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                    ctx.R14 = 34339989u;
                    PushActiveCall(34339988u);
                    Funcs.FUN_02032B14(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34339988u))
                    {
                        return;
                    }
                }
                L_020bfcd0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339968u, 5, true);
                // Every path that passed the offset-4 check reaches this point. FUN_0205D78C
                // receives the offset-48 object and the main object's words at offsets 40 and 44.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = Loads.Word(ctx.R5 + 40u);
                ctx.R2 = Loads.Word(ctx.R5 + 44u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33937292u, true);
                ctx.R14 = 34339999u;
                PushActiveCall(34339998u);
                Funcs.FUN_0205D78C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34339998u))
                {
                    return;
                }
                L_020bfcd6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34339968u, 1, true) + CPUTiming.FetchCycles(34340000u, 5, true);
                // Extracts bit 7 of the halfword at offset 34 with << 24 and then >> 31. R1 is
                // loaded here for the write at L_020bfd06.
                ctx.R0 = Loads.Halfword(ctx.R5 + 34u);
                ctx.R1 = Loads.Word(ctx.R5 + 48u);
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 31;
                // Subtracting 1 tests whether the bit is 1. The branches then set R0 to 1 or 0,
                // and R3 follows R0, so R3 ends up equal to the extracted bit.
                uint flagMinusOne = ctx.R0 - 1u;
                ctx.Z = flagMinusOne == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340014u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340000u, 2, true);
                    ctx.R0 = 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340016u, true);
                    goto L_020bfcfc;
                }
                L_020bfcf2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340000u, 1, true);
                ctx.R0 = 0u;
                L_020bfcfc:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340000u, 3, true);
                ctx.R3 = 1u;
                uint flagValue = ctx.R0;
                uint flagZero = 0u;
                uint flagDiff = flagValue - flagZero;
                ctx.Z = flagDiff == 0u;
                ctx.V = (int)((flagValue ^ flagZero) & (flagValue ^ flagDiff)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340024u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340000u, 1, true);
                    ctx.R3 = 0u;
                }
                L_020bfd06:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340000u, 4, true) + CPUTiming.FetchCycles(34340032u, 10, true);
                // Copies R3 into bit 3 of the halfword at offset 36. Bit 3 is first cleared with
                // mask 8; then R3 is trimmed to 16 bits, moved to bit 31 and shifted right by 28.
                // For example, R3 = 1 gives 8, so a halfword of 0 becomes 8, while R3 = 0 leaves
                // bit 3 clear.
                ctx.R0 = Loads.Halfword(ctx.R1 + 36u);
                ctx.R2 = 8u;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R3 << 16;
                ctx.R2 = ctx.R2 >> 16;
                ctx.R2 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 >> 28;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 36u, (ushort)ctx.R0);
                // Bit 1 of the halfword at offset 18 of the offset-4 object, taken with << 30 and
                // >> 31, decides whether the table call below runs. C receives bit 0 of the
                // halfword, the last bit shifted out.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 18u);
                ctx.R0 = ctx.R0 << 30;
                uint callbackBit = ctx.R0 >> 31;
                ctx.Z = callbackBit == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = callbackBit;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340072u, true);
                    goto L_020bfd24;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340032u, 6, true);
                // Calls the address held in the word at offset 16 of the table that the offset-48
                // object's first word points to, with the object in R0 and 0 in R1. R4 keeps the
                // object so its flags can be changed after the call. Bit 0 of the address goes to
                // JumpCycles.
                ctx.R4 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = 0u;
                uint objectArg = ctx.R4;
                uint objectAddend = 0u;
                uint objectSum = objectArg + objectAddend;
                ctx.N = (int)objectSum < 0;
                ctx.Z = objectSum == 0u;
                ctx.C = objectSum < objectArg;
                ctx.V = (int)((objectArg ^ objectSum) & (objectAddend ^ objectSum)) < 0;
                ctx.R0 = objectSum;
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 16u);
                uint callbackAddress = ctx.R2;
                ctx.R14 = 34340065u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callbackAddress, (callbackAddress & 1u) != 0u);
                ctx.R14 = 34340065u;
                LookupFunc(callbackAddress).Invoke(ctx);
                // This call is not wrapped in PushActiveCall and PopActiveCall, but the unwind
                // check still uses its return point.
                if (IsUnwinding && !TryResumeAt(34340064u))
                {
                    return;
                }
                L_020bfd1c:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340064u, 4, true);
                // After the table call, bit 1 (mask 2) of the halfword at offset 36 is cleared.
                // This step is skipped when the call does not run.
                ctx.R1 = Loads.Halfword(ctx.R4 + 36u);
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R4 + 36u, (ushort)ctx.R1);
                L_020bfd24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340064u, 6, true);
                // R4 is zeroed here and must still be zero after FUN_02032AA8. The store to offset
                // 224 and the R1 argument of FUN_02036FB0 both use it.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                uint zeroValue = 0u;
                ctx.N = (int)zeroValue < 0;
                ctx.Z = zeroValue == 0u;
                ctx.R4 = zeroValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(33761960u, true);
                ctx.R14 = 34340085u;
                PushActiveCall(34340084u);
                Funcs.FUN_02032AA8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340084u))
                {
                    return;
                }
                L_020bfd30:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340064u, 6, true) + CPUTiming.FetchCycles(34340096u, 2, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                uint fieldBase = ctx.R0;
                uint fieldOffset = 224u;
                uint fieldAddress = fieldBase + fieldOffset;
                ctx.V = (int)((fieldBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0;
                ctx.R0 = fieldAddress;
                // Clears the word at offset 224 of the offset-48 object.
                Memory.Write32(ctx.R0, ctx.R4);
                // Bit 2 of the halfword at offset 18 (<< 29, >> 31) skips the three-call block. So
                // does bit 8 of the main object's halfword at offset 34 (<< 23, >> 31).
                // FUN_02036FB0, FUN_02036F3C and FUN_02032ADC run only when both bits are clear.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 18u);
                ctx.R0 = ctx.R0 << 29;
                uint skipBit = ctx.R0 >> 31;
                ctx.Z = skipBit == 0u;
                ctx.R0 = skipBit;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340138u, true);
                    goto L_020bfd8e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340096u, 4, true);
                ctx.R0 = Loads.Halfword(ctx.R5 + 34u);
                ctx.R0 = ctx.R0 << 23;
                uint modeBit = ctx.R0 >> 31;
                ctx.Z = modeBit == 0u;
                ctx.R0 = modeBit;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340138u, true);
                    goto L_020bfd8e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340096u, 5, true);
                // Arguments are R0 = offset-48 object + 68 and R1 = R4, which is zero.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = ctx.R4;
                uint stateBase = ctx.R0;
                uint stateOffset = 68u;
                uint stateAddress = stateBase + stateOffset;
                ctx.N = (int)stateAddress < 0;
                ctx.Z = stateAddress == 0u;
                ctx.C = stateAddress < stateBase;
                ctx.V = (int)((stateBase ^ stateAddress) & (stateOffset ^ stateAddress)) < 0;
                ctx.R0 = stateAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(33779632u, true);
                ctx.R14 = 34340119u;
                PushActiveCall(34340118u);
                Funcs.FUN_02036FB0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340118u))
                {
                    return;
                }
                L_020bfd70:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340096u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33779516u, true);
                ctx.R14 = 34340125u;
                PushActiveCall(34340124u);
                Funcs.FUN_02036F3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340124u))
                {
                    return;
                }
                L_020bfd78:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340096u, 2, true) + CPUTiming.FetchCycles(34340128u, 5, true);
                // R1 gets bits 3 to 5 of the halfword at offset 34: << 26 drops the bits above 5
                // and >> 29 drops the bits below 3. For example, 40 (binary 101000) gives 5. C
                // receives bit 2.
                ctx.R1 = Loads.Halfword(ctx.R5 + 34u);
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = ctx.R1 << 26;
                uint paramBase = ctx.R0;
                uint paramOffset = 68u;
                uint paramAddress = paramBase + paramOffset;
                ctx.V = (int)((paramBase ^ paramAddress) & (paramOffset ^ paramAddress)) < 0;
                ctx.R0 = paramAddress;
                uint paramField = ctx.R1 >> 29;
                ctx.N = (int)paramField < 0;
                ctx.Z = paramField == 0u;
                ctx.C = (ctx.R1 & 268435456u) != 0u;
                ctx.R1 = paramField;
                Scheduler.Cycles += CPUTiming.JumpCycles(33762012u, true);
                ctx.R14 = 34340139u;
                PushActiveCall(34340138u);
                Funcs.FUN_02032ADC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340138u))
                {
                    return;
                }
                L_020bfd8e:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340128u, 5, true);
                // Tests bit 2 again. When it is clear, FUN_02032B14 gets the offset-48 object + 68
                // with R1 and R2 both 0; when it is set, the call is skipped.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R0 = Loads.Halfword(ctx.R0 + 18u);
                ctx.R0 = ctx.R0 << 29;
                uint resetBit = ctx.R0 >> 31;
                ctx.N = (int)resetBit < 0;
                ctx.Z = resetBit == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = resetBit;
                uint resetBase;
                uint resetOffset;
                uint resetAddress;
                uint resetZero;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340160u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34340128u, 6, true);
                    ctx.R0 = Loads.Word(ctx.R5 + 48u);
                    ctx.R1 = 0u;
                    resetBase = ctx.R0;
                    resetOffset = 68u;
                    resetAddress = resetBase + resetOffset;
                    ctx.C = resetAddress < resetBase;
                    ctx.V = (int)((resetBase ^ resetAddress) & (resetOffset ^ resetAddress)) < 0;
                    ctx.R0 = resetAddress;
                    resetZero = 0u;
                    ctx.N = (int)resetZero < 0;
                    ctx.Z = resetZero == 0u;
                    ctx.R2 = resetZero;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33762068u, true);
                    ctx.R14 = 34340161u;
                    PushActiveCall(34340160u);
                    Funcs.FUN_02032B14(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(34340160u))
                    {
                        return;
                    }
                }
                L_020bfda0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340160u, 3, true);
                // FUN_02026CE8 runs on every path that passed the offset-4 check, with the
                // offset-4 object as its only argument.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34340167u;
                PushActiveCall(34340166u);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340166u))
                {
                    return;
                }
                L_020bfda6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340160u, 7, true);
                // Copies the main object's word at offset 24 into offset 140 of the offset-48
                // object.
                ctx.R0 = Loads.Word(ctx.R5 + 48u);
                ctx.R1 = Loads.Word(ctx.R5 + 24u);
                ctx.R0 = ctx.R0 + 140u;
                Memory.Write32(ctx.R0, ctx.R1);
                // If the word at offset 56 is zero, nothing more is done before the final call.
                // Otherwise the function at offset 12 of the table its first word points to is
                // called with it in R0, and the field is then set to zero, so a later run finds it
                // empty.
                ctx.R0 = Loads.Word(ctx.R5 + 56u);
                uint handler = ctx.R0;
                uint handlerZero = 0u;
                uint handlerDiff = handler - handlerZero;
                ctx.N = (int)handlerDiff < 0;
                ctx.Z = handlerDiff == 0u;
                ctx.C = handler >= handlerZero;
                ctx.V = (int)((handler ^ handlerZero) & (handler ^ handlerDiff)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34340190u, true);
                    goto L_020bfdbc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34340160u, 3, true);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 12u);
                uint handlerFunc = ctx.R1;
                ctx.R14 = 34340187u;
                Scheduler.Cycles += CPUTiming.JumpCycles(handlerFunc, (handlerFunc & 1u) != 0u);
                ctx.R14 = 34340187u;
                LookupFunc(handlerFunc).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(34340186u))
                {
                    return;
                }
                L_020bfdb6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340160u, 2, true);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R5 + 56u, ctx.R0);
                L_020bfdbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340160u, 1, true) + CPUTiming.FetchCycles(34340192u, 2, true);
                // FUN_0205799C gets the main object in R0. It runs on every path, including the
                // early exit for a zero word at offset 4.
                uint selfArg = ctx.R5;
                uint selfAddend = 0u;
                uint selfSum = selfArg + selfAddend;
                ctx.N = (int)selfSum < 0;
                ctx.Z = selfSum == 0u;
                ctx.C = selfSum < selfArg;
                ctx.V = (int)((selfArg ^ selfSum) & (selfAddend ^ selfSum)) < 0;
                ctx.R0 = selfSum;
                Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, true);
                ctx.R14 = 34340197u;
                PushActiveCall(34340196u);
                Funcs.FUN_0205799C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34340196u))
                {
                    return;
                }
                L_020bfdac:
                Scheduler.Cycles += CPUTiming.FetchCycles(34340192u, 2, true) + 1;
                // Returns the main object in R0, then pops R3 to R7 and the return word and sets
                // SP back to its value at entry.
                uint resultArg = ctx.R5;
                uint resultAddend = 0u;
                uint resultSum = resultArg + resultAddend;
                ctx.N = (int)resultSum < 0;
                ctx.Z = resultSum == 0u;
                ctx.C = resultSum < resultArg;
                ctx.V = (int)((resultArg ^ resultSum) & (resultAddend ^ resultSum)) < 0;
                ctx.R0 = resultSum;
                uint frame = ctx.R13;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4u);
                ctx.R5 = Memory.Read32(frame + 8u);
                ctx.R6 = Memory.Read32(frame + 12u);
                ctx.R7 = Memory.Read32(frame + 16u);
                uint returnTarget = Memory.Read32(frame + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                ctx.R13 = frame + 24u;
                // A return word matching LR with bit 0 cleared is a plain return. Any other value
                // is routed: a match with a label here resumes there, and an unmatched value in
                // the 342 addresses from 34339878 throws JumpError. Anything else goes to
                // IndirectJump, and after that TailJump gets R14 and the entry LR.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
                uint target = returnTarget & ~1u;
                if (target != LR)
                {
                    switch (target)
                    {
                        case 34339892u: goto L_020bfc4c;
                        case 34339912u: goto L_020bfc64;
                        case 34339930u: goto L_020bfc7a;
                        case 34339988u: goto L_020bfcd0;
                        case 34340014u: goto L_020bfcf2;
                        case 34340016u: goto L_020bfcfc;
                        case 34340024u: goto L_020bfd06;
                        case 34340064u: goto L_020bfd1c;
                        case 34340072u: goto L_020bfd24;
                        case 34340138u: goto L_020bfd8e;
                        case 34340160u: goto L_020bfda0;
                        case 34340186u: goto L_020bfdb6;
                        case 34340190u: goto L_020bfdbc;
                    }
                    if (target - 34339878u < 342u)
                    {
                        throw JumpError("FUN_020BFC24", 34340198u, returnTarget);
                    }
                    uint returnAddress = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, returnAddress, LR);
                }
                // Bit 5 of CPSR is the Thumb state flag. It is set from bit 0 of the return
                // address, and the other bits of the value are kept.
                ctx.WriteCPSR(ctx.CPSR & ~32u | (returnTarget & 1u) << 5, 255);
            }
        }
    }
}
