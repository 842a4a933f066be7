/*
 * Runs one Thumb routine against the ARM9 register file in ctx, with locals in a 40-byte frame
 * below a push of R3–R7 and LR, and arguments passed to callees in R0–R3 and the word at sp+0. A
 * pointer fetched through an indirect call and a second call is checked first; if the check fails
 * the routine returns 0 in R0. Otherwise it reads halfwords from that pointer and from a buffer a
 * callee fills, then picks one of three jump tables by the sign of a signed halfword. Every path
 * past the check that does not throw returns 1. Unwinding resumes at call return points through
 * the labels.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
// mm3_recompiled - NDS ARM9 recompiled functions
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // ── FUN_02064DC8 ──
        public static void FUN_02064DC8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02064DC8u);
            // The caller's return address, with the Thumb bit cleared, is captured before anything
            // can change R14. The epilogue compares each popped address against it to tell a plain
            // return from a jump inside this routine.
            uint __retLR = ctx.R14 & ~(uint)1;

            // A pending resume skips the prologue and jumps straight to the label matching the
            // recorded address. Those labels read locals through ctx.R13 as they find it, so they
            // rely on the frame from the earlier run still being there. If no listed address
            // matches, control falls through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                // Every address in this list is the instruction after a call or a branch target,
                // so it matches a label below. A match consumes the pending resume, so at most one
                // of these tests can succeed.
                if (Recomp.TakePendingResume(0x02064DDAu))
                {
                    goto L0x02064DDAu;
                }
                if (Recomp.TakePendingResume(0x02064DECu))
                {
                    goto L0x02064DECu;
                }
                if (Recomp.TakePendingResume(0x02064DF6u))
                {
                    goto L0x02064DF6u;
                }
                if (Recomp.TakePendingResume(0x02064DF8u))
                {
                    goto L0x02064DF8u;
                }
                if (Recomp.TakePendingResume(0x02064E06u))
                {
                    goto L0x02064E06u;
                }
                if (Recomp.TakePendingResume(0x02064E0Au))
                {
                    goto L0x02064E0Au;
                }
                if (Recomp.TakePendingResume(0x02064E0Eu))
                {
                    goto L0x02064E0Eu;
                }
                if (Recomp.TakePendingResume(0x02064E18u))
                {
                    goto L0x02064E18u;
                }
                if (Recomp.TakePendingResume(0x02064E34u))
                {
                    goto L0x02064E34u;
                }
                // Resuming here lands on the test of the value FUN_020C9E64 left in R0, which
                // decides whether R4 is replaced by 0x8000.
                if (Recomp.TakePendingResume(0x02064E40u))
                {
                    goto L0x02064E40u;
                }
                if (Recomp.TakePendingResume(0x02064E48u))
                {
                    goto L0x02064E48u;
                }
                if (Recomp.TakePendingResume(0x02064E66u))
                {
                    goto L0x02064E66u;
                }
                if (Recomp.TakePendingResume(0x02064E82u))
                {
                    goto L0x02064E82u;
                }
                if (Recomp.TakePendingResume(0x02064E84u))
                {
                    goto L0x02064E84u;
                }
                if (Recomp.TakePendingResume(0x02064E86u))
                {
                    goto L0x02064E86u;
                }
                if (Recomp.TakePendingResume(0x02064E8Eu))
                {
                    goto L0x02064E8Eu;
                }
                if (Recomp.TakePendingResume(0x02064E92u))
                {
                    goto L0x02064E92u;
                }
                if (Recomp.TakePendingResume(0x02064E94u))
                {
                    goto L0x02064E94u;
                }
                if (Recomp.TakePendingResume(0x02064E9Au))
                {
                    goto L0x02064E9Au;
                }
                if (Recomp.TakePendingResume(0x02064EA2u))
                {
                    goto L0x02064EA2u;
                }
                if (Recomp.TakePendingResume(0x02064EA4u))
                {
                    goto L0x02064EA4u;
                }
                if (Recomp.TakePendingResume(0x02064EACu))
                {
                    goto L0x02064EACu;
                }
                if (Recomp.TakePendingResume(0x02064EAEu))
                {
                    goto L0x02064EAEu;
                }
                if (Recomp.TakePendingResume(0x02064EB8u))
                {
                    goto L0x02064EB8u;
                }
                if (Recomp.TakePendingResume(0x02064EDCu))
                {
                    goto L0x02064EDCu;
                }
                if (Recomp.TakePendingResume(0x02064EF8u))
                {
                    goto L0x02064EF8u;
                }
                if (Recomp.TakePendingResume(0x02064F00u))
                {
                    goto L0x02064F00u;
                }
                if (Recomp.TakePendingResume(0x02064F02u))
                {
                    goto L0x02064F02u;
                }
                if (Recomp.TakePendingResume(0x02064F04u))
                {
                    goto L0x02064F04u;
                }
                if (Recomp.TakePendingResume(0x02064F0Cu))
                {
                    goto L0x02064F0Cu;
                }
                if (Recomp.TakePendingResume(0x02064F10u))
                {
                    goto L0x02064F10u;
                }
                if (Recomp.TakePendingResume(0x02064F18u))
                {
                    goto L0x02064F18u;
                }
                if (Recomp.TakePendingResume(0x02064F22u))
                {
                    goto L0x02064F22u;
                }
                if (Recomp.TakePendingResume(0x02064F2Au))
                {
                    goto L0x02064F2Au;
                }
                if (Recomp.TakePendingResume(0x02064F2Eu))
                {
                    goto L0x02064F2Eu;
                }
                if (Recomp.TakePendingResume(0x02064F30u))
                {
                    goto L0x02064F30u;
                }
                if (Recomp.TakePendingResume(0x02064F32u))
                {
                    goto L0x02064F32u;
                }
                if (Recomp.TakePendingResume(0x02064F3Au))
                {
                    goto L0x02064F3Au;
                }
                if (Recomp.TakePendingResume(0x02064F40u))
                {
                    goto L0x02064F40u;
                }
                if (Recomp.TakePendingResume(0x02064F48u))
                {
                    goto L0x02064F48u;
                }
                // The next addresses sit inside the third table's targets and the chains of calls
                // that follow them.
                if (Recomp.TakePendingResume(0x02064F68u))
                {
                    goto L0x02064F68u;
                }
                if (Recomp.TakePendingResume(0x02064F88u))
                {
                    goto L0x02064F88u;
                }
                if (Recomp.TakePendingResume(0x02064F92u))
                {
                    goto L0x02064F92u;
                }
                if (Recomp.TakePendingResume(0x02064F9Eu))
                {
                    goto L0x02064F9Eu;
                }
                if (Recomp.TakePendingResume(0x02064FB0u))
                {
                    goto L0x02064FB0u;
                }
                if (Recomp.TakePendingResume(0x02064FB4u))
                {
                    goto L0x02064FB4u;
                }
                if (Recomp.TakePendingResume(0x02064FB6u))
                {
                    goto L0x02064FB6u;
                }
                if (Recomp.TakePendingResume(0x02064FCEu))
                {
                    goto L0x02064FCEu;
                }
                if (Recomp.TakePendingResume(0x02064FDEu))
                {
                    goto L0x02064FDEu;
                }
                if (Recomp.TakePendingResume(0x02064FE0u))
                {
                    goto L0x02064FE0u;
                }
                if (Recomp.TakePendingResume(0x02064FF0u))
                {
                    goto L0x02064FF0u;
                }
                if (Recomp.TakePendingResume(0x02064FFAu))
                {
                    goto L0x02064FFAu;
                }
                if (Recomp.TakePendingResume(0x02065008u))
                {
                    goto L0x02065008u;
                }
                if (Recomp.TakePendingResume(0x02065012u))
                {
                    goto L0x02065012u;
                }
                if (Recomp.TakePendingResume(0x0206501Au))
                {
                    goto L0x0206501Au;
                }
                if (Recomp.TakePendingResume(0x02065028u))
                {
                    goto L0x02065028u;
                }
                if (Recomp.TakePendingResume(0x02065030u))
                {
                    goto L0x02065030u;
                }
                if (Recomp.TakePendingResume(0x0206503Cu))
                {
                    goto L0x0206503Cu;
                }
                if (Recomp.TakePendingResume(0x02065048u))
                {
                    goto L0x02065048u;
                }
                if (Recomp.TakePendingResume(0x0206505Au))
                {
                    goto L0x0206505Au;
                }
                if (Recomp.TakePendingResume(0x02065062u))
                {
                    goto L0x02065062u;
                }
                if (Recomp.TakePendingResume(0x02065066u))
                {
                    goto L0x02065066u;
                }
                if (Recomp.TakePendingResume(0x0206506Cu))
                {
                    goto L0x0206506Cu;
                }
                if (Recomp.TakePendingResume(0x02065078u))
                {
                    goto L0x02065078u;
                }
                if (Recomp.TakePendingResume(0x02065084u))
                {
                    goto L0x02065084u;
                }
                if (Recomp.TakePendingResume(0x020650A2u))
                {
                    goto L0x020650A2u;
                }
                if (Recomp.TakePendingResume(0x020650B0u))
                {
                    goto L0x020650B0u;
                }
                if (Recomp.TakePendingResume(0x020650B2u))
                {
                    goto L0x020650B2u;
                }
                if (Recomp.TakePendingResume(0x020650BCu))
                {
                    goto L0x020650BCu;
                }
                if (Recomp.TakePendingResume(0x020650CAu))
                {
                    goto L0x020650CAu;
                }
                if (Recomp.TakePendingResume(0x020650D0u))
                {
                    goto L0x020650D0u;
                }
                if (Recomp.TakePendingResume(0x020650D2u))
                {
                    goto L0x020650D2u;
                }
                if (Recomp.TakePendingResume(0x020650DAu))
                {
                    goto L0x020650DAu;
                }
                if (Recomp.TakePendingResume(0x020650E0u))
                {
                    goto L0x020650E0u;
                }
                if (Recomp.TakePendingResume(0x020650E2u))
                {
                    goto L0x020650E2u;
                }
                // Resuming at 0x020650E4 enters the epilogue directly, so the value already in
                // ctx.R0 becomes the return value.
                if (Recomp.TakePendingResume(0x020650E4u))
                {
                    goto L0x020650E4u;
                }
            }

            // Fetch costs for the entry block are added before anything runs, and the event check
            // follows so that pending scheduler events run at this block boundary.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DC0u, 9, true);
            // NoteBlock records the block start; when the cycle count has reached the next event,
            // HandleEvents runs before the block goes on.
            Recomp.NoteBlock(ctx, 0x02064DC8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064DC8u);

            // The push writes R3–R7 and LR at sp-24 to sp-4 in ascending order, matching the pop
            // order in the epilogue, which reads them back from the same offsets.
            var _t0 = ctx.R13;
            var sp = (uint)(_t0 - 24);
            Memory.Write32((uint)(sp), ctx.R3);
            Memory.Write32((uint)(sp + 4), ctx.R4);
            Memory.Write32((uint)(sp + 8), ctx.R5);
            Memory.Write32((uint)(sp + 12), ctx.R6);
            Memory.Write32((uint)(sp + 16), ctx.R7);
            Memory.Write32((uint)(sp + 20), ctx.R14);
            // The six stores go to consecutive words, so the sequential-access saving is credited
            // back from the cost already charged.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, true);
            ctx.R13 = (uint)(_t0 - 24);
            // A further 40 bytes of locals: sp+0 is the stack argument slot, sp+4 a saved value,
            // sp+8 to sp+15 two halfword pairs, sp+16 a callee-filled buffer, sp+20 a word output,
            // and sp+24 onward another buffer.
            ctx.R13 = ctx.R13 - 40;
            // The cost of reading the literal word at 0x020650E8 is charged, and its value is
            // written into R5 as a constant. Other ReadWordCycles lines below work the same way.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650E8u);
            ctx.R5 = 0x0219C9ACu;
            ctx.R4 = 0u;
            // The word at sp+20 starts at zero because its address is passed to FUN_020C2EF8 and
            // tested afterwards.
            Memory.Write32(ctx.R13 + 20, ctx.R4);
            // Adding zero is a flag-setting register copy: R0 gets R5 and N, Z, C and V are set
            // from it. Such copies recur throughout and leave their flags in ctx.
            var _t2 = ctx.R5;
            var _t3 = 0u;
            var _t4 = (uint)(_t2 + _t3);
            ctx.N = unchecked((int)_t4 < 0);
            ctx.Z = _t4 == 0;
            ctx.C = _t4 < _t2;
            ctx.V = (((_t2 ^ _t4) & (_t3 ^ _t4)) >> 31) != 0;
            ctx.R0 = _t4;
            // Two loads follow a pointer chain: the word at 0x0219C9AC, then the word 28 bytes
            // into what it points to, which is the call target.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R1 + 28));
            var addr = ctx.R1;
            // R14 is written twice with the same value, so the callee sees 0x02064DDA with the
            // Thumb bit set as its return address.
            ctx.R14 = (0x02064DDAu | 1u);
            Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u) != 0);
            ctx.R14 = (0x02064DDAu | 1u);
            // The target is only known at run time, so LookupFunc resolves the address to a
            // callable before invoking it with the same ctx.
            Recomp.LookupFunc(addr).Invoke(ctx);
            // If a callee started unwinding and this return point does not take the resume, the
            // routine exits at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064DDAu))
                return;

        L0x02064DDAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DC0u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DE0u, 6, true);
            // The indirect call's result becomes the third argument of FUN_020C2EF8.
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650ECu);
            // 0x1007 goes to the word at sp+0, the slot the ARM procedure call standard uses for a
            // fifth argument.
            ctx.R0 = 0x1007u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650F0u);
            // R7 keeps 0x0219C078 as a base: offset 100 is read now and offset 30 is read before
            // FUN_0207654C.
            ctx.R7 = 0x0219C078u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word((uint)(ctx.R7 + 100));
            var _t5 = ctx.R5;
            var _t6 = 0u;
            var _t7 = (uint)(_t5 + _t6);
            ctx.N = unchecked((int)_t7 < 0);
            ctx.Z = _t7 == 0;
            ctx.C = _t7 < _t5;
            ctx.V = (((_t5 ^ _t7) & (_t6 ^ _t7)) >> 31) != 0;
            ctx.R0 = _t7;
            // R3 carries the address of the sp+20 word as an output for FUN_020C2EF8.
            ctx.R3 = ctx.R13 + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C2EF8u, true);
            ctx.R14 = (0x02064DECu | 1u);
            // The return address goes on the active call record for the duration of the call and
            // is popped once it returns normally.
            Recomp.PushActiveCall(0x02064DECu);
            Funcs.FUN_020C2EF8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064DECu))
                return;

        L0x02064DECu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DE0u, 2, true);
            // R6 keeps the pointer FUN_020C2EF8 returns; halfwords at offsets 32, 34 and 72 from
            // it are read later.
            var _t8 = ctx.R0;
            var _t9 = 0u;
            var _t10 = (uint)(_t8 + _t9);
            ctx.Z = _t10 == 0;
            ctx.C = _t10 < _t8;
            ctx.V = (((_t8 ^ _t10) & (_t9 ^ _t10)) >> 31) != 0;
            ctx.R6 = _t10;
            // A zero pointer sends control to the exit that returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064DF6u, true);
                goto L0x02064DF6u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DE0u, 3, true);
            // A nonzero word at sp+20 also leads to the return-0 exit; only a nonzero pointer with
            // a zero word reaches 0x02064DF8.
            ctx.R0 = Loads.Word((uint)(ctx.R13 + 20));
            var _t11 = ctx.R0;
            var _t12 = (0u);
            var _t13 = (uint)(_t11 - _t12);
            ctx.Z = _t13 == 0;
            ctx.C = _t11 >= _t12;
            ctx.V = (((_t11 ^ _t12) & (_t11 ^ _t13)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064DF8u, true);
                goto L0x02064DF8u;
            }

        // Unconditional jump to the block that sets R0 to 0 and falls into the epilogue.
        L0x02064DF6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DE0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E2u, true);
            goto L0x020650E2u;

        L0x02064DF8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064DE0u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E00u, 3, true);
            // R4 still holds 0 from the entry, so the stack argument for FUN_0206447C is zero.
            Memory.Write32(ctx.R13, ctx.R4);
            // The halfwords at R6+32 and R6+34 become the first and third arguments, with 0x41 and
            // 2 in R1 and R3.
            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 32));
            ctx.R2 = Loads.Halfword((uint)(ctx.R6 + 34));
            ctx.R1 = 0x41u;
            var _t14 = (2u);
            ctx.N = unchecked((int)_t14 < 0);
            ctx.Z = _t14 == 0;
            ctx.R3 = _t14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206447Cu, true);
            ctx.R14 = (0x02064E06u | 1u);
            Recomp.PushActiveCall(0x02064E06u);
            Funcs.FUN_0206447C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E06u))
                return;

        L0x02064E06u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E00u, 2, true);
            var _t15 = ctx.R0;
            var _t16 = (0u);
            var _t17 = (uint)(_t15 - _t16);
            ctx.Z = _t17 == 0;
            ctx.C = _t15 >= _t16;
            ctx.V = (((_t15 ^ _t16) & (_t15 ^ _t17)) >> 31) != 0;
            // A zero result continues at 0x02064E0E; any other result falls into the return-1
            // exit.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E0Eu, true);
                goto L0x02064E0Eu;
            }

        // Shared exit: R0 becomes 1 and control jumps into the epilogue. Every jump to 0x020650E0
        // ends up here.
        L0x02064E0Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E00u, 2, true);
            Recomp.NoteBlock(ctx, 0x02064E0Au);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064E0Au);
            var _t18 = 1u;
            ctx.N = unchecked((int)_t18 < 0);
            ctx.Z = _t18 == 0;
            ctx.R0 = _t18;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E4u, true);
            goto L0x020650E4u;

        L0x02064E0Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E00u, 5, true);
            // R5 becomes the halfword at R6+34 minus one, so 10 gives 9; a zero halfword wraps to
            // 0xFFFFFFFF.
            ctx.R0 = Loads.Halfword((uint)(ctx.R6 + 34));
            var _t19 = ctx.R0;
            var _t20 = 1u;
            var _t21 = (uint)(_t19 - _t20);
            ctx.N = unchecked((int)_t21 < 0);
            ctx.Z = _t21 == 0;
            ctx.C = _t19 >= _t20;
            ctx.V = (((_t19 ^ _t20) & (_t19 ^ _t21)) >> 31) != 0;
            ctx.R5 = _t21;
            // The halfword at offset 30 of the 0x0219C078 base is the only argument FUN_0207654C
            // gets.
            ctx.R0 = Loads.Halfword((uint)(ctx.R7 + 30));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207654Cu, true);
            ctx.R14 = (0x02064E18u | 1u);
            Recomp.PushActiveCall(0x02064E18u);
            Funcs.FUN_0207654C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E18u))
                return;

        L0x02064E18u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E00u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E20u, 10, true);
            // The 32-bit result is stored as two halfwords at sp+8 and sp+10, then copied to sp+12
            // and sp+14. For a result of 0x00050003, sp+8 and sp+12 hold 3 and sp+10 and sp+14
            // hold 5.
            ctx.R4 = ctx.R13 + 8;
            Memory.Write16(ctx.R4, unchecked((ushort)ctx.R0));
            ctx.R0 = ctx.R0 >> 16;
            Memory.Write16((ctx.R4 + 2), unchecked((ushort)ctx.R0));
            ctx.R0 = Loads.Halfword(ctx.R4);
            // R1 points at the sp+16 buffer, and R2 = 1 goes with it as a further argument to
            // FUN_02076588.
            ctx.R1 = ctx.R13 + 16;
            ctx.R2 = 1u;
            Memory.Write16((ctx.R4 + 4), unchecked((ushort)ctx.R0));
            ctx.R0 = Loads.Halfword((uint)(ctx.R4 + 2));
            Memory.Write16((ctx.R4 + 6), unchecked((ushort)ctx.R0));
            // R7 takes the low half of the result; from here the sum R5+R7 serves as an argument
            // to several calls.
            ctx.R7 = Loads.Halfword((uint)(ctx.R4 + 4));
            var _t22 = ctx.R5;
            var _t23 = ctx.R7;
            // R0 = R5 + R7. With R5 = 9 and R7 = 3 the argument is 12.
            var _t24 = (uint)(_t22 + _t23);
            ctx.N = unchecked((int)_t24 < 0);
            ctx.Z = _t24 == 0;
            ctx.C = _t24 < _t22;
            ctx.V = (((_t22 ^ _t24) & (_t23 ^ _t24)) >> 31) != 0;
            ctx.R0 = _t24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076588u, true);
            ctx.R14 = (0x02064E34u | 1u);
            Recomp.PushActiveCall(0x02064E34u);
            Funcs.FUN_02076588(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E34u))
                return;

        L0x02064E34u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E20u, 6, true);
            ctx.R0 = 0xAu;
            // R4 gets the signed halfword at sp+18, two bytes into the buffer that FUN_02076588
            // received through R1. Sign extension puts it in the range -32768 to 32767.
            ctx.R4 = Loads.SignedHalfword((uint)(ctx.R4 + ctx.R0));
            // FUN_020C9E64 receives 0x17 and the same R5+R7 sum.
            ctx.R0 = 0x17u;
            var _t25 = ctx.R5;
            var _t26 = ctx.R7;
            var _t27 = (uint)(_t25 + _t26);
            ctx.N = unchecked((int)_t27 < 0);
            ctx.Z = _t27 == 0;
            ctx.C = _t27 < _t25;
            ctx.V = (((_t25 ^ _t27) & (_t26 ^ _t27)) >> 31) != 0;
            ctx.R1 = _t27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = (0x02064E40u | 1u);
            Recomp.PushActiveCall(0x02064E40u);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E40u))
                return;

        L0x02064E40u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E40u, 2, true);
            var _t28 = ctx.R0;
            ctx.Z = _t28 == 0;
            // A zero result keeps R4 as loaded. Any other result replaces it with 1 << 15 = 0x8000
            // (32768), a value no signed halfword load can produce, so it marks this case apart
            // from every loaded value.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E48u, true);
                goto L0x02064E48u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E40u, 2, true);
            ctx.R0 = 1u;
            ctx.R4 = ctx.R0 << 15;

        L0x02064E48u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E40u, 2, true);
            // R4 selects the path: zero uses the first jump table, 0x8000 goes to 0x02064EA2,
            // negative values use the second table and other positive values the third.
            var _t29 = ctx.R4;
            ctx.Z = _t29 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EAEu, true);
                goto L0x02064EAEu;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E40u, 4, true);
            // The table index is the halfword at sp+16, the start of the callee-filled buffer.
            ctx.R0 = ctx.R13 + 8;
            ctx.R0 = Loads.Halfword((uint)(ctx.R0 + 8));
            var _t30 = ctx.R0;
            var _t31 = 5u;
            var _t32 = (uint)(_t30 - _t31);
            ctx.Z = _t32 == 0;
            ctx.C = _t30 >= _t31;
            ctx.V = (((_t30 ^ _t31) & (_t30 ^ _t32)) >> 31) != 0;
            // C set with Z clear means the index is above 5 as an unsigned value, so only indexes
            // 0 to 5 consult the table and larger ones skip to 0x02064E9A.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E9Au, true);
                goto L0x02064E9Au;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E40u, 6, true);
            var _t33 = ctx.R0;
            var _t34 = 0u;
            var _t35 = (uint)(_t33 + _t34);
            ctx.V = (((_t33 ^ _t35) & (_t34 ^ _t35)) >> 31) != 0;
            ctx.R0 = _t35;
            // The offset is a byte read from emulated memory at index + 0x02064E60, sign-extended
            // through the shift pair and added to 0x02064E62 to form the target.
            ctx.R0 = ctx.R0 + 0x02064E5Au;
            ctx.R0 = Memory.Read8(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            var _t36 = (uint)(unchecked((int)ctx.R0 >> 16));
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t36;
            var tableTarget1 = 0x02064E62u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget1, true);
            // Only five targets are accepted, with bit 0 masked off; any other computed target
            // throws SwitchError naming this routine and the dispatch address.
            switch (tableTarget1 & 0xFFFFFFFE)
            {
                case 0x02064E66: goto L0x02064E66u;
                case 0x02064E84: goto L0x02064E84u;
                case 0x02064E86: goto L0x02064E86u;
                case 0x02064E94: goto L0x02064E94u;
                case 0x02064E9A: goto L0x02064E9Au;
            }
            throw Recomp.SwitchError("FUN_02064DC8", 0x02064E5Eu, tableTarget1);

        L0x02064E66u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E60u, 13, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 1, true);
            ctx.R0 = ctx.R6;
            // Bit 1 (value 2) is ORed into the halfword at R6+72. R6 itself is advanced to R6+72,
            // which this path never reads again before the exit.
            ctx.R0 = ctx.R0 + 72;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x2u;
            var _t37 = ctx.R6;
            var _t38 = (72u);
            var _t39 = (uint)(_t37 + _t38);
            ctx.C = _t39 < _t37;
            ctx.V = (((_t37 ^ _t39) & (_t38 ^ _t39)) >> 31) != 0;
            ctx.R6 = _t39;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16((ctx.R6), unchecked((ushort)ctx.R0));
            ctx.R1 = 0u;
            // FUN_020CCAA0 gets 0x2D, 0, 0, 16 in R0–R3 and 0 in the stack slot.
            ctx.R0 = 0x2Du;
            ctx.R2 = 0u;
            var _t40 = (16u);
            ctx.N = unchecked((int)_t40 < 0);
            ctx.Z = _t40 == 0;
            ctx.R3 = _t40;
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = (0x02064E82u | 1u);
            Recomp.PushActiveCall(0x02064E82u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E82u))
                return;

        // After FUN_020CCAA0 control skips FUN_0206510C and goes to the FUN_0205CEA8 call.
        L0x02064E82u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E9Au, true);
            goto L0x02064E9Au;

        // This case only jumps to the FUN_0206510C call with R6 unchanged.
        L0x02064E84u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E94u, true);
            goto L0x02064E94u;

        L0x02064E86u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 4, true);
            // FUN_020C9E64 gets 0xF and 3 here, and FUN_02061F2C then runs with whatever registers
            // that call leaves.
            ctx.R0 = 0xFu;
            var _t41 = (3u);
            ctx.N = unchecked((int)_t41 < 0);
            ctx.Z = _t41 == 0;
            ctx.R1 = _t41;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = (0x02064E8Eu | 1u);
            Recomp.PushActiveCall(0x02064E8Eu);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E8Eu))
                return;

        L0x02064E8Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061F2Cu, true);
            ctx.R14 = (0x02064E92u | 1u);
            Recomp.PushActiveCall(0x02064E92u);
            Funcs.FUN_02061F2C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E92u))
                return;

        L0x02064E92u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E94u, true);

        L0x02064E94u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 3, true);
            // R0 = R6, the pointer from FUN_020C2EF8, unchanged on the paths that reach this
            // block.
            var _t42 = ctx.R6;
            var _t43 = (0u);
            var _t44 = (uint)(_t42 + _t43);
            ctx.N = unchecked((int)_t44 < 0);
            ctx.Z = _t44 == 0;
            ctx.C = _t44 < _t42;
            ctx.V = (((_t42 ^ _t44) & (_t43 ^ _t44)) >> 31) != 0;
            ctx.R0 = _t44;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206510Cu, true);
            ctx.R14 = (0x02064E9Au | 1u);
            Recomp.PushActiveCall(0x02064E9Au);
            Funcs.FUN_0206510C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064E9Au))
                return;

        L0x02064E9Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064E80u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650F4u);
            // FUN_0205CEA8 is called with 0 and 0x105; every case of the first table ends here.
            ctx.R1 = 0x105u;
            var _t45 = (0u);
            ctx.N = unchecked((int)_t45 < 0);
            ctx.Z = _t45 == 0;
            ctx.R0 = _t45;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x02064EA2u | 1u);
            Recomp.PushActiveCall(0x02064EA2u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064EA2u))
                return;

        // Entry for the 0x8000 case and for later chains: R0 = 1 is the first argument of the
        // FUN_020C9ED4 call.
        L0x02064EA2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 1, true);
            Recomp.NoteBlock(ctx, 0x02064EA2u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064EA2u);
            ctx.R0 = 1u;

        // 0x02064EA4 is also reached from 0x02065008 with R0 already set to 1.
        L0x02064EA4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 4, true);
            Recomp.NoteBlock(ctx, 0x02064EA4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064EA4u);
            // FUN_020C9ED4 gets R0, 0x17 and the R5+R7 sum.
            ctx.R1 = 0x17u;
            var _t46 = ctx.R5;
            var _t47 = ctx.R7;
            var _t48 = (uint)(_t46 + _t47);
            ctx.N = unchecked((int)_t48 < 0);
            ctx.Z = _t48 == 0;
            ctx.C = _t48 < _t46;
            ctx.V = (((_t46 ^ _t48) & (_t47 ^ _t48)) >> 31) != 0;
            ctx.R2 = _t48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x02064EACu | 1u);
            Recomp.PushActiveCall(0x02064EACu);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064EACu))
                return;

        // After FUN_020C9ED4 the path goes through 0x020650E0 to the return-1 exit.
        L0x02064EACu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
            goto L0x020650E0u;

        L0x02064EAEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 4, true);
            // 2 << 14 = 0x8000, the marker set when FUN_020C9E64 returned nonzero.
            ctx.R0 = 0x2u;
            ctx.R0 = ctx.R0 << 14;
            var _t49 = (uint)(ctx.R4 - ctx.R0);
            ctx.Z = _t49 == 0;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EB8u, true);
                goto L0x02064EB8u;
            }

            // The marker case skips all tables and jumps to 0x02064EA2.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EA2u, true);
            goto L0x02064EA2u;

        L0x02064EB8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 2, true);
            var _t50 = ctx.R4;
            var _t51 = (0u);
            var _t52 = (uint)(_t50 - _t51);
            ctx.N = unchecked((int)_t52 < 0);
            ctx.V = (((_t50 ^ _t51) & (_t50 ^ _t52)) >> 31) != 0;
            // N equal to V after comparing with 0 means R4 is zero or greater as a signed value;
            // since zero was handled earlier, only positive values go to 0x02064F32.
            if ((ctx.N ^ ctx.V) == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064F32u, true);
                goto L0x02064F32u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EA0u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EC0u, 2, true);
            // Negative R4: the index is again the halfword at sp+16, with the same above-5 test
            // sending larger values to the return-1 exit.
            ctx.R0 = ctx.R13 + 8;
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            var _t53 = ctx.R0;
            var _t54 = (5u);
            var _t55 = (uint)(_t53 - _t54);
            ctx.Z = _t55 == 0;
            ctx.C = _t53 >= _t54;
            ctx.V = (((_t53 ^ _t54) & (_t53 ^ _t55)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064FB4u, true);
                goto L0x02064FB4u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EC0u, 6, true);
            // Halfword table: the index is doubled before the lookup. Index 2 gives R0 = 4 and a
            // read at 0x02064ECA + 4 + 6 = 0x02064ED4.
            ctx.R0 = ctx.R0 + ctx.R0;
            ctx.R0 = ctx.R0 + 0x02064ECAu;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)(unchecked((int)ctx.R0 >> 16));
            // The sign-extended halfword is added to 0x02064ED2 to form the branch target.
            var tableTarget2 = 0x02064ED2u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget2, true);
            switch (tableTarget2 & 0xFFFFFFFE)
            {
                case 0x02064EDC: goto L0x02064EDCu;
                case 0x02064F02: goto L0x02064F02u;
                case 0x02064F04: goto L0x02064F04u;
                case 0x02064F10: goto L0x02064F10u;
                case 0x02064F30: goto L0x02064F30u;
            }
            // Same failure rule as the first table: a target outside the five listed cases throws.
            throw Recomp.SwitchError("FUN_02064DC8", 0x02064ECEu, tableTarget2);

        // First case for negative R4: sets the same bit 1 at R6+72, advancing R6 as in the zero
        // case, then calls FUN_020CCAA0.
        L0x02064EDCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EC0u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EE0u, 12, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 72;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x2u;
            var _t57 = ctx.R6;
            var _t58 = (72u);
            var _t59 = (uint)(_t57 + _t58);
            ctx.C = _t59 < _t57;
            ctx.V = (((_t57 ^ _t59) & (_t58 ^ _t59)) >> 31) != 0;
            ctx.R6 = _t59;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16((ctx.R6), unchecked((ushort)ctx.R0));
            ctx.R1 = 0u;
            ctx.R0 = 0x2Du;
            ctx.R2 = 0u;
            var _t60 = (16u);
            ctx.N = unchecked((int)_t60 < 0);
            ctx.Z = _t60 == 0;
            ctx.R3 = _t60;
            // The stack slot is cleared again because the earlier value at sp+0 was an argument
            // for another call.
            Memory.Write32(ctx.R13, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = (0x02064EF8u | 1u);
            Recomp.PushActiveCall(0x02064EF8u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064EF8u))
                return;

        L0x02064EF8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064EE0u, 4, true);
            Recomp.NoteBlock(ctx, 0x02064EF8u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064EF8u);
            var _t61 = ctx.R4;
            var _t62 = 0u;
            // R0 = 0 - R4, the magnitude of the negative value: R4 = -5 (0xFFFFFFFB) gives 5, and
            // -32768 gives 32768. R1 = 1 goes with it to FUN_020870A0.
            var _t63 = (uint)(_t62 - _t61);
            ctx.C = _t62 >= _t61;
            ctx.V = (((_t62 ^ _t61) & (_t62 ^ _t63)) >> 31) != 0;
            ctx.R0 = _t63;
            var _t64 = (1u);
            ctx.N = unchecked((int)_t64 < 0);
            ctx.Z = _t64 == 0;
            ctx.R1 = _t64;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020870A0u, true);
            ctx.R14 = (0x02064F00u | 1u);
            Recomp.PushActiveCall(0x02064F00u);
            Funcs.FUN_020870A0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F00u))
                return;

        // After FUN_020870A0 this path rejoins at 0x02064EA2, which calls FUN_020C9ED4 with R0 =
        // 1.
        L0x02064F00u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EA2u, true);
            goto L0x02064EA2u;

        // This case skips the bit set and FUN_020CCAA0 and starts at the FUN_020870A0 call.
        L0x02064F02u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EF8u, true);
            goto L0x02064EF8u;

        // Case that calls FUN_020870A0 and then FUN_020C9ED4 and FUN_0206510C through the shared
        // tail at 0x020650D2.
        L0x02064F04u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 4, true);
            Recomp.NoteBlock(ctx, 0x02064F04u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064F04u);
            var _t65 = ctx.R4;
            var _t66 = 0u;
            var _t67 = (uint)(_t66 - _t65);
            ctx.C = _t66 >= _t65;
            ctx.V = (((_t66 ^ _t65) & (_t66 ^ _t67)) >> 31) != 0;
            ctx.R0 = _t67;
            var _t68 = (1u);
            ctx.N = unchecked((int)_t68 < 0);
            ctx.Z = _t68 == 0;
            ctx.R1 = _t68;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020870A0u, true);
            ctx.R14 = (0x02064F0Cu | 1u);
            Recomp.PushActiveCall(0x02064F0Cu);
            Funcs.FUN_020870A0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F0Cu))
                return;

        L0x02064F0Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 2, true);
            // R0 = 1 is the first argument of FUN_020C9ED4 at 0x020650D2.
            ctx.R0 = 1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650D2u, true);
            goto L0x020650D2u;

        // Case that runs FUN_020870A0, FUN_020C9ED4, FUN_020C9E64 and FUN_02061F2C in turn, then
        // FUN_0206510C.
        L0x02064F10u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 4, true);
            var _t69 = ctx.R4;
            var _t70 = 0u;
            var _t71 = (uint)(_t70 - _t69);
            ctx.C = _t70 >= _t69;
            ctx.V = (((_t70 ^ _t69) & (_t70 ^ _t71)) >> 31) != 0;
            ctx.R0 = _t71;
            var _t72 = (1u);
            ctx.N = unchecked((int)_t72 < 0);
            ctx.Z = _t72 == 0;
            ctx.R1 = _t72;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020870A0u, true);
            ctx.R14 = (0x02064F18u | 1u);
            Recomp.PushActiveCall(0x02064F18u);
            Funcs.FUN_020870A0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F18u))
                return;

        L0x02064F18u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F00u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 1, true);
            // FUN_020C9ED4 gets 1, 0x17 and R5+R7, the same arguments as at 0x02064EA4.
            ctx.R0 = 1u;
            ctx.R1 = 0x17u;
            var _t73 = ctx.R5;
            var _t74 = ctx.R7;
            var _t75 = (uint)(_t73 + _t74);
            ctx.N = unchecked((int)_t75 < 0);
            ctx.Z = _t75 == 0;
            ctx.C = _t75 < _t73;
            ctx.V = (((_t73 ^ _t75) & (_t74 ^ _t75)) >> 31) != 0;
            ctx.R2 = _t75;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x02064F22u | 1u);
            Recomp.PushActiveCall(0x02064F22u);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F22u))
                return;

        L0x02064F22u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 4, true);
            // FUN_020C9E64 is called with 0xF and 3 before FUN_02061F2C, the same pair as in the
            // first table.
            ctx.R0 = 0xFu;
            var _t76 = (3u);
            ctx.N = unchecked((int)_t76 < 0);
            ctx.Z = _t76 == 0;
            ctx.R1 = _t76;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = (0x02064F2Au | 1u);
            Recomp.PushActiveCall(0x02064F2Au);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F2Au))
                return;

        L0x02064F2Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061F2Cu, true);
            ctx.R14 = (0x02064F2Eu | 1u);
            Recomp.PushActiveCall(0x02064F2Eu);
            Funcs.FUN_02061F2C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F2Eu))
                return;

        // Jumps to the FUN_0206510C call with R6 unchanged on this path.
        L0x02064F2Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650DAu, true);
            goto L0x020650DAu;

        // The last case reuses the 0x02064F04 block.
        L0x02064F30u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064F04u, true);
            goto L0x02064F04u;

        L0x02064F32u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 4, true);
            // Positive R4: FUN_02035AE4 gets the sp+24 buffer address and R4 as its value
            // argument.
            ctx.R0 = ctx.R13 + 24;
            var _t77 = ctx.R4;
            var _t78 = (0u);
            var _t79 = (uint)(_t77 + _t78);
            ctx.N = unchecked((int)_t79 < 0);
            ctx.Z = _t79 == 0;
            ctx.C = _t79 < _t77;
            ctx.V = (((_t77 ^ _t79) & (_t78 ^ _t79)) >> 31) != 0;
            ctx.R1 = _t79;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
            ctx.R14 = (0x02064F3Au | 1u);
            Recomp.PushActiveCall(0x02064F3Au);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F3Au))
                return;

        L0x02064F3Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F20u, 3, true);
            // FUN_020750A0 then receives the same sp+24 buffer.
            ctx.R0 = ctx.R13 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0u, true);
            ctx.R14 = (0x02064F40u | 1u);
            Recomp.PushActiveCall(0x02064F40u);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F40u))
                return;

        L0x02064F40u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F40u, 4, true);
            var _t80 = ctx.R0;
            var _t81 = (0u);
            var _t82 = (uint)(_t80 + _t81);
            ctx.C = _t82 < _t80;
            ctx.V = (((_t80 ^ _t82) & (_t81 ^ _t82)) >> 31) != 0;
            // The result of FUN_020750A0 moves to R1 and 0xA goes in R0 for FUN_02025A28.
            ctx.R1 = _t82;
            var _t83 = (0xAu);
            ctx.N = unchecked((int)_t83 < 0);
            ctx.Z = _t83 == 0;
            ctx.R0 = _t83;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28u, true);
            ctx.R14 = (0x02064F48u | 1u);
            Recomp.PushActiveCall(0x02064F48u);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F48u))
                return;

        L0x02064F48u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F40u, 4, true);
            // The third table uses the sp+16 halfword as its index too, with the same above-5
            // exit.
            ctx.R0 = ctx.R13 + 8;
            ctx.R0 = Loads.Halfword(ctx.R0 + 8);
            var _t84 = ctx.R0;
            var _t85 = (5u);
            var _t86 = (uint)(_t84 - _t85);
            ctx.Z = _t86 == 0;
            ctx.C = _t84 >= _t85;
            ctx.V = (((_t84 ^ _t85) & (_t84 ^ _t86)) >> 31) != 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064FB4u, true);
                goto L0x02064FB4u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F40u, 6, true);
            var _t87 = ctx.R0;
            var _t88 = ctx.R0;
            var _t89 = (uint)(_t87 + _t88);
            ctx.V = (((_t87 ^ _t89) & (_t88 ^ _t89)) >> 31) != 0;
            ctx.R0 = _t89;
            // Index doubled and added to 0x02064F56, then read at +6, so the table starts at
            // 0x02064F5C; targets are relative to 0x02064F5E.
            ctx.R0 = ctx.R0 + 0x02064F56u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            var _t90 = (uint)(unchecked((int)ctx.R0 >> 16));
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t90;
            var tableTarget3 = 0x02064F5Eu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget3, true);
            switch (tableTarget3 & 0xFFFFFFFE)
            {
                case 0x02064F68: goto L0x02064F68u;
                case 0x02064FF0: goto L0x02064FF0u;
                case 0x02065012: goto L0x02065012u;
                case 0x02065030: goto L0x02065030u;
                case 0x020650B2: goto L0x020650B2u;
            }
            // A target outside these five throws SwitchError.
            throw Recomp.SwitchError("FUN_02064DC8", 0x02064F5Au, tableTarget3);

        // First case for positive R4: sets bit 1 at R6+72, calls FUN_020CCAA0, then FUN_0205CEA8
        // and FUN_020856F8.
        L0x02064F68u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F60u, 12, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F80u, 4, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 72;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x2u;
            ctx.R2 = 0u;
            ctx.R1 = ctx.R1 | ctx.R0;
            // Unlike the zero and negative cases, the sum R6+72 goes to R0 and R6 keeps the
            // original pointer.
            ctx.R0 = ctx.R6;
            var _t157 = ctx.R0;
            var _t158 = (72u);
            var _t159 = (uint)(_t157 + _t158);
            ctx.C = _t159 < _t157;
            ctx.V = (((_t157 ^ _t159) & (_t158 ^ _t159)) >> 31) != 0;
            ctx.R0 = _t159;
            Memory.Write16((ctx.R0), unchecked((ushort)ctx.R1));
            ctx.R0 = 0u;
            // 0 in the stack slot; R1 and R2 are 0 and R3 is 16 for FUN_020CCAA0.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x2Du;
            ctx.R1 = 0u;
            var _t160 = (16u);
            ctx.N = unchecked((int)_t160 < 0);
            ctx.Z = _t160 == 0;
            ctx.R3 = _t160;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = (0x02064F88u | 1u);
            Recomp.PushActiveCall(0x02064F88u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F88u))
                return;

        L0x02064F88u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F80u, 5, true);
            // 0x5B << 2 = 0x16C = 364 is the second argument to FUN_0205CEA8, with 0 in R0.
            ctx.R1 = 0x5Bu;
            ctx.R0 = 0u;
            var _t161 = ctx.R1 << 2;
            ctx.N = unchecked((int)_t161 < 0);
            ctx.Z = _t161 == 0;
            ctx.C = (ctx.R1 & (1u << 30)) != 0;
            ctx.R1 = _t161;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x02064F92u | 1u);
            Recomp.PushActiveCall(0x02064F92u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F92u))
                return;

        L0x02064F92u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F80u, 6, true);
            // Shifting left then right by 16 keeps only the low 16 bits of R4 without sign, so
            // 0xB6 stays 182 and 0xFFFF8000 would become 0x8000.
            ctx.R0 = ctx.R4 << 16;
            var _t162 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t162;
            ctx.R1 = 0x1u;
            var _t163 = (1u);
            ctx.N = unchecked((int)_t163 < 0);
            ctx.Z = _t163 == 0;
            ctx.R2 = _t163;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = (0x02064F9Eu | 1u);
            Recomp.PushActiveCall(0x02064F9Eu);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064F9Eu))
                return;

        L0x02064F9Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064F80u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FA0u, 3, true);
            // R1 = 1 - 2 = 0xFFFFFFFF. A result of -1 from FUN_020856F8 goes to 0x02064FE0, which
            // clears the bit set above.
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 - 2;
            var _t164 = ctx.R0 - ctx.R1;
            ctx.Z = _t164 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064FE0u, true);
                goto L0x02064FE0u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FA0u, 5, true);
            // Any other result calls FUN_020C9ED4 with 1, 0x17 and R5+R7.
            ctx.R0 = 1u;
            ctx.R1 = 0x17u;
            var _t165 = ctx.R5;
            var _t166 = ctx.R7;
            var _t167 = (uint)(_t165 + _t166);
            ctx.N = unchecked((int)_t167 < 0);
            ctx.Z = _t167 == 0;
            ctx.C = _t167 < _t165;
            ctx.V = (((_t165 ^ _t167) & (_t166 ^ _t167)) >> 31) != 0;
            ctx.R2 = _t167;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x02064FB0u | 1u);
            Recomp.PushActiveCall(0x02064FB0u);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064FB0u))
                return;

        L0x02064FB0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FA0u, 2, true);
            var _t168 = ctx.R4;
            var _t169 = 0xB6u;
            var _t170 = (uint)(_t168 - _t169);
            ctx.Z = _t170 == 0;
            ctx.C = _t168 >= _t169;
            ctx.V = (((_t168 ^ _t169) & (_t168 ^ _t170)) >> 31) != 0;
            // Only R4 = 0xB6 (182) goes on to the 0x02064FB6 block; other values take the return-1
            // exit.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02064FB6u, true);
                goto L0x02064FB6u;
            }

        // Also the target of the above-5 index checks for the negative and positive tables.
        L0x02064FB4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FA0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
            goto L0x020650E0u;

        L0x02064FB6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FA0u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FC0u, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650F8u);
            ctx.R2 = 0x020E7380u;
            ctx.R0 = 1u;
            ctx.R3 = Loads.Halfword(ctx.R2 + 4);
            ctx.R2 = 0xAu;
            ctx.R1 = 0x21u;
            ctx.R4 = ctx.R3;
            var _t171 = ctx.R2 * ctx.R4;
            ctx.R4 = _t171;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020650FCu);
            ctx.R2 = 0x020E770Cu;
            var _t172 = ctx.R2;
            var _t173 = ctx.R4;
            var _t174 = (uint)(_t172 + _t173);
            ctx.N = unchecked((int)_t174 < 0);
            ctx.Z = _t174 == 0;
            ctx.C = _t174 < _t172;
            ctx.V = (((_t172 ^ _t174) & (_t173 ^ _t174)) >> 31) != 0;
            ctx.R2 = _t174;
            ctx.R2 = Loads.Halfword(ctx.R2 + 4);
            // FUN_020C9F60 gets 1, 0x21 and the halfword read from the record.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = (0x02064FCEu | 1u);
            Recomp.PushActiveCall(0x02064FCEu);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064FCEu))
                return;

        // Shared block, also reached from 0x020650B0: FUN_020CCAA0 with 0x3C, 0, 0, 16 and 0 on
        // the stack, then the return-1 exit.
        L0x02064FCEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FC0u, 8, true);
            Recomp.NoteBlock(ctx, 0x02064FCEu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02064FCEu);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0x3Cu;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            var _t175 = (16u);
            ctx.N = unchecked((int)_t175 < 0);
            ctx.Z = _t175 == 0;
            ctx.R3 = _t175;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = (0x02064FDEu | 1u);
            Recomp.PushActiveCall(0x02064FDEu);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064FDEu))
                return;

        L0x02064FDEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FC0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
            goto L0x020650E0u;

        // The -1 case clears bit 1 (value 2) in the halfword at R6+72, undoing the set at
        // 0x02064F68, and advances R6 to that address before the return-1 exit.
        L0x02064FE0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FE0u, 8, true);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 + 72;
            ctx.R1 = Loads.Halfword(ctx.R0);
            ctx.R0 = 0x2u;
            var _t176 = ctx.R6;
            var _t177 = (72u);
            var _t178 = (uint)(_t176 + _t177);
            ctx.C = _t178 < _t176;
            ctx.V = (((_t176 ^ _t178) & (_t177 ^ _t178)) >> 31) != 0;
            ctx.R6 = _t178;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            Memory.Write16((ctx.R6), unchecked((ushort)ctx.R1));
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
            goto L0x020650E0u;

        // Second case for positive R4: FUN_0205CEA8 with 0 and 364, then FUN_020856F8 on R4's low
        // 16 bits.
        L0x02064FF0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FE0u, 5, true);
            ctx.R1 = 0x5Bu;
            ctx.R0 = 0u;
            var _t179 = ctx.R1 << 2;
            ctx.N = unchecked((int)_t179 < 0);
            ctx.Z = _t179 == 0;
            ctx.C = (ctx.R1 & (1u << 30)) != 0;
            ctx.R1 = _t179;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x02064FFAu | 1u);
            Recomp.PushActiveCall(0x02064FFAu);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02064FFAu))
                return;

        L0x02064FFAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02064FE0u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065000u, 4, true);
            ctx.R0 = ctx.R4 << 16;
            var _t180 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t180;
            // R4 is set to 1 before the call, and the code after it uses R4 as still 1, as R4 is
            // callee-saved under the ARM procedure call standard.
            ctx.R4 = 1u;
            ctx.R1 = 1u;
            var _t181 = (1u);
            ctx.N = unchecked((int)_t181 < 0);
            ctx.Z = _t181 == 0;
            ctx.R2 = _t181;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = (0x02065008u | 1u);
            Recomp.PushActiveCall(0x02065008u);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065008u))
                return;

        L0x02065008u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065000u, 3, true);
            // R1 = R4 - 2 = -1, so a -1 result exits with R0 = 1 without further calls.
            ctx.R1 = ctx.R4 - 2;
            var _t182 = ctx.R0;
            var _t183 = ctx.R1;
            var _t184 = (uint)(_t182 - _t183);
            ctx.Z = _t184 == 0;
            ctx.C = _t182 >= _t183;
            ctx.V = (((_t182 ^ _t183) & (_t182 ^ _t184)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065000u, 2, true);
            // Otherwise R0 = R4 = 1 and control rejoins at 0x02064EA4 to call FUN_020C9ED4.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064EA4u, true);
            goto L0x02064EA4u;

        // Third case: 0x16D = 365 goes to FUN_0205CEA8 instead of 364; the rest matches the second
        // case but ends through 0x020650D0.
        L0x02065012u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065000u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065100u);
            ctx.R1 = 0x16Du;
            var _t185 = (0u);
            ctx.N = unchecked((int)_t185 < 0);
            ctx.Z = _t185 == 0;
            ctx.R0 = _t185;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x0206501Au | 1u);
            Recomp.PushActiveCall(0x0206501Au);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206501Au))
                return;

        L0x0206501Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065000u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065020u, 4, true);
            ctx.R0 = ctx.R4 << 16;
            var _t186 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t186;
            // R4 = 1 makes the test after the call compare with -1 and later feeds R0 = 1 at
            // 0x020650D0.
            ctx.R4 = 1u;
            ctx.R1 = 1u;
            var _t187 = (1u);
            ctx.N = unchecked((int)_t187 < 0);
            ctx.Z = _t187 == 0;
            ctx.R2 = _t187;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = (0x02065028u | 1u);
            Recomp.PushActiveCall(0x02065028u);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065028u))
                return;

        L0x02065028u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065020u, 3, true);
            ctx.R1 = ctx.R4 - 2;
            var _t188 = ctx.R0;
            var _t189 = ctx.R1;
            var _t190 = (uint)(_t188 - _t189);
            ctx.Z = _t190 == 0;
            ctx.C = _t188 >= _t189;
            ctx.V = (((_t188 ^ _t189) & (_t188 ^ _t190)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

            // A result other than -1 goes to 0x020650D0, which calls FUN_020C9ED4 and then
            // FUN_0206510C.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065020u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020650D0u, true);
            goto L0x020650D0u;

        // Fourth case: 364 is also kept at sp+4 because R1 is not preserved across calls and the
        // value is needed after several of them.
        L0x02065030u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065020u, 6, true);
            ctx.R1 = 0x5Bu;
            var _t191 = ctx.R1 << 2;
            ctx.C = (ctx.R1 & (1u << 30)) != 0;
            ctx.R1 = _t191;
            var _t192 = (0u);
            ctx.N = unchecked((int)_t192 < 0);
            ctx.Z = _t192 == 0;
            ctx.R0 = _t192;
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x0206503Cu | 1u);
            Recomp.PushActiveCall(0x0206503Cu);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206503Cu))
                return;

        L0x0206503Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065020u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065040u, 4, true);
            // R4 is not reset here, so FUN_020856F8 gets the low 16 bits of the original positive
            // R4 and the compare uses a fixed -1.
            ctx.R0 = ctx.R4 << 16;
            var _t193 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t193;
            ctx.R1 = 1u;
            var _t194 = (1u);
            ctx.N = unchecked((int)_t194 < 0);
            ctx.Z = _t194 == 0;
            ctx.R2 = _t194;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = (0x02065048u | 1u);
            Recomp.PushActiveCall(0x02065048u);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065048u))
                return;

        L0x02065048u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065040u, 4, true);
            ctx.R1 = 1u;
            ctx.R1 = ctx.R1 - 2;
            var _t195 = ctx.R0;
            var _t196 = ctx.R1;
            var _t197 = (uint)(_t195 - _t196);
            ctx.Z = _t197 == 0;
            ctx.C = _t195 >= _t196;
            ctx.V = (((_t195 ^ _t196) & (_t195 ^ _t197)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

            // A result other than -1 runs FUN_020C9ED4, FUN_020C9E64 with 0xF and 3, FUN_02061F2C
            // and FUN_0206510C in order.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065040u, 5, true);
            ctx.R0 = 1u;
            ctx.R1 = 0x17u;
            var _t198 = ctx.R5;
            var _t199 = ctx.R7;
            var _t200 = (uint)(_t198 + _t199);
            ctx.N = unchecked((int)_t200 < 0);
            ctx.Z = _t200 == 0;
            ctx.C = _t200 < _t198;
            ctx.V = (((_t198 ^ _t200) & (_t199 ^ _t200)) >> 31) != 0;
            ctx.R2 = _t200;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x0206505Au | 1u);
            Recomp.PushActiveCall(0x0206505Au);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206505Au))
                return;

        L0x0206505Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065040u, 3, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065060u, 1, true);
            ctx.R0 = 0xFu;
            var _t201 = (3u);
            ctx.N = unchecked((int)_t201 < 0);
            ctx.Z = _t201 == 0;
            ctx.R1 = _t201;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = (0x02065062u | 1u);
            Recomp.PushActiveCall(0x02065062u);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065062u))
                return;

        L0x02065062u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065060u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02061F2Cu, true);
            ctx.R14 = (0x02065066u | 1u);
            Recomp.PushActiveCall(0x02065066u);
            Funcs.FUN_02061F2C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065066u))
                return;

        L0x02065066u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065060u, 3, true);
            var _t202 = ctx.R6;
            var _t203 = (0u);
            var _t204 = (uint)(_t202 + _t203);
            ctx.N = unchecked((int)_t204 < 0);
            ctx.Z = _t204 == 0;
            ctx.C = _t204 < _t202;
            ctx.V = (((_t202 ^ _t204) & (_t203 ^ _t204)) >> 31) != 0;
            ctx.R0 = _t204;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206510Cu, true);
            ctx.R14 = (0x0206506Cu | 1u);
            Recomp.PushActiveCall(0x0206506Cu);
            Funcs.FUN_0206510C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206506Cu))
                return;

        L0x0206506Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065060u, 6, true);
            // The saved 364 plus 0x29 gives 405, which is written back to sp+4 and passed with R1
            // = 0 to FUN_020C9EE4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R1 = 0u;
            var _t205 = ctx.R0;
            var _t206 = (0x29u);
            var _t207 = (uint)(_t205 + _t206);
            ctx.N = unchecked((int)_t207 < 0);
            ctx.Z = _t207 == 0;
            ctx.C = _t207 < _t205;
            ctx.V = (((_t205 ^ _t207) & (_t206 ^ _t207)) >> 31) != 0;
            ctx.R0 = _t207;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, true);
            ctx.R14 = (0x02065078u | 1u);
            Recomp.PushActiveCall(0x02065078u);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065078u))
                return;

        L0x02065078u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065060u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065080u, 2, true);
            // R4 is the FUN_020C9EE4 result plus one; FUN_020C9F60 gets R4, 405 reloaded from
            // sp+4, and 0.
            ctx.R4 = ctx.R0 + 1;
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            var _t208 = ctx.R4;
            var _t209 = (0u);
            var _t210 = (uint)(_t208 + _t209);
            ctx.C = _t210 < _t208;
            ctx.V = (((_t208 ^ _t210) & (_t209 ^ _t210)) >> 31) != 0;
            ctx.R0 = _t210;
            var _t211 = 0u;
            ctx.N = unchecked((int)_t211 < 0);
            ctx.Z = _t211 == 0;
            ctx.R2 = _t211;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60u, true);
            ctx.R14 = (0x02065084u | 1u);
            Recomp.PushActiveCall(0x02065084u);
            Funcs.FUN_020C9F60(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065084u))
                return;

        L0x02065084u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065080u, 10, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065104u);
            // The halfword at 0x020E76C0 + 52 plus 7, times 10, indexes the same 10-byte records
            // as 0x02064FB6. For 3 the offset is 100 and R5 is the halfword at 0x020E7774.
            ctx.R0 = 0x020E76C0u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 52);
            ctx.R1 = ctx.R0 + 7;
            ctx.R0 = 0xAu;
            ctx.R2 = ctx.R1;
            var _t212 = ctx.R0 * ctx.R2;
            ctx.R2 = _t212;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065108u);
            ctx.R0 = 0x020E7710u;
            var _t213 = ctx.R4;
            var _t214 = (12u);
            var _t215 = (uint)(_t213 - _t214);
            ctx.C = _t213 >= _t214;
            ctx.V = (((_t213 ^ _t214) & (_t213 ^ _t215)) >> 31) != 0;
            ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R2);
            // C clear means R4 is below 12 unsigned, which exits with 1. A result of 10 gives R4 =
            // 11 and exits, 11 gives 12 and continues, and 0xFFFFFFFF wraps R4 to 0 and exits.
            if (ctx.C == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065080u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 1, true);
            // R4 takes 0x21 so it can be reused as R1 for FUN_020C9ED4; FUN_020C9E64 gets 0x21 and
            // the R5 halfword.
            ctx.R0 = 0x21u;
            var _t216 = ctx.R5;
            var _t217 = (0u);
            var _t218 = (uint)(_t216 + _t217);
            ctx.C = _t218 < _t216;
            ctx.V = (((_t216 ^ _t218) & (_t217 ^ _t218)) >> 31) != 0;
            ctx.R1 = _t218;
            var _t219 = (0x21u);
            ctx.N = unchecked((int)_t219 < 0);
            ctx.Z = _t219 == 0;
            ctx.R4 = _t219;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = (0x020650A2u | 1u);
            Recomp.PushActiveCall(0x020650A2u);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650A2u))
                return;

        L0x020650A2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 2, true);
            var _t220 = ctx.R0;
            var _t221 = 0u;
            var _t222 = (uint)(_t220 - _t221);
            ctx.Z = _t222 == 0;
            ctx.C = _t220 >= _t221;
            ctx.V = (((_t220 ^ _t221) & (_t220 ^ _t222)) >> 31) != 0;
            // A nonzero result exits with 1; zero goes on to call FUN_020C9ED4.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 5, true);
            // FUN_020C9ED4 gets 1, the 0x21 kept in R4, and the R5 halfword, then the chain joins
            // 0x02064FCE.
            ctx.R0 = 1u;
            ctx.R1 = ctx.R4;
            var _t223 = ctx.R5;
            var _t224 = (0u);
            var _t225 = (uint)(_t223 + _t224);
            ctx.N = unchecked((int)_t225 < 0);
            ctx.Z = _t225 == 0;
            ctx.C = _t225 < _t223;
            ctx.V = (((_t223 ^ _t225) & (_t224 ^ _t225)) >> 31) != 0;
            ctx.R2 = _t225;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x020650B0u | 1u);
            Recomp.PushActiveCall(0x020650B0u);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650B0u))
                return;

        L0x020650B0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064FCEu, true);
            goto L0x02064FCEu;

        // Fifth case: same calls as the second case, but a result other than -1 falls into
        // 0x020650D0.
        L0x020650B2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 5, true);
            ctx.R1 = 0x5Bu;
            ctx.R0 = 0u;
            var _t226 = ctx.R1 << 2;
            ctx.N = unchecked((int)_t226 < 0);
            ctx.Z = _t226 == 0;
            ctx.C = (ctx.R1 & (1u << 30)) != 0;
            ctx.R1 = _t226;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = (0x020650BCu | 1u);
            Recomp.PushActiveCall(0x020650BCu);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650BCu))
                return;

        L0x020650BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650A0u, 2, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650C0u, 5, true);
            ctx.R0 = ctx.R4 << 16;
            var _t227 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & (1u << 15)) != 0;
            ctx.R0 = _t227;
            // R4 = 1 feeds both the compare with -1 and R0 at 0x020650D0.
            ctx.R4 = 1u;
            ctx.R1 = 1u;
            var _t228 = (1u);
            ctx.N = unchecked((int)_t228 < 0);
            ctx.Z = _t228 == 0;
            ctx.R2 = _t228;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = (0x020650CAu | 1u);
            Recomp.PushActiveCall(0x020650CAu);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650CAu))
                return;

        L0x020650CAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650C0u, 3, true);
            ctx.R1 = ctx.R4 - 2;
            var _t229 = ctx.R0;
            var _t230 = ctx.R1;
            var _t231 = (uint)(_t229 - _t230);
            ctx.Z = _t231 == 0;
            ctx.C = _t229 >= _t230;
            ctx.V = (((_t229 ^ _t230) & (_t229 ^ _t231)) >> 31) != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020650E0u, true);
                goto L0x020650E0u;
            }

        // On both branches that reach here in normal flow R4 was set to 1, so R0 = 1 is the first
        // argument for FUN_020C9ED4.
        L0x020650D0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650C0u, 1, true);
            ctx.R0 = ctx.R4;

        // Also entered from 0x02064F0C with R0 already 1; the call takes 0x17 and R5+R7 as before.
        L0x020650D2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650C0u, 4, true);
            ctx.R1 = 0x17u;
            var _t232 = ctx.R5;
            var _t233 = ctx.R7;
            var _t234 = (uint)(_t232 + _t233);
            ctx.N = unchecked((int)_t234 < 0);
            ctx.Z = _t234 == 0;
            ctx.C = _t234 < _t232;
            ctx.V = (((_t232 ^ _t234) & (_t233 ^ _t234)) >> 31) != 0;
            ctx.R2 = _t234;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = (0x020650DAu | 1u);
            Recomp.PushActiveCall(0x020650DAu);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650DAu))
                return;

        // FUN_0206510C receives R6, then control falls to the return-1 exit.
        L0x020650DAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650C0u, 3, true);
            var _t235 = ctx.R6;
            var _t236 = (0u);
            var _t237 = (uint)(_t235 + _t236);
            ctx.N = unchecked((int)_t237 < 0);
            ctx.Z = _t237 == 0;
            ctx.C = _t237 < _t235;
            ctx.V = (((_t235 ^ _t237) & (_t236 ^ _t237)) >> 31) != 0;
            ctx.R0 = _t237;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206510Cu, true);
            ctx.R14 = (0x020650E0u | 1u);
            Recomp.PushActiveCall(0x020650E0u);
            Funcs.FUN_0206510C(ctx);
            Recomp.PopActiveCall();

            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020650E0u))
                return;

        // Jumps back to 0x02064E0A so the return-1 exit runs its event check before R0 is set.
        L0x020650E0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064E0Au, true);
            goto L0x02064E0Au;

        // Reached only from the failed pointer checks at the start in normal flow; sets R0 to 0
        // and falls into the epilogue.
        L0x020650E2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020650E0u, 1, true);
            var _t238 = (0u);
            ctx.N = unchecked((int)_t238 < 0);
            ctx.Z = _t238 == 0;
            ctx.R0 = _t238;

        // The loop pops a frame and dispatches on the popped address; an address that matches a
        // label in this routine continues there instead of returning.
        L0x020650E4u:
            uint _t241;
            while (true)
            {
                // The extra cycle is charged along with the fetch on each pass through the pop.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020650E0u, 2, true);
                // Releasing the 40 bytes of locals puts sp back on the saved registers, which are
                // read from the same offsets the prologue wrote.
                ctx.R13 = ctx.R13 + 40;
                var _t239 = ctx.R13;
                var _t240 = (uint)(_t239);
                ctx.R3 = Memory.Read32((uint)(_t240));
                ctx.R4 = Memory.Read32((uint)(_t240 + 4));
                ctx.R5 = Memory.Read32((uint)(_t240 + 8));
                ctx.R6 = Memory.Read32((uint)(_t240 + 12));
                ctx.R7 = Memory.Read32((uint)(_t240 + 16));
                // The popped return address goes into _t241, not R15, so the code can decide below
                // where control goes.
                _t241 = Memory.Read32((uint)(_t240 + 20));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_t240, 6, false);
                ctx.R13 = (uint)(_t239 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(_t241, (_t241 & 1) != 0);
                // A popped address equal to the caller's return, ignoring the Thumb bit, ends the
                // routine normally.
                if ((_t241 & ~1u) == __retLR)
                    goto L_return;
                // Popped addresses that name a label here are followed inside the routine.
                // 0x020650E4 repeats the pop, so each pass consumes another 24-byte frame.
                switch (_t241 & ~1u)
                {
                    case 0x02064DDA: goto L0x02064DDAu;
                    case 0x02064DF6: goto L0x02064DF6u;
                    case 0x02064DF8: goto L0x02064DF8u;
                    case 0x02064E0A: goto L0x02064E0Au;
                    case 0x02064E0E: goto L0x02064E0Eu;
                    case 0x02064E48: goto L0x02064E48u;
                    case 0x02064E66: goto L0x02064E66u;
                    case 0x02064E84: goto L0x02064E84u;
                    case 0x02064E86: goto L0x02064E86u;
                    case 0x02064E94: goto L0x02064E94u;
                    case 0x02064E9A: goto L0x02064E9Au;
                    case 0x02064EA2: goto L0x02064EA2u;
                    case 0x02064EA4: goto L0x02064EA4u;
                    case 0x02064EAE: goto L0x02064EAEu;
                    case 0x02064EB8: goto L0x02064EB8u;
                    case 0x02064EDC: goto L0x02064EDCu;
                    case 0x02064EF8: goto L0x02064EF8u;
                    case 0x02064F02: goto L0x02064F02u;
                    case 0x02064F04: goto L0x02064F04u;
                    case 0x02064F10: goto L0x02064F10u;
                    case 0x02064F30: goto L0x02064F30u;
                    case 0x02064F32: goto L0x02064F32u;
                    case 0x02064F68: goto L0x02064F68u;
                    case 0x02064FB4: goto L0x02064FB4u;
                    case 0x02064FB6: goto L0x02064FB6u;
                    case 0x02064FCE: goto L0x02064FCEu;
                    case 0x02064FE0: goto L0x02064FE0u;
                    case 0x02064FF0: goto L0x02064FF0u;
                    case 0x02065012: goto L0x02065012u;
                    case 0x02065030: goto L0x02065030u;
                    case 0x020650B2: goto L0x020650B2u;
                    case 0x020650D0: goto L0x020650D0u;
                    case 0x020650D2: goto L0x020650D2u;
                    case 0x020650DA: goto L0x020650DAu;
                    case 0x020650E0: goto L0x020650E0u;
                    case 0x020650E2: goto L0x020650E2u;
                    case 0x020650E4: continue;
                }
                // No label matched, so the address is handled outside this routine.
                break;
            }

            // The unsigned subtraction makes one test cover the range 0x02064DCA up to 0x02064DCA
            // + 0x342 = 0x0206510C; addresses below wrap to large values and pass. Addresses
            // inside the routine that are not labels throw JumpError.
            if ((_t241 & ~1u) - 0x02064DCAu < 0x342u)
                throw Recomp.JumpError("FUN_02064DC8", 0x020650E6u, _t241);
            // R14 is read before the indirect jump, which may change it, and passed with __retLR
            // so TailJump can finish the return to the caller.
            var _t242 = ctx.R14;

            Recomp.IndirectJump(ctx, _t241);
            Recomp.TailJump(ctx, _t242, __retLR);

        // Bit 5 of CPSR is the Thumb state bit. It is set from bit 0 of the return address, and the
        // 0xFF mask limits the write to the low control byte.
        L_return:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_t241 & 1u) << 5), 0xFF);
        }
    }
}
