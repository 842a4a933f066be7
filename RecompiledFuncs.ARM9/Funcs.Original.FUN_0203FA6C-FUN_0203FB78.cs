/*
 * Runs seven small ARM9 guest routines against the registers held in a RecompContext and against
 * guest memory, and charges their cost to Scheduler.Cycles as they go. Each method records its
 * entry address and adds fetch cycles for its first block, unless it is resuming. It then lets the
 * scheduler run any due events before it touches registers. Arguments arrive in R0–R3 and results
 * leave in R0. FUN_0203FA6C and FUN_0203FB30 build guest stack frames and call other Funcs
 * routines, so they can be re-entered part-way through via the pending-resume labels. Every method
 * ends the same way: it compares the return address with the one seen on entry, dispatches any
 * other target through IndirectJump and TailJump, and copies bit 0 of that address into the CPSR
 * Thumb bit.
 */
using System;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using RecompContext = LibRecomp.RecompContext;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Fills six 48-byte records at the base address returned by FUN_0206BF90 from a list
            /// of 8-byte entries, and returns in R0 the number of entries copied minus one. The
            /// caller's R1 is a start index and R3 points to a halfword count followed by the
            /// entries. A slot is filled only while R1 plus the slot number stays below that count.
            /// Otherwise the slot only gets 1 at offset 16.
            /// </summary>
            public static void FUN_0203FA6C(RecompContext ctx)
            {
                // 33815148 is 0x0203FA6C written in decimal, the guest address this method stands
                // for; the other decimal constants passed to NoteBlock, TakePendingResume and
                // JumpError are addresses inside this routine in the same way.
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815148);
                /* 0203FA6C */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                // A pending resume re-enters at the matching label and skips the prologue, so the
                // guest frame and its [sp], [sp+4] and [sp+8] slots must already hold the values
                // an earlier pass wrote there.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815160)) goto after_0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815176)) goto entry_33815176;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815214)) goto after_6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815232)) goto entry_33815232;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815238)) goto entry_33815238;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815240)) goto entry_33815240;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815268)) goto entry_33815268;
                }
                // Fetch time for the first block is charged before the event check, so an event
                // that falls due during this block is handled at this boundary rather than later.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815136, 6, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815148);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815148);
                }
                /* add r13, r13, #0xffffffec */
                uint temp_sp = ctx.R13;
                // Twenty bytes hold the five saved registers; the epilogue reads them back from
                // the same offsets after releasing the 28-byte local area.
                ctx.R13 = ctx.R13 - 20;
                /* stmda r13, {r4-r7, r14} */
                uint var_SP = ctx.R13;
                // Registers are written upward from the lowered stack pointer (r4 at sp, r14 at
                // sp+16), and the epilogue reads the same five offsets in the same order, which is
                // what makes the restore match.
                Write32(var_SP, ctx.R4);
                Write32(var_SP + 4, ctx.R5);
                Write32(var_SP + 8, ctx.R6);
                Write32(var_SP + 12, ctx.R7);
                Write32(var_SP + 16, ctx.R14);
                // The five stores are consecutive, so part of their per-access cost is given back
                // to the scheduler.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_SP, 5, true);
                // The stack pointer is reset from the value saved before the push so that it ends
                // exactly 20 bytes lower no matter what the store sequence did.
                ctx.R13 = temp_sp - 20;
                /* sub r13, r13, #0x1c */
                ctx.R13 = ctx.R13 - 28;
                /* str r1, [r13] */
                Write32(ctx.R13, ctx.R1);
                /* str r3, [r13, #4] */
                Write32(ctx.R13 + 4, ctx.R3);
                // 33996688 is the call target 0x0206BF90; its branch cost is charged before
                // control leaves this method.
                Scheduler.Cycles += CPUTiming.JumpCycles(33996688, true);
                // The return address 0x0203FA78 is stored with bit 0 set; the callee's own return
                // path turns that low bit into the CPSR Thumb bit.
                ctx.R14 = 33815161;
                // The call is bracketed by PushActiveCall and PopActiveCall with its return
                // address, which is also the address a later resume uses to reach after_0.
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)33815160);
                /* bl 0x206bf90 */
                Funcs.FUN_0206BF90(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If an unwind is in progress and it cannot resume here, the method returns at
                // once and runs none of the rest of its body or its epilogue.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)33815160))
                {
                    return;
                }
            // FUN_0206BF90's R0 is kept at [sp+8] as the record base. R6 becomes the entry pointer
            // plus the start index times 8; for example, start index 2 and pointer 0x1000 give R6
            // = 0x1010. R7 starts at 0xFFFFFFFF and R5 at 0.
            after_0:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815136, 4) + CPUTiming.FetchCycles((uint)33815168, 4);
                /* str r0, [r13, #8] */
                Write32(ctx.R13 + 8, ctx.R0);
                /* ldr r0, [r13] */
                ctx.R0 = Word(ctx.R13);
                /* mov r7, #0 */
                ctx.R7 = 0U;
                /* lsl r1, r0, #3 */
                ctx.R1 = ctx.R0 << 3;
                /* ldr r0, [r13, #4] */
                ctx.R0 = Word(ctx.R13 + 4);
                /* mvn r7, r7 */
                ctx.R7 = ~ctx.R7;
                /* mov r5, #0 */
                ctx.R5 = 0U;
                /* add r6, r0, r1 */
                ctx.R6 = ctx.R0 + ctx.R1;
            // Loop head for slot R5 from 0 to 5, also reachable from the pending-resume check and
            // from the return dispatch.
            entry_33815176:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815168, 12) +
                CPUTiming.FetchCycles((uint)33815200, 1);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815176);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815176);
                }
                /* mov r0, #0x30 */
                ctx.R0 = 48;
                /* mov r1, r5 */
                ctx.R1 = ctx.R5;
                /* mul r1, r0, r1 */
                uint tmp_nzcv_v = ctx.R0 * ctx.R1;
                // R4 is the slot's record, base + 48·R5; slot 2 gives base + 96.
                ctx.R1 = tmp_nzcv_v;
                /* ldr r0, [r13, #8] */
                ctx.R0 = Word(ctx.R13 + 8);
                /* add r4, r0, r1 */
                ctx.R4 = ctx.R0 + ctx.R1;
                /* mov r0, #1 */
                ctx.R0 = 1;
                /* str r0, [r4, #0x10] */
                Write32(ctx.R4 + 16, ctx.R0);
                /* ldr r0, [r13] */
                ctx.R0 = Word(ctx.R13);
                /* add r1, r0, r5 */
                ctx.R1 = ctx.R0 + ctx.R5;
                /* ldr r0, [r13, #4] */
                ctx.R0 = Word(ctx.R13 + 4);
                /* ldrh r0, [r0] */
                ctx.R0 = Halfword(ctx.R0);
                /* cmp r1, r0 */
                uint tmp_nzcv_av = ctx.R1;
                // The compare uses the signed flags N and V only, because the branch that follows
                // is bge and does not read Z or C.
                uint tmp_nzcv_bv = ctx.R0;
                uint tmp_subtract_uintv = tmp_nzcv_av - tmp_nzcv_bv;
                ctx.N = (int)tmp_subtract_uintv < 0;
                ctx.V = (int)((tmp_nzcv_av ^ tmp_nzcv_bv) & (tmp_nzcv_av ^ tmp_subtract_uintv)) < 0;
                /* bge 0x203fb14 */
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33815268, true);
                    goto entry_33815268;
                }
                // Fill path: the entry for this slot is 8·R5 bytes past R6.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815200, 6);
                /* lsl r1, r5, #3 */
                ctx.R1 = ctx.R5 << 3;
                /* add r1, r6, r1 */
                uint tmp_nzcv_i = ctx.R6;
                uint tmp_addition_a_i = ctx.R1;
                uint tmp_addition_result_i = tmp_nzcv_i + tmp_addition_a_i;
                ctx.N = (int)tmp_addition_result_i < 0;
                ctx.Z = tmp_addition_result_i == 0;
                ctx.C = tmp_addition_result_i < tmp_nzcv_i;
                ctx.V = (int)((tmp_nzcv_i ^ tmp_addition_result_i) & (tmp_addition_a_i ^ tmp_addition_result_i)) < 0;
                // The flags set by this add are replaced before any branch reads them; R1 is then
                // loaded with the entry's halfword at offset 6.
                ctx.R1 = (uint)tmp_addition_result_i;
                /* ldrh r1, [r1, #6] */
                ctx.R1 = Halfword(ctx.R1 + 6);
                /* add r0, r13, #0xc */
                ctx.R0 = ctx.R13 + 12;
                // FUN_0203C8C0 receives that halfword in R1 and the 12-byte-offset stack area in
                // R0. Its byte at offset 2 is read back afterwards, so the callee must leave its
                // output there.
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432, true);
                ctx.R14 = 33815215;
                LibRecomp.ARM9.Recomp.PushActiveCall((uint)33815214);
                /* bl 0x203c8c0 */
                Funcs.FUN_0203C8C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Same unwind rule as the first call, keyed to the return address 0x0203FAAE.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)33815214))
                {
                    return;
                }
            // The byte at scratch+2 is stored to record offset 32 first. The following tests then
            // swap the values 4 and 5 and leave every other value as stored.
            after_6:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815200, 7);
                /* add r0, r13, #0xc */
                ctx.R0 = ctx.R13 + 12;
                /* ldrb r0, [r0, #2] */
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                /* str r0, [r4, #0x20] */
                Write32(ctx.R4 + 32, ctx.R0);
                /* add r0, r13, #0xc */
                ctx.R0 = ctx.R13 + 12;
                /* ldrb r0, [r0, #2] */
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                /* cmp r0, #4 */
                uint tmp_nzcv_ai = ctx.R0;
                uint int_sub_imm_ai = tmp_nzcv_ai - 4;
                // Only Z is needed because the branch is bne.
                ctx.Z = int_sub_imm_ai == 0;
                /* bne 0x203faf0 */
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33815232, true);
                    goto entry_33815232;
                }
                // Byte 4 becomes 5 and goes to the shared store.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815200, 2);
                /* mov r0, #5 */
                ctx.R0 = 5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33815238, true);
                goto entry_33815238;
            // Reached with R0 still holding the byte; 5 becomes 4, and any other value skips the
            // store so the earlier copy at offset 32 stands.
            entry_33815232:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815232, 2);
                /* cmp r0, #5 */
                uint tmp_nzcv_aj = ctx.R0;
                uint int_sub_imm_aj = tmp_nzcv_aj - 5;
                ctx.Z = int_sub_imm_aj == 0;
                /* bne 0x203fafc */
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33815240, true);
                    goto entry_33815240;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815232, 1);
                /* mov r0, #4 */
                ctx.R0 = 4;
            // Shared store for the swapped value, overwriting the byte written at after_6.
            entry_33815238:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815232, 1);
                /* str r0, [r4, #0x20] */
                Write32(ctx.R4 + 32, ctx.R0);
            // Every filled slot increments R7 and copies the entry's halfword at offset 6 to
            // record offset 36 and its word at offset 8 to offset 40. It then sets offset 16 to 0,
            // so filled slots end with 0 there and skipped ones with 1.
            entry_33815240:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815232, 12) +
                CPUTiming.FetchCycles((uint)33815264, 2);
                /* lsl r0, r5, #3 */
                ctx.R0 = ctx.R5 << 3;
                /* add r1, r6, r0 */
                ctx.R1 = ctx.R6 + ctx.R0;
                /* mov r0, #0x30 */
                ctx.R0 = 48;
                /* mov r2, r5 */
                ctx.R2 = ctx.R5;
                /* mul r2, r0, r2 */
                uint tmp_nzcv_ah = ctx.R0 * ctx.R2;
                // R2 = 48·R5, recomputing the record offset because R4 is not reused on this path.
                ctx.R2 = tmp_nzcv_ah;
                /* ldr r0, [r13, #8] */
                ctx.R0 = Word(ctx.R13 + 8);
                /* add r7, r7, #1 */
                ctx.R7 = ctx.R7 + 1;
                /* add r0, r0, r2 */
                ctx.R0 = ctx.R0 + ctx.R2;
                /* ldrh r2, [r1, #6] */
                ctx.R2 = Halfword(ctx.R1 + 6);
                /* str r2, [r0, #0x24] */
                Write32(ctx.R0 + 36, ctx.R2);
                /* ldr r1, [r1, #8] */
                ctx.R1 = Word(ctx.R1 + 8);
                /* str r1, [r0, #0x28] */
                Write32(ctx.R0 + 40, ctx.R1);
                /* mov r1, #0 */
                ctx.R1 = 0;
                /* str r1, [r0, #0x10] */
                Write32(ctx.R0 + 16, ctx.R1);
            // Loop tail; var14_SP_2 is declared outside the loop because the code at end reads it
            // after leaving through the return dispatch.
            entry_33815268:
                uint var14_SP_2;
                // The while loop only lets the return dispatch re-enter labels; every exit is a
                // goto or a throw.
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815264, 3);
                    /* add r5, r5, #1 */
                    ctx.R5 = ctx.R5 + 1;
                    /* cmp r5, #6 */
                    uint tmp_nzcv_av_2 = ctx.R5;
                    uint tmp_nzcv_bv_2 = 6;
                    uint tmp_subtract_uintv_2 = tmp_nzcv_av_2 - tmp_nzcv_bv_2;
                    ctx.N = (int)tmp_subtract_uintv_2 < 0;
                    ctx.V = (int)((tmp_nzcv_av_2 ^ tmp_nzcv_bv_2) & (tmp_nzcv_av_2 ^ tmp_subtract_uintv_2)) < 0;
                    /* blt 0x203fa7c */
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33815176, true);
                        goto entry_33815176;
                    }
                    // R0 = R7 = filled slots minus one: three filled slots give 2, and none gives
                    // 0xFFFFFFFF.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)33815264, 3);
                    /* mov r0, r7 */
                    ctx.R0 = ctx.R7;
                    /* add r0, r0, #0 */
                    uint tmp_nzcv_h_5 = ctx.R0;
                    uint tmp_addition_a_h_5 = 0;
                    uint tmp_addition_result_h_5 = tmp_nzcv_h_5 + tmp_addition_a_h_5;
                    ctx.N = (int)tmp_addition_result_h_5 < 0;
                    ctx.Z = tmp_addition_result_h_5 == 0;
                    ctx.C = tmp_addition_result_h_5 < tmp_nzcv_h_5;
                    // Adding 0 only sets flags from R7: N when no slot was filled, Z when exactly
                    // one was, and C and V always clear.
                    ctx.V = (int)((tmp_nzcv_h_5 ^ tmp_addition_result_h_5) & (tmp_addition_a_h_5 ^ tmp_addition_result_h_5)) < 0;
                    ctx.R0 = (uint)tmp_addition_result_h_5;
                    /* add r13, r13, #0x1c */
                    ctx.R13 = ctx.R13 + 28;
                    uint temp_sp_2 = ctx.R13;
                    /* ldmda r13, {r4-r7, r14} */
                    uint var_SP_2 = ctx.R13;
                    // R4–R7 are restored for the caller, but the saved R14 goes to a local that
                    // decides where control goes next.
                    ctx.R4 = Read32(var_SP_2);
                    ctx.R5 = Read32(var_SP_2 + 4);
                    ctx.R6 = Read32(var_SP_2 + 8);
                    ctx.R7 = Read32(var_SP_2 + 12);
                    var14_SP_2 = Read32(var_SP_2 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_SP_2, 5, false);
                    ctx.R13 = temp_sp_2 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(var14_SP_2, (var14_SP_2 & 1) == 1);
                    // The usual case: the saved address equals the caller's R14 seen on entry, so
                    // this is a plain return.
                    if ((var14_SP_2 & 0xFFFFFFFE) == _trampoline_ret_fun) goto end;
                    // A saved address that is one of this routine's block labels continues inside
                    // this method.
                    switch (var14_SP_2 & 0xFFFFFFFE)
                    {
                        case 33815176:
                            goto entry_33815176;
                        case 33815232:
                            goto entry_33815232;
                        case 33815238:
                            goto entry_33815238;
                        case 33815240:
                            goto entry_33815240;
                        case 33815268:
                            goto entry_33815268;
                        default:
                            // Any other address from 0x0203FA6E to 0x0203FAEF lies inside this
                            // routine but not at a known label, so JumpError is thrown.
                            if ((var14_SP_2 & 0xFFFFFFFE) >= 0x0203fa6e && (var14_SP_2 & 0xFFFFFFFE) <= 0x0203faef)
                            {
                                throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FA6C", (uint)33815278, var14_SP_2);
                            }
                            // Targets outside the routine run through IndirectJump; TailJump then
                            // gets the link register value from before that jump and the entry
                            // return address.
                            uint tmp_ctx_lr_2 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, var14_SP_2);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_ctx_lr_2, _trampoline_ret_fun);
                            goto end;
                    }
                }
            end:
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((var14_SP_2 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Returns 0xFFFFFFFF in R0, leaving N set and Z clear, and reads no arguments.
            /// </summary>
            public static void FUN_0203FAF0(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815280);
                /* 0203FAF0 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815264, 3);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815280);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815280);
                }
                /* mov r0, #0 */
                ctx.R0 = 0;
                /* mvn r0, r0 */
                uint mvnr_tmp = ~ctx.R0;
                ctx.N = (int)mvnr_tmp < 0;
                ctx.Z = mvnr_tmp == 0;
                ctx.R0 = mvnr_tmp;
                // No call happens in this method, so R14 here is the same register value whose
                // masked form was saved on entry unless event handling changed it.
                uint var_ret = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ret, (var_ret & 1) == 1);
                // A return address inside 0x0203FAF2–0x0203FAF5 cannot be a valid target in this
                // short routine and throws; other foreign addresses go through IndirectJump and
                // TailJump.
                if ((var_ret & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    if ((var_ret & 0xFFFFFFFE) >= 0x0203faf2 && (var_ret & 0xFFFFFFFE) <= 0x0203faf5)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FAF0", (uint)33815284, var_ret);
                    }
                    uint _trampoline_ret_lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_ret);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Returns a halfword from a fixed table at 34485752, indexed by R0 plus the word at
            /// 35276832 and by the halfword at offset 8 of the structure in R2, both scaled by 4.
            /// </summary>
            public static void FUN_0203FAF8(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815288);
                /* 0203FAF8 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815264, 4) +
                CPUTiming.FetchCycles((uint)33815296, 6);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815288);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815288);
                }
                /* ldrh r1, [r2, #8] */
                ctx.R1 = Halfword(ctx.R2 + 8);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815308);
                /* ldr r2, [pc, #0x48] */
                ctx.R2 = 34485752;
                /* lsl r3, r1, #2 */
                ctx.R3 = ctx.R1 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815312);
                /* ldr r1, [pc, #0x44] */
                ctx.R1 = 35276832;
                /* ldr r1, [r1] */
                ctx.R1 = Word(ctx.R1);
                /* add r0, r0, r1 */
                ctx.R0 = ctx.R0 + ctx.R1;
                /* lsl r1, r0, #2 */
                ctx.R1 = ctx.R0 << 2;
                /* add r0, r2, r3 */
                uint tmp_nzcv_r = ctx.R2;
                uint tmp_addition_a_r = ctx.R3;
                uint tmp_addition_result_r = tmp_nzcv_r + tmp_addition_a_r;
                ctx.N = (int)tmp_addition_result_r < 0;
                ctx.Z = tmp_addition_result_r == 0;
                ctx.C = tmp_addition_result_r < tmp_nzcv_r;
                ctx.V = (int)((tmp_nzcv_r ^ tmp_addition_result_r) & (tmp_addition_a_r ^ tmp_addition_result_r)) < 0;
                // The address is base + 4·halfword + 4·(R0 + word); with R0 = 2, word = 1 and
                // halfword = 3 it is base + 12 + 12 = base + 24.
                ctx.R0 = (uint)tmp_addition_result_r;
                /* ldrh r0, [r1, r0] */
                ctx.R0 = Halfword(ctx.R1 + ctx.R0);
                uint var_ret1 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ret1, (var_ret1 & 1) == 1);
                if ((var_ret1 & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    // Return addresses between 0x0203FAFA and 0x0203FB13 fall inside this routine
                    // and throw; others are dispatched indirectly.
                    if ((var_ret1 & 0xFFFFFFFE) >= 0x0203fafa && (var_ret1 & 0xFFFFFFFE) <= 0x0203fb13)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FAF8", (uint)33815306, var_ret1);
                    }
                    uint _trampoline_ret_lr1 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_ret1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr1, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Returns the word at offset 4 of a 24-byte record in an array whose address is the
            /// word at 34809040 + 72. The record index is R0 plus the word at 35276832.
            /// </summary>
            public static void FUN_0203FB14(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815316);
                /* 0203FB14 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815296, 6) +
                CPUTiming.FetchCycles((uint)33815328, 4);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815316);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815316);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815336);
                /* ldr r1, [pc, #0x3c] */
                ctx.R1 = 34809040;
                /* ldr r2, [r1, #0x48] */
                ctx.R2 = Word(ctx.R1 + 72);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815340);
                /* ldr r1, [pc, #0x38] */
                ctx.R1 = 35276832;
                /* ldr r1, [r1] */
                ctx.R1 = Word(ctx.R1);
                /* add r1, r0, r1 */
                ctx.R1 = ctx.R0 + ctx.R1;
                /* mov r0, #0x18 */
                ctx.R0 = 24;
                /* mul r0, r1, r0 */
                uint tmp_nzcv_ao = ctx.R1 * ctx.R0;
                // With R0 = 1 and the added word 2, the index is 3, the product is 72 and the
                // result is read from R2 + 76.
                ctx.R0 = tmp_nzcv_ao;
                /* add r0, r2, r0 */
                uint tmp_nzcv_i_2 = ctx.R2;
                uint tmp_addition_a_i_2 = ctx.R0;
                uint tmp_addition_result_i_2 = tmp_nzcv_i_2 + tmp_addition_a_i_2;
                ctx.N = (int)tmp_addition_result_i_2 < 0;
                ctx.Z = tmp_addition_result_i_2 == 0;
                ctx.C = tmp_addition_result_i_2 < tmp_nzcv_i_2;
                ctx.V = (int)((tmp_nzcv_i_2 ^ tmp_addition_result_i_2) & (tmp_addition_a_i_2 ^ tmp_addition_result_i_2)) < 0;
                ctx.R0 = (uint)tmp_addition_result_i_2;
                /* ldr r0, [r0, #4] */
                ctx.R0 = Word(ctx.R0 + 4);
                uint var_ret2 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ret2, (var_ret2 & 1) == 1);
                if ((var_ret2 & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    // Return addresses between 0x0203FB16 and 0x0203FB2F throw; others are
                    // dispatched indirectly.
                    if ((var_ret2 & 0xFFFFFFFE) >= 0x0203fb16 && (var_ret2 & 0xFFFFFFFE) <= 0x0203fb2f)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FB14", (uint)33815334, var_ret2);
                    }
                    uint _trampoline_ret_lr2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_ret2);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr2, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Calls FUN_020763EC with pointers to three stack cells and returns the word that call
            /// leaves in the middle cell. Before the call, the third cell holds 35265420 + 598·R1
            /// and R1 carries the caller's R0 plus the word at 35276832.
            /// </summary>
            public static void FUN_0203FB30(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815344);
                /* 0203FB30 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                // A pending resume at 0x0203FB4E skips the prologue and the call and goes straight
                // to reading the result, so the frame must already be in place.
                if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume((uint)33815374)))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815328, 8) +
                    CPUTiming.FetchCycles((uint)33815360, 7);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815344);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815344);
                    }
                    /* add r13, r13, #0xfffffff0 */
                    uint lr_sp = ctx.R13;
                    ctx.R13 = ctx.R13 - 16;
                    /* stmda r13, {r1-r3, r14} */
                    uint var_SP_3 = ctx.R13;
                    // The four saved words sit at sp to sp+12, and sp, sp+4 and sp+8 are also the
                    // cells handed to the callee.
                    Write32(var_SP_3, ctx.R1);
                    Write32(var_SP_3 + 4, ctx.R2);
                    Write32(var_SP_3 + 8, ctx.R3);
                    Write32(var_SP_3 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(var_SP_3, 4, true);
                    ctx.R13 = lr_sp - 16;
                    /* mov r2, r0 */
                    ctx.R2 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815380);
                    /* mov r0, #0x256 */
                    ctx.R0 = 598;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815384);
                    /* ldr r3, [pc, #0x68] */
                    ctx.R3 = 35265420;
                    /* mul r0, r1, r0 */
                    uint tmp_nzcv_ai_3 = ctx.R1 * ctx.R0;
                    ctx.R0 = tmp_nzcv_ai_3;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815388);
                    /* ldr r1, [pc, #0x64] */
                    ctx.R1 = 35276832;
                    /* add r0, r3, r0 */
                    uint tmp_nzcv_j = ctx.R3;
                    uint tmp_addition_a_j = ctx.R0;
                    uint tmp_addition_result_j = tmp_nzcv_j + tmp_addition_a_j;
                    ctx.R0 = (uint)tmp_addition_result_j;
                    /* ldr r1, [r1] */
                    ctx.R1 = Word(ctx.R1);
                    /* str r0, [r13, #8] */
                    Write32(ctx.R13 + 8, ctx.R0);
                    /* add r1, r2, r1 */
                    uint tmp_nzcv_ap = ctx.R2;
                    uint tmp_addition_a_ap = ctx.R1;
                    uint tmp_addition_result_ap = tmp_nzcv_ap + tmp_addition_a_ap;
                    ctx.N = (int)tmp_addition_result_ap < 0;
                    ctx.Z = tmp_addition_result_ap == 0;
                    ctx.C = tmp_addition_result_ap < tmp_nzcv_ap;
                    ctx.V = (int)((tmp_nzcv_ap ^ tmp_addition_result_ap) & (tmp_addition_a_ap ^ tmp_addition_result_ap)) < 0;
                    // The flags from this add are left as computed for the callee; R1 becomes the
                    // second argument.
                    ctx.R1 = (uint)tmp_addition_result_ap;
                    /* add r0, r13, #8 */
                    ctx.R0 = ctx.R13 + 8;
                    /* add r2, r13, #4 */
                    ctx.R2 = ctx.R13 + 4;
                    /* mov r3, r13 */
                    ctx.R3 = ctx.R13;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34038764, true);
                    ctx.R14 = 33815375;
                    LibRecomp.ARM9.Recomp.PushActiveCall((uint)33815374);
                    /* bl 0x20763ec */
                    Funcs.FUN_020763EC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt((uint)33815374))
                    {
                        return;
                    }
                }
                // The result comes from [sp+4], the cell passed in R2.
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815360, 2) + 1;
                /* ldr r0, [r13, #4] */
                ctx.R0 = Word(ctx.R13 + 4);
                /* add r13, r13, #0x10 */
                uint lr_sp_2 = ctx.R13;
                /* ldmda r13, {r1-r3, r14} */
                uint var_SP_4 = ctx.R13;
                // R1–R3 are reloaded from the same three cells, so they return whatever those
                // cells hold after the call rather than the values saved on entry.
                ctx.R1 = Read32(var_SP_4);
                ctx.R2 = Read32(var_SP_4 + 4);
                ctx.R3 = Read32(var_SP_4 + 8);
                uint var14_SP_4 = Read32(var_SP_4 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_SP_4, 4, false);
                ctx.R13 = lr_sp_2 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(var14_SP_4, (var14_SP_4 & 1) == 1);
                if ((var14_SP_4 & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    // Return addresses between 0x0203FB32 and 0x0203FB5F throw; others are
                    // dispatched indirectly.
                    if ((var14_SP_4 & 0xFFFFFFFE) >= 0x0203fb32 && (var14_SP_4 & 0xFFFFFFFE) <= 0x0203fb5f)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FB30", (uint)33815376, var14_SP_4);
                    }
                    uint _trampoline_ret_lr4 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var14_SP_4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr4, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((var14_SP_4 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Returns the halfword at 34594368 + 4·(R0 + word at 35276832); R0 = 1 with word 2
            /// reads base + 12.
            /// </summary>
            public static void FUN_0203FB60(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815392);
                /* 0203FB60 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815392, 7);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815392);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815392);
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815408);
                /* ldr r1, [pc, #0x14] */
                ctx.R1 = 35276832;
                /* ldr r1, [r1] */
                ctx.R1 = Word(ctx.R1);
                /* add r0, r0, r1 */
                uint tmp_nzcv_aq = ctx.R0;
                uint tmp_addition_a_aq = ctx.R1;
                uint tmp_addition_result_aq = tmp_nzcv_aq + tmp_addition_a_aq;
                // Only V is set by the add, since the lsls that follows sets N, Z and C itself.
                ctx.V = (int)((tmp_nzcv_aq ^ tmp_addition_result_aq) & (tmp_addition_a_aq ^ tmp_addition_result_aq)) < 0;
                ctx.R0 = (uint)tmp_addition_result_aq;
                /* lsls r1, r0, #2 */
                uint lsls_tmp = ctx.R0 << 2;
                ctx.N = (int)lsls_tmp < 0;
                ctx.Z = lsls_tmp == 0;
                // C is the last bit shifted out by a shift of 2, which is bit 30 of the unshifted
                // sum.
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R1 = lsls_tmp;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33815412);
                /* ldr r0, [pc, #4] */
                ctx.R0 = 34594368;
                /* ldrh r0, [r0, r1] */
                ctx.R0 = Halfword(ctx.R0 + ctx.R1);
                uint var_ret3 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ret3, (var_ret3 & 1) == 1);
                if ((var_ret3 & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    // Return addresses between 0x0203FB62 and 0x0203FB77 throw; others are
                    // dispatched indirectly.
                    if ((var_ret3 & 0xFFFFFFFE) >= 0x0203fb62 && (var_ret3 & 0xFFFFFFFE) <= 0x0203fb77)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FB60", (uint)33815404, var_ret3);
                    }
                    uint _trampoline_ret_lr3 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_ret3);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr3, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
            /// <summary>
            /// Returns 1 in R0 with N and Z cleared, and reads no arguments.
            /// </summary>
            public static void FUN_0203FB78(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry((uint)33815416);
                /* 0203FB78 */
                uint _trampoline_ret_fun = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33815392, 2);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, (uint)33815416);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, (uint)33815416);
                }
                /* mov r0, #1 */
                ctx.R0 = 1;
                /* movs r0, r0 */
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                uint var_ret4 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(var_ret4, (var_ret4 & 1) == 1);
                if ((var_ret4 & 0xFFFFFFFE) != _trampoline_ret_fun)
                {
                    // Return addresses between 0x0203FB7A and 0x0203FB7B throw; others are
                    // dispatched indirectly.
                    if ((var_ret4 & 0xFFFFFFFE) >= 0x0203fb7a && (var_ret4 & 0xFFFFFFFE) <= 0x0203fb7b)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0203FB78", (uint)33815418, var_ret4);
                    }
                    uint _trampoline_ret_lr4 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, var_ret4);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _trampoline_ret_lr4, _trampoline_ret_fun);
                }
                /* bx r14 */
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
