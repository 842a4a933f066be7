/*
 * Jumps through the word at 0x03801994 without setting any register. If that target with bit 0
 * cleared is the caller's return address it just returns. If it is 0x03801990 it reloads and tests
 * again, and anything else runs through IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_0380198C(RecompContext ctx) {
            Recomp.NoteEntry(0x0380198Cu/*FUN_0380198C*/);
            {
                uint _f = ctx.R14 & ~1u;
                // A resume at 0x03801990 skips the entry block's cycle charge and event check.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x03801990u)) {
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    Recomp.NoteBlock(ctx, 0x0380198Cu);
                    if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380198Cu);
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }

                L_03801990: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                uint _b = Loads.Word((uint)0x03801994u);
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(_b, false);
                if ((_b & ~1u) != _f) {
                    if ((_b & ~1u) == 0x03801990u) goto L_03801990;
                    // Targets from 0x0380198E to 0x03801993 other than 0x03801990 throw JumpError.
                    if ((_b & ~1u) - 0x0380198Eu < 6u)
                        throw Recomp.JumpError("FUN_0380198C", 0x03801990u, _b);
                    uint _c = ctx.R14;
                    Recomp.IndirectJump(ctx, _b);
                    Recomp.TailJump(ctx, _c, _f);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
