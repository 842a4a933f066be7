/*
 * Keeps its argument in r4, calls FUN_0202C4E8 on the argument plus 0x1C, then calls FUN_020250AC
 * and FUN_0205799C on the argument itself, and returns that argument in r0. Each call is bracketed
 * by PushActiveCall and PopActiveCall and followed by an unwinding check. The label after each
 * call lets a pending resume re-enter at that point. The final pop compares the saved return
 * address with the entry R14 and routes any other target through IndirectJump and TailJump.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Function with address range: 0x02069830 - 0x0206984C
        public static void FUN_02069830(RecompContext ctx)
        {
            NoteEntry(0x02069830u);
            uint return_addr = (ctx.R14) & 0xFFFFFFFE;
            // A resume jumps past the push, so the pop at the end relies on the frame pushed
            // before the unwind still being at R13.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0206983A)) goto L_0206983A;
                if (TakePendingResume(0x02069840)) goto L_02069840;
                if (TakePendingResume(0x02069846)) goto L_02069846;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069820, 5, true);

            NoteBlock(ctx, 0x02069830u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02069830u);
            // r4 is saved here and restored by the pop, so this function can hold its argument in
            // r4 across all three calls.
            uint _sp = ctx.R13; // push {r4, lr}
            uint _sa = _sp - 8u;
            Memory.Write32(_sa, ctx.R4);
            Memory.Write32(_sa + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sa, 2, true);
            ctx.R13 = _sp - 8u;
            // r4 is the only copy of the argument once r0 changes; the first call sees r0 + 0x1C,
            // so 0x02200000 becomes 0x0220001C.
            ctx.R4 = ctx.R0;                 // 0x02069832: mov r4, r0
            {uint _a=ctx.R0;var _b=0x1cu;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x02069834: add r0, #0x1c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8, true);
            // Bit 0 set marks the return point as Thumb code.
            ctx.R14 = 0x0206983A | 1u;
            PushActiveCall(0x0206983A);
            Funcs.FUN_0202C4E8(ctx);
            PopActiveCall();
            // While unwinding, control returns at once unless this call's return point is the
            // resume target.
            if (IsUnwinding && !TryResumeAt(0x0206983A)) return;
        L_0206983A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069820, 3, true);
            {uint _a=ctx.R4;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x0206983A: add r0, r4, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020250AC, true);
            ctx.R14 = 0x02069840 | 1u;
            PushActiveCall(0x02069840);
            Funcs.FUN_020250AC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02069840)) return;
        L_02069840:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02069840, 3, true);
            {uint _a=ctx.R4;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x02069840: add r0, r4, #0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
            ctx.R14 = 0x02069846 | 1u;
            PushActiveCall(0x02069846);
            Funcs.FUN_0205799C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02069846)) return;
        L_02069846:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02069840, 2, true);
            {uint _a=ctx.R4;var _b=0x0u;var _r=(uint)((ulong)_a+(ulong)_b);ctx.N=(int)_r<0;ctx.Z=_r==0;ctx.C=_r<_a;ctx.V=(int)((_a^_r)&(_b^_r))<0;ctx.R0=_r;}; // 0x02069846: add r0, r4, #0
            uint _la = ctx.R13; // pop {r4, pc}
            uint _ad = _la;
            ctx.R4 = Memory.Read32(_ad);
            uint _nd = Memory.Read32(_ad + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_ad, 2, false);
            ctx.R13 = _la + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(_nd, (_nd & 1u) != 0);
            if ((_nd & ~1u) != return_addr) {
                // A popped target inside this function's own body, 0x02069832 to 0x02069849,
                // cannot be followed and raises JumpError; any other target goes through
                // IndirectJump and TailJump.
                if ((_nd & ~1u) - 0x02069832u < 0x18u) throw JumpError("FUN_02069830", 0x02069848, _nd);
                uint _tp = ctx.R14;
                IndirectJump(ctx, _nd);
                TailJump(ctx, _tp, return_addr);
            }
            // The Thumb bit comes from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (_nd & 1u) << 5, 0xFF);
            return;
        }
    }
}
