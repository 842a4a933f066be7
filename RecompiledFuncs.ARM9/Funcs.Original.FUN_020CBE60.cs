/*
 * Returns a value in R0 chosen by the word at 0x021AB728 + 28. When that word is zero it returns
 * 0xFFFFFFFF; otherwise it returns the byte at 0x021AB91C + 16, sign-extended to 32 bits. It uses
 * no stack frame and returns through R14 directly. A pending resume can enter at the zero-case
 * path.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020CBE60(RecompContext ctx)
        {
Recomp.NoteEntry(0x020CBE60);
            uint r14in = ctx.R14 & 0xFFFFFFFEu;

            // Block 0
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBE70))
                    goto L_020CBE70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE60, 4, true);
            Recomp.NoteBlock(ctx, 0x020CBE60);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020CBE60);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CBE78);
            ctx.R0 = 35305256u; // 0x021AB728
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            {
                uint _r0 = ctx.R0;
                uint _r1 = 0x00000000u;
                uint _result = (uint)(_r0 - _r1);
                ctx.Z = _result == 0;
                ctx.C = _r0 >= _r1;
                ctx.V = (int)((_r0 ^ _r1) & (_r0 ^ _result)) < 0;
            }

            // A zero word takes the early path to the all-ones result.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBE70, true);
                goto L_020CBE70;
            }
            // Block 1
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE60, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CBE7C);
            ctx.R1 = 35305756u; // 0x021AB91C
            ctx.R0 = 0x00000010u;
            {
                uint _r0 = 0x00000010u;
                ctx.N = (int)_r0 < 0;
                ctx.Z = _r0 == 0;
            }
            // Read8 followed by a cast through sbyte sign-extends the byte: 0x80 yields 0xFFFFFF80
            // and 0x7F yields 0x0000007F. The return then goes to R14, with the same target checks
            // as the other exits.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            { uint _v = ctx.R14; uint _pcTarget = _v; Scheduler.Cycles += CPUTiming.JumpCycles(_pcTarget, (_pcTarget & 1) != 0); if ((_pcTarget & 0xFFFFFFFEu) != r14in) { if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBE70u) goto L_020CBE70; if ((_pcTarget & 0xFFFFFFFEu) - 0x020CBE62u < 0x1Eu) throw Recomp.JumpError("FUN_020CBE60", 0x020CBE6Eu, _pcTarget); { uint _return = ctx.R14; Recomp.IndirectJump(ctx, _pcTarget); Recomp.TailJump(ctx, _return, r14in); } } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); return; }

            // The loop exists only so that a return target equal to this label can re-run the
            // block with continue. Any other outcome leaves through the break.
            L_020CBE70:
            while (true)
            {
            // Block 2
Scheduler.Cycles += CPUTiming.FetchCycles(0x020CBE60, 3, true);
            ctx.R0 = 0x00000000u;
            {
                uint _r0 = ctx.R0;
                // Bitwise NOT of 0 gives 0xFFFFFFFF, which is -1 as a signed value.
                uint _result = (uint)~_r0;
                ctx.N = (int)_result < 0;
                ctx.Z = _result == 0;
                ctx.R0 = _result;
            }
            { uint _v = ctx.R14; uint _pcTarget = _v; Scheduler.Cycles += CPUTiming.JumpCycles(_pcTarget, (_pcTarget & 1) != 0); if ((_pcTarget & 0xFFFFFFFEu) != r14in) { if ((_pcTarget & 0xFFFFFFFEu) == 0x020CBE70u) continue; if ((_pcTarget & 0xFFFFFFFEu) - 0x020CBE62u < 0x1Eu) throw Recomp.JumpError("FUN_020CBE60", 0x020CBE74u, _pcTarget); { uint _return = ctx.R14; Recomp.IndirectJump(ctx, _pcTarget); Recomp.TailJump(ctx, _return, r14in); } } ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF); }
            break; }
        }
    }
}
