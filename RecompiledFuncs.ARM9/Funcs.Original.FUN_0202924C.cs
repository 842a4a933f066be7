/*
 * Makes six calls in a fixed order: FUN_02008318, FUN_0200835C, FUN_020083D8, FUN_02008478,
 * FUN_02008760 and FUN_02008770. Each call gets its own argument registers. Afterwards the routine
 * writes word and halfword fields relative to 0x2129198 and returns. R4, R5, R6 and the return
 * address are kept in a 16-byte frame. R4, R5 and R6 also carry values set before the later calls
 * into the final stores. The return point of each call is a resume point, so an interrupted run
 * can continue after any one of them.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0202924C(RecompContext ctx) {
            Recomp.NoteEntry(0x202924Cu);
            var retTaggedAddr = ctx.R14 & ~1u;
            // resumeStage counts the calls already finished. A resume at 0x2029270 sets it to 4,
            // so the first four blocks are skipped and execution continues with the call to
            // FUN_02008760.
            var resumeStage = 0;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x2029252u))
                    resumeStage = 1;
                else if (Recomp.TakePendingResume(0x202925Au))
                    resumeStage = 2;
                else if (Recomp.TakePendingResume(0x2029260u))
                    resumeStage = 3;
                else if (Recomp.TakePendingResume(0x2029270u))
                    resumeStage = 4;
                else if (Recomp.TakePendingResume(0x2029278u))
                    resumeStage = 5;
                else if (Recomp.TakePendingResume(0x202927Eu))
                    resumeStage = 6;
            }
            // Only a fresh entry charges the entry fetch, handles due events and pushes the frame.
            if (resumeStage < 1) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029240u, 3, true);

                Recomp.NoteBlock(ctx, 0x202924Cu);
                if ((Scheduler.Cycles >= Scheduler.NextEvent))
                    Recomp.HandleEvents(ctx, 0x202924Cu);

                var r13_22 = ctx.R13;
                var localAddr69 = (r13_22 - 16u);
                Memory.Write32(localAddr69, ctx.R4);
                Memory.Write32(localAddr69 + 4u, ctx.R5);
                Memory.Write32(localAddr69 + 8u, ctx.R6);
                Memory.Write32(localAddr69 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr69, 4, true);
                ctx.R13 = r13_22 - 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2008318u, true);
                ctx.R14 = 0x2029253u;
                Recomp.PushActiveCall(0x2029252u);
                // FUN_02008318 receives the caller's R0 to R3 unchanged.
                Funcs.FUN_02008318(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029252u))
                    return;
            }
            if (resumeStage < 2) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029240u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20292A0u);
                ctx.R4 = 0x21291C0u;
                // R0 is set to R4 + 0 with add-style flags; 0x21291C0 + 0 leaves N, Z, C and V all
                // clear.
                var tmp = ctx.R4;
                var op2_11 = 0u;
                var result = tmp + op2_11;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < tmp;
                ctx.V = (((tmp ^ result) & (op2_11 ^ result)) >> 31) != 0;
                ctx.R0 = result;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x200835Cu, true);
                ctx.R14 = 0x202925Bu;
                Recomp.PushActiveCall(0x202925Au);
                Funcs.FUN_0200835C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202925Au))
                    return;
            }
            if (resumeStage < 3) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029240u, 3, true);
                // R4 is read from ctx here, so after a resume at stage 2 the value comes from the
                // restored state.
                var tmp2 = ctx.R4;
                var op2_17 = 0u;
                var result2 = tmp2 + op2_17;
                ctx.N = (int)result2 < 0;
                ctx.Z = result2 == 0;
                ctx.C = result2 < tmp2;
                ctx.V = (((tmp2 ^ result2) & (op2_17 ^ result2)) >> 31) != 0;
                ctx.R0 = result2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20083D8u, true);
                ctx.R14 = 0x2029261u;
                Recomp.PushActiveCall(0x2029260u);
                Funcs.FUN_020083D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029260u))
                    return;
            }
            if (resumeStage < 4) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029260u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20292A4u);
                // The call receives R0 = 0, R1 = 4, R2 = 0x21291D8 and R3 = 16. R5 = 0 and R4 = 4
                // are also set here, and the final stores read them again.
                ctx.R2 = 0x21291D8u;
                ctx.R0 = 0u;
                ctx.R1 = 4u;
                ctx.R3 = 16u;
                ctx.R5 = 0u;
                var newR4 = 4u;
                ctx.N = (int)newR4 < 0;
                ctx.Z = newR4 == 0;
                ctx.R4 = newR4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2008478u, true);
                ctx.R14 = 0x2029271u;
                Recomp.PushActiveCall(0x2029270u);
                Funcs.FUN_02008478(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029270u))
                    return;
            }
            if (resumeStage < 5) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029260u, 4, true);
                ctx.R0 = 2u;
                // R6 = 2 is kept for the halfword lookup after the last call.
                var newR6 = 2u;
                ctx.N = (int)newR6 < 0;
                ctx.Z = newR6 == 0;
                ctx.R6 = newR6;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2008760u, true);
                ctx.R14 = 0x2029279u;
                Recomp.PushActiveCall(0x2029278u);
                Funcs.FUN_02008760(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2029278u))
                    return;
            }
            if (resumeStage < 6) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2029260u, 3, true);
                var newR0 = 2u;
                ctx.N = (int)newR0 < 0;
                ctx.Z = newR0 == 0;
                ctx.R0 = newR0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2008770u, true);
                ctx.R14 = 0x202927Fu;
                Recomp.PushActiveCall(0x202927Eu);
                Funcs.FUN_02008770(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x202927Eu))
                    return;
            }
            // After the last call, this charges one cycle plus the fetches of the remaining
            // straight-line code.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x2029260u, 1, true) + CPUTiming.FetchCycles(0x2029280u, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20292A8u);
            ctx.R1 = 0x2129198u;
            var op2_39 = 30u;
            ctx.N = (int)op2_39 < 0;
            ctx.Z = op2_39 == 0;
            ctx.R0 = op2_39;
            // R5, set to 0 before the fourth call, is written as a word to offsets 24, 36, 32, 20
            // and 16.
            Memory.Write32(ctx.R1 + 24u, ctx.R5);
            Memory.Write32(ctx.R1 + 36u, ctx.R5);
            Memory.Write32(ctx.R1 + 32u, ctx.R5);
            Memory.Write32(ctx.R1 + 20u, ctx.R5);
            Memory.Write32(ctx.R1 + 16u, ctx.R5);
            // Offset +10 gets the low half of R4, and +30 gets the low half of R5.
            Memory.Write16(ctx.R1 + 10u, (ushort)ctx.R4);
            Memory.Write16(ctx.R1 + 30u, ((ushort)ctx.R5));
            // R0 is 30, so this reads back the halfword just stored at +30, sign-extends it, and
            // copies it to +28.
            ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
            Memory.Write16(ctx.R1 + 28u, ((ushort)ctx.R0));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20292ACu);
            ctx.R0 = 0x20FAC9Cu;
            // This reads the signed halfword at 0x20FAC9C + R4; when R4 is still 4, it reads
            // 0x20FACA0 and the result goes to +12.
            ctx.R2 = Loads.SignedHalfword(ctx.R0 + ctx.R4);
            Memory.Write16(ctx.R1 + 12u, ((ushort)ctx.R2));
            // The same lookup uses R6; when R6 is still 2, the halfword at 0x20FAC9E goes to +14.
            ctx.R0 = Loads.SignedHalfword(ctx.R0 + ctx.R6);
            Memory.Write16(ctx.R1 + 14u, ((ushort)ctx.R0));
            var r13_24 = ctx.R13;
            var localAddr133 = r13_24;
            // R4, R5 and R6 are restored from the frame, and its fourth word supplies the return
            // target.
            ctx.R4 = Memory.Read32(localAddr133);
            ctx.R5 = Memory.Read32(localAddr133 + 4u);
            ctx.R6 = Memory.Read32(localAddr133 + 8u);
            var currentInstructionTargetAddr120 = Memory.Read32(localAddr133 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(localAddr133, 4, false);
            ctx.R13 = r13_24 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(currentInstructionTargetAddr120, (currentInstructionTargetAddr120 & 1) != 0);
            if ((currentInstructionTargetAddr120 & ~1u) != retTaggedAddr) {
                // Targets from 0x202924E to 0x20292AF lie inside this routine and throw a jump
                // error.
                if ((currentInstructionTargetAddr120 & ~1u) - 0x202924Eu < 98u)
                    throw Recomp.JumpError("FUN_0202924C", 0x202929Eu, currentInstructionTargetAddr120);
                var retAfterJump = ctx.R14;
                Recomp.IndirectJump(ctx, currentInstructionTargetAddr120);
                Recomp.TailJump(ctx, retAfterJump, retTaggedAddr);
            }
            // Both the normal return and the tail-jump path reach this line.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((currentInstructionTargetAddr120 & 1u) << 5), 0xFF);
        }
    }
}
