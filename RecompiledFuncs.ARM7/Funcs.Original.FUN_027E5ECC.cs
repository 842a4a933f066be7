/*
 * Emulates a guest routine that copies fields of the record R0 points to into the structure at
 * offset 1360 of a pointer kept at a fixed address. It then builds a local record in a 560-byte
 * stack area and passes it to FUN_027E3130. That call's R0 result replaces the structure pointer
 * in R4. The result's halfword at offset 4 decides the flag and optional fields written into the
 * buffer from FUN_038050B8, which FUN_0380506C then receives. Each call can be left early by an
 * unwind and re-entered at its resume label.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_027E5ECC(RecompContext ctx) {
            Recomp.NoteEntry(41836236);
            uint originalReturnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41836272)) goto unwindResume_41836272;
                if (Recomp.TakePendingResume(41836316)) goto unwindResume_41836316;
                if (Recomp.TakePendingResume(41836372)) goto unwindResume_41836372;
                if (Recomp.TakePendingResume(41836388)) goto unwindResume_41836388;
                if (Recomp.TakePendingResume(41836408)) goto unwindResume_41836408;
                if (Recomp.TakePendingResume(41836416)) goto unwindResume_41836416;
                if (Recomp.TakePendingResume(41836472)) goto unwindResume_41836472;
            }
            Scheduler.Cycles += 54L;
            Recomp.NoteBlock(ctx, 41836236);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 41836236);

            // Saves R4–R6 and R14 (16 bytes), then reserves 560 more bytes that hold the local
            // record; the same 560 bytes are released before the pops.
            uint savedSp_41836236 = ctx.R13;
            uint tmp_41836236 = savedSp_41836236 - 16;
            Memory.Write32(tmp_41836236, ctx.R4); tmp_41836236 += 4;
            Memory.Write32(tmp_41836236, ctx.R5); tmp_41836236 += 4;
            Memory.Write32(tmp_41836236, ctx.R6); tmp_41836236 += 4;
            Memory.Write32(tmp_41836236, ctx.R14); tmp_41836236 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836236 - 16, 4);
            ctx.R13 = savedSp_41836236 - 16;
            ctx.R13 = ctx.R13 - 560;
            ctx.R1 = Loads.Word(41836484u);
            ctx.R5 = ctx.R0;
            ctx.R4 = Loads.Word(ctx.R1 + 1360u);
            // FUN_037FE90C gets the argument's offset 4, the structure's offset 162 and the value
            // 6 in R0–R2; the same three-register pattern recurs twice below.
            ctx.R0 = ctx.R5 + 4u;
            ctx.R1 = ctx.R4 + 162u;
            ctx.R2 = 6u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836272u;
            Recomp.PushActiveCall(41836272);
            FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836272)) return;
        unwindResume_41836272:
            Scheduler.Cycles += 90L;
            ctx.R0 = Loads.Word(ctx.R5 + 12u);
            // R6 = 0 survives the next call and then becomes the record's first halfword.
            ctx.R6 = 0u;
            Memory.Write32(ctx.R4 + 168u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 16u);
            // FUN_037FE7CC gets 0, the record base and 48 in R0–R2; the record fields are written
            // only after it returns.
            ctx.R1 = ctx.R13;
            Memory.Write16(ctx.R4 + 172u, (ushort)ctx.R0);
            ctx.R0 = 1u;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R2 = 48u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836316u;
            Recomp.PushActiveCall(41836316);
            FUN_037FE7CC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836316)) return;
        unwindResume_41836316:
            Scheduler.Cycles += 102L;
            Memory.Write16(ctx.R13, (ushort)ctx.R6);
            ctx.R1 = Loads.Word(ctx.R5 + 16u);
            ctx.R6 = 6u;
            Memory.Write16(ctx.R13 + 6u, (ushort)ctx.R1);
            // This reads the halfword at structure offset 492 (256 + 236, split into two adds).
            // The record byte at offset 14 becomes 20 when that halfword is 2, and 10 otherwise.
            ctx.R0 = ctx.R4 + 256u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 236u);
            ctx.R3 = 20u;
            {
                uint cmpLeft = ctx.R0;
                uint cmpRight = 2u;
                uint cmpResult = cmpLeft - cmpRight;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = ((int)(cmpLeft ^ cmpRight) & (int)(cmpLeft ^ cmpResult)) < 0;
            }
            // Only Z from the compare is used; equality with 2 keeps the 20 loaded before it.
            if (!ctx.Z) {
                ctx.R3 = 10u;
            }
            // R6 is now 6 and serves as R2 for both following calls. The first pairs R0 =
            // argument+4 with R1 = record+24, and the second pairs R0 = structure+224 with R1 =
            // record+30.
            ctx.R1 = ctx.R13 + 24u;
            ctx.R2 = ctx.R6;
            ctx.R0 = ctx.R5 + 4u;
            Memory.Write8(ctx.R13 + 14u, (byte)ctx.R3);
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836372u;
            Recomp.PushActiveCall(41836372);
            FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836372)) return;
        unwindResume_41836372:
            Scheduler.Cycles += 16L;
            ctx.R1 = ctx.R13 + 30u;
            ctx.R2 = ctx.R6;
            ctx.R0 = ctx.R4 + 224u;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836388u;
            Recomp.PushActiveCall(41836388);
            FUN_037FE90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836388)) return;
        unwindResume_41836388:
            Scheduler.Cycles += 36L;
            ctx.R2 = Loads.Word(ctx.R5 + 12u);
            ctx.R0 = ctx.R13 + 48u;
            ctx.R1 = ctx.R13;
            // Record offset 44 takes the argument's word at 12, the same value stored earlier at
            // structure offset 168. FUN_027E3130 then gets R0 = record+48 and R1 = record base.
            Memory.Write32(ctx.R13 + 44u, ctx.R2);
            Scheduler.Cycles += 22L;
            ctx.R14 = 41836408u;
            Recomp.PushActiveCall(41836408);
            FUN_027E3130(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836408)) return;
        unwindResume_41836408:
            Scheduler.Cycles += 8L;
            // From here R4 holds FUN_027E3130's result instead of the structure pointer, and every
            // later offset-4 read goes through it.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836416u;
            Recomp.PushActiveCall(41836416);
            FUN_038050B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836416)) return;
        unwindResume_41836416:
            Scheduler.Cycles += 88L;
            ctx.R1 = 18u;
            // The buffer from FUN_038050B8 starts with 18; its second halfword is 1 when the
            // result's halfword at offset 4 is nonzero, and 0 when it is zero.
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            uint testedValue = ctx.R1;
            ctx.Z = testedValue == 0;
            if (ctx.Z) {
                ctx.R1 = 0u;
            }
            if (!ctx.Z) {
                ctx.R1 = 1u;
            }
            Memory.Write16(ctx.R0 + 2u, (ushort)ctx.R1);
            // The halfword is reread and tested again. The three blocks below all depend on this
            // single Z, since nothing between them sets flags, and each charges its cycles only
            // when it runs.
            ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            {
                uint cmpLeft = ctx.R1;
                uint cmpRight = 0u;
                uint cmpResult = cmpLeft - cmpRight;
                ctx.N = (int)cmpResult < 0;
                ctx.Z = cmpResult == 0;
                ctx.C = cmpLeft >= cmpRight;
                ctx.V = ((int)(cmpLeft ^ cmpRight) & (int)(cmpLeft ^ cmpResult)) < 0;
            }
            // For a nonzero value, such as 5, the buffer gets 256 at offset 4 and 5 at offset 6;
            // for zero, those two halfwords are left untouched.
            if (!ctx.Z) {
                ctx.R1 = 256u;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R0 + 4u, (ushort)ctx.R1);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 2L;
                ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
            }
            if (!ctx.Z) {
                Scheduler.Cycles += 14L;
                Memory.Write16(ctx.R0 + 6u, (ushort)ctx.R1);
            }
            Scheduler.Cycles += 4L;
            ctx.R14 = 41836472u;
            Recomp.PushActiveCall(41836472);
            FUN_0380506C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41836472)) return;
        unwindResume_41836472:
            Scheduler.Cycles += 14L;
            // Releasing the 560 bytes first lets the pops read the words saved at entry.
            ctx.R13 = ctx.R13 + 560;

            uint tmp_41836476 = ctx.R13;
            uint savedSp_41836476 = tmp_41836476;
            ctx.R4 = Memory.Read32(tmp_41836476); tmp_41836476 += 4;
            ctx.R5 = Memory.Read32(tmp_41836476); tmp_41836476 += 4;
            ctx.R6 = Memory.Read32(tmp_41836476); tmp_41836476 += 4;
            ctx.R14 = Memory.Read32(tmp_41836476); tmp_41836476 += 4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(savedSp_41836476, 4);
            ctx.R13 = savedSp_41836476 + 16;

            uint targetPC_41836476 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetPC_41836476, (targetPC_41836476 & 1) != 0);
            if ((targetPC_41836476 & ~1u) != originalReturnTarget) {
                // Targets from 41836238 up to 41836483 fall inside this function and raise a jump
                // error; all others are tail-jumped.
                if ((targetPC_41836476 & ~1u) - 41836238u < 246u) {
                    throw Recomp.JumpError("FUN_027E5ECC", 41836480u, targetPC_41836476);
                }
                uint targetReturnAddressOrSpill_41836476 = ctx.R14;
                Recomp.IndirectJump(ctx, targetPC_41836476);
                Recomp.TailJump(ctx, targetReturnAddressOrSpill_41836476, originalReturnTarget);
            }
            // Restores the Thumb state from bit 0 of the popped return address.
            ctx.WriteCPSR(ctx.CPSR & ~((uint)1 << 5) | (ctx.R14 & 1) << 5, 0xff);
        }
    }
}
