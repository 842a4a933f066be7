/*
 * Runs the guest ARM routine at 0x027EDD04 as a state machine: each switch case is one basic
 * block, and `next` holds the guest address of the block to run after it. The entry block saves
 * R3–R9 and R14 in a 32-byte stack frame. It then reads a base pointer through the word at
 * 0x0380FFF4 and picks a start block from a halfword jump table indexed by the state halfword at
 * base+1028 minus 16. The blocks update halfwords around R8 (base+1028) and R9 (base+836) and call
 * other routines through the local `Call` helper. All paths meet at 0x027EDEB4, which may call
 * FUN_037F84F4 before 0x027EDEC8 restores the frame and returns. During a host unwind, a pending
 * resume point lets the method re-enter in the middle of the routine at a call's return address.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.CPUTiming;
using static LibRecomp.ARM7.Loads;
using Scheduler = NTRModern.ARM7.Scheduler;
using Memory = NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027EDD04(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027EDD04u);
            // Bit 0 of R14 carries the Thumb flag, so it is masked off here. The result is
            // compared at 0x027EDEC8 to tell a normal return from an indirect jump.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint next = 0x027EDD04u;
            // While an unwind is pending, the first listed point that `TakePendingResume` accepts
            // becomes the start block. If none matches, execution starts at the entry block as
            // usual.
            if (Recomp.HasPendingResume)
            {
                // The list holds the return address of every `Call` below plus the other block
                // starts that a resume can target.
                uint[] resumePoints =
                {
                    0x027EDD54u, 0x027EDD5Cu, 0x027EDD6Cu, 0x027EDDB8u, 0x027EDDBCu,
                    0x027EDDC4u, 0x027EDDD8u, 0x027EDE00u, 0x027EDE34u, 0x027EDE38u,
                    0x027EDE3Cu, 0x027EDE40u, 0x027EDE48u, 0x027EDE68u, 0x027EDE88u,
                    0x027EDE94u, 0x027EDE98u, 0x027EDEA0u, 0x027EDEB4u, 0x027EDEC8u,
                };
                foreach (uint point in resumePoints)
                {
                    if (Recomp.TakePendingResume(point))
                    {
                        next = point;
                        break;
                    }
                }
            }

            // Only the exit paths of block 0x027EDEC8 set `next` to zero. Every other block hands
            // over to another block address.
            while (next != 0u)
            {
                switch (next)
                {
                    case 0x027EDD04u:
                    {
                        // Each block first adds its cost to `Scheduler.Cycles`. Once the total
                        // reaches `NextEvent`, pending events are handled before this block's work
                        // runs.
                        Scheduler.Cycles += 96;
                        Recomp.NoteBlock(ctx, 0x027EDD04u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 0x027EDD04u);
                        }
                        // The stores place R3 at the lowest address and R14 at the highest. The
                        // reads in block 0x027EDEC8 must use the same layout.
                        uint stackTop = ctx.R13;
                        uint frame = stackTop - 32u;
                        Memory.Write32(frame, ctx.R3);
                        Memory.Write32(frame + 4u, ctx.R4);
                        Memory.Write32(frame + 8u, ctx.R5);
                        Memory.Write32(frame + 12u, ctx.R6);
                        Memory.Write32(frame + 16u, ctx.R7);
                        Memory.Write32(frame + 20u, ctx.R8);
                        Memory.Write32(frame + 24u, ctx.R9);
                        Memory.Write32(frame + 28u, ctx.R14);
                        // The `SequentialSaving` amount for the eight consecutive stores is taken
                        // back off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8);
                        ctx.R13 = stackTop - 32u;
                        // R6 keeps this pointer address only on the path through 0x027EDE98, where
                        // block 0x027EDEA0 dereferences it again. Block 0x027EDDD8 overwrites R6
                        // with a call result on the other paths.
                        ctx.R6 = 0x0380FFF4u;
                        ctx.R7 = 0u;
                        ctx.R2 = Loads.Word(ctx.R6);
                        // R5 (21) is the state value written on every failure path. R7 stays zero
                        // as a store source, and R4 is a flag that those same failure paths set to
                        // 1.
                        ctx.R5 = 21u;
                        ctx.R0 = ctx.R2 + 1024u;
                        ctx.R1 = Loads.Halfword(ctx.R0 + 4u);
                        ctx.R0 = ctx.R2 + 4u;
                        // The unsigned compare with 5 accepts states 16..21 as indices 0..5.
                        // States below 16 wrap to large values and, like states above 21, take the
                        // branch to 0x027EDEB4. For example, state 18 gives index 2 and reads the
                        // table halfword at 0x027EDD4C.
                        ctx.R1 = ctx.R1 - 16u;
                        Compare(ctx.R1, 5u);
                        // R8 = base+1028 addresses the same state halfword just read. The later
                        // blocks use offsets 6, 8, 10, 12, 24 and 28 from it.
                        ctx.R8 = ctx.R0 + 1024u;
                        ctx.R9 = ctx.R2 + 836u;
                        ctx.R4 = ctx.R7;
                        if (ctx.C && !ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                            next = 0x027EDEB4u;
                            break;
                        }
                        Scheduler.Cycles += 14;
                        // The table entry at 0x027EDD48 + 2×index is a halfword offset added to
                        // 0x027EDD4C to form the jump target.
                        ctx.R0 = 0x027EDD44u + (ctx.R1 << 1);
                        ctx.R0 = Loads.Halfword(ctx.R0 + 4u);
                        uint tableJump = 0x027EDD4Cu + ctx.R0;
                        Scheduler.Cycles += CPUTiming.JumpCycles(tableJump, false);
                        uint tableTarget = tableJump & 0xFFFFFFFEu;
                        // Only the six listed targets are accepted. Any other value read from the
                        // table throws `SwitchError`.
                        switch (tableTarget)
                        {
                            case 0x027EDD54u:
                            case 0x027EDD6Cu:
                            case 0x027EDDC4u:
                            case 0x027EDE48u:
                            case 0x027EDE98u:
                            case 0x027EDEB4u:
                                next = tableTarget;
                                continue;
                        }
                        throw Recomp.SwitchError("FUN_027EDD04", 0x027EDD44u, tableJump);
                    }

                    case 0x027EDD54u:
                        Scheduler.Cycles += 8;
                        ctx.R0 = 32u;
                        Scheduler.Cycles += 4;
                        // `Call` returns false only when an unwind is in progress and this return
                        // address is not where it resumes. The method then leaves at once, without
                        // restoring the saved registers.
                        if (!Call(0x027EDD5Cu, Funcs.FUN_037F9104))
                        {
                            return;
                        }
                        next = 0x027EDD5Cu;
                        break;

                    case 0x027EDD5Cu:
                        // Writes 2 to the halfword at R9+12, then clears the halfword at offset 8
                        // of the structure whose address is stored at R8+28.
                        Scheduler.Cycles += 46;
                        ctx.R0 = 2u;
                        Memory.Write16(ctx.R9 + 12u, (ushort)ctx.R0);
                        ctx.R0 = Loads.Word(ctx.R8 + 28u);
                        Memory.Write16(ctx.R0 + 8u, (ushort)ctx.R4);
                        next = 0x027EDD6Cu;
                        break;

                    case 0x027EDD6Cu:
                        // Clears the halfword at offset 6 of the R8+28 structure and the halfwords
                        // at R8+6 and R8+8. It then reads the halfword at offset 74 of the R8+24
                        // structure; which value ends up at R8+12 depends on whether offset 56 is
                        // zero.
                        Scheduler.Cycles += 86;
                        ctx.R0 = Loads.Word(ctx.R8 + 28u);
                        Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R4);
                        Memory.Write16(ctx.R8 + 6u, (ushort)ctx.R4);
                        Memory.Write16(ctx.R8 + 8u, (ushort)ctx.R4);
                        ctx.R1 = Loads.Word(ctx.R8 + 24u);
                        ctx.R0 = Loads.Halfword(ctx.R1 + 56u);
                        Compare(ctx.R0, 0u);
                        ctx.R0 = Loads.Halfword(ctx.R1 + 74u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                            next = 0x027EDDB8u;
                            break;
                        }
                        Scheduler.Cycles += 56;
                        // The shift sequence is a signed divide of x+3 by 4. Because x is a
                        // halfword, the sign-correction term is always 0, so the result is
                        // (x+3)>>2, the ceiling of x/4. For example, x=41 gives 44>>2 = 11.
                        ctx.R1 = ctx.R0 + 3u;
                        ctx.R0 = (uint)((int)ctx.R1 >> 1);
                        ctx.R0 = ctx.R1 + (ctx.R0 >> 30);
                        ctx.R0 = (uint)((int)ctx.R0 >> 2);
                        Memory.Write16(ctx.R8 + 12u, (ushort)ctx.R0);
                        ctx.R0 = Loads.Halfword(ctx.R8 + 12u);
                        // The unsigned compare raises any result below 10 to 10. For example, x=10
                        // gives 3, which is stored back as 10, while x=100 gives 25 and is kept.
                        Compare(ctx.R0, 10u);
                        if (!ctx.C)
                        {
                            ctx.R0 = 10u;
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R8 + 12u, (ushort)ctx.R0);
                        }
                        Scheduler.Cycles += 22;
                        next = 0x027EDDBCu;
                        break;

                    case 0x027EDDB8u:
                        // R0 still holds the offset-74 halfword loaded before the branch, so it is
                        // stored at R8+12 unchanged, without the divide or the minimum of 10.
                        Scheduler.Cycles += 18;
                        Memory.Write16(ctx.R8 + 12u, (ushort)ctx.R0);
                        next = 0x027EDDBCu;
                        break;

                    case 0x027EDDBCu:
                        // Clears the halfword at offset 4 of the R8+28 structure. Later failure
                        // paths overwrite it with 14 or 8.
                        Scheduler.Cycles += 24;
                        ctx.R0 = Loads.Word(ctx.R8 + 28u);
                        Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R7);
                        next = 0x027EDDC4u;
                        break;

                    case 0x027EDDC4u:
                        // The argument is (word at R8+24) + 58 + the halfword counter at R8+6.
                        // That counter is zeroed at 0x027EDD6C and incremented after each nonzero
                        // result below.
                        Scheduler.Cycles += 24;
                        ctx.R1 = Loads.Word(ctx.R8 + 24u);
                        ctx.R0 = Loads.Halfword(ctx.R8 + 6u);
                        ctx.R1 = ctx.R1 + 58u;
                        ctx.R0 = ctx.R1 + ctx.R0;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDDD8u, Funcs.FUN_027EB898))
                        {
                            return;
                        }
                        next = 0x027EDDD8u;
                        break;

                    case 0x027EDDD8u:
                    {
                        // Sets N and Z from the result as a flag-setting move would, and keeps the
                        // result in R6 for the calls at 0x027EDE34 and 0x027EDE3C.
                        Scheduler.Cycles += 16;
                        uint value = ctx.R0;
                        ctx.N = (value >> 31) != 0u;
                        ctx.Z = value == 0u;
                        ctx.R6 = value;
                        // A zero result is a failure: the state becomes 21 and R4=1 makes block
                        // 0x027EDEB4 call FUN_037F84F4.
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R8, (ushort)ctx.R5);
                            ctx.R4 = 1u;
                            Scheduler.Cycles += 22;
                            next = 0x027EDEB4u;
                            break;
                        }
                        Scheduler.Cycles += 54;
                        ctx.R0 = Loads.Halfword(ctx.R8 + 6u);
                        ctx.R0 = ctx.R0 + 1u;
                        Memory.Write16(ctx.R8 + 6u, (ushort)ctx.R0);
                        Memory.Write16(ctx.R8 + 10u, (ushort)ctx.R7);
                        ctx.R0 = ctx.R7;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE00u, Funcs.FUN_027F574C))
                        {
                            return;
                        }
                        next = 0x027EDE00u;
                        break;
                    }

                    case 0x027EDE00u:
                        // A nonzero result from FUN_027F574C is a failure: 14 is written at offset
                        // 4 of the R8+28 structure, the state is set to 21, and R4 is set to 1.
                        Scheduler.Cycles += 28;
                        ctx.Z = ctx.R0 == 0u;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Word(ctx.R8 + 28u);
                            ctx.R1 = 14u;
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R8, (ushort)ctx.R5);
                            ctx.R4 = 1u;
                            Scheduler.Cycles += 22;
                            next = 0x027EDEB4u;
                            break;
                        }
                        Scheduler.Cycles += 22;
                        // Both paths pass R0 = R6 and R1 = 0 to FUN_027EA4BC. Only when the state
                        // halfword equals 16 does FUN_037F8D24 run afterwards.
                        ctx.R0 = Loads.Halfword(ctx.R8);
                        ctx.R1 = ctx.R7;
                        Compare(ctx.R0, 16u);
                        ctx.R0 = ctx.R6;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                            next = 0x027EDE3Cu;
                            break;
                        }
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE34u, Funcs.FUN_027EA4BC))
                        {
                            return;
                        }
                        next = 0x027EDE34u;
                        break;

                    case 0x027EDE34u:
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 4;
                        if (!Call(0x027EDE38u, Funcs.FUN_037F8D24))
                        {
                            return;
                        }
                        next = 0x027EDE38u;
                        break;

                    case 0x027EDE38u:
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        next = 0x027EDE40u;
                        break;

                    case 0x027EDE3Cu:
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE40u, Funcs.FUN_027EA4BC))
                        {
                            return;
                        }
                        next = 0x027EDE40u;
                        break;

                    case 0x027EDE40u:
                        // Writes 18 to the state halfword, then falls into 0x027EDE48, which
                        // writes 19 there.
                        Scheduler.Cycles += 22;
                        ctx.R0 = 18u;
                        Memory.Write16(ctx.R8, (ushort)ctx.R0);
                        next = 0x027EDE48u;
                        break;

                    case 0x027EDE48u:
                        Scheduler.Cycles += 42;
                        ctx.R0 = 19u;
                        Memory.Write16(ctx.R8, (ushort)ctx.R0);
                        ctx.R1 = Loads.Word(ctx.R8 + 24u);
                        // Offset 56 of the R8+24 structure chooses the path. When it is zero,
                        // FUN_027F25A8 is called on that structure plus 16; when it is nonzero,
                        // the two calls are skipped and control goes straight to 0x027EDE88.
                        ctx.R0 = Loads.Halfword(ctx.R1 + 56u);
                        Compare(ctx.R0, 0u);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                            next = 0x027EDE88u;
                            break;
                        }
                        Scheduler.Cycles += 8;
                        ctx.R0 = ctx.R1 + 16u;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE68u, Funcs.FUN_027F25A8))
                        {
                            return;
                        }
                        next = 0x027EDE68u;
                        break;

                    case 0x027EDE68u:
                        Scheduler.Cycles += 28;
                        // A zero result is a failure: 8 is written at offset 4 of the R8+28
                        // structure, the state is set to 21, and R4 is set to 1. A nonzero result
                        // goes on to FUN_027F1AEC.
                        Compare(ctx.R0, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 2;
                            ctx.R0 = Loads.Word(ctx.R8 + 28u);
                            ctx.R1 = 8u;
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                            Scheduler.Cycles += 14;
                            Memory.Write16(ctx.R8, (ushort)ctx.R5);
                            ctx.R4 = 1u;
                            Scheduler.Cycles += 22;
                            next = 0x027EDEB4u;
                            break;
                        }
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE88u, Funcs.FUN_027F1AEC))
                        {
                            return;
                        }
                        next = 0x027EDE88u;
                        break;

                    case 0x027EDE88u:
                        Scheduler.Cycles += 36;
                        // Passes the halfword at R8+12 that was set earlier in R0, and the entry
                        // address of FUN_027EDED8 in R1. That routine reads and writes halfwords
                        // at the same offsets from its own base.
                        ctx.R0 = Loads.Halfword(ctx.R8 + 12u);
                        ctx.R1 = 0x027EDED8u;
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDE94u, Funcs.FUN_027EB650))
                        {
                            return;
                        }
                        next = 0x027EDE94u;
                        break;

                    case 0x027EDE94u:
                        Scheduler.Cycles += 4;
                        Scheduler.Cycles += 22;
                        next = 0x027EDEB4u;
                        break;

                    case 0x027EDE98u:
                        // R4 is still zero on this table path, so the state halfword is cleared.
                        Scheduler.Cycles += 22;
                        Memory.Write16(ctx.R8, (ushort)ctx.R4);
                        Scheduler.Cycles += 4;
                        if (!Call(0x027EDEA0u, Funcs.FUN_037F9068))
                        {
                            return;
                        }
                        next = 0x027EDEA0u;
                        break;

                    case 0x027EDEA0u:
                        Scheduler.Cycles += 38;
                        // Works only because R6 still holds 0x0380FFF4 on this path. The halfword
                        // at base+814 is copied to R9+12.
                        ctx.R0 = Loads.Word(ctx.R6);
                        ctx.R0 = ctx.R0 + 768u;
                        ctx.R0 = Loads.Halfword(ctx.R0 + 46u);
                        Memory.Write16(ctx.R9 + 12u, (ushort)ctx.R0);
                        Scheduler.Cycles += 22;
                        if (!Call(0x027EDEB4u, Funcs.FUN_027EE5DC))
                        {
                            return;
                        }
                        next = 0x027EDEB4u;
                        break;

                    case 0x027EDEB4u:
                        Scheduler.Cycles += 8;
                        // R4 is nonzero only after one of the failure paths. In that case
                        // FUN_037F84F4 is called with R0=2 and R1=0 before the return.
                        Compare(ctx.R4, 0u);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += 22;
                        }
                        else
                        {
                            Scheduler.Cycles += 12;
                            ctx.R0 = 2u;
                            ctx.R1 = 0u;
                            Scheduler.Cycles += 4;
                            if (!Call(0x027EDEC8u, Funcs.FUN_037F84F4))
                            {
                                return;
                            }
                        }
                        next = 0x027EDEC8u;
                        break;

                    case 0x027EDEC8u:
                    {
                        Scheduler.Cycles += 10;
                        // Restores R3–R9 and R14 from the frame pushed by the entry block, then
                        // releases the 32 bytes.
                        uint stackTop = ctx.R13;
                        ctx.R3 = Memory.Read32(stackTop);
                        ctx.R4 = Memory.Read32(stackTop + 4u);
                        ctx.R5 = Memory.Read32(stackTop + 8u);
                        ctx.R6 = Memory.Read32(stackTop + 12u);
                        ctx.R7 = Memory.Read32(stackTop + 16u);
                        ctx.R8 = Memory.Read32(stackTop + 20u);
                        ctx.R9 = Memory.Read32(stackTop + 24u);
                        ctx.R14 = Memory.Read32(stackTop + 28u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(stackTop, 8);
                        ctx.R13 = stackTop + 32u;
                        uint target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                        uint address = target & 0xFFFFFFFEu;
                        // The usual case: the saved R14 matches the caller's return address, so
                        // the loop ends.
                        if (address == returnAddress)
                        {
                            next = 0u;
                            break;
                        }
                        // A restored R14 that points at a block start of this routine continues
                        // there instead of returning.
                        switch (address)
                        {
                            case 0x027EDD54u:
                            case 0x027EDD6Cu:
                            case 0x027EDDB8u:
                            case 0x027EDDBCu:
                            case 0x027EDDC4u:
                            case 0x027EDE3Cu:
                            case 0x027EDE40u:
                            case 0x027EDE48u:
                            case 0x027EDE88u:
                            case 0x027EDE98u:
                            case 0x027EDEB4u:
                            case 0x027EDEC8u:
                                next = address;
                                continue;
                        }
                        // Any other address in 0x027EDD06..0x027EDED7 lands inside a block rather
                        // than at its start, so `JumpError` is thrown.
                        if (address - 0x027EDD06u < 0x1D2u)
                        {
                            throw Recomp.JumpError("FUN_027EDD04", 0x027EDECCu, target);
                        }
                        // A target outside the routine is dispatched through `IndirectJump`, and
                        // `TailJump` then completes the transfer using the restored link and the
                        // caller's return address.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnAddress);
                        next = 0u;
                        break;
                    }
                }
            }

            // Bit 5 of CPSR, the ARM Thumb bit, is cleared and then set from bit 0 of R14. This
            // makes the caller resume in the instruction set its return address encodes.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 255);

            void Compare(uint left, uint right)
            {
                // Follows ARM CMP flag rules: C means no borrow (left ≥ right unsigned), and V is
                // set when the signed subtraction overflows.
                uint result = left - right;
                ctx.N = (result >> 31) != 0u;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0u;
            }

            bool Call(uint returnTo, Action<RecompContext> target)
            {
                // R14 is set to the return address before the call, so the callee sees the same
                // link register a guest BL would produce.
                ctx.R14 = returnTo;
                Recomp.PushActiveCall(returnTo);
                target(ctx);
                Recomp.PopActiveCall();
                // Returns true in normal execution. During an unwind it returns true only if
                // `TryResumeAt` accepts this return address; otherwise the caller must return as
                // well.
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnTo);
            }
        }
    }
}
