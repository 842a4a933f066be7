/*
 * Runs an ARM9 Thumb routine against the register context. It takes a buffer in R0, a second value
 * in R1 and a capacity in R2, and prepares a 160-byte block on the emulated stack through three
 * helper calls, storing one helper's result in a fixed global word. It then hands R1 to two more
 * helpers; the second of these also receives a pointer to capacity minus 1. After that it clamps
 * the value left in that slot to capacity minus 1, writes a zero halfword at that index of the
 * buffer, passes the global word to FUN_02026CE8, clears the word and returns the buffer pointer
 * in R0. Each block adds its fetch and jump cycles to the scheduler, and every call is wrapped in
 * active-call tracking so that an unwinding run can resume at the label after that call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// All inputs and outputs pass through ctx registers and emulated memory, and R13 must
        /// leave room for 192 bytes: 24 pushed and a 168-byte frame.
        /// </summary>
        public static void FUN_020227A0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020227a0);
            // The return address with the Thumb bit cleared. The epilogue compares the popped PC
            // against it to choose between a plain return and a jump.
            var saveLR = ctx.R14 & 0xfffffffe;
            // When a resume is pending for one of the call-return addresses, control jumps to the
            // label after that call, so the push and frame setup are not repeated on that path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020227ba)) goto L_020227ba;
                if (Recomp.TakePendingResume(0x020227c2)) goto L_020227c2;
                if (Recomp.TakePendingResume(0x020227cc)) goto L_020227cc;
                if (Recomp.TakePendingResume(0x020227d2)) goto L_020227d2;
                if (Recomp.TakePendingResume(0x020227e0)) goto L_020227e0;
                if (Recomp.TakePendingResume(0x020227e8)) goto L_020227e8;
                if (Recomp.TakePendingResume(0x020227f6)) goto L_020227f6;
            }

            {
                // Only this first block checks the event deadline; later blocks add cycles without
                // calling HandleEvents.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227a0, 13, true);
                Recomp.NoteBlock(ctx, 0x020227a0);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020227a0);
                }
                // push {r3,r4,r5,r6,r7,lr}
                ctx.R13 -= 24;
                Memory.Write32(ctx.R13 + 0, ctx.R3);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Memory.Write32(ctx.R13 + 8, ctx.R5);
                Memory.Write32(ctx.R13 + 12, ctx.R6);
                Memory.Write32(ctx.R13 + 16, ctx.R7);
                Memory.Write32(ctx.R13 + 20, ctx.R14);
                // The six stores are charged as one sequential burst, so the saving is subtracted
                // from the cycles already counted.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
                // sub sp,sp, #0xa8
                ctx.R13 = ctx.R13 - 168;
                // mov r4,r2
                ctx.R4 = ctx.R2;
                // mov r5,r0
                ctx.R5 = ctx.R0;
                // mov r6,r1
                ctx.R6 = ctx.R1;
                // subs r0,r4, #0x1
                {
                    // R0 becomes capacity minus 1. A capacity of 0 wraps this to 0xFFFFFFFF, which
                    // is the limit then stored at sp+4.
                    var op1_210 = ctx.R4;
                    uint op2_210 = 1;
                    var result_210 = op1_210 - op2_210;
                    ctx.C = op1_210 >= op2_210;
                    ctx.V = ((int)(op1_210 ^ op2_210) & (int)(op1_210 ^ result_210)) < 0;
                    ctx.R0 = result_210;
                }
                // str r0,[r13, #0x4]
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                // Charges the literal-pool load that supplies the constant placed in R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022800);
                ctx.R1 = 34580584u;
                // The first helper gets R0 = sp+8 (the 160-byte block), R1 = the constant and R2 =
                // 0. R7 stays 0 for the rest of the routine and serves as a zero source.
                ctx.R0 = ctx.R13 + 8;
                ctx.R7 = 0;
                {
                    uint result_21A = 0;
                    ctx.N = (int)result_21A < 0;
                    ctx.Z = result_21A == 0;
                    ctx.R2 = result_21A;
                }
                // bl 0x0202e01c
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e01c, true);
                ctx.R14 = 0x020227bb;
                Recomp.PushActiveCall(0x020227ba);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227ba)) return;
            }
            L_020227ba:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227a0, 3, true) + CPUTiming.FetchCycles(0x020227c0, 1, true);
                ctx.R0 = ctx.R13 + 8;
                // subs r1,r7, #0x1
                {
                    // R1 = 0 - 1 = 0xFFFFFFFF, and C ends up false because 0 < 1.
                    var op1_218 = ctx.R7;
                    uint op2_218 = 1;
                    var result_218 = op1_218 - op2_218;
                    ctx.N = (int)result_218 < 0;
                    ctx.Z = result_218 == 0;
                    ctx.C = op1_218 >= op2_218;
                    ctx.V = ((int)(op1_218 ^ op2_218) & (int)(op1_218 ^ result_218)) < 0;
                    ctx.R1 = result_218;
                }
                // bl 0x0202dd10
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202dd10, true);
                ctx.R14 = 0x020227c3;
                Recomp.PushActiveCall(0x020227c2);
                Funcs.FUN_0202DD10(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227c2)) return;
            }
            L_020227c2:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227c0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022804);
                // The value returned by FUN_0202DD10 goes into the global word at this address. It
                // is read back after the terminator is written and cleared at the end.
                ctx.R1 = 34580576u;
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R0 = ctx.R13 + 8;
                // bl 0x0202e040
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202e040, true);
                ctx.R14 = 0x020227cd;
                Recomp.PushActiveCall(0x020227cc);
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227cc)) return;
            }
            L_020227cc:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227c0, 3, true);
                {
                    // adds r0,r6,#0 copies the caller's R1 into R0 as the only argument set up for
                    // FUN_0200FD20.
                    var op1_240 = ctx.R6;
                    uint op2_240 = 0;
                    var result_240 = op1_240 + op2_240;
                    ctx.N = (int)result_240 < 0;
                    ctx.Z = result_240 == 0;
                    ctx.C = result_240 < op1_240;
                    ctx.V = ((int)(op1_240 ^ result_240) & (int)(op2_240 ^ result_240)) < 0;
                    ctx.R0 = result_240;
                }
                // bl 0x0200fd20
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200fd20, true);
                ctx.R14 = 0x020227d3;
                Recomp.PushActiveCall(0x020227d2);
                Funcs.FUN_0200FD20(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227d2)) return;
            }
            L_020227d2:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227c0, 7, true);
                // A five-argument call: the word at [sp] is the fifth argument, set to 0 from R7.
                // R1 points at the limit slot sp+4, so the callee can read and change it. R2 is
                // the caller's R1 again, and R3 is 0.
                Memory.Write32(ctx.R13, ctx.R7);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R13 + 4;
                {
                    var op1_24C = ctx.R6;
                    uint op2_24C = 0;
                    var result_24C = op1_24C + op2_24C;
                    ctx.C = result_24C < op1_24C;
                    ctx.V = ((int)(op1_24C ^ result_24C) & (int)(op2_24C ^ result_24C)) < 0;
                    ctx.R2 = result_24C;
                }
                {
                    uint result_250 = 0;
                    ctx.N = (int)result_250 < 0;
                    ctx.Z = result_250 == 0;
                    ctx.R3 = result_250;
                }
                // bl 0x0200dc74
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200dc74, true);
                ctx.R14 = 0x020227e1;
                Recomp.PushActiveCall(0x020227e0);
                Funcs.FUN_0200DC74(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227e0)) return;
            }
            L_020227e0:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227e0, 3, true);
                // Reloads the slot that was passed by pointer, picking up whatever FUN_0200DC74
                // left there.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                {
                    var op1_25A = ctx.R0;
                    var op2_25A = ctx.R4;
                    var result_25A = op1_25A - op2_25A;
                    ctx.N = (int)result_25A < 0;
                    ctx.V = ((int)(op1_25A ^ op2_25A) & (int)(op1_25A ^ result_25A)) < 0;
                }
                // N != V means the signed value is below R4, so it is kept; otherwise it is
                // clamped to R4 - 1. With R4 = 64, a returned 70 becomes 63 while 10 stays 10.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020227e8, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020227e0, 1, true);
                    {
                        var op1_262 = ctx.R4;
                        uint op2_262 = 1;
                        var result_262 = op1_262 - op2_262;
                        ctx.V = ((int)(op1_262 ^ op2_262) & (int)(op1_262 ^ result_262)) < 0;
                        ctx.R0 = result_262;
                    }
                }
            }
            // Also reached from the epilogue when the popped return address equals this label.
            L_020227e8:
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020227e0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02022804);
                ctx.R6 = 34580576u;
                ctx.R4 = 0;
                {
                    var op1_26A = ctx.R0;
                    // Scales the index by 2 to get a byte offset, so an index of 63 places the
                    // halfword at R5 + 126.
                    var result_26A = op1_26A << 1;
                    ctx.N = (int)result_26A < 0;
                    ctx.Z = result_26A == 0;
                    ctx.C = (op1_26A & 0x80000000) != 0;
                    ctx.R0 = result_26A;
                }
                // R4 was just set to 0, so this stores a 16-bit zero at the clamped index.
                Memory.Write16(ctx.R5 + ctx.R0, (ushort)ctx.R4);
                // Passes the word stored earlier to FUN_02026CE8. R6 keeps the global address
                // across the call because r4 to r7 are callee-saved under the ARM calling
                // convention.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                // bl 0x02026ce8
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026ce8, true);
                ctx.R14 = 0x020227f7;
                Recomp.PushActiveCall(0x020227f6);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020227f6)) return;
            }
            L_020227f6:
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020227e0, 4, true);
                // Clears the global word using R4, which still holds 0 after the call.
                Memory.Write32(ctx.R6, ctx.R4);
                {
                    // Returns the caller's R0, the buffer pointer, as the result.
                    var op1_2C8 = ctx.R5;
                    uint op2_2C8 = 0;
                    var result_2C8 = op1_2C8 + op2_2C8;
                    ctx.N = (int)result_2C8 < 0;
                    ctx.Z = result_2C8 == 0;
                    ctx.C = result_2C8 < op1_2C8;
                    ctx.V = ((int)(op1_2C8 ^ result_2C8) & (int)(op2_2C8 ^ result_2C8)) < 0;
                    ctx.R0 = result_2C8;
                }
                // add sp,sp, #0xa8
                ctx.R13 = ctx.R13 + 168;
                // pop {r3,r4,r5,r6,r7,pc}
                {
                    var address_2CC = ctx.R13;
                    ctx.R3 = Memory.Read32(address_2CC);
                    ctx.R4 = Memory.Read32(address_2CC + 4);
                    ctx.R5 = Memory.Read32(address_2CC + 8);
                    ctx.R6 = Memory.Read32(address_2CC + 12);
                    ctx.R7 = Memory.Read32(address_2CC + 16);
                    var address_2D4 = Memory.Read32(address_2CC + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(address_2CC, 6, false);
                    ctx.R13 = address_2CC + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(address_2D4, (address_2D4 & 1) != 0);
                    // ~0u - 1 is 0xFFFFFFFE, which clears bit 0. A match with saveLR is the normal
                    // return and goes straight to the CPSR write.
                    if ((address_2D4 & (~0u - 1)) != saveLR)
                    {
                        if ((address_2D4 & (~0u - 1)) == 0x020227e8)
                        {
                            goto L_020227e8;
                        }
                        // The unsigned subtraction makes this a single range test. It rejects any
                        // address from 0x020227a2 to 0x02022807, which lies inside this routine,
                        // other than the label handled above.
                        if ((address_2D4 & (~0u - 1)) - 0x020227a2u < 0x66)
                        {
                            throw Recomp.JumpError("FUN_020227A0", 0x020227fc, address_2D4);
                        }
                        // Any other target goes to IndirectJump, then to TailJump with the R14
                        // value from before the jump and the saveLR taken at entry.
                        var r14_2D4 = ctx.R14;
                        Recomp.IndirectJump(ctx, address_2D4);
                        Recomp.TailJump(ctx, r14_2D4, saveLR);
                    }
                    // Bit 0 of the return address becomes CPSR bit 5, the Thumb flag.
                    ctx.WriteCPSR((ctx.CPSR & 0xffffffdf) | ((address_2D4 & 0x1) << 5), 255);
                }
            }
        }
    }
}
