/*
 * Runs one guest Thumb routine on the structure whose address arrives in R0. If the halfword at
 * offset 0x78 is not 0xFFFF it goes straight to the epilogue. Otherwise it clears bit 2 of the
 * word at 0x68, zeroes the halfword at 0x90, calls FUN_020C4B80, FUN_020247D8 and FUN_020950E4 in
 * turn, and, if bit 5 of the word at 0x68 is then clear, stores 6 at 0x96 and calls FUN_020A3B2C.
 * Guest registers and flags live in the shared RecompContext, and every step adds its cost to
 * Scheduler.Cycles. Each call is followed by an unwinding check, so a suspended run can re-enter
 * later through the resume table at the top.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_020A3D38(RecompContext ctx) {
            uint t2;
            Recomp.NoteEntry(0x020A3D38);
            // Caller's return address with the Thumb bit stripped; the epilogue compares the
            // popped return address with it to tell an ordinary return from any other jump.
            var nextFunc = ctx.R14 & ~1u;
            // When re-entering after an unwind, each taken resume address jumps straight to its
            // label and skips the prologue, so the registers and stack must already hold the state
            // from the suspended run.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020A3D4A)) goto resume;
                if (Recomp.TakePendingResume(0x020A3D4C)) goto loc_020A3D4C;
                if (Recomp.TakePendingResume(0x020A3D62)) goto resume_1;
                if (Recomp.TakePendingResume(0x020A3D74)) goto resume_2;
                if (Recomp.TakePendingResume(0x020A3D80)) goto loc_020A3D80;
                if (Recomp.TakePendingResume(0x020A3D8C)) goto loc_020A3D8C;
                if (Recomp.TakePendingResume(0x020A3DAC)) goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D20, 4, true) + CPUTiming.FetchCycles(0x020A3D40, 3, true);
            Recomp.NoteBlock(ctx, 0x020A3D38);
            // Pending scheduler events are serviced once the accumulated cycles reach the next
            // event time, before any guest state changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020A3D38);
            uint sp = ctx.R13;
            unchecked {
                // Emulates a push of R2–R6 and LR into 24 bytes. The slots for R2 and R3 at [sp]
                // and [sp+4] are reused later as outgoing stack arguments.
                uint t0 = sp - 24;
                Memory.Write32(t0 + 0, ctx.R2);
                Memory.Write32(t0 + 4, ctx.R3);
                Memory.Write32(t0 + 8, ctx.R4);
                Memory.Write32(t0 + 12, ctx.R5);
                Memory.Write32(t0 + 16, ctx.R6);
                Memory.Write32(t0 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t0, 6, true);
                ctx.R13 = sp - 24;
            }
            // R5 holds the structure pointer for the rest of the routine; R0 is overwritten by
            // each call's arguments.
            ctx.R5 = ctx.R0;
            unchecked {
                ctx.R0 = ctx.R0 + 0x00000078;
            }
            ctx.R1 = Loads.Halfword(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A3DB0);
            ctx.R0 = 0x0000FFFF;
            unchecked {
                // Only Z is needed here: R0 becomes 1 when the halfword equals 0xFFFF and 0
                // otherwise.
                uint t0 = ctx.R1 - ctx.R0;
                ctx.Z = t0 == 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3D4A, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D40, 2, true);
                ctx.R0 = 0x00000001;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3D4C, true);
                goto loc_020A3D4C;
            }
        resume:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D40, 1, true);
            ctx.R0 = 0x00000000;
        loc_020A3D4C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D40, 2, true);
            unchecked {
                uint t0 = ctx.R0;
                uint t1 = 0x00000000;
                t2 = t0 - t1;
                ctx.N = (int)(t2) < 0;
                ctx.Z = t2 == 0;
                ctx.C = t0 >= t1;
                ctx.V = (int)((t0 ^ t1) & (t0 ^ t2)) < 0;
            }
            // A zero R0 (halfword not 0xFFFF) skips all the work and goes to the epilogue.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3DAC, true);
                goto resume_3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D40, 8, true) + CPUTiming.FetchCycles(0x020A3D60, 1, true);
            ctx.R1 = Loads.Word(ctx.R5 + 0x00000068);
            ctx.R0 = 0x00000004;
            unchecked {
                // Clears bit 2 of the word at 0x68; for example 0x2C becomes 0x28, and the result
                // is written back in place.
                ctx.R1 = ctx.R1 & ~ctx.R0;
            }
            Memory.Write32(ctx.R5 + 0x00000068, ctx.R1);
            unchecked {
                uint t0 = ctx.R5;
                uint t1 = 0x00000000;
                t2 = t0 + t1;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            ctx.R1 = 0x00000001;
            // R4 starts as 1 and is cleared only if bit 5 of the word at 0x68 is found clear after
            // the three calls.
            ctx.R4 = 0x00000001;
            unchecked {
                uint t0 = ctx.R4;
                ctx.N = (int)(t0) < 0;
                ctx.Z = t0 == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C4B80, true);
            // Return address with bit 0 set so the callee returns in Thumb state.
            ctx.R14 = 0x020A3D63;
            // 34225506 is 0x020A3D62 in decimal, the same address TryResumeAt checks two lines
            // below.
            Recomp.PushActiveCall(34225506);
            Funcs.FUN_020C4B80(ctx);Recomp.PopActiveCall();
            // While unwinding, the routine returns at once unless this call site is the one being
            // resumed.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3D62)) return;
        resume_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D60, 9, true);
            ctx.R0 = ctx.R5;
            // R6 stays 0 and supplies both the halfword stored at 0x90 and the later zero copied
            // into R4.
            ctx.R6 = 0x00000000;
            unchecked {
                ctx.R0 = ctx.R0 + 0x00000090;
            }
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            unchecked {
                uint t0 = ctx.R5;
                uint t1 = 0x00000000;
                t2 = t0 + t1;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R0 = t2;
            }
            ctx.R1 = 0x00000002;
            ctx.R2 = 0x00000000;
            unchecked {
                uint t0 = ctx.R2;
                ctx.N = (int)(t0) < 0;
                ctx.Z = t0 == 0;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020247D8, true);
            ctx.R14 = 0x020A3D75;
            Recomp.PushActiveCall(34225524);
            Funcs.FUN_020247D8(ctx);Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3D74)) return;
        resume_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D60, 6, true);
            ctx.R1 = 0x00000046;
            // 0x46 shifted left by 2 is 0x118, so FUN_020950E4 gets the structure in R0 and the
            // address R5 + 0x118 in R1.
            ctx.R1 = (uint) ((int) ctx.R1 << 0x02);
            ctx.R0 = ctx.R5;
            unchecked {
                uint t0 = ctx.R5;
                uint t1 = ctx.R1;
                t2 = t0 + t1;
                ctx.N = (int)(t2) < 0;
                ctx.Z = t2 == 0;
                ctx.C = t2 < t0;
                ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                ctx.R1 = t2;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020950E4, true);
            ctx.R14 = 0x020A3D81;
            Recomp.PushActiveCall(34225536);
            Funcs.FUN_020950E4(ctx);Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3D80)) return;
        loc_020A3D80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D80, 5, true);
            ctx.R0 = Loads.Word(ctx.R5 + 0x00000068);
            // Shifting left 26 then right 31 isolates bit 5 of the word. For example, 0x20 becomes
            // 0x80000000 and then 1.
            ctx.R0 = (uint) ((int) ctx.R0 << 0x1A);
            ctx.R0 = ctx.R0 >> 0x1F;
            unchecked {
                uint t0 = ctx.R0;
                uint t1 = 0x00000001;
                t2 = t0 - t1;
                ctx.Z = t2 == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3D8C, true);
                goto loc_020A3D8C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D80, 1, true);
            // Bit 5 was clear, so R4 takes R6's 0 and the FUN_020A3B2C path below runs.
            ctx.R4 = ctx.R6;
        loc_020A3D8C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D80, 2, true);
            unchecked {
                uint t0 = ctx.R4;
                uint t1 = 0x00000000;
                t2 = t0 - t1;
                ctx.N = (int)(t2) < 0;
                ctx.Z = t2 == 0;
                ctx.C = t0 >= t1;
                ctx.V = (int)((t0 ^ t1) & (t0 ^ t2)) < 0;
            }
            // A nonzero R4 (bit 5 set) skips the final call.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3DAC, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020A3D80, 8, true) + CPUTiming.FetchCycles(0x020A3DA0, 6, true);
                ctx.R0 = ctx.R5;
                unchecked {
                    ctx.R0 = ctx.R0 + 0x00000096;
                }
                ctx.R1 = 0x00000006;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R2 = 0x00000000;
                // Stores 0 and 1 into the two stack slots that held the saved R2 and R3. The
                // epilogue therefore restores R2 as 0 and R3 as 1 on this path.
                Memory.Write32(ctx.R13, ctx.R2);
                ctx.R3 = 0x00000001;
                Memory.Write32(ctx.R13 + 4, ctx.R3);
                ctx.R1 = 0x00000096;
                unchecked {
                    // Reads back the value 6 just stored at 0x96, sign-extended, as the second
                    // argument.
                    ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                    uint t0 = ctx.R5;
                    uint t1 = 0x00000000;
                    t2 = t0 + t1;
                    ctx.V = (int)((t0 ^ t2) & (t1 ^ t2)) < 0;
                    ctx.R0 = t2;
                    // R3 becomes 1 << 12 = 0x1000. C takes bit 20 of the old R3, which is 0 for
                    // the value 1.
                    uint t3 = ctx.R3 << 12;
                    ctx.N = (int)(t3) < 0;
                    ctx.Z = t3 == 0;
                    ctx.C = ((ctx.R3 & 0x00100000) != 0);
                    ctx.R3 = t3;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A3B2C, true);
                ctx.R14 = 0x020A3DAD;
                Recomp.PushActiveCall(34225580);
                Funcs.FUN_020A3B2C(ctx);Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A3DAC)) return;
            }
        resume_3:
            do {
                // The extra cycle covers the internal step of the multi-register load.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A3DA0, 1, true);
                uint t0 = ctx.R13;
                unchecked {
                    uint t1 = t0;
                    ctx.R2 = Memory.Read32(t1);
                    ctx.R3 = Memory.Read32(t1 + 4);
                    ctx.R4 = Memory.Read32(t1 + 8);
                    ctx.R5 = Memory.Read32(t1 + 12);
                    ctx.R6 = Memory.Read32(t1 + 16);
                    // The sixth slot holds the pushed LR, which becomes the jump target.
                    t2 = Memory.Read32(t1 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1, 6, false);
                    ctx.R13 = t0 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t2, (t2 & 1) != 0);
                    // A target equal to the caller's return address is an ordinary return and
                    // leaves the loop to set the T bit.
                    if ((t2 & ~1u) == nextFunc) break;
                    // Targets that match a label in this routine continue there directly.
                    switch (t2 & ~1u) {
                        case 0x020A3D4A: goto resume;
                        case 0x020A3D4C: goto loc_020A3D4C;
                        case 0x020A3D8C: goto loc_020A3D8C;
                        case 0x020A3DAC: goto resume_3;
                    }
                    // Any other target from 0x020A3D3A to 0x020A3DB3 lies inside this routine but
                    // has no label, so it is raised as a jump error.
                    if ((t2 & ~1u) - 0x020A3D3A < 0x7A) throw Recomp.JumpError("FUN_020A3D38", 0x020A3DAC, t2);
                    uint ret = ctx.R14;
                    // Targets outside the routine are run indirectly, and TailJump then uses the
                    // R14 saved just before.
                    Recomp.IndirectJump(ctx, t2);
                    Recomp.TailJump(ctx, ret, nextFunc);
                }
            } while (false);
            // The T bit (CPSR bit 5) is taken from bit 0 of the return address, so execution
            // returns in the state that address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((t2 & 1) << 5), 255);
            return;
        }
    }
}
