/*
 * Runs a recompiled Thumb routine that sums a signed total over a sequence of values produced by a
 * callback, and returns that total in R0. The object passed in R0 holds the callback pointer at
 * offset 4. Each nonzero value other than 10 goes through FUN_0201B6CC and then FUN_0201B6F8 to
 * reach a record, and the record's signed byte at offset 2, plus the spacing passed in R1, is
 * added to the total. When the loop ends, the routine may store the stack word the callback works
 * on (or 0) through the pointer passed in R3, and it removes one spacing from a positive total.
 * Control moves between address-numbered blocks inside a while/switch loop, where every block
 * charges cycles to Scheduler and resume and unwind checks let execution re-enter at a block after
 * a call.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Inputs are R0 = object, R1 = spacing added per value, R2 = first value of the stack word
        /// the callback is given, and R3 = an optional output pointer (0 means no store). R4
        /// through R7 and R3 are restored before return.
        /// </summary>
        public static void FUN_0201B728(LibRecomp.RecompContext ctx) {
            NoteEntry(33666856u);
            // Bit 0 is masked off so the popped return address can be compared against this value
            // whether or not its Thumb bit is set.
            var _return_target = ctx.R14 & 0xFFFFFFFE;
            uint block = 33666856u;
            // When a resume is pending, execution starts at the first listed block that claims it
            // instead of the entry block, so a call that unwound can continue from its return
            // point.
            if (HasPendingResume) {
                foreach (uint resumePoint in new uint[] { 33666876u, 33666880u, 33666890u, 33666902u, 33666908u, 33666920u, 33666924u, 33666938u, 33666940u, 33666944u, 33666950u }) {
                    if (TakePendingResume(resumePoint)) {
                        block = resumePoint;
                        break;
                    }
                }
            }
            // Holds the popped return address; it is read after the loop to set the Thumb bit, so
            // it must live outside the switch.
            uint temp_30 = 0u;
            // A block value of 0 ends the loop; each case sets the next block and breaks back
            // here.
            while (block != 0u) {
                switch (block) {
                    case 33666856u: {  // 0201B728
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666848u, 10, true);
                        NoteBlock(ctx, 33666856u);
                        // Pending scheduler events are handled before the block's work once the
                        // cycle count reaches the next event time.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33666856u);
                        uint sp = ctx.R13;
                        uint temp_0 = sp - 24;
                        // Six registers are pushed below SP in ascending order, with R14 highest,
                        // matching the pop in the final block.
                        Memory.Write32(temp_0, ctx.R3);
                        Memory.Write32(temp_0 + 4, ctx.R4);
                        Memory.Write32(temp_0 + 8, ctx.R5);
                        Memory.Write32(temp_0 + 12, ctx.R6);
                        Memory.Write32(temp_0 + 16, ctx.R7);
                        Memory.Write32(temp_0 + 20, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_0, 6, true);
                        ctx.R13 = sp - 24;
                        // Eight more bytes make two locals: [SP] holds the R3 output pointer, and
                        // [SP+4] holds the word whose address is passed to the callback.
                        ctx.R13 = ctx.R13 - 8;
                        ctx.R5 = ctx.R0;
                        // R7 keeps the callback pointer for both call sites, and R5 keeps the
                        // object across the helper calls.
                        ctx.R7 = Loads.Word(ctx.R5 + 4);
                        ctx.R0 = ctx.R13 + 4;
                        uint temp_1 = ctx.R1;
                        uint temp_2 = 0u;
                        uint temp_3 = temp_1 + temp_2;
                        ctx.C = temp_3 < temp_1;
                        ctx.V = (int)((temp_1 ^ temp_3) & (temp_2 ^ temp_3)) < 0;
                        // Adding 0 copies R1 into R6 and sets C and V; R6 keeps the spacing for
                        // the loop and the final adjustment.
                        ctx.R6 = temp_3;
                        Memory.Write32(ctx.R13, ctx.R3);
                        uint temp_4 = 0u;
                        ctx.N = (int)temp_4 < 0;
                        ctx.Z = temp_4 == 0;
                        // R4 is the running total, starting at 0; loading it sets Z and clears N.
                        ctx.R4 = temp_4;
                        Memory.Write32(ctx.R13 + 4, ctx.R2);
                        uint temp_5 = ctx.R7;
                        // The return address carries bit 0 set so the callee returns in Thumb
                        // state to the next block.
                        ctx.R14 = 33666877;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_5, (temp_5 & 1) != 0);
                        // Procedure call
                        ctx.R14 = 33666877;
                        // The callback is found through its address at run time; it receives SP+4
                        // in R0 and returns the next value in R0.
                        LookupFunc(temp_5)(ctx);
                        // After an unwinding call, the routine only continues when this block
                        // accepts the resume; otherwise it returns at once.
                        if (IsUnwinding && !TryResumeAt(33666876u)) return;
                        block = 33666876u;
                        break;
                    }
                    case 33666876u: {  // 0201B73C
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666848u, 2, true);
                        uint temp_6 = ctx.R0;
                        ctx.Z = temp_6 == 0;
                        ctx.R1 = temp_6;
                        // A zero first value skips the loop, leaving R1 = 0 and the total at 0.
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666924u, true);
                            block = 33666924u;
                        } else {
                            block = 33666880u;
                        }
                        break;
                    }
                    case 33666880u: {  // 0201B740
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 2, true);
                        NoteBlock(ctx, 33666880u);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 33666880u);
                        // A value of 10 ends the loop with R1 still 10, which later chooses
                        // whether the stack word is stored.
                        uint temp_7 = ctx.R1 - 10;
                        ctx.Z = temp_7 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666924u, true);
                            block = 33666924u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 3, true);
                        uint temp_8 = ctx.R5;
                        uint temp_9 = 0u;
                        uint temp_10 = temp_8 + temp_9;
                        ctx.N = (int)temp_10 < 0;
                        ctx.Z = temp_10 == 0;
                        ctx.C = temp_10 < temp_8;
                        ctx.V = (int)((temp_8 ^ temp_10) & (temp_9 ^ temp_10)) < 0;
                        ctx.R0 = temp_10;
                        // FUN_0201B6CC receives the object in R0 and the current value in R1.
                        Scheduler.Cycles += CPUTiming.JumpCycles(33666764u, true);
                        ctx.R14 = 33666891;
                        PushActiveCall(33666890u);
                        Funcs.FUN_0201B6CC(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(33666890u)) return;
                        block = 33666890u;
                        break;
                    }
                    case 33666890u: {  // 0201B74A
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 4, true);
                        ctx.R1 = ctx.R0;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(33666956u);
                        // 65535 is compared with the helper result; any other result is passed on
                        // unchanged as R1.
                        ctx.R0 = 65535;
                        uint temp_11 = ctx.R1 - ctx.R0;
                        ctx.Z = temp_11 == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666902u, true);
                        } else {
                            // On 65535, the halfword at offset 2 of the record that the object's
                            // first word points to is used as R1 instead.
                            Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 2, true);
                            ctx.R0 = Loads.Word(ctx.R5);
                            ctx.R1 = Loads.Halfword(ctx.R0 + 2);
                        }
                        block = 33666902u;
                        break;
                    }
                    case 33666902u: {  // 0201B756
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 3, true);
                        uint temp_12 = ctx.R5;
                        uint temp_13 = 0u;
                        uint temp_14 = temp_12 + temp_13;
                        ctx.N = (int)temp_14 < 0;
                        ctx.Z = temp_14 == 0;
                        ctx.C = temp_14 < temp_12;
                        ctx.V = (int)((temp_12 ^ temp_14) & (temp_13 ^ temp_14)) < 0;
                        ctx.R0 = temp_14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33666808u, true);
                        ctx.R14 = 33666909;
                        PushActiveCall(33666908u);
                        // FUN_0201B6F8 receives the object and the R1 chosen above, and returns an
                        // address in R0.
                        Funcs.FUN_0201B6F8(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(33666908u)) return;
                        block = 33666908u;
                        break;
                    }
                    case 33666908u: {  // 0201B75C
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666880u, 2, true) + CPUTiming.FetchCycles(33666912u, 4, true);
                        ctx.R1 = 2;
                        // The byte at offset 2 of the returned record is sign-extended, so values
                        // from 128 to 255 count as negative.
                        ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                        ctx.R0 = ctx.R6 + ctx.R0;
                        uint temp_15 = ctx.R4;
                        uint temp_16 = ctx.R0;
                        // Example: with spacing 1 and record bytes 5 then 7, the total goes 0 +
                        // (1+5) = 6, then 6 + (1+7) = 14.
                        uint temp_17 = temp_15 + temp_16;
                        ctx.N = (int)temp_17 < 0;
                        ctx.Z = temp_17 == 0;
                        ctx.C = temp_17 < temp_15;
                        ctx.V = (int)((temp_15 ^ temp_17) & (temp_16 ^ temp_17)) < 0;
                        ctx.R4 = temp_17;
                        // The callback is given the same stack word address again, so any change
                        // it made there carries into the next call.
                        ctx.R0 = ctx.R13 + 4;
                        uint temp_18 = ctx.R7;
                        ctx.R14 = 33666921;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_18, (temp_18 & 1) != 0);
                        // Procedure call
                        ctx.R14 = 33666921;
                        LookupFunc(temp_18)(ctx);
                        if (IsUnwinding && !TryResumeAt(33666920u)) return;
                        block = 33666920u;
                        break;
                    }
                    case 33666920u: {  // 0201B768
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 2, true);
                        uint temp_19 = ctx.R0;
                        ctx.Z = temp_19 == 0;
                        ctx.R1 = temp_19;
                        // A nonzero value starts another pass at the test for 10; zero leaves the
                        // loop with R1 = 0.
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666880u, true);
                            block = 33666880u;
                        } else {
                            block = 33666924u;
                        }
                        break;
                    }
                    case 33666924u: {  // 0201B76C
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 3, true);
                        // The output pointer saved from R3 is reloaded; when it is 0, nothing is
                        // stored.
                        ctx.R0 = Loads.Word(ctx.R13);
                        uint temp_20 = ctx.R0;
                        ctx.Z = temp_20 == 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666944u, true);
                            block = 33666944u;
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 2, true);
                        // Only when the loop stopped on 10 is the current stack word stored; when
                        // it stopped on 0, 0 is stored.
                        uint temp_21 = ctx.R1 - 10;
                        ctx.Z = temp_21 == 0;
                        if (!ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666938u, true);
                            block = 33666938u;
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 2, true);
                            ctx.R1 = Loads.Word(ctx.R13 + 4);
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666940u, true);
                            block = 33666940u;
                        }
                        break;
                    }
                    case 33666938u: {  // 0201B77A
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 1, true);
                        ctx.R1 = 0;
                        block = 33666940u;
                        break;
                    }
                    case 33666940u: {  // 0201B77C
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666912u, 2, true);
                        ctx.R0 = Loads.Word(ctx.R13);
                        // The chosen value is written as a full word at the output pointer.
                        Memory.Write32(ctx.R0, ctx.R1);
                        block = 33666944u;
                        break;
                    }
                    case 33666944u: {  // 0201B780
                        Scheduler.Cycles += CPUTiming.FetchCycles(33666944u, 2, true);
                        uint temp_22 = ctx.R4;
                        uint temp_23 = 0u;
                        uint temp_24 = temp_22 - temp_23;
                        ctx.N = (int)temp_24 < 0;
                        ctx.Z = temp_24 == 0;
                        ctx.V = (int)((temp_22 ^ temp_23) & (temp_22 ^ temp_24)) < 0;
                        // This is a signed "total <= 0" test; only a positive total goes on to the
                        // subtraction.
                        if (ctx.Z || ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33666950u, true);
                        } else {
                            Scheduler.Cycles += CPUTiming.FetchCycles(33666944u, 1, true);
                            // One spacing is taken off a positive total: 14 with spacing 1 becomes
                            // 13, while a total of 0 from an empty sequence stays 0.
                            ctx.R4 = ctx.R4 - ctx.R6;
                        }
                        block = 33666950u;
                        break;
                    }
                    case 33666950u: {  // 0201B786
                        // The extra single cycle is charged on top of the fetch cost of this
                        // block.
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33666944u, 3, true);
                        uint temp_25 = ctx.R4;
                        uint temp_26 = 0u;
                        uint temp_27 = temp_25 + temp_26;
                        ctx.N = (int)temp_27 < 0;
                        ctx.Z = temp_27 == 0;
                        ctx.C = temp_27 < temp_25;
                        ctx.V = (int)((temp_25 ^ temp_27) & (temp_26 ^ temp_27)) < 0;
                        ctx.R0 = temp_27;
                        // The locals are dropped first, so SP points at the pushed registers when
                        // they are read back.
                        ctx.R13 = ctx.R13 + 8;
                        uint temp_28 = ctx.R13;
                        uint temp_29 = temp_28;
                        ctx.R3 = Memory.Read32(temp_29);
                        ctx.R4 = Memory.Read32(temp_29 + 4);
                        ctx.R5 = Memory.Read32(temp_29 + 8);
                        ctx.R6 = Memory.Read32(temp_29 + 12);
                        ctx.R7 = Memory.Read32(temp_29 + 16);
                        // The pushed R14 value is kept apart rather than written to PC, so it can
                        // be routed below.
                        temp_30 = Memory.Read32(temp_29 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_29, 6, false);
                        ctx.R13 = temp_28 + 24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(temp_30, (temp_30 & 1) != 0);
                        // The usual return, to the caller's own address, ends the loop and leaves
                        // R0 as the result.
                        if ((temp_30 & 0xFFFFFFFE) == _return_target) {
                            block = 0u;
                            break;
                        }
                        uint temp_31 = temp_30 & 0xFFFFFFFE;
                        // A popped address equal to a block start in this routine continues the
                        // loop at that block.
                        switch (temp_31) {
                            case 33666876u:
                            case 33666880u:
                            case 33666902u:
                            case 33666920u:
                            case 33666924u:
                            case 33666938u:
                            case 33666940u:
                            case 33666944u:
                            case 33666950u:
                                block = temp_31;
                                continue;
                        }
                        // Any other address from 33666858 to 33666959 falls inside this routine
                        // but not at a block start, so it raises a jump error with the address.
                        if (temp_31 - 33666858u < 102u) throw JumpError("FUN_0201B728", 33666954u, temp_30);
                        uint temp_32 = ctx.R14;
                        // Addresses outside the routine are dispatched as an indirect jump, and
                        // then the routine finishes as a tail jump toward its own return target.
                        IndirectJump(ctx, temp_30);
                        TailJump(ctx, temp_32, _return_target);
                        block = 0u;
                        break;
                    }
                }
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the popped return address, so the
            // state matches the mode of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((temp_30 & 0x00000001) << 5), 0xFF);
        }
    }
}
