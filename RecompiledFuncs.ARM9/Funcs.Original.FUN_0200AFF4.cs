/*
 * Runs a short Thumb routine against the ARM9 state in ctx and returns a 16-bit field in R0. The
 * field sits at byte offset 0x150 of the structure whose pointer is stored at 0x021166ac + 4, and
 * the result is 0 when that pointer is null. R4 and the link register are saved on the emulated
 * stack, and the read happens between calls to FUN_02004984 and FUN_02004998. Scheduler.Cycles is
 * charged for every fetch, load and jump. Labels after each call let an unwinding run resume
 * mid-function, and the final pop compares the popped address with the one captured at entry to
 * choose how to return.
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
        public static void FUN_0200AFF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0200AFF4u);
            // Caller's return address with bit 0 cleared; the closing pop compares against it to
            // tell a plain return from a jump elsewhere.
            uint lr_0 = ctx.R14 & ~1u;
            // On a resumed run, a matching pending address jumps straight to its label, skipping
            // the prologue and any calls before it; with no match, execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0200AFFAu)) goto L_0x0200AFFA;
                if (Recomp.TakePendingResume(0x0200B00Au)) goto L_0x0200B00A;
                if (Recomp.TakePendingResume(0x0200B00Cu)) goto L_0x0200B00C;
                if (Recomp.TakePendingResume(0x0200B010u)) goto L_0x0200B010;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200afe0, 3, true);
            Recomp.NoteBlock(ctx, 0x0200aff4);
            // Due scheduler events are serviced once the cycle counter reaches NextEvent, before
            // any guest register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0200aff4);
            }
            // Pushes R4 at SP-8 and R14 at SP-4, so SP drops by 8; the epilogue reads them back in
            // the same order.
            uint sp_1 = ctx.R13;
            uint addr_2 = sp_1 - 0x8u;
            Memory.Write32(addr_2, ctx.R4);
            Memory.Write32(addr_2 + 0x4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 2, true);
            ctx.R13 = sp_1 - 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
            // The return address 0x0200affa with bit 0 set marks a Thumb return; PushActiveCall
            // records it without that bit.
            ctx.R14 = 0x0200affb;
            Recomp.PushActiveCall(0x0200affa);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress, execution continues below only when TryResumeAt accepts
            // this return site; otherwise the function is abandoned here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200affa))
            {
                return;
            }
            L_0x0200AFFA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200afe0, 3, true) + CPUTiming.FetchCycles(0x0200b000, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200b014);
            ctx.R1 = 0x021166acu;
            // R2 gets the pointer stored at 0x021166b0. A compare with zero leaves C set and V
            // clear for any value, so only Z drives the branch.
            ctx.R2 = Loads.Word(ctx.R1 + 0x4u);
            uint num_1 = ctx.R2;
            uint num_2 = 0x0u;
            uint res_3 = num_1 - num_2;
            ctx.Z = (res_3 == 0) ? true : false;
            ctx.C = (num_1 >= num_2) ? true : false;
            ctx.V = ((int)(((num_1 ^ num_2) & (num_1 ^ res_3))) < 0) ? true : false;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b00a, true);
                goto L_0x0200B00A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b000, 4, true);
            // 0x15 << 4 = 0x150 is the byte offset of the halfword loaded into R4. Bit 28 of 0x15
            // is clear, so C ends false.
            ctx.R1 = 0x15u;
            uint val_3 = ctx.R1 << 0x4;
            ctx.N = ((int)(val_3) < 0) ? true : false;
            ctx.Z = (val_3 == 0) ? true : false;
            ctx.C = ((ctx.R1 & 0x10000000u) != 0) ? true : false;
            ctx.R1 = val_3;
            ctx.R4 = Loads.Halfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200b00c, true);
            goto L_0x0200B00C;
            L_0x0200B00A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b000, 1, true);
            // Null-pointer path: R4 = 0, with N cleared and Z set.
            uint val_2 = 0x0u;
            ctx.N = ((int)(val_2) < 0) ? true : false;
            ctx.Z = (val_2 == 0) ? true : false;
            ctx.R4 = val_2;
            L_0x0200B00C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0200b000, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
            // R0 is not written between the two calls, so FUN_02004998 receives whatever
            // FUN_02004984 returned in R0.
            ctx.R14 = 0x0200b011;
            Recomp.PushActiveCall(0x0200b010);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200b010))
            {
                return;
            }
            L_0x0200B010:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200b000, 2, true);
            // Adding zero copies R4 into R0 as the return value, so C and V always end false. For
            // example, a halfword of 0 sets Z.
            uint num_5 = ctx.R4;
            uint num_6 = 0x0u;
            uint res_13 = num_5 + num_6;
            ctx.N = ((int)(res_13) < 0) ? true : false;
            ctx.Z = (res_13 == 0) ? true : false;
            ctx.C = (res_13 < num_5) ? true : false;
            ctx.V = ((int)(((num_5 ^ res_13) & (num_6 ^ res_13))) < 0) ? true : false;
            ctx.R0 = res_13;
            // Restores R4 and the saved return address from the two pushed words, then raises SP
            // by 8.
            uint sp_2 = ctx.R13;
            uint addr_3 = sp_2;
            ctx.R4 = Memory.Read32(addr_3);
            uint value_3 = Memory.Read32(addr_3 + 0x4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 2, false);
            ctx.R13 = sp_2 + 0x8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_3, ((value_3 & 1u) != 0));
            // A popped address other than the entry return address is dispatched. The two
            // in-function branch targets jump to their labels, any other address from 0x0200aff6
            // to 0x0200b017 raises JumpError, and the rest go through IndirectJump and then
            // TailJump.
            if ((value_3 & ~1u) != lr_0)
            {
                switch (value_3 & ~1u)
                {
                    case 0x0200b00au:
                        goto L_0x0200B00A;
                    case 0x0200b00cu:
                        goto L_0x0200B00C;
                }
                if ((value_3 & ~1u) - (0x0200aff6u) is >= 0x0u and < 0x22u)
                {
                    throw Recomp.JumpError("FUN_0200AFF4", 0x0200b012u, value_3);
                }
                uint returnAddr_2 = ctx.R14;
                Recomp.IndirectJump(ctx, value_3);
                Recomp.TailJump(ctx, returnAddr_2, lr_0);
            }
            // CPSR bit 5 is the Thumb flag. It follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (value_3 & 1u) << 5, 0xFF);
        }
    }
}
