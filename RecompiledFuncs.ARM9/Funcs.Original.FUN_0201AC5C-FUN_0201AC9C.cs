using System.Buffers.Binary;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    [SuppressMessage("ReSharper", "InconsistentNaming")]
    [SuppressMessage("ReSharper", "UseRawString")]
    [SuppressMessage("ReSharper", "RedundantUnsafeContext")]
    public static partial class Funcs {
        public static partial class Original {
            // entrypoint: 0x0201AC5C
            public static void FUN_0201AC5C(RecompContext ctx) {
                Recomp.NoteEntry(0x0201AC5C);
                // Caller's return address with the Thumb bit cleared; the exit paths compare the
                // popped target against it to tell a plain return from a jump elsewhere.
                uint mdevRsId = ctx.R14 & 0xFFFF_FFFE;
                // When an unwind is being resumed, execution re-enters at the continuation after
                // the call or at a loop label instead of repeating the prologue.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201AC7A)) goto L_0201AC7A;
                    if (Recomp.TakePendingResume(0x0201AC82)) goto L_0201AC82;
                    if (Recomp.TakePendingResume(0x0201AC96)) goto L_0201AC96;
                }
                // 0201ac5c	push	{r4-r7, lr}
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x0201AC40, 2, true) + CPUTiming.FetchCycles(0x0201AC60, 6, true);
                Recomp.NoteBlock(ctx, 0x0201AC5C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AC5C);
                // Emulates push {r4-r7, lr}: five words go below the stack pointer, lowest
                // register at the lowest address, and the R14 saved at offset 16 is what the
                // epilogue later loads as the return target.
                uint r13 = ctx.R13;
                uint r13v2 = r13 - 20;
                Memory.Write32(r13v2 + 0, ctx.R4);
                Memory.Write32(r13v2 + 4, ctx.R5);
                Memory.Write32(r13v2 + 8, ctx.R6);
                Memory.Write32(r13v2 + 12, ctx.R7);
                Memory.Write32(r13v2 + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13v2, 5, true);
                ctx.R13 = r13 - 20;

                // 0201ac5e	sub	sp, sp, #0x1c
                ctx.R13 = ctx.R13 - 28;

                // R7 becomes the frame pointer for the 28-byte local area: [R7] holds the callback
                // and [R7+24] a copy of SP, and the epilogue rebuilds SP from R7 rather than from
                // SP itself.
                ctx.R7 = ctx.R13;
                // 0201ac62	mov	r4, r1
                ctx.R4 = ctx.R1;
                // 0201ac64	mov	r6, r2
                ctx.R6 = ctx.R2;
                // 0201ac66	str	r3, [r7]
                Memory.Write32(ctx.R7, ctx.R3);
                {
                    // cmp r3, #0: only Z is tested next, so a zero callback address goes straight
                    // to the epilogue without touching any element.
                    uint rn = ctx.R3;
                    uint op2v3 = 0;
                    uint result = rn - op2v3;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = rn >= op2v3;
                    ctx.V = (int)((rn ^ op2v3) & (rn ^ result)) < 0;
                }
                // 0201ac68	cmp	r3, #0
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC96, true);
                    goto L_0201AC96;
                }
                // Nonzero callback: compute the end pointer R5 = R0 + count * stride. Example:
                // base 0x1000, count 3, stride 8 gives R5 = 0x1018.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AC60, 7, true);
                ctx.R1 = ctx.R13;
                Memory.Write32(ctx.R7 + 24, ctx.R1);
                ctx.R1 = ctx.R4;
                {
                    // uint multiplication wraps modulo 2^32, so an oversized count times stride
                    // gives a truncated product without any error.
                    uint op2v7 = ctx.R6 * ctx.R1;
                    ctx.R1 = op2v7;
                }
                ctx.R5 = ctx.R0 + ctx.R1;
                {
                    // Second guard: a zero count also exits before the loop, because the loop body
                    // runs before its counter is tested.
                    uint rn = ctx.R4;
                    uint op2v9 = 0;
                    uint result = rn - op2v9;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = rn >= op2v9;
                    ctx.V = (int)((rn ^ op2v9) & (rn ^ result)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC96, true);
                    goto L_0201AC96;
                }
            // Loop head and resume point. Each pass steps R5 back by one stride before the call,
            // so with the example above the callback sees 0x1010, 0x1008, then 0x1000.
            L_0201AC7A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AC60, 3, true) + CPUTiming.FetchCycles(0x0201AC80, 1, true);
                Recomp.NoteBlock(ctx, 0x0201AC7A);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AC7A);
                {
                    uint source;
                    source = ctx.R5;
                    uint op2 = ctx.R6;
                    ctx.R5 = source - op2;
                }
                // The callback address is reloaded from the frame on each pass because the callee
                // may overwrite R1-R3 under the ARM calling convention, while the counter, pointer
                // and stride live in R4-R6.
                ctx.R1 = Loads.Word(ctx.R7);
                {
                    // adds r0, r5, #0 copies the element pointer into R0 as the callback's
                    // argument; adding zero leaves C and V clear.
                    uint rn = ctx.R5;
                    uint op2v15 = 0;
                    uint result = rn + op2v15;
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0;
                    ctx.C = result < rn;
                    ctx.V = (int)((rn ^ result) & (op2v15 ^ result)) < 0;
                    ctx.R0 = result;
                }
                // blx through R1: R14 is set to 0x0201AC83, the continuation address with bit 0
                // set for Thumb, and the target is looked up and invoked as a host method.
                uint jumpTarget1v0;
                jumpTarget1v0 = ctx.R1;
                ctx.R14 = 0x0201AC83;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget1v0, (jumpTarget1v0 & 1) != 0);
                ctx.R14 = 0x0201AC83;
                Recomp.LookupFunc(jumpTarget1v0)(ctx);
                // If the callee started an unwind that does not resume here, control returns at
                // once; otherwise execution falls into the continuation at 0x0201AC82.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0201AC82)) return;
            L_0201AC82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201AC80, 2, true);
                // subs r4, #1 counts down the remaining elements and the loop repeats until R4
                // reaches zero, so a count of 3 yields exactly three calls.
                uint r4v1 = ctx.R4;
                uint op2v22 = 1;
                uint result2 = r4v1 - op2v22;
                ctx.N = ((int)result2) < 0;
                ctx.Z = result2 == 0;
                ctx.C = r4v1 >= op2v22;
                ctx.V = (int)((r4v1 ^ op2v22) & (r4v1 ^ result2)) < 0;
                ctx.R4 = result2;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201AC7A, true);
                    goto L_0201AC7A;
                }
                // Epilogue: SP is rebuilt as R7 + 28, which drops the local area, then pop {r4-r7,
                // pc} restores the saved registers and loads the return target.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201AC80, 3, true);
                ctx.R13 = ctx.R7;
                ctx.R13 = ctx.R13 + 28;
                {
                    uint Rn = ctx.R13;
                    uint addr = Rn;
                    ctx.R4 = Memory.Read32(addr);
                    ctx.R5 = Memory.Read32(addr + 4);
                    ctx.R6 = Memory.Read32(addr + 8);
                    ctx.R7 = Memory.Read32(addr + 12);
                    // This is the R14 value pushed at entry; it decides where control goes next.
                    var targetSpecial0 = Memory.Read32(addr + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                    ctx.R13 = Rn + 20;
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(targetSpecial0, (targetSpecial0 & 1) != 0);
                        // A target other than the caller's return address is dispatched, and a
                        // known label of this function is jumped to directly.
                        if ((targetSpecial0 & ~1u) != mdevRsId) {
                            switch (targetSpecial0 & ~1u) {
                                case 0x0201AC7A:
                                    goto L_0201AC7A;
                                case 0x0201AC82:
                                    goto L_0201AC82;
                                case 0x0201AC96:
                                    goto L_0201AC96;
                            }
                            // Unsigned subtraction makes this single test cover 0x0201AC5E through
                            // 0x0201AC9B, because lower addresses wrap to large values; a target
                            // there that is not a known label raises JumpError.
                            if ((targetSpecial0 & ~1u) - 0x201AC5E < 62) {
                                throw Recomp.JumpError(nameof(FUN_0201AC5C), 0x0201AC8A, targetSpecial0);
                            }

                            // Targets outside the function go to Recomp.IndirectJump, and TailJump
                            // then receives the R14 captured before that call along with this
                            // function's return address.
                            uint r14v3 = ctx.R14;
                            Recomp.IndirectJump(ctx, targetSpecial0);
                            Recomp.TailJump(ctx, r14v3, mdevRsId);
                        }
                        // CPSR bit 5 is the Thumb flag. It is set from bit 0 of the return address
                        // so execution continues in the state the return address encodes.
                        ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((targetSpecial0 & 1) << 5), 0xFF);
                        return;
                    }
                }
            // Exit path for a zero callback or zero count, also a resume point. It repeats the
            // epilogue, and the while loop lets a popped target equal to this same label run it
            // again through continue.
            L_0201AC96:
                uint targetSpecial;
                while (true) {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201AC80, 3, true);
                    ctx.R13 = ctx.R7;
                    ctx.R13 = ctx.R13 + 28;
                    {
                        uint Rn = ctx.R13;
                        uint addr = Rn;
                        ctx.R4 = Memory.Read32(addr);
                        ctx.R5 = Memory.Read32(addr + 4);
                        ctx.R6 = Memory.Read32(addr + 8);
                        ctx.R7 = Memory.Read32(addr + 12);
                        targetSpecial = Memory.Read32(addr + 16);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                        ctx.R13 = Rn + 20;
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(targetSpecial, (targetSpecial & 1) != 0);
                            if ((targetSpecial & ~1u) == mdevRsId) {
                                break;
                            }

                            switch (targetSpecial & ~1u) {
                                case 0x0201AC7A:
                                    goto L_0201AC7A;
                                case 0x0201AC82:
                                    goto L_0201AC82;
                                case 0x0201AC96:
                                    continue;
                            }
                            if ((targetSpecial & ~1u) - 0x201AC5E < 62) {
                                throw Recomp.JumpError(nameof(FUN_0201AC5C), 0x0201AC9A, targetSpecial);
                            }

                            uint r14v3 = ctx.R14;
                            Recomp.IndirectJump(ctx, targetSpecial);
                            Recomp.TailJump(ctx, r14v3, mdevRsId);
                        }
                    }
                    // After an outside target has been passed to IndirectJump and TailJump the
                    // loop ends, and the CPSR write below still runs with the popped target's
                    // Thumb bit.
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((targetSpecial & 1) << 5), 0xFF);
            }

            // entrypoint: 0x0201AC9C
            public static void FUN_0201AC9C(RecompContext ctx) {
                Recomp.NoteEntry(0x0201AC9C);
                // Return address with bit 0 cleared, compared at the bx lr below to recognise an
                // ordinary return.
                uint mdevRsId = ctx.R14 & 0xFFFF_FFFE;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x0201ACAE)) goto L_0201ACAE;
                    if (Recomp.TakePendingResume(0x0201ACB8)) goto L_0201ACB8;
                    if (Recomp.TakePendingResume(0x0201ACD0)) goto L_0201ACD0;
                }
                // 0201ac9c	push	{r3, r4, r5, r6}
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x0201AC80, 2, true) + CPUTiming.FetchCycles(0x0201ACA0, 6, true);
                Recomp.NoteBlock(ctx, 0x0201AC9C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201AC9C);
                // push {r3-r6}: no link register is saved because this routine makes no calls and
                // returns through the unchanged R14.
                uint r13 = ctx.R13;
                uint r13v2 = r13 - 16;
                Memory.Write32(r13v2 + 0, ctx.R3);
                Memory.Write32(r13v2 + 4, ctx.R4);
                Memory.Write32(r13v2 + 8, ctx.R5);
                Memory.Write32(r13v2 + 12, ctx.R6);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13v2, 4, true);
                ctx.R13 = r13 - 16;

                // 0201ac9e	mov	r1, r0
                ctx.R1 = ctx.R0;
                // 0201aca0	add	r1, #0x6a
                ctx.R1 = ctx.R1 + 106;
                // 0201aca2	ldrb	r1, [r1]
                ctx.R1 = Memory.Read8(ctx.R1);
                // 0201aca4	mov	r3, #0x10
                ctx.R3 = 16;
                // 0201aca6	ldr	r2, [r0, #0x60]
                ctx.R2 = Loads.Word(ctx.R0 + 96);
                {
                    // R3 is the amount taken off the source start: it stays 16 when the byte at
                    // offset 0x6A is nonzero and becomes 0 when that byte is zero.
                    uint rn = ctx.R1;
                    ctx.Z = rn == 0;
                }
                // 0201aca8	cmp	r1, #0
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ACAE, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ACA0, 1, true);
                    // 0201acaa	bne	0x201acae
                    // 0201acac	movs	r3, #0
                    ctx.R3 = 0;
                }
                // 0201acae	ldr	r1, [r0, #0x18]
            L_0201ACAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ACA0, 5, true);
                // Source start R3 = [R0+0x18] + [R0+0x60] - R3. Example: words 0x2000 and 0x40
                // with the flag byte set give 0x2040 - 16 = 0x2030.
                ctx.R1 = Loads.Word(ctx.R0 + 24);
                // 0201acb0	mov	r4, #0xf
                ctx.R4 = 15;
                // 0201acb2	add	r1, r1, r2
                ctx.R1 = ctx.R1 + ctx.R2;
                // 0201acb4	sub	r3, r1, r3
                ctx.R3 = ctx.R1 - ctx.R3;
                // 0201acb6	movs	r1, #1
                ctx.R1 = 1;
            // Per-bit loop with R4 running from 15 down to 0, also a resume point; the mask at
            // offset 0x68 is reloaded on each pass.
            L_0201ACB8:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ACA0, 4, true) + CPUTiming.FetchCycles(0x0201ACC0, 3, true);
                Recomp.NoteBlock(ctx, 0x0201ACB8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0201ACB8);
                // 0201acb8	mov	r5, r0
                ctx.R5 = ctx.R0;
                // 0201acba	add	r5, #0x68
                ctx.R5 = ctx.R5 + 104;
                // 0201acbc	ldrh	r6, [r5]
                ctx.R6 = Loads.Halfword(ctx.R5);
                // adds r5, r1, #0 copies the constant 1; adding zero cannot carry, so C ends up
                // false.
                uint left10 = ctx.R1;
                uint right10 = 0;
                uint result10 = left10 + right10;
                ctx.C = result10 < left10;
                // 0201acbe	adds	r5, r1, #0
                ctx.R5 = result10;
                // 0201acc0	lsl	r5, r4
                ctx.R5 = Shifter.LSL(ctx.R5, ctx.R4 & 0xFF);
                // 0201acc2	tst	r5, r6
                {
                    // R5 now holds 1 << R4, so tst checks bit R4 of the mask; only Z is needed for
                    // the branch.
                    uint result11 = ctx.R5 & ctx.R6;
                    ctx.Z = result11 == 0;
                }
                // 0201acc4	beq	0x201acd0
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ACD0, true);
                } else {
                    // For a set bit the source pointer first drops by 4, and the word there goes
                    // to slot R0 + 0x1C + 4 * bit. Example: mask 0x0005 with source start S fills
                    // offset 0x24 (bit 2) from S-4, then offset 0x1C (bit 0) from S-8.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ACC0, 5, true);
                    ctx.R3 = ctx.R3 - 4;
                    ctx.R5 = ctx.R4 << 2;
                    ctx.R6 = Loads.Word(ctx.R3);
                    ctx.R5 = ctx.R0 + ctx.R5;
                    Memory.Write32(ctx.R5 + 28, ctx.R6);
                }
            // Loop tail, also a resume point: subs/bpl repeats while the decremented R4 is not
            // negative, so bits 15 through 0 are each visited once and the loop ends when R4
            // becomes -1.
            L_0201ACD0:
                while (true) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0201ACC0, 2, true);
                    uint r4v1 = ctx.R4;
                    uint r4v2 = r4v1 - 1;
                    ctx.N = ((int)r4v2) < 0;
                    // 0201acd0	subs	r4, #1
                    ctx.R4 = r4v2;
                    // 0201acd2	bpl	0x201acb8
                    if (!ctx.N) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201ACB8, true);
                        goto L_0201ACB8;
                    }
                    // R2 still holds the word from offset 0x60, since the loop never writes it, so
                    // [R0+0x14] receives [R0+0x18] + [R0+0x60], the source start before the flag
                    // adjustment; R0 is then replaced by the word at offset 0x54 as the return
                    // value.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0201ACC0, 6, true);
                    ctx.R1 = Loads.Word(ctx.R0 + 24);
                    uint r1v1 = ctx.R1;
                    uint op2v26 = ctx.R2;
                    uint r1v2 = r1v1 + op2v26;
                    ctx.N = ((int)r1v2) < 0;
                    ctx.Z = r1v2 == 0;
                    ctx.C = r1v2 < r1v1;
                    ctx.V = (int)((r1v1 ^ r1v2) & (op2v26 ^ r1v2)) < 0;
                    // 0201acd4	ldr	r1, [r0, #0x18]
                    // 0201acd6	adds	r1, r1, r2
                    ctx.R1 = r1v2;
                    // 0201acd8	str	r1, [r0, #0x14]
                    Memory.Write32(ctx.R0 + 20, ctx.R1);
                    // 0201acda	ldr	r0, [r0, #0x54]
                    ctx.R0 = Loads.Word(ctx.R0 + 84);
                    {
                        // 0201acdc	pop	{r3, r4, r5, r6}
                        uint Rn = ctx.R13;
                        // pop {r3-r6} reads back the four words pushed at entry in the same order,
                        // leaving SP as it was on entry.
                        uint addr = Rn;
                        ctx.R3 = Memory.Read32(addr);
                        ctx.R4 = Memory.Read32(addr + 4);
                        ctx.R5 = Memory.Read32(addr + 8);
                        ctx.R6 = Memory.Read32(addr + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                        ctx.R13 = Rn + 16;
                        {
                            // 0201acde	bx	lr
                            var targetSpecial = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(targetSpecial, (targetSpecial & 1) != 0);
                            // R14 is never changed in this routine, so this normally matches the
                            // entry return address and leaves through the break.
                            if ((targetSpecial & ~1u) == mdevRsId) {
                                break;
                            }

                            switch (targetSpecial & ~1u) {
                                case 0x0201ACAE:
                                    goto L_0201ACAE;
                                case 0x0201ACB8:
                                    goto L_0201ACB8;
                                case 0x0201ACD0:
                                    goto L_0201ACD0;
                            }
                            // The range covers 0x0201AC9E through 0x0201ACDF; an unknown target
                            // inside it raises JumpError, while targets outside it go through
                            // IndirectJump and TailJump.
                            if ((targetSpecial & ~1u) - 0x201AC9E < 66) {
                                throw Recomp.JumpError(nameof(FUN_0201AC9C), 0x0201ACDE, targetSpecial);
                            }

                            uint r14v3 = ctx.R14;
                            Recomp.IndirectJump(ctx, targetSpecial);
                            Recomp.TailJump(ctx, r14v3, mdevRsId);
                        }
                    }
                    break;
                }
                // The Thumb bit in CPSR is taken from bit 0 of R14, matching the state that the bx
                // lr target encodes.
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
