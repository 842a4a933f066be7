/*
 * Runs one ARM9 routine against a shared register context. It saves R4–R6 and the return address
 * on the emulated stack, treats R0 as a structure pointer and R1 as an optional output pointer,
 * and reads and writes fields at offsets 4, 24, 28, 36, 40, 64 and 72. When the words at +36 and
 * +28 differ, it stores their difference at +40, may call FUN_0200DFEC, then calls through the
 * function pointer at +64. A zero result from that call adds +40 into +24, and that path and the
 * equal-words path both call FUN_0200DFF0 and return 0. Each step charges emulated cycles to the
 * scheduler, and labels let an unwound call resume partway through.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_0200E004(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(33611780u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped
            // return address with it to tell a normal return from a jump elsewhere.
            uint _fnData = ctx.R14 & 4294967294u;
            // When a call is being resumed, the matching resume address sends control straight to
            // its label and skips the prologue; each address pairs with one label below.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611812u)) goto L_R0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611826u)) goto L_R1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611834u)) goto L_R2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611846u)) goto L_R3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611852u)) goto L_R4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33611854u)) goto L_R5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611776u, 7, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33611780u);
            // Pending scheduler events are handled once at entry, after the prologue's fetch
            // cycles are charged.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33611780u);
            }
            // Pushes R4, R5, R6 and R14 as four words below the stack pointer, lowest register at
            // the lowest address; the epilogue reads them back in the same order.
            uint _ctxr13_8 = ctx.R13;
            uint _sp_9 = _ctxr13_8 - 16u;
            NTRModern.ARM9.Memory.Write32(_sp_9, ctx.R4);
            NTRModern.ARM9.Memory.Write32(_sp_9 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(_sp_9 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(_sp_9 + 12u, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_9, 4, true);
            ctx.R13 = _ctxr13_8 - 16u;
            // The structure pointer and the output pointer move to R5 and R4, so the routine keeps
            // them while R0–R3 are reused for call arguments.
            ctx.R5 = ctx.R0;
            ctx.R4 = ctx.R1;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            // Difference of the words at +36 and +28: 100 and 60 give 40, which is stored at +40.
            // Equal words give zero and skip straight to L_R3.
            uint _res_11 = ctx.R1 - ctx.R0;
            ctx.Z = _res_11 == 0;
            ctx.R1 = _res_11;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611846u, true);
                goto L_R3;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611776u, 5, true);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 4u);
            // Shifting left 19 and then right 31 isolates bit 12 of the word at +4. A value of
            // 0x1000 yields 1 and skips the FUN_0200DFEC call; a clear bit makes the call.
            ctx.R1 = ctx.R1 << 19;
            uint _sh_4 = ctx.R1 >> 31;
            ctx.Z = _sh_4 == 0;
            ctx.R1 = _sh_4;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611812u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611776u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 2, true);
                ctx.R1 = ctx.R5;
                { uint _a_0 = ctx.R1; uint _b_0 = 40u; uint _r_0 = _a_0 + _b_0; ctx.N = (int)_r_0 < 0; ctx.Z = _r_0 == 0; ctx.C = _r_0 < _a_0; ctx.V = (((_a_0 ^ _r_0) & (_b_0 ^ _r_0)) >> 31) != 0; ctx.R1 = _r_0; }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611756u, true);
                // The return address is the resume address plus 1; bit 0 marks a Thumb-state
                // return.
                ctx.R14 = 33611813u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33611812u);
                    Funcs.FUN_0200DFEC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left an unwind in progress that cannot resume here, return at once
                // so the unwind carries on into the caller.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33611812u)) return;
            }
            L_R0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 7, true);
            // Arguments for the indirect call are R0 = word at +0, R1 = word at +28, R2 = address
            // of +40 and R3 = word at +72.
            ctx.R2 = ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 72u);
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 64u);
            { uint _a_1 = ctx.R2; uint _b_1 = 40u; uint _r_1 = _a_1 + _b_1; ctx.N = (int)_r_1 < 0; ctx.Z = _r_1 == 0; ctx.C = _r_1 < _a_1; ctx.V = (((_a_1 ^ _r_1) & (_b_1 ^ _r_1)) >> 31) != 0; ctx.R2 = _r_1; }
            uint _fnTblPtr_0 = ctx.R6;
            ctx.R14 = 33611827u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_fnTblPtr_0, (_fnTblPtr_0 & 1) != 0);
            ctx.R14 = 33611827u;
            // Calls whatever routine the function pointer at +64 names; its R0 result decides the
            // branch at L_R2.
            LibRecomp.ARM9.Recomp.LookupFunc(_fnTblPtr_0)(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33611826u)) return;
            L_R1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 2, true);
            uint _t_10 = ctx.R4;
            ctx.Z = _t_10 == 0;
            // A null output pointer skips the store; otherwise the word at +40, read again after
            // the call, is written through R4.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611834u, true);
            }
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 2, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R1);
            }
            L_R2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 2, true);
            // Compares R0 with zero. Against zero, C always ends set and V clear, so only Z
            // decides the branch.
            uint _cmp_a_2 = ctx.R0;
            uint _cmp_b_0 = 0;
            uint _res_12 = _cmp_a_2 - _cmp_b_0;
            ctx.N = (int)_res_12 < 0;
            ctx.Z = _res_12 == 0;
            ctx.C = _cmp_a_2 >= _cmp_b_0;
            ctx.V = (((_cmp_a_2 ^ _cmp_b_0) & (_cmp_a_2 ^ _res_12)) >> 31) != 0;
            // A nonzero result skips the accumulation and the FUN_0200DFF0 call and is returned
            // unchanged.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611854u, true);
                goto L_R5;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611808u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33611840u, 3, true);
            // Adds the stored difference into the total at +24; for example, 500 plus 40 gives
            // 540.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 24u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
            ctx.R0 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 24u, ctx.R0);
            L_R3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611840u, 3, true);
            { uint _a_3 = ctx.R5; uint _b_2 = 0u; uint _r_2 = _a_3 + _b_2; ctx.N = (int)_r_2 < 0; ctx.Z = _r_2 == 0; ctx.C = _r_2 < _a_3; ctx.V = (((_a_3 ^ _r_2) & (_b_2 ^ _r_2)) >> 31) != 0; ctx.R0 = _r_2; }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33611760u, true);
            ctx.R14 = 33611853u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33611852u);
                Funcs.FUN_0200DFF0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33611852u)) return;
            L_R4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33611840u, 1, true);
            // The return value is 0, with N and Z set as a move with status sets them; C and V
            // keep their earlier values.
            uint _zero_0 = 0;
            ctx.N = (int)(_zero_0) < 0;
            ctx.Z = (_zero_0) == 0;
            ctx.R0 = _zero_0;
            L_R5:
            do
            {
                // The epilogue sits in a block that runs once; the switch below can jump back to
                // labels above it.
                NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33611840u, 1, true);
                uint _ctxr13_9 = ctx.R13;
                uint _sp_10 = _ctxr13_9;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(_sp_10);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(_sp_10 + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(_sp_10 + 8u);
                uint _retlr_0 = NTRModern.ARM9.Memory.Read32(_sp_10 + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(_sp_10, 4, false);
                ctx.R13 = _ctxr13_9 + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(_retlr_0, (_retlr_0 & 1) != 0);
                // A normal return to the caller copies bit 0 of the popped return address into CPSR
                // bit 5, the Thumb state flag.
                if ((_retlr_0 & 4294967294u) == _fnData)
                {
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((_retlr_0 & 1u) << 5), 0xFF);
                    return;
                }
                // A popped address other than the caller's is treated as a jump, and an address
                // equal to a label resumes there.
                switch (_retlr_0 & 4294967294u)
                {
                    case 33611812u: goto L_R0;
                    case 33611826u: goto L_R1;
                    case 33611834u: goto L_R2;
                    case 33611846u: goto L_R3;
                    case 33611854u: goto L_R5;
                    default:
                    {
                        // Unsigned subtraction wraps addresses below the base to large values, so
                        // only the 74-byte window above it throws; an address there that matches
                        // no label raises a jump error.
                        if ((_retlr_0 & 4294967294u) - 0x0200E006u < 74u)
                        {
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_0200E004", 33611854u, _retlr_0);
                        }
                        // Any other address leaves this routine: the jump is made indirectly, then
                        // TailJump continues with the saved R14 and this call's return address.
                        uint _tailLr_0 = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, _retlr_0);
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _tailLr_0, _fnData);
                        return;
                    }
                }
            } while (false);
        }
    }
}
