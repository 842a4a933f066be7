/*
 * Takes a structure in R0 and a value in R1, and returns the structure pointer in R0. When bit 27
 * of the structure's first word is set, it decrements the word at offset 4 of the object that the
 * structure's second word points to. If that count reaches zero, it calls the function whose
 * address sits at offset 8 of the table that the object's first word points to, passing the object
 * in R0. On every path it then stores R1 at offset 4 and 0x05000004 at offset 0 of the structure.
 * R5 and R4 carry the structure and the R1 value across that call, and the stack frame holding
 * R3–R5 and LR spans the whole body.
 */
#nullable disable
using static LibRecomp.ARM9.Recomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC7EC(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x020AC7EC);
            // Bit 0, the Thumb flag, is cleared so that the value popped at the end can be
            // compared with this as a plain address.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint left;
            uint right;
            uint result;
            // A resume pending at 0x020AC812 skips the prologue and the count update, and lands
            // just after the indirect call.
            if (HasPendingResume && TakePendingResume(0x020AC812)) goto l_0x020ac812;
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC7E0, 8, true);
            NoteBlock(ctx, 0x020AC7EC);
            // Pending scheduler events run before the body once the cycle count reaches the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x020AC7EC);
            }
            uint stackPointer = ctx.R13;
            // R3, R4, R5 and LR go to SP-0x10 through SP-4 before SP is lowered, and the epilogue
            // pops them back in the same layout.
            uint pushBase = stackPointer - 0x10u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 0x4u, ctx.R4);
            Memory.Write32(pushBase + 0x8u, ctx.R5);
            Memory.Write32(pushBase + 0xCu, ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(pushBase, 4, true);
            ctx.R13 = stackPointer - 0x10u;
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R0 = 0x00000002u;
            ctx.R1 = Loads.Word(ctx.R5);
            // 2 << 26 gives 0x08000000, so only bit 27 of the first word is tested; Z set means
            // the bit is clear and the count update is skipped.
            ctx.R0 = ctx.R0 << 26;
            ctx.Z = (ctx.R0 & ctx.R1) == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020AC812, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC7E0, 2, true) + (long)CPUTiming.FetchCycles(0x020AC800, 6, true);
                ctx.R1 = Loads.Word(ctx.R5 + 0x00000004u);
                ctx.R0 = Loads.Word(ctx.R1 + 0x00000004u);
                // The count is decremented in memory and then reloaded from the same address, so
                // the zero test sees the stored value.
                ctx.R0 = ctx.R0 - 0x00000001u;
                Memory.Write32(ctx.R1 + 0x00000004u, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x00000004u);
                ctx.R1 = Loads.Word(ctx.R0 + 0x00000004u);
                left = ctx.R1;
                right = 0x00000000u;
                result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = left >= right;
                ctx.V = (int)((left ^ right) & (left ^ result)) < 0;
                // The call runs only when the new count is exactly zero. A count of 1 becomes 0
                // and triggers it, 2 becomes 1 and skips it, and 0 wraps to 0xFFFFFFFF and also
                // skips it.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020AC812, true);
                }
                else
                {
                    Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020AC800, 3, true);
                    // R0 still holds the object pointer loaded from offset 4, and it is the call's
                    // only prepared argument.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x00000008u);
                    uint callTarget = ctx.R1;
                    ctx.R14 = 0x020AC813;
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(callTarget, (callTarget & 0x1u) != 0u);
                    ctx.R14 = 0x020AC813;
                    LookupFunc(callTarget).Invoke(ctx);
                    if (IsUnwinding && !TryResumeAt(0x020AC812)) return;
                }
            }
        l_0x020ac812:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020AC800, 5, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020AC81C);
            ctx.R0 = 0x05000004u;
            // Both paths reach these stores: R4, which holds the entry R1, goes to offset 4, and
            // the constant goes to offset 0.
            Memory.Write32(ctx.R5 + 0x00000004u, ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            // Adding zero with flags copies the structure pointer into R0 as the return value, and
            // N, Z, C and V describe that pointer.
            left = ctx.R5;
            right = 0x00000000u;
            result = left + right;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < left;
            ctx.V = (int)((left ^ result) & (right ^ result)) < 0;
            ctx.R0 = result;
            uint popBase = ctx.R13;
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 0x4u);
            ctx.R5 = Memory.Read32(popBase + 0x8u);
            uint popTarget = Memory.Read32(popBase + 0xCu);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(popBase, 4, false);
            ctx.R13 = popBase + 0x10u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(popTarget, (popTarget & 0x1u) != 0u);
            // For example, a popped target of 0x020AC800 gives 0x020AC800 - 0x020AC7EE = 18, which
            // is under 50, so it throws as a jump into this function's own body. A target below
            // 0x020AC7EE wraps to a huge unsigned value and is passed on to IndirectJump.
            if ((popTarget & 0xFFFFFFFEu) != returnAddress)
            {
                if ((popTarget & 0xFFFFFFFEu) == 0x020AC812u)
                {
                    goto l_0x020ac812;
                }
                if ((popTarget & 0xFFFFFFFEu) - 0x020AC7EEu < 50u)
                {
                    throw JumpError("FUN_020AC7EC", 0x020AC81A, popTarget);
                }
                uint linkRegister = ctx.R14;
                IndirectJump(ctx, popTarget);
                TailJump(ctx, linkRegister, returnAddress);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
            ctx.WriteCPSR(ctx.CPSR & ~(0x20u & 0xFFFFFFFFu) | ((popTarget & 0x1u) << 5), 0xFF);
        }
    }
}
