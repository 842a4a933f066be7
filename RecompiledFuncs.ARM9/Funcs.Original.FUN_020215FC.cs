/*
 * Looks up an object by calling FUN_0202073C with the R1 argument and returns 0 if it finds none.
 * Otherwise it calls FUN_02021870 with the R0 argument, the object, two bytes read from it and a
 * 24-byte stack block, and returns whatever FUN_02021870 leaves in R0. The R0, R1 and R2 arguments
 * are kept in R6, R5 and R4 across the first call, which is why those registers are saved in the
 * prologue. Registers, flags and cycles live in ctx, and L0-L2 are also entry points for resuming
 * after an unwinding call.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020215FC(LibRecomp.RecompContext ctx)
            {
                Recomp.NoteEntry(0x020215FC);
                // Caller's return address with bit 0 cleared, compared against the popped return
                // address at each exit.
                uint entryThumb = ctx.R14 & 0xFFFFFFFE;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0202160C)) goto L0;
                    if (Recomp.TakePendingResume(0x02021616)) goto L1;
                    if (Recomp.TakePendingResume(0x0202162E)) goto L2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020215E0, 2, true) + CPUTiming.FetchCycles(0x02021600, 6, true);
                Recomp.NoteBlock(ctx, 0x020215FC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020215FC);
                // Saves R4-R6 and the return address as a 16-byte frame, then reserves 24 bytes
                // for the block passed on the stack to FUN_02021870.
                uint __oldSP1 = ctx.R13;
                uint __newSP1 = __oldSP1 - 16;
                Memory.Write32(__newSP1, ctx.R4);
                Memory.Write32(__newSP1 + 4, ctx.R5);
                Memory.Write32(__newSP1 + 8, ctx.R6);
                Memory.Write32(__newSP1 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__newSP1, 4, true);
                ctx.R13 -= 16;
                ctx.R13 = ctx.R13 - 24;
                // Arguments move into saved registers: R5 = second and R6 = first, and R4 = third
                // through the flag-setting add of 0. R0 gets the second argument for FUN_0202073C.
                ctx.R5 = ctx.R1;
                ctx.R6 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint op0 = ctx.R2;
                uint op1 = (0);
                var res2 = op0 + op1;
                ctx.N = (int)res2 < 0;
                ctx.Z = res2 == 0;
                ctx.C = res2 < op0;
                ctx.V = (int)(((op0 ^ res2) & (op1 ^ res2)) >> 31) != 0;
                ctx.R4 = res2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202073C, true);
                // Return address with bit 0 set; PushActiveCall records it without that bit so an
                // unwind can resume at L0.
                ctx.R14 = 0x0202160D;
                Recomp.PushActiveCall(0x0202160C);
                Funcs.FUN_0202073C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202160C)) return;
L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021600, 2, true);
                uint op3 = ctx.R0;
                uint op4 = (0);
                var res5 = op3 + op4;
                ctx.Z = res5 == 0;
                ctx.C = res5 < op3;
                ctx.V = (int)(((op3 ^ res5) & (op4 ^ res5)) >> 31) != 0;
                ctx.R1 = res5;
                // A zero lookup falls through to the early exit that returns 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02021616, true);
                    goto L1;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021600, 3, true);
                // Drops the 24-byte block, sets R0 = 0 and pops R4-R6 plus the return address.
                ctx.R13 = ctx.R13 + 24;
                uint val = 0;
                ctx.N = (int)val < 0;
                ctx.Z = val == 0;
                ctx.R0 = val;
                uint val6 = ctx.R13;
                uint op7 = val6;
                ctx.R4 = Memory.Read32(op7);
                ctx.R5 = Memory.Read32(op7 + 4);
                ctx.R6 = Memory.Read32(op7 + 8);
                uint op8 = Memory.Read32(op7 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(op7, 4, false);
                ctx.R13 = val6 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(op8, (op8 & 1) != 0);
                if ((op8 & 0xFFFFFFFE) == entryThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op8 & 1u) << 5), 0xFF); return; }
                // L1 at 0x02021616 is the only labelled return target inside this function. Other
                // addresses from 0x020215FE to 0x02021631 raise JumpError, and the rest leave
                // through IndirectJump and TailJump.
                if ((op8 & 0xFFFFFFFE) == 0x02021616) goto L1;
                { if ((op8 & 0xFFFFFFFE) - 0x020215FE < 0x34) throw Recomp.JumpError("FUN_020215FC", 0x02021614, op8); uint indirectLR9 = ctx.R14; Recomp.IndirectJump(ctx, op8); Recomp.TailJump(ctx, indirectLR9, entryThumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op8 & 1u) << 5), 0xFF);
                return;
L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02021600, 5, true) + CPUTiming.FetchCycles(0x02021620, 7, true);
                // Stack block layout: word 0 is the second argument, word 1 the third, and words 2
                // to 5 are zero.
                Memory.Write32(ctx.R13, ctx.R5);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                // R2 and R3 get the bytes at offsets 6 and 5 of the found object, in that order;
                // R1 still holds the object pointer.
                ctx.R2 = Memory.Read8(ctx.R1 + 6);
                ctx.R3 = Memory.Read8(ctx.R1 + 5);
                uint op10 = ctx.R6;
                uint op11 = (0);
                var res12 = op10 + op11;
                ctx.N = (int)res12 < 0;
                ctx.Z = res12 == 0;
                ctx.C = res12 < op10;
                ctx.V = (int)(((op10 ^ res12) & (op11 ^ res12)) >> 31) != 0;
                ctx.R0 = res12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02021870, true);
                ctx.R14 = 0x0202162F;
                Recomp.PushActiveCall(0x0202162E);
                Funcs.FUN_02021870(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202162E)) return;
L2:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02021620, 2, true);
                // R0 is left as FUN_02021870 returned it, so that value goes back to the caller.
                ctx.R13 = ctx.R13 + 24;
                uint val13 = ctx.R13;
                uint op14 = val13;
                ctx.R4 = Memory.Read32(op14);
                ctx.R5 = Memory.Read32(op14 + 4);
                ctx.R6 = Memory.Read32(op14 + 8);
                uint op15 = Memory.Read32(op14 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(op14, 4, false);
                ctx.R13 = val13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(op15, (op15 & 1) != 0);
                if ((op15 & 0xFFFFFFFE) == entryThumb) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op15 & 1u) << 5), 0xFF); return; }
                if ((op15 & 0xFFFFFFFE) == 0x02021616) goto L1;
                { if ((op15 & 0xFFFFFFFE) - 0x020215FE < 0x34) throw Recomp.JumpError("FUN_020215FC", 0x02021630, op15); uint indirectLR16 = ctx.R14; Recomp.IndirectJump(ctx, op15); Recomp.TailJump(ctx, indirectLR16, entryThumb); }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((op15 & 1u) << 5), 0xFF);
            }
        }
    }
}
