/*
 * Passes a block of words, starting at the address in R0 with its byte count in R1, to one of two
 * helpers, working on the register context ctx. If the count is below 256, or the word at
 * 0x020F9E64 is 0xFFFFFFFF, the first word is stored to 0x04000400 and FUN_01FF97FC is called for
 * the rest. Otherwise FUN_01FF9758 is called with that loaded word, replaced by 0xFFFFFFFF if it
 * exceeds 3, plus the source and count. Every step adds cycles to Scheduler.Cycles, and both exits
 * pop the R3 and return address pushed at entry.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

unsafe public static partial class Funcs {
    public static partial class Original {
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void FUN_0201E4C0(RecompContext ctx) {
        Recomp.NoteEntry(0x0201E4C0u);
        // _e3_ret is the caller's return address with bit 0 (the Thumb bit) cleared; both exits
        // compare the popped address against it to tell an ordinary return from a jump elsewhere.
        var _e3_ret = ctx.R14 & ~1u;
        // When an unwind is being resumed, execution re-enters at the label just after the
        // interrupted call rather than at the top; if none of the listed addresses is taken, the
        // routine runs from the start.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x0201E4DAu)) goto LAB_0201E4DA;
            if (Recomp.TakePendingResume(0x0201E4ECu)) goto LAB_0201E4EC;
            if (Recomp.TakePendingResume(0x0201E4EEu)) goto LAB_0201E4EE;
            if (Recomp.TakePendingResume(0x0201E4F4u)) goto LAB_0201E4F4;
            if (Recomp.TakePendingResume(0x0201E4FAu)) goto LAB_0201E4FA;
        }
        // Charges fetch time for the first block, then lets Recomp.HandleEvents run whatever is
        // due once the cycle count has reached Scheduler.NextEvent.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4C0u, 7, true);
        Recomp.NoteBlock(ctx, 0x0201E4C0u);
        if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201E4C0u);
        {
            // Pushes R3 at the lower word and the return address above it; the pops at both exits
            // read them back in that order and move R13 up by 8 again.
            var _sp = ctx.R13;
            var _ea = _sp - 8u;
            Memory.Write32(_ea, ctx.R3);
            Memory.Write32(_ea + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, true);
            ctx.R13 = _sp - 8;
        }
        // R3 keeps the source pointer and R2 the byte count, while R0 becomes 1 << 8 = 256 as the
        // size threshold.
        ctx.R3 = ctx.R0;
        ctx.R0 = 1u;
        ctx.R2 = ctx.R1;
        ctx.R0 = ctx.R0 << 8;
        {
            uint _imm = ctx.R2;
            uint _rm = ctx.R0;
            // Carry means count >= 256 as unsigned values; smaller counts go straight to the first
            // path, e.g. 200 bytes skips the lookup below.
            ctx.C = _imm >= _rm;
            if (!ctx.C) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4DAu, true);
                goto LAB_0201E4DA;
            }
        }
        {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4C0u, 6, true) + CPUTiming.ReadWordCycles(0x0201E4FCu);
            // For large counts the word at 0x020F9E64 decides: 0xFFFFFFFF (equal to R1 = ~0) falls
            // into the first path, and any other value branches with the word still in R0 and R1
            // still 0xFFFFFFFF.
            ctx.R0 = 0x020F9E64u;
            ctx.R1 = 0;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ~ctx.R1;
            {
                uint Rm = ctx.R1;
                uint Rn = ctx.R0;
                uint Rd = Rn - Rm;
                ctx.Z = Rd == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4EEu, true);
                    goto LAB_0201E4EE;
                }
            }
        }
    LAB_0201E4DA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4C0u, 3, true) + CPUTiming.FetchCycles(0x0201E4E0u, 6, true);
        // Rounds the count down to whole words and drops one, because the first word is written
        // separately: 64 bytes gives 16 - 1 = 15 words, back to 60 bytes.
        ctx.R2 = ctx.R2 >> 2;
        ctx.R2 = ctx.R2 - 1u;
        ctx.R0 = Loads.Word(ctx.R3);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0201E500u);
        ctx.R1 = 0x04000400u;
        ctx.R2 = ctx.R2 << 2;
        // The first word goes directly to 0x04000400; FUN_01FF97FC then gets R0 = source + 4, R1 =
        // 0x04000400 and R2 = the remaining bytes.
        Memory.Write32(ctx.R1, ctx.R0);
        {
            uint _rn = ctx.R3;
            uint _imm = 4u;
            uint _rd = _rn + _imm;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.C = _rd < _rn;
            ctx.V = (int)((_rn ^ _rd) & (_imm ^ _rd)) < 0;
            ctx.R0 = _rd;
        }
        Scheduler.Cycles += 2;
        // R14 carries the resume address with bit 0 set; if an unwind is in progress after the
        // call and TryResumeAt does not claim this site, the routine returns at once.
        ctx.R14 = 0x0201E4EDu;
        Recomp.PushActiveCall(0x0201E4ECu);
        Funcs.FUN_01FF97FC(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201E4ECu)) return;
    LAB_0201E4EC:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E4E0u, 1, true);
        uint _rlist_spsr;
        {
            // If the popped address is not the caller's, a target at one of this routine's labels
            // jumps back in, any other address from 0x0201E4C2 to 0x0201E503 raises JumpError, and
            // the rest go to IndirectJump and TailJump; the unsigned subtraction wraps lower
            // addresses to huge values, so one comparison bounds both ends.
            var _ea = ctx.R13;
            ctx.R3 = Memory.Read32(_ea);
            _rlist_spsr = Memory.Read32(_ea + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
            ctx.R13 = _ea + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rlist_spsr, (_rlist_spsr & 1u) != 0);
            if ((_rlist_spsr & 0xFFFFFFFEu) != _e3_ret) {
                switch (_rlist_spsr & 0xFFFFFFFEu) {
                    case 0x0201E4DAu: goto LAB_0201E4DA;
                    case 0x0201E4EEu: goto LAB_0201E4EE;
                    case 0x0201E4F4u: goto LAB_0201E4F4;
                    case var _pc when _pc - 0x0201E4C2 < 0x42: throw Recomp.JumpError("FUN_0201E4C0", 0x0201E4ECu, _rlist_spsr);
                }
                var _r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, _rlist_spsr);
                Recomp.TailJump(ctx, _r14_saved, _e3_ret);
            }
        }
        // Copies bit 0 of the return address into CPSR bit 5 and keeps every other bit.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_rlist_spsr & 1u) << 5, 0xFF);
        return;
    LAB_0201E4EE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4E0u, 2, true);
        {
            // Second path: a loaded value of 0 to 3 passes through unchanged, and anything larger
            // is replaced by R1, which is 0xFFFFFFFF on the fall-in path, e.g. 5 becomes
            // 0xFFFFFFFF.
            uint _imm = ctx.R0;
            uint _rd = 3u;
            uint _rs = _imm - _rd;
            ctx.Z = _rs == 0;
            ctx.C = _imm >= _rd;
            if (!ctx.C || ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E4F4u, true);
                goto LAB_0201E4F4;
            }
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4E0u, 1, true);
        ctx.R0 = ctx.R1;
    LAB_0201E4F4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x0201E4E0u, 3, true);
        {
            // FUN_01FF9758 gets the chosen value in R0, the source in R1 and the unrounded
            // original byte count in R2.
            uint _rn = ctx.R3;
            uint _imm = 0u;
            uint _rd = _rn + _imm;
            ctx.N = (int)_rd < 0;
            ctx.Z = _rd == 0;
            ctx.C = _rd < _rn;
            ctx.V = (int)((_rn ^ _rd) & (_imm ^ _rd)) < 0;
            ctx.R1 = _rd;
        }
        Scheduler.Cycles += 2;
        ctx.R14 = 0x0201E4FBu;
        Recomp.PushActiveCall(0x0201E4FAu);
        Funcs.FUN_01FF9758(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201E4FAu)) return;
    LAB_0201E4FA:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201E4E0u, 1, true);
        {
            // Same pop and return check as after the first call, with this exit site reported to
            // JumpError.
            var _ea = ctx.R13;
            ctx.R3 = Memory.Read32(_ea);
            _rlist_spsr = Memory.Read32(_ea + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ea, 2, false);
            ctx.R13 = _ea + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_rlist_spsr, (_rlist_spsr & 1u) != 0);
            if ((_rlist_spsr & 0xFFFFFFFEu) != _e3_ret) {
                switch (_rlist_spsr & 0xFFFFFFFEu) {
                    case 0x0201E4DAu: goto LAB_0201E4DA;
                    case 0x0201E4EEu: goto LAB_0201E4EE;
                    case 0x0201E4F4u: goto LAB_0201E4F4;
                    case var _pc when _pc - 0x0201E4C2 < 0x42: throw Recomp.JumpError("FUN_0201E4C0", 0x0201E4FAu, _rlist_spsr);
                }
                var _r14_saved = ctx.R14;
                Recomp.IndirectJump(ctx, _rlist_spsr);
                Recomp.TailJump(ctx, _r14_saved, _e3_ret);
            }
        }
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_rlist_spsr & 1u) << 5, 0xFF);
    }
    }
}
