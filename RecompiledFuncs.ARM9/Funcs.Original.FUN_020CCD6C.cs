/*
 * Saves R3 to R7 and the return address, keeps the incoming R0, R1 and R2 in R5, R4 and R6, and
 * calls FUN_020CBA8C. If that call leaves a nonzero R0, four more calls run in order. FUN_020CC7C8
 * gets R0 and R1 as zero, zero is stored at offset 24 from 35305256, FUN_020CBDBC follows, then
 * FUN_0201F8DC with R1 zero and FUN_020CC6F0 with R0 zero. A zero R0 skips all four. In both cases
 * a sign-extended halfword is chosen and passed with the saved R1 and R2 to FUN_020CC800. The
 * halfword is -1 if the saved R0 was 0xFFFFFFFF; otherwise it is the entry at 34574892 indexed by
 * the saved R0.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020CCD6C(RecompContext ctx)
            {
                Recomp.NoteEntry(34393452);
                uint link = ctx.R14 & ~1u;
                // There are seven resume points, one after each call, and a taken resume jumps
                // straight to the code that follows that call.
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393464)) goto L0;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393478)) goto L1;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393486)) goto L2;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393492)) goto L3;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393498)) goto L4;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393512)) goto L5;
                if (Recomp.HasPendingResume && Recomp.TakePendingResume(34393524)) goto L6;
                Cycles += FetchCycles(34393440, 6, true);
                Recomp.NoteBlock(ctx, 34393452);
                if (Cycles >= NextEvent) Recomp.HandleEvents(ctx, 34393452);
                uint addr = ctx.R13;
                Write32(addr - 24, ctx.R3);
                Write32(addr - 20, ctx.R4);
                Write32(addr - 16, ctx.R5);
                Write32(addr - 12, ctx.R6);
                Write32(addr - 8, ctx.R7);
                Write32(addr - 4, ctx.R14);
                // The six stores form one sequential block from the new stack top, and
                // SequentialSaving for it is deducted.
                Cycles -= SequentialSaving(addr - 24, 6, true);
                ctx.R13 = addr - 24;
                // The arguments are moved into R4 to R6, which the epilogue restores, so the steps
                // after the calls can still use them.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                uint value = ctx.R2;
                uint operand = 0u;
                uint result = value + operand;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < value;
                ctx.V = ((int)(value ^ result) & (int)(operand ^ result)) < 0;
                ctx.R6 = result;
                Cycles += JumpCycles(34388620, true);
                ctx.R14 = 34393465;
                Recomp.PushActiveCall(34393464);
                Funcs.FUN_020CBA8C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393464)) return;
                L0:
                Cycles += FetchCycles(34393440, 2, true);
                // Compares FUN_020CBA8C's R0 result with zero; only Z decides the branch, and a
                // zero result goes straight to L4.
                uint cmpValue = ctx.R0;
                uint cmpOperand = 0u;
                uint diff = cmpValue - cmpOperand;
                ctx.Z = diff == 0;
                ctx.C = cmpValue >= cmpOperand;
                ctx.V = ((int)(cmpValue ^ cmpOperand) & (int)(cmpValue ^ diff)) < 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(34393498, true);
                    goto L4;
                }
                Cycles += FetchCycles(34393440, 2, true) + FetchCycles(34393472, 3, true);
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                // R7 is set to zero here and kept across FUN_020CC7C8, then written at offset 24
                // after that call.
                uint moved = 0u;
                ctx.N = (int)moved < 0;
                ctx.Z = moved == 0;
                ctx.R7 = moved;
                Cycles += JumpCycles(34392008, true);
                ctx.R14 = 34393479;
                Recomp.PushActiveCall(34393478);
                Funcs.FUN_020CC7C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393478)) return;
                L1:
                Cycles += FetchCycles(34393472, 4, true);
                Cycles += ReadWordCycles(34393528);
                // R0 is left at 35305256 as the argument for FUN_020CBDBC.
                ctx.R0 = 35305256;
                Write32(ctx.R0 + 24, ctx.R7);
                Cycles += JumpCycles(34389436, true);
                ctx.R14 = 34393487;
                Recomp.PushActiveCall(34393486);
                Funcs.FUN_020CBDBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393486)) return;
                L2:
                Cycles += FetchCycles(34393472, 3, true);
                uint moved2 = 0u;
                ctx.N = (int)moved2 < 0;
                ctx.Z = moved2 == 0;
                ctx.R1 = moved2;
                Cycles += JumpCycles(33683676, true);
                ctx.R14 = 34393493;
                Recomp.PushActiveCall(34393492);
                Funcs.FUN_0201F8DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393492)) return;
                L3:
                Cycles += FetchCycles(34393472, 3, true);
                uint moved3 = 0u;
                ctx.N = (int)moved3 < 0;
                ctx.Z = moved3 == 0;
                ctx.R0 = moved3;
                Cycles += JumpCycles(34391792, true);
                ctx.R14 = 34393499;
                Recomp.PushActiveCall(34393498);
                Funcs.FUN_020CC6F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393498)) return;
                L4:
                Cycles += FetchCycles(34393472, 3, true) + FetchCycles(34393504, 1, true);
                ctx.R0 = 0u;
                // R0 becomes 0xFFFFFFFF, so the compare tests whether the first argument was -1;
                // only Z is updated.
                ctx.R0 = ~ctx.R0;
                uint cmpResult = ctx.R5 - ctx.R0;
                ctx.Z = cmpResult == 0;
                // On a match, R0 stays 0xFFFFFFFF, and the sign extension at L5 turns it into -1.
                if (ctx.Z) Cycles += JumpCycles(34393512, true);
                else
                {
                    Cycles += FetchCycles(34393504, 3, true);
                    Cycles += ReadWordCycles(34393532);
                    ctx.R0 = 34574892;
                    // Doubling the index selects a 16-bit entry: an argument of 3 reads the
                    // halfword at 34574892 + 6.
                    ctx.R1 = ctx.R5 << 1;
                    ctx.R0 = SignedHalfword(ctx.R0 + ctx.R1);
                }
                L5:
                Cycles += FetchCycles(34393504, 6, true);
                // A left shift by 16 followed by an arithmetic right shift by 16 sign-extends the
                // low halfword, so 0x00018000 becomes 0xFFFF8000.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R1 = ctx.R4;
                // Adding zero copies the saved third argument into R2 and sets N and Z from it; C
                // and V end false.
                uint value2 = ctx.R6;
                uint operand2 = 0u;
                uint result2 = value2 + operand2;
                ctx.N = (int)result2 < 0;
                ctx.Z = result2 == 0;
                ctx.C = result2 < value2;
                ctx.V = ((int)(value2 ^ result2) & (int)(operand2 ^ result2)) < 0;
                ctx.R2 = result2;
                Cycles += JumpCycles(34392064, true);
                ctx.R14 = 34393525;
                Recomp.PushActiveCall(34393524);
                Funcs.FUN_020CC800(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34393524)) return;
                L6:
                Cycles += 1 + FetchCycles(34393504, 1, true);
                // Restores R3 to R7 and pops the return address, undoing the six-word push.
                uint addr1 = ctx.R13;
                ctx.R3 = Read32(addr1);
                ctx.R4 = Read32(addr1 + 4);
                ctx.R5 = Read32(addr1 + 8);
                ctx.R6 = Read32(addr1 + 12);
                ctx.R7 = Read32(addr1 + 16);
                uint tmpPC = Read32(addr1 + 20);
                Cycles -= SequentialSaving(addr1, 6, false);
                ctx.R13 = addr1 + 24;
                Cycles += JumpCycles(tmpPC, (tmpPC & 1) != 0);
                if ((tmpPC & ~1u) != link)
                {
                    // A popped address equal to one of these two labels inside this routine
                    // continues there instead of leaving.
                    switch (tmpPC & ~1u)
                    {
                        case 34393498:
                            goto L4;
                        case 34393512:
                            goto L5;
                    }
                    // Any other popped address in [34393454, 34393536) throws; addresses outside
                    // that range go through IndirectJump and TailJump.
                    if (((tmpPC & ~1u) - 34393454) < 82) throw Recomp.JumpError("FUN_020CCD6C", 34393524, tmpPC);
                    uint linkTmp = ctx.R14;
                    Recomp.IndirectJump(ctx, tmpPC);
                    Recomp.TailJump(ctx, linkTmp, link);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmpPC & 1u) << 5), 255);
            }

        }

    }
}
