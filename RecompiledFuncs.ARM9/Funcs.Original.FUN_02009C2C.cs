/*
 * Runs an emulated Thumb routine on the object whose address arrives in R0, and returns 1 or 0 in
 * R0. It calls FUN_02004984, keeps that result in its stack frame, and hands it to FUN_02004998
 * near the end. Between those calls it keeps calling FUN_02003460 on the field at object+0x4F4
 * until bit 2 of the word at object+4 is clear. Then, if R1 was nonzero, it sets that bit again
 * and stores the incoming R2 and R3 at object+0x4EC and object+0x4F0. The result is 1 only when
 * the word reached through the pointer at object+0 is zero.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02009C2C(RecompContext ctx) {
                // 33594412 is 0x02009C2C, the address in the function's name; the block notes,
                // cycle calls and return checks below give addresses in decimal the same way.
                Recomp.NoteEntry(33594412);
                // The caller's return address with bit 0, the Thumb flag, cleared; both epilogues
                // compare the popped return target against it to tell a plain return from a
                // redirected one.
                uint ARM9_02009C2C_lr = ctx.R14 & 0xFFFFFFFE;
                // On a resume, control goes straight to the first label whose address
                // TakePendingResume accepts. Each label sits just after a call or at a branch
                // target, so the registers and stack already in ctx carry the state the skipped
                // code would have built.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02009c3c)) goto L_02009c3c;
                    if (Recomp.TakePendingResume(0x02009c4a)) goto L_02009c4a;
                    if (Recomp.TakePendingResume(0x02009c50)) goto L_02009c50;
                    if (Recomp.TakePendingResume(0x02009c56)) goto L_02009c56;
                    if (Recomp.TakePendingResume(0x02009c6e)) goto L_02009c6e;
                    if (Recomp.TakePendingResume(0x02009c74)) goto L_02009c74;
                    if (Recomp.TakePendingResume(0x02009c82)) goto L_02009c82;
                }
                ARM9_02009C2C_02009C2C:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594400, 8, true);
                Recomp.NoteBlock(ctx, 33594412);
                // Scheduled events are handled at the start of a block once the cycle count
                // reaches the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33594412);
                // Pushes R4-R7 and LR as five words with R4 at the lowest address; both epilogues
                // read them back in this same order.
                ctx.R13 = ctx.R13 - 20;
                Memory.Write32(ctx.R13, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R5);
                Memory.Write32(ctx.R13 + 8, ctx.R6);
                Memory.Write32(ctx.R13 + 12, ctx.R7);
                Memory.Write32(ctx.R13 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
                // Reserves a 12-byte frame: sp+0 and sp+4 keep the incoming R2 and R3, and sp+8
                // keeps the result of FUN_02004984.
                ctx.R13 = ctx.R13 - 12;
                // R0-R3 may be changed by the calls, so the object pointer lives in R5 and the R1
                // flag lives in R7 for the rest of the function.
                ctx.R5 = ctx.R0;
                // Moves R1 into R7 with an add of zero that also sets the flags; only R7 is used
                // later, when it is tested against zero at L_02009c56.
                uint ARM9_02009C2C_234 = ctx.R1;
                uint ARM9_02009C2C_236 = ARM9_02009C2C_234 + (0x00000000);
                ctx.N = (int)(ARM9_02009C2C_236) < 0;
                ctx.Z = (ARM9_02009C2C_236) == 0;
                ctx.C = (ARM9_02009C2C_236) < ARM9_02009C2C_234;
                ctx.V = ((int)((ARM9_02009C2C_234 ^ ARM9_02009C2C_236) & (0x00000000 ^ ARM9_02009C2C_236)) < 0);
                ctx.R7 = ARM9_02009C2C_236;
                Memory.Write32(ctx.R13 + 0, ctx.R2);
                Memory.Write32(ctx.R13 + 4, ctx.R3);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573252, false);
                // The return address 0x02009C3D is the address after the call with bit 0 set to
                // mark Thumb state.
                ctx.R14 = 33594429;
                Recomp.PushActiveCall(33594428);
                Funcs.FUN_02004984(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress, this frame returns at once unless TryResumeAt
                // accepts 0x02009c3c, in which case execution carries on at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009c3c)) return;
                L_02009c3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594400, 2, true) + CPUTiming.FetchCycles(33594432, 3, true);
                // Saves the call's R0 result at sp+8 so that it survives the FUN_02003460 calls
                // and can be passed to FUN_02004998.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = 4;
                // Tests bit 2 (mask 4) of the word at object+4. For example, 0x0C & 4 = 4, so the
                // loop runs; 0x08 & 4 = 0, so the loop is skipped and control jumps to L_02009c56.
                uint ARM9_02009C2C_255 = ctx.R0 & ctx.R1;
                ctx.Z = (ARM9_02009C2C_255) == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33594454, true);
                    goto L_02009c56;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33594432, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33594504);
                // These are loop constants held in callee-saved registers so the calls keep them:
                // 0x4F4 is the field offset passed to FUN_02003460, and 4 is the bit mask
                // rechecked after each call.
                ctx.R4 = 0x00000000 + 0x000004F4;
                ctx.R6 = 0x00000000 + 0x00000004;
                L_02009c4a:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594432, 3, true);
                Recomp.NoteBlock(ctx, 33594442);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33594442);
                uint ARM9_02009C2C_index_mask_267 = ctx.R5;
                uint ARM9_02009C2C_268 = ctx.R4 + (0x00000000);
                // R0 = object + 0x4F4, the argument for FUN_02003460. It is recomputed on every
                // pass because the call may change R0.
                uint ARM9_02009C2C_splat_line_270 = ARM9_02009C2C_index_mask_267 + ARM9_02009C2C_268;
                ctx.N = (int)(ARM9_02009C2C_splat_line_270) < 0;
                ctx.Z = (ARM9_02009C2C_splat_line_270) == 0;
                ctx.C = (ARM9_02009C2C_splat_line_270) < ARM9_02009C2C_index_mask_267;
                ctx.V = ((int)((ARM9_02009C2C_index_mask_267 ^ ARM9_02009C2C_splat_line_270) & (ARM9_02009C2C_268 ^ ARM9_02009C2C_splat_line_270)) < 0);
                ctx.R0 = ARM9_02009C2C_splat_line_270;
                Scheduler.Cycles += CPUTiming.JumpCycles(33567840, true);
                ctx.R14 = 33594449;
                Recomp.PushActiveCall(33594448);
                Funcs.FUN_02003460(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009c50)) return;
                L_02009c50:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594432, 3, true);
                // Reloads the word at object+4 after every call. The loop repeats while bit 2 is
                // set, so it ends only when the value read back has that bit clear.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                uint ARM9_02009C2C_333 = ctx.R0 & ctx.R6;
                ctx.Z = (ARM9_02009C2C_333) == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33594442, true);
                    goto L_02009c4a;
                }
                L_02009c56:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594432, 2, true);
                // Compares the original R1 (held in R7) with zero; zero skips the store block and
                // goes on to L_02009c6e.
                uint ARM9_02009C2C_cmp_lhs_num_342 = ctx.R7;
                uint ARM9_02009C2C_cmp_rhs_num_343 = 0x00000000 + 0x00000000;
                uint ARM9_02009C2C_cmp_result_num_344 = ARM9_02009C2C_cmp_lhs_num_342 - ARM9_02009C2C_cmp_rhs_num_343;
                ctx.N = (int)(ARM9_02009C2C_cmp_result_num_344) < 0;
                ctx.Z = (ARM9_02009C2C_cmp_result_num_344) == 0;
                ctx.C = (ARM9_02009C2C_cmp_lhs_num_342) >= ARM9_02009C2C_cmp_rhs_num_343;
                ctx.V = ((int)((ARM9_02009C2C_cmp_lhs_num_342 ^ ARM9_02009C2C_cmp_rhs_num_343) & (ARM9_02009C2C_cmp_lhs_num_342 ^ ARM9_02009C2C_cmp_result_num_344)) < 0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33594478, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33594432, 3, true) + CPUTiming.FetchCycles(33594464, 7, true);
                    ctx.R1 = Loads.Word(ctx.R5 + 4);
                    ctx.R0 = 0x00000000 + 0x00000004;
                    // Sets bit 2 in the word at object+4 with a read-modify-write that leaves the
                    // other bits as they were; for example, 0x08 becomes 0x0C.
                    ctx.R0 = ctx.R0 | ctx.R1;
                    Memory.Write32(ctx.R5 + 4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33594508);
                    // Stores the incoming R2 (read from sp+0) at object+0x4EC, then the incoming
                    // R3 (read from sp+4) at object+0x4EC+4 = object+0x4F0.
                    ctx.R1 = 0x00000000 + 0x000004EC;
                    ctx.R0 = Loads.Word(ctx.R13 + 0);
                    Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 4);
                    uint ARM9_02009C2C_splat_line_386 = ctx.R1;
                    uint ARM9_02009C2C_388 = 0x00000000 + 0x00000004;
                    uint ARM9_02009C2C_389 = ARM9_02009C2C_splat_line_386 + ARM9_02009C2C_388;
                    ctx.N = (int)(ARM9_02009C2C_389) < 0;
                    ctx.Z = (ARM9_02009C2C_389) == 0;
                    ctx.C = (ARM9_02009C2C_389) < ARM9_02009C2C_splat_line_386;
                    ctx.V = ((int)((ARM9_02009C2C_splat_line_386 ^ ARM9_02009C2C_389) & (ARM9_02009C2C_388 ^ ARM9_02009C2C_389)) < 0);
                    ctx.R1 = ARM9_02009C2C_389;
                    Memory.Write32(ctx.R5 + ctx.R1, ctx.R0);
                }
                L_02009c6e:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594464, 3, true);
                // Passes the value saved from FUN_02004984 to FUN_02004998.
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(33573272, false);
                ctx.R14 = 33594485;
                Recomp.PushActiveCall(33594484);
                Funcs.FUN_02004998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02009c74)) return;
                L_02009c74:
                Scheduler.Cycles += CPUTiming.FetchCycles(33594464, 4, true);
                // Two loads: the word at object+0 is used as an address, and the word stored there
                // is compared with zero. Nonzero branches to L_02009c82, which returns 0; zero
                // falls through and returns 1.
                ctx.R0 = Loads.Word(ctx.R5 + 0);
                ctx.R0 = Loads.Word(ctx.R0 + 0);
                uint ARM9_02009C2C_cmp_lhs_num_406 = ctx.R0;
                uint ARM9_02009C2C_cmp_rhs_num_407 = 0x00000000 + 0x00000000;
                uint ARM9_02009C2C_cmp_result_num_408 = ARM9_02009C2C_cmp_lhs_num_406 - ARM9_02009C2C_cmp_rhs_num_407;
                ctx.Z = (ARM9_02009C2C_cmp_result_num_408) == 0;
                ctx.C = (ARM9_02009C2C_cmp_lhs_num_406) >= ARM9_02009C2C_cmp_rhs_num_407;
                ctx.V = ((int)((ARM9_02009C2C_cmp_lhs_num_406 ^ ARM9_02009C2C_cmp_rhs_num_407) & (ARM9_02009C2C_cmp_lhs_num_406 ^ ARM9_02009C2C_cmp_result_num_408)) < 0);
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33594498, true);
                } else {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33594464, 2, true) + CPUTiming.FetchCycles(33594496, 1, true);
                    // Zero path: drops the 12-byte frame, sets R0 = 1, and then pops R4-R7 and the
                    // saved return target.
                    ctx.R13 = ctx.R13 + 12;
                    ctx.R0 = 0x00000000 + 0x00000001;
                    ctx.N = (int)(ctx.R0) < 0;
                    ctx.Z = (ctx.R0) == 0;
                    uint ARM9_02009C2C_270 = ctx.R13;
                    uint ARM9_02009C2C_epilogue_tmp_411 = ctx.R13;
                    ctx.R4 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_411);
                    ctx.R5 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_411 + 4);
                    ctx.R6 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_411 + 8);
                    ctx.R7 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_411 + 12);
                    uint ARM9_02009C2C_return_target_415 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_411 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM9_02009C2C_epilogue_tmp_411, 5, false);
                    ctx.R13 = ARM9_02009C2C_270 + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_02009C2C_return_target_415, (ARM9_02009C2C_return_target_415 & 1u) != 0);
                    // A return target that differs from the entry LR is matched against this
                    // function's labels (the case values are 0x02009C4A, 0x02009C56, 0x02009C6E
                    // and 0x02009C82) and execution jumps there. Any other address inside
                    // 0x02009C2E-0x02009C8E throws JumpError. An address outside that range goes
                    // through IndirectJump and then TailJump.
                    if ((ARM9_02009C2C_return_target_415 & ~1u) != ARM9_02009C2C_lr) {
                        switch (ARM9_02009C2C_return_target_415 & ~1u) {
                            case 33594442: goto L_02009c4a;
                            case 33594454: goto L_02009c56;
                            case 33594478: goto L_02009c6e;
                            case 33594498: goto L_02009c82;
                            default:
                                if ((ARM9_02009C2C_return_target_415 & ~1u) >= 33594414 && (ARM9_02009C2C_return_target_415 & ~1u) <= 33594510) throw Recomp.JumpError("FUN_02009C2C", 33594496, ARM9_02009C2C_return_target_415);
                                uint ARM9_02009C2C_hijack_link_417 = ctx.R14;
                                Recomp.IndirectJump(ctx, ARM9_02009C2C_return_target_415);
                                Recomp.TailJump(ctx, ARM9_02009C2C_hijack_link_417, ARM9_02009C2C_lr);
                                break;
                        }
                    }
                    // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ARM9_02009C2C_return_target_415 & 1u) << 5), 0xFF);
                    return;
                }
                // Nonzero path: returns R0 = 0, with the same frame teardown and return-target
                // checks as the path above.
                L_02009c82:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33594496, 3, true);
                ctx.R0 = 0x00000000 + 0x00000000;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = (ctx.R0) == 0;
                ctx.R13 = ctx.R13 + 12;
                uint ARM9_02009C2C_epilogue_tmp_421 = ctx.R13;
                ctx.R4 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_421);
                ctx.R5 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_421 + 4);
                ctx.R6 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_421 + 8);
                ctx.R7 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_421 + 12);
                uint ARM9_02009C2C_return_target_425 = Memory.Read32(ARM9_02009C2C_epilogue_tmp_421 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ARM9_02009C2C_epilogue_tmp_421, 5, false);
                ctx.R13 = ARM9_02009C2C_epilogue_tmp_421 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(ARM9_02009C2C_return_target_425, (ARM9_02009C2C_return_target_425 & 1u) != 0);
                if ((ARM9_02009C2C_return_target_425 & ~1u) != ARM9_02009C2C_lr) {
                    switch (ARM9_02009C2C_return_target_425 & ~1u) {
                        case 33594442: goto L_02009c4a;
                        case 33594454: goto L_02009c56;
                        case 33594478: goto L_02009c6e;
                        case 33594498: goto L_02009c82;
                        default:
                            if ((ARM9_02009C2C_return_target_425 & ~1u) >= 33594414 && (ARM9_02009C2C_return_target_425 & ~1u) <= 33594510) throw Recomp.JumpError("FUN_02009C2C", 33594502, ARM9_02009C2C_return_target_425);
                            uint ARM9_02009C2C_hijack_link_427 = ctx.R14;
                            Recomp.IndirectJump(ctx, ARM9_02009C2C_return_target_425);
                            Recomp.TailJump(ctx, ARM9_02009C2C_hijack_link_427, ARM9_02009C2C_lr);
                            break;
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((uint)ARM9_02009C2C_return_target_425 & 1u) << 5), 0xFF);
            }
        }
    }
}
