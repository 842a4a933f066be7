/*
 * Runs the guest routine at 0x02036D1C on the emulated ARM9 register context and adds each block's
 * fetch, jump and memory cycles to the scheduler as it goes. It saves R4–R7 and LR, reserves 20
 * more bytes of stack, and calls FUN_020A532C; results 2 or 3 lead to extra calls. It then sets up
 * the object returned in R5 and stores its address in the word at the stack base. Depending on a
 * status code, it may force bit 3 of a halfword on. It then calls FUN_020249A8 until that stack
 * word reads zero, and afterwards puts bit 3 back. Each call site can be resumed. The routine
 * returns 0 in R0.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Address: 02036D1C
        /// </summary>
        public static void FUN_02036D1C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(33778972);
            // The caller's return address with bit 0 cleared. At exit it is compared with the
            // popped PC to tell a normal return from a jump elsewhere.
            var _FUN_02036D1C_entry =   ctx.R14    & 0xfffffffe;
            // A pending resume is matched against each recorded call-site address in turn, and
            // control jumps to that site's label. This skips the prologue below, so the stack
            // frame is not pushed a second time.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33778982)) goto L_resume_02036D26;
                if (Recomp.TakePendingResume(33779000)) goto L_FUN_02036D38;
                if (Recomp.TakePendingResume(33779012)) goto L_resume_02036D44;
                if (Recomp.TakePendingResume(33779016)) goto L_FUN_02036D48;
                if (Recomp.TakePendingResume(33779020)) goto L_02036D4C;
                if (Recomp.TakePendingResume(33779032)) goto L_resume_02036D58;
                if (Recomp.TakePendingResume(33779038)) goto L_resume_02036D5E;
                if (Recomp.TakePendingResume(33779056)) goto L_resume_02036D70;
                if (Recomp.TakePendingResume(33779064)) goto L_resume_02036D78;
                if (Recomp.TakePendingResume(33779076)) goto L_resume_02036D84;
                if (Recomp.TakePendingResume(33779086)) goto L_FUN_02036D8E;
                if (Recomp.TakePendingResume(33779114)) goto L_FUN_02036DAA;
                if (Recomp.TakePendingResume(33779120)) goto L_resume_02036DB0;
                if (Recomp.TakePendingResume(33779128)) goto L_FUN_02036DB8;
                if (Recomp.TakePendingResume(33779138)) goto L_02036DC2;
                if (Recomp.TakePendingResume(33779152)) goto L_FUN_02036DD0;
                if (Recomp.TakePendingResume(33779162)) goto L_02036DDA;
                if (Recomp.TakePendingResume(33779166)) goto L_02036DDE;
                if (Recomp.TakePendingResume(33779194)) goto L_resume_02036DFE;
            }
            // At entry the cycle counter is checked against the next scheduled event. Any events
            // that are due run before the routine does any work.
            Scheduler.Cycles += CPUTiming.FetchCycles(33778944, 2, true) + CPUTiming.FetchCycles(33778976, 3, true);
            Recomp.NoteBlock(ctx, 33778972);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33778972);
            // Push R4, R5, R6, R7 and LR as 20 consecutive words below SP. The saving from the
            // sequential store is then taken back off the cycle count.
            var _FUN_02036D1C_L1 =   ctx.R13   ;
            var _FUN_02036D1C_L2 =   _FUN_02036D1C_L1 - 0x14    ;
            Memory.Write32(_FUN_02036D1C_L2, ctx.R4);
            Memory.Write32(_FUN_02036D1C_L2 + 0x00000004, ctx.R5);
            Memory.Write32(_FUN_02036D1C_L2 + 0x00000008, ctx.R6);
            Memory.Write32(_FUN_02036D1C_L2 + 0x0000000c, ctx.R7);
            Memory.Write32(_FUN_02036D1C_L2 + 0x00000010, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_FUN_02036D1C_L2, 5, true);
            ctx.R13 = _FUN_02036D1C_L1 - 0x14    ;
            // SP drops by 0x14 a second time to open the local frame. The slots at SP+0 to SP+0x10
            // used below all sit inside this frame.
            ctx.R13 = ctx.R13 - 0x14    ;
            // Adding zero copies R0 into R4 and sets the flags as an ADDS would. The incoming
            // argument therefore survives the call that follows.
            var _FUN_02036D3A_R0_val_old_look_1488 =   ctx.R0    ;
            var _FUN_02036D3A_R0_val_add_look_1488 =   ctx.R0    + (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D3A_R0_val_add_look_1488 < 0;
            ctx.Z = _FUN_02036D3A_R0_val_add_look_1488 == 0;
            ctx.C = _FUN_02036D3A_R0_val_add_look_1488 < _FUN_02036D3A_R0_val_old_look_1488;
            ctx.V = (int)((_FUN_02036D3A_R0_val_old_look_1488 ^ _FUN_02036D3A_R0_val_add_look_1488) & ((uint)(int)0x00000000 ^ _FUN_02036D3A_R0_val_add_look_1488)) < 0;
            ctx.R4 = _FUN_02036D3A_R0_val_add_look_1488;
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            // Each call sets R14 to the call-site address plus one, so bit 0 carries the Thumb
            // state. Push/PopActiveCall wrap the callee. If the callee starts an unwind that
            // cannot resume here, this method returns at once.
            ctx.R14 = 33778983 ;
            Recomp.PushActiveCall(33778982);
                Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33778982)) return;
            L_resume_02036D26:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33778976, 8, true);
            // The call's result goes to SP+4 and SP+0xC, and the saved argument in R4 goes to SP+8
            // and SP+0x10. R1 is left pointing at SP+4 for a possible later call.
            Memory.Write32(ctx.R13 + 0x0000000c, ctx.R0);
            Memory.Write32(ctx.R13 + 0x00000004, ctx.R0);
            // R0 is decremented before the compare below, so the tests match on the call's result
            // minus one.
            ctx.R0 = ctx.R0 - 0x1    ;
            Memory.Write32(ctx.R13 + 0x00000010, ctx.R4);
            ctx.R1 = ctx.R13 + 0x00000004    ;
            Memory.Write32(ctx.R13 + 0x00000008, ctx.R4);
            var _FUN_02036D1C_R0_val_old_cmp =   ctx.R0    ;
            var _FUN_02036D1C_R0_val_sub_cmp =   ctx.R0    - (uint)(int)0x1    ;
            ctx.N = (int)_FUN_02036D1C_R0_val_sub_cmp < 0;
            ctx.Z = _FUN_02036D1C_R0_val_sub_cmp == 0;
            ctx.C = _FUN_02036D1C_R0_val_old_cmp >= (uint)(int)0x1    ;
            ctx.V = (int)((_FUN_02036D1C_R0_val_old_cmp ^ (uint)(int)0x1    ) & (_FUN_02036D1C_R0_val_old_cmp ^ _FUN_02036D1C_R0_val_sub_cmp)) < 0;
            // Compares the decremented value with 1, so only a result of 2 falls through to the
            // branch into L_FUN_02036D48. Any other result goes to the second test. Example: a
            // result of 2 gives R0 = 1, Z is set, and control reaches FUN_02034900.
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779000, true);
                goto L_FUN_02036D38 ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33778976, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33779016, true);
            goto L_FUN_02036D48 ;
            L_FUN_02036D38:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33778976, 2, true);
            // Compares the decremented value with 2, so a result of 3 falls through. Any other
            // result skips both follow-up calls and goes straight to L_02036D4C.
            var _FUN_02036D3E_R0_val_old_cmp_out =   ctx.R0    ;
            var _FUN_02036D3E_R0_val_sub_cmp_out =   ctx.R0    - (uint)(int)0x00000002    ;
            ctx.Z = _FUN_02036D3E_R0_val_sub_cmp_out == 0;
            ctx.C = _FUN_02036D3E_R0_val_old_cmp_out >= (uint)(int)0x00000002    ;
            ctx.V = (int)((_FUN_02036D3E_R0_val_old_cmp_out ^ (uint)(int)0x00000002    ) & (_FUN_02036D3E_R0_val_old_cmp_out ^ _FUN_02036D3E_R0_val_sub_cmp_out)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779020, true);
                goto L_02036D4C ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33778976, 2, true) + CPUTiming.FetchCycles(33779008, 2, true);
            // For a result of 3, FUN_02032D04 is called with R0 pointing at the SP+4 slot and R1 =
            // 1. The MOVS that loads the 1 also sets the flags.
            var _FUN_02036D42_R1_val_old_1059 =   ctx.R1    ;
            var _FUN_02036D42_R1_val_add_1059 =   ctx.R1    + (uint)(int)0x00000000    ;
            ctx.C = _FUN_02036D42_R1_val_add_1059 < _FUN_02036D42_R1_val_old_1059;
            ctx.V = (int)((_FUN_02036D42_R1_val_old_1059 ^ _FUN_02036D42_R1_val_add_1059) & ((uint)(int)0x00000000 ^ _FUN_02036D42_R1_val_add_1059)) < 0;
            ctx.R0 = _FUN_02036D42_R1_val_add_1059;
            ctx.N = (int)(uint)(int)0x00000001    < 0;
            ctx.Z = (uint)(int)0x00000001    == 0;
            ctx.R1 = (uint)(int)0x00000001    ;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762564, true);
            ctx.R14 = 33779013 ;
            Recomp.PushActiveCall(33779012);
                Funcs.FUN_02032D04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779012)) return;
            L_resume_02036D44:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779008, 2, true);
            // A nonzero return skips FUN_02034900. A zero return falls into L_FUN_02036D48, the
            // same place a first result of 2 reaches.
            var _FUN_02036D4A_R0_val_old_cmp_1076 =   ctx.R0    ;
            var _FUN_02036D4A_R0_val_sub_cmp_1076 =   ctx.R0    - (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D4A_R0_val_sub_cmp_1076 < 0;
            ctx.Z = _FUN_02036D4A_R0_val_sub_cmp_1076 == 0;
            ctx.C = _FUN_02036D4A_R0_val_old_cmp_1076 >= (uint)(int)0x00000000    ;
            ctx.V = (int)((_FUN_02036D4A_R0_val_old_cmp_1076 ^ (uint)(int)0x00000000    ) & (_FUN_02036D4A_R0_val_old_cmp_1076 ^ _FUN_02036D4A_R0_val_sub_cmp_1076)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779020, true);
                goto L_02036D4C ;
            }
            // Both routes that reach this label call FUN_02034900: a first result of 2, or a zero
            // from FUN_02032D04.
            L_FUN_02036D48:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779008, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33769728, true);
            ctx.R14 = 33779021 ;
            Recomp.PushActiveCall(33779020);
                Funcs.FUN_02034900(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779020)) return;
            L_02036D4C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779008, 6, true);
            // R7 stays zero for the rest of the routine, and the same zero is written to the word
            // at SP+0. That word is what the loop near the end checks.
            ctx.R7 = (uint)(int)0x00000000    ;
            Memory.Write32(ctx.R13, ctx.R7);
            // R4 is set to 40 here; this value is stored again after the FUN_02026E04 call. R0 is
            // also 40, so FUN_02026998 receives it as its argument.
            ctx.R4 = (uint)(int)0x00000028    ;
            var _FUN_02036D5E_R4_val_old = (uint)(int)0x00000028    ;
            ctx.N = (int)_FUN_02036D5E_R4_val_old < 0;
            ctx.Z = _FUN_02036D5E_R4_val_old == 0;
            ctx.R0 = _FUN_02036D5E_R4_val_old;
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536, true);
            ctx.R14 = 33779033 ;
            Recomp.PushActiveCall(33779032);
                Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779032)) return;
            L_resume_02036D58:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779008, 3, true);
            // The result of FUN_02026998 is kept in R5, and R0 still holds the same value when
            // FUN_02026E04 is called.
            var _FUN_02036D76_R0_val_old = ctx.R0;
            var _FUN_02036D76_R0_val_add = ctx.R0 + (uint)(int)0x00000000;
            ctx.N = (int)_FUN_02036D76_R0_val_add < 0;
            ctx.Z = _FUN_02036D76_R0_val_add == 0;
            ctx.C = _FUN_02036D76_R0_val_add < _FUN_02036D76_R0_val_old;
            ctx.V = (int)((_FUN_02036D76_R0_val_old ^ _FUN_02036D76_R0_val_add) & ((uint)(int)0x00000000 ^ _FUN_02036D76_R0_val_add)) < 0;
            ctx.R5 = _FUN_02036D76_R0_val_add;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668, true);
            ctx.R14 = 33779039 ;
            Recomp.PushActiveCall(33779038);
                Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779038)) return;
            L_resume_02036D5E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779008, 1, true) + CPUTiming.FetchCycles(33779040, 4, true);
            ctx.R1 = (uint)(int)0x00000001    ;
            // 40 goes to the first word of the block returned by FUN_02026E04 and 1 to its second
            // word. This happens before R5 is tested.
            Memory.Write32(ctx.R0, ctx.R4);
            Memory.Write32(ctx.R0 + 0x00000004, ctx.R1);
            var _FUN_02036D6E_R5_val_old_cmp = ctx.R5;
            var _FUN_02036D6E_R5_val_sub_cmp = ctx.R5 - (uint)(int)0x00000000;
            ctx.Z = _FUN_02036D6E_R5_val_sub_cmp == 0;
            ctx.C = _FUN_02036D6E_R5_val_old_cmp >= (uint)(int)0x00000000;
            ctx.V = (int)((_FUN_02036D6E_R5_val_old_cmp ^ (uint)(int)0x00000000) & (_FUN_02036D6E_R5_val_old_cmp ^ _FUN_02036D6E_R5_val_sub_cmp)) < 0;
            // If FUN_02026998 returned zero, everything that uses the object is skipped. In that
            // case the word at SP+0 stays zero, so the loop further on exits without calling
            // FUN_020249A8.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779114, true);
                goto L_FUN_02036DAA ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779040, 4, true);
            // FUN_02032CE4 receives the SP+4 slot and R1 = 0. Its result is kept in R4 for the
            // FUN_020BF4B8 call below.
            ctx.R0 = ctx.R13 + 0x00000004    ;
            var _FUN_02036D76_R1_val_old = ctx.R7;
            var _FUN_02036D76_R1_val_add = ctx.R7 + (uint)(int)0x00000000;
            ctx.N = (int)_FUN_02036D76_R1_val_add < 0;
            ctx.Z = _FUN_02036D76_R1_val_add == 0;
            ctx.C = _FUN_02036D76_R1_val_add < _FUN_02036D76_R1_val_old;
            ctx.V = (int)((_FUN_02036D76_R1_val_old ^ _FUN_02036D76_R1_val_add) & ((uint)(int)0x00000000 ^ _FUN_02036D76_R1_val_add)) < 0;
            ctx.R1 = _FUN_02036D76_R1_val_add;
            Scheduler.Cycles += CPUTiming.JumpCycles(33762532, true);
            ctx.R14 = 33779057 ;
            Recomp.PushActiveCall(33779056);
                Funcs.FUN_02032CE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779056)) return;
            L_resume_02036D70:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779040, 4, true);
            // FUN_02025094 is called with the object in R5.
            ctx.R4 = ctx.R0;
            var _FUN_02036D76_R0_val_old_346 =   ctx.R5    ;
            var _FUN_02036D76_R0_val_add_346 =   ctx.R5    + (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D76_R0_val_add_346 < 0;
            ctx.Z = _FUN_02036D76_R0_val_add_346 == 0;
            ctx.C = _FUN_02036D76_R0_val_add_346 < _FUN_02036D76_R0_val_old_346;
            ctx.V = (int)((_FUN_02036D76_R0_val_old_346 ^ _FUN_02036D76_R0_val_add_346) & ((uint)(int)0x00000000 ^ _FUN_02036D76_R0_val_add_346)) < 0;
            ctx.R0 = _FUN_02036D76_R0_val_add_346;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706132, true);
            ctx.R14 = 33779065 ;
            Recomp.PushActiveCall(33779064);
                Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779064)) return;
            L_resume_02036D78:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779040, 4, true) + CPUTiming.FetchCycles(33779072, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33779200);
            // A word constant loaded from the literal pool goes into the object's first word. The
            // cycle charge for that read is added just above.
            ctx.R0 = 34587736    ;
            ctx.R1 = ctx.R7;
            Memory.Write32(ctx.R5, ctx.R0);
            var _FUN_02036D76_R0_val_old_547 =   ctx.R7    ;
            var _FUN_02036D76_R0_val_add_547 =   ctx.R7    + (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D76_R0_val_add_547 < 0;
            ctx.Z = _FUN_02036D76_R0_val_add_547 == 0;
            ctx.C = _FUN_02036D76_R0_val_add_547 < _FUN_02036D76_R0_val_old_547;
            ctx.V = (int)((_FUN_02036D76_R0_val_old_547 ^ _FUN_02036D76_R0_val_add_547) & ((uint)(int)0x00000000 ^ _FUN_02036D76_R0_val_add_547)) < 0;
            // FUN_02036E04 is called with R0 and R1 both zero.
            ctx.R0 = _FUN_02036D76_R0_val_add_547;
            Scheduler.Cycles += CPUTiming.JumpCycles(33779204, true);
            ctx.R14 = 33779077 ;
            Recomp.PushActiveCall(33779076);
                Funcs.FUN_02036E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779076)) return;
            L_resume_02036D84:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779072, 2, true);
            var _FUN_02036D8C_R0_val_old_cmp_567 = ctx.R0;
            ctx.Z = _FUN_02036D8C_R0_val_old_cmp_567 == 0;
            // A zero result skips FUN_020BF4B8, and that zero is what the stores at L_FUN_02036D8E
            // use as R0. A nonzero result is passed on with the FUN_02032CE4 result in R1, and
            // FUN_020BF4B8's own return replaces it.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779086, true);
                goto L_FUN_02036D8E ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779072, 3, true);
            var _FUN_02036D8C_R1_val_old_567 = ctx.R4;
            var _FUN_02036D8C_R1_val_add_567 = ctx.R4 + (uint)(int)0x00000000;
            ctx.N = (int)_FUN_02036D8C_R1_val_add_567 < 0;
            ctx.Z = _FUN_02036D8C_R1_val_add_567 == 0;
            ctx.C = _FUN_02036D8C_R1_val_add_567 < _FUN_02036D8C_R1_val_old_567;
            ctx.V = (int)((_FUN_02036D8C_R1_val_old_567 ^ _FUN_02036D8C_R1_val_add_567) & ((uint)(int)0x00000000 ^ _FUN_02036D8C_R1_val_add_567)) < 0;
            ctx.R1 = _FUN_02036D8C_R1_val_add_567;
            Scheduler.Cycles += CPUTiming.JumpCycles(34337976, true);
            ctx.R14 = 33779087 ;
            Recomp.PushActiveCall(33779086);
                Funcs.FUN_020BF4B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779086)) return;
            L_FUN_02036D8E:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779072, 9, true) + CPUTiming.FetchCycles(33779104, 5, true);
            // The result is stored at object+0x1C. The word at result+0x30 is stored at
            // object+0x1C+0x8 = +0x20, and that word plus 0xE0 is stored at +0x18. Example: if the
            // word is 0x1000, +0x18 gets 0x10E0 and +0x20 gets 0x1000.
            Memory.Write32(ctx.R5 + 0x0000001c, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R0 + 0x00000030);
            ctx.R2 = (uint)(int)0x00000000    ;
            ctx.R1 = ctx.R1 + (uint)(int)0x000000e0    ;
            Memory.Write32(ctx.R5 + 0x00000018, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 0x00000030);
            ctx.R1 = (uint)(int)0x00000001    ;
            Memory.Write32(ctx.R5 + 0x00000020, ctx.R0);
            // The address of the SP+0 slot goes into object+0x24, and the object's address is
            // written into that slot. The slot is now nonzero, so the wait loop below will run.
            ctx.R0 = ctx.R13;
            Memory.Write32(ctx.R5 + 0x00000024, ctx.R0);
            Memory.Write32(ctx.R0, ctx.R5);
            var _FUN_02036D8C_R0_val_old_875 =   ctx.R5    ;
            var _FUN_02036D8C_R0_val_add_875 =   ctx.R5    + (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D8C_R0_val_add_875 < 0;
            ctx.Z = _FUN_02036D8C_R0_val_add_875 == 0;
            ctx.C = _FUN_02036D8C_R0_val_add_875 < _FUN_02036D8C_R0_val_old_875;
            ctx.V = (int)((_FUN_02036D8C_R0_val_old_875 ^ _FUN_02036D8C_R0_val_add_875) & ((uint)(int)0x00000000 ^ _FUN_02036D8C_R0_val_add_875)) < 0;
            ctx.R0 = _FUN_02036D8C_R0_val_add_875;
            // FUN_020247D8 is called with R0 = object, R1 = 1 and R2 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896, true);
            ctx.R14 = 33779115 ;
            Recomp.PushActiveCall(33779114);
                Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779114)) return;
            L_FUN_02036DAA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779104, 3, true);
            // R4 is cleared first, so on any path that skips L_FUN_02036DB8 the bit restore after
            // the loop is skipped as well.
            var _FUN_02036D8C_R0_val_old_375 =   (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036D8C_R0_val_old_375 < 0;
            ctx.Z = _FUN_02036D8C_R0_val_old_375 == 0;
            ctx.R4 = _FUN_02036D8C_R0_val_old_375;
            Scheduler.Cycles += CPUTiming.JumpCycles(33956092, true);
            ctx.R14 = 33779121 ;
            Recomp.PushActiveCall(33779120);
                Funcs.FUN_020620FC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779120)) return;
            L_resume_02036DB0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779104, 2, true);
            // A status of 7 from FUN_020620FC, or 0xC5 from the test below, leads into the bit-3
            // setup. Any other value goes straight to the wait loop with R4 still zero.
            var _FUN_02036DB6_R0_val_old_cmp_863 = ctx.R0 - (uint)(int)0x00000007;
            ctx.Z = _FUN_02036DB6_R0_val_old_cmp_863 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779128, true);
                goto L_FUN_02036DB8 ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779104, 2, true);
            var _FUN_02036DB6_R0_val_old_cmp2_501 = ctx.R0 - (uint)(int)0x000000c5;
            ctx.Z = _FUN_02036DB6_R0_val_old_cmp2_501 == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779166, true);
                goto L_02036DDE ;
            }
            L_FUN_02036DB8:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779104, 4, true);
            // The object's address is read back from the SP+0 slot, and its +0x20 word is fetched.
            // If that word is nonzero, 0x44 is added to give the record whose halfword is changed
            // below.
            ctx.R0 = Loads.Word(ctx.R13);
            ctx.R4 = Loads.Word(ctx.R0 + 0x00000020);
            var _FUN_02036DB6_R0_val_501 = ctx.R4;
            ctx.Z = _FUN_02036DB6_R0_val_501 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779138, true);
                goto L_02036DC2 ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 1, true);
            ctx.R4 = ctx.R4 + 0x00000044    ;
            L_02036DC2:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 6, true);
            // Shifting the halfword left by 28 and then right by 31 isolates bit 3. Example:
            // 0x000C becomes 0xC0000000, then 1, so R6 stays 1. For 0x0004 the result is 0, and R6
            // is cleared below.
            ctx.R0 = Loads.Halfword(ctx.R4 + 0x00000004);
            ctx.R6 = (uint)(int)0x00000001    ;
            ctx.R0 = ctx.R0 << 0x1c    ;
            ctx.R0 = ctx.R0 >> 0x1f    ;
            var _FUN_02036DC2_R0_val_old_cmp_1481 =   ctx.R0    ;
            var _FUN_02036DC2_R0_val_sub_cmp_1481 =   ctx.R0    - (uint)(int)0x1    ;
            ctx.Z = _FUN_02036DC2_R0_val_sub_cmp_1481 == 0;
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779152, true);
                goto L_FUN_02036DD0 ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 1, true);
            ctx.R6 = (uint)(int)0x00000000    ;
            L_FUN_02036DD0:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 5, true);
            // Bit 3 of the halfword at R4+4 is then forced on. R6 keeps its earlier value so the
            // bit can be put back once the loop ends.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x00000004);
            ctx.R0 = (uint)(int)0x00000008    ;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x00000004, (ushort)ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(33779166, true);
            goto L_02036DDE ;
            L_02036DDA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 2, true);
            // This is the loop head. It records the block and runs any scheduler events that are
            // due on each pass, then calls FUN_020249A8.
            Recomp.NoteBlock(ctx, 33779162);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33779162);
            Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
            ctx.R14 = 33779167 ;
            Recomp.PushActiveCall(33779166);
                Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33779166)) return;
            L_02036DDE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33779136, 1, true) + CPUTiming.FetchCycles(33779168, 2, true);
            // The SP+0 slot is reread after each call, and the loop ends only once it holds zero.
            // Inside this routine the slot is written only with 0 or the object's address;
            // object+0x24 also holds the slot's address.
            ctx.R0 = Loads.Word(ctx.R13);
            var _FUN_02036DE6_R0_val_old_cmp_840 =   ctx.R0    ;
            var _FUN_02036DE6_R0_val_sub_cmp_840 =   ctx.R0    - (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036DE6_R0_val_sub_cmp_840 < 0;
            ctx.Z = _FUN_02036DE6_R0_val_sub_cmp_840 == 0;
            ctx.C = _FUN_02036DE6_R0_val_old_cmp_840 >= (uint)(int)0x00000000    ;
            ctx.V = (int)((_FUN_02036DE6_R0_val_old_cmp_840 ^ (uint)(int)0x00000000    ) & (_FUN_02036DE6_R0_val_old_cmp_840 ^ _FUN_02036DE6_R0_val_sub_cmp_840)) < 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779162, true);
                goto L_02036DDA ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779168, 2, true);
            var _FUN_02036DE6_R0_val_old_cmp2_467 = ctx.R4;
            var _FUN_02036DE6_R0_val_sub_cmp2_467 = ctx.R4 - 0x00000000;
            ctx.Z = _FUN_02036DE6_R0_val_sub_cmp2_467 == 0;
            ctx.C = _FUN_02036DE6_R0_val_old_cmp2_467 >= 0x00000000;
            ctx.V = (int)((_FUN_02036DE6_R0_val_old_cmp2_467 ^ 0x00000000) & (_FUN_02036DE6_R0_val_old_cmp2_467 ^ _FUN_02036DE6_R0_val_sub_cmp2_467)) < 0;
            // If no record was picked, R4 is zero and the restore is skipped.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(33779194, true);
                goto L_resume_02036DFE ;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33779168, 9, true);
            // Bit 3 is cleared and then set again from bit 0 of R6. (R6 << 31) >> 28 gives 8 or 0.
            // Example: R6 = 0 and a halfword of 0x000C writes back 0x0004, its value before the
            // loop.
            ctx.R1 = Loads.Halfword(ctx.R4 + 0x00000004);
            ctx.R0 = (uint)(int)0x00000008    ;
            ctx.R1 = ctx.R1 & ~ctx.R0;
            ctx.R0 = ctx.R6 << 0x10    ;
            ctx.R0 = ctx.R0 >> 0x10    ;
            ctx.R0 = ctx.R0 << 0x1f    ;
            ctx.C = ((uint)(ctx.R0) & 0x08000000) != 0;
            ctx.R0 = ctx.R0 >> 0x1c;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16(ctx.R4 + 0x00000004, (ushort)ctx.R0);
            L_resume_02036DFE:;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33779168, 3, true);
            // The return value in R0 is zero on every path.
            ctx.R0 = (uint)(int)0x00000000    ;
            var _FUN_02036E08_R0_val_old = (uint)(int)0x00000000    ;
            ctx.N = (int)_FUN_02036E08_R0_val_old < 0;
            ctx.Z = _FUN_02036E08_R0_val_old == 0;
            ctx.R0 = _FUN_02036E08_R0_val_old;
            // Drop the 20-byte local frame, then pop R4–R7 and the saved return address. The pop's
            // sequential saving is taken off the cycle count the same way as for the push.
            ctx.R13 = ctx.R13 + 0x00000014    ;
            var _FUN_02036E0A_ldmpop_base = ctx.R13;
            var _FUN_02036E0A_ldmpop_adr = _FUN_02036E0A_ldmpop_base;
            ctx.R4 = Memory.Read32(_FUN_02036E0A_ldmpop_adr + 0);
            ctx.R5 = Memory.Read32(_FUN_02036E0A_ldmpop_adr + 4);
            ctx.R6 = Memory.Read32(_FUN_02036E0A_ldmpop_adr + 8);
            ctx.R7 = Memory.Read32(_FUN_02036E0A_ldmpop_adr + 12);
            var _FUN_02036E0A_ldmpop_pc = Memory.Read32(_FUN_02036E0A_ldmpop_adr + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_FUN_02036E0A_ldmpop_adr, 5, false);
            ctx.R13 = _FUN_02036E0A_ldmpop_base + 0x00000014;
            // The return jump is charged according to bit 0 of the popped address.
            Scheduler.Cycles += CPUTiming.JumpCycles(_FUN_02036E0A_ldmpop_pc, (_FUN_02036E0A_ldmpop_pc & 1) != 0);
            // A popped address equal to the return address recorded at entry is a normal return.
            // Bit 0 is masked on both sides because it only marks Thumb state, and CPSR bit 5 (the
            // T bit) is rewritten from bit 0 of the popped address before leaving.
            if ((_FUN_02036E0A_ldmpop_pc & 0xfffffffe) == _FUN_02036D1C_entry) { ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_FUN_02036E0A_ldmpop_pc & 1u) << 5), 0xff); return; }
            // A popped address that is not the entry return address is matched, with bit 0
            // ignored, against this routine's block labels, and control continues at the one it
            // equals.
            var _indirectHandled = _FUN_02036E0A_ldmpop_pc & 0xfffffffe;
            if (_indirectHandled == 0x02036d38) goto L_FUN_02036D38;
            if (_indirectHandled == 0x02036d48) goto L_FUN_02036D48;
            if (_indirectHandled == 0x02036d4c) goto L_02036D4C;
            if (_indirectHandled == 0x02036d8e) goto L_FUN_02036D8E;
            if (_indirectHandled == 0x02036daa) goto L_FUN_02036DAA;
            if (_indirectHandled == 0x02036db8) goto L_FUN_02036DB8;
            if (_indirectHandled == 0x02036dc2) goto L_02036DC2;
            if (_indirectHandled == 0x02036dd0) goto L_FUN_02036DD0;
            if (_indirectHandled == 0x02036dda) goto L_02036DDA;
            if (_indirectHandled == 0x02036dde) goto L_02036DDE;
            if (_indirectHandled == 0x02036dfe) goto L_resume_02036DFE;
            // An address inside 0x02036D1E–0x02036E03 that matched no label throws. Example:
            // 0x02036D30 gives 0x12 < 0xE6. Addresses below 0x02036D1E wrap around to large values
            // and pass this check.
            if (_indirectHandled - 0x02036d1e < 0xe6) throw Recomp.JumpError("FUN_02036D1C", 33779198, _FUN_02036E0A_ldmpop_pc);
            // For any other target, the jump goes through IndirectJump. TailJump then gets the
            // current R14 and the entry return address, and the Thumb bit is set from the popped
            // address.
            var _FUN_02036E0A_return = ctx.R14;
            Recomp.IndirectJump(ctx, _FUN_02036E0A_ldmpop_pc);
            Recomp.TailJump(ctx, _FUN_02036E0A_return, _FUN_02036D1C_entry);
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_FUN_02036E0A_ldmpop_pc & 1u) << 5), 0xff);
        }

    }
}
