/*
 * Is a second entry into the same code as FUN_02018580, starting at 0x0201858C. It pushes the same
 * seven-register frame but sets R4 to 1, so R1 is copied into R0 after the static_0_020187FC call
 * if R4 is still nonzero then. The rest of the flow matches. If R2|R3 is zero, it restores the
 * frame and returns R0 and R1 unchanged. If R1|R3 is nonzero, it tail-calls static_0_02018444 with
 * the frame still pushed. Otherwise it moves R2 into R1 for the static_0_020187FC call. Its resume
 * points and return dispatch cover only block_2 at 0x020185A4 and block_3 at 0x020185B4.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

#nullable disable
#pragma warning disable IDE1006, CS0164, CS1061, CS9080
namespace RecompiledFuncs.ARM9;

// CFG order: $:0;$:253;$:2;$:366
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Original name: static_0_0201858C<para/>
        /// Address range: 0x0201858C - 0x020185C4
        /// </summary>
        public static void static_0_0201858C(LibRecomp.RecompContext ctx) {
            Recomp.NoteEntry(33654156u);
            // The entry LR without its Thumb bit. Both return paths compare the popped R14 against
            // it to tell a normal return from a jump.
            uint return_thumb_state_4 = ctx.R14 & 4294967294u;
            // An unwind resumes at block_2 or block_3 directly, bypassing the frame push and the
            // R4 = 1 setup.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33654180u)) goto block_2;
                if (Recomp.TakePendingResume(33654196u)) goto block_3;
            }
            // Fetch timing is computed from 0x02018580, not from this entry's own address, with a
            // count of four.
            Scheduler.Cycles += CPUTiming.FetchCycles(33654144u, 4, false);
            Recomp.NoteBlock(ctx, 33654156u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33654156u);
            // Same 28-byte frame layout as FUN_02018580, with R4 at SP-28 and R14 at SP-4; both
            // epilogues reload it in this order.
            uint r13_9 = ctx.R13;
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
            // R4 = 1 is what distinguishes this entry; FUN_02018580 stores 0 here. No jump
            // separates this from the R2|R3 test that follows.
            ctx.R4 = 1u;
            // Z is set only when R2 and R3 are both zero. In that case the frame is restored and
            // R0 and R1 return exactly as passed in.
            uint or_6 = ctx.R3 | ctx.R2;
            ctx.N = (int)(or_6) < 0;
            ctx.Z = or_6 == 0u;
            ctx.R5 = or_6;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33654180u, false);
            }
            else {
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
                // If the popped address differs from the entry LR, only 0x020185A4 maps to a local
                // block. Other addresses from 0x0201858E to 0x020185C7 throw a JumpError, and
                // anything else goes through IndirectJump and then TailJump.
                tbit_11 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tbit_11, (tbit_11 & 1u) != 0);
                if ((tbit_11 & 4294967294u) != return_thumb_state_4) {
                    if ((tbit_11 & 4294967294u) == 33654180u) goto block_2;
                    if ((tbit_11 & 4294967294u) - 33654158u < 58u) throw Recomp.JumpError("static_0_0201858C", 33654176u, tbit_11);
                    uint _saved_lr_3;
                    _saved_lr_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, tbit_11);
                    Recomp.TailJump(ctx, _saved_lr_3, return_thumb_state_4);
                }
                // Copies bit 0 of the return address into the CPSR T bit (bit 5) so the caller
                // resumes in the right state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0b11111111);
                return;
            }
        block_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33654176u, 2, false);
            // A nonzero R1 or R3 hands control to static_0_02018444 with the 28-byte frame still
            // on the stack and R14 still holding the entry LR.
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
            // With R1 and R3 both zero, R2 is moved into R1 before static_0_020187FC runs.
            ctx.R1 = ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654780u, false);
            // The return address 0x020185B4 is block_3, which is recorded as the active call so
            // that an unwind can resume there. If TryResumeAt fails, the function returns
            // immediately.
            ctx.R14 = 33654196u;
            Recomp.PushActiveCall(33654196u);
            Funcs.static_0_020187FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33654196u)) return;
        block_3:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33654176u, 3, false) + CPUTiming.FetchCycles(33654208u, 2, false);
            uint r4_24 = ctx.R4;
            uint _res_14 = r4_24 - 0u;
            // This is a compare of R4 with zero, so C is always true and V always false. Z alone
            // decides whether R1 is copied into R0.
            ctx.N = (int)(_res_14) < 0; ctx.Z = _res_14 == 0u; ctx.C = r4_24 >= 0u; ctx.V = (int)((r4_24 ^ 0u) & (r4_24 ^ _res_14)) < 0;
            if (!ctx.Z) {
                ctx.R0 = ctx.R1;
            }
            // R1 is cleared on both outcomes of the R4 test, before the frame is reloaded.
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
            // Same dispatch as the early return: block_2 is the only local target, and the range
            // check covers 0x0201858E up to 0x020185C8.
            if ((tbit_13 & 4294967294u) != return_thumb_state_4) {
                if ((tbit_13 & 4294967294u) == 33654180u) goto block_2;
                if ((tbit_13 & 4294967294u) - 33654158u < 58u) throw Recomp.JumpError("static_0_0201858C", 33654212u, tbit_13);
                uint _saved_lr_6;
                _saved_lr_6 = ctx.R14;
                Recomp.IndirectJump(ctx, tbit_13);
                Recomp.TailJump(ctx, _saved_lr_6, return_thumb_state_4);
            }
            // The T bit follows bit 0 of the reloaded R14, matching the state the caller expects.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (ctx.R14 & 1u) << 5, 0b11111111);
            return;
        }
    }
}
