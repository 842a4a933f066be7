/*
 * Three emulated Thumb routines that work on a block at 0x021a5c98 and on a table whose entries
 * lie 0xb0 bytes apart, picked by index words kept in that block. FUN_020898EC and FUN_02089924
 * both write the word at 0x021a5c98+0x30. The first scales that word's current value by 250, and
 * the second builds a clamped sum scaled by its R0 argument. Each passes its product with 100 in
 * R1 to FUN_020185E8 and stores the returned R0. FUN_020899C0 returns its R0 argument plus what
 * FUN_02087190 yields for the span size R1-R0+1, or the argument alone when the span is empty. All
 * three share one frame: resume dispatch, cycle charging and an event check, a register push, the
 * body, then a pop whose return address chooses a plain return, a local label or an indirect jump.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>Entry 0x020898ec</summary>
            public static void FUN_020898EC(RecompContext ctx)
            {
                NoteEntry(0x020898ecu);
                // Bit 0 is cleared so that the later comparison with the popped return address
                // ignores the Thumb bit; a match means the routine returns to its caller normally.
                uint originalLinkRegister = ctx.R14 & ~1u;
                // When a pending resume names one of these points, control jumps straight to that
                // label, skipping the prologue, stack push and table lookup, so the stack and
                // registers must already be as they were at that point.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0208990cu)) goto r208990c;
                    if (TakePendingResume(0x02089916u)) goto r2089916;
                    if (TakePendingResume(0x02089918u)) goto r2089918;
                }

                // Charges the block's fetch cycles, then lets HandleEvents run any scheduler event
                // that has come due, all before the stack is touched.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020898e0u, 10, true);
                NoteBlock(ctx, 0x020898ecu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020898ecu);

                // Pushes R4 and the link register as two words below the stack pointer, lowest
                // address first, then lowers R13 by 8; both epilogues read them back in the same
                // order.
                uint savedStackPointer = ctx.R13;
                uint pushAddress = savedStackPointer - 8u;
                Write32(pushAddress, ctx.R4);
                Write32(pushAddress + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
                ctx.R13 = savedStackPointer - 8u;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208991cu);
                // R4 keeps the block base for the rest of the routine. The word at +0x64 is an
                // index scaled by 0xb0 to reach one entry; for example, index 3 gives offset
                // 0x210, so the byte is read from 0x021a613c.
                ctx.R4 = 0x021a5c98;
                ctx.R0 = 0x000000b0;
                ctx.R1 = Word(ctx.R4 + 0x64);
                ctx.R2 = ctx.R1;
                uint firstBuildProduct = ctx.R0 * ctx.R2;
                ctx.R2 = firstBuildProduct;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02089920u);
                ctx.R0 = 0x021a5f2c;
                ctx.R0 = Read8(ctx.R0 + ctx.R2);
                uint firstBuildValue = ctx.R0;
                uint firstBuildThreshold = 0x0000000a;
                // The compare sets N, Z, C and V as a subtraction from the byte would, but only Z
                // is used: any byte other than exactly 10 goes straight to the epilogue with
                // nothing written.
                uint firstBuildResult = firstBuildValue - firstBuildThreshold;
                ctx.N = (firstBuildResult & 0x80000000) != 0;
                ctx.Z = firstBuildResult == 0;
                ctx.C = firstBuildValue >= firstBuildThreshold;
                ctx.V = (((firstBuildValue ^ firstBuildThreshold)) & (firstBuildValue ^ firstBuildResult) & 0x80000000) != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089918u, true);
                    goto r2089918;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089900u, 3, true);
                // With the byte equal to 10, the word at base+0x30 is loaded and compared with 0
                // as a signed value.
                ctx.R1 = Word(ctx.R4 + 0x30);
                uint firstBuildComparedValue = ctx.R1;
                uint firstBuildRhs2 = 0;
                uint firstBuildResult2 = firstBuildComparedValue - firstBuildRhs2;
                ctx.N = (firstBuildResult2 & 0x80000000) != 0;
                ctx.Z = firstBuildResult2 == 0;
                ctx.C = firstBuildComparedValue >= firstBuildRhs2;
                ctx.V = (((firstBuildComparedValue ^ firstBuildRhs2)) & (firstBuildComparedValue ^ firstBuildResult2) & 0x80000000) != 0;
                // A value that is signed greater than zero (Z clear and N equal to V) continues at
                // the scaling block. Zero, or any value with bit 31 set, is replaced by 2 and the
                // routine returns through its own copy of the pop.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208990cu, true);
                } else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02089900u, 3, true);
                    uint defaultValue = 2;
                    ctx.N = (defaultValue & 0x80000000) != 0;
                    ctx.Z = defaultValue == 0;
                    ctx.R0 = defaultValue;
                    Write32(ctx.R4 + 0x30, ctx.R0);
                    // Pops R4 and the return address, which puts R13 back at its entry value.
                    uint earlyTargetAddress = ctx.R13;
                    uint earlyEffectiveAddress = earlyTargetAddress;
                    ctx.R4 = Read32(earlyEffectiveAddress);
                    uint earlyPc = Read32(earlyEffectiveAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(earlyEffectiveAddress, 2, false);
                    ctx.R13 = earlyTargetAddress + 0x8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(earlyPc, (earlyPc & 1u) != 0u);
                    // A return address other than the caller's is first matched against this
                    // routine's own labels. One that lies inside the routine but is no label
                    // raises a JumpError, and anything else is handed to IndirectJump and then
                    // TailJump.
                    if ((earlyPc & ~1u) != originalLinkRegister) {
                        uint earlyDispatchTarget = earlyPc & ~1u;
                        switch (earlyDispatchTarget) {
                        case 0x0208990cu: goto r208990c;
                        case 0x02089918u: goto r2089918;
                        default: break;
                        }
                        // The unsigned subtraction wraps for addresses below 0x020898ee, so this
                        // single comparison tests both ends of the range 0x020898ee to 0x02089923.
                        if ((earlyPc & ~1u) - 0x020898eeu < 0x36u) throw JumpError("FUN_020898EC", 0x0208990au, earlyPc);
                        uint earlyReturnAddress = ctx.R14;
                        IndirectJump(ctx, earlyPc);
                        TailJump(ctx, earlyReturnAddress, originalLinkRegister);
                    }
                    // Bit 5 of the CPSR is the Thumb flag. It is taken from bit 0 of the popped
                    // return address before leaving.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((earlyPc & 1u) << 5), 0xFF);
                    return;
                }
                r208990c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089900u, 5, true);
                // Scales the word by 250 and passes 100 in R1; for example, a stored 4 gives R0 =
                // 1000 and R1 = 100. The multiply keeps only the low 32 bits, so stored values
                // above 17179869 wrap.
                ctx.R0 = 0x000000fa;

                uint scaledProduct = ctx.R1 * ctx.R0;

                ctx.R0 = scaledProduct;

                uint divisor = 0x00000064;
                ctx.N = (divisor & 0x80000000) != 0;
                ctx.Z = divisor == 0;
                ctx.R1 = divisor;

                // R14 holds the return point 0x02089916 with bit 0 set. If the callee leaves the
                // scheduler unwinding and TryResumeAt does not accept that point, the routine
                // returns at once and stores nothing.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x02089917;
                PushActiveCall(0x02089916u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02089916u)) return;
                r2089916:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089900u, 1, true);
                // R4 must still hold the block base after the call; the returned R0 replaces the
                // word at +0x30.
                Write32(ctx.R4 + 0x30, ctx.R0);
                r2089918:
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02089900u, 1, true);
                    uint restoreTargetAddress = ctx.R13;
                    uint restoreEffectiveAddress = restoreTargetAddress;
                    ctx.R4 = Read32(restoreEffectiveAddress);
                    uint restoredPc = Read32(restoreEffectiveAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreEffectiveAddress, 2, false);
                    ctx.R13 = restoreTargetAddress + 0x8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(restoredPc, (restoredPc & 1u) != 0u);
                    if ((restoredPc & ~1u) == originalLinkRegister) {
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                        return;
                    }
                    // This dispatch works like the one in the early return: a popped address such
                    // as 0x02089919 clears to 0x02089918 and re-enters the epilogue.
                    uint dispatchTarget = restoredPc & ~1u;
                    switch (dispatchTarget) {
                    case 0x0208990cu: goto r208990c;
                    case 0x02089918u: goto r2089918;
                    default: break;
                    }
                    if ((restoredPc & ~1u) - 0x020898eeu < 0x36u) throw JumpError("FUN_020898EC", 0x02089918u, restoredPc);
                    uint returnAddress = ctx.R14;
                    IndirectJump(ctx, restoredPc);
                    TailJump(ctx, returnAddress, originalLinkRegister);

                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                    return;
                } while (true);
            }

            /// <summary>Entry 0x02089924</summary>
            public static void FUN_02089924(RecompContext ctx)
            {
                NoteEntry(0x02089924u);
                uint originalLinkRegister = ctx.R14 & ~1u;
                // There is one resume point for each label in the routine; a match skips the
                // four-register push, so the frame must already be on the stack.
                if (HasPendingResume) {
                    if (TakePendingResume(0x02089944u)) goto r2089944;
                    if (TakePendingResume(0x02089950u)) goto r2089950;
                    if (TakePendingResume(0x0208995au)) goto r208995a;
                    if (TakePendingResume(0x02089960u)) goto r2089960;
                    if (TakePendingResume(0x0208996eu)) goto r208996e;
                    if (TakePendingResume(0x0208997au)) goto r208997a;
                    if (TakePendingResume(0x02089996u)) goto r2089996;
                    if (TakePendingResume(0x02089998u)) goto r2089998;
                    if (TakePendingResume(0x020899aeu)) goto r20899ae;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089920u, 13, true);
                NoteBlock(ctx, 0x02089924u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02089924u);

                // Pushes R3, R4, R5 and the link register at ascending addresses, 16 bytes in all,
                // which the four-word pop at the end restores.
                uint savedStackPointer = ctx.R13;
                uint pushAddress = savedStackPointer - 16u;
                Write32(pushAddress, ctx.R3);
                Write32(pushAddress + 4u, ctx.R4);
                Write32(pushAddress + 8u, ctx.R5);
                Write32(pushAddress + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 4, true);
                ctx.R13 = savedStackPointer - 16u;

                // R5 keeps the incoming R0 as the multiplier applied before the first FUN_020185E8
                // call.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b0u);
                ctx.R0 = 0x021a5c98;
                // Unlike the other lookups, this one takes its index from base+0x68 instead of
                // +0x64 and reads a whole word at the table start 0x021a5ef0 for that entry.
                ctx.R3 = Word(ctx.R0 + 0x68);
                ctx.R0 = 0x000000b0;
                ctx.R4 = ctx.R3;

                uint secondBuildProduct = ctx.R0 * ctx.R4;

                ctx.R4 = secondBuildProduct;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b4u);
                ctx.R0 = 0x021a5ef0;
                ctx.R3 = Word(ctx.R0 + ctx.R4);

                ctx.R0 = 1;
                // R0 becomes 1 << 16 = 0x10000, so the AND tests bit 16 of the entry word; when
                // that bit is clear, R1 passes on unchanged.
                ctx.R0 = ctx.R0 << 16;

                uint ttValue = ctx.R0 & ctx.R3;
                ctx.Z = ttValue == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089944u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089920u, 1, true) + CPUTiming.FetchCycles(0x02089940u, 1, true);
                    // With bit 16 set, 50 is taken off R1, and a result with bit 31 set is
                    // replaced by 0; for example, R1 = 80 becomes 30, while R1 = 30 becomes 0.
                    uint minusFiftyResult = ctx.R1 - 0x00000032;
                    ctx.N = (minusFiftyResult & 0x80000000) != 0;
                    ctx.R1 = minusFiftyResult;
                    if (!ctx.N) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02089944u, true);
                    } else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 1, true);
                        ctx.R1 = 0;
                    }
                }
                r2089944:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 4, true);
                // R4 = 2 * (R1 - R2), keeping the low 32 bits of the shift; for example, R1 = 70
                // and R2 = 40 give 60.
                ctx.R0 = ctx.R1 - ctx.R2;
                ctx.R4 = ctx.R0 << 0x00000001;
                uint maximumValue = ctx.R4;
                uint maximumLimit = 0x00000032;
                uint maximumResult = maximumValue - maximumLimit;
                ctx.N = (maximumResult & 0x80000000) != 0;
                ctx.C = maximumValue >= maximumLimit;
                ctx.V = (((maximumValue ^ maximumLimit)) & (maximumValue ^ maximumResult) & 0x80000000) != 0;
                // Signed values below 50 go on to the lower check; anything at or above 50 is
                // capped at 50 and skips it, so 60 becomes 50.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089950u, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 2, true);
                    ctx.R4 = 0x00000032;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208995au, true);
                    goto r208995a;
                }
                r2089950:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 4, true);
                // ~0x31 is 0xFFFFFFCE, which is -50 as a signed word. Values above -50 are kept
                // and anything at or below becomes -50, so R4 always ends between -50 and 50.
                ctx.R0 = 0x00000031;
                ctx.R0 = ~ctx.R0;
                uint minimumValue = ctx.R4;
                uint minimumLimit = ctx.R0;
                uint minimumResult = minimumValue - minimumLimit;
                ctx.N = (minimumResult & 0x80000000) != 0;
                ctx.Z = minimumResult == 0;
                ctx.C = minimumValue >= minimumLimit;
                ctx.V = (((minimumValue ^ minimumLimit)) & (minimumValue ^ minimumResult) & 0x80000000) != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208995au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 1, true);
                    // Adding 0 only copies R0 into R4 and updates C and V; N and Z keep the values
                    // from the compare.
                    uint clampValue = ctx.R0;
                    uint clampAddend = 0;
                    uint clampResult = clampValue + clampAddend;
                    ctx.C = clampResult < clampValue;
                    ctx.V = (((clampValue ^ clampResult) & (clampAddend ^ clampResult) & 0x80000000) != 0);
                    ctx.R4 = clampResult;
                }
                r208995a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089940u, 3, true);

                // FUN_02087190 is called with 40 in R0, and its returned R0 feeds the sum below.
                uint random = 0x00000028;
                ctx.N = (random & 0x80000000) != 0;
                ctx.Z = random == 0;
                ctx.R0 = random;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190u, true);
                ctx.R14 = 0x02089961;
                PushActiveCall(0x02089960u);
                Funcs.FUN_02087190(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02089960u)) return;
                r2089960:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089960u, 7, true);

                // The sum is the returned value + 80 + the clamped R4, multiplied by the saved
                // argument in R5. For example, a return of 15 with R4 = -10 and R5 = 200 gives (15
                // + 80 - 10) * 200 = 17000, passed with R1 = 100.
                ctx.R0 = ctx.R0 + 0x00000050;

                uint thirdBuildValue = ctx.R0;
                uint thirdBuildAddend = ctx.R4;
                uint thirdBuildResult = thirdBuildValue + thirdBuildAddend;
                ctx.C = thirdBuildResult < thirdBuildValue;
                ctx.V = (((thirdBuildValue ^ thirdBuildResult) & (thirdBuildAddend ^ thirdBuildResult) & 0x80000000) != 0);
                ctx.R0 = thirdBuildResult;

                uint doubled = ctx.R5 * ctx.R0;

                ctx.R0 = doubled;
                ctx.R1 = 0x00000064;

                uint divisor = 0x00000064;
                ctx.N = (divisor & 0x80000000) != 0;
                ctx.Z = divisor == 0;
                // R4 is also loaded with 100, and the later block copies R1 for the second
                // FUN_020185E8 call from R4.
                ctx.R4 = divisor;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x0208996f;
                PushActiveCall(0x0208996eu);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208996eu)) return;
                r208996e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089960u, 2, true);
                uint zeroValue = ctx.R0;
                uint zeroRhs = 0;
                uint zeroResult = zeroValue - zeroRhs;
                ctx.N = (zeroResult & 0x80000000) != 0;
                ctx.Z = zeroResult == 0;
                ctx.V = (((zeroValue ^ zeroRhs)) & (zeroValue ^ zeroResult) & 0x80000000) != 0;
                // A result that is signed greater than zero goes on to the second scaling step.
                // Zero, or a value with bit 31 set, stores 0 at base+0x30 and jumps to the final
                // check.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208997au, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02089960u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b0u);
                    ctx.R0 = 0x021a5c98;
                    ctx.R1 = 0;
                    Write32(ctx.R0 + 0x00000030, ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02089998u, true);
                    goto r2089998;
                }
                r208997a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089960u, 3, true) + CPUTiming.FetchCycles(0x02089980u, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b0u);
                // R5 now takes the block base; the saved argument is not read after this point.
                ctx.R5 = 0x021a5c98;

                ctx.R1 = 0x000000b0;

                ctx.R2 = Word(ctx.R5 + 0x00000064);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b8u);
                ctx.R3 = 0x021a5f46;

                uint fourthBuildProduct = ctx.R2 * ctx.R1;

                ctx.R1 = fourthBuildProduct;
                ctx.R2 = Word(ctx.R5 + 0x0000002c);
                ctx.R1 = ctx.R3 + ctx.R1;
                ctx.R2 = ctx.R2 << 0x00000001;
                // Loads the signed 16-bit element, chosen by the word at base+0x2c, from the array
                // at 0x021a5f46 in the entry chosen by base+0x64. For example, index 1 and element
                // 3 read 0x021a5f46 + 0xb0 + 6 = 0x021a5ffc.
                ctx.R1 = SignedHalfword(ctx.R2 + ctx.R1);

                // The first call's result is multiplied by that element, and R1 is copied from R4,
                // which was set to 100 before the first call; the second call's R0 is then stored
                // at base+0x30.
                uint fifthBuildProduct = ctx.R0 * ctx.R1;

                ctx.R1 = fifthBuildProduct;
                ctx.R0 = ctx.R1;
                uint sixthBuildValue = ctx.R4;
                uint sixthBuildAddend = 0x00000000;
                uint sixthBuildResult = sixthBuildValue + sixthBuildAddend;
                ctx.N = (sixthBuildResult & 0x80000000) != 0;
                ctx.Z = sixthBuildResult == 0;
                ctx.C = sixthBuildResult < sixthBuildValue;
                ctx.V = (((sixthBuildValue ^ sixthBuildResult) & (sixthBuildAddend ^ sixthBuildResult) & 0x80000000) != 0);
                ctx.R1 = sixthBuildResult;

                Scheduler.Cycles += CPUTiming.JumpCycles(0x020185e8u, false);
                ctx.R14 = 0x02089997;
                PushActiveCall(0x02089996u);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x02089996u)) return;
                r2089996:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089980u, 1, true);
                Write32(ctx.R5 + 0x00000030, ctx.R0);
                r2089998:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02089980u, 4, true) + CPUTiming.FetchCycles(0x020899a0u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899b0u);
                ctx.R1 = 0x021a5c98;
                ctx.R0 = 0x000000b0;
                ctx.R2 = Word(ctx.R1 + 0x00000064);
                ctx.R3 = ctx.R2;

                uint seventhBuildProduct = ctx.R0 * ctx.R3;

                ctx.R3 = seventhBuildProduct;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020899bcu);
                ctx.R0 = 0x021a5efa;
                ctx.R0 = Halfword(ctx.R0 + ctx.R3);
                uint flagValue = ctx.R0;
                uint flagRhs = 0;
                uint flagResult = flagValue - flagRhs;
                ctx.N = (flagResult & 0x80000000) != 0;
                ctx.Z = flagResult == 0;
                ctx.C = flagValue >= flagRhs;
                ctx.V = (((flagValue ^ flagRhs)) & (flagValue ^ flagResult) & 0x80000000) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020899aeu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020899a0u, 2, true);
                    uint clearedValue = 0;
                    ctx.N = (clearedValue & 0x80000000) != 0;
                    ctx.Z = clearedValue == 0;
                    ctx.R0 = clearedValue;
                    Write32(ctx.R1 + 0x00000030, ctx.R0);
                }
                r20899ae:
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020899a0u, 1, true);
                    uint restoreTargetAddress = ctx.R13;
                    uint restoreEffectiveAddress = restoreTargetAddress;
                    ctx.R3 = Read32(restoreEffectiveAddress);
                    ctx.R4 = Read32(restoreEffectiveAddress + 4u);
                    ctx.R5 = Read32(restoreEffectiveAddress + 8u);
                    uint restoredPc = Read32(restoreEffectiveAddress + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreEffectiveAddress, 4, false);
                    ctx.R13 = restoreTargetAddress + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(restoredPc, (restoredPc & 1u) != 0u);
                    if ((restoredPc & ~1u) == originalLinkRegister) {
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                        return;
                    }
                    uint dispatchTarget = restoredPc & ~1u;
                    switch (dispatchTarget) {
                    case 0x02089944u: goto r2089944;
                    case 0x02089950u: goto r2089950;
                    case 0x0208995au: goto r208995a;
                    case 0x0208997au: goto r208997a;
                    case 0x02089998u: goto r2089998;
                    case 0x020899aeu: goto r20899ae;
                    default: break;
                    }
                    if ((restoredPc & ~1u) - 0x02089926u < 0x9au) throw JumpError("FUN_02089924", 0x020899aeu, restoredPc);
                    uint returnAddress = ctx.R14;
                    IndirectJump(ctx, restoredPc);
                    TailJump(ctx, returnAddress, originalLinkRegister);

                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                    return;
                } while (true);
            }

            /// <summary>Entry 0x020899c0</summary>
            public static void FUN_020899C0(RecompContext ctx)
            {
                NoteEntry(0x020899c0u);
                uint originalLinkRegister = ctx.R14 & ~1u;
                // A resume match jumps past the push of R4 and the link register, so that frame
                // must already be on the stack.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020899d0u)) goto r20899d0;
                    if (TakePendingResume(0x020899d2u)) goto r20899d2;
                    if (TakePendingResume(0x020899d4u)) goto r20899d4;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x020899c0u, 6, true);
                NoteBlock(ctx, 0x020899c0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020899c0u);

                uint savedStackPointer = ctx.R13;
                uint pushAddress = savedStackPointer - 8u;
                Write32(pushAddress, ctx.R4);
                Write32(pushAddress + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddress, 2, true);
                ctx.R13 = savedStackPointer - 8u;

                // R4 keeps the first argument, and R0 = R1 - R0 + 1 counts the values from R0 to
                // R1 inclusive; for example, R0 = 3 and R1 = 7 give 5.
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R1 - ctx.R4;
                ctx.R0 = ctx.R0 + 0x00000001;
                uint signedValue = ctx.R0;
                uint signedMinimum = 0x00000001;
                uint signedResult = signedValue - signedMinimum;
                ctx.N = (signedResult & 0x80000000) != 0;
                ctx.Z = signedResult == 0;
                ctx.C = signedValue >= signedMinimum;
                ctx.V = (((signedValue ^ signedMinimum)) & (signedValue ^ signedResult) & 0x80000000) != 0;
                // A count below 1 (signed), as when R1 is less than R0, skips the call and uses 0.
                // The first argument is then returned unchanged, so R0 = 5 and R1 = 4 return 5.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020899d2u, true);
                    goto r20899d2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020899c0u, 2, true);

                // Otherwise FUN_02087190 receives the count in R0, and the R0 it returns becomes
                // the offset added to R4.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190u, true);
                ctx.R14 = 0x020899d1;
                PushActiveCall(0x020899d0u);
                Funcs.FUN_02087190(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020899d0u)) return;
                r20899d0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020899c0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020899d4u, true);
                goto r20899d4;
                r20899d2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020899c0u, 1, true);
                ctx.R0 = 0x00000000;
                r20899d4:
                do {
                    // R4 + R0 is computed before the pop restores the caller's R4, so the sum
                    // leaves in R0. For example, R0 = 3 and R1 = 7 with FUN_02087190 returning 2
                    // give 5.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020899c0u, 2, true);
                    uint secondBuildValue = ctx.R4;
                    uint secondBuildAddend = ctx.R0;
                    uint secondBuildResult = secondBuildValue + secondBuildAddend;
                    ctx.N = (secondBuildResult & 0x80000000) != 0;
                    ctx.Z = secondBuildResult == 0;
                    ctx.C = secondBuildResult < secondBuildValue;
                    ctx.V = (((secondBuildValue ^ secondBuildResult) & (secondBuildAddend ^ secondBuildResult) & 0x80000000) != 0);
                    ctx.R0 = secondBuildResult;
                    uint restoreTargetAddress = ctx.R13;
                    uint restoreEffectiveAddress = restoreTargetAddress;
                    ctx.R4 = Read32(restoreEffectiveAddress);
                    uint restoredPc = Read32(restoreEffectiveAddress + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreEffectiveAddress, 2, false);
                    ctx.R13 = restoreTargetAddress + 0x8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(restoredPc, (restoredPc & 1u) != 0u);
                    if ((restoredPc & ~1u) == originalLinkRegister) {
                        ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                        return;
                    }
                    uint dispatchTarget = restoredPc & ~1u;
                    switch (dispatchTarget) {
                    case 0x020899d2u: goto r20899d2;
                    case 0x020899d4u: goto r20899d4;
                    default: break;
                    }
                    // The wrapping subtraction limits this check to addresses 0x020899c2 to
                    // 0x020899d7; addresses outside that range go to IndirectJump and TailJump
                    // instead.
                    if ((restoredPc & ~1u) - 0x020899c2u < 0x16u) throw JumpError("FUN_020899C0", 0x020899d6u, restoredPc);
                    uint returnAddress = ctx.R14;
                    IndirectJump(ctx, restoredPc);
                    TailJump(ctx, returnAddress, originalLinkRegister);

                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((restoredPc & 1u) << 5), 0xFF);
                    return;
                } while (true);
            }
        }

    }
}
