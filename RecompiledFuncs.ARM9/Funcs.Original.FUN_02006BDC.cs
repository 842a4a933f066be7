/*
 * Scans a byte string in guest memory that starts at base R0, beginning at index R1, and returns
 * in R0 the index of the first byte that is 0, 47 or 92. A byte whose value XOR 32 falls in
 * 161..220 is taken as the first of a two-byte unit, so the scan steps over the next byte without
 * testing it. R0 keeps the base throughout, and R3..R6 are saved on the guest stack and restored
 * at the end. R14 is never pushed, so the routine returns through the link value it was given at
 * entry. Cycle costs are added to Scheduler.Cycles block by block, and pending events are handled
 * at block starts.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        // Entry: 0x02006BDC
        public static void FUN_02006BDC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02006BDCU);
            // The entry link with bit 0 cleared. The exit compares the final R14 against it to
            // tell a plain return from a jump elsewhere.
            var retSave18 = ctx.R14 & ~1U;
            // A pending resume enters the body at the recorded label and skips the prologue, so
            // the stack frame pushed earlier is reused.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02006BE6U)) goto L_02006BE6;
                if (Recomp.TakePendingResume(0x02006BF6U)) goto L_02006BF6;
                if (Recomp.TakePendingResume(0x02006BF8U)) goto L_02006BF8;
                if (Recomp.TakePendingResume(0x02006BFCU)) goto L_02006BFC;
                if (Recomp.TakePendingResume(0x02006C0EU)) goto L_02006C0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BC0U, 2, true) + CPUTiming.FetchCycles(0x02006BE0U, 3, true);
            Recomp.NoteBlock(ctx, 0x02006BDCU);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006BDCU);
            // 02006BDC push {r3, r4, r5, r6}
            var t4 = ctx.R13;
            var t3 = t4 - 16U;
            Memory.Write32(t3, ctx.R3);
            Memory.Write32(t3 + 4U, ctx.R4);
            Memory.Write32(t3 + 8U, ctx.R5);
            Memory.Write32(t3 + 12U, ctx.R6);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t3, 4, true);
            ctx.R13 = t4 - 16;
            // Constants for the step logic: R2 is the extra step for a single byte, R3 is the
            // extra step for a lead byte, and R5 is the XOR mask.
            ctx.R2 = 0U;
            ctx.R3 = 1U;
            ctx.R5 = 32U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BFCU, true);
            goto L_02006BFC;
        L_02006BE6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BE0U, 6, true);
            Recomp.NoteBlock(ctx, 0x02006BE6U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02006BE6U);
            // Shifting an unsigned value left and then right by 24 keeps only the low byte
            // (0..255) and drops the sign extension done at the load.
            ctx.R4 = ctx.R6 << 24;
            ctx.R4 = ctx.R4 >> 24;
            ctx.R4 = ctx.R4 ^ ctx.R5;
            // This is an unsigned range test. Byte 0x81 XOR 32 is 161, and 161 - 161 = 0, which is
            // below 60, so the index steps by 2. Byte 0x41 XOR 32 is 97, and 97 - 161 wraps to a
            // huge value, so the index steps by 1.
            ctx.R4 = ctx.R4 - 161U;
            var t5 = ctx.R4;
            var t6 = 60U;
            ctx.C = t5 >= t6;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BE0U, 2, true);
                ctx.R4 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BF8U, true);
                goto L_02006BF8;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BF6U, true);
        L_02006BF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BE0U, 1, true);
            ctx.R4 = ctx.R2;
        L_02006BF8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BE0U, 2, true);
            // The index moves by 1 plus the extra step, so a lead byte and the byte after it are
            // passed together.
            ctx.R1 = ctx.R1 + 1U;
            ctx.R1 = ctx.R1 + ctx.R4;
        L_02006BFC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006BE0U, 2, true) + CPUTiming.FetchCycles(0x02006C00U, 1, true);
            // The load is sign-extended, but only the zero test uses that form. The later tests
            // compare the low byte.
            ctx.R6 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
            ctx.Z = ctx.R6 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C0EU, true);
                goto L_02006C0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C00U, 4, true);
            ctx.R4 = ctx.R6 << 24;
            ctx.R4 = ctx.R4 >> 24;
            var t7 = ctx.R4 - 47U;
            ctx.Z = t7 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006C0EU, true);
                goto L_02006C0E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02006C00U, 2, true);
            var t8 = ctx.R4 - 92U;
            ctx.Z = t8 == 0U;
            // A byte equal to 92 falls through to the exit. Any other byte goes back to the step
            // logic.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006BE6U, true);
                goto L_02006BE6;
            }
        L_02006C0E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02006C00U, 3, true);
            // Adding zero copies the stopping index into R0 and sets N, Z, C and V the way the
            // guest add would.
            var t9 = ctx.R1;
            var t10 = 0U;
            var t11 = t9 + t10;
            ctx.N = (int)t11 < 0;
            ctx.Z = t11 == 0;
            ctx.C = t11 < t9;
            ctx.V = (int)((t9 ^ t11) & (t10 ^ t11)) < 0;
            ctx.R0 = t11;
            var t12 = ctx.R13;
            var t13 = t12;
            ctx.R3 = Memory.Read32(t13);
            ctx.R4 = Memory.Read32(t13 + 4U);
            ctx.R5 = Memory.Read32(t13 + 8U);
            ctx.R6 = Memory.Read32(t13 + 12U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t13, 4, false);
            ctx.R13 = t12 + 16U;
            var t14 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(t14, (t14 & 1U) != 0);
            // When the link matches, this is a plain return. Only bits above bit 0 take part in
            // the comparison.
            if ((t14 & ~1U) == retSave18) goto L_02006C0A;
            // An R14 that points at a label inside this routine continues running from that label.
            switch (t14 & ~1U)
            {
                case 0x02006BE6: goto L_02006BE6;
                case 0x02006BF6: goto L_02006BF6;
                case 0x02006BF8: goto L_02006BF8;
                case 0x02006BFC: goto L_02006BFC;
                case 0x02006C0E: goto L_02006C0E;
            }
            // Any other target in 0x02006BDE..0x02006C13 is not a block start and raises a
            // JumpError. Targets outside that range go through IndirectJump and then TailJump.
            if ((t14 & ~1U) - 0x02006BDEU < 0x36) throw Recomp.JumpError("FUN_02006BDC", 0x02006C12U, t14);
            var t15 = ctx.R14;
            Recomp.IndirectJump(ctx, t14);
            Recomp.TailJump(ctx, t15, retSave18);
        // The CPSR Thumb bit (0x20) is set from bit 0 of R14 before control goes back to the
        // caller.
        L_02006C0A:
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
