/*
 * Runs the routine entered at 0x02018580. It saves R4–R7, R11, R12 and R14 in a 28-byte stack
 * frame and clears R4, then branches on R2|R3 and R1|R3. If R2 and R3 are both zero, it restores
 * the frame and returns with R0 and R1 as passed in. If R1 or R3 is nonzero, it hands off to
 * static_0_02018444. Otherwise it calls static_0_020187FC with R2 copied into R1, copies R1 into
 * R0 if R4 is nonzero on return, and clears R1. Each block charges its cycles to Scheduler.Cycles,
 * and the labelled blocks also serve as resume points after an unwind.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable disable
#pragma warning disable IDE1006, CS0164, CS1061, CS9080
namespace RecompiledFuncs.ARM9;

// CFG order: $:0;$:383;$:2;$:444
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Original name: FUN_02018580<para/>
        /// Address range: 0x02018580 - 0x020185C4
        /// </summary>
        public static void FUN_02018580(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(33654144u);
            // The entry LR with bit 0 (the Thumb bit) masked off. A popped return address equal to
            // this is a plain return to the caller; any other value is handled as a jump
            // elsewhere.
            uint return_thumb_state_4 = ctx.R14 & 4294967294u;
            // When re-entered after an unwind, execution jumps straight to the recorded block and
            // skips the register save and the R4 setup.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33654164u)) goto block_2;
                if (Recomp.TakePendingResume(33654180u)) goto block_3;
                if (Recomp.TakePendingResume(33654196u)) goto block_4;
            }
            // Charges fetch cycles for the first instructions, then lets the scheduler run pending
            // events once the running count reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(33654144u, 3, false);
            Recomp.NoteBlock(ctx, 33654144u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33654144u);
            uint r13_9 = ctx.R13;
            // R4 goes to SP-28 and R14 to SP-4. The reload order in both return paths matches this
            // layout, and SP is lowered only after the stores.
            uint r13_11 = r13_9 - 28u;
            Memory.Write32(r13_11, ctx.R4);
            Memory.Write32(r13_11 + 4u, ctx.R5);
            Memory.Write32(r13_11 + 8u, ctx.R6);
            Memory.Write32(r13_11 + 12u, ctx.R7);
            Memory.Write32(r13_11 + 16u, ctx.R11);
            Memory.Write32(r13_11 + 20u, ctx.R12);
            Memory.Write32(r13_11 + 24u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_11, 7, true);
            ctx.R13 = r13_9 - 28u;
            // R4 = 0 marks this entry. It is tested after the static_0_020187FC call to decide
            // whether R1 replaces R0; static_0_0201858C sets it to 1 instead.
            ctx.R4 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654164u, false);
        block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33654144u, 2, false);
            // Z is set only when R2 and R3 are both zero. For example, R2=0, R3=0 takes the early
            // return below, while R2=5, R3=0 continues to block_3.
            uint or_6 = ctx.R3 | ctx.R2;
            ctx.N = (int)(or_6) < 0;
            ctx.Z = or_6 == 0u;
            ctx.R5 = or_6;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33654180u, false);
            }
            else {
                // Zero case: the frame is restored and the function returns without writing R0 or
                // R1.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33654144u, 1, false) + CPUTiming.FetchCycles(33654176u, 1, false);
                uint r13_13 = ctx.R13;
                uint r13_15;
                r13_15 = r13_13;
                ctx.R4 = Memory.Read32(r13_15);
                ctx.R5 = Memory.Read32(r13_15 + 4u);
                ctx.R6 = Memory.Read32(r13_15 + 8u);
                ctx.R7 = Memory.Read32(r13_15 + 12u);
                ctx.R11 = Memory.Read32(r13_15 + 16u);
                ctx.R12 = Memory.Read32(r13_15 + 20u);
                ctx.R14 = Memory.Read32(r13_15 + 24u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_15, 7, false);
                ctx.R13 = r13_13 + 28u;
                uint tbit_11;
                // The popped R14 is compared with the entry LR. A differing value that names a
                // local block resumes there, one inside this function's own range raises a
                // JumpError, and any other is run as an indirect jump followed by a tail return to
                // the original caller.
                tbit_11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tbit_11, (tbit_11 & 1u) != 0);
                if ((tbit_11 & 4294967294u) != return_thumb_state_4) {
                    switch (tbit_11 & 4294967294u) {
                        case 33654164u: goto block_2;
                        case 33654180u: goto block_3;
                    }
                    // The window starts at 0x02018582 (entry + 2) and is 70 bytes long, so it ends
                    // just below 0x020185C8.
                    if ((tbit_11 & 4294967294u) - 33654146u < 70u) throw Recomp.JumpError("FUN_02018580", 33654176u, tbit_11);
                    uint _saved_lr_3;
                    _saved_lr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, tbit_11);
                    Recomp.TailJump(ctx, _saved_lr_3, return_thumb_state_4);
                }
                // Copies bit 0 of the return address into the CPSR T bit (bit 5), so a Thumb
                // caller resumes in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0b11111111);
                return;
            }
        block_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33654176u, 2, false);
            // Z means R1 and R3 are both zero. Any set bit in either sends control to
            // static_0_02018444 with the 28-byte frame still pushed and R14 still holding the
            // entry LR.
            uint or_3 = ctx.R1 | ctx.R3;
            ctx.N = (int)(or_3) < 0;
            ctx.Z = or_3 == 0u;
            ctx.R5 = or_3;
            uint t_lr_3;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33653828u, false);
                t_lr_3 = ctx.R14;
                Funcs.static_0_02018444(ctx);
                Recomp.TailJump(ctx, t_lr_3, return_thumb_state_4);
                return;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33654176u, 2, false);
            // Reached only when R1 and R3 are both zero; R2 is moved into R1 before the call.
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654780u, false);
            // R14 and the active-call record both point at block_4, so an unwind through the
            // callee can resume here through TryResumeAt. If it cannot, this function returns at
            // once.
            ctx.R14 = 33654196u;
            Recomp.PushActiveCall(33654196u);
            Funcs.static_0_020187FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33654196u)) return;
        block_4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33654176u, 3, false) + CPUTiming.FetchCycles(33654208u, 2, false);
            uint r4_24 = ctx.R4;
            uint _res_14 = r4_24 - 0u;
            // This is a compare of R4 with zero. C is always true because any unsigned value is >=
            // 0, and V is always false because R4 ^ R4 is zero.
            ctx.N = (int)(_res_14) < 0; ctx.Z = _res_14 == 0u; ctx.C = r4_24 >= 0u; ctx.V = (int)((r4_24 ^ 0u) & (r4_24 ^ _res_14)) < 0;
            if (!ctx.Z) {
                ctx.R0 = ctx.R1;
            }
            // R1 is cleared whichever register ends up in R0.
            ctx.R1 = 0u;
            uint r13_21 = ctx.R13;
            uint r13_23;
            r13_23 = r13_21;
            ctx.R4 = Memory.Read32(r13_23);
            ctx.R5 = Memory.Read32(r13_23 + 4u);
            ctx.R6 = Memory.Read32(r13_23 + 8u);
            ctx.R7 = Memory.Read32(r13_23 + 12u);
            ctx.R11 = Memory.Read32(r13_23 + 16u);
            ctx.R12 = Memory.Read32(r13_23 + 20u);
            ctx.R14 = Memory.Read32(r13_23 + 24u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_23, 7, false);
            ctx.R13 = r13_21 + 28u;
            uint tbit_13;
            tbit_13 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tbit_13, (tbit_13 & 1u) != 0);
            if ((tbit_13 & 4294967294u) != return_thumb_state_4) {
                switch (tbit_13 & 4294967294u) {
                    case 33654164u: goto block_2;
                    case 33654180u: goto block_3;
                }
                if ((tbit_13 & 4294967294u) - 33654146u < 70u) throw Recomp.JumpError("FUN_02018580", 33654212u, tbit_13);
                uint _saved_lr_6;
                _saved_lr_6 = ctx.R14;
                Recomp.IndirectJump(ctx, tbit_13);
                Recomp.TailJump(ctx, _saved_lr_6, return_thumb_state_4);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0b11111111);
            return;
        }
    }
}
