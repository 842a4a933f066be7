/*
 * Runs one guest routine against the register context ctx. It obtains a handle through
 * FUN_020A52C4 and asks it for a type code through FUN_020A5080. It then reads a value of the
 * matching width through the handle's first table function and passes the widened value on to
 * FUN_020A4490 or FUN_020A44D4. Guest registers R0–R14, the N/Z/C/V flags and guest memory reached
 * through Memory and Loads are the shared state, and every block charges Scheduler.Cycles. Every
 * failure path hands R4 and a fixed R1 word to FUN_020A5B64, while a completed read returns R0 =
 * 1. A pending resume at entry jumps straight to a mid-routine label, and the epilogue sends the
 * popped target back out, to a local label, or to IndirectJump.
 */
using System;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    // --- Original methods ---
    public static partial class Original
    {
        /// <summary>
        /// Takes its input in R0, which is copied to R4 and kept there for the whole routine, and
        /// the caller's return address in R14. The result comes back in R0: 1 after a value was
        /// read and passed on, or whatever FUN_020A5B64 leaves in R0 on a failure path. R3–R6 and
        /// the stack pointer R13 are restored before leaving.
        /// </summary>
        public static void FUN_020B15A8(RecompContext ctx)
        {
            // The decimal arguments used throughout are the same addresses that the hex labels
            // name; for example 34280872 is 0x020B15A8, the routine's entry, and 34280904 is
            // 0x020B15C8.
            NoteEntry(34280872);
            // Bit 0 of R14 is cleared so that the later comparison with the popped target matches
            // whether or not that bit was set.
            uint returnAddress = ctx.R14 & 0xFFFFFFFE;
            // Prologue: PUSH - Saves registers to stack before function logic
            if (HasPendingResume)
            {
                // When a resume is pending, each listed address is offered to TakePendingResume in
                // order, and the first one accepted selects the label to continue at. These jumps
                // skip the prologue below, so the register saves and the 0x38-byte frame are not
                // rebuilt and must already be on the stack as this routine laid them out. If no
                // address is accepted, execution falls through to the normal entry.
                if (TakePendingResume(34280896)) goto L0x020B15C0;
                if (TakePendingResume(34280904)) goto L0x020B15C8;
                if (TakePendingResume(34280908)) goto L0x020B15CC;
                if (TakePendingResume(34280910)) goto L0x020B15CE;
                if (TakePendingResume(34280918)) goto L0x020B15D6;
                if (TakePendingResume(34280928)) goto L0x020B15E0;
                if (TakePendingResume(34280940)) goto L0x020B15EC;
                if (TakePendingResume(34280990)) goto L0x020B161E;
                if (TakePendingResume(34280994)) goto L0x020B1622;
                if (TakePendingResume(34280996)) goto L0x020B1624;
                if (TakePendingResume(34281008)) goto L0x020B1630;
                if (TakePendingResume(34281014)) goto L0x020B1636;
                if (TakePendingResume(34281018)) goto L0x020B163A;
                if (TakePendingResume(34281022)) goto L0x020B163E;
                if (TakePendingResume(34281024)) goto L0x020B1640;
                if (TakePendingResume(34281036)) goto L0x020B164C;
                if (TakePendingResume(34281042)) goto L0x020B1652;
                if (TakePendingResume(34281048)) goto L0x020B1658;
                if (TakePendingResume(34281060)) goto L0x020B1664;
                if (TakePendingResume(34281066)) goto L0x020B166A;
                if (TakePendingResume(34281076)) goto L0x020B1674;
                if (TakePendingResume(34281090)) goto L0x020B1682;
                if (TakePendingResume(34281096)) goto L0x020B1688;
                if (TakePendingResume(34281104)) goto L0x020B1690;
                if (TakePendingResume(34281118)) goto L0x020B169E;
                if (TakePendingResume(34281124)) goto L0x020B16A4;
                if (TakePendingResume(34281132)) goto L0x020B16AC;
                if (TakePendingResume(34281144)) goto L0x020B16B8;
                if (TakePendingResume(34281150)) goto L0x020B16BE;
                if (TakePendingResume(34281158)) goto L0x020B16C6;
                if (TakePendingResume(34281170)) goto L0x020B16D2;
                if (TakePendingResume(34281176)) goto L0x020B16D8;
                if (TakePendingResume(34281180)) goto L0x020B16DC;
                if (TakePendingResume(34281184)) goto L0x020B16E0;
                if (TakePendingResume(34281186)) goto L0x020B16E2;
                if (TakePendingResume(34281198)) goto L0x020B16EE;
                if (TakePendingResume(34281202)) goto L0x020B16F2;
                if (TakePendingResume(34281208)) goto L0x020B16F8;
                if (TakePendingResume(34281216)) goto L0x020B1700;
                if (TakePendingResume(34281222)) goto L0x020B1706;
                if (TakePendingResume(34281228)) goto L0x020B170C;
                if (TakePendingResume(34281230)) goto L0x020B170E;
            }
            // The first argument is the block's address rounded down to a 32-byte boundary, and
            // the count is the block's length in halfwords. The entry block runs from 0x020B15A8
            // to 0x020B15C0, which is 24 bytes, so the count is 12 from base 0x020B15A0.
            Scheduler.Cycles += CPUTiming.FetchCycles(34280864, 12, true);
            // Pending scheduler events are handled here at entry. Only three other places repeat
            // this check: the shared call blocks 0x020B15C8, 0x020B163A and 0x020B16DC, which
            // several paths jump back to.
            NoteBlock(ctx, 34280872);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34280872);
            // Pushes R3, R4, R5, R6 and R14 as five words (0x14 bytes) below the incoming stack
            // pointer, with R3 at the lowest address. The epilogue pops them back in this same
            // layout.
            uint ptrtree_SP18 = ctx.R13;
            ctx.R13 = ptrtree_SP18 - 0x14;
            Memory.Write32(ctx.R13 + 0x0, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xC, ctx.R6);
            Memory.Write32(ctx.R13 + 0x10, ctx.R14);
            // The five sequential stores are charged as one group, and the amount SequentialSaving
            // returns is subtracted from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 5, true);
            // Operation: Stack Adjust (SP -= 0x24)
            ctx.R13 -= 0x24;
            // Frame layout after the 0x24 adjustment, relative to R13: 0x20 holds the handle, 0x1C
            // the type code, 0x18, 0x14 and 0x10 four-byte values, 0x8–0xF an eight-byte value,
            // and bytes 0x0–0x5 the one- and two-byte values. The pushed registers start at 0x24.
            ctx.R1 = 0x0/*00000000*/;
            ctx.R3 = 0x2/*00000002*/;
            // Zeroes the slot at SP+0x20 before its address is passed in R2 to FUN_020A52C4, so
            // the slot still holds 0 if that call does not store into it.
            Memory.Write32(ctx.R13 + 0x20, ctx.R1);
            ctx.R1 = 0x1/*00000001*/;
            ctx.R2 = ctx.R13 + 0x20/*32*/;
            // R3 becomes 2 << 30 = 0x80000000 and is passed as the fourth argument, alongside R1 =
            // 1 and R2 = SP+0x20.
            ctx.R3 = ctx.R3 << 30;
            {
                // Adding zero copies the input R0 into R4. R4 later becomes the first argument to
                // FUN_020A5080, FUN_020A4490, FUN_020A44D4 and FUN_020A5B64. A sum with 0 can
                // neither carry nor overflow, so C and V end clear.
                uint __a0 = ctx.R0;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R4 = __r2;
            }
            {
                // R5 = 1 here, and R6 = 2 further down, are kept across calls. They serve as the
                // byte counts for the one- and two-byte reads, and R5 also serves as the SP+1
                // offset of the signed byte.
                uint __r2 = 0x1/*00000001*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R5 = __r2;
            }
            // Calls FUN_020A52C4 with R0 = input, R1 = 1, R2 = SP+0x20 and R3 = 0x80000000. R14 is
            // set to 0x020B15C1, the return point with bit 0 set, which the Exit comment ties to
            // Thumb state.
            Scheduler.Cycles += CPUTiming.JumpCycles(34230980, true);
            ctx.R14 = 34280897;
            PushActiveCall(34280896);
            Funcs.FUN_020A52C4(ctx); // call -> 0x020A52C4
            PopActiveCall();
            // If unwinding is in progress and the resume at the return point is not taken, the
            // routine returns at once without the epilogue, leaving R13 and the saved registers as
            // they are. Every direct call below is followed by the same check.
            if (IsUnwinding && !TryResumeAt(34280896)) return;
        L0x020B15C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 2, true);
            {
                // Compares the call's result with 0. N == V means a signed result of 0 or more,
                // which continues at 0x020B15CE, while a negative result such as 0xFFFFFFFF falls
                // through to the failure report.
                uint __a0 = ctx.R0;
                uint __b1 = 0;
                uint __r2 = __a0 - __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __a0 >= __b1;
                ctx.V = (int)((__a0 ^ __b1) & (__a0 ^ __r2)) < 0;
            }
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280910, true);
                goto L0x020B15CE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 2, true);
            // Failure path for a negative result: R0 = R4 and R1 = the fixed word 0x0210ACF8 are
            // set, and the path falls into the shared report block.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281236);
            ctx.R1 = 0x0210ACF8;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
        L0x020B15C8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 2, true);
            // Shared failure report block. Four paths arrive here with R0 = R4, and each loads its
            // own R1 word (0x0210ACF8, 0x0210AD09, 0x0210AD34 or 0x0210AD3D), so R1 is the only
            // thing that tells them apart.
            NoteBlock(ctx, 34280904);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34280904);
            Scheduler.Cycles += CPUTiming.JumpCycles(34233188, true);
            ctx.R14 = 34280909;
            PushActiveCall(34280908);
            Funcs.FUN_020A5B64(ctx); // call -> 0x020A5B64
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34280908)) return;
        L0x020B15CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 1, true);
            // Jumps past 0x020B170C, so R0 is not replaced with 1 and the caller receives what
            // FUN_020A5B64 returned.
            Scheduler.Cycles += CPUTiming.JumpCycles(34281230, true);
            goto L0x020B170E;
        L0x020B15CE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 4, true);
            // Indirect call: the word at SP+0x20 is treated as a pointer whose first word points
            // to a table of code addresses. The entry at offset 0x18 is called with R0 = that
            // pointer, LookupFunc resolves the address, and the target's bit 0 is passed to
            // JumpCycles as its flag.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18);
            ctx.R14 = 34280919;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1) != 0);
            ctx.R14 = 34280919;
            LookupFunc(ctx.R1).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34280918)) return;
        L0x020B15D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 2, true);
            // A zero result from the table call is a failure: R0 = R4 and R1 = 0x0210AD09 go to
            // the shared report block. Any nonzero result continues at 0x020B15E0.
            ctx.Z = ctx.R0 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280928, true);
                goto L0x020B15E0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280896, 3, true);
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281240);
            ctx.R1 = 0x0210AD09;
            Scheduler.Cycles += CPUTiming.JumpCycles(34280904, true);
            goto L0x020B15C8;
        L0x020B15E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280928, 6, true);
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            // Calls FUN_020A5080 with R0 = R4, R1 = 2 and R2 = SP+0x1C. The word it leaves at
            // SP+0x1C is the type code that selects the read below. R6 = 2 is set here and used as
            // the read length for code 115.
            ctx.R1 = 0x2/*00000002*/;
            ctx.R2 = ctx.R13 + 0x1C/*28*/;
            {
                uint __r2 = 0x2/*00000002*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R6 = __r2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34230400, true);
            ctx.R14 = 34280941;
            PushActiveCall(34280940);
            Funcs.FUN_020A5080(ctx); // call -> 0x020A5080
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34280940)) return;
        L0x020B15EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280928, 3, true);
            // Dispatch on the type code with signed compares: a code above 115 goes to 0x020B161E,
            // exactly 115 goes to 0x020B1658, and a code below 115 goes to the table range check.
            ctx.R0 = Loads.Word(ctx.R13 + 0x1C);
            {
                uint __a0 = ctx.R0;
                uint __b1 = 115/*0x73*/;
                uint __r2 = __a0 - __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.V = (int)((__a0 ^ __b1) & (__a0 ^ __r2)) < 0;
            }
            // !Z && N == V is the signed greater-than test. Once that is ruled out, N == V at the
            // next test can only mean the code equals 115.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280990, true);
                goto L0x020B161E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280928, 1, true);
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281048, true);
                goto L0x020B1658;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34280928, 4, true);
            ctx.R1 = ctx.R0;
            // R1 = code − 98. The unsigned compare with 10 sends every code outside 98..108 to the
            // unknown-code path. This includes codes below 98, whose subtraction wraps to a large
            // value: 97 gives 0xFFFFFFFF.
            ctx.R1 = ctx.R1 - 98/*0x62*/;
            {
                uint __a0 = ctx.R1;
                uint __b1 = 10/*0xA*/;
                uint __r2 = __a0 - __b1;
                ctx.Z = __r2 == 0;
                ctx.C = __a0 >= __b1;
            }
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34280994, true);
                goto L0x020B1622;
            }
            // Two FetchCycles terms appear because this block crosses the 32-byte boundary at
            // 0x020B1600; the same split shows up wherever a block spans two such bases.
            Scheduler.Cycles += CPUTiming.FetchCycles(34280928, 2, true) + CPUTiming.FetchCycles(34280960, 4, true);
            {
                // Doubles the index to step through 16-bit entries. The halfword is read from
                // 34280962 + 2·index + 6, that is 0x020B1608 + 2·index, so index 0..10 covers
                // 0x020B1608..0x020B161C.
                uint __a0 = ctx.R1;
                uint __b1 = ctx.R1;
                uint __r2 = __a0 + __b1;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R1 = __r2;
            }
            ctx.R1 = ctx.R1 + 34280962;
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x6);
            // Shifting left by 16 and then arithmetically right by 16 sign-extends the halfword,
            // so table entries act as signed offsets.
            ctx.R1 = ctx.R1 << 16;
            {
                int __s0 = (int)ctx.R1;
                ctx.C = (ctx.R1 & 0x8000/*32768*/) != 0;
                ctx.R1 = (uint)(__s0 >> 16);
            }
            {
                // The target is 0x020B160A plus the offset: for code 100, index 2 reads the
                // halfword at 0x020B160C and adds it to 0x020B160A. Only the seven listed labels
                // are accepted, one of which is the unknown-code path at 0x020B1706, and any other
                // target throws SwitchError.
                uint __t0 = 34280970 + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(__t0, true);
                switch (__t0 & 0xFFFFFFFE)
                {
                    case 0x020B1624/*34280996*/: goto L0x020B1624;
                    case 0x020B1640/*34281024*/: goto L0x020B1640;
                    case 0x020B1690/*34281104*/: goto L0x020B1690;
                    case 0x020B16AC/*34281132*/: goto L0x020B16AC;
                    case 0x020B16C6/*34281158*/: goto L0x020B16C6;
                    case 0x020B16E2/*34281186*/: goto L0x020B16E2;
                    case 0x020B1706/*34281222*/: goto L0x020B1706;
                    default: throw SwitchError("FUN_020B15A8", 34280966, __t0);
                }
            }
        L0x020B161E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280960, 1, true) + CPUTiming.FetchCycles(34280992, 1, true);
            // For codes above 115, only 119 has a handler, the two-byte unsigned read at
            // 0x020B1674. All other codes fall to the unknown-code path.
            ctx.Z = (ctx.R0 - 119u/*0x77*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281076, true);
                goto L0x020B1674;
            }
        L0x020B1622:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 1, true);
            // 0x020B1622 only forwards to the unknown-code block at 0x020B1706.
            Scheduler.Cycles += CPUTiming.JumpCycles(34281222, true);
            goto L0x020B1706;
        L0x020B1624:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 6, true);
            // Four-byte read. The handle's first table entry (offset 0) is called with R0 =
            // handle, R1 = SP+0x18 as destination and R2 = 4 as length, and its R0 result is then
            // compared with 4. Every read block below follows this same shape with its own slot
            // and length.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13 + 0x18/*24*/;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __r2 = 0x4/*00000004*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281009;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281009;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281008)) return;
        L0x020B1630:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 2, true);
            // Any result other than the requested 4 counts as a short read and goes to 0x020B16F2,
            // which reports with R1 = 0x0210AD34.
            ctx.Z = (ctx.R0 - 4u/*0x4*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281014, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B1636:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 2, true);
            // The stored word becomes the second argument to FUN_020A4490, with R0 = R4.
            ctx.R1 = Loads.Word(ctx.R13 + 0x18);
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
        L0x020B163A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 2, true);
            // Shared call block for FUN_020A4490. It is reached from both four-byte readers, both
            // halfword readers and both byte readers, each arriving with R0 = R4 and R1 already
            // widened to 32 bits.
            NoteBlock(ctx, 34281018);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34281018);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
            ctx.R14 = 34281023;
            PushActiveCall(34281022);
            Funcs.FUN_020A4490(ctx); // call -> 0x020A4490
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34281022)) return;
        L0x020B163E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34280992, 1, true);
            // After FUN_020A4490 the routine goes through 0x020B170C, so it returns 1 whatever
            // that call left in R0.
            Scheduler.Cycles += CPUTiming.JumpCycles(34281228, true);
            goto L0x020B170C;
        L0x020B1640:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281024, 6, true);
            // The same four-byte read as 0x020B1624, but into SP+0x14; both paths end at
            // FUN_020A4490.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13 + 0x14/*20*/;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __r2 = 0x4/*00000004*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281037;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281037;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281036)) return;
        L0x020B164C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281024, 2, true);
            ctx.Z = (ctx.R0 - 4u/*0x4*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281042, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281024, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B1652:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281024, 3, true);
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            ctx.R1 = Loads.Word(ctx.R13 + 0x14);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281018, true);
            goto L0x020B163A;
        L0x020B1658:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281024, 4, true) + CPUTiming.FetchCycles(34281056, 2, true);
            // Code 115: reads R6 = 2 bytes into SP+0x4 and continues only if the call returns 2.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13 + 0x4/*00000004*/;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __a0 = ctx.R6;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281061;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281061;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281060)) return;
        L0x020B1664:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281056, 2, true);
            ctx.Z = (ctx.R0 - 2u/*0x2*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281066, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281056, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B166A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281056, 5, true);
            ctx.R2 = ctx.R13;
            ctx.R1 = 4/*00000004*/;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            // R2 = SP and R1 = 4 address SP+0x4, and the halfword there is sign-extended, so
            // 0xFFFF reaches FUN_020A4490 as 0xFFFFFFFF.
            ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281018, true);
            goto L0x020B163A;
        L0x020B1674:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281056, 6, true) + CPUTiming.FetchCycles(34281088, 1, true);
            // Code 119: reads 2 bytes into SP+0x2, with R1 = SP + 2 and R2 = 2.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __a0 = ctx.R1;
                uint __b1 = 2;
                uint __r2 = __a0 + __b1;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R1 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            {
                uint __r2 = 0x2/*00000002*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R2 = __r2;
            }
            ctx.R14 = 34281091;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281091;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281090)) return;
        L0x020B1682:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281088, 2, true);
            ctx.Z = (ctx.R0 - 2u/*0x2*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281096, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281088, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B1688:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281088, 4, true);
            ctx.R1 = ctx.R13;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            // The halfword at SP+0x2 is zero-extended, so 0xFFFF arrives as 0x0000FFFF, unlike the
            // signed read for code 115.
            ctx.R1 = Loads.Halfword(ctx.R1 + 0x2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281018, true);
            goto L0x020B163A;
        L0x020B1690:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281088, 7, true);
            // Reads R5 = 1 byte into SP+0x1 and continues only if the call returns 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13;
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 + 1;
            ctx.R3 = Loads.Word(ctx.R3);
            {
                uint __a0 = ctx.R5;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R2 = __r2;
            }
            ctx.R14 = 34281119;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281119;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281118)) return;
        L0x020B169E:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281088, 1, true) + CPUTiming.FetchCycles(34281120, 1, true);
            ctx.Z = (ctx.R0 - 1u/*0x1*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281124, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B16A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 4, true);
            ctx.R1 = ctx.R13;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            // The byte at SP + R5 (SP+0x1) is sign-extended through sbyte, so 0x80 becomes
            // 0xFFFFFF80.
            ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R1 + ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281018, true);
            goto L0x020B163A;
        L0x020B16AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 6, true);
            // Reads R5 = 1 byte into SP+0x0 and continues only if the call returns 1.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __a0 = ctx.R5;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281145;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281145;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281144)) return;
        L0x020B16B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 2, true);
            ctx.Z = (ctx.R0 - 1u/*0x1*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281150, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B16BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281120, 1, true) + CPUTiming.FetchCycles(34281152, 3, true);
            ctx.R1 = ctx.R13;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            // The byte at SP+0x0 is zero-extended: 0x80 stays 0x00000080.
            ctx.R1 = Memory.Read8(ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34281018, true);
            goto L0x020B163A;
        L0x020B16C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281152, 6, true);
            // Four-byte read into SP+0x10. Unlike the other four-byte paths, its value goes to
            // FUN_020A44D4.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13 + 0x10/*16*/;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __r2 = 0x4/*00000004*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281171;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281171;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281170)) return;
        L0x020B16D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281152, 2, true);
            ctx.Z = (ctx.R0 - 4u/*0x4*/) == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281176, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34281152, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34281202, true);
                goto L0x020B16F2;
            }
        L0x020B16D8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281152, 2, true);
            ctx.R1 = Loads.Word(ctx.R13 + 0x10);
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
        L0x020B16DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281152, 2, true);
            // Shared call block for FUN_020A44D4. It is reached from the four-byte read at
            // 0x020B16C6 and from the eight-byte path after FUN_02017C1C, both with R0 = R4.
            NoteBlock(ctx, 34281180);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 34281180);
            Scheduler.Cycles += CPUTiming.JumpCycles(34227412, true);
            ctx.R14 = 34281185;
            PushActiveCall(34281184);
            Funcs.FUN_020A44D4(ctx); // call -> 0x020A44D4
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34281184)) return;
        L0x020B16E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281184, 1, true);
            // After FUN_020A44D4 the routine returns 1 through 0x020B170C.
            Scheduler.Cycles += CPUTiming.JumpCycles(34281228, true);
            goto L0x020B170C;
        L0x020B16E2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281184, 6, true);
            // Eight-byte read into SP+0x8..0xF. Only a result of exactly 8 continues to
            // 0x020B16F8; any other result falls into the short-read report.
            ctx.R0 = Loads.Word(ctx.R13 + 0x20);
            ctx.R1 = ctx.R13 + 0x8/*8*/;
            ctx.R3 = Loads.Word(ctx.R0);
            {
                uint __r2 = 0x8/*00000008*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R2 = __r2;
            }
            ctx.R3 = Loads.Word(ctx.R3);
            ctx.R14 = 34281199;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R3, (ctx.R3 & 1) != 0);
            ctx.R14 = 34281199;
            LookupFunc(ctx.R3).Invoke(ctx);
            if (IsUnwinding && !TryResumeAt(34281198)) return;
        L0x020B16EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281184, 2, true);
            {
                uint __a0 = ctx.R0;
                uint __b1 = 8/*0x8*/;
                uint __r2 = __a0 - __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __a0 >= __b1;
                ctx.V = (int)((__a0 ^ __b1) & (__a0 ^ __r2)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34281208, true);
                goto L0x020B16F8;
            }
        L0x020B16F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281184, 3, true);
            {
                // Short-read report: each read whose returned count differs from the requested
                // length lands here with R1 = 0x0210AD34.
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281244);
            ctx.R1 = 0x0210AD34;
            Scheduler.Cycles += CPUTiming.JumpCycles(34280904, true);
            goto L0x020B15C8;
        L0x020B16F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281184, 4, true);
            // The two words of the eight-byte value go to FUN_02017C1C as R0 (SP+0x8) and R1
            // (SP+0xC). This is the only direct call here whose JumpCycles flag is false.
            ctx.R0 = Loads.Word(ctx.R13 + 0x8);
            ctx.R1 = Loads.Word(ctx.R13 + 0xC);
            Scheduler.Cycles += CPUTiming.JumpCycles(33651740, false);
            ctx.R14 = 34281217;
            PushActiveCall(34281216);
            Funcs.FUN_02017C1C(ctx); // call -> 0x02017C1C
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(34281216)) return;
        L0x020B1700:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281216, 3, true);
            // The R0 result of FUN_02017C1C becomes R1 for FUN_020A44D4.
            ctx.R1 = ctx.R0;
            {
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34281180, true);
            goto L0x020B16DC;
        L0x020B1706:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281216, 3, true);
            {
                // Unknown-code path: codes outside 98..108 other than 115 and 119, plus table
                // indices whose entry leads here, report with R1 = 0x0210AD3D.
                uint __a0 = ctx.R4;
                uint __b1 = 0;
                uint __r2 = __a0 + __b1;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.C = __r2 < __a0;
                ctx.V = (int)((__a0 ^ __r2) & (__b1 ^ __r2)) < 0;
                ctx.R0 = __r2;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34281248);
            ctx.R1 = 0x0210AD3D;
            Scheduler.Cycles += CPUTiming.JumpCycles(34280904, true);
            goto L0x020B15C8;
        L0x020B170C:
            Scheduler.Cycles += CPUTiming.FetchCycles(34281216, 1, true);
            {
                // Success result R0 = 1. It is reached only after a value was passed to
                // FUN_020A4490 or FUN_020A44D4.
                uint __r2 = 0x1/*00000001*/;
                ctx.N = (int)__r2 < 0;
                ctx.Z = __r2 == 0;
                ctx.R0 = __r2;
            }
        L0x020B170E:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34281216, 2, true);
            // Epilogue: drops the 0x24 bytes of locals, pops R3–R6 and takes the saved R14 as the
            // branch target, and leaves R13 where the caller had it.
            ctx.R13 += 0x24;
            uint ptrtree_sp = ctx.R13;
            ctx.R3 = Memory.Read32(ptrtree_sp);
            ctx.R4 = Memory.Read32(ptrtree_sp + 0x4);
            ctx.R5 = Memory.Read32(ptrtree_sp + 0x8);
            ctx.R6 = Memory.Read32(ptrtree_sp + 0xC);
            uint ptrtree_tgt = Memory.Read32(ptrtree_sp + 0x10);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ptrtree_sp, 5, false);
            ctx.R13 = ptrtree_sp + 0x14;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptrtree_tgt, (ptrtree_tgt & 1) != 0);
            // Common case: a target equal to the entry R14, with bit 0 ignored, ends the routine
            // through Exit.
            if ((ptrtree_tgt & 0xFFFFFFFE) == returnAddress) goto Exit;
            // Load + Exchange + Branch (mixed)
            switch (ptrtree_tgt & 0xFFFFFFFE)
            {
                // A popped target that matches one of this routine's labels continues there
                // instead of returning.
                case 0x020B15C8/*34280904*/: goto L0x020B15C8;
                case 0x020B15CE/*34280910*/: goto L0x020B15CE;
                case 0x020B15D6/*34280918*/: goto L0x020B15D6;
                case 0x020B15E0/*34280928*/: goto L0x020B15E0;
                case 0x020B161E/*34280990*/: goto L0x020B161E;
                case 0x020B1622/*34280994*/: goto L0x020B1622;
                case 0x020B1624/*34280996*/: goto L0x020B1624;
                case 0x020B1630/*34281008*/: goto L0x020B1630;
                case 0x020B1636/*34281014*/: goto L0x020B1636;
                case 0x020B163A/*34281018*/: goto L0x020B163A;
                case 0x020B1640/*34281024*/: goto L0x020B1640;
                case 0x020B164C/*34281036*/: goto L0x020B164C;
                case 0x020B1652/*34281042*/: goto L0x020B1652;
                case 0x020B1658/*34281048*/: goto L0x020B1658;
                case 0x020B1664/*34281060*/: goto L0x020B1664;
                case 0x020B166A/*34281066*/: goto L0x020B166A;
                case 0x020B1674/*34281076*/: goto L0x020B1674;
                case 0x020B1682/*34281090*/: goto L0x020B1682;
                case 0x020B1688/*34281096*/: goto L0x020B1688;
                case 0x020B1690/*34281104*/: goto L0x020B1690;
                case 0x020B169E/*34281118*/: goto L0x020B169E;
                case 0x020B16A4/*34281124*/: goto L0x020B16A4;
                case 0x020B16AC/*34281132*/: goto L0x020B16AC;
                case 0x020B16B8/*34281144*/: goto L0x020B16B8;
                case 0x020B16BE/*34281150*/: goto L0x020B16BE;
                case 0x020B16C6/*34281158*/: goto L0x020B16C6;
                case 0x020B16D2/*34281170*/: goto L0x020B16D2;
                case 0x020B16D8/*34281176*/: goto L0x020B16D8;
                case 0x020B16DC/*34281180*/: goto L0x020B16DC;
                case 0x020B16E2/*34281186*/: goto L0x020B16E2;
                case 0x020B16EE/*34281198*/: goto L0x020B16EE;
                case 0x020B16F2/*34281202*/: goto L0x020B16F2;
                case 0x020B16F8/*34281208*/: goto L0x020B16F8;
                case 0x020B1706/*34281222*/: goto L0x020B1706;
                case 0x020B170C/*34281228*/: goto L0x020B170C;
                case 0x020B170E/*34281230*/: goto L0x020B170E;
            }
            // A target inside 0x020B15AA..0x020B1723 that matched no label throws JumpError. For
            // example, 0x020B15AC gives 0x020B15AC − 0x020B15AA = 2, which is below 378.
            if ((ptrtree_tgt & 0xFFFFFFFE) - 34280874u < 378u) throw JumpError("FUN_020B15A8", 34281232, ptrtree_tgt);
            // Any other target goes through IndirectJump and then TailJump, using the R14 captured
            // before that call. Control then falls into Exit as well, so the CPSR update also runs
            // on this path.
            uint ptrtree_lr = ctx.R14;
            IndirectJump(ctx, ptrtree_tgt);
            TailJump(ctx, ptrtree_lr, returnAddress);
        // CPSR bit 5 (0x20) is cleared and then set from bit 0 of the return address, which selects
        // Thumb or ARM state. All other CPSR bits keep their values.
        Exit:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ptrtree_tgt & 1) << 5), 0xFF);
        }
    }
}
