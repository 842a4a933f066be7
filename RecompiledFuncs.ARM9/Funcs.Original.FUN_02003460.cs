/*
 * Runs one Thumb routine of the emulated ARM9 program against the register file in ctx, keeping
 * the guest stack, the flags and the scheduler's cycle count in step as it goes. The argument in
 * R0 is held in R5, and FUN_02004984 is called first; its R0 result is kept in R6 until it is
 * handed to FUN_02004998 just before return. An object pointer is fetched through the word at
 * 0x02113A84 + 8. When the argument is non-zero it is stored at +0x78 of that object and
 * FUN_02002FD8 runs; either way +0x64 is then cleared and FUN_02003118 is called with R0 = 0.
 * Pending resumes and unwinding let execution re-enter, or leave, at the point after any of the
 * four calls.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02003460(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02003460u);
            // Bit 0 of the incoming link register only marks the caller's instruction set, so it
            // is cleared here; the popped return value is compared against this plain address at
            // the end.
            uint returnAddress = ctx.R14 & ~1u;
            // When a resume is pending, entry skips the prologue and continues at the label after
            // the matching call, so the push below is not repeated.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02003468))
                    goto L_02003468;
                if (Recomp.TakePendingResume(0x0200347E))
                    goto L_0200347E;
                if (Recomp.TakePendingResume(0x02003486))
                    goto L_02003486;
                if (Recomp.TakePendingResume(0x0200348C))
                    goto L_0200348C;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003460u, 4, true);

            Recomp.NoteBlock(ctx, 0x02003460);
            // Once the accumulated cycle count reaches NextEvent, pending scheduler events are
            // serviced before the block runs.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02003460);
            {
                // Pushes R4, R5, R6 and LR as one 16-byte frame, with the lowest register at the
                // lowest address, then drops SP by 0x10; the pop at the end reads them back in the
                // same order.
                var temp_r13_4 = ctx.R13;
                Memory.Write32(temp_r13_4 - 0x10, ctx.R4);
                Memory.Write32(temp_r13_4 - 0xC, ctx.R5);
                Memory.Write32(temp_r13_4 - 0x8, ctx.R6);
                Memory.Write32(temp_r13_4 - 0x4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_4 - 0x10, 4, true);
                ctx.R13 = temp_r13_4 - 0x10;
            }

            {
                // Adding zero copies R0 into R5 and sets the flags from that value. C and V always
                // end false, and N and Z describe the value, so R0 = 0x80000000 gives N = 1 and Z
                // = 0.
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
            // The return address has bit 0 set, so the callee comes back in Thumb state to
            // 0x02003468.
            ctx.R14 = 0x02003469u;
            Recomp.PushActiveCall(0x02003468);
            Funcs.FUN_02004984(ctx);
            Recomp.PopActiveCall();
            // After an unwind from the callee, this frame continues only if TryResumeAt accepts
            // 0x02003468; otherwise it returns at once and leaves the unwind to outer frames.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003468))
                return;

            L_02003468:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003460u, 6, true);

            // R6 is one of the pushed registers, so the callee result kept here survives the later
            // calls.
            ctx.R6 = ctx.R0;
            // Timing is charged for a word read at 0x02003490, while the constant itself is set
            // directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02003490u);
            ctx.R0 = 0x02113A84u;
            {
                // Compares the saved argument with zero. The load that follows leaves the flags
                // untouched, so the branch below still tests the argument.
                var lhs = ctx.R5;
                var rhs = 0u;
                var diff = lhs - rhs;
                ctx.Z = diff == 0;
                ctx.C = lhs >= rhs;
                ctx.V = (((lhs ^ rhs) & (lhs ^ diff)) >> 31) != 0;
                ctx.R0 = Loads.Word(ctx.R0 + 8);
            }

            // R4 is loaded before the branch, so both paths reach the store at R4 + 0x64 with the
            // same object.
            ctx.R4 = Loads.Word(ctx.R0);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200347Eu, true);
                goto L_0200347E;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003460u, 5, true);

            // FUN_02002FD8 receives the argument in R0 and the object in R1.
            ctx.R0 = ctx.R5;
            {
                var lhs = ctx.R4;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R1 = sum;
            }

            Memory.Write32((uint)(ctx.R4 + 0x78), ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02002FD8u, true);
            ctx.R14 = 0x0200347Fu;
            Recomp.PushActiveCall(0x0200347E);
            Funcs.FUN_02002FD8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200347E))
                return;

            L_0200347E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003460u, 1, true) + CPUTiming.FetchCycles(0x02003480u, 3, true);

            {
                // Clears R0, so +0x64 of the object is zeroed and FUN_02003118 always receives R0
                // = 0 here.
                var value = 0u;
                ctx.N = (int)value < 0;
                ctx.Z = value == 0;
                ctx.R0 = value;
            }

            Memory.Write32((uint)(ctx.R4 + 0x64), ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02003118u, true);
            ctx.R14 = 0x02003487u;
            Recomp.PushActiveCall(0x02003486);
            Funcs.FUN_02003118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02003486))
                return;

            L_02003486:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02003480u, 3, true);

            {
                // The value kept from FUN_02004984 becomes R0 for FUN_02004998.
                var lhs = ctx.R6;
                var rhs = 0u;
                var sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (((lhs ^ sum) & (rhs ^ sum)) >> 31) != 0;
                ctx.R0 = sum;
            }

            Scheduler.Cycles += CPUTiming.JumpCycles(0x02004998u, false);
            ctx.R14 = 0x0200348D;
            Recomp.PushActiveCall(0x0200348C);
            Funcs.FUN_02004998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0200348C))
                return;

            L_0200348C:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02003480u, 1, true);

            {
                // Pops R4 to R6 and the saved LR, restoring the caller's registers, and raises SP
                // by 0x10.
                var temp_r13_235 = ctx.R13;
                ctx.R4 = Memory.Read32(temp_r13_235);
                ctx.R5 = Memory.Read32(temp_r13_235 + 0x4);
                ctx.R6 = Memory.Read32(temp_r13_235 + 0x8);
                var temp_r15_235 = Memory.Read32(temp_r13_235 + 0xC);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r13_235, 4, false);
                ctx.R13 = temp_r13_235 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(temp_r15_235, (temp_r15_235 & 1) != 0);
                // A popped address other than the entry return address is routed elsewhere.
                // 0x0200347E re-enters this routine. Any other address from 0x02003462 to
                // 0x02003493 raises a JumpError (for example, 0x02003470 - 0x02003462 = 0xE <
                // 0x32). Because the subtraction is unsigned, addresses below 0x02003462 wrap to
                // large values and fail the range test; these and all other outside addresses run
                // through IndirectJump and then TailJump.
                if ((temp_r15_235 & ~1u) != returnAddress)
                {
                    if ((temp_r15_235 & ~1u) == 0x0200347Eu)
                        goto L_0200347E;
                    if (((temp_r15_235 & ~1u) - 0x02003462u) < 0x32u)
                        throw Recomp.JumpError(nameof(FUN_02003460), 0x0200348Cu, temp_r15_235);
                    var lrv_r15 = ctx.R14;
                    Recomp.IndirectJump(ctx, temp_r15_235);
                    Recomp.TailJump(ctx, lrv_r15, returnAddress);
                }

                {
                    var r15Raw = unchecked(temp_r15_235);
                    // The Thumb bit, CPSR bit 5, is set from bit 0 of the popped address, so a
                    // return to an odd address stays in Thumb state.
                    ctx.WriteCPSR(ctx.CPSR & ~0x20u | (r15Raw & 1u) << 5, 0xFF);
                }
            }
        }
    }
}
