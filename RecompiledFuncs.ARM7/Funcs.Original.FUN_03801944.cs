/*
 * Polls the word behind the pointer at 0x03801984 until it reads zero. It then sets it to 1, sets
 * the next word to 4, and stores the entry R0 at offset 24 of the pointer from 0x03801988. Each
 * pass calls FUN_037FE740 and keeps its R0 result in R4. If the word is still nonzero, it calls
 * FUN_0380198C with R0 from 0x03801980 and then FUN_037FE74C with the saved result. The exit path
 * also hands the last FUN_037FE740 result to FUN_037FE74C, so each result reaches one FUN_037FE74C
 * call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;

namespace RecompiledFuncs.ARM7;
public static partial class Funcs
{
    public static partial class Original
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void FUN_03801944(RecompContext ctx) {
            Recomp.NoteEntry(0x03801944u/*FUN_03801944*/);
            {
                // This is the entry return address without bit 0, compared with the popped address
                // at exit.
                uint _f = ctx.R14 & ~1u;
                // A pending resume jumps to the first accepted label, skipping the prologue. Every
                // label sits after the setup, so a resume assumes R5–R7 already hold their loop
                // values.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0380194Cu)) goto L_0380194C;
                    if (Recomp.TakePendingResume(0x03801950u)) goto L_03801950;
                    if (Recomp.TakePendingResume(0x0380195Eu)) goto L_0380195E;
                    if (Recomp.TakePendingResume(0x03801964u)) goto L_03801964;
                    if (Recomp.TakePendingResume(0x03801966u)) goto L_03801966;
                    if (Recomp.TakePendingResume(0x03801978u)) goto L_03801978;
                }

                NTRModern.ARM7.Scheduler.Cycles += 12;
                Recomp.NoteBlock(ctx, 0x03801944u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801944u);
                // Pushes R3–R7 and R14 as six words from SP-24. The epilogue restores five of
                // them, then pops the R14 slot into R3.
                uint _b = ctx.R13;
                uint _a = _b - 24u;
                NTRModern.ARM7.Memory.Write32(_a, ctx.R3);
                NTRModern.ARM7.Memory.Write32(_a + 4u, ctx.R4);
                NTRModern.ARM7.Memory.Write32(_a + 8u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(_a + 12u, ctx.R6);
                NTRModern.ARM7.Memory.Write32(_a + 16u, ctx.R7);
                NTRModern.ARM7.Memory.Write32(_a + 20u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 6);
                ctx.R13 = _b - 24;
                // R7 and R6 are loaded once, and R5 copies the entry R0 by adding zero. The loop
                // relies on every callee keeping all three.
                ctx.R7 = Loads.Word((uint)0x03801980u);
                ctx.R6 = Loads.Word((uint)0x03801984u);
                uint _c = ctx.R0;
                uint _e = 0u;
                uint _d = _c + _e;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0u;
                ctx.C = _d < _c;
                ctx.V = (int)((_c ^ _d) & (_e ^ _d)) < 0;
                ctx.R5 = _d;
                // This loop head is also a scheduler check point. It has no pass limit and keeps
                // going until the tested word reads zero.
                L_0380194C: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 0x0380194Cu);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0380194Cu);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x03801951u;
                Recomp.PushActiveCall(0x03801950u);
                Funcs.FUN_037FE740(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801950u)) return;
                L_03801950: ;
                NTRModern.ARM7.Scheduler.Cycles += 10;
                // Subtracting zero sets Z only when the word at R6 is 0. That ends the loop with
                // R0 still holding the FUN_037FE740 result.
                ctx.R1 = Loads.Word(ctx.R6);
                ctx.R4 = ctx.R0;
                uint _g = ctx.R1;
                uint _11 = 0u;
                uint _10 = _g - _11;
                ctx.Z = _10 == 0u;
                ctx.C = _g >= _11;
                ctx.V = (int)((_g ^ _11) & (_g ^ _10)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L_03801966;
                }
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // On a nonzero word, FUN_0380198C runs with R0 = R7. FUN_037FE74C then gets the
                // saved R4 back in R0 before the loop repeats.
                uint _12 = ctx.R7;
                uint _14 = 0u;
                uint _13 = _12 + _14;
                ctx.N = (int)_13 < 0;
                ctx.Z = _13 == 0u;
                ctx.C = _13 < _12;
                ctx.V = (int)((_12 ^ _13) & (_14 ^ _13)) < 0;
                ctx.R0 = _13;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x0380195Fu;
                Recomp.PushActiveCall(0x0380195Eu);
                Funcs.FUN_0380198C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380195Eu)) return;
                L_0380195E: ;
                NTRModern.ARM7.Scheduler.Cycles += 6;
                uint _15 = ctx.R4;
                uint _17 = 0u;
                uint _16 = _15 + _17;
                ctx.N = (int)_16 < 0;
                ctx.Z = _16 == 0u;
                ctx.C = _16 < _15;
                ctx.V = (int)((_15 ^ _16) & (_17 ^ _16)) < 0;
                ctx.R0 = _16;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x03801965u;
                Recomp.PushActiveCall(0x03801964u);
                Funcs.FUN_037FE74C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801964u)) return;
                L_03801964: ;
                NTRModern.ARM7.Scheduler.Cycles += 2;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                goto L_0380194C;
                L_03801966: ;
                NTRModern.ARM7.Scheduler.Cycles += 22;
                // This reloads the same word R6 came from, so the word just seen as 0 is set to 1
                // and the word after it to 4.
                ctx.R1 = Loads.Word((uint)0x03801984u);
                ctx.R2 = 1u;
                NTRModern.ARM7.Memory.Write32(ctx.R1, ctx.R2);
                uint _18 = 4u;
                ctx.N = (int)_18 < 0;
                ctx.Z = _18 == 0u;
                ctx.R2 = _18;
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 4u, ctx.R2);
                ctx.R1 = Loads.Word((uint)0x03801988u);
                NTRModern.ARM7.Memory.Write32(ctx.R1 + 24u, ctx.R5);
                // R0 is untouched since FUN_037FE740 returned, so this call receives the last
                // result.
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x03801979u;
                Recomp.PushActiveCall(0x03801978u);
                Funcs.FUN_037FE74C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801978u)) return;
                L_03801978: ;
                NTRModern.ARM7.Scheduler.Cycles += 10;
                // R3 is restored and then replaced by the popped return address, which _20 keeps
                // for the Thumb bit. Addresses from 0x03801946 to 0x0380197D other than the two
                // labels throw JumpError.
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 4u);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 8u);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 12u);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 16u);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5);
                ctx.R13 = ctx.R13 + 20u;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                uint _20 = ctx.R3;
                ctx.R13 = ctx.R13 + 4u;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                if ((ctx.R3 & ~1u) == _f) goto toReturn;
                switch (ctx.R3 & ~1u) {
                    case 0x0380194Cu: goto L_0380194C;
                    case 0x03801966u: goto L_03801966;
                    default: {
                        if ((ctx.R3 & ~1u) - 0x03801946u < 56u)
                            throw Recomp.JumpError("FUN_03801944", 0x0380197Cu, ctx.R3);
                        uint _19 = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R3);
                        Recomp.TailJump(ctx, _19, _f);
                        goto toReturn;
                    }
                }
                toReturn:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_20 & 1u) << 5), 0xFF);
            }
        }
    }
}
