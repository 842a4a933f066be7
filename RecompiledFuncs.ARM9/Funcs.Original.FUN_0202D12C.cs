/*
 * Walks an array of objects and invokes a function reached through each object's first word.
 * FUN_02026E04 is called with the array base, and its R0 result points to the element stride at
 * offset 0 and the element count at offset 4. R4 walks the elements from the base, R6 holds the
 * stride, R5 holds the remaining count and R7 keeps the base. After the loop, FUN_02026CE8 gets
 * the base. The resume labels let execution re-enter after any call point or loop block when the
 * scheduler unwinds and restarts the function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function at 0x0202D12C, size 0x28
        public static void FUN_0202D12C(RecompContext ctx)
        {
            // Declared at function scope because the indirect call, the final pop and the closing
            // CPSR write all use it.
            uint _tc0;
            Recomp.NoteEntry(0x0202D12C);
            uint tailTarget_0x0202D12C = ctx.R14 & ~1u;
            // On a resumed entry the first matching pending label wins and execution jumps
            // straight there, skipping the push. The registers and the stack frame must therefore
            // already be in their state at that point.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202D134)) goto _resume_0x0202D134;
                if (Recomp.TakePendingResume(0x0202D13C)) goto _resume_0x0202D13C;
                if (Recomp.TakePendingResume(0x0202D144)) goto _resume_0x0202D144;
                if (Recomp.TakePendingResume(0x0202D148)) goto _resume_0x0202D148;
                if (Recomp.TakePendingResume(0x0202D152)) goto _resume_0x0202D152;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D120, 4, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D12C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D12C); }
            // 0x0202D12C: push { r3, r4, r5, r6, r7, lr }
            {
                uint _sp = ctx.R13;
                uint _base = _sp - 0x18;
                Memory.Write32(_base, ctx.R3);
                Memory.Write32(_base + 0x4, ctx.R4);
                Memory.Write32(_base + 0x8, ctx.R5);
                Memory.Write32(_base + 0xC, ctx.R6);
                Memory.Write32(_base + 0x10, ctx.R7);
                Memory.Write32(_base + 0x14, ctx.R14);
                // The six consecutive stores are charged as one sequential burst, so the saving is
                // taken back off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 6, true);
                ctx.R13 = _sp - 0x18;
            }
            // 0x0202D12E: add r7, r0, #0x0
            {
                // Copies the base into R7, which survives the calls below and is handed to
                // FUN_02026CE8 at the end.
                uint _a = ctx.R0;
                uint _r = _a + 0x0;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (0x0u ^ _r)) < 0;
                ctx.R7 = _r;
            }
            // 0x0202D130: bl FUN_02026E04
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            // Return address of the next instruction with bit 0 set, marking a Thumb return.
            ctx.R14 = 0x0202D135;
            // The active-call record brackets the direct call. If the callee starts unwinding and
            // this point cannot be resumed, the method returns at once so the unwind reaches the
            // caller.
            Recomp.PushActiveCall(0x0202D134);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D134)) { return; }
        _resume_0x0202D134:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D120, 4, true);
            // 0x0202D134: mov r4                          , r7
            ctx.R4 = ctx.R7;
            // 0x0202D136: ldr r6                          , [r0, #0x0]
            ctx.R6 = Loads.Word(ctx.R0);
            // 0x0202D138: ldr r5                          , [r0, #0x4]
            ctx.R5 = Loads.Word(ctx.R0 + 0x4);
            // 0x0202D13A: b                               0x0202D148
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D148, true);
            goto _resume_0x0202D148;
        // Loop body: R0 is the current element, and the callee is the word at the address held in
        // the element's first word, so two loads occur per call.
        _resume_0x0202D13C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D120, 2, true) + CPUTiming.FetchCycles(0x0202D140, 2, true); // block cycles
            Recomp.NoteBlock(ctx, 0x0202D13C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x0202D13C); }
            // 0x0202D13C: add r0, r4, #0x0
            {
                uint _a = ctx.R4;
                uint _r = _a + 0x0;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (0x0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D13E: ldr r1                          , [r0, #0x0]
            ctx.R1 = Loads.Word(ctx.R0);
            // 0x0202D140: ldr r1                          , [r1, #0x0]
            ctx.R1 = Loads.Word(ctx.R1);
            // 0x0202D142: blx r1
            {
                // R14 is written twice with the same return address. LookupFunc resolves the
                // runtime target, which includes its Thumb bit, to a callable method.
                _tc0 = ctx.R1;
                ctx.R14 = 0x0202D145;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                ctx.R14 = 0x0202D145;
                Recomp.LookupFunc(_tc0).Invoke(ctx);
            }
            // Same unwind check as for the direct calls, keyed to the address that follows the
            // indirect call.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D144)) { return; }
        _resume_0x0202D144:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D140, 2, true);
            // 0x0202D144: add r4, r4, r6
            // flags omitted (dead): NZCV
            ctx.R4 = ctx.R4 + ctx.R6;
            // 0x0202D146: sub r5, r5, #0x1
            // flags omitted (dead): NZCV
            ctx.R5 = ctx.R5 - 1;
        _resume_0x0202D148:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D140, 2, true); // block cycles
            // 0x0202D148: cmp r5                          , #0x0
            ctx.Z = ctx.R5 == 0;
            // 0x0202D14A: bne                             0x0202D13C
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D13C, true);
                goto _resume_0x0202D13C;
            }
            // Loop finished: R0 is reset to the saved base for the closing call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202D140, 3, true); // block cycles
            // 0x0202D14C: add r0, r7, #0x0
            {
                uint _a = ctx.R7;
                uint _r = _a + 0x0;
                ctx.N = (int)_r < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (0x0u ^ _r)) < 0;
                ctx.R0 = _r;
            }
            // 0x0202D14E: bl FUN_02026CE8
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202D153;
            Recomp.PushActiveCall(0x0202D152);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202D152)) { return; }
        _resume_0x0202D152:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202D140, 1, true); // block cycles
            // 0x0202D152: pop { r3, r4, r5, r6, r7, pc }
            {
                // The pop restores R3–R7 and takes the saved R14 as the new PC.
                uint _sp = ctx.R13;
                ctx.R3 = Memory.Read32(_sp);
                ctx.R4 = Memory.Read32(_sp + 0x4);
                ctx.R5 = Memory.Read32(_sp + 0x8);
                ctx.R6 = Memory.Read32(_sp + 0xC);
                ctx.R7 = Memory.Read32(_sp + 0x10);
                _tc0 = Memory.Read32(_sp + 0x14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp, 6, false);
                ctx.R13 = _sp + 0x18;
                Scheduler.Cycles += CPUTiming.JumpCycles(_tc0, (_tc0 & 1) != 0);
                // If the popped PC is not the entry return address, known labels in this body are
                // jumped to directly. Any other address from 0x0202D12E to 0x0202D153 throws, and
                // addresses outside the body go through the indirect-jump path.
                if ((_tc0 & ~1u) != tailTarget_0x0202D12C)
                {
                    switch (_tc0 & ~1u)
                    {
                        case 0x0202D13C: goto _resume_0x0202D13C;
                        case 0x0202D144: goto _resume_0x0202D144;
                        case 0x0202D148: goto _resume_0x0202D148;
                    }
                    if ((_tc0 & ~1u) - 0x0202D12Eu < 0x26u)
                        throw Recomp.JumpError("FUN_0202D12C", 0x0202D152, _tc0);
                    uint _return = ctx.R14;
                    Recomp.IndirectJump(ctx, _tc0);
                    Recomp.TailJump(ctx, _return, tailTarget_0x0202D12C);
                }
            }
            // The Thumb bit comes from the popped PC rather than from R14, because the pop is what
            // returns.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_tc0 & 1) << 5, 0xFF);
        }
    }
}
