/*
 * Stores the constant 0x020FAE64 into the first word at the incoming R0 address. If the word at
 * R0+0xA4 is nonzero, it passes that word to FUN_02026CE8; it then calls FUN_0202C4E8 with the
 * incoming address and returns that address in R0. R4 holds the incoming address across both calls
 * and is saved and restored with R14 on the emulated stack. FUN_0202C518 also reads offset 0xA4
 * from its own R0, as the base of its 16-byte entries.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// type: arm, address start: 0x0202C5C8, address end: 0x0202C5FC
            /// </summary>
            public static void FUN_0202C5C8(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0202C5C8);
                uint returnAddress = ctx.R14 & ~1u;
                // Each resume point is the label after one of the two calls. Resuming there relies
                // on R4 and R13 still holding their pre-call values.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C5DE))
                        goto _L_0202C5DE;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C5E4))
                        goto _L_0202C5E4;
                }
                Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C5C0, 9, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202C5C8);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202C5C8);
                Write32(ctx.R13 - 0x00000008u, ctx.R4);
                Write32(ctx.R13 - 0x00000008u + 0x00000004u, ctx.R14);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 0x00000008u, 2, true);
                ctx.R13 = ctx.R13 - 0x00000008u;
                ctx.R4 = ctx.R0;
                Cycles += CPUTiming.ReadWordCycles(0x0202C5E8);
                ctx.R0 = 0x020FAE64;
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x000000A4u;
                ctx.R0 = Loads.Word(ctx.R0);
                { uint _o = ctx.R0; uint _b = 0x00000000u; uint _r = _o - _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_o >= _b); ctx.V = (int)((_o ^ _b) & (_o ^ _r)) < 0; }
                // A zero word at +0xA4 skips FUN_02026CE8, so that call never receives a zero
                // argument.
                if(ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x0202C5DE, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x0202C5C0, 2, true);
                    Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                    ctx.R14 = 0x0202C5DF;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0202C5DE);
                    Funcs.FUN_02026CE8(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C5DE))
                        return;
                }
                // R0 is reloaded from R4 because the branch above left it holding the word at
                // +0xA4, or whatever FUN_02026CE8 returned.
                _L_0202C5DE:
                Cycles += CPUTiming.FetchCycles(0x0202C5C0, 1, true) + CPUTiming.FetchCycles(0x0202C5E0, 2, true);
                { uint _o = ctx.R4; uint _b = 0x00000000u; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                Cycles += CPUTiming.JumpCycles(0x0202C4E8, true);
                ctx.R14 = 0x0202C5E5;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0202C5E4);
                Funcs.FUN_0202C4E8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C5E4))
                    return;
                _L_0202C5E4:
                Cycles += 1 + CPUTiming.FetchCycles(0x0202C5E0, 2, true);
                { uint _o = ctx.R4; uint _b = 0x00000000u; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                ctx.R4 = Read32(ctx.R13);
                uint _joff = Read32(ctx.R13 + 0x00000004u);
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 0x00000008u;
                bool _jch = (_joff & 1u) != 0;
                Cycles += CPUTiming.JumpCycles(_joff, _jch);
                // A popped 0x0202C5DE re-enters after the first call. Other addresses in
                // 0x0202C5CA..0x0202C5EB raise JumpError, and outside addresses are dispatched as
                // an indirect jump.
                if ((_joff&~1u) != returnAddress)
                {
                    if ((_joff&~1u) == 0x0202C5DE)
                        goto _L_0202C5DE;
                    if ((_joff&~1u)-0x0202C5CAu < 0x22u)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202C5C8", 0x0202C5E6, _joff);
                    uint _lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _joff);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_joff & 1u) << 5), 0xFF);
            }
        }
    }
}
