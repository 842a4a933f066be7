using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

// Function: FUN_0209a4ac @ 0x0209a4ac (8 bytes) [Purity: Unknown]
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Returns the low halfword of the word at +0x54, sign-extended. For example, 0x0001FFFF
        /// gives -1 and 0x00000080 gives 128. There is no frame and no call, so no resume check is
        /// needed.
        /// </summary>
        public static void FUN_0209A4AC(RecompContext ctx) {
            Recomp.NoteEntry(34186412u);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34186400u, 4, true);
            Recomp.NoteBlock(ctx, 34186412u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34186412u);
            // 0209a4ac    ldr r0, [r0, #0x54]      ; r0 = mem[r0 + #0x54]
            ctx.R0 = Loads.Word(ctx.R0 + 84);
            // 0209a4ae    lsl r0, r0, #0x10        ; r0 = r0 << #0x10
            ctx.R0 = ctx.R0 << 16;
            // 0209a4b0    asr r0, r0, #0x10        ; r0 = r0 >> #0x10 (arithmetic)
            uint asr0209a4b0 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)asr0209a4b0 < 0;
            ctx.Z = asr0209a4b0 == 0;
            // C takes bit 15 of the shifted value, which is the last bit shifted out. After the
            // shift left by 16 that bit is always 0, so C ends clear.
            ctx.C = (ctx.R0 & 0x8000) != 0;
            ctx.R0 = asr0209a4b0;
            // 0209a4b2    bx lr                    ; return
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1) != 0);
            if ((ctx.R14 & ~1u) == returnAddress) goto L_Return;
            // Any return target inside this function's own bytes is invalid and throws.
            if ((ctx.R14 & ~1u) - 34186414u < 0x6) throw Recomp.JumpError("FUN_0209A4AC", 34186418u, ctx.R14);
            uint tmp0209a4b2_lr = ctx.R14;
            Recomp.IndirectJump(ctx, ctx.R14);
            Recomp.TailJump(ctx, tmp0209a4b2_lr, returnAddress);
            L_Return: ;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255);
            return;
        }
    }
}
