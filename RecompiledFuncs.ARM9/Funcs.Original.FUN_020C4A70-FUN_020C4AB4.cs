/*
 * Three routines run short Thumb instruction sequences against the register and flag fields of a
 * RecompContext, adding each step's cost to NTRModern.ARM9.Scheduler.Cycles. FUN_020C4A70 and
 * FUN_020C4AB4 take a structure address in R0 and test the words at offsets 0x30, 0x34 and 0x38 in
 * turn. Each returns a result in R0, either as a constant or field read, or as whatever a call
 * leaves there; the call goes to FUN_0203356C or through a function address read from memory.
 * FUN_020C4AB0 only sets R0 to 1. The two larger routines save R3 and LR on the emulated stack at
 * entry and restore them at every exit. Each exit then compares the restored PC with the LR seen
 * at entry and either returns, re-enters a local label, or hands off to Recomp.IndirectJump and
 * Recomp.TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R0 is a structure pointer. If its +0x30 word is non-zero, FUN_0203356C is called with
        /// that word plus 0x18 and its R0 is returned. Otherwise, if the +0x34 word p is non-zero,
        /// the result is the word at p+0xA0 when the word at p+0x9C is zero, and 0 when it is not.
        /// Otherwise, if the +0x38 word is non-zero, it is called through; if that word is zero,
        /// the result is 1.
        /// </summary>
        public static void FUN_020C4A70(RecompContext ctx)
        {
            // L00:
            Recomp.NoteEntry(0x020C4A70);
            // Entry LR with bit 0 cleared is kept because R14 is overwritten before both calls;
            // every pop compares the popped PC with this value to recognise a plain return to the
            // caller.
            uint __p_020C4A70_return = ctx.R14 & 0xFFFFFFFE;
            // 020C4A70 push {r3,lr}
            if (Recomp.HasPendingResume) {
                // When a resume is pending, each check tries to consume it for one label and jumps
                // there, skipping the cycle charge and the prologue; if none matches, execution
                // starts from the top as usual.
                if (Recomp.TakePendingResume(34359936)) goto L_020C4A80;
                if (Recomp.TakePendingResume(34359938)) goto L_020C4A82;
                if (Recomp.TakePendingResume(34359958)) goto L_020C4A96;
                if (Recomp.TakePendingResume(34359964)) goto L_020C4A9C;
                if (Recomp.TakePendingResume(34359976)) goto L_020C4AA8;
                if (Recomp.TakePendingResume(34359978)) goto L_020C4AAA;
            }
            // Fetch cycles for the entry block are charged before anything runs.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A60, 4, true);
            Recomp.NoteBlock(ctx, 0x020C4A70);
            // Events are checked only here at entry; branch and fetch costs added further down are
            // not compared with NextEvent again inside this method.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020C4A70); }
            uint __p_020C4A70_sp = ctx.R13;
            uint sp_020C4A70_4;
            // Push stores the lowest register at the lowest address: with SP 0x1000, R3 goes to
            // 0x0FF8 and LR to 0x0FFC, and R13 becomes 0x0FF8 only after both writes.
            sp_020C4A70_4 = ctx.R13 - 8;
            NTRModern.ARM9.Memory.Write32(sp_020C4A70_4, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp_020C4A70_4 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A70_4, 2, true);
            ctx.R13 = __p_020C4A70_sp - 8;
            // 020C4A72 ldr r1, [r0, #0x30]
            ctx.R1 = Word(ctx.R0 + 48);
            // R1 is the word at R0+0x30 (48). Only Z is written by this compare because the beq
            // reads nothing else; on zero, control reaches L_020C4A82 with R0 still the caller's
            // structure pointer.
            uint __tmp_020C4B14_fallthrough = ctx.R1;
            // 020C4A74 cmp r1, #0
            ctx.Z = __tmp_020C4B14_fallthrough == 0;
            // 020C4A76 beq 0x020C4A82
            if (ctx.Z) {
                // A taken branch is charged JumpCycles for its target instead of the fall-through
                // fetch cost added just below.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4A82, true);
                goto L_020C4A82;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A60, 4, true);
            // 020C4A78 add r1, #0x18
            ctx.R1 = ctx.R1 + 24;
            // 020C4A7A adds r0, r1, #0
            uint __p_020C4A78_fallthrough = ctx.R1;
            // On fall-through, R1 was raised by 0x18 (24), e.g. 0x02100000 to 0x02100018, and adds
            // #0 copies it into R0 as the argument. With a zero immediate the sum equals the
            // operand, so C and V always come out false while N and Z follow the value.
            uint __v_r0_imm = 0;
            uint __v_r0;
            __v_r0 = __p_020C4A78_fallthrough + __v_r0_imm;
            bool __f_R0_020C4A78_adds_N;
            __f_R0_020C4A78_adds_N = (int)__v_r0 < 0;
            ctx.N = __f_R0_020C4A78_adds_N;
            bool __f_R0_020C4A78_adds_Z;
            __f_R0_020C4A78_adds_Z = __v_r0 == 0;
            ctx.Z = __f_R0_020C4A78_adds_Z;
            bool __f_R0_020C4A78_adds_C;
            __f_R0_020C4A78_adds_C = __v_r0 < __p_020C4A78_fallthrough;
            ctx.C = __f_R0_020C4A78_adds_C;
            bool __f_R0_020C4A78_adds_V;
            // Overflow for addition is set when the result's sign differs from both operands'
            // signs, e.g. 0x7FFFFFFF + 1 = 0x80000000 sets V.
            __f_R0_020C4A78_adds_V = ((int)((__p_020C4A78_fallthrough ^ __v_r0) & (__v_r0_imm ^ __v_r0)) < 0);
            ctx.V = __f_R0_020C4A78_adds_V;
            ctx.R0 = __v_r0;
            // 020C4A7C bl FUN_0203356C
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0203356C, true);
            // The return address has bit 0 set to mark Thumb state, so a callee returning through
            // LR comes back to 0x020C4A80 in Thumb mode.
            ctx.R14 = 0x020C4A81;
            // PushActiveCall records 0x020C4A80 for the duration of the call and PopActiveCall
            // removes it right after.
            Recomp.PushActiveCall(0x020C4A80);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            // If unwinding is in progress, TryResumeAt decides whether to continue at L_020C4A80;
            // a false result returns at once without the pop, leaving R13 8 below its entry value.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020C4A80)) return; }

        // Reached after FUN_0203356C or by resume; R0 holds the callee's result, which the pop
        // leaves untouched.
        L_020C4A80:
            // 020C4A80 pop {r3,pc}
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 1, true);
            // Pop mirrors the prologue: R3 comes from [SP], the new PC from [SP+4], and SP rises
            // by 8.
            uint __p_020C4A70_sp_1 = ctx.R13;
            uint sp_020C4A70_case_4;
            sp_020C4A70_case_4 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_4);
            uint t020C4A70_r15_case_008;
            t020C4A70_r15_case_008 = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_4 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A70_case_4, 2, false);
            ctx.R13 = __p_020C4A70_sp_1 + 8;
            // Bit 0 of the popped value tells JumpCycles whether the target is Thumb code.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4A70_r15_case_008, (t020C4A70_r15_case_008 & 1) != 0);
            // Bit 0 is masked before comparing, so 0x02004001 and 0x02004000 both match an entry
            // LR of 0x02004001.
            if ((t020C4A70_r15_case_008 & ~(uint)1) != __p_020C4A70_return) {
                // A popped PC naming one of this method's labels continues there instead of
                // returning, e.g. 0x020C4A97 masks to 0x020C4A96 and enters L_020C4A96.
                switch (t020C4A70_r15_case_008 & ~(uint)1) {
                    case 0x020C4A82: goto L_020C4A82;
                    case 0x020C4A96: goto L_020C4A96;
                    case 0x020C4A9C: goto L_020C4A9C;
                    case 0x020C4AA8: goto L_020C4AA8;
                    case 0x020C4AAA: goto L_020C4AAA;
                }
                // Unsigned subtraction turns this into a range test that passes only for
                // 0x020C4A72 through 0x020C4AAD, since lower addresses wrap to huge values. So
                // 0x020C4A90 gives 30 and throws JumpError, while 0x02000000 goes on to
                // IndirectJump.
                if ((t020C4A70_r15_case_008 & ~(uint)1) - 0x020C4A72 < 60) {
                    throw Recomp.JumpError("FUN_020C4A70", 0x020C4A80, t020C4A70_r15_case_008);
                }
                // LR is captured before IndirectJump so TailJump receives the link value as it
                // stood before the jump, alongside the entry return address.
                uint __sr_020C4A80_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4A70_r15_case_008);
                Recomp.TailJump(ctx, __sr_020C4A80_lr, __p_020C4A70_return);
            }
            // On a plain return, CPSR bit 5 (the Thumb T bit) is cleared and set again only when
            // bit 0 of the popped PC is 1: 0x02004001 keeps Thumb state, 0x02004000 leaves it
            // cleared.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4A70_r15_case_008 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // R0 is still the structure pointer here; R1 becomes its +0x34 word (52).
        L_020C4A82:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 3, true);
            // 020C4A82 ldr r1, [r0, #0x34]
            ctx.R1 = Word(ctx.R0 + 52);
            // A zero +0x34 word moves on to test +0x38 at L_020C4A9C.
            uint __tmp_020C4B14_fallthrough_1 = ctx.R1;
            // 020C4A84 cmp r1, #0
            ctx.Z = __tmp_020C4B14_fallthrough_1 == 0;
            // 020C4A86 beq 0x020C4A9C
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4A9C, true);
                goto L_020C4A9C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 5, true);
            // 020C4A88 mov r0, r1
            ctx.R0 = ctx.R1;
            // 020C4A8A add r0, #0x9c
            ctx.R0 = ctx.R0 + 156;
            // 020C4A8C ldr r0, [r0]
            ctx.R0 = Word(ctx.R0);
            // 020C4A8E cmp r0, #0
            uint __tmp_020C4B14_fallthrough_2 = ctx.R0;
            // Subtracting zero leaves the value unchanged, so Z is set only for zero, C is always
            // set and V always clear; N is not written.
            uint __v_020C4A8E_imm = 0;
            uint __v_020C4A8E_res = __tmp_020C4B14_fallthrough_2 - __v_020C4A8E_imm;
            ctx.Z = __v_020C4A8E_res == 0;
            ctx.C = __tmp_020C4B14_fallthrough_2 >= __v_020C4A8E_imm;
            ctx.V = ((int)((__tmp_020C4B14_fallthrough_2 ^ __v_020C4A8E_imm) & (__tmp_020C4B14_fallthrough_2 ^ __v_020C4A8E_res)) < 0);
            // 020C4A90 beq 0x020C4A96
            if (ctx.Z) {
                // A zero word at +0x9C (156) leads to L_020C4A96, which on this path still finds
                // the +0x34 pointer in R1.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4A96, true);
                goto L_020C4A96;
            }
            // A non-zero word at +0x9C makes the result 0.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 2, true);
            // 020C4A92 mov r0, #0
            uint __v_020C4A92_r0 = 0;
            // mov #0 sets N false and Z true; C and V keep the values from the preceding compare.
            bool __f_020C4A8C_mov_N;
            __f_020C4A8C_mov_N = (int)__v_020C4A92_r0 < 0;
            ctx.N = __f_020C4A8C_mov_N;
            bool __f_020C4A8C_mov_Z;
            __f_020C4A8C_mov_Z = __v_020C4A92_r0 == 0;
            ctx.Z = __f_020C4A8C_mov_Z;
            ctx.R0 = __v_020C4A92_r0;
            // 020C4A94 pop {r3,pc}
            uint __p_020C4A70_sp_2 = ctx.R13;
            // The same pop and dispatch follow as at L_020C4A80; a JumpError here reports
            // 0x020C4A94 as the source.
            uint sp_020C4A70_case_5;
            sp_020C4A70_case_5 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_5);
            uint t020C4A70_r15_case_0013;
            t020C4A70_r15_case_0013 = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_5 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A70_case_5, 2, false);
            ctx.R13 = __p_020C4A70_sp_2 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4A70_r15_case_0013, (t020C4A70_r15_case_0013 & 1) != 0);
            if ((t020C4A70_r15_case_0013 & ~(uint)1) != __p_020C4A70_return) {
                switch (t020C4A70_r15_case_0013 & ~(uint)1) {
                    case 0x020C4A82: goto L_020C4A82;
                    case 0x020C4A96: goto L_020C4A96;
                    case 0x020C4A9C: goto L_020C4A9C;
                    case 0x020C4AA8: goto L_020C4AA8;
                    case 0x020C4AAA: goto L_020C4AAA;
                }
                if ((t020C4A70_r15_case_0013 & ~(uint)1) - 0x020C4A72 < 60) {
                    throw Recomp.JumpError("FUN_020C4A70", 0x020C4A94, t020C4A70_r15_case_0013);
                }
                uint __sr_020C4A94_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4A70_r15_case_0013);
                Recomp.TailJump(ctx, __sr_020C4A94_lr, __p_020C4A70_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4A70_r15_case_0013 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // R1 plus 0xA0 (160) addresses the field returned in R0, e.g. R1 0x02200000 reads
        // 0x022000A0.
        L_020C4A96:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 3, true);
            // 020C4A96 adds r1, #0xa0
            uint __p_020C4A96_r1 = ctx.R1;
            uint __v_020C4A96_imm = 160;
            uint __v_r1_007;
            __v_r1_007 = __p_020C4A96_r1 + __v_020C4A96_imm;
            bool __f_R1_020C4A78_adds_N_1;
            __f_R1_020C4A78_adds_N_1 = (int)__v_r1_007 < 0;
            ctx.N = __f_R1_020C4A78_adds_N_1;
            bool __f_R1_020C4A78_adds_Z_1;
            __f_R1_020C4A78_adds_Z_1 = __v_r1_007 == 0;
            ctx.Z = __f_R1_020C4A78_adds_Z_1;
            bool __f_R1_020C4A78_adds_C_1;
            // Carry is set when the 32-bit sum wraps, e.g. 0xFFFFFFA0 + 0xA0 = 0 sets both C and
            // Z.
            __f_R1_020C4A78_adds_C_1 = __v_r1_007 < __p_020C4A96_r1;
            ctx.C = __f_R1_020C4A78_adds_C_1;
            bool __f_R1_020C4A78_adds_V_1;
            __f_R1_020C4A78_adds_V_1 = ((int)((__p_020C4A96_r1 ^ __v_r1_007) & (__v_020C4A96_imm ^ __v_r1_007)) < 0);
            ctx.V = __f_R1_020C4A78_adds_V_1;
            ctx.R1 = __v_r1_007;
            // 020C4A98 ldr r0, [r1]
            ctx.R0 = Word(ctx.R1);
            // 020C4A9A pop {r3,pc}
            uint __p_020C4A70_sp_3 = ctx.R13;
            // Restores R3 and PC as in the other exits; the dispatch reports 0x020C4A9A on a
            // JumpError.
            uint sp_020C4A70_case_7;
            sp_020C4A70_case_7 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_7);
            uint t020C4A70_r15_case_001A;
            t020C4A70_r15_case_001A = NTRModern.ARM9.Memory.Read32(sp_020C4A70_case_7 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A70_case_7, 2, false);
            ctx.R13 = __p_020C4A70_sp_3 + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4A70_r15_case_001A, (t020C4A70_r15_case_001A & 1) != 0);
            if ((t020C4A70_r15_case_001A & ~(uint)1) != __p_020C4A70_return) {
                switch (t020C4A70_r15_case_001A & ~(uint)1) {
                    case 0x020C4A82: goto L_020C4A82;
                    case 0x020C4A96: goto L_020C4A96;
                    case 0x020C4A9C: goto L_020C4A9C;
                    case 0x020C4AA8: goto L_020C4AA8;
                    case 0x020C4AAA: goto L_020C4AAA;
                }
                if ((t020C4A70_r15_case_001A & ~(uint)1) - 0x020C4A72 < 60) {
                    throw Recomp.JumpError("FUN_020C4A70", 0x020C4A9A, t020C4A70_r15_case_001A);
                }
                uint __sr_020C4A9A_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4A70_r15_case_001A);
                Recomp.TailJump(ctx, __sr_020C4A9A_lr, __p_020C4A70_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4A70_r15_case_001A & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // Reached when both the +0x30 and +0x34 words are zero; R0 becomes the +0x38 word (56).
        L_020C4A9C:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4A80, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 1, true);
            // 020C4A9C ldr r0, [r0, #0x38]
            ctx.R0 = Word(ctx.R0 + 56);
            uint __tmp_020C4B14_fallthrough_3 = ctx.R0;
            // 020C4A9E cmp r0, #0
            uint __v_020C4A9E_imm = 0;
            uint __v_020C4A9E_res = __tmp_020C4B14_fallthrough_3 - __v_020C4A9E_imm;
            // Unlike the earlier zero compares, all four flags are written, with C always set and
            // V always clear for an immediate of 0.
            ctx.N = (int)__v_020C4A9E_res < 0;
            ctx.Z = __v_020C4A9E_res == 0;
            ctx.C = __tmp_020C4B14_fallthrough_3 >= __v_020C4A9E_imm;
            ctx.V = ((int)((__tmp_020C4B14_fallthrough_3 ^ __v_020C4A9E_imm) & (__tmp_020C4B14_fallthrough_3 ^ __v_020C4A9E_res)) < 0);
            // 020C4AA0 beq 0x020C4AAA
            if (ctx.Z) {
                // A zero +0x38 word makes the result 1 at L_020C4AAA.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4AAA, true);
                goto L_020C4AAA;
            }
            // The call target is found in two loads: the first word of the +0x38 object, then the
            // word 0x3C (60) past it. R0 stays the object pointer, so the callee receives it as
            // its argument.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 3, true);
            // 020C4AA2 ldr r1, [r0]
            ctx.R1 = Word(ctx.R0);
            // 020C4AA4 ldr r1, [r1, #0x3c]
            ctx.R1 = Word(ctx.R1 + 60);
            // The target is kept before R14 is written; its bit 0 decides Thumb or ARM timing in
            // JumpCycles.
            uint __tmp_020C4A9E_r1_011 = ctx.R1;
            // 020C4AA6 blx r1
            ctx.R14 = 0x020C4AA9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_020C4A9E_r1_011, (__tmp_020C4A9E_r1_011 & 1) != 0);
            ctx.R14 = 0x020C4AA9;
            // LookupFunc maps the address to a handler that runs on this same context; whatever it
            // leaves in R0 becomes this method's result because the pop does not change R0.
            Recomp.LookupFunc(__tmp_020C4A9E_r1_011)(ctx);
            // Unwinding is handled as after the first call, with L_020C4AA8 as the resume point.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020C4AA8)) return; }

        // Reached after the indirect call or by resume, and exits with the usual pop and dispatch.
        L_020C4AA8:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 1, true);
            // 020C4AA8 pop {r3,pc}
            uint __p_020C4A98_sp = ctx.R13;
            uint sp_020C4A98_17;
            sp_020C4A98_17 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4A98_17);
            uint __p_020C4A98_r15_case_001C;
            __p_020C4A98_r15_case_001C = NTRModern.ARM9.Memory.Read32(sp_020C4A98_17 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A98_17, 2, false);
            ctx.R13 = __p_020C4A98_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__p_020C4A98_r15_case_001C, (__p_020C4A98_r15_case_001C & 1) != 0);
            // The comparison uses the entry LR captured at the top, not the R14 value the call
            // just set.
            if ((__p_020C4A98_r15_case_001C & ~(uint)1) != __p_020C4A70_return) {
                switch (__p_020C4A98_r15_case_001C & ~(uint)1) {
                    case 0x020C4A82: goto L_020C4A82;
                    case 0x020C4A96: goto L_020C4A96;
                    case 0x020C4A9C: goto L_020C4A9C;
                    case 0x020C4AA8: goto L_020C4AA8;
                    case 0x020C4AAA: goto L_020C4AAA;
                }
                if ((__p_020C4A98_r15_case_001C & ~(uint)1) - 0x020C4A72 < 60) {
                    throw Recomp.JumpError("FUN_020C4A70", 0x020C4AA8, __p_020C4A98_r15_case_001C);
                }
                uint __sr_020C4AA8_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __p_020C4A98_r15_case_001C);
                Recomp.TailJump(ctx, __sr_020C4AA8_lr, __p_020C4A70_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__p_020C4A98_r15_case_001C & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // Reached when the +0x30, +0x34 and +0x38 words are all zero; the result is 1.
        L_020C4AAA:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 2, true);
            // 020C4AAA mov r0, #1
            uint __v_r0_011 = 1;
            bool __f_r0_11_mov_N;
            __f_r0_11_mov_N = (int)__v_r0_011 < 0;
            ctx.N = __f_r0_11_mov_N;
            bool __f_r0_11_mov_Z;
            __f_r0_11_mov_Z = __v_r0_011 == 0;
            ctx.Z = __f_r0_11_mov_Z;
            // Adding zero leaves R0 at 1 and does not touch the flags set above.
            uint __v_r0_012 = __v_r0_011 + 0;
            ctx.R0 = __v_r0_012;
            // 020C4AAC pop {r3,pc}
            uint __p_020C4A9A_sp = ctx.R13;
            uint sp_020C4A9A_18;
            sp_020C4A9A_18 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4A9A_18);
            uint t020C4A9A_r15;
            t020C4A9A_r15 = NTRModern.ARM9.Memory.Read32(sp_020C4A9A_18 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4A9A_18, 2, false);
            ctx.R13 = __p_020C4A9A_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4A9A_r15, (t020C4A9A_r15 & 1) != 0);
            if ((t020C4A9A_r15 & ~(uint)1) != __p_020C4A70_return) {
                switch (t020C4A9A_r15 & ~(uint)1) {
                    case 0x020C4A82: goto L_020C4A82;
                    case 0x020C4A96: goto L_020C4A96;
                    case 0x020C4A9C: goto L_020C4A9C;
                    case 0x020C4AA8: goto L_020C4AA8;
                    case 0x020C4AAA: goto L_020C4AAA;
                }
                if ((t020C4A9A_r15 & ~(uint)1) - 0x020C4A72 < 60) {
                    // JumpError reports 0x020C4AAC for a popped PC inside the routine that names
                    // no label.
                    throw Recomp.JumpError("FUN_020C4A70", 0x020C4AAC, t020C4A9A_r15);
                }
                uint __sr_020C4AAC_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4A9A_r15);
                Recomp.TailJump(ctx, __sr_020C4AAC_lr, __p_020C4A70_return);
            }
            // Falling off the end is the return here, after T is set from bit 0 of the popped PC.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4A9A_r15 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
        }
        /// <summary>
        /// Sets R0 to 1 with N and Z cleared and returns through bx lr without using the stack, so
        /// it has no resume points.
        /// </summary>
        public static void FUN_020C4AB0(RecompContext ctx)
        {
            // L00:
            Recomp.NoteEntry(0x020C4AB0);
            // LR with bit 0 cleared is the return address that the bx target is compared against.
            uint __p_020C4AB0_return = ctx.R14 & 0xFFFFFFFE;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 2, true);
            Recomp.NoteBlock(ctx, 0x020C4AB0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020C4AB0); }
            // 020C4AB0 mov r0, #1
            uint __v_r0 = 1;
            bool __f_r0_mov_N;
            __f_r0_mov_N = (int)__v_r0 < 0;
            ctx.N = __f_r0_mov_N;
            bool __f_r0_mov_Z;
            __f_r0_mov_Z = __v_r0 == 0;
            ctx.Z = __f_r0_mov_Z;
            uint __v_r0_1 = __v_r0 + 0;
            ctx.R0 = __v_r0_1;
            // 020C4AB2 bx lr
            uint __p_020C4AB0_r14 = ctx.R14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__p_020C4AB0_r14, (__p_020C4AB0_r14 & 1) != 0);
            if ((__p_020C4AB0_r14 & ~(uint)1) != __p_020C4AB0_return) {
                // Only 0x020C4AB2 passes this range test, since the masked target is always even
                // and the routine spans just two instructions.
                if ((__p_020C4AB0_r14 & ~(uint)1) - 0x020C4AB2 < 2) { throw Recomp.JumpError("FUN_020C4AB0", 0x020C4AB2, __p_020C4AB0_r14); }
                uint __sr____p_020C4AB0_r14_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __p_020C4AB0_r14);
                Recomp.TailJump(ctx, __sr____p_020C4AB0_r14_lr, __p_020C4AB0_return);
            }
            // Thumb state after the return follows bit 0 of LR, e.g. 0x020C4A81 keeps T set.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
        }
        /// <summary>
        /// R0 is a structure pointer. If its +0x30 word is non-zero, the result is bit 2 of the
        /// halfword 0x3C past that pointer (1 or 0). Otherwise, a non-zero +0x38 object is called
        /// through the word 0x40 past its first word. If the +0x38 word is zero too, the result is
        /// 0, where FUN_020C4A70 returns 1 in the same case.
        /// </summary>
        public static void FUN_020C4AB4(RecompContext ctx)
        {
            // L00:
            Recomp.NoteEntry(0x020C4AB4);
            // Entry LR is saved for the same plain-return check used at each pop below.
            uint __p_020C4AB4_return = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume) {
                // Each pending-resume check targets one label after the entry point and skips the
                // prologue, as in FUN_020C4A70.
                if (Recomp.TakePendingResume(34360010)) goto L_020C4ACA;
                if (Recomp.TakePendingResume(34360014)) goto L_020C4ACE;
                if (Recomp.TakePendingResume(34360026)) goto L_020C4ADA;
                if (Recomp.TakePendingResume(34360028)) goto L_020C4ADC;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 4, true);
            Recomp.NoteBlock(ctx, 0x020C4AB4);
            // Events are checked only at entry in this method.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020C4AB4); }
            // 020C4AB4 push {r3,lr}
            uint __p_020C4AB4_sp = ctx.R13;
            // Push writes R3 at SP-8 and LR at SP-4, and R13 is lowered by 8 after both writes.
            uint sp_020C4AB4_19;
            sp_020C4AB4_19 = ctx.R13 - 8;
            NTRModern.ARM9.Memory.Write32(sp_020C4AB4_19, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp_020C4AB4_19 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4AB4_19, 2, true);
            ctx.R13 = __p_020C4AB4_sp - 8;
            // 020C4AB6 ldr r1, [r0, #0x30]
            ctx.R1 = Word(ctx.R0 + 48);
            // A zero +0x30 word skips the flag test and goes to L_020C4ACE with R0 still the
            // structure pointer.
            uint __tmp_020C4B34_fallthrough = ctx.R1;
            // 020C4AB8 cmp r1, #0
            ctx.Z = __tmp_020C4B34_fallthrough == 0;
            // 020C4ABA beq 0x020C4ACE
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4ACE, true);
                goto L_020C4ACE;
            }
            // Non-zero: the halfword at that pointer +0x3C (60) is loaded and narrowed to one bit
            // by the two shifts.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AA0, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 3, true);
            // 020C4ABC ldrh r0, [r1, #0x3c]
            ctx.R0 = Halfword(ctx.R1 + 60);
            // 020C4ABE lsl r0, r0, #0x1d
            ctx.R0 = ctx.R0 << 29;
            // 020C4AC0 lsr r0, r0, #0x1f
            ctx.R0 = ctx.R0 >> 31;
            // 020C4AC2 cmp r0, #1
            uint __v_r0_2 = ctx.R0;
            // The shifts leave bit 2 of the halfword: 0x0004 becomes 0x80000000 and then 1, while
            // 0x0003 becomes 0x60000000 and then 0; higher bits drop off in the left shift.
            uint __v_r1_1 = 1;
            // Compare with 1: Z is set only when the bit was 1. For 0 the difference is 0xFFFFFFFF
            // with C and V clear; N is not written.
            uint __v_020C4AC2_res = __v_r0_2 - __v_r1_1;
            bool __f_r1_1_subs;
            __f_r1_1_subs = __v_020C4AC2_res == 0;
            ctx.Z = __f_r1_1_subs;
            bool __f_r1_1_subs_C;
            __f_r1_1_subs_C = __v_r0_2 >= __v_r1_1;
            ctx.C = __f_r1_1_subs_C;
            bool __f_r1_1_subs_V;
            __f_r1_1_subs_V = ((int)((__v_r0_2 ^ __v_r1_1) & (__v_r0_2 ^ __v_020C4AC2_res)) < 0);
            ctx.V = __f_r1_1_subs_V;
            // 020C4AC4 bne 0x020C4ACA
            if (!ctx.Z) {
                // A clear bit returns 0 through L_020C4ACA.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4ACA, true);
                goto L_020C4ACA;
            }
            // A set bit returns 1.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 2, true);
            // 020C4AC6 mov r0, #1
            uint __v_020C4AC6_r0 = 1;
            ctx.N = (int)__v_020C4AC6_r0 < 0;
            ctx.Z = __v_020C4AC6_r0 == 0;
            ctx.R0 = __v_020C4AC6_r0;
            // 020C4AC8 pop {r3,pc}
            uint __p_020C4AC6_sp = ctx.R13;
            // Restores R3 and PC; the dispatch below uses this method's own label list.
            uint sp_020C4AC6_20;
            sp_020C4AC6_20 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4AC6_20);
            uint t020C4AC6_r15;
            t020C4AC6_r15 = NTRModern.ARM9.Memory.Read32(sp_020C4AC6_20 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4AC6_20, 2, false);
            ctx.R13 = __p_020C4AC6_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4AC6_r15, (t020C4AC6_r15 & 1) != 0);
            if ((t020C4AC6_r15 & ~(uint)1) != __p_020C4AB4_return) {
                switch (t020C4AC6_r15 & ~(uint)1) {
                    case 0x020C4ACA: goto L_020C4ACA;
                    case 0x020C4ACE: goto L_020C4ACE;
                    case 0x020C4ADA: goto L_020C4ADA;
                    case 0x020C4ADC: goto L_020C4ADC;
                }
                // The range covers 0x020C4AB6 through 0x020C4ADF, e.g. 0x020C4AC4 gives 14 and
                // throws, while lower addresses wrap and go on to IndirectJump.
                if ((t020C4AC6_r15 & ~(uint)1) - 0x020C4AB6 < 42) {
                    throw Recomp.JumpError("FUN_020C4AB4", 0x020C4AC8, t020C4AC6_r15);
                }
                uint __sr_020C4AC8_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4AC6_r15);
                Recomp.TailJump(ctx, __sr_020C4AC8_lr, __p_020C4AB4_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4AC6_r15 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // Reached when the halfword bit is clear; the result is 0.
        L_020C4ACA:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 2, true);
            // 020C4ACA mov r0, #0
            uint __v_r0_009 = 0;
            bool __f_r0_21_mov_N;
            __f_r0_21_mov_N = (int)__v_r0_009 < 0;
            ctx.N = __f_r0_21_mov_N;
            bool __f_r0_21_mov_Z;
            __f_r0_21_mov_Z = __v_r0_009 == 0;
            ctx.Z = __f_r0_21_mov_Z;
            uint __v_r0_010 = __v_r0_009 + 0;
            ctx.R0 = __v_r0_010;
            // 020C4ACC pop {r3,pc}
            uint __p_020C4AC8_sp = ctx.R13;
            uint sp_020C4AC8_case_22;
            sp_020C4AC8_case_22 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4AC8_case_22);
            uint t020C4AC8_r15_case_022;
            t020C4AC8_r15_case_022 = NTRModern.ARM9.Memory.Read32(sp_020C4AC8_case_22 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4AC8_case_22, 2, false);
            ctx.R13 = __p_020C4AC8_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t020C4AC8_r15_case_022, (t020C4AC8_r15_case_022 & 1) != 0);
            if ((t020C4AC8_r15_case_022 & ~(uint)1) != __p_020C4AB4_return) {
                switch (t020C4AC8_r15_case_022 & ~(uint)1) {
                    case 0x020C4ACA: goto L_020C4ACA;
                    case 0x020C4ACE: goto L_020C4ACE;
                    case 0x020C4ADA: goto L_020C4ADA;
                    case 0x020C4ADC: goto L_020C4ADC;
                }
                if ((t020C4AC8_r15_case_022 & ~(uint)1) - 0x020C4AB6 < 42) {
                    throw Recomp.JumpError("FUN_020C4AB4", 0x020C4ACC, t020C4AC8_r15_case_022);
                }
                uint __sr_020C4ACC_lr = ctx.R14;
                Recomp.IndirectJump(ctx, t020C4AC8_r15_case_022);
                Recomp.TailJump(ctx, __sr_020C4ACC_lr, __p_020C4AB4_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((t020C4AC8_r15_case_022 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // Reached when the +0x30 word is zero; R0 becomes the +0x38 word (56).
        L_020C4ACE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 3, true);
            // 020C4ACE ldr r0, [r0, #0x38]
            ctx.R0 = Word(ctx.R0 + 56);
            uint __tmp_020C4B34_fallthrough_2 = ctx.R0;
            // 020C4AD0 cmp r0, #0
            uint __v_020C4AD0_imm = 0;
            uint __v_020C4AD0_res = __tmp_020C4B34_fallthrough_2 - __v_020C4AD0_imm;
            ctx.N = (int)__v_020C4AD0_res < 0;
            // Z decides the branch; C and V come out set and clear because the immediate is 0.
            ctx.Z = __v_020C4AD0_res == 0;
            ctx.C = __tmp_020C4B34_fallthrough_2 >= __v_020C4AD0_imm;
            ctx.V = ((int)((__tmp_020C4B34_fallthrough_2 ^ __v_020C4AD0_imm) & (__tmp_020C4B34_fallthrough_2 ^ __v_020C4AD0_res)) < 0);
            // 020C4AD2 beq 0x020C4ADC
            if (ctx.Z) {
                // A zero +0x38 word makes the result 0 at L_020C4ADC.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C4ADC, true);
                goto L_020C4ADC;
            }
            // The target is read 0x40 (64) past the object's first word; R0 stays the object
            // pointer for the callee.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 3, true);
            // 020C4AD4 ldr r1, [r0]
            ctx.R1 = Word(ctx.R0);
            // 020C4AD6 ldr r1, [r1, #0x40]
            ctx.R1 = Word(ctx.R1 + 64);
            uint __tmp_020C4AC4_r1_025 = ctx.R1;
            // 020C4AD8 blx r1
            ctx.R14 = 0x020C4ADB;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__tmp_020C4AC4_r1_025, (__tmp_020C4AC4_r1_025 & 1) != 0);
            ctx.R14 = 0x020C4ADB;
            // The callee's R0 is returned unchanged because the following pop restores only R3 and
            // PC.
            Recomp.LookupFunc(__tmp_020C4AC4_r1_025)(ctx);
            // If unwinding, TryResumeAt decides whether to continue at L_020C4ADA; false returns
            // without popping the saved pair.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x020C4ADA)) return; }

        // Reached after the indirect call or by resume.
        L_020C4ADA:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 1, true);
            // 020C4ADA pop {r3,pc}
            uint __p_020C4AC4_sp = ctx.R13;
            uint sp_020C4AC4_26;
            sp_020C4AC4_26 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4AC4_26);
            uint __p_020C4AC4_r15_case_028;
            __p_020C4AC4_r15_case_028 = NTRModern.ARM9.Memory.Read32(sp_020C4AC4_26 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4AC4_26, 2, false);
            ctx.R13 = __p_020C4AC4_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__p_020C4AC4_r15_case_028, (__p_020C4AC4_r15_case_028 & 1) != 0);
            if ((__p_020C4AC4_r15_case_028 & ~(uint)1) != __p_020C4AB4_return) {
                switch (__p_020C4AC4_r15_case_028 & ~(uint)1) {
                    case 0x020C4ACA: goto L_020C4ACA;
                    case 0x020C4ACE: goto L_020C4ACE;
                    case 0x020C4ADA: goto L_020C4ADA;
                    case 0x020C4ADC: goto L_020C4ADC;
                }
                if ((__p_020C4AC4_r15_case_028 & ~(uint)1) - 0x020C4AB6 < 42) {
                    throw Recomp.JumpError("FUN_020C4AB4", 0x020C4ADA, __p_020C4AC4_r15_case_028);
                }
                uint __sr_020C4ADA_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __p_020C4AC4_r15_case_028);
                Recomp.TailJump(ctx, __sr_020C4ADA_lr, __p_020C4AB4_return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__p_020C4AC4_r15_case_028 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
            return;

        // Reached when both the +0x30 and +0x38 words are zero; the result is 0.
        L_020C4ADC:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C4AC0, 2, true);
            // 020C4ADC mov r0, #0
            uint __v_r0_026 = 0;
            bool __f_r0_26_mov_N;
            __f_r0_26_mov_N = (int)__v_r0_026 < 0;
            ctx.N = __f_r0_26_mov_N;
            bool __f_r0_26_mov_Z;
            __f_r0_26_mov_Z = __v_r0_026 == 0;
            ctx.Z = __f_r0_26_mov_Z;
            uint __v_r0_027 = __v_r0_026 + 0;
            ctx.R0 = __v_r0_027;
            // 020C4ADE pop {r3,pc}
            uint __p_020C4ADC_sp = ctx.R13;
            uint sp_020C4AC8_27;
            sp_020C4AC8_27 = ctx.R13;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_020C4AC8_27);
            uint __p_020C4AC8_r15;
            __p_020C4AC8_r15 = NTRModern.ARM9.Memory.Read32(sp_020C4AC8_27 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp_020C4AC8_27, 2, false);
            ctx.R13 = __p_020C4ADC_sp + 8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__p_020C4AC8_r15, (__p_020C4AC8_r15 & 1) != 0);
            if ((__p_020C4AC8_r15 & ~(uint)1) != __p_020C4AB4_return) {
                switch (__p_020C4AC8_r15 & ~(uint)1) {
                    case 0x020C4ACA: goto L_020C4ACA;
                    case 0x020C4ACE: goto L_020C4ACE;
                    case 0x020C4ADA: goto L_020C4ADA;
                    case 0x020C4ADC: goto L_020C4ADC;
                }
                if ((__p_020C4AC8_r15 & ~(uint)1) - 0x020C4AB6 < 42) {
                    throw Recomp.JumpError("FUN_020C4AB4", 0x020C4ADE, __p_020C4AC8_r15);
                }
                uint __sr_020C4ADE_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __p_020C4AC8_r15);
                Recomp.TailJump(ctx, __sr_020C4ADE_lr, __p_020C4AB4_return);
            }
            // The final exit sets T from bit 0 of the popped PC and falls off the end to return.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((__p_020C4AC8_r15 & (1u << 0)) == 0 ? 0 : 0x20u), 0xFF);
        }
    }
}
