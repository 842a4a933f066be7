/*
 * Two routines run guest instructions over a RecompContext, reading and writing through Memory and
 * Loads and adding every step's cost to Scheduler.Cycles. FUN_02099FE0 saves R1–R7 and R14 in a
 * 32-byte block at ctx.R13 and takes a base into R5 from FUN_02056C6C. It then loops, calling
 * FUN_020249A8 each pass, until one of two things happens. If the word at 34809096 is nonzero, it
 * returns 0 in R0. If a byte read after FUN_020D703C equals 93 (latched in R6), it fills 200 bytes
 * at R5+6296 from two fixed tables, calls FUN_020D7070 and returns 1. FUN_0209A0DC shifts four
 * words at a fixed base through a xorshift-style step and returns the new word in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static unsafe partial class Original {
            /// <summary>
            /// R0 comes back as 0 or 1, as traced below. R3–R7 are reloaded from the saved block,
            /// but R1 and R2 are reloaded from words this routine overwrites, as noted at the
            /// stores after the first FUN_0200E480 call.
            /// </summary>
            public static void FUN_02099FE0(RecompContext ctx) {
            NoteEntry(34185184u);
            // Bit 0 is stripped so retAddr can be compared with the reloaded return word, whose
            // bit 0 only feeds the T bit.
            uint retAddr = ctx.R14 & ~1u;
            // Each call site and each block start has its own label. On entry with a pending
            // resume, this chain jumps to the first label that TakePendingResume accepts and skips
            // the prologue.
            if (HasPendingResume) {
                if (TakePendingResume(34185190u)) goto resume_34185190u;
                if (TakePendingResume(34185206u)) goto resume_34185206u;
                if (TakePendingResume(34185224u)) goto resume_34185224u;
                if (TakePendingResume(34185232u)) goto resume_34185232u;
                if (TakePendingResume(34185252u)) goto resume_34185252u;
                if (TakePendingResume(34185262u)) goto resume_34185262u;
                if (TakePendingResume(34185274u)) goto resume_34185274u;
                if (TakePendingResume(34185292u)) goto resume_34185292u;
                if (TakePendingResume(34185298u)) goto resume_34185298u;
                if (TakePendingResume(34185344u)) goto resume_34185344u;
                if (TakePendingResume(34185374u)) goto resume_34185374u;
                if (TakePendingResume(34185376u)) goto resume_34185376u;
                if (TakePendingResume(34185386u)) goto resume_34185386u;
                if (TakePendingResume(34185396u)) goto resume_34185396u;
                if (TakePendingResume(34185400u)) goto resume_34185400u;
                if (TakePendingResume(34185404u)) goto resume_34185404u;
            }
            // Each block charges its fetch cost first. HandleEvents runs once the running count
            // reaches Scheduler.NextEvent, before the block's work.
            Scheduler.Cycles += CPUTiming.FetchCycles(34185184u, 3, true);
            NoteBlock(ctx, 34185184u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34185184u);
            {
                // R1–R7 then R14 go to offsets 0..28 below the old ctx.R13. The sequential-access
                // saving for 8 words is credited back, and then ctx.R13 drops by 32. Both
                // epilogues read this same layout.
                uint temp_S0_1 = ctx.R13;
                uint temp_T0 = temp_S0_1 - 32;
                Memory.Write32(temp_T0 + 0, ctx.R1);
                Memory.Write32(temp_T0 + 4, ctx.R2);
                Memory.Write32(temp_T0 + 8, ctx.R3);
                Memory.Write32(temp_T0 + 12, ctx.R4);
                Memory.Write32(temp_T0 + 16, ctx.R5);
                Memory.Write32(temp_T0 + 20, ctx.R6);
                Memory.Write32(temp_T0 + 24, ctx.R7);
                Memory.Write32(temp_T0 + 28, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_T0, 8, true);
                ctx.R13 = (uint)(temp_S0_1 - 32);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33909868u, true);
            // R14 is set one past the label, so its bit 0 is set. If an unwind is under way after
            // the call and TryResumeAt rejects this label, the routine returns at once.
            ctx.R14 = 34185191u;
            PushActiveCall(34185190u);
            Funcs.FUN_02056C6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185190u)) return;
            resume_34185190u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185184u, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185408u);
            // R5 keeps what FUN_02056C6C left in R0 and is the base for every offset below. R4 =
            // 6296 is the start of the area passed to FUN_0200E480 with R1 = 0 and R2 = 200.
            ctx.R4 = 6296;
            ctx.R5 = ctx.R0;
            {
                uint temp_V0 = ctx.R5;
                uint temp_V1 = ctx.R4;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                // The add sets ctx.C when the unsigned sum wraps below R5. It sets ctx.V when both
                // operands share a sign bit that the sum lacks. ctx.N and ctx.Z are left
                // unchanged.
                ctx.C = temp_T0 < temp_V0;
                ctx.V = (int)((temp_V0 ^ temp_T0) & (temp_V1 ^ temp_T0)) < 0;
                ctx.R0 = temp_T0;
            }
            ctx.R1 = 0;
            ctx.R2 = 200;
            {
                // R6 = 0 clears the latch before the loop. The move also sets ctx.Z true and ctx.N
                // false.
                uint temp_V0 = 0;
                ctx.N = (int)temp_V0 < 0;
                ctx.Z = temp_V0 == 0;
                ctx.R6 = temp_V0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33612928u, true);
            ctx.R14 = 34185207u;
            PushActiveCall(34185206u);
            Funcs.FUN_0200E480(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185206u)) return;
            resume_34185206u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185184u, 5, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34185216u, 4, true);
            // Each slot is written twice and ends as 6296+200 = 6496. These two words sit where
            // the prologue saved R1 and R2, so both epilogues reload R1 and R2 as 6496.
            ctx.R0 = ctx.R4;
            Memory.Write32((uint)(ctx.R13), ctx.R0);
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32((uint)(ctx.R13), ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
            ctx.R0 = ctx.R0 + 200;
            Memory.Write32((uint)(ctx.R13 + 4), ctx.R0);
            {
                // R4 = 6296-8 = 6288. The polling path never changes R4 again, so every pass reads
                // the word at R5+6288.
                uint temp_V0 = ctx.R4;
                uint temp_V1 = 8;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.Z = temp_T0 == 0;
                ctx.C = temp_V0 >= temp_V1;
                ctx.V = (int)((temp_V0 ^ temp_V1) & (temp_V0 ^ temp_T0)) < 0;
                ctx.R4 = temp_T0;
            }
            // This is the head of the polling loop. R7 is reloaded each pass, and FUN_020D7128 is
            // called with R0 = 36154996.
            resume_34185224u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185216u, 4, true);
            NoteBlock(ctx, 34185224u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34185224u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185412u);
            ctx.R0 = 36154996u;
            ctx.R7 = Loads.Word(ctx.R5 + ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34435368u, true);
            ctx.R14 = 34185233u;
            PushActiveCall(34185232u);
            Funcs.FUN_020D7128(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185232u)) return;
            resume_34185232u:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34185216u, 4, true);
            ctx.R1 = 1;
            // With R7 = 3, R1 = 1 << 3 = 8, and the AND tests that bit of FUN_020D7128's result. A
            // zero result skips straight to the check at resume_34185262u.
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R7 & 255);
            {
                uint temp_V0 = ctx.R0;
                uint temp_V1 = ctx.R1;
                uint temp_T0 = (uint)(temp_V0 & temp_V1);
                ctx.Z = temp_T0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185262u, true);
                    goto resume_34185262u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185216u, 4, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 2, true);
            // With the bit set, FUN_020D703C gets R0 = 36154996, R1 = R7+1 and R2 = R5+6496. The
            // 6496 is reloaded from the word at ctx.R13; for example, R7 = 3 passes R1 = 4.
            ctx.R2 = Loads.Word(ctx.R13);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185412u);
            ctx.R0 = 36154996u;
            ctx.R1 = ctx.R7 + 1;
            {
                uint temp_V0 = ctx.R5;
                uint temp_V1 = ctx.R2;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.Z = temp_T0 == 0;
                ctx.C = temp_T0 < temp_V0;
                ctx.V = (int)((temp_V0 ^ temp_T0) & (temp_V1 ^ temp_T0)) < 0;
                ctx.R2 = temp_T0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34435132u, true);
            ctx.R14 = 34185253u;
            PushActiveCall(34185252u);
            Funcs.FUN_020D703C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185252u)) return;
            resume_34185252u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            // The byte at R5+6496 is read sign-extended, and only the exact value 93 sets R6. R6
            // is never cleared inside the loop, so a 93 seen once stays latched for later passes.
            ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R0);
            {
                uint temp_V0 = ctx.R0;
                uint temp_V1 = 93;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.Z = temp_T0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185262u, true);
                    goto resume_34185262u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 1, true);
            ctx.R6 = 1;
            resume_34185262u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185416u);
            // This word is tested before R6, so a nonzero value returns 0 even when R6 is already
            // 1.
            ctx.R0 = 34809096u;
            ctx.R0 = Loads.Word(ctx.R0);
            {
                uint temp_V0 = ctx.R0;
                uint temp_V1 = 0;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.Z = temp_T0 == 0;
                ctx.C = temp_V0 >= temp_V1;
                ctx.V = (int)((temp_V0 ^ temp_V1) & (temp_V0 ^ temp_T0)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185274u, true);
                    goto resume_34185274u;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34185248u, 2, true);
            {
                // R0 = 0 is the value returned on this path.
                uint temp_V0 = 0;
                ctx.N = (int)temp_V0 < 0;
                ctx.Z = temp_V0 == 0;
                ctx.R0 = temp_V0;
            }
            uint temp_V0_3;
            {
                uint temp_S0_1 = ctx.R13;
                uint temp_T0 = temp_S0_1;
                ctx.R1 = Memory.Read32(temp_T0);
                ctx.R2 = Memory.Read32(temp_T0 + 4);
                ctx.R3 = Memory.Read32(temp_T0 + 8);
                ctx.R4 = Memory.Read32(temp_T0 + 12);
                ctx.R5 = Memory.Read32(temp_T0 + 16);
                ctx.R6 = Memory.Read32(temp_T0 + 20);
                ctx.R7 = Memory.Read32(temp_T0 + 24);
                temp_V0_3 = Memory.Read32(temp_T0 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_T0, 8, false);
                ctx.R13 = temp_S0_1 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_V0_3, (temp_V0_3 & 1) != 0);
                // If the reloaded word, without bit 0, equals retAddr, the routine returns
                // normally. Otherwise the word is matched against this routine's labels first.
                if ((temp_V0_3 & ~1u) != retAddr) {
                    switch ((temp_V0_3 & ~1u)) {
                        case 34185224: 
                            goto resume_34185224u;
                        case 34185262: 
                            goto resume_34185262u;
                        case 34185274: 
                            goto resume_34185274u;
                        case 34185298: 
                            goto resume_34185298u;
                        case 34185344: 
                            goto resume_34185344u;
                        case 34185374: 
                            goto resume_34185374u;
                        case 34185376: 
                            goto resume_34185376u;
                        case 34185386: 
                            goto resume_34185386u;
                        case 34185400: 
                            goto resume_34185400u;
                    }
                    // A target in 34185186..34185435 that is not a listed label throws JumpError;
                    // for example, 34185300 gives 114 < 250. The subtraction is unsigned, so
                    // targets below 34185186 wrap to large values and go to IndirectJump and
                    // TailJump instead.
                    if ((temp_V0_3 & ~1u) - 34185186 < 250) throw JumpError("FUN_02099FE0", 34185272u, temp_V0_3);
                    var target = ctx.R14; IndirectJump(ctx, temp_V0_3); TailJump(ctx, target, retAddr);
                }
            }
            // The T bit (CPSR bit 5) is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_V0_3 & 1) << 5, 255); return;
            resume_34185274u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 2, true);
            {
                // R6 = 0 means no 93 has been seen. Control goes to resume_34185400u, which calls
                // FUN_020249A8 and starts the next pass.
                uint temp_V0 = ctx.R6;
                uint temp_V1 = 0;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.Z = temp_T0 == 0;
                ctx.C = temp_V0 >= temp_V1;
                ctx.V = (int)((temp_V0 ^ temp_V1) & (temp_V0 ^ temp_T0)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185400u, true);
                    goto resume_34185400u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185248u, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34185280u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185408u);
            // R4 now becomes a record index starting at 0, replacing the 6288 offset. FUN_0200E480
            // is called again with R5+6296, 0 and 200.
            ctx.R6 = 6296;
            ctx.R1 = 0;
            {
                uint temp_V0 = ctx.R5;
                uint temp_V1 = ctx.R6;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                ctx.C = temp_T0 < temp_V0;
                ctx.V = (int)((temp_V0 ^ temp_T0) & (temp_V1 ^ temp_T0)) < 0;
                ctx.R0 = temp_T0;
            }
            ctx.R2 = 200;
            {
                uint temp_V0 = 0;
                ctx.N = (int)temp_V0 < 0;
                ctx.Z = temp_V0 == 0;
                ctx.R4 = temp_V0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33612928u, true);
            ctx.R14 = 34185293u;
            PushActiveCall(34185292u);
            Funcs.FUN_0200E480(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185292u)) return;
            resume_34185292u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185280u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185420u);
            // R1 is the source table, R3 = R5+6296 is the destination, and R7 = 12 is the
            // destination stride used by the multiply below.
            ctx.R1 = 35282664u;
            {
                uint temp_V0 = ctx.R5;
                uint temp_V1 = ctx.R6;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                ctx.R3 = temp_T0;
            }
            ctx.R7 = 12;
            resume_34185298u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185280u, 7, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34185312u, 14, true);
            NoteBlock(ctx, 34185298u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34185298u);
            ctx.R0 = 176;
            {
                // For index i, the source record is R1+176·i and the destination entry is R3+12·i.
                // For i = 2 these are R1+352 and R3+24, and the fields land at R3+28, +32, +33,
                // +34 and +36.
                uint temp_T0 = (uint)(ctx.R4 * ctx.R0);
                ctx.R0 = temp_T0;
                ctx.R2 = (uint)(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R4;
                uint temp_T0_2 = (uint)(ctx.R7 * ctx.R0);
                ctx.R0 = temp_T0_2;
                ctx.R6 = Loads.Word(ctx.R2 + 8);
                ctx.R0 = (uint)(ctx.R3 + ctx.R0);
                Memory.Write32(ctx.R0 + 4, ctx.R6);
                ctx.R6 = Memory.Read8(ctx.R2 + 6);
                // R4 is bumped before the compare, but the addresses for this pass were already
                // computed. The test at the loop end therefore checks the next index.
                ctx.R4 = ctx.R4 + 1;
                Memory.Write8(ctx.R0 + 8, (byte)ctx.R6);
                ctx.R6 = Memory.Read8(ctx.R2 + 12);
                Memory.Write8(ctx.R0 + 9, (byte)ctx.R6);
                ctx.R6 = ctx.R2;
                ctx.R6 = ctx.R6 + 72;
                ctx.R6 = Loads.Halfword(ctx.R6);
            }
            {
                uint temp_V0 = ctx.R4;
                uint temp_V1 = 14;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.V = (int)((temp_V0 ^ temp_V1) & (temp_V0 ^ temp_T0)) < 0;
                Memory.Write16(ctx.R0 + 10, (ushort)ctx.R6);
                // The low byte of the halfword at +58 goes to entry offset 12. That is offset 0 of
                // the next entry, which the loop writes nowhere else.
                ctx.R2 = Loads.Halfword(ctx.R2 + 58);
                Memory.Write8(ctx.R0 + 12, (byte)ctx.R2);
                // ctx.N != ctx.V after R4-14 is the signed test R4 < 14, so indices 0..13 run. The
                // last field written is R3+13·12+12 = R3+168.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185298u, true);
                    goto resume_34185298u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185312u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185424u);
            // The second loop copies 8 bytes from 35256324 to R3+172..R3+179. Each byte is
            // sign-extended into R1, then truncated back on store, so the stored bytes equal the
            // source bytes.
            ctx.R2 = 35256324u;
            ctx.R4 = 0;
            resume_34185344u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185344u, 7, true);
            NoteBlock(ctx, 34185344u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34185344u);
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R4);
            ctx.R0 = (uint)(ctx.R3 + ctx.R4);
            ctx.R0 = ctx.R0 + 172;
            ctx.R4 = ctx.R4 + 1;
            Memory.Write8(ctx.R0, (byte)ctx.R1);
            {
                uint temp_V0 = ctx.R4;
                uint temp_V1 = 8;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.V = (int)((temp_V0 ^ temp_V1) & (temp_V0 ^ temp_T0)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185344u, true);
                    goto resume_34185344u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185344u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185428u);
            ctx.R0 = 36155124u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 44);
            // (h << 29) >> 31 isolates bit 2 of the halfword at 36155124+44. For 0x0004 it yields
            // 1 and for 0x0003 it yields 0; only 1 sets R0 = 1.
            ctx.R0 = (ctx.R0 << 29);
            ctx.R0 = ctx.R0 >> 31;
            {
                uint temp_V0 = ctx.R0;
                uint temp_V1 = 1;
                uint temp_T0 = (uint)(temp_V0 - temp_V1);
                ctx.Z = temp_T0 == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185374u, true);
                    goto resume_34185374u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185344u, 2, true);
            ctx.R0 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34185376u, true);
            goto resume_34185376u;
            resume_34185374u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185344u, 1, true);
            ctx.R0 = 0;
            resume_34185376u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185376u, 2, true);
            {
                uint temp_V0 = ctx.R0;
                ctx.Z = temp_V0 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34185386u, true);
                    goto resume_34185386u;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34185376u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185432u);
            // When that bit is set, the low byte of the word at 35282188 is stored at R3+1, which
            // is R5+6297.
            ctx.R0 = 35282188u;
            ctx.R0 = Loads.Word(ctx.R0);
            Memory.Write8(ctx.R3 + 1, (byte)ctx.R0);
            resume_34185386u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185376u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185408u);
            // FUN_020D7070 receives R0 = 36154996 and R1 = R5+6296, the area just filled.
            ctx.R1 = 6296;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185412u);
            ctx.R0 = 36154996u;
            {
                uint temp_V0 = ctx.R5;
                uint temp_V1 = ctx.R1;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                ctx.N = (int)temp_T0 < 0;
                ctx.Z = temp_T0 == 0;
                ctx.C = temp_T0 < temp_V0;
                ctx.V = (int)((temp_V0 ^ temp_T0) & (temp_V1 ^ temp_T0)) < 0;
                ctx.R1 = temp_T0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34435184u, true);
            ctx.R14 = 34185397u;
            PushActiveCall(34185396u);
            Funcs.FUN_020D7070(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185396u)) return;
            resume_34185396u:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34185376u, 2, true);
            {
                // R0 = 1 is the value returned after the fill.
                uint temp_V0 = 1;
                ctx.N = (int)temp_V0 < 0;
                ctx.Z = temp_V0 == 0;
                ctx.R0 = temp_V0;
            }
            uint temp_V0_6;
            {
                uint temp_S0_1 = ctx.R13;
                uint temp_T0 = temp_S0_1;
                ctx.R1 = Memory.Read32(temp_T0);
                ctx.R2 = Memory.Read32(temp_T0 + 4);
                ctx.R3 = Memory.Read32(temp_T0 + 8);
                ctx.R4 = Memory.Read32(temp_T0 + 12);
                ctx.R5 = Memory.Read32(temp_T0 + 16);
                ctx.R6 = Memory.Read32(temp_T0 + 20);
                ctx.R7 = Memory.Read32(temp_T0 + 24);
                temp_V0_6 = Memory.Read32(temp_T0 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_T0, 8, false);
                ctx.R13 = temp_S0_1 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_V0_6, (temp_V0_6 & 1) != 0);
                if ((temp_V0_6 & ~1u) != retAddr) {
                    switch ((temp_V0_6 & ~1u)) {
                        case 34185224: 
                            goto resume_34185224u;
                        case 34185262: 
                            goto resume_34185262u;
                        case 34185274: 
                            goto resume_34185274u;
                        case 34185298: 
                            goto resume_34185298u;
                        case 34185344: 
                            goto resume_34185344u;
                        case 34185374: 
                            goto resume_34185374u;
                        case 34185376: 
                            goto resume_34185376u;
                        case 34185386: 
                            goto resume_34185386u;
                        case 34185400: 
                            goto resume_34185400u;
                    }
                    if ((temp_V0_6 & ~1u) - 34185186 < 250) throw JumpError("FUN_02099FE0", 34185398u, temp_V0_6);
                    var target = ctx.R14; IndirectJump(ctx, temp_V0_6); TailJump(ctx, target, retAddr);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (temp_V0_6 & 1) << 5, 255); return;
            // Control reaches here only when R6 is 0. After FUN_020249A8 it always branches back
            // to the loop head. Apart from unwinding, the only exits are the two returns above.
            resume_34185400u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185376u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 34185405u;
            PushActiveCall(34185404u);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34185404u)) return;
            resume_34185404u:;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185376u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34185224u, true);
            goto resume_34185224u;
            }
            public static void FUN_0209A0DC(RecompContext ctx) {
            NoteEntry(34185436u);
            uint retAddr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(34185408u, 2, true) + CPUTiming.FetchCycles(34185440u, 16, true);
            NoteBlock(ctx, 34185436u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34185436u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34185472u);
            // R1 is the base of four state words, called here x at +52, y at +60, z at +56 and w
            // at +16.
            ctx.R1 = 34635084u;
            ctx.R2 = Loads.Word(ctx.R1 + 52);
            ctx.R0 = ctx.R2 << 11;
            {
                // Adding 0 leaves R3 = x and always sets ctx.V false. The XOR that follows makes t
                // = x ^ (x << 11).
                uint temp_V0 = ctx.R2;
                uint temp_V1 = 0;
                uint temp_T0 = (uint)(temp_V0 + temp_V1);
                ctx.V = (int)((temp_V0 ^ temp_T0) & (temp_V1 ^ temp_T0)) < 0;
                ctx.R3 = temp_T0;
            }
            ctx.R3 = ctx.R3 ^ ctx.R0;
            // The state moves one slot. y goes to +52, z goes to +60, the old w goes to +56, and
            // the new value goes to +16.
            ctx.R0 = Loads.Word(ctx.R1 + 60);
            Memory.Write32(ctx.R1 + 52, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R1 + 56);
            Memory.Write32(ctx.R1 + 60, ctx.R0);
            ctx.R2 = Loads.Word(ctx.R1 + 16);
            // R2 becomes w ^ (w >> 19).
            ctx.R0 = ctx.R2 >> 19;
            Memory.Write32(ctx.R1 + 56, ctx.R2);
            ctx.R2 = ctx.R2 ^ ctx.R0;
            {
                // R0 = t >> 8, and ctx.C takes bit 7 of t, the last bit shifted out.
                uint temp_V0 = ctx.R3 >> 8;
                ctx.C = (ctx.R3 & 128) != 0;
                ctx.R0 = temp_V0;
            }
            ctx.R0 = ctx.R0 ^ ctx.R3;
            {
                // The result is t ^ (t >> 8) ^ w ^ (w >> 19). With x = 1 and w = 0, t = 2049, t >>
                // 8 = 8, and the result is 2057, which is stored at +16 and left in R0.
                uint temp_V0 = (uint)(ctx.R0 ^ ctx.R2);
                ctx.N = (int)temp_V0 < 0;
                ctx.Z = temp_V0 == 0;
                ctx.R0 = temp_V0;
            }
            Memory.Write32(ctx.R1 + 16, ctx.R0);
            var retVal_1 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(retVal_1, (retVal_1 & 1) != 0);
            if ((retVal_1 & ~1u) != retAddr) {
                // A return target in 34185438..34185475 throws JumpError. Any other mismatched
                // target goes through IndirectJump and TailJump.
                if ((retVal_1 & ~1u) - 34185438 < 38) throw JumpError("FUN_0209A0DC", 34185470u, retVal_1);
                var target = ctx.R14; IndirectJump(ctx, retVal_1); TailJump(ctx, target, retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 255); return;
            }
        }
    }
}
