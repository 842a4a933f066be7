/*
 * Runs a Thumb routine translated into C# against the emulated registers in ctx and emulated
 * memory. It pushes r3, r4 and lr, reserves 12 more stack bytes for outgoing stack arguments, and
 * keeps the incoming r0 in r4. It then makes four calls in a fixed order and stores the second
 * call's r0 result into the word at r4+12. Each call site has a label after it. When Recomp is
 * unwinding, the method either returns at once or, on a later entry, jumps straight back to the
 * label after the call it was suspended in. Cycle costs are added to Scheduler.Cycles as each
 * block runs. The epilogue pops the saved words and takes the popped pc as the return address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;

public static partial class Funcs
{
    public static partial class Original
    {
        // expect 020B9A60
        public static void FUN_020B9A60(RecompContext ctx)
        {
            // 34314848 is 0x020B9A60, the same address named by the expect comment and used as the
            // lower bound of the epilogue's range check.
            Recomp.NoteEntry(34314848u);
            // Bit 0 of r14 is cleared so the epilogue comparison ignores the Thumb bit; for
            // example, a link value of 0x02000001 becomes 0x02000000.
            uint _returnAddr = ctx.R14 & ~1u;
            // On a resumed run, each call site is tried in turn. A match skips the prologue and
            // every step before that call, so the registers and stack frame must still hold the
            // state from the suspended run. If nothing matches, execution falls through to a
            // normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34314876u)) goto L0;
                if (Recomp.TakePendingResume(34314882u)) goto L1;
                if (Recomp.TakePendingResume(34314890u)) goto L2;
                if (Recomp.TakePendingResume(34314898u)) goto L3;
                if (Recomp.TakePendingResume(34314920u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34314848u, 14, true);
            Recomp.NoteBlock(ctx, 34314848u);
            // Events that are due by the cycle count accumulated so far are handled before the
            // body of the block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34314848u);
            }
            // PUSH {r3, r4, lr}
            {
                // Stores go lowest register first at the lowest address. The cost of the three
                // consecutive words is then reduced by the saving that CPUTiming reports from the
                // base address.
                uint _sp = (uint)(ctx.R13);
                uint _base = (uint)(_sp - 12u);
                Memory.Write32(_base, (uint)(ctx.R3));
                Memory.Write32((uint)(_base + 4u), (uint)(ctx.R4));
                Memory.Write32((uint)(_base + 8u), (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 3, true);
                // sp drops by 12 only after all three stores. With the SUB below, the frame is 24
                // bytes: sp..sp+11 are outgoing arguments and sp+12..sp+23 hold r3, r4 and lr.
                ctx.R13 = (uint)(_sp - 12u);
            }
            // SUB sp, sp, 12
            ctx.R13 = (uint)(ctx.R13 - 12u);
            // ADDS r4, r0, 0
            {
                // r4 receives a copy of the incoming r0, which is reused for later calls. This
                // block writes only C and V, both false when adding zero, so N and Z keep their
                // earlier values.
                uint _a = (uint)(ctx.R0);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = (uint)(_r);
            }
            // MOVS r0, 154
            ctx.R0 = 154u;
            // STR r0, [sp] 
            Memory.Write32((uint)(ctx.R13), (uint)(ctx.R0));
            // MOVS r0, 0
            ctx.R0 = 0u;
            // STR r0, [sp, 4]
            Memory.Write32((uint)(ctx.R13 + 4u), (uint)(ctx.R0));
            // Charges the literal-pool read at 34314924 that supplies the constant loaded just
            // below.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34314924u);
            // LDR r0, =02121CF4
            ctx.R0 = 34741492u;
            // MOVS r1, 5
            ctx.R1 = 5u;
            // LDR r0, [r0, 72]
            ctx.R0 = Loads.Word((uint)(ctx.R0 + 72u));
            // MOVS r2, 28
            ctx.R2 = 28u;
            // MOVS r3, 241
            {
                // MOVS also sets N and Z from the value; for 241, both end up false.
                uint _value = (uint)(241u);
                ctx.N = (int)(_value) < 0;
                ctx.Z = _value == 0;
                ctx.R3 = (uint)(_value);
            }
            // BL FUN_0205221C
            Scheduler.Cycles += CPUTiming.JumpCycles(33890844u, true);
            // The link value is the call site plus 1, so bit 0 marks a Thumb return. The callee's
            // own epilogue compares its popped pc against this value.
            ctx.R14 = 34314877u;
            // The active-call stack is popped before the unwinding test, so it stays balanced on
            // both the normal path and the early-return path.
            Recomp.PushActiveCall(34314876u);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns unless TryResumeAt claims this call site, in
            // which case execution continues at L0.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314876u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314848u, 2, true) + CPUTiming.FetchCycles(34314880u, 1, true);
            // ADDS r0, r4, 0
            {
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34408892u, true);
            // BL FUN_020D09BC
            ctx.R14 = 34314883u;
            Recomp.PushActiveCall(34314882u);
            Funcs.FUN_020D09BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314882u)) return;
            // r0 as left by FUN_020D09BC is written to the word at r4+12. Nothing in between
            // changes r0.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314880u, 4, true);
            // STR r0, [r4, 12]
            Memory.Write32((uint)(ctx.R4 + 12u), (uint)(ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34314928u);
            // LDR r0, =02195B58
            ctx.R0 = 35216216u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
            // BL FUN_02026178
            ctx.R14 = 34314891u;
            Recomp.PushActiveCall(34314890u);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314890u)) return;
            // r0 again carries the saved r4 and r1 carries a constant, which form the two
            // arguments for FUN_020D0730.
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314880u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34314932u);
            // LDR r1, =020F3524
            ctx.R1 = 34551076u;
            // ADDS r0, r4, 0
            {
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34408240u, true);
            // BL FUN_020D0730
            ctx.R14 = 34314899u;
            Recomp.PushActiveCall(34314898u);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314898u)) return;
            // Five values are set up for the last call: sp[0]=32, sp[4]=19 and sp[8]=1 on the
            // stack, plus r0=1, r1=1, r2=0 and r3=4. The stack words are written before the call,
            // into the 12-byte area reserved in the prologue.
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34314880u, 7, true) + CPUTiming.FetchCycles(34314912u, 4, true);
            // MOVS r0, 32
            ctx.R0 = 32u;
            // STR r0, [sp]
            Memory.Write32((uint)(ctx.R13), (uint)(ctx.R0));
            // MOVS r0, 19
            ctx.R0 = 19u;
            // STR r0, [sp, 4]
            Memory.Write32((uint)(ctx.R13 + 4u), (uint)(ctx.R0));
            // MOVS r0, 1
            ctx.R0 = 1u;
            // MOVS r1, 1
            ctx.R1 = 1u;
            // MOVS r2, 0
            ctx.R2 = 0u;
            // MOVS r3, 4
            {
                uint _value = (uint)(4u);
                ctx.N = (int)(_value) < 0;
                ctx.Z = _value == 0;
                ctx.R3 = (uint)(_value);
            }
            // STR r0, [sp, 8]
            Memory.Write32((uint)(ctx.R13 + 8u), (uint)(ctx.R0));
            Scheduler.Cycles += CPUTiming.JumpCycles(34300844u, true);
            // BL FUN_020B63AC
            ctx.R14 = 34314921u;
            Recomp.PushActiveCall(34314920u);
            Funcs.FUN_020B63AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314920u)) return;
            // The 12-byte argument area is released before the POP, so sp points at the saved r3
            // again.
            L4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34314912u, 2, true);
            // ADD sp, sp, 12
            ctx.R13 = (uint)(ctx.R13 + 12u);
            // POP {r3, r4, pc}
            {
                // Reads r3, r4 and the saved lr from the frame, then raises sp by 12. This
                // restores the caller's sp to the value it had on entry.
                uint _sp = (uint)(ctx.R13);
                uint _base = _sp;
                ctx.R3 = Memory.Read32((uint)_base);
                ctx.R4 = Memory.Read32((uint)(_base + 4u));
                uint _new_pc = (uint)Memory.Read32((uint)(_base + 8u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 3, false);
                ctx.R13 = (uint)(_sp + 12u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc, (_new_pc & 1u) != 0);
                // In the common case, the popped pc equals the caller's link address, and the
                // method returns to C# after setting the Thumb bit.
                if ((_new_pc & ~1u) != _returnAddr)
                {
                    // A target inside this function's own range, from 0x020B9A61 through
                    // 0x020B9AB6, has no label to jump to, so JumpError is raised, reporting
                    // 0x020B9AAA.
                    if ((_new_pc & ~1u) > 0x020B9A60u && (_new_pc & ~1u) <= 0x020B9AB6u)
                        throw Recomp.JumpError("FUN_020B9A60", 0x020B9AAAu, _new_pc);
                    // r14 is captured before IndirectJump runs and is handed to TailJump together
                    // with the caller's return address.
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _new_pc);
                    Recomp.TailJump(ctx, _lr, _returnAddr);
                }
                // CPSR bit 5 (0x20) is the Thumb bit, taken here from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(_new_pc & 1u) << 5), 0xFF);
            }
        }
    }
}
