/*
 * Three recompiled Thumb routines that each keep the emulated CPU state in the RecompContext and
 * charge emulated cycles to Scheduler.Cycles, checking for due events at block starts. Return
 * addresses and saved registers live in emulated memory, pushed on entry and popped on return. The
 * popped return address sets the CPSR Thumb bit. FUN_020A2B48 only returns. FUN_020A2B4C fills two
 * 12-byte stack buffers from the words at offsets 124 and 128 of the object in R0, runs them
 * through FUN_02071294 and FUN_02095118 with fields of the object in R1, and then copies two
 * fields of that object. FUN_020A2BB8 checks fields at offsets 48, 122 and 56 of the object in R0
 * and either returns 0, calls FUN_020C4BE4, or calls through a function pointer. After each call,
 * a label lets a pending resume re-enter the function there, and an unwinding return exits early
 * unless TryResumeAt accepts that address.
 */
using LibRecomp;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Returns straight to the address in R14 after charging one instruction fetch, noting
            /// the block and servicing any due scheduler events.
            /// </summary>
            public static void FUN_020A2B48(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020a2b48U);
                // The entry return address with bit 0 cleared. Return sequences compare the target
                // they jump to against it to choose a plain return or a dispatch through
                // IndirectJump and TailJump.
                uint sourceMode = ctx.R14 & ~1U;
                // Fetch costs are charged per 32-byte aligned code region. Here, the single
                // instruction at 0x020a2b48 lies in the region starting at 0x020a2b40.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b40U, 1, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a2b48U);
                // Events are serviced before the block's work once the accumulated cycle count
                // reaches the next scheduled event, so timers and interrupts can run between
                // blocks.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a2b48U); }
                {
                    // The branch target is R14 itself, and bit 0 of that target selects Thumb or
                    // ARM for both the jump cost and the resulting CPU state.
                    var __nextTarget = ctx.R14;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                    if ((__nextTarget & ~1U) != sourceMode)
                    {
                        var __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                    }
                    // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit. A
                    // target of 0x020a2b65 sets it, and an even target clears it.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// R0 points to a source object and R1 to a destination object. Two 12-byte buffers on
            /// the stack, at SP and SP+12, carry the intermediate values between the callees. R4,
            /// R5, R6 and LR are saved on entry and restored on return.
            /// </summary>
            public static void FUN_020A2B4C(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020a2b4cU);
                uint sourceMode = ctx.R14 & ~1U;
                // The labels are the addresses just after each call. A pending resume for one of
                // them skips the prologue and continues from there, so all state used after a
                // label must already be in ctx registers or emulated memory.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b64U)) goto RESUME_020a2b64;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b74U)) goto RESUME_020a2b74;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b7cU)) goto RESUME_020a2b7c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b84U)) goto RESUME_020a2b84;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b8eU)) goto RESUME_020a2b8e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2b96U)) goto RESUME_020a2b96;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2ba0U)) goto RESUME_020a2ba0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2baaU)) goto RESUME_020a2baa;
                }
                // Ten Thumb instructions from 0x020a2b4c to 0x020a2b5e fall in the region at
                // 0x020a2b40. Two more, at 0x020a2b60 and 0x020a2b62, fall in the region at
                // 0x020a2b60.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b40U, 10, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b60U, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a2b4cU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a2b4cU); }
                // Pushes R4, R5, R6 and LR as four words below the entry SP, lowest register at
                // the lowest address. For an entry SP of 0x02FFFF00, R4 goes to 0x02FFFEF0 and LR
                // to 0x02FFFEFC.
                var entrySp = ctx.R13; var entryAddr = entrySp - 0x10U;
                NTRModern.ARM9.Memory.Write32(entryAddr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(entryAddr + 0x04U, ctx.R5);
                NTRModern.ARM9.Memory.Write32(entryAddr + 0x08U, ctx.R6);
                NTRModern.ARM9.Memory.Write32(entryAddr + 0x0CU, ctx.R14);
                // The sequential-store discount is subtracted after the four writes, so a
                // multi-register store costs less than four separate stores.
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(entryAddr, 4, true);
                ctx.R13 = entrySp - 0x10U;
                // Reserves 24 bytes of locals below the saved registers. They hold two 12-byte
                // buffers: SP+12 to SP+23, kept in R6, and SP to SP+11, later kept in R5.
                ctx.R13 -= 24U;
                // The source pointer is kept in R5 and the destination pointer in R4, because R0
                // and R1 are overwritten by each call's arguments and results.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R1 = ctx.R5;
                ctx.R1 += 128U;
                ctx.R6 = ctx.R13 + 12U;
                // The first call gets the word at source+124 in R0, the word at source+128 in R1,
                // and the buffer at SP+12 in R2.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 124U);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                {
                    // Adding zero copies R6 into R2 and sets the flags from it. C and V always
                    // come out false, and N and Z reflect R6's value.
                    var sum = (uint)(ctx.R6 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R2 = fullResult;
                }
                Scheduler.Cycles += 2 + 0;
                // The return address is set with bit 0 set, marking a Thumb return to 0x020a2b64,
                // the instruction after the call.
                ctx.R14 = 0x020a2b65U;
                // The call site is registered before the callee runs and removed afterwards. The
                // registered address is the same one the resume label and TryResumeAt use.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b64U);
                Funcs.FUN_01FF8D74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // When the callee is unwinding, this function exits unless TryResumeAt accepts
                // this call's return address, in which case it falls through to the label.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b64U)) return;
                RESUME_020a2b64:;
                // Eight Thumb instructions from 0x020a2b64 to 0x020a2b72 are charged to the region
                // at 0x020a2b60.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b60U, 8, true);
                // The second call reuses the words at source+124 and source+128, but passes the
                // first one plus 12 in R0 and the buffer at SP in R2. R5 now holds SP instead of
                // the source pointer.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 124U);
                ctx.R5 = ctx.R5 + 128U;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5);
                ctx.R5 = ctx.R13;
                ctx.R0 = ctx.R0 + 12U;
                {
                    var sum = (uint)(ctx.R5 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R2 = fullResult;
                }
                Scheduler.Cycles += 2 + 0;
                ctx.R14 = 0x020a2b75U;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b74U);
                Funcs.FUN_01FF8D74(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b74U)) return;
                RESUME_020a2b74:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b60U, 4, true);
                // Calls FUN_02071294 with the buffer at SP+12 in R0 and the buffer at SP in R1.
                ctx.R0 = ctx.R6;
                {
                    var sum = (uint)(ctx.R5 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R1 = fullResult;
                }
                // Direct calls to other code addresses charge a jump cost for the target before
                // the call.
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071294U, true);
                ctx.R14 = 0x020a2b7dU;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b7cU);
                Funcs.FUN_02071294(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b7cU)) return;
                RESUME_020a2b7c:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b60U, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b80U, 2, true);
                // Calls FUN_02071294 again, four bytes into each buffer: SP+16 and SP+4.
                ctx.R0 = ctx.R13 + 16U;
                ctx.R1 = ctx.R13 + 4U;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071294U, true);
                ctx.R14 = 0x020a2b85U;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b84U);
                Funcs.FUN_02071294(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b84U)) return;
                RESUME_020a2b84:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b80U, 5, true);
                // Passes the destination's field at +12 in R0 and the SP+12 buffer in R1 to
                // FUN_02095118.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 12U;
                {
                    var sum = (uint)(ctx.R6 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R1 = fullResult;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02095118U, true);
                ctx.R14 = 0x020a2b8fU;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b8eU);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b8eU)) return;
                RESUME_020a2b8e:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b80U, 4, true);
                // The R0 result of the previous call becomes R1, and the destination's base
                // address goes in R0 for the next FUN_02095118 call.
                ctx.R1 = ctx.R0;
                {
                    var sum = (uint)(ctx.R4 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R0 = fullResult;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02095118U, true);
                ctx.R14 = 0x020a2b97U;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2b96U);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2b96U)) return;
                RESUME_020a2b96:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2b80U, 5, true);
                // Passes the destination's field at +36 in R0 and the SP buffer in R1.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 36U;
                {
                    var sum = (uint)(ctx.R5 + 0U); var carryIn = (uint)0;
                    var fullResult = sum + carryIn;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < sum;
                    ctx.V = (((sum ^ fullResult) & (carryIn ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R1 = fullResult;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02095118U, true);
                ctx.R14 = 0x020a2ba1U;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2ba0U);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2ba0U)) return;
                RESUME_020a2ba0:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2ba0U, 5, true);
                // Chains the previous result into R1 again, this time with the destination's field
                // at +24.
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R4;

                {
                    // A real add with flags. C is set only if R4+24 wraps past 0xFFFFFFFF, and V
                    // only if a positive pointer turns negative.
                    var lhs = ctx.R0; var rhs = 24U;
                    var fullResult = lhs + rhs;
                    ctx.N = (int)fullResult < 0;
                    ctx.Z = fullResult == 0;
                    ctx.C = fullResult < lhs;
                    ctx.V = (((lhs ^ fullResult) & (rhs ^ fullResult)) & 0x80000000U) != 0;
                    ctx.R0 = fullResult;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02095118U, true);
                ctx.R14 = 0x020a2babU;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2baaU);
                Funcs.FUN_02095118(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2baaU)) return;
                RESUME_020a2baa:;
                // The extra single cycle is added on top of the six fetches from 0x020a2baa to
                // 0x020a2bb4.
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2ba0U, 6, true);
                // Copies the word at destination+28 to destination+16.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 28U);

                NTRModern.ARM9.Memory.Write32(ctx.R4 + 16U, ctx.R0);
                // Copies the word at destination+4 to destination+40.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4U);

                NTRModern.ARM9.Memory.Write32(ctx.R4 + 40U, ctx.R0);
                // Releasing the 24 bytes of locals puts SP back on the four saved words, which are
                // then popped in push order.
                ctx.R13 = ctx.R13 + 24U;
                {
                    var sp = ctx.R13;
                    var addr = sp;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(addr);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(addr + 0x04U);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(addr + 0x08U);
                    // The fourth saved word is the LR value stored at entry and becomes the branch
                    // target, like a pop into PC.
                    var __nextTarget = NTRModern.ARM9.Memory.Read32(addr + 0x0CU);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                    // A popped target equal to the entry return address ends with a plain return.
                    if ((__nextTarget & ~1U) != sourceMode)
                    {
                        // Other targets inside this function's own code range have no entry point
                        // here and raise a JumpError. Targets outside it are handed to
                        // IndirectJump and then TailJump.
                        if ((__nextTarget & ~1U) is >= 0x020A2B4EU and <= 0x020A2BB5U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2B4C", 0x020a2bb4U, __nextTarget);
                        var __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                    }
                    // Sets the Thumb bit from bit 0 of the popped address before returning.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__nextTarget & 1U) << 5), 0xFF);
                    return;
                }
            }

            /// <summary>
            /// Takes an object pointer in R0 and pushes R3 and LR as an 8-byte frame. If the word
            /// at +48 is non-zero, it reads the signed halfword at +122 and returns 0 when that is
            /// -1, or otherwise returns whatever FUN_020C4BE4 leaves in R0. If the word at +48 is
            /// zero, it calls the function at offset 88 of the table pointed to by the object
            /// stored at +56, or returns 0 when that pointer is zero. Every exit pops the frame and
            /// returns through the popped address, and a popped address matching one of the
            /// internal labels continues at that label.
            /// </summary>
            public static void FUN_020A2BB8(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x020a2bb8U);
                uint sourceMode = ctx.R14 & ~1U;
                // Besides the call return addresses, the labels include the branch targets at
                // 0x020a2bd0, 0x020a2bd4 and 0x020a2be2, so a pending resume can land on any of
                // them.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2bceU)) goto RESUME_020a2bceU;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2bd0U)) goto RESUME_020a2bd0U;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2bd4U)) goto RESUME_020a2bd4U;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2be0U)) goto RESUME_020a2be0U;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020a2be2U)) goto RESUME_020a2be2U;
                }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2ba0U, 4, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020a2bb8U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020a2bb8U); }
                // Pushes R3 and LR. Only LR's slot matters for the return, and the two-word push
                // keeps SP 8-byte aligned.
                var entrySp = ctx.R13; var entryAddr = entrySp - 0x08U;
                NTRModern.ARM9.Memory.Write32(entryAddr, ctx.R3);
                NTRModern.ARM9.Memory.Write32(entryAddr + 0x04U, ctx.R14);
                Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(entryAddr, 2, true);
                ctx.R13 = entrySp - 0x08U;
                // R0 still holds the object pointer here and stays unchanged along both branches
                // below.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48U);
                {
                    // Only Z is updated. The branch that follows tests whether the word at offset
                    // 48 is zero.
                    var result = ctx.R1;
                    ctx.Z = result == 0;
                }
                // A zero word at +48 skips the halfword check and goes to the pointer check at
                // 0x020a2bd4 with R0 still the object.
                if (ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2bd4U, true); goto RESUME_020a2bd4U; }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 5, true);
                // Offset 122 is placed in R2 so the load can use register-plus-register
                // addressing.
                ctx.R2 = 122U;
                // The halfword is sign-extended, so 0xFFFF becomes 0xFFFFFFFF.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R2);
                // 122 minus 123 wraps to 0xFFFFFFFF, which is -1.
                ctx.R2 = ctx.R2 - 123U;

                {
                    // Compares the halfword with -1. A halfword of 0xFFFF gives 0xFFFFFFFF minus
                    // 0xFFFFFFFF, which is 0, so Z is set. A halfword of 5 gives 5 minus
                    // 0xFFFFFFFF, which wraps to 6, with C false.
                    var minuend = ctx.R1;
                    var subtrahend = ctx.R2;
                    var result = minuend - subtrahend;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = minuend >= subtrahend;
                    ctx.V = ((minuend ^ subtrahend) & (minuend ^ result) & 0x80000000U) != 0;
                }
                // A halfword equal to -1 returns 0 through 0x020a2bd0.
                if (ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2bd0U, true); goto RESUME_020a2bd0U; }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 2, true);
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c4be4U, true);
                ctx.R14 = 0x020a2bcfU;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020a2bceU);
                // The callee receives the object in R0, the halfword in R1 and -1 in R2. Its R0
                // becomes this function's return value.
                Funcs.FUN_020C4BE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2bceU)) return;
                RESUME_020a2bceU:;
                // Pops R3 and the saved LR. R0 from FUN_020C4BE4 passes through unchanged.
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 1, true);
                {
                    var sp = ctx.R13;
                    var addr = sp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                    var __nextTarget = NTRModern.ARM9.Memory.Read32(addr + 0x04U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                    if ((__nextTarget & ~1U) != sourceMode)
                    {
                        // A popped address matching one of this function's labels continues there
                        // instead of leaving the function.
                        switch (__nextTarget & ~1U)
                        {
                            case 0x020a2bd0U: goto RESUME_020a2bd0U;
                            case 0x020a2bd4U: goto RESUME_020a2bd4U;
                            case 0x020a2be0U: goto RESUME_020a2be0U;
                            case 0x020a2be2U: goto RESUME_020a2be2U;
                        }
                        // Other addresses inside this function's code range raise a JumpError
                        // naming the return instruction. Addresses outside the range go to
                        // IndirectJump and then TailJump.
                        if ((__nextTarget & ~1U) is >= 0x020A2BBAU and <= 0x020A2BE5U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BB8", 0x020a2bceU, __nextTarget);
                        var __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__nextTarget & 1U) << 5), 0xFF);
                    return;
                }
                RESUME_020a2bd0U:;
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 2, true);

                // Loads 0 as the return value. Setting the flags from it leaves N false and Z
                // true.
                ctx.R0 = 0;
                {
                    var result = ctx.R0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                }
                {
                    var sp = ctx.R13;
                    var addr = sp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                    var __nextTarget = NTRModern.ARM9.Memory.Read32(addr + 0x04U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                    if ((__nextTarget & ~1U) != sourceMode)
                    {
                        switch (__nextTarget & ~1U)
                        {
                            case 0x020a2bd0U: goto RESUME_020a2bd0U;
                            case 0x020a2bd4U: goto RESUME_020a2bd4U;
                            case 0x020a2be0U: goto RESUME_020a2be0U;
                            case 0x020a2be2U: goto RESUME_020a2be2U;
                        }
                        if ((__nextTarget & ~1U) is >= 0x020A2BBAU and <= 0x020A2BE5U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BB8", 0x020a2bd2U, __nextTarget);
                        var __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__nextTarget & 1U) << 5), 0xFF);
                    return;
                }
                RESUME_020a2bd4U:;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 3, true);
                // The object's word at +56 replaces R0 and is treated as a pointer to another
                // object.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 56U);

                {
                    // Comparing with zero leaves C always set and V always clear, so only Z
                    // decides the branch.
                    var minuend = ctx.R0;
                    var subtrahend = 0U;
                    var result = minuend - subtrahend;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = minuend >= subtrahend;
                    ctx.V = ((minuend ^ subtrahend) & (minuend ^ result) & 0x80000000U) != 0;
                }
                // A zero pointer at +56 returns 0 through 0x020a2be2.
                if (ctx.Z) { Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a2be2U, true); goto RESUME_020a2be2U; }
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2bc0U, 3, true);
                // The first word of the pointed-to object is read as a table address, and the word
                // at offset 88 of that table is the call target.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 88U);
                // The Thumb return address 0x020a2be1 is set before the jump cost is charged and
                // is set again just before the call.
                ctx.R14 = 0x020a2be1U;
                Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
                ctx.R14 = 0x020a2be1U;
                // LookupFunc maps the emulated address in R1 to its recompiled function and
                // invokes it with the same context. R0 still holds the pointed-to object as the
                // first argument.
                LibRecomp.ARM9.Recomp.LookupFunc(ctx.R1)(ctx);
                // An unwinding callee makes this function return unless TryResumeAt accepts
                // 0x020a2be0.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020a2be0U)) return;
                RESUME_020a2be0U:;
                // The callee's R0 is returned unchanged after the frame is popped.
                Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0U, 1, true);
                {
                    var sp = ctx.R13;
                    var addr = sp;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                    var __nextTarget = NTRModern.ARM9.Memory.Read32(addr + 0x04U);
                    Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                    if ((__nextTarget & ~1U) != sourceMode)
                    {
                        switch (__nextTarget & ~1U)
                        {
                            case 0x020a2bd0U: goto RESUME_020a2bd0U;
                            case 0x020a2bd4U: goto RESUME_020a2bd4U;
                            case 0x020a2be0U: goto RESUME_020a2be0U;
                            case 0x020a2be2U: goto RESUME_020a2be2U;
                        }
                        if ((__nextTarget & ~1U) is >= 0x020A2BBAU and <= 0x020A2BE5U)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BB8", 0x020a2be0U, __nextTarget);
                        var __returnTarget = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__nextTarget & 1U) << 5), 0xFF);
                    return;
                }
                RESUME_020a2be2U:;
                // The loop lets a popped address equal to this block's own label re-run it with
                // continue, while the other labels are reached with goto.
                while (true)
                {
                    Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020a2be0U, 2, true);

                    // This is the shared zero return for a null pointer at +56, with the same
                    // flags as the block at 0x020a2bd0.
                    ctx.R0 = 0;
                    {
                        var result = ctx.R0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                    }
                    {
                        var sp = ctx.R13;
                        var addr = sp;
                        ctx.R3 = NTRModern.ARM9.Memory.Read32(addr);
                        var __nextTarget = NTRModern.ARM9.Memory.Read32(addr + 0x04U);
                        Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr, 2, false);
                        ctx.R13 = sp + 8;
                        Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__nextTarget, (__nextTarget & 1) != 0);
                        if ((__nextTarget & ~1U) != sourceMode)
                        {
                            switch (__nextTarget & ~1U)
                            {
                                case 0x020a2bd0U: goto RESUME_020a2bd0U;
                                case 0x020a2bd4U: goto RESUME_020a2bd4U;
                                case 0x020a2be0U: goto RESUME_020a2be0U;
                                // Re-running this block pops another 8 bytes from the new SP and
                                // returns 0 again.
                                case 0x020a2be2U: continue;
                            }
                            if ((__nextTarget & ~1U) is >= 0x020A2BBAU and <= 0x020A2BE5U)
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A2BB8", 0x020a2be4U, __nextTarget);
                            var __returnTarget = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, __nextTarget);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, __returnTarget, sourceMode);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((__nextTarget & 1U) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
