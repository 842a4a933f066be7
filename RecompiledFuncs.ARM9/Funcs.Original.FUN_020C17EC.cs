/*
 * Emulates one ARM9 Thumb routine as a small state machine over the object whose address arrives
 * in R0 and stays in R4. A signed halfword at R4+452 picks the step. Step 0 scans a table of
 * 12-byte entries, reached through the word at R4+444, for an index to store at R4+458. Step 1
 * advances that index with wrap-around. Step 2 does fixed-point arithmetic on the chosen entry and
 * hands the results to several callees. Guest registers and flags live in ctx, temporaries in a
 * 224-byte guest stack frame, and every block charges its cost to Scheduler.Cycles.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes the shared register context; R0 carries the object pointer and R14 the return
        /// address, and every result leaves through ctx registers and guest memory rather than a C#
        /// return value.
        /// </summary>
        public static void FUN_020C17EC(RecompContext ctx) {
            // Reports entry at this function's guest address, the same value the first NoteBlock
            // and HandleEvents below receive.
            NoteEntry(34346988);
            // Return address with bit 0 cleared; bit 0 only marks a Thumb target, so the epilogue
            // compares the popped LR against this masked value to tell a plain return from a jump
            // elsewhere.
            uint resumeAddress = ctx.R14 & ~1u;
            // When an unwind is being resumed, control enters the body at the recorded guest
            // address and skips the prologue; each TakePendingResume test pairs an address with
            // the label named after the same address in hex. No frame is built on this path, so
            // the frame and R4–R7 are used as they are found.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (TakePendingResume(34347010)) goto L_0x020c1802;
                if (TakePendingResume(34347016)) goto L_0x020c1808;
                if (TakePendingResume(34347018)) goto L_0x020c180a;
                if (TakePendingResume(34347068)) goto L_0x020c183c;
                if (TakePendingResume(34347084)) goto L_0x020c184c;
                if (TakePendingResume(34347112)) goto L_0x020c1868;
                if (TakePendingResume(34347148)) goto L_0x020c188c;
                if (TakePendingResume(34347164)) goto L_0x020c189c;
                if (TakePendingResume(34347208)) goto L_0x020c18c8;
                if (TakePendingResume(34347218)) goto L_0x020c18d2;
                if (TakePendingResume(34347226)) goto L_0x020c18da;
                if (TakePendingResume(34347236)) goto L_0x020c18e4;
                if (TakePendingResume(34347266)) goto L_0x020c1902;
                if (TakePendingResume(34347282)) goto L_0x020c1912;
                if (TakePendingResume(34347342)) goto L_0x020c194e;
                if (TakePendingResume(34347362)) goto L_0x020c1962;
                if (TakePendingResume(34347378)) goto L_0x020c1972;
                if (TakePendingResume(34347418)) goto L_0x020c199a;
                if (TakePendingResume(34347430)) goto L_0x020c19a6;
                if (TakePendingResume(34347432)) goto L_0x020c19a8;
                if (TakePendingResume(34347440)) goto L_0x020c19b0;
                if (TakePendingResume(34347446)) goto L_0x020c19b6;
                if (TakePendingResume(34347450)) goto L_0x020c19ba;
                if (TakePendingResume(34347504)) goto L_0x020c19f0;
                if (TakePendingResume(34347516)) goto L_0x020c19fc;
                if (TakePendingResume(34347526)) goto L_0x020c1a06;
                if (TakePendingResume(34347576)) goto L_0x020c1a38;
                if (TakePendingResume(34347610)) goto L_0x020c1a5a;
                if (TakePendingResume(34347626)) goto L_0x020c1a6a;
                if (TakePendingResume(34347642)) goto L_0x020c1a7a;
                if (TakePendingResume(34347706)) goto L_0x020c1aba;
                if (TakePendingResume(34347722)) goto L_0x020c1aca;
                if (TakePendingResume(34347730)) goto L_0x020c1ad2;
                if (TakePendingResume(34347740)) goto L_0x020c1adc;
                if (TakePendingResume(34347750)) goto L_0x020c1ae6;
                if (TakePendingResume(34347766)) goto L_0x020c1af6;
                if (TakePendingResume(34347802)) goto L_0x020c1b1a;
                if (TakePendingResume(34347838)) goto L_0x020c1b3e;
                if (TakePendingResume(34347868)) goto L_0x020c1b5c;
                if (TakePendingResume(34347880)) goto L_0x020c1b68;
                if (TakePendingResume(34347894)) goto L_0x020c1b76;
                if (TakePendingResume(34347900)) goto L_0x020c1b7c;
                if (TakePendingResume(34347914)) goto L_0x020c1b8a;
                if (TakePendingResume(34347916)) goto L_0x020c1b8c;
                if (TakePendingResume(34347926)) goto L_0x020c1b96;
                if (TakePendingResume(34347934)) goto L_0x020c1b9e;
            }
            // Charges the fetches of the first block, then lets the scheduler run any event that
            // is already due before the function touches guest memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(34346976, 8, true);
            NoteBlock(ctx, 34346988);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 34346988);
            }
            // Prologue: pushes R4–R7 and LR as five words below SP, with R4 at the lowest address
            // as a Thumb PUSH stores them, then reserves 204 more bytes; the frame totals 224
            // bytes and the epilogue undoes both steps in reverse order.
            uint sp = ctx.R13;
            uint sp4 = sp -    20;
            Write32(sp4,     ctx.R4);
            Write32(sp4 +  4, ctx.R5);
            Write32(sp4 +  8, ctx.R6);
            Write32(sp4 + 12, ctx.R7);
            Write32(sp4 + 16, ctx.R14);
            // The five stores are one sequential burst, so the saving that
            // CPUTiming.SequentialSaving reports for them is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp4, 5, true);
            ctx.R13 = sp -    20;
            ctx.R13 =      ctx.R13  -    204;
            // R4 keeps the object pointer for the whole body, and every field access below is
            // relative to it; it changes only just before the last call and is restored from the
            // stack.
            ctx.R4 =        ctx.R0;
            ctx.R0 =            113;
            // 113 << 2 = 452 gives the offset of the signed state halfword; the same
            // shift-and-adjust pattern later gives 444 (452 - 8) and 458 (452 + 6).
            ctx.R0 =       ctx.R0  <<   2;
            ctx.R0 = Loads.SignedHalfword(            ctx.R4  +     ctx.R0);
            uint state = ctx.R0;
            ctx.Z = state == 0;
            // State 0 goes to the scan set-up at L_0x020c180a; state 1 is tested next, and state 2
            // at L_0x020c1802. Any other value, negatives included, reaches the epilogue with
            // nothing written.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347018, true);
                goto L_0x020c180a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34346976, 2, true);
            uint result = ctx.R0 -             1;
            ctx.Z = result == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347010, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347008, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34347450, true);
                goto L_0x020c19ba;
            }
            L_0x020c1802:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347008, 2, true);
            // Compare with 2 using full flag semantics: N is the sign of the difference, Z
            // equality, C no borrow, and V signed overflow, meaning the operands differ in sign
            // and the result's sign differs from the first operand. Only Z is read here.
            uint reg1 = ctx.R0;
            uint op2 = 2;
            uint alu0 =         reg1  -       op2;
            ctx.N = (int) alu0 < 0;
            ctx.Z = alu0 == 0;
            ctx.C =         reg1 >=       op2;
            ctx.V = (int) ((( reg1 ^       op2) & ( reg1 ^         alu0)) & 0x80000000) != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347016, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347008, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34347526, true);
                goto L_0x020c1a06;
            }
            // Reached for a state other than 0, 1 or 2: branch straight to the epilogue.
            L_0x020c1808:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347008, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34347934, true);
            goto L_0x020c1b9e;
            // State 0 set-up. R6 is loaded from the pointer at R4+444. The word at offset 16 of
            // that record supplies a count and the entries start at offset 20, so R6 is moved past
            // the 20-byte header.
            L_0x020c180a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347008, 11, true) + CPUTiming.FetchCycles(34347040, 14, true);
            ctx.R0 =           113;
            ctx.R0 =      ctx.R0  <<   2;
            ctx.R0 =      ctx.R0  -      8;
            ctx.R6 =       Loads.Word(ctx.R4  +     ctx.R0);
            ctx.R5 =                 0;
            ctx.R0 =      Loads.Word(ctx.R6  +     16);
            ctx.R6 =         ctx.R6  +     20;
            // Shifting left and then right by 12 on an unsigned value keeps the low 20 bits; for
            // example 0xABC00005 becomes 5.
            ctx.R0 =       ctx.R0  <<     12;
            ctx.R1 =       ctx.R0  >>     12;
            ctx.R0 =           113;
            ctx.R0 =      ctx.R0  <<   2;
            ctx.R0 =      ctx.R0  +      6;
            // Writes R5 = 0 to the halfword at R4+458, so the index starts at 0; during the scan
            // it is written again only when an entry passes both tests.
            Write16(ctx.R4  +     ctx.R0, (ushort) ( ctx.R5 & 0xffff));
            ctx.R0 =        ctx.R4;
            // The three stores all go to SP+28, so only the last value, R4 + 68 + 48 = R4 + 116,
            // stays there; the loop passes it as the second argument of FUN_02029120.
            Write32(         ctx.R13 + 28 , ctx.R0);
            ctx.R0 =      ctx.R0  +     68;
            Write32(         ctx.R13 + 28 , ctx.R0);
            ctx.R0 =      ctx.R0  +     48;
            Write32(         ctx.R13 + 28 , ctx.R0);
            // Loop limit count - 1 is kept at SP+64. The body reads entries R5 and R5 + 1, and R5
            // stays below the limit, so the second index stays below the count. A count of 0 gives
            // -1, and the signed test at L_0x020c19a8 then exits at once.
            ctx.R0 =      ctx.R1  -      1;
            Write32(         ctx.R13 + 64 , ctx.R0);
            ctx.R0 =               2;
            ctx.R0 =      ctx.R0  <<   11;
            // 2 << 11 = 4096, the bound that the second test of each iteration compares against.
            Write32(         ctx.R13 + 80 , ctx.R0);
            // Enters the loop at its bottom test, so a limit of 0 or less runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(34347432, true);
            goto L_0x020c19a8;
            // Loop body for index R5. R7 = 12 * R5 is the byte offset of entry R5, so R2 = R6 + R7
            // points at it; for example R5 = 3 gives R7 = 36.
            L_0x020c183c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347040, 2, true) + CPUTiming.FetchCycles(34347072, 6, true);
            // The loop head is its own block, so the scheduler gets a chance to run events once
            // per iteration.
            NoteBlock(ctx, 34347068);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 34347068);
            }
            ctx.R0 =          12;
            ctx.R7 =          ctx.R5;
            uint mull = ctx.R0;
            mull *= ctx.R7;
            ctx.R7 = mull;
            ctx.R1 =      Loads.Word(         ctx.R13 + 28 );
            // FUN_02029120 gets R0 = SP+108, R1 = R4+116 (loaded from SP+28) and R2 = entry R5;
            // the three words at SP+108 are read back right after it returns.
            ctx.R0 =         ctx.R13 + 108;
            uint reg2 =          ctx.R6;
            uint reg3 =          ctx.R7;
            uint alu6 =         reg2  +        reg3;
            ctx.N = (int) alu6 < 0;
            ctx.Z = alu6 == 0;
            ctx.C = alu6 <        reg2;
            ctx.V = (int) ((( reg2 ^       alu6) & ( reg3 ^        alu6)) & 0x80000000) != 0;
            ctx.R2 =        alu6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
            // LR is set to the call-site address plus 1, the next instruction with the Thumb bit
            // set, as a Thumb BL would leave it.
            ctx.R14 = 34347085;
            PushActiveCall(34347084);
            Funcs.FUN_02029120(ctx);
            PopActiveCall();
            // If an unwind is in progress after the call and TryResumeAt does not accept this call
            // site, the function returns at once without running its epilogue. Otherwise execution
            // continues at the label that follows, the same pattern used after every call below.
            if (IsUnwinding && !TryResumeAt(34347084)) return;
            L_0x020c184c:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34347072, 10, true) + CPUTiming.FetchCycles(34347104, 4, true);
            ctx.R3 =         ctx.R13 + 108;
            // Copies the three words at SP+108 to SP+192 as a two-word load/store burst plus a
            // single word; each burst gets its sequential saving.
            uint ptr16 =         ctx.R3;
            uint ptr = ptr16;
            ctx.R0 =      Read32(ptr);
            ctx.R1 =      Read32(ptr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 2, false);
            ctx.R3 =      ptr16  +      8;
            ctx.R2 =         ctx.R13 + 192;
            uint ptr17 =         ctx.R2;
            uint ptr1 = ptr17;
            Write32(ptr1,     ctx.R0);
            Write32(ptr1 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr1, 2, true);
            ctx.R2 =      ptr17  +      8;
            ctx.R0 =       Loads.Word(ctx.R3);
            ctx.R1 =               12;
            Write32(         ctx.R2 ,  ctx.R0);
            // Second call for the same index: R0 = SP+96, whose contents are read back afterwards,
            // R1 = entry R5 + 1 (R6 + 12 * (R5 + 1)), and R2 = entry R5 again (R6 + R7).
            ctx.R2 =      ctx.R5  +      1;
            uint mull2 =  ctx.R2;
            mull2 *= ctx.R1;
            ctx.R1 = mull2;
            ctx.R0 =         ctx.R13 + 96;
            ctx.R1 =        ctx.R6  +     ctx.R1;
            uint reg4 =          ctx.R6;
            uint reg5 =          ctx.R7;
            uint alu7 =         reg4  +        reg5;
            ctx.N = (int) alu7 < 0;
            ctx.Z = alu7 == 0;
            ctx.C = alu7 <        reg4;
            ctx.V = (int) ((( reg4 ^       alu7) & ( reg5 ^        alu7)) & 0x80000000) != 0;
            ctx.R2 =        alu7;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
            ctx.R14 = 34347113;
            PushActiveCall(34347112);
            Funcs.FUN_02029120(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347112)) return;
            L_0x020c1868:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34347104, 12, true) + CPUTiming.FetchCycles(34347136, 6, true);
            // Copies the second result from SP+96 to SP+180, then zeroes its middle word at
            // SP+184; only its first and third words take part in the FUN_020185C8 calls that
            // follow.
            ctx.R3 =         ctx.R13 + 96;
            uint ptr18 =         ctx.R3;
            uint ptr2 = ptr18;
            ctx.R0 =      Read32(ptr2);
            ctx.R1 =      Read32(ptr2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr2, 2, false);
            ctx.R3 =      ptr18  +      8;
            ctx.R2 =         ctx.R13 + 180;
            uint ptr19 =         ctx.R2;
            uint ptr3 = ptr19;
            Write32(ptr3,     ctx.R0);
            Write32(ptr3 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr3, 2, true);
            ctx.R2 =      ptr19  +      8;
            ctx.R0 =       Loads.Word(ctx.R3);
            Write32(         ctx.R2 ,  ctx.R0);
            ctx.R0 =                 0;
            Write32(         ctx.R13 + 184 , ctx.R0);
            // The third word is kept at SP+24 and its sign extension at SP+32. An arithmetic shift
            // by 31 gives 0 for non-negative values and 0xFFFFFFFF for negative ones, forming the
            // high half of a signed 64-bit pair.
            ctx.R0 =      Loads.Word(         ctx.R13 + 188 );
            Write32(         ctx.R13 + 24 , ctx.R0);
            ctx.R0 = (uint) ((int) ctx.R0 >>   31);
            Write32(         ctx.R13 + 32 , ctx.R0);
            // The first word and its sign form R0:R1 and are passed again as R2:R3, so
            // FUN_020185C8 receives the same signed 64-bit value twice. The add of zero to R3
            // still sets flags, as a flag-setting move would.
            ctx.R0 =      Loads.Word(         ctx.R13 + 180 );
            ctx.R1 = (uint) ((int) ctx.R0 >>   31);
            ctx.R2 =        ctx.R0;
            uint reg6 =          ctx.R1;
            uint reg7 =               0;
            uint alu11 =         reg6  +        reg7;
            ctx.N = (int) alu11 < 0;
            ctx.Z = alu11 == 0;
            ctx.C = alu11 <        reg6;
            ctx.V = (int) ((( reg6 ^       alu11) & ( reg7 ^        alu11)) & 0x80000000) != 0;
            ctx.R3 =       alu11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347149;
            PushActiveCall(34347148);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347148)) return;
            L_0x020c188c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347136, 8, true);
            // The 64-bit result R0:R1 of the first call is parked at SP+36 and in R7 while the
            // same call runs on the third word.
            Write32(         ctx.R13 + 36 , ctx.R0);
            ctx.R7 =        ctx.R1;
            ctx.R0 =      Loads.Word(         ctx.R13 + 24 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 32 );
            ctx.R2 =        ctx.R0;
            uint reg8 =          ctx.R1;
            uint reg9 =               0;
            uint alu13 =         reg8  +        reg9;
            ctx.N = (int) alu13 < 0;
            ctx.Z = alu13 == 0;
            ctx.C = alu13 <        reg8;
            ctx.V = (int) ((( reg8 ^       alu13) & ( reg9 ^        alu13)) & 0x80000000) != 0;
            ctx.R3 =       alu13;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347165;
            PushActiveCall(34347164);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347164)) return;
            L_0x020c189c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347136, 2, true) + CPUTiming.FetchCycles(34347168, 16, true) + CPUTiming.FetchCycles(34347200, 4, true);
            // Each 64-bit result is rounded and scaled down by 12 bits. 2 << 10 = 2048 is added to
            // the low word, the carry goes into the high word, and (low >> 12) | (high << 20)
            // keeps bits 12–43. For example 6144 (high word 0) gives (6144 + 2048) >> 12 = 2; 2047
            // gives 0 and 2048 gives 1.
            ctx.R3 =        ctx.R0;
            ctx.R0 =        ctx.R1;
            ctx.R1 =               2;
            ctx.R2 =      Loads.Word(         ctx.R13 + 36 );
            ctx.R1 =       ctx.R1  <<     10;
            uint reg10 =          ctx.R2;
            uint reg11 =          ctx.R1;
            uint add106 =        reg10 +        reg11;
            ctx.C = add106 < reg10;
            ctx.R2 =        add106;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R1 =                 0;
            // ADC: R1 is 0 here, so this only adds the carry from the low-word add into the high
            // word held in R7.
            uint mergedR1 =  ctx.R7 +  ctx.R1 + (ctx.C ? 1u : 0u);
            ctx.R7 = mergedR1;
            ctx.R1 =       ctx.R7  <<    20;
            ctx.R2 =      ctx.R2  >>    12;
            ctx.R2 =      ctx.R2  |     ctx.R1;
            ctx.R1 =               2;
            ctx.R1 =      ctx.R1  <<   10;
            uint reg12 =         ctx.R3;
            uint reg13 =          ctx.R1;
            uint add107 =       reg12 +       reg13;
            ctx.C = add107 < reg12;
            ctx.R1 =       add107;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R3 =                 0;
            uint mergedR03 =  ctx.R0 +  ctx.R3 + (ctx.C ? 1u : 0u);
            ctx.R0 = mergedR03;
            ctx.R0 =      ctx.R0  <<    20;
            ctx.R1 =      ctx.R1  >>    12;
            ctx.R1 =      ctx.R1  |     ctx.R0;
            // The two scaled terms are summed with flags set and passed to FUN_02001504 in R0. Its
            // result becomes R7, which is the divisor argument handed to FUN_01FF8F20 and the
            // bound tested at L_0x020c1912.
            uint reg14 =         ctx.R2;
            uint reg15 =         ctx.R1;
            uint add108 =       reg14 +       reg15;
            ctx.N = (int) add108 < 0;
            ctx.Z = add108 == 0;
            ctx.C = add108 <        reg14;
            ctx.V = (int) ((( reg14 ^       add108) & ( reg15 ^        add108)) & 0x80000000) != 0;
            ctx.R0 =       add108;
            Scheduler.Cycles += CPUTiming.JumpCycles(33559812, true);
            ctx.R14 = 34347209;
            PushActiveCall(34347208);
            Funcs.FUN_02001504(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347208)) return;
            // R7 keeps the FUN_02001504 result. FUN_02019D10 is then called with R0 = SP+168 and
            // R1 = 12. Words 0 and 2 of that 12-byte area are written afterwards from FUN_01FF8F20
            // results; word 1 keeps whatever that call left.
            L_0x020c18c8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347200, 5, true);
            uint reg16 =         ctx.R0;
            uint reg17 =               0;
            uint add110 =        reg16 +        reg17;
            ctx.C = add110 < reg16;
            ctx.V = (int) ((( reg16 ^       add110) & ( reg17 ^        add110)) & 0x80000000) != 0;
            ctx.R7 =       add110;
            ctx.R0 =         ctx.R13 + 168;
            uint div111 =              12;
            ctx.N = (int) div111 < 0;
            ctx.Z = div111 == 0;
            ctx.R1 =       div111;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
            ctx.R14 = 34347219;
            PushActiveCall(34347218);
            Funcs.FUN_02019D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347218)) return;
            // FUN_01FF8F20 gets the first word (SP+180) in R0 and R7 in R1. Unlike the other calls
            // it is charged a flat 2 cycles instead of JumpCycles.
            L_0x020c18d2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347200, 4, true);
            ctx.R0 =      Loads.Word(         ctx.R13 + 180 );
            uint reg18 =          ctx.R7;
            uint reg19 =               0;
            uint add113 =        reg18 +        reg19;
            ctx.N = (int) add113 < 0;
            ctx.Z = add113 == 0;
            ctx.C = add113 <        reg18;
            ctx.V = (int) ((( reg18 ^       add113) & ( reg19 ^        add113)) & 0x80000000) != 0;
            ctx.R1 =       add113;
            Scheduler.Cycles += 2;
            ctx.R14 = 34347227;
            PushActiveCall(34347226);
            Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347226)) return;
            L_0x020c18da:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347200, 3, true) + CPUTiming.FetchCycles(34347232, 2, true);
            // The first result goes to SP+168, then the same call runs on the third word from
            // SP+24, and its result is stored at SP+176.
            Write32(         ctx.R13 + 168 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 24 );
            uint reg20 =          ctx.R7;
            uint reg21 =               0;
            uint add115 =        reg20 +        reg21;
            ctx.N = (int) add115 < 0;
            ctx.Z = add115 == 0;
            ctx.C = add115 <        reg20;
            ctx.V = (int) ((( reg20 ^       add115) & ( reg21 ^        add115)) & 0x80000000) != 0;
            ctx.R1 =       add115;
            Scheduler.Cycles += 2;
            ctx.R14 = 34347237;
            PushActiveCall(34347236);
            Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347236)) return;
            L_0x020c18e4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347232, 14, true) + CPUTiming.FetchCycles(34347264, 1, true);
            Write32(         ctx.R13 + 176 , ctx.R0);
            // Builds signed 64-bit pairs from the copy at SP+192: its third word (SP+200) goes to
            // SP+40/44 and its first word to SP+48/52. The next two FUN_020185C8 calls pair word 0
            // of SP+192 with word 0 of SP+168, then word 2 with word 2.
            ctx.R0 =      Loads.Word(         ctx.R13 + 200 );
            ctx.R2 =      Loads.Word(         ctx.R13 + 168 );
            Write32(         ctx.R13 + 40 , ctx.R0);
            ctx.R0 = (uint) ((int) ctx.R0 >>   31);
            Write32(         ctx.R13 + 44 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 192 );
            ctx.R3 = (uint) ((int) ctx.R2 >>   31);
            Write32(         ctx.R13 + 48 , ctx.R0);
            uint mov = (uint) ((int) ctx.R0 >>   31);
            ctx.N = (int) mov < 0;
            ctx.Z = mov == 0;
            // For an arithmetic shift by 31 the carry out is bit 30 of the source, which this flag
            // line copies.
            ctx.C = (ctx.R0 & (1U << 30)) != 0;
            ctx.R0 =       mov;
            Write32(         ctx.R13 + 52 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 48 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 52 );
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347267;
            PushActiveCall(34347266);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347266)) return;
            L_0x020c1902:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347264, 8, true);
            // The first product is saved to SP+56 (low) and SP+12 (high) while the second pair is
            // multiplied through the same call.
            ctx.R2 =      Loads.Word(         ctx.R13 + 176 );
            Write32(         ctx.R13 + 56 , ctx.R0);
            Write32(         ctx.R13 + 12 , ctx.R1);
            ctx.R0 =      Loads.Word(         ctx.R13 + 40 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 44 );
            uint mov3 = (uint) ((int) ctx.R2 >>   31);
            ctx.N = (int) mov3 < 0;
            ctx.Z = mov3 == 0;
            ctx.C = (ctx.R2 & (1U << 30)) != 0;
            ctx.R3 =       mov3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347283;
            PushActiveCall(34347282);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347282)) return;
            // Rounds both 64-bit results with the same add-2048, shift-12 steps and sums them into
            // R0; the carried high word of the first is also written back to SP+12.
            L_0x020c1912:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347264, 7, true) + CPUTiming.FetchCycles(34347296, 16, true) + CPUTiming.FetchCycles(34347328, 1, true);
            ctx.R12 =        ctx.R0;
            ctx.R2 =        ctx.R1;
            ctx.R0 =               2;
            ctx.R1 =      Loads.Word(         ctx.R13 + 56 );
            ctx.R0 =       ctx.R0  <<     10;
            uint reg22 =          ctx.R1;
            uint reg23 =          ctx.R0;
            uint add116 =        reg22 +        reg23;
            ctx.C = add116 < reg22;
            ctx.R3 =       add116;
            ctx.R1 =      Loads.Word(         ctx.R13 + 12   );
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R0 =                 0;
            uint mergedR1_12 =  ctx.R1 +  ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.R1 = mergedR1_12;
            Write32(         ctx.R13 + 12 , ctx.R1);
            ctx.R0 =        ctx.R1  <<    20;
            ctx.R1 =       ctx.R3  >>    12;
            ctx.R1 =        ctx.R1  |     ctx.R0;
            ctx.R0 =               2;
            ctx.R0 =       ctx.R0  <<    10;
            ctx.R3 =         ctx.R12;
            uint reg24 =          ctx.R3;
            uint reg25 =          ctx.R0;
            uint add117 =       reg24 +       reg25;
            ctx.C = add117 < reg24;
            ctx.R3 =       add117;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R0 =                 0;
            uint mergedR2 =  ctx.R2 +  ctx.R0 + (ctx.C ? 1u : 0u);
            ctx.R2 = mergedR2;
            ctx.R0 =        ctx.R2  <<    20;
            ctx.R2 =       ctx.R3  >>    12;
            ctx.R2 =        ctx.R2  |     ctx.R0;
            uint sum118 =  ctx.R1 +  ctx.R2;
            ctx.N = (int) sum118 < 0;
            ctx.R0 =  sum118;
            // A negative sum rejects this index and continues at L_0x020c19a6 with R5 + 1.
            if (ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347430, true);
                goto L_0x020c19a6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34347328, 2, true);
            uint reg26 =          ctx.R0;
            uint reg27 =          ctx.R7;
            uint alu17 =         reg26  -       reg27;
            ctx.N = (int) alu17 < 0;
            ctx.Z = alu17 == 0;
            ctx.C =         reg26 >=       reg27;
            ctx.V = (int) ((( reg26 ^       reg27) & ( reg26 ^        alu17)) & 0x80000000) != 0;
            // Signed GT (Z clear and N equal to V): a sum above R7 also rejects the index; a sum
            // equal to R7 passes.
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347430, true);
                goto L_0x020c19a6;
            }
            // The index passed the first test. FUN_02019D10 runs on a second 12-byte area at
            // SP+156, which is then filled with word 0 = the word at SP+176 and word 2 = the
            // negated word at SP+168.
            Scheduler.Cycles += CPUTiming.FetchCycles(34347328, 4, true);
            ctx.R0 =         ctx.R13 + 156;
            uint div = 12;
            ctx.N = (int) div < 0;
            ctx.Z = div == 0;
            ctx.R1 = div;
            Scheduler.Cycles += CPUTiming.JumpCycles(33660176, true);
            ctx.R14 = 34347343;
            PushActiveCall(34347342);
            Funcs.FUN_02019D10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347342)) return;
            L_0x020c194e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347328, 9, true) + CPUTiming.FetchCycles(34347360, 1, true);
            ctx.R2 =      Loads.Word(         ctx.R13 + 176 );
            ctx.R0 =      Loads.Word(         ctx.R13 + 168 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 52  );
            uint reg28 =          ctx.R0;
            uint reg29 =               0;
            // 0 - x negates the value; for x = 0x80000000 the result is the same bit pattern and V
            // is set.
            uint sub120 =       reg29  -       reg28;
            ctx.V = (int) ((( reg29 ^       reg28) & ( reg29 ^         sub120)) & 0x80000000) != 0;
            ctx.R0 =       sub120;
            Write32(         ctx.R13 + 164 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 48 );
            uint mov8 = (uint) ((int) ctx.R2 >>   31);
            ctx.N = (int) mov8 < 0;
            ctx.Z = mov8 == 0;
            ctx.C = (ctx.R2 & (1U << 30)) != 0;
            ctx.R3 =       mov8;
            Write32(         ctx.R13 + 156 , ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347363;
            PushActiveCall(34347362);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347362)) return;
            L_0x020c1962:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347360, 8, true);
            // Same pairing as before, but against the new area: word 0 of SP+192 times the word at
            // SP+156, then the word at SP+200 times the negated value at SP+164.
            ctx.R2 =      Loads.Word(         ctx.R13 + 164 );
            Write32(         ctx.R13 + 60 , ctx.R0);
            uint reg30 =          ctx.R1;
            uint reg31 =               0;
            uint add122 =        reg30 +        reg31;
            ctx.V = (int) ((( reg30 ^       add122) & ( reg31 ^        add122)) & 0x80000000) != 0;
            ctx.R7 =       add122;
            ctx.R0 =      Loads.Word(         ctx.R13 + 40 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 44 );
            uint mov9 = (uint) ((int) ctx.R2 >>   31);
            ctx.N = (int) mov9 < 0;
            ctx.Z = mov9 == 0;
            ctx.C = (ctx.R2 & (1U << 30)) != 0;
            ctx.R3 =       mov9;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347379;
            PushActiveCall(34347378);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347378)) return;
            // Rounds and sums the two results as above, leaving the sum in R1.
            L_0x020c1972:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347360, 7, true) + CPUTiming.FetchCycles(34347392, 12, true);
            ctx.R2 =               2;
            ctx.R3 =      Loads.Word(         ctx.R13 + 60 );
            ctx.R2 =       ctx.R2  <<     10;
            uint reg32 =          ctx.R3;
            uint reg33 =          ctx.R2;
            uint add123 =        reg32 +        reg33;
            ctx.C = add123 < reg32;
            ctx.R3 =       add123;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R2 =                 0;
            uint mergedR2_7 =  ctx.R7 +  ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R7 = mergedR2_7;
            ctx.R2 =       ctx.R7  <<    20;
            ctx.R3 =      ctx.R3  >>    12;
            ctx.R3 =      ctx.R3  |     ctx.R2;
            ctx.R2 =               2;
            ctx.R2 =      ctx.R2  <<    10;
            uint reg34 =         ctx.R0;
            uint reg35 =          ctx.R2;
            uint add124 =       reg34 +       reg35;
            ctx.C = add124 < reg34;
            ctx.R0 =       add124;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34347940);
            ctx.R2 =                 0;
            uint mergedR1_1 =  ctx.R1 +  ctx.R2 + (ctx.C ? 1u : 0u);
            ctx.R1 = mergedR1_1;
            ctx.R1 =       ctx.R1  <<    20;
            ctx.R0 =       ctx.R0  >>    12;
            ctx.R0 =       ctx.R0  |     ctx.R1;
            uint sum125 =  ctx.R3 +  ctx.R0;
            ctx.N = (int) sum125 < 0;
            ctx.R1 =  sum125;
            // A negative sum is negated, so R1 becomes its absolute value; 0x80000000 stays
            // negative after negation and then passes the signed bound test below.
            if (!ctx.N) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347418, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347392, 1, true);
                ctx.R1 =                 0 -  ctx.R1;
            }
            L_0x020c199a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347392, 3, true);
            // If the absolute value exceeds 4096 (signed GT) the index is rejected. Otherwise R5
            // is stored as a halfword at R4+458 and the scan stops, skipping the loop test, so the
            // stored index is the first that passes both tests.
            ctx.R0 =      Loads.Word(         ctx.R13 + 80 );
            uint reg36 =          ctx.R1;
            uint reg37 =          ctx.R0;
            uint alu24 =         reg36  -       reg37;
            ctx.N = (int) alu24 < 0;
            ctx.Z = alu24 == 0;
            ctx.V = (int) ((( reg36 ^       reg37) & ( reg36 ^         alu24)) & 0x80000000) != 0;
            if (!ctx.Z && ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347430, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34347944);
                ctx.R0 =                 458;
                Write16(         ctx.R4  +     ctx.R0, (ushort) ( ctx.R5 & 0xffff));
                Scheduler.Cycles += CPUTiming.JumpCycles(34347440, true);
                goto L_0x020c19b0;
            }
            // Rejection path: advance the index, then fall into the loop test.
            L_0x020c19a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 1, true);
            ctx.R5 =         ctx.R5  +      1;
            // Signed compare of R5 with count - 1. N == V means R5 >= limit, so the loop ends;
            // otherwise it branches back to the body. For example, count 5 gives limit 4, so
            // indices 0 to 3 are tried.
            L_0x020c19a8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 3, true);
            ctx.R0 =         Loads.Word(         ctx.R13 + 64 );
            uint reg38 =          ctx.R5;
            uint reg39 =          ctx.R0;
            uint alu25 =         reg38  -       reg39;
            ctx.N = (int) alu25 < 0;
            ctx.V = (int) ((( reg38 ^       reg39) & ( reg38 ^         alu25)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347440, true);
                goto L_0x020c19b0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34347068, true);
            goto L_0x020c183c;
            // Common exit for the scan, whether an index was found or not, and for a failed check
            // in state 2. R0 = 452 and R1 = 1 go to the shared store below, which sets the state
            // halfword to 1.
            L_0x020c19b0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 3, true);
            NoteBlock(ctx, 34347440);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 34347440);
            }
            // LSLS by 2 also sets flags; C is the last bit shifted out, bit 30 of the source.
            ctx.R0 =           113;
            ctx.R1 =               1;
            uint alu29 =         ctx.R0  <<    2;
            ctx.N = (int) alu29 < 0;
            ctx.Z = alu29 == 0;
            ctx.C = (ctx.R0 & (1U << 30)) != 0;
            ctx.R0 =       alu29;
            // Shared store: writes the low 16 bits of R1 to R4 + R0, then leaves through the
            // epilogue. Reached with R1 = 1 from L_0x020c19b0 and with R1 = state + 1 from state
            // 1.
            L_0x020c19b6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 2, true);
            NoteBlock(ctx, 34347446);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                HandleEvents(ctx, 34347446);
            }
            Write16(         ctx.R4  +     ctx.R0, (ushort) ( ctx.R1 & 0xffff));
            Scheduler.Cycles += CPUTiming.JumpCycles(34347934, true);
            goto L_0x020c1b9e;
            // State 1. Increments the index at R4+458 and compares it with the low 20 bits of the
            // count, read again through R4+444 and offset 16; on equality the index wraps to 0.
            // For example, with count 4, index 3 becomes 4, equals the count and is reset to 0.
            L_0x020c19ba:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347424, 3, true) + CPUTiming.FetchCycles(34347456, 16, true) + CPUTiming.FetchCycles(34347488, 3, true);
            ctx.R1 =           113;
            ctx.R1 =      ctx.R1  <<    2;
            ctx.R0 =           113;
            ctx.R1 =      ctx.R1  +      6;
            ctx.R0 =      ctx.R0  <<    2;
            // The index is loaded sign-extended, so a stored 0xFFFF reads as -1 and becomes 0
            // after the increment.
            ctx.R1 = Loads.SignedHalfword(         ctx.R4  +     ctx.R1);
            ctx.R0 =      ctx.R0  -      8;
            ctx.R0 =       Loads.Word(         ctx.R4  +     ctx.R0);
            ctx.R2 =        ctx.R1  +      1;
            ctx.R1 =           113;
            ctx.R0 =       Loads.Word(         ctx.R0  +     16);
            ctx.R1 =      ctx.R1  <<   2;
            ctx.R1 =      ctx.R1  +      6;
            Write16(         ctx.R4  +     ctx.R1, (ushort) ( ctx.R2 & 0xffff));
            ctx.R1 =           113;
            ctx.R1 =      ctx.R1  <<   2;
            ctx.R1 =      ctx.R1  +      6;
            ctx.R0 =      ctx.R0  <<    12;
            ctx.R1 = Loads.SignedHalfword(         ctx.R4  +     ctx.R1);
            ctx.R0 =      ctx.R0  >>     12;
            uint sub126 =   ctx.R1 -  ctx.R0;
            ctx.Z = sub126 == 0;
            // Only exact equality with the count resets the index; the comparison is made on the
            // value read back after the store.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347504, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347488, 5, true);
                ctx.R0 =           113;
                ctx.R0 =      ctx.R0  <<    2;
                ctx.R1 =                 0;
                ctx.R0 =      ctx.R0  +      6;
                Write16(         ctx.R4  +     ctx.R0, (ushort) ( ctx.R1 & 0xffff));
            }
            // Calls FUN_02032B14 with R0 = R4 + 68, R1 = 1 and R2 = 0; the move into R2 also sets
            // Z and clears N.
            L_0x020c19f0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347488, 6, true);
            ctx.R0 =        ctx.R4;
            uint reg40 =          ctx.R0;
            uint add129 =                68;
            uint add130 =         reg40 +       add129;
            ctx.C = add130 < reg40;
            ctx.V = (int) ((( reg40 ^       add130) & ( add129 ^        add130)) & 0x80000000) != 0;
            ctx.R0 =       add130;
            ctx.R1 =                 1;
            uint mov15 =                 0;
            ctx.N = (int) mov15 < 0;
            ctx.Z = mov15 == 0;
            ctx.R2 =       mov15;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762068, true);
            ctx.R14 = 34347517;
            PushActiveCall(34347516);
            Funcs.FUN_02032B14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347516)) return;
            // Reloads the state halfword and adds 1, so state 1 becomes 2 through the shared store
            // at L_0x020c19b6.
            L_0x020c19fc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347488, 2, true) + CPUTiming.FetchCycles(34347520, 3, true);
            ctx.R0 =           113;
            ctx.R0 =      ctx.R0  <<    2;
            ctx.R1 = Loads.SignedHalfword(         ctx.R4  +     ctx.R0);
            uint reg41 =          ctx.R1;
            uint reg42 =               1;
            uint add131 =        reg41 +        reg42;
            ctx.N = (int) add131 < 0;
            ctx.Z = add131 == 0;
            ctx.C = add131 <        reg41;
            ctx.V = (int) ((( reg41 ^       add131) & ( reg42 ^        add131)) & 0x80000000) != 0;
            ctx.R1 =       add131;
            Scheduler.Cycles += CPUTiming.JumpCycles(34347446, true);
            goto L_0x020c19b6;
            // State 2. Copies the three words at R4+116 into SP+144 and keeps that address at
            // SP+68. The copy is an input to FUN_02029120 and is later updated in place and handed
            // to the indirect call.
            L_0x020c1a06:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34347520, 13, true) + CPUTiming.FetchCycles(34347552, 12, true);
            ctx.R0 =           113;
            ctx.R0 =      ctx.R0  <<    2;
            ctx.R0 =      ctx.R0  -      8;
            ctx.R5 =        ctx.R4;
            ctx.R2 =       Loads.Word(         ctx.R4  +     ctx.R0);
            ctx.R5 =        ctx.R5  +    116;
            ctx.R3 =         ctx.R13 + 144;
            uint reg43 =          ctx.R5;
            uint ptr20 =         reg43;
            uint ptr4 = ptr20;
            ctx.R0 =      Read32(ptr4);
            ctx.R1 =      Read32(ptr4 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr4, 2, false);
            ctx.R5 =        reg43  +      8;
            Write32(         ctx.R13 + 68 , ctx.R3);
            uint ptr21 =         ctx.R3;
            uint ptr5 = ptr21;
            Write32(ptr5,     ctx.R0);
            Write32(ptr5 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr5, 2, true);
            ctx.R3 =      ptr21  +      8;
            ctx.R0 =       Loads.Word(         ctx.R5 );
            ctx.R1 =               113;
            ctx.R1 =      ctx.R1  <<    2;
            ctx.R1 =      ctx.R1  +      6;
            Write32(         ctx.R3 ,  ctx.R0);
            // R1 = the entry at the index chosen by states 0 and 1: (pointer at R4+444) + 20 + 12
            // * index. For example, index 2 gives offset 44 from the record.
            ctx.R3 = Loads.SignedHalfword(         ctx.R4  +     ctx.R1);
            ctx.R1 =               12;
            ctx.R5 =         ctx.R13 + 84;
            ctx.R2 =        ctx.R2  +     20;
            uint mull3 =  ctx.R3;
            mull3 *= ctx.R1;
            ctx.R1 = mull3;
            // Calls FUN_02029120 with R0 = SP+84, read back afterwards, R1 = that entry and R2 =
            // SP+144.
            ctx.R1 =       ctx.R2  +     ctx.R1;
            ctx.R2 =      Loads.Word(         ctx.R13 + 68 );
            uint reg44 =          ctx.R5;
            uint reg45 =               0;
            uint add132 =        reg44 +        reg45;
            ctx.N = (int) add132 < 0;
            ctx.Z = add132 == 0;
            ctx.C = add132 <        reg44;
            ctx.V = (int) ((( reg44 ^       add132) & ( reg45 ^        add132)) & 0x80000000) != 0;
            ctx.R0 =       add132;
            Scheduler.Cycles += CPUTiming.JumpCycles(33722656, false);
            ctx.R14 = 34347577;
            PushActiveCall(34347576);
            Funcs.FUN_02029120(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347576)) return;
            // Copies the result from SP+84 to SP+132 and splits its words: word 0 in R6 with its
            // sign in R5, word 1 at SP+20 with its sign in R7, and word 2 at SP+16 with its sign
            // in R1.
            L_0x020c1a38:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34347552, 4, true) + CPUTiming.FetchCycles(34347584, 13, true);
            uint ptr22 =         ctx.R5;
            uint ptr6 = ptr22;
            ctx.R0 =      Read32(ptr6);
            ctx.R1 =      Read32(ptr6 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr6, 2, false);
            ctx.R5 =      ptr22  +      8;
            ctx.R2 =         ctx.R13 + 132;
            uint ptr23 =         ctx.R2;
            uint ptr7 = ptr23;
            Write32(ptr7,     ctx.R0);
            Write32(ptr7 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr7, 2, true);
            ctx.R2 =      ptr23  +      8;
            ctx.R0 =       Loads.Word(         ctx.R5 );
            Write32(         ctx.R2 ,  ctx.R0);
            // These loads re-read the copy at SP+132..140, so later code can reach each word from
            // the stack after R5–R7 are reused.
            ctx.R0 =       Loads.Word(         ctx.R13 + 136 );
            ctx.R6 =       Loads.Word(         ctx.R13 + 132 );
            Write32(         ctx.R13 + 20 , ctx.R0);
            ctx.R7 = (uint) ((int) ctx.R0 >>   31);
            ctx.R0 =       Loads.Word(         ctx.R13 + 140 );
            ctx.R5 = (uint) ((int) ctx.R6 >>   31);
            ctx.R1 = (uint) ((int) ctx.R0 >>   31);
            ctx.R2 =        ctx.R0;
            uint reg46 =          ctx.R1;
            uint reg47 =               0;
            uint add134 =        reg46 +        reg47;
            ctx.N = (int) add134 < 0;
            ctx.Z = add134 == 0;
            ctx.C = add134 <        reg46;
            ctx.V = (int) ((( reg46 ^       add134) & ( reg47 ^        add134)) & 0x80000000) != 0;
            ctx.R3 =       add134;
            // Each word is passed to FUN_020185C8 as the same signed 64-bit pair twice, word 2
            // first, then word 0, then word 1. The results go to SP+72/SP+4, SP+76/R5 and R7/R3 in
            // that order.
            Write32(         ctx.R13 + 16 , ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347611;
            PushActiveCall(34347610);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347610)) return;
            L_0x020c1a5a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347584, 3, true) + CPUTiming.FetchCycles(34347616, 5, true);
            // The first product is saved to SP+72 (low) and SP+4 (high); R0:R1 are then loaded
            // with word 0 and its sign.
            Write32(         ctx.R13 + 72 , ctx.R0);
            Write32(         ctx.R13 + 4  , ctx.R1);
            ctx.R0 =        ctx.R6;
            ctx.R1 =        ctx.R5;
            ctx.R2 =        ctx.R6;
            uint reg48 =          ctx.R5;
            uint reg49 =               0;
            uint add136 =        reg48 +        reg49;
            ctx.N = (int) add136 < 0;
            ctx.Z = add136 == 0;
            ctx.C = add136 <        reg48;
            ctx.V = (int) ((( reg48 ^       add136) & ( reg49 ^        add136)) & 0x80000000) != 0;
            ctx.R3 =       add136;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347627;
            PushActiveCall(34347626);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347626)) return;
            L_0x020c1a6a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347616, 8, true);
            Write32(         ctx.R13 + 76 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 20 );
            ctx.R5 =        ctx.R1;
            ctx.R1 =        ctx.R7;
            ctx.R2 =        ctx.R0;
            uint reg50 =          ctx.R7;
            uint reg51 =               0;
            uint add137 =        reg50 +        reg51;
            ctx.N = (int) add137 < 0;
            ctx.Z = add137 == 0;
            ctx.C = add137 <        reg50;
            ctx.V = (int) ((( reg50 ^       add137) & ( reg51 ^        add137)) & 0x80000000) != 0;
            ctx.R3 =       add137;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347643;
            PushActiveCall(34347642);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347642)) return;
            L_0x020c1a7a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347616, 3, true) + CPUTiming.FetchCycles(34347648, 16, true) + CPUTiming.FetchCycles(34347680, 13, true);
            // The third product's halves move to R7 and R3 so R0 and R1 can be reused for the
            // rounding steps.
            ctx.R7 =        ctx.R0;
            ctx.R3 =        ctx.R1;
            ctx.R0 =               2;
            ctx.R1 =      Loads.Word(         ctx.R13 + 72   );
            ctx.R0 =       ctx.R0  <<     10;
            // R6 = 0 serves as the zero operand of every ADC below, through the last rounding
            // before the indirect call.
            ctx.R6 =               0;
            uint reg52 =          ctx.R1;
            uint reg53 =          ctx.R0;
            uint add138 =        reg52 +        reg53;
            ctx.C = add138 < reg52;
            ctx.R1 =       add138;
            ctx.R0 =      Loads.Word(         ctx.R13 + 4    );
            // Adds the carry into the saved high word and writes it back to SP+4 before the shift.
            ctx.R0 =       ctx.R0  +     ctx.R6 + (ctx.C ? 1u : 0u);
            Write32(         ctx.R13 + 4  , ctx.R0);
            ctx.R2 =        ctx.R1  >>    12;
            ctx.R0 =        ctx.R0  <<    20;
            ctx.R2 =        ctx.R2  |     ctx.R0;
            ctx.R0 =               2;
            ctx.R1 =      Loads.Word(         ctx.R13 + 76 );
            ctx.R0 =       ctx.R0  <<    10;
            uint reg54 =          ctx.R1;
            uint reg55 =          ctx.R0;
            uint add140 =        reg54 +        reg55;
            ctx.C = add140 < reg54;
            ctx.R0 =       add140;
            ctx.R5 =        ctx.R5  +     ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R1 =        ctx.R5  <<    20;
            ctx.R0 =       ctx.R0  >>    12;
            ctx.R0 =       ctx.R0  |     ctx.R1;
            ctx.R1 =               2;
            ctx.R1 =      ctx.R1  <<    10;
            uint reg56 =          ctx.R7;
            uint reg57 =          ctx.R1;
            uint add142 =        reg56 +        reg57;
            ctx.C = add142 < reg56;
            ctx.R5 =       add142;
            ctx.R3 =        ctx.R3  +     ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R1 =        ctx.R3  <<    20;
            ctx.R3 =        ctx.R5  >>    12;
            ctx.R3 =        ctx.R3  |     ctx.R1;
            // The three scaled terms are summed, word 0 and word 1 first, then word 2. The total
            // goes to FUN_02001504, whose result comes back in R0 and is kept in R5.
            ctx.R0 =        ctx.R0  +      ctx.R3;
            uint reg58 =         ctx.R2;
            uint reg59 =         ctx.R0;
            uint add143 =       reg58 +       reg59;
            ctx.N = (int) add143 < 0;
            ctx.Z = add143 == 0;
            ctx.C = add143 <        reg58;
            ctx.V = (int) ((( reg58 ^       add143) & ( reg59 ^        add143)) & 0x80000000) != 0;
            ctx.R0 =       add143;
            Scheduler.Cycles += CPUTiming.JumpCycles(33559812, true);
            ctx.R14 = 34347707;
            PushActiveCall(34347706);
            Funcs.FUN_02001504(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347706)) return;
            L_0x020c1aba:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347680, 3, true) + CPUTiming.FetchCycles(34347712, 4, true);
            // Loads the word at R4+140 into R7 and compares R5 with twice it. If R5 is below 2 *
            // R7 (signed LT), state 2 stops and goes to L_0x020c19b0, which sets the state back to
            // 1. For example, R7 = 100 needs R5 >= 200 to continue.
            ctx.R5 =        ctx.R0;
            ctx.R0 =        ctx.R4;
            ctx.R0 =        ctx.R0  +    140;
            ctx.R7 =       Loads.Word(         ctx.R0 );
            ctx.R0 =        ctx.R7  <<     1;
            uint reg60 =          ctx.R5;
            uint reg61 =          ctx.R0;
            uint alu40 =         reg60  -       reg61;
            ctx.N = (int) alu40 < 0;
            ctx.V = (int) ((( reg60 ^       reg61) & ( reg60 ^        alu40)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347722, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347712, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34347440, true);
                goto L_0x020c19b0;
            }
            // Each word of SP+132 is passed with R5 to FUN_01FF8F20, and the results go to SP+120,
            // SP+124 and SP+128 in order.
            L_0x020c1aca:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347712, 4, true);
            ctx.R0 =      Loads.Word(         ctx.R13 + 132 );
            uint reg62 =          ctx.R5;
            uint reg63 =               0;
            uint add146 =        reg62 +        reg63;
            ctx.N = (int) add146 < 0;
            ctx.Z = add146 == 0;
            ctx.C = add146 <        reg62;
            ctx.V = (int) ((( reg62 ^       add146) & ( reg63 ^        add146)) & 0x80000000) != 0;
            ctx.R1 =       add146;
            Scheduler.Cycles += 2;
            ctx.R14 = 34347731;
            PushActiveCall(34347730);
            Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347730)) return;
            L_0x020c1ad2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347712, 5, true);
            Write32(         ctx.R13 + 120 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 20 );
            uint reg64 =          ctx.R5;
            uint reg65 =               0;
            uint add148 =        reg64 +        reg65;
            ctx.N = (int) add148 < 0;
            ctx.Z = add148 == 0;
            ctx.C = add148 <        reg64;
            ctx.V = (int) ((( reg64 ^       add148) & ( reg65 ^        add148)) & 0x80000000) != 0;
            ctx.R1 =       add148;
            Scheduler.Cycles += 2;
            ctx.R14 = 34347741;
            PushActiveCall(34347740);
            Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347740)) return;
            L_0x020c1adc:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347712, 2, true) + CPUTiming.FetchCycles(34347744, 3, true);
            Write32(         ctx.R13 + 124 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 16 );
            uint reg66 =          ctx.R5;
            uint reg67 =               0;
            uint add149 =        reg66 +        reg67;
            ctx.N = (int) add149 < 0;
            ctx.Z = add149 == 0;
            ctx.C = add149 <        reg66;
            ctx.V = (int) ((( reg66 ^       add149) & ( reg67 ^        add149)) & 0x80000000) != 0;
            ctx.R1 =       add149;
            Scheduler.Cycles += 2;
            ctx.R14 = 34347751;
            PushActiveCall(34347750);
            Funcs.FUN_01FF8F20(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347750)) return;
            L_0x020c1ae6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347744, 8, true);
            // Each of those results is then paired as a signed 64-bit value with R7, whose sign is
            // placed in the reused R5. Every FUN_020185C8 product is rounded by 2048, shifted by
            // 12 and added into the matching word of SP+144.
            Write32(         ctx.R13 + 128 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 120 );
            ctx.R5 = (uint) ((int) ctx.R7 >>   31);
            ctx.R1 = (uint) ((int) ctx.R0 >>   31);
            ctx.R2 =        ctx.R7;
            uint reg68 =          ctx.R5;
            uint reg69 =               0;
            uint add150 =        reg68 +        reg69;
            ctx.N = (int) add150 < 0;
            ctx.Z = add150 == 0;
            ctx.C = add150 <        reg68;
            ctx.V = (int) ((( reg68 ^       add150) & ( reg69 ^        add150)) & 0x80000000) != 0;
            ctx.R3 =       add150;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347767;
            PushActiveCall(34347766);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347766)) return;
            L_0x020c1af6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347744, 5, true) + CPUTiming.FetchCycles(34347776, 13, true);
            ctx.R2 =        ctx.R0;
            ctx.R0 =               2;
            ctx.R3 =        ctx.R1;
            ctx.R0 =       ctx.R0  <<    10;
            uint reg70 =          ctx.R2;
            uint reg71 =          ctx.R0;
            uint add151 =        reg70 +        reg71;
            ctx.C = add151 < reg70;
            ctx.R0 =       add151;
            // ADC with R6 = 0 moves only the carry of the rounding add into the high word.
            ctx.R3 =        ctx.R3  +     ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R2 =        ctx.R3  <<    20;
            ctx.R0 =       ctx.R0  >>    12;
            ctx.R0 =       ctx.R0  |     ctx.R2;
            // Adds the scaled term to word 0 of the SP+144 copy in place; the next two blocks do
            // the same for word 1 (SP+148) and word 2 (SP+152).
            ctx.R1 =      Loads.Word(         ctx.R13 + 144 );
            ctx.R2 =        ctx.R7;
            ctx.R0 =        ctx.R1  +      ctx.R0;
            Write32(         ctx.R13 + 144 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 124 );
            uint reg72 =          ctx.R5;
            uint reg73 =               0;
            uint add153 =        reg72 +        reg73;
            ctx.V = (int) ((( reg72 ^       add153) & ( reg73 ^        add153)) & 0x80000000) != 0;
            ctx.R3 =       add153;
            ctx.R1 = (uint) ((int) ctx.R0 >>   31);
            ctx.N = (int) ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = (ctx.R0 & (1U << 30)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347803;
            PushActiveCall(34347802);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347802)) return;
            L_0x020c1b1a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347776, 3, true) + CPUTiming.FetchCycles(34347808, 15, true);
            ctx.R2 =        ctx.R0;
            ctx.R0 =               2;
            ctx.R3 =        ctx.R1;
            ctx.R0 =       ctx.R0  <<    10;
            uint reg74 =          ctx.R2;
            uint reg75 =          ctx.R0;
            uint add155 =        reg74 +        reg75;
            ctx.C = add155 < reg74;
            ctx.R0 =       add155;
            ctx.R3 =        ctx.R3  +     ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R2 =        ctx.R3  <<    20;
            ctx.R0 =       ctx.R0  >>    12;
            ctx.R0 =       ctx.R0  |     ctx.R2;
            ctx.R1 =      Loads.Word(         ctx.R13 + 148 );
            ctx.R2 =        ctx.R7;
            ctx.R0 =        ctx.R1  +      ctx.R0;
            Write32(         ctx.R13 + 148 , ctx.R0);
            ctx.R0 =      Loads.Word(         ctx.R13 + 128 );
            uint reg76 =          ctx.R5;
            uint reg77 =               0;
            uint add157 =        reg76 +        reg77;
            ctx.V = (int) ((( reg76 ^       add157) & ( reg77 ^        add157)) & 0x80000000) != 0;
            ctx.R3 =       add157;
            ctx.R1 = (uint) ((int) ctx.R0 >>   31);
            ctx.N = (int) ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.C = (ctx.R0 & (1U << 30)) != 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654216, false);
            ctx.R14 = 34347839;
            PushActiveCall(34347838);
            Funcs.FUN_020185C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347838)) return;
            // Last of the three updates: the rounded product of the word at SP+128 and R7 is added
            // into SP+152.
            L_0x020c1b3e:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347808, 1, true) + CPUTiming.FetchCycles(34347840, 14, true);
            ctx.R3 =               2;
            ctx.R3 =      ctx.R3  <<   10;
            uint reg78 =          ctx.R0;
            uint reg79 =          ctx.R3;
            uint add159 =        reg78 +        reg79;
            ctx.C = add159 < reg78;
            ctx.R3 =       add159;
            ctx.R1 =        ctx.R1  +     ctx.R6 + (ctx.C ? 1u : 0u);
            ctx.R0 =        ctx.R1  <<    20;
            ctx.R1 =        ctx.R3  >>    12;
            ctx.R2 =      Loads.Word(         ctx.R13 + 152 );
            ctx.R1 =        ctx.R1  |     ctx.R0;
            ctx.R0 =        ctx.R2  +      ctx.R1;
            Write32(         ctx.R13 + 152 , ctx.R0);
            // Indirect call with R0 = R4 and R1 = SP+144, taken from SP+68. The target is the word
            // at offset 24 of the table whose address is the object's first word.
            uint reg80 =         ctx.R4;
            uint reg81 =               0;
            uint add160 =       reg80 +       reg81;
            ctx.N = (int) add160 < 0;
            ctx.Z = add160 == 0;
            ctx.C = add160 <        reg80;
            ctx.V = (int) ((( reg80 ^       add160) & ( reg81 ^        add160)) & 0x80000000) != 0;
            ctx.R0 =       add160;
            ctx.R2 =       Loads.Word(         ctx.R0 );
            ctx.R1 =      Loads.Word(         ctx.R13 + 68 );
            ctx.R2 =       Loads.Word(         ctx.R2  +     24);
            uint reg82 =          ctx.R2;
            ctx.R14 = 34347869;
            // Bit 0 of the target is passed to JumpCycles as the mode flag, and LookupFunc
            // resolves the guest address to the code to run.
            Scheduler.Cycles += CPUTiming.JumpCycles(reg82, (reg82 & 1) != 0);
            ctx.R14 = 34347869;
            // No PushActiveCall brackets this call, but the unwind check after it still uses its
            // call-site address.
            LookupFunc(reg82).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34347868)) return;
            // Calls FUN_02031160 with R0 = the word at R4+16, R1 = SP+144 and R2 = 2 << 10 = 2048.
            // For a left shift by 10 the carry flag is source bit 22.
            L_0x020c1b5c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347840, 2, true) + CPUTiming.FetchCycles(34347872, 4, true);
            ctx.R2 =               2;
            ctx.R0 =      Loads.Word(         ctx.R4  +     16);
            ctx.R1 =      Loads.Word(         ctx.R13 + 68 );
            uint mov183 =        ctx.R2  <<    10;
            ctx.N = (int) mov183 < 0;
            ctx.Z = mov183 == 0;
            ctx.C = (ctx.R2 & (1U << 22)) != 0;
            ctx.R2 =       mov183;
            Scheduler.Cycles += CPUTiming.JumpCycles(33755488, false);
            ctx.R14 = 34347881;
            PushActiveCall(34347880);
            Funcs.FUN_02031160(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347880)) return;
            L_0x020c1b68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347872, 6, true);
            // The result of FUN_02031160 is stored at R4+144.
            ctx.R1 =        ctx.R4;
            ctx.R1 =        ctx.R1  +    144;
            Write32(         ctx.R1 ,  ctx.R0);
            // R5 becomes the absolute value of the word at SP+120: it is negated when signed LT 0,
            // and 0x80000000 stays negative.
            ctx.R5 =       Loads.Word(         ctx.R13 + 120 );
            uint reg83 =          ctx.R5;
            uint reg84 =               0;
            uint sub92 =        reg83  -       reg84;
            ctx.N = (int) sub92 < 0;
            ctx.Z = sub92 == 0;
            ctx.C =         reg83 >=       reg84;
            ctx.V = (int) ((( reg83 ^       reg84) & ( reg83 ^        sub92)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347894, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347872, 1, true);
                uint negIn =          ctx.R5;
                uint negZero =               0;
                uint negOut =        negZero  -       negIn;
                ctx.N = (int) negOut < 0;
                ctx.Z = negOut == 0;
                ctx.C =         negZero >=       negIn;
                ctx.V = (int) ((( negZero ^       negIn) & ( negZero ^        negOut)) & 0x80000000) != 0;
                ctx.R5 =       negOut;
            }
            // FUN_02027388 receives the address SP+128 in R0, with R1 still holding R4 + 144 from
            // the store above; its result in R0 is compared with R5.
            L_0x020c1b76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347872, 3, true);
            ctx.R0 =         ctx.R13 + 128;
            Scheduler.Cycles += CPUTiming.JumpCycles(33715080, true);
            ctx.R14 = 34347901;
            PushActiveCall(34347900);
            Funcs.FUN_02027388(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347900)) return;
            // Picks a code in R1 for the last call. If the absolute value of the SP+120 word is >=
            // R0, the code is 1 when that word is negative, else 3. Otherwise it is 2 when the
            // SP+128 word is negative, else 0. For example, SP+120 = -500 and R0 = 300 gives 1.
            L_0x020c1b7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347872, 2, true);
            uint reg85 =          ctx.R5;
            uint reg86 =          ctx.R0;
            uint alu86 =         reg85  -       reg86;
            ctx.N = (int) alu86 < 0;
            ctx.V = (int) ((( reg85 ^       reg86) & ( reg85 ^        alu86)) & 0x80000000) != 0;
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347916, true);
                goto L_0x020c1b8c;
            }
            // Loads the word at SP+128 and presets R1 = 2, which a non-negative value replaces
            // with 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 4, true);
            ctx.R0 =       Loads.Word(         ctx.R13 + 128 );
            ctx.R1 =               2;
            uint reg87 =          ctx.R0;
            uint reg88 =               0;
            uint alu89 =         reg87  -       reg88;
            ctx.N = (int) alu89 < 0;
            ctx.V = (int) ((( reg87 ^       reg88) & ( reg87 ^        alu89)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347914, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 1, true);
                ctx.R1 =                 0;
            }
            // Reached with R1 already chosen; only the fetch cost differs from the fall-through
            // path.
            L_0x020c1b8a:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34347926, true);
            goto L_0x020c1b96;
            // Loads the word at SP+120 and presets R1 = 1, which a non-negative value replaces
            // with 3.
            L_0x020c1b8c:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 4, true);
            ctx.R0 =       Loads.Word(         ctx.R13 + 120 );
            ctx.R1 =               1;
            uint reg89 =          ctx.R0;
            uint reg90 =               0;
            uint alu92 =         reg89  -       reg90;
            ctx.N = (int) alu92 < 0;
            ctx.V = (int) ((( reg89 ^       reg90) & ( reg89 ^        alu92)) & 0x80000000) != 0;
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34347926, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 1, true);
                ctx.R1 =                 3;
            }
            L_0x020c1b96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34347904, 4, true);
            // R4 moves to R4 + 68 and is passed in R0 with the code in R1 to FUN_02032ADC; the
            // epilogue restores R4 from the stack, so the change is local to this call.
            ctx.R4 =         ctx.R4  +     68;
            uint reg91 =          ctx.R4;
            uint reg92 =               0;
            uint add163 =        reg91 +        reg92;
            ctx.N = (int) add163 < 0;
            ctx.Z = add163 == 0;
            ctx.C = add163 <        reg91;
            ctx.V = (int) ((( reg91 ^       add163) & ( reg92 ^        add163)) & 0x80000000) != 0;
            ctx.R0 =       add163;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762012, true);
            ctx.R14 = 34347935;
            PushActiveCall(34347934);
            Funcs.FUN_02032ADC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34347934)) return;
            // Epilogue: frees the 204-byte area, pops R4–R7 and the saved LR into target8, and
            // moves SP up by 20, leaving the caller's registers and stack pointer as they were at
            // entry.
            L_0x020c1b9e:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34347904, 1, true) + CPUTiming.FetchCycles(34347936, 1, true);
            ctx.R13 =      ctx.R13  +     204;
            uint ptr24 =         ctx.R13;
            uint ptr8 = ptr24;
            // The five pops form one sequential burst, and their saving is taken off the cycle
            // count as in the prologue.
            ctx.R4 =      Read32(ptr8);
            ctx.R5 =      Read32(ptr8 + 4);
            ctx.R6 =      Read32(ptr8 + 8);
            ctx.R7 =      Read32(ptr8 + 12);
            uint addr9 = ptr8 + 16;
            uint target8 = Read32(addr9);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr8, 5, false);
            ctx.R13 =      ptr24  +      20;
            // Ordinary return: when the popped address, with bit 0 cleared, equals the masked
            // return address taken at entry, the function leaves through L_ret.
            Scheduler.Cycles += CPUTiming.JumpCycles(target8, (target8 & 1) != 0);
            if ((target8 & ~1u) == resumeAddress) goto L_ret;
            // A popped address that matches one of the listed labels continues inside this
            // function at that label instead of returning.
            switch (target8 & ~1u) {
                case 34347010: goto L_0x020c1802;
                case 34347016: goto L_0x020c1808;
                case 34347018: goto L_0x020c180a;
                case 34347068: goto L_0x020c183c;
                case 34347418: goto L_0x020c199a;
                case 34347430: goto L_0x020c19a6;
                case 34347432: goto L_0x020c19a8;
                case 34347440: goto L_0x020c19b0;
                case 34347446: goto L_0x020c19b6;
                case 34347450: goto L_0x020c19ba;
                case 34347504: goto L_0x020c19f0;
                case 34347526: goto L_0x020c1a06;
                case 34347722: goto L_0x020c1aca;
                case 34347868: goto L_0x020c1b5c;
                case 34347894: goto L_0x020c1b76;
                case 34347914: goto L_0x020c1b8a;
                case 34347916: goto L_0x020c1b8c;
                case 34347926: goto L_0x020c1b96;
                case 34347934: goto L_0x020c1b9e;
            }
            // Unsigned subtraction makes addresses below 34346990 wrap to large values, so one
            // compare checks both ends. Any address from 34346990 to 34347947 (34346990 + 958 - 1)
            // that has no label is reported through JumpError.
            if ((target8 & ~1u) - 34346990u < 958u) throw JumpError("FUN_020C17EC", 34347936, target8);
            // Otherwise the jump leaves the function: IndirectJump runs code at the popped
            // address, and TailJump then receives the LR value read before that call together with
            // the entry return address.
            uint target = ctx.R14;
            IndirectJump(ctx, target8);
            TailJump(ctx, target, resumeAddress);
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the popped address before returning,
            // as an interworking return does on ARM.
            L_ret:
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((target8 & 1U) << 5), 0xFF);
            return;
        }
    }
}
