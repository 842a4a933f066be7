/*
 * Runs the ARM7 Thumb routine at 0x027E0000 in C#. It saves R4-R7 and the link register, reserves
 * a 20-byte local frame, and runs its main body only while the halfword behind the pointer at
 * 0x027E0194 reads zero, setting it to 1 at the start of that work and to 2 at its end. The body
 * has helpers fill two local halfwords and adjusts bits in them. It then decodes three bit fields
 * of the word behind the pointer at 0x027E019C, combines them through a chain of FUN_027E01D8
 * calls, and writes a 3-bit result back into bits 24-26 of that word when it differs. A fixed
 * series of calls with constant and literal-pool arguments follows. Every call is wrapped in
 * PushActiveCall/PopActiveCall and followed by an unwind check, and a pending resume at entry
 * jumps straight to the label for that guest address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;

namespace RecompiledFuncs.ARM7
{
    unsafe public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// All guest state comes through ctx. The entry R0 is kept at sp+8 and later passed on
            /// the stack to FUN_027E0210, and on an ordinary return R0 is whatever FUN_027E01CC
            /// leaves there, because the epilogue does not touch it.
            /// </summary>
            public static void FUN_027E0000(RecompContext ctx)
            {
                NoteEntry(0x027E0000);
                // Bit 0 of LR only marks Thumb state, so it is cleared here. The epilogue compares
                // the popped return target against this value to tell a plain return from any
                // other jump.
                System.UInt32 returnAddress = ((System.UInt32)(ctx.R14)) & 0xfffffffeU;
                // When a resume is pending, each TakePendingResume below is tried with one guest
                // address in turn, and the first match jumps to the label for that address,
                // skipping the prologue and every earlier step. Each address is either the return
                // point of a call in the body (its R14 value minus 1) or a branch target such as
                // 0x027E0014, 0x027E00BE or 0x027E0188. If none matches, execution starts from the
                // top.
                if (HasPendingResume)
                {
                    if (TakePendingResume(0x027E000A))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(0x027E0014))
                    {
                        goto L1;
                    }
                    if (TakePendingResume(0x027E0020))
                    {
                        goto L2;
                    }
                    if (TakePendingResume(0x027E0026))
                    {
                        goto L3;
                    }
                    if (TakePendingResume(0x027E002E))
                    {
                        goto L4;
                    }
                    if (TakePendingResume(0x027E0046))
                    {
                        goto L5;
                    }
                    if (TakePendingResume(0x027E005A))
                    {
                        goto L6;
                    }
                    if (TakePendingResume(0x027E006A))
                    {
                        goto L7;
                    }
                    if (TakePendingResume(0x027E0084))
                    {
                        goto L8;
                    }
                    if (TakePendingResume(0x027E008C))
                    {
                        goto L9;
                    }
                    if (TakePendingResume(0x027E0096))
                    {
                        goto L10;
                    }
                    if (TakePendingResume(0x027E00A2))
                    {
                        goto L11;
                    }
                    if (TakePendingResume(0x027E00AE))
                    {
                        goto L12;
                    }
                    if (TakePendingResume(0x027E00BE))
                    {
                        goto L13;
                    }
                    if (TakePendingResume(0x027E00C8))
                    {
                        goto L14;
                    }
                    if (TakePendingResume(0x027E00D2))
                    {
                        goto L15;
                    }
                    if (TakePendingResume(0x027E00E0))
                    {
                        goto L16;
                    }
                    if (TakePendingResume(0x027E00F4))
                    {
                        goto L17;
                    }
                    if (TakePendingResume(0x027E0110))
                    {
                        goto L18;
                    }
                    if (TakePendingResume(0x027E0116))
                    {
                        goto L19;
                    }
                    if (TakePendingResume(0x027E0120))
                    {
                        goto L20;
                    }
                    if (TakePendingResume(0x027E0130))
                    {
                        goto L21;
                    }
                    if (TakePendingResume(0x027E013A))
                    {
                        goto L22;
                    }
                    if (TakePendingResume(0x027E0156))
                    {
                        goto L23;
                    }
                    if (TakePendingResume(0x027E015C))
                    {
                        goto L24;
                    }
                    if (TakePendingResume(0x027E0162))
                    {
                        goto L25;
                    }
                    if (TakePendingResume(0x027E016A))
                    {
                        goto L26;
                    }
                    if (TakePendingResume(0x027E0172))
                    {
                        goto L27;
                    }
                    if (TakePendingResume(0x027E0176))
                    {
                        goto L28;
                    }
                    if (TakePendingResume(0x027E0180))
                    {
                        goto L29;
                    }
                    if (TakePendingResume(0x027E0186))
                    {
                        goto L30;
                    }
                    if (TakePendingResume(0x027E0188))
                    {
                        goto L31;
                    }
                    if (TakePendingResume(0x027E018C))
                    {
                        goto L32;
                    }
                }
                // The block's cost is charged before the event check, so an event due within these
                // 38 cycles is handled here at entry. No other block in this routine calls
                // HandleEvents.
                Scheduler.Cycles += 38;
                NoteBlock(ctx, 0x027E0000);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x027E0000);
                }
                // Emulates push {r4-r7, lr}. The five registers go, in ascending order, into the
                // 20 bytes below the old stack top, so the saved LR sits at old sp-4, where the
                // epilogue pops it into R3.
                System.UInt32 stackTop = ctx.R13;
                System.UInt32 saveBase = stackTop - 20;
                Memory.Write32(saveBase, ctx.R4);
                Memory.Write32(saveBase + 4, ctx.R5);
                Memory.Write32(saveBase + 8, ctx.R6);
                Memory.Write32(saveBase + 12, ctx.R7);
                Memory.Write32(saveBase + 16, ctx.R14);
                // Takes back the adjustment CPUTiming.SequentialSaving returns for five sequential
                // stores from saveBase. The epilogue applies the same adjustment for its four
                // loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(saveBase, 5);
                ctx.R13 = stackTop - 20;
                // Reserves a second 20 bytes for locals. sp+0 and sp+4 carry the extra arguments
                // for FUN_027E0210, sp+8 keeps the entry R0, sp+12 holds one FUN_027E01D8 result,
                // and sp+16 and sp+18 are the two halfwords the helpers receive and the body
                // edits. The epilogue's add of 20 must match this.
                ctx.R13 = ctx.R13 - 20;
                // The entry R0 is saved because the first call overwrites R0. It is read back only
                // at L22.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += 18;
                // The return address 0x027E000A is stored with bit 0 set to mark Thumb state.
                // PushActiveCall gets the same address without that bit, which is the form
                // TakePendingResume and TryResumeAt match. Every call below follows this pattern.
                ctx.R14 = 0x027E000B;
                PushActiveCall(0x027E000A);
                Funcs.FUN_027E01C0(ctx);
                PopActiveCall();
                // If the callee is unwinding, this frame continues at L0 only when TryResumeAt
                // accepts this return point. Otherwise it returns at once, before the epilogue,
                // and leaves the unwind to its own caller.
                if (IsUnwinding && !TryResumeAt(0x027E000A))
                {
                    return;
                }
                L0:
                Scheduler.Cycles += 12;
                // R1 keeps this pointer into the next block, which writes through it at L1. The
                // halfword acts as a guard: zero lets the body run, and any other value, such as
                // the 1 written at L1 or the 2 written at L20, sends control straight to L31.
                ctx.R1 = Loads.Word(0x027E0194);
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.N = ((System.Int32)(((System.UInt32)(ctx.R2) - 0)) < 0);
                ctx.Z = (((System.UInt32)(ctx.R2) - 0) == 0);
                // C is always set because an unsigned value is never below zero. Only Z decides
                // the branch below.
                ctx.C = (((System.UInt32)(ctx.R2) >= 0));
                ctx.V = (((System.Int32)((ctx.R2 ^ 0) & (ctx.R2 ^ ((System.UInt32)(ctx.R2) - 0)))) < 0);
                // A nonzero guard skips the whole body and only calls FUN_027E01CC at L31. That
                // call still receives the value FUN_027E01C0 returned in R0, since nothing on this
                // path overwrites it.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 2;
                    Scheduler.Cycles += 18;
                    goto L31;
                }
                Scheduler.Cycles += 18;
                L1:
                Scheduler.Cycles += 42;
                ctx.R2 = (System.UInt32)(1);
                ctx.N = (((System.Int32)(ctx.R2)) < 0);
                ctx.Z = (ctx.R2 == 0);
                // Stores 1 in the guard halfword and 1 at offset 84 of the structure behind the
                // pointer at 0x027E0198. L20 later stores 2 and 0 in the same two places.
                Memory.Write16(ctx.R1, (System.UInt16)(ctx.R2));
                ctx.R1 = Loads.Word(0x027E0198);
                Memory.Write32(ctx.R1 + 84, ctx.R2);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0021;
                PushActiveCall(0x027E0020);
                // R0 still holds the first FUN_027E01C0 result, so that value is passed here. The
                // same pairing repeats with the second FUN_027E01C0 result at L27 and L31.
                Funcs.FUN_027E01CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0020))
                {
                    return;
                }
                L2:
                Scheduler.Cycles += 6;
                // Passes the address of the first local halfword, sp+16, to FUN_027E09CC. The bit
                // tests at L4 and L6 read that halfword after the call.
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0027;
                PushActiveCall(0x027E0026);
                Funcs.FUN_027E09CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0026))
                {
                    return;
                }
                L3:
                Scheduler.Cycles += 8;
                // R0 becomes sp+18, the address of the second local halfword, for FUN_027E0A18.
                // The flags set by this add are not read before the call.
                ctx.R0 = ctx.R13 + 16;
                System.UInt32 addLhs1 = ctx.R0;
                System.UInt32 addRhs1 = (System.UInt32)(2);
                ctx.R0 = addLhs1 + addRhs1;
                ctx.N = (((System.Int32)(ctx.R0)) < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < addLhs1);
                ctx.V = (((System.Int32)((addLhs1 ^ ctx.R0) & (addRhs1 ^ ctx.R0))) < 0);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E002F;
                PushActiveCall(0x027E002E);
                Funcs.FUN_027E0A18(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E002E))
                {
                    return;
                }
                L4:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R13 + 16;
                // Each shift-left then shift-right-by-31 pair isolates one bit. Shifting left by
                // 24 moves bit 7 into bit 31, so R2 is 1 exactly when bit 7 of the halfword at
                // sp+16 is set. A set bit 7 goes straight to L5.
                ctx.R1 = Loads.Halfword(ctx.R0);
                ctx.R2 = ctx.R1 << 24;
                ctx.Z = ((ctx.R2 >> 31) == 0);
                ctx.C = ((ctx.R2 & 0x4000_0000) != 0);
                ctx.R2 = ctx.R2 >> 31;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L5;
                }
                Scheduler.Cycles += 6;
                // Shifting left by 25 isolates bit 6 of the same halfword, and a set bit 6 also
                // goes to L5.
                ctx.R1 = ctx.R1 << 25;
                ctx.Z = ((ctx.R1 >> 31) == 0);
                ctx.C = ((ctx.R1 & 0x4000_0000) != 0);
                ctx.R1 = ctx.R1 >> 31;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L5;
                }
                Scheduler.Cycles += 10;
                // With bits 7 and 6 of sp+16 both clear, bit 7 of the halfword at sp+18 decides:
                // clear skips to L6, set falls through into L5. So L5 runs when any of these three
                // bits is set.
                ctx.R0 = Loads.Halfword(ctx.R0 + 2);
                ctx.R0 = ctx.R0 << 24;
                ctx.Z = ((ctx.R0 >> 31) == 0);
                ctx.C = ((ctx.R0 & 0x4000_0000) != 0);
                ctx.R0 = ctx.R0 >> 31;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L6;
                }
                L5:
                Scheduler.Cycles += 36;
                ctx.R1 = ctx.R13 + 16;
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R0 = (System.UInt32)(1);
                // Clearing bit 0 and then OR-ing in 1 sets bit 0 of the halfword at sp+16 and
                // leaves its other bits as they were; for example, 0x0080 becomes 0x0081. The
                // address of the updated halfword is then passed to FUN_027E09EC.
                ctx.R2 = ctx.R2 & (~ctx.R0);
                ctx.R0 = (System.UInt32)(1);
                System.UInt32 orResult1 = ctx.R0 | ctx.R2;
                ctx.N = (((System.Int32)(orResult1)) < 0);
                ctx.Z = (orResult1 == 0);
                ctx.R0 = orResult1;
                Memory.Write16(ctx.R1, (System.UInt16)(ctx.R0));
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E005B;
                PushActiveCall(0x027E005A);
                Funcs.FUN_027E09EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E005A))
                {
                    return;
                }
                L6:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = Loads.Halfword(ctx.R0);
                // Shifting left by 27 isolates bit 4 of the halfword at sp+16, read again after
                // any L5 update, and shifting left by 26 isolates bit 5. Either bit set runs L7;
                // both clear skip to L8.
                ctx.R1 = ctx.R0 << 27;
                ctx.Z = ((ctx.R1 >> 31) == 0);
                ctx.R1 = ctx.R1 >> 31;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L7;
                }
                Scheduler.Cycles += 6;
                ctx.R0 = ctx.R0 << 26;
                ctx.Z = ((ctx.R0 >> 31) == 0);
                ctx.R0 = ctx.R0 >> 31;
                if (ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L8;
                }
                L7:
                Scheduler.Cycles += 58;
                ctx.R1 = ctx.R13 + 16;
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                ctx.R0 = (System.UInt32)(15);
                // Clears the low four bits of the halfword at sp+18, stores it, reloads it, clears
                // bit 6 and stores again; for example, 0x00FF becomes 0x00F0 and then 0x00B0. R0
                // is set to sp+18 before the second store and is the pointer FUN_027E0A38
                // receives.
                ctx.R2 = ctx.R2 & (~ctx.R0);
                Memory.Write16(ctx.R1 + 2, (System.UInt16)(ctx.R2));
                ctx.R2 = Loads.Halfword(ctx.R1 + 2);
                ctx.R0 = (System.UInt32)(64);
                ctx.R2 = ctx.R2 & (~ctx.R0);
                ctx.R0 = ctx.R13 + 16;
                System.UInt32 addLhs2 = ctx.R0;
                System.UInt32 addRhs2 = (System.UInt32)(2);
                ctx.R0 = addLhs2 + addRhs2;
                ctx.N = (((System.Int32)(ctx.R0)) < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < addLhs2);
                ctx.V = (((System.Int32)((addLhs2 ^ ctx.R0) & (addRhs2 ^ ctx.R0))) < 0);
                Memory.Write16(ctx.R1 + 2, (System.UInt16)(ctx.R2));
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0085;
                PushActiveCall(0x027E0084);
                Funcs.FUN_027E0A38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0084))
                {
                    return;
                }
                L8:
                Scheduler.Cycles += 10;
                // R5 holds the pointer from the literal at 0x027E019C through L11, and
                // FUN_027E076C gets the same pointer in R0. Each of the three field reads below
                // reloads the word it points at after the previous call returns.
                ctx.R5 = Loads.Word(0x027E019C);
                System.UInt32 movSource1 = ctx.R5;
                System.UInt32 movZero1 = (System.UInt32)(0);
                ctx.R0 = movSource1 + movZero1;
                ctx.N = (((System.Int32)(ctx.R0)) < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < movSource1);
                ctx.V = (((System.Int32)((movSource1 ^ ctx.R0) & (movZero1 ^ ctx.R0))) < 0);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E008D;
                PushActiveCall(0x027E008C);
                Funcs.FUN_027E076C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E008C))
                {
                    return;
                }
                L9:
                Scheduler.Cycles += 12;
                ctx.R0 = Loads.Word(ctx.R5);
                // Shifting left by 10 and then right by 26 extracts bits 16 to 21 as a 6-bit value
                // from 0 to 63, which becomes FUN_027E05DC's argument. The result is kept in R6.
                ctx.R0 = ctx.R0 << 10;
                ctx.N = (((System.Int32)(((ctx.R0 >> 26))) < 0));
                ctx.Z = (((ctx.R0 >> 26)) == 0);
                ctx.C = (((ctx.R0 & 0x0200_0000) != 0));
                ctx.R0 = ctx.R0 >> 26;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0097;
                PushActiveCall(0x027E0096);
                Funcs.FUN_027E05DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0096))
                {
                    return;
                }
                L10:
                Scheduler.Cycles += 14;
                System.UInt32 movSource2 = ctx.R0;
                System.UInt32 movZero2 = (System.UInt32)(0);
                System.UInt32 movResult2 = movSource2 + movZero2;
                ctx.V = (((System.Int32)((movSource2 ^ movResult2) & (movZero2 ^ movResult2))) < 0);
                ctx.R6 = movResult2;
                ctx.R0 = Loads.Word(ctx.R5);
                // Shifting left by 19 and then right by 27 extracts bits 8 to 12 as a 5-bit value
                // from 0 to 31. FUN_027E05DC's result for it is kept in R4.
                ctx.R0 = ctx.R0 << 19;
                ctx.N = (((System.Int32)(((ctx.R0 >> 27))) < 0));
                ctx.Z = (((ctx.R0 >> 27)) == 0);
                ctx.C = (((ctx.R0 & 0x0400_0000) != 0));
                ctx.R0 = ctx.R0 >> 27;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00A3;
                PushActiveCall(0x027E00A2);
                Funcs.FUN_027E05DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00A2))
                {
                    return;
                }
                L11:
                Scheduler.Cycles += 14;
                System.UInt32 movSource3 = ctx.R0;
                System.UInt32 movZero3 = (System.UInt32)(0);
                System.UInt32 movResult3 = movSource3 + movZero3;
                ctx.V = (((System.Int32)((movSource3 ^ movResult3) & (movZero3 ^ movResult3))) < 0);
                ctx.R4 = movResult3;
                ctx.R0 = Loads.Word(ctx.R5);
                // Shifting left by 24 and then right by 24 keeps bits 0 to 7, a value from 0 to
                // 255. FUN_027E05DC's result for this field feeds the arithmetic at L12.
                ctx.R0 = ctx.R0 << 24;
                ctx.N = (((System.Int32)(((ctx.R0 >> 24))) < 0));
                ctx.Z = (((ctx.R0 >> 24)) == 0);
                ctx.C = (((ctx.R0 & 0x0080_0000) != 0));
                ctx.R0 = ctx.R0 >> 24;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00AF;
                PushActiveCall(0x027E00AE);
                Funcs.FUN_027E05DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00AE))
                {
                    return;
                }
                L12:
                Scheduler.Cycles += 12;
                // 125 shifted left by 4 is 2000, so R5 becomes the third FUN_027E05DC result plus
                // 2000.
                ctx.R1 = (System.UInt32)(125);
                ctx.R1 = ctx.R1 << 4;
                ctx.R5 = ctx.R0 + ctx.R1;
                // Compares R4-1 with 1 as unsigned values. Only R4 of 1 or 2 makes R4-1 at most 1
                // and falls through. R4 of 0 wraps to 0xFFFFFFFF and, like any R4 of 3 or more,
                // branches to L13 unchanged.
                ctx.R0 = ctx.R4 - 1;
                System.UInt32 cmpLhs1 = ctx.R0;
                System.UInt32 cmpRhs1 = (System.UInt32)(1);
                System.UInt32 cmpDiff1 = cmpLhs1 - cmpRhs1;
                ctx.Z = (cmpDiff1 == 0);
                ctx.C = (cmpLhs1 >= cmpRhs1);
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L13;
                }
                Scheduler.Cycles += 4;
                // For R4 of 1 or 2, R5 drops by one and R4 gains 12; for example, R4 = 2 and R5 =
                // 2010 become R4 = 14 and R5 = 2009.
                ctx.R5 = ctx.R5 - 1;
                ctx.R4 = ctx.R4 + 12;
                L13:
                Scheduler.Cycles += 10;
                // 25 shifted left by 4 gives R1 = 400, so FUN_027E01D8 gets R0 = R5 and R1 = 400.
                // Its R0 result is kept in R7.
                ctx.R1 = (System.UInt32)(25);
                System.UInt32 movSource4 = ctx.R5;
                System.UInt32 movZero4 = (System.UInt32)(0);
                ctx.R0 = movSource4 + movZero4;
                ctx.V = (((System.Int32)((movSource4 ^ ctx.R0) & (movZero4 ^ ctx.R0))) < 0);
                ctx.C = (((ctx.R1 & 0x1000_0000) != 0));
                ctx.R1 = ctx.R1 << 4;
                ctx.N = (((System.Int32)(ctx.R1)) < 0);
                ctx.Z = (ctx.R1 == 0);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00C9;
                PushActiveCall(0x027E00C8);
                Funcs.FUN_027E01D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00C8))
                {
                    return;
                }
                L14:
                Scheduler.Cycles += 10;
                // The second FUN_027E01D8 call uses the same R5 with R1 = 100. Its result is saved
                // at sp+12 because R0 to R3 are reused before it is needed at L16.
                ctx.R7 = ctx.R0;
                System.UInt32 movSource5 = ctx.R5;
                System.UInt32 movZero5 = (System.UInt32)(0);
                ctx.R0 = movSource5 + movZero5;
                ctx.C = (ctx.R0 < movSource5);
                ctx.V = (((System.Int32)((movSource5 ^ ctx.R0) & (movZero5 ^ ctx.R0))) < 0);
                ctx.N = (((System.Int32)((100))) < 0);
                ctx.Z = ((100) == 0);
                ctx.R1 = (System.UInt32)(100);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00D3;
                PushActiveCall(0x027E00D2);
                Funcs.FUN_027E01D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00D2))
                {
                    return;
                }
                L15:
                Scheduler.Cycles += 28;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = (System.UInt32)(13);
                // The multiply cost comes from CPUTiming.Multiply for the operand 13 and is
                // charged before the product is formed. R0 becomes R4 * 13 + 8 and is passed with
                // R1 = 5; for R4 = 14 that is 190.
                Scheduler.Cycles += CPUTiming.Multiply(ctx.R0);
                ctx.R0 = ctx.R4 * ctx.R0;
                System.UInt32 addLhs3 = ctx.R0;
                System.UInt32 addRhs3 = (System.UInt32)(8);
                ctx.R0 = addLhs3 + addRhs3;
                ctx.C = (ctx.R0 < addLhs3);
                ctx.V = (((System.Int32)((addLhs3 ^ ctx.R0) & (addRhs3 ^ ctx.R0))) < 0);
                ctx.N = (((System.Int32)(((System.UInt32)(5)))) < 0);
                ctx.Z = (((System.UInt32)(5)) == 0);
                ctx.R1 = (System.UInt32)(5);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00E1;
                PushActiveCall(0x027E00E0);
                Funcs.FUN_027E01D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00E0))
                {
                    return;
                }
                L16:
                Scheduler.Cycles += 22;
                // Forms R0 = R6 + R5 + (R5 >> 2) - [sp+12] + R7 + the last FUN_027E01D8 result,
                // all with 32-bit wraparound, then calls FUN_027E01D8 again with R1 = 7. For
                // example, R6 = 3, R5 = 100, [sp+12] = 1, R7 = 0 and a previous result of 10 give
                // 3 + 100 + 25 - 1 + 0 + 10 = 137.
                ctx.R1 = ctx.R5 >> 2;
                ctx.R2 = ctx.R5 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = ctx.R2 - ctx.R1;
                ctx.R1 = ctx.R7 + ctx.R1;
                ctx.R0 = ctx.R1 + ctx.R0;
                System.UInt32 addLhs4 = ctx.R6;
                System.UInt32 addRhs4 = ctx.R0;
                ctx.R0 = addLhs4 + addRhs4;
                ctx.C = (ctx.R0 < addLhs4);
                ctx.V = (((System.Int32)((addLhs4 ^ ctx.R0) & (addRhs4 ^ ctx.R0))) < 0);
                ctx.N = (((System.Int32)(((System.UInt32)(7)))) < 0);
                ctx.Z = (((System.UInt32)(7)) == 0);
                ctx.R1 = (System.UInt32)(7);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E00F5;
                PushActiveCall(0x027E00F4);
                Funcs.FUN_027E01D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E00F4))
                {
                    return;
                }
                L17:
                Scheduler.Cycles += 16;
                ctx.R0 = Loads.Word(0x027E019C);
                // Rereads the word behind the pointer at 0x027E019C and takes bits 24 to 26, a
                // value from 0 to 7 (shift left by 5, then right by 29), to compare with the R1
                // that FUN_027E01D8 left. If they are equal, the word is not written and
                // FUN_027E078C is not called.
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.R2 = ctx.R3 << 5;
                ctx.R2 = ctx.R2 >> 29;
                System.UInt32 cmpLhs2 = ctx.R2;
                System.UInt32 cmpRhs2 = ctx.R1;
                System.UInt32 cmpDiff2 = cmpLhs2 - cmpRhs2;
                ctx.Z = (cmpDiff2 == 0);
                ctx.C = (cmpLhs2 >= cmpRhs2);
                ctx.V = (((System.Int32)((cmpLhs2 ^ cmpRhs2) & (cmpLhs2 ^ cmpDiff2))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += 18;
                    goto L18;
                }
                Scheduler.Cycles += 32;
                // Otherwise the word is ANDed with the mask from the literal at 0x027E01A0, and
                // the low three bits of R1 are moved to bits 24 to 26 (shift left by 29, then
                // right by 5) and ORed in; for example, R1 = 3 gives 0x03000000. R0 still points
                // at the word, so it serves as both the store address and FUN_027E078C's argument.
                ctx.R2 = Loads.Word(0x027E01A0);
                ctx.R1 = ctx.R1 << 29;
                ctx.R2 = ctx.R2 & ctx.R3;
                System.UInt32 shiftedField = ctx.R1 >> 5;
                ctx.C = (((ctx.R1 & 0x10) != 0));
                ctx.R1 = shiftedField;
                System.UInt32 orResult2 = ctx.R1 | ctx.R2;
                ctx.N = (((System.Int32)(orResult2)) < 0);
                ctx.Z = (orResult2 == 0);
                ctx.R1 = orResult2;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0111;
                PushActiveCall(0x027E0110);
                Funcs.FUN_027E078C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0110))
                {
                    return;
                }
                L18:
                Scheduler.Cycles += 6;
                ctx.N = (((System.Int32)((1))) < 0);
                ctx.Z = ((1) == 0);
                // FUN_027E068C is called with R0 = 1 whether or not the field was rewritten.
                ctx.R0 = (System.UInt32)(1);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0117;
                PushActiveCall(0x027E0116);
                Funcs.FUN_027E068C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0116))
                {
                    return;
                }
                L19:
                Scheduler.Cycles += 14;
                // The arguments are the literal words at 0x027E01A4 and 0x027E01A8, with R2 = 4.
                ctx.R0 = Loads.Word(0x027E01A4);
                ctx.R1 = Loads.Word(0x027E01A8);
                ctx.N = (((System.Int32)(((System.UInt32)(4)))) < 0);
                ctx.Z = (((System.UInt32)(4)) == 0);
                ctx.R2 = (System.UInt32)(4);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0121;
                PushActiveCall(0x027E0120);
                Funcs.FUN_027E01E4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0120))
                {
                    return;
                }
                L20:
                Scheduler.Cycles += 48;
                // Closes the guarded section. The guard halfword becomes 2, so later entries skip
                // the body at L0, and offset 84 of the structure behind the pointer at 0x027E0198
                // goes back to 0. FUN_027E01F0 gets that structure pointer in R0 and R1 = 0, and
                // R6 keeps the 2 for L24.
                ctx.R0 = Loads.Word(0x027E0194);
                ctx.R6 = (System.UInt32)(2);
                Memory.Write16(ctx.R0, (System.UInt16)(ctx.R6));
                ctx.R0 = Loads.Word(0x027E0198);
                ctx.N = (((System.Int32)((0))) < 0);
                ctx.Z = ((0) == 0);
                ctx.R1 = (System.UInt32)(0);
                Memory.Write32(ctx.R0 + 84, ctx.R1);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0131;
                PushActiveCall(0x027E0130);
                Funcs.FUN_027E01F0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0130))
                {
                    return;
                }
                L21:
                Scheduler.Cycles += 12;
                // R5 receives 5 alongside R0 and keeps it across the call, and L22 turns it into
                // 256.
                ctx.R1 = Loads.Word(0x027E01AC);
                ctx.R0 = (System.UInt32)(5);
                ctx.N = (((System.Int32)((5))) < 0);
                ctx.Z = ((5) == 0);
                ctx.R5 = (System.UInt32)(5);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E013B;
                PushActiveCall(0x027E013A);
                Funcs.FUN_027E0200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E013A))
                {
                    return;
                }
                L22:
                Scheduler.Cycles += 64;
                // 5 + 251 gives 256 in both R4 and R5. Storing 256 at sp+0 and the entry R0 from
                // sp+8 at sp+4 places them where the ARM procedure call standard passes a fifth
                // and sixth argument. The other arguments are R0 = the literal at 0x027E01B0, R1 =
                // the literal at 0x027E01B8, R2 = 0 and R3 = the literal at 0x027E01B4 plus 256.
                ctx.R4 = (System.UInt32)(5);
                ctx.R4 = ctx.R4 + 251;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                Memory.Write32(ctx.R13, ctx.R4);
                // R7 keeps the literal from 0x027E01B0 because FUN_027E021C receives the same
                // value at L23.
                ctx.R7 = Loads.Word(0x027E01B0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R3 = Loads.Word(0x027E01B4);
                ctx.R5 = ctx.R5 + 251;
                ctx.R1 = Loads.Word(0x027E01B8);
                ctx.R0 = ctx.R7;
                ctx.R2 = (System.UInt32)(0);
                System.UInt32 addLhs5 = ctx.R3;
                System.UInt32 addRhs5 = ctx.R5;
                System.UInt32 addSum5 = addLhs5 + addRhs5;
                ctx.N = (((System.Int32)(addSum5)) < 0);
                ctx.Z = (addSum5 == 0);
                ctx.C = (addSum5 < addLhs5);
                ctx.V = (((System.Int32)((addLhs5 ^ addSum5) & (addRhs5 ^ addSum5))) < 0);
                ctx.R3 = addSum5;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0157;
                PushActiveCall(0x027E0156);
                Funcs.FUN_027E0210(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0156))
                {
                    return;
                }
                L23:
                Scheduler.Cycles += 6;
                System.UInt32 movSource6 = ctx.R7;
                System.UInt32 movZero6 = (System.UInt32)(0);
                System.UInt32 movResult6 = movSource6 + movZero6;
                ctx.N = (((System.Int32)(movResult6)) < 0);
                ctx.Z = (movResult6 == 0);
                ctx.C = (movResult6 < movSource6);
                ctx.V = (((System.Int32)((movSource6 ^ movResult6) & (movZero6 ^ movResult6))) < 0);
                ctx.R0 = movResult6;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E015D;
                PushActiveCall(0x027E015C);
                Funcs.FUN_027E021C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E015C))
                {
                    return;
                }
                L24:
                Scheduler.Cycles += 6;
                // R6 is still 2 from L20, so R0 = 2 << 14 = 32768 (0x8000) for FUN_027E0228.
                ctx.R0 = ctx.R6 << 14;
                ctx.N = (((System.Int32)(ctx.R0)) < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = ((ctx.R6 & 262144) != 0);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0163;
                PushActiveCall(0x027E0162);
                Funcs.FUN_027E0228(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0162))
                {
                    return;
                }
                L25:
                Scheduler.Cycles += 8;
                // FUN_027E0238 is called twice: first with R0 = 64 and R1 = 0, then with R0 = R1 =
                // 256 from R4.
                ctx.R0 = (System.UInt32)(64);
                ctx.N = (((System.Int32)((0))) < 0);
                ctx.Z = ((0) == 0);
                ctx.R1 = (System.UInt32)(0);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E016B;
                PushActiveCall(0x027E016A);
                Funcs.FUN_027E0238(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E016A))
                {
                    return;
                }
                L26:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R4;
                System.UInt32 movSource7 = ctx.R4;
                System.UInt32 movZero7 = (System.UInt32)(0);
                System.UInt32 movResult7 = movSource7 + movZero7;
                ctx.N = (((System.Int32)(movResult7)) < 0);
                ctx.Z = (movResult7 == 0);
                ctx.C = (movResult7 < movSource7);
                ctx.V = (((System.Int32)((movSource7 ^ movResult7) & (movZero7 ^ movResult7))) < 0);
                ctx.R1 = movResult7;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0173;
                PushActiveCall(0x027E0172);
                Funcs.FUN_027E0238(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0172))
                {
                    return;
                }
                L27:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0177;
                PushActiveCall(0x027E0176);
                // The second FUN_027E01C0 result is held in R4 through L28 and L29 and copied back
                // to R0 at L30, so FUN_027E01CC gets it at L31. This matches the first pair at the
                // top.
                Funcs.FUN_027E01C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0176))
                {
                    return;
                }
                L28:
                Scheduler.Cycles += 12;
                System.UInt32 movSource8 = ctx.R0;
                System.UInt32 movZero8 = (System.UInt32)(0);
                System.UInt32 movResult8 = movSource8 + movZero8;
                ctx.C = (movResult8 < movSource8);
                ctx.V = (((System.Int32)((movSource8 ^ movResult8) & (movZero8 ^ movResult8))) < 0);
                ctx.R4 = movResult8;
                // FUN_027E0248 gets R0 = 128 and R1 from the literal at 0x027E01BC, and then
                // FUN_027E0254 gets R0 = 128 alone.
                ctx.R1 = Loads.Word(0x027E01BC);
                ctx.N = (((System.Int32)(((System.UInt32)(128)))) < 0);
                ctx.Z = (((System.UInt32)(128)) == 0);
                ctx.R0 = (System.UInt32)(128);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0181;
                PushActiveCall(0x027E0180);
                Funcs.FUN_027E0248(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0180))
                {
                    return;
                }
                L29:
                Scheduler.Cycles += 6;
                ctx.N = (((System.Int32)((128))) < 0);
                ctx.Z = ((128) == 0);
                ctx.R0 = (System.UInt32)(128);
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0187;
                PushActiveCall(0x027E0186);
                Funcs.FUN_027E0254(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E0186))
                {
                    return;
                }
                L30:
                Scheduler.Cycles += 2;
                System.UInt32 movSource9 = ctx.R4;
                System.UInt32 movZero9 = (System.UInt32)(0);
                ctx.R0 = movSource9 + movZero9;
                ctx.N = (((System.Int32)(ctx.R0)) < 0);
                ctx.Z = (ctx.R0 == 0);
                ctx.C = (ctx.R0 < movSource9);
                ctx.V = (((System.Int32)((movSource9 ^ ctx.R0) & (movZero9 ^ ctx.R0))) < 0);
                // Both paths meet here: the early exit from L0 and the end of the body. R0 holds
                // whichever FUN_027E01C0 result belongs to the path taken.
                L31:
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E018D;
                PushActiveCall(0x027E018C);
                Funcs.FUN_027E01CC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E018C))
                {
                    return;
                }
                L32:
                Scheduler.Cycles += 12;
                // Drops the 20-byte local frame, then emulates pop {r4-r7} followed by a pop of
                // the saved LR into R3. This leaves R13 at its value on entry.
                ctx.R13 = ctx.R13 + 20;
                System.UInt32 restoreBase = ctx.R13;
                System.UInt32 restoreAddress = restoreBase;
                ctx.R4 = Memory.Read32(restoreAddress);
                ctx.R5 = Memory.Read32(restoreAddress + 4);
                ctx.R6 = Memory.Read32(restoreAddress + 8);
                ctx.R7 = Memory.Read32(restoreAddress + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(restoreAddress, 4);
                ctx.R13 = restoreBase + 16;
                System.UInt32 returnSlotBase = ctx.R13;
                System.UInt32 returnSlotAddress = returnSlotBase;
                // R3 receives the LR saved at entry, and its bit 0 selects Thumb or ARM state for
                // the return, as in a bx.
                ctx.R3 = Memory.Read32(returnSlotAddress);
                ctx.R13 = returnSlotBase + 4;
                System.UInt32 jumpTarget = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget, (jumpTarget & 1) != 0);
                // A target equal to the entry return address is an ordinary return and goes
                // straight to the CPSR update. Any other target is dispatched: addresses that are
                // labels in this routine jump back into it, other addresses from 0x027E0002 to
                // 0x027E0193 throw JumpError, and the rest leave through IndirectJump and
                // TailJump.
                if ((jumpTarget & 0xffff_fffe) != returnAddress)
                {
                    switch (jumpTarget & 0xffff_fffe)
                    {
                        case 0x027e0014:
                            goto L1;
                        case 0x027e0046:
                            goto L5;
                        case 0x027e005a:
                            goto L6;
                        case 0x027e006a:
                            goto L7;
                        case 0x027e0084:
                            goto L8;
                        case 0x027e00be:
                            goto L13;
                        case 0x027e0110:
                            goto L18;
                        case 0x027e0188:
                            goto L31;
                    }
                    // The unsigned subtraction turns this single test into a range check. For
                    // example, 0x027E0190 gives 398 and throws, while 0x027E0000 wraps to a huge
                    // value and is not caught here.
                    if (((jumpTarget & 0xffff_fffe) - 0x027e0002) < 402)
                        throw JumpError("FUN_027E0000", (System.UInt32)(0x027e0192), jumpTarget);
                    // R14 is captured before IndirectJump runs, so TailJump gets the link value as
                    // it stood at this point, together with the entry return address.
                    System.UInt32 savedLink = ctx.R14;
                    IndirectJump(ctx, jumpTarget);
                    TailJump(ctx, savedLink, returnAddress);
                }
                // The mask 0xffff_ffdf clears bit 5, the CPSR Thumb bit, which is then set from bit
                // 0 of the return address.
                ctx.WriteCPSR(ctx.CPSR & 0xffff_ffdf | (jumpTarget & 1) << 5, 0xff);
            }
        }
    }
}
