/*
 * Two ARM9 Thumb routines run against a shared RecompContext and differ only in their constants.
 * Each keeps the R0 pointer, R1 and R2 in R4–R6, and first tests the word at R0+164. If that word
 * is negative, each refills it: FUN_0202D894 is called with the word at R0+168, then FUN_0202E0AC
 * is called twice on R0+4, and the first result, shifted right, is stored at +164. If R1 is
 * signed-below that word, FUN_0202E128 gets R1 shifted left, and FUN_0202E19C gets R2 and a fixed
 * count in R2. Both return 1 in R0 and charge emulated cycles to the scheduler.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Uses shift 3 and count 8. R4–R6 and SP are restored on every path that reaches the exit
        /// block, and the return address popped from the stack picks how control leaves.
        /// </summary>
        public static void FUN_020460A4(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33841316);
            // Entry return address with bit 0 cleared; the exit block compares the popped return
            // address against it to decide between a plain return and an indirect jump.
            uint __thumbReturn = ctx.R14 & ~1u;
            // When a resume is pending, each candidate point is offered to TakePendingResume in
            // turn. The first one accepted jumps straight to its label, skipping the push, the
            // entry cycle charge and the event check. Most of these points are the ones the calls
            // below register with PushActiveCall.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841346)) goto L_020460C2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841352)) goto L_020460C8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841366)) goto L_020460DE;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841378)) goto L_020460F2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841386)) goto L_020460FA;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841396)) goto L_02046114;
            }
            // The entry block's fetch cost is charged first, so the event check that follows sees
            // it; events are handled only here, never inside the body.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841312, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33841316);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33841316);
            }
            {
                // Pushes R4, R5, R6 and LR as four ascending words below SP, then lowers SP.
                // Example: SP 4096 writes words at 4080, 4084, 4088 and 4092 and leaves SP at
                // 4080, the same block the exit reads back.
                uint r13 = ctx.R13;
                uint __addr = r13 - 16;
                NTRModern.ARM9.Memory.Write32(__addr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = r13 - 16;
            }
            // The R0 pointer, R1 and R2 move into R4–R6, the registers the push saved, so they are
            // still available after each call below.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 164u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0));
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            {
                // Comparing with zero cannot overflow, so V is always false and N==V means the
                // sign bit of the word at +164 is clear. Example: 0xFFFFFFFF gives N true and
                // falls through to the refill, while 0 or 100 branches ahead.
                uint __alu_a = ctx.R0;
                uint __alu_b = 0u;
                uint __alu_r = __alu_a - __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.V = (((__alu_a ^ __alu_b) & (__alu_a ^ __alu_r)) >> 31) != 0;
            }
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841366, true);
                goto L_020460DE;
            }
            // The fall-through block crosses into the next fetch group, so two fetch charges are
            // summed here.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841312, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33841344, 1, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 168u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1));
            {
                // Sets up the first call: R0 is the pointer plus 4, R1 is the word at +168, and R2
                // is zero. N false and Z true are the flags a flag-setting move of zero leaves.
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            {
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948, true);
            // R14 is the return point plus 1, so bit 0 marks a Thumb return, the same bit the exit
            // path copies into CPSR bit 5.
            ctx.R14 = 33841347;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841346);
            Funcs.FUN_0202D894(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress, this frame stops unless TryResumeAt accepts this return
            // point. Otherwise execution falls into the label below, which is also where a pending
            // resume for this point lands.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841346)) return;
            L_020460C2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841344, 3, true);
            {
                // Unlike the earlier add, this one sets all four flags from the pointer plus 4
                // before the call.
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.Z = __alu_r == 0u;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33841353;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841352);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841352)) return;
            L_020460C8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841344, 7, true);
            // The word returned by FUN_0202E0AC is divided by 8 before it is stored at +164.
            // Example: a result of 800 stores 100, and that 100 is then the bound that R4 is
            // compared against.
            ctx.R1 = ctx.R0 >> 3;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 164u;
            NTRModern.ARM9.Memory.Write32((ctx.R0), ctx.R1);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.Z = __alu_r == 0u;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33841367;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841366);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841366)) return;
            L_020460DE:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841344, 5, true);
            // The bound at +164 is reloaded here because this label is reached both after the
            // refill and directly from the sign test.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 164u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0));
            {
                // This is a signed compare of R4 against the bound, and N!=V means R4 is less.
                // Example: R4 = 5 against 100 gives -95, so N is true, V is false, and the calls
                // run. R4 = 100 gives 0, so N==V and both calls are skipped.
                uint __alu_a = ctx.R4;
                uint __alu_b = ctx.R0;
                uint __alu_r = __alu_a - __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.C = __alu_a >= __alu_b;
                ctx.V = (((__alu_a ^ __alu_b) & (__alu_a ^ __alu_r)) >> 31) != 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841378, true);
                goto L_020460F2;
            }
            // When R4 is not below the bound, the block's fetch and the taken branch to the exit
            // are charged separately.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841376, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841396, true);
            goto L_02046114;
            L_020460F2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841376, 4, true);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            {
                // R1 = R4 * 8 through a left shift. C takes bit 29 of R4, the last bit shifted
                // out. Example: R4 = 0x20000001 gives R1 = 8 and C true.
                uint __shift_val = ctx.R4;
                uint __shift_result = __shift_val << 3;
                ctx.N = ((int)__shift_result) < 0;
                ctx.Z = __shift_result == 0u;
                ctx.C = (__shift_val & (1u << (32 - 3))) != 0;
                ctx.R1 = __shift_result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743144, true);
            ctx.R14 = 33841387;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841386);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841386)) return;
            L_020460FA:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841376, 5, true);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.R0 = __alu_r;
            }
            {
                // Adding zero copies R6 (the entry R2) into R1 and yields C and V false. R2 then
                // carries the count 8, which matches the shift of 3 applied to R4 above.
                uint __alu_a = ctx.R6;
                uint __alu_b = 0u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R1 = __alu_r;
            }
            {
                ctx.N = false;
                ctx.Z = false;
                ctx.R2 = 8u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 33841397;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841396);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841396)) return;
            L_02046114:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33841376, 2, true);
            {
                // This is the result for both the skip path and the call path. N and Z match a
                // flag-setting move of 1.
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
            }
            {
                // Restores R4–R6 from the four words saved at entry and keeps the saved LR for the
                // return decision. SP then goes back up by 16.
                uint sp = ctx.R13;
                uint __addr = sp;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__addr + 8);
                uint __saved_lr = NTRModern.ARM9.Memory.Read32(__addr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = sp + 16;
                // The jump cost is charged using bit 0 of the popped address before the
                // destination is known.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1) != 0);
                {
                    uint __target = __saved_lr;
                    // A return to the address captured at entry ends the method here. Bit 5 of CPSR
                    // (0x20) is set from bit 0 of the return address first.
                    if ((__target & ~1u) == __thumbReturn) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__saved_lr & 1u) << 5), 0xFF); return; }
                    // Popped addresses that land on a label inside this method continue there, so
                    // a caller that placed such an address on the stack re-enters the body without
                    // a new call.
                    switch (__target & ~1u)
                    {
                        case 33841366: goto L_020460DE;
                        case 33841378: goto L_020460F2;
                        case 33841396: goto L_02046114;
                    }
                    // The unsigned subtraction makes this one check cover addresses from 33841318
                    // to 33841399 inclusive: anything below that wraps to a huge value. Example:
                    // 33841400 gives 82 and goes on to the indirect jump, while 33841350 gives 32
                    // and throws.
                    if (((__target & ~1u) - 33841318) <= 81) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020460A4", 33841398, __target);
                    // Any other address runs through IndirectJump. TailJump then gets the R14 held
                    // before the jump and the entry return address, and CPSR bit 5 follows bit 0
                    // of the target.
                    uint __caller = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __caller, __thumbReturn);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 1u) << 5), 0xFF);
                    return;
                }
            }
        }

        /// <summary>
        /// Same flow as FUN_020460A4 with different constants: the refilled word is the
        /// FUN_0202E0AC result divided by 4, the R1 passed to FUN_0202E128 is R4 * 4, and
        /// FUN_0202E19C receives a count of 4.
        /// </summary>
        public static void FUN_020460F8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33841400);
            uint __thumbReturn = ctx.R14 & ~1u;
            // Same resume dispatch as the method above, keyed to this method's own call-return
            // points and branch targets.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841430)) goto L_0204611E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841436)) goto L_02046124;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841450)) goto L_0204613A;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841462)) goto L_0204614E;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841470)) goto L_02046156;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33841480)) goto L_02046170;
            }
            // The entry block spans two fetch groups, so both are charged before the event check.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841376, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33841408, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33841400);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33841400);
            }
            {
                // Saves R4, R5, R6 and LR in the same four-word layout the exit block reads back.
                uint r13 = ctx.R13;
                uint __addr = r13 - 16;
                NTRModern.ARM9.Memory.Write32(__addr, ctx.R4);
                NTRModern.ARM9.Memory.Write32(__addr + 4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(__addr + 8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(__addr + 12, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 4, true);
                ctx.R13 = r13 - 16;
            }
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 164u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0));
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            {
                uint __alu_a = ctx.R0;
                uint __alu_b = 0u;
                uint __alu_r = __alu_a - __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.V = (((__alu_a ^ __alu_b) & (__alu_a ^ __alu_r)) >> 31) != 0;
            }
            // A clear sign bit at +164 skips the refill. A negative word, for example 0xFFFFFFFF,
            // runs it.
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841450, true);
                goto L_0204613A;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841408, 7, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 168u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word((ctx.R1));
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            {
                // R2 is zero for FUN_0202D894, alongside R0 = pointer plus 4 and R1 = word at
                // +168.
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33740948, true);
            ctx.R14 = 33841431;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841430);
            Funcs.FUN_0202D894(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // Returns at once during an unwind unless this return point is accepted for resuming.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841430)) return;
            L_0204611E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841408, 3, true);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.Z = __alu_r == 0u;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33841437;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841436);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841436)) return;
            L_02046124:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841408, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33841440, 5, true);
            // Division by 4 here. Example: a result of 800 stores a bound of 200 at +164.
            ctx.R1 = ctx.R0 >> 2;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 164u;
            NTRModern.ARM9.Memory.Write32((ctx.R0), ctx.R1);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.Z = __alu_r == 0u;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743020, true);
            ctx.R14 = 33841451;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841450);
            Funcs.FUN_0202E0AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841450)) return;
            L_0204613A:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841440, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 164u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word((ctx.R0));
            {
                // Signed compare of R4 against the bound. Example: R4 = 199 against 200 runs both
                // calls, and R4 = 200 skips them.
                uint __alu_a = ctx.R4;
                uint __alu_b = ctx.R0;
                uint __alu_r = __alu_a - __alu_b;
                ctx.N = ((int)__alu_r) < 0;
                ctx.C = __alu_a >= __alu_b;
                ctx.V = (((__alu_a ^ __alu_b) & (__alu_a ^ __alu_r)) >> 31) != 0;
            }
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841462, true);
                goto L_0204614E;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841440, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33841480, true);
            goto L_02046170;
            L_0204614E:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841440, 4, true);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R0 = __alu_r;
            }
            {
                uint __shift_val = ctx.R4;
                // R1 = R4 * 4, and C takes bit 30, the last bit shifted out. Example: R4 =
                // 0x40000000 gives R1 = 0 and C true.
                uint __shift_result = __shift_val << 2;
                ctx.N = ((int)__shift_result) < 0;
                ctx.Z = __shift_result == 0u;
                ctx.C = (__shift_val & (1u << (32 - 2))) != 0;
                ctx.R1 = __shift_result;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743144, true);
            ctx.R14 = 33841471;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841470);
            Funcs.FUN_0202E128(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841470)) return;
            L_02046156:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33841440, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33841472, 4, true);
            {
                uint __alu_a = ctx.R5;
                uint __alu_b = 4u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.R0 = __alu_r;
            }
            {
                // R1 takes the entry R2 unchanged, with C and V cleared by the zero add.
                uint __alu_a = ctx.R6;
                uint __alu_b = 0u;
                uint __alu_r = __alu_a + __alu_b;
                ctx.C = __alu_r < __alu_a;
                ctx.V = (((__alu_a ^ __alu_r) & (__alu_b ^ __alu_r)) >> 31) != 0;
                ctx.R1 = __alu_r;
            }
            {
                ctx.N = false;
                ctx.Z = false;
                // The count 4 matches the shift of 2 applied to R4 before the previous call.
                ctx.R2 = 4u;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 33841481;
            LibRecomp.ARM9.Recomp.PushActiveCall(33841480);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33841480)) return;
            L_02046170:
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33841472, 2, true);
            {
                // Returns 1 whether or not the calls ran.
                ctx.N = false;
                ctx.Z = false;
                ctx.R0 = 1u;
            }
            {
                // Restores R4–R6 and SP and takes the saved LR as the return target.
                uint sp = ctx.R13;
                uint __addr = sp;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(__addr);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(__addr + 4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(__addr + 8);
                uint __saved_lr = NTRModern.ARM9.Memory.Read32(__addr + 12);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(__addr, 4, false);
                ctx.R13 = sp + 16;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(__saved_lr, (__saved_lr & 1) != 0);
                {
                    uint __target = __saved_lr;
                    // Bit 5 of CPSR is set from bit 0 of the return address before returning to the
                    // address captured at entry.
                    if ((__target & ~1u) == __thumbReturn) { ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__saved_lr & 1u) << 5), 0xFF); return; }
                    // Labels inside this method are continued directly instead of being treated as
                    // returns.
                    switch (__target & ~1u)
                    {
                        case 33841450: goto L_0204613A;
                        case 33841462: goto L_0204614E;
                        case 33841480: goto L_02046170;
                    }
                    // This covers addresses from 33841402 to 33841483. Example: 33841484 gives 82
                    // and takes the indirect path, while 33841420 gives 18 and throws.
                    if (((__target & ~1u) - 33841402) <= 81) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020460F8", 33841482, __target);
                    // For an outside target, IndirectJump runs the code there. TailJump receives
                    // the prior R14 and the entry return address, and CPSR bit 5 is then set from
                    // bit 0 of the target.
                    uint __caller = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __target);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __caller, __thumbReturn);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((__target & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
