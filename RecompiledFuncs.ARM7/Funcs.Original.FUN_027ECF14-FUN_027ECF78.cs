/*
 * Steps through a table of 28-byte entries in guest memory, counting down a halfword in each entry
 * and acting on those whose count reaches zero. There are also two helpers: one zeroes one entry
 * by index, the other resets the whole table. static_2_027ECDB4 handles the entry at R7 with index
 * R8, then advances both and calls FUN_027ECF14. FUN_027ECF14 re-enters the body while R8 is below
 * the halfword at R4+34, and otherwise pops ten saved registers and returns. static_2_027ECF20
 * pops the same frame when R9 reaches R10. Each call site has a matching pending-resume label, so
 * an unwound call can re-enter just after it.
 */
using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>2_027ECDB4</summary>
        public static void static_2_027ECDB4(RecompContext ctx) {
            // Loop body for one table entry; R7 points at the entry, R8 is its index, R9 is
            // compared against the limit R10, R4 and R11 are base pointers, and R5 addresses a
            // halfword that is decremented when an entry is finished.
            Recomp.NoteEntry(0x027ECDB4u & ~1u);
            {
                // Return address with the Thumb bit cleared, kept so the final tail jump can tell
                // whether the popped link value returns to this caller.
                uint tN = ctx.R14 & 0xFFFFFFFE;
                // When an unwound call is being resumed, each return address below maps to the
                // label just after that call, so work already done before the interruption is not
                // repeated.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027ECDFCu)) goto L0;
                    if (Recomp.TakePendingResume(0x027ECE10u)) goto L1;
                    if (Recomp.TakePendingResume(0x027ECE18u)) goto L2;
                    if (Recomp.TakePendingResume(0x027ECE5Cu)) goto L3;
                    if (Recomp.TakePendingResume(0x027ECE84u)) goto L4;
                    if (Recomp.TakePendingResume(0x027ECE90u)) goto L5;
                    if (Recomp.TakePendingResume(0x027ECE98u)) goto L6;
                    if (Recomp.TakePendingResume(0x027ECEA0u)) goto L7;
                    if (Recomp.TakePendingResume(0x027ECEA8u)) goto L8;
                    if (Recomp.TakePendingResume(0x027ECEC4u)) goto L9;
                    if (Recomp.TakePendingResume(0x027ECED4u)) goto L10;
                    if (Recomp.TakePendingResume(0x027ECEDCu)) goto L11;
                    if (Recomp.TakePendingResume(0x027ECEE0u)) goto L12;
                    if (Recomp.TakePendingResume(0x027ECEE8u)) goto L13;
                    if (Recomp.TakePendingResume(0x027ECEECu)) goto L14;
                    if (Recomp.TakePendingResume(0x027ECF00u)) goto L15;
                    if (Recomp.TakePendingResume(0x027ECF04u)) goto L16;
                    if (Recomp.TakePendingResume(0x027ECF0Cu)) goto L17;
                }
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x027ECDB4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027ECDB4u);
                }
                // A zero first halfword marks the entry as unused; it skips straight to the R9/R10
                // test without counting it in R9.
                ctx.R0 = Loads.Halfword(ctx.R7);
                ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += 22;
                
                if (ctx.Z) goto L16;
                
                ctx.R1 = Loads.Halfword(ctx.R7 + 24u);
                ctx.Z = 0 == ctx.R1;
                if (!ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Word(0x027ECF2Cu);
                }
                if (!ctx.Z) ctx.Z = ctx.R1 - ctx.R0 == 0;
                
                // A zero count or one equal to the literal value means the entry is left untouched
                // this pass and only R9 is incremented.
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L15;
                }
                
                Scheduler.Cycles += 36;
                // Decrements the count, stores it as 16 bits and reloads it so the test sees the
                // truncated value; for example a count of 1 stores and reads back 0 and falls
                // through, while 5 becomes 4 and goes to L15.
                ctx.R0 = ctx.R1 - 1;
                Memory.Write16(ctx.R7 + 24u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R7 + 24u);
                ctx.Z = ctx.R0 == 0;
                
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L15;
                }
                
                Scheduler.Cycles += 14;
                ctx.R0 = Loads.Halfword(ctx.R7);
                {
                    // Compare of the entry's first halfword with 0x20: C is the ARM no-borrow
                    // flag, so C clear means the halfword is below 0x20 unsigned, for example
                    // 0x10, and the entry is finished at L14 without the calls below.
                    uint tA = ctx.R0;
                    uint tB = 0x00000020;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                
                if (!ctx.C) {
                    Scheduler.Cycles += 22;
                    goto L14;
                }
                
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R8;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECDFCu;
                Recomp.PushActiveCall(0x027ECDFCu);
                Funcs.FUN_027ECB04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECDFCu)) return;
            L0:
                Scheduler.Cycles += 20;
                ctx.R6 = ctx.R0;
                // Shifting left then right by 16 keeps only the low 16 bits of the index as the
                // first argument, with 0x20 as the second.
                ctx.R0 = ctx.R8 << 16;
                ctx.R0 >>= 16;
                ctx.R1 = 0x00000020;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECE10u;
                Recomp.PushActiveCall(0x027ECE10u);
                Funcs.FUN_027EC764(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECE10u)) return;
            L1:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R8;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECE18u;
                Recomp.PushActiveCall(0x027ECE18u);
                Funcs.FUN_027F17E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECE18u)) return;
            L2:
                Scheduler.Cycles += 14;
                // When the halfword at R4+80 is not 1, the entry takes the index-match path at L8
                // instead of the bit-setting path below.
                ctx.R0 = Loads.Halfword(ctx.R4 + 80u);
                ctx.Z = ctx.R0 - 1 == 0;
                
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L8;
                }
                
                Scheduler.Cycles += 8;
                {
                    uint tA = ctx.R6;
                    uint tB = 0x00000020;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                
                // Continues only when R6 is strictly above 0x20 unsigned; 0x20 itself sets Z and a
                // smaller value clears C, and both go to L14.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L14;
                }
                
                Scheduler.Cycles += 68;
                // Builds a one-bit mask from the index, for example R8 = 3 gives 8, and ORs its
                // low 16 bits into the halfword at (word at R11)+1280+56.
                ctx.R1 = Loads.Word(ctx.R11);
                ctx.R0 = 0x00000001;
                ctx.R1 += 1280u;
                ctx.R3 = Loads.Halfword(ctx.R1 + 56u);
                ctx.R6 = Shifter.LSL(ctx.R0, ctx.R8 & 0xFF);
                ctx.R0 = ctx.R6 << 16;
                ctx.R0 = ctx.R3 | ctx.R0 >> 16;
                Memory.Write16(ctx.R1 + 56u, (ushort)ctx.R0);
                // The low 16 bits of the index and R1 = 0 are passed to FUN_027EC868; R6 still
                // holds the mask for the next block.
                ctx.R2 = ctx.R8 << 16;
                ctx.R0 = ctx.R2 >> 16;
                ctx.R1 = 0x00000000;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECE5Cu;
                Recomp.PushActiveCall(0x027ECE5Cu);
                Funcs.FUN_027EC868(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECE5Cu)) return;
            L3:
                Scheduler.Cycles += 58;
                // ORs the same mask into a second halfword at base+1280+52; R6 is reused to hold
                // the old halfword, so the mask survives only in R2.
                ctx.R1 = Loads.Word(ctx.R11);
                ctx.R2 = ctx.R6 << 16;
                ctx.R3 = ctx.R1 + 1280u;
                ctx.R6 = Loads.Halfword(ctx.R3 + 52u);
                // FUN_027F28FC is called with R0 = entry+4, R1 = 1, R2 = 0; its R0 result selects
                // between L5 and L7.
                ctx.R0 = ctx.R7 + 4;
                ctx.R2 = ctx.R6 | ctx.R2 >> 16;
                Memory.Write16(ctx.R3 + 52u, (ushort)ctx.R2);
                ctx.R1 = 0x00000001;
                ctx.R2 = 0x00000000;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECE84u;
                Recomp.PushActiveCall(0x027ECE84u);
                Funcs.FUN_027F28FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECE84u)) return;
            L4:
                Scheduler.Cycles += 12;
                {
                    uint tA = ctx.R0;
                    uint tB = 0x00000000;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                // R1 = 1 is set before the branch so both L5 and the L7/L13 path see it as an
                // argument.
                ctx.R1 = 0x00000001;
                
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L7;
                }
                
            // Join point also reached from L9, so it repeats the block bookkeeping and event check
            // before writing 1 to the halfword at the pointer returned in R0.
            L5:
                Scheduler.Cycles += 22;
                Recomp.NoteBlock(ctx, 0x027ECE90u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027ECE90u);
                }
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECE98u;
                Recomp.PushActiveCall(0x027ECE98u);
                Funcs.FUN_027F1AEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECE98u)) return;
            L6:
                Scheduler.Cycles += 8;
                // This path counts the entry in R9 but jumps to L17, skipping both the L14 clear
                // and the R9/R10 exit test for this entry.
                ctx.R9 += 1;
                Scheduler.Cycles += 22;
                
                goto L17;
                
            L7:
                Scheduler.Cycles += 8;
                // A zero result from FUN_027F28FC falls back to calling FUN_027EE6B0 with R0 =
                // entry+4 and R1 = 1, then clears the entry at L14.
                ctx.R0 = ctx.R7 + 4;
                Scheduler.Cycles += 22;
                
                goto L13;
                
            L8:
                Scheduler.Cycles += 14;
                // Alternate path: the entry is processed further only when its index R8 equals the
                // halfword at R4+204; any other index goes straight to L14.
                ctx.R0 = Loads.Halfword(ctx.R4 + 204u);
                {
                    uint tA = ctx.R8;
                    uint tB = ctx.R0;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                
                if (!ctx.Z) {
                    Scheduler.Cycles += 22;
                    goto L14;
                }
                
                Scheduler.Cycles += 16;
                ctx.R0 = ctx.R7 + 4;
                ctx.R1 = 0x00000001;
                ctx.R2 = 0x00000000;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECEC4u;
                Recomp.PushActiveCall(0x027ECEC4u);
                Funcs.FUN_027F28FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECEC4u)) return;
            L9:
                Scheduler.Cycles += 8;
                {
                    uint tA = ctx.R0;
                    uint tB = 0x00000000;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                
                // A non-zero pointer from FUN_027F28FC goes to L5 with R1 = 1; a zero result runs
                // the three calls below and then L14.
                if (ctx.Z) {
                    Scheduler.Cycles += 22;
                } else {
                    Scheduler.Cycles += 8;
                    ctx.R1 = 0x00000001;
                    Scheduler.Cycles += 22;
                    goto L5;
                }
            L10:
                Scheduler.Cycles += 8;
                // FUN_037F9104 is called with R0 = 0x20, and FUN_027EABCC is called with whatever
                // registers that call leaves.
                ctx.R0 = 0x00000020;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027ECEDCu;
                Recomp.PushActiveCall(0x027ECEDCu);
                Funcs.FUN_037F9104(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECEDCu)) return;
            L11:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECEE0u;
                Recomp.PushActiveCall(0x027ECEE0u);
                Funcs.FUN_027EABCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECEE0u)) return;
            L12:
                Scheduler.Cycles += 8;
                // Sets the same FUN_027EE6B0 arguments that L7 sets before jumping to L13, so both
                // paths share the call.
                ctx.R0 = ctx.R7 + 4;
                ctx.R1 = 0x00000001;
            L13:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027ECEECu;
                Recomp.PushActiveCall(0x027ECEECu);
                Funcs.FUN_027EE6B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECEECu)) return;
            L14:
                Scheduler.Cycles += 50;
                // Marks the entry unused by zeroing its first halfword and decrements the halfword
                // at R5; the value is stored as 16 bits, so 0 wraps to 0xFFFF.
                ctx.R0 = 0x00000000;
                Memory.Write16(ctx.R7, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R0 -= 1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
            L15:
                Scheduler.Cycles += 4;
                ctx.R9 += 1;
            L16:
                Scheduler.Cycles += 8;
                {
                    // R9 is compared with R10 unsigned; once R9 >= R10 the loop ends early through
                    // the shared ten-register epilogue even if entries remain.
                    uint tA = ctx.R9;
                    uint tB = ctx.R10;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                
                if (ctx.C) {
                    Scheduler.Cycles += 22;
                    // The link value is captured before static_2_027ECF20 pops a new R14, and both
                    // it and tN are handed to Recomp.TailJump.
                    uint target = ctx.R14;
                    Funcs.static_2_027ECF20(ctx);
                    Recomp.TailJump(ctx, target, tN);
                    return;
                }
            L17:
                Scheduler.Cycles += 8;
                // Advances to the next entry, with index +1 and pointer +28 matching the 28-byte
                // entry size, then lets FUN_027ECF14 decide whether to run the body again. The
                // loop therefore advances by nested C# calls, one level per entry.
                ctx.R8 += 1;
                ctx.R7 += 28u;
                Funcs.FUN_027ECF14(ctx);
            }
        }

        /// <summary>FUN_027ECF14</summary>
        public static void FUN_027ECF14(RecompContext ctx) {
            Recomp.NoteEntry(0x027ECF14u & ~1u);
            {
                uint tN = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += 14;
                Recomp.NoteBlock(ctx, 0x027ECF14u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027ECF14u);
                }
                ctx.R0 = Loads.Halfword(ctx.R4 + 34u);
                {
                    uint tA = ctx.R8;
                    uint tB = ctx.R0;
                    uint tC = tA - tB;
                    ctx.N = (int)tC < 0;
                    ctx.Z = tC == 0;
                    ctx.C = tA >= tB;
                    ctx.V = (int)((tA ^ tB) & (tA ^ tC)) < 0;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += 22;
                    uint target = ctx.R14;
                    Funcs.static_2_027ECDB4(ctx);
                    Recomp.TailJump(ctx, target, tN);
                    return;
                }
                Scheduler.Cycles += 10;
                {
                    uint tO = ctx.R13;
                    uint tP = tO;
                    ctx.R3 = Memory.Read32(tP);
                    ctx.R4 = Memory.Read32(tP + 4u);
                    ctx.R5 = Memory.Read32(tP + 8u);
                    ctx.R6 = Memory.Read32(tP + 12u);
                    ctx.R7 = Memory.Read32(tP + 16u);
                    ctx.R8 = Memory.Read32(tP + 20u);
                    ctx.R9 = Memory.Read32(tP + 24u);
                    ctx.R10 = Memory.Read32(tP + 28u);
                    ctx.R11 = Memory.Read32(tP + 32u);
                    ctx.R14 = Memory.Read32(tP + 36u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tP, 10);
                    ctx.R13 = tO + 40u;
                    uint tQ = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tQ, (tQ & 1) != 0);
                    if ((tQ & ~1u) != tN) {
                        if ((tQ & ~1u) - 0x027ECF16u < 0x12u) throw Recomp.JumpError("FUN_027ECF14", 0x027ECF24u, tQ);
                        uint tR = ctx.R14;
                        Recomp.IndirectJump(ctx, tQ);
                        Recomp.TailJump(ctx, tR, tN);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }

        /// <summary>2_027ECF20</summary>
        public static void static_2_027ECF20(RecompContext ctx) {
            Recomp.NoteEntry(0x027ECF20u & ~1u);
            {
                uint tS = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 0x027ECF20u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027ECF20u);
                }
                {
                    uint tT = ctx.R13;
                    uint tU = tT;
                    ctx.R3 = Memory.Read32(tU);
                    ctx.R4 = Memory.Read32(tU + 4u);
                    ctx.R5 = Memory.Read32(tU + 8u);
                    ctx.R6 = Memory.Read32(tU + 12u);
                    ctx.R7 = Memory.Read32(tU + 16u);
                    ctx.R8 = Memory.Read32(tU + 20u);
                    ctx.R9 = Memory.Read32(tU + 24u);
                    ctx.R10 = Memory.Read32(tU + 28u);
                    ctx.R11 = Memory.Read32(tU + 32u);
                    ctx.R14 = Memory.Read32(tU + 36u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tU, 10);
                    ctx.R13 = tT + 40u;
                    uint tV = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tV, (tV & 1) != 0);
                    if ((tV & ~1u) != tS) {
                        if ((tV & ~1u) - 0x027ECF22u < 0x6u) throw Recomp.JumpError("static_2_027ECF20", 0x027ECF24u, tV);
                        uint tW = ctx.R14;
                        Recomp.IndirectJump(ctx, tV);
                        Recomp.TailJump(ctx, tW, tS);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }

        /// <summary>FUN_027ECF30</summary>
        public static void FUN_027ECF30(RecompContext ctx) {
            Recomp.NoteEntry(0x027ECF30u & ~1u);
            {
                uint tX = ctx.R14 & 0xFFFFFFFE;
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x027ECF3Cu)) {
                    Scheduler.Cycles += 26;
                    Recomp.NoteBlock(ctx, 0x027ECF30u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) {
                        Recomp.HandleEvents(ctx, 0x027ECF30u);
                    }
                    {
                        uint tY = ctx.R13;
                        uint tZ = tY - 8u;
                        Memory.Write32(tZ, ctx.R4);
                        Memory.Write32(tZ + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(tZ, 2);
                        ctx.R13 = tY - 8u;
                    }
                    ctx.R4 = ctx.R0;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027ECF3Cu;
                    Recomp.PushActiveCall(0x027ECF3Cu);
                    Funcs.FUN_027F17E0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECF3Cu)) return;
                }
                Scheduler.Cycles += 96;
                ctx.R2 = Loads.Word(0x027ECF74u);
                ctx.R0 = 0x0000001C;
                ctx.R1 = Loads.Word(ctx.R2);
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                ctx.R0 = ctx.R4 * ctx.R0;
                ctx.R1 = Loads.Word(ctx.R1 + 796u);
                ctx.R3 = 0x00000000;
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R3);
                ctx.R0 = Loads.Word(ctx.R2);
                ctx.R0 += 1280u;
                ctx.R1 = Loads.Halfword(ctx.R0 + 48u);
                ctx.R1 -= 1;
                Memory.Write16(ctx.R0 + 48u, (ushort)ctx.R1);
                {
                    uint tY = ctx.R13;
                    uint tZ = tY;
                    ctx.R4 = Memory.Read32(tZ);
                    ctx.R14 = Memory.Read32(tZ + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tZ, 2);
                    ctx.R13 = tY + 8u;
                    uint t10 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t10, (t10 & 1) != 0);
                    if ((t10 & ~1u) != tX) {
                        if ((t10 & ~1u) - 0x027ECF32u < 0x42u) throw Recomp.JumpError("FUN_027ECF30", 0x027ECF70u, t10);
                        uint t11 = ctx.R14;
                        Recomp.IndirectJump(ctx, t10);
                        Recomp.TailJump(ctx, t11, tX);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1u) << 5, 0xFF);
            }
        }

        /// <summary>FUN_027ECF78</summary>
        public static void FUN_027ECF78(RecompContext ctx) {
            Recomp.NoteEntry(0x027ECF78u & ~1u);
            {
                uint t12 = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x027ECFA8u)) goto L0;
                    if (Recomp.TakePendingResume(0x027ECFBCu)) goto L1;
                }
                Scheduler.Cycles += 70;
                Recomp.NoteBlock(ctx, 0x027ECF78u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x027ECF78u);
                }
                {
                    uint t13 = ctx.R13;
                    uint t14 = t13 - 24u;
                    Memory.Write32(t14, ctx.R3);
                    Memory.Write32(t14 + 4u, ctx.R4);
                    Memory.Write32(t14 + 8u, ctx.R5);
                    Memory.Write32(t14 + 12u, ctx.R6);
                    Memory.Write32(t14 + 16u, ctx.R7);
                    Memory.Write32(t14 + 20u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t14, 6);
                    ctx.R13 = t13 - 24u;
                }
                ctx.R7 = Loads.Word(0x027ED008u);
                ctx.R1 = 0x0000001C;
                ctx.R2 = Loads.Word(ctx.R7);
                ctx.R6 = 0x00000000;
                ctx.R0 = ctx.R2 + 768u;
                ctx.R5 = Loads.Halfword(ctx.R0 + 34u);
                ctx.R4 = Loads.Word(ctx.R2 + 796u);
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R1);
                ctx.R2 = ctx.R5 * ctx.R1;
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027ECFA8u;
                Recomp.PushActiveCall(0x027ECFA8u);
                Funcs.FUN_037FE7CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECFA8u)) return;
            L0:
                Scheduler.Cycles += 22;
                ctx.R1 = Loads.Word(ctx.R7);
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R1 + 1328u;
                ctx.R2 = 0x00000010;
                Scheduler.Cycles += 4;
                ctx.R14 = 0x027ECFBCu;
                Recomp.PushActiveCall(0x027ECFBCu);
                Funcs.FUN_037FE7CC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027ECFBCu)) return;
            L1:
                Scheduler.Cycles += 36;
                ctx.R2 = Loads.Word(0x027ED00Cu);
                ctx.R3 = 0x00000001;
                Memory.Write16(ctx.R4 + 26u, (ushort)ctx.R2);
                ctx.R0 = 0x0000001C;
                Scheduler.Cycles += 22;
                uint t15 = ctx.R14;
                Funcs.FUN_027ECFDC(ctx);
                Recomp.TailJump(ctx, t15, t12);
            }
        }
    }
}
