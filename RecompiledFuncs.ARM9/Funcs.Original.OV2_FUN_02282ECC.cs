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
        /// Copies the words at R0+8, R0+0xC and R0+0x10 into the block at [R0+4] + 0x160, shifts
        /// the copied 0x28 word by 0xC0000, then calls FUN_020308E4 with R0 = [R0+4].
        /// </summary>
        public static void OV2_FUN_02282ECC(RecompContext ctx) {
            NoteEntry(0x02282ecc);
            // Bit 0 only marks Thumb state, so it is dropped before comparing with popped return
            // addresses.
            uint returnAddress = ctx.R14 & ~1u; // for mid-function resume
            if (HasPendingResume) {
                // The resume points are the two branch targets and the address after the call, the
                // same labels the pop dispatch can reach.
                if (TakePendingResume(0x02282efa)) goto L0x02282efa;
                if (TakePendingResume(0x02282efc)) goto L0x02282efc;
                if (TakePendingResume(0x02282f08)) goto L0x02282f08;
            }
            // 0x02282ecc: push {r3, r14}  (low->high: r3 r14)
            Cycles += FetchCycles(0x02282ec0, 4, thumb:true);
            NoteBlock(ctx, 0x02282ecc);
            if (Cycles >= NextEvent) { HandleEvents(ctx, 0x02282ecc); }
            // r3 goes to the lower word and r14 to +4. The pop at 0x02282f08 reads this same
            // layout and takes the r14 slot as its branch target.
            uint push02282ecc_new_sp = ctx.R13 - 8u, push02282ecc_addr = push02282ecc_new_sp; Write32(push02282ecc_addr, ctx.R3); Write32(push02282ecc_addr + 4u, ctx.R14);
            Cycles -= SequentialSaving(push02282ecc_new_sp, 2, true);
            ctx.R13 = ctx.R13 - 8;
            // 0x02282ece: ldr r2, [r0, #0x4]
            ctx.R2 = Word(ctx.R0 + 4 /* 0x4 */);
            // 0x02282ed0: cmp r2, #0
            uint ASv206 = ctx.R2;
            uint AYv206 = 0;
            uint ASr206 = ASv206 - AYv206;
            ctx.N = (int) ASr206 < 0;
            ctx.Z = ASr206 == 0;
            ctx.C = ASv206 >= AYv206;
            ctx.V = ((ASv206 ^ AYv206) & (ASv206 ^ ASr206)) >> 31 != 0;
            // 0x02282ed2: beq 0x02282f08
            if (ctx.Z) {
                // A zero pointer at [R0+4] skips all stores and the call.
                Cycles += JumpCycles(0x02282f08, thumb:true);
                goto L0x02282f08;
            }
            // 0x02282ed4: mov r1, #0x16
            Cycles += FetchCycles(0x02282ec0, 4, thumb:true);
            // 22 << 4 = 0x160 (352), the offset added to the pointer from [R0+4].
            ctx.R1 = (uint) 22 /* 0x16 */;
            // 0x02282ed6: lsl r1, r1, #4
            ctx.R1 = ctx.R1 << 4;
            // 0x02282ed8: add r1, r2, r1
            uint ADDrn0_e = ctx.R2;
            uint ADDwn0_e = ctx.R1;
            uint ADDrd0_e = ADDrn0_e + ADDwn0_e;
            ctx.N = (int) ADDrd0_e < 0;
            ctx.Z = ADDrd0_e == 0;
            ctx.C = ADDrd0_e < ADDrn0_e;
            ctx.V = ((ADDrn0_e ^ ADDrd0_e) & (ADDwn0_e ^ ADDrd0_e)) >> 31 != 0;
            ctx.R1 = ADDrd0_e;
            // 0x02282eda: beq 0x02282f08
            if (ctx.Z) {
                // Taken only when the add wraps to zero, which means the pointer is 0xFFFFFEA0.
                Cycles += JumpCycles(0x02282f08, thumb:true);
                goto L0x02282f08;
            }
            // 0x02282edc: ldr r2, [r0, #0x8]
            Cycles += FetchCycles(0x02282ec0, 2, thumb:true) + FetchCycles(0x02282ee0, 6, thumb:true);
            ctx.R2 = Word(ctx.R0 + 8 /* 0x8 */);
            // 0x02282ede: str r2, [r1, #0x24]
            Write32(ctx.R1 + 36 /* 0x24 */, ctx.R2);
            // 0x02282ee0: ldr r2, [r0, #0xc]
            ctx.R2 = Word(ctx.R0 + 12 /* 0xc */);
            // 0x02282ee2: str r2, [r1, #0x28]
            Write32(ctx.R1 + 40 /* 0x28 */, ctx.R2);
            // 0x02282ee4: ldr r3, [r0, #0xc]
            ctx.R3 = Word(ctx.R0 + 12 /* 0xc */);
            // 0x02282ee6: ldr r2, [pc, #0x24]
            Cycles += ReadWordCycles(0x02282f0c);
            // 0xFFFFF000 is -4096 as a signed word, and the blt below compares signed.
            ctx.R2 = 4294963200u /* 0xfffff000 */;
            // 0x02282ee8: cmp r3, r2
            uint ASv215 = ctx.R3;
            uint AYv215 = ctx.R2;
            uint ASr215 = ASv215 - AYv215;
            ctx.N = (int) ASr215 < 0;
            ctx.Z = ASr215 == 0;
            ctx.C = ASv215 >= AYv215;
            ctx.V = ((ASv215 ^ AYv215) & (ASv215 ^ ASr215)) >> 31 != 0;
            // 0x02282eea: blt 0x02282f08
            if (ctx.N != ctx.V) {
                // Below -4096 the routine returns without the shift, the +0x2C copy or the call.
                // The +0x24 and +0x28 copies are already written by then.
                Cycles += JumpCycles(0x02282f08, thumb:true);
                goto L0x02282f08;
            }
            // 0x02282eec: mov r2, #3
            Cycles += FetchCycles(0x02282ee0, 5, thumb:true);
            // 3 << 18 = 0xC0000 (786432).
            ctx.R2 = (uint) 3 /* 0x3 */;
            // 0x02282eee: lsl r2, r2, #0x12
            ctx.R2 = ctx.R2 << 18;
            // 0x02282ef0: cmp r3, r2
            uint ASv216 = ctx.R3;
            uint AYv216 = ctx.R2;
            uint ASr216 = ASv216 - AYv216;
            ctx.N = (int) ASr216 < 0;
            ctx.Z = ASr216 == 0;
            // The following load leaves the flags alone, and ble reads only Z, N and V. The loaded
            // [R1+0x28] is the word just copied, so it equals the value compared.
            ctx.V = ((ASv216 ^ AYv216) & (ASv216 ^ ASr216)) >> 31 != 0;
            // 0x02282ef2: ldr r3, [r1, #0x28]
            ctx.R3 = Word(ctx.R1 + 40 /* 0x28 */);
            // 0x02282ef4: ble 0x02282efa
            if (ctx.Z || ctx.N != ctx.V) {
                Cycles += JumpCycles(0x02282efa, thumb:true);
                goto L0x02282efa;
            }
            // 0x02282ef6: sub r2, r3, r2
            Cycles += FetchCycles(0x02282ee0, 2, thumb:true);
            // Above 0xC0000 the value is lowered by 0xC0000, so 0x100000 becomes 0x40000.
            uint ASv217 = ctx.R3;
            uint AYv217 = ctx.R2;
            uint ASr217 = ASv217 - AYv217;
            ctx.N = (int) ASr217 < 0;
            ctx.Z = ASr217 == 0;
            ctx.C = ASv217 >= AYv217;
            ctx.V = ((ASv217 ^ AYv217) & (ASv217 ^ ASr217)) >> 31 != 0;
            ctx.R2 = ASr217;
            // 0x02282ef8: b 0x02282efc
            Cycles += JumpCycles(0x02282efc, thumb:true);
            goto L0x02282efc;
            // From -4096 up to 0xC0000 the value is raised by 0xC0000, so 0 becomes 0xC0000 and
            // -4096 becomes 0xBF000.
            L0x02282efa:
            // 0x02282efa: add r2, r3, r2
            Cycles += FetchCycles(0x02282ee0, 1, thumb:true);
            uint ADDrn0_f = ctx.R3;
            uint ADDwn0_f = ctx.R2;
            uint ADDrd0_f = ADDrn0_f + ADDwn0_f;
            ctx.N = (int) ADDrd0_f < 0;
            ctx.Z = ADDrd0_f == 0;
            ctx.C = ADDrd0_f < ADDrn0_f;
            ctx.V = ((ADDrn0_f ^ ADDrd0_f) & (ADDwn0_f ^ ADDrd0_f)) >> 31 != 0;
            ctx.R2 = ADDrd0_f;
            L0x02282efc:
            // 0x02282efc: str r2, [r1, #0x28]
            Cycles += FetchCycles(0x02282ee0, 2, thumb:true) + FetchCycles(0x02282f00, 4, thumb:true);
            Write32(ctx.R1 + 40 /* 0x28 */, ctx.R2);
            // 0x02282efe: ldr r2, [r0, #0x10]
            ctx.R2 = Word(ctx.R0 + 16 /* 0x10 */);
            // 0x02282f00: str r2, [r1, #0x2c]
            Write32(ctx.R1 + 44 /* 0x2c */, ctx.R2);
            // 0x02282f02: LDR r0, [r0, #0x4]
            ctx.R0 = Word(ctx.R0 + 4 /* 0x4 */);
            // 0x02282f04: bl 0x020308e4
            Cycles += JumpCycles(0x020308e4, thumb:true);
            // Bit 0 set marks the return address as Thumb.
            ctx.R14 = 0x02282f09;
            PushActiveCall(0x02282f08); Funcs.FUN_020308E4(ctx); PopActiveCall();
            // While unwinding, this frame continues only if it can resume at 0x02282f08. Otherwise
            // it returns.
            if (IsUnwinding && !TryResumeAt(0x02282f08)) return;
            L0x02282f08:
            do {
                Cycles += 1 + FetchCycles(0x02282f00, 1, thumb:true);
                // 0x02282f08: pop {r3, r14} -> {r3, r15}
                uint return02282f08_new_sp = ctx.R13, return02282f08_addr = return02282f08_new_sp; ctx.R3 = Read32(return02282f08_addr); uint return02282f08_br = Read32(return02282f08_addr + 4u);
                Cycles -= SequentialSaving(return02282f08_new_sp, 2, false);
                ctx.R13 = return02282f08_new_sp + 8u;
                Cycles += JumpCycles(return02282f08_br, thumb:(return02282f08_br & 1u) != 0u);
                // Popping this routine's own return address sets CPSR bit 5 (Thumb state) from the
                // return address bit 0 and returns. Other targets inside the routine jump to their
                // label.
                if ((return02282f08_br & ~1u) == returnAddress) { ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return02282f08_br & 1u) << 5), 0xFF); return; } switch (return02282f08_br & ~1u) { case 0x02282efa: goto L0x02282efa; case 0x02282efc: goto L0x02282efc; case 0x02282f08: goto L0x02282f08; }
                // 0x02282ece + 66 = 0x02282f10, the end of this routine, so an unlabeled address
                // in that range cannot be entered and throws. A target outside runs as an indirect
                // jump, with R14 saved for TailJump.
                if ((return02282f08_br & ~1u) - 0x02282ece < 66u) throw JumpError("OV2_FUN_02282ECC", 0x02282f08, return02282f08_br); uint __tailSave20000000 = ctx.R14; IndirectJump(ctx, return02282f08_br); TailJump(ctx, __tailSave20000000, returnAddress); ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((return02282f08_br & 1u) << 5), 0xFF); return;
            } while (false);
        }

    }
}

} // namespace RecompiledFuncs.ARM9
