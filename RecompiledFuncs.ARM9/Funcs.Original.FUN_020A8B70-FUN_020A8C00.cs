/*
 * Emulates a group of Thumb routines against one RecompContext: registers and flags live in ctx,
 * memory goes through Memory and Loads, and each block adds its cost to Scheduler.Cycles, which
 * triggers Recomp.HandleEvents once it reaches Scheduler.NextEvent. FUN_020A8B90 stores r0 into
 * the word at 0x02109C08 and returns the previous value. FUN_020A8BA0, FUN_020A8BC8 and
 * FUN_020A8C00 each load that same word and call through it with blx, so it must hold a callable
 * address before they run. Before making that call, those three adjust the words at 0x021A75D0 and
 * 0x021A75D4 from their arguments. FUN_020A8B70 picks one of three fixed routines depending on
 * whether r1 and r0 are zero. Each method that calls out checks Recomp.IsUnwinding afterwards, and
 * when entered with a pending resume at one of its addresses it jumps straight to the matching
 * label.
 */
namespace RecompiledFuncs.ARM9;

using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Dispatches on r1 and r0. If r1 == 0 it calls FUN_0200DF28 and returns 0 in r0. If r1 !=
        /// 0 and r0 != 0 it calls FUN_0200DF34 with r0 and r1 unchanged. If r1 != 0 and r0 == 0 it
        /// copies r1 into r0 and calls FUN_0200DF18. In the last two cases r0 on return is whatever
        /// the callee left. Example: r0 = 0, r1 = 64 reaches 0x20A8B88 and calls FUN_0200DF18 with
        /// r0 = 64.
        /// </summary>
        public static void FUN_020A8B70(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A8B70);
            // This is the return address with the Thumb bit cleared; each bx lr below compares the
            // popped address against it to tell a normal return from a jump elsewhere.
            uint entryLR = ctx.R14 & ~1u;
            // When a resume is pending, the first TakePendingResume that matches consumes it and
            // jumps to its label. That skips the push and the entry cycle charge, so ctx.R13 must
            // already reflect the frame pushed on the earlier pass.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20A8B7A)) { goto __resume_0x20A8B7A; }
                if (Recomp.TakePendingResume(0x20A8B7E)) { goto __resume_0x20A8B7E; }
                if (Recomp.TakePendingResume(0x20A8B86)) { goto __resume_0x20A8B86; }
                if (Recomp.TakePendingResume(0x20A8B88)) { goto __resume_0x20A8B88; }
                if (Recomp.TakePendingResume(0x20A8B8E)) { goto __resume_0x20A8B8E; }
            }
            // The fetch cost of the opening instructions is added before the event check, so that
            // check already counts them.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B60, 3, true);
            Recomp.NoteBlock(ctx, 0x20A8B70);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A8B70);
            // push {r3, r14}
            uint sp_70 = ctx.R13;
            // The stack is full-descending: both words go below the current SP, with r3 at the
            // lower address and r14 above it, the same layout each pop below reads back.
            uint addr_70 = sp_70 - 8;
            Memory.Write32(addr_70, ctx.R3);
            Memory.Write32(addr_70 + 4, ctx.R14);
            // A multi-register transfer is charged by subtracting a sequential-access saving; each
            // push passes true and each pop passes false.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_70, 2, true);
            ctx.R13 = sp_70 - 8;
            // cmp r1, #0
            uint arg1_72 = ctx.R1;
            uint imm_72 = 0;
            // Subtracting zero leaves r1 unchanged, so C is always set and V always clear, and
            // only Z decides the bne. Example: r1 = 0x40 gives Z = false and branches to
            // 0x20A8B7E.
            uint result_72 = arg1_72 - imm_72;
            ctx.N = (int)result_72 < 0;
            ctx.Z = result_72 == 0;
            ctx.C = arg1_72 >= imm_72;
            // V is the signed-overflow test for subtraction: it is set when the operands' signs
            // differ and the result's sign differs from the first operand.
            ctx.V = (((arg1_72 ^ imm_72) & (arg1_72 ^ result_72)) >> 31) != 0;
            // bne
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8B7E, true);
                goto __resume_0x20A8B7E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B60, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200DF28, true);
            // bl #0x200df28
            ctx.R14 = 0x020A8B7B;
            Recomp.PushActiveCall(0x20A8B7A);
            Funcs.FUN_0200DF28(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that cannot resume at 0x20A8B7A, the method returns
            // at once without popping, so the pushed frame stays on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8B7A)) return;
        __resume_0x20A8B7A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8B60, 2, true);
            // mov r0, #0
            uint result_7A = 0;
            ctx.N = (int)result_7A < 0;
            ctx.Z = result_7A == 0;
            ctx.R0 = result_7A;
            // pop {r3, r14}
            uint sp_7C = ctx.R13;
            uint addr_7C = sp_7C;
            ctx.R3 = Memory.Read32(addr_7C);
            // The saved r14 is kept in a temporary rather than ctx.R14, so ctx.R14 still holds the
            // return address set for the last call; that value is what TailJump receives as
            // __retLR.
            uint temp_7C = Memory.Read32(addr_7C + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_7C, 2, false);
            ctx.R13 = sp_7C + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_7C, (temp_7C & 1) != 0);
            // bx lr
            if ((temp_7C & ~1u) != entryLR)
            {
                // A popped address that is not the caller's return is treated as a jump: addresses
                // of this method's own labels continue here. Example: 0x20A8B7F clears to
                // 0x20A8B7E and resumes the r0 test.
                switch (temp_7C & ~1u)
                {
                    case 0x20A8B7E: goto __resume_0x20A8B7E;
                    case 0x20A8B88: goto __resume_0x20A8B88;
                }
                // Any other address from 0x20A8B72 to 0x20A8B8F has no label to land on, so it
                // raises JumpError. The entry address 0x20A8B70 lies below this range and falls
                // through to IndirectJump.
                if ((temp_7C & ~1u) >= 0x20A8B72 && (temp_7C & ~1u) < 0x20A8B90) throw Recomp.JumpError("FUN_020A8B70", 0x20A8B7C, temp_7C);
                uint __retLR = ctx.R14;
                // An address outside this method runs through IndirectJump; TailJump then gets the
                // r14 captured before that jump together with the entry return address.
                Recomp.IndirectJump(ctx, temp_7C);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address before returning.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_7C & 1)<<5), 0xFF);
            return;
        // Reached when r1 != 0. A non-zero r0 goes on to FUN_0200DF34, and a zero r0 branches to
        // 0x20A8B88.
        __resume_0x20A8B7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B60, 1, true) + CPUTiming.FetchCycles(0x20A8B80, 1, true);
            // cmp r0, #0
            uint arg0_7E = ctx.R0;
            uint imm_7E = 0;
            uint result_7E = arg0_7E - imm_7E;
            ctx.N = (int)result_7E < 0;
            ctx.Z = result_7E == 0;
            ctx.C = arg0_7E >= imm_7E;
            ctx.V = (((arg0_7E ^ imm_7E) & (arg0_7E ^ result_7E)) >> 31) != 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8B88, true);
                goto __resume_0x20A8B88;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B80, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200DF34, true);
            // bl #0x200df34
            ctx.R14 = 0x020A8B87;
            Recomp.PushActiveCall(0x20A8B86);
            Funcs.FUN_0200DF34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8B86)) return;
        // r0 from FUN_0200DF34 is returned as is; each exit path carries its own copy of the
        // pop-and-return sequence.
        __resume_0x20A8B86:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8B80, 1, true);
            // pop {r3, r14}
            uint sp_86 = ctx.R13;
            uint addr_86 = sp_86;
            ctx.R3 = Memory.Read32(addr_86);
            uint temp_86 = Memory.Read32(addr_86 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_86, 2, false);
            ctx.R13 = sp_86 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_86, (temp_86 & 1) != 0);
            // bx lr
            if ((temp_86 & ~1u) != entryLR)
            {
                switch (temp_86 & ~1u)
                {
                    case 0x20A8B7E: goto __resume_0x20A8B7E;
                    case 0x20A8B88: goto __resume_0x20A8B88;
                }
                if ((temp_86 & ~1u) >= 0x20A8B72 && (temp_86 & ~1u) < 0x20A8B90) throw Recomp.JumpError("FUN_020A8B70", 0x20A8B86, temp_86);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_86);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_86 & 1)<<5), 0xFF);
            return;
        // On the branch from 0x20A8B7E, r0 is zero and r1 is non-zero; the add of 0 copies r1 into
        // r0 as FUN_0200DF18's argument.
        __resume_0x20A8B88:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B80, 3, true);
            // add r0, r1, #0
            uint arg1_88 = ctx.R1;
            uint imm_88 = 0;
            uint result_88 = arg1_88 + imm_88;
            ctx.N = (int)result_88 < 0;
            ctx.Z = result_88 == 0;
            ctx.C = result_88 < arg1_88;
            // V for addition is set when both operands share a sign that the result lacks; with an
            // immediate of 0 it and C always come out false.
            ctx.V = (((arg1_88 ^ result_88) & (imm_88 ^ result_88)) >> 31) != 0;
            ctx.R0 = result_88;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x200DF18, true);
            // bl #0x200df18
            ctx.R14 = 0x020A8B8F;
            Recomp.PushActiveCall(0x20A8B8E);
            Funcs.FUN_0200DF18(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8B8E)) return;
        __resume_0x20A8B8E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8B80, 1, true);
            // pop {r3, r14}
            uint sp_8E = ctx.R13;
            uint addr_8E = sp_8E;
            ctx.R3 = Memory.Read32(addr_8E);
            uint temp_8E = Memory.Read32(addr_8E + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_8E, 2, false);
            ctx.R13 = sp_8E + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_8E, (temp_8E & 1) != 0);
            // bx lr
            if ((temp_8E & ~1u) != entryLR)
            {
                switch (temp_8E & ~1u)
                {
                    case 0x20A8B7E: goto __resume_0x20A8B7E;
                    case 0x20A8B88: goto __resume_0x20A8B88;
                }
                if ((temp_8E & ~1u) >= 0x20A8B72 && (temp_8E & ~1u) < 0x20A8B90) throw Recomp.JumpError("FUN_020A8B70", 0x20A8B8E, temp_8E);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_8E);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_8E & 1)<<5), 0xFF);
        }

        /// <summary>
        /// Swaps the word at 0x02109C08: it reads the old value into r2, stores r0, and returns the
        /// old value in r0, setting flags from an add of 0. Example: with 0x02001000 stored and r0
        /// = 0x02003001 on entry, the word becomes 0x02003001 and r0 returns 0x02001000. This
        /// method sets the address that FUN_020A8BA0, FUN_020A8BC8 and FUN_020A8C00 call through.
        /// It has no stack frame, so it returns straight through ctx.R14.
        /// </summary>
        public static void FUN_020A8B90(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A8B90);
            uint entryLR = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8B80, 5, true);
            Recomp.NoteBlock(ctx, 0x20A8B90);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A8B90);
            // This charges the literal-pool read at 0x20A8B9C, whose value 0x02109C08 is placed
            // directly in r1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8B9C);
            // ldr r1, =0x2109c08
            ctx.R1 = 0x02109C08;
            // ldr r2, [r1]
            ctx.R2 = Loads.Word(ctx.R1);
            // str r0, [r1]
            uint arg1_96 = ctx.R1;
            // The load comes before the store, so r2 holds the prior value that becomes the
            // result.
            Memory.Write32(arg1_96, ctx.R0);
            // add r0, r2, #0
            uint arg2_98 = ctx.R2;
            uint imm_98 = 0;
            uint result_98 = arg2_98 + imm_98;
            ctx.N = (int)result_98 < 0;
            ctx.Z = result_98 == 0;
            ctx.C = result_98 < arg2_98;
            ctx.V = (((arg2_98 ^ result_98) & (imm_98 ^ result_98)) >> 31) != 0;
            ctx.R0 = result_98;
            // bx lr
            uint temp_9A = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_9A, (temp_9A & 1) != 0);
            if ((temp_9A & ~1u) != entryLR)
            {
                // A return address from 0x20A8B92 to 0x20A8B9F has no label in this method and
                // raises JumpError.
                if ((temp_9A & ~1u) >= 0x20A8B92 && (temp_9A & ~1u) < 0x20A8BA0) throw Recomp.JumpError("FUN_020A8B90", 0x20A8B98, temp_9A);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_9A);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            // ctx.R14 here is the same value as temp_9A, and its bit 0 sets the Thumb bit.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1)<<5), 0xFF);
        }

        /// <summary>
        /// When r0 is non-zero, adds 1 to the word at 0x021A75D0 and adds r0 to the word at
        /// 0x021A75D4. In every case it then calls the address stored at 0x02109C08 with r0 = 0, r1
        /// = the entry r0 and r2 = 0. Example: r0 = 24 with the words at 3 and 100 leaves 4 and
        /// 124, then calls with (0, 24, 0). r0 on return is whatever the called routine leaves.
        /// </summary>
        public static void FUN_020A8BA0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A8BA0);
            uint entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20A8BB4)) { goto __resume_0x20A8BB4; }
                if (Recomp.TakePendingResume(0x20A8BBE)) { goto __resume_0x20A8BBE; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BA0, 3, true);
            Recomp.NoteBlock(ctx, 0x20A8BA0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A8BA0);
            // push {r3, r14}
            uint sp_A0 = ctx.R13;
            uint addr_A0 = sp_A0 - 8;
            Memory.Write32(addr_A0, ctx.R3);
            Memory.Write32(addr_A0 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_A0, 2, true);
            ctx.R13 = sp_A0 - 8;
            // add r1, r0, #0
            uint arg0_A2 = ctx.R0;
            uint imm_A2 = 0;
            uint result_A2 = arg0_A2 + imm_A2;
            // The add of 0 only copies r0 into r1, and its Z is what the beq tests, so r0 == 0
            // skips both updates.
            ctx.Z = result_A2 == 0;
            ctx.C = result_A2 < arg0_A2;
            ctx.V = (((arg0_A2 ^ result_A2) & (imm_A2 ^ result_A2)) >> 31) != 0;
            ctx.R1 = result_A2;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8BB4, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BA0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BC0);
                // ldr r0, =0x21a75d0
                ctx.R0 = 0x021A75D0;
                // ldr r2, [r0]; add r2, #1; str r2, [r0]
                ctx.R2 = Loads.Word(ctx.R0);
                // This is plain uint arithmetic: 0xFFFFFFFF wraps to 0, and no flags are touched.
                ctx.R2 = ctx.R2 + 1;
                Memory.Write32(ctx.R0, ctx.R2);
                // ldr r2, [r0, #4]
                ctx.R2 = Loads.Word(ctx.R0 + 4);
                // add r2, r2, r1
                uint arg2_AE = ctx.R2;
                uint arg1_AE = ctx.R1;
                // Adds the entry r0, kept in r1, to the second word; C and V are updated but N and
                // Z are not.
                uint result_AE = arg2_AE + arg1_AE;
                ctx.C = result_AE < arg2_AE;
                ctx.V = (((arg2_AE ^ result_AE) & (arg1_AE ^ result_AE)) >> 31) != 0;
                ctx.R2 = result_AE;
                // str r2, [r0, #4]
                Memory.Write32(ctx.R0 + 4, ctx.R2);
            }
        // Both paths meet here with r1 still holding the entry r0, which becomes the second
        // argument of the indirect call.
        __resume_0x20A8BB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BA0, 5, true);
            // The pointer is read again on every call, so a value installed through FUN_020A8B90
            // takes effect on the next call.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BC4);
            // ldr r3, =0x2109c08
            ctx.R3 = 0x02109C08;
            // mov r0, #0
            ctx.R0 = 0;
            // ldr r3, [r3]
            ctx.R3 = Loads.Word(ctx.R3);
            // mov r2, #0
            uint result_BA = 0;
            ctx.N = (int)result_BA < 0;
            ctx.Z = result_BA == 0;
            ctx.R2 = result_BA;
            // blx r3
            uint temp_BC = ctx.R3;
            // 0x020A8BBF is the return point 0x20A8BBE with the Thumb bit set.
            ctx.R14 = 0x020A8BBF;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_BC, (temp_BC & 1) != 0);
            ctx.R14 = 0x020A8BBF;
            // LookupFunc resolves the loaded address to a handler that runs on the same ctx. No
            // PushActiveCall is recorded around this call, but the unwind check still targets
            // 0x20A8BBE.
            Recomp.LookupFunc(temp_BC)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8BBE)) return;
        __resume_0x20A8BBE:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8BA0, 1, true);
            // pop {r3, r14}
            uint sp_BE = ctx.R13;
            uint addr_BE = sp_BE;
            ctx.R3 = Memory.Read32(addr_BE);
            uint temp_BE = Memory.Read32(addr_BE + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_BE, 2, false);
            ctx.R13 = sp_BE + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_BE, (temp_BE & 1) != 0);
            // bx lr
            if ((temp_BE & ~1u) != entryLR)
            {
                switch (temp_BE & ~1u)
                {
                    case 0x20A8BB4: goto __resume_0x20A8BB4;
                    case 0x20A8BBE: goto __resume_0x20A8BBE;
                }
                if ((temp_BE & ~1u) >= 0x20A8BA2 && (temp_BE & ~1u) < 0x20A8BC8) throw Recomp.JumpError("FUN_020A8BA0", 0x20A8BBE, temp_BE);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_BE);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_BE & 1)<<5), 0xFF);
        }

        /// <summary>
        /// Adjusts the words at 0x021A75D0 using r1 and r2. The first word drops by one if r1 != 0
        /// and rises by one if r2 != 0, and the second word gains r2 - r1 modulo 2^32. It then
        /// calls the address stored at 0x02109C08 with r0 unchanged, r1 = the entry r2 and r2 = the
        /// entry r1. Example: r1 = 32, r2 = 8 leaves the first word unchanged and adds 0xFFFFFFE8
        /// to the second, which subtracts 24.
        /// </summary>
        public static void FUN_020A8BC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A8BC8);
            uint entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20A8BD6)) { goto __resume_0x20A8BD6; }
                if (Recomp.TakePendingResume(0x20A8BE2)) { goto __resume_0x20A8BE2; }
                if (Recomp.TakePendingResume(0x20A8BF6)) { goto __resume_0x20A8BF6; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BC0, 3, true);
            Recomp.NoteBlock(ctx, 0x20A8BC8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A8BC8);
            // push {r3, r4, r5, r14}
            uint sp_C8 = ctx.R13;
            uint addr_C8 = sp_C8 - 16;
            Memory.Write32(addr_C8, ctx.R3);
            Memory.Write32(addr_C8 + 4, ctx.R4);
            Memory.Write32(addr_C8 + 8, ctx.R5);
            Memory.Write32(addr_C8 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_C8, 4, true);
            ctx.R13 = sp_C8 - 16;
            // add r3, r1, #0
            uint arg1_CA = ctx.R1;
            // Only Z is computed. The copy keeps the entry r1 in r3 because r1 is reused just
            // below as the base address.
            ctx.Z = arg1_CA == 0;
            ctx.R3 = arg1_CA;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8BD6, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BC0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BF8);
                // ldr r1, =0x21a75d0
                ctx.R1 = 0x021A75D0;
                // ldr r4, [r1]; sub r4, #1; str r4, [r1]
                ctx.R4 = Loads.Word(ctx.R1);
                ctx.R4 = ctx.R4 - 1;
                Memory.Write32(ctx.R1, ctx.R4);
            }
        // r3 holds the entry r1 here whether or not the decrement ran.
        __resume_0x20A8BD6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BC0, 2, true);
            // cmp r2, #0
            uint arg2_D6 = ctx.R2;
            // r2 is tested separately from r1: r1 = r2 = 0 leaves the first word untouched, and
            // two non-zero values cancel out.
            ctx.Z = arg2_D6 == 0;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8BE2, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BC0, 3, true) + CPUTiming.FetchCycles(0x20A8BE0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BF8);
                // ldr r1, =0x21a75d0
                ctx.R1 = 0x021A75D0;
                // ldr r4, [r1]; add r4, #1; str r4, [r1]
                ctx.R4 = Loads.Word(ctx.R1);
                ctx.R4 = ctx.R4 + 1;
                Memory.Write32(ctx.R1, ctx.R4);
            }
        __resume_0x20A8BE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8BE0, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BF8);
            // ldr r1, =0x21a75d0
            ctx.R1 = 0x021A75D0;
            // sub r4, r2, r3
            ctx.R4 = ctx.R2 - ctx.R3;
            // ldr r5, [r1, #4]
            ctx.R5 = Loads.Word(ctx.R1 + 4);
            // add r4, r5, r4
            ctx.R4 = ctx.R5 + ctx.R4;
            // str r4, [r1, #4]
            Memory.Write32(ctx.R1 + 4, ctx.R4);
            // add r1, r2, #0
            ctx.R1 = ctx.R2;
            // add r2, r3, #0
            uint arg3_EE = ctx.R3;
            // The arguments are swapped only after the arithmetic, which still needed both values:
            // r1 takes the entry r2, and r2 takes the entry r1 from r3.
            uint imm_EE = 0;
            uint result_EE = arg3_EE + imm_EE;
            ctx.N = (int)result_EE < 0;
            ctx.Z = result_EE == 0;
            ctx.C = result_EE < arg3_EE;
            ctx.V = (((arg3_EE ^ result_EE) & (imm_EE ^ result_EE)) >> 31) != 0;
            ctx.R2 = result_EE;
            // r3 is overwritten only after its value has been moved into r2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8BFC);
            // ldr r3, =0x2109c08
            ctx.R3 = 0x02109C08;
            // ldr r3, [r3]
            ctx.R3 = Loads.Word(ctx.R3);
            // blx r3
            uint temp_F4 = ctx.R3;
            ctx.R14 = 0x020A8BF7;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_F4, (temp_F4 & 1) != 0);
            ctx.R14 = 0x020A8BF7;
            Recomp.LookupFunc(temp_F4)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8BF6)) return;
        __resume_0x20A8BF6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8BE0, 1, true);
            // pop {r3, r4, r5, r14}
            uint sp_F6 = ctx.R13;
            uint addr_F6 = sp_F6;
            // The four words are read back in push order, restoring r4 and r5, which served as
            // scratch above, along with r3.
            ctx.R3 = Memory.Read32(addr_F6);
            ctx.R4 = Memory.Read32(addr_F6 + 4);
            ctx.R5 = Memory.Read32(addr_F6 + 8);
            uint temp_F6 = Memory.Read32(addr_F6 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_F6, 4, false);
            ctx.R13 = sp_F6 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_F6, (temp_F6 & 1) != 0);
            // bx lr
            if ((temp_F6 & ~1u) != entryLR)
            {
                switch (temp_F6 & ~1u)
                {
                    case 0x20A8BD6: goto __resume_0x20A8BD6;
                    case 0x20A8BE2: goto __resume_0x20A8BE2;
                    case 0x20A8BF6: goto __resume_0x20A8BF6;
                }
                // The range starts two bytes past the entry, so a popped address equal to
                // 0x20A8BC8 skips JumpError and goes through IndirectJump.
                if ((temp_F6 & ~1u) >= 0x20A8BCA && (temp_F6 & ~1u) < 0x20A8C00) throw Recomp.JumpError("FUN_020A8BC8", 0x20A8BF6, temp_F6);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_F6);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_F6 & 1)<<5), 0xFF);
        }

        /// <summary>
        /// When r1 is non-zero, subtracts 1 from the word at 0x021A75D0 and subtracts r1 from the
        /// word at 0x021A75D4. It then always calls the address stored at 0x02109C08 with r0
        /// unchanged, r1 = 0 and r2 = the entry r1. It undoes FUN_020A8BA0's update: with r1 = 24
        /// and the words at 4 and 124 it leaves 3 and 100.
        /// </summary>
        public static void FUN_020A8C00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A8C00);
            uint entryLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20A8C14)) { goto __resume_0x20A8C14; }
                if (Recomp.TakePendingResume(0x20A8C1C)) { goto __resume_0x20A8C1C; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8C00, 3, true);
            Recomp.NoteBlock(ctx, 0x20A8C00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A8C00);
            // push {r3, r14}
            uint sp_00 = ctx.R13;
            uint addr_00 = sp_00 - 8;
            Memory.Write32(addr_00, ctx.R3);
            Memory.Write32(addr_00 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_00, 2, true);
            ctx.R13 = sp_00 - 8;
            // add r2, r1, #0
            uint arg1_02 = ctx.R1;
            uint imm_02 = 0;
            uint result_02 = arg1_02 + imm_02;
            // The copy keeps the entry r1 in r2 because r1 is reused below as the base address and
            // finally cleared to 0.
            ctx.Z = result_02 == 0;
            ctx.C = result_02 < arg1_02;
            ctx.V = (((arg1_02 ^ result_02) & (imm_02 ^ result_02)) >> 31) != 0;
            ctx.R2 = result_02;
            // beq
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A8C14, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8C00, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8C20);
                // ldr r1, =0x21a75d0
                ctx.R1 = 0x021A75D0;
                // ldr r3, [r1]; sub r3, #1; str r3, [r1]
                ctx.R3 = Loads.Word(ctx.R1);
                ctx.R3 = ctx.R3 - 1;
                Memory.Write32(ctx.R1, ctx.R3);
                // ldr r3, [r1, #4]
                ctx.R3 = Loads.Word(ctx.R1 + 4);
                // sub r3, r3, r2
                uint arg3_0E = ctx.R3;
                uint arg2_0E = ctx.R2;
                // This is an unsigned subtraction: if r2 exceeds the stored word, the result wraps
                // around 2^32 and C comes out false.
                uint result_0E = arg3_0E - arg2_0E;
                ctx.C = arg3_0E >= arg2_0E;
                ctx.V = (((arg3_0E ^ arg2_0E) & (arg3_0E ^ result_0E)) >> 31) != 0;
                ctx.R3 = result_0E;
                // str r3, [r1, #4]
                Memory.Write32(ctx.R1 + 4, ctx.R3);
            }
        __resume_0x20A8C14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A8C00, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A8C24);
            // ldr r3, =0x2109c08
            ctx.R3 = 0x02109C08;
            // mov r1, #0
            uint result_16 = 0;
            ctx.N = (int)result_16 < 0;
            ctx.Z = result_16 == 0;
            ctx.R1 = result_16;
            // ldr r3, [r3]
            ctx.R3 = Loads.Word(ctx.R3);
            // blx r3
            uint temp_1A = ctx.R3;
            ctx.R14 = 0x020A8C1D;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_1A, (temp_1A & 1) != 0);
            ctx.R14 = 0x020A8C1D;
            // The handler is called with r0 as passed in, r1 = 0 and r2 = the entry r1.
            Recomp.LookupFunc(temp_1A)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20A8C1C)) return;
        __resume_0x20A8C1C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20A8C00, 1, true);
            // pop {r3, r14}
            uint sp_1C = ctx.R13;
            uint addr_1C = sp_1C;
            ctx.R3 = Memory.Read32(addr_1C);
            uint temp_1C = Memory.Read32(addr_1C + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_1C, 2, false);
            ctx.R13 = sp_1C + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_1C, (temp_1C & 1) != 0);
            // bx lr
            if ((temp_1C & ~1u) != entryLR)
            {
                switch (temp_1C & ~1u)
                {
                    case 0x20A8C14: goto __resume_0x20A8C14;
                    case 0x20A8C1C: goto __resume_0x20A8C1C;
                }
                if ((temp_1C & ~1u) >= 0x20A8C02 && (temp_1C & ~1u) < 0x20A8C28) throw Recomp.JumpError("FUN_020A8C00", 0x20A8C1C, temp_1C);
                uint __retLR = ctx.R14;
                Recomp.IndirectJump(ctx, temp_1C);
                Recomp.TailJump(ctx, __retLR, entryLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_1C & 1)<<5), 0xFF);
        }
    }
}
