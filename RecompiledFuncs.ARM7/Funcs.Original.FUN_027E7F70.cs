/*
 * Runs a guest ARM7 routine on the register and stack state held in ctx and Memory, adding modeled
 * cost to Scheduler.Cycles block by block. It takes a 32-byte slot from a list inside a structure
 * reached through a fixed pointer, fills the slot from the register and stack arguments, and
 * appends it to one of several queues chosen by R1. The halfword size argument is checked first:
 * if it is zero or too large, R0 = 6 is returned. Calls to FUN_037FCE60 and then FUN_037FCEB4 on
 * base+0x71C bracket the rest, which returns 0xF when the word at +0xC is zero, 0xA when no slot
 * is free, and 2 after queuing.
 */
using NTRModern;
using NTRModern.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;

#pragma warning disable CS0162 // Unreachable code (switch-goto fall-through)

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027E7F70(RecompContext ctx)
        {
            NoteEntry(0x027E7F70);

            // When a call below is being resumed, entry jumps straight to the label after that
            // call and skips the prologue. __originalLR keeps the return address with bit 0
            // cleared, so the epilogue can tell a normal return from a redirected one.
            uint __originalLR = ctx.R14 & ~1u; if (HasPendingResume) { if (TakePendingResume(0x027E7FD4)) goto __resume_0x027E7FD4; if (TakePendingResume(0x027E7FF4)) goto __resume_0x027E7FF4; if (TakePendingResume(0x027E7FFC)) goto __resume_0x027E7FFC; if (TakePendingResume(0x027E8014)) goto __resume_0x027E8014; if (TakePendingResume(0x027E801C)) goto __resume_0x027E801C; if (TakePendingResume(0x027E80B0)) goto __resume_0x027E80B0; if (TakePendingResume(0x027E80B4)) goto __resume_0x027E80B4; } Scheduler.Cycles += 0x4CL;
            NoteBlock(ctx, 0x027E7F70);
            // Pending scheduler events are handled before the block runs, once the cycle count has
            // reached the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027E7F70);
            uint __sp = ctx.R13;
            // Saves R3–R9 and R14 at ascending addresses below SP, which is the layout the
            // epilogue reads back from SP+0 to SP+0x1C.
            Memory.Write32(__sp - 0x20, ctx.R3);
            Memory.Write32(__sp - 0x1C, ctx.R4);
            Memory.Write32(__sp - 0x18, ctx.R5);
            Memory.Write32(__sp - 0x14, ctx.R6);
            Memory.Write32(__sp - 0x10, ctx.R7);
            Memory.Write32(__sp - 0xC, ctx.R8);
            Memory.Write32(__sp - 0x8, ctx.R9);
            Memory.Write32(__sp - 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp - 0x20u, 8);
            ctx.R13 -= 0x20;
            // R4 becomes the structure base: a pointer is loaded from a fixed word, then the word
            // at +0x550 of that pointer is read.
            ctx.R4 = Loads.Word(0x027E80BC);
            // With SP lowered by 0x20, SP+0x20 is the caller's first stack argument and SP+0x24
            // the second; the low halfword of the second is the size checked below.
            ctx.R8 = Loads.Halfword((ctx.R13 + 0x24));
            ctx.R4 = Loads.Word((ctx.R4 + 0x550));
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R4 + 0x30C;
            ctx.R0 = ctx.R0 + 0x400;
            {
                uint __lhs = ctx.R8, __rhs = 0x0, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // R9 addresses the 4-byte queue descriptor for index R1 at base+0x70C, with the head
            // halfword at +0 and the tail at +2; for R1 = 2 that is base+0x714.
            ctx.R9 = ctx.R0 + (ctx.R1 << 2);
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R3;
            // R8 is the slot array at base+0x2F8, and slot n starts at R8 + n*32.
            ctx.R8 = ctx.R4 + 0x2F8;
            // A zero size returns 6 without touching the structure or calling either bracketing
            // function.
            if (ctx.Z)
                ctx.R0 = 0x6;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E80B4;
            }
            Scheduler.Cycles += 0x22; ctx.R0 = Loads.Halfword((ctx.R13 + 0x24));
            // Bit 3 of the R2 argument adds 2 to the size before the limit test, so a size of
            // 0x203 with the bit set becomes 0x205 and is rejected.
            ctx.Z = (ctx.R6 & 0x8) == 0;
            if (!ctx.Z)
                ctx.R1 = 0x2;
            if (ctx.Z)
                ctx.R1 = 0x0;
            ctx.R0 = ctx.R0 + ctx.R1;
            {
                uint __lhs = ctx.R0, __rhs = 0x204, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // The test is signed greater-than against 0x204, so a total of exactly 0x204 passes
            // and 0x205 returns 6.
            if (!ctx.Z && ctx.N == ctx.V)
                ctx.R0 = 0x6;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E80B4;
            }
            Scheduler.Cycles += 0xC; ctx.R0 = ctx.R4 + 0x31C;
            // Every path from here calls FUN_037FCEB4 with the same base+0x71C argument before
            // setting its result, so the two calls enclose all reads and writes of the slot and
            // queue fields.
            ctx.R0 = ctx.R0 + 0x400; Scheduler.Cycles += 4; ctx.R14 = 0x027E7FD4; PushActiveCall(0x027E7FD4);
            Funcs.FUN_037FCE60(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E7FD4)) return;
            __resume_0x027E7FD4: ;
            // R1 is the head slot index kept at base+0x6F8, and R2 stays at base+0x600 for the
            // halfword accesses at +0xF8 and +0xFA.
            Scheduler.Cycles += 0x18; ctx.R0 = Loads.Word((ctx.R4 + 0xC));
            ctx.R2 = ctx.R4 + 0x600;
            ctx.R1 = Loads.Halfword((ctx.R2 + 0xF8));
            {
                uint __lhs = ctx.R0, __rhs = 0x0, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            // A zero word at base+0xC leads to the FUN_037FCEB4 call and a result of 0xF.
            if (!ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E7FFC;
            }
            Scheduler.Cycles += 0xC; ctx.R0 = ctx.R4 + 0x31C;
            ctx.R0 = ctx.R0 + 0x400; Scheduler.Cycles += 4; ctx.R14 = 0x027E7FF4; PushActiveCall(0x027E7FF4);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E7FF4)) return;
            __resume_0x027E7FF4: ;
            Scheduler.Cycles += 0x8; ctx.R0 = 0xF;
            Scheduler.Cycles += 0x16;
            goto __resume_0x027E80B4;
            __resume_0x027E7FFC: ;
            // The word at 0x027E80C0 acts as the end marker: a head equal to it means no slot is
            // free (result 0xA), and it is written into the link fields below to end a chain.
            Scheduler.Cycles += 0xE; ctx.R3 = Loads.Word(0x027E80C0);
            {
                uint __lhs = ctx.R1, __rhs = ctx.R3, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 0x16;
                goto __resume_0x027E801C;
            }
            Scheduler.Cycles += 0xC; ctx.R0 = ctx.R4 + 0x31C;
            ctx.R0 = ctx.R0 + 0x400; Scheduler.Cycles += 4; ctx.R14 = 0x027E8014; PushActiveCall(0x027E8014);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E8014)) return;
            __resume_0x027E8014: ;
            Scheduler.Cycles += 0x8; ctx.R0 = 0xA;
            Scheduler.Cycles += 0x16;
            goto __resume_0x027E80B4;
            __resume_0x027E801C: ;
            // Takes slot R1 off the list, and that slot's first halfword, its link, becomes the
            // new head; for head 3 the slot is at R8+0x60.
            Scheduler.Cycles += 0x16A; ctx.R0 = ctx.R1 << 5;
            ctx.R12 = Loads.Halfword((ctx.R8 + ctx.R0));
            ctx.R0 = ctx.R8 + (ctx.R1 << 5);
            Memory.Write16((ctx.R2 + 0xF8), (ushort)ctx.R12);
            ctx.R12 = Loads.Halfword((ctx.R2 + 0xFA));
            // If the halfword at base+0x6FA names the slot just taken, it is reset to the marker
            // so it no longer points at a slot in use.
            ctx.Z = ctx.R12 - ctx.R1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 0xE;
                Memory.Write16((ctx.R2 + 0xFA), (ushort)ctx.R3);
            }
            // Slot fields are filled as follows: +2 gets the R2 flags, +4 gets R3, +6 gets R3
            // masked by R0, +8 and +0xA are cleared, +0xE gets the size, and +0x14, +0x18 and
            // +0x1C get the first, third and fourth stack arguments.
            Memory.Write16((ctx.R0 + 0x2), (ushort)ctx.R6);
            Memory.Write16((ctx.R0 + 0x4), (ushort)ctx.R5);
            ctx.R2 = ctx.R5 & ctx.R7;
            Memory.Write16((ctx.R0 + 0x6), (ushort)ctx.R2);
            ctx.R2 = 0x0;
            Memory.Write16((ctx.R0 + 0x8), (ushort)ctx.R2);
            Memory.Write16((ctx.R0 + 0xA), (ushort)ctx.R2);
            ctx.R3 = Loads.Word((ctx.R13 + 0x20));
            ctx.R2 = Loads.Halfword((ctx.R13 + 0x24));
            Memory.Write32((ctx.R0 + 0x14), (uint)ctx.R3);
            Memory.Write16((ctx.R0 + 0xE), (ushort)ctx.R2);
            ctx.R3 = Loads.Word((ctx.R13 + 0x28));
            ctx.R2 = Loads.Word((ctx.R13 + 0x2C));
            Memory.Write32((ctx.R0 + 0x18), (uint)ctx.R3);
            Memory.Write32((ctx.R0 + 0x1C), (uint)ctx.R2);
            ctx.R3 = Loads.Word(0x027E80C0);
            ctx.R2 = ctx.R4 + 0x700;
            // The link at +0 and the field at +0x10 get the marker, so the new slot ends its
            // chain; +0x12 copies the halfword at base+0x7CA.
            Memory.Write16(ctx.R0, (ushort)ctx.R3);
            Memory.Write16((ctx.R0 + 0x10), (ushort)ctx.R3);
            ctx.R2 = Loads.Halfword((ctx.R2 + 0xCA));
            Memory.Write16((ctx.R0 + 0x12), (ushort)ctx.R2);
            // Appends the slot to the queue. When the queue's tail is the marker, the queue is
            // empty and the slot becomes its head; otherwise the old tail's link is pointed at the
            // slot. Either way the tail then becomes the new slot.
            ctx.R0 = Loads.Halfword((ctx.R9 + 0x2));
            {
                uint __lhs = ctx.R0, __rhs = ctx.R3, __diff = __lhs - __rhs;
                ctx.N = (int)__diff < 0;
                ctx.Z = __diff == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = (int)((__lhs ^ __rhs) & (__lhs ^ __diff)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 0xE;
                Memory.Write16((ctx.R9), (ushort)ctx.R1);
            }
            if (!ctx.Z)
                ctx.R0 = ctx.R0 << 5;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 0xE;
                Memory.Write16((ctx.R8 + ctx.R0), (ushort)ctx.R1);
            }
            ctx.R0 = ctx.R4 + 0x31C;
            ctx.R0 = ctx.R0 + 0x400;
            Memory.Write16((ctx.R9 + 0x2), (ushort)ctx.R1);
            Scheduler.Cycles += 4; ctx.R14 = 0x027E80B0; PushActiveCall(0x027E80B0);
            Funcs.FUN_037FCEB4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027E80B0)) return;
            __resume_0x027E80B0: ;
            // Success result 2, which falls into the shared epilogue at 0x027E80B4 used by every
            // return path.
            Scheduler.Cycles += 0x4; ctx.R0 = 0x2;
            __resume_0x027E80B4: ;
            uint __tgt_addr_0x027E80B8;
            uint __tgt_pc_0x027E80B8;
            do
            {
                // Restores R3–R9 and the saved R14 and releases the 0x20-byte frame.
                Scheduler.Cycles += 0xA; __sp = ctx.R13;
                ctx.R3 = Memory.Read32(__sp);
                ctx.R4 = Memory.Read32(__sp + 0x4);
                ctx.R5 = Memory.Read32(__sp + 0x8);
                ctx.R6 = Memory.Read32(__sp + 0xC);
                ctx.R7 = Memory.Read32(__sp + 0x10);
                ctx.R8 = Memory.Read32(__sp + 0x14);
                ctx.R9 = Memory.Read32(__sp + 0x18);
                ctx.R14 = Memory.Read32(__sp + 0x1C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp, 8);
                ctx.R13 += 0x20;
                __tgt_addr_0x027E80B8 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__tgt_addr_0x027E80B8, (__tgt_addr_0x027E80B8 & 1) != 0);
                // A saved return address equal to the entry LR ends the routine normally. One that
                // names a label inside this routine continues there, and 0x027E80B4 repeats the
                // epilogue.
                if ((__tgt_addr_0x027E80B8 & ~1u) == __originalLR) goto __exit_0x027E7F70;
                __tgt_pc_0x027E80B8 = __tgt_addr_0x027E80B8 & ~1u;
                switch (__tgt_pc_0x027E80B8)
                {
                    case 0x027E7FFC: goto __resume_0x027E7FFC;
                    case 0x027E801C: goto __resume_0x027E801C;
                }
            } while (__tgt_pc_0x027E80B8 == 0x027E80B4u);
            // Any other target inside the routine's own address span has no label here and throws;
            // targets outside it go through IndirectJump and TailJump.
            if ((__tgt_addr_0x027E80B8 & ~1u) - 0x027E7F72u < 330) throw JumpError("FUN_027E7F70", 0x027E80B8, __tgt_addr_0x027E80B8);
            uint __tailLR = ctx.R14;
            IndirectJump(ctx, __tgt_addr_0x027E80B8);
            TailJump(ctx, __tailLR, __originalLR);
            __exit_0x027E7F70: ;
            // Sets or clears the CPSR T bit (bit 5) from bit 0 of R14, so the caller resumes in
            // Thumb state when the return address is odd.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((uint)(ctx.R14 & 1) << 5)), 0xFF);
        }
    }
}
