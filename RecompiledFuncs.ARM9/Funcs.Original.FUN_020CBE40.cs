/*
 * Calls FUN_020CBD78 once for each of 32 consecutive 24-byte records starting at 0x021AB91C,
 * passing each record's address in R0. R4, R5, R6 and R14 are pushed in a 16-byte frame so that
 * the base, the index and the stride survive each call. The epilogue pops them back and returns to
 * the popped link value. Pending-resume checks let a caller re-enter at the loop head or just
 * after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CBE40(RecompContext ctx)
        {
Recomp.NoteEntry(0x020CBE40);
            // The return target as the caller left it, with the Thumb bit cleared. The epilogue
            // compares the popped address with it to tell a plain return from any other jump.
            uint r14in = ctx.R14 & 0xFFFFFFFEu;

            // Block 0
            if (Recomp.HasPendingResume)
            {
                // A resume skips the prologue and continues with the registers already in ctx, so
                // R4 to R6 must still hold the loop state.
                if (Recomp.TakePendingResume(0x020CBE48))
                    goto L_020CBE48;
                if (Recomp.TakePendingResume(0x020CBE52))
                    goto L_020CBE52;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE40, 4, true);
            Recomp.NoteBlock(ctx, 0x020CBE40);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBE40);
            { uint _oldSP = ctx.R13; uint _spBase = _oldSP - 16; ctx.R13 = _oldSP - 16; NTRModern.ARM9.Memory.Write32(_spBase, ctx.R4); NTRModern.ARM9.Memory.Write32(_spBase + 4, ctx.R5); NTRModern.ARM9.Memory.Write32(_spBase + 8, ctx.R6); NTRModern.ARM9.Memory.Write32(_spBase + 12, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase, 4, true); }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CBE5C);
            // R4 is the record base, R5 is the index starting at 0, and R6 is the 24-byte stride.
            ctx.R4 = 35305756u; // 0x021AB91C
            ctx.R5 = 0x00000000u;
            ctx.R6 = 0x00000018u;

            L_020CBE48:
            // Block 1
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE40, 5, true);
            Recomp.NoteBlock(ctx, 0x020CBE48);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020CBE48);

            }
            ctx.R0 = ctx.R5;
            {
                uint _r0_0 = ctx.R6;
                uint _r1_0 = ctx.R0;
                // Record offset: index 3 gives 24 * 3 = 72, so R0 becomes 0x021AB91C + 72 =
                // 0x021AB964 below.
                uint _result_0 = (uint)((int)_r0_0 * (int)_r1_0);
                ctx.R0 = _result_0;
            }
            {
                uint _r0 = ctx.R4;
                uint _r1 = ctx.R0;
                uint _result = (uint)(_r0 + _r1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < _r0;
                ctx.V = (int)((_r0 ^ _result) & (_r1 ^ _result)) < 0;
                ctx.R0 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBD78, true);
            // The link value is the resume address with bit 0 set, which marks Thumb state on
            // return.
            ctx.R14 = 0x020CBE53u;
            Recomp.PushActiveCall(0x020CBE52);
            Funcs.FUN_020CBD78(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame cannot resume at the label after the call,
            // stop here and let unwinding continue upward.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBE52))
                return;

            L_020CBE52:
            // Block 2
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE40, 3, true);
            ctx.R5 = ctx.R5 + 1;
            {
                uint _r0 = ctx.R5;
                uint _r1 = 0x00000020u;
                uint _result = (uint)(_r0 - _r1);
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.C = _r0 >= _r1;
                ctx.V = (int)((_r0 ^ _r1) & (_r0 ^ _result)) < 0;
            }
            // This is a signed less-than (N differs from V) after R5 - 32. Indexes 0 to 31 loop
            // back, so the call runs 32 times before the frame is popped.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBE48, true);
                goto L_020CBE48;
            }

            // Block 3
Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CBE40, 1, true);
            { uint _v = ctx.R13; uint _base = _v; ctx.R4 = NTRModern.ARM9.Memory.Read32(_base); ctx.R5 = NTRModern.ARM9.Memory.Read32(_base + 4); ctx.R6 = NTRModern.ARM9.Memory.Read32(_base + 8); uint _pcTarget = NTRModern.ARM9.Memory.Read32(_base + 12); Scheduler.Cycles -= CPUTiming.SequentialSaving(_base, 4, false); ctx.R13 = _v + 16; Scheduler.Cycles += CPUTiming.JumpCycles(_pcTarget, (_pcTarget & 1) != 0); if ((_pcTarget & 0xFFFFFFFEu) != r14in) { if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBE48u) goto L_020CBE48; if ((_pcTarget & 0xFFFFFFFEu) - 0x020CBE42u < 0x1Eu) throw Recomp.JumpError("FUN_020CBE40", 0x020CBE58u, _pcTarget); { uint _return = ctx.R14; Recomp.IndirectJump(ctx, _pcTarget); Recomp.TailJump(ctx, _return, r14in); } } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_pcTarget & 1u) << 5), 0xFF); }
        }
    }
}
