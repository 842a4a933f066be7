/*
 * Fills two words of a block and returns to its caller through r14. FUN_020AC930 calls it on its
 * stack frame before passing that frame on to FUN_020AC9C8 and FUN_020A414C.
 */
using LibRecomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// ARM9 leaf at 0x020ac9b8 — setter of two fields.
        /// Writes 0x01000001 to [r0+8], writes 0 to [r0+12], then returns through r14.
        /// </summary>
        public static void FUN_020AC9B8(RecompContext ctx) {
            NoteEntry(0x020AC9B8u);
            uint tailLR = ctx.R14 & ~1u;
    Cycles += FetchCycles(0x020AC9A0u, 4, true) + FetchCycles(0x020AC9C0u, 1, true);
    NoteBlock(ctx, 0x020AC9B8u);
    if (Cycles >= NextEvent) HandleEvents(ctx, 0x020AC9B8u);
    // The nonzero value is loaded from a literal-pool word, so a word read at 0x020AC9C4 is
    // charged.
    Cycles += ReadWordCycles(0x020AC9C4u);
    ctx.R1 = 16777217u;
    Write32(ctx.R0 + 8u, ctx.R1);
    {uint __tmp = 0u;
    ctx.N = (int)(__tmp) < 0;
    ctx.Z = __tmp == 0u;
    ctx.R1 = __tmp;}
    Write32(ctx.R0 + 12u, ctx.R1);
    // BX r14
    {uint _lr = ctx.R14;
    Cycles += JumpCycles(_lr, (_lr & 1u) != 0u);
    if ((_lr & ~1u) != tailLR) {
        // A mismatched return target inside this leaf's own range, 0x020AC9BA to 0x020AC9C7,
        // raises JumpError, because the function has no labels to resume at.
        if ((_lr & ~1u) - 0x020AC9BAu < 0xEu) throw JumpError("FUN_020AC9B8", 0x020AC9C0u, _lr);
        uint _ret = ctx.R14; IndirectJump(ctx, _lr); TailJump(ctx, _ret, tailLR);
    }}
    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
