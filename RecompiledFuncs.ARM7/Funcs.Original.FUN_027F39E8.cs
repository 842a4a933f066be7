/*
 * Runs a chain of checks and helper calls on the address passed in R0, which is kept in R7, and
 * models ARM registers, condition flags and stack on ctx while charging Scheduler cycles for each
 * block. It saves R3–R8 and R14 and opens a 44-byte frame. It exits straight to the epilogue
 * unless the halfword at R7+6 is above 4 and a halfword reached through the pointer word at
 * 0x027F3BB8 equals 1. Later stages call helpers and fill the frame. Bit tests then choose a value
 * for R1 (10, 1, 18 or 0), which is passed to FUN_027F22CC. Every call records its return address,
 * so a pending resume or an unwind can re-enter at the matching label, and the epilogue dispatches
 * on the restored R14.
 */
using System;
using LibRecomp;
using NTRModern.ARM7;
using LibRecomp.ARM7;

#pragma warning disable CA1707
#pragma warning disable CS8632

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_027F39E8(RecompContext ctx)
        {
            // __tailCur holds the caller's return address with bit 0 cleared, so the epilogue can
            // tell a plain return from any other target held in R14.
            Recomp.NoteEntry(0x027F39E8u);
            uint __tailCur = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume test matches one return-address
            // label below, so execution continues right after the interrupted call and does not
            // rerun the prologue. If no address matches, the function starts from the top.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x027F3A28u)) goto L_027F3A28;
                if (Recomp.TakePendingResume(0x027F3A44u)) goto L_027F3A44;
                if (Recomp.TakePendingResume(0x027F3A4Cu)) goto L_027F3A4C;
                if (Recomp.TakePendingResume(0x027F3A58u)) goto L_027F3A58;
                if (Recomp.TakePendingResume(0x027F3A70u)) goto L_027F3A70;
                if (Recomp.TakePendingResume(0x027F3A7Cu)) goto L_027F3A7C;
                if (Recomp.TakePendingResume(0x027F3A80u)) goto L_027F3A80;
                if (Recomp.TakePendingResume(0x027F3A88u)) goto L_027F3A88;
                if (Recomp.TakePendingResume(0x027F3A9Cu)) goto L_027F3A9C;
                if (Recomp.TakePendingResume(0x027F3AA8u)) goto L_027F3AA8;
                if (Recomp.TakePendingResume(0x027F3AACu)) goto L_027F3AAC;
                if (Recomp.TakePendingResume(0x027F3AB0u)) goto L_027F3AB0;
                if (Recomp.TakePendingResume(0x027F3AB8u)) goto L_027F3AB8;
                if (Recomp.TakePendingResume(0x027F3ACCu)) goto L_027F3ACC;
                if (Recomp.TakePendingResume(0x027F3AE4u)) goto L_027F3AE4;
                if (Recomp.TakePendingResume(0x027F3B1Cu)) goto L_027F3B1C;
                if (Recomp.TakePendingResume(0x027F3B34u)) goto L_027F3B34;
                if (Recomp.TakePendingResume(0x027F3B58u)) goto L_027F3B58;
                if (Recomp.TakePendingResume(0x027F3B60u)) goto L_027F3B60;
                if (Recomp.TakePendingResume(0x027F3B68u)) goto L_027F3B68;
                if (Recomp.TakePendingResume(0x027F3B90u)) goto L_027F3B90;
                if (Recomp.TakePendingResume(0x027F3B94u)) goto L_027F3B94;
                if (Recomp.TakePendingResume(0x027F3BA0u)) goto L_027F3BA0;
                if (Recomp.TakePendingResume(0x027F3BACu)) goto L_027F3BAC;
            }
            // Charges the entry block's cycles first, then lets HandleEvents run anything that is
            // due once the running count reaches NextEvent.
            Scheduler.Cycles += 56L;
            Recomp.NoteBlock(ctx, 0x027F39E8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x027F39E8u);
            }
            // Pushes R3–R8 and R14 as seven words starting at SP-28, with the lowest register at
            // the lowest address; the epilogue reads them back in this same layout.
            uint r13 = ctx.R13;
            uint addr = r13 - 28u;
            Memory.Write32(addr, ctx.R3);
            Memory.Write32(addr + 4u, ctx.R4);
            Memory.Write32(addr + 8u, ctx.R5);
            Memory.Write32(addr + 12u, ctx.R6);
            Memory.Write32(addr + 16u, ctx.R7);
            Memory.Write32(addr + 20u, ctx.R8);
            Memory.Write32(addr + 24u, ctx.R14);
            // Takes off the amount CPUTiming.SequentialSaving reports for seven consecutive words
            // at addr, after the block's cost was already added above.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 7);
            // SP drops by 28 for the saved registers and by another 44 for a local frame, 72 bytes
            // below the entry SP in all. The epilogue undoes the two steps in reverse order.
            ctx.R13 = r13 - 28u;
            ctx.R13 = ctx.R13 - 44u;
            // R1 takes a pointer word stored just past this function's code, and R0 takes the word
            // it points to. R4 keeps that base plus 796 for later halfword reads at R4+24 and
            // R4+30.
            ctx.R1 = Loads.Word(0x027F3BB8u);
            ctx.R7 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R1);
            ctx.R5 = Loads.Halfword(ctx.R7 + 6u);
            ctx.R4 = ctx.R0 + 796u;
            {
                // Compare block: N and Z come from the difference, C is set when there is no
                // borrow (lhs >= rhs unsigned), and V is set when the operands differ in sign and
                // the result's sign differs from lhs.
                uint lhs = ctx.R5;
                uint rhs = 4u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            // C clear or Z set means R5 <= 4 unsigned. For example, R5 = 4 gives Z = 1 and R5 = 3
            // gives C = 0, and both exit at once; R5 = 5 continues.
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            Scheduler.Cycles += 18L;
            // Reads the halfword at base + 768 + 80, which is offset 848; any value other than
            // exactly 1 exits.
            ctx.R0 = ctx.R0 + 768u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 80u);
            {
                uint lhs = ctx.R0;
                uint rhs = 1u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            Scheduler.Cycles += 12L;
            // The first helper call gets R7+30 and 16; a nonzero result ends the function with no
            // further work.
            ctx.R0 = ctx.R7 + 30u;
            ctx.R1 = 16u;
            Scheduler.Cycles += 22L;
            // Each call stores its return address in R14 and on the active-call stack. After the
            // call, if an unwind is in progress and TryResumeAt does not claim that address, the
            // function returns at once.
            ctx.R14 = 0x027F3A28u;
            Recomp.PushActiveCall(0x027F3A28u);
            Funcs.FUN_027F2A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A28u)) return;
            L_027F3A28:;
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            Scheduler.Cycles += 14L;
            // R6 takes the halfword at R7+2 and stays the argument for every later FUN_027EC…
            // call. A zero value skips the first FUN_027ECB04 test.
            ctx.R6 = Loads.Halfword(ctx.R7 + 2u);
            {
                uint lhs = ctx.R6;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3A4C;
            }
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A44u;
            Recomp.PushActiveCall(0x027F3A44u);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A44u)) return;
            L_027F3A44:;
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 48u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            // Goes to A80 when FUN_027ECB04 returned 48 or more (unsigned). Smaller results, or R6
            // = 0, take the fallback path below.
            if (ctx.C)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3A80;
            }
            L_027F3A4C:;
            // Fallback path: FUN_027F2A34 with R7+30 and 192 must return 0, and then FUN_027F28FC
            // with R7+30, 6 and 1 must return nonzero. Only then is FUN_027F1AEC called, and every
            // outcome of this path ends at the epilogue.
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R7 + 30u;
            ctx.R1 = 192u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A58u;
            Recomp.PushActiveCall(0x027F3A58u);
            Funcs.FUN_027F2A34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A58u)) return;
            L_027F3A58:;
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            Scheduler.Cycles += 16L;
            ctx.R0 = ctx.R7 + 30u;
            ctx.R1 = 6u;
            ctx.R2 = 1u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A70u;
            Recomp.PushActiveCall(0x027F3A70u);
            Funcs.FUN_027F28FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A70u)) return;
            L_027F3A70:;
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A7Cu;
            Recomp.PushActiveCall(0x027F3A7Cu);
            Funcs.FUN_027F1AEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A7Cu)) return;
            L_027F3A7C:;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto L_027F3BAC;
            L_027F3A80:;
            // FUN_027ECB04 is called a second time on R6. A result of exactly 64 leads to
            // FUN_027EC764 and FUN_027EE90C; any other result leads to FUN_027ECBF0.
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A88u;
            Recomp.PushActiveCall(0x027F3A88u);
            Funcs.FUN_027ECB04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A88u)) return;
            L_027F3A88:;
            Scheduler.Cycles += 12L;
            {
                uint lhs = ctx.R0;
                uint rhs = 64u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            // R0 is set to R6 before the branch, so FUN_027EC764 and FUN_027ECBF0 both receive R6.
            // The flags from the compare above are left unchanged.
            ctx.R0 = ctx.R6;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3AAC;
            }
            Scheduler.Cycles += 8L;
            // FUN_027EC764 gets R6 and 48, then FUN_027EE90C gets R7+30 and 1. Neither result is
            // checked before the frame setup at AB8.
            ctx.R1 = 48u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3A9Cu;
            Recomp.PushActiveCall(0x027F3A9Cu);
            Funcs.FUN_027EC764(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3A9Cu)) return;
            L_027F3A9C:;
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R7 + 30u;
            ctx.R1 = 1u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3AA8u;
            Recomp.PushActiveCall(0x027F3AA8u);
            Funcs.FUN_027EE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3AA8u)) return;
            L_027F3AA8:;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            goto L_027F3AB8;
            L_027F3AAC:;
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3AB0u;
            Recomp.PushActiveCall(0x027F3AB0u);
            Funcs.FUN_027ECBF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3AB0u)) return;
            L_027F3AB0:;
            // Only a zero result from FUN_027ECBF0 lets this path reach the frame setup; a nonzero
            // result exits.
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3BAC;
            }
            L_027F3AB8:;
            Scheduler.Cycles += 20L;
            // R8 keeps the frame base. FUN_037FE800 is called with 0, that base and 44, which is
            // the same size the prologue reserved.
            ctx.R8 = ctx.R13;
            ctx.R0 = 0u;
            ctx.R1 = ctx.R8;
            ctx.R2 = 44u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 0x027F3ACCu;
            Recomp.PushActiveCall(0x027F3ACCu);
            Funcs.FUN_037FE800(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3ACCu)) return;
            L_027F3ACC:;
            Scheduler.Cycles += 52L;
            // The word at frame +0 gets R7+48 and the halfword at +8 gets R5-4. That value is at
            // least 1 because R5 > 4 was required; for example, R5 = 10 stores 6. The frame base
            // is then passed to FUN_027F46B4.
            ctx.R1 = ctx.R7 + 48u;
            ctx.R0 = ctx.R5 - 4u;
            Memory.Write16(ctx.R13 + 8u, (ushort)ctx.R0);
            Memory.Write32(ctx.R13 + 0u, ctx.R1);
            ctx.R0 = ctx.R8;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3AE4u;
            Recomp.PushActiveCall(0x027F3AE4u);
            Funcs.FUN_027F46B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3AE4u)) return;
            L_027F3AE4:;
            Scheduler.Cycles += 20L;
            // R1 keeps the halfword at R7+44 for the bit tests that follow. If it shares any set
            // bit with the mask word at 0x027F3BBC, control goes to B58, where R1 becomes 10.
            ctx.R1 = Loads.Halfword(ctx.R7 + 44u);
            ctx.R0 = Loads.Word(0x027F3BBCu);
            {
                uint res = ctx.R1 & ctx.R0;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B58;
            }
            Scheduler.Cycles += 12L;
            // Shifting left 31 and then right 31 isolates bit 0 of R1; when that bit is clear,
            // control goes to B58.
            ctx.R0 = ctx.R1 << 31;
            {
                uint res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = res;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B58;
            }
            Scheduler.Cycles += 14L;
            // R2 takes the halfword at R4+24. When R2 is zero and bit 4 of R1 is set (left 27,
            // right 31), control goes to B58; every other case continues at B1C.
            ctx.R2 = Loads.Halfword(ctx.R4 + 24u);
            {
                uint res = ctx.R2;
                ctx.Z = res == 0u;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 16L;
                ctx.R0 = ctx.R1 << 27;
                ctx.R0 = ctx.R0 >> 31;
                {
                    uint lhs = ctx.R0;
                    uint rhs = 1u;
                    uint result = lhs - rhs;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027F3B58;
                }
            }
            L_027F3B1C:;
            // At B1C a nonzero R2 also requires bit 4 of a fresh read of the halfword at R7+44; if
            // that bit is clear, control goes to B58. A zero R2 skips this test.
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R2;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.Z = result == 0u;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 18L;
                ctx.R0 = Loads.Halfword(ctx.R7 + 44u);
                ctx.R0 = ctx.R0 << 27;
                {
                    uint res = ctx.R0 >> 31;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = res;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += 22L;
                    goto L_027F3B58;
                }
            }
            L_027F3B34:;
            // B34 tests bit 2 of the halfword at R4+30 and bit 5 of the halfword at R7+44. Control
            // reaches B58 only when bit 2 is set and bit 5 is clear; every other combination goes
            // to B60.
            Scheduler.Cycles += 22L;
            ctx.R0 = Loads.Halfword(ctx.R4 + 30u);
            ctx.R0 = ctx.R0 << 29;
            ctx.R0 = ctx.R0 >> 31;
            {
                uint lhs = ctx.R0;
                uint rhs = 1u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B60;
            }
            Scheduler.Cycles += 18L;
            ctx.R0 = Loads.Halfword(ctx.R7 + 44u);
            ctx.R0 = ctx.R0 << 26;
            {
                uint res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = res;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B60;
            }
            L_027F3B58:;
            // B58 sets R1 to 10 and joins the final call at B94.
            Scheduler.Cycles += 8L;
            ctx.R1 = 10u;
            Scheduler.Cycles += 22L;
            goto L_027F3B94;
            L_027F3B60:;
            // B60 calls FUN_027EC930 on R6 and then reads the halfword at frame +10. If bit 0 is
            // clear, R1 = 1. Otherwise, if bit 2 is clear, R1 = 18. Otherwise FUN_027EC950 gets R6
            // and the halfword at frame +22, and R1 becomes 0.
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3B68u;
            Recomp.PushActiveCall(0x027F3B68u);
            Funcs.FUN_027EC930(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3B68u)) return;
            L_027F3B68:;
            Scheduler.Cycles += 18L;
            ctx.R0 = Loads.Halfword(ctx.R13 + 10u);
            {
                uint res = ctx.R0 & 1u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
            }
            // The conditional move and the branch test the same Z, so R1 is set to 1 only on the
            // path that jumps to B94.
            if (ctx.Z)
            {
                ctx.R1 = 1u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B94;
            }
            Scheduler.Cycles += 12L;
            {
                uint res = ctx.R0 & 4u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
            }
            if (ctx.Z)
            {
                ctx.R1 = 18u;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto L_027F3B94;
            }
            Scheduler.Cycles += 14L;
            ctx.R1 = Loads.Halfword(ctx.R13 + 22u);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3B90u;
            Recomp.PushActiveCall(0x027F3B90u);
            Funcs.FUN_027EC950(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3B90u)) return;
            L_027F3B90:;
            Scheduler.Cycles += 4L;
            ctx.R1 = 0u;
            L_027F3B94:;
            // FUN_027F22CC receives R6, the value chosen for R1 and the word at frame +28. A
            // nonzero result adds a call to FUN_027F1AEC before the epilogue.
            Scheduler.Cycles += 14L;
            ctx.R2 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += 22L;
            ctx.R14 = 0x027F3BA0u;
            Recomp.PushActiveCall(0x027F3BA0u);
            Funcs.FUN_027F22CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3BA0u)) return;
            L_027F3BA0:;
            Scheduler.Cycles += 8L;
            {
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint result = lhs - rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = ((int)((lhs ^ rhs) & (lhs ^ result)) < 0);
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
            }
            else
            {
                Scheduler.Cycles += 4L;
                Scheduler.Cycles += 22L;
                ctx.R14 = 0x027F3BACu;
                Recomp.PushActiveCall(0x027F3BACu);
                Funcs.FUN_027F1AEC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027F3BACu)) return;
            }
            L_027F3BAC:;
            // The epilogue is shared by every exit. It frees the 44-byte frame, reloads the seven
            // saved words from where they were pushed and restores SP to its entry value.
            Scheduler.Cycles += 14L;
            ctx.R13 = ctx.R13 + 44u;
            uint r132 = ctx.R13;
            uint addr2 = r132;
            ctx.R3 = Memory.Read32(addr2);
            ctx.R4 = Memory.Read32(addr2 + 4u);
            ctx.R5 = Memory.Read32(addr2 + 8u);
            ctx.R6 = Memory.Read32(addr2 + 12u);
            ctx.R7 = Memory.Read32(addr2 + 16u);
            ctx.R8 = Memory.Read32(addr2 + 20u);
            ctx.R14 = Memory.Read32(addr2 + 24u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 7);
            ctx.R13 = r132 + 28u;
            // The restored R14 is the jump target, and JumpCycles is charged using its bit 0. A
            // target equal to the entry return address takes the plain return path.
            uint tg = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tg, (tg & 1u) != 0u);
            if ((tg & ~1u) == __tailCur) goto L_027F3BC4;
            {
                uint tgC = tg & ~1u;
                if (tgC <= 0x027F3B1Cu)
                {
                    if (tgC <= 0x027F3A80u)
                    {
                        switch (tgC)
                        {
                            case 0x027F3A4Cu: goto L_027F3A4C;
                            case 0x027F3A80u: goto L_027F3A80;
                        }
                    }
                    else
                    {
                        switch (tgC)
                        {
                            case 0x027F3AACu: goto L_027F3AAC;
                            case 0x027F3AB8u: goto L_027F3AB8;
                            case 0x027F3B1Cu: goto L_027F3B1C;
                        }
                    }
                }
                else if (tgC <= 0x027F3B58u)
                {
                    switch (tgC)
                    {
                        case 0x027F3B34u: goto L_027F3B34;
                        case 0x027F3B58u: goto L_027F3B58;
                    }
                }
                else
                {
                    switch (tgC)
                    {
                        case 0x027F3B60u: goto L_027F3B60;
                        case 0x027F3B94u: goto L_027F3B94;
                        case 0x027F3BACu: goto L_027F3BAC;
                    }
                }
            }
            // Unsigned subtraction folds both bounds into one test. Targets from 0x027F39EA to
            // 0x027F3BB7 lie inside this function but match no label, so they throw. For example,
            // 0x027F3A00 gives 0x16 < 0x1CE and throws, while an address below the start wraps to
            // a huge value and goes on to IndirectJump.
            if ((tg & ~1u) - 0x027F39EAu < 0x1CEu)
            {
                throw Recomp.JumpError("FUN_027F39E8", 0x027F3BB4u, tg);
            }
            // R14 is copied before IndirectJump runs, so TailJump gets the value R14 has at this
            // point together with the entry return address.
            uint __tmp = ctx.R14;
            Recomp.IndirectJump(ctx, tg);
            Recomp.TailJump(ctx, __tmp, __tailCur);
            L_027F3BC4:;
            // On a plain return, CPSR bit 5 (the Thumb state bit) is cleared and then set from bit
            // 0 of R14. The caller therefore continues in the instruction set that its return
            // address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            ;
        }

    }
}
