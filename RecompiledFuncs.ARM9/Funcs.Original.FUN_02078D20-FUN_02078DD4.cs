/*
 * These four routines work on two small arrays of signed bytes: one at 0x0219F7F4 and one at
 * 0x0219F804 (0x10 bytes later), four entries each, where -1 (0xFF) marks an empty slot. Each
 * routine keeps ARM register state in ctx, adds the cost of every block to Scheduler.Cycles and
 * calls Recomp.HandleEvents once the count reaches Scheduler.NextEvent. A pending resume can enter
 * a routine at one of its inner block labels instead of at the top. Results come back in R0:
 * FUN_02078D20 counts entries, FUN_02078D54 picks one, FUN_02078D8C rebuilds two 12-word tables at
 * 0x021A4888 and 0x021A48B8 from the second array, and FUN_02078DD4 reports whether that second
 * array holds any entry.
 */
namespace RecompiledFuncs.ARM9;

using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Counts the entries of the four-byte array at 0x0219F7F4 and returns the count in R0.
        /// Empty (-1) entries never count. An entry below 32 (signed) always counts, and an entry
        /// of 32 or more counts only when the byte at 0x021A47F1 equals 2. For entries {5, 40,
        /// 0xFF, 31}, the result is 3 when that byte is 2 and 2 otherwise.
        /// </summary>
        public static void FUN_02078D20(RecompContext ctx)
        {
            {
                Recomp.NoteEntry(0x0207_8D20);
                // LR with the Thumb bit cleared. The exit code compares the popped return address
                // with it to tell a normal return from a jump elsewhere.
                var __retOrig = ctx.R14 & ~1u;
                // A pending resume that names one of this routine's block starts jumps straight to
                // that label and skips the prologue. Any other resume, or none, runs from the top.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207_8D2E))
                        goto L_0207_8D2E;
                    if (Recomp.TakePendingResume(0x0207_8D38))
                        goto L_0207_8D38;
                    if (Recomp.TakePendingResume(0x0207_8D40))
                        goto L_0207_8D40;
                    if (Recomp.TakePendingResume(0x0207_8D42))
                        goto L_0207_8D42;
                }
                // Charges the fetch cost of the seven-instruction entry block, then gives the
                // scheduler a chance to run due events before any state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D20U, 7, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D20U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D20U);
                // Pushes R3, R4, R5 and LR as a 16-byte frame with R3 at the lowest address. R13
                // is lowered only after all four writes, and the charged cycles are reduced by
                // what SequentialSaving reports for a four-word burst.
                var __origSp_8D20 = ctx.R13;
                var __newSp_8D20 = __origSp_8D20 - 16u;
                Memory.Write32(__newSp_8D20, ctx.R3);
                Memory.Write32((__newSp_8D20+4u), ctx.R4);
                Memory.Write32((__newSp_8D20+8u), ctx.R5);
                Memory.Write32((__newSp_8D20+12u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_8D20, 4, true);
                ctx.R13 = __origSp_8D20 - 16u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8D4CU);
                ctx.R1 = 0x021A47F0U;
                ctx.R0 = 0u;
                // Reads the byte at offset 1 of 0x021A47F0 once. All four iterations test this
                // same value in R4.
                ctx.R4 = (uint)Memory.Read8(ctx.R1+1u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8D50U);
                ctx.R2 = 0x0219F7F4U;
                ctx.R3 = 0u;
                // 0 - 1 wraps to 0xFFFFFFFF, the empty marker that the sign-extended entries are
                // compared against.
                ctx.R1 = ctx.R0-1u;
                L_0207_8D2E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D20U, 3, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D2EU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D2EU);
                // Sign extension turns a stored 0xFF into 0xFFFFFFFF so it can equal R1. Any other
                // byte with the top bit set becomes a small negative number.
                ctx.R5 = (uint)(sbyte)Memory.Read8(ctx.R2+ctx.R3);
                {
                    var __a = ctx.R5 - ctx.R1;
                    ctx.Z = __a == 0;
                }
                // An empty entry branches to 0x02078D38. There the same comparison is repeated, it
                // succeeds again, and control skips to the loop step, so the counter is not
                // touched.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D38U, thumb: true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D20U, 2, thumb: true);
                    {
                        // Only N and V are needed, because N != V is the signed "less than" test.
                        // A negative entry other than -1, such as 0xFE = -2, therefore counts
                        // here.
                        var __a = ctx.R5; var __b = 0x20u; var __r = __a - __b;
                        ctx.N = (int)__r < 0;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D40U, thumb: true);
                        goto L_0207_8D40;
                    }
                }
                // Reached by entries of 32 or more, and by empty entries on their way to the skip.
                L_0207_8D38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D20U, 2, thumb: true);
                {
                    var __a = ctx.R5 - ctx.R1;
                    ctx.Z = __a == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D42U, thumb: true);
                    goto L_0207_8D42;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D20U, 2, thumb: true);
                {
                    // An entry of 32 or more counts only when the byte read into R4 is exactly 2.
                    var __r = ctx.R4 - 2u;
                    ctx.Z = __r == 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D42U, thumb: true);
                    goto L_0207_8D42;
                }
                L_0207_8D40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D40U, 1, thumb: true);
                // R0 holds the running count and starts at 0.
                ctx.R0 = ctx.R0+1u;
                L_0207_8D42:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D40U, 3, thumb: true);
                    // Advances the index and loops while R3 < 4 (signed), so indices 0 through 3
                    // are visited.
                    ctx.R3 = ctx.R3+1u;
                    {
                        var __a = ctx.R3; var __b = 4u; var __r = __a - __b;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                        ctx.C = __a >= __b;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D2EU, thumb: true);
                        goto L_0207_8D2E;
                    }
                    // Pops the frame, restoring R3, R4 and R5, and takes the return address from
                    // offset 12. R0 is not reloaded, so the count survives the pop.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207_8D40U, 1, thumb: true);
                    var __t = ctx.R13;
                    ctx.R3 = Memory.Read32(__t);
                    ctx.R4 = Memory.Read32((__t+4u));
                    ctx.R5 = Memory.Read32((__t+8u));
                    var __pc_bcf7c703bd11 = Memory.Read32((__t+12u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 4, false);
                    ctx.R13 = __t + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc_bcf7c703bd11, (__pc_bcf7c703bd11 & 1u) != 0);
                    // A popped address equal to the entry LR is an ordinary return and goes to the
                    // common exit.
                    if ((__pc_bcf7c703bd11 & ~1u) == __retOrig)
                        goto L_0207_8D54;
                    // A popped address at one of this routine's block starts resumes inside the
                    // loop.
                    switch (__pc_bcf7c703bd11 & ~(1u))
                    {
                    case 0x0207_8D2E:
                        goto L_0207_8D2E;
                    case 0x0207_8D38:
                        goto L_0207_8D38;
                    case 0x0207_8D40:
                        goto L_0207_8D40;
                    case 0x0207_8D42:
                        goto L_0207_8D42;
                    };
                    // Any other address inside this routine's range raises a jump error instead of
                    // continuing.
                    if ((__pc_bcf7c703bd11 & ~1u) is >= 0x0207_8D22 and <= 0x0207_8D52)
                        throw Recomp.JumpError("FUN_02078D20", 0x0207_8D48u, __pc_bcf7c703bd11);
                    // An address outside the routine runs through IndirectJump, then TailJump gets
                    // the saved LR and the original return address.
                    var __savedLR_bcf7c703bd11 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc_bcf7c703bd11);
                    Recomp.TailJump(ctx, __savedLR_bcf7c703bd11, __retOrig);
                } while (false);
                L_0207_8D54:
                ctx.WriteCPSR((((ctx.CPSR) & ~(0x00000020u)) | ((uint)(((ctx.R14) & 0x00000001u)) << 5)), 0x000000FFu);
                return;
            }
        }
        /// <summary>
        /// Scans entries 0 to 2 of the array at 0x0219F7F4. It returns in R0 the first non-empty
        /// entry whose 112-byte record at 0x021A0BCC has both low bits of byte 14 clear. If no
        /// entry qualifies, it returns entry 0 as stored, which may itself be -1. Index 3 is never
        /// read.
        /// </summary>
        public static void FUN_02078D54(RecompContext ctx)
        {
            {
                Recomp.NoteEntry(0x0207_8D54);
                var __retOrig = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207_8D64))
                        goto L_0207_8D64;
                    if (Recomp.TakePendingResume(0x0207_8D76))
                        goto L_0207_8D76;
                    if (Recomp.TakePendingResume(0x0207_8D78))
                        goto L_0207_8D78;
                    if (Recomp.TakePendingResume(0x0207_8D82))
                        goto L_0207_8D82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D40U, 6, thumb: true) + CPUTiming.FetchCycles(0x0207_8D60U, 2, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D54U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D54U);
                // Pushes R3 to R7 and LR as a 24-byte frame.
                var __origSp_8D54 = ctx.R13;
                var __newSp_8D54 = __origSp_8D54 - 24u;
                Memory.Write32(__newSp_8D54, ctx.R3);
                Memory.Write32((__newSp_8D54+4u), ctx.R4);
                Memory.Write32((__newSp_8D54+8u), ctx.R5);
                Memory.Write32((__newSp_8D54+12u), ctx.R6);
                Memory.Write32((__newSp_8D54+16u), ctx.R7);
                Memory.Write32((__newSp_8D54+20u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_8D54, 6, true);
                ctx.R13 = __origSp_8D54 - 24u;
                // R5 = 3 is the two-bit mask for the record test, R4 = 112 is the record size, and
                // R6 = 3 - 4 wraps to 0xFFFFFFFF, the empty marker.
                ctx.R5 = 3u;
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8D84U);
                ctx.R1 = 0x021A0BCCU;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8D88U);
                ctx.R2 = 0x0219F7F4U;
                ctx.R4 = 112u;
                ctx.R6 = ctx.R5-4u;
                // Enters at the loop test. With R3 = 0 the test passes and the first entry is
                // examined.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D78U, thumb: true);
                goto L_0207_8D78;
                L_0207_8D64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D60U, 3, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D64U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D64U);
                // R0 receives the sign-extended entry. When the routine returns early, R0 still
                // holds this value, which becomes the result.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R2+ctx.R3);
                {
                    var __a = ctx.R0 - ctx.R6;
                    ctx.Z = __a == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D76U, thumb: true);
                }
                else
                {
                    // The record address is base + entry × 112. For entry 2 this gives 0x021A0BCC
                    // + 0xE0 = 0x021A0CAC, and the byte read is at 0x021A0CBA.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D60U, 6, thumb: true);
                    ctx.R7 = ctx.R0;
                    {
                        var __m = ctx.R4 * ctx.R7;
                        ctx.R7 = __m;
                    }
                    {
                        var __a = ctx.R1; var __b = ctx.R7; var __r = __a + __b;
                        ctx.C = __r < __a;
                        ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                    }
                    ctx.R7 = ctx.R1 + ctx.R7;
                    ctx.R7 = (uint)Memory.Read8(ctx.R7+14u);
                    {
                        var __r = ctx.R7 & ctx.R5;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0;
                    }
                    // If both low bits of the record byte are clear, the routine exits at once
                    // with the matching entry in R0.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D82U, thumb: true);
                        goto L_0207_8D82;
                    }
                }
                L_0207_8D76:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D60U, 1, thumb: true);
                ctx.R3 = ctx.R3+1u;
                L_0207_8D78:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D60U, 2, thumb: true);
                {
                    // The loop runs only while R3 < 3, so at most three entries are examined.
                    var __a = ctx.R3; var __b = 3u; var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.C = __a >= __b;
                    ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D64U, thumb: true);
                    goto L_0207_8D64;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D60U, 2, thumb: true) + CPUTiming.FetchCycles(0x0207_8D80U, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8D88U);
                // Fallback: reloads entry 0 into R0 with sign extension.
                ctx.R1 = 0x0219F7F4U;
                ctx.R0 = 0u;
                {
                    var __r = ctx.R0;
                    ctx.N = (int)__r < 0;
                    ctx.Z = __r == 0u;
                }
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R1+ctx.R0);
                L_0207_8D82:
                do
                {
                    // Pops R3 to R7 and the return address. R0 keeps either the matched entry or
                    // the fallback.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207_8D80U, 1, thumb: true);
                    var __t = ctx.R13;
                    ctx.R3 = Memory.Read32(__t);
                    ctx.R4 = Memory.Read32((__t+4u));
                    ctx.R5 = Memory.Read32((__t+8u));
                    ctx.R6 = Memory.Read32((__t+12u));
                    ctx.R7 = Memory.Read32((__t+16u));
                    var __pc_8b6d12feb846 = Memory.Read32((__t+20u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 6, false);
                    ctx.R13 = __t + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc_8b6d12feb846, (__pc_8b6d12feb846 & 1u) != 0);
                    // The exit dispatch works as in FUN_02078D20: a normal return, a resume at a
                    // block label, an error for other in-range addresses, or an indirect jump
                    // elsewhere.
                    if ((__pc_8b6d12feb846 & ~1u) == __retOrig)
                        goto L_0207_8D8C;
                    switch (__pc_8b6d12feb846 & ~(1u))
                    {
                    case 0x0207_8D64:
                        goto L_0207_8D64;
                    case 0x0207_8D76:
                        goto L_0207_8D76;
                    case 0x0207_8D78:
                        goto L_0207_8D78;
                    case 0x0207_8D82:
                        goto L_0207_8D82;
                    };
                    if ((__pc_8b6d12feb846 & ~1u) is >= 0x0207_8D56 and <= 0x0207_8D8A)
                        throw Recomp.JumpError("FUN_02078D54", 0x0207_8D82u, __pc_8b6d12feb846);
                    var __savedLR_8b6d12feb846 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc_8b6d12feb846);
                    Recomp.TailJump(ctx, __savedLR_8b6d12feb846, __retOrig);
                } while (false);
                L_0207_8D8C:
                ctx.WriteCPSR((((ctx.CPSR) & ~(0x00000020u)) | ((uint)(((ctx.R14) & 0x00000001u)) << 5)), 0x000000FFu);
                return;
            }
        }
        /// <summary>
        /// Resets two 12-word tables, filling the one at 0x021A4888 with -1 and the one at
        /// 0x021A48B8 with 0. It then copies each non-empty entry of the four-byte array at
        /// 0x0219F804, in order, into the next slot of the first table and puts 2 in the matching
        /// slot of the second. The number of copied entries (0 to 4) is returned in R0.
        /// </summary>
        public static void FUN_02078D8C(RecompContext ctx)
        {
            {
                Recomp.NoteEntry(0x0207_8D8C);
                var __retOrig = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207_8D98))
                        goto L_0207_8D98;
                    if (Recomp.TakePendingResume(0x0207_8DAE))
                        goto L_0207_8DAE;
                    if (Recomp.TakePendingResume(0x0207_8DC0))
                        goto L_0207_8DC0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D80U, 6, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D8CU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D8CU);
                // Pushes R3 to R7 and LR as a 24-byte frame.
                var __origSp_8D8C = ctx.R13;
                var __newSp_8D8C = __origSp_8D8C - 24u;
                Memory.Write32(__newSp_8D8C, ctx.R3);
                Memory.Write32((__newSp_8D8C+4u), ctx.R4);
                Memory.Write32((__newSp_8D8C+8u), ctx.R5);
                Memory.Write32((__newSp_8D8C+12u), ctx.R6);
                Memory.Write32((__newSp_8D8C+16u), ctx.R7);
                Memory.Write32((__newSp_8D8C+20u), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSp_8D8C, 6, true);
                ctx.R13 = __origSp_8D8C - 24u;
                // R3 = 0 - 1 is the fill value for the first table. R0 = 0 fills the second table
                // and later serves as the output index and count.
                ctx.R5 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DC8U);
                ctx.R2 = 0x021A4888U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DCCU);
                ctx.R1 = 0x021A48B8U;
                ctx.R3 = ctx.R5-1u;
                ctx.R0 = ctx.R5;
                L_0207_8D98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8D80U, 4, thumb: true) + CPUTiming.FetchCycles(0x0207_8DA0U, 2, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8D98U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8D98U);
                // The byte offset comes from R5 before the increment, so slots 0 to 11 are
                // written.
                ctx.R4 = ctx.R5 << 0x2;
                ctx.R5 = ctx.R5+1u;
                Memory.Write32(ctx.R2+ctx.R4, ctx.R3);
                Memory.Write32(ctx.R1+ctx.R4, ctx.R0);
                {
                    // Stops after 12 words, which is 48 bytes (0x30). 0x021A4888 + 0x30 =
                    // 0x021A48B8, so the second table starts right where the first ends.
                    var __a = ctx.R5; var __b = 0xCu; var __r = __a - __b;
                    ctx.N = (int)__r < 0;
                    ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8D98U, thumb: true);
                    goto L_0207_8D98;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DA0U, 5, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DC8U);
                // R7 and R5 now hold the table bases, R2 the source array, R3 the source index and
                // R6 the value 2 written for every copied entry. R0 is still 0 and now counts
                // filled slots.
                ctx.R7 = 0x021A4888U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DCCU);
                ctx.R5 = 0x021A48B8U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DD0U);
                ctx.R2 = 0x0219F804U;
                ctx.R3 = ctx.R0;
                ctx.R6 = 2u;
                L_0207_8DAE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DA0U, 5, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8DAEU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8DAEU);
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2+ctx.R3);
                ctx.R4 = 0u;
                // Clearing R4 and inverting it gives 0xFFFFFFFF, the empty marker for the
                // comparison.
                ctx.R4 = ~ctx.R4;
                {
                    var __a = ctx.R1 - ctx.R4;
                    ctx.Z = __a == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8DC0U, thumb: true);
                }
                else
                {
                    // Stores the entry in the next free slot of the first table, marks the same
                    // slot of the second table with 2, and advances R0. For source bytes {0xFF, 3,
                    // 0xFF, 1}, the first table begins 3, 1, -1…, the second begins 2, 2, 0…, and
                    // R0 = 2.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DA0U, 4, thumb: true);
                    ctx.R4 = ctx.R0 << 0x2;
                    Memory.Write32(ctx.R7+ctx.R4, ctx.R1);
                    Memory.Write32(ctx.R5+ctx.R4, ctx.R6);
                    ctx.R0 = ctx.R0+1u;
                }
                L_0207_8DC0:
                do
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DC0U, 3, thumb: true);
                    // Visits source indices 0 to 3 and stops once R3 reaches 4.
                    ctx.R3 = ctx.R3+1u;
                    {
                        var __a = ctx.R3; var __b = 4u; var __r = __a - __b;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                        ctx.C = __a >= __b;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8DAEU, thumb: true);
                        goto L_0207_8DAE;
                    }
                    // Pops the saved registers. R0 is not reloaded and returns the number of
                    // copied entries.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207_8DC0U, 1, thumb: true);
                    var __t = ctx.R13;
                    ctx.R3 = Memory.Read32(__t);
                    ctx.R4 = Memory.Read32((__t+4u));
                    ctx.R5 = Memory.Read32((__t+8u));
                    ctx.R6 = Memory.Read32((__t+12u));
                    ctx.R7 = Memory.Read32((__t+16u));
                    var __pc_52f839eded58 = Memory.Read32((__t+20u));
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__t, 6, false);
                    ctx.R13 = __t + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc_52f839eded58, (__pc_52f839eded58 & 1u) != 0);
                    // The exit dispatch works as in the other routines, with three block labels to
                    // resume at.
                    if ((__pc_52f839eded58 & ~1u) == __retOrig)
                        goto L_0207_8DD4;
                    switch (__pc_52f839eded58 & ~(1u))
                    {
                    case 0x0207_8D98:
                        goto L_0207_8D98;
                    case 0x0207_8DAE:
                        goto L_0207_8DAE;
                    case 0x0207_8DC0:
                        goto L_0207_8DC0;
                    };
                    if ((__pc_52f839eded58 & ~1u) is >= 0x0207_8D8E and <= 0x0207_8DD2)
                        throw Recomp.JumpError("FUN_02078D8C", 0x0207_8DC6u, __pc_52f839eded58);
                    var __savedLR_52f839eded58 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc_52f839eded58);
                    Recomp.TailJump(ctx, __savedLR_52f839eded58, __retOrig);
                } while (false);
                L_0207_8DD4:
                ctx.WriteCPSR((((ctx.CPSR) & ~(0x00000020u)) | ((uint)(((ctx.R14) & 0x00000001u)) << 5)), 0x000000FFu);
                return;
            }
        }
        /// <summary>
        /// Returns 1 in R0 as soon as one of the four bytes at 0x0219F804 is not -1, and 0 when all
        /// four are empty. It pushes no frame and returns directly through R14.
        /// </summary>
        public static void FUN_02078DD4(RecompContext ctx)
        {
            {
                Recomp.NoteEntry(0x0207_8DD4);
                var __retOrig = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0207_8DDC))
                        goto L_0207_8DDC;
                    if (Recomp.TakePendingResume(0x0207_8DE6))
                        goto L_0207_8DE6;
                    if (Recomp.TakePendingResume(0x0207_8DE8))
                        goto L_0207_8DE8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DC0U, 4, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8DD4U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8DD4U);
                // R3 is the index starting at 0, and R0 = 0xFFFFFFFF is the empty marker. Control
                // enters at the loop test.
                ctx.R3 = 0u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207_8DF0U);
                ctx.R2 = 0x0219F804U;
                ctx.R0 = ctx.R3-1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8DE8U, thumb: true);
                goto L_0207_8DE8;
                L_0207_8DDC:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DC0U, 2, thumb: true) + CPUTiming.FetchCycles(0x0207_8DE0U, 1, thumb: true);
                Recomp.NoteBlock(ctx, 0x0207_8DDCU);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0207_8DDCU);
                // Compares the sign-extended entry with R0. Only Z decides the branch.
                ctx.R1 = (uint)(sbyte)Memory.Read8(ctx.R2+ctx.R3);
                var __rd = ctx.R1;
                var __op2 = ctx.R0;
                {
                    var __a = __rd; var __b = __op2; var __r = __a - __b;
                    ctx.Z = __r == 0u;
                    ctx.C = __a >= __b;
                    ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8DE6U, thumb: true);
                }
                else
                {
                    // First non-empty entry: R0 becomes 1 (N and Z are set from it) and the
                    // routine leaves through LR without scanning further.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DE0U, 2, thumb: true);
                    var __imm8 = 1u;
                    {
                        var __r = __imm8;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                    }
                    ctx.R0 = __imm8;
                    // The return target is the current R14, because no frame was pushed.
                    var __pc_4179b3e5bbf5 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc_4179b3e5bbf5, (__pc_4179b3e5bbf5 & 1u) != 0);
                    if ((__pc_4179b3e5bbf5 & ~1u) == __retOrig)
                        goto L_0207_8DF4;
                    switch (__pc_4179b3e5bbf5 & ~(1u))
                    {
                    case 0x0207_8DDC:
                        goto L_0207_8DDC;
                    case 0x0207_8DE6:
                        goto L_0207_8DE6;
                    case 0x0207_8DE8:
                        goto L_0207_8DE8;
                    };
                    // Addresses inside this routine that are not block starts raise a jump error,
                    // as in the other routines.
                    if ((__pc_4179b3e5bbf5 & ~1u) is >= 0x0207_8DD6 and <= 0x0207_8DF3)
                        throw Recomp.JumpError("FUN_02078DD4", 0x0207_8DE4u, __pc_4179b3e5bbf5);
                    var __savedLR_4179b3e5bbf5 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc_4179b3e5bbf5);
                    Recomp.TailJump(ctx, __savedLR_4179b3e5bbf5, __retOrig);
                    // After a tail jump, control still leaves through the common CPSR update.
                    goto L_0207_8DF4;
                }
                L_0207_8DE6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DE0U, 1, thumb: true);
                ctx.R3 = ctx.R3+1u;
                L_0207_8DE8:
                do
                {
                    // Loops while R3 < 4 (signed), so at most four entries are checked.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DE0U, 2, thumb: true);
                    {
                        var __a = ctx.R3; var __b = 4u; var __r = __a - __b;
                        ctx.N = (int)__r < 0;
                        ctx.C = __a >= __b;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0207_8DDCU, thumb: true);
                        goto L_0207_8DDC;
                    }
                    // All four entries were empty, so R0 becomes 0 before returning through LR.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0207_8DE0U, 2, thumb: true);
                    var __imm8_2 = 0u;
                    {
                        var __r = __imm8_2;
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0u;
                    }
                    ctx.R0 = __imm8_2;
                    // The dispatch on R14 repeats the one above for the "nothing found" return.
                    var __pc_79c848f1db73 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(__pc_79c848f1db73, (__pc_79c848f1db73 & 1u) != 0);
                    if ((__pc_79c848f1db73 & ~1u) == __retOrig)
                        goto L_0207_8DF4;
                    switch (__pc_79c848f1db73 & ~(1u))
                    {
                    case 0x0207_8DDC:
                        goto L_0207_8DDC;
                    case 0x0207_8DE6:
                        goto L_0207_8DE6;
                    case 0x0207_8DE8:
                        goto L_0207_8DE8;
                    };
                    if ((__pc_79c848f1db73 & ~1u) is >= 0x0207_8DD6 and <= 0x0207_8DF3)
                        throw Recomp.JumpError("FUN_02078DD4", 0x0207_8DEEu, __pc_79c848f1db73);
                    var __savedLR_79c848f1db73 = ctx.R14;
                    Recomp.IndirectJump(ctx, __pc_79c848f1db73);
                    Recomp.TailJump(ctx, __savedLR_79c848f1db73, __retOrig);
                } while (false);
                L_0207_8DF4:
                ctx.WriteCPSR((((ctx.CPSR) & ~(0x00000020u)) | ((uint)(((ctx.R14) & 0x00000001u)) << 5)), 0x000000FFu);
                return;
            }
        }
    }
}
