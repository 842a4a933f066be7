/*
 * Runs the Thumb routine at 0x020A5518 on an emulated ARM9 register context and charges its cycle
 * cost to the scheduler as it goes. It pushes R1–R7 and LR as a 32-byte frame and keeps the
 * incoming R0 in R5. It then gets one pointer from FUN_020B0034 or FUN_020B0028 (kept in R4) and a
 * second one from FUN_020B0028 called with -2. If the second pointer's first word matches a fixed
 * constant, the routine exits early; otherwise the first word at R4 is compared against four
 * constants to pick one of five handlers, each of which ends by popping the frame and returning 0,
 * -1 or the R0 of its last call. Every call is bracketed by PushActiveCall/PopActiveCall and
 * followed by a __resume_N label, so a pending resume can re-enter right after any call site.
 */
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using Recomp = LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Inputs arrive in ctx: R0 is a base address whose fields at +40 and +140 are read, R1
            /// is a signed index, R14 is the caller's return address. The result is left in ctx.R0,
            /// and the flags and R1–R7 are left as the final pop sets them.
            /// </summary>
            public static void FUN_020A5518(LibRecomp.RecompContext ctx)
            {
                // Records entry at this address before any resume check, so it is noted on fresh
                // and resumed entries alike.
                NoteEntry(0x020A5518);
                // The caller's return address with the Thumb bit cleared, for example R14 =
                // 0x02001235 gives 0x02001234; every pop compares its popped PC against this to
                // tell a normal return from a jump inside the routine.
                uint __returnAddress = ctx.R14 & ~(uint)0x1;

                // A pending resume re-enters the routine in the middle. Each test names one call
                // site, which is one less than the R14 value that call sets (0x020A552A pairs with
                // R14 = 0x020A552B). The first match jumps to the __resume_N label right after
                // that call, which skips the push. If nothing matches, execution falls through to
                // the normal prologue.
                if (Recomp.HasPendingResume)
                {
                    // The order of these tests follows the order of the call sites in the routine,
                    // and each address appears only once, so at most one label can be chosen.
                    if (TakePendingResume(0x020A552A)) goto __resume_0;
                    if (TakePendingResume(0x020A552C)) goto __resume_1;
                    if (TakePendingResume(0x020A5530)) goto __resume_2;
                    if (TakePendingResume(0x020A553E)) goto __resume_3;
                    if (TakePendingResume(0x020A554E)) goto __resume_4;
                    if (TakePendingResume(0x020A5550)) goto __resume_5;
                    if (TakePendingResume(0x020A5562)) goto __resume_6;
                    if (TakePendingResume(0x020A556C)) goto __resume_7;
                    if (TakePendingResume(0x020A5574)) goto __resume_8;
                    if (TakePendingResume(0x020A557C)) goto __resume_9;
                    if (TakePendingResume(0x020A5586)) goto __resume_10;
                    if (TakePendingResume(0x020A5590)) goto __resume_11;
                    if (TakePendingResume(0x020A5598)) goto __resume_12;
                    if (TakePendingResume(0x020A559C)) goto __resume_13;
                    if (TakePendingResume(0x020A55A4)) goto __resume_14;
                    if (TakePendingResume(0x020A55AE)) goto __resume_15;
                    if (TakePendingResume(0x020A55C2)) goto __resume_16;
                    if (TakePendingResume(0x020A55CA)) goto __resume_17;
                    if (TakePendingResume(0x020A55CE)) goto __resume_18;
                    if (TakePendingResume(0x020A55D6)) goto __resume_19;
                    if (TakePendingResume(0x020A55E0)) goto __resume_20;
                    if (TakePendingResume(0x020A55F8)) goto __resume_21;
                    if (TakePendingResume(0x020A5614)) goto __resume_22;
                    if (TakePendingResume(0x020A561A)) goto __resume_23;
                    if (TakePendingResume(0x020A561E)) goto __resume_24;
                    if (TakePendingResume(0x020A5624)) goto __resume_25;
                    if (TakePendingResume(0x020A5626)) goto __resume_26;
                    if (TakePendingResume(0x020A5632)) goto __resume_27;
                    if (TakePendingResume(0x020A5636)) goto __resume_28;
                    if (TakePendingResume(0x020A563E)) goto __resume_29;
                    if (TakePendingResume(0x020A5648)) goto __resume_30;
                    if (TakePendingResume(0x020A5658)) goto __resume_31;
                    if (TakePendingResume(0x020A5664)) goto __resume_32;
                    if (TakePendingResume(0x020A5668)) goto __resume_33;
                    if (TakePendingResume(0x020A5670)) goto __resume_34;
                    if (TakePendingResume(0x020A5678)) goto __resume_35;
                    if (TakePendingResume(0x020A567A)) goto __resume_36;
                    if (TakePendingResume(0x020A5686)) goto __resume_37;
                    if (TakePendingResume(0x020A568E)) goto __resume_38;
                }

                // Charges the fetch of the first four instructions, from the push up to the first
                // conditional branch, out of the block based at 0x020A5500.
                Scheduler.Cycles += FetchCycles(0x020A5500, 0x4, true);
                // The event check below runs once, at entry only; the later blocks add cycles
                // without checking again.
                NoteBlock(ctx, 0x020A5518);

                // If the accumulated cycles have reached the next scheduled event, pending events
                // are handled before the routine body touches any registers or memory.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 0x020A5518);
                }

                // push {r1-r7, lr}: the eight words are stored upward from SP-32, so R1 sits at
                // the new SP and LR at SP+28. The lowest three slots (the saved R1–R3) are reused
                // as local storage later: SP+0 takes a stacked argument and SP+4/SP+8 a local
                // block. Because every pop reloads R1–R3 from these same slots, on the paths that
                // write them R1–R3 come back holding those locals rather than the values they had
                // on entry.
                uint entrySp = ctx.R13;
                uint frameBase = entrySp - 32;
                Memory.Write32(frameBase, ctx.R1);
                Memory.Write32(frameBase + 4, ctx.R2);
                Memory.Write32(frameBase + 8, ctx.R3);
                Memory.Write32(frameBase + 12, ctx.R4);
                Memory.Write32(frameBase + 16, ctx.R5);
                Memory.Write32(frameBase + 20, ctx.R6);
                Memory.Write32(frameBase + 24, ctx.R7);
                // The saved LR slot is what every exit pops as the new PC, so its contents decide
                // between a normal return and a jump.
                Memory.Write32(frameBase + 28, ctx.R14);
                // Gives back a cycle discount for the eight sequential word stores of the block
                // transfer, after they have been written.
                Scheduler.Cycles -= SequentialSaving(frameBase, 8, true);
                // SP is lowered only after the stores, and all later [SP+n] accesses are relative
                // to this lowered value.
                ctx.R13 = entrySp - 32;
                // R5 holds the incoming R0 for the whole routine. Most callees get it back in R0,
                // and since R5 is in the pushed frame, the caller sees its old R5 again after the
                // pop.
                ctx.R5 = ctx.R0;
                // cmp r1, #0 followed by a signed less-than test. For R1 = 0xFFFFFFFF the result
                // is 0xFFFFFFFF with N = 1, and V = 0 because (lhs^rhs)&(lhs^res) is 0, so N != V
                // and the branch is taken. For R1 = 5, N = V = 0 and execution falls through.
                uint cmpLhs = ctx.R1;
                uint cmpRhs = 0U;
                uint cmpRes = cmpLhs - cmpRhs;
                ctx.N = (int)cmpRes < 0;
                ctx.Z = cmpRes == 0U;
                ctx.C = cmpLhs >= cmpRhs;
                ctx.V = (int)((cmpLhs ^ cmpRhs) & (cmpLhs ^ cmpRes)) < 0;
                // A negative R1 goes to 0x020A552C, which calls FUN_020B0028 with R0 and R1 still
                // as they were on entry. A non-negative R1 is adjusted first and passed to
                // FUN_020B0034 instead.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020A552C, true);
                    goto __targ_020A552C;
                }
                // Charges the five instructions from the ldr through the call.
                Scheduler.Cycles += FetchCycles(0x020A5520, 0x5, true);
                // R1 becomes R1 + word[R5+40] - 1, computed with wrapping uint arithmetic.
                // Example: R1 = 3 and a field value of 10 give 12. R0 still equals R5 here, so
                // FUN_020B0034 receives the base address and the adjusted index.
                ctx.R2 = Loads.Word(ctx.R5 + 40);
                ctx.R1 = ctx.R1 + ctx.R2;
                uint subLhs = ctx.R1;
                uint subRhs = 1U;
                uint subRes = subLhs - subRhs;
                ctx.N = (int)subRes < 0;
                ctx.Z = subRes == 0U;
                ctx.C = subLhs >= subRhs;
                ctx.V = (int)((subLhs ^ subRhs) & (subLhs ^ subRes)) < 0;
                ctx.R1 = subRes;
                // Every call follows the same steps: charge the jump, set R14 to the call-site
                // address plus 1 so the return address carries the Thumb bit, mark the call
                // active, run the callee, and clear the mark again.
                Scheduler.Cycles += JumpCycles(0x020B0034, true);
                // This value of R14 is only used by the callee; after the call the routine never
                // reads R14 except as savedLr when a popped PC leaves the routine.
                ctx.R14 = 0x020A552B;
                // The argument given here is the same address that the matching TakePendingResume
                // test at entry looks for, which ties a resume to this exact call.
                PushActiveCall(0x020A552A);
                Funcs.FUN_020B0034(ctx);
                PopActiveCall();
                // If the callee leaves an unwind in progress, the routine returns at once unless
                // TryResumeAt accepts this call site; in that case it continues at the label
                // below, just as a resumed entry would.
                if (IsUnwinding && !TryResumeAt(0x020A552A)) return;
                __resume_0:
                ;
                // After FUN_020B0034 the routine skips the negative-path call, so exactly one of
                // the two lookups runs, and either one leaves its result in R0.
                Scheduler.Cycles += FetchCycles(0x020A5520, 0x1, true);
                Scheduler.Cycles += JumpCycles(0x020A5530, true);
                goto __targ_020A5530;
                __targ_020A552C:;
                __resume_1:
                ;
                // Negative-index path. R1 is passed through unchanged, so FUN_020B0028 sees the
                // negative value itself.
                Scheduler.Cycles += FetchCycles(0x020A5520, 0x2, true);
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5531;
                PushActiveCall(0x020A5530);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5530)) return;
                __targ_020A5530:;
                __resume_2:
                ;
                // Join point of both lookups. The result is moved to R4, where it later serves as
                // the address of the word that selects the handler and of the field at +4 that
                // several handlers pass on.
                Scheduler.Cycles += FetchCycles(0x020A5520, 0x7, true);
                // mov r6,#1 followed by mvn gives R6 = 0xFFFFFFFE, that is -2. Handlers also use
                // R6 + 1 = -1, so R6 must still hold -2 when they start.
                ctx.R6 = 1U;
                ctx.R6 = ~ctx.R6;
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R5;
                // adds r1, r6, #0 copies R6 into R1 and sets flags as it does so. Adding zero can
                // never carry or overflow, so C and V always come out false from this and from
                // every other "+ 0" copy in the routine.
                uint addLhs2 = ctx.R6;
                uint addRhs2 = 0U;
                uint sum2 = addLhs2 + addRhs2;
                ctx.N = (int)sum2 < 0;
                ctx.Z = sum2 == 0U;
                ctx.C = sum2 < addLhs2;
                ctx.V = (int)((addLhs2 ^ sum2) & (addRhs2 ^ sum2)) < 0;
                ctx.R1 = sum2;
                // Second lookup: FUN_020B0028 is called with R0 = R5 and R1 = -2.
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A553F;
                PushActiveCall(0x020A553E);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A553E)) return;
                __resume_3:
                ;
                // Charges the call's last halfword in the 0x020A5520 block and the next three
                // instructions from 0x020A5540, which includes the PC-relative literal load.
                Scheduler.Cycles += FetchCycles(0x020A5520, 0x1, true) + FetchCycles(0x020A5540, 0x3, true);
                // Reads the first word at the address the second lookup returned, then compares it
                // with the literal stored at 0x020A5694. Only Z is computed because the branch
                // that follows tests Z alone.
                ctx.R1 = Loads.Word(ctx.R0);
                Scheduler.Cycles += ReadWordCycles(0x020A5694);
                ctx.R0 = 16777217U;
                uint cmpRes3 = ctx.R1 - ctx.R0;
                ctx.Z = cmpRes3 == 0U;
                // A mismatch goes on to the handler dispatch at 0x020A5550; a match takes the
                // early exit just below.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A5550, true);
                    goto __targ_020A5550;
                }
                // Early exit: FUN_020A5B64 receives R0 = R5 and R1 = the literal at 0x020A5698.
                // The pop after it does not reload R0, so the routine returns whatever that call
                // leaves in R0.
                Scheduler.Cycles += FetchCycles(0x020A5540, 0x4, true);
                Scheduler.Cycles += ReadWordCycles(0x020A5698);
                // The value assigned here is the literal whose read was charged just above. Each
                // ReadWordCycles in the routine is paired this way with the constant loaded next.
                ctx.R1 = 34639290U;
                uint addLhs3 = ctx.R5;
                uint addRhs3 = 0U;
                uint sum3 = addLhs3 + addRhs3;
                ctx.N = (int)sum3 < 0;
                ctx.Z = sum3 == 0U;
                ctx.C = sum3 < addLhs3;
                ctx.V = (int)((addLhs3 ^ sum3) & (addRhs3 ^ sum3)) < 0;
                ctx.R0 = sum3;
                // This call is the last step before the exit, so nothing after it depends on the
                // registers it changes, except the R0 it returns.
                Scheduler.Cycles += JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020A554F;
                PushActiveCall(0x020A554E);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A554E)) return;
                __resume_4:
                ;
                // The extra cycle is the internal cycle of the pop. The pop reloads R1–R7 and the
                // PC in the same order they were pushed; R0 is left untouched so that it carries
                // the return value.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5540, 0x1, true);
                // The pop starts at the current SP, the same address the prologue stored R1 at,
                // because every path keeps SP level between the push and a pop.
                uint popSp4 = ctx.R13;
                uint popBase4 = popSp4;
                ctx.R1 = Memory.Read32(popBase4);
                ctx.R2 = Memory.Read32(popBase4 + 4);
                ctx.R3 = Memory.Read32(popBase4 + 8);
                ctx.R4 = Memory.Read32(popBase4 + 12);
                ctx.R5 = Memory.Read32(popBase4 + 16);
                ctx.R6 = Memory.Read32(popBase4 + 20);
                ctx.R7 = Memory.Read32(popBase4 + 24);
                // The popped PC is the word stored from LR in the prologue unless code in between
                // has overwritten that slot.
                uint popPc4 = Memory.Read32(popBase4 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase4, 8, false);
                // Restores SP to its value on entry, which keeps the caller's stack balanced.
                ctx.R13 = popSp4 + 32;
                // The jump cost depends on the state encoded in bit 0 of the popped address: 1
                // means Thumb, 0 means ARM.
                Scheduler.Cycles += JumpCycles(popPc4, (popPc4 & 0x1) != 0);
                uint savedLr, target;
                // A popped PC that differs from the caller's return address is handled as a jump.
                // Addresses of labels inside this routine go straight to their label, through a
                // switch that is split by address ranges to keep each switch small.
                if ((popPc4 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc4 & ~(uint)0x1;
                    // The four ranges split at 0x020A5574, 0x020A561E and 0x020A5636, and each
                    // range contains only the labels that fall inside it.
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    // The unsigned subtraction checks both bounds with a single compare. Any
                    // address from 0x020A551A up to 0x020A56AF, which is 406 bytes, lies inside
                    // this routine; since no label matched, JumpError is thrown and names this pop
                    // site. Example: 0x020A5500 - 0x020A551A wraps to 0xFFFFFFE6, which is not
                    // below 406, so that address passes on to IndirectJump instead.
                    if ((popPc4 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A554E, popPc4);
                    // R14 is saved before IndirectJump so that TailJump receives it together with
                    // this routine's caller return address.
                    savedLr = ctx.R14;
                    // Control leaves the routine's own code here; the routine's labels are not
                    // used again on this path.
                    IndirectJump(ctx, popPc4);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                // Normal return. CPSR bit 5, the Thumb state bit, is rewritten from bit 0 of the
                // return address before handing back to the caller.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc4 & 1) << 5), 255);
                // The four earlier exits end the same way; only the reported pop site passed to
                // JumpError differs between them.
                return;
                __targ_020A5550:;
                __resume_5:
                ;
                // Dispatch on the selector, which is the first word at R4. It is compared as a
                // signed value in a binary-search shape: exactly 134234112 goes to 0x020A559C,
                // 134217792 to 0x020A5636, 167772192 to 0x020A5574 and 167804928 to 0x020A55CE.
                // Every other value goes to the default handler at 0x020A5668.
                Scheduler.Cycles += FetchCycles(0x020A5540, 0x4, true);
                ctx.R0 = Loads.Word(ctx.R4);
                Scheduler.Cycles += ReadWordCycles(0x020A569C);
                // This constant comes from the literal at 0x020A569C and is the midpoint of the
                // search.
                ctx.R1 = 134234112U;
                uint cmpLhs5 = ctx.R0;
                uint cmpRhs5 = ctx.R1;
                uint cmpRes5 = cmpLhs5 - cmpRhs5;
                ctx.N = (int)cmpRes5 < 0;
                ctx.Z = cmpRes5 == 0U;
                ctx.V = (int)((cmpLhs5 ^ cmpRhs5) & (cmpLhs5 ^ cmpRes5)) < 0;
                // bgt: "greater" means Z is clear and N == V. A greater selector reaches
                // 0x020A5562 by falling through, because that label comes right after this block.
                // Example: R0 = 5 gives N = 1 and V = 0, so not greater, and the less-than branch
                // below is taken.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020A5562, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020A5540, 0x1, true);
                    // Not greater and N == V can only mean the two values are equal, so the
                    // 0x020A559C handler is chosen. Example: R0 = 134234112 gives a result of 0,
                    // so Z = 1 and N = V = 0.
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += JumpCycles(0x020A559C, true);
                        goto __targ_020A559C;
                    }
                    // The selector is below the midpoint; only an exact match with the literal at
                    // 0x020A56A0 selects 0x020A5636.
                    Scheduler.Cycles += FetchCycles(0x020A5540, 0x3, true);
                    Scheduler.Cycles += ReadWordCycles(0x020A56A0);
                    ctx.R1 = 134217792U;
                    uint cmpRes5b = ctx.R0 - ctx.R1;
                    ctx.Z = cmpRes5b == 0U;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x020A5636, true);
                        goto __targ_020A5636;
                    }
                    // Any other smaller selector goes to the default handler.
                    Scheduler.Cycles += FetchCycles(0x020A5560, 0x1, true);
                    Scheduler.Cycles += JumpCycles(0x020A5668, true);
                    goto __targ_020A5668;
                }
                __targ_020A5562:;
                __resume_6:
                ;
                // R0 still holds the selector. A value greater than 167772192 moves on to
                // 0x020A556C, an equal value selects 0x020A5574, and a value strictly between the
                // midpoint and 167772192 (for example 150000000) gives N = 1 and V = 0 and goes to
                // the default.
                Scheduler.Cycles += FetchCycles(0x020A5560, 0x3, true);
                Scheduler.Cycles += ReadWordCycles(0x020A56A4);
                ctx.R1 = 167772192U;
                uint cmpLhs6 = ctx.R0;
                uint cmpRhs6 = ctx.R1;
                uint cmpRes6 = cmpLhs6 - cmpRhs6;
                ctx.N = (int)cmpRes6 < 0;
                ctx.Z = cmpRes6 == 0U;
                ctx.V = (int)((cmpLhs6 ^ cmpRhs6) & (cmpLhs6 ^ cmpRes6)) < 0;
                // Falling through here reaches the label 0x020A556C right after this block.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020A556C, true);
                }
                else
                {
                    Scheduler.Cycles += FetchCycles(0x020A5560, 0x1, true);
                    // In this else branch Z alone tells equality from less-than, because
                    // greater-than has already been ruled out.
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += JumpCycles(0x020A5574, true);
                        goto __targ_020A5574;
                    }
                    Scheduler.Cycles += FetchCycles(0x020A5560, 0x1, true);
                    Scheduler.Cycles += JumpCycles(0x020A5668, true);
                    goto __targ_020A5668;
                }
                __targ_020A556C:;
                __resume_7:
                ;
                // Last test: only exactly 167804928 selects 0x020A55CE. Any value above it, or
                // between 167772192 and it, goes to the default handler.
                Scheduler.Cycles += FetchCycles(0x020A5560, 0x3, true);
                Scheduler.Cycles += ReadWordCycles(0x020A56A8);
                ctx.R1 = 167804928U;
                uint cmpRes7 = ctx.R0 - ctx.R1;
                ctx.Z = cmpRes7 == 0U;
                // The same constant is loaded again from the literal at 0x020A56A8 inside the
                // 0x020A55CE handler, where it is shifted to make a bit mask.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A55CE, true);
                    goto __targ_020A55CE;
                }
                Scheduler.Cycles += FetchCycles(0x020A5560, 0x1, true);
                Scheduler.Cycles += JumpCycles(0x020A5668, true);
                goto __targ_020A5668;
                __targ_020A5574:;
                __resume_8:
                ;
                // Handler for 167772192. It depends on R6 still being -2 from the join point and
                // fetches two values: FUN_020B0028(R5, -2) into R7, then FUN_020B0028(R5, -1).
                Scheduler.Cycles += FetchCycles(0x020A5560, 0x4, true);
                ctx.R0 = ctx.R5;
                uint addLhs8 = ctx.R6;
                uint addRhs8 = 0U;
                uint sum8 = addLhs8 + addRhs8;
                ctx.N = (int)sum8 < 0;
                ctx.Z = sum8 == 0U;
                ctx.C = sum8 < addLhs8;
                ctx.V = (int)((addLhs8 ^ sum8) & (addRhs8 ^ sum8)) < 0;
                ctx.R1 = sum8;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A557D;
                PushActiveCall(0x020A557C);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A557C)) return;
                __resume_9:
                ;
                // R6 + 1 = 0xFFFFFFFF, so R1 = -1. The add does not carry because R6 is
                // 0xFFFFFFFE, and N ends up set.
                Scheduler.Cycles += FetchCycles(0x020A5560, 0x2, true) + FetchCycles(0x020A5580, 0x3, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint addLhs9 = ctx.R6;
                uint addRhs9 = 1U;
                uint sum9 = addLhs9 + addRhs9;
                ctx.N = (int)sum9 < 0;
                ctx.Z = sum9 == 0U;
                ctx.C = sum9 < addLhs9;
                ctx.V = (int)((addLhs9 ^ sum9) & (addRhs9 ^ sum9)) < 0;
                ctx.R1 = sum9;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5587;
                PushActiveCall(0x020A5586);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5586)) return;
                __resume_10:
                ;
                // FUN_020AC33C receives R0 = word[R4+4] (the second word of the first lookup's
                // result), R1 = the -2 result and R2 = the -1 result.
                Scheduler.Cycles += FetchCycles(0x020A5580, 0x5, true);
                ctx.R2 = ctx.R0;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                uint addLhs10 = ctx.R7;
                uint addRhs10 = 0U;
                uint sum10 = addLhs10 + addRhs10;
                ctx.N = (int)sum10 < 0;
                ctx.Z = sum10 == 0U;
                ctx.C = sum10 < addLhs10;
                ctx.V = (int)((addLhs10 ^ sum10) & (addRhs10 ^ sum10)) < 0;
                ctx.R1 = sum10;
                Scheduler.Cycles += JumpCycles(0x020AC33C, true);
                ctx.R14 = 0x020A5591;
                PushActiveCall(0x020A5590);
                Funcs.FUN_020AC33C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5590)) return;
                __resume_11:
                ;
                // adds r0, r5, #0 followed by movs r1, #2: N and Z end up from the mov of 2, so
                // both are clear, while C and V stay as the add left them.
                Scheduler.Cycles += FetchCycles(0x020A5580, 0x4, true);
                uint addLhs11 = ctx.R5;
                uint addRhs11 = 0U;
                uint sum11 = addLhs11 + addRhs11;
                ctx.C = sum11 < addLhs11;
                ctx.V = (int)((addLhs11 ^ sum11) & (addRhs11 ^ sum11)) < 0;
                ctx.R0 = sum11;
                // FUN_020AFFE0(R5, 2) is the common last call of the 0x020A5574, 0x020A559C and
                // default handlers, and of the success paths of 0x020A55CE and 0x020A5636.
                uint mov11 = 2U;
                ctx.N = (int)mov11 < 0;
                ctx.Z = mov11 == 0U;
                ctx.R1 = mov11;
                Scheduler.Cycles += JumpCycles(0x020AFFE0, true);
                ctx.R14 = 0x020A5599;
                PushActiveCall(0x020A5598);
                Funcs.FUN_020AFFE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5598)) return;
                __resume_12:
                ;
                // movs r0, #0 sets the return value to 0 before the pop, which does not reload R0.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5580, 0x2, true);
                uint mov12 = 0U;
                ctx.N = (int)mov12 < 0;
                ctx.Z = mov12 == 0U;
                ctx.R0 = mov12;
                uint popSp12 = ctx.R13;
                uint popBase12 = popSp12;
                ctx.R1 = Memory.Read32(popBase12);
                ctx.R2 = Memory.Read32(popBase12 + 4);
                ctx.R3 = Memory.Read32(popBase12 + 8);
                ctx.R4 = Memory.Read32(popBase12 + 12);
                ctx.R5 = Memory.Read32(popBase12 + 16);
                ctx.R6 = Memory.Read32(popBase12 + 20);
                ctx.R7 = Memory.Read32(popBase12 + 24);
                uint popPc12 = Memory.Read32(popBase12 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase12, 8, false);
                ctx.R13 = popSp12 + 32;
                Scheduler.Cycles += JumpCycles(popPc12, (popPc12 & 0x1) != 0);
                // Same jump handling as the first exit; a target inside the routine without a
                // label is reported at pop site 0x020A559A.
                if ((popPc12 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc12 & ~(uint)0x1;
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    if ((popPc12 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A559A, popPc12);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc12);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc12 & 1) << 5), 255);
                return;
                // Handler for 134234112. It makes the same two lookups as the 0x020A5574 handler
                // (-2 into R7, then -1), but its main call takes five arguments.
                __targ_020A559C:;
                __resume_13:
                ;
                Scheduler.Cycles += FetchCycles(0x020A5580, 0x2, true) + FetchCycles(0x020A55A0, 0x2, true);
                ctx.R0 = ctx.R5;
                uint addLhs13 = ctx.R6;
                uint addRhs13 = 0U;
                uint sum13 = addLhs13 + addRhs13;
                ctx.N = (int)sum13 < 0;
                ctx.Z = sum13 == 0U;
                ctx.C = sum13 < addLhs13;
                ctx.V = (int)((addLhs13 ^ sum13) & (addRhs13 ^ sum13)) < 0;
                ctx.R1 = sum13;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A55A5;
                PushActiveCall(0x020A55A4);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55A4)) return;
                __resume_14:
                ;
                Scheduler.Cycles += FetchCycles(0x020A55A0, 0x5, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint addLhs14 = ctx.R6;
                uint addRhs14 = 1U;
                uint sum14 = addLhs14 + addRhs14;
                ctx.N = (int)sum14 < 0;
                ctx.Z = sum14 == 0U;
                ctx.C = sum14 < addLhs14;
                ctx.V = (int)((addLhs14 ^ sum14) & (addRhs14 ^ sum14)) < 0;
                ctx.R1 = sum14;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A55AF;
                PushActiveCall(0x020A55AE);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55AE)) return;
                __resume_15:
                ;
                // The fetch charge covers the nine instructions that set up the five arguments,
                // plus the call's last halfword in the next block.
                Scheduler.Cycles += FetchCycles(0x020A55A0, 0x9, true) + FetchCycles(0x020A55C0, 0x1, true);
                // R3 takes the -1 result; R0 is set to 0 only so it can be stored at SP.
                ctx.R3 = ctx.R0;
                ctx.R0 = 0U;
                ctx.R1 = ctx.R5;
                // The word at SP is where a callee that takes more than four arguments finds the
                // fifth one under the ARM calling convention. This store lands in the saved-R1
                // slot of the frame.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = ctx.R1 + 140;
                ctx.R0 = Loads.Word(ctx.R4 + 4);
                // R1 becomes word[R5+140]. The add-then-load on R1 is just how the address
                // base+140 is formed before the load.
                ctx.R1 = Loads.Word(ctx.R1);
                uint addLhs15 = ctx.R7;
                uint addRhs15 = 0U;
                uint sum15 = addLhs15 + addRhs15;
                ctx.N = (int)sum15 < 0;
                ctx.Z = sum15 == 0U;
                ctx.C = sum15 < addLhs15;
                ctx.V = (int)((addLhs15 ^ sum15) & (addRhs15 ^ sum15)) < 0;
                ctx.R2 = sum15;
                Scheduler.Cycles += JumpCycles(0x020A82DC, true);
                ctx.R14 = 0x020A55C3;
                PushActiveCall(0x020A55C2);
                Funcs.FUN_020A82DC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55C2)) return;
                __resume_16:
                ;
                // With FUN_020A82DC done, the handler finishes like the 0x020A5574 handler:
                // FUN_020AFFE0(R5, 2), then a return of 0.
                Scheduler.Cycles += FetchCycles(0x020A55C0, 0x4, true);
                uint addLhs16 = ctx.R5;
                uint addRhs16 = 0U;
                uint sum16 = addLhs16 + addRhs16;
                ctx.C = sum16 < addLhs16;
                ctx.V = (int)((addLhs16 ^ sum16) & (addRhs16 ^ sum16)) < 0;
                ctx.R0 = sum16;
                uint mov16 = 2U;
                ctx.N = (int)mov16 < 0;
                ctx.Z = mov16 == 0U;
                ctx.R1 = mov16;
                Scheduler.Cycles += JumpCycles(0x020AFFE0, true);
                ctx.R14 = 0x020A55CB;
                PushActiveCall(0x020A55CA);
                Funcs.FUN_020AFFE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55CA)) return;
                __resume_17:
                ;
                // This exit returns 0 as well; its pop also reloads R1 from the slot that was set
                // to the stacked argument.
                Scheduler.Cycles += 1 + FetchCycles(0x020A55C0, 0x2, true);
                uint mov17 = 0U;
                ctx.N = (int)mov17 < 0;
                ctx.Z = mov17 == 0U;
                ctx.R0 = mov17;
                uint popSp17 = ctx.R13;
                uint popBase17 = popSp17;
                ctx.R1 = Memory.Read32(popBase17);
                ctx.R2 = Memory.Read32(popBase17 + 4);
                ctx.R3 = Memory.Read32(popBase17 + 8);
                ctx.R4 = Memory.Read32(popBase17 + 12);
                ctx.R5 = Memory.Read32(popBase17 + 16);
                ctx.R6 = Memory.Read32(popBase17 + 20);
                ctx.R7 = Memory.Read32(popBase17 + 24);
                uint popPc17 = Memory.Read32(popBase17 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase17, 8, false);
                ctx.R13 = popSp17 + 32;
                Scheduler.Cycles += JumpCycles(popPc17, (popPc17 & 0x1) != 0);
                // A target inside the routine without a label is reported at pop site 0x020A55CC.
                if ((popPc17 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc17 & ~(uint)0x1;
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    if ((popPc17 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A55CC, popPc17);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc17);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc17 & 1) << 5), 255);
                return;
                // Handler for 167804928. It makes the lookups in the reverse order: R7 =
                // FUN_020B0028(R5, -1) first, then FUN_020B0028(R5, -2), whose result becomes R1
                // for FUN_020AC2EC.
                __targ_020A55CE:;
                __resume_18:
                ;
                // R6 still holds -2 here, so R6 + 1 passes -1 in the first call of this handler.
                Scheduler.Cycles += FetchCycles(0x020A55C0, 0x4, true);
                ctx.R0 = ctx.R5;
                uint addLhs18 = ctx.R6;
                uint addRhs18 = 1U;
                uint sum18 = addLhs18 + addRhs18;
                ctx.N = (int)sum18 < 0;
                ctx.Z = sum18 == 0U;
                ctx.C = sum18 < addLhs18;
                ctx.V = (int)((addLhs18 ^ sum18) & (addRhs18 ^ sum18)) < 0;
                ctx.R1 = sum18;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A55D7;
                PushActiveCall(0x020A55D6);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55D6)) return;
                __resume_19:
                ;
                // The second lookup passes R6 + 0, which is -2.
                Scheduler.Cycles += FetchCycles(0x020A55C0, 0x5, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint addLhs19 = ctx.R6;
                uint addRhs19 = 0U;
                uint sum19 = addLhs19 + addRhs19;
                ctx.N = (int)sum19 < 0;
                ctx.Z = sum19 == 0U;
                ctx.C = sum19 < addLhs19;
                ctx.V = (int)((addLhs19 ^ sum19) & (addRhs19 ^ sum19)) < 0;
                ctx.R1 = sum19;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A55E1;
                PushActiveCall(0x020A55E0);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55E0)) return;
                __resume_20:
                ;
                // Sets up a local block at SP+4, with SP+4 holding the same constant the
                // early-exit test compared against and SP+8 holding 0. These stores overwrite the
                // saved R2 and R3 slots.
                Scheduler.Cycles += FetchCycles(0x020A55E0, 0xC, true);
                ctx.R1 = ctx.R0;
                // R6 keeps the block's address across the calls below, so from here on it is no
                // longer -2; the failure exit sets up its own -2 in R4 and does not rely on R6.
                ctx.R6 = ctx.R13 + 4;
                ctx.R4 = Loads.Word(ctx.R4 + 4);
                Scheduler.Cycles += ReadWordCycles(0x020A5694);
                ctx.R0 = 16777217U;
                uint addLhs20 = ctx.R6;
                uint addRhs20 = 0U;
                uint sum20 = addLhs20 + addRhs20;
                ctx.C = sum20 < addLhs20;
                ctx.V = (int)((addLhs20 ^ sum20) & (addRhs20 ^ sum20)) < 0;
                ctx.R2 = sum20;
                // R0 briefly holds the constant from 0x020A5694 only so it can be stored. The
                // flags are not affected by these plain moves and stores.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                uint mov20 = 0U;
                ctx.N = (int)mov20 < 0;
                ctx.Z = mov20 == 0U;
                ctx.R0 = mov20;
                // SP+8 is cleared before the call and read back after it, so the test below only
                // sees a non-zero value if the callee wrote one there.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // Two dependent loads: R0 = word at offset 24 of the structure whose address is
                // stored at R4+28. R4 itself was replaced by word[R4+4] just above.
                ctx.R0 = Loads.Word(ctx.R4 + 28);
                ctx.R0 = Loads.Word(ctx.R0 + 24);
                Scheduler.Cycles += JumpCycles(0x020AC2EC, true);
                ctx.R14 = 0x020A55F9;
                PushActiveCall(0x020A55F8);
                Funcs.FUN_020AC2EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A55F8)) return;
                __resume_21:
                ;
                // FUN_020AC2EC received R0 as just loaded, R1 = the -2 lookup and R2 = SP+4.
                Scheduler.Cycles += FetchCycles(0x020A55E0, 0x2, true);
                uint cmpLhs21 = ctx.R0;
                uint cmpRhs21 = 0U;
                uint cmpRes21 = cmpLhs21 - cmpRhs21;
                ctx.N = (int)cmpRes21 < 0;
                ctx.Z = cmpRes21 == 0U;
                ctx.C = cmpLhs21 >= cmpRhs21;
                ctx.V = (int)((cmpLhs21 ^ cmpRhs21) & (cmpLhs21 ^ cmpRes21)) < 0;
                // A zero status skips the table call and goes to 0x020A561E, which still releases
                // the local block with FUN_020A414C and then sets R0 = 0.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A561E, true);
                    goto __targ_020A561E;
                }
                // Charges the literal load at 0x020A56A8 and reads back the word at SP+8 that the
                // callee may have written.
                Scheduler.Cycles += FetchCycles(0x020A55E0, 0x2, true) + FetchCycles(0x020A5600, 0x3, true);
                Scheduler.Cycles += ReadWordCycles(0x020A56A8);
                ctx.R1 = 167804928U;
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                // 167804928 is 0x0A008000. Shifted left by 10 within 32 bits, only bit 25 remains:
                // 0x02000000. The selector constant is reused here as a single-bit mask.
                uint shifted21 = ctx.R1 << 10;
                // Carry takes bit 22 of the value before the shift, because that is the last bit
                // shifted out by a shift of 10.
                ctx.C = (ctx.R1 & 0x400000U) != 0U;
                ctx.R1 = shifted21;
                uint masked21 = ctx.R1 & ctx.R0;
                ctx.N = (int)masked21 < 0;
                ctx.Z = masked21 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A561E, true);
                    goto __targ_020A561E;
                }
                // The tested bit is set, so the value at SP+8 is turned into a table offset below.
                Scheduler.Cycles += FetchCycles(0x020A5600, 0x7, true);
                // (R0 << 8) >> 5 uses logical shifts: it drops the top 8 bits and multiplies the
                // low 24 bits by 8. Example: R0 = 0x02000005 gives 0x00000500 and then 0x28 = 40,
                // which is entry 5 of 8-byte entries.
                ctx.R0 = ctx.R0 << 8;
                ctx.R4 = ctx.R4 + 44;
                ctx.R0 = ctx.R0 >> 5;
                // R0 = R4 + 44 + offset, the address of the chosen entry in a table that starts 44
                // bytes into the structure R4 now points to.
                ctx.R0 = ctx.R4 + ctx.R0;
                // FUN_020A4174 receives the entry address in R0 and the -1 lookup (R7) in R1.
                uint addLhs21 = ctx.R7;
                uint addRhs21 = 0U;
                uint sum21 = addLhs21 + addRhs21;
                ctx.N = (int)sum21 < 0;
                ctx.Z = sum21 == 0U;
                ctx.C = sum21 < addLhs21;
                ctx.V = (int)((addLhs21 ^ sum21) & (addRhs21 ^ sum21)) < 0;
                ctx.R1 = sum21;
                Scheduler.Cycles += JumpCycles(0x020A4174, true);
                ctx.R14 = 0x020A5615;
                PushActiveCall(0x020A5614);
                Funcs.FUN_020A4174(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5614)) return;
                __resume_22:
                ;
                // The local block at SP+4 is handed to FUN_020A414C on this success path and on
                // both failure paths, so it is always passed there before 0x020A5626.
                Scheduler.Cycles += FetchCycles(0x020A5600, 0x3, true);
                uint addLhs22 = ctx.R6;
                uint addRhs22 = 0U;
                uint sum22 = addLhs22 + addRhs22;
                ctx.N = (int)sum22 < 0;
                ctx.Z = sum22 == 0U;
                ctx.C = sum22 < addLhs22;
                ctx.V = (int)((addLhs22 ^ sum22) & (addRhs22 ^ sum22)) < 0;
                ctx.R0 = sum22;
                Scheduler.Cycles += JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A561B;
                PushActiveCall(0x020A561A);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A561A)) return;
                __resume_23:
                ;
                // R0 = 1 marks success for the test at 0x020A5626.
                Scheduler.Cycles += FetchCycles(0x020A5600, 0x2, true);
                ctx.R0 = 1U;
                Scheduler.Cycles += JumpCycles(0x020A5626, true);
                goto __targ_020A5626;
                __targ_020A561E:;
                __resume_24:
                ;
                // Failure path, reached when FUN_020AC2EC returned 0 or the bit in SP+8 was clear.
                // The local block is passed to FUN_020A414C the same way as on success.
                Scheduler.Cycles += FetchCycles(0x020A5600, 0x1, true) + FetchCycles(0x020A5620, 0x2, true);
                ctx.R0 = ctx.R13 + 4;
                Scheduler.Cycles += JumpCycles(0x020A414C, true);
                ctx.R14 = 0x020A5625;
                PushActiveCall(0x020A5624);
                Funcs.FUN_020A414C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5624)) return;
                __resume_25:
                ;
                // R0 = 0 marks failure, which sends 0x020A5626 to the exit returning -1.
                Scheduler.Cycles += FetchCycles(0x020A5620, 0x1, true);
                ctx.R0 = 0U;
                __targ_020A5626:;
                __resume_26:
                ;
                // Only Z is tested: zero goes to the failure exit at 0x020A567A, anything else
                // takes FUN_020AFFE0(R5, 2) and returns 0.
                Scheduler.Cycles += FetchCycles(0x020A5620, 0x2, true);
                uint test26 = ctx.R0;
                ctx.Z = test26 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A567A, true);
                    goto __targ_020A567A;
                }
                // The flags after this pair come from the adds and the movs as described for the
                // first FUN_020AFFE0 call.
                Scheduler.Cycles += FetchCycles(0x020A5620, 0x4, true);
                uint addLhs26 = ctx.R5;
                uint addRhs26 = 0U;
                uint sum26 = addLhs26 + addRhs26;
                ctx.C = sum26 < addLhs26;
                ctx.V = (int)((addLhs26 ^ sum26) & (addRhs26 ^ sum26)) < 0;
                ctx.R0 = sum26;
                uint mov26 = 2U;
                ctx.N = (int)mov26 < 0;
                ctx.Z = mov26 == 0U;
                ctx.R1 = mov26;
                Scheduler.Cycles += JumpCycles(0x020AFFE0, true);
                ctx.R14 = 0x020A5633;
                PushActiveCall(0x020A5632);
                Funcs.FUN_020AFFE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5632)) return;
                __resume_27:
                ;
                // This exit returns 0. Its pop reloads R2 and R3 from the slots that held the
                // local block.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5620, 0x2, true);
                uint mov27 = 0U;
                ctx.N = (int)mov27 < 0;
                ctx.Z = mov27 == 0U;
                ctx.R0 = mov27;
                uint popSp27 = ctx.R13;
                uint popBase27 = popSp27;
                ctx.R1 = Memory.Read32(popBase27);
                ctx.R2 = Memory.Read32(popBase27 + 4);
                ctx.R3 = Memory.Read32(popBase27 + 8);
                ctx.R4 = Memory.Read32(popBase27 + 12);
                ctx.R5 = Memory.Read32(popBase27 + 16);
                ctx.R6 = Memory.Read32(popBase27 + 20);
                ctx.R7 = Memory.Read32(popBase27 + 24);
                uint popPc27 = Memory.Read32(popBase27 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase27, 8, false);
                ctx.R13 = popSp27 + 32;
                Scheduler.Cycles += JumpCycles(popPc27, (popPc27 & 0x1) != 0);
                if ((popPc27 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc27 & ~(uint)0x1;
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    if ((popPc27 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A5634, popPc27);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc27);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc27 & 1) << 5), 255);
                return;
                __targ_020A5636:;
                __resume_28:
                ;
                // Handler for 134217792. Lookups: R7 = FUN_020B0028(R5, -2), then the -1 result
                // goes into R3.
                Scheduler.Cycles += FetchCycles(0x020A5620, 0x4, true);
                ctx.R0 = ctx.R5;
                uint addLhs28 = ctx.R6;
                uint addRhs28 = 0U;
                uint sum28 = addLhs28 + addRhs28;
                ctx.N = (int)sum28 < 0;
                ctx.Z = sum28 == 0U;
                ctx.C = sum28 < addLhs28;
                ctx.V = (int)((addLhs28 ^ sum28) & (addRhs28 ^ sum28)) < 0;
                ctx.R1 = sum28;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A563F;
                PushActiveCall(0x020A563E);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A563E)) return;
                __resume_29:
                ;
                Scheduler.Cycles += FetchCycles(0x020A5620, 0x1, true) + FetchCycles(0x020A5640, 0x4, true);
                ctx.R7 = ctx.R0;
                ctx.R0 = ctx.R5;
                uint addLhs29 = ctx.R6;
                uint addRhs29 = 1U;
                uint sum29 = addLhs29 + addRhs29;
                ctx.N = (int)sum29 < 0;
                ctx.Z = sum29 == 0U;
                ctx.C = sum29 < addLhs29;
                ctx.V = (int)((addLhs29 ^ sum29) & (addRhs29 ^ sum29)) < 0;
                ctx.R1 = sum29;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5649;
                PushActiveCall(0x020A5648);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5648)) return;
                __resume_30:
                ;
                // R6 is set to 0 and used twice: as the stacked fifth argument at SP and later as
                // the return value.
                Scheduler.Cycles += FetchCycles(0x020A5640, 0x8, true);
                ctx.R3 = ctx.R0;
                ctx.R6 = 0U;
                ctx.R0 = ctx.R5;
                // R1 = R4, the first lookup's result, whose first word was the selector.
                // FUN_020AF654 is called with (R5, R4, -2 result, -1 result, 0 at SP).
                ctx.R1 = ctx.R4;
                uint addLhs30 = ctx.R7;
                uint addRhs30 = 0U;
                uint sum30 = addLhs30 + addRhs30;
                ctx.N = (int)sum30 < 0;
                ctx.Z = sum30 == 0U;
                ctx.C = sum30 < addLhs30;
                ctx.V = (int)((addLhs30 ^ sum30) & (addRhs30 ^ sum30)) < 0;
                ctx.R2 = sum30;
                // This store lands in the saved-R1 slot, like the stacked argument in the
                // 0x020A559C handler.
                Memory.Write32(ctx.R13, ctx.R6);
                Scheduler.Cycles += JumpCycles(0x020AF654, true);
                ctx.R14 = 0x020A5659;
                PushActiveCall(0x020A5658);
                Funcs.FUN_020AF654(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5658)) return;
                __resume_31:
                ;
                // A zero result goes to the failure exit that returns -1; a non-zero result calls
                // FUN_020AFFE0(R5, 2) and returns 0.
                Scheduler.Cycles += FetchCycles(0x020A5640, 0x2, true);
                uint test31 = ctx.R0;
                ctx.Z = test31 == 0U;
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020A567A, true);
                    goto __targ_020A567A;
                }
                // Charges the two remaining instructions in the 0x020A5640 block and the two from
                // 0x020A5660 up to the call.
                Scheduler.Cycles += FetchCycles(0x020A5640, 0x2, true) + FetchCycles(0x020A5660, 0x2, true);
                uint addLhs31 = ctx.R5;
                uint addRhs31 = 0U;
                uint sum31 = addLhs31 + addRhs31;
                ctx.C = sum31 < addLhs31;
                ctx.V = (int)((addLhs31 ^ sum31) & (addRhs31 ^ sum31)) < 0;
                ctx.R0 = sum31;
                uint mov31 = 2U;
                ctx.N = (int)mov31 < 0;
                ctx.Z = mov31 == 0U;
                ctx.R1 = mov31;
                Scheduler.Cycles += JumpCycles(0x020AFFE0, true);
                ctx.R14 = 0x020A5665;
                PushActiveCall(0x020A5664);
                Funcs.FUN_020AFFE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5664)) return;
                __resume_32:
                ;
                // The return value is R6 + 0. R6 was set to 0 before FUN_020AF654 and is
                // callee-saved there, so this returns 0 and sets Z.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5660, 0x2, true);
                uint addLhs32 = ctx.R6;
                uint addRhs32 = 0U;
                uint sum32 = addLhs32 + addRhs32;
                ctx.N = (int)sum32 < 0;
                ctx.Z = sum32 == 0U;
                ctx.C = sum32 < addLhs32;
                ctx.V = (int)((addLhs32 ^ sum32) & (addRhs32 ^ sum32)) < 0;
                ctx.R0 = sum32;
                uint popSp32 = ctx.R13;
                uint popBase32 = popSp32;
                ctx.R1 = Memory.Read32(popBase32);
                ctx.R2 = Memory.Read32(popBase32 + 4);
                ctx.R3 = Memory.Read32(popBase32 + 8);
                ctx.R4 = Memory.Read32(popBase32 + 12);
                ctx.R5 = Memory.Read32(popBase32 + 16);
                ctx.R6 = Memory.Read32(popBase32 + 20);
                ctx.R7 = Memory.Read32(popBase32 + 24);
                uint popPc32 = Memory.Read32(popBase32 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase32, 8, false);
                ctx.R13 = popSp32 + 32;
                Scheduler.Cycles += JumpCycles(popPc32, (popPc32 & 0x1) != 0);
                if ((popPc32 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc32 & ~(uint)0x1;
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    if ((popPc32 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A5666, popPc32);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc32);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc32 & 1) << 5), 255);
                return;
                __targ_020A5668:;
                __resume_33:
                ;
                // Default handler for any selector that is not one of the four constants:
                // FUN_020AFFE0(R5, 2) is called first, then FUN_020A5B64(R5, literal at
                // 0x020A56AC).
                Scheduler.Cycles += FetchCycles(0x020A5660, 0x4, true);
                uint addLhs33 = ctx.R5;
                uint addRhs33 = 0U;
                uint sum33 = addLhs33 + addRhs33;
                ctx.C = sum33 < addLhs33;
                ctx.V = (int)((addLhs33 ^ sum33) & (addRhs33 ^ sum33)) < 0;
                ctx.R0 = sum33;
                uint mov33 = 2U;
                ctx.N = (int)mov33 < 0;
                ctx.Z = mov33 == 0U;
                ctx.R1 = mov33;
                Scheduler.Cycles += JumpCycles(0x020AFFE0, true);
                ctx.R14 = 0x020A5671;
                PushActiveCall(0x020A5670);
                Funcs.FUN_020AFFE0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5670)) return;
                __resume_34:
                ;
                // Same shape as the early exit at the start, but with a different literal and with
                // FUN_020AFFE0 called first. The routine returns whatever R0 FUN_020A5B64 leaves.
                Scheduler.Cycles += FetchCycles(0x020A5660, 0x4, true);
                Scheduler.Cycles += ReadWordCycles(0x020A56AC);
                ctx.R1 = 34639299U;
                uint addLhs34 = ctx.R5;
                uint addRhs34 = 0U;
                uint sum34 = addLhs34 + addRhs34;
                ctx.N = (int)sum34 < 0;
                ctx.Z = sum34 == 0U;
                ctx.C = sum34 < addLhs34;
                ctx.V = (int)((addLhs34 ^ sum34) & (addRhs34 ^ sum34)) < 0;
                ctx.R0 = sum34;
                Scheduler.Cycles += JumpCycles(0x020A5B64, true);
                ctx.R14 = 0x020A5679;
                PushActiveCall(0x020A5678);
                Funcs.FUN_020A5B64(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5678)) return;
                __resume_35:
                ;
                // The extra cycle is the pop's internal cycle, charged the same way at every exit.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5660, 0x1, true);
                uint popSp35 = ctx.R13;
                uint popBase35 = popSp35;
                ctx.R1 = Memory.Read32(popBase35);
                ctx.R2 = Memory.Read32(popBase35 + 4);
                ctx.R3 = Memory.Read32(popBase35 + 8);
                ctx.R4 = Memory.Read32(popBase35 + 12);
                ctx.R5 = Memory.Read32(popBase35 + 16);
                ctx.R6 = Memory.Read32(popBase35 + 20);
                ctx.R7 = Memory.Read32(popBase35 + 24);
                uint popPc35 = Memory.Read32(popBase35 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase35, 8, false);
                ctx.R13 = popSp35 + 32;
                Scheduler.Cycles += JumpCycles(popPc35, (popPc35 & 0x1) != 0);
                // A target inside the routine without a label is reported at pop site 0x020A5678.
                if ((popPc35 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc35 & ~(uint)0x1;
                    if (target <= 0x020A5574)
                    {
                        switch (target)
                        {
                            case 0x020A552C: goto __targ_020A552C;
                            case 0x020A5530: goto __targ_020A5530;
                            case 0x020A5550: goto __targ_020A5550;
                            case 0x020A5562: goto __targ_020A5562;
                            case 0x020A556C: goto __targ_020A556C;
                            case 0x020A5574: goto __targ_020A5574;
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    if ((popPc35 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A5678, popPc35);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc35);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc35 & 1) << 5), 255);
                return;
                __targ_020A567A:;
                __resume_36:
                ;
                // Failure exit, reached from 0x020A5626 with R0 = 0 or from a zero FUN_020AF654
                // result. It sets up its own -2 in R4 because R6 may no longer hold -2 on these
                // paths.
                Scheduler.Cycles += FetchCycles(0x020A5660, 0x3, true) + FetchCycles(0x020A5680, 0x3, true);
                // R4 = ~1 = 0xFFFFFFFE (-2), used once as the lookup argument and once more, plus
                // 1, as the return value.
                ctx.R4 = 1U;
                ctx.R4 = ~ctx.R4;
                ctx.R0 = ctx.R5;
                uint addLhs36 = ctx.R4;
                uint addRhs36 = 0U;
                uint sum36 = addLhs36 + addRhs36;
                ctx.N = (int)sum36 < 0;
                ctx.Z = sum36 == 0U;
                ctx.C = sum36 < addLhs36;
                ctx.V = (int)((addLhs36 ^ sum36) & (addRhs36 ^ sum36)) < 0;
                ctx.R1 = sum36;
                Scheduler.Cycles += JumpCycles(0x020B0028, true);
                ctx.R14 = 0x020A5687;
                PushActiveCall(0x020A5686);
                Funcs.FUN_020B0028(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A5686)) return;
                __resume_37:
                ;
                // FUN_020B3200 receives R0 = R5 and R1 = the result of FUN_020B0028(R5, -2).
                Scheduler.Cycles += FetchCycles(0x020A5680, 0x4, true);
                ctx.R1 = ctx.R0;
                uint addLhs37 = ctx.R5;
                uint addRhs37 = 0U;
                uint sum37 = addLhs37 + addRhs37;
                ctx.N = (int)sum37 < 0;
                ctx.Z = sum37 == 0U;
                ctx.C = sum37 < addLhs37;
                ctx.V = (int)((addLhs37 ^ sum37) & (addRhs37 ^ sum37)) < 0;
                ctx.R0 = sum37;
                Scheduler.Cycles += JumpCycles(0x020B3200, true);
                ctx.R14 = 0x020A568F;
                PushActiveCall(0x020A568E);
                Funcs.FUN_020B3200(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020A568E)) return;
                __resume_38:
                ;
                // R0 = R4 + 1 = 0xFFFFFFFF (-1): N is set and there is no carry. This add has to
                // come before the pop, because the pop reloads R4 with the caller's value.
                Scheduler.Cycles += 1 + FetchCycles(0x020A5680, 0x2, true);
                uint addLhs38 = ctx.R4;
                uint addRhs38 = 1U;
                uint sum38 = addLhs38 + addRhs38;
                ctx.N = (int)sum38 < 0;
                ctx.Z = sum38 == 0U;
                ctx.C = sum38 < addLhs38;
                ctx.V = (int)((addLhs38 ^ sum38) & (addRhs38 ^ sum38)) < 0;
                ctx.R0 = sum38;
                // The pop leaves R0 at -1, so this exit returns -1.
                uint popSp38 = ctx.R13;
                uint popBase38 = popSp38;
                ctx.R1 = Memory.Read32(popBase38);
                ctx.R2 = Memory.Read32(popBase38 + 4);
                ctx.R3 = Memory.Read32(popBase38 + 8);
                ctx.R4 = Memory.Read32(popBase38 + 12);
                ctx.R5 = Memory.Read32(popBase38 + 16);
                ctx.R6 = Memory.Read32(popBase38 + 20);
                ctx.R7 = Memory.Read32(popBase38 + 24);
                uint popPc38 = Memory.Read32(popBase38 + 28);
                Scheduler.Cycles -= SequentialSaving(popBase38, 8, false);
                ctx.R13 = popSp38 + 32;
                Scheduler.Cycles += JumpCycles(popPc38, (popPc38 & 0x1) != 0);
                if ((popPc38 & ~(uint)0x1) != __returnAddress)
                {
                    target = popPc38 & ~(uint)0x1;
                    // This exit splits the lowest range once more, at 0x020A5550. The labels it
                    // reaches and the behaviour on unmatched addresses are the same as at the
                    // other exits.
                    if (target <= 0x020A5574)
                    {
                        if (target <= 0x020A5550)
                        {
                            switch (target)
                            {
                                case 0x020A552C: goto __targ_020A552C;
                                case 0x020A5530: goto __targ_020A5530;
                                case 0x020A5550: goto __targ_020A5550;
                            }
                        }
                        else
                        {
                            switch (target)
                            {
                                case 0x020A5562: goto __targ_020A5562;
                                case 0x020A556C: goto __targ_020A556C;
                                case 0x020A5574: goto __targ_020A5574;
                            }
                        }
                    }
                    else if (target <= 0x020A561E)
                    {
                        switch (target)
                        {
                            case 0x020A559C: goto __targ_020A559C;
                            case 0x020A55CE: goto __targ_020A55CE;
                            case 0x020A561E: goto __targ_020A561E;
                        }
                    }
                    else if (target <= 0x020A5636)
                    {
                        switch (target)
                        {
                            case 0x020A5626: goto __targ_020A5626;
                            case 0x020A5636: goto __targ_020A5636;
                        }
                    }
                    else
                    {
                        switch (target)
                        {
                            case 0x020A5668: goto __targ_020A5668;
                            case 0x020A567A: goto __targ_020A567A;
                        }
                    }
                    // A target inside the routine without a label is reported at pop site
                    // 0x020A5690.
                    if ((popPc38 & ~(uint)0x1) - 0x020A551A < 406) throw JumpError("FUN_020A5518", 0x020A5690, popPc38);
                    savedLr = ctx.R14;
                    IndirectJump(ctx, popPc38);
                    TailJump(ctx, savedLr, __returnAddress);
                }
                // The normal return from this last exit falls off the end of the method, so no
                // explicit return is needed.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((popPc38 & 1) << 5), 255);
            }
        }
    }
}
