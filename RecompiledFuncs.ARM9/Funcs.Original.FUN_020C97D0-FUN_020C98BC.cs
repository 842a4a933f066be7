/*
 * Ten static methods each advance guest CPU state held in a RecompContext. They charge
 * instruction-fetch and memory cycles to Scheduler.Cycles, let HandleEvents run once that count
 * reaches Scheduler.NextEvent, and then change registers, flags and memory through ctx and Memory.
 * The first eight share one shape: they subtract 24 from R0 with flags, copy R2 into R12, leave R2
 * and R13 as they found them, and transfer control to a fixed odd address that passes through the
 * stack rather than a register. The last two fill three consecutive words at R0, either all with
 * zero or with R1, R2 and zero, and return to the address in R14. Each method compares its jump
 * target with the R14 it saw on entry, dispatches through IndirectJump and TailJump only on a
 * mismatch, and always finishes by copying bit 0 of R14 into CPSR bit 5.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Entry 020C97D0, block 020C97D0
            /// </summary>
            public static void FUN_020C97D0(RecompContext ctx)
            {
                NoteEntry(0x020C97D0);
                // oldlr is the entry R14 with bit 0 cleared. The exit code compares the final jump
                // target against it, so a target equal to the caller's return address skips
                // IndirectJump and TailJump entirely.
                uint oldlr = ctx.R14 & ~1u;

                // Charges 9 halfword fetches split at 0x020C97E0, plus a fixed 2. Eight come from
                // the range based at 0x020C97C0 (0x020C97D0 + 8×2 = 0x020C97E0) and one lies
                // beyond it. The first argument of each call is the 32-byte-aligned base of the
                // halfwords it covers.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C97C0, 8, true) + CPUTiming.FetchCycles(0x020C97E0, 1, true);
                NoteBlock(ctx, 0x020C97D0);
                // Events are handled after this block's cost is counted but before any register or
                // memory change, so a handler sees the state as it was on entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C97D0);

                {
                    // Pushes R2 in full-descending order. The word goes to R13 - 4 before R13
                    // itself drops, so R2 survives while it is borrowed as a scratch register
                    // below.
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                // Charges a word read at 0x020C97E4 for loading the constant into R2. 0xFFFFFFE8
                // is -24 in two's complement, so the add below subtracts 24 from R0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C97E4);
                ctx.R2 = 0xFFFFFFE8;

                {
                    // Adds with flags, where C is the unsigned carry out found by result < a. With
                    // R0 = 30, 0xFFFFFFE8 + 30 wraps to 6, giving C = 1, Z = 0 and N = 0. R0 = 24
                    // gives 0 with Z = 1 and C = 1. R0 = 10 gives 0xFFFFFFF2 with N = 1 and C = 0.
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    // V is set when a and b share a sign that the result lacks. Since a is
                    // negative, only b in 0x80000000..0x80000017 overflows; for example, b =
                    // 0x80000000 gives 0x7FFFFFE8 with V = 1.
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    // Pops the saved word back into R2, restoring the caller's R2 and returning
                    // R13 to its entry value.
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                // R12 keeps the restored R2 while R2 is reused to carry the jump address. After
                // the method, R12 equals the entry R2.
                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C97E8);
                // 0x020C84D1 has bit 0 set, so JumpCycles later receives true as its second
                // argument, and the comparisons use the cleared form 0x020C84D0.
                ctx.R2 = 0x020C84D1;

                {
                    // The jump address goes through the stack instead of a register so that R2 can
                    // be restored first. It is written to R13 - 4, the same slot the earlier push
                    // used.
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                // R2 regains its entry value before the pop, so the target survives only in the
                // stack slot and in the local target.
                ctx.R2 = ctx.R12;

                // Pops the address just pushed and reads it back from memory rather than taking it
                // from the constant. Afterwards R13 is back at its entry value.
                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // A target equal to the entry return address is treated as a plain return; any
                // other target is dispatched dynamically.
                if (((target & ~1u) != oldlr))
                {
                    // Unsigned wrap turns this into one range check. It throws for targets
                    // 0x020C97D2 through 0x020C97EB, since 0x020C97D2 + 26 = 0x020C97EC, the next
                    // entry. For 0x020C84D0 the subtraction wraps to a huge value, so no error is
                    // raised.
                    if ((target & ~1u) - 0x020C97D2 < 26)
                        throw JumpError("FUN_020C97D0", 0x020C97E0, target);
                    // R14 is captured before IndirectJump, so TailJump receives the value from
                    // before that call together with the entry return address.
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                // (R14 << 5) & 0x20 moves bit 0 of R14 into CPSR bit 5 and replaces only that bit.
                // An odd R14 sets bit 5 and an even one clears it. This runs on both the matched
                // and the dispatched paths.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C97EC, block 020C97EC
            /// </summary>
            public static void FUN_020C97EC(RecompContext ctx)
            {
                NoteEntry(0x020C97EC);
                uint oldlr = ctx.R14 & ~1u;

                // All 9 halfwords, 0x020C97EC through 0x020C97FD, lie in the 32-byte range based
                // at 0x020C97E0, so one fetch call suffices here instead of the split charge in
                // FUN_020C97D0.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C97E0, 9, true);
                NoteBlock(ctx, 0x020C97EC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C97EC);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                // The literal read is charged at 0x020C9800. R0 then loses 24 with flags set
                // exactly as in FUN_020C97D0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9800);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9804);
                // Only this constant, 0x020C84C5, and the error range differ from the previous
                // method. R2 and R13 end unchanged, and R12 holds the entry R2.
                ctx.R2 = 0x020C84C5;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C97EE through 0x020C9807, which ends just before the next
                    // entry at 0x020C9808.
                    if ((target & ~1u) - 0x020C97EE < 26)
                        throw JumpError("FUN_020C97EC", 0x020C97FC, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C9808, block 020C9808
            /// </summary>
            public static void FUN_020C9808(RecompContext ctx)
            {
                NoteEntry(0x020C9808);
                uint oldlr = ctx.R14 & ~1u;

                // The 9 halfwords from 0x020C9808 end at 0x020C9819, inside the range based at
                // 0x020C9800, so there is a single fetch charge.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9800, 9, true);
                NoteBlock(ctx, 0x020C9808);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C9808);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                // The word read charged at 0x020C981C precedes the -24 constant, and the one at
                // 0x020C9820 precedes the jump address below.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C981C);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9820);
                // 0x020C8865 is odd. After the push and pop it becomes target, and its cleared
                // form 0x020C8864 is what the checks below compare.
                ctx.R2 = 0x020C8865;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // The range 0x020C980A..0x020C9823 is this method's own body past the entry; a
                    // target there throws instead of jumping.
                    if ((target & ~1u) - 0x020C980A < 26)
                        throw JumpError("FUN_020C9808", 0x020C9818, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C9824, block 020C9824
            /// </summary>
            public static void FUN_020C9824(RecompContext ctx)
            {
                NoteEntry(0x020C9824);
                uint oldlr = ctx.R14 & ~1u;

                // Addresses 0x020C9824..0x020C9835 stay below 0x020C9840, so the single call with
                // base 0x020C9820 covers them.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9820, 9, true);
                NoteBlock(ctx, 0x020C9824);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C9824);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9838);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C983C);
                // This value is pushed and then popped as the jump address. R2 is restored from
                // R12 in between, so the caller sees its own R2.
                ctx.R2 = 0x020C8859;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C9826 through 0x020C983F, stopping just short of the entry
                    // of FUN_020C9840.
                    if ((target & ~1u) - 0x020C9826 < 26)
                        throw JumpError("FUN_020C9824", 0x020C9834, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C9840, block 020C9840
            /// </summary>
            public static void FUN_020C9840(RecompContext ctx)
            {
                NoteEntry(0x020C9840);
                uint oldlr = ctx.R14 & ~1u;

                // Base and entry coincide here, and 0x020C9840..0x020C9851 fit in one 32-byte
                // range.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9840, 9, true);
                NoteBlock(ctx, 0x020C9840);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C9840);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9854);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9858);
                // Jump target 0x020C8FC5, compared below as 0x020C8FC4.
                ctx.R2 = 0x020C8FC5;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C9842 through 0x020C985B.
                    if ((target & ~1u) - 0x020C9842 < 26)
                        throw JumpError("FUN_020C9840", 0x020C9850, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C985C, block 020C985C
            /// </summary>
            public static void FUN_020C985C(RecompContext ctx)
            {
                NoteEntry(0x020C985C);
                uint oldlr = ctx.R14 & ~1u;

                // Entry 0x020C985C is 4 bytes before the boundary at 0x020C9860. So 2 halfwords
                // are charged against base 0x020C9840 and the remaining 7 against 0x020C9860.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9840, 2, true) + CPUTiming.FetchCycles(0x020C9860, 7, true);
                NoteBlock(ctx, 0x020C985C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C985C);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9870);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9874);
                // Jump target 0x020C412D, odd like every target in the first eight methods.
                ctx.R2 = 0x020C412D;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C985E through 0x020C9877.
                    if ((target & ~1u) - 0x020C985E < 26)
                        throw JumpError("FUN_020C985C", 0x020C986C, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C9878, block 020C9878
            /// </summary>
            public static void FUN_020C9878(RecompContext ctx)
            {
                NoteEntry(0x020C9878);
                uint oldlr = ctx.R14 & ~1u;

                // 0x020C9878 + 4×2 = 0x020C9880, which gives the split of 4 halfwords before the
                // boundary and 5 after it.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9860, 4, true) + CPUTiming.FetchCycles(0x020C9880, 5, true);
                NoteBlock(ctx, 0x020C9878);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C9878);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C988C);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C9890);
                ctx.R2 = 0x020C4149;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C987A through 0x020C9893.
                    if ((target & ~1u) - 0x020C987A < 26)
                        throw JumpError("FUN_020C9878", 0x020C9888, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C9894, block 020C9894
            /// </summary>
            public static void FUN_020C9894(RecompContext ctx)
            {
                NoteEntry(0x020C9894);
                uint oldlr = ctx.R14 & ~1u;

                // 0x020C9894 + 6×2 = 0x020C98A0, which gives the split of 6 and 3.
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x020C9880, 6, true) + CPUTiming.FetchCycles(0x020C98A0, 3, true);
                NoteBlock(ctx, 0x020C9894);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C9894);

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C98A8);
                ctx.R2 = 0xFFFFFFE8;

                {
                    uint a = ctx.R2;
                    uint b = ctx.R0;
                    uint result = a + b;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < a;
                    ctx.V = (((((a ^ result) & (b ^ result)) >> (0x1F - 0)) & 1) != 0);
                    ctx.R0 = result;
                }

                {
                    uint dst = ctx.R13;
                    ctx.R2 = Memory.Read32(dst);
                    ctx.R13 += 4;
                }

                ctx.R12 = ctx.R2;

                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020C98AC);
                // Jump target 0x020C8FB9, which is 12 below the target of FUN_020C9840.
                ctx.R2 = 0x020C8FB9;

                {
                    var value = ctx.R2;
                    uint dst = ctx.R13 - 4;
                    Memory.Write32(dst, value);
                    ctx.R13 -= 4;
                }

                ctx.R2 = ctx.R12;

                uint target = Memory.Read32(ctx.R13);
                ctx.R13 += 4;

                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C9896 through 0x020C98AF.
                    if ((target & ~1u) - 0x020C9896 < 26)
                        throw JumpError("FUN_020C9894", 0x020C98A4, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C98B0, block 020C98B0
            /// </summary>
            public static void FUN_020C98B0(RecompContext ctx)
            {
                NoteEntry(0x020C98B0);
                uint oldlr = ctx.R14 & ~1u;

                // No fixed 2 is added here, and all 5 halfwords from 0x020C98B0 to 0x020C98B9 fall
                // in the range based at 0x020C98A0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98A0, 5, true);
                NoteBlock(ctx, 0x020C98B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C98B0);
                {
                    // Sets R1 to zero and updates N and Z, leaving Z = 1 and N = 0. C and V keep
                    // their previous values.
                    var value = 0;
                    ctx.N = ((int)value) < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = (uint)value;
                }
                {
                    // Zeroes three consecutive words at R0, R0 + 4 and R0 + 8. R0 itself is not
                    // advanced, and R1 stays zero for the caller.
                    uint address = ctx.R0;
                    uint value = ctx.R1;
                    Memory.Write32(address, value);
                }
                {
                    uint address = ctx.R0 + 4;
                    uint value = ctx.R1;
                    Memory.Write32(address, value);
                }
                {
                    uint address = ctx.R0 + 8;
                    uint value = ctx.R1;
                    Memory.Write32(address, value);
                }

                // Returns through R14 directly, with no stack use. Nothing in this method's own
                // steps writes R14 after oldlr is taken, so unless HandleEvents changed it, the
                // comparison matches and only the CPSR update runs.
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // The smaller bound of 8 covers 0x020C98B2..0x020C98B9, this method's shorter
                    // body.
                    if ((target & ~1u) - 0x020C98B2 < 8)
                        throw JumpError("FUN_020C98B0", 0x020C98B8, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }

            /// <summary>
            /// Entry 020C98BC, block 020C98BC
            /// </summary>
            public static void FUN_020C98BC(RecompContext ctx)
            {
                NoteEntry(0x020C98BC);
                uint oldlr = ctx.R14 & ~1u;

                // Charges 2 halfwords before the 0x020C98C0 boundary and 3 after it. Like
                // FUN_020C98B0, it adds no fixed 2.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020C98A0, 2, true) + CPUTiming.FetchCycles(0x020C98C0, 3, true);
                NoteBlock(ctx, 0x020C98BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020C98BC);
                {
                    // R1 is stored before it is zeroed; swapping these steps would write zero
                    // instead of the caller's R1 at R0.
                    uint address = ctx.R0;
                    uint value = ctx.R1;
                    Memory.Write32(address, value);
                }
                {
                    // Z becomes 1 and N becomes 0, and R1 is left zero on return.
                    var value = 0;
                    ctx.N = ((int)value) < 0;
                    ctx.Z = value == 0;
                    ctx.R1 = (uint)value;
                }
                {
                    // The middle word comes from R2, which this method never changes.
                    uint address = ctx.R0 + 4;
                    uint value = ctx.R2;
                    Memory.Write32(address, value);
                }
                {
                    // The third word gets the zero now in R1, so memory ends as R1, R2 and 0 at
                    // R0, R0 + 4 and R0 + 8.
                    uint address = ctx.R0 + 8;
                    uint value = ctx.R1;
                    Memory.Write32(address, value);
                }

                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if (((target & ~1u) != oldlr))
                {
                    // Throws for 0x020C98BE through 0x020C98C5, the same 8-byte span as in
                    // FUN_020C98B0, shifted to this entry.
                    if ((target & ~1u) - 0x020C98BE < 8)
                        throw JumpError("FUN_020C98BC", 0x020C98C4, target);
                    uint tmplr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, tmplr, oldlr);
                }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 << 5) & 0x20u), 0xFF);
            }
        }
    }
}
