/*
 * Six short guest routines for an emulated ARM9 CPU, each working on a RecompContext's registers,
 * flags and CPSR and leaving its result in R0. Each charges fetch and branch cycles to Cycles,
 * runs HandleEvents once Cycles reaches NextEvent, and mirrors stack pushes and pops with Write32
 * and Read32. Nested calls are bracketed by PushActiveCall and PopActiveCall. A method returns
 * early when IsUnwinding is set and TryResumeAt rejects that call's address, and on a later entry
 * TakePendingResume lets it skip the work already done. A return goes straight to the caller's
 * link address, throws JumpError for a target inside the routine, or goes elsewhere through
 * IndirectJump and TailJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Leaf routine with no stack frame: it sets R0 to 0 and returns through R14 as it stands.
        /// </summary>
        public static void FUN_020A633C(RecompContext ctx)
        {
            NoteEntry(0x020A633C);
            // Caller's return address with bit 0 cleared. Comparing the final branch target
            // against it separates a plain return from a branch somewhere else.
            uint returnBase = ctx.R14 & ~1u;
            Cycles += FetchCycles(0x020A6320, 2, true);
            NoteBlock(ctx, 0x020A633C);
            // Pending scheduler work runs at entry, before the body, once the accumulated cycle
            // count has reached NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A633C);
            uint zero = 0;
            // Flags follow a flag-setting move of zero: N clear and Z set, while C and V keep
            // their previous values.
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            {
                uint tgtLoc = ctx.R14;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                // A target equal to returnBase is a plain return to the caller, and only the CPSR
                // update below runs. Any other target is treated as a branch out of this routine.
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // A target that lands on this routine's own second halfword is not dispatched;
                    // it raises JumpError instead.
                    if ((tgtLoc & ~1u) is 0x020A633E or 0x020A633F)
                        throw JumpError("FUN_020A633C", 0x020A633E, tgtLoc);
                    uint linkReg = ctx.R14;
                    // Control passes to the computed target, and TailJump then gets the link value
                    // captured before that jump, together with this routine's returnBase.
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                // CPSR bit 5 is the Thumb state bit, and it is set from bit 0 of the branch
                // target. For example, R14 = 0x02001235 sets bit 5, while 0x02001234 clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Saves R3 and LR, calls FUN_020B0008 with R0 unchanged and R1 = R0 + 0x30, and then
        /// returns 1 whatever the callee left in R0.
        /// </summary>
        public static void FUN_020A6340(RecompContext ctx)
        {
            NoteEntry(0x020A6340);
            uint returnBase = ctx.R14 & ~1u;
            // When a pending resume matches the call site 0x020A634A, the prologue and the call
            // are skipped. Execution goes straight to the epilogue and uses the frame already on
            // the guest stack.
            if (!(HasPendingResume && TakePendingResume(0x020A634A)))
            {
                Cycles += FetchCycles(0x020A6340, 5, true);
                NoteBlock(ctx, 0x020A6340);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A6340);
                uint r13 = ctx.R13;
                // Eight-byte frame below SP, laid out as a two-register push leaves it: R3 in the
                // lower word and the return address in the word above.
                uint frame = r13 - 8;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R14);
                // The two stores are consecutive, and the amount SequentialSaving returns for them
                // is taken off Cycles.
                Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = r13 - 8;
                ctx.R1 = ctx.R0;
                uint lhs = ctx.R1;
                uint rhs = 0x30u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                // Unsigned carry out: the wrapped sum is smaller than lhs only when the addition
                // passed 32 bits. For example, 0xFFFFFFE0 + 0x30 = 0x10 sets C.
                ctx.C = sum < lhs;
                // Signed overflow: V is set when lhs and rhs share a sign bit and the sum's sign
                // differs. For example, 0x7FFFFFF0 + 0x30 = 0x80000020 sets V.
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                Cycles += JumpCycles(0x020B0008, true);
                // The link value has bit 0 set so the callee returns in Thumb state. The
                // active-call and resume bookkeeping use the even address 0x020A634A.
                ctx.R14 = 0x020A634B;
                PushActiveCall(0x020A634A);
                Funcs.FUN_020B0008(ctx);
                PopActiveCall();
                // If an unwind is in progress and this call site is not where it resumes, the
                // method leaves at once and the frame stays on the guest stack.
                if (IsUnwinding && !TryResumeAt(0x020A634A)) return;
            }
            // Both the normal path and a resumed entry reach this epilogue.
            Cycles += 1 + FetchCycles(0x020A6340, 2, true);
            uint one = 1;
            ctx.N = (int)one < 0;
            ctx.Z = one == 0;
            ctx.R0 = one;
            uint stack = ctx.R13;
            // Registers are restored from the same slots the prologue wrote: R3 from the lower
            // word and the saved return address from the word above it.
            ctx.R3 = Read32(stack);
            uint savedLr = Read32(stack + 4);
            Cycles -= SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8;
            {
                uint tgtLoc = savedLr;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // Targets from 0x020A6342 up to 0x020A634D lie inside this routine's own code,
                    // so they raise JumpError instead of being dispatched.
                    if ((tgtLoc & ~1u) is >= 0x020A6342 and < 0x020A634E)
                        throw JumpError("FUN_020A6340", 0x020A634C, tgtLoc);
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                // Here bit 5 comes from the popped return address, not from R14, because R14 still
                // holds the link value set for the nested call.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Same shape as FUN_020A6340, except that R1 is the word loaded from R0 + 140 plus 0x34.
        /// For example, a stored 0x02100000 passes R1 = 0x02100034. It returns 1.
        /// </summary>
        public static void FUN_020A6350(RecompContext ctx)
        {
            NoteEntry(0x020A6350);
            uint returnBase = ctx.R14 & ~1u;
            if (!(HasPendingResume && TakePendingResume(0x020A635E)))
            {
                Cycles += FetchCycles(0x020A6340, 7, true);
                NoteBlock(ctx, 0x020A6350);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A6350);
                uint r13 = ctx.R13;
                uint frame = r13 - 8;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R14);
                Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = r13 - 8;
                ctx.R1 = ctx.R0;
                ctx.R1 += 140;
                // Only R1 is replaced by the loaded word, so R0 still reaches FUN_020B0008
                // unchanged.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
                uint lhs = ctx.R1;
                uint rhs = 0x34u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                Cycles += JumpCycles(0x020B0008, true);
                ctx.R14 = 0x020A635F;
                PushActiveCall(0x020A635E);
                Funcs.FUN_020B0008(ctx);
                PopActiveCall();
                // An unwind that does not resume at 0x020A635E leaves here with the eight-byte
                // frame still pushed.
                if (IsUnwinding && !TryResumeAt(0x020A635E)) return;
            }
            Cycles += 1 + FetchCycles(0x020A6340, 1, true) + FetchCycles(0x020A6360, 1, true);
            uint one = 1;
            ctx.N = (int)one < 0;
            ctx.Z = one == 0;
            ctx.R0 = one;
            uint stack = ctx.R13;
            ctx.R3 = Read32(stack);
            uint savedLr = Read32(stack + 4);
            Cycles -= SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8;
            {
                uint tgtLoc = savedLr;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // The guarded range from 0x020A6352 up to 0x020A6361 covers this routine's
                    // body after its entry halfword.
                    if ((tgtLoc & ~1u) is >= 0x020A6352 and < 0x020A6362)
                        throw JumpError("FUN_020A6350", 0x020A6360, tgtLoc);
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
            }
        }

        /// <summary>
        /// Calls FUN_020B0034 with R1 = the word at R0 + 40, plus 1, and keeps its result. It then
        /// passes the original R0 to FUN_020A4F70. A signed negative result returns -1; otherwise
        /// FUN_020B0008 gets the original R0 and the kept result, and the routine returns 1.
        /// </summary>
        public static void FUN_020A6364(RecompContext ctx)
        {
            NoteEntry(0x020A6364);
            uint returnBase = ctx.R14 & ~1u;
            // Stage picks where execution continues: 0 from the top, 1 after FUN_020B0034, 2 after
            // FUN_020A4F70, 3 at 0x020A6382 before FUN_020B0008, and 4 after that call. Stage 4
            // skips every block and lands in the epilogue inside the loop.
            int stage = 0;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020A6370)) stage = 1;
                else if (TakePendingResume(0x020A6378)) stage = 2;
                else if (TakePendingResume(0x020A6382)) stage = 3;
                else if (TakePendingResume(0x020A638A)) stage = 4;
            }
            if (stage == 0)
            {
                Cycles += FetchCycles(0x020A6360, 6, true);
                NoteBlock(ctx, 0x020A6364);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A6364);
                uint r13 = ctx.R13;
                // Pushes R3, R4, R5 and LR in a 16-byte frame. R4 and R5 carry values across the
                // nested calls, and both return paths restore the caller's copies.
                uint frame = r13 - 0x10;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R4);
                Write32(frame + 8, ctx.R5);
                Write32(frame + 0xC, ctx.R14);
                Cycles -= SequentialSaving(frame, 4, true);
                ctx.R13 = r13 - 0x10;
                // R4 keeps the incoming R0 for the later calls, because R0 is overwritten by each
                // callee's result.
                ctx.R4 = ctx.R0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
                uint lhs = ctx.R1;
                uint rhs = 1u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                Cycles += JumpCycles(0x020B0034, true);
                ctx.R14 = 0x020A6371;
                PushActiveCall(0x020A6370);
                Funcs.FUN_020B0034(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A6370)) return;
                stage = 1;
            }
            if (stage == 1)
            {
                Cycles += FetchCycles(0x020A6360, 4, true);
                // R5 keeps the FUN_020B0034 result, which becomes R1 for the final call.
                ctx.R5 = ctx.R0;
                uint lhs = ctx.R4;
                uint rhs = 0u;
                // An add of zero works as a flag-setting move: R0 gets R4, C and V end up clear,
                // and N and Z reflect R4.
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                Cycles += JumpCycles(0x020A4F70, true);
                ctx.R14 = 0x020A6379;
                PushActiveCall(0x020A6378);
                Funcs.FUN_020A4F70(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A6378)) return;
                stage = 2;
            }
            if (stage == 2)
            {
                Cycles += FetchCycles(0x020A6360, 2, true);
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // N == V is the signed greater-or-equal test after comparing R0 with 0, so
                // non-negative results continue at 0x020A6382. For example, R0 = 0xFFFFFFFE gives
                // N set and V clear, which takes the -1 path.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x020A6382, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x020A6360, 2, true) + FetchCycles(0x020A6380, 1, true);
                    ctx.R0 = 0u;
                    // Inverting 0 gives 0xFFFFFFFF, so the routine returns -1 with N set and Z
                    // clear.
                    uint inverted = ~ctx.R0;
                    ctx.N = (int)inverted < 0;
                    ctx.Z = inverted == 0;
                    ctx.R0 = inverted;
                    uint stack = ctx.R13;
                    ctx.R3 = Read32(stack);
                    ctx.R4 = Read32(stack + 4);
                    ctx.R5 = Read32(stack + 8);
                    uint tgtLoc = Read32(stack + 0xC);
                    Cycles -= SequentialSaving(stack, 4, false);
                    ctx.R13 = stack + 0x10;
                    Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                    // A popped return address of 0x020A6382 that differs from the caller's address
                    // continues into stage 3 of this method instead of being dispatched as a jump.
                    bool resumeBody = (tgtLoc & ~1u) != returnBase && (tgtLoc & ~1u) == 0x020A6382;
                    if (!resumeBody)
                    {
                        if ((tgtLoc & ~1u) != returnBase)
                        {
                            // The guarded range from 0x020A6366 up to 0x020A638D spans this
                            // routine's own code after its entry halfword.
                            if ((tgtLoc & ~1u) is >= 0x020A6366 and < 0x020A638E)
                                throw JumpError("FUN_020A6364", 0x020A6380, tgtLoc);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, tgtLoc);
                            TailJump(ctx, linkReg, returnBase);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
                        return;
                    }
                }
                stage = 3;
            }
            // The loop lets a return target of 0x020A6382 run stage 3 again without recursion.
            // Stage 4 enters here with the stage-3 block skipped.
            while (true)
            {
                if (stage == 3)
                {
                    Cycles += FetchCycles(0x020A6380, 4, true);
                    ctx.R0 = ctx.R4;
                    // R0 gets the saved incoming R0 and R1 gets the kept FUN_020B0034 result. The
                    // add of zero is there only to set the flags the way a move would.
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                    Cycles += JumpCycles(0x020B0008, true);
                    ctx.R14 = 0x020A638B;
                    PushActiveCall(0x020A638A);
                    Funcs.FUN_020B0008(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x020A638A)) return;
                }
                Cycles += 1 + FetchCycles(0x020A6380, 2, true);
                uint one = 1;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0;
                ctx.R0 = one;
                uint stack = ctx.R13;
                ctx.R3 = Read32(stack);
                ctx.R4 = Read32(stack + 4);
                ctx.R5 = Read32(stack + 8);
                uint tgtLoc = Read32(stack + 0xC);
                Cycles -= SequentialSaving(stack, 4, false);
                ctx.R13 = stack + 0x10;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // A return into 0x020A6382 loops back to stage 3 with the registers just
                    // restored from the popped frame.
                    if ((tgtLoc & ~1u) == 0x020A6382)
                    {
                        stage = 3;
                        continue;
                    }
                    if ((tgtLoc & ~1u) is >= 0x020A6366 and < 0x020A638E)
                        throw JumpError("FUN_020A6364", 0x020A638C, tgtLoc);
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Same stages and results as FUN_020A6364, but FUN_020A4FBC takes the place of
        /// FUN_020A4F70 and every resume point and guarded range uses this routine's own addresses.
        /// </summary>
        public static void FUN_020A6390(RecompContext ctx)
        {
            NoteEntry(0x020A6390);
            uint returnBase = ctx.R14 & ~1u;
            int stage = 0;
            if (HasPendingResume)
            {
                // Resume points map to stages as in FUN_020A6364: after each of the two early
                // calls, at the body 0x020A63AE, or after the final FUN_020B0008 call.
                if (TakePendingResume(0x020A639C)) stage = 1;
                else if (TakePendingResume(0x020A63A4)) stage = 2;
                else if (TakePendingResume(0x020A63AE)) stage = 3;
                else if (TakePendingResume(0x020A63B6)) stage = 4;
            }
            if (stage == 0)
            {
                Cycles += FetchCycles(0x020A6380, 6, true);
                NoteBlock(ctx, 0x020A6390);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A6390);
                uint r13 = ctx.R13;
                uint frame = r13 - 0x10;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R4);
                Write32(frame + 8, ctx.R5);
                Write32(frame + 0xC, ctx.R14);
                Cycles -= SequentialSaving(frame, 4, true);
                ctx.R13 = r13 - 0x10;
                ctx.R4 = ctx.R0;
                // R1 becomes the word at R4 + 40 plus 1. For example, a stored 5 passes R1 = 6 to
                // FUN_020B0034, and a stored 0xFFFFFFFF wraps to 0 with C set.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 40);
                uint lhs = ctx.R1;
                uint rhs = 1u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R1 = sum;
                Cycles += JumpCycles(0x020B0034, true);
                ctx.R14 = 0x020A639D;
                PushActiveCall(0x020A639C);
                Funcs.FUN_020B0034(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A639C)) return;
                stage = 1;
            }
            if (stage == 1)
            {
                Cycles += FetchCycles(0x020A6380, 2, true) + FetchCycles(0x020A63A0, 2, true);
                ctx.R5 = ctx.R0;
                uint lhs = ctx.R4;
                uint rhs = 0u;
                uint sum = lhs + rhs;
                ctx.N = (int)sum < 0;
                ctx.Z = sum == 0;
                ctx.C = sum < lhs;
                ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                ctx.R0 = sum;
                Cycles += JumpCycles(0x020A4FBC, true);
                ctx.R14 = 0x020A63A5;
                PushActiveCall(0x020A63A4);
                Funcs.FUN_020A4FBC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A63A4)) return;
                stage = 2;
            }
            if (stage == 2)
            {
                Cycles += FetchCycles(0x020A63A0, 2, true);
                uint lhs = ctx.R0;
                uint rhs = 0u;
                uint diff = lhs - rhs;
                ctx.N = (int)diff < 0;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                // A signed non-negative FUN_020A4FBC result branches on to 0x020A63AE. A negative
                // one falls through to return -1.
                if (ctx.N == ctx.V)
                {
                    Cycles += JumpCycles(0x020A63AE, true);
                }
                else
                {
                    Cycles += 1 + FetchCycles(0x020A63A0, 3, true);
                    ctx.R0 = 0u;
                    uint inverted = ~ctx.R0;
                    ctx.N = (int)inverted < 0;
                    ctx.Z = inverted == 0;
                    ctx.R0 = inverted;
                    uint stack = ctx.R13;
                    ctx.R3 = Read32(stack);
                    ctx.R4 = Read32(stack + 4);
                    ctx.R5 = Read32(stack + 8);
                    uint tgtLoc = Read32(stack + 0xC);
                    Cycles -= SequentialSaving(stack, 4, false);
                    ctx.R13 = stack + 0x10;
                    Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                    // A popped return address of 0x020A63AE re-enters stage 3 here instead of
                    // leaving the routine.
                    bool resumeBody = (tgtLoc & ~1u) != returnBase && (tgtLoc & ~1u) == 0x020A63AE;
                    if (!resumeBody)
                    {
                        if ((tgtLoc & ~1u) != returnBase)
                        {
                            // Addresses from 0x020A6392 up to 0x020A63B9 belong to this routine,
                            // so branching to them raises JumpError.
                            if ((tgtLoc & ~1u) is >= 0x020A6392 and < 0x020A63BA)
                                throw JumpError("FUN_020A6390", 0x020A63AC, tgtLoc);
                            uint linkReg = ctx.R14;
                            IndirectJump(ctx, tgtLoc);
                            TailJump(ctx, linkReg, returnBase);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
                        return;
                    }
                }
                stage = 3;
            }
            while (true)
            {
                if (stage == 3)
                {
                    Cycles += FetchCycles(0x020A63A0, 4, true);
                    ctx.R0 = ctx.R4;
                    uint lhs = ctx.R5;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.N = (int)sum < 0;
                    ctx.Z = sum == 0;
                    ctx.C = sum < lhs;
                    ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                    ctx.R1 = sum;
                    Cycles += JumpCycles(0x020B0008, true);
                    ctx.R14 = 0x020A63B7;
                    PushActiveCall(0x020A63B6);
                    Funcs.FUN_020B0008(ctx);
                    PopActiveCall();
                    // An unwind that does not resume at 0x020A63B6 exits with the 16-byte frame
                    // still on the guest stack.
                    if (IsUnwinding && !TryResumeAt(0x020A63B6)) return;
                }
                Cycles += 1 + FetchCycles(0x020A63A0, 2, true);
                uint one = 1;
                ctx.N = (int)one < 0;
                ctx.Z = one == 0;
                ctx.R0 = one;
                uint stack = ctx.R13;
                ctx.R3 = Read32(stack);
                ctx.R4 = Read32(stack + 4);
                ctx.R5 = Read32(stack + 8);
                uint tgtLoc = Read32(stack + 0xC);
                Cycles -= SequentialSaving(stack, 4, false);
                ctx.R13 = stack + 0x10;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // As in FUN_020A6364, a return into the body label loops back into stage 3.
                    if ((tgtLoc & ~1u) == 0x020A63AE)
                    {
                        stage = 3;
                        continue;
                    }
                    if ((tgtLoc & ~1u) is >= 0x020A6392 and < 0x020A63BA)
                        throw JumpError("FUN_020A6390", 0x020A63B8, tgtLoc);
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
                return;
            }
        }

        /// <summary>
        /// Saves R3 and LR, calls FUN_020A430C with the incoming R0 to R3 untouched, and then
        /// returns 0 whatever the callee produced.
        /// </summary>
        public static void FUN_020A63BC(RecompContext ctx)
        {
            NoteEntry(0x020A63BC);
            uint returnBase = ctx.R14 & ~1u;
            // A pending resume at 0x020A63C2 skips the push and the call and goes straight to the
            // epilogue.
            if (!(HasPendingResume && TakePendingResume(0x020A63C2)))
            {
                Cycles += FetchCycles(0x020A63A0, 2, true) + FetchCycles(0x020A63C0, 1, true);
                NoteBlock(ctx, 0x020A63BC);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x020A63BC);
                uint r13 = ctx.R13;
                uint frame = r13 - 8;
                Write32(frame, ctx.R3);
                Write32(frame + 4, ctx.R14);
                Cycles -= SequentialSaving(frame, 2, true);
                ctx.R13 = r13 - 8;
                Cycles += JumpCycles(0x020A430C, true);
                ctx.R14 = 0x020A63C3;
                PushActiveCall(0x020A63C2);
                Funcs.FUN_020A430C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A63C2)) return;
            }
            Cycles += 1 + FetchCycles(0x020A63C0, 2, true);
            // R0 is cleared with Z set and N clear, which discards FUN_020A430C's result.
            uint zero = 0u;
            ctx.N = (int)zero < 0;
            ctx.Z = zero == 0;
            ctx.R0 = zero;
            uint stack = ctx.R13;
            ctx.R3 = Read32(stack);
            uint savedLr = Read32(stack + 4);
            Cycles -= SequentialSaving(stack, 2, false);
            ctx.R13 = stack + 8;
            {
                uint tgtLoc = savedLr;
                Cycles += JumpCycles(tgtLoc, (tgtLoc & 1) != 0);
                if ((tgtLoc & ~1u) != returnBase)
                {
                    // The guarded range from 0x020A63BE up to 0x020A63C5 covers this routine's
                    // body after its entry halfword.
                    if ((tgtLoc & ~1u) is >= 0x020A63BE and < 0x020A63C6)
                        throw JumpError("FUN_020A63BC", 0x020A63C4, tgtLoc);
                    uint linkReg = ctx.R14;
                    IndirectJump(ctx, tgtLoc);
                    TailJump(ctx, linkReg, returnBase);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tgtLoc & 1u) << 5), 0xFF);
            }
        }
    }
}
