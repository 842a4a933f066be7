/*
 * Calls FUN_0200A268 with R0 = old R2, R2 = old R3, R3 = 0 and the stack words [0, 0, 8, 10, 2].
 * It reads none of the caller's stack arguments. Cycles are charged and pending events handled
 * before the frame is built. A pending resume at 0x020D9E64 skips the setup and call and goes
 * straight to the epilogue. The epilogue pops the saved return address and either returns normally
 * or hands off through Recomp.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The frame is the 20 bytes of outgoing words at sp+0..16 plus the R14 saved at sp+20. R1
        /// passes to the callee unchanged and the incoming R0 is overwritten.
        /// </summary>
        public static void FUN_020D9E44(RecompContext ctx) {
            Recomp.NoteEntry(0x020D9E44u);
            // Return address with the Thumb bit removed, kept for comparison with the address
            // popped at the end.
            uint returnAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9E64u)) {
                // 0x020D9E44 plus 14×2 bytes reaches the 0x020D9E60 boundary, and 2×2 more reaches
                // the return site 0x020D9E64.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9E40u, 14, true) + CPUTiming.FetchCycles(0x020D9E60u, 2, true);
                Recomp.NoteBlock(ctx, 0x020D9E44u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    // Runs scheduled events before the routine's own work once the charged cycles
                    // reach Scheduler.NextEvent.
                    Recomp.HandleEvents(ctx, 0x020D9E44u);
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
                ctx.R0 = 0u;
                // str r0, [sp]
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                // str r0, [sp, #4]
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // mov r0, #8
                ctx.R0 = 8u;
                // str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // mov r0, #0xa
                ctx.R0 = 10u;
                // str r0, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                // mov r0, #2
                ctx.R0 = 2u;
                // str r0, [sp, #0x10]
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // mov r0, r2
                ctx.R0 = (uint)(ctx.R2);
                // add r2, r3, #0
                {
                    // Only C and V are set by this zero add, and both always come out false. N and
                    // Z are left to the mov r3, #0 below, which ends with N clear and Z set.
                    uint lhs = (uint)(ctx.R3);
                    uint rhs = 0u;
                    uint result = (uint)(lhs + rhs);
                    ctx.C = result < lhs;
                    ctx.V = ((int)((lhs ^ result) & (rhs ^ result))) < 0;
                    ctx.R2 = result;
                }
                // mov r3, #0
                ctx.N = (ctx.R3 = (uint)(0u)) < 0;
                ctx.Z = ctx.R3 == 0u;
            // bl FUN_0200A268
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
            // Bit 0 set marks the return to 0x020D9E64 as Thumb.
            ctx.R14 = 0x020D9E65u;
            Recomp.PushActiveCall(0x020D9E64u);
            Funcs.FUN_0200A268(ctx);
            Recomp.PopActiveCall();
            // Mid-unwind, this return site either resumes via TryResumeAt and continues, or the
            // method exits without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9E64u)) return;
            }
            // add sp, #0x14
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9E60u, 2, true);
            // Drops the outgoing words so the next read hits the saved R14.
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
                // A target landing inside this routine other than at its entry raises JumpError,
                // reported at the pop address 0x020D9E66.
                if ((target & ~1u) >= 0x020D9E46u && (target & ~1u) <= 0x020D9E67u) throw Recomp.JumpError("FUN_020D9E44", 0x020D9E66u, target);
                var savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                // Used only when the popped address differs from the entry R14. It receives the
                // R14 read before IndirectJump ran.
                Recomp.TailJump(ctx, savedReturn, returnAddr);
            }
            // Copies bit 0 of the return address into CPSR bit 5 (0x20), the Thumb state bit.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
