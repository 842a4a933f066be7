/*
 * Runs a group of ARM7 routines against a RecompContext register file and emulated memory,
 * charging Scheduler cycles per block and handling events once the count reaches NextEvent.
 * FUN_037FCFA4 brackets its work between FUN_037FE584 and FUN_037FE598, passing the first call's
 * R0 result on to the second. In between, it checks the top byte and the low 24-bit count of the
 * word at offset 12 of the object in R0. It decrements that count through FUN_037FD06C, and when
 * the count reaches zero it unlinks the object through FUN_037FD0AC, clears fields and calls
 * FUN_037FC8B4. FUN_037FD088 and FUN_037FD0AC append and remove a node in a doubly linked list
 * whose ends sit at offsets 108 and 112 of a container. Most routines return by comparing R14 with
 * the return address captured on entry, and jump indirectly otherwise.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;

using static NTRModern.ARM7.Memory;

namespace RecompiledFuncs.ARM7;

public static unsafe partial class Funcs {
public static partial class Original {
    /// <summary>
    /// Takes an object pointer in R0 and a value in R1. R1 is compared with the object's offset-12
    /// word masked to its top byte, and zero skips that check. R0 is kept in R8 and R1 in R7 across
    /// calls.
    /// </summary>
    public static void FUN_037FCFA4(RecompContext ctx) {
        Recomp.NoteEntry(0x037FCFA4);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        // When resuming after an unwind, jumps straight to the block at the recorded address
        // instead of running the prologue again.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x037FCFB4)) { goto BLOCK_L0; }
            if (Recomp.TakePendingResume(0x037FCFDC)) { goto BLOCK_L1; }
            if (Recomp.TakePendingResume(0x037FCFFC)) { goto BLOCK_L2; }
            if (Recomp.TakePendingResume(0x037FD00C)) { goto BLOCK_L3; }
            if (Recomp.TakePendingResume(0x037FD014)) { goto BLOCK_L4; }
            if (Recomp.TakePendingResume(0x037FD024)) { goto BLOCK_L5; }
            if (Recomp.TakePendingResume(0x037FD028)) { goto BLOCK_L6; }
            if (Recomp.TakePendingResume(0x037FD03C)) { goto BLOCK_L7; }
            if (Recomp.TakePendingResume(0x037FD058)) { goto BLOCK_L8; }
            if (Recomp.TakePendingResume(0x037FD05C)) { goto BLOCK_L9; }
            if (Recomp.TakePendingResume(0x037FD060)) { goto BLOCK_L10; }
        }
        // The entry block's cycles are added before the event check, so HandleEvents sees them.
        Scheduler.Cycles += 8;
        Recomp.NoteBlock(ctx, 0x037FCFA4);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FCFA4); }
        // Pushes R4-R8 and LR as a 24-byte frame, which BLOCK_L10 pops in the same order;
        // SequentialSaving subtracts cycles for the burst access.
        ctx.R13 = ctx.R13 - 24;
        Write32(ctx.R13 + 0, ctx.R4);
        Write32(ctx.R13 + 4, ctx.R5);
        Write32(ctx.R13 + 8, ctx.R6);
        Write32(ctx.R13 + 12, ctx.R7);
        Write32(ctx.R13 + 16, ctx.R8);
        Write32(ctx.R13 + 20, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6);
        ctx.R8 = ctx.R0;
        ctx.R7 = ctx.R1;
        Scheduler.Cycles += 4;
        // R14 is set to the address of BLOCK_L0, and the same address is pushed as the active call
        // and given to TryResumeAt, so an unwind that cannot resume here returns at once.
        ctx.R14 = 0x037FCFB4;
        Recomp.PushActiveCall(0x037FCFB4);
        Funcs.FUN_037FE584(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FCFB4)) { return; }
BLOCK_L0:
        Scheduler.Cycles += 22;
        // R6 receives the word at offset 4 of the structure whose address is stored at 0x037FD068.
        // It is later compared with the object's offset-8 word and passed to FUN_037FD0AC as the
        // list container.
        ctx.R1 = Loads.Word(0x037FD068);
        {
            // Compares R7 with zero: when R1 was zero, Z stays set, the conditional steps below
            // are skipped, and any top byte is accepted.
            uint _current = ctx.R7;
            uint _operand = 0;
            uint _result = _current - _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _current >= _operand;
            ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
        }
        ctx.R6 = Loads.Word(ctx.R1 + 4);
        if (!ctx.Z) {
            Scheduler.Cycles += 2;
            // Only for a non-zero R7: the offset-12 word is masked to its top byte and compared
            // with R7. Example: word 0x20000005 with R7 0x20000000 sets Z, while R7 0x10000000
            // clears Z and skips to BLOCK_L9.
            ctx.R1 = Loads.Word(ctx.R8 + 12);
        }
        // R4 keeps FUN_037FE584's result and R5 starts as the flag that selects the unlink path.
        // Neither step changes the flags from the compare.
        ctx.R4 = ctx.R0;
        if (!ctx.Z) {
            ctx.R1 = ctx.R1 & 4278190080;
        }
        ctx.R5 = 0;
        if (!ctx.Z) {
            {
                uint _current = ctx.R7;
                uint _operand = ctx.R1;
                uint _result = _current - _operand;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _current >= _operand;
                ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
            }
        }
        if (ctx.Z) {
            Scheduler.Cycles += 4;
        } else {
            Scheduler.Cycles += 2;
            Scheduler.Cycles += 4;
            goto BLOCK_L9;
        }
BLOCK_L1:
        Scheduler.Cycles += 10;
        // Dispatches on the top byte of offset 12. A top byte of 0x10 or 0x30 goes to BLOCK_L2,
        // 0x20 goes straight to the decrement, and any other value leaves through BLOCK_L5 without
        // changing the object.
        ctx.R0 = Loads.Word(ctx.R8 + 12);
        ctx.R0 = ctx.R0 & 4278190080;
        {
            uint _current = ctx.R0;
            uint _operand = 268435456;
            uint _result = _current - _operand;
            // Only Z is produced, since the branch tests nothing else.
            ctx.Z = _result == 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += 4;
        } else {
            Scheduler.Cycles += 4;
            {
                uint _current = ctx.R0;
                uint _operand = 536870912;
                uint _result = _current - _operand;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _current >= _operand;
                ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += 4;
                goto BLOCK_L3;
            }
            Scheduler.Cycles += 4;
            {
                uint _current = ctx.R0;
                uint _operand = 805306368;
                uint _result = _current - _operand;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _current >= _operand;
                ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4;
                goto BLOCK_L5;
            }
        }
BLOCK_L2:
        Scheduler.Cycles += 8;
        // For 0x10 or 0x30, the decrement happens only when the object's offset-8 word equals R6.
        // Otherwise BLOCK_L6 finds R5 still zero and nothing changes.
        ctx.R0 = Loads.Word(ctx.R8 + 8);
        {
            uint _current = ctx.R0;
            uint _operand = ctx.R6;
            uint _result = _current - _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _current >= _operand;
            ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
        }
        if (!ctx.Z) {
            Scheduler.Cycles += 4;
            goto BLOCK_L6;
        }
        Scheduler.Cycles += 2;
        Scheduler.Cycles += 4;
BLOCK_L3:
        Scheduler.Cycles += 4;
        // FUN_037FD06C decrements the low 24 bits of offset 12 in place and keeps the top byte.
        ctx.R0 = ctx.R8;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x037FD014;
        Recomp.PushActiveCall(0x037FD014);
        Funcs.FUN_037FD06C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD014)) { return; }
BLOCK_L4:
        Scheduler.Cycles += 10;
        // R5 becomes 1 only when the decrement leaves the 24-bit count at zero, for example when
        // 0x20000001 becomes 0x20000000. A count already at zero wraps to 0xFFFFFF and does not
        // set R5.
        ctx.R0 = Loads.Word(ctx.R8 + 12);
        ctx.R0 = ctx.R0 & 16777215;
        ctx.Z = ctx.R0 == 0;
        if (ctx.Z) {
            ctx.R5 = 1;
        }
        Scheduler.Cycles += 4;
        goto BLOCK_L6;
BLOCK_L5:
        Scheduler.Cycles += 2;
        Scheduler.Cycles += 4;
        goto BLOCK_L8;
BLOCK_L6:
        Scheduler.Cycles += 4;
        {
            // R5 is zero when the count is still non-zero or no decrement happened, and the object
            // then stays linked.
            uint _current = ctx.R5;
            uint _operand = 0;
            uint _result = _current - _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _current >= _operand;
            ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
        }
        if (ctx.Z) {
            Scheduler.Cycles += 4;
            goto BLOCK_L8;
        }
        Scheduler.Cycles += 6;
        // FUN_037FD0AC removes the object (R1) from the list held in the container R6 (R0).
        ctx.R0 = ctx.R6;
        ctx.R1 = ctx.R8;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x037FD03C;
        Recomp.PushActiveCall(0x037FD03C);
        Funcs.FUN_037FD0AC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD03C)) { return; }
BLOCK_L7:
        Scheduler.Cycles += 16;
        // After unlinking, offset 8 is cleared and offset 12 keeps only its 24-bit count, which
        // drops the top byte. The object is then passed in R0 to FUN_037FC8B4.
        ctx.R0 = Loads.Word(ctx.R8 + 12);
        ctx.R2 = 0;
        ctx.R1 = ctx.R0 & 16777215;
        ctx.R0 = ctx.R8;
        Write32(ctx.R8 + 8, ctx.R2);
        Write32(ctx.R8 + 12, ctx.R1);
        Scheduler.Cycles += 4;
        ctx.R14 = 0x037FD058;
        Recomp.PushActiveCall(0x037FD058);
        Funcs.FUN_037FC8B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD058)) { return; }
BLOCK_L8:
        Scheduler.Cycles += 2;
        // Paths through BLOCK_L8 restore R0 from R4. The early mismatch path enters BLOCK_L9
        // directly, with R0 still equal to R4.
        ctx.R0 = ctx.R4;
BLOCK_L9:
        Scheduler.Cycles += 2;
        Scheduler.Cycles += 4;
        ctx.R14 = 0x037FD060;
        Recomp.PushActiveCall(0x037FD060);
        Funcs.FUN_037FE598(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FD060)) { return; }
BLOCK_L10:
        Scheduler.Cycles += 6;
        {
            // Pops the entry frame, so LR comes back as the caller's return address.
            uint _base = ctx.R13;
            uint _addr = _base;
            ctx.R4 = Read32(_addr + 0);
            ctx.R5 = Read32(_addr + 4);
            ctx.R6 = Read32(_addr + 8);
            ctx.R7 = Read32(_addr + 12);
            ctx.R8 = Read32(_addr + 16);
            ctx.R14 = Read32(_addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6);
            ctx.R13 = ctx.R13 + 24;
        }
        {
            uint _addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1) != 0);
        }
        // An LR that differs from the entry return address is dispatched. Known labels in this
        // routine are jumped to, other addresses in its body raise JumpError, and anything else
        // becomes an indirect jump plus a tail jump.
        if ((ctx.R14 & ~1u) != __EXIT_ADDR) {
            {
                uint _addr = ctx.R14 & 0xFFFFFFFE;
                if (_addr <= 0x037FD00C) {
                    switch (_addr) {
                        case 0x037FCFDC: goto BLOCK_L1;
                        case 0x037FCFFC: goto BLOCK_L2;
                        case 0x037FD00C: goto BLOCK_L3;
                    }
                } else if (_addr <= 0x037FD028) {
                    switch (_addr) {
                        case 0x037FD024: goto BLOCK_L5;
                        case 0x037FD028: goto BLOCK_L6;
                    }
                } else {
                    switch (_addr) {
                        case 0x037FD058: goto BLOCK_L8;
                        case 0x037FD05C: goto BLOCK_L9;
                    }
                }
                // Unsigned range test over the body: the subtraction wraps addresses below
                // 0x037FCFA6 to large values, so one compare covers both ends. Example: 0x037FCFA0
                // gives 0xFFFFFFFA, which is not below 0xC2.
                if (((ctx.R14 & ~1u) - 0x037FCFA6) < 0xC2) {
                    throw Recomp.JumpError("FUN_037FCFA4", 0x037FD064, ctx.R14);
                }
                {
                    uint __TARGET = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __TARGET, __EXIT_ADDR);
                }
            }
        }
        // CPSR bit 5, the Thumb state bit, is set from bit 0 of LR, so an odd return address
        // resumes in Thumb state and an even one in ARM state.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
    }
    /// <summary>
    /// Adds its entry cycles and hands control to static_1_037FD3E6 with the registers unchanged.
    /// TailJump then uses the LR saved before that call.
    /// </summary>
    public static void FUN_037FCFE2(RecompContext ctx) {
        Recomp.NoteEntry(0x037FCFE2);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 2;
        Recomp.NoteBlock(ctx, 0x037FCFE2);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FCFE2); }
        Scheduler.Cycles += 4;
        {
            uint _saved_lr = ctx.R14;
            Funcs.static_1_037FD3E6(ctx);
            Recomp.TailJump(ctx, _saved_lr, __EXIT_ADDR);
        }
    }
    /// <summary>
    /// Decrements the 24-bit count in the low bits of the offset-12 word of the object in R0 and
    /// leaves the top byte alone. Example: 0x20000003 becomes 0x20000002, and 0x30000000 becomes
    /// 0x30FFFFFF because the mask drops the borrow.
    /// </summary>
    public static void FUN_037FD06C(RecompContext ctx) {
        Recomp.NoteEntry(0x037FD06C);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 16;
        Recomp.NoteBlock(ctx, 0x037FD06C);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FD06C); }
        ctx.R2 = Loads.Word(ctx.R0 + 12);
        ctx.R1 = ctx.R2 - 1;
        ctx.R2 = ctx.R2 & 4278190080;
        ctx.R1 = ctx.R1 & 16777215;
        ctx.R1 = ctx.R2 | ctx.R1;
        Write32(ctx.R0 + 12, ctx.R1);
        {
            uint _addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1) != 0);
        }
        if ((ctx.R14 & ~1u) != __EXIT_ADDR) {
            {
                uint _addr = ctx.R14 & 0xFFFFFFFE;
                // An LR inside this routine's own body raises JumpError.
                if (((ctx.R14 & ~1u) - 0x037FD06E) < 0x1A) {
                    throw Recomp.JumpError("FUN_037FD06C", 0x037FD084, ctx.R14);
                }
                {
                    uint __TARGET = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __TARGET, __EXIT_ADDR);
                }
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
    }
    /// <summary>
    /// Appends the node in R1 to the list in container R0. Offset 112 holds the last node and
    /// offset 108 the first, while nodes link forward at offset 16 and back at offset 20. Example:
    /// with offset 112 zero, both container words end up pointing at the node, and its links are
    /// zero.
    /// </summary>
    public static void FUN_037FD088(RecompContext ctx) {
        Recomp.NoteEntry(0x037FD088);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 20;
        Recomp.NoteBlock(ctx, 0x037FD088);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FD088); }
        ctx.R3 = Loads.Word(ctx.R0 + 112);
        ctx.R2 = 0;
        {
            uint _current = ctx.R3;
            uint _operand = 0;
            uint _result = _current - _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _current >= _operand;
            ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
        }
        // When the last node is zero the list is empty, so the node becomes the first one.
        // Otherwise the old last node's forward link points to it.
        if (ctx.Z) {
            Write32(ctx.R0 + 108, ctx.R1);
        }
        if (!ctx.Z) {
            Write32(ctx.R3 + 16, ctx.R1);
        }
        Write32(ctx.R1 + 20, ctx.R3);
        Write32(ctx.R1 + 16, ctx.R2);
        Write32(ctx.R0 + 112, ctx.R1);
        {
            uint _addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1) != 0);
        }
        if ((ctx.R14 & ~1u) != __EXIT_ADDR) {
            {
                uint _addr = ctx.R14 & 0xFFFFFFFE;
                if (((ctx.R14 & ~1u) - 0x037FD08A) < 0x22) {
                    throw Recomp.JumpError("FUN_037FD088", 0x037FD0A8, ctx.R14);
                }
                {
                    uint __TARGET = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __TARGET, __EXIT_ADDR);
                }
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
    }
    /// <summary>
    /// Passes R0 plus 20 to FUN_037FCBA4 in R0, with flags set by the add. R3 carries the original
    /// R0 arithmetically shifted right by 22, and the routine then tail-jumps through the saved LR.
    /// </summary>
    public static void FUN_037FD09A(RecompContext ctx) {
        Recomp.NoteEntry(0x037FD09A);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 6;
        Recomp.NoteBlock(ctx, 0x037FD09A);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FD09A); }
        ctx.R3 = (uint)((int)ctx.R0 >> 22);
        {
            uint _current = ctx.R0;
            uint _operand = 20;
            uint _result = _current + _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _result < _current;
            ctx.V = (int)((_current ^ _result) & (_operand ^ _result)) < 0;
            ctx.R0 = _result;
        }
        Scheduler.Cycles += 4;
        {
            uint _saved_lr = ctx.R14;
            Funcs.FUN_037FCBA4(ctx);
            Recomp.TailJump(ctx, _saved_lr, __EXIT_ADDR);
        }
    }
    /// <summary>
    /// Removes the node in R1 from the list in container R0, reading the node's forward link at
    /// offset 16 and back link at offset 20 first. The node's own links are left unchanged. A node
    /// that is both first and last leaves both container words zero.
    /// </summary>
    public static void FUN_037FD0AC(RecompContext ctx) {
        Recomp.NoteEntry(0x037FD0AC);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 22;
        Recomp.NoteBlock(ctx, 0x037FD0AC);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FD0AC); }
        ctx.R2 = Loads.Word(ctx.R1 + 16);
        ctx.R1 = Loads.Word(ctx.R1 + 20);
        {
            uint _current = ctx.R2;
            uint _operand = 0;
            uint _result = _current - _operand;
            ctx.Z = _result == 0;
        }
        // A node with no next node was the last, so the container's last pointer moves back to the
        // previous node. Otherwise the next node's back link skips this node.
        if (ctx.Z) {
            Write32(ctx.R0 + 112, ctx.R1);
        }
        if (!ctx.Z) {
            Write32(ctx.R2 + 20, ctx.R1);
        }
        {
            uint _current = ctx.R1;
            uint _operand = 0;
            uint _result = _current - _operand;
            ctx.N = (int)_result < 0;
            ctx.Z = _result == 0;
            ctx.C = _current >= _operand;
            ctx.V = (int)((_current ^ _operand) & (_current ^ _result)) < 0;
        }
        // In the same way, a node with no previous node was the first, so the container's first
        // pointer moves forward to the next node.
        if (ctx.Z) {
            Write32(ctx.R0 + 108, ctx.R2);
        }
        if (!ctx.Z) {
            Write32(ctx.R1 + 16, ctx.R2);
        }
        {
            uint _addr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1) != 0);
        }
        if ((ctx.R14 & ~1u) != __EXIT_ADDR) {
            {
                uint _addr = ctx.R14 & 0xFFFFFFFE;
                if (((ctx.R14 & ~1u) - 0x037FD0AE) < 0x22) {
                    throw Recomp.JumpError("FUN_037FD0AC", 0x037FD0CC, ctx.R14);
                }
                {
                    uint __TARGET = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, __TARGET, __EXIT_ADDR);
                }
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
    }
    /// <summary>
    /// Loads a branch target from the word at 0x037FD0D8 into R12 and jumps there, keeping R14 so
    /// the target returns straight to this routine's caller. A target equal to that return address
    /// is simply returned to.
    /// </summary>
    public static void FUN_037FD0D0(RecompContext ctx) {
        Recomp.NoteEntry(0x037FD0D0);
        uint __EXIT_ADDR = ctx.R14 & 0xFFFFFFFE;
        Scheduler.Cycles += 6;
        Recomp.NoteBlock(ctx, 0x037FD0D0);
        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x037FD0D0); }
        ctx.R12 = Loads.Word(0x037FD0D8);
        {
            uint _addr = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1) != 0);
        }
        if ((ctx.R12 & ~1u) != __EXIT_ADDR) {
            {
                uint _addr = ctx.R12 & 0xFFFFFFFE;
                // A target inside this routine's own six-byte body raises JumpError.
                if (((ctx.R12 & ~1u) - 0x037FD0D2) < 0x6) {
                    throw Recomp.JumpError("FUN_037FD0D0", 0x037FD0D4, ctx.R12);
                }
                {
                    uint __TARGET = ctx.R14;
                    Recomp.IndirectJump(ctx, ctx.R12);
                    Recomp.TailJump(ctx, __TARGET, __EXIT_ADDR);
                }
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | ((ctx.R14 & 1) << 5), 0xFF);
    }
}
}
