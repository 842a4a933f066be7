/*
 * Carries out two ARM9 Thumb routines against a RecompContext register file. Each group of
 * statements performs the instruction quoted in the comment above it and charges its cost to
 * Scheduler.Cycles. FUN_02007FF0 saves registers, calls a series of routines and takes one of two
 * paths depending on whether FUN_02004A24 returns 1. Both paths join a tail that tests a status
 * bit and ends with FUN_02006744 before the frame is popped. Each call site is paired with a
 * Resume label so an unwind in progress can re-enter the body there, and FUN_020080DC shuffles its
 * two arguments and tail-jumps through IndirectJump.
 */
using LibRecomp;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 as its input, keeps it in R5 and stores it to a fixed word; a 16-byte area at
        /// SP holds stack arguments for FUN_02007D6C, and the routine returns through the popped
        /// PC.
        /// </summary>
        public static void FUN_02007FF0(RecompContext ctx)
        {
            NoteEntry(0x02007ff0);
            // Entry return address with the Thumb bit cleared; the epilogue compares the popped PC
            // against it to tell a normal return from any other jump.
            uint savedReturn = ctx.R14 & ~1u;
            // Each check consumes a pending resume only if it matches that call site's address,
            // jumping straight past the call so execution continues right after it; with nothing
            // pending every test fails on HasPendingResume and execution starts at the prologue.
            if (HasPendingResume && TakePendingResume(0x02007ffa)) goto Resume_0x02007ffa;
            if (HasPendingResume && TakePendingResume(0x02008002)) goto Resume_0x02008002;
            if (HasPendingResume && TakePendingResume(0x0200800a)) goto Resume_0x0200800a;
            if (HasPendingResume && TakePendingResume(0x02008016)) goto Resume_0x02008016;
            if (HasPendingResume && TakePendingResume(0x0200801a)) goto Resume_0x0200801a;
            if (HasPendingResume && TakePendingResume(0x02008022)) goto Resume_0x02008022;
            if (HasPendingResume && TakePendingResume(0x0200802c)) goto Resume_0x0200802c;
            if (HasPendingResume && TakePendingResume(0x0200803a)) goto Resume_0x0200803a;
            if (HasPendingResume && TakePendingResume(0x02008066)) goto Resume_0x02008066;
            if (HasPendingResume && TakePendingResume(0x02008068)) goto Resume_0x02008068;
            if (HasPendingResume && TakePendingResume(0x0200806e)) goto Resume_0x0200806e;
            if (HasPendingResume && TakePendingResume(0x0200807c)) goto Resume_0x0200807c;
            if (HasPendingResume && TakePendingResume(0x0200807e)) goto Resume_0x0200807e;
            if (HasPendingResume && TakePendingResume(0x02008090)) goto Resume_0x02008090;
            if (HasPendingResume && TakePendingResume(0x020080a8)) goto Resume_0x020080a8;
            if (HasPendingResume && TakePendingResume(0x020080ae)) goto Resume_0x020080ae;
            // The push, sub, adds and bl at 0x02007ff0 to 0x02007ff8 are five halfword fetches,
            // all inside the 32-byte-aligned region starting at 0x02007fe0.
            Scheduler.Cycles += FetchCycles(0x02007fe0, 5, true);
            NoteBlock(ctx, 0x02007ff0);
            // Pending scheduler events are serviced only here at entry, once cycles have reached
            // NextEvent; the later blocks in this body add cycles without checking.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02007ff0);
            // 02007ff0 push {r3,r4,r5,r6,r7,r14}
            uint stack_40 = ctx.R13;
            // Six 4-byte registers make a 24-byte frame below SP; R3 lands at the lowest address
            // and R14 at SP-4, matching the order the pop reads them back.
            uint stack_20 = stack_40 - 24;
            Write32(stack_20, ctx.R3);
            Write32(stack_20 + 4, ctx.R4);
            Write32(stack_20 + 8, ctx.R5);
            Write32(stack_20 + 12, ctx.R6);
            Write32(stack_20 + 16, ctx.R7);
            Write32(stack_20 + 20, ctx.R14);
            // The six stores hit consecutive words, so the sequential-access saving for them is
            // taken back off the cycle count.
            Scheduler.Cycles -= SequentialSaving(stack_20, 6, true);
            ctx.R13 = stack_40 - 24;
            // 02007ff2 sub sp,sp,#0x10
            ctx.R13 -= 16;
            // 02007ff4 adds r5,r0,#0x0
            uint r0_48 = ctx.R0;
            // Adding zero keeps R5 equal to R0 but still sets flags: C and V always end up false,
            // and N and Z follow R0, e.g. R0 = 0x80000000 gives N true and Z false.
            uint temp_r1_7 = 0;
            uint r5_18 = r0_48 + temp_r1_7;
            ctx.N = (int)r5_18 < 0;
            ctx.Z = r5_18 == 0;
            ctx.C = r5_18 < r0_48;
            ctx.V = (int)((r0_48 ^ r5_18) & (temp_r1_7 ^ r5_18)) < 0;
            ctx.R5 = r5_18;
            // 02007ff6 bl FUN_020098a4
            Scheduler.Cycles += JumpCycles(0x020098a4, true);
            // The link value carries bit 0 set to mark a Thumb return, while PushActiveCall
            // records the same address without that bit.
            ctx.R14 = 0x02007ffb;
            PushActiveCall(0x02007ffa);
            Funcs.FUN_020098A4(ctx);
            PopActiveCall();
            // After the callee, an unwind in progress returns out of this frame unless TryResumeAt
            // accepts this call site, in which case execution carries on at the label below.
            if (IsUnwinding && !TryResumeAt(0x02007ffa)) return;
        Resume_0x02007ffa:;
            // 02007ffa ldr r4,[0x020080b4]
            Scheduler.Cycles += FetchCycles(0x02007fe0, 3, true) + FetchCycles(0x02008000, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x020080b4);
            // The literal-pool load charges a read of 0x020080b4 but takes its value as a fixed
            // constant, so R4 holds the same word on every pass; R5 is stored there and the blx
            // result goes to the word after it.
            ctx.R4 = 34692120u;
            // 02007ffc str r5,[r4, #0x0]
            Write32(ctx.R4, ctx.R5);
            // 02007ffe blx FUN_02002f08
            Scheduler.Cycles += JumpCycles(0x02002f08, false);
            // blx switches instruction set, which is why JumpCycles gets false here while the bl
            // calls pass true.
            ctx.R14 = 0x02008003;
            PushActiveCall(0x02008002);
            Funcs.FUN_02002F08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008002)) return;
        Resume_0x02008002:;
            // 02008002 str r0,[r4, #0x4]
            Scheduler.Cycles += FetchCycles(0x02008000, 4, true);
            Write32(ctx.R4 + 4, ctx.R0);
            // 02008004 ldr r0,[0x020080b8]
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            ctx.R0 = 34692128u;
            // 02008006 bl FUN_020069d0
            Scheduler.Cycles += JumpCycles(0x020069d0, true);
            ctx.R14 = 0x0200800b;
            PushActiveCall(0x0200800a);
            Funcs.FUN_020069D0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200800a)) return;
        Resume_0x0200800a:;
            // 0200800a ldr r0,[0x020080b8]
            Scheduler.Cycles += FetchCycles(0x02008000, 6, true);
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            ctx.R0 = 34692128u;
            // 0200800c ldr r1,[0x020080bc]
            Scheduler.Cycles += ReadWordCycles(0x020080bc);
            // R0, R1 and R2 = 3 are the arguments to FUN_020069E4; R6 is set to 3 at the same time
            // and kept for the comparison after FUN_02007E04.
            ctx.R1 = 34578124u;
            // 0200800e movs r2,#0x3
            ctx.R2 = 3u;
            // 02008010 movs r6,#0x3
            uint r6_54 = 3u;
            ctx.N = (int)r6_54 < 0;
            ctx.Z = r6_54 == 0;
            // movs updates only N and Z, so C and V keep what the earlier adds left.
            ctx.R6 = r6_54;
            // 02008012 bl FUN_020069e4
            Scheduler.Cycles += JumpCycles(0x020069e4, true);
            ctx.R14 = 0x02008017;
            PushActiveCall(0x02008016);
            Funcs.FUN_020069E4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008016)) return;
        Resume_0x02008016:;
            // 02008016 bl FUN_02004a24
            Scheduler.Cycles += FetchCycles(0x02008000, 2, true);
            Scheduler.Cycles += JumpCycles(0x02004a24, true);
            ctx.R14 = 0x0200801b;
            PushActiveCall(0x0200801a);
            Funcs.FUN_02004A24(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200801a)) return;
        Resume_0x0200801a:;
            // 0200801a cmp r0,#0x1
            Scheduler.Cycles += FetchCycles(0x02008000, 2, true);
            // cmp r0,#1 subtracts 1 and sets all four flags, but only Z decides the branch: a
            // result of 1 gives Z true and falls into the block below, and any other value,
            // including 0, goes to 0x02008068.
            uint r0_74 = ctx.R0;
            uint temp_r1_8 = 1;
            uint r0_75 = r0_74 - temp_r1_8;
            ctx.N = (int)r0_75 < 0;
            ctx.Z = r0_75 == 0;
            ctx.C = r0_74 >= temp_r1_8;
            ctx.V = (int)((r0_74 ^ temp_r1_8) & (r0_74 ^ r0_75)) < 0;
            // 0200801c bne LAB_02008068
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x02008068, true);
                goto Resume_0x02008068;
            }
            // 0200801e bl FUN_020099a4
            Scheduler.Cycles += FetchCycles(0x02008000, 1, true) + FetchCycles(0x02008020, 1, true);
            Scheduler.Cycles += JumpCycles(0x020099a4, true);
            ctx.R14 = 0x02008023;
            PushActiveCall(0x02008022);
            Funcs.FUN_020099A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008022)) return;
        Resume_0x02008022:;
            // Fetch cost is charged after the call returns, so resuming at this label still pays
            // for the five halfwords from 0x02008022 to 0x0200802b.
            Scheduler.Cycles += FetchCycles(0x02008020, 5, true);
            // 02008022 mov r7,r0
            ctx.R7 = ctx.R0;
            // 02008024 mov r4,r7
            ctx.R4 = ctx.R7;
            // 02008026 adds r4,#0x40
            uint r4_15 = ctx.R4;
            // R7 keeps the first FUN_020099A4 result and R4 becomes that result plus 64; e.g. a
            // result of 0x1000 gives R4 = 0x1040, so the later reads of [R7+64] and [R4+4] land at
            // offsets 64 and 68 of the same block.
            uint temp_r1_9 = 64;
            uint r4_16 = r4_15 + temp_r1_9;
            ctx.N = (int)r4_16 < 0;
            ctx.Z = r4_16 == 0;
            ctx.C = r4_16 < r4_15;
            ctx.V = (int)((r4_15 ^ r4_16) & (temp_r1_9 ^ r4_16)) < 0;
            ctx.R4 = r4_16;
            // 02008028 bl FUN_020099a4
            Scheduler.Cycles += JumpCycles(0x020099a4, true);
            ctx.R14 = 0x0200802d;
            PushActiveCall(0x0200802c);
            Funcs.FUN_020099A4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200802c)) return;
        Resume_0x0200802c:;
            Scheduler.Cycles += FetchCycles(0x02008020, 7, true);
            // 0200802c mov r5,r0
            ctx.R5 = ctx.R0;
            // 0200802e ldr r0,[0x020080b8]
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            ctx.R0 = 34692128u;
            // 02008030 ldr r1,[0x020080c0]
            Scheduler.Cycles += ReadWordCycles(0x020080c0);
            // R0, R1 and R2 are the arguments passed to FUN_02007E04; R5 is advanced by 72 only
            // after them and is read as a pair of words at [R5] and [R5+4] once the call returns.
            ctx.R1 = 33587093u;
            // 02008032 ldr r2,[0x020080c4]
            Scheduler.Cycles += ReadWordCycles(0x020080c4);
            ctx.R2 = 1666u;
            // 02008034 adds r5,#0x48
            uint r5_56 = ctx.R5;
            uint temp_r1_10 = 72;
            uint r5_57 = r5_56 + temp_r1_10;
            ctx.N = (int)r5_57 < 0;
            ctx.Z = r5_57 == 0;
            ctx.C = r5_57 < r5_56;
            ctx.V = (int)((r5_56 ^ r5_57) & (temp_r1_10 ^ r5_57)) < 0;
            ctx.R5 = r5_57;
            // 02008036 bl FUN_02007e04
            Scheduler.Cycles += JumpCycles(0x02007e04, true);
            ctx.R14 = 0x0200803b;
            PushActiveCall(0x0200803a);
            Funcs.FUN_02007E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200803a)) return;
        Resume_0x0200803a:;
            // R1 becomes the word at R7+64 and R0 becomes R6 minus 4, which with R6 still 3 from
            // 0x02008010 wraps to 0xFFFFFFFF; the four checks below skip FUN_02007D6C when the
            // word at R7+64 or the word at R5 equals that value or zero.
            Scheduler.Cycles += FetchCycles(0x02008020, 3, true) + FetchCycles(0x02008040, 1, true);
            // 0200803a ldr r1,[r7, #0x40]
            ctx.R1 = Word(ctx.R7 + 64);
            // 0200803c subs r0,r6,#0x4
            ctx.R0 = ctx.R6 - 4;
            // 0200803e cmp r1,r0
            uint temp_r1_11 = ctx.R1 - ctx.R0;
            // Only Z is computed for this cmp, and it is the only flag the following beq reads.
            ctx.Z = temp_r1_11 == 0;
            // 02008040 beq LAB_0200806e
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200806e, true);
                goto Resume_0x0200806e;
            }
            // 02008042 cmp r1,#0x0
            Scheduler.Cycles += FetchCycles(0x02008040, 2, true);
            uint r1_5 = ctx.R1;
            ctx.Z = r1_5 == 0;
            // 02008044 beq LAB_0200806e
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200806e, true);
                goto Resume_0x0200806e;
            }
            // 02008046 ldr r2,[r5, #0x0]
            Scheduler.Cycles += FetchCycles(0x02008040, 3, true);
            ctx.R2 = Word(ctx.R5);
            // 02008048 cmp r2,r0
            uint temp_r1_12 = ctx.R2 - ctx.R0;
            ctx.Z = temp_r1_12 == 0;
            // 0200804a beq LAB_0200806e
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200806e, true);
                goto Resume_0x0200806e;
            }
            // 0200804c cmp r2,#0x0
            Scheduler.Cycles += FetchCycles(0x02008040, 2, true);
            // This cmp sets Z, C and V but not N; only Z is read by the beq.
            uint r2_7 = ctx.R2;
            uint temp_r1_13 = 0;
            uint temp_r0_8 = r2_7 - temp_r1_13;
            ctx.Z = temp_r0_8 == 0;
            ctx.C = r2_7 >= temp_r1_13;
            ctx.V = (int)((r2_7 ^ temp_r1_13) & (r2_7 ^ temp_r0_8)) < 0;
            // 0200804e beq LAB_0200806e
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200806e, true);
                goto Resume_0x0200806e;
            }
            // 02008050 str r1,[sp, #0x0]
            Scheduler.Cycles += FetchCycles(0x02008040, 8, true) + FetchCycles(0x02008060, 3, true);
            // The four stack words at SP..SP+12 become extra arguments to FUN_02007D6C: the word
            // at R7+64, the word at R4+4, a constant and zero, while R0..R3 carry a constant, zero
            // and the words at R5 and R5+4.
            Write32(ctx.R13, ctx.R1);
            // 02008052 ldr r0,[r4, #0x4]
            ctx.R0 = Word(ctx.R4 + 4);
            // 02008054 movs r1,#0x0
            uint r0_104 = 0;
            ctx.N = (int)r0_104 < 0;
            ctx.Z = r0_104 == 0;
            ctx.R1 = r0_104;
            // 02008056 str r0,[sp, #0x4]
            Write32(ctx.R13 + 4, ctx.R0);
            // 02008058 ldr r0,[0x020080c8]
            Scheduler.Cycles += ReadWordCycles(0x020080c8);
            ctx.R0 = 33587049u;
            // 0200805a str r0,[sp, #0x8]
            Write32(ctx.R13 + 8, ctx.R0);
            // 0200805c str r1,[sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R1);
            // 0200805e ldr r0,[0x020080b8]
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            ctx.R0 = 34692128u;
            // 02008060 ldr r3,[r5, #0x4]
            ctx.R3 = Word(ctx.R5 + 4);
            // 02008062 bl FUN_02007d6c
            Scheduler.Cycles += JumpCycles(0x02007d6c, true);
            ctx.R14 = 0x02008067;
            PushActiveCall(0x02008066);
            Funcs.FUN_02007D6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008066)) return;
        Resume_0x02008066:;
            // 02008066 b LAB_0200806e
            Scheduler.Cycles += FetchCycles(0x02008060, 1, true);
            // Whether or not FUN_02007D6C ran, the path taken when the result was 1 joins the
            // common tail at 0x0200806e.
            Scheduler.Cycles += JumpCycles(0x0200806e, true);
            goto Resume_0x0200806e;
        // Reached from the bne when FUN_02004A24 did not return 1; FUN_02007FEC is called with the
        // same fixed R0 and then falls into the common tail.
        Resume_0x02008068:;
            Scheduler.Cycles += FetchCycles(0x02008060, 3, true);
            // 02008068 ldr r0,[0x020080b8]
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            ctx.R0 = 34692128u;
            // 0200806a bl FUN_02007fec
            Scheduler.Cycles += JumpCycles(0x02007fec, true);
            ctx.R14 = 0x0200806f;
            PushActiveCall(0x0200806e);
            Funcs.FUN_02007FEC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200806e)) return;
        // Common tail: both paths from the FUN_02004A24 check arrive here, either by goto or by
        // falling out of the FUN_02007FEC call.
        Resume_0x0200806e:;
            // 0200806e ldr r0,[0x020080b8]
            Scheduler.Cycles += FetchCycles(0x02008060, 5, true);
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            // Reads the word 20 bytes past the fixed R0 and tests its bit 1 (value 2); R0 becomes
            // 1 if that bit is set and 0 if clear, e.g. a word of 0x6 gives 1 and 0x4 gives 0.
            ctx.R0 = 34692128u;
            // 02008070 ldr r1,[r0, #0x14]
            ctx.R1 = Word(ctx.R0 + 20);
            // 02008072 movs r0,#0x2
            ctx.R0 = 2u;
            // 02008074 tst r1,r0
            uint temp_r1_14 = ctx.R0 & ctx.R1;
            ctx.Z = temp_r1_14 == 0;
            // 02008076 beq LAB_0200807c
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x0200807c, true);
                goto Resume_0x0200807c;
            }
            Scheduler.Cycles += FetchCycles(0x02008060, 2, true);
            // 02008078 movs r0,#0x1
            ctx.R0 = 1u;
            // 0200807a b LAB_0200807e
            Scheduler.Cycles += JumpCycles(0x0200807e, true);
            goto Resume_0x0200807e;
        Resume_0x0200807c:;
            // 0200807c movs r0,#0x0
            Scheduler.Cycles += FetchCycles(0x02008060, 1, true);
            ctx.R0 = 0u;
        // Both arms merge here with R0 as 0 or 1; a 1 skips the FUN_02007E04 and FUN_02007D6C
        // calls and goes straight to FUN_02006744.
        Resume_0x0200807e:;
            Scheduler.Cycles += FetchCycles(0x02008060, 1, true) + FetchCycles(0x02008080, 1, true);
            // 0200807e cmp r0,#0x0
            uint r0_151 = ctx.R0;
            uint temp_r1_15 = 0;
            uint r0_152 = r0_151 - temp_r1_15;
            ctx.N = (int)r0_152 < 0;
            ctx.Z = r0_152 == 0;
            ctx.C = r0_151 >= temp_r1_15;
            ctx.V = (int)((r0_151 ^ temp_r1_15) & (r0_151 ^ r0_152)) < 0;
            // 02008080 bne LAB_020080a8
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020080a8, true);
                goto Resume_0x020080a8;
            }
            // 02008082 ldr r4,[0x020080b8]
            Scheduler.Cycles += FetchCycles(0x02008080, 7, true);
            Scheduler.Cycles += ReadWordCycles(0x020080b8);
            // R4 is reloaded with the fixed value since one earlier path leaves it at R7+64; it
            // serves as R0 for both calls below.
            ctx.R4 = 34692128u;
            // 02008084 movs r2,#0x0
            ctx.R2 = 0;
            // 02008086 ldr r1,[0x020080cc]
            Scheduler.Cycles += ReadWordCycles(0x020080cc);
            ctx.R1 = 33587157u;
            // 02008088 adds r0,r4,#0x0
            uint r4_19 = ctx.R4;
            // Only C and V are set for this adds, and the mvns just below overwrites N and Z; with
            // zero added both C and V come out false.
            uint temp_r1_16 = 0;
            uint r0_155 = r4_19 + temp_r1_16;
            ctx.C = r0_155 < r4_19;
            ctx.V = (int)((r4_19 ^ r0_155) & (temp_r1_16 ^ r0_155)) < 0;
            ctx.R0 = r0_155;
            // 0200808a mvns r2,r2
            uint r2_14 = ~ctx.R2;
            // Inverting zero gives R2 = 0xFFFFFFFF, so N becomes true and Z false.
            ctx.N = (int)r2_14 < 0;
            ctx.Z = r2_14 == 0;
            ctx.R2 = r2_14;
            // 0200808c bl FUN_02007e04
            Scheduler.Cycles += JumpCycles(0x02007e04, true);
            ctx.R14 = 0x02008091;
            PushActiveCall(0x02008090);
            Funcs.FUN_02007E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02008090)) return;
        Resume_0x02008090:;
            // The stack arguments this time are 0 and 0 at SP and SP+4 and two constants at SP+8
            // and SP+12, with R1, R2 and R3 all zero.
            Scheduler.Cycles += FetchCycles(0x02008080, 8, true) + FetchCycles(0x020080a0, 4, true);
            // 02008090 movs r1,#0x0
            ctx.R1 = 0u;
            // 02008092 str r1,[sp]
            Write32(ctx.R13, ctx.R1);
            // 02008094 ldr r0,[0x020080d0]
            Scheduler.Cycles += ReadWordCycles(0x020080d0);
            ctx.R0 = 33587173u;
            // 02008096 str r1,[sp, #0x4]
            Write32(ctx.R13 + 4, ctx.R1);
            // 02008098 str r0,[sp, #0x8]
            Write32(ctx.R13 + 8, ctx.R0);
            // 0200809a ldr r0,[0x020080d4]
            Scheduler.Cycles += ReadWordCycles(0x020080d4);
            ctx.R0 = 33587177u;
            // 0200809c movs r2,#0x0
            ctx.R2 = 0u;
            // 0200809e str r0,[sp, #0xc]
            Write32(ctx.R13 + 12, ctx.R0);
            // 020080a0 adds r0,r4,#0x0
            uint r4_28 = ctx.R4;
            // As at 0x02008088, N and Z come from the movs r3 that follows, so only C and V are
            // written here.
            uint temp_r1_18 = 0;
            uint r0_160 = r4_28 + temp_r1_18;
            ctx.C = r0_160 < r4_28;
            ctx.V = (int)((r4_28 ^ r0_160) & (temp_r1_18 ^ r0_160)) < 0;
            ctx.R0 = r0_160;
            // 020080a2 movs r3,#0x0
            uint r3_31 = 0u;
            ctx.N = (int)r3_31 < 0;
            ctx.Z = r3_31 == 0;
            ctx.R3 = r3_31;
            // 020080a4 bl FUN_02007d6c
            Scheduler.Cycles += JumpCycles(0x02007d6c, true);
            ctx.R14 = 0x020080a9;
            PushActiveCall(0x020080a8);
            Funcs.FUN_02007D6C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020080a8)) return;
        // Also reached directly when the status bit test gave 1.
        Resume_0x020080a8:;
            // 020080a8 ldr r0,[0x020080d8]
            Scheduler.Cycles += FetchCycles(0x020080a0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020080d8);
            // FUN_02006744 is the last call on every path before the frame is released.
            ctx.R0 = 34578128u;
            // 020080aa bl FUN_02006744
            Scheduler.Cycles += JumpCycles(0x02006744, true);
            ctx.R14 = 0x020080af;
            PushActiveCall(0x020080ae);
            Funcs.FUN_02006744(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020080ae)) return;
        Resume_0x020080ae:;
            // 020080ae add sp,sp,#0x10
            Scheduler.Cycles += 1 + FetchCycles(0x020080a0, 2, true);
            // Releases the 16-byte argument area first so SP points at the six saved words again.
            ctx.R13 = ctx.R13 + 16;
            // 020080b0 pop {r3,r4,r5,r6,r7,pc}
            uint r13_8 = ctx.R13;
            // Restores R3 to R7 from the frame and keeps the saved R14 word as the return target;
            // SP ends 24 bytes higher, back at its value on entry.
            uint stack_04_3 = r13_8;
            ctx.R3 = Read32(stack_04_3);
            ctx.R4 = Read32(stack_04_3 + 4);
            ctx.R5 = Read32(stack_04_3 + 8);
            ctx.R6 = Read32(stack_04_3 + 12);
            ctx.R7 = Read32(stack_04_3 + 16);
            uint stack_2c_1 = Read32(stack_04_3 + 20);
            Scheduler.Cycles -= SequentialSaving(stack_04_3, 6, false);
            ctx.R13 = r13_8 + 24;
            Scheduler.Cycles += JumpCycles(stack_2c_1, (stack_2c_1 & 1) != 0);
            // A popped target other than the entry return address is handled here: labels inside
            // this routine are resumed by goto, other addresses within the body throw, and
            // anything outside goes through IndirectJump followed by TailJump.
            if ((stack_2c_1 & ~1u) != savedReturn)
            {
                uint temp9;
                var target = stack_2c_1 & ~1u;
                switch (target)
                {
                    case 0x02008068:
                        goto Resume_0x02008068;
                    case 0x0200806e:
                        goto Resume_0x0200806e;
                    case 0x0200807c:
                        goto Resume_0x0200807c;
                    case 0x0200807e:
                        goto Resume_0x0200807e;
                    case 0x020080a8:
                        goto Resume_0x020080a8;
                }
                // Unsigned subtraction makes this one test a range check: targets from 0x02007FF2
                // up to 0x020080DB throw, e.g. 0x02008000 gives 0x0E < 234, while an address below
                // 0x02007FF2 wraps to a huge value and passes through.
                if (target - 0x02007FF2 < 234) { throw JumpError("FUN_02007FF0", 0x020080b0, stack_2c_1); }
                // temp9 keeps R14 as it was before IndirectJump, so TailJump gets the link value
                // from the time of the jump.
                temp9 = ctx.R14;
                IndirectJump(ctx, stack_2c_1);
                TailJump(ctx, temp9, savedReturn);
            }
            // Copies bit 0 of the return address into the CPSR T bit (0x20), so the state after
            // return follows the address the caller left in the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((stack_2c_1 & 1) << 5), 0xff);
        }
        
        /// <summary>
        /// Moves the incoming R0 into R1 and R1 into R2, loads fixed values into R0 and R3, and
        /// branches to R3 with bx; R14 is left as the caller's return address, so the target
        /// returns straight to this routine's caller.
        /// </summary>
        public static void FUN_020080DC(RecompContext ctx)
        {
            NoteEntry(0x020080dc);
            // Entry return address with bit 0 cleared, compared with the bx target below.
            uint savedReturn = ctx.R14 & ~1u;
            // Two halfwords fall in the region at 0x020080c0 (0x020080dc and 0x020080de) and four
            // in the one at 0x020080e0 (0x020080e0 to 0x020080e6).
            Scheduler.Cycles += FetchCycles(0x020080c0, 2, true) + FetchCycles(0x020080e0, 4, true);
            NoteBlock(ctx, 0x020080dc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020080dc);
            // 020080dc mov r3,r0
            ctx.R3 = ctx.R0;
            // 020080de mov r2,r1
            ctx.R2 = ctx.R1;
            // 020080e0 adds r1,r3,#0x0
            uint r3_7 = ctx.R3;
            // Adding zero copies R3, the incoming R0, into R1 with C and V both false; N and Z
            // follow that value.
            uint temp_r1 = 0;
            uint r1_9 = r3_7 + temp_r1;
            ctx.N = (int)r1_9 < 0;
            ctx.Z = r1_9 == 0;
            ctx.C = r1_9 < r3_7;
            ctx.V = (int)((r3_7 ^ r1_9) & (temp_r1 ^ r1_9)) < 0;
            ctx.R1 = r1_9;
            // 020080e2 ldr r0,[0x020080e8]
            Scheduler.Cycles += ReadWordCycles(0x020080e8);
            ctx.R0 = 34692128u;
            // 020080e4 ldr r3,[0x020080ec]
            Scheduler.Cycles += ReadWordCycles(0x020080ec);
            ctx.R3 = 33586717u;
            // 020080e6 bx r3
            uint temp_r3 = ctx.R3;
            // Bit 0 of R3 picks Thumb or ARM timing for the branch.
            Scheduler.Cycles += JumpCycles(temp_r3, (temp_r3 & 1) != 0);
            if ((temp_r3 & ~1u) != savedReturn)
            {
                // Targets from 0x020080DE to 0x020080EF, the rest of this routine and its literal
                // words, throw; a target below 0x020080DE wraps to a large unsigned value and is
                // not caught by this test.
                if ((temp_r3 & ~1u) - 0x020080de < 18) { throw JumpError("FUN_020080DC", 0x020080e6, temp_r3); }
                var temp_r14 = ctx.R14;
                IndirectJump(ctx, temp_r3);
                TailJump(ctx, temp_r14, savedReturn);
            }
            // FUN_02007FF0 copies the Thumb bit from the popped PC, but here the T bit comes from
            // bit 0 of R14 as it stands after the jump.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xff);
        }
    }
}
