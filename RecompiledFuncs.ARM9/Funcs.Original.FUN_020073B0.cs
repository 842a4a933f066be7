/*
 * Emulates an ARM9 routine that takes an object pointer in R0 and walks the zero-terminated
 * signed-byte sequence whose address is the word at R0+60. It splits that sequence into components
 * whose length FUN_02006BDC returns. Components starting with byte 46 or 42 take special branches.
 * Every other component is matched against entries that FUN_020077F4 writes into a 160-byte stack
 * buffer, comparing a flag, the length and the bytes after folding bytes 65 through 90 up by 32.
 * R0 returns 0, 6 or 11, and the two paths that return 0 first copy 8 or 12 bytes to the address
 * held at R0+68. Registers, flags and the stack live in ctx and emulated memory, and fetch, jump
 * and transfer costs are charged to Scheduler.Cycles.
 */
using System;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs are R0 (object pointer), R13 (stack) and R14 (return address, bit 0 carrying
            /// the mode). R1 and R2 are scratch. Each of the seven epilogues reloads R3 through R7
            /// from the pushed block, puts the result code in R0 and resolves the popped return
            /// address. The early returns taken while Recomp is unwinding skip that epilogue and
            /// leave R13 lowered.
            /// </summary>
            public static void FUN_020073B0(LibRecomp.RecompContext ctx)
            {
                // lr0 is the caller's return address with bit 0 cleared, so 33584071 becomes
                // 33584070. Each epilogue compares the popped address against it the same way, so
                // a return is recognised whatever mode bit it carries.
                LibRecomp.ARM9.Recomp.NoteEntry(33584048u);
                uint lr0 = ctx.R14 & 4294967294u;
                // When a previous run was unwound partway through, this jumps straight to the
                // recorded resume point. Those points are the instructions after each call and
                // several block starts. If Recomp holds no pending address from this list,
                // execution falls through and starts again at the entry block.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584070u)) goto L_33584070;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584080u)) goto L_33584080;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584090u)) goto L_33584090;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584110u)) goto L_33584110;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584120u)) goto L_33584120;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584136u)) goto L_33584136;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584166u)) goto L_33584166;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584170u)) goto L_33584170;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584174u)) goto L_33584174;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584184u)) goto L_33584184;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584196u)) goto L_33584196;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584206u)) goto L_33584206;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584216u)) goto L_33584216;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584238u)) goto L_33584238;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584262u)) goto L_33584262;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584268u)) goto L_33584268;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584278u)) goto L_33584278;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584314u)) goto L_33584314;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584316u)) goto L_33584316;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584328u)) goto L_33584328;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584346u)) goto L_33584346;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584356u)) goto L_33584356;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584368u)) goto L_33584368;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33584380u)) goto L_33584380;
                }
                // Fetch costs for the entry block are charged before NoteBlock and the event
                // check. A block that crosses NextEvent therefore gets its events serviced before
                // any of its memory effects run.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584032u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584064u, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33584048u);
                // The loop heads at 33584080, 33584196 and 33584238 repeat this same check, so
                // scheduled events still run while the component, entry or byte loops spin.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33584048u);
                }
                // Pushes R3, R4, R5, R6, R7 and R14 in ascending order at sp-24 through sp-4.
                // Every epilogue reads them back from those offsets. The CPUTiming saving for a
                // six-word sequential store is subtracted so the burst costs less than six
                // separate writes.
                uint sp_1 = ctx.R13;
                uint sp = sp_1 - 24u;
                NTRModern.ARM9.Memory.Write32(sp, ctx.R3);
                NTRModern.ARM9.Memory.Write32(sp + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(sp + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(sp + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(sp + 16u, ctx.R7);
                NTRModern.ARM9.Memory.Write32(sp + 20u, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp, 6, true);
                // Reserves 184 bytes below the caller's sp: 24 for the pushed registers and 160
                // for locals. Local slot 0 holds the object pointer, slot 4 a flag, slot 8 a copy
                // of the word at object+64, and slot 12 onward the buffer FUN_020077F4 fills. That
                // buffer's word at +12 lands at slot 24, its word at +16 at slot 28, and its bytes
                // from +20 at slot 32.
                ctx.R13 = sp_1 - 24u;
                ctx.R13 = ctx.R13 - 160u;
                // Adding 0 leaves R0 unchanged. tmp_0 equals addr_126, so the unsigned-carry test
                // and the sign test both come out false, and C and V are always cleared while N
                // and Z keep their old values.
                uint addr_126 = ctx.R0;
                uint addr_127 = 0u;
                uint tmp_0 = addr_126 + addr_127;
                ctx.C = tmp_0 < addr_126;
                ctx.V = (int)((addr_126 ^ tmp_0) & (addr_127 ^ tmp_0)) < 0;
                ctx.R1 = tmp_0;
                // R1 gets the word at object+64 and R4 gets the word at object+60. R4 is the
                // cursor into the byte sequence for the rest of the routine and only ever moves
                // forward.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 64u);
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 60u);
                // The copy of object+64 kept at slot 8 decides three outcomes later: whether the
                // flag at slot 4 may drop to 0, whether a flag-0 match fails with 11, and whether
                // reaching the end of the sequence returns 0 or 11.
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
                // FUN_020077F4 is called with R0 = object, R1 = 2, R2 = 1. The object pointer is
                // parked at slot 0 first, because R0 is overwritten by call results and reloaded
                // from that slot wherever it is needed again.
                ctx.R1 = 2u;
                uint rv_257 = 1u;
                ctx.N = (int)rv_257 < 0;
                ctx.Z = rv_257 == 0u;
                ctx.R2 = rv_257;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33585140u, true);
                // The return address handed to the callee is the resume label plus 1. For example,
                // 33584070 + 1 = 33584071 sets bit 0, and the epilogue later copies that bit into
                // CPSR bit 5. PushActiveCall and PopActiveCall bracket the call with the same
                // label.
                ctx.R14 = 33584071u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33584070u);
                RecompiledFuncs.ARM9.Funcs.FUN_020077F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If Recomp reports unwinding and TryResumeAt declines this label, the method
                // returns at once. The frame and pushed registers are left in emulated memory so
                // the run can later re-enter through the pending-resume dispatch above.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33584070u))
                {
                    return;
                }
            L_33584070:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584064u, 4, true);
                // The first byte is read sign-extended. If it is zero the sequence is empty and
                // control goes straight to the end handling at L_33584368, where slot 8 alone
                // picks between 0 and 11.
                ctx.R0 = 0u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
                uint cmp_lhs_152 = ctx.R0;
                ctx.Z = cmp_lhs_152 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584080u, true);
                    goto L_33584080;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584064u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584368u, true);
                    goto L_33584368;
                }
            // Loop head for each component. It is reached from the entry block and from L_33584356
            // whenever the cursor still points at a nonzero byte.
            L_33584080:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584064u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33584080u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33584080u);
                }
                // R0 = R4 is done with the add-zero form, so C and V are cleared. R1 = 0 and R6 =
                // 0 are set before calling FUN_02006BDC, whose R0 result becomes R5, the length
                // used for all tests, comparisons and the cursor advance below.
                uint addr_231 = ctx.R4;
                uint addr_232 = 0u;
                uint tmp_99 = addr_231 + addr_232;
                ctx.C = tmp_99 < addr_231;
                ctx.V = (int)((addr_231 ^ tmp_99) & (addr_232 ^ tmp_99)) < 0;
                ctx.R0 = tmp_99;
                ctx.R1 = 0u;
                uint rv_258 = 0u;
                ctx.N = (int)rv_258 < 0;
                ctx.Z = rv_258 == 0u;
                ctx.R6 = rv_258;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33582044u, true);
                ctx.R14 = 33584091u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33584090u);
                RecompiledFuncs.ARM9.Funcs.FUN_02006BDC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33584090u))
                {
                    return;
                }
            L_33584090:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584064u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 3, true);
                // Slot 4 is set to 1 first. It drops to R6, which was set to 0 before the call,
                // only when the byte at R4+R5 is zero and slot 8 is zero too. For example, with
                // length 3, a zero byte at R4+3 and slot 8 = 0, the flag becomes R6. With a
                // nonzero byte at R4+3 it stays 1.
                ctx.R5 = ctx.R0;
                ctx.R0 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R5);
                uint cmp_lhs_237 = ctx.R0;
                ctx.Z = cmp_lhs_237 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584110u, true);
                    goto L_33584110;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 3, true);
                    // A nonzero word at slot 8 keeps the flag at 1 even for the last component of
                    // the sequence.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                    uint cmp_lhs_245 = ctx.R0;
                    ctx.Z = cmp_lhs_245 == 0u;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584110u, true);
                        goto L_33584110;
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 1, true);
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R6);
                    }
                }
            // A zero length from FUN_02006BDC ends the routine with result 6. Every later step can
            // therefore rely on R5 being nonzero.
            L_33584110:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 2, true);
                uint cmp_lhs_250 = ctx.R5;
                uint cmp_rhs_252 = 0u;
                uint diff_253 = cmp_lhs_250 - cmp_rhs_252;
                ctx.Z = diff_253 == 0u;
                ctx.C = cmp_lhs_250 >= cmp_rhs_252;
                ctx.V = (int)((cmp_lhs_250 ^ cmp_rhs_252) & (cmp_lhs_250 ^ diff_253)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584120u, true);
                    goto L_33584120;
                }
                else
                {
                    // Epilogue for result 6. R0 is set before the pop because the pop restores R3
                    // through R7 and the return address only. R13 is raised by 160 and then by 24,
                    // exactly undoing the entry adjustments.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 3, true);
                    ctx.R13 = ctx.R13 + 160u;
                    uint rv_259 = 6u;
                    ctx.N = (int)rv_259 < 0;
                    ctx.Z = rv_259 == 0u;
                    ctx.R0 = rv_259;
                    uint sp_266 = ctx.R13;
                    uint spmem_268 = sp_266;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_268);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_268 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_268 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_268 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_268 + 16u);
                    uint tmp_270 = NTRModern.ARM9.Memory.Read32(spmem_268 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_268, 6, false);
                    ctx.R13 = sp_266 + 24u;
                    // The jump cost uses bit 0 of the popped address as the mode argument. The
                    // address itself is compared with bit 0 cleared.
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_270, (tmp_270 & 1u) != 0u);
                    if ((tmp_270 & 4294967294u) == lr0)
                    {
                        // Sets CPSR bit 5, the Thumb bit, from bit 0 of the return address.
                        // 4294967263 is 0xFFFFFFDF, which clears only that bit first.
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_270 & 1u) << 5, 255);
                        return;
                    }
                    // A popped address that lands on a block start inside this routine continues
                    // there instead of leaving. Each epilogue carries the same table of twenty
                    // labels.
                    switch (tmp_270 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    // The subtraction is unsigned, so any address below 33584050 wraps to a huge
                    // value and fails the test. Masked addresses from 33584050 to 33584407 that
                    // are not in the table throw JumpError with this routine's name, an address
                    // fixed per epilogue and the popped value. Anything outside that range goes
                    // through IndirectJump.
                    if ((tmp_270 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584118u, tmp_270);
                    }
                    // R14 is captured before IndirectJump runs code at the popped address.
                    // TailJump then receives it together with lr0, and finally CPSR bit 5 is set
                    // from the popped address's bit 0 as in the normal return.
                    uint tmp_272 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_270);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_272, lr0);
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_270 & 1u) << 5, 255);
                    return;
                }
            // First special case. If the component's first byte is 46 and its length is 1, the
            // cursor steps over that byte and jumps to the separator handling at L_33584346
            // without any lookup.
            L_33584120:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584096u, 4, true);
                ctx.R0 = 0u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
                uint cmp_lhs_287 = ctx.R0 - 46u;
                ctx.Z = cmp_lhs_287 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584170u, true);
                    goto L_33584170;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 2, true);
                // R5 - 1 is zero only when the length is exactly 1. Any other length, such as 2,
                // continues to the length-2 test below.
                uint cmp_lhs_299 = ctx.R5 - 1u;
                ctx.Z = cmp_lhs_299 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584136u, true);
                    goto L_33584136;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 2, true);
                ctx.R4 = ctx.R4 + 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584346u, true);
                goto L_33584346;
            // Second special case: length 2 with both bytes equal to 46. A length of 3 or a second
            // byte other than 46 falls to the general length check at L_33584174 without ever
            // reaching the 42 test.
            L_33584136:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 2, true);
                uint cmp_lhs_318 = ctx.R5 - 2u;
                ctx.Z = cmp_lhs_318 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584174u, true);
                    goto L_33584174;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 4, true);
                ctx.R0 = 1u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
                uint cmp_lhs_333 = ctx.R0 - 46u;
                ctx.Z = cmp_lhs_333 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584174u, true);
                    goto L_33584174;
                }
                // The halfword at object+36 gates the extra call. When it is zero, FUN_02007288 is
                // skipped. Otherwise FUN_02007288 receives R0 = object and R1 = the word at
                // object+44, and R4 advances by 2 afterwards in both cases.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 4, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 36u);
                uint cmp_lhs_345 = ctx.R0;
                ctx.Z = cmp_lhs_345 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584166u, true);
                    goto L_33584166;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584128u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 3, true);
                // The object pointer is reloaded from slot 0 and moved to R1 through the add-zero
                // form, which here also sets N and Z. R1 is then replaced by the word at
                // object+44.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint addr_396 = ctx.R0;
                uint addr_397 = 0u;
                uint tmp_394 = addr_396 + addr_397;
                ctx.N = (int)tmp_394 < 0;
                ctx.Z = tmp_394 == 0u;
                ctx.C = tmp_394 < addr_396;
                ctx.V = (int)((addr_396 ^ tmp_394) & (addr_397 ^ tmp_394)) < 0;
                ctx.R1 = tmp_394;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 44u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33583752u, true);
                ctx.R14 = 33584167u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33584166u);
                RecompiledFuncs.ARM9.Funcs.FUN_02007288(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33584166u))
                {
                    return;
                }
            L_33584166:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 2, true);
                // Skips both bytes of the length-2 component. L_33584346 then steps over a
                // following nonzero byte if one is there.
                ctx.R4 = ctx.R4 + 2u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584346u, true);
                goto L_33584346;
            // Only L_33584120 jumps here, so R0 still holds the component's first byte. A first
            // byte of 42 abandons the walk and goes to the end handling, while any other value
            // falls through to the length check.
            L_33584170:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 2, true);
                uint cmp_lhs_371 = ctx.R0 - 42u;
                ctx.Z = cmp_lhs_371 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584368u, true);
                    goto L_33584368;
                }
            // The test is a signed comparison against 127. With R5 = 127 the lookup proceeds, and
            // with R5 = 128 the routine returns 11. At most 127 bytes are compared, starting at
            // slot 32, so the last byte read is at slot 32 + 126 = 158, inside the 160-byte frame.
            L_33584174:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 2, true);
                uint cmp_lhs_376 = ctx.R5;
                uint cmp_rhs_378 = 127u;
                uint diff_379 = cmp_lhs_376 - cmp_rhs_378;
                ctx.N = (int)diff_379 < 0;
                ctx.Z = diff_379 == 0u;
                ctx.C = cmp_lhs_376 >= cmp_rhs_378;
                ctx.V = (int)((cmp_lhs_376 ^ cmp_rhs_378) & (cmp_lhs_376 ^ diff_379)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584184u, true);
                    goto L_33584184;
                }
                else
                {
                    // Epilogue for result 11 when the length is too large. It is the same
                    // pop-and-resolve sequence as the other epilogues, with its own fixed
                    // JumpError address.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 3, true);
                    ctx.R13 = ctx.R13 + 160u;
                    uint rv_380 = 11u;
                    ctx.N = (int)rv_380 < 0;
                    ctx.Z = rv_380 == 0u;
                    ctx.R0 = rv_380;
                    uint sp_387 = ctx.R13;
                    uint spmem_389 = sp_387;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_389);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_389 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_389 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_389 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_389 + 16u);
                    uint tmp_391 = NTRModern.ARM9.Memory.Read32(spmem_389 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_389, 6, false);
                    ctx.R13 = sp_387 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_391, (tmp_391 & 1u) != 0u);
                    if ((tmp_391 & 4294967294u) == lr0)
                    {
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_391 & 1u) << 5, 255);
                        return;
                    }
                    switch (tmp_391 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    if ((tmp_391 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584182u, tmp_391);
                    }
                    uint tmp_393 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_391);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_393, lr0);
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_391 & 1u) << 5, 255);
                    return;
                }
            // Points the word at object+48 at the frame buffer (sp+12) and clears object+52 before
            // the lookup loop starts. R6 keeps the buffer address and R7 = 20 is the offset of the
            // entry bytes within it, so R6 + R1 + R7 addresses slot 32 + R1.
            L_33584184:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584160u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584192u, 2, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R6 = ctx.R13 + 12u;
                ctx.R1 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 48u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 52u, ctx.R1);
                ctx.R7 = 20u;
            // Loop head over entries. Each pass calls FUN_020077F4 with R0 = object, R1 = 3, R2 =
            // 1. A nonzero R0 afterwards ends the routine with 11, and zero means the buffer holds
            // an entry to test.
            L_33584196:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584192u, 5, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33584196u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33584196u);
                }
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R1 = 3u;
                uint rv_441 = 1u;
                ctx.N = (int)rv_441 < 0;
                ctx.Z = rv_441 == 0u;
                ctx.R2 = rv_441;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33585140u, true);
                ctx.R14 = 33584207u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33584206u);
                RecompiledFuncs.ARM9.Funcs.FUN_020077F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33584206u))
                {
                    return;
                }
            // Compares the call result with 0. Only Z decides the branch, while C and V are
            // updated as a normal compare would.
            L_33584206:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584192u, 2, true);
                uint cmp_lhs_446 = ctx.R0;
                uint cmp_rhs_448 = 0u;
                uint diff_449 = cmp_lhs_446 - cmp_rhs_448;
                ctx.Z = diff_449 == 0u;
                ctx.C = cmp_lhs_446 >= cmp_rhs_448;
                ctx.V = (int)((cmp_lhs_446 ^ cmp_rhs_448) & (cmp_lhs_446 ^ diff_449)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584216u, true);
                    goto L_33584216;
                }
                else
                {
                    // Epilogue for result 11 when FUN_020077F4 reports a nonzero status during the
                    // lookup.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584192u, 3, true);
                    ctx.R13 = ctx.R13 + 160u;
                    uint rv_454 = 11u;
                    ctx.N = (int)rv_454 < 0;
                    ctx.Z = rv_454 == 0u;
                    ctx.R0 = rv_454;
                    uint sp_461 = ctx.R13;
                    uint spmem_463 = sp_461;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_463);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_463 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_463 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_463 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_463 + 16u);
                    uint tmp_465 = NTRModern.ARM9.Memory.Read32(spmem_463 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_463, 6, false);
                    ctx.R13 = sp_461 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_465, (tmp_465 & 1u) != 0u);
                    if ((tmp_465 & 4294967294u) == lr0)
                    {
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_465 & 1u) << 5, 255);
                        return;
                    }
                    switch (tmp_465 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    if ((tmp_465 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584214u, tmp_465);
                    }
                    uint tmp_467 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_465);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_467, lr0);
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_465 & 1u) << 5, 255);
                    return;
                }
            // An entry is rejected, and the loop fetches the next one, unless the buffer word at
            // +12 (slot 24) equals the flag in slot 4 and the buffer word at +16 (slot 28) equals
            // the component length R5.
            L_33584216:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584192u, 4, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                uint cmp_lhs_482 = ctx.R0;
                uint cmp_rhs_484 = ctx.R1;
                uint diff_485 = cmp_lhs_482 - cmp_rhs_484;
                ctx.Z = diff_485 == 0u;
                ctx.C = cmp_lhs_482 >= cmp_rhs_484;
                ctx.V = (int)((cmp_lhs_482 ^ cmp_rhs_484) & (cmp_lhs_482 ^ diff_485)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584196u, true);
                    goto L_33584196;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584224u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
                uint cmp_lhs_491 = ctx.R5;
                uint cmp_rhs_493 = ctx.R0;
                uint diff_494 = cmp_lhs_491 - cmp_rhs_493;
                ctx.Z = diff_494 == 0u;
                ctx.C = cmp_lhs_491 >= cmp_rhs_493;
                ctx.V = (int)((cmp_lhs_491 ^ cmp_rhs_493) & (cmp_lhs_491 ^ diff_494)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584196u, true);
                    goto L_33584196;
                }
                // R0 and R1 both start at 0 so an exhausted byte loop leaves R0 = 0. A compare
                // against 0 always sets C, so the branch is taken only when R5 == 0, and it would
                // also arrive at L_33584278 with R0 = 0, that is, as a match.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584224u, 4, true);
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                uint cmp_lhs_507 = ctx.R5;
                uint cmp_rhs_508 = 0u;
                uint diff_509 = cmp_lhs_507 - cmp_rhs_508;
                ctx.Z = diff_509 == 0u;
                ctx.C = cmp_lhs_507 >= cmp_rhs_508;
                if (!ctx.C || ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584278u, true);
                    goto L_33584278;
                }
            // Byte loop over the component. R0 gets cursor byte R1 and R2 gets buffer byte R1 from
            // slot 32 + R1, both sign-extended.
            L_33584238:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584224u, 9, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 2, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33584238u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33584238u);
                }
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R1);
                ctx.R2 = ctx.R6 + ctx.R1;
                ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R7);
                // Each byte has 65 subtracted and keeps only its low 8 bits through the shift
                // pair, and results 0 through 25 get 32 added. Byte 66 gives 1, then 33. Byte 98
                // gives 33 and stays 33, so the two compare equal. Byte 193 reads as -63, becomes
                // -128, keeps 128 and is left alone.
                ctx.R0 = ctx.R0 - 65u;
                ctx.R0 = ctx.R0 << 24;
                ctx.R2 = ctx.R2 - 65u;
                ctx.R2 = ctx.R2 << 24;
                ctx.R0 = ctx.R0 >> 24;
                ctx.R2 = ctx.R2 >> 24;
                uint cmp_lhs_545 = ctx.R0;
                uint cmp_rhs_547 = 25u;
                uint diff_548 = cmp_lhs_545 - cmp_rhs_547;
                ctx.Z = diff_548 == 0u;
                ctx.C = cmp_lhs_545 >= cmp_rhs_547;
                // C set with Z clear means the folded value is above 25 unsigned, so the 32 is not
                // added. Values 0 through 25 take the else branch.
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584262u, true);
                    goto L_33584262;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 1, true);
                    ctx.R0 = ctx.R0 + 32u;
                }
            L_33584262:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 2, true);
                uint cmp_lhs_552 = ctx.R2;
                uint cmp_rhs_554 = 25u;
                uint diff_555 = cmp_lhs_552 - cmp_rhs_554;
                ctx.Z = diff_555 == 0u;
                ctx.C = cmp_lhs_552 >= cmp_rhs_554;
                if (ctx.C && !ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584268u, true);
                    goto L_33584268;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 1, true);
                    ctx.R2 = ctx.R2 + 32u;
                }
            // The difference stays in R0. A nonzero difference leaves the loop with R0 nonzero,
            // which means no match. Otherwise R1 counts up and the loop repeats while R1 < R5
            // unsigned, leaving R0 = 0 after all R5 bytes agree.
            L_33584268:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 2, true);
                uint cmp_lhs_559 = ctx.R0 - ctx.R2;
                ctx.Z = cmp_lhs_559 == 0u;
                ctx.R0 = cmp_lhs_559;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584278u, true);
                    goto L_33584278;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 3, true);
                    ctx.R1 = ctx.R1 + 1u;
                    uint cmp_lhs_565 = ctx.R1;
                    uint cmp_rhs_567 = ctx.R5;
                    ctx.C = cmp_lhs_565 >= cmp_rhs_567;
                    if (!ctx.C)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584238u, true);
                        goto L_33584238;
                    }
                }
            // A nonzero R0 sends control back to L_33584196 for the next entry. Zero means the
            // entry matched, and the flag in slot 4 then picks between descending further and
            // finishing.
            L_33584278:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 2, true);
                uint cmp_lhs_569 = ctx.R0;
                uint cmp_rhs_571 = 0u;
                uint diff_572 = cmp_lhs_569 - cmp_rhs_571;
                ctx.Z = diff_572 == 0u;
                ctx.C = cmp_lhs_569 >= cmp_rhs_571;
                ctx.V = (int)((cmp_lhs_569 ^ cmp_rhs_571) & (cmp_lhs_569 ^ diff_572)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584196u, true);
                    goto L_33584196;
                }
                // Flag 1 path. The first 12 bytes of the buffer (slots 12 through 23) are copied
                // to object+48 through object+59, overwriting the buffer pointer stored there
                // earlier. Then R4 += R5 and FUN_020077F4 is called with R0 = object, R1 = 2, R2 =
                // 1.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584256u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
                uint cmp_lhs_574 = ctx.R0;
                ctx.Z = cmp_lhs_574 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584316u, true);
                    goto L_33584316;
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584288u, 13, true);
                // R3 walks the buffer from slot 12 and R2 walks the object from +48. The first two
                // words move as a pair and the third goes through R0, so the copy ends with
                // object+56 = slot 20.
                ctx.R3 = ctx.R13 + 12u;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                uint sp_600 = ctx.R3;
                uint spmem_602 = sp_600;
                ctx.R0 = NTRModern.ARM9.Memory.Read32(spmem_602);
                ctx.R1 = NTRModern.ARM9.Memory.Read32(spmem_602 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_602, 2, false);
                ctx.R3 = sp_600 + 8u;
                ctx.R2 = ctx.R2 + 48u;
                uint sp_608 = ctx.R2;
                uint spmem_610 = sp_608;
                NTRModern.ARM9.Memory.Write32(spmem_610, ctx.R0);
                NTRModern.ARM9.Memory.Write32(spmem_610 + 4u, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_610, 2, true);
                ctx.R2 = sp_608 + 8u;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3);
                ctx.R1 = 2u;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R2 = 1u;
                // Advances the cursor past the matched component, for example from the component
                // start to the byte at R4 + 3 for length 3. The add also sets all four flags,
                // which the call below does not read.
                uint addr_619 = ctx.R4;
                uint addr_620 = ctx.R5;
                uint tmp_614 = addr_619 + addr_620;
                ctx.N = (int)tmp_614 < 0;
                ctx.Z = tmp_614 == 0u;
                ctx.C = tmp_614 < addr_619;
                ctx.V = (int)((addr_619 ^ tmp_614) & (addr_620 ^ tmp_614)) < 0;
                ctx.R4 = tmp_614;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33585140u, true);
                ctx.R14 = 33584315u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33584314u);
                RecompiledFuncs.ARM9.Funcs.FUN_020077F4(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33584314u))
                {
                    return;
                }
            // After the flag-1 call, control continues at the separator step with the advanced
            // cursor.
            L_33584314:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584288u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584346u, true);
                goto L_33584346;
            // Flag 0 path, meaning the last component of the sequence matched. A nonzero slot 8
            // turns the match into result 11.
            L_33584316:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584288u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584320u, 1, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                uint cmp_lhs_630 = ctx.R0;
                uint cmp_rhs_632 = 0u;
                uint diff_633 = cmp_lhs_630 - cmp_rhs_632;
                ctx.Z = diff_633 == 0u;
                ctx.C = cmp_lhs_630 >= cmp_rhs_632;
                ctx.V = (int)((cmp_lhs_630 ^ cmp_rhs_632) & (cmp_lhs_630 ^ diff_633)) < 0;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584328u, true);
                    goto L_33584328;
                }
                else
                {
                    // Epilogue for result 11 when a flag-0 match is found while slot 8 is nonzero.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584320u, 3, true);
                    ctx.R13 = ctx.R13 + 160u;
                    uint rv_637 = 11u;
                    ctx.N = (int)rv_637 < 0;
                    ctx.Z = rv_637 == 0u;
                    ctx.R0 = rv_637;
                    uint sp_644 = ctx.R13;
                    uint spmem_646 = sp_644;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_646);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_646 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_646 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_646 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_646 + 16u);
                    uint tmp_648 = NTRModern.ARM9.Memory.Read32(spmem_646 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_646, 6, false);
                    ctx.R13 = sp_644 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_648, (tmp_648 & 1u) != 0u);
                    if ((tmp_648 & 4294967294u) == lr0)
                    {
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_648 & 1u) << 5, 255);
                        return;
                    }
                    switch (tmp_648 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    if ((tmp_648 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584326u, tmp_648);
                    }
                    uint tmp_650 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_648);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_650, lr0);
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_648 & 1u) << 5, 255);
                    return;
                }
            // Success path. The buffer words at slots 12 and 16 and the destination address from
            // object+68 are all loaded before R13 is raised by 160, and only then are the two
            // words stored to that destination. The routine then returns 0.
            L_33584328:
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584320u, 9, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 68u);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                ctx.R13 = ctx.R13 + 160u;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R2 + 4u, ctx.R0);
                uint rv_668 = 0u;
                ctx.N = (int)rv_668 < 0;
                ctx.Z = rv_668 == 0u;
                ctx.R0 = rv_668;
                uint sp_675 = ctx.R13;
                uint spmem_677 = sp_675;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_677);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_677 + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_677 + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_677 + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_677 + 16u);
                uint tmp_679 = NTRModern.ARM9.Memory.Read32(spmem_677 + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_677, 6, false);
                ctx.R13 = sp_675 + 24u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_679, (tmp_679 & 1u) != 0u);
                if ((tmp_679 & 4294967294u) == lr0)
                {
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_679 & 1u) << 5, 255);
                    return;
                }
                // The popped-address resolution here has no enclosing else block, because this
                // success path is reached only by falling through from L_33584316 or jumping from
                // it.
                switch (tmp_679 & 4294967294u)
                {
                    case 33584080u:
                        goto L_33584080;
                    case 33584110u:
                        goto L_33584110;
                    case 33584120u:
                        goto L_33584120;
                    case 33584136u:
                        goto L_33584136;
                    case 33584166u:
                        goto L_33584166;
                    case 33584170u:
                        goto L_33584170;
                    case 33584174u:
                        goto L_33584174;
                    case 33584184u:
                        goto L_33584184;
                    case 33584196u:
                        goto L_33584196;
                    case 33584216u:
                        goto L_33584216;
                    case 33584238u:
                        goto L_33584238;
                    case 33584262u:
                        goto L_33584262;
                    case 33584268u:
                        goto L_33584268;
                    case 33584278u:
                        goto L_33584278;
                    case 33584316u:
                        goto L_33584316;
                    case 33584328u:
                        goto L_33584328;
                    case 33584346u:
                        goto L_33584346;
                    case 33584356u:
                        goto L_33584356;
                    case 33584368u:
                        goto L_33584368;
                    case 33584380u:
                        goto L_33584380;
                    default:
                        break;
                }
                // The JumpError call passes the fixed address for this exit. The range tested is
                // the same as in the other epilogues.
                if ((tmp_679 & 4294967294u) - 33584050u < 358u)
                {
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584344u, tmp_679);
                }
                uint tmp_681 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_679);
                LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_681, lr0);
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_679 & 1u) << 5, 255);
                return;
            // Separator step. If the byte at the cursor is nonzero, R1 = 1 and the cursor steps
            // over it. At a zero byte R1 stays 0 and the cursor holds still.
            L_33584346:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584320u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 1, true);
                ctx.R1 = 0u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R1);
                uint cmp_lhs_692 = ctx.R0;
                ctx.Z = cmp_lhs_692 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584356u, true);
                    goto L_33584356;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 1, true);
                    ctx.R1 = 1u;
                }
            // After the step, a zero byte ends the walk at L_33584368. Any other byte starts the
            // next component at L_33584080, so a separator directly followed by zero also ends the
            // walk.
            L_33584356:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 5, true);
                ctx.R4 = ctx.R4 + ctx.R1;
                ctx.R0 = 0u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0);
                uint cmp_lhs_694 = ctx.R0;
                ctx.Z = cmp_lhs_694 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584368u, true);
                    goto L_33584368;
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 1, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584080u, true);
                    goto L_33584080;
                }
            // End of the sequence, also reached through an empty sequence or a first byte of 42. A
            // zero slot 8 gives result 11, and a nonzero one copies the object's own 12 bytes
            // instead.
            L_33584368:
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
                uint cmp_lhs_704 = ctx.R0;
                uint cmp_rhs_706 = 0u;
                uint diff_707 = cmp_lhs_704 - cmp_rhs_706;
                ctx.Z = diff_707 == 0u;
                ctx.C = cmp_lhs_704 >= cmp_rhs_706;
                ctx.V = (int)((cmp_lhs_704 ^ cmp_rhs_706) & (cmp_lhs_704 ^ diff_707)) < 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33584380u, true);
                    goto L_33584380;
                }
                else
                {
                    // Epilogue for result 11 when the walk ends while slot 8 is zero.
                    NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 3, true);
                    ctx.R13 = ctx.R13 + 160u;
                    uint rv_711 = 11u;
                    ctx.N = (int)rv_711 < 0;
                    ctx.Z = rv_711 == 0u;
                    ctx.R0 = rv_711;
                    uint sp_718 = ctx.R13;
                    uint spmem_720 = sp_718;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_720);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_720 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_720 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_720 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_720 + 16u);
                    uint tmp_722 = NTRModern.ARM9.Memory.Read32(spmem_720 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_720, 6, false);
                    ctx.R13 = sp_718 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_722, (tmp_722 & 1u) != 0u);
                    if ((tmp_722 & 4294967294u) == lr0)
                    {
                        ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_722 & 1u) << 5, 255);
                        return;
                    }
                    switch (tmp_722 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    if ((tmp_722 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584378u, tmp_722);
                    }
                    uint tmp_724 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_722);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_724, lr0);
                    ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_722 & 1u) << 5, 255);
                    return;
                }
            // Copies 12 bytes from object+32 through object+43 to the address held at object+68
            // and returns 0. Slot 0 is reused as a scratch pointer, first object+32 and then
            // object+40, which is possible because the frame is released a few steps later.
            L_33584380:
                uint tmp_784;
                // The loop only frames the shared tail. Break leaves after a normal return or
                // after a tail jump, and the CPSR write below serves both. A popped address equal
                // to 33584380 re-enters via goto at the loop top, and tmp_784 is always assigned
                // before any break.
                while (true)
                {
                    NTRModern.ARM9.Scheduler.Cycles += 2L + LibRecomp.ARM9.CPUTiming.FetchCycles(33584352u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33584384u, 12, true);
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                    ctx.R2 = ctx.R0;
                    ctx.R2 = ctx.R2 + 32u;
                    ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 68u);
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                    uint sp_761 = ctx.R2;
                    uint spmem_763 = sp_761;
                    ctx.R0 = NTRModern.ARM9.Memory.Read32(spmem_763);
                    ctx.R1 = NTRModern.ARM9.Memory.Read32(spmem_763 + 4u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_763, 2, false);
                    ctx.R2 = sp_761 + 8u;
                    uint sp_768 = ctx.R3;
                    uint spmem_770 = sp_768;
                    NTRModern.ARM9.Memory.Write32(spmem_770, ctx.R0);
                    NTRModern.ARM9.Memory.Write32(spmem_770 + 4u, ctx.R1);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_770, 2, true);
                    ctx.R3 = sp_768 + 8u;
                    uint addr_772 = ctx.R2;
                    uint addr_773 = 0u;
                    uint tmp_766 = addr_772 + addr_773;
                    ctx.C = tmp_766 < addr_772;
                    ctx.V = (int)((addr_772 ^ tmp_766) & (addr_773 ^ tmp_766)) < 0;
                    ctx.R0 = tmp_766;
                    // R2 is copied through the add-zero form, which clears C and V, before the
                    // third word at object+40 is loaded and stored at the destination's +8.
                    ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R2);
                    NTRModern.ARM9.Memory.Write32(ctx.R3, ctx.R0);
                    uint rv_774 = 0u;
                    ctx.N = (int)rv_774 < 0;
                    ctx.Z = rv_774 == 0u;
                    ctx.R0 = rv_774;
                    ctx.R13 = ctx.R13 + 160u;
                    uint sp_780 = ctx.R13;
                    uint spmem_782 = sp_780;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spmem_782);
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spmem_782 + 4u);
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spmem_782 + 8u);
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spmem_782 + 12u);
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spmem_782 + 16u);
                    tmp_784 = NTRModern.ARM9.Memory.Read32(spmem_782 + 20u);
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spmem_782, 6, false);
                    ctx.R13 = sp_780 + 24u;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(tmp_784, (tmp_784 & 1u) != 0u);
                    // Breaking instead of returning here lets the single CPSR write after the loop
                    // handle the normal return.
                    if ((tmp_784 & 4294967294u) == lr0)
                    {
                        break;
                    }
                    // Other labels inside this routine are reached by goto, which leaves the loop,
                    // while the 33584380 case starts the copy again.
                    switch (tmp_784 & 4294967294u)
                    {
                        case 33584080u:
                            goto L_33584080;
                        case 33584110u:
                            goto L_33584110;
                        case 33584120u:
                            goto L_33584120;
                        case 33584136u:
                            goto L_33584136;
                        case 33584166u:
                            goto L_33584166;
                        case 33584170u:
                            goto L_33584170;
                        case 33584174u:
                            goto L_33584174;
                        case 33584184u:
                            goto L_33584184;
                        case 33584196u:
                            goto L_33584196;
                        case 33584216u:
                            goto L_33584216;
                        case 33584238u:
                            goto L_33584238;
                        case 33584262u:
                            goto L_33584262;
                        case 33584268u:
                            goto L_33584268;
                        case 33584278u:
                            goto L_33584278;
                        case 33584316u:
                            goto L_33584316;
                        case 33584328u:
                            goto L_33584328;
                        case 33584346u:
                            goto L_33584346;
                        case 33584356u:
                            goto L_33584356;
                        case 33584368u:
                            goto L_33584368;
                        case 33584380u:
                            goto L_33584380;
                        default:
                            break;
                    }
                    // The JumpError call passes the fixed address for this exit and the popped
                    // value tmp_784.
                    if ((tmp_784 & 4294967294u) - 33584050u < 358u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020073B0", 33584406u, tmp_784);
                    }
                    // R14 is captured before IndirectJump runs the foreign target, and TailJump
                    // gets it along with lr0 before the loop is left.
                    uint tmp_786 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, tmp_784);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, tmp_786, lr0);
                    break;
                }
                // Sets CPSR bit 5 from bit 0 of the final popped address, the same as the other
                // exits, using tmp_784 from whichever break was taken.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (tmp_784 & 1u) << 5, 255);
            }
        }
    }
}
