/*
 * Calls FUN_0202B05C with the incoming r0 and then hands that same r0 back to the caller, keeping
 * it in r4 across the call. It runs on the emulated stack: r4 and lr are pushed before the call
 * and popped after it. Cycle costs are charged to Scheduler.Cycles throughout. When a resume is
 * pending at the call's return point, the prologue and call are skipped and execution continues at
 * the epilogue.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

// Function: FUN_0209a4b4 @ 0x0209a4b4 (12 bytes) [Purity: Unknown]
// Calls: FUN_0202b05c
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0209A4B4(RecompContext ctx) {
            Recomp.NoteEntry(34186420u);
            uint returnAddress = ctx.R14 & ~1u;
            // A taken resume at 0x0209A4BC jumps past the push and call, so r4 and r13 must
            // already hold the values they had when the call was first made.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34186428u)) {
            Scheduler.Cycles += CPUTiming.FetchCycles(34186400u, 4, true);
            Recomp.NoteBlock(ctx, 34186420u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34186420u);
            // 0209a4b4    push {r4,lr}             ; save callee regs + lr
            uint sp0209a4b4 = ctx.R13;
            uint ea0209a4b4 = sp0209a4b4 - 8;
            Memory.Write32(ea0209a4b4, ctx.R4);
            Memory.Write32(ea0209a4b4 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a4b4, 2, true);
            // The push lowers sp by 8, with r4 at sp and lr at sp+4; the pop below reads the same
            // slots.
            ctx.R13 = sp0209a4b4 - 8;
            // 0209a4b6    add r4, r0, #0           ; r4 = r0 + #0
            uint ltmp0209a4b6_0 = ctx.R0;
            uint ltmp0209a4b6_1 = 0;
            uint ltmp0209a4b6_r = ltmp0209a4b6_0 + ltmp0209a4b6_1;
            ctx.N = (int)ltmp0209a4b6_r < 0;
            ctx.Z = ltmp0209a4b6_r == 0;
            ctx.C = ltmp0209a4b6_r < ltmp0209a4b6_0;
            // Adding zero never carries or overflows, so C and V always end false here.
            ctx.V = ((ltmp0209a4b6_0 ^ ltmp0209a4b6_r) & (ltmp0209a4b6_1 ^ ltmp0209a4b6_r)) >> 31 != 0;
            ctx.R4 = ltmp0209a4b6_r;
            // 0209a4b8    bl #FUN_0202b05c         ; call FUN_0202b05c
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B05C, true);
            // The set low bit marks a Thumb return address.
            ctx.R14 = 0x0209a4bd;
            Recomp.PushActiveCall(34186428u); Funcs.FUN_0202B05C(ctx); Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34186428u)) return;
            }
            // 0209a4bc    add r0, r4, #0           ; r0 = r4 + #0
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34186400u, 2, true);
            uint ltmp0209a4c6_0 = ctx.R4;
            uint ltmp0209a4c6_1 = 0;
            uint ltmp0209a4c6_r = ltmp0209a4c6_0 + ltmp0209a4c6_1;
            ctx.N = (int)ltmp0209a4c6_r < 0;
            ctx.Z = ltmp0209a4c6_r == 0;
            ctx.C = ltmp0209a4c6_r < ltmp0209a4c6_0;
            ctx.V = ((ltmp0209a4c6_0 ^ ltmp0209a4c6_r) & (ltmp0209a4c6_1 ^ ltmp0209a4c6_r)) >> 31 != 0;
            // Copying from r4 returns the caller's original r0, whatever FUN_0202B05C left in r0.
            ctx.R0 = ltmp0209a4c6_r;
            // 0209a4be    pop {r4,pc}              ; restore callee regs + return
            uint sp0209a4c8 = ctx.R13;
            uint ea0209a4c8 = sp0209a4c8;
            ctx.R4 = Memory.Read32(ea0209a4c8);
            uint ptmp0209a4c8 = Memory.Read32(ea0209a4c8 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea0209a4c8, 2, false);
            ctx.R13 = sp0209a4c8 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ptmp0209a4c8, (ptmp0209a4c8 & 1) != 0);
            if ((ptmp0209a4c8 & ~1u) == returnAddress) goto L_Return;
            // A popped target inside this function's own body, other than the caller's return, is
            // treated as a jump error.
            if ((ptmp0209a4c8 & ~1u) - 34186422u < 0xA) throw Recomp.JumpError("FUN_0209A4B4", 34186430u, ptmp0209a4c8);
            uint ptmp0209a4c8_lr = ctx.R14;
            Recomp.IndirectJump(ctx, ptmp0209a4c8);
            Recomp.TailJump(ctx, ptmp0209a4c8_lr, returnAddress);
            L_Return: ;
            // The Thumb state bit follows bit 0 of the return address after returning.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ptmp0209a4c8 & 1u) << 5), 255);
        }
    }
}
