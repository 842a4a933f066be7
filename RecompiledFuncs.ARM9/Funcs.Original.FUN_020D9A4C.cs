/*
 * Saves R4 and the link register on the guest stack and keeps the incoming R0 in R4. It then
 * passes that same value as R0 first to FUN_020D8F30 and then to FUN_0205799C. It returns with R0
 * set back to the incoming value, so whatever either callee leaves in R0 is discarded. Each call
 * is wrapped in PushActiveCall and PopActiveCall, and a label after each call lets a pending
 * resume re-enter mid-body.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    /// <summary>
    /// Address: <c>0x020d9a4c - 0x020d9a60</c><br/>
    /// Size: 0x14 bytes, 5 instructions<br/>
    /// Calls: <see href="../0x020d8f30_to_FUN_020D8F30.cs">FUN_020D8F30</see>, <see href="../0x0205799c_to_FUN_0205799C.cs">FUN_0205799C</see>
    /// </summary>
    public static partial class Original
    {
        public static void FUN_020D9A4C(RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020d9a4c);
            // Bit 0 only marks Thumb state, so it is cleared here and in each later comparison;
            // 0x020d9a55 and 0x020d9a54 compare as equal.
            uint returnAddress = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // A resume lands just past the call it names and skips the stack push, so it
                // relies on the R4 and R14 frame already sitting at R13.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a54)) goto L_020d9a54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020d9a5a)) goto L_020d9a5a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a40, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020d9a4c);
            // Pending scheduler events are handled before the body runs once the cycle count has
            // reached NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020d9a4c);
            }
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x8;
            // R4 goes to the lower word and the link register to the word above it, which is the
            // layout the pop at the end reads back.
            Memory.Write32(r13_1, ctx.R4);
            Memory.Write32(r13_1 + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 2, true);
            ctx.R13 = r13_0 - 0x8;
            uint r0 = ctx.R0;
            uint r2 = 0;
            // Adding zero copies R0 and sets N and Z from it, while C and V always come out clear.
            uint r0_r0p0 = r0 + r2;
            ctx.N = (int)r0_r0p0 < 0;
            ctx.Z = r0_r0p0 == 0;
            ctx.C = r0_r0p0 < r0;
            ctx.V = (int)((r0 ^ r0_r0p0) & (r2 ^ r0_r0p0)) < 0;
            ctx.R4 = r0_r0p0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d8f30, true);
            // 0x020d9a54 with bit 0 set, so the callee returns in Thumb state to the label below.
            ctx.R14 = 0x020d9a55;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9a54);
            FUN_020D8F30(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind that cannot resume here, the method returns at once and leaves its
            // frame on the guest stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9a54)) return;
        L_020d9a54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9a40, 3, true);
            uint r4 = ctx.R4;
            uint r2_0 = 0;
            uint r4_r0p0 = r4 + r2_0;
            ctx.N = (int)r4_r0p0 < 0;
            ctx.Z = r4_r0p0 == 0;
            ctx.C = r4_r0p0 < r4;
            ctx.V = (int)((r4 ^ r4_r0p0) & (r2_0 ^ r4_r0p0)) < 0;
            ctx.R0 = r4_r0p0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799c, true);
            ctx.R14 = 0x020d9a5b;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020d9a5a);
            FUN_0205799C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020d9a5a)) return;
        L_020d9a5a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020d9a40, 2, true);
            uint r4_0 = ctx.R4;
            uint r2_1 = 0;
            uint r4_r0p0_0 = r4_0 + r2_1;
            ctx.N = (int)r4_r0p0_0 < 0;
            ctx.Z = r4_r0p0_0 == 0;
            ctx.C = r4_r0p0_0 < r4_0;
            ctx.V = (int)((r4_0 ^ r4_r0p0_0) & (r2_1 ^ r4_r0p0_0)) < 0;
            ctx.R0 = r4_r0p0_0;
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2;
            ctx.R4 = Memory.Read32(r13_3);
            uint r14 = Memory.Read32(r13_3 + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 2, false);
            ctx.R13 = r13_2 + 0x8;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14, (r14 & 1) != 0);
            if ((r14 & 0xFFFFFFFE) != returnAddress)
            {
                // Unsigned wraparound lets one test cover 0x020d9a4e up to 0x020d9a5d; an address
                // below 0x020d9a4e wraps to a huge value and fails the test.
                if ((r14 & 0xFFFFFFFE) - 0x020d9a4e < 0x10u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_020D9A4C), 0x020d9a5c, r14);
                }
                uint r14_1 = ctx.R14;
                // r14_1 was read from ctx.R14 before IndirectJump ran, so TailJump receives the
                // register as it stood before that jump.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, r14);
                LibRecomp.ARM9.Recomp.TailJump(ctx, r14_1, returnAddress);
            }
            // CPSR bit 5 takes bit 0 of the return address. The mask 0xFFFFFFDF clears only that
            // bit, and every other bit is passed on as it was.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((r14 & 0x1) << 5), 0b11111111);
        }
    }
}
