/*
 * Runs a short Thumb routine that takes an object address in R0 and keeps it in R5, then calls
 * FUN_02004984 and keeps its result in R4. It stores 1 at +0x64 of the object and calls
 * FUN_02003118 with R0 = 1. Finally it passes the kept result to FUN_02004998 and returns.
 * FUN_02003460 stores 0 at the same offset and calls FUN_02003118 with R0 = 0 instead.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020034DC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020034DCu);
            // The incoming LR loses bit 0 so the return check at the end compares plain addresses.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume skips the prologue and continues after the matching call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020034E4))
                    goto L_020034E4;
                if (Recomp.TakePendingResume(0x020034EE))
                    goto L_020034EE;
                if (Recomp.TakePendingResume(0x020034F4))
                    goto L_020034F4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034C0u, 2, true) + CPUTiming.FetchCycles(0x020034E0u, 2, true);

            Recomp.NoteBlock(ctx, 0x020034DC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020034DC);
            {
                // Pushes R3, R4, R5 and LR as a 16-byte frame and lowers SP by 0x10.
                var temp_r13_4 = ctx.R13;
                Memory.Write32(temp_r13_4 - 0x10, ctx.R3);
                Memory.Write32(temp_r13_4 - 0xC, ctx.R4);
                Memory.Write32(temp_r13_4 - 0x8, ctx.R5);
                Memory.Write32(temp_r13_4 - 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_4 - 0x10, 4, true);
                ctx.R13 = temp_r13_4 - 0x10;
            }

            {
                // The argument moves to R5, a saved register, so it survives the three calls.
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R5 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004984u, false);
            ctx.R14 = 0x020034E5u;
            Recomp.PushActiveCall(0x020034E4);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034E4))
                return;

            L_020034E4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034E0u, 5, true);

            {
                // Only C and V are written here, because the move of 1 right after sets N and Z;
                // with zero added, both C and V end false.
                var lhs = ctx.R0;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R4 = sum;
            }

            {
                // R0 = 1 serves both as the value stored at R5 + 0x64 and as the argument to
                // FUN_02003118.
                var value = 1u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }

            Memory.Write32((uint)(ctx.R5 + 0x64), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003118u, true);
            ctx.R14 = 0x020034EFu;
            Recomp.PushActiveCall(0x020034EE);
            Funcs.FUN_02003118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034EE))
                return;

            L_020034EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020034E0u, 3, true);

            {
                // The FUN_02004984 result kept in R4 becomes the argument to FUN_02004998.
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x020034F5;
            Recomp.PushActiveCall(0x020034F4);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020034F4))
                return;

            L_020034F4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020034E0u, 1, true);

            {
                // Pops R3 to R5 and the saved LR, restoring SP to its entry value.
                var temp_r13_236 = ctx.R13;
                ctx.R3 = Memory.Read32(temp_r13_236);
                ctx.R4 = Memory.Read32(temp_r13_236 + 0x4);
                ctx.R5 = Memory.Read32(temp_r13_236 + 0x8);
                var temp_r15_236 = Memory.Read32(temp_r13_236 + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_236, 4, false);
                ctx.R13 = temp_r13_236 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_236, (temp_r15_236 & 1) != 0);
                // A popped address other than the entry return is checked. An address from
                // 0x020034DE to 0x020034F5 raises a JumpError (for example, 0x020034E8 -
                // 0x020034DE = 0xA < 0x18). Any other address goes through IndirectJump and then
                // TailJump.
                if ((temp_r15_236 & ~1u) != returnAddress)
                {
                    if (((temp_r15_236 & ~1u) - 0x020034DEu) < 0x18u)
                        throw Recomp.JumpError(nameof(FUN_020034DC), 0x020034F4u, temp_r15_236);
                    var lrv_r15 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r15_236);
                    Recomp.TailJump(ctx, lrv_r15, returnAddress);
                }

                {
                    // The Thumb bit, CPSR bit 5, follows bit 0 of R14.
                    var r15Raw = unchecked(ctx.R14);
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15Raw & 1u) << 5, 0xFF);
                }
            }
        }
    }
}
