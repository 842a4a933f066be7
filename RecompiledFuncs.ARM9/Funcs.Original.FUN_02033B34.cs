/*
 * Splits the signed value in R0 into two words. They go to offsets 512 and 516 of the table whose
 * address is held in the word at 0x0219E1EC, and each part is produced by a call to FUN_020185E8
 * with R1 = 10. A non-negative value makes two calls: the R0 result of the first goes to offset
 * 512, and the R1 left by the second goes to offset 516. A negative value stores 10 at offset 512
 * instead, negates itself and makes only the second call. R4 carries the value across the calls
 * and is saved and restored around the routine.
 */
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02033B34(LibRecomp.RecompContext ctx)
        {
            NoteEntry(0x02033B34);
            // Bit 0 marks Thumb state, so it is cleared before this is compared with the address
            // popped at the end.
            uint __ret = (ctx.R14 & ~1u);
            // After an unwind, execution restarts at the pending block: two branch targets and the
            // two points just after the calls.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x02033B4A)) goto L0;
                if (TakePendingResume(0x02033B50)) goto L1;
                if (TakePendingResume(0x02033B5A)) goto L2;
                if (TakePendingResume(0x02033B62)) goto L3;
            }
            Cycles += FetchCycles(0x02033B20, 3, true);
            NoteBlock(ctx, 0x02033B34);
            // 	push r4, r14
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x02033B34);
            {
                var addr = ctx.R13 - 0x8;
                Write32(addr + 0, ctx.R4);
                Write32(addr + 4, ctx.R14);
                Cycles -= SequentialSaving(addr, 2, true);
                ctx.R13 -= 0x8;
            }
            // 	adds r4, r0, #0x0
            {
                uint a=ctx.R0, b=0x0, r=a+b;
                ctx.N=(int)r<0;
                // With an added zero this carry is always false. N alone picks the branch below.
                ctx.C=(uint.MaxValue - a)<b;
                ctx.V=(((a^r)&(b^r))&0x80000000u)!=0;
                ctx.R4 = r;
            }
            // 	bpl _02033B4A
            if (!ctx.N)
            {
                Cycles += JumpCycles(0x02033B4A, true);
            }
            else
            {
                // A negative input skips the first call and writes 10 to offset 512 (2 << 8) of
                // the table.
                Cycles += FetchCycles(0x02033B20, 3, true) + FetchCycles(0x02033B40, 5, true);
                Cycles += ReadWordCycles(0x02033B70);
                ctx.R0 = 0x0219E1EC;
                ctx.R2 = 0xA;
                ctx.R1 = Word(ctx.R0);
                ctx.R0 = 0x2;
                ctx.R0 <<= 0x8;
                Write32((ctx.R1 + ctx.R0), ctx.R2);
                // Two's-complement negation turns -7 into 7, while 0x80000000 negates to itself
                // and stays negative.
                ctx.R4 = unchecked(0 - ctx.R4);
                Cycles += JumpCycles(0x02033B5A, true);
                goto L2;
            }
            L0:
            Cycles += FetchCycles(0x02033B40, 3, true);
            ctx.N=(int)(0xAu)<0;
            ctx.Z=(0xAu)==0;
            ctx.R1 = 0xA;
            // 	bl _020185E8
            Cycles += JumpCycles(0x020185E8, false);
            {ctx.R14=0x02033B51;PushActiveCall(0x02033B50);Funcs.FUN_020185E8(ctx);PopActiveCall();if (IsUnwinding && !TryResumeAt(0x02033B50)) return;}
            L1:
            Cycles += FetchCycles(0x02033B40, 5, true);
            Cycles += ReadWordCycles(0x02033B70);
            ctx.R1 = 0x0219E1EC;
            ctx.R2 = Word(ctx.R1);
            ctx.R1 = 0x2;
            ctx.R1 <<= 0x8;
            Write32((ctx.R2 + ctx.R1), ctx.R0);
            L2:
            Cycles += FetchCycles(0x02033B40, 3, true) + FetchCycles(0x02033B60, 1, true);
            // 	adds r0, r4, #0x0
            {
                // R4 holds the original or negated value, which becomes the argument of the second
                // call.
                uint a=ctx.R4, b=0x0, r=a+b;
                ctx.C=r<a;
                ctx.V=(((a^r)&(b^r))&0x80000000u)!=0;
                ctx.R0 = r;
            }
            ctx.N=(int)(0xAu)<0;
            ctx.Z=(0xAu)==0;
            ctx.R1 = 0xA;
            // 	bl _020185E8
            Cycles += JumpCycles(0x020185E8, false);
            {ctx.R14=0x02033B63;PushActiveCall(0x02033B62);Funcs.FUN_020185E8(ctx);PopActiveCall();if (IsUnwinding && !TryResumeAt(0x02033B62)) return;}
            L3:
            Cycles += 1 + FetchCycles(0x02033B60, 6, true);
            Cycles += ReadWordCycles(0x02033B70);
            // 	ldr r0, =0x219E1EC
            ctx.R0 = 0x0219E1EC;
            ctx.R2 = Word(ctx.R0);
            // 	mov r0, #0x81
            ctx.R0 = 0x81;
            // 	lsl r0, r0, #0x2
            {
                // 0x81 << 2 = 0x204 = 516. C takes bit 30, the last bit shifted out.
                uint r = ctx.R0 << 0x2;
                ctx.N=((int)r)<0;
                ctx.Z=(r)==0;
                ctx.C=(ctx.R0&0x40000000)!=0;
                ctx.R0 = r;
            }
            // 	str r1, [r2, r0]
            Write32((ctx.R2 + ctx.R0), ctx.R1);
            // 	pop r4, r15
            {
                var addr = ctx.R13;
                ctx.R4 = Read32(addr + 0);
                var __r0val = Read32(addr + 4);
                Cycles -= SequentialSaving(addr, 2, false);
                ctx.R13 = addr + 0x8;
                Cycles += JumpCycles(__r0val, (__r0val & 1u) != 0);
                if ((__r0val & ~1u) != __ret)
                {
                    // A popped address on L0 or L2 re-enters that block instead of returning.
                    switch (__r0val & ~1u)
                    {
                        case 0x02033B4A: goto L0;
                        case 0x02033B5A: goto L2;
                    }
                    // The unsigned subtraction tests 0x02033B36 through 0x02033B73 in one compare,
                    // because lower addresses wrap to large values.
                    if (((__r0val & ~1u) - 0x02033B36u) < 0x3Eu) throw JumpError("FUN_02033B34", 0x02033B6C, __r0val);
                    var __lr = ctx.R14;
                    IndirectJump(ctx, __r0val); TailJump(ctx, __lr, __ret);
                }
                // CPSR bit 5 is set from bit 0 of the popped address, which keeps the caller's
                // Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__r0val & 1u) << 5), 0xFF);
            }
        }
    }
}
