/*
 * Rounds a byte range given as start r0 and length r1 inward to 4-byte boundaries and calls
 * FUN_0201B044 only when the aligned span is at least 76 bytes, returning that call's r0;
 * otherwise it returns 0. FUN_0201B044 receives the aligned start in r0, the aligned end in r1,
 * the caller's r2 unchanged and the span in r3. Only r3 and the link register are saved, in an
 * 8-byte frame that both exits pop.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static RecompiledFuncs.ARM9.Funcs;


namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0201B324(RecompContext ctx)
        {
            #region Function body
            Recomp.NoteEntry(0x201b324);
            uint _return = ctx.R14 & ~1u;

            // Resume inside a suspended frame if a recompiler re-entry
            // request is pending.
            if (Recomp.HasPendingResume)
            {
            // A resume at 0x201b342 re-enters just after the FUN_0201B044 call and relies on the
            // frame pushed by the suspended run.
            if (Recomp.TakePendingResume(0x201b33a)) goto L_0201b33a;
            if (Recomp.TakePendingResume(0x201b33e)) goto L_0201b33e;
            if (Recomp.TakePendingResume(0x201b342)) goto L_0201b342;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b320, 8, true);

            // Block header
            Recomp.NoteBlock(ctx, 0x201b324);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x201b324);

            // Prologue: push r3, lr
            uint _sp033 = ctx.R13;
            uint _sp134 = _sp033 - (uint)8;
            Write32(_sp134 + (uint)0, ctx.R3);
            Write32(_sp134 + (uint)4, ctx.R14);

            Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp134, 2, true);

            ctx.R13 = _sp033 - (uint)8;
            // Start plus length is an unsigned 32-bit sum, so a total past 0xFFFFFFFF wraps
            // around.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R3 = (uint)3;
            ctx.R0 = ctx.R0 + (uint)3;
            // The end rounds down and the start rounds up to multiples of 4; for example, start
            // 0x1001 with length 0x100 gives start 0x1004 and end 0x1100.
            ctx.R1 = ctx.R1 & ~ctx.R3;
            ctx.R0 = ctx.R0 & ~ctx.R3;
            uint _ov015 = ctx.R0;
            uint _ov115 = ctx.R1;
            uint _ov215 = _ov015 - _ov115;
            ctx.Z = _ov215 == (uint)(0);
            ctx.C = _ov015 >= _ov115;
            ctx.V = (int)((_ov015 ^ _ov115) & (_ov015 ^ _ov215)) < 0;
            // C set with Z clear means the aligned start lies above the aligned end, as with start
            // 0x1001 and length 2 (0x1004 against 0x1000), so the result is 0.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b33a, true);
                goto L_0201b33a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b320, 3, true);
            // Span of the aligned range: 0x1100 - 0x1004 = 0xFC (252) reaches 76 and calls
            // FUN_0201B044, while length 0x40 gives 0x1040 - 0x1004 = 0x3C (60) and falls through
            // to return 0.
            ctx.R3 = ctx.R1 - ctx.R0;
            uint _ov016 = ctx.R3;
            uint _ov116 = (uint)76;
            uint _ov216 = _ov016 - _ov116;
            ctx.N = (int)(_ov216) < 0;
            ctx.Z = _ov216 == (uint)(0);
            ctx.C = _ov016 >= _ov116;
            ctx.V = (int)((_ov016 ^ _ov116) & (_ov016 ^ _ov216)) < 0;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201b33e, true);
                goto L_0201b33e;
            }

            // Shared failure exit for a reversed range, an empty one or a span under 76: returns 0
            // after popping r3 and the link register.
            L_0201b33a:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201b320, 2, true);
            uint _mv015 = 0u;
            ctx.N = (int)(_mv015) < 0;
            ctx.Z = _mv015 == (uint)(0);
            ctx.R0 = _mv015;
            uint _tp015 = Read32(ctx.R13);
            ctx.R3 = _tp015;
            uint _lr012 = Read32(ctx.R13 + (uint)4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 = ctx.R13 + (uint)8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr012, (_lr012 & 1u) != 0);
            if ((_lr012 & ~1u) != _return)
            {
                uint _alt02 = (_lr012 & ~1u);
                if (_alt02 == 0x201b33a) goto L_0201b33a;
                if (_alt02 == 0x201b33e) goto L_0201b33e;
                // 0x201b326 + 0x1e = 0x201b344, so this test covers the method's body past its
                // entry point.
                if ((_lr012 & ~1u) - 0x201b326 < (uint)0x1e) throw Recomp.JumpError("FUN_0201B324", (uint)0x201b33c, _lr012);
                uint _ret02 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr012);
                Recomp.TailJump(ctx, _ret02, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr012 & 1u) << 5), 0xFF);
            return;

            L_0201b33e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x201b320, 1, true) + CPUTiming.FetchCycles(0x201b340, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x201b044, true);
            ctx.R14 = 0x201b343;
            Recomp.PushActiveCall(0x201b342);
            Funcs.FUN_0201B044(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x201b342))
            {
                return;
            }
            // r0 still holds FUN_0201B044's return value, and this exit passes it back unchanged.
            L_0201b342:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x201b340, 1, true);
            uint _tp016 = Read32(ctx.R13);
            ctx.R3 = _tp016;
            uint _lr013 = Read32(ctx.R13 + (uint)4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
            ctx.R13 = ctx.R13 + (uint)8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_lr013, (_lr013 & 1u) != 0);
            if ((_lr013 & ~1u) != _return)
            {
                uint _alt03 = (_lr013 & ~1u);
                if (_alt03 == 0x201b33a) goto L_0201b33a;
                if (_alt03 == 0x201b33e) goto L_0201b33e;
                if ((_lr013 & ~1u) - 0x201b326 < (uint)0x1e) throw Recomp.JumpError("FUN_0201B324", (uint)0x201b342, _lr013);
                uint _ret03 = ctx.R14;
                Recomp.IndirectJump(ctx, _lr013);
                Recomp.TailJump(ctx, _ret03, _return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_lr013 & 1u) << 5), 0xFF);
            #endregion
        }

    }
}
