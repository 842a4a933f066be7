/*
 * Runs the SHA-1 compression round structure on a context reached through R0, emulating ARM9 code
 * with cycle accounting. The first five words of the context are the running state, and the
 * 64-byte block starts at offset 20. The block words are byte-reversed into a 16-word schedule
 * buffer carved from the stack. Eighty rounds then run in five counted loops over working
 * registers R4–R8, extending the schedule in place as a ring indexed by the round number modulo
 * 16. Finally the working values are added back into the state words. Each loop head is a label,
 * so a pending resume or a popped address can re-enter mid-function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to point at the context and R13 to have room for 104 bytes: 40 for saved
        /// registers plus 64 for the schedule. The result lives in the updated state words, not in
        /// any returned register.
        /// </summary>
        public static void FUN_0200D0A0(RecompContext ctx)
        {
            NoteEntry(0x200d0a0);
            // Captured here because R14 is reused as a scratch register in every round loop. Bit 0
            // is cleared so that a Thumb-marked address still compares equal at the return check.
            uint retTarget = ctx.R14 & 0xFFFFFFFE;
            // Each loop address is tried in turn and the first match jumps straight to that label,
            // skipping the prologue. Registers and the stack buffer must therefore already hold
            // what that loop expects.
            if (HasPendingResume) if (TakePendingResume(0x200d0c4)) goto func_200d0c4; else if (TakePendingResume(0x200d110)) goto func_200d110; else if (TakePendingResume(0x200d158)) goto func_200d158; else if (TakePendingResume(0x200d1ec)) goto func_200d1ec; else if (TakePendingResume(0x200d278)) goto func_200d278; else if (TakePendingResume(0x200d310)) goto func_200d310;
            // Fetch cycles for the block are charged before it runs, and HandleEvents is called
            // once the counter reaches the next scheduled event. The same pattern repeats at every
            // label.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200d0a0/*FUN_0200D0A0*/, 8, false) + CPUTiming.FetchCycles(0x200d0c0, 1, false);
            NoteBlock(ctx, 0x200d0a0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d0a0);
            uint pushSize = ctx.R13;
                uint pushTmp = pushSize  - 40;
                // Saves R4–R12 and R14, ten words or 40 bytes, below the incoming stack pointer.
                // The R14 slot at offset 36 is what the epilogue reads back as its jump target.
                Write32(pushTmp, ctx.R4); Write32(pushTmp + 4, ctx.R5); Write32(pushTmp + 8, ctx.R6); Write32(pushTmp + 12, ctx.R7); Write32(pushTmp + 16, ctx.R8); Write32(pushTmp + 20, ctx.R9); Write32(pushTmp + 24, ctx.R10); Write32(pushTmp + 28, ctx.R11); Write32(pushTmp + 32, ctx.R12); Write32(pushTmp + 36, ctx.R14);
                // Multi-word transfers get a sequential-access credit subtracted from the cycle
                // counter.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(pushTmp, 10, true);
            ctx.R13 = pushSize - 40;
            ctx.R11 = ctx.R0;
            // Reserves the 64-byte schedule buffer. Every later Loads.Word or Write32 relative to
            // R13 indexes one of its 16 words.
            ctx.R13 = ctx.R13 - 64;
            ctx.R12 = ctx.R13;
            // Mask that clears bits 8–15. It is used by the byte-reversal sequence in the copy
            // loop.
            ctx.R3 = 0xffff00ff;
            // The message block begins right after the five state words (5 × 4 = 20 bytes).
            ctx.R8 = ctx.R11 + 20;
            ctx.R1 = ctx.R12;
            uint ldmAddr = ctx.R8;
                uint ldmTmp = ldmAddr;
                // The first four block words are preloaded here; each later group of four is
                // loaded at the bottom of the copy loop.
                ctx.R4 = Read32(ldmTmp); ctx.R5 = Read32(ldmTmp + 4); ctx.R6 = Read32(ldmTmp + 8); ctx.R7 = Read32(ldmTmp + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmTmp, 4, false);
            ctx.R8 = ldmAddr + 16;
            // Counts remaining words: 16 minus 4 per pass gives four passes.
            ctx.R9 = 16;
            func_200d0c4:
            /* 200D0C4 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d0c0, 7, false) + CPUTiming.FetchCycles(0x200d0e0, 8, false) + CPUTiming.FetchCycles(0x200d100, 1, false);
            NoteBlock(ctx, 0x200d0c4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d0c4);
            // These three steps reverse the bytes of R4, and the same is done for R5–R7. For
            // 0x11223344: XOR with its 16-bit rotation gives 0x22662266, shifting right by 8 and
            // masking gives 0x00220022, and XOR with R4 rotated by 8 (0x44112233) yields
            // 0x44332211.
            ctx.R2 = (uint)((ctx.R4 ^ uint.RotateRight(ctx.R4, 16)));
            ctx.R2 = ctx.R3 & (uint)((ctx.R2 >> (8)));
            ctx.R4 = (uint)((ctx.R2 ^ uint.RotateRight(ctx.R4, 8)));
            ctx.R2 = (uint)((ctx.R5 ^ uint.RotateRight(ctx.R5, 16)));
            ctx.R2 = ctx.R3 & (uint)((ctx.R2 >> (8)));
            ctx.R5 = (uint)((ctx.R2 ^ uint.RotateRight(ctx.R5, 8)));
            ctx.R2 = (uint)((ctx.R6 ^ uint.RotateRight(ctx.R6, 16)));
            ctx.R2 = ctx.R3 & (uint)((ctx.R2 >> (8)));
            ctx.R6 = (uint)((ctx.R2 ^ uint.RotateRight(ctx.R6, 8)));
            ctx.R2 = (uint)((ctx.R7 ^ uint.RotateRight(ctx.R7, 16)));
            ctx.R2 = ctx.R3 & (uint)((ctx.R2 >> (8)));
            ctx.R7 = (uint)((ctx.R2 ^ uint.RotateRight(ctx.R7, 8)));
            // R1 walks the schedule buffer from its base, which was copied in through R12, storing
            // four reversed words per pass.
            uint stmAddr = ctx.R1;
                uint stmTmp = stmAddr;
                Write32(stmTmp, ctx.R4); Write32(stmTmp + 4, ctx.R5); Write32(stmTmp + 8, ctx.R6); Write32(stmTmp + 12, ctx.R7);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stmTmp, 4, true);
            ctx.R1 = stmAddr + 16;
            ctx.R9 = ctx.R9 - 4;
            ctx.Z = ctx.R9 == 0;
            // The next group is loaded only while words remain, so reads never go past the 64-byte
            // block.
            if (!ctx.Z) 
            {
                Scheduler.Cycles += 1;
                uint ldmAddrL2 = ctx.R8;
                    uint ldmTmpL2 = ldmAddrL2;
                    ctx.R4 = Read32(ldmTmpL2); ctx.R5 = Read32(ldmTmpL2 + 4); ctx.R6 = Read32(ldmTmpL2 + 8); ctx.R7 = Read32(ldmTmpL2 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmTmpL2, 4, false);
                ctx.R8 = ldmAddrL2 + 16;
            }

            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d0c4, false);
                goto func_200d0c4;
            }

                // Reloads the five state words into R4–R8 as the working values a through e.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x200d100, 3, false);
                uint ldmAddrL3 = ctx.R11;
                ctx.R4 = Read32(ldmAddrL3);
                ctx.R5 = Read32(ldmAddrL3 + 4);
                ctx.R6 = Read32(ldmAddrL3 + 8);
                ctx.R7 = Read32(ldmAddrL3 + 12);
                ctx.R8 = Read32(ldmAddrL3 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddrL3, 5, false);
            // Word from the literal area used as the additive constant for rounds 0–19. From here
            // R9 counts rounds starting at 0.
            ctx.R12 = Loads.Word(0x200d090);
            ctx.R9 = 0;
            func_200d110:
            /* 200D110 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d100, 4, false) + CPUTiming.FetchCycles(0x200d120, 8, false) + CPUTiming.FetchCycles(0x200d140, 6, false);
            NoteBlock(ctx, 0x200d110);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d110);
            // Choice function: (b & c) | (~b & d), with b, c and d in R5, R6 and R7.
            ctx.R10 = ctx.R5 & ctx.R6;
            ctx.R14 = ~ctx.R5;
            ctx.R14 = ctx.R14 & ctx.R7;
            ctx.R10 = ctx.R10 | ctx.R14;
            ctx.R10 = ctx.R10 + ctx.R12;
            ctx.R14 = ctx.R9 & 15;
            // In rounds 0–15 the schedule word is the reversed block word itself, held in slot R9
            // & 15.
            ctx.R14 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R10 = ctx.R10 + ctx.R8;
            ctx.R10 = ctx.R10 + ctx.R14;
            // Rotating right by 27 is rotating left by 5, so R10 = f + K + e + W + rotl5(a).
            ctx.R10 = ctx.R10 + uint.RotateRight(ctx.R4, 27);
            // The working values shift down: e←d, d←c, c←rotl30(b), b←a, a←new value. This order
            // lets each assignment read its source before that register is overwritten.
            ctx.R8 = ctx.R7;
            ctx.R7 = ctx.R6;
            ctx.R6 = uint.RotateRight(ctx.R5, 2);
            ctx.R5 = ctx.R4;
            ctx.R4 = ctx.R10;
            ctx.R9 = ctx.R9 + 1;
            // Falls through after round 15 with R9 = 16, which is the first round needing an
            // extended schedule word.
            ctx.Z = ctx.R9 - 16 == 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d110, false);
                goto func_200d110;
            }

            func_200d158:
            /* 200D158 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d140, 2, false) + CPUTiming.FetchCycles(0x200d160, 8, false) + CPUTiming.FetchCycles(0x200d180, 8, false) + CPUTiming.FetchCycles(0x200d1a0, 8, false) + CPUTiming.FetchCycles(0x200d1c0, 8, false) + CPUTiming.FetchCycles(0x200d1e0, 2, false);
            NoteBlock(ctx, 0x200d158);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d158);
            // Rounds 16–19 keep the choice function but first compute a new schedule word.
            ctx.R10 = ctx.R5 & ctx.R6;
            ctx.R14 = ~ctx.R5;
            ctx.R14 = ctx.R14 & ctx.R7;
            ctx.R10 = ctx.R10 | ctx.R14;
            ctx.R10 = ctx.R10 + ctx.R12;
            // In the 16-slot ring, (i−16)&15 equals i&15, so the slot read as W[i−16] is the one
            // overwritten. For i = 16, slots 0, 2, 8 and 13 are read and slot 0 is written.
            ctx.R2 = ctx.R9 - 16;
            ctx.R2 = ctx.R2 & 15;
            ctx.R14 = ctx.R9 - 14;
            ctx.R14 = ctx.R14 & 15;
            ctx.R3 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R14 = ctx.R9 - 8;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R2 = ctx.R9 - 3;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R2 = ctx.R2 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R2 = ctx.R9 & 15;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            // Rotating right by 31 is rotating left by 1 over the XOR of the four earlier words.
            ctx.R3 = uint.RotateRight(ctx.R3, 31);
            Write32(ctx.R13 + (ctx.R2 << 2), ctx.R3);
            ctx.R14 = ctx.R9 & 15;
            // Rereads the word just stored, so R14 equals the new schedule value in R3.
            ctx.R14 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R10 = ctx.R10 + ctx.R8;
            ctx.R10 = ctx.R10 + ctx.R14;
            ctx.R10 = ctx.R10 + uint.RotateRight(ctx.R4, 27);
            ctx.R8 = ctx.R7;
            ctx.R7 = ctx.R6;
            ctx.R6 = uint.RotateRight(ctx.R5, 2);
            ctx.R5 = ctx.R4;
            ctx.R4 = ctx.R10;
            ctx.R9 = ctx.R9 + 1;
            // Exits after round 19.
            ctx.Z = ctx.R9 - 20 == 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d158, false);
                goto func_200d158;
            }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x200d1e0, 1, false);
            // Additive constant for rounds 20–39, read from the next literal word.
            ctx.R12 = Loads.Word(0x200d094);
            func_200d1ec:
            /* 200D1EC */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d1e0, 5, false) + CPUTiming.FetchCycles(0x200d200, 8, false) + CPUTiming.FetchCycles(0x200d220, 8, false) + CPUTiming.FetchCycles(0x200d240, 8, false) + CPUTiming.FetchCycles(0x200d260, 5, false);
            NoteBlock(ctx, 0x200d1ec);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d1ec);
            // Parity function b ^ c ^ d.
            ctx.R10 = ctx.R5 ^ ctx.R6;
            ctx.R10 = ctx.R10 ^ ctx.R7;
            ctx.R10 = ctx.R10 + ctx.R12;
            ctx.R2 = ctx.R9 - 16;
            ctx.R2 = ctx.R2 & 15;
            ctx.R14 = ctx.R9 - 14;
            ctx.R14 = ctx.R14 & 15;
            ctx.R3 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R14 = ctx.R9 - 8;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R2 = ctx.R9 - 3;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R2 = ctx.R2 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R2 = ctx.R9 & 15;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R3 = uint.RotateRight(ctx.R3, 31);
            Write32(ctx.R13 + (ctx.R2 << 2), ctx.R3);
            ctx.R14 = ctx.R9 & 15;
            ctx.R14 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R10 = ctx.R10 + ctx.R8;
            ctx.R10 = ctx.R10 + ctx.R14;
            ctx.R10 = ctx.R10 + uint.RotateRight(ctx.R4, 27);
            ctx.R8 = ctx.R7;
            ctx.R7 = ctx.R6;
            ctx.R6 = uint.RotateRight(ctx.R5, 2);
            ctx.R5 = ctx.R4;
            ctx.R4 = ctx.R10;
            ctx.R9 = ctx.R9 + 1;
            // Exits after round 39.
            ctx.Z = ctx.R9 - 40 == 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d1ec, false);
                goto func_200d1ec;
            }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x200d260, 1, false);
            // Additive constant for rounds 40–59.
            ctx.R12 = Loads.Word(0x200d098);
            func_200d278:
            /* 200D278 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d260, 2, false) + CPUTiming.FetchCycles(0x200d280, 8, false) + CPUTiming.FetchCycles(0x200d2a0, 8, false) + CPUTiming.FetchCycles(0x200d2c0, 8, false) + CPUTiming.FetchCycles(0x200d2e0, 8, false) + CPUTiming.FetchCycles(0x200d300, 3, false);
            NoteBlock(ctx, 0x200d278);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d278);
            // Majority function (b & c) | (b & d) | (c & d).
            ctx.R10 = ctx.R5 & ctx.R6;
            ctx.R14 = ctx.R5 & ctx.R7;
            ctx.R10 = ctx.R10 | ctx.R14;
            ctx.R14 = ctx.R6 & ctx.R7;
            ctx.R10 = ctx.R10 | ctx.R14;
            ctx.R10 = ctx.R10 + ctx.R12;
            ctx.R2 = ctx.R9 - 16;
            ctx.R2 = ctx.R2 & 15;
            ctx.R14 = ctx.R9 - 14;
            ctx.R14 = ctx.R14 & 15;
            ctx.R3 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R14 = ctx.R9 - 8;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R2 = ctx.R9 - 3;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R2 = ctx.R2 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R2 = ctx.R9 & 15;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R3 = uint.RotateRight(ctx.R3, 31);
            Write32(ctx.R13 + (ctx.R2 << 2), ctx.R3);
            ctx.R14 = ctx.R9 & 15;
            ctx.R14 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R10 = ctx.R10 + ctx.R8;
            ctx.R10 = ctx.R10 + ctx.R14;
            ctx.R10 = ctx.R10 + uint.RotateRight(ctx.R4, 27);
            ctx.R8 = ctx.R7;
            ctx.R7 = ctx.R6;
            ctx.R6 = uint.RotateRight(ctx.R5, 2);
            ctx.R5 = ctx.R4;
            ctx.R4 = ctx.R10;
            ctx.R9 = ctx.R9 + 1;
            // Exits after round 59.
            ctx.Z = ctx.R9 - 60 == 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d278, false);
                goto func_200d278;
            }

                Scheduler.Cycles += CPUTiming.FetchCycles(0x200d300, 1, false);
            // Additive constant for rounds 60–79.
            ctx.R12 = Loads.Word(0x200d09c);
            func_200d310:
            /* 200D310 */ Scheduler.Cycles += CPUTiming.FetchCycles(0x200d300, 4, false) + CPUTiming.FetchCycles(0x200d320, 8, false) + CPUTiming.FetchCycles(0x200d340, 8, false) + CPUTiming.FetchCycles(0x200d360, 8, false) + CPUTiming.FetchCycles(0x200d380, 6, false);
            NoteBlock(ctx, 0x200d310);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x200d310);
            ctx.R10 = ctx.R5 ^ ctx.R6;
            ctx.R10 = ctx.R10 ^ ctx.R7;
            ctx.R10 = ctx.R10 + ctx.R12;
            ctx.R2 = ctx.R9 - 16;
            ctx.R2 = ctx.R2 & 15;
            ctx.R14 = ctx.R9 - 14;
            ctx.R14 = ctx.R14 & 15;
            ctx.R3 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R14 = ctx.R9 - 8;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R14 = ctx.R14 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R2 = ctx.R9 - 3;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R2 = ctx.R2 & 15;
            ctx.R1 = Loads.Word(ctx.R13 + (ctx.R2 << 2));
            ctx.R2 = ctx.R9 & 15;
            ctx.R3 = ctx.R3 ^ ctx.R1;
            ctx.R3 = uint.RotateRight(ctx.R3, 31);
            Write32(ctx.R13 + (ctx.R2 << 2), ctx.R3);
            ctx.R14 = ctx.R9 & 15;
            ctx.R14 = Loads.Word(ctx.R13 + (ctx.R14 << 2));
            ctx.R10 = ctx.R10 + ctx.R8;
            ctx.R10 = ctx.R10 + ctx.R14;
            ctx.R10 = ctx.R10 + uint.RotateRight(ctx.R4, 27);
            ctx.R8 = ctx.R7;
            ctx.R7 = ctx.R6;
            ctx.R6 = uint.RotateRight(ctx.R5, 2);
            ctx.R5 = ctx.R4;
            ctx.R4 = ctx.R10;
            ctx.R9 = ctx.R9 + 1;
            // This compare sets all four flags, but only Z decides the branch. The loop ends after
            // round 79 with R9 = 80.
            uint cmpLeft = ctx.R9;
            uint cmpResult = cmpLeft - 80;
            ctx.N = (int)cmpResult < 0;
            ctx.Z = cmpResult == 0;
            ctx.C = cmpLeft >= 80;
            ctx.V = (int)((cmpLeft ^ 80) & (cmpLeft ^ cmpResult)) < 0;
            if (!ctx.Z) 
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200d310, false);
                goto func_200d310;
            }

                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x200d380, 2, false) + CPUTiming.FetchCycles(0x200d3a0, 7, false);
                // Reloads the state words as they stood before the rounds.
                uint ldmAddrL4 = ctx.R11;
                ctx.R1 = Read32(ldmAddrL4);
                ctx.R2 = Read32(ldmAddrL4 + 4);
                ctx.R3 = Read32(ldmAddrL4 + 8);
                ctx.R9 = Read32(ldmAddrL4 + 12);
                ctx.R10 = Read32(ldmAddrL4 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ldmAddrL4, 5, false);
            // Each state word gains its working value; uint addition wraps modulo 2^32.
            ctx.R1 = ctx.R1 + ctx.R4;
            ctx.R2 = ctx.R2 + ctx.R5;
            ctx.R3 = ctx.R3 + ctx.R6;
            ctx.R9 = ctx.R9 + ctx.R7;
            ctx.R10 = ctx.R10 + ctx.R8;
                // Writes back offsets 0–16 only. The block bytes at offset 20 onward are left as
                // read.
                uint stmAddrL2 = ctx.R11;
                Write32(stmAddrL2, ctx.R1);
                Write32(stmAddrL2 + 4, ctx.R2);
                Write32(stmAddrL2 + 8, ctx.R3);
                Write32(stmAddrL2 + 12, ctx.R9);
                Write32(stmAddrL2 + 16, ctx.R10);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(stmAddrL2, 5, true);
            // Drops the schedule buffer so R13 again points at the saved registers.
            ctx.R13 = ctx.R13 + 64;
            uint popSize = ctx.R13;
                uint popTmp = popSize;
                // The saved R14 is read into popTarget instead of a register, so the jump target
                // can be checked before control leaves.
                ctx.R4 = Read32(popTmp); ctx.R5 = Read32(popTmp + 4); ctx.R6 = Read32(popTmp + 8); ctx.R7 = Read32(popTmp + 12); ctx.R8 = Read32(popTmp + 16); ctx.R9 = Read32(popTmp + 20); ctx.R10 = Read32(popTmp + 24); ctx.R11 = Read32(popTmp + 28); ctx.R12 = Read32(popTmp + 32);
                uint popTarget = Read32(popTmp + 36);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(popTmp, 10, false);
            ctx.R13 = popSize + 40;
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
            // Normal exit: the popped address matches the caller's R14 recorded at entry.
            if ((popTarget & 0xFFFFFFFE) == retTarget) goto func_return;
            // A popped address equal to one of the loop heads re-enters that loop.
            switch (popTarget & 0xFFFFFFFE)
            {
                case 0x200d0c4: goto func_200d0c4;
                case 0x200d110: goto func_200d110;
                case 0x200d158: goto func_200d158;
                case 0x200d1ec: goto func_200d1ec;
                case 0x200d278: goto func_200d278;
                case 0x200d310: goto func_200d310;
            }
            // The unsigned subtraction makes one test cover the range 0x200d0a2 up to 0x200d3bc,
            // because addresses below the start wrap to large values. Any other address inside
            // this function is reported as a jump error.
            if ((popTarget & 0xFFFFFFFE) - 0x200d0a2 < 0x31a) throw JumpError("FUN_0200D0A0", 0x200d3b8, popTarget);
            // Addresses outside the function go through IndirectJump, then TailJump with R14 as it
            // stood after the pop and with the entry return target.
            uint linkSave = ctx.R14;
            IndirectJump(ctx, popTarget);
            TailJump(ctx, linkSave, retTarget);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the popped address and leaves
            // every other bit unchanged.
            func_return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((popTarget & 1) << 5), 255);
        }
    }
}
