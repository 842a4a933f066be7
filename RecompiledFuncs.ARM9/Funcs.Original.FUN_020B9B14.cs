/*
 * Runs a five-pass loop over an object whose pointer arrives in R0, working on the shared
 * RecompContext registers and emulated memory. If the halfword count read through the pointer at
 * object offset 12 already equals the halfword stored at offset 20, the loop is skipped and only
 * the final call on the object runs. Each pass gets a value from FUN_020D08F4 for index R4, then
 * feeds it either table-derived values and a per-index halfword (index below the count) or zeros
 * through the same chain of calls, ending in FUN_020D0004. Every call site has a resume label so
 * execution can re-enter mid-routine after unwinding, and cycles are charged to Scheduler
 * throughout.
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
        /// Arguments and results travel only through ctx registers; R0 must hold the object pointer
        /// on entry.
        /// </summary>
        public static void FUN_020B9B14(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020B9B14);
            // Return address with the Thumb bit cleared, compared at the end with the popped
            // address to tell a normal return from a jump.
            uint lr_0 = ctx.R14 & ~1u;
            // Each TakePendingResume checks one label in turn and the first match jumps straight
            // in, skipping the prologue, so the stack and registers must already hold what that
            // point expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020B9B26)) goto __resume_020B9B26;
                if (Recomp.TakePendingResume(0x020B9B2E)) goto __resume_020B9B2E;
                if (Recomp.TakePendingResume(0x020B9B4A)) goto __resume_020B9B4A;
                if (Recomp.TakePendingResume(0x020B9B58)) goto __resume_020B9B58;
                if (Recomp.TakePendingResume(0x020B9B5E)) goto __resume_020B9B5E;
                if (Recomp.TakePendingResume(0x020B9B6E)) goto __resume_020B9B6E;
                if (Recomp.TakePendingResume(0x020B9B74)) goto __resume_020B9B74;
                if (Recomp.TakePendingResume(0x020B9B7C)) goto __resume_020B9B7C;
                if (Recomp.TakePendingResume(0x020B9B8A)) goto __resume_020B9B8A;
                if (Recomp.TakePendingResume(0x020B9B90)) goto __resume_020B9B90;
                if (Recomp.TakePendingResume(0x020B9BA0)) goto __resume_020B9BA0;
                if (Recomp.TakePendingResume(0x020B9BA4)) goto __resume_020B9BA4;
                if (Recomp.TakePendingResume(0x020B9BA8)) goto __resume_020B9BA8;
                if (Recomp.TakePendingResume(0x020B9BB4)) goto __resume_020B9BB4;
                if (Recomp.TakePendingResume(0x020B9BBA)) goto __resume_020B9BBA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B00, 6, true) + CPUTiming.FetchCycles(0x020B9B20, 2, true);
            Recomp.NoteBlock(ctx, 0x020B9B14);
            // Pending scheduler events run before the block body whenever accumulated cycles reach
            // the next event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B9B14); }
            uint __sp_save = ctx.R13;
            // Pushes six words, with R3 at the lowest address and LR at offset 20, the same layout
            // the epilogue pops.
            ctx.R13 = __sp_save - 24u;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4u, ctx.R4);
            Memory.Write32(ctx.R13 + 8u, ctx.R5);
            Memory.Write32(ctx.R13 + 12u, ctx.R6);
            Memory.Write32(ctx.R13 + 16u, ctx.R7);
            Memory.Write32(ctx.R13 + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            ctx.R13 = __sp_save - 24;
            // Reserves 32 bytes of locals; the buffers at SP+16 and SP are handed to FUN_02035AE4
            // on the two branches of the loop.
            ctx.R13 = ctx.R13 - 32;
            // R4 to R7 hold values that must survive calls, because the ARM calling convention has
            // callees preserve them; R5 keeps the object pointer.
            ctx.R5 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            ctx.R1 = Loads.Halfword(ctx.R5 + 20);
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint t_0 = ctx.R1 - ctx.R0;
            ctx.Z = t_0 == 0;
            // Equal count and stored value means nothing changed, so the loop is skipped entirely.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9BB4, true);
                goto __resume_020B9BB4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B20, 1, true);
            // Pass index, running from 0 to 4.
            ctx.R4 = 0;
        __resume_020B9B26:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B20, 4, true);
            Recomp.NoteBlock(ctx, 0x020B9B26);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020B9B26); }
            ctx.R0 = ctx.R5;
            // Adding zero copies R4 into R1 and sets N and Z from it; C and V always come out
            // cleared.
            uint x_1 = ctx.R4;
            uint y_1 = 0u;
            uint sum_1 = x_1 + y_1;
            ctx.N = ((int)sum_1) < 0;
            ctx.Z = sum_1 == 0;
            ctx.C = sum_1 < x_1;
            ctx.V = ((int)(((x_1 ^ sum_1) & (y_1 ^ sum_1)))) < 0;
            ctx.R1 = sum_1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D08F4, true);
            // Return address with bit 0 set to mark Thumb state: 0x020B9B2E | 1 = 0x020B9B2F.
            ctx.R14 = 0x020B9B2F;
            Recomp.PushActiveCall(0x020B9B2E);
            Funcs.FUN_020D08F4(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume at this call site, the routine returns
            // at once; otherwise it continues at the label below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B2E)) return;
        __resume_020B9B2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B20, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // The call's result is kept in R6 and stays in R0 as the first argument for every
            // later call in this pass.
            ctx.R6 = ctx.R0;
            ctx.R1 = Loads.Halfword(ctx.R1);
            uint x_2 = ctx.R4;
            uint y_2 = ctx.R1;
            uint t_1 = x_2 - y_2;
            ctx.N = ((int)t_1) < 0;
            ctx.C = x_2 >= y_2;
            ctx.V = ((int)(((x_2 ^ y_2) & ((x_2 ^ t_1))))) < 0;
            // N equal to V after the subtraction means R4 >= count as signed numbers; with a count
            // of 3, indexes 3 and 4 take the zero path.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9B74, true);
                goto __resume_020B9B74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B20, 4, true) + CPUTiming.FetchCycles(0x020B9B40, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9BC0);
            ctx.R2 = 0x020F0B98;
            // The table at 0x020F0B98 holds 4-byte entries of two signed halfwords; for R4 = 3 the
            // offset is 12, so R1 comes from 0x020F0BA4 and R2 from 0x020F0BA6.
            ctx.R1 = ctx.R4 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B9BC0);
            ctx.R3 = 0x020F0B98;
            uint x_3 = ctx.R2;
            uint y_3 = ctx.R1;
            uint sum_2 = x_3 + y_3;
            ctx.C = sum_2 < x_3;
            ctx.V = ((int)(((x_3 ^ sum_2) & ((y_3 ^ sum_2))))) < 0;
            ctx.R2 = sum_2;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            uint v_4 = 2u;
            ctx.N = ((int)v_4) < 0;
            ctx.Z = v_4 == 0;
            ctx.R3 = v_4;
            ctx.R2 = Loads.SignedHalfword(ctx.R2 + ctx.R3);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF8C, true);
            ctx.R14 = 0x020B9B4B;
            Recomp.PushActiveCall(0x020B9B4A);
            // Called with R0 = R6 and the two table halfwords in R1 and R2.
            Funcs.FUN_020CFF8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B4A)) return;
        __resume_020B9B4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B40, 7, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // R7 = R4 * 2 indexes halfwords after the leading count halfword; for R4 = 2 the read
            // is at pointer + 6. R7 is kept for reuse after the next two calls.
            ctx.R7 = ctx.R4 << 1;
            uint x_4 = ctx.R1;
            uint y_4 = ctx.R7;
            uint t_2 = x_4 + y_4;
            ctx.N = ((int)t_2) < 0;
            ctx.Z = t_2 == 0;
            ctx.C = t_2 < x_4;
            ctx.V = ((int)(((x_4 ^ t_2) & ((y_4 ^ t_2))))) < 0;
            ctx.R1 = t_2;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            // Passes the local buffer at SP+16.
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
            ctx.R14 = 0x020B9B59;
            Recomp.PushActiveCall(0x020B9B58);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B58)) return;
        __resume_020B9B58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B40, 3, true);
            ctx.R0 = ctx.R13 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0, true);
            ctx.R14 = 0x020B9B5F;
            Recomp.PushActiveCall(0x020B9B5E);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B5E)) return;
        __resume_020B9B5E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B40, 1, true) + CPUTiming.FetchCycles(0x020B9B60, 7, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            // The result of FUN_020750A0 becomes R2, and the same per-index halfword is read
            // again, this time sign-extended, into R1.
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1 + ctx.R7;
            ctx.R1 = 2u;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            uint x_5 = ctx.R6;
            uint y_5 = 0u;
            uint sum_3 = x_5 + y_5;
            ctx.N = ((int)sum_3) < 0;
            ctx.Z = sum_3 == 0;
            ctx.C = sum_3 < x_5;
            ctx.V = ((int)(((x_5 ^ sum_3) & ((y_5 ^ sum_3))))) < 0;
            ctx.R0 = sum_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEEC, true);
            ctx.R14 = 0x020B9B6F;
            Recomp.PushActiveCall(0x020B9B6E);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B6E)) return;
        __resume_020B9B6E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B60, 3, true);
            // Sets R0 = R6 and R1 = 1 for FUN_020D0004 and joins the shared tail.
            uint x_6 = ctx.R6;
            uint y_6 = 0u;
            uint sum_4 = x_6 + y_6;
            ctx.C = sum_4 < x_6;
            ctx.V = ((int)(((x_6 ^ sum_4) & ((y_6 ^ sum_4))))) < 0;
            ctx.R0 = sum_4;
            uint v_5 = 1u;
            ctx.N = ((int)v_5) < 0;
            ctx.Z = v_5 == 0;
            ctx.R1 = v_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9BA4, true);
            goto __resume_020B9BA4;
        __resume_020B9B74:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B60, 4, true);
            // Zero path: R1 and R2 are cleared, while R0 still holds the value from FUN_020D08F4.
            ctx.R1 = 0u;
            uint v_6 = 0u;
            ctx.N = ((int)v_6) < 0;
            ctx.Z = v_6 == 0;
            ctx.R2 = v_6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFF8C, true);
            ctx.R14 = 0x020B9B7D;
            Recomp.PushActiveCall(0x020B9B7C);
            Funcs.FUN_020CFF8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B7C)) return;
        __resume_020B9B7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B60, 2, true) + CPUTiming.FetchCycles(0x020B9B80, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            ctx.R7 = ctx.R4 << 1;
            uint x_7 = ctx.R1;
            uint y_7 = ctx.R7;
            uint t_3 = x_7 + y_7;
            ctx.N = ((int)t_3) < 0;
            ctx.Z = t_3 == 0;
            ctx.C = t_3 < x_7;
            ctx.V = ((int)(((x_7 ^ t_3) & ((y_7 ^ t_3))))) < 0;
            ctx.R1 = t_3;
            ctx.R1 = Loads.Halfword(ctx.R1 + 2);
            // Same sequence as the in-range path, but using the buffer at SP instead of SP+16.
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4, true);
            ctx.R14 = 0x020B9B8B;
            Recomp.PushActiveCall(0x020B9B8A);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B8A)) return;
        __resume_020B9B8A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B80, 3, true);
            ctx.R0 = ctx.R13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0, true);
            ctx.R14 = 0x020B9B91;
            Recomp.PushActiveCall(0x020B9B90);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9B90)) return;
        __resume_020B9B90:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9B80, 8, true);
            ctx.R1 = Loads.Word(ctx.R5 + 12);
            ctx.R2 = ctx.R0;
            ctx.R3 = ctx.R1 + ctx.R7;
            ctx.R1 = 2u;
            ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R1);
            uint x_8 = ctx.R6;
            uint y_8 = 0u;
            uint sum_5 = x_8 + y_8;
            ctx.N = ((int)sum_5) < 0;
            ctx.Z = sum_5 == 0;
            ctx.C = sum_5 < x_8;
            ctx.V = ((int)(((x_8 ^ sum_5) & ((y_8 ^ sum_5))))) < 0;
            ctx.R0 = sum_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEEC, true);
            ctx.R14 = 0x020B9BA1;
            Recomp.PushActiveCall(0x020B9BA0);
            Funcs.FUN_020CFEEC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BA0)) return;
        __resume_020B9BA0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BA0, 2, true);
            uint x_9 = ctx.R6;
            uint y_9 = 0u;
            uint sum_6 = x_9 + y_9;
            ctx.C = sum_6 < x_9;
            ctx.V = ((int)(((x_9 ^ sum_6) & ((y_9 ^ sum_6))))) < 0;
            ctx.R0 = sum_6;
            // R1 is 0 for FUN_020D0004 on this path, against 1 on the in-range path.
            uint v_7 = 0u;
            ctx.N = ((int)v_7) < 0;
            ctx.Z = v_7 == 0;
            ctx.R1 = v_7;
        __resume_020B9BA4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BA0, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0004, true);
            ctx.R14 = 0x020B9BA9;
            Recomp.PushActiveCall(0x020B9BA8);
            Funcs.FUN_020D0004(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BA8)) return;
        __resume_020B9BA8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BA0, 3, true);
            // Loops while R4 < 5 as a signed compare, so there are always five passes; the count
            // decides only which path each pass takes.
            ctx.R4 = ctx.R4 + 1;
            uint x_10 = ctx.R4;
            uint y_10 = 5u;
            uint t_4 = x_10 - y_10;
            ctx.N = ((int)t_4) < 0;
            ctx.V = ((int)(((x_10 ^ y_10) & ((x_10 ^ t_4))))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B9B26, true);
                goto __resume_020B9B26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BA0, 3, true);
            // Copies the current count into offset 20, so a later entry with an unchanged count
            // skips the loop.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            ctx.R0 = Loads.Halfword(ctx.R0);
            Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
        __resume_020B9BB4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B9BA0, 3, true);
            uint x_11 = ctx.R5;
            uint y_11 = 0u;
            // Reached both after the loop and from the early skip; R0 = object pointer for
            // FUN_020D093C.
            uint sum_7 = x_11 + y_11;
            ctx.N = ((int)sum_7) < 0;
            ctx.Z = sum_7 == 0;
            ctx.C = sum_7 < x_11;
            ctx.V = ((int)(((x_11 ^ sum_7) & ((y_11 ^ sum_7))))) < 0;
            ctx.R0 = sum_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D093C, true);
            ctx.R14 = 0x020B9BBB;
            Recomp.PushActiveCall(0x020B9BBA);
            Funcs.FUN_020D093C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B9BBA)) return;
        __resume_020B9BBA:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B9BA0, 2, true);
            // Frees the 32-byte locals, then pops the six saved words; the saved LR becomes __npc.
            ctx.R13 = ctx.R13 + 32u;
            uint sp3 = ctx.R13;
            ctx.R3 = Memory.Read32(sp3);
            ctx.R4 = Memory.Read32(sp3 + 4);
            ctx.R5 = Memory.Read32(sp3 + 8);
            ctx.R6 = Memory.Read32(sp3 + 12);
            ctx.R7 = Memory.Read32(sp3 + 16);
            uint __npc = Memory.Read32(sp3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp3, 6, false);
            ctx.R13 = sp3 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__npc, (__npc & 1u) != 0u);
            // A popped address different from the entry LR is treated as a jump: known labels
            // continue here, other addresses inside the routine throw, and outside targets go to
            // IndirectJump followed by TailJump.
            if ((__npc & ~1u) != lr_0)
            {
                uint __target = __npc & ~1u;
                switch (__target)
                {
                    case 0x020B9B26: goto __resume_020B9B26;
                    case 0x020B9B74: goto __resume_020B9B74;
                    case 0x020B9BA4: goto __resume_020B9BA4;
                    case 0x020B9BB4: goto __resume_020B9BB4;
                }
                // 0x020B9B16 + 0xAE = 0x020B9BC4 ends the range; unsigned wraparound sends lower
                // addresses to large values, so one compare checks both bounds.
                if ((__target - 0x020B9B16u) < 0xAEu) throw Recomp.JumpError("FUN_020B9B14", 0x020B9BBC, __npc);
                uint __saved_lr = ctx.R14;
                Recomp.IndirectJump(ctx, __npc); Recomp.TailJump(ctx, __saved_lr, lr_0);
            }
            // This copies bit 0 of the return address into the CPSR Thumb bit (bit 5).
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__npc & 1u) << 5), 0xFF);
        }
    }
}
