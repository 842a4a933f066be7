/*
 * FUN_020BA5B4 only returns to the address in R14, setting the CPSR Thumb bit from that address's
 * bit 0. FUN_020BA5B8 saves R3 and R14, and when R1 is 35 it calls the function whose address sits
 * at offset 8 of the table that the first word of R0 points to, passing R0 and R1 through
 * unchanged. For any other R1 it skips the call. Both routines return normally when the target
 * matches the entry R14, and otherwise dispatch indirectly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020ba5b4
        public static void FUN_020BA5B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ba5b4);
            uint caller_sentinel = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba5a0u, 1, true);
            Recomp.NoteBlock(ctx, 0x020ba5b4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ba5b4u);
            {
                uint _target = ctx.R14;
                uint _return = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                // Taken only when R14 no longer equals its entry value with bit 0 cleared; the
                // target then goes through IndirectJump and TailJump instead of a plain return.
                if ((_target & ~1u) != caller_sentinel)
                {
                    Recomp.IndirectJump(ctx, ctx.R14);
                    Recomp.TailJump(ctx, _return, caller_sentinel);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), (byte)255);
            return;
        }

        // Address: 0x020ba5b8
        public static void FUN_020BA5B8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ba5b8);
            uint caller_sentinel = ctx.R14 & ~1u;
            // A resume pending at the call's return address skips straight to L1, where the saved
            // R3 and return address are popped.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(0x020ba5c4u)) goto L1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba5a0u, 3, true);
            Recomp.NoteBlock(ctx, 0x020ba5b8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ba5b8u);
            {
                uint _sp = ctx.R13;
                Memory.Write32(_sp - 8u, ctx.R3);
                Memory.Write32(_sp - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 8u, 2, true);
                ctx.R13 = _sp - 8u;
            }
            {
                uint _a = ctx.R1;
                uint _b = 35u;
                // Only Z decides the branch: R1 = 35 gives zero and falls through to the call,
                // while R1 = 34 or any other value jumps to L1.
                uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba5c4u, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba5a0u, 1, true) + CPUTiming.FetchCycles(0x020ba5c0u, 2, true);
            // The first word at R0 gives a table address, and the word 8 bytes into that table is
            // the call target.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 8u);
            {
                uint _target = ctx.R2;
                // Bit 0 of 0x020ba5c5 marks a Thumb return; its even form is the resume point
                // checked after the call.
                ctx.R14 = 0x020ba5c5u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                ctx.R14 = 0x020ba5c5u;
                Recomp.LookupFunc(_target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ba5c4u)) return;
            }
            L1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba5c0u, 1, true);
            uint _popped;
            {
                uint _sp = ctx.R13;
                uint _a = _sp;
                ctx.R3 = Memory.Read32(_a);
                _popped = Memory.Read32(_a + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 2, false);
                // Both paths meet at L1, so the pop restores R3 and the stack pointer whether or
                // not the call ran.
                ctx.R13 = _sp + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1u) != 0u);
                if ((_popped & ~1u) != caller_sentinel) goto _indirect_1;
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popped & 1u) << 5), (byte)255);
            return;
            _indirect_1: ;
            switch (_popped & ~1u)
            {
                case 0x020ba5c4: goto L1;
            }
            _indirect_1_default: ;
            // An address inside this routine other than its single label raises JumpError; one
            // outside it is dispatched through IndirectJump and TailJump.
            if (((_popped & ~1u) >= 0x020ba5ba) && ((_popped & ~1u) < 0x020ba5c6)) throw Recomp.JumpError("FUN_020BA5B8", 0x020ba5c4u, _popped);
            {
                uint _return = ctx.R14;
                Recomp.IndirectJump(ctx, _popped);
                Recomp.TailJump(ctx, _return, caller_sentinel);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popped & 1u) << 5), (byte)255);
            return;
        }
    }
}
