/*
 * Returns in R0 the low 16 bits of the word at byte offset 0x14C in the structure whose pointer is
 * stored at 0x021166ac + 4, or 0 when that pointer is null. The read is placed between calls to
 * FUN_02004984 and FUN_02004998. R4 and the link register are kept on the emulated stack
 * meanwhile, and each fetch, load and jump is charged to Scheduler.Cycles. Labels after each call
 * let an unwinding run resume mid-function, and the closing pop either returns normally or
 * dispatches to the popped address.
 */
using LibRecomp;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.Arm;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200B018(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200B018u);
            // Entry return address without its Thumb bit, kept for the comparison made after the
            // final pop.
            uint lr_0 = ctx.R14 & ~1u;
            // A pending resume address listed here skips the prologue and jumps to the matching
            // label after a call or at a branch target.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200B01Eu)) goto L_0x0200B01E;
                if (Recomp.TakePendingResume(0x0200B02Eu)) goto L_0x0200B02E;
                if (Recomp.TakePendingResume(0x0200B030u)) goto L_0x0200B030;
                if (Recomp.TakePendingResume(0x0200B034u)) goto L_0x0200B034;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b000, 3, true);
            Recomp.NoteBlock(ctx, 0x0200b018);
            // Events due by now are handled before the stack push.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200b018);
            }
            // Two-word frame: R4 at the new SP and R14 just above it, with SP lowered by 8 until
            // the epilogue.
            uint sp_1 = ctx.R13;
            uint addr_2 = sp_1 - 0x8u;
            Memory.Write32(addr_2, ctx.R4);
            Memory.Write32(addr_2 + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, true);
            ctx.R13 = sp_1 - 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // Thumb return address 0x0200b01e with bit 0 set; the active-call record uses the
            // address without the bit.
            ctx.R14 = 0x0200b01f;
            Recomp.PushActiveCall(0x0200b01e);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // During an unwind, this function continues only if TryResumeAt takes this site;
            // otherwise it returns at once.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b01e))
            {
                return;
            }
            L_0x0200B01E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b000, 1, true) + CPUTiming.FetchCycles(0x0200b020, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b03c);
            ctx.R1 = 0x021166acu;
            // Loads the pointer stored at 0x021166b0. Comparing it with 0 sets Z only for a null
            // pointer, which selects the zero path.
            ctx.R2 = Loads.Word(ctx.R1 + 0x4u);
            uint num_1 = ctx.R2;
            uint num_2 = 0x0u;
            uint res_3 = num_1 - num_2;
            ctx.Z = (res_3 == 0) ? true : false;
            ctx.C = (num_1 >= num_2) ? true : false;
            ctx.V = ((int)(((num_1 ^ num_2) & (num_1 ^ res_3))) < 0) ? true : false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b02e, true);
                goto L_0x0200B02E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b020, 4, true);
            // 0x53 << 2 = 0x14C, the byte offset of the word loaded into R4. Bit 30 of 0x53 is
            // clear, so C ends false.
            ctx.R1 = 0x53u;
            uint val_3 = ctx.R1 << 0x2;
            ctx.N = ((int)(val_3) < 0) ? true : false;
            ctx.Z = (val_3 == 0) ? true : false;
            ctx.C = ((ctx.R1 & 0x40000000u) != 0) ? true : false;
            ctx.R1 = val_3;
            ctx.R4 = Loads.Word(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b030, true);
            goto L_0x0200B030;
            L_0x0200B02E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b020, 1, true);
            // Null pointer: R4 becomes 0, with N clear and Z set.
            uint val_2 = 0x0u;
            ctx.N = ((int)(val_2) < 0) ? true : false;
            ctx.Z = (val_2 == 0) ? true : false;
            ctx.R4 = val_2;
            L_0x0200B030:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b020, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            // R0 still holds FUN_02004984's result, since only R1, R2 and R4 changed after that
            // call.
            ctx.R14 = 0x0200b035;
            Recomp.PushActiveCall(0x0200b034);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b034))
            {
                return;
            }
            L_0x0200B034:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b020, 3, true);
            // The left shift by 16 and then the right shift by 16 zero-extend the low halfword.
            // For example, R4 = 0x12345678 gives R0 = 0x00005678. The carry is bit 15 of R4 << 16,
            // which is always 0, and N is always clear.
            ctx.R0 = ctx.R4 << 0x10;
            uint val_4 = ctx.R0 >> 0x10;
            ctx.N = ((int)(val_4) < 0) ? true : false;
            ctx.Z = (val_4 == 0) ? true : false;
            ctx.C = ((ctx.R0 & 0x8000u) != 0) ? true : false;
            ctx.R0 = val_4;
            // Pops R4 and the return address from the frame pushed on entry and restores SP.
            uint sp_2 = ctx.R13;
            uint addr_3 = sp_2;
            ctx.R4 = Memory.Read32(addr_3);
            uint value_3 = Memory.Read32(addr_3 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 2, false);
            ctx.R13 = sp_2 + 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, ((value_3 & 1u) != 0));
            // A popped address of 0x0200b02e or 0x0200b030 jumps to its label. Other addresses
            // from 0x0200b01a to 0x0200b03f raise JumpError, and anything else goes through
            // IndirectJump and TailJump.
            if ((value_3 & ~1u) != lr_0)
            {
                switch (value_3 & ~1u)
                {
                    case 0x0200b02eu:
                        goto L_0x0200B02E;
                    case 0x0200b030u:
                        goto L_0x0200B030;
                }
                if ((value_3 & ~1u) - (0x0200b01au) is >= 0x0u and < 0x26u)
                {
                    throw Recomp.JumpError("FUN_0200B018", 0x0200b038u, value_3);
                }
                uint returnAddr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, returnAddr_2, lr_0);
            }
            // CPSR bit 5 is the Thumb flag, taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_3 & 1u) << 5, 0xFF);
        }
    }
}
