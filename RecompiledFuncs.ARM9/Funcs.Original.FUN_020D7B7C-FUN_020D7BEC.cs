/*
 * Three guest Thumb routines run against the shared RecompContext registers and the emulated
 * Memory, charging Scheduler.Cycles as they go. FUN_020D7B7C stores 3 into the word at 0x0227B4C0
 * + 0x1C and hands FUN_0200BB38 the entry of FUN_020D7BA4 with bit 0 set. It returns 1 in R0 when
 * that call yields 2, otherwise 0 after calling FUN_020D71AC. FUN_020D7BA4 and FUN_020D7BEC both
 * test the halfword at R0 + 2 and either call onward or write that same word, and FUN_020D7BA4 in
 * turn passes FUN_020D7BEC's entry to FUN_0200B770. Every routine pushes one register plus the
 * return address on entry and pops them to return, and every call site has a resume label.
 */
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Guest routine at 0x020D7B7C. It reads and writes the ctx registers, the flags and the
        /// stack at R13, so ctx must hold the caller's state with a usable R13 and the return
        /// address in R14.
        /// </summary>
        public static void FUN_020D7B7C (RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7B7C);
            // pcNext is the caller's return address with the Thumb bit cleared; for example, R14 =
            // 0x020D7B8B gives 0x020D7B8A. Each pop compares against it to tell a plain return
            // from any other jump.
            uint pcNext = ctx.R14 & ~1u;
            // With a resume pending, control jumps straight to the label after the matching call,
            // so the entry push and the cycle charge below are not repeated.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7B8A)) goto L_020D7B8A;
                if (Recomp.TakePendingResume(0x020D7B92)) goto L_020D7B92;
                if (Recomp.TakePendingResume(0x020D7B96)) goto L_020D7B96;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7B60, 2, true) + (long)CPUTiming.FetchCycles(0x020D7B80, 5, true);
            Recomp.NoteBlock(ctx, 0x020D7B7C);
            // Pending scheduler events are handled at entry, before the push, so they see the
            // caller's registers and R13 unchanged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7B7C);
            {
                // Both words are stored below the old R13 before R13 drops by 8. R3 ends at the
                // new R13 and the return address at R13 + 4, the layout every pop in this routine
                // reads back.
                uint _spRmw_1 = ctx.R13;
                uint _spBase_1 = _spRmw_1 - 8u;
                Memory.Write32(_spBase_1, (uint)ctx.R3);
                Memory.Write32(_spBase_1 + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_1, 2, true);
                ctx.R13 = _spRmw_1 - 8u;
            }
            {
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7B9C);
                // Loads the fixed address 0x0227B4C0 and stores 3 into the word at offset 0x1C. N
                // and Z are set from 3 as a flag-setting move does, so Z ends clear.
                ctx.R0 = (uint)(0x0227B4C0);
                uint resultU32 = (uint)3;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.R1 = resultU32;
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
            }
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7BA0);
            // The argument in R0 for FUN_0200BB38 is 0x020D7BA4 | 1, the entry of FUN_020D7BA4
            // with the Thumb bit set.
            ctx.R0 = (uint)(0x020D7BA5);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200BB38, true);
            // R14 is the resume label plus 1, the Thumb bit, matching how each return here reads
            // bit 0 of the popped address.
            ctx.R14 = (uint)(0x020D7B8B);
            Recomp.PushActiveCall(0x020D7B8A);
            Funcs.FUN_0200BB38(ctx);
            Recomp.PopActiveCall();
            // If Recomp is unwinding after the call, the routine returns at once unless
            // TryResumeAt accepts this call site, in which case it carries on at the label.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B8A)) return;
        L_020D7B8A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7B80, 2, true);
            {
                // Compares R0 with 2 as a subtraction whose result is discarded. Z means equal and
                // C means no borrow. V is signed overflow: the operands differ in sign and the
                // result's sign differs from the left operand. For R0 = 2 the result is 0, so Z
                // and C are set and V is clear.
                uint resultU32 = ctx.R0;
                uint op2U32 = 2;
                uint lhsU32 = resultU32;
                resultU32 = lhsU32 - op2U32;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.C = lhsU32 >= op2U32;
                ctx.V = (int)((lhsU32 ^ op2U32) & (lhsU32 ^ resultU32)) < 0;
            }
            // A result of 2 takes the path that returns 1; any other value calls FUN_020D71AC
            // first and returns 0.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7B96, true);
                goto L_020D7B96;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7B80, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = (uint)(0x020D7B93);
            Recomp.PushActiveCall(0x020D7B92);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7B92)) return;
        L_020D7B92:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7B80, 2, true);
            uint target;
            {
                // R0 = 0 is set before the pop, so whatever FUN_020D71AC left in R0 is replaced.
                uint resultU32 = (uint)0;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.R0 = resultU32;
                uint _spRmw_5 = ctx.R13;
                uint _spBase_5 = _spRmw_5;
                // R3 comes back from the stack, and the saved return address goes to target rather
                // than to a register. R13 then rises by 8, undoing the push.
                ctx.R3 = (uint)Memory.Read32(_spBase_5);
                target = (uint)Memory.Read32(_spBase_5 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_5, 2, false);
                ctx.R13 = _spRmw_5 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // A target equal to pcNext is the normal return and falls through to the CPSR
                // update. A target equal to a label here is taken as a local jump. Any other
                // address in 0x020D7B7E..0x020D7BA3 raises JumpError, since the unsigned
                // subtraction wraps addresses below the start to huge values. Anything else goes
                // to IndirectJump.
                if ((target & ~1u) != pcNext) {
                    if ((target & ~1u) == 0x020D7B96) goto L_020D7B96;
                    if (((target & ~1u) - 0x020D7B7E) < 38u) throw Recomp.JumpError("FUN_020D7B7C", 0x020D7B94u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    // R14 is captured before IndirectJump so that TailJump gets the link register
                    // as it stood at the pop, together with pcNext.
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            // Bit 5 of CPSR, the Thumb bit, is set from bit 0 of the return address; all other bits
            // keep their value.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
            return;
        L_020D7B96:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7B80, 2, true);
            {
                // Same epilogue as the pop above, but it leaves R0 = 1 and names 0x020D7B98 as the
                // site in any JumpError.
                uint resultU32 = (uint)1;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.R0 = resultU32;
                uint _spRmw_5 = ctx.R13;
                uint _spBase_5 = _spRmw_5;
                ctx.R3 = (uint)Memory.Read32(_spBase_5);
                target = (uint)Memory.Read32(_spBase_5 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_5, 2, false);
                ctx.R13 = _spRmw_5 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != pcNext) {
                    if ((target & ~1u) == 0x020D7B96) goto L_020D7B96;
                    if (((target & ~1u) - 0x020D7B7E) < 38u) throw Recomp.JumpError("FUN_020D7B7C", 0x020D7B98u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Guest routine at 0x020D7BA4, whose entry with bit 0 set FUN_020D7B7C passes to
        /// FUN_0200BB38. R4 is saved because the zero path uses it as a flag.
        /// </summary>
        public static void FUN_020D7BA4 (RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7BA4);
            uint pcNext = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7BB0)) goto L_020D7BB0;
                if (Recomp.TakePendingResume(0x020D7BB4)) goto L_020D7BB4;
                if (Recomp.TakePendingResume(0x020D7BB6)) goto L_020D7BB6;
                if (Recomp.TakePendingResume(0x020D7BC6)) goto L_020D7BC6;
                if (Recomp.TakePendingResume(0x020D7BCE)) goto L_020D7BCE;
                if (Recomp.TakePendingResume(0x020D7BD2)) goto L_020D7BD2;
                if (Recomp.TakePendingResume(0x020D7BD4)) goto L_020D7BD4;
                if (Recomp.TakePendingResume(0x020D7BD6)) goto L_020D7BD6;
                if (Recomp.TakePendingResume(0x020D7BE0)) goto L_020D7BE0;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BA0, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7BA4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7BA4);
            {
                uint _spRmw_1 = ctx.R13;
                uint _spBase_1 = _spRmw_1 - 8u;
                Memory.Write32(_spBase_1, (uint)ctx.R4);
                Memory.Write32(_spBase_1 + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_1, 2, true);
                ctx.R13 = _spRmw_1 - 8u;
            }
            // The halfword at R0 + 2 replaces the pointer in R0, so the pointer itself is not
            // available anywhere later in this routine.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            {
                uint resultU32 = ctx.R0;
                uint op2U32 = 0;
                uint lhsU32 = resultU32;
                resultU32 = lhsU32 - op2U32;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.C = lhsU32 >= op2U32;
                ctx.V = (int)((lhsU32 ^ op2U32) & (lhsU32 ^ resultU32)) < 0;
            }
            // A zero halfword goes to L_020D7BB6. A nonzero one calls FUN_020D71AC and then
            // FUN_020D80AC and returns with whatever R0 they leave.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7BB6, true);
                goto L_020D7BB6;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BA0, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = (uint)(0x020D7BB1);
            Recomp.PushActiveCall(0x020D7BB0);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BB0)) return;
        L_020D7BB0:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BA0, 2, true);
            // FUN_020D80AC receives the R0 that FUN_020D71AC returned, since nothing in between
            // writes R0.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D80AC, true);
            ctx.R14 = (uint)(0x020D7BB5);
            Recomp.PushActiveCall(0x020D7BB4);
            Funcs.FUN_020D80AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BB4)) return;
        L_020D7BB4:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7BA0, 1, true);
            uint target;
            {
                uint _spRmw_14 = ctx.R13;
                uint _spBase_14 = _spRmw_14;
                ctx.R4 = (uint)Memory.Read32(_spBase_14);
                target = (uint)Memory.Read32(_spBase_14 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_14, 2, false);
                ctx.R13 = _spRmw_14 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != pcNext) {
                    // Only the four branch-target labels count as local jumps. A popped target at
                    // a call-return label such as 0x020D7BB0 falls through to the range check and
                    // raises JumpError.
                    switch (target & ~1u) {
                        case 0x020D7BB6: goto L_020D7BB6;
                        case 0x020D7BD4: goto L_020D7BD4;
                        case 0x020D7BD6: goto L_020D7BD6;
                        case 0x020D7BE0: goto L_020D7BE0;
                        default: break;
                    }
                    // 0x020D7BA6 + 70 = 0x020D7BEC, so the JumpError range is
                    // 0x020D7BA6..0x020D7BEB, stopping just short of FUN_020D7BEC's entry.
                    if (((target & ~1u) - 0x020D7BA6) < 70u) throw Recomp.JumpError("FUN_020D7BA4", 0x020D7BB4u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
            return;
        L_020D7BB6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BA0, 5, true) + (long)CPUTiming.FetchCycles(0x020D7BC0, 3, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7BE4);
            // On the zero path, 3 is stored into the word at 0x0227B4C0 + 0x1C. FUN_0200B770 is
            // then called with R0 = 0x020D7BEC | 1, FUN_020D7BEC's entry with the Thumb bit, and
            // R1 = 0.
            ctx.R0 = (uint)(0x0227B4C0);
            ctx.R1 = (uint)3;
            Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7BE8);
            ctx.R0 = (uint)(0x020D7BED);
            ctx.R1 = (uint)(0);
            {
                uint resultU32 = (uint)0;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                // R4 starts at 0 and is set to 1 only on the branch where FUN_0200B770 returns 2.
                // At L_020D7BD6, R4 decides whether 9 is written.
                ctx.R4 = resultU32;
            }
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0200B770, true);
            ctx.R14 = (uint)(0x020D7BC7);
            Recomp.PushActiveCall(0x020D7BC6);
            Funcs.FUN_0200B770(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BC6)) return;
        L_020D7BC6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 2, true);
            {
                uint resultU32 = ctx.R0;
                uint op2U32 = 2;
                uint lhsU32 = resultU32;
                resultU32 = lhsU32 - op2U32;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.C = lhsU32 >= op2U32;
                ctx.V = (int)((lhsU32 ^ op2U32) & (lhsU32 ^ resultU32)) < 0;
            }
            // R0 == 2 goes to L_020D7BD4, which sets R4 = 1. Otherwise FUN_020D71AC and then
            // FUN_020D8060 are called, and control reaches L_020D7BD6 with R4 as it stands after
            // them.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7BD4, true);
                goto L_020D7BD4;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = (uint)(0x020D7BCF);
            Recomp.PushActiveCall(0x020D7BCE);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BCE)) return;
        L_020D7BCE:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D8060, true);
            ctx.R14 = (uint)(0x020D7BD3);
            Recomp.PushActiveCall(0x020D7BD2);
            Funcs.FUN_020D8060(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BD2)) return;
        L_020D7BD2:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 1, true);
            // This branch is charged a jump cost, whereas L_020D7BD4 falls straight into
            // L_020D7BD6 without one.
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7BD6, true);
            goto L_020D7BD6;
        L_020D7BD4:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 1, true);
            ctx.R4 = (uint)1;
        L_020D7BD6:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 2, true);
            {
                uint resultU32 = ctx.R4;
                uint op2U32 = 0;
                uint lhsU32 = resultU32;
                resultU32 = lhsU32 - op2U32;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.C = lhsU32 >= op2U32;
                ctx.V = (int)((lhsU32 ^ op2U32) & (lhsU32 ^ resultU32)) < 0;
            }
            // With nonzero R4, the routine goes straight to the pop. With zero R4, the word at
            // 0x0227B4C0 + 0x1C, set to 3 earlier on this path, becomes 9. For example, a return
            // of 2 from FUN_0200B770 sets R4 = 1 and leaves the word at 3.
            if (!ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7BE0, true);
            } else {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BC0, 3, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7BE4);
                ctx.R0 = (uint)(0x0227B4C0);
                // This branch also leaves R0 = 0x0227B4C0, which becomes the routine's return
                // value; the R4 != 0 branch returns the R0 left by FUN_0200B770.
                uint resultU32 = (uint)9;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.R1 = resultU32;
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
            }
        L_020D7BE0:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7BE0, 1, true);
            {
                uint _spRmw_18 = ctx.R13;
                uint _spBase_18 = _spRmw_18;
                ctx.R4 = (uint)Memory.Read32(_spBase_18);
                target = (uint)Memory.Read32(_spBase_18 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_18, 2, false);
                ctx.R13 = _spRmw_18 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                // Same local-target switch and range check as the first pop, but 0x020D7BE0 is
                // named as the site in JumpError.
                if ((target & ~1u) != pcNext) {
                    switch (target & ~1u) {
                        case 0x020D7BB6: goto L_020D7BB6;
                        case 0x020D7BD4: goto L_020D7BD4;
                        case 0x020D7BD6: goto L_020D7BD6;
                        case 0x020D7BE0: goto L_020D7BE0;
                        default: break;
                    }
                    if (((target & ~1u) - 0x020D7BA6) < 70u) throw Recomp.JumpError("FUN_020D7BA4", 0x020D7BE0u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Guest routine at 0x020D7BEC, whose entry with bit 0 set FUN_020D7BA4 passes to
        /// FUN_0200B770. A nonzero halfword at R0 + 2 calls FUN_020D71AC and returns its R0. A zero
        /// halfword stores 1 into the word at 0x0227B4C0 + 0x1C and returns with R0 = 0x0227B4C0.
        /// </summary>
        public static void FUN_020D7BEC (RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D7BEC);
            uint pcNext = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7BF8)) goto L_020D7BF8;
                if (Recomp.TakePendingResume(0x020D7BFA)) goto L_020D7BFA;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BE0, 4, true);
            Recomp.NoteBlock(ctx, 0x020D7BEC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D7BEC);
            {
                uint _spRmw_1 = ctx.R13;
                uint _spBase_1 = _spRmw_1 - 8u;
                Memory.Write32(_spBase_1, (uint)ctx.R3);
                Memory.Write32(_spBase_1 + 4u, (uint)ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_1, 2, true);
                ctx.R13 = _spRmw_1 - 8u;
            }
            // As in FUN_020D7BA4, the halfword at R0 + 2 overwrites the pointer, and only its zero
            // test matters here.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2);
            {
                uint resultU32 = ctx.R0;
                uint op2U32 = 0;
                uint lhsU32 = resultU32;
                resultU32 = lhsU32 - op2U32;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.C = lhsU32 >= op2U32;
                ctx.V = (int)((lhsU32 ^ op2U32) & (lhsU32 ^ resultU32)) < 0;
            }
            // A zero halfword skips the call entirely and goes to the store of 1.
            if (ctx.Z) {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D7BFA, true);
                goto L_020D7BFA;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020D7BE0, 2, true);
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = (uint)(0x020D7BF9);
            Recomp.PushActiveCall(0x020D7BF8);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7BF8)) return;
        L_020D7BF8:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7BE0, 1, true);
            uint target;
            {
                uint _spRmw_7 = ctx.R13;
                uint _spBase_7 = _spRmw_7;
                ctx.R3 = (uint)Memory.Read32(_spBase_7);
                target = (uint)Memory.Read32(_spBase_7 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_7, 2, false);
                ctx.R13 = _spRmw_7 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != pcNext) {
                    if ((target & ~1u) == 0x020D7BFA) goto L_020D7BFA;
                    // 0x020D7BEE + 26 = 0x020D7C08, so popped targets in 0x020D7BEE..0x020D7C07
                    // other than L_020D7BFA raise JumpError.
                    if (((target & ~1u) - 0x020D7BEE) < 26u) throw Recomp.JumpError("FUN_020D7BEC", 0x020D7BF8u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
            return;
        L_020D7BFA:
            Scheduler.Cycles += 1L + (long)CPUTiming.FetchCycles(0x020D7BE0, 3, true) + (long)CPUTiming.FetchCycles(0x020D7C00, 1, true);
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020D7C04);
            // The MOVS of 1 below leaves Z clear. R0 keeps the address 0x0227B4C0 through the pop,
            // so that address is what the caller receives.
            ctx.R0 = (uint)(0x0227B4C0);
            {
                uint resultU32 = (uint)1;
                ctx.N = (int)resultU32 < 0;
                ctx.Z = resultU32 == 0u;
                ctx.R1 = resultU32;
                Memory.Write32(ctx.R0 + 0x1Cu, ctx.R1);
            }
            {
                uint _spRmw_15 = ctx.R13;
                uint _spBase_15 = _spRmw_15;
                ctx.R3 = (uint)Memory.Read32(_spBase_15);
                target = (uint)Memory.Read32(_spBase_15 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spBase_15, 2, false);
                ctx.R13 = _spRmw_15 + 8u;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                if ((target & ~1u) != pcNext) {
                    if ((target & ~1u) == 0x020D7BFA) goto L_020D7BFA;
                    // Identical return handling to the pop above, with 0x020D7C00 named as the
                    // site in JumpError.
                    if (((target & ~1u) - 0x020D7BEE) < 26u) throw Recomp.JumpError("FUN_020D7BEC", 0x020D7C00u, target);
                    /* Indirect jump */
                    uint _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, _lr, pcNext);
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }
    }
}
