/*
 * Runs an ARM7 routine against the register context. It saves R3–R7 and the return address, keeps
 * the incoming R0 in R6 and calls FUN_03803DD4, and a zero result in R0 goes straight to the exit.
 * Otherwise it builds a two-byte buffer on the stack (1, then the low byte of the original R0). It
 * then repeats FUN_03803FA8, FUN_03803E00 (given the buffer, 0, 2 and a literal word) and
 * FUN_03803D24 (given 5 and 0), for as long as the word that R4 points to reads 4 and for at most
 * ten passes. Each block adds its cost to Scheduler.Cycles, and block_5 names the block that the
 * while/switch runs next, so a call can be re-entered at its return point.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.CPUTiming;
using Scheduler = NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        // Address: 0x0380430c
        public static partial class Original
        {            
            /// <summary>
            /// On return, R3–R7 are restored, R3 is then replaced by the return address, and R13 is
            /// back at its entry value. R0 is 0 when FUN_03803DD4 returned 0; otherwise it is the
            /// last word read through R4.
            /// </summary>
            public static void FUN_0380430C(RecompContext ctx)
            {
                LibRecomp.ARM7.Recomp.NoteEntry(0x0380430cu);
                // Return address with bit 0 cleared; bit 0 of a jump target only selects Thumb
                // state, so the comparisons at the exit ignore it.
                var return_address_5 = (ctx.R14 & ~1u);
                var block_5 = 0x0380430cu;
                // When a resume is pending, the first of these addresses that TakePendingResume
                // accepts becomes the starting block. Four are return points of the calls,
                // 0x0380432A is the loop head and 0x03804350 is the exit; if none is accepted,
                // execution starts at the entry block.
                if (LibRecomp.ARM7.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804314u))
                        block_5 = 0x03804314u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380432au))
                        block_5 = 0x0380432au;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380432eu))
                        block_5 = 0x0380432eu;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x0380433cu))
                        block_5 = 0x0380433cu;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804344u))
                        block_5 = 0x03804344u;
                    else if (LibRecomp.ARM7.Recomp.TakePendingResume(0x03804350u))
                        block_5 = 0x03804350u;
                }
                // Each case sets block_5 and breaks out of the switch, so the loop dispatches the
                // next block; only the exit block and an unwind that is not resumed leave the
                // method.
                while (true)
                {
                    switch (block_5)
                    {
                        case 0x0380430cu:
                        {
                            Scheduler.Cycles += 8;
                            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x0380430cu);
                            // Events that are due by the updated cycle count are handled before
                            // the block's work, with this block's address passed along.
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x0380430cu);
                            var old_r13_5 = ctx.R13;
                            // Six words (R3–R7, then R14) go to the 24 bytes below R13, with the
                            // lowest register at the lowest address; the amount SequentialSaving
                            // returns for six consecutive words at that address is then subtracted
                            // from the charge.
                            var addr_5 = old_r13_5 - 24;
                            NTRModern.ARM7.Memory.Write32(addr_5, ctx.R3);
                            NTRModern.ARM7.Memory.Write32(addr_5+4, ctx.R4);
                            NTRModern.ARM7.Memory.Write32(addr_5+8, ctx.R5);
                            NTRModern.ARM7.Memory.Write32(addr_5+12, ctx.R6);
                            NTRModern.ARM7.Memory.Write32(addr_5+16, ctx.R7);
                            NTRModern.ARM7.Memory.Write32(addr_5+20, ctx.R14);
                            Scheduler.Cycles -= SequentialSaving(addr_5, 6);
                            ctx.R13 = old_r13_5 - 24;
                            // Adding zero copies R0 into R6 and sets flags like a flag-setting
                            // move: C and V always come out false, while N and Z follow the value,
                            // e.g. R0 = 0x80000000 gives N true and Z false.
                            var local_r0_3 = ctx.R0;
                            var local_r2_3 = 0u;
                            var local_res_3 = local_r0_3 + local_r2_3;
                            ctx.N = (int)local_res_3 < 0;
                            ctx.Z = local_res_3 == 0;
                            ctx.C = local_res_3 < local_r0_3;
                            ctx.V = ((int)((local_r0_3 ^ local_res_3) & (local_r2_3 ^ local_res_3)) < 0);
                            ctx.R6 = local_res_3;
                            Scheduler.Cycles += 4;
                            // The link register gets the return point with bit 0 set, so a return
                            // through it selects Thumb state; PushActiveCall and PopActiveCall
                            // bracket the call with that same address.
                            ctx.R14 = (0x03804314u + 1);
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03804314u);
                            Funcs.FUN_03803DD4(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            // If an unwind is in progress after the call and TryResumeAt refuses
                            // this return point, the method returns at once, without restoring
                            // registers or R13, and leaves the unwind to its caller.
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03804314u))
                                return;
                            block_5 = 0x03804314u;
                            break;
                        }
                        case 0x03804314u:
                        {
                            // Flags from R0 − 0: Z is set only when FUN_03803DD4 returned 0, and
                            // that case jumps to the exit with R0 still 0.
                            Scheduler.Cycles += 4;
                            var local_r0_4 = ctx.R0;
                            var local_r0_5 = 0u;
                            var local_res_4 = local_r0_4 - local_r0_5;
                            ctx.N = (int)local_res_4 < 0;
                            ctx.Z = local_res_4 == 0;
                            ctx.C = local_r0_4 >= local_r0_5;
                            ctx.V = ((int)((local_r0_4 ^ local_r0_5) & (local_r0_4 ^ local_res_4)) < 0);
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                                block_5 = 0x03804350u;
                                break;
                            }
                            Scheduler.Cycles += 24;
                            // R4 receives the word stored at the address held in the literal word
                            // at 0x03804358; the loop condition later reads through R4.
                            ctx.R0 = Loads.Word(0x03804358u);
                            ctx.R1 = 1u;
                            ctx.R4 = Loads.Word(ctx.R0);
                            ctx.R0 = ctx.R13;
                            // The saved-R3 slot at the new R13 doubles as the buffer: byte 0 gets
                            // 1 and byte 1 gets the low byte of the value kept from R0. The exit
                            // pops this slot into R3 and then overwrites R3 with the return
                            // address, so the overwrite never reaches the caller.
                            NTRModern.ARM7.Memory.Write8(ctx.R0, (byte)ctx.R1);
                            NTRModern.ARM7.Memory.Write8(ctx.R0+1, (byte)ctx.R6);
                            ctx.R6 = Loads.Word(0x0380435cu);
                            // R5 = 10 is the pass counter; R7 = 2 is passed to FUN_03803E00 in R2
                            // and stored at R6 + 4 on each pass.
                            ctx.R5 = 10u;
                            var local_r7_0 = 2u;
                            ctx.N = (int)local_r7_0 < 0;
                            ctx.Z = local_r7_0 == 0;
                            ctx.R7 = local_r7_0;
                            block_5 = 0x0380432au;
                            break;
                        }
                        case 0x0380432au:
                        {
                            // Loop head: every pass re-enters here, so the event check runs once
                            // per pass.
                            Scheduler.Cycles += 4;
                            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x0380432au);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x0380432au);
                            Scheduler.Cycles += 4;
                            ctx.R14 = (0x0380432eu + 1);
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380432eu);
                            Funcs.FUN_03803FA8(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380432eu))
                                return;
                            block_5 = 0x0380432eu;
                            break;
                        }
                        case 0x0380432eu:
                        {
                            Scheduler.Cycles += 16;
                            ctx.R3 = Loads.Word(0x03804360u);
                            ctx.R0 = ctx.R13;
                            ctx.R1 = 0;
                            var local_r7_1 = ctx.R7;
                            var local_r2_4 = 0u;
                            // Adding zero copies R7 into R2 with C and V false; R0 points at the
                            // stack buffer and R1 is 0 for the call below.
                            var local_res_5 = local_r7_1 + local_r2_4;
                            ctx.N = (int)local_res_5 < 0;
                            ctx.Z = local_res_5 == 0;
                            ctx.C = local_res_5 < local_r7_1;
                            ctx.V = ((int)((local_r7_1 ^ local_res_5) & (local_r2_4 ^ local_res_5)) < 0);
                            ctx.R2 = local_res_5;
                            // R6 holds the word loaded from 0x0380435C, so this store goes to 4
                            // bytes past that address and is repeated on each pass.
                            NTRModern.ARM7.Memory.Write32((ctx.R6 + 4), ctx.R7);
                            Scheduler.Cycles += 4;
                            ctx.R14 = (0x0380433cu + 1);
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x0380433cu);
                            Funcs.FUN_03803E00(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x0380433cu))
                                return;
                            block_5 = 0x0380433cu;
                            break;
                        }
                        case 0x0380433cu:
                        {
                            Scheduler.Cycles += 8;
                            // Arguments for FUN_03803D24: R0 = 5, and R1 = 0 through a
                            // flag-setting move that leaves Z true and N false.
                            ctx.R0 = 5u;
                            var local_r1_0 = 0u;
                            ctx.N = (int)local_r1_0 < 0;
                            ctx.Z = local_r1_0 == 0;
                            ctx.R1 = local_r1_0;
                            Scheduler.Cycles += 4;
                            ctx.R14 = (0x03804344u + 1);
                            LibRecomp.ARM7.Recomp.PushActiveCall(0x03804344u);
                            Funcs.FUN_03803D24(ctx);
                            LibRecomp.ARM7.Recomp.PopActiveCall();
                            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x03804344u))
                                return;
                            block_5 = 0x03804344u;
                            break;
                        }
                        case 0x03804344u:
                        {
                            Scheduler.Cycles += 8;
                            // Re-reads the word that R4 points to after the three calls; any value
                            // other than 4 ends the loop with that value left in R0.
                            ctx.R0 = Loads.Word(ctx.R4);
                            var local_r0_11 = ctx.R0;
                            var local_cmp_0 = 4u;
                            var local_res_6 = local_r0_11 - local_cmp_0;
                            ctx.N = (int)local_res_6 < 0;
                            ctx.Z = local_res_6 == 0;
                            ctx.C = local_r0_11 >= local_cmp_0;
                            ctx.V = ((int)((local_r0_11 ^ local_cmp_0) & (local_r0_11 ^ local_res_6)) < 0);
                            block_5 = 0x03804350u;
                            // block_5 already names the exit, so a mismatch, or a counter that has
                            // run out, falls through to it.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += 4;
                            }
                            else
                            {
                                Scheduler.Cycles += 6;
                                // Each pass that reads 4 decrements R5, and the loop repeats only
                                // while R5 stays above zero as a signed number (Z clear and N
                                // equal to V). Starting at 10, the tenth decrement gives 0 and
                                // stops the loop, so FUN_03803FA8 runs at most ten times.
                                ctx.R5 = ctx.R5 - 1;
                                var local_r5_1 = ctx.R5;
                                var local_cmp_1 = 0u;
                                var local_res_7 = local_r5_1 - local_cmp_1;
                                ctx.N = (int)local_res_7 < 0;
                                ctx.Z = local_res_7 == 0;
                                ctx.C = local_r5_1 >= local_cmp_1;
                                ctx.V = ((int)((local_r5_1 ^ local_cmp_1) & (local_r5_1 ^ local_res_7)) < 0);
                                if (!ctx.Z && ctx.N == ctx.V)
                                {
                                    Scheduler.Cycles += 4;
                                    block_5 = 0x0380432au;
                                }
                            }
                            break;
                        }
                        case 0x03804350u:
                        {
                            Scheduler.Cycles += 10;
                            // Restores R3–R7 from the frame and then pops the saved return address
                            // into R3, which leaves R13 24 bytes higher, back at its entry value.
                            var old_r13_6 = ctx.R13;
                            var addr_6 = old_r13_6;
                            {
                                ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_6);
                                ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_6+4);
                                ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_6+8);
                                ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_6+12);
                                ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_6+16);
                                Scheduler.Cycles -= SequentialSaving(addr_6, 5);
                            }
                            ctx.R13 = old_r13_6 + 20;
                            var old_r13_8 = ctx.R13;
                            var addr_8 = old_r13_8;
                            {
                                ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_8);
                            }
                            ctx.R13 = old_r13_8 + 4;
                            var local_r3_2 = ctx.R3;
                            // The jump cost depends on the target and on bit 0, which selects
                            // Thumb state.
                            Scheduler.Cycles += JumpCycles(local_r3_2, (local_r3_2 & 1) != 0);
                            if ((local_r3_2 & ~1u) != return_address_5)
                            {
                                // A jump to the loop head continues the dispatch loop with the
                                // current registers.
                                if ((local_r3_2 & ~1u) == 0x0380432au)
                                {
                                    block_5 = 0x0380432au;
                                    break;
                                }
                                // Breaking leaves block_5 at 0x03804350, so the exit block runs
                                // again with the new R13.
                                if ((local_r3_2 & ~1u) == 0x03804350u)
                                    break;
                                // Unsigned range check: a target from 0x0380430E through
                                // 0x03804355 lies inside this routine but is no block, so it
                                // raises a JumpError. For example, 0x03804340 − 0x0380430E = 0x32,
                                // which is below 0x48. Lower targets wrap to large values and pass
                                // the check.
                                if ((local_r3_2 & ~1u) - 0x0380430eu < 0x48u)
                                    throw Recomp.JumpError("FUN_0380430C", 0x03804354u, local_r3_2);
                                var ret_pc = ctx.R14;
                                // Any other target goes through IndirectJump, and TailJump then
                                // gets the R14 taken before the jump and this routine's return
                                // address; after that the method still sets CPSR bit 5 and
                                // returns.
                                Recomp.IndirectJump(ctx, unchecked((uint)(local_r3_2)));
                                LibRecomp.ARM7.Recomp.TailJump(ctx, ret_pc, return_address_5);
                            }
                            // Only CPSR bit 5 changes, taking the value of the return address bit
                            // 0. All other bits are kept.
                            ctx.WriteCPSR((uint)((int)ctx.CPSR & ~0x00000020 | ((int)(local_r3_2 & 1) << 5)), (byte)0xFF);
                            return;
                        }
                    }
                }
            }
        }
    }
}
