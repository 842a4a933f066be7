using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F0BF4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x027F0BF4);
            // This is the caller's return address with the Thumb bit cleared. The bx at the end
            // compares against it to tell a normal return from a jump elsewhere.
            var loweredReturn = ctx.R14 & ~1u;
            // Resuming after an unwind enters at the saved label instead of the top, so the entry
            // cycles and the push are not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F0C28)) goto L_027F0C28;
                if (Recomp.TakePendingResume(0x027F0C4C)) goto L_027F0C4C;
                if (Recomp.TakePendingResume(0x027F0C5C)) goto L_027F0C5C;
                if (Recomp.TakePendingResume(0x027F0C60)) goto L_027F0C60;
                if (Recomp.TakePendingResume(0x027F0CC8)) goto L_027F0CC8;
                if (Recomp.TakePendingResume(0x027F0CE8)) goto L_027F0CE8;
                if (Recomp.TakePendingResume(0x027F0CEC)) goto L_027F0CEC;
                if (Recomp.TakePendingResume(0x027F0CFC)) goto L_027F0CFC;
                if (Recomp.TakePendingResume(0x027F0D34)) goto L_027F0D34;
            }
            // The entry block's cost is charged before the event check, so pending events see it.
            Scheduler.Cycles += 46;
            Recomp.NoteBlock(ctx, 0x027F0BF4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F0BF4);
            }
            // 027f0bf4: push { r4, r5, r6, lr }
            uint r13_0 = ctx.R13;
            uint r13_0x10 = r13_0 - 16;
            Memory.Write32(r13_0x10 + 0, ctx.R4);
            Memory.Write32(r13_0x10 + 4, ctx.R5);
            Memory.Write32(r13_0x10 + 8, ctx.R6);
            Memory.Write32(r13_0x10 + 12, ctx.R14);
            // This takes back the cycles saved because the four stores hit consecutive addresses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0x10, 4);
            // SP moves down only after all four words are written. The pop at the end reads them
            // back from the same offsets.
            ctx.R13 = r13_0 - 16;
            // 027f0bf8: mov r5, r1
            ctx.R5 = ctx.R1;
            // 027f0bfc: ldrh r1, [r5, #0x24]
            ctx.R1 = Loads.Halfword(ctx.R5 + 36U);
            // 027f0c00: ldr r4, [0x027f0d3c]
            ctx.R4 = Loads.Word(0x027F0D3CU);
            // 027f0c04: mov r6, r0
            ctx.R6 = ctx.R0;
            // 027f0c08: tst r1, #0x4000
            var alu_3375 = (ctx.R1 & 0x00004000U);
            // Only Z is read by the branch that follows.
            ctx.Z = alu_3375 == 0;
            // 027f0c0c: beq 0x027f0cc8
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0CC8;
            }
            Scheduler.Cycles += 24;
            // 027f0c10: ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // 027f0c14: add r0, r0, #0x300
            ctx.R0 = ctx.R0 + 768U;
            // 027f0c18: ldrh r0, [r0, #0x50]
            ctx.R0 = Loads.Halfword(ctx.R0 + 80U);
            // 027f0c1c: cmp r0, #3
            var alu_3380 = ctx.R0;
            var alu_3381 = 3;
            var alu_3382 = alu_3380 - alu_3381;
            ctx.N = (int)alu_3382 < 0;
            ctx.Z = alu_3382 == 0;
            ctx.C = alu_3380 >= alu_3381;
            // V is set when the operands differ in sign and the result's sign differs from the
            // first operand.
            ctx.V = (int)((alu_3380 ^ alu_3381) & (alu_3380 ^ alu_3382)) < 0;
            // 027f0c20: bne 0x027f0c28
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0C28;
            }
            Scheduler.Cycles += 4;
            // 027f0c24: bl 0x027ead30
            Scheduler.Cycles += 22;
            // R14 gets the address the callee returns to, and the active-call push and pop bracket
            // the call with that same address.
            ctx.R14 = 0x027F0C28;
            Recomp.PushActiveCall(0x027F0C28);
            Funcs.FUN_027EAD30(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and its target is not this return address, leave at once
            // so the unwind keeps propagating.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0C28))
            {
                return;
            } L_027F0C28:
            Scheduler.Cycles += 20;
            // 027f0c28: ldrh r1, [r5, #0xc]
            ctx.R1 = Loads.Halfword(ctx.R5 + 12U);
            // 027f0c2c: ldr r0, [0x027f0d40]
            ctx.R0 = Loads.Word(0x027F0D40U);
            // 027f0c30: cmp r1, r0
            var alu_3385 = ctx.R1;
            var alu_3386 = ctx.R0;
            var alu_3387 = alu_3385 - alu_3386;
            ctx.N = (int)alu_3387 < 0;
            ctx.Z = alu_3387 == 0;
            ctx.C = alu_3385 >= alu_3386;
            ctx.V = (int)((alu_3385 ^ alu_3386) & (alu_3385 ^ alu_3387)) < 0;
            // 027f0c34: bne 0x027f0c4c
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0C4C;
            }
            Scheduler.Cycles += 22;
            // 027f0c38: ldrh r3, [r5, #0x16]
            ctx.R3 = Loads.Halfword(ctx.R5 + 22U);
            // 027f0c3c: mov r0, r6
            ctx.R0 = ctx.R6;
            // 027f0c40: add r1, r5, #0x18
            ctx.R1 = ctx.R5 + 24U;
            // 027f0c44: add r2, r5, #0x3c
            ctx.R2 = ctx.R5 + 60U;
            // 027f0c48: b 0x027f0c5c
            Scheduler.Cycles += 22;
            // Both paths into the call at L_027F0C5C set R0 to r6, R1 to r5+0x18 and R3 to the
            // halfword at r5+0x16. They differ only in R2, which is the address r5+0x3C here and
            // the word stored there on the other path.
            goto L_027F0C5C; L_027F0C4C:
            // 027f0c4c: ldr r2, [r5, #0x3c]
            Scheduler.Cycles += 20;
            ctx.R2 = Loads.Word(ctx.R5 + 60U);
            // 027f0c50: ldrh r3, [r5, #0x16]
            ctx.R3 = Loads.Halfword(ctx.R5 + 22U);
            // 027f0c54: mov r0, r6
            ctx.R0 = ctx.R6;
            // 027f0c58: add r1, r5, #0x18
            ctx.R1 = ctx.R5 + 24U; L_027F0C5C:
            // 027f0c5c: bl 0x027eb828
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F0C60;
            Recomp.PushActiveCall(0x027F0C60);
            Funcs.FUN_027EB828(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0C60))
            {
                return;
            } L_027F0C60:
            // 027f0c60: ldr r2, [0x027f0d44]
            Scheduler.Cycles += 112;
            // The halfword at [r2] is read twice as separate loads, and merging them would change
            // the access count. If both reads give 0x0034, then 0x3434 goes to r6+0x24. At r6+0x26
            // only bits 14-15 of the shifted halfword survive the 16-bit store: low byte 0x5A with
            // 2 at base+0x336 stores 0x805A.
            ctx.R2 = Loads.Word(0x027F0D44U);
            // 027f0c64: ldrh r1, [r2]
            ctx.R1 = Loads.Halfword(ctx.R2);
            // 027f0c68: ldrh r0, [r2]
            ctx.R0 = Loads.Halfword(ctx.R2);
            // 027f0c6c: add r0, r1, r0, lsl #0x8
            ctx.R0 = ctx.R1 + (ctx.R0 << 8);
            // 027f0c70: strh r0, [r6, #0x24]
            Memory.Write16(ctx.R6 + 36U, (ushort)ctx.R0);
            // 027f0c74: ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // 027f0c78: ldrh r1, [r2]
            ctx.R1 = Loads.Halfword(ctx.R2);
            // 027f0c7c: add r0, r0, #0x300
            ctx.R0 = ctx.R0 + 768U;
            // 027f0c80: ldrh r0, [r0, #0x36]
            ctx.R0 = Loads.Halfword(ctx.R0 + 54U);
            // 027f0c84: and r1, r1, #0xff
            ctx.R1 = ctx.R1 & 255U;
            // 027f0c88: orr r0, r1, r0, lsl #0xe
            ctx.R0 = ctx.R1 | (ctx.R0 << 14);
            // 027f0c8c: strh r0, [r6, #0x26]
            Memory.Write16(ctx.R6 + 38U, (ushort)ctx.R0);
            // 027f0c90: ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // 027f0c94: add r0, r0, #0x600
            ctx.R0 = ctx.R0 + 1536U;
            // 027f0c98: ldrh r0, [r0, #0x94]
            ctx.R0 = Loads.Halfword(ctx.R0 + 148U);
            // 027f0c9c: tst r0, #8
            var alu_3392 = (ctx.R0 & 0x00000008U);
            ctx.Z = alu_3392 == 0;
            // 027f0ca0: beq 0x027f0cfc
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0CFC;
            }
            // The target is r6+0xC plus the halfword at r5+0x22, minus 7, rounded down to even,
            // and two zero halfwords go there. With 20 at r5+0x22 the sum is r6+25, so for an even
            // r6 the zeros land at r6+24 and r6+26.
            Scheduler.Cycles += 66;
            // 027f0ca4: ldrh r0, [r5, #0x22]
            ctx.R0 = Loads.Halfword(ctx.R5 + 34U);
            // 027f0ca8: add r1, r6, #0xc
            ctx.R1 = ctx.R6 + 12U;
            // 027f0cac: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 027f0cb0: sub r0, r0, #7
            var alu_3399 = ctx.R0;
            var alu_3400 = (uint)(0x00000007L);
            ctx.R0 = alu_3399 - alu_3400;
            // 027f0cb4: bic r1, r0, #1
            ctx.R1 = ctx.R0 & ~1U;
            // 027f0cb8: mov r0, #0
            ctx.R0 = 0x00000000U;
            // 027f0cbc: strh r0, [r1]
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // 027f0cc0: strh r0, [r1, #2]
            Memory.Write16(ctx.R1 + 2U, (ushort)ctx.R0);
            // 027f0cc4: b 0x027f0cfc
            Scheduler.Cycles += 22;
            goto L_027F0CFC; L_027F0CC8:
            Scheduler.Cycles += 20;
            // 027f0cc8: ldrh r2, [r5, #0xc]
            ctx.R2 = Loads.Halfword(ctx.R5 + 12U);
            // 027f0ccc: ldr r1, [0x027f0d40]
            ctx.R1 = Loads.Word(0x027F0D40U);
            // 027f0cd0: cmp r2, r1
            var alu_3401 = ctx.R2;
            var alu_3402 = ctx.R1;
            var alu_3403 = alu_3401 - alu_3402;
            ctx.N = (int)alu_3403 < 0;
            ctx.Z = alu_3403 == 0;
            ctx.C = alu_3401 >= alu_3402;
            ctx.V = (int)((alu_3401 ^ alu_3402) & (alu_3401 ^ alu_3403)) < 0;
            // 027f0cd4: bne 0x027f0cec
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0CEC;
            }
            Scheduler.Cycles += 18;
            // 027f0cd8: ldrh r2, [r5, #0x16]
            ctx.R2 = Loads.Halfword(ctx.R5 + 22U);
            // 027f0cdc: add r1, r5, #0x18
            ctx.R1 = ctx.R5 + 24U;
            // 027f0ce0: add r2, r2, #0x24
            ctx.R2 = ctx.R2 + 36U;
            // 027f0ce4: bl 0x027eb7c4
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F0CE8;
            Recomp.PushActiveCall(0x027F0CE8);
            Funcs.FUN_027EB7C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0CE8))
            {
                return;
            } L_027F0CE8:
            // 027f0ce8: b 0x027f0cfc
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L_027F0CFC; L_027F0CEC:
            // 027f0cec: ldr r2, [r5, #0x3c]
            Scheduler.Cycles += 20;
            ctx.R2 = Loads.Word(ctx.R5 + 60U);
            // 027f0cf0: ldrh r3, [r5, #0x16]
            ctx.R3 = Loads.Halfword(ctx.R5 + 22U);
            // 027f0cf4: add r1, r5, #0x18
            ctx.R1 = ctx.R5 + 24U;
            // 027f0cf8: bl 0x027eb7e4
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F0CFC;
            Recomp.PushActiveCall(0x027F0CFC);
            Funcs.FUN_027EB7E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F0CFC))
            {
                return;
            } L_027F0CFC:
            Scheduler.Cycles += 24;
            // 027f0cfc: ldr r0, [r4]
            ctx.R0 = Loads.Word(ctx.R4);
            // 027f0d00: add r0, r0, #0x600
            ctx.R0 = ctx.R0 + 1536U;
            // 027f0d04: ldrh r0, [r0, #0x94]
            ctx.R0 = Loads.Halfword(ctx.R0 + 148U);
            // 027f0d08: tst r0, #4
            var alu_3409 = (ctx.R0 & 0x00000004U);
            ctx.N = (int)alu_3409 < 0;
            ctx.Z = alu_3409 == 0;
            // 027f0d0c: beq 0x027f0d34
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L_027F0D34;
            }
            // This uses the same offset as the bit-3 path, but minus 1 and rounded down to a
            // multiple of 4. The low halves of the words at 0x027F0D48 and 0x027F0D4C are stored
            // there. With 20 at r5+0x22 and r6 a multiple of 4, the target is r6+28.
            Scheduler.Cycles += 70;
            // 027f0d10: ldrh r0, [r5, #0x22]
            ctx.R0 = Loads.Halfword(ctx.R5 + 34U);
            // 027f0d14: add r1, r6, #0xc
            ctx.R1 = ctx.R6 + 12U;
            // 027f0d18: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 027f0d1c: sub r0, r0, #1
            ctx.R0 = ctx.R0 - 1U;
            // 027f0d20: ldr r1, [0x027f0d48]
            ctx.R1 = Loads.Word(0x027F0D48U);
            // 027f0d24: bic r2, r0, #3
            ctx.R2 = ctx.R0 & ~3U;
            // 027f0d28: ldr r0, [0x027f0d4c]
            ctx.R0 = Loads.Word(0x027F0D4CU);
            // 027f0d2c: strh r1, [r2]
            Memory.Write16(ctx.R2, (ushort)ctx.R1);
            // 027f0d30: strh r0, [r2, #2]
            Memory.Write16(ctx.R2 + 2U, (ushort)ctx.R0); L_027F0D34:
            // 027f0d34: pop { r4, r5, r6, lr }
            Scheduler.Cycles += 10;
            var alu_3414 = ctx.R13;
            var alu_3415 = alu_3414;
            ctx.R4 = Memory.Read32(alu_3415);
            ctx.R5 = Memory.Read32(alu_3415 + 4);
            ctx.R6 = Memory.Read32(alu_3415 + 8);
            ctx.R14 = Memory.Read32(alu_3415 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(alu_3415, 4);
            // SP rises by 16, back to its value on entry, after r4, r5, r6 and lr are reloaded
            // from SP+0 to SP+12.
            ctx.R13 = alu_3414 + 16;
            // 027f0d38: bx lr
            uint addr_3416 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(addr_3416, (addr_3416 & 1) != 0);
            // Returning to the address the caller passed in R14 is the normal exit. The Thumb bit
            // is masked on both sides, so either state matches.
            if ((addr_3416 & ~1U) == loweredReturn) goto L_027F0D38_epilog;
            // A return address that points at one of this routine's labels continues there instead
            // of leaving.
            switch (addr_3416 & ~1U)
            {
                case 0x027F0C28: goto L_027F0C28;
                case 0x027F0C4C: goto L_027F0C4C;
                case 0x027F0C5C: goto L_027F0C5C;
                case 0x027F0CC8: goto L_027F0CC8;
                case 0x027F0CEC: goto L_027F0CEC;
                case 0x027F0CFC: goto L_027F0CFC;
                case 0x027F0D34: goto L_027F0D34;
            }
            // Any other address inside this routine, up to 0x027F0D3C where the loaded constants
            // begin, has no label to land on and is reported as an error.
            if ((addr_3416 & ~1U) >= 0x027F0BF6 && (addr_3416 & ~1U) < 0x027F0D3C)
            {
                throw Recomp.JumpError("FUN_027F0BF4", 0x027F0D38U, addr_3416);
            }
            {
                // Targets outside this routine run as an indirect jump, then finish as a tail jump
                // using the R14 value taken beforehand.
                uint jt = ctx.R14;
                Recomp.IndirectJump(ctx, addr_3416);
                Recomp.TailJump(ctx, jt, loweredReturn);
            } L_027F0D38_epilog:
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | ((ctx.R14 & 0x00000001U) << 5), 0xFF);
        }
    }
}
