/*
 * Runs one ARM7 routine against a RecompContext register set, charging cycles to the Scheduler per
 * block and servicing due events at block starts. After saving R4–R11 and R14 and opening a
 * 60-byte frame, it fills stack slots with addresses derived from fixed words, then loops over
 * 16-bit entries indexed by R9. Each pass calls FUN_037FA5A0 for entry addresses, reads and
 * rewrites halfwords, and may bump counters reached through the word at 58695628. The loop ends
 * once the index read from R7+4 equals the halfword through stack slot 16, after which two
 * optional follow-up calls run. Every call site records a resume address so an unwinding scheduler
 * can re-enter at the matching label, and the epilogue treats its popped R14 as either a normal
 * return, a jump back into this routine, or an indirect jump.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static NTRModern.ARM7.Memory;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;
using static LibRecomp.ARM7.CPUTiming;

#nullable disable
#pragma warning disable CS0164, CS0162, CS0219

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Arguments and results travel only through ctx registers and emulated memory; R0–R3
            /// carry call arguments and R0 the callee result, and the routine returns nothing of
            /// its own beyond restored callee-saved registers.
            /// </summary>
            public static void FUN_037F9B20(RecompContext ctx)
            {
                NoteEntry(58694432u);
                // Bit 0 of R14 marks a Thumb caller, so it is cleared here to give the plain
                // return address the epilogue compares against to detect a normal return.
                uint returnAddress = ctx.R14 & 4294967294u;
                // When a resume is pending, each TakePendingResume probe matches one label's
                // address and jumps straight there, skipping the prologue. This is only sound
                // because the saved registers and the local frame are still on the emulated stack
                // from the earlier, interrupted entry.
                if (HasPendingResume)
                {
                    if (TakePendingResume(58694600u))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(58694708u))
                    {
                        goto L1;
                    }
                    if (TakePendingResume(58694732u))
                    {
                        goto L2;
                    }
                    if (TakePendingResume(58694744u))
                    {
                        goto L3;
                    }
                    if (TakePendingResume(58694756u))
                    {
                        goto L4;
                    }
                    if (TakePendingResume(58694768u))
                    {
                        goto L5;
                    }
                    if (TakePendingResume(58694992u))
                    {
                        goto L6;
                    }
                    if (TakePendingResume(58695032u))
                    {
                        goto L7;
                    }
                    if (TakePendingResume(58695056u))
                    {
                        goto L8;
                    }
                    if (TakePendingResume(58695072u))
                    {
                        goto L9;
                    }
                    if (TakePendingResume(58695128u))
                    {
                        goto L10;
                    }
                    if (TakePendingResume(58695208u))
                    {
                        goto L11;
                    }
                    if (TakePendingResume(58695220u))
                    {
                        goto L12;
                    }
                    if (TakePendingResume(58695280u))
                    {
                        goto L13;
                    }
                    if (TakePendingResume(58695320u))
                    {
                        goto L14;
                    }
                    if (TakePendingResume(58695324u))
                    {
                        goto L15;
                    }
                    if (TakePendingResume(58695364u))
                    {
                        goto L16;
                    }
                    if (TakePendingResume(58695372u))
                    {
                        goto L17;
                    }
                    if (TakePendingResume(58695408u))
                    {
                        goto L18;
                    }
                    if (TakePendingResume(58695480u))
                    {
                        goto L19;
                    }
                    if (TakePendingResume(58695488u))
                    {
                        goto L20;
                    }
                    if (TakePendingResume(58695508u))
                    {
                        goto L21;
                    }
                    if (TakePendingResume(58695528u))
                    {
                        goto L22;
                    }
                    if (TakePendingResume(58695568u))
                    {
                        goto L23;
                    }
                    if (TakePendingResume(58695580u))
                    {
                        goto L24;
                    }
                    if (TakePendingResume(58695584u))
                    {
                        goto L25;
                    }
                    if (TakePendingResume(58695616u))
                    {
                        goto L26;
                    }
                }
                // Each block adds its cycle cost before running, and HandleEvents is called only
                // once the running total reaches the next scheduled event, so long-running loops
                // still let timed events fire.
                Scheduler.Cycles += 110L;
                NoteBlock(ctx, 58694432u);
                if (Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58694432u);
                }
                // Pushes R4–R11 and R14 as nine words at R13-36 upward, lowest register at the
                // lowest address, matching the pop order used by the epilogue at L26.
                uint r13 = ctx.R13;
                uint stackAddress = r13 - 36u;
                Write32(stackAddress, ctx.R4);
                Write32(stackAddress + 4u, ctx.R5);
                Write32(stackAddress + 8u, ctx.R6);
                Write32(stackAddress + 12u, ctx.R7);
                Write32(stackAddress + 16u, ctx.R8);
                Write32(stackAddress + 20u, ctx.R9);
                Write32(stackAddress + 24u, ctx.R10);
                Write32(stackAddress + 28u, ctx.R11);
                Write32(stackAddress + 32u, ctx.R14);
                // SequentialSaving returns the discount for the nine sequential stores, which is
                // taken back off the block's flat cycle charge.
                Cycles -= CPUTiming.SequentialSaving(stackAddress, 9);
                ctx.R13 = r13 - 36u;
                // Opens 60 bytes of locals above the saved registers; slots at R13+0 through
                // R13+56 are all offsets from this new stack pointer, and the epilogue adds the
                // same 60 back before popping.
                ctx.R13 = ctx.R13 - 60u;
                // R3 becomes the word the pointer at 58695628 points to; R6 = R3+836 and R7 =
                // R3+1244 are kept for the whole routine as bases for halfword fields.
                ctx.R0 = Word(58695628u);
                ctx.R2 = Word(58695632u);
                ctx.R3 = Word(ctx.R0);
                ctx.R1 = 1u;
                ctx.R0 = ctx.R3 + 1536u;
                // Only bit 0 of the halfword at R3+1684 is kept in R4; it gates the optional block
                // at L431 and the follow-up work at L21, until L21 reuses R4.
                ctx.R4 = Halfword(ctx.R0 + 148u);
                ctx.R6 = ctx.R3 + 836u;
                // Stores the value 1 as a halfword at the address held in the word at 58695632,
                // before any of the loop work.
                Write16(ctx.R2, (ushort)ctx.R1);
                ctx.R1 = Halfword(ctx.R6 + 12u);
                ctx.R0 = ctx.R3 + 220u;
                uint result = ctx.R1;
                ctx.Z = result == 0;
                ctx.R7 = ctx.R0 + 1024u;
                // Only when the halfword at R6+12 is zero is the halfword at R2+68 copied to
                // R2+74; both conditional steps test the same Z flag, so they run together or not
                // at all.
                if (ctx.Z)
                {
                    Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R2 + 68u);
                }
                ctx.R4 = ctx.R4 & 1u;
                if (ctx.Z)
                {
                    Write16(ctx.R2 + 74u, (ushort)ctx.R0);
                }
                // Precomputes addresses into stack slots from four fixed words, here W1 at
                // 58695636, W2 at 58695644, W3 at 58695640 and W4 at 58695648: slot 36 = W1-4, R11
                // = W1-112, slot 40 = W1+436, slot 20 = W3-340, slot 16 = W1-68, slot 44 = W2-41,
                // slot 48 = W2+61, slot 52 = W4-36, slot 56 = W2+1808.
                ctx.R0 = Word(58695636u);
                ctx.R0 = ctx.R0 - 4u;
                Write32(ctx.R13 + 36u, ctx.R0);
                ctx.R0 = Word(58695636u);
                ctx.R11 = ctx.R0 - 112u;
                ctx.R0 = ctx.R0 + 436u;
                Write32(ctx.R13 + 40u, ctx.R0);
                ctx.R0 = Word(58695640u);
                ctx.R0 = ctx.R0 - 340u;
                Write32(ctx.R13 + 20u, ctx.R0);
                ctx.R0 = Word(58695636u);
                ctx.R0 = ctx.R0 - 68u;
                Write32(ctx.R13 + 16u, ctx.R0);
                ctx.R0 = Word(58695644u);
                ctx.R0 = ctx.R0 - 41u;
                Write32(ctx.R13 + 44u, ctx.R0);
                ctx.R0 = Word(58695644u);
                ctx.R0 = ctx.R0 + 61u;
                Write32(ctx.R13 + 48u, ctx.R0);
                ctx.R0 = Word(58695648u);
                ctx.R0 = ctx.R0 - 36u;
                Write32(ctx.R13 + 52u, ctx.R0);
                ctx.R0 = Word(58695644u);
                ctx.R0 = ctx.R0 + 1808u;
                Write32(ctx.R13 + 56u, ctx.R0);
            // Loop head, reached on first entry and from L20 after each processed entry.
            L0:
                Scheduler.Cycles += 16L;
                NoteBlock(ctx, 58694600u);
                if (Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 58694600u);
                }
                ctx.R0 = Word(ctx.R13 + 16u);
                // R9 is the current index read from R7+4 and R10 the target halfword read through
                // slot 16; when they match there is nothing left to process and control leaves the
                // loop at L21.
                ctx.R9 = Halfword(ctx.R7 + 4u);
                ctx.R10 = Halfword(ctx.R0);
                uint result2 = ctx.R9 - ctx.R10;
                ctx.Z = result2 == 0;
                if (ctx.Z)
                {
                    Cycles += 4L;
                    goto L21;
                }
                // Reads the halfword at W1+96 twice, as R0 and then R2, and compares the two
                // unsigned values, while R1 and R3 both receive the halfword at the address in
                // slot 20.
                Scheduler.Cycles += 54L;
                ctx.R0 = Word(58695636u);
                ctx.R1 = Word(ctx.R13 + 20u);
                ctx.R0 = Halfword(ctx.R0 + 96u);
                ctx.R3 = Halfword(ctx.R1);
                ctx.R1 = Word(58695636u);
                ctx.R2 = Halfword(ctx.R1 + 96u);
                ctx.R1 = Word(ctx.R13 + 20u);
                uint result3 = ctx.R0;
                uint result4 = ctx.R2;
                uint result5 = result3 - result4;
                ctx.Z = result5 == 0;
                ctx.C = result3 >= result4;
                ctx.R1 = Halfword(ctx.R1);
                // Both branches store (halfword from slot 20 << 12) | (smaller of the two reads >>
                // 4) in slot 4, because the second read is used only when the first one is
                // greater. Example: slot-20 halfword 3 and reads 0x130 then 0x120 give (3 << 12) |
                // 0x12 = 0x3012.
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = ctx.R1 << 12;
                }
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = ctx.R0 | ctx.R2 >> 4;
                }
                if (ctx.C && !ctx.Z)
                {
                    Write32(ctx.R13 + 4u, ctx.R0);
                }
                if (!ctx.C || ctx.Z)
                {
                    ctx.R1 = ctx.R3 << 12;
                }
                if (!ctx.C || ctx.Z)
                {
                    ctx.R0 = ctx.R1 | ctx.R0 >> 4;
                }
                if (!ctx.C || ctx.Z)
                {
                    Write32(ctx.R13 + 4u, ctx.R0);
                }
                // FUN_027EAD30 is called only when W2-41 <= R9 <= W2, unsigned. With W2 = 1000,
                // indexes 959 through 1000 trigger the call and anything outside that window skips
                // it.
                ctx.R0 = Word(ctx.R13 + 44u);
                uint result6 = ctx.R9;
                uint result7 = ctx.R0;
                uint num = result6 - result7;
                ctx.N = (int)(num) < 0;
                ctx.Z = num == 0;
                ctx.C = result6 >= result7;
                ctx.V = ((int)((result6 ^ result7) & (result6 ^ num)) < 0);
                uint result8;
                uint result9;
                uint num2;
                if (!ctx.C)
                {
                    Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 8L;
                    ctx.R0 = Word(58695644u);
                    result8 = ctx.R9;
                    result9 = ctx.R0;
                    num2 = result8 - result9;
                    ctx.N = (int)(num2) < 0;
                    ctx.Z = num2 == 0;
                    ctx.C = result8 >= result9;
                    ctx.V = ((int)((result8 ^ result9) & (result8 ^ num2)) < 0);
                    if (ctx.C && !ctx.Z)
                    {
                        Cycles += 4L;
                    }
                    else
                    {
                        Scheduler.Cycles += 2L;
                        Scheduler.Cycles += 22L;
                        ctx.R14 = 58694708u;
                        PushActiveCall(58694708u);
                        FUN_027EAD30(ctx);
                        PopActiveCall();
                        if (IsUnwinding && !TryResumeAt(58694708u))
                        {
                            return;
                        }
                    }
                }
            L1:
                Scheduler.Cycles += 12L;
                // Slot 24 keeps R9*2, the byte offset of the current 16-bit entry, and R8 becomes
                // the entry address: 16384 + 75497472 + R9*2. For R9 = 5, R8 = 75513866.
                ctx.R0 = ctx.R9 << 1;
                Write32(ctx.R13 + 24u, ctx.R0);
                ctx.R0 = ctx.R0 + 16384u;
                ctx.R8 = ctx.R0 + 75497472u;
                ctx.R0 = ctx.R8 + 2u;
                // Four FUN_037FA5A0 calls follow in sequence: on R8+2, then on that result plus 2,
                // then on the second result plus 4, then on R8+14. The first result is kept in R5
                // and the others go to slots 28, 32 and 12, so the middle two calls depend on the
                // previous one.
                Scheduler.Cycles += 4L;
                ctx.R14 = 58694732u;
                PushActiveCall(58694732u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58694732u))
                {
                    return;
                }
            // R5 keeps the first call's result; it is read as a halfword address here and is
            // written back with the new index at L6 and L20.
            L2:
                Scheduler.Cycles += 6L;
                ctx.R5 = ctx.R0;
                ctx.R0 = ctx.R5 + 2u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58694744u;
                PushActiveCall(58694744u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58694744u))
                {
                    return;
                }
            L3:
                Scheduler.Cycles += 6L;
                // Slot 28 holds the second result, the address that receives the packed slot-4
                // value at L5.
                Write32(ctx.R13 + 28u, ctx.R0);
                ctx.R0 = ctx.R0 + 4u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58694756u;
                PushActiveCall(58694756u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58694756u))
                {
                    return;
                }
            L4:
                Scheduler.Cycles += 6L;
                // Slot 32 holds the third result, whose halfword gives the entry length used to
                // advance R9.
                Write32(ctx.R13 + 32u, ctx.R0);
                ctx.R0 = ctx.R8 + 14u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58694768u;
                PushActiveCall(58694768u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58694768u))
                {
                    return;
                }
            L5:
                Scheduler.Cycles += 80L;
                // Slot 12 holds the fourth result, whose halfword feeds the multiply at L12.
                Write32(ctx.R13 + 12u, ctx.R0);
                ctx.R0 = Word(ctx.R13 + 24u);
                // Bit 9 of the halfword at R5 is moved to bit 10 and ORed into the halfword at the
                // entry address (base + slot 24), so only that bit can be added and no bit is
                // cleared. The shift left and right by 16 leaves the value unchanged.
                ctx.R1 = Halfword(ctx.R5);
                ctx.R0 = ctx.R0 + 75497472u;
                ctx.R2 = ctx.R0 + 16384u;
                ctx.R1 = ctx.R1 << 1;
                ctx.R1 = ctx.R1 & 1024u;
                ctx.R0 = Halfword(ctx.R2);
                ctx.R1 = ctx.R1 << 16;
                ctx.R0 = ctx.R0 | ctx.R1 >> 16;
                Write16(ctx.R2, (ushort)ctx.R0);
                // The packed value from slot 4 is stored as a halfword, so only its low 16 bits
                // reach the address in slot 28.
                ctx.R1 = Word(ctx.R13 + 4u);
                ctx.R0 = Word(ctx.R13 + 28u);
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Word(ctx.R13 + 32u);
                ctx.R1 = Halfword(ctx.R0);
                // The next index is R9 + ceil((R1 + 2*R9... computed as ((R1 + R9*2 + 15) >> 2) <<
                // 1 in halfword units. Example: R1 = 10, R9 = 3 gives 10+6+15 = 31, 31 >> 2 = 7,
                // so R9 = 14.
                ctx.R0 = ctx.R1 + (ctx.R9 << 1);
                ctx.R0 = ctx.R0 + 15u;
                ctx.R0 = ctx.R0 >> 2;
                ctx.R9 = ctx.R0 << 1;
                uint result10 = ctx.R9;
                uint result11 = 4016u;
                // Indexes at or above 4016 wrap by subtracting half the halfword at R6+154.
                // Example: R9 = 4020 with that halfword 4000 gives 4020 - 2000 = 2020.
                ctx.C = result10 >= result11;
                if (ctx.C)
                {
                    Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R6 + 154u);
                }
                if (ctx.C)
                {
                    ctx.R9 = ctx.R9 - (ctx.R0 >> 1);
                }
                // If the length halfword R1 exceeds slot 48 (W2+61), the entry is treated as
                // oversized: the index jumps to R10, the low half of the word at 58695652 is
                // stored at R8, the counter halfword at R6+180 is incremented, and control goes to
                // L7.
                ctx.R0 = Word(ctx.R13 + 48u);
                uint result12 = ctx.R1;
                uint result13 = ctx.R0;
                uint result14 = result12 - result13;
                ctx.Z = result14 == 0;
                ctx.C = result12 >= result13;
                if (ctx.C && !ctx.Z)
                {
                    Cycles += 2L;
                    ctx.R0 = Word(58695652u);
                }
                if (ctx.C && !ctx.Z)
                {
                    ctx.R9 = ctx.R10;
                }
                if (ctx.C && !ctx.Z)
                {
                    Write16(ctx.R8, (ushort)ctx.R0);
                }
                if (ctx.C && !ctx.Z)
                {
                    Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R6 + 180u);
                }
                if (ctx.C && !ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (ctx.C && !ctx.Z)
                {
                    Write16(ctx.R6 + 180u, (ushort)ctx.R0);
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L7;
                }
                Scheduler.Cycles += 6L;
                // The check below runs only when the R4 flag is set and the new index R9 differs
                // from R10; otherwise control goes to L7.
                uint r = ctx.R4;
                ctx.Z = r == 0;
                uint result15;
                if (!ctx.Z)
                {
                    result15 = ctx.R9 - ctx.R10;
                    ctx.Z = result15 == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L7;
                }
                Scheduler.Cycles += 34L;
                // R0 is the address of the entry at the new index; when it is below slot 52
                // (W4-36) the byte at offset 6 is read, masked to 255. At or above that limit the
                // address is first moved back by the halfword at R6+154 and the full halfword at
                // offset 6 is read without masking.
                ctx.R3 = Word(ctx.R13 + 52u);
                ctx.R2 = ctx.R9 << 1;
                ctx.R0 = ctx.R2 + 16384u;
                ctx.R0 = ctx.R0 + 75497472u;
                uint result16 = ctx.R0;
                uint result17 = ctx.R3;
                ctx.C = result16 >= result17;
                if (!ctx.C)
                {
                    Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R0 + 6u);
                }
                ctx.R2 = ctx.R2 + 75497472u;
                ctx.R2 = ctx.R2 + 16384u;
                if (ctx.C)
                {
                    Cycles += 2L;
                    ctx.R3 = Halfword(ctx.R6 + 154u);
                }
                if (!ctx.C)
                {
                    ctx.R0 = ctx.R0 & 255u;
                }
                if (ctx.C)
                {
                    ctx.R0 = ctx.R0 - ctx.R3;
                }
                ctx.R2 = Halfword(ctx.R2);
                if (ctx.C)
                {
                    Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R0 + 6u);
                }
                // If any of bits 10–14 of the halfword at the new entry are set, control falls
                // into L6. If none are set, L6 is reached only when R0 is neither 10 nor 20, or
                // when R1 exceeds slot 56 (W2+1808); otherwise control goes to L7.
                uint r2 = ctx.R2 & 31744u;
                ctx.Z = r2 == 0;
                uint num3;
                uint num4;
                uint num5;
                uint result18;
                uint result19;
                if (!ctx.Z)
                {
                    Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    num3 = ctx.R0 - 10u;
                    ctx.Z = num3 == 0;
                    if (!ctx.Z)
                    {
                        num4 = ctx.R0 - 20u;
                        ctx.Z = num4 == 0;
                    }
                    if (!ctx.Z)
                    {
                        Cycles += 4L;
                    }
                    else
                    {
                        Scheduler.Cycles += 8L;
                        ctx.R0 = Word(ctx.R13 + 56u);
                        num5 = ctx.R1;
                        result19 = ctx.R0;
                        result18 = num5 - result19;
                        ctx.Z = result18 == 0;
                        ctx.C = num5 >= result19;
                        if (!ctx.C || ctx.Z)
                        {
                            Cycles += 4L;
                            goto L7;
                        }
                    }
                }
            // Increments the halfword counter at R6+180, stores the low half of the word at
            // 58695652 at R8, writes the low 16 bits of R10 to both R7+4 and the address in R5,
            // then leaves the loop at L21.
            L6:
                Scheduler.Cycles += 24L;
                ctx.R0 = Halfword(ctx.R6 + 180u);
                ctx.R1 = Word(58695652u);
                ctx.R0 = ctx.R0 + 1u;
                Write16(ctx.R6 + 180u, (ushort)ctx.R0);
                ctx.R0 = ctx.R10 << 16;
                Write16(ctx.R8, (ushort)ctx.R1);
                ctx.R0 = ctx.R0 >> 16;
                Write16(ctx.R7 + 4u, (ushort)ctx.R0);
                Write16(ctx.R5, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
                goto L21;
            L7:
                Scheduler.Cycles += 10L;
                // The low 4 bits of the halfword at R8 select the handling: 12 continues here, and
                // any other value goes to L18 with those bits still in R0.
                ctx.R0 = Halfword(ctx.R8);
                ctx.R0 = ctx.R0 & 15u;
                uint num6 = ctx.R0;
                uint num7 = 12u;
                uint num8 = num6 - num7;
                ctx.N = (int)(num8) < 0;
                ctx.Z = num8 == 0;
                ctx.C = num6 >= num7;
                ctx.V = ((int)((num6 ^ num7) & (num6 ^ num8)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L18;
                }
                Scheduler.Cycles += 4L;
                ctx.R0 = ctx.R8 + 12u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695056u;
                PushActiveCall(58695056u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695056u))
                {
                    return;
                }
            L8:
                Scheduler.Cycles += 10L;
                // Slot 8 keeps the halfword returned through FUN_037FA5A0 on R8+12; its bit 11 is
                // tested at L9.
                ctx.R0 = Halfword(ctx.R0);
                Write32(ctx.R13 + 8u, ctx.R0);
                ctx.R0 = ctx.R8 + 34u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695072u;
                PushActiveCall(58695072u);
                FUN_037FA5A0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695072u))
                {
                    return;
                }
            L9:
                Scheduler.Cycles += 12L;
                // R10 is replaced by the halfword reached through R8+34, and it is compared with
                // the halfword at R7. The V flag set here is not read afterwards.
                ctx.R10 = Halfword(ctx.R0);
                ctx.R0 = Halfword(ctx.R7);
                uint num9 = ctx.R0;
                uint result20 = ctx.R10;
                uint num10 = num9 - result20;
                ctx.Z = num10 == 0;
                ctx.V = ((int)((num9 ^ result20) & (num9 ^ num10)) < 0);
                uint num11;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    // Only when the halfwords match and bit 11 of slot 8 is set does the word at
                    // (pointer at 58695628)+1408 increment by 1, the low half of the word at
                    // 58695652 go to R8, and control skip to L16. In every other case control
                    // continues at L10.
                    Scheduler.Cycles += 22L;
                    ctx.R0 = Word(ctx.R13 + 8u);
                    num11 = ctx.R0 & 2048u;
                    ctx.N = (int)(num11) < 0;
                    ctx.Z = num11 == 0;
                    ctx.C = false;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = Word(58695628u);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R1 = Word(ctx.R0);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = Word(ctx.R1 + 1408u);
                    }
                    if (!ctx.Z)
                    {
                        ctx.R0 = ctx.R0 + 1u;
                    }
                    if (!ctx.Z)
                    {
                        Write32(ctx.R1 + 1408u, ctx.R0);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 2L;
                        ctx.R0 = Word(58695652u);
                    }
                    if (!ctx.Z)
                    {
                        Write16(ctx.R8, (ushort)ctx.R0);
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                        goto L16;
                    }
                }
            L10:
                Scheduler.Cycles += 24L;
                // R0 is reloaded with the word through the pointer at 58695628 and is kept as the
                // base for the calls at L11 and L13.
                ctx.R0 = Word(58695628u);
                ctx.R0 = Word(ctx.R0);
                ctx.R1 = ctx.R0 + 768u;
                ctx.R2 = Halfword(ctx.R1 + 58u);
                // Shifting the halfword left 24 then right 31 isolates its bit 7; a halfword of
                // 0x80 gives 1. C receives bit 6, though only Z is used next.
                ctx.R2 = ctx.R2 << 24;
                uint num12 = ctx.R2 >> 31;
                ctx.N = (int)(num12) < 0;
                ctx.Z = num12 == 0;
                ctx.C = (ctx.R2 & 1073741824u) != 0;
                ctx.R2 = num12;
                // Control continues only when bit 7 is clear and the halfword at base+768+76
                // equals 64; any other combination goes to L16.
                if (ctx.Z)
                {
                    Cycles += 2L;
                    ctx.R1 = Halfword(ctx.R1 + 76u);
                }
                uint result21;
                uint r3;
                uint result22;
                if (ctx.Z)
                {
                    result21 = ctx.R1;
                    r3 = 64u;
                    result22 = result21 - r3;
                    ctx.N = (int)(result22) < 0;
                    ctx.Z = result22 == 0;
                    ctx.C = result21 >= r3;
                    ctx.V = ((int)((result21 ^ r3) & (result21 ^ result22)) < 0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L16;
                }
                Scheduler.Cycles += 8L;
                // A zero halfword at R11 (W1-112) sends control to L15.
                ctx.R1 = Halfword(ctx.R11);
                uint result23 = ctx.R1;
                uint result24 = 0u;
                uint result25 = result23 - result24;
                ctx.N = (int)(result25) < 0;
                ctx.Z = result25 == 0;
                ctx.C = result23 >= result24;
                ctx.V = ((int)((result23 ^ result24) & (result23 ^ result25)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L15;
                }
                Scheduler.Cycles += 12L;
                // With bit 15 of the halfword at W1 set, control drops into L11. When it is clear,
                // bit 15 of the halfword at slot 36 (W1-4) decides: set goes to L15 and clear
                // continues into L11.
                ctx.R1 = Word(58695636u);
                ctx.R1 = Halfword(ctx.R1);
                uint r4 = ctx.R1 & 32768u;
                ctx.N = (int)(r4) < 0;
                ctx.Z = r4 == 0;
                ctx.C = false;
                uint result26;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 12L;
                    ctx.R1 = Word(ctx.R13 + 36u);
                    ctx.R1 = Halfword(ctx.R1);
                    result26 = ctx.R1 & 32768u;
                    ctx.N = (int)(result26) < 0;
                    ctx.Z = result26 == 0;
                    ctx.C = false;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                        goto L15;
                    }
                }
            L11:
                Scheduler.Cycles += 6L;
                // FUN_037FDE80 receives base + 1636, where base is the word loaded through
                // 58695628 at L10.
                ctx.R0 = ctx.R0 + 612u;
                ctx.R0 = ctx.R0 + 1024u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695220u;
                PushActiveCall(58695220u);
                FUN_037FDE80(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695220u))
                {
                    return;
                }
            L12:
                Scheduler.Cycles += 38L;
                // Multiplies the halfword through slot 12 by the word at 58695656 into a 64-bit
                // product, with R12 as the low word and R8 as the high word.
                ctx.R0 = Word(ctx.R13 + 12u);
                ctx.R3 = 0u;
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = Word(58695656u);
                ctx.R2 = 1000u;
                Scheduler.Cycles += 2L + CPUTiming.UnsignedMultiply(ctx.R0);
                ulong num13 = (ulong)ctx.R1 * (ulong)ctx.R0;
                ctx.R12 = (uint)(num13);
                ctx.R8 = (uint)(num13 >> 32);
                // R3 is zero, so both multiply-accumulate steps add 0 × operand to R8 and leave
                // the high word unchanged; only their cycle costs are charged.
                ctx.R0 = ctx.R3;
                Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R0);
                uint r5 = ctx.R1 * ctx.R0 + ctx.R8;
                ctx.R8 = r5;
                // Together these lines form the 64-bit product shifted right by 6, with the low
                // word in R0 and the high word in R1. Example: a product of 6400 gives R0 = 100
                // and R1 = 0. R2 = 1000 and R3 = 0 complete the arguments to FUN_037FB4E4.
                ctx.R0 = ctx.R12 >> 6;
                ctx.R1 = Word(58695656u);
                ctx.R12 = ctx.R3;
                Scheduler.Cycles += 2L + CPUTiming.Multiply(ctx.R1);
                uint r6 = ctx.R12 * ctx.R1 + ctx.R8;
                ctx.R8 = r6;
                ctx.R1 = ctx.R8 >> 6;
                ctx.R0 = ctx.R0 | ctx.R8 << 26;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695280u;
                PushActiveCall(58695280u);
                FUN_037FB4E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695280u))
                {
                    return;
                }
            L13:
                Scheduler.Cycles += 26L;
                // Stack slot 0 gets zero before the call. FUN_037FB4E4's 64-bit result moves up
                // one register to R1:R2, R3 takes the word at 58695660, and R0 again becomes base
                // + 1636 for FUN_037FDD9C.
                ctx.R2 = 0u;
                Write32(ctx.R13, ctx.R2);
                ctx.R2 = ctx.R1;
                ctx.R1 = ctx.R0;
                ctx.R0 = Word(58695628u);
                ctx.R3 = Word(58695660u);
                ctx.R0 = Word(ctx.R0);
                ctx.R0 = ctx.R0 + 612u;
                ctx.R0 = ctx.R0 + 1024u;
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695320u;
                PushActiveCall(58695320u);
                FUN_037FDD9C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695320u))
                {
                    return;
                }
            L14:
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 4L;
                goto L16;
            L15:
                Scheduler.Cycles += 28L;
                // R10 takes the word at 58695652, and its low half is stored at W4, at slot 40's
                // address (W1+436), at W3 and at R8, so all four halfwords end up equal.
                ctx.R1 = Word(58695652u);
                ctx.R0 = Word(58695648u);
                ctx.R10 = ctx.R1;
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Word(ctx.R13 + 40u);
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = Word(58695640u);
                Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R1;
                Write16(ctx.R8, (ushort)ctx.R0);
            L16:
                Scheduler.Cycles += 4L;
                // Stores R10 at R7. Depending on the path, R10 is either the value read through
                // R8+34 at L9 or the word set at L15; the halfword at R7 is compared at L9 on
                // later passes. FUN_037FA5C8 is then called.
                Write16(ctx.R7, (ushort)ctx.R10);
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695372u;
                PushActiveCall(58695372u);
                FUN_037FA5C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695372u))
                {
                    return;
                }
            L17:
                Scheduler.Cycles += 18L;
                // Keeps only the low 16 bits of the result. When bit 0 is set, the word at
                // (pointer at 58695628)+1408+44 is incremented by 1; the increment steps share one
                // Z test.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint r7 = ctx.R0 & 1u;
                ctx.Z = r7 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Word(58695628u);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R1 = Word(ctx.R0);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Word(ctx.R1 + 1452u);
                }
                if (!ctx.Z)
                {
                    ctx.R0 = ctx.R0 + 1u;
                }
                if (!ctx.Z)
                {
                    Write32(ctx.R1 + 1452u, ctx.R0);
                }
                Scheduler.Cycles += 4L;
                goto L20;
            L18:
                Scheduler.Cycles += 4L;
                // Reached with R0 holding the low 4 bits of the entry halfword. Only the value 13
                // gets the extra check; any other value goes to L20 with the entry left unchanged.
                uint num14 = ctx.R0 - 13u;
                ctx.Z = num14 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L20;
                }
                Scheduler.Cycles += 24L;
                ctx.R0 = Word(58695628u);
                ctx.R0 = Word(ctx.R0);
                ctx.R0 = ctx.R0 + 768u;
                // The same bit 7 and equals-64 test as at L10 is applied to the base+768 fields,
                // and any mismatch goes to L20.
                ctx.R1 = Halfword(ctx.R0 + 58u);
                ctx.R1 = ctx.R1 << 24;
                uint num15 = ctx.R1 >> 31;
                ctx.Z = num15 == 0;
                ctx.R1 = num15;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R0 = Halfword(ctx.R0 + 76u);
                }
                uint num16;
                if (ctx.Z)
                {
                    num16 = ctx.R0 - 64u;
                    ctx.Z = num16 == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L20;
                }
                Scheduler.Cycles += 8L;
                // A zero halfword at R11 leads straight to L19. A nonzero one reaches L19 only
                // while bit 15 of the halfword at W1 is clear; otherwise control goes to L20.
                ctx.R0 = Halfword(ctx.R11);
                uint num17 = ctx.R0;
                ctx.Z = num17 == 0;
                uint num18;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 12L;
                    ctx.R0 = Word(58695636u);
                    ctx.R0 = Halfword(ctx.R0);
                    num18 = ctx.R0 & 32768u;
                    ctx.Z = num18 == 0;
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += 4L;
                        goto L20;
                    }
                }
            L19:
                Scheduler.Cycles += 6L;
                // Overwrites the entry halfword at R8 with the low half of the word at 58695652.
                ctx.R0 = Word(58695652u);
                Write16(ctx.R8, (ushort)ctx.R0);
            L20:
                Scheduler.Cycles += 10L;
                // Writes the advanced index R9, cut to 16 bits, to both R7+4 and the address in
                // R5, then loops back to L0. R9 is the next position to process, so the loop ends
                // only when it reaches R10.
                ctx.R0 = ctx.R9 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Write16(ctx.R7 + 4u, (ushort)ctx.R0);
                Write16(ctx.R5, (ushort)ctx.R0);
                Scheduler.Cycles += 4L;
                goto L0;
            L21:
                Scheduler.Cycles += 4L;
                // When the flag R4 from the prologue is zero, the follow-up through FUN_027EBBB8
                // is skipped.
                uint r8 = ctx.R4;
                uint r9 = 0u;
                uint result27 = r8 - r9;
                ctx.N = (int)(result27) < 0;
                ctx.Z = result27 == 0;
                ctx.C = r8 >= r9;
                ctx.V = ((int)((r8 ^ r9) & (r8 ^ result27)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L25;
                }
                Scheduler.Cycles += 10L;
                // R4 now holds the halfword at the address in the word at 58695664, taken before
                // FUN_037FA5C8 runs, so the halfword can be checked for a change made during the
                // call.
                ctx.R5 = Word(58695664u);
                ctx.R4 = Halfword(ctx.R5);
                Scheduler.Cycles += 4L;
                ctx.R14 = 58695528u;
                PushActiveCall(58695528u);
                FUN_037FA5C8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695528u))
                {
                    return;
                }
            L22:
                Scheduler.Cycles += 6L;
                // A zero result, or a halfword at R5 that changed across the call, goes to L25.
                ctx.R0 = ctx.R0 << 16;
                uint result28 = ctx.R0 >> 16;
                ctx.Z = result28 == 0;
                ctx.R1 = result28;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L25;
                }
                Scheduler.Cycles += 8L;
                ctx.R0 = Halfword(ctx.R5);
                uint result29 = ctx.R4;
                uint result30 = ctx.R0;
                uint result31 = result29 - result30;
                ctx.Z = result31 == 0;
                ctx.C = result29 >= result30;
                ctx.V = ((int)((result29 ^ result30) & (result29 ^ result31)) < 0);
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L25;
                }
                Scheduler.Cycles += 4L;
                // Bit 1 of the result takes priority and selects 128. Otherwise bit 0 selects 256
                // at L23, and with neither bit set control goes to L25.
                uint r10 = ctx.R1 & 2u;
                ctx.N = (int)(r10) < 0;
                ctx.Z = r10 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 4L;
                    ctx.R0 = 128u;
                    Scheduler.Cycles += 4L;
                    goto L24;
                }
            L23:
                Scheduler.Cycles += 4L;
                uint r11 = ctx.R1 & 1u;
                ctx.N = (int)(r11) < 0;
                ctx.Z = r11 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                    goto L25;
                }
                Scheduler.Cycles += 2L;
                ctx.R0 = 256u;
            L24:
                Scheduler.Cycles += 2L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 58695584u;
                PushActiveCall(58695584u);
                FUN_027EBBB8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(58695584u))
                {
                    return;
                }
            L25:
                Scheduler.Cycles += 16L;
                // Compares the halfword at the address in the word at 58695668 with the halfword 6
                // bytes below it; only a mismatch calls FUN_037F84F4 with R0 = 0 and R1 = 15.
                ctx.R0 = Word(58695668u);
                ctx.R1 = Halfword(ctx.R0);
                ctx.R0 = Halfword(ctx.R0 - 6u);
                uint result32 = ctx.R1;
                uint result33 = ctx.R0;
                uint result34 = result32 - result33;
                ctx.N = (int)(result34) < 0;
                ctx.Z = result34 == 0;
                ctx.C = result32 >= result33;
                ctx.V = ((int)((result32 ^ result33) & (result32 ^ result34)) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 4L;
                }
                else
                {
                    Scheduler.Cycles += 6L;
                    ctx.R0 = 0u;
                    ctx.R1 = 15u;
                    Scheduler.Cycles += 4L;
                    ctx.R14 = 58695616u;
                    PushActiveCall(58695616u);
                    FUN_037F84F4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(58695616u))
                    {
                        return;
                    }
                }
            L26:
                uint stackPointer;
                uint result35;
                uint address;
                uint r14;
                uint returnAddress2;
                do
                {
                    // Epilogue: drops the 60-byte frame, pops R4–R11 and R14 in the order the
                    // prologue pushed them, and charges the jump cost for the popped R14 with bit
                    // 0 as the Thumb flag.
                    Scheduler.Cycles += 8L;
                    ctx.R13 = ctx.R13 + 60u;
                    stackPointer = ctx.R13;
                    result35 = stackPointer;
                    address = result35;
                    ctx.R4 = Read32(address);
                    ctx.R5 = Read32(address + 4u);
                    ctx.R6 = Read32(address + 8u);
                    ctx.R7 = Read32(address + 12u);
                    ctx.R8 = Read32(address + 16u);
                    ctx.R9 = Read32(address + 20u);
                    ctx.R10 = Read32(address + 24u);
                    ctx.R11 = Read32(address + 28u);
                    ctx.R14 = Read32(address + 32u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 9);
                    ctx.R13 = stackPointer + 36u;
                    r14 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1u) != 0);
                    // A popped R14 equal to the entry return address is the normal exit and goes
                    // to L27.
                    if ((r14 & 4294967294u) == returnAddress)
                    {
                        goto L27;
                    }
                    // Any other return address that matches a resume label of this routine jumps
                    // back into the body at that label, split by comparisons into small switches.
                    returnAddress2 = r14 & 4294967294u;
                    if (returnAddress2 <= 58695364u)
                    {
                        if (returnAddress2 <= 58695032u)
                        {
                            if (returnAddress2 <= 58694708u)
                            {
                                switch (returnAddress2)
                                {
                                case 58694600u:
                                    goto L0;
                                case 58694708u:
                                    goto L1;
                                }
                                // Each of these break statements sits after its switch, so it
                                // leaves the do-while loop; an unmatched address then reaches the
                                // range check below.
                                break;
                            }
                            switch (returnAddress2)
                            {
                            case 58694992u:
                                goto L6;
                            case 58695032u:
                                goto L7;
                            }
                            break;
                        }
                        if (returnAddress2 <= 58695208u)
                        {
                            switch (returnAddress2)
                            {
                            case 58695128u:
                                goto L10;
                            case 58695208u:
                                goto L11;
                            }
                            break;
                        }
                        switch (returnAddress2)
                        {
                        case 58695324u:
                            goto L15;
                        case 58695364u:
                            goto L16;
                        }
                        break;
                    }
                    if (returnAddress2 <= 58695508u)
                    {
                        if (returnAddress2 <= 58695480u)
                        {
                            switch (returnAddress2)
                            {
                            case 58695408u:
                                goto L18;
                            case 58695480u:
                                goto L19;
                            }
                            break;
                        }
                        switch (returnAddress2)
                        {
                        case 58695488u:
                            goto L20;
                        case 58695508u:
                            goto L21;
                        }
                        break;
                    }
                    if (returnAddress2 <= 58695580u)
                    {
                        switch (returnAddress2)
                        {
                        case 58695568u:
                            goto L23;
                        case 58695580u:
                            goto L24;
                        }
                        break;
                    }
                    // An address equal to the L26 resume point repeats the whole epilogue, which
                    // is what the do-while condition tests.
                    if (returnAddress2 == 58695584u)
                    {
                        goto L25;
                    }
                }
                while (returnAddress2 == 58695616u);
                // An unmatched address between 58694434 and 58695627 lies inside this routine but
                // has no label, so JumpError is thrown instead of jumping.
                if ((r14 & 4294967294u) - 58694434u < 1194u)
                {
                    throw JumpError("FUN_037F9B20", 58695624u, r14);
                }
                // Any address outside that range is handed to IndirectJump, and TailJump then
                // continues with the saved R14 against the entry return address.
                uint r15 = ctx.R14;
                IndirectJump(ctx, r14);
                TailJump(ctx, r15, returnAddress);
            // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, and leaves every other
            // CPSR bit unchanged, so execution continues in the caller's instruction set.
            L27:
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (ctx.R14 & 1u) << 5, 255);
            }
        }
    }
}
