/*
 * Tries to claim the object in r4 (set by FUN_037FCF08 before it falls in here) for r6, the word
 * at offset 4 of the structure addressed by the literal at 0x37FCF84. It returns 1 in r0 on
 * success and 0 otherwise. Offset 8 of the object holds the current claimant, and the low 24 bits
 * of offset 12 hold a count. If the claimant is empty, it becomes r6, the top byte of offset 12
 * becomes 0x10, the count is incremented, and FUN_037FD088 is called. If the claimant already
 * equals r6, only the count is incremented. Any other claimant changes nothing. All of this sits
 * between FUN_037FE584 and FUN_037FE598.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /*
         * Function: FUN_037FCF10
         * Entry:    037FCF10 (ARM)
         * Exit:     037FCF88 (return)
         * Size:     120 bytes
         * Blocks:   7
         * Thumb:    no
         * ARM reachable: yes
         */
        public static void FUN_037FCF10(RecompContext ctx) {
            Recomp.NoteEntry(0x37FCF10u);
            uint resumeReturnThumb = ctx.R14 & ~1u;
            // On a pending resume, control jumps to the label after the matching call's return
            // address, skipping work already done before the unwind.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x37FCF14u)) {
                    goto BlockA;
                }
                if (Recomp.TakePendingResume(0x37FCF48u)) {
                    goto BlockB;
                }
                if (Recomp.TakePendingResume(0x37FCF54u)) {
                    goto BlockC;
                }
                if (Recomp.TakePendingResume(0x37FCF58u)) {
                    goto BlockD;
                }
                if (Recomp.TakePendingResume(0x37FCF6Cu)) {
                    goto BlockE;
                }
                if (Recomp.TakePendingResume(0x37FCF70u)) {
                    goto BlockF;
                }
                if (Recomp.TakePendingResume(0x37FCF78u)) {
                    goto BlockG;
                }
            }
            Scheduler.Cycles += 2; // BlockStep (1 instructions)
            /* @037FCF10 */ Recomp.NoteBlock(ctx, 0x37FCF10u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x37FCF10u);
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCF14u; /* bl #0x166c (FUN_037FE584) */
            Recomp.PushActiveCall(0x37FCF14u);
            Funcs.FUN_037FE584(ctx);
            Recomp.PopActiveCall();
            // During an unwind, the function returns at once unless TryResumeAt accepts this
            // return address.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCF14u)) return;
        BlockA:
            Scheduler.Cycles += 18; // BlockStep (9 instructions)
            ctx.R1 = Loads.Word( /* [pc, #0x68] */ 0x37fcf84u);
            // r2 is the current claimant at offset 8, and 0 means unclaimed.
            ctx.R2 = Loads.Word( /* [r4, #8] */ ctx.R4 + 8u);
            ctx.R6 = Loads.Word( /* [r1, #4] */ ctx.R1 + 4u);
            // r5 keeps FUN_037FE584's result so it can be passed to FUN_037FE598 in BlockF.
            ctx.R5 = ctx.R0;
            {
                uint _cmp_lhs_037fcf10 = ctx.R2;
                uint _cmp_rhs_037fcf10 = 0u;
                uint _cmp_res_037fcf10 = _cmp_lhs_037fcf10 - _cmp_rhs_037fcf10;
                ctx.N = (_cmp_res_037fcf10 & 0x80000000u) != 0;
                ctx.Z = _cmp_res_037fcf10 == 0;
                ctx.C = _cmp_lhs_037fcf10 >= _cmp_rhs_037fcf10;
                ctx.V = (((_cmp_lhs_037fcf10 ^ _cmp_rhs_037fcf10) & (_cmp_lhs_037fcf10 ^ _cmp_res_037fcf10)) & 0x80000000u) != 0;
            }
            // A claimant is already present, so BlockD decides between a repeat claim by r6 and a
            // claim by someone else.
            if (!ctx.Z) {
                Scheduler.Cycles += 4; // BlockStep (1 instructions)
                goto BlockD;
            }
            Scheduler.Cycles += 16; // BlockStep (8 instructions)
            ctx.R1 = Loads.Word( /* [r4, #0xc] */ ctx.R4 + 12u);
            ctx.R0 = ctx.R4;
            // These steps keep the count bits and force the top byte to 0x10. For example,
            // 0xAB000005 becomes 0x10000005, and FUN_037FCF88 then raises it to 0x10000006.
            ctx.R1 = ctx.R1 & 0xffffff; /* and r1, r1, #0xffffff */
            ctx.R1 = ctx.R1 | 0x10000000; /* orr r1, r1, #0x10000000 */
            Memory.Write32( /* [r4, #8] */ ctx.R4 + 8u, ctx.R6);
            Memory.Write32( /* [r4, #0xc] */ ctx.R4 + 12u, ctx.R1);
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCF48u; /* bl #0x3c (FUN_037FCF88) */
            Recomp.PushActiveCall(0x37FCF48u);
            Funcs.FUN_037FCF88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCF48u)) return;
        BlockB:
            Scheduler.Cycles += 6; // BlockStep (3 instructions)
            // FUN_037FD088 receives r6 in r0 and the object in r1.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCF54u; /* bl #0x130 (FUN_037FD088) */
            Recomp.PushActiveCall(0x37FCF54u);
            Funcs.FUN_037FD088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCF54u)) return;
        BlockC:
            Scheduler.Cycles += 2; // BlockStep (1 instructions)
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            // A fresh claim skips BlockD and goes to BlockE, which sets the success result to 1.
            goto BlockE;
        BlockD:
            Scheduler.Cycles += 6; // BlockStep (2 instructions)
            uint _cmp_lhs_037fcf10__2 = ctx.R2;
            uint _cmp_rhs_037fcf10__2 = ctx.R6;
            uint _cmp_res_037fcf10__2 = _cmp_lhs_037fcf10__2 - _cmp_rhs_037fcf10__2;
            ctx.N = (_cmp_res_037fcf10__2 & 0x80000000u) != 0;
            ctx.Z = _cmp_res_037fcf10__2 == 0;
            ctx.C = _cmp_lhs_037fcf10__2 >= _cmp_rhs_037fcf10__2;
            ctx.V = (((_cmp_lhs_037fcf10__2 ^ _cmp_rhs_037fcf10__2) & (_cmp_lhs_037fcf10__2 ^ _cmp_res_037fcf10__2)) & 0x80000000u) != 0;
            // Both tests use the same Z flag, so r4 is zeroed only on the path that skips the
            // count increment and returns failure.
            if (!ctx.Z) {
                ctx.R4 = 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 4; // BlockStep (1 instructions)
                goto BlockF;
            }
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            // The claimant equals r6, so only the 24-bit count is bumped; 0x10FFFFFF would wrap to
            // 0x10000000.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCF6Cu; /* bl #0x18 (FUN_037FCF88) */
            Recomp.PushActiveCall(0x37FCF6Cu);
            Funcs.FUN_037FCF88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCF6Cu)) return;
        BlockE:
            Scheduler.Cycles += 2; // BlockStep (1 instructions)
            // r4 now means success and becomes the return value after FUN_037FE598.
            ctx.R4 = 1;
        BlockF:
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 4; // BlockStep (1 instructions)
            ctx.R14 = 0x37FCF78u; /* bl #0x161c (FUN_037FE598) */
            Recomp.PushActiveCall(0x37FCF78u);
            Funcs.FUN_037FE598(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x37FCF78u)) return;
        BlockG:
            Scheduler.Cycles += 8; // BlockStep (4 instructions)
            // The result is copied to r0 before the pop reloads r4.
            ctx.R0 = ctx.R4;
            /* @037fcf7c (pop) */
            {
                // The frame popped here was pushed by FUN_037FCF08. Its lr is the caller's return
                // address, which matches resumeReturnThumb because FUN_037FCF08 falls in here
                // without changing r14.
                uint _pop_base_037fcf88 = ctx.R13;
                uint _pop_addr_037fcf88 = _pop_base_037fcf88;
                ctx.R4 = Memory.Read32(_pop_addr_037fcf88 + 0x0u);
                ctx.R5 = Memory.Read32(_pop_addr_037fcf88 + 0x4u);
                ctx.R6 = Memory.Read32(_pop_addr_037fcf88 + 0x8u);
                ctx.R14 = Memory.Read32(_pop_addr_037fcf88 + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_pop_addr_037fcf88, 4); /* pop {r4, r5, r6, pc} */
                ctx.R13 = _pop_base_037fcf88 + 0x10u; /* pop {r4, r5, r6, pc} */
            }
            uint _jumpTarget = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles( /* pop {r4, r5, r6, pc} */ _jumpTarget, ((_jumpTarget) & 1u) != 0u);
            if ((_jumpTarget & ~1u) != resumeReturnThumb) {
                // Popped addresses that land on known blocks of this function continue there
                // instead of returning.
                switch (_jumpTarget & ~1u) {
                    case 0x37FCF58u: goto BlockD;
                    case 0x37FCF6Cu: goto BlockE;
                    case 0x37FCF70u: goto BlockF;
                    default: break;
                }
                // Any other address inside 0x37FCF12..0x37FCF83 has no block to resume at, so a
                // JumpError is thrown.
                if ((_jumpTarget & ~1u) >= 0x37fcf12u && (_jumpTarget & ~1u) < 0x37fcf84u) throw Recomp.JumpError("FUN_037FCF10", 0x37fcf80u, _jumpTarget);
                /* indirect target outside recompiled images; keeping it next-boundary-safe for reentry */
                uint _indirectTargetThumb = ctx.R14;
                Recomp.IndirectJump(ctx, _jumpTarget);
                Recomp.TailJump(ctx, _indirectTargetThumb, resumeReturnThumb);
            }
            // CPSR bit 5 is set from bit 0 of the popped address and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((_jumpTarget & 1) << 5), 0xffu); /* pop {r4, r5, r6, pc} */
        }
    }
}
