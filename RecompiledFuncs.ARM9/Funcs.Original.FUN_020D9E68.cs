/*
 * Calls FUN_0200A268 with R0 = old R2, R2 = old R3, R3 = the caller's first stack argument, and
 * stack words [second stack argument, 1, 9, 1, 1]. R3 and R4 are pushed on entry and reloaded on
 * exit because R4 is used as the constant 1. A pending resume at 0x020D9E86 skips setup and the
 * call. The epilogue restores the registers and returns or hands off through Recomp.
 */
using LibRecomp;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// The frame is 32 bytes: outgoing words at sp+0..16, then R3, R4 and R14 at sp+20, 24 and
        /// 28. The caller's stack arguments follow at sp+32 and sp+36, read by the two loads below.
        /// R1 is passed through unchanged.
        /// </summary>
        public static void FUN_020D9E68(RecompContext ctx) {
            Recomp.NoteEntry(0x020D9E68u);
            uint returnAddr = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020D9E86u)) {
                // 0x020D9E68 plus 12×2 bytes reaches 0x020D9E80, and 3×2 more reaches the return
                // site 0x020D9E86.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D9E60u, 12, true) + CPUTiming.FetchCycles(0x020D9E80u, 3, true);
                Recomp.NoteBlock(ctx, 0x020D9E68u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020D9E68u);
                }
                // push {r3, r4, r14}
                {
                    uint r13 = ctx.R13;
                    // The three registers are stored upward from SP−12, so R3 sits lowest and R14
                    // ends at SP−4.
                    uint addr = (uint)(r13 - 12);
                    Memory.Write32(addr, (uint)(ctx.R3));
                    Memory.Write32(addr + 4, (uint)(ctx.R4));
                    Memory.Write32(addr + 8, (uint)(ctx.R14));
                    // Takes back the cycles that CPUTiming.SequentialSaving reports for three
                    // consecutive word writes starting at addr.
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
                // mov r0, #9
                ctx.R0 = 9u;
                // str r0, [sp, #8]
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // mov r0, r2
                ctx.R0 = (uint)(ctx.R2);
                // add r2, r3, #0
                {
                    // With a zero operand the flags reduce to N and Z from R3, and C and V always
                    // false.
                    uint lhs = (uint)(ctx.R3);
                    uint rhs = 0u;
                    uint result = (uint)(lhs + rhs);
                    ctx.N = ((int)result) < 0;
                    ctx.Z = result == 0u;
                    ctx.C = result < lhs;
                    ctx.V = ((int)((lhs ^ result) & (rhs ^ result))) < 0;
                    ctx.R2 = result;
                }
                // str r4, [sp, #0xc]
                Memory.Write32(ctx.R13 + 12, ctx.R4);
                // ldr r3, [sp, #0x20]
                ctx.R3 = (uint)(Loads.Word(ctx.R13 + 32));
                // str r4, [sp, #0x10]
                Memory.Write32(ctx.R13 + 16, ctx.R4);
            // bl FUN_0200A268
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200A268u, true);
            // Bit 0 set means the callee returns to 0x020D9E86 in Thumb state.
            ctx.R14 = 0x020D9E87u;
            Recomp.PushActiveCall(0x020D9E86u);
            Funcs.FUN_0200A268(ctx);
            Recomp.PopActiveCall();
            // During an unwind, the method leaves here unless TryResumeAt picks up at 0x020D9E86.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D9E86u)) return;
            }
            // add sp, #0x14
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D9E80u, 2, true);
            // SP now points at the R3 slot pushed on entry.
            ctx.R13 = ctx.R13 + 20u;
            // pop {r3, r4, pc}
            uint target;
            {
                uint r13 = ctx.R13;
                // Reloads R3 and R4 from the slots written on entry, undoing the use of R4 as the
                // constant 1.
                ctx.R3 = (uint)Memory.Read32(r13);
                ctx.R4 = (uint)Memory.Read32(r13 + 4);
                target = (uint)(Memory.Read32(r13 + 8));
                // The same sequential discount as the push, but for three reads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13, 3, false);
                ctx.R13 = r13 + 12;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
            if ((target & ~1u) != returnAddr) {
                // A pop into this routine's body (0x020D9E6A..0x020D9E89) raises JumpError; other
                // mismatched targets go through IndirectJump and TailJump.
                if ((target & ~1u) >= 0x020D9E6Au && (target & ~1u) <= 0x020D9E89u) throw Recomp.JumpError("FUN_020D9E68", 0x020D9E88u, target);
                var savedReturn = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, savedReturn, returnAddr);
            }
            // An odd target sets CPSR bit 5 and an even one clears it; the other bits stay as they
            // were.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
