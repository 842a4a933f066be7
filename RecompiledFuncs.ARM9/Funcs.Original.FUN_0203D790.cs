/*
 * Takes a table index in R0 and calls FUN_0205E93C with index + 12 and 0. It then calls
 * FUN_020C9EC4 with R0 = 0, R1 = 0x15 and R2 set to the signed byte at 0x0219F7D4 + index, less
 * 12. Afterwards it writes R4 - 0x16 into that byte, which is 0xFF if R4 still holds the 0x15 set
 * before the call. R4, R5 and R6 carry 0x15, the index and the table base across the calls, so
 * they are saved with R14 in a sixteen-byte frame.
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
        // 0x0203d790
        public static void FUN_0203D790(RecompContext ctx)
        {
            NoteEntry(0x0203d790);
            uint returnAddress = (uint)(ctx.R14 & ~(ulong)1);
            // Resume labels sit just after each of the two calls.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203d79c))
                {
                    goto L_0203d79c;
                }
                if (TakePendingResume(0x0203d7ac))
                {
                    goto L_0203d7ac;
                }
            }
            Cycles += FetchCycles(0x0203d780, 6, true);
            NoteBlock(ctx, 0x0203d790);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0203d790);
            }

            uint temp_sp = (uint)ctx.R13;
            uint temp_new_sp = temp_sp - 0x10;
            Write32(temp_new_sp, (uint)ctx.R4);
            Write32(temp_new_sp + 0x4, (uint)ctx.R5);
            Write32(temp_new_sp + 0x8, (uint)ctx.R6);
            Write32(temp_new_sp + 0xC, (uint)ctx.R14);
            Cycles -= SequentialSaving(temp_new_sp, 4, true);
            ctx.R13 = (uint)(temp_sp - 0x10);
            // R5 keeps the index; for index 1 the first call gets R0 = 13 and R1 = 0.
            ctx.R5 = (uint)ctx.R0;
            uint temp_r0 = ctx.R0;
            uint num2 = 0xC;
            // C and V come from the add, while N and Z come from the MOVS of 0 into R1.
            uint temp_r0_2 = temp_r0 + num2;
            ctx.C = temp_r0_2 < temp_r0;
            ctx.V = (int)((temp_r0 ^ temp_r0_2) & (num2 ^ temp_r0_2)) < 0;
            ctx.R0 = (uint)temp_r0_2;
            uint tempr0_2 = 0x0;
            ctx.N = (int)0x0 < 0;
            ctx.Z = tempr0_2 == 0x0;
            ctx.R1 = (uint)tempr0_2;
            Cycles += JumpCycles(0x0205e93c, true);
            ctx.R14 = 0x0203d79d;
            PushActiveCall(0x0203d79c);
            Funcs.FUN_0205E93C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d79c))
            {
                return;
            }
        L_0203d79c:
            Cycles += FetchCycles(0x0203d780, 2, true) + FetchCycles(0x0203d7a0, 6, true);
            Cycles += ReadWordCycles(0x0203d7b4);
            ctx.R6 = 0x0219F7D4;
            // R0 is reset to 0, so FUN_0205E93C's result does not reach the second call.
            ctx.R0 = 0x0;
            ctx.R2 = (uint)(sbyte)Read8((uint)(ctx.R6 + ctx.R5));
            ctx.R1 = 0x15;
            ctx.R4 = 0x15;
            uint temp_r2 = ctx.R2;
            uint num3 = 0xC;
            // A stored 20 gives R2 = 8; a stored 0xFF gives 0xFFFFFFF3 with N set.
            uint temp_r2_2 = temp_r2 - num3;
            ctx.N = (int)(temp_r2_2) < 0;
            ctx.Z = temp_r2_2 == 0x0;
            ctx.C = temp_r2 >= num3;
            ctx.V = (int)((temp_r2 ^ num3) & (temp_r2 ^ temp_r2_2)) < 0;
            ctx.R2 = (uint)temp_r2_2;
            Cycles += JumpCycles(0x020c9ec4, true);
            ctx.R14 = 0x0203d7ad;
            PushActiveCall(0x0203d7ac);
            Funcs.FUN_020C9EC4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d7ac))
            {
                return;
            }
        L_0203d7ac:
            Cycles += 1L + FetchCycles(0x0203d7a0, 3, true);
            uint temp_r4 = (uint)ctx.R4;
            uint num5 = 0x16;
            // From R4 = 0x15 the SUBS yields 0xFFFFFFFF with N set and C clear. Its low byte is
            // stored to the entry whose value was passed to the call.
            uint temp_r4_2 = temp_r4 - num5;
            ctx.N = (int)(temp_r4_2) < 0;
            ctx.Z = temp_r4_2 == 0x0;
            ctx.C = temp_r4 >= num5;
            ctx.V = (int)((temp_r4 ^ num5) & (temp_r4 ^ temp_r4_2)) < 0;
            ctx.R4 = (uint)temp_r4_2;
            Write8((uint)(ctx.R6 + ctx.R5), (byte)ctx.R4);
            uint temp_new_sp_2 = (uint)ctx.R13;
            uint temp_sp_3 = temp_new_sp_2;
            ctx.R4 = Read32(temp_sp_3);
            ctx.R5 = Read32(temp_sp_3 + 4);
            ctx.R6 = Read32(temp_sp_3 + 8);
            uint temp_r14 = Read32(temp_sp_3 + 12);
            Cycles -= SequentialSaving(temp_sp_3, 4, false);
            ctx.R13 = (uint)(temp_new_sp_2 + 0x10);
            Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
            if ((temp_r14 & ~(ulong)1) != returnAddress)
            {
                uint temp_r14_2 = (uint)(temp_r14 & ~(ulong)1);
                // Returns from 0x0203d792 up to 0x0203d7b8 land inside this routine and throw
                // JumpError, since no label here is re-entered. Other addresses go through
                // IndirectJump and TailJump.
                if (temp_r14_2 - 0x0203d792 < 0x26)
                {
                    throw JumpError("FUN_0203D790", 0x0203d7b0, temp_r14);
                }
                uint returnAddressJ = (uint)ctx.R14;
                IndirectJump(ctx, temp_r14);
                TailJump(ctx, returnAddressJ, returnAddress);
            }
            // The Thumb flag is restored from bit 0 of the return address, as in the routines
            // above.
            ctx.WriteCPSR((ctx.CPSR & 4294967263)| ((temp_r14 & 1) << 5), 0xFF);
        }
    }
}
