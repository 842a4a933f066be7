using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using System;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs {
    public static partial class Original {
        // .text:027ED97C
        public static void FUN_027ED97C(RecompContext ctx) {
            Recomp.NoteEntry(0x027ED97Cu);
            uint returnAddress_0 = (ctx.R14 & ~0x1u);
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x027ED9D0u)) goto L0;
                if (Recomp.TakePendingResume(0x027ED9F0u)) goto L1;
                if (Recomp.TakePendingResume(0x027EDA3Cu)) goto L2;
                if (Recomp.TakePendingResume(0x027EDA60u)) goto L3;
                if (Recomp.TakePendingResume(0x027EDA64u)) goto L4;
                if (Recomp.TakePendingResume(0x027EDA6Cu)) goto L5;
                if (Recomp.TakePendingResume(0x027EDA74u)) goto L6;
                if (Recomp.TakePendingResume(0x027EDA78u)) goto L7;
            }
            Scheduler.Cycles += 96;
            Recomp.NoteBlock(ctx, 0x027ED97Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x027ED97Cu);
            }
            // 027ED97C: push {r3, r4, r5, r6, r7, r14}
            uint ptr_1 = ctx.R13;
            uint startPtr_2 = ptr_1 - 24;
            Memory.Write32(startPtr_2, ctx.R3);
            Memory.Write32(startPtr_2 + 4, ctx.R4);
            Memory.Write32(startPtr_2 + 8, ctx.R5);
            Memory.Write32(startPtr_2 + 12, ctx.R6);
            Memory.Write32(startPtr_2 + 16, ctx.R7);
            Memory.Write32(startPtr_2 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(startPtr_2, 6);
            ctx.R13 = ptr_1 - 24;
            // 027ED980: ldr r3, [pc, #0xf8] -> 0x027EDA80
            ctx.R3 = Loads.Word(0x027EDA80u);
            // 027ED984: mov r6, r1
            ctx.R6 = ctx.R1;
            // 027ED988: ldr r2, [r3]
            ctx.R2 = Loads.Word(ctx.R3);
            // 027ED98C: mov r1, #1
            ctx.R1 = 1u;
            // 027ED990: strh r1, [r6, #2]
            Memory.Write16(ctx.R6 + 2, (ushort)ctx.R1);
            // 027ED994: ldr r3, [r3]
            ctx.R3 = Loads.Word(ctx.R3);
            // 027ED998: add r1, r2, #4
            ctx.R1 = ctx.R2 + 4;
            // 027ED99C: add r2, r3, #0x300
            ctx.R2 = ctx.R3 + 768;
            // 027ED9A0: ldrh r2, [r2, #0x2e]
            ctx.R2 = Loads.Halfword(ctx.R2 + 46);
            // 027ED9A4: mov r7, r0
            ctx.R7 = ctx.R0;
            // 027ED9A8: cmp r2, #0
            { uint lhs = ctx.R2; uint rhs = 0; uint r = lhs - rhs; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ r)) < 0; }
            // 027ED9AC: add r5, r1, #0x400
            ctx.R5 = ctx.R1 + 1024;
            // 027ED9B0: moveq r0, #0xb
            if (ctx.Z) { ctx.R0 = 11; }
            // 027ED9B4: beq #0x027eda78 (taken:+22 / not-taken:+8)
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L7;
            }
            Scheduler.Cycles += 8;
            // 027ED9B8: cmp r2, #1
            { uint lhs = ctx.R2; uint rhs = 1; uint r = lhs - rhs; ctx.Z = r == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ r)) < 0; }
            // 027ED9BC: beq #0x027ed9d0 (taken:+22 / not-taken:+18)
            if (ctx.Z) {
                Scheduler.Cycles += 22;
            }
            else {
                Scheduler.Cycles += 18;
                // 027ED9C0: ldrh r0, [r7, #0x10]
                ctx.R0 = Loads.Halfword(ctx.R7 + 16);
                // 027ED9C4: tst r0, #1
                { uint value = ctx.R0 & 1u; ctx.N = (int)value < 0; ctx.Z = value == 0; }
                // 027ED9C8: movne r0, #5
                if (!ctx.Z) { ctx.R0 = 5; }
                // 027ED9CC: bne #0x027eda78 (taken:+22)
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L7;
                }
            }
            L0:
            // 027ED9D0: add r0, r3, #0x300
            Scheduler.Cycles += 22;
            ctx.R0 = ctx.R3 + 768;
            // 027ED9D4: ldrh r0, [r0, #0x4c]
            ctx.R0 = Loads.Halfword(ctx.R0 + 76);
            // 027ED9D8: cmp r0, #0x40
            { uint lhs = ctx.R0; uint rhs = 64; uint r = lhs - rhs; ctx.N = (int)r < 0; ctx.Z = r == 0; ctx.C = lhs >= rhs; ctx.V = (int)((lhs ^ rhs) & (lhs ^ r)) < 0; }
            // 027ED9DC: movne r0, #1
            if (!ctx.Z) { ctx.R0 = 1; }
            // 027ED9E0: bne #0x027eda78 (taken:+22 / not-taken:+14)
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L7;
            }
            Scheduler.Cycles += 14;
            // 027ED9E4: ldrh r1, [r7, #0x16]
            ctx.R1 = Loads.Halfword(ctx.R7 + 22);
            // 027ED9E8: add r0, r7, #0x10
            ctx.R0 = ctx.R7 + 16;
            // 027ED9EC: bl 0x027f20f4 (+22)
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027ED9F0u;
            Recomp.PushActiveCall(0x027ED9F0u);
            Funcs.FUN_027F20F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ED9F0u)) {
                return;
            }
            L1:
            // 027ED9F0: ands r4, r0, r0
            Scheduler.Cycles += 12;
            uint value_5 = ctx.R0;
            ctx.N = (int)value_5 < 0;
            ctx.Z = value_5 == 0;
            ctx.R4 = value_5;
            // 027ED9F4: moveq r0, #8
            if (ctx.Z) { ctx.R0 = 8; }
            // 027ED9F8: beq #0x027eda78 (taken:+22 / not-taken:+90)
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L7;
            }
            Scheduler.Cycles += 90;
            // 027ED9FC: str r7, [r5, #0x18]
            Memory.Write32(ctx.R5 + 24, ctx.R7);
            // 027EDA00: str r6, [r5, #0x1c]
            Memory.Write32(ctx.R5 + 28, ctx.R6);
            // 027EDA04: str r4, [r5, #4]
            Memory.Write32(ctx.R5 + 4, ctx.R4);
            // 027EDA08: mov r0, #0x71
            ctx.R0 = 113;
            // 027EDA0C: strh r0, [r5]
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            // 027EDA10: ldrh r0, [r7, #0x10]
            ctx.R0 = Loads.Halfword(ctx.R7 + 16);
            // 027EDA14: tst r0, #1
            { uint value = ctx.R0 & 1u; ctx.N = (int)value < 0; ctx.Z = value == 0; }
            // 027EDA18: beq #0x027eda64 (taken:+22 / not-taken:+54)
            if (ctx.Z) {
                Scheduler.Cycles += 22;
                goto L4;
            }
            Scheduler.Cycles += 54;
            // 027EDA1C: ldr r5, [pc, #0x5c] -> 0x027EDA80
            ctx.R5 = Loads.Word(0x027EDA80u);
            // 027EDA20: sub r1, r4, #0x10
            ctx.R1 = ctx.R4 - 16;
            // 027EDA24: ldr r0, [r5]
            ctx.R0 = Loads.Word(ctx.R5);
            // 027EDA28: ldr r0, [r0, #0x3ec]
            ctx.R0 = Loads.Word(ctx.R0 + 1004);
            // 027EDA2C: strh r0, [r4, #4]
            Memory.Write16(ctx.R4 + 4, (ushort)ctx.R0);
            // 027EDA30: ldr r0, [r5]
            ctx.R0 = Loads.Word(ctx.R5);
            // 027EDA34: add r0, r0, #0x188
            ctx.R0 = ctx.R0 + 392;
            // 027EDA38: bl 0x027ec610 (+22)
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDA3Cu;
            Recomp.PushActiveCall(0x027EDA3Cu);
            Funcs.FUN_027EC610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDA3Cu)) {
                return;
            }
            L2:
            // 027EDA3C: ldr r0, [r5]
            Scheduler.Cycles += 34;
            ctx.R0 = Loads.Word(ctx.R5);
            // 027EDA40: add r0, r0, #0x500
            ctx.R0 = ctx.R0 + 1280;
            // 027EDA44: ldrh r1, [r0, #0x36]
            ctx.R1 = Loads.Halfword(ctx.R0 + 54);
            // 027EDA48: ldrh r2, [r0, #0x32]
            ctx.R2 = Loads.Halfword(ctx.R0 + 50);
            // 027EDA4C: mvn r0, r1
            ctx.R0 = ~ctx.R1;
            // 027EDA50: tst r2, r0
            { uint value = ctx.R2 & ctx.R0; ctx.N = (int)value < 0; ctx.Z = value == 0; }
            // 027EDA54: bne #0x027eda74 (taken:+22 / not-taken:+8)
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto L6;
            }
            Scheduler.Cycles += 8;
            // 027EDA58: mov r0, #2
            ctx.R0 = 2;
            // 027EDA5C: bl 0x027f09cc (+22)
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDA60u;
            Recomp.PushActiveCall(0x027EDA60u);
            Funcs.FUN_027F09CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDA60u)) {
                return;
            }
            L3:
            // 027EDA60: b #0x027eda74 (+22)
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            goto L6;
            L4:
            // 027EDA64: add r0, r7, #0x10
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R7 + 16;
            // 027EDA68: bl 0x027f18d8 (+22)
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDA6Cu;
            Recomp.PushActiveCall(0x027EDA6Cu);
            Funcs.FUN_027F18D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDA6Cu)) {
                return;
            }
            L5:
            // 027EDA6C: mov r0, r4
            Scheduler.Cycles += 8;
            ctx.R0 = ctx.R4;
            // 027EDA70: bl 0x027f1aec (+22)
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027EDA74u;
            Recomp.PushActiveCall(0x027EDA74u);
            Funcs.FUN_027F1AEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EDA74u)) {
                return;
            }
            L6:
            // 027EDA74: mov r0, #0x80
            Scheduler.Cycles += 4;
            ctx.R0 = 128;
            L7:
            // 027EDA78: ldmfd sp!, {r3, r4, r5, r6, r7, r14}
            while (true) {
                Scheduler.Cycles += 10;
                uint ptr_17 = ctx.R13;
                uint startPtr_18 = ptr_17;
                ctx.R3 = Memory.Read32(startPtr_18);
                ctx.R4 = Memory.Read32(startPtr_18 + 4);
                ctx.R5 = Memory.Read32(startPtr_18 + 8);
                ctx.R6 = Memory.Read32(startPtr_18 + 12);
                ctx.R7 = Memory.Read32(startPtr_18 + 16);
                ctx.R14 = Memory.Read32(startPtr_18 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(startPtr_18, 6);
                ctx.R13 = ptr_17 + 24;
                uint jumpPtr_19 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpPtr_19, (jumpPtr_19 & 1u) != 0);
                if ((jumpPtr_19 & ~0x1u) == returnAddress_0) {
                    break;
                }
                uint resumeId_20 = jumpPtr_19 & ~0x1u;
                if (resumeId_20 == 0x027EDA78u) {
                    continue;
                }
                if (resumeId_20 <= 0x027EDA64u) {
                    switch (resumeId_20) {
                        case 0x027ED9D0u: goto L0;
                        case 0x027EDA64u: goto L4;
                    }
                }
                else {
                    if (resumeId_20 == 0x027EDA74u) goto L6;
                }
                if (resumeId_20 >= 0x027ED97Eu && resumeId_20 < 0x027EDA80u) {
                    throw Recomp.JumpError("FUN_027ED97C", 0x027EDA7Cu, jumpPtr_19);
                }
                uint targetAddress_21 = ctx.R14;
                Recomp.IndirectJump(ctx, targetAddress_21);
                Recomp.TailJump(ctx, targetAddress_21, returnAddress_0);
                break;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);
        }
    }
}
