/*
 * Runs one ARM routine against the emulated CPU state in ctx, charging scheduler cycles as it goes
 * and keeping registers, flags and the stack in guest memory. It saves R4, R5, R6 and the return
 * address, keeps the argument from R0 in R5, and returns at once when bit 10 of a word at a fixed
 * address is set. Otherwise it reads slot 88 of a second fixed block. If that slot is not
 * all-ones, its value is passed to FUN_020CCCA0 and the slot is reset. If it is all-ones, a
 * negative R5 leads to FUN_020CCD44, while a non-negative R5 is compared with the result of
 * FUN_020CCD14 and passed to FUN_020CCCA0 when the two differ. Every label doubles as a resume
 * point, and each exit pops the frame and either returns, jumps to a label or hands off through
 * IndirectJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
#pragma warning disable CS0164
#pragma warning disable CS8625
#pragma warning disable CS8600
#pragma warning disable CS0219
#pragma warning disable CS8632

    public static partial class Funcs
    {
        public static partial class Original
        {
        public static void FUN_0206050C(RecompContext ctx)
        {
            Recomp.NoteEntry(33948940U);
            // Bit 0 of the return address only marks the instruction set, so it is cleared here;
            // each epilogue compares its popped address against this to recognise a plain return
            // to the caller.
            uint resumeTarget = ctx.R14 & 4294967294U;
            // Each label address is offered to TakePendingResume in order, and the first one
            // accepted skips the prologue and continues at that label, relying on the registers
            // and stack frame already in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33948960U)) {
                    goto L0;
                }

                if (Recomp.TakePendingResume(33948962U)) {
                    goto L1;
                }

                if (Recomp.TakePendingResume(33948992U)) {
                    goto L2;
                }

                if (Recomp.TakePendingResume(33948996U)) {
                    goto L3;
                }

                if (Recomp.TakePendingResume(33949008U)) {
                    goto L4;
                }

                if (Recomp.TakePendingResume(33949010U)) {
                    goto L5;
                }

                if (Recomp.TakePendingResume(33949014U)) {
                    goto L6;
                }

                if (Recomp.TakePendingResume(33949032U)) {
                    goto L7;
                }
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33948928U, 8, true);
            Recomp.NoteBlock(ctx, 33948940U);
            // Pending scheduler events are serviced once the cycle counter reaches NextEvent,
            // before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33948940U);
            }

            // Builds a 16-byte frame below SP holding R4, R5, R6 and R14 at offsets 0, 4, 8 and
            // 12; every epilogue reads it back in that layout and adds 16 to SP.
            uint pushTop = ctx.R13;
            uint pushBase = pushTop - 16U;
            Memory.Write32(pushBase, ctx.R4);
            Memory.Write32(pushBase + 4, ctx.R5);
            Memory.Write32(pushBase + 8, ctx.R6);
            Memory.Write32(pushBase + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 4, true);
            ctx.R13 = pushTop - 16U;
            // R5 keeps the incoming R0 for the whole routine, since R0 is reused for loads and
            // call results.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949036U);
            ctx.R0 = 35242104U;
            ctx.R1 = Loads.Word(ctx.R0 + 116);
            ctx.R0 = 1U;
            // 1 shifted left by 10 gives 1024, so the AND tests bit 10; a loaded word of 1536, for
            // example, leaves 1024 and Z clear.
            ctx.R0 = ctx.R0 << 10;
            uint tmp0 = ctx.R0 & ctx.R1;
            ctx.Z = tmp0 == 0U;
            // A set bit falls into L0 and gives R0 = 0; a clear bit gives R0 = 1 and skips L0, so
            // R0 ends up as the inverse of the bit.
            if(!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948960U, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33948928U, 2, true);
                ctx.R0 = 1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(33948962U, true);
                            goto L1;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948960U, 1, true);
            ctx.R0 = 0U;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948960U, 2, true);
            uint tmp1 = ctx.R0;
            uint tmp2 = 0U;
            uint tmp3 = tmp1 - tmp2;
            ctx.N = ((int) tmp3)<0;
            ctx.Z = tmp3 == 0U;
            ctx.C = tmp1 >= tmp2;
            ctx.V = ((int) ((tmp1 ^ tmp2) & (tmp1 ^ tmp3) )) < 0;
            // R0 is zero only when bit 10 was set, and then the routine goes straight to the
            // epilogue at L7 without touching either block.
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949032U, true);
                            goto L7;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948960U, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949040U);
            ctx.R4 = 34601228U;
            ctx.R6 = 0U;
            ctx.R0 = Loads.Word(ctx.R4 + 88);
            // Inverting 0 yields 4294967295, the all-ones value that marks slot 88 as empty and is
            // later written back there.
            ctx.R6 = ~ctx.R6;
            uint tmp4 = ctx.R0;
            uint tmp5 = ctx.R6;
            uint tmp6 = tmp4 - tmp5;
            ctx.Z = tmp6 == 0U;
            ctx.C = tmp4 >= tmp5;
            ctx.V = ((int) ((tmp4 ^ tmp5) & (tmp4 ^ tmp6) )) < 0;
            // An all-ones slot 88 takes the L3 path; any other value is consumed below.
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33948996U, true);
                            goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948960U, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33949036U);
            ctx.R1 = 35242104U;
            // The value from slot 88 is copied to offset 76 and stays in R0 as the first argument;
            // R1 comes from offset 56 of the first block, R2 is 1 and R3 is 16.
            Memory.Write32(ctx.R4 + 76, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 56);
            ctx.R2 = 1U;
            uint tmp7 = 16U;
            ctx.N = ((int) tmp7)<0;
            ctx.Z = tmp7 == 0U;
            ctx.R3 = tmp7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34393248U, true);
            // 33948993 is the return point 33948992 plus 1; setting bit 0 keeps the return in
            // Thumb state.
            ctx.R14 = 33948993U;
            Recomp.PushActiveCall(33948992U);
            Funcs.FUN_020CCCA0(ctx);
            Recomp.PopActiveCall();
            // If unwinding is under way and cannot resume at this return point, the routine leaves
            // at once without popping its frame.
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33948992U)) {
                return;
            }
            goto L2;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33948992U, 2, true);
            // Resets slot 88 to all-ones from R6, so a later call finds it empty and takes the L3
            // path.
            Memory.Write32(ctx.R4 + 88, ctx.R6);
            uint tmp8 = ctx.R13;
            uint tmp9 = tmp8;
            // Restores R4 to R6 and reads the saved return address, which decides where control
            // goes next.
            ctx.R4 = Memory.Read32(tmp9);
            ctx.R5 = Memory.Read32(tmp9+4);
            ctx.R6 = Memory.Read32(tmp9+8);
            uint tmp10 = Memory.Read32(tmp9+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp9, 4, false);
            ctx.R13 = tmp8 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp10, (tmp10 & 1)!=0);
            // A popped address that matches the entry return target, with bit 0 ignored, is the
            // normal return to the caller.
            if((tmp10&4294967294) == (resumeTarget)) {
                // 4294967263 clears bit 5 only (32). Bit 5 is then set from bit 0 of the return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp10&1)<<5), 255);
                return;
            }
            // Any other popped address that equals one of this routine's labels continues at that
            // label.
            switch(tmp10 & 4294967294) {
                case 33948960:
                    goto L0;
                case 33948962:
                    goto L1;
                case 33948996:
                    goto L3;
                case 33949010:
                    goto L5;
                case 33949032:
                    goto L7;
                default:
                    // Unsigned subtraction turns this into a range test. Addresses from 33948942
                    // to 33949043 lie inside the routine but match no label, so they raise
                    // JumpError. Smaller addresses wrap to large values and pass the test.
                    if((tmp10 & 4294967294) - 33948942 < 102) {
                        throw Recomp.JumpError("FUN_0206050C", 33948994U, tmp10);
                    }
                    // Addresses outside the routine go to IndirectJump, and TailJump then receives
                    // R14 as it was read before that call, along with the entry return target.
                    uint target1 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp10);
                    Recomp.TailJump(ctx, target1, resumeTarget);
                    break;
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp10&1)<<5), 255);
            return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948992U, 2, true);
            // L3 is reached when slot 88 held all-ones; it compares the saved argument R5 with 0.
            uint tmp11 = ctx.R5;
            uint tmp12 = 0U;
            uint tmp13 = tmp11 - tmp12;
            ctx.N = ((int) tmp13)<0;
            ctx.Z = tmp13 == 0U;
            ctx.C = tmp11 >= tmp12;
            ctx.V = ((int) ((tmp11 ^ tmp12) & (tmp11 ^ tmp13) )) < 0;
            // N equal to V after subtracting 0 means a signed R5 of zero or more. For example, R5
            // = 5 goes to L5, while R5 = 4294967295 (-1) stays here.
            if(ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949010U, true);
                            goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33948992U, 4, true);
            uint tmp14 = 120U;
            ctx.N = ((int) tmp14)<0;
            ctx.Z = tmp14 == 0U;
            ctx.R0 = tmp14;
            // For a negative argument, offset 76 is set to all-ones and FUN_020CCD44 is called
            // with R0 = 120.
            Memory.Write32(ctx.R4 + 76, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(34393412U, true);
            ctx.R14 = 33949009U;
            Recomp.PushActiveCall(33949008U);
            Funcs.FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33949008U)) {
                return;
            }
            goto L4;
            L4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33948992U, 1, true);
            // This epilogue follows the FUN_020CCD44 call and pops the frame as L2 does, but does
            // not reset slot 88.
            uint tmp15 = ctx.R13;
            uint tmp16 = tmp15;
            ctx.R4 = Memory.Read32(tmp16);
            ctx.R5 = Memory.Read32(tmp16+4);
            ctx.R6 = Memory.Read32(tmp16+8);
            uint tmp17 = Memory.Read32(tmp16+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp16, 4, false);
            ctx.R13 = tmp15 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp17, (tmp17 & 1)!=0);
            if((tmp17&4294967294) == (resumeTarget)) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp17&1)<<5), 255);
                return;
            }
            switch(tmp17 & 4294967294) {
                case 33948960:
                    goto L0;
                case 33948962:
                    goto L1;
                case 33948996:
                    goto L3;
                case 33949010:
                    goto L5;
                case 33949032:
                    goto L7;
                default:
                    // The same in-routine range check as the first epilogue, reported with return
                    // point 33949008.
                    if((tmp17 & 4294967294) - 33948942 < 102) {
                        throw Recomp.JumpError("FUN_0206050C", 33949008U, tmp17);
                    }
                    uint target2 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp17);
                    Recomp.TailJump(ctx, target2, resumeTarget);
                    break;
            }
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp17&1)<<5), 255);
            return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948992U, 2, true);
            // FUN_020CCD14 is called with R0 still all-ones from slot 88; its R0 result is
            // compared with the argument below.
            Scheduler.Cycles += CPUTiming.JumpCycles(34393364U, true);
            ctx.R14 = 33949015U;
            Recomp.PushActiveCall(33949014U);
            Funcs.FUN_020CCD14(ctx);
            Recomp.PopActiveCall();
            if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33949014U)) {
                return;
            }
            goto L6;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33948992U, 2, true);
            uint tmp18 = ctx.R5;
            uint tmp19 = ctx.R0;
            uint tmp20 = tmp18 - tmp19;
            ctx.N = ((int) tmp20)<0;
            ctx.Z = tmp20 == 0U;
            ctx.C = tmp18 >= tmp19;
            ctx.V = ((int) ((tmp18 ^ tmp19) & (tmp18 ^ tmp20) )) < 0;
            // When the argument equals the result, no further call is made and control goes to the
            // final epilogue.
            if(ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33949032U, true);
                goto L7;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(33948992U, 3, true) + CPUTiming.FetchCycles(33949024U, 4, true);
                uint tmp21 = ctx.R5;
                uint tmp22 = 0U;
                // Adding 0 copies R5 into R0 and leaves C and V cleared, since the sum can neither
                // carry nor overflow; N and Z are then set from the constant 16.
                uint tmp23 = tmp21 + tmp22;
                ctx.C = tmp23 < tmp21;
                ctx.V = ((int) ((tmp21 ^ tmp23) & (tmp22 ^ tmp23) )) < 0;
                ctx.R0 = tmp23;
                ctx.R1 = 60U;
                ctx.R2 = 1U;
                uint tmp24 = 16U;
                ctx.N = ((int) tmp24)<0;
                ctx.Z = tmp24 == 0U;
                ctx.R3 = tmp24;
                // The argument is recorded at offset 76 and passed to FUN_020CCCA0 with R1 = 60,
                // R2 = 1 and R3 = 16.
                Memory.Write32(ctx.R4 + 76, ctx.R5);
                Scheduler.Cycles += CPUTiming.JumpCycles(34393248U, true);
                ctx.R14 = 33949033U;
                Recomp.PushActiveCall(33949032U);
                Funcs.FUN_020CCCA0(ctx);
                Recomp.PopActiveCall();
                if(Recomp.IsUnwinding && !Recomp.TryResumeAt(33949032U)) {
                    return;
                }
            }
            goto L7;
            L7:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33949024U, 1, true);
            // The final epilogue is shared by the early exit, the equal case and the call above,
            // and pops the frame the same way as the other two.
            uint tmp25 = ctx.R13;
            uint tmp26 = tmp25;
            ctx.R4 = Memory.Read32(tmp26);
            ctx.R5 = Memory.Read32(tmp26+4);
            ctx.R6 = Memory.Read32(tmp26+8);
            uint tmp27 = Memory.Read32(tmp26+12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp26, 4, false);
            ctx.R13 = tmp25 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(tmp27, (tmp27 & 1)!=0);
            if((tmp27&4294967294) == (resumeTarget)) {
                ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp27&1)<<5), 255);
                return;
            }
            switch(tmp27 & 4294967294) {
                case 33948960:
                    goto L0;
                case 33948962:
                    goto L1;
                case 33948996:
                    goto L3;
                case 33949010:
                    goto L5;
                case 33949032:
                    goto L7;
                default:
                    // The same in-routine range check, reported with return point 33949032.
                    if((tmp27 & 4294967294) - 33948942 < 102) {
                        throw Recomp.JumpError("FUN_0206050C", 33949032U, tmp27);
                    }
                    uint target3 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp27);
                    Recomp.TailJump(ctx, target3, resumeTarget);
                    break;
            }
            // The CPSR is updated from the popped address after a tail jump out of the routine, as
            // on a normal return.
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((tmp27&1)<<5), 255);
        }
        }
    }

#pragma warning restore CS0164
#pragma warning restore CS8625
#pragma warning restore CS8600
#pragma warning restore CS0219
#pragma warning restore CS8632
#pragma warning restore CS8073
#pragma warning restore CS0162
}
