/*
 * Sets several bytes and a word at fixed emulated addresses, then makes two calls, charging each
 * block's cost to Cycles. On entry it pushes R3 and R14 and sets the byte at 0x0219F80C + 7 to 1
 * if it reads as zero. It then writes 1 to 0x0219F7B6 and 0 to the word at 0x0219F7E0, and builds
 * FUN_02086C98's arguments from signed bytes at 0x0219F7CE. FUN_0205EB14 follows with 6 and 0, and
 * the epilogue pops the frame, returns 0 in R0 and checks where the popped return word leads.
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
        // 0x0203d710
        public static void FUN_0203D710(RecompContext ctx)
        {
            NoteEntry(0x0203d710);
            // Bit 0, the Thumb marker, is cleared so the epilogue can compare the popped return
            // word against the caller's R14.
            uint returnAddress = (uint)(ctx.R14 & ~(ulong)1);
            // A pending resume jumps straight to its label and skips the prologue, so no second
            // frame is pushed.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203d720))
                {
                    goto L_0203d720;
                }
                if (TakePendingResume(0x0203d748))
                {
                    goto L_0203d748;
                }
                if (TakePendingResume(0x0203d750))
                {
                    goto L_0203d750;
                }
            }
            Cycles += FetchCycles(0x0203d700, 6, true);
            NoteBlock(ctx, 0x0203d710);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0203d710);
            }

            uint temp_sp = (uint)ctx.R13;
            uint temp_new_sp = temp_sp - 0x8;
            Write32(temp_new_sp, (uint)ctx.R3);
            Write32(temp_new_sp + 0x4, (uint)ctx.R14);
            Cycles -= SequentialSaving(temp_new_sp, 2, true);
            ctx.R13 = (uint)(temp_sp - 0x8);
            Cycles += ReadWordCycles(0x0203d754);
            ctx.R1 = 0x0219F80C;
            ctx.R0 = 0x7;
            // The byte is sign-extended, so 0xFF reads as 0xFFFFFFFF and counts as nonzero; only
            // an exact zero is replaced by 1.
            ctx.R0 = (uint)(sbyte)Read8((uint)(ctx.R1 + ctx.R0));
            uint temp_r0 = ctx.R0;
            ctx.Z = temp_r0 == 0x0;
            if (!ctx.Z)
            {
                Cycles += JumpCycles(0x0203d720, true);
                goto L_0203d720;
            }
            Cycles += FetchCycles(0x0203d700, 2, true);
            ctx.R0 = 0x1;
            Write8((uint)(ctx.R1 + 0x7), (byte)ctx.R0);
        L_0203d720:
            Cycles += FetchCycles(0x0203d720, 16, true) + FetchCycles(0x0203d740, 4, true);
            Cycles += ReadWordCycles(0x0203d758);
            ctx.R0 = 0x0219F7B6;
            ctx.R1 = 0x1;
            Write8(ctx.R0, (byte)ctx.R1);
            Cycles += ReadWordCycles(0x0203d75C);
            ctx.R3 = 0x0219F7CE;
            Cycles += ReadWordCycles(0x0203d760);
            ctx.R0 = 0x0219F7E0;
            ctx.R2 = 0x0;
            Write32(ctx.R0, (uint)ctx.R2);
            // R1 still holds 1, so this reads the byte at 0x0219F7CF and copies it to 0x021A298C +
            // 0x1F.
            ctx.R1 = (uint)(sbyte)Read8((uint)(ctx.R3 + ctx.R1));
            Cycles += ReadWordCycles(0x0203d764);
            ctx.R0 = 0x021A298C;
            Write8((uint)(ctx.R0 + 0x1f), (byte)ctx.R1);
            ctx.R1 = (uint)(sbyte)Read8((uint)(ctx.R3 + ctx.R2));
            ctx.R2 = 0x2;
            ctx.R2 = (uint)(sbyte)Read8((uint)(ctx.R3 + ctx.R2));
            Cycles += ReadWordCycles(0x0203d768);
            ctx.R0 = 0x021A2990;
            // The byte at 0x0219F7D0 indexes a halfword table at 0x020E2E30: index 3 gives offset
            // 6, which is the halfword at 0x020E2E36.
            ctx.R3 = ctx.R2 << 1;
            Cycles += ReadWordCycles(0x0203d76C);
            ctx.R2 = 0x020E2E30;
            ctx.R2 = Halfword((uint)(ctx.R2 + ctx.R3));
            uint temp_r1 = ctx.R1;
            uint temp_r2 = ctx.R2;
            // The flags follow ADDS: a byte of 0xFF (-1) plus a halfword of 5 gives R1 = 4 with C
            // set and V clear.
            uint temp_r1_2 = temp_r1 + temp_r2;
            ctx.N = (int)temp_r1_2 < 0;
            ctx.Z = temp_r1_2 == 0x0;
            ctx.C = temp_r1_2 < temp_r1;
            ctx.V = (int)((temp_r1 ^ temp_r1_2) & (temp_r2 ^ temp_r1_2)) < 0;
            ctx.R1 = (uint)temp_r1_2;
            Cycles += JumpCycles(0x02086C98, true);
            ctx.R14 = 0x0203d749;
            PushActiveCall(0x0203d748);
            Funcs.FUN_02086C98(ctx);
            PopActiveCall();
            // If the callee leaves the state unwinding and TryResumeAt does not claim this return
            // point, the routine returns at once and skips its epilogue.
            if (IsUnwinding && !TryResumeAt(0x0203d748))
            {
                return;
            }
        L_0203d748:
            Cycles += FetchCycles(0x0203d740, 4, true);
            ctx.R0 = 0x6;
            uint tempr0_2 = 0x0;
            ctx.N = (int)0x0 < 0;
            ctx.Z = tempr0_2 == 0x0;
            ctx.R1 = (uint)tempr0_2;
            Cycles += JumpCycles(0x0205EB14, true);
            ctx.R14 = 0x0203d751;
            PushActiveCall(0x0203d750);
            Funcs.FUN_0205EB14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203d750))
            {
                return;
            }
        L_0203d750:
            Cycles += 1L + FetchCycles(0x0203d740, 2, true);
            uint temp_add = 0x0;
            ctx.N = (int)temp_add < 0;
            ctx.Z = temp_add == 0x0;
            ctx.R0 = temp_add;
            uint temp_sp_2 = (uint)ctx.R13;
            uint temp_sp_3 = temp_sp_2;
            ctx.R3 = Read32(temp_sp_3);
            uint temp_r14 = Read32(temp_sp_3 + 4);
            Cycles -= SequentialSaving(temp_sp_3, 2, false);
            ctx.R13 = (uint)(temp_sp_2 + 0x8);
            Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
            // A popped word of 0x0203d720 loops back to its label. Other addresses from 0x0203d712
            // up to 0x0203d770 throw JumpError, and the rest go through IndirectJump and TailJump.
            // The ulong subtraction makes addresses below 0x0203d712 wrap and fail the range test.
            if ((temp_r14 & ~(ulong)1) != returnAddress)
            {
                if ((temp_r14 & ~(ulong)1) == 0x0203d720)
                {
                    goto L_0203d720;
                }
                if ((temp_r14 & ~(ulong)1) - 0x0203d712 < 0x5E)
                {
                    throw JumpError("FUN_0203D710", 0x0203d752, temp_r14);
                }
                uint returnAddressJ = (uint)ctx.R14;
                IndirectJump(ctx, temp_r14);
                TailJump(ctx, returnAddressJ, returnAddress);
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb flag, and then sets it from bit 0 of
            // the popped return word.
            ctx.WriteCPSR((ctx.CPSR & 4294967263)| ((temp_r14 & 1) << 5), 0xFF);
        }
    }
}
