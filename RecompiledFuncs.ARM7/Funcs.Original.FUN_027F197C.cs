/*
 * Holds two continuations of FUN_027F18D8. static_2_027F192C is the path taken when bit 0 of the
 * argument's halfword is clear. FUN_027F197C is the epilogue that pops the R3, R4, R5 and R14
 * pushed there and returns. static_2_027F192C passes R0 to FUN_027EC428, keeps the result in R4,
 * and hands it to FUN_027F17E0 unless it is 0xFF. It goes further only when the halfword at
 * *(0x027F1984) + 0x32E is 1 and FUN_027ECB04 returns 0x40 for R4. In that case it calls
 * FUN_027EC764 with the low 16 bits of R4 and 0x20, then FUN_027F1588. Every exit, early or not,
 * goes through FUN_027F197C.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void static_2_027F192C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F192C);
            uint entryReturn = ctx.R14 & ~1u;
            // Resumes are accepted at four return addresses, and each one skips everything before
            // its label. The return from FUN_027F1588 is handled only by the TryResumeAt at that
            // call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F1930)) goto resume027F1930;
                if (Recomp.TakePendingResume(0x027F1940)) goto resume027F1940;
                if (Recomp.TakePendingResume(0x027F1960)) goto resume027F1960;
                if (Recomp.TakePendingResume(0x027F1978)) goto resume027F1978;
            }

            Scheduler.Cycles += 4L;
            Recomp.NoteBlock(ctx, 0x027F192C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F192C);
            /* 027F192C: BL FUN_027ec428 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F1930;
            Recomp.PushActiveCall(0x027F1930);
            Funcs.FUN_027EC428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1930)) return;
            resume027F1930:;
            /* 027F1930: MOV R4, R0 */
            Scheduler.Cycles += 12L;
            // R4 keeps the result of FUN_027EC428 across every call that follows.
            ctx.R4 = ctx.R0;
            /* 027F1934: CMP R4, #0xff */
            {
                uint lhs_027F1934 = ctx.R4;
                uint rhs_027F1934 = 0xFFu;
                uint res_027F1934 = lhs_027F1934 - rhs_027F1934;
                ctx.N = (int)res_027F1934 < 0;
                ctx.Z = res_027F1934 == 0u;
                ctx.C = lhs_027F1934 >= rhs_027F1934;
                ctx.V = ((int)((lhs_027F1934 ^ rhs_027F1934) & (lhs_027F1934 ^ res_027F1934)) < 0);
            }
            /* 027F1938: BEQ LAB_027F1940 */
            if (ctx.Z)
            {
                // A result of 0xFF skips FUN_027F17E0. Any other result is still in R0 and is
                // passed to it unchanged.
                Scheduler.Cycles += 22L;
            }
            else
            {
                /* 027F193C: BL FUN_027f17e0 */
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F1940;
                Recomp.PushActiveCall(0x027F1940);
                Funcs.FUN_027F17E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1940)) return;
            }
            resume027F1940:;
            /* 027F1940: LDR R0, [DAT_027f1984] */
            Scheduler.Cycles += 30L;
            // The word at 0x027F1984 is loaded through twice to get the base, then the halfword at
            // base+0x32E is read.
            ctx.R0 = Loads.Word(0x027F1984u);
            /* 027F1944: LDR R0, [R0, #0x0] */
            ctx.R0 = Loads.Word(ctx.R0);
            /* 027F1948: ADD R0, R0, #0x300 */
            ctx.R0 = ctx.R0 + 0x300u;
            /* 027F194C: LDRH R0, [R0, #0x2e] */
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x2Eu);
            /* 027F1950: CMP R0, #0x1 */
            {
                uint lhs_027F1950 = ctx.R0;
                uint rhs_027F1950 = 0x1u;
                uint res_027F1950 = lhs_027F1950 - rhs_027F1950;
                ctx.N = (int)res_027F1950 < 0;
                ctx.Z = res_027F1950 == 0u;
                ctx.C = lhs_027F1950 >= rhs_027F1950;
                ctx.V = ((int)((lhs_027F1950 ^ rhs_027F1950) & (lhs_027F1950 ^ res_027F1950)) < 0);
            }
            /* 027F1954: BNE FUN_027f197c */
            if (!ctx.Z)
            {
                // Any value other than 1 ends the routine through the epilogue via a tail call.
                Scheduler.Cycles += 22L;
                uint ret_027F1954 = ctx.R14;
                Funcs.FUN_027F197C(ctx);
                Recomp.TailJump(ctx, ret_027F1954, entryReturn);
                return;
            }
            /* 027F1958: MOV R0, R4 */
            Scheduler.Cycles += 8L;
            // FUN_027ECB04 is given the value kept in R4.
            ctx.R0 = ctx.R4;
            /* 027F195C: BL FUN_027ecb04 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F1960;
            Recomp.PushActiveCall(0x027F1960);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1960)) return;
            resume027F1960:;
            /* 027F1960: CMP R0, #0x40 */
            Scheduler.Cycles += 8L;
            {
                uint lhs_027F1960 = ctx.R0;
                uint rhs_027F1960 = 0x40u;
                uint res_027F1960 = lhs_027F1960 - rhs_027F1960;
                ctx.N = (int)res_027F1960 < 0;
                ctx.Z = res_027F1960 == 0u;
                ctx.C = lhs_027F1960 >= rhs_027F1960;
                ctx.V = ((int)((lhs_027F1960 ^ rhs_027F1960) & (lhs_027F1960 ^ res_027F1960)) < 0);
            }
            /* 027F1964: BNE FUN_027f197c */
            if (!ctx.Z)
            {
                // Only a result of exactly 0x40 continues; anything else goes to the epilogue.
                Scheduler.Cycles += 22L;
                uint ret_027F1964 = ctx.R14;
                Funcs.FUN_027F197C(ctx);
                Recomp.TailJump(ctx, ret_027F1964, entryReturn);
                return;
            }
            /* 027F1968: MOV R0, R4, LSL #0x10 */
            Scheduler.Cycles += 16L;
            // Shifting left and then right by 16 keeps the low 16 bits of R4: 0x00012345 becomes
            // 0x2345, which goes to FUN_027EC764 with R1 = 0x20.
            ctx.R0 = ctx.R4 << 0x10;
            /* 027F196C: MOV R0, R0, LSR #0x10 */
            ctx.R0 = ctx.R0 >> 0x10;
            /* 027F1970: MOV R1, #0x20 */
            ctx.R1 = 0x20u;
            /* 027F1974: BL FUN_027ec764 */
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F1978;
            Recomp.PushActiveCall(0x027F1978);
            Funcs.FUN_027EC764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F1978)) return;
            resume027F1978:;
            /* 027F1978: BL FUN_027f1588 */
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F197C;
            Recomp.PushActiveCall(0x027F197C);
            Funcs.FUN_027F1588(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F197C)) return;
            // The normal end of this method also falls into the epilogue, by a direct call with no
            // TailJump.
            Funcs.FUN_027F197C(ctx);
        }

        /// <summary>
        /// Expects R13 to point at the four words pushed by FUN_027F18D8.
        /// </summary>
        public static void FUN_027F197C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F197C);
            uint entryReturn = ctx.R14 & ~1u;
            /* 027F197C: LDMIA R13!, {R3, R4, R5, R14} */
            Scheduler.Cycles += 10L;
            Recomp.NoteBlock(ctx, 0x027F197C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027F197C);
            // Pops R3, R4, R5 and R14 from the 16 bytes at R13, restoring the values FUN_027F18D8
            // saved, and raises R13 by 16.
            uint addr_027F197C = ctx.R13;
            uint addr_context_027F197C = addr_027F197C;
            ctx.R3 = Memory.Read32(addr_context_027F197C);
            ctx.R4 = Memory.Read32(addr_context_027F197C + 4u);
            ctx.R5 = Memory.Read32(addr_context_027F197C + 8u);
            ctx.R14 = Memory.Read32(addr_context_027F197C + 12u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(addr_context_027F197C, 4);
            ctx.R13 = addr_027F197C + 16u;
            /* 027F1980: BX R14 */
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            {
                uint ret_027F1980 = ctx.R14;
                // A popped address equal to entryReturn, with bit 0 ignored, returns normally. An
                // address in 0x027F197E to 0x027F1983 has no label here and raises
                // Recomp.JumpError. Any other address goes through Recomp.IndirectJump and then
                // TailJump.
                if ((ret_027F1980 & ~1u) != entryReturn)
                {
                    if ((ret_027F1980 & ~1u) >= 0x027F197Eu && (ret_027F1980 & ~1u) < 0x027F1984u)
                    {
                        throw Recomp.JumpError("FUN_027F197C", 0x027F1980u, ret_027F1980);
                    }
                    uint ret_027F1980_curRA = ctx.R14;
                    Recomp.IndirectJump(ctx, ret_027F1980);
                    Recomp.TailJump(ctx, ret_027F1980_curRA, entryReturn);
                }
                // Bit 0 of R14 becomes CPSR bit 5, the Thumb state bit, so an odd return address
                // leaves Thumb set.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

    }
}
