/*
 * Runs a Thumb routine on the ctx registers that takes an argument in R0 and reserves a 40-byte
 * local area below its pushed R3, R4, R5 and LR. It calls FUN_020A532C and builds a four-word
 * record at sp+12 from that result and the argument. It gets a value from FUN_020281F0 with R0 =
 * 0, then queries FUN_02032D04 on the record three times with R1 = 2, 1 and 0, storing the answers
 * at sp+8, sp+4 and sp+0. Those slots and a 12-byte area at sp+28 go to FUN_020290D4, then
 * FUN_02029164 gets the FUN_020281F0 value plus 300 and the same sp+28 pointer. It returns 0 in
 * R0.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;
using static RecompiledFuncs.ARM9.Funcs.Original;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02037564(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02037564u);
            // Entry return address without the Thumb bit, compared with the popped return address
            // at exit.
            var save = ctx.R14 & ~1u;
            // When a resume is pending for one of the return points below, execution goes straight
            // to that label and skips the work before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0203756eu)) goto L_0203756e;
                if (Recomp.TakePendingResume(0x0203757eu)) goto L_0203757e;
                if (Recomp.TakePendingResume(0x02037588u)) goto L_02037588;
                if (Recomp.TakePendingResume(0x02037592u)) goto L_02037592;
                if (Recomp.TakePendingResume(0x0203759cu)) goto L_0203759c;
                if (Recomp.TakePendingResume(0x020375acu)) goto L_020375ac;
                if (Recomp.TakePendingResume(0x020375b8u)) goto L_020375b8;
            }
            // 0x02037564 falls in the 32-byte span at 0x02037560; the block at L_0203757e crosses
            // into the next span, so it is charged in two parts, against 0x02037560 and
            // 0x02037580.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037560u, 5, true);
        Recomp.NoteBlock(ctx,0x02037564u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02037564u);

            uint sp4 = ctx.R13;
            uint sp0 = sp4 - 0x10u;
            Memory.Write32(sp0 + 0, ctx.R3);
            Memory.Write32(sp0 + 4, ctx.R4);
            Memory.Write32(sp0 + 8, ctx.R5);
            Memory.Write32(sp0 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp0, 4, true);
            ctx.R13 -= 0x10u;
            // After the 16-byte push, 40 more bytes are reserved, so locals sit at sp+0 to sp+39
            // and the saved registers start at sp+40.
            ctx.R13 -= 40u;
            uint addGr5 = ctx.R0;
            uint immGr5 = 0x00000000u;
            // The argument moves into R5, which under the ARM calling convention's callee-saved
            // rule survives the FUN_020A532C call.
            uint resGr5 = addGr5 + immGr5;
            ctx.N = (int)resGr5 < 0; ctx.Z = resGr5 == 0; ctx.C = (resGr5 < addGr5);
            ctx.V = (int)((addGr5 ^ resGr5) & (immGr5 ^ resGr5)) < 0;
            ctx.R5 = resGr5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, thumb: true);
            ctx.R14 = 0x0203756f;
            Recomp.PushActiveCall(0x0203756eu);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203756eu)) return;
    L_0203756e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037560u, 8, true);
            // Fills sp+12 to sp+27 as the record {result, argument, result, argument}: the
            // FUN_020A532C result goes to sp+12 and sp+20, the argument to sp+16 and sp+24, and R4
            // keeps a pointer to its start.
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            ctx.R4 = ctx.R13 + 0x0000000cu;
            uint movi = 0x00000000u;
            ctx.N = (int)movi < 0; ctx.Z = movi == 0; ctx.R0 = movi;
            Memory.Write32(ctx.R13 + 24, ctx.R5);
            Memory.Write32(ctx.R13 + 16, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281f0u, thumb: false);
            ctx.R14 = 0x0203757f;
            Recomp.PushActiveCall(0x0203757eu);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203757eu)) return;
    L_0203757e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037560u, 1, true) + CPUTiming.FetchCycles(0x02037580u, 4, true);
            // R5 now holds the FUN_020281F0 result instead of the argument; it is used again only
            // to form the FUN_02029164 argument.
            ctx.R5 = ctx.R0;
            uint addso28 = ctx.R4;
            uint imm28 = 0x00000000u;
            uint res28 = addso28 + imm28;
            // Only C and V are written here because the MOVS into R1 just after sets N and Z;
            // adding 0 leaves C and V clear.
            ctx.C = (res28 < addso28);
            ctx.V = (int)((addso28 ^ res28) & (imm28 ^ res28)) < 0;
            ctx.R0 = res28;
            // FUN_02032D04 is called three times with the record pointer in R0 and a selector in
            // R1 of 2, 1, then 0; the results go to sp+8, sp+4 and sp+0 in that order.
            uint movi28 = 0x00000002u;
            ctx.N = (int)movi28 < 0; ctx.Z = movi28 == 0; ctx.R1 = movi28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, thumb: true);
            ctx.R14 = 0x02037589;
            Recomp.PushActiveCall(0x02037588u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037588u)) return;
    L_02037588:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037580u, 5, true);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint addso24 = ctx.R4;
            uint imm24 = 0x00000000u;
            uint res24 = addso24 + imm24;
            ctx.C = (res24 < addso24);
            ctx.V = (int)((addso24 ^ res24) & (imm24 ^ res24)) < 0;
            ctx.R0 = res24;
            uint movi24 = 0x00000001u;
            ctx.N = (int)movi24 < 0; ctx.Z = movi24 == 0; ctx.R1 = movi24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, thumb: true);
            ctx.R14 = 0x02037593;
            Recomp.PushActiveCall(0x02037592u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02037592u)) return;
    L_02037592:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037580u, 5, true);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            uint addso20 = ctx.R4;
            uint imm20 = 0x00000000u;
            uint res20 = addso20 + imm20;
            ctx.C = (res20 < addso20);
            ctx.V = (int)((addso20 ^ res20) & (imm20 ^ res20)) < 0;
            ctx.R0 = res20;
            uint movi20 = 0x00000000u;
            ctx.N = (int)movi20 < 0; ctx.Z = movi20 == 0; ctx.R1 = movi20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032d04u, thumb: true);
            ctx.R14 = 0x0203759d;
            Recomp.PushActiveCall(0x0203759cu);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203759cu)) return;
    L_0203759c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02037580u, 2, true) + CPUTiming.FetchCycles(0x020375a0u, 6, true);
            // R4 is repointed at sp+28 so the same address survives the next call and can be
            // passed again to FUN_02029164.
            ctx.R4 = ctx.R13 + 0x0000001cu;
            // The third result must be stored at sp+0 before the call, because R1 passes sp itself
            // as a pointer to that slot.
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            uint addso1C = ctx.R4;
            uint imm1C = 0x00000000u;
            uint res1C = addso1C + imm1C;
            ctx.N = (int)res1C < 0; ctx.Z = res1C == 0; ctx.C = (res1C < addso1C);
            ctx.V = (int)((addso1C ^ res1C) & (imm1C ^ res1C)) < 0;
            ctx.R0 = res1C;
            // FUN_020290D4 gets R0 = sp+28, R1 = sp+0, R2 = sp+4 and R3 = sp+8, that is, the slots
            // holding the answers for selectors 0, 1 and 2.
            ctx.R1 = ctx.R13;
            ctx.R2 = ctx.R13 + 0x00000004u;
            ctx.R3 = ctx.R13 + 0x00000008u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020290d4u, thumb: false);
            ctx.R14 = 0x020375ad;
            Recomp.PushActiveCall(0x020375acu);
            Funcs.FUN_020290D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020375acu)) return;
    L_020375ac:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020375a0u, 6, true);
            // 0x4b << 2 is 300 (0x12C), so R0 becomes the FUN_020281F0 result plus 300; for
            // example, a result of 0x02100000 gives 0x0210012C.
            ctx.R0 = 0x0000004bu;
            ctx.R0 = ctx.R0 << 0x02;
            ctx.R0 = ctx.R5 + ctx.R0;
            uint addsoA0 = ctx.R4;
            uint immA0 = 0x00000000u;
            uint resA0 = addsoA0 + immA0;
            ctx.N = (int)resA0 < 0; ctx.Z = resA0 == 0; ctx.C = (resA0 < addsoA0);
            ctx.V = (int)((addsoA0 ^ resA0) & (immA0 ^ resA0)) < 0;
            ctx.R1 = resA0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, thumb: false);
            ctx.R14 = 0x020375b9;
            Recomp.PushActiveCall(0x020375b8u);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020375b8u)) return;
    L_020375b8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020375a0u, 3, true);
            uint movio = 0x00000000u;
            ctx.N = (int)movio < 0; ctx.Z = movio == 0; ctx.R0 = movio;
            // The 40-byte local area must be released before the pop, so the reads land on the
            // pushed registers.
            ctx.R13 = ctx.R13 + 0x00000028u;
            uint sp8 = ctx.R13;
            uint sp2 = sp8;
            ctx.R3 = Memory.Read32(sp2 + 0);
            ctx.R4 = Memory.Read32(sp2 + 4);
            ctx.R5 = Memory.Read32(sp2 + 8);
            uint spRet8 = Memory.Read32(sp2 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 4, false);
            ctx.R13 = sp8 + 0x10u;
            Scheduler.Cycles += CPUTiming.JumpCycles(spRet8, (spRet8 & 1u) != 0);
            // A popped return address other than the entry one is handled as a jump: with no
            // labels to match, addresses from 0x02037566 up to 0x020375BE (0x02037566 + 88) raise
            // a JumpError, and others go through IndirectJump and TailJump.
            if ((spRet8 & 0xFFFFFFFEu) != save)
            {
                switch (spRet8 & ~1u)
                {
                    default:
                        if (((spRet8 & ~1u) - 0x02037566u) < 88u) throw Recomp.JumpError("FUN_02037564", 0x020375bcu, spRet8);
                        var saveRet8 = ctx.R14;
                        Recomp.IndirectJump(ctx, spRet8);
                        Recomp.TailJump(ctx, saveRet8, save);
                        break;
                }
            }
            // A popped address with bit 0 set, such as 0x0203753b, leaves the Thumb flag on; with
            // bit 0 clear it ends up off.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((spRet8 & 1u) << 5), 0xFFu);
        }
    }
}
