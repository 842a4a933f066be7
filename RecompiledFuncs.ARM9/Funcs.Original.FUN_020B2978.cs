/*
 * Emulates a Thumb routine that zeroes a stack word, asks FUN_020B2AF0 for a status and, if that
 * status is nonzero, calls FUN_020A5264 with a pointer to that word and then FUN_020A5368. On both
 * paths it then calls FUN_020A5368 once more and returns the stack word in r0. Guest registers
 * live in the shared RecompContext and guest memory is reached through Read32/Write32, while
 * Scheduler.Cycles is charged for every fetch, load and jump. Each call is bracketed by
 * PushActiveCall/PopActiveCall so that an unwound call can later re-enter at the label that
 * follows it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    /// <summary>Function FUN_020B2978. Entry: 0x020B2978.</summary>
    public static partial class Original {
        /// <summary>
        /// r4 and r5 come back with their entry values, but r3 comes back equal to r0, because the
        /// stack slot where r3 was saved is reused as the result word.
        /// </summary>
        public static void FUN_020B2978(RecompContext ctx) {
            // Entry point
            Recomp.NoteEntry(0x020B2978);

            // Save the return address for the exit tail-jump dispatch
            uint _ret_lr = ctx.R14 & ~1U;

            // Mid-function entry: resume after an unwound call.
            if (true && Recomp.HasPendingResume) {
                // L_020B2982: cached call at 0x020B2982 -> FUN_020B2AF0
                if (Recomp.TakePendingResume(0x020B2982)) goto L_020B2982;
                // L_020B2992: cached call at 0x020B2992 -> FUN_020A5264
                if (Recomp.TakePendingResume(0x020B2992)) goto L_020B2992;
                // L_020B299A: cached call at 0x020B299A -> FUN_020A5368
                if (Recomp.TakePendingResume(0x020B299A)) goto L_020B299A;
                // L_020B29A4: cached call at 0x020B29A4 -> FUN_020A5368
                if (Recomp.TakePendingResume(0x020B29A4)) goto L_020B29A4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2960, 4, true) + CPUTiming.FetchCycles(0x020B2980, 1, true);
            Recomp.NoteBlock(ctx, 0x020B2978);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020B2978);
            // PUSH {r3, r4, r5, lr}
            {
                uint _sp = ctx.R13;
                // The four registers are stored upward from sp - 16 in register order, then sp
                // drops by 16; the SequentialSaving amount for the 4-word burst is taken off the
                // cycle count.
                uint _addr = _sp - 16;
                Write32(_addr +  0, ctx.R3); 
                Write32(_addr +  4, ctx.R4); 
                Write32(_addr +  8, ctx.R5); 
                Write32(_addr + 12, ctx.R14); 
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, true);
                ctx.R13 = _sp - 16;
            }
            // mov r0, #0
            // mov r5, r0
            {
                uint _v = 0U;
                ctx.N = (int)_v < 0; ctx.Z = _v == 0;
                ctx.R5 = _v;
            }
            // str r0, [sp]
            Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2AF0, true);
            // lr is the next instruction address plus 1, so the callee returns in Thumb state.
            ctx.R14 = 0x020B2983;
            Recomp.PushActiveCall(0x020B2982);
            Funcs.FUN_020B2AF0(ctx);
            Recomp.PopActiveCall();
            // If the callee started unwinding and cannot resume here, return at once and leave
            // this frame on the guest stack for the resumed entry.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2982)) return;

        L_020B2982:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2980, 2, true);
            // cmp r0, #0
            {
                uint _a = ctx.R0, _b = 0U, _r = _a - _b;
                ctx.Z = _r == 0; ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            // A zero status skips FUN_020A5264 and the first FUN_020A5368 call, so FUN_020A5368
            // then runs only once.
            if (ctx.Z) {
                // beq 0x020b299a
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B299A, true);
                goto L_020B299A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2980, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B29A8);
            ctx.R4 = 35289072U;
            // sub r1, r5, #1
            {
                // With r5 = 0 this is 0 - 1 = 0xFFFFFFFF, giving N = 1, Z = 0, C = 0 and V = 0, so
                // FUN_020A5264 gets r1 = -1 and r2 = sp.
                uint _a = ctx.R5, _b = 1U, _r = _a - _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
                ctx.R1 = _r;
            }
            // ldr r0, [r4]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // mov r2, sp
            ctx.R2 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5264, true);
            ctx.R14 = 0x020B2993;
            Recomp.PushActiveCall(0x020B2992);
            Funcs.FUN_020A5264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B2992)) return;

        L_020B2992:
            // ldr r0, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2980, 4, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4);
            // mov r1, #1
            {
                uint _v = 1U;
                ctx.N = (int)_v < 0; ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B299B;
            Recomp.PushActiveCall(0x020B299A);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B299A)) return;

        L_020B299A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B2980, 3, true) + CPUTiming.FetchCycles(0x020B29A0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B29A8);
            // The constant is loaded again rather than read from r4, because the zero-status
            // branch reaches this label without setting r4.
            ctx.R0 = 35289072U;
            // mov r1, #1
            {
                uint _v = 1U;
                ctx.N = (int)_v < 0; ctx.Z = _v == 0;
                ctx.R1 = _v;
            }
            // ldr r0, [r0]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x020B29A5;
            Recomp.PushActiveCall(0x020B29A4);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B29A4)) return;

        L_020B29A4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B29A0, 2, true);
            // ldr r0, [sp]
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
            // pop {r3, r4, r5, pc}
            {
                uint _sp = ctx.R13;
                uint _addr = _sp;
                ctx.R3 = Read32(_addr + 0);
                ctx.R4 = Read32(_addr + 4);
                ctx.R5 = Read32(_addr + 8);
                uint _addr__val = Read32(_addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _sp + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(_addr__val, (_addr__val & 1) != 0);
                { uint _pc = _addr__val; 
                // Popping the entry lr falls through to a normal return. A popped address equal to
                // the internal label re-enters there, any other address inside this routine throws
                // JumpError, and an outside address goes through IndirectJump and then TailJump.
                if ((_pc & ~1U) != _ret_lr) {
                                if ((_pc & ~1U) == 0x020B299A) {
                                goto L_020B299A;
                            }
                if ((_pc & ~1U) >= 0x020B297AU && (_pc & ~1U) <= 0x020B29ABU) {
                                throw Recomp.JumpError("FUN_020B2978", 0x020B29A6U, _pc);
                            }
                    uint _base_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc);
                    Recomp.TailJump(ctx, _base_lr, _ret_lr);
                }
                // CPSR bit 5 (0x20) is the Thumb flag, taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((_addr__val & 1) << 5), 0xFF); }
            }
        }
    }
}
