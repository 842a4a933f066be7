using System;
using static LibRecomp.ARM9.Recomp;
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// OV2_FUN_02280780<br/>
        /// RAM: Range: 0x02280780 -> 0x022807b4
        /// </summary>
        public static void OV2_FUN_02280780(RecompContext ctx)
        {
            NoteEntry(36177792);
            // Bit 0 of the return address only marks Thumb state, so it is cleared to let the pop
            // compare plain addresses.
            uint r14old = ctx.R14 & 0xFFFFFFFE;

            // Resume inside this frame if a resume is pending here.
            if (HasPendingResume)
            {
                // The only place this routine can be resumed is the shared "return 0" tail, so no
                // other pending resume is looked for.
                if (TakePendingResume(36177838))
                    goto target_022807AE;
            }

            // This charges fetches for the 14 halfword instructions from 0x02280780 up to the
            // first branch at 0x0228079A.
            Cycles += FetchCycles(36177792, 14, true);

            NoteBlock(ctx, 36177792);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 36177792);

            // 0x02280780
            // push {r4, r5, r6, lr}
            var insn_036 = ctx.R13;
            var insn_037 = insn_036 - 0x10;
            Write32(insn_037 + 0, ctx.R4);
            Write32(insn_037 + 4, ctx.R5);
            Write32(insn_037 + 8, ctx.R6);
            Write32(insn_037 + 12, ctx.R14);
            Cycles -= SequentialSaving(insn_037, 4, true);
            ctx.R13 = insn_036 - 0x10;

            // 0x02280782
            // ldr r4, [r0, #8]
            ctx.R4 = Word(ctx.R0 + 0x8);

            // 0x02280784
            // ldr r6, [r0, #0xc]
            ctx.R6 = Word(ctx.R0 + 0xC);

            // 0x02280786
            // mov r0, #1
            ctx.R0 = 0x1;

            // 0x02280788
            // mov r5, #0xb
            ctx.R5 = 0xB;

            // 0x0228078a
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 0x10;

            // 0x0228078c
            // lsl r5, r5, #0xc
            ctx.R5 = ctx.R5 << 0xC;

            // 0x0228078e
            // sub r2, r6, r0
            ctx.R2 = ctx.R6 - ctx.R0;

            // 0x02280790
            // add r0, r6, r0
            ctx.R0 = ctx.R6 + ctx.R0;

            // 0x02280792
            // add r3, r4, r5
            ctx.R3 = ctx.R4 + ctx.R5;

            // 0x02280794
            // ldr r6, [r1, #8]
            ctx.R6 = Word(ctx.R1 + 0x8);

            // 0x02280796
            // sub r4, r4, r5
            ctx.R4 = ctx.R4 - ctx.R5;

            // 0x02280798
            // cmp r4, r6
            var insn_038 = ctx.R4;
            // r4 and r3 are now the +8 word of the object in r0, minus and plus 0xB000 (45056); r2
            // and r0 are its +0xC word, minus and plus 0x10000 (65536). Thumb mov only takes an
            // 8-bit immediate, so both offsets are built with shifts.
            var insn_039 = ctx.R6;
            var insn_040 = insn_038 - insn_039;
            ctx.N = (int)insn_040 < 0;
            ctx.C = insn_038 >= insn_039;
            // V is set when the operand signs differ and the result's sign differs from the
            // minuend's. bge tests N == V, so every comparison here is signed.
            ctx.V = (int)((insn_038 ^ insn_039) & (insn_038 ^ insn_040)) < 0;

            // 0x0228079a
            // bge #0x22807ae
            if (!(ctx.N != ctx.V))
            {
                // If any bound fails, the result is 0. The +8 and +0xC words of the object in r1
                // must lie strictly inside both ranges. With a +8 word of 0x20000, another +8 word
                // of 0x2B000 equals r3 and is rejected.
                Cycles += JumpCycles(36177838, true);
                goto target_022807AE;
            }
            Cycles += FetchCycles(36177792, 2, true);

            // 0x0228079c
            // cmp r6, r3
            var insn_041 = ctx.R6;
            var insn_042 = ctx.R3;
            var insn_043 = insn_041 - insn_042;
            ctx.N = (int)insn_043 < 0;
            ctx.C = insn_041 >= insn_042;
            ctx.V = (int)((insn_041 ^ insn_042) & (insn_041 ^ insn_043)) < 0;

            // 0x0228079e
            // bge #0x22807ae
            if (!(ctx.N != ctx.V))
            {
                Cycles += JumpCycles(36177838, true);
                goto target_022807AE;
            }
            Cycles += FetchCycles(36177824, 3, true);

            // 0x022807a0
            // ldr r1, [r1, #0xc]
            ctx.R1 = Word(ctx.R1 + 0xC);

            // 0x022807a2
            // cmp r2, r1
            var insn_044 = ctx.R2;
            var insn_045 = ctx.R1;
            var insn_046 = insn_044 - insn_045;
            ctx.N = (int)insn_046 < 0;
            ctx.C = insn_044 >= insn_045;
            ctx.V = (int)((insn_044 ^ insn_045) & (insn_044 ^ insn_046)) < 0;

            // 0x022807a4
            // bge #0x22807ae
            if (!(ctx.N != ctx.V))
            {
                Cycles += JumpCycles(36177838, true);
                goto target_022807AE;
            }
            Cycles += FetchCycles(36177824, 2, true);

            // 0x022807a6
            // cmp r1, r0
            var insn_047 = ctx.R1;
            var insn_048 = ctx.R0;
            var insn_049 = insn_047 - insn_048;
            ctx.N = (int)insn_049 < 0;
            ctx.C = insn_047 >= insn_048;
            ctx.V = (int)((insn_047 ^ insn_048) & (insn_047 ^ insn_049)) < 0;

            // 0x022807a8
            // bge #0x22807ae
            if (!(ctx.N != ctx.V))
            {
                Cycles += JumpCycles(36177838, true);
                goto target_022807AE;
            }
            // All four strict bounds held, so the result is 1.
            Cycles += 1 + FetchCycles(36177824, 2, true);

            // 0x022807aa
            // mov r0, #1
            var insn_050 = 1u;
            ctx.N = (int)insn_050 < 0;
            ctx.Z = insn_050 == 0;
            ctx.R0 = insn_050;

            // 0x022807ac
            // pop {r4, r5, r6, pc}
            var insn_051 = ctx.R13;
            var insn_052 = insn_051;
            ctx.R4 = Read32(insn_052 + 0);
            ctx.R5 = Read32(insn_052 + 4);
            ctx.R6 = Read32(insn_052 + 8);
            var insn_053 = Read32(insn_052 + 12);
            Cycles -= SequentialSaving(insn_052, 4, false);
            ctx.R13 = insn_051 + 0x10;

            Cycles += JumpCycles(insn_053, (insn_053 & 1) != 0);
            if ((insn_053 & 0xFFFFFFFE) != r14old)
            {
                if ((insn_053 & 0xFFFFFFFE) == 0x022807AE)
                    goto target_022807AE;

                // Anything from 0x02280782 to 0x022807B3 lies inside this routine but is not a
                // label, so it cannot be entered.
                if ((insn_053 & 0xFFFFFFFE) - 0x02280782 < 50)
                    throw JumpError("OV2_FUN_02280780", 0x022807AC, insn_053);

                uint rReturn = ctx.R14;
                IndirectJump(ctx, insn_053);
                TailJump(ctx, rReturn, r14old);
            }

            // The CPSR T bit (bit 5) is set from bit 0 of R14, so the caller resumes in the
            // instruction set its return address names.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
            return;

            target_022807AE: // 0x022807ae
            // mov r0, #0
            Cycles += 1 + FetchCycles(36177824, 2, true);
            var insn_054 = 0u;
            ctx.N = (int)insn_054 < 0;
            ctx.Z = insn_054 == 0;
            ctx.R0 = insn_054;

            // 0x022807b0
            // pop {r4, r5, r6, pc}
            var insn_055 = ctx.R13;
            var insn_056 = insn_055;
            ctx.R4 = Read32(insn_056 + 0);
            ctx.R5 = Read32(insn_056 + 4);
            ctx.R6 = Read32(insn_056 + 8);
            var insn_057 = Read32(insn_056 + 12);
            Cycles -= SequentialSaving(insn_056, 4, false);
            ctx.R13 = insn_055 + 0x10;

            Cycles += JumpCycles(insn_057, (insn_057 & 1) != 0);
            if ((insn_057 & 0xFFFFFFFE) != r14old)
            {
                if ((insn_057 & 0xFFFFFFFE) == 0x022807AE)
                    goto target_022807AE;

                if ((insn_057 & 0xFFFFFFFE) - 0x02280782 < 50)
                    throw JumpError("OV2_FUN_02280780", 0x022807B0, insn_057);

                uint rReturn2 = ctx.R14;
                IndirectJump(ctx, insn_057);
                TailJump(ctx, rReturn2, r14old);
            }

            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// OV2_FUN_022807B4<br/>
        /// RAM: Range: 0x022807b4 -> 0x02280818
        /// </summary>
        public static void OV2_FUN_022807B4(RecompContext ctx)
        {
            NoteEntry(36177844);
            uint r14old = ctx.R14 & 0xFFFFFFFE;

            // Resume inside this frame if a resume is pending here.
            if (HasPendingResume)
            {
                if (TakePendingResume(36177860))
                    goto target_022807C4;
                if (TakePendingResume(36177874))
                    goto target_022807D2;
                if (TakePendingResume(36177898))
                    goto target_022807EA;
                if (TakePendingResume(36177924))
                    goto target_02280804;
                if (TakePendingResume(36177934))
                    goto target_0228080E;
            }

            Cycles += FetchCycles(36177824, 6, true) + FetchCycles(36177856, 2, true);

            NoteBlock(ctx, 36177844);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 36177844);

            // 0x022807b4
            // push {r3, r4, r5, r6, r7, lr}
            var insn_048 = ctx.R13;
            var insn_049 = insn_048 - 0x18;
            Write32(insn_049 + 0, ctx.R3);
            Write32(insn_049 + 4, ctx.R4);
            Write32(insn_049 + 8, ctx.R5);
            Write32(insn_049 + 12, ctx.R6);
            Write32(insn_049 + 16, ctx.R7);
            Write32(insn_049 + 20, ctx.R14);
            Cycles -= SequentialSaving(insn_049, 6, true);
            ctx.R13 = insn_048 - 0x18;

            // 0x022807b6
            // sub sp, #0x140
            ctx.R13 = ctx.R13 - 0x140;

            // 0x022807b8
            // ldr r6, [pc, #0x58]
            Cycles += ReadWordCycles(36177940);
            // This is the source of the copied table. The literal load costs a read but no memory
            // access is simulated for the value.
            ctx.R6 = 0x0228374C;

            // 0x022807ba
            // mov r7, r2
            ctx.R7 = ctx.R2;

            // 0x022807bc
            // mov r5, r0
            ctx.R5 = ctx.R0;

            // 0x022807be
            // mov r4, r1
            ctx.R4 = ctx.R1;

            // 0x022807c0
            // add r3, sp, #0
            ctx.R3 = ctx.R13;

            // 0x022807c2
            // mov r2, #0x28
            ctx.R2 = 0x28;

            // Each pass copies 8 bytes, and 40 passes fill exactly the 0x140 (320) bytes reserved
            // on the stack. So r2 must start at 0x28 and the copy must finish before sp is used as
            // the table base.
            target_022807C4: // 0x022807c4
            Cycles += 1 + FetchCycles(36177856, 4, true);
            NoteBlock(ctx, 36177860);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 36177860);

            // 0x022807c4
            // ldmia r6!, {r0, r1}
            var insn_050 = ctx.R6;
            var insn_051 = insn_050;
            ctx.R0 = Read32(insn_051 + 0);
            ctx.R1 = Read32(insn_051 + 4);
            Cycles -= SequentialSaving(insn_051, 2, false);
            ctx.R6 = insn_050 + 8;

            // 0x022807c6
            // stmia r3!, {r0, r1}
            var insn_052 = ctx.R3;
            var insn_053 = insn_052;
            Write32(insn_053 + 0, ctx.R0);
            Write32(insn_053 + 4, ctx.R1);
            Cycles -= SequentialSaving(insn_053, 2, true);
            ctx.R3 = insn_052 + 8;

            // 0x022807c8
            // sub r2, #1
            var insn_054 = ctx.R2;
            var insn_055 = 1u;
            var insn_056 = insn_054 - insn_055;
            ctx.Z = insn_056 == 0;
            ctx.C = insn_054 >= insn_055;
            ctx.V = (int)((insn_054 ^ insn_055) & (insn_054 ^ insn_056)) < 0;
            ctx.R2 = insn_056;

            // 0x022807ca
            // bne #0x22807c4
            if (!ctx.Z)
            {
                Cycles += JumpCycles(36177860, true);
                goto target_022807C4;
            }
            Cycles += FetchCycles(36177856, 3, true);

            // 0x022807cc
            // mov r0, #0x64
            var insn_057 = 0x64u;
            ctx.N = (int)insn_057 < 0;
            ctx.Z = insn_057 == 0;
            ctx.R0 = insn_057;

            // 0x022807ce
            // bl #0x2034920
            Cycles += JumpCycles(33769760, true);
            // The odd return address keeps the Thumb bit, and r14old comparisons in the callee
            // rely on it.
            ctx.R14 = 0x022807D3;
            PushActiveCall(36177874);
            Funcs.FUN_02034920(ctx);
            PopActiveCall();
            // If the callee unwinds and this frame cannot resume at 0x022807D2, control goes back
            // to the caller without running the rest.
            if (IsUnwinding && !TryResumeAt(36177874))
                return;

            target_022807D2: // 0x022807d2
            // mov r2, #0x50
            Cycles += FetchCycles(36177856, 7, true) + FetchCycles(36177888, 5, true);
            // The callee result plus one is sign-extended from 16 bits, so a result of 0 to 99
            // gives r1 = 1 to 100.
            ctx.R2 = 0x50;

            // 0x022807d4
            // add r0, #1
            ctx.R0 = ctx.R0 + 1;

            // 0x022807d6
            // lsl r0, r0, #0x10
            ctx.R0 = ctx.R0 << 0x10;

            // 0x022807d8
            // asr r1, r0, #0x10
            ctx.R1 = (uint)((int)ctx.R0 >> 0x10);

            // 0x022807da
            // add r3, sp, #0
            ctx.R3 = ctx.R13;

            // 0x022807dc
            // mul r2, r4
            var insn_059 = ctx.R4 * ctx.R2;
            // A row is 80 bytes, four 20-byte entries, so the 320-byte copy holds four rows.
            ctx.R2 = insn_059;

            // 0x022807de
            // add r3, r3, r2
            ctx.R3 = ctx.R3 + ctx.R2;

            // 0x022807e0
            // mov r2, #0x14
            ctx.R2 = 0x14;

            // 0x022807e2
            // mov r0, #0
            ctx.R0 = 0x0;

            // 0x022807e4
            // mul r2, r5
            var insn_060 = ctx.R5 * ctx.R2;
            // An entry is five words, which matches scan indices 0 to 4. With r4 = 1 and r5 = 2
            // the entry starts at sp + 80 + 40 = sp + 120.
            ctx.R2 = insn_060;

            // 0x022807e6
            // add r2, r3, r2
            ctx.R2 = ctx.R3 + ctx.R2;

            // 0x022807e8
            // mov r4, r0
            ctx.R4 = ctx.R0;

            // Each word's low 16 bits, taken as signed, are subtracted from r1. The first index
            // that makes r1 negative is chosen. With weights 30, 30, 20, 15, 5 and r1 = 61, the
            // remainders are 31, then 1, then -19, so index 2 is picked.
            target_022807EA: // 0x022807ea
            Cycles += FetchCycles(36177888, 8, true);
            NoteBlock(ctx, 36177898);
            if (Cycles >= NextEvent)
                HandleEvents(ctx, 36177898);

            // 0x022807ea
            // lsl r3, r0, #2
            ctx.R3 = ctx.R0 << 2;

            // 0x022807ec
            // ldr r3, [r2, r3]
            ctx.R3 = Word(ctx.R2 + ctx.R3);

            // 0x022807ee
            // lsl r3, r3, #0x10
            ctx.R3 = ctx.R3 << 0x10;

            // 0x022807f0
            // asr r3, r3, #0x10
            ctx.R3 = (uint)((int)ctx.R3 >> 0x10);

            // 0x022807f2
            // sub r1, r1, r3
            ctx.R1 = ctx.R1 - ctx.R3;

            // 0x022807f4
            // lsl r1, r1, #0x10
            ctx.R1 = ctx.R1 << 0x10;

            // 0x022807f6
            // asr r1, r1, #0x10
            var insn_061 = (uint)((int)ctx.R1 >> 0x10);
            ctx.N = (int)insn_061 < 0;
            // Truncating to 16 bits before testing N means the remainder wraps at 16 bits, not 32.
            ctx.R1 = insn_061;

            // 0x022807f8
            // bmi #0x2280804
            if (ctx.N)
            {
                Cycles += JumpCycles(36177924, true);
                goto target_02280804;
            }
            Cycles += FetchCycles(36177888, 3, true);

            // 0x022807fa
            // add r0, #1
            ctx.R0 = ctx.R0 + 1;

            // 0x022807fc
            // cmp r0, #4
            var insn_066 = ctx.R0;
            var insn_067 = 4u;
            var insn_068 = insn_066 - insn_067;
            ctx.N = (int)insn_068 < 0;
            ctx.Z = insn_068 == 0;
            ctx.V = (int)((insn_066 ^ insn_067) & (insn_066 ^ insn_068)) < 0;

            // 0x022807fe
            // ble #0x22807ea
            if (ctx.Z || ctx.N != ctx.V)
            {
                Cycles += JumpCycles(36177898, true);
                goto target_022807EA;
            }
            // After index 4 the scan restarts at index 0, because r4 holds 0. The loop ends only
            // once r1 goes negative. With the weights above summing to 100, r1 = 100 reaches
            // exactly 0 after index 4, and index 0 is then picked.
            Cycles += FetchCycles(36177920, 2, true);

            // 0x02280800
            // mov r0, r4
            ctx.R0 = ctx.R4;

            // 0x02280802
            // b #0x22807ea
            Cycles += JumpCycles(36177898, true);
            goto target_022807EA;

            target_02280804: // 0x02280804
            // cmp r7, #0
            Cycles += FetchCycles(36177920, 2, true);
            // The adjustment applies only when the third argument (r7) is zero or positive as a
            // signed value.
            var insn_072 = ctx.R7;
            var insn_073 = 0u;
            var insn_074 = insn_072 - insn_073;
            ctx.N = (int)insn_074 < 0;
            ctx.Z = insn_074 == 0;
            ctx.C = insn_072 >= insn_073;
            ctx.V = (int)((insn_072 ^ insn_073) & (insn_072 ^ insn_074)) < 0;

            // 0x02280806
            // blt #0x228080e
            if (ctx.N != ctx.V)
            {
                Cycles += JumpCycles(36177934, true);
                goto target_0228080E;
            }
            Cycles += FetchCycles(36177920, 2, true);

            // 0x02280808
            // cmp r0, #2
            var insn_075 = ctx.R0;
            var insn_076 = 2u;
            var insn_077 = insn_075 - insn_076;
            ctx.N = (int)insn_077 < 0;
            ctx.Z = insn_077 == 0;
            ctx.C = insn_075 >= insn_076;
            ctx.V = (int)((insn_075 ^ insn_076) & (insn_075 ^ insn_077)) < 0;

            // 0x0228080a
            // bne #0x228080e
            if (!ctx.Z)
            {
                Cycles += JumpCycles(36177934, true);
                goto target_0228080E;
            }
            Cycles += FetchCycles(36177920, 1, true);

            // 0x0228080c
            // mov r0, #3
            var insn_078 = 3u;
            // A pick of 2 becomes 3. Any other pick, or a negative r7, leaves r0 unchanged.
            ctx.N = (int)insn_078 < 0;
            ctx.Z = insn_078 == 0;
            ctx.R0 = insn_078;

            target_0228080E: // 0x0228080e
            // add sp, #0x140
            Cycles += 1 + FetchCycles(36177920, 2, true);
            // The local table must be released before the pop so the pop reads the saved r3 to r7
            // and lr.
            ctx.R13 = ctx.R13 + 0x140;

            // 0x02280810
            // pop {r3, r4, r5, r6, r7, pc}
            var insn_081 = ctx.R13;
            var insn_082 = insn_081;
            ctx.R3 = Read32(insn_082 + 0);
            ctx.R4 = Read32(insn_082 + 4);
            ctx.R5 = Read32(insn_082 + 8);
            ctx.R6 = Read32(insn_082 + 12);
            ctx.R7 = Read32(insn_082 + 16);
            var insn_083 = Read32(insn_082 + 20);
            Cycles -= SequentialSaving(insn_082, 6, false);
            ctx.R13 = insn_081 + 0x18;

            Cycles += JumpCycles(insn_083, (insn_083 & 1) != 0);
            if ((insn_083 & 0xFFFFFFFE) != r14old)
            {
                if ((insn_083 & 0xFFFFFFFE) == 0x022807C4)
                    goto target_022807C4;
                if ((insn_083 & 0xFFFFFFFE) == 0x022807EA)
                    goto target_022807EA;
                if ((insn_083 & 0xFFFFFFFE) == 0x02280804)
                    goto target_02280804;
                if ((insn_083 & 0xFFFFFFFE) == 0x0228080E)
                    goto target_0228080E;

                // Labels inside the routine are reached by goto above. Any other address from
                // 0x022807B6 to 0x02280817 cannot be entered and raises an error.
                if ((insn_083 & 0xFFFFFFFE) - 0x022807B6 < 98)
                    throw JumpError("OV2_FUN_022807B4", 0x02280810, insn_083);

                uint rReturn = ctx.R14;
                IndirectJump(ctx, insn_083);
                TailJump(ctx, rReturn, r14old);
            }

            // T is taken from bit 0 of the return address, the same as at the end of the routine
            // above.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (insn_083 & 1) << 5, 0xFF);
        }
    } // Funcs.Original
} // RecompiledFuncs.ARM9
