/*
 * Three Thumb routines that share one RecompContext for registers and flags and a global Cycles
 * counter. FUN_020716DC gets a value from FUN_0207175C, passes it through FUN_020BFEDC when
 * nonzero, then calls FUN_020C0198, FUN_02071728 (which appends it to the list whose header sits
 * at its first argument +0x10) and FUN_020717CC, and returns it. Each routine has the same frame:
 * a resume dispatch, fetch-cycle accounting with an event check, a register push modelled with
 * Write32, calls wrapped in PushActiveCall/PopActiveCall with an unwinding check, and a pop whose
 * return address picks a plain return, an internal jump, a JumpError or an indirect jump.
 */
using LibRecomp;
using NTRModern;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes R0 (a structure with a list header at +0x10 and a word at +0xc), R1, R2 and R3. It
        /// returns in R0 the result of FUN_0207175C, replaced by FUN_020BFEDC's result when the
        /// first was nonzero.
        /// </summary>
        public static void FUN_020716DC(RecompContext ctx)
        {
            NoteEntry(0x20716DC);
            // This is the caller's return address with the Thumb bit cleared; the epilogue
            // compares the popped address with it to tell a plain return from a jump elsewhere.
            uint resumeLoc = ctx.R14 & ~1U;
            // While a resume is pending, the first return point that TakePendingResume accepts
            // picks the label just after the matching call, so the prologue and all steps before
            // that call are skipped.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x20716EE))
                {
                    goto LAB_020716EE;
                }
                else if (TakePendingResume(0x20716F8))
                {
                    goto LAB_020716F8;
                }
                else if (TakePendingResume(0x20716FA))
                {
                    goto LAB_020716FA;
                }
                else if (TakePendingResume(0x207170C))
                {
                    goto LAB_0207170C;
                }
                else if (TakePendingResume(0x2071718))
                {
                    goto LAB_02071718;
                }
                else if (TakePendingResume(0x2071724))
                {
                    goto LAB_02071724;
                }
            }
            // Fetch costs for the block are added first, so the event check sees them; once Cycles
            // reaches NextEvent, HandleEvents runs before the body.
            Cycles += FetchCycles(0x20716C0, 2, true);
            Cycles += FetchCycles(0x20716E0, 7, true);
            NoteBlock(ctx, 0x20716DC);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x20716DC);
            }
            // Models push {r1-r7, lr}: eight words from R13-0x20 upward, R1 lowest and R14 at
            // +0x1c, the same order the epilogue reads them back.
            uint reserv0 = ctx.R13;
            uint stackStart = reserv0 - 0x20;
            Write32(stackStart, ctx.R1);
            Write32(stackStart + 0x4, ctx.R2);
            Write32(stackStart + 0x8, ctx.R3);
            Write32(stackStart + 0xc, ctx.R4);
            Write32(stackStart + 0x10, ctx.R5);
            Write32(stackStart + 0x14, ctx.R6);
            Write32(stackStart + 0x18, ctx.R7);
            Write32(stackStart + 0x1c, ctx.R14);
            Cycles -= SequentialSaving(stackStart, 8, true);
            ctx.R13 = reserv0 - 0x20;
            // The first two arguments move into R5 and R6, which the calls are expected to keep;
            // R0 and R1 are then zeroed as the arguments to FUN_0207175C.
            ctx.R5 = ctx.R0;
            ctx.R6 = ctx.R1;
            ctx.R0 = 0;
            ctx.R1 = 0;
            // Adding zero copies R2 into R7 and sets flags: N and Z follow the value, while C and
            // V always end false because nothing can carry or overflow.
            uint lhs00 = ctx.R2;
            uint rhs00 = 0x0;
            uint result00 = lhs00 + rhs00;
            ctx.N = (int)result00 < 0;
            ctx.Z = result00 == 0;
            ctx.C = result00 < lhs00;
            ctx.V = ((int)((lhs00 ^ result00) & (rhs00 ^ result00)) < 0);
            ctx.R7 = result00;
            // R3 is written back into its own pushed slot at sp+8 and reloaded from there before
            // FUN_020C0198, because the calls in between may change R3.
            Write32(ctx.R13 + 0x8, ctx.R3);
            Cycles += JumpCycles(0x207175C, true);
            // R14 carries the return address with bit 0 set for Thumb state, while PushActiveCall
            // records the same address without it; that address is the resume point checked after
            // the call.
            ctx.R14 = 0x20716EF;
            PushActiveCall(0x20716EE);
            Funcs.FUN_0207175C(ctx);
            PopActiveCall();
            // During an unwind that does not resume here at 0x20716EE, the function returns at
            // once and leaves the unwind to outer frames.
            if (IsUnwinding && !TryResumeAt(0x20716EE))
            {
                return;
            }
        LAB_020716EE:
            Cycles += FetchCycles(0x20716E0, 2, true);
            // R4 takes FUN_0207175C's result. When it is zero, the branch skips FUN_020BFEDC and
            // R4 stays zero for the rest of the body.
            uint lhs01 = ctx.R0;
            uint rhs01 = 0x0;
            uint result01 = lhs01 + rhs01;
            ctx.Z = result01 == 0;
            ctx.C = result01 < lhs01;
            ctx.V = ((int)((lhs01 ^ result01) & (rhs01 ^ result01)) < 0);
            ctx.R4 = result01;
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x20716FA, true);
                goto LAB_020716FA;
            }
            Cycles += FetchCycles(0x20716E0, 3, true);
            // movs sets R1 to zero as the second argument, and R0 is still the first call's
            // result.
            uint narrow00 = 0x0;
            ctx.N = (int)narrow00 < 0;
            ctx.Z = narrow00 == 0;
            ctx.R1 = narrow00;
            Cycles += JumpCycles(0x20BFEDC, true);
            ctx.R14 = 0x20716F9;
            PushActiveCall(0x20716F8);
            Funcs.FUN_020BFEDC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x20716F8))
            {
                return;
            }
        LAB_020716F8:
            Cycles += FetchCycles(0x20716E0, 1, true);
            // Only the nonzero path reaches this line, where R4 becomes FUN_020BFEDC's return
            // value.
            ctx.R4 = ctx.R0;
        LAB_020716FA:
            Cycles += FetchCycles(0x20716E0, 3, true);
            Cycles += FetchCycles(0x2071700, 6, true);
            // The pushed R1 and R2 slots at sp and sp+4 are overwritten with zero as two stack
            // arguments for FUN_020C0198, so the epilogue later reloads R1 and R2 as zero. R0
            // through R3 become R4 and the original R1, R2 and R3.
            ctx.R0 = 0;
            Write32(ctx.R13, ctx.R0);
            Write32(ctx.R13 + 0x4, ctx.R0);
            ctx.R3 = Word(ctx.R13 + 0x8);
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R6;
            uint lhs02 = ctx.R7;
            uint rhs02 = 0x0;
            uint result02 = lhs02 + rhs02;
            ctx.N = (int)result02 < 0;
            ctx.Z = result02 == 0;
            ctx.C = result02 < lhs02;
            ctx.V = ((int)((lhs02 ^ result02) & (rhs02 ^ result02)) < 0);
            ctx.R2 = result02;
            Cycles += JumpCycles(0x20C0198, true);
            ctx.R14 = 0x207170D;
            PushActiveCall(0x207170C);
            Funcs.FUN_020C0198(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207170C))
            {
                return;
            }
        LAB_0207170C:
            Cycles += FetchCycles(0x2071700, 6, true);
            // The arguments for FUN_02071728 are R0 = R4, R1 = the original first argument + 0x10
            // and R2 = the word at the original first argument + 0xc. For a first argument of
            // 0x02100000, R1 becomes 0x02100010.
            ctx.R1 = ctx.R5;
            ctx.R2 = Word(ctx.R5 + 0xc);
            ctx.R0 = ctx.R4;
            uint lhs03 = ctx.R1;
            uint rhs03 = 0x10;
            uint result03 = lhs03 + rhs03;
            ctx.N = (int)result03 < 0;
            ctx.Z = result03 == 0;
            ctx.C = result03 < lhs03;
            ctx.V = ((int)((lhs03 ^ result03) & (rhs03 ^ result03)) < 0);
            ctx.R1 = result03;
            Cycles += JumpCycles(0x2071728, true);
            ctx.R14 = 0x2071719;
            PushActiveCall(0x2071718);
            Funcs.FUN_02071728(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2071718))
            {
                return;
            }
        LAB_02071718:
            Cycles += FetchCycles(0x2071700, 4, true);
            Cycles += FetchCycles(0x2071720, 2, true);
            // The arguments for FUN_020717CC are the original first argument, the value in R4 and
            // the original R1.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint lhs04 = ctx.R6;
            uint rhs04 = 0x0;
            uint result04 = lhs04 + rhs04;
            ctx.N = (int)result04 < 0;
            ctx.Z = result04 == 0;
            ctx.C = result04 < lhs04;
            ctx.V = ((int)((lhs04 ^ result04) & (rhs04 ^ result04)) < 0);
            ctx.R2 = result04;
            // The value in R4 is stored into its own field at +0x28 before the call.
            Write32(ctx.R4 + 0x28, ctx.R4);
            Cycles += JumpCycles(0x20717CC, true);
            ctx.R14 = 0x2071725;
            PushActiveCall(0x2071724);
            Funcs.FUN_020717CC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2071724))
            {
                return;
            }
        LAB_02071724:
            Cycles += 1 + FetchCycles(0x2071720, 2, true);
            // R4 is copied into R0 as the return value, then R1-R7 and the return address are
            // popped from the frame built at entry.
            uint lhs05 = ctx.R4;
            uint rhs05 = 0x0;
            uint result05 = lhs05 + rhs05;
            ctx.N = (int)result05 < 0;
            ctx.Z = result05 == 0;
            ctx.C = result05 < lhs05;
            ctx.V = ((int)((lhs05 ^ result05) & (rhs05 ^ result05)) < 0);
            ctx.R0 = result05;
            uint reserv1 = ctx.R13;
            uint savedRegisterBase = reserv1;
            ctx.R1 = Read32(savedRegisterBase);
            ctx.R2 = Read32(savedRegisterBase + 0x4);
            ctx.R3 = Read32(savedRegisterBase + 0x8);
            ctx.R4 = Read32(savedRegisterBase + 0xc);
            ctx.R5 = Read32(savedRegisterBase + 0x10);
            ctx.R6 = Read32(savedRegisterBase + 0x14);
            ctx.R7 = Read32(savedRegisterBase + 0x18);
            uint address = Read32(savedRegisterBase + 0x1c);
            Cycles -= SequentialSaving(savedRegisterBase, 8, false);
            ctx.R13 = reserv1 + 0x20;
            Cycles += JumpCycles(address, (address & 1) != 0);
            // A popped address other than the caller's is handled here. 0x20716FA re-enters the
            // body. Any other address from 0x20716DE to 0x2071727 throws JumpError, because the
            // unsigned subtraction maps it below 0x4a (0x20716F0 gives 0x12), while lower
            // addresses wrap high (0x20716D0 gives 0xFFFFFFF2). All other addresses go to
            // IndirectJump and then TailJump, using the R14 captured before the jump.
            if ((address & ~1U) != resumeLoc)
            {
                if ((address & ~1U) == 0x20716FA)
                {
                    goto LAB_020716FA;
                }
                else if ((address & ~1U) - 0x20716DE < 0x4aU)
                {
                    throw JumpError("FUN_020716DC", 0x2071726, address);
                }
                uint returnAddress = ctx.R14;
                IndirectJump(ctx, address);
                TailJump(ctx, returnAddress, resumeLoc);
            }
            // CPSR bit 5 (mask 0xffffffdf clears it) is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((address & 1U) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Appends the node in R0 to the end of a doubly linked list whose header is R1. The header
        /// holds the first node at +4, the last at +8 and the count at +0xc. In the node, +4 points
        /// back at the header, +8 at the previous node and +0xc at the next, and +0x10 receives R2.
        /// R0 returns the new count.
        /// </summary>
        public static void FUN_02071728(RecompContext ctx)
        {
            NoteEntry(0x2071728);
            uint resumeLoc = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2071734))
                {
                    goto LAB_02071734;
                }
                else if (TakePendingResume(0x207174A))
                {
                    goto LAB_0207174A;
                }
                else if (TakePendingResume(0x2071754))
                {
                    goto LAB_02071754;
                }
            }
            // The fetch cost is added before the event check, and HandleEvents runs first once
            // Cycles reaches NextEvent.
            Cycles += FetchCycles(0x2071720, 6, true);
            NoteBlock(ctx, 0x2071728);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x2071728);
            }
            // Models push {r3, r4, r5, lr}: four words from R13-0x10, popped back in the same
            // order at exit.
            uint reserv2 = ctx.R13;
            uint stackStart1 = reserv2 - 0x10;
            Write32(stackStart1, ctx.R3);
            Write32(stackStart1 + 0x4, ctx.R4);
            Write32(stackStart1 + 0x8, ctx.R5);
            Write32(stackStart1 + 0xc, ctx.R14);
            Cycles -= SequentialSaving(stackStart1, 4, true);
            ctx.R13 = reserv2 - 0x10;
            // The node is kept in R5 and the header in R4. The adds of zero leaves C and V false.
            ctx.R5 = ctx.R0;
            uint lhs10 = ctx.R1;
            uint rhs10 = 0x0;
            uint result10 = lhs10 + rhs10;
            ctx.N = (int)result10 < 0;
            ctx.Z = result10 == 0;
            ctx.C = result10 < lhs10;
            ctx.V = ((int)((lhs10 ^ result10) & (rhs10 ^ result10)) < 0);
            ctx.R4 = result10;
            // R2 lands at node +0x10 before FUN_0203BF84, which is called with R0 through R3 as
            // this function received them.
            Write32(ctx.R5 + 0x10, ctx.R2);
            Cycles += JumpCycles(0x203BF84, true);
            ctx.R14 = 0x2071735;
            PushActiveCall(0x2071734);
            Funcs.FUN_0203BF84(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2071734))
            {
                return;
            }
        LAB_02071734:
            Cycles += FetchCycles(0x2071720, 4, true);
            Write32(ctx.R5 + 0x4, ctx.R4);
            // The header's last node is read here; zero means the list is empty.
            ctx.R0 = Word(ctx.R4 + 0x8);
            uint lhs11 = ctx.R0;
            ctx.Z = lhs11 == 0;
            // Both paths clear node +0xc, so the appended node always ends the list with no next.
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x207174A, true);
            }
            else
            {
                Cycles += FetchCycles(0x2071720, 2, true);
                Cycles += FetchCycles(0x2071740, 5, true);
                // For a non-empty list, the old last node's next (+0xc) points at the new node and
                // the new node's previous (+8) is the old last. The header's last then becomes the
                // new node, and the header's first is left untouched.
                Write32(ctx.R0 + 0xc, ctx.R5);
                ctx.R0 = Word(ctx.R4 + 0x8);
                Write32(ctx.R5 + 0x8, ctx.R0);
                ctx.R0 = 0;
                Write32(ctx.R5 + 0xc, ctx.R0);
                Write32(ctx.R4 + 0x8, ctx.R5);
                Cycles += JumpCycles(0x2071754, true);
                goto LAB_02071754;
            }
        LAB_0207174A:
            Cycles += FetchCycles(0x2071740, 5, true);
            // For an empty list, the node becomes both the first and the last, with previous and
            // next set to zero.
            Write32(ctx.R4 + 0x8, ctx.R5);
            Write32(ctx.R4 + 0x4, ctx.R5);
            ctx.R0 = 0;
            Write32(ctx.R5 + 0xc, ctx.R0);
            Write32(ctx.R5 + 0x8, ctx.R0);
        LAB_02071754:
            Cycles += 1 + FetchCycles(0x2071740, 4, true);
            // The header count at +0xc is incremented and the result stays in R0 as the return
            // value; a count of 2 is stored back as 3.
            ctx.R0 = Word(ctx.R4 + 0xc);
            uint rhs12 = 0x1;
            uint result12 = ctx.R0 + rhs12;
            ctx.N = (int)result12 < 0;
            ctx.Z = result12 == 0;
            ctx.C = result12 < ctx.R0;
            ctx.V = ((int)((ctx.R0 ^ result12) & (rhs12 ^ result12)) < 0);
            ctx.R0 = result12;
            Write32(ctx.R4 + 0xc, ctx.R0);
            uint reserv3 = ctx.R13;
            uint savedRegisterBase1 = reserv3;
            ctx.R3 = Read32(savedRegisterBase1);
            ctx.R4 = Read32(savedRegisterBase1 + 0x4);
            ctx.R5 = Read32(savedRegisterBase1 + 0x8);
            uint address1 = Read32(savedRegisterBase1 + 0xc);
            Cycles -= SequentialSaving(savedRegisterBase1, 4, false);
            ctx.R13 = reserv3 + 0x10;
            Cycles += JumpCycles(address1, (address1 & 1) != 0);
            // Internal targets 0x207174A and 0x2071754 re-enter the body. Other addresses from
            // 0x207172A to 0x207175B throw JumpError, since the unsigned difference falls below
            // 0x32. Anything else becomes an indirect jump followed by TailJump.
            if ((address1 & ~1U) != resumeLoc)
            {
                uint address1_1 = address1 & ~1U;
                if (address1_1 == 0x207174A)
                {
                    goto LAB_0207174A;
                }
                else if (address1_1 == 0x2071754)
                {
                    goto LAB_02071754;
                }
                else if (address1_1 - 0x207172A < 0x32U)
                {
                    throw JumpError("FUN_02071728", 0x207175A, address1);
                }
                uint returnAddress1 = ctx.R14;
                IndirectJump(ctx, address1);
                TailJump(ctx, returnAddress1, resumeLoc);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((address1 & 1U) << 5), 0xff);
            return;
        }
        /// <summary>
        /// Calls FUN_02026998 with 488 when R1 is zero and with -488 otherwise. Its result is
        /// passed to FUN_02026E04, then 488 and 1 are written to the first two words at the address
        /// FUN_02026E04 returns. R0 returns FUN_02026998's result.
        /// </summary>
        public static void FUN_0207175C(RecompContext ctx)
        {
            NoteEntry(0x207175C);
            uint resumeLoc = ctx.R14 & ~1U;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2071766))
                {
                    goto LAB_02071766;
                }
                else if (TakePendingResume(0x207176A))
                {
                    goto LAB_0207176A;
                }
                else if (TakePendingResume(0x207176E))
                {
                    goto LAB_0207176E;
                }
                else if (TakePendingResume(0x2071774))
                {
                    goto LAB_02071774;
                }
            }
            Cycles += FetchCycles(0x2071740, 2, true);
            Cycles += FetchCycles(0x2071760, 1, true);
            NoteBlock(ctx, 0x207175C);
            if (Cycles >= NextEvent)
            {
                HandleEvents(ctx, 0x207175C);
            }
            // Models push {r4, lr}: two words at R13-8, popped back at exit.
            uint stackStart = ctx.R13 - 0x8;
            Write32(stackStart, ctx.R4);
            Write32(stackStart + 0x4, ctx.R14);
            Cycles -= SequentialSaving(stackStart, 2, true);
            ctx.R13 -= 0x8;
            // This compares R1 with zero, and only Z chooses the branch. C ends true and V false,
            // because zero is subtracted.
            uint lhs20 = ctx.R1;
            uint rhs20 = 0x0;
            uint result20 = lhs20 - rhs20;
            ctx.N = (int)result20 < 0;
            ctx.Z = result20 == 0;
            ctx.C = lhs20 >= rhs20;
            ctx.V = ((int)((lhs20 ^ rhs20) & (lhs20 ^ result20)) < 0);
            if (ctx.Z)
            {
                Cycles += JumpCycles(0x2071766, true);
            }
            else
            {
                Cycles += FetchCycles(0x2071760, 2, true);
                // R0 is loaded from a literal word at 0x2071784, charged as a word read;
                // 0xfffffe18 read as a signed value is -488.
                Cycles += ReadWordCycles(0x2071784);
                ctx.R0 = 0xfffffe18;
                Cycles += JumpCycles(0x207176A, true);
                goto LAB_0207176A;
            }
        LAB_02071766:
            Cycles += FetchCycles(0x2071760, 2, true);
            // movs #0x7a followed by lsls #2 gives 0x1E8 = 488. C takes bit 30 of 0x7a, the last
            // bit shifted out, which is 0.
            ctx.R0 = 0x7a;
            uint result21 = ctx.R0 << 2;
            ctx.N = (int)result21 < 0;
            ctx.Z = result21 == 0;
            ctx.C = (ctx.R0 & (1U << 30)) != 0;
            ctx.R0 = result21;
        LAB_0207176A:
            Cycles += FetchCycles(0x2071760, 2, true);
            Cycles += JumpCycles(0x2026998, true);
            ctx.R14 = 0x207176F;
            PushActiveCall(0x207176E);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x207176E))
            {
                return;
            }
        LAB_0207176E:
            Cycles += FetchCycles(0x2071760, 3, true);
            // R4 keeps FUN_02026998's result as the return value, and R0 passes the same value
            // unchanged to FUN_02026E04.
            uint lhs22 = ctx.R0;
            uint rhs22 = 0x0;
            uint result22 = lhs22 + rhs22;
            ctx.N = (int)result22 < 0;
            ctx.Z = result22 == 0;
            ctx.C = result22 < lhs22;
            ctx.V = ((int)((lhs22 ^ result22) & (rhs22 ^ result22)) < 0);
            ctx.R4 = result22;
            Cycles += JumpCycles(0x2026E04, true);
            ctx.R14 = 0x2071775;
            PushActiveCall(0x2071774);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2071774))
            {
                return;
            }
        LAB_02071774:
            Cycles += 1 + FetchCycles(0x2071760, 6, true) + FetchCycles(0x2071780, 1, true);
            // 488 is rebuilt as 0x7a << 2 and stored at the address FUN_02026E04 returned, and 1
            // is stored in the following word.
            ctx.R1 = 0x7a;
            ctx.R1 = ctx.R1 << 2;
            Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1;
            Write32(ctx.R0 + 0x4, ctx.R1);
            uint lhs23 = ctx.R4;
            uint rhs23 = 0x0;
            uint result23 = lhs23 + rhs23;
            ctx.N = (int)result23 < 0;
            ctx.Z = result23 == 0;
            ctx.C = result23 < lhs23;
            ctx.V = ((int)((lhs23 ^ result23) & (rhs23 ^ result23)) < 0);
            ctx.R0 = result23;
            uint reserv4 = ctx.R13;
            uint savedRegisterBase2 = reserv4;
            ctx.R4 = Read32(savedRegisterBase2);
            uint address2 = Read32(savedRegisterBase2 + 0x4);
            Cycles -= SequentialSaving(savedRegisterBase2, 2, false);
            ctx.R13 = reserv4 + 0x8;
            Cycles += JumpCycles(address2, (address2 & 1) != 0);
            // Re-entry targets 0x2071766 and 0x207176A jump back into the body. Other addresses
            // from 0x207175E to 0x2071787 throw JumpError, since the unsigned difference falls
            // below 0x2a. Anything else goes to IndirectJump and then TailJump.
            if ((address2 & ~1U) != resumeLoc)
            {
                switch (address2 & ~1U)
                {
                    case 0x2071766:
                        goto LAB_02071766;
                    case 0x207176A:
                        goto LAB_0207176A;
                }
                if ((address2 & ~1U) - 0x207175E < 0x2aU)
                {
                    throw JumpError("FUN_0207175C", 0x2071780, address2);
                }
                uint returnAddress2 = ctx.R14;
                IndirectJump(ctx, address2);
                TailJump(ctx, returnAddress2, resumeLoc);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xffffffdfu) | ((address2 & 1U) << 5), 0xff);
            return;
        }
    }
}
