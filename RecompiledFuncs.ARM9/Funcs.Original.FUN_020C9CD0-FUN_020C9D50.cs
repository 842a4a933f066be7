/*
 * Four Thumb routines run against the emulated ARM9 state: each method reads and writes registers
 * on the RecompContext, loads and stores through NTRModern.ARM9.Memory, and charges cycles to
 * NTRModern.ARM9.Scheduler before each block, handling due events at block heads. FUN_020C9CD0 and
 * FUN_020C9D50 both call FUN_0202E01C, FUN_0202E19C and FUN_0202E0E0 on a stack buffer, do their
 * own work, and then call FUN_0202E040 on it. FUN_020C9D28 and FUN_020C9D3C only load arguments
 * and branch to a fixed Thumb address. Each call site passes its return address to PushActiveCall,
 * and a method entered with a pending resume jumps straight to the label after that site. Each
 * method ends by comparing its target with the caller's return address, and either returns or
 * hands control on through IndirectJump and TailJump.
 */
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Passes a local buffer at SP+4 through three setup calls, then walks a zero-terminated
        /// halfword table at 0x0210D5D4. It calls FUN_020CA060 once per nonzero entry, with the
        /// entry in R0, 7 in R1, its index in R2, 0 in R3 and 0x10 as a stack argument, and finally
        /// hands the buffer to FUN_0202E040.
        /// </summary>
        public static void FUN_020C9CD0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9CD0u);
            // Captured before any call, since every call site overwrites R14; bit 0 is cleared so
            // it can be compared with target addresses masked the same way.
            uint retAddr = ctx.R14 & 0xFFFFFFFEu;
            // Each address tested here is one at which this method can continue; a match skips the
            // prologue and earlier steps, so the frame built by the earlier run must still be in
            // place.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9CE2u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9CEEu))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9CF4u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9CFCu))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D08u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D0Au))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D18u))
                {
                    goto L6;
                }
            }
            // The first block's fetch cost is charged before it runs, and events due by NextEvent
            // are handled at the block head while the registers still hold their entry values.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CC0u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CE0u, 1, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9CD0u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9CD0u);
            }
            // Prologue: pushes R4–R7 and LR as five words (0x14 bytes) below the incoming SP,
            // lowest register at the lowest address, then reserves 0xA4 more bytes; the code after
            // L6 undoes both in reverse order.
            uint var_28h = ctx.R13;
            uint var_unk0 = var_28h - 0x14;
            NTRModern.ARM9.Memory.Write32(var_unk0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0xC, ctx.R7);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x10, ctx.R14);
            // The five stores form one sequential burst, so the saving reported by
            // SequentialSaving is taken back off the cycle count.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_unk0, 5, true);
            ctx.R13 = var_28h - 0x14;
            ctx.R13 = ctx.R13 - 0xA4;
            // R4 holds the buffer address SP+4 through the first three calls; SP+0 stays free for
            // the stack argument stored at L3.
            ctx.R4 = ctx.R13 + 0x4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D1Cu);
            ctx.R1 = 0x0210D5BAu;
            uint r4_slct = ctx.R4;
            uint temp_r1_0 = 0x0;
            // Flag-setting copy of R4 into R0: adding zero never carries or overflows, so C and V
            // end up clear, and N and Z are then set from the zero moved into R2 and R5.
            uint sum = r4_slct + temp_r1_0;
            ctx.C = sum < r4_slct;
            ctx.V = (int)((r4_slct ^ sum) & (temp_r1_0 ^ sum)) < 0;
            ctx.R0 = sum;
            ctx.R2 = 0x0;
            uint temp_r2_0 = 0x0u;
            ctx.N = (int)temp_r2_0 < 0;
            ctx.Z = temp_r2_0 == 0x0u;
            ctx.R5 = temp_r2_0;
            // First call: R0 = buffer, R1 = 0x0210D5BA, R2 = 0. R14 gets the odd return address so
            // the callee returns in Thumb state, while the even form is recorded as the active
            // call site.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E01Cu, true);
            ctx.R14 = 0x020C9CE3u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9CE2u);
            Funcs.FUN_0202E01C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // While unwinding, this method continues only if TryResumeAt accepts this call site;
            // otherwise it returns at once without undoing its frame.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9CE2u))
            {
                return;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CE0u, 6, true);
            ctx.R2 = 0xA;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D20u);
            ctx.R1 = 0x021AB4A4u;
            uint r4_lsc = ctx.R4;
            uint temp_r1_1 = 0x0;
            uint sum1 = r4_lsc + temp_r1_1;
            ctx.V = (int)((r4_lsc ^ sum1) & (temp_r1_1 ^ sum1)) < 0;
            ctx.R0 = sum1;
            uint temp_r2_1 = 0xA;
            // 0xA << 6 gives R2 = 0x280 (640); the carry is bit 26 of 0xA, which is 0, and Z is
            // clear because the result is nonzero.
            uint temp_r2_2 = temp_r2_1 << 0x6;
            ctx.N = (int)temp_r2_2 < 0;
            ctx.Z = temp_r2_2 == 0x0u;
            ctx.C = ((temp_r2_1 >> 0x1A) & 1u) != 0;
            ctx.R2 = temp_r2_2;
            // Second call: R0 = buffer, R1 = 0x021AB4A4, R2 = 0x280.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x020C9CEFu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9CEEu);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9CEEu))
            {
                return;
            }
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CE0u, 3, true);
            // Third call, needing only R0 = buffer; this copy sets all four flags, with Z set only
            // if the buffer address were 0.
            uint r4_lsl3 = ctx.R4;
            uint temp_r1_2 = 0x0;
            uint sum2 = r4_lsl3 + temp_r1_2;
            ctx.N = (int)sum2 < 0;
            ctx.Z = sum2 == 0x0u;
            ctx.C = sum2 < r4_lsl3;
            ctx.V = (int)((r4_lsl3 ^ sum2) & (temp_r1_2 ^ sum2)) < 0;
            ctx.R0 = sum2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E0E0u, true);
            ctx.R14 = 0x020C9CF5u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9CF4u);
            Funcs.FUN_0202E0E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9CF4u))
            {
                return;
            }
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CE0u, 4, true);
            // Loop setup: R4 = 0x10 for the stack argument, R7 = 7 for each call's R1, and R6 =
            // table base; R5, the index, was set to 0 before the first call.
            ctx.R4 = 0x10;
            ctx.R7 = 0x7;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D24u);
            ctx.R6 = 0x0210D5D4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9D0Au, true);
            // Entering at the loop test means a table whose first halfword is 0 makes no
            // FUN_020CA060 calls.
            goto L5;
            // Loop body, reached only with R0 holding the nonzero halfword just loaded at L5; the
            // block head charges cycles and may handle events on every pass.
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9CE0u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D00u, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9CFCu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9CFCu);
            }
            ctx.R1 = ctx.R7;
            uint r5_ls6 = ctx.R5;
            uint temp_r1_3 = 0x0;
            uint sum3 = r5_ls6 + temp_r1_3;
            ctx.C = sum3 < r5_ls6;
            ctx.V = (int)((r5_ls6 ^ sum3) & (temp_r1_3 ^ sum3)) < 0;
            ctx.R2 = sum3;
            uint temp_r3 = 0x0;
            ctx.N = (int)temp_r3 < 0;
            ctx.Z = temp_r3 == 0x0u;
            ctx.R3 = temp_r3;
            // The fifth argument goes on the stack at SP+0: R4, which is 0x10 throughout the loop.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020CA060u, true);
            ctx.R14 = 0x020C9D09u;
            // Call FUN_020CA060 with R0 = table entry, R1 = 7, R2 = index, R3 = 0.
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9D08u);
            FUN_020CA060(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9D08u))
            {
                return;
            }
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D00u, 1, true);
            // Next index; entries are two bytes wide, so index 3 reads from R6+6.
            ctx.R5 = ctx.R5 + 0x1;
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D00u, 4, true);
            // Reads entry R5 from R6 + 2·R5; for example, R5 = 2 reads the halfword at 0x0210D5D8.
            // A zero ends the loop, and comparing with 0 leaves C set and V clear.
            ctx.R0 = ctx.R5 << 1;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + ctx.R0);
            uint temp_r0_0 = ctx.R0;
            uint temp_r1_4 = 0x0;
            uint diff = temp_r0_0 - temp_r1_4;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0x0u;
            ctx.C = temp_r0_0 >= temp_r1_4;
            ctx.V = (int)((temp_r0_0 ^ temp_r1_4) & (temp_r0_0 ^ diff)) < 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9CFCu, true);
                goto L3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D00u, 3, true);
            // The buffer address SP+4 is rebuilt here because R4 now holds 0x10; it is passed to
            // FUN_0202E040.
            ctx.R0 = ctx.R13 + 0x4;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040u, true);
            ctx.R14 = 0x020C9D19u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9D18u);
            Funcs.FUN_0202E040(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9D18u))
            {
                return;
            }
            L6:
            NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D00u, 2, true);
            // Epilogue: frees the 0xA4 bytes, reloads R4–R7 from the five saved words, takes the
            // saved LR as the return target, and frees those 0x14 bytes.
            ctx.R13 = ctx.R13 + 0xA4;
            uint temp_r0_1 = ctx.R13;
            uint unkn_mem_r13 = temp_r0_1;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unkn_mem_r13);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unkn_mem_r13 + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unkn_mem_r13 + 0x8);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unkn_mem_r13 + 0xC);
            uint addressRestore = NTRModern.ARM9.Memory.Read32(unkn_mem_r13 + 0x10);
            // Reverses the sequential-access saving for the five loads, matching the prologue.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(unkn_mem_r13, 5, false);
            ctx.R13 = temp_r0_1 + 0x14;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addressRestore, (addressRestore & 1u) != 0);
            // A target equal to the caller's return address is a plain return; any other target is
            // first matched against labels inside this method.
            if ((addressRestore & 0xFFFFFFFEu) != retAddr)
            {
                switch (addressRestore & 0xFFFFFFFEu)
                {
                    // Targets that are labels here continue in place rather than leaving the
                    // method.
                    case 0x020C9CFCu:
                        goto L3;
                    case 0x020C9D0Au:
                        goto L5;
                }
                // Unsigned subtraction lets one compare test 0x020C9CD2 ≤ target < 0x020C9D28,
                // because an address below the start wraps to a large value. For example,
                // 0x020C9D00 gives 0x2E, which is inside the range, so JumpError is thrown since
                // no label matched.
                if ((addressRestore & 0xFFFFFFFEu) - 0x020C9CD2u < 0x56u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9CD0", 0x020C9D1Au, addressRestore);
                }
                // Any other target leaves the method: IndirectJump runs it, then TailJump receives
                // the R14 from before that jump and this method's return address.
                uint savedReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, addressRestore);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, retAddr);
    
            }
            // CPSR bit 5 (0x20) is replaced by bit 0 of the return address, and all other bits are
            // kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((addressRestore & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Loads R1 = 5 &lt;&lt; 10 = 0x1400, R2 = 0x021AB4A4 and R3 = 0x020C99A1, leaves R0 as
        /// passed in, and branches to R3. Bit 0 of R3 is set, so execution continues at 0x020C99A0
        /// in Thumb state.
        /// </summary>
        public static void FUN_020C9D28(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9D28u);
            // The caller's return address with bit 0 cleared; comparing the branch target with it
            // tells a return apart from a jump.
            uint retAddr = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D20u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9D28u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9D28u);
            }
            ctx.R1 = 0x5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D34u);
            ctx.R2 = 0x021AB4A4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D38u);
            ctx.R3 = 0x020C99A1u;
            // 5 << 10 = 0x1400; C takes bit 22 of 5, which is 0, and Z is clear because the result
            // is nonzero.
            uint temp_r1_0 = ctx.R1 << 0xA;
            ctx.N = (int)temp_r1_0 < 0;
            ctx.Z = temp_r1_0 == 0x0u;
            ctx.C = ((ctx.R1 >> 0x16) & 1u) != 0;
            ctx.R1 = temp_r1_0;
            uint temp_lr = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_lr, (temp_lr & 1u) != 0);
            // 0x020C99A0 differs from the caller's return address unless the caller returns there,
            // so the IndirectJump path is the usual one.
            if ((temp_lr & 0xFFFFFFFEu) != retAddr)
            {
                // Covers 0x020C9D2A up to 0x020C9D3B; 0x020C99A0 lies below this range and wraps
                // to a large unsigned value, so this target never throws.
                if ((temp_lr & 0xFFFFFFFEu) - 0x020C9D2Au < 0x12u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9D28", 0x020C9D30u, temp_lr);
                }
                uint savedReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, retAddr);
    
            }
            // Also runs after TailJump returns; because bit 0 of R3 is set, CPSR bit 5 ends up
            // set.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((temp_lr & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Same shape as FUN_020C9D28, with R1 = 0x1400 and R2 = 0x021AB4A4, but the branch target
        /// in R3 is 0x020C98F1, so execution continues at 0x020C98F0 in Thumb state.
        /// </summary>
        public static void FUN_020C9D3C(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9D3Cu);
            uint retAddr = ctx.R14 & 0xFFFFFFFEu;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D20u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D40u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9D3Cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9D3Cu);
            }
            ctx.R1 = 0x5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D48u);
            ctx.R2 = 0x021AB4A4u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9D4Cu);
            ctx.R3 = 0x020C98F1u;
            uint temp_r1_6 = ctx.R1 << 0xA;
            ctx.N = (int)temp_r1_6 < 0;
            ctx.Z = temp_r1_6 == 0x0u;
            ctx.C = ((ctx.R1 >> 0x16) & 1u) != 0;
            ctx.R1 = temp_r1_6;
            uint temp_lr = ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_lr, (temp_lr & 1u) != 0);
            if ((temp_lr & 0xFFFFFFFEu) != retAddr)
            {
                // Covers 0x020C9D3E up to 0x020C9D4F; 0x020C98F0 is below this range, so it wraps
                // and does not throw.
                if ((temp_lr & 0xFFFFFFFEu) - 0x020C9D3Eu < 0x12u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9D3C", 0x020C9D44u, temp_lr);
                }
                uint savedReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_lr);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, retAddr);
    
            }
            // Reached on both paths, so CPSR bit 5 is set from the odd target in R3.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((temp_lr & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Takes two indices in R0 and R1 and reads a halfword at offset 4 of each one's 6-byte
        /// record (R7 and R6). It then turns them into byte offsets R5 = ceil(R7/8) and R4 =
        /// floor(R6/8), passes the bytes between them to FUN_0200E468, and merges the edge bytes
        /// bit by bit from a stack buffer into the bytes at 0x021AB4A4.
        /// </summary>
        public static void FUN_020C9D50(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020C9D50u);
            uint retAddr = ctx.R14 & 0xFFFFFFFEu;
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D66u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D72u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9D78u))
                {
                    goto L2;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9DAAu))
                {
                    goto L3;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9DD0u))
                {
                    goto L4;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9DF0u))
                {
                    goto L5;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x020C9DF6u))
                {
                    goto L6;
                }
            }
            // Charges the whole first block's fetches before the prologue and handles any due
            // events at its head.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D40u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D60u, 3, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020C9D50u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020C9D50u);
            }
            // Prologue: pushes R3–R7 and LR (six words, 0x18 bytes), then reserves 0x1FC + 0x124 =
            // 0x320 bytes. SP itself serves as one buffer and SP+0xA0 as another.
            uint var_48h = ctx.R13;
            uint var_unk0 = var_48h - 0x18;
            NTRModern.ARM9.Memory.Write32(var_unk0, ctx.R3);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0xC, ctx.R6);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x10, ctx.R7);
            NTRModern.ARM9.Memory.Write32(var_unk0 + 0x14, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(var_unk0, 6, true);
            ctx.R13 = var_48h - 0x18;
            ctx.R13 = ctx.R13 - 0x1FC;
            ctx.R13 = ctx.R13 - 0x124;
            // The arguments move to R5 (from R1) and R4 (from R0) before the calls overwrite R0
            // and R1, and R6 keeps the buffer address SP.
            ctx.R5 = ctx.R1;
            ctx.R6 = ctx.R13;
            ctx.R4 = ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9DFCu);
            ctx.R1 = 0x0210D5BAu;
            uint r6_l00s = ctx.R6;
            uint temp_r1_12 = 0x0;
            uint sum4 = r6_l00s + temp_r1_12;
            ctx.C = sum4 < r6_l00s;
            ctx.V = (int)((r6_l00s ^ sum4) & (temp_r1_12 ^ sum4)) < 0;
            ctx.R0 = sum4;
            uint temp_r2_10 = 0x0;
            ctx.N = (int)temp_r2_10 < 0;
            ctx.Z = temp_r2_10 == 0x0u;
            ctx.R2 = temp_r2_10;
            // First call: R0 = SP, R1 = 0x0210D5BA, R2 = 0, as in FUN_020C9CD0 but on this frame's
            // buffer.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E01Cu, true);
            ctx.R14 = 0x020C9D67u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9D66u);
            Funcs.FUN_0202E01C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9D66u))
            {
                return;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D60u, 6, true);
            ctx.R2 = 0xA;
            uint r6_llc = ctx.R6;
            uint temp_r1_7 = 0x0;
            uint sum5 = r6_llc + temp_r1_7;
            ctx.V = (int)((r6_llc ^ sum5) & (temp_r1_7 ^ sum5)) < 0;
            ctx.R0 = sum5;
            // Unlike FUN_020C9CD0, the second call gets R1 = SP+0xA0, a buffer in this frame,
            // instead of 0x021AB4A4; R2 is again 0xA << 6 = 0x280.
            ctx.R1 = ctx.R13 + 0xA0;
            uint temp_r2_5 = 0xA;
            uint temp_r2_6 = temp_r2_5 << 0x6;
            ctx.N = (int)temp_r2_6 < 0;
            ctx.Z = temp_r2_6 == 0x0u;
            ctx.C = ((temp_r2_5 >> 0x1A) & 1u) != 0;
            ctx.R2 = temp_r2_6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x020C9D73u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9D72u);
            Funcs.FUN_0202E19C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9D72u))
            {
                return;
            }
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D60u, 3, true);
            uint r6_l00m = ctx.R6;
            uint temp_r1_8 = 0x0;
            uint sum6 = r6_l00m + temp_r1_8;
            ctx.N = (int)sum6 < 0;
            ctx.Z = sum6 == 0x0u;
            ctx.C = sum6 < r6_l00m;
            ctx.V = (int)((r6_l00m ^ sum6) & (temp_r1_8 ^ sum6)) < 0;
            ctx.R0 = sum6;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E0E0u, true);
            ctx.R14 = 0x020C9D79u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9D78u);
            // Third call on the buffer at SP.
            Funcs.FUN_0202E0E0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9D78u))
            {
                return;
            }
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D60u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9D80u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DA0u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9E00u);
            ctx.R0 = 0x021AB490u;
            ctx.R1 = 0x6;
            ctx.R2 = ctx.R5;
            uint temp_r1_10 = ctx.R1 * ctx.R2;
            ctx.R2 = temp_r1_10;
            // The record table pointer is the word at 0x021AB490+4; records are 6 bytes, so index
            // 3 lies at pointer+18.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x4);
            uint temp_r1_11 = ctx.R4 * ctx.R1;
            ctx.R1 = temp_r1_11;
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R0 = ctx.R0 + ctx.R1;
            // R7 is the halfword at offset 4 of the R0-indexed record, and R6 is the same field of
            // the R1-indexed record.
            ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 0x4);
            ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + 0x4);
            // Signed division of R7+7 by 8: the ASR/LSR pair yields 7 for a negative value and 0
            // otherwise, and R7 is a zero-extended halfword, so the bias is 0 here. Shifting left
            // 13 and then right 16 keeps bits 3–18, so R5 = (R7+7) >> 3; for example, R7 = 10
            // gives 2.
            ctx.R1 = ctx.R7 + 0x7;
            ctx.R0 = (uint)((int)ctx.R1 >> 0x2);
            ctx.R0 = ctx.R0 >> 0x1D;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = ctx.R0 << 0xD;
            ctx.R5 = ctx.R0 >> 0x10;
            // The same shift pair gives R4 = R6 >> 3, rounding down; for example, R6 = 30 gives 3.
            ctx.R0 = ctx.R6 << 0xD;
            ctx.R4 = ctx.R0 >> 0x10;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9E04u);
            // FUN_0200E468 receives R0 = 0x021AB4A4 + R5, R1 = SP+0xA0 + R5 and R2 = R4 − R5; with
            // R7 = 10 and R6 = 30 that is offset 2 and R2 = 1.
            ctx.R0 = 0x021AB4A4u;
            ctx.R1 = ctx.R13 + 0xA0;
            ctx.R0 = ctx.R0 + ctx.R5;
            ctx.R1 = ctx.R1 + ctx.R5;
            uint r4_ldj = ctx.R4;
            uint r5_ldj = ctx.R5;
            uint diff = r4_ldj - r5_ldj;
            ctx.N = (int)diff < 0;
            ctx.Z = diff == 0x0u;
            ctx.C = r4_ldj >= r5_ldj;
            ctx.V = (int)((r4_ldj ^ r5_ldj) & (r4_ldj ^ diff)) < 0;
            ctx.R2 = diff;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0200E468u, true);
            ctx.R14 = 0x020C9DABu;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9DAAu);
            Funcs.FUN_0200E468(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9DAAu))
            {
                return;
            }
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DA0u, 4, true);
            // The low three bits of R7 pick the partial byte just before offset R5; when they are
            // 0, that byte is skipped.
            ctx.R0 = 0x7;
            uint temp_r1_18 = ctx.R7;
            uint temp_r1_19 = temp_r1_18 + 0x0;
            ctx.C = temp_r1_19 < temp_r1_18;
            ctx.R1 = temp_r1_19;
            uint temp_r1_20 = ctx.R1 & ctx.R0;
            ctx.Z = temp_r1_20 == 0x0u;
            ctx.R1 = temp_r1_20;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9DD0u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DA0u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DC0u, 8, true);
                ctx.R0 = 0xFF;
                // Mask = (0xFF << (R7 & 7)) truncated to 8 bits; for example, R7 & 7 = 2 gives
                // 0x3FC, which is kept as 0xFC.
                uint temp_r0_21 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
                ctx.R0 = temp_r0_21;
                uint temp_r0_23 = temp_r0_21 << 0x18;
                ctx.R0 = temp_r0_23;
                uint temp_r2_12 = temp_r0_23 >> 0x18;
                ctx.R2 = temp_r2_12;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9E04u);
                ctx.R0 = 0x021AB4A4u;
                // The byte at offset R5−1 keeps its masked high bits from 0x021AB4A4 and takes its
                // low bits from the SP+0xA0 buffer; with mask 0xFC, bits 0–1 come from the buffer.
                uint temp_r1_22 = ctx.R5 - 0x1;
                ctx.R1 = temp_r1_22;
                uint temp_r0_24 = NTRModern.ARM9.Memory.Read8(ctx.R0 + temp_r1_22);
                ctx.R0 = temp_r0_24;
                ctx.R3 = ctx.R13 + 0xA0;
                uint temp_r3_1 = NTRModern.ARM9.Memory.Read8(ctx.R3 + temp_r1_22);
                ctx.R3 = temp_r3_1;
                uint temp_r0_25 = temp_r0_24 & temp_r2_12;
                ctx.R0 = temp_r0_25;
                uint temp_r2_13 = ~temp_r2_12;
                ctx.R2 = temp_r2_13;
                uint temp_r2_14 = temp_r2_13 & temp_r3_1;
                ctx.R2 = temp_r2_14;
                uint temp_r2_15 = temp_r2_14 | temp_r0_25;
                ctx.R2 = temp_r2_15;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9E04u);
                ctx.R0 = 0x021AB4A4u;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + temp_r1_22, (byte)temp_r2_15);
            }
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DC0u, 4, true);
            // The low three bits of R6 select a partial byte at offset R4; a zero remainder skips
            // the merge.
            ctx.R0 = 0x7;
            uint r6_l00c = ctx.R6;
            uint temp_r1_24 = r6_l00c;
            uint temp_r1_25 = temp_r1_24 + 0x0;
            ctx.C = temp_r1_25 < temp_r1_24;
            ctx.V = (int)((temp_r1_24 ^ temp_r1_25) & (0x0u ^ temp_r1_25)) < 0;
            ctx.R1 = temp_r1_25;
            uint temp_r1_26 = ctx.R1 & ctx.R0;
            ctx.N = (int)temp_r1_26 < 0;
            ctx.Z = temp_r1_26 == 0x0u;
            ctx.R1 = temp_r1_26;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x020C9DF0u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DC0u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DE0u, 8, true);
                ctx.R0 = 0xFF;
                // Same mask rule using R6 & 7: R6 = 30 gives 6, and 0xFF << 6 = 0x3FC0 truncates
                // to 0xC0. The carry read here is bit 23 of a value whose low 24 bits are zero, so
                // C is always false.
                uint temp_r0_27 = LibRecomp.Shifter.LSL(ctx.R0, ctx.R1 & 0xFF);
                ctx.R0 = temp_r0_27;
                uint temp_r0_29 = temp_r0_27 << 0x18;
                ctx.R0 = temp_r0_29;
                uint temp_r1_28 = temp_r0_29 >> 0x18;
                ctx.C = (temp_r0_29 & 0x800000u) != 0;
                ctx.R1 = temp_r1_28;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x020C9E04u);
                ctx.R0 = 0x021AB4A4u;
                ctx.R2 = ctx.R13 + 0xA0;
                // At offset R4 the roles swap: the masked high bits come from the SP+0xA0 buffer
                // and the low bits stay from 0x021AB4A4; with mask 0xC0, bits 6–7 are taken from
                // the buffer.
                uint temp_r3_2 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4);
                ctx.R3 = temp_r3_2;
                uint temp_r2_21 = NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R4);
                ctx.R2 = temp_r2_21;
                uint temp_r3_3 = temp_r3_2 & ~temp_r1_28;
                ctx.R3 = temp_r3_3;
                uint temp_r1_29 = temp_r1_28 & temp_r2_21;
                ctx.R1 = temp_r1_29;
                uint temp_r1_31 = temp_r1_29 | temp_r3_3;
                ctx.N = (int)temp_r1_31 < 0;
                ctx.Z = temp_r1_31 == 0x0u;
                ctx.R1 = temp_r1_31;
                NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R4, (byte)temp_r1_31);
            }
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DE0u, 3, true);
            // The last call gets the buffer at SP, the same one used by the first three calls.
            ctx.R0 = ctx.R13;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x0202E040u, true);
            ctx.R14 = 0x020C9DF7u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x020C9DF6u);
            Funcs.FUN_0202E040(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x020C9DF6u))
            {
                return;
            }
            L6:
            NTRModern.ARM9.Scheduler.Cycles += 0x1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x020C9DE0u, 3, true);
            // Frees the 0x320 bytes in two steps matching the prologue, then pops R3–R7 and the
            // saved LR; R3 was pushed too, so it is restored along with the rest.
            ctx.R13 = ctx.R13 + 0x1FC;
            ctx.R13 = ctx.R13 + 0x124;
            uint temp_r0_30 = ctx.R13;
            uint unkn_mem_0 = temp_r0_30;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(unkn_mem_0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unkn_mem_0 + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unkn_mem_0 + 0x8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unkn_mem_0 + 0xC);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unkn_mem_0 + 0x10);
            uint addressRestore = NTRModern.ARM9.Memory.Read32(unkn_mem_0 + 0x14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(unkn_mem_0, 6, false);
            ctx.R13 = temp_r0_30 + 0x18;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addressRestore, (addressRestore & 1u) != 0);
            // Only L4 and L5 accept a jump back into this method; any other address from
            // 0x020C9D52 up to 0x020C9E07 raises JumpError.
            if ((addressRestore & 0xFFFFFFFEu) != retAddr)
            {
                switch (addressRestore & 0xFFFFFFFEu)
                {
                    case 0x020C9DD0u:
                        goto L4;
                    case 0x020C9DF0u:
                        goto L5;
                }
                if ((addressRestore & 0xFFFFFFFEu) - 0x020C9D52u < 0xB6u) {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C9D50", 0x020C9DFAu, addressRestore);
                }
                uint savedReturn = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, addressRestore);
                LibRecomp.ARM9.Recomp.TailJump(ctx, savedReturn, retAddr);
    
            }
            // Also reached after TailJump returns, so the state bit follows the popped address on
            // both paths.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((addressRestore & 1) << 5), 0xFF);
            return;
        }
    }
}
