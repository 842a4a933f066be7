/*
 * Runs the Thumb routine at 0x2037968, which takes r0–r3 and returns either a word read from a
 * looked-up record or 0. It saves r3, r4, r5 and lr and reserves a 64-byte buffer at sp. It passes
 * that buffer and the caller's unchanged r1–r3 to FUN_020379B4. A zero result returns 0. Otherwise
 * FUN_020BDC98 receives the word at 0x219c0d0 plus 0x10, r1 = 0x1004 and the low 16 bits of the
 * incoming r0. A zero from that call also returns 0. On success, r5 is loaded from the returned
 * pointer plus 0x28, passed to FUN_020BEFF0 together with FUN_020379B4's result, and then passed
 * as r5 + 0x44 with two zeros to FUN_02036F70. r5 is the value returned.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02037968(RecompContext ctx)
        {
            // The return address is kept without its Thumb bit so the epilogue can recognise a
            // normal return.
            var savedReturn = ctx.R14 & ~(uint)1;
            Recomp.NoteEntry(0x2037968);
            // A pending resume jumps to the label after the matching call or to one of the two
            // return-path labels.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x2037974)) goto L_0x2037974;
                if (Recomp.TakePendingResume(0x2037988)) goto L_0x2037988;
                if (Recomp.TakePendingResume(0x2037996)) goto L_0x2037996;
                if (Recomp.TakePendingResume(0x20379a2)) goto L_0x20379a2;
                if (Recomp.TakePendingResume(0x20379a6)) goto L_0x20379a6;
                if (Recomp.TakePendingResume(0x20379a8)) goto L_0x20379a8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037960, 6, true);
            Recomp.NoteBlock(ctx, 0x2037968);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x2037968);

            var oldSP = ctx.R13;
            var stackAddr = oldSP - 16;
            // push { r3, r4, r5, lr }
            Memory.Write32(stackAddr + 0, ctx.R3);
            Memory.Write32(stackAddr + 4, ctx.R4);
            Memory.Write32(stackAddr + 8, ctx.R5);
            Memory.Write32(stackAddr + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr, 4, true);

            // SP drops by 16 for the four saved words and by 64 for the local buffer, whose
            // address becomes r0 for FUN_020379B4.
            ctx.R13 = oldSP - 16;
            ctx.R13 -= 64;
            // add r5, r0, #0x0
            var r5Src = ctx.R0;
            // The incoming r0 is kept in r5 until it is reduced to 16 bits for FUN_020BDC98.
            var r5Sum = r5Src + 0x0u;
            ctx.N = (int)r5Sum < 0;
            ctx.Z = r5Sum == 0;
            ctx.C = r5Sum < r5Src;
            ctx.V = (int)((r5Src ^ r5Sum) & (0x0u ^ r5Sum)) < 0;
            ctx.R5 = r5Sum;
            // mov r0, r13
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20379b4, true);
            // bl FUN_020379b4
            ctx.R14 = 0x2037975;
            Recomp.PushActiveCall(0x2037974);
            Funcs.FUN_020379B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037974)) return;
            L_0x2037974:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037960, 2, true);
            // add r4, r0, #0x0
            var r4Src = ctx.R0;
            var r4Sum = r4Src + 0x0u;
            // Only Z, C and V are updated. A zero result jumps to the path that returns 0.
            ctx.Z = r4Sum == 0;
            ctx.C = r4Sum < r4Src;
            ctx.V = (int)((r4Src ^ r4Sum) & (0x0u ^ r4Sum)) < 0;
            ctx.R4 = r4Sum;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20379a6, true);
                goto L_0x20379a6;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2037960, 4, true) + CPUTiming.FetchCycles(0x2037980, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379ac);
                // ldr r0, =0x219c0d0
                ctx.R0 = 0x219c0d0u;
                // lsl r2, r5, #0x10
                ctx.R2 = ctx.R5 << 0x10;
                // ldr r0, [r0, #0x0]
                ctx.R0 = Loads.Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20379b0);
                // ldr r1, =0x1004
                ctx.R1 = 0x1004;
                // add r0, #0x10
                var baseAddr = ctx.R0;
                var offsetAddr = baseAddr + 0x10u;
                ctx.V = (int)((baseAddr ^ offsetAddr) & (0x10u ^ offsetAddr)) < 0;
                ctx.R0 = offsetAddr;
                // lsr r2, r2, #0x10
                var shifted = ctx.R2 >> 0x10;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // C takes the last bit shifted out, which is bit 15 of the left-shifted value.
                ctx.C = (ctx.R2 & 0x8000u) != 0;
                ctx.R2 = shifted;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20bdc98, true);
                // bl FUN_020bdc98
                ctx.R14 = 0x2037989;
                Recomp.PushActiveCall(0x2037988);
                Funcs.FUN_020BDC98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037988)) return;
            }
            L_0x2037988:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037980, 2, true);
            // cmp r0, #0x0
            var cmpLhs = ctx.R0;
            var cmpDiff = cmpLhs - 0x0u;
            ctx.Z = cmpDiff == 0;
            ctx.C = cmpLhs >= 0x0u;
            ctx.V = (int)((cmpLhs ^ 0x0u) & (cmpLhs ^ cmpDiff)) < 0;
            // A zero result from FUN_020BDC98 also leads to the path that returns 0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20379a6, true);
                goto L_0x20379a6;
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2037980, 5, true);
                // ldr r5, [r0, #0x28]
                ctx.R5 = Loads.Word(ctx.R0 + (0x28));
                // mov r1, r4
                ctx.R1 = ctx.R4;
                // add r0, r5, #0x0
                var r0Src = ctx.R5;
                var r0Sum = r0Src + 0x0u;
                ctx.N = (int)r0Sum < 0;
                ctx.Z = r0Sum == 0;
                ctx.C = r0Sum < r0Src;
                ctx.V = (int)((r0Src ^ r0Sum) & (0x0u ^ r0Sum)) < 0;
                ctx.R0 = r0Sum;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20beff0, true);
                // bl FUN_020beff0
                ctx.R14 = 0x2037997;
                Recomp.PushActiveCall(0x2037996);
                Funcs.FUN_020BEFF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2037996)) return;
            }
            L_0x2037996:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x2037980, 5, true) + CPUTiming.FetchCycles(0x20379a0, 1, true);
            // mov r0, r5
            ctx.R0 = ctx.R5;
            // add r0, #0x44
            var fieldBase = ctx.R0;
            // The address r5 + 0x44 is the same one FUN_02037910 builds from this method's return
            // value before it calls FUN_02036FB0.
            var fieldAddr = fieldBase + 0x44u;
            ctx.C = fieldAddr < fieldBase;
            ctx.V = (int)((fieldBase ^ fieldAddr) & (0x44u ^ fieldAddr)) < 0;
            ctx.R0 = fieldAddr;
            // mov r1, #0x0
            ctx.R1 = 0x0;
            // movs r2, #0x0
            ctx.R2 = 0x0;
            ctx.N = false;
            ctx.Z = true;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2036f70, true);
            // bl FUN_02036f70
            ctx.R14 = 0x20379a3;
            Recomp.PushActiveCall(0x20379a2);
            Funcs.FUN_02036F70(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x20379a2)) return;
            L_0x20379a2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379a0, 2, true);
            // add r0, r5, #0x0
            var resultSrc = ctx.R5;
            // The success path returns r5 and then jumps over the zeroing block.
            var resultSum = resultSrc + 0x0u;
            ctx.N = (int)resultSum < 0;
            ctx.Z = resultSum == 0;
            ctx.C = resultSum < resultSrc;
            ctx.V = (int)((resultSrc ^ resultSum) & (0x0u ^ resultSum)) < 0;
            ctx.R0 = resultSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20379a8, true);
            goto L_0x20379a8;
            L_0x20379a6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20379a0, 1, true);
            // movs r0, #0x0
            ctx.R0 = 0x0;
            ctx.N = false;
            ctx.Z = true;
            L_0x20379a8:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x20379a0, 2, true);
            // add r13, r13, #0x40
            ctx.R13 = ctx.R13 + 0x40;
            var restoreSP = ctx.R13;
            var popAddr = restoreSP + (0x0);
            ctx.R3 = Memory.Read32(popAddr + (0x0));
            ctx.R4 = Memory.Read32(popAddr + (0x4));
            ctx.R5 = Memory.Read32(popAddr + (0x8));
            var popPC = Memory.Read32(popAddr + (0xc));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4, false);
            ctx.R13 = restoreSP + 0x10;
            // pop { r3, r4, r5, pc }; Follows Call, Epilogue
            Scheduler.Cycles += CPUTiming.JumpCycles(popPC, (popPC & 1) != 0);
            // If the popped PC differs from the entry lr, 0x20379a6 and 0x20379a8 re-enter the
            // return blocks, other addresses inside 0x203796a–0x20379b3 throw, and outside
            // addresses go through IndirectJump and then TailJump.
            if ((popPC & ~(uint)1) != savedReturn)
            {
                if ((popPC & ~(uint)1) == 0x20379a6) goto L_0x20379a6;
                if ((popPC & ~(uint)1) == 0x20379a8) goto L_0x20379a8;
                if ((popPC & ~(uint)1) is >= 0x203796a and <= 0x20379b3) throw Recomp.JumpError("FUN_02037968", 0x20379aa, popPC);
                var returnAddr = ctx.R14;
                Recomp.IndirectJump(ctx, popPC);
                Recomp.TailJump(ctx, returnAddr, savedReturn);
            }
            // Bit 5 of CPSR, the Thumb flag, is set from bit 0 of the popped PC.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | ((popPC & 1) << 5), 0xFF);
        }
    }
}
