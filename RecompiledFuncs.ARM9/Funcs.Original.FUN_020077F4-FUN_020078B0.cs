/*
 * Three emulated ARM9 guest routines that run on a shared RecompContext of registers and flags.
 * Each fetch, literal load and branch is charged to Scheduler.Cycles, and due events are serviced
 * at entry. FUN_02007888 and FUN_020078B0 clamp the word at R3 to a difference of two fields,
 * store values at offsets 48, 52 and 56 of the object in R1, and then call FUN_020077F4 with that
 * object, bit index 0 or 1, and a zero flag word. FUN_020077F4 tests a bit in a mask word and may
 * run a stored callback, dispatch through a word table or call FUN_020061F4, then returns a status
 * in R0. Each routine keeps its frame on the guest stack through Memory and can be re-entered at a
 * call's return address when Recomp has a pending resume.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using NTRModern;
using Recomp = LibRecomp.ARM9.Recomp;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Statically recompiled functions.
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Contains the original functions that were replaced with more optimal implementations.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// Takes an object in R0, a bit index in R1 and a flag word in R2, and returns in R0 the
        /// final R6. R6 starts at 0x101 and may be replaced by the callback result, the constant 4,
        /// a table-function result or the FUN_020061F4 result.
        /// </summary>
        public static void FUN_020077F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020077f4);
            // The caller's return address with its state bit cleared, used by the epilogue to tell
            // a plain return from a jump elsewhere.
            var ret = ctx.R14 & ~1u;

            // When a resume is pending, execution jumps straight to the matching return point
            // after a call and skips the prologue, so that the frame already on the guest stack is
            // reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02007818))
                    goto L_02007818;
                if (Recomp.TakePendingResume(0x0200783a))
                    goto L_0200783a;
                if (Recomp.TakePendingResume(0x0200784e))
                    goto L_0200784e;
                if (Recomp.TakePendingResume(0x02007862))
                    goto L_02007862;
                if (Recomp.TakePendingResume(0x02007866))
                    goto L_02007866;
                if (Recomp.TakePendingResume(0x02007868))
                    goto L_02007868;
                if (Recomp.TakePendingResume(0x02007876))
                    goto L_02007876;
                if (Recomp.TakePendingResume(0x02007878))
                    goto L_02007878;
            }

            // Charges the fetch cost of the entry block, then lets the scheduler run any event
            // whose time has been reached before the body touches memory.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020077E0, 6, true) + CPUTiming.FetchCycles(0x02007800, 10, true);
            Recomp.NoteBlock(ctx, 0x020077f4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020077f4);
            {
                // Pushes R4–R7 and LR as one 20-byte block, lowest register at the lowest address.
                // The pop at the end reads them back in the same order.
                var ea = ctx.R13;
                var ptr = ea - 20;
                Memory.Write32(ptr, ctx.R4);
                Memory.Write32(ptr + 4, ctx.R5);
                Memory.Write32(ptr + 8, ctx.R6);
                Memory.Write32(ptr + 12, ctx.R7);
                Memory.Write32(ptr + 16, ctx.R14);
                // A multi-word store costs less than separate stores, so the sequential saving is
                // subtracted after the writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 5, true);
                ctx.R13 = ea - 20;
            }
            // Reserves 12 bytes of locals: [SP] holds the entry R2, [SP+4] the bit mask, and
            // [SP+8] the entry R0 (the object).
            ctx.R13 = ctx.R13 - 12;
            Memory.Write32(ctx.R13, ctx.R2);
            ctx.R2 = ctx.R0;
            // Follows a pointer chain: the word at object+8 gives a second pointer, and the word
            // at offset 32 of that gives the block in R4 whose offsets 44 and 48 are used below.
            ctx.R2 = Loads.Word(ctx.R2 + 8);
            {
                // Copies the bit index into R5 with an add of zero, which also updates C and V as
                // a flag-setting move would.
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) & 0x80000000) != 0;
                ctx.R5 = result;
            }
            ctx.R4 = Loads.Word(ctx.R2 + 32);
            ctx.R2 = 1;
            {
                // Builds the mask 1 << (R5 & 0xff). For example, index 3 gives R2 = 8, and an
                // amount of 32 or more gives 0 through Shifter.LSL.
                var _v = ctx.R2;
                var amount = ctx.R5 & 0xff;
                ctx.C = (Shifter.LSLCarry(_v, amount, ctx.C));
                ctx.R2 = Shifter.LSL(_v, amount);
            }
            ctx.R3 = Loads.Word(ctx.R4 + 48);
            ctx.R7 = 1;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // Charges the literal-pool load that supplies the constant 0x101 placed in R6.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007880);
            ctx.R6 = 0x101;
            Memory.Write32(ctx.R13 + 4, ctx.R2);
            {
                // Tests the mask against the word at R4+48. If the bit is clear, the callback is
                // skipped and R6 stays 0x101.
                var value = ctx.R2 & ctx.R3; ctx.N = (int)(value) < 0; ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007800, 2, true);
            // The callback address is read from R4+44 and resolved through Recomp.LookupFunc. R0
            // and R1 still hold the object and bit index, and R3 holds the mask word.
            ctx.R2 = Loads.Word(ctx.R4 + 44);
            {
                var target = ctx.R2;
                ctx.R14 = 0x02007819u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x02007819u;
                var functionPtr = Recomp.LookupFunc(target);
                functionPtr.Invoke(ctx);
            }
            // If an unwind is in progress and this return point does not take it, the function
            // exits at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007818))
            {
                return;
            }
            L_02007818:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007800, 4, true) + CPUTiming.FetchCycles(0x02007820, 1, true);
            // The callback result goes to R6. It is then compared signed against 0x100, which is
            // R7 (1) plus 0xff.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R7;
            ctx.R0 = ctx.R0 + 0xff;
            {
                var lhs = ctx.R6; var rhs = ctx.R0; var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) & 0x80000000) != 0;
            }
            // A result above 0x100 (signed) goes to the 0x102 check. For example, 0x102 takes this
            // branch.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200783a, true);
                goto L_0200783a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 3, true);
            ctx.R7 = ctx.R7 + 0xff;
            {
                var lhs = ctx.R6; var rhs = ctx.R7; var result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) & 0x80000000) != 0;
            }
            // R7 becomes 0x100 here, so this comparison repeats the previous one. Reaching this
            // point means R6 ≤ 0x100, so the branch is taken only when R6 equals 0x100.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 2, true);
            {
                var lhs = ctx.R6; var rhs = 0x4u; var result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) & 0x80000000) != 0;
            }
            // Each remaining comparison and the fall-through all continue at L_0200784e, so these
            // tests leave R6 unchanged and only affect the flags and the cycle count.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 2, true);
            {
                var lhs = ctx.R6; var rhs = 0x0u; var result = lhs - rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) & 0x80000000) != 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 1, true);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 2, true);
            {
                var lhs = ctx.R6; var rhs = 1u; var result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
            goto L_0200784e;
            L_0200783a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007820, 3, true) + CPUTiming.FetchCycles(0x02007840, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007880);
            // Only a callback result of exactly 0x102 (0x101 + 1) clears the bit. Any other value
            // greater than 0x100 goes straight on.
            ctx.R0 = 0x101;
            ctx.R0 = ctx.R0 + 1;
            {
                var lhs = ctx.R6; var rhs = ctx.R0; var result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200784e, true);
                goto L_0200784e;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007840, 6, true);
            // Clears the tested bit in the mask word. For example, mask 8 and word 0x0C store 0x04
            // back at R4+48.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = Loads.Word(ctx.R4 + 48);
            ctx.R0 = ~ctx.R0;
            ctx.R0 = ctx.R0 & ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007880);
            // Resetting R6 to 0x101 lets the next block go on to the table dispatch, as when the
            // bit was clear.
            ctx.R6 = 0x101;
            Memory.Write32(ctx.R4 + 48, ctx.R0);
            L_0200784e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007840, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007880);
            ctx.R0 = 0x101;
            {
                // Only R6 == 0x101 reaches the table dispatch. Every other value goes to the
                // FUN_020061F4 step unchanged.
                var lhs = ctx.R6; var rhs = ctx.R0; var result = lhs - rhs;
                ctx.Z = result == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007868, true);
                goto L_02007868;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007840, 2, true);
            {
                // This is an unsigned bound check on the bit index. Indices 13 and above,
                // including values that are negative when read as signed, set R6 to 4 instead of
                // indexing the table.
                var lhs = ctx.R5; var rhs = 0xdu; var result = lhs - rhs;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ result)) & 0x80000000) != 0;
            }
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007866, true);
                goto L_02007866;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007840, 4, true) + CPUTiming.FetchCycles(0x02007860, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02007884);
            // The table entry address is 0x020e2194 + index × 4. For example, index 2 reads the
            // word at 0x020e219c.
            ctx.R1 = 0x020e2194u;
            {
                var result = ctx.R5 << 2;
                ctx.N = (int)(result) < 0; ctx.Z = result == 0;
                ctx.C = (ctx.R5 & (1u << 30)) != 0;
                ctx.R2 = result;
            }
            // The stored object pointer is passed as R0 to the function taken from the table. R1
            // holds that function's address.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
            {
                var target = ctx.R1;
                ctx.R14 = 0x02007863u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                ctx.R14 = 0x02007863u;
                var functionPtr = Recomp.LookupFunc(target);
                functionPtr.Invoke(ctx);
            }
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007862))
            {
                return;
            }
            L_02007862:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007860, 2, true);
            // The table function's R0 result becomes the status.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007868, true);
            goto L_02007868;
            L_02007866:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007860, 1, true);
            ctx.R6 = 4;
            L_02007868:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007860, 3, true);
            // The flag word saved at entry decides whether FUN_020061F4 runs. A zero word skips it
            // and keeps R6.
            ctx.R0 = Loads.Word(ctx.R13);
            {
                var value = ctx.R0;
                ctx.Z = value == 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007878, true);
                goto L_02007878;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007860, 4, true);
            // FUN_020061F4 receives the object in R0 and the current status in R1, and its R0
            // result replaces the status.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            {
                var lhs = ctx.R6;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0; ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) & 0x80000000) != 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020061f4, true);
            ctx.R14 = 0x02007877u;
            // Records this call site on the active-call stack for the duration of the direct call,
            // so that an unwind can resume at L_02007876.
            Recomp.PushActiveCall(0x02007876);
            Funcs.FUN_020061F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007876))
            {
                return;
            }
            L_02007876:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007860, 1, true);
            ctx.R6 = ctx.R0;
            L_02007878:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007860, 3, true);
            {
                // Moves the status into R0 as the return value, with the flags set as a
                // flag-setting move of R6 would.
                var lhs = ctx.R6;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) & 0x80000000) != 0;
                ctx.R0 = result;
            }
            // Drops the 12 bytes of locals so that R13 points at the saved R4–R7 and LR again.
            ctx.R13 = ctx.R13 + 12;
            uint newPC;
            {
                var newEA = ctx.R13;
                var ptr = newEA;
                ctx.R4 = Memory.Read32(ptr);
                ctx.R5 = Memory.Read32(ptr + 4);
                ctx.R6 = Memory.Read32(ptr + 8);
                ctx.R7 = Memory.Read32(ptr + 12);
                newPC = Memory.Read32(ptr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 5, false);
                ctx.R13 = newEA + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                // A popped address equal to the caller's return address (ignoring bit 0) is a
                // normal return.
                if ((newPC & ~1u) == ret)
                {
                    goto RET;
                }
                // A popped address that matches a label in this function continues there.
                switch (newPC & ~1u)
                {
                    case 0x02007818u:
                        goto L_02007818;
                    case 0x0200783au:
                        goto L_0200783a;
                    case 0x0200784eu:
                        goto L_0200784e;
                    case 0x02007862u:
                        goto L_02007862;
                    case 0x02007866u:
                        goto L_02007866;
                    case 0x02007868u:
                        goto L_02007868;
                    case 0x02007876u:
                        goto L_02007876;
                    case 0x02007878u:
                        goto L_02007878;
                }
                // An address inside this function's range, 0x020077f6 up to 0x02007887, that is
                // not a known label cannot be entered, so it raises a jump error.
                if ((newPC & ~1u) - 0x020077f6u < 0x92u)
                {
                    throw Recomp.JumpError("FUN_020077F4", 0x0200787cu, newPC);
                }
                // Any other address is run through IndirectJump, and TailJump then handles getting
                // back to the return address captured at entry.
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, lr, ret);
            }
            // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address.
            RET:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (newPC & 1) << 5, 255);
            return;
        }

        /// <summary>
        /// Receives an object in R1 and a counter pointer in R3. It clamps the counter, stores
        /// fields on the object, and then runs FUN_020077F4 for bit 0. The R0 result of
        /// FUN_020077F4 is returned unchanged.
        /// </summary>
        public static void FUN_02007888(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02007888);
            var ret = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200789a))
                    goto L_0200789a;
                if (Recomp.TakePendingResume(0x020078ac))
                    goto L_020078ac;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007880, 8, true);
            Recomp.NoteBlock(ctx, 0x02007888);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02007888);
            {
                // Pushes R4 and LR as an 8-byte frame. The epilogue pops them into R4 and the new
                // PC.
                var ea = ctx.R13;
                var ptr = ea - 8;
                Memory.Write32(ptr, ctx.R4);
                Memory.Write32(ptr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, true);
                ctx.R13 = ea - 8;
            }
            // The limit is the word at +8 minus the word at +12 of the structure pointed to by
            // object+4, computed as an unsigned subtraction that can wrap.
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            ctx.R4 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R0 = ctx.R4 - ctx.R0;
            ctx.R4 = Loads.Word(ctx.R3);
            {
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
            }
            // The counter is overwritten only when it is strictly above the limit (unsigned). For
            // example, limit 60 and counter 75 store 60 at R3, while R4 keeps 75.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200789a, true);
                goto L_0200789a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007880, 1, true);
            Memory.Write32(ctx.R3, ctx.R0);
            L_0200789a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007880, 3, true) + CPUTiming.FetchCycles(0x020078A0, 6, true);
            // Offset 48 receives the incoming R2, offset 52 the counter before clamping, and
            // offset 56 the value at R3 after any clamping.
            Memory.Write32(ctx.R1 + 48, ctx.R2);
            Memory.Write32(ctx.R1 + 52, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R3);
            // A zero flag word makes FUN_020077F4 skip its FUN_020061F4 step.
            ctx.R2 = 0;
            Memory.Write32(ctx.R1 + 56, ctx.R0);
            {
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) & 0x80000000) != 0;
                ctx.R0 = result;
            }
            {
                // Bit index 0, so FUN_020077F4 tests the mask 1.
                var value = 0u;
                ctx.N = (int)value < 0; ctx.Z = value == 0;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020077f4, true);
            ctx.R14 = 0x020078adu;
            Recomp.PushActiveCall(0x020078ac);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020078ac))
            {
                return;
            }
            L_020078ac:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020078A0, 1, true);
            uint newPC;
            {
                var newEA = ctx.R13;
                var ptr = newEA;
                ctx.R4 = Memory.Read32(ptr);
                // R0 is not touched after the call, so the status from FUN_020077F4 is what the
                // caller receives.
                newPC = Memory.Read32(ptr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
                ctx.R13 = newEA + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                if ((newPC & ~1u) == ret)
                {
                    goto RET;
                }
                // Popping the address of L_0200789a re-enters the store block instead of
                // returning.
                if ((newPC & ~1u) == 0x0200789au)
                {
                    goto L_0200789a;
                }
                // Addresses from 0x0200788a through 0x020078ad lie inside this function but are
                // not labels, so they raise a jump error.
                if ((newPC & ~1u) - 0x0200788au < 0x24u)
                {
                    throw Recomp.JumpError("FUN_02007888", 0x020078acu, newPC);
                }
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, lr, ret);
            }
            RET:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (newPC & 1) << 5, 255);
            return;
        }

        /// <summary>
        /// Does the same work as FUN_02007888 on the same R1 object and R3 counter, except that
        /// FUN_020077F4 is called with bit index 1, that is, mask 2.
        /// </summary>
        public static void FUN_020078B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020078b0);
            var ret = ctx.R14 & ~1u;

            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020078c2))
                    goto L_020078c2;
                if (Recomp.TakePendingResume(0x020078d4))
                    goto L_020078d4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020078A0, 8, true);
            Recomp.NoteBlock(ctx, 0x020078b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020078b0);
            {
                var ea = ctx.R13;
                var ptr = ea - 8;
                Memory.Write32(ptr, ctx.R4);
                Memory.Write32(ptr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, true);
                ctx.R13 = ea - 8;
            }
            ctx.R0 = Loads.Word(ctx.R1 + 4);
            ctx.R4 = Loads.Word(ctx.R0 + 8);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
            ctx.R0 = ctx.R4 - ctx.R0;
            ctx.R4 = Loads.Word(ctx.R3);
            {
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var result = lhs - rhs;
                ctx.Z = result == 0;
                ctx.C = lhs >= rhs;
            }
            // The counter is clamped only when it exceeds the limit. A counter equal to or below
            // the limit is left as it is.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020078c2, true);
                goto L_020078c2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020078C0, 1, true);
            Memory.Write32(ctx.R3, ctx.R0);
            L_020078c2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020078C0, 9, true);
            Memory.Write32(ctx.R1 + 48, ctx.R2);
            Memory.Write32(ctx.R1 + 52, ctx.R4);
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R2 = 0;
            Memory.Write32(ctx.R1 + 56, ctx.R0);
            {
                var lhs = ctx.R1;
                var rhs = 0u;
                var result = lhs + rhs;
                ctx.C = result < lhs;
                ctx.V = (((lhs ^ result) & (rhs ^ result)) & 0x80000000) != 0;
                ctx.R0 = result;
            }
            {
                // Bit index 1 selects the mask 1 << 1 = 2 in FUN_020077F4. R2 is again zero, so
                // the FUN_020061F4 step is skipped.
                var value = 1u;
                ctx.N = (int)value < 0; ctx.Z = value == 0;
                ctx.R1 = value;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020077f4, true);
            ctx.R14 = 0x020078d5u;
            Recomp.PushActiveCall(0x020078d4);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020078d4))
            {
                return;
            }
            L_020078d4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020078C0, 1, true);
            uint newPC;
            {
                var newEA = ctx.R13;
                var ptr = newEA;
                ctx.R4 = Memory.Read32(ptr);
                newPC = Memory.Read32(ptr + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
                ctx.R13 = newEA + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                if ((newPC & ~1u) == ret)
                {
                    goto RET;
                }
                if ((newPC & ~1u) == 0x020078c2u)
                {
                    goto L_020078c2;
                }
                // Addresses from 0x020078b2 through 0x020078d5 that are not labels cannot be
                // entered and raise a jump error.
                if ((newPC & ~1u) - 0x020078b2u < 0x24u)
                {
                    throw Recomp.JumpError("FUN_020078B0", 0x020078d4u, newPC);
                }
                var lr = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, newPC);
                Recomp.TailJump(ctx, lr, ret);
            }
            RET:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (newPC & 1) << 5, 255);
            return;
        }
    }
}
