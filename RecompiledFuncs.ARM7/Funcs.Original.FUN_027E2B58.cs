/*
 * Calls FUN_027E16C8, then clears three halfwords in the structure whose address is stored 0x550
 * bytes past a pool word. A nonzero result is treated as a pointer: 44 is stored through it, and
 * it is handed with R4+0x88 to FUN_037FCCA0. If there was no pointer, or that call returns zero,
 * and the word at R4+0x154C is nonzero, a block from FUN_038050B8 is filled with four halfwords
 * and passed to FUN_0380506C. R4 and LR stay saved on the stack throughout, and every call site
 * has a resume label so an unwound run can re-enter right after that call.
 */
using LibRecomp.ARM7;
using LibRecomp;
using NTRModern.ARM7;
#pragma warning disable CS8500
#pragma warning disable CS8604
#pragma warning disable CS8618
#pragma warning disable CS8625
namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027E2B58(RecompContext ctx)
            {
                Recomp.NoteEntry(41823064u);
                // Bit 0 is stripped so the final return check compares addresses without the Thumb
                // bit.
                uint r14_sv = ctx.R14 & 0xFFFFFFFEu;
                // With a resume pending, jump straight to the label after the matching call and
                // skip the prologue; each value is the one loaded into R14 just before that call
                // (entry + 8 for the first).
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(41823072u)) goto pending_resume_41823072;
                    if (Recomp.TakePendingResume(41823124u)) goto pending_resume_41823124;
                    if (Recomp.TakePendingResume(41823128u)) goto pending_resume_41823128;
                    if (Recomp.TakePendingResume(41823156u)) goto pending_resume_41823156;
                    if (Recomp.TakePendingResume(41823192u)) goto pending_resume_41823192;
                }
                // The first block's cycle cost is charged up front, and once the total reaches
                // NextEvent the scheduled events run before any register or memory changes.
                Scheduler.Cycles += 22;
                Recomp.NoteBlock(ctx, 41823064u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41823064u);
                // Push R4 and LR into the eight bytes below SP, with R4 in the lower word, then
                // drop SP by 8; the epilogue reads them back at the same offsets.
                uint r13_4 = ctx.R13; // ADDR:027E2B58
                uint __loc_20 = r13_4 - 8u;
                Memory.Write32(__loc_20, ctx.R4);
                Memory.Write32(__loc_20 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_20, 2);
                ctx.R13 = r13_4 - 8u;
                Scheduler.Cycles += 22;
                // R14 gets the return address, and it is also pushed as the active call so an
                // unwind knows where this call returns.
                ctx.R14 = 41823072u;
                Recomp.PushActiveCall(41823072u);
                Funcs.FUN_027E16C8(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind that does not resume here, leave at once without
                // touching more state.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823072u)) return;
                pending_resume_41823072: {}
                Scheduler.Cycles += 84;
                ctx.R2 = Loads.Word(41823200u); // Pool(41823200u)
                // A flag-setting move: the call's result goes to R1 and sets N and Z. The stores
                // that follow leave the flags alone, so Z still reflects the result at the branch.
                uint r1 = ctx.R0;
                ctx.N = (int)r1 < 0;
                ctx.Z = r1 == 0u;
                ctx.R1 = r1;
                // R0 now points at the structure stored 0x550 past the pool word; its halfwords at
                // 0x5E, 0x60 and 0x88 are cleared on every path.
                ctx.R0 = Loads.Word(ctx.R2 + 0x550u);
                ctx.R2 = 0u;
                Memory.Write16(ctx.R0 + 0x5Eu, (ushort)ctx.R2);
                Memory.Write16(ctx.R0 + 0x60u, (ushort)ctx.R2);
                ctx.R4 = Loads.Word(41823204u); // Pool(41823204u)
                Memory.Write16(ctx.R0 + 0x88u, (ushort)ctx.R2);
                // On a zero result the store and call are skipped, and the test below is reached
                // with R2 still 0, so the 0x154C check runs.
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto pending_resume_41823128;
                }
                Scheduler.Cycles += 30;
                ctx.R3 = 44u;
                ctx.R0 = ctx.R4 + 0x88u;
                // The nonzero result is used as a pointer: 44 goes into its first word before it
                // is passed on with R0 = R4+0x88 and R2 = 0.
                Memory.Write32(ctx.R1, ctx.R3);
                Scheduler.Cycles += 4;
                ctx.R14 = 41823124u;
                Recomp.PushActiveCall(41823124u);
                Funcs.FUN_037FCCA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823124u)) return;
                pending_resume_41823124: {}
                Scheduler.Cycles += 4;
                ctx.R2 = ctx.R0;
                pending_resume_41823128: {}
                Scheduler.Cycles += 8;
                // Compare R2 with 0. With a zero right side, C always ends up set and V clear, so
                // only Z matters. Nonzero means FUN_037FCCA0 returned a value and the rest is
                // skipped.
                uint cmp_102 = ctx.R2;
                uint cmpRhs_102 = 0u;
                uint cmpRes_102 = cmp_102 - cmpRhs_102;
                ctx.N = (int)cmpRes_102 < 0;
                ctx.Z = cmpRes_102 == 0u;
                ctx.C = cmp_102 >= cmpRhs_102;
                ctx.V = (int)((cmp_102 ^ cmpRhs_102) & (cmp_102 ^ cmpRes_102)) < 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto jump_27E2BE8;
                }
                Scheduler.Cycles += 18;
                ctx.R0 = ctx.R4 + 0x1000u;
                // The word at R4+0x154C gates the block fill, and zero means there is nothing more
                // to do.
                ctx.R0 = Loads.Word(ctx.R0 + 0x54Cu);
                Scheduler.Cycles += 4;
                uint cmp_132 = ctx.R0;
                uint cmpRhs_132 = 0u;
                uint cmpRes_132 = cmp_132 - cmpRhs_132;
                ctx.N = (int)cmpRes_132 < 0;
                ctx.Z = cmpRes_132 == 0u;
                ctx.C = cmp_132 >= cmpRhs_132;
                ctx.V = (int)((cmp_132 ^ cmpRhs_132) & (cmp_132 ^ cmpRes_132)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22;
                    goto jump_27E2BE8;
                }
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 4;
                ctx.R14 = 41823156u;
                Recomp.PushActiveCall(41823156u);
                Funcs.FUN_038050B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823156u)) return;
                pending_resume_41823156: {}
                // The R0 returned by FUN_038050B8 is the block to fill: halfwords 128, 8, 22 and
                // 44 go to offsets 0, 2, 4 and 6. R1 is left at 44 when FUN_0380506C is called.
                Scheduler.Cycles += 92;
                ctx.R1 = 128u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 8u;
                Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
                ctx.R1 = 22u;
                Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
                ctx.R1 = 44u;
                Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
                Scheduler.Cycles += 4;
                ctx.R14 = 41823192u;
                Recomp.PushActiveCall(41823192u);
                Funcs.FUN_0380506C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41823192u)) return;
                pending_resume_41823192: {}
                // Epilogue shared by every path: pop R4 and LR, then return through LR.
                jump_27E2BE8: {}
                Scheduler.Cycles += 10;
                uint r13_16 = ctx.R13;
                uint __loc_21 = r13_16;
                ctx.R4 = Memory.Read32(__loc_21);
                ctx.R14 = Memory.Read32(__loc_21 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__loc_21, 2);
                ctx.R13 = r13_16 + 8u;
                uint tgt_211 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tgt_211, (tgt_211 & 1u) != 0u);
                // A return target other than the entry LR is handled as an indirect jump. Two
                // known labels in this routine are re-entered, any other address inside it throws
                // JumpError, and an address outside is jumped to and then finished as a tail jump.
                if ((tgt_211 & 0xFFFFFFFEu) != r14_sv)
                {
                    if ((tgt_211 & 0xFFFFFFFEu) == 41823128u) goto pending_resume_41823128;
                    if ((tgt_211 & 0xFFFFFFFEu) == 41823192u) goto pending_resume_41823192;
                    if ((tgt_211 & 0xFFFFFFFEu) >= 41823066u && (tgt_211 & 0xFFFFFFFEu) <= 41823199u) throw Recomp.JumpError("FUN_027E2B58", 41823196u, tgt_211);
                    uint retAddr_218 = ctx.R14;
                    Recomp.IndirectJump(ctx, tgt_211);
                    Recomp.TailJump(ctx, retAddr_218, r14_sv);
                }
                // CPSR bit 5, the Thumb bit, is set from bit 0 of the return address, as a BX
                // return would.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }
    }
}
#pragma warning restore CS8618
#pragma warning restore CS8625
#pragma warning restore CS8604
#pragma warning restore CS8500
