/*
 * Sets bit 2 of the halfword at offset 148 of the structure at R0 to match R1, and does nothing if
 * the bit, read as 0 or 1, already equals R1. When it changes the bit it also sets bit 3 of the
 * same halfword, and when it clears the bit the word at offset 144 receives R2. It returns through
 * R14 without using the stack, and on the change path R0 ends pointing at offset 148. Labels let a
 * pending resume or a return address in R14 enter partway through the body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02032B14
        public static void FUN_02032B14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x2032B14);
            uint returnAddress = ctx.R14 & ~1U;
            // Each of five addresses can be resumed into; the first match wins, and with no match
            // execution starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2032B24)) goto L_2032B24;
                if (Recomp.TakePendingResume(0x2032B26)) goto L_2032B26;
                if (Recomp.TakePendingResume(0x2032B40)) goto L_2032B40;
                if (Recomp.TakePendingResume(0x2032B56)) goto L_2032B56;
                if (Recomp.TakePendingResume(0x2032B64)) goto L_2032B64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B00, 6, true);
            Recomp.NoteBlock(ctx, 0x2032B14);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x2032B14);
            ctx.R3 = ctx.R0;
            ctx.R3 = ctx.R3 + 148U;
            ctx.R3 = Loads.Halfword(ctx.R3);
            ctx.R3 = ctx.R3 << 29;
            // Bit 2 of the halfword, as 0 or 1, is the current state.
            uint flag = ctx.R3 >> 31;
            ctx.Z = flag == 0U;
            ctx.R3 = flag;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B24, true);
                goto L_2032B24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B20, 2, true);
            // These two branches put the bit into R3 as exactly 0 or 1.
            ctx.R3 = 1U;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B26, true);
            goto L_2032B26;
        L_2032B24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B20, 1, true);
            ctx.R3 = 0U;
        L_2032B26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B20, 2, true);
            uint requested = ctx.R1;
            uint current = ctx.R3;
            // The comparison is exact, so R1 must be exactly 0 or 1 to match. For example, with
            // the bit set, R1 = 1 returns at once, but R1 = 2 differs and goes on to the set path,
            // which leaves bit 2 set and still sets bit 3.
            uint difference = requested - current;
            ctx.N = (int)difference < 0;
            ctx.Z = difference == 0U;
            ctx.C = requested >= current;
            ctx.V = (int)((requested ^ current) & (requested ^ difference)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B64, true);
                goto L_2032B64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B20, 2, true);
            uint enable = ctx.R1;
            ctx.Z = enable == 0U;
            // A zero R1 clears the bit, and any other value sets it.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B40, true);
                goto L_2032B40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B20, 9, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 4U;
            // The OR with 4 sets bit 2 and leaves the other bits as they were.
            ctx.R2 = ctx.R2 | ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            M.Write16(ctx.R1, (ushort)ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2032B56, true);
            goto L_2032B56;
        L_2032B40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B40, 11, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            ctx.R3 = Loads.Halfword(ctx.R1);
            ctx.R1 = 4U;
            // Clearing bit 2 and then writing R2 to offset 144 happens only on this path; from a
            // normal entry R2 still holds the caller's value here.
            ctx.R3 = ctx.R3 & ~ctx.R1;
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            M.Write16(ctx.R1, (ushort)ctx.R3);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 144U;
            M.Write32(ctx.R1, ctx.R2);
        L_2032B56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B40, 5, true) + CPUTiming.FetchCycles(0x2032B60, 2, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 148U;
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = 8U;
            uint baseAddress = ctx.R0;
            uint offset = 148U;
            uint address = baseAddress + offset;
            // C and V come from the address add, while N and Z are then set from the OR result.
            ctx.C = address < baseAddress;
            ctx.V = (int)((baseAddress ^ address) & (offset ^ address)) < 0;
            ctx.R0 = address;
            uint merged = ctx.R1 | ctx.R2;
            ctx.N = (int)merged < 0;
            ctx.Z = merged == 0U;
            ctx.R1 = merged;
            M.Write16(ctx.R0, (ushort)ctx.R1);
        L_2032B64:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2032B60, 1, true);
                uint jumpTarget = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1U) != 0U);
                // A return address matching the caller ends the call. Addresses naming a label in
                // this body continue there, other addresses from 0x2032B16 to 0x2032B65 raise a
                // jump error, and outside addresses run as an indirect jump followed by a tail
                // jump.
                if ((jumpTarget & ~1U) == returnAddress)
                {
                    break;
                }
                uint thumbTarget = jumpTarget & ~1U;
                switch (thumbTarget)
                {
                case 0x2032B24: goto L_2032B24;
                case 0x2032B26: goto L_2032B26;
                case 0x2032B40: goto L_2032B40;
                case 0x2032B56: goto L_2032B56;
                case 0x2032B64: continue;
                }
            if ((jumpTarget & ~1U) - 0x2032B16 < 80)
            {
                throw Recomp.JumpError("FUN_02032B14", 0x2032B64, jumpTarget);
            }
                uint retTarget = ctx.R14;
                Recomp.IndirectJump(ctx, jumpTarget);
                Recomp.TailJump(ctx, retTarget, returnAddress);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((ctx.R14 & 1U) << 5), 0xFF);
        }
    }
}
