/*
 * Builds a 76-byte stack block for the record at R0 and calls a handler picked by the record's
 * first word. It then rescales two groups of three block words by the record's factors at offsets
 * 48 and 52, stores one word to a fixed address, and passes the block to FUN_01FF97FC. Labels L0
 * to L3 follow each call or skip. On entry, a pending resume at one of those addresses jumps
 * straight there, so unwinding through either call can continue mid-function. R4, R5 and R14 are
 * saved first and restored last.
 */
using LibRecomp;
using NTRModern.ARM9;
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Scheduler;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0201f5ac
            public static void FUN_0201F5AC(RecompContext ctx)
            {
                NoteEntry(33682860u);
                uint r14 = ctx.R14 & 4294967294u;
                // Each address tested is a resume point inside this function, and the first match
                // wins. A resumed run skips the prologue, so the code after its label relies on
                // the stack frame from the interrupted run.
                if (HasPendingResume)
                {
                    if (TakePendingResume(33682988u))
                    {
                        goto L0;
                    }

                    if (TakePendingResume(33683060u))
                    {
                        goto L1;
                    }

                    if (TakePendingResume(33683132u))
                    {
                        goto L2;
                    }

                    if (TakePendingResume(33683160u))
                    {
                        goto L3;
                    }
                }

                Cycles += FetchCycles(33682848u, 5, false) + FetchCycles(33682880u, 8, false) + FetchCycles(33682912u, 8, false) + FetchCycles(33682944u, 8, false) + FetchCycles(33682976u, 3, false);
                NoteBlock(ctx, 33682860u);
                if (Cycles >= NextEvent)
                {
                    HandleEvents(ctx, 33682860u);
                }

                // Saves R4, R5 and R14 in the 12 bytes under SP, then reserves 76 more bytes.
                // SequentialSaving subtracts a cycle rebate for the three consecutive stores.
                uint r13 = ctx.R13;
                uint r13_1 = r13 - 12;
                Write32(r13_1, ctx.R4);
                Write32(r13_1 + 4, ctx.R5);
                Write32(r13_1 + 8, ctx.R14);
                Cycles -= SequentialSaving(r13_1, 3, true);
                ctx.R13 = r13 - 12;
                ctx.R13 = ctx.R13 - 76;
                ctx.R4 = ctx.R0;
                ctx.R0 = Word(ctx.R4);
                ctx.R5 = 0;
                // Bit 3 of the record's first word picks the word stored at SP: set gives 1054224,
                // clear gives 1054736. Z holds this test across the next lines, because the load
                // into R1 leaves the flags alone.
                uint r0 = ctx.R0 & 8;
                ctx.N = (int)r0 < 0;
                ctx.Z = r0 == 0;
                if (!ctx.Z)
                {
                    Cycles += ReadWordCycles(33683168);
                    ctx.R0 = 1054224;
                }

                ctx.R1 = Word(ctx.R4);
                if (!ctx.Z)
                {
                    Write32(ctx.R13, ctx.R0);
                }

                if (ctx.Z)
                {
                    Cycles += ReadWordCycles(33683172);
                    ctx.R0 = 1054736;
                }

                // Only the low three bits index the table at 34580528, so just eight 4-byte
                // entries can be read. For a first word of 13, bit 3 is set and the entry at
                // 34580548 (index 5) is used.
                ctx.R1 = ctx.R1 & 7;
                if (ctx.Z)
                {
                    Write32(ctx.R13, ctx.R0);
                }

                Cycles += ReadWordCycles(33683176);
                ctx.R0 = 34580528;
                ctx.R14 = 3;
                ctx.R2 = Word(ctx.R0 + (ctx.R1 << 2));
                ctx.R12 = 2;
                ctx.R3 = 4096;
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = ctx.R4;
                // Writes 3 at offset 4, 2 at 72, 4096 at 68 and zero at nine offsets. Offsets 8,
                // 12, 24, 28, 56 and 60 are not written here, but the rescaling after the call
                // reads them.
                Write32(ctx.R13 + 4, ctx.R14);
                Write32(ctx.R13 + 72, ctx.R12);
                Write32(ctx.R13 + 64, ctx.R5);
                Write32(ctx.R13 + 52, ctx.R5);
                Write32(ctx.R13 + 48, ctx.R5);
                Write32(ctx.R13 + 44, ctx.R5);
                Write32(ctx.R13 + 40, ctx.R5);
                Write32(ctx.R13 + 36, ctx.R5);
                Write32(ctx.R13 + 32, ctx.R5);
                Write32(ctx.R13 + 20, ctx.R5);
                Write32(ctx.R13 + 16, ctx.R5);
                Write32(ctx.R13 + 68, ctx.R3);
                {
                    // The handler gets R0 pointing at block offset 8 and R1 at the record. If the
                    // call unwinds and TryResumeAt rejects this return address, the function
                    // returns at once.
                    uint dest = ctx.R2;
                    ctx.R14 = 33682988u;
                    Cycles += JumpCycles(dest, (dest & 1) != 0);
                    ctx.R14 = 33682988u;
                    LookupFunc(dest)(ctx);
                    if (IsUnwinding && !TryResumeAt(33682988u))
                        return;
                }
            L0:
                Cycles += FetchCycles(33682976u, 3, false);
                // A factor of exactly 4096 skips the multiply. Otherwise each word is multiplied
                // as a signed 64-bit value and bits 12 to 43 are kept: the low half shifted right
                // 12 is ORed with the high half shifted left 20. For example, 8192 times 6144
                // gives 50331648, which becomes 12288.
                ctx.R5 = Word(ctx.R4 + 48);
                uint r13_2 = ctx.R5 - 4096;
                ctx.Z = r13_2 == 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33683060u, false);
                }
                else
                {
                    Cycles += FetchCycles(33682976u, 2, false) + FetchCycles(33683008u, 8, false) + FetchCycles(33683040u, 5, false);
                    ctx.R2 = Word(ctx.R13 + 8);
                    ctx.R1 = Word(ctx.R13 + 12);
                    ctx.R0 = Word(ctx.R13 + 56);
                    ulong num = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R2;
                    ctx.R14 = (uint)num;
                    ctx.R12 = (uint)(num >> 32);
                    ulong num2 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R1;
                    ctx.R3 = (uint)num2;
                    ctx.R2 = (uint)(num2 >> 32);
                    ulong num3 = (ulong)(int)ctx.R5 * (ulong)(int)ctx.R0;
                    ctx.R1 = (uint)num3;
                    ctx.R0 = (uint)(num3 >> 32);
                    ctx.R14 = ctx.R14 >> 12;
                    ctx.R3 = ctx.R3 >> 12;
                    ctx.R1 = ctx.R1 >> 12;
                    ctx.R14 = ctx.R14 | (ctx.R12 << 20);
                    ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                    ctx.R1 = ctx.R1 | (ctx.R0 << 20);
                    Write32(ctx.R13 + 8, ctx.R14);
                    Write32(ctx.R13 + 12, ctx.R3);
                    Write32(ctx.R13 + 56, ctx.R1);
                }

            L1:
                Cycles += FetchCycles(33683040u, 3, false);
                // Same rescaling, using the factor at offset 52 on offsets 24, 28 and 60. The high
                // product word lands in R4, so the record pointer is gone after this branch; R4 is
                // restored from the stack at exit.
                ctx.R14 = Word(ctx.R4 + 52);
                uint dest2 = ctx.R14;
                uint num4 = 4096;
                uint r13_3 = dest2 - num4;
                ctx.N = (int)r13_3 < 0;
                ctx.Z = r13_3 == 0;
                ctx.C = dest2 >= num4;
                ctx.V = ((dest2 ^ num4) & (dest2 ^ r13_3) & 2147483648u) != 0;
                if (ctx.Z)
                {
                    Cycles += JumpCycles(33683132u, false);
                }
                else
                {
                    Cycles += FetchCycles(33683072u, 8, false) + FetchCycles(33683104u, 7, false);
                    ctx.R2 = Word(ctx.R13 + 24);
                    ctx.R1 = Word(ctx.R13 + 28);
                    ctx.R0 = Word(ctx.R13 + 60);
                    ulong num5 = (ulong)(int)ctx.R14 * (ulong)(int)ctx.R2;
                    ctx.R12 = (uint)num5;
                    ctx.R4 = (uint)(num5 >> 32);
                    ulong num6 = (ulong)(int)ctx.R14 * (ulong)(int)ctx.R1;
                    ctx.R3 = (uint)num6;
                    ctx.R2 = (uint)(num6 >> 32);
                    ulong num7 = (ulong)(int)ctx.R14 * (ulong)(int)ctx.R0;
                    ctx.R1 = (uint)num7;
                    ctx.R0 = (uint)(num7 >> 32);
                    ctx.R12 = ctx.R12 >> 12;
                    ctx.R3 = ctx.R3 >> 12;
                    ctx.R1 = ctx.R1 >> 12;
                    ctx.R12 = ctx.R12 | (ctx.R4 << 20);
                    ctx.R3 = ctx.R3 | (ctx.R2 << 20);
                    ctx.R1 = ctx.R1 | (ctx.R0 << 20);
                    Write32(ctx.R13 + 24, ctx.R12);
                    Write32(ctx.R13 + 28, ctx.R3);
                    Write32(ctx.R13 + 60, ctx.R1);
                }

            L2:
                Cycles += FetchCycles(33683104u, 1, false) + FetchCycles(33683136u, 6, false);
                ctx.R0 = ctx.R13;
                // The word chosen by bit 3 is stored to the fixed address 67109888, which also
                // stays in R1 as an argument.
                ctx.R3 = Word(ctx.R13);
                Cycles += ReadWordCycles(33683180);
                ctx.R1 = 67109888;
                // FUN_01FF97FC receives R0 = block offset 4 and R2 = 72, which equals the bytes
                // from offset 4 to the end of the 76-byte block.
                ctx.R0 = ctx.R0 + 4;
                ctx.R2 = 72;
                Write32(ctx.R1, ctx.R3);
                Cycles += 2;
                ctx.R14 = 33683160u;
                PushActiveCall(33683160u);
                Funcs.FUN_01FF97FC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(33683160u))
                    return;

            L3:
                Cycles += 1 + FetchCycles(33683136u, 2, false);
                // Frees the block and pops R4, R5 and the saved return address. The return target
                // comes from that popped value, not from ctx.R14, which the calls overwrote.
                ctx.R13 = ctx.R13 + 76;
                uint r13_4 = ctx.R13;
                ctx.R4 = Read32(r13_4);
                ctx.R5 = Read32(r13_4 + 4);
                uint lr = Read32(r13_4 + 8);
                Cycles -= SequentialSaving(r13_4, 3, false);
                ctx.R13 = r13_4 + 12;
                uint r3;
                {
                    r3 = lr;
                    Cycles += JumpCycles(r3, (r3 & 1) != 0);
                    if ((r3 & 4294967294u) != r14)
                    {
                        // A target matching one of the three resume addresses continues at its
                        // label. Any other target from entry+2 through entry+323 raises JumpError.
                        switch (r3 & 4294967294u)
                        {
                            case 33682988: goto L0;
                            case 33683060: goto L1;
                            case 33683132: goto L2;
                        }

                        if ((r3 & 4294967294u) - 33682862u < 322u)
                        {
                            throw JumpError("FUN_0201F5AC", 33683164u, r3);
                        }

                        uint dest4 = ctx.R14;
                        IndirectJump(ctx, r3);
                        TailJump(ctx, dest4, r14);
                    }
                }
                // Bit 0 of the return address sets or clears CPSR bit 5, so the caller resumes in
                // the instruction set its return address encodes.
                ctx.WriteCPSR(ctx.CPSR & ~32u | ((r3 & 1) << 5), 255);
                return;
            }
        }
    }
}
