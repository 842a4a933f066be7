/*
 * Sets up the object passed in R0 and returns that same pointer in R0. It stores a fixed constant
 * in the object's first word, then makes four calls in a fixed order: FUN_0202FAE4(object+4),
 * FUN_02023118(object+0x1A8), FUN_0202FA5C(object+4) and FUN_0205799C(object). R4 and the link
 * register are saved on the guest stack for the whole run and popped at the end. Each call is
 * bracketed by PushActiveCall and PopActiveCall and followed by an unwind check, so a resumed
 * unwind can re-enter just after any of the four calls. Guest timing is added to Scheduler.Cycles
 * block by block.
 */
using RecompContext = LibRecomp.RecompContext;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_0203BA44(RecompContext ctx) //0203BA44
            {
                Recomp.NoteEntry(0x0203BA44);
                // The caller's return address, with the Thumb bit masked off, is kept to compare
                // against the popped link register at the end.
                uint FUN_0203BA44_ret = ctx.R14 & ~1u;
                // Each resume point is the return address of one of the four calls.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203BA52))
                        goto L_0203BA52;
                    if (Recomp.TakePendingResume(0x0203BA5C))
                        goto L_0203BA5C;
                    if (Recomp.TakePendingResume(0x0203BA62))
                        goto L_0203BA62;
                    if (Recomp.TakePendingResume(0x0203BA68))
                        goto L_0203BA68;
                }
                // Seven halfwords (14 bytes) are charged, from 0x0203BA44 up to 0x0203BA52.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA40, 7, true);
                Recomp.NoteBlock(ctx, 0x0203BA44);
                // Events are checked only here, on entry; the routine has no loop, so there is no
                // other check point.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203BA44);
                uint _0203BA44_sp = ctx.R13;
                // R4 goes to sp-8 and LR to sp-4. The pop at the end reads the two words back from
                // the same offsets in the same order.
                uint _0203BA44_ea = _0203BA44_sp - 8u;
                Memory.Write32(_0203BA44_ea, ctx.R4);
                Memory.Write32(_0203BA44_ea + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA44_ea, 2, true);
                ctx.R13 = _0203BA44_sp - 8u;
                // R4 keeps the incoming object pointer across all four calls, and each argument is
                // derived from it.
                ctx.R4 = ctx.R0;
                // The constant is placed directly in R0, but the cost of reading its literal-pool
                // word is still charged.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203BA6C);
                // The literal-pool constant from 0x0203BA6C is written to the first word of the
                // object in R4 before any call runs.
                ctx.R0 = 0x020FC424;
                Memory.Write32(ctx.R4, ctx.R0);
                uint _0203BA44_t8 = ctx.R4;
                uint _0203BA44_t9 = 4u;
                uint _0203BA44_t10 = _0203BA44_t8 + _0203BA44_t9;
                ctx.N = (int)_0203BA44_t10 < 0;
                ctx.Z = _0203BA44_t10 == 0u;
                ctx.C = _0203BA44_t10 < _0203BA44_t8;
                ctx.V = (int)((_0203BA44_t8 ^ _0203BA44_t10) & (_0203BA44_t9 ^ _0203BA44_t10)) < 0;
                ctx.R0 = _0203BA44_t10;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FAE4, true);
                // The stored return address is the resume point with bit 0 set for Thumb,
                // 0x0203BA52 | 1 = 0x0203BA53.
                ctx.R14 = 0x0203BA53;
                Recomp.PushActiveCall(0x0203BA52);
                Funcs.FUN_0202FAE4(ctx);
                Recomp.PopActiveCall();
                // An unwind that is not meant to resume at 0x0203BA52 makes this routine return at
                // once, so the unwind keeps moving up the call chain.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA52)) return;
                L_0203BA52:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA40, 5, true);
                // 0x6A << 2 = 0x1A8, so R0 = R4 + 424.
                ctx.R0 = 0x6Au;
                ctx.R0 = ctx.R0 << 2;
                uint _0203BA44_t23 = ctx.R4;
                uint _0203BA44_t24 = ctx.R0;
                uint _0203BA44_t25 = _0203BA44_t23 + _0203BA44_t24;
                ctx.N = (int)_0203BA44_t25 < 0;
                ctx.Z = _0203BA44_t25 == 0u;
                ctx.C = _0203BA44_t25 < _0203BA44_t23;
                ctx.V = (int)((_0203BA44_t23 ^ _0203BA44_t25) & (_0203BA44_t24 ^ _0203BA44_t25)) < 0;
                ctx.R0 = _0203BA44_t25;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02023118, true);
                ctx.R14 = 0x0203BA5D;
                Recomp.PushActiveCall(0x0203BA5C);
                Funcs.FUN_02023118(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA5C)) return;
                L_0203BA5C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA40, 2, true) + CPUTiming.FetchCycles(0x0203BA60, 1, true);
                // R0 is rebuilt from R4 because the call may have changed it. The third call
                // therefore gets the same object+4 argument as the first.
                uint _0203BA44_t28 = ctx.R4;
                uint _0203BA44_t29 = 4u;
                uint _0203BA44_t30 = _0203BA44_t28 + _0203BA44_t29;
                ctx.N = (int)_0203BA44_t30 < 0;
                ctx.Z = _0203BA44_t30 == 0u;
                ctx.C = _0203BA44_t30 < _0203BA44_t28;
                ctx.V = (int)((_0203BA44_t28 ^ _0203BA44_t30) & (_0203BA44_t29 ^ _0203BA44_t30)) < 0;
                ctx.R0 = _0203BA44_t30;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202FA5C, true);
                ctx.R14 = 0x0203BA63;
                Recomp.PushActiveCall(0x0203BA62);
                Funcs.FUN_0202FA5C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA62)) return;
                L_0203BA62:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203BA60, 3, true);
                // Adding 0 copies the object pointer into R0 and updates the flags, so
                // FUN_0205799C receives the object itself.
                uint _0203BA44_t33 = ctx.R4;
                uint _0203BA44_t34 = 0u;
                uint _0203BA44_t35 = _0203BA44_t33 + _0203BA44_t34;
                ctx.N = (int)_0203BA44_t35 < 0;
                ctx.Z = _0203BA44_t35 == 0u;
                ctx.C = _0203BA44_t35 < _0203BA44_t33;
                ctx.V = (int)((_0203BA44_t33 ^ _0203BA44_t35) & (_0203BA44_t34 ^ _0203BA44_t35)) < 0;
                ctx.R0 = _0203BA44_t35;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205799C, true);
                ctx.R14 = 0x0203BA69;
                Recomp.PushActiveCall(0x0203BA68);
                Funcs.FUN_0205799C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203BA68)) return;
                L_0203BA68:
                Scheduler.Cycles += (long)1 + CPUTiming.FetchCycles(0x0203BA60, 2, true);
                uint _0203BA44_t36 = ctx.R4;
                uint _0203BA44_t37 = 0u;
                uint _0203BA44_t38 = _0203BA44_t36 + _0203BA44_t37;
                ctx.N = (int)_0203BA44_t38 < 0;
                ctx.Z = _0203BA44_t38 == 0u;
                ctx.C = _0203BA44_t38 < _0203BA44_t36;
                ctx.V = (int)((_0203BA44_t36 ^ _0203BA44_t38) & (_0203BA44_t37 ^ _0203BA44_t38)) < 0;
                // The routine returns the same object pointer it was given.
                ctx.R0 = _0203BA44_t38;
                uint _0203BA44_sp_1 = ctx.R13;
                uint _0203BA44_ea_1 = _0203BA44_sp_1;
                // R4 gets back the caller's value that the prologue saved, and the popped LR
                // decides where control goes next.
                ctx.R4 = Memory.Read32(_0203BA44_ea_1);
                uint _0203BA44_ret_1 = Memory.Read32(_0203BA44_ea_1 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BA44_ea_1, 2, false);
                ctx.R13 = _0203BA44_sp_1 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0203BA44_ret_1, (_0203BA44_ret_1 & 1u) != 0u);
                // Only a popped address that differs from the caller's return address leads into
                // the jump handling below.
                if ((_0203BA44_ret_1 & ~(uint)1) != FUN_0203BA44_ret)
                {
                    // The range is 0x0203BA46..0x0203BA6F (42 bytes). The error reports the pop at
                    // 0x0203BA6A.
                    if (((_0203BA44_ret_1 & ~(uint)1) - (uint)0x0203BA46) < 0x2Au)
                        throw Recomp.JumpError("FUN_0203BA44", (uint)(0x0203BA6A), _0203BA44_ret_1);
                    // An address outside this routine is reached by an indirect jump, and the
                    // routine then ends as a tail call using the link register value read before
                    // that jump.
                    uint _0203BA44_ret_own = ctx.R14;
                    Recomp.IndirectJump(ctx, _0203BA44_ret_1);
                    Recomp.TailJump(ctx, _0203BA44_ret_own, FUN_0203BA44_ret);
                }
                // Bit 0 of the popped address sets the Thumb bit, bit 5 (0x20) of the CPSR. For
                // example, a popped 0x02001235 sets it and a popped 0x02001234 clears it, while
                // the other CPSR bits are kept.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((_0203BA44_ret_1 & 1u) << 5), 0xFF);
            }
        }
    }
}
