/*
 * Feeds a number of bytes into a record whose address arrives in R0. R1 is kept at the stack top,
 * R2 is the byte count, and each pass hands FUN_01FF98E8 a chunk no larger than the room left in
 * the 0x40-byte area at offset 0x14. When that area reaches 0x40 bytes, the routine whose address
 * is stored at 0x020FA0DC is called with the record. After that call, the fill count at 0x54 is
 * cleared and a 64-bit counter split across 0x58 (low word) and 0x5C (high word) goes up by one.
 * FUN_0200CC50 zeroes these fields and FUN_0200CC28 writes the routine address, so both are
 * expected to run before this one.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0200CBB0(RecompContext ctx) {
                Recomp.NoteEntry(0x0200CBB0);
                uint __entryLr = ctx.R14 & ~1u;
                // A pending resume re-enters the body at its recorded label instead of running the
                // prologue. The stack frame and registers must therefore already be in the state
                // that label expects.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0200CBD6))
                        goto L_0200CBD6;
                    if (Recomp.TakePendingResume(0x0200CBE2))
                        goto L_0200CBE2;
                    if (Recomp.TakePendingResume(0x0200CBEE))
                        goto L_0200CBEE;
                    if (Recomp.TakePendingResume(0x0200CC02))
                        goto L_0200CC02;
                    if (Recomp.TakePendingResume(0x0200CC1C))
                        goto L_0200CC1C;
                    if (Recomp.TakePendingResume(0x0200CC20))
                        goto L_0200CC20;
                }
                // Charges fetch time for the entry block, then lets the scheduler run any due
                // events before guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBA0, 6, true);
                Recomp.NoteBlock(ctx, 0x0200CBB0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200CBB0);
                }
                // Pushes R3-R7 and LR as one store-multiple: six words below SP, lowest register
                // at the lowest address, with the sequential-access saving credited back
                // afterwards.
                uint r13_0 = (uint)(ctx.R13 - 0x18);
                Memory.Write32(r13_0, ctx.R3);
                Memory.Write32(r13_0 + 0x4, ctx.R4);
                Memory.Write32(r13_0 + 0x8, ctx.R5);
                Memory.Write32(r13_0 + 0xC, ctx.R6);
                Memory.Write32(r13_0 + 0x10, ctx.R7);
                Memory.Write32(r13_0 + 0x14, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0, 6, true);
                ctx.R13 = (uint)(ctx.R13 - 0x18);
                // Reserves 16 bytes of locals. The word at [SP] holds the caller's R1, and SP+4,
                // SP+8 and SP+12 receive field addresses below.
                ctx.R13 = ctx.R13 - 0x10;
                ctx.R6 = ctx.R0;
                Memory.Write32(ctx.R13, ctx.R1);
                {
                        // Adding zero only copies R2 into R5 and sets flags. Z means a zero
                        // length, which goes straight to the epilogue without touching the record.
                        uint op1 = ctx.R2;
                        uint op2 = 0x0;
                        uint result = op1 + op2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0x0;
                        ctx.C = result < op1;
                        ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                        ctx.R5 = result;
                    } if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC20, true);
                    goto L_0200CC20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBA0, 2, true) + CPUTiming.FetchCycles(0x0200CBC0, 11, true);
                // Once these stores settle, SP+12 holds R6+0x5C, SP+8 holds R6+0x58 and SP+4 holds
                // R6+0x14. R7 keeps R6+0x54, the address of the fill count.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R0 + 0x5C;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = ctx.R6;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R0 + 0x58;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = ctx.R6;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R0 + 0x14;
                ctx.R7 = ctx.R6;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R7 = ctx.R7 + 0x54;
                // Loop head, run once per chunk until R5, the bytes still left, reaches zero.
                L_0200CBD6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBC0, 5, true);
                Recomp.NoteBlock(ctx, 0x0200CBD6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x0200CBD6);
                }
                // R4 = min(0x40 - fill, remaining). With fill 0x30 and 0x25 left, the room is 0x10
                // and R4 stays 0x10; with only 0x08 left, R4 becomes 0x08.
                ctx.R1 = Loads.Word(ctx.R6 + 0x54);
                ctx.R0 = 0x40;
                ctx.R4 = ctx.R0 - ctx.R1;
                {
                        uint op1 = ctx.R4;
                        uint op2 = ctx.R5;
                        uint result = op1 - op2;
                        ctx.Z = result == 0x0;
                        ctx.C = op1 >= op2;
                    } if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CBE2, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBE0, 1, true);
                    ctx.R4 = ctx.R5;
                }
                L_0200CBE2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBE0, 6, true);
                // FUN_01FF98E8 is called with R0 = area base plus the current fill count, R1 = the
                // word at [SP] and R2 = the chunk size in R4.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R2 = ctx.R4;
                {
                        uint op1 = ctx.R0;
                        uint op2 = ctx.R1;
                        uint result = op1 + op2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0x0;
                        ctx.C = result < op1;
                        ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                        ctx.R0 = result;
                    } ctx.R1 = Loads.Word(ctx.R13);
                Scheduler.Cycles += 2;
                // LR gets the return address with its low bit set, and the call is tracked on the
                // active-call stack. If the callee is unwinding and this frame cannot resume at
                // 0x0200CBEE, the function returns at once.
                ctx.R14 = 0x0200CBEF;
                Recomp.PushActiveCall(0x0200CBEE);
                Funcs.FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200CBEE)) {
                    return;
                }
                L_0200CBEE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBE0, 6, true);
                // Adds the chunk to the fill count and subtracts it from the remaining length. A
                // fill still below 0x40 skips the full-area step and goes to the loop test.
                ctx.R0 = Loads.Word(ctx.R7);
                ctx.R5 = ctx.R5 - ctx.R4;
                ctx.R0 = ctx.R0 + ctx.R4;
                Memory.Write32(ctx.R7, ctx.R0);
                {
                        ctx.C = ctx.R0 >= 0x40;
                    } if (!ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC1C, true);
                    goto L_0200CC1C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CBE0, 3, true) + CPUTiming.FetchCycles(0x0200CC00, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200CC24);
                // Full area: the address stored at 0x020FA0DC is loaded and run through LookupFunc
                // with R0 = the record. Its low bit selects the timing mode for the jump.
                ctx.R1 = 0x020FA0DC;
                {
                        uint op1 = ctx.R6;
                        uint op2 = 0x0;
                        uint result = op1 + op2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0x0;
                        ctx.C = result < op1;
                        ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
                        ctx.R0 = result;
                    } ctx.R1 = Loads.Word(ctx.R1);
                uint r1_0 = ctx.R1;
                ctx.R14 = 0x0200CC03;
                Scheduler.Cycles += CPUTiming.JumpCycles(r1_0, (r1_0 & 1) != 0);
                ctx.R14 = 0x0200CC03;
                Recomp.LookupFunc(r1_0)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200CC02)) {
                    return;
                }
                L_0200CC02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC00, 8, true);
                // The fill count returns to zero and the low counter word is incremented. Z from
                // that add is still valid at the branch, because the load and store in between do
                // not change flags.
                ctx.R0 = 0x0;
                Memory.Write32(ctx.R6 + 0x54, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R0 = Loads.Word(ctx.R0);
                {
                        uint op1 = ctx.R0;
                        uint op2 = 0x1;
                        uint result = op1 + op2;
                        ctx.Z = result == 0x0;
                        ctx.R1 = result;
                    } ctx.R0 = Loads.Word(ctx.R13 + 8);
                Memory.Write32(ctx.R0, ctx.R1);
                // Only a wrap of the low word carries into the high word: 0xFFFFFFFF + 1 gives 0
                // with Z set, so the word at R6+0x5C gains one. Any other value leaves the high
                // word unchanged.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CC1C, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC00, 5, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 12);
                    ctx.R0 = Loads.Word(ctx.R0);
                    {
                            uint op1 = ctx.R0;
                            uint op2 = 0x1;
                            uint result = op1 + op2;
                            ctx.R1 = result;
                        } ctx.R0 = Loads.Word(ctx.R13 + 12);
                    Memory.Write32(ctx.R0, ctx.R1);
                }
                L_0200CC1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200CC00, 2, true);
                {
                        // Loops back while any length remains. While the fill starts each pass
                        // below 0x40, R4 is at least 1, so R5 shrinks every pass and the loop
                        // ends.
                        uint op1 = ctx.R5;
                        uint op2 = 0x0;
                        uint result = op1 - op2;
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0x0;
                        ctx.C = op1 >= op2;
                        ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
                    } if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0200CBD6, true);
                    goto L_0200CBD6;
                }
                // Epilogue: drops the 16 bytes of locals, then pops R3-R7 and takes the saved LR
                // as the return address.
                L_0200CC20:
                uint last_4;
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200CC20, 2, true);
                    ctx.R13 = ctx.R13 + 0x10;
                    uint r13_3 = ctx.R13;
                    uint r13_4 = r13_3;
                    ctx.R3 = Memory.Read32(r13_4);
                    ctx.R4 = Memory.Read32(r13_4 + 0x4);
                    ctx.R5 = Memory.Read32(r13_4 + 0x8);
                    ctx.R6 = Memory.Read32(r13_4 + 0xC);
                    ctx.R7 = Memory.Read32(r13_4 + 0x10);
                    last_4 = Memory.Read32(r13_4 + 0x14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4, 6, false);
                    ctx.R13 = r13_3 + 0x18;
                    Scheduler.Cycles += CPUTiming.JumpCycles(last_4, (last_4 & 1) != 0);
                    // A return to the caller's LR ends normally, and a return to a label inside
                    // this function jumps there. Any other address inside its range raises
                    // JumpError; one outside is passed to IndirectJump and TailJump.
                    if ((last_4 & ~1u) == __entryLr) goto L_0200CC28;
                    switch (last_4 & ~1u) {
                        case 0x0200CBD6: goto L_0200CBD6;
                        case 0x0200CBE2: goto L_0200CBE2;
                        case 0x0200CC02: goto L_0200CC02;
                        case 0x0200CC1C: goto L_0200CC1C;
                        case 0x0200CC20: goto L_0200CC20;
                    }
                    if ((last_4 & ~1u) >= 0x0200CBB2 && (last_4 & ~1u) < 0x0200CC28) throw Recomp.JumpError("FUN_0200CBB0", 0x0200CC22, last_4);
                    uint r14_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, last_4);
                    Recomp.TailJump(ctx, r14_1, __entryLr);
                    L_0200CC28:;
                } while (false);
                // CPSR bit 5, the Thumb flag, takes the low bit of the popped return address, as
                // an interworking pop into PC does.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((last_4 & 1u) << 5), 255);
                return;
            }
        }
    }
}
