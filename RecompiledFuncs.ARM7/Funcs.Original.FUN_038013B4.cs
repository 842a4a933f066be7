/*
 * Saves r3 and the return address, then calls FUN_037FF510 with R0 and R1 taken from literal words
 * and R2 = 8. Next it calls FUN_037FEBD0 with R0 = 7 and R1 from a literal, then stores zero to
 * the address held at 0x038013e0. PushActiveCall and PopActiveCall bracket each call, so an
 * unwinding scheduler can either abandon the function or resume it at the label after that call.
 * It ends by popping the saved pair and branching to the saved return address.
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
        // FUN_038013b4
        public static void FUN_038013B4(RecompContext ctx) {
        NoteEntry(0x038013b4);
        var return_addr = ctx.R14 & ~(uint) 0x1;

        // Resuming jumps past the entry accounting and the push, so the two pops at the end read
        // whatever frame is on the stack at that point.
        if (HasPendingResume) {
            if (TakePendingResume(0x038013c0)) goto L_038013c0;
            if (TakePendingResume(0x038013c8)) goto L_038013c8;
        }
        Cycles += 16;
        NoteBlock(ctx, 0x038013b4);
        if (Cycles >= NextEvent)
            HandleEvents(ctx, 0x038013b4);
        // push {r3, r14}
        {
            var src = ctx.R13;
            var addr = src - 8;
            Write32(addr, ctx.R3);
            Write32(addr + 4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(addr, 2);
            ctx.R13 = src - (2 * 4);
        }
        ctx.R0 = Loads.Word(0x038013d4);
        ctx.R1 = Loads.Word(0x038013d8);
        {
            var value = 8u;
            ctx.N = (int) value < 0;
            ctx.Z = value == 0u;
            ctx.R2 = value;
        }
        Cycles += 4;
        // The return address has bit 0 set to mark Thumb state and points at L_038013c0, the label
        // used to resume after this call.
        ctx.R14 = 0x038013c1;
        PushActiveCall(0x038013c0);
        Funcs.FUN_037FF510(ctx);
        PopActiveCall();
        // When an unwind is in progress and TryResumeAt rejects this return point, the function
        // returns at once instead of running on.
        if (IsUnwinding && !TryResumeAt(0x038013c0))
            return;
    L_038013c0:
        Cycles += 10;
        ctx.R1 = Loads.Word(0x038013dc);
        {
            var value = 7u;
            ctx.N = (int) value < 0;
            ctx.Z = value == 0u;
            ctx.R0 = value;
        }
        Cycles += 4;
        ctx.R14 = 0x038013c9;
        PushActiveCall(0x038013c8);
        Funcs.FUN_037FEBD0(ctx);
        PopActiveCall();
        if (IsUnwinding && !TryResumeAt(0x038013c8))
            return;
    L_038013c8:
        Cycles += 18;
        ctx.R0 = Loads.Word(0x038013e0);
        {
            var value = 0u;
            ctx.N = (int) value < 0;
            ctx.Z = value == 0u;
            ctx.R1 = value;
        }
        Write32(ctx.R0, ctx.R1);
        // ldr r3, [sp], #4
        {
            var src = ctx.R13;
            var addr = src;
            ctx.R3 = Read32(addr);
            ctx.R13 = src + (1 * 4);
        }
        // ldr r3, [sp], #4
        {
            var src = ctx.R13;
            var addr = src;
            ctx.R3 = Read32(addr);
            ctx.R13 = src + (1 * 4);
        }
        var target = ctx.R3;
        Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(target, ((target & 0x1) != 0));
        if ((target & ~(uint) 0x1) != return_addr) {
            // After unsigned wraparound this is true only for 0x038013b6 through 0x038013d3, so
            // jumps back into this body throw instead of being followed.
            if ((target & ~(uint) 0x1) - 0x038013b6 < 0x1e)
                throw JumpError("FUN_038013B4", 0x038013d2, target);
            var r14 = ctx.R14;
            IndirectJump(ctx, target);
            TailJump(ctx, r14, return_addr);
        }
        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((target & 0x1) << 5), 0xff);
        }
    }
}
