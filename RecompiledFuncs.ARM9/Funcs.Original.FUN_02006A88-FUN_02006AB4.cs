/*
 * Two ARM9 Thumb routines are carried out as C# methods over a RecompContext. Registers and flags
 * live in ctx, and memory goes through Memory and Loads. Each block adds its fetch cost to
 * Scheduler.Cycles, and HandleEvents runs once that count reaches Scheduler.NextEvent.
 * FUN_02006A88 stores R1 and R2 into the object at R0, hands a 72-byte stack buffer to
 * FUN_02006C5C and then FUN_02006234, sets value 2 in the word at offset 20 and returns 1.
 * FUN_02006AB4 tests and updates bits in the word at offset 20 of its R0 object and returns 0 or 1
 * in R0. Both methods keep labels after every call site so a pending resume can re-enter mid-body.
 */
using LibRecomp;using LibRecomp.ARM9;using NTRModern.ARM9;using static LibRecomp.ARM9.Recomp;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object pointer in R0 and two words in R1 and R2, and returns 1 in R0; R3, R4,
        /// R5 and the stack pointer are restored on exit.
        /// </summary>
        public static void FUN_02006A88(RecompContext ctx)
        {
            NoteEntry(33581704u);
            // The caller's return address with the Thumb bit cleared; the popped PC is compared
            // with it at the end to tell a plain return from any other jump.
            uint LR = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                // Each resume address is the instruction right after a call, so a resumed run
                // skips the prologue and continues exactly where that call returned, with
                // registers already in ctx.
                if (TakePendingResume(33581722u)) goto L_0x02006A9A;
                if (TakePendingResume(33581732u)) goto L_0x02006ABC;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581696u, 9, true);
            NoteBlock(ctx, 33581704u);
            // Events are only checked at block entry, so an event that is due fires before the
            // PUSH, not partway through the body.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581704u);

            // PUSH R3,R4,R5,LR
            uint SP_1 = ctx.R13;
            uint new_SP_1 = SP_1 - 16;
            Memory.Write32(new_SP_1, ctx.R3);
            Memory.Write32(new_SP_1 + 4, ctx.R4);
            Memory.Write32(new_SP_1 + 8, ctx.R5);
            Memory.Write32(new_SP_1 + 12, ctx.R14);
            // The four stores are sequential, so the sequential-access saving is taken back off
            // the cycle count charged for them.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_SP_1, 4, true);
            ctx.R13 = SP_1 - 16;

            // Reserves a 72-byte local buffer below the saved registers; R5 keeps its start so it
            // survives the calls that follow.
            ctx.R13 = ctx.R13 - 72;

            ctx.R4 = ctx.R0;

            ctx.R5 = ctx.R13;

            // R4 holds the incoming R0, so the object pointer stays in a register across both
            // calls.
            Memory.Write32(ctx.R4 + 32, ctx.R1);

            Memory.Write32(ctx.R4 + 36, ctx.R2);

            ctx.R0 = ctx.R5;

            // ADD R0,R0,00000000
            uint a_2 = ctx.R0, b_2 = 0u;
            uint r_2 = a_2 + b_2;
            // Adding zero leaves r equal to a, so C and V always come out false and only N and Z
            // depend on R0; the net effect is a flag-setting move.
            ctx.N = (int)r_2 < 0;
            ctx.Z = r_2 == 0;
            ctx.C = r_2 < a_2;
            ctx.V = (int)((a_2 ^ r_2) & (b_2 ^ r_2)) < 0;
            ctx.R0 = r_2;

            Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, true);
            // 33581723 is 0x02006A9B, the address after the call with bit 0 set to mark Thumb
            // state, which is what the callee sees as its return address.
            ctx.R14 = 33581723u;

            PushActiveCall(33581722u);
            Funcs.FUN_02006C5C(ctx);
            PopActiveCall();

            // When unwinding is in progress and this frame is not the resume target, the method
            // returns at once and leaves its stack frame as it stands.
            if (IsUnwinding && !TryResumeAt(33581722u)) return;
        L_0x02006A9A:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581696u, 3, true) + CPUTiming.FetchCycles(33581728u, 2, true);

            // Puts the object pointer into the local buffer at offset 8 before the buffer is
            // passed on, so FUN_02006234 receives it through R0.
            Memory.Write32(ctx.R13 + 8, ctx.R4);

            ctx.R0 = ctx.R5;

            // ADD R0,R0,00000000
            uint a_3 = ctx.R0, b_3 = 0u;
            uint r_3 = a_3 + b_3;
            ctx.C = r_3 < a_3;
            ctx.V = (int)((a_3 ^ r_3) & (b_3 ^ r_3)) < 0;
            ctx.R0 = r_3;

            // FUN_02006234 receives the buffer in R0 and 17 in R1; N and Z below come from this
            // move, not from the add above.
            ctx.R1 = 17u;

            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;

            Scheduler.Cycles += CPUTiming.JumpCycles(33579572u, true);
            ctx.R14 = 33581733u;

            PushActiveCall(33581732u);
            Funcs.FUN_02006234(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581732u)) return;
        L_0x02006ABC:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33581728u, 7, true);

            ctx.R1 = Loads.Word(ctx.R4 + 20);

            ctx.R0 = 2;

            // Sets bit 1 (value 2) in the word at offset 20 while keeping its other bits, for
            // example 0x10 becomes 0x12.
            ctx.R0 = ctx.R0 | ctx.R1;

            Memory.Write32(ctx.R4 + 20, ctx.R0);

            ctx.R0 = 1;

            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            // Frees the 72-byte buffer first, so the POP below reads the four words the PUSH
            // wrote.
            ctx.R13 = ctx.R13 + 72;

            // POP R3,R4,R5,PC
            uint SP_6 = ctx.R13;
            uint Start_6 = SP_6;
            ctx.R3 = Memory.Read32(Start_6);
            ctx.R4 = Memory.Read32(Start_6 + 4u);
            ctx.R5 = Memory.Read32(Start_6 + 8u);
            uint Target_6 = Memory.Read32(Start_6 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Start_6, 4, false);
            ctx.R13 = SP_6 + 16;

            Scheduler.Cycles += CPUTiming.JumpCycles(Target_6, (Target_6 & 1) != 0);
            if ((Target_6 & 0xFFFFFFFEu) != LR) {
                // The unsigned subtraction makes this one range test: any target from 0x02006A8A
                // up to 0x02006AB1 gives a difference below 40 and raises JumpError, while a lower
                // target wraps to a huge value and passes.
                if ((Target_6 & 0xFFFFFFFEu) - 33581706u < 40u) throw JumpError("FUN_02006A88", 33581744u, Target_6);
                uint __recomp_ret = ctx.R14;
                IndirectJump(ctx, Target_6);
                // Runs the code at the foreign target, then TailJump works from the saved R14 and
                // the entry LR to finish the return.
                TailJump(ctx, __recomp_ret, LR);
            }
            // Bit 5 of CPSR is the Thumb state bit, and it is set here from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((Target_6 & 1u) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes an object pointer in R0 and returns 0 if the value 8 was already set in its word
        /// at offset 20 on entry, and 1 otherwise.
        /// </summary>
        public static void FUN_02006AB4(RecompContext ctx)
        {
            NoteEntry(33581748u);
            uint LR = ctx.R14 & 0xFFFFFFFEu;
            if (HasPendingResume) {
                if (TakePendingResume(33581758u)) goto L_0x02006ADC;
                if (TakePendingResume(33581772u)) goto L_0x02006AF6;
                if (TakePendingResume(33581774u)) goto L_0x02006AFA;
                if (TakePendingResume(33581782u)) goto L_0x02006B06;
                if (TakePendingResume(33581802u)) goto L_0x02006B18;
                if (TakePendingResume(33581814u)) goto L_0x02006B26;
                if (TakePendingResume(33581828u)) goto L_0x02006B36;
                if (TakePendingResume(33581834u)) goto L_0x02006B3E;
                if (TakePendingResume(33581840u)) goto L_0x02006B54;
                if (TakePendingResume(33581846u)) goto L_0x02006B60;
                if (TakePendingResume(33581852u)) goto L_0x02006B6C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581728u, 5, true);
            NoteBlock(ctx, 33581748u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33581748u);

            // PUSH R3,R4,R5,R6,R7,LR
            uint SP_8 = ctx.R13;
            uint new_SP_8 = SP_8 - 24;
            Memory.Write32(new_SP_8, ctx.R3);
            Memory.Write32(new_SP_8 + 4, ctx.R4);
            Memory.Write32(new_SP_8 + 8, ctx.R5);
            Memory.Write32(new_SP_8 + 12, ctx.R6);
            Memory.Write32(new_SP_8 + 16, ctx.R7);
            Memory.Write32(new_SP_8 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(new_SP_8, 6, true);
            ctx.R13 = SP_8 - 24;

            ctx.R13 = ctx.R13 - 8;

            // R5 keeps the object pointer for the whole body; R0 is overwritten by the first
            // call's result.
            ctx.R5 = ctx.R0;

            // ADD R5,R5,00000000
            uint a_9 = ctx.R5, b_9 = 0u;
            uint r_9 = a_9 + b_9;
            ctx.N = (int)r_9 < 0;
            ctx.Z = r_9 == 0;
            ctx.C = r_9 < a_9;
            ctx.V = (int)((a_9 ^ r_9) & (b_9 ^ r_9)) < 0;
            ctx.R5 = r_9;

            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33581759u;

            PushActiveCall(33581758u);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581758u)) return;
        L_0x02006ADC:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581728u, 1, true) + CPUTiming.FetchCycles(33581760u, 4, true);

            // The first FUN_02004984 result is kept at SP+4 and is passed to FUN_02004998 just
            // before returning, on every path.
            Memory.Write32(ctx.R13 + 4, ctx.R0);

            ctx.R1 = Loads.Word(ctx.R5 + 20);

            ctx.R0 = 8;

            // A TST: Z is set when the value 8 is clear in the word at offset 20.
            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581772u, true);
                goto L_0x02006AF6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 2, true);

            ctx.R0 = 1;

            Scheduler.Cycles += CPUTiming.JumpCycles(33581774u, true);
            goto L_0x02006AFA;
        L_0x02006AF6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 1, true);

            ctx.R0 = 0;

        L_0x02006AFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 3, true);

            // R7 ends up as the inverse of R0, so R7 = 1 exactly when the value 8 was clear; R7 is
            // also the return value.
            ctx.R7 = 1;

            ctx.Z = ctx.R0 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581782u, true);
                goto L_0x02006B06;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 1, true);

            ctx.R7 = 0;

        L_0x02006B06:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 2, true);

            // SUB R0,R7,00000000
            uint a_10 = ctx.R7, b_10 = 0u;
            uint r_10 = a_10 - b_10;
            ctx.N = (int)r_10 < 0;
            ctx.Z = r_10 == 0;
            ctx.C = a_10 >= b_10;
            ctx.V = (int)((a_10 ^ b_10) & (a_10 ^ r_10)) < 0;

            // SUB with zero only sets flags from R7; when R7 is 0, every bit test is skipped and
            // the method only releases the SP+4 value.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581846u, true);
                goto L_0x02006B60;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581760u, 3, true) + CPUTiming.FetchCycles(33581792u, 1, true);

            ctx.R1 = Loads.Word(ctx.R5 + 20);

            ctx.R0 = 16;

            ctx.Z = (ctx.R0 & ctx.R1) == 0;
            // Value 16 chooses the branch: when it is clear, 8 is set in the word and the method
            // returns 1 with no wait loop.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581802u, true);
                goto L_0x02006B18;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581792u, 4, true);

            ctx.R0 = 8;

            ctx.R0 = ctx.R0 | ctx.R1;

            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            Memory.Write32(ctx.R5 + 20, ctx.R0);

            Scheduler.Cycles += CPUTiming.JumpCycles(33581846u, true);
            goto L_0x02006B60;
        L_0x02006B18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581792u, 6, true);

            // R4 = 64 is ORed into the word and kept as the mask for the test after the second
            // FUN_02004984 call.
            ctx.R4 = 64;

            // ADD R0,R1,00000000
            uint a_11 = ctx.R1, b_11 = 0u;
            uint r_11 = a_11 + b_11;
            ctx.C = r_11 < a_11;
            ctx.V = (int)((a_11 ^ r_11) & (b_11 ^ r_11)) < 0;
            ctx.R0 = r_11;

            ctx.R0 = ctx.R0 | ctx.R4;

            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;

            Memory.Write32(ctx.R5 + 20, ctx.R0);

            Scheduler.Cycles += CPUTiming.JumpCycles(33573252u, false);
            ctx.R14 = 33581815u;

            PushActiveCall(33581814u);
            Funcs.FUN_02004984(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581814u)) return;
        L_0x02006B26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581792u, 4, true);

            // The second FUN_02004984 result goes to SP+0, and FUN_02004998 receives it before the
            // SP+4 value, so the two are released in reverse order of acquisition.
            Memory.Write32(ctx.R13, ctx.R0);

            ctx.R0 = Loads.Word(ctx.R5 + 20);

            ctx.N = ((ctx.R0 & ctx.R4) & 0x80000000u) != 0;
            ctx.Z = (ctx.R0 & ctx.R4) == 0;

            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581840u, true);
                goto L_0x02006B54;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(33581792u, 1, true) + CPUTiming.FetchCycles(33581824u, 2, true);

            // R4 is reused as the address of offset 12 in the object, the argument for
            // FUN_02003460 on each pass of the loop.
            ctx.R4 = ctx.R5;

            ctx.R4 = ctx.R4 + 12;

            ctx.R6 = 64;

        L_0x02006B36:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581824u, 3, true);

            // This block is a loop head, so events are checked on every pass as well as at entry.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33581828u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33581828u);

            ctx.R0 = ctx.R4;

            // ADD R0,R0,00000000
            uint a_12 = ctx.R0, b_12 = 0u;
            uint r_12 = a_12 + b_12;
            ctx.N = (int)r_12 < 0;
            ctx.Z = r_12 == 0;
            ctx.C = r_12 < a_12;
            ctx.V = (int)((a_12 ^ r_12) & (b_12 ^ r_12)) < 0;
            ctx.R0 = r_12;

            Scheduler.Cycles += CPUTiming.JumpCycles(33567840u, true);
            ctx.R14 = 33581835u;

            PushActiveCall(33581834u);
            Funcs.FUN_02003460(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581834u)) return;
        L_0x02006B3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581824u, 3, true);

            // The word is read from memory again on every pass, so the loop ends only once some
            // other code clears the value 64 in it.
            ctx.R0 = Loads.Word(ctx.R5 + 20);

            ctx.N = ((ctx.R0 & ctx.R6) & 0x80000000u) != 0;
            ctx.Z = (ctx.R0 & ctx.R6) == 0;

            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33581828u, true);
                goto L_0x02006B36;
            }

        L_0x02006B54:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581824u, 3, true);

            // Reached straight from the test when 64 was already clear, so FUN_02004998 still
            // receives the SP+0 value even if the loop never ran.
            ctx.R0 = Loads.Word(ctx.R13);

            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33581847u;

            PushActiveCall(33581846u);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581846u)) return;
        L_0x02006B60:
            Scheduler.Cycles += CPUTiming.FetchCycles(33581824u, 3, true);

            ctx.R0 = Loads.Word(ctx.R13 + 4);

            Scheduler.Cycles += CPUTiming.JumpCycles(33573272u, false);
            ctx.R14 = 33581853u;

            PushActiveCall(33581852u);
            Funcs.FUN_02004998(ctx);
            PopActiveCall();

            if (IsUnwinding && !TryResumeAt(33581852u)) return;
        L_0x02006B6C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33581824u, 2, true) + CPUTiming.FetchCycles(33581856u, 1, true);

            ctx.R0 = ctx.R7;

            // ADD R0,R0,00000000
            uint a_17 = ctx.R0, b_17 = 0u;
            uint r_17 = a_17 + b_17;
            ctx.N = (int)r_17 < 0;
            ctx.Z = r_17 == 0;
            ctx.C = r_17 < a_17;
            ctx.V = (int)((a_17 ^ r_17) & (b_17 ^ r_17)) < 0;
            ctx.R0 = r_17;

            // Drops the 8-byte local area holding the two saved results before restoring R3 to R7
            // and the return target.
            ctx.R13 = ctx.R13 + 8;

            // POP R3,R4,R5,R6,R7,PC
            uint SP_18 = ctx.R13;
            uint Start_18 = SP_18;
            ctx.R3 = Memory.Read32(Start_18);
            ctx.R4 = Memory.Read32(Start_18 + 4u);
            ctx.R5 = Memory.Read32(Start_18 + 8u);
            ctx.R6 = Memory.Read32(Start_18 + 12u);
            ctx.R7 = Memory.Read32(Start_18 + 16u);
            uint Target_18 = Memory.Read32(Start_18 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(Start_18, 6, false);
            ctx.R13 = SP_18 + 24;

            Scheduler.Cycles += CPUTiming.JumpCycles(Target_18, (Target_18 & 1) != 0);
            if ((Target_18 & 0xFFFFFFFEu) != LR) {
                // A popped target that matches a label inside this method continues from that
                // label, not through an indirect jump.
                switch (Target_18 & 0xFFFFFFFEu) {
                    case 33581772u: goto L_0x02006AF6;
                    case 33581774u: goto L_0x02006AFA;
                    case 33581782u: goto L_0x02006B06;
                    case 33581802u: goto L_0x02006B18;
                    case 33581828u: goto L_0x02006B36;
                    case 33581840u: goto L_0x02006B54;
                    case 33581846u: goto L_0x02006B60;
                }
                // Targets from 0x02006AB6 up to 0x02006B21 that are not labels above raise
                // JumpError; 108 is the width of that range.
                if ((Target_18 & 0xFFFFFFFEu) - 33581750u < 108u) throw JumpError("FUN_02006AB4", 33581856u, Target_18);
                uint __recomp_ret_r14 = ctx.R14;
                IndirectJump(ctx, Target_18);
                TailJump(ctx, __recomp_ret_r14, LR);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((Target_18 & 1u) << 5), 0xFF);
            return;
        }
    }
}
