/*
 * Three routines that run guest ARM Thumb code on a RecompContext register file and an emulated
 * stack. Each one saves its callee-saved registers and return address, calls FUN_02004984 and
 * keeps its R0 result, and works through entries returned by FUN_0201AEF0 and handed to
 * FUN_0201AEB4. It then passes the kept value to FUN_02004998, restores the registers and returns
 * through the popped address. Every call site records a resume address and checks
 * Recomp.IsUnwinding afterwards, and the resume labels let a re-entered routine jump straight back
 * to the point after a call. Cycle costs go into Scheduler.Cycles, and pending events are serviced
 * at block entries.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

/// <summary>
/// Recompiled functions. 
/// </summary>
public static partial class Funcs
{
    /// <summary>
    /// Original functions.
    /// </summary>
    public static partial class Original
    {
        /// <summary>
        /// R0 is the value passed to both enumerator calls and R1 is the match value. Each entry
        /// from FUN_0201AEF0 whose word at offset 8 equals R1 is passed to FUN_0201AEB4 and then to
        /// FUN_02021C98.
        /// </summary>
        public static unsafe void FUN_02021BF4(RecompContext ctx) { // 0x02021BF4 - 0x02021C38(0x44)
            Recomp.NoteEntry(0x02021BF4); // FUN_02021BF4 @ ram:02021bf4
            // Bit 0 only marks Thumb state, so it is cleared to allow a plain comparison with the
            // popped return address at exit.
            uint _caller = ctx.R14 & 0xFFFFFFFE;

        // On re-entry, the first stored resume address that matches selects the label right after
        // the corresponding call, so the prologue and earlier calls are skipped.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02021BFE)) goto _r02021BFE;
            if (Recomp.TakePendingResume(0x02021C08)) goto _r02021C08;
            if (Recomp.TakePendingResume(0x02021C0C)) goto _r02021C0C;
            if (Recomp.TakePendingResume(0x02021C14)) goto _r02021C14;
            if (Recomp.TakePendingResume(0x02021C24)) goto _r02021C24;
            if (Recomp.TakePendingResume(0x02021C2A)) goto _r02021C2A;
            if (Recomp.TakePendingResume(0x02021C30)) goto _r02021C30;
            if (Recomp.TakePendingResume(0x02021C36)) goto _r02021C36;
        }

           Scheduler.Cycles += CPUTiming.FetchCycles(0x02021BE0, 5, true);
        Recomp.NoteBlock(ctx, 0x02021BF4);

        // Events are handled only at block boundaries, once the cycle counter has reached the
        // scheduler's next deadline.
        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02021BF4);
        }
           uint _sp = ctx.R13;
            // The registers are stored below the current SP and the SP is lowered afterwards, so
            // the frame is [sp]=R3, [sp+4]=R4 up to [sp+20]=R14.
            Memory.Write32(_sp - 24, ctx.R3);
            Memory.Write32(_sp - 20, ctx.R4);
            Memory.Write32(_sp - 16, ctx.R5);
            Memory.Write32(_sp - 12, ctx.R6);
            Memory.Write32(_sp - 8, ctx.R7);
            Memory.Write32(_sp - 4, ctx.R14);
            // Part of the charge for six consecutive stores is refunded, as computed by
            // SequentialSaving.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 24, 6, true);
            ctx.R13 = _sp - 24;
            // R5 keeps the first argument and R7 the second for the whole routine, because R0 and
            // R1 are overwritten by every call.
            ctx.R5 = ctx.R0;
            {
            // Adding zero acts as a flag-setting register move: for example R1=5 gives 5, so C and
            // V always come out false and only N and Z carry information.
            uint _a = ctx.R1;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R7 = _res;
            }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
        // Bit 0 of the link value marks a Thumb return, while the active-call record and resume
        // label use the even address 0x02021BFE.
        ctx.R14 = 0x02021BFF;
        Recomp.PushActiveCall(0x02021BFE);
        Funcs.FUN_02004984(ctx);
        Recomp.PopActiveCall();
        // If the callee is unwinding, execution continues here only when TryResumeAt accepts this
        // address; otherwise this routine returns too.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021BFE)) return;
                _r02021BFE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021BE0, 1, true) + CPUTiming.FetchCycles(0x02021C00, 4, true);
            // The kept result overwrites the saved-R3 slot at [sp], so it is reloaded from there
            // at exit and the caller's R3 receives it on return.
            Memory.Write32(ctx.R13, ctx.R0);
            {
            uint _a = ctx.R5;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            // These flags match the zero loaded into R1: N clear and Z set.
            ctx.N = false;
            ctx.Z = true;
            // FUN_0201AEF0 is called with (first argument, 0) to get the first entry.
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0, true);
        ctx.R14 = 0x02021C09;
        Recomp.PushActiveCall(0x02021C08);
        Funcs.FUN_0201AEF0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C08)) return;
                _r02021C08:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C00, 2, true);
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R4 = _res;
            }
            // A zero first entry skips the whole loop and goes straight to the exit block.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C30, true);
goto _r02021C30;
            }
            // The loop head is its own block, so every pass charges cycles and can service events.
            _r02021C0C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C00, 4, true);
        Recomp.NoteBlock(ctx, 0x02021C0C);

        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02021C0C);
        }
            // FUN_0201AEF0(first argument, current entry) gives the next entry, which goes into R6
            // before the current one is possibly handed on.
            ctx.R0 = ctx.R5;
            {
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R1 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0, true);
        ctx.R14 = 0x02021C15;
        Recomp.PushActiveCall(0x02021C14);
        Funcs.FUN_0201AEF0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C14)) return;
                _r02021C14:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C00, 4, true);
            ctx.R6 = ctx.R0;
            // Only Z is computed because the branch that follows tests only equality between the
            // word at entry+8 and the match value.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            {
            uint _tmp = ctx.R0 - ctx.R7;
            ctx.Z = _tmp == 0u;
            }
            // When the word does not match, both FUN_0201AEB4 and FUN_02021C98 are skipped.
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C2A, true);
goto _r02021C2A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C00, 2, true) + CPUTiming.FetchCycles(0x02021C20, 2, true);
            // FUN_0201AEB4 receives (first argument, current entry).
            ctx.R0 = ctx.R5;
            {
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R1 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4, true);
        ctx.R14 = 0x02021C25;
        Recomp.PushActiveCall(0x02021C24);
        Funcs.FUN_0201AEB4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C24)) return;
                _r02021C24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C20, 3, true);
            {
            // The current entry alone is passed in R0 to FUN_02021C98.
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C98, true);
        ctx.R14 = 0x02021C2B;
        Recomp.PushActiveCall(0x02021C2A);
        Funcs.FUN_02021C98(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C2A)) return;
                _r02021C2A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C20, 3, true);
            // The walk continues from the next entry taken before the two calls, and the loop ends
            // when that value is zero.
            ctx.R4 = ctx.R6;
            {
            uint _a = ctx.R6;
            uint _b = 0u;
            uint _tmp = _a - _b;
            ctx.N = (int)_tmp < 0;
            ctx.Z = _tmp == 0u;
            // Comparing with zero always sets C, since any unsigned value is >= 0.
            ctx.C = _a >= _b;
            ctx.V = (int)((_a ^ _b) & (_a ^ _tmp)) < 0;
            }
            if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C0C, true);
goto _r02021C0C;
            }
            _r02021C30:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C20, 3, true);
            // The value saved in the R3 slot is passed to FUN_02004998.
            ctx.R0 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
        ctx.R14 = 0x02021C37;
        Recomp.PushActiveCall(0x02021C36);
        Funcs.FUN_02004998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C36)) return;
                _r02021C36:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021C20, 1, true);
            uint _offset = ctx.R13;
            uint _addr = _offset;
            // R3 is restored from the slot that now holds the kept value, and the popped PC comes
            // from the saved R14 slot.
            ctx.R3 = Memory.Read32(_addr);
            ctx.R4 = Memory.Read32(_addr + 4);
            ctx.R5 = Memory.Read32(_addr + 8);
            ctx.R6 = Memory.Read32(_addr + 12);
            ctx.R7 = Memory.Read32(_addr + 16);
            uint _pc = Memory.Read32(_addr + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 6, false);
            ctx.R13 = _offset + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            // A popped address equal to the caller's return address falls through to the CPSR
            // update and returns normally; other addresses are checked against the internal labels
            // first.
            if ((_pc & ~1u) != _caller) {
            switch(_pc & ~1u) {
            case 0x02021C0C:
goto _r02021C0C;
            case 0x02021C2A:
goto _r02021C2A;
            case 0x02021C30:
goto _r02021C30;
            }
            // The unsigned subtraction checks a range: 0x02021C10 - 0x02021BF6 = 0x1A < 0x42,
            // which throws, while addresses below 0x02021BF6 wrap to large values and fall outside
            // it.
            if ((_pc & ~1u) - 0x02021BF6 < 0x42) {
            throw Recomp.JumpError("FUN_02021BF4", 0x02021C36, _pc);
            }
            {uint _lr = ctx.R14;
            // Any other target runs as an indirect jump, followed by TailJump with the link value
            // and the caller captured before the jump.
            Recomp.IndirectJump(ctx, _pc);
            Recomp.TailJump(ctx, _lr, _caller);
            }
            }
            // Sets the CPSR T bit (bit 5) from bit 0 of the return address; both the direct return
            // and the tail-jump path reach this line.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pc & 1) << 5), 255);
        }

        /// <summary>
        /// Takes the first entry that FUN_0201AEF0 returns for R0, and if there is one, passes it
        /// to FUN_0201AEB4 and decrements the counter at offset 292 of the block its word at offset
        /// 8 points to. Returns that entry, or 0.
        /// </summary>
        public static unsafe void FUN_02021C38(RecompContext ctx) { // 0x02021C38 - 0x02021C6C(0x34)
            Recomp.NoteEntry(0x02021C38); // FUN_02021C38 @ ram:02021c38
            uint _caller = ctx.R14 & 0xFFFFFFFE;

        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02021C40)) goto _r02021C40;
            if (Recomp.TakePendingResume(0x02021C4A)) goto _r02021C4A;
            if (Recomp.TakePendingResume(0x02021C56)) goto _r02021C56;
            if (Recomp.TakePendingResume(0x02021C62)) goto _r02021C62;
            if (Recomp.TakePendingResume(0x02021C68)) goto _r02021C68;
        }

           Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C20, 4, true);
        Recomp.NoteBlock(ctx, 0x02021C38);

        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02021C38);
        }
           uint _sp = ctx.R13;
            // The four-word frame is [sp]=R4, [sp+4]=R5, [sp+8]=R6, [sp+12]=R14.
            Memory.Write32(_sp - 16, ctx.R4);
            Memory.Write32(_sp - 12, ctx.R5);
            Memory.Write32(_sp - 8, ctx.R6);
            Memory.Write32(_sp - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 16, 4, true);
            ctx.R13 = _sp - 16;
            {
            uint _a = ctx.R0;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R5 = _res;
            }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
        ctx.R14 = 0x02021C41;
        Recomp.PushActiveCall(0x02021C40);
        Funcs.FUN_02004984(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C40)) return;
                _r02021C40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C40, 5, true);
            // R6 keeps the FUN_02004984 result until it is passed to FUN_02004998.
            ctx.R6 = ctx.R0;
            {
            uint _a = ctx.R5;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0, true);
        ctx.R14 = 0x02021C4B;
        Recomp.PushActiveCall(0x02021C4A);
        Funcs.FUN_0201AEF0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C4A)) return;
                _r02021C4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C40, 2, true);
            // Only Z is updated from the result, and the branch reads only Z.
            ctx.Z = ctx.R0 == 0u;
            ctx.R4 = ctx.R0;
            // Without an entry, both FUN_0201AEB4 and the decrement are skipped.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C62, true);
goto _r02021C62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C40, 4, true);
            ctx.R0 = ctx.R5;
            {
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R1 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4, true);
        ctx.R14 = 0x02021C57;
        Recomp.PushActiveCall(0x02021C56);
        Funcs.FUN_0201AEB4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C56)) return;
                _r02021C56:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C40, 5, true) + CPUTiming.FetchCycles(0x02021C60, 1, true);
            // The index 73 shifted left by 2 gives byte offset 292 from the pointer loaded from
            // entry+8.
            ctx.R0 = 73;
            ctx.R2 = Loads.Word(ctx.R4 + 8);
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = Loads.Word(ctx.R2 + ctx.R0);
            // uint arithmetic wraps, so a stored 0 becomes 0xFFFFFFFF.
            ctx.R1 = ctx.R1 - 1;
            Memory.Write32((ctx.R2 + ctx.R0), ctx.R1);
            _r02021C62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C60, 3, true);
            {
            uint _a = ctx.R6;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
        ctx.R14 = 0x02021C69;
        Recomp.PushActiveCall(0x02021C68);
        Funcs.FUN_02004998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C68)) return;
                _r02021C68:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021C60, 2, true);
            {
            // R0 returns the entry found, or 0 when the first lookup failed.
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            uint _offset = ctx.R13;
            uint _addr = _offset;
            ctx.R4 = Memory.Read32(_addr);
            ctx.R5 = Memory.Read32(_addr + 4);
            ctx.R6 = Memory.Read32(_addr + 8);
            uint _pc = Memory.Read32(_addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _offset + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            // Only 0x02021C62 is a valid internal target for the popped address; other in-range
            // addresses throw.
            if ((_pc & ~1u) != _caller) {
            switch(_pc & ~1u) {
            case 0x02021C62:
goto _r02021C62;
            }
            // The range 0x02021C3A..0x02021C6B is checked, since 0x02021C3A + 0x32 = 0x02021C6C.
            if ((_pc & ~1u) - 0x02021C3A < 0x32) {
            throw Recomp.JumpError("FUN_02021C38", 0x02021C6A, _pc);
            }
            {uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, _pc);
            Recomp.TailJump(ctx, _lr, _caller);
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pc & 1) << 5), 255);
        }

        /// <summary>
        /// Does the same lookup as FUN_02021C38, but on the fixed address 0x0211FA98 and with no
        /// decrement. Returns the first entry or 0.
        /// </summary>
        public static unsafe void FUN_02021C6C(RecompContext ctx) { // 0x02021C6C - 0x02021C98(0x2c)
            Recomp.NoteEntry(0x02021C6C); // FUN_02021C6C @ ram:02021c6c
            uint _caller = ctx.R14 & 0xFFFFFFFE;

        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x02021C72)) goto _r02021C72;
            if (Recomp.TakePendingResume(0x02021C7E)) goto _r02021C7E;
            if (Recomp.TakePendingResume(0x02021C8A)) goto _r02021C8A;
            if (Recomp.TakePendingResume(0x02021C90)) goto _r02021C90;
        }

           Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C60, 3, true);
        Recomp.NoteBlock(ctx, 0x02021C6C);

        if (Scheduler.Cycles >= Scheduler.NextEvent)
        {
            Recomp.HandleEvents(ctx, 0x02021C6C);
        }
           uint _sp = ctx.R13;
            Memory.Write32(_sp - 16, ctx.R4);
            Memory.Write32(_sp - 12, ctx.R5);
            Memory.Write32(_sp - 8, ctx.R6);
            Memory.Write32(_sp - 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 16, 4, true);
            ctx.R13 = _sp - 16;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984, false);
        ctx.R14 = 0x02021C73;
        Recomp.PushActiveCall(0x02021C72);
        Funcs.FUN_02004984(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C72)) return;
                _r02021C72:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C60, 6, true);
            // The constant below is read from the word at 0x02021C94, and that load is charged
            // here.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02021C94);
            ctx.R6 = 0x0211FA98;
            // R4 keeps the FUN_02004984 result and R6 keeps the fixed address for both enumerator
            // calls.
            ctx.R4 = ctx.R0;
            {
            uint _a = ctx.R6;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEF0, true);
        ctx.R14 = 0x02021C7F;
        Recomp.PushActiveCall(0x02021C7E);
        Funcs.FUN_0201AEF0(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C7E)) return;
                _r02021C7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C60, 1, true) + CPUTiming.FetchCycles(0x02021C80, 1, true);
            ctx.Z = ctx.R0 == 0u;
            ctx.R5 = ctx.R0;
            // The zero case jumps to the label after the FUN_0201AEB4 call, so FUN_0201AEB4 is
            // skipped.
            if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02021C8A, true);
goto _r02021C8A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C80, 4, true);
            ctx.R0 = ctx.R6;
            {
            uint _a = ctx.R5;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R1 = _res;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AEB4, true);
        ctx.R14 = 0x02021C8B;
        Recomp.PushActiveCall(0x02021C8A);
        Funcs.FUN_0201AEB4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C8A)) return;
                _r02021C8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02021C80, 3, true);
            {
            // The kept FUN_02004984 result is passed to FUN_02004998.
            uint _a = ctx.R4;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998, false);
        ctx.R14 = 0x02021C91;
        Recomp.PushActiveCall(0x02021C90);
        Funcs.FUN_02004998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02021C90)) return;
                _r02021C90:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021C80, 2, true);
            {
            // R0 returns the entry found, or 0.
            uint _a = ctx.R5;
            uint _b = 0u;
            uint _res = _a + _b;
            ctx.N = (int)_res < 0;
            ctx.Z = _res == 0u;
            ctx.C = _res < _a;
            ctx.V = (int)((_a ^ _res) & (_b ^ _res)) < 0;
            ctx.R0 = _res;
            }
            uint _offset = ctx.R13;
            uint _addr = _offset;
            ctx.R4 = Memory.Read32(_addr);
            ctx.R5 = Memory.Read32(_addr + 4);
            ctx.R6 = Memory.Read32(_addr + 8);
            uint _pc = Memory.Read32(_addr + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
            ctx.R13 = _offset + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1) != 0);
            if ((_pc & ~1u) != _caller) {
            switch(_pc & ~1u) {
            case 0x02021C8A:
goto _r02021C8A;
            }
            // 0x02021C6E + 0x2A = 0x02021C98, so any in-range address other than 0x02021C8A
            // throws.
            if ((_pc & ~1u) - 0x02021C6E < 0x2a) {
            throw Recomp.JumpError("FUN_02021C6C", 0x02021C92, _pc);
            }
            {uint _lr = ctx.R14;
            Recomp.IndirectJump(ctx, _pc);
            Recomp.TailJump(ctx, _lr, _caller);
            }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_pc & 1) << 5), 255);
        }
    }
}
