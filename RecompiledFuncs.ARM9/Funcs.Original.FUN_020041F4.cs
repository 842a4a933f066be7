/*
 * Saves R0 and the return address on the guest stack, calls FUN_02004208 and then FUN_02004288,
 * restores both registers and returns through R14. FUN_02004208 reads through R12, which this
 * routine passes on unchanged.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using Mem = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        // 020041f4 Size: 20
        public static void FUN_020041F4(RecompContext ctx) {
            NoteEntry(0x020041f4);
            // Bit 0 of R14 marks a Thumb return, so it is cleared before being compared with the
            // final jump target.
            uint savedReturnPC = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020041fc)) goto l020041fc_0;
                if (TakePendingResume(0x02004200)) goto l02004200_0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041e0, 2);
            NoteBlock(ctx, 0x020041f4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020041f4);
            {
                uint temp = ctx.R13;
                // Pushes R0 and R14 in 8 bytes below the current stack pointer.
                ctx.R13 = temp - 0x8;
                Mem.Write32((uint)(ctx.R13 + 0x0), ctx.R0);
                Mem.Write32((uint)(ctx.R13 + 0x4), ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004208, false);
            ctx.R14 = 0x020041fc;
            PushActiveCall(0x020041fc);
            Funcs.FUN_02004208(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020041fc)) return;
        l020041fc_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020041e0, 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004288, false);
            ctx.R14 = 0x02004200;
            PushActiveCall(0x02004200);
            Funcs.FUN_02004288(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02004200)) return;
        l02004200_0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02004200, 2);
            {
                uint a = ctx.R13;
                uint b = a;
                // Restores R0 and R14 from the two pushed words and releases the 8 bytes.
                ctx.R0 = Mem.Read32((uint)(b + 0x0));
                ctx.R14 = Mem.Read32((uint)(b + 0x4));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(b, 2, false);
                ctx.R13 = a + 0x8;
            }
            {
                uint newPC = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(newPC, (newPC & 1) != 0);
                // A jump to the address the caller supplied is an ordinary return; any other
                // target is run through IndirectJump and TailJump.
                if ((newPC & ~1u) != savedReturnPC) {
                    // Unsigned subtraction: targets 0x020041F6 through 0x02004207 give 0 to 0x11
                    // and throw, while any lower address wraps to a huge value and passes.
                    if ((newPC & ~1u) - 0x020041F6 < 0x12) throw JumpError("FUN_020041F4", 0x02004204, newPC);
                    uint retLR = ctx.R14;
                    IndirectJump(ctx, newPC);
                    TailJump(ctx, retLR, savedReturnPC);
                }
            }
            // CPSR bit 5 (Thumb state) is taken from bit 0 of the return address, so 0x02004195
            // selects Thumb and 0x02004194 selects ARM.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xff);
            return;
        }
    }
}
