/*
 * Runs a short Thumb routine that pushes r4 and lr, copies r0 into r4, calls FUN_020CF3B4, and
 * then returns with r0 set back to the value it had on entry. A single resume site covers the one
 * call. The epilogue returns to the caller directly when the popped pc matches the caller's link
 * register; otherwise it goes through an indirect jump.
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
        // expect 020B9AB8
        public static void FUN_020B9AB8(RecompContext ctx)
        {
            // 34314936 is 0x020B9AB8, matching the expect comment and the lower bound of the
            // epilogue range check.
            Recomp.NoteEntry(34314936u);
            uint _returnAddr = ctx.R14 & ~1u;
            // If a resume is pending for the call site at 34314944, the whole block up to and
            // including the call is skipped. Both paths meet after the closing brace, where r4
            // must already hold the saved argument.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34314944u))
            {
            Scheduler.Cycles += CPUTiming.FetchCycles(34314912u, 4, true);
            Recomp.NoteBlock(ctx, 34314936u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34314936u);
            }
            // PUSH {r4, lr}
            {
                // r4 is stored below lr, and sp is lowered by 8 only after both writes. The
                // consecutive-store saving is then subtracted from the cycle count.
                uint _sp = (uint)(ctx.R13);
                uint _base = (uint)(_sp - 8u);
                Memory.Write32(_base, (uint)(ctx.R4));
                Memory.Write32((uint)(_base + 4u), (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 2, true);
                ctx.R13 = (uint)(_sp - 8u);
            }
            // ADDS r4, r0, 0
            {
                // Keeps the incoming r0 in r4 so that it survives the call. Adding zero leaves C
                // and V false.
                uint _a = (uint)(ctx.R0);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = (uint)(_r);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34403252u, true);
            // BL FUN_020CF3B4
            ctx.R14 = 34314945u;
            Recomp.PushActiveCall(34314944u);
            Funcs.FUN_020CF3B4(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless TryResumeAt claims this site, in
            // which case execution continues after the brace.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34314944u)) return;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34314944u, 2, true);
            // ADDS r0, r4, 0
            {
                // r0 is restored from r4, so whatever FUN_020CF3B4 returned in r0 is replaced. N
                // and Z reflect that value, and C and V are false.
                uint _a = (uint)(ctx.R4);
                uint _b = (uint)(0u);
                uint _r = (uint)(_a + _b);
                ctx.N = (int)(_r) < 0;
                ctx.Z = _r == 0;
                ctx.C = _r < _a;
                ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R0 = (uint)(_r);
            }
            // POP {r4, pc}
            {
                // Restores r4 and reads the return address from the frame, then raises sp by 8
                // back to its value on entry.
                uint _sp = (uint)(ctx.R13);
                uint _base = _sp;
                ctx.R4 = Memory.Read32((uint)_base);
                uint _new_pc = (uint)Memory.Read32((uint)(_base + 4u));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)_base, 2, false);
                ctx.R13 = (uint)(_sp + 8u);
                Scheduler.Cycles += CPUTiming.JumpCycles(_new_pc, (_new_pc & 1u) != 0);
                // The fast path returns when the popped pc, ignoring bit 0, equals the caller's
                // link address.
                if ((_new_pc & ~1u) != _returnAddr)
                {
                    // Targets from 0x020B9AB9 through 0x020B9AC2 fall inside this function and
                    // have no label, so JumpError is raised, reporting 0x020B9AC2.
                    if ((_new_pc & ~1u) > 0x020B9AB8u && (_new_pc & ~1u) <= 0x020B9AC2u)
                        throw Recomp.JumpError("FUN_020B9AB8", 0x020B9AC2u, _new_pc);
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _new_pc);
                    Recomp.TailJump(ctx, _lr, _returnAddr);
                }
                // The Thumb bit in CPSR is set from bit 0 of the popped pc; other CPSR bits are
                // kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((uint)(_new_pc & 1u) << 5), 0xFF);
            }
        }
    }
}
