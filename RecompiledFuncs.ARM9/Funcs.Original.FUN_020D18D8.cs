/*
 * Runs a guest Thumb routine against a RecompContext, modeling its registers, flags, stack memory
 * and cycle timing through Memory, Loads, CPUTiming and Scheduler. It saves R4–R7 and LR, reserves
 * a 28-byte frame and makes three setup calls. It then loops: each pass reads two halfwords at
 * fixed addresses, uses their bits to move a word index at SP+8 and to step the signed byte that
 * index selects in an 8-byte array at SP, folds the eight bytes into a base-10 number stored at
 * R7+32, and calls out again. The loop ends when bit 0 or bit 1 of the first halfword is set,
 * which picks the value later passed to FUN_020A4490. Each call site pushes and pops its address
 * as an active call and can be resumed at a label of that address, and the epilogue returns to the
 * caller's link address or dispatches the popped target.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

#nullable enable
#pragma warning disable CS0164
#pragma warning disable CS0162

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All arguments and results pass through ctx: R0 on entry is kept for the final call,
            /// and R0 on exit is 1.
            /// </summary>
            public static void FUN_020D18D8(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x020D18D8u);
                // Bit 0 of LR marks a Thumb return; clearing it gives the address that the
                // epilogue compares the popped PC against to detect an ordinary return.
                uint returnAddr = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the label matching the taken
                // address and skips the prologue, so the registers and stack frame must already
                // hold the state that label expects.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020D18E2u)) goto resume_0x020D18E2;
                    if (Recomp.TakePendingResume(0x020D18F6u)) goto resume_0x020D18F6;
                    if (Recomp.TakePendingResume(0x020D1904u)) goto resume_0x020D1904;
                    if (Recomp.TakePendingResume(0x020D1908u)) goto resume_0x020D1908;
                    if (Recomp.TakePendingResume(0x020D191Au)) goto resume_0x020D191A;
                    if (Recomp.TakePendingResume(0x020D1928u)) goto resume_0x020D1928;
                    if (Recomp.TakePendingResume(0x020D193Cu)) goto resume_0x020D193C;
                    if (Recomp.TakePendingResume(0x020D194Cu)) goto resume_0x020D194C;
                    if (Recomp.TakePendingResume(0x020D1956u)) goto resume_0x020D1956;
                    if (Recomp.TakePendingResume(0x020D1972u)) goto resume_0x020D1972;
                    if (Recomp.TakePendingResume(0x020D1986u)) goto resume_0x020D1986;
                    if (Recomp.TakePendingResume(0x020D1994u)) goto resume_0x020D1994;
                    if (Recomp.TakePendingResume(0x020D19A0u)) goto resume_0x020D19A0;
                    if (Recomp.TakePendingResume(0x020D19BAu)) goto resume_0x020D19BA;
                    if (Recomp.TakePendingResume(0x020D19C6u)) goto resume_0x020D19C6;
                    if (Recomp.TakePendingResume(0x020D19CEu)) goto resume_0x020D19CE;
                }
                // Cycles are charged for each fetched run of code before it executes, and the
                // multi-word stores and loads later subtract SequentialSaving for their sequential
                // bursts.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D18C0u, 4, true) + CPUTiming.FetchCycles(0x020D18E0u, 1, true);

                Recomp.NoteBlock(ctx, 0x020D18D8u);
                // Pending scheduler events are serviced at block starts: here, at the loop body
                // 0x020D1908 and at the digit loop 0x020D19A0, so long loops still let events run.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D18D8u);
                {
                    // Pushes R4–R7 and LR as five ascending words below SP; the epilogue pops the
                    // same five words in the same order, so the two layouts must stay matched.
                    uint EA = ctx.R13 - 20u;
                    uint EA_base = EA;
                    Memory.Write32(EA, ctx.R4);
                    Memory.Write32(EA + 4, ctx.R5);
                    Memory.Write32(EA + 8, ctx.R6);
                    Memory.Write32(EA + 12, ctx.R7);
                    Memory.Write32(EA + 16, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(EA_base, 5, true);
                }
                ctx.R13 = ctx.R13 - 20;
                {
                    // Reserves a 28-byte frame: SP+0..7 hold the signed byte array, SP+8 holds the
                    // index word, SP+12 and SP+20 hold the first call's result, and SP+16 and
                    // SP+24 hold the incoming R0.
                    uint Op1 = ctx.R13;
                    uint Op2 = 28u;
                    uint Result = Op1 - Op2;
                    ctx.R13 = Result;
                }
                {
                    // Copies the incoming R0 into R4 with flags set; every one of these flags is
                    // overwritten before any test reads it.
                    uint Op1 = ctx.R0;
                    uint Op2 = 0u;
                    uint Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R4 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
                // LR gets the return address with bit 0 set, marking a Thumb return;
                // PushActiveCall takes the even address, which also names the resume label below.
                ctx.R14 = 0x020D18E3u;
                Recomp.PushActiveCall(0x020D18E2u);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // If the callee started an unwind, this frame returns unless TryResumeAt lets
                // execution continue at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D18E2u)) return;
            resume_0x020D18E2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D18E0u, 10, true);
                // Keeps the callee's result at SP+20 and SP+12 and the incoming R0 at SP+24 and
                // SP+16; of these four slots, only SP+16 is read back, just before FUN_020A4490.
                Memory.Write32(ctx.R13 + 20u, ctx.R0);
                Memory.Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = 133u;
                ctx.R1 = 10u;
                ctx.R2 = 0u;
                Memory.Write32(ctx.R13 + 24u, ctx.R4);
                Memory.Write32(ctx.R13 + 16u, ctx.R4);
                {
                    // R6 starts at zero, so the value passed to FUN_020A4490 stays 0 unless a loop
                    // pass sets it.
                    uint Result = 0u;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.R6 = Result;
                }
                // FUN_020D0E90 is called with R0=133, R1=10 and R2=0; R7 keeps its result and
                // serves as the base for the stores at R7+32 and R7+36.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0E90u, true);
                ctx.R14 = 0x020D18F7u;
                Recomp.PushActiveCall(0x020D18F6u);
                Funcs.FUN_020D0E90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D18F6u)) return;
            resume_0x020D18F6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D18E0u, 5, true) + CPUTiming.FetchCycles(0x020D1900u, 2, true);
                {
                    uint Op1 = ctx.R0;
                    uint Op2 = 0u;
                    uint Result = Op1 + Op2;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R7 = Result;
                }
                // FUN_02019D10 receives the frame base and 8, the size of the byte array at SP;
                // the index word at SP+8 is set to 0 just before the call.
                ctx.R0 = ctx.R13;
                ctx.R1 = 8u;
                {
                    uint Result = 0u;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    // R4 starts at 0, so a loop exit through bit 0 on the first pass hands 0 to
                    // R6.
                    ctx.R4 = Result;
                }
                Memory.Write32(ctx.R13 + 8u, ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10u, true);
                ctx.R14 = 0x020D1905u;
                Recomp.PushActiveCall(0x020D1904u);
                Funcs.FUN_02019D10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1904u)) return;
            resume_0x020D1904:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1900u, 2, true);
                // R5 is the loop-continue flag; setting it to 1 and jumping to the R5 test at
                // 0x020D19BA sends control into the loop body at 0x020D1908.
                ctx.R5 = 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D19BAu, true);
                goto resume_0x020D19BA;
            resume_0x020D1908:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1900u, 7, true);
                Recomp.NoteBlock(ctx, 0x020D1908u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D1908u);
                // R0 keeps the whole halfword read from 0x0212919A; the bit 0 and bit 1 tests mask
                // copies of it in R1, so both tests see the same value.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19D4u);
                ctx.R0 = 0x0212919Au;
                ctx.R1 = 1u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                {
                    uint Result = ctx.R1 >> 16;
                    ctx.Z = Result == 0u;
                    ctx.R1 = Result;
                }
                // If bit 0 is set, R6 gets R4, which holds the number composed on the previous
                // pass, and R5 is cleared so the loop ends after this pass.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D191Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1900u, 2, true);
                    {
                        uint Op1 = ctx.R4;
                        uint Op2 = 0u;
                        uint Result = Op1 + Op2;
                        ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                        ctx.R6 = Result;
                    }
                    ctx.R5 = 0u;
                }
            resume_0x020D191A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1900u, 3, true) + CPUTiming.FetchCycles(0x020D1920u, 2, true);
                // If bit 1 is set, R6 gets 2 - 3 = 0xFFFFFFFF and the loop also ends; because this
                // test runs after bit 0, its value wins when both bits are set.
                ctx.R1 = 2u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                {
                    uint Result = ctx.R0 >> 16;
                    ctx.Z = Result == 0u;
                    ctx.R0 = Result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1928u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1920u, 2, true);
                    {
                        uint Op1 = ctx.R1;
                        uint Op2 = 3u;
                        uint Result = Op1 - Op2;
                        ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                        ctx.R6 = Result;
                    }
                    ctx.R5 = 0u;
                }
            resume_0x020D1928:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1920u, 7, true);
                // The second halfword, from 0x0212919E, drives the index steps; R0 keeps it for
                // the bit 4 test that follows.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19D8u);
                ctx.R0 = 0x0212919Eu;
                ctx.R1 = 32u;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R1 = ctx.R1 & ctx.R0;
                ctx.R1 = ctx.R1 << 16;
                {
                    uint Result = ctx.R1 >> 16;
                    ctx.Z = Result == 0u;
                    ctx.R1 = Result;
                }
                // If bit 5 is set, 1 is added to the index word at SP+8; if bit 4 is set, 1 is
                // subtracted below, so with both set the index is back at its old value when
                // FUN_02073324 gets it.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D193Cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1920u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 8u);
                    {
                        uint Op1 = ctx.R1;
                        uint Op2 = 1u;
                        uint Result = Op1 + Op2;
                        ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                        ctx.R1 = Result;
                    }
                    Memory.Write32(ctx.R13 + 8u, ctx.R1);
                }
            resume_0x020D193C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1920u, 2, true) + CPUTiming.FetchCycles(0x020D1940u, 3, true);
                ctx.R1 = 16u;
                ctx.R0 = ctx.R0 & ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                {
                    uint Result = ctx.R0 >> 16;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    // A logical shift right by 16 leaves bit 15 of the shifted value as the carry
                    // out.
                    ctx.C = (ctx.R0 & 32768u) != 0u;
                    ctx.R0 = Result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D194Cu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1940u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 8u);
                    {
                        uint Op1 = ctx.R0;
                        uint Op2 = 1u;
                        uint Result = Op1 - Op2;
                        ctx.N = (int)Result < 0;
                        ctx.Z = Result == 0u;
                        ctx.C = Op1 >= Op2;
                        ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                        ctx.R0 = Result;
                    }
                    Memory.Write32(ctx.R13 + 8u, ctx.R0);
                }
            resume_0x020D194C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1940u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19DCu);
                // FUN_02073324 receives the index word's address in R0 and two constants in R1 and
                // R2; its R0 result replaces the index at SP+8 and is also stored at R7+36.
                ctx.R1 = 0x02112A78u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19E0u);
                ctx.R2 = 0x02112A7Cu;
                ctx.R0 = ctx.R13 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02073324u, true);
                ctx.R14 = 0x020D1957u;
                Recomp.PushActiveCall(0x020D1956u);
                Funcs.FUN_02073324(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1956u)) return;
            resume_0x020D1956:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1940u, 5, true) + CPUTiming.FetchCycles(0x020D1960u, 4, true);
                Memory.Write32(ctx.R13 + 8u, ctx.R0);
                Memory.Write32(ctx.R7 + 36u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19D8u);
                ctx.R0 = 0x0212919Eu;
                // Reads the halfword at 0x0212919E again into R2, which both the bit 6 and the bit
                // 7 tests use.
                ctx.R2 = Loads.Halfword(ctx.R0);
                ctx.R0 = 64u;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R0 = ctx.R0 << 16;
                {
                    uint Result = ctx.R0 >> 16;
                    ctx.Z = Result == 0u;
                    ctx.R0 = Result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1972u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1960u, 5, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 8u);
                    ctx.R1 = ctx.R13;
                    // If bit 6 is set, the selected byte is read sign-extended, incremented and
                    // written back truncated: 127 plus 1 is written as 0x80 and reads as -128 on
                    // the next pass.
                    ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R0);
                    ctx.R3 = ctx.R3 + 1u;
                    Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R3);
                }
            resume_0x020D1972:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1960u, 5, true);
                ctx.R0 = 128u;
                ctx.R0 = ctx.R0 & ctx.R2;
                ctx.R0 = ctx.R0 << 16;
                {
                    uint Result = ctx.R0 >> 16;
                    ctx.Z = Result == 0u;
                    ctx.R0 = Result;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1986u, true);
                }
                else
                {
                    // If bit 7 is set, the same byte is decremented; 0 becomes -1 and is stored as
                    // 0xFF.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1960u, 2, true) + CPUTiming.FetchCycles(0x020D1980u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 8u);
                    ctx.R2 = ctx.R13;
                    ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2 + ctx.R1);
                    ctx.R0 = ctx.R0 - 1u;
                    Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
                }
            resume_0x020D1986:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1980u, 7, true);
                // R0 becomes the address of the selected byte, SP plus the index; FUN_020D18AC
                // gets it with two constants, and its R0 result is written back into that byte.
                ctx.R1 = Loads.Word(ctx.R13 + 8u);
                ctx.R0 = ctx.R13;
                {
                    uint Op1 = ctx.R0;
                    uint Op2 = ctx.R1;
                    uint Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R0 = Result;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19E4u);
                ctx.R1 = 0x02112A4Bu;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D19E8u);
                ctx.R2 = 0x02112A4Au;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D18ACu, true);
                ctx.R14 = 0x020D1995u;
                Recomp.PushActiveCall(0x020D1994u);
                Funcs.FUN_020D18AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1994u)) return;
            resume_0x020D1994:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D1980u, 6, true);
                ctx.R2 = Loads.Word(ctx.R13 + 8u);
                ctx.R1 = ctx.R13;
                Memory.Write8(ctx.R1 + ctx.R2, (byte)ctx.R0);
                // Sets up the digit loop: R4 accumulates the number, R2 is the byte index starting
                // at 0, and R3 is the place value starting at 1.
                ctx.R4 = 0u;
                ctx.R2 = 0u;
                ctx.R3 = 1u;
            resume_0x020D19A0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D19A0u, 10, true);
                Recomp.NoteBlock(ctx, 0x020D19A0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D19A0u);
                ctx.R0 = ctx.R13;
                // Each pass adds the sign-extended byte at SP+R2 times R3 to R4, then multiplies
                // R3 by 10; bytes 5, 0, 2 followed by zeros give 5 + 0 + 200 = 205, so byte 0 is
                // the lowest decimal place.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                ctx.R2 = ctx.R2 + 1u;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R3 * ctx.R1;
                ctx.R0 = 10u;
                ctx.R4 = ctx.R4 + ctx.R1;
                ctx.R3 = ctx.R0 * ctx.R3;
                {
                    uint Op1 = ctx.R2;
                    uint Op2 = 8u;
                    uint Result = Op1 - Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.C = Op1 >= Op2;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                // N differing from V after R2 - 8 is a signed less-than, so the loop runs for R2 =
                // 0 through 7 and R3 is 10^7 on the last pass; the sums wrap as 32-bit values.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D19A0u, true);
                    goto resume_0x020D19A0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D19A0u, 3, true);
                // The composed number goes to R7+32 on every pass, before FUN_020249A8, which is
                // entered with R0 = 10 and R2 = 8 as the digit loop left them.
                Memory.Write32(ctx.R7 + 32u, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
                ctx.R14 = 0x020D19BBu;
                Recomp.PushActiveCall(0x020D19BAu);
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D19BAu)) return;
            resume_0x020D19BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D19A0u, 2, true);
                {
                    // A zero R5 leaves the loop and any other value branches back to the loop
                    // body; only the bit 0 and bit 1 tests clear R5.
                    uint Op1 = ctx.R5;
                    uint Op2 = 0u;
                    uint Result = Op1 - Op2;
                    ctx.Z = Result == 0u;
                    ctx.V = (int)((Op1 ^ Op2) & (Op1 ^ Result)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D1908u, true);
                    goto resume_0x020D1908;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D19A0u, 1, true) + CPUTiming.FetchCycles(0x020D19C0u, 3, true);
                {
                    // After the loop, FUN_0206A638 is called with R7 in R0 and 0 in R1.
                    uint Op1 = ctx.R7;
                    uint Op2 = 0u;
                    uint Result = Op1 + Op2;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R0 = Result;
                }
                {
                    uint Result = 0u;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.R1 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
                ctx.R14 = 0x020D19C7u;
                Recomp.PushActiveCall(0x020D19C6u);
                Funcs.FUN_0206A638(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D19C6u)) return;
            resume_0x020D19C6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D19C0u, 4, true);
                // FUN_020A4490 receives the incoming R0 saved at SP+16 and the chosen R6 value: 0,
                // the last composed number, or 0xFFFFFFFF.
                ctx.R0 = Loads.Word(ctx.R13 + 16u);
                {
                    uint Op1 = ctx.R6;
                    uint Op2 = 0u;
                    uint Result = Op1 + Op2;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.C = Result < Op1;
                    ctx.V = (int)((Op1 ^ Result) & (Op2 ^ Result)) < 0;
                    ctx.R1 = Result;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490u, true);
                ctx.R14 = 0x020D19CFu;
                Recomp.PushActiveCall(0x020D19CEu);
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D19CEu)) return;
            resume_0x020D19CE:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D19C0u, 3, true);
                {
                    // The routine returns 1 in R0 on this path.
                    uint Result = 1u;
                    ctx.N = (int)Result < 0;
                    ctx.Z = Result == 0u;
                    ctx.R0 = Result;
                }
                // Dropping the 28-byte frame first puts SP on the saved registers, so the pop
                // reads exactly what the prologue wrote.
                ctx.R13 = ctx.R13 + 28u;
                {
                    uint EA = ctx.R13;
                    uint EA_base = EA;
                    ctx.R4 = Memory.Read32(EA);
                    ctx.R5 = Memory.Read32(EA + 4);
                    ctx.R6 = Memory.Read32(EA + 8);
                    ctx.R7 = Memory.Read32(EA + 12);
                    // The fifth popped word is the saved LR; it is used as the jump target instead
                    // of being written to a register.
                    uint target = Memory.Read32(EA + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(EA_base, 5, false);
                    ctx.R13 = EA + 20;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    // Any target other than the caller's link address is dispatched: labels inside
                    // this routine are entered directly, other addresses from 0x020D18DA to
                    // 0x020D19EB throw a JumpError, and anything else becomes an indirect jump
                    // followed by a tail jump to returnAddr.
                    if ((target & ~1u) != returnAddr)
                    {
                        switch (target & ~1u)
                        {
                            case 0x020D1908u: goto resume_0x020D1908;
                            case 0x020D191Au: goto resume_0x020D191A;
                            case 0x020D1928u: goto resume_0x020D1928;
                            case 0x020D193Cu: goto resume_0x020D193C;
                            case 0x020D194Cu: goto resume_0x020D194C;
                            case 0x020D1972u: goto resume_0x020D1972;
                            case 0x020D1986u: goto resume_0x020D1986;
                            case 0x020D19A0u: goto resume_0x020D19A0;
                            case 0x020D19BAu: goto resume_0x020D19BA;
                        }
                        // Unsigned subtraction makes addresses below 0x020D18DA wrap to large
                        // values, so one compare checks both ends of the range.
                        if ((target & ~1u) - 0x020D18DAu < 0x112u) throw Recomp.JumpError("FUN_020D18D8", 0x020D19D2u, target);
                        uint linkAddr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, linkAddr, returnAddr);
                    }
                    // Sets the CPSR Thumb bit from bit 0 of the return address, so the caller
                    // continues in the instruction set its return address indicates.
                    ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((target & 1) << 5), 0xFF);
                }
            }

        }
    }

}
