/*
 * Looks up a table entry chosen by a byte index, through a pointer chain from the fixed address
 * 0x021179C8, then acts on the 16-bit flag word found there. A missing table, an out-of-range
 * index or a zero entry each make the entry address 0. With bit 0 of the flags set, it sets bit 2
 * of the word at R0. Otherwise it copies the three words after the flags to R0+0x4c, R0+0x50 and
 * R0+0x54. R4 and R5 are saved on entry and restored on both exits, and each block charges its
 * cycles to the scheduler.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_01FF9F00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9F00);
            // Return address at entry with the Thumb bit cleared; each exit compares its branch
            // target with it to tell a plain return from a jump elsewhere.
            uint lr = ctx.R14 & ~1u;
            // When execution resumes inside this function, jump straight to the matching block
            // start; resumed entries skip the entry cycle charge and event check below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x01FF9F2A))
                    goto L0x01FF9F2A;
                if (Recomp.TakePendingResume(0x01FF9F2C))
                    goto L0x01FF9F2C;
                if (Recomp.TakePendingResume(0x01FF9F36))
                    goto L0x01FF9F36;
                if (Recomp.TakePendingResume(0x01FF9F38))
                    goto L0x01FF9F38;
                if (Recomp.TakePendingResume(0x01FF9F4A))
                    goto L0x01FF9F4A;
            }

            // Pending scheduler events run before any register or memory work once the cycle count
            // reaches the next event time.
            Scheduler.Cycles += 10;
            Recomp.NoteBlock(ctx, 0x01FF9F00);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x01FF9F00);

            // Push R4 and R5 below the stack pointer, crediting back the cycles saved by the
            // sequential two-word store.
            uint sp = ctx.R13;
            uint pushAddr = sp - 8;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4, ctx.R5);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 2, true);
            ctx.R13 = sp - 8;
            // Pointer chain: P = word at 0x021179C8, Q = word at P, R5 = index byte at Q+1, R1 =
            // table base T = word at P+0xfc.
            ctx.R1 = 0x021179C8;
            ctx.R2 = Loads.Word(ctx.R1);
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R2 = ctx.R2 + 0xfc;
            ctx.R5 = Memory.Read8(ctx.R1 + 1);
            ctx.R1 = Loads.Word(ctx.R2);
            uint cmpA = ctx.R1;
            uint cmpRes = cmpA - 0u;
            ctx.Z = cmpRes == 0; ctx.V = ((int)((cmpA ^ 0u) & (cmpA ^ cmpRes)) < 0);

            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F36;
            }
            Scheduler.Cycles += 1;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F2A;
            }
            Scheduler.Cycles += 3;
            ctx.R2 = Memory.Read8(ctx.R1 + 1);
            // Unsigned compare of the index with the count byte at T+1; an index equal to or above
            // the count yields no entry.
            ctx.C = ctx.R5 >= ctx.R2;
            if (ctx.C) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F2A;
            }

            Scheduler.Cycles += 8;
            // Entry address = T + o + 4 + index * stride, where o is the halfword at T+6 and
            // stride the halfword at T+o; e.g. o = 0x20, stride 12, index 2 gives T+0x3C.
            ctx.R2 = Loads.Halfword(ctx.R1 + 6);
            ctx.R3 = ctx.R1 + ctx.R2;
            ctx.R2 = Loads.Halfword(ctx.R1 + ctx.R2);
            ctx.R4 = ctx.R3 + 4;
            ctx.R3 = ctx.R2;
            ctx.R3 = ctx.R5 * ctx.R3;
            ctx.R2 = ctx.R4 + ctx.R3;
            Scheduler.Cycles += 2;
            goto L0x01FF9F2C;

        L0x01FF9F2A:
            Scheduler.Cycles += 1;
            ctx.R2 = 0;
        L0x01FF9F2C:
            Scheduler.Cycles += 2;
            uint entryA = ctx.R2;
            uint entryRes = entryA - 0u;
            ctx.Z = entryRes == 0; ctx.V = ((int)((entryA ^ 0u) & (entryA ^ entryRes)) < 0);

            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F36;
            }
            Scheduler.Cycles += 3;
            // The entry holds a word offset from T; R3 = T + offset is the address of the flag
            // halfword.
            ctx.R2 = Loads.Word(ctx.R2);
            uint addA = ctx.R1;
            uint addB = ctx.R2;
            uint addRes = addA + addB;
            ctx.V = ((int)((addA ^ addRes) & (addB ^ addRes)) < 0);
            ctx.R3 = addRes;
            Scheduler.Cycles += 2;
            goto L0x01FF9F38;

        L0x01FF9F36:
            Scheduler.Cycles += 1;
            ctx.R3 = 0;
        L0x01FF9F38:
            Scheduler.Cycles += 3;
            ctx.R2 = Loads.Halfword(ctx.R3);
            // Shifting the flags left by 31 sets N and Z from bit 0 and C from bit 1; only Z (bit
            // 0 clear) picks the branch.
            uint shifted = ctx.R2 << 31;
            ctx.N = ((int)shifted) < 0; ctx.Z = shifted == 0; ctx.C = (ctx.R2 & 0x02) != 0;
            ctx.R2 = shifted;

            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F4A;
            }
            Scheduler.Cycles += 7;
            // Bit 0 set: OR 4 into the word at R0, then restore R4 and R5.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = 0x04;
            uint orRes = ctx.R1 | ctx.R2;
            ctx.N = ((int)orRes) < 0; ctx.Z = orRes == 0;
            ctx.R1 = orRes;
            Memory.Write32(ctx.R0, ctx.R1);
            uint popAddr = ctx.R13;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 2, false);
            ctx.R13 = popAddr + 8;
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            // A target that no longer matches the entry return address is routed to a block here,
            // rejected, or followed as an indirect jump.
            if ((target & ~1u) != lr)
            {
                switch (target & ~1u)
                {
                    case 0x01ff9f2a: goto L0x01FF9F2A;
                    case 0x01ff9f2c: goto L0x01FF9F2C;
                    case 0x01ff9f36: goto L0x01FF9F36;
                    case 0x01ff9f38: goto L0x01FF9F38;
                    case 0x01ff9f4a: goto L0x01FF9F4A;
                }
                // Unsigned subtraction makes this a range test of 0x1FF9F02 to 0x1FF9F5F; e.g.
                // 0x1FF9F40 gives 62 < 94 and throws, while a lower address wraps to a large value
                // and passes on.
                if ((target & ~1u) - 0x1ff9f02 < 94)
                    throw Recomp.JumpError("FUN_01FF9F00", 0x01ff9f48, target);
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retLr, lr);
            }
            // Set the CPSR Thumb bit (bit 5) from bit 0 of R14, so execution continues in the
            // state the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0b11111111);
            return;

        L0x01FF9F4A:
            Scheduler.Cycles += 9;
            ctx.R1 = Loads.Word(ctx.R3 + 4);
            Memory.Write32(ctx.R0 + 0x4c, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R3 + 8);
            Memory.Write32(ctx.R0 + 0x50, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R3 + 0xc);
            Memory.Write32(ctx.R0 + 0x54, ctx.R1);
            uint popAddr2 = ctx.R13;
            ctx.R4 = Memory.Read32(popAddr2);
            ctx.R5 = Memory.Read32(popAddr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr2, 2, false);
            ctx.R13 = popAddr2 + 8;
            uint target2 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target2, (target2 & 1) != 0);
            if ((target2 & ~1u) != lr)
            {
                switch (target2 & ~1u)
                {
                    case 0x01ff9f2a: goto L0x01FF9F2A;
                    case 0x01ff9f2c: goto L0x01FF9F2C;
                    case 0x01ff9f36: goto L0x01FF9F36;
                    case 0x01ff9f38: goto L0x01FF9F38;
                    case 0x01ff9f4a: goto L0x01FF9F4A;
                }
                if ((target2 & ~1u) - 0x1ff9f02 < 94)
                    throw Recomp.JumpError("FUN_01FF9F00", 0x01ff9f58, target2);
                uint retLr2 = ctx.R14;
                Recomp.IndirectJump(ctx, target2);
                Recomp.TailJump(ctx, retLr2, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((ctx.R14 & 1) << 5), 0b11111111);
        }
    }
}
