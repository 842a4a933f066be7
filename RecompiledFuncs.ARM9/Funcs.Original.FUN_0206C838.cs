/*
 * Compares the words at R0+0x48 and R0+0x4C with R1 and R2, and returns 1 in R0 when both match
 * and 0 otherwise. The match path returns from inside the nested branches. Both mismatches, and a
 * resume at 0x0206C848, reach the shared return-0 block after L0. That block sits in an endless
 * loop, so a return aimed at its own address can run it again.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Entry: 0206C838
        public static void FUN_0206C838(RecompContext ctx) {
            Recomp.NoteEntry(0x0206C838);
            uint _entry_rejoinPC = ctx.R14 & ~1u;
            // A pending resume at 0x0206C848 skips both comparisons and goes straight to the
            // return-0 block.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0206C848)) {
            Cycles += CPUTiming.FetchCycles(0x0206C820, 3, true); // Data (even-covered)

            Recomp.NoteBlock(ctx, 0x0206C838);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 0x0206C838);
            }

            // ldr r3,[r0,#0x48]
            ctx.R3 = Word(ctx.R0 + 0x48u);

            // cmp r3,r1
            {
                uint _an = ctx.R3, _bn = ctx.R1, _rn = unchecked(_an - _bn);
                // The compare sets Z, C and V but not N; only Z is used, by the bne below.
                ctx.Z = _rn == 0; ctx.C = _an >= _bn;
                ctx.V = (int)((_an ^ _bn) & (_an ^ _rn)) < 0;
            }

            // bne 0206c848
            if (!ctx.Z) {
                Cycles += CPUTiming.JumpCycles(0x0206C848u, true);
            } else {
                Cycles += CPUTiming.FetchCycles(0x0206C820, 1, true) + CPUTiming.FetchCycles(0x0206C840, 2, true); // Data (even-covered)

                // ldr r0,[r0,#0x4c]
                ctx.R0 = Word(ctx.R0 + 0x4cu);

                // cmp r0,r2
                {
                    // Reached only when the first words matched, and a mismatch here also falls to
                    // the return-0 block. For example, R1 = 5 and R2 = 9 with stored words 5 and 9
                    // returns 1.
                    uint _an = ctx.R0, _bn = ctx.R2, _rn = unchecked(_an - _bn);
                    ctx.Z = _rn == 0; ctx.C = _an >= _bn;
                    ctx.V = (int)((_an ^ _bn) & (_an ^ _rn)) < 0;
                }

                // bne 0206c848
                if (!ctx.Z) {
                    Cycles += CPUTiming.JumpCycles(0x0206C848u, true);
                } else {
                Cycles += CPUTiming.FetchCycles(0x0206C840, 2, true); // Data (even-covered)

                // mov r0,#0x1
                ctx.R0 = unchecked(0x1u);
                // A Thumb mov of an immediate sets N and Z from the value, and 1 leaves both
                // clear.
                ctx.N = false; ctx.Z = false;

                // bx r14  (returns; thumb bit drives return state)
                {
                    uint _t = ctx.R14;
                    Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                    if ((_t & ~1u) != _entry_rejoinPC) {
                        // A return target of 0x0206C848 is the return-0 block in this same
                        // function, so control continues there instead of leaving.
                        if ((_t & ~1u) == 0x0206C848u) goto L0;
                        // Other targets from 0x0206C83A to 0x0206C84B lie inside this body without
                        // an entry point, so they throw.
                        if ((_t & ~1u) - 0x0206C83Au < 0x12u) {
                            throw Recomp.JumpError("FUN_0206C838", 0x0206C846u, _t);
                        }
                        uint _retLR = ctx.R14;
                        Recomp.IndirectJump(ctx, _t);
                        Recomp.TailJump(ctx, _retLR, _entry_rejoinPC);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xff);
                    return;
                }
                }
            }
L0: ;
            }

            while (true) {
            Cycles += CPUTiming.FetchCycles(0x0206C840, 2, true); // Data (even-covered)

            // mov r0,#0x0
            ctx.R0 = unchecked(0x0u);
            // Loading 0 sets Z and clears N, as the Thumb mov does.
            ctx.N = false; ctx.Z = true;

            // bx r14  (returns; thumb bit drives return state)
            {
                uint _t = ctx.R14;
                Cycles += CPUTiming.JumpCycles(_t, (_t & 1u) != 0u);

                if ((_t & ~1u) != _entry_rejoinPC) {
                    // Returning to 0x0206C848 continues the while loop, which reruns this block
                    // with R14 unchanged.
                    if ((_t & ~1u) == 0x0206C848u) goto L0_loop;
                    if ((_t & ~1u) - 0x0206C83Au < 0x12u) {
                        throw Recomp.JumpError("FUN_0206C838", 0x0206C84Au, _t);
                    }
                    uint _retLR = ctx.R14;
                    Recomp.IndirectJump(ctx, _t);
                    Recomp.TailJump(ctx, _retLR, _entry_rejoinPC);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 << 5) & 0x00000020u), 0xff);
                return;
            }
L0_loop: ;
            }
        }
    }
}
