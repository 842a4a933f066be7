/*
 * Runs four ARM7 guest routines against the emulated CPU context ctx, block by block, and charges
 * emulated cycles to the scheduler as each block runs. Each routine reads a base pointer through a
 * literal word and works on a halfword state field at base+1028. FUN_027EDFDC and FUN_027EE100
 * store new state values (37 and 53). FUN_027EDF3C and FUN_027EE018 compare the field against
 * 32/37 and 48/53, call further routines for each case, and often store a new state afterwards.
 * Routines with several blocks are a switch over guest addresses inside a loop, so a pending
 * resume or an in-routine return address can enter mid-routine. Each exit compares its target with
 * the caller's return address before returning.
 */
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Dispatches on the state halfword at R4 = base+1028. State 32 calls FUN_037F8D24,
            /// then stores state 33 and calls FUN_027EB650. State 37 copies the halfwords at R4+4
            /// and R4+6 into the object whose pointer is at R4+28, calls FUN_037F9068 if R4+4 is
            /// nonzero, clears the state and calls FUN_027EE5DC. Any other value goes straight to
            /// the epilogue.
            /// </summary>
            public static void FUN_027EDF3C(LibRecomp.RecompContext ctx)
            {
                // 41869116 is this method's name read as a hexadecimal address, written in
                // decimal.
                LibRecomp.ARM7.Recomp.NoteEntry(41869116u);
                // result is the caller's return address with bit 0, the Thumb marker, cleared. The
                // epilogue compares the popped LR with it to tell a plain return from any other
                // jump.
                uint result = ctx.R14 & 4294967294u;
                uint block = 41869116u;
                uint tempU32, tempU32_2, temp32, baseAddr;
                // When a suspended call chain is resumed, the first of these addresses that
                // TakePendingResume accepts picks the starting block, and the prologue is skipped.
                // If none is accepted, block stays at the entry address.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    // The candidates are this routine's block starts other than the entry, which
                    // include the return point of every call it makes.
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41869164u)) block = 41869164u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869168u)) block = 41869168u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869204u)) block = 41869204u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869208u)) block = 41869208u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869248u)) block = 41869248u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869260u)) block = 41869260u;
                }
                // Each case ends by setting block and continuing, or by returning, so guest
                // branches become jumps between cases of this switch.
                while (true)
                {
                    switch (block)
                    {
                        case 41869116u:
                            // Cycle-accurate: account for cycles before block entry
                            NTRModern.ARM7.Scheduler.Cycles += 56;
                            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41869116u);
                            // Pending scheduler events run before any guest instruction of the
                            // routine, once the 56 entry cycles bring Cycles to or past NextEvent.
                            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41869116u);
                            }
                            // Pushes R4 and LR below SP. R4 is overwritten here and used after
                            // every call, so block 41869260 must restore the caller's value from
                            // this frame.
                            tempU32 = ctx.R13;
                            baseAddr = tempU32 - 8;
                            NTRModern.ARM7.Memory.Write32(baseAddr, ctx.R4);
                            NTRModern.ARM7.Memory.Write32(baseAddr + 4, ctx.R14);
                            // The cycles charged for the two-word store are reduced by whatever
                            // SequentialSaving returns for this address and word count.
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr, 2);
                            ctx.R13 = tempU32 - 8;
                            // R0 gets the pointer held in the literal word at 41869268 and R2 the
                            // base read through it. R0 = base+1024 makes the halfword read land on
                            // base+1028.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(41869268u);
                            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R2 + 1024u;
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                            ctx.R0 = ctx.R2 + 4u;
                            // Compares R1 with 32 the way an ARM subtract sets flags: Z only on
                            // equality, C when there is no borrow (R1 >= 32), V on signed
                            // overflow. For example, R1 = 37 gives temp32 = 5, so N and Z are
                            // false and C is true.
                            tempU32 = ctx.R1;
                            tempU32_2 = 32;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            // R4 = base+4+1024 = base+1028, the address of the state halfword just
                            // read. Every later block reaches the state record through R4.
                            ctx.R4 = ctx.R0 + 1024u;
                            // State 32 branches to block 41869164, and the taken branch is charged
                            // 22 cycles.
                            if (ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                                block = 41869164u;
                                continue;
                            }
                            // Not 32, so the flags are recomputed against 37.
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            tempU32 = ctx.R1;
                            tempU32_2 = 37;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            if (ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                                block = 41869208u;
                                continue;
                            }
                            // Neither 32 nor 37: control goes straight to the epilogue without
                            // touching memory.
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            block = 41869260u;
                            continue;
                        case 41869164u:
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            // LR is set to the return point before the call, and
                            // PushActiveCall/PopActiveCall bracket the call with that same
                            // address.
                            ctx.R14 = 41869168u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869168u);
                            Funcs.FUN_037F8D24(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            // If the callee left an unwind in progress and TryResumeAt does not
                            // accept this return point, the routine returns at once. Its remaining
                            // blocks and its stack frame are then left undone.
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869168u)) return;
                            block = 41869168u;
                            continue;
                        case 41869168u:
                            NTRModern.ARM7.Scheduler.Cycles += 84;
                            // Clears the halfwords at R4+4 and R4+6, then stores 33 as the state,
                            // so a later run matches neither 32 nor 37.
                            ctx.R0 = 0u;
                            NTRModern.ARM7.Memory.Write16(ctx.R4 + 4u, (ushort)ctx.R0);
                            NTRModern.ARM7.Memory.Write16(ctx.R4 + 6u, (ushort)ctx.R0);
                            ctx.R0 = 33u;
                            NTRModern.ARM7.Memory.Write16(ctx.R4, (ushort)ctx.R0);
                            // Arguments for FUN_027EB650: R0 is the halfword at offset 16 of the
                            // object whose pointer is at R4+24, and R1 is the literal word at
                            // 41869272.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 24u);
                            ctx.R1 = LibRecomp.ARM7.Loads.Word(41869272u);
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 16u);
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869204u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869204u);
                            Funcs.FUN_027EB650(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869204u)) return;
                            block = 41869204u;
                            continue;
                        case 41869204u:
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            block = 41869260u;
                            continue;
                        case 41869208u:
                            NTRModern.ARM7.Scheduler.Cycles += 74;
                            // State 37: copies the halfwords at R4+4 and R4+6 into offsets 4 and 6
                            // of the object pointed to by R4+28, reloading the pointer before each
                            // store.
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4u);
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 28u);
                            NTRModern.ARM7.Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 6u);
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 28u);
                            NTRModern.ARM7.Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
                            // The R4+4 halfword is read again into R0. It is the value tested here
                            // and, when nonzero, the R0 argument of FUN_037F9068.
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4u);
                            tempU32 = ctx.R0;
                            tempU32_2 = 0;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            // Zero skips the call. Both paths then continue at block 41869248, and
                            // the skipped path is charged 22 cycles instead of the call overhead.
                            if (ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                            }
                            else
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                NTRModern.ARM7.Scheduler.Cycles += 4;
                                ctx.R14 = 41869248u;
                                LibRecomp.ARM7.Recomp.PushActiveCall(41869248u);
                                Funcs.FUN_037F9068(ctx);
                                LibRecomp.ARM7.Recomp.PopActiveCall();
                                if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869248u)) return;
                            }
                            block = 41869248u;
                            continue;
                        case 41869248u:
                            NTRModern.ARM7.Scheduler.Cycles += 26;
                            ctx.R0 = 0u;
                            // Clears the state to 0 before calling FUN_027EE5DC, so a later run of
                            // this routine falls through to the epilogue.
                            NTRModern.ARM7.Memory.Write16(ctx.R4, (ushort)ctx.R0);
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869260u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869260u);
                            Funcs.FUN_027EE5DC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869260u)) return;
                            block = 41869260u;
                            continue;
                        case 41869260u:
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // Epilogue: pops R4 and LR from the frame the prologue pushed, which
                            // brings SP back to its entry value.
                            baseAddr = ctx.R13;
                            ctx.R4 = NTRModern.ARM7.Memory.Read32(baseAddr);
                            ctx.R14 = NTRModern.ARM7.Memory.Read32(baseAddr + 4u);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr, 2);
                            ctx.R13 = baseAddr + 8u;
                            tempU32 = ctx.R14;
                            // Bit 0 of the popped LR selects Thumb timing for JumpCycles, and the
                            // same bit is copied into the CPSR below.
                            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tempU32, (tempU32 & 1u) != 0);
                            uint target = tempU32 & 4294967294u;
                            // A target equal to result is an ordinary return to the caller.
                            if (target != result)
                            {
                                // A popped address that names one of this routine's own blocks is
                                // followed inside the loop instead of leaving.
                                if (target == 41869164u || target == 41869208u || target == 41869248u || target == 41869260u)
                                {
                                    block = target;
                                    continue;
                                }
                                // Unsigned wraparound turns this into a range test for 41869118 to
                                // 41869267. Target 41869200 gives 84 < 150 and throws, while
                                // 41869116 wraps to a huge value and passes. Addresses inside the
                                // body that are not handled block starts therefore cannot be
                                // entered this way.
                                if (target - 41869118u < 150u)
                                {
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EDF3C", 41869264u, tempU32);
                                }
                                // Any other target leaves the routine. IndirectJump runs the code
                                // at that address, then TailJump receives the popped LR together
                                // with the expected return address.
                                uint returnAddr = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempU32);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, returnAddr, result);
                            }
                            // Clears CPSR bit 5, the Thumb state bit, and sets it from bit 0 of
                            // LR, as ARM interworking does on return.
                            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                            return;
                    }
                }
            }
            /// <summary>
            /// Stores 7 into the halfword at base+1032 and 37 into the state at base+1028. 37 is
            /// the value FUN_027EDF3C branches on at the same offset from its own base. The routine
            /// then tail-jumps to the address in the literal word at 41869332 with R0=2 and R1=1,
            /// leaving LR unchanged.
            /// </summary>
            public static void FUN_027EDFDC(LibRecomp.RecompContext ctx)
            {
                // A single-block routine with no resume check, so it always starts from the entry.
                LibRecomp.ARM7.Recomp.NoteEntry(41869276u);
                uint result = ctx.R14 & 4294967294u;
                // Cycle-accurate: account for cycles before block entry
                NTRModern.ARM7.Scheduler.Cycles += 86;
                LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41869276u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                {
                    LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41869276u);
                }
                // R0 receives the pointer from the literal at 41869328, and R12 receives the jump
                // target from the literal at 41869332.
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41869328u);
                ctx.R12 = LibRecomp.ARM7.Loads.Word(41869332u);
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                ctx.R1 = 7u;
                // R0 = base+4+1024, so the store at R0+4 writes base+1032.
                ctx.R0 = ctx.R2 + 4u;
                ctx.R0 = ctx.R0 + 1024u;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                ctx.R3 = 37u;
                // R2 = base+1024, so the 37 is written at base+1028.
                ctx.R2 = ctx.R2 + 1024u;
                ctx.R0 = 2u;
                ctx.R1 = 1u;
                NTRModern.ARM7.Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R3);
                // R12 is the jump target. Its bit 0 picks the instruction set both for JumpCycles
                // and for the CPSR update below.
                uint tempU32 = ctx.R12;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tempU32, (tempU32 & 1u) != 0);
                // A target equal to the caller's return address is treated as a plain return. Any
                // other target is a tail call.
                if ((tempU32 & 4294967294u) != result)
                {
                    // Range test over 41869278 to 41869327 by unsigned wraparound. For example,
                    // 41869300 gives 22 < 50 and throws.
                    if ((tempU32 & 4294967294u) - 41869278u < 50u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EDFDC", 41869324u, tempU32);
                    }
                    // The caller's LR is captured before IndirectJump runs and is handed to
                    // TailJump together with result.
                    var tempU32_2 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempU32);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tempU32_2, result);
                }
                // The T bit comes from the jump target, not from LR, because this routine never
                // pops LR.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tempU32 & 1u) << 5, 255);
            }
            /// <summary>
            /// Dispatches on the state at R4 = base+1028. State 48 calls FUN_027F283C; a zero
            /// result stores 8 and state 53 and calls FUN_037F84F4, while a nonzero result fills
            /// fields of the returned object, stores state 49 and calls FUN_027F1AEC and
            /// FUN_027EB650. State 53 calls FUN_027F1754, FUN_027F16F0 and FUN_027F1A60 with R0=1,
            /// clears the state and calls FUN_027EE5DC. Other values return.
            /// </summary>
            public static void FUN_027EE018(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41869336u);
                uint result = ctx.R14 & 4294967294u;
                uint block = 41869336u;
                uint tempU32, tempU32_2, temp32, baseAddr;
                // Uses the same resume scheme as FUN_027EDF3C with eleven candidate blocks, tried
                // in the order listed.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(41869384u)) block = 41869384u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869408u)) block = 41869408u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869448u)) block = 41869448u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869452u)) block = 41869452u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869488u)) block = 41869488u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869504u)) block = 41869504u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869508u)) block = 41869508u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869520u)) block = 41869520u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869528u)) block = 41869528u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869544u)) block = 41869544u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(41869552u)) block = 41869552u;
                }
                while (true)
                {
                    switch (block)
                    {
                        case 41869336u:
                            // Cycle-accurate: account for cycles before block entry
                            NTRModern.ARM7.Scheduler.Cycles += 56;
                            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41869336u);
                            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                            {
                                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41869336u);
                            }
                            // Pushes R4, R5, R6 and LR in 16 bytes. R5 and R6 also carry values
                            // across calls below, so they are saved and restored along with R4.
                            tempU32 = ctx.R13;
                            baseAddr = tempU32 - 16;
                            NTRModern.ARM7.Memory.Write32(baseAddr, ctx.R4);
                            NTRModern.ARM7.Memory.Write32(baseAddr + 4, ctx.R5);
                            NTRModern.ARM7.Memory.Write32(baseAddr + 8, ctx.R6);
                            NTRModern.ARM7.Memory.Write32(baseAddr + 12, ctx.R14);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr, 4);
                            ctx.R13 = tempU32 - 16;
                            // Computes the base the same way as FUN_027EDF3C, here through the
                            // literal word at 41869560. R1 receives the state halfword at
                            // base+1028.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(41869560u);
                            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R2 + 1024u;
                            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4u);
                            ctx.R0 = ctx.R2 + 4u;
                            // Compare with 48; the flags follow the same ARM subtract rules as
                            // elsewhere.
                            tempU32 = ctx.R1;
                            tempU32_2 = 48;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            ctx.R4 = ctx.R0 + 1024u;
                            if (ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                                block = 41869384u;
                                continue;
                            }
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            // Not 48, so the flags are recomputed against 53.
                            tempU32 = ctx.R1;
                            tempU32_2 = 53;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            if (ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                                block = 41869508u;
                                continue;
                            }
                            // Neither 48 nor 53: control goes straight to the epilogue.
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            block = 41869552u;
                            continue;
                        case 41869384u:
                            NTRModern.ARM7.Scheduler.Cycles += 26;
                            // Arguments: R0 = (word at R4+24)+16, and R1 = R2 = 0. R5 is set to 0
                            // here, and block 41869452 stores it as a zero.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 24u);
                            ctx.R5 = 0u;
                            ctx.R1 = ctx.R5;
                            ctx.R2 = ctx.R5;
                            ctx.R0 = ctx.R0 + 16u;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869408u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869408u);
                            Funcs.FUN_027F283C(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869408u)) return;
                            block = 41869408u;
                            continue;
                        case 41869408u:
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            // Tests the result of FUN_027F283C. A nonzero R0 goes to block
                            // 41869452, which uses it as an object pointer.
                            tempU32 = ctx.R0;
                            tempU32_2 = 0;
                            temp32 = tempU32 - tempU32_2;
                            ctx.N = (int)temp32 < 0;
                            ctx.Z = temp32 == 0;
                            ctx.C = tempU32 >= tempU32_2;
                            ctx.V = (int)((tempU32 ^ tempU32_2) & (tempU32 ^ temp32)) < 0;
                            if (!ctx.Z)
                            {
                                NTRModern.ARM7.Scheduler.Cycles += 22;
                                block = 41869452u;
                                continue;
                            }
                            // Zero result: stores 8 into offset 4 of the object at R4+28 and sets
                            // state 53, so a later run takes the 53 path. It then calls
                            // FUN_037F84F4 with R0 = R1 = 2.
                            NTRModern.ARM7.Scheduler.Cycles += 62;
                            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 28u);
                            ctx.R2 = 8u;
                            ctx.R0 = 2u;
                            NTRModern.ARM7.Memory.Write16(ctx.R1 + 4u, (ushort)ctx.R2);
                            ctx.R2 = 53u;
                            ctx.R1 = ctx.R0;
                            NTRModern.ARM7.Memory.Write16(ctx.R4, (ushort)ctx.R2);
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            ctx.R14 = 41869448u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869448u);
                            Funcs.FUN_037F84F4(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869448u)) return;
                            block = 41869448u;
                            continue;
                        case 41869448u:
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            block = 41869552u;
                            continue;
                        case 41869452u:
                            NTRModern.ARM7.Scheduler.Cycles += 96;
                            // Writes three halfwords into the returned object at R0: the halfword
                            // at offset 22 of the R4+24 object goes to offset 44, 1 goes to 46,
                            // and R5's 0 goes to 48. It then sets state 49. R0, R1=49, R2=1 and R3
                            // remain as the arguments of FUN_027F1AEC.
                            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 24u);
                            ctx.R2 = 1u;
                            ctx.R3 = LibRecomp.ARM7.Loads.Halfword(ctx.R1 + 22u);
                            ctx.R1 = 49u;
                            NTRModern.ARM7.Memory.Write16(ctx.R0 + 44u, (ushort)ctx.R3);
                            NTRModern.ARM7.Memory.Write16(ctx.R0 + 46u, (ushort)ctx.R2);
                            NTRModern.ARM7.Memory.Write16(ctx.R0 + 48u, (ushort)ctx.R5);
                            NTRModern.ARM7.Memory.Write16(ctx.R4, (ushort)ctx.R1);
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869488u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869488u);
                            Funcs.FUN_027F1AEC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869488u)) return;
                            block = 41869488u;
                            continue;
                        case 41869488u:
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            // Follows the call shape of block 41869168 in FUN_027EDF3C, reading
                            // offset 24 of the R4+24 object and taking R1 from the literal at
                            // 41869564.
                            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R4 + 24u);
                            ctx.R1 = LibRecomp.ARM7.Loads.Word(41869564u);
                            ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 24u);
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869504u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869504u);
                            Funcs.FUN_027EB650(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869504u)) return;
                            block = 41869504u;
                            continue;
                        case 41869504u:
                            NTRModern.ARM7.Scheduler.Cycles += 4;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            block = 41869552u;
                            continue;
                        case 41869508u:
                            NTRModern.ARM7.Scheduler.Cycles += 12;
                            // State 53: R6 = 1 is kept across the three calls below and supplies
                            // R0 = 1 to each of them.
                            ctx.R6 = 1u;
                            ctx.R0 = ctx.R6;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869520u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869520u);
                            Funcs.FUN_027F1754(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869520u)) return;
                            block = 41869520u;
                            continue;
                        case 41869520u:
                            NTRModern.ARM7.Scheduler.Cycles += 8;
                            ctx.R0 = ctx.R6;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869528u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869528u);
                            Funcs.FUN_027F16F0(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869528u)) return;
                            block = 41869528u;
                            continue;
                        case 41869528u:
                            NTRModern.ARM7.Scheduler.Cycles += 16;
                            // R5 is zeroed again because this path never passes through block
                            // 41869384. It serves as R1 for FUN_027F1A60 and as the value stored
                            // into the state in the next block.
                            ctx.R5 = 0u;
                            ctx.R0 = ctx.R6;
                            ctx.R1 = ctx.R5;
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869544u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869544u);
                            Funcs.FUN_027F1A60(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869544u)) return;
                            block = 41869544u;
                            continue;
                        case 41869544u:
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            // Clears the state before calling FUN_027EE5DC, so a later run falls
                            // through to the epilogue.
                            NTRModern.ARM7.Memory.Write16(ctx.R4, (ushort)ctx.R5);
                            NTRModern.ARM7.Scheduler.Cycles += 22;
                            ctx.R14 = 41869552u;
                            LibRecomp.ARM7.Recomp.PushActiveCall(41869552u);
                            Funcs.FUN_027EE5DC(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869552u)) return;
                            block = 41869552u;
                            continue;
                        case 41869552u:
                            NTRModern.ARM7.Scheduler.Cycles += 10;
                            // Epilogue: pops R4, R5, R6 and LR, which returns SP to its entry
                            // value.
                            baseAddr = ctx.R13;
                            ctx.R4 = NTRModern.ARM7.Memory.Read32(baseAddr);
                            ctx.R5 = NTRModern.ARM7.Memory.Read32(baseAddr + 4u);
                            ctx.R6 = NTRModern.ARM7.Memory.Read32(baseAddr + 8u);
                            ctx.R14 = NTRModern.ARM7.Memory.Read32(baseAddr + 12u);
                            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr, 4);
                            ctx.R13 = baseAddr + 16u;
                            tempU32 = ctx.R14;
                            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tempU32, (tempU32 & 1u) != 0);
                            uint target = tempU32 & 4294967294u;
                            if (target != result)
                            {
                                // A popped address naming one of these blocks continues inside the
                                // loop.
                                if (target == 41869384u || target == 41869452u || target == 41869508u || target == 41869552u)
                                {
                                    block = target;
                                    continue;
                                }
                                // Range test over 41869338 to 41869559 by unsigned wraparound. For
                                // example, 41869400 gives 62 < 222 and throws.
                                if (target - 41869338u < 222u)
                                {
                                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EE018", 41869556u, tempU32);
                                }
                                uint returnAddr = ctx.R14;
                                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tempU32);
                                LibRecomp.ARM7.Recomp.TailJump(ctx, returnAddr, result);
                            }
                            // Sets the CPSR T bit from bit 0 of the popped LR.
                            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
                            return;
                    }
                }
            }
            /// <summary>
            /// Stores 7 into offset 4 of the object whose pointer is at base+1056 and 53 into the
            /// state at base+1028, then calls FUN_037F84F4 with R0 = R1 = 2 and returns. 53 is the
            /// state value that FUN_027EE018 handles on its second path.
            /// </summary>
            public static void FUN_027EE100(LibRecomp.RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(41869568u);
                uint result = ctx.R14 & 4294967294u;
                // Resuming at 41869620, the return point of the only call, skips the prologue and
                // the call and goes straight to the epilogue, which pops the frame pushed by the
                // earlier run.
                if (!LibRecomp.ARM7.Recomp.HasPendingResume || !LibRecomp.ARM7.Recomp.TakePendingResume(41869620u))
                {
                    // Cycle-accurate: account for cycles before block entry
                    NTRModern.ARM7.Scheduler.Cycles += 100;
                    LibRecomp.ARM7.Recomp.NoteBlock(ctx, 41869568u);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                    {
                        LibRecomp.ARM7.Recomp.HandleEvents(ctx, 41869568u);
                    }
                    // Pushes R3 along with LR. R3 is reused below and restored from this frame at
                    // the end, so the caller gets its own R3 back.
                    var tempU32 = ctx.R13;
                    uint baseAddr = tempU32 - 8;
                    NTRModern.ARM7.Memory.Write32(baseAddr, ctx.R3);
                    NTRModern.ARM7.Memory.Write32(baseAddr + 4, ctx.R14);
                    NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr, 2);
                    ctx.R13 = tempU32 - 8;
                    // R12 = base, read through the literal at 41869628. R1 = base+4, so R2 reads
                    // the pointer at base+1056, the same offset FUN_027EE018 reads as R4+28.
                    ctx.R1 = LibRecomp.ARM7.Loads.Word(41869628u);
                    ctx.R0 = 2u;
                    ctx.R12 = LibRecomp.ARM7.Loads.Word(ctx.R1);
                    ctx.R3 = 7u;
                    ctx.R1 = ctx.R12 + 4u;
                    ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1052u);
                    ctx.R1 = ctx.R0;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R3);
                    // R2 = base+1024, so the 53 is written to the state at base+1028.
                    ctx.R2 = ctx.R12 + 1024u;
                    ctx.R3 = 53u;
                    NTRModern.ARM7.Memory.Write16(ctx.R2 + 4u, (ushort)ctx.R3);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    ctx.R14 = 41869620u;
                    LibRecomp.ARM7.Recomp.PushActiveCall(41869620u);
                    Funcs.FUN_037F84F4(ctx);
                    LibRecomp.ARM7.Recomp.PopActiveCall();
                    if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(41869620u)) return;
                }
                // Epilogue: pops R3 and LR and restores SP.
                NTRModern.ARM7.Scheduler.Cycles += 10;
                var tempU32_2 = ctx.R13;
                uint baseAddr_2 = tempU32_2;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(baseAddr_2);
                ctx.R14 = NTRModern.ARM7.Memory.Read32(baseAddr_2 + 4u);
                NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(baseAddr_2, 2);
                ctx.R13 = tempU32_2 + 8u;
                uint jumpTarget = ctx.R14;
                NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                // A target equal to result is an ordinary return.
                if ((jumpTarget & 4294967294u) != result)
                {
                    // Range test over 41869570 to 41869627 by unsigned wraparound. For example,
                    // 41869600 gives 30 < 58 and throws.
                    if ((jumpTarget & 4294967294u) - 41869570u < 58u)
                    {
                        throw LibRecomp.ARM7.Recomp.JumpError("FUN_027EE100", 41869624u, jumpTarget);
                    }
                    var tempU32_3 = ctx.R14;
                    LibRecomp.ARM7.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM7.Recomp.TailJump(ctx, tempU32_3, result);
                }
                // Sets the CPSR T bit from bit 0 of the popped LR.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
