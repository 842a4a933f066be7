/*
 * Three routines run here under the recompiler's calling model. Each one saves registers on the
 * emulated stack in Memory and charges its cycle costs to Scheduler. Each fills fields of the
 * structure whose address arrives in R0 and returns that same address in R0. FUN_0206B3C4 calls
 * FUN_0206B3DC with R1 set to 3 and then overwrites the word at offset 0. FUN_0206B38C instead
 * links its R0 structure and its R1 address to each other and passes offsets 0xC and 0x18 to
 * FUN_020290C0. Every call site records a resume address, and on return each function checks the
 * popped return word against the caller's R14 before handing off anywhere else.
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
            /// Takes a structure address in R0, a second address in R1 and a value in R2. R2 only
            /// decides whether FUN_01FF98E8 runs on the R1 address with the arguments 0 and 0x30.
            /// Returns the R0 address.
            /// </summary>
            public static void FUN_0206B38C(RecompContext ctx)
            {
                NoteEntry(0x206B38CU);
                // Bit 0 is cleared so that the return check at the end ignores the Thumb bit; for
                // example, an R14 of 0x2001235 becomes 0x2001234.
                uint returnAddress = ctx.R14 & ~1U;
                // Each resume address is the even form of a call's return address. A match skips
                // the prologue and all the work before that call, and execution continues right
                // after it.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x206B3A4U))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(0x206B3B4U))
                    {
                        goto L1;
                    }
                    if (TakePendingResume(0x206B3BCU))
                    {
                        goto L2;
                    }
                }

                // Charges instruction fetch time for the first block before any work is done, then
                // lets pending scheduler events run once Cycles reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B380U, 7, true);
                NoteBlock(ctx, 0x206B38CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x206B38CU);
                // Pushes R3, R4, R5 and R14 as four consecutive words 16 bytes below SP, with the
                // lowest register at the lowest address; the epilogue reads them back from the
                // same offsets.
                uint sp_0 = ctx.R13;
                uint sp_16 = sp_0 - 0x10;
                Memory.Write32(sp_16 + 0, ctx.R3);
                Memory.Write32(sp_16 + 4, ctx.R4);
                Memory.Write32(sp_16 + 8, ctx.R5);
                Memory.Write32(sp_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_16, 4, true);
                ctx.R13 = sp_0 - 0x10;
                // R5 keeps the R0 structure and R4 keeps the R1 address for the rest of the
                // function; the constant is stored as the structure's first word.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B3C0U);
                ctx.R0 = 0x2100CDCU;
                ctx.R4 = ctx.R1;
                Memory.Write32(ctx.R5, ctx.R0);
                uint lengthArg = ctx.R2;
                // A zero R2 skips the FUN_01FF98E8 call and goes directly to the field setup,
                // charged like a taken branch.
                ctx.Z = lengthArg == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206B3A4U, true);
                    goto L0;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B380U, 3, true) + CPUTiming.FetchCycles(0x206B3A0U, 2, true);
                uint destBase = ctx.R4;
                uint destOffset = 0x0;
                uint destAddress = destBase + destOffset;
                // With an offset of zero, C and V always come out false; only the unchanged
                // address is passed on as R0.
                ctx.C = (destAddress < destBase);
                ctx.V = ((int)((destBase ^ destAddress) & (destOffset ^ destAddress)) < 0);
                ctx.R0 = destAddress;
                ctx.R1 = 0U;
                uint fillLength = 0x30;
                ctx.N = ((int)fillLength < 0);
                ctx.Z = (fillLength == 0);
                ctx.R2 = fillLength;
                Scheduler.Cycles += 2;
                // R14 carries bit 0 set, while the active-call entry uses the even address. The
                // even address is also the one that resume and TryResumeAt match on.
                ctx.R14 = 0x206B3A5U;
                PushActiveCall(0x206B3A4U);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                // While unwinding, the function returns at once unless TryResumeAt accepts this
                // call site; if it does, execution carries on at the label below.
                if (IsUnwinding && !TryResumeAt(0x206B3A4U))
                    return;
                L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B3A0U, 8, true);
                ctx.R0 = 0U;
                // Zeroes offset 4, stores the R1 address at offset 8, and writes the structure
                // address into the first word at the R1 address, so the two point at each other.
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = ctx.R5;
                Memory.Write32(ctx.R5 + 8, ctx.R4);
                // FUN_020290C0 gets the address of offset 0xC here and the address of offset 0x18
                // after it returns, so the same routine is applied to two fields.
                uint firstBase = ctx.R0;
                uint firstOffset = 0xCU;
                uint firstField = firstBase + firstOffset;
                ctx.N = ((int)firstField < 0);
                ctx.Z = (firstField == 0);
                ctx.C = (firstField < firstBase);
                ctx.V = ((int)((firstBase ^ firstField) & (firstOffset ^ firstField)) < 0);
                ctx.R0 = firstField;
                Memory.Write32(ctx.R4, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20290C0U, false);
                ctx.R14 = 0x206B3B5U;
                PushActiveCall(0x206B3B4U);
                Funcs.FUN_020290C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206B3B4U))
                    return;
                L1: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B3A0U, 4, true);
                ctx.R0 = ctx.R5;
                uint secondBase = ctx.R0;
                uint secondOffset = 0x18U;
                uint secondField = secondBase + secondOffset;
                ctx.N = ((int)secondField < 0);
                ctx.Z = (secondField == 0);
                ctx.C = (secondField < secondBase);
                ctx.V = ((int)((secondBase ^ secondField) & (secondOffset ^ secondField)) < 0);
                ctx.R0 = secondField;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20290C0U, false);
                ctx.R14 = 0x206B3BDU;
                PushActiveCall(0x206B3BCU);
                Funcs.FUN_020290C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206B3BCU))
                    return;
                L2: ;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206B3A0U, 2, true);
                // The structure address becomes the return value in R0; adding zero leaves C and V
                // false.
                uint selfBase = ctx.R5;
                uint selfOffset = 0x0;
                uint selfResult = selfBase + selfOffset;
                ctx.N = ((int)selfResult < 0);
                ctx.Z = (selfResult == 0);
                ctx.C = (selfResult < selfBase);
                ctx.V = ((int)((selfBase ^ selfResult) & (selfOffset ^ selfResult)) < 0);
                ctx.R0 = selfResult;
                // Restores R3 to R5 from the frame, takes the saved R14 word as the return target,
                // then releases the 16 bytes.
                uint stackPointer = ctx.R13;
                var frame = stackPointer;
                ctx.R3 = Memory.Read32(frame);
                ctx.R4 = Memory.Read32(frame + 4);
                ctx.R5 = Memory.Read32(frame + 8);
                var returnTarget = Memory.Read32(frame + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                ctx.R13 = stackPointer + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, ((returnTarget & 1) != 0));
                // A popped target equal to the caller's R14, ignoring bit 0, is an ordinary return
                // and skips this block.
                if ((returnTarget & ~1U) != returnAddress)
                {
                    // A target of 0x206B3A4, the first call's resume address, re-enters at L0
                    // instead of being rejected by the range test below.
                    if ((returnTarget & ~1U) == 0x206B3A4U)
                        goto L0;
                    // Unsigned wrap lets this one comparison cover 0x206B38E up to 0x206B3C3. For
                    // example, 0x206B390 gives 2 and throws, while 0x206B380 wraps to a huge value
                    // and passes on.
                    if ((uint)((returnTarget & ~1U) - 0x206B38EU) < 0x36U)
                        throw JumpError("FUN_0206B38C", 0x206B3BEU, returnTarget);
                    // Any other target is run through IndirectJump, and TailJump then continues
                    // with the R14 captured before that jump and with the caller's return address.
                    var branchReturnAddress = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, branchReturnAddress, returnAddress);
                }

                // Sets CPSR bit 5 (Thumb) from bit 0 of the return address and keeps every other
                // bit, so the state after return follows the return address's mode bit.
                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnTarget & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Builds the FUN_0206B3DC structure with 3 as its second argument, then replaces the
            /// word at offset 0. It keeps R4 across the call in a two-word frame.
            /// </summary>
            public static void FUN_0206B3C4(RecompContext ctx)
            {
                NoteEntry(0x206B3C4U);
                uint returnAddress = ctx.R14 & ~1U;
                // The only resume point is after the FUN_0206B3DC call, so a match skips the
                // prologue and the call and runs only the closing store and epilogue.
                if (!HasPendingResume || !TakePendingResume(0x206B3CEU))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x206B3C0U, 5, true);
                    NoteBlock(ctx, 0x206B3C4U);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        HandleEvents(ctx, 0x206B3C4U);
                    uint sp_0 = ctx.R13;
                    uint sp_8 = sp_0 - 0x8;
                    Memory.Write32(sp_8 + 0, ctx.R4);
                    Memory.Write32(sp_8 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_8, 2, true);
                    ctx.R13 = sp_0 - 0x8;
                    // R1 = 3 is the second argument, which FUN_0206B3DC stores at offset 0x90 of
                    // the structure.
                    ctx.R1 = 0x3U;
                    uint argBase = ctx.R0;
                    uint argOffset = 0x0;
                    uint argResult = argBase + argOffset;
                    ctx.N = ((int)argResult < 0);
                    ctx.Z = (argResult == 0);
                    ctx.C = (argResult < argBase);
                    ctx.V = ((int)((argBase ^ argResult) & (argOffset ^ argResult)) < 0);
                    // R4 can hold the structure across the call because FUN_0206B3DC restores R4
                    // to R6 from its frame before returning.
                    ctx.R4 = argResult;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206B3DCU, true);
                    ctx.R14 = 0x206B3CFU;
                    PushActiveCall(0x206B3CEU);
                    Funcs.FUN_0206B3DC(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x206B3CEU))
                        return;
                }

                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206B3C0U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B3D8U);
                // Replaces the first word, which FUN_0206B3DC set to 0x20FC4E8, with 0x2100D48.
                ctx.R0 = 0x2100D48U;
                Memory.Write32(ctx.R4, ctx.R0);
                uint selfBase = ctx.R4;
                uint selfOffset = 0x0;
                uint selfResult = selfBase + selfOffset;
                ctx.N = ((int)selfResult < 0);
                ctx.Z = (selfResult == 0);
                ctx.C = (selfResult < selfBase);
                ctx.V = ((int)((selfBase ^ selfResult) & (selfOffset ^ selfResult)) < 0);
                ctx.R0 = selfResult;
                uint stackPointer = ctx.R13;
                var frame = stackPointer;
                ctx.R4 = Memory.Read32(frame);
                var returnTarget = Memory.Read32(frame + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, false);
                ctx.R13 = stackPointer + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, ((returnTarget & 1) != 0));
                if ((returnTarget & ~1U) != returnAddress)
                {
                    // Covers 0x206B3C6 through 0x206B3DB, since 0x206B3C6 + 0x16 = 0x206B3DC.
                    if ((uint)((returnTarget & ~1U) - 0x206B3C6U) < 0x16U)
                        throw JumpError("FUN_0206B3C4", 0x206B3D4U, returnTarget);
                    var branchReturnAddress = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, branchReturnAddress, returnAddress);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnTarget & 1U) << 5), 0xFF);
            }

            /// <summary>
            /// Takes the structure in R0 and a value in R1; the value is kept in R6 and later
            /// stored at offset 0x90. FUN_0202B040 is called first, with both registers unchanged.
            /// Returns the structure address.
            /// </summary>
            public static void FUN_0206B3DC(RecompContext ctx)
            {
                NoteEntry(0x206B3DCU);
                uint returnAddress = ctx.R14 & ~1U;
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x206B3E6U))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(0x206B484U))
                    {
                        goto L1;
                    }
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B3C0U, 2, true) + CPUTiming.FetchCycles(0x206B3E0U, 3, true);
                NoteBlock(ctx, 0x206B3DCU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    HandleEvents(ctx, 0x206B3DCU);
                // Saves R4, R5, R6 and R14. R4 to R6 are then reused as a zero register, the
                // structure pointer and the argument copy.
                uint sp_0 = ctx.R13;
                uint sp_16 = sp_0 - 0x10;
                Memory.Write32(sp_16 + 0, ctx.R4);
                Memory.Write32(sp_16 + 4, ctx.R5);
                Memory.Write32(sp_16 + 8, ctx.R6);
                Memory.Write32(sp_16 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_16, 4, true);
                ctx.R13 = sp_0 - 0x10;
                ctx.R5 = ctx.R0;
                uint argValue = ctx.R1;
                uint argOffset = 0x0;
                uint argResult = argValue + argOffset;
                ctx.N = ((int)argResult < 0);
                ctx.Z = (argResult == 0);
                ctx.C = (argResult < argValue);
                ctx.V = ((int)((argValue ^ argResult) & (argOffset ^ argResult)) < 0);
                ctx.R6 = argResult;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x202B040U, true);
                ctx.R14 = 0x206B3E7U;
                PushActiveCall(0x206B3E6U);
                Funcs.FUN_0202B040(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206B3E6U))
                    return;
                // From here the structure is filled in. R1 points at offset 0x5C, so R1 + 4 is the
                // halfword at offset 0x60 that the bit steps below edit.
                L0: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x206B3E0U, 13, true) + CPUTiming.FetchCycles(0x206B400U, 16, true) + CPUTiming.FetchCycles(0x206B420U, 16, true) + CPUTiming.FetchCycles(0x206B440U, 16, true) + CPUTiming.FetchCycles(0x206B460U, 16, true) + CPUTiming.FetchCycles(0x206B480U, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B4A4U);
                ctx.R0 = 0x20FC4E8U;
                ctx.R1 = ctx.R5;
                ctx.R1 = ctx.R1 + 0x5c;
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B4A8U);
                ctx.R0 = 0x20FADE0U;
                ctx.R2 = Loads.Halfword(ctx.R1 + 4);
                Memory.Write32(ctx.R5 + 0x5c, ctx.R0);
                ctx.R0 = 0x8U;
                // Clears bit 3 of the halfword at 0x60 and writes it back before the next read, so
                // the later reads see the cleared bit.
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write16(ctx.R1 + 4, (ushort)ctx.R2);
                ctx.R0 = Loads.Halfword(ctx.R1 + 4);
                ctx.R2 = 0x4U;
                ctx.R4 = 0x0U;
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R5;
                ctx.R2 = ctx.R2 + 0x60;
                ctx.R2 = Loads.Halfword(ctx.R2);
                Memory.Write32(ctx.R5 + 0x6c, ctx.R4);
                Memory.Write32(ctx.R5 + 0x74, ctx.R4);
                // The shift pairs move bit 3 of the freshly reread halfword into bit 2. Because
                // bit 3 was just cleared, bit 2 ends up zero.
                ctx.R2 = ctx.R2 << 28;
                ctx.R2 = ctx.R2 >> 31;
                ctx.R2 = ctx.R2 << 31;
                ctx.R2 = ctx.R2 >> 29;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R1 + 4);
                ctx.R2 = 0x3U;
                Memory.Write32(ctx.R5 + 0x64, ctx.R4);
                ctx.R0 = ctx.R0 & ~ctx.R2;
                ctx.R2 = ctx.R5;
                ctx.R2 = ctx.R2 + 0x60;
                ctx.R2 = Loads.Halfword(ctx.R2);
                Memory.Write32(ctx.R5 + 0x70, ctx.R4);
                Memory.Write32(ctx.R5 + 0x7c, ctx.R4);
                // In the same way, bit 2 is copied into bit 0 after bits 0 and 1 are cleared. The
                // net effect is that bits 0 to 3 of the halfword end up zero and the other bits
                // are kept; for example, 0x00F5 becomes 0x00F0.
                ctx.R2 = ctx.R2 << 29;
                ctx.R3 = ctx.R2 >> 31;
                ctx.R2 = 0x3U;
                ctx.R2 = ctx.R2 & ctx.R3;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
                // 1 << 12 gives 0x1000, which is stored at offset 0x68.
                ctx.R0 = 0x1U;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32(ctx.R5 + 0x68, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x62;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x90;
                // Stores the saved R1 argument, which is 3 when the call comes from FUN_0206B3C4.
                Memory.Write32(ctx.R0, ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B4ACU);
                // Copies the words at 0x2100804 and 0x210080C into offsets 0x84 and 0x88. R1 is
                // overwritten only by the second load, once its base is no longer needed.
                ctx.R1 = 0x2100800U;
                ctx.R0 = ctx.R5;
                ctx.R2 = Loads.Word(ctx.R1 + 4);
                ctx.R0 = ctx.R0 + 0x84;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R0 = ctx.R5;
                ctx.R1 = Loads.Word(ctx.R1 + 0xc);
                ctx.R0 = ctx.R0 + 0x88;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x8c;
                Memory.Write32(ctx.R0, ctx.R4);
                ctx.R0 = ctx.R5;
                // The halfwords at 0x54, 0x56, 0x58 and 0x5A get 0x1F, 0, 0x7FFF and 0 in turn.
                ctx.R1 = 0x1fU;
                ctx.R0 = ctx.R0 + 0x54;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x56;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x206B4B0U);
                ctx.R1 = 0x7fffU;
                ctx.R0 = ctx.R0 + 0x58;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x5a;
                Memory.Write16(ctx.R0, (ushort)ctx.R4);
                ctx.R0 = ctx.R5;
                // Passes the structure address plus 0x38 to FUN_020290C0, the same routine
                // FUN_0206B38C applies at offsets 0xC and 0x18.
                uint fieldBase = ctx.R0;
                uint fieldOffset = 0x38U;
                uint fieldAddress = fieldBase + fieldOffset;
                ctx.N = ((int)fieldAddress < 0);
                ctx.Z = (fieldAddress == 0);
                ctx.C = (fieldAddress < fieldBase);
                ctx.V = ((int)((fieldBase ^ fieldAddress) & (fieldOffset ^ fieldAddress)) < 0);
                ctx.R0 = fieldAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20290C0U, false);
                ctx.R14 = 0x206B485U;
                PushActiveCall(0x206B484U);
                Funcs.FUN_020290C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x206B484U))
                    return;
                L1: ;
                // The word at 0x94 is written twice: first with bit 0 cleared, then with bit 1
                // also set. For example, 0x5 is stored as 0x4 and then as 0x6.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x206B480U, 14, true) + CPUTiming.FetchCycles(0x206B4A0U, 2, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x94;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 0x1U;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x94;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = 0x2U;
                ctx.R1 = ctx.R1 | ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x94;
                Memory.Write32(ctx.R0, ctx.R1);
                // R4 was set to zero before the FUN_020290C0 call, and its value is stored here at
                // offset 0x50.
                Memory.Write32(ctx.R5 + 0x50, ctx.R4);
                uint selfBase = ctx.R5;
                uint selfOffset = 0x0U;
                uint selfResult = selfBase + selfOffset;
                ctx.N = ((int)selfResult < 0);
                ctx.Z = (selfResult == 0);
                ctx.C = (selfResult < selfBase);
                ctx.V = ((int)((selfBase ^ selfResult) & (selfOffset ^ selfResult)) < 0);
                ctx.R0 = selfResult;
                uint stackPointer = ctx.R13;
                var frame = stackPointer;
                ctx.R4 = Memory.Read32(frame);
                ctx.R5 = Memory.Read32(frame + 4);
                ctx.R6 = Memory.Read32(frame + 8);
                var returnTarget = Memory.Read32(frame + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 4, false);
                ctx.R13 = stackPointer + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, ((returnTarget & 1) != 0));
                if ((returnTarget & ~1U) != returnAddress)
                {
                    // Targets from 0x206B3DE to 0x206B4B3 throw, since 0x206B3DE + 0xD6 =
                    // 0x206B4B4.
                    if ((uint)((returnTarget & ~1U) - 0x206B3DEU) < 0xd6U)
                        throw JumpError("FUN_0206B3DC", 0x206B4A2U, returnTarget);
                    var branchReturnAddress = ctx.R14;
                    IndirectJump(ctx, returnTarget);
                    TailJump(ctx, branchReturnAddress, returnAddress);
                }

                ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((returnTarget & 1U) << 5), 0xFF);
            }
        }
    }
}
