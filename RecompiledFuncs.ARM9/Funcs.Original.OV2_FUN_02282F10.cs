using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using LibRecomp;

namespace RecompiledFuncs.ARM9 {

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Adds [R0+0x18] to [R0+8] and [R0+0x14] to [R0+0xC], then raises [R0+0x14] by 0x333. If
        /// the new [R0+0xC] passes 0x180000, it resets that word, may start an effect and returns
        /// 1. Otherwise it returns 0.
        /// </summary>
        public static void OV2_FUN_02282F10(RecompContext ctx) {
            NoteEntry(0x02282f10);
            uint returnAddress = ctx.R14 & ~1u; // for mid-function resume
            if (HasPendingResume) {
                // The resume points cover every branch target and the address after the call.
                if (TakePendingResume(0x02282f22)) goto L0x02282f22;
                if (TakePendingResume(0x02282f34)) goto L0x02282f34;
                if (TakePendingResume(0x02282f6c)) goto L0x02282f6c;
                if (TakePendingResume(0x02282f72)) goto L0x02282f72;
                if (TakePendingResume(0x02282f7a)) goto L0x02282f7a;
            }
            // 0x02282f10: push {r3-r5, r14}  (low->high: r3 r4 r5 r14)
            Cycles += FetchCycles(0x02282f00, 7, thumb:true);
            NoteBlock(ctx, 0x02282f10);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x02282f10); }
            // The r3 slot at [SP] is later overwritten with the fifth call argument. On the effect
            // path the restored r3 is therefore 0, not the caller's r3.
            uint push02282f10_new_sp = ctx.R13 - 16u, push02282f10_addr = push02282f10_new_sp; Write32(push02282f10_addr, ctx.R3); Write32(push02282f10_addr + 4u, ctx.R4); Write32(push02282f10_addr + 8u, ctx.R5); Write32(push02282f10_addr + 12u, ctx.R14);
            Cycles -= SequentialSaving(push02282f10_new_sp, 4, true);
            ctx.R13 = ctx.R13 - 16;
            // 0x02282f12: MOV r5, r0
            ctx.R5 = ctx.R0;
            // 0x02282f14: mov r0, #0x41
            ctx.R0 = (uint) 65 /* 0x41 */;
            // 0x02282f16: ldr r1, [r5, #0xc]
            ctx.R1 = Word(ctx.R5 + 12 /* 0xc */);
            // 0x02282f18: LSL r0, r0, #0xc
            ctx.R0 = ctx.R0 << 12;
            // 0x02282f1a: cmp r1, r0
            uint ASv219 = ctx.R1;
            // 0x41 << 12 = 0x41000 (266240), compared signed.
            uint AYv219 = ctx.R0;
            uint ASr219 = ASv219 - AYv219;
            ctx.N = (int) ASr219 < 0;
            ctx.Z = ASr219 == 0;
            ctx.V = ((ASv219 ^ AYv219) & (ASv219 ^ ASr219)) >> 31 != 0;
            // 0x02282f1c: ble 0x02282f22
            if (ctx.Z || ctx.N != ctx.V) {
                // At or below 0x41000 the word at +0x18 is kept. Above it, the word is zeroed, so
                // the +0x18 addition below adds nothing.
                Cycles += JumpCycles(0x02282f22, thumb:true);
                goto L0x02282f22;
            }
            // 0x02282f1e: mov r0, #0
            Cycles += FetchCycles(0x02282f00, 1, thumb:true) + FetchCycles(0x02282f20, 1, thumb:true);
            ctx.R0 = (uint) 0 /* 0x0 */;
            // 0x02282f20: str r0, [r5, #0x18]
            Write32(ctx.R5 + 24 /* 0x18 */, ctx.R0);
            L0x02282f22:
            // 0x02282f22: mov r0, #0x19
            Cycles += FetchCycles(0x02282f20, 5, thumb:true);
            // 0x19 << 14 = 0x64000 (409600). Both this test and the 0x41000 test read [R5+0xC]
            // before this call updates it.
            ctx.R0 = (uint) 25 /* 0x19 */;
            // 0x02282f24: ldr r1, [r5, #0xc]
            ctx.R1 = Word(ctx.R5 + 12 /* 0xc */);
            // 0x02282f26: LSL r0, r0, #0xe
            ctx.R0 = ctx.R0 << 14;
            // 0x02282f28: cmp r1, r0
            uint ASv223 = ctx.R1;
            uint AYv223 = ctx.R0;
            uint ASr223 = ASv223 - AYv223;
            ctx.N = (int) ASr223 < 0;
            ctx.Z = ASr223 == 0;
            ctx.V = ((ASv223 ^ AYv223) & (ASv223 ^ ASr223)) >> 31 != 0;
            // 0x02282f2a: ble 0x02282f34
            if (ctx.Z || ctx.N != ctx.V) {
                Cycles += JumpCycles(0x02282f34, thumb:true);
                goto L0x02282f34;
            }
            // 0x02282f2c: mov r0, r5
            Cycles += FetchCycles(0x02282f20, 4, thumb:true);
            // Above 0x64000 the byte at R5+0x29 is set to 1. Nothing in this routine clears it.
            ctx.R0 = ctx.R5;
            // 0x02282f2e: mov r1, #1
            ctx.R1 = (uint) 1 /* 0x1 */;
            // 0x02282f30: add r0, #0x29
            ctx.R0 = ctx.R0 + 41 /* 0x29 */;
            // 0x02282f32: strb r1, [r0]
            Write8(ctx.R0, (byte) ctx.R1);
            L0x02282f34:
            // 0x02282f34: ldr r1, [r5, #0x8]
            Cycles += FetchCycles(0x02282f20, 6, thumb:true) + FetchCycles(0x02282f40, 9, thumb:true);
            ctx.R1 = Word(ctx.R5 + 8 /* 0x8 */);
            // 0x02282f36: ldr r0, [r5, #0x18]
            ctx.R0 = Word(ctx.R5 + 24 /* 0x18 */);
            // 0x02282f38: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 0x02282f3a: str r0, [r5, #0x8]
            Write32(ctx.R5 + 8 /* 0x8 */, ctx.R0);
            // 0x02282f3c: ldr r0, [r5, #0xc]
            ctx.R0 = Word(ctx.R5 + 12 /* 0xc */);
            // 0x02282f3e: ldr r1, [r5, #0x14]
            ctx.R1 = Word(ctx.R5 + 20 /* 0x14 */);
            // 0x02282f40: add r2, r0, r1
            ctx.R2 = ctx.R0 + ctx.R1;
            // 0x02282f42: ldr r0, [pc, #0x3c]
            Cycles += ReadWordCycles(0x02282f80);
            // The 0x333 goes into [R5+0x14] after [R5+0xC] has already taken the old value, so the
            // increase only counts from the next call.
            ctx.R0 = (uint) 819 /* 0x333 */;
            // 0x02282f44: str r2, [r5, #0xc]
            Write32(ctx.R5 + 12 /* 0xc */, ctx.R2);
            // 0x02282f46: add r0, r1, r0
            ctx.R0 = ctx.R1 + ctx.R0;
            // 0x02282f48: str r0, [r5, #0x14]
            Write32(ctx.R5 + 20 /* 0x14 */, ctx.R0);
            // 0x02282f4a: mov r0, #6
            ctx.R0 = (uint) 6 /* 0x6 */;
            // 0x02282f4c: lsl r0, r0, #0x12
            ctx.R0 = ctx.R0 << 18;
            // 0x02282f4e: cmp r2, r0
            uint ASv230 = ctx.R2;
            // 6 << 18 = 0x180000 (1572864). The sum is already stored, so the reset overwrites it.
            // For example, 0x170000 + 0x10000 = 0x180000 is not above the limit, so it is kept and
            // 0 is returned.
            uint AYv230 = ctx.R0;
            uint ASr230 = ASv230 - AYv230;
            ctx.N = (int) ASr230 < 0;
            ctx.Z = ASr230 == 0;
            ctx.C = ASv230 >= AYv230;
            ctx.V = ((ASv230 ^ AYv230) & (ASv230 ^ ASr230)) >> 31 != 0;
            // 0x02282f50: ble 0x02282f7a
            if (ctx.Z || ctx.N != ctx.V) {
                Cycles += JumpCycles(0x02282f7a, thumb:true);
                goto L0x02282f7a;
            }
            // 0x02282f52: mov r0, r5
            Cycles += FetchCycles(0x02282f40, 5, thumb:true);
            ctx.R0 = ctx.R5;
            // 0x02282f54: add r0, #0x38
            ctx.R0 = ctx.R0 + 56 /* 0x38 */;
            // 0x02282f56: ldrb r0, [r0]
            ctx.R0 = Read8(ctx.R0);
            // 0x02282f58: cmp r0, #0
            uint ASv233 = ctx.R0;
            uint AYv233 = 0;
            uint ASr233 = ASv233 - AYv233;
            // This compare leaves N unchanged, and beq reads only Z.
            ctx.Z = ASr233 == 0;
            ctx.C = ASv233 >= AYv233;
            ctx.V = ((ASv233 ^ AYv233) & (ASv233 ^ ASr233)) >> 31 != 0;
            // 0x02282f5a: beq 0x02282f72
            if (ctx.Z) {
                Cycles += JumpCycles(0x02282f72, thumb:true);
                goto L0x02282f72;
            }
            // 0x02282f5c: ldr r0, [pc, #0x24]
            Cycles += FetchCycles(0x02282f40, 2, thumb:true) + FetchCycles(0x02282f60, 6, thumb:true);
            // The effect call happens only while the byte at R5+0x38 is nonzero. The byte is
            // cleared afterwards, so one setting gives one call.
            Cycles += ReadWordCycles(0x02282f84);
            // The arguments are R0 = 0x101, R1 = 0, R2 = 0, R3 = 0x10, plus a fifth argument of 0
            // at [SP].
            ctx.R0 = (uint) 257 /* 0x101 */;
            // 0x02282f5e: mov r4, #0
            ctx.R4 = (uint) 0 /* 0x0 */;
            // 0x02282f60: mov r1, #0
            ctx.R1 = (uint) 0 /* 0x0 */;
            // 0x02282f62: mov r2, #0
            ctx.R2 = (uint) 0 /* 0x0 */;
            // 0x02282f64: mov r3, #0x10
            ctx.R3 = (uint) 16 /* 0x10 */;
            ctx.N = (int) ctx.R3 < 0;
            ctx.Z = ctx.R3 == 0;
            // 0x02282f66: str r4, [r13]
            Write32(ctx.R13, ctx.R4);
            // 0x02282f68: bl 0x020ccaa0
            Cycles += JumpCycles(0x020ccaa0, thumb:true);
            // Bit 0 set marks the return address as Thumb.
            ctx.R14 = 0x02282f6d;
            PushActiveCall(0x02282f6c); Funcs.FUN_020CCAA0(ctx); PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02282f6c)) return;
            L0x02282f6c:
            // 0x02282f6c: mov r0, r5
            Cycles += FetchCycles(0x02282f60, 3, thumb:true);
            ctx.R0 = ctx.R5;
            // 0x02282f6e: add r0, #0x38
            uint ADDrn0_14 = ctx.R0;
            uint ADDwn0_14 = 56;
            uint ADDrd0_14 = ADDrn0_14 + ADDwn0_14;
            ctx.C = ADDrd0_14 < ADDrn0_14;
            ctx.V = ((ADDrn0_14 ^ ADDrd0_14) & (ADDwn0_14 ^ ADDrd0_14)) >> 31 != 0;
            ctx.R0 = ADDrd0_14;
            // 0x02282f70: strb r4, [r0]
            Write8(ctx.R0, (byte) ctx.R4);
            L0x02282f72:
            // 0x02282f72: ldr r0, [pc, #0x14]
            Cycles += 1 + FetchCycles(0x02282f60, 4, thumb:true);
            Cycles += ReadWordCycles(0x02282f88);
            // The value written back is below 0x180000. The limit is only passed again once
            // [R5+0x14] adds enough.
            ctx.R0 = (uint) 1507328 /* 0x170000 */;
            // 0x02282f74: str r0, [r5, #0xc]
            Write32(ctx.R5 + 12 /* 0xc */, ctx.R0);
            // 0x02282f76: mov r0, #1
            ctx.R0 = (uint) 1 /* 0x1 */;
            ctx.N = (int) ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // 0x02282f78: pop {r3-r5, r14} -> {r3-r5, r15}
            uint return02282f78_new_sp = ctx.R13, return02282f78_addr = return02282f78_new_sp; ctx.R3 = Read32(return02282f78_addr); ctx.R4 = Read32(return02282f78_addr + 4u); ctx.R5 = Read32(return02282f78_addr + 8u); uint return02282f78_br = Read32(return02282f78_addr + 12u);
            Cycles -= SequentialSaving(return02282f78_new_sp, 4, false);
            ctx.R13 = return02282f78_new_sp + 16u;
            Cycles += JumpCycles(return02282f78_br, thumb:(return02282f78_br & 1u) != 0u);
            if ((return02282f78_br & ~1u) != returnAddress) {
                switch (return02282f78_br & ~1u) { case 0x02282f22: goto L0x02282f22; case 0x02282f34: goto L0x02282f34; case 0x02282f72: goto L0x02282f72; case 0x02282f7a: goto L0x02282f7a; }
                // 0x02282f12 + 122 = 0x02282f8c, the end of this routine, so unlabeled targets in
                // that range throw.
                if ((return02282f78_br & ~1u) - 0x02282f12 < 122u) throw JumpError("OV2_FUN_02282F10", 0x02282f78, return02282f78_br);
                uint __tailSave20000000 = ctx.R14; IndirectJump(ctx, return02282f78_br); TailJump(ctx, __tailSave20000000, returnAddress);
            }
            // Sets CPSR bit 5 (Thumb state) from the return address bit 0 before returning to the
            // caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return02282f78_br & 1u) << 5), 0xFF);
            return;
            L0x02282f7a:
            do {
                // 0x02282f7a: mov r0, #0
                Cycles += 1 + FetchCycles(0x02282f60, 2, thumb:true);
                // At or below 0x180000 the summed value stays in place and the result is 0.
                ctx.R0 = 0 /* 0x0 */;
                ctx.N = (int) ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // 0x02282f7c: pop {r3-r5, r14} -> {r3-r5, r15}
                uint return02282f7c_new_sp = ctx.R13, return02282f7c_addr = return02282f7c_new_sp; ctx.R3 = Read32(return02282f7c_addr); ctx.R4 = Read32(return02282f7c_addr + 4u); ctx.R5 = Read32(return02282f7c_addr + 8u); uint return02282f7c_br = Read32(return02282f7c_addr + 12u);
                Cycles -= SequentialSaving(return02282f7c_new_sp, 4, false);
                ctx.R13 = return02282f7c_new_sp + 16u;
                Cycles += JumpCycles(return02282f7c_br, thumb:(return02282f7c_br & 1u) != 0u);
                if ((return02282f7c_br & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return02282f7c_br & 1u) << 5), 0xFF); return; } switch (return02282f7c_br & ~1u) { case 0x02282f22: goto L0x02282f22; case 0x02282f34: goto L0x02282f34; case 0x02282f72: goto L0x02282f72; case 0x02282f7a: goto L0x02282f7a; }
                if ((return02282f7c_br & ~1u) - 0x02282f12 < 122u) throw JumpError("OV2_FUN_02282F10", 0x02282f7c, return02282f7c_br); uint __tailSave20000000 = ctx.R14; IndirectJump(ctx, return02282f7c_br); TailJump(ctx, __tailSave20000000, returnAddress); ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return02282f7c_br & 1u) << 5), 0xFF); return;
            } while (false);
        }

    }
}

} // namespace RecompiledFuncs.ARM9
