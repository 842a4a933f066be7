/*
 * Fills out a structure whose base arrives in R0; FUN_0205CC04 writes the same fields at +0x18 to
 * +0x22. It passes base+0x30 to FUN_0203C1A0. It then calls FUN_0203C138 with the signed halfwords
 * at +0x18 and +0x1A, the halfword at +0x1C and the word at +0x14 in registers, plus two stack
 * words. Next it points the word at +0x28 at base+0x30, zeroes +0x24 and calls FUN_02056E50 with
 * base+0x2C and base+0x18. When the byte at +0x22 is zero, it calls FUN_020254FC with the base for
 * as long as the halfword that +0x28 points to is nonzero.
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
        /// <summary>
        /// The structure base stays in R5 across every call, because R5 is pushed on entry and
        /// popped on exit. Each call site is followed by a resume label, so an unwinding pass can
        /// re-enter the body just after that call.
        /// </summary>
        public static void FUN_0205CC20(RecompContext ctx)
        {
            // 0205CC20: entry for FUN_0205CC20
            Recomp.NoteEntry(0x0205CC20u);
            // Return target saved on entry: if the popped PC differs, the jump is
            // dispatched through Recomp.TailJump.
            var returnTarget = ctx.R14 & ~1u;
            // On re-entry with a pending resume address, execution jumps straight to the matching
            // label and skips the entry timing and the push. This relies on the frame pushed by
            // the earlier pass still being on the stack.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0205CC2Au)) goto Resume0205CC2A;
                if (Recomp.TakePendingResume(0x0205CC42u)) goto Resume0205CC42;
                if (Recomp.TakePendingResume(0x0205CC56u)) goto Resume0205CC56;
                if (Recomp.TakePendingResume(0x0205CC62u)) goto Resume0205CC62;
                if (Recomp.TakePendingResume(0x0205CC68u)) goto Resume0205CC68;
                if (Recomp.TakePendingResume(0x0205CC70u)) goto Resume0205CC70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC20u, 5, true);
            Recomp.NoteBlock(ctx, 0x0205CC20u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205CC20u);
            }
            // 0205CC20: [R13 - 24] = R1, R2, R3, R4, R5, R14
            {
                // R1 goes to the lowest address and R14 to the highest. With R13 = 0x02300000 the
                // frame runs from 0x022FFFE8 to 0x022FFFFF, and the saved R14 sits at 0x022FFFFC.
                var x = ctx.R13;
                var y = 0x00000018u;
                var resultPushStmdb = x - y;
                Memory.Write32(resultPushStmdb + 0u, ctx.R1);
                Memory.Write32(resultPushStmdb + 4u, ctx.R2);
                Memory.Write32(resultPushStmdb + 8u, ctx.R3);
                Memory.Write32(resultPushStmdb + 12u, ctx.R4);
                Memory.Write32(resultPushStmdb + 16u, ctx.R5);
                Memory.Write32(resultPushStmdb + 20u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(resultPushStmdb, 6, true);
            }
            // 0205CC20: R13 = R13 - 0x18
            ctx.R13 = ctx.R13 - 0x18u; // R13
            // 0205CC22: R5 = R0
            ctx.R5 = ctx.R0;
            // 0205CC24: R0 = R0 + 0x30
            {
                var x = ctx.R0;
                var y = 0x00000030u;
                var result = x + y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >= 0x80000000u;
                ctx.R0 = result;
            }
            // 0205CC26: bl #0x203C1A0
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0u, true);
            // The return address has bit 0 set so the callee's return keeps Thumb state. The
            // active-call record and the resume label use the same address with that bit cleared.
            ctx.R14 = 0x0205CC2Bu;
            Recomp.PushActiveCall(0x0205CC2Au);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not stop at this call, the method returns
            // at once without popping, so the frame stays in place for the resume path.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CC2Au)) return;
            Resume0205CC2A:
            // 0205CC2A: R0 = [R5 + 0x1E]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC20u, 11, true) + CPUTiming.FetchCycles(0x0205CC40u, 1, true);
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x1Eu);
            // 0205CC2C: R4 = 0
            ctx.R4 = 0x00000000u;
            // 0205CC2E: R1 = 24
            ctx.R1 = 0x00000018u;
            // 0205CC30: [R13 + 0x0] = R0, R4
            Memory.Write32(ctx.R13 + 0u, ctx.R0);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            // 0205CC34: R2 = 26
            {
                // 26 is offset 0x1A, so the two loads that follow fetch the signed halfwords at
                // base+0x18 and base+0x1A. For example, a stored 0xFFF0 becomes 0xFFFFFFF0 (-16).
                var tmp = 26u;
                ctx.N = (int)tmp < 0;
                ctx.Z = tmp == 0;
                ctx.R2 = tmp;
            }
            // 0205CC36: R1 = SH [R5 + R1]
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
            // 0205CC38: R2 = SH [R5 + R2]
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
            // 0205CC3A: R3 = [R5 + 0x1C]
            ctx.R3 = Loads.Halfword(ctx.R5 + 0x1Cu);
            // 0205CC3C: R0 = [R5 + 0x14]
            ctx.R0 = Loads.Word(ctx.R5 + 0x14u);
            // 0205CC3E: bl #0x203C138
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C138u, true);
            ctx.R14 = 0x0205CC43u;
            Recomp.PushActiveCall(0x0205CC42u);
            Funcs.FUN_0203C138(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CC42u)) return;
            Resume0205CC42:
            // 0205CC42: R0 = R5 + 0x30
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC40u, 10, true);
            // base+0x30 is stored at +0x28, and the loop at 0205CC68 reads the halfword it points
            // to.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x30u;
            // 0205CC46: [R5 + 0x28] = R0
            Memory.Write32((uint)(ctx.R5 + 0x28u), ctx.R0);
            // 0205CC48: R0 = R5 + 0x2C
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 0x2Cu;
            // 0205CC4E: R1 = R5 + 24
            {
                var x = ctx.R5;
                var y = 0x00000018u;
                var result = x + y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >= 0x80000000u;
                ctx.R1 = result;
            }
            // 0205CC50: [R5 + 0x24] = R4
            Memory.Write32((uint)(ctx.R5 + 0x24u), ctx.R4);
            // 0205CC52: bl #0x2056E50
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02056E50u, true);
            ctx.R14 = 0x0205CC57u;
            Recomp.PushActiveCall(0x0205CC56u);
            Funcs.FUN_02056E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CC56u)) return;
            Resume0205CC56:
            // 0205CC56: R0 = [R5 + 0x22]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC40u, 5, true);
            // This byte at +0x22 picks the path. If it is nonzero the method returns directly; if
            // it is zero it enters the loop test at 0205CC68 before making any call.
            ctx.R0 = Memory.Read8((uint)(ctx.R5 + 0x22u));
            // 0205CC5C: R0 = R0 - 0
            {
                var x = ctx.R0;
                var y = 0x00000000u;
                var result = x - y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >= 0x80000000u;
            }
            // 0205CC5E: bne 0x0205CC70
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC70u, true);
                goto Resume0205CC70;
            }
            // 0205CC60: b 0x0205CC68
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC60u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC68u, true);
            goto Resume0205CC68;
            // 0205CC62: R0 = R5 + 0
            Resume0205CC62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC60u, 3, true);
            // Each pass calls FUN_020254FC with R0 = base. Block noting and event handling run on
            // every pass, so a long loop still services scheduler events.
            Recomp.NoteBlock(ctx, 0x0205CC62u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0205CC62u);
            }
            {
                var x = ctx.R5;
                var y = 0x00000000u;
                var result = x + y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < x;
                ctx.V = ((x ^ result) & (y ^ result)) >= 0x80000000u;
                ctx.R0 = result;
            }
            // 0205CC64: bl #0x20254FC
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020254FCu, true);
            ctx.R14 = 0x0205CC69u;
            Recomp.PushActiveCall(0x0205CC68u);
            Funcs.FUN_020254FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CC68u)) return;
            Resume0205CC68:
            // 0205CC68: R0 = [R5 + 0x28]
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CC60u, 4, true);
            // The pointer at +0x28 is re-read on every pass instead of being kept in a register,
            // so changes made during FUN_020254FC are seen. The loop ends when the halfword it
            // points to is zero.
            ctx.R0 = Loads.Word(ctx.R5 + 0x28u);
            // 0205CC6A: R0 = LH [R0 + 0]
            ctx.R0 = Loads.Halfword(ctx.R0);
            // 0205CC6C: R0 = R0 - 0
            {
                var x = ctx.R0;
                var y = 0x00000000u;
                var result = x - y;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = x >= y;
                ctx.V = ((x ^ y) & (x ^ result)) >= 0x80000000u;
            }
            // 0205CC6E: bne 0x0205CC62
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CC62u, true);
                goto Resume0205CC62;
            }
            // 0205CC70: R1, R2, R3, R4, R5, PC = [R13 + 0]..[R13 + 20]
            Resume0205CC70:
            uint pcLoad;
            {
                // The pop reads R1 to R5 and the return PC from the six words at R13, then moves
                // R13 up by 0x18, undoing the entry push.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205CC60u, 1, true);
                var x = ctx.R13;
                var y = 0x00000018u;
                var resultPopLdmia = x + y;
                ctx.R1 = Memory.Read32(x + 0u);
                ctx.R2 = Memory.Read32(x + 4u);
                ctx.R3 = Memory.Read32(x + 8u);
                ctx.R4 = Memory.Read32(x + 12u);
                ctx.R5 = Memory.Read32(x + 16u);
                pcLoad = Memory.Read32(x + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(x, 6, false);
                ctx.R13 = resultPopLdmia;
                Scheduler.Cycles += CPUTiming.JumpCycles(pcLoad, (pcLoad & 1) != 0);
                // A normal return happens when the popped PC equals the entry R14 with bit 0
                // cleared. Otherwise, the three labels checked next can be resumed directly.
                if ((pcLoad & ~1u) != returnTarget)
                {
                    var target = pcLoad & ~1u;
                    if (target == 0x0205CC62u) goto Resume0205CC62;
                    if (target == 0x0205CC68u) goto Resume0205CC68;
                    if (target == 0x0205CC70u) goto Resume0205CC70;
                    // Any other target inside this function cannot be resumed here.
                    if (target - 0x0205CC22u < 0x50u)
                        throw Recomp.JumpError("FUN_0205CC20", 0x0205CC70u, pcLoad);
                    // This is reached for targets outside 0x0205CC22 to 0x0205CC71. The unsigned
                    // subtraction above wraps lower addresses out of that range; for example,
                    // 0x0205CC20 gives 0xFFFFFFFE. The jump is dispatched, and TailJump is then
                    // given the saved LR and the entry return target.
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, pcLoad);
                    Recomp.TailJump(ctx, lr, returnTarget);
                }
            }
            // Sets or clears CPSR bit 5, the Thumb flag, from bit 0 of the popped PC. For example,
            // 0x02001235 sets it and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcLoad & 1u) << 5), 255);
        }
    }
}
