using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F0D50(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F0D50);
            // This is the caller's return address without the Thumb bit. The bx at the end uses it
            // to recognise a normal return.
            var loweredReturn = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F0DA0)) goto L_027F0DA0;
                if (Recomp.TakePendingResume(0x027F0DA4)) goto L_027F0DA4;
                if (Recomp.TakePendingResume(0x027F0DAC)) goto L_027F0DAC;
            }
            Scheduler.Cycles += 48;
            Recomp.NoteBlock(ctx, 0x027F0D50);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F0D50);
            }
            // 027f0d50: ldr r1, [0x027f0dcc]
            ctx.R1 = Loads.Word(0x027F0DCCU);
            // 027f0d54: ldrh r2, [r0, #0x14]
            ctx.R2 = Loads.Halfword(ctx.R0 + 20U);
            // 027f0d58: ldr r3, [r1]
            ctx.R3 = Loads.Word(ctx.R1);
            // 027f0d5c: lsl r1, r2, #0x1c
            ctx.R1 = ctx.R2 << 28;
            // 027f0d60: add r12, r3, #0x344
            ctx.R12 = ctx.R3 + 836U;
            // 027f0d64: ldrh r3, [r12, #0x8c]
            ctx.R3 = Loads.Halfword(ctx.R12 + 140U);
            // 027f0d68: lsrs r1, r1, #0x1e
            var alu_3478 = ctx.R1 >> 30;
            // lsrs sets Z from bits 2-3 of the halfword at r0+0x14. The two shifts after it leave
            // the flags alone, so the bne at 027f0d74 still tests this field. A halfword of 0x000C
            // gives 3 and branches.
            ctx.Z = alu_3478 == 0;
            ctx.R1 = alu_3478;
            // 027f0d6c: lsl r1, r3, #0x13
            ctx.R1 = ctx.R3 << 19;
            // 027f0d70: lsr r3, r1, #0x10
            ctx.R3 = ctx.R1 >> 16;
            // 027f0d74: bne 0x027f0da4
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0DA4;
            }
            Scheduler.Cycles += 14;
            // 027f0d78: ldrh r1, [r12, #0xc]
            ctx.R1 = Loads.Halfword(ctx.R12 + 12U);
            // 027f0d7c: cmp r1, #1
            var alu_3487 = ctx.R1 - 1U;
            ctx.Z = alu_3487 == 0;
            // 027f0d80: bne 0x027f0dac
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0DAC;
            }
            // R1 takes bits 4-7 of the same halfword. The path to L_027F0DA0 needs this field to
            // be 1, 3 or 11.
            Scheduler.Cycles += 20;
            // 027f0d84: lsl r1, r2, #0x18
            ctx.R1 = ctx.R2 << 24;
            // 027f0d88: lsr r1, r1, #0x1c
            ctx.R1 = ctx.R1 >> 28;
            // 027f0d8c: cmp r1, #1
            var alu_3496 = ctx.R1 - 1U;
            ctx.Z = alu_3496 == 0;
            // 027f0d90: cmpne r1, #3
            if (!ctx.Z)
            {
                // cmpne runs only when the first compare failed, so Z ends true for a field of 1
                // or 3.
                var alu_3497 = ctx.R1 - 3U;
                ctx.Z = alu_3497 == 0;
            }
            // 027f0d94: beq 0x027f0da0
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0DA0;
            }
            Scheduler.Cycles += 8;
            // 027f0d98: cmp r1, #0xb
            var alu_3499 = ctx.R1 - 11U;
            ctx.Z = alu_3499 == 0;
            // 027f0d9c: bne 0x027f0dac
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0DAC;
            } L_027F0DA0:
            Scheduler.Cycles += 4;
            // The block at L_027F0DA4 undoes the times 8 on R3 and leaves the 13-bit field itself,
            // so 40 becomes 5 again.
            Scheduler.Cycles += 22; L_027F0DA4:
            Scheduler.Cycles += 8;
            // 027f0da4: lsl r1, r3, #0xd
            ctx.R1 = ctx.R3 << 13;
            // 027f0da8: lsr r3, r1, #0x10
            ctx.R3 = ctx.R1 >> 16; L_027F0DAC:
            // 027f0dac: ldr r1, [r12, #0xa8]
            Scheduler.Cycles += 36;
            // The result is 1 when R3 is below the low 16 bits of the word at r12+0xA8 minus the
            // halfword at r0+4, and 0 otherwise. The difference wraps, so a word of 2 and a
            // halfword of 5 compare as 0xFFFD.
            ctx.R1 = Loads.Word(ctx.R12 + 168U);
            // 027f0db0: ldrh r0, [r0, #0x4]
            ctx.R0 = Loads.Halfword(ctx.R0 + 4U);
            // 027f0db4: sub r0, r1, r0
            var alu_3501 = ctx.R1;
            var alu_3502 = ctx.R0;
            ctx.R0 = alu_3501 - alu_3502;
            // 027f0db8: lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 16;
            // 027f0dbc: cmp r3, r0, lsr #0x10
            var alu_3504 = (ctx.R3);
            var alu_3505 = (uint)(ctx.R0 >> 16);
            var alu_3506 = alu_3504 - alu_3505;
            ctx.N = (int)alu_3506 < 0;
            ctx.Z = alu_3506 == 0;
            ctx.C = alu_3504 >= alu_3505;
            ctx.V = (int)((alu_3504 ^ alu_3505) & (alu_3504 ^ alu_3506)) < 0;
            // 027f0dc0: movlo r0, #1
            if (!ctx.C) ctx.R0 = 1U;
            // 027f0dc4: movhs r0, #0
            if (ctx.C) ctx.R0 = 0U;
            // 027f0dc8: bx lr
            uint addr_3507 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_3507, (addr_3507 & 1) != 0);
            if ((addr_3507 & ~1U) == loweredReturn) goto L_027F0DC8_epilog;
            // A return address equal to one of these labels continues inside this routine.
            // Anything else within its range throws.
            switch (addr_3507 & ~1U)
            {
                case 0x027F0DA0: goto L_027F0DA0;
                case 0x027F0DA4: goto L_027F0DA4;
                case 0x027F0DAC: goto L_027F0DAC;
            }
            if ((addr_3507 & ~1U) >= 0x027F0D52 && (addr_3507 & ~1U) < 0x027F0DCC)
            {
                throw Recomp.JumpError("FUN_027F0D50", 0x027F0DC8U, addr_3507);
            }
            {
                uint jt = ctx.R14;
                Recomp.IndirectJump(ctx, addr_3507);
                Recomp.TailJump(ctx, jt, loweredReturn);
            } L_027F0DC8_epilog:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 0x00000001U) << 5), 0xFF);
        }
    }
}
