/*
 * Two routines run guest code against an emulated ARM9 context, keeping registers, flags, the
 * guest stack and the scheduler cycle count in step. FUN_02078AD8 first zeroes the words at
 * offsets 40 and 48 from the base 0x021a47f0 and calls FUN_020C9EE4. Then, depending on that
 * result and on its first argument, it looks up table values, calls FUN_020185E8 twice and writes
 * offsets 48 and 40. When its second argument is 1, it may zero both words again. FUN_02078B5C
 * maps R0 through one of two tables to an argument for FUN_020185E8 and stores the value left in
 * R0 at offset 40 of the same base. Both push registers on entry, pop them with a dispatch on the
 * popped PC, and can re-enter at a return point after a nested call unwinds, using
 * PushActiveCall/PopActiveCall and TakePendingResume.
 */
using System;
// Disable warning for unreachable code
#pragma warning disable CS0162
// Disable warning for assigned but unused variables
#pragma warning disable CS0219
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Function at 0x02078ad8
            /// </summary>
            /// <param name="ctx"></param>
            public static void FUN_02078AD8(LibRecomp.RecompContext ctx)
            {
                
                // Entry is reported before the resume check, so it is recorded on every entry,
                // resumed ones included.
                LibRecomp.ARM9.Recomp.NoteEntry(0x02078ad8);
                // Saved return PC with mode bit cleared, used so a tail
                // jump that returns to the caller regardless of Thumb/ARM
                // mode is still detected as a tail return.
                var __lrPcMask = ctx.R14 & ~1u;
                // Resuming after an unwinding nested call: skip the prologue and
                // re-enter the block at the matching return point.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Each label is either the return address given to PushActiveCall before one
                    // of the three calls, or a target of the popped-PC dispatch at the end. The
                    // first pending address taken wins, and the stack push is skipped, so R13 must
                    // already point at the frame this routine pushed, because the epilogue pops
                    // from R13.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078aee)) goto resume_2078aee;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078af6)) goto resume_2078af6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b12)) goto resume_2078b12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b1e)) goto resume_2078b1e;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b2a)) goto resume_2078b2a;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b2c)) goto resume_2078b2c;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b48)) goto resume_2078b48;
                }
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078ac0, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078ae0, 7, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078ad8);
                // Pending scheduler events are serviced here, before any guest register or memory
                // is touched, and only once the accumulated cycle count reaches NextEvent.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078ad8);
                var var_r13 = ctx.R13;
                // Reserves a 24-byte frame for six words: R3 lands at R13-24 and R14 at R13-4, the
                // order in which the epilogue reads them back.
                var var_r13_neg12 = var_r13 - 24;
                NTRModern.ARM9.Memory.Write32(var_r13_neg12, ctx.R3);
                NTRModern.ARM9.Memory.Write32(var_r13_neg12 + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(var_r13_neg12 + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(var_r13_neg12 + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(var_r13_neg12 + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(var_r13_neg12 + 20, ctx.R14);
                // push {r3, r4, r5, r6, r7, r14}
                // Account for the stores to stack.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_neg12, 6, true);
                // R13 is lowered only after all six stores, which all use the saved base address,
                // so the frame matches a descending push.
                ctx.R13 = var_r13 - 24;
                // R4 keeps the first argument and R5 the second for use after the calls. Adding
                // zero copies R1 unchanged, so C and V always end up clear while N and Z keep
                // their previous values.
                ctx.R4 = ctx.R0;
                var sub_8ae6_tmp = ctx.R1;
                var neg_8ae6_tmp = 0x00000000u;
                var sub_8ae6_result = sub_8ae6_tmp + neg_8ae6_tmp;
                ctx.C = sub_8ae6_result < sub_8ae6_tmp;
                ctx.V = (int)((sub_8ae6_tmp ^ sub_8ae6_result) & (neg_8ae6_tmp ^ sub_8ae6_result)) < 0;
                ctx.R5 = sub_8ae6_result;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b4c);
                ctx.R0 = 0x021a47f0;
                ctx.R1 = 0x00000000;
                // Offsets 48 and 40 from this base are zeroed on each normal entry before
                // FUN_020C9EE4 runs; later blocks may overwrite them.
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 48, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 40, ctx.R1);
                // FUN_020C9EE4 receives R0 = 6 and R1 = 2; the move of 2 leaves N and Z both
                // clear.
                ctx.R0 = 6;
                var r1_0x2 = 0x00000002u;
                ctx.N = (r1_0x2 & 0x80000000) != 0;
                ctx.Z = r1_0x2 == 0;
                ctx.R1 = r1_0x2;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020c9ee4, true);
                // Set link register
                ctx.R14 = 0x02078aef;
                // Function call with cycle management.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078aee);
                Funcs.FUN_020C9EE4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Resume point after a nested call unwound; skip away if still unwinding.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078aee)) return;
                resume_2078aee:
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078ae0, 2, true);
                // A zero R0 from FUN_020C9EE4 goes straight to the table lookup at resume_2078af6.
                // A non-zero R0 goes there only when the first argument (R4) is 1, and otherwise
                // skips to the second-argument check at resume_2078b2c. Example: R0 = 5 and R4 = 3
                // gives 3 - 1 = 2, Z is clear, so control jumps to resume_2078b2c.
                uint rd0_r0_cpy = ctx.R0;
                ctx.Z = rd0_r0_cpy == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078af6, true);
                    goto resume_2078af6;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078ae0, 2, true);
                    uint rn_r0_cpy = ctx.R4;
                    var var_sub_8ae6_cpy_result = rn_r0_cpy - 1;
                    ctx.Z = var_sub_8ae6_cpy_result == 0u;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b2c, true);
                        goto resume_2078b2c;
                    }
                }
                // Also reachable from the epilogue dispatch. Reads the word at offset 72 from the
                // base and uses it as an entry index into a table with a 6-byte stride.
                resume_2078af6:
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078ae0, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b00, 5, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b4c);
                ctx.R0 = 0x021a47f0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 72);
                ctx.R0 = 6;
                ctx.R2 = ctx.R1;
                // The entry offset is the index times 6; index 3 gives R2 = 18, so the halfword
                // read below comes from 0x021061c4 + 18.
                var shl_8afe_result = ctx.R0 * ctx.R2;
                ctx.R2 = shl_8afe_result;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b50);
                // ldsh r1, [r1, r2]
                ctx.R1 = 0x021061c4;
                // R0 still holds 6, so 6 - 7 wraps to 0xFFFFFFFF, the -1 that the halfword is
                // compared with next.
                ctx.R0 = ctx.R0 - 7;
                // The halfword is sign-extended, so a stored 0xFFFF becomes 0xFFFFFFFF and matches
                // -1.
                ctx.R1 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R1 + ctx.R2);
                var var_sub_8b0a_cpy_result = ctx.R1 - ctx.R0;
                ctx.Z = var_sub_8b0a_cpy_result == 0u;
                // A -1 entry skips both FUN_020185E8 calls and the writes to offsets 48 and 40,
                // going straight to the second-argument check.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b2c, true);
                    goto resume_2078b2c;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b00, 3, true);
                    // R4 becomes the second argument for both calls: 12 when the halfword is 11,
                    // otherwise 9. The first argument held in R4 is overwritten here and is not
                    // used again.
                    ctx.R4 = 9;
                    var var_sub_8b14_cpy_result = ctx.R1 - 11;
                    ctx.Z = var_sub_8b14_cpy_result == 0u;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b12, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b00, 1, true);
                        ctx.R4 = 12;
                    }
                }
                // Also a target of the epilogue dispatch; R1 must hold the signed halfword and R4
                // the value 9 or 12 on arrival.
                resume_2078b12:
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b00, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b54);
                ctx.R0 = 0x0219f870;
                // The signed halfword in R1 is a byte offset into the table at 0x0219f870; R6
                // keeps the byte so both calls below receive it.
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R4;
                var r0_sub_8b28_arg0_add_r1 = ctx.R6;
                var r1_sub_8b28_arg0_r1 = 0x00000000u;
                // Moving R6 into R0 by adding zero sets N and Z from the byte value and always
                // clears C and V.
                var var_sub_8b28_tmp = r0_sub_8b28_arg0_add_r1 + r1_sub_8b28_arg0_r1;
                ctx.N = (var_sub_8b28_tmp & 0x80000000) != 0;
                ctx.Z = var_sub_8b28_tmp == 0;
                ctx.C = var_sub_8b28_tmp < r0_sub_8b28_arg0_add_r1;
                ctx.V = (int)((r0_sub_8b28_arg0_add_r1 ^ var_sub_8b28_tmp) & (r1_sub_8b28_arg0_r1 ^ var_sub_8b28_tmp)) < 0;
                ctx.R0 = var_sub_8b28_tmp;
                // This call is timed as a non-Thumb jump (false), unlike the call to FUN_020C9EE4.
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185e8, false);
                // Set link register
                ctx.R14 = 0x02078b1f;
                // Function call with cycle management.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078b1e);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Resume point after a nested call unwound; skip away if still unwinding.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078b1e)) return;
                resume_2078b1e:
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b00, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b20, 5, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b4c);
                // R7 holds the base for the store after the second call, which uses R7 instead of
                // loading the literal again.
                ctx.R7 = 0x021a47f0;
                ctx.R0 = ctx.R6;
                // R0 is reset to the byte before this store, so offset 48 receives whatever R1
                // holds on return from the first FUN_020185E8 call.
                NTRModern.ARM9.Memory.Write32(ctx.R7 + 48, ctx.R1);
                var r0_sub_8b32_arg0_r4 = ctx.R4;
                var r1_sub_8b32_arg0_r14 = 0x00000000u;
                // R0 = R6 and R1 = R4 again, so FUN_020185E8 runs a second time with the same pair
                // of inputs as the first call.
                var var_sub_8b32_tmp = r0_sub_8b32_arg0_r4 + r1_sub_8b32_arg0_r14;
                ctx.N = (var_sub_8b32_tmp & 0x80000000) != 0;
                ctx.Z = var_sub_8b32_tmp == 0;
                ctx.C = var_sub_8b32_tmp < r0_sub_8b32_arg0_r4;
                ctx.V = (int)((r0_sub_8b32_arg0_r4 ^ var_sub_8b32_tmp) & (r1_sub_8b32_arg0_r14 ^ var_sub_8b32_tmp)) < 0;
                ctx.R1 = var_sub_8b32_tmp;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185e8, false);
                // Set link register
                ctx.R14 = 0x02078b2b;
                // Function call with cycle management.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078b2a);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Resume point after a nested call unwound; skip away if still unwinding.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078b2a)) return;
                resume_2078b2a:
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b20, 1, true);
                // The second call's R0 goes to offset 40 from the base; control then falls through
                // to the second-argument check.
                NTRModern.ARM9.Memory.Write32(ctx.R7 + 40, ctx.R0);
                // Reached by fall-through, by the two early branches above, or from the epilogue
                // dispatch; from here only R5, the second argument, decides the flow.
                resume_2078b2c:
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b20, 2, true);
                var sub_8b1e_tmp = ctx.R5;
                var imm_8b1e_1 = 0x00000001u;
                // All four flags are set, but only Z is tested: any R5 other than 1 goes straight
                // to the epilogue. Example: R5 = 0 gives 0xFFFFFFFF, Z is clear, and both slots
                // keep their values.
                var sub_8b1e_result = sub_8b1e_tmp - imm_8b1e_1;
                ctx.N = (sub_8b1e_result & 0x80000000) != 0;
                ctx.Z = sub_8b1e_result == 0;
                ctx.C = sub_8b1e_tmp >= imm_8b1e_1;
                ctx.V = (int)((sub_8b1e_tmp ^ imm_8b1e_1) & (sub_8b1e_tmp ^ sub_8b1e_result)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b48, true);
                    goto resume_2078b48;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b20, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b40, 1, true));
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b4c);
                    ctx.R1 = 0x021a47f0;
                    // Reads offset 48 back, scales it by 4 and uses it as a word offset into the
                    // table at 0x021a4888; a slot value of 5 reads the word at 0x021a4888 + 20.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 48);
                    var shl_8b22_result = ctx.R0 << 2;
                    ctx.R2 = shl_8b22_result;
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b58);
                    ctx.R0 = 0x021a4888;
                    ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
                    ctx.R0 = 0x00000000;
                    // NOT of zero gives 0xFFFFFFFF, so the compare below tests the table word for
                    // -1.
                    ctx.R0 = ~ctx.R0;
                    var r0_sub_8b30_arg2_r2 = ctx.R2;
                    var r1_sub_8b30_arg2_r0 = ctx.R0;
                    var var_sub_8b30_tmp = r0_sub_8b30_arg2_r2 - r1_sub_8b30_arg2_r0;
                    ctx.N = (var_sub_8b30_tmp & 0x80000000) != 0;
                    ctx.Z = var_sub_8b30_tmp == 0;
                    ctx.C = r0_sub_8b30_arg2_r2 >= r1_sub_8b30_arg2_r0;
                    ctx.V = (int)((r0_sub_8b30_arg2_r2 ^ r1_sub_8b30_arg2_r0) & (r0_sub_8b30_arg2_r2 ^ var_sub_8b30_tmp)) < 0;
                    // Only a -1 table word falls through to the zeroing branch; any other value
                    // leaves both slots unchanged and goes to the epilogue.
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b48, true);
                        goto resume_2078b48;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b40, 3, true);
                        // R1 still holds the base from the load above, so both slots at offsets 48
                        // and 40 are zeroed; N and Z come from the zero move.
                        var r0_0x0 = 0x00000000u;
                        ctx.N = (r0_0x0 & 0x80000000) != 0;
                        ctx.Z = r0_0x0 == 0;
                        ctx.R0 = r0_0x0;
                        NTRModern.ARM9.Memory.Write32(ctx.R1 + 48, ctx.R0);
                        NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R0);
                    }
                }
                // Common exit for every path, and also a target of the dispatch below when the
                // popped PC points here.
                resume_2078b48:
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b40, 1, true);
                var stack_r13_2078b48 = ctx.R13;
                var stack_r13_2078b48_idx = stack_r13_2078b48;
                // Registers come back from R13 upward in push order; the sixth word is the return
                // PC and is kept in a local rather than a register.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx + 16);
                var pc_2078b48 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b48_idx + 20);
                // The cycle count is lowered by the saving for six sequential loads, mirroring the
                // store side in the prologue.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack_r13_2078b48_idx, 6, false);
                ctx.R13 = stack_r13_2078b48 + 24;
                // Jump cost follows bit 0 of the popped PC, which selects Thumb or ARM timing.
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_2078b48, ((ushort)(pc_2078b48 & 0x1)) != 0);
                ulong dpopchk_pkunknown_2078b48_cut = pc_2078b48;
                ulong dpopchk_pkunknown_2078b48_dpc = dpopchk_pkunknown_2078b48_cut & 0xFFFFFFFEUL;
                // A popped PC equal to the masked entry R14 is an ordinary return. Example: an
                // entry R14 of 0x02001235 gives a mask of 0x02001234, which a popped 0x02001235
                // matches after bit 0 is cleared.
                if (dpopchk_pkunknown_2078b48_dpc == __lrPcMask)
                {
                    // The Thumb bit (bit 5 of CPSR) is taken from bit 0 of the return address, so
                    // the mode after return follows the return address.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_2078b48 & 1u) << 5), 255);
                    return;
                }
                else if (dpopchk_pkunknown_2078b48_dpc == 0x02078af6u)
                {
                    goto resume_2078af6;
                }
                else if (dpopchk_pkunknown_2078b48_dpc == 0x02078b12u)
                {
                    goto resume_2078b12;
                }
                else if (dpopchk_pkunknown_2078b48_dpc == 0x02078b2cu)
                {
                    goto resume_2078b2c;
                }
                else if (dpopchk_pkunknown_2078b48_dpc == 0x02078b48u)
                {
                    goto resume_2078b48;
                }
                else
                {
                    // Any other address inside this routine has no label and raises JumpError. The
                    // unsigned subtraction covers 0x02078ada through 0x02078b5b, and addresses
                    // below the start wrap to large values and fail the test. Example: 0x02078b00
                    // - 0x02078ada = 0x26 < 0x82, so it throws.
                    if (dpopchk_pkunknown_2078b48_dpc - 0x02078adau < 0x82u) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078AD8", 0x02078b48, pc_2078b48); }
                    // Targets outside the routine run through IndirectJump; TailJump then receives
                    // the R14 value saved just before and the masked entry return address.
                    var thumbbranch_02078b48_restore_ctx_r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_2078b48);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, thumbbranch_02078b48_restore_ctx_r14, __lrPcMask);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_2078b48 & 1u) << 5), 255);
                    return;
                }
            return;
            }

            /// <summary>
            /// Function at 0x02078b5c
            /// </summary>
            /// <param name="ctx"></param>
            public static void FUN_02078B5C(LibRecomp.RecompContext ctx)
            {
                
                LibRecomp.ARM9.Recomp.NoteEntry(0x02078b5c);
                // Saved return PC with mode bit cleared, used so a tail
                // jump that returns to the caller regardless of Thumb/ARM
                // mode is still detected as a tail return.
                var __lrPcMask = ctx.R14 & ~1u;
                // Resuming after an unwinding nested call: skip the prologue and
                // re-enter the block at the matching return point.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    // Four re-entry points: the two call return addresses 0x02078b70 and
                    // 0x02078b92, the -1 check at resume_2078b76, and the shared epilogue at
                    // resume_2078b96.
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b70)) goto resume_2078b70;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b76)) goto resume_2078b76;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b92)) goto resume_2078b92;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02078b96)) goto resume_2078b96;
                }
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b40, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b60, 1, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02078b5c);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02078b5c);
                var var_r13 = ctx.R13;
                // An 8-byte frame holds R3 at R13-8 and R14 at R13-4; both epilogues pop exactly
                // these two words.
                var var_r13_neg4 = var_r13 - 8;
                NTRModern.ARM9.Memory.Write32(var_r13_neg4, ctx.R3);
                NTRModern.ARM9.Memory.Write32(var_r13_neg4 + 4, ctx.R14);
                // push {r3, r14}
                // Account for the stores to stack.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_r13_neg4, 2, true);
                ctx.R13 = var_r13 - 8;
                // Signed compare of the argument with 20: N differs from V exactly when R0 is
                // below 20 as a signed value. So 5 and -3 branch to resume_2078b76, while 20 and
                // above take the table path below.
                var sub_8b62_tmp = ctx.R0;
                var imm_8b62_1 = 0x00000014u;
                var sub_8b62_result = sub_8b62_tmp - imm_8b62_1;
                ctx.N = (sub_8b62_result & 0x80000000) != 0;
                ctx.V = (int)((sub_8b62_tmp ^ imm_8b62_1) & (sub_8b62_tmp ^ sub_8b62_result)) < 0;
                if (ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b76, true);
                    goto resume_2078b76;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b60, 7, true);
                    // R0 is rebased to R0 - 20 and then doubled into R1 as a halfword offset, with
                    // C taking the bit shifted out. Example: R0 = 23 gives index 3 and R1 = 6, so
                    // the halfword is read from 0x0219f7e4 + 6.
                    var sub_8b6a_tmp = ctx.R0;
                    var imm_8b6a_1 = 0x00000014u;
                    var sub_8b6a_result = sub_8b6a_tmp - imm_8b6a_1;
                    ctx.V = (int)((sub_8b6a_tmp ^ imm_8b6a_1) & (sub_8b6a_tmp ^ sub_8b6a_result)) < 0;
                    ctx.R0 = sub_8b6a_result;
                    var imm_8b6e_0 = 0x00000001;
                    var shl_8b6e_result = ctx.R0 << imm_8b6e_0;
                    ctx.C = ((ctx.R0 & 0x80000000) != 0);
                    ctx.R1 = shl_8b6e_result;
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b98);
                    ctx.R0 = 0x0219f7e4;
                    // The halfword becomes FUN_020185E8's first argument, with R1 = 9 as the
                    // second; the move of 9 leaves N and Z clear.
                    ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                    var imm_8b78_0 = 0x00000009u;
                    ctx.N = (imm_8b78_0 & 0x80000000) != 0;
                    ctx.Z = imm_8b78_0 == 0;
                    ctx.R1 = imm_8b78_0;
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185e8, false);
                    // Set link register
                    ctx.R14 = 0x02078b71;
                    // Function call with cycle management.
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x02078b70);
                    Funcs.FUN_020185E8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // Resume point after a nested call unwound; skip away if still unwinding.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078b70)) return;
                }
                // Stores the value R0 has after FUN_020185E8 at offset 40 from the base
                // 0x021a47f0. This path then returns without reaching the -1 check at
                // resume_2078b76.
                resume_2078b70:
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b60, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b9c);
                ctx.R1 = 0x021a47f0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R0);
                var r13_sub_8b84_is_mem8 = ctx.R13;
                var r13_sub_8b84_is_memory = r13_sub_8b84_is_mem8;
                // Inline epilogue for arguments of 20 and above: it pops R3 and the return PC and
                // releases the 8-byte frame.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(r13_sub_8b84_is_memory);
                var pc_r14_8b86 = NTRModern.ARM9.Memory.Read32(r13_sub_8b84_is_memory + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r13_sub_8b84_is_memory, 2, false);
                ctx.R13 = r13_sub_8b84_is_mem8 + 8;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_r14_8b86, ((ushort)(pc_r14_8b86 & 0x1)) != 0);
                ulong dpopchk_pkunknown_2078b84_cut = pc_r14_8b86;
                ulong dpopchk_pkunknown_2078b84_dpc = dpopchk_pkunknown_2078b84_cut & 0xFFFFFFFEUL;
                // Same dispatch as the shared epilogue: a match with the masked entry R14 returns,
                // labels inside the routine continue in place, and other targets go through
                // IndirectJump.
                if (dpopchk_pkunknown_2078b84_dpc == __lrPcMask)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_r14_8b86 & 1u) << 5), 255);
                    return;
                }
                else if (dpopchk_pkunknown_2078b84_dpc == 0x02078b76u)
                {
                    goto resume_2078b76;
                }
                else if (dpopchk_pkunknown_2078b84_dpc == 0x02078b96u)
                {
                    goto resume_2078b96;
                }
                else
                {
                    // The range runs from 0x02078b5e through 0x02078ba7. Example: 0x02078b80 -
                    // 0x02078b5e = 0x22 < 0x4a, so an unlabelled target inside it throws.
                    if (dpopchk_pkunknown_2078b84_dpc - 0x02078b5eu < 0x4au) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078B5C", 0x02078b74u, pc_r14_8b86); }
                    uint thumbbranch_02078b86_restore_ctx_r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_r14_8b86);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, thumbbranch_02078b86_restore_ctx_r14, __lrPcMask);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_r14_8b86 & 1u) << 5), 255);
                    return;
                }
                // Handles arguments below 20: -1 skips the call and the store, and any other value
                // indexes a table with a 598-byte stride.
                resume_2078b76:
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b60, 4, true);
                ctx.R1 = 0x00000000;
                // NOT of zero makes R1 = 0xFFFFFFFF, so the compare tests R0 for -1.
                ctx.R1 = ~ctx.R1;
                var cmp_r0_tmp = ctx.R0;
                var cmp_r1_tmp = ctx.R1;
                var cmp_result = cmp_r0_tmp - cmp_r1_tmp;
                ctx.N = (cmp_result & 0x80000000) != 0;
                ctx.Z = cmp_result == 0;
                ctx.C = cmp_r0_tmp >= cmp_r1_tmp;
                ctx.V = (int)((cmp_r0_tmp ^ cmp_r1_tmp) & (cmp_r0_tmp ^ cmp_result)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x02078b96, true);
                    goto resume_2078b96;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b80, 9, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078ba0);
                // 0x256 is 598, the stride, so R2 = 0x021a1b8c + 598 * R0 with 32-bit wraparound.
                // Example: R0 = 2 gives R2 = 0x021a1b8c + 1196.
                ctx.R1 = 0x00000256;
                ctx.R2 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078ba4);
                ctx.R0 = 0x021a1b8c;
                var mul_r1_r2_result = ctx.R1 * ctx.R2;
                ctx.R2 = mul_r1_r2_result;
                ctx.R2 = ctx.R0 + ctx.R2;
                var sub_r1_tmp = ctx.R1;
                var imm_sub_r1_7 = 0x00000007u;
                // 598 - 7 = 591 is the byte offset inside the entry, so R0 = 2 reads the byte at
                // 0x021a1b8c + 1787. The C and V set here are not tested by any branch.
                var sub_r1_result = sub_r1_tmp - imm_sub_r1_7;
                ctx.C = sub_r1_tmp >= imm_sub_r1_7;
                ctx.V = (int)((sub_r1_tmp ^ imm_sub_r1_7) & (sub_r1_tmp ^ sub_r1_result)) < 0;
                ctx.R0 = sub_r1_result;
                // The byte is sign-extended, so values 0x80 through 0xFF reach FUN_020185E8 as
                // negative numbers.
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R0);
                var imm_r1_9 = 0x00000009u;
                ctx.N = (imm_r1_9 & 0x80000000) != 0;
                ctx.Z = imm_r1_9 == 0;
                // The second argument is 9, as on the path for arguments of 20 and above.
                ctx.R1 = imm_r1_9;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(0x020185e8, false);
                // Set link register
                ctx.R14 = 0x02078b93;
                // Function call with cycle management.
                LibRecomp.ARM9.Recomp.PushActiveCall(0x02078b92);
                Funcs.FUN_020185E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // Resume point after a nested call unwound; skip away if still unwinding.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02078b92)) return;
                // As at resume_2078b70, the R0 value left by FUN_020185E8 is stored at offset 40
                // from the base; this path then falls into the shared epilogue.
                resume_2078b92:
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b80, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x02078b9c);
                ctx.R1 = 0x021a47f0;
                NTRModern.ARM9.Memory.Write32(ctx.R1 + 40, ctx.R0);
                // Shared exit for the -1 case and the table path; it pops R3 and the PC from the
                // frame pushed at entry.
                resume_2078b96:
                // Advance the scheduler past the fetch cycles consumed before the active block.
                NTRModern.ARM9.Scheduler.Cycles += 1 + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x02078b80, 1, true);
                var stack_r13_2078b96 = ctx.R13;
                var stack_r13_2078b96_idx = stack_r13_2078b96;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b96_idx);
                var pc_2078b96 = NTRModern.ARM9.Memory.Read32(stack_r13_2078b96_idx + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(stack_r13_2078b96_idx, 2, false);
                ctx.R13 = stack_r13_2078b96 + 8;
                NTRModern.ARM9.Scheduler.Cycles += (long)LibRecomp.ARM9.CPUTiming.JumpCycles(pc_2078b96, ((ushort)(pc_2078b96 & 0x1)) != 0);
                ulong dpopchk_pkunknown_2078b96_cut = pc_2078b96;
                ulong dpopchk_pkunknown_2078b96_dpc = dpopchk_pkunknown_2078b96_cut & 0xFFFFFFFEUL;
                if (dpopchk_pkunknown_2078b96_dpc == __lrPcMask)
                {
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_2078b96 & 1u) << 5), 255);
                    return;
                }
                else if (dpopchk_pkunknown_2078b96_dpc == 0x02078b76u)
                {
                    goto resume_2078b76;
                }
                else if (dpopchk_pkunknown_2078b96_dpc == 0x02078b96u)
                {
                    goto resume_2078b96;
                }
                else
                {
                    // Same range test as the inline epilogue, but JumpError reports this pop at
                    // 0x02078b96.
                    if (dpopchk_pkunknown_2078b96_dpc - 0x02078b5eu < 0x4au) { throw LibRecomp.ARM9.Recomp.JumpError("FUN_02078B5C", 0x02078b96u, pc_2078b96); }
                    uint thumbbranch_02078b96_restore_ctx_r14 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, pc_2078b96);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, thumbbranch_02078b96_restore_ctx_r14, __lrPcMask);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pc_2078b96 & 1u) << 5), 255);
                    return;
                }
            return;
            }
        }
    }
}
