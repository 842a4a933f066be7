/*
 * Calls FUN_0200A268 with its arguments rearranged, emulating a short Thumb routine on the
 * RecompContext registers and the emulated stack in Memory. It charges cycles to Scheduler before
 * the call, sets up the frame and arguments, makes the call, then tears the frame down and returns
 * through the popped address. A pending resume at the call's return site skips straight to that
 * teardown.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// After the push and sub, the frame is 24 bytes. sp+0..16 hold the callee's five stack
        /// words, sp+20 holds the saved R14, and sp+24 and sp+28 hold the caller's first and second
        /// stack arguments. The callee gets R0 = old R2, R1 unchanged, R2 = old R3, R3 = first
        /// stack argument, and stack words [second stack argument, 1, 8, 10, 2]. The incoming R0 is
        /// dropped.
        /// </summary>
        public static void FUN_020D9E1C(RecompContext ctx) {
            Recomp.NoteEntry(0x020D9E1Cu);
            // Bit 0 is cleared so the later comparison with the popped address ignores the Thumb
            // bit.
            uint returnAddr = ctx.R14 & ~1u;
            // With a pending resume for 0x020D9E3E, the call's return site, the whole block
            // including the call is skipped and execution continues at the epilogue.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9E3Eu)) {
                // The split falls at 0x020D9E20. 0x020D9E1C plus 2×2 bytes reaches it, and 15×2
                // more reaches the return site 0x020D9E3E.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9E00u, 2, true) + CPUTiming.FetchCycles(0x020D9E20u, 15, true);
                Recomp.NoteBlock(ctx, 0x020D9E1Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020D9E1Cu);
                }
                // push {r14}
                {
                    uint r13 = ctx.R13;
                    Memory.Write32(r13 - 4, (uint)(ctx.R14));
                    ctx.R13 = r13 - 4;
                }
                // sub sp, #0x14
                ctx.R13 = ctx.R13 - 20u;
                // ldr r0, [sp, #0x1c]
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                // str r0, [sp]
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                // mov r0, #1
                ctx.R0 = 1u;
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
                    // Adding zero leaves R3's value, so C and V always come out false, while N and
                    // Z follow R3's sign and zero state.
                    uint lhs = (uint)(ctx.R3);
                    uint rhs = 0u;
                    uint result = (uint)(lhs + rhs);
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = ((int)((lhs ^ result) & (rhs ^ result))) < 0;
                    ctx.R2 = result;
                }
                // ldr r3, [sp, #0x18]
                ctx.R3 = (uint)(Loads.Word(ctx.R13 + 24));
            // bl FUN_0200A268
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
            // The return site 0x020D9E3E with bit 0 set, so the callee's return comes back in
            // Thumb state.
            ctx.R14 = 0x020D9E3Fu;
            Recomp.PushActiveCall(0x020D9E3Eu);
            Funcs.FUN_0200A268(ctx);
            Recomp.PopActiveCall();
            // While unwinding, the method returns at once unless TryResumeAt accepts 0x020D9E3E,
            // in which case the epilogue below runs.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9E3Eu)) return;
            }
            // add sp, #0x14
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9E20u, 1, true) + CPUTiming.FetchCycles(0x020D9E40u, 1, true);
            // Releases the 20 bytes of outgoing stack words so SP points at the R14 saved on
            // entry.
            ctx.R13 = ctx.R13 + 20u;
            // pop {pc}
            uint target;
            {
                uint r13 = ctx.R13;
                target = (uint)(Memory.Read32(r13));
                ctx.R13 = r13 + 4;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            // A popped address equal to the entry R14 is a normal return. Any other target inside
            // this routine (0x020D9E1E..0x020D9E41) raises JumpError naming the pop at 0x020D9E40.
            // A target outside it goes to IndirectJump, then TailJump with the R14 from before
            // that jump.
            if ((target & ~1u) != returnAddr) {
                if ((target & ~1u) >= 0x020D9E1Eu && (target & ~1u) <= 0x020D9E41u) throw Recomp.JumpError("FUN_020D9E1C", 0x020D9E40u, target);
                var savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedReturn, returnAddr);
            }
            // For example, CPSR 0x1F with an odd target becomes 0x3F; an even target clears bit 5
            // instead.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
