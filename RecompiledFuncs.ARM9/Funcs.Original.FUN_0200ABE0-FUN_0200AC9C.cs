/*
 * Three routines run ARM Thumb code on a RecompContext, keeping the guest registers, flags and
 * stack in step and adding timing to Scheduler.Cycles. FUN_0200ABE0 and FUN_0200AC54 share one
 * pattern. They get a pointer from FUN_0200AB98 and return 8 if it is zero. Otherwise they fill
 * the block it points to and pass it through FUN_02003B9C, FUN_02006050 and FUN_02003808,
 * returning 8 or 2 by the sign of the FUN_02006050 result. Each call is bracketed by
 * PushActiveCall/PopActiveCall, and the labels after the calls are the points where a pending
 * resume re-enters the method. FUN_0200AC9C only loads one word from a fixed address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Stores the caller's R0–R3 below its frame so arguments can be walked in order. It
            /// then calls FUN_0200AB98, puts the halfword of R0 at the returned block, and copies
            /// as many words as the low half of R1 gives, starting with R2, into the block from
            /// offset 4. Result in R0: 8 when FUN_0200AB98 gives zero, else 8 or 2 by the
            /// FUN_02006050 result.
            /// </summary>
            public static void FUN_0200ABE0(RecompContext ctx)
            {
                // 33598432 is 0x0200ABE0 in decimal; the TakePendingResume values below are
                // likewise the label addresses in decimal.
                Recomp.NoteEntry(33598432);
                // The entry return address with its Thumb bit cleared; at each exit a popped
                // address equal to this counts as an ordinary return.
                uint tail = ctx.R14 & 0xFFFFFFFE;
                // On re-entry while a resume is pending, control jumps straight to the label whose
                // address Recomp hands back, skipping the prologue that already ran.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33598442)) goto l_0200abea; if (Recomp.TakePendingResume(33598456)) goto l_0200abf8; if (Recomp.TakePendingResume(33598476)) goto l_0200ac0c; if (Recomp.TakePendingResume(33598494)) goto l_0200ac1e; if (Recomp.TakePendingResume(33598504)) goto l_0200ac28; if (Recomp.TakePendingResume(33598514)) goto l_0200ac32; if (Recomp.TakePendingResume(33598526)) goto l_0200ac3e; if (Recomp.TakePendingResume(33598534)) goto l_0200ac46; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ABE0U, 5, true);
                Recomp.NoteBlock(ctx, 0x0200ABE0U);
                // Lets scheduled events run once the cycle count reaches the next event, before
                // any of this block's guest state changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200ABE0U);
                {
                    // First push: the four argument registers go into a 16-byte block. That block
                    // sits directly below the caller's stack, so the saved words run on into any
                    // stack-passed arguments.
                    uint sp = ctx.R13 - 0x00000010;
                    Memory.Write32(sp, ctx.R0);
                    Memory.Write32(sp + 4, ctx.R1);
                    Memory.Write32(sp + 8, ctx.R2);
                    Memory.Write32(sp + 12, ctx.R3);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                    ctx.R13 = sp;
                }
                {
                    // Second push saves R3 as padding plus R4, R5 and the return address; after
                    // it, SP+16 is the saved R0 and SP+20 the saved R1.
                    uint sp = ctx.R13 - 0x00000010;
                    Memory.Write32(sp, ctx.R3);
                    Memory.Write32(sp + 4, ctx.R4);
                    Memory.Write32(sp + 8, ctx.R5);
                    Memory.Write32(sp + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                    ctx.R13 = sp;
                }
                {
                    // Copies R0 into R5 so the first argument survives the call. Adding zero
                    // cannot carry or overflow, so C and V come out false.
                    uint val0 = ctx.R0;
                    uint val1 = val0 + 0x00000000;
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R5 = val1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB98U, true);
                // Return address with bit 0 set to mark Thumb state; the callee takes this as its
                // own entry R14.
                ctx.R14 = 0x0200ABEB;
                Recomp.PushActiveCall(0x0200ABEAU);
                Funcs.FUN_0200AB98(ctx);
                Recomp.PopActiveCall();
                // When Recomp is unwinding and this return point is not the one to resume at, the
                // method leaves at once without running its remaining code.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200ABEAU)) return;
                l_0200abea:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ABE0U, 2, true);
                {
                    // R4 keeps the pointer FUN_0200AB98 returned; a nonzero pointer branches to
                    // the fill path, zero falls through to return 8.
                    uint val0 = ctx.R0;
                    uint val1 = val0 + 0x00000000;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R4 = val1;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200ABF8U, true);
                        goto l_0200abf8;
                    }
                }
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200ABE0U, 5, true);
                ctx.R0 = 8;
                ctx.N = (ctx.R0 & 0x80000000UL) > 0;
                ctx.Z = ctx.R0 == 0;
                {
                    // Pops three words: R3 only takes the padding slot, while R4 and R5 get back
                    // the caller's values.
                    uint sp = ctx.R13;
                    ctx.R3 = Memory.Read32(sp);
                    ctx.R4 = Memory.Read32(sp + 4);
                    ctx.R5 = Memory.Read32(sp + 8);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 3, false);
                    ctx.R13 = sp + 0x0000000C;
                }
                // The saved return address is loaded into R3, and SP then moves past the 16-byte
                // argument block so the caller sees its stack as before.
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 0x00000004;
                ctx.R13 = ctx.R13 + 0x00000010;
                uint target;
                {
                    target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != tail) {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 33598456:
                                goto l_0200abf8;
                            case 33598476:
                                goto l_0200ac0c;
                            case 33598494:
                                goto l_0200ac1e;
                            case 33598534:
                                goto l_0200ac46;
                        }
                        // A target inside this method that is not a known label cannot be entered.
                        // The range starts at 33598434 and spans 114 bytes, up to 0x0200AC54.
                        // Example: target 0x0200AC00 is 33598464, which gives 30 < 114 and throws;
                        // a lower address wraps to a large unsigned value and passes.
                        if ((target & 0xFFFFFFFE) - 33598434u < 114u) throw Recomp.JumpError("FUN_0200ABE0", 0x0200ABF6U, target);
                        // Any other target is run through IndirectJump, then TailJump gets the R14
                        // value from before that jump together with the entry return address.
                        var retw = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retw, tail);
                    }
                }
                // CPSR bit 5, the Thumb state bit, takes bit 0 of the return address; all other
                // bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
                return;
                l_0200abf8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200ABE0U, 4, true) + CPUTiming.FetchCycles(0x0200AC00U, 6, true);
                // Stores the low 16 bits of the first argument at the start of the block.
                Memory.Write16(ctx.R4, (ushort)ctx.R5);
                ctx.R2 = ctx.R13 + 20;
                // Count of words to copy, read as a halfword from the saved R1 slot, so it is
                // zero-extended and never above 65535.
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R1 = ctx.R13 + 20;
                ctx.R0 = 3;
                // Rounds SP+20 down to a multiple of 4 and adds 4; with a word-aligned SP, R0 then
                // points at the saved R2, the first word to copy. R1 becomes the loop index.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R1 + 0x00000004;
                ctx.R1 = 0;
                {
                    uint val1 = (ctx.R2 - 0x00000000);
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.V = ((ctx.R2 ^ 0x00000000) & (ctx.R2 ^ val1) & 0x80000000UL) > 0;
                    // Signed "count <= 0" skips the loop; since the count is zero-extended, only a
                    // count of 0 does so.
                    if (ctx.Z || ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC1EU, true);
                        goto l_0200ac1e;
                    }
                }
                l_0200ac0c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC00U, 9, true);
                Recomp.NoteBlock(ctx, 0x0200AC0CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200AC0CU);
                // R0 moves on first and the word is read from 4 bytes back, so each pass reads the
                // current slot and leaves R0 at the next one.
                ctx.R0 = ctx.R0 + 0x00000004;
                ctx.R3 = ctx.R0 - 0x00000004;
                ctx.R5 = Loads.Word(ctx.R3);
                // Destination is R4 + 4 + 4*i: i = 0 writes R4+4, and with a count of 3 the passes
                // write R4+4, R4+8 and R4+12. The third word read is the first word of the
                // caller's stack.
                ctx.R3 = ctx.R1 << 2;
                ctx.R3 = ctx.R4 + ctx.R3;
                ctx.R1 = ctx.R1 + 0x00000001;
                Memory.Write32(ctx.R3 + 4, ctx.R5);
                {
                    uint val1 = (ctx.R1 - ctx.R2);
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.V = ((ctx.R1 ^ ctx.R2) & (ctx.R1 ^ val1) & 0x80000000UL) > 0;
                    // Signed i < count repeats the loop; once i reaches the count, control falls
                    // through to the calls.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC0CU, true);
                        goto l_0200ac0c;
                    }
                }
                l_0200ac1e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC00U, 1, true) + CPUTiming.FetchCycles(0x0200AC20U, 4, true);
                ctx.R1 = 1;
                {
                    uint val0 = ctx.R4;
                    uint val1 = val0 + 0x00000000;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R0 = val1;
                }
                {
                    // LSL #8 turns 1 into 256 as the second argument to FUN_02003B9C; C takes bit
                    // 24 of the value before shifting, the last bit shifted out, which is 0 here.
                    uint val1 = ctx.R1 << 8;
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = (ctx.R1 & 0x1000000UL) > 0;
                    ctx.R1 = val1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9CU, false);
                ctx.R14 = 0x0200AC29;
                Recomp.PushActiveCall(0x0200AC28U);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC28U)) return;
                l_0200ac28:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC20U, 5, true);
                // FUN_02006050 is called with R0 = 10, R1 = the block and R2 = 0.
                ctx.R0 = 10;
                {
                    uint val0 = ctx.R4;
                    uint val1 = val0 + 0x00000000;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R1 = val1;
                }
                ctx.R2 = 0;
                ctx.N = (ctx.R2 & 0x80000000UL) > 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050U, true);
                ctx.R14 = 0x0200AC33;
                Recomp.PushActiveCall(0x0200AC32U);
                Funcs.FUN_02006050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC32U)) return;
                l_0200ac32:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC20U, 6, true);
                // The FUN_02006050 result moves to R5 because R0 is loaded again for the next
                // call, and that result chooses the return value.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200AC50U);
                // A fixed word, charged as a read at 0x0200AC50, becomes the first argument to
                // FUN_02003808, with the block in R1 and 1 in R2.
                ctx.R0 = 34694852;
                {
                    uint val0 = ctx.R4;
                    uint val1 = val0 + 0x00000000;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R1 = val1;
                }
                ctx.R2 = 1;
                ctx.N = (ctx.R2 & 0x80000000UL) > 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003808U, true);
                ctx.R14 = 0x0200AC3F;
                Recomp.PushActiveCall(0x0200AC3EU);
                Funcs.FUN_02003808(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC3EU)) return;
                l_0200ac3e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC20U, 1, true) + CPUTiming.FetchCycles(0x0200AC40U, 2, true);
                // R0 is set to 8 in advance; a negative R5 (signed "less than zero") keeps it,
                // otherwise the fall-through below turns it into 2.
                ctx.R0 = 8;
                {
                    uint val1 = (ctx.R5 - 0x00000000);
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    // Comparing with zero always sets C, as for any unsigned value compared
                    // against 0.
                    ctx.C = ctx.R5 >= 0x00000000;
                    ctx.V = ((ctx.R5 ^ 0x00000000) & (ctx.R5 ^ val1) & 0x80000000UL) > 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC46U, true);
                        goto l_0200ac46;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC40U, 1, true);
                ctx.R0 = 2;
                ctx.N = (ctx.R0 & 0x80000000UL) > 0;
                ctx.Z = ctx.R0 == 0;
                l_0200ac46:
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0200AC40U, 4, true);
                {
                    // Same epilogue as the early exit: restore R4 and R5, load the return address
                    // into R3 and drop the argument block.
                    uint sp = ctx.R13;
                    ctx.R3 = Memory.Read32(sp);
                    ctx.R4 = Memory.Read32(sp + 4);
                    ctx.R5 = Memory.Read32(sp + 8);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 3, false);
                    ctx.R13 = sp + 0x0000000C;
                }
                ctx.R3 = Memory.Read32(ctx.R13);
                ctx.R13 = ctx.R13 + 0x00000004;
                ctx.R13 = ctx.R13 + 0x00000010;
                {
                    target = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != tail) {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 33598456:
                                goto l_0200abf8;
                            case 33598476:
                                goto l_0200ac0c;
                            case 33598494:
                                goto l_0200ac1e;
                            case 33598534:
                                goto l_0200ac46;
                        }
                        // Same in-method range check as the first exit, reported with this exit's
                        // address.
                        if ((target & 0xFFFFFFFE) - 33598434u < 114u) throw Recomp.JumpError("FUN_0200ABE0", 0x0200AC4CU, target);
                        var retw = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retw, tail);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Saves R4–R6 and the return address, keeps the caller's R0 and R1 in R6 and R5, and
            /// gets a block from FUN_0200AB98. Zero returns 8 at once. Otherwise it calls
            /// FUN_01FF9A60(R0, block, R1) and FUN_02003B9C(block, R1), then follows the same
            /// FUN_02006050 / FUN_02003808 sequence and 8-or-2 result as FUN_0200ABE0.
            /// </summary>
            public static void FUN_0200AC54(RecompContext ctx)
            {
                Recomp.NoteEntry(33598548);
                uint tail = ctx.R14 & 0xFFFFFFFE;
                // Resume dispatch as in FUN_0200ABE0: each decimal value is the address of the
                // label it jumps to.
                if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(33598558)) goto l_0200ac5e; if (Recomp.TakePendingResume(33598566)) goto l_0200ac66; if (Recomp.TakePendingResume(33598576)) goto l_0200ac70; if (Recomp.TakePendingResume(33598584)) goto l_0200ac78; if (Recomp.TakePendingResume(33598594)) goto l_0200ac82; if (Recomp.TakePendingResume(33598606)) goto l_0200ac8e; if (Recomp.TakePendingResume(33598614)) goto l_0200ac96; }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC40U, 5, true);
                Recomp.NoteBlock(ctx, 0x0200AC54U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200AC54U);
                {
                    uint sp = ctx.R13 - 0x00000010;
                    Memory.Write32(sp, ctx.R4);
                    Memory.Write32(sp + 4, ctx.R5);
                    Memory.Write32(sp + 8, ctx.R6);
                    Memory.Write32(sp + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, true);
                    ctx.R13 = sp;
                }
                // R6 and R5 keep the first two arguments, since the calls below overwrite R0 and
                // R1.
                ctx.R6 = ctx.R0;
                {
                    uint val0 = ctx.R1;
                    uint val1 = val0 + 0x00000000;
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R5 = val1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AB98U, true);
                ctx.R14 = 0x0200AC5F;
                Recomp.PushActiveCall(0x0200AC5EU);
                Funcs.FUN_0200AB98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC5EU)) return;
                l_0200ac5e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC40U, 1, true) + CPUTiming.FetchCycles(0x0200AC60U, 1, true);
                {
                    // Zero from FUN_0200AB98 falls through to return 8; nonzero goes on to fill
                    // the block.
                    uint val0 = ctx.R0;
                    uint val1 = val0 + 0x00000000;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R4 = val1;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC66U, true);
                        goto l_0200ac66;
                    }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200AC60U, 2, true);
                ctx.R0 = 8;
                ctx.N = (ctx.R0 & 0x80000000UL) > 0;
                ctx.Z = ctx.R0 == 0;
                uint target;
                {
                    // This frame has no argument block, so the return address is popped straight
                    // from the fourth slot and SP is back at its entry value.
                    uint sp = ctx.R13;
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4);
                    ctx.R6 = Memory.Read32(sp + 8);
                    target = Memory.Read32(sp + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 0x00000010;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != tail) {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 33598566:
                                goto l_0200ac66;
                            case 33598614:
                                goto l_0200ac96;
                        }
                        // Throws for a target inside 0x0200AC56 up to but not including
                        // 0x0200AC9C, the 70 bytes after 33598550, unless it matched a label
                        // above.
                        if ((target & 0xFFFFFFFE) - 33598550u < 70u) throw Recomp.JumpError("FUN_0200AC54", 0x0200AC64U, target);
                        var retw = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retw, tail);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
                return;
                l_0200ac66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC60U, 5, true);
                // FUN_01FF9A60 gets the first argument, the block and the second argument, in that
                // order. Its call adds a flat 2 cycles instead of a JumpCycles cost.
                ctx.R0 = ctx.R6;
                ctx.R1 = ctx.R4;
                {
                    uint val0 = ctx.R5;
                    uint val1 = val0 + 0x00000000;
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R2 = val1;
                }
                Scheduler.Cycles += 2;
                ctx.R14 = 0x0200AC71;
                Recomp.PushActiveCall(0x0200AC70U);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC70U)) return;
                l_0200ac70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC60U, 4, true);
                // FUN_02003B9C here takes the caller's second argument in R1, where FUN_0200ABE0
                // passes 256.
                ctx.R0 = ctx.R4;
                {
                    uint val0 = ctx.R5;
                    uint val1 = val0 + 0x00000000;
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R1 = val1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003B9CU, false);
                ctx.R14 = 0x0200AC79;
                Recomp.PushActiveCall(0x0200AC78U);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC78U)) return;
                l_0200ac78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC60U, 4, true) + CPUTiming.FetchCycles(0x0200AC80U, 1, true);
                ctx.R0 = 10;
                {
                    uint val0 = ctx.R4;
                    uint val1 = val0 + 0x00000000;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R1 = val1;
                }
                ctx.R2 = 0;
                ctx.N = (ctx.R2 & 0x80000000UL) > 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02006050U, true);
                ctx.R14 = 0x0200AC83;
                Recomp.PushActiveCall(0x0200AC82U);
                Funcs.FUN_02006050(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC82U)) return;
                l_0200ac82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC80U, 6, true);
                // As in FUN_0200ABE0, R5 holds the FUN_02006050 result until its sign picks the
                // return value.
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200AC98U);
                ctx.R0 = 34694852;
                {
                    uint val0 = ctx.R4;
                    uint val1 = val0 + 0x00000000;
                    ctx.C = val1 < val0;
                    ctx.V = ((val0 ^ val1) & (0x00000000 ^ val1) & 0x80000000UL) > 0;
                    ctx.R1 = val1;
                }
                ctx.R2 = 1;
                ctx.N = (ctx.R2 & 0x80000000UL) > 0;
                ctx.Z = ctx.R2 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02003808U, true);
                ctx.R14 = 0x0200AC8F;
                Recomp.PushActiveCall(0x0200AC8EU);
                Funcs.FUN_02003808(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200AC8EU)) return;
                l_0200ac8e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC80U, 3, true);
                // 8 is kept for a negative R5; any other value falls through to 2.
                ctx.R0 = 8;
                {
                    uint val1 = (ctx.R5 - 0x00000000);
                    ctx.N = (val1 & 0x80000000UL) > 0;
                    ctx.Z = val1 == 0;
                    ctx.C = ctx.R5 >= 0x00000000;
                    ctx.V = ((ctx.R5 ^ 0x00000000) & (ctx.R5 ^ val1) & 0x80000000UL) > 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0200AC96U, true);
                        goto l_0200ac96;
                    }
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC80U, 1, true);
                ctx.R0 = 2;
                ctx.N = (ctx.R0 & 0x80000000UL) > 0;
                ctx.Z = ctx.R0 == 0;
                l_0200ac96:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0200AC80U, 1, true);
                {
                    uint sp = ctx.R13;
                    // Restores R4–R6 and pops the return address; the check below matches the
                    // first exit's.
                    ctx.R4 = Memory.Read32(sp);
                    ctx.R5 = Memory.Read32(sp + 4);
                    ctx.R6 = Memory.Read32(sp + 8);
                    target = Memory.Read32(sp + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 4, false);
                    ctx.R13 = sp + 0x00000010;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                    if ((target & 0xFFFFFFFE) != tail) {
                        switch (target & 0xFFFFFFFE)
                        {
                            case 33598566:
                                goto l_0200ac66;
                            case 33598614:
                                goto l_0200ac96;
                        }
                        if ((target & 0xFFFFFFFE) - 33598550u < 70u) throw Recomp.JumpError("FUN_0200AC54", 0x0200AC96U, target);
                        var retw = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retw, tail);
                    }
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 1u) << 5), 0xFF);
            }
            /// <summary>
            /// Returns in R0 the word found 4 bytes past a fixed address, with no stack frame and
            /// no calls.
            /// </summary>
            public static void FUN_0200AC9C(RecompContext ctx)
            {
                Recomp.NoteEntry(33598620);
                uint tail = ctx.R14 & 0xFFFFFFFE;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0200AC80U, 2, true) + CPUTiming.FetchCycles(0x0200ACA0U, 1, true);
                Recomp.NoteBlock(ctx, 0x0200AC9CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0200AC9CU);
                // Charges a word read at 0x0200ACA4; the fixed address then becomes the base of
                // the load.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0200ACA4U);
                ctx.R0 = 34694828;
                ctx.R0 = Loads.Word(ctx.R0 + 4);
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xFFFFFFFE) != tail) {
                    // The in-method range here is 0x0200AC9E up to 0x0200ACA8. Example: target
                    // 0x0200ACA0 gives 33598624 - 33598622 = 2 < 10 and throws.
                    if ((target & 0xFFFFFFFE) - 33598622u < 10u) throw Recomp.JumpError("FUN_0200AC9C", 0x0200ACA0U, target);
                    var retw = ctx.R14; Recomp.IndirectJump(ctx, target); Recomp.TailJump(ctx, retw, tail);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }
    }
}
