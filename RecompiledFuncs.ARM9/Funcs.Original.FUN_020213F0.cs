/*
 * Runs the Thumb routine at guest address 0x020213F0 against a RecompContext, keeping registers,
 * flags, the stack in emulated memory and the scheduler's cycle count in step. FUN_020213F0 is a
 * loop over numbered blocks: each block performs its instructions and charges its cycles, then
 * either falls into the next block after a call or jumps by setting block and continuing. It saves
 * r4–r7 and lr, then calls FUN_0201FB78, FUN_0201FC84 and FUN_02020D10. It returns 0 if the first
 * call gives 0 or the third gives nonzero; otherwise it runs FUN_0201FBE8, FUN_0201F970,
 * FUN_0201F9A0 and FUN_0201F9C8 and returns 1. Each call is wrapped in
 * PushActiveCall/PopActiveCall, so an unwinding run can resume at any block start listed at entry.
 */
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using System;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments come in r0–r3 and on the caller's stack, all read through ctx, and the result
        /// goes back in ctx.R0.
        /// </summary>
        public static void FUN_020213F0(RecompContext ctx)
        {
            Recomp.NoteEntry(33690608u);
            // The caller's lr with the Thumb bit cleared; every pop of pc below compares against
            // it to tell an ordinary return from a jump elsewhere.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            uint block = 33690608u;
            // The list holds every block start except the entry, and the first one
            // TakePendingResume accepts becomes the starting block; if none is accepted, execution
            // starts at the entry.
            if (Recomp.HasPendingResume)
            {
                foreach (uint resumePoint in new uint[] {
                    33690626u, 33690636u, 33690644u, 33690662u, 33690672u,
                    33690678u, 33690694u, 33690702u, 33690710u, 33690720u })
                {
                    if (Recomp.TakePendingResume(resumePoint))
                    {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // Each if below handles one block. A block that ends in a call sets block to the next
            // start, so the following if runs in the same pass; continue restarts the chain from
            // the top to reach a block by jump.
            while (true)
            {
            if (block == 33690608u)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33690592u, 8, true) + CPUTiming.FetchCycles(33690624u, 1, true);

            Recomp.NoteBlock(ctx, 33690608u);
            // Pending events are serviced only at entry, once the accumulated cycles reach
            // Scheduler.NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33690608u);
            }

            // Emulates push {r4-r7, lr}: five words go below sp, with r4 at the lowest address and
            // lr at the highest, and the sequential-access saving is subtracted from the cycle
            // count.
            uint stackBase = ctx.R13;
            uint stackAddr = stackBase - 0x14u;
            Write32(stackAddr, ctx.R4);
            Write32(stackAddr + 0x4u, ctx.R5);
            Write32(stackAddr + 0x8u, ctx.R6);
            Write32(stackAddr + 0xCu, ctx.R7);
            Write32(stackAddr + 0x10u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 5, true);
            ctx.R13 = stackBase - 0x14u;
            // After this second decrement the frame is 0x20 bytes, so sp+0x20 through sp+0x2C are
            // the caller's sp+0 through sp+0xC, the fifth to eighth arguments; sp+4 keeps the
            // incoming r2 because r2 is reused at once.
            ctx.R13 = ctx.R13 - 0xCu;
            // str r2, [sp, #0x4]
            Write32(ctx.R13 + 0x4u, ctx.R2);

            // mov r2, r3
            ctx.R2 = ctx.R3;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // adds r7, r1, #0x0
            {
                // adds with #0 copies r1 into r7 and sets flags from it; C is always false because
                // result equals lhs, and V is always false because rhs is 0.
                uint lhs = ctx.R1; uint rhs = 0x0u; uint result = lhs + rhs;

                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R7 = result;
            }

            // ldr r4, [sp, #0x20]
            ctx.R4 = Loads.Word(ctx.R13 + 0x20u);
            // lr gets the return point with bit 0 set (33690626 + 1), marking Thumb code;
            // FUN_0201FB78 sees the incoming r0 and r1, and r2 holding the incoming r3.
            Scheduler.Cycles += CPUTiming.JumpCycles(33684344u, true); ctx.R14 = 33690627u;
            Recomp.PushActiveCall(33690626u);
            Funcs.FUN_0201FB78(ctx);
            Recomp.PopActiveCall();
            // After the callee returns, an unwind in progress ends this frame unless TryResumeAt
            // accepts this return point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690626u)) return;
            block = 33690626u;
            }

            if (block == 33690626u)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33690624u, 2, true);

            // adds r6, r0, #0x0
            {
                uint lhs = ctx.R0; uint rhs = 0x0u; uint result = lhs + rhs;

                // r6 keeps FUN_0201FB78's result for later blocks; only Z decides the branch
                // below.
                ctx.Z = result == 0; ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R6 = result;
            }

            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33690636u, true); block = 33690636u; }
            else {
            // Zero result: frees the 0xC local bytes, sets r0 to 0 and pops the saved registers
            // and pc.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33690624u, 3, true);

            // add sp, sp, #0xc
            ctx.R13 = ctx.R13 + 0xCu;
            // mov r0, #0x0
            {
                uint rhs = 0x0u; {
                    uint result = rhs;

                    ctx.N = (int)result < 0; ctx.Z = result == 0; 
                    ctx.R0 = rhs;
                }
            }

            uint stackBase = ctx.R13;
            uint stackAddr = stackBase;
            // ldmia sp!, {r4-r7, pc}
            ctx.R4 = Read32(stackAddr); ctx.R5 = Read32(stackAddr + 0x4u); ctx.R6 = Read32(stackAddr + 0x8u); ctx.R7 = Read32(stackAddr + 0xCu); 
            uint pop_pc = Read32(stackAddr + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 5, false);
            ctx.R13 = stackBase + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_pc, (pop_pc & 1u) != 0u);
            // A popped pc other than the caller's return address goes to a block of this function
            // if it matches one, raises JumpError if it falls anywhere else inside the function,
            // and is dispatched through IndirectJump and TailJump otherwise.
            if ((pop_pc & 0xFFFFFFFEu) != returnAddress) {
                switch (pop_pc & 0xFFFFFFFEu) {
                case 33690636u: block = 33690636u; continue;
                case 33690678u: block = 33690678u; continue;
                }
                // The unsigned subtraction limits the check to [33690610, 33690726): 33690624
                // gives 14 < 0x74 and throws, while any address below 33690610 wraps to a huge
                // value and goes to the indirect jump.
                if ((pop_pc & 0xFFFFFFFEu) - 33690610u < 0x74u) { throw Recomp.JumpError("FUN_020213F0", 33690634u, pop_pc); }
                // lr is captured before IndirectJump changes the context, and TailJump receives it
                // along with this function's returnAddress.
                uint tailReturn = ctx.R14; Recomp.IndirectJump(ctx, pop_pc); Recomp.TailJump(ctx, tailReturn, returnAddress);
            }
            // Copies bit 0 of the return address into CPSR bit 5 (Thumb state) before returning.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc & 1u) << 5), 0xFF); return;
            }
            }

            // FUN_0201FC84 gets r0 = the incoming r1 (kept in r7) and r1 = FUN_0201FB78's result.
            if (block == 33690636u)
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(33690624u, 4, true);

            // mov r0, r7
            ctx.R0 = ctx.R7;
            // adds r1, r6, #0x0
            {
                uint lhs = ctx.R6; uint rhs = 0x0u; uint result = lhs + rhs;

                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R1 = result;
            }

            // bl 0x0201fc84
            Scheduler.Cycles += CPUTiming.JumpCycles(33684612u, true); ctx.R14 = 33690645u;
            Recomp.PushActiveCall(33690644u);
            Funcs.FUN_0201FC84(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690644u)) return;
            block = 33690644u;
            }

            if (block == 33690644u)
            {
            // FUN_02020D10 gets r0 = the incoming r2 saved at sp+4, r1 = 6, r2 = FUN_0201FC84's
            // result and r3 = 0, with the address of the local word at sp+8 as its stacked
            // argument at [sp].
            Scheduler.Cycles += CPUTiming.FetchCycles(33690624u, 6, true) + CPUTiming.FetchCycles(33690656u, 3, true);

            // adds r2, r0, #0x0
            {
                uint lhs = ctx.R0; uint rhs = 0x0u; uint result = lhs + rhs;

                ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R2 = result;
            }

            // add r0, sp, #0x8
            ctx.R0 = ctx.R13 + 0x8u;
            // str r0, [sp, #0x0]
            Write32(ctx.R13, ctx.R0);
            // ldr r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 0x4u);
            // mov r1, #0x6
            ctx.R1 = 0x6u;
            // mov r3, #0x0
            ctx.R3 = 0u;
            // mov r7, #0x0
            {
                // r7 is cleared because it is the value returned on the path through FUN_0201FBE0.
                uint rhs = 0x0u; {
                    uint result = rhs;

                    ctx.N = (int)result < 0; ctx.Z = result == 0; 
                    ctx.R7 = rhs;
                }
            }

            // bl 0x02020d10
            Scheduler.Cycles += CPUTiming.JumpCycles(33688848u, true); ctx.R14 = 33690663u;
            Recomp.PushActiveCall(33690662u);
            Funcs.FUN_02020D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690662u)) return;
            block = 33690662u;
            }

            if (block == 33690662u)
            {
            // A zero result from FUN_02020D10 branches to 33690678; any other value calls
            // FUN_0201FBE0 with FUN_0201FB78's result and then returns 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33690656u, 2, true);

            // cmp r0, #0x0
            ctx.Z = ctx.R0 == 0;

            // beq 0x02021436
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33690678u, true); block = 33690678u; continue; }

            Scheduler.Cycles += CPUTiming.FetchCycles(33690656u, 3, true);

            // adds r0, r6, #0x0
            {
                uint lhs = ctx.R6; uint rhs = 0x0u; uint result = lhs + rhs;

                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result;
            }

            // bl 0x0201fbe0
            Scheduler.Cycles += CPUTiming.JumpCycles(33684448u, true); ctx.R14 = 33690673u;
            Recomp.PushActiveCall(33690672u);
            Funcs.FUN_0201FBE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690672u)) return;
            block = 33690672u;
            }

            if (block == 33690672u)
            {
            // Frees the 0xC local bytes and returns r7, which is 0, through the same
            // pop-and-dispatch logic as the other exits.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33690656u, 3, true);

            // add sp, sp, #0xc
            ctx.R13 = ctx.R13 + 0xCu;
            // adds r0, r7, #0x0
            {
                uint lhs = ctx.R7; uint rhs = 0x0u; uint result = lhs + rhs;

                ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
                ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result;
            }

            // ldmia sp!, {r4-r7, pc}
            uint stackBase = ctx.R13;
            uint stackAddr = stackBase;
            ctx.R4 = Read32(stackAddr); ctx.R5 = Read32(stackAddr + 0x4u); ctx.R6 = Read32(stackAddr + 0x8u); ctx.R7 = Read32(stackAddr + 0xCu); 
            uint pop_pc = Read32(stackAddr + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 5, false);
            ctx.R13 = stackBase + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_pc, (pop_pc & 1u) != 0u);
            if ((pop_pc & 0xFFFFFFFEu) != returnAddress) {
                switch (pop_pc & 0xFFFFFFFEu) {
                case 33690636u: block = 33690636u; continue;
                case 33690678u: block = 33690678u; continue;
                }
                // Same range check as the first exit; only the address reported to JumpError
                // differs.
                if ((pop_pc & 0xFFFFFFFEu) - 33690610u < 0x74u) { throw Recomp.JumpError("FUN_020213F0", 33690676u, pop_pc); }
                uint tailReturn = ctx.R14; Recomp.IndirectJump(ctx, pop_pc); Recomp.TailJump(ctx, tailReturn, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc & 1u) << 5), 0xFF); return;
            }

            if (block == 33690678u)
            {
            // Loads r2 = the sixth argument, r3 = the local word at sp+8 whose address went to
            // FUN_02020D10, r1 = the word at r2+0x18, and r2 = the word at r4 (r4 holds the fifth
            // argument) after r1 is formed.
            Scheduler.Cycles += CPUTiming.FetchCycles(33690656u, 5, true) + CPUTiming.FetchCycles(33690688u, 3, true);

            // ldr r2, [sp, #0x24]
            ctx.R2 = Loads.Word(ctx.R13 + 0x24u);
            // ldr r3, [sp, #0x8]
            ctx.R3 = Loads.Word(ctx.R13 + 0x8u);
            // ldr r1, [r2, #0x18]
            ctx.R1 = Loads.Word(ctx.R2 + 0x18u);
            // mov r0, r6
            ctx.R0 = ctx.R6;
            // adds r1, r2, r1
            {
            // r1 becomes the sixth argument plus the offset stored at its +0x18: if r2 =
            // 0x02100000 and that word is 0x40, r1 = 0x02100040.
            uint lhs = ctx.R2; uint rhs = ctx.R1; uint result = lhs + rhs;

            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R1 = result;
            }
            // ldr r2, [r4, #0x0]
            ctx.R2 = Loads.Word(ctx.R4);
            // bl 0x0201fbe8
            Scheduler.Cycles += CPUTiming.JumpCycles(33684456u, true); ctx.R14 = 33690695u;
            // FUN_0201FBE8 gets r0 = FUN_0201FB78's result, r1 = that offset address, r2 = the
            // word at r4 and r3 = the local word.
            Recomp.PushActiveCall(33690694u);
            Funcs.FUN_0201FBE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690694u)) return;
            block = 33690694u;
            }

            if (block == 33690694u)
            {
            // Passes the incoming r0 (kept in r5) and the byte at r4+6 to FUN_0201F970.
            Scheduler.Cycles += CPUTiming.FetchCycles(33690688u, 4, true);

            // ldrb r1, [r4, #0x6]
            ctx.R1 = Read8(ctx.R4 + 0x6u);
            // adds r0, r5, #0x0
            {
            uint lhs = ctx.R5; uint rhs = 0x0u; uint result = lhs + rhs;

            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result;
            }
            // bl 0x0201f970
            Scheduler.Cycles += CPUTiming.JumpCycles(33683824u, true); ctx.R14 = 33690703u;
            Recomp.PushActiveCall(33690702u);
            Funcs.FUN_0201F970(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690702u)) return;
            block = 33690702u;
            }

            if (block == 33690702u)
            {
            // Same as the previous block, but with the byte at r4+7 and FUN_0201F9A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(33690688u, 4, true);

            // ldrb r1, [r4, #0x7]
            ctx.R1 = Read8(ctx.R4 + 0x7u);
            // adds r0, r5, #0x0
            {
            uint lhs = ctx.R5; uint rhs = 0x0u; uint result = lhs + rhs;

            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result;
            }
            // bl 0x0201f9a0
            Scheduler.Cycles += CPUTiming.JumpCycles(33683872u, true); ctx.R14 = 33690711u;
            Recomp.PushActiveCall(33690710u);
            Funcs.FUN_0201F9A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690710u)) return;
            block = 33690710u;
            }

            if (block == 33690710u)
            {
            // r1 and r2 are the seventh and eighth arguments, the caller's sp+8 and sp+0xC seen
            // through the 0x20-byte frame.
            Scheduler.Cycles += CPUTiming.FetchCycles(33690688u, 5, true);

            // ldr r1, [sp, #0x28]
            ctx.R1 = Loads.Word(ctx.R13 + 0x28u);
            // ldr r2, [sp, #0x2c]
            ctx.R2 = Loads.Word(ctx.R13 + 0x2cu);
            // adds r0, r5, #0x0
            {
            uint lhs = ctx.R5; uint rhs = 0x0u; uint result = lhs + rhs;

            ctx.N = (int)result < 0; ctx.Z = result == 0; ctx.C = result < lhs; 
            ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0; ctx.R0 = result;
            }
            // bl 0x0201f9c8
            Scheduler.Cycles += CPUTiming.JumpCycles(33683912u, true); ctx.R14 = 33690721u;
            Recomp.PushActiveCall(33690720u);
            Funcs.FUN_0201F9C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33690720u)) return;
            block = 33690720u;
            }

            if (block == 33690720u)
            {
            // This exit is reached only after all four trailing calls and returns 1, using the
            // same pop and dispatch as the other exits.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33690720u, 3, true);

            // movs r0, #0x1
            {
                uint rhs = 0x1u; {
                    uint result = rhs;

                    ctx.N = (int)result < 0; ctx.Z = result == 0; 
                    ctx.R0 = rhs;
                }
            }

            // add sp, sp, #0xc
            ctx.R13 = ctx.R13 + 0xCu;
            // ldmia sp!, {r4-r7, pc}
            uint stackBase = ctx.R13;
            uint stackAddr = stackBase;
            ctx.R4 = Read32(stackAddr); ctx.R5 = Read32(stackAddr + 0x4u); ctx.R6 = Read32(stackAddr + 0x8u); ctx.R7 = Read32(stackAddr + 0xCu); 
            uint pop_pc = Read32(stackAddr + 0x10u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 5, false);
            ctx.R13 = stackBase + 0x14u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_pc, (pop_pc & 1u) != 0u);
            if ((pop_pc & 0xFFFFFFFEu) != returnAddress) {
                switch (pop_pc & 0xFFFFFFFEu) {
                case 33690636u: block = 33690636u; continue;
                case 33690678u: block = 33690678u; continue;
                }
                // Same range check again; the reported address identifies this exit.
                if ((pop_pc & 0xFFFFFFFEu) - 33690610u < 0x74u) { throw Recomp.JumpError("FUN_020213F0", 33690724u, pop_pc); }
                uint tailReturn = ctx.R14; Recomp.IndirectJump(ctx, pop_pc); Recomp.TailJump(ctx, tailReturn, returnAddress);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((pop_pc & 1u) << 5), 0xFF);
            return;
            }
            }
        }
    }
}
