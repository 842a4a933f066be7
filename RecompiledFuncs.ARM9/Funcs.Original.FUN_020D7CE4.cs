/*
 * A Thumb routine that keeps its input R0 in R4, calls FUN_0200B20C and branches on the value that
 * call leaves in R0. A result of 0x8000 leads to FUN_020D71AC(3), then stores 9 at 0x0227B4C0+0x1C
 * and returns 3. A result of 0 leads to FUN_020D71AC(0x16), does the same store and returns 0x18.
 * Any other result is scanned for a set bit starting at 1-based position R4; a hit calls
 * FUN_0200C488 and returns its low 16 bits, and no hit up to position 16 returns 0x18. Each exit
 * pops the four saved words and leaves through the popped LR, and labels after each call let a
 * pending resume re-enter mid-body.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is the input on entry and the result on exit; R2, R3 and R4 come back from the
            /// stack frame, so this routine's writes to them do not reach the caller. The one
            /// exception is R2 on the bit-hit path, where the frame slot is overwritten before the
            /// pop.
            /// </summary>
            public static void FUN_020D7CE4(RecompContext ctx) {
                Recomp.NoteEntry(0x020D7CE4u);
                // The caller's return address with the Thumb bit cleared. Each exit compares its
                // popped LR against this value to choose between a plain return and a jump
                // elsewhere.
                var return_target = ctx.R14 & ~1u;
                
                // A resume request names one of the addresses labelled below. The body jumps
                // straight to that label, skipping the prologue, so the frame built earlier on the
                // stack must still be in place.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020D7CECu)) goto Original_020D7CE4_L020D7CECu;
                    if (Recomp.TakePendingResume(0x020D7CFAu)) goto Original_020D7CE4_L020D7CFAu;
                    if (Recomp.TakePendingResume(0x020D7D04u)) goto Original_020D7CE4_L020D7D04u;
                    if (Recomp.TakePendingResume(0x020D7D0Eu)) goto Original_020D7CE4_L020D7D0Eu;
                    if (Recomp.TakePendingResume(0x020D7D18u)) goto Original_020D7CE4_L020D7D18u;
                    if (Recomp.TakePendingResume(0x020D7D1Cu)) goto Original_020D7CE4_L020D7D1Cu;
                    if (Recomp.TakePendingResume(0x020D7D2Au)) goto Original_020D7CE4_L020D7D2Au;
                    if (Recomp.TakePendingResume(0x020D7D46u)) goto Original_020D7CE4_L020D7D46u;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7CE0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020D7CE4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D7CE4u); }
                // Builds a 16-byte frame: R2 at sp+0, R3 at sp+4, R4 at sp+8 and LR at sp+0xC.
                // Every exit reads the same offsets back and adds 0x10 to R13.
                var sp = ctx.R13;
                var sp_1 = sp - 0x10u;
                Memory.Write32(sp_1 + 0x0u, ctx.R2);
                Memory.Write32(sp_1 + 0x4u, ctx.R3);
                Memory.Write32(sp_1 + 0x8u, ctx.R4);
                Memory.Write32(sp_1 + 0xCu, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_1, 0x4, true);
                ctx.R13 -= 0x10u;
                // Adding zero copies R0 into R4 and sets the flags from it; R4 keeps the input
                // across the call below.
                var r0 = ctx.R0;
                var r1 = 0x0u;
                var r02 = r0 + r1;
                ctx.N = (int)(r02) < 0;
                ctx.Z = r02 == 0x0u;
                ctx.C = r02 < r0;
                ctx.V = (int)((r0 ^ r02) & (r1 ^ r02)) < 0;
                ctx.R4 = r02;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B20Cu, true);
                // The return address is the next instruction with bit 0 set, which marks a
                // Thumb-state return.
                ctx.R14 = 0x020D7CEDu;
                Recomp.PushActiveCall(0x020D7CECu);
                Funcs.FUN_0200B20C(ctx);
                Recomp.PopActiveCall();
                // After the callee returns, an unwind that is not aimed at this return point
                // leaves at once, without popping the frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7CECu)) return;
                Original_020D7CE4_L020D7CECu: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7CE0u, 4, true);
                // 2 shifted left by 14 is 0x8000, the only value that takes the first branch.
                ctx.R1 = 0x2u;
                ctx.R1 <<= 0xE & 0xFF;
                var r03 = ctx.R0;
                var r13 = ctx.R1;
                var r22 = r03 - r13;
                ctx.Z = (r22 == 0x0u);
                ctx.C = (r03 >= r13);
                ctx.V = (int)((r03 ^ r13) & (r03 ^ r22)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D04u, true);
                    goto Original_020D7CE4_L020D7D04u;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7CE0u, 3, true);
                // Loaded value 3 goes to FUN_020D71AC, and R0 is set to 3 again afterwards as the
                // return value.
                var r = 0x3u;
                ctx.N = (int)(r) < 0;
                ctx.Z = r == 0x0u;
                ctx.R0 = r;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
                ctx.R14 = 0x020D7CFBu;
                Recomp.PushActiveCall(0x020D7CFAu);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7CFAu)) return;
                Original_020D7CE4_L020D7CFAu: ;
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020D7CE0u, 3, true) + CPUTiming.FetchCycles(0x020D7D00u, 2, true);
                // The constant load is charged as a word read at 0x020D7D4C and then set directly.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7D4Cu);
                ctx.R0 = 0x0227B4C0u;
                ctx.R1 = 0x9u;
                // The word at 0x0227B4C0+0x1C receives 9 on both the 0x8000 path and the zero
                // path.
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
                var r04 = 0x3u;
                ctx.N = (int)(r04) < 0;
                ctx.Z = r04 == 0x0u;
                ctx.R0 = r04;
                var sp_2 = ctx.R13;
                var sp_3 = sp_2;
                ctx.R2 = Memory.Read32(sp_3 + 0x0u);
                ctx.R3 = Memory.Read32(sp_3 + 0x4u);
                ctx.R4 = Memory.Read32(sp_3 + 0x8u);
                var lr = Memory.Read32(sp_3 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_3, 0x4, false);
                ctx.R13 = sp_2 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr, (lr & 0x1u) != 0x0u);
                // A popped LR that differs from the entry return address is first matched against
                // branch targets inside this routine. An address elsewhere inside this routine's
                // range throws, and an address outside it is entered through IndirectJump and
                // TailJump.
                if ((lr & ~1u) != return_target) {
                    switch (lr & ~1u) {
                        case 0x020D7D04u: goto Original_020D7CE4_L020D7D04u;
                        case 0x020D7D18u: goto Original_020D7CE4_L020D7D18u;
                        case 0x020D7D1Cu: goto Original_020D7CE4_L020D7D1Cu;
                        case 0x020D7D2Au: goto Original_020D7CE4_L020D7D2Au;
                    }
                    if ((lr & ~1u) >= 0x020D7CE6u && (lr & ~1u) < 0x020D7D54u) { throw Recomp.JumpError("FUN_020D7CE4", 0x020D7D02u, lr); }
                    var tmp_reg = ctx.R14;
                    Recomp.IndirectJump(ctx, lr);
                    Recomp.TailJump(ctx, tmp_reg, return_target);
                }
                // CPSR bit 5 is the Thumb state bit. It is rebuilt from bit 0 of the return address
                // before returning.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr & 0x1u) << 5), 0xFF);
                return;
                Original_020D7CE4_L020D7D04u: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D00u, 2, true);
                // This branch is reached when the result is not 0x8000; comparing with 0 splits
                // the zero case from the bit scan.
                var r05 = ctx.R0;
                var r14 = 0x0u;
                var r23 = r05 - r14;
                ctx.Z = (r23 == 0x0u);
                ctx.C = (r05 >= r14);
                ctx.V = (int)((r05 ^ r14) & (r05 ^ r23)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D18u, true);
                    goto Original_020D7CE4_L020D7D18u;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D00u, 3, true);
                // 0x16 is passed to FUN_020D71AC, but this path returns 0x18, not the value it
                // passed.
                var r1_1 = 0x16u;
                ctx.N = (int)(r1_1) < 0;
                ctx.Z = r1_1 == 0x0u;
                ctx.R0 = r1_1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71ACu, true);
                ctx.R14 = 0x020D7D0Fu;
                Recomp.PushActiveCall(0x020D7D0Eu);
                Funcs.FUN_020D71AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7D0Eu)) return;
                Original_020D7CE4_L020D7D0Eu: ;
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020D7D00u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7D4Cu);
                ctx.R0 = 0x0227B4C0u;
                ctx.R1 = 0x9u;
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
                var r1_2 = 0x18u;
                ctx.N = (int)(r1_2) < 0;
                ctx.Z = r1_2 == 0x0u;
                ctx.R0 = r1_2;
                var sp_4 = ctx.R13;
                var sp_5 = sp_4;
                ctx.R2 = Memory.Read32(sp_5 + 0x0u);
                ctx.R3 = Memory.Read32(sp_5 + 0x4u);
                ctx.R4 = Memory.Read32(sp_5 + 0x8u);
                var lr_1 = Memory.Read32(sp_5 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_5, 0x4, false);
                ctx.R13 = sp_4 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_1, (lr_1 & 0x1u) != 0x0u);
                if ((lr_1 & ~1u) != return_target) {
                    switch (lr_1 & ~1u) {
                        case 0x020D7D04u: goto Original_020D7CE4_L020D7D04u;
                        case 0x020D7D18u: goto Original_020D7CE4_L020D7D18u;
                        case 0x020D7D1Cu: goto Original_020D7CE4_L020D7D1Cu;
                        case 0x020D7D2Au: goto Original_020D7CE4_L020D7D2Au;
                    }
                    if ((lr_1 & ~1u) >= 0x020D7CE6u && (lr_1 & ~1u) < 0x020D7D54u) { throw Recomp.JumpError("FUN_020D7CE4", 0x020D7D16u, lr_1); }
                    var tmp_reg_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_1);
                    Recomp.TailJump(ctx, tmp_reg_1, return_target);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_1 & 0x1u) << 5), 0xFF);
                return;
                Original_020D7CE4_L020D7D18u: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D00u, 2, true);
                // The scan starts with mask 1 in R2, and control goes straight to the bit test, so
                // the first position tested is the input itself.
                ctx.R2 = 0x1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D2Au, true);
                goto Original_020D7CE4_L020D7D2Au;
                Original_020D7CE4_L020D7D1Cu: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D00u, 2, true) + CPUTiming.FetchCycles(0x020D7D20u, 3, true);
                Recomp.NoteBlock(ctx, 0x020D7D1Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D7D1Cu); }
                // Advances the 1-based bit position. Shifting left 16 and then right 16 keeps it
                // in 16 bits, so 0xFFFF+1 becomes 0.
                ctx.R1 = ctx.R4 + 1u;
                ctx.R1 <<= 0x10 & 0xFF;
                ctx.R4 = ctx.R1 >> 16;
                var r24 = ctx.R4;
                var r3_1 = 0x10u;
                var r25 = r24 - r3_1;
                ctx.Z = (r25 == 0x0u);
                ctx.C = (r24 >= r3_1);
                ctx.V = (int)((r24 ^ r3_1) & (r24 ^ r25)) < 0;
                // Continues scanning while R4 ≤ 16 unsigned (carry clear or equal). Position 17
                // ends the scan with 0x18, so at most bit 15 is tested after an increment.
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D2Au, true);
                } else {
                    Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020D7D20u, 2, true);
                    var r04_1 = 0x18u;
                    ctx.N = (int)(r04_1) < 0;
                    ctx.Z = r04_1 == 0x0u;
                    ctx.R0 = r04_1;
                    var sp_8 = ctx.R13;
                    var sp_9 = sp_8;
                    ctx.R2 = Memory.Read32(sp_9 + 0x0u);
                    ctx.R3 = Memory.Read32(sp_9 + 0x4u);
                    ctx.R4 = Memory.Read32(sp_9 + 0x8u);
                    var lr_3 = Memory.Read32(sp_9 + 0xCu);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_9, 0x4, false);
                    ctx.R13 = sp_8 + 0x10u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(lr_3, (lr_3 & 0x1u) != 0x0u);
                    if ((lr_3 & ~1u) != return_target) {
                        switch (lr_3 & ~1u) {
                            case 0x020D7D04u: goto Original_020D7CE4_L020D7D04u;
                            case 0x020D7D18u: goto Original_020D7CE4_L020D7D18u;
                            case 0x020D7D1Cu: goto Original_020D7CE4_L020D7D1Cu;
                            case 0x020D7D2Au: goto Original_020D7CE4_L020D7D2Au;
                        }
                        if ((lr_3 & ~1u) >= 0x020D7CE6u && (lr_3 & ~1u) < 0x020D7D54u) { throw Recomp.JumpError("FUN_020D7CE4", 0x020D7D28u, lr_3); }
                        var tmp_reg_3 = ctx.R14;
                        Recomp.IndirectJump(ctx, lr_3);
                        Recomp.TailJump(ctx, tmp_reg_3, return_target);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_3 & 0x1u) << 5), 0xFF);
                    return;
                }
                Original_020D7CE4_L020D7D2Au: ;
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020D7D20u, 6, true);
                // Bit index is R4-1. For example, input 3 and result 0x10 test 1<<2 (miss), then
                // 1<<3 (miss), then 1<<4 (hit), so FUN_0200C488 gets R3 = 5.
                ctx.R1 = ctx.R4 - 0x1u;
                var r0_1 = ctx.R2;
                var r1_3 = 0x0u;
                var r01 = r0_1 + r1_3;
                ctx.C = r01 < r0_1;
                ctx.R3 = r01;
                ctx.R3 = Shifter.LSL(ctx.R3, ctx.R1 & 0xFFu);
                ctx.R1 = ctx.R3;
                // R0 still holds the result of FUN_0200B20C here, because the loop only changes
                // R1, R2, R3 and R4.
                var r0_2 = ctx.R1 & ctx.R0;
                ctx.Z = r0_2 == 0x0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7D1Cu, true);
                    goto Original_020D7CE4_L020D7D1Cu;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7D20u, 5, true) + CPUTiming.FetchCycles(0x020D7D40u, 3, true);
                // The word at sp+0 is the R2 slot of the frame. 0x1E placed there is the stack
                // argument for FUN_0200C488, and the exit pop then loads it into R2.
                ctx.R0 = 0x1Eu;
                Memory.Write32(ctx.R13 + 0x0u, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7D50u);
                // The constant load is charged as a word read at 0x020D7D50; the value has bit 0
                // set.
                ctx.R0 = 0x020D7D55u;
                ctx.R1 = 0x3u;
                // Register arguments to FUN_0200C488 are R0 = 0x020D7D55, R1 = 3, R2 = 0x11 and R3
                // = the 1-based bit position found.
                ctx.R2 = 0x11u;
                var r05_1 = ctx.R4;
                var r14_1 = 0x0u;
                var r06 = r05_1 + r14_1;
                ctx.N = (int)(r06) < 0;
                ctx.Z = r06 == 0x0u;
                ctx.C = r06 < r05_1;
                ctx.V = (int)((r05_1 ^ r06) & (r14_1 ^ r06)) < 0;
                ctx.R3 = r06;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200C488u, true);
                ctx.R14 = 0x020D7D47u;
                Recomp.PushActiveCall(0x020D7D46u);
                Funcs.FUN_0200C488(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7D46u)) return;
                Original_020D7CE4_L020D7D46u: ;
                Scheduler.Cycles += 0x1 + CPUTiming.FetchCycles(0x020D7D40u, 3, true);
                // Keeps only the low 16 bits of the value FUN_0200C488 returns; C receives bit 15,
                // the last bit shifted out by the right shift.
                ctx.R0 = ctx.R0 << 16;
                var r0_3 = ctx.R0 >> 16;
                ctx.N = (int)(r0_3) < 0;
                ctx.Z = r0_3 == 0x0u;
                ctx.C = (ctx.R0 & 0x8000u) != 0x0u;
                ctx.R0 = r0_3;
                var sp_6 = ctx.R13;
                var sp_7 = sp_6;
                ctx.R2 = Memory.Read32(sp_7 + 0x0u);
                ctx.R3 = Memory.Read32(sp_7 + 0x4u);
                ctx.R4 = Memory.Read32(sp_7 + 0x8u);
                var lr_2 = Memory.Read32(sp_7 + 0xCu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_7, 0x4, false);
                ctx.R13 = sp_6 + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(lr_2, (lr_2 & 0x1u) != 0x0u);
                // The same return dispatch as the other exits; only the address reported on error
                // differs.
                if ((lr_2 & ~1u) != return_target) {
                    switch (lr_2 & ~1u) {
                        case 0x020D7D04u: goto Original_020D7CE4_L020D7D04u;
                        case 0x020D7D18u: goto Original_020D7CE4_L020D7D18u;
                        case 0x020D7D1Cu: goto Original_020D7CE4_L020D7D1Cu;
                        case 0x020D7D2Au: goto Original_020D7CE4_L020D7D2Au;
                    }
                    if ((lr_2 & ~1u) >= 0x020D7CE6u && (lr_2 & ~1u) < 0x020D7D54u) { throw Recomp.JumpError("FUN_020D7CE4", 0x020D7D4Au, lr_2); }
                    var tmp_reg_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, lr_2);
                    Recomp.TailJump(ctx, tmp_reg_2, return_target);
                }
                // This final exit has no explicit return statement because the method ends here.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((lr_2 & 0x1u) << 5), 0xFF);
            }
        }
    }
}
