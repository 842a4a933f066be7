/*
 * Runs the ARM Thumb routine at guest address 0x020A7BB0 against a shared RecompContext, charging
 * guest cycles to Scheduler as it goes. It saves R3–R5 and the link register and reserves a
 * 24-byte local area. It then calls FUN_020B0034 with the object in R0 and the word at its offset
 * 40, and follows two loads from the result to get a selector. Selectors 0, 1 and 2 each fetch a
 * value through FUN_020A8D4C with a different constant and pick a different 8-byte local slot; one
 * shared tail then passes that slot to FUN_020A410C, FUN_020B0008 and FUN_020A414C in that order.
 * Any other selector skips these calls, and the normal exit returns 1 in R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Registers and flags live in ctx and are read and written in place; the caller's R14
            /// tells the epilogue where a normal return goes.
            /// </summary>
            public static void FUN_020A7BB0(RecompContext ctx) {
                Recomp.NoteEntry(0x020A7BB0);
                // Bit 0 (the Thumb marker) is cleared so the value can be compared with the popped
                // return address in the epilogue; e.g. 0x02001235 becomes 0x02001234.
                uint call_link = ctx.R14 & 0xFFFFFFFE;
                // A pending resume picks the block to restart at, skipping the prologue; each
                // address is either the return point just after one of the calls or a branch
                // target inside this routine. If none matches, execution falls through to the
                // normal entry.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020A7BBC)) {
                        goto block_1;
                    }
                    if (Recomp.TakePendingResume(0x020A7BCE)) {
                        goto block_2;
                    }
                    if (Recomp.TakePendingResume(0x020A7BDE)) {
                        goto block_3;
                    }
                    if (Recomp.TakePendingResume(0x020A7BE4)) {
                        goto block_4;
                    }
                    if (Recomp.TakePendingResume(0x020A7BF4)) {
                        goto block_5;
                    }
                    if (Recomp.TakePendingResume(0x020A7BFA)) {
                        goto block_6;
                    }
                    if (Recomp.TakePendingResume(0x020A7C0A)) {
                        goto block_7;
                    }
                    if (Recomp.TakePendingResume(0x020A7C0E)) {
                        goto block_8;
                    }
                    if (Recomp.TakePendingResume(0x020A7C14)) {
                        goto block_9;
                    }
                    if (Recomp.TakePendingResume(0x020A7C1C)) {
                        goto block_10;
                    }
                    if (Recomp.TakePendingResume(0x020A7C22)) {
                        goto block_11;
                    }
                }
                // Fetch cycles for the first block are charged before the event check, so a
                // scheduler event that is already due is handled before any guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BA0, 6, true);
                Recomp.NoteBlock(ctx, 0x020A7BB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020A7BB0);
                }
                // Stores R3, R4, R5 and LR as four words below SP, lowest register at lowest
                // address, as PUSH {r3-r5, lr} does; the epilogue pops them in the same order.
                uint sp = ctx.R13;
                Memory.Write32(sp - 16, ctx.R3);
                Memory.Write32(sp - 16 + 4, ctx.R4);
                Memory.Write32(sp - 16 + 8, ctx.R5);
                Memory.Write32(sp - 16 + 12, ctx.R14);
                // The four-word store is charged as a sequential burst, so the saving over
                // separate accesses is subtracted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp - 16, 4, true);
                ctx.R13 = sp - 16;
                // Reserves 24 bytes of locals; the slots used later sit at SP+0, SP+8 and SP+16
                // inside this area.
                ctx.R13 -= 0x18;
                // Flag-setting copy of R0 into R4 by adding zero: N and Z follow the value, and C
                // and V end up clear. R4 holds the object pointer for the rest of the routine.
                uint add_op1 = ctx.R0;
                uint add_op2 = 0;
                uint add_res = add_op1 + add_op2;
                ctx.N = (int)add_res < 0;
                ctx.Z = add_res == 0;
                ctx.C = add_res < add_op1;
                ctx.V = (int)((add_op1 ^ add_res) & (add_op2 ^ add_res)) < 0;
                ctx.R4 = add_res;
                // The first call receives the object in R0 and the word at its offset 40 in R1.
                ctx.R1 = Loads.Word(ctx.R4 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034, true);
                // The return address has bit 0 set to stay in Thumb state, and PushActiveCall
                // records the call site 0x020A7BBC that resume and unwinding use to come back to
                // block_1.
                ctx.R14 = 0x020A7BBD;
                Recomp.PushActiveCall(0x020A7BBC);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                // If unwinding is in progress and TryResumeAt does not accept this call site, the
                // method returns at once without running its epilogue; otherwise execution
                // continues at block_1 as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7BBC)) {
                    return;
                }
                block_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BA0, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 2, true);
                // The returned pointer is followed twice, first the word at +4 and then the word
                // at +100 of that, giving the selector tested below.
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                ctx.R0 = Loads.Word(ctx.R0 + 100);
                uint test = ctx.R0;
                ctx.Z = test == 0;
                // Selector 0 goes to block_4, which uses the slot at SP+8.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7BE4, true);
                    goto block_4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 2, true);
                // Only Z is updated by this compare with 1; when it holds, the jump cost is
                // charged and control falls out of the if into block_2, which uses SP+16.
                uint sub_res0 = ctx.R0 - 1;
                ctx.Z = sub_res0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7BCE, true);
                }
                else {
                    // Compare with 2: selector 2 jumps to block_6 (slot SP+0). For 5, 5-1 is 4 and
                    // 5-2 is 3, Z stays clear, and control goes to block_11, returning 1 without
                    // any further call.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 2, true);
                    uint sub_op11 = ctx.R0;
                    uint sub_op2 = 2;
                    uint sub_res = sub_op11 - sub_op2;
                    ctx.Z = sub_res == 0;
                    ctx.C = sub_op11 >= sub_op2;
                    ctx.V = (int)((sub_op11 ^ sub_op2) & (sub_op11 ^ sub_res)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7BFA, true);
                        goto block_6;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7C22, true);
                    goto block_11;
                }
                block_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 8, true);
                // Blocks 2, 4 and 6 share one shape: R0 is the word at object offset 140, R1 is a
                // per-case constant address, and R2 is 0xFFFFFFFF; only R1 and the chosen slot
                // differ between them.
                ctx.R0 = ctx.R4;
                uint add_op11 = ctx.R0;
                uint add_op21 = 140;
                uint add_res1 = add_op11 + add_op21;
                ctx.C = add_res1 < add_op11;
                ctx.V = (int)((add_op11 ^ add_res1) & (add_op21 ^ add_res1)) < 0;
                ctx.R0 = add_res1;
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7C28);
                ctx.R1 = 0x021094B0;
                // NOT of zero gives 0xFFFFFFFF, so N is set and Z cleared.
                uint add_result = ~ctx.R2;
                ctx.N = (int)add_result < 0;
                ctx.Z = add_result == 0;
                ctx.R2 = add_result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
                ctx.R14 = 0x020A7BDF;
                Recomp.PushActiveCall(0x020A7BDE);
                Funcs.FUN_020A8D4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7BDE)) {
                    return;
                }
                block_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BC0, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BE0, 2, true);
                // The FUN_020A8D4C result moves to R1, and R5 points at SP+16, the slot the shared
                // tail at block_8 hands to the next calls.
                ctx.R1 = ctx.R0;
                ctx.R5 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7C0E, true);
                goto block_8;
                block_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BE0, 8, true);
                ctx.R0 = ctx.R4;
                uint add_op12 = ctx.R0;
                uint add_op22 = 140;
                uint add_res2 = add_op12 + add_op22;
                ctx.C = add_res2 < add_op12;
                ctx.V = (int)((add_op12 ^ add_res2) & (add_op22 ^ add_res2)) < 0;
                ctx.R0 = add_res2;
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7C2C);
                ctx.R1 = 0x021094BA;
                uint add_result1 = ~ctx.R2;
                ctx.N = (int)add_result1 < 0;
                ctx.Z = add_result1 == 0;
                ctx.R2 = add_result1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
                ctx.R14 = 0x020A7BF5;
                Recomp.PushActiveCall(0x020A7BF4);
                Funcs.FUN_020A8D4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7BF4)) {
                    return;
                }
                block_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BE0, 3, true);
                ctx.R1 = ctx.R0;
                // Same as block_3 but with the slot at SP+8.
                ctx.R5 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A7C0E, true);
                goto block_8;
                block_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7BE0, 3, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C00, 5, true);
                ctx.R0 = ctx.R4;
                uint add_op13 = ctx.R0;
                uint add_op23 = 140;
                uint add_res3 = add_op13 + add_op23;
                ctx.C = add_res3 < add_op13;
                ctx.V = (int)((add_op13 ^ add_res3) & (add_op23 ^ add_res3)) < 0;
                ctx.R0 = add_res3;
                ctx.R2 = 0;
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A7C30);
                ctx.R1 = 0x021094C2;
                uint add_result2 = ~ctx.R2;
                ctx.N = (int)add_result2 < 0;
                ctx.Z = add_result2 == 0;
                ctx.R2 = add_result2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8D4C, true);
                ctx.R14 = 0x020A7C0B;
                Recomp.PushActiveCall(0x020A7C0A);
                Funcs.FUN_020A8D4C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7C0A)) {
                    return;
                }
                block_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C00, 2, true);
                ctx.R1 = ctx.R0;
                // Slot SP+0; block_7 falls straight into block_8 instead of branching.
                ctx.R5 = ctx.R13;
                block_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C00, 3, true);
                // R0 gets R5 through a flag-setting add of zero, so FUN_020A410C receives the slot
                // in R0 and the FUN_020A8D4C result still in R1.
                uint add_op111 = ctx.R5;
                uint add_op212 = 0;
                uint add_res4 = add_op111 + add_op212;
                ctx.N = (int)add_res4 < 0;
                ctx.Z = add_res4 == 0;
                ctx.C = add_res4 < add_op111;
                ctx.V = (int)((add_op111 ^ add_res4) & (add_op212 ^ add_res4)) < 0;
                ctx.R0 = add_res4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A410C, true);
                ctx.R14 = 0x020A7C15;
                Recomp.PushActiveCall(0x020A7C14);
                Funcs.FUN_020A410C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7C14)) {
                    return;
                }
                block_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C00, 4, true);
                // FUN_020B0008 gets the object in R0 and the slot in R1.
                ctx.R0 = ctx.R4;
                uint add_op112 = ctx.R5;
                uint add_op213 = 0;
                uint add_res5 = add_op112 + add_op213;
                ctx.N = (int)add_res5 < 0;
                ctx.Z = add_res5 == 0;
                ctx.C = add_res5 < add_op112;
                ctx.V = (int)((add_op112 ^ add_res5) & (add_op213 ^ add_res5)) < 0;
                ctx.R1 = add_res5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A7C1D;
                Recomp.PushActiveCall(0x020A7C1C);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7C1C)) {
                    return;
                }
                block_10:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C00, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A7C20, 1, true);
                // The slot is passed alone to FUN_020A414C as the last call.
                uint add_op113 = ctx.R5;
                uint add_op214 = 0;
                uint add_res6 = add_op113 + add_op214;
                ctx.N = (int)add_res6 < 0;
                ctx.Z = add_res6 == 0;
                ctx.C = add_res6 < add_op113;
                ctx.V = (int)((add_op113 ^ add_res6) & (add_op214 ^ add_res6)) < 0;
                ctx.R0 = add_res6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A7C23;
                Recomp.PushActiveCall(0x020A7C22);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A7C22)) {
                    return;
                }
                block_11:
                uint tmp_ipsr;
                uint ret_target;
                // The epilogue is a loop because the popped return address can point back into
                // this routine. The known targets jump to their blocks, and only 0x020A7C22, this
                // block's own address, repeats the loop.
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A7C20, 3, true);
                    uint mov_imm = 1;
                    ctx.N = (int)mov_imm < 0;
                    ctx.Z = mov_imm == 0;
                    // Result 1 goes in R0 with N and Z set from it, then the locals are released.
                    ctx.R0 = mov_imm;
                    ctx.R13 += 0x18;
                    uint ldm_list_ptr = ctx.R13;
                    uint ldm_ptr = ldm_list_ptr;
                    // Pops R3, R4 and R5 as the prologue saved them; tmp_ipsr receives the saved
                    // return address with its Thumb bit.
                    ctx.R3 = Memory.Read32(ldm_ptr);
                    ctx.R4 = Memory.Read32(ldm_ptr + 4);
                    ctx.R5 = Memory.Read32(ldm_ptr + 8);
                    tmp_ipsr = Memory.Read32(ldm_ptr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ldm_ptr, 4, false);
                    ctx.R13 = ldm_list_ptr + 16;
                    // The jump cost depends on whether bit 0 requests Thumb state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmp_ipsr, (tmp_ipsr & 1) == 1);
                    // The usual case: the popped address equals the caller's return address, so
                    // control goes to return_block and the method returns.
                    if ((tmp_ipsr & 0xFFFFFFFE) == call_link) {
                        goto return_block;
                    }
                    ret_target = tmp_ipsr & 0xFFFFFFFE;
                    switch (ret_target) {
                        case 0x020A7BCE: {
                            goto block_2;
                        }
                        case 0x020A7BE4: {
                            goto block_4;
                        }
                        case 0x020A7BFA: {
                            goto block_6;
                        }
                        case 0x020A7C0E: {
                            goto block_8;
                        }
                    }
                } while (ret_target == 0x020A7C22);
                // Any other address inside this routine's span has no block to land on, so a
                // JumpError is thrown naming this routine, the return instruction at 0x020A7C26
                // and the popped value.
                if (ret_target >= 0x020A7BB2 && ret_target <= 0x020A7C33) {
                    throw Recomp.JumpError("FUN_020A7BB0", 0x020A7C26, tmp_ipsr);
                }
                // Outside the span, execution continues at the popped address through
                // IndirectJump, and TailJump then proceeds with R14 as captured before that jump
                // and with this call's call_link.
                uint next = ctx.R14;
                Recomp.IndirectJump(ctx, tmp_ipsr);
                Recomp.TailJump(ctx, next, call_link);
                // Bit 5 of CPSR, the ARM Thumb state bit, is replaced by bit 0 of the popped
                // address, as a BX-style return sets the state; e.g. 0x020A7BBD leaves Thumb on.
                return_block:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp_ipsr & 1) << 5), 0xFF);
            }
        }
    }
}
