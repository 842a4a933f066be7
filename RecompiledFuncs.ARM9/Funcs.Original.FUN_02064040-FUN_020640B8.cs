/*
 * Runs two ARM Thumb routines on a RecompContext. Each instruction becomes a register, flag or
 * memory operation, and fetch, jump and load cycles are charged to Scheduler.Cycles. Each routine
 * has the same frame: it pushes R3–R5 and LR and reserves stack space. Calls to other Funcs
 * methods are wrapped in PushActiveCall/PopActiveCall so an unwinding run can resume at a labelled
 * address. The epilogue pops the saved registers and returns through the popped address. If that
 * address is not the caller's LR, it redirects to a local label, throws, or hands off through
 * IndirectJump and TailJump.
 */
using System.Diagnostics.CodeAnalysis;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

[assembly: SuppressMessage("Style", "IDE0060:Remove unused parameter")]

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Auto-generated file containing recompiled functions from the original executable.
/// </summary>
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an index in R0. It calls FUN_020CCD44 with R0 = 8, then FUN_020CCAA0 with R0 = 50,
        /// R1 = 0, R2 = 0, R3 = 16 and a 0 at [sp]. If bit 0 of the halfword at 0x0219C1B8 + 0x12
        /// is set, it picks one of three addresses from the entry's halfword and calls FUN_01FF9A60
        /// with it. It always finishes by calling FUN_020633DC with that halfword in R1.
        /// </summary>
        public static void FUN_02064040(RecompContext ctx)
        {
            // 33964096 is 0x02064040, the routine's entry address, which the Recomp bookkeeping
            // uses in decimal form throughout.
            Recomp.NoteEntry(33964096u);
            // Clears the Thumb bit of the caller's LR, so 0x0206404B becomes 0x0206404A. The
            // epilogue compares the popped return address against this value to decide whether it
            // is a plain return.
            uint resumePC = ctx.R14 & ~(uint)1;

            // When a resume is pending, execution jumps straight to the label whose address
            // TakePendingResume accepts. This skips the prologue, because the frame and registers
            // already exist from the interrupted run.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33964106u)) goto l_0206404A;
                if (Recomp.TakePendingResume(33964122u)) goto l_0206405A;
                if (Recomp.TakePendingResume(33964154u)) goto l_0206407A;
                if (Recomp.TakePendingResume(33964158u)) goto l_0206407E;
                if (Recomp.TakePendingResume(33964162u)) goto l_02064082;
                if (Recomp.TakePendingResume(33964164u)) goto l_02064084;
                if (Recomp.TakePendingResume(33964172u)) goto l_0206408C;
                if (Recomp.TakePendingResume(33964188u)) goto l_0206409C;
            }

            // The entry block's fetch cost is charged first. Pending scheduler events are then
            // serviced before any state is changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064040u, 5, true);
            Recomp.NoteBlock(ctx, 33964096u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33964096u);
            }

            // Emulates push {r3, r4, r5, lr}: four words are stored below SP, with the saved R3 at
            // the lowest address and LR at offset 12. SP is lowered by 16 afterwards so the stores
            // use the pre-push base.
            uint funcSP = ctx.R13;
            uint _ = funcSP - 16;
            Memory.Write32(_, ctx.R3);
            Memory.Write32(_ + 4, ctx.R4);
            Memory.Write32(_ + 8, ctx.R5);
            Memory.Write32(_ + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_, 4, true);
            ctx.R13 -= 16;

            // add r5, r0, #0
            uint _0206404C_op1 = ctx.R0;
            // Adding zero leaves the result equal to R0, so the carry and overflow expressions
            // below always evaluate to false. R5 simply keeps the incoming argument across the
            // calls.
            uint _0206404C_op2 = 0u;
            uint _0206404C_res = _0206404C_op1 + _0206404C_op2;
            ctx.C = (_0206404C_res < _0206404C_op1);
            ctx.V = (int)((_0206404C_op1 ^ _0206404C_res) & (_0206404C_op2 ^ _0206404C_res)) < 0;
            ctx.R5 = _0206404C_res;

            // mov r0, #8
            uint _02064050_r = 8u;
            ctx.N = (int)_02064050_r < 0;
            ctx.Z = _02064050_r == 0;
            ctx.R0 = _02064050_r;

            // bl 0x020CCD44
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCD44u, true);
            // 0x0206404B is the next instruction's address 0x0206404A with bit 0 set to mark a
            // Thumb return. 33964106 is that same 0x0206404A, the point where the run resumes
            // after FUN_020CCD44.
            ctx.R14 = 0x0206404Bu;
            Recomp.PushActiveCall(33964106u); // expected resume point
            Funcs.FUN_020CCD44(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind, this frame returns at once unless TryResumeAt
            // accepts this call site. In that case execution continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33964106u)) return;
l_0206404A:

            // mov r1, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064040u, 8, true);
            ctx.R1 = 0u;

            // mov r0, #0x32
            ctx.R0 = 50u;

            // mov r2, #0
            ctx.R2 = 0u;

            // mov r3, #0x10
            ctx.R3 = 16u;

            // str r1, [sp]
            Memory.Write32(ctx.R13, ctx.R1);

            // mov r4, #0x10
            uint _0206406C_r = 16u;
            ctx.N = (int)_0206406C_r < 0;
            ctx.Z = _0206406C_r == 0;
            // R4 = 16 survives the following call and becomes the R2 argument of FUN_01FF9A60.
            ctx.R4 = _0206406C_r;

            // bl 0x020CCAA0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x0206405Bu;
            Recomp.PushActiveCall(33964122u); // expected resume point
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33964122u)) return;
l_0206405A:

            // ldr r1, =0x020E5CC8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064040u, 3, true) + CPUTiming.FetchCycles(0x02064060u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640A0u);
            ctx.R1 = 34495688u;

            // mov r0, r5, lsl #2
            ctx.R0 = ctx.R5 << 2;

            // add r5, r1, r0
            uint _02064084_op1 = ctx.R1;
            uint _02064084_op2 = ctx.R0;
            uint _02064084_res = _02064084_op1 + _02064084_op2;
            ctx.V = (int)((_02064084_op1 ^ _02064084_res) & (_02064084_op2 ^ _02064084_res)) < 0;
            ctx.R5 = _02064084_res;

            // ldr r0, =0x0219C1B8
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640A4u);
            ctx.R0 = 35242424u;

            // ldrh r0, [r0, #0x12]
            ctx.R0 = Loads.Halfword(ctx.R0 + 18u);

            // lsls r0, r0, #0x1f
            ctx.R0 = ctx.R0 << 31;
            // The shift left by 31 followed by the shift right by 31 isolates bit 0 of the loaded
            // halfword. For example, 0x0005 gives 1 and clears Z, while 0x0004 gives 0 and takes
            // the branch that skips the FUN_01FF9A60 call.
            uint _02064090_r = ctx.R0 >> 31;
            ctx.Z = _02064090_r == 0;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R0 = _02064090_r;

            // beq 0x0206408C
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206408Cu, true);
                goto l_0206408C;
            }

            // ldrh r0, [r5, #2]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 3, true);
            // Reads the halfword at offset 2 of the selected 4-byte entry. The three comparisons
            // below match it against 4, 6 and 57.
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);

            // cmp r0, #4
            uint _0206409C_res = ctx.R0 - 4u;
            // A value of 4 selects address 0x020E4840.
            ctx.Z = _0206409C_res == 0;

            // beq 0x0206407A
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206407Au, true);
                goto l_0206407A;
            }

            // cmp r0, #6
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 2, true);
            uint _020640A0_res = ctx.R0 - 6u;
            // A value of 6 selects address 0x020E4830.
            ctx.Z = _020640A0_res == 0;

            // beq 0x0206407E
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206407Eu, true);
                goto l_0206407E;
            }

            // cmp r0, #0x39
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 2, true);
            uint _020640A4_op1 = ctx.R0;
            uint _020640A4_op2 = 57u;
            uint _020640A4_res = _020640A4_op1 - _020640A4_op2;
            // A value of 57 (0x39) selects address 0x020E4820. Any other value falls through to
            // the unconditional branch that skips FUN_01FF9A60.
            ctx.Z = _020640A4_res == 0;
            ctx.C = (_020640A4_op1 >= _020640A4_op2);
            ctx.V = (int)((_020640A4_op1 ^ _020640A4_op2) & (_020640A4_op1 ^ _020640A4_res)) < 0;

            // beq 0x02064082
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064082u, true);
                goto l_02064082;
            }

            // b 0x0206408C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206408Cu, true);
            goto l_0206408C;
l_0206407A:

            // ldr r0, =0x020E4840
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640A8u);
            ctx.R0 = 34490432u;

            // b 0x02064084
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064084u, true);
            goto l_02064084;
l_0206407E:

            // ldr r0, =0x020E4830
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064060u, 1, true) + CPUTiming.FetchCycles(0x02064080u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640ACu);
            ctx.R0 = 34490416u;

            // b 0x02064084
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064084u, true);
            goto l_02064084;
l_02064082:

            // ldr r0, =0x020E4820
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064080u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640B0u);
            ctx.R0 = 34490400u;
l_02064084:

            // ldr r1, =0x0219C1C8
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064080u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640B4u);
            // All three selection paths join here. R0 holds the chosen address and R1 is loaded
            // with 0x0219C1C8.
            ctx.R1 = 35242440u;

            // adds r2, r4, #0
            uint _020640A8_op1 = ctx.R4;
            uint _020640A8_op2 = 0u;
            uint _020640A8_res = _020640A8_op1 + _020640A8_op2;
            ctx.N = (int)_020640A8_res < 0;
            ctx.Z = _020640A8_res == 0;
            ctx.C = (_020640A8_res < _020640A8_op1);
            ctx.V = (int)((_020640A8_op1 ^ _020640A8_res) & (_020640A8_op2 ^ _020640A8_res)) < 0;
            // Copies the 16 kept in R4 into R2 and sets the flags as a Thumb adds with zero does.
            ctx.R2 = _020640A8_res;

            // bl 0x01FF9A60
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0206408Du;
            Recomp.PushActiveCall(33964172u); // expected resume point
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33964172u)) return;
l_0206408C:

            // ldrh r1, [r5, #2]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064080u, 8, true);
            // Reloads the entry's halfword, because R1 was overwritten above, and passes it to
            // FUN_020633DC.
            ctx.R1 = Loads.Halfword(ctx.R5 + 2u);

            // mov r0, #1
            ctx.R0 = 1u;

            // str r0, [sp]
            Memory.Write32(ctx.R13, ctx.R0);

            // mov r0, #0
            ctx.R0 = 0u;

            // mov r2, #0
            ctx.R2 = 0u;

            // mov r3, #0
            uint _020640C0_r = 0u;
            ctx.N = (int)_020640C0_r < 0;
            ctx.Z = _020640C0_r == 0;
            ctx.R3 = _020640C0_r;

            // bl 0x020633DC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020633DCu, true);
            ctx.R14 = 0x0206409Du;
            Recomp.PushActiveCall(33964188u); // expected resume point
            Funcs.FUN_020633DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33964188u)) return;
l_0206409C:

            // pop {r3, r4, r5, pc}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02064080u, 1, true);
            // Emulates pop {r3, r4, r5, pc}, which reads the four words pushed by the prologue. SP
            // is raised by 16 only after all the reads have used the old base.
            uint _020640C4_op1 = ctx.R13;
            uint save = _020640C4_op1;
            ctx.R3 = Memory.Read32(save);
            ctx.R4 = Memory.Read32(save + 4u);
            ctx.R5 = Memory.Read32(save + 8u);
            uint _020640C4_op2 = Memory.Read32(save + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save, 4, false);
            ctx.R13 = _020640C4_op1 + 16;

            Scheduler.Cycles += CPUTiming.JumpCycles(_020640C4_op2, (_020640C4_op2 & 1) != 0);
            // A popped address other than the entry's LR is treated as a computed jump. Known
            // labels continue inside this routine, and any other address within
            // 0x02064042–0x020640B7 throws JumpError. Addresses outside the routine go through
            // IndirectJump and then TailJump.
            if ((_020640C4_op2 & ~(uint)1) != resumePC)
            {
                uint _020640C4_target = _020640C4_op2 & ~(uint)1;
                if (_020640C4_target == 0x0206407A)
                    goto l_0206407A;
                if (_020640C4_target == 0x0206407E)
                    goto l_0206407E;
                if (_020640C4_target == 0x02064082)
                    goto l_02064082;
                if (_020640C4_target == 0x02064084)
                    goto l_02064084;
                if (_020640C4_target == 0x0206408C)
                    goto l_0206408C;
                if (_020640C4_target >= 0x02064042 && _020640C4_target < 0x020640B8)
                {
                    throw Recomp.JumpError(nameof(FUN_02064040), 0x0206409C, _020640C4_op2);
                }
                // R14 is captured before IndirectJump, so TailJump receives the value it had at
                // this point together with the entry's resumePC.
                uint _020640C4_jumptbl_temp = ctx.R14;
                Recomp.IndirectJump(ctx, _020640C4_op2);
                Recomp.TailJump(ctx, _020640C4_jumptbl_temp, resumePC);
            }

            // Bit 5 of CPSR is the Thumb state bit, and it is set from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_020640C4_op2 & 1) << 5), 0xFF);

            // On a plain return the caller carries on with the restored R3–R5 and any results left
            // in R0–R2.
            return;
        }

        /// <summary>
        /// Returns a value in R0. When the halfword at 0x0219C078 + 0x1E is zero, the result is 0.
        /// Otherwise FUN_0205EE98 is called on a 24-byte stack buffer and a flag byte at offset 6
        /// is checked. R0 becomes the halfword at 0x020FF90C when that byte is zero, and 0 when it
        /// is not.
        /// </summary>
        public static void FUN_020640B8(RecompContext ctx)
        {
            Recomp.NoteEntry(33964216u);
            uint resumePC = ctx.R14 & ~(uint)1;

            // 33964238 is 0x020640CE, the resume point after FUN_0205EE98. The other four resume
            // targets are branch labels within the routine.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33964238u)) goto l_020640CE;
                if (Recomp.TakePendingResume(33964248u)) goto l_020640D8;
                if (Recomp.TakePendingResume(33964256u)) goto l_020640E0;
                if (Recomp.TakePendingResume(33964266u)) goto l_020640EA;
                if (Recomp.TakePendingResume(33964268u)) goto l_020640EC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640A0u, 4, true) + CPUTiming.FetchCycles(0x020640C0u, 3, true);
            Recomp.NoteBlock(ctx, 33964216u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 33964216u);
            }

            // The same push {r3, r4, r5, lr} frame as in FUN_02064040. A further 24 bytes are
            // reserved below it for the local buffer.
            uint funcSP = ctx.R13;
            uint _ = funcSP - 16;
            Memory.Write32(_, ctx.R3);
            Memory.Write32(_ + 4, ctx.R4);
            Memory.Write32(_ + 8, ctx.R5);
            Memory.Write32(_ + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_, 4, true);
            ctx.R13 -= 16;

            // sub r13, r13, #0x18
            ctx.R13 -= 24;

            // ldr r0, =0x0219C078
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640F0u);
            // R4 starts at 0 and acts as the result flag: 0 means the routine returns 0.
            ctx.R0 = 35242104u;

            // mov r4, #0
            ctx.R4 = 0u;

            // ldrh r1, [r0, #0x1e]
            ctx.R1 = Loads.Halfword(ctx.R0 + 30u);
            uint r1_02064100 = ctx.R1;
            // A zero halfword at offset 0x1E skips the call and goes straight to the flag test
            // with R4 = 0.
            ctx.Z = r1_02064100 == 0;

            // beq 0x020640E0
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020640E0u, true);
                goto l_020640E0;
            }

            // add r5, sp, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640C0u, 4, true);
            // R5 points at the 24-byte local area, which is passed to FUN_0205EE98 in R0.
            ctx.R5 = ctx.R13;

            // adds r0, r5, #0
            uint _020640F0_op1 = ctx.R5;
            uint _020640F0_op2 = 0u;
            uint _020640F0_res = _020640F0_op1 + _020640F0_op2;
            ctx.N = (int)_020640F0_res < 0;
            ctx.Z = _020640F0_res == 0;
            ctx.C = (_020640F0_res < _020640F0_op1);
            ctx.V = (int)((_020640F0_op1 ^ _020640F0_res) & (_020640F0_op2 ^ _020640F0_res)) < 0;
            ctx.R0 = _020640F0_res;

            // bl 0x0205EE98
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205EE98u, true);
            ctx.R14 = 0x020640CFu;
            Recomp.PushActiveCall(33964238u); // expected resume point
            Funcs.FUN_0205EE98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33964238u)) return;
l_020640CE:

            // ldr r1, [sp, #0x14]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640C0u, 4, true);
            // Reads the word at SP + 20, the last word of the 24-byte area, after FUN_0205EE98
            // returns.
            ctx.R1 = Loads.Word(ctx.R13 + 20u);

            // sub r0, r4, #2
            ctx.R0 = ctx.R4 - 2u;

            // cmp r1, r0
            uint _020640F8_res2 = ctx.R1 - ctx.R0;
            // R0 holds 0 − 2 = 0xFFFFFFFE because R4 is still 0. Z is therefore set only when that
            // word equals 0xFFFFFFFE (−2).
            ctx.Z = _020640F8_res2 == 0;

            // bne 0x020640D8
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020640D8u, true);
                goto l_020640D8;
            }

            // mov r5, r4
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640C0u, 1, true);
            // Replaces the buffer pointer with R4 (0), so the byte load below reads address 6
            // instead of the buffer.
            ctx.R5 = ctx.R4;
l_020640D8:

            // ldrb r0, [r5, #6]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640C0u, 3, true);
            // Loads the byte at offset 6 from R5. The result becomes nonzero only when this byte
            // is zero.
            ctx.R0 = Memory.Read8(ctx.R5 + 6u);
            uint r0_02064100 = ctx.R0;

            // cmp r0, #0
            ctx.Z = r0_02064100 == 0;

            // bne 0x020640E0
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020640E0u, true);
                goto l_020640E0;
            }

            // mov r4, #1
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640C0u, 1, true);
            // Sets R4 = 1 so the test at 0x020640E0 loads the halfword result.
            ctx.R4 = 1u;
l_020640E0:

            // cmp r4, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640E0u, 2, true);
            uint _02064104_op1 = ctx.R4;
            uint _02064104_op2 = 0u;
            uint _02064104_res = _02064104_op1 - _02064104_op2;
            ctx.N = (int)_02064104_res < 0;
            // Z is set exactly when R4 is still 0, meaning an early exit or a nonzero byte.
            ctx.Z = _02064104_res == 0;
            ctx.C = _02064104_op1 >= _02064104_op2;
            ctx.V = (int)((_02064104_op1 ^ _02064104_op2) & (_02064104_op1 ^ _02064104_res)) < 0;

            // beq 0x020640EA
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020640EAu, true);
                goto l_020640EA;
            }

            // ldr r0, =0x020FF90C
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640E0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020640F4u);
            // The result is the halfword at 0x020FF90C, zero-extended into R0.
            ctx.R0 = 34601228u;

            // ldrh r0, [r0]
            ctx.R0 = Loads.Halfword(ctx.R0);

            // b 0x020640EC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020640ECu, true);
            goto l_020640EC;
l_020640EA:

            // mov r0, #0
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020640E0u, 1, true);
            uint _0206410A_r = 0u;
            ctx.N = (int)_0206410A_r < 0;
            ctx.Z = _0206410A_r == 0;
            // The zero result path.
            ctx.R0 = _0206410A_r;
l_020640EC:

            // add r13, r13, #0x18
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020640E0u, 2, true);
            // Releases the 24-byte local area so SP points back at the pushed registers before the
            // pop.
            ctx.R13 += 24;

            // pop {r3, r4, r5, pc}
            uint _02064110_op1 = ctx.R13;
            // Restores R3–R5 and reads the return address from the four pushed words. SP ends 16
            // bytes higher, back at its value on entry.
            uint save = _02064110_op1;
            ctx.R3 = Memory.Read32(save);
            ctx.R4 = Memory.Read32(save + 4u);
            ctx.R5 = Memory.Read32(save + 8u);
            uint _02064110_op2 = Memory.Read32(save + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(save, 4, false);
            ctx.R13 = _02064110_op1 + 16;

            Scheduler.Cycles += CPUTiming.JumpCycles(_02064110_op2, (_02064110_op2 & 1) != 0);
            // Handled like FUN_02064040's epilogue. Known labels continue locally, and other
            // addresses within 0x020640BA–0x020640F7 throw JumpError. Outside addresses go through
            // IndirectJump and TailJump.
            if ((_02064110_op2 & ~(uint)1) != resumePC)
            {
                uint _02064110_target = _02064110_op2 & ~(uint)1;
                if (_02064110_target == 0x020640D8)
                    goto l_020640D8;
                if (_02064110_target == 0x020640E0)
                    goto l_020640E0;
                if (_02064110_target == 0x020640EA)
                    goto l_020640EA;
                if (_02064110_target == 0x020640EC)
                    goto l_020640EC;
                if (_02064110_target >= 0x020640BA && _02064110_target < 0x020640F8)
                {
                    throw Recomp.JumpError(nameof(FUN_020640B8), 0x020640EE, _02064110_op2);
                }
                uint _02064110_jumptbl_temp = ctx.R14;
                Recomp.IndirectJump(ctx, _02064110_op2);
                Recomp.TailJump(ctx, _02064110_jumptbl_temp, resumePC);
            }

            // The Thumb state bit follows bit 0 of the popped return address, so a return to ARM
            // code clears it.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_02064110_op2 & 1) << 5), 0xFF);

            // R0 carries the result, either 0 or the halfword from 0x020FF90C, back to the caller.
            return;
        }
    }
}
