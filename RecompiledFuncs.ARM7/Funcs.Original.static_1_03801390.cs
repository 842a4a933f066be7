/*
 * Repeatedly calls FUN_037FEC48 with R0 = R6, R1 = R5 and R2 = R7, counting down the byte at R4+2
 * after each call that returns a non-negative R0. The loop ends when the count reaches zero or a
 * call returns a negative R0. The epilogue then pops r3–r7 and a return word and branches there.
 * Resume labels let an unwinding scheduler re-enter after the call or at the epilogue.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static RecompiledFuncs.ARM7.Funcs;
using static NTRModern.ARM7.Memory;
using static NTRModern.ARM7.Scheduler;

namespace RecompiledFuncs.ARM7;

unsafe public static partial class Funcs {
    public static partial class Original {
        // static_1_03801390
        public static void static_1_03801390(RecompContext ctx) {
        NoteEntry(0x03801390);
        var return_addr = ctx.R14 & ~(uint) 0x1;

        // A resume skips the entry accounting, so resuming at 0x0380139a continues with whatever
        // R0 the context holds.
        if (HasPendingResume) {
            if (TakePendingResume(0x0380139a)) goto L_0380139a;
            if (TakePendingResume(0x038013aa)) goto L_038013aa;
        }
    L_03801390:
        Cycles += 10;
        NoteBlock(ctx, 0x03801390);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x03801390);
        ctx.R0 = ctx.R6;
        ctx.R1 = ctx.R5;
        {
            var lhs = ctx.R7;
            var rhs = 0u;
            // Adding zero copies R7 into R2 while setting flags; C and V always come out false.
            var result = lhs + rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = result < lhs;
            ctx.V = (int) ((lhs ^ result) & (rhs ^ result)) < 0;
            ctx.R2 = result;
        }
        Cycles += 4;
        ctx.R14 = 0x0380139b;
        PushActiveCall(0x0380139a);
        Funcs.FUN_037FEC48(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x0380139a))
            return;
    L_0380139a:
        Cycles += 4;
        {
            var lhs = ctx.R0;
            var rhs = 0u;
            var result = lhs - rhs;
            ctx.N = (int) result < 0;
            ctx.Z = result == 0u;
            ctx.C = lhs >= rhs;
            ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
        }
        // After a compare with zero V is always false, so N != V means R0 is negative as a signed
        // value. For example, 0xFFFFFFFF (-1) leaves the loop without touching the count.
        if (ctx.N != ctx.V) {
            Cycles += 4;
        } else {
            Cycles += 16;
            ctx.R0 = Read8(ctx.R4 + 0x2);
            // The decrement is byte-wide. A count of 3 with non-negative results gives three calls
            // (3→2, 2→1, 1→0), while a count of 0 wraps to 0xFF, giving 256 calls in all.
            ctx.R0 = ctx.R0 - (0x1);
            Write8(ctx.R4 + 0x2, (byte)ctx.R0);
            ctx.R0 = Read8(ctx.R4 + 0x2);
            {
                var lhs = ctx.R0;
                var rhs = 0u;
                var result = lhs - rhs;
                ctx.N = (int) result < 0;
                ctx.Z = result == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int) ((lhs ^ rhs) & (lhs ^ result)) < 0;
            }
            if (!ctx.Z) {
                Cycles += 4;
                goto L_03801390;
            }
        }
    L_038013aa:
        uint target;
        while (true) {
            Cycles += 10;
            // ldm sp!, {r3, r4, r5, r6, r7}
            {
                var src = ctx.R13;
                var addr = src;
                ctx.R3 = Read32(addr);
                ctx.R4 = Read32(addr + 4);
                ctx.R5 = Read32(addr + 8);
                ctx.R6 = Read32(addr + 12);
                ctx.R7 = Read32(addr + 16);
                Cycles -= CPUTiming.SequentialSaving(addr, 5);
                ctx.R13 = src + (5 * 4);
            }
            // ldr r3, [sp], #4
            {
                var src = ctx.R13;
                var addr = src;
                ctx.R3 = Read32(addr);
                ctx.R13 = src + (1 * 4);
            }
            target = ctx.R3;
            Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
            if ((target & ~(uint) 0x1) != return_addr) {
                // When the popped target equals this epilogue's own address, the epilogue runs
                // again and pops another six words.
                if ((target & ~(uint) 0x1) == 0x038013aa)
                    continue;
                // Unsigned wraparound limits this check to 0x03801392 through 0x038013af. Any
                // other target that is not the return address goes through IndirectJump and then
                // leaves the loop.
                if ((target & ~(uint) 0x1) - 0x03801392 < 0x1e)
                    throw JumpError("static_1_03801390", 0x038013ae, target);
                var r14 = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, r14, return_addr);
            }
            break;
        }
        ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((target & 0x1) << 5), 0xff);
        }
    }
}
