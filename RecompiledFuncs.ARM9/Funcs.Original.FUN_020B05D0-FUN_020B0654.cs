/*
 * Two guest Thumb routines run here as C# against a shared RecompContext, with registers and flags
 * in ctx, the stack in Memory, and fetches, literal loads, multi-word transfers and branches
 * charged to Scheduler.Cycles. FUN_020B05D0 calls FUN_020A52C4 to fill a stack slot. Then,
 * depending on the signed results of FUN_020A5024, FUN_020A5080 and a call through a table at
 * offset 0x10 of the object in that slot, it calls FUN_020A4490, FUN_020A4448 or FUN_020A5B64 on
 * the caller's original r0. FUN_020B0654 calls FUN_020A4458 with r2 = 0xFFFFFFFF and returns 1.
 * Each call site has a resume label so an unwind through Recomp can re-enter a method mid-body,
 * and each pop checks the popped return address against the entry link register.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Block 34276816 misc2
        public static void FUN_020B05D0(RecompContext ctx)
        {
            // Records entry at 34276816, which is 0x020B05D0, the guest address this method stands
            // for.
            Recomp.NoteEntry(34276816u);
            // The caller's return address with the Thumb bit cleared; each pop compares the
            // address it reads against this to tell a plain return from a jump elsewhere.
            uint mimic_lr = ctx.R14 & ~1u;
            // When an unwound call chain is being resumed, TakePendingResume claims a matching
            // address and control jumps straight to that label, skipping the prologue; every label
            // assumes ctx.R13 already points at the eight-word frame pushed on the first pass.
            if (Recomp.HasPendingResume)
            {
                // The labels are the points just after each call plus the branch targets 34276844,
                // 34276872 and 34276924; each name holds the guest address it stands for.
                if (Recomp.TakePendingResume(34276836u))
                    goto pending_block_34276836;
                if (Recomp.TakePendingResume(34276844u))
                    goto pending_block_34276844;
                if (Recomp.TakePendingResume(34276854u))
                    goto pending_block_34276854;
                if (Recomp.TakePendingResume(34276868u))
                    goto pending_block_34276868;
                if (Recomp.TakePendingResume(34276872u))
                    goto pending_block_34276872;
                if (Recomp.TakePendingResume(34276882u))
                    goto pending_block_34276882;
                if (Recomp.TakePendingResume(34276898u))
                    goto pending_block_34276898;
                if (Recomp.TakePendingResume(34276910u))
                    goto pending_block_34276910;
                if (Recomp.TakePendingResume(34276914u))
                    goto pending_block_34276914;
                if (Recomp.TakePendingResume(34276920u))
                    goto pending_block_34276920;
                if (Recomp.TakePendingResume(34276924u))
                    goto pending_block_34276924;
                if (Recomp.TakePendingResume(34276932u))
                    goto pending_block_34276932;
            }
            // Fetch cycles for the first block are charged before any of it runs, and HandleEvents
            // is given a turn only once Cycles has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(34276800u, 8, true) + CPUTiming.FetchCycles(34276832u, 2, true);
            Recomp.NoteBlock(ctx, 34276816u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34276816u);

            // push {r1-r7, r14}
            uint ldm_base = ctx.R13;
            // Eight words (r1-r7, then r14) go below the stack pointer, lowest register at the
            // lowest address. The saved-r1 slot at sp+0 and saved-r2 slot at sp+4 are later reused
            // as two locals, so every pop loads r1 and r2 from whatever was last written there
            // rather than the caller's values.
            uint ldm_addr = ldm_base - 32;
            Memory.Write32(ldm_addr, ctx.R1);
            Memory.Write32(ldm_addr + 4, ctx.R2);
            Memory.Write32(ldm_addr + 8, ctx.R3);
            Memory.Write32(ldm_addr + 12, ctx.R4);
            Memory.Write32(ldm_addr + 16, ctx.R5);
            Memory.Write32(ldm_addr + 20, ctx.R6);
            Memory.Write32(ldm_addr + 24, ctx.R7);
            Memory.Write32(ldm_addr + 28, ctx.R14);
            // Takes back the sequential-access saving for the eight consecutive words just
            // written.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr, 8, true);
            ctx.R13 = ldm_base - 32;

            // r3 comes from the literal word at 34276936, so the load is charged at that address
            // while its value is written directly as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276936u);
            ctx.R3 = 2147483650u;

            // mov r4, #0
            ctx.R4 = 0u;

            // mov r1, #1
            ctx.R1 = 1u;

            // add r2, r13, #4
            ctx.R2 = ctx.R13 + 4u;

            // adds r5, r0, #0 keeps the caller's r0 in r5, which later blocks hand back as r0 to
            // each called routine; with a zero addend both C and V always come out false.
            uint _opA_block_34276816 = ctx.R0;
            uint _opB_block_34276816 = 0u;
            uint _res_block_34276816 = _opA_block_34276816 + _opB_block_34276816;
            ctx.C = (uint)_res_block_34276816 < _opA_block_34276816;
            ctx.V = ((~(_opA_block_34276816 ^ _opB_block_34276816) & (_opA_block_34276816 ^ _res_block_34276816))) >> 31 != 0;
            ctx.R5 = _res_block_34276816;

            // str r4, [r13, #4]
            Memory.Write32(ctx.R13 + 4u, ctx.R4);

            // mov r6, r1
            ctx.R6 = ctx.R1;
            // r6 = 1 is what three of the exits return in r0, and the first exit derives its -1
            // from it.
            ctx.Z = (ctx.R6) == 0;
            ctx.N = ((ctx.R6) & 0x80000000) != 0;

            // bl 0x20A52C4
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980u, true);
            // The link value is the resume address 34276836 with bit 0 set to mark a Thumb return;
            // PushActiveCall and PopActiveCall bracket the call with the bare address.
            ctx.R14 = 34276837u; // return address
            Recomp.PushActiveCall(34276836u);
            Funcs.FUN_020A52C4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and this address is not where it stops, the method
            // returns at once without running its own pop; otherwise execution continues at the
            // label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276836u))
                return;

            // Resume point after FUN_020A52C4; r0 holds its result whether reached by fall-through
            // or by a pending resume.
            pending_block_34276836:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276832u, 2, true);

            // cmp r0, #0
            uint _num_block_34276836 = ctx.R0;
            // Only N and V are updated, which is all the signed bge test reads; against 0, V
            // always comes out false, so the branch depends on bit 31 of r0 alone.
            uint _imm_block_34276836 = 0u;
            uint _res_block_34276836_1 = _num_block_34276836 - _imm_block_34276836;
            ctx.N = ((_res_block_34276836_1) & 0x80000000) != 0;
            ctx.V = (((_num_block_34276836 ^ _imm_block_34276836) & (_num_block_34276836 ^ _res_block_34276836_1))) >> 31 != 0;

            // bge 0x20B05EC
            if (ctx.N == ctx.V)
            {
                // Taken when r0 is zero or positive as a signed value, e.g. 0 or 5; values of
                // 0x80000000 and above fall through to the failure exit.
                Scheduler.Cycles += CPUTiming.JumpCycles(34276844u, true);
                goto pending_block_34276844;
            }

            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276832u, 2, true);

            // subs r0, r6, #2
            uint _num_block_34276840 = ctx.R6;
            // subs r0, r6, #2 with r6 still 1 from entry gives 0xFFFFFFFF (-1) with N = 1, Z = 0,
            // C = 0 (a borrow) and V = 0; this is the value returned when FUN_020A52C4 reports a
            // negative result.
            uint _imm_block_34276840 = 2u;
            uint _res_block_34276840 = _num_block_34276840 - _imm_block_34276840;
            ctx.N = ((_res_block_34276840) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276840) == 0;
            ctx.C = _num_block_34276840 >= _imm_block_34276840;
            ctx.V = (((_num_block_34276840 ^ _imm_block_34276840) & (_num_block_34276840 ^ _res_block_34276840))) >> 31 != 0;
            ctx.R0 = _res_block_34276840;

            // pop {r1-r7, r15}
            uint _ldmBase_pop42 = ctx.R13;
            // pop {r1-r7, pc} reloads the eight words pushed at entry, including the two locals in
            // the r1 and r2 slots, and keeps the return address in a local instead of a register.
            uint _ldmAddr_pop42 = _ldmBase_pop42;
            ctx.R1 = Memory.Read32(_ldmAddr_pop42 + 0);
            ctx.R2 = Memory.Read32(_ldmAddr_pop42 + 4);
            ctx.R3 = Memory.Read32(_ldmAddr_pop42 + 8);
            ctx.R4 = Memory.Read32(_ldmAddr_pop42 + 12);
            ctx.R5 = Memory.Read32(_ldmAddr_pop42 + 16);
            ctx.R6 = Memory.Read32(_ldmAddr_pop42 + 20);
            ctx.R7 = Memory.Read32(_ldmAddr_pop42 + 24);
            uint _retPC_pop42 = Memory.Read32(_ldmAddr_pop42 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop42, 8, false);
            ctx.R13 = _ldmBase_pop42 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop42, ((_retPC_pop42 & 1u) != 0));
            // A popped address equal to the entry link register, ignoring bit 0, is the normal
            // return; any other value means the saved slot no longer holds the caller's address.
            if ((_retPC_pop42 & ~1u) != mimic_lr)
            {
                // A popped address that is one of this method's own labels is entered directly,
                // without a lookup.
                switch (_retPC_pop42 & ~1u)
                {
                    case 34276844: goto pending_block_34276844;
                    case 34276872: goto pending_block_34276872;
                    case 34276898: goto pending_block_34276898;
                    case 34276914: goto pending_block_34276914;
                    case 34276924: goto pending_block_34276924;
                }
                // Unsigned subtraction folds both bounds into one test. Any address from 34276818
                // to 34276947 is inside this method but not a known label, so it raises JumpError.
                // An address below 34276818 wraps to a huge value (34276816 gives 0xFFFFFFFE) and
                // takes the indirect-jump path.
                if (((_retPC_pop42 & ~1u) - 34276818u) <= 0x81)
                    throw Recomp.JumpError(nameof(FUN_020B05D0), 34276842, _retPC_pop42);
                // R14 is captured before IndirectJump runs the target, and TailJump then receives
                // it along with the entry link register.
                uint _tailLR_block_34276840 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop42);
                Recomp.TailJump(ctx, _tailLR_block_34276840, mimic_lr);
            }
            // Clears the T bit (0x20) in CPSR and sets it again from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop42 & 1u) << 5), 0xFF);
            return;

            // Block 34276844
            pending_block_34276844:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276832u, 5, true);
            // Block at 34276844, reached when FUN_020A52C4 returned a non-negative value; r0 gets
            // the caller's r0 back from r5.
            uint _opA_block_34276844 = ctx.R5;
            uint _opB_block_34276844 = 0u;
            uint _res_block_34276844_1 = _opA_block_34276844 + _opB_block_34276844;
            ctx.C = (uint)_res_block_34276844_1 < _opA_block_34276844;
            ctx.V = ((~(_opA_block_34276844 ^ _opB_block_34276844) & (_opA_block_34276844 ^ _res_block_34276844_1))) >> 31 != 0;
            ctx.R0 = _res_block_34276844_1;

            // mov r1, #2
            ctx.R1 = 2u;

            // mov r7, r1
            ctx.R7 = ctx.R1;
            // r7 = 2 is kept for the block at 34276872, which passes it to FUN_020A5080 as r1.
            ctx.Z = (ctx.R7) == 0;
            ctx.N = ((ctx.R7) & 0x80000000) != 0;

            // bl 0x20A5024
            Scheduler.Cycles += CPUTiming.JumpCycles(34230308u, true);
            // Same call bracket as before, resuming at 34276854 with bit 0 set in the link value.
            ctx.R14 = 34276855u; // return address
            Recomp.PushActiveCall(34276854u);
            Funcs.FUN_020A5024(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276854u))
                return;

            pending_block_34276854:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276832u, 3, true);
            // r1 is the literal word at 34276940. FUN_020A5024's result must equal it exactly to
            // take the fall-through; any other value, including a negative one, branches to
            // 34276872.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276940u);
            ctx.R1 = 16777217u;

            // cmp r0, r1
            uint _num_block_34276854 = ctx.R0;
            // Only Z is produced, since bne reads nothing else.
            uint _imm_block_34276854 = ctx.R1;
            uint _res_block_34276854_2 = _num_block_34276854 - _imm_block_34276854;
            ctx.Z = (_res_block_34276854_2) == 0;

            // bne 0x20B0608
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276872u, true);
                goto pending_block_34276872;
            }

            // Equal case: FUN_020A4490 is called with the caller's r0 and with r1 = r4, which was
            // set to 0 at entry; the method then returns 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(34276832u, 2, true) + CPUTiming.FetchCycles(34276864u, 2, true);
            ctx.R0 = ctx.R5;

            // adds r1, r4, #0 sets N and Z from r4 and always clears C and V, since nothing is
            // added.
            uint _opA_block_34276858 = ctx.R4;
            uint _opB_block_34276858 = 0u;
            uint _res_block_34276858 = _opA_block_34276858 + _opB_block_34276858;
            ctx.N = ((_res_block_34276858) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276858) == 0;
            ctx.C = (uint)_res_block_34276858 < _opA_block_34276858;
            ctx.V = ((~(_opA_block_34276858 ^ _opB_block_34276858) & (_opA_block_34276858 ^ _res_block_34276858))) >> 31 != 0;
            ctx.R1 = _res_block_34276858;

            // bl 0x20A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 34276869u; // return address
            Recomp.PushActiveCall(34276868u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276868u))
                return;

            // Resume after FUN_020A4490; the exit returns r6 in r0 whatever FUN_020A4490 returned.
            pending_block_34276868:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276864u, 2, true);
            uint _opA_block_34276868 = ctx.R6;
            uint _opB_block_34276868 = 0u;
            uint _res_block_34276868 = _opA_block_34276868 + _opB_block_34276868;
            ctx.N = ((_res_block_34276868) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276868) == 0;
            ctx.C = (uint)_res_block_34276868 < _opA_block_34276868;
            ctx.V = ((~(_opA_block_34276868 ^ _opB_block_34276868) & (_opA_block_34276868 ^ _res_block_34276868))) >> 31 != 0;
            ctx.R0 = _res_block_34276868;

            // pop {r1-r7, r15}
            uint _ldmBase_pop70 = ctx.R13;
            // Same pop and return-address check as the first exit; an in-method target here is
            // reported as site 34276870.
            uint _ldmAddr_pop70 = _ldmBase_pop70;
            ctx.R1 = Memory.Read32(_ldmAddr_pop70 + 0);
            ctx.R2 = Memory.Read32(_ldmAddr_pop70 + 4);
            ctx.R3 = Memory.Read32(_ldmAddr_pop70 + 8);
            ctx.R4 = Memory.Read32(_ldmAddr_pop70 + 12);
            ctx.R5 = Memory.Read32(_ldmAddr_pop70 + 16);
            ctx.R6 = Memory.Read32(_ldmAddr_pop70 + 20);
            ctx.R7 = Memory.Read32(_ldmAddr_pop70 + 24);
            uint _retPC_pop70 = Memory.Read32(_ldmAddr_pop70 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop70, 8, false);
            ctx.R13 = _ldmBase_pop70 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop70, ((_retPC_pop70 & 1u) != 0));
            if ((_retPC_pop70 & ~1u) != mimic_lr)
            {
                switch (_retPC_pop70 & ~1u)
                {
                    case 34276844: goto pending_block_34276844;
                    case 34276872: goto pending_block_34276872;
                    case 34276898: goto pending_block_34276898;
                    case 34276914: goto pending_block_34276914;
                    case 34276924: goto pending_block_34276924;
                }
                if (((_retPC_pop70 & ~1u) - 34276818u) <= 0x81)
                    throw Recomp.JumpError(nameof(FUN_020B05D0), 34276870, _retPC_pop70);
                uint _tailLR_block_34276868 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop70);
                Recomp.TailJump(ctx, _tailLR_block_34276868, mimic_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop70 & 1u) << 5), 0xFF);
            return;

            // Block 34276872
            pending_block_34276872:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276864u, 5, true);
            // Block at 34276872, reached when FUN_020A5024 did not return the literal.
            // FUN_020A5080 gets the caller's r0, r1 = r7 (2 on the path through 34276844) and r2 =
            // sp.
            ctx.R0 = ctx.R5;

            uint _opA_block_34276872 = ctx.R7;
            uint _opB_block_34276872 = 0u;
            uint _res_block_34276872_1 = _opA_block_34276872 + _opB_block_34276872;
            ctx.N = ((_res_block_34276872_1) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276872_1) == 0;
            ctx.C = (uint)_res_block_34276872_1 < _opA_block_34276872;
            ctx.V = ((~(_opA_block_34276872 ^ _opB_block_34276872) & (_opA_block_34276872 ^ _res_block_34276872_1))) >> 31 != 0;
            ctx.R1 = _res_block_34276872_1;

            // r2 = sp points at the local in the saved-r1 slot, which is read back after the call
            // as [r13].
            ctx.R2 = ctx.R13;

            // bl 0x20A5080
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400u, true);
            ctx.R14 = 34276883u; // return address
            Recomp.PushActiveCall(34276882u);
            Funcs.FUN_020A5080(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276882u))
                return;

            // Resume after FUN_020A5080.
            pending_block_34276882:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276864u, 2, true);

            // cmp r0, #0
            uint _num_block_34276882 = ctx.R0;
            // As at the first compare, V always comes out false against 0, so blt is taken exactly
            // when bit 31 of r0 is set.
            uint _imm_block_34276882 = 0u;
            uint _res_block_34276882_1 = _num_block_34276882 - _imm_block_34276882;
            ctx.N = ((_res_block_34276882_1) & 0x80000000) != 0;
            ctx.V = (((_num_block_34276882 ^ _imm_block_34276882) & (_num_block_34276882 ^ _res_block_34276882_1))) >> 31 != 0;

            // blt 0x20B063C
            if (ctx.N != ctx.V)
            {
                // Negative result: skips the table call and goes to the block at 34276924.
                Scheduler.Cycles += CPUTiming.JumpCycles(34276924u, true);
                goto pending_block_34276924;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34276864u, 5, true) + CPUTiming.FetchCycles(34276896u, 1, true);
            // The local at sp+0 plus one becomes r4, the bound for the table call's result. A
            // stored 7 gives r4 = 8; 0xFFFFFFFF wraps to 0 with Z and C set.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);

            uint _opA_block_34276882 = ctx.R0;
            uint _opB_block_34276882 = 1u;
            uint _res_block_34276882_2 = _opA_block_34276882 + _opB_block_34276882;
            ctx.N = ((_res_block_34276882_2) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276882_2) == 0;
            ctx.C = (uint)_res_block_34276882_2 < _opA_block_34276882;
            ctx.V = ((~(_opA_block_34276882 ^ _opB_block_34276882) & (_opA_block_34276882 ^ _res_block_34276882_2))) >> 31 != 0;
            ctx.R4 = _res_block_34276882_2;

            // ldr r0, [r13, #4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);

            // ldr r1, [r0, #0]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);

            // ldr r1, [r1, #0x10]
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);

            // blx r1
            uint _blxTarget_block_34276882 = ctx.R1;
            // The word at sp+4, zeroed at entry and passed to FUN_020A52C4 as r2, is used as an
            // object pointer. Its first word is a table address, and the table's word at offset
            // 0x10 is the target called here with the object still in r0.
            ctx.R14 = 34276899u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_blxTarget_block_34276882, ((_blxTarget_block_34276882 & 1u) != 0));
            ctx.R14 = 34276899u; // return address
            // LookupFunc resolves the target guest address to a callable; bit 0 of the target
            // feeds the jump timing above.
            Recomp.LookupFunc(_blxTarget_block_34276882)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276898u))
                return;

            // Resume after the table call; r0 is its result, compared as a signed value against
            // r4.
            pending_block_34276898:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276896u, 2, true);

            // cmp r4, r0
            uint _num_block_34276898 = ctx.R4;
            // Signed compare: with r4 = 8, a result of 8 or less makes r4 >= r0 and goes to
            // 34276914, while 9 or more falls through to FUN_020A4490.
            uint _imm_block_34276898 = ctx.R0;
            uint _res_block_34276898_1 = _num_block_34276898 - _imm_block_34276898;
            ctx.N = ((_res_block_34276898_1) & 0x80000000) != 0;
            ctx.V = (((_num_block_34276898 ^ _imm_block_34276898) & (_num_block_34276898 ^ _res_block_34276898_1))) >> 31 != 0;

            // bge 0x20B0632
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34276914u, true);
                goto pending_block_34276914;
            }

            // Fall-through: FUN_020A4490 gets the caller's r0 and r1 = r4, the incremented local.
            Scheduler.Cycles += CPUTiming.FetchCycles(34276896u, 4, true);
            ctx.R0 = ctx.R5;

            uint _opA_block_34276902 = ctx.R4;
            uint _opB_block_34276902 = 0u;
            uint _res_block_34276902 = _opA_block_34276902 + _opB_block_34276902;
            ctx.N = ((_res_block_34276902) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276902) == 0;
            ctx.C = (uint)_res_block_34276902 < _opA_block_34276902;
            ctx.V = ((~(_opA_block_34276902 ^ _opB_block_34276902) & (_opA_block_34276902 ^ _res_block_34276902))) >> 31 != 0;
            ctx.R1 = _res_block_34276902;

            // bl 0x20A4490
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344u, true);
            ctx.R14 = 34276911u; // return address
            Recomp.PushActiveCall(34276910u);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276910u))
                return;

            // Resume after FUN_020A4490; like the equal-case exit, it returns r6 in r0.
            pending_block_34276910:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276896u, 2, true);
            uint _opA_block_34276910 = ctx.R6;
            uint _opB_block_34276910 = 0u;
            uint _res_block_34276910 = _opA_block_34276910 + _opB_block_34276910;
            ctx.N = ((_res_block_34276910) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276910) == 0;
            ctx.C = (uint)_res_block_34276910 < _opA_block_34276910;
            ctx.V = ((~(_opA_block_34276910 ^ _opB_block_34276910) & (_opA_block_34276910 ^ _res_block_34276910))) >> 31 != 0;
            ctx.R0 = _res_block_34276910;

            // pop {r1-r7, r15}
            uint _ldmBase_pop112 = ctx.R13;
            // Same eight-word pop; an in-method target is reported as site 34276912.
            uint _ldmAddr_pop112 = _ldmBase_pop112;
            ctx.R1 = Memory.Read32(_ldmAddr_pop112 + 0);
            ctx.R2 = Memory.Read32(_ldmAddr_pop112 + 4);
            ctx.R3 = Memory.Read32(_ldmAddr_pop112 + 8);
            ctx.R4 = Memory.Read32(_ldmAddr_pop112 + 12);
            ctx.R5 = Memory.Read32(_ldmAddr_pop112 + 16);
            ctx.R6 = Memory.Read32(_ldmAddr_pop112 + 20);
            ctx.R7 = Memory.Read32(_ldmAddr_pop112 + 24);
            uint _retPC_pop112 = Memory.Read32(_ldmAddr_pop112 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop112, 8, false);
            ctx.R13 = _ldmBase_pop112 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop112, ((_retPC_pop112 & 1u) != 0));
            if ((_retPC_pop112 & ~1u) != mimic_lr)
            {
                switch (_retPC_pop112 & ~1u)
                {
                    case 34276844: goto pending_block_34276844;
                    case 34276872: goto pending_block_34276872;
                    case 34276898: goto pending_block_34276898;
                    case 34276914: goto pending_block_34276914;
                    case 34276924: goto pending_block_34276924;
                }
                if (((_retPC_pop112 & ~1u) - 34276818u) <= 0x81)
                    throw Recomp.JumpError(nameof(FUN_020B05D0), 34276912, _retPC_pop112);
                uint _tailLR_block_34276910 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop112);
                Recomp.TailJump(ctx, _tailLR_block_34276910, mimic_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop112 & 1u) << 5), 0xFF);
            return;

            // Block 34276914
            pending_block_34276914:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276896u, 3, true);
            // Block at 34276914, reached when r4 >= the table call's result; only r0 is set, to
            // the caller's r0, before FUN_020A4448, and r1-r3 are not set here.
            uint _opA_block_34276914 = ctx.R5;
            uint _opB_block_34276914 = 0u;
            uint _res_block_34276914_1 = _opA_block_34276914 + _opB_block_34276914;
            ctx.N = ((_res_block_34276914_1) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276914_1) == 0;
            ctx.C = (uint)_res_block_34276914_1 < _opA_block_34276914;
            ctx.V = ((~(_opA_block_34276914 ^ _opB_block_34276914) & (_opA_block_34276914 ^ _res_block_34276914_1))) >> 31 != 0;
            ctx.R0 = _res_block_34276914_1;

            // bl 0x20A4448
            Scheduler.Cycles += CPUTiming.JumpCycles(34227272u, true);
            ctx.R14 = 34276921u; // return address
            Recomp.PushActiveCall(34276920u);
            Funcs.FUN_020A4448(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276920u))
                return;

            // Resume after FUN_020A4448; returns r6 in r0.
            pending_block_34276920:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276896u, 2, true);
            uint _opA_block_34276920 = ctx.R6;
            uint _opB_block_34276920 = 0u;
            uint _res_block_34276920_1 = _opA_block_34276920 + _opB_block_34276920;
            ctx.N = ((_res_block_34276920_1) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276920_1) == 0;
            ctx.C = (uint)_res_block_34276920_1 < _opA_block_34276920;
            ctx.V = ((~(_opA_block_34276920 ^ _opB_block_34276920) & (_opA_block_34276920 ^ _res_block_34276920_1))) >> 31 != 0;
            ctx.R0 = _res_block_34276920_1;

            // pop {r1-r7, r15}
            uint _ldmBase_pop122 = ctx.R13;
            // Same pop; in-method targets report 34276922.
            uint _ldmAddr_pop122 = _ldmBase_pop122;
            ctx.R1 = Memory.Read32(_ldmAddr_pop122 + 0);
            ctx.R2 = Memory.Read32(_ldmAddr_pop122 + 4);
            ctx.R3 = Memory.Read32(_ldmAddr_pop122 + 8);
            ctx.R4 = Memory.Read32(_ldmAddr_pop122 + 12);
            ctx.R5 = Memory.Read32(_ldmAddr_pop122 + 16);
            ctx.R6 = Memory.Read32(_ldmAddr_pop122 + 20);
            ctx.R7 = Memory.Read32(_ldmAddr_pop122 + 24);
            uint _retPC_pop122 = Memory.Read32(_ldmAddr_pop122 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop122, 8, false);
            ctx.R13 = _ldmBase_pop122 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop122, ((_retPC_pop122 & 1u) != 0));
            if ((_retPC_pop122 & ~1u) != mimic_lr)
            {
                switch (_retPC_pop122 & ~1u)
                {
                    case 34276844: goto pending_block_34276844;
                    case 34276872: goto pending_block_34276872;
                    case 34276898: goto pending_block_34276898;
                    case 34276914: goto pending_block_34276914;
                    case 34276924: goto pending_block_34276924;
                }
                if (((_retPC_pop122 & ~1u) - 34276818u) <= 0x81)
                    throw Recomp.JumpError(nameof(FUN_020B05D0), 34276922, _retPC_pop122);
                uint _tailLR_block_34276920 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop122);
                Recomp.TailJump(ctx, _tailLR_block_34276920, mimic_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop122 & 1u) << 5), 0xFF);
            return;

            // Block 34276924
            pending_block_34276924:
            Scheduler.Cycles += CPUTiming.FetchCycles(34276896u, 2, true) + CPUTiming.FetchCycles(34276928u, 2, true);
            // Block at 34276924, reached when FUN_020A5080 returned a negative value; r1 is the
            // literal word at 34276944, and r0 is the caller's r0 for FUN_020A5B64.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34276944u);
            ctx.R1 = 34645942u;

            uint _opA_block_34276924 = ctx.R5;
            uint _opB_block_34276924 = 0u;
            uint _res_block_34276924_1 = _opA_block_34276924 + _opB_block_34276924;
            ctx.N = ((_res_block_34276924_1) & 0x80000000) != 0;
            ctx.Z = (_res_block_34276924_1) == 0;
            ctx.C = (uint)_res_block_34276924_1 < _opA_block_34276924;
            ctx.V = ((~(_opA_block_34276924 ^ _opB_block_34276924) & (_opA_block_34276924 ^ _res_block_34276924_1))) >> 31 != 0;
            ctx.R0 = _res_block_34276924_1;

            // bl 0x20A5B64
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34276933u; // return address
            Recomp.PushActiveCall(34276932u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276932u))
                return;

            // Unlike the other exits, r0 is not reloaded, so the method returns FUN_020A5B64's
            // result.
            pending_block_34276932:
            // pop {r1-r7, r15}
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276928u, 1, true);
            // Same pop; in-method targets report 34276932.
            uint _ldmBase_pop132 = ctx.R13;
            uint _ldmAddr_pop132 = _ldmBase_pop132;
            ctx.R1 = Memory.Read32(_ldmAddr_pop132 + 0);
            ctx.R2 = Memory.Read32(_ldmAddr_pop132 + 4);
            ctx.R3 = Memory.Read32(_ldmAddr_pop132 + 8);
            ctx.R4 = Memory.Read32(_ldmAddr_pop132 + 12);
            ctx.R5 = Memory.Read32(_ldmAddr_pop132 + 16);
            ctx.R6 = Memory.Read32(_ldmAddr_pop132 + 20);
            ctx.R7 = Memory.Read32(_ldmAddr_pop132 + 24);
            uint _retPC_pop132 = Memory.Read32(_ldmAddr_pop132 + 28);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop132, 8, false);
            ctx.R13 = _ldmBase_pop132 + 32;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop132, ((_retPC_pop132 & 1u) != 0));
            if ((_retPC_pop132 & ~1u) != mimic_lr)
            {
                switch (_retPC_pop132 & ~1u)
                {
                    case 34276844: goto pending_block_34276844;
                    case 34276872: goto pending_block_34276872;
                    case 34276898: goto pending_block_34276898;
                    case 34276914: goto pending_block_34276914;
                    case 34276924: goto pending_block_34276924;
                }
                if (((_retPC_pop132 & ~1u) - 34276818u) <= 0x81)
                    throw Recomp.JumpError(nameof(FUN_020B05D0), 34276932, _retPC_pop132);
                uint _tailLR_block_34276932 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop132);
                Recomp.TailJump(ctx, _tailLR_block_34276932, mimic_lr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop132 & 1u) << 5), 0xFF);
        }

        // Block 34276948 misc2
        public static void FUN_020B0654(RecompContext ctx)
        {
            // Records entry at 34276948, which is 0x020B0654.
            Recomp.NoteEntry(34276948u);
            uint mimic_lr = ctx.R14 & ~1u;
            // With one call site, the resume check is folded into the condition. The prologue and
            // call run unless a pending resume names 34276960, in which case control skips to
            // after the call with sp assumed to point at the two-word frame. A pending resume for
            // another address still runs from the start.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34276960u))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34276928u, 6, true);
                Recomp.NoteBlock(ctx, 34276948u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34276948u);

                // push {r3, r14}
                uint ldm_base = ctx.R13;
                // push {r3, lr} stores two words with r3 at the lower address, and sp drops by 8.
                uint ldm_addr = ldm_base - 8;
                Memory.Write32(ldm_addr, ctx.R3);
                Memory.Write32(ldm_addr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_addr, 2, true);
                ctx.R13 = ldm_base - 8;

                // mov r2, #0
                ctx.R2 = 0u;

                // r1 is the literal word at 34276964, written directly as a constant.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34276964u);
                ctx.R1 = 34645986u;

                // mvn r2, r2
                ctx.R2 = ~ctx.R2;
                // mvn of 0 gives r2 = 0xFFFFFFFF, so N = 1 and Z = 0; FUN_020A4458 also receives
                // the caller's r0 unchanged.
                ctx.Z = (ctx.R2) == 0;
                ctx.N = ((ctx.R2) & 0x80000000) != 0;

                // bl 0x20A4458
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                // Link value 34276961 is the resume address with the Thumb bit set.
                ctx.R14 = 34276961u; // return address
                Recomp.PushActiveCall(34276960u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                // During an unwind that does not stop here, returns without popping.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34276960u))
                    return;
            }

            // Reached either after the call or directly from a pending resume.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34276960u, 2, true);

            // mov r0, #1
            ctx.R0 = 1u;
            // r0 = 1 is returned whatever FUN_020A4458 returned.
            ctx.N = ((ctx.R0) & 0x80000000) != 0;
            ctx.Z = (ctx.R0) == 0;

            // pop {r3, r15}
            uint _ldmBase_pop33 = ctx.R13;
            // pop {r3, pc} restores r3 from sp+0 and reads the return address from sp+4.
            uint _ldmAddr_pop33 = _ldmBase_pop33;
            ctx.R3 = Memory.Read32(_ldmAddr_pop33 + 0);
            uint _retPC_pop33 = Memory.Read32(_ldmAddr_pop33 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ldmAddr_pop33, 2, false);
            ctx.R13 = _ldmBase_pop33 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retPC_pop33, ((_retPC_pop33 & 1u) != 0));
            // There are no internal labels to dispatch to, so a mismatching address either raises
            // JumpError or is followed as an indirect jump.
            if ((_retPC_pop33 & ~1u) != mimic_lr)
            {
                // The range covers 34276950 to 34276967, inside this method after its entry; lower
                // addresses wrap and go to IndirectJump, as in FUN_020B05D0.
                if (((_retPC_pop33 & ~1u) - 34276950u) <= 0x11)
                    throw Recomp.JumpError(nameof(FUN_020B0654), 34276962, _retPC_pop33);
                uint _tailLR_block_34276960 = ctx.R14;
                Recomp.IndirectJump(ctx, _retPC_pop33);
                Recomp.TailJump(ctx, _tailLR_block_34276960, mimic_lr);
            }
            // Normal return, with the T bit set from the popped address in the same way as the
            // first method's exits.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((_retPC_pop33 & 1u) << 5), 0xFF);
        }
    }
}
