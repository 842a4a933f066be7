/*
 * Seven routines run against the ARM7 register file in a RecompContext, reaching the emulated
 * stack through Mem and their literal words through Loads. On entry each records itself and,
 * unless it is resuming, charges Scheduler.Cycles and runs due events before touching registers.
 * Routines with inner calls push callee-saved registers and R14, and on exit pop them and treat
 * the popped R14 as the jump target. Around each inner call, PushActiveCall/PopActiveCall and the
 * pending-resume checks at entry let an unwinding run re-enter a method at the label after the
 * interrupted call. Three of them read a base pointer through a literal, add 0x638 and pass the
 * result on.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.CPUTiming;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using NTRModern;
using Mem = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Calls FUN_037FDE80 with the base pointer plus 0x638, keeping the caller's R0 in R6 and
        /// R1 in R5. It then multiplies R6 by a literal word, shifts the 64-bit product right by 6,
        /// and passes it in R1:R2 to FUN_037FDD9C, together with the same base+0x638 in R0, the
        /// caller's R1 in R3 and a zero word at the top of the stack.
        /// </summary>
        public static void FUN_027EB650(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb650);
            // Captured before any call site overwrites R14. At exit the popped R14 is compared
            // with it to choose between a plain return and an indirect jump.
            uint return_target = (uint)(ctx.R14 & ~1);
            if (Recomp.HasPendingResume)
            {
                // A resume jumps straight to the label after the matching call, so the prologue
                // and cycle charge are skipped and the registers and stack frame already in place
                // are used as they are.
                if (Recomp.TakePendingResume(0x027eb670)) goto after_call;
                if (Recomp.TakePendingResume(0x027eb6a0)) goto after_call_1;
            }
            Scheduler.Cycles += 50;
            Recomp.NoteBlock(ctx, 0x027eb650);
            // Events are handled only once the cycle count reaches the next scheduled event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb650);
            uint sp = ctx.R13;
            // Six words are pushed, lowest register at the lowest address, so the epilogue can
            // read them back from sp+0 upward in the same order.
            uint stack_addr = sp - 0x18;
            Mem.Write32(stack_addr, ctx.R2);
            Mem.Write32(stack_addr + 0x4, ctx.R3);
            Mem.Write32(stack_addr + 0x8, ctx.R4);
            Mem.Write32(stack_addr + 0xc, ctx.R5);
            Mem.Write32(stack_addr + 0x10, ctx.R6);
            Mem.Write32(stack_addr + 0x14, ctx.R14);
            // The discount for a sequential multi-word store is removed from the cycle count that
            // was charged at entry.
            Scheduler.Cycles -= SequentialSaving(stack_addr, 6);
            ctx.R13 = (uint)(sp - 0x18);
            ctx.R4 = Loads.Word(0x027eb6a8);
            ctx.R6 = ctx.R0;
            // R4 keeps the literal pointer address, so the base can be read again after the call,
            // which may change R0 to R3.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R5 = ctx.R1;
            ctx.R0 = (uint)(ctx.R0 + 0x238);
            // The two adds give base + 0x638 in total.
            ctx.R0 = (uint)(ctx.R0 + 0x400);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb670;
            Recomp.PushActiveCall(0x027eb670);
            Funcs.FUN_037FDE80(ctx);
            Recomp.PopActiveCall();
            // During an unwind, a call site that cannot take over the resume returns at once,
            // leaving the rest of the body unexecuted and the stack frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb670)) return;
        after_call:
            Scheduler.Cycles += 0x42;
            ctx.R0 = Loads.Word(0x027eb6ac);
            ctx.R1 = 0;
            // The multiply cost depends on the value of the multiplier in R0, so it is charged
            // before R0 is overwritten by the product.
            Scheduler.Cycles += 2 + UnsignedMultiply(ctx.R0);
            ulong mul = (ulong)ctx.R6 * ctx.R0;
            ctx.R0 = (uint)mul;
            ctx.R12 = (uint)(mul >> 32);
            // The zero goes into the stack slot that held the saved R2, so it serves as the stack
            // argument and the epilogue later reloads R2 from this slot.
            Mem.Write32(ctx.R13, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R1 = ctx.R0 >> 6;
            ctx.R0 = (uint)(ctx.R2 + 0x238);
            ctx.R3 = ctx.R5;
            ctx.R0 = (uint)(ctx.R0 + 0x400);
            ctx.R2 = ctx.R12 >> 6;
            // R1:R2 is the 64-bit product shifted right by 6. For example, with product
            // 0x1_0000_0040 the low word is 0x40 and the high word is 1, which gives R1 = 0x1 |
            // 0x04000000 = 0x04000001 and R2 = 0.
            ctx.R1 = ctx.R1 | ctx.R12 << 26;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb6a0;
            Recomp.PushActiveCall(0x027eb6a0);
            Funcs.FUN_037FDD9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb6a0)) return;
        after_call_1:
            Scheduler.Cycles += 0xa;
            uint sp2 = ctx.R13;
            uint stack_addr2 = sp2 + 0;
            ctx.R2 = Mem.Read32(stack_addr2);
            ctx.R3 = Mem.Read32(stack_addr2 + 0x4);
            ctx.R4 = Mem.Read32(stack_addr2 + 0x8);
            ctx.R5 = Mem.Read32(stack_addr2 + 0xc);
            ctx.R6 = Mem.Read32(stack_addr2 + 0x10);
            ctx.R14 = Mem.Read32(stack_addr2 + 0x14);
            Scheduler.Cycles -= SequentialSaving(stack_addr2, 6);
            ctx.R13 = (uint)(sp2 + 0x18);
            // Returning means jumping to the popped R14, which may differ from the entry R14 if
            // the stack was changed.
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                // A target inside this method's own body cannot be resumed from here and raises
                // JumpError. Any other mismatch is run as an indirect jump, followed by a tail
                // jump back toward return_target.
                if ((target & ~1) is >= 0x027eb652 and < 0x027eb6a8) throw Recomp.JumpError("FUN_027EB650", 0x027eb6a4, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            // Bit 5 of CPSR (Thumb state) is set from bit 0 of R14, so the return resumes in the
            // instruction set that the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Like FUN_027EB650, but the scaled value (R6 * literal) &gt;&gt; 6 is first passed as a
        /// 64-bit R0:R1, with R2:R3 = 1000:0, to FUN_037FB4E4. Its 64-bit result in R0:R1 then goes
        /// to FUN_037FDD9C as R1:R2.
        /// </summary>
        public static void FUN_027EB6B0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb6b0);
            uint return_target = (uint)(ctx.R14 & ~1);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027eb6d0)) goto after_call;
                if (Recomp.TakePendingResume(0x027eb6f4)) goto after_call_1;
                // Three call sites mean three resume labels. The one chosen must match the call
                // that was active when the unwind began.
                if (Recomp.TakePendingResume(0x027eb718)) goto after_call_2;
            }
            Scheduler.Cycles += 50;
            Recomp.NoteBlock(ctx, 0x027eb6b0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb6b0);
            uint sp = ctx.R13;
            uint stack_addr = sp - 0x18;
            Mem.Write32(stack_addr, ctx.R3);
            Mem.Write32(stack_addr + 0x4, ctx.R4);
            Mem.Write32(stack_addr + 0x8, ctx.R5);
            Mem.Write32(stack_addr + 0xc, ctx.R6);
            Mem.Write32(stack_addr + 0x10, ctx.R7);
            Mem.Write32(stack_addr + 0x14, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(stack_addr, 6);
            ctx.R13 = (uint)(sp - 0x18);
            ctx.R4 = Loads.Word(0x027eb720);
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R5 = ctx.R1;
            ctx.R0 = (uint)(ctx.R0 + 0x238);
            ctx.R0 = (uint)(ctx.R0 + 0x400);
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb6d0;
            Recomp.PushActiveCall(0x027eb6d0);
            Funcs.FUN_037FDE80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb6d0)) return;
        after_call:
            Scheduler.Cycles += 0x26;
            ctx.R0 = Loads.Word(0x027eb724);
            // R7 is set to zero once and reused, both as the high word of the 1000 argument and as
            // the zero stack word before the last call.
            ctx.R7 = 0;
            Scheduler.Cycles += 2 + UnsignedMultiply(ctx.R0);
            ulong mul = (ulong)ctx.R6 * ctx.R0;
            ctx.R0 = (uint)mul;
            ctx.R2 = (uint)(mul >> 32);
            ctx.R0 = ctx.R0 >> 6;
            ctx.R3 = ctx.R7;
            ctx.R1 = ctx.R2 >> 6;
            ctx.R0 = ctx.R0 | ctx.R2 << 26;
            // 0x3e8 is 1000. Together with R3 = 0 it forms the 64-bit second operand.
            ctx.R2 = 0x3e8;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb6f4;
            Recomp.PushActiveCall(0x027eb6f4);
            Funcs.FUN_037FB4E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb6f4)) return;
        after_call_1:
            Scheduler.Cycles += 0x34;
            // This overwrites the saved-R3 slot, so the epilogue reloads R3 as this zero unless
            // the callee changes the slot.
            Mem.Write32(ctx.R13, ctx.R7);
            // The base is read through R4 before R4 is replaced by the low result word. Swapping
            // these two lines would dereference the result instead of the pointer.
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R4 = ctx.R0;
            ctx.R0 = (uint)(ctx.R2 + 0x238);
            ctx.R0 = (uint)(ctx.R0 + 0x400);
            ctx.R3 = ctx.R5;
            // R0:R1 from FUN_037FB4E4 move to R2 (high) and R1 (low, by way of R4) so that R0 is
            // free for base+0x638.
            ctx.R2 = ctx.R1;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb718;
            Recomp.PushActiveCall(0x027eb718);
            Funcs.FUN_037FDD9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb718)) return;
        after_call_2:
            Scheduler.Cycles += 0xa;
            uint sp2 = ctx.R13;
            uint stack_addr2 = sp2 + 0;
            ctx.R3 = Mem.Read32(stack_addr2);
            ctx.R4 = Mem.Read32(stack_addr2 + 0x4);
            ctx.R5 = Mem.Read32(stack_addr2 + 0x8);
            ctx.R6 = Mem.Read32(stack_addr2 + 0xc);
            ctx.R7 = Mem.Read32(stack_addr2 + 0x10);
            ctx.R14 = Mem.Read32(stack_addr2 + 0x14);
            Scheduler.Cycles -= SequentialSaving(stack_addr2, 6);
            ctx.R13 = (uint)(sp2 + 0x18);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                if ((target & ~1) is >= 0x027eb6b2 and < 0x027eb720) throw Recomp.JumpError("FUN_027EB6B0", 0x027eb71c, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Pushes no frame. It loads the base pointer, adds 0x638 in R0, and tail-jumps to the
        /// address held in a second literal, leaving R1 to R3 and R14 as the caller set them, so
        /// the target returns straight to the caller.
        /// </summary>
        public static void FUN_027EB728(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb728);
            uint return_target = (uint)(ctx.R14 & ~1);
            Scheduler.Cycles += 0x1e;
            Recomp.NoteBlock(ctx, 0x027eb728);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb728);
            ctx.R0 = Loads.Word(0x027eb740);
            ctx.R12 = Loads.Word(0x027eb744);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R0 = (uint)(ctx.R0 + 0x238);
            ctx.R0 = (uint)(ctx.R0 + 0x400);
            // The jump target comes from R12. If it equals the return address, the method simply
            // returns without calling anything.
            uint target = ctx.R12;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                if ((target & ~1) is >= 0x027eb72a and < 0x027eb740) throw Recomp.JumpError("FUN_027EB728", 0x027eb73c, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Splits a transfer at a limit. The length in R2 is rounded up to even, and if source plus
        /// length passes the literal limit, FUN_037FE7E4 runs on the part below the limit. A second
        /// call then handles the remainder, starting at the end address minus a halfword read from
        /// memory.
        /// </summary>
        public static void FUN_027EB748(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb748);
            uint return_target = (uint)(ctx.R14 & ~1);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027eb788)) goto after_call;
                if (Recomp.TakePendingResume(0x027eb7b4)) goto after_call_1;
            }
            Scheduler.Cycles += 0x50;
            Recomp.NoteBlock(ctx, 0x027eb748);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb748);
            uint sp = ctx.R13;
            uint stack_addr = sp - 0x18;
            Mem.Write32(stack_addr, ctx.R3);
            Mem.Write32(stack_addr + 0x4, ctx.R4);
            Mem.Write32(stack_addr + 0x8, ctx.R5);
            Mem.Write32(stack_addr + 0xc, ctx.R6);
            Mem.Write32(stack_addr + 0x10, ctx.R7);
            Mem.Write32(stack_addr + 0x14, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(stack_addr, 6);
            ctx.R13 = (uint)(sp - 0x18);
            ctx.R3 = Loads.Word(0x027eb7bc);
            // Rounding up to even: 5 becomes 6, and 6 stays 6.
            ctx.R2 = ctx.R2 + 1;
            ctx.R5 = ctx.R1;
            ctx.R2 = ctx.R2 & ~1u;
            ctx.R1 = ctx.R5 + ctx.R2;
            // Compares the end address R1 with the limit R3 as unsigned values. C && !Z means the
            // end lies strictly above the limit, and an end equal to the limit needs no split.
            var comp_nlhs = ctx.R1; var comp_nrhs = ctx.R3; var comp_nres = comp_nlhs - comp_nrhs; ctx.N = (int)comp_nres < 0; ctx.Z = comp_nres == 0; ctx.C = comp_nlhs >= comp_nrhs; ctx.V = ((int)((comp_nlhs ^ comp_nrhs) & (comp_nlhs ^ comp_nres)) < 0);
            ctx.R6 = ctx.R0;
            if (ctx.C && !ctx.Z) ctx.R4 = (uint)(ctx.R3 - ctx.R5);
            // For example, R5 = 0x100, a length of 0x20 and a limit of 0x110 give R4 = 0x10 for
            // the first call and R7 = 0x10 for the remainder.
            if (ctx.C && !ctx.Z) ctx.R7 = (uint)(ctx.R2 - ctx.R4);
            if (!ctx.C || ctx.Z) ctx.R4 = ctx.R2;
            // No split: one call covers the whole even length, and R7 = 0 skips the second call.
            if (!ctx.C || ctx.Z) ctx.R7 = 0;
            ctx.R0 = ctx.R5;
            // The caller's R1 goes out in R0 and the caller's R0 in R1, so the two pointer
            // arguments arrive swapped.
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb788;
            Recomp.PushActiveCall(0x027eb788);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb788)) return;
        after_call:
            Scheduler.Cycles += 0x8;
            var comp_nlhs_1 = ctx.R7; var comp_nrhs_1 = (uint)0; var comp_nres_1 = comp_nlhs_1 - comp_nrhs_1; ctx.N = (int)comp_nres_1 < 0; ctx.Z = comp_nres_1 == 0; ctx.C = comp_nlhs_1 >= comp_nrhs_1; ctx.V = ((int)((comp_nlhs_1 ^ comp_nrhs_1) & (comp_nlhs_1 ^ comp_nres_1)) < 0);
            // With no remainder, only the skipped block's cycles are charged, and control falls
            // through to the epilogue.
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
            } else {
            Scheduler.Cycles += 0x2a;
            ctx.R0 = Loads.Word(0x027eb7c0);
            ctx.R3 = ctx.R5 + ctx.R4;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R2 = ctx.R7;
            ctx.R0 = (uint)(ctx.R0 + 0x300);
            // The halfword at base+0x3de is subtracted from the end of the first chunk to give the
            // address for the remainder.
            ctx.R0 = Loads.Halfword(ctx.R0 + 0xde);
            ctx.R1 = ctx.R6 + ctx.R4;
            ctx.R0 = ctx.R3 - ctx.R0;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb7b4;
            Recomp.PushActiveCall(0x027eb7b4);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb7b4)) return;
            }
        after_call_1:
            Scheduler.Cycles += 0xa;
            uint sp2 = ctx.R13;
            uint stack_addr2 = sp2 + 0;
            ctx.R3 = Mem.Read32(stack_addr2);
            ctx.R4 = Mem.Read32(stack_addr2 + 0x4);
            ctx.R5 = Mem.Read32(stack_addr2 + 0x8);
            ctx.R6 = Mem.Read32(stack_addr2 + 0xc);
            ctx.R7 = Mem.Read32(stack_addr2 + 0x10);
            ctx.R14 = Mem.Read32(stack_addr2 + 0x14);
            Scheduler.Cycles -= SequentialSaving(stack_addr2, 6);
            ctx.R13 = (uint)(sp2 + 0x18);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                // A popped R14 equal to the second call's return address jumps back to the
                // epilogue, which pops another frame from the current sp.
                if ((target & ~1) == 0x027eb7b4) goto after_call_1;
                if ((target & ~1) is >= 0x027eb74a and < 0x027eb7bc) throw Recomp.JumpError("FUN_027EB748", 0x027eb7b8, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Pushes no frame. It rounds the length in R2 up to even, swaps R0 and R1 through R3, and
        /// tail-jumps to the literal target, which then returns directly to the caller.
        /// </summary>
        public static void FUN_027EB7C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb7c4);
            uint return_target = (uint)(ctx.R14 & ~1);
            Scheduler.Cycles += 0x1e;
            Recomp.NoteBlock(ctx, 0x027eb7c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb7c4);
            ctx.R12 = Loads.Word(0x027eb7e0);
            ctx.R3 = ctx.R0;
            ctx.R2 = ctx.R2 + 1;
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R3;
            ctx.R2 = ctx.R2 & ~1u;
            uint target = ctx.R12;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                if ((target & ~1) is >= 0x027eb7c6 and < 0x027eb7e0) throw Recomp.JumpError("FUN_027EB7C4", 0x027eb7dc, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Calls FUN_037FE7E4 with R0 = the caller's R1, R1 = the caller's R0 and R2 = 0x24. When
        /// R3 is nonzero, it calls it again with R0 = the caller's R2, R1 = the caller's R0 + 0x24
        /// and R2 = R3 rounded up to even.
        /// </summary>
        public static void FUN_027EB7E4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb7e4);
            uint return_target = (uint)(ctx.R14 & ~1);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027eb804)) goto after_call;
                if (Recomp.TakePendingResume(0x027eb820)) goto after_call_1;
            }
            Scheduler.Cycles += 0x2e;
            Recomp.NoteBlock(ctx, 0x027eb7e4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb7e4);
            uint sp = ctx.R13;
            uint stack_addr = sp - 0x10;
            Mem.Write32(stack_addr, ctx.R4);
            Mem.Write32(stack_addr + 0x4, ctx.R5);
            Mem.Write32(stack_addr + 0x8, ctx.R6);
            Mem.Write32(stack_addr + 0xc, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(stack_addr, 4);
            ctx.R13 = (uint)(sp - 0x10);
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R2;
            ctx.R0 = ctx.R1;
            // R3 is kept in R4 because the first call may change R3, and the zero test comes after
            // it.
            ctx.R4 = ctx.R3;
            ctx.R1 = ctx.R6;
            ctx.R2 = 0x24;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb804;
            Recomp.PushActiveCall(0x027eb804);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb804)) return;
        after_call:
            Scheduler.Cycles += 0x8;
            var comp_nlhs_2 = ctx.R4; var comp_nrhs_2 = (uint)0; var comp_nres_2 = comp_nlhs_2 - comp_nrhs_2; ctx.N = (int)comp_nres_2 < 0; ctx.Z = comp_nres_2 == 0; ctx.C = comp_nlhs_2 >= comp_nrhs_2; ctx.V = ((int)((comp_nlhs_2 ^ comp_nrhs_2) & (comp_nlhs_2 ^ comp_nres_2)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
            } else {
            Scheduler.Cycles += 0x14;
            // For example, R3 = 7 gives R2 = 8.
            ctx.R2 = ctx.R4 + 1;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R6 + 0x24;
            ctx.R2 = ctx.R2 & ~1u;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb820;
            Recomp.PushActiveCall(0x027eb820);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb820)) return;
            }
        after_call_1:
            Scheduler.Cycles += 0xa;
            uint sp2 = ctx.R13;
            uint stack_addr2 = sp2 + 0;
            ctx.R4 = Mem.Read32(stack_addr2);
            ctx.R5 = Mem.Read32(stack_addr2 + 0x4);
            ctx.R6 = Mem.Read32(stack_addr2 + 0x8);
            ctx.R14 = Mem.Read32(stack_addr2 + 0xc);
            Scheduler.Cycles -= SequentialSaving(stack_addr2, 4);
            ctx.R13 = (uint)(sp2 + 0x10);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                // A popped R14 equal to the second call's return address re-enters the epilogue
                // instead of raising JumpError.
                if ((target & ~1) == 0x027eb820) goto after_call_1;
                if ((target & ~1) is >= 0x027eb7e6 and < 0x027eb828) throw Recomp.JumpError("FUN_027EB7E4", 0x027eb824, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }

        /// <summary>
        /// Same sequence as FUN_027EB7E4, except that the second call's R1 is the caller's R0 +
        /// 0x28 rather than + 0x24, so the four bytes after the first 0x24 are not passed to either
        /// call.
        /// </summary>
        public static void FUN_027EB828(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027eb828);
            uint return_target = (uint)(ctx.R14 & ~1);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027eb848)) goto after_call;
                if (Recomp.TakePendingResume(0x027eb864)) goto after_call_1;
            }
            Scheduler.Cycles += 0x2e;
            Recomp.NoteBlock(ctx, 0x027eb828);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027eb828);
            uint sp = ctx.R13;
            uint stack_addr = sp - 0x10;
            Mem.Write32(stack_addr, ctx.R4);
            Mem.Write32(stack_addr + 0x4, ctx.R5);
            Mem.Write32(stack_addr + 0x8, ctx.R6);
            Mem.Write32(stack_addr + 0xc, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(stack_addr, 4);
            ctx.R13 = (uint)(sp - 0x10);
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R2;
            ctx.R0 = ctx.R1;
            ctx.R4 = ctx.R3;
            ctx.R1 = ctx.R6;
            ctx.R2 = 0x24;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb848;
            Recomp.PushActiveCall(0x027eb848);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb848)) return;
        after_call:
            Scheduler.Cycles += 0x8;
            var comp_nlhs_3 = ctx.R4; var comp_nrhs_3 = (uint)0; var comp_nres_3 = comp_nlhs_3 - comp_nrhs_3; ctx.N = (int)comp_nres_3 < 0; ctx.Z = comp_nres_3 == 0; ctx.C = comp_nlhs_3 >= comp_nrhs_3; ctx.V = ((int)((comp_nlhs_3 ^ comp_nrhs_3) & (comp_nlhs_3 ^ comp_nres_3)) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += 0x16;
            } else {
            Scheduler.Cycles += 0x14;
            ctx.R2 = ctx.R4 + 1;
            ctx.R0 = ctx.R5;
            // The offset is 0x28, which differs from the first call's 0x24 length.
            ctx.R1 = ctx.R6 + 0x28;
            ctx.R2 = ctx.R2 & ~1u;
            Scheduler.Cycles += 4;
            ctx.R14 = 0x027eb864;
            Recomp.PushActiveCall(0x027eb864);
            Funcs.FUN_037FE7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027eb864)) return;
            }
        after_call_1:
            Scheduler.Cycles += 0xa;
            uint sp2 = ctx.R13;
            uint stack_addr2 = sp2 + 0;
            ctx.R4 = Mem.Read32(stack_addr2);
            ctx.R5 = Mem.Read32(stack_addr2 + 0x4);
            ctx.R6 = Mem.Read32(stack_addr2 + 0x8);
            ctx.R14 = Mem.Read32(stack_addr2 + 0xc);
            Scheduler.Cycles -= SequentialSaving(stack_addr2, 4);
            ctx.R13 = (uint)(sp2 + 0x10);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, thumb: (target & 1) != 0);
            if ((target & ~1) != return_target)
            {
                // A popped R14 equal to the second call's return address jumps back to the
                // epilogue and pops another frame.
                if ((target & ~1) == 0x027eb864) goto after_call_1;
                if ((target & ~1) is >= 0x027eb82a and < 0x027eb86c) throw Recomp.JumpError("FUN_027EB828", 0x027eb868, target);
                uint post_ret = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, post_ret, return_target);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1) << 5), 0xff);
        }
    }
}
