/*
 * Two ARM9 Thumb routines run here against a RecompContext register file, guest Memory and the
 * shared Scheduler.Cycles counter. FUN_02062BFC sets up five stack buffers through helper calls
 * and uses two helper results as checks. On failure it returns zero; on success it returns a value
 * from FUN_02062AFC, then hands the buffers back in reverse order to FUN_020B2560 or to
 * FUN_02062BE8, which runs FUN_020B2560 on two fields of one object. Every call is wrapped in
 * PushActiveCall and PopActiveCall and then checked for unwinding. The entry code can jump
 * straight to the label after any of those calls, so a suspended routine can continue mid-body
 * from the registers held in ctx. On return, the popped target is compared with the caller's link
 * register: a match returns normally, and anything else either throws or goes to IndirectJump and
 * TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0, passes R0+16 and then R0+4 to FUN_020B2560, and returns
        /// the pointer unchanged in R0. It preserves R4 through a two-word push and pop around the
        /// calls.
        /// </summary>
        public static void FUN_02062BE8(RecompContext ctx)
        {
            // Runs before the resume dispatch below, so entry is noted for resumed calls as well
            // as fresh ones.
            Recomp.NoteEntry(33958888u);
            // The caller's return address with bit 0, the Thumb flag, masked off by 0xFFFFFFFE.
            // When FUN_02062BFC calls this with R14 = 33959027, this holds 33959026. The epilogue
            // compares the popped target against it.
            uint returnAddress = ctx.R14 & 4294967294u;
            // When a resume is pending, each call site is tried in turn, and the first one
            // TakePendingResume accepts jumps to the label just after that call. This skips the
            // prologue, so the frame already on the guest stack and R4 in ctx are used as they
            // stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33958898u))
                {
                    goto Resume_02062BF2;
                }
                if (Recomp.TakePendingResume(33958904u))
                {
                    goto Resume_02062BF8;
                }
            }
            // Fetch cycles are charged first, and events are serviced at this block boundary only
            // once the counter has reached NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33958880u, 5, true);
            Recomp.NoteBlock(ctx, 33958888u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33958888u);
            }
            // Push of R4 and LR as two ascending words at SP-8 and SP-4, the order the epilogue
            // reads them back. SequentialSaving lowers the charge for the two-word store.
            uint stackPointer = ctx.R13;
            uint storeAddress = stackPointer - 8u;
            Memory.Write32(storeAddress, ctx.R4);
            Memory.Write32(storeAddress + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress, 2, true);
            ctx.R13 = stackPointer - 8u;
            // R4 holds the incoming pointer across both calls, since R0 is replaced by each call's
            // argument.
            ctx.R4 = ctx.R0;
            uint left1 = ctx.R0;
            uint right1 = 16u;
            // R0 = R4 + 16 with flags. For R0 = 0x1000 the sum is 0x1010, with N, Z, C and V all
            // clear because the sum is not below the left operand.
            uint sum1 = left1 + right1;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < left1;
            // Bit 31 of (left^sum)&(right^sum) is set only when both operands share a sign that
            // the sum lacks. Example: 0x7FFFFFF0 + 16 = 0x80000000 sets N and V but leaves C
            // clear.
            ctx.V = (((left1 ^ sum1) & (right1 ^ sum1)) & 0x80000000u) != 0;
            ctx.R0 = sum1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            // The link value is the resume address with bit 0 set, 33958898 | 1 = 33958899,
            // marking a Thumb return. The bare address is pushed as the active call, so an unwind
            // can come back to Resume_02062BF2.
            ctx.R14 = 33958899u;
            Recomp.PushActiveCall(33958898u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            // While unwinding, if TryResumeAt does not accept this call site, the routine returns
            // at once, with R13 still 8 below its entry value.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958898u))
            {
                return;
            }
            Resume_02062BF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958880u, 3, true);
            // The second argument is the original pointer plus 4, which relies on FUN_020B2560
            // leaving R4 as it was.
            uint left2 = ctx.R4;
            uint right2 = 4u;
            uint sum2 = left2 + right2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < left2;
            ctx.V = (((left2 ^ sum2) & (right2 ^ sum2)) & 0x80000000u) != 0;
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33958905u;
            Recomp.PushActiveCall(33958904u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958904u))
            {
                return;
            }
            Resume_02062BF8:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33958880u, 2, true);
            uint left3 = ctx.R4;
            uint right3 = 0u;
            uint sum3 = left3 + right3;
            ctx.N = (int)sum3 < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < left3;
            ctx.V = (((left3 ^ sum3) & (right3 ^ sum3)) & 0x80000000u) != 0;
            ctx.R0 = sum3;
            // Pops R4 and the return target from the two words the prologue stored, then raises
            // R13 by 8 back to its entry value.
            uint framePointer = ctx.R13;
            uint loadAddress = framePointer;
            ctx.R4 = Memory.Read32(loadAddress);
            uint popTarget = Memory.Read32(loadAddress + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress, 2, false);
            ctx.R13 = framePointer + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0u);
            // A popped target equal to the caller's return address is the plain return. Any other
            // target is treated as a computed jump.
            if ((popTarget & 0xFFFFFFFEu) != returnAddress)
            {
                // Subtracting 33958890 makes lower targets wrap to large values, so one unsigned
                // compare accepts only 33958890 to 33958907, the body after this routine's entry.
                // Such a target raises JumpError. Target 33958898 gives 8 and throws; target
                // 33958880 wraps to 4294967286 and is dispatched instead.
                if ((popTarget & 0xFFFFFFFEu) - 33958890u < 18u)
                {
                    throw Recomp.JumpError("FUN_02062BE8", 33958906u, popTarget);
                }
                // R14 is captured before IndirectJump runs, so TailJump receives the link value as
                // it was at the pop.
                uint linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, popTarget);
                Recomp.TailJump(ctx, linkRegister, returnAddress);
            }
            // Clears CPSR bit 5, the Thumb state bit, and then sets it from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget & 1u) << 5), 255);
        }

        /// <summary>
        /// The frame is 20 bytes of saved R4 to R7 and LR above a 76-byte local area, with buffers
        /// at SP+0, +12, +40, +52 and +64. Success needs FUN_020B27D8 to return zero or
        /// FUN_020B2AC4 to return nonzero. Success then returns the FUN_02062AFC result, and every
        /// other path returns zero.
        /// </summary>
        public static void FUN_02062BFC(RecompContext ctx)
        {
            Recomp.NoteEntry(33958908u);
            uint returnAddress = ctx.R14 & 4294967294u;
            // There are three more resume points than calls: Resume_02062C28, Resume_02062C32 and
            // Resume_02062C86 are branch targets that the epilogue loop can also reach.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33958916u))
                {
                    goto Resume_02062C04;
                }
                if (Recomp.TakePendingResume(33958928u))
                {
                    goto Resume_02062C10;
                }
                if (Recomp.TakePendingResume(33958934u))
                {
                    goto Resume_02062C16;
                }
                if (Recomp.TakePendingResume(33958948u))
                {
                    goto Resume_02062C24;
                }
                if (Recomp.TakePendingResume(33958952u))
                {
                    goto Resume_02062C28;
                }
                if (Recomp.TakePendingResume(33958958u))
                {
                    goto Resume_02062C2E;
                }
                if (Recomp.TakePendingResume(33958962u))
                {
                    goto Resume_02062C32;
                }
                if (Recomp.TakePendingResume(33958974u))
                {
                    goto Resume_02062C3E;
                }
                if (Recomp.TakePendingResume(33958982u))
                {
                    goto Resume_02062C46;
                }
                if (Recomp.TakePendingResume(33958996u))
                {
                    goto Resume_02062C54;
                }
                if (Recomp.TakePendingResume(33959004u))
                {
                    goto Resume_02062C5C;
                }
                if (Recomp.TakePendingResume(33959012u))
                {
                    goto Resume_02062C64;
                }
                if (Recomp.TakePendingResume(33959020u))
                {
                    goto Resume_02062C6C;
                }
                if (Recomp.TakePendingResume(33959026u))
                {
                    goto Resume_02062C72;
                }
                if (Recomp.TakePendingResume(33959032u))
                {
                    goto Resume_02062C78;
                }
                if (Recomp.TakePendingResume(33959038u))
                {
                    goto Resume_02062C7E;
                }
                if (Recomp.TakePendingResume(33959044u))
                {
                    goto Resume_02062C84;
                }
                if (Recomp.TakePendingResume(33959046u))
                {
                    goto Resume_02062C86;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33958880u, 2, true) + CPUTiming.FetchCycles(33958912u, 2, true);
            Recomp.NoteBlock(ctx, 33958908u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33958908u);
            }
            // Pushes R4 to R7 and LR as five ascending words at SP-20, then lowers SP by a further
            // 76 for locals, 96 bytes in all. The epilogue undoes these two steps in reverse.
            uint stackPointer = ctx.R13;
            uint storeAddress = stackPointer - 20u;
            Memory.Write32(storeAddress, ctx.R4);
            Memory.Write32(storeAddress + 4u, ctx.R5);
            Memory.Write32(storeAddress + 8u, ctx.R6);
            Memory.Write32(storeAddress + 12u, ctx.R7);
            Memory.Write32(storeAddress + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeAddress, 5, true);
            ctx.R13 = stackPointer - 20u;
            ctx.R13 = ctx.R13 - 76u;
            // No argument registers are set before this call, so R0 to R3 reach FUN_020B2EE0 as
            // the caller left them. Its R0 result becomes the second argument of the next call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34287328u, true);
            ctx.R14 = 33958917u;
            Recomp.PushActiveCall(33958916u);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958916u))
            {
                return;
            }
            Resume_02062C04:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958912u, 6, true);
            // R5 keeps the SP+64 buffer address across later calls. ReadWordCycles charges for the
            // literal load, while the constant itself is written into R2 directly.
            ctx.R5 = ctx.R13 + 64u;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33959052u);
            ctx.R2 = 34602017u;
            uint left1 = ctx.R5;
            uint right1 = 0u;
            uint sum1 = left1 + right1;
            ctx.N = (int)sum1 < 0;
            ctx.Z = sum1 == 0;
            ctx.C = sum1 < left1;
            ctx.V = (((left1 ^ sum1) & (right1 ^ sum1)) & 0x80000000u) != 0;
            ctx.R0 = sum1;
            // FUN_020B2B28 is called with (SP+64, that result, constant). The same helper is later
            // called for SP+52.
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376u, true);
            ctx.R14 = 33958929u;
            Recomp.PushActiveCall(33958928u);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958928u))
            {
                return;
            }
            Resume_02062C10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958912u, 3, true);
            uint left2 = ctx.R5;
            uint right2 = 0u;
            uint sum2 = left2 + right2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0;
            ctx.C = sum2 < left2;
            ctx.V = (((left2 ^ sum2) & (right2 ^ sum2)) & 0x80000000u) != 0;
            ctx.R0 = sum2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34285528u, true);
            ctx.R14 = 33958935u;
            Recomp.PushActiveCall(33958934u);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958934u))
            {
                return;
            }
            Resume_02062C16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958912u, 2, true);
            // Comparing with zero always leaves C set and V clear, so only Z matters. A nonzero
            // result from FUN_020B27D8 takes the failure path at Resume_02062C28.
            uint left3 = ctx.R0;
            uint right3 = 0u;
            uint difference3 = left3 - right3;
            ctx.N = (int)difference3 < 0;
            ctx.Z = difference3 == 0;
            ctx.C = left3 >= right3;
            ctx.V = (((left3 ^ right3) & (left3 ^ difference3)) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33958952u, true);
                goto Resume_02062C28;
            }
            // On a zero result a second check runs with R4 set to another literal constant. That
            // constant stays in R4 as the third argument at Resume_02062C32.
            Scheduler.Cycles += CPUTiming.FetchCycles(33958912u, 3, true) + CPUTiming.FetchCycles(33958944u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33959056u);
            ctx.R4 = 34602021u;
            ctx.R0 = ctx.R5;
            uint left4 = ctx.R4;
            uint right4 = 0u;
            uint sum4 = left4 + right4;
            ctx.N = (int)sum4 < 0;
            ctx.Z = sum4 == 0;
            ctx.C = sum4 < left4;
            ctx.V = (((left4 ^ sum4) & (right4 ^ sum4)) & 0x80000000u) != 0;
            ctx.R1 = sum4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286276u, true);
            ctx.R14 = 33958949u;
            Recomp.PushActiveCall(33958948u);
            Funcs.FUN_020B2AC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958948u))
            {
                return;
            }
            Resume_02062C24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958944u, 2, true);
            // A nonzero result from FUN_020B2AC4 continues at Resume_02062C32, and zero falls
            // through to the failure path.
            uint left5 = ctx.R0;
            uint right5 = 0u;
            uint difference5 = left5 - right5;
            ctx.N = (int)difference5 < 0;
            ctx.Z = difference5 == 0;
            ctx.C = left5 >= right5;
            ctx.V = (((left5 ^ right5) & (left5 ^ difference5)) & 0x80000000u) != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33958962u, true);
                goto Resume_02062C32;
            }
            // Failure path: only the SP+64 buffer has been set up, so only it is passed to
            // FUN_020B2560 before zero is returned.
            Resume_02062C28:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958944u, 3, true);
            ctx.R0 = ctx.R13 + 64u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33958959u;
            Recomp.PushActiveCall(33958958u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958958u))
            {
                return;
            }
            Resume_02062C2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958944u, 2, true);
            // Sets R0 to zero with N clear and Z set, while C and V keep their earlier values, as
            // a flag-setting move does.
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            // Jumps over the success path straight to the shared epilogue, so R4 is never copied
            // into R0 here.
            Scheduler.Cycles += CPUTiming.JumpCycles(33959046u, true);
            goto Resume_02062C86;
            Resume_02062C32:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958944u, 6, true);
            // Success path: R6 = SP+52 is passed with SP+64 and the constant in R4 to the same
            // helper used for SP+64.
            ctx.R6 = ctx.R13 + 52u;
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R5;
            uint left6 = ctx.R4;
            uint right6 = 0u;
            uint sum6 = left6 + right6;
            ctx.N = (int)sum6 < 0;
            ctx.Z = sum6 == 0;
            ctx.C = sum6 < left6;
            ctx.V = (((left6 ^ sum6) & (right6 ^ sum6)) & 0x80000000u) != 0;
            ctx.R2 = sum6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34286376u, true);
            ctx.R14 = 33958975u;
            Recomp.PushActiveCall(33958974u);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958974u))
            {
                return;
            }
            Resume_02062C3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958944u, 1, true) + CPUTiming.FetchCycles(33958976u, 3, true);
            // R7 = SP+40 is the only argument set for FUN_020B2E8C.
            ctx.R7 = ctx.R13 + 40u;
            uint left7 = ctx.R7;
            uint right7 = 0u;
            uint sum7 = left7 + right7;
            ctx.N = (int)sum7 < 0;
            ctx.Z = sum7 == 0;
            ctx.C = sum7 < left7;
            ctx.V = (((left7 ^ sum7) & (right7 ^ sum7)) & 0x80000000u) != 0;
            ctx.R0 = sum7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34287244u, true);
            ctx.R14 = 33958983u;
            Recomp.PushActiveCall(33958982u);
            Funcs.FUN_020B2E8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958982u))
            {
                return;
            }
            Resume_02062C46:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958976u, 7, true);
            // R1 first holds the literal address 35289072 and is then replaced by the word read
            // there through Loads.Word. The call therefore receives that stored data, not the
            // address.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33959060u);
            ctx.R1 = 35289072u;
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R2 = ctx.R5;
            uint left8 = ctx.R6;
            uint right8 = 0u;
            uint sum8 = left8 + right8;
            ctx.N = (int)sum8 < 0;
            ctx.Z = sum8 == 0;
            ctx.C = sum8 < left8;
            ctx.V = (((left8 ^ sum8) & (right8 ^ sum8)) & 0x80000000u) != 0;
            // FUN_02062BC8 receives (SP+12, that word, SP+64, SP+52). SP+12 heads the 28-byte
            // region that reaches up to SP+40.
            ctx.R3 = sum8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33958856u, true);
            ctx.R14 = 33958997u;
            Recomp.PushActiveCall(33958996u);
            Funcs.FUN_02062BC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33958996u))
            {
                return;
            }
            Resume_02062C54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958976u, 4, true);
            // FUN_020395E4 is called with the lowest buffer, SP+0, and the SP+40 buffer.
            ctx.R0 = ctx.R13;
            uint left9 = ctx.R7;
            uint right9 = 0u;
            uint sum9 = left9 + right9;
            ctx.N = (int)sum9 < 0;
            ctx.Z = sum9 == 0;
            ctx.C = sum9 < left9;
            ctx.V = (((left9 ^ sum9) & (right9 ^ sum9)) & 0x80000000u) != 0;
            ctx.R1 = sum9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33789412u, true);
            ctx.R14 = 33959005u;
            Recomp.PushActiveCall(33959004u);
            Funcs.FUN_020395E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959004u))
            {
                return;
            }
            Resume_02062C5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33958976u, 2, true) + CPUTiming.FetchCycles(33959008u, 2, true);
            // FUN_02062AFC(SP+12, SP+0) gives the routine's result, which is copied to R4 at once
            // because each cleanup call below overwrites R0.
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33958652u, true);
            ctx.R14 = 33959013u;
            Recomp.PushActiveCall(33959012u);
            Funcs.FUN_02062AFC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959012u))
            {
                return;
            }
            Resume_02062C64:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959008u, 4, true);
            uint left10 = ctx.R0;
            uint right10 = 0u;
            uint sum10 = left10 + right10;
            ctx.N = (int)sum10 < 0;
            ctx.Z = sum10 == 0;
            ctx.C = sum10 < left10;
            ctx.V = (((left10 ^ sum10) & (right10 ^ sum10)) & 0x80000000u) != 0;
            ctx.R4 = sum10;
            ctx.R0 = ctx.R13;
            // Cleanup runs in reverse order of setup. SP+0 goes to FUN_020B2560 and SP+12 goes to
            // FUN_02062BE8, which handles SP+28 and SP+16. SP+40, SP+52 and SP+64 then go to
            // FUN_020B2560 in turn.
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33959021u;
            Recomp.PushActiveCall(33959020u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959020u))
            {
                return;
            }
            Resume_02062C6C:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959008u, 3, true);
            ctx.R0 = ctx.R13 + 12u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33958888u, true);
            ctx.R14 = 33959027u;
            Recomp.PushActiveCall(33959026u);
            Funcs.FUN_02062BE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959026u))
            {
                return;
            }
            Resume_02062C72:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959008u, 3, true);
            uint left11 = ctx.R7;
            uint right11 = 0u;
            uint sum11 = left11 + right11;
            ctx.N = (int)sum11 < 0;
            ctx.Z = sum11 == 0;
            ctx.C = sum11 < left11;
            ctx.V = (((left11 ^ sum11) & (right11 ^ sum11)) & 0x80000000u) != 0;
            ctx.R0 = sum11;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33959033u;
            Recomp.PushActiveCall(33959032u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959032u))
            {
                return;
            }
            Resume_02062C78:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959008u, 3, true);
            uint left12 = ctx.R6;
            uint right12 = 0u;
            uint sum12 = left12 + right12;
            ctx.N = (int)sum12 < 0;
            ctx.Z = sum12 == 0;
            ctx.C = sum12 < left12;
            ctx.V = (((left12 ^ sum12) & (right12 ^ sum12)) & 0x80000000u) != 0;
            ctx.R0 = sum12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33959039u;
            Recomp.PushActiveCall(33959038u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959038u))
            {
                return;
            }
            Resume_02062C7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959008u, 1, true) + CPUTiming.FetchCycles(33959040u, 2, true);
            uint left13 = ctx.R5;
            uint right13 = 0u;
            uint sum13 = left13 + right13;
            ctx.N = (int)sum13 < 0;
            ctx.Z = sum13 == 0;
            ctx.C = sum13 < left13;
            ctx.V = (((left13 ^ sum13) & (right13 ^ sum13)) & 0x80000000u) != 0;
            ctx.R0 = sum13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34284896u, true);
            ctx.R14 = 33959045u;
            Recomp.PushActiveCall(33959044u);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33959044u))
            {
                return;
            }
            Resume_02062C84:
            Scheduler.Cycles += CPUTiming.FetchCycles(33959040u, 1, true);
            // Moves the saved result to R0 as a flag-setting add of zero, so C and V end up clear.
            uint left14 = ctx.R4;
            uint right14 = 0u;
            uint sum14 = left14 + right14;
            ctx.N = (int)sum14 < 0;
            ctx.Z = sum14 == 0;
            ctx.C = sum14 < left14;
            ctx.V = (((left14 ^ sum14) & (right14 ^ sum14)) & 0x80000000u) != 0;
            ctx.R0 = sum14;
            // The epilogue is shared by both paths: it drops the 76-byte local area, then pops R4
            // to R7 and the return target. R13 finishes 96 bytes higher, back at its entry value.
            Resume_02062C86:
            uint framePointer, loadAddress, popTarget, linkRegister, jumpTarget;
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33959040u, 2, true);
                ctx.R13 = ctx.R13 + 76u;
                framePointer = ctx.R13;
                loadAddress = framePointer;
                ctx.R4 = Memory.Read32(loadAddress);
                ctx.R5 = Memory.Read32(loadAddress + 4u);
                ctx.R6 = Memory.Read32(loadAddress + 8u);
                ctx.R7 = Memory.Read32(loadAddress + 12u);
                popTarget = Memory.Read32(loadAddress + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddress, 5, false);
                ctx.R13 = framePointer + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1u) != 0u);
                // A popped target matching the caller's return address is the normal return.
                if ((popTarget & 0xFFFFFFFEu) == returnAddress)
                {
                    goto Done;
                }
                // A popped target at one of this routine's two branch labels continues there. A
                // target of 33959046, this epilogue itself, repeats the loop, which drops another
                // 76 bytes and pops another frame.
                jumpTarget = popTarget & 0xFFFFFFFEu;
                switch (jumpTarget)
                {
                    case 33958952u:
                        goto Resume_02062C28;
                    case 33958962u:
                        goto Resume_02062C32;
                }
            }
            while (jumpTarget == 33959046u);
            // Any other target from 33958910 to 33959063 lands inside this body and throws. The
            // routine's own entry, 33958908, wraps to 4294967294, which is not below 154, so it is
            // dispatched rather than thrown.
            if ((popTarget & 0xFFFFFFFEu) - 33958910u < 154u)
            {
                throw Recomp.JumpError("FUN_02062BFC", 33959048u, popTarget);
            }
            linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, linkRegister, returnAddress);
            // Reached by the matching return and also after TailJump returns, so the Thumb bit is
            // set from the popped target on both paths.
            Done:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((popTarget & 1u) << 5), 255);
        }
    }
}
