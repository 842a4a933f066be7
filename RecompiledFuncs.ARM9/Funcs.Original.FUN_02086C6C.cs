/*
 * Recompiled Thumb routine that takes a base pointer in R0, an index in R1 and a mode in R2, and
 * works on the halfword at R0 + R1*20 + 20. When R2 is 4 it clears that halfword and returns 0.
 * Otherwise it returns 0 if the halfword is zero or if FUN_020809F0 returns nonzero, and returns 1
 * in the remaining case. R3 and the return address are pushed on entry and popped at each exit,
 * and cycles are charged to the shared Scheduler counter as each block runs.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Scheduler = NTRModern.ARM9.Scheduler;
using Memory = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02086C6C(RecompContext ctx) {
            Recomp.NoteEntry(34106476u);
            // The low bit marks Thumb state, so it is cleared here to compare against the
            // addresses popped at each exit.
            var returnAddress = ctx.R14 & ~1u;
            // When resuming after an unwind, jump straight to the recorded block: 34106498,
            // 34106506 and 34106516 are the addresses of block_02086C82, block_02086C8A and
            // block_02086C94.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34106498u)) {
                    goto block_02086C82;
                }
                if (Recomp.TakePendingResume(34106506u)) {
                    goto block_02086C8A;
                }
                if (Recomp.TakePendingResume(34106516u)) {
                    goto block_02086C94;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106464u, 3, true);
            Recomp.NoteBlock(ctx, 34106476u);
            // Pending scheduler events are serviced once the accumulated cycle count reaches the
            // next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 34106476u);
            }
            {
                // Push a descending 8-byte frame with R3 at SP-8 and LR at SP-4; both exits read
                // the two words back in that order.
                var addr = ctx.R13;
                var newSP = addr - 8;
                Memory.Write32(newSP, ctx.R3);
                Memory.Write32(newSP + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, true);
            }
            // SP drops only after both words are stored, so the frame matches what the exits pop.
            ctx.R13 = ctx.R13 - 8u;
            {
                // R2 == 4 selects the clearing path; only Z is set because the branch tests
                // nothing else.
                var tmp = ctx.R2 - 4u;
                ctx.Z = tmp == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34106506u, true);
                    goto block_02086C8A;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106464u, 6, true);
            // The index is scaled by a 20-byte stride. For example, R1 = 3 with R0 = 0x1000 reads
            // the halfword at 0x1000 + 60 + 20 = 0x1050.
            ctx.R2 = 20u;
            {
                var tmp = ctx.R1 * ctx.R2;
                ctx.R2 = tmp;
            }
            {
                var tmp = ctx.R0 + ctx.R2;
                ctx.R2 = tmp;
            }
            ctx.R2 = Loads.Halfword(ctx.R2 + 20u);
            {
                var op1 = ctx.R2;
                var op2 = 0u;
                var tmp = op1 - op2;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0u;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ tmp)) < 0;
            }
            // A zero halfword skips the call and returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(34106516u, true);
                goto block_02086C94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34106464u, 1, true) + CPUTiming.FetchCycles(34106496u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34081264u, true);
            // The return address 34106499 is block_02086C82's address with the low bit set, so the
            // callee returns in Thumb state. The active-call push and pop bracket the call so that
            // an unwind can be traced to it.
            ctx.R14 = 34106499u;
            Recomp.PushActiveCall(34106498u);
            Funcs.FUN_020809F0(ctx);
            Recomp.PopActiveCall();
            // If the callee began an unwind that does not resume here, leave at once without
            // popping the frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34106498u)) {
                return;
            }
block_02086C82:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106496u, 2, true);
            {
                var op1 = ctx.R0;
                var op2 = 0u;
                var tmp = op1 - op2;
                ctx.Z = tmp == 0u;
                ctx.C = op1 >= op2;
                ctx.V = (int)((op1 ^ op2) & (op1 ^ tmp)) < 0;
                // Any nonzero result from FUN_020809F0 returns 0, and only a zero result falls
                // through to return 1.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34106516u, true);
                    goto block_02086C94;
                }
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106496u, 2, true);
            // R0 becomes 1, and N and Z are set from it as a flag-setting move would.
            ctx.R0 = 1u;
            {
                var tmp = ctx.R0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0u;
            }
            uint target;
            {
                var addr = ctx.R13;
                var newSP = addr;
                ctx.R3 = Memory.Read32(newSP);
                {
                    target = Memory.Read32(newSP + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, false);
                    ctx.R13 = addr + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
                    // A popped address other than the caller's return address is routed. Addresses
                    // of this function's blocks jump locally. Other addresses within the 42 bytes
                    // from 34106478 raise a jump error. Anything else goes through an indirect
                    // jump followed by a tail jump back to the caller.
                    if ((target & ~1u) != returnAddress) {
                        switch (target & ~1u) {
                        case 34106506u:
                            goto block_02086C8A;
                        case 34106516u:
                            goto block_02086C94;
                        }
                        if ((target & ~1u) - 34106478u < 42) {
                            throw Recomp.JumpError("FUN_02086C6C", 34106504u, target);
                        }
                        var tmp0 = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tmp0, returnAddress);
                    }
                }
            }
            // Bit 5 of CPSR is the Thumb flag, copied from the low bit of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target & 1u) << 5), 0xFF);
            return;
// On the clearing path, R0 advances to the record base R0 + R1*20 and the halfword at offset 20 of
// that record is zeroed. For example, R1 = 2 writes 0 at the original R0 + 60.
block_02086C8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(34106496u, 5, true);
            ctx.R2 = 20u;
            {
                var tmp = ctx.R1 * ctx.R2;
                ctx.R2 = tmp;
            }
            ctx.R3 = 0u;
            {
                var op1 = ctx.R0;
                var op2 = ctx.R2;
                var tmp = op1 + op2;
                ctx.C = tmp < op1;
                ctx.V = (int)((op1 ^ tmp) & (op2 ^ tmp)) < 0;
                ctx.R0 = tmp;
            }
            Memory.Write16(ctx.R0 + 20u, (ushort)ctx.R3);
// This is the shared exit for the zero-halfword, nonzero-result and clearing paths. It returns 0
// in R0 and pops the frame in the same way as the other exit.
block_02086C94:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34106496u, 2, true);
            ctx.R0 = 0u;
            {
                var tmp = ctx.R0;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0u;
            }
            {
                var addr = ctx.R13;
                var newSP = addr;
                ctx.R3 = Memory.Read32(newSP);
                {
                    target = Memory.Read32(newSP + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, false);
                    ctx.R13 = addr + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) == 1);
                    // The routing is the same as at the first exit, and the 34106518 passed to
                    // JumpError marks this pop rather than the one at 34106504.
                    if ((target & ~1u) != returnAddress) {
                        switch (target & ~1u) {
                        case 34106506u:
                            goto block_02086C8A;
                        case 34106516u:
                            goto block_02086C94;
                        }
                        if ((target & ~1u) - 34106478u < 42) {
                            throw Recomp.JumpError("FUN_02086C6C", 34106518u, target);
                        }
                        var tmp0 = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, tmp0, returnAddress);
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
