/*
 * Finds the end of a zero-terminated run of halfwords that starts at R0+0x30, then calls
 * FUN_0203C1A0 with the address of the terminating zero. FUN_0205CC20 passes that same start
 * address to FUN_0203C1A0. R4 walks the run two bytes at a time while R3 counts the entries. The
 * scan leaves R0 unchanged, so the end address is rebuilt as R0 + 0x30 + 2*R3. Resume labels let
 * an unwinding pass re-enter the loop or the point after the call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0205CC74(RecompContext ctx)
        {
            // 0205CC74: entry for FUN_0205CC74
            Recomp.NoteEntry(0x0205CC74u);
            // Return target saved on entry: if the popped PC differs, the jump is
            // dispatched through Recomp.TailJump.
            var returnTarget = ctx.R14 & ~1u;
            // A pending resume skips the push, so the R4/R14 frame from the earlier pass must
            // still be at R13.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205CC7Eu)) goto Resume0205CC7E;
                if (Recomp.TakePendingResume(0x0205CC82u)) goto Resume0205CC82;
                if (Recomp.TakePendingResume(0x0205CC92u)) goto Resume0205CC92;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC60u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205CC74u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205CC74u);
            }
            // 0205CC74: [R13 - 8] = R4, R14
            {
                var x = ctx.R13;
                var y = 0x00000008u;
                var resultPushStmdb = x - y;
                Memory.Write32(resultPushStmdb + 0u, ctx.R4);
                Memory.Write32(resultPushStmdb + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(resultPushStmdb, 2, true);
            }
            // 0205CC74: R13 = R13 - 8
            ctx.R13 = ctx.R13 - 0x8u; // R13
            // 0205CC76: R4 = R0
            ctx.R4 = ctx.R0;
            // 0205CC78: R4 = R4 + 0x30
            ctx.R4 = ctx.R4 + 0x30u;
            // 0205CC7A: R3 = 0
            ctx.R3 = 0x00000000u;
            // 0205CC7C: b 0x0205CC82
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC82u, true);
            // The loop is entered at its test, so an empty run (a zero at +0x30) gives R3 = 0
            // without running the increment.
            goto Resume0205CC82;
            // 0205CC7E: R3 = R3 + 1
            Resume0205CC7E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC60u, 1, true) + CPUTiming.FetchCycles(0x0205CC80u, 1, true);
            Recomp.NoteBlock(ctx, 0x0205CC7Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205CC7Eu);
            }
            ctx.R3 = ctx.R3 + 1u;
            // 0205CC80: R4 = R4 + 2
            ctx.R4 = ctx.R4 + 2u;
            // 0205CC82: R2 = LH [R4 + 0]
            Resume0205CC82:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC80u, 3, true);
            // The scan has no length limit and stops only at a zero halfword. For example,
            // halfwords 0x0041, 0x0042, 0x0000 at +0x30 give R3 = 2 and R4 = base+0x34.
            ctx.R2 = Loads.Halfword(ctx.R4 + 0x0u);
            // 0205CC84: R2 == 0
            ctx.Z = ctx.R2 == 0;
            // 0205CC86: bne 0x0205CC7E
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC7Eu, true);
                goto Resume0205CC7E;
            }
            // 0205CC88: R0 = R0 + 48
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC80u, 5, true);
            // The address is rebuilt from the unchanged R0. With R3 = 2 this gives base+0x30+4,
            // the same address R4 already holds.
            ctx.R0 = ctx.R0 + 0x30u;
            // 0205CC8A: R2 = R3 << 1
            ctx.R2 = ctx.R3 << 1;
            // 0205CC8C: R0 = R0 + R2
            {
                var x = ctx.R0;
                var y = ctx.R2;
                var result = x + y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >= 0x80000000u;
                ctx.R0 = result;
            }
            // 0205CC8E: bl #0x203C1A0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
            ctx.R14 = 0x0205CC93u;
            Recomp.PushActiveCall(0x0205CC92u);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CC92u)) return;
            Resume0205CC92:
            // 0205CC92: R4, PC = [R13 + 0], [R13 + 4]
            uint pcLoad;
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205CC80u, 1, true);
                var x = ctx.R13;
                // Restores the caller's R4 and takes the return PC from the two-word frame, then
                // moves R13 back up by 8.
                ctx.R4 = Memory.Read32(x + 0u);
                pcLoad = Memory.Read32(x + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(x, 2, false);
                ctx.R13 = x + 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(pcLoad, (pcLoad & 1) != 0);
                // A normal return happens when the popped PC matches the entry R14 with bit 0
                // cleared. The two loop labels can be resumed directly. Any other target in
                // 0x0205CC76 to 0x0205CC93 throws, and everything else is dispatched as a tail
                // jump.
                if ((pcLoad & ~1u) != returnTarget)
                {
                    var target = pcLoad & ~1u;
                    if (target == 0x0205CC7Eu) goto Resume0205CC7E;
                    if (target == 0x0205CC82u) goto Resume0205CC82;
                    // Any other target inside this function cannot be resumed here.
                    if (target - 0x0205CC76u < 0x1Eu)
                        throw Recomp.JumpError("FUN_0205CC74", 0x0205CC92u, pcLoad);
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pcLoad);
                    Recomp.TailJump(ctx, lr, returnTarget);
                }
            }
            // Bit 0 of the popped PC sets the CPSR Thumb flag, bit 5.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcLoad & 1u) << 5), 255);
        }
    }
}
