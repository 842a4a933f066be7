/*
 * Resolves a table entry's flag word through the same pointer chain and index test as
 * FUN_01FF9F00. It then derives an address from those flags and calls the handler stored at
 * P+0x110, with R0 passed through unchanged and the derived address in R1. R4–R6 and R14 are saved
 * on entry, and the saved R14 becomes the return target once the handler returns. If the handler
 * leaves the context unwinding and no resume at the return block is accepted, the function returns
 * at once without restoring the saved registers.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_01FF9F60(RecompContext ctx)
        {
            Recomp.NoteEntry(0x01FF9F60);
            // Entry return address with the Thumb bit cleared, compared with the popped target at
            // exit.
            uint lr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x01FF9F8A))
                    goto L0x01FF9F8A;
                if (Recomp.TakePendingResume(0x01FF9F8C))
                    goto L0x01FF9F8C;
                if (Recomp.TakePendingResume(0x01FF9F96))
                    goto L0x01FF9F96;
                if (Recomp.TakePendingResume(0x01FF9F98))
                    goto L0x01FF9F98;
                if (Recomp.TakePendingResume(0x01FF9FA4))
                    goto L0x01FF9FA4;
                if (Recomp.TakePendingResume(0x01FF9FB4))
                    goto L0x01FF9FB4;
                if (Recomp.TakePendingResume(0x01FF9FB6))
                    goto L0x01FF9FB6;
                if (Recomp.TakePendingResume(0x01FF9FBE))
                    goto L0x01FF9FBE;
            }
            Scheduler.Cycles += 11;
            Recomp.NoteBlock(ctx, 0x01FF9F60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x01FF9F60);

            // Push R4, R5, R6 and R14 at sp-16; the pushed R14 is what the exit pops as its branch
            // target.
            uint sp = ctx.R13;
            uint pushAddr = sp - 0x10;
            Memory.Write32(pushAddr, ctx.R4);
            Memory.Write32(pushAddr + 4, ctx.R5);
            Memory.Write32(pushAddr + 8, ctx.R6);
            Memory.Write32(pushAddr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 4, true);
            ctx.R13 = sp - 0x10;
            // R4 keeps P for the handler lookup; R2 = Q = word at P, R5 = table base T at P+0xfc,
            // R3 = index byte at Q+1.
            ctx.R1 = 0x021179C8;
            ctx.R4 = Loads.Word(ctx.R1);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 0xfc;
            ctx.R2 = Loads.Word(ctx.R4);
            ctx.R5 = Loads.Word(ctx.R1);
            ctx.R3 = Memory.Read8(ctx.R2 + 1);
            ctx.Z = ctx.R5 == 0;

            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F96;
            }
            Scheduler.Cycles += 1;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F8A;
            }
            Scheduler.Cycles += 3;
            ctx.R1 = Memory.Read8(ctx.R5 + 1);
            // An index at or above the count byte at T+1 gives no entry.
            ctx.C = ctx.R3 >= ctx.R1;
            if (ctx.C) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F8A;
            }

            Scheduler.Cycles += 7;
            // Entry address = T + o + 4 + index * stride, with o the halfword at T+6 and stride
            // the halfword at T+o.
            ctx.R6 = Loads.Halfword(ctx.R5 + 6);
            ctx.R1 = ctx.R5 + ctx.R6;
            ctx.R6 = Loads.Halfword(ctx.R5 + ctx.R6);
            ctx.R1 = ctx.R1 + 4;
            ctx.R3 = ctx.R6 * ctx.R3;
            ctx.R1 = ctx.R1 + ctx.R3;
            Scheduler.Cycles += 2;
            goto L0x01FF9F8C;

        L0x01FF9F8A:
            Scheduler.Cycles += 1;
            ctx.R1 = 0;
        L0x01FF9F8C:
            Scheduler.Cycles += 2;
            ctx.Z = ctx.R1 == 0;

            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9F96;
            }
            Scheduler.Cycles += 3;
            // R3 = T plus the word offset stored in the entry.
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 = ctx.R5 + ctx.R1;
            Scheduler.Cycles += 2;
            goto L0x01FF9F98;

        L0x01FF9F96:
            Scheduler.Cycles += 1;
            ctx.R3 = 0;
        L0x01FF9F98:
            Scheduler.Cycles += 5;
            // R1 starts at the flag address plus 4. Bit 0 clear adds 12; then bit 1 set stops,
            // else bit 3 set adds 4 and bit 3 clear adds 16. Flags 0 give base+32, 0x1 give
            // base+20, 0x3 give base+4, 0x9 give base+8.
            uint baseAddr = ctx.R3;
            uint headerSize = 4;
            uint fieldsAddr = baseAddr + headerSize;
            ctx.V = ((int)((baseAddr ^ fieldsAddr) & (headerSize ^ fieldsAddr)) < 0);
            ctx.R1 = fieldsAddr;
            ctx.R3 = Loads.Halfword(ctx.R3);
            ctx.R5 = 0x01;
            ctx.Z = (ctx.R5 & ctx.R3) == 0;

            if (!ctx.Z) {
                Scheduler.Cycles += 2;
            } else {
                Scheduler.Cycles += 1;
                uint skip12A = ctx.R1;
                uint skip12B = 12;
                uint skip12Res = skip12A + skip12B;
                ctx.V = ((int)((skip12A ^ skip12Res) & (skip12B ^ skip12Res)) < 0);
                ctx.R1 = skip12Res;
            }

        L0x01FF9FA4:
            Scheduler.Cycles += 3;
            ctx.R5 = 0x02;
            ctx.Z = (ctx.R5 & ctx.R3) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9FB6;
            }

            Scheduler.Cycles += 3;
            ctx.R5 = 0x08;
            ctx.Z = (ctx.R5 & ctx.R3) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += 2;
                goto L0x01FF9FB4;
            }
            Scheduler.Cycles += 2;
            uint skip4A = ctx.R1;
            uint skip4B = 4;
            uint skip4Res = skip4A + skip4B;
            ctx.V = ((int)((skip4A ^ skip4Res) & (skip4B ^ skip4Res)) < 0);
            ctx.R1 = skip4Res;
            Scheduler.Cycles += 2;
            goto L0x01FF9FB6;

        L0x01FF9FB4:
            Scheduler.Cycles += 1;
            uint skip16A = ctx.R1;
            uint skip16B = 0x10;
            uint skip16Res = skip16A + skip16B;
            ctx.V = ((int)((skip16A ^ skip16Res) & (skip16B ^ skip16Res)) < 0);
            ctx.R1 = skip16Res;

        L0x01FF9FB6:
            Scheduler.Cycles += 4;
            // 0x11 << 4 = 0x110, so the handler is the word at P+0x110; C takes bit 28 of 0x11,
            // which is clear.
            ctx.R5 = 0x11;
            uint handlerOffset = ctx.R5 << 4;
            ctx.N = ((int)handlerOffset) < 0; ctx.Z = handlerOffset == 0; ctx.C = (ctx.R5 & 0x10000000) != 0;
            ctx.R5 = handlerOffset;
            ctx.R4 = Loads.Word(ctx.R4 + ctx.R5);
            uint handler = ctx.R4;
            // Return address 0x01FF9FBE with bit 0 set to mark Thumb state.
            ctx.R14 = 0x01FF9FBF;
            Scheduler.Cycles += CPUTiming.JumpCycles(handler, (handler & 1) != 0);
            ctx.R14 = 0x01FF9FBF;
            // Calls the function registered for the handler address, passing the whole context
            // with R1 holding the derived address.
            Recomp.LookupFunc(handler)(ctx);
            // If the handler is unwinding and the unwind does not resume at the next block, return
            // now and skip the register restore.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FF9FBE))
                return;

        L0x01FF9FBE:
            Scheduler.Cycles += 2;
            // Pop R4–R6 and take the saved R14 as the target; R14 itself still holds whatever the
            // handler call left there.
            uint popAddr = ctx.R13;
            ctx.R4 = Memory.Read32(popAddr);
            ctx.R5 = Memory.Read32(popAddr + 4);
            ctx.R6 = Memory.Read32(popAddr + 8);
            uint target = Memory.Read32(popAddr + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = popAddr + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr)
            {
                switch (target & ~1u)
                {
                    case 0x01ff9f8a: goto L0x01FF9F8A;
                    case 0x01ff9f8c: goto L0x01FF9F8C;
                    case 0x01ff9f96: goto L0x01FF9F96;
                    case 0x01ff9f98: goto L0x01FF9F98;
                    case 0x01ff9fa4: goto L0x01FF9FA4;
                    case 0x01ff9fb4: goto L0x01FF9FB4;
                    case 0x01ff9fb6: goto L0x01FF9FB6;
                    case 0x01ff9fbe: goto L0x01FF9FBE;
                }
                // Unsigned range test of 0x1FF9F62 to 0x1FF9FC3; e.g. 0x1FF9F70 gives 14 < 98 and
                // throws.
                if ((target & ~1u) - 0x1ff9f62 < 98)
                    throw Recomp.JumpError("FUN_01FF9F60", 0x01ff9fbe, target);
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retLr, lr);
            }
            // Thumb bit is taken from bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1 << 5)) | ((target & 1) << 5), 0b11111111);
        }
    }
}
