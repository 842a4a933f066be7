/*
 * Sends the low 24 bits of R0 as three single-byte halfword writes and then reads R1 bytes into
 * the buffer at R2, polling bit 7 (0x80) of a halfword before each transfer. FUN_038026C8 pushes
 * R1–R7 and LR, leaves through static_1_03802758 when R1 is 0, and otherwise runs the send phase.
 * It then hands off to FUN_03802744, which calls static_1_03802736 once per byte except the last;
 * that function calls back into FUN_03802744, so the loop is mutual calls. The last byte is read
 * after a 0x8100 write and a call to FUN_03802768. State passes only through ctx registers and the
 * 8-word stack frame, which the final pop in FUN_03802744 or static_1_03802758 takes down.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Loads;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        // Original entry: 0x038026C8
        public static void FUN_038026C8(RecompContext ctx)
        {
            NoteEntry(58730184u);
            // Entry return address with bit 0 cleared; TailJump compares against it after the
            // calls below.
            var local_lr_24 = ctx.R14 & ~1u;

            if (HasPendingResume)
            {
                // A pending resume jumps straight into one of the three polling loops, skipping
                // the setup before it, so ctx must already hold the registers that loop reads.
                if (TakePendingResume(0x038026F0)) goto L_038026F0;
                if (TakePendingResume(0x0380270A)) goto L_0380270A;
                if (TakePendingResume(0x03802724)) goto L_03802724;
            }

            // Each block adds a fixed cycle cost and runs HandleEvents for its address once Cycles
            // reaches NextEvent.
            NTRModern.ARM7.Scheduler.Cycles += 8;

            NoteBlock(ctx, 0x038026C8);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x038026C8);
            // 38026C8:	stmdb r13!, {r1, r2, r3, r4, r5, r6, r7, lr}
            {
                var ctx_r13_1 = ctx.R13;
                // Full-descending push: the frame starts 0x20 below SP, with R1 at the lowest word
                // and LR at offset 28, where the pops later find it.
                var addr_38026c8_2 = (uint)(ctx_r13_1) - 0x20;
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2, ctx.R1);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 4, ctx.R2);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 8, ctx.R3);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 12, ctx.R4);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 16, ctx.R5);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 20, ctx.R6);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 24, ctx.R7);
                NTRModern.ARM7.Memory.Write32(addr_38026c8_2 + 28, ctx.R14);
                // The eight stores are sequential, so the amount CPUTiming.SequentialSaving
                // reports is taken back off the cycle count.
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(addr_38026c8_2), 8);
                ctx.R13 = ctx_r13_1 - 0x20;
            }
            // 38026CC:	mov r5, r2
            ctx.R5 = ctx.R2;
            // 38026D0:	subs r2, r1, #1
            {
                var ctx_r1_3 = ctx.R1;
                var ctx_r2_4 = 0x1u;
                // R2 = R1 − 1. This is the count minus one and is replaced below before it is
                // used.
                var ctx_r1_3_2_result = (uint)(ctx_r1_3 - ctx_r2_4);
                ctx.N = (int)(((uint)(ctx_r1_3_2_result) >> 31) & 1) != 0;
                ctx.Z = ((uint)(ctx_r1_3_2_result)) == 0;
                ctx.C = ((uint)(ctx_r1_3) >= (uint)(ctx_r2_4));
                // V is set only when the operands differ in sign and the result's sign differs
                // from R1's; for example 0x80000000 − 1 = 0x7FFFFFFF sets V.
                if ((((ctx_r1_3 ^ ctx_r2_4) & (ctx_r1_3 ^ ctx_r1_3_2_result)) & (1 << 31)) != 0)
                    ctx.V = true;
                else
                    ctx.V = false;
                ;
            }
            // 38026D4:	ble 38026EC
            // branch condition
            if (ctx.C == false)
            {
                // Taken only when R1 is 0, because unsigned 0 − 1 is the only case that clears C
                // (0 − 1 = 0xFFFFFFFF). That path pops the frame and returns without any transfer.
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var tmp_l38026d4_5 = ctx.R14;
                Funcs.static_1_03802758(ctx);
                TailJump(ctx, (tmp_l38026d4_5), local_lr_24);
                return;
            }
            NTRModern.ARM7.Scheduler.Cycles += 34;
            // 38026D8:	mov r2, #0xff, 16
            ctx.R2 = 0xff;
            // R2 = 0x00FF0000, a mask for bits 16–23 of R0.
            ctx.R2 = ctx.R2 << 16;
            // 38026DC:	and r3, r0, r2
            ctx.R3 = ctx.R0;
            // R3 keeps bits 16–23 of R0 in place.
            ctx.R3 = ctx.R3 & ctx.R2;
            // 38026E0:	and r2, r0, r2, lsr #8
            ctx.R2 = ctx.R2 >> 8;
            // The mask shifted right by 8 is 0x0000FF00, so R2 keeps bits 8–15 of R0.
            ctx.R2 = ctx.R2 & ctx.R0;
            // 38026E4:	mov r4, r3, lsr #16
            ctx.R4 = ctx.R3 >> 16;
            // 38026E8:	mov r3, r13
            ctx.R3 = ctx.R13;
            // 38026F0:	mov r0, r0, lsl #24
            ctx.R0 = ctx.R0 << 24;
            // 38026F4:	strh r4, [r3]
            NTRModern.ARM7.Memory.Write16(ctx.R3, (ushort)(ctx.R4));
            // 38026F8:	mov r2, r2, lsr #8
            ctx.R2 = ctx.R2 >> 8;
            // 38026FC:	strh r2, [r3, #2]
            NTRModern.ARM7.Memory.Write16(ctx.R3 + 2, (ushort)(ctx.R2));
            // 3802700:	mov r0, r0, lsr #24
            ctx.R0 = ctx.R0 >> 24;
            // 3802704:	strh r0, [r3, #4]
            NTRModern.ARM7.Memory.Write16(ctx.R3 + 4, (ushort)(ctx.R0));
            // 3802708:	ldr r3, [pc, #0xf4]
            ctx.R3 = Word((58730336 /* 0x03802760 */));
            // 380270C:	mov r0, #0x80
            ctx.R0 = 0x80;
            // Example for R0 = 0x00123456: the halfwords at SP, SP+2 and SP+4 now hold 0x12, 0x34
            // and 0x56. They overwrite the saved R1 slot and the low half of the saved R2 slot, so
            // the final pop restores R1 and R2 from these values. A resume here needs R3 to hold
            // the polled address and R0 to hold 0x80.
            L_038026F0:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x038026F0);
                // The event check runs on every poll, so scheduled events keep firing while this
                // waits.
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x038026F0);
                // 38026F0:	ldrh r2, [r3]
                ctx.R2 = (uint)(Halfword(ctx.R3));
                // 38026E4:	tst r2, r0
                {
                    var ctx_r0_15 = ctx.R0;
                    var ctx_r2_16 = ctx.R2;
                    var ctx_r2_17 = (uint)((ctx_r2_16) & (ctx_r0_15));
                    ctx.Z = ((uint)(ctx_r2_17)) == 0;
                }
                // 38026E8:	beq 380270C
                // branch condition
                if (ctx.Z)
                {
                    // Leaves once bit 7 of the polled halfword is clear.
                    break;
                }
                // Each extra poll costs 4 more cycles.
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // 3802710:	mov r0, #0x89, 8
            ctx.R0 = 0x89;
            // 0x89 << 8 = 0x8900, written to the halfword that was just polled.
            ctx.R0 = ctx.R0 << 8;
            // 3802714:	strh r0, [r3]
            NTRModern.ARM7.Memory.Write16(ctx.R3, (ushort)(ctx.R0));
            // 3802718:	ldr r3, [pc, #0xe4]
            ctx.R3 = Word((58730340 /* 0x03802764 */));
            // 380271C:	mov r0, #3
            ctx.R0 = 0x3;
            // 3802720:	strh r0, [r3]
            NTRModern.ARM7.Memory.Write16(ctx.R3, (ushort)(ctx.R0));
            // 3802724:	mov r4, #0
            ctx.R4 = 0x0;
            // 3802728:	mov r0, r13
            ctx.R0 = ctx.R13;
            // 380272C:	sub r2, r3, #2
            {
                var ctx_r3_29 = ctx.R3;
                var ctx_r2_30 = 0x2;
                // R2 points to the halfword two bytes below R3, which the next loop polls before
                // each write to R3.
                ctx.R2 = (uint)(ctx_r3_29 - ctx_r2_30);
                ;
            }
            // 3802730:	mov r7, #0x80
            ctx.R7 = 0x80;
            // Sends the three bytes saved on the stack, in order, each one after waiting for bit 7
            // of the halfword at R2 to clear.
            L_0380270A:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x0380270A);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x0380270A);
                // 380270A:	ldrh r6, [r2]
                ctx.R6 = (uint)(Halfword(ctx.R2));
                // 38026FE:	tst r6, r7
                {
                    var ctx_r7_32 = ctx.R7;
                    var ctx_r6_33 = ctx.R6;
                    var ctx_r6_34 = (uint)((ctx_r6_33) & (ctx_r7_32));
                    ctx.Z = ((uint)(ctx_r6_34)) == 0;
                }
                // 3802702:	bne 3802724
                // branch condition
                if (ctx.Z)
                {
                    // Bit 7 clear: send the next byte.
                    NTRModern.ARM7.Scheduler.Cycles += 18;
                    // 3802706:	ldrh r6, [r0, r4, lsl #1]
                    ctx.R6 = ctx.R4 << 1;
                    // Index R4 = 0, 1, 2 reads SP, SP+2, SP+4, so bits 16–23 of the original R0 go
                    // out first and bits 0–7 go out last.
                    ctx.R6 = (uint)(Halfword(ctx.R0 + ctx.R6));
                    // 380270A:	add r4, r4, #1
                    ctx.R4 = (uint)(ctx.R4 + 1);
                    // 380270E:	mov r6, r6, lsl #24
                    ctx.R6 = ctx.R6 << 24;
                    // 3802712:	mov r6, r6, lsr #24
                    ctx.R6 = ctx.R6 >> 24;
                    // 3802716:	strh r6, [r3]
                    NTRModern.ARM7.Memory.Write16(ctx.R3, (ushort)(ctx.R6));
                    // 380271A:	cmp r4, #3
                    {
                        var ctx_r4_40 = ctx.R4;
                        var ctx_r4_41 = 0x3u;
                        // Only N and V are updated. The break condition N == V means R4 ≥ 3 as a
                        // signed value, so R4 going 1, 2, 3 ends the loop after the third byte.
                        var ctx_r4_40_42_result = (uint)(ctx_r4_40 - ctx_r4_41);
                        ctx.N = (int)(((uint)(ctx_r4_40_42_result) >> 31) & 1) != 0;
                        if ((((ctx_r4_40 ^ ctx_r4_41) & (ctx_r4_40 ^ ctx_r4_40_42_result)) & (1 << 31)) != 0)
                            ctx.V = true;
                        else
                            ctx.V = false;
                        ;
                        // 380271E:	bge 3802738
                        // branch condition
                        if (ctx.N == ctx.V)
                        {
                            break;
                        }
                        NTRModern.ARM7.Scheduler.Cycles += 4;
                    }
                }
                else
                {
                    // Bit 7 still set: poll again without sending.
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
            }
            NTRModern.ARM7.Scheduler.Cycles += 6;
            // 3802722:	ldr r3, [pc, #0xb4]
            ctx.R3 = Word((58730336 /* 0x03802760 */));
            // 3802726:	mov r0, #0x80
            ctx.R0 = 0x80;
            // Waits for bit 7 of the first polled halfword to clear again before the read phase.
            L_03802724:
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x03802724);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802724);
                // 3802724:	ldrh r2, [r3]
                ctx.R2 = (uint)(Halfword(ctx.R3));
                // 38026FE:	tst r2, r0
                {
                    var ctx_r0_47 = ctx.R0;
                    var ctx_r2_48 = ctx.R2;
                    var ctx_r2_49 = (uint)((ctx_r2_48) & (ctx_r0_47));
                    ctx.Z = ((uint)(ctx_r2_49)) == 0;
                }
                // 3802702:	bne 3802724
                // branch condition
                if (ctx.Z)
                {
                    break;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }
            // Read-loop setup: R4 = 0 is the index, R3 = R1 − 1 is taken while R1 still holds the
            // count, R0 is the polled address, and R2 = 0. For R1 = 3, R3 becomes 2.
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // 3802732:	mov r4, #0
            ctx.R4 = 0x0;
            // 2382734:	sub r3, r1, #1
            ctx.R3 = (uint)(ctx.R1 - 1);
            // 2382738:	ldr r0, [pc, #0x90]
            ctx.R0 = Word((58730336 /* 0x03802760 */));
            // 238273C:	adds r2, r4, #0
            {
                var ctx_r2_54 = ctx.R4;
                var ctx_r2_55 = 0x0u;
                var ctx_r2_56 = (uint)(ctx_r2_54 + ctx_r2_55);
                // C is computed as an unsigned carry out (sum smaller than an operand); 0 + 0
                // gives C false and V false. N and Z are not updated here.
                ctx.C = ((uint)(ctx_r2_56) < (uint)(ctx_r2_54));
                if ((((ctx_r2_54 ^ ctx_r2_56) & (ctx_r2_55 ^ ctx_r2_56)) & (1 << 31)) != 0)
                    ctx.V = true;
                else
                    ctx.V = false;
                ctx.R2 = (uint)(ctx_r2_56);
                ;
            }
            // 3802740:	movs r1, #0x80
            {
                var ctx_r1_58 = 0x80u;
                // 0x80 gives N false and Z false; C and V keep the values from the add above.
                ctx.N = (((int)(ctx_r1_58)) < 0);
                ctx.Z = ctx_r1_58 == 0;
                ctx.R1 = (uint)(ctx_r1_58);
                ;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;

            var tmp_l3802740_59 = ctx.R14;
            // FUN_03802744 receives R0, R1, R2, R3, R4 and R5 as set up above and finishes the
            // function, including the pop and the return.
            Funcs.FUN_03802744(ctx);
            TailJump(ctx, (tmp_l3802740_59), local_lr_24);
        }
        // Original entry: 0x03802736
        public static void static_1_03802736(RecompContext ctx)
        {
            NoteEntry(58730294u);
            // A pending resume at 0x03802738 skips the zero write and goes straight to polling.
            if (!HasPendingResume || !TakePendingResume(0x03802738))
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;

                NoteBlock(ctx, 0x03802736);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802736);
                // 3802736:	strh r2, [r0, #2]
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)(ctx.R2));
            }
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x03802738);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802738);
                // 3802738:	ldrh r6, [r0]
                ctx.R6 = (uint)(Halfword(ctx.R0));
                // 380273A:	tst r6, r1
                {
                    var ctx_r1_65 = ctx.R1;
                    var ctx_r6_66 = ctx.R6;
                    var ctx_r6_67 = (uint)((ctx_r6_66) & (ctx_r1_65));
                    ctx.Z = ((uint)(ctx_r6_67)) == 0;
                }
                // 380273E:	beq 3802738
                // branch condition
                if (ctx.Z)
                {
                    // Leaves once the bit in R1 (0x80) is clear in the halfword at R0.
                    break;
                }
                NTRModern.ARM7.Scheduler.Cycles += 4;
            }
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // 3802740:	ldrh r6, [r0, #2]
            ctx.R6 = (uint)(Halfword(ctx.R0 + 2));
            // 3802744:	strb r6, [r5, r4]
            NTRModern.ARM7.Memory.Write8(ctx.R5 + ctx.R4, (byte)(ctx.R6));
            // 3802748:	adds r4, r4, #1
            {
                var ctx_r4_71 = ctx.R4;
                var ctx_r4_72 = 0x1u;
                var ctx_r4_73 = (uint)(ctx_r4_71 + ctx_r4_72);
                // Flags come from R4 + 1. For the small indices used here N, Z, C and V all end up
                // false.
                ctx.N = (int)(((uint)(ctx_r4_73) >> 31) & 1) != 0;
                ctx.Z = ((uint)(ctx_r4_73)) == 0;
                ctx.C = ((uint)(ctx_r4_73) < (uint)(ctx_r4_71));
                if ((((ctx_r4_71 ^ ctx_r4_73) & (ctx_r4_72 ^ ctx_r4_73)) & (1 << 31)) != 0)
                    ctx.V = true;
                else
                    ctx.V = false;
                ctx.R4 = (uint)(ctx_r4_73);
                ;
            }
            // Direct call back into FUN_03802744, which compares the new index again. Each byte
            // before the last adds one more nested pair of calls.
            Funcs.FUN_03802744(ctx);
        }
        // Original entry: 0x03802744
        public static void FUN_03802744(RecompContext ctx)
        {
            NoteEntry(58730308u);
            var local_lr_333 = ctx.R14 & ~1u;

            // A pending resume at 0x03802754 re-enters just after the FUN_03802768 call and reads
            // the final byte.
            if (HasPendingResume && TakePendingResume(0x03802754)) goto L_03802754;

            NTRModern.ARM7.Scheduler.Cycles += 4;

            NoteBlock(ctx, 0x03802744);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802744);
            // 3802744:	cmp r4, r3
            {
                var ctx_r4_79 = ctx.R4;
                var ctx_r3_80 = ctx.R3;
                // Compares the index R4 with R3 = count − 1.
                var ctx_r4_79_teq_81 = (uint)(ctx_r4_79 - ctx_r3_80);
                ctx.N = (int)(((uint)(ctx_r4_79_teq_81) >> 31) & 1) != 0;
                ctx.Z = ((uint)(ctx_r4_79_teq_81)) == 0;
                ctx.C = ((uint)(ctx_r4_79) >= (uint)(ctx_r3_80));
                if ((((ctx_r4_79 ^ ctx_r3_80) & (ctx_r4_79 ^ ctx_r4_79_teq_81)) & (1 << 31)) != 0)
                    ctx.V = true;
                else
                    ctx.V = false;
                ;
            }
            // 3802748:	blt 3802758
            // branch condition
            if (ctx.C == false)
            {
                // Taken when R4 < R3 as unsigned values. For a count of 3 (R3 = 2), indices 0 and
                // 1 go through static_1_03802736, and index 2 falls through to the final-byte
                // path.
                NTRModern.ARM7.Scheduler.Cycles += 4;
                var tmp_l3802748_82 = ctx.R14;
                Funcs.static_1_03802736(ctx);
                TailJump(ctx, (tmp_l3802748_82), local_lr_333);
                return;
            }
            // Final byte: write 0x8100 to the polled halfword, wait in FUN_03802768, then read the
            // data halfword at +2.
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // 380274C:	ldr r6, [pc, #8]
            ctx.R6 = Word((58730336 /* 0x03802760 */));
            // 3802750:	movs r0, #0x81, 8
            ctx.R0 = 0x81;
            {
                var ctx_r0_83 = ctx.R0 << 8;
                ctx.N = (int)(((uint)(ctx_r0_83) >> 31) & 1) != 0;
                ctx.Z = ((uint)(ctx_r0_83)) == 0;
                // C comes from bit 24 of the pre-shift value 0x81, so it is false. N and Z are
                // also false for 0x8100.
                ctx.C = (ctx.R0 & 0x1000000u) != 0;
                ctx.R0 = ctx_r0_83;
            }
            // 3802754:	strh r0, [r6]
            NTRModern.ARM7.Memory.Write16(ctx.R6, (ushort)(ctx.R0));
            NTRModern.ARM7.Scheduler.Cycles += 4;

            // R14 = 0x03802755 gives FUN_03802768 an entry address of 0x03802754, so its return
            // check matches this call site.
            ctx.R14 = (58730325 /* 0x03802755 */);
            PushActiveCall(58730324u);
            Funcs.FUN_03802768(ctx);
            PopActiveCall();
            // While unwinding, this continues only if TryResumeAt accepts 0x03802754; otherwise it
            // returns without reading the last byte or popping the frame.
            if (IsUnwinding && !TryResumeAt(0x03802754)) return;
            L_03802754:
            NTRModern.ARM7.Scheduler.Cycles += 16;
            // 3802756:	ldrh r0, [r6, #2]
            ctx.R0 = (uint)(Halfword(ctx.R6 + 2));
            // 3802758:	strb r0, [r5, r4]
            NTRModern.ARM7.Memory.Write8(ctx.R5 + ctx.R4, (byte)(ctx.R0));
            // 3802760:	ldmia r13!, {r1, r2, r3, r4, r5, r6, r7}
            {
                var ctx_r13_84 = ctx.R13;
                var addr_3802760_86 = (uint)(ctx_r13_84);
                // Restores R1–R7 from the frame. R1 and the low half of R2 come back as the
                // halfwords written at the start of FUN_038026C8, not their entry values.
                ctx.R1 = NTRModern.ARM7.Memory.Read32(addr_3802760_86);
                ctx.R2 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 4);
                ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 8);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 12);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 16);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 20);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_3802760_86 + 24);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(addr_3802760_86), 7);
                ctx.R13 = ctx_r13_84 + 0x1c;
            }
            // 3802762:	ldr r3, [r13], #4
            var tmp_r3_87 = ctx.R13;
            // R3 receives the LR saved at frame offset 28, replacing the R3 just restored.
            ctx.R3 = (uint)(NTRModern.ARM7.Memory.Read32(((uint)(tmp_r3_87))));
            ctx.R13 = tmp_r3_87 + 4;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            // A return address equal to this function's entry LR falls through to the CPSR update
            // and an ordinary return.
            if ((ctx.R3 & ~1u) != local_lr_333)
            {
                // The unsigned subtraction makes this a range test. Targets from 0x3802746 to
                // 0x380275D throw, for example 0x3802750 − 0x3802746 = 0xA < 24. Lower addresses
                // wrap to large values and pass.
                if ((ctx.R3 & ~1u) - 0x3802746 < 24)
                    throw Recomp.JumpError("FUN_03802744", 0x380275C, ctx.R3);
                var interrupt_lr_335 = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then reconciles the LR
                // saved before the jump with the entry LR.
                IndirectJump(ctx, (ctx.R3));
                TailJump(ctx, (interrupt_lr_335), local_lr_333);
            }
            // This sets CPSR bit 5 (0x20) from bit 0 of the popped return address and keeps every
            // other bit.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((ctx.R3 & 1u) << 5), 0xFF);
        }
        // Original entry: 0x03802758
        public static void static_1_03802758(RecompContext ctx)
        {
            NoteEntry(58730328u);
            // Entry return address with bit 0 cleared, compared with the popped address below.
            var local_lr_337 = ctx.R14 & ~1u;

            // Exit taken from FUN_038026C8 when the count is 0. It pops the same 8-word frame with
            // no data transfer.
            NTRModern.ARM7.Scheduler.Cycles += 10;

            NoteBlock(ctx, 0x03802758);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802758);

            // 380275C:	ldmia r13!, {r1, r2, r3, r4, r5, r6, r7}
            {
                var ctx_r13_89 = ctx.R13;
                var addr_380275c_90 = (uint)(ctx_r13_89);
                ctx.R1 = NTRModern.ARM7.Memory.Read32(addr_380275c_90);
                ctx.R2 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 4);
                ctx.R3 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 8);
                ctx.R4 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 12);
                ctx.R5 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 16);
                ctx.R6 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 20);
                ctx.R7 = NTRModern.ARM7.Memory.Read32(addr_380275c_90 + 24);
                NTRModern.ARM7.Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)(addr_380275c_90), 7);
                // SP rises by 0x1C, leaving the saved LR as the next word.
                ctx.R13 = ctx_r13_89 + 0x1c;
            }
            // 3802760:	ldr r3, [r13], #4
            var tmp_r3_91 = ctx.R13;
            // R3 receives the saved return address, replacing the R3 just restored.
            ctx.R3 = (uint)(NTRModern.ARM7.Memory.Read32(((uint)(tmp_r3_91))));
            ctx.R13 = tmp_r3_91 + 4;
            NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            if ((ctx.R3 & ~1u) != local_lr_337)
            {
                // Only targets 0x380275A to 0x380275D throw; the unsigned subtraction makes lower
                // addresses wrap past the limit of 4.
                if ((ctx.R3 & ~1u) - 0x380275A < 4)
                    throw Recomp.JumpError("static_1_03802758", 0x380275C, ctx.R3);
                var interrupt_lr_339 = ctx.R14;
                IndirectJump(ctx, (ctx.R3));
                TailJump(ctx, (interrupt_lr_339), local_lr_337);
            }
            // Here CPSR bit 5 comes from bit 0 of R14 rather than from the popped R3.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        // Original entry: 0x03802768
        public static void FUN_03802768(RecompContext ctx)
        {
            NoteEntry(58730344u);
            // Entry return address with bit 0 cleared. When called from FUN_03802744 it is
            // 0x03802754.
            var local_lr_341 = ctx.R14 & ~1u;


            // A pending resume at 0x03802772 skips the zero write and enters the polling loop.
            if (!HasPendingResume || !TakePendingResume(0x03802772))
            {
                NTRModern.ARM7.Scheduler.Cycles += 12;

                NoteBlock(ctx, 0x03802768);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802768);
                // 3802768:	ldr r0, [pc, #0x2c]
                ctx.R0 = Word((58730364 /* 0x0380277C */));
                // 380276C:	mov r1, #0
                ctx.R1 = 0x0;
                // 3802770:	strh r1, [r0]
                NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)(ctx.R1));
                // 3802774:	sub r2, r0, #2
                {
                    var ctx_r0_96 = ctx.R0;
                    var ctx_r2_97 = 0x2;
                    // R2 = R0 − 2 is the halfword polled below. Only C and V are updated; N and Z
                    // stay as they were.
                    var ctx_r2_98 = (uint)(ctx_r0_96 - ctx_r2_97);
                    ctx.C = ((uint)(ctx_r0_96) >= (uint)(ctx_r2_97));
                    if ((((ctx_r0_96 ^ ctx_r2_97) & (ctx_r0_96 ^ ctx_r2_98)) & (1 << 31)) != 0)
                        ctx.V = true;
                    else
                        ctx.V = false;
                    ctx.R2 = (uint)(ctx_r2_98);
                    ;
                }
                // 3802778:	mov r0, #0x80
                ctx.R0 = 0x80;
            }
            // Polls bit 7 (R0 = 0x80) of the halfword at R2 until it clears, then returns through
            // R14.
            while (true)
            {
                NTRModern.ARM7.Scheduler.Cycles += 8;
                NoteBlock(ctx, 0x03802772);
                if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent) HandleEvents(ctx, 0x03802772);
                // 3802772:	ldrh r1, [r2]
                ctx.R1 = (uint)(Halfword(ctx.R2));
                // 3802776:	tst r1, r0
                {
                    // The mask result sets N and Z; only Z decides the branch.
                    var ctx_r0_102 = (uint)((ctx.R0) & (ctx.R1));
                    ctx.N = (int)(((uint)(ctx_r0_102) >> 31) & 1) != 0;
                    ctx.Z = ((uint)(ctx_r0_102)) == 0;
                }
                // 380277A:	bne 3802798
                // branch condition
                if (ctx.Z)
                {
                    // Bit clear: return through R14.
                    NTRModern.ARM7.Scheduler.Cycles += 2;
                    // 380277E:	bx r14
                    uint ctx_r14_103 = ctx.R14;
                    NTRModern.ARM7.Scheduler.Cycles += CPUTiming.JumpCycles(ctx_r14_103, (ctx_r14_103 & 1) != 0);

                    if ((ctx_r14_103 & ~1u) != local_lr_341)
                    {
                        // A return target equal to the loop's own address polls again instead of
                        // leaving.
                        if ((ctx_r14_103 & ~1u) == 0x03802772)
                        {
                            continue;
                        }
                        // Targets from 0x380276A to 0x3802779 throw; lower addresses wrap and pass
                        // the unsigned test.
                        if ((ctx_r14_103 & ~1u) - 0x380276A < 16)
                            throw Recomp.JumpError("FUN_03802768", 0x3802778, ctx_r14_103);
                        var interrupt_lr_343 = ctx.R14;
                        IndirectJump(ctx, (ctx_r14_103));
                        TailJump(ctx, (interrupt_lr_343), local_lr_341);
                    }
                    // Return target matched the entry LR, so this is an ordinary return to the
                    // caller.
                    break;
                }
                else
                {
                    // Bit 7 still set: poll again.
                    NTRModern.ARM7.Scheduler.Cycles += 4;
                }
            }
            // From FUN_03802744, R14 = 0x03802755 has bit 0 set, so CPSR bit 5 becomes 1.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
