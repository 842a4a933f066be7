/*
 * Copies a counted word array between two descriptors, each a word pair of array pointer then
 * count. It first calls FUN_020A4BBC on the destination with the source count and a pointer
 * literal. It then copies element i from source array + 4*i to destination array + 4*i, and
 * finally stores the count into the destination's second word. R3, R4, R5 and LR are pushed at
 * entry and restored by an epilogue that returns or redirects according to the popped address.
 */
namespace RecompiledFuncs.ARM9 {
    using System;
    using System.Runtime.CompilerServices;
    using LibRecomp;
    using NTRModern.ARM9;
    using static NTRModern.ARM9.Memory;
    using static LibRecomp.ARM9.Loads;
    using static LibRecomp.ARM9.CPUTiming;
    using static LibRecomp.ARM9.Recomp;

    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// R0 is the destination descriptor (kept in R5) and R1 the source descriptor (kept in
            /// R4). On return R0 equals the count read by the last loop test.
            /// </summary>
            public static void FUN_020A4B8C(RecompContext ctx) {
                NoteEntry(0x020A4B8Cu);
                uint __savedLRThumb = ctx.R14 & 0xFFFFFFFEu;
                if (HasPendingResume) {
                    if (TakePendingResume(0x020A4B9Au)) goto branch_0x020A4B9A;
                    if (TakePendingResume(0x020A4B9Eu)) goto branch_0x020A4B9E;
                    if (TakePendingResume(0x020A4BACu)) goto branch_0x020A4BAC;
                    if (TakePendingResume(0x020A4BAEu)) goto branch_0x020A4BAE;
                }
                Scheduler.Cycles += FetchCycles(0x020A4B80u, 7, true);
                NoteBlock(ctx, 0x020A4B8Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A4B8Cu);
                var __savedSP = ctx.R13;
                // Pushes R3, R4, R5 and LR into 16 bytes below SP; the epilogue restores them from
                // the same words.
                var r13_addr = __savedSP - 0x10;
                Write32(r13_addr, ctx.R3);
                Write32(r13_addr + 4, ctx.R4);
                Write32(r13_addr + 8, ctx.R5);
                Write32(r13_addr + 12, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_addr, 4, true);
                ctx.R13 = __savedSP - 0x10;
                ctx.R4 = ctx.R1;
                // FUN_020A4BBC receives the destination in R0, the source count in R1 and a
                // pointer literal in R2.
                ctx.R1 = Word(ctx.R4 + 0x4);
                Scheduler.Cycles += ReadWordCycles(0x020A4BB8u);
                ctx.R2 = 0x02108B1C;
                var a = ctx.R0;
                var b = (uint)0x0;
                var result = a + b;
                ctx.N = (((int)result) < (int)0);
                ctx.Z = result == 0;
                ctx.C = result < a;
                ctx.V = ((int)((a ^ result) & (b ^ result))) < (int)0;
                ctx.R5 = result;
                Scheduler.Cycles += JumpCycles(0x020A4BBC, true);
                /* bl 0x020A4BBC */
                ctx.R14 = 0x020A4B9Bu;
                PushActiveCall(0x020A4B9Au);
                Funcs.FUN_020A4BBC(ctx);
                PopActiveCall();
                if(IsUnwinding && !TryResumeAt(0x020A4B9Au)) return;
                branch_0x020A4B9A:
                Scheduler.Cycles += FetchCycles(0x020A4B80u, 2, true);
                // The index starts at 0 and control enters the loop test first, so a zero count
                // copies nothing and stores 0 as the destination count.
                ctx.R0 = 0x0;
                Scheduler.Cycles += JumpCycles(0x020A4BAE, true);
                goto branch_0x020A4BAE;
                branch_0x020A4B9E:
                Scheduler.Cycles += FetchCycles(0x020A4B80u, 1, true) + FetchCycles(0x020A4BA0u, 3, true);
                // Events are checked at the top of every iteration, so long copies still let
                // scheduled events run.
                NoteBlock(ctx, 0x020A4B9Eu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020A4B9Eu);
                ctx.R1 = Word(ctx.R5);
                var lhs = ctx.R0;
                var rhs = (uint)0x2;
                // Scales the index to a byte offset. Index 3 gives 12, so element 3 moves from
                // source array+12 to destination array+12.
                var result1 = lhs << (int)rhs;
                ctx.R3 = result1;
                var lhs1 = ctx.R1;
                var rhs1 = ctx.R3;
                var result2 = (uint)(lhs1 + rhs1);
                ctx.Z = result2 == 0;
                ctx.R2 = result2;
                // The store is skipped only when the computed destination address is 0, as with
                // index 0 and a zero destination array pointer. The index still advances.
                if (ctx.Z) {
                    Scheduler.Cycles += JumpCycles(0x020A4BAC, true);
                }
                else {
                    Scheduler.Cycles += FetchCycles(0x020A4BA0u, 3, true);
                    ctx.R1 = Word(ctx.R4);
                    // The source array pointer is re-read from the descriptor on every iteration.
                    ctx.R1 = Word(ctx.R1 + ctx.R3);
                    Write32(ctx.R2, ctx.R1);
                }
                branch_0x020A4BAC:
                Scheduler.Cycles += FetchCycles(0x020A4BA0u, 1, true);
                ctx.R0 = ctx.R0 + 0x1;
                branch_0x020A4BAE:
                while (true) {
                    Scheduler.Cycles += FetchCycles(0x020A4BA0u, 3, true);
                    // The source count is re-read each time and compared unsigned. Carry clear
                    // means index < count, which loops back to copy the next element.
                    ctx.R1 = Word(ctx.R4 + 0x4);
                    var lhs3 = ctx.R0;
                    var rhs3 = ctx.R1;
                    var result4 = (uint)(lhs3 - rhs3);
                    ctx.N = (((int)result4) < (int)0);
                    ctx.Z = result4 == 0;
                    ctx.C = lhs3 >= rhs3;
                    ctx.V = (((int)((lhs3 ^ rhs3) & (lhs3 ^ result4))) < (int)0);
                    if (!ctx.C) {
                        Scheduler.Cycles += JumpCycles(0x020A4B9E, true);
                        goto branch_0x020A4B9E;
                    }
                    Scheduler.Cycles += 1 + FetchCycles(0x020A4BA0u, 2, true);
                    // Writes the count just read into the destination's second word, so both
                    // descriptors end with the same count.
                    Write32(ctx.R5 + 0x4, ctx.R1);
                    var addr = ctx.R13;
                    var r13_addr_1 = addr;
                    ctx.R3 = Read32(r13_addr_1);
                    ctx.R4 = Read32(r13_addr_1 + 4);
                    ctx.R5 = Read32(r13_addr_1 + 8);
                    var sel = Read32(r13_addr_1 + 12);
                    Scheduler.Cycles -= SequentialSaving(r13_addr_1, 4, false);
                    ctx.R13 = addr + 0x10;
                    Scheduler.Cycles += JumpCycles(sel, (sel & 1) != 0);
                    // A popped address equal to the caller's return address is the normal exit,
                    // after setting the CPSR T bit from its bit 0.
                    if ((sel & 0xFFFFFFFEu) == __savedLRThumb) {
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((sel & 0x1u) << 5), 0xFF);
                        break;
                    }
                    var selKey = sel & 0xFFFFFFFEu;
                    // Popped addresses that start a block here resume at that label, and
                    // 0x020A4BAE reruns the loop test.
                    switch (selKey) {
                        case 0x020A4B9Eu: goto branch_0x020A4B9E;
                        case 0x020A4BACu: goto branch_0x020A4BAC;
                        default: break;
                    }
                    if (selKey == 0x020A4BAEu) continue;
                    // Other addresses from 0x020A4B8E through 0x020A4BBB raise a jump error. For
                    // example, 0x020A4BA0 minus 0x020A4B8E is 0x12, under 0x2E, while lower
                    // addresses wrap and go on to IndirectJump.
                    if (((sel & 0xFFFFFFFEu) - 0x020A4B8Eu) < 0x2E) throw JumpError("FUN_020A4B8C", 0x020A4BB6u, sel);
                    var __retSP = ctx.R14;
                    IndirectJump(ctx, sel);
                    TailJump(ctx, __retSP, __savedLRThumb);
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((sel & 0x1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
