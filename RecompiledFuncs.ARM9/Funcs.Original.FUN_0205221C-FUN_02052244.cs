/*
 * Two ARM9 routines run against a shared RecompContext and the global Cycles counter, charging
 * timing costs as they go and giving scheduled events a turn when Cycles reaches NextEvent.
 * FUN_0205221C builds a 32-byte stack frame, calls FUN_02058A74 and then a function pointer
 * reached from its first argument, and finally restores the registers it saved. FUN_02052244
 * stores the constant 1 at a fixed offset from a fixed base and returns. Both restore the Thumb
 * bit from the return value and hand unexpected return values to IndirectJump and TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {

        /// <summary>
        /// Entry registers are moved before the calls: R1 into R6, R2 into R7 and R3 into R5.
        /// </summary>
        public static void FUN_0205221C(RecompContext ctx)

        {
            Recomp.NoteEntry(33890844u);
            uint returnTarget = ctx.R14 & ~1u;
            uint poppedTarget = returnTarget;
            // When a pending resume targets one of the two call sites, execution jumps straight
            // past that call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33890860u))
                    goto retaddr_33890860;
                if (Recomp.TakePendingResume(33890882u))
                    goto retaddr_33890882;
            }
            Cycles += CPUTiming.FetchCycles(33890816u, 2, true) + CPUTiming.FetchCycles(33890848u, 6, true);
            Recomp.NoteBlock(ctx, 33890844u);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 33890844u);
            uint sp_0u = ctx.R13;
            // Saves R1–R7 and R14 at offsets 0–28, so the caller's stack arguments start at sp+32.
            uint sp_2u = sp_0u - 32u;
            NTRModern.ARM9.Memory.Write32(sp_2u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(sp_2u + 4u, ctx.R2);
            NTRModern.ARM9.Memory.Write32(sp_2u + 8u, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp_2u + 12u, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp_2u + 16u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp_2u + 20u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp_2u + 24u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(sp_2u + 28u, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(sp_2u, 8, true);
            ctx.R13 = (uint)((sp_0u - 32) & 0xffffffff);
            ctx.R4 = Loads.Word(ctx.R0 + 20u);
            ctx.R6 = ctx.R1;
            ctx.R0 = ctx.R4 + 4u;
            ctx.R7 = ctx.R2;
            uint x_0s = ctx.R3;
            // Adding zero copies R3 into R5 and sets the flags from it: C and V always end up
            // false, and Z is set only when R3 is 0.
            uint v_76s_CN = 0u;
            uint neg_2s = x_0s + v_76s_CN;
            ctx.N = (int)neg_2s < 0;
            ctx.Z = neg_2s == 0u;
            ctx.C = neg_2s < x_0s;
            ctx.V = (int)((x_0s ^ neg_2s) & (v_76s_CN ^ neg_2s)) < 0;
            ctx.R5 = neg_2s;
            Cycles += CPUTiming.JumpCycles(33917556u, true);
            ctx.R14 = 33890861u;
            Recomp.PushActiveCall(33890860u);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            // While unwinding, this returns unless the resume point here can be taken.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890860u))
                return;
retaddr_33890860:
            Cycles += CPUTiming.FetchCycles(33890848u, 10, true) + CPUTiming.FetchCycles(33890880u, 1, true);
            // Copies the caller's first stack word and the entry R3 into frame slots 0 and 4,
            // which serve as stack arguments for the indirect call. When the frame is popped, R1
            // and R2 are loaded from these slots, not restored to their entry values.
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            ctx.R0 = ctx.R4 + 4u;
            ctx.R1 = ctx.R13 + 32u;
            // The call target is read as word(word(R4+24)+8), where R4 was loaded from R0+20 at
            // entry.
            ctx.R4 = Loads.Word(ctx.R4 + 24u);
            // Reads one byte from the caller's stack at sp+36.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 4u);
            ctx.R4 = Loads.Word(ctx.R4 + 8u);
            ctx.R2 = ctx.R6;
            uint x_1s = ctx.R7;
            uint v_9s_CN = 0u;
            uint sum_4s = x_1s + v_9s_CN;
            ctx.N = (int)sum_4s < 0;
            ctx.Z = sum_4s == 0u;
            ctx.C = sum_4s < x_1s;
            ctx.V = (int)((x_1s ^ sum_4s) & (v_9s_CN ^ sum_4s)) < 0;
            ctx.R3 = sum_4s;
            uint jtarget_0s = ctx.R4;
            ctx.R14 = 33890883u;
            Cycles += CPUTiming.JumpCycles(jtarget_0s, (jtarget_0s & 1u) != 0u);
            ctx.R14 = 33890883u;
            Recomp.LookupFunc(jtarget_0s)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33890882u))
                return;
retaddr_33890882:
            while (true)
            {
                Cycles += 1L + CPUTiming.FetchCycles(33890880u, 1, true);
                uint sp_3u = ctx.R13;
                uint sp_4u = sp_3u;
                ctx.R1 = NTRModern.ARM9.Memory.Read32(sp_4u);
                ctx.R2 = NTRModern.ARM9.Memory.Read32(sp_4u + 4u);
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_4u + 8u);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_4u + 12u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_4u + 16u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp_4u + 20u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(sp_4u + 24u);
                uint v_0u = NTRModern.ARM9.Memory.Read32(sp_4u + 28u);
                poppedTarget = v_0u;
                Cycles -= CPUTiming.SequentialSaving(sp_4u, 8, false);
                ctx.R13 = (uint)((sp_3u + 32) & 0xffffffff);
                Cycles += CPUTiming.JumpCycles(v_0u, (v_0u & 1u) != 0u);
                // A popped address equal to the entry return address ends the loop, and the
                // routine returns normally.
                if ((v_0u & ~1u) != returnTarget)
                {
                    if ((v_0u & ~1u) == 33890882u)
                        continue;
                    // The unsigned subtraction acts as a range check. Values from 33890846 to
                    // 33890883 give a result below 38 and throw. For example, 33890845 wraps to
                    // 0xFFFFFFFF and passes on to IndirectJump.
                    if ((uint)((v_0u & ~1u) - 33890846u) < 38u)
                        throw Recomp.JumpError("FUN_0205221C", 33890882u, v_0u);
                    uint returnRA = ctx.R14;
                    Recomp.IndirectJump(ctx, v_0u);
                    Recomp.TailJump(ctx, returnRA, returnTarget);
                }
                break;
            }
            // Bit 5 of the CPSR (the T bit) is set from bit 0 of the popped target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((poppedTarget >> 0) & 1u) << 5), 0xff);
        }

        public static void FUN_02052244(RecompContext ctx)

        {
            Recomp.NoteEntry(33890884u);
            uint returnTarget = ctx.R14 & ~1u;
            Cycles += CPUTiming.FetchCycles(33890880u, 4, true);
            Recomp.NoteBlock(ctx, 33890884u);
            if (Cycles >= NextEvent)
                Recomp.HandleEvents(ctx, 33890884u);
            Cycles += CPUTiming.ReadWordCycles(33890892u);
            ctx.R0 = 34809040u;
            uint neg_0s = 1u;
            ctx.N = (int)neg_0s < 0;
            ctx.Z = neg_0s == 0u;
            // Because the value is 1, both N and Z come out false.
            ctx.R1 = neg_0s;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 56u, ctx.R1);
            uint jtarget_2s = ctx.R14;
            Cycles += CPUTiming.JumpCycles(jtarget_2s, (jtarget_2s & 1u) != 0u);
            if ((jtarget_2s & ~1u) != returnTarget)
            {
                // Return targets from 33890886 to 33890895 fall inside this routine and raise a
                // jump error.
                if ((uint)((jtarget_2s & ~1u) - 33890886u) < 10u)
                    throw Recomp.JumpError("FUN_02052244", 33890890u, jtarget_2s);
                uint returnRA_0 = ctx.R14;
                Recomp.IndirectJump(ctx, jtarget_2s);
                Recomp.TailJump(ctx, returnRA_0, returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((ctx.R14 >> 0) & 1u) << 5), 0xff);
        }
    }
}
