/*
 * Two routines work on the shared RecompContext registers, emulated memory and the scheduler's
 * cycle count, and each C# block mirrors the instruction in the comment above it. FUN_01FF95EC
 * copies up to r2 bytes of words read from 0x04100010 into the buffer at r1. It starts at offset
 * r0 and works in 512-byte steps, writing the registers from 0x040001A1 up for each step and
 * polling their status bits. FUN_01FF96C0 writes a three-word entry at 0x040000B0 + 12 * r0 and
 * may store the value in r1 into a slot at 0x040000E0. When bit 0 of its stack flag word is clear,
 * it brackets that work with calls to FUN_02004984 and FUN_02004998. Both functions can be
 * re-entered mid-body through the pending-resume checks, and both end by popping a return address
 * that is checked against the caller's link register.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects r0 = starting byte offset, r1 = destination base and r2 = byte count. On return
        /// r0 holds that offset aligned down to 512 plus 0x200 for each block issued.
        /// </summary>
        public static void FUN_01FF95EC(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF95ECU);
            // The caller's link register with the Thumb bit masked off; each epilogue compares the
            // popped pc against it to tell a normal return from any other jump.
            var returnTarget = ctx.R14 & ~1U;
            // When an unwind is being resumed, control jumps straight to the label for the
            // recorded address instead of running the prologue again.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01FF9610U)) goto L01FF9610;
                if (Recomp.TakePendingResume(0x01FF9640U)) goto L01FF9640;
                if (Recomp.TakePendingResume(0x01FF9670U)) goto L01FF9670;
                if (Recomp.TakePendingResume(0x01FF9690U)) goto L01FF9690;
                if (Recomp.TakePendingResume(0x01FF9694U)) goto L01FF9694;
            }

            // 0x01FF95EC
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x01FF95ECU);
            // Each block boundary adds its cycle cost, then lets the scheduler run any due events
            // before continuing.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x01FF95ECU);
            }

            // stmdb sp!,{r4,r5,r6,r7,r8,lr}
            var temp_r13_24 = ctx.R13;
            // Saves r4-r8 and lr in a 24-byte frame below sp, lowest register at the lowest
            // address, in the order both epilogues read them back.
            var temp_sp_38 = temp_r13_24 - 24U;
            Memory.Write32(temp_sp_38, ctx.R4);
            Memory.Write32(temp_sp_38 + 0x4U, ctx.R5);
            Memory.Write32(temp_sp_38 + 0x8U, ctx.R6);
            Memory.Write32(temp_sp_38 + 0xCU, ctx.R7);
            Memory.Write32(temp_sp_38 + 0x10U, ctx.R8);
            Memory.Write32(temp_sp_38 + 0x14U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(temp_sp_38, 6, true);
            ctx.R13 = temp_r13_24 - 24U;

            // ldr r4, =0x02FFFE60
            ctx.R4 = 0x02FFFE60U;

            // mov r3, #0x1ff
            ctx.R3 = 0x1FFU;

            // ldr r5, [r4]
            ctx.R5 = Loads.Word(ctx.R4);

            // and r4, r0, r3
            ctx.R4 = ctx.R0 & ctx.R3;

            // bic r3, r5, #0x7000000
            ctx.R3 = ctx.R5 & 0xF8FFFFFFU;

            // ldr r5, =0x040001A4
            ctx.R5 = 0x040001A4U;

            // orr r3, r3, #0xa1000000
            ctx.R3 = ctx.R3 | 0xA1000000U;

            // rsb r12, r4, #0
            ctx.R12 = 0U - ctx.R4;

// Entering here, r3 holds the word at 0x02FFFE60 with bits 25-26 cleared and bits 24, 29 and 31
// set, r4 is r0's offset within its 512-byte block and r12 = -r4. For example, r0 = 0x1234 gives
// r4 = 0x34 and r12 = -0x34. The loop spins until bit 31 of the word at 0x040001A4 reads clear.
L01FF9610:
            // 0x01FF9610
            Scheduler.Cycles += 3;
            Recomp.NoteBlock(ctx, 0x01FF9610U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x01FF9610U);
            }

            // ldr r4, [r5]
            ctx.R4 = Loads.Word(ctx.R5);

            // tst r4, #0x80000000
            var temp_r4_30 = ctx.R4 & 0x80000000U;
            ctx.Z = temp_r4_30 == 0U;

            // bne 0x01FF9610
            if (!ctx.Z)
            {
                // Each retry of the poll costs two cycles on top of the block's three.
                Scheduler.Cycles += 2;
                goto L01FF9610;
            }

            // Once the bit is clear, 0x80 goes to the byte at 0x040001A1, and r0 is aligned down
            // by adding r12 (0x1234 becomes 0x1200).
            Scheduler.Cycles += 7;

            // ldr r7, =0x040001A1
            ctx.R7 = 0x040001A1U;

            // mov r4, #0x80
            ctx.R4 = 0x80U;

            // strb r4, [r7]
            Memory.Write8(ctx.R7, (byte)(ctx.R4));

            // cmp r12, r2
            var temp_r12_852 = ctx.R12;
            // Signed compare of the starting offset -r4 with the count r2. If -r4 >= r2, for
            // example r2 = 0 with an already aligned r0, nothing is transferred: r0 is still
            // aligned down and the conditional pop returns.
            var temp_r2_852 = ctx.R2;
            var temp_r4_852 = temp_r12_852 - temp_r2_852;
            ctx.N = ((temp_r4_852 >> 31) & 0x1U) != 0U;
            ctx.Z = temp_r4_852 == 0U;
            ctx.C = temp_r12_852 >= temp_r2_852;
            // Signed overflow of r12 - r2 is set when the operands differ in sign and the result's
            // sign differs from r12's, so N == V means r12 >= r2 as signed values.
            ctx.V = ((((temp_r12_852 ^ temp_r2_852) & (temp_r12_852 ^ temp_r4_852)) >> 31) & 0x1U) != 0U;

            // add r0, r0, r12
            ctx.R0 = ctx.R0 + ctx.R12;

            // ldmgeia sp!,{r4,r5,r6,r7,r8,pc}
            if (ctx.N == ctx.V)
            {
                // Conditional pop: restores r4-r8 from the frame and takes the saved lr as the
                // jump target.
                Scheduler.Cycles += 1;
                var temp_r13_27 = ctx.R13;
                var temp_sp_41 = temp_r13_27;
                ctx.R4 = Memory.Read32(temp_sp_41);
                ctx.R5 = Memory.Read32(temp_sp_41 + 4U);
                ctx.R6 = Memory.Read32(temp_sp_41 + 8U);
                ctx.R7 = Memory.Read32(temp_sp_41 + 12U);
                ctx.R8 = Memory.Read32(temp_sp_41 + 16U);
                var temp_r14_29 = Memory.Read32(temp_sp_41 + 20U);
                Scheduler.Cycles -= SequentialSaving(temp_sp_41, 6, false);
                ctx.R13 = temp_r13_27 + 24U;
                Scheduler.Cycles += JumpCycles(temp_r14_29, (temp_r14_29 & 1U) != 0U);
                // A target other than the caller's return address goes to a matching label in this
                // function. If it falls elsewhere in 0x01FF95EE-0x01FF96BF it raises JumpError;
                // otherwise IndirectJump runs it, followed by TailJump toward returnTarget.
                if ((temp_r14_29 & ~1U) != returnTarget) {
                    switch (temp_r14_29 & ~1U) {
                        case 0x01FF9610U: goto L01FF9610;
                        case 0x01FF9640U: goto L01FF9640;
                        case 0x01FF9670U: goto L01FF9670;
                        case 0x01FF9690U: goto L01FF9690;
                        case 0x01FF9694U: goto L01FF9694;
                    }
                    // Unsigned range test: subtracting 0x01FF95EE wraps lower addresses to large
                    // values, so only 0x01FF95EE up to 0x01FF96BF pass.
                    if ((temp_r14_29 & ~1U) - 0x01FF95EEU < 0xD2U) {
                        throw Recomp.JumpError("FUN_01FF95EC", 0x01FF9630U, temp_r14_29);
                    }
                    var temp_r14_30 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r14_29);
                    Recomp.TailJump(ctx, temp_r14_30, returnTarget);
                }
                // Normal return: bit 0 of the popped address is copied into CPSR bit 5 to select
                // the Thumb state, and the other CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((temp_r14_29 & 1U) << 5), 255);
                return;
            }

            // Setup for the block loop: r4 = 0x04100010 is where words are read, r6 = 0xB7 is the
            // byte written at r7 + 7, and r5 = 0 fills bytes r7 + 12 to + 14.
            Scheduler.Cycles += 4;

            // ldr r4, =0x04100010
            ctx.R4 = 0x04100010U;

            // mov r6, #0xb7
            ctx.R6 = 0xB7U;

            // mov r5, #0
            ctx.R5 = 0U;

// Per block, writes 0xB7, then r0 as four bytes with the most significant first at r7 + 8 to + 11
// (r0 = 0x1200 gives 00 00 12 00), then three zero bytes. Only after all the bytes does it write
// the word r3 at r7 + 3, which is 0x040001A4.
L01FF9640:
            // 0x01FF9640
            Scheduler.Cycles += 12;
            Recomp.NoteBlock(ctx, 0x01FF9640U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x01FF9640U);
            }

            // strb r6, [r7, #7]
            Memory.Write8(ctx.R7 + 7U, (byte)(ctx.R6));

            // mov lr, r0, lsr #24
            ctx.R14 = ctx.R0 >> 24;

            // strb lr, [r7, #8]
            Memory.Write8(ctx.R7 + 8U, (byte)(ctx.R14));

            // mov lr, r0, lsr #16
            ctx.R14 = ctx.R0 >> 16;

            // strb lr, [r7, #9]
            Memory.Write8(ctx.R7 + 9U, (byte)(ctx.R14));

            // mov lr, r0, lsr #8
            ctx.R14 = ctx.R0 >> 8;

            // strb lr, [r7, #0xa]
            Memory.Write8(ctx.R7 + 10U, (byte)(ctx.R14));

            // strb r0, [r7, #0xb]
            Memory.Write8(ctx.R7 + 11U, (byte)(ctx.R0));

            // strb r5, [r7, #0xc]
            Memory.Write8(ctx.R7 + 12U, (byte)(ctx.R5));

            // strb r5, [r7, #0xd]
            Memory.Write8(ctx.R7 + 13U, (byte)(ctx.R5));

            // strb r5, [r7, #0xe]
            Memory.Write8(ctx.R7 + 14U, (byte)(ctx.R5));

            // str r3, [r7, #3]
            Memory.Write32(ctx.R7 + 3U, ctx.R3);

// Inner loop: each pass reads the status word at 0x040001A4 into r8. Bit 23 set takes a word from
// 0x04100010 and advances r12 by 4, bit 23 clear skips both, and bit 31 set keeps the loop
// running.
L01FF9670:
            // 0x01FF9670
            Scheduler.Cycles += 3;
            Recomp.NoteBlock(ctx, 0x01FF9670U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x01FF9670U);
            }

            // ldr r8, [r7, #3]
            ctx.R8 = Loads.Word(ctx.R7 + 3U);

            // tst r8, #0x800000
            var temp_r8_48 = ctx.R8 & 0x800000U;
            ctx.Z = temp_r8_48 == 0U;

            // beq 0x01FF9694
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9694;
            }

            // The word is read from 0x04100010 whatever r12 is, and r12 still advances. Only the
            // store depends on r12's range, so words before the requested start or past r2 are
            // read and dropped.
            Scheduler.Cycles += 3;

            // cmp r12, #0
            var temp_r12_46 = ctx.R12;
            var temp_r4_46 = temp_r12_46 - 0U;
            ctx.N = ((temp_r4_46 >> 31) & 0x1U) != 0U;
            ctx.V = ((((temp_r12_46 ^ 0U) & (temp_r12_46 ^ temp_r4_46)) >> 31) & 0x1U) != 0U;

            // ldr lr, [r4]
            ctx.R14 = Loads.Word(ctx.R4);

            // blt 0x01FF9690
            if (ctx.N != ctx.V)
            {
                // r12 < 0 means the word lies before the requested offset: the store is skipped,
                // but r12 still advances.
                Scheduler.Cycles += 2;
                goto L01FF9690;
            }

            Scheduler.Cycles += 2;

            // cmp r12, r2
            var temp_r12_47 = ctx.R12;
            var temp_r2_47 = ctx.R2;
            var temp_r4_47 = temp_r12_47 - temp_r2_47;
            ctx.N = ((temp_r4_47 >> 31) & 0x1U) != 0U;
            ctx.V = ((((temp_r12_47 ^ temp_r2_47) & (temp_r12_47 ^ temp_r4_47)) >> 31) & 0x1U) != 0U;

            // strlt lr, [r1, r12]
            if (ctx.N != ctx.V)
            {
                // Stores only while 0 <= r12 < r2, at r1 + r12. With r12 starting at -0x34, the
                // first 13 words are dropped and the 14th lands at r1.
                Memory.Write32(ctx.R1 + ctx.R12, ctx.R14);
            }

// Shared tail of both store outcomes: the byte offset advances by one word.
L01FF9690:
            // 0x01FF9690
            Scheduler.Cycles += 1;

            // add r12, r12, #4
            ctx.R12 = ctx.R12 + 4U;

// Reached directly when bit 23 was clear, so r12 is unchanged on that pass; r8 still holds the
// status word read at the top of the inner loop.
L01FF9694:
            // 0x01FF9694
            Scheduler.Cycles += 2;

            // tst r8, #0x80000000
            var temp_r8_49 = ctx.R8 & 0x80000000U;
            ctx.Z = temp_r8_49 == 0U;

            // bne 0x01FF9670
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9670;
            }

            // Block finished: r0 moves on to the next 512-byte offset, and another block is issued
            // while r12 < r2 (signed). The add does not change the flags set by this compare.
            Scheduler.Cycles += 3;

            // cmp r12, r2
            var temp_r12_50 = ctx.R12;
            var temp_r2_50 = ctx.R2;
            var temp_r4_50 = temp_r12_50 - temp_r2_50;
            ctx.N = ((temp_r4_50 >> 31) & 0x1U) != 0U;
            ctx.Z = temp_r4_50 == 0U;
            ctx.C = temp_r12_50 >= temp_r2_50;
            ctx.V = ((((temp_r12_50 ^ temp_r2_50) & (temp_r12_50 ^ temp_r4_50)) >> 31) & 0x1U) != 0U;

            // add r0, r0, #0x200
            ctx.R0 = ctx.R0 + 0x200U;

            // blt 0x01FF9640
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += 2;
                goto L01FF9640;
            }

            // Final pop; the return handling matches the conditional pop above but reports
            // 0x01FF96A8 in JumpError.
            Scheduler.Cycles += 2;

            // ldmia sp!,{r4,r5,r6,r7,r8,pc}
            var temp_r13_31 = ctx.R13;
            var temp_sp_45 = temp_r13_31;
            ctx.R4 = Memory.Read32(temp_sp_45);
            ctx.R5 = Memory.Read32(temp_sp_45 + 4U);
            ctx.R6 = Memory.Read32(temp_sp_45 + 8U);
            ctx.R7 = Memory.Read32(temp_sp_45 + 12U);
            ctx.R8 = Memory.Read32(temp_sp_45 + 16U);
            var temp_r14_33 = Memory.Read32(temp_sp_45 + 20U);
            Scheduler.Cycles -= SequentialSaving(temp_sp_45, 6, false);
            ctx.R13 = temp_r13_31 + 24U;
            Scheduler.Cycles += JumpCycles(temp_r14_33, (temp_r14_33 & 1U) != 0U);
            if ((temp_r14_33 & ~1U) != returnTarget) {
                switch (temp_r14_33 & ~1U) {
                    case 0x01FF9610U: goto L01FF9610;
                    case 0x01FF9640U: goto L01FF9640;
                    case 0x01FF9670U: goto L01FF9670;
                    case 0x01FF9690U: goto L01FF9690;
                    case 0x01FF9694U: goto L01FF9694;
                }
                if ((temp_r14_33 & ~1U) - 0x01FF95EEU < 0xD2U) {
                    throw Recomp.JumpError("FUN_01FF95EC", 0x01FF96A8U, temp_r14_33);
                }
                var temp_r14_34 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r14_33);
                Recomp.TailJump(ctx, temp_r14_34, returnTarget);
            }
            // Returns to the caller with the Thumb bit taken from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((temp_r14_33 & 1U) << 5), 255);
        }

        /// <summary>
        /// Takes r0 = index (kept in r5), r1 = value (kept in r6), r2 and r3 = the entry's second
        /// and third words, and a flag word from the caller's stack. Flag bit 0 skips the
        /// bracketing calls, bits 4 and 5 choose a word or halfword slot store, bit 1 adds reads of
        /// 0x040000B0, and bit 2 suppresses the rewrite of entry 0.
        /// </summary>
        public static void FUN_01FF96C0(RecompContext ctx) {
            Recomp.NoteEntry(0x01FF96C0U);
            var returnTarget = ctx.R14 & ~1U;
            // Resume points; 0x01FF96DA and 0x01FF9740 are the addresses just after the two calls,
            // recorded with PushActiveCall.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x01FF96DAU)) goto L01FF96DA;
                if (Recomp.TakePendingResume(0x01FF96DCU)) goto L01FF96DC;
                if (Recomp.TakePendingResume(0x01FF96F8U)) goto L01FF96F8;
                if (Recomp.TakePendingResume(0x01FF9708U)) goto L01FF9708;
                if (Recomp.TakePendingResume(0x01FF970AU)) goto L01FF970A;
                if (Recomp.TakePendingResume(0x01FF9736U)) goto L01FF9736;
                if (Recomp.TakePendingResume(0x01FF9740U)) goto L01FF9740;
                if (Recomp.TakePendingResume(0x01FF974AU)) goto L01FF974A;
            }

            // 0x01FF96C0
            Scheduler.Cycles += 11;
            Recomp.NoteBlock(ctx, 0x01FF96C0U);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x01FF96C0U);
            }

            // push {r3, r4, r5, r6, r7, lr}
            var temp_r13_24 = ctx.R13;
            // Frame after this push and the 8-byte sub: sp+0 holds incoming r2, sp+4 incoming r3,
            // and sp+8 to +0x1C the saved r3-r7 and lr. sp+0x20 is the first word the caller left
            // on its stack, read as the flag word r4.
            var temp_sp_38 = temp_r13_24 - 24U;
            Memory.Write32(temp_sp_38, ctx.R3);
            Memory.Write32(temp_sp_38 + 0x4U, ctx.R4);
            Memory.Write32(temp_sp_38 + 0x8U, ctx.R5);
            Memory.Write32(temp_sp_38 + 0xCU, ctx.R6);
            Memory.Write32(temp_sp_38 + 0x10U, ctx.R7);
            Memory.Write32(temp_sp_38 + 0x14U, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(temp_sp_38, 6, true);
            ctx.R13 = temp_r13_24 - 24U;

            // sub sp, sp, #8
            ctx.R13 = ctx.R13 - 8U;

            // ldr r4, [sp, #0x20]
            ctx.R4 = Loads.Word(ctx.R13 + 32U);

            // mov r5, r0
            ctx.R5 = ctx.R0;

            // mov r0, #1
            ctx.R0 = 1U;

            // mov r7, r4
            ctx.R7 = ctx.R4;

            // adds r6, r1, #0
            var temp_r1_47 = ctx.R1;
            // Adding zero leaves r6 = r1 and clears C and V; none of these flags is tested before
            // later instructions set them again.
            var temp_r0_47 = 0U;
            var temp_r6_47 = temp_r1_47 + temp_r0_47;
            ctx.C = temp_r6_47 < temp_r1_47;
            ctx.V = ((((temp_r1_47 ^ temp_r6_47) & (temp_r0_47 ^ temp_r6_47)) >> 31) & 0x1U) != 0U;
            ctx.R6 = temp_r6_47;

            // str r2, [sp]
            Memory.Write32(ctx.R13, ctx.R2);

            // str r3, [sp, #4]
            Memory.Write32(ctx.R13 + 4U, ctx.R3);

            // ands r7, r0
            var temp_r7_48 = ctx.R7 & ctx.R0;
            // r7 = flag bit 0. It is tested again at 0x01FF9736, so FUN_02004984 and FUN_02004998
            // are either both called or neither is.
            ctx.N = ((temp_r7_48 >> 31) & 0x1U) != 0U;
            ctx.Z = temp_r7_48 == 0U;
            ctx.R7 = temp_r7_48;

            // bne 0x01FF96DC
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF96DC;
            }

            Scheduler.Cycles += 2;

            // bl 0x02004984
            Scheduler.Cycles += JumpCycles(0x02004984U, false);
            // The link value has bit 0 set for a Thumb return. If an unwind is under way and
            // cannot resume at 0x01FF96DA, the function returns at once.
            ctx.R14 = 0x01FF96DBU;
            Recomp.PushActiveCall(0x01FF96DAU);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FF96DAU)) return;

// FUN_02004984 was entered with r0 = 1, and its r0 result is kept in r12 until FUN_02004998. On
// the bit-0-set path r12 is not assigned here and is not used later.
L01FF96DA:
            // 0x01FF96DA
            Scheduler.Cycles += 1;

            // mov r12, r0
            ctx.R12 = ctx.R0;

// The entry address for index r5 is 0x040000B0 + 12 * r5; for example, r5 = 2 gives 0x040000C8.
L01FF96DC:
            // 0x01FF96DC
            Scheduler.Cycles += 9;

            // mov r0, #0xc
            ctx.R0 = 12U;

            // mov r1, r5
            ctx.R1 = ctx.R5;

            // mul r1, r0
            ctx.R1 = ctx.R0 * ctx.R1;

            // ldr r0, =0x040000B0
            ctx.R0 = 0x040000B0U;

            // add r2, r1, r0
            ctx.R2 = ctx.R1 + ctx.R0;

            // mov r1, #0x10
            ctx.R1 = 16U;

            // tst r1, r4
            var temp_r1_50 = ctx.R1 & ctx.R4;
            ctx.Z = temp_r1_50 == 0U;

            // beq 0x01FF96F8
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF96F8;
            }

            // Bit 4: stores the full word r6 at 0x040000E0 + 4 * r5 (r0 and r3 both become
            // 0x040000E0; r5 = 2 gives 0x040000E8), then jumps on to turn r6 into that slot's
            // address.
            Scheduler.Cycles += 6;

            // mov r3, r0
            ctx.R3 = ctx.R0;

            // lsl r1, r5, #2
            ctx.R1 = ctx.R5 << 2;

            // add r0, #0x30
            ctx.R0 = ctx.R0 + 48U;

            // add r3, #0x30
            ctx.R3 = ctx.R3 + 48U;

            // str r6, [r1, r0]
            Memory.Write32(ctx.R1 + ctx.R0, ctx.R6);

            // b 0x01FF9708
            Scheduler.Cycles += 2;
            goto L01FF9708;

// With bit 4 clear, bit 5 selects the same slot but stores only the low halfword of r6; with
// neither bit set, r6 keeps the incoming value.
L01FF96F8:
            // 0x01FF96F8
            Scheduler.Cycles += 3;

            // mov r1, #0x20
            ctx.R1 = 32U;

            // tst r1, r4
            var temp_r1_51 = ctx.R1 & ctx.R4;
            ctx.Z = temp_r1_51 == 0U;

            // beq 0x01FF970A
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF970A;
            }

            Scheduler.Cycles += 5;

            // mov r3, r0
            ctx.R3 = ctx.R0;

            // lsl r1, r5, #2
            ctx.R1 = ctx.R5 << 2;

            // add r0, #0x30
            ctx.R0 = ctx.R0 + 48U;

            // add r3, #0x30
            ctx.R3 = ctx.R3 + 48U;

            // strh r6, [r1, r0]
            Memory.Write16(ctx.R1 + ctx.R0, ((ushort)(ctx.R6)));

// r6 = r1 + r3 = 0x040000E0 + 4 * r5, the slot address, which replaces the value as the entry's
// first word.
L01FF9708:
            // 0x01FF9708
            Scheduler.Cycles += 1;

            // add r6, r1, r3
            ctx.R6 = ctx.R1 + ctx.R3;

// Fills the entry with r6 first, then the r2 and r3 arguments saved at sp and sp + 4. r6 is then
// reused to hold flag bit 1.
L01FF970A:
            // 0x01FF970A
            Scheduler.Cycles += 9;

            // ldr r0, [sp]
            ctx.R0 = Loads.Word(ctx.R13);

            // str r6, [r2]
            Memory.Write32(ctx.R2, ctx.R6);

            // str r0, [r2, #4]
            Memory.Write32(ctx.R2 + 4U, ctx.R0);

            // ldr r0, [sp, #4]
            ctx.R0 = Loads.Word(ctx.R13 + 4U);

            // mov r6, r4
            ctx.R6 = ctx.R4;

            // str r0, [r2, #8]
            Memory.Write32(ctx.R2 + 8U, ctx.R0);

            // mov r0, #2
            ctx.R0 = 2U;

            // and r6, r0
            var temp_r6_52 = ctx.R6 & ctx.R0;
            ctx.Z = temp_r6_52 == 0U;
            ctx.R6 = temp_r6_52;

            // beq 0x01FF9736
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9736;
            }

            // Bit 1 set: the word at 0x040000B0 is read twice and discarded, since r0 is
            // overwritten with 4 right after.
            Scheduler.Cycles += 7;

            // ldr r0, =0x040000B0
            ctx.R0 = 0x040000B0U;

            // ldr r1, [r0]
            ctx.R1 = Loads.Word(ctx.R0);

            // ldr r0, [r0]
            ctx.R0 = Loads.Word(ctx.R0);

            // mov r0, #4
            ctx.R0 = 4U;

            // tst r0, r4
            var temp_r0_53 = ctx.R0 & ctx.R4;
            ctx.Z = temp_r0_53 == 0U;

            // bne 0x01FF9736
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9736;
            }

            // Only for index 0 with flag bit 2 clear is the entry overwritten with 0, 0,
            // 0x81400001, and 0x81400001 is written last.
            Scheduler.Cycles += 2;

            // cmp r5, #0
            var temp_r5_40 = ctx.R5;
            ctx.Z = temp_r5_40 == 0U;

            // bne 0x01FF9736
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9736;
            }

            Scheduler.Cycles += 6;

            // mov r0, #0
            ctx.R0 = 0U;

            // str r0, [r2]
            Memory.Write32(ctx.R2, ctx.R0);

            // str r0, [r2, #4]
            Memory.Write32(ctx.R2 + 4U, ctx.R0);

            // ldr r0, =0x81400001
            ctx.R0 = 0x81400001U;

            // str r0, [r2, #8]
            Memory.Write32(ctx.R2 + 8U, ctx.R0);

// Second half of the bracket: FUN_02004998 runs with r0 = the r12 result of FUN_02004984, and only
// when flag bit 0 is clear.
L01FF9736:
            // 0x01FF9736
            Scheduler.Cycles += 2;

            // cmp r7, #0
            var temp_r7_44 = ctx.R7;
            var temp_r4_44 = temp_r7_44 - 0U;
            ctx.N = ((temp_r4_44 >> 31) & 0x1U) != 0U;
            ctx.Z = temp_r4_44 == 0U;
            ctx.C = temp_r7_44 >= 0U;
            ctx.V = ((((temp_r7_44 ^ 0U) & (temp_r7_44 ^ temp_r4_44)) >> 31) & 0x1U) != 0U;

            // bne 0x01FF9740
            if (!ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF9740;
            }

            Scheduler.Cycles += 3;

            // mov r0, r12
            ctx.R0 = ctx.R12;

            // bl 0x02004998
            Scheduler.Cycles += JumpCycles(0x02004998U, false);
            ctx.R14 = 0x01FF9741U;
            Recomp.PushActiveCall(0x01FF9740U);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x01FF9740U)) return;

// r6 still holds flag bit 1; if it is set, the word at 0x040000B0 is read twice more and the
// results discarded.
L01FF9740:
            // 0x01FF9740
            Scheduler.Cycles += 2;

            // cmp r6, #0
            var temp_r6_45 = ctx.R6;
            var temp_r4_45 = temp_r6_45 - 0U;
            ctx.N = ((temp_r4_45 >> 31) & 0x1U) != 0U;
            ctx.Z = temp_r4_45 == 0U;
            ctx.C = temp_r6_45 >= 0U;
            ctx.V = ((((temp_r6_45 ^ 0U) & (temp_r6_45 ^ temp_r4_45)) >> 31) & 0x1U) != 0U;

            // beq 0x01FF974A
            if (ctx.Z)
            {
                Scheduler.Cycles += 2;
                goto L01FF974A;
            }

            Scheduler.Cycles += 4;

            // ldr r1, =0x040000B0
            ctx.R1 = 0x040000B0U;

            // ldr r0, [r1]
            ctx.R0 = Loads.Word(ctx.R1);

            // ldr r0, [r1]
            ctx.R0 = Loads.Word(ctx.R1);

// Drops the 8-byte argument area, then pops r3-r7 and the return address. A target that matches no
// label but lies within 0x01FF96C2-0x01FF9757 raises JumpError.
L01FF974A:
            // 0x01FF974A
            Scheduler.Cycles += 3;

            // add sp, sp, #8
            ctx.R13 = ctx.R13 + 8U;

            // pop {r3, r4, r5, r6, r7, pc}
            var temp_r13_27 = ctx.R13;
            var temp_sp_41 = temp_r13_27;
            ctx.R3 = Memory.Read32(temp_sp_41);
            ctx.R4 = Memory.Read32(temp_sp_41 + 4U);
            ctx.R5 = Memory.Read32(temp_sp_41 + 8U);
            ctx.R6 = Memory.Read32(temp_sp_41 + 12U);
            ctx.R7 = Memory.Read32(temp_sp_41 + 16U);
            var temp_r14_29 = Memory.Read32(temp_sp_41 + 20U);
            Scheduler.Cycles -= SequentialSaving(temp_sp_41, 6, false);
            ctx.R13 = temp_r13_27 + 24U;
            Scheduler.Cycles += JumpCycles(temp_r14_29, (temp_r14_29 & 1U) != 0U);
            if ((temp_r14_29 & ~1U) != returnTarget) {
                switch (temp_r14_29 & ~1U) {
                    case 0x01FF96DCU: goto L01FF96DC;
                    case 0x01FF96F8U: goto L01FF96F8;
                    case 0x01FF9708U: goto L01FF9708;
                    case 0x01FF970AU: goto L01FF970A;
                    case 0x01FF9736U: goto L01FF9736;
                    case 0x01FF9740U: goto L01FF9740;
                    case 0x01FF974AU: goto L01FF974A;
                }
                if ((temp_r14_29 & ~1U) - 0x01FF96C2U < 0x96U) {
                    throw Recomp.JumpError("FUN_01FF96C0", 0x01FF974CU, temp_r14_29);
                }
                var temp_r14_30 = ctx.R14;
                Recomp.IndirectJump(ctx, temp_r14_29);
                Recomp.TailJump(ctx, temp_r14_30, returnTarget);
            }
            // Normal return, with CPSR bit 5 set from bit 0 of the popped address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((temp_r14_29 & 1U) << 5), 255);
        }
    }
}
