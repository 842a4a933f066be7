/*
 * Executes the Thumb routine at 0x02019f38 against the ARM9 register context. The routine walks a
 * byte stream whose cursor is the word at offset 8 of the structure passed in R0, and dispatches
 * on the low five bits of each command byte. When the cursor is null or its byte has bit 7 set, it
 * calls FUN_0201AC9C, FUN_02019E94 and FUN_0201ACE0 on the structure and looks again, or it
 * returns 0xff once the word at offset 4 is zero. Codes 0 to 19 go through a halfword jump table
 * to handlers; each handler calls FUN_02019DA0 and FUN_02019E00 with R1 aimed at its own slots in
 * a 160-byte stack frame, then stores the resulting R0 back as the cursor. Codes 20 to 31 return
 * 0xff. After a handler, while the next code is 1, it adds a value written at SP+0 to the cursor,
 * and it returns the first other code; each section adds its fetch cycles, and call sites record
 * resume points so an unwind can re-enter through the goto labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs come through ctx: R0 is the structure pointer, R13 the stack pointer and R14
        /// the return address. The result is returned in R0, either 0xff or a five-bit command code
        /// other than 1. Each of the three epilogues restores R4–R6 and SP from the pushed block
        /// before leaving.
        /// </summary>
        public static void FUN_02019F38(RecompContext ctx)
        {
            // Records entry at the routine's own address before any resume handling or prologue
            // work.
            Recomp.NoteEntry(0x02019f38u);
            // Bit 0 of R14 only marks Thumb state, so it is cleared here. Each epilogue compares
            // the popped link value against this to tell an ordinary return from a jump somewhere
            // else.
            uint returnAddr = ctx.R14 & ~1u;
            // Shared by the three epilogues and the command-table dispatch to hold a computed
            // target with bit 0 cleared.
            uint tail_target;
            // When an unwind is re-entering this routine, each TakePendingResume asks whether the
            // pending address is one of this body's labels, and the first match jumps straight
            // there. That skips the prologue, so the frame, SP and R4–R6 have to already be in the
            // state that label expects. If no address matches, execution falls through to the
            // normal prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02019f44u)) goto resume_0x02019f44;
                if (Recomp.TakePendingResume(0x02019f52u)) goto resume_0x02019f52;
                if (Recomp.TakePendingResume(0x02019f5au)) goto resume_0x02019f5a;
                if (Recomp.TakePendingResume(0x02019f60u)) goto resume_0x02019f60;
                if (Recomp.TakePendingResume(0x02019f6cu)) goto resume_0x02019f6c;
                if (Recomp.TakePendingResume(0x02019f74u)) goto resume_0x02019f74;
                if (Recomp.TakePendingResume(0x02019f7cu)) goto resume_0x02019f7c;
                if (Recomp.TakePendingResume(0x02019f86u)) goto resume_0x02019f86;
                if (Recomp.TakePendingResume(0x02019fbau)) goto resume_0x02019fba;
                if (Recomp.TakePendingResume(0x02019fbeu)) goto resume_0x02019fbe;
                if (Recomp.TakePendingResume(0x02019fc2u)) goto resume_0x02019fc2;
                if (Recomp.TakePendingResume(0x02019fc6u)) goto resume_0x02019fc6;
                if (Recomp.TakePendingResume(0x02019fceu)) goto resume_0x02019fce;
                if (Recomp.TakePendingResume(0x02019fd2u)) goto resume_0x02019fd2;
                if (Recomp.TakePendingResume(0x02019fd8u)) goto resume_0x02019fd8;
                if (Recomp.TakePendingResume(0x02019fe0u)) goto resume_0x02019fe0;
                if (Recomp.TakePendingResume(0x02019fe6u)) goto resume_0x02019fe6;
                if (Recomp.TakePendingResume(0x02019fe8u)) goto resume_0x02019fe8;
                if (Recomp.TakePendingResume(0x02019fecu)) goto resume_0x02019fec;
                if (Recomp.TakePendingResume(0x02019feeu)) goto resume_0x02019fee;
                if (Recomp.TakePendingResume(0x02019ff6u)) goto resume_0x02019ff6;
                if (Recomp.TakePendingResume(0x02019ffau)) goto resume_0x02019ffa;
                if (Recomp.TakePendingResume(0x0201a002u)) goto resume_0x0201a002;
                if (Recomp.TakePendingResume(0x0201a006u)) goto resume_0x0201a006;
                if (Recomp.TakePendingResume(0x0201a00eu)) goto resume_0x0201a00e;
                if (Recomp.TakePendingResume(0x0201a014u)) goto resume_0x0201a014;
                if (Recomp.TakePendingResume(0x0201a018u)) goto resume_0x0201a018;
                if (Recomp.TakePendingResume(0x0201a020u)) goto resume_0x0201a020;
                if (Recomp.TakePendingResume(0x0201a026u)) goto resume_0x0201a026;
                if (Recomp.TakePendingResume(0x0201a02cu)) goto resume_0x0201a02c;
                if (Recomp.TakePendingResume(0x0201a030u)) goto resume_0x0201a030;
                if (Recomp.TakePendingResume(0x0201a036u)) goto resume_0x0201a036;
                if (Recomp.TakePendingResume(0x0201a03eu)) goto resume_0x0201a03e;
                if (Recomp.TakePendingResume(0x0201a042u)) goto resume_0x0201a042;
                if (Recomp.TakePendingResume(0x0201a04au)) goto resume_0x0201a04a;
                if (Recomp.TakePendingResume(0x0201a04cu)) goto resume_0x0201a04c;
                if (Recomp.TakePendingResume(0x0201a050u)) goto resume_0x0201a050;
                if (Recomp.TakePendingResume(0x0201a054u)) goto resume_0x0201a054;
                if (Recomp.TakePendingResume(0x0201a05au)) goto resume_0x0201a05a;
                if (Recomp.TakePendingResume(0x0201a062u)) goto resume_0x0201a062;
                if (Recomp.TakePendingResume(0x0201a068u)) goto resume_0x0201a068;
                if (Recomp.TakePendingResume(0x0201a06eu)) goto resume_0x0201a06e;
                if (Recomp.TakePendingResume(0x0201a076u)) goto resume_0x0201a076;
                if (Recomp.TakePendingResume(0x0201a07eu)) goto resume_0x0201a07e;
                if (Recomp.TakePendingResume(0x0201a084u)) goto resume_0x0201a084;
                if (Recomp.TakePendingResume(0x0201a08au)) goto resume_0x0201a08a;
                if (Recomp.TakePendingResume(0x0201a092u)) goto resume_0x0201a092;
                if (Recomp.TakePendingResume(0x0201a098u)) goto resume_0x0201a098;
                if (Recomp.TakePendingResume(0x0201a0a0u)) goto resume_0x0201a0a0;
                if (Recomp.TakePendingResume(0x0201a0a4u)) goto resume_0x0201a0a4;
                if (Recomp.TakePendingResume(0x0201a0acu)) goto resume_0x0201a0ac;
                if (Recomp.TakePendingResume(0x0201a0b4u)) goto resume_0x0201a0b4;
                if (Recomp.TakePendingResume(0x0201a0b8u)) goto resume_0x0201a0b8;
                if (Recomp.TakePendingResume(0x0201a0beu)) goto resume_0x0201a0be;
                if (Recomp.TakePendingResume(0x0201a0c4u)) goto resume_0x0201a0c4;
                if (Recomp.TakePendingResume(0x0201a0dau)) goto resume_0x0201a0da;
                if (Recomp.TakePendingResume(0x0201a0e2u)) goto resume_0x0201a0e2;
                if (Recomp.TakePendingResume(0x0201a0f6u)) goto resume_0x0201a0f6;
            }
            // The prologue's instructions straddle the 0x02019f40 boundary, so fetch cost is
            // charged against both aligned bases. Every FetchCycles call in this routine uses an
            // aligned base of this kind as its first argument.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f20u, 4, true) + CPUTiming.FetchCycles(0x02019f40u, 2, true);
            Recomp.NoteBlock(ctx, 0x02019f38u);
            // Events are serviced only when the accumulated cycle count has reached the
            // scheduler's next deadline. The same check follows each NoteBlock in this routine, so
            // long loops through the handlers still yield to scheduled events.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02019f38u);
            }
            // Pushes R4, R5, R6 and LR as one block, lowest register at the lowest address, 16
            // bytes below the old SP. The SequentialSaving amount for this four-word burst is
            // taken back off the cycle count.
            uint temp_sp = ctx.R13;
            uint temp_addr = temp_sp - 0x10;
            Memory.Write32(temp_addr, ctx.R4);
            Memory.Write32(temp_addr + 0x4, ctx.R5);
            Memory.Write32(temp_addr + 0x8, ctx.R6);
            Memory.Write32(temp_addr + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_addr, 4, true);
            ctx.R13 = temp_sp - 0x10;
            // Reserves 160 bytes of locals on top of the pushed block. Handlers write through R1
            // into slots from SP+0x00 up to SP+0x9c, all below the saved registers at SP+0xa0,
            // which the epilogues read back after adding 0xa0.
            ctx.R13 = ctx.R13 - 0xa0;
            // R4 keeps the structure pointer for most of the body. R5 points 0x18 bytes into the
            // structure for the FUN_0201AC9C and FUN_0201ACE0 calls, and R6 holds the bit-7 mask
            // 0x80 for the command-byte test. These stay valid across calls because the ARM
            // calling convention treats R4–R6 as callee-saved.
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 0x18;
            ctx.R6 = 0x80;
        // Loop head, entered after the prologue and again from 0x02019f74 whenever the cursor is
        // still null after FUN_0201ACE0.
        resume_0x02019f44:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f40u, 3, true);
            Recomp.NoteBlock(ctx, 0x02019f44u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02019f44u);
            }
            // The word at structure offset 8 is the stream cursor. A null cursor skips the byte
            // test and goes to the call sequence at 0x02019f52. R1 keeps the cursor, and the
            // handlers rely on it.
            ctx.R1 = Word(ctx.R4 + 0x8);
            uint temp_r1_0 = ctx.R1;
            ctx.Z = temp_r1_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019f52u, true);
                goto resume_0x02019f52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f40u, 4, true);
            // The command byte stays in R0 for the dispatch, and R2 gets a copy so the bit-7 test
            // does not clobber it. Example: 0x05 has bit 7 clear and is dispatched as code 5,
            // while 0x85 has it set and goes to the call sequence instead.
            ctx.R0 = Memory.Read8(ctx.R1);
            ctx.R2 = ctx.R0;
            uint temp_and_0 = ctx.R2 & ctx.R6;
            ctx.Z = temp_and_0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019f7cu, true);
                goto resume_0x02019f7c;
            }
        // Reached when the cursor is null or its byte has bit 7 set. R0 is set to the structure
        // pointer plus 0x18 for FUN_0201AC9C.
        resume_0x02019f52:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f40u, 4, true);
            ctx.R0 = ctx.R5;
            // Copies R4 to R1 the way a flag-setting Thumb move does. With an immediate of 0, C
            // and V always come out false, and N and Z mirror R4.
            uint temp_r4_1 = ctx.R4;
            uint temp_imm_1 = 0x0u;
            uint temp_r1_1 = temp_r4_1 + temp_imm_1;
            ctx.N = (int)(temp_r1_1) < 0;
            ctx.Z = temp_r1_1 == 0;
            ctx.C = temp_r1_1 < temp_r4_1;
            ctx.V = (int)((temp_r4_1 ^ temp_r1_1) & (temp_imm_1 ^ temp_r1_1)) < 0;
            ctx.R1 = temp_r1_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ac9cu, true);
            // Call pattern used throughout: R14 gets the return address with bit 0 set to mark
            // Thumb. PushActiveCall records the resume label 0x02019f5a so an unwind can find it,
            // and the callee runs on the same ctx.
            ctx.R14 = 0x02019f5bu;
            Recomp.PushActiveCall(0x02019f5au);
            Funcs.FUN_0201AC9C(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and TryResumeAt does not accept this call site, the
            // method returns at once, abandoning the rest of the body with its frame still on the
            // emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019f5au))
            {
                return;
            }
        resume_0x02019f5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f40u, 3, true);
            // R0 is left as FUN_0201AC9C returned it, and only R1 is reset to the structure before
            // FUN_02019E94.
            uint temp_r4_2 = ctx.R4;
            uint temp_imm_2 = 0x0u;
            uint temp_r1_2 = temp_r4_2 + temp_imm_2;
            ctx.N = (int)(temp_r1_2) < 0;
            ctx.Z = temp_r1_2 == 0;
            ctx.C = temp_r1_2 < temp_r4_2;
            ctx.V = (int)((temp_r4_2 ^ temp_r1_2) & (temp_imm_2 ^ temp_r1_2)) < 0;
            ctx.R1 = temp_r1_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e94u, true);
            ctx.R14 = 0x02019f61u;
            Recomp.PushActiveCall(0x02019f60u);
            Funcs.FUN_02019E94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019f60u))
            {
                return;
            }
        resume_0x02019f60:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f60u, 3, true);
            // A zero word at offset 4 ends the routine with 0xff. Any nonzero value goes on to
            // FUN_0201ACE0 and a fresh look at the cursor.
            ctx.R0 = Word(ctx.R4 + 0x4);
            uint temp_r0_3 = ctx.R0;
            uint temp_imm_3 = 0x0u;
            uint temp_cmp_3 = temp_r0_3 - temp_imm_3;
            ctx.Z = temp_cmp_3 == 0;
            // Comparing against 0 always leaves C set and V clear, so only Z decides the branch.
            ctx.C = temp_r0_3 >= temp_imm_3;
            ctx.V = (int)((temp_r0_3 ^ temp_imm_3) & (temp_r0_3 ^ temp_cmp_3)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019f6cu, true);
                goto resume_0x02019f6c;
            }
            // First epilogue: it drops the 160-byte frame and sets R0 to 0xff, with N and Z both
            // false as a flag-setting move of 0xff gives. It then pops R4–R6 and the saved link
            // value from the block pushed at entry.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02019f60u, 3, true);
            ctx.R13 = ctx.R13 + 0xa0;
            uint temp_r0_ret = 0xff;
            ctx.N = (int)(temp_r0_ret) < 0;
            ctx.Z = temp_r0_ret == 0;
            ctx.R0 = temp_r0_ret;
            uint temp_sp_2 = ctx.R13;
            uint addr = temp_sp_2;
            ctx.R4 = Memory.Read32(addr);
            ctx.R5 = Memory.Read32(addr + 4);
            ctx.R6 = Memory.Read32(addr + 8);
            uint temp_lr = Memory.Read32(addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
            ctx.R13 = temp_sp_2 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr, (temp_lr & 1) != 0);
            // A popped link equal to the entry return address is the normal case and leaves
            // through the CPSR update below. Any other value is treated as a jump: first it is
            // matched against this body's labels, grouped by address range so each switch stays
            // small.
            if ((temp_lr & ~1u) != returnAddr)
            {
                tail_target = temp_lr & ~1u;
                if (tail_target <= 0x0201a006)
                {
                    switch (tail_target)
                    {
                        case 0x02019f44: goto resume_0x02019f44;
                        case 0x02019f52: goto resume_0x02019f52;
                        case 0x02019f6c: goto resume_0x02019f6c;
                        case 0x02019f7c: goto resume_0x02019f7c;
                        case 0x02019f86: goto resume_0x02019f86;
                        case 0x02019fba: goto resume_0x02019fba;
                        case 0x02019fbe: goto resume_0x02019fbe;
                        case 0x02019fc2: goto resume_0x02019fc2;
                        case 0x02019fc6: goto resume_0x02019fc6;
                        case 0x02019fd2: goto resume_0x02019fd2;
                        case 0x02019fd8: goto resume_0x02019fd8;
                        case 0x02019fe8: goto resume_0x02019fe8;
                        case 0x02019fee: goto resume_0x02019fee;
                        case 0x02019ffa: goto resume_0x02019ffa;
                        case 0x0201a006: goto resume_0x0201a006;
                    }
                }
                else if (tail_target <= 0x0201a05a)
                {
                    switch (tail_target)
                    {
                        case 0x0201a018: goto resume_0x0201a018;
                        case 0x0201a030: goto resume_0x0201a030;
                        case 0x0201a036: goto resume_0x0201a036;
                        case 0x0201a042: goto resume_0x0201a042;
                        case 0x0201a04c: goto resume_0x0201a04c;
                        case 0x0201a050: goto resume_0x0201a050;
                        case 0x0201a054: goto resume_0x0201a054;
                        case 0x0201a05a: goto resume_0x0201a05a;
                    }
                }
                else if (tail_target <= 0x0201a0b8)
                {
                    switch (tail_target)
                    {
                        case 0x0201a076: goto resume_0x0201a076;
                        case 0x0201a08a: goto resume_0x0201a08a;
                        case 0x0201a0a4: goto resume_0x0201a0a4;
                        case 0x0201a0b8: goto resume_0x0201a0b8;
                    }
                }
                else if (tail_target <= 0x0201a0c4)
                {
                    switch (tail_target)
                    {
                        case 0x0201a0be: goto resume_0x0201a0be;
                        case 0x0201a0c4: goto resume_0x0201a0c4;
                    }
                }
                else
                {
                    switch (tail_target)
                    {
                        case 0x0201a0da: goto resume_0x0201a0da;
                        case 0x0201a0f6: goto resume_0x0201a0f6;
                    }
                }
                // Unsigned subtraction makes this a range test for [0x02019f3a, 0x0201a0fa).
                // Example: 0x02019f40 gives 6, which is inside the body but not a known label, so
                // JumpError is raised. 0x02019f38 wraps to 0xfffffffe and is treated as outside.
                if (tail_target - 0x02019f3au < 0x1c0)
                {
                    throw Recomp.JumpError("FUN_02019F38", 0x02019f6au, temp_lr);
                }
                // A target outside the body goes through IndirectJump. TailJump then receives the
                // R14 read just before that call, together with the entry return address.
                uint ret = ctx.R14;
                Recomp.IndirectJump(ctx, temp_lr);
                Recomp.TailJump(ctx, ret, returnAddr);
            }
            // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address so execution
            // continues in the state the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_lr & 1) << 5), 0xff);
            // Ordinary return with R0 = 0xff.
            return;
        resume_0x02019f6c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f60u, 4, true);
            // Same call shape as 0x02019f52: R0 is the pointer at offset 0x18 and R1 the structure
            // itself, with flags as a zero add produces.
            ctx.R0 = ctx.R5;
            uint temp_r4_4 = ctx.R4;
            uint temp_imm_4 = 0x0u;
            uint temp_r1_4 = temp_r4_4 + temp_imm_4;
            ctx.N = (int)(temp_r1_4) < 0;
            ctx.Z = temp_r1_4 == 0;
            ctx.C = temp_r1_4 < temp_r4_4;
            ctx.V = (int)((temp_r4_4 ^ temp_r1_4) & (temp_imm_4 ^ temp_r1_4)) < 0;
            ctx.R1 = temp_r1_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ace0u, true);
            ctx.R14 = 0x02019f75u;
            Recomp.PushActiveCall(0x02019f74u);
            Funcs.FUN_0201ACE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019f74u))
            {
                return;
            }
        resume_0x02019f74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f60u, 3, true);
            // After FUN_0201ACE0 the cursor is reloaded. If it is still null, control loops back
            // to 0x02019f44. A nonzero cursor goes straight to the code-1 check at 0x0201a0c4,
            // without the bit-7 test or the command table.
            ctx.R0 = Word(ctx.R4 + 0x8);
            uint temp_r0_5 = ctx.R0;
            ctx.Z = temp_r0_5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019f44u, true);
                goto resume_0x02019f44;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a0c4u, true);
            goto resume_0x0201a0c4;
        resume_0x02019f7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f60u, 2, true) + CPUTiming.FetchCycles(0x02019f80u, 2, true);
            // Only the low five bits select the command, so R0 ends up in 0..31.
            ctx.R2 = 0x1f;
            ctx.R0 = ctx.R0 & ctx.R2;
            uint temp_r0_6 = ctx.R0;
            uint temp_imm_6 = 0x13;
            uint temp_cmp_6 = temp_r0_6 - temp_imm_6;
            ctx.Z = temp_cmp_6 == 0;
            ctx.C = temp_r0_6 >= temp_imm_6;
            ctx.V = (int)((temp_r0_6 ^ temp_imm_6) & (temp_r0_6 ^ temp_cmp_6)) < 0;
            // Unsigned lower-or-same: codes 0 through 19 (0x13) go to the table, and codes 20
            // through 31 go to the 0xff epilogue. Example: byte 0x14 gives 20 and returns 0xff,
            // while byte 0x33 gives 19 and is dispatched.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019f86u, true);
                goto resume_0x02019f86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a0beu, true);
            goto resume_0x0201a0be;
        resume_0x02019f86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019f80u, 6, true);
            // Doubling the code turns it into a halfword offset, and the table starts at
            // 0x02019f8c + 6 = 0x02019f92. Code 19 reads the halfword at 0x02019f92 + 38 =
            // 0x02019fb8, the last entry before the first handler at 0x02019fba.
            uint temp_a_7 = ctx.R0;
            uint temp_b_7 = ctx.R0;
            uint temp_r0_7 = temp_a_7 + temp_b_7;
            ctx.V = (int)((temp_a_7 ^ temp_r0_7) & (temp_b_7 ^ temp_r0_7)) < 0;
            ctx.R0 = temp_r0_7;
            ctx.R0 = ctx.R0 + 0x02019f8cu;
            ctx.R0 = Halfword(ctx.R0 + 6);
            // Shifting left and then arithmetically right by 16 sign-extends the halfword, so
            // entries can be negative offsets. C becomes bit 15 of the shifted value, which the
            // left shift has already cleared, so it is always false.
            ctx.R0 = ctx.R0 << 16;
            uint temp_ext_7 = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = temp_ext_7;
            // The base 0x02019f94 is the dispatching instruction at 0x02019f90 plus 4, the value
            // the Thumb PC reads as. A table offset that lands anywhere other than the labels
            // listed below raises SwitchError.
            uint jumpTarget = 0x02019f94u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, true);
            tail_target = jumpTarget & ~1u;
            // Eighteen distinct targets serve the twenty codes. They include the 0xff epilogue at
            // 0x0201a0be, so a table entry can also end the routine.
            if (tail_target <= 0x0201a030)
            {
                switch (tail_target)
                {
                    case 0x02019fba: goto resume_0x02019fba;
                    case 0x02019fc6: goto resume_0x02019fc6;
                    case 0x02019fd2: goto resume_0x02019fd2;
                    case 0x02019fd8: goto resume_0x02019fd8;
                    case 0x02019fee: goto resume_0x02019fee;
                    case 0x02019ffa: goto resume_0x02019ffa;
                    case 0x0201a006: goto resume_0x0201a006;
                    case 0x0201a018: goto resume_0x0201a018;
                    case 0x0201a030: goto resume_0x0201a030;
                }
            }
            else if (tail_target <= 0x0201a05a)
            {
                switch (tail_target)
                {
                    case 0x0201a036: goto resume_0x0201a036;
                    case 0x0201a042: goto resume_0x0201a042;
                    case 0x0201a054: goto resume_0x0201a054;
                    case 0x0201a05a: goto resume_0x0201a05a;
                }
            }
            else if (tail_target <= 0x0201a08a)
            {
                switch (tail_target)
                {
                    case 0x0201a076: goto resume_0x0201a076;
                    case 0x0201a08a: goto resume_0x0201a08a;
                }
            }
            else
            {
                switch (tail_target)
                {
                    case 0x0201a0a4: goto resume_0x0201a0a4;
                    case 0x0201a0b8: goto resume_0x0201a0b8;
                    case 0x0201a0be: goto resume_0x0201a0be;
                }
            }
            throw Recomp.SwitchError("FUN_02019F38", 0x02019f90u, jumpTarget);
        resume_0x02019fba:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fa0u, 2, true);
            // Handler entry. R1 still holds the cursor from 0x02019f44, so R0 = cursor + 1 points
            // just past the command byte. R1 is then aimed at this handler's own stack slot,
            // SP+0x9c.
            uint temp_r1_8 = ctx.R1;
            uint temp_imm_8 = 0x1u;
            uint temp_r0_8 = temp_r1_8 + temp_imm_8;
            ctx.N = (int)(temp_r0_8) < 0;
            ctx.Z = temp_r0_8 == 0;
            ctx.C = temp_r0_8 < temp_r1_8;
            ctx.V = (int)((temp_r1_8 ^ temp_r0_8) & (temp_imm_8 ^ temp_r0_8)) < 0;
            ctx.R0 = temp_r0_8;
            ctx.R1 = ctx.R13 + 0x9c;
        // Shared tail used by many handlers: one FUN_02019DA0 call into the slot chosen in R1,
        // after which 0x02019fc2 adds 4 to R0 and stores it as the cursor. It is a block entry, so
        // events are checked here.
        resume_0x02019fbe:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fa0u, 1, true) + CPUTiming.FetchCycles(0x02019fc0u, 1, true);
            Recomp.NoteBlock(ctx, 0x02019fbeu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02019fbeu);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x02019fc3u;
            Recomp.PushActiveCall(0x02019fc2u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019fc2u))
            {
                return;
            }
        resume_0x02019fc2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fc0u, 2, true);
            Recomp.NoteBlock(ctx, 0x02019fc2u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02019fc2u);
            }
            // R0 as returned by the last call, plus 4, becomes the new cursor at 0x0201a050. This
            // point is reached from the shared tail at 0x02019fbe and, through 0x02019fec, from
            // the FUN_02019E00 tail at 0x02019fe8.
            ctx.R0 = ctx.R0 + 0x4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a050u, true);
            goto resume_0x0201a050;
        resume_0x02019fc6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fc0u, 4, true);
            uint temp_r1_11 = ctx.R1;
            uint temp_imm_11 = 0x1u;
            uint temp_r0_11 = temp_r1_11 + temp_imm_11;
            ctx.N = (int)(temp_r0_11) < 0;
            ctx.Z = temp_r0_11 == 0;
            ctx.C = temp_r0_11 < temp_r1_11;
            ctx.V = (int)((temp_r1_11 ^ temp_r0_11) & (temp_imm_11 ^ temp_r0_11)) < 0;
            ctx.R0 = temp_r0_11;
            ctx.R1 = ctx.R13 + 0x94;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x02019fcfu;
            Recomp.PushActiveCall(0x02019fceu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019fceu))
            {
                return;
            }
        resume_0x02019fce:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fc0u, 2, true);
            ctx.R1 = ctx.R13 + 0x98;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x02019fd2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fc0u, 3, true);
            uint temp_r1_13 = ctx.R1;
            uint temp_imm_13 = 0x1u;
            uint temp_r0_13 = temp_r1_13 + temp_imm_13;
            ctx.N = (int)(temp_r0_13) < 0;
            ctx.Z = temp_r0_13 == 0;
            ctx.C = temp_r0_13 < temp_r1_13;
            ctx.V = (int)((temp_r1_13 ^ temp_r0_13) & (temp_imm_13 ^ temp_r0_13)) < 0;
            ctx.R0 = temp_r0_13;
            ctx.R1 = ctx.R13 + 0x90;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x02019fd8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fc0u, 4, true);
            uint temp_r1_14 = ctx.R1;
            uint temp_imm_14 = 0x1u;
            uint temp_r0_14 = temp_r1_14 + temp_imm_14;
            ctx.N = (int)(temp_r0_14) < 0;
            ctx.Z = temp_r0_14 == 0;
            ctx.C = temp_r0_14 < temp_r1_14;
            ctx.V = (int)((temp_r1_14 ^ temp_r0_14) & (temp_imm_14 ^ temp_r0_14)) < 0;
            ctx.R0 = temp_r0_14;
            ctx.R1 = ctx.R13 + 0x84;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x02019fe1u;
            Recomp.PushActiveCall(0x02019fe0u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019fe0u))
            {
                return;
            }
        resume_0x02019fe0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 3, true);
            ctx.R1 = ctx.R13 + 0x88;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x02019fe7u;
            Recomp.PushActiveCall(0x02019fe6u);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019fe6u))
            {
                return;
            }
        resume_0x02019fe6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 1, true);
            ctx.R1 = ctx.R13 + 0x8c;
        resume_0x02019fe8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 2, true);
            Recomp.NoteBlock(ctx, 0x02019fe8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02019fe8u);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x02019fedu;
            Recomp.PushActiveCall(0x02019fecu);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019fecu))
            {
                return;
            }
        resume_0x02019fec:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fc2u, true);
            goto resume_0x02019fc2;
        resume_0x02019fee:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 4, true);
            uint temp_r1_19 = ctx.R1;
            uint temp_imm_19 = 0x1u;
            uint temp_r0_19 = temp_r1_19 + temp_imm_19;
            ctx.N = (int)(temp_r0_19) < 0;
            ctx.Z = temp_r0_19 == 0;
            ctx.C = temp_r0_19 < temp_r1_19;
            ctx.V = (int)((temp_r1_19 ^ temp_r0_19) & (temp_imm_19 ^ temp_r0_19)) < 0;
            ctx.R0 = temp_r0_19;
            ctx.R1 = ctx.R13 + 0x7c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x02019ff7u;
            Recomp.PushActiveCall(0x02019ff6u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02019ff6u))
            {
                return;
            }
        resume_0x02019ff6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 2, true);
            ctx.R1 = ctx.R13 + 0x80;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x02019ffa:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02019fe0u, 3, true) + CPUTiming.FetchCycles(0x0201a000u, 1, true);
            uint temp_r1_21 = ctx.R1;
            uint temp_imm_21 = 0x1u;
            uint temp_r0_21 = temp_r1_21 + temp_imm_21;
            ctx.N = (int)(temp_r0_21) < 0;
            ctx.Z = temp_r0_21 == 0;
            ctx.C = temp_r0_21 < temp_r1_21;
            ctx.V = (int)((temp_r1_21 ^ temp_r0_21) & (temp_imm_21 ^ temp_r0_21)) < 0;
            ctx.R0 = temp_r0_21;
            ctx.R1 = ctx.R13 + 0x74;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a003u;
            Recomp.PushActiveCall(0x0201a002u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a002u))
            {
                return;
            }
        resume_0x0201a002:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a000u, 2, true);
            ctx.R1 = ctx.R13 + 0x78;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a006:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a000u, 4, true);
            uint temp_r1_23 = ctx.R1;
            uint temp_imm_23 = 0x1u;
            uint temp_r0_23 = temp_r1_23 + temp_imm_23;
            ctx.N = (int)(temp_r0_23) < 0;
            ctx.Z = temp_r0_23 == 0;
            ctx.C = temp_r0_23 < temp_r1_23;
            ctx.V = (int)((temp_r1_23 ^ temp_r0_23) & (temp_imm_23 ^ temp_r0_23)) < 0;
            ctx.R0 = temp_r0_23;
            ctx.R1 = ctx.R13 + 0x68;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a00fu;
            Recomp.PushActiveCall(0x0201a00eu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a00eu))
            {
                return;
            }
        resume_0x0201a00e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a000u, 3, true);
            ctx.R1 = ctx.R13 + 0x6c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a015u;
            Recomp.PushActiveCall(0x0201a014u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a014u))
            {
                return;
            }
        resume_0x0201a014:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a000u, 2, true);
            ctx.R1 = ctx.R13 + 0x70;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a018:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a000u, 4, true);
            uint temp_r1_26 = ctx.R1;
            uint temp_imm_26 = 0x1u;
            uint temp_r0_26 = temp_r1_26 + temp_imm_26;
            ctx.N = (int)(temp_r0_26) < 0;
            ctx.Z = temp_r0_26 == 0;
            ctx.C = temp_r0_26 < temp_r1_26;
            ctx.V = (int)((temp_r1_26 ^ temp_r0_26) & (temp_imm_26 ^ temp_r0_26)) < 0;
            ctx.R0 = temp_r0_26;
            ctx.R1 = ctx.R13 + 0x58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a021u;
            Recomp.PushActiveCall(0x0201a020u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a020u))
            {
                return;
            }
        resume_0x0201a020:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 3, true);
            ctx.R1 = ctx.R13 + 0x5c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a027u;
            Recomp.PushActiveCall(0x0201a026u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a026u))
            {
                return;
            }
        resume_0x0201a026:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 3, true);
            ctx.R1 = ctx.R13 + 0x60;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x0201a02du;
            Recomp.PushActiveCall(0x0201a02cu);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a02cu))
            {
                return;
            }
        resume_0x0201a02c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 2, true);
            ctx.R1 = ctx.R13 + 0x64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fe8u, true);
            goto resume_0x02019fe8;
        resume_0x0201a030:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 3, true);
            uint temp_r1_30 = ctx.R1;
            uint temp_imm_30 = 0x1u;
            uint temp_r0_30 = temp_r1_30 + temp_imm_30;
            ctx.N = (int)(temp_r0_30) < 0;
            ctx.Z = temp_r0_30 == 0;
            ctx.C = temp_r0_30 < temp_r1_30;
            ctx.V = (int)((temp_r1_30 ^ temp_r0_30) & (temp_imm_30 ^ temp_r0_30)) < 0;
            ctx.R0 = temp_r0_30;
            ctx.R1 = ctx.R13 + 0x54;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a036:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 4, true);
            uint temp_r1_31 = ctx.R1;
            uint temp_imm_31 = 0x1u;
            uint temp_r0_31 = temp_r1_31 + temp_imm_31;
            ctx.N = (int)(temp_r0_31) < 0;
            ctx.Z = temp_r0_31 == 0;
            ctx.C = temp_r0_31 < temp_r1_31;
            ctx.V = (int)((temp_r1_31 ^ temp_r0_31) & (temp_imm_31 ^ temp_r0_31)) < 0;
            ctx.R0 = temp_r0_31;
            ctx.R1 = ctx.R13 + 0x4c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a03fu;
            Recomp.PushActiveCall(0x0201a03eu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a03eu))
            {
                return;
            }
        resume_0x0201a03e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a020u, 1, true) + CPUTiming.FetchCycles(0x0201a040u, 1, true);
            ctx.R1 = ctx.R13 + 0x50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a042:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 4, true);
            uint temp_r1_33 = ctx.R1;
            uint temp_imm_33 = 0x5u;
            uint temp_r0_33 = temp_r1_33 + temp_imm_33;
            ctx.N = (int)(temp_r0_33) < 0;
            ctx.Z = temp_r0_33 == 0;
            ctx.C = temp_r0_33 < temp_r1_33;
            ctx.V = (int)((temp_r1_33 ^ temp_r0_33) & (temp_imm_33 ^ temp_r0_33)) < 0;
            ctx.R0 = temp_r0_33;
            ctx.R1 = ctx.R13 + 0x44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x0201a04bu;
            Recomp.PushActiveCall(0x0201a04au);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a04au))
            {
                return;
            }
        resume_0x0201a04a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 1, true);
            ctx.R1 = ctx.R13 + 0x48;
        resume_0x0201a04c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 2, true);
            Recomp.NoteBlock(ctx, 0x0201a04cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201a04cu);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a051u;
            Recomp.PushActiveCall(0x0201a050u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a050u))
            {
                return;
            }
        resume_0x0201a050:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 2, true);
            Recomp.NoteBlock(ctx, 0x0201a050u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201a050u);
            }
            // Each handler path that finishes ends here: R0 becomes the cursor at offset 8. The
            // code-1 check at 0x0201a0c4 then runs on the byte the new cursor points to.
            Memory.Write32(ctx.R4 + 0x8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a0c4u, true);
            goto resume_0x0201a0c4;
        resume_0x0201a054:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 3, true);
            uint temp_r1_37 = ctx.R1;
            uint temp_imm_37 = 0x1u;
            uint temp_r0_37 = temp_r1_37 + temp_imm_37;
            ctx.N = (int)(temp_r0_37) < 0;
            ctx.Z = temp_r0_37 == 0;
            ctx.C = temp_r0_37 < temp_r1_37;
            ctx.V = (int)((temp_r1_37 ^ temp_r0_37) & (temp_imm_37 ^ temp_r0_37)) < 0;
            ctx.R0 = temp_r0_37;
            ctx.R1 = ctx.R13 + 0x40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a04cu, true);
            goto resume_0x0201a04c;
        resume_0x0201a05a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a040u, 3, true) + CPUTiming.FetchCycles(0x0201a060u, 1, true);
            uint temp_r1_38 = ctx.R1;
            uint temp_imm_38 = 0x1u;
            uint temp_r0_38 = temp_r1_38 + temp_imm_38;
            ctx.N = (int)(temp_r0_38) < 0;
            ctx.Z = temp_r0_38 == 0;
            ctx.C = temp_r0_38 < temp_r1_38;
            ctx.V = (int)((temp_r1_38 ^ temp_r0_38) & (temp_imm_38 ^ temp_r0_38)) < 0;
            ctx.R0 = temp_r0_38;
            ctx.R1 = ctx.R13 + 0x34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x0201a063u;
            Recomp.PushActiveCall(0x0201a062u);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a062u))
            {
                return;
            }
        resume_0x0201a062:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a060u, 3, true);
            ctx.R1 = ctx.R13 + 0x38;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019e00u, true);
            ctx.R14 = 0x0201a069u;
            Recomp.PushActiveCall(0x0201a068u);
            Funcs.FUN_02019E00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a068u))
            {
                return;
            }
        resume_0x0201a068:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a060u, 3, true);
            ctx.R1 = ctx.R13 + 0x3c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a06fu;
            Recomp.PushActiveCall(0x0201a06eu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a06eu))
            {
                return;
            }
        resume_0x0201a06e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a060u, 4, true);
            // Example: if the first call left 3 at SP+0x34, R0 grows by 3 << 2 = 12 before it is
            // stored as the cursor.
            ctx.R1 = Word(ctx.R13 + 0x34);
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = ctx.R0 + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a050u, true);
            goto resume_0x0201a050;
        resume_0x0201a076:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a060u, 4, true);
            uint temp_r1_42 = ctx.R1;
            uint temp_imm_42 = 0x1u;
            uint temp_r0_42 = temp_r1_42 + temp_imm_42;
            ctx.N = (int)(temp_r0_42) < 0;
            ctx.Z = temp_r0_42 == 0;
            ctx.C = temp_r0_42 < temp_r1_42;
            ctx.V = (int)((temp_r1_42 ^ temp_r0_42) & (temp_imm_42 ^ temp_r0_42)) < 0;
            ctx.R0 = temp_r0_42;
            ctx.R1 = ctx.R13 + 0x24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a07fu;
            Recomp.PushActiveCall(0x0201a07eu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a07eu))
            {
                return;
            }
        resume_0x0201a07e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a060u, 1, true) + CPUTiming.FetchCycles(0x0201a080u, 2, true);
            ctx.R1 = ctx.R13 + 0x28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a085u;
            Recomp.PushActiveCall(0x0201a084u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a084u))
            {
                return;
            }
        resume_0x0201a084:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a080u, 3, true);
            uint temp_r0_44 = ctx.R0;
            uint temp_imm_44 = 0x4u;
            uint temp_sum_44 = temp_r0_44 + temp_imm_44;
            ctx.N = (int)(temp_sum_44) < 0;
            ctx.Z = temp_sum_44 == 0;
            // C is set only if R0 + 4 carries past 32 bits. The flags are not read before the next
            // call.
            ctx.C = temp_sum_44 < temp_r0_44;
            ctx.V = (int)((temp_r0_44 ^ temp_sum_44) & (temp_imm_44 ^ temp_sum_44)) < 0;
            ctx.R0 = temp_sum_44;
            ctx.R1 = ctx.R13 + 0x2c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a08a:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a080u, 4, true);
            uint temp_r1_45 = ctx.R1;
            uint temp_imm_45 = 0x1u;
            uint temp_r0_45 = temp_r1_45 + temp_imm_45;
            ctx.N = (int)(temp_r0_45) < 0;
            ctx.Z = temp_r0_45 == 0;
            ctx.C = temp_r0_45 < temp_r1_45;
            ctx.V = (int)((temp_r1_45 ^ temp_r0_45) & (temp_imm_45 ^ temp_r0_45)) < 0;
            ctx.R0 = temp_r0_45;
            ctx.R1 = ctx.R13 + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a093u;
            Recomp.PushActiveCall(0x0201a092u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a092u))
            {
                return;
            }
        resume_0x0201a092:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a080u, 3, true);
            ctx.R1 = ctx.R13 + 0x1c;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a099u;
            Recomp.PushActiveCall(0x0201a098u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a098u))
            {
                return;
            }
        resume_0x0201a098:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a080u, 4, true);
            uint temp_r0_47 = ctx.R0;
            uint temp_imm_47 = 0x1u;
            uint temp_sum_47 = temp_r0_47 + temp_imm_47;
            ctx.N = (int)(temp_sum_47) < 0;
            ctx.Z = temp_sum_47 == 0;
            ctx.C = temp_sum_47 < temp_r0_47;
            ctx.V = (int)((temp_r0_47 ^ temp_sum_47) & (temp_imm_47 ^ temp_sum_47)) < 0;
            ctx.R0 = temp_sum_47;
            ctx.R1 = ctx.R13 + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a0a1u;
            Recomp.PushActiveCall(0x0201a0a0u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a0a0u))
            {
                return;
            }
        resume_0x0201a0a0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0a0u, 2, true);
            ctx.R1 = ctx.R13 + 0x20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fbeu, true);
            goto resume_0x02019fbe;
        resume_0x0201a0a4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0a0u, 4, true);
            uint temp_r1_49 = ctx.R1;
            uint temp_imm_49 = 0x1u;
            uint temp_r0_49 = temp_r1_49 + temp_imm_49;
            ctx.N = (int)(temp_r0_49) < 0;
            ctx.Z = temp_r0_49 == 0;
            ctx.C = temp_r0_49 < temp_r1_49;
            ctx.V = (int)((temp_r1_49 ^ temp_r0_49) & (temp_imm_49 ^ temp_r0_49)) < 0;
            ctx.R0 = temp_r0_49;
            ctx.R1 = ctx.R13 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a0adu;
            Recomp.PushActiveCall(0x0201a0acu);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a0acu))
            {
                return;
            }
        resume_0x0201a0ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0a0u, 4, true);
            uint temp_r0_50 = ctx.R0;
            uint temp_imm_50 = 0x1u;
            uint temp_sum_50 = temp_r0_50 + temp_imm_50;
            ctx.N = (int)(temp_sum_50) < 0;
            ctx.Z = temp_sum_50 == 0;
            ctx.C = temp_sum_50 < temp_r0_50;
            ctx.V = (int)((temp_r0_50 ^ temp_sum_50) & (temp_imm_50 ^ temp_sum_50)) < 0;
            ctx.R0 = temp_sum_50;
            ctx.R1 = ctx.R13 + 0xc;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a0b5u;
            Recomp.PushActiveCall(0x0201a0b4u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a0b4u))
            {
                return;
            }
        resume_0x0201a0b4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0a0u, 2, true);
            ctx.R1 = ctx.R13 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019fe8u, true);
            goto resume_0x02019fe8;
        resume_0x0201a0b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0a0u, 3, true);
            uint temp_r1_52 = ctx.R1;
            uint temp_imm_52 = 0x1u;
            uint temp_r0_52 = temp_r1_52 + temp_imm_52;
            ctx.N = (int)(temp_r0_52) < 0;
            ctx.Z = temp_r0_52 == 0;
            ctx.C = temp_r0_52 < temp_r1_52;
            ctx.V = (int)((temp_r1_52 ^ temp_r0_52) & (temp_imm_52 ^ temp_r0_52)) < 0;
            ctx.R0 = temp_r0_52;
            ctx.R1 = ctx.R13 + 0x4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a04cu, true);
            goto resume_0x0201a04c;
        resume_0x0201a0be:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201a0a0u, 1, true) + CPUTiming.FetchCycles(0x0201a0c0u, 2, true);
            ctx.R13 = ctx.R13 + 0xa0;
            uint temp_r0_ret_2 = 0xff;
            ctx.N = (int)(temp_r0_ret_2) < 0;
            ctx.Z = temp_r0_ret_2 == 0;
            ctx.R0 = temp_r0_ret_2;
            uint temp_sp_3 = ctx.R13;
            uint addr_2 = temp_sp_3;
            ctx.R4 = Memory.Read32(addr_2);
            ctx.R5 = Memory.Read32(addr_2 + 4);
            ctx.R6 = Memory.Read32(addr_2 + 8);
            uint temp_lr_2 = Memory.Read32(addr_2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_2, 4, false);
            ctx.R13 = temp_sp_3 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_2, (temp_lr_2 & 1) != 0);
            // Same link-value handling as the first epilogue. JumpError reports 0x0201a0c2 here
            // instead.
            if ((temp_lr_2 & ~1u) != returnAddr)
            {
                tail_target = temp_lr_2 & ~1u;
                if (tail_target <= 0x0201a006)
                {
                    switch (tail_target)
                    {
                        case 0x02019f44: goto resume_0x02019f44;
                        case 0x02019f52: goto resume_0x02019f52;
                        case 0x02019f6c: goto resume_0x02019f6c;
                        case 0x02019f7c: goto resume_0x02019f7c;
                        case 0x02019f86: goto resume_0x02019f86;
                        case 0x02019fba: goto resume_0x02019fba;
                        case 0x02019fbe: goto resume_0x02019fbe;
                        case 0x02019fc2: goto resume_0x02019fc2;
                        case 0x02019fc6: goto resume_0x02019fc6;
                        case 0x02019fd2: goto resume_0x02019fd2;
                        case 0x02019fd8: goto resume_0x02019fd8;
                        case 0x02019fe8: goto resume_0x02019fe8;
                        case 0x02019fee: goto resume_0x02019fee;
                        case 0x02019ffa: goto resume_0x02019ffa;
                        case 0x0201a006: goto resume_0x0201a006;
                    }
                }
                else if (tail_target <= 0x0201a05a)
                {
                    switch (tail_target)
                    {
                        case 0x0201a018: goto resume_0x0201a018;
                        case 0x0201a030: goto resume_0x0201a030;
                        case 0x0201a036: goto resume_0x0201a036;
                        case 0x0201a042: goto resume_0x0201a042;
                        case 0x0201a04c: goto resume_0x0201a04c;
                        case 0x0201a050: goto resume_0x0201a050;
                        case 0x0201a054: goto resume_0x0201a054;
                        case 0x0201a05a: goto resume_0x0201a05a;
                    }
                }
                else if (tail_target <= 0x0201a0b8)
                {
                    switch (tail_target)
                    {
                        case 0x0201a076: goto resume_0x0201a076;
                        case 0x0201a08a: goto resume_0x0201a08a;
                        case 0x0201a0a4: goto resume_0x0201a0a4;
                        case 0x0201a0b8: goto resume_0x0201a0b8;
                    }
                }
                else if (tail_target <= 0x0201a0c4)
                {
                    switch (tail_target)
                    {
                        case 0x0201a0be: goto resume_0x0201a0be;
                        case 0x0201a0c4: goto resume_0x0201a0c4;
                    }
                }
                else
                {
                    switch (tail_target)
                    {
                        case 0x0201a0da: goto resume_0x0201a0da;
                        case 0x0201a0f6: goto resume_0x0201a0f6;
                    }
                }
                if (tail_target - 0x02019f3au < 0x1c0)
                {
                    throw Recomp.JumpError("FUN_02019F38", 0x0201a0c2u, temp_lr_2);
                }
                uint ret_2 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_lr_2);
                Recomp.TailJump(ctx, ret_2, returnAddr);
            }
            // Normal return; R0 is the 0xff loaded above.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_lr_2 & 1) << 5), 0xff);
            return;
        resume_0x0201a0c4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0c0u, 8, true);
            // Post-handler check: reloads the cursor and keeps the low five bits of its byte. The
            // left-then-right shift by 24 keeps only the low byte, which leaves any 0–31 value
            // unchanged.
            ctx.R1 = Word(ctx.R4 + 0x8);
            ctx.R0 = 0x1f;
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint temp_r0_54 = ctx.R0;
            uint temp_imm_54 = 0x1u;
            uint temp_cmp_54 = temp_r0_54 - temp_imm_54;
            ctx.N = (int)(temp_cmp_54) < 0;
            ctx.Z = temp_cmp_54 == 0;
            // Comparing against 1 sets C for every code except 0, but only Z is used: code 1
            // enters the skip loop, and any other code goes to the last epilogue and is returned
            // in R0.
            ctx.C = temp_r0_54 >= temp_imm_54;
            ctx.V = (int)((temp_r0_54 ^ temp_imm_54) & (temp_r0_54 ^ temp_cmp_54)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a0f6u, true);
                goto resume_0x0201a0f6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0c0u, 3, true);
            // Loop setup: R6 = SP, so each FUN_02019DA0 call writes SP+0x00. R4 now addresses the
            // cursor field itself, and R5 holds the 0x1f mask. The epilogue restores the caller's
            // R4–R6 from the stack, so changing R4 here does not leak out.
            ctx.R6 = ctx.R13;
            ctx.R4 = ctx.R4 + 0x8;
            ctx.R5 = 0x1f;
        resume_0x0201a0da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0c0u, 3, true) + CPUTiming.FetchCycles(0x0201a0e0u, 1, true);
            Recomp.NoteBlock(ctx, 0x0201a0dau);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0201a0dau);
            }
            // R1 is the cursor, set at 0x0201a0c4 on the first pass and at 0x0201a0e2 afterwards,
            // so R0 = cursor + 1 again skips the code byte.
            ctx.R0 = ctx.R1 + 0x1;
            uint temp_r6 = ctx.R6;
            uint temp_imm_55 = 0x0u;
            uint temp_r1_55 = temp_r6 + temp_imm_55;
            ctx.N = (int)(temp_r1_55) < 0;
            ctx.Z = temp_r1_55 == 0;
            ctx.C = temp_r1_55 < temp_r6;
            ctx.V = (int)((temp_r6 ^ temp_r1_55) & (temp_imm_55 ^ temp_r1_55)) < 0;
            ctx.R1 = temp_r1_55;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019da0u, true);
            ctx.R14 = 0x0201a0e3u;
            // Resuming at 0x0201a0e2 relies on R4 already pointing at the cursor field and R5
            // holding 0x1f, as set before this loop.
            Recomp.PushActiveCall(0x0201a0e2u);
            Funcs.FUN_02019DA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201a0e2u))
            {
                return;
            }
        resume_0x0201a0e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201a0e0u, 10, true);
            // Adds the word FUN_02019DA0 left at SP+0x00 to the cursor and stores it back.
            // Example: a cursor of 0x02100000 and a stored 6 give 0x02100006; if that byte's low
            // five bits are 1, the loop repeats with R1 already holding the new cursor.
            ctx.R2 = Word(ctx.R4);
            ctx.R0 = Word(ctx.R13);
            ctx.R1 = ctx.R2 + ctx.R0;
            Memory.Write32(ctx.R4, ctx.R1);
            // Reads from R2 + R0, the same sum just stored, so the test sees the byte at the
            // updated cursor.
            ctx.R0 = Memory.Read8(ctx.R2 + ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R5;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            uint temp_r0_56 = ctx.R0;
            uint temp_imm_56 = 0x1u;
            uint temp_cmp_56 = temp_r0_56 - temp_imm_56;
            ctx.N = (int)(temp_cmp_56) < 0;
            ctx.Z = temp_cmp_56 == 0;
            ctx.C = temp_r0_56 >= temp_imm_56;
            ctx.V = (int)((temp_r0_56 ^ temp_imm_56) & (temp_r0_56 ^ temp_cmp_56)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201a0dau, true);
                goto resume_0x0201a0da;
            }
        resume_0x0201a0f6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201a0e0u, 2, true);
            ctx.R13 = ctx.R13 + 0xa0;
            uint temp_sp_4 = ctx.R13;
            uint addr_3 = temp_sp_4;
            ctx.R4 = Memory.Read32(addr_3);
            ctx.R5 = Memory.Read32(addr_3 + 4);
            ctx.R6 = Memory.Read32(addr_3 + 8);
            uint temp_lr_3 = Memory.Read32(addr_3 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_3, 4, false);
            ctx.R13 = temp_sp_4 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_3, (temp_lr_3 & 1) != 0);
            // Same return check and label matching as the other epilogues. A jump back into the
            // body at an unlisted address raises JumpError reporting 0x0201a0f8.
            if ((temp_lr_3 & ~1u) != returnAddr)
            {
                tail_target = temp_lr_3 & ~1u;
                if (tail_target <= 0x0201a006)
                {
                    switch (tail_target)
                    {
                        case 0x02019f44: goto resume_0x02019f44;
                        case 0x02019f52: goto resume_0x02019f52;
                        case 0x02019f6c: goto resume_0x02019f6c;
                        case 0x02019f7c: goto resume_0x02019f7c;
                        case 0x02019f86: goto resume_0x02019f86;
                        case 0x02019fba: goto resume_0x02019fba;
                        case 0x02019fbe: goto resume_0x02019fbe;
                        case 0x02019fc2: goto resume_0x02019fc2;
                        case 0x02019fc6: goto resume_0x02019fc6;
                        case 0x02019fd2: goto resume_0x02019fd2;
                        case 0x02019fd8: goto resume_0x02019fd8;
                        case 0x02019fe8: goto resume_0x02019fe8;
                        case 0x02019fee: goto resume_0x02019fee;
                        case 0x02019ffa: goto resume_0x02019ffa;
                        case 0x0201a006: goto resume_0x0201a006;
                    }
                }
                else if (tail_target <= 0x0201a05a)
                {
                    switch (tail_target)
                    {
                        case 0x0201a018: goto resume_0x0201a018;
                        case 0x0201a030: goto resume_0x0201a030;
                        case 0x0201a036: goto resume_0x0201a036;
                        case 0x0201a042: goto resume_0x0201a042;
                        case 0x0201a04c: goto resume_0x0201a04c;
                        case 0x0201a050: goto resume_0x0201a050;
                        case 0x0201a054: goto resume_0x0201a054;
                        case 0x0201a05a: goto resume_0x0201a05a;
                    }
                }
                else if (tail_target <= 0x0201a0b8)
                {
                    switch (tail_target)
                    {
                        case 0x0201a076: goto resume_0x0201a076;
                        case 0x0201a08a: goto resume_0x0201a08a;
                        case 0x0201a0a4: goto resume_0x0201a0a4;
                        case 0x0201a0b8: goto resume_0x0201a0b8;
                    }
                }
                else if (tail_target <= 0x0201a0c4)
                {
                    switch (tail_target)
                    {
                        case 0x0201a0be: goto resume_0x0201a0be;
                        case 0x0201a0c4: goto resume_0x0201a0c4;
                    }
                }
                else
                {
                    switch (tail_target)
                    {
                        case 0x0201a0da: goto resume_0x0201a0da;
                        case 0x0201a0f6: goto resume_0x0201a0f6;
                    }
                }
                if (tail_target - 0x02019f3au < 0x1c0)
                {
                    throw Recomp.JumpError("FUN_02019F38", 0x0201a0f8u, temp_lr_3);
                }
                uint ret_3 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_lr_3);
                Recomp.TailJump(ctx, ret_3, returnAddr);
            }
            // Normal return path; R0 still holds the code read at 0x0201a0c4 or 0x0201a0e2.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((temp_lr_3 & 1) << 5), 0xff);
        }
    }
}
