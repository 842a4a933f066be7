/*
 * Runs a Thumb-mode ARM routine on the emulated register context ctx and Memory, adding estimated
 * cycles to Scheduler as it goes. It saves R4–R7 and the return address, reserves a 60-byte local
 * frame and keeps the R1 argument in R5. It then passes the stack areas at SP+48 and SP+36 to
 * FUN_020B2EE0, FUN_020B2B28 and FUN_020B27D8, and tests the last result. On zero it fills SP+8
 * through FUN_02038B3C and runs a chain of calls on the word stored there; on nonzero it skips
 * that block. Both paths store the word at R5 into 0x0219C0F8 + 60, pass both stack areas to
 * FUN_020B2560 and return 1 in R0, and every call is followed by a labelled return point that the
 * resume table at entry can jump to directly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02065C00(RecompContext ctx)
        {
            // Records entry, then clears bit 0 of the caller's return address; at exit, savedMode
            // is compared with the popped return address to tell a normal return from a redirected
            // one.
            Recomp.NoteEntry(0x02065C00);
            uint savedMode = ctx.R14 & ~1u;
            // When the runtime is resuming an unwound call chain, control jumps straight to the
            // label just after the matching call and skips the prologue. This relies on ctx still
            // holding this routine's frame, because every label reads its locals through ctx.R13.
            // The first address that TakePendingResume accepts decides the jump.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02065C0A)) goto L_02065C0A;
                if (Recomp.TakePendingResume(0x02065C16)) goto L_02065C16;
                if (Recomp.TakePendingResume(0x02065C22)) goto L_02065C22;
                if (Recomp.TakePendingResume(0x02065C28)) goto L_02065C28;
                if (Recomp.TakePendingResume(0x02065C2E)) goto L_02065C2E;
                if (Recomp.TakePendingResume(0x02065C42)) goto L_02065C42;
                if (Recomp.TakePendingResume(0x02065C4E)) goto L_02065C4E;
                if (Recomp.TakePendingResume(0x02065C58)) goto L_02065C58;
                if (Recomp.TakePendingResume(0x02065C60)) goto L_02065C60;
                if (Recomp.TakePendingResume(0x02065C6C)) goto L_02065C6C;
                if (Recomp.TakePendingResume(0x02065C78)) goto L_02065C78;
                if (Recomp.TakePendingResume(0x02065C82)) goto L_02065C82;
                if (Recomp.TakePendingResume(0x02065C8A)) goto L_02065C8A;
                if (Recomp.TakePendingResume(0x02065C90)) goto L_02065C90;
                if (Recomp.TakePendingResume(0x02065C9C)) goto L_02065C9C;
                if (Recomp.TakePendingResume(0x02065CA2)) goto L_02065CA2;
            }
            // The scheduler event check runs once at entry, before any guest register or memory
            // changes.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C00, 5, true);
            Recomp.NoteBlock(ctx, 0x02065C00);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02065C00);
            // Pushes R4–R7 and R14 as a 20-byte block below SP, with the lowest register at the
            // lowest address, so the return address sits at old SP−4; the epilogue reads the block
            // back in the same order.
            uint ctx_R13_tmp_02065C00 = ctx.R13;
            uint memAddr_02065C00 = ctx_R13_tmp_02065C00 - 20;
            Memory.Write32(memAddr_02065C00 + 0, ctx.R4);
            Memory.Write32(memAddr_02065C00 + 4, ctx.R5);
            Memory.Write32(memAddr_02065C00 + 8, ctx.R6);
            Memory.Write32(memAddr_02065C00 + 12, ctx.R7);
            Memory.Write32(memAddr_02065C00 + 16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(memAddr_02065C00, 5, true);
            ctx.R13 = ctx_R13_tmp_02065C00 - 20;
            // Reserves 60 bytes of locals, giving an 80-byte frame: locals at SP+0..SP+59 and
            // saved registers at SP+60..SP+79. Every offset used below (0, 4, 8, 16, 28, 36, 48)
            // falls inside the locals.
            ctx.R13 = ctx.R13 - 60;
            // Copies R1 into R5 with a flag-setting add of zero. N and Z follow R1, while C and V
            // always come out false because the sum equals the operand. R5 keeps this argument
            // across all later calls and is read below as both a halfword source and a word
            // source.
            uint rn_02065C04 = ctx.R1;
            uint oper2_02065C04 = 0;
            uint result_02065C04 = rn_02065C04 + oper2_02065C04;
            ctx.N = ((int)result_02065C04 < 0);
            ctx.Z = (result_02065C04 == 0);
            ctx.C = (result_02065C04 < rn_02065C04);
            ctx.V = ((int)((rn_02065C04 ^ result_02065C04) & (oper2_02065C04 ^ result_02065C04)) < 0);
            ctx.R5 = result_02065C04;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2EE0, true);
            // The return address has bit 0 set (0x02065C0A | 1) to mark Thumb state, while
            // PushActiveCall records the even address, which also names the resume label below.
            ctx.R14 = 0x02065C0B;
            Recomp.PushActiveCall(0x02065C0A);
            Funcs.FUN_020B2EE0(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind and this frame is not the resume point, the routine
            // returns at once without restoring registers or SP, leaving its frame in place for a
            // later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C0A)) return;
            L_02065C0A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C00, 6, true);
            // R0 still holds FUN_020B2EE0's result here. It becomes R1, the second argument, while
            // R0 points at the stack area SP+48 and R2 gets a constant whose literal read is
            // charged at 0x02065CA8.
            ctx.R4 = ctx.R13 + 48;
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065CA8);
            ctx.R2 = 0x020FFC21;
            uint rn_02065C10 = ctx.R4;
            uint oper2_02065C10 = 0;
            uint result_02065C10 = rn_02065C10 + oper2_02065C10;
            ctx.N = ((int)result_02065C10 < 0);
            ctx.Z = (result_02065C10 == 0);
            ctx.C = (result_02065C10 < rn_02065C10);
            ctx.V = ((int)((rn_02065C10 ^ result_02065C10) & (oper2_02065C10 ^ result_02065C10)) < 0);
            ctx.R0 = result_02065C10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02065C17;
            Recomp.PushActiveCall(0x02065C16);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C16)) return;
            L_02065C16:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C00, 5, true) + CPUTiming.FetchCycles(0x02065C20, 1, true);
            // For the second FUN_020B2B28 call, R0 is SP+36 (kept in R7), R1 is the SP+48 area set
            // up by the previous call, and R2 is another constant.
            ctx.R7 = ctx.R13 + 36;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065CAC);
            ctx.R2 = 0x020FFC90;
            ctx.R0 = ctx.R7;
            uint rn_02065C1C = ctx.R4;
            uint oper2_02065C1C = 0;
            uint result_02065C1C = rn_02065C1C + oper2_02065C1C;
            ctx.N = ((int)result_02065C1C < 0);
            ctx.Z = (result_02065C1C == 0);
            ctx.C = (result_02065C1C < rn_02065C1C);
            ctx.V = ((int)((rn_02065C1C ^ result_02065C1C) & (oper2_02065C1C ^ result_02065C1C)) < 0);
            ctx.R1 = result_02065C1C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2B28, true);
            ctx.R14 = 0x02065C23;
            Recomp.PushActiveCall(0x02065C22);
            Funcs.FUN_020B2B28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C22)) return;
            L_02065C22:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C20, 3, true);
            // FUN_020B27D8 is called twice on the SP+36 area; the first result is discarded
            // because R0 is reloaded from R7 before the second call.
            uint rn_02065C22 = ctx.R7;
            uint oper2_02065C22 = 0;
            uint result_02065C22 = rn_02065C22 + oper2_02065C22;
            ctx.N = ((int)result_02065C22 < 0);
            ctx.Z = (result_02065C22 == 0);
            ctx.C = (result_02065C22 < rn_02065C22);
            ctx.V = ((int)((rn_02065C22 ^ result_02065C22) & (oper2_02065C22 ^ result_02065C22)) < 0);
            ctx.R0 = result_02065C22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8, true);
            ctx.R14 = 0x02065C29;
            Recomp.PushActiveCall(0x02065C28);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C28)) return;
            L_02065C28:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C20, 3, true);
            uint rn_02065C28 = ctx.R7;
            uint oper2_02065C28 = 0;
            uint result_02065C28 = rn_02065C28 + oper2_02065C28;
            ctx.N = ((int)result_02065C28 < 0);
            ctx.Z = (result_02065C28 == 0);
            ctx.C = (result_02065C28 < rn_02065C28);
            ctx.V = ((int)((rn_02065C28 ^ result_02065C28) & (oper2_02065C28 ^ result_02065C28)) < 0);
            ctx.R0 = result_02065C28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B27D8, true);
            ctx.R14 = 0x02065C2F;
            Recomp.PushActiveCall(0x02065C2E);
            Funcs.FUN_020B27D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C2E)) return;
            L_02065C2E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C20, 2, true);
            // Compares the second FUN_020B27D8 result with zero; any nonzero value skips the whole
            // SP+8 block and goes straight to the shared tail at L_02065C90.
            uint rn_02065C2E = ctx.R0;
            uint oper2_02065C2E = 0;
            uint result_02065C2E = rn_02065C2E - oper2_02065C2E;
            ctx.N = ((int)result_02065C2E < 0);
            ctx.Z = (result_02065C2E == 0);
            ctx.C = (rn_02065C2E >= oper2_02065C2E);
            ctx.V = ((int)((rn_02065C2E ^ oper2_02065C2E) & (rn_02065C2E ^ result_02065C2E)) < 0);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065C90, true);
                goto L_02065C90;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C20, 7, true) + CPUTiming.FetchCycles(0x02065C40, 1, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065CB0);
            // Loads the word stored at 0x021A77F0 into R1; the call also receives R0 = SP+8 (kept
            // in R6), R2 = SP+48 and R3 = SP+36.
            ctx.R1 = 0x021A77F0;
            ctx.R6 = ctx.R13 + 8;
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R0 = ctx.R6;
            ctx.R2 = ctx.R4;
            uint rn_02065C3C = ctx.R7;
            uint oper2_02065C3C = 0;
            uint result_02065C3C = rn_02065C3C + oper2_02065C3C;
            ctx.N = ((int)result_02065C3C < 0);
            ctx.Z = (result_02065C3C == 0);
            ctx.C = (result_02065C3C < rn_02065C3C);
            ctx.V = ((int)((rn_02065C3C ^ result_02065C3C) & (oper2_02065C3C ^ result_02065C3C)) < 0);
            ctx.R3 = result_02065C3C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B3C, true);
            ctx.R14 = 0x02065C43;
            Recomp.PushActiveCall(0x02065C42);
            Funcs.FUN_02038B3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C42)) return;
            L_02065C42:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02065C40, 6, true);
            ctx.R3 = ctx.R13 + 28;
            // Each FUN_020A5B2C call takes R0 = the word at SP+8 and R1/R2 = a word pair from the
            // frame, here SP+28 and SP+32. R3 is then advanced by 8 past that pair, so it ends at
            // SP+36.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint addr_02065C46 = ctx.R3;
            ctx.R1 = Memory.Read32(addr_02065C46 + 0);
            ctx.R2 = Memory.Read32(addr_02065C46 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02065C46, 2, false);
            ctx.R3 = ctx.R3 + 8;
            // R4 takes the halfword at the R5 argument pointer before the call and is passed to
            // FUN_020A4490 later, so it must survive both FUN_020A5B2C calls.
            ctx.R4 = Loads.Halfword(ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x02065C4F;
            Recomp.PushActiveCall(0x02065C4E);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C4E)) return;
            L_02065C4E:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02065C40, 5, true);
            ctx.R3 = ctx.R13 + 16;
            // Same call with the pair at SP+16 and SP+20; here R3 ends at SP+24.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint addr_02065C52 = ctx.R3;
            ctx.R1 = Memory.Read32(addr_02065C52 + 0);
            ctx.R2 = Memory.Read32(addr_02065C52 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02065C52, 2, false);
            ctx.R3 = ctx.R3 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5B2C, true);
            ctx.R14 = 0x02065C59;
            Recomp.PushActiveCall(0x02065C58);
            Funcs.FUN_020A5B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C58)) return;
            L_02065C58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C40, 4, true);
            // R0 is reloaded from SP+8 because the previous call's result has replaced it.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint rn_02065C5A = ctx.R4;
            uint oper2_02065C5A = 0;
            uint result_02065C5A = rn_02065C5A + oper2_02065C5A;
            ctx.N = ((int)result_02065C5A < 0);
            ctx.Z = (result_02065C5A == 0);
            ctx.C = (result_02065C5A < rn_02065C5A);
            ctx.V = ((int)((rn_02065C5A ^ result_02065C5A) & (oper2_02065C5A ^ result_02065C5A)) < 0);
            ctx.R1 = result_02065C5A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4490, true);
            ctx.R14 = 0x02065C61;
            Recomp.PushActiveCall(0x02065C60);
            Funcs.FUN_020A4490(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C60)) return;
            L_02065C60:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C60, 6, true);
            // FUN_020A5BA0 receives the SP+8 word and the constant arguments 2, 1 and 1. Setting
            // R3 with a flag-setting move makes N and Z false and leaves C and V unchanged.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = 2;
            ctx.R2 = 1;
            uint result_02065C66 = 1;
            ctx.N = ((int)result_02065C66 < 0);
            ctx.Z = (result_02065C66 == 0);
            ctx.R3 = result_02065C66;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5BA0, true);
            ctx.R14 = 0x02065C6D;
            Recomp.PushActiveCall(0x02065C6C);
            Funcs.FUN_020A5BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C6C)) return;
            L_02065C6C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C60, 2, true);
            uint rn_02065C6C = ctx.R0;
            uint oper2_02065C6C = 0;
            uint result_02065C6C = rn_02065C6C - oper2_02065C6C;
            ctx.N = ((int)result_02065C6C < 0);
            ctx.Z = (result_02065C6C == 0);
            ctx.C = (rn_02065C6C >= oper2_02065C6C);
            ctx.V = ((int)((rn_02065C6C ^ oper2_02065C6C) & (rn_02065C6C ^ result_02065C6C)) < 0);
            // Comparing with zero leaves V false, so N == V holds exactly when the result is
            // non-negative as a signed value. For example, 0 or 5 skip ahead, while 0xFFFFFFFF
            // (−1) gives N = 1 and runs FUN_020B2CBC with R0 = SP+4 and R1 = a constant. Both arms
            // meet at L_02065C78.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065C78, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C60, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065CB4);
                ctx.R1 = 0x020FFFD4;
                ctx.R0 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2CBC, true);
                ctx.R14 = 0x02065C79;
                Recomp.PushActiveCall(0x02065C78);
                Funcs.FUN_020B2CBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C78)) return;
            }
            L_02065C78:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C60, 4, true) + CPUTiming.FetchCycles(0x02065C80, 1, true);
            // R4 is read from SP+8 before FUN_02019D10 runs on SP+0 with R1 = 1, so FUN_020A5368
            // next receives the word as it stood before that call.
            ctx.R4 = Loads.Word(ctx.R6);
            ctx.R0 = ctx.R13;
            uint result_02065C7C = 1;
            ctx.N = ((int)result_02065C7C < 0);
            ctx.Z = (result_02065C7C == 0);
            ctx.R1 = result_02065C7C;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02019D10, true);
            ctx.R14 = 0x02065C83;
            Recomp.PushActiveCall(0x02065C82);
            Funcs.FUN_02019D10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C82)) return;
            L_02065C82:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C80, 4, true);
            uint rn_02065C82 = ctx.R4;
            uint oper2_02065C82 = 0;
            uint result_02065C82 = rn_02065C82 + oper2_02065C82;
            // These flags come from two instructions: C and V from copying R4 into R0 (both false
            // for an add of zero), and N and Z from loading 2 into R1 (both false).
            ctx.C = (result_02065C82 < rn_02065C82);
            ctx.V = ((int)((rn_02065C82 ^ result_02065C82) & (oper2_02065C82 ^ result_02065C82)) < 0);
            ctx.R0 = result_02065C82;
            uint result_02065C84 = 2;
            ctx.N = ((int)result_02065C84 < 0);
            ctx.Z = (result_02065C84 == 0);
            ctx.R1 = result_02065C84;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A5368, true);
            ctx.R14 = 0x02065C8B;
            Recomp.PushActiveCall(0x02065C8A);
            Funcs.FUN_020A5368(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C8A)) return;
            L_02065C8A:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C80, 3, true);
            // FUN_02038B5C receives the SP+8 area, the same one FUN_02038B3C was given at the
            // start of this block.
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02038B5C, true);
            ctx.R14 = 0x02065C91;
            Recomp.PushActiveCall(0x02065C90);
            Funcs.FUN_02038B5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C90)) return;
            L_02065C90:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C80, 6, true);
            // This tail is shared by both outcomes of the FUN_020B27D8 test. The word at the R5
            // argument pointer is copied to 0x0219C0F8 + 60, which is 0x0219C134.
            ctx.R1 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065CB8);
            ctx.R0 = 0x0219C0F8;
            Memory.Write32(ctx.R0 + 60, ctx.R1);
            // FUN_020B2560 runs on SP+36 and then on SP+48, the reverse of the order in which
            // FUN_020B2B28 was given those areas.
            ctx.R0 = ctx.R13 + 36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02065C9D;
            Recomp.PushActiveCall(0x02065C9C);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065C9C)) return;
            L_02065C9C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065C80, 2, true) + CPUTiming.FetchCycles(0x02065CA0, 1, true);
            ctx.R0 = ctx.R13 + 48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B2560, true);
            ctx.R14 = 0x02065CA3;
            Recomp.PushActiveCall(0x02065CA2);
            Funcs.FUN_020B2560(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065CA2)) return;
            L_02065CA2:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02065CA0, 3, true);
            // On a normal return R0 is 1, whichever branch was taken.
            uint result_02065CA2 = 1;
            ctx.N = ((int)result_02065CA2 < 0);
            ctx.Z = (result_02065CA2 == 0);
            ctx.R0 = result_02065CA2;
            // Undoes the prologue in reverse: it drops the 60 local bytes, reads R4–R7 and the
            // saved return address from the 20-byte block, then drops that block, so SP ends where
            // it was at entry.
            ctx.R13 = ctx.R13 + 60;
            uint addr_02065CA6 = ctx.R13;
            ctx.R4 = Memory.Read32(addr_02065CA6 + 0);
            ctx.R5 = Memory.Read32(addr_02065CA6 + 4);
            ctx.R6 = Memory.Read32(addr_02065CA6 + 8);
            ctx.R7 = Memory.Read32(addr_02065CA6 + 12);
            uint t_02065CA6 = Memory.Read32(addr_02065CA6 + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_02065CA6, 5, false);
            ctx.R13 = ctx.R13 + 20;
            // Bit 0 of the popped address selects Thumb-state timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(t_02065CA6, (t_02065CA6 & 1u) != 0);
            // A normal return pops the same R14 that was saved at entry, so the masked values
            // match and execution falls through to the CPSR update. For example, entry R14 =
            // 0x02001235 gives savedMode 0x02001234, and the popped 0x02001235 masks to the same
            // value.
            if ((t_02065CA6 & ~1u) != savedMode)
            {
                switch (t_02065CA6 & ~1u)
                {
                    // Only these two in-routine labels are followed directly when the popped
                    // address names them.
                    case 0x02065C78: goto L_02065C78;
                    case 0x02065C90: goto L_02065C90;
                }
                // Any other target inside the routine's range, from 0x02065C02 up to but not
                // including 0x02065CBC, has no case to land on and raises JumpError; for example,
                // 0x02065C80 throws.
                if ((t_02065CA6 & ~1u) >= 0x02065C02 && (t_02065CA6 & ~1u) < 0x02065CBC) throw Recomp.JumpError("FUN_02065C00", 0x02065CA6, t_02065CA6);
                // A target outside the routine goes through IndirectJump, and TailJump is then
                // given the R14 value from before that jump together with savedMode.
                uint savedLR_ = ctx.R14;
                Recomp.IndirectJump(ctx, t_02065CA6);
                Recomp.TailJump(ctx, savedLR_, savedMode);
            }
            // The Thumb state bit, CPSR bit 5, is rebuilt from bit 0 of the popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((t_02065CA6 & 1u) << 5), 0xFF);
        }
    }
}
