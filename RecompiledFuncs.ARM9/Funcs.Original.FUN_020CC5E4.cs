/*
 * Runs the Thumb routine at 0x020CC5E4 on the structure in R0. It stores the R1 pointer at +4,
 * R2's low half at +8, the signed halfword at R1+10 at +10, and two caller stack arguments as
 * bytes at +17 and +18. It then calls FUN_020CBC5C and FUN_0201F8F0. If the +10 value is -1 it
 * calls FUN_020205C8 and FUN_020212AC; otherwise it calls FUN_020205DC and FUN_020212F0. Both
 * paths then call FUN_020CC194, clear bit 0 of the halfword at +20, and pop the saved registers to
 * return.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        public static partial class Original {
            // Address: 0x020CC5E4
            public static void FUN_020CC5E4(RecompContext ctx) {
                Recomp.NoteEntry(0x020CC5E4);
                // Kept without the Thumb bit so the exit can tell a normal return from a popped
                // address that points elsewhere.
                uint returnAddr = ctx.R14 & ~1u;
                // A pending resume enters at the first recorded call site found in this list and
                // skips the prologue, so ctx and the emulated stack must already hold the state of
                // that point; 0x020CC63E enters the -1 branch at its label.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020CC606)) goto resume_20CC606;
                    if (Recomp.TakePendingResume(0x020CC60C)) goto resume_20CC60C;
                    if (Recomp.TakePendingResume(0x020CC61C)) goto resume_20CC61C;
                    if (Recomp.TakePendingResume(0x020CC63C)) goto resume_20CC63C;
                    if (Recomp.TakePendingResume(0x020CC63E)) goto label_20CC63E;
                    if (Recomp.TakePendingResume(0x020CC646)) goto resume_20CC646;
                    if (Recomp.TakePendingResume(0x020CC662)) goto resume_20CC662;
                    if (Recomp.TakePendingResume(0x020CC66E)) goto resume_20CC66E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC5E0, 14, true) + CPUTiming.FetchCycles(0x020CC600, 3, true);
                Recomp.NoteBlock(ctx, 0x020CC5E4);
                // Scheduled events run before the body once the accumulated cycle count reaches
                // the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CC5E4);
                uint sp = ctx.R13;
                // Emulates pushing R1-R7 and LR as eight words from sp-32 to sp-4, lowest register
                // lowest; the R1 and R2 slots later receive the outgoing stack arguments written
                // at [R13] and [R13+4].
                uint addr = sp - 32u;
                Memory.Write32(addr, ctx.R1);
                Memory.Write32(addr + 4u, ctx.R2);
                Memory.Write32(addr + 8u, ctx.R3);
                Memory.Write32(addr + 12u, ctx.R4);
                Memory.Write32(addr + 16u, ctx.R5);
                Memory.Write32(addr + 20u, ctx.R6);
                Memory.Write32(addr + 24u, ctx.R7);
                Memory.Write32(addr + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr, 8, true);
                ctx.R13 -= 32u;
                // R5 holds the structure pointer for the whole body because R0 is reused as
                // argument and result by every call.
                ctx.R5 = ctx.R0;
                // R4 is the offset 10, used first on the R1 structure and later on the structure
                // in R5.
                ctx.R4 = 10u;
                Memory.Write16(ctx.R5 + 8u, (ushort)(ctx.R2));
                ctx.R2 = Loads.SignedHalfword(ctx.R1 + ctx.R4);
                Memory.Write32(ctx.R5 + 4u, ctx.R1);
                ctx.R1 = 0u;
                Memory.Write16(ctx.R5 + 10u, (ushort)(ctx.R2));
                // R2 points at the caller's stack arguments just above the saved registers: the
                // signed halfword at +0 is truncated into byte +17 and the one at +4 into byte
                // +18.
                ctx.R2 = ctx.R13 + 32u;
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                ctx.R6 = 4u;
                // An add of zero acts as a flag-setting move; R7 keeps the incoming R3 until it is
                // passed in R2 to FUN_020CC194.
                var addLhs1 = ctx.R3;
                var addRhs1 = 0u;
                var addResult1 = addLhs1 + addRhs1;
                ctx.N = (int)addResult1 < 0;
                ctx.Z = (uint)(addResult1) == 0;
                ctx.C = (uint)(addResult1) < (uint)(addLhs1);
                ctx.V = (((uint)addLhs1 ^ (uint)addResult1) & ((uint)addRhs1 ^ (uint)addResult1)) >> 31 != 0;
                ctx.R7 = addResult1;
                Memory.Write8((uint)(ctx.R5 + 17u), (byte)(ctx.R1));
                ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R6);
                Memory.Write8((uint)(ctx.R5 + 18u), (byte)(ctx.R1));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CBC5C, true);
                // The return address is the next call site with bit 0 set for Thumb state, and
                // that call site is pushed as the active call while FUN_020CBC5C runs.
                ctx.R14 = 0x020CC607;
                Recomp.PushActiveCall(0x020CC606);
                Funcs.FUN_020CBC5C(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and does not resume at this call site, the rest of
                // the method is skipped.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC606)) return;
                resume_20CC606:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC600, 3, true);
                var addLhs2 = ctx.R5;
                var addRhs2 = 0u;
                var addResult2 = addLhs2 + addRhs2;
                ctx.N = (int)addResult2 < 0;
                ctx.Z = (uint)(addResult2) == 0;
                ctx.C = (uint)(addResult2) < (uint)(addLhs2);
                ctx.V = (((uint)addLhs2 ^ (uint)addResult2) & ((uint)addRhs2 ^ (uint)addResult2)) >> 31 != 0;
                ctx.R0 = addResult2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8F0, true);
                ctx.R14 = 0x020CC60D;
                Recomp.PushActiveCall(0x020CC60C);
                Funcs.FUN_0201F8F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC60C)) return;
                resume_20CC60C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC600, 4, true);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                // R6 is still 4, so R1 becomes 0xFFFFFFFF (-1); because R0 was sign-extended, Z is
                // set only when the halfword at R5+10 is 0xFFFF.
                ctx.R1 = ctx.R6 - 5u;
                var var_Rn = ctx.R0;
                var Operand = ctx.R1;
                var result = var_Rn - Operand;
                ctx.Z = (uint)(result) == 0;
                ctx.C = (uint)(var_Rn) >= (uint)(Operand);
                ctx.V = ((((uint)var_Rn ^ (uint)Operand) & ((uint)var_Rn ^ (uint)result)) >> 31) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC63E, true);
                    goto label_20CC63E;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC600, 4, true);
                // R6 is reused as the offset 8, so FUN_020205DC receives the +10 value in R0 and
                // the +8 value in R1.
                var movValue = 8u;
                ctx.N = (int)movValue < 0;
                ctx.Z = (uint)(movValue) == 0;
                ctx.R6 = movValue;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020205DC, true);
                ctx.R14 = 0x020CC61D;
                Recomp.PushActiveCall(0x020CC61C);
                Funcs.FUN_020205DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC61C)) return;
                resume_20CC61C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC600, 2, true) + CPUTiming.FetchCycles(0x020CC620, 14, true);
                // Builds FUN_020212F0's arguments: R0 the structure, R1 the halfword at +6 of the
                // structure saved at +4, R2 the halfword at the address FUN_020205DC returned, R3
                // that structure's +8 halfword plus the signed byte at +18, and on the stack its
                // +10 halfword and then this structure's +8 value.
                ctx.R3 = Loads.Word(ctx.R5 + 4u);
                ctx.R2 = ctx.R0;
                ctx.R0 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
                ctx.R1 = 6u;
                ctx.R4 = 18u;
                Memory.Write32((uint)(ctx.R13), ctx.R0);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R6);
                Memory.Write32((uint)(ctx.R13 + 4u), ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R6);
                ctx.R4 = ((uint)((sbyte)(Memory.Read8((uint)(ctx.R5 + ctx.R4)))));
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R0 = ctx.R5;
                var addLhs3 = ctx.R3;
                var addRhs3 = ctx.R4;
                var addResult3 = addLhs3 + addRhs3;
                ctx.N = (int)addResult3 < 0;
                ctx.Z = (uint)(addResult3) == 0;
                ctx.C = (uint)(addResult3) < (uint)(addLhs3);
                ctx.V = (((uint)addLhs3 ^ (uint)addResult3) & ((uint)addRhs3 ^ (uint)addResult3)) >> 31 != 0;
                ctx.R3 = addResult3;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020212F0, true);
                ctx.R14 = 0x020CC63D;
                Recomp.PushActiveCall(0x020CC63C);
                Funcs.FUN_020212F0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC63C)) return;
                resume_20CC63C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC620, 1, true);
                // Skips the -1 branch and joins it at 0x020CC662, where both paths call
                // FUN_020CC194.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC662, true);
                goto resume_20CC662;
                label_20CC63E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC620, 1, true) + CPUTiming.FetchCycles(0x020CC640, 3, true);
                // With the +10 value at -1, only the +8 value goes to FUN_020205C8, and
                // FUN_020212AC gets a single stack word instead of two.
                var movValue2 = 8u;
                ctx.N = (int)movValue2 < 0;
                ctx.Z = (uint)(movValue2) == 0;
                ctx.R4 = movValue2;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020205C8, true);
                ctx.R14 = 0x020CC647;
                Recomp.PushActiveCall(0x020CC646);
                Funcs.FUN_020205C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC646)) return;
                resume_20CC646:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC640, 13, true) + CPUTiming.FetchCycles(0x020CC660, 1, true);
                // Same layout as the other branch, except that the one stack word is this
                // structure's +8 value; R4 is set to 18 only to address the signed byte that
                // replaces it.
                ctx.R2 = ctx.R0;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                ctx.R3 = Loads.Word(ctx.R5 + 4u);
                ctx.R1 = 6u;
                Memory.Write32((uint)(ctx.R13), ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
                ctx.R3 = Loads.SignedHalfword(ctx.R3 + ctx.R4);
                ctx.R4 = 18u;
                ctx.R4 = ((uint)((sbyte)(Memory.Read8((uint)(ctx.R5 + ctx.R4)))));
                ctx.R2 = Loads.Halfword(ctx.R2);
                ctx.R0 = ctx.R5;
                var addLhs4 = ctx.R3;
                var addRhs4 = ctx.R4;
                var addResult4 = addLhs4 + addRhs4;
                ctx.N = (int)addResult4 < 0;
                ctx.Z = (uint)(addResult4) == 0;
                ctx.C = (uint)(addResult4) < (uint)(addLhs4);
                ctx.V = (((uint)addLhs4 ^ (uint)addResult4) & ((uint)addRhs4 ^ (uint)addResult4)) >> 31 != 0;
                ctx.R3 = addResult4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020212AC, true);
                ctx.R14 = 0x020CC663;
                Recomp.PushActiveCall(0x020CC662);
                Funcs.FUN_020212AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC662)) return;
                resume_20CC662:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC660, 6, true);
                // Both branches meet here: FUN_020CC194 gets the structure, the signed byte at
                // +17, and in R2 the R3 value kept in R7 since entry.
                ctx.R1 = 17u;
                ctx.R1 = ((uint)((sbyte)(Memory.Read8((uint)(ctx.R5 + ctx.R1)))));
                ctx.R0 = ctx.R5;
                var addLhs5 = ctx.R7;
                var addRhs5 = 0u;
                var addResult5 = addLhs5 + addRhs5;
                ctx.N = (int)addResult5 < 0;
                ctx.Z = (uint)(addResult5) == 0;
                ctx.C = (uint)(addResult5) < (uint)(addLhs5);
                ctx.V = (((uint)addLhs5 ^ (uint)addResult5) & ((uint)addRhs5 ^ (uint)addResult5)) >> 31 != 0;
                ctx.R2 = addResult5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC194, true);
                ctx.R14 = 0x020CC66F;
                Recomp.PushActiveCall(0x020CC66E);
                Funcs.FUN_020CC194(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC66E)) return;
                resume_20CC66E:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CC660, 5, true);
                // Clears only bit 0 of the halfword at +20, so 0x0007 becomes 0x0006; FUN_020CC678
                // sets the same bit.
                ctx.R1 = Loads.Halfword(ctx.R5 + 20u);
                ctx.R0 = 1u;
                var clearedFlags = ctx.R1 & ~ctx.R0;
                ctx.N = (int)clearedFlags < 0;
                ctx.Z = (uint)(clearedFlags) == 0;
                ctx.R1 = clearedFlags;
                Memory.Write16((uint)(ctx.R5 + 20u), (ushort)(ctx.R1));
                var stackPtr = ctx.R13;
                var addr_0 = stackPtr;
                // Pops the eight saved words; R1 and R2 come back as the stack arguments last
                // written to their slots, and the saved LR becomes the return target.
                ctx.R1 = Memory.Read32(addr_0);
                ctx.R2 = Memory.Read32(addr_0 + 4u);
                ctx.R3 = Memory.Read32(addr_0 + 8u);
                ctx.R4 = Memory.Read32(addr_0 + 12u);
                ctx.R5 = Memory.Read32(addr_0 + 16u);
                ctx.R6 = Memory.Read32(addr_0 + 20u);
                ctx.R7 = Memory.Read32(addr_0 + 24u);
                var poppedLr = Memory.Read32(addr_0 + 28u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_0, 8, false);
                ctx.R13 = stackPtr + 32u;
                Scheduler.Cycles += CPUTiming.JumpCycles(poppedLr, (poppedLr & 0x1) != 0);
                // A popped address other than the entry LR is handled as a jump: the two labels
                // listed are followed directly, an address inside this body raises an error, and
                // any other address is run as an indirect jump followed by a tail jump back to the
                // entry return address.
                if ((poppedLr & ~1u) != returnAddr) {
                    switch (poppedLr & ~1u) {
                        case 0x020CC63E: goto label_20CC63E;
                        case 0x020CC662: goto resume_20CC662;
                    }
                    // Unsigned subtraction makes this a range test for 0x020CC5E6 to 0x020CC677:
                    // 0x020CC650 gives 106, below 146, while an address below the start wraps to a
                    // huge value and passes.
                    if ((poppedLr & ~1u) - 0x020CC5E6u < 146u) {
                        throw Recomp.JumpError("FUN_020CC5E4", 0x020CC676, poppedLr);
                    }
                    var lr = ctx.R14;
                    Recomp.IndirectJump(ctx, poppedLr);
                    Recomp.TailJump(ctx, lr, returnAddr);
                }
                // Bit 0 of the popped address picks Thumb (1) or ARM (0), written into CPSR bit 5
                // the way an interworking return would.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((poppedLr & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
