/*
 * Emulates two ARM9 Thumb routines against a shared RecompContext. Every block's cost is charged
 * to Scheduler.Cycles, and any due events are serviced before the block's work. FUN_0201C268 saves
 * R3–R5 and the return address on the emulated stack, then reads a byte through a pointer stored
 * at offset 8 of the record in R1. For byte values 74, 77 and 86 it calls FUN_0201C224 and then
 * FUN_0201C1B8 on fields of the object in R0, at offsets chosen by that byte. FUN_0201C2C4 walks a
 * singly linked list whose head word is at R0 and whose next link sits at offset 16 of each node;
 * it unlinks the node equal to R1 and returns 1, or returns 0 when that node is absent. Both
 * methods can be re-entered partway through via the pending-resume labels, and every exit compares
 * the return address with the caller's R14 before returning natively.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Dispatches on the first byte of the data pointed to by the word at R1+8. A byte of
            /// 74 uses offsets 92 and 16, 77 uses 60 and 8, and 86 uses 108 and 24. Any other byte,
            /// a null R1 or a null pointer returns without calling anything. On the normal exits,
            /// R3–R5 and SP are restored from the four-word frame pushed at entry.
            /// </summary>
            public static void FUN_0201C268(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201C268u);
                // The caller's return address with the Thumb bit cleared. Each exit compares the
                // popped return address with it to choose between a plain return and an emulated
                // jump.
                uint lr = ctx.R14 & ~1u;
                // When an earlier unwind left a resume address pending, execution jumps straight
                // to the label after the matching call site and continues there. TakePendingResume
                // is tried for each resumable label in address order.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201C286u)) goto L_0201c286;
                    if (Recomp.TakePendingResume(0x0201C28Eu)) goto L_0201c28e;
                    if (Recomp.TakePendingResume(0x0201C298u)) goto L_0201c298;
                    if (Recomp.TakePendingResume(0x0201C29Au)) goto L_0201c29a;
                    if (Recomp.TakePendingResume(0x0201C2A2u)) goto L_0201c2a2;
                    if (Recomp.TakePendingResume(0x0201C2ACu)) goto L_0201c2ac;
                    if (Recomp.TakePendingResume(0x0201C2AEu)) goto L_0201c2ae;
                    if (Recomp.TakePendingResume(0x0201C2B6u)) goto L_0201c2b6;
                    if (Recomp.TakePendingResume(0x0201C2C0u)) goto L_0201c2c0;
                }
                // Charge the entry block, record it, and let the scheduler run any event whose
                // time has been reached before the body reads or writes memory.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c260u, 4, true);
                Recomp.NoteBlock(ctx, 0x0201C268u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201C268u);
                }
                // PUSH {R3, R4, R5, LR}: the four words are written upward from SP-16, so R14
                // lands at SP-4. Every pop path reads them back in the same order.
                uint sp = ctx.R13;
                uint stackTop = sp - 16u;
                Memory.Write32(stackTop, ctx.R3);
                Memory.Write32(stackTop + 4u, ctx.R4);
                Memory.Write32(stackTop + 8u, ctx.R5);
                Memory.Write32(stackTop + 12u, ctx.R14);
                // Take back the amount CPUTiming reports as saved for four consecutive word stores
                // at this address.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 4, true);
                ctx.R13 = sp - 16u;
                // R5 keeps the object pointer and R4 the record pointer across both calls. The
                // code relies on the ARM calling convention, under which callees preserve R4 and
                // R5.
                ctx.R5 = ctx.R0;
                // Adding zero copies R1 into R4 while setting N and Z from it; C and V always come
                // out clear. Z set means a null record, which skips straight to the shared
                // epilogue.
                uint value = ctx.R1;
                uint r2 = 0u;
                uint res = value + r2;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < value;
                ctx.V = (int)((value ^ res) & (r2 ^ res)) < 0;
                ctx.R4 = res;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2c0u, true);
                    goto L_0201c2c0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c260u, 3, true);
                // Load the pointer stored at offset 8 of the record; a zero pointer also ends the
                // call with nothing done.
                ctx.R0 = Loads.Word(ctx.R4 + 8u);
                uint word = ctx.R0;
                uint r3_3 = 0u;
                uint res_4 = word - r3_3;
                ctx.N = (int)res_4 < 0;
                ctx.Z = res_4 == 0;
                ctx.C = word >= r3_3;
                ctx.V = (int)((word ^ r3_3) & (word ^ res_4)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2c0u, true);
                    goto L_0201c2c0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c260u, 3, true);
                // Read one byte through that pointer and test it against 74, then 77, then 86. For
                // example, a byte of 77 gives 77-74=3 here, so Z stays clear, and the next test
                // sends it to L_0201c286.
                ctx.R0 = Memory.Read8(ctx.R0);
                uint r0_4 = ctx.R0 - 74u;
                ctx.Z = r0_4 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c29au, true);
                    goto L_0201c29a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c260u, 2, true);
                var result_4 = ctx.R0 - 77u;
                ctx.Z = result_4 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c286u, true);
                    goto L_0201c286;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c280u, 2, true);
                uint r0_6 = ctx.R0;
                uint r6 = 86u;
                uint res_8 = r0_6 - r6;
                ctx.N = (int)res_8 < 0;
                ctx.Z = res_8 == 0;
                ctx.C = r0_6 >= r6;
                ctx.V = (int)((r0_6 ^ r6) & (r0_6 ^ res_8)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2aeu, true);
                    goto L_0201c2ae;
                }
                // None of the three values matched, so pop the saved registers and return. One
                // cycle is added on top of the fetch cost for this block.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201c280u, 1, true);
                var r13_1 = ctx.R13;
                var address = r13_1;
                ctx.R3 = Memory.Read32(address);
                ctx.R4 = Memory.Read32(address + 4u);
                ctx.R5 = Memory.Read32(address + 8u);
                // The fourth saved word is the return address pushed at entry; its bit 0 selects
                // Thumb state for the return.
                uint r14_2 = Memory.Read32(address + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 4, false);
                ctx.R13 = r13_1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1) != 0);
                // A popped target that differs from the entry R14 is handled in one of three ways.
                // A label inside this body is reached by goto, and an unlabelled address inside
                // the body's range throws. Anything else goes through IndirectJump, then TailJump
                // with the current R14 and the entry lr.
                if ((r14_2 & ~1u) != lr)
                {
                    switch (r14_2 & ~1u)
                    {
                        case 0x0201C286u: goto L_0201c286;
                        case 0x0201C29Au: goto L_0201c29a;
                        case 0x0201C2AEu: goto L_0201c2ae;
                        case 0x0201C2C0u: goto L_0201c2c0;
                    }
                    // Unsigned subtraction turns this single compare into a range test. Targets
                    // from 0x0201C26A to 0x0201C2C1 give a difference below 88 (0x0201C26A + 88 =
                    // 0x0201C2C2). An address below 0x0201C26A wraps to a huge value and fails the
                    // test.
                    if ((r14_2 & ~1u) - 0x0201C26Au < 88u)
                    {
                        throw Recomp.JumpError("FUN_0201C268", 0x0201c284u, r14_2);
                    }
                    var r14_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_2);
                    Recomp.TailJump(ctx, r14_3, lr);
                }
                // Normal return: CPSR bit 5, the Thumb flag, is set from bit 0 of the popped
                // address, so an odd address returns in Thumb state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((r14_2 & 1u) << 5), 0xFF);
                return;
                L_0201c286:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c280u, 4, true);
                ctx.R0 = ctx.R5;
                var r0_9 = ctx.R0;
                var r6_1 = 60u;
                var result_11 = r0_9 + r6_1;
                ctx.N = (int)result_11 < 0;
                ctx.Z = result_11 == 0;
                ctx.C = result_11 < r0_9;
                ctx.V = (int)((r0_9 ^ result_11) & (r6_1 ^ result_11)) < 0;
                ctx.R0 = result_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c224u, true);
                // The return address is the next label with bit 0 set, so the callee returns in
                // Thumb state. PushActiveCall records the same address without that bit, matching
                // the value used for resuming.
                ctx.R14 = 0x0201C28F;
                Recomp.PushActiveCall(0x0201C28E);
                Funcs.FUN_0201C224(ctx);
                Recomp.PopActiveCall();
                // During an unwind, execution continues here only if TryResumeAt accepts this call
                // site. Otherwise the method returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C28E))
                {
                    return;
                }
                L_0201c28e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c280u, 5, true);
                // The offset is added to R5 rather than to the 60-adjusted R0, because R5 still
                // holds the plain object pointer after the call. For example, an object at
                // 0x02100000 gives 0x0210003C to the first call and 0x02100008 to the second.
                ctx.R5 = ctx.R5 + 8u;
                ctx.R0 = ctx.R5;
                var r4 = ctx.R4;
                var r14_4 = 0u;
                var res_12 = r4 + r14_4;
                ctx.N = (int)res_12 < 0;
                ctx.Z = res_12 == 0;
                ctx.C = res_12 < r4;
                ctx.V = (int)((r4 ^ res_12) & (r14_4 ^ res_12)) < 0;
                // R1 gets the record pointer again via an add of zero, which also sets N and Z
                // from it and clears C and V.
                ctx.R1 = res_12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c1b8u, true);
                ctx.R14 = 0x0201C299;
                Recomp.PushActiveCall(0x0201C298);
                Funcs.FUN_0201C1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C298))
                {
                    return;
                }
                // Epilogue for the byte-77 path. It uses the same pop-and-return logic and reports
                // 0x0201c298 if the popped target lands inside the body.
                L_0201c298:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201c280u, 1, true);
                var r13_2 = ctx.R13;
                var address_1 = r13_2;
                ctx.R3 = Memory.Read32(address_1);
                ctx.R4 = Memory.Read32(address_1 + 4u);
                ctx.R5 = Memory.Read32(address_1 + 8u);
                uint r14_5 = Memory.Read32(address_1 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_1, 4, false);
                ctx.R13 = r13_2 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_5, (r14_5 & 1) != 0);
                if ((r14_5 & ~1u) != lr)
                {
                    switch (r14_5 & ~1u)
                    {
                        case 0x0201C286u: goto L_0201c286;
                        case 0x0201C29Au: goto L_0201c29a;
                        case 0x0201C2AEu: goto L_0201c2ae;
                        case 0x0201C2C0u: goto L_0201c2c0;
                    }
                    if ((r14_5 & ~1u) - 0x0201C26Au < 88u)
                    {
                        throw Recomp.JumpError("FUN_0201C268", 0x0201c298u, r14_5);
                    }
                    var r14_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_5);
                    Recomp.TailJump(ctx, r14_6, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((r14_5 & 1u) << 5), 0xFF);
                return;
                L_0201c29a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c280u, 3, true) + CPUTiming.FetchCycles(0x0201c2a0u, 1, true);
                // Byte 74: the same two-call pattern, here with offset 92 for FUN_0201C224.
                ctx.R0 = ctx.R5;
                var r0_12 = ctx.R0;
                var r6_2 = 92u;
                var result_20 = r0_12 + r6_2;
                ctx.N = (int)result_20 < 0;
                ctx.Z = result_20 == 0;
                ctx.C = result_20 < r0_12;
                ctx.V = (int)((r0_12 ^ result_20) & (r6_2 ^ result_20)) < 0;
                ctx.R0 = result_20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c224u, true);
                ctx.R14 = 0x0201C2A3;
                Recomp.PushActiveCall(0x0201C2A2);
                Funcs.FUN_0201C224(ctx);
                Recomp.PopActiveCall();
                // As after every call here, an unaccepted unwind returns immediately and leaves
                // the pushed frame in place.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C2A2))
                {
                    return;
                }
                L_0201c2a2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2a0u, 5, true);
                // R5 now points 16 bytes into the object and is passed, with the record from R4,
                // to FUN_0201C1B8.
                ctx.R5 = ctx.R5 + 16u;
                ctx.R0 = ctx.R5;
                var r4_1 = ctx.R4;
                var r14_7 = 0u;
                var res_20 = r4_1 + r14_7;
                ctx.N = (int)res_20 < 0;
                ctx.Z = res_20 == 0;
                ctx.C = res_20 < r4_1;
                ctx.V = (int)((r4_1 ^ res_20) & (r14_7 ^ res_20)) < 0;
                ctx.R1 = res_20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c1b8u, true);
                ctx.R14 = 0x0201C2AD;
                Recomp.PushActiveCall(0x0201C2AC);
                Funcs.FUN_0201C1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C2AC))
                {
                    return;
                }
                // Epilogue for the byte-74 path, identical to the others apart from the address
                // given to JumpError.
                L_0201c2ac:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201c2a0u, 1, true);
                var r13_3 = ctx.R13;
                var address_2 = r13_3;
                ctx.R3 = Memory.Read32(address_2);
                ctx.R4 = Memory.Read32(address_2 + 4u);
                ctx.R5 = Memory.Read32(address_2 + 8u);
                uint r14_8 = Memory.Read32(address_2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2, 4, false);
                ctx.R13 = r13_3 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_8, (r14_8 & 1) != 0);
                if ((r14_8 & ~1u) != lr)
                {
                    switch (r14_8 & ~1u)
                    {
                        case 0x0201C286u: goto L_0201c286;
                        case 0x0201C29Au: goto L_0201c29a;
                        case 0x0201C2AEu: goto L_0201c2ae;
                        case 0x0201C2C0u: goto L_0201c2c0;
                    }
                    if ((r14_8 & ~1u) - 0x0201C26Au < 88u)
                    {
                        throw Recomp.JumpError("FUN_0201C268", 0x0201c2acu, r14_8);
                    }
                    var r14_9 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_8);
                    Recomp.TailJump(ctx, r14_9, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((r14_8 & 1u) << 5), 0xFF);
                return;
                L_0201c2ae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2a0u, 4, true);
                // Byte 86: offset 108 for FUN_0201C224, then offset 24 for FUN_0201C1B8. This path
                // has no return of its own and runs straight into the shared epilogue below.
                ctx.R0 = ctx.R5;
                var r0_15 = ctx.R0;
                var r6_3 = 108u;
                var result_29 = r0_15 + r6_3;
                ctx.N = (int)result_29 < 0;
                ctx.Z = result_29 == 0;
                ctx.C = result_29 < r0_15;
                ctx.V = (int)((r0_15 ^ result_29) & (r6_3 ^ result_29)) < 0;
                ctx.R0 = result_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c224u, true);
                ctx.R14 = 0x0201C2B7;
                Recomp.PushActiveCall(0x0201C2B6);
                Funcs.FUN_0201C224(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C2B6))
                {
                    return;
                }
                L_0201c2b6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2a0u, 5, true);
                // R5 advances by 24 from the object pointer, not by 108, because R5 was left
                // unchanged by the first call.
                ctx.R5 = ctx.R5 + 24u;
                ctx.R0 = ctx.R5;
                var r4_2 = ctx.R4;
                var r14_10 = 0u;
                var res_28 = r4_2 + r14_10;
                ctx.N = (int)res_28 < 0;
                ctx.Z = res_28 == 0;
                ctx.C = res_28 < r4_2;
                ctx.V = (int)((r4_2 ^ res_28) & (r14_10 ^ res_28)) < 0;
                ctx.R1 = res_28;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c1b8u, true);
                ctx.R14 = 0x0201C2C1;
                Recomp.PushActiveCall(0x0201C2C0);
                Funcs.FUN_0201C1B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201C2C0))
                {
                    return;
                }
                L_0201c2c0:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0201c2c0u, 1, true);
                var r13_4 = ctx.R13;
                var address_3 = r13_4;
                ctx.R3 = Memory.Read32(address_3);
                ctx.R4 = Memory.Read32(address_3 + 4u);
                ctx.R5 = Memory.Read32(address_3 + 8u);
                uint r14_11 = Memory.Read32(address_3 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(address_3, 4, false);
                ctx.R13 = r13_4 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_11, (r14_11 & 1) != 0);
                if ((r14_11 & ~1u) != lr)
                {
                    switch (r14_11 & ~1u)
                    {
                        case 0x0201C286u: goto L_0201c286;
                        case 0x0201C29Au: goto L_0201c29a;
                        case 0x0201C2AEu: goto L_0201c2ae;
                        case 0x0201C2C0u: goto L_0201c2c0;
                    }
                    // The same range test as above; here JumpError reports 0x0201c2c0 as the
                    // failing site.
                    if ((r14_11 & ~1u) - 0x0201C26Au < 88u)
                    {
                        throw Recomp.JumpError("FUN_0201C268", 0x0201c2c0u, r14_11);
                    }
                    var r14_12 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_11);
                    Recomp.TailJump(ctx, r14_12, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((r14_11 & 1u) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Removes node R1 from the list whose head word is at address R0, using the word at
            /// offset 16 of each node as its next link. It returns R0 = 1 after unlinking the first
            /// match and zeroing that node's link, or 0 for an empty list or no match. It pushes no
            /// frame, so every exit returns through the R14 it was called with.
            /// </summary>
            public static void FUN_0201C2C4(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0201C2C4u);
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0201C2CEu)) goto L_0201c2ce;
                    if (Recomp.TakePendingResume(0x0201C2DEu)) goto L_0201c2de;
                    if (Recomp.TakePendingResume(0x0201C2E2u)) goto L_0201c2e2;
                    if (Recomp.TakePendingResume(0x0201C2F2u)) goto L_0201c2f2;
                    if (Recomp.TakePendingResume(0x0201C2FAu)) goto L_0201c2fa;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2c0u, 3, true);
                Recomp.NoteBlock(ctx, 0x0201C2C4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201C2C4u);
                }
                // R3 holds the current node, starting with the head; an empty list (head 0)
                // returns 0 at once.
                ctx.R3 = Loads.Word(ctx.R0);
                uint word = ctx.R3;
                uint r2 = 0u;
                uint res = word - r2;
                ctx.Z = res == 0;
                ctx.C = word >= r2;
                ctx.V = (int)((word ^ r2) & (word ^ res)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2ceu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2c0u, 2, true);
                    // Empty list: return 0. A MOVS of zero leaves N clear and Z set, and the flags
                    // are written to match.
                    uint r0_8 = 0u;
                    ctx.N = (int)r0_8 < 0;
                    ctx.Z = r0_8 == 0;
                    ctx.R0 = r0_8;
                    var r14_2 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_2, (r14_2 & 1) != 0);
                    if ((r14_2 & ~1u) != lr)
                    {
                        switch (r14_2 & ~1u)
                        {
                            case 0x0201C2CEu: goto L_0201c2ce;
                            case 0x0201C2DEu: goto L_0201c2de;
                            case 0x0201C2E2u: goto L_0201c2e2;
                            case 0x0201C2F2u: goto L_0201c2f2;
                            case 0x0201C2FAu: goto L_0201c2fa;
                        }
                        // Range test for this body: targets from 0x0201C2C6 to 0x0201C2FD
                        // (0x0201C2C6 + 56 = 0x0201C2FE) are inside it but unlabelled, so they
                        // throw.
                        if ((r14_2 & ~1u) - 0x0201C2C6u < 56u)
                        {
                            throw Recomp.JumpError("FUN_0201C2C4", 0x0201c2ccu, r14_2);
                        }
                        var r14_3 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_2);
                        Recomp.TailJump(ctx, r14_3, lr);
                    }
                    // With no stack frame, the Thumb bit for the return comes straight from
                    // ctx.R14.
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                L_0201c2ce:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2c0u, 3, true);
                var r1 = ctx.R3;
                var r2_2 = ctx.R1;
                var result = r1 - r2_2;
                ctx.Z = result == 0;
                ctx.C = r1 >= r2_2;
                ctx.V = (int)((r1 ^ r2_2) & (r1 ^ result)) < 0;
                // R2 is loaded with the head's link before the branch so that both outcomes can
                // use it.
                ctx.R2 = Loads.Word(ctx.R3 + 16u);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2deu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2c0u, 5, true);
                    // The head is the target: its successor is stored into the head word, the
                    // removed node's link at R1+16 is zeroed (R1 equals R3 here), and the method
                    // returns 1. For example, removing A from A -> B leaves the head at B and A's
                    // link at 0.
                    Memory.Write32(ctx.R0, ctx.R2);
                    ctx.R0 = 0u;
                    Memory.Write32(ctx.R1 + 16u, ctx.R0);
                    var r0_4 = 1u;
                    ctx.N = (int)r0_4 < 0;
                    ctx.Z = r0_4 == 0;
                    ctx.R0 = r0_4;
                    var r14_4 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_4, (r14_4 & 1) != 0);
                    if ((r14_4 & ~1u) != lr)
                    {
                        switch (r14_4 & ~1u)
                        {
                            case 0x0201C2CEu: goto L_0201c2ce;
                            case 0x0201C2DEu: goto L_0201c2de;
                            case 0x0201C2E2u: goto L_0201c2e2;
                            case 0x0201C2F2u: goto L_0201c2f2;
                            case 0x0201C2FAu: goto L_0201c2fa;
                        }
                        if ((r14_4 & ~1u) - 0x0201C2C6u < 56u)
                        {
                            throw Recomp.JumpError("FUN_0201C2C4", 0x0201c2dcu, r14_4);
                        }
                        var r14_5 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_4);
                        Recomp.TailJump(ctx, r14_5, lr);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                L_0201c2de:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2c0u, 1, true) + CPUTiming.FetchCycles(0x0201c2e0u, 1, true);
                // The head did not match; if it has no successor, the target is absent and the
                // method returns 0 via L_0201c2fa.
                var r2_4 = ctx.R2;
                var r3_3 = 0u;
                var result_12 = r2_4 - r3_3;
                ctx.Z = result_12 == 0;
                ctx.C = r2_4 >= r3_3;
                ctx.V = (int)((r2_4 ^ r3_3) & (r2_4 ^ result_12)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2fau, true);
                    goto L_0201c2fa;
                }
                L_0201c2e2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2e0u, 2, true);
                Recomp.NoteBlock(ctx, 0x0201C2E2u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0201C2E2u);
                }
                var r2_5 = ctx.R2;
                var r1_2 = ctx.R1;
                var result_14 = r2_5 - r1_2;
                ctx.Z = result_14 == 0;
                ctx.C = r2_5 >= r1_2;
                ctx.V = (int)((r2_5 ^ r1_2) & (r2_5 ^ result_14)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2f2u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2e0u, 6, true);
                    // The candidate matches: its link is copied into the previous node's link to
                    // bypass it, its own link is zeroed, and the method returns 1. For example,
                    // removing B from A -> B -> C sets A+16 to C and B+16 to 0.
                    ctx.R0 = Loads.Word(ctx.R2 + 16u);
                    Memory.Write32(ctx.R3 + 16u, ctx.R0);
                    ctx.R0 = 0u;
                    Memory.Write32(ctx.R2 + 16u, ctx.R0);
                    var r0_10 = 1u;
                    ctx.N = (int)r0_10 < 0;
                    ctx.Z = r0_10 == 0;
                    ctx.R0 = r0_10;
                    var r14_6 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_6, (r14_6 & 1) != 0);
                    if ((r14_6 & ~1u) != lr)
                    {
                        switch (r14_6 & ~1u)
                        {
                            case 0x0201C2CEu: goto L_0201c2ce;
                            case 0x0201C2DEu: goto L_0201c2de;
                            case 0x0201C2E2u: goto L_0201c2e2;
                            case 0x0201C2F2u: goto L_0201c2f2;
                            case 0x0201C2FAu: goto L_0201c2fa;
                        }
                        if ((r14_6 & ~1u) - 0x0201C2C6u < 56u)
                        {
                            // An unlabelled target inside this body is reported with site
                            // 0x0201c2f0, the return in the match-found branch.
                            throw Recomp.JumpError("FUN_0201C2C4", 0x0201c2f0u, r14_6);
                        }
                        var r14_7 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_6);
                        Recomp.TailJump(ctx, r14_7, lr);
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
                L_0201c2f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2e0u, 4, true);
                // Step forward: the candidate becomes the previous node and its link becomes the
                // new candidate. A zero link ends the walk by falling into L_0201c2fa.
                ctx.R3 = ctx.R2;
                ctx.R2 = Loads.Word(ctx.R2 + 16u);
                var r2_7 = ctx.R2;
                var r3_6 = 0u;
                var result_16 = r2_7 - r3_6;
                ctx.Z = result_16 == 0;
                ctx.C = r2_7 >= r3_6;
                ctx.V = (int)((r2_7 ^ r3_6) & (r2_7 ^ result_16)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201c2e2u, true);
                    goto L_0201c2e2;
                }
                L_0201c2fa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201c2e0u, 2, true);
                var r0_12 = 0u;
                ctx.N = (int)r0_12 < 0;
                ctx.Z = r0_12 == 0;
                ctx.R0 = r0_12;
                var r14_8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_8, (r14_8 & 1) != 0);
                if ((r14_8 & ~1u) != lr)
                {
                    switch (r14_8 & ~1u)
                    {
                        case 0x0201C2CEu: goto L_0201c2ce;
                        case 0x0201C2DEu: goto L_0201c2de;
                        case 0x0201C2E2u: goto L_0201c2e2;
                        case 0x0201C2F2u: goto L_0201c2f2;
                        case 0x0201C2FAu: goto L_0201c2fa;
                    }
                    if ((r14_8 & ~1u) - 0x0201C2C6u < 56u)
                    {
                        throw Recomp.JumpError("FUN_0201C2C4", 0x0201c2fcu, r14_8);
                    }
                    var r14_9 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_8);
                    Recomp.TailJump(ctx, r14_9, lr);
                }
                // Same Thumb-state return as the other exits, taking bit 0 of the unchanged R14.
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
        }
    }
}
