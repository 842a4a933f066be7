/*
 * Takes an object pointer in R0 and reads a global object pointer from address 0x0219C0D0. It then
 * calls the function found at offset 16 of the table that the global object's first word points
 * to, passing the global object in R0 and the word at offset 32 of the argument plus 116 in R1.
 * Next it calls FUN_020BDCB4 with the global object pointer plus 16. It returns 1 in R0 when the
 * word reached through the pointer at offset 24 of the argument is non-zero, and 0 when it is
 * zero. R3, R4, R5 and LR are saved around the body on the emulated stack. Three labels can be
 * entered on resume, and two of them are also targets when a popped return address points back
 * into the function.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203BA00(RecompContext ctx) //0203BA00
            {
                Recomp.NoteEntry(0x0203BA00);
                uint FUN_0203BA00_ret = ctx.R14 & ~1u;
                // A pending resume accepted at any of the three labels skips the prologue and
                // everything before that label, leaving the stack and R4, R5 as they stand in ctx.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203BA14))
                        goto L_0203BA14;
                    if (Recomp.TakePendingResume(0x0203BA1C))
                        goto L_0203BA1C;
                    if (Recomp.TakePendingResume(0x0203BA28))
                        goto L_0203BA28;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA00, 10, true);
                Recomp.NoteBlock(ctx, 0x0203BA00);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203BA00);
                uint _0203BA00_sp = ctx.R13;
                uint _0203BA00_ea = _0203BA00_sp - 16u;
                Memory.Write32(_0203BA00_ea, ctx.R3);
                Memory.Write32(_0203BA00_ea + 4, ctx.R4);
                Memory.Write32(_0203BA00_ea + 8, ctx.R5);
                Memory.Write32(_0203BA00_ea + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA00_ea, 4, true);
                ctx.R13 = _0203BA00_sp - 16u;
                // Charges the literal-pool load from 0x0203BA2C; R5 keeps the global's address so
                // the pointer can be reloaded after the indirect call.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203BA2C);
                ctx.R5 = 0x0219C0D0;
                ctx.R4 = ctx.R0;
                // R0 is the global object, and R2 becomes the function pointer at offset 16 of the
                // table its first word points to.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = Loads.Word(ctx.R4 + 32u);
                ctx.R2 = Loads.Word(ctx.R0);
                // The offset is added in two steps, 68 then 48 with flags, giving 116 in all: a
                // field value of 0x1000 becomes 0x1074.
                ctx.R1 = ctx.R1 + 68u;
                ctx.R2 = Loads.Word(ctx.R2 + 16u);
                uint _0203BA00_t0 = ctx.R1;
                uint _0203BA00_t1 = 48u;
                uint _0203BA00_t2 = _0203BA00_t0 + _0203BA00_t1;
                ctx.N = (int)_0203BA00_t2 < 0;
                ctx.Z = _0203BA00_t2 == 0u;
                ctx.C = _0203BA00_t2 < _0203BA00_t0;
                ctx.V = (int)((_0203BA00_t0 ^ _0203BA00_t2) & (_0203BA00_t1 ^ _0203BA00_t2)) < 0;
                ctx.R1 = _0203BA00_t2;
                uint _0203BA00_t298 = ctx.R2;
                ctx.R14 = 0x0203BA15;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0203BA00_t298, (_0203BA00_t298 & 1u) != 0u);
                ctx.R14 = 0x0203BA15;
                // The indirect target is resolved through LookupFunc, and bit 0 of the address is
                // passed to JumpCycles as the Thumb flag; this call is not wrapped in
                // PushActiveCall and PopActiveCall, but its return site 0x0203BA14 is still
                // checked by TryResumeAt.
                Recomp.LookupFunc(_0203BA00_t298).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA14)) return;
                L_0203BA14:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA00, 4, true);
                // Reloads the global pointer through R5 instead of reusing R0, which after the
                // call holds whatever the callee left there.
                ctx.R0 = Loads.Word(ctx.R5);
                uint _0203BA00_t3 = ctx.R0;
                uint _0203BA00_t4 = 16u;
                uint _0203BA00_t5 = _0203BA00_t3 + _0203BA00_t4;
                ctx.N = (int)_0203BA00_t5 < 0;
                ctx.Z = _0203BA00_t5 == 0u;
                ctx.C = _0203BA00_t5 < _0203BA00_t3;
                ctx.V = (int)((_0203BA00_t3 ^ _0203BA00_t5) & (_0203BA00_t4 ^ _0203BA00_t5)) < 0;
                ctx.R0 = _0203BA00_t5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020BDCB4, true);
                ctx.R14 = 0x0203BA1D;
                Recomp.PushActiveCall(0x0203BA1C);
                Funcs.FUN_020BDCB4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA1C)) return;
                L_0203BA1C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA00, 2, true) + CPUTiming.FetchCycles(0x0203BA20, 2, true);
                // Follows the pointer at offset 24 of the argument and compares the word it
                // reaches with zero; only Z decides the branch, since C always comes out true and
                // V false when subtracting zero.
                ctx.R0 = Loads.Word(ctx.R4 + 24u);
                ctx.R0 = Loads.Word(ctx.R0);
                uint _0203BA00_t9 = ctx.R0;
                uint _0203BA00_t10 = 0u;
                uint _0203BA00_t11 = _0203BA00_t9 - _0203BA00_t10;
                ctx.Z = _0203BA00_t11 == 0u;
                ctx.C = _0203BA00_t9 >= _0203BA00_t10;
                ctx.V = (int)((_0203BA00_t9 ^ _0203BA00_t10) & (_0203BA00_t9 ^ _0203BA00_t11)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203BA28, true);
                    goto L_0203BA28;
                }
                // Non-zero path: R0 = 1, and the frame is popped, restoring the caller's R3, R4
                // and R5 and fetching the return address.
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x0203BA20, 2, true);
                uint _0203BA00_n_285 = 1;
                ctx.N = (int)_0203BA00_n_285 < 0;
                ctx.Z = _0203BA00_n_285 == 0u;
                ctx.R0 = _0203BA00_n_285;
                uint _0203BA00_sp_1 = ctx.R13;
                uint _0203BA00_ea_1 = _0203BA00_sp_1;
                ctx.R3 = Memory.Read32(_0203BA00_ea_1);
                ctx.R4 = Memory.Read32(_0203BA00_ea_1 + 4);
                ctx.R5 = Memory.Read32(_0203BA00_ea_1 + 8);
                uint _0203BA00_ret_1 = Memory.Read32(_0203BA00_ea_1 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA00_ea_1, 4, false);
                ctx.R13 = _0203BA00_sp_1 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0203BA00_ret_1, (_0203BA00_ret_1 & 1u) != 0u);
                if ((_0203BA00_ret_1 & ~(uint)1) != FUN_0203BA00_ret)
                {
                    // Internal labels are dispatched before the range test, so a return address of
                    // 0x0203BA14 or 0x0203BA28 re-enters this body instead of throwing.
                    switch (_0203BA00_ret_1 & ~(uint)1)
                    {
                        case (uint)0x0203BA14: goto L_0203BA14;
                        case (uint)0x0203BA28: goto L_0203BA28;
                    }
                    // Any other address from 0x0203BA02 to 0x0203BA2F throws; for example,
                    // 0x0203BA20 gives 0x1E, below 0x2E.
                    if (((_0203BA00_ret_1 & ~(uint)1) - (uint)0x0203BA02) < 0x2Eu)
                        throw Recomp.JumpError("FUN_0203BA00", (uint)(0x0203BA26), _0203BA00_ret_1);
                    uint _0203BA00_ret_own = ctx.R14;
                    Recomp.IndirectJump(ctx, _0203BA00_ret_1);
                    Recomp.TailJump(ctx, _0203BA00_ret_own, FUN_0203BA00_ret);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_0203BA00_ret_1 & 1u) << 5), 0xFF);
                return;
                L_0203BA28:
                uint _0203BA00_ret_2;
                // Zero path: R0 = 0, and the frame is popped. Each pass pops another 16 bytes, so
                // a popped address of 0x0203BA28 repeats the pop on the next frame, while
                // 0x0203BA14 re-enters the body after the indirect call.
                do
                {
                    Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x0203BA20, 2, true);
                    uint _0203BA00_n_290 = 0;
                    ctx.N = (int)_0203BA00_n_290 < 0;
                    ctx.Z = _0203BA00_n_290 == 0u;
                    ctx.R0 = _0203BA00_n_290;
                    uint _0203BA00_sp_2 = ctx.R13;
                    uint _0203BA00_ea_2 = _0203BA00_sp_2;
                    ctx.R3 = Memory.Read32(_0203BA00_ea_2);
                    ctx.R4 = Memory.Read32(_0203BA00_ea_2 + 4);
                    ctx.R5 = Memory.Read32(_0203BA00_ea_2 + 8);
                    _0203BA00_ret_2 = Memory.Read32(_0203BA00_ea_2 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA00_ea_2, 4, false);
                    ctx.R13 = _0203BA00_sp_2 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_0203BA00_ret_2, (_0203BA00_ret_2 & 1u) != 0u);
                    // A match with the entry LR leaves through the exit label, which sets the
                    // Thumb bit from this pass's popped address.
                    if ((_0203BA00_ret_2 & ~(uint)1) == FUN_0203BA00_ret)
                        goto L_0203BA00_exit;
                    if ((_0203BA00_ret_2 & ~(uint)1) == (uint)0x0203BA14)
                        goto L_0203BA14;
                }
                while ((_0203BA00_ret_2 & ~(uint)1) == (uint)0x0203BA28);
                // Reached only when the loop stops on an address that is neither the entry LR nor
                // an internal label; the range test is the same as on the non-zero path.
                if (((_0203BA00_ret_2 & ~(uint)1) - (uint)0x0203BA02) < 0x2Eu)
                    throw Recomp.JumpError("FUN_0203BA00", (uint)(0x0203BA2A), _0203BA00_ret_2);
                uint _0203BA00_ret_own_1 = ctx.R14;
                Recomp.IndirectJump(ctx, _0203BA00_ret_2);
                Recomp.TailJump(ctx, _0203BA00_ret_own_1, FUN_0203BA00_ret);
                L_0203BA00_exit:
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_0203BA00_ret_2 & 1u) << 5), 0xFF);
            }
        }
    }
}
