/*
 * Calls FUN_0200A268 with the register arguments shifted down by one: R0 = old R1, R1 = old R2, R2
 * = old R3, and R3 = the caller's first stack argument. The stack words are [second stack
 * argument, 1, 6, 1, 0]. R3 and R4 are saved because R4 carries the constant 1. A pending resume
 * at 0x020D9F1A skips to the epilogue, which restores them and returns or hands off through
 * Recomp.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The frame is 32 bytes, so the caller's stack arguments are found at sp+32 and sp+36
        /// above the saved R3, R4 and R14 at sp+20..28. The incoming R0 is dropped by the shift.
        /// </summary>
        public static void FUN_020D9EF8(RecompContext ctx) {
            Recomp.NoteEntry(0x020D9EF8u);
            uint returnAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9F1Au)) {
                // 0x020D9EF8 plus 4×2 bytes reaches 0x020D9F00, and 13×2 more reaches the return
                // site 0x020D9F1A.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9EE0u, 4, true) + CPUTiming.FetchCycles(0x020D9F00u, 13, true);
                Recomp.NoteBlock(ctx, 0x020D9EF8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020D9EF8u);
                }
                // push {r3, r4, r14}
                {
                    uint r13 = ctx.R13;
                    uint addr = (uint)(r13 - 12);
                    Memory.Write32(addr, (uint)(ctx.R3));
                    Memory.Write32(addr + 4, (uint)(ctx.R4));
                    Memory.Write32(addr + 8, (uint)(ctx.R14));
                    // Removes the sequential-access saving CPUTiming reports for the three
                    // adjacent stores.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 3, true);
                    ctx.R13 = r13 - 12;
                }
                // sub sp, #0x14
                ctx.R13 = ctx.R13 - 20u;
                // ldr r0, [sp, #0x24]
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // mov r4, #1
                ctx.R4 = (uint)(1u);
                // str r0, [sp]
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                // str r4, [sp, #4]
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                // mov r0, #6
                ctx.R0 = (uint)(6u);
                // str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // str r4, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                // mov r0, #0
                ctx.R0 = (uint)(0u);
                // str r0, [sp, #0x10]
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // mov r0, r1
                ctx.R0 = (uint)(ctx.R1);
                // mov r1, r2
                ctx.R1 = (uint)(ctx.R2);
                // add r2, r3, #0
                {
                    // The shift runs R0 then R1 then R2, so each register is read before being
                    // overwritten; the opposite order would copy old R3 into all three. The zero
                    // add leaves C and V false.
                    uint lhs = (uint)(ctx.R3);
                    uint rhs = 0u;
                    uint result = (uint)(lhs + rhs);
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = ((int)((lhs ^ result) & (rhs ^ result))) < 0;
                    ctx.R2 = result;
                }
                // ldr r3, [sp, #0x20]
                ctx.R3 = (uint)(Loads.Word(ctx.R13 + 32));
            // bl FUN_0200A268
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
            // 0x020D9F1A with the Thumb bit set.
            ctx.R14 = 0x020D9F1Bu;
            Recomp.PushActiveCall(0x020D9F1Au);
            Funcs.FUN_0200A268(ctx);
            Recomp.PopActiveCall();
            // An unwind not taken up by TryResumeAt at 0x020D9F1A ends the method here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9F1Au)) return;
            }
            // add sp, #0x14
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9F00u, 2, true);
            ctx.R13 = ctx.R13 + 20u;
            // pop {r3, r4, pc}
            uint target;
            {
                uint r13 = ctx.R13;
                // R3 and R4 come back from the slots pushed on entry, and SP ends 12 bytes higher.
                ctx.R3 = (uint)Memory.Read32(r13);
                ctx.R4 = (uint)Memory.Read32(r13 + 4);
                target = (uint)(Memory.Read32(r13 + 8));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 3, false);
                ctx.R13 = r13 + 12;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddr) {
                // Targets in 0x020D9EFA..0x020D9F1D raise JumpError at 0x020D9F1C; other
                // mismatches go through IndirectJump and TailJump.
                if ((target & ~1u) >= 0x020D9EFAu && (target & ~1u) <= 0x020D9F1Du) throw Recomp.JumpError("FUN_020D9EF8", 0x020D9F1Cu, target);
                var savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedReturn, returnAddr);
            }
            // The Thumb bit of CPSR follows bit 0 of the popped target, leaving the rest of CPSR
            // unchanged.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
