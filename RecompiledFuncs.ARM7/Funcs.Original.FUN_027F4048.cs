using LibRecomp;
using static LibRecomp.ARM7.CPUTiming;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// 0x027F4048: stmdb sp!, {r3-r11,lr} — prologue
        /// </summary>
        public static void FUN_027F4048(RecompContext ctx)
        {
            NoteEntry(0x027F4048);
            // Kept before any BL overwrites R14, with bit 0 cleared, so 0x027F1235 becomes
            // 0x027F1234.
            uint __retTarget = ctx.R14 & ~1u;
            // A pending resume jumps straight to one of the nine block labels below. It skips the
            // prologue, its cycle charge and the event check, so that block runs on whatever the
            // registers already hold.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x027F409C)) goto BLOCK_0x027F409C;
                if (TakePendingResume(0x027F40B0)) goto BLOCK_0x027F40B0;
                if (TakePendingResume(0x027F40C4)) goto BLOCK_0x027F40C4;
                if (TakePendingResume(0x027F40F0)) goto BLOCK_0x027F40F0;
                if (TakePendingResume(0x027F40FC)) goto BLOCK_0x027F40FC;
                if (TakePendingResume(0x027F4140)) goto BLOCK_0x027F4140;
                if (TakePendingResume(0x027F4158)) goto BLOCK_0x027F4158;
                if (TakePendingResume(0x027F4164)) goto BLOCK_0x027F4164;
                if (TakePendingResume(0x027F4178)) goto BLOCK_0x027F4178;
            }

            Scheduler.Cycles += 68;
            NoteBlock(ctx, 0x027F4048);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027F4048);
            uint r13_orig_4048 = ctx.R13;
            // STMDB with ten registers moves SP down by 10 × 4 = 0x28 bytes. Registers go to
            // ascending addresses in register order, R3 at SP-0x28 and R14 at SP-4, and SP is
            // written back only after all stores.
            uint r13d_4048 = r13_orig_4048 - 0x28u;
            Memory.Write32(r13d_4048 + 0u, ctx.R3);
            Memory.Write32(r13d_4048 + 4u, ctx.R4);
            Memory.Write32(r13d_4048 + 8u, ctx.R5);
            Memory.Write32(r13d_4048 + 12u, ctx.R6);
            Memory.Write32(r13d_4048 + 16u, ctx.R7);
            Memory.Write32(r13d_4048 + 20u, ctx.R8);
            Memory.Write32(r13d_4048 + 24u, ctx.R9);
            Memory.Write32(r13d_4048 + 28u, ctx.R10);
            Memory.Write32(r13d_4048 + 32u, ctx.R11);
            Memory.Write32(r13d_4048 + 36u, ctx.R14);
            // The flat 68 cycles charged above are reduced by SequentialSaving for this ten-word
            // burst.
            Scheduler.Cycles -= SequentialSaving(r13d_4048, 10);
            ctx.R13 = r13_orig_4048 - 0x28u;

            // 0x027F404C: MOV r10, r0
            ctx.R10 = ctx.R0;

            // 0x027F4050: LDR r0, [PC+0x598]
            ctx.R0 = Word(0x027F45F0);

            // 0x027F4054: MOV r11, #0x0
            ctx.R11 = 0x0u;

            // 0x027F4058: LDR r2, [r0]
            ctx.R2 = Word(ctx.R0);

            // 0x027F405C: ADD r0, r2, #0x600
            ctx.R0 = ctx.R2 + 0x600u;

            // 0x027F4060: LDRH r1, [r0, #0x94]
            ctx.R1 = Halfword(ctx.R0 + 0x94u);

            // 0x027F4064: ADD r0, r2, #0x4
            ctx.R0 = ctx.R2 + 0x4u;

            // 0x027F4068: TST r1, #0x8
            { uint @as = ctx.R1 & 0x8u; ctx.N = (int)(@as) < 0; ctx.Z = @as == 0; }

            // 0x027F406C: ADD r4, r2, #0x344
            ctx.R4 = ctx.R2 + 0x344u;

            // 0x027F4070: ADD r5, r0, #0x400
            ctx.R5 = ctx.R0 + 0x400u;

            // 0x027F4074: BEQ 0x027f40f0
            if (ctx.Z)
            {
                // A taken branch costs 22 cycles, while the not-taken path charges the next
                // block's cost before it runs.
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40F0;
            }

            // The literal address is 0x027F4078 + 8 + 0x574 = 0x027F45F4. The other PC-relative
            // loads work the same way, e.g. 0x027F4050 + 8 + 0x598 = 0x027F45F0.
            Scheduler.Cycles += 28;

            // 0x027F4078: LDR r1, [PC+0x574]
            ctx.R1 = Word(0x027F45F4);

            // 0x027F407C: ADD r0, r2, #0x2c
            ctx.R0 = ctx.R2 + 0x2cu;

            // 0x027F4080: LDRH r2, [r1]
            ctx.R2 = Halfword(ctx.R1);

            // 0x027F4084: ADD r1, r0, #0x400
            ctx.R1 = ctx.R0 + 0x400u;

            // 0x027F4088: TST r2, #0x1
            { uint @as = ctx.R2 & 0x1u; ctx.Z = @as == 0; }

            // 0x027F408C: BEQ 0x027f409c
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F409C;
            }

            Scheduler.Cycles += 14;

            // 0x027F4090: LDRH r0, [r1]
            ctx.R0 = Halfword(ctx.R1);

            // 0x027F4094: CMP r0, #0x0
            { uint @as = ctx.R0; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F4098: BNE 0x027f40f0
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40F0;
            }

            // Reached by branch or fall-through with R2 holding the halfword read at 0x027F4080
            // and R1 = base + 0x42C, where base is the word loaded from 0x027F45F0. Bits 0, 2 and
            // 3 of R2 select halfwords at R1, R1+0x14 and R1+0x28, and any nonzero one skips to
            // 0x027F40F0. With R2 = 0x5 only the first two are read.
            BLOCK_0x027F409C:

            Scheduler.Cycles += 8;

            // 0x027F409C: TST r2, #0x4
            { uint @as = ctx.R2 & 0x4u; ctx.Z = @as == 0; }

            // 0x027F40A0: BEQ 0x027f40b0
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40B0;
            }

            Scheduler.Cycles += 14;

            // 0x027F40A4: LDRH r0, [r1, #0x14]
            ctx.R0 = Halfword(ctx.R1 + 0x14u);

            // 0x027F40A8: CMP r0, #0x0
            { uint @as = ctx.R0; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F40AC: BNE 0x027f40f0
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40F0;
            }

            BLOCK_0x027F40B0:

            Scheduler.Cycles += 8;

            // 0x027F40B0: TST r2, #0x8
            { uint @as = ctx.R2 & 0x8u; ctx.Z = @as == 0; }

            // 0x027F40B4: BEQ 0x027f40c4
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40C4;
            }

            Scheduler.Cycles += 14;

            // 0x027F40B8: LDRH r0, [r1, #0x28]
            ctx.R0 = Halfword(ctx.R1 + 0x28u);

            // 0x027F40BC: CMP r0, #0x0
            { uint @as = ctx.R0; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F40C0: BNE 0x027f40f0
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F40F0;
            }

            // Reached when every enabled check found zero. All EQ steps below test the Z set by
            // the TST at 0x027F40CC, and none of them changes flags, so they run all or none.
            BLOCK_0x027F40C4:

            Scheduler.Cycles += 48;

            // 0x027F40C4: LDR r0, [PC+0x52c]
            ctx.R0 = Word(0x027F45F8);

            // 0x027F40C8: LDRH r0, [r0]
            ctx.R0 = Halfword(ctx.R0);

            // 0x027F40CC: TST r0, #0x1
            { uint @as = ctx.R0 & 0x1u; ctx.N = (int)(@as) < 0; ctx.Z = @as == 0; }

            // 0x027F40D0: LDREQ r1, [PC+0x524]
            if (ctx.Z)
            {
                // Conditional steps add their extra cycles only when Z is set; a skipped step
                // costs nothing beyond the block charge.
                Scheduler.Cycles += 2;
                ctx.R1 = Word(0x027F45FC);
            }

            // 0x027F40D4: MOVEQ r0, #0x8000
            if (ctx.Z)
            {
                ctx.R0 = 0x8000u;
            }

            // 0x027F40D8: STREQH r11, [r1]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R1, (ushort)ctx.R11);
            }

            // 0x027F40DC: STREQH r0, [r1]
            if (ctx.Z)
            {
                // Second store to the same halfword: 0 is written first, then 0x8000, so the final
                // value is 0x8000 and both writes happen in that order.
                Scheduler.Cycles += 14;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
            }

            // 0x027F40E0: LDREQ r0, [PC+0x508]
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(0x027F45F0);
            }

            // 0x027F40E4: LDREQ r0, [r0]
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                ctx.R0 = Word(ctx.R0);
            }

            // 0x027F40E8: ADDEQ r0, r0, #0x400
            if (ctx.Z)
            {
                ctx.R0 = ctx.R0 + 0x400u;
            }

            // 0x027F40EC: STREQH r11, [r0, #0xde]
            if (ctx.Z)
            {
                Scheduler.Cycles += 14;
                // The target address is base + 0x400 + 0xDE = base + 0x4DE.
                Memory.Write16(ctx.R0 + 0xdeu, (ushort)ctx.R11);
            }

            BLOCK_0x027F40F0:

            Scheduler.Cycles += 12;

            // 0x027F40F0: ADD r0, r10, #0x1e
            ctx.R0 = ctx.R10 + 0x1eu;

            // 0x027F40F4: MOV r1, #0xb0
            ctx.R1 = 0xb0u;

            // 0x027F40F8: BL 0x027f2a34
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F40FC;
            PushActiveCall(0x027F40FC);
            Funcs.FUN_027F2A34(ctx);
            PopActiveCall();
            // If an unwind is in progress and does not resume at 0x027F40FC, return at once so
            // none of the later blocks run. Every call site below follows the same rule with its
            // own return address.
            if (IsUnwinding && !TryResumeAt(0x027F40FC)) return;

            BLOCK_0x027F40FC:

            Scheduler.Cycles += 8;

            // 0x027F40FC: CMP r0, #0x0
            { uint @as = ctx.R0; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F4100: BNE 0x027f45e8
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                // The branch at 0x027F4100 leaves R14 as 0x027F40FC from the earlier BL, not this
                // function's caller. That is why the entry value kept in __retTarget is passed to
                // TailJump alongside it.
                uint r14_4100 = ctx.R14;
                Funcs.static_2_027F45E8(ctx);
                TailJump(ctx, r14_4100, __retTarget);
                return;
            }

            // R8 becomes the halfword at R10+0x2E plus one, cut to 16 bits by the shift pair:
            // 0xFFFF gives 0, 0x0004 gives 5.
            Scheduler.Cycles += 44;

            // 0x027F4104: LDRH r0, [r10, #0x2e]
            ctx.R0 = Halfword(ctx.R10 + 0x2eu);

            // 0x027F4108: LDRH r6, [r10, #0x2]
            ctx.R6 = Halfword(ctx.R10 + 0x2u);

            // 0x027F410C: ADD r0, r0, #0x1
            ctx.R0 = ctx.R0 + 0x1u;

            // 0x027F4110: MOV r0, r0, LSL #16
            ctx.R0 = ctx.R0 << 16;

            // 0x027F4114: CMP r6, #0x0
            { uint @as = ctx.R6; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F4118: MOV r7, #0x0
            ctx.R7 = 0x0u;

            // 0x027F411C: MOV r8, r0, LSR #16
            ctx.R8 = ctx.R0 >> 16;

            // 0x027F4120: MOVEQ r9, #0x13
            if (ctx.Z)
            {
                // When R6, the halfword at R10+2, is zero, R9 = 0x13 and R7 = 1 are set before
                // leaving through 0x027F45AC.
                ctx.R9 = 0x13u;
            }

            // 0x027F4124: MOVEQ r7, #0x1
            if (ctx.Z)
            {
                ctx.R7 = 0x1u;
            }

            // 0x027F4128: BEQ 0x027f45ac
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint r14_4128 = ctx.R14;
                Funcs.FUN_027F45AC(ctx);
                TailJump(ctx, r14_4128, __retTarget);
                return;
            }

            Scheduler.Cycles += 14;

            // 0x027F412C: LDRH r0, [r4, #0xc]
            ctx.R0 = Halfword(ctx.R4 + 0xcu);

            // 0x027F4130: CMP r0, #0x1
            { uint @as = ctx.R0; uint @bs = 0x1u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F4134: BNE 0x027f41a0
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22;
                uint r14_4134 = ctx.R14;
                Funcs.static_2_027F41A0(ctx);
                TailJump(ctx, r14_4134, __retTarget);
                return;
            }

            Scheduler.Cycles += 8;

            // 0x027F4138: MOV r0, r6
            ctx.R0 = ctx.R6;

            // 0x027F413C: BL 0x027ecb04
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4140;
            PushActiveCall(0x027F4140);
            Funcs.FUN_027ECB04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F4140)) return;

            BLOCK_0x027F4140:

            Scheduler.Cycles += 8;

            // 0x027F4140: CMP r0, #0x20
            { uint @as = ctx.R0; uint @bs = 0x20u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F4144: BLS 0x027f4164
            if (!ctx.C || ctx.Z)
            {
                // BLS is an unsigned lower-or-same test: a result of 0x20 skips the FUN_027EC764
                // and FUN_027EE6B0 calls, while 0x21 runs them.
                Scheduler.Cycles += 22;
                goto BLOCK_0x027F4164;
            }

            // R6 is passed cut to its low 16 bits, with 0x20 as the second argument.
            Scheduler.Cycles += 16;

            // 0x027F4148: MOV r0, r6, LSL #16
            ctx.R0 = ctx.R6 << 16;

            // 0x027F414C: MOV r0, r0, LSR #16
            ctx.R0 = ctx.R0 >> 16;

            // 0x027F4150: MOV r1, #0x20
            ctx.R1 = 0x20u;

            // 0x027F4154: BL 0x027ec764
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4158;
            PushActiveCall(0x027F4158);
            Funcs.FUN_027EC764(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F4158)) return;

            BLOCK_0x027F4158:

            Scheduler.Cycles += 12;

            // 0x027F4158: ADD r0, r10, #0x1e
            ctx.R0 = ctx.R10 + 0x1eu;

            // 0x027F415C: MOV r1, #0x1
            ctx.R1 = 0x1u;

            // 0x027F4160: BL 0x027ee6b0
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4164;
            PushActiveCall(0x027F4164);
            Funcs.FUN_027EE6B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F4164)) return;

            BLOCK_0x027F4164:

            Scheduler.Cycles += 14;

            // 0x027F4164: LDRH r0, [r10, #0x8]
            ctx.R0 = Halfword(ctx.R10 + 0x8u);

            // 0x027F4168: TST r0, #0x400
            { uint @as = ctx.R0 & 0x400u; ctx.N = (int)(@as) < 0; ctx.Z = @as == 0; ctx.C = false; }

            // 0x027F416C: BEQ 0x027f41a0
            if (ctx.Z)
            {
                // A clear bit 10 (0x400) in the halfword at R10+8 exits through 0x027F41A0.
                Scheduler.Cycles += 22;
                uint r14_416C = ctx.R14;
                Funcs.static_2_027F41A0(ctx);
                TailJump(ctx, r14_416C, __retTarget);
                return;
            }

            Scheduler.Cycles += 8;

            // 0x027F4170: MOV r0, r6
            ctx.R0 = ctx.R6;

            // 0x027F4174: BL 0x027ecb84
            Scheduler.Cycles += 22;
            ctx.R14 = 0x027F4178;
            PushActiveCall(0x027F4178);
            Funcs.FUN_027ECB84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x027F4178)) return;

            BLOCK_0x027F4178:

            Scheduler.Cycles += 8;

            // 0x027F4178: CMP r0, #0x0
            { uint @as = ctx.R0; uint @bs = 0x0u; uint @r = @as - @bs; ctx.N = (int)(@r) < 0; ctx.Z = @r == 0; ctx.C = @as >= @bs; ctx.V = (int)((@as ^ @bs) & (@as ^ @r)) < 0; }

            // 0x027F417C: BEQ 0x027f41a0
            if (ctx.Z)
            {
                // A zero result from FUN_027ECB84 exits through 0x027F41A0.
                Scheduler.Cycles += 22;
                uint r14_417C = ctx.R14;
                Funcs.static_2_027F41A0(ctx);
                TailJump(ctx, r14_417C, __retTarget);
                return;
            }

            // This path sets R7 = 1, writes it to R10+0x2C, and sets R9 = 0xF and R8 = 4.
            // FUN_027F4198 then continues the same instruction stream.
            Scheduler.Cycles += 38;

            // 0x027F4180: MOV r7, #0x1
            ctx.R7 = 0x1u;

            // 0x027F4184: MOV r0, r6
            ctx.R0 = ctx.R6;

            // 0x027F4188: MOV r1, #0x0
            ctx.R1 = 0x0u;

            // 0x027F418C: STRH r7, [r10, #0x2c]
            Memory.Write16(ctx.R10 + 0x2cu, (ushort)ctx.R7);

            // 0x027F4190: MOV r9, #0xf
            ctx.R9 = 0xfu;

            // 0x027F4194: MOV r8, #0x4
            ctx.R8 = 0x4u;

            // falls through into 0x027F4198
            Funcs.FUN_027F4198(ctx);
        }
    }
}
