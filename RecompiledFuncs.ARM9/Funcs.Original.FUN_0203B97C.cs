/*
 * Runs a short guest routine that pushes R4 and the link register, copies R0 into R4, calls
 * FUN_020250AC with R0 unchanged and then FUN_0205799C with R0 = R4. It finally returns with R0 =
 * R4 and R4 restored from the stack. Each of the two calls has a resume label after it, which is
 * entered from a pending resume or, during unwinding, when TryResumeAt accepts that site. The
 * entry path charges fetch cycles and may handle scheduler events before touching the stack.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0203B97C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x203B97Cu);
            var __returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // A pending resume for either call site skips the prologue, so the 8-byte frame
                // popped at the end must already be on the stack.
                if (Recomp.TakePendingResume(0x203B984u)) goto resumeL0;
                if (Recomp.TakePendingResume(0x203B98Au)) goto resumeL1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B960u, 2, true) + CPUTiming.FetchCycles(0x203B980u, 2, true);
            Recomp.NoteBlock(ctx, 0x203B97Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x203B97Cu);
            var sp_01 = ctx.R13;
            var _slot_02 = sp_01 - 8u;
            Memory.Write32(_slot_02, ctx.R4);
            Memory.Write32(_slot_02 + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_slot_02, 2, true);
            ctx.R13 = sp_01 - 8u;
            var a_03 = ctx.R0;
            var b_04 = 0u;
            // Adding zero copies R0 to R4 and sets N and Z from it, with C and V always false.
            var r_05 = a_03 + b_04;
            ctx.N = (int)r_05 < 0;
            ctx.Z = r_05 == 0;
            ctx.C = r_05 < a_03;
            ctx.V = ((a_03 ^ r_05) & (b_04 ^ r_05)) >> 31 != 0;
            ctx.R4 = r_05;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20250ACu, true);
            ctx.R14 = 0x203B985u;
            Recomp.PushActiveCall(0x203B984u);
            Funcs.FUN_020250AC(ctx);
            Recomp.PopActiveCall();
            // While unwinding, a site that TryResumeAt rejects makes the routine return with its
            // frame still pushed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B984u)) return;
            resumeL0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x203B980u, 3, true);
            var a_07 = ctx.R4;
            var b_08 = 0u;
            var r_09 = a_07 + b_08;
            ctx.N = (int)r_09 < 0;
            ctx.Z = r_09 == 0;
            ctx.C = r_09 < a_07;
            ctx.V = ((a_07 ^ r_09) & (b_08 ^ r_09)) >> 31 != 0;
            ctx.R0 = r_09;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x205799Cu, true);
            ctx.R14 = 0x203B98Bu;
            Recomp.PushActiveCall(0x203B98Au);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x203B98Au)) return;
            resumeL1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x203B980u, 2, true);
            var a_10 = ctx.R4;
            var b_11 = 0u;
            var r_12 = a_10 + b_11;
            ctx.N = (int)r_12 < 0;
            ctx.Z = r_12 == 0;
            ctx.C = r_12 < a_10;
            ctx.V = ((a_10 ^ r_12) & (b_11 ^ r_12)) >> 31 != 0;
            ctx.R0 = r_12;
            var sp_13 = ctx.R13;
            var addr_14 = sp_13;
            // Pops R4 and the return address from the frame pushed at entry and releases 8 bytes.
            ctx.R4 = Memory.Read32(addr_14);
            var value_17 = Memory.Read32(addr_14 + 4u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_14, 2, false);
            ctx.R13 = sp_13 + 8u;
            Scheduler.Cycles += CPUTiming.JumpCycles(value_17, (value_17 & 1u) != 0);
            if ((value_17 & ~1u) != __returnAddress)
            {
                // Any target from 0x203B97E through 0x203B98D throws, because no label here is
                // accepted as a landing place; lower addresses wrap past the 16-byte bound.
                if (unchecked((value_17 & ~1u) - 0x203B97Eu < 16u)) throw Recomp.JumpError("FUN_0203B97C", 0x203B98Cu, value_17);
                var tailTarget = ctx.R14;
                Recomp.IndirectJump(ctx, value_17);
                Recomp.TailJump(ctx, tailTarget, __returnAddress);
            }
            // The CPSR Thumb bit follows bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((value_17 & 1u) << 5), 255);
        }
    }
}
