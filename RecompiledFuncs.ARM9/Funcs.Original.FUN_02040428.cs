/*
 * Runs a guest ARM9 Thumb routine in C# against emulated memory and a register context, charging
 * fetch, load and jump costs to the scheduler's cycle counter as it goes. After two setup calls it
 * clears two guest words and stores 1 in a table reached through the pointer at 0x0219E1EC. It
 * then loops: each pass reads a halfword and, by its bits 0 and 1, the entry R0 and a record
 * field, either makes an exit call to FUN_020CCAA0, or updates a counter slot and calls
 * FUN_020249A8 before testing again. On leaving it computes a result in R4, makes two more calls,
 * returns that result in R0 and pops the saved registers. Every call site records its return
 * address so an unwinding scheduler can re-enter the method at the matching resume label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using System;
using System.Runtime.CompilerServices;
using System.Numerics;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All arguments and results pass through ctx registers: R0 on entry is kept in R7 for a
        /// loop test, and R0 on return is the computed result.
        /// </summary>
        public static void FUN_02040428(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02040428u);
            // at is the caller's return address without the Thumb bit; the final pop compares the
            // popped target with it to decide whether control goes back to the C# caller or is
            // redirected.
            uint at = ctx.R14 & 0xFFFFFFFEu;
            // When an unwound call chain is being resumed, control jumps straight to the label
            // matching the pending resume point and skips the prologue, so the frame pushed on
            // first entry must still be on the guest stack at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02040436u)) goto resume_0x02040436;
                if (Recomp.TakePendingResume(0x02040444u)) goto resume_0x02040444;
                if (Recomp.TakePendingResume(0x0204045Eu)) goto resume_0x0204045E;
                if (Recomp.TakePendingResume(0x02040460u)) goto resume_0x02040460;
                if (Recomp.TakePendingResume(0x02040492u)) goto resume_0x02040492;
                if (Recomp.TakePendingResume(0x02040494u)) goto resume_0x02040494;
                if (Recomp.TakePendingResume(0x0204049Au)) goto resume_0x0204049A;
                if (Recomp.TakePendingResume(0x020404A2u)) goto resume_0x020404A2;
                if (Recomp.TakePendingResume(0x020404A4u)) goto resume_0x020404A4;
                if (Recomp.TakePendingResume(0x020404B6u)) goto resume_0x020404B6;
                if (Recomp.TakePendingResume(0x020404BAu)) goto resume_0x020404BA;
                if (Recomp.TakePendingResume(0x020404CEu)) goto resume_0x020404CE;
                if (Recomp.TakePendingResume(0x020404D2u)) goto resume_0x020404D2;
                if (Recomp.TakePendingResume(0x020404D4u)) goto resume_0x020404D4;
                if (Recomp.TakePendingResume(0x020404F0u)) goto resume_0x020404F0;
                if (Recomp.TakePendingResume(0x020404F4u)) goto resume_0x020404F4;
                if (Recomp.TakePendingResume(0x020404FCu)) goto resume_0x020404FC;
            }
            // Fetch cost is added before the event check below, so an event falling due within
            // this block is handled first.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040420u, 7, true);
            // Block: 0x02040428
            Recomp.NoteBlock(ctx, 0x02040428u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02040428u);
            {
                // push {r3, r4, r5, r6, r7, lr}
                uint el = ctx.R13;
                // Six registers, 24 bytes, are stored upward from the new stack top with R3 lowest
                // and LR highest; the pop at the end reads them back in the same layout.
                uint em = el - 24u;
                Write32(em, ctx.R3);
                Write32(em + 4u, ctx.R4);
                Write32(em + 8u, ctx.R5);
                Write32(em + 12u, ctx.R6);
                Write32(em + 16u, ctx.R7);
                Write32(em + 20u, ctx.R14);
                // The saving for a sequential burst of six stores is taken off the running cycle
                // count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(em, 6, true);
                ctx.R13 = el - 24u;
            }
            {
                // R7 keeps the entry R0; inside the loop a nonzero R7 sends control to the exit
                // path with code 0x27 without reading the record field.
                uint a = ctx.R0;
                uint b = 0u;
                uint c = a + b;
                ctx.C = c < a;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R7 = c;
            }
            {
                // movs r0, #1
                ctx.R0 = 1u;
            }
            {
                // movs r1, #0
                ctx.R1 = 0u;
                // R5 starts at 0 and holds the last seen value of the word at 0x021A4820, so the
                // first time that word differs from 0 the loop notices it.
                uint r = 0u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R5 = r;
            }
            {
                // bl 0x02040244
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040244u, true);
                // LR gets the return address with bit 0 set to mark a Thumb return; PushActiveCall
                // records the same address without that bit, which TryResumeAt matches during an
                // unwind.
                ctx.R14 = 0x02040437u;
                Recomp.PushActiveCall(0x02040436u);
                Funcs.FUN_02040244(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and this return point is not the one being resumed,
                // the method returns at once and leaves its frame on the guest stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040436u)) return;
            }
        resume_0x02040436:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040420u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040440u, 2, true);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040500u);
                ctx.R0 = 0x0219E1ECu;
                // R4 = 0x21 << 4 = 0x210, so FUN_0206BF90 receives the pointer read from
                // 0x0219E1EC plus 0x210.
                ctx.R4 = 0x00000021u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            }
            {
                // lsls r4, r4, #4
                var op = ctx.R4;
                var result = op << 4;
                ctx.R4 = result;
            }
            {
                // adds r0, r0, r4
                uint a = ctx.R0;
                uint b = ctx.R4;
                uint c = a + b;
                ctx.N = (int)c < 0;
                ctx.Z = c == 0u;
                ctx.C = c < a;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R0 = c;
            }
            {
                // bl 0x0206BF90
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF90u, true);
                ctx.R14 = 0x02040445u;
                Recomp.PushActiveCall(0x02040444u);
                Funcs.FUN_0206BF90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040444u)) return;
            }
        resume_0x02040444:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040440u, 13, true);
            {
                // movs r6, r0
                var val = ctx.R0;
                // R6 keeps the result of FUN_0206BF90 as the base of 0x30-byte records indexed
                // later by the word at 0x021A4820.
                ctx.R6 = val;
            }
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040504u);
                ctx.R0 = 0x021A4820u;
                // R5 is still 0, so both the word at 0x021A4820 and the one at 0x021A4870 are
                // cleared; R1 takes R4 (0x210) for the add below.
                ctx.R1 = ctx.R4;
                var wordValue = ctx.R5;
                Write32(ctx.R0, wordValue);
            }
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040508u);
                ctx.R0 = 0x021A4870u;
                uint a = ctx.R1;
                uint b = 32u;
                // R1 = 0x210 + 32 = 0x230, the offset in the table behind 0x0219E1EC where 1 is
                // stored below.
                uint c = a + b;
                ctx.C = c < a;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R1 = c;
                var wordValue = ctx.R5;
                Write32(ctx.R0, wordValue);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040500u);
                ctx.R0 = 0x0219E1ECu;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            }
            {
                // movs r0, #1
                uint r = 1u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R0 = r;
            }
            {
                var wordValue = ctx.R0;
                Write32(ctx.R2 + ctx.R1, wordValue);
            }
            {
                // bl 0x020249A8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x0204045Fu;
                Recomp.PushActiveCall(0x0204045Eu);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204045Eu)) return;
            }
        resume_0x0204045E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040440u, 1, true);
            {
                // add r4, #32
                uint a = ctx.R4;
                uint b = 32u;
                // R4 becomes 0x230; the loop stores changed counter values at table + R4.
                uint c = a + b;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R4 = c;
            }
        // Loop head, reached after setup and again after each FUN_020249A8 call at 0x020404CE.
        resume_0x02040460:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040460u, 7, true);
            // Block: 0x02040460
            Recomp.NoteBlock(ctx, 0x02040460u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02040460u);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204050Cu);
                ctx.R0 = 0x0212919Au;
                ctx.R1 = 1u;
                // R0 keeps the whole halfword for the bit 1 test at 0x020404A4; R1 keeps only bit
                // 0, and the shift pair keeps the low 16 bits, so R1 is 0 or 1.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                var result = ctx.R1 >> 16;
                ctx.Z = result == 0u;
                ctx.R1 = result;
            }
            // With bit 0 clear, the bit 1 test decides instead.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020404A4u, true);
                goto resume_0x020404A4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040460u, 2, true);
            {
                // cmp r7, #0
                uint a = ctx.R7;
                uint b = 0u;
                uint c = a - b;
                ctx.Z = c == 0u;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040494u, true);
                goto resume_0x02040494;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040460u, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040480u, 1, true);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040504u);
                ctx.R0 = 0x021A4820u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 0x30u;
                // Record address = R6 + index * 0x30; for example index 2 gives R6 + 0x60, and the
                // word at offset 36 of that record is read.
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            }
            {
                // cmp r0, #12
                var copa_op1 = ctx.R0;
                var copa_op2 = 0xCu;
                var copa_result = copa_op1 - copa_op2;
                ctx.N = (int)copa_result < 0;
                ctx.C = copa_op1 >= copa_op2;
                ctx.V = (int)((copa_op1 ^ copa_op2) & (copa_op1 ^ copa_result)) < 0;
            }
            // N != V after the compare is a signed less-than, so a field below 12, negative values
            // included, takes the exit path with 0x27; 12 or more falls through to the 0x29 call.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02040494u, true);
                goto resume_0x02040494;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040480u, 8, true);
            {
                // [R13] is the slot where the prologue saved R3; writing 0 there makes it the
                // fifth, stack-passed argument of FUN_020CCAA0, and the final pop restores R3 from
                // it, so R3 is 0 on return instead of its entry value.
                ctx.R0 = 0u;
                var wordValue = ctx.R0;
                Write32(ctx.R13, wordValue);
            }
            {
                // movs r0, #41
                ctx.R0 = 0x29u;
            }
            {
                // movs r1, #0
                ctx.R1 = 0u;
            }
            {
                // movs r2, #0
                ctx.R2 = 0u;
            }
            {
                // movs r3, #16
                uint r = 0x10u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R3 = r;
            }
            {
                // bl 0x020CCAA0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
                ctx.R14 = 0x02040493u;
                Recomp.PushActiveCall(0x02040492u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02040492u)) return;
            }
        resume_0x02040492:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040480u, 1, true);
            // After this call the loop continues through 0x020404CE rather than leaving.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020404CEu, true);
            goto resume_0x020404CE;
        resume_0x02040494:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040480u, 3, true);
            {
                // R1 = 0 serves both as the stack argument and as the second register argument; R0
                // = 0x27 is the first.
                ctx.R1 = 0u;
                var wordValue = ctx.R1;
                Write32(ctx.R13, wordValue);
                ctx.R0 = 0x00000027u;
            }
        // Shared tail of the two exit calls: the 0x27 and 0x28 paths set R0, R1 and [R13] before
        // arriving here.
        resume_0x0204049A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02040480u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 1, true);
            // Block: 0x0204049A
            Recomp.NoteBlock(ctx, 0x0204049Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0204049Au);
            {
                // movs r2, #0
                ctx.R2 = 0u;
            }
            {
                // movs r3, #16
                uint r = 0x10u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R3 = r;
            }
            {
                // bl 0x020CCAA0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
                ctx.R14 = 0x020404A3u;
                Recomp.PushActiveCall(0x020404A2u);
                Funcs.FUN_020CCAA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020404A2u)) return;
            }
        resume_0x020404A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 1, true);
            // After the exit call, control leaves the loop for the result computation.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020404D4u, true);
            goto resume_0x020404D4;
        resume_0x020404A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 5, true);
            {
                ctx.R1 = 2u;
                // R0 still holds the halfword read at the loop head; masking keeps only bit 1,
                // giving 0 or 2.
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                var result = ctx.R0 >> 16;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0u;
                ctx.R0 = result;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020404B6u, true);
            }
            else
            {
                // With bit 1 set, control exits through the shared call with R0 = 0x28 and a zero
                // stack argument.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 4, true);
                ctx.R1 = 0u;
                var wordValue = ctx.R1;
                Write32(ctx.R13, wordValue);
                ctx.R0 = 0x00000028u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0204049Au, true);
                goto resume_0x0204049A;
            }
        resume_0x020404B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 2, true);
            {
                // bl 0x02085FFC
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02085FFCu, true);
                ctx.R14 = 0x020404BBu;
                Recomp.PushActiveCall(0x020404BAu);
                // Reached only when both bit 0 and bit 1 of the halfword are clear.
                Funcs.FUN_02085FFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020404BAu)) return;
            }
        resume_0x020404BA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404A0u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404C0u, 1, true);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040504u);
                ctx.R0 = 0x021A4820u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            }
            {
                // cmp r0, r5
                uint a = ctx.R0;
                uint b = ctx.R5;
                uint c = a - b;
                ctx.N = (int)c < 0;
                ctx.Z = c == 0u;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020404CEu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020404C0u, 6, true);
                {
                    uint a = ctx.R0;
                    uint b = 1u;
                    uint c = a + b;
                    ctx.N = (int)c < 0;
                    ctx.Z = c == 0u;
                    ctx.C = c < a;
                    ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                    // R1 = counter + 1; for example a counter of 4 stores 5 at table + 0x230.
                    ctx.R1 = c;
                }
                {
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040500u);
                    ctx.R0 = 0x0219E1ECu;
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    var wordValue = ctx.R1;
                    Write32(ctx.R0 + ctx.R4, wordValue);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040504u);
                    ctx.R0 = 0x021A4820u;
                    // R5 is refreshed from the word itself, so the next store happens only after
                    // the word changes again.
                    ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                }
            }
        resume_0x020404CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404C0u, 2, true);
            {
                // bl 0x020249A8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x020404D3u;
                Recomp.PushActiveCall(0x020404D2u);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020404D2u)) return;
            }
        resume_0x020404D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404C0u, 1, true);
            // Unconditional branch back to the loop head; the loop is left only through the paths
            // that reach 0x020404D4.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02040460u, true);
            goto resume_0x02040460;
        // R4 gets field +36 of the record selected by the current value of the word at 0x021A4820.
        resume_0x020404D4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404C0u, 6, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404E0u, 7, true);
            {
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02040504u);
                ctx.R0 = 0x021A4820u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                ctx.R0 = 0x30u;
                ctx.R0 = ctx.R1 * ctx.R0;
            }
            {
                // add r0, r6, r0
                uint a = ctx.R6;
                uint b = ctx.R0;
                uint c = a + b;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R0 = c;
            }
            {
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204050Cu);
                ctx.R0 = 0x0212919Au;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
                ctx.R0 = 2u;
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                var result = ctx.R1 >> 16;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = (ctx.R1 & 0x8000u) != 0u;
                ctx.R1 = result;
            }
            // Bit 1 of the halfword, read afresh here, decides whether the record value is kept as
            // the result.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020404F0u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020404E0u, 1, true);
                // R0 is 2 from the mask above, so R4 = 2 - 3 wraps to 0xFFFFFFFF, which is -1 when
                // read as signed, replacing the record value.
                uint a = ctx.R0;
                uint b = 3u;
                uint c = a - b;
                ctx.N = (int)c < 0;
                ctx.Z = c == 0u;
                ctx.C = a >= b;
                ctx.V = (int)((a ^ b) & (a ^ c)) < 0;
                ctx.R4 = c;
            }
        resume_0x020404F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404E0u, 2, true);
            {
                // bl 0x020789B8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020789B8u, true);
                ctx.R14 = 0x020404F5u;
                Recomp.PushActiveCall(0x020404F4u);
                // R4 holds the result across this call and the next, and is copied to R0 only
                // after both return.
                Funcs.FUN_020789B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020404F4u)) return;
            }
        resume_0x020404F4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020404E0u, 4, true);
            {
                // movs r0, #1
                ctx.R0 = 1u;
            }
            {
                // movs r1, #1
                uint r = 1u;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                ctx.R1 = r;
            }
            {
                // bl 0x0203E43C
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203E43Cu, true);
                ctx.R14 = 0x020404FDu;
                Recomp.PushActiveCall(0x020404FCu);
                Funcs.FUN_0203E43C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020404FCu)) return;
            }
        resume_0x020404FC:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020404E0u, 2, true);
            {
                // R0 = R4 + 0 hands back the result and sets N and Z from it.
                uint a = ctx.R4;
                uint b = 0u;
                uint c = a + b;
                ctx.N = (int)c < 0;
                ctx.Z = c == 0u;
                ctx.C = c < a;
                ctx.V = (int)((a ^ c) & (b ^ c)) < 0;
                ctx.R0 = c;
            }
            uint target;
            {
                // pop {r3, r4, r5, r6, r7, pc}
                uint eo = ctx.R13;
                // R3 comes back from the stack slot that the stack-argument store may have set to
                // 0.
                ctx.R3 = Read32(eo);
                ctx.R4 = Read32(eo + 4u);
                ctx.R5 = Read32(eo + 8u);
                ctx.R6 = Read32(eo + 12u);
                ctx.R7 = Read32(eo + 16u);
                // The saved LR becomes the jump target; its bit 0 picks Thumb or ARM state below.
                target = Read32(eo + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(eo, 6, false);
                ctx.R13 = eo + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // When the target equals the caller's return address, the method simply returns to
                // its C# caller.
                if ((target & ~1u) != at)
                {
                    // A changed return address that hits one of this method's labels continues at
                    // that label inside the same method.
                    switch (target & ~1u)
                    {
                        case 0x02040460u: goto resume_0x02040460;
                        case 0x02040494u: goto resume_0x02040494;
                        case 0x0204049Au: goto resume_0x0204049A;
                        case 0x020404A4u: goto resume_0x020404A4;
                        case 0x020404B6u: goto resume_0x020404B6;
                        case 0x020404CEu: goto resume_0x020404CE;
                        case 0x020404D4u: goto resume_0x020404D4;
                        case 0x020404F0u: goto resume_0x020404F0;
                    }
                    // Any other address from 0x0204042A up to 0x0204050F lies inside this routine
                    // without a label and raises a jump error; for example 0x020404E0 - 0x0204042A
                    // = 0xB6, which is below 0xE6.
                    if ((target & ~1u) - 0x0204042Au < 0xE6u)
                    {
                        throw Recomp.JumpError("FUN_02040428", 0x020404FEu, target);
                    }
                    // An address outside the routine runs through IndirectJump, then TailJump gets
                    // the LR as it was before that jump together with this method's own return
                    // address.
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnAddress, at);
                }
            }
            // Only bit 5 of CPSR, the Thumb state bit, is replaced. It is set from bit 0 of the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (target & 1u) << 5, 0xFF);
        }
    }
}
