/*
 * Emulates the Thumb routine at 0x020A451C. It saves R2–R6 and LR in a 24-byte stack frame, reads
 * the word at R0+0x8C, and calls FUN_020A8BA0 with 0x2C. If that call returns nonzero, it passes
 * the result and the loaded word to FUN_020AC0DC. It then zeroes the word at offset 24 of the
 * result and makes three calls that share the 8 bytes at the frame's base as a buffer:
 * FUN_020A4554 with the result, FUN_020B0008 with the original R0, and FUN_020A414C. Each call is
 * followed by a label that a pending resume can jump to, and the final pop's return address
 * decides between a normal return, a jump back inside the body, or an indirect tail jump.
 */
namespace RecompiledFuncs.ARM9;

/// <summary>
/// ARM9 code at 0x020A451C.
///
/// Control flow: branch_return — one or more paths leave this function via an indirect branch (tail-call).
/// </summary>
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Thumb function at 0x020A451C.
        /// </summary>
        public static void FUN_020A451C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020A451Cu);
            // The Thumb bit is cleared so the popped return address can be compared with it
            // whatever its state; the value is used by the epilogue check and by TailJump.
            uint saveReturnLr = ctx.R14 & ~1u;
            // A pending resume skips the prologue and jumps straight to the block after the named
            // call, so the frame is not pushed again and later blocks use R13 as it stands.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A452Au)) goto blk_0x020A452A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4536u)) goto blk_0x020A4536;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4544u)) goto blk_0x020A4544;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A454Cu)) goto blk_0x020A454C;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020A4552u)) goto blk_0x020A4552;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4500u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4520u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020A451Cu);
            // Scheduler events are handled once the cycle count reaches NextEvent, before any
            // register or memory is changed.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020A451Cu); }
            uint spSave3833712u = ctx.R13;
            // Six registers of 4 bytes give the 24-byte frame: R2 sits at the lowest address and
            // LR at the highest, matching a Thumb push {r2-r6, lr}.
            uint spNew38 = spSave3833712u - 24u;
            NTRModern.ARM9.Memory.Write32(spNew38, ctx.R2);
            NTRModern.ARM9.Memory.Write32(spNew38 + 4u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(spNew38 + 8u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spNew38 + 12u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(spNew38 + 16u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(spNew38 + 20u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spNew38, 6, true);
            ctx.R13 = spSave3833712u - 0x00000018u;
            // R6 keeps the incoming R0 for the later FUN_020B0008 call, because R0 is overwritten
            // next.
            ctx.R6 = ctx.R0;
            uint addBase = ctx.R0;
            uint addImm = 0x0000008Cu;
            uint addSum = addBase + addImm;
            // C is set on unsigned wrap-around, and V is set when the result's sign differs from
            // both operands' signs.
            ctx.C = addSum < addBase;
            ctx.V = (int)((addBase ^ addSum) & (addImm ^ addSum)) < 0;
            ctx.R0 = addSum;
            // R4 holds the word at R0+0x8C, which is passed as R1 only on the nonzero-result path.
            ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            uint movImm = 0x0000002Cu;
            ctx.N = (int)movImm < 0;
            ctx.Z = movImm == 0u;
            ctx.R0 = movImm;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A8BA0u, true);
            // Bit 0 of the return address marks Thumb state; the address is one past 0x020A452A,
            // the label that a resume for this call targets.
            ctx.R14 = 0x020A452Bu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A452Au);
            Funcs.FUN_020A8BA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, execution continues here only if TryResumeAt accepts this call's
            // return address; otherwise this function returns too, leaving its frame in place.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A452Au)) return;
            blk_0x020A452A:
            // 0x020A452A
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4520u, 2, true);
            uint callResult = ctx.R0;
            ctx.Z = callResult == 0u;
            ctx.R5 = callResult;
            // A zero result skips FUN_020AC0DC, but R5 still holds that zero, so the later store
            // at R5+24 and the FUN_020A4554 call both use it.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4536u, true);
            } else {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4520u, 4, true);
                uint r1Src452A = ctx.R4;
                uint r1Imm452A = 0u;
                // Adding 0 copies R4 into R1 and sets flags; with a zero operand, C and V always
                // come out false.
                uint r1Sum452A = r1Src452A + r1Imm452A;
                ctx.C = r1Sum452A < r1Src452A;
                ctx.V = (int)((r1Src452A ^ r1Sum452A) & (r1Imm452A ^ r1Sum452A)) < 0;
                ctx.R1 = r1Sum452A;
                uint r2Imm452A = 0u;
                ctx.N = (int)r2Imm452A < 0;
                ctx.Z = r2Imm452A == 0u;
                ctx.R2 = r2Imm452A;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020AC0DCu, true);
                ctx.R14 = 0x020A4537u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4536u);
                Funcs.FUN_020AC0DC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4536u)) return;
            }
            blk_0x020A4536:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4520u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4540u, 2, true);
            ctx.R0 = 0x00000000u;
            // R4 = SP, so the 8 bytes at the frame's base, where R2 and R3 were pushed, become the
            // buffer passed to all three calls below; whatever the callees leave there is what the
            // epilogue loads back into R2 and R3.
            ctx.R4 = ctx.R13;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R0);
            ctx.R0 = ctx.R4;
            uint r1Src4536 = ctx.R5;
            uint r1Imm4536 = 0u;
            uint r1Sum4536 = r1Src4536 + r1Imm4536;
            ctx.N = (int)r1Sum4536 < 0;
            ctx.Z = r1Sum4536 == 0u;
            ctx.C = r1Sum4536 < r1Src4536;
            ctx.V = (int)((r1Src4536 ^ r1Sum4536) & (r1Imm4536 ^ r1Sum4536)) < 0;
            ctx.R1 = r1Sum4536;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A4554u, true);
            ctx.R14 = 0x020A4545u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4544u);
            Funcs.FUN_020A4554(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4544u)) return;
            blk_0x020A4544:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4540u, 4, true);
            // R0 gets back the function's original first argument, saved in R6 at entry.
            ctx.R0 = ctx.R6;
            uint r1Src4544 = ctx.R4;
            uint r1Imm4544 = 0u;
            uint r1Sum4544 = r1Src4544 + r1Imm4544;
            ctx.N = (int)r1Sum4544 < 0;
            ctx.Z = r1Sum4544 == 0u;
            ctx.C = r1Sum4544 < r1Src4544;
            ctx.V = (int)((r1Src4544 ^ r1Sum4544) & (r1Imm4544 ^ r1Sum4544)) < 0;
            ctx.R1 = r1Sum4544;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020B0008u, true);
            ctx.R14 = 0x020A454Du;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A454Cu);
            Funcs.FUN_020B0008(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A454Cu)) return;
            blk_0x020A454C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4540u, 3, true);
            uint r0Src454C = ctx.R4;
            uint r0Imm454C = 0u;
            uint r0Sum454C = r0Src454C + r0Imm454C;
            ctx.N = (int)r0Sum454C < 0;
            ctx.Z = r0Sum454C == 0u;
            ctx.C = r0Sum454C < r0Src454C;
            ctx.V = (int)((r0Src454C ^ r0Sum454C) & (r0Imm454C ^ r0Sum454C)) < 0;
            ctx.R0 = r0Sum454C;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020A4553u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020A4552u);
            Funcs.FUN_020A414C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020A4552u)) return;
            blk_0x020A4552:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020A4540u, 1, true) + 1;
            uint spSave3834096u = ctx.R13;
            uint spOld38 = spSave3834096u;
            ctx.R2 = NTRModern.ARM9.Memory.Read32(spOld38);
            ctx.R3 = NTRModern.ARM9.Memory.Read32(spOld38 + 4u);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spOld38 + 8u);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spOld38 + 12u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spOld38 + 16u);
            uint reload = NTRModern.ARM9.Memory.Read32(spOld38 + 20u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spOld38, 6, false);
            // Releasing the 24-byte frame returns R13 to its value on entry.
            ctx.R13 = spSave3834096u + 24u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(reload, (reload & 1u) != 0u);
            // Indirect return: continue here only when the popped address is the caller's saved LR.
            if ((reload & ~1U) != saveReturnLr) {
                // A popped address of 0x020A4536 re-enters the block after the FUN_020AC0DC call
                // instead of leaving.
                if ((reload & ~1U) == 0x020A4536u) goto blk_0x020A4536;
                // Any other target inside the body is rejected. Unsigned subtraction maps
                // 0x020A451E..0x020A4553 to 0..53, and addresses below 0x020A451E wrap to large
                // values and pass. For example, 0x020A4540 gives 0x22 = 34 and throws.
                if ((reload & ~1U) - 0x020A451Eu < 54u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020A451C", 0x020A4552u, reload);
                // R14 is read before IndirectJump so that TailJump receives the link value from
                // before the jump, together with the caller's saved return address.
                uint retSave254921u = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, reload);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retSave254921u, saveReturnLr);
            }
            // Sets CPSR bit 5 (0x20, the Thumb state bit) from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (reload & 1u) << 5, 0xFF);
        }
    }
}
