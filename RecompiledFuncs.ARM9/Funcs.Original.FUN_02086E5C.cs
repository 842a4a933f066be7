/*
 * Runs one ARM9 routine against the shared register context and emulated memory. It takes an index
 * in R0 and reads a halfword from one table at index*20. That value times 10 picks a halfword from
 * a second table, which is passed to FUN_020C9EE4. Only when that call returns zero in R0 does the
 * routine go on: it clears a stack word, calls FUN_020CCAA0, fills a stack buffer through
 * FUN_02044A64, passes that buffer to FUN_02025A28, then calls FUN_0205CEA8 and FUN_020C9F60. Each
 * call site has a label that a pending resume can jump to, and every path ends in one epilogue
 * that pops the saved registers and return address.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02086E5C(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x2086E5Cu);
            // This is the entry LR with bit 0 cleared. The epilogue compares the popped return
            // address against it to tell a plain return from any other jump.
            uint return_target = ctx.R14 & ~(uint)0b1;
            // A resume jumps straight to the label after the matching call, skipping the prologue,
            // so the 88-byte frame and the registers it set must already be in place.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086E7E)) goto bl_20C9EE4_return_target_0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086E92)) goto bl_20CCAA0_return_target_1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086EA2)) goto bl_2044A64_return_target_2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086EAA)) goto bl_2025A28_return_target_3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086EB2)) goto bl_205CEA8_return_target_4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02086EBC)) goto bl_20C9F60_return_target_5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E40, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E60, 15, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x2086E5C);
            // Within this routine, scheduler events are checked only here at entry, not between
            // the later calls.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x2086E5C);
            // Pushes R3 to R6 and LR into five words below SP, lowest register at the lowest
            // address, and refunds the sequential-access saving for a five-word store.
            uint sp = ctx.R13;
            uint new_sp = sp - 20;
            NTRModern.ARM9.Memory.Write32(new_sp, ctx.R3);
            NTRModern.ARM9.Memory.Write32(new_sp + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(new_sp + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(new_sp + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(new_sp + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(new_sp, 5, true);
            ctx.R13 = sp - 20;
            // Reserves 68 bytes of locals below the saved registers. The epilogue adds the same 68
            // back before popping.
            ctx.R13 -= 68;
            // Example: with index 3, R4 = 60 and R1 = halfword at 34501008+60. If that halfword is
            // 7, R2 = 70 and R5 = halfword at 34502414+70.
            ctx.R4 = ctx.R0;
            ctx.R1 = 20;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2086EC0);
            ctx.R0 = 34501008;
            uint product = ctx.R1 * ctx.R4;
            ctx.R4 = product;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R4);
            ctx.R0 = 10;
            ctx.R6 = 33;
            ctx.R2 = ctx.R1;
            uint product_1 = ctx.R0 * ctx.R2;
            ctx.R2 = product_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2086EC4);
            ctx.R0 = 34502414;
            ctx.R5 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
            ctx.R0 = 33;
            // This moves R5 into R1 with flags: adding zero sets N and Z from R5 and always leaves
            // C and V clear.
            uint r5_lsr = ctx.R5;
            uint r0_sbc = 0;
            uint r1 = r5_lsr + r0_sbc;
            ctx.N = (int)r1 < 0;
            ctx.Z = r1 == 0;
            ctx.C = r1 < r5_lsr;
            ctx.V = (int)((r5_lsr ^ r1) & (r0_sbc ^ r1)) < 0;
            ctx.R1 = r1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9EE4, true);
            // The return address has bit 0 set, marking Thumb state. PushActiveCall records the
            // call site without that bit, and the label after the call has the same address.
            ctx.R14 = 0x02086E7F;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086E7E);
            Funcs.FUN_020C9EE4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the routine returns
            // at once without popping its frame.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086E7E)) return;
            bl_20C9EE4_return_target_0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E60, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E80, 1, true);
            // Compares R0 with zero, so C always ends set and V clear. A nonzero result skips
            // every later call and goes straight to the epilogue.
            uint r0 = ctx.R0 - 0;
            ctx.N = (int)r0 < 0;
            ctx.Z = r0 == 0;
            ctx.C = ctx.R0 >= 0; /* unsigned diff */
            ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ r0)) < 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2086EBC, true);
                goto bl_20C9F60_return_target_5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E80, 8, true);
            ctx.R0 = 0;
            // Zeroes the first local word at SP. FUN_020CCAA0 is then called with R0=60, R1=0,
            // R2=0, R3=16.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 60;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint r3 = 16;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            ctx.R3 = r3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20CCAA0, true);
            ctx.R14 = 0x02086E93;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086E92);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086E92)) return;
            bl_20CCAA0_return_target_1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086E80, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086EA0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2086EC8);
            ctx.R1 = 34501000;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(0x2086ECC);
            ctx.R0 = 34627792;
            // Reuses the index*20 offset still in R4 against a table 8 bytes below the first one.
            // R4 then becomes the address of the stack buffer at SP+4, which goes out as R2 with
            // R3=32.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R4);
            ctx.R4 = ctx.R13 + 4;
            uint r5_add = ctx.R4;
            r0_sbc = 0;
            uint r2 = r5_add + r0_sbc;
            ctx.C = r2 < r5_add;
            ctx.V = (int)((r5_add ^ r2) & (r0_sbc ^ r2)) < 0;
            ctx.R2 = r2;
            r3 = 32;
            ctx.N = (int)r3 < 0;
            ctx.Z = r3 == 0;
            ctx.R3 = r3;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2044A64, true);
            ctx.R14 = 0x02086EA3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086EA2);
            Funcs.FUN_02044A64(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086EA2)) return;
            bl_2044A64_return_target_2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086EA0, 4, true);
            ctx.R0 = 13;
            // R4 is read again after FUN_02044A64, so the buffer address set before that call is
            // passed here as R1, with R0=13.
            uint r4_add = ctx.R4;
            r0_sbc = 0;
            uint r1_1 = r4_add + r0_sbc;
            ctx.N = (int)r1_1 < 0;
            ctx.Z = r1_1 == 0;
            ctx.C = r1_1 < r4_add;
            ctx.V = (int)((r4_add ^ r1_1) & (r0_sbc ^ r1_1)) < 0;
            ctx.R1 = r1_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x2025A28, true);
            ctx.R14 = 0x02086EAB;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086EAA);
            Funcs.FUN_02025A28(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086EAA)) return;
            bl_2025A28_return_target_3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086EA0, 4, true);
            ctx.R0 = 0;
            // FUN_0205CEA8 gets R0=0 and R1=251. Only N and Z are updated, and C and V keep their
            // earlier values.
            uint r1_lsl = 251;
            ctx.N = (int)r1_lsl < 0;
            ctx.Z = r1_lsl == 0;
            ctx.R1 = r1_lsl;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x205CEA8, true);
            ctx.R14 = 0x02086EB3;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086EB2);
            Funcs.FUN_0205CEA8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086EB2)) return;
            bl_205CEA8_return_target_4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086EA0, 5, true);
            // R6 still holds 33 from the prologue and R5 the second-table halfword, so
            // FUN_020C9F60 gets R0=1, R1=33 and R2 equal to that halfword.
            ctx.R0 = 1;
            ctx.R1 = ctx.R6;
            uint r5_asr = ctx.R5;
            r0_sbc = 0;
            uint r2_1 = r5_asr + r0_sbc;
            ctx.N = (int)r2_1 < 0;
            ctx.Z = r2_1 == 0;
            ctx.C = r2_1 < r5_asr;
            ctx.V = (int)((r5_asr ^ r2_1) & (r0_sbc ^ r2_1)) < 0;
            ctx.R2 = r2_1;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x20C9F60, true);
            ctx.R14 = 0x02086EBD;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02086EBC);
            Funcs.FUN_020C9F60(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02086EBC)) return;
            bl_20C9F60_return_target_5:
            uint addr;
            // Each pass frees the 68 bytes of locals, pops the five saved words and refunds the
            // sequential-access saving. A plain return leaves through break.
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(0x2086EA0, 2, true);
                ctx.R13 += 68;
                uint r0_1 = ctx.R13;
                sp = r0_1;
                // R3 gets back the word that was saved for it, and the LR slot is read into addr
                // rather than into a register.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp + 12);
                addr = NTRModern.ARM9.Memory.Read32(sp + 16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 5, false);
                ctx.R13 = r0_1 + 20;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(addr, (addr & 0b1) != 0);
                // A popped address other than the entry LR is dispatched. The address 0x02086EBC
                // repeats the pop, an address within this routine's range throws JumpError, and
                // any other address goes through IndirectJump and then TailJump with the current
                // R14.
                if ((addr & ~(uint)(0b1)) != return_target) {
                    if ((addr & ~(uint)(0b1)) == 0x02086EBC) continue;
                    // The subtraction is unsigned, so an address below 0x2086E5E wraps to a large
                    // value and does not throw. For example, 0x2086E70 gives 18, which is below
                    // 114 and throws.
                    if (((addr & ~(uint)(0b1)) - 0x2086E5E) < 114) throw LibRecomp.ARM9.Recomp.JumpError(nameof(FUN_02086E5C), 0x2086EBE, addr);
                    uint return_address = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, addr); LibRecomp.ARM9.Recomp.TailJump(ctx, return_address, return_target);
                }
                break;
            }
            // Bit 5 of CPSR, the Thumb flag, follows bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x20) | (((addr & 0b1) != 0) ? 0x20U : 0), 0xFF);
        }
    }
}
