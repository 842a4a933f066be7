/*
 * Runs a Thumb routine against emulated CPU state: registers and flags live in ctx, memory goes
 * through Memory and Loads, and each step adds its cost to Scheduler.Cycles. It saves R4–R6 and
 * LR, then gets a first value from FUN_020B0034 or FUN_020B0028, depending on the sign of R1, and
 * a second value from FUN_020B0028 called with R1 = -1. The first word at each of those values is
 * compared with two fixed constants, and the result decides which of FUN_020A8EC8, FUN_020A5B64,
 * FUN_020AFFCC and FUN_020A41AC run before it returns. Every exit pops the saved registers and a
 * return address; only an address equal to the caller's LR is a plain return. Each call site is
 * registered with PushActiveCall, and the pending-resume table at entry lets an unwind re-enter
 * the body at a listed address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Thumb
        public static void FUN_020A56B0(RecompContext ctx)
        {
            // Records entry at this routine's own address; 34231984 in hexadecimal is 0x020A56B0,
            // the number in the method name.
            Recomp.NoteEntry(34231984u);
            // The expected return target is LR with the Thumb bit cleared. Each pop below clears
            // bit 0 of the popped address and compares it with this value to tell a plain return
            // from any other jump.
            uint ret_lr = ctx.R14 & ~1u;
            // Holds the last popped return address. L22 copies its bit 0 into the CPSR, and every
            // path that reaches L22 sets it first.
            uint var_RET = 0u;
            // While a resume is pending, each address is offered to TakePendingResume in turn, and
            // the first one accepted jumps straight to its label. That skips the entry cycle
            // charge, the event check and the register push below, so the frame is not pushed a
            // second time.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34232002u)) goto L0;
                if (Recomp.TakePendingResume(34232004u)) goto L1;
                if (Recomp.TakePendingResume(34232008u)) goto L2;
                if (Recomp.TakePendingResume(34232020u)) goto L3;
                if (Recomp.TakePendingResume(34232040u)) goto L4;
                if (Recomp.TakePendingResume(34232054u)) goto L5;
                if (Recomp.TakePendingResume(34232066u)) goto L6;
                if (Recomp.TakePendingResume(34232068u)) goto L7;
                if (Recomp.TakePendingResume(34232070u)) goto L8;
                if (Recomp.TakePendingResume(34232076u)) goto L9;
                if (Recomp.TakePendingResume(34232084u)) goto L10;
                if (Recomp.TakePendingResume(34232090u)) goto L11;
                if (Recomp.TakePendingResume(34232092u)) goto L12;
                if (Recomp.TakePendingResume(34232098u)) goto L13;
                if (Recomp.TakePendingResume(34232100u)) goto L14;
                if (Recomp.TakePendingResume(34232114u)) goto L15;
                if (Recomp.TakePendingResume(34232116u)) goto L16;
                if (Recomp.TakePendingResume(34232124u)) goto L17;
                if (Recomp.TakePendingResume(34232130u)) goto L18;
                if (Recomp.TakePendingResume(34232132u)) goto L19;
                if (Recomp.TakePendingResume(34232138u)) goto L20;
                if (Recomp.TakePendingResume(34232140u)) goto L21;
            }
            // Charges the entry block's fetches and reports the block. Scheduler events get a
            // chance to run as soon as the count reaches NextEvent, before any register is
            // changed.
            Scheduler.Cycles += CPUTiming.FetchCycles(34231968u, 4, true);
            Recomp.NoteBlock(ctx, 34231984u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34231984u);
            uint var_SPIn = ctx.R13;
            // 4294967280 is -16 as a uint, so this makes room for four words. R4, R5, R6 and LR go
            // to SP, SP+4, SP+8 and SP+12, the layout every pop below reads back. Example: with SP
            // = 0x1000, the words land at 0x0FF0 through 0x0FFC.
            uint uint_SPPush = var_SPIn + 4294967280u;
            Memory.Write32(uint_SPPush, ctx.R4);
            Memory.Write32(uint_SPPush + 4u, ctx.R5);
            Memory.Write32(uint_SPPush + 8u, ctx.R6);
            Memory.Write32(uint_SPPush + 12u, ctx.R14);
            // The amount SequentialSaving returns for this four-word store is taken off the cycle
            // count, after the four writes are made.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SPPush, 4, true);
            ctx.R13 = var_SPIn + 4294967280u;
            // R5 keeps the incoming R0 for the whole body. Each later call that takes it as an
            // argument reloads R0 from R5.
            ctx.R5 = ctx.R0;
            uint var_R1 = ctx.R1;
            uint var_R0 = 0u;
            // Compares R1 with zero the way CMP does, setting all four flags. N != V then means
            // signed less-than. Example: R1 = 0xFFFFFFFB (-5) gives N = 1 and V = 0, so the branch
            // to L1 is taken; R1 = 3 gives N = V = 0, so the else arm runs.
            uint const_2 = var_R1 - var_R0;
            ctx.N = (int)const_2 < 0;
            ctx.Z = const_2 == 0u;
            ctx.C = var_R1 >= var_R0;
            ctx.V = (int)((var_R1 ^ var_R0) & (var_R1 ^ const_2)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232004u, true);
                goto L1;
            }
            else
            {
                // The untaken branch pays for four more fetches in this block plus one in the
                // next, instead of the jump cost the taken arm pays.
                Scheduler.Cycles += CPUTiming.FetchCycles(34231968u, 4, true) + CPUTiming.FetchCycles(34232000u, 1, true);
                // For a non-negative R1, R1 becomes R1 plus the word at R5+40, minus one, and R0
                // still holds the incoming pointer. Example: R1 = 2 and a stored word of 10 give
                // R1 = 11.
                ctx.R2 = Loads.Word(ctx.R5 + 40u);
                ctx.R1 = ctx.R1 + ctx.R2;
                uint var_R1_1 = ctx.R1;
                uint var_R0_1 = 1u;
                uint const_3 = var_R1_1 - var_R0_1;
                ctx.N = (int)const_3 < 0;
                ctx.Z = const_3 == 0u;
                ctx.C = var_R1_1 >= var_R0_1;
                ctx.V = (int)((var_R1_1 ^ var_R0_1) & (var_R1_1 ^ const_3)) < 0;
                ctx.R1 = const_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380u, true);
                // LR is set to the address after the call with bit 0 set, which marks a Thumb
                // return. The call site stays on the active-call list while the callee runs.
                ctx.R14 = 34232003u;
                Recomp.PushActiveCall(34232002u);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not take this call site, the
                // routine returns at once. It pops nothing and runs none of the rest of the body;
                // every call below follows the same pattern.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232002u))
                {
                    return;
                }
            }

        // After FUN_020B0034 returns, control skips L1, so only one of the two first calls runs.
        // Both paths reach L2 with R0 as that call leaves it.
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232000u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34232008u, true);
            goto L2;

        // A negative R1 comes here, and FUN_020B0028 gets R0 and R1 exactly as the caller passed
        // them.
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232000u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, true);
            ctx.R14 = 34232009u;
            Recomp.PushActiveCall(34232008u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232008u))
            {
                return;
            }

        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232000u, 6, true);
            ctx.R1 = 0u;
            // R4 keeps the first call's R0 for the comparisons from L3 onward.
            ctx.R4 = ctx.R0;
            // Adding zero copies R5 into R0 while updating C and V as a flag-setting add does.
            // With a zero operand, both flags end up clear.
            uint var_R0_2 = ctx.R5;
            uint imm_0 = 0u;
            uint const_4 = var_R0_2 + imm_0;
            ctx.C = const_4 < var_R0_2;
            ctx.V = (int)((var_R0_2 ^ const_4) & (imm_0 ^ const_4)) < 0;
            ctx.R0 = const_4;
            // MVN of the zero just stored gives R1 = 0xFFFFFFFF, so the second FUN_020B0028 call
            // always receives -1, whichever path ran first.
            uint const_5 = ~ctx.R1;
            ctx.N = (int)const_5 < 0;
            ctx.Z = const_5 == 0u;
            ctx.R1 = const_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275368u, true);
            ctx.R14 = 34232021u;
            Recomp.PushActiveCall(34232020u);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232020u))
            {
                return;
            }

        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232000u, 5, true);
            // R1 is the first word at the first call's R0 (kept in R4), and R2 keeps the second
            // call's R0. Both values are judged through their first words from here on.
            ctx.R1 = Loads.Word(ctx.R4);
            // Charges a word read at an address inside this routine's span, alongside loading the
            // constant into R3.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34232144u);
            ctx.R3 = 167772192u;
            ctx.R2 = ctx.R0;
            // Only Z is computed, because only equality is tested. If the word at R4 equals the
            // constant in R3, control falls into L4.
            uint const_6 = ctx.R1 - ctx.R3;
            ctx.Z = const_6 == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232040u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34232000u, 1, true) + CPUTiming.FetchCycles(34232032u, 3, true);
                // R0 is reused as the constant in R3 plus 96. A match goes to L14, and any other
                // value goes to L19, which calls FUN_020A41AC and returns.
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 + 96u;
                uint const_7 = ctx.R1 - ctx.R0;
                ctx.Z = const_7 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34232100u, true);
                    goto L14;
                }

                Scheduler.Cycles += CPUTiming.FetchCycles(34232032u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34232132u, true);
                goto L19;
            }

        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232032u, 3, true);
            // The first word at R2 is compared with the same R3 constant. A mismatch goes to L8,
            // while a match calls FUN_020A8EC8 with the second words of both values, at R4+4 and
            // R2+4.
            ctx.R6 = Loads.Word(ctx.R2);
            uint var_R6 = ctx.R6;
            uint var_R3 = ctx.R3;
            uint const_8 = var_R6 - var_R3;
            ctx.N = (int)const_8 < 0;
            ctx.Z = const_8 == 0u;
            ctx.C = var_R6 >= var_R3;
            ctx.V = (int)((var_R6 ^ var_R3) & (var_R6 ^ const_8)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232070u, true);
                goto L8;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34232032u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R1 = Loads.Word(ctx.R2 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34246344u, true);
            ctx.R14 = 34232055u;
            Recomp.PushActiveCall(34232054u);
            Funcs.FUN_020A8EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232054u))
            {
                return;
            }

        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232032u, 2, true);
            // A non-zero R0 from FUN_020A8EC8 goes to L7. Zero falls through to call FUN_020A5B64
            // with R5 and a fixed constant in R1, and L6 then returns with R0 as that call leaves
            // it.
            uint var_R06 = ctx.R0;
            ctx.Z = var_R06 == 0u;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232068u, true);
                goto L7;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34232032u, 3, true) + CPUTiming.FetchCycles(34232064u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34232148u);
            ctx.R1 = 34639351u;
            uint const_9 = ctx.R5;
            uint imm_1 = 0u;
            uint const_10 = const_9 + imm_1;
            ctx.N = (int)const_10 < 0;
            ctx.Z = const_10 == 0u;
            ctx.C = const_10 < const_9;
            ctx.V = (int)((const_9 ^ const_10) & (imm_1 ^ const_10)) < 0;
            ctx.R0 = const_10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188u, true);
            ctx.R14 = 34232067u;
            Recomp.PushActiveCall(34232066u);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232066u))
            {
                return;
            }

        L6:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34232064u, 1, true);
            uint var_SP = ctx.R13;
            uint uint_SP = var_SP;
            ctx.R4 = Memory.Read32(uint_SP);
            ctx.R5 = Memory.Read32(uint_SP + 4u);
            ctx.R6 = Memory.Read32(uint_SP + 8u);
            uint var_PC = Memory.Read32(uint_SP + 12u);
            var_RET = var_PC;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SP, 4, false);
            ctx.R13 = var_SP + 16u;
            // JumpCycles uses bit 0 of the popped address as its Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(var_PC, (var_PC & 1u) != 0u);
            // A popped address that matches the caller's LR, with bit 0 ignored on both sides, is
            // the normal return through L22.
            if ((var_PC & ~1u) == ret_lr) goto L22;
            // A popped address that starts one of this routine's labels continues there as a local
            // jump, so a saved LR pointing inside the routine is followed in place.
            switch (var_PC & ~1u)
            {
                case 34232004u: goto L1;
                case 34232008u: goto L2;
                case 34232040u: goto L4;
                case 34232068u: goto L7;
                case 34232070u: goto L8;
                case 34232076u: goto L9;
                case 34232084u: goto L10;
                case 34232092u: goto L12;
                case 34232100u: goto L14;
                case 34232116u: goto L16;
                case 34232124u: goto L17;
                case 34232132u: goto L19;
                case 34232140u: goto L21;
            }

            // Handle missed blocks:
            if ((var_PC & ~1u) is >= 34231986u and <= 34232155u)
            {
                throw Recomp.JumpError("FUN_020A56B0", 34232066u, var_PC);
            }

            // An address outside the routine goes to IndirectJump. TailJump then receives the LR
            // read just before that call, together with ret_lr, and control ends at L22.
            uint var_LR = ctx.R14;
            Recomp.IndirectJump(ctx, var_PC);
            Recomp.TailJump(ctx, var_LR, ret_lr);
            goto L22;

        // L7 is reached from a non-zero result at L5 and from L15. It reports a block boundary,
        // runs due events, and continues at L10, skipping the FUN_020A8EC8 call in L9.
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 1, true);
            Recomp.NoteBlock(ctx, 34232068u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34232068u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34232084u, true);
            goto L10;

        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34232152u);
            // When the word at R2 differs from the R3 constant, R6 is compared with a second fixed
            // constant. A mismatch goes to L12, and a match falls into L9.
            ctx.R0 = 16777217u;
            uint var_R65 = ctx.R6;
            uint var_R03 = ctx.R0;
            uint const_11 = var_R65 - var_R03;
            ctx.Z = const_11 == 0u;
            ctx.C = var_R65 >= var_R03;
            ctx.V = (int)((var_R65 ^ var_R03) & (var_R65 ^ const_11)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232092u, true);
                goto L12;
            }

        // L9 is reached from L8 and from L16 when R6 equals the second constant. It calls
        // FUN_020A8EC8 with the second word at R4 and R1 = 0, after reporting the block and
        // checking for events.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 4, true);
            Recomp.NoteBlock(ctx, 34232076u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34232076u);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            uint imm_2 = 0u;
            ctx.N = (int)imm_2 < 0;
            ctx.Z = imm_2 == 0u;
            ctx.R1 = imm_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34246344u, true);
            ctx.R14 = 34232085u;
            Recomp.PushActiveCall(34232084u);
            Funcs.FUN_020A8EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232084u))
            {
                return;
            }

        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 3, true);
            // L10 calls FUN_020AFFCC with R5, and L11 then jumps to L21, so every path through L10
            // ends by returning 0.
            uint var_R07 = ctx.R5;
            uint imm_3 = 0u;
            uint const_12 = var_R07 + imm_3;
            ctx.N = (int)const_12 < 0;
            ctx.Z = const_12 == 0u;
            ctx.C = const_12 < var_R07;
            ctx.V = (int)((var_R07 ^ const_12) & (imm_3 ^ const_12)) < 0;
            ctx.R0 = const_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34275276u, true);
            ctx.R14 = 34232091u;
            Recomp.PushActiveCall(34232090u);
            Funcs.FUN_020AFFCC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232090u))
            {
                return;
            }

        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34232140u, true);
            goto L21;

        // L12 calls FUN_020A41AC with R5, and L13 returns with R0 as that call leaves it. L17 and
        // L19 repeat the same call and return from their own addresses.
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232064u, 2, true) + CPUTiming.FetchCycles(34232096u, 1, true);
            uint var_R08 = ctx.R5;
            uint imm_4 = 0u;
            uint const_13 = var_R08 + imm_4;
            ctx.N = (int)const_13 < 0;
            ctx.Z = const_13 == 0u;
            ctx.C = const_13 < var_R08;
            ctx.V = (int)((var_R08 ^ const_13) & (imm_4 ^ const_13)) < 0;
            ctx.R0 = const_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226604u, true);
            ctx.R14 = 34232099u;
            Recomp.PushActiveCall(34232098u);
            Funcs.FUN_020A41AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232098u))
            {
                return;
            }

        // Same pop and dispatch as L6. Only the pop site passed to JumpError differs.
        L13:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34232096u, 1, true);
            uint var_SP1 = ctx.R13;
            uint uint_SP1 = var_SP1;
            ctx.R4 = Memory.Read32(uint_SP1);
            ctx.R5 = Memory.Read32(uint_SP1 + 4u);
            ctx.R6 = Memory.Read32(uint_SP1 + 8u);
            uint var_PC1 = Memory.Read32(uint_SP1 + 12u);
            var_RET = var_PC1;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SP1, 4, false);
            ctx.R13 = var_SP1 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_PC1, (var_PC1 & 1u) != 0u);
            if ((var_PC1 & ~1u) == ret_lr) goto L22;
            switch (var_PC1 & ~1u)
            {
                case 34232004u: goto L1;
                case 34232008u: goto L2;
                case 34232040u: goto L4;
                case 34232068u: goto L7;
                case 34232070u: goto L8;
                case 34232076u: goto L9;
                case 34232084u: goto L10;
                case 34232092u: goto L12;
                case 34232100u: goto L14;
                case 34232116u: goto L16;
                case 34232124u: goto L17;
                case 34232132u: goto L19;
                case 34232140u: goto L21;
            }

            // Handle missed blocks:
            if ((var_PC1 & ~1u) is >= 34231986u and <= 34232155u)
            {
                throw Recomp.JumpError("FUN_020A56B0", 34232098u, var_PC1);
            }

            uint var_LR1 = ctx.R14;
            Recomp.IndirectJump(ctx, var_PC1);
            Recomp.TailJump(ctx, var_LR1, ret_lr);
            goto L22;

        // L14 handles a word at R4 equal to the constant plus 96, and repeats L4's test on the
        // word at R2. R3 still holds the constant, because nothing since L3 has changed it.
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 3, true);
            ctx.R6 = Loads.Word(ctx.R2);
            uint var_R69 = ctx.R6;
            uint var_R31 = ctx.R3;
            uint const_14 = var_R69 - var_R31;
            ctx.N = (int)const_14 < 0;
            ctx.Z = const_14 == 0u;
            ctx.C = var_R69 >= var_R31;
            ctx.V = (int)((var_R69 ^ var_R31) & (var_R69 ^ const_14)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232116u, true);
                goto L16;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 4, true);
            ctx.R0 = Loads.Word(ctx.R4 + 4u);
            ctx.R1 = Loads.Word(ctx.R2 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34246344u, true);
            ctx.R14 = 34232115u;
            Recomp.PushActiveCall(34232114u);
            Funcs.FUN_020A8EC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232114u))
            {
                return;
            }

        // Unlike L5, R0 from FUN_020A8EC8 is not tested here. This path always goes on through L7
        // to FUN_020AFFCC and a result of 0.
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34232068u, true);
            goto L7;

        // L16 mirrors L8. If R6 equals the second constant, control returns to L9; otherwise it
        // falls into L17.
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34232152u);
            ctx.R0 = 16777217u;
            uint var_R610 = ctx.R6;
            uint var_R04 = ctx.R0;
            uint const_15 = var_R610 - var_R04;
            ctx.Z = const_15 == 0u;
            ctx.C = var_R610 >= var_R04;
            ctx.V = (int)((var_R610 ^ var_R04) & (var_R610 ^ const_15)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34232124u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34232076u, true);
                goto L9;
            }

        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232096u, 2, true) + CPUTiming.FetchCycles(34232128u, 1, true);
            uint var_R09 = ctx.R5;
            uint imm_5 = 0u;
            uint const_16 = var_R09 + imm_5;
            ctx.N = (int)const_16 < 0;
            ctx.Z = const_16 == 0u;
            ctx.C = const_16 < var_R09;
            ctx.V = (int)((var_R09 ^ const_16) & (imm_5 ^ const_16)) < 0;
            ctx.R0 = const_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226604u, true);
            ctx.R14 = 34232131u;
            Recomp.PushActiveCall(34232130u);
            Funcs.FUN_020A41AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232130u))
            {
                return;
            }

        // Pops and dispatches like L6, with this block's call site passed to JumpError.
        L18:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34232128u, 1, true);
            uint var_SP2 = ctx.R13;
            uint uint_SP2 = var_SP2;
            ctx.R4 = Memory.Read32(uint_SP2);
            ctx.R5 = Memory.Read32(uint_SP2 + 4u);
            ctx.R6 = Memory.Read32(uint_SP2 + 8u);
            uint var_PC2 = Memory.Read32(uint_SP2 + 12u);
            var_RET = var_PC2;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SP2, 4, false);
            ctx.R13 = var_SP2 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_PC2, (var_PC2 & 1u) != 0u);
            if ((var_PC2 & ~1u) == ret_lr) goto L22;
            switch (var_PC2 & ~1u)
            {
                case 34232004u: goto L1;
                case 34232008u: goto L2;
                case 34232040u: goto L4;
                case 34232068u: goto L7;
                case 34232070u: goto L8;
                case 34232076u: goto L9;
                case 34232084u: goto L10;
                case 34232092u: goto L12;
                case 34232100u: goto L14;
                case 34232116u: goto L16;
                case 34232124u: goto L17;
                case 34232132u: goto L19;
                case 34232140u: goto L21;
            }

            // Handle missed blocks:
            if ((var_PC2 & ~1u) is >= 34231986u and <= 34232155u)
            {
                throw Recomp.JumpError("FUN_020A56B0", 34232130u, var_PC2);
            }

            uint var_LR2 = ctx.R14;
            Recomp.IndirectJump(ctx, var_PC2);
            Recomp.TailJump(ctx, var_LR2, ret_lr);
            goto L22;

        // L19 is reached only from L3, when the word at R4 matches neither constant.
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34232128u, 3, true);
            uint var_R011 = ctx.R5;
            uint imm_6 = 0u;
            uint const_17 = var_R011 + imm_6;
            ctx.N = (int)const_17 < 0;
            ctx.Z = const_17 == 0u;
            ctx.C = const_17 < var_R011;
            ctx.V = (int)((var_R011 ^ const_17) & (imm_6 ^ const_17)) < 0;
            ctx.R0 = const_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226604u, true);
            ctx.R14 = 34232139u;
            Recomp.PushActiveCall(34232138u);
            Funcs.FUN_020A41AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34232138u))
            {
                return;
            }

        // Pops and dispatches like L6, with this block's call site passed to JumpError.
        L20:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34232128u, 1, true);
            uint var_SP3 = ctx.R13;
            uint uint_SP3 = var_SP3;
            ctx.R4 = Memory.Read32(uint_SP3);
            ctx.R5 = Memory.Read32(uint_SP3 + 4u);
            ctx.R6 = Memory.Read32(uint_SP3 + 8u);
            uint var_PC3 = Memory.Read32(uint_SP3 + 12u);
            var_RET = var_PC3;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SP3, 4, false);
            ctx.R13 = var_SP3 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_PC3, (var_PC3 & 1u) != 0u);
            if ((var_PC3 & ~1u) == ret_lr) goto L22;
            switch (var_PC3 & ~1u)
            {
                case 34232004u: goto L1;
                case 34232008u: goto L2;
                case 34232040u: goto L4;
                case 34232068u: goto L7;
                case 34232070u: goto L8;
                case 34232076u: goto L9;
                case 34232084u: goto L10;
                case 34232092u: goto L12;
                case 34232100u: goto L14;
                case 34232116u: goto L16;
                case 34232124u: goto L17;
                case 34232132u: goto L19;
                case 34232140u: goto L21;
            }

            // Handle missed blocks:
            if ((var_PC3 & ~1u) is >= 34231986u and <= 34232155u)
            {
                throw Recomp.JumpError("FUN_020A56B0", 34232138u, var_PC3);
            }

            uint var_LR3 = ctx.R14;
            Recomp.IndirectJump(ctx, var_PC3);
            Recomp.TailJump(ctx, var_LR3, ret_lr);
            goto L22;

        // L21 sets R0 to 0 as a flag-setting move does, with N clear and Z set. It then pops and
        // returns like the other exits; it is reached from L11.
        L21:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34232128u, 2, true);
            var imm_7 = 0u;
            ctx.N = (int)imm_7 < 0;
            ctx.Z = imm_7 == 0u;
            ctx.R0 = imm_7;
            uint var_SP4 = ctx.R13;
            uint uint_SP4 = var_SP4;
            ctx.R4 = Memory.Read32(uint_SP4);
            ctx.R5 = Memory.Read32(uint_SP4 + 4u);
            ctx.R6 = Memory.Read32(uint_SP4 + 8u);
            uint var_PC4 = Memory.Read32(uint_SP4 + 12u);
            var_RET = var_PC4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(uint_SP4, 4, false);
            ctx.R13 = var_SP4 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_PC4, (var_PC4 & 1u) != 0u);
            if ((var_PC4 & ~1u) == ret_lr) goto L22;
            switch (var_PC4 & ~1u)
            {
                case 34232004u: goto L1;
                case 34232008u: goto L2;
                case 34232040u: goto L4;
                case 34232068u: goto L7;
                case 34232070u: goto L8;
                case 34232076u: goto L9;
                case 34232084u: goto L10;
                case 34232092u: goto L12;
                case 34232100u: goto L14;
                case 34232116u: goto L16;
                case 34232124u: goto L17;
                case 34232132u: goto L19;
                case 34232140u: goto L21;
            }

            // Handle missed blocks:
            if ((var_PC4 & ~1u) is >= 34231986u and <= 34232155u)
            {
                // The pop site given to JumpError here is this block's own address, as at the
                // other exits.
                throw Recomp.JumpError("FUN_020A56B0", 34232142u, var_PC4);
            }

            uint var_LR4 = ctx.R14;
            Recomp.IndirectJump(ctx, var_PC4);
            Recomp.TailJump(ctx, var_LR4, ret_lr);

        // CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the popped return
        // address. An odd return address leaves the CPU in Thumb state, and an even one leaves it
        // in ARM state.
        L22:
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((var_RET & 1u) << 5), 255);
            return;
        }
    }
}
