/*
 * Emulates a Thumb routine that takes an object pointer in R0 and a value in R1. It saves R3–R5
 * and LR, writes 0x2104800 to the object's first word and calls FUN_0202DFB8 on the object plus 4.
 * It then stores 0xFFFFFFFF at offset 0xA4, 0x21046E0 at offset 0 and the R1 value at offset 0xA8,
 * and returns the object pointer in R0.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020753AC(RecompContext ctx)
            {
                NoteEntry(0x20753acu);
                // The return address is kept with bit 0 cleared because R14 is overwritten before
                // the call; the final pop compares against it to tell a plain return from a jump
                // elsewhere.
                uint __returnAddress = ctx.R14 & ~1u;
                // If a resume is pending for 0x20753BC, the point just after the call, the
                // prologue and call are skipped and execution continues with the code after the
                // call.
                if (!HasPendingResume || !TakePendingResume(0x20753bcu))
                {
                    Cycles += FetchCycles(0x20753a0u, 8, true);
                    NoteBlock(ctx, 0x20753acu);
                    if (Cycles >= NextEvent)
                    {
                        HandleEvents(ctx, 0x20753acu);
                    }
                    uint sp = ctx.R13;
                    uint addr = sp - 16;
                    Write32(addr, ctx.R3);
                    Write32(addr + 4, ctx.R4);
                    Write32(addr + 8, ctx.R5);
                    Write32(addr + 12, ctx.R14);
                    Cycles -= SequentialSaving(addr, 4, true);
                    ctx.R13 = sp - 16;
                    // mov r5, r0
                    ctx.R5 = ctx.R0;
                    Cycles += ReadWordCycles(0x20753d4u);
                    // ldr r0, __114
                    ctx.R0 = 0x2104800u;
                    // mov r4, r1
                    ctx.R4 = ctx.R1;
                    // This first value sits in the object's first word while FUN_0202DFB8 runs,
                    // and is replaced with 0x21046E0 once it returns.
                    Write32(ctx.R5, ctx.R0);
                    // add r0, r5, #4
                    {
                        uint lhs = ctx.R5;
                        uint rhs = 4u;
                        uint result = lhs + rhs;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = (uint)result < lhs;
                        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                        ctx.R0 = result;
                    }
                    Cycles += JumpCycles(0x202dfb8u, true);
                    ctx.R14 = 0x20753bdu;
                    PushActiveCall(0x20753bcu);
                    Funcs.FUN_0202DFB8(ctx);
                    PopActiveCall();
                    // If the callee is unwinding and this return point is not where it resumes,
                    // the routine returns at once so the unwind keeps moving up.
                    if (IsUnwinding && !TryResumeAt(0x20753bcu))
                    {
                        return;
                    }
                }
                Cycles += 1 + FetchCycles(0x20753a0u, 2, true) + FetchCycles(0x20753c0u, 10, true);
                // mov r1, #0
                ctx.R1 = 0u;
                // mov r0, r5
                ctx.R0 = ctx.R5;
                // mvn r1, r1
                ctx.R1 = ~ctx.R1;
                // add r0, r0, #0xa4
                ctx.R0 += 0xa4u;
                Write32(ctx.R0, ctx.R1);
                Cycles += ReadWordCycles(0x20753d8u);
                // ldr r0, __116
                ctx.R0 = 0x21046e0u;
                Write32(ctx.R5, ctx.R0);
                // add r0, r0, #0xA8
                ctx.R0 = ctx.R5 + 0xa8u;
                Write32(ctx.R0, ctx.R4);
                // add r0, r5, #0
                {
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint result = lhs + rhs;
                    // Adding zero only sets flags, so C and V come out clear, while N and Z
                    // reflect the object pointer returned in R0.
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = (uint)result < lhs;
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                }
                uint addr_2 = ctx.R13;
                ctx.R3 = Read32(addr_2);
                ctx.R4 = Read32(addr_2 + 4);
                ctx.R5 = Read32(addr_2 + 8);
                uint targetExpr = Read32(addr_2 + 12);
                Cycles -= SequentialSaving(addr_2, 4, false);
                ctx.R13 = addr_2 + 16;
                Cycles += JumpCycles(targetExpr, (targetExpr & 1) != 0);
                if ((targetExpr & ~1u) != __returnAddress)
                {
                    // The unsigned subtraction turns this into a range test covering 0x20753AE to
                    // 0x20753DB, this routine's own body. For example, a target of 0x20753C0 gives
                    // 0x12, which is within 0x2D, so it throws. Targets below 0x20753AE wrap to
                    // large values and pass.
                    if ((targetExpr & ~1u) - 0x20753aeu <= 0x2du)
                    {
                        throw JumpError(nameof(FUN_020753AC), 0x20753d2u, targetExpr);
                    }
                    uint lr = ctx.R14;
                    IndirectJump(ctx, targetExpr);
                    TailJump(ctx, lr, __returnAddress);
                }
                // Sets the CPSR T bit (bit 5) from bit 0 of the popped target, so an odd address
                // continues in Thumb state and an even one in ARM state.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (targetExpr & 1u) << 5, 0xFF);
            }
        }
    }
}
