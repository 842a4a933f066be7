/*
 * Runs the Thumb routine at 0x020BB628. It saves r4–r6 and lr, keeps the incoming r0 in r5 and r1
 * in r4, and calls FUN_020261C4 and then FUN_020261A8, with r0 set to the constant 0x02195B58 for
 * each call. It then calls through a function pointer found by loading the word at the saved r0
 * and taking the word 8 bytes past that address, passing the original r0 and r1. FUN_020BB628__3
 * pops the saved registers and returns to the caller. Three resume labels, one after each call,
 * let a suspended call continue without rerunning the prologue or the earlier calls.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020BB628(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020BB628u); // block 34321960u
                // Caller's return address with bit 0 cleared, compared against every popped pc in
                // the epilogue.
                uint FUN_020BB628__lr = ctx.R14 & ~1u;

                // Each TakePendingResume is tried in call order; the first matching address jumps
                // to the label just after that call, and with no match the full entry path runs.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020BB636u)) goto resume0; // FUN_020261C4 @ 0x020BB636u
                    if (Recomp.TakePendingResume(0x020BB63Cu)) goto resume1; // FUN_020261A8 @ 0x020BB63Cu
                    if (Recomp.TakePendingResume(0x020BB646u)) goto resume2; // Indirect call @ 0x020BB646u
                }
                // No pending resume - was not previously suspended at this function
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB620u, 7, true);

                    Recomp.NoteBlock(ctx, 0x020BB628u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020BB628u);
                    {
                        // Frame layout: r4 at sp-16, r5 at sp-12, r6 at sp-8 and lr at sp-4;
                        // FUN_020BB628__3 restores from the same offsets.
                        uint pushAddr = (ctx.R13) - 16;
                        Memory.Write32(pushAddr + 0u, ctx.R4);
                        Memory.Write32(pushAddr + 4u, ctx.R5);
                        Memory.Write32(pushAddr + 8u, ctx.R6);
                        Memory.Write32(pushAddr + 12u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(pushAddr, 4/*words*/, true);
                    }
                    ctx.R13 = (ctx.R13) - 16;

                    // 6 instr block 34321962u
                    {
                        // The cycle charge is for reading the literal word at 0x020BB648, whose
                        // value is the constant placed in r6.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020BB648u);
                        ctx.R6 = 0x02195B58u;
                    }
                    {
                        // Under the ARM calling convention, called routines must preserve r4–r6.
                        // The first argument in r5, the second in r4 and the constant in r6
                        // therefore survive both calls.
                        ctx.R5 = ctx.R0;
                    }
                    {
                        ctx.R0 = ctx.R6;

                        // Flag-setting move of r1 into r4, written as an addition of zero: C and V
                        // always come out false, and N and Z reflect r1.
                        uint lhs = ctx.R1;
                        uint rhs = 0u;
                        uint result = (lhs) + (rhs);
                        ctx.N = (int)(result) < 0;
                        ctx.Z = (result) == 0;
                        ctx.C = (result) < (lhs);
                        ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                        ctx.R4 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020261C4u, true);

                        // 34321975 is 0x020BB637, the resume address 0x020BB636 with the Thumb bit
                        // set.
                        ctx.R14 = 34321975u;
                        Recomp.PushActiveCall(0x020BB636u);
                        Funcs.FUN_020261C4(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB636u)) return;
                    }
                }
            resume0:

                // Resume after calling FUN_020261C4 @ 0x020261C4
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB620u, 3, true);
                }
                {
                    // r0 is reloaded from r6 because FUN_020261C4 may have changed it;
                    // FUN_020261A8 receives the same constant.
                    uint lhs = ctx.R6;
                    uint rhs = 0u;
                    uint result = (lhs) + (rhs);
                    ctx.N = (int)(result) < 0;
                    ctx.Z = (result) == 0;
                    ctx.C = (result) < (lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R0 = result;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020261A8u, true);

                    // 34321981 is 0x020BB63D, which returns in Thumb state to 0x020BB63C.
                    ctx.R14 = 34321981u;
                    Recomp.PushActiveCall(0x020BB63Cu);
                    Funcs.FUN_020261A8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB63Cu)) return;
                }
            resume1:

                // Resume after calling FUN_020261A8 @ 0x020261A8
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020BB620u, 2, true) + CPUTiming.FetchCycles(0x020BB640u, 3, true);
                }
                {
                    // The indirect target comes from two loads. The word at r5 gives a table
                    // address, and the word 8 bytes into that table is the function called; e.g.
                    // if r5 points at a word holding A, the call goes to the word stored at A+8.
                    ctx.R0 = ctx.R5;
                    ctx.R2 = Loads.Word(ctx.R0);
                }
                {
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint result = (lhs) + (rhs);
                    ctx.N = (int)(result) < 0;
                    ctx.Z = (result) == 0;
                    ctx.C = (result) < (lhs);
                    ctx.V = (int)((lhs ^ result) & (rhs ^ result)) < 0;
                    ctx.R1 = result;
                }
                {
                    ctx.R2 = Loads.Word(ctx.R2 + 8u);
                }
                {
                    uint target = ctx.R2;
                    // 34321991 is 0x020BB647, the Thumb return address for 0x020BB646.
                    ctx.R14 = 34321991u;
                    // Bit 0 of the loaded pointer decides whether the jump is timed as a Thumb or
                    // an ARM entry.
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);

                    // Calling indirect function pointer with r0=ctx.R0, r1=ctx.R1, r2=ctx.R2, r3=ctx.R3
                    ctx.R14 = 34321991u;
                    // LookupFunc maps the target address to its handler, which runs on the same
                    // context. If that handler unwinds, this routine returns unless it can resume
                    // at 0x020BB646.
                    Recomp.LookupFunc(target)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020BB646u)) return;
                }
            resume2:

                // Resume after calling indirect function pointer
                FUN_020BB628__3(ctx, FUN_020BB628__lr);
            }
            /// <summary>
            /// Pops r4, r5, r6 and pc from the frame built at entry and returns. When the popped pc
            /// is not the caller's lr, it is handled as a jump instead.
            /// </summary>
            private static void FUN_020BB628__3(RecompContext ctx, uint FUN_020BB628__lr)
            {
                // Block: 34321990u
                uint pc;
                while (true)
                {
                    Scheduler.Cycles += 1 /* LDR */ + CPUTiming.FetchCycles(0x020BB640u, 1, true);
                    uint popAddr = ctx.R13;
                    ctx.R4 = Memory.Read32(popAddr);
                    ctx.R5 = Memory.Read32(popAddr + 4u);
                    ctx.R6 = Memory.Read32(popAddr + 8u);
                    pc = Memory.Read32(popAddr + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddr, 4/*words*/, false);
                    ctx.R13 = (popAddr) + 16;

                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1) != 0);

                        // Return to LR after skipping 'pop {r4, r5, r6, pc}'
                        if ((pc & ~1u) != FUN_020BB628__lr)
                        {
                            // A popped pc of 0x020BB646, the point after the indirect call,
                            // repeats the pop from the new sp rather than re-entering the body.
                            if ((pc & ~1u) == 0x020BB646u) continue;
                            // Range test by unsigned subtraction, covering 0x020BB62A up to
                            // 0x020BB64B, which includes the literal word at 0x020BB648. Any jump
                            // into that span throws, while lower addresses wrap high and fall
                            // through.
                            if ((pc & ~1u) - 0x020BB62Au < 34u) throw Recomp.JumpError("FUN_020BB628", 0x020BB646u, pc);
                            // Other targets run as an indirect jump, after which TailJump receives
                            // the lr from before the jump and this routine's caller address.
                            uint lrTmp = ctx.R14;
                            Recomp.IndirectJump(ctx, pc);
                            Recomp.TailJump(ctx, lrTmp, FUN_020BB628__lr);
                        }

                        // Reached when pc matches the caller's lr or after the indirect path has
                        // finished, so the loop never repeats from here.
                        break;
                    }
                }

                // The T bit (bit 5) follows bit 0 of the return address for the return.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 1u) << 5), 0xFF);
            }
        }
    }
}
