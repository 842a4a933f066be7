/*
 * Acts only on a value in R0 of 12, 13 or 14; any other value goes straight to the epilogue. For
 * an accepted value it calls FUN_0205E93C with the value and 0, then FUN_0205EC40 with the value
 * and 1. It then reads the signed byte at 0x0219F7D4 + value - 12, the table FUN_0203D790 and
 * FUN_0203D770 also use. If that byte is not negative it repeats FUN_0203D790's tail: FUN_020C9EC4
 * gets R4, 0x15 and the byte less 12, and R4 - 0x16 is written back to the entry. R4, R5 and R6
 * are saved with R14 in a sixteen-byte frame.
 */
using LibRecomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0203d7b8
        public static void FUN_0203D7B8(RecompContext ctx)
        {
            NoteEntry(0x0203d7b8);
            uint returnAddress = (uint)(ctx.R14 & ~(ulong)1);
            // Resume labels cover the points after each of the three calls and the shared epilogue
            // at 0x0203d7ee.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203d7cc))
                {
                    goto L_0203d7cc;
                }
                if (TakePendingResume(0x0203d7d4))
                {
                    goto L_0203d7d4;
                }
                if (TakePendingResume(0x0203d7ea))
                {
                    goto L_0203d7ea;
                }
                if (TakePendingResume(0x0203d7ee))
                {
                    goto L_0203d7ee;
                }
            }
            Cycles += FetchCycles(0x0203d7a0, 4, true);
            NoteBlock(ctx, 0x0203d7b8);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0203d7b8);
            }

            uint temp_sp = (uint)ctx.R13;
            uint temp_new_sp = temp_sp - 0x10;
            Write32(temp_new_sp, (uint)ctx.R4);
            Write32(temp_new_sp + 0x4, (uint)ctx.R5);
            Write32(temp_new_sp + 0x8, (uint)ctx.R6);
            Write32(temp_new_sp + 0xC, (uint)ctx.R14);
            Cycles -= SequentialSaving(temp_new_sp, 4, true);
            ctx.R13 = (uint)(temp_sp - 0x10);
            ctx.R5 = (uint)ctx.R0;
            uint temp_r0 = ctx.R5;
            uint num2 = 0xC;
            uint temp_r0_2 = temp_r0 - num2;
            ctx.N = (int)(temp_r0_2) < 0;
            ctx.Z = temp_r0_2 == 0x0;
            ctx.C = temp_r0 >= num2;
            ctx.V = (int)((temp_r0 ^ num2) & (temp_r0 ^ temp_r0_2)) < 0;
            // N != V after subtracting 12 is a signed less-than, so values below 12, including
            // 0xFFFFFFFF, exit without touching memory.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0203d7ee, true);
                goto L_0203d7ee;
            }
            Cycles += FetchCycles(0x0203d7c0, 2, true);
            uint temp_r0_3 = (uint)ctx.R5;
            uint num4 = 0xF;
            uint temp_r0_4 = temp_r0_3 - num4;
            ctx.N = (int)(temp_r0_4) < 0;
            ctx.Z = temp_r0_4 == 0x0;
            ctx.C = temp_r0_3 >= num4;
            ctx.V = (int)((temp_r0_3 ^ num4) & (temp_r0_3 ^ temp_r0_4)) < 0;
            // N == V after subtracting 15 is a signed greater-or-equal, so 15 and up exit as well,
            // leaving only 12 to 14.
            if (ctx.N == ctx.V)
            {
                Cycles += JumpCycles(0x0203d7ee, true);
                goto L_0203d7ee;
            }
            Cycles += FetchCycles(0x0203d7c0, 4, true);
            // R0 still holds the caller's value. R4 is zeroed here and becomes the first argument
            // of the later FUN_020C9EC4 call, so that argument is 0 only if R4 survives two calls
            // unchanged.
            ctx.R1 = 0x0;
            uint tempr0_2 = 0x0;
            ctx.N = (int)0x0 < 0;
            ctx.Z = tempr0_2 == 0x0;
            ctx.R4 = (uint)tempr0_2;
            Cycles += JumpCycles(0x0205e93c, true);
            ctx.R14 = 0x0203d7cd;
            PushActiveCall(0x0203d7cc);
            Funcs.FUN_0205E93C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d7cc))
            {
                return;
            }
        L_0203d7cc:
            Cycles += FetchCycles(0x0203d7c0, 4, true);
            uint temp_r5 = (uint)ctx.R5;
            uint tempr0_4 = temp_r5;
            uint num2_2 = 0x0;
            // Adding 0 copies R5 into R0 with ADDS flags; the MOVS of 1 into R1 then sets N and Z.
            uint tempr0_5 = tempr0_4 + num2_2;
            ctx.C = tempr0_5 < tempr0_4;
            ctx.V = (int)((tempr0_4 ^ tempr0_5) & (num2_2 ^ tempr0_5)) < 0;
            ctx.R0 = (uint)tempr0_5;
            uint tempr1_1 = 0x1;
            ctx.N = (int)tempr1_1 < 0;
            ctx.Z = tempr1_1 == 0x0;
            ctx.R1 = tempr1_1;
            Cycles += JumpCycles(0x0205ec40, true);
            ctx.R14 = 0x0203d7d5;
            PushActiveCall(0x0203d7d4);
            Funcs.FUN_0205EC40(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d7d4))
            {
                return;
            }
        L_0203d7d4:
            Cycles += FetchCycles(0x0203d7c0, 5, true);
            Cycles += ReadWordCycles(0x0203d7f0);
            ctx.R6 = 0x0219F7D4;
            // R5 becomes the table index: values 12, 13 and 14 read 0x0219F7D4, 0x0219F7D5 and
            // 0x0219F7D6.
            ctx.R5 = (uint)(ctx.R5 - 0xC);
            ctx.R2 = (uint)(sbyte)Read8((uint)(ctx.R6 + ctx.R5));
            uint temp_r2 = ctx.R2;
            uint tempr2_2 = 0x0;
            uint tempr2_3 = temp_r2 - tempr2_2;
            ctx.N = (int)(tempr2_3) < 0;
            ctx.Z = tempr2_3 == 0x0;
            ctx.C = temp_r2 >= tempr2_2;
            ctx.V = (int)((temp_r2 ^ tempr2_2) & (temp_r2 ^ tempr2_3)) < 0;
            // A negative byte, 0x80 to 0xFF, skips to the epilogue, so an entry already holding
            // 0xFF is left alone and FUN_020C9EC4 is not called.
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(0x0203d7ee, true);
                goto L_0203d7ee;
            }
            Cycles += FetchCycles(0x0203d7c0, 1, true) + FetchCycles(0x0203d7e0, 5, true);
            ctx.R0 = (uint)ctx.R4;
            ctx.R1 = 0x15;
            // For a byte of 14, R2 = 2; R4 is then loaded with 0x15 for the write-back after the
            // call.
            uint temp_r2_2 = temp_r2;
            uint num5 = 0xC;
            uint temp_r2_3 = temp_r2_2 - num5;
            ctx.C = temp_r2_2 >= num5;
            ctx.V = (int)((temp_r2_2 ^ num5) & (temp_r2_2 ^ temp_r2_3)) < 0;
            ctx.R2 = (uint)temp_r2_3;
            uint tempr4_1 = 0x15;
            ctx.N = (int)0x15 < 0;
            ctx.Z = tempr4_1 == 0x0;
            ctx.R4 = (uint)tempr4_1;
            Cycles += JumpCycles(0x020c9ec4, true);
            ctx.R14 = 0x0203d7eb;
            PushActiveCall(0x0203d7ea);
            Funcs.FUN_020C9EC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d7ea))
            {
                return;
            }
        L_0203d7ea:
            Cycles += FetchCycles(0x0203d7e0, 2, true);
            // If R4 still holds 0x15 after the call, 0x15 - 0x16 gives 0xFFFFFFFF, and its low
            // byte 0xFF is stored at the table index in R5.
            uint temp_r4_2 = (uint)ctx.R4;
            uint num5_2 = 0x16;
            uint temp_r4_3 = temp_r4_2 - num5_2;
            ctx.N = (int)(temp_r4_3) < 0;
            ctx.Z = temp_r4_3 == 0x0;
            ctx.C = temp_r4_2 >= num5_2;
            ctx.V = (int)((temp_r4_2 ^ num5_2) & (temp_r4_2 ^ temp_r4_3)) < 0;
            ctx.R4 = (uint)temp_r4_3;
            Write8((uint)(ctx.R6 + ctx.R5), (byte)ctx.R4);
        // The early exits and the completed path all meet here, and the pop overwrites R4, R5 and
        // R6 with the caller's values.
        L_0203d7ee:
            uint temp_r14;
            do
            {
                Cycles += 1L + FetchCycles(0x0203d7e0, 1, true);
                uint temp_new_sp_2 = (uint)ctx.R13;
                uint temp_sp_3 = temp_new_sp_2;
                ctx.R4 = Read32(temp_sp_3);
                ctx.R5 = Read32(temp_sp_3 + 4);
                ctx.R6 = Read32(temp_sp_3 + 8);
                temp_r14 = Read32(temp_sp_3 + 12);
                Cycles -= SequentialSaving(temp_sp_3, 4, false);
                ctx.R13 = (uint)(temp_new_sp_2 + 0x10);
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                // A return equal to the caller's R14 breaks out to the CPSR update. A return to
                // 0x0203d7ee repeats this block and pops another frame.
                if ((temp_r14 & ~(ulong)1) != returnAddress)
                {
                    uint temp_r14_3 = (uint)(temp_r14 & ~(ulong)1);
                    if (temp_r14_3 == 0x0203d7ee)
                    {
                        goto L_0203d7ee;
                    }
                    // Other addresses from 0x0203d7ba up to 0x0203d7f4 lie inside this routine and
                    // throw JumpError. The rest go through IndirectJump and TailJump, then break
                    // to the same CPSR update.
                    if (temp_r14_3 - 0x0203d7ba < 0x3A)
                    {
                        throw JumpError("FUN_0203D7B8", 0x0203d7ee, temp_r14);
                    }
                    uint returnAddressJ = (uint)ctx.R14;
                    IndirectJump(ctx, temp_r14);
                    TailJump(ctx, returnAddressJ, returnAddress);
                }
                break;
            }
            while(true);
            // The Thumb flag is taken from bit 0 of the return address before returning.
            ctx.WriteCPSR((ctx.CPSR & 4294967263)| ((temp_r14 & 1) << 5), 0xFF);
        }
    }
}
