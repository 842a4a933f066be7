/*
 * Runs one guest Thumb routine on the emulated ARM9 register context. It saves R4 and the return
 * address, calls a routine on its argument, builds a 16-byte stack record from that result and the
 * argument, and passes the record to a second routine. The low halfword of that call's result
 * goes, with R1 = 4100 and a word read from a fixed guest address plus 16, to a third routine. If
 * that returns a non-zero pointer whose word at +40 is non-zero, an indirect call picks a mode
 * from 0 to 3, which is passed with that word plus 68 to a final routine. Every path returns 0 in
 * R0, and the resume labels after each call let an unwinding call stack re-enter mid-routine.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02038CC4(RecompContext ctx)
        {
        Recomp.NoteEntry(33787076u);
        // The return address with the Thumb bit cleared; the epilogue compares the popped PC
        // against it to tell a normal return from a jump elsewhere.
        uint returnFuncTarget = ctx.R14 & ~1u;
        if (Recomp.HasPendingResume)
        {
            // When execution re-enters this routine during a resume, the recorded address selects
            // the label to continue at instead of rerunning the prologue.
            if (Recomp.TakePendingResume(33787086u)) goto __resume_33787086;
            if (Recomp.TakePendingResume(33787104u)) goto __resume_33787104;
            if (Recomp.TakePendingResume(33787120u)) goto __resume_33787120;
            if (Recomp.TakePendingResume(33787138u)) goto __resume_33787138;
            if (Recomp.TakePendingResume(33787160u)) goto __block_0x02038D18;
            if (Recomp.TakePendingResume(33787164u)) goto __block_0x02038D1C;
            if (Recomp.TakePendingResume(33787168u)) goto __block_0x02038D20;
            if (Recomp.TakePendingResume(33787172u)) goto __block_0x02038D24;
            if (Recomp.TakePendingResume(33787174u)) goto __block_0x02038D26;
            if (Recomp.TakePendingResume(33787182u)) goto __resume_33787182;
        }
        // block 0x02038CC4
        Scheduler.Cycles += CPUTiming.FetchCycles(33787072u, 5, true);
        Recomp.NoteBlock(ctx, 33787076u);
        // Scheduled events are serviced only here, once the cycle count reaches the next event.
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33787076u);
        uint sp_22 = ctx.R13;
        uint addr = sp_22 - 8;
        // Pushes R4 and the return address as a pair just below SP, with R4 at the lower address;
        // the epilogue pops them in this same order, so the two layouts must stay matched.
        Memory.Write32(addr, ctx.R4);
        Memory.Write32((uint)(addr + 4), ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, true);
        ctx.R13 = sp_22 - 8;
        // Reserves the 16-byte local record filled before the second call; the epilogue releases
        // it with the matching +16.
        ctx.R13 -= 16;
        // Copies the argument in R0 into R4 so it survives the call; adding zero leaves C and V
        // clear and sets N and Z from the argument.
        uint rn_5 = ctx.R0;
        uint op2_5 = 0u;
        uint result_5 = (uint)((uint)rn_5 + (uint)op2_5);
        ctx.N = (int)result_5 < 0;
        ctx.Z = result_5 == 0;
        ctx.C = (uint)result_5 < (uint)rn_5;
        ctx.V = (int)(((uint)rn_5 ^ result_5) & ((uint)op2_5 ^ result_5)) < 0;
        ctx.R4 = (uint)result_5;
        Scheduler.Cycles += CPUTiming.JumpCycles(34231084u, true);
        // LR gets the resume address with its low bit set. If the callee is unwinding and this
        // address is not the resume point, the routine returns at once and lets the unwind
        // continue.
        ctx.R14 = 33787087u;
        Recomp.PushActiveCall(33787086u);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787086u)) return;
__resume_33787086:
        // block 0x02038CCE
        Scheduler.Cycles += CPUTiming.FetchCycles(33787072u, 9, true);
        // Builds the record at SP: offsets 0 and 8 hold the first call's result, offsets 4 and 12
        // hold the saved argument, and R0 points at the record with R1 = 0 for the next call.
        ctx.R1 = ctx.R13;
        Memory.Write32((uint)(ctx.R13 + 8), ctx.R0);
        Memory.Write32(ctx.R13, ctx.R0);
        uint rn_6 = ctx.R1;
        uint op2_6 = 0u;
        uint result_6 = (uint)((uint)rn_6 + (uint)op2_6);
        ctx.C = (uint)result_6 < (uint)rn_6;
        ctx.V = (int)(((uint)rn_6 ^ result_6) & ((uint)op2_6 ^ result_6)) < 0;
        ctx.R0 = (uint)result_6;
        uint op2_7 = 0u;
        ctx.N = (int)op2_7 < 0;
        ctx.Z = op2_7 == 0;
        ctx.R1 = op2_7;
        Memory.Write32((uint)(ctx.R13 + 12), ctx.R4);
        Memory.Write32((uint)(ctx.R13 + 4), ctx.R4);
        Scheduler.Cycles += CPUTiming.JumpCycles(33762564u, true);
        ctx.R14 = 33787105u;
        Recomp.PushActiveCall(33787104u);
        Funcs.FUN_02032D04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787104u)) return;
__resume_33787104:
        // block 0x02038CE0
        Scheduler.Cycles += CPUTiming.FetchCycles(33787104u, 8, true);
        // Keeps only the low 16 bits of the result, in R2; for example 0x00012345 becomes 0x2345.
        ctx.R0 = ctx.R0 << 16;
        ctx.R2 = ctx.R0 >> 16;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33787188u);
        // R0 becomes the word stored at a fixed guest address. That word plus 16 is passed
        // together with R1 = 4100 and the halfword in R2.
        ctx.R0 = 35242192u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33787192u);
        ctx.R1 = 4100u;
        ctx.R0 = Loads.Word(ctx.R0);
        uint rn_7 = ctx.R0;
        uint op2_8 = 16u;
        uint result_7 = (uint)((uint)rn_7 + (uint)op2_8);
        ctx.N = (int)result_7 < 0;
        ctx.Z = result_7 == 0;
        ctx.C = (uint)result_7 < (uint)rn_7;
        ctx.V = (int)(((uint)rn_7 ^ result_7) & ((uint)op2_8 ^ result_7)) < 0;
        ctx.R0 = (uint)result_7;
        Scheduler.Cycles += CPUTiming.JumpCycles(34331800u, true);
        ctx.R14 = 33787121u;
        Recomp.PushActiveCall(33787120u);
        Funcs.FUN_020BDC98(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787120u)) return;
__resume_33787120:
        // block 0x02038CF0
        Scheduler.Cycles += CPUTiming.FetchCycles(33787104u, 2, true);
        uint rn_8 = ctx.R0;
        uint op2_10 = 0u;
        uint result_9 = (uint)((uint)rn_8 - (uint)op2_10);
        ctx.Z = result_9 == 0;
        ctx.C = (uint)rn_8 >= (uint)op2_10;
        ctx.V = (int)(((uint)rn_8 ^ (uint)op2_10) & ((uint)rn_8 ^ result_9)) < 0;
        // A zero result skips all remaining work and goes straight to the epilogue, which returns
        // 0.
        if (ctx.Z == true)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33787182u, true);
            goto __block_0x02038D2E;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33787104u, 3, true);
        // The word at offset 40 of the returned pointer is kept in R4 for the final call; if it is
        // zero, the routine also ends early.
        ctx.R4 = Loads.Word((uint)(ctx.R0 + 40));
        uint rn_10 = ctx.R4;
        uint op2_11 = 0u;
        uint result_11 = (uint)((uint)rn_10 - (uint)op2_11);
        ctx.N = (int)result_11 < 0;
        ctx.Z = result_11 == 0;
        ctx.C = (uint)rn_10 >= (uint)op2_11;
        ctx.V = (int)(((uint)rn_10 ^ (uint)op2_11) & ((uint)rn_10 ^ result_11)) < 0;
        if (ctx.Z == true)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33787182u, true);
            goto __block_0x02038D2E;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33787104u, 3, true) + CPUTiming.FetchCycles(33787136u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(33787196u);
        // Calls, through the lookup of call targets, the function whose address is stored at
        // offset 28 of the structure that a fixed guest address points to. The low bit of that
        // address decides the jump timing.
        ctx.R0 = 35244460u;
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word((uint)(ctx.R1 + 28));
        uint r12_6 = ctx.R1;
        ctx.R14 = 33787139u;
        Scheduler.Cycles += CPUTiming.JumpCycles(r12_6, (r12_6 & 1) != 0);
        ctx.R14 = 33787139u;
        Recomp.LookupFunc(r12_6)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787138u)) return;
__resume_33787138:
        // block 0x02038D02
        Scheduler.Cycles += CPUTiming.FetchCycles(33787136u, 2, true);
        uint rn_13 = ctx.R0;
        uint op2_15 = 5u;
        uint result_15 = (uint)((uint)rn_13 - (uint)op2_15);
        ctx.Z = result_15 == 0;
        ctx.C = (uint)rn_13 >= (uint)op2_15;
        // This is an unsigned-higher test. Results above 5, which include any value with the top
        // bit set, skip the table and select mode 0; results 0 to 5 index the table.
        if (ctx.C == true && ctx.Z != true)
        {
            Scheduler.Cycles += CPUTiming.JumpCycles(33787172u, true);
            goto __block_0x02038D24;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(33787136u, 6, true);
        // Reads one byte from a table in guest code memory at the result's offset and adds it to a
        // base address to form the branch target. The byte stays non-negative through the 16-bit
        // sign extension because its bit 15 is clear.
        ctx.R0 += 33787148u;
        ctx.R0 = Memory.Read8((uint)(ctx.R0 + 6));
        ctx.R0 = ctx.R0 << 16;
        ctx.R0 = (uint)((int)ctx.R0 >> 16);
        uint sw_target_30 = (uint)(33787156u + (uint)ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(sw_target_30, true);
        switch (sw_target_30 & ~1u)
        {
            case 33787160:
                goto __block_0x02038D18;
            case 33787164:
                goto __block_0x02038D1C;
            case 33787168:
                goto __block_0x02038D20;
            case 33787172:
                goto __block_0x02038D24;
        }
        // Any target that is not one of the four case blocks stops emulation with an error rather
        // than jumping elsewhere.
        throw Recomp.SwitchError("FUN_02038CC4", 33787152u, sw_target_30);
__block_0x02038D18:
        // block 0x02038D18
        Scheduler.Cycles += CPUTiming.FetchCycles(33787136u, 2, true);
        // Each case block sets only R1, the mode for the final call, and then joins the shared
        // block.
        ctx.R1 = 2u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33787174u, true);
        goto __block_0x02038D26;
__block_0x02038D1C:
        // block 0x02038D1C
        Scheduler.Cycles += CPUTiming.FetchCycles(33787136u, 2, true);
        ctx.R1 = 3u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33787174u, true);
        goto __block_0x02038D26;
__block_0x02038D20:
        // block 0x02038D20
        Scheduler.Cycles += CPUTiming.FetchCycles(33787168u, 2, true);
        ctx.R1 = 1u;
        Scheduler.Cycles += CPUTiming.JumpCycles(33787174u, true);
        goto __block_0x02038D26;
__block_0x02038D24:
        // block 0x02038D24
        Scheduler.Cycles += CPUTiming.FetchCycles(33787168u, 1, true);
        ctx.R1 = 0u;
        // Fall through to 0x02038D26
        goto __block_0x02038D26;
__block_0x02038D26:
        // block 0x02038D26
        Scheduler.Cycles += CPUTiming.FetchCycles(33787168u, 4, true);
        // R0 becomes the saved field plus 68, and R1 still holds the mode chosen above.
        ctx.R4 += 68;
        uint rn_16 = ctx.R4;
        uint op2_17 = 0u;
        uint result_17 = (uint)((uint)rn_16 + (uint)op2_17);
        ctx.N = (int)result_17 < 0;
        ctx.Z = result_17 == 0;
        ctx.C = (uint)result_17 < (uint)rn_16;
        ctx.V = (int)(((uint)rn_16 ^ result_17) & ((uint)op2_17 ^ result_17)) < 0;
        ctx.R0 = (uint)result_17;
        Scheduler.Cycles += CPUTiming.JumpCycles(33762012u, true);
        ctx.R14 = 33787183u;
        Recomp.PushActiveCall(33787182u);
        Funcs.FUN_02032ADC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33787182u)) return;
__resume_33787182:
__block_0x02038D2E:
        // block 0x02038D2E
        uint target_48;
        // The loop only gives the fallback path something to break out of on its way to FuncExit;
        // every other path leaves with a goto.
        do
        {
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33787168u, 3, true);
            uint op2_18 = 0u;
            ctx.N = (int)op2_18 < 0;
            ctx.Z = op2_18 == 0;
            // Sets the return value to 0, frees the record, then pops R4 and the return address
            // pushed in the prologue.
            ctx.R0 = op2_18;
            ctx.R13 += 16;
            uint addr_48 = ctx.R13;
            uint lr_save_48 = addr_48;
            ctx.R4 = Memory.Read32(lr_save_48);
            target_48 = Memory.Read32((uint)(lr_save_48 + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(lr_save_48, 2, false);
            ctx.R13 = addr_48 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(target_48, (target_48 & 1) != 0);
            // A return to the caller's address ends the routine normally.
            if ((target_48 & ~1u) == returnFuncTarget) goto FuncExit;
            // A popped address that matches a label inside this routine continues at that label.
            switch (target_48 & ~1u)
            {
                case 33787138:
                    goto __resume_33787138;
                case 33787160:
                    goto __block_0x02038D18;
                case 33787164:
                    goto __block_0x02038D1C;
                case 33787168:
                    goto __block_0x02038D20;
                case 33787172:
                    goto __block_0x02038D24;
                case 33787174:
                    goto __block_0x02038D26;
                case 33787182:
                    goto __resume_33787182;
            }
            // Any other address inside this routine's range has no label, so it is reported as an
            // error.
            if ((target_48 & ~1u) >= 0x02038CC6 && (target_48 & ~1u) <= 0x02038D3F) throw Recomp.JumpError("FUN_02038CC4", 33787186u, target_48);
            uint lr_tail_48 = ctx.R14;
            // Addresses outside the routine run as an indirect jump, followed by a tail jump that
            // returns toward this routine's caller.
            Recomp.IndirectJump(ctx, target_48);
            Recomp.TailJump(ctx, lr_tail_48, returnFuncTarget);
            break;
        } while (true);
        // This sets the Thumb bit (0x20) of CPSR from the low bit of the return address, so the
        // caller continues in the state it called from.
        FuncExit:
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target_48 & 1) << 5), 255);
        }
    }
}
