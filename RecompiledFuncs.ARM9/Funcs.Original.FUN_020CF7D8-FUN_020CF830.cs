/*
 * Two ARM9 Thumb routines run against the RecompContext registers and emulated memory. Each takes
 * an object pointer in R0 and clears that object's fields. Each writes the constant 0x02112974
 * into the object's first word. It then calls FUN_020CF8B4 if the word at offset 136 is nonzero
 * and FUN_020CF88C if the word at 132 is nonzero, zeroing each field after its call. Next it walks
 * 32 word slots at offsets 4 to 128, passing each nonzero slot to FUN_020BB804 and zeroing it.
 * FUN_020CF830 also hands the object to FUN_0205799C afterwards, and both return the object
 * pointer in R0, charging Scheduler.Cycles throughout and allowing re-entry mid-body through
 * pending-resume labels.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            // 0x020CF7D8
            public static void FUN_020CF7D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020CF7D8);
                // The entry link address with the Thumb bit cleared. The closing pop compares the
                // popped return address against it to tell an ordinary return to the caller from
                // any other branch target.
                uint _tco_blx_sentinel_234 = ctx.R14 & ~1u;
                // When a resume is pending, the prologue is skipped and control jumps straight to
                // the label of the block being resumed. Each TakePendingResume checks one address
                // in turn, and only the first match is taken.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020CF7EE)) goto resume_block_0x020CF7EE;
                    if (Recomp.TakePendingResume(0x020CF7F6)) goto resume_block_0x020CF7F6;
                    if (Recomp.TakePendingResume(0x020CF804)) goto resume_block_0x020CF804;
                    if (Recomp.TakePendingResume(0x020CF80C)) goto resume_block_0x020CF80C;
                    if (Recomp.TakePendingResume(0x020CF810)) goto resume_block_0x020CF810;
                    if (Recomp.TakePendingResume(0x020CF81E)) goto resume_block_0x020CF81E;
                    if (Recomp.TakePendingResume(0x020CF820)) goto resume_block_0x020CF820;
                }
                // Charges fetch cycles for the entry block. HandleEvents runs only once the
                // accumulated count has reached the scheduler's next event time.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7C0, 4, true) + CPUTiming.FetchCycles(0x020CF7E0, 5, true);
                Recomp.NoteBlock(ctx, 0x020CF7D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020CF7D8);
                }
                // 020CF7D8 push {r3, r4, r5, r6, r7, r14}
                uint _tco_old_sp_229 = ctx.R13;
                // Emulates push {r3-r7, lr}. Six words are stored upward from SP-24, so R3 lands
                // lowest and R14 sits at SP+20, where the closing pop reads it back as the branch
                // target.
                uint _tco_new_sp_230 = _tco_old_sp_229 - 24u;
                Memory.Write32(_tco_new_sp_230, ctx.R3);
                Memory.Write32(_tco_new_sp_230 + 4, ctx.R4);
                Memory.Write32(_tco_new_sp_230 + 8, ctx.R5);
                Memory.Write32(_tco_new_sp_230 + 12, ctx.R6);
                Memory.Write32(_tco_new_sp_230 + 16, ctx.R7);
                Memory.Write32(_tco_new_sp_230 + 20, ctx.R14);
                // The sequential-access saving for the six stores is refunded from the cycle
                // total, and SP only moves after all the stores are written.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tco_new_sp_230, 6, true);
                ctx.R13 = _tco_old_sp_229 - 24u;
                // R5 keeps the object pointer for the whole body because R0 is reused for loads,
                // call arguments and the result.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF82C);
                // The literal is read from 0x020CF82C, which is why a word-read cost is charged.
                // It is stored into the object's first word before any field is released.
                ctx.R0 = 0x02112974u;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R5 + 136u;
                ctx.R0 = Loads.Word(ctx.R0);
                // cmp r0, #0
                uint _cv_l_t0 = ctx.R0;
                uint _cv_r_t1 = 0u;
                uint _cv_d_t2 = _cv_l_t0 - _cv_r_t1;
                // These are the flags of cmp r0, #0. Only Z is tested, so a zero word at offset
                // 136 skips both the call and the clearing store.
                ctx.N = (int)_cv_d_t2 < 0; ctx.Z = _cv_d_t2 == 0; ctx.C = _cv_l_t0 >= _cv_r_t1; ctx.V = (int)((_cv_l_t0 ^ _cv_r_t1) & (_cv_l_t0 ^ _cv_d_t2)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF7F6, true);
                    goto resume_block_0x020CF7F6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7E0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF8B4, true);
                // The return address is resume point 0x020CF7EE with bit 0 set to mark Thumb
                // state. R0 still holds the nonzero word from offset 136 as the callee's argument.
                ctx.R14 = 0x020CF7EF;
                Recomp.PushActiveCall(0x020CF7EE);
                Funcs.FUN_020CF8B4(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way and does not stop at this call site, the method
                // returns at once and leaves the remaining fields untouched.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF7EE)) return;
            resume_block_0x020CF7EE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7E0, 4, true);
                // Offset 136 is zeroed only after FUN_020CF8B4 returns, and a resume at 0x020CF7EE
                // still performs this clear.
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 136u;
                Memory.Write32(ctx.R0, ctx.R1);
            resume_block_0x020CF7F6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF7E0, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 132u;
                ctx.R0 = Loads.Word(ctx.R0);
                // cmp r0, #0
                uint _cv_l_t3 = ctx.R0;
                uint _cv_r_t4 = 0u;
                uint _cv_d_t5 = _cv_l_t3 - _cv_r_t4;
                ctx.N = (int)_cv_d_t5 < 0; ctx.Z = _cv_d_t5 == 0; ctx.C = _cv_l_t3 >= _cv_r_t4; ctx.V = (int)((_cv_l_t3 ^ _cv_r_t4) & (_cv_l_t3 ^ _cv_d_t5)) < 0;
                // Same pattern for offset 132: a zero value skips FUN_020CF88C, a nonzero one is
                // passed in R0 and then cleared.
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF80C, true);
                    goto resume_block_0x020CF80C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF88C, true);
                ctx.R14 = 0x020CF805;
                Recomp.PushActiveCall(0x020CF804);
                Funcs.FUN_020CF88C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF804)) return;
            resume_block_0x020CF804:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 132u;
                Memory.Write32(ctx.R0, ctx.R1);
            resume_block_0x020CF80C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 2, true);
                // R4 is the slot index, from 0 to 31, and R7 holds the zero written into each
                // released slot. Both are registers the ARM procedure call standard has callees
                // preserve, so they survive the FUN_020BB804 calls.
                ctx.R4 = 0u;
                ctx.R7 = ctx.R4;
            resume_block_0x020CF810:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 5, true);
                // Cycles and pending events are checked on every iteration, so the 32-slot walk
                // can yield to scheduled events between slots.
                Recomp.NoteBlock(ctx, 0x020CF810);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020CF810);
                }
                // The slot address is R6 + 4, where R6 = R5 + R4*4. For R4 = 3, R6 = R5 + 12 and
                // the word read is at R5 + 16. The last slot, R4 = 31, is at R5 + 128, just below
                // the fields at 132 and 136.
                ctx.R0 = ctx.R4;
                ctx.R0 <<= 2;
                ctx.R6 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R6 + 4);
                // cmp r0, #0
                uint _cv_l_t6 = ctx.R0;
                uint _cv_r_t7 = 0u;
                uint _cv_d_t8 = _cv_l_t6 - _cv_r_t7;
                ctx.N = (int)_cv_d_t8 < 0; ctx.Z = _cv_d_t8 == 0; ctx.C = _cv_l_t6 >= _cv_r_t7; ctx.V = (int)((_cv_l_t6 ^ _cv_r_t7) & (_cv_l_t6 ^ _cv_d_t8)) < 0;
                // A zero slot skips straight to the increment with no call and no store.
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF820, true);
                    goto resume_block_0x020CF820;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
                // FUN_020BB804 receives the slot's nonzero value in R0. R6 must still address the
                // slot afterwards for the clearing store at R6 + 4.
                ctx.R14 = 0x020CF81F;
                Recomp.PushActiveCall(0x020CF81E);
                Funcs.FUN_020BB804(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF81E)) return;
            resume_block_0x020CF81E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF800, 1, true);
                Memory.Write32(ctx.R6 + 4, ctx.R7);
            resume_block_0x020CF820:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF820, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                // cmp r4, #0x20
                uint _cv_l_t9 = ctx.R4;
                uint _cv_r_t10 = 32u;
                uint _cv_d_t11 = _cv_l_t9 - _cv_r_t10;
                // Only N and V are computed because only the signed less-than test (N != V)
                // follows. The loop repeats while R4 < 32, so reaching 32 ends it after exactly 32
                // passes.
                ctx.N = (int)_cv_d_t11 < 0; ctx.V = (int)((_cv_l_t9 ^ _cv_r_t10) & (_cv_l_t9 ^ _cv_d_t11)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF810, true);
                    goto resume_block_0x020CF810;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF820, 2, true);
                // Emulates adds r0, r5, #0, which returns the object pointer in R0. Adding zero
                // never carries or overflows, so C and V come out false, and Z is set only for a
                // null pointer.
                uint _cv_l_t12 = ctx.R5;
                uint _cv_r_t13 = 0u;
                uint _cv_d_t14 = _cv_l_t12 + _cv_r_t13;
                ctx.N = (int)_cv_d_t14 < 0; ctx.Z = _cv_d_t14 == 0; ctx.C = _cv_d_t14 < _cv_l_t12;
                ctx.V = (int)((_cv_l_t12 ^ _cv_d_t14) & (_cv_r_t13 ^ _cv_d_t14)) < 0;
                ctx.R0 = _cv_d_t14;
                // pop {r3, r4, r5, r6, r7, r15}
                uint _tco_sp_231 = ctx.R13;
                uint _tco_sp_232 = _tco_sp_231;
                // Restores R3-R7 from the same six-word frame the prologue wrote. The saved R14 is
                // read separately as the return target.
                ctx.R3 = Memory.Read32(_tco_sp_232);
                ctx.R4 = Memory.Read32(_tco_sp_232 + 4);
                ctx.R5 = Memory.Read32(_tco_sp_232 + 8);
                ctx.R6 = Memory.Read32(_tco_sp_232 + 12);
                ctx.R7 = Memory.Read32(_tco_sp_232 + 16);
                uint _tco_raw_233 = Memory.Read32(_tco_sp_232 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tco_sp_232, 6, false);
                ctx.R13 = _tco_sp_231 + 24u;
                // The branch cost uses bit 0 of the popped address to choose Thumb or ARM timing.
                Scheduler.Cycles += CPUTiming.JumpCycles(_tco_raw_233, (_tco_raw_233 & 1u) != 0u);
                // A target equal to the entry link address is an ordinary return to the caller and
                // goes to blx_return_block.
                if ((_tco_raw_233 & ~1u) == _tco_blx_sentinel_234) goto blx_return_block;
                // Targets that match a block label inside this method continue there directly
                // instead of leaving it.
                switch (_tco_raw_233 & ~1u) {
                    case 0x020CF7F6: goto resume_block_0x020CF7F6;
                    case 0x020CF80C: goto resume_block_0x020CF80C;
                    case 0x020CF810: goto resume_block_0x020CF810;
                    case 0x020CF820: goto resume_block_0x020CF820;
                }
                // Unsigned subtraction folds both bounds into one test. Any target from 0x020CF7DA
                // up to 0x020CF82F (0x020CF7DA + 0x56 = 0x020CF830) lies inside this routine but
                // matched no label, so it raises a jump error instead of being dispatched.
                if ((_tco_raw_233 & ~1u) - 0x020CF7DAu < 0x56u) throw Recomp.JumpError("FUN_020CF7D8", 0x020CF828u, _tco_raw_233);
                // Any other target is dispatched through IndirectJump. TailJump is then given the
                // link value captured before that dispatch, together with the entry sentinel.
                uint _tco_old_link_235 = ctx.R14;
                Recomp.IndirectJump(ctx, _tco_raw_233);
                Recomp.TailJump(ctx, _tco_old_link_235, _tco_blx_sentinel_234);
            blx_return_block:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tco_raw_233 & 1u) << 5), 0x000000FF);
            }
            // 0x020CF830
            public static void FUN_020CF830(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020CF830);
                uint _tco_blx_sentinel_239 = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    // The resume labels include 0x020CF884, the return point after FUN_0205799C,
                    // which FUN_020CF7D8 does not have.
                    if (Recomp.TakePendingResume(0x020CF846)) goto resume_block_0x020CF846;
                    if (Recomp.TakePendingResume(0x020CF84E)) goto resume_block_0x020CF84E;
                    if (Recomp.TakePendingResume(0x020CF85C)) goto resume_block_0x020CF85C;
                    if (Recomp.TakePendingResume(0x020CF864)) goto resume_block_0x020CF864;
                    if (Recomp.TakePendingResume(0x020CF868)) goto resume_block_0x020CF868;
                    if (Recomp.TakePendingResume(0x020CF876)) goto resume_block_0x020CF876;
                    if (Recomp.TakePendingResume(0x020CF878)) goto resume_block_0x020CF878;
                    if (Recomp.TakePendingResume(0x020CF884)) goto resume_block_0x020CF884;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF820, 8, true) + CPUTiming.FetchCycles(0x020CF840, 1, true);
                Recomp.NoteBlock(ctx, 0x020CF830);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020CF830);
                }
                // 020CF830 push {r3, r4, r5, r6, r7, r14}
                uint _tco_old_sp_236 = ctx.R13;
                uint _tco_new_sp_237 = _tco_old_sp_236 - 24u;
                Memory.Write32(_tco_new_sp_237, ctx.R3);
                Memory.Write32(_tco_new_sp_237 + 4, ctx.R4);
                Memory.Write32(_tco_new_sp_237 + 8, ctx.R5);
                Memory.Write32(_tco_new_sp_237 + 12, ctx.R6);
                Memory.Write32(_tco_new_sp_237 + 16, ctx.R7);
                Memory.Write32(_tco_new_sp_237 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tco_new_sp_237, 6, true);
                ctx.R13 = _tco_old_sp_236 - 24u;
                // The prologue and field teardown match FUN_020CF7D8 step for step. The literal,
                // read from 0x020CF888 here, goes to the first word, then offsets 136 and 132 are
                // released and zeroed.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CF888);
                ctx.R0 = 0x02112974u;
                Memory.Write32(ctx.R5, ctx.R0);
                ctx.R0 = ctx.R5 + 136u;
                ctx.R0 = Loads.Word(ctx.R0);
                // cmp r0, #0
                uint _cv_l_t15 = ctx.R0;
                uint _cv_r_t16 = 0u;
                uint _cv_d_t17 = _cv_l_t15 - _cv_r_t16;
                ctx.N = (int)_cv_d_t17 < 0; ctx.Z = _cv_d_t17 == 0; ctx.C = _cv_l_t15 >= _cv_r_t16; ctx.V = (int)((_cv_l_t15 ^ _cv_r_t16) & (_cv_l_t15 ^ _cv_d_t17)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF84E, true);
                    goto resume_block_0x020CF84E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF840, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF8B4, true);
                // The return address 0x020CF847 is resume point 0x020CF846 with the Thumb bit set.
                // R0 carries the nonzero offset-136 word.
                ctx.R14 = 0x020CF847;
                Recomp.PushActiveCall(0x020CF846);
                Funcs.FUN_020CF8B4(ctx);
                Recomp.PopActiveCall();
                // An unwind that does not stop here ends the method before offset 136 is cleared.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF846)) return;
            resume_block_0x020CF846:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF840, 4, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 136u;
                Memory.Write32(ctx.R0, ctx.R1);
            resume_block_0x020CF84E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF840, 5, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 132u;
                ctx.R0 = Loads.Word(ctx.R0);
                // cmp r0, #0
                uint _cv_l_t18 = ctx.R0;
                uint _cv_r_t19 = 0u;
                uint _cv_d_t20 = _cv_l_t18 - _cv_r_t19;
                ctx.N = (int)_cv_d_t20 < 0; ctx.Z = _cv_d_t20 == 0; ctx.C = _cv_l_t18 >= _cv_r_t19; ctx.V = (int)((_cv_l_t18 ^ _cv_r_t19) & (_cv_l_t18 ^ _cv_d_t20)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF864, true);
                    goto resume_block_0x020CF864;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF840, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF88C, true);
                ctx.R14 = 0x020CF85D;
                Recomp.PushActiveCall(0x020CF85C);
                Funcs.FUN_020CF88C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF85C)) return;
            resume_block_0x020CF85C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF840, 2, true) + CPUTiming.FetchCycles(0x020CF860, 2, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = 0u;
                ctx.R0 = ctx.R0 + 132u;
                Memory.Write32(ctx.R0, ctx.R1);
            resume_block_0x020CF864:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 2, true);
                ctx.R4 = 0u;
                ctx.R7 = ctx.R4;
            resume_block_0x020CF868:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 5, true);
                // This is the same 32-slot walk over offsets 4 to 128, with an event check on
                // every pass.
                Recomp.NoteBlock(ctx, 0x020CF868);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020CF868);
                }
                ctx.R0 = ctx.R4;
                ctx.R0 <<= 2;
                ctx.R6 = ctx.R5 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R6 + 4);
                // cmp r0, #0
                uint _cv_l_t21 = ctx.R0;
                uint _cv_r_t22 = 0u;
                uint _cv_d_t23 = _cv_l_t21 - _cv_r_t22;
                ctx.N = (int)_cv_d_t23 < 0; ctx.Z = _cv_d_t23 == 0; ctx.C = _cv_l_t21 >= _cv_r_t22; ctx.V = (int)((_cv_l_t21 ^ _cv_r_t22) & (_cv_l_t21 ^ _cv_d_t23)) < 0;
                if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF878, true);
                    goto resume_block_0x020CF878;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BB804, true);
                // The slot value in R0 goes to FUN_020BB804. R6 and R7 are relied on to be intact
                // when the call returns.
                ctx.R14 = 0x020CF877;
                Recomp.PushActiveCall(0x020CF876);
                Funcs.FUN_020BB804(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF876)) return;
            resume_block_0x020CF876:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 1, true);
                Memory.Write32(ctx.R6 + 4, ctx.R7);
            resume_block_0x020CF878:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 3, true);
                ctx.R4 = ctx.R4 + 1u;
                uint _cv_l_t24 = ctx.R4;
                uint _cv_r_t25 = 32u;
                uint _cv_d_t26 = _cv_l_t24 - _cv_r_t25;
                // The signed test continues while R4 < 32, as in FUN_020CF7D8.
                ctx.N = (int)_cv_d_t26 < 0; ctx.V = (int)((_cv_l_t24 ^ _cv_r_t25) & (_cv_l_t24 ^ _cv_d_t26)) < 0;
                if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF868, true);
                    goto resume_block_0x020CF868;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CF860, 1, true) + CPUTiming.FetchCycles(0x020CF880, 2, true);
                // adds r0, r5, #0 passes the object pointer as FUN_0205799C's argument, only after
                // all 32 slots and both fields are cleared.
                uint _cv_l_t27 = ctx.R5;
                uint _cv_r_t28 = 0u;
                uint _cv_d_t29 = _cv_l_t27 + _cv_r_t28;
                ctx.N = (int)_cv_d_t29 < 0; ctx.Z = _cv_d_t29 == 0; ctx.C = _cv_d_t29 < _cv_l_t27;
                ctx.V = (int)((_cv_l_t27 ^ _cv_d_t29) & (_cv_r_t28 ^ _cv_d_t29)) < 0;
                ctx.R0 = _cv_d_t29;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                // The return address 0x020CF885 marks resume point 0x020CF884 in Thumb state.
                ctx.R14 = 0x020CF885;
                Recomp.PushActiveCall(0x020CF884);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CF884)) return;
            resume_block_0x020CF884:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020CF880, 2, true);
                // R5 is copied back into R0 after the call, so the method returns the object
                // pointer whatever FUN_0205799C left in R0. This relies on R5 being
                // callee-preserved.
                uint _cv_l_t30 = ctx.R5;
                uint _cv_r_t31 = 0u;
                uint _cv_d_t32 = _cv_l_t30 + _cv_r_t31;
                ctx.N = (int)_cv_d_t32 < 0; ctx.Z = _cv_d_t32 == 0; ctx.C = _cv_d_t32 < _cv_l_t30;
                ctx.V = (int)((_cv_l_t30 ^ _cv_d_t32) & (_cv_r_t31 ^ _cv_d_t32)) < 0;
                ctx.R0 = _cv_d_t32;
                // pop {r3, r4, r5, r6, r7, r15}
                uint _tco_sp_238 = ctx.R13;
                uint _tco_sp_239 = _tco_sp_238;
                // Restores R3-R7 from the prologue's frame and reads the saved link word as the
                // branch target.
                ctx.R3 = Memory.Read32(_tco_sp_239);
                ctx.R4 = Memory.Read32(_tco_sp_239 + 4);
                ctx.R5 = Memory.Read32(_tco_sp_239 + 8);
                ctx.R6 = Memory.Read32(_tco_sp_239 + 12);
                ctx.R7 = Memory.Read32(_tco_sp_239 + 16);
                uint _tco_raw_240 = Memory.Read32(_tco_sp_239 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_tco_sp_239, 6, false);
                ctx.R13 = _tco_sp_238 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tco_raw_240, (_tco_raw_240 & 1u) != 0u);
                // A return target equal to the entry sentinel is a normal return to the caller.
                if ((_tco_raw_240 & ~1u) == _tco_blx_sentinel_239) goto blx_return_block;
                switch (_tco_raw_240 & ~1u) {
                    case 0x020CF84E: goto resume_block_0x020CF84E;
                    case 0x020CF864: goto resume_block_0x020CF864;
                    case 0x020CF868: goto resume_block_0x020CF868;
                    case 0x020CF878: goto resume_block_0x020CF878;
                }
                // Here the in-routine range is 0x020CF832 to 0x020CF88B (0x020CF832 + 0x5A =
                // 0x020CF88C). Unmatched targets in that range raise a jump error, and all others
                // go through IndirectJump.
                if ((_tco_raw_240 & ~1u) - 0x020CF832u < 0x5Au) throw Recomp.JumpError("FUN_020CF830", 0x020CF886u, _tco_raw_240);
                uint _tco_old_link_241 = ctx.R14;
                Recomp.IndirectJump(ctx, _tco_raw_240);
                Recomp.TailJump(ctx, _tco_old_link_241, _tco_blx_sentinel_239);
            blx_return_block:
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tco_raw_240 & 1u) << 5), 0x000000FF);
            }
        }
    }
}
