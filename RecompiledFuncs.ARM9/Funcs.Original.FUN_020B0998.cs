/*
 * Sets the word at offset 0xC of the structure addressed by R0 to a new value chosen by R2 and the
 * signed offset in R1, and reports the outcome in R0. With R2 = 0 the new value is the current
 * word at 0xC plus R1, with R2 = 1 it is the word at offset 0x4 plus R1, and with R2 = 2 it is R1
 * itself; any other R2 fails at once. The value is stored only when it lies in the signed range 0
 * through the word at 0x4, and the function then returns 0. Every failure leaves memory untouched
 * and returns 0xFFFFFFFF. All exits share one return sequence that follows R14: it jumps to a
 * matching label in this function, rejects other targets inside it, and hands outside targets to
 * Recomp.IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        // Debug symbols not available for this function

        // ENTRY 0x020B0998
        public static void FUN_020B0998(RecompContext ctx) {
            Recomp.NoteEntry(0x020B0998);
            // Entry return address without bit 0; each exit treats a branch to it as a normal
            // return.
            uint lrReturnBits = ctx.R14 & ~1u;

            // A pending resume at any of these ten addresses continues at that label. With none
            // matching, execution starts from the top.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020B09AE)) goto L_020B09AE;
                if (Recomp.TakePendingResume(0x020B09B4)) goto L_020B09B4;
                if (Recomp.TakePendingResume(0x020B09B8)) goto L_020B09B8;
                if (Recomp.TakePendingResume(0x020B09C6)) goto L_020B09C6;
                if (Recomp.TakePendingResume(0x020B09CC)) goto L_020B09CC;
                if (Recomp.TakePendingResume(0x020B09D0)) goto L_020B09D0;
                if (Recomp.TakePendingResume(0x020B09DC)) goto L_020B09DC;
                if (Recomp.TakePendingResume(0x020B09E2)) goto L_020B09E2;
                if (Recomp.TakePendingResume(0x020B09E4)) goto L_020B09E4;
                if (Recomp.TakePendingResume(0x020B09EA)) goto L_020B09EA;
            }

            // The entry block's cycle cost and event check apply only to a fresh start, not to a
            // resume.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
            Recomp.NoteBlock(ctx, 0x020B0998);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B0998);
            }
            {
                // R2 = 0 selects an offset from the current word at 0xC, handled at L_020B09B8.
                uint lhs = ctx.R2;
                ctx.Z = lhs == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09B8, true);
                    goto L_020B09B8;
                }
            }
        L_020B099C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B0980u, 2, true);
            {
                // R2 = 1 selects an offset from the word at 0x4, handled at L_020B09D0. Only Z is
                // set here, and only Z is tested.
                uint lhs = ctx.R2;
                uint rhs = 1u;
                uint aluResult = lhs - rhs;
                ctx.Z = aluResult == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09D0, true);
                    goto L_020B09D0;
                }
            }
        L_020B09A0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 2, true);
            {
                // R2 = 2 falls through to the absolute case at L_020B09A4. Every other R2,
                // including large unsigned values, goes to L_020B09E4 and returns 0xFFFFFFFF.
                uint lhs = ctx.R2;
                uint rhs = 2u;
                uint aluResult = lhs - rhs;
                ctx.Z = aluResult == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09E4, true);
                    goto L_020B09E4;
                }
            }
        L_020B09A4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 3, true);
            // R2 is reused for the limit word at offset 0x4 because the mode value is no longer
            // read on this path.
            ctx.R2 = Loads.Word(ctx.R0 + 0x4);
            {
                uint lhs = ctx.R1;
                uint rhs = ctx.R2;
                uint aluResult = lhs - rhs;
                ctx.N = (aluResult & 0b10000000000000000000000000000000) != 0;
                ctx.Z = aluResult == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                // A signed greater-than test: a requested value above the limit fails at
                // L_020B09AE. For example, R1 = 30 with a limit of 20 gives 10 with N = V = 0 and
                // Z clear, so it fails.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09AE, true);
                } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 2, true);
                    {
                        // Subtracting zero leaves V clear, so N == V means R1 is non-negative and
                        // goes to the store at L_020B09B4. A negative R1 falls through to the
                        // failure at L_020B09AE.
                        uint lhs2 = ctx.R1;
                        uint rhs2 = 0u;
                        uint aluResult2 = lhs2 - rhs2;
                        ctx.N = (aluResult2 & 0b10000000000000000000000000000000) != 0;
                        ctx.C = lhs2 >= rhs2;
                        ctx.V = ((lhs2 ^ rhs2) & (lhs2 ^ aluResult2)) >> 31 != 0;
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09B4, true);
                            goto L_020B09B4;
                        }
                    }
                }
            }

        L_020B09AE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 3, true);
            ctx.R0 = 0u;
            // Returns 0xFFFFFFFF because R0 is cleared and then inverted, which sets N and clears
            // Z.
            uint __value0 = ~ctx.R0;
            ctx.N = (__value0 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value0 == 0;
            ctx.R0 = __value0;
            uint __jumpTarget_025 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_025, (__jumpTarget_025 & 1) != 0);
            // The ten labels checked here are the same set a pending resume can enter, so a branch
            // back to one of them continues there instead of returning.
            if ((__jumpTarget_025 & ~(uint)1) != lrReturnBits) {
                uint __targetMatch_025 = __jumpTarget_025 & ~(uint)1;
                if (__targetMatch_025 == 0x020B09AE) goto L_020B09AE;
                if (__targetMatch_025 == 0x020B09B4) goto L_020B09B4;
                if (__targetMatch_025 == 0x020B09B8) goto L_020B09B8;
                if (__targetMatch_025 == 0x020B09C6) goto L_020B09C6;
                if (__targetMatch_025 == 0x020B09CC) goto L_020B09CC;
                if (__targetMatch_025 == 0x020B09D0) goto L_020B09D0;
                if (__targetMatch_025 == 0x020B09DC) goto L_020B09DC;
                if (__targetMatch_025 == 0x020B09E2) goto L_020B09E2;
                if (__targetMatch_025 == 0x020B09E4) goto L_020B09E4;
                if (__targetMatch_025 == 0x020B09EA) goto L_020B09EA;
                // Unknown dynamic jump target.
                if ((__jumpTarget_025 & ~(uint)1) - 0x020B099Au < 84) {
                    // A target from 0x020B099A through 0x020B09ED that matches none of the labels
                    // cannot be entered, so it raises Recomp.JumpError.
                    throw Recomp.JumpError("FUN_020B0998", 0x020B09B2, __jumpTarget_025);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_025);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

        L_020B09B4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 2, true);
            // Events are checked again before the store. This block is reached from the R2 = 2
            // path and, through L_020B09E2, from the R2 = 1 path.
            Recomp.NoteBlock(ctx, 0x020B09B4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x020B09B4);
            }
            // Success for R2 = 1 and R2 = 2: the new value in R1 becomes the word at offset 0xC,
            // and then L_020B09EA returns 0.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xC, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09EA, true);
            goto L_020B09EA;

        L_020B09B8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09A0u, 4, true) + CPUTiming.FetchCycles(0x020B09C0u, 1, true);
            // For R2 = 0 the new value is the current word at 0xC plus R1. It is compared as
            // signed against the limit at 0x4, which is loaded into R1 and replaces the offset.
            ctx.R2 = Loads.Word(ctx.R0 + 0xC);
            ctx.R2 = ctx.R2 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0 + 0x4);
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint aluResult = lhs - rhs;
                ctx.N = (aluResult & 0b10000000000000000000000000000000) != 0;
                ctx.Z = aluResult == 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                // A value above the limit fails at L_020B09C6. Example: current 10, R1 = 5 and
                // limit 20 give 15, which is not greater, so the zero test follows.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09C6, true);
                } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 2, true);
                    {
                        uint lhs2 = ctx.R2;
                        uint rhs2 = 0u;
                        uint aluResult2 = lhs2 - rhs2;
                        ctx.N = (aluResult2 & 0b10000000000000000000000000000000) != 0;
                        ctx.C = lhs2 >= rhs2;
                        ctx.V = ((lhs2 ^ rhs2) & (lhs2 ^ aluResult2)) >> 31 != 0;
                        // A non-negative sum is stored at L_020B09CC. A negative sum falls through
                        // to the failure at L_020B09C6, for example 10 plus R1 = 0xFFFFFFF4, which
                        // gives 0xFFFFFFFE.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09CC, true);
                            goto L_020B09CC;
                        }
                    }
                }
            }

        L_020B09C6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 3, true);
            // Failure for R2 = 0 returns 0xFFFFFFFF with offset 0xC unchanged.
            ctx.R0 = 0u;
            uint __value1 = ~ctx.R0;
            ctx.N = (__value1 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value1 == 0;
            ctx.R0 = __value1;
            uint __jumpTarget_036 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_036, (__jumpTarget_036 & 1) != 0);
            if ((__jumpTarget_036 & ~(uint)1) != lrReturnBits) {
                uint __targetMatch_036 = __jumpTarget_036 & ~(uint)1;
                if (__targetMatch_036 == 0x020B09AE) goto L_020B09AE;
                if (__targetMatch_036 == 0x020B09B4) goto L_020B09B4;
                if (__targetMatch_036 == 0x020B09B8) goto L_020B09B8;
                if (__targetMatch_036 == 0x020B09C6) goto L_020B09C6;
                if (__targetMatch_036 == 0x020B09CC) goto L_020B09CC;
                if (__targetMatch_036 == 0x020B09D0) goto L_020B09D0;
                if (__targetMatch_036 == 0x020B09DC) goto L_020B09DC;
                if (__targetMatch_036 == 0x020B09E2) goto L_020B09E2;
                if (__targetMatch_036 == 0x020B09E4) goto L_020B09E4;
                if (__targetMatch_036 == 0x020B09EA) goto L_020B09EA;
                // Unknown dynamic jump target.
                if ((__jumpTarget_036 & ~(uint)1) - 0x020B099Au < 84) {
                    throw Recomp.JumpError("FUN_020B0998", 0x020B09CA, __jumpTarget_036);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_036);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

        L_020B09CC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 2, true);
            // Success for R2 = 0: the sum in R2 is stored, and then L_020B09EA returns 0.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xC, ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09EA, true);
            goto L_020B09EA;

        L_020B09D0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 4, true);
            ctx.R2 = Loads.Word(ctx.R0 + 0x4);
            // For R2 = 1, R1 becomes the limit plus the offset while R2 keeps the limit, so the
            // next compare subtracts the new value from the limit.
            ctx.R1 = ctx.R2 + ctx.R1;
            {
                uint lhs = ctx.R2;
                uint rhs = ctx.R1;
                uint aluResult = lhs - rhs;
                ctx.N = (aluResult & 0b10000000000000000000000000000000) != 0;
                ctx.C = lhs >= rhs;
                ctx.V = ((lhs ^ rhs) & (lhs ^ aluResult)) >> 31 != 0;
                // A signed less-than (N != V) means the limit is below the new value, which fails
                // at L_020B09DC. Example: limit 20 and R1 = 3 give 23, and 20 minus 23 sets N with
                // V clear, so it fails. R1 = 0xFFFFFFFB (minus 5) gives 15 and passes.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09DC, true);
                } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 2, true);
                    {
                        uint lhs2 = ctx.R1;
                        uint rhs2 = 0u;
                        uint aluResult2 = lhs2 - rhs2;
                        ctx.N = (aluResult2 & 0b10000000000000000000000000000000) != 0;
                        ctx.C = lhs2 >= rhs2;
                        ctx.V = ((lhs2 ^ rhs2) & (lhs2 ^ aluResult2)) >> 31 != 0;
                        // A non-negative value goes through L_020B09E2 to the shared store at
                        // L_020B09B4. A negative value falls through to the failure at L_020B09DC.
                        if (ctx.N == ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09E2, true);
                            goto L_020B09E2;
                        }
                    }
                }
            }

        L_020B09DC:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09C0u, 2, true) + CPUTiming.FetchCycles(0x020B09E0u, 1, true);
            // Failure for R2 = 1 returns 0xFFFFFFFF, and the word at 0xC is not written.
            ctx.R0 = 0u;
            uint __value2 = ~ctx.R0;
            ctx.N = (__value2 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value2 == 0;
            ctx.R0 = __value2;
            uint __jumpTarget_047 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_047, (__jumpTarget_047 & 1) != 0);
            if ((__jumpTarget_047 & ~(uint)1) != lrReturnBits) {
                uint __targetMatch_047 = __jumpTarget_047 & ~(uint)1;
                if (__targetMatch_047 == 0x020B09AE) goto L_020B09AE;
                if (__targetMatch_047 == 0x020B09B4) goto L_020B09B4;
                if (__targetMatch_047 == 0x020B09B8) goto L_020B09B8;
                if (__targetMatch_047 == 0x020B09C6) goto L_020B09C6;
                if (__targetMatch_047 == 0x020B09CC) goto L_020B09CC;
                if (__targetMatch_047 == 0x020B09D0) goto L_020B09D0;
                if (__targetMatch_047 == 0x020B09DC) goto L_020B09DC;
                if (__targetMatch_047 == 0x020B09E2) goto L_020B09E2;
                if (__targetMatch_047 == 0x020B09E4) goto L_020B09E4;
                if (__targetMatch_047 == 0x020B09EA) goto L_020B09EA;
                // Unknown dynamic jump target.
                if ((__jumpTarget_047 & ~(uint)1) - 0x020B099Au < 84) {
                    throw Recomp.JumpError("FUN_020B0998", 0x020B09E0, __jumpTarget_047);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_047);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

        L_020B09E2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09E0u, 1, true);
            // This block only branches to the shared store at L_020B09B4, adding its own fetch and
            // jump cycles first.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B09B4, true);
            goto L_020B09B4;

        L_020B09E4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09E0u, 3, true);
            // Failure for any R2 other than 0, 1 or 2; no memory is read or written on this path.
            ctx.R0 = 0u;
            uint __value3 = ~ctx.R0;
            ctx.N = (__value3 & 0b10000000000000000000000000000000) != 0;
            ctx.Z = __value3 == 0;
            ctx.R0 = __value3;
            uint __jumpTarget_064 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_064, (__jumpTarget_064 & 1) != 0);
            if ((__jumpTarget_064 & ~(uint)1) != lrReturnBits) {
                uint __targetMatch_064 = __jumpTarget_064 & ~(uint)1;
                if (__targetMatch_064 == 0x020B09AE) goto L_020B09AE;
                if (__targetMatch_064 == 0x020B09B4) goto L_020B09B4;
                if (__targetMatch_064 == 0x020B09B8) goto L_020B09B8;
                if (__targetMatch_064 == 0x020B09C6) goto L_020B09C6;
                if (__targetMatch_064 == 0x020B09CC) goto L_020B09CC;
                if (__targetMatch_064 == 0x020B09D0) goto L_020B09D0;
                if (__targetMatch_064 == 0x020B09DC) goto L_020B09DC;
                if (__targetMatch_064 == 0x020B09E2) goto L_020B09E2;
                if (__targetMatch_064 == 0x020B09E4) goto L_020B09E4;
                if (__targetMatch_064 == 0x020B09EA) goto L_020B09EA;
                // Unknown dynamic jump target.
                if ((__jumpTarget_064 & ~(uint)1) - 0x020B099Au < 84) {
                    throw Recomp.JumpError("FUN_020B0998", 0x020B09E8, __jumpTarget_064);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_064);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            return;

        L_020B09EA:
            {
                uint __value4;
                // The do-while(false) lets a plain return break out to the CPSR update below. Any
                // other target leaves through a goto, a throw or the tail jump.
                do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B09E0u, 2, true);
                __value4 = 0u;
                ctx.N = (__value4 & 0b10000000000000000000000000000000) != 0;
                ctx.Z = __value4 == 0;
                ctx.R0 = __value4;
                uint __jumpTarget_072 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(__jumpTarget_072, (__jumpTarget_072 & 1) != 0);
                if ((__jumpTarget_072 & ~(uint)1) == lrReturnBits) {
                    break;
                }
                // This is the same label dispatch used by the other exits, written as a switch.
                switch (__jumpTarget_072 & ~(uint)1) {
                    case 0x020B09AE: goto L_020B09AE;
                    case 0x020B09B4: goto L_020B09B4;
                    case 0x020B09B8: goto L_020B09B8;
                    case 0x020B09C6: goto L_020B09C6;
                    case 0x020B09CC: goto L_020B09CC;
                    case 0x020B09D0: goto L_020B09D0;
                    case 0x020B09DC: goto L_020B09DC;
                    case 0x020B09E2: goto L_020B09E2;
                    case 0x020B09E4: goto L_020B09E4;
                    case 0x020B09EA: goto L_020B09EA;
                }
                // Unknown dynamic jump target.
                if ((__jumpTarget_072 & ~(uint)1) - 0x020B099Au < 84) {
                    throw Recomp.JumpError("FUN_020B0998", 0x020B09EC, __jumpTarget_072);
                }
                uint returnAddress = ctx.R14;
                Recomp.IndirectJump(ctx, __jumpTarget_072);
                Recomp.TailJump(ctx, returnAddress, lrReturnBits);
                } while (false);
            }
            // Reached when L_020B09EA's target is the entry return address. Bit 5 of CPSR takes
            // bit 0 of R14, so the Thumb state follows the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
