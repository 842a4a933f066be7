/*
 * Counts how many of the three signed bytes at 0x0219F7D4 to 0x0219F7D6 differ from 0xFF (-1) and
 * returns the count, 0 to 3, in R0. R4 is the loop index, R3 the table base and R1 the -1 it
 * compares against. R4 and R14 are saved on the emulated stack around the loop. FUN_0203D790 and
 * FUN_0203D7B8 write into the same table.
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
        // 0x0203d770
        public static void FUN_0203D770(RecompContext ctx)
        {
            NoteEntry(0x0203d770);
            uint returnAddress = (uint)(ctx.R14 & ~(ulong)1);
            // Either loop label can be a resume target, which enters without the prologue or the
            // register setup.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203d77a))
                {
                    goto L_0203d77a;
                }
                if (TakePendingResume(0x0203d782))
                {
                    goto L_0203d782;
                }
            }
            Cycles += FetchCycles(0x0203d760, 5, true);
            NoteBlock(ctx, 0x0203d770);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0203d770);
            }

            uint temp_sp = (uint)ctx.R13;
            uint temp_new_sp = temp_sp - 0x8;
            Write32(temp_new_sp, (uint)ctx.R4);
            Write32(temp_new_sp + 0x4, (uint)ctx.R14);
            Cycles -= SequentialSaving(temp_new_sp, 2, true);
            ctx.R13 = (uint)(temp_sp - 0x8);
            ctx.R0 = 0x0;
            Cycles += ReadWordCycles(0x0203d78c);
            ctx.R3 = 0x0219F7D4;
            ctx.R4 = 0x0;
            // 0 - 1 wraps to 0xFFFFFFFF, which is what a sign-extended 0xFF byte reads as.
            ctx.R1 = (uint)(ctx.R0 - 0x1);
        L_0203d77a:
            Cycles += FetchCycles(0x0203d760, 3, true);
            // The event check repeats on every pass, so HandleEvents can run between the three
            // reads.
            NoteBlock(ctx, 0x0203d77a);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x0203d77a);
            }
            ctx.R2 = (uint)(sbyte)Read8((uint)(ctx.R3 + ctx.R4));
            uint temp_r2 = ctx.R2;
            uint tempr2_2 = temp_r2 - ctx.R1;
            ctx.Z = tempr2_2 == 0x0;
            // Only a byte equal to -1 skips the increment; bytes 0x05, 0xFF, 0x00 give R0 = 2.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x0203d782, true);
                goto L_0203d782;
            }
            Cycles += FetchCycles(0x0203d780, 1, true);
            ctx.R0 = (uint)(ctx.R0 + 0x1);
            uint temp_r14;
            uint temp_r14_3;
        L_0203d782:
            do
            {
                Cycles += FetchCycles(0x0203d780, 3, true);
                ctx.R4 = (uint)(ctx.R4 + 0x1);
                uint tempr4_1 = ctx.R4;
                uint num3 = 0x3;
                uint tempr4_2 = tempr4_1 - num3;
                ctx.N = (int)(tempr4_2) < 0;
                ctx.Z = tempr4_2 == 0x0;
                ctx.C = tempr4_1 >= num3;
                ctx.V = (int)((tempr4_1 ^ num3) & (tempr4_1 ^ tempr4_2)) < 0;
                // !N != !V equals N != V, a signed less-than against 3, so R4 = 1 and 2 loop back
                // and R4 = 3 falls through.
                if (!ctx.N != !ctx.V)
                {
                    Cycles += JumpCycles(0x0203d77a, true);
                    goto L_0203d77a;
                }
                Cycles += 1L + FetchCycles(0x0203d780, 1, true);
                uint temp_new_sp_2 = (uint)ctx.R13;
                uint temp_sp_3 = temp_new_sp_2;
                ctx.R4 = Read32(temp_sp_3);
                temp_r14 = Read32(temp_sp_3 + 4);
                Cycles -= SequentialSaving(temp_sp_3, 2, false);
                ctx.R13 = (uint)(temp_new_sp_2 + 0x8);
                Cycles += JumpCycles(temp_r14, (temp_r14 & 1) != 0);
                // A return to the caller's R14 goes to the CPSR update. A return to 0x0203d77a
                // re-enters the loop head, and 0x0203d782 repeats this block and pops another
                // frame.
                if ((temp_r14 & ~(ulong)1) == returnAddress)
                {
                    goto L_0203d83c;
                }
                temp_r14_3 = (uint)(temp_r14 & ~(ulong)1);
                if (temp_r14_3 == 0x0203d77a)
                {
                    goto L_0203d77a;
                }
            }
            while (temp_r14_3 == 0x0203d782);
            // Remaining addresses from 0x0203d772 up to 0x0203d790 lie inside this routine and
            // throw JumpError; others go through IndirectJump and TailJump.
            if ((temp_r14 & ~(ulong)1) - 0x0203d772 < 0x1E)
            {
                throw JumpError("FUN_0203D770", 0x0203d788, temp_r14);
            }
            uint returnAddressJ = (uint)ctx.R14;
            IndirectJump(ctx, temp_r14);
            TailJump(ctx, returnAddressJ, returnAddress);
        L_0203d83c:
            ctx.WriteCPSR((ctx.CPSR & 4294967263)| ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
}
