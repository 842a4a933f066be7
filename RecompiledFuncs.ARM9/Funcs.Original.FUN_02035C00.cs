/*
 * Runs the ARM9 guest routine at 0x02035C00, which saves R4–R6 and the link and reserves a 16-byte
 * local block. The block gets FUN_020A532C's result and the incoming R0, and its address goes to
 * FUN_02032D04 with 0. The low 16 bits of that result, 0x1004 and the word at 0x0219C0D0 plus 16
 * are passed to FUN_020BDC98. If that returns 0 the routine returns straight away. Otherwise it
 * calls FUN_02032D04 with 1 and hands its result, with a field of the returned object offset by
 * 68, to FUN_02032ADC.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// 0x02035C00 (Size: 84 bytes)<br />
        /// Calls { 0x020A532C, 0x020BDC98, 0x02032ADC, 0x02032D04 }
        /// </summary>
        public static void FUN_02035C00(RecompContext ctx) {
            Recomp.NoteEntry(0x02035C00);
            // The entry link with bit 0 cleared is the only link that counts as an ordinary
            // return.
            var savedLink = ctx.R14 & 0xFFFFFFFE;
            // Five resume points exist; 0x02035C46 both follows FUN_02032ADC and is the target of
            // the zero-result branch, so it leads into the epilogue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02035C0A))
                    goto L0;
                if (Recomp.TakePendingResume(0x02035C1E))
                    goto L1;
                if (Recomp.TakePendingResume(0x02035C2E))
                    goto L2;
                if (Recomp.TakePendingResume(0x02035C3C))
                    goto L3;
                if (Recomp.TakePendingResume(0x02035C46))
                    goto L4;
            }
            // Cycles are charged before HandleEvents so events due at entry run first.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C00, 5, true);
            Recomp.NoteBlock(ctx, 0x02035C00);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035C00);
            // R4, R5, R6 and R14 are stored at SP-16 upward, then SP drops 16 more for the local
            // block.
            uint oldSP_9996 = ctx.R13;
            uint stackAddr_9996 = oldSP_9996 - (uint)16;
            Memory.Write32(stackAddr_9996 + (uint)0U, ctx.R4);
            Memory.Write32(stackAddr_9996 + (uint)4U, ctx.R5);
            Memory.Write32(stackAddr_9996 + (uint)8U, ctx.R6);
            Memory.Write32(stackAddr_9996 + (uint)12U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr_9996, 4, true);
            ctx.R13 = oldSP_9996 - (uint)16;
            ctx.R13 = ctx.R13 - 0x00000010U;
            // The incoming R0 survives the first call in R4. The add of zero sets flags, with C
            // and V always false.
            uint aluX_9996 = ctx.R0;
            uint aluY_9996 = (uint)0;
            uint aluR_9996 = unchecked(aluX_9996 + aluY_9996);
            ctx.N = unchecked((int)aluR_9996) < 0;
            ctx.Z = aluR_9996 == 0;
            ctx.C = aluR_9996 < aluX_9996;
            ctx.V = unchecked((int)((aluX_9996 ^ aluR_9996) & (aluY_9996 ^ aluR_9996))) < 0;
            ctx.R4 = aluR_9996;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x02035C0B;
            Recomp.PushActiveCall(0x02035C0A);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035C0A))
                goto __recomp_end;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C00, 10, true);
            // R6 keeps the block address for both FUN_02032D04 calls. Words 0 and 8 get
            // FUN_020A532C's result, words 4 and 12 the argument in R4.
            ctx.R6 = ctx.R13;
            Memory.Write32(ctx.R13 + (uint)8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint aluX_11231 = ctx.R6;
            uint aluY_11231 = (uint)0;
            uint aluR_11231 = unchecked(aluX_11231 + aluY_11231);
            ctx.C = aluR_11231 < aluX_11231;
            ctx.V = unchecked((int)((aluX_11231 ^ aluR_11231) & (aluY_11231 ^ aluR_11231))) < 0;
            ctx.R0 = aluR_11231;
            ctx.R1 = 0x00000000;
            Memory.Write32(ctx.R13 + (uint)12U, ctx.R4);
            Memory.Write32(ctx.R13 + (uint)4U, ctx.R4);
            // R4 is freed once its words are stored and set to 0 here; it becomes the return value
            // at L4.
            uint aluR_11252 = (uint)0;
            ctx.N = unchecked((int)aluR_11252) < 0;
            ctx.Z = aluR_11252 == 0;
            ctx.R4 = aluR_11252;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02035C1F;
            Recomp.PushActiveCall(0x02035C1E);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035C1E))
                goto __recomp_end;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C00, 1, true) + CPUTiming.FetchCycles(0x02035C20, 7, true);
            // Shifting left then right by 16 keeps the low half in R2, e.g. 0x12345678 gives
            // 0x5678. R0 keeps the shifted value only until the next load.
            uint shiftedBits_11272 = ctx.R0 << 16;
            ctx.R0 = shiftedBits_11272;
            ctx.R2 = shiftedBits_11272 >> 16;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035C4C);
            // Both constants are loaded as literals, hence the two read-word charges. R0 becomes
            // the word at 0x0219C0D0 plus 16, and R1 is 0x1004.
            ctx.R0 = 0x0219C0D0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035C50);
            ctx.R1 = 0x00001004;
            ctx.R0 = Loads.Word(ctx.R0);
            uint aluX_11276 = ctx.R0;
            uint aluY_11276 = (uint)16;
            uint aluR_11276 = unchecked(aluX_11276 + aluY_11276);
            ctx.N = unchecked((int)aluR_11276) < 0;
            ctx.Z = aluR_11276 == 0;
            ctx.C = aluR_11276 < aluX_11276;
            ctx.V = unchecked((int)((aluX_11276 ^ aluR_11276) & (aluY_11276 ^ aluR_11276))) < 0;
            ctx.R0 = aluR_11276;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDC98, true);
            ctx.R14 = 0x02035C2F;
            Recomp.PushActiveCall(0x02035C2E);
            Funcs.FUN_020BDC98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035C2E))
                goto __recomp_end;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C20, 2, true);
            // Only Z is updated by this test; when FUN_020BDC98 returns 0, the remaining calls are
            // skipped and the branch cost is charged.
            uint zX_11286 = ctx.R0;
            ctx.Z = zX_11286 == 0u;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02035C46, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C20, 5, true);
            // The word at offset 40 of the returned address is held in R5 across the next call.
            ctx.R5 = Loads.Word(ctx.R0 + 40U);
            uint aluX_11290 = ctx.R6;
            uint aluY_11290 = (uint)0;
            uint aluR_11290 = unchecked(aluX_11290 + aluY_11290);
            ctx.C = aluR_11290 < aluX_11290;
            ctx.V = unchecked((int)((aluX_11290 ^ aluR_11290) & (aluY_11290 ^ aluR_11290))) < 0;
            ctx.R0 = aluR_11290;
            // The same block address goes to FUN_02032D04 again, this time with 1.
            uint aluR_11294 = (uint)1;
            ctx.N = unchecked((int)aluR_11294) < 0;
            ctx.Z = aluR_11294 == 0;
            ctx.R1 = aluR_11294;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02035C3D;
            Recomp.PushActiveCall(0x02035C3C);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035C3C))
                goto __recomp_end;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035C20, 2, true) + CPUTiming.FetchCycles(0x02035C40, 3, true);
            // R0 is that word plus 68 and R1 is the second FUN_02032D04 result, e.g. 0x02100000
            // becomes 0x02100044.
            ctx.R5 = ctx.R5 + 68U;
            ctx.R1 = ctx.R0;
            uint aluX_11298 = ctx.R5;
            uint aluY_11298 = (uint)0;
            uint aluR_11298 = unchecked(aluX_11298 + aluY_11298);
            ctx.N = unchecked((int)aluR_11298) < 0;
            ctx.Z = aluR_11298 == 0;
            ctx.C = aluR_11298 < aluX_11298;
            ctx.V = unchecked((int)((aluX_11298 ^ aluR_11298) & (aluY_11298 ^ aluR_11298))) < 0;
            ctx.R0 = aluR_11298;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032ADC, true);
            ctx.R14 = 0x02035C47;
            Recomp.PushActiveCall(0x02035C46);
            Funcs.FUN_02032ADC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035C46))
                goto __recomp_end;
        // Both the normal path and the zero-result branch arrive here, and in shown code R4 is
        // still 0, so R0 returns 0.
        L4:
            uint poppedLink_11230;
            while (true) {
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x02035C40, 3, true);
                uint aluX_11230 = ctx.R4;
                uint aluY_11230 = (uint)0;
                uint aluR_11230 = unchecked(aluX_11230 + aluY_11230);
                ctx.N = unchecked((int)aluR_11230) < 0;
                ctx.Z = aluR_11230 == 0;
                ctx.C = aluR_11230 < aluX_11230;
                ctx.V = unchecked((int)((aluX_11230 ^ aluR_11230) & (aluY_11230 ^ aluR_11230))) < 0;
                ctx.R0 = aluR_11230;
                // Frees the local block, then pops R4–R6 and the link from the next 16 bytes,
                // leaving SP at its entry value.
                ctx.R13 = ctx.R13 + 16U;
                uint poppedSP_11230 = ctx.R13;
                uint loadAddr_11230 = poppedSP_11230;
                ctx.R4 = Memory.Read32(loadAddr_11230);
                ctx.R5 = Memory.Read32(loadAddr_11230 + 4U);
                ctx.R6 = Memory.Read32(loadAddr_11230 + 8U);
                poppedLink_11230 = Memory.Read32(loadAddr_11230 + 12U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr_11230, 4, false);
                ctx.R13 = poppedSP_11230 + 16U;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedLink_11230, (poppedLink_11230 & 1) != 0);
                if ((poppedLink_11230 & ~1u) != savedLink) {
                    // A popped link of 0x02035C46 or 0x02035C47 repeats this epilogue, popping
                    // another 32-byte frame. The range test would otherwise throw, as 0x02035C46 -
                    // 0x02035C02 = 0x44, below 0x52.
                    if ((poppedLink_11230 & ~1u) == 0x02035C46) continue;
                    // Targets from 0x02035C02 to 0x02035C53 lie inside this 84-byte routine and
                    // throw; wraparound lets lower addresses pass to IndirectJump and TailJump.
                    if ((poppedLink_11230 & ~1u) - 0x02035C02u < 0x52) throw Recomp.JumpError("FUN_02035C00", 0x02035C4A, poppedLink_11230);
                    uint returnLink_11230 = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedLink_11230);
                    Recomp.TailJump(ctx, returnLink_11230, savedLink);
                }
                break;
            }
            // Copy bit 0 of the return address into the CPSR T bit so the caller continues in its
            // instruction state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedLink_11230 & 1) << 5, 255);
        // Unwinding exits arrive here without running the epilogue, leaving SP and registers as
        // the callee left them.
        __recomp_end: ;
        }
    }
}
