/*
 * Recompiled Thumb routine that takes values in R0, R1 and R2 and returns 0 or 1 in R0. If the
 * word at the R1 pointer equals 0x01000001, it returns 0 at once. Otherwise it passes R1 to
 * FUN_020ABD3C, masks that result with the word at R0+0x24 minus one, and hands R0, R1 and the
 * masked value to FUN_020AC160. A zero result from that call returns 0; a non-zero one, possibly
 * replaced by its second word plus 0xC, goes in R1 with the original R2 in R0 to FUN_020A4350, and
 * 1 is returned. R4-R6 and R14 sit in a 16-byte stack frame for the whole body, and every call
 * site has a resume label so a pending resume can re-enter mid-function.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AC2EC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020AC2EC);
            // Bit 0 of R14 only marks Thumb state, so it is cleared here for comparison with
            // popped return addresses at each exit; for example 0x020AC307 becomes 0x020AC306.
            var returnAddress = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, each TakePendingResume checks one address in turn and the
            // first match jumps straight to its label, skipping the prologue and push, so the
            // frame pushed on the earlier entry must still be at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020AC300)) goto resume_0x020AC300;
                if (Recomp.TakePendingResume(0x020AC306)) goto resume_0x020AC306;
                if (Recomp.TakePendingResume(0x020AC316)) goto resume_0x020AC316;
                if (Recomp.TakePendingResume(0x020AC326)) goto resume_0x020AC326;
                if (Recomp.TakePendingResume(0x020AC32C)) goto resume_0x020AC32C;
                if (Recomp.TakePendingResume(0x020AC330)) goto resume_0x020AC330;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC2E0, 8, true);
            Recomp.NoteBlock(ctx, 0x020AC2EC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC2EC);
            var temp_r13_1 = ctx.R13;
            // R4, R5, R6 and R14 are stored lowest address first, so every epilogue reads them
            // back at offsets 0, 4, 8 and 0xC; R13 is moved only after all four writes.
            var temp_r13_2 = temp_r13_1 - 0x10;
            Memory.Write32(temp_r13_2 + 0x0, ctx.R4);
            Memory.Write32(temp_r13_2 + 0x4, ctx.R5);
            Memory.Write32(temp_r13_2 + 0x8, ctx.R6);
            Memory.Write32(temp_r13_2 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_2, 4, true);
            ctx.R13 = temp_r13_1 - 0x10;
            // mov r4, r1
            ctx.R4 = ctx.R1;
            // mov r5, r0
            ctx.R5 = ctx.R0;
            // ldr r1, [r4]
            ctx.R1 = Loads.Word((uint)(ctx.R4 + 0x00000000));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC334);
            // ldr r0, =0x01000001
            ctx.R0 = 0x01000001;
            // mov r6, r2
            ctx.R6 = ctx.R2;
            // cmp r1, r0
            {
                // Only Z is read by the branch that follows; a match with 0x01000001 takes the
                // early return with R0 = 0.
                var op1 = ctx.R1;
                var op2 = ctx.R0;
                var res = unchecked(op1 - op2);
                ctx.Z = (res == 0);
                ctx.C = (op1 >= op2);
                ctx.V = (int)((op1 ^ op2) & (op1 ^ res)) < 0;
            }
            // bne L_020AC300
            if (ctx.Z)
            {
                // This is the early exit: R0 is set to 0 and the frame is popped without any call
                // being made.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AC2E0, 2, true);
                // mov r0, #0
                ctx.R0 = 0;
                ctx.N = unchecked((int)(ctx.R0)) < 0;
                ctx.Z = ctx.R0 == 0;
                // add sp, sp, #0x10
                var temp_r13 = ctx.R13;
                // R4-R6 are restored from the frame, and the saved R14 is taken into a temporary
                // as the address to return to.
                ctx.R4 = Memory.Read32(temp_r13 + 0x0);
                ctx.R5 = Memory.Read32(temp_r13 + 0x4);
                ctx.R6 = Memory.Read32(temp_r13 + 0x8);
                var temp_r12 = Memory.Read32(temp_r13 + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13, 4, false);
                ctx.R13 = temp_r13 + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r12, (temp_r12 & 1) != 0);
                // If the popped address is not the caller's return address, addresses with a label
                // here are jumped to directly. Any other address from 0x020AC2EE up to 0x020AC33B
                // throws; for example 0x020AC306 minus 0x020AC2EE is 0x18, below 0x4E. Addresses
                // outside that range go through IndirectJump and then TailJump.
                if ((temp_r12 & 0xFFFFFFFE) != returnAddress) switch (temp_r12 & 0xFFFFFFFE)
                {
                    case 0x020AC300: goto resume_0x020AC300;
                    case 0x020AC326: goto resume_0x020AC326;
                    case 0x020AC330: goto resume_0x020AC330;
                    default:
                        if ((temp_r12 & 0xFFFFFFFE) - 0x020AC2EE < 0x4E) throw Recomp.JumpError("FUN_020AC2EC", 0x020AC2FE, temp_r12);
                        var returnAddress1 = ctx.R14;
                        Recomp.IndirectJump(ctx, temp_r12);
                        Recomp.TailJump(ctx, returnAddress1, returnAddress);
                        break;
                }
                // CPSR bit 5, the Thumb state bit, is set from bit 0 of the
                // popped return address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_r12 & 0x1u) << 5), 0xFF);
                return;
            }
            // The word did not match, so the branch cost is charged here; entry through the resume
            // label skips this charge.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC300, true);
            resume_0x020AC300:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC300, 3, true);
            // mov r0, r4
            {
                // A Thumb mov between low registers is an add of zero and sets flags. Adding 0 can
                // never carry or overflow, so C and V always come out false, while N and Z follow
                // the value.
                var val = ctx.R4;
                var imm = 0u;
                var res = unchecked(val + imm);
                ctx.N = unchecked((int)(res)) < 0;
                ctx.Z = res == 0;
                ctx.C = res < val;
                ctx.V = (int)((val ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABD3C, true);
            // Bit 0 is set so the callee returns in Thumb state. The call is bracketed by
            // PushActiveCall and PopActiveCall with the address of the label after it, and if an
            // unwind is still in progress the function returns unless TryResumeAt accepts that
            // label.
            ctx.R14 = 0x020AC307;
            Recomp.PushActiveCall(0x020AC306);
            Funcs.FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC306)) return;
            resume_0x020AC306:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC300, 8, true);
            // ldr r3, [r5, #0x24]
            ctx.R3 = Loads.Word((uint)(ctx.R5 + 0x00000024));
            // mov r2, r0
            ctx.R2 = ctx.R0;
            // sub r3, r3, #1
            ctx.R3 = unchecked(ctx.R3 - 0x00000001);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // mov r1, r4
            {
                // Only C and V are kept from this move, because the and below sets N and Z itself.
                var val = ctx.R4;
                var imm = 0u;
                var res = unchecked(val + imm);
                ctx.C = res < val;
                ctx.V = (int)((val ^ res) & (imm ^ res)) < 0;
                ctx.R1 = res;
            }
            // and r2, r3
            {
                // R2 becomes the FUN_020ABD3C result masked with the word at R5+0x24 minus one.
                // With that word at 16 the mask is 15, so 0x1234 yields 4; a word of 0 wraps to a
                // mask of 0xFFFFFFFF and every bit is kept.
                var res = ctx.R2 & ctx.R3;
                ctx.N = unchecked((int)(res)) < 0;
                ctx.Z = res == 0;
                ctx.R2 = res;
            }
            // FUN_020AC160 receives the incoming R0 in R0, the incoming R1 pointer in R1, and the
            // masked value in R2.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC160, true);
            ctx.R14 = 0x020AC317;
            Recomp.PushActiveCall(0x020AC316);
            Funcs.FUN_020AC160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC316)) return;
            resume_0x020AC316:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC300, 2, true);
            // mov r1, r0
            {
                // Moving the result to R1 also sets Z, so a zero return from FUN_020AC160 branches
                // to the shared return-0 exit.
                var val = ctx.R0;
                var imm = 0u;
                var res = unchecked(val + imm);
                ctx.Z = res == 0;
                ctx.C = res < val;
                ctx.V = (int)((val ^ res) & (imm ^ res)) < 0;
                ctx.R1 = res;
            }
            // beq L_020AC330
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC330, true);
                goto resume_0x020AC330;
            }
            // For a non-zero result, its first word is compared with 0x08010000 and only Z is
            // computed, since only Z is tested.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC300, 3, true) + CPUTiming.FetchCycles(0x020AC320, 1, true);
            // ldr r2, [r1]
            ctx.R2 = Loads.Word((uint)(ctx.R1 + 0x00000000));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC338);
            // ldr r0, =0x08010000
            ctx.R0 = 0x08010000;
            // cmp r2, r0
            {
                var op1 = ctx.R2;
                var op2 = ctx.R0;
                var res = unchecked(op1 - op2);
                ctx.Z = (res == 0);
            }
            // bne L_020AC326
            if (ctx.Z)
            {
                // On a match, R1 is replaced by the second word plus 0xC; for example, a word of
                // 0x02100000 makes R1 0x0210000C.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC320, 2, true);
                // ldr r1, [r1, #4]
                ctx.R1 = Loads.Word((uint)(ctx.R1 + 0x00000004));
                // add r1, r1, #0xc
                ctx.R1 = unchecked(ctx.R1 + 0x0000000C);
            }
            else
            {
                // On no match only the branch cost is charged, and R1 stays as FUN_020AC160
                // returned it.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC326, true);
            }
            // Both paths meet here with R1 set; R0 receives the original R2, kept in R6, before
            // FUN_020A4350 is called.
            resume_0x020AC326:
            // mov r0, r6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC320, 3, true);
            {
                var val = ctx.R6;
                var imm = 0u;
                var res = unchecked(val + imm);
                ctx.N = unchecked((int)(res)) < 0;
                ctx.Z = res == 0;
                ctx.C = res < val;
                ctx.V = (int)((val ^ res) & (imm ^ res)) < 0;
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4350, true);
            ctx.R14 = 0x020AC32D;
            Recomp.PushActiveCall(0x020AC32C);
            Funcs.FUN_020A4350(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC32C)) return;
            // After FUN_020A4350 the function returns 1, whatever that call left in R0.
            resume_0x020AC32C:
            // mov r0, #1
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AC320, 2, true);
            ctx.R0 = 1;
            ctx.N = unchecked((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            // add sp, sp, #0x10
            var temp_r131 = ctx.R13;
            var temp_r132 = temp_r131;
            ctx.R4 = Memory.Read32(temp_r132 + 0x0);
            ctx.R5 = Memory.Read32(temp_r132 + 0x4);
            ctx.R6 = Memory.Read32(temp_r132 + 0x8);
            var temp_r121 = Memory.Read32(temp_r132 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r132, 4, false);
            ctx.R13 = temp_r131 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r121, (temp_r121 & 1) != 0);
            if ((temp_r121 & 0xFFFFFFFE) != returnAddress) switch (temp_r121 & 0xFFFFFFFE)
            {
                case 0x020AC300: goto resume_0x020AC300;
                case 0x020AC326: goto resume_0x020AC326;
                case 0x020AC330: goto resume_0x020AC330;
                default:
                    // Each exit passes its own location (0x020AC2FE, 0x020AC32E, 0x020AC332) to
                    // JumpError, so errors from the three exits can be told apart.
                    if ((temp_r121 & 0xFFFFFFFE) - 0x020AC2EE < 0x4E) throw Recomp.JumpError("FUN_020AC2EC", 0x020AC32E, temp_r121);
                    var returnAddress2 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r121);
                    Recomp.TailJump(ctx, returnAddress2, returnAddress);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_r121 & 0x1u) << 5), 0xFF);
            return;
            // This return-0 exit is reached on a zero result from FUN_020AC160, by a pending
            // resume, or by a popped address at this label, and it pops the frame like the other
            // exits.
            resume_0x020AC330:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020AC320, 2, true);
            // mov r0, #0
            ctx.R0 = 0;
            ctx.N = unchecked((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            // add sp, sp, #0x10
            var temp_r133 = ctx.R13;
            var temp_r134 = temp_r133;
            ctx.R4 = Memory.Read32(temp_r134 + 0x0);
            ctx.R5 = Memory.Read32(temp_r134 + 0x4);
            ctx.R6 = Memory.Read32(temp_r134 + 0x8);
            var temp_r122 = Memory.Read32(temp_r134 + 0xC);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r134, 4, false);
            ctx.R13 = temp_r133 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(temp_r122, (temp_r122 & 1) != 0);
            if ((temp_r122 & 0xFFFFFFFE) != returnAddress) switch (temp_r122 & 0xFFFFFFFE)
            {
                case 0x020AC300: goto resume_0x020AC300;
                case 0x020AC326: goto resume_0x020AC326;
                case 0x020AC330: goto resume_0x020AC330;
                default:
                    if ((temp_r122 & 0xFFFFFFFE) - 0x020AC2EE < 0x4E) throw Recomp.JumpError("FUN_020AC2EC", 0x020AC332, temp_r122);
                    var returnAddress3 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r122);
                    Recomp.TailJump(ctx, returnAddress3, returnAddress);
                    break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((temp_r122 & 0x1u) << 5), 0xFF);
        }
    }
}
