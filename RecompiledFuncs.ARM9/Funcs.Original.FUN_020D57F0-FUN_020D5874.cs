/*
 * Runs five ARM9 routines against a shared register context (ctx), emulated memory and the
 * scheduler's cycle counter, and each one keeps its own stack frame in that memory. Four of them
 * take an object pointer in R0, call FUN_020250AC and hand the same pointer back in R0. Two of
 * those four also first clear the word that the object's field at +24 points to, and two also call
 * FUN_0205799C. FUN_020D5808 steps through 24-byte table entries selected by fields of its object
 * and returns 1 or 0. Each call site has an address key shared by PushActiveCall and
 * TakePendingResume, so a pending resume skips finished steps. Each exit checks the popped return
 * address before restoring the Thumb bit.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Funcs = RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Clears the word addressed by the field at R0+24, calls FUN_020250AC, then calls
            /// FUN_0205799C with the same pointer, and returns that pointer in R0. resumeStage
            /// counts the calls already finished. A pending resume at the first call site (stage 1)
            /// skips everything up to and including that call, stage 2 skips both calls, and stage
            /// 0 runs from the start.
            /// </summary>
            public static void FUN_020D57F0(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34428912u);
                // The caller's link with bit 0 cleared. The popped return address is compared
                // against it to tell a plain return from a jump elsewhere.
                uint returnAddress = ctx.R14 & 4294967294u;
                int resumeStage = 0;
                // TakePendingResume is only consulted while a resume is pending, and the keys are
                // tried in order so the first match wins.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34428926u)) {
                        resumeStage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34428932u)) {
                        resumeStage = 2;
                    }
                }
                if (resumeStage < 1) {
                    // Charges the entry block's fetch cost, then lets the scheduler run any due
                    // events before registers or memory change.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428896u, 7, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34428912u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34428912u);
                    }
                    // Pushes an 8-byte frame with R4 at SP-8 and LR at SP-4, then subtracts the
                    // saving that SequentialSaving reports for two consecutive writes.
                    uint stackPointer = ctx.R13;
                    uint pushAddress = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // R4 = R0 + 0 keeps the object pointer across both calls. Adding zero can
                    // neither carry nor overflow, so C and V always end up false here.
                    uint operand = ctx.R0;
                    uint addend = 0u;
                    uint sum = operand + addend;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R4 = sum;
                    // The field at +24 is used as an address: the store below writes zero to the
                    // word it points to, not to the field itself.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
                    // Moving zero sets Z and clears N, which is why those flags are written here.
                    uint zero = 0u;
                    ctx.N = (int)zero < 0;
                    ctx.Z = zero == 0u;
                    ctx.R2 = zero;
                    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
                    // JumpCycles is charged for the callee's entry address, the same number as
                    // FUN_020250AC's name.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156u, true);
                    // The link value is the call-site key plus 1, so bit 0 marks Thumb state. The
                    // callee masks bit 0 and sees 34428926 as its return address.
                    ctx.R14 = 34428927u;
                    // The call is bracketed with the same key that TakePendingResume tests above.
                    // If the callee comes back while unwinding and this site is not the resume
                    // point, the method returns at once, leaving its frame on the stack and R4
                    // unrestored.
                    LibRecomp.ARM9.Recomp.PushActiveCall(34428926u);
                    Funcs.FUN_020250AC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34428926u)) {
                        return;
                    }
                }
                // This block is reached after the first call or directly on a resume at 34428926.
                if (resumeStage < 2) {
                    // The block's fetch cost is split between two 32-byte aligned addresses,
                    // 34428896 and 34428928, because its code spans both.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428896u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 2, true);
                    // R0 is reloaded from R4 so that FUN_0205799C receives the same pointer as the
                    // first call.
                    uint operand = ctx.R4;
                    uint addend = 0u;
                    uint sum = operand + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34428933u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34428932u);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34428932u)) {
                        return;
                    }
                }
                // The return value is R0 = R4, the pointer saved at entry. N and Z follow it,
                // while C and V end up false.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 2, true);
                uint value = ctx.R4;
                uint increment = 0u;
                uint result = value + increment;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (increment ^ result)) < 0;
                ctx.R0 = result;
                // Pops R4 and the return address from the frame pushed at entry, then releases 8
                // bytes so that R13 is back at its entry value.
                uint framePointer = ctx.R13;
                uint popAddress = framePointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                uint jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = framePointer + 8u;
                // JumpCycles takes the Thumb flag from bit 0 of the popped address.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & 4294967294u) != returnAddress) {
                    // Targets from 34428914 to 34428935 (entry+2 up to the next method's start)
                    // land inside this method and throw. The unsigned subtraction wraps anything
                    // lower to a huge value, so those targets, including the entry 34428912
                    // itself, pass on. Example: popped 34428921 masks to 34428920, and 6 < 22
                    // throws, while 34428880 wraps and goes to IndirectJump.
                    if ((jumpTarget & 4294967294u) - 34428914u < 22u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D57F0", 34428934u, jumpTarget);
                    }
                    // Any other target runs through IndirectJump, and TailJump then receives the
                    // link saved before that jump and the caller's address.
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                // Bit 5 of CPSR is the Thumb state bit, and the mask 4294967263 clears only that
                // bit. Bit 0 of the popped return address then supplies it, so an odd return
                // address leaves the caller in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (jumpTarget & 1u) << 5, 255);
            }
            /// <summary>
            /// Works on the object in R0: the field at +28 is a table base, +32 selects a 24-byte
            /// entry and +36 is compared against a limit read from that entry. While +36 is below
            /// the limit it is incremented and 1 is returned. Otherwise, if +32 is below 255, the
            /// entry's address goes to FUN_020D4DD8. A non-zero result resets +36 to 0, increments
            /// +32 and re-checks, while a zero result, or +32 of 255 or more, returns 0. block
            /// holds the next basic block's address and drives the while/switch.
            /// </summary>
            public static void FUN_020D5808(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34428936u);
                uint returnAddress = ctx.R14 & 4294967294u;
                // Starts at the entry block unless a pending resume names one of the block
                // addresses tested below.
                uint block = 34428936u;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34428948u)) {
                        block = 34428948u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34428958u)) {
                        block = 34428958u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34428962u)) {
                        block = 34428962u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34428966u)) {
                        block = 34428966u;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34428974u)) {
                        block = 34428974u;
                    }
                }
                // Only the two exit blocks assign jumpTarget, and they are the only cases that
                // break out of the switch; every other case continues the loop.
                uint jumpTarget;
                while (true) {
                    // Records which exit block produced jumpTarget so that JumpError can report
                    // it.
                    uint errorAddress;
                    switch (block) {
                    case 34428936u: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 6, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34428936u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34428936u);
                        }
                        // Pushes a 24-byte frame holding R3 to R7 and LR, with the lowest register
                        // at the lowest address.
                        uint stackPointer = ctx.R13;
                        uint pushAddress = stackPointer - 24u;
                        NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(pushAddress + 8u, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(pushAddress + 12u, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(pushAddress + 16u, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(pushAddress + 20u, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 6, true);
                        ctx.R13 = stackPointer - 24u;
                        // R5 keeps the object pointer, R4 points at its field at +32, and R7 holds
                        // the zero that block 34428966 later stores into +36.
                        ctx.R5 = ctx.R0;
                        ctx.R4 = ctx.R5;
                        ctx.R7 = 0u;
                        ctx.R4 = ctx.R4 + 32u;
                        // Entry falls straight into block 34428974, which the default case
                        // handles.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34428974u, true);
                        block = 34428974u;
                        continue;
                    }
                    case 34428948u: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 2, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34428948u);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34428948u);
                        }
                        // Compares the +32 value still held in R3 with 255. N == V is the signed
                        // greater-or-equal test, so 255 or more goes to the return-0 block.
                        // Example: R3 = 254 gives -1 (N set, V clear) and falls through, while R3
                        // = 255 gives 0 and branches.
                        uint left = ctx.R3;
                        uint right = 255u;
                        uint difference = left - right;
                        ctx.N = (int)difference < 0;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (ctx.N == ctx.V) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34428962u, true);
                            block = 34428962u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 3, true);
                        // R0 = base + 24 × entry number (R2 + R1 from the default block), the
                        // address of the current entry, which is passed to FUN_020D4DD8.
                        uint operand = ctx.R2;
                        uint addend = ctx.R1;
                        uint sum = operand + addend;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0u;
                        ctx.C = sum < operand;
                        ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34426328u, true);
                        ctx.R14 = 34428959u;
                        // The same call protocol as above applies. Key 34428958 is also the block
                        // that tests the result, so a resume there goes straight to that test.
                        LibRecomp.ARM9.Recomp.PushActiveCall(34428958u);
                        Funcs.FUN_020D4DD8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34428958u)) {
                            return;
                        }
                        block = 34428958u;
                        continue;
                    }
                    case 34428958u: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428928u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34428960u, 1, true);
                        // Tests the callee's result in R0. A non-zero result advances to the next
                        // entry, and zero returns 0.
                        uint left = ctx.R0;
                        uint right = 0u;
                        uint difference = left - right;
                        ctx.Z = difference == 0u;
                        ctx.C = left >= right;
                        ctx.V = (int)((left ^ right) & (left ^ difference)) < 0;
                        if (!ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34428966u, true);
                            block = 34428966u;
                            continue;
                        }
                        block = 34428962u;
                        continue;
                    }
                    case 34428962u: {
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34428960u, 2, true);
                        // The return value is 0.
                        uint zero = 0u;
                        ctx.N = (int)zero < 0;
                        ctx.Z = zero == 0u;
                        ctx.R0 = zero;
                        // Pops R3 to R7 and the return address from the entry frame, leaving R13
                        // at its value on entry.
                        uint stackPointer = ctx.R13;
                        uint popAddress = stackPointer;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddress);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddress + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddress + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddress + 16u);
                        jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 20u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 6, false);
                        ctx.R13 = stackPointer + 24u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                        errorAddress = 34428964u;
                        break;
                    }
                    case 34428966u: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428960u, 4, true);
                        // R4 points at +32, so this reads the entry number, writes R7 into +36 and
                        // stores the number plus 1 back to +32. It relies on R7 still being 0 as
                        // set by the entry block. The loop then re-runs the limit check on the new
                        // entry.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R7);
                        ctx.R0 = ctx.R0 + 1u;
                        NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                        block = 34428974u;
                        continue;
                    }
                    // Handles block 34428974, where entry lands, where the +32 advance returns,
                    // and where a pending resume at 34428974 begins.
                    default: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428960u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34428992u, 1, true);
                        // R6 is the first word of entry number (+32) in the table at +28, shifted
                        // right 8 so that its low 8 bits are dropped. Example: entry 2 reads
                        // base+48, and a word of 1283 gives a limit of 5.
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
                        ctx.R0 = 24u;
                        ctx.R1 = ctx.R3;
                        uint product = ctx.R0 * ctx.R1;
                        ctx.R1 = product;
                        ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
                        ctx.R6 = ctx.R6 >> 8;
                        // This is an unsigned compare of +36 with the limit. With C set, control
                        // goes to 34428948 while R3, R2 and R1 still hold the entry number, the
                        // base and 24 × entry, which that block uses.
                        uint index = ctx.R0;
                        uint count = ctx.R6;
                        ctx.C = index >= count;
                        if (ctx.C) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34428948u, true);
                            block = 34428948u;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34428992u, 4, true);
                        // +36 is below the limit, so it is incremented and stored. Example: 3 with
                        // a limit of 5 stores 4 and returns 1, while 5 ≥ 5 takes the branch above
                        // instead.
                        uint operand = ctx.R0;
                        uint addend = 1u;
                        uint sum = operand + addend;
                        ctx.C = sum < operand;
                        ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                        ctx.R0 = sum;
                        NTRModern.ARM9.Memory.Write32(ctx.R5 + 36u, ctx.R0);
                        // The return value is 1.
                        uint one = 1u;
                        ctx.N = (int)one < 0;
                        ctx.Z = one == 0u;
                        ctx.R0 = one;
                        uint stackPointer = ctx.R13;
                        uint popAddress = stackPointer;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(popAddress);
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(popAddress + 8u);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(popAddress + 12u);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(popAddress + 16u);
                        jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 20u);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 6, false);
                        ctx.R13 = stackPointer + 24u;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                        errorAddress = 34429000u;
                        break;
                    }
                    }
                    // Bit 0 is masked off before any comparison. A match with the caller's address
                    // leaves the loop, and a target equal to one of the four block addresses
                    // continues there instead.
                    uint target = jumpTarget & 4294967294u;
                    if (target == returnAddress) {
                        break;
                    }
                    if (target == 34428948u || target == 34428962u || target == 34428966u || target == 34428974u) {
                        block = target;
                        continue;
                    }
                    // Targets from 34428938 to 34429001 lie in this method but start no block, so
                    // they throw. Lower targets wrap and pass, including the entry 34428936, which
                    // goes through IndirectJump.
                    if (target - 34428938u < 64u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5808", errorAddress, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                    break;
                }
                // Reached only after a break. The Thumb bit comes from bit 0 of the popped
                // address, as in FUN_020D57F0.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (jumpTarget & 1u) << 5, 255);
            }
            /// <summary>
            /// Clears the word addressed by the field at R0+24, calls FUN_020250AC and returns in
            /// R0 the pointer that came in. It has a single resume key, 34429018, the call site,
            /// and a resume there skips all code up to and including the call.
            /// </summary>
            public static void FUN_020D584C(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34429004u);
                uint returnAddress = ctx.R14 & 4294967294u;
                uint stackPointer, pushAddress, operand, addend, sum, zero;
                // The condition short-circuits, so TakePendingResume is only called while a resume
                // is pending. The first block runs unless that resume is for this call site.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34429018u)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34428992u, 7, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34429004u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34429004u);
                    }
                    stackPointer = ctx.R13;
                    pushAddress = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    operand = ctx.R0;
                    addend = 0u;
                    sum = operand + addend;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R4 = sum;
                    // The field at +24 holds an address, and zero is written to the word it points
                    // to.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 24u);
                    zero = 0u;
                    ctx.N = (int)zero < 0;
                    ctx.Z = zero == 0u;
                    ctx.R2 = zero;
                    NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R2);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156u, true);
                    // Call-site key plus 1: bit 0 marks Thumb, and the callee sees 34429018 after
                    // masking.
                    ctx.R14 = 34429019u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34429018u);
                    Funcs.FUN_020250AC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34429018u)) {
                        return;
                    }
                }
                // The return value is R0 = R4, the incoming pointer saved before the call.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34428992u, 2, true);
                uint value = ctx.R4;
                uint increment = 0u;
                uint result = value + increment;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (increment ^ result)) < 0;
                ctx.R0 = result;
                // Pops R4 and the return address and restores R13 to its entry value.
                uint framePointer = ctx.R13;
                uint popAddress = framePointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                uint jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = framePointer + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & 4294967294u) != returnAddress) {
                    // Targets from 34429006 to 34429021 (entry+2 to entry+17) fall inside this
                    // method and throw, while lower targets wrap and pass to IndirectJump.
                    if ((jumpTarget & 4294967294u) - 34429006u < 16u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D584C", 34429020u, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (jumpTarget & 1u) << 5, 255);
            }
            /// <summary>
            /// Saves R0 in R4, calls FUN_020250AC with R0 as given, then calls FUN_0205799C with
            /// the saved pointer and returns it in R0. A resume at 34429032 skips the first call,
            /// and one at 34429038 skips both.
            /// </summary>
            public static void FUN_020D5860(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34429024u);
                uint returnAddress = ctx.R14 & 4294967294u;
                int resumeStage = 0;
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34429032u)) {
                        resumeStage = 1;
                    } else if (LibRecomp.ARM9.Recomp.TakePendingResume(34429038u)) {
                        resumeStage = 2;
                    }
                }
                if (resumeStage < 1) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34429024u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34429024u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34429024u);
                    }
                    uint stackPointer = ctx.R13;
                    uint pushAddress = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    // R4 = R0 + 0 keeps the pointer while R0 is passed on unchanged. Here N and Z
                    // follow the pointer, while C and V end up false.
                    uint operand = ctx.R0;
                    uint addend = 0u;
                    uint sum = operand + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R4 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156u, true);
                    // Call-site key 34429032 plus 1, so bit 0 marks Thumb.
                    ctx.R14 = 34429033u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34429032u);
                    Funcs.FUN_020250AC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34429032u)) {
                        return;
                    }
                }
                if (resumeStage < 2) {
                    // Reached after the first call or on a resume at 34429032. It reloads R0 from
                    // R4 for FUN_0205799C.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34429024u, 3, true);
                    uint operand = ctx.R4;
                    uint addend = 0u;
                    uint sum = operand + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244u, true);
                    ctx.R14 = 34429039u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34429038u);
                    Funcs.FUN_0205799C(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34429038u)) {
                        return;
                    }
                }
                // The return value is R0 = R4, the pointer saved at entry.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34429024u, 2, true);
                uint value = ctx.R4;
                uint increment = 0u;
                uint result = value + increment;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (increment ^ result)) < 0;
                ctx.R0 = result;
                // Pops R4 and the return address from the 8-byte frame and restores R13.
                uint framePointer = ctx.R13;
                uint popAddress = framePointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                uint jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = framePointer + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & 4294967294u) != returnAddress) {
                    // Targets from 34429026 to 34429041 (entry+2 to entry+17) lie inside this
                    // method and throw, while lower targets wrap and pass to IndirectJump.
                    if ((jumpTarget & 4294967294u) - 34429026u < 16u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5860", 34429040u, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (jumpTarget & 1u) << 5, 255);
            }
            /// <summary>
            /// Saves R0 in R4, calls FUN_020250AC with R0 unchanged and returns the saved pointer
            /// in R0. Its only resume key is the call site 34429052.
            /// </summary>
            public static void FUN_020D5874(RecompContext ctx) {
                LibRecomp.ARM9.Recomp.NoteEntry(34429044u);
                uint returnAddress = ctx.R14 & 4294967294u;
                uint stackPointer, pushAddress, operand, addend, sum;
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34429052u)) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34429024u, 4, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34429044u);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34429044u);
                    }
                    stackPointer = ctx.R13;
                    pushAddress = stackPointer - 8u;
                    NTRModern.ARM9.Memory.Write32(pushAddress, ctx.R4);
                    NTRModern.ARM9.Memory.Write32(pushAddress + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(pushAddress, 2, true);
                    ctx.R13 = stackPointer - 8u;
                    operand = ctx.R0;
                    addend = 0u;
                    sum = operand + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0u;
                    ctx.C = sum < operand;
                    ctx.V = (int)((operand ^ sum) & (addend ^ sum)) < 0;
                    ctx.R4 = sum;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33706156u, true);
                    // Call-site key 34429052 plus 1, so bit 0 marks Thumb.
                    ctx.R14 = 34429053u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(34429052u);
                    Funcs.FUN_020250AC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34429052u)) {
                        return;
                    }
                }
                // The return value is R0 = R4, the pointer that came in.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34429024u, 2, true);
                uint value = ctx.R4;
                uint increment = 0u;
                uint result = value + increment;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (increment ^ result)) < 0;
                ctx.R0 = result;
                // Pops R4 and the return address from the entry frame and restores R13.
                uint framePointer = ctx.R13;
                uint popAddress = framePointer;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popAddress);
                uint jumpTarget = NTRModern.ARM9.Memory.Read32(popAddress + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(popAddress, 2, false);
                ctx.R13 = framePointer + 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0u);
                if ((jumpTarget & 4294967294u) != returnAddress) {
                    // Targets from 34429046 to 34429055 (entry+2 to entry+11) lie inside this
                    // method and throw. Lower targets, the entry included, wrap and go to
                    // IndirectJump.
                    if ((jumpTarget & 4294967294u) - 34429046u < 10u) {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020D5874", 34429054u, jumpTarget);
                    }
                    uint savedLink = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, jumpTarget);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, savedLink, returnAddress);
                }
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (jumpTarget & 1u) << 5, 255);
            }
        }
    }
}
