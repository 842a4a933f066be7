/*
 * Five ARM9 routines are emulated here as static methods that share one RecompContext holding
 * registers, flags and CPSR. They read and write emulated memory and add each instruction's cost
 * to the global scheduler cycle counter. Each routine records its entry and services pending
 * scheduler events once the counter reaches NextEvent. Most routines then save registers to the
 * emulated stack through R13 and call other routines after loading R14 with the return address.
 * Calls are bracketed by PushActiveCall and PopActiveCall, so an unwind can stop at a call or pass
 * upward, and a later re-entry with a pending resume jumps straight to the label after the
 * matching call. Each routine ends by comparing its return target with the R14 it was entered
 * with, and returns, branches inside itself, raises a jump error or hands off to an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 02004a38
        /// Recompiled function for 0x02004A38.
        /// </summary>
        public static void FUN_02004A38(RecompContext ctx)
        {
            // Records entry at the routine's own address, written in decimal; every numeric
            // address argument in this method uses the same decimal form.
            LibRecomp.ARM9.Recomp.NoteEntry(33573432);
            // The entry return address with bit 0 cleared; each exit compares its target, also
            // with bit 0 cleared, against this, so a caller in Thumb state (odd R14) still
            // matches. For example, R14 = 33558069 gives 33558068.
            var lr_entry_002 = ctx.R14 & ~1u;
            
            // Resume from nested-call unwind (ARM9)
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Each key is the return address loaded into R14 before one of the calls below. A
                // match resumes right after that call and skips the register push, and only the
                // first matching key is taken.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573464))
                {
                    goto resume_033;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573472))
                {
                    goto resume_034;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573484))
                {
                    goto resume_035;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573504))
                {
                    goto resume_036;
                }
            }
            // The first block's fetch cost is added before any of its work, so the event check
            // just below already sees it.
            global::NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33573408, 2, false) + LibRecomp.ARM9.CPUTiming.FetchCycles(33573440, 3, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573432);
            // Events are serviced only at block starts, once accumulated cycles reach the
            // scheduler's next event time.
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573432);
            }
            // Pushes R3, R4, R5 and R14 as four consecutive words below the stack pointer, lowest
            // address first, then lowers R13 by 16; both exits read them back in the same order.
            var tmp_i0_23 = ctx.R13;
            var tmp_i1_20 = tmp_i0_23 - 16;
            var tmp_i2_19 = tmp_i1_20;
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_19, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_19 + 4, ctx.R4);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_19 + 8, ctx.R5);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_19 + 12, ctx.R14);
            // The four-word store is costed as one sequential burst, so the saving for consecutive
            // accesses is subtracted from the counter.
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i2_19, 4, true);
            ctx.R13 = tmp_i0_23 - 16;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573508);
            // R0 holds a fixed address whose halfword acts as a guard: a nonzero value sends the
            // routine straight to its exit, and the zero path sets it to 1 before doing anything
            // else.
            ctx.R0 = 34684404;
            ctx.R1 = Loads.Halfword(ctx.R0);
            // Comparison with zero: only N and Z depend on the value. C always comes out set
            // because any unsigned value is at least 0, and V always comes out clear because the
            // xor terms reduce to x & 0.
            var tmp_cmp_i = ctx.R1;
            var tmp_sub_i = 0u;
            var tmp_diff_i = tmp_cmp_i - tmp_sub_i;
            ctx.N = (int)tmp_diff_i < 0;
            ctx.Z = (tmp_diff_i) == 0;
            ctx.C = tmp_cmp_i >= tmp_sub_i;
            ctx.V = ((int)((tmp_cmp_i ^ tmp_sub_i) & (tmp_cmp_i ^ tmp_diff_i))) < 0;
            // Early exit when the guard is already nonzero: the saved registers are restored and
            // nothing else is done.
            if (!ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += 1;
                var tmp_i0_24 = ctx.R13;
                var tmp_i1_21 = tmp_i0_24;
                ctx.R3 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_21);
                ctx.R4 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_21 + 4);
                ctx.R5 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_21 + 8);
                var tmp_mem_r = global::NTRModern.ARM9.Memory.Read32(tmp_i1_21 + 12);
                global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i1_21, 4, false);
                ctx.R13 = tmp_i0_24 + 16;
                global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_mem_r, (tmp_mem_r & 1) != 0);
                // A target equal to the entry return address is the normal return; any other
                // target is handled as a branch.
                if ((tmp_mem_r & 4294967294u) != lr_entry_002)
                {
                    // 33573472 is the head of the retry loop below, so a return into it continues
                    // at that label inside this routine.
                    if ((tmp_mem_r & 4294967294u) == 33573472)
                    {
                        goto resume_034;
                    }
                    // The unsigned subtraction folds both bounds into one test, so targets from
                    // 33573434 to 33573515 lie inside this routine and raise a jump error. The
                    // entry address 33573432 wraps to 4294967294 and passes, while 33573500 gives
                    // 66 and throws.
                    if ((tmp_mem_r & ~1u) - 33573434u <= 81u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004A38", 33573448u, tmp_mem_r);
                    }
                    
                    // R14 is captured before IndirectJump runs so TailJump gets the link value as
                    // it stood at the branch, along with the entry return address.
                    var __tailRet = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_mem_r);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_002);
                }
                // Copies bit 0 of the popped return address into CPSR bit 5 (the Thumb bit), so
                // execution continues in the state the return address selects. All other CPSR bits
                // are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_mem_r & 1u) << 5), 255);
                return;
            }
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573440, 3, false);
            ctx.R1 = 1;
            // The guard is set to 1 before the first call, so any entry after this point takes the
            // early exit.
            global::NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33578800, true);
            
            // This return address must match both the PushActiveCall key and the pending-resume
            // key at entry, or a resume cannot land on the label after the call.
            ctx.R14 = 33573464;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573464);
            Funcs.FUN_02005F30(ctx);
            // If an unwind is in progress, TryResumeAt either stops it at this return address, or
            // the routine leaves at once without running the code that follows.
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573464)) return;
            resume_033:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573440, 2, false);
            // The arguments 12 and 1 are kept in R5 and R4 and copied into R0 and R1 on every loop
            // pass, because FUN_0200602C's result comes back in R0.
            ctx.R5 = 12;
            ctx.R4 = 1;
            // The loop head is also reached from the pending-resume check and from a return
            // branch, so it records its own block and checks events on every pass.
            resume_034:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573472, 3, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573472);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573472);
            }
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33579052, true);
            
            ctx.R14 = 33573484;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573484);
            Funcs.FUN_0200602C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573484)) return;
            resume_035:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573472, 2, false);
            var tmp_cmp_i0_01 = ctx.R0;
            var tmp_sub_i1_04 = 0u;
            var tmp_diff_i2_04 = tmp_cmp_i0_01 - tmp_sub_i1_04;
            ctx.N = (int)tmp_diff_i2_04 < 0;
            ctx.Z = (tmp_diff_i2_04) == 0;
            ctx.C = tmp_cmp_i0_01 >= tmp_sub_i1_04;
            ctx.V = ((int)((tmp_cmp_i0_01 ^ tmp_sub_i1_04) & (tmp_cmp_i0_01 ^ tmp_diff_i2_04))) < 0;
            // A zero result repeats the FUN_0200602C call with the same arguments, 12 and 1, until
            // it returns nonzero; the shown code sets no pass limit.
            if (ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33573472, false);
                goto resume_034;
            }
            
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573472, 3, false);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573512);
            // Second argument for FUN_02005FE0; the first is 12, taken again from R5.
            ctx.R1 = 33565889;
            ctx.R0 = ctx.R5;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33578976, true);
            
            ctx.R14 = 33573504;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573504);
            Funcs.FUN_02005FE0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573504)) return;
            resume_036:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33573504, 1, false);
            // Normal exit: restores R3, R4 and R5 from the same four-word frame, takes the saved
            // R14 as the return target and raises R13 by 16.
            var tmp_i0_25 = ctx.R13;
            var tmp_i1_22 = tmp_i0_25;
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_22);
            ctx.R4 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_22 + 4);
            ctx.R5 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_22 + 8);
            var tmp_mem_r0 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_22 + 12);
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i1_22, 4, false);
            ctx.R13 = tmp_i0_25 + 16;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_mem_r0, (tmp_mem_r0 & 1) != 0);
            // The loop-head branch and range test match the early exit, and only the reported site
            // address differs.
            if ((tmp_mem_r0 & 4294967294u) != lr_entry_002)
            {
                if ((tmp_mem_r0 & 4294967294u) == 33573472)
                {
                    goto resume_034;
                }
                if ((tmp_mem_r0 & ~1u) - 33573434u <= 81u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004A38", 33573504u, tmp_mem_r0);
                }
                
                var __tailRet = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_mem_r0);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_002);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_mem_r0 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// Address: 02004a8c
        /// Recompiled function for 0x02004A8C.
        /// </summary>
        public static void FUN_02004A8C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33573516);
            // Entry return address with bit 0 cleared, compared at the single exit below.
            var lr_entry_003 = ctx.R14 & ~1u;
            
            // Resume from nested-call unwind (ARM9)
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Eight resume keys, one per call below, listed in call order.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573544))
                {
                    goto resume_037;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573548))
                {
                    goto resume_038;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573560))
                {
                    goto resume_039;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573568))
                {
                    goto resume_040;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573576))
                {
                    goto resume_041;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573580))
                {
                    goto resume_042;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573596))
                {
                    goto resume_043;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573600))
                {
                    goto resume_044;
                }
            }
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573504, 5, false) + CPUTiming.FetchCycles(33573536, 1, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573516);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573516);
            }
            // Pushes R4 and R14 as an 8-byte frame so that R4 can hold the incoming R0 across all
            // the calls.
            var tmp_i0_26 = ctx.R13;
            var tmp_i1_23 = tmp_i0_26 - 8;
            var tmp_i2_20 = tmp_i1_23;
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_20, ctx.R4);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_20 + 4, ctx.R14);
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i2_20, 2, true);
            ctx.R13 = tmp_i0_26 - 8;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573604);
            ctx.R1 = 50330688;
            // The argument is moved to R4 before R0 is reused; it is stored to a fixed address
            // after the fifth call.
            ctx.R4 = ctx.R0;
            // Reads a halfword from a fixed address and compares it with 2; any other value skips
            // FUN_02004C7C and goes straight to the FUN_02002F08 call.
            ctx.R0 = Loads.Halfword(ctx.R1);
            var tmp_cmp_i = ctx.R0;
            var tmp_sub_i = 2u;
            var tmp_diff_i = tmp_cmp_i - tmp_sub_i;
            // For example, a halfword of 2 gives difference 0 and sets Z. A value of 1 gives
            // 4294967295, which sets N and clears C because 1 < 2.
            ctx.N = (int)tmp_diff_i < 0;
            ctx.Z = (tmp_diff_i) == 0;
            ctx.C = tmp_cmp_i >= tmp_sub_i;
            ctx.V = ((int)((tmp_cmp_i ^ tmp_sub_i) & (tmp_cmp_i ^ tmp_diff_i))) < 0;
            if (!ctx.Z)
            {
                global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33573544, false);
                goto resume_037;
            }
            
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573536, 1, false);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33574012, true);
            
            ctx.R14 = 33573544;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573544);
            Funcs.FUN_02004C7C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573544)) return;
            // This label is both the branch target for the skipped call and a resume point.
            resume_037:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573536, 1, false);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33566472, false);
            
            ctx.R14 = 33573548;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573548);
            Funcs.FUN_02002F08(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573548)) return;
            resume_038:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573536, 3, false);
            // Shifting an unsigned value left then right by 16 keeps only the low 16 bits of
            // FUN_02002F08's result. For example, 0x12345678 becomes 0x5678, which is then passed
            // to FUN_020099AC.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33593772, true);
            
            ctx.R14 = 33573560;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573560);
            Funcs.FUN_020099AC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573560)) return;
            resume_039:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573536, 2, false);
            // Fixed argument 262144 for FUN_02002C00.
            ctx.R0 = 262144;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33565696, true);
            
            ctx.R14 = 33573568;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573568);
            Funcs.FUN_02002C00(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573568)) return;
            resume_040:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573568, 2, false);
            // All bits set, as the argument for FUN_02002C68.
            ctx.R0 = 4294967295;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33565800, true);
            
            ctx.R14 = 33573576;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573576);
            Funcs.FUN_02002C68(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573576)) return;
            resume_041:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573568, 1, false);
            // R0 is not reloaded here, so FUN_020050A0 receives whatever R0 FUN_02002C68 left.
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33575072, true);
            
            ctx.R14 = 33573580;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573580);
            Funcs.FUN_020050A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573580)) return;
            resume_042:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573568, 4, false);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573608);
            // R1 gets a fixed address and the saved argument in R4 is written there as a full
            // word. R0 = 16 is loaded first but only serves as the argument for FUN_02002CE4.
            ctx.R1 = 50330656;
            ctx.R0 = 16;
            global::NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R4);
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33565924, true);
            
            ctx.R14 = 33573596;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573596);
            Funcs.FUN_02002CE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573596)) return;
            resume_043:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573568, 1, false);
            // This call is charged a flat 2 cycles instead of a JumpCycles cost.
            global::NTRModern.ARM9.Scheduler.Cycles += 2;
            
            ctx.R14 = 33573600;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573600);
            Funcs.FUN_01FF9420(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573600)) return;
            resume_044:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33573600, 1, false);
            // Pops R4 and the return target from the 8-byte frame and raises R13 by 8.
            var tmp_i0_27 = ctx.R13;
            var tmp_i1_24 = tmp_i0_27;
            ctx.R4 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_24);
            var tmp_mem_r1 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_24 + 4);
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i1_24, 2, false);
            ctx.R13 = tmp_i0_27 + 8;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_mem_r1, (tmp_mem_r1 & 1) != 0);
            if ((tmp_mem_r1 & 4294967294u) != lr_entry_003)
            {
                // A return into 33573544, just after the FUN_02004C7C call site, continues at that
                // label inside this routine.
                if ((tmp_mem_r1 & 4294967294u) == 33573544)
                {
                    goto resume_037;
                }
                // Targets 33573518 through 33573611 fall inside this routine and throw; lower
                // targets wrap to large unsigned values and pass through.
                if ((tmp_mem_r1 & ~1u) - 33573518u <= 93u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004A8C", 33573600u, tmp_mem_r1);
                }
                
                var __tailRet = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_mem_r1);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_003);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_mem_r1 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// Address: 02004aec
        /// Recompiled function for 0x02004AEC.
        /// </summary>
        public static void FUN_02004AEC(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33573612);
            var lr_entry_004 = ctx.R14 & ~1u;
            // This routine has no frame and no calls: it only sets up registers and leaves through
            // R3.
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573600, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573612);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573612);
            }
            // Adding zero copies R0 into R1. C and V are computed but always end clear, since x +
            // 0 never wraps and the V term contains x ^ x = 0.
            var tmp_cmp_i = ctx.R0;
            var tmp_sub_i = 0u;
            var tmp_diff_i = tmp_cmp_i + tmp_sub_i;
            ctx.C = tmp_diff_i < tmp_cmp_i;
            ctx.V = ((int)((tmp_cmp_i ^ tmp_diff_i) & (tmp_sub_i ^ tmp_diff_i))) < 0;
            ctx.R1 = tmp_diff_i;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573624);
            // The exit receives R0 = a fixed address, R1 = the caller's original R0 and R2 = 6.
            ctx.R0 = 50330868;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573628);
            ctx.R3 = 33528416;
            // Loading the constant 6 sets N and Z from it, so both always end clear.
            var tmp_cmp_i1_05 = 6;
            ctx.N = (int)tmp_cmp_i1_05 < 0;
            ctx.Z = tmp_cmp_i1_05 == 0;
            ctx.R2 = 6;
            
            // The exit branches to R3, not R14, so control goes through IndirectJump to 33528416
            // unless that value happens to equal the entry return address.
            var tmp_r2 = ctx.R3;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_r2, (tmp_r2 & 1) != 0);
            if ((tmp_r2 & 4294967294u) != lr_entry_004)
            {
                // With R3 at 33528416, the difference 33528416 - 33573614 wraps to 4294922098, far
                // above 17, so this throw is not reached with the value loaded above.
                if ((tmp_r2 & ~1u) - 33573614u <= 17u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004AEC", 33573620u, tmp_r2);
                }
                
                var __tailRet = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_r2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_004);
            }
            // Here the state bit is taken from R14 rather than from the branch target in R3.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// Address: 02004b00
        /// Recompiled function for 0x02004B00.
        /// </summary>
        public static void FUN_02004B00(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33573632);
            var lr_entry_005 = ctx.R14 & ~1u;
            
            // Resume from nested-call unwind (ARM9)
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // Two resume keys, one for each call to FUN_01FF97B4.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573692))
                {
                    goto resume_045;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33573706))
                {
                    goto resume_046;
                }
            }
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573632, 16, true) + CPUTiming.FetchCycles(33573664, 14, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573632);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573632);
            }
            // Pushes R3, R4, R5 and R14 as a 16-byte frame; R4 and R5 then hold the two base
            // pointers across both calls.
            var tmp_i0_28 = ctx.R13;
            var tmp_i1_25 = tmp_i0_28 - 16;
            var tmp_i2_21 = tmp_i1_25;
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_21, ctx.R3);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_21 + 4, ctx.R4);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_21 + 8, ctx.R5);
            global::NTRModern.ARM9.Memory.Write32(tmp_i2_21 + 12, ctx.R14);
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i2_21, 4, true);
            ctx.R13 = tmp_i0_28 - 16;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(33573716);
            // R4 is the base of a fixed source block and R5 the caller's destination pointer from
            // R0. The code below copies chosen source fields to destination offsets.
            ctx.R4 = 50330752;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 100;
            ctx.R0 = Loads.Halfword(ctx.R0);
            ctx.R2 = 20;
            // Shifting left then right by 29 keeps the low 3 bits of the halfword at source+100.
            // For example, 0x000D becomes 5, which is stored as the byte at destination+0.
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 29;
            global::NTRModern.ARM9.Memory.Write8(ctx.R5, (byte)ctx.R0);
            ctx.R0 = global::NTRModern.ARM9.Memory.Read8(ctx.R4 + 2);
            // Keeps the low 4 bits of the byte at source+2; for example 0xA7 becomes 7, stored at
            // destination+1.
            ctx.R0 = ctx.R0 << 28;
            ctx.R0 = ctx.R0 >> 28;
            global::NTRModern.ARM9.Memory.Write8(ctx.R5 + 1, (byte)ctx.R0);
            // The bytes at source+3 and source+4 are copied unchanged to destination+2 and
            // destination+3.
            ctx.R0 = global::NTRModern.ARM9.Memory.Read8(ctx.R4 + 3);
            global::NTRModern.ARM9.Memory.Write8(ctx.R5 + 2, (byte)ctx.R0);
            ctx.R0 = global::NTRModern.ARM9.Memory.Read8(ctx.R4 + 4);
            global::NTRModern.ARM9.Memory.Write8(ctx.R5 + 3, (byte)ctx.R0);
            // A byte read is stored as a halfword: source+26 goes to destination+26, and source+80
            // goes to destination+82.
            ctx.R0 = global::NTRModern.ARM9.Memory.Read8(ctx.R4 + 26);
            global::NTRModern.ARM9.Memory.Write16(ctx.R5 + 26, (ushort)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 80;
            ctx.R1 = global::NTRModern.ARM9.Memory.Read8(ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 82;
            global::NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Arguments for the first FUN_01FF97B4 call: R0 = source+6, R1 = destination+4, R2 =
            // 20.
            ctx.R0 = ctx.R4 + 6;
            var tmp_r10 = ctx.R5;
            var tmp_sub_i = 4u;
            var tmp_diff_i = tmp_r10 + tmp_sub_i;
            ctx.N = (int)tmp_diff_i < 0;
            ctx.Z = (tmp_diff_i) == 0;
            ctx.C = tmp_diff_i < tmp_r10;
            ctx.V = ((int)((tmp_r10 ^ tmp_diff_i) & (tmp_sub_i ^ tmp_diff_i))) < 0;
            ctx.R1 = tmp_diff_i;
            // Both FUN_01FF97B4 calls are charged a flat 2 cycles.
            global::NTRModern.ARM9.Scheduler.Cycles += 2;
            
            // R14 holds 33573693 with bit 0 set, while the active-call and resume keys use
            // 33573692. Clearing bit 0, as the entry code does with R14, yields the same value.
            ctx.R14 = 33573693;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573692);
            Funcs.FUN_01FF97B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573692)) return;
            resume_045:
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573664, 2, true) + CPUTiming.FetchCycles(33573696, 5, true);
            // Second call arguments: R0 = source+28 (R4 is advanced in place), R1 =
            // destination+28, R2 = 52.
            ctx.R4 = ctx.R4 + 28;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R4;
            var tmp_r11 = ctx.R1;
            var tmp_sub_i1_05 = 28u;
            var tmp_diff_i2_05 = tmp_r11 + tmp_sub_i1_05;
            ctx.C = tmp_diff_i2_05 < tmp_r11;
            ctx.V = ((int)((tmp_r11 ^ tmp_diff_i2_05) & (tmp_sub_i1_05 ^ tmp_diff_i2_05))) < 0;
            ctx.R1 = tmp_diff_i2_05;
            var tmp_cmp_i0_02 = 52;
            ctx.N = (int)tmp_cmp_i0_02 < 0;
            ctx.Z = tmp_cmp_i0_02 == 0;
            ctx.R2 = 52;
            global::NTRModern.ARM9.Scheduler.Cycles += 2;
            
            ctx.R14 = 33573707;
            LibRecomp.ARM9.Recomp.PushActiveCall(33573706);
            Funcs.FUN_01FF97B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33573706)) return;
            resume_046:
            global::NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33573696, 5, true);
            // Clears the halfwords at destination+24 and destination+80. The advanced R5 is
            // replaced by the pop right after, so it is not used further.
            ctx.R0 = 0;
            global::NTRModern.ARM9.Memory.Write16(ctx.R5 + 24, (ushort)ctx.R0);
            var tmp_r12 = ctx.R5;
            var tmp_sub_i2_04 = 80u;
            var tmp_diff_i3_04 = tmp_r12 + tmp_sub_i2_04;
            ctx.N = (int)tmp_diff_i3_04 < 0;
            ctx.Z = (tmp_diff_i3_04) == 0;
            ctx.C = tmp_diff_i3_04 < tmp_r12;
            ctx.V = ((int)((tmp_r12 ^ tmp_diff_i3_04) & (tmp_sub_i2_04 ^ tmp_diff_i3_04))) < 0;
            ctx.R5 = tmp_diff_i3_04;
            global::NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
            var tmp_i0_29 = ctx.R13;
            var tmp_i1_26 = tmp_i0_29;
            // Pops R3, R4 and R5 from the 16-byte frame, takes the saved R14 as the return target
            // and raises R13 by 16.
            ctx.R3 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_26);
            ctx.R4 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_26 + 4);
            ctx.R5 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_26 + 8);
            var tmp_mem_r2 = global::NTRModern.ARM9.Memory.Read32(tmp_i1_26 + 12);
            global::NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_i1_26, 4, false);
            ctx.R13 = tmp_i0_29 + 16;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_mem_r2, (tmp_mem_r2 & 1) != 0);
            if ((tmp_mem_r2 & 4294967294u) != lr_entry_005)
            {
                // Targets 33573634 through 33573719 lie inside this routine and throw; lower
                // targets wrap and pass through.
                if ((tmp_mem_r2 & ~1u) - 33573634u <= 85u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004B00", 33573714u, tmp_mem_r2);
                }
                
                var __tailRet = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_mem_r2);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_005);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp_mem_r2 & 1u) << 5), 255);
        }
        
        /// <summary>
        /// Address: 02004b58
        /// Recompiled function for 0x02004B58.
        /// </summary>
        public static void FUN_02004B58(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33573720);
            var lr_entry_006 = ctx.R14 & ~1u;
            // A single block with no frame, no calls and no resume keys.
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(33573696, 2, false);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33573720);
            if (global::NTRModern.ARM9.Scheduler.Cycles >= global::NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33573720);
            }
            // R0 becomes its own count of leading zero bits: 0 gives 32, 1 gives 31 and 0x80000000
            // gives 0. The routine then returns through R14 unchanged.
            ctx.R0 = (uint)System.Numerics.BitOperations.LeadingZeroCount(ctx.R0);
            var tmp_rel_i = ctx.R14;
            global::NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmp_rel_i, (tmp_rel_i & 1) != 0);
            if ((tmp_rel_i & 4294967294u) != lr_entry_006)
            {
                // Only targets 33573722 through 33573727 count as inside this short routine and
                // throw.
                if ((tmp_rel_i & ~1u) - 33573722u <= 5u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02004B58", 33573724u, tmp_rel_i);
                }
                
                var __tailRet = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_rel_i);
                LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, lr_entry_006);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 255);
        }
    }
}
