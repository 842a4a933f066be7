/*
 * Runs a guarded sequence on the emulated ARM7 state. If the halfword behind the pointer at
 * 0x03801920 is nonzero, it only restores registers and returns. Otherwise it sets that halfword
 * to 1 and works through a fixed chain of calls, including a 16-pass loop over 24-byte entries.
 * Registers live in ctx, memory goes through NTRModern.ARM7.Memory, and each step adds its cost to
 * NTRModern.ARM7.Scheduler.Cycles. Each call is followed by an unwind check, and its label lets a
 * pending resume re-enter the method at that point.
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
        public static void FUN_03801884(RecompContext ctx) {
            Recomp.NoteEntry(0x03801884u/*FUN_03801884*/);
            {
                // This is the entry return address with bit 0 cleared. The exit compares the
                // popped address with it to tell a plain return from a jump elsewhere.
                uint _f = ctx.R14 & ~1u;
                // With a resume pending, the first address TakePendingResume accepts picks the
                // label to continue at, skipping the prologue and the guard. If none is accepted,
                // execution starts at the top.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x038018A2u)) goto L_038018A2;
                    if (Recomp.TakePendingResume(0x038018A6u)) goto L_038018A6;
                    if (Recomp.TakePendingResume(0x038018AAu)) goto L_038018AA;
                    if (Recomp.TakePendingResume(0x038018AEu)) goto L_038018AE;
                    if (Recomp.TakePendingResume(0x038018B2u)) goto L_038018B2;
                    if (Recomp.TakePendingResume(0x038018BCu)) goto L_038018BC;
                    if (Recomp.TakePendingResume(0x038018C4u)) goto L_038018C4;
                    if (Recomp.TakePendingResume(0x038018CCu)) goto L_038018CC;
                    if (Recomp.TakePendingResume(0x038018D4u)) goto L_038018D4;
                    if (Recomp.TakePendingResume(0x038018DEu)) goto L_038018DE;
                    if (Recomp.TakePendingResume(0x038018E2u)) goto L_038018E2;
                    if (Recomp.TakePendingResume(0x038018F0u)) goto L_038018F0;
                    if (Recomp.TakePendingResume(0x03801914u)) goto L_03801914;
                    if (Recomp.TakePendingResume(0x0380191Au)) goto L_0380191A;
                }

                NTRModern.ARM7.Scheduler.Cycles += 16;
                Recomp.NoteBlock(ctx, 0x03801884u);
                // Scheduler events are handled once Cycles reaches NextEvent, before any register
                // is saved.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x03801884u);
                // Pushes R1–R7 and R14 as eight words from SP-32 up to SP-4, lowest register
                // lowest. The epilogue reads them back in the same layout, and SequentialSaving is
                // subtracted for the 8-word burst.
                uint _b = ctx.R13;
                uint _a = _b - 32u;
                NTRModern.ARM7.Memory.Write32(_a, ctx.R1);
                NTRModern.ARM7.Memory.Write32(_a + 4u, ctx.R2);
                NTRModern.ARM7.Memory.Write32(_a + 8u, ctx.R3);
                NTRModern.ARM7.Memory.Write32(_a + 12u, ctx.R4);
                NTRModern.ARM7.Memory.Write32(_a + 16u, ctx.R5);
                NTRModern.ARM7.Memory.Write32(_a + 20u, ctx.R6);
                NTRModern.ARM7.Memory.Write32(_a + 24u, ctx.R7);
                NTRModern.ARM7.Memory.Write32(_a + 28u, ctx.R14);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 8);
                ctx.R13 = _b - 32;
                // The entry R0 is kept in R5 until it is stored at SP+4 before FUN_037FF3D0.
                ctx.R5 = ctx.R0;
                ctx.R0 = Loads.Word((uint)0x03801920u);
                ctx.R1 = Loads.Halfword(ctx.R0);
                // Subtracting zero sets Z only when the halfword is 0. Any other value, e.g. the 1
                // written by an earlier run, jumps straight to the epilogue.
                uint _c = ctx.R1;
                uint _e = 0u;
                uint _d = _c - _e;
                ctx.N = (int)_d < 0;
                ctx.Z = _d == 0;
                ctx.C = _c >= _e;
                ctx.V = (int)((_c ^ _e) & (_c ^ _d)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L_0380191A;
                }
                NTRModern.ARM7.Scheduler.Cycles += 20;
                ctx.R1 = 1u;
                // The guard is set to 1 before any call, so a later entry that still finds 1 takes
                // the early exit.
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // The pointer loaded from 0x03801924 gets 0 at offset 0 and 5 at offset 4. R4
                // stays 0 and later seeds R7.
                ctx.R0 = Loads.Word((uint)0x03801924u);
                ctx.R4 = 0;
                NTRModern.ARM7.Memory.Write32(ctx.R0, ctx.R4);
                uint _g = 5u;
                ctx.N = (int)_g < 0;
                ctx.Z = _g == 0;
                ctx.R1 = _g;
                NTRModern.ARM7.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                // Each call sets R14 to the next instruction's address with bit 0 set and
                // registers it without that bit as the active call. Afterwards, if an unwind is
                // under way and TryResumeAt refuses this address, the method returns at once
                // without its epilogue.
                ctx.R14 = 0x038018A3u;
                Recomp.PushActiveCall(0x038018A2u);
                // These five calls get no fresh arguments. The first sees R0 as the pointer from
                // 0x03801924 and R1 as 5; the rest get whatever the previous call left.
                Funcs.FUN_03802B6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018A2u)) return;
                L_038018A2: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018A7u;
                Recomp.PushActiveCall(0x038018A6u);
                Funcs.FUN_03802340(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018A6u)) return;
                L_038018A6: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018ABu;
                Recomp.PushActiveCall(0x038018AAu);
                Funcs.FUN_0380328C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018AAu)) return;
                L_038018AA: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018AFu;
                Recomp.PushActiveCall(0x038018AEu);
                Funcs.FUN_03801BFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018AEu)) return;
                L_038018AE: ;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018B3u;
                Recomp.PushActiveCall(0x038018B2u);
                Funcs.FUN_037FEB1C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018B2u)) return;
                L_038018B2: ;
                NTRModern.ARM7.Scheduler.Cycles += 12;
                // R6 holds the word from 0x03801928 across four FUN_037FEBD0 calls, each with R1 =
                // R6 and R0 set to 6, 9, 8, then 4. This relies on the callee keeping R6.
                ctx.R6 = Loads.Word(0x03801928u);
                ctx.R0 = 6u;
                uint _10 = ctx.R6;
                uint _12 = 0u;
                // Adding zero copies R6 into R1 with move-like flags: N and Z follow the value,
                // while C and V always come out false.
                uint _11 = _10 + _12;
                ctx.N = (int)_11 < 0;
                ctx.Z = _11 == 0u;
                ctx.C = _11 < _10;
                ctx.V = (int)((_10 ^ _11) & (_12 ^ _11)) < 0;
                ctx.R1 = _11;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018BDu;
                Recomp.PushActiveCall(0x038018BCu);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018BCu)) return;
                L_038018BC: ;
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R0 = 9u;
                uint _13 = ctx.R6;
                uint _15 = 0u;
                uint _14 = _13 + _15;
                ctx.N = (int)_14 < 0;
                ctx.Z = _14 == 0u;
                ctx.C = _14 < _13;
                ctx.V = (int)((_13 ^ _14) & (_15 ^ _14)) < 0;
                ctx.R1 = _14;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018C5u;
                Recomp.PushActiveCall(0x038018C4u);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018C4u)) return;
                L_038018C4: ;
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R0 = 8u;
                uint _16 = ctx.R6;
                uint _18 = 0u;
                uint _17 = _16 + _18;
                ctx.N = (int)_17 < 0;
                ctx.Z = _17 == 0u;
                ctx.C = _17 < _16;
                ctx.V = (int)((_16 ^ _17) & (_18 ^ _17)) < 0;
                ctx.R1 = _17;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018CDu;
                Recomp.PushActiveCall(0x038018CCu);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018CCu)) return;
                L_038018CC: ;
                NTRModern.ARM7.Scheduler.Cycles += 8;
                ctx.R0 = 4u;
                uint _19 = ctx.R6;
                uint _1B = 0u;
                uint _1A = _19 + _1B;
                ctx.N = (int)_1A < 0;
                ctx.Z = _1A == 0u;
                ctx.C = _1A < _19;
                ctx.V = (int)((_19 ^ _1A) & (_1B ^ _1A)) < 0;
                ctx.R1 = _1A;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018D5u;
                Recomp.PushActiveCall(0x038018D4u);
                Funcs.FUN_037FEBD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018D4u)) return;
                L_038018D4: ;
                NTRModern.ARM7.Scheduler.Cycles += 14;
                // FUN_037FF510 gets R0 and R1 from the words at 0x0380192C and 0x03801930, and R2
                // = 16.
                ctx.R0 = Loads.Word((uint)0x0380192Cu);
                ctx.R1 = Loads.Word((uint)0x03801930u);
                uint _1C = 16u;
                ctx.N = (int)_1C < 0;
                ctx.Z = _1C == 0u;
                ctx.R2 = _1C;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018DFu;
                Recomp.PushActiveCall(0x038018DEu);
                Funcs.FUN_037FF510(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018DEu)) return;
                L_038018DE: ;
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // R6 becomes the entry base from 0x03801934. R7 copies R4, set to 0 before the
                // calls, and supplies the zero used in and after the loop.
                ctx.R6 = Loads.Word((uint)0x03801934u);
                ctx.R7 = ctx.R4;
                // Runs for R4 = 0 through 15, passing R0 = R6 + R4 * 24, R1 = R7 and R2 = 24 to
                // FUN_037F83DC. For example, R4 = 3 gives R6 + 72, and the last pass gives R6 +
                // 360.
                L_038018E2: ;
                NTRModern.ARM7.Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x038018E2u);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x038018E2u);
                ctx.R0 = 24u;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                uint _1D = ctx.R4 * ctx.R0;
                ctx.R0 = _1D;
                ctx.R0 = ctx.R6 + ctx.R0;
                uint _1F = ctx.R7;
                uint _21 = 0u;
                uint _20 = _1F + _21;
                ctx.C = _20 < _1F;
                ctx.V = (int)((_1F ^ _20) & (_21 ^ _20)) < 0;
                ctx.R1 = _20;
                uint _22 = 24u;
                ctx.N = (int)_22 < 0;
                ctx.Z = _22 == 0u;
                ctx.R2 = _22;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x038018F1u;
                Recomp.PushActiveCall(0x038018F0u);
                Funcs.FUN_037F83DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x038018F0u)) return;
                L_038018F0: ;
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // N != V after R4 - 16 is a signed less-than test, so the loop repeats up to R4 =
                // 15 and falls through at 16. It depends on FUN_037F83DC keeping R4, R6 and R7.
                ctx.R4 = ctx.R4 + 1u;
                uint _23 = ctx.R4;
                uint _24 = 16u;
                uint _25 = _23 - _24;
                ctx.N = (int)_25 < 0;
                ctx.V = (int)((_23 ^ _24) & (_23 ^ _25)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                    goto L_038018E2;
                }
                NTRModern.ARM7.Scheduler.Cycles += 38;
                // R7, the zero copied before the loop, is written at offsets 12, 20 and 16 of the
                // pointer from 0x03801938.
                ctx.R0 = Loads.Word((uint)0x03801938u);
                ctx.R4 = Loads.Word((uint)0x0380193Cu);
                NTRModern.ARM7.Memory.Write32(ctx.R0 + 12u, ctx.R7);
                NTRModern.ARM7.Memory.Write32(ctx.R0 + 20u, ctx.R7);
                NTRModern.ARM7.Memory.Write32(ctx.R0 + 16u, ctx.R7);
                // 2 << 8 = 512 goes into the stack slot of the saved R1, and the entry R0 from R5
                // into that of the saved R2. On this path the epilogue therefore loads these into
                // R1 and R2 instead of the caller's values.
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 8;
                NTRModern.ARM7.Memory.Write32(ctx.R13, ctx.R0);
                // FUN_037FF3D0 gets R0 = the word from 0x0380193C (also kept in R4), R1 from
                // 0x03801940, R2 = 0, and R3 from 0x0380192C, the word FUN_037FF510 got in R0.
                ctx.R1 = Loads.Word((uint)0x03801940u);
                ctx.R3 = Loads.Word((uint)0x0380192Cu);
                ctx.R0 = ctx.R4;
                uint _26 = ctx.R7;
                uint _28 = 0u;
                uint _27 = _26 + _28;
                ctx.N = (int)_27 < 0;
                ctx.Z = _27 == 0u;
                ctx.C = _27 < _26;
                ctx.V = (int)((_26 ^ _27) & (_28 ^ _27)) < 0;
                ctx.R2 = _27;
                NTRModern.ARM7.Memory.Write32(ctx.R13 + 4u, ctx.R5);
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x03801915u;
                Recomp.PushActiveCall(0x03801914u);
                Funcs.FUN_037FF3D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x03801914u)) return;
                L_03801914: ;
                NTRModern.ARM7.Scheduler.Cycles += 6;
                // FUN_037FF3DC receives the 0x0380193C word again, relying on R4 surviving the
                // previous call.
                uint _29 = ctx.R4;
                uint _2A = 0u;
                uint _2B = _29 + _2A;
                ctx.N = (int)_2B < 0;
                ctx.Z = _2B == 0u;
                ctx.C = _2B < _29;
                ctx.V = (int)((_29 ^ _2B) & (_2A ^ _2B)) < 0;
                ctx.R0 = _2B;
                NTRModern.ARM7.Scheduler.Cycles += 4;
                ctx.R14 = 0x0380191Bu;
                Recomp.PushActiveCall(0x0380191Au);
                Funcs.FUN_037FF3DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0380191Au)) return;
                // This epilogue is shared with the early exit. R1–R7 come back from the stack,
                // then the saved R14 slot is popped into R3 and decides where execution goes.
                L_0380191A: ;
                NTRModern.ARM7.Scheduler.Cycles += 10;
                ctx.R1 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                ctx.R2 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 4u);
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 8u);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 12u);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 16u);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 20u);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(ctx.R13 + 24u);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 7);
                ctx.R13 = ctx.R13 + 28u;
                ctx.R3 = NTRModern.ARM7.Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 4u;
                NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
                if ((ctx.R3 & ~1u) == _f) goto toReturn;
                // A popped address at a known label resumes there. Any other address from
                // 0x03801886 to 0x0380191F throws JumpError; the unsigned subtraction makes lower
                // addresses wrap and fail that test. Outside addresses go through IndirectJump and
                // TailJump.
                switch (ctx.R3 & ~1u) {
                    case 0x038018E2u: goto L_038018E2;
                    case 0x0380191Au: goto L_0380191A;
                    default: {
                        if ((ctx.R3 & ~1u) - 0x03801886u < 154u)
                            throw Recomp.JumpError("FUN_03801884", 0x0380191Eu, ctx.R3);
                        uint _2C = ctx.R14;
                        Recomp.IndirectJump(ctx, ctx.R3);
                        Recomp.TailJump(ctx, _2C, _f);
                        goto toReturn;
                    }
                }
                // Thumb state (CPSR bit 5) is taken from bit 0 of the popped return address, and
                // the other CPSR bits are kept.
                toReturn:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R3 & 1u) << 5), 0xFF);
            }
        }
    }
}
