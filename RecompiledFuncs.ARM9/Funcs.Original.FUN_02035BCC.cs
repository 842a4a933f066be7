/*
 * Runs the ARM9 guest routine at 0x02035BCC, which saves only R4 and the link and reserves a
 * 16-byte local block. The block gets FUN_020A532C's result and the incoming R0, and its address
 * goes to FUN_02032D04 with 0. That result, with the word read from 0x0219C0B8 and a zero third
 * argument, goes to FUN_0206F5BC. It returns 0, and labels L0–L2 let a pending resume re-enter
 * after any of the three calls.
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
        /// 0x02035BCC (Size: 52 bytes)<br />
        /// Calls { 0x0206F5BC, 0x020A532C, 0x02032D04 }
        /// </summary>
        public static void FUN_02035BCC(RecompContext ctx) {
            Recomp.NoteEntry(0x02035BCC);
            // Kept without bit 0 so the final comparison ignores the Thumb marker.
            var savedLink = ctx.R14 & 0xFFFFFFFE;
            // Resume targets are the three call-return points; the first one taken wins.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02035BD6))
                    goto L0;
                if (Recomp.TakePendingResume(0x02035BE8))
                    goto L1;
                if (Recomp.TakePendingResume(0x02035BF4))
                    goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035BC0, 5, true);
            Recomp.NoteBlock(ctx, 0x02035BCC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02035BCC);
            // Only two words are pushed here, so the frame is 24 bytes, and the epilogue must step
            // SP by 16 then by 8 to match.
            uint oldSP_90 = ctx.R13;
            uint stackAddr_90 = oldSP_90 - (uint)8;
            Memory.Write32(stackAddr_90 + (uint)0U, ctx.R4);
            Memory.Write32(stackAddr_90 + (uint)4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stackAddr_90, 2, true);
            ctx.R13 = oldSP_90 - (uint)8;
            ctx.R13 = ctx.R13 - 0x00000010U;
            // Flag-setting copy of R0 into R4, where it survives FUN_020A532C; C and V come out
            // false.
            uint aluX_90 = ctx.R0;
            uint aluY_90 = (uint)0;
            uint aluR_90 = unchecked(aluX_90 + aluY_90);
            ctx.N = unchecked((int)aluR_90) < 0;
            ctx.Z = aluR_90 == 0;
            ctx.C = aluR_90 < aluX_90;
            ctx.V = unchecked((int)((aluX_90 ^ aluR_90) & (aluY_90 ^ aluR_90))) < 0;
            ctx.R4 = aluR_90;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            ctx.R14 = 0x02035BD7;
            Recomp.PushActiveCall(0x02035BD6);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BD6))
                goto __recomp_end;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035BC0, 5, true) + CPUTiming.FetchCycles(0x02035BE0, 4, true);
            // R1 briefly holds the block address and is then overwritten with 0. Words 0 and 8 get
            // FUN_020A532C's result, words 4 and 12 the saved argument.
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + (uint)8U, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            uint aluX_11204 = ctx.R1;
            uint aluY_11204 = (uint)0;
            uint aluR_11204 = unchecked(aluX_11204 + aluY_11204);
            ctx.C = aluR_11204 < aluX_11204;
            ctx.V = unchecked((int)((aluX_11204 ^ aluR_11204) & (aluY_11204 ^ aluR_11204))) < 0;
            ctx.R0 = aluR_11204;
            uint aluR_11208 = (uint)0;
            ctx.N = unchecked((int)aluR_11208) < 0;
            ctx.Z = aluR_11208 == 0;
            ctx.R1 = aluR_11208;
            Memory.Write32(ctx.R13 + (uint)12U, ctx.R4);
            Memory.Write32(ctx.R13 + (uint)4U, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x02035BE9;
            Recomp.PushActiveCall(0x02035BE8);
            Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BE8))
                goto __recomp_end;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02035BE0, 6, true);
            // FUN_02032D04's result moves straight to R1 as the second argument of the last call.
            uint aluX_11212 = ctx.R0;
            uint aluY_11212 = (uint)0;
            uint aluR_11212 = unchecked(aluX_11212 + aluY_11212);
            ctx.C = aluR_11212 < aluX_11212;
            ctx.V = unchecked((int)((aluX_11212 ^ aluR_11212) & (aluY_11212 ^ aluR_11212))) < 0;
            ctx.R1 = aluR_11212;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02035BFC);
            // The extra read-word charge is for the literal that holds 0x0219C0B8; R0 then takes
            // the word stored there.
            ctx.R0 = 0x0219C0B8;
            uint aluR_11216 = (uint)0;
            ctx.N = unchecked((int)aluR_11216) < 0;
            ctx.Z = aluR_11216 == 0;
            ctx.R2 = aluR_11216;
            ctx.R0 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206F5BC, true);
            ctx.R14 = 0x02035BF5;
            Recomp.PushActiveCall(0x02035BF4);
            Funcs.FUN_0206F5BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02035BF4))
                goto __recomp_end;
        L2:
            Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x02035BE0, 3, true);
            // R0 is always 0 on return; FUN_0206F5BC's result is discarded.
            uint zX_11220 = 0u;
            ctx.N = unchecked((int)zX_11220) < 0;
            ctx.Z = zX_11220 == 0u;
            ctx.R0 = zX_11220;
            // Drops the locals, reads R4 and the link from the next two words, then frees them.
            ctx.R13 = ctx.R13 + 16U;
            uint poppedSP_11220 = ctx.R13;
            uint loadAddr_11220 = poppedSP_11220;
            ctx.R4 = Memory.Read32(loadAddr_11220);
            uint poppedLink_11220 = Memory.Read32(loadAddr_11220 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadAddr_11220, 2, false);
            ctx.R13 = poppedSP_11220 + 8U;
            Scheduler.Cycles += CPUTiming.JumpCycles(poppedLink_11220, (poppedLink_11220 & 1) != 0);
            // Only a link that differs from the entry link is checked further. A target from
            // 0x02035BCE up to 0x02035BFF, inside this 52-byte routine, throws JumpError. Anything
            // else goes through IndirectJump and TailJump.
            if ((poppedLink_11220 & ~1u) != savedLink) {
                if ((poppedLink_11220 & ~1u) - 0x02035BCEu < 0x32) throw Recomp.JumpError("FUN_02035BCC", 0x02035BF8, poppedLink_11220);
                uint returnLink_11220 = ctx.R14;
                Recomp.IndirectJump(ctx, poppedLink_11220);
                Recomp.TailJump(ctx, returnLink_11220, savedLink);
            }
            // Copy bit 0 of the return address into the CPSR T bit so the caller continues in its
            // instruction state.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (poppedLink_11220 & 1) << 5, 255);
        __recomp_end: ;
        }
    }
}
