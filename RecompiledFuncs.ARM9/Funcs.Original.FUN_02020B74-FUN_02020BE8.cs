/*
 * Five guest routines that run on an emulated ARM9 Thumb CPU: each one works on the registers and
 * flags in a RecompContext, reaches guest memory through Memory and Loads, and charges
 * Scheduler.Cycles through CPUTiming. The four functions that make calls share one frame shape.
 * They note the entry, resume after a call site when one is pending, charge fetch cycles and
 * service due events, and push registers. Each call is bracketed by PushActiveCall/PopActiveCall
 * and followed by an unwind check, and they return through the popped address. FUN_02020B9C stores
 * R1 into the first word of the object in R0 and passes that object to FUN_02020BC0, which reads
 * the same word back, returns 1 or 0, and on success calls FUN_02020B90. FUN_02020B90 sets R1 to 0
 * and hands control to 0x201ADFC, the routine FUN_02020B9C calls directly with R1 = 12. All five
 * finish by copying R14 bit 0 into CPSR bit 5.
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
            #region Function FUN_02020b74 @ 02020b74
            /// <summary>
            /// Loads the word at R0 and calls FUN_0201B4F0 with it and R1 = 32. R0 comes back as 0
            /// when that result is below 32, otherwise as (result − 32) with its low five bits
            /// cleared. Example: 100 gives 68 then 64; 40 gives 8 then 0; 31 takes the early path
            /// and gives 0. R3 is pushed and popped alongside the return address.
            /// </summary>
            public static void FUN_02020B74(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2020B74u);
                // lr is the caller's return address with the Thumb bit cleared; every epilogue
                // compares the popped return address against it to choose between a plain return
                // and a forwarded jump.
                uint lr = ctx.R14 & ~1u;
                // When a resume is pending, the prologue is skipped and control re-enters just
                // after the matching call, at the label address that call passed to
                // PushActiveCall; each call site is tried in turn.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x2020B7Eu))
                        goto L2020B7E;
                    if (Recomp.TakePendingResume(0x2020B86u))
                        goto L2020B86;
                }
                // Fetch cycles are charged per 32-byte region: 0x2020B74 rounded down to 32 bytes
                // is 0x2020B60, and 5 counts the 2-byte slots from 0x2020B74 up to the return
                // label 0x2020B7E.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B60u, 5, true);
                Recomp.NoteBlock(ctx, 0x2020B74u);
                // Due scheduler events are serviced before the body runs, so they see the
                // registers as they were on entry.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2020B74u);
                // Pushes R3 at the lower word and R14 four bytes above it; R13 is lowered only
                // after both writes, and the epilogues read the words back in the same order.
                uint spBefore = ctx.R13;
                uint sp1 = spBefore - 8u;
                Memory.Write32(sp1, ctx.R3);
                Memory.Write32(sp1 + 4u, ctx.R14);
                // The two sequential stack writes are credited back through SequentialSaving; the
                // pops use the same call with false.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 2, true);
                ctx.R13 = spBefore - 8u;
                // R0 becomes the word stored at the address R0 held on entry. R1 = 32 is set with
                // N and Z taken from the constant, so both are false.
                ctx.R0 = Loads.Word(ctx.R0);
                uint s32 = unchecked(0x20u);
                ctx.N = (int)s32 < 0;
                ctx.Z = s32 == 0;
                ctx.R1 = s32;
                // R14 gets bit 0 set (0x2020B7F) for a Thumb return, while PushActiveCall records
                // 0x2020B7E, the same address the resume check and TryResumeAt use.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201B4F0u, true);
                ctx.R14 = 0x2020B7Fu;
                Recomp.PushActiveCall(0x2020B7Eu);
                Funcs.FUN_0201B4F0(ctx);
                Recomp.PopActiveCall();
                // If the callee left the runtime unwinding and this return address cannot take
                // over, the function returns at once, skipping its epilogue and leaving R13
                // lowered by the push.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020B7Eu))
                {
                    return;
                }
            L2020B7E:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B60u, 1, true) + CPUTiming.FetchCycles(0x2020B80u, 1, true);
                // Compares the callee's result with 32 as an unsigned subtraction without storing
                // it. C is set when R0 >= 32 (no borrow), and V is set when R0 and 32 differ in
                // sign and the difference's sign differs from R0's. N and Z are not written here.
                uint lhsCondPre2020BC0 = ctx.R0;
                uint condLhs2020BC0 = unchecked(0x20u);
                uint condRhs2020BC0 = unchecked(lhsCondPre2020BC0 - condLhs2020BC0);
                ctx.C = lhsCondPre2020BC0 >= condLhs2020BC0;
                ctx.V = (unchecked((int)((lhsCondPre2020BC0 ^ condLhs2020BC0) & (lhsCondPre2020BC0 ^ condRhs2020BC0))) < 0);
                // C set branches to 0x2020B86 for the reduction. C clear means R0 < 32, and the
                // function returns 0.
                if (ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020B86u, true);
                }
                else
                {
                    // The early-return path charges one extra cycle plus two slots in the region
                    // at 0x2020B80.
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B80u, 2, true);
                    {
                        uint v = unchecked(0u);
                        ctx.N = (int)v < 0; ctx.Z = (v == 0);
                        ctx.R0 = v;
                    }
                    // Pops R3 and the return address from the words pushed in the prologue and
                    // raises R13 by 8 to its entry value.
                    uint sp0 = ctx.R13;
                    uint sp2 = sp0;
                    ctx.R3 = Memory.Read32(sp2);
                    uint r14_pop = Memory.Read32(sp2 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                    ctx.R13 = sp0 + 8u;
                    // The jump cost depends on the popped address and on whether its bit 0 selects
                    // Thumb state.
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                    // If the popped address is not the entry return address, it is checked
                    // further. 0x2020B86 continues at that label inside this function, and any
                    // other address within 0x2020B76–0x2020B8D raises JumpError. Anything outside
                    // is forwarded.
                    if ((r14_pop & ~1u) != lr)
                    {
                        if ((r14_pop & ~1u) == 0x2020B86u)
                        {
                            // Jumping to epilogue @ 2020b86 (lr in sub's block)
                            goto L2020B86;
                        }
                        if ((r14_pop & ~1u) >= 0x2020B76u && (r14_pop & ~1u) < 0x2020B8Eu)
                        {
                            throw Recomp.JumpError("FUN_02020B74", 0x2020B84u, r14_pop);
                        }
                        else
                        {
                        // Control passes to the popped address through IndirectJump; TailJump then
                        // receives R14 as it stood before that jump, together with the entry
                        // return address.
                        uint retLr2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_pop);
                            Recomp.TailJump(ctx, retLr2, lr);
                        }
                    }
                    {
                        // Clears CPSR bit 5, the Thumb state bit, with mask 0xFFFFFFDF and sets it
                        // from bit 0 of R14; for R14 = 0x2020B7F the bit becomes 1.
                        uint res = ctx.R14 & 0x1u;
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                    }
                    return;
                }
                // The loop exists so that an epilogue whose popped address is 0x2020B86 can rerun
                // this block with continue; a normal return leaves through break.
                L2020B86:
                while (true)
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B80u, 4, true);
                    {
                        // Subtracts 32 with C and V set as in the compare, then clears the low
                        // five bits with R1 = 0x1F: 100 → 68 → 64, 32 → 0 → 0, 63 → 31 → 0.
                        uint lhs = unchecked(ctx.R0);
                        uint rhs = unchecked(0x20u);
                        uint res = unchecked(lhs - rhs);
                        ctx.C = lhs >= rhs;
                        ctx.V = (unchecked((int)((lhs ^ rhs) & (lhs ^ res))) < 0);
                        ctx.R0 = res;
                    }
                    ctx.R1 = 0x1Fu;
                    {
                        uint lhs = unchecked(ctx.R0);
                        uint rhs = unchecked(ctx.R1);
                        uint res = unchecked(lhs & ~rhs);
                        // Only N and Z come from the bit clear; C and V keep their values from the
                        // subtraction.
                        ctx.N = (int)res < 0; ctx.Z = (res == 0);
                        ctx.R0 = res;
                    }
                    uint sp0 = ctx.R13;
                    uint sp2 = sp0;
                    ctx.R3 = Memory.Read32(sp2);
                    uint r14_pop = Memory.Read32(sp2 + 4u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                    ctx.R13 = sp0 + 8u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                    // Same return decision as the early epilogue, except that a popped 0x2020B86
                    // reruns this loop.
                    if ((r14_pop & ~1u) != lr)
                    {
                        if ((r14_pop & ~1u) == 0x2020B86u)
                        {
                            // Jumping to epilogue @ 2020b86 (lr in sub's block)
                            continue;
                        }
                        if ((r14_pop & ~1u) >= 0x2020B76u && (r14_pop & ~1u) < 0x2020B8Eu)
                        {
                            // This error reports 0x2020B8C as the jump site, where the early path
                            // reports 0x2020B84.
                            throw Recomp.JumpError("FUN_02020B74", 0x2020B8Cu, r14_pop);
                        }
                        else
                        {
                        uint retLr2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_pop);
                            Recomp.TailJump(ctx, retLr2, lr);
                        }
                    }
                    break;
                }
                {
                    uint res = ctx.R14 & 0x1u;
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                }
            }
            #endregion

            #region Function FUN_02020b90 @ 02020b90
            /// <summary>
            /// Sets R1 to 0, leaves R0 as the caller passed it, and transfers control to 0x201ADFC
            /// in Thumb state without changing R14, so the target returns straight to this
            /// function's caller. Nothing is pushed and there is no resume check, because no call
            /// returns into this function.
            /// </summary>
            public static void FUN_02020B90(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2020B90u);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B80u, 3, true);
                Recomp.NoteBlock(ctx, 0x2020B90u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2020B90u);
                // Charges the word read at 0x2020B98, from which the target 0x201ADFD is loaded;
                // bit 0 of that value selects Thumb state.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x2020B98u);
                ctx.R3 = 0x201ADFDu;
                {
                    uint v = unchecked(0u);
                    ctx.N = (int)v < 0; ctx.Z = (v == 0);
                    ctx.R1 = v;
                }
                // jt & ~1 is 0x201ADFC, which lies outside 0x2020B92–0x2020B9B, so the JumpError
                // branch cannot be taken with this constant. The jump goes through IndirectJump
                // and TailJump unless lr itself equals 0x201ADFC.
                uint jt = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(jt, (jt & 0x1u) != 0);
                if ((jt & ~1u) != lr)
                {
                    if ((jt & ~1u) >= 0x2020B92u && (jt & ~1u) < 0x2020B9Cu)
                    {
                        throw Recomp.JumpError("FUN_02020B90", 0x2020B94u, jt);
                    }
                    else
                    {
                uint retLr2 = ctx.R14;
                        Recomp.IndirectJump(ctx, jt);

                        Recomp.TailJump(ctx, retLr2, lr);
                    }
                }
                {
                    uint res = ctx.R14 & 0x1u;
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                }
            }
            #endregion

            #region Function FUN_02020b9c @ 02020b9c
            /// <summary>
            /// Takes an object address in R0 and a value in R1. It calls FUN_0201ADFC with R0 =
            /// object + 4 and R1 = 12, stores the value into the object's first word, and passes
            /// the object to FUN_02020BC0. It returns 1 when that call returns non-zero, otherwise
            /// 0.
            /// </summary>
            public static void FUN_02020B9C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2020B9Cu);
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Three resume points, one after each call.
                    if (Recomp.TakePendingResume(0x2020BAAu))
                        goto L2020BAA;
                    if (Recomp.TakePendingResume(0x2020BB2u))
                        goto L2020BB2;
                    if (Recomp.TakePendingResume(0x2020BBAu))
                        goto L2020BBA;
                }
                // The prologue spans two fetch regions: two slots (0x2020B9C, 0x2020B9E) in the
                // region at 0x2020B80, and five from 0x2020BA0 up to the return label 0x2020BAA.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020B80u, 2, true) + CPUTiming.FetchCycles(0x2020BA0u, 5, true);
                Recomp.NoteBlock(ctx, 0x2020B9Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2020B9Cu);
                // Pushes R3, R4, R5 and R14 at ascending addresses from R13 − 16; the pops read
                // the same four words.
                uint spBefore = ctx.R13;
                uint sp1 = spBefore - 16u;
                Memory.Write32(sp1, ctx.R3);
                Memory.Write32(sp1 + 4u, ctx.R4);
                Memory.Write32(sp1 + 8u, ctx.R5);
                Memory.Write32(sp1 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 4, true);
                ctx.R13 = spBefore - 16u;
                // R5 keeps the object address and R4 the value across the calls, because R0 and R1
                // are reused as arguments.
                ctx.R5 = ctx.R0;
                ctx.R4 = ctx.R1;
                // R0 = R5 + 4 in ADDS form. C is set on unsigned wrap (0xFFFFFFFE + 4 → 2) and V
                // on signed overflow (0x7FFFFFFE + 4 → 0x80000002). N and Z are then set by moving
                // 12 into R1.
                uint lhsAdds2BC0 = ctx.R5;
                uint rhsAdds2BC0 = unchecked(4u);
                uint resAdds2BC0 = unchecked(lhsAdds2BC0 + rhsAdds2BC0);
                ctx.C = resAdds2BC0 < lhsAdds2BC0;
                ctx.V = (unchecked((int)((lhsAdds2BC0 ^ resAdds2BC0) & (rhsAdds2BC0 ^ resAdds2BC0))) < 0);
                ctx.R0 = resAdds2BC0;
                uint s12 = unchecked(0xCu);
                ctx.N = (int)s12 < 0;
                ctx.Z = s12 == 0;
                ctx.R1 = s12;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201ADFCu, true);
                ctx.R14 = 0x2020BABu;
                Recomp.PushActiveCall(0x2020BAAu);
                Funcs.FUN_0201ADFC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BAAu))
                {
                    return;
                }
            L2020BAA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BA0u, 4, true);
                // R0 = R5 + 0 in ADDS form leaves the value unchanged, C and V come out false, and
                // N and Z follow the object address. The value from R1 is written to the object's
                // first word before FUN_02020BC0 reads it back.
                uint tmpLoad2BC0_4 = ctx.R5;
                uint tmpLoad2BC0_5 = unchecked(0u);
                uint tmpLoad2BC0_6 = unchecked(tmpLoad2BC0_4 + tmpLoad2BC0_5);
                ctx.N = (int)tmpLoad2BC0_6 < 0;
                ctx.Z = tmpLoad2BC0_6 == 0;
                ctx.C = tmpLoad2BC0_6 < tmpLoad2BC0_4;
                ctx.V = (unchecked((int)((tmpLoad2BC0_4 ^ tmpLoad2BC0_6) & (tmpLoad2BC0_5 ^ tmpLoad2BC0_6))) < 0);
                ctx.R0 = tmpLoad2BC0_6;
                Memory.Write32(ctx.R5, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020BC0u, true);
                ctx.R14 = 0x2020BB3u;
                Recomp.PushActiveCall(0x2020BB2u);
                Funcs.FUN_02020BC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BB2u))
                {
                    return;
                }
            L2020BB2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BA0u, 2, true);
                // Tests FUN_02020BC0's result against 0. Z set (result 0) branches to 0x2020BBA,
                // which returns 0; otherwise the fall-through returns 1. N is not written by this
                // compare.
                uint lhsCond2BC0 = ctx.R0;
                uint condRhs2BC0 = unchecked(0u);
                uint condRes2BC0 = unchecked(lhsCond2BC0 - condRhs2BC0);
                ctx.Z = condRes2BC0 == 0;
                ctx.C = lhsCond2BC0 >= condRhs2BC0;
                ctx.V = (unchecked((int)((lhsCond2BC0 ^ condRhs2BC0) & (lhsCond2BC0 ^ condRes2BC0))) < 0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020BBAu, true);
                }
                else
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BA0u, 2, true);
                    {
                        uint v = unchecked(1u);
                        ctx.N = (int)v < 0; ctx.Z = (v == 0);
                        ctx.R0 = v;
                    }
                    // Restores R3, R4 and R5, takes the return address from R13 + 12, and raises
                    // R13 by 16 to its entry value.
                    uint sp0 = ctx.R13;
                    uint sp2 = sp0;
                    ctx.R3 = Memory.Read32(sp2);
                    ctx.R4 = Memory.Read32(sp2 + 4u);
                    ctx.R5 = Memory.Read32(sp2 + 8u);
                    uint r14_pop = Memory.Read32(sp2 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 4, false);
                    ctx.R13 = sp0 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                    // A popped 0x2020BBA runs the zero-result epilogue, any other address in
                    // 0x2020B9E–0x2020BBD raises JumpError, and outside addresses are forwarded.
                    if ((r14_pop & ~1u) != lr)
                    {
                        if ((r14_pop & ~1u) == 0x2020BBAu)
                        {
                            // Jumping to epilogue @ 2020bba (lr in sub's block)
                            goto L2020BBA;
                        }
                        if ((r14_pop & ~1u) >= 0x2020B9Eu && (r14_pop & ~1u) < 0x2020BBEu)
                        {
                            throw Recomp.JumpError("FUN_02020B9C", 0x2020BB8u, r14_pop);
                        }
                        else
                        {
                        uint retLr2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_pop);
                            Recomp.TailJump(ctx, retLr2, lr);
                        }
                    }
                    {
                        uint res = ctx.R14 & 0x1u;
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                    }
                    return;
                }
                // Zero-result epilogue: R0 = 0 with the same pop and return handling; the loop
                // lets a popped 0x2020BBA rerun it.
                L2020BBA:
                while (true)
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BA0u, 2, true);
                    {
                        uint v = unchecked(0u);
                        ctx.N = (int)v < 0; ctx.Z = (v == 0);
                        ctx.R0 = v;
                    }
                    uint sp0 = ctx.R13;
                    uint sp2 = sp0;
                    ctx.R3 = Memory.Read32(sp2);
                    ctx.R4 = Memory.Read32(sp2 + 4u);
                    ctx.R5 = Memory.Read32(sp2 + 8u);
                    uint r14_pop = Memory.Read32(sp2 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 4, false);
                    ctx.R13 = sp0 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                    if ((r14_pop & ~1u) != lr)
                    {
                        if ((r14_pop & ~1u) == 0x2020BBAu)
                        {
                            // Jumping to epilogue @ 2020bba (lr in sub's block)
                            continue;
                        }
                        if ((r14_pop & ~1u) >= 0x2020B9Eu && (r14_pop & ~1u) < 0x2020BBEu)
                        {
                            throw Recomp.JumpError("FUN_02020B9C", 0x2020BBCu, r14_pop);
                        }
                        else
                        {
                        uint retLr2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_pop);
                            Recomp.TailJump(ctx, retLr2, lr);
                        }
                    }
                    break;
                }
                {
                    uint res = ctx.R14 & 0x1u;
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                }
            }
            #endregion

            #region Function FUN_02020bc0 @ 02020bc0
            /// <summary>
            /// Takes an object address in R0 and calls FUN_0201B4AC with the object's first word,
            /// R1 = 20 and R2 = 4, returning 0 when that call returns 0. Otherwise it calls
            /// FUN_02020B90 with that result still in R0. It then calls FUN_0201AE24 with R0 =
            /// object + 4 and R1 = the result, and returns 1.
            /// </summary>
            public static void FUN_02020BC0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2020BC0u);
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    // Besides the three call-return labels, 0x2020BD6, the target of the non-zero
                    // branch, is also a resume point.
                    if (Recomp.TakePendingResume(0x2020BCEu))
                        goto L2020BCE;
                    if (Recomp.TakePendingResume(0x2020BD6u))
                        goto L2020BD6;
                    if (Recomp.TakePendingResume(0x2020BDAu))
                        goto L2020BDA;
                    if (Recomp.TakePendingResume(0x2020BE2u))
                        goto L2020BE2;
                }
                // Seven slots from 0x2020BC0 up to the return label 0x2020BCE, all in one region.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BC0u, 7, true);
                Recomp.NoteBlock(ctx, 0x2020BC0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2020BC0u);
                uint spBefore = ctx.R13;
                uint sp1 = spBefore - 16u;
                Memory.Write32(sp1, ctx.R3);
                Memory.Write32(sp1 + 4u, ctx.R4);
                Memory.Write32(sp1 + 8u, ctx.R5);
                Memory.Write32(sp1 + 12u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 4, true);
                ctx.R13 = spBefore - 16u;
                // R5 = R0 + 0 keeps the object address for use after the call; C and V come out
                // false.
                uint lhsAdds2BA0 = ctx.R0;
                uint rhsAdds2BA0 = unchecked(0u);
                uint resAdds2BA0 = unchecked(lhsAdds2BA0 + rhsAdds2BA0);
                ctx.C = resAdds2BA0 < lhsAdds2BA0;
                ctx.V = (unchecked((int)((lhsAdds2BA0 ^ resAdds2BA0) & (rhsAdds2BA0 ^ resAdds2BA0))) < 0);
                ctx.R5 = resAdds2BA0;
                // Loads the object's first word as the first argument; when called from
                // FUN_02020B9C this is the value just stored there. N and Z are then set from R2 =
                // 4, so both are false before the call.
                ctx.R0 = Loads.Word(ctx.R5);
                ctx.R1 = 0x14u;
                uint s4 = unchecked(0x4u);
                ctx.N = (int)s4 < 0;
                ctx.Z = s4 == 0;
                ctx.R2 = s4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201B4ACu, true);
                ctx.R14 = 0x2020BCFu;
                Recomp.PushActiveCall(0x2020BCEu);
                Funcs.FUN_0201B4AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BCEu))
                {
                    return;
                }
            L2020BCE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BC0u, 2, true);
                // R4 keeps the callee's result, with N and Z taken from it; C and V come out
                // false.
                uint lhsAdds2BB8 = ctx.R0;
                uint rhsAdds2BB8 = unchecked(0u);
                uint resAdds2BB8 = unchecked(lhsAdds2BB8 + rhsAdds2BB8);
                ctx.N = (int)resAdds2BB8 < 0;
                ctx.Z = resAdds2BB8 == 0;
                ctx.C = resAdds2BB8 < lhsAdds2BB8;
                ctx.V = (unchecked((int)((lhsAdds2BB8 ^ resAdds2BB8) & (rhsAdds2BB8 ^ resAdds2BB8))) < 0);
                ctx.R4 = resAdds2BB8;
                // A non-zero result branches to 0x2020BD6; Z set falls through and returns 0.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2020BD6u, true);
                }
                else
                {
                    Scheduler.Cycles += 1;
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BC0u, 2, true);
                    {
                        uint v = unchecked(0u);
                        ctx.N = (int)v < 0; ctx.Z = (v == 0);
                        ctx.R0 = v;
                    }
                    // Early epilogue: restores R3, R4, R5 and the return address from the four
                    // words pushed in the prologue and raises R13 by 16.
                    uint spEarly0 = ctx.R13;
                    uint spEarly2 = spEarly0;
                    ctx.R3 = Memory.Read32(spEarly2);
                    ctx.R4 = Memory.Read32(spEarly2 + 4u);
                    ctx.R5 = Memory.Read32(spEarly2 + 8u);
                    uint r14_popEarly = Memory.Read32(spEarly2 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spEarly2, 4, false);
                    ctx.R13 = spEarly0 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_popEarly, (r14_popEarly & 0x1u) != 0);
                    // A popped 0x2020BD6 jumps into the call sequence at that label, other
                    // addresses in 0x2020BC2–0x2020BE5 raise JumpError, and outside ones are
                    // forwarded.
                    if ((r14_popEarly & ~1u) != lr)
                    {
                        if ((r14_popEarly & ~1u) == 0x2020BD6u)
                        {
                            // Jumping to epilogue @ 2020bd6 (lr in sub's block)
                            goto L2020BD6;
                        }
                        if ((r14_popEarly & ~1u) >= 0x2020BC2u && (r14_popEarly & ~1u) < 0x2020BE6u)
                        {
                            throw Recomp.JumpError("FUN_02020BC0", 0x2020BD4u, r14_popEarly);
                        }
                        else
                        {
                        uint retLr2 = ctx.R14;
                            Recomp.IndirectJump(ctx, r14_popEarly);
                            Recomp.TailJump(ctx, retLr2, lr);
                        }
                    }
                    {
                        uint res = ctx.R14 & 0x1u;
                        ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                    }
                    return;
                }
                // Calls FUN_02020B90 with R0 still equal to the FUN_0201B4AC result that R4 also
                // holds.
                L2020BD6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BC0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2020B90u, true);
                ctx.R14 = 0x2020BDBu;
                Recomp.PushActiveCall(0x2020BDAu);
                Funcs.FUN_02020B90(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BDAu))
                {
                    return;
                }
            L2020BDA:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BC0u, 3, true) + CPUTiming.FetchCycles(0x2020BE0u, 1, true);
                ctx.R0 = unchecked(ctx.R5 + 4u);
                uint tmpLoad2BE8_9 = ctx.R4;
                uint tmpLoad2BE8_10 = unchecked(0u);
                uint tmpLoad2BE8_11 = unchecked(tmpLoad2BE8_9 + tmpLoad2BE8_10);
                ctx.N = (int)tmpLoad2BE8_11 < 0;
                ctx.Z = tmpLoad2BE8_11 == 0;
                ctx.C = tmpLoad2BE8_11 < tmpLoad2BE8_9;
                ctx.V = (unchecked((int)((tmpLoad2BE8_9 ^ tmpLoad2BE8_11) & (tmpLoad2BE8_10 ^ tmpLoad2BE8_11))) < 0);
                ctx.R1 = tmpLoad2BE8_11;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x201AE24u, true);
                ctx.R14 = 0x2020BE3u;
                Recomp.PushActiveCall(0x2020BE2u);
                Funcs.FUN_0201AE24(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BE2u))
                {
                    return;
                }
            // Success path: R0 = 1 with N and Z false, then the same pop as the early path.
            L2020BE2:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BE0u, 2, true);
                {
                    uint v = unchecked(1u);
                    ctx.N = (int)v < 0; ctx.Z = (v == 0);
                    ctx.R0 = v;
                }
                uint sp0 = ctx.R13;
                uint sp2 = sp0;
                ctx.R3 = Memory.Read32(sp2);
                ctx.R4 = Memory.Read32(sp2 + 4u);
                ctx.R5 = Memory.Read32(sp2 + 8u);
                uint r14_pop = Memory.Read32(sp2 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 4, false);
                ctx.R13 = sp0 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                if ((r14_pop & ~1u) != lr)
                {
                    // As in the early epilogue, a popped 0x2020BD6 reruns the sequence from the
                    // call to FUN_02020B90.
                    if ((r14_pop & ~1u) == 0x2020BD6u)
                    {
                        // Jumping to epilogue @ 2020bd6 (lr in sub's block)
                        goto L2020BD6;
                    }
                    if ((r14_pop & ~1u) >= 0x2020BC2u && (r14_pop & ~1u) < 0x2020BE6u)
                    {
                        throw Recomp.JumpError("FUN_02020BC0", 0x2020BE4u, r14_pop);
                    }
                    else
                    {
                    uint retLr2 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_pop);
                        Recomp.TailJump(ctx, retLr2, lr);
                    }
                }
                {
                    uint res = ctx.R14 & 0x1u;
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                }
            }
            #endregion

            #region Function FUN_02020be8 @ 02020be8
            /// <summary>
            /// Calls FUN_02005A04 with the caller's registers and keeps its R0 result in R4. It
            /// then calls FUN_020058B8 with R0 = 1, then FUN_020059C0 with the kept result, and
            /// returns with whatever R0 that last call leaves. Only R4 and the return address are
            /// pushed.
            /// </summary>
            public static void FUN_02020BE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x2020BE8u);
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x2020BEEu))
                        goto L2020BEE;
                    if (Recomp.TakePendingResume(0x2020BF6u))
                        goto L2020BF6;
                    if (Recomp.TakePendingResume(0x2020BFCu))
                        goto L2020BFC;
                }
                // Three slots from 0x2020BE8 up to the return label 0x2020BEE, all in the region
                // at 0x2020BE0.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BE0u, 3, true);
                Recomp.NoteBlock(ctx, 0x2020BE8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x2020BE8u);
                uint spBefore = ctx.R13;
                uint sp1 = spBefore - 8u;
                Memory.Write32(sp1, ctx.R4);
                Memory.Write32(sp1 + 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp1, 2, true);
                ctx.R13 = spBefore - 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x2005A04u, true);
                ctx.R14 = 0x2020BEFu;
                Recomp.PushActiveCall(0x2020BEEu);
                Funcs.FUN_02005A04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BEEu))
                {
                    return;
                }
            L2020BEE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BE0u, 4, true);
                // R4 = R0 + 0 in ADDS form sets only C and V, both false; N and Z come from the
                // move of 1 into R0 that follows.
                uint lhsAdds2BF0 = ctx.R0;
                uint rhsAdds2BF0 = unchecked(0u);
                uint resAdds2BF0 = unchecked(lhsAdds2BF0 + rhsAdds2BF0);
                ctx.C = resAdds2BF0 < lhsAdds2BF0;
                ctx.V = (unchecked((int)((lhsAdds2BF0 ^ resAdds2BF0) & (rhsAdds2BF0 ^ resAdds2BF0))) < 0);
                ctx.R4 = resAdds2BF0;
                {
                    uint v = unchecked(1u);
                    ctx.N = (int)v < 0; ctx.Z = (v == 0);
                    ctx.R0 = v;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20058B8u, true);
                ctx.R14 = 0x2020BF7u;
                Recomp.PushActiveCall(0x2020BF6u);
                Funcs.FUN_020058B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BF6u))
                {
                    return;
                }
            L2020BF6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BE0u, 3, true);
                // R0 = R4 + 0 passes the first call's result to FUN_020059C0; all four flags are
                // updated, with C and V false.
                uint lhsAdds2BF0_2 = ctx.R4;
                uint rhsAdds2BF0_2 = unchecked(0u);
                uint resAdds2BF0_2 = unchecked(lhsAdds2BF0_2 + rhsAdds2BF0_2);
                ctx.N = (int)resAdds2BF0_2 < 0;
                ctx.Z = resAdds2BF0_2 == 0;
                ctx.C = resAdds2BF0_2 < lhsAdds2BF0_2;
                ctx.V = (unchecked((int)((lhsAdds2BF0_2 ^ resAdds2BF0_2) & (rhsAdds2BF0_2 ^ resAdds2BF0_2))) < 0);
                ctx.R0 = resAdds2BF0_2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20059C0u, true);
                ctx.R14 = 0x2020BFDu;
                Recomp.PushActiveCall(0x2020BFCu);
                Funcs.FUN_020059C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x2020BFCu))
                {
                    return;
                }
            // R0 is not set on this path, so the caller receives FUN_020059C0's R0.
            L2020BFC:
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x2020BE0u, 1, true);
                uint sp0 = ctx.R13;
                uint sp2 = sp0;
                // Restores R4, pops the return address, and raises R13 by 8.
                ctx.R4 = Memory.Read32(sp2);
                uint r14_pop = Memory.Read32(sp2 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp2, 2, false);
                ctx.R13 = sp0 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(r14_pop, (r14_pop & 0x1u) != 0);
                // No label in this function is a return target, so any popped address in
                // 0x2020BEA–0x2020BFD other than lr raises JumpError; outside addresses are
                // forwarded.
                if ((r14_pop & ~1u) != lr)
                {
                    if ((r14_pop & ~1u) >= 0x2020BEAu && (r14_pop & ~1u) < 0x2020BFEu)
                    {
                        throw Recomp.JumpError("FUN_02020BE8", 0x2020BFCu, r14_pop);
                    }
                    else
                    {
                    uint retLr2 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_pop);
                        Recomp.TailJump(ctx, retLr2, lr);
                    }
                }
                {
                    uint res = ctx.R14 & 0x1u;
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | (res << 5), 0xFF);
                }
            }
            #endregion
        }
    }
}
