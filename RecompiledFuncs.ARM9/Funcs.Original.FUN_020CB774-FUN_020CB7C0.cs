/*
 * Two ARM9 routines run here against the register file in ctx, using emulated memory through
 * Memory and charging cycle costs to Scheduler.Cycles. Both start the same way: they save
 * registers on the emulated stack, keep the incoming r0 in r4, and call FUN_020A532C. They then
 * build a 16-byte record at sp holding that result and r4, and pass it with r1 = 0 to
 * FUN_02032D04. FUN_020CB774 uses the returned index to shift bytes of a 4-byte table down by one,
 * sets the last byte to 0xFF, calls two more routines and returns 1. FUN_020CB7C0 instead tests
 * two results, hands a 224-byte stack buffer through three routines and returns 0. Every call is
 * bracketed by PushActiveCall/PopActiveCall and followed by an unwinding check, and each label
 * after a call is a resume point that the entry code can jump straight to.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

// Recompiled ARM9 functions from ARM9
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its argument in r0 and returns 1 in r0 through the normal exit. The argument is
        /// held in r4 and also stored in the stack record, whose word 1 later supplies
        /// FUN_020A4490's argument.
        /// </summary>
        public static void FUN_020CB774(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34387828);
            // Caller's link value with bit 0 cleared; at exit the popped return address is
            // compared with it to choose between a plain return and a jump.
            var returnAddress = ctx.R14 & ~1U;
            // On a pending resume the prologue is skipped and control continues at the label whose
            // call site matches, so registers and the stack frame are used as they stand in ctx.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume((uint)34387838)) { goto L_020CB77E; }
                if (Recomp.TakePendingResume((uint)34387856)) { goto L_020CB790; }
                if (Recomp.TakePendingResume((uint)34387862)) { goto L_020CB796; }
                if (Recomp.TakePendingResume((uint)34387870)) { goto L_020CB79E; }
                if (Recomp.TakePendingResume((uint)34387886)) { goto L_020CB7AE; }
                if (Recomp.TakePendingResume((uint)34387894)) { goto L_020CB7B6; }
            }
            // Cost is charged per block: FetchCycles for the instructions, then an event check
            // once the running count reaches Scheduler.NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387808, 5, true);
            Recomp.NoteBlock(ctx, (uint)34387828);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)34387828); }
            var sp = (uint)ctx.R13;
            var ea = (uint)(sp - 8);
            Memory.Write32(ea, (uint)ctx.R4);
            Memory.Write32(ea + 4, (uint)ctx.R14);
            // The cost for the two-word store is subtracted from the running count, not added.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 2, true);
            ctx.R13 = (uint)(sp - 8);
            // The frame is 8 bytes of saved registers plus 16 bytes of locals, so sp ends 24 below
            // its entry value.
            ctx.R13 = (uint)(ctx.R13 - 16);
            var old_r0_394 = ctx.R0;
            var old_al_394 = 0U;
            // Adding zero copies r0 into r4 while setting flags; with a zero operand, C and V
            // always come out false.
            var add_res_396 = unchecked((uint)(old_r0_394 + old_al_394));
            ctx.N = (((int)add_res_396) < 0);
            ctx.Z = (add_res_396 == 0);
            ctx.C = ((add_res_396) < (old_r0_394));
            ctx.V = (((int)((((old_r0_394) ^ (add_res_396))) & (((old_al_394) ^ (add_res_396))))) < 0);
            ctx.R4 = (uint)(add_res_396);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            // The link value is the call-site address plus one; bit 0 set marks a Thumb return,
            // which the exit code turns into the CPSR Thumb bit.
            ctx.R14 = 34387839U;
            Recomp.PushActiveCall(34387838);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding, this frame carries on only when TryResumeAt accepts this
            // call site; otherwise it returns without running the epilogue.
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387838)) return;
            }
            L_020CB77E:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387808, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387840, 8, true);
            // Builds the record at sp: words 0 and 2 hold FUN_020A532C's result, words 1 and 3
            // hold the argument from r4, and r0 ends up pointing at the record.
            ctx.R1 = (uint)ctx.R13;
            Memory.Write32(ea = (uint)(ctx.R13 + 8), (uint)ctx.R0);
            Memory.Write32((uint)(ctx.R13), (uint)ctx.R0);
            var old_r1_399 = ctx.R1;
            var old_al_399 = 0U;
            var add_res_401 = unchecked((uint)(old_r1_399 + old_al_399));
            ctx.C = ((add_res_401) < (old_r1_399));
            ctx.V = (((int)((((old_r1_399) ^ (add_res_401))) & (((old_al_399) ^ (add_res_401))))) < 0);
            ctx.R0 = (uint)(add_res_401);
            var old_r13_401 = ctx.R13;
            var old_al_401 = 0U;
            // ANDing sp with zero always gives 0, so r1 = 0 with Z set and N clear.
            var and_res_401 = unchecked((uint)(old_r13_401 & old_al_401));
            ctx.N = (((int)and_res_401) < 0);
            ctx.Z = (and_res_401 == 0);
            ctx.R1 = (uint)(and_res_401);
            Memory.Write32(ea = (uint)(ctx.R13 + 12), (uint)ctx.R4);
            Memory.Write32(ea = (uint)(ctx.R13 + 4), (uint)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 34387857U;
            Recomp.PushActiveCall(34387856);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387856)) return;
            }
            L_020CB790:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387840, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34387900);
            // r3 is the table base taken from a literal and r1 = 1 is the offset to the next byte.
            // The loop index r0 is not reset: it is whatever FUN_02032D04 returned.
            ctx.R3 = 35256308U;
            ctx.R1 = 1U;
            // Entering at the test means a start index of 3 or more runs the body zero times.
            Scheduler.Cycles += CPUTiming.JumpCycles(34387870, true);
            goto L_020CB79E;
            L_020CB796:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387840, 4, true);
            Recomp.NoteBlock(ctx, (uint)34387862);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)34387862); }
            ctx.R2 = unchecked((uint)(ctx.R3 + ctx.R0));
            // Each pass copies table[r0+1] into table[r0]; the sign extension does not change the
            // stored value because only the low 8 bits are written back.
            ctx.R2 = unchecked((uint)((sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1)));
            Memory.Write8(ea = (uint)(ctx.R3 + ctx.R0), (byte)ctx.R2);
            ctx.R0 = (uint)(ctx.R0 + 1);
            L_020CB79E:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387840, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387872, 1, true);
            // Loops while r0 < 3 signed (N != V); Z is not updated because it is not tested.
            // Example: a start of 1 copies table[2] to table[1], then table[3] to table[2], and at
            // r0 = 3 the difference is 0, N clear, so the loop exits.
            var old_r0_407 = ctx.R0;
            var old_al_407 = 3U;
            var sub_res_407 = unchecked((uint)(old_r0_407 - old_al_407));
            ctx.N = (((int)sub_res_407) < 0);
            ctx.C = (old_r0_407 >= old_al_407);
            ctx.V = (((int)((((old_r0_407) ^ (old_al_407))) & (((old_r0_407) ^ (sub_res_407))))) < 0);
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387862, true);
                goto L_020CB796;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387872, 6, true);
            ctx.R1 = 0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34387900);
            ctx.R0 = 35256308U;
            var old_r1_410 = ctx.R1;
            // NOT 0 is 0xFFFFFFFF, so table[3] becomes 0xFF after the shift. The table base and
            // that all-ones word are still in r0 and r1 when FUN_02060100 is called.
            var mvn_res_410 = unchecked((uint)(~old_r1_410));
            ctx.N = (((int)mvn_res_410) < 0);
            ctx.Z = (mvn_res_410 == 0);
            ctx.R1 = (uint)(mvn_res_410);
            Memory.Write8((uint)(ctx.R0 + 3), (byte)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33947904, true);
            ctx.R14 = 34387887U;
            Recomp.PushActiveCall(34387886);
            Funcs.FUN_02060100(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387886)) return;
            }
            L_020CB7AE:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387872, 4, true);
            var old_ip_410 = ctx.R13;
            var ea_410 = old_ip_410 + 4;
            // FUN_020A4490's first argument comes from word 1 of the stack record, the saved r4,
            // with r1 = 0.
            ctx.R0 = (uint)(LibRecomp.ARM9.Loads.Word(ea_410));
            var mov_res_411 = 0U;
            ctx.N = (((int)mov_res_411) < 0);
            ctx.Z = (mov_res_411 == 0);
            ctx.R1 = (uint)(mov_res_411);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 34387895U;
            Recomp.PushActiveCall(34387894);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387894)) return;
            }
            L_020CB7B6:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387872, 3, true);
            // Return value 1 is set before the 16 bytes of locals are released and r4 and the
            // return address are popped.
            var mov_res_412 = 1U;
            ctx.N = (((int)mov_res_412) < 0);
            ctx.Z = (mov_res_412 == 0);
            ctx.R0 = (uint)(mov_res_412);
            ctx.R13 = (uint)(ctx.R13 + 16);
            var sp2 = (uint)ctx.R13;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea = sp2, 2, false);
            ctx.R4 = (uint)NTRModern.ARM9.Memory.Read32(ea = sp2);
            var r14 = (uint)NTRModern.ARM9.Memory.Read32(ea = (uint)(sp2 + 4));
            ctx.R13 = (uint)(sp2 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, ((r14 & 1) != 0));
            // A popped address other than the caller's link value is treated as a jump. Handled
            // labels in this routine are entered directly, other addresses in its own span raise
            // JumpError, and anything else goes through IndirectJump and then TailJump.
            if ((r14 & ~1UL) != returnAddress) {
                switch (r14 & ~1UL) {
                    case 34387862: goto L_020CB796;
                    case 34387870: goto L_020CB79E;
                }
                // The unsigned subtraction makes any address below the span start wrap to a large
                // value, so a single comparison checks both ends of the 74-byte span.
                if ((((r14 & ~1UL) - (uint)34387830) < 74)) {
                    throw Recomp.JumpError(nameof(FUN_020CB774), (uint)34387898, r14);
                }
                // R14 is kept before IndirectJump so that TailJump receives the link value as it
                // was before the jump.
                var savedR14 = ctx.R14;
                Recomp.IndirectJump(ctx, r14);
                Recomp.TailJump(ctx, savedR14, returnAddress);
            }
            // The Thumb state bit (CPSR bit 5) follows bit 0 of the return address, as an ARM
            // interworking return does.
            ctx.WriteCPSR((((ctx.CPSR & ~(1U << 5)) | ((r14 & 1) << 5))), 0xFF);
            return;
        }

        /// <summary>
        /// Takes its argument in r0 and returns 0 on every path through the exit. The frame saves
        /// r4, r5, r6 and the return address and reserves 240 bytes of locals.
        /// </summary>
        public static void FUN_020CB7C0(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34387904);
            var returnAddress = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume((uint)34387914)) { goto L_020CB7CA; }
                if (Recomp.TakePendingResume((uint)34387934)) { goto L_020CB7DE; }
                if (Recomp.TakePendingResume((uint)34387940)) { goto L_020CB7E4; }
                if (Recomp.TakePendingResume((uint)34387954)) { goto L_020CB7F2; }
                if (Recomp.TakePendingResume((uint)34387962)) { goto L_020CB7FA; }
                if (Recomp.TakePendingResume((uint)34387970)) { goto L_020CB802; }
                if (Recomp.TakePendingResume((uint)34387978)) { goto L_020CB80A; }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387904, 5, true);
            Recomp.NoteBlock(ctx, (uint)34387904);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, (uint)34387904); }
            var sp = (uint)ctx.R13;
            var ea = (uint)(sp - 16);
            Memory.Write32(ea, (uint)ctx.R4);
            Memory.Write32(ea + 4, (uint)ctx.R5);
            Memory.Write32(ea + 8, (uint)ctx.R6);
            Memory.Write32(ea + 12, (uint)ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 4, true);
            ctx.R13 = (uint)(sp - 16);
            // The locals hold the 16-byte record at sp+0 to sp+15, and the rest, sp+16 to sp+239,
            // is the buffer used later.
            ctx.R13 = (uint)(ctx.R13 - 240);
            var old_r0_437 = ctx.R0;
            var old_al_437 = 0U;
            var add_res_439 = unchecked((uint)(old_r0_437 + old_al_437));
            ctx.N = (((int)add_res_439) < 0);
            ctx.Z = (add_res_439 == 0);
            ctx.C = ((add_res_439) < (old_r0_437));
            ctx.V = (((int)((((old_r0_437) ^ (add_res_439))) & (((old_al_437) ^ (add_res_439))))) < 0);
            ctx.R4 = (uint)(add_res_439);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 34387915U;
            Recomp.PushActiveCall(34387914);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387914)) return;
            }
            L_020CB7CA:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387904, 10, true);
            // Same record as in FUN_020CB774: words 0 and 2 hold FUN_020A532C's result and words 1
            // and 3 hold the argument. r0 points at the record and r1 = 0.
            ctx.R1 = (uint)ctx.R13;
            Memory.Write32(ea = (uint)(ctx.R13 + 8), (uint)ctx.R0);
            Memory.Write32((uint)(ctx.R13), (uint)ctx.R0);
            var old_r1_442 = ctx.R1;
            var old_al_442 = 0U;
            var add_res_444 = unchecked((uint)(old_r1_442 + old_al_442));
            ctx.C = ((add_res_444) < (old_r1_442));
            ctx.V = (((int)((((old_r1_442) ^ (add_res_444))) & (((old_al_442) ^ (add_res_444))))) < 0);
            ctx.R0 = (uint)(add_res_444);
            ctx.R1 = 0U;
            Memory.Write32(ea = (uint)(ctx.R13 + 12), (uint)ctx.R4);
            Memory.Write32(ea = (uint)(ctx.R13 + 4), (uint)ctx.R4);
            var old_r13_444 = ctx.R13;
            var old_al_444 = 0U;
            // sp AND 0 is always 0, so r5 = 0, and it stays the zero argument for the later buffer
            // calls.
            var and_res_444 = unchecked((uint)(old_r13_444 & old_al_444));
            ctx.N = (((int)and_res_444) < 0);
            ctx.Z = (and_res_444 == 0);
            ctx.R5 = (uint)(and_res_444);
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 34387935U;
            Recomp.PushActiveCall(34387934);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387934)) return;
            }
            L_020CB7DE:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387904, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387936, 2, true);
            var old_r0_450 = ctx.R0;
            var old_al_450 = 0U;
            // FUN_02032D04's result is kept in r4 and later decides whether FUN_020B46F8 runs; it
            // also stays in r0 as FUN_0205EEF4's argument.
            var add_res_452 = unchecked((uint)(old_r0_450 + old_al_450));
            ctx.N = (((int)add_res_452) < 0);
            ctx.Z = (add_res_452 == 0);
            ctx.C = ((add_res_452) < (old_r0_450));
            ctx.V = (((int)((((old_r0_450) ^ (add_res_452))) & (((old_al_450) ^ (add_res_452))))) < 0);
            ctx.R4 = (uint)(add_res_452);
            Scheduler.Cycles += CPUTiming.JumpCycles(33943284, true);
            ctx.R14 = 34387941U;
            Recomp.PushActiveCall(34387940);
            Funcs.FUN_0205EEF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387940)) return;
            }
            L_020CB7E4:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387936, 2, true);
            var old_r0_453 = ctx.R0;
            var old_al_453 = 1U;
            // Only a result of exactly 1 from FUN_0205EEF4 continues. Any other value, for example
            // 0 or 2, gives a nonzero difference and goes straight to the exit, which returns 0
            // without the buffer calls.
            var sub_res_455 = unchecked((uint)(old_r0_453 - old_al_453));
            ctx.Z = (sub_res_455 == 0);
            ctx.C = (old_r0_453 >= old_al_453);
            ctx.V = (((int)((((old_r0_453) ^ (old_al_453))) & (((old_r0_453) ^ (sub_res_455))))) < 0);
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387978, true);
                goto L_020CB80A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387936, 5, true);
            // r6 points at the buffer at sp+16. Its size of 224 is the 240 bytes of locals minus
            // the 16-byte record, so it runs to the end of the frame; 224 AND 224 is still 224.
            ctx.R6 = (uint)(ctx.R13 + 16);
            var old_r6_455 = ctx.R6;
            var old_al_455 = 0U;
            var add_res_457 = unchecked((uint)(old_r6_455 + old_al_455));
            ctx.C = ((add_res_457) < (old_r6_455));
            ctx.V = (((int)((((old_r6_455) ^ (add_res_457))) & (((old_al_455) ^ (add_res_457))))) < 0);
            ctx.R0 = (uint)(add_res_457);
            var old_al_457 = 224U;
            var and_res_457 = unchecked((uint)(old_al_457 & old_al_457));
            ctx.N = (((int)and_res_457) < 0);
            ctx.Z = (and_res_457 == 0);
            ctx.R1 = (uint)(and_res_457);
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
            ctx.R14 = 34387955U;
            Recomp.PushActiveCall(34387954);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387954)) return;
            }
            L_020CB7F2:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387936, 4, true);
            // FUN_02079798 receives r0 = 0 (from r5) and r1 = the buffer.
            ctx.R0 = (uint)ctx.R5;
            var old_r6_458 = ctx.R6;
            var old_al_458 = 0U;
            var add_res_460 = unchecked((uint)(old_r6_458 + old_al_458));
            ctx.N = (((int)add_res_460) < 0);
            ctx.Z = (add_res_460 == 0);
            ctx.C = ((add_res_460) < (old_r6_458));
            ctx.V = (((int)((((old_r6_458) ^ (add_res_460))) & (((old_al_458) ^ (add_res_460))))) < 0);
            ctx.R1 = (uint)(add_res_460);
            Scheduler.Cycles += CPUTiming.JumpCycles(34051992, true);
            ctx.R14 = 34387963U;
            Recomp.PushActiveCall(34387962);
            Funcs.FUN_02079798(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387962)) return;
            }
            L_020CB7FA:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387936, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387968, 1, true);
            // FUN_020B40C0 receives the buffer in r0 and 0 in r1, the reverse order of the
            // previous call.
            ctx.R0 = (uint)ctx.R6;
            var old_r5_461 = ctx.R5;
            var old_al_461 = 0U;
            var add_res_463 = unchecked((uint)(old_r5_461 + old_al_461));
            ctx.N = (((int)add_res_463) < 0);
            ctx.Z = (add_res_463 == 0);
            ctx.C = ((add_res_463) < (old_r5_461));
            ctx.V = (((int)((((old_r5_461) ^ (add_res_463))) & (((old_al_461) ^ (add_res_463))))) < 0);
            ctx.R1 = (uint)(add_res_463);
            Scheduler.Cycles += CPUTiming.JumpCycles(34291904, true);
            ctx.R14 = 34387971U;
            Recomp.PushActiveCall(34387970);
            Funcs.FUN_020B40C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) {
                if (!Recomp.TryResumeAt(34387970)) return;
            }
            L_020CB802:
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387968, 2, true);
            var old_r4_464 = ctx.R4;
            var old_al_464 = 0U;
            // Tests the saved FUN_02032D04 result: zero skips FUN_020B46F8, and nonzero calls it
            // with whatever r0 and r1 FUN_020B40C0 left behind.
            var sub_res_465 = unchecked((uint)(old_r4_464 - old_al_464));
            ctx.N = (((int)sub_res_465) < 0);
            ctx.Z = (sub_res_465 == 0);
            ctx.C = (old_r4_464 >= old_al_464);
            ctx.V = (((int)((((old_r4_464) ^ (old_al_464))) & (((old_r4_464) ^ (sub_res_465))))) < 0);
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34387978, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387968, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34293496, true);
                ctx.R14 = 34387979U;
                Recomp.PushActiveCall(34387978);
                Funcs.FUN_020B46F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding) {
                    if (!Recomp.TryResumeAt(34387978)) return;
                }
            }
            L_020CB80A:
            uint r14_466;
            // The epilogue is a loop because a popped return address equal to this label's own
            // address re-runs it, releasing another 240 bytes and popping four more words.
            while (true) {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)34387968, 3, true);
                var mov_res_466 = 0U;
                ctx.N = (((int)mov_res_466) < 0);
                ctx.Z = (mov_res_466 == 0);
                ctx.R0 = (uint)(mov_res_466);
                ctx.R13 = (uint)(ctx.R13 + 240);
                var sp2 = (uint)ctx.R13;
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ea = sp2, 4, false);
                ctx.R4 = (uint)NTRModern.ARM9.Memory.Read32(ea = sp2);
                ctx.R5 = (uint)NTRModern.ARM9.Memory.Read32(ea = (uint)(sp2 + 4));
                ctx.R6 = (uint)NTRModern.ARM9.Memory.Read32(ea = (uint)(sp2 + 8));
                r14_466 = (uint)NTRModern.ARM9.Memory.Read32(ea = (uint)(sp2 + 12));
                ctx.R13 = (uint)(sp2 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_466, ((r14_466 & 1) != 0));
                if ((r14_466 & ~1UL) != returnAddress) {
                    if ((r14_466 & ~1UL) == (uint)34387978) {
                        continue;
                    }
                    // Same span check as in FUN_020CB774, here covering 78 bytes of this routine.
                    if ((((r14_466 & ~1UL) - (uint)34387906) < 78)) {
                        throw Recomp.JumpError(nameof(FUN_020CB7C0), (uint)34387982, r14_466);
                    }
                    var savedR14 = ctx.R14;
                    Recomp.IndirectJump(ctx, r14_466);
                    Recomp.TailJump(ctx, savedR14, returnAddress);
                }
                break;
            }
            // The Thumb bit is set from bit 0 of the popped return address, as in FUN_020CB774's
            // exit.
            ctx.WriteCPSR((((ctx.CPSR & ~(1U << 5)) | ((r14_466 & 1) << 5))), 0xFF);
            return;
        }

    }
}
