/*
 * Runs one ARM9 guest routine as a loop that dispatches between code blocks, working on the
 * registers in ctx, emulated memory and the scheduler's cycle counter. It saves R4-R7 and the link
 * register, keeps the incoming R0, calls FUN_020A532C, and then calls FUN_0205C7B4 with 1. It then
 * reads a signed byte at 0x0219F80C. Unless that byte is 1, it calls FUN_0203C160 and
 * FUN_02045898, repeats FUN_0203C0D8 and FUN_02045898 while the latter returns nonzero, and stores
 * 1 in the byte. Both paths meet at FUN_02049724, call FUN_0205C7B4 with 0 and pass the kept
 * argument with FUN_02049724's result to FUN_020A4490, then return 1 in R0.
 */
using System;
using System.Runtime;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02049C98(RecompContext ctx)
        {
            // FUN_02049C98 @ 0x02049C98
            LibRecomp.ARM9.Recomp.NoteEntry(0x02049C98);
            // Bit 0 of R14 marks a Thumb caller, so it is cleared to get a plain address. The
            // epilogue compares the popped address with this value to tell an ordinary return from
            // a jump elsewhere. For example, R14 = 0x02001235 gives 0x02001234.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEU;
            uint block = 0x02049C98;
            // While a resume is pending, the points are tried in order, and the first one
            // TakePendingResume accepts becomes the starting block. Execution then continues after
            // a call or at the loop head instead of rerunning the prologue. Each point matches a
            // case label below. If none is accepted, block keeps the entry address.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                uint[] resumePoints = {
                    0x02049CA2, 0x02049CB0, 0x02049CC4, 0x02049CDA, 0x02049CE2, 0x02049CE8, 0x02049CFA,
                    0x02049CFE, 0x02049D04, 0x02049D0C, 0x02049D12, 0x02049D16, 0x02049D1E, 0x02049D26,
                };
                foreach (uint resumePoint in resumePoints) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(resumePoint)) {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // Each case is one straight-line block that sets block to its successor and continues.
            // Control therefore moves through repeated switch dispatches and ends only through a
            // return or a throw.
            while (true) {
                switch (block) {
                    case 0x02049C98: {
                        // Fetch cycles are added before the event check, so the check sees the
                        // cost of this block's first instructions.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049C80, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049CA0, 1, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049C98);
                        // The same NoteBlock and event check is repeated at the loop head
                        // 0x02049CE2, so every pass of the loop gives due events a chance to run.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049C98);
                        }
                        // Pushes R4-R7 and R14 as five words below SP, with the lowest register at
                        // the lowest address, which is the layout the epilogue at 0x02049D26 reads
                        // back. Example: SP = 0x02100000 puts R4 at 0x020FFFEC and R14 at
                        // 0x020FFFFC.
                        uint stackPointer = ctx.R13;
                        uint frame = stackPointer - 0x14;
                        NTRModern.ARM9.Memory.Write32(frame, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(frame + 0x4, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(frame + 0x8, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(frame + 0xc, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(frame + 0x10, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 5, true);
                        // SP drops 0x14 for the saved registers, then 0x1C more for a local area,
                        // 0x30 in all. The epilogue undoes the two steps in reverse order.
                        ctx.R13 = stackPointer - 0x14;
                        ctx.R13 = ctx.R13 - 0x1c;
                        // Adding zero copies R0 into R4 as a flag-setting move, so C and V always
                        // end false while N and Z follow the value; for example, R0 = 0x80000000
                        // gives N true and Z false. R4 keeps the incoming argument because the
                        // call below overwrites R0.
                        uint operand = ctx.R0;
                        uint result = operand + 0x0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R4 = result;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a532c, true);
                        // The return site plus 1 goes into R14, with bit 0 marking Thumb state.
                        // PushActiveCall and PopActiveCall bracket the callee with this site.
                        ctx.R14 = 0x02049ca3;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049ca2);
                        Funcs.FUN_020A532C(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        // During an unwind, this method ends here unless TryResumeAt accepts this
                        // return site; otherwise execution goes on at the return block. Every call
                        // below follows the same pattern.
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049ca2)) {
                            return;
                        }
                        block = 0x02049CA2;
                        continue;
                    }
                    case 0x02049CA2: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ca0, 7, true);
                        // FUN_020A532C's result is kept at SP+0x14 and SP+0xC, and the incoming
                        // argument from R4 at SP+0x18 and SP+0x10. SP+0x10 is read back at
                        // 0x02049D1E.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x14, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0xc, ctx.R0);
                        // R0 = 1 is the argument to FUN_0205C7B4, which is called again with 0 at
                        // 0x02049D16. A move of an immediate changes only N and Z here.
                        ctx.R0 = 0x1;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x18, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x10, ctx.R4);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4, true);
                        ctx.R14 = 0x02049cb1;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049cb0);
                        Funcs.FUN_0205C7B4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049cb0)) {
                            return;
                        }
                        block = 0x02049CB0;
                        continue;
                    }
                    case 0x02049CB0: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ca0, 7, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d2c);
                        ctx.R0 = 0x020fcdec;
                        // R4 becomes zero and serves as the zero source here and for the stack
                        // arguments at 0x02049CC4. The halfword written is at 0x020FCDEC + 2 =
                        // 0x020FCDEE.
                        ctx.R4 = 0x0;
                        NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x2, (ushort)(ctx.R4));
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d30);
                        ctx.R0 = 0x0219f80c;
                        // The byte is sign-extended, so 0xFF reads as 0xFFFFFFFF (-1) rather than
                        // 255. It then fails the compare with 1 below.
                        ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
                        uint value = ctx.R0;
                        // Z is set only when the byte is exactly 1. For example, byte 0x01 gives
                        // difference 0 and branches to 0x02049D0C, which skips the sequence ending
                        // at 0x02049D04, the one place in this method that stores 1 into this
                        // byte.
                        uint difference = value - 0x1;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= 0x1;
                        ctx.V = (int)((value ^ 0x1U) & (value ^ difference)) < 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049d0c, true);
                            block = 0x02049D0C;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ca0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049cc0, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d34);
                        // On the not-equal path, a literal-pool word is loaded into R0 as the
                        // argument to FUN_0203C160.
                        ctx.R0 = 0xd1ec0725;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c160, true);
                        ctx.R14 = 0x02049cc5;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049cc4);
                        Funcs.FUN_0203C160(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049cc4)) {
                            return;
                        }
                        block = 0x02049CC4;
                        continue;
                    }
                    case 0x02049CC4: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049cc0, 11, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d38);
                        // R5 and R6 are callee-saved under the ARM calling convention and are not
                        // reloaded later. Each FUN_02045898 call in this method therefore receives
                        // the same first two arguments.
                        ctx.R5 = 0x5181015a;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d3c);
                        ctx.R6 = 0x6d7fa213;
                        // R0-R3 become R5, R6, 0 and 0, and three zero words go to SP, SP+4 and
                        // SP+8. Those stack words follow the four register arguments.
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R4);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = ctx.R4;
                        uint operand = ctx.R4;
                        uint result = operand + 0x0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R3 = result;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R4);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true);
                        ctx.R14 = 0x02049cdb;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049cda);
                        Funcs.FUN_02045898(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049cda)) {
                            return;
                        }
                        block = 0x02049CDA;
                        continue;
                    }
                    case 0x02049CDA: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049cc0, 2, true);
                        // Subtracting zero leaves C always true and V always false, so only Z
                        // decides the branch. A zero result from FUN_02045898 skips the loop and
                        // goes straight to 0x02049CFE.
                        uint value = ctx.R0;
                        uint difference = value - 0x0;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= 0x0;
                        ctx.V = (int)((value ^ 0x0U) & (value ^ difference)) < 0;
                        if (ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049cfe, true);
                            block = 0x02049CFE;
                            continue;
                        }
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049cc0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ce0, 1, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d40);
                        // R4 now holds the constant that FUN_0203C0D8 receives on each pass, so R7
                        // = 0 takes over as the zero source for the later FUN_02045898 calls.
                        ctx.R4 = 0x7602c7e7;
                        ctx.R7 = 0x0;
                        block = 0x02049CE2;
                        continue;
                    }
                    // Loop head, entered from 0x02049CDA and from the back edge at 0x02049CFA.
                    case 0x02049CE2: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ce0, 3, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02049ce2);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                            LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02049ce2);
                        }
                        // The add of zero is a flag-setting copy of the loop constant from R4 into
                        // R0.
                        uint operand = ctx.R4;
                        uint result = operand + 0x0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R0 = result;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true);
                        ctx.R14 = 0x02049ce9;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049ce8);
                        Funcs.FUN_0203C0D8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049ce8)) {
                            return;
                        }
                        block = 0x02049CE8;
                        continue;
                    }
                    case 0x02049CE8: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ce0, 9, true);
                        // Same arguments as the call at 0x02049CC4, with R7 supplying the zeros in
                        // place of R4.
                        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x4, ctx.R7);
                        ctx.R0 = ctx.R5;
                        ctx.R1 = ctx.R6;
                        ctx.R2 = ctx.R7;
                        uint operand = ctx.R7;
                        uint result = operand + 0x0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R3 = result;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0x8, ctx.R7);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02045898, true);
                        ctx.R14 = 0x02049cfb;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049cfa);
                        Funcs.FUN_02045898(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049cfa)) {
                            return;
                        }
                        block = 0x02049CFA;
                        continue;
                    }
                    case 0x02049CFA: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ce0, 2, true);
                        // A nonzero result loops back to 0x02049CE2. Example: if FUN_02045898
                        // returns 3, then 3, then 0, FUN_0203C0D8 runs twice with the R4 constant
                        // before the exit call at 0x02049CFE.
                        uint value = ctx.R0;
                        uint difference = value - 0x0;
                        ctx.N = (int)difference < 0;
                        ctx.Z = difference == 0;
                        ctx.C = value >= 0x0;
                        ctx.V = (int)((value ^ 0x0U) & (value ^ difference)) < 0;
                        if (!ctx.Z) {
                            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049ce2, true);
                            block = 0x02049CE2;
                            continue;
                        }
                        // A zero result leaves the loop.
                        block = 0x02049CFE;
                        continue;
                    }
                    case 0x02049CFE: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049ce0, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d44);
                        // On exit from the loop, a different literal-pool word in R0 is passed to
                        // FUN_0203C0D8.
                        ctx.R0 = 0x0105f771;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true);
                        ctx.R14 = 0x02049d05;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049d04);
                        Funcs.FUN_0203C0D8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049d04)) {
                            return;
                        }
                        block = 0x02049D04;
                        continue;
                    }
                    case 0x02049D04: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 4, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d30);
                        // Stores 1 into the byte at 0x0219F80C. If the byte is unchanged, a later
                        // run of this method takes the branch at 0x02049CB0 to 0x02049D0C.
                        ctx.R0 = 0x0219f80c;
                        ctx.R1 = 0x1;
                        ctx.N = (int)ctx.R1 < 0;
                        ctx.Z = ctx.R1 == 0;
                        NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R1);
                        // Jumps past 0x02049D0C so that both FUN_0203C0D8 paths meet at
                        // 0x02049D12.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049d12, true);
                        block = 0x02049D12;
                        continue;
                    }
                    case 0x02049D0C: {
                        // Reached from 0x02049CB0 when the byte equals 1. A different literal-pool
                        // word is passed to FUN_0203C0D8, and control then falls into the join
                        // block.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 3, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02049d48);
                        ctx.R0 = 0xe8665244;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203c0d8, true);
                        ctx.R14 = 0x02049d13;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049d12);
                        Funcs.FUN_0203C0D8(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049d12)) {
                            return;
                        }
                        block = 0x02049D12;
                        continue;
                    }
                    // Join point of both paths. FUN_02049724's return value in R0 is the one kept
                    // in R4 by the next block.
                    case 0x02049D12: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 2, true);
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02049724, true);
                        ctx.R14 = 0x02049d17;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049d16);
                        Funcs.FUN_02049724(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049d16)) {
                            return;
                        }
                        block = 0x02049D16;
                        continue;
                    }
                    case 0x02049D16: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 4, true);
                        // R4 keeps FUN_02049724's result across the next call. Only C and V come
                        // from the add, because the move of 0 into R0 that follows sets N and Z.
                        uint operand = ctx.R0;
                        uint result = operand + 0x0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R4 = result;
                        // R0 = 0 for FUN_0205C7B4, the counterpart of the call with 1 at
                        // 0x02049CA2.
                        ctx.R0 = 0x0;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0205c7b4, true);
                        ctx.R14 = 0x02049d1f;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049d1e);
                        Funcs.FUN_0205C7B4(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049d1e)) {
                            return;
                        }
                        block = 0x02049D1E;
                        continue;
                    }
                    case 0x02049D1E: {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d00, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d20, 3, true);
                        // R0 is the incoming argument saved at SP+0x10, and R1 is FUN_02049724's
                        // result copied from R4. Both are passed to FUN_020A4490.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 0x10);
                        uint operand = ctx.R4;
                        uint result = operand + 0x0;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = result < operand;
                        ctx.V = (int)((operand ^ result) & (0x0U ^ result)) < 0;
                        ctx.R1 = result;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020a4490, true);
                        ctx.R14 = 0x02049d27;
                        LibRecomp.ARM9.Recomp.PushActiveCall(0x02049d26);
                        Funcs.FUN_020A4490(ctx);
                        LibRecomp.ARM9.Recomp.PopActiveCall();
                        if(LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02049d26)) {
                            return;
                        }
                        block = 0x02049D26;
                        continue;
                    }
                    case 0x02049D26: {
                        NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02049d20, 3, true);
                        // R0 = 1 is the return value, replacing whatever FUN_020A4490 returned.
                        ctx.R0 = 0x1;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        // Frees the 0x1C local area, then reads back the five pushed words. R4-R7
                        // are restored, and the fifth word becomes the return address. Example: SP
                        // = 0x02100000 at entry gives 0x020FFFD0 in the body, then 0x020FFFEC as
                        // frame, and 0x02100000 again after the final add.
                        ctx.R13 = ctx.R13 + 0x1c;
                        uint frame = ctx.R13;
                        ctx.R4 = NTRModern.ARM9.Memory.Read32(frame);
                        ctx.R5 = NTRModern.ARM9.Memory.Read32(frame + 0x4);
                        ctx.R6 = NTRModern.ARM9.Memory.Read32(frame + 0x8);
                        ctx.R7 = NTRModern.ARM9.Memory.Read32(frame + 0xc);
                        uint load_tmp_0 = NTRModern.ARM9.Memory.Read32(frame + 0x10);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 5, false);
                        ctx.R13 = frame + 0x14;
                        // The jump is charged as Thumb when bit 0 of the popped word is set.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(load_tmp_0, (load_tmp_0 & 1) != 0);
                        uint target = load_tmp_0 & 0xFFFFFFFEU;
                        // An equal address is the ordinary return and goes straight to the CPSR
                        // update below.
                        if (target != returnAddress) {
                            // A popped address that is the start of one of these four blocks
                            // continues inside this method instead of leaving it.
                            switch (target) {
                                case 0x02049ce2:
                                case 0x02049cfe:
                                case 0x02049d0c:
                                case 0x02049d12:
                                    block = target;
                                    continue;
                            }
                            // Unsigned subtraction folds both bounds into one compare, for the
                            // range 0x02049C9A up to but not including 0x02049D4C. Example:
                            // 0x02049D00 gives 0x66 < 0xB2 and throws, while 0x02049C98 wraps to
                            // 0xFFFFFFFE and passes.
                            if (target - 0x02049c9aU < 0xb2U) {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02049C98", 0x02049d2a, load_tmp_0);
                            }
                            // Addresses outside that range leave through IndirectJump. R14 is read
                            // before that call, and the read value goes to TailJump together with
                            // the entry return address before the CPSR update below.
                            uint linkRegister = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, load_tmp_0);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, linkRegister, returnAddress);
                        }
                        // The mask clears CPSR bit 5 (Thumb state), and bit 0 of the popped
                        // address is then copied into it. For example, an odd address sets the bit.
                        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFU | (load_tmp_0 & 1U) << 5, 255);
                        return;
                    }
                }
            }
        }
    }
}
