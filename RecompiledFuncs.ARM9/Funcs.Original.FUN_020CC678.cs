/*
 * Runs the Thumb routine at 0x020CC678 on the structure in R0 and returns a value in R0. When the
 * signed halfword at +10 is not -1, it returns FUN_0201F934's result for the +10 and +8 values.
 * Otherwise it returns FUN_0201F900's result for the +8 value. When that result is nonzero and the
 * halfword at offset 62 of the structure pointed to by the word at +0 is -32768, it first calls
 * FUN_0201F8D0 with the structure and 0 and sets bit 0 of the halfword at +20.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static unsafe partial class Funcs {
        public static partial class Original {
            // Address: 0x020CC678
            public static void FUN_020CC678(RecompContext ctx) {
                Recomp.NoteEntry(0x020CC678);
                // Kept without the Thumb bit so the exit can compare it with the popped return
                // address.
                uint returnAddr = ctx.R14 & ~1u;
                // A pending resume enters at the first recorded address in this list and skips the
                // prologue; 0x020CC692 and 0x020CC6BE enter at labels rather than after a call.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020CC68E)) goto resume_20CC68E;
                    if (Recomp.TakePendingResume(0x020CC692)) goto label_20CC692;
                    if (Recomp.TakePendingResume(0x020CC69A)) goto resume_20CC69A;
                    if (Recomp.TakePendingResume(0x020CC6B2)) goto resume_20CC6B2;
                    if (Recomp.TakePendingResume(0x020CC6BE)) goto label_20CC6BE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC660, 4, true) + CPUTiming.FetchCycles(0x020CC680, 3, true);
                Recomp.NoteBlock(ctx, 0x020CC678);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CC678);
                uint sp = ctx.R13;
                // Pushes R3, R4, R5 and LR as four words from sp-16; R4 and R5 serve as locals and
                // are restored at the exit.
                uint addr = sp - 16u;
                Memory.Write32(addr, ctx.R3);
                Memory.Write32(addr + 4u, ctx.R4);
                Memory.Write32(addr + 8u, ctx.R5);
                Memory.Write32(addr + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr, 4, true);
                ctx.R13 -= 16u;
                ctx.R5 = ctx.R0;
                // R1 is first the offset 10, then after subtracting 11 the constant 0xFFFFFFFF
                // (-1) compared with the sign-extended halfword at +10, so a match means the
                // halfword was 0xFFFF.
                ctx.R1 = 10u;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R1 -= 11u;
                var var_Rn = ctx.R0;
                var Operand = ctx.R1;
                var result = var_Rn - Operand;
                ctx.Z = (uint)(result) == 0;
                ctx.C = (uint)(var_Rn) >= (uint)(Operand);
                ctx.V = ((((uint)var_Rn ^ (uint)Operand) & ((uint)var_Rn ^ (uint)result)) >> 31) != 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC692, true);
                    goto label_20CC692;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC680, 4, true);
                var movValue = 8u;
                ctx.N = (int)movValue < 0;
                ctx.Z = (uint)(movValue) == 0;
                ctx.R1 = movValue;
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F934, true);
                ctx.R14 = 0x020CC68F;
                Recomp.PushActiveCall(0x020CC68E);
                Funcs.FUN_0201F934(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC68E)) return;
                resume_20CC68E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC680, 2, true);
                // FUN_0201F934's result is kept in R4, which becomes the return value at the exit.
                ctx.R4 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6BE, true);
                goto label_20CC6BE;
                label_20CC692:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC680, 4, true);
                var movValue2 = 8u;
                ctx.N = (int)movValue2 < 0;
                ctx.Z = (uint)(movValue2) == 0;
                ctx.R0 = movValue2;
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F900, true);
                ctx.R14 = 0x020CC69B;
                Recomp.PushActiveCall(0x020CC69A);
                Funcs.FUN_0201F900(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC69A)) return;
                resume_20CC69A:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC680, 2, true);
                // A zero result from FUN_0201F900 skips the extra check and is returned as 0.
                var movValue3 = ctx.R0;
                ctx.Z = (uint)(movValue3) == 0;
                ctx.R4 = movValue3;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6BE, true);
                    goto label_20CC6BE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC680, 1, true) + CPUTiming.FetchCycles(0x020CC6A0, 5, true);
                // Follows the word at +0 as a pointer and reads the signed halfword at offset 62
                // of what it points to.
                ctx.R1 = Loads.Word(ctx.R5);
                ctx.R0 = 62u;
                ctx.R1 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CC6C4);
                // 0xFFFF8000 is the sign-extended halfword 0x8000, so only -32768 goes on to the
                // call; any other value returns FUN_0201F900's result unchanged.
                ctx.R0 = 0xFFFF8000u;
                var var_Rn_2 = ctx.R1;
                var result_4 = var_Rn_2 - ctx.R0;
                ctx.Z = (uint)(result_4) == 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CC6BE, true);
                    goto label_20CC6BE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC6A0, 4, true);
                // FUN_0201F8D0 receives the structure in R0 and 0 in R1.
                var addLhs = ctx.R5;
                var addRhs = 0u;
                var addResult = addLhs + addRhs;
                ctx.C = (uint)(addResult) < (uint)(addLhs);
                ctx.V = (((uint)addLhs ^ (uint)addResult) & ((uint)addRhs ^ (uint)addResult)) >> 31 != 0;
                ctx.R0 = addResult;
                var zeroValue = 0u;
                ctx.N = (int)zeroValue < 0;
                ctx.Z = (uint)(zeroValue) == 0;
                ctx.R1 = zeroValue;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0201F8D0, true);
                ctx.R14 = 0x020CC6B3;
                Recomp.PushActiveCall(0x020CC6B2);
                Funcs.FUN_0201F8D0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CC6B2)) return;
                resume_20CC6B2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CC6A0, 6, true);
                // Clearing and then setting bit 0 leaves it set whatever it was, so 0x0006 becomes
                // 0x0007; FUN_020CC5E4 clears the same bit.
                ctx.R1 = Loads.Halfword(ctx.R5 + 20u);
                ctx.R0 = 1u;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16((uint)(ctx.R5 + 20u), (ushort)(ctx.R0));
                label_20CC6BE: {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020CC6A0, 1, true) + CPUTiming.FetchCycles(0x020CC6C0, 1, true);
                    // Every path arrives with the result in R4, which is copied to R0 before R4 is
                    // restored.
                    var var_Rn_3 = ctx.R4;
                    var Operand_3 = 0u;
                    var result_5 = var_Rn_3 + Operand_3;
                    ctx.N = (int)result_5 < 0;
                    ctx.Z = (uint)(result_5) == 0;
                    ctx.C = (uint)(result_5) < (uint)(var_Rn_3);
                    ctx.V = ((((uint)var_Rn_3 ^ (uint)result_5) & ((uint)Operand_3 ^ (uint)result_5)) >> 31) != 0;
                    ctx.R0 = result_5;
                    var stackPtr = ctx.R13;
                    var addr_0 = stackPtr;
                    ctx.R3 = Memory.Read32(addr_0);
                    ctx.R4 = Memory.Read32(addr_0 + 4u);
                    ctx.R5 = Memory.Read32(addr_0 + 8u);
                    var poppedLr = Memory.Read32(addr_0 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)addr_0, 4, false);
                    ctx.R13 = stackPtr + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(poppedLr, (poppedLr & 0x1) != 0);
                    // As in FUN_020CC5E4, a mismatched popped address jumps to a listed label,
                    // raises an error inside 0x020CC67A to 0x020CC6C7 (0x020CC67A plus 78), or
                    // runs as an indirect jump that tail-returns to the entry return address.
                    if ((poppedLr & ~1u) != returnAddr) {
                        switch (poppedLr & ~1u) {
                            case 0x020CC692: goto label_20CC692;
                            case 0x020CC6BE: goto label_20CC6BE;
                        }
                        if ((poppedLr & ~1u) - 0x020CC67Au < 78u) {
                            throw Recomp.JumpError("FUN_020CC678", 0x020CC6C0, poppedLr);
                        }
                        var lr = ctx.R14;
                        Recomp.IndirectJump(ctx, poppedLr);
                        Recomp.TailJump(ctx, lr, returnAddr);
                    }
                    // Sets the Thumb flag, CPSR bit 5, from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((poppedLr & 1) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
