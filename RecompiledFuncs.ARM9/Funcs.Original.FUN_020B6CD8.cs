/*
 * Emulates the Thumb routine at 0x020B6CD8 on the shared register context ctx, and charges
 * Scheduler.Cycles for fetches, literal loads, calls and stack traffic as it goes. It saves r1–r5
 * and lr on the emulated stack and keeps the incoming r0 in r5. It then runs a fixed chain of
 * calls on that value or on values derived from it, and stores two results at r5+12 and r5+16.
 * Each call is wrapped in PushActiveCall/PopActiveCall and followed by a label, so an unwinding
 * Recomp, or a pending resume found at entry, can continue at the matching point. The epilogue
 * pops the saved words and routes the popped lr either back to the caller or to another target.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Branch \to 02026178
        /// </summary>
        public static void FUN_020B6CD8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B6CD8);
            // The caller's return address with the Thumb bit cleared, for example lr 0x020B6CE3
            // gives 0x020B6CE2. The epilogue compares against it to tell a plain return from any
            // other target.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label after the call site
            // being resumed. This skips the prologue, so the words already pushed on the emulated
            // stack are used as they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B6CE2)) goto L_020B6CE2;
                if (Recomp.TakePendingResume(0x020B6CE8)) goto L_020B6CE8;
                if (Recomp.TakePendingResume(0x020B6CF2)) goto L_020B6CF2;
                if (Recomp.TakePendingResume(0x020B6CFA)) goto L_020B6CFA;
                if (Recomp.TakePendingResume(0x020B6D00)) goto L_020B6D00;
                if (Recomp.TakePendingResume(0x020B6D20)) goto L_020B6D20;
                if (Recomp.TakePendingResume(0x020B6D22)) goto L_020B6D22;
                if (Recomp.TakePendingResume(0x020B6D2C)) goto L_020B6D2C;
                if (Recomp.TakePendingResume(0x020B6D36)) goto L_020B6D36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CC0, 4) + CPUTiming.FetchCycles(0x020B6CE0, 1);
            Recomp.NoteBlock(ctx, 0x020B6CD8);
            // Events that are due are handled before any instruction of this block runs, once the
            // charged cycles reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020B6CD8);
            // push {r1, r2, r3, r4, r5, lr}
            uint spPush0 = ctx.R13;
            // The stack grows downward, so the lowest address gets r1 and the highest gets lr. For
            // example, with sp 0x1000, r1 goes to 0x0FE8 and lr to 0x0FFC.
            uint addr0 = spPush0 - 0x18;
            Memory.Write32(addr0, ctx.R1);
            Memory.Write32(addr0 + 4, ctx.R2);
            Memory.Write32(addr0 + 8, ctx.R3);
            Memory.Write32(addr0 + 12, ctx.R4);
            Memory.Write32(addr0 + 16, ctx.R5);
            Memory.Write32(addr0 + 20, ctx.R14);
            // Six back-to-back stores count as a sequential burst, so the cycles saved by that
            // burst are taken back off the total.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr0, 6, true);
            ctx.R13 = spPush0 - 0x18;
            // Adding zero copies r0 into r5 and sets flags. N and Z follow the value, while C and
            // V always end up clear because adding 0 can neither carry nor overflow.
            uint xa1 = ctx.R0;
            uint xa2 = 0x00000000;
            uint sum3 = xa1 + xa2;
            ctx.N = (int)(sum3) < 0;
            ctx.Z = sum3 == 0;
            ctx.C = sum3 < xa1;
            ctx.V = (int)((xa1 ^ sum3) & (xa2 ^ sum3)) < 0;
            ctx.R5 = sum3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6D38);
            // The ReadWordCycles charge above pays for loading this constant from the literal at
            // 0x020B6D38. It is the argument passed in r0.
            ctx.R0 = 0x02195B58;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178);
            // lr is set to the call site's address plus 1, so it carries the Thumb bit. The label
            // right after the call uses the same address without that bit.
            ctx.R14 = 0x020B6CE3;
            Recomp.PushActiveCall(0x020B6CE2);
            Funcs.FUN_02026178(ctx);
            Recomp.PopActiveCall();
            // If unwinding started inside the callee, TryResumeAt decides whether execution
            // carries on at this label. Otherwise the method returns at once and leaves the
            // context to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6CE2)) return;
            L_020B6CE2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CE0, 3);
            uint xa4 = ctx.R5;
            uint xa5 = 0x00000000;
            uint sum6 = xa4 + xa5;
            ctx.N = (int)(sum6) < 0;
            ctx.Z = sum6 == 0;
            ctx.C = sum6 < xa4;
            ctx.V = (int)((xa4 ^ sum6) & (xa5 ^ sum6)) < 0;
            ctx.R0 = sum6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4);
            ctx.R14 = 0x020B6CE9;
            Recomp.PushActiveCall(0x020B6CE8);
            Funcs.FUN_020D09B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6CE8)) return;
            L_020B6CE8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CE0, 5);
            // The r0 that FUN_020D09B4 returned is stored in the word at r5+12.
            Memory.Write32(ctx.R5 + 12, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6D3C);
            // This value comes from the literal at 0x020B6D3C and is the second argument, next to
            // r5 in r0.
            ctx.R1 = 0x020F0F7C;
            uint xac = ctx.R5;
            uint xad = 0x00000000;
            uint sum7 = xac + xad;
            ctx.N = (int)(sum7) < 0;
            ctx.Z = sum7 == 0;
            ctx.C = sum7 < xac;
            ctx.V = (int)((xac ^ sum7) & (xad ^ sum7)) < 0;
            ctx.R0 = sum7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730);
            ctx.R14 = 0x020B6CF3;
            Recomp.PushActiveCall(0x020B6CF2);
            Funcs.FUN_020D0730(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6CF2)) return;
            L_020B6CF2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CE0, 4);
            // A move-not of 0x1B gives r0 = 0xFFFFFFE4. Only N and Z are written, here N=1 and
            // Z=0, and C and V keep their earlier values.
            ctx.R0 = 0x0000001B;
            uint xaf = ctx.R0;
            ctx.N = (int)~xaf < 0;
            ctx.Z = ~xaf == 0;
            ctx.R0 = ~xaf;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998);
            ctx.R14 = 0x020B6CFB;
            Recomp.PushActiveCall(0x020B6CFA);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6CFA)) return;
            L_020B6CFA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6CE0, 3);
            uint xb0 = ctx.R0;
            uint xb1 = 0x00000000;
            uint sum12 = xb0 + xb1;
            ctx.N = (int)(sum12) < 0;
            ctx.Z = sum12 == 0;
            ctx.C = sum12 < xb0;
            ctx.V = (int)((xb0 ^ sum12) & (xb1 ^ sum12)) < 0;
            // r4 keeps the result of FUN_02026998, because the later zero test and the store to
            // r5+16 need it after the next call.
            ctx.R4 = sum12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04);
            ctx.R14 = 0x020B6D01;
            Recomp.PushActiveCall(0x020B6D00);
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D00)) return;
            L_020B6D00:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D00, 6);
            ctx.R1 = 0x0000001C;
            // The words 0x1C and 1 are written at the address FUN_02026E04 returned, at offsets 0
            // and 4.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x00000001;
            Memory.Write32(ctx.R0 + 4, ctx.R1);
            uint xb3 = ctx.R4;
            ctx.Z = xb3 == 0;
            // If that result is zero, the call below is skipped and r4 stays 0. In that case 0 is
            // what lands at r5+16.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B6D22);
                goto L_020B6D22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D00, 10);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B6D40);
            ctx.R1 = 0x020F0B90;
            ctx.R0 = 0x00000000;
            // These two zero words overwrite the slots that hold the saved r1 and r2. As a result,
            // the pop at the end loads 0 into both registers.
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // r1 is loaded twice: first the literal at 0x020B6D40 gives the address 0x020F0B90,
            // then this line reads the word stored at that address.
            ctx.R1 = Loads.Word(ctx.R1);
            uint xb6 = ctx.R4;
            uint xb7 = 0x00000000;
            uint sum15 = xb6 + xb7;
            // Only C and V are written here, since N and Z are set again by the move of 6 into r3
            // two lines down.
            ctx.C = sum15 < xb6;
            ctx.V = (int)((xb6 ^ sum15) & (xb7 ^ sum15)) < 0;
            ctx.R0 = sum15;
            ctx.R2 = 0x0000000C;
            uint dataOp8 = 0x00000006;
            ctx.N = (int)dataOp8 < 0;
            ctx.Z = dataOp8 == 0;
            ctx.R3 = dataOp8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF418);
            ctx.R14 = 0x020B6D21;
            Recomp.PushActiveCall(0x020B6D20);
            Funcs.FUN_020CF418(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D20)) return;
            L_020B6D20:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D20, 1);
            // On this path the value stored at r5+16 is FUN_020CF418's result. Control then falls
            // into the shared label below.
            ctx.R4 = ctx.R0;
            L_020B6D22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D20, 5);
            // Both paths meet here, and r4 is either 0 or the FUN_020CF418 result.
            Memory.Write32(ctx.R5 + 16, ctx.R4);
            uint xb9 = ctx.R5;
            uint xba = 0x00000000;
            uint sum16 = xb9 + xba;
            ctx.C = sum16 < xb9;
            ctx.V = (int)((xb9 ^ sum16) & (xba ^ sum16)) < 0;
            ctx.R0 = sum16;
            uint dataOp9 = 0x00000001;
            ctx.N = (int)dataOp9 < 0;
            ctx.Z = dataOp9 == 0;
            ctx.R1 = dataOp9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918);
            ctx.R14 = 0x020B6D2D;
            Recomp.PushActiveCall(0x020B6D2C);
            Funcs.FUN_020D0918(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D2C)) return;
            L_020B6D2C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B6D20, 5);
            // r0 is left exactly as FUN_020D0918 returned it. r1 is read back from r5+16, not
            // taken from r4.
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            ctx.R2 = 0x0000000C;
            uint dataOp11 = 0x00000003;
            ctx.N = (int)dataOp11 < 0;
            ctx.Z = dataOp11 == 0;
            ctx.R3 = dataOp11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFD78);
            ctx.R14 = 0x020B6D37;
            Recomp.PushActiveCall(0x020B6D36);
            Funcs.FUN_020CFD78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B6D36)) return;
            L_020B6D36:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B6D20, 1);
            uint xbe = ctx.R13;
            uint xbf = xbe;
            // The pop reads the six words in the same order the push wrote them, so r1–r5 come
            // back from their slots. The only exceptions are any slots rewritten above.
            ctx.R1 = Memory.Read32(xbf);
            ctx.R2 = Memory.Read32(xbf + 4);
            ctx.R3 = Memory.Read32(xbf + 8);
            ctx.R4 = Memory.Read32(xbf + 12);
            ctx.R5 = Memory.Read32(xbf + 16);
            // The popped lr word becomes the branch target and is not written back to ctx.R14.
            uint xc0 = Memory.Read32(xbf + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(xbf, 6, false);
            ctx.R13 = xbe + 0x18;
            Scheduler.Cycles += CPUTiming.JumpCycles(xc0, (xc0 & 1u) != 0);
            // A target equal to the caller's address skips to the CPSR update and returns. Any
            // other target goes through the checks below.
            if ((xc0 & ~1u) != returnAddress)
            {
                if ((xc0 & ~1u) == 0x020B6D22)
                {
                    goto L_020B6D22;
                }
                // Unsigned subtraction folds two bounds into one test: targets from 0x020B6CDA up
                // to 0x020B6D43 lie inside this routine and throw. A lower address wraps to a huge
                // value and passes through, for example 0x02000000 - 0x020B6CDA gives 0xFFF49326.
                if ((xc0 & ~1u) - 0x020B6CDA < 0x6A)
                {
                    throw Recomp.JumpError("FUN_020B6CD8", 0x020B6D36, xc0);
                }
                uint tailLR4 = ctx.R14;
                // Any target outside the routine is run through IndirectJump. TailJump then gets
                // the lr value from before that jump, along with this frame's returnAddress.
                Recomp.IndirectJump(ctx, xc0);
                Recomp.TailJump(ctx, tailLR4, returnAddress);
            }
            // Bit 5 of CPSR, the Thumb state bit, is set from bit 0 of the return address, and the
            // other bits are kept.
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((xc0 & 1) << 5), 0xFF);
        }
    }
}
