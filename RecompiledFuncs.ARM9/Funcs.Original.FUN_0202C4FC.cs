/*
 * Stores the constant 0x020FADE0 into the first word at the incoming R0 address. If the word at
 * R0+0x10 is nonzero, it takes that word's first word as a table address and calls the function
 * stored at table offset 0x0C, with R0 holding the loaded word. It then returns the incoming R0
 * address in R0, after restoring R4 and popping the return address from the emulated stack. Cycle
 * costs are charged for every fetch, load and jump, and due scheduler events run at entry.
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
            /// type: arm, address start: 0x0202C4FC, address end: 0x0202C514
            /// </summary>
            public static void FUN_0202C4FC(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(0x0202C4FC);
                // Bit 0 is masked off so the popped address can be compared with it whatever its
                // Thumb bit; for example, R14 = 0x0202C511 gives 0x0202C510.
                uint returnAddress = ctx.R14 & ~1u;
                // Resuming at 0x0202C510 skips the prologue and the call, so R4 and R13 must
                // already hold the values they had before that call.
                if (LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0202C510))
                    goto _L_0202C510;
                Cycles += (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C4E0, 2, true) + (long)LibRecomp.ARM9.CPUTiming.FetchCycles(0x0202C500, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x0202C4FC);
                if (Cycles >= NextEvent)
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x0202C4FC);
                // R4 goes at SP-8 and R14 at SP-4, which is the order the epilogue reads them
                // back.
                Write32(ctx.R13 - 0x00000008u, ctx.R4);
                Write32(ctx.R13 - 0x00000008u + 0x00000004u, ctx.R14);
                Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(ctx.R13 - 0x00000008u, 2, true);
                ctx.R13 = ctx.R13 - 0x00000008u;
                ctx.R4 = ctx.R0;
                Cycles += CPUTiming.ReadWordCycles(0x0202C514);
                ctx.R0 = 0x020FADE0;
                Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x00000010u);
                { uint _o = ctx.R0; uint _b = 0x00000000u; uint _r = _o - _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_o >= _b); ctx.V = (int)((_o ^ _b) & (_o ^ _r)) < 0; }
                // Z comes from comparing the word at R0+0x10 with zero; zero means there is no
                // target, so the call is skipped.
                if(ctx.Z)
                {
                    Cycles += CPUTiming.JumpCycles(0x0202C510, true);
                }
                else
                {
                    Cycles += CPUTiming.FetchCycles(0x0202C500, 3, true);
                    ctx.R1 = Loads.Word(ctx.R0);
                    ctx.R1 = Loads.Word(ctx.R1 + 0x0000000Cu);
                    uint _addr = ctx.R1;
                    ctx.R14 = 0x0202C511;
                    Cycles += CPUTiming.JumpCycles(_addr, (_addr & 1u) != 0);
                    ctx.R14 = 0x0202C511;
                    // The target is looked up at run time from the loaded address. If an unwind is
                    // in progress and cannot resume here, the function returns at once and leaves
                    // its frame on the stack.
                    LibRecomp.ARM9.Recomp.LookupFunc(_addr)(ctx);
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0202C510))
                        return;
                }
                _L_0202C510:
                Cycles += 1 + CPUTiming.FetchCycles(0x0202C500, 2, true);
                { uint _o = ctx.R4; uint _b = 0x00000000u; uint _r = _o + _b; ctx.N = (int)_r < 0; ctx.Z = (_r == 0); ctx.C = (_r < _o); ctx.V = (int)((_o ^ _r) & (_b ^ _r)) < 0; ctx.R0 = _r; }
                ctx.R4 = Read32(ctx.R13);
                uint _joff = Read32(ctx.R13 + 0x00000004u);
                Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, false);
                ctx.R13 = ctx.R13 + 0x00000008u;
                bool _jch = (_joff & 1u) != 0;
                Cycles += CPUTiming.JumpCycles(_joff, _jch);
                // If the popped address matches the caller's return, the function simply returns.
                // A jump back to 0x0202C510 re-runs the epilogue.
                if ((_joff&~1u) != returnAddress)
                {
                    if ((_joff&~1u) == 0x0202C510)
                        goto _L_0202C510;
                    // The range is checked by unsigned subtraction. 0x0202C500 - 0x0202C4FE = 2 <
                    // 0x1A is an error, while an address below 0x0202C4FE wraps to a huge value
                    // and falls through to IndirectJump.
                    if ((_joff&~1u)-0x0202C4FEu < 0x1Au)
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202C4FC", 0x0202C512, _joff);
                    uint _lr = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, _joff);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, _lr, returnAddress);
                }
                // Bit 0 of the return address sets the CPSR T bit (0x20), so the caller runs in the
                // instruction set its return address selects.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_joff & 1u) << 5), 0xFF);
            }
        }
    }
}
