/*
 * Seven ARM9 Thumb routines run directly against a shared RecompContext register file, the global
 * Memory and the Scheduler cycle counter. Each one first adds its fetch cost and lets HandleEvents
 * run once Cycles reaches NextEvent. It then changes registers, NZCV flags and memory as the guest
 * instructions would. Routines that call out push a two-word frame of a saved register and R14
 * below R13 and register the call site with PushActiveCall. If unwinding is in progress they
 * return early unless TryResumeAt accepts that site, and a later entry with a matching pending
 * resume skips straight past the call. Each routine ends by comparing its return target with the
 * caller's R14, sending other targets through IndirectJump and TailJump, and writing the T bit.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and stores 0x20FF640 into its first word. It calls
        /// FUN_02026CE8 only when the word at offset 4 is nonzero, then always calls FUN_0205799C
        /// with the pointer and returns the pointer in R0. R4 carries the pointer across both
        /// calls; the caller's R4 is saved in the stack frame and restored at exit.
        /// </summary>
        public static void FUN_0205A608(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A608);
            // Bit 0 is cleared so the final comparison ignores the Thumb bit on either side; for
            // example, an R14 of 0x02001235 gives 0x02001234.
            uint returnAddress = ctx.R14 & ~1u;
            bool resumeAfterFirstCall = false;
            bool resumeAfterSecondCall = false;
            // There are two resume points, one after each call. A pending resume is taken only if
            // it names one of them; any other pending address leaves both flags false, and the
            // routine runs from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x205A61A))
                {
                    resumeAfterFirstCall = true;
                }
                else if (Recomp.TakePendingResume(0x205A620))
                {
                    resumeAfterSecondCall = true;
                }
            }
            if (!resumeAfterFirstCall && !resumeAfterSecondCall)
            {
                // Cycles are charged and events handled before any register or memory is touched,
                // so an event handled here sees the registers exactly as the caller left them.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205A600, 0x7, true);
                Recomp.NoteBlock(ctx, 0x205A608);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x205A608);
                }
                // R4 is written at SP-8 and R14 at SP-4; the epilogue reads the same two words at
                // R13, so R13 must point at this frame when the epilogue runs, including after a
                // resume.
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer - 0x8;
                Memory.Write32(frameAddress, ctx.R4);
                Memory.Write32(frameAddress + 0x4, ctx.R14);
                // The count 2 matches the two words just stored; the true argument marks stores,
                // while the pop below passes false for its reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, true);
                ctx.R13 = stackPointer - 0x8;
                // R0 is overwritten on the next lines and by both calls, so the pointer lives in
                // R4 from here on.
                ctx.R4 = ctx.R0;
                // Charges the word read that supplies the constant placed in R0 on the next line.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A624);
                ctx.R0 = 0x20FF640;
                Memory.Write32(ctx.R4, ctx.R0);
                // R0 now holds the word at offset 4. The compare with zero only sets flags; the
                // branch below looks at Z alone, and this word is the argument R0 passed to
                // FUN_02026CE8.
                ctx.R0 = Loads.Word(ctx.R4 + 0x4);
                uint lhs = ctx.R0;
                uint rhs = 0x0;
                uint difference = lhs - rhs;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                // When the word is zero, only the jump cost to the first resume point is charged,
                // and execution falls through to the second call.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205A61A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205A600, 0x2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                    // The return address has bit 0 set so the callee returns in Thumb state. The
                    // same address without that bit is what PushActiveCall records and TryResumeAt
                    // checks.
                    ctx.R14 = 0x205A61B;
                    Recomp.PushActiveCall(0x205A61A);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    // When unwinding passes through without stopping here, this frame stays on the
                    // stack. A later entry that takes the pending resume skips the push and pops
                    // this frame at R13.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A61A))
                    {
                        return;
                    }
                }
            }
            // returnTarget is declared outside the loop because the CPSR write after the loop
            // needs the last popped value.
            uint returnTarget;
            // The loop normally runs once. It repeats only when the popped address is 0x205A61A;
            // the repeat calls FUN_0205799C again and pops another frame from the now-higher R13.
            while (true)
            {
                // A resume after the second call skips this block and goes straight to the
                // epilogue.
                if (!resumeAfterSecondCall)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205A600, 0x3, true);
                    // Adding zero copies R4 into R0 as the call argument. N and Z come from the
                    // pointer, and C and V always end up clear: with R4 = 0x02100000, sum =
                    // 0x02100000, so N=0, Z=0, C=0, V=0.
                    uint baseValue = ctx.R4;
                    uint addend = 0x0;
                    uint sum = baseValue + addend;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < baseValue;
                    ctx.V = (int)((baseValue ^ sum) & (addend ^ sum)) < 0;
                    ctx.R0 = sum;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205799C, true);
                    ctx.R14 = 0x205A621;
                    Recomp.PushActiveCall(0x205A620);
                    Funcs.FUN_0205799C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A620))
                    {
                        return;
                    }
                }
                // The flag is cleared here so that a continue from the loop bottom runs the second
                // call again instead of skipping it.
                resumeAfterSecondCall = false;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205A620, 0x2, true);
                // R0 is set to the pointer again as the return value, and the flags are set the
                // same way as before the call.
                uint value = ctx.R4;
                uint zero = 0x0;
                uint result = value + zero;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = (int)((value ^ result) & (zero ^ result)) < 0;
                ctx.R0 = result;
                // Pops the saved R4 and return address from the frame pushed at entry and releases
                // its 8 bytes.
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer;
                ctx.R4 = Memory.Read32(frameAddress);
                returnTarget = Memory.Read32(frameAddress + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, false);
                ctx.R13 = stackPointer + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
                // Equal addresses, ignoring bit 0, mean a plain return to the caller. Any other
                // target either loops, throws, or is dispatched indirectly.
                if ((returnTarget & ~1u) != returnAddress)
                {
                    if ((returnTarget & ~1u) == 0x205A61A)
                    {
                        continue;
                    }
                    // Unsigned subtraction turns this into one range test over 0x205A60A to
                    // 0x205A627. A target of 0x205A620 gives 0x16 and throws, while 0x205A600
                    // wraps to a huge value and is dispatched instead.
                    if ((returnTarget & ~1u) - 0x205A60A < 0x1E)
                    {
                        throw Recomp.JumpError("FUN_0205A608", 0x205A622, returnTarget);
                    }
                    // R14 is read before IndirectJump so that TailJump receives the value from
                    // before that jump, together with the caller's returnAddress.
                    uint tailLinkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
                }
                break;
            }
            // The T bit (CPSR bit 5) is set from bit 0 of the return address, so execution
            // continues in the state encoded in the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnTarget & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Same entry as FUN_0205A608: it stores 0x20FF640 at [R0] and calls FUN_02026CE8 only when
        /// the word at offset 4 is nonzero. It has no second call and returns the incoming pointer
        /// in R0, restoring R4.
        /// </summary>
        public static void FUN_0205A628(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A628);
            uint returnAddress = ctx.R14 & ~1u;
            // If nothing is pending, or the pending point is not 0x205A63A, the prologue and the
            // call run from the start.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x205A63A))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205A620, 0x7, true);
                Recomp.NoteBlock(ctx, 0x205A628);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x205A628);
                }
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer - 0x8;
                Memory.Write32(frameAddress, ctx.R4);
                Memory.Write32(frameAddress + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, true);
                ctx.R13 = stackPointer - 0x8;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A640);
                ctx.R0 = 0x20FF640;
                Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x4);
                uint lhs = ctx.R0;
                uint rhs = 0x0;
                uint difference = lhs - rhs;
                ctx.N = (int)difference < 0;
                ctx.Z = difference == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ difference)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x205A63A, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x205A620, 0x2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2026CE8, true);
                    // Bit 0 is set so the callee returns in Thumb state to 0x205A63A, the point
                    // registered with PushActiveCall and checked by TryResumeAt.
                    ctx.R14 = 0x205A63B;
                    Recomp.PushActiveCall(0x205A63A);
                    Funcs.FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A63A))
                    {
                        return;
                    }
                }
            }
            uint returnTarget;
            // The loop repeats only if the popped address is 0x205A63A; each repeat pops another
            // two-word frame from the higher R13.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205A620, 0x2, true);
                // Adding zero moves the saved pointer into R0 for return; C and V are always
                // cleared.
                uint baseValue = ctx.R4;
                uint addend = 0x0;
                uint sum = baseValue + addend;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < baseValue;
                ctx.V = (int)((baseValue ^ sum) & (addend ^ sum)) < 0;
                ctx.R0 = sum;
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer;
                ctx.R4 = Memory.Read32(frameAddress);
                returnTarget = Memory.Read32(frameAddress + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, false);
                ctx.R13 = stackPointer + 0x8;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
                if ((returnTarget & ~1u) != returnAddress)
                {
                    if ((returnTarget & ~1u) == 0x205A63A)
                    {
                        continue;
                    }
                    // The range test covers 0x205A62A to 0x205A643; addresses below 0x205A62A wrap
                    // around and are dispatched indirectly.
                    if ((returnTarget & ~1u) - 0x205A62A < 0x1A)
                    {
                        throw Recomp.JumpError("FUN_0205A628", 0x205A63C, returnTarget);
                    }
                    uint tailLinkRegister = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget);
                    Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
                }
                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnTarget & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Leaf routine with no stack frame. It writes 0x20FAAF8 to the first word of the object at
        /// R0, 1 to the byte at 0x1D, a sign-extended copy of that byte to 0x1C, and 1 to the
        /// halfword at 0x1E.
        /// </summary>
        public static void FUN_0205A644(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A644);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205A640, 0x9, true);
            Recomp.NoteBlock(ctx, 0x205A644);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x205A644);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A658);
            ctx.R1 = 0x20FAAF8;
            ctx.R2 = 0x1;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write8(ctx.R0 + 0x1D, (byte)ctx.R2);
            // R1 is set to 0x1D so the byte can be read back through a register offset; the flags
            // come from 0x1D, so N and Z both end clear.
            uint offset = 0x1D;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            // The byte just written is read back and sign-extended. It holds 1, so R1 becomes 1
            // and the byte at 0x1C also becomes 1; only the low 8 bits are stored.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            Memory.Write8(ctx.R0 + 0x1C, (byte)ctx.R1);
            // R2 still holds 1 from above, so the halfword at 0x1E becomes 0x0001.
            Memory.Write16(ctx.R0 + 0x1E, (ushort)ctx.R2);
            // The return target is R14 itself, since this routine pushed no frame.
            uint returnTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Targets from 0x205A646 to 0x205A65B fall inside this routine and raise
                // JumpError.
                if ((returnTarget & ~1u) - 0x205A646 < 0x16)
                {
                    throw Recomp.JumpError("FUN_0205A644", 0x205A654, returnTarget);
                }
                uint tailLinkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
            }
            // Bit 0 of R14 sets the state to continue in, as in the routines that pop their return
            // address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Makes the same field writes as FUN_0205A644, then overwrites the first word with
        /// 0x20FAB10. The object ends with that constant in word 0 and 1 in bytes 0x1D and 0x1C and
        /// in the halfword at 0x1E.
        /// </summary>
        public static void FUN_0205A65C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A65C);
            uint returnAddress = ctx.R14 & ~1u;
            // The cost is charged for two fetch blocks at once before the event check.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x205A640, 0x2, true) + CPUTiming.FetchCycles(0x205A660, 0x9, true);
            Recomp.NoteBlock(ctx, 0x205A65C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x205A65C);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A674);
            ctx.R1 = 0x20FAAF8;
            ctx.R2 = 0x1;
            Memory.Write32(ctx.R0, ctx.R1);
            Memory.Write8(ctx.R0 + 0x1D, (byte)ctx.R2);
            uint offset = 0x1D;
            ctx.N = (int)offset < 0;
            ctx.Z = offset == 0;
            ctx.R1 = offset;
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            Memory.Write8(ctx.R0 + 0x1C, (byte)ctx.R1);
            // R1 is reloaded only after the sign-extended byte has been stored at 0x1C, because R1
            // held that byte until then.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A678);
            ctx.R1 = 0x20FAB10;
            Memory.Write16(ctx.R0 + 0x1E, (ushort)ctx.R2);
            // This second store to offset 0 replaces the 0x20FAAF8 written at the start.
            Memory.Write32(ctx.R0, ctx.R1);
            uint returnTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Targets from 0x205A65E to 0x205A67B fall inside this routine and raise
                // JumpError.
                if ((returnTarget & ~1u) - 0x205A65E < 0x1E)
                {
                    throw Recomp.JumpError("FUN_0205A65C", 0x205A670, returnTarget);
                }
                uint tailLinkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Calls FUN_0201AC5C with R0 = 0x2195AAC, R1 = 2, R2 = 0x20 and R3 = 0x2025791, and
        /// returns whatever the callee leaves in R0. R3 and R14 are kept in a two-word frame around
        /// the call.
        /// </summary>
        public static void FUN_0205A67C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A67C);
            uint returnAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x205A68A))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205A660, 0x2, true) + CPUTiming.FetchCycles(0x205A680, 0x5, true);
                Recomp.NoteBlock(ctx, 0x205A67C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x205A67C);
                }
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer - 0x8;
                // R3 is saved here and restored by the pop, so the caller's R3 survives being
                // loaded with an argument below.
                Memory.Write32(frameAddress, ctx.R3);
                Memory.Write32(frameAddress + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, true);
                ctx.R13 = stackPointer - 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A68C);
                ctx.R0 = 0x2195AAC;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A690);
                ctx.R3 = 0x2025791;
                ctx.R1 = 0x2;
                // Loading 0x20 into R2 also sets N and Z from it, so both end clear.
                uint size = 0x20;
                ctx.N = (int)size < 0;
                ctx.Z = size == 0;
                ctx.R2 = size;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5C, true);
                ctx.R14 = 0x205A68B;
                Recomp.PushActiveCall(0x205A68A);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                // When unwinding passes through, the frame stays at R13, and a resumed entry at
                // 0x205A68A pops it.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A68A))
                {
                    return;
                }
            }
            // R0 is not touched after the call, so the callee's result is returned unchanged.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205A680, 0x1, true);
            uint restoreStackPointer = ctx.R13;
            uint restoreAddress = restoreStackPointer;
            ctx.R3 = Memory.Read32(restoreAddress);
            uint returnTarget = Memory.Read32(restoreAddress + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 0x2, false);
            ctx.R13 = restoreStackPointer + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Targets from 0x205A67E to 0x205A693 fall inside this routine and raise
                // JumpError.
                if ((returnTarget & ~1u) - 0x205A67E < 0x16)
                {
                    throw Recomp.JumpError("FUN_0205A67C", 0x205A68A, returnTarget);
                }
                uint tailLinkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnTarget & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_0205A67C, but with 0x2195AEC as the R0 argument to FUN_0201AC5C and
        /// 0x205A6A2 as the resume point.
        /// </summary>
        public static void FUN_0205A694(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A694);
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume at 0x205A6A2 skips the frame push and the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x205A6A2))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205A680, 0x6, true) + CPUTiming.FetchCycles(0x205A6A0, 0x1, true);
                Recomp.NoteBlock(ctx, 0x205A694);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x205A694);
                }
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer - 0x8;
                Memory.Write32(frameAddress, ctx.R3);
                Memory.Write32(frameAddress + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, true);
                ctx.R13 = stackPointer - 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A6A4);
                ctx.R0 = 0x2195AEC;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A6A8);
                ctx.R3 = 0x2025791;
                ctx.R1 = 0x2;
                uint size = 0x20;
                ctx.N = (int)size < 0;
                ctx.Z = size == 0;
                ctx.R2 = size;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5C, true);
                ctx.R14 = 0x205A6A3;
                Recomp.PushActiveCall(0x205A6A2);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A6A2))
                {
                    return;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205A6A0, 0x1, true);
            uint restoreStackPointer = ctx.R13;
            uint restoreAddress = restoreStackPointer;
            ctx.R3 = Memory.Read32(restoreAddress);
            uint returnTarget = Memory.Read32(restoreAddress + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 0x2, false);
            ctx.R13 = restoreStackPointer + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Targets from 0x205A696 to 0x205A6AB fall inside this routine and raise
                // JumpError.
                if ((returnTarget & ~1u) - 0x205A696 < 0x16)
                {
                    throw Recomp.JumpError("FUN_0205A694", 0x205A6A2, returnTarget);
                }
                uint tailLinkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnTarget & 0x1) << 5), 0xFF);
        }
        /// <summary>
        /// Same sequence as FUN_0205A67C, but R0 is 0x2195B84 and R1 is 4 instead of 2; R2 and R3
        /// are the same.
        /// </summary>
        public static void FUN_0205A6AC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x205A6AC);
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume at 0x205A6BA skips the frame push and the call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x205A6BA))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x205A6A0, 0x7, true);
                Recomp.NoteBlock(ctx, 0x205A6AC);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x205A6AC);
                }
                uint stackPointer = ctx.R13;
                uint frameAddress = stackPointer - 0x8;
                Memory.Write32(frameAddress, ctx.R3);
                Memory.Write32(frameAddress + 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameAddress, 0x2, true);
                ctx.R13 = stackPointer - 0x8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A6BC);
                ctx.R0 = 0x2195B84;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x205A6C0);
                ctx.R3 = 0x2025791;
                ctx.R1 = 0x4;
                uint size = 0x20;
                ctx.N = (int)size < 0;
                ctx.Z = size == 0;
                ctx.R2 = size;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AC5C, true);
                ctx.R14 = 0x205A6BB;
                Recomp.PushActiveCall(0x205A6BA);
                Funcs.FUN_0201AC5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x205A6BA))
                {
                    return;
                }
            }
            // The epilogue pops the caller's R3 and the return address that the prologue pushed.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x205A6A0, 0x1, true);
            uint restoreStackPointer = ctx.R13;
            uint restoreAddress = restoreStackPointer;
            ctx.R3 = Memory.Read32(restoreAddress);
            uint returnTarget = Memory.Read32(restoreAddress + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 0x2, false);
            ctx.R13 = restoreStackPointer + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 0x1) != 0);
            if ((returnTarget & ~1u) != returnAddress)
            {
                // Targets from 0x205A6AE to 0x205A6C3 fall inside this routine and raise
                // JumpError.
                if ((returnTarget & ~1u) - 0x205A6AE < 0x16)
                {
                    throw Recomp.JumpError("FUN_0205A6AC", 0x205A6BA, returnTarget);
                }
                uint tailLinkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnTarget);
                Recomp.TailJump(ctx, tailLinkRegister, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((returnTarget & 0x1) << 5), 0xFF);
        }
    }
}
