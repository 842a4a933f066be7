/*
 * Three Thumb routines over one object whose address arrives in R0; each keeps that address in R4
 * (saved on the emulated stack with the return address) and returns it in R0. FUN_020D5D20 sets
 * the object up: it stores 0x021135C0 in the first word, records the object's address at
 * 0x0227AE64, zeroes a set of fields that includes the words at 0xC4, 0xC8, 0xCC, 0xD0 and 0x62C,
 * then calls FUN_02004AEC on the member at offset 0xBC. FUN_020D5C6C and FUN_020D5CC4 store the
 * same first word and clear 0x62C, then handle each of those four words that is nonzero. The word
 * at 0xCC goes through a function pointer found through it; the others are passed to FUN_02026CE8.
 * FUN_020D5CC4 then also calls FUN_0205799C on the object. Every call site has a label so an
 * unwinding or resumed run can re-enter just after it, and cycles are charged to Scheduler.Cycles
 * as the emulated code would spend them.
 */
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static unsafe void FUN_020D5C6C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D5C6Cu);
            // The Thumb bit is cleared so the entry return address can be compared with the masked
            // popped value in the epilogue, whatever state the caller was in.
            uint _return_addr = ctx.R14 & ~1u;
            // A pending resume enters directly at the label just after the matching call and skips
            // the prologue, since the stack frame and R4 were already set up before the run was
            // suspended.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D5C8Cu)) goto L_020D5C8C;
                if (Recomp.TakePendingResume(0x020D5C9Au)) goto L_020D5C9A;
                if (Recomp.TakePendingResume(0x020D5CA8u)) goto L_020D5CA8;
                if (Recomp.TakePendingResume(0x020D5CB6u)) goto L_020D5CB6;
            }
            // Fetch cost is charged per 32-byte aligned region: 0x020D5C6C up to 0x020D5C80 is 20
            // bytes, which is 10 two-byte Thumb instructions; 2 more come from the region at
            // 0x020D5C80, making 12 for this block.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C60u, 10, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 2, true);
            Recomp.NoteBlock(ctx, 0x020D5C6Cu);
            // Pending scheduler events are serviced before the block's memory effects once the
            // cycle count reaches the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5C6Cu);
            // This is a push of R4 and the return address. R4 goes to SP-8 and R14 to SP-4, and SP
            // is lowered only after both stores, so the epilogue finds them at SP and SP+4.
            uint r13_2_w = ctx.R13;
            uint temp_r13_2 = r13_2_w - 8;
            Memory.Write32(temp_r13_2, ctx.R4);
            Memory.Write32(temp_r13_2 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_2, 2, true);
            ctx.R13 = r13_2_w - 8;
            // The object address is kept in R4 because R0 is overwritten below by constants,
            // loaded fields and the calls' results.
            ctx.R4 = ctx.R0;
            // This charges the literal-pool read that supplies the constant placed in R0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5CBCu);
            ctx.R0 = 0x021135C0;
            ctx.R1 = 0;
            // The constant is stored in the object's first word, and the word at offset 0x62C is
            // cleared next.
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5CC0u);
            ctx.R0 = 0x62C;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xCC;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // A zero word at 0xCC skips the indirect call and continues at the next field check.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5C8Cu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5C8Cu, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 3, true);
                    // The call target is found in two steps: R1 = first word of the object at
                    // 0xCC, then the word at offset 4 from there. R0 still holds the object's own
                    // address when the callee runs.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 4);
                    {
                        uint jump__tgt = ctx.R1;
                        ctx.R14 = 0x020D5C8Du;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jump__tgt, (jump__tgt & 1) != 0);
                        ctx.R14 = 0x020D5C8Du;
                        // LookupFunc maps the emulated target address to a callable routine; an
                        // odd target means the callee runs in Thumb state.
                        Recomp.LookupFunc(jump__tgt)(ctx);
                        // If the callee started an unwind that does not stop at this return point,
                        // this routine returns at once without running its epilogue.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5C8Cu)) return;
                    }
                }
            }
        // This is the return point of the indirect call and the resume target for 0x020D5C8C.
        L_020D5C8C: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xD0;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // When the word at 0xD0 is zero the release call is skipped; otherwise that word is
            // passed in R0 to FUN_02026CE8.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5C9Au, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                // The return address is odd so the callee returns into Thumb code. PushActiveCall
                // records the return point for the duration of the call so an unwind can be
                // matched to it.
                ctx.R14 = 0x020D5C9Bu;
                Recomp.PushActiveCall(0x020D5C9Au);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5C9Au)) return;
            }
        L_020D5C9A: ;
            // The block continues from 0x020D5C9A over the 32-byte boundary at 0x020D5CA0, so it
            // is charged in two regions: 3 and then 2 instructions.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5C80u, 3, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CA0u, 2, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC4;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // This does the same for the word at 0xC4: FUN_02026CE8 is called only when it is
            // nonzero.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5CA8u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CA0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x020D5CA9u;
                Recomp.PushActiveCall(0x020D5CA8u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5CA8u)) return;
            }
        L_020D5CA8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CA0u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC8;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // This does the same for the word at 0xC8, the last of the fields handled before
            // returning.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5CB6u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CA0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x020D5CB7u;
                Recomp.PushActiveCall(0x020D5CB6u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5CB6u)) return;
            }
        L_020D5CB6: ;
            uint packed_lr_0;
            // The single-pass loop groups the epilogue so that every exit path either jumps to a
            // label or reaches InvokeReturn.
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5CA0u, 2, true);
                {
                    // R0 = R4 + 0 with flags, so the routine returns the object address. C and V
                    // come out clear, and Z is set only if R4 is zero.
                    uint _lc_a = ctx.R4;
                    uint _lc_b = 0;
                    uint _lc_res = _lc_a + _lc_b;
                    ctx.N = (int)_lc_res < 0;
                    ctx.Z = _lc_res == 0;
                    ctx.C = _lc_res < _lc_a;
                    ctx.V = (int)(((_lc_a ^ _lc_res) & (_lc_b ^ _lc_res))) < 0;
                    ctx.R0 = _lc_res;
                }
                // This pops the saved R4 and return address, then raises SP by 8, undoing the
                // prologue push.
                uint r13_4_r = ctx.R13;
                uint r13_4 = r13_4_r;
                ctx.R4 = Memory.Read32(r13_4);
                packed_lr_0 = Memory.Read32(r13_4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 2, false);
                ctx.R13 = r13_4_r + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(packed_lr_0, (packed_lr_0 & 1) != 0);
                // A popped address equal to the entry return address, ignoring the Thumb bit, is
                // the normal return.
                if ((packed_lr_0 & ~1u) == _return_addr) goto InvokeReturn;
                // A popped address that is one of this routine's call-return labels continues
                // execution at that label.
                switch (packed_lr_0 & ~1u) {
                case 0x020D5C8Cu:
                    goto L_020D5C8C;
                case 0x020D5C9Au:
                    goto L_020D5C9A;
                case 0x020D5CA8u:
                    goto L_020D5CA8;
                case 0x020D5CB6u:
                    goto L_020D5CB6;
                }
                uint indirect_target;
                // Any other address inside this routine's range is not a valid entry point, so it
                // raises a jump error naming the routine and the pop site.
                if ((packed_lr_0 & ~1u) >= 0x020D5C6Eu && (packed_lr_0 & ~1u) <= 0x020D5CC2u) throw Recomp.JumpError("FUN_020D5C6C", 0x020D5CB8u, packed_lr_0);
                // An address outside the routine is run through IndirectJump. TailJump then gets
                // the R14 value captured before that jump plus the entry return address, and the
                // routine finishes through InvokeReturn.
                indirect_target = ctx.R14; Recomp.IndirectJump(ctx, packed_lr_0); Recomp.TailJump(ctx, indirect_target, _return_addr); goto InvokeReturn;
            } while (false);
        // Bit 5 of the CPSR is the Thumb state bit. It is taken from bit 0 of the return address,
        // so returning to an odd address such as 0x020D5C8D resumes in Thumb state and an even one
        // in ARM state.
        InvokeReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((packed_lr_0 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// This starts the same field-handling sequence as FUN_020D5C6C. After the four fields it
        /// also calls FUN_0205799C with R0 = the object before returning the object in R0.
        /// </summary>
        public static unsafe void FUN_020D5CC4(RecompContext ctx) {
            Recomp.NoteEntry(0x020D5CC4u);
            uint _return_addr = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                // Each resume address is the return point of one of the five calls below, in
                // order.
                if (Recomp.TakePendingResume(0x020D5CE4u)) goto L_020D5CE4;
                if (Recomp.TakePendingResume(0x020D5CF2u)) goto L_020D5CF2;
                if (Recomp.TakePendingResume(0x020D5D00u)) goto L_020D5D00;
                if (Recomp.TakePendingResume(0x020D5D0Eu)) goto L_020D5D0E;
                if (Recomp.TakePendingResume(0x020D5D14u)) goto L_020D5D14;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CC0u, 12, true);
            Recomp.NoteBlock(ctx, 0x020D5CC4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5CC4u);
            uint r13_1_w = ctx.R13;
            uint temp_r13_1 = r13_1_w - 8;
            Memory.Write32(temp_r13_1, ctx.R4);
            Memory.Write32(temp_r13_1 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_1, 2, true);
            ctx.R13 = r13_1_w - 8;
            // The object address is kept in R4 across every call that follows.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5D18u);
            ctx.R0 = 0x021135C0;
            ctx.R1 = 0;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5D1Cu);
            ctx.R0 = 0x62C;
            Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xCC;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // A zero word at 0xCC skips the indirect call through that object.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5CE4u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CC0u, 1, true);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5CE4u, true);
                } else {
                    // The instructions before the call straddle the boundary at 0x020D5CE0, so 1
                    // fetch is charged in the region at 0x020D5CC0 and 2 in the next.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CC0u, 1, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CE0u, 2, true);
                    // As in FUN_020D5C6C, the target is the word at offset 4 of the table that the
                    // 0xCC object's first word points to, and R0 still holds that object's
                    // address.
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 4);
                    {
                        uint jump__tgt = ctx.R1;
                        ctx.R14 = 0x020D5CE5u;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jump__tgt, (jump__tgt & 1) != 0);
                        ctx.R14 = 0x020D5CE5u;
                        Recomp.LookupFunc(jump__tgt)(ctx);
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5CE4u)) return;
                    }
                }
            }
        L_020D5CE4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CE0u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xD0;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // The word at 0xD0 is passed to FUN_02026CE8 only when it is nonzero.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5CF2u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CE0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x020D5CF3u;
                Recomp.PushActiveCall(0x020D5CF2u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5CF2u)) return;
            }
        L_020D5CF2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CE0u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC4;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // The word at 0xC4 is handled the same way as the word at 0xD0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5D00u, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5CE0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x020D5D01u;
                Recomp.PushActiveCall(0x020D5D00u);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5D00u)) return;
            }
        L_020D5D00: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D00u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 0xC8;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint _lc_a = ctx.R0;
                uint _lc_b = 0;
                uint _lc_res = _lc_a - _lc_b;
                ctx.N = (int)_lc_res < 0;
                ctx.Z = _lc_res == 0;
                ctx.C = _lc_a >= _lc_b;
                ctx.V = (int)(((_lc_a ^ _lc_b) & (_lc_a ^ _lc_res))) < 0;
            }
            // The word at 0xC8 is handled the same way as the word at 0xD0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D5D0Eu, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D00u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
                ctx.R14 = 0x020D5D0Fu;
                Recomp.PushActiveCall(0x020D5D0Eu);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5D0Eu)) return;
            }
        L_020D5D0E: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D00u, 3, true);
            // R0 = R4 + 0 with flags passes the object itself to FUN_0205799C. This runs
            // unconditionally once the four fields have been handled.
            uint _flc_a = ctx.R4;
            uint _flc_b = 0;
            uint _flc_res = _flc_a + _flc_b;
            ctx.N = (int)_flc_res < 0;
            ctx.Z = _flc_res == 0;
            ctx.C = _flc_res < _flc_a;
            ctx.V = (int)(((_flc_a ^ _flc_res) & (_flc_b ^ _flc_res))) < 0;
            ctx.R0 = _flc_res;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799Cu, true);
            ctx.R14 = 0x020D5D15u;
            Recomp.PushActiveCall(0x020D5D14u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not stop at 0x020D5D14 leaves the routine here. Otherwise
            // execution falls through to the epilogue, where R0 is reset to the object address and
            // the callee's R0 is dropped.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5D14u)) return;
        L_020D5D14: ;
            uint packed_lr_0;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5D00u, 2, true);
                {
                    // The object address is returned in R0. Z is set only when R4 is zero; C and V
                    // come out clear.
                    uint _lc_a = ctx.R4;
                    uint _lc_b = 0;
                    uint _lc_res = _lc_a + _lc_b;
                    ctx.N = (int)_lc_res < 0;
                    ctx.Z = _lc_res == 0;
                    ctx.C = _lc_res < _lc_a;
                    ctx.V = (int)(((_lc_a ^ _lc_res) & (_lc_b ^ _lc_res))) < 0;
                    ctx.R0 = _lc_res;
                }
                // This pops R4 and the return address saved by the prologue and restores SP.
                uint r13_3_r = ctx.R13;
                uint r13_3 = r13_3_r;
                ctx.R4 = Memory.Read32(r13_3);
                packed_lr_0 = Memory.Read32(r13_3 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
                ctx.R13 = r13_3_r + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(packed_lr_0, (packed_lr_0 & 1) != 0);
                // Matching the entry return address, ignoring bit 0, is the ordinary exit.
                if ((packed_lr_0 & ~1u) == _return_addr) goto InvokeReturn;
                switch (packed_lr_0 & ~1u) {
                case 0x020D5CE4u:
                    goto L_020D5CE4;
                case 0x020D5CF2u:
                    goto L_020D5CF2;
                case 0x020D5D00u:
                    goto L_020D5D00;
                case 0x020D5D0Eu:
                    goto L_020D5D0E;
                }
                uint indirect_target;
                // An address inside this routine's range that is not one of the labels above
                // raises a jump error.
                if ((packed_lr_0 & ~1u) >= 0x020D5CC6u && (packed_lr_0 & ~1u) <= 0x020D5D1Eu) throw Recomp.JumpError("FUN_020D5CC4", 0x020D5D16u, packed_lr_0);
                // An address outside the routine is handed to IndirectJump and then TailJump with
                // the earlier R14 and entry return address.
                indirect_target = ctx.R14; Recomp.IndirectJump(ctx, packed_lr_0); Recomp.TailJump(ctx, indirect_target, _return_addr); goto InvokeReturn;
            } while (false);
        // packed_lr_0 is assigned on every path that reaches here, so its bit 0 decides the Thumb
        // state after return.
        InvokeReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((packed_lr_0 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// This initialises the object at R0 and returns it. It stores 0x021135C0 in the first word
        /// and records the object's address at 0x0227AE64, then zeroes halfwords, bytes and words
        /// at fixed offsets. Those include the four words at 0xC4, 0xC8, 0xCC and 0xD0, which the
        /// other two routines test. Finally it calls FUN_02004AEC on the address of offset 0xBC
        /// inside the object.
        /// </summary>
        public static unsafe void FUN_020D5D20(RecompContext ctx) {
            Recomp.NoteEntry(0x020D5D20u);
            uint _return_addr = ctx.R14 & ~1u;
            // The only resume point is the return from FUN_02004AEC. Resuming there skips the
            // whole body, because everything it does happens before that call.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D5D78u)) {
                // This charges 44 Thumb instructions: 0x020D5D20 to 0x020D5D78 is 0x58 bytes,
                // split 16 + 16 + 12 over three 32-byte regions.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D20u, 16, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D40u, 16, true); Scheduler.Cycles += CPUTiming.FetchCycles(0x020D5D60u, 12, true);
                Recomp.NoteBlock(ctx, 0x020D5D20u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D5D20u);
                uint r13_0_w = ctx.R13;
                uint temp_r13_0 = r13_0_w - 8;
                Memory.Write32(temp_r13_0, ctx.R4);
                Memory.Write32(temp_r13_0 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_0, 2, true);
                ctx.R13 = r13_0_w - 8;
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5D7Cu);
                ctx.R0 = 0x021135C0;
                ctx.R1 = ctx.R4;
                Memory.Write32(ctx.R4, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5D80u);
                // The global at 0x0227AE64 ends up holding the address of the object most recently
                // initialised here.
                ctx.R0 = 0x0227AE64;
                ctx.R1 = ctx.R1 + 0xAC;
                Memory.Write32(ctx.R0, ctx.R4);
                // R0 is set to 0 so it can be stored at the widths each field needs: halfwords at
                // 0xAC and 0xB0, words at 0xC4 to 0xD0, and bytes at 0xB8 and 0xB9.
                ctx.R0 = 0;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xB0;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xCC;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xD0;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xC4;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xC8;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xB8;
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0xB9;
                Memory.Write8(ctx.R1, (byte)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D5D84u);
                // Offset 0x62C is loaded into R1 and used as a register offset for the word store
                // below, alongside the zeroed words at 4, 8, 0xC, 0x10 and 0x14 and the halfwords
                // at 0x18 and 0x1A.
                ctx.R1 = 0x62C;
                Memory.Write32(ctx.R4 + 4, ctx.R0);
                Memory.Write32(ctx.R4 + 8, ctx.R0);
                Memory.Write32(ctx.R4 + 0x14, ctx.R0);
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
                Memory.Write16(ctx.R4 + 0x18, (ushort)ctx.R0);
                Memory.Write16(ctx.R4 + 0x1A, (ushort)ctx.R0);
                Memory.Write32(ctx.R4 + 0xC, ctx.R0);
                Memory.Write32(ctx.R4 + 0x10, ctx.R0);
                ctx.R0 = ctx.R4;
                // R0 = R4 + 0xBC with flags. For example, R4 = 0x02200000 gives R0 = 0x022000BC
                // with C, Z and V clear; C is set only if the sum wraps past 2^32.
                uint _flc_a = ctx.R0;
                uint _flc_b = 0xBC;
                uint _flc_res = _flc_a + _flc_b;
                ctx.N = (int)_flc_res < 0;
                ctx.Z = _flc_res == 0;
                ctx.C = _flc_res < _flc_a;
                ctx.V = (int)(((_flc_a ^ _flc_res) & (_flc_b ^ _flc_res))) < 0;
                ctx.R0 = _flc_res;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02004AECu, true);
                ctx.R14 = 0x020D5D79u;
                Recomp.PushActiveCall(0x020D5D78u);
                Funcs.FUN_02004AEC(ctx);
                Recomp.PopActiveCall();
                // If an unwind from FUN_02004AEC does not stop at 0x020D5D78, the routine returns
                // without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D5D78u)) return;
            }
            uint packed_lr_0;
            do {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D5D60u, 2, true);
                {
                    // Whatever FUN_02004AEC left in R0 is replaced by the object address, which
                    // becomes the return value.
                    uint _lc_a = ctx.R4;
                    uint _lc_b = 0;
                    uint _lc_res = _lc_a + _lc_b;
                    ctx.N = (int)_lc_res < 0;
                    ctx.Z = _lc_res == 0;
                    ctx.C = _lc_res < _lc_a;
                    ctx.V = (int)(((_lc_a ^ _lc_res) & (_lc_b ^ _lc_res))) < 0;
                    ctx.R0 = _lc_res;
                }
                // This pops the saved R4 and return address and releases the 8-byte frame.
                uint r13_5_r = ctx.R13;
                uint r13_5 = r13_5_r;
                ctx.R4 = Memory.Read32(r13_5);
                packed_lr_0 = Memory.Read32(r13_5 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 2, false);
                ctx.R13 = r13_5_r + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(packed_lr_0, (packed_lr_0 & 1) != 0);
                // The ordinary exit is when the popped address matches the entry return address
                // with bit 0 ignored.
                if ((packed_lr_0 & ~1u) == _return_addr) goto InvokeReturn;
                uint indirect_target;
                // This routine has no internal labels to re-enter, so any popped address inside
                // its own range is a jump error.
                if ((packed_lr_0 & ~1u) >= 0x020D5D22u && (packed_lr_0 & ~1u) <= 0x020D5D86u) throw Recomp.JumpError("FUN_020D5D20", 0x020D5D7Au, packed_lr_0);
                // An address outside the routine is run through IndirectJump, followed by TailJump
                // with the earlier R14 and the entry return address.
                indirect_target = ctx.R14; Recomp.IndirectJump(ctx, packed_lr_0); Recomp.TailJump(ctx, indirect_target, _return_addr); goto InvokeReturn;
            } while (false);
        InvokeReturn:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((packed_lr_0 & 1u) << 5), 0xFF);
        }
    }
}
