/*
 * Runs an ARM routine against the register context ctx and emulated memory, adding each block's
 * cost to Scheduler.Cycles as it goes. It saves R4-R7 and the return address, reserves 68 bytes of
 * stack, and makes a fixed series of calls, most of which get as R0 the word loaded from 35289056
 * + 16, mixed with calls that take the first argument. The fourth argument (R3) decides how
 * FUN_02002FA4 fills a 64-byte buffer at sp+4: a zero value uses only constants, and a first byte
 * of 42 skips both the fill and the later FUN_020A4AF4 call. Each call site has a label, so an
 * unwinding call chain can resume right after it. The epilogue sends the popped return address
 * back to the caller, to a label, or on to another function.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// <para>Original Address: <c>0x020B2F1C</c> - <c>0x020B2FC4</c></para>
            /// <para>Original Size: 168 bytes</para>
            /// </summary>
            public static void FUN_020B2F1C(RecompContext ctx)
            {
                // The resume checks come before the prologue, so a resumed run goes straight to
                // the point after the call it was suspended in instead of pushing a second frame.
                Recomp.NoteEntry(34287388u);
                // Entry return address with bit 0 cleared; the epilogue compares the popped
                // address against it to tell a plain return from a jump elsewhere.
                uint savedReturn = ctx.R14 & ~1u;
                // Each value tested is a call site address. TakePendingResume consumes the pending
                // resume when it matches, and control lands on the label that directly follows
                // that call.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34287412u)) goto L_0;
                    if (Recomp.TakePendingResume(34287424u)) goto L_1;
                    if (Recomp.TakePendingResume(34287430u)) goto L_2;
                    if (Recomp.TakePendingResume(34287438u)) goto L_3;
                    if (Recomp.TakePendingResume(34287458u)) goto L_4;
                    if (Recomp.TakePendingResume(34287470u)) goto L_5;
                    if (Recomp.TakePendingResume(34287482u)) goto L_6;
                    if (Recomp.TakePendingResume(34287484u)) goto L_7;
                    if (Recomp.TakePendingResume(34287496u)) goto L_8;
                    if (Recomp.TakePendingResume(34287512u)) goto L_9;
                    if (Recomp.TakePendingResume(34287526u)) goto L_10;
                }
                // Charges the fetch cost of the opening block, then lets the scheduler handle due
                // events once Cycles reaches NextEvent, before any register or memory state
                // changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(34287360u, 2, true) + CPUTiming.FetchCycles(34287392u, 10, true);
                Recomp.NoteBlock(ctx, 34287388u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 34287388u);
                // Prologue: R4-R7 and then R14 are stored at ascending addresses from sp-20, and
                // the epilogue at L_10 reads them back from the same offsets, so both orders must
                // stay in step.
                uint sp_0 = ctx.R13; // back up sp
                uint push_0 = sp_0 - 20u;
                Memory.Write32(push_0, ctx.R4);
                Memory.Write32(push_0 + 4u, ctx.R5);
                Memory.Write32(push_0 + 8u, ctx.R6);
                Memory.Write32(push_0 + 12u, ctx.R7);
                Memory.Write32(push_0 + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(push_0, 5, true);
                ctx.R13 = sp_0 - 20u;
                // Reserves 68 bytes of locals below the saved registers; FUN_02002FA4 later gets
                // sp+4 with R1 = 64, and 4 + 64 = 68, so that range ends right at the saved
                // registers.
                ctx.R13 = ctx.R13 - 68u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287532u);
                // R7 briefly holds the base 35289056 so the word at base + 16 can be loaded. R0
                // carries each call's result, so that word is reloaded before each later call that
                // needs it.
                ctx.R7 = 35289056u;
                // Keeps the first argument in R4 and the second in R6. The third argument moves to
                // R1 for FUN_020A4458, and R2 becomes 0xFFFFFFFF through the NOT below.
                ctx.R4 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = ctx.R2;
                ctx.R2 = 0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u);
                ctx.R2 = ~ctx.R2;
                // Copies the fourth argument into R5 with flags set; adding 0 always leaves C and
                // V false. R5 is tested at L_3 to choose how the buffer is filled.
                uint lhs_0 = ctx.R3;
                uint rhs_0 = 0;
                uint result_0 = lhs_0 + rhs_0;
                ctx.N = (int)result_0 < 0;
                ctx.Z = result_0 == 0;
                ctx.C = result_0 < lhs_0;
                ctx.V = (int)((lhs_0 ^ result_0) & (rhs_0 ^ result_0)) < 0;
                ctx.R5 = result_0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227288u, true);
                // The return address is the call site plus 1, with bit 0 marking Thumb state; the
                // same site address is pushed as the active call and checked by TryResumeAt.
                ctx.R14 = 34287413u;
                Recomp.PushActiveCall(34287412u);
                Funcs.FUN_020A4458(ctx);
                Recomp.PopActiveCall();
                // While a callee is unwinding, execution goes on here only if this call site is
                // the resume target; otherwise the function returns at once and skips its
                // epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287412u))
                    return;
            L_0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287392u, 6, true);
                // R0 is reloaded from base + 16 because the previous call's result now sits there;
                // R1 gets the second argument and R2 gets 0.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + 16u);
                uint lhs_1 = ctx.R6;
                uint rhs_1 = 0;
                uint result_1 = lhs_1 + rhs_1;
                ctx.C = result_1 < lhs_1;
                ctx.V = (int)((lhs_1 ^ result_1) & (rhs_1 ^ result_1)) < 0;
                ctx.R1 = result_1;
                ctx.R2 = 0;
                // R7 is cleared here and is not written again by this function, so it serves both
                // as the byte index at L_3 and as the source of 0xFFFFFFFF at L_2.
                uint result_2 = 0;
                ctx.N = (int)result_2 < 0;
                ctx.Z = result_2 == 0;
                ctx.R7 = result_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228608u, true);
                ctx.R14 = 34287425u;
                Recomp.PushActiveCall(34287424u);
                Funcs.FUN_020A4980(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287424u))
                    return;
            L_1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287424u, 3, true);
                uint lhs_2 = ctx.R4;
                uint rhs_2 = 0;
                uint result_3 = lhs_2 + rhs_2;
                ctx.N = (int)result_3 < 0;
                ctx.Z = result_3 == 0;
                ctx.C = result_3 < lhs_2;
                ctx.V = (int)((lhs_2 ^ result_3) & (rhs_2 ^ result_3)) < 0;
                // The first argument, kept in R4, is passed alone to FUN_020B2548.
                ctx.R0 = result_3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34284872u, true);
                ctx.R14 = 34287431u;
                Recomp.PushActiveCall(34287430u);
                Funcs.FUN_020B2548(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287430u))
                    return;
            L_2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287424u, 4, true);
                ctx.R0 = ctx.R4;
                // R1 = R7 - 1; with R7 at 0 this wraps to 0xFFFFFFFF, setting N and clearing C,
                // and FUN_020B27A8 gets it along with the first argument.
                uint lhs_3 = ctx.R7;
                uint rhs_3 = 1;
                uint result_4 = lhs_3 - rhs_3;
                ctx.N = (int)result_4 < 0;
                ctx.Z = result_4 == 0;
                ctx.C = lhs_3 >= rhs_3;
                ctx.V = (int)((lhs_3 ^ rhs_3) & (lhs_3 ^ result_4)) < 0;
                ctx.R1 = result_4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34285480u, true);
                ctx.R14 = 34287439u;
                Recomp.PushActiveCall(34287438u);
                Funcs.FUN_020B27A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287438u))
                    return;
            L_3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287424u, 4, true);
                // R4 points at the buffer at sp+4 and R6 gets a constant. Both are passed to
                // FUN_020A4AF4 after L_8, unless the 42 path below clears them.
                ctx.R4 = ctx.R13 + 4u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287536u);
                ctx.R6 = 4294867297u;
                uint result_5 = ctx.R5;
                // A zero fourth argument takes the L_7 path, where FUN_02002FA4 gets constants in
                // R2 and R3 instead of that argument.
                ctx.Z = result_5 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287484u, true);
                    goto L_7;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34287424u, 3, true);
                // Loads the signed byte at R5 + R7, which with R7 at 0 is the first byte R5 points
                // to.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R5 + ctx.R7);
                uint result_6 = ctx.R0 - 42;
                ctx.Z = result_6 == 0;
                // Any byte other than 42 goes on to L_4. For 42, R4 and R6 take R7's 0 and control
                // jumps to L_8, where the zero R4 skips FUN_020A4AF4.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287458u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34287424u, 2, true) + CPUTiming.FetchCycles(34287456u, 1, true);
                    ctx.R4 = ctx.R7;
                    ctx.R6 = ctx.R7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287496u, true);
                    goto L_8;
                }
            L_4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287456u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287540u);
                // Calls FUN_02002FA4 with R0 = the buffer at sp+4, R1 = 64, R2 = a constant and R3
                // = the fourth argument.
                ctx.R2 = 34648619u;
                ctx.R0 = ctx.R4;
                ctx.R1 = 64;
                uint lhs_4 = ctx.R5;
                uint rhs_4 = 0;
                uint result_7 = lhs_4 + rhs_4;
                ctx.N = (int)result_7 < 0;
                ctx.Z = result_7 == 0;
                ctx.C = result_7 < lhs_4;
                ctx.V = (int)((lhs_4 ^ result_7) & (rhs_4 ^ result_7)) < 0;
                ctx.R3 = result_7;
                Scheduler.Cycles += CPUTiming.JumpCycles(33566628u, true);
                ctx.R14 = 34287471u;
                Recomp.PushActiveCall(34287470u);
                Funcs.FUN_02002FA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287470u))
                    return;
            L_5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287456u, 2, true);
                uint lhs_5 = ctx.R0;
                uint rhs_5 = 0;
                uint result_8 = lhs_5 - rhs_5;
                ctx.N = (int)result_8 < 0;
                ctx.Z = result_8 == 0;
                ctx.C = lhs_5 >= rhs_5;
                ctx.V = (int)((lhs_5 ^ rhs_5) & (lhs_5 ^ result_8)) < 0;
                // N == V after comparing R0 with 0 is the signed "greater or equal" test. A result
                // of 0 or more goes straight to L_8; a negative one first calls FUN_020B2CBC with
                // R0 = sp and a constant in R1. For example, R0 = 0xFFFFFFFF gives N = 1 and V =
                // 0, so FUN_020B2CBC runs.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287496u, true);
                    goto L_8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34287456u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287544u);
                ctx.R1 = 34648627u;
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34286780u, true);
                ctx.R14 = 34287483u;
                Recomp.PushActiveCall(34287482u);
                Funcs.FUN_020B2CBC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287482u))
                    return;
            L_6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287456u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34287496u, true);
                goto L_8;
            // Reached from the zero test at L_3, or by a resume or an epilogue jump. It passes the
            // buffer, 64 and two constants to FUN_02002FA4.
            L_7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287456u, 2, true) + CPUTiming.FetchCycles(34287488u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287548u);
                ctx.R2 = 34648669u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287552u);
                ctx.R3 = 34648672u;
                uint lhs_6 = ctx.R4;
                uint rhs_6 = 0;
                uint result_9 = lhs_6 + rhs_6;
                ctx.C = result_9 < lhs_6;
                ctx.V = (int)((lhs_6 ^ result_9) & (rhs_6 ^ result_9)) < 0;
                ctx.R0 = result_9;
                // Flags come from the move of 64 (N and Z) and the add of 0 (C and V), so all four
                // end up clear.
                uint result_10 = 64;
                ctx.N = (int)result_10 < 0;
                ctx.Z = result_10 == 0;
                ctx.R1 = result_10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33566628u, true);
                ctx.R14 = 34287497u;
                Recomp.PushActiveCall(34287496u);
                Funcs.FUN_02002FA4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287496u))
                    return;
            L_8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287488u, 2, true);
                uint lhs_7 = ctx.R4;
                uint rhs_7 = 0;
                uint result_11 = lhs_7 - rhs_7;
                // Compares R4 with 0. Only a nonzero R4, the buffer pointer, leads to
                // FUN_020A4AF4, which gets the base word, R1 = R6 and R2 = R4.
                ctx.Z = result_11 == 0;
                ctx.C = lhs_7 >= rhs_7;
                ctx.V = (int)((lhs_7 ^ rhs_7) & (lhs_7 ^ result_11)) < 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34287512u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34287488u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34287532u);
                    ctx.R0 = 35289056u;
                    ctx.R1 = ctx.R6;
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                    uint lhs_8 = ctx.R4;
                    uint rhs_8 = 0;
                    uint result_12 = lhs_8 + rhs_8;
                    ctx.N = (int)result_12 < 0;
                    ctx.Z = result_12 == 0;
                    ctx.C = result_12 < lhs_8;
                    ctx.V = (int)((lhs_8 ^ result_12) & (rhs_8 ^ result_12)) < 0;
                    ctx.R2 = result_12;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34228980u, true);
                    ctx.R14 = 34287513u;
                    Recomp.PushActiveCall(34287512u);
                    Funcs.FUN_020A4AF4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287512u))
                        return;
                }
            L_9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34287488u, 4, true) + CPUTiming.FetchCycles(34287520u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34287532u);
                ctx.R0 = 35289056u;
                ctx.R1 = 2;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
                ctx.R1 = ~ctx.R1;
                uint result_13 = 0;
                ctx.N = (int)result_13 < 0;
                ctx.Z = result_13 == 0;
                ctx.R2 = result_13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34231252u, true);
                ctx.R14 = 34287527u;
                Recomp.PushActiveCall(34287526u);
                Funcs.FUN_020A53D4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34287526u))
                    return;
            L_10:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34287520u, 2, true);
                // Frees the 68-byte local area, then pops R4-R7 and the return address from the
                // offsets the prologue used, leaving R13 20 bytes higher, at its entry value.
                ctx.R13 = ctx.R13 + 68u;
                uint sp_1 = ctx.R13; // back up sp
                uint loc_0 = sp_1;
                ctx.R4 = Memory.Read32(loc_0);
                ctx.R5 = Memory.Read32(loc_0 + 4);
                ctx.R6 = Memory.Read32(loc_0 + 8);
                ctx.R7 = Memory.Read32(loc_0 + 12);
                uint address_0 = Memory.Read32(loc_0 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loc_0, 5, false);
                ctx.R13 = sp_1 + 20;
                // Bit 0 of the popped address picks Thumb or ARM for the jump cost and, at the
                // end, for the T bit.
                Scheduler.Cycles += CPUTiming.JumpCycles(address_0, (address_0 & 1) != 0);
                // A popped address equal to the entry return address is a plain return. Any other
                // address is treated as a jump, and the switch maps this function's four block
                // starts to their labels.
                if ((address_0 & ~1u) != savedReturn)
                {
                    switch (address_0 & ~1u)
                    {
                        case 34287458:
                            goto L_4;
                        case 34287484:
                            goto L_7;
                        case 34287496:
                            goto L_8;
                        case 34287512:
                            goto L_9;
                        default:
                            // Unsigned subtraction makes this a range test. Addresses 34287390 to
                            // 34287555 lie inside this function (34287390 + 166 = 34287556, where
                            // FUN_020B2FC4 begins) but are not block starts, so they throw.
                            // Smaller addresses wrap to large values and fail the test.
                            if ((address_0 & ~1u) - 34287390u < 166)
                                throw Recomp.JumpError(nameof(FUN_020B2F1C), 34287528u, address_0);
                            // R14 is read before IndirectJump runs, so TailJump gets the value it
                            // had before the jump, together with savedReturn.
                            uint returnAddress = ctx.R14;
                            Recomp.IndirectJump(ctx, address_0);
                            Recomp.TailJump(ctx, returnAddress, savedReturn);
                            break;
                    }
                }
                // Copy bit 0 of the return address into the T bit (CPSR bit 5), so the state
                // matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((address_0 & 1u) << 5), 255);
            }
        }
    }
}
