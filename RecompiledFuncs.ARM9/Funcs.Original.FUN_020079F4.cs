/*
 * Runs a guest routine on the emulated registers in ctx. It pushes R4–R7 and LR, reserves an
 * 84-byte frame, and calls FUN_02006C5C with R0 pointing at frame offset 12. It then fills frame
 * fields from the arguments and from the caller's first stack word, and calls FUN_020077F4 with R1
 * = 4 and R2 = 1. Only a zero result leads to a store through the pointer passed in R3: the
 * halfword at sp+4 if the stack word is nonzero, otherwise the full word at sp+4. Each call site
 * has a resume label, so an unwinding run can re-enter after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020079F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020079f4u);
            // _udt is the caller's return address with bit 0 cleared. Each exit compares the
            // popped LR against it, and only a match counts as a plain return to the caller.
            uint _udt = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the matching
            // call site and skips the prologue, so ctx.R13 must already point at this method's
            // frame.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02007a06u)) goto l_02007a06;
                if (Recomp.TakePendingResume(0x02007a28u)) goto l_02007a28;
                if (Recomp.TakePendingResume(0x02007a3cu)) goto l_02007a3c;
                if (Recomp.TakePendingResume(0x02007a40u)) goto l_02007a40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020079e0u, 6, true)
                              + CPUTiming.FetchCycles(0x02007a00u, 3, true);
            Recomp.NoteBlock(ctx, 0x020079f4u);
            // Pending scheduler events run once the cycle count reaches NextEvent, before any
            // guest register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020079f4u);
            uint var_sp = ctx.R13;
            // The lowest slot (sp-20) gets R4 and sp-4 gets LR, the order both epilogues read
            // back.
            uint var_4 = var_sp - 20u;
            Memory.Write32(var_4, ctx.R4);
            Memory.Write32(var_4 + 4u, ctx.R5);
            Memory.Write32(var_4 + 8u, ctx.R6);
            Memory.Write32(var_4 + 12u, ctx.R7);
            Memory.Write32(var_4 + 16u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_4, 5, true);
            ctx.R13 = var_sp - 20u;
            // With the 84-byte frame below the 20-byte save area, the caller's first stack word is
            // now at sp+104.
            ctx.R13 = ctx.R13 - 84u;
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R13 + 12u;
            ctx.R6 = ctx.R1;
            ctx.R7 = ctx.R2;
            // R4 takes R3 through an add of zero that also sets the flags; as a saved register, R4
            // keeps this output pointer across both calls.
            uint _l1 = ctx.R3;
            uint _l2 = 0u;
            uint _l3 = _l1 + _l2;
            ctx.N = (int)_l3 < 0;
            ctx.Z = _l3 == 0u;
            ctx.C = _l3 < _l1;
            ctx.V = ((int)((_l1 ^ _l3) & (_l2 ^ _l3)) < 0);
            ctx.R4 = _l3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33582172u, true);
            ctx.R14 = 0x02007a07;
            Recomp.PushActiveCall(0x02007a06u);
            Funcs.FUN_02006C5C(ctx);
            Recomp.PopActiveCall();
            // During an unwind this method returns at once, unless the unwind targets this call
            // site; in that case it continues at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007a06u)) return;
l_02007a06:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a00u, 13, true)
                              + CPUTiming.FetchCycles(0x02007a20u, 4, true);
            // Since R0 = sp+12, these writes land at sp+64 (low half of R6) and sp+66 (zero). The
            // stores that follow put zero at sp+68, the caller's stack word at sp+76, the frame
            // address at sp+80, R5 at sp+20 and sp+60, and R7 at sp+72.
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = 0u;
            Memory.Write16(ctx.R0 + 52u, (ushort)ctx.R6);
            Memory.Write16(ctx.R0 + 54u, (ushort)ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 104u);
            Memory.Write32(ctx.R13 + 68u, ctx.R1);
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            ctx.R0 = ctx.R13;
            Memory.Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R0 = ctx.R13 + 12u;
            ctx.R1 = 4u;
            uint _l9 = 1u;
            ctx.N = (int)_l9 < 0;
            ctx.Z = _l9 == 0u;
            ctx.R2 = _l9;
            Memory.Write32(ctx.R13 + 20u, ctx.R5);
            Memory.Write32(ctx.R13 + 60u, ctx.R5);
            Memory.Write32(ctx.R13 + 72u, ctx.R7);
            Scheduler.Cycles += CPUTiming.JumpCycles(33585140u, true);
            ctx.R14 = 0x02007a29;
            Recomp.PushActiveCall(0x02007a28u);
            Funcs.FUN_020077F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007a28u)) return;
l_02007a28:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a20u, 2, true);
            uint _l8 = ctx.R0;
            uint _l9_2 = 0u;
            uint _l10 = _l8 - _l9_2;
            ctx.N = (int)_l10 < 0;
            ctx.Z = _l10 == 0u;
            ctx.C = _l8 >= _l9_2;
            ctx.V = ((int)((_l8 ^ _l9_2) & (_l8 ^ _l10)) < 0);
            // A nonzero result from FUN_020077F4 skips the output store and goes to the shared
            // epilogue.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007a40u, true);
                goto l_02007a40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a20u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 104u);
            uint _l11 = ctx.R1;
            uint _l12 = 0u;
            uint _l13 = _l11 - _l12;
            ctx.N = (int)_l13 < 0;
            ctx.Z = _l13 == 0u;
            ctx.C = _l11 >= _l12;
            ctx.V = ((int)((_l11 ^ _l12) & (_l11 ^ _l13)) < 0);
            // A zero stack word branches to l_02007a3c, which stores the full word at sp+4.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02007a3cu, true);
                goto l_02007a3c;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007a20u, 5, true);
            ctx.R1 = ctx.R13;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4u);
            // The frame is released after the halfword is read; R4 still holds the output pointer,
            // so the store is unaffected.
            ctx.R13 = ctx.R13 + 84u;
            Memory.Write32(ctx.R4, ctx.R1);
            uint var_84 = ctx.R13;
            uint var_88 = var_84;
            ctx.R4 = Memory.Read32(var_88);
            ctx.R5 = Memory.Read32(var_88 + 4u);
            ctx.R6 = Memory.Read32(var_88 + 8u);
            ctx.R7 = Memory.Read32(var_88 + 12u);
            uint var_100 = Memory.Read32(var_88 + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_88, 5, false);
            ctx.R13 = var_84 + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_100, (var_100 & 1u) != 0);
            // If the popped address differs from the entry return, this method's own labels are
            // re-entered. Other addresses inside this routine raise JumpError, and anything else
            // runs through IndirectJump and then TailJump with the saved LR.
            if ((var_100 & ~1u) != _udt) {
                switch (var_100 & ~1u) {
                    case 0x02007a3cu: goto l_02007a3c;
                    case 0x02007a40u: goto l_02007a40;
                    default:
                        // Unsigned subtraction makes this a single range test covering 0x020079f6
                        // to 0x02007a43. A lower address such as 0x020079f0 wraps to 0xFFFFFFFA
                        // and fails it.
                        if ((var_100 & ~1u) - 0x020079f6u < 78u)
                            throw Recomp.JumpError("FUN_020079F4", 0x02007a3au, var_100);
                        var _rl_020079F4 = ctx.R14;
                        Recomp.IndirectJump(ctx, var_100);
                        Recomp.TailJump(ctx, _rl_020079F4, _udt);
                        break;
                }
            }
            // CPSR bit 5 is the Thumb state bit. It is cleared and set again from bit 0 of the
            // return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((var_100 & 1u) << 5), 255);
            return;
l_02007a3c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007a20u, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 4u);
            Memory.Write32(ctx.R4, ctx.R1);
// This shared epilogue is reached by falling through from the word store above or by the branch
// taken on a nonzero call result.
l_02007a40:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02007a40u, 2, true);
            ctx.R13 = ctx.R13 + 84u;
            uint var_g = ctx.R13;
            uint var_h = var_g;
            ctx.R4 = Memory.Read32(var_h);
            ctx.R5 = Memory.Read32(var_h + 4u);
            ctx.R6 = Memory.Read32(var_h + 8u);
            ctx.R7 = Memory.Read32(var_h + 12u);
            uint var_i = Memory.Read32(var_h + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(var_h, 5, false);
            ctx.R13 = var_g + 20u;
            Scheduler.Cycles += CPUTiming.JumpCycles(var_i, (var_i & 1u) != 0);
            if ((var_i & ~1u) != _udt) {
                switch (var_i & ~1u) {
                    case 0x02007a3cu: goto l_02007a3c;
                    case 0x02007a40u: goto l_02007a40;
                    default:
                        if ((var_i & ~1u) - 0x020079f6u < 78u)
                            throw Recomp.JumpError("FUN_020079F4", 0x02007a42u, var_i);
                        var _rl_020079F4b = ctx.R14;
                        Recomp.IndirectJump(ctx, var_i);
                        Recomp.TailJump(ctx, _rl_020079F4b, _udt);
                        break;
                }
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((var_i & 1u) << 5), 255);
        }
    }
}
