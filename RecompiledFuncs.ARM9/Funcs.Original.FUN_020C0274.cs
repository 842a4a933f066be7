/*
 * Recompiled Thumb routine that saves r4–r6 and lr, calls FUN_0202BB48 with r0 = base + 0x12C
 * (0x4b << 2) and r1 unchanged, then, only if the incoming r1 was nonzero, calls FUN_0205D8C8 with
 * r0 = base and r1 = the word at base + 0x170. Each call site records an active-call marker and
 * has a resume label, so an unwind can re-enter right after that call. The final pop either
 * returns normally or redispatches through a popped return address that differs from the caller's.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {

        public static void FUN_020C0274(RecompContext ctx) {
            Recomp.NoteEntry(0x020C0274);
            // The caller's return address with the Thumb bit cleared; the pop compares against it
            // to spot an ordinary return.
            uint returnResume_020C0274 = ctx.R14 & ~1u;
            // Only while resuming after an unwind: jump straight past the call that was in
            // progress, skipping the push and the cycle charge.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020C0284)) goto resume_284;
                if (Recomp.TakePendingResume(0x020C0292)) goto resume_292;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0260, 6, true) + CPUTiming.FetchCycles(0x020C0280, 2, true);
            Recomp.NoteBlock(ctx, 0x020C0274);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020C0274);
            // TASM: stmdb sp!, { r4, r5, r6, lr }
            {
                // Push layout: r4 at sp-0x10, r5, r6, then lr at sp-4; sp is lowered only after
                // all four writes.
                uint tmp_start_addr = ctx.R13;
                uint tmp_ptr = tmp_start_addr - 0x10;
                Memory.Write32(tmp_ptr, ctx.R4);
                Memory.Write32(tmp_ptr + 0x4, ctx.R5);
                Memory.Write32(tmp_ptr + 0x8, ctx.R6);
                Memory.Write32(tmp_ptr + 0xC, ctx.R14);
                // Subtracts the sequential-access discount for the four-word burst from the cycles
                // charged.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_ptr, 4, true);
                ctx.R13 = tmp_start_addr - 0x10;
            } // TASM: stmdb sp!, { r4, r5, r6, lr }
            // TASM: mov r4, #0x4b
            ctx.R4 = 0x4b;
            // TASM: mov r6, r0
            ctx.R6 = ctx.R0;
            // TASM: lsl r4, r4, #2
            ctx.R4 = ctx.R4 << 2;
            // TASM: add r0, r6, r4
            ctx.R0 = ctx.R6 + ctx.R4;
            // TASM: adds r5, r1, #0
            {
                // r1 is copied into r5 so the original value survives the call for the zero test
                // afterwards.
                uint op1 = ctx.R1;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R5 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BB48, true);
            // The return address is set with bit 0 set (0x020C0285) to mark Thumb state.
            ctx.R14 = 0x020C0285;
            Recomp.PushActiveCall(0x020C0284);
            Funcs.FUN_0202BB48(ctx);
            Recomp.PopActiveCall();
            // During an unwind, return unless this call site is the resume point.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0284)) return;
        resume_284:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0280, 2, true);
            // TASM: cmp r5, #0
            {
                uint op1 = ctx.R5;
                uint op2 = 0x0;
                ctx.N = (int)(op1 - op2) < 0;
                ctx.Z = op1 == op2;
                ctx.C = op1 >= op2;
                ctx.V = (((op1 ^ op2) & (op1 ^ (op1 - op2))) >> 31) != 0;
            }
            // A zero r5 (incoming r1 == 0) skips the second call and goes straight to the pop.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C0292, true);
                goto resume_292;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020C0280, 5, true);
            // TASM: add r4, #0x44
            ctx.R4 = ctx.R4 + 0x44;
            // TASM: ldr r1, [r6, r4]
            ctx.R1 = Loads.Word((ctx.R6) + ctx.R4);
            // TASM: adds r0, r6, #0
            {
                uint op1 = ctx.R6;
                uint op2 = 0x0;
                uint result = op1 + op2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < op1;
                ctx.V = (((op1 ^ result) & (op2 ^ result)) >> 31) != 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205D8C8, true);
            ctx.R14 = 0x020C0293;
            Recomp.PushActiveCall(0x020C0292);
            Funcs.FUN_0205D8C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C0292)) return;
        resume_292:
            Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020C0280, 1, true);
            // TASM: pop { r4, r5, r6, r15 }
            {
                uint _addr = ctx.R13;
                ctx.R4 = Memory.Read32(_addr);
                ctx.R5 = Memory.Read32(_addr + 0x4);
                ctx.R6 = Memory.Read32(_addr + 0x8);
                // The word at sp+0xC is the lr saved by the push.
                uint return_target = Memory.Read32(_addr + 0xc);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 4, false);
                ctx.R13 = _addr + 0x10;
                Scheduler.Cycles += CPUTiming.JumpCycles(return_target, (return_target & 1u) != 0);
                uint returnTarget_020C0274 = return_target;
                // Taken only when the saved lr was overwritten while the routine ran.
                if ((returnTarget_020C0274 & ~1u) != returnResume_020C0274) {
                    switch (returnTarget_020C0274 & ~1u) {
                        case 0x020C0292: goto resume_292;
                    }
                    // A target inside this routine's address range that has no label cannot be
                    // resumed, so it raises a jump error.
                    if ((returnTarget_020C0274 & ~1u) >= 0x020C0276 && (returnTarget_020C0274 & ~1u) <= 0x020C0293) {
                        throw Recomp.JumpError("FUN_020C0274", 0x020C0292, returnTarget_020C0274);
                    }
                    // Any other target is run as an indirect jump, then TailJump continues toward
                    // this routine's own return address.
                    var branchTarget_020C0274 = ctx.R14;
                    Recomp.IndirectJump(ctx, returnTarget_020C0274);
                    Recomp.TailJump(ctx, branchTarget_020C0274, returnResume_020C0274);
                }
                // Bit 5 of CPSR (the Thumb state bit) is copied from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((return_target & 1u) << 5), 0xff);
            }
        }
    }
}
