/*
 * Emulates one Thumb routine of the ARM9 guest at 0x0207E408 on a RecompContext. It saves r2–r6
 * and LR on the guest stack, stores the byte 1 at offset 3 of the fixed address 0x021A47F0, and
 * calls FUN_020C9EE4 with r0 = 0x19 and r1 = 0. A nonzero result leads to FUN_0205CEA8 and a store
 * of 0xC8 at offset 0x50. A zero result dispatches on the entry r0 (kept in r4) through a halfword
 * offset table in guest memory, and most cases call one helper with fixed arguments before
 * returning. Every exit pops the frame and compares the popped address with the entry LR;
 * Scheduler.Cycles is charged along the way, and the Recomp resume calls let an unwind re-enter at
 * a call's return site.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using M = NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from ARM9 address 0x0207E408.
        /// </summary>
        public static void FUN_0207E408(RecompContext ctx)
        {
            // Records entry into this routine before the resume check, so it happens on resumed
            // entries as well as fresh ones.
            Recomp.NoteEntry(0x0207E408u);
            // Entry LR with bit 0 cleared, e.g. 0x02001235 becomes 0x02001234. Each pop below
            // compares its popped address against this to tell a normal return from a jump
            // elsewhere. It must be captured here because every call below overwrites ctx.R14.
            uint __rtnMask = ctx.R14 & 0xFFFFFFFEu;
            // Assigned on each pop path before control reaches __epilogue, where its bit 0 chooses
            // the Thumb state.
            uint __rtnAddr;
            // When a resume is pending, the first listed address that TakePendingResume accepts
            // jumps straight to its label. The list holds every call return site and every branch
            // or table target. Jumping in skips the push below, so the six-word frame must already
            // be on the guest stack for the later pop to restore the right registers.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0207E41Cu)) goto L_0207E41C;
                if (Recomp.TakePendingResume(0x0207E428u)) goto L_0207E428;
                if (Recomp.TakePendingResume(0x0207E42Eu)) goto L_0207E42E;
                if (Recomp.TakePendingResume(0x0207E450u)) goto L_0207E450;
                if (Recomp.TakePendingResume(0x0207E458u)) goto L_0207E458;
                if (Recomp.TakePendingResume(0x0207E45Au)) goto L_0207E45A;
                if (Recomp.TakePendingResume(0x0207E462u)) goto L_0207E462;
                if (Recomp.TakePendingResume(0x0207E464u)) goto L_0207E464;
                if (Recomp.TakePendingResume(0x0207E472u)) goto L_0207E472;
                if (Recomp.TakePendingResume(0x0207E47Cu)) goto L_0207E47C;
                if (Recomp.TakePendingResume(0x0207E47Eu)) goto L_0207E47E;
                if (Recomp.TakePendingResume(0x0207E484u)) goto L_0207E484;
                if (Recomp.TakePendingResume(0x0207E486u)) goto L_0207E486;
                if (Recomp.TakePendingResume(0x0207E48Eu)) goto L_0207E48E;
                if (Recomp.TakePendingResume(0x0207E490u)) goto L_0207E490;
                if (Recomp.TakePendingResume(0x0207E496u)) goto L_0207E496;
                if (Recomp.TakePendingResume(0x0207E498u)) goto L_0207E498;
                if (Recomp.TakePendingResume(0x0207E4A0u)) goto L_0207E4A0;
                if (Recomp.TakePendingResume(0x0207E4A2u)) goto L_0207E4A2;
                if (Recomp.TakePendingResume(0x0207E4AAu)) goto L_0207E4AA;
                if (Recomp.TakePendingResume(0x0207E4ACu)) goto L_0207E4AC;
                if (Recomp.TakePendingResume(0x0207E4B2u)) goto L_0207E4B2;
                if (Recomp.TakePendingResume(0x0207E4B4u)) goto L_0207E4B4;
            }
            // Charges the entry block's fetch cost. The event check that follows exists only here,
            // so resumed entries, which jump past it, do not service events on the way in.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E400u, 10, thumb: true);
            Recomp.NoteBlock(ctx, 0x0207E408u);
            // Pending scheduler events are handled once the cycle counter reaches NextEvent,
            // before any guest register or memory is changed.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0207E408u);
            }
            // The frame is 0x18 bytes, six words, laid out from low to high address as r2, r3, r4,
            // r5, r6, LR. Every pop below reads the same offsets.
            uint r13_0 = ctx.R13;
            uint r13_1 = r13_0 - 0x18u;
            // The lowest register goes to the lowest address, as an ARM push stores them. The r2
            // and r3 slots at SP and SP + 4 are also the addresses handed over in r1 and r2 at
            // L_0207E464.
            M.Write32(r13_1, ctx.R2);
            M.Write32((r13_1 + 0x4u), ctx.R3);
            M.Write32((r13_1 + 0x8u), ctx.R4);
            M.Write32((r13_1 + 0xCu), ctx.R5);
            M.Write32((r13_1 + 0x10u), ctx.R6);
            // The saved LR at offset 0x14 is what each exit pops as its return address.
            M.Write32((r13_1 + 0x14u), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1, 6, true);
            // SP is lowered only after all six stores, which use the precomputed base r13_1.
            ctx.R13 = r13_0 - 0x18u;
            // The constant loaded into r5 is charged as a word read at 0x0207E4BC. L_0207E4B4
            // charges the same address when it reloads that constant into r0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E4BCu);
            // r5 holds the base address for the byte store below and for the word store at offset
            // 0x50 on the FUN_0205CEA8 path. The final pop gives the caller its own r5 back.
            ctx.R5 = 0x021A47F0u;
            // Copies the incoming r0 into r4 so it outlives the calls and can later index the jump
            // table. Adding zero leaves C and V false, and N and Z are not updated by this step.
            uint r0_0 = ctx.R0; uint r0_1 = 0x0u; uint r0_2 = r0_0 + r0_1; ctx.C = r0_2 < r0_0; ctx.V = (int)((r0_0 ^ r0_2) & (r0_1 ^ r0_2)) < 0; ctx.R4 = r0_2;
            // movs r0, #0x1
            uint r0_3 = 0x1u;
            ctx.R0 = r0_3;
            // Stores the low byte of r0, the value 1, at base + 3.
            M.Write8((ctx.R5 + 0x3u), (byte)(ctx.R0));
            // movs r0, #0x19
            uint r0_4 = 0x19u;
            ctx.R0 = r0_4;
            // Second argument for FUN_020C9EE4; r0 already holds 0x19.
            uint r1_0 = 0x0u;
            ctx.R1 = r1_0;
            // r6 is zeroed (N false, Z true). Later steps copy it into r0, r1 or r3 wherever a
            // helper takes a zero argument.
            uint r6_0 = 0x0u; ctx.N = (int)r6_0 < 0; ctx.Z = r6_0 == 0; ctx.R6 = r6_0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4u, thumb: true);
            // Return address 0x0207E41C with bit 0 set, the ARM convention for returning into
            // Thumb code.
            ctx.R14 = 0x0207E41Du;
            // The active-call record brackets the helper. If the helper starts an unwind and this
            // site cannot resume, the routine returns at once without popping its frame or writing
            // CPSR.
            Recomp.PushActiveCall(0x0207E41Cu);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E41Cu)) { return; }
            // Continuation after FUN_020C9EE4, also used as a resume entry.
            L_0207E41C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E400u, 2, thumb: true);
            // A zero result from FUN_020C9EE4 selects the table dispatch at L_0207E42E. Any other
            // value takes the FUN_0205CEA8 path.
            uint r0_5 = ctx.R0;
            ctx.Z = r0_5 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E42Eu, thumb: true);
                goto L_0207E42E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E420u, 4, thumb: true);
            // r1 = 0x11A is charged as a word read at 0x0207E4C0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E4C0u);
            ctx.R1 = 0x11Au;
            // r0 = r6, which was set to 0 before the FUN_020C9EE4 call. All four flags are set
            // from this add of zero.
            uint r6_1 = ctx.R6; uint r0_6 = 0x0u; uint r0_7 = r6_1 + r0_6; ctx.N = (int)r0_7 < 0; ctx.Z = r0_7 == 0; ctx.C = r0_7 < r6_1; ctx.V = (int)((r6_1 ^ r0_7) & (r0_6 ^ r0_7)) < 0; ctx.R0 = r0_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, thumb: true);
            ctx.R14 = 0x0207E429u;
            Recomp.PushActiveCall(0x0207E428u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E428u)) { return; }
            L_0207E428:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E420u, 3, thumb: true);
            // Stores 0xC8 at base + 0x50. L_0207E4B4 writes the same word, so this path and the r4
            // > 8 path leave that location with the same value.
            uint r0_8 = 0xC8u;
            ctx.N = (int)r0_8 < 0; ctx.Z = r0_8 == 0; ctx.R0 = r0_8;
            M.Write32((ctx.R5 + 0x50u), ctx.R0);
            // Pop: restores r2–r6 from the frame and takes the saved LR as the return address. SP
            // rises by 0x18 only after all reads.
            uint r13_2 = ctx.R13;
            uint r13_3 = r13_2;
            ctx.R2 = M.Read32(r13_3);
            ctx.R3 = M.Read32((r13_3 + 0x4u));
            ctx.R4 = M.Read32((r13_3 + 0x8u));
            ctx.R5 = M.Read32((r13_3 + 0xCu));
            ctx.R6 = M.Read32((r13_3 + 0x10u));
            uint retaddr = M.Read32((r13_3 + 0x14u));
            __rtnAddr = retaddr;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_3, 6, false);
            ctx.R13 = r13_2 + 0x18u;
            // The jump cost uses the popped address, with its bit 0 as the Thumb flag.
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr, (retaddr & 1u) != 0);
            // A popped address equal to the entry LR, ignoring bit 0, is the normal return and
            // goes straight to __epilogue. Any other address is dispatched below.
            if ((retaddr & ~1u) != __rtnMask)
            {
                // An address equal to a label in this routine continues there instead of
                // returning. For example, a popped 0x0207E4B5 masks to 0x0207E4B4 and runs that
                // block again against the already-popped frame.
                switch ((retaddr & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    // Any other address from 0x0207E40A up to 0x0207E4C7 lies inside this routine
                    // but has no label to land on. It throws, reporting 0x0207E42C as the site.
                    if ((retaddr & ~1u) >= 0x0207E40Au && (retaddr & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E42Cu, retaddr);
                    }
                    // For an address outside this routine, the current R14 is kept, the target
                    // runs through IndirectJump, and TailJump completes the transfer against the
                    // entry mask. Control then still falls through to __epilogue, which sets the
                    // Thumb bit from this popped address.
                    uint __savedRA = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr);
                    Recomp.TailJump(ctx, __savedRA, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Table dispatch, reached when FUN_020C9EE4 returned 0, or through a resume or a
            // popped address that matches it.
            L_0207E42E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E420u, 2, thumb: true);
            // This is a compare with 8 and a branch-if-higher: C set with Z clear means r4 > 8
            // unsigned. r4 = 9 gives 1 with C set and branches, and r4 = 8 gives Z set and uses
            // the table. A negative r4 such as 0xFFFFFFFF compares as huge and also branches, so
            // only 0 through 8 read the table.
            uint r4_0 = ctx.R4; uint r0_9 = 0x8u; uint r0_10 = r4_0 - r0_9; ctx.Z = r0_10 == 0; ctx.C = r4_0 >= r0_9; ctx.V = (int)((r4_0 ^ r0_9) & (r4_0 ^ r0_10)) < 0;
            if ((ctx.C && !ctx.Z))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E4B4u, thumb: true);
                goto L_0207E4B4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E420u, 6, thumb: true);
            // Doubles r4 into a halfword index; only V is updated from the add.
            uint r4_1 = ctx.R4; uint r4_2 = ctx.R4; uint r4_3 = r4_1 + r4_2; ctx.V = (int)((r4_1 ^ r4_3) & (r4_2 ^ r4_3)) < 0;
            ctx.R0 = r4_3;
            // Adds 0x0207E438, so the load reads the halfword at 0x0207E43E + 2 * r4. For example,
            // r4 = 2 reads 0x0207E442, and r4 = 8 reads 0x0207E44E, the last entry before the case
            // code at 0x0207E450.
            ctx.R0 = ctx.R0 + 0x0207E438u;
            // ldrh r0, [r0, #0x6]
            ctx.R0 = Loads.Halfword((ctx.R0 + 0x6u));
            // lsls r0, r0, #16
            ctx.R0 = ctx.R0 << 16;
            // asrs r0, r0, #16
            uint r0_11 = (uint)((int)(ctx.R0) >> 16);
            // The shift pair sign-extends the loaded halfword, so entries of 0x8000 and above
            // become negative offsets. C takes bit 15 of the left-shifted value, which that shift
            // always cleared.
            ctx.N = (int)r0_11 < 0; ctx.Z = r0_11 == 0; ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = r0_11;
            // The target is 0x0207E440 plus the signed offset. An entry of 0x0010 gives
            // 0x0207E450, and 0x0074 gives 0x0207E4B4.
            uint r1_1 = 0x0207E440u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1_1, thumb: true);
            // Bit 0 is dropped before matching. The nine candidates are split into three address
            // ranges so that each target needs only a few comparisons.
            uint r1m4 = r1_1 & ~1u;
            if (r1m4 <= 0x0207E486u)
            {
                if (r1m4 == 0x0207E450u) goto L_0207E450;
                if (r1m4 == 0x0207E45Au) goto L_0207E45A;
                if (r1m4 == 0x0207E464u) goto L_0207E464;
                if (r1m4 == 0x0207E486u) goto L_0207E486;
            }
            else if (r1m4 <= 0x0207E498u)
            {
                if (r1m4 == 0x0207E490u) goto L_0207E490;
                if (r1m4 == 0x0207E498u) goto L_0207E498;
            }
            else
            {
                if (r1m4 == 0x0207E4A2u) goto L_0207E4A2;
                if (r1m4 == 0x0207E4ACu) goto L_0207E4AC;
                if (r1m4 == 0x0207E4B4u) goto L_0207E4B4;
            }
            // A target not among the nine listed labels throws, passing 0x0207E43C and the
            // unmasked target. L_0207E47E is not a table target.
            throw Recomp.SwitchError("FUN_0207E408", 0x0207E43Cu, r1_1);
            // Case: calls FUN_0207D454 with r0 = 0xB and r1 = r6 (zero), then returns.
            L_0207E450:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E440u, 4, thumb: true);
            // movs r0, #0xb
            uint r0_12 = 0xBu;
            ctx.R0 = r0_12;
            // r1 = r6 + 0, which sets all four flags from the zero value; the same pattern recurs
            // in the other FUN_0207D454 cases.
            uint r6_2 = ctx.R6; uint r1_2 = 0x0u; uint r1_3 = r6_2 + r1_2; ctx.N = (int)r1_3 < 0; ctx.Z = r1_3 == 0; ctx.C = r1_3 < r6_2; ctx.V = (int)((r6_2 ^ r1_3) & (r1_2 ^ r1_3)) < 0; ctx.R1 = r1_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D454u, thumb: true);
            ctx.R14 = 0x0207E459u;
            Recomp.PushActiveCall(0x0207E458u);
            Funcs.FUN_0207D454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E458u)) { return; }
            // Return site of FUN_0207D454. The pop and return checks match the other exits; only
            // the site reported by JumpError differs.
            L_0207E458:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E440u, 1, thumb: true);
            uint r13_4 = ctx.R13;
            uint r13_5 = r13_4;
            ctx.R2 = M.Read32(r13_5);
            ctx.R3 = M.Read32((r13_5 + 0x4u));
            ctx.R4 = M.Read32((r13_5 + 0x8u));
            ctx.R5 = M.Read32((r13_5 + 0xCu));
            ctx.R6 = M.Read32((r13_5 + 0x10u));
            uint retaddr_0 = M.Read32((r13_5 + 0x14u));
            __rtnAddr = retaddr_0;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_5, 6, false);
            ctx.R13 = r13_4 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_0, (retaddr_0 & 1u) != 0);
            // Normal return when the popped address matches the entry LR; otherwise the same label
            // dispatch as the other exits.
            if ((retaddr_0 & ~1u) != __rtnMask)
            {
                switch ((retaddr_0 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_0 & ~1u) >= 0x0207E40Au && (retaddr_0 & ~1u) < 0x0207E4C8u)
                    {
                        // The reported site here is 0x0207E458, the return site of this case's
                        // call.
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E458u, retaddr_0);
                    }
                    uint __savedRA_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_0);
                    Recomp.TailJump(ctx, __savedRA_0, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: the same helper as L_0207E450 but with r0 = 0xA. Its fetch cost spans two
            // address groups, 0x0207E440 and 0x0207E460.
            L_0207E45A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E440u, 3, thumb: true) + CPUTiming.FetchCycles(0x0207E460u, 1, thumb: true);
            // movs r0, #0xa
            uint r0_13 = 0xAu;
            ctx.R0 = r0_13;
            uint r6_3 = ctx.R6; uint r1_4 = 0x0u; uint r1_5 = r6_3 + r1_4; ctx.N = (int)r1_5 < 0; ctx.Z = r1_5 == 0; ctx.C = r1_5 < r6_3; ctx.V = (int)((r6_3 ^ r1_5) & (r1_4 ^ r1_5)) < 0; ctx.R1 = r1_5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D454u, thumb: true);
            ctx.R14 = 0x0207E463u;
            Recomp.PushActiveCall(0x0207E462u);
            Funcs.FUN_0207D454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E462u)) { return; }
            // Return site of this FUN_0207D454 call. The pop below ends this case.
            L_0207E462:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E460u, 1, thumb: true);
            uint r13_6 = ctx.R13;
            uint r13_7 = r13_6;
            ctx.R2 = M.Read32(r13_7);
            ctx.R3 = M.Read32((r13_7 + 0x4u));
            ctx.R4 = M.Read32((r13_7 + 0x8u));
            ctx.R5 = M.Read32((r13_7 + 0xCu));
            ctx.R6 = M.Read32((r13_7 + 0x10u));
            uint retaddr_1 = M.Read32((r13_7 + 0x14u));
            __rtnAddr = retaddr_1;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_7, 6, false);
            ctx.R13 = r13_6 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_1, (retaddr_1 & 1u) != 0);
            if ((retaddr_1 & ~1u) != __rtnMask)
            {
                switch ((retaddr_1 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_1 & ~1u) >= 0x0207E40Au && (retaddr_1 & ~1u) < 0x0207E4C8u)
                    {
                        // The reported site for an unlabeled in-routine address from this exit is
                        // 0x0207E462.
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E462u, retaddr_1);
                    }
                    uint __savedRA_1 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_1);
                    Recomp.TailJump(ctx, __savedRA_1, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207E1F4 with r0 = 0xB4, r1 = SP, r2 = SP + 4 and r3 = r6 (zero). r1
            // and r2 point at the frame slots holding the saved r2 and r3, so anything the helper
            // stores there is what the final pop loads into r2 and r3.
            L_0207E464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E460u, 7, thumb: true);
            // movs r0, #0xb4
            uint r0_14 = 0xB4u;
            ctx.R0 = r0_14;
            ctx.R1 = (ctx.R13 + 0x0u);
            ctx.R2 = (ctx.R13 + 0x4u);
            uint r6_4 = ctx.R6; uint r3_0 = 0x0u; uint r3_1 = r6_4 + r3_0; ctx.C = r3_1 < r6_4; ctx.V = (int)((r6_4 ^ r3_1) & (r3_0 ^ r3_1)) < 0; ctx.R3 = r3_1;
            // movs r4, #0xb4
            uint r4_4 = 0xB4u;
            // r4 = 0xB4 is set before the call; the step after the call copies ctx.R4 into r0 for
            // FUN_0207E3B8.
            ctx.N = (int)r4_4 < 0; ctx.Z = r4_4 == 0; ctx.R4 = r4_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E1F4u, thumb: true);
            ctx.R14 = 0x0207E473u;
            Recomp.PushActiveCall(0x0207E472u);
            Funcs.FUN_0207E1F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E472u)) { return; }
            L_0207E472:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E460u, 2, thumb: true);
            // This is a compare with 1 and a branch-if-less (N != V), so it takes the result below
            // 1 as a signed value. r0 = 0 gives 0xFFFFFFFF with N set and V clear and branches to
            // L_0207E47E. r0 = 1 gives 0 and falls through. r0 = 0x80000000 gives 0x7FFFFFFF with
            // V set and also branches.
            uint r0_15 = ctx.R0; uint r0_16 = 0x1u; uint r0_17 = r0_15 - r0_16; ctx.N = (int)r0_17 < 0; ctx.C = r0_15 >= r0_16; ctx.V = (int)((r0_15 ^ r0_16) & (r0_15 ^ r0_17)) < 0;
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E47Eu, thumb: true);
                goto L_0207E47E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E460u, 3, thumb: true);
            // For a positive result, r0 takes ctx.R4 for FUN_0207E3B8, and then the routine
            // returns.
            uint r4_5 = ctx.R4; uint r0_18 = 0x0u; uint r0_19 = r4_5 + r0_18; ctx.N = (int)r0_19 < 0; ctx.Z = r0_19 == 0; ctx.C = r0_19 < r4_5; ctx.V = (int)((r4_5 ^ r0_19) & (r0_18 ^ r0_19)) < 0;
            ctx.R0 = r0_19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E3B8u, thumb: true);
            ctx.R14 = 0x0207E47Du;
            Recomp.PushActiveCall(0x0207E47Cu);
            Funcs.FUN_0207E3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E47Cu)) { return; }
            // Return site of the FUN_0207E3B8 call that follows a positive FUN_0207E1F4 result.
            L_0207E47C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E460u, 1, thumb: true);
            uint r13_8 = ctx.R13;
            uint r13_9 = r13_8;
            ctx.R2 = M.Read32(r13_9);
            ctx.R3 = M.Read32((r13_9 + 0x4u));
            ctx.R4 = M.Read32((r13_9 + 0x8u));
            ctx.R5 = M.Read32((r13_9 + 0xCu));
            ctx.R6 = M.Read32((r13_9 + 0x10u));
            uint retaddr_2 = M.Read32((r13_9 + 0x14u));
            __rtnAddr = retaddr_2;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_9, 6, false);
            ctx.R13 = r13_8 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_2, (retaddr_2 & 1u) != 0);
            if ((retaddr_2 & ~1u) != __rtnMask)
            {
                switch ((retaddr_2 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_2 & ~1u) >= 0x0207E40Au && (retaddr_2 & ~1u) < 0x0207E4C8u)
                    {
                        // The reported site for an unlabeled in-routine address from this exit is
                        // 0x0207E47C.
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E47Cu, retaddr_2);
                    }
                    uint __savedRA_2 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_2);
                    Recomp.TailJump(ctx, __savedRA_2, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Reached when FUN_0207E1F4 returned 0 or less: calls FUN_0207E3B8 with r0 = 0xB5,
            // then returns.
            L_0207E47E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E460u, 1, thumb: true) + CPUTiming.FetchCycles(0x0207E480u, 2, thumb: true);
            uint r0_20 = 0xB5u;
            ctx.N = (int)r0_20 < 0; ctx.Z = r0_20 == 0; ctx.R0 = r0_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E3B8u, thumb: true);
            ctx.R14 = 0x0207E485u;
            Recomp.PushActiveCall(0x0207E484u);
            Funcs.FUN_0207E3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E484u)) { return; }
            // Return site of the 0xB5 call. The frame is popped exactly as on the other exits.
            L_0207E484:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E480u, 1, thumb: true);
            uint r13_10 = ctx.R13;
            uint r13_11 = r13_10;
            ctx.R2 = M.Read32(r13_11);
            ctx.R3 = M.Read32((r13_11 + 0x4u));
            ctx.R4 = M.Read32((r13_11 + 0x8u));
            ctx.R5 = M.Read32((r13_11 + 0xCu));
            ctx.R6 = M.Read32((r13_11 + 0x10u));
            uint retaddr_3 = M.Read32((r13_11 + 0x14u));
            __rtnAddr = retaddr_3;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_11, 6, false);
            ctx.R13 = r13_10 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_3, (retaddr_3 & 1u) != 0);
            if ((retaddr_3 & ~1u) != __rtnMask)
            {
                switch ((retaddr_3 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_3 & ~1u) >= 0x0207E40Au && (retaddr_3 & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E484u, retaddr_3);
                    }
                    uint __savedRA_3 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_3);
                    Recomp.TailJump(ctx, __savedRA_3, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207E3B8 with a shifted constant, then returns.
            L_0207E486:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E480u, 4, thumb: true);
            uint r0_21 = 0x29u;
            ctx.R0 = r0_21;
            // 0x29 << 4 gives 0x290 in r0. C takes bit 28 of 0x29, which is clear.
            uint r0_22 = ctx.R0 << 4;
            ctx.N = (int)r0_22 < 0; ctx.Z = r0_22 == 0; ctx.C = (ctx.R0 & 0x10000000u) != 0; ctx.R0 = r0_22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E3B8u, thumb: true);
            ctx.R14 = 0x0207E48Fu;
            Recomp.PushActiveCall(0x0207E48Eu);
            Funcs.FUN_0207E3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E48Eu)) { return; }
            // Return site of the 0x290 call.
            L_0207E48E:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E480u, 1, thumb: true);
            uint r13_12 = ctx.R13;
            uint r13_13 = r13_12;
            ctx.R2 = M.Read32(r13_13);
            ctx.R3 = M.Read32((r13_13 + 0x4u));
            ctx.R4 = M.Read32((r13_13 + 0x8u));
            ctx.R5 = M.Read32((r13_13 + 0xCu));
            ctx.R6 = M.Read32((r13_13 + 0x10u));
            uint retaddr_4 = M.Read32((r13_13 + 0x14u));
            __rtnAddr = retaddr_4;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_13, 6, false);
            ctx.R13 = r13_12 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_4, (retaddr_4 & 1u) != 0);
            if ((retaddr_4 & ~1u) != __rtnMask)
            {
                switch ((retaddr_4 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_4 & ~1u) >= 0x0207E40Au && (retaddr_4 & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E48Eu, retaddr_4);
                    }
                    uint __savedRA_4 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_4);
                    Recomp.TailJump(ctx, __savedRA_4, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207E3B8 with r0 = 0x299, then returns.
            L_0207E490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E480u, 3, thumb: true);
            // The 0x299 value is charged as a word read at 0x0207E4C4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E4C4u);
            uint r0_23 = 0x299u;
            ctx.R0 = r0_23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207E3B8u, thumb: true);
            ctx.R14 = 0x0207E497u;
            Recomp.PushActiveCall(0x0207E496u);
            Funcs.FUN_0207E3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E496u)) { return; }
            // Return site of the 0x299 call.
            L_0207E496:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E480u, 1, thumb: true);
            uint r13_14 = ctx.R13;
            uint r13_15 = r13_14;
            ctx.R2 = M.Read32(r13_15);
            ctx.R3 = M.Read32((r13_15 + 0x4u));
            ctx.R4 = M.Read32((r13_15 + 0x8u));
            ctx.R5 = M.Read32((r13_15 + 0xCu));
            ctx.R6 = M.Read32((r13_15 + 0x10u));
            uint retaddr_5 = M.Read32((r13_15 + 0x14u));
            __rtnAddr = retaddr_5;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_15, 6, false);
            ctx.R13 = r13_14 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_5, (retaddr_5 & 1u) != 0);
            if ((retaddr_5 & ~1u) != __rtnMask)
            {
                switch ((retaddr_5 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_5 & ~1u) >= 0x0207E40Au && (retaddr_5 & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E496u, retaddr_5);
                    }
                    uint __savedRA_5 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_5);
                    Recomp.TailJump(ctx, __savedRA_5, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207D454 with r0 = 4 and r1 = r6 (zero), then returns.
            L_0207E498:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E480u, 4, thumb: true);
            // movs r0, #0x4
            uint r0_24 = 0x4u;
            ctx.R0 = r0_24;
            uint r6_5 = ctx.R6; uint r1_6 = 0x0u; uint r1_7 = r6_5 + r1_6; ctx.N = (int)r1_7 < 0; ctx.Z = r1_7 == 0; ctx.C = r1_7 < r6_5; ctx.V = (int)((r6_5 ^ r1_7) & (r1_6 ^ r1_7)) < 0; ctx.R1 = r1_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D454u, thumb: true);
            ctx.R14 = 0x0207E4A1u;
            Recomp.PushActiveCall(0x0207E4A0u);
            Funcs.FUN_0207D454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E4A0u)) { return; }
            // Return site of the r0 = 4 call.
            L_0207E4A0:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E4A0u, 1, thumb: true);
            uint r13_16 = ctx.R13;
            uint r13_17 = r13_16;
            ctx.R2 = M.Read32(r13_17);
            ctx.R3 = M.Read32((r13_17 + 0x4u));
            ctx.R4 = M.Read32((r13_17 + 0x8u));
            ctx.R5 = M.Read32((r13_17 + 0xCu));
            ctx.R6 = M.Read32((r13_17 + 0x10u));
            uint retaddr_6 = M.Read32((r13_17 + 0x14u));
            __rtnAddr = retaddr_6;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_17, 6, false);
            ctx.R13 = r13_16 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_6, (retaddr_6 & 1u) != 0);
            if ((retaddr_6 & ~1u) != __rtnMask)
            {
                switch ((retaddr_6 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_6 & ~1u) >= 0x0207E40Au && (retaddr_6 & ~1u) < 0x0207E4C8u)
                    {
                        // The reported site for an unlabeled in-routine address from this exit is
                        // 0x0207E4A0.
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E4A0u, retaddr_6);
                    }
                    uint __savedRA_6 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_6);
                    Recomp.TailJump(ctx, __savedRA_6, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207D454 with r0 = 9 and r1 = r6 (zero), then returns.
            L_0207E4A2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4A0u, 4, thumb: true);
            // movs r0, #0x9
            uint r0_25 = 0x9u;
            ctx.R0 = r0_25;
            uint r6_6 = ctx.R6; uint r1_8 = 0x0u; uint r1_9 = r6_6 + r1_8; ctx.N = (int)r1_9 < 0; ctx.Z = r1_9 == 0; ctx.C = r1_9 < r6_6; ctx.V = (int)((r6_6 ^ r1_9) & (r1_8 ^ r1_9)) < 0; ctx.R1 = r1_9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207D454u, thumb: true);
            ctx.R14 = 0x0207E4ABu;
            Recomp.PushActiveCall(0x0207E4AAu);
            Funcs.FUN_0207D454(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E4AAu)) { return; }
            // Return site of the r0 = 9 call.
            L_0207E4AA:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E4A0u, 1, thumb: true);
            uint r13_18 = ctx.R13;
            uint r13_19 = r13_18;
            ctx.R2 = M.Read32(r13_19);
            ctx.R3 = M.Read32((r13_19 + 0x4u));
            ctx.R4 = M.Read32((r13_19 + 0x8u));
            ctx.R5 = M.Read32((r13_19 + 0xCu));
            ctx.R6 = M.Read32((r13_19 + 0x10u));
            uint retaddr_7 = M.Read32((r13_19 + 0x14u));
            __rtnAddr = retaddr_7;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_19, 6, false);
            ctx.R13 = r13_18 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_7, (retaddr_7 & 1u) != 0);
            if ((retaddr_7 & ~1u) != __rtnMask)
            {
                switch ((retaddr_7 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_7 & ~1u) >= 0x0207E40Au && (retaddr_7 & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E4AAu, retaddr_7);
                    }
                    uint __savedRA_7 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_7);
                    Recomp.TailJump(ctx, __savedRA_7, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Case: calls FUN_0207DC68 with r0 = 5. r1 to r3 are not set in this block.
            L_0207E4AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207E4A0u, 3, thumb: true);
            // movs r0, #0x5
            uint r0_26 = 0x5u;
            ctx.N = (int)r0_26 < 0; ctx.Z = r0_26 == 0; ctx.R0 = r0_26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207DC68u, thumb: true);
            ctx.R14 = 0x0207E4B3u;
            Recomp.PushActiveCall(0x0207E4B2u);
            Funcs.FUN_0207DC68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207E4B2u)) { return; }
            // Return site of FUN_0207DC68; this case then returns through the usual pop.
            L_0207E4B2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E4A0u, 1, thumb: true);
            uint r13_20 = ctx.R13;
            uint r13_21 = r13_20;
            ctx.R2 = M.Read32(r13_21);
            ctx.R3 = M.Read32((r13_21 + 0x4u));
            ctx.R4 = M.Read32((r13_21 + 0x8u));
            ctx.R5 = M.Read32((r13_21 + 0xCu));
            ctx.R6 = M.Read32((r13_21 + 0x10u));
            uint retaddr_8 = M.Read32((r13_21 + 0x14u));
            __rtnAddr = retaddr_8;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_21, 6, false);
            ctx.R13 = r13_20 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_8, (retaddr_8 & 1u) != 0);
            if ((retaddr_8 & ~1u) != __rtnMask)
            {
                switch ((retaddr_8 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_8 & ~1u) >= 0x0207E40Au && (retaddr_8 & ~1u) < 0x0207E4C8u)
                    {
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E4B2u, retaddr_8);
                    }
                    uint __savedRA_8 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_8);
                    Recomp.TailJump(ctx, __savedRA_8, __rtnMask);
                    break;
                }
            }
            goto __epilogue;
            // Reached from the table or when r4 > 8. It reloads the base 0x021A47F0 into r0 rather
            // than using r5, stores 0xC8 at offset 0x50, and returns without any call.
            L_0207E4B4:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0207E4A0u, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207E4BCu);
            uint r0_27 = 0x021A47F0u;
            ctx.R0 = r0_27;
            // movs r1, #0xc8
            uint r1_10 = 0xC8u;
            ctx.N = (int)r1_10 < 0; ctx.Z = r1_10 == 0; ctx.R1 = r1_10;
            M.Write32((ctx.R0 + 0x50u), ctx.R1);
            // The frame is popped here with no helper call in between, so r2–r6 come back exactly
            // as they were pushed unless something else wrote the frame.
            uint r13_22 = ctx.R13;
            uint r13_23 = r13_22;
            ctx.R2 = M.Read32(r13_23);
            ctx.R3 = M.Read32((r13_23 + 0x4u));
            ctx.R4 = M.Read32((r13_23 + 0x8u));
            ctx.R5 = M.Read32((r13_23 + 0xCu));
            ctx.R6 = M.Read32((r13_23 + 0x10u));
            uint retaddr_9 = M.Read32((r13_23 + 0x14u));
            __rtnAddr = retaddr_9;
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_23, 6, false);
            ctx.R13 = r13_22 + 0x18u;
            Scheduler.Cycles += CPUTiming.JumpCycles(retaddr_9, (retaddr_9 & 1u) != 0);
            if ((retaddr_9 & ~1u) != __rtnMask)
            {
                switch ((retaddr_9 & ~1u))
                {
                case 0x0207E42Eu: goto L_0207E42E;
                case 0x0207E450u: goto L_0207E450;
                case 0x0207E45Au: goto L_0207E45A;
                case 0x0207E464u: goto L_0207E464;
                case 0x0207E47Eu: goto L_0207E47E;
                case 0x0207E486u: goto L_0207E486;
                case 0x0207E490u: goto L_0207E490;
                case 0x0207E498u: goto L_0207E498;
                case 0x0207E4A2u: goto L_0207E4A2;
                case 0x0207E4ACu: goto L_0207E4AC;
                case 0x0207E4B4u: goto L_0207E4B4;
                default:
                    if ((retaddr_9 & ~1u) >= 0x0207E40Au && (retaddr_9 & ~1u) < 0x0207E4C8u)
                    {
                        // The reported site for an unlabeled in-routine address from this exit is
                        // 0x0207E4BA.
                        throw Recomp.JumpError("FUN_0207E408", 0x0207E4BAu, retaddr_9);
                    }
                    uint __savedRA_9 = ctx.R14;
                    Recomp.IndirectJump(ctx, retaddr_9);
                    Recomp.TailJump(ctx, __savedRA_9, __rtnMask);
                    break;
                }
            }
            // Every path that neither throws nor returns early during an unwind ends here. The
            // 0xFFFFFFDF mask clears CPSR bit 5, the ARM Thumb state bit, and bit 0 of the popped
            // return address sets it again. A popped 0x02001235 therefore leaves Thumb set, while
            // 0x02001234 clears it.
            __epilogue:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((__rtnAddr & 1u) << 5), 255);
        }
    }
}
