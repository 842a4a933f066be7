/*
 * Runs one recompiled ARM9 Thumb routine on the emulated registers in ctx, charging instruction
 * fetches, literal-pool reads and branches to Scheduler.Cycles as it goes. The incoming R0 goes to
 * a first call, then the halfword at a fixed base+2 is cleared and a chain of calls follows. Each
 * call's result steers to the next step, to a retry loop headed at 0x0204793A, or to a shared exit
 * at 0x02047914 that sets the result to 0. Every call is wrapped in PushActiveCall and
 * PopActiveCall and followed by an unwinding test, so the method can return early and later be
 * re-entered through the pending-resume table at its top. The epilogue restores the saved
 * registers and then returns, jumps back to one of its own blocks, or hands the popped address to
 * IndirectJump and TailJump.
 */
using LibRecomp;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// This runs the routine on the emulated registers in ctx. It saves R4 to R7 and R14 on the
        /// emulated stack and reserves 100 bytes for locals. Every path ends at L_0x02047A6E, which
        /// returns R5 in R0.
        /// </summary>
        public static void FUN_020478D4(RecompContext ctx)
        {
            // NoteEntry runs before the resume table, so it is reached on a resumed entry as well
            // as on a fresh call, and both kinds report the same start address 0x020478D4.
            Recomp.NoteEntry(0x020478D4u);

            // Return address of the caller, used to tell a plain return from an in-function jump
            var returnAddress = ctx.R14 & 0xFFFFFFFEu;

            // Each resume address is either the return point of a call or a branch target, and
            // each has a label below. TakePendingResume consumes the pending address, so at most
            // one of these matches. A resume skips the prologue because the saved registers and
            // the 100-byte frame are already in emulated memory. Any new call site needs its own
            // entry here and its own label.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020478DEu)) goto L_0x020478DE;
                if (Recomp.TakePendingResume(0x020478F0u)) goto L_0x020478F0;
                if (Recomp.TakePendingResume(0x020478F6u)) goto L_0x020478F6;
                if (Recomp.TakePendingResume(0x02047904u)) goto L_0x02047904;
                if (Recomp.TakePendingResume(0x0204790Cu)) goto L_0x0204790C;
                if (Recomp.TakePendingResume(0x02047914u)) goto L_0x02047914;
                if (Recomp.TakePendingResume(0x02047918u)) goto L_0x02047918;
                if (Recomp.TakePendingResume(0x0204791Au)) goto L_0x0204791A;
                if (Recomp.TakePendingResume(0x02047920u)) goto L_0x02047920;
                if (Recomp.TakePendingResume(0x02047932u)) goto L_0x02047932;
                if (Recomp.TakePendingResume(0x0204793Au)) goto L_0x0204793A;
                if (Recomp.TakePendingResume(0x02047940u)) goto L_0x02047940;
                if (Recomp.TakePendingResume(0x02047946u)) goto L_0x02047946;
                if (Recomp.TakePendingResume(0x02047954u)) goto L_0x02047954;
                if (Recomp.TakePendingResume(0x02047968u)) goto L_0x02047968;
                if (Recomp.TakePendingResume(0x0204796Eu)) goto L_0x0204796E;
                if (Recomp.TakePendingResume(0x02047978u)) goto L_0x02047978;
                if (Recomp.TakePendingResume(0x02047982u)) goto L_0x02047982;
                if (Recomp.TakePendingResume(0x02047986u)) goto L_0x02047986;
                if (Recomp.TakePendingResume(0x02047992u)) goto L_0x02047992;
                if (Recomp.TakePendingResume(0x020479A8u)) goto L_0x020479A8;
                if (Recomp.TakePendingResume(0x020479B0u)) goto L_0x020479B0;
                if (Recomp.TakePendingResume(0x020479BCu)) goto L_0x020479BC;
                if (Recomp.TakePendingResume(0x020479C2u)) goto L_0x020479C2;
                if (Recomp.TakePendingResume(0x020479D0u)) goto L_0x020479D0;
                if (Recomp.TakePendingResume(0x020479DCu)) goto L_0x020479DC;
                if (Recomp.TakePendingResume(0x020479E2u)) goto L_0x020479E2;
                if (Recomp.TakePendingResume(0x020479EAu)) goto L_0x020479EA;
                if (Recomp.TakePendingResume(0x020479F0u)) goto L_0x020479F0;
                if (Recomp.TakePendingResume(0x020479F4u)) goto L_0x020479F4;
                if (Recomp.TakePendingResume(0x020479FEu)) goto L_0x020479FE;
                if (Recomp.TakePendingResume(0x02047A02u)) goto L_0x02047A02;
                if (Recomp.TakePendingResume(0x02047A0Au)) goto L_0x02047A0A;
                if (Recomp.TakePendingResume(0x02047A0Eu)) goto L_0x02047A0E;
                if (Recomp.TakePendingResume(0x02047A12u)) goto L_0x02047A12;
                if (Recomp.TakePendingResume(0x02047A1Eu)) goto L_0x02047A1E;
                if (Recomp.TakePendingResume(0x02047A24u)) goto L_0x02047A24;
                if (Recomp.TakePendingResume(0x02047A2Au)) goto L_0x02047A2A;
                if (Recomp.TakePendingResume(0x02047A36u)) goto L_0x02047A36;
                if (Recomp.TakePendingResume(0x02047A40u)) goto L_0x02047A40;
                if (Recomp.TakePendingResume(0x02047A48u)) goto L_0x02047A48;
                if (Recomp.TakePendingResume(0x02047A52u)) goto L_0x02047A52;
                if (Recomp.TakePendingResume(0x02047A58u)) goto L_0x02047A58;
                if (Recomp.TakePendingResume(0x02047A5Eu)) goto L_0x02047A5E;
                if (Recomp.TakePendingResume(0x02047A60u)) goto L_0x02047A60;
                if (Recomp.TakePendingResume(0x02047A68u)) goto L_0x02047A68;
                // 0x02047A6E is both the return point of the FUN_0205C264 call on the zero-result
                // path and the target of the goto from 0x02047A5E. Resuming there runs only the
                // copy of R5 into R0 and the epilogue, whichever path came before.
                if (Recomp.TakePendingResume(0x02047A6Eu)) goto L_0x02047A6E;
            }
            // The prologue is 5 halfwords, from 0x020478D4 up to 0x020478DE, all under base
            // 0x020478C0. They are charged before the event check so that the check includes them.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020478C0u, 5, true);

            // On a fresh call the entry block is noted and events are checked before this method
            // writes any emulated memory. The loop heads at 0x02047914 and 0x0204793A repeat the
            // same NoteBlock-then-test pair with their own addresses.
            Recomp.NoteBlock(ctx, 0x020478D4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                // Events are handled before the prologue stores, so while HandleEvents runs, R13
                // and R4 to R7 still hold the caller's values and no frame exists yet.
                Recomp.HandleEvents(ctx, 0x020478D4u);
            }

            // This pushes R4 to R7 and R14, with the lowest address holding R4 and R14 at +16. For
            // example, if R13 were 0x1000, the words would go to 0xFEC, 0xFF0, 0xFF4, 0xFF8 and
            // 0xFFC.
            var var_1 = ctx.R13;
            // var_1 keeps the entry stack pointer, and both the store base and the new R13 are
            // derived from it. R13 itself stays unchanged until all five words have been written.
            var var_2 = (var_1) - (20u);
            Memory.Write32(var_2, ctx.R4);
            Memory.Write32(var_2 + 4u, ctx.R5);
            Memory.Write32(var_2 + 8u, ctx.R6);
            Memory.Write32(var_2 + 12u, ctx.R7);
            // R14 is saved with whatever bit 0 the caller gave it. The epilogue reads this word
            // back into var_93, and that bit then feeds JumpCycles and the Thumb bit written into
            // CPSR at L_return.
            Memory.Write32(var_2 + 16u, ctx.R14);
            // The cost of the five stores is reduced through SequentialSaving, with true passed
            // here. The epilogue makes the matching call for its five reads with false.
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(var_2, 5, true);

            // The frame is 120 bytes below the entry stack pointer. Locals sit at R13+0 to +99 and
            // the saved registers at +100 to +119. The epilogue adds 100, reads the registers,
            // then adds 20, so these two steps must stay symmetric.
            ctx.R13 = (var_1) - (20u);
            // From here on, every frame offset is relative to this R13. The words at +0, +4 and +8
            // are outgoing stack arguments, +12 holds a computed entry address, +16 a decremented
            // count, and +20 to +35 a four-word block. R13+36 is the address handed to
            // FUN_02044A64 and FUN_02025A28.
            ctx.R13 = (ctx.R13) - (100u);

            // Adding 0 can never carry or overflow, so C and V always come out false here. N and Z
            // follow the value copied into R4.
            var var_3 = ctx.R0;
            var var_4 = 0u;
            var var_5 = (var_3) + (var_4);
            ctx.N = (((int)(var_5)) < 0);
            ctx.Z = ((var_5) == (0));
            ctx.C = ((var_5) < (var_3));
            ctx.V = (((int)((var_3 ^ var_5) & (var_4 ^ var_5))) < 0);
            // R4 carries the incoming R0 across the first call. After that call it is stored into
            // the frame at R13+24 and R13+32, and only then is R4 reloaded with the base address
            // at 0x020478F6.
            ctx.R4 = (uint)(var_5);
            // Each call below follows the same order: charge JumpCycles for the callee, set R14,
            // push the return point, call, pop, then test for unwinding.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020A532Cu, true);
            // The return address is the call site plus one. Bit 0 marks Thumb state, while the
            // active-call and resume addresses use the even value; for example, 0x020478DF here
            // pairs with label 0x020478DE.
            ctx.R14 = 0x020478DFu;
            // The value pushed here, the label after the call and the TryResumeAt argument are all
            // 0x020478DE. Moving this call site means changing all three together with its entry
            // in the resume table.
            Recomp.PushActiveCall(0x020478DEu);
            // R0 still holds the incoming argument here, because the instructions since entry only
            // copied it into R4.
            Funcs.FUN_020A532C(ctx);
            // PopActiveCall runs before the unwinding test, so the active-call stack is balanced
            // again even when this method returns early. The same order holds at every call site
            // below.
            Recomp.PopActiveCall();
            // While unwinding, nothing after a call may run unless the resume target is this
            // call's return point. Code placed between PopActiveCall and this check would run
            // during unwinding.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020478DEu)) return;
            // Fetch counts are 16-bit instruction halfwords grouped under a 32-byte-aligned base,
            // and a block that crosses a boundary is split. Here 1 halfword at 0x020478DE counts
            // under 0x020478C0, and 8 halfwords from 0x020478E0 to 0x020478EF count under
            // 0x020478E0, which ends at the next return point 0x020478F0.
            L_0x020478DE:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020478C0u, 1, true) + CPUTiming.FetchCycles(0x020478E0u, 8, true));
            // The first call's result in R0 goes to R13+28 and R13+20, and the incoming argument
            // from R4 goes to R13+32 and R13+24. The four words from R13+20 therefore read result,
            // argument, result, argument.
            Memory.Write32((ctx.R13) + (28u), ctx.R0);
            Memory.Write32((ctx.R13) + (20u), ctx.R0);
            // R0 can be set to 1 between the stores because they use only R4 and R13, so R0 keeps
            // that 1 as FUN_0205C7B4's argument.
            ctx.R0 = 1u;
            Memory.Write32((ctx.R13) + (32u), ctx.R4);
            // R6 points at the four-word block at R13+20. It keeps this value through the next two
            // calls and is copied into R0 at 0x020478F6 as FUN_02032D04's first argument.
            ctx.R6 = (ctx.R13) + (20u);
            Memory.Write32((ctx.R13) + (24u), ctx.R4);
            // R5 is the function's result, copied to R0 in the epilogue. It stays 1 on every path
            // except the one through L_0x02047A60, which clears it. So any route that ends through
            // L_0x02047914 returns 0, and the route through L_0x02047A1E returns 1. It survives
            // the calls only because callees keep R4 to R7, as the ARM calling convention
            // requires.
            var var_6 = 1u;
            ctx.N = (((int)(var_6)) < 0);
            ctx.Z = ((var_6) == (0));
            ctx.R5 = (uint)(var_6);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C7B4u, true);
            ctx.R14 = 0x020478F1u;
            Recomp.PushActiveCall(0x020478F0u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020478F0u)) return;
            L_0x020478F0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020478E0u, 3, true);
            var var_7 = 1u;
            ctx.N = (((int)(var_7)) < 0);
            ctx.Z = ((var_7) == (0));
            // FUN_0205C7B4 and FUN_0205C264 both receive 1 at the start. On the way out they
            // receive 0, in the same order at 0x02047A60 and in the reverse order, FUN_0205C264
            // first, at 0x02047A52.
            ctx.R0 = (uint)(var_7);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C264u, true);
            ctx.R14 = 0x020478F7u;
            Recomp.PushActiveCall(0x020478F6u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020478F6u)) return;
            L_0x020478F6:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020478E0u, 5, true) + CPUTiming.FetchCycles(0x02047900u, 2, true));
            // Each ReadWordCycles charges the literal-pool read whose value is written inline on
            // the next line. The pairs stay fixed: 0x02047A74 with 34590188, 0x02047AA0 with
            // 34622096, and 0x02047A9C with 1232116235.
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
            // R4 now holds the base address whose halfword at +2 is written throughout. It keeps
            // this value only until 0x02047946, where FUN_02040428's result replaces it. Every
            // later write to base+2 first reloads the base into R0 from the same pool word.
            ctx.R4 = 34590188u;
            ctx.R7 = 0u;
            // R0 takes R6, the address of the four-word block, and R1 is cleared, giving
            // FUN_02032D04 its first two arguments under the ARM calling convention.
            var var_8 = ctx.R6;
            var var_9 = 0u;
            var var_10 = (var_8) + (var_9);
            ctx.C = ((var_10) < (var_8));
            ctx.V = (((int)((var_8 ^ var_10) & (var_9 ^ var_10))) < 0);
            ctx.R0 = (uint)(var_10);
            var var_11 = 0u;
            ctx.N = (((int)(var_11)) < 0);
            ctx.Z = ((var_11) == (0));
            ctx.R1 = (uint)(var_11);
            // The halfword at base+2 is cleared with R7, which is 0. Every failure branch below
            // and the success block at 0x02047A48 write 1 there again, either from R5 or from a
            // constant 1.
            Memory.Write16(ctx.R4 + 0x2u, (ushort)ctx.R7);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02032D04u, true);
            ctx.R14 = 0x02047905u;
            Recomp.PushActiveCall(0x02047904u);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047904u)) return;
            L_0x02047904:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 4, true);
            // R0 minus 1 is both the argument passed to FUN_0203D358 and the value saved at
            // R13+16. That value is reread as FUN_02043BA4's first argument at 0x0204796E. For
            // example, a result of 5 stores 4, and a result of 0 wraps to 0xFFFFFFFF.
            var var_12 = ctx.R0;
            var var_13 = 1u;
            var var_14 = (var_12) - (var_13);
            ctx.N = (((int)(var_14)) < 0);
            ctx.Z = ((var_14) == (0));
            ctx.C = ((var_12) >= (var_13));
            ctx.V = (((int)((var_12 ^ var_13) & (var_12 ^ var_14))) < 0);
            ctx.R0 = (uint)(var_14);
            Memory.Write32((ctx.R13) + (16u), ctx.R0);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203D358u, true);
            ctx.R14 = 0x0204790Du;
            Recomp.PushActiveCall(0x0204790Cu);
            Funcs.FUN_0203D358(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204790Cu)) return;
            L_0x0204790C:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 2, true);
            var var_15 = ctx.R0;
            var var_16 = 0u;
            var var_17 = (var_15) - (var_16);
            ctx.N = (((int)(var_17)) < 0);
            ctx.Z = ((var_17) == (0));
            ctx.C = ((var_15) >= (var_16));
            ctx.V = (((int)((var_15 ^ var_16) & (var_15 ^ var_17))) < 0);
            // Only a nonzero result from FUN_0203D358 continues to L_0x0204791A. Zero writes R5 to
            // base+2 and leaves through L_0x02047914, returning 0.
            if (!ctx.Z)
            {
                // Only the taken side is charged a jump. The fall-through side instead pays for
                // the 2 halfwords it fetches before the block at 0x02047914.
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0204791Au, true);
                goto L_0x0204791A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 2, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A78u));
            // This pool value is what FUN_0203C0D8 receives in the shared block at 0x02047914.
            // Each of the four routes into that block loads its own R0 just before reaching it.
            ctx.R0 = 3785516783u;
            // R5 is 1 here, so 1 is stored. R4 still holds the base because nothing since
            // 0x020478F6 has changed it.
            Memory.Write16(ctx.R4 + 0x2u, (ushort)ctx.R5);
            L_0x02047914:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 2, true);
            // 0x02047914 and 0x0204793A are the targets of backward branches. Checking events at
            // these loop heads keeps a repeating loop from running without servicing the
            // scheduler.
            Recomp.NoteBlock(ctx, 0x02047914u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x02047914u);
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x02047919u;
            Recomp.PushActiveCall(0x02047918u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047918u)) return;
            L_0x02047918:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 1, true);
            // FUN_0203C0D8's result is not tested. The goto is unconditional, so this exit block
            // always ends at 0x02047A60, which clears R5.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A60u, true);
            goto L_0x02047A60;

            // This block is reached only when FUN_0203D358 returned nonzero, or through resume or
            // the jump switch.
            L_0x0204791A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047900u, 3, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A7Cu));
            // Each call site of FUN_0203C160 loads its R0 from the literal pool just before the
            // call. The two sites returning to 0x02047982 and 0x020479FE share the word at
            // 0x02047A9C.
            ctx.R0 = 2024486741u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x02047921u;
            Recomp.PushActiveCall(0x02047920u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047920u)) return;
            L_0x02047920:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047920u, 9, true);
            // R7 is still 0 here, since it was set at 0x020478F6 and not changed before
            // 0x02047992, so the words at R13+0, +4 and +8 are cleared. Under the ARM calling
            // convention these are FUN_02045898's fifth to seventh arguments, beside the pool
            // values in R0 and R1.
            Memory.Write32(ctx.R13, ctx.R7);
            Memory.Write32((ctx.R13) + (4u), ctx.R7);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A80u));
            ctx.R0 = 2978006977u;
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A84u));
            ctx.R1 = 680105595u;
            // R2 and R3 both come from R7, so both are 0.
            ctx.R2 = ctx.R7;
            var var_18 = ctx.R7;
            var var_19 = 0u;
            var var_20 = (var_18) + (var_19);
            ctx.N = (((int)(var_20)) < 0);
            ctx.Z = ((var_20) == (0));
            ctx.C = ((var_20) < (var_18));
            ctx.V = (((int)((var_18 ^ var_20) & (var_19 ^ var_20))) < 0);
            ctx.R3 = (uint)(var_20);
            Memory.Write32((ctx.R13) + (8u), ctx.R7);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02045898u, true);
            ctx.R14 = 0x02047933u;
            Recomp.PushActiveCall(0x02047932u);
            Funcs.FUN_02045898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047932u)) return;
            L_0x02047932:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047920u, 2, true);
            var var_21 = ctx.R0;
            var var_22 = 0u;
            var var_23 = (var_21) - (var_22);
            ctx.N = (((int)(var_23)) < 0);
            ctx.Z = ((var_23) == (0));
            ctx.C = ((var_21) >= (var_22));
            ctx.V = (((int)((var_21 ^ var_22) & (var_21 ^ var_23))) < 0);
            // A zero result from FUN_02045898 continues. Nonzero writes R5 to base+2 through R4,
            // which still holds the base here, and leaves through L_0x02047A0A.
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0204793Au, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047920u, 2, true);
                Memory.Write16(ctx.R4 + 0x2u, (ushort)ctx.R5);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A0Au, true);
                goto L_0x02047A0A;
            }
            L_0x0204793A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047920u, 3, true);
            Recomp.NoteBlock(ctx, 0x0204793Au);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0204793Au);
            }
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A88u));
            // R0 is reloaded on every pass because the branches back to this loop head arrive with
            // FUN_0203C2F8's result in R0, and the first arrival brings FUN_02045898's zero.
            ctx.R0 = 146916314u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x02047941u;
            Recomp.PushActiveCall(0x02047940u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047940u)) return;
            L_0x02047940:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047940u, 3, true);
            // FUN_02040428 is called with R0 = 0, and its result becomes R4. Below, that value is
            // multiplied by 598 at 0x02047954, passed as R1 to FUN_02043BA4, and passed as R0 to
            // FUN_020434C0 and FUN_0205EB14.
            var var_24 = 0u;
            ctx.N = (((int)(var_24)) < 0);
            ctx.Z = ((var_24) == (0));
            ctx.R0 = (uint)(var_24);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02040428u, true);
            ctx.R14 = 0x02047947u;
            Recomp.PushActiveCall(0x02047946u);
            Funcs.FUN_02040428(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047946u)) return;
            L_0x02047946:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047940u, 2, true);
            var var_25 = ctx.R0;
            var var_26 = 0u;
            var var_27 = (var_25) + (var_26);
            ctx.N = (((int)(var_27)) < 0);
            ctx.C = ((var_27) < (var_25));
            ctx.V = (((int)((var_25 ^ var_27) & (var_26 ^ var_27))) < 0);
            // Unlike the other flag-setting copies, this one updates N, C and V but leaves Z as it
            // was. The test that follows reads only N.
            ctx.R4 = (uint)(var_27);
            // Only N is tested. With an added 0, V is always false, so this branch means the
            // signed result is 0 or more. A negative result writes 1 to base+2 and exits,
            // returning 0.
            if (!ctx.N)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047954u, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047940u, 5, true);
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
                // The base is reloaded into R0 because R4 now holds FUN_02040428's result rather
                // than the base address.
                ctx.R0 = 34590188u;
                var var_28 = 1u;
                ctx.N = (((int)(var_28)) < 0);
                ctx.Z = ((var_28) == (0));
                ctx.R1 = (uint)(var_28);
                Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R1);
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A8Cu));
                // This is the R0 value that FUN_0203C0D8 receives in the shared exit block reached
                // by the goto below.
                ctx.R0 = 381105794u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047914u, true);
                goto L_0x02047914;
            }
            L_0x02047954:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02047940u, 6, true) + CPUTiming.FetchCycles(0x02047960u, 4, true));
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A90u));
            // R1 becomes 598 times R4, and R0 becomes the pool value plus that product. For
            // example, R4 = 2 gives 1196, so R0 is the pool value plus 1196. The sum is saved at
            // R13+12 for the call below and for the byte store at 0x02047A2A.
            ctx.R0 = 598u;
            ctx.R1 = ctx.R4;
            var var_29 = (ctx.R0) * (ctx.R1);
            ctx.R1 = (uint)(var_29);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A94u));
            ctx.R0 = 35265420u;
            var var_30 = ctx.R0;
            var var_31 = ctx.R1;
            var var_32 = (var_30) + (var_31);
            ctx.C = ((var_32) < (var_30));
            ctx.V = (((int)((var_30 ^ var_32) & (var_31 ^ var_32))) < 0);
            ctx.R0 = (uint)(var_32);
            Memory.Write32((ctx.R13) + (12u), ctx.R0);
            // R1 rereads the word just stored, so FUN_02025A28 receives 13 and the computed entry
            // address. The same function is called again at 0x020479A8 with 10 and R13+36.
            ctx.R1 = Loads.Word(ctx.R13 + 0xcu);
            var var_33 = 13u;
            ctx.N = (((int)(var_33)) < 0);
            ctx.Z = ((var_33) == (0));
            ctx.R0 = (uint)(var_33);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x02047969u;
            Recomp.PushActiveCall(0x02047968u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047968u)) return;
            L_0x02047968:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047960u, 3, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A98u));
            ctx.R0 = 752760120u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x0204796Fu;
            Recomp.PushActiveCall(0x0204796Eu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204796Eu)) return;
            L_0x0204796E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047960u, 5, true);
            // R0 reloads the decremented count saved at R13+16, R1 takes R4 and R2 is cleared,
            // giving FUN_02043BA4 three arguments.
            ctx.R0 = Loads.Word(ctx.R13 + 0x10u);
            var var_34 = ctx.R4;
            var var_35 = 0u;
            var var_36 = (var_34) + (var_35);
            ctx.C = ((var_36) < (var_34));
            ctx.V = (((int)((var_34 ^ var_36) & (var_35 ^ var_36))) < 0);
            ctx.R1 = (uint)(var_36);
            var var_37 = 0u;
            ctx.N = (((int)(var_37)) < 0);
            ctx.Z = ((var_37) == (0));
            ctx.R2 = (uint)(var_37);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02043BA4u, true);
            ctx.R14 = 0x02047979u;
            Recomp.PushActiveCall(0x02047978u);
            Funcs.FUN_02043BA4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047978u)) return;
            L_0x02047978:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047960u, 2, true);
            var var_38 = ctx.R0;
            var var_39 = 0u;
            var var_40 = (var_38) - (var_39);
            ctx.N = (((int)(var_40)) < 0);
            ctx.Z = ((var_40) == (0));
            ctx.C = ((var_38) >= (var_39));
            ctx.V = (((int)((var_38 ^ var_39) & (var_38 ^ var_40))) < 0);
            // With 0 subtracted, V is always false, so N == V means R0 is 0 or more as a signed
            // value. A negative result tries FUN_0203C160 and FUN_0203C2F8 instead.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047992u, true);
                goto L_0x02047992;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02047960u, 2, true) + CPUTiming.FetchCycles(0x02047980u, 1, true));
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A9Cu));
            ctx.R0 = 1232116235u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x02047983u;
            Recomp.PushActiveCall(0x02047982u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047982u)) return;
            L_0x02047982:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047980u, 2, true);
            // No argument is set up before FUN_0203C2F8 here or at 0x020479F0 and 0x020479FE. It
            // therefore receives the registers as the preceding FUN_0203C160 call left them.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C2F8u, true);
            ctx.R14 = 0x02047987u;
            Recomp.PushActiveCall(0x02047986u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047986u)) return;
            L_0x02047986:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047980u, 2, true);
            var var_41 = ctx.R0;
            var var_42 = 2u;
            var var_43 = (var_41) - (var_42);
            ctx.N = (((int)(var_43)) < 0);
            ctx.Z = ((var_43) == (0));
            ctx.C = ((var_41) >= (var_42));
            ctx.V = (((int)((var_41 ^ var_42) & (var_41 ^ var_43))) < 0);
            // A result of 2 writes 1 to base+2 and exits, returning 0. Any other value retries
            // from the loop head at 0x0204793A.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0204793Au, true);
                goto L_0x0204793A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047980u, 4, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
            // As at 0x02047946, the base is reloaded into R0 because R4 no longer holds it. The
            // write stores the constant 1 from R1 rather than R5.
            ctx.R0 = 34590188u;
            var var_44 = 1u;
            ctx.N = (((int)(var_44)) < 0);
            ctx.Z = ((var_44) == (0));
            ctx.R1 = (uint)(var_44);
            Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R1);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A0Au, true);
            goto L_0x02047A0A;

            L_0x02047992:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02047980u, 7, true) + CPUTiming.FetchCycles(0x020479A0u, 4, true));
            // R7 takes FUN_02043BA4's result, which the test above showed to be 0 or more as a
            // signed value, and is then replaced by six times it. R6 becomes a second pool base
            // plus that product, so a result of 3 gives an entry 18 bytes in.
            ctx.R7 = ctx.R0;
            ctx.R1 = 6u;
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AA0u));
            ctx.R0 = 34622096u;
            var var_45 = (ctx.R1) * (ctx.R7);
            ctx.R7 = (uint)(var_45);
            var var_46 = ctx.R0;
            var var_47 = ctx.R7;
            var var_48 = (var_46) + (var_47);
            ctx.C = ((var_48) < (var_46));
            ctx.V = (((int)((var_46 ^ var_48) & (var_47 ^ var_48))) < 0);
            ctx.R6 = (uint)(var_48);
            // R1 reads the unsigned halfword at entry+2. With the pool value in R0, R13+36 in R2
            // and 32 in R3, these are FUN_02044A64's four arguments.
            ctx.R1 = Loads.Halfword(ctx.R6 + 0x2u);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AA4u));
            ctx.R0 = 34593590u;
            ctx.R2 = (ctx.R13) + (36u);
            var var_49 = 32u;
            ctx.N = (((int)(var_49)) < 0);
            ctx.Z = ((var_49) == (0));
            ctx.R3 = (uint)(var_49);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02044A64u, true);
            ctx.R14 = 0x020479A9u;
            Recomp.PushActiveCall(0x020479A8u);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479A8u)) return;
            L_0x020479A8:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479A0u, 4, true);
            var var_50 = 10u;
            ctx.N = (((int)(var_50)) < 0);
            ctx.Z = ((var_50) == (0));
            ctx.R0 = (uint)(var_50);
            // R13+36 is the same address passed to FUN_02044A64 just before, now given to
            // FUN_02025A28 with 10 in R0.
            ctx.R1 = (ctx.R13) + (36u);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = 0x020479B1u;
            Recomp.PushActiveCall(0x020479B0u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479B0u)) return;
            L_0x020479B0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479A0u, 6, true);
            ctx.R0 = 4u;
            // R6 becomes the signed halfword at entry+4, with R0 = 4 as the offset, so a stored
            // 0x8000 reads as 0xFFFF8000. R6 keeps this value for the compare at 0x02047A12 and
            // the negation at 0x02047A1E. It is also copied into R1, with 12 in R0, for
            // FUN_02025A68.
            ctx.R6 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
            ctx.R0 = 12u;
            var var_51 = ctx.R6;
            var var_52 = 0u;
            var var_53 = (var_51) + (var_52);
            ctx.N = (((int)(var_53)) < 0);
            ctx.Z = ((var_53) == (0));
            ctx.C = ((var_53) < (var_51));
            ctx.V = (((int)((var_51 ^ var_53) & (var_52 ^ var_53))) < 0);
            ctx.R1 = (uint)(var_53);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02025A68u, true);
            ctx.R14 = 0x020479BDu;
            Recomp.PushActiveCall(0x020479BCu);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479BCu)) return;
            L_0x020479BC:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020479A0u, 2, true) + CPUTiming.FetchCycles(0x020479C0u, 1, true));
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AA8u));
            ctx.R0 = 2143744844u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x020479C3u;
            Recomp.PushActiveCall(0x020479C2u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479C2u)) return;
            L_0x020479C2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479C0u, 7, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AA0u));
            ctx.R0 = 34622096u;
            ctx.R1 = 3u;
            // R7 still holds six times the index, so this reads the signed byte at offset 0 of the
            // same entry, and a byte 0xFF becomes 0xFFFFFFFF. That byte goes to FUN_020434C0 and
            // is finally stored at offset 27 of the entry saved at R13+12.
            ctx.R7 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R7);
            // FUN_02024700 receives 8, 3 and 0. FUN_02024758 later receives the same 8 and 3.
            ctx.R0 = 8u;
            var var_54 = 0u;
            ctx.N = (((int)(var_54)) < 0);
            ctx.Z = ((var_54) == (0));
            ctx.R2 = (uint)(var_54);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x020479D1u;
            Recomp.PushActiveCall(0x020479D0u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479D0u)) return;
            L_0x020479D0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479C0u, 6, true);
            // FUN_020434C0 receives R4's value, the signed byte from R7, R5's 1 and a cleared R3.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R7;
            var var_55 = ctx.R5;
            var var_56 = 0u;
            var var_57 = (var_55) + (var_56);
            ctx.C = ((var_57) < (var_55));
            ctx.V = (((int)((var_55 ^ var_57) & (var_56 ^ var_57))) < 0);
            ctx.R2 = (uint)(var_57);
            var var_58 = 0u;
            ctx.N = (((int)(var_58)) < 0);
            ctx.Z = ((var_58) == (0));
            ctx.R3 = (uint)(var_58);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020434C0u, true);
            ctx.R14 = 0x020479DDu;
            Recomp.PushActiveCall(0x020479DCu);
            Funcs.FUN_020434C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479DCu)) return;
            L_0x020479DC:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020479C0u, 2, true) + CPUTiming.FetchCycles(0x020479E0u, 1, true));
            var var_59 = ctx.R5;
            var var_60 = 0u;
            var var_61 = (var_59) + (var_60);
            ctx.N = (((int)(var_61)) < 0);
            ctx.Z = ((var_61) == (0));
            ctx.C = ((var_61) < (var_59));
            ctx.V = (((int)((var_59 ^ var_61) & (var_60 ^ var_61))) < 0);
            // R0 copies R5, so FUN_0205C264 is called with 1 again partway through this path.
            ctx.R0 = (uint)(var_61);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C264u, true);
            ctx.R14 = 0x020479E3u;
            Recomp.PushActiveCall(0x020479E2u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479E2u)) return;
            L_0x020479E2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479E0u, 4, true);
            ctx.R0 = 8u;
            var var_62 = 3u;
            ctx.N = (((int)(var_62)) < 0);
            ctx.Z = ((var_62) == (0));
            ctx.R1 = (uint)(var_62);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024758u, true);
            ctx.R14 = 0x020479EBu;
            Recomp.PushActiveCall(0x020479EAu);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479EAu)) return;
            L_0x020479EA:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479E0u, 3, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AACu));
            ctx.R0 = 902104185u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x020479F1u;
            Recomp.PushActiveCall(0x020479F0u);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479F0u)) return;
            L_0x020479F0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479E0u, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C2F8u, true);
            ctx.R14 = 0x020479F5u;
            Recomp.PushActiveCall(0x020479F4u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479F4u)) return;
            L_0x020479F4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479E0u, 2, true);
            var var_63 = ctx.R0;
            var var_64 = 2u;
            var var_65 = (var_63) - (var_64);
            ctx.N = (((int)(var_65)) < 0);
            ctx.Z = ((var_65) == (0));
            ctx.C = ((var_63) >= (var_64));
            ctx.V = (((int)((var_63 ^ var_64) & (var_63 ^ var_65))) < 0);
            // A result other than 2 moves forward to 0x02047A0E here, whereas the test at
            // 0x02047986 loops back. A result of 2 gets one more FUN_0203C160 and FUN_0203C2F8
            // pair, using the same pool word at 0x02047A9C as the path after a negative
            // FUN_02043BA4 result.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A0Eu, true);
                goto L_0x02047A0E;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020479E0u, 3, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A9Cu));
            ctx.R0 = 1232116235u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C160u, true);
            ctx.R14 = 0x020479FFu;
            Recomp.PushActiveCall(0x020479FEu);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020479FEu)) return;
            L_0x020479FE:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020479E0u, 1, true) + CPUTiming.FetchCycles(0x02047A00u, 1, true));
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C2F8u, true);
            ctx.R14 = 0x02047A03u;
            Recomp.PushActiveCall(0x02047A02u);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A02u)) return;
            L_0x02047A02:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 2, true);
            var var_66 = ctx.R0;
            var var_67 = 2u;
            var var_68 = (var_66) - (var_67);
            ctx.N = (((int)(var_68)) < 0);
            ctx.Z = ((var_68) == (0));
            ctx.C = ((var_66) >= (var_67));
            ctx.V = (((int)((var_66 ^ var_67) & (var_66 ^ var_68))) < 0);
            // A result other than 2 goes back to the loop head. A result of 2 writes R5 to base+2
            // and exits, returning 0.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0204793Au, true);
                goto L_0x0204793A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 2, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
            ctx.R0 = 34590188u;
            // R5 is still 1 here, so this writes 1. Control then falls into 0x02047A0A, which is
            // also reached by goto from 0x02047932 and 0x02047986.
            Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R5);
            L_0x02047A0A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 2, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AB0u));
            // This is the value FUN_0203C0D8 receives in the shared exit at 0x02047914, whichever
            // of the three routes reached this block.
            ctx.R0 = 24612849u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047914u, true);
            goto L_0x02047914;

            L_0x02047A0E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 2, true);
            // FUN_02075834 gets no new argument, so R0 still holds the value just compared against
            // 2.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02075834u, true);
            ctx.R14 = 0x02047A13u;
            Recomp.PushActiveCall(0x02047A12u);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A12u)) return;
            L_0x02047A12:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 2, true);
            // R0 holds what FUN_02075834 left there, and R6 holds the signed halfword from
            // entry+4. For example, R6 = 10 with R0 = 12 sets C and continues, while R0 = 9 clears
            // C and exits.
            var var_69 = ctx.R0;
            var var_70 = ctx.R6;
            var var_71 = (var_69) - (var_70);
            ctx.N = (((int)(var_71)) < 0);
            ctx.Z = ((var_71) == (0));
            ctx.C = ((var_69) >= (var_70));
            ctx.V = (((int)((var_69 ^ var_70) & (var_69 ^ var_71))) < 0);
            // C set means that R0 is at least R6 as an unsigned value. Because R6 was
            // sign-extended, a negative R6 compares as a huge number; for example, -2 is
            // 0xFFFFFFFE. A failed compare writes R5 to base+2 and exits, returning 0.
            if (ctx.C)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A1Eu, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A00u, 4, true);
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
                ctx.R0 = 34590188u;
                Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R5);
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AB4u));
                ctx.R0 = 1987100519u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047914u, true);
                goto L_0x02047914;
            }
            L_0x02047A1E:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x02047A00u, 1, true) + CPUTiming.FetchCycles(0x02047A20u, 2, true));
            var var_72 = ctx.R6;
            var var_73 = 0u;
            // This computes 0 minus R6, so R6 = 5 gives 0xFFFFFFFB. C ends up set only when R6 is
            // 0.
            var var_74 = (var_73) - (var_72);
            ctx.N = (((int)(var_74)) < 0);
            ctx.Z = ((var_74) == (0));
            ctx.C = ((var_73) >= (var_72));
            ctx.V = (((int)((var_73 ^ var_72) & (var_73 ^ var_74))) < 0);
            ctx.R0 = (uint)(var_74);
            // FUN_02075840 receives the negated value in R0, while R6 itself keeps the halfword it
            // was loaded with.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02075840u, true);
            ctx.R14 = 0x02047A25u;
            Recomp.PushActiveCall(0x02047A24u);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A24u)) return;
            L_0x02047A24:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A20u, 3, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047AB8u));
            ctx.R0 = 3872367350u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x02047A2Bu;
            Recomp.PushActiveCall(0x02047A2Au);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A2Au)) return;
            L_0x02047A2A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A20u, 6, true);
            // R0 rereads the entry address saved at R13+12 at 0x02047954, and R7's signed byte is
            // written at offset 27 of that entry. The byte cast keeps only the low 8 bits, so
            // 0xFFFFFFFF stores 0xFF.
            ctx.R0 = Loads.Word(ctx.R13 + 0xcu);
            ctx.R1 = 0u;
            Memory.Write8(ctx.R0 + 27u, (byte)ctx.R7);
            var var_75 = ctx.R4;
            var var_76 = 0u;
            var var_77 = (var_75) + (var_76);
            ctx.N = (((int)(var_77)) < 0);
            ctx.Z = ((var_77) == (0));
            ctx.C = ((var_77) < (var_75));
            ctx.V = (((int)((var_75 ^ var_77) & (var_76 ^ var_77))) < 0);
            // R0 copies R4's value and R1 was cleared above, giving FUN_0205EB14 its two
            // arguments.
            ctx.R0 = (uint)(var_77);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205EB14u, true);
            ctx.R14 = 0x02047A37u;
            Recomp.PushActiveCall(0x02047A36u);
            Funcs.FUN_0205EB14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A36u)) return;
            L_0x02047A36:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A20u, 5, true);
            // FUN_02024610 receives 8, R5's 1 and 0, and FUN_02024730 below receives 8 and 1. R5
            // is still 1 here because only 0x02047A60 clears it.
            ctx.R0 = 8u;
            var var_78 = ctx.R5;
            var var_79 = 0u;
            var var_80 = (var_78) + (var_79);
            ctx.C = ((var_80) < (var_78));
            ctx.V = (((int)((var_78 ^ var_80) & (var_79 ^ var_80))) < 0);
            ctx.R1 = (uint)(var_80);
            var var_81 = 0u;
            ctx.N = (((int)(var_81)) < 0);
            ctx.Z = ((var_81) == (0));
            ctx.R2 = (uint)(var_81);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024610u, true);
            ctx.R14 = 0x02047A41u;
            Recomp.PushActiveCall(0x02047A40u);
            Funcs.FUN_02024610(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A40u)) return;
            L_0x02047A40:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A40u, 4, true);
            ctx.R0 = 8u;
            var var_82 = ctx.R5;
            var var_83 = 0u;
            var var_84 = (var_82) + (var_83);
            ctx.N = (((int)(var_84)) < 0);
            ctx.Z = ((var_84) == (0));
            ctx.C = ((var_84) < (var_82));
            ctx.V = (((int)((var_82 ^ var_84) & (var_83 ^ var_84))) < 0);
            ctx.R1 = (uint)(var_84);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02024730u, true);
            ctx.R14 = 0x02047A49u;
            Recomp.PushActiveCall(0x02047A48u);
            Funcs.FUN_02024730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A48u)) return;
            L_0x02047A48:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A40u, 5, true);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047A74u));
            ctx.R0 = 34590188u;
            // The success path also writes 1 to base+2, through R5, before the closing calls.
            Memory.Write16(ctx.R0 + 0x2u, (ushort)ctx.R5);
            Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x02047ABCu));
            ctx.R0 = 2445840992u;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0203C0D8u, true);
            ctx.R14 = 0x02047A53u;
            Recomp.PushActiveCall(0x02047A52u);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A52u)) return;
            L_0x02047A52:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A40u, 3, true);
            var var_85 = 0u;
            ctx.N = (((int)(var_85)) < 0);
            ctx.Z = ((var_85) == (0));
            // The closing calls run FUN_0205C264 and then FUN_0205C7B4, both with 0.
            ctx.R0 = (uint)(var_85);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C264u, true);
            ctx.R14 = 0x02047A59u;
            Recomp.PushActiveCall(0x02047A58u);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A58u)) return;
            L_0x02047A58:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A40u, 3, true);
            var var_86 = 0u;
            ctx.N = (((int)(var_86)) < 0);
            ctx.Z = ((var_86) == (0));
            ctx.R0 = (uint)(var_86);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C7B4u, true);
            ctx.R14 = 0x02047A5Fu;
            Recomp.PushActiveCall(0x02047A5Eu);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A5Eu)) return;
            L_0x02047A5E:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A40u, 1, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x02047A6Eu, true);
            // This goto skips the block at 0x02047A60, so R5 stays 1 and the function returns 1.
            goto L_0x02047A6E;

            L_0x02047A60:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A60u, 4, true);
            // R0 = 0 is FUN_0205C7B4's argument. R5 = 0 becomes the result, since R5 is copied to
            // R0 at 0x02047A6E.
            ctx.R0 = 0u;
            var var_87 = 0u;
            ctx.N = (((int)(var_87)) < 0);
            ctx.Z = ((var_87) == (0));
            ctx.R5 = (uint)(var_87);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C7B4u, true);
            ctx.R14 = 0x02047A69u;
            Recomp.PushActiveCall(0x02047A68u);
            Funcs.FUN_0205C7B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A68u)) return;
            L_0x02047A68:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x02047A60u, 3, true);
            var var_88 = 0u;
            ctx.N = (((int)(var_88)) < 0);
            ctx.Z = ((var_88) == (0));
            ctx.R0 = (uint)(var_88);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0205C264u, true);
            ctx.R14 = 0x02047A6Fu;
            Recomp.PushActiveCall(0x02047A6Eu);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02047A6Eu)) return;
            L_0x02047A6E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02047A60u, 3, true);
            var var_89 = ctx.R5;
            var var_90 = 0u;
            var var_91 = (var_89) + (var_90);
            ctx.N = (((int)(var_91)) < 0);
            ctx.Z = ((var_91) == (0));
            ctx.C = ((var_91) < (var_89));
            ctx.V = (((int)((var_89 ^ var_91) & (var_90 ^ var_91))) < 0);
            // The result in R5 is copied to R0, and the flags follow it.
            ctx.R0 = (uint)(var_91);
            // The epilogue reverses the prologue. The popped return address goes into var_93
            // rather than into a register, and only var_93 decides where control goes next.
            ctx.R13 = (ctx.R13) + (100u);
            // var_92 is the base of the saved words once the 100 bytes of locals are dropped. The
            // restored registers are whatever those five words hold now, read from the same
            // offsets the prologue used.
            var var_92 = ctx.R13;
            ctx.R4 = Memory.Read32(var_92);
            ctx.R5 = Memory.Read32(var_92 + 4u);
            ctx.R6 = Memory.Read32(var_92 + 8u);
            ctx.R7 = Memory.Read32(var_92 + 12u);
            var var_93 = Memory.Read32(var_92 + 16u);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(var_92, 5, false);
            // Adding 20 makes R13 equal to its entry value, provided every callee left R13 where
            // it found it.
            ctx.R13 = (var_92) + (20u);
            // JumpCycles receives true for an odd popped value such as 0x02001235 and false for an
            // even one such as 0x02001234.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(var_93, (var_93 & 1u) != 0u);
            // A popped address equal to the caller's return address, with bit 0 ignored, is a
            // plain return. Any other address is a jump that must be dispatched below.
            if ((var_93 & 0xFFFFFFFEu) == returnAddress) goto L_return;

            // Jumps back into this function land on their block
            var var_94 = var_93 & 0xFFFFFFFEu;
            // Matching is on the even address, so a popped 0x02047915 lands at the same block as
            // 0x02047914. The ten cases are the blocks that branches inside the body jump to.
            switch (var_94)
            {
                case 0x02047914u: goto L_0x02047914;
                case 0x0204791Au: goto L_0x0204791A;
                case 0x0204793Au: goto L_0x0204793A;
                case 0x02047954u: goto L_0x02047954;
                case 0x02047992u: goto L_0x02047992;
                case 0x02047A0Au: goto L_0x02047A0A;
                case 0x02047A0Eu: goto L_0x02047A0E;
                case 0x02047A1Eu: goto L_0x02047A1E;
                case 0x02047A60u: goto L_0x02047A60;
                case 0x02047A6Eu: goto L_0x02047A6E;
            }
            // The unsigned subtraction lets one compare cover the whole range, because any address
            // below 0x020478D6 wraps to a huge value and fails. With 490 (0x1EA) the range is
            // 0x020478D6 to 0x02047ABF. A target in that range that is not one of the block labels
            // above is reported as a jump error instead of being run as an outside jump.
            if (var_94 - 0x020478D6u < 490u)
            {
                // The raw popped value, bit 0 included, is passed on. Throwing leaves the method
                // before L_return, so CPSR is not written on this route.
                throw Recomp.JumpError("FUN_020478D4", 0x02047A72u, var_93);
            }
            // R14 is captured before IndirectJump so that TailJump receives the value it had
            // before the jump.
            var var_95 = ctx.R14;
            // An address outside the range is passed to IndirectJump, and then the saved R14 and
            // the caller's return address go to TailJump. Control then falls through to L_return,
            // so the CPSR write also runs after an outside jump.
            Recomp.IndirectJump(ctx, var_93);
            Recomp.TailJump(ctx, var_95, returnAddress);
            L_return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((((var_93 & 0xFFFFFFFEu) == returnAddress) ? var_93 : var_93) & 1u) << 5, 255);
        }
    }
}
