/*
 * Calls FUN_0200A268 with R0 = old R2, R2 = old R3, R3 = 0 and stack words [0, 0, 9, 1, 1]. It
 * uses no caller stack arguments. Only R14 is saved, since no other callee-saved register is
 * touched. A pending resume at 0x020D9EAA jumps over setup and the call to the epilogue. The
 * epilogue returns normally or routes a different popped address through Recomp.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The frame is the five outgoing words at sp+0..16 with the entry R14 at sp+20. R1 reaches
        /// the callee unchanged and the incoming R0 is discarded.
        /// </summary>
        public static void FUN_020D9E8C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D9E8Cu);
            uint returnAddr = ctx.R14 & ~1u;
            // A resume at 0x020D9EAA lands just after the call, so the frame is assumed to be in
            // place already.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9EAAu)) {
                // 0x020D9E8C plus 10×2 bytes reaches 0x020D9EA0, and 5×2 more reaches the return
                // site 0x020D9EAA.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9E80u, 10, true) + CPUTiming.FetchCycles(0x020D9EA0u, 5, true);
                Recomp.NoteBlock(ctx, 0x020D9E8Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020D9E8Cu);
                }
                // push {r14}
                {
                    uint r13 = ctx.R13;
                    Memory.Write32(r13 - 4, (uint)(ctx.R14));
                    ctx.R13 = r13 - 4;
                }
                // sub sp, #0x14
                ctx.R13 = ctx.R13 - 20u;
                // mov r0, #0
                ctx.R0 = (uint)(0u);
                // str r0, [sp]
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                // str r0, [sp, #4]
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // mov r0, #9
                ctx.R0 = 9u;
                // str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // mov r0, #1
                ctx.R0 = (uint)(1u);
                // str r0, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                // str r0, [sp, #0x10]
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // mov r0, r2
                ctx.R0 = (uint)(ctx.R2);
                // add r2, r3, #0
                {
                    // Adding zero keeps R3's value; C and V always end up false.
                    uint lhs = (uint)(ctx.R3);
                    uint rhs = 0u;
                    uint result = (uint)(lhs + rhs);
                    ctx.C = result < lhs;
                    ctx.V = ((int)((lhs ^ result) & (rhs ^ result))) < 0;
                    ctx.R2 = result;
                }
                // mov r3, #0
                ctx.N = (ctx.R3 = (uint)(0u)) < 0;
                // The mov r3, #0 leaves N clear and Z set, replacing any N and Z from the add.
                ctx.Z = ctx.R3 == 0u;
            // bl FUN_0200A268
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
            // The return site 0x020D9EAA plus the Thumb bit.
            ctx.R14 = 0x020D9EABu;
            Recomp.PushActiveCall(0x020D9EAAu);
            Funcs.FUN_0200A268(ctx);
            Recomp.PopActiveCall();
            // An unwind that TryResumeAt does not stop at 0x020D9EAA exits here, skipping the
            // epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9EAAu)) return;
            }
            // add sp, #0x14
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9EA0u, 2, true);
            ctx.R13 = ctx.R13 + 20u;
            // pop {pc}
            uint target;
            {
                uint r13 = ctx.R13;
                target = (uint)(Memory.Read32(r13));
                ctx.R13 = r13 + 4;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddr) {
                // Targets between 0x020D9E8E and 0x020D9EAD raise JumpError at 0x020D9EAC; targets
                // elsewhere go through IndirectJump and TailJump.
                if ((target & ~1u) >= 0x020D9E8Eu && (target & ~1u) <= 0x020D9EADu) throw Recomp.JumpError("FUN_020D9E8C", 0x020D9EACu, target);
                var savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedReturn, returnAddr);
            }
            // For example, CPSR 0x1F with an even target stays 0x1F, while an odd target makes it
            // 0x3F.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
