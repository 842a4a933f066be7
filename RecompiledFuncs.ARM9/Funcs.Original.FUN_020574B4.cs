/*
 * Runs an emulated Thumb routine that takes an argument in R0, gets a value from FUN_020A532C, and
 * builds a 16-byte stack buffer that holds that value twice and the argument twice. If the value
 * minus one is greater than 1 (signed), FUN_02032D04 is called on the buffer with R1 = 1 and its
 * result is kept in R4; otherwise R4 becomes 0. On both paths FUN_02032D04 is then called on the
 * buffer with R1 = 0, and FUN_02060488 receives that call's R0 with R4 in R1. R4 and the return
 * address are saved on entry and restored at exit, and the routine returns 0.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

using LibRecomp; using LibRecomp.ARM9; using NTRModern.ARM9; using static RecompiledFuncs.ARM9.Funcs;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020574B4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020574B4);
            // Bit 0 of the link register only marks Thumb state, so it is cleared to give the
            // address that the popped return word is compared against at exit.
            uint callerAddr = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the label after the
            // matching call instead of running the prologue again, and each candidate is tried in
            // address order.
            if (Recomp.HasPendingResume)
            {
            if (Recomp.TakePendingResume(0x020574BE)) goto L_020574BE;
            if (Recomp.TakePendingResume(0x020574D6)) goto L_020574D6;
            if (Recomp.TakePendingResume(0x020574DA)) goto L_020574DA;
            if (Recomp.TakePendingResume(0x020574DC)) goto L_020574DC;
            if (Recomp.TakePendingResume(0x020574E4)) goto L_020574E4;
            if (Recomp.TakePendingResume(0x020574EA)) goto L_020574EA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574A0, 5, true);
            Recomp.NoteBlock(ctx, 0x020574B4);
            // Cycle charges build up in Scheduler.Cycles as each block runs, and once they reach
            // Scheduler.NextEvent the pending events are handled before the block body.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020574B4);
            uint V574B4 = ctx.R13;
            uint V574BC = V574B4 - 0x8;
            // This pushes R4 and the return address 8 bytes below the old stack pointer, with R4
            // at the lower word; the two-word store then has SequentialSaving subtracted from the
            // cycle count.
            Memory.Write32(V574BC, ctx.R4);
            Memory.Write32(V574BC + 0x4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V574BC, 2, true);
            ctx.R13 = V574B4 - 0x8;
            // This reserves 16 bytes for a local buffer, so the full frame is 0x18 bytes, and the
            // epilogue undoes it in the same two steps.
            ctx.R13 = ctx.R13 - 0x10;
            uint V574C0 = ctx.R0;
            uint V574C4 = 0x0;
            uint V574C8 = V574C0 + V574C4;
            // Adding zero copies R0 into R4 while setting flags: N and Z follow the value, and C
            // and V always come out clear because the sum equals the operand.
            ctx.N = (int)(V574C8) < 0; ctx.Z = V574C8 == 0; ctx.C = V574C8 < V574C0; ctx.V = (int)(((V574C0 ^ V574C8) & (V574C4 ^ V574C8))) < 0;
            ctx.R4 = V574C8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
            // The return address has bit 0 set so the callee returns in Thumb state. If the callee
            // starts an unwind that cannot resume here, this routine returns at once.
            ctx.R14 = 0x020574BF;
            Recomp.PushActiveCall(0x020574BE);
            FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574BE)) return;
            L_020574BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574A0, 1, true) + CPUTiming.FetchCycles(0x020574C0, 7, true);
            // After these stores, [sp] and [sp+8] hold the value returned by FUN_020A532C, and
            // [sp+4] and [sp+C] hold the incoming argument kept in R4.
            Memory.Write32(ctx.R13 + 0x8, ctx.R0);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R0 - 0x1;
            Memory.Write32(ctx.R13 + 0xC, ctx.R4);
            ctx.R1 = ctx.R13;
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            uint V574E8 = ctx.R0;
            uint V574EC = 0x1;
            uint V574F0 = V574E8 - V574EC;
            // This compares the decremented value with 1, and the branch is taken on signed
            // less-or-equal (Z set, or N differs from V). For example, a returned value of 2 gives
            // R0 = 1, the difference is 0, Z is set and R4 becomes 0; a returned value of 5 gives
            // R0 = 4 and falls through to the call.
            ctx.N = (int)(V574F0) < 0; ctx.Z = V574F0 == 0; ctx.C = V574E8 >= V574EC; ctx.V = (int)(((V574E8 ^ V574EC) & (V574E8 ^ V574F0))) < 0;
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020574DA, true);
                goto L_020574DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574C0, 4, true);
            uint V574F4 = ctx.R1;
            uint V574F8 = 0x0;
            uint V574FC = V574F4 + V574F8;
            // This register copy updates only C and V, and N and Z are set next from the constant
            // 1. FUN_02032D04 therefore gets the buffer address in R0 and 1 in R1.
            ctx.C = V574FC < V574F4; ctx.V = (int)(((V574F4 ^ V574FC) & (V574F8 ^ V574FC))) < 0;
            ctx.R0 = V574FC;
            uint V574FE = 0x1;
            ctx.N = (int)(V574FE) < 0; ctx.Z = V574FE == 0;
            ctx.R1 = V574FE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020574D7;
            Recomp.PushActiveCall(0x020574D6);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574D6)) return;
            L_020574D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574C0, 2, true);
            uint V57500 = ctx.R0;
            uint V57504 = 0x0;
            uint V57508 = V57500 + V57504;
            ctx.C = V57508 < V57500; ctx.V = (int)(((V57500 ^ V57508) & (V57504 ^ V57508))) < 0;
            // The first FUN_02032D04 result replaces the argument in R4, but the argument still
            // sits in the buffer.
            ctx.R4 = V57508;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020574DC, true);
            goto L_020574DC;
            // This point is reached by the signed less-or-equal branch, by a resumed unwind, or
            // when the popped return address lands here.
            L_020574DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574C0, 1, true);
            ctx.R4 = 0x0;
            L_020574DC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574C0, 2, true) + CPUTiming.FetchCycles(0x020574E0, 2, true);
            // This second FUN_02032D04 call uses the same buffer with R1 = 0 and runs on both
            // paths.
            ctx.R0 = ctx.R13;
            uint V57510 = 0x0;
            ctx.N = (int)(V57510) < 0; ctx.Z = V57510 == 0;
            ctx.R1 = V57510;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
            ctx.R14 = 0x020574E5;
            Recomp.PushActiveCall(0x020574E4);
            FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574E4)) return;
            L_020574E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020574E0, 3, true);
            uint V57514 = ctx.R4;
            uint V57518 = 0x0;
            uint V5751C = V57514 + V57518;
            ctx.N = (int)(V5751C) < 0; ctx.Z = V5751C == 0; ctx.C = V5751C < V57514; ctx.V = (int)(((V57514 ^ V5751C) & (V57518 ^ V5751C))) < 0;
            // FUN_02060488 gets whatever R0 the previous call left, with R4 in R1, which is the
            // first FUN_02032D04 result or 0.
            ctx.R1 = V5751C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02060488, true);
            ctx.R14 = 0x020574EB;
            Recomp.PushActiveCall(0x020574EA);
            FUN_02060488(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020574EA)) return;
            L_020574EA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020574E0, 3, true);
            uint V5751E = 0x0;
            ctx.N = (int)(V5751E) < 0; ctx.Z = V5751E == 0;
            ctx.R0 = V5751E;
            // This releases the 16-byte buffer and then pops R4 and the return word, which decides
            // both the jump target and the Thumb bit.
            ctx.R13 = ctx.R13 + 0x10;
            uint V57518_sp = ctx.R13;
            uint V57518_addr = V57518_sp;
            ctx.R4 = Memory.Read32(V57518_addr);
            uint ret = Memory.Read32(V57518_addr + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(V57518_addr, 2, false);
            ctx.R13 = V57518_sp + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(ret, (ret & 1) != 0);
            // A popped return address that differs from the entry LR is handled here. The two
            // in-routine labels are jumped to directly, any other address inside this routine
            // throws, and an outside address is dispatched with IndirectJump followed by TailJump.
            if ((ret & ~1u) != callerAddr)
            {
                switch (ret & ~1u)
                {
                    case 0x020574DA: goto L_020574DA;
                    case 0x020574DC: goto L_020574DC;
                }
                // The unsigned subtraction makes this a single range test: addresses from
                // 0x020574B6 up to but not including 0x020574F0 pass. Anything below 0x020574B6
                // wraps to a huge value and fails.
                if ((ret & ~1u) - 0x020574B6 < 58)
                    throw Recomp.JumpError("FUN_020574B4", 0x020574EE, ret);
                uint V8 = ctx.R14;
                Recomp.IndirectJump(ctx, ret);
                Recomp.TailJump(ctx, V8, callerAddr);
            }
            
            // Copies bit 0 of the return address into the CPSR Thumb bit (bit 5).
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ret & 1) << 5, 0xFF);
        }
    }
}
