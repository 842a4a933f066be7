/*
 * Runs one guest ARM7 routine against the register context ctx. R0 points at a parameter block and
 * R1 at a status record. The routine checks the block's fields and several values reached through
 * a word loaded from a fixed address. The first failed check jumps to the shared exit L12 with a
 * code in R0. If every check passes, it hands the block's fields to a chain of helper calls,
 * records both pointers, triggers a final call and returns 128. Each call site carries its own
 * return address, so an unwinding call can later re-enter at the matching label.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Memory = NTRModern.ARM7.Memory;
using Scheduler = NTRModern.ARM7.Scheduler;
using Recomp = LibRecomp.ARM7.Recomp;
using Loads = LibRecomp.ARM7.Loads;
using CPUTiming = LibRecomp.ARM7.CPUTiming;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
public static void FUN_027ED42C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(41866284);
            // Keeps the caller's return address with bit 0 cleared. The epilogue compares the
            // restored R14 with it to decide between a plain return and an indirect jump.
            uint _ARM7_recomp_saved_binding_ff = ctx.R14 & 0xFFFFFFFE;
            // When a resume is pending, control goes straight to the label after the call whose
            // return address matches. This skips the prologue and every check before that point,
            // so those labels depend on the stack frame and R4–R7 already being in place.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41866372)) { goto L0; }
                if (Recomp.TakePendingResume(41866484)) { goto L1; }
                if (Recomp.TakePendingResume(41866588)) { goto L2; }
                if (Recomp.TakePendingResume(41866620)) { goto L3; }
                if (Recomp.TakePendingResume(41866624)) { goto L4; }
                if (Recomp.TakePendingResume(41866628)) { goto L5; }
                if (Recomp.TakePendingResume(41866636)) { goto L6; }
                if (Recomp.TakePendingResume(41866648)) { goto L7; }
                if (Recomp.TakePendingResume(41866656)) { goto L8; }
                if (Recomp.TakePendingResume(41866668)) { goto L9; }
                if (Recomp.TakePendingResume(41866676)) { goto L10; }
                if (Recomp.TakePendingResume(41866704)) { goto L11; }
                if (Recomp.TakePendingResume(41866708)) { goto L12; }
            }
            // Charges this block's cycles up front. Pending scheduler events run before any guest
            // memory is touched.
            Scheduler.Cycles += 98;
            Recomp.NoteBlock(ctx, 41866284);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 41866284); }
            uint t_ARM7_0 = ctx.R13;
            // Pushes R3–R7 and R14 as six words, 24 bytes below SP. The epilogue at L12 pops the
            // same six slots in the same order, so the two lists must stay in step.
            uint v_ARM7_1 = t_ARM7_0 - 24;
            Memory.Write32(v_ARM7_1, ctx.R3);
            Memory.Write32(v_ARM7_1 + 4, ctx.R4);
            Memory.Write32(v_ARM7_1 + 8, ctx.R5);
            Memory.Write32(v_ARM7_1 + 12, ctx.R6);
            Memory.Write32(v_ARM7_1 + 16, ctx.R7);
            Memory.Write32(v_ARM7_1 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(v_ARM7_1, 6);
            var t_ARM7_1 = t_ARM7_0 - 24;
            ctx.R13 = t_ARM7_1;
            ctx.R2 = Loads.Word(41866716u);
            ctx.R5 = ctx.R1;
            // R3 is the word read through the pointer stored at the fixed address. R3+768+46,
            // R3+836 and R3+1028 (in R4) are all offsets from it.
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R1 = 5u;
            // Writes 5 into the status record's halfword at offset 2 before any check runs. Every
            // exit path therefore leaves it set, including early failures.
            Memory.Write16(ctx.R5 + 2, (ushort)(ushort)ctx.R1);
            ctx.R1 = ctx.R3 + 768u;
            ctx.R2 = Loads.Halfword(ctx.R1 + 46u);
            ctx.R1 = ctx.R3 + 4u;
            ctx.R6 = ctx.R0;
            uint t_ARM7_slb0 = ctx.R2;
            uint t_ARM7_rhs0 = 3u;
            // Mirrors an ARM CMP against 3. N, Z, C and V are set as a subtraction would set them,
            // and later conditions read these flags from ctx.
            var t_ARM7_slb1 = t_ARM7_slb0 - t_ARM7_rhs0;
            ctx.N = unchecked((int)t_ARM7_slb1 < 0);
            ctx.Z = t_ARM7_slb1 == 0;
            ctx.C = t_ARM7_slb0 >= t_ARM7_rhs0;
            ctx.V = ((int)((t_ARM7_slb0 ^ t_ARM7_rhs0) & (t_ARM7_slb0 ^ t_ARM7_slb1)) < 0);
            ctx.R0 = ctx.R3 + 836u;
            // The compare with 2 only runs when the value is not 3. Z therefore ends up true
            // exactly when the halfword is 2 or 3.
            if (!(ctx.Z))
            {
                uint t_ARM7_slb2 = ctx.R2;
                uint t_ARM7_rhs1 = 2u;
                var t_ARM7_slb3 = t_ARM7_slb2 - t_ARM7_rhs1;
                ctx.N = unchecked((int)t_ARM7_slb3 < 0);
                ctx.Z = t_ARM7_slb3 == 0;
                ctx.C = t_ARM7_slb2 >= t_ARM7_rhs1;
                ctx.V = ((int)((t_ARM7_slb2 ^ t_ARM7_rhs1) & (t_ARM7_slb2 ^ t_ARM7_slb3)) < 0);
            }
            ctx.R4 = ctx.R1 + 1024u;
            if (!(ctx.Z))
            {
                ctx.R0 = 11;
            }
            // Any other value exits with R0 = 11. For example, a halfword of 4 fails both
            // compares, leaves Z false and returns 11.
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R0 + 8u);
            uint t_ARM7_lhs2 = ctx.R0;
            uint t_ARM7_rhs2 = 32u;
            var t_ARM7_slb4 = t_ARM7_lhs2 - t_ARM7_rhs2;
            ctx.N = unchecked((int)t_ARM7_slb4 < 0);
            ctx.Z = t_ARM7_slb4 == 0;
            ctx.C = t_ARM7_lhs2 >= t_ARM7_rhs2;
            ctx.V = ((int)((t_ARM7_lhs2 ^ t_ARM7_rhs2) & (t_ARM7_lhs2 ^ t_ARM7_slb4)) < 0);
            // Carry clear means the halfword at R3+844 is below 32 unsigned, and the routine
            // returns 1. A value of 32 or more continues.
            if (!(ctx.C))
            {
                ctx.R0 = 1;
            }
            if (!(ctx.C))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 8;
            // Sets R0 to the constant 32 for the call, replacing the loaded halfword.
            ctx.R0 = 32;
            Scheduler.Cycles += 4;
            ctx.R14 = 41866372u;
            Recomp.PushActiveCall(41866372u);
            Funcs.FUN_037F9104(ctx);
            Recomp.PopActiveCall();
            // If the callee began unwinding and this function cannot resume at that return
            // address, it returns immediately. The registers pushed in the prologue are left for
            // the unwinder. Every later call site follows the same pattern.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866372)) { return; }
    L0:
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R6 + 24u);
            uint t_ARM7_lhs3 = ctx.R0;
            // Tests bit 0 of the halfword at R6+24. A set bit returns 5.
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs3 & 1) < 0);
            ctx.Z = (uint)(t_ARM7_lhs3 & 1) == 0;
            if (!(ctx.Z))
            {
                ctx.R0 = 5;
            }
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            uint t_ARM7_lhs4 = ctx.R0;
            uint t_ARM7_rhs3 = 0u;
            var t_ARM7_slb5 = t_ARM7_lhs4 - t_ARM7_rhs3;
            ctx.N = unchecked((int)t_ARM7_slb5 < 0);
            ctx.Z = t_ARM7_slb5 == 0;
            ctx.C = t_ARM7_lhs4 >= t_ARM7_rhs3;
            ctx.V = ((int)((t_ARM7_lhs4 ^ t_ARM7_rhs3) & (t_ARM7_lhs4 ^ t_ARM7_slb5)) < 0);
            // A zero halfword at R6+30 returns 5.
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs5 = ctx.R0;
            uint t_ARM7_rhs4 = 32u;
            var t_ARM7_slb6 = t_ARM7_lhs5 - t_ARM7_rhs4;
            ctx.N = unchecked((int)t_ARM7_slb6 < 0);
            ctx.Z = t_ARM7_slb6 == 0;
            ctx.C = t_ARM7_lhs5 >= t_ARM7_rhs4;
            ctx.V = ((int)((t_ARM7_lhs5 ^ t_ARM7_rhs4) & (t_ARM7_lhs5 ^ t_ARM7_slb6)) < 0);
            // C set and Z clear means the value is above 32 unsigned. Together with the zero
            // check, the halfword at R6+30 must lie in 1..32.
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    ctx.R0 = 5;
                }
            }
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto L12;
                }
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R6 + 70u);
            uint t_ARM7_lhs6 = ctx.R0;
            uint t_ARM7_rhs5 = 10u;
            var t_ARM7_slb7 = t_ARM7_lhs6 - t_ARM7_rhs5;
            ctx.N = unchecked((int)t_ARM7_slb7 < 0);
            ctx.Z = t_ARM7_slb7 == 0;
            ctx.C = t_ARM7_lhs6 >= t_ARM7_rhs5;
            ctx.V = ((int)((t_ARM7_lhs6 ^ t_ARM7_rhs5) & (t_ARM7_lhs6 ^ t_ARM7_slb7)) < 0);
            // The halfword at R6+70 must be at least 10 and, by the next check, at most 1000. For
            // example, 9 or 1001 returns 5.
            if (!(ctx.C))
            {
                ctx.R0 = 5;
            }
            if (!(ctx.C))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs7 = ctx.R0;
            uint t_ARM7_rhs6 = 1000u;
            var t_ARM7_slb8 = t_ARM7_lhs7 - t_ARM7_rhs6;
            ctx.N = unchecked((int)t_ARM7_slb8 < 0);
            ctx.Z = t_ARM7_slb8 == 0;
            ctx.C = t_ARM7_lhs7 >= t_ARM7_rhs6;
            ctx.V = ((int)((t_ARM7_lhs7 ^ t_ARM7_rhs6) & (t_ARM7_lhs7 ^ t_ARM7_slb8)) < 0);
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    ctx.R0 = 5;
                }
            }
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto L12;
                }
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R6 + 72u);
            uint t_ARM7_lhs8 = ctx.R0;
            uint t_ARM7_rhs7 = 255u;
            var t_ARM7_slb9 = t_ARM7_lhs8 - t_ARM7_rhs7;
            ctx.N = unchecked((int)t_ARM7_slb9 < 0);
            ctx.Z = t_ARM7_slb9 == 0;
            ctx.C = t_ARM7_lhs8 >= t_ARM7_rhs7;
            ctx.V = ((int)((t_ARM7_lhs8 ^ t_ARM7_rhs7) & (t_ARM7_lhs8 ^ t_ARM7_slb9)) < 0);
            // The halfword at R6+72 must not exceed 255. The value 255 itself passes because Z is
            // set.
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    ctx.R0 = 5;
                }
            }
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto L12;
                }
            }
            Scheduler.Cycles += 24;
            ctx.R0 = Loads.Halfword(ctx.R6 + 74u);
            ctx.R1 = Loads.Word(41866720u);
            uint t_ARM7_lhs10 = ctx.R0;
            uint t_ARM7_rhs8 = ctx.R1;
            // The halfword at R6+74 is ANDed with a word loaded from a fixed address. Any shared
            // set bit returns 5.
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs10 & t_ARM7_rhs8) < 0);
            ctx.Z = (uint)(t_ARM7_lhs10 & t_ARM7_rhs8) == 0;
            if (!(ctx.Z))
            {
                ctx.R0 = 5;
            }
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866484u;
            Recomp.PushActiveCall(41866484u);
            // Called with R0 still holding the halfword from R6+74 and R1 the mask word. A zero
            // result returns 5.
            Funcs.FUN_027EB028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866484)) { return; }
    L1:
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs11 = ctx.R0;
            uint t_ARM7_rhs9 = 0u;
            var t_ARM7_slb10 = t_ARM7_lhs11 - t_ARM7_rhs9;
            ctx.N = unchecked((int)t_ARM7_slb10 < 0);
            ctx.Z = t_ARM7_slb10 == 0;
            ctx.C = t_ARM7_lhs11 >= t_ARM7_rhs9;
            ctx.V = ((int)((t_ARM7_lhs11 ^ t_ARM7_rhs9) & (t_ARM7_lhs11 ^ t_ARM7_slb10)) < 0);
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 26;
            ctx.R2 = Loads.Halfword(ctx.R6 + 66u);
            ctx.R0 = 4096u;
            // Negating 4096 gives 0xFFFFF000. An AND with it is nonzero exactly when the value is
            // 4096 or more, so both halfwords at R6+66 and R6+68 must stay below 4096.
            ctx.R0 = 0 - ctx.R0;
            uint t_ARM7_lhs12 = ctx.R2;
            uint t_ARM7_rhs10 = ctx.R0;
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs12 & t_ARM7_rhs10) < 0);
            ctx.Z = (uint)(t_ARM7_lhs12 & t_ARM7_rhs10) == 0;
            if (!(ctx.Z))
            {
                ctx.R0 = 5;
            }
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 18;
            ctx.R1 = Loads.Halfword(ctx.R6 + 68u);
            uint t_ARM7_lhs13 = ctx.R1;
            uint t_ARM7_rhs11 = ctx.R0;
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs13 & t_ARM7_rhs11) < 0);
            ctx.Z = (uint)(t_ARM7_lhs13 & t_ARM7_rhs11) == 0;
            if (!(ctx.Z))
            {
                ctx.R0 = 5;
            }
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs14 = ctx.R2;
            uint t_ARM7_rhs12 = 0u;
            var t_ARM7_slb11 = t_ARM7_lhs14 - t_ARM7_rhs12;
            ctx.N = unchecked((int)t_ARM7_slb11 < 0);
            ctx.Z = t_ARM7_slb11 == 0;
            ctx.C = t_ARM7_lhs14 >= t_ARM7_rhs12;
            ctx.V = ((int)((t_ARM7_lhs14 ^ t_ARM7_rhs12) & (t_ARM7_lhs14 ^ t_ARM7_slb11)) < 0);
            // The halfword at R6+66 must also be nonzero, or the routine returns 5.
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs15 = ctx.R1;
            uint t_ARM7_rhs13 = ctx.R2;
            // ORs the two halfwords together and returns 5 if both are zero. R0 takes the OR
            // result, which the next load replaces.
            ctx.R0 = (uint)(t_ARM7_lhs15 | t_ARM7_rhs13);
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs15 | t_ARM7_rhs13) < 0);
            ctx.Z = (uint)(t_ARM7_lhs15 | t_ARM7_rhs13) == 0;
            if (ctx.Z)
            {
                ctx.R0 = 5;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 18;
            ctx.R0 = Loads.Halfword(ctx.R6 + 16u);
            uint t_ARM7_lhs16 = ctx.R0;
            uint t_ARM7_rhs14 = 2000u;
            var t_ARM7_slb12 = t_ARM7_lhs16 - t_ARM7_rhs14;
            ctx.N = unchecked((int)t_ARM7_slb12 < 0);
            ctx.Z = t_ARM7_slb12 == 0;
            ctx.C = t_ARM7_lhs16 >= t_ARM7_rhs14;
            ctx.V = ((int)((t_ARM7_lhs16 ^ t_ARM7_rhs14) & (t_ARM7_lhs16 ^ t_ARM7_slb12)) < 0);
            // The halfword at R6+16 may not exceed 2000. For example, 2000 passes and 2001 returns
            // 5.
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    ctx.R0 = 5;
                }
            }
            if (ctx.C)
            {
                if (!(ctx.Z))
                {
                    Scheduler.Cycles += 22;
                    goto L12;
                }
            }
            Scheduler.Cycles += 12;
            // R7 is zeroed here, and that same zero is the R0 argument at L3. This is the last
            // check-side use of a freshly set callee-saved register.
            ctx.R7 = 0;
            ctx.R0 = ctx.R7;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866588u;
            Recomp.PushActiveCall(41866588u);
            Funcs.FUN_027F574C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866588)) { return; }
    L2:
            Scheduler.Cycles += 12;
            uint t_ARM7_lhs17 = ctx.R0;
            uint t_ARM7_rhs15 = 0u;
            var t_ARM7_slb13 = t_ARM7_lhs17 - t_ARM7_rhs15;
            ctx.N = unchecked((int)t_ARM7_slb13 < 0);
            ctx.Z = t_ARM7_slb13 == 0;
            ctx.C = t_ARM7_lhs17 >= t_ARM7_rhs15;
            ctx.V = ((int)((t_ARM7_lhs17 ^ t_ARM7_rhs15) & (t_ARM7_lhs17 ^ t_ARM7_slb13)) < 0);
            // A nonzero result from this call returns 14 instead of 5.
            if (!(ctx.Z))
            {
                ctx.R0 = 14;
            }
            if (!(ctx.Z))
            {
                Scheduler.Cycles += 22;
                goto L12;
            }
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword(ctx.R6 + 64u);
            uint t_ARM7_lhs18 = ctx.R0;
            ctx.N = unchecked((int)(uint)(t_ARM7_lhs18 & 32u) < 0);
            ctx.Z = (uint)(t_ARM7_lhs18 & 32u) == 0;
            // Bit 5 of the halfword at R6+64 selects the argument for the next call: 1 when the
            // bit is set, otherwise R7, which holds 0. The epilogue's switch also lists L3 and L4
            // as jump targets.
            if (ctx.Z)
            {
                Scheduler.Cycles += 22;
                goto L3;
            }
            Scheduler.Cycles += 8;
            ctx.R0 = 1;
            Scheduler.Cycles += 22;
            goto L4;
    L3:
            Scheduler.Cycles += 4;
            ctx.R0 = ctx.R7;
    L4:
            Scheduler.Cycles += 4;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866628u;
            Recomp.PushActiveCall(41866628u);
            Funcs.FUN_027E9DF0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866628)) { return; }
    L5:
            Scheduler.Cycles += 8;
            // Passes the address of the block field at offset 24, not its value.
            ctx.R0 = ctx.R6 + 24u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866636u;
            Recomp.PushActiveCall(41866636u);
            Funcs.FUN_027EA11C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866636)) { return; }
    L6:
            Scheduler.Cycles += 14;
            // The next call gets the count at R6+30, already limited to 1..32, and a pointer to
            // the data at R6+32.
            ctx.R0 = Loads.Halfword(ctx.R6 + 30u);
            ctx.R1 = ctx.R6 + 32u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866648u;
            Recomp.PushActiveCall(41866648u);
            Funcs.FUN_027EA184(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866648)) { return; }
    L7:
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Halfword(ctx.R6 + 70u);
            Scheduler.Cycles += 22;
            ctx.R14 = 41866656u;
            Recomp.PushActiveCall(41866656u);
            Funcs.FUN_027EA294(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866656)) { return; }
    L8:
            Scheduler.Cycles += 14;
            ctx.R0 = Loads.Halfword(ctx.R6 + 74u);
            // Passes the halfword at R6+74 that already passed the mask test, with R1 = 0.
            ctx.R1 = 0;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866668u;
            Recomp.PushActiveCall(41866668u);
            Funcs.FUN_027EA4BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866668)) { return; }
    L9:
            Scheduler.Cycles += 8;
            // Passes a pointer to the pair of halfwords at R6+66 and R6+68, which the checks above
            // limited to below 4096.
            ctx.R0 = ctx.R6 + 66u;
            Scheduler.Cycles += 22;
            ctx.R14 = 41866676u;
            Recomp.PushActiveCall(41866676u);
            Funcs.FUN_027EA728(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866676)) { return; }
    L10:
            Scheduler.Cycles += 70;
            // Stores the parameter block pointer and the status record pointer at R4+24 and R4+28,
            // where R4 = R3+1028. The halfword at R4 is then set to 32 before the final call,
            // which takes R0 = 2 and R1 = 1.
            Memory.Write32(ctx.R4 + 24u, ctx.R6);
            Memory.Write32(ctx.R4 + 28u, ctx.R5);
            ctx.R2 = 32;
            ctx.R0 = 2;
            ctx.R1 = 1;
            Memory.Write16(ctx.R4, (ushort)(ushort)ctx.R2);
            Scheduler.Cycles += 4;
            ctx.R14 = 41866704u;
            Recomp.PushActiveCall(41866704u);
            Funcs.FUN_037F84F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41866704)) { return; }
    L11:
            Scheduler.Cycles += 4;
            // Success result. Every failure path reaches L12 with one of 1, 5, 11 or 14 in R0.
            ctx.R0 = 128;
    L12:
            Scheduler.Cycles += 10;
            // Pops the six words pushed in the prologue and moves SP back up by 24. R0 passes
            // through unchanged as the return value.
            uint t_ARM7_2 = ctx.R13;
            uint t_ARM7_3 = t_ARM7_2;
            ctx.R3 = Memory.Read32(t_ARM7_3);
            ctx.R4 = Memory.Read32(t_ARM7_3 + 4);
            ctx.R5 = Memory.Read32(t_ARM7_3 + 8);
            ctx.R6 = Memory.Read32(t_ARM7_3 + 12);
            ctx.R7 = Memory.Read32(t_ARM7_3 + 16);
            ctx.R14 = Memory.Read32(t_ARM7_3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(t_ARM7_3, 6);
            ctx.R13 = t_ARM7_2 + 24;
            uint t_ARM7_ra = ctx.R14;
            // Bit 0 of the restored return address is passed to the jump-cost helper alongside the
            // address itself.
            Scheduler.Cycles += CPUTiming.JumpCycles(t_ARM7_ra, (t_ARM7_ra & 1) != 0);
            // The common case: the popped address equals the one saved on entry, so this is an
            // ordinary return.
            if ((t_ARM7_ra & 0xFFFFFFFE) == _ARM7_recomp_saved_binding_ff) { goto L13; }
            uint t_ARM7_target = (t_ARM7_ra & 0xFFFFFFFE);
            // Popped addresses that fall on known labels inside this routine continue there
            // directly.
            switch (t_ARM7_target)
            {
                case 41866620: goto L3;
                case 41866624: goto L4;
                case 41866708: goto L12;
                default:
                    // Any other address inside this routine's range, from 41866286 up to but not
                    // including 41866716, has no label to go to. It raises a jump error instead of
                    // running from an undefined point.
                    if ((t_ARM7_ra & 0xFFFFFFFE) - 41866286u < 430u)
                        throw Recomp.JumpError("FUN_027ED42C", 41866712, t_ARM7_ra);
                    var t_ARM7_2_reg = ctx.R14;
                    // Addresses outside the routine are handed to the indirect jump handler,
                    // followed by a tail jump that receives the entry return address.
                    Recomp.IndirectJump(ctx, t_ARM7_ra); Recomp.TailJump(ctx, t_ARM7_2_reg, _ARM7_recomp_saved_binding_ff);
                    goto L13;
            }
    L13:
            ctx.WriteCPSR((uint)(((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5))), 255);
            return;
        }
    }
}
