/*
 * Emulates an ARM9 Thumb routine that resizes an array of 32-bit words described by a header at
 * R0: buffer pointer at offset 0, element count at offset 4 and capacity at offset 8. R1 is the
 * new size and R2 points to a fill value. If the new size exceeds the capacity, FUN_020A8BC8 is
 * called with the old buffer and the old and new byte sizes; its result becomes the buffer and the
 * new size becomes the capacity. Then either the count is lowered to the new size, or the word at
 * R2 is stored into each added slot while the count climbs to it. Cycle costs are added to
 * Scheduler.Cycles throughout, and the labels double as resume points so an interrupted run can
 * re-enter partway through.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ctx carries the emulated registers and flags in both directions; the routine's
            /// lasting effect is on the header and buffer in emulated memory.
            /// </summary>
            public static void FUN_020A4BBC(RecompContext ctx)
            {
                uint _ret;
                Recomp.NoteEntry(0x020A4BBCu);
                // The caller's return address with bit 0 cleared, compared at each exit with the
                // popped return address to decide whether a plain return is enough.
                uint _lr = ctx.R14 & ~1u;
                // Each TakePendingResume matches one address inside the routine and jumps straight
                // to its label, skipping the prologue; ret_020A4BDC is the point just after the
                // reallocation call.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A4BD2u))
                        goto L_020A4BD2;
                    if (Recomp.TakePendingResume(0x020A4BDCu))
                        goto ret_020A4BDC;
                    if (Recomp.TakePendingResume(0x020A4BE0u))
                        goto L_020A4BE0;
                    if (Recomp.TakePendingResume(0x020A4BE8u))
                        goto L_020A4BE8;
                    if (Recomp.TakePendingResume(0x020A4BF4u))
                        goto L_020A4BF4;
                    if (Recomp.TakePendingResume(0x020A4BFAu))
                        goto L_020A4BFA;
                    if (Recomp.TakePendingResume(0x020A4C02u))
                        goto L_020A4C02;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BA0u, 2, true)
                    + CPUTiming.FetchCycles(0x020A4BC0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020A4BBCu);
                // Any due scheduler events are handled at this block's address before the block
                // does any work.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4BBCu);
                {
                    // PUSH {R3-R7, LR}: six words are stored from the lowest address upward, so
                    // the saved LR ends up at SP+20, where both epilogues read the return address.
                    uint _sp = ctx.R13;
                    uint _addr = _sp - 24u;
                    Memory.Write32(_addr, ctx.R3);
                    Memory.Write32(_addr + 4u, ctx.R4);
                    Memory.Write32(_addr + 8u, ctx.R5);
                    Memory.Write32(_addr + 12u, ctx.R6);
                    Memory.Write32(_addr + 16u, ctx.R7);
                    Memory.Write32(_addr + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, true);
                    ctx.R13 = _sp - 24u;
                }
                // The header pointer, new size and fill-value pointer move to R5, R4 and R7
                // because R0 to R2 are reused as arguments for the call.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                ctx.R1 = Loads.Word(ctx.R5 + 8u);
                ctx.R7 = ctx.R2;
                {
                    uint _a = ctx.R4;
                    uint _b = ctx.R1;
                    uint _r = _a - _b;
                    ctx.Z = (_r == 0);
                    ctx.C = (_a >= _b);
                }
                // Unsigned lower-or-same: a new size that fits the capacity (for example size 3
                // with capacity 3) skips reallocation.
                if (!(ctx.C) || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4BE0u, true);
                    goto L_020A4BE0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BC0u, 3, true);
                // The new capacity is exactly the requested size, with zero replaced by 4.
                ctx.R6 = ctx.R4;
                {
                    uint _a = ctx.R4;
                    uint _b = 0u;
                    uint _r = _a - _b;
                    ctx.Z = (_r == 0);
                    ctx.V = ((((_a ^ _b) & (_a ^ _r))) >> 31) != 0;
                }
                if (!(ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4BD2u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BC0u, 1, true);
                    ctx.R6 = 4u;
                }
            L_020A4BD2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BC0u, 5, true);
                // The call receives the old buffer in R0, the old capacity in bytes in R1 and the
                // new capacity in bytes in R2; for capacity 3 grown to size 5, R1 is 12 and R2 is
                // 20.
                ctx.R0 = Loads.Word(ctx.R5 + 0u);
                ctx.R1 = ctx.R1 << 2;
                {
                    uint _r = ctx.R6 << 2;
                    ctx.N = (_r >> 31) != 0;
                    ctx.Z = (_r == 0);
                    ctx.C = ((ctx.R6) & (0x40000000u)) != 0u;
                    ctx.R2 = _r;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BC8u, true);
                // The return address is the next instruction with bit 0 set, which marks Thumb
                // code.
                ctx.R14 = 0x020A4BDDu;
                Recomp.PushActiveCall(0x020A4BDCu);
                Funcs.FUN_020A8BC8(ctx);
                Recomp.PopActiveCall();
                // While unwinding, execution continues here only if the resume targets this call's
                // return point; otherwise the routine leaves at once.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A4BDCu)) return;
            ret_020A4BDC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BC0u, 2, true);
                // R0 from the call becomes the new buffer pointer, and R6 becomes the capacity.
                Memory.Write32(ctx.R5 + 0u, ctx.R0);
                Memory.Write32(ctx.R5 + 8u, ctx.R6);
            L_020A4BE0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                {
                    uint _a = ctx.R4;
                    uint _b = ctx.R0;
                    uint _r = _a - _b;
                    ctx.N = (_r >> 31) != 0;
                    ctx.Z = (_r == 0);
                    ctx.C = (_a >= _b);
                    ctx.V = ((((_a ^ _b) & (_a ^ _r))) >> 31) != 0;
                }
                // A new size at or below the current count takes the shrink path, which only
                // rewrites the count.
                if (!(ctx.C) || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4C02u, true);
                    goto L_020A4C02;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 1, true);
                // When growing, control goes straight to the loop test, so a new size equal to the
                // count runs no stores.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4BFAu, true);
                goto L_020A4BFA;
            L_020A4BE8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 4, true);
                // The loop body is a separate block, so scheduler events can be handled on every
                // iteration.
                Recomp.NoteBlock(ctx, 0x020A4BE8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A4BE8u);
                // The slot address is the buffer plus count*4, so each pass writes the first slot
                // not yet counted.
                ctx.R1 = Loads.Word(ctx.R5 + 0u);
                ctx.R0 = ctx.R0 << 2;
                {
                    uint _r = ctx.R1 + ctx.R0;
                    ctx.Z = (_r == 0);
                    ctx.R1 = _r;
                }
                // If the slot address computes to zero, the store is skipped but the count still
                // advances.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4BF4u, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 2, true);
                    ctx.R0 = Loads.Word(ctx.R7 + 0u);
                    Memory.Write32(ctx.R1, ctx.R0);
                }
            L_020A4BF4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 3, true);
                // The count is reread from the header and written back on each pass instead of
                // being kept in a register.
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                ctx.R0 = ctx.R0 + 1;
                Memory.Write32(ctx.R5 + 4u, ctx.R0);
            L_020A4BFA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A4BE0u, 3, true);
                ctx.R0 = Loads.Word(ctx.R5 + 4u);
                {
                    uint _a = ctx.R0;
                    uint _b = ctx.R4;
                    uint _r = _a - _b;
                    ctx.N = (_r >> 31) != 0;
                    ctx.Z = (_r == 0);
                    ctx.C = (_a >= _b);
                    ctx.V = ((((_a ^ _b) & (_a ^ _r))) >> 31) != 0;
                }
                // Unsigned: the loop runs while count < new size. Going from count 2 to size 5
                // fills buffer+8, +12 and +16, and the loop ends when the count reaches 5.
                if (!(ctx.C)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4BE8u, true);
                    goto L_020A4BE8;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4C00u, 1, true);
                {
                    // POP {R3-R7, PC}: restores the saved registers and reads the saved LR as the
                    // return address.
                    uint _sp = ctx.R13;
                    uint _addr = _sp;
                    ctx.R3 = Memory.Read32(_addr);
                    ctx.R4 = Memory.Read32(_addr + 4u);
                    ctx.R5 = Memory.Read32(_addr + 8u);
                    ctx.R6 = Memory.Read32(_addr + 12u);
                    ctx.R7 = Memory.Read32(_addr + 16u);
                    _ret = Memory.Read32(_addr + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                    ctx.R13 = _sp + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
                    // A popped address other than the entry LR jumps to the matching label in this
                    // routine, raises JumpError if it falls elsewhere inside the routine's range,
                    // and otherwise goes through IndirectJump and then TailJump.
                    if ((_ret & ~1u) != _lr) {
                        switch (_ret & ~1u) {
                            case 0x020A4BD2u: goto L_020A4BD2;
                            case 0x020A4BE0u: goto L_020A4BE0;
                            case 0x020A4BE8u: goto L_020A4BE8;
                            case 0x020A4BF4u: goto L_020A4BF4;
                            case 0x020A4BFAu: goto L_020A4BFA;
                            case 0x020A4C02u: goto L_020A4C02;
                            default: break;
                        }
                        if ((_ret & ~1u) is >= (0x020A4BBEu) and < (0x020A4C06u))
                            throw Recomp.JumpError("FUN_020A4BBC", 0x020A4C00u, _ret);
                        {
                            uint _lr_b = ctx.R14;
                            Recomp.IndirectJump(ctx, _ret);
                            Recomp.TailJump(ctx, _lr_b, _lr);
                        }
                    }
                    // The Thumb bit of CPSR follows bit 0 of the return address.
                    ctx.WriteCPSR(ctx.CPSR & (~0x00000020u) | (_ret & 1u) << 5, 0xFF);
                    return;
                }
            L_020A4C02:;
                // do/while(false) lets the break on a matching return skip straight to the CPSR
                // update.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A4C00u, 2, true);
                    // Only the count changes on this path; buffer contents and capacity stay as
                    // they were.
                    Memory.Write32(ctx.R5 + 4u, ctx.R4);
                    {
                        uint _sp = ctx.R13;
                        uint _addr = _sp;
                        ctx.R3 = Memory.Read32(_addr);
                        ctx.R4 = Memory.Read32(_addr + 4u);
                        ctx.R5 = Memory.Read32(_addr + 8u);
                        ctx.R6 = Memory.Read32(_addr + 12u);
                        ctx.R7 = Memory.Read32(_addr + 16u);
                        _ret = Memory.Read32(_addr + 20u);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
                        ctx.R13 = _sp + 24u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
                        // A return to the original caller needs no dispatch, only the Thumb bit
                        // update that follows the loop.
                        if ((_ret & ~1u) == _lr) break;
                        switch (_ret & ~1u) {
                            case 0x020A4BD2u: goto L_020A4BD2;
                            case 0x020A4BE0u: goto L_020A4BE0;
                            case 0x020A4BE8u: goto L_020A4BE8;
                            case 0x020A4BF4u: goto L_020A4BF4;
                            case 0x020A4BFAu: goto L_020A4BFA;
                            case 0x020A4C02u: goto L_020A4C02;
                            default: break;
                        }
                        if ((_ret & ~1u) is >= (0x020A4BBEu) and < (0x020A4C06u))
                            throw Recomp.JumpError("FUN_020A4BBC", 0x020A4C04u, _ret);
                        {
                            uint _lr_b = ctx.R14;
                            Recomp.IndirectJump(ctx, _ret);
                            Recomp.TailJump(ctx, _lr_b, _lr);
                        }
                    }
                } while (false);
                // Bit 0 of the popped address decides the Thumb state after this exit as well.
                ctx.WriteCPSR(ctx.CPSR & (~0x00000020u) | (_ret & 1u) << 5, 0xFF);
            }
        }
    }
}
