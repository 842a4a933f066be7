/*
 * Runs an emulated ARM Thumb routine on the register state in ctx, adding a cost to
 * Scheduler.Cycles for each fetch, literal load and branch. It saves R3–R7 and LR and reserves a
 * 0x80-byte frame. FUN_020D849C fills a table of 4-byte entries at SP+0x58 and returns their
 * count, which is kept in R6. The code then sets up a structure 0x1E0 bytes past the pointer
 * stored at 0x0219E1EC and loops on FUN_02085FFC until it returns 2 or until a selected entry's
 * second halfword differs from FUN_020620FC's result. It then stores the chosen entry's second
 * halfword at 0x0227E180, runs the teardown calls and returns the entry's first halfword in R0, or
 * 0xFFFFFFFF when no entry was chosen.
 */
using LibRecomp;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{

    public static partial class Original {
        /// <summary>
        /// All arguments and results pass through ctx. On return R0 holds the result, and R3–R7 and
        /// SP are reloaded from the frame pushed at entry.
        /// </summary>
        public static void FUN_020D8658(RecompContext ctx) {
            NoteEntry(0x020D8658);
            // This is the entry return address with bit 0 cleared. The epilogue compares the
            // popped PC against it to tell a plain return from a redirected one.
            uint _lr = ctx.R14 & ~1U;
            // When the scheduler is re-entering after an unwind, the first return address that
            // TakePendingResume accepts picks the label to continue from. Those jumps skip the
            // prologue, so the frame pushed earlier and the registers in ctx must still be in
            // place. If no address matches, execution falls through to a fresh start.
            if (HasPendingResume) {
                if (TakePendingResume(0x020D8662)) goto resume_0x020D8662;
                if (TakePendingResume(0x020D8668)) goto resume_0x020D8668;
                if (TakePendingResume(0x020D8684)) goto resume_0x020D8684;
                if (TakePendingResume(0x020D8686)) goto resume_0x020D8686;
                if (TakePendingResume(0x020D868A)) goto resume_0x020D868A;
                if (TakePendingResume(0x020D86A8)) goto resume_0x020D86A8;
                if (TakePendingResume(0x020D86B4)) goto resume_0x020D86B4;
                if (TakePendingResume(0x020D86BA)) goto resume_0x020D86BA;
                if (TakePendingResume(0x020D86C0)) goto resume_0x020D86C0;
                if (TakePendingResume(0x020D86CC)) goto resume_0x020D86CC;
                if (TakePendingResume(0x020D86D8)) goto resume_0x020D86D8;
                if (TakePendingResume(0x020D86E0)) goto resume_0x020D86E0;
                if (TakePendingResume(0x020D86F6)) goto resume_0x020D86F6;
                if (TakePendingResume(0x020D86FA)) goto resume_0x020D86FA;
                if (TakePendingResume(0x020D8726)) goto resume_0x020D8726;
                if (TakePendingResume(0x020D872A)) goto resume_0x020D872A;
                if (TakePendingResume(0x020D872E)) goto resume_0x020D872E;
                if (TakePendingResume(0x020D8732)) goto resume_0x020D8732;
                if (TakePendingResume(0x020D8736)) goto resume_0x020D8736;
                if (TakePendingResume(0x020D873A)) goto resume_0x020D873A;
                if (TakePendingResume(0x020D873E)) goto resume_0x020D873E;
                if (TakePendingResume(0x020D8742)) goto resume_0x020D8742;
                if (TakePendingResume(0x020D8746)) goto resume_0x020D8746;
                if (TakePendingResume(0x020D874A)) goto resume_0x020D874A;
                if (TakePendingResume(0x020D874C)) goto resume_0x020D874C;
                if (TakePendingResume(0x020D8768)) goto resume_0x020D8768;
                if (TakePendingResume(0x020D876C)) goto resume_0x020D876C;
                if (TakePendingResume(0x020D876E)) goto resume_0x020D876E;
                if (TakePendingResume(0x020D877E)) goto resume_0x020D877E;
                if (TakePendingResume(0x020D87A0)) goto resume_0x020D87A0;
                if (TakePendingResume(0x020D87AA)) goto resume_0x020D87AA;
                if (TakePendingResume(0x020D87B0)) goto resume_0x020D87B0;
                if (TakePendingResume(0x020D87B8)) goto resume_0x020D87B8;
                if (TakePendingResume(0x020D87BE)) goto resume_0x020D87BE;
                if (TakePendingResume(0x020D87C4)) goto resume_0x020D87C4;
                if (TakePendingResume(0x020D87CE)) goto resume_0x020D87CE;
                if (TakePendingResume(0x020D87DC)) goto resume_0x020D87DC;
            }
            Scheduler.Cycles += FetchCycles(0x020D8640, 4, true) + FetchCycles(0x020D8660, 1, true);
            NoteBlock(ctx, 0x020D8658);
            // Events that are due run here, after the first block's fetch cost has been added and
            // before anything is pushed.
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D8658);
            uint _sp = ctx.R13;
            uint _sp_adj = _sp - 0x18;
            // Six words go below SP, lowest register at the lowest address. The epilogue pops them
            // in the same order, and the saved LR becomes the return PC.
            Write32(_sp_adj, ctx.R3);
            Write32(_sp_adj + 0x4, ctx.R4);
            Write32(_sp_adj + 0x8, ctx.R5);
            Write32(_sp_adj + 0xC, ctx.R6);
            Write32(_sp_adj + 0x10, ctx.R7);
            Write32(_sp_adj + 0x14, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(_sp_adj, 6, true);
            ctx.R13 = _sp - 0x18;
            {
                // This is the local frame. [SP] keeps FUN_0205F034's result, [SP+4] keeps
                // FUN_020620FC's result, SP+8 is a buffer for FUN_0205EE98, and SP+0x20 is a
                // 0x38-byte block. The entry table at SP+0x58 has room for ten 4-byte entries
                // before the saved registers.
                ctx.R13 = ctx.R13 - 0x80;
                ctx.R0 = (ctx.R13 + 0x58);
                Scheduler.Cycles += JumpCycles(0x020D849C, true);
                // The return address has bit 0 set to mark Thumb state, the form a Thumb BL leaves
                // in LR.
                ctx.R14 = 0x020D8663;
                PushActiveCall(0x020D8662);
                Funcs.FUN_020D849C(ctx);
                PopActiveCall();
                // If the scheduler began unwinding inside the callee and this address is not where
                // it resumes, the method returns at once. The frame stays on the emulated stack
                // for the later re-entry through the pending-resume jumps above.
                if (IsUnwinding && !TryResumeAt(0x020D8662)) return;
            }
            resume_0x020D8662:
            Scheduler.Cycles += FetchCycles(0x020D8660, 3, true);
            {
                // This copies FUN_020D849C's result into R6 as the table's entry count. Adding
                // zero sets N and Z from the value and leaves C and V clear, as a flag-setting
                // move would.
                uint r0 = ctx.R0;
                uint imm32 = 0U;
                uint result = r0 + imm32;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0U;
                ctx.C = result < r0;
                ctx.V = (int)((r0 ^ result) & (imm32 ^ result)) < 0;
                ctx.R6 = result;
            }
            Scheduler.Cycles += JumpCycles(0x020620FC, true);
            ctx.R14 = 0x020D8669;
            PushActiveCall(0x020D8668);
            Funcs.FUN_020620FC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D8668)) return;
            resume_0x020D8668:
            Scheduler.Cycles += FetchCycles(0x020D8660, 12, true);
            // [SP+4] keeps FUN_020620FC's result. Inside the loop it is compared with the second
            // halfword of the selected entry.
            Write32(ctx.R13 + 0x4, ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020D87E4);
            // R5 = (word at 0x0219E1EC) + 0x1E0, with 0x1E << 4 building the offset. R5 stays the
            // base of the structure filled below until the exit path reuses it for SP+8.
            ctx.R0 = 0x0219E1EC;
            ctx.R1 = Word(ctx.R0);
            ctx.R0 = 0x1E;
            ctx.R0 = ctx.R0 << 4;
            ctx.R5 = (ctx.R1 + ctx.R0);
            Scheduler.Cycles += ReadWordCycles(0x020D87E8);
            ctx.R1 = 0x0227E180;
            ctx.R0 = 0x0;
            // The halfword at 0x0227E180 is sign-extended and compared with 0 - 1 = 0xFFFFFFFF, so
            // Z is set only when the stored halfword is 0xFFFF.
            ctx.R1 = SignedHalfword(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R0 - 1;
            {
                uint cmp1 = ctx.R1;
                uint cmp2 = ctx.R0;
                uint result = cmp1 - cmp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
                ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
            }
            // This picks the argument for FUN_020D8564: 0x021135FC when the halfword is 0xFFFF,
            // otherwise 0x0211360E. Both paths meet at the call.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020D8684, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020D8680, 2, true);
                Scheduler.Cycles += ReadWordCycles(0x020D87EC);
                ctx.R0 = 0x021135FC;
                Scheduler.Cycles += JumpCycles(0x020D8686, true);
                goto resume_0x020D8686;
            }
            resume_0x020D8684:
            Scheduler.Cycles += FetchCycles(0x020D8680, 1, true);
            Scheduler.Cycles += ReadWordCycles(0x020D87F0);
            ctx.R0 = 0x0211360E;
            resume_0x020D8686:
            Scheduler.Cycles += FetchCycles(0x020D8680, 2, true);
            Scheduler.Cycles += JumpCycles(0x020D8564, true);
            ctx.R14 = 0x020D868B;
            PushActiveCall(0x020D868A);
            Funcs.FUN_020D8564(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D868A)) return;
            resume_0x020D868A:
            Scheduler.Cycles += FetchCycles(0x020D8680, 11, true) + FetchCycles(0x020D86A0, 4, true);
            // These lines fill fields of the R5 structure: +4 = 2, +8 = 1, +0xC = 0x5C, +0x28 = 1,
            // and +0x14, +0x20 and +0x24 cleared. The R4 = 0 set here is also the value later
            // stored at 0x021A4820.
            ctx.R0 = 0x00000002;
            Write32(ctx.R5 + 0x4, ctx.R0);
            ctx.R1 = 0x00000001;
            Write32(ctx.R5 + 0x8, ctx.R1);
            ctx.R0 = 0x0000005C;
            Write32(ctx.R5 + 0xC, ctx.R0);
            ctx.R4 = 0x0;
            Write32(ctx.R5 + 0x14, ctx.R4);
            Write32(ctx.R5 + 0x20, ctx.R4);
            Write32(ctx.R5 + 0x24, ctx.R4);
            Write32(ctx.R5 + 0x28, ctx.R1);
            {
                // FUN_020185E8 is called with R0 = the entry count and R1 = 0xE, and its flags
                // mimic a flag-setting move of R1.
                uint sum_lhs = ctx.R6;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x0000000E;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(0x020185E8, false);
            ctx.R14 = 0x020D86A9;
            PushActiveCall(0x020D86A8);
            Funcs.FUN_020185E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86A8)) return;
            resume_0x020D86A8:
            Scheduler.Cycles += FetchCycles(0x020D86A0, 6, true);
            // The result plus one is stored at R5+0x2C.
            ctx.R0 = ctx.R0 + 1U;
            Write32(ctx.R5 + 0x2C, ctx.R0);
            {
                // FUN_0206A638 gets the R5 structure with R1 = 1 here. The exit path calls it
                // again with R1 = 0.
                uint sum_lhs = ctx.R5;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x00000001;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020D86B5;
            PushActiveCall(0x020D86B4);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86B4)) return;
            resume_0x020D86B4:
            Scheduler.Cycles += FetchCycles(0x020D86A0, 3, true);
            // FUN_0205F034 is called with 0, and its result is saved at [SP]. The teardown passes
            // that saved value back to FUN_0205F034.
            ctx.R0 = 0x00000000;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(0x0205F034, true);
            ctx.R14 = 0x020D86BB;
            PushActiveCall(0x020D86BA);
            Funcs.FUN_0205F034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86BA)) return;
            resume_0x020D86BA:
            Scheduler.Cycles += FetchCycles(0x020D86A0, 3, true);
            Write32(ctx.R13, ctx.R0);
            // FUN_020249A8 is called here and again on every loop pass that does not leave the
            // loop.
            Scheduler.Cycles += JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020D86C1;
            PushActiveCall(0x020D86C0);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86C0)) return;
            resume_0x020D86C0:
            Scheduler.Cycles += FetchCycles(0x020D86C0, 6, true);
            // R7 and R0 become SP+0x20, and R1 = 0 and R2 = 0x38 go with it to FUN_01FF997C. That
            // range ends exactly at SP+0x58, where the entry table begins.
            ctx.R7 = (ctx.R13 + 0x20);
            {
                uint sum_lhs = ctx.R7;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x00000000;
            ctx.R2 = 0x38;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            // This call is charged a flat 2 cycles instead of a JumpCycles cost.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x020D86CD;
            PushActiveCall(0x020D86CC);
            Funcs.FUN_01FF997C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86CC)) return;
            resume_0x020D86CC:
            Scheduler.Cycles += FetchCycles(0x020D86C0, 6, true);
            // FUN_020D8520 gets R0 = 0, R1 = the entry count, R2 = the SP+0x20 block and R3 = the
            // entry table.
            ctx.R0 = 0x00000000;
            ctx.R1 = ctx.R6;
            {
                uint sum_lhs = ctx.R7;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R2 = result;
            }
            ctx.R3 = (ctx.R13 + 0x58);
            Scheduler.Cycles += JumpCycles(0x020D8520, true);
            ctx.R14 = 0x020D86D9;
            PushActiveCall(0x020D86D8);
            Funcs.FUN_020D8520(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86D8)) return;
            resume_0x020D86D8:
            Scheduler.Cycles += FetchCycles(0x020D86C0, 4, true);
            // FUN_020D84EC gets the R5 structure and the SP+0x20 block.
            ctx.R0 = ctx.R5;
            {
                uint sum_lhs = ctx.R7;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x020D84EC, true);
            ctx.R14 = 0x020D86E1;
            PushActiveCall(0x020D86E0);
            Funcs.FUN_020D84EC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86E0)) return;
            resume_0x020D86E0:
            Scheduler.Cycles += FetchCycles(0x020D86E0, 11, true);
            Scheduler.Cycles += ReadWordCycles(0x020D87F4);
            // This stores 0x51 at 0x021A4868, then 0x51 - 0x52 = 0xFFFFFFFF at 0x021A4838. R7
            // keeps that -1, and nothing in the loop changes it.
            ctx.R0 = 0x021A4868;
            ctx.R7 = 0x00000051;
            Write32(ctx.R0, ctx.R7);
            Scheduler.Cycles += ReadWordCycles(0x020D87F8);
            ctx.R0 = 0x021A4838;
            {
                uint sub_lhs = ctx.R7;
                uint sub_rhs = 0x00000052;
                uint result = sub_lhs - sub_rhs;
                ctx.C = sub_lhs >= sub_rhs;
                ctx.V = (int)((sub_lhs ^ sub_rhs) & (sub_lhs ^ result)) < 0;
                ctx.R7 = result;
            }
            Write32(ctx.R0, ctx.R7);
            Scheduler.Cycles += ReadWordCycles(0x020D87FC);
            // 0x021A4820 is cleared with R4 (0) and 0x021A4870 is set to 0xE. The loop reads
            // 0x021A4820 as the selector for its byte table.
            ctx.R0 = 0x021A4820;
            Scheduler.Cycles += ReadWordCycles(0x020D8800);
            ctx.R1 = 0x021A4870;
            Write32(ctx.R0, ctx.R4);
            ctx.R0 = 0x0000000E;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Write32(ctx.R1, ctx.R0);
            // This is the loop head. Each pass re-checks pending events here, so a long wait still
            // lets the scheduler run.
            resume_0x020D86F6:
            Scheduler.Cycles += FetchCycles(0x020D86E0, 2, true);
            NoteBlock(ctx, 0x020D86F6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020D86F6);
            // FUN_02085FFC's result drives the loop. A result of 2 leaves with no choice, 1 tries
            // to select an entry, and any other value waits another pass.
            Scheduler.Cycles += JumpCycles(0x02085FFC, true);
            ctx.R14 = 0x020D86FB;
            PushActiveCall(0x020D86FA);
            Funcs.FUN_02085FFC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D86FA)) return;
            resume_0x020D86FA:
            Scheduler.Cycles += FetchCycles(0x020D86E0, 3, true);
            // R4 is reset to -1 before the result is examined, so leaving on result 2 always
            // returns 0xFFFFFFFF.
            ctx.R4 = ctx.R7;
            {
                uint cmp1 = ctx.R0;
                uint cmp2 = 0x00000002;
                uint result = cmp1 - cmp2;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020D876E, true);
                goto resume_0x020D876E;
            }
            Scheduler.Cycles += FetchCycles(0x020D8700, 2, true);
            {
                uint cmp1 = ctx.R0;
                uint cmp2 = 0x00000001;
                uint result = cmp1 - cmp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
                ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
            }
            // Any result other than 1 goes to 0x020D8768, which calls FUN_020249A8 and loops.
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020D8768, true);
                goto resume_0x020D8768;
            }
            Scheduler.Cycles += FetchCycles(0x020D8700, 4, true);
            Scheduler.Cycles += ReadWordCycles(0x020D87FC);
            ctx.R0 = 0x021A4820;
            // The selector at 0x021A4820 is read. A value above 12 (unsigned, so C set and Z
            // clear) skips the table and keeps R4 = -1, which the range check then rejects.
            ctx.R0 = Word(ctx.R0);
            {
                uint cmp1 = ctx.R0;
                uint cmp2 = 0x0000000C;
                uint result = cmp1 - cmp2;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
            }
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020D874C, true);
                goto resume_0x020D874C;
            }
            Scheduler.Cycles += FetchCycles(0x020D8700, 6, true);
            // The byte at 0x020D8718 + selector is sign-extended from 16 bits, which leaves any
            // byte unchanged, and added to 0x020D871A. A byte of 0x0C, for example, gives
            // 0x020D8726, the case that sets R4 = 0.
            ctx.R0 = ctx.R0 + 0x020D8712;
            ctx.R0 = Read8(ctx.R0 + 0x6);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            uint computed_addr = 0x020D871A + ctx.R0;
            Scheduler.Cycles += JumpCycles(computed_addr, true);
            // Only the listed targets are accepted. Any other sum throws SwitchError with the
            // dispatch address.
            switch (computed_addr & ~1u) {
                case 0x020D8726: goto resume_0x020D8726;
                case 0x020D872A: goto resume_0x020D872A;
                case 0x020D872E: goto resume_0x020D872E;
                case 0x020D8732: goto resume_0x020D8732;
                case 0x020D8736: goto resume_0x020D8736;
                case 0x020D873A: goto resume_0x020D873A;
                case 0x020D873E: goto resume_0x020D873E;
                case 0x020D8742: goto resume_0x020D8742;
                case 0x020D8746: goto resume_0x020D8746;
                case 0x020D874A: goto resume_0x020D874A;
                case 0x020D874C: goto resume_0x020D874C;
                default: throw SwitchError("FUN_020D8658", 0x020D8716, computed_addr);
            }
            // Each case sets R4 to an index from 0 to 9 and joins at 0x020D874C. Landing on
            // 0x020D874C directly leaves R4 = -1.
            resume_0x020D8726:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000000;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D872A:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000007;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D872E:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000001;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D8732:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000008;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D8736:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000002;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D873A:
            Scheduler.Cycles += FetchCycles(0x020D8720, 2, true);
            ctx.R4 = 0x00000009;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D873E:
            Scheduler.Cycles += FetchCycles(0x020D8720, 1, true) + FetchCycles(0x020D8740, 1, true);
            ctx.R4 = 0x00000003;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D8742:
            Scheduler.Cycles += FetchCycles(0x020D8740, 2, true);
            ctx.R4 = 0x00000004;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D8746:
            Scheduler.Cycles += FetchCycles(0x020D8740, 2, true);
            ctx.R4 = 0x00000005;
            Scheduler.Cycles += JumpCycles(0x020D874C, true);
            goto resume_0x020D874C;
            resume_0x020D874A:
            Scheduler.Cycles += FetchCycles(0x020D8740, 1, true);
            ctx.R4 = 0x00000006;
            resume_0x020D874C:
            Scheduler.Cycles += FetchCycles(0x020D8740, 2, true);
            {
                // This is the lower bound check. N != V after R4 - 0 means R4 is negative, so no
                // entry is chosen on this pass.
                uint cmp1 = ctx.R4;
                uint cmp2 = 0U;
                uint result = cmp1 - cmp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
                ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020D8768, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020D8740, 2, true);
                {
                    // N == V after R4 - R6 means R4 >= R6 (signed), so an index at or past the
                    // entry count is rejected.
                    uint cmp1 = ctx.R4;
                    uint cmp2 = ctx.R6;
                    uint result = cmp1 - cmp2;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = cmp1 >= cmp2;
                    ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
                }
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += JumpCycles(0x020D8768, true);
                } else {
                    Scheduler.Cycles += FetchCycles(0x020D8740, 6, true) + FetchCycles(0x020D8760, 1, true);
                    // Entries are 4 bytes, and the second halfword of entry R4 sits at SP+0x58 +
                    // R4*4 + 2. For R4 = 3 that is SP+0x66.
                    ctx.R1 = ctx.R4 << 2;
                    ctx.R0 = (ctx.R13 + 0x58);
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R1 = Halfword(ctx.R0 + 0x2);
                    ctx.R0 = Word(ctx.R13 + 0x4);
                    {
                        uint cmp1 = ctx.R0;
                        uint cmp2 = ctx.R1;
                        uint result = cmp1 - cmp2;
                        ctx.Z = result == 0;
                        ctx.C = cmp1 >= cmp2;
                        ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
                    }
                    // If the halfword differs from [SP+4], the loop exits with R4 as the chosen
                    // index. If it matches, FUN_020CCE08 is called with 0 and the loop keeps
                    // waiting.
                    if (!ctx.Z) {
                        Scheduler.Cycles += JumpCycles(0x020D876E, true);
                        goto resume_0x020D876E;
                    }
                    Scheduler.Cycles += FetchCycles(0x020D8760, 3, true);
                    ctx.R0 = 0x00000000;
                    ctx.N = (int)ctx.R0 < 0;
                    ctx.Z = ctx.R0 == 0;
                    Scheduler.Cycles += JumpCycles(0x020CCE08, true);
                    ctx.R14 = 0x020D8769;
                    PushActiveCall(0x020D8768);
                    Funcs.FUN_020CCE08(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020D8768)) return;
                }
            }
            // This is the shared tail of every pass that continues the loop.
            resume_0x020D8768:
            Scheduler.Cycles += FetchCycles(0x020D8760, 2, true);
            Scheduler.Cycles += JumpCycles(0x020249A8, true);
            ctx.R14 = 0x020D876D;
            PushActiveCall(0x020D876C);
            Funcs.FUN_020249A8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D876C)) return;
            resume_0x020D876C:
            Scheduler.Cycles += FetchCycles(0x020D8760, 1, true);
            Scheduler.Cycles += JumpCycles(0x020D86F6, true);
            goto resume_0x020D86F6;
            // The exit path clears the words at 0x0219E240 and 0x0219E25C and sets R7 = 0, the
            // default argument for FUN_0206DB08 below.
            resume_0x020D876E:
            Scheduler.Cycles += FetchCycles(0x020D8760, 8, true);
            Scheduler.Cycles += ReadWordCycles(0x020D8804);
            ctx.R0 = 0x0219E240;
            ctx.R7 = 0x00000000;
            Write32(ctx.R0 + 0x1C, ctx.R7);
            Write32(ctx.R0, ctx.R7);
            {
                uint sum_lhs = ctx.R5;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            ctx.R1 = 0x00000000;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            // FUN_0206A638 is called with the R5 structure and R1 = 0.
            Scheduler.Cycles += JumpCycles(0x0206A638, true);
            ctx.R14 = 0x020D877F;
            PushActiveCall(0x020D877E);
            Funcs.FUN_0206A638(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D877E)) return;
            resume_0x020D877E:
            Scheduler.Cycles += FetchCycles(0x020D8760, 1, true) + FetchCycles(0x020D8780, 1, true);
            {
                // The same 0 <= R4 < R6 check as in the loop. R4 = -1 after a result-2 exit skips
                // straight to the common teardown at 0x020D87BE.
                uint cmp1 = ctx.R4;
                uint cmp2 = 0U;
                uint result = cmp1 - cmp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
                ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
            }
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020D87BE, true);
                goto resume_0x020D87BE;
            }
            Scheduler.Cycles += FetchCycles(0x020D8780, 2, true);
            {
                uint cmp1 = ctx.R4;
                uint cmp2 = ctx.R6;
                uint result = cmp1 - cmp2;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = cmp1 >= cmp2;
                ctx.V = (int)((cmp1 ^ cmp2) & (cmp1 ^ result)) < 0;
            }
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += JumpCycles(0x020D87BE, true);
                goto resume_0x020D87BE;
            }
            // The chosen entry's second halfword is written as 16 bits to 0x0227E180, the location
            // read at entry to pick between the two FUN_020D8564 arguments. R4 then becomes the
            // entry's first halfword, which is the method's result.
            Scheduler.Cycles += FetchCycles(0x020D8780, 13, true);
            ctx.R0 = (ctx.R13 + 0x58);
            ctx.R2 = ctx.R4 << 2;
            ctx.R0 = ctx.R0 + 0x2;
            ctx.R1 = Halfword(ctx.R0 + ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x020D87E8);
            ctx.R0 = 0x0227E180;
            // R5 is reused as the SP+8 buffer, which FUN_0205EE98 gets together with the entry's
            // first halfword.
            ctx.R5 = (ctx.R13 + 0x8);
            Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = (ctx.R13 + 0x58);
            ctx.R4 = Halfword(ctx.R0 + ctx.R2);
            ctx.R0 = ctx.R5;
            {
                uint sum_lhs = ctx.R4;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            Scheduler.Cycles += JumpCycles(0x0205EE98, true);
            ctx.R14 = 0x020D87A1;
            PushActiveCall(0x020D87A0);
            Funcs.FUN_0205EE98(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87A0)) return;
            resume_0x020D87A0:
            Scheduler.Cycles += FetchCycles(0x020D87A0, 4, true);
            // The word at SP+0x1C, 0x14 bytes into the SP+8 buffer, is compared with 0 - 2 =
            // 0xFFFFFFFE. If they differ, R7 becomes the buffer address. If they match, R7 stays
            // 0, so FUN_0206DB08 gets either the buffer or zero.
            ctx.R1 = Word(ctx.R13 + 0x1C);
            ctx.R0 = ctx.R7 - 0x2;
            {
                uint cmp1 = ctx.R1;
                uint cmp2 = ctx.R0;
                uint result = cmp1 - cmp2;
                ctx.Z = result == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020D87AA, true);
            } else {
                Scheduler.Cycles += FetchCycles(0x020D87A0, 1, true);
                ctx.R7 = ctx.R5;
            }
            resume_0x020D87AA:
            Scheduler.Cycles += FetchCycles(0x020D87A0, 3, true);
            ctx.R0 = ctx.R7;
            {
                uint sum_lhs = ctx.R0;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R0 = result;
            }
            Scheduler.Cycles += JumpCycles(0x0206DB08, true);
            ctx.R14 = 0x020D87B1;
            PushActiveCall(0x020D87B0);
            Funcs.FUN_0206DB08(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87B0)) return;
            resume_0x020D87B0:
            Scheduler.Cycles += FetchCycles(0x020D87A0, 4, true);
            {
                // FUN_02025A28 gets R0 = 0 and R1 = FUN_0206DB08's result.
                uint sum_lhs = ctx.R0;
                uint sum_rhs = 0U;
                uint result = sum_lhs + sum_rhs;
                ctx.C = result < sum_lhs;
                ctx.V = (int)((sum_lhs ^ result) & (sum_rhs ^ result)) < 0;
                ctx.R1 = result;
            }
            ctx.R0 = 0x00000000;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            Scheduler.Cycles += JumpCycles(0x02025A28, true);
            ctx.R14 = 0x020D87B9;
            PushActiveCall(0x020D87B8);
            Funcs.FUN_02025A28(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87B8)) return;
            resume_0x020D87B8:
            Scheduler.Cycles += FetchCycles(0x020D87A0, 3, true);
            Scheduler.Cycles += ReadWordCycles(0x020D8808);
            // FUN_020D8564 is called a second time, now with 0x02113621.
            ctx.R0 = 0x02113621;
            Scheduler.Cycles += JumpCycles(0x020D8564, true);
            ctx.R14 = 0x020D87BF;
            PushActiveCall(0x020D87BE);
            Funcs.FUN_020D8564(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87BE)) return;
            resume_0x020D87BE:
            Scheduler.Cycles += FetchCycles(0x020D87A0, 1, true) + FetchCycles(0x020D87C0, 2, true);
            // This teardown is shared by both outcomes. It passes the value saved at [SP] back to
            // FUN_0205F034.
            ctx.R0 = Word(ctx.R13 + 0x0);
            Scheduler.Cycles += JumpCycles(0x0205F034, true);
            ctx.R14 = 0x020D87C5;
            PushActiveCall(0x020D87C4);
            Funcs.FUN_0205F034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87C4)) return;
            resume_0x020D87C4:
            Scheduler.Cycles += FetchCycles(0x020D87C0, 5, true);
            // FUN_0205C15C is called with R0, R1 and R2 all zero.
            ctx.R0 = 0x00000000;
            ctx.R1 = 0x00000000;
            ctx.R2 = 0x00000000;
            ctx.N = (int)ctx.R2 < 0;
            ctx.Z = ctx.R2 == 0;
            Scheduler.Cycles += JumpCycles(0x0205C15C, true);
            ctx.R14 = 0x020D87CF;
            PushActiveCall(0x020D87CE);
            Funcs.FUN_0205C15C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D87CE)) return;
            resume_0x020D87CE:
            Scheduler.Cycles += FetchCycles(0x020D87C0, 7, true);
            Scheduler.Cycles += ReadWordCycles(0x020D880C);
            // For the indirect call, R0 is loaded as the word at (word at 0x02121CF4+0x24) + 0x14.
            // The first word of that object points to a table whose word at +0xC is the target. R1
            // = 0 is passed as the second argument.
            ctx.R0 = 0x02121CF4;
            ctx.R1 = 0x00000000;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            ctx.R0 = Word(ctx.R0 + 0x24);
            ctx.R0 = Word(ctx.R0 + 0x14);
            ctx.R2 = Word(ctx.R0);
            ctx.R2 = Word(ctx.R2 + 0xC);
            uint target = ctx.R2;
            ctx.R14 = 0x020D87DD;
            // Bit 0 of the target selects Thumb or ARM timing, and LookupFunc maps the address to
            // the method that runs it.
            Scheduler.Cycles += JumpCycles(target, (target & 1U) != 0U);
            ctx.R14 = 0x020D87DD;
            LookupFunc(target).Invoke(ctx);
            // The unwind check matches the direct calls, resuming at 0x020D87DC.
            if (IsUnwinding && !TryResumeAt(0x020D87DC)) return;
            resume_0x020D87DC:
            Scheduler.Cycles += 1 + FetchCycles(0x020D87C0, 2, true) + FetchCycles(0x020D87E0, 1, true);
            {
                // The return value is R0 = R4: the chosen entry's first halfword, or 0xFFFFFFFF
                // when no entry was taken.
                uint r4 = ctx.R4;
                uint imm32 = 0U;
                uint result = r4 + imm32;
                ctx.N = (int)(result) < 0;
                ctx.Z = result == 0U;
                ctx.C = result < r4;
                ctx.V = (int)((r4 ^ result) & (imm32 ^ result)) < 0;
                ctx.R0 = result;
            }
            // This frees the 0x80-byte frame and pops the six words pushed at entry. The saved LR
            // becomes _pc.
            ctx.R13 = ctx.R13 + 0x80;
            uint _addr_14 = ctx.R13 + 0;
            ctx.R3 = Read32(_addr_14);
            ctx.R4 = Read32(_addr_14 + 0x4);
            ctx.R5 = Read32(_addr_14 + 0x8);
            ctx.R6 = Read32(_addr_14 + 0xC);
            ctx.R7 = Read32(_addr_14 + 0x10);
            uint _pc = Read32(_addr_14 + 0x14);
            Scheduler.Cycles -= SequentialSaving(_addr_14, 6, false);
            ctx.R13 = _addr_14 + 0x18;
            Scheduler.Cycles += JumpCycles(_pc, (_pc & 1U) != 0U);
            // A popped PC equal to the entry return address is a plain return. Any other address
            // is followed: a label in this method resumes there, and an address outside the method
            // goes through IndirectJump and TailJump.
            if ((_pc & ~1U) != _lr) {
                switch (_pc & ~1u) {
                    case 0x020D8684: goto resume_0x020D8684;
                    case 0x020D8686: goto resume_0x020D8686;
                    case 0x020D86F6: goto resume_0x020D86F6;
                    case 0x020D8726: goto resume_0x020D8726;
                    case 0x020D872A: goto resume_0x020D872A;
                    case 0x020D872E: goto resume_0x020D872E;
                    case 0x020D8732: goto resume_0x020D8732;
                    case 0x020D8736: goto resume_0x020D8736;
                    case 0x020D873A: goto resume_0x020D873A;
                    case 0x020D873E: goto resume_0x020D873E;
                    case 0x020D8742: goto resume_0x020D8742;
                    case 0x020D8746: goto resume_0x020D8746;
                    case 0x020D874A: goto resume_0x020D874A;
                    case 0x020D874C: goto resume_0x020D874C;
                    case 0x020D8768: goto resume_0x020D8768;
                    case 0x020D876E: goto resume_0x020D876E;
                    case 0x020D87AA: goto resume_0x020D87AA;
                    case 0x020D87BE: goto resume_0x020D87BE;
                    case 0x020D87DC: goto resume_0x020D87DC;
                }
                // 0x020D865A + 438 = 0x020D8810, so this unsigned check throws JumpError for any
                // address in that span with no label. Lower addresses wrap to large values and
                // pass the check.
                if ((_pc & ~1U) - 0x020D865AU < 438U) throw JumpError("FUN_020D8658", 0x020D87E0, _pc);
                uint savedLr = ctx.R14;
                IndirectJump(ctx, _pc);
                TailJump(ctx, savedLr, _lr);
            }
            // On return, bit 5 of CPSR (the Thumb state bit) is set from bit 0 of the return
            // address.
            ctx.WriteCPSR(((ctx.CPSR & ~0x20U) | (((_pc & 1U)) << 5)), 0xFF);
        }
    }
}
