/*
 * Runs one routine on the emulated CPU state in ctx, using a 272-byte stack frame. The incoming R0
 * is kept in R4 and passed to FUN_020A532C. FUN_02032D04 is then called with R0 pointing at the
 * frame base and R1 = 0. A result from 0 to 15 takes the resume_38FB2 path: a second FUN_02032D04
 * call with R1 = 1, then FUN_02032ADC on the address 0x0219_CEAC + 68 + R4 * 320, returning R5 as
 * last set to 0 here. Any other result takes the resume_38F8E path: the area from sp+16 to the end
 * of the frame goes through FUN_0200FD34, FUN_0200FD20 and FUN_0200FBC4, then FUN_020A5B64
 * receives the original argument and that area, and its result is returned.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02038F68(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0203_8F68);
            // With its Thumb bit cleared, this value is compared with the popped PC at the end to
            // tell a normal return from a jump.
            uint retAddr = ctx.R14 & ~1u;
            // There are ten resume points, each a call return or a branch target. resume_38F8E,
            // resume_38FB2 and resume_38FCC are also reached by ordinary gotos inside the method.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203_8F72))
                    goto resume_38F72;
                if (Recomp.TakePendingResume(0x0203_8F86))
                    goto resume_38F86;
                if (Recomp.TakePendingResume(0x0203_8F8E))
                    goto resume_38F8E;
                if (Recomp.TakePendingResume(0x0203_8F98))
                    goto resume_38F98;
                if (Recomp.TakePendingResume(0x0203_8F9E))
                    goto resume_38F9E;
                if (Recomp.TakePendingResume(0x0203_8FA6))
                    goto resume_38FA6;
                if (Recomp.TakePendingResume(0x0203_8FAE))
                    goto resume_38FAE;
                if (Recomp.TakePendingResume(0x0203_8FB2))
                    goto resume_38FB2;
                if (Recomp.TakePendingResume(0x0203_8FBA))
                    goto resume_38FBA;
                if (Recomp.TakePendingResume(0x0203_8FCC))
                    goto resume_38FCC;
            }

            // entry
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F60, 5, true);
            Recomp.NoteBlock(ctx, 0x0203_8F68);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0203_8F68);
            // push {r4, r5, r6, lr}
            {
                uint var_sp = ctx.R13;
                uint var_regs = var_sp - 16u;
                Memory.Write32(var_regs, ctx.R4);
                Memory.Write32(var_regs + 4, ctx.R5);
                Memory.Write32(var_regs + 8, ctx.R6);
                Memory.Write32(var_regs + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_regs, 4, true);
                ctx.R13 = var_sp - 16u;
            }
            // sub sp, #0x110
            ctx.R13 = ctx.R13 - 272u;
            // movs r4, r0
            {
                // This copies R0 into R4. Adding 0 can neither carry nor overflow, so C and V end
                // false.
                var lhs = ctx.R0;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R4 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_532C, true);
            // bl FUN_020a532c
            ctx.R14 = 0x0203_8F73;
            // If the callee unwinds and TryResumeAt cannot resume here, the method returns
            // immediately and skips the rest, including the pop.
            Recomp.PushActiveCall(0x0203_8F72);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F72))
                return;
          resume_38F72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F60, 7, true) + CPUTiming.FetchCycles(0x0203_8F80, 3, true);
            // mov r6, sp
            ctx.R6 = ctx.R13;
            // FUN_020A532C's result goes to sp+0 and sp+8, and the original argument goes to sp+4
            // and sp+12. sp+4 is reloaded later as the first argument of FUN_020A5B64.
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            {
                // Only C and V are written here; N and Z are set by the block that clears R5.
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 12, ctx.R4);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            {
                // This sets R5 = 0, clears N and sets Z. On the resume_38FB2 path this method
                // never writes R5 again, so this 0 is what it returns there.
                var lhs = 0u;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R5 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x0203_8F87;
            Recomp.PushActiveCall(0x0203_8F86);
            // The call receives R0 = frame base and R1 = 0, and its signed result decides the
            // branch that follows.
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F86))
                return;
          resume_38F86:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F80, 2, true);
            // movs r4, r0
            {
                // Only N is updated from R0; Z, C and V are left as they were.
                uint t = ctx.R0;
                ctx.N = (int)t < 0;
                ctx.R4 = t;
            }
            // A negative result skips the compare and goes straight to the resume_38F8E path.
            if (ctx.N)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_8F8E, true);
                goto resume_38F8E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F80, 2, true);
            // cmp r4, #0xf
            {
                // The compare writes no C flag, and ble does not read it.
                uint lhs = ctx.R4;
                var rhs = 0xFu;
                var res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.V = (((int)((lhs ^ rhs) & (lhs ^ res))) < 0);
            }
            // ble
            if (ctx.Z || ctx.N != ctx.V)
            {
                // Because R4 is non-negative here, the signed less-or-equal branch is taken only
                // for 0 to 15. For example, 15 sets Z and branches, while 16 leaves Z false and N
                // equal to V and falls through.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_8FB2, true);
                goto resume_38FB2;
            }
          resume_38F8E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F80, 5, true);
            // R4 now points at sp+16, and this same pointer is used by every call on this path.
            ctx.R4 = ctx.R13 + 16u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_8FD4);
            ctx.R1 = 0x020F_C100;
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            // FUN_0200FD34 gets the buffer in R0 and 0x020F_C100 in R1.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_FD34, true);
            // bl FUN_0200fd34
            ctx.R14 = 0x0203_8F99;
            Recomp.PushActiveCall(0x0203_8F98);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F98))
                return;
          resume_38F98:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F80, 3, true);
            {
                // R0 was overwritten by the previous call's result, so the buffer pointer is
                // copied back from R4 for FUN_0200FD20.
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_FD20, true);
            // bl FUN_0200fd20
            ctx.R14 = 0x0203_8F9F;
            Recomp.PushActiveCall(0x0203_8F9E);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8F9E))
                return;
          resume_38F9E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8F80, 1, true) + CPUTiming.FetchCycles(0x0203_8FA0, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_8FD8);
            ctx.R1 = 0x020F_C128;
            {
                // FUN_0200FD20's result is added to the buffer pointer to form R0 for
                // FUN_0200FBC4. For example, a result of 5 points 5 bytes into the buffer, and R1
                // is 0x020F_C128.
                var lhs = ctx.R4;
                var rhs = ctx.R0;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200_FBC4, true);
            // bl FUN_0200fbc4
            ctx.R14 = 0x0203_8FA7;
            Recomp.PushActiveCall(0x0203_8FA6);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8FA6))
                return;
          resume_38FA6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8FA0, 4, true);
            // ldr r0, [sp, #0x4]
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            {
                // R0 was just reloaded from sp+4, the argument this method received; R1 gets the
                // buffer pointer.
                var lhs = ctx.R4;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R1 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A_5B64, true);
            // bl FUN_020a5b64
            ctx.R14 = 0x0203_8FAF;
            Recomp.PushActiveCall(0x0203_8FAE);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8FAE))
                return;
          resume_38FAE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8FA0, 2, true);
            // mov r5, r0
            {
                uint t = ctx.R0;
                ctx.R5 = t;
            }
            // FUN_020A5B64's result is now in R5 as the return value. Jumping to resume_38FCC
            // skips the FUN_02032ADC call of the other path.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_8FCC, true);
            goto resume_38FCC;
          resume_38FB2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8FA0, 4, true);
            {
                // This point is reached from the ble, with R4 from 0 to 15, or from a matching
                // popped address. R0 gets the frame base kept in R6.
                var lhs = ctx.R6;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            // mov r1, #0x1
            ctx.R1 = 1u;
            // The mov clears N and Z; C and V come from the R6 copy above.
            ctx.N = false;
            ctx.Z = false;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2D04, true);
            // bl FUN_02032d04
            ctx.R14 = 0x0203_8FBB;
            Recomp.PushActiveCall(0x0203_8FBA);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8FBA))
                return;
          resume_38FBA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0203_8FA0, 3, true) + CPUTiming.FetchCycles(0x0203_8FC0, 6, true);
            // The second FUN_02032D04 result moves to R1 as the second argument of FUN_02032ADC.
            ctx.R1 = ctx.R0;
            // R4 * 4 + R4, shifted left by 6, gives R4 * 320. For example, R4 = 3 gives 15 << 6 =
            // 960, and adding the base and 68 gives R0 = 0x0219_CEAC + 1028 = 0x0219_D2B0.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203_8FDC);
            ctx.R2 = 0x0219_CEAC;
            ctx.R0 = ctx.R0 << 6;
            ctx.R0 = ctx.R2 + ctx.R0;
            {
                var lhs = ctx.R0;
                var rhs = 68u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203_2ADC, true);
            // bl FUN_02032adc
            ctx.R14 = 0x0203_8FCD;
            Recomp.PushActiveCall(0x0203_8FCC);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203_8FCC))
                return;
          resume_38FCC:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203_8FC0, 3, true);
            // adds r0, r5, #0
            {
                // R5 holds the value this method last wrote to it: the 0 set before the first
                // FUN_02032D04 call, or FUN_020A5B64's result. Adding 0 copies it and sets N and Z
                // from it.
                var lhs = ctx.R5;
                var rhs = 0u;
                var res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.C = res < lhs;
                ctx.V = (((int)((lhs ^ res) & (rhs ^ res))) < 0);
                ctx.R0 = res;
            }
            // add sp, #0x110
            ctx.R13 = ctx.R13 + 272u;
            // pop {r4, r5, r6, pc}
            uint jumpTarget;
            {
                // After the 272 bytes are released, sp points at the saved R4, R5, R6 and return
                // address.
                uint var_sp = ctx.R13;
                uint var_regs = var_sp;
                ctx.R4 = Memory.Read32(var_regs);
                ctx.R5 = Memory.Read32(var_regs + 4);
                ctx.R6 = Memory.Read32(var_regs + 8);
                jumpTarget = Memory.Read32(var_regs + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var_regs, 4, false);
                ctx.R13 = var_sp + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1u) != 0);
                // A popped address other than the entry R14 is first matched against the three
                // branch labels. Any remaining address from 0x0203_8F6A to 0x0203_8FDF, an
                // unsigned offset below 118, throws; for example, 0x0203_8F73 gives 8. Anything
                // else goes through IndirectJump and TailJump.
                if ((jumpTarget & ~1u) != retAddr)
                {
                    switch (jumpTarget & ~1u)
                    {
                        case 0x0203_8F8E: goto resume_38F8E;
                        case 0x0203_8FB2: goto resume_38FB2;
                        case 0x0203_8FCC: goto resume_38FCC;
                    }
                    if ((jumpTarget & ~1u) - 0x0203_8F6Au < 118u)
                        throw Recomp.JumpError("FUN_02038F68", 0x0203_8FD0, jumpTarget);
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, jumpTarget);
                    Recomp.TailJump(ctx, savedLr, retAddr);
                }
            }
            // set the Thumb state from the return address
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((jumpTarget & 1u) << 5), 0xFF);
        }
    }
}
