/*
 * Recomputes a state code from a three-word buffer and stores it at offset 248 of the object
 * passed in R0, charging emulated cycles to the Scheduler at each step. It calls FUN_02029120 to
 * fill a 12-byte stack buffer, copies that buffer to SP+12, then calls FUN_020281F0 with R0
 * cleared and FUN_020BF27C with R1 pointing at the copy. The old word at offset 248 picks which
 * copied word to test, and the result is 0 to 3. Every call site can be re-entered through the
 * pending-resume labels, so the stack and registers must match at those points.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020BF35C(RecompContext ctx)
        {
            // Keeps the caller's return address with the Thumb bit cleared, so the epilogue can
            // tell an ordinary return from a changed return address.
            uint eip_mode = ctx.R14 & 0xFFFFFFFE;
            Recomp.NoteEntry(0x020BF35Cu);
            // When a resumed run is pending, control jumps straight past the call that was active,
            // because the stack frame and registers are already in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020BF374u)) goto L_L020BF374;
                if (Recomp.TakePendingResume(0x020BF386u)) goto L_L020BF386;
                if (Recomp.TakePendingResume(0x020BF38Cu)) goto L_L020BF38C;
                if (Recomp.TakePendingResume(0x020BF39Au)) goto L_L020BF39A;
                if (Recomp.TakePendingResume(0x020BF3A4u)) goto L_L020BF3A4;
                if (Recomp.TakePendingResume(0x020BF3A6u)) goto L_L020BF3A6;
                if (Recomp.TakePendingResume(0x020BF3A8u)) goto L_L020BF3A8;
                if (Recomp.TakePendingResume(0x020BF3B2u)) goto L_L020BF3B2;
                if (Recomp.TakePendingResume(0x020BF3B4u)) goto L_L020BF3B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF340, 2, true) + CPUTiming.FetchCycles(0x020BF360, 10, true);
            Recomp.NoteBlock(ctx, 0x020BF35Cu);
            // Pending scheduler events run before any register or memory work in this block.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BF35Cu);
            // Pushes R4, R5, R6 and LR, lowest register at the lowest address, and then reserves
            // 24 more bytes of locals.
            var addr = ctx.R13;
            addr -= 16;
            Memory.Write32(addr + 0x0, ctx.R4);
            Memory.Write32(addr + 0x4, ctx.R5);
            Memory.Write32(addr + 0x8, ctx.R6);
            Memory.Write32(addr + 0xc, ctx.R14);
            // The four stores count as one sequential transfer, so part of the cycles charged per
            // access is refunded.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
            ctx.R13 = addr;
            ctx.R13 = ctx.R13 - 24;
            // R5 keeps the object pointer for the rest of the function, and R4 points at the local
            // buffer at SP.
            ctx.R5 = ctx.R0;
            ctx.R2 = ctx.R5;
            ctx.R4 = ctx.R13;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R2 + 68;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R1 + 232;
            {
                uint __rn = ctx.R2;
                uint __op2 = 0x30u;
                uint __sum = __rn + __op2;
                ctx.N = ((int)__sum) < 0;
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __rn;
                // The flags are set but no later step reads them before they are overwritten.
                // Because 68 + 0x30 = 116, an object at 0x02100000 gives R2 = 0x02100074 and R1 =
                // 0x021000E8.
                ctx.V = (int)(((__rn ^ __sum) & (__op2 ^ __sum))) < 0;
                ctx.R2 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029120, false);
            // The link value has bit 0 set, so the return lands in Thumb state at the resume label
            // just below.
            ctx.R14 = 0x020BF375;
            Recomp.PushActiveCall(0x020BF374);
            Funcs.FUN_02029120(ctx);
            Recomp.PopActiveCall();
            // If a stack unwind is in progress and it can't resume at this call site, the function
            // returns without touching the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF374)) return;
        L_L020BF374:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF360, 6, true) + CPUTiming.FetchCycles(0x020BF380, 3, true) + 1;
            // Copies the three words at SP+0..8 to SP+12..20, with two paired loads and stores and
            // then one single word. After the copy R6 holds SP+12 and R2 holds SP+20.
            ctx.R2 = ctx.R13 + 12;
            var addr1 = ctx.R4;
            ctx.R0 = Memory.Read32(addr1 + 0x0);
            ctx.R1 = Memory.Read32(addr1 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr1, 2, false);
            ctx.R4 = ctx.R4 + 8;
            {
                uint __rn = ctx.R2;
                uint __op2 = 0x0u;
                uint __sum = __rn + __op2;
                ctx.C = __sum < __rn;
                ctx.V = (int)(((__rn ^ __sum) & (__op2 ^ __sum))) < 0;
                ctx.R6 = __sum;
            }
            var addr2 = ctx.R2;
            Memory.Write32(addr2 + 0x0, ctx.R0);
            Memory.Write32(addr2 + 0x4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr2, 2, true);
            ctx.R2 = addr2 + 8;
            ctx.R0 = Loads.Word(ctx.R4 + 0);
            Memory.Write32(ctx.R2 + 0x0, ctx.R0);
            {
                // R0 is cleared to 0 as the first argument of FUN_020281F0, and N and Z are set
                // from that zero.
                uint __d = 0x0u;
                ctx.N = ((int)(__d & 0x80000000)) != 0;
                ctx.Z = (__d == 0);
                ctx.R0 = __d;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020281F0, false);
            ctx.R14 = 0x020BF387;
            Recomp.PushActiveCall(0x020BF386);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF386)) return;
        L_L020BF386:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF380, 3, true);
            {
                // Moving R6 into R1 passes the address of the copied buffer at SP+12 to
                // FUN_020BF27C.
                uint __rn = ctx.R6;
                uint __op2 = 0x0u;
                uint __sum = __rn + __op2;
                ctx.N = ((int)(__sum & 0x80000000)) != 0;
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __rn;
                ctx.V = (int)(((__rn ^ __sum) & (__op2 ^ __sum))) < 0;
                ctx.R1 = __sum;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF27C, true);
            ctx.R14 = 0x020BF38D;
            Recomp.PushActiveCall(0x020BF38C);
            Funcs.FUN_020BF27C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BF38C)) return;
        L_L020BF38C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF380, 5, true);
            ctx.R0 = ctx.R5;
            // Loads the current value at object offset 248, which decides which copied word the
            // code tests next.
            ctx.R0 = ctx.R0 + 248;
            ctx.R0 = Loads.Word(ctx.R0 + 0);
            {
                uint __rn = ctx.R0;
                uint __op2 = 0x1u;
                ctx.Z = ((__rn - __op2) == 0);
            }
            // A value of 1 or 3 goes to the test at L_L020BF39A, and any other value goes to
            // L_L020BF3A8.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF39A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF380, 2, true);
                {
                    uint __rn = ctx.R0;
                    uint __op2 = 0x3u;
                    ctx.Z = ((__rn - __op2) == 0);
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3A8, true);
                    goto L_L020BF3A8;
                }
            }
        L_L020BF39A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF380, 3, true);
            // Tests the third copied word at SP+20. Since the operand is 0, V stays false, so the
            // branch is taken when the word is 0 or negative as a signed value.
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            {
                uint __rn = ctx.R0;
                uint __op2 = 0x0u;
                uint __d = __rn - __op2;
                ctx.N = ((int)(__d & 0x80000000)) != 0;
                ctx.Z = (__d == 0);
                ctx.V = (int)(((__rn ^ __op2) & (__rn ^ __d))) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3A4, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 2, true);
                // A positive word gives result 0 and skips the result-2 assignment below.
                ctx.R0 = 0x0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3A6, true);
                goto L_L020BF3A6;
            }
        L_L020BF3A4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 1, true);
            // A word that is 0 or negative gives result 2.
            ctx.R0 = 0x2u;
        L_L020BF3A6:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3B4, true);
            goto L_L020BF3B4;
        L_L020BF3A8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 3, true);
            // Tests the first copied word at SP+12 with the same signed test. For example, with
            // mode 2 and a word of 0, the result is 1, and with a word of 7 it is 3.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            {
                uint __rn = ctx.R0;
                uint __op2 = 0x0u;
                uint __d = __rn - __op2;
                ctx.N = ((int)(__d & 0x80000000)) != 0;
                ctx.Z = (__d == 0);
                ctx.V = (int)(((__rn ^ __op2) & (__rn ^ __d))) < 0;
            }
            if (ctx.Z || ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3B2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 2, true);
                ctx.R0 = 0x3u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BF3B4, true);
                goto L_L020BF3B4;
            }
        L_L020BF3B2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 1, true);
            ctx.R0 = 0x1u;
        L_L020BF3B4:;
            // R5 now points at offset 248, and the result in R0 is written there, replacing the
            // mode that was read earlier.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020BF3A0, 4, true) + 1;
            {
                uint __rn = ctx.R5;
                uint __op2 = 0xF8u;
                uint __sum = __rn + __op2;
                ctx.N = ((int)(__sum & 0x80000000)) != 0;
                ctx.Z = (__sum == 0);
                ctx.C = __sum < __rn;
                ctx.V = (int)(((__rn ^ __sum) & (__op2 ^ __sum))) < 0;
                ctx.R5 = __sum;
            }
            Memory.Write32(ctx.R5 + 0x0, ctx.R0);
            // Frees the 24 local bytes and then pops R4 to R6 and the return address, which undoes
            // the prologue in reverse order.
            ctx.R13 = ctx.R13 + 24;
            var addr4 = ctx.R13;
            ctx.R4 = Memory.Read32(addr4 + 0x0);
            ctx.R5 = Memory.Read32(addr4 + 0x4);
            ctx.R6 = Memory.Read32(addr4 + 0x8);
            var ret = Memory.Read32(addr4 + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr4, 4, false);
            ctx.R13 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            // A return address that differs from the entry link first tries the labels inside this
            // function.
            if ((ret & 0xFFFFFFFE) != eip_mode) {
                var target = ret & 0xFFFFFFFE;
                uint savedLink;
                switch (target) {
                    case 0x020BF39A: goto L_L020BF39A;
                    case 0x020BF3A4: goto L_L020BF3A4;
                    case 0x020BF3A6: goto L_L020BF3A6;
                    case 0x020BF3A8: goto L_L020BF3A8;
                    case 0x020BF3B2: goto L_L020BF3B2;
                    case 0x020BF3B4: goto L_L020BF3B4;
                    default: goto L_junk;
                }
            L_junk:;
                // Any other address from 0x020BF35E up to 0x020BF3BB lies inside this function but
                // has no label, so it throws. Lower addresses wrap around to large unsigned values
                // and fail the check.
                if ((ret & 0xFFFFFFFE) - 0x020BF35E < 0x5E) throw Recomp.JumpError("FUN_020BF35C", 0x020BF3BA, ret);
                savedLink = ctx.R14;
                // An address outside the function is run as an indirect jump, and then control
                // continues with a tail jump using the saved link and entry mode.
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, savedLink, eip_mode);
            }
            // Clears CPSR bit 5, the Thumb bit, and then sets it from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ret & 1) << 5), 0xFF);
        }

    }
}
