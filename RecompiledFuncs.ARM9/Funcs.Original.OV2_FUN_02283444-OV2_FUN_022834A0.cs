/*
 * Three routines for Thumb code running on a RecompContext. OV2_FUN_02283444 takes an object in
 * R0, stores a constant word at its start and walks 20 word slots at offsets 40 to 116. Each
 * nonzero slot is passed to OV2_FUN_02283470 and then zeroed, and the object is returned in R0.
 * OV2_FUN_02283470 and OV2_FUN_022834A0 have the same body: call FUN_02026E04 on R0, read a step
 * and a count from the two words its result points to, call a routine through each element, then
 * pass the base to FUN_02026CE8. All three charge cycles to Scheduler.Cycles, service events at
 * block starts, push R3-R7 and LR, and pair each call site with a resume label so an unwind can
 * re-enter just after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and returns the same pointer in R0. The object is held in
        /// R5, the slot index in R4, the slot address in R6 and a zero in R7, and all four are
        /// restored from the frame on exit.
        /// </summary>
        public static void OV2_FUN_02283444(RecompContext ctx)
        {
            // _origLR drops the Thumb bit from the caller's return address so the epilogue can
            // compare it with the popped value.
            Recomp.NoteEntry(36189252u);
            uint _origLR = ctx.R14 & 0xFFFFFFFE;

            // @ 0x02283444
            if (Recomp.HasPendingResume)
            {
                // When an unwind is being resumed, control jumps straight to the pending label and
                // skips the prologue, so the frame pushed on the first pass is reused.
                if (Recomp.TakePendingResume(36189264u)) goto L_02283450;
                if (Recomp.TakePendingResume(36189278u)) goto L_0228345E;
                if (Recomp.TakePendingResume(36189280u)) goto L_02283460;
            }
            // Fetch cycles for the block are charged, then scheduler events are serviced once the
            // count reaches NextEvent, before the block changes any register or memory.
            Scheduler.Cycles += CPUTiming.FetchCycles(36189248, 6, true);
            Recomp.NoteBlock(ctx, 36189252u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189252u);
            // Emulates PUSH {R3-R7, LR}: six words are stored from SP-24 upward, lowest register
            // at the lowest address, and SP is lowered only after the stores; the epilogue reads
            // them back at the same offsets.
            uint saveBase = ctx.R13;
            uint regPushBase = (saveBase - 24u);
            Memory.Write32(regPushBase + 0, ctx.R3);
            Memory.Write32(regPushBase + 4, ctx.R4);
            Memory.Write32(regPushBase + 8, ctx.R5);
            Memory.Write32(regPushBase + 12, ctx.R6);
            Memory.Write32(regPushBase + 16, ctx.R7);
            Memory.Write32(regPushBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(regPushBase, 6, true);
            ctx.R13 = saveBase - 24u;
            ctx.R5 = ctx.R0;
            // Charges a literal-pool read; the constant loaded into R0 is then stored into the
            // object's first word at [R5].
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36189292u);
            ctx.R0 = 36190708u;
            // R4 is the slot index starting at 0, and R7 keeps the zero used to clear each handled
            // slot.
            ctx.R4 = 0u;
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R7 = ctx.R4;

            // @ 0x02283450
        L_02283450:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189248, 5, true);
            Recomp.NoteBlock(ctx, 36189264u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189264u);
            // The slot read is R5 + 40 + index*4; for example index 3 gives R6 = R5 + 12 and reads
            // [R5 + 52].
            ctx.R0 = ctx.R4 << 2;
            ctx.R6 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R6 + 40u);
            {
                // Flags of CMP R0, #0; only Z is consulted, so a zero slot skips both the call and
                // the clearing store.
                uint r = ctx.R0, v = 0u, res = r - v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = r >= v; ctx.V = (((r ^ v) & (r ^ res)) >> 31) != 0;
            }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36189280u, true); goto L_02283460; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36189248, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(36189296u, true);
            // Return address 0x0228345F has bit 0 set to mark a Thumb return into L_0228345E, and
            // the active-call entry lets an unwind resume there.
            ctx.R14 = 36189279u;
            Recomp.PushActiveCall(36189278u); // -> L_0228345E
            Funcs.OV2_FUN_02283470(ctx);
            Recomp.PopActiveCall();
            // If the callee started an unwind that does not resume at this return point, this
            // routine exits at once without running its epilogue.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189278u)) return;

            // @ 0x0228345E
        L_0228345E:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189248, 1, true);
            // Clears the slot just passed to OV2_FUN_02283470 by storing R7, which is zero.
            Memory.Write32(ctx.R6 + 40, ctx.R7);

            // @ 0x02283460
        L_02283460:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189280, 3, true);
            // Index step and signed test R4 < 20, taken when N != V. After index 19 the difference
            // is 0 and N and V are both false, so the loop ends after slots 0 through 19.
            ctx.R4 = ctx.R4 + 1u;
            {
                uint r = ctx.R4, v = 20u, res = r - v;
                ctx.N = (int)res < 0; ctx.V = (((r ^ v) & (r ^ res)) >> 31) != 0;
            }
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(36189264u, true); goto L_02283450; }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36189280, 2, true);
            {
                // Flags of ADD R0, R5, #0 used as a flagged move; R0 returns the object pointer
                // received on entry.
                uint r = ctx.R5, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R0 = ctx.R5 + 0u;
            // Emulates POP {R3-R7, PC}: registers come back from the six slots the prologue wrote,
            // and the return address stays in a local until it is checked.
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            ctx.R6 = Memory.Read32(ctx.R13 + 12u);
            ctx.R7 = Memory.Read32(ctx.R13 + 16u);
            uint pop_32039 = Memory.Read32(ctx.R13 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            // Return timing depends on bit 0 of the popped address, which marks a Thumb target.
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_32039, (pop_32039 & 1u) != 0u);
            // A popped address equal to the entry LR is an ordinary return; any other value is
            // routed by the code below.
            if ((pop_32039 & 0xFFFFFFFE) != _origLR)
            {
                // Popped addresses that are labels inside this routine continue here as local
                // branches.
                switch (pop_32039 & 0xFFFFFFFE)
                {
                    case 36189264u: goto L_02283450; // B @ 0x02283450
                    case 36189280u: goto L_02283460; // B @ 0x02283460
                }
                // Unsigned subtraction lets one test cover 0x02283446 up to 0x0228346F. For
                // example 0x02283452 gives 12, below 42, and raises a jump error, while any
                // address under 0x02283446 wraps to a huge value and passes on.
                if (/* FUNC_ENTRY */ (pop_32039 & 0xFFFFFFFE) - 36189254u < 42u) throw Recomp.JumpError("OV2_FUN_02283444", 36189288u, pop_32039);
                // Any other address is taken as an indirect jump, and TailJump then gets the R14
                // value read before that jump together with the entry LR.
                uint reqDest_32039 = ctx.R14;
                Recomp.IndirectJump(ctx, pop_32039);
                Recomp.TailJump(ctx, reqDest_32039, _origLR);
            }
            // On exit, bit 5 of CPSR (Thumb state) follows bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pop_32039 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a base address in R0 and returns with R0 as FUN_02026CE8 left it, since the
        /// epilogue does not touch R0.
        /// </summary>
        public static void OV2_FUN_02283470(RecompContext ctx)
        {
            Recomp.NoteEntry(36189296u);
            uint _origLR = ctx.R14 & 0xFFFFFFFE;

            // @ 0x02283470
            if (Recomp.HasPendingResume)
            {
                // The five resume targets are the return points after the two direct calls and the
                // indirect call, plus the loop body and loop test labels.
                if (Recomp.TakePendingResume(36189304u)) goto L_02283478;
                if (Recomp.TakePendingResume(36189312u)) goto L_02283480;
                if (Recomp.TakePendingResume(36189320u)) goto L_02283488;
                if (Recomp.TakePendingResume(36189324u)) goto L_0228348C;
                if (Recomp.TakePendingResume(36189334u)) goto L_02283496;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36189280, 4, true);
            Recomp.NoteBlock(ctx, 36189296u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189296u);
            uint saveBase = ctx.R13;
            uint regPushBase = (saveBase - 24u);
            Memory.Write32(regPushBase + 0, ctx.R3);
            Memory.Write32(regPushBase + 4, ctx.R4);
            Memory.Write32(regPushBase + 8, ctx.R5);
            Memory.Write32(regPushBase + 12, ctx.R6);
            Memory.Write32(regPushBase + 16, ctx.R7);
            Memory.Write32(regPushBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(regPushBase, 6, true);
            ctx.R13 = saveBase - 24u;
            {
                // Flags of a flagged move; the base is kept in R7 because R0 is reused for the
                // call result.
                uint r = ctx.R0, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36189305u;
            Recomp.PushActiveCall(36189304u); // -> L_02283478
            // FUN_02026E04 receives the same R0, and its returned R0 is read as a pointer to two
            // words.
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189304u)) return;

            // @ 0x02283478
        L_02283478:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189280, 4, true);
            // The element pointer starts at the base. R6 takes the first word as the step between
            // elements and R5 the second word as the element count.
            ctx.R4 = ctx.R7 + 0u;
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            // Jumps to the test first, so a count of 0 makes no per-element call.
            Scheduler.Cycles += CPUTiming.JumpCycles(36189324u, true);
            goto L_0228348C;

            // @ 0x02283480
        L_02283480:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189312, 4, true);
            Recomp.NoteBlock(ctx, 36189312u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189312u);
            {
                uint r = ctx.R4, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R0 = ctx.R4 + 0u;
            // Double load: the element's first word is an address, and the word found there is the
            // routine called, with R0 holding the element pointer.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 0u);
            ctx.R14 = 36189321u;
            // Bit 0 of the loaded address selects Thumb or ARM timing, and LookupFunc maps the
            // address to its recompiled routine. No active-call entry is pushed here, but the
            // resume check still targets 0x02283488.
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
            ctx.R14 = 36189321u;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189320u)) return;

            // @ 0x02283488
        L_02283488:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189312, 2, true);
            // Advances by the step and counts down; for example step 8 and count 3 call at base,
            // base+8 and base+16, then R5 reaches 0.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;

            // @ 0x0228348C
        L_0228348C:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189312, 2, true);
            // Z is set directly from R5, the only flag this branch reads.
            ctx.Z = ctx.R5 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36189312u, true); goto L_02283480; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36189312, 3, true);
            {
                uint r = ctx.R7, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            // FUN_02026CE8 receives the base that was saved in R7 on entry.
            ctx.R0 = ctx.R7 + 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 36189335u;
            Recomp.PushActiveCall(36189334u); // -> L_02283496
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189334u)) return;

            // @ 0x02283496
        L_02283496:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36189312, 1, true);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            ctx.R6 = Memory.Read32(ctx.R13 + 12u);
            ctx.R7 = Memory.Read32(ctx.R13 + 16u);
            uint pop_32039 = Memory.Read32(ctx.R13 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_32039, (pop_32039 & 1u) != 0u);
            if ((pop_32039 & 0xFFFFFFFE) != _origLR)
            {
                switch (pop_32039 & 0xFFFFFFFE)
                {
                    case 36189312u: goto L_02283480; // B @ 0x02283480
                    case 36189320u: goto L_02283488; // B @ 0x02283488
                    case 36189324u: goto L_0228348C; // B @ 0x0228348C
                }
                // The same wrapped range test covers 0x02283472 up to 0x0228349F, 46 bytes past
                // the entry halfword.
                if (/* FUNC_ENTRY */ (pop_32039 & 0xFFFFFFFE) - 36189298u < 46u) throw Recomp.JumpError("OV2_FUN_02283470", 36189334u, pop_32039);
                uint reqDest_32039 = ctx.R14;
                Recomp.IndirectJump(ctx, pop_32039);
                Recomp.TailJump(ctx, reqDest_32039, _origLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pop_32039 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Runs the same sequence as OV2_FUN_02283470 at 0x022834A0 to 0x022834CF, with resume
        /// labels and return addresses shifted to match.
        /// </summary>
        public static void OV2_FUN_022834A0(RecompContext ctx)
        {
            Recomp.NoteEntry(36189344u);
            uint _origLR = ctx.R14 & 0xFFFFFFFE;

            // @ 0x022834A0
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(36189352u)) goto L_022834A8;
                if (Recomp.TakePendingResume(36189360u)) goto L_022834B0;
                if (Recomp.TakePendingResume(36189368u)) goto L_022834B8;
                if (Recomp.TakePendingResume(36189372u)) goto L_022834BC;
                if (Recomp.TakePendingResume(36189382u)) goto L_022834C6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36189344, 4, true);
            Recomp.NoteBlock(ctx, 36189344u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189344u);
            uint saveBase = ctx.R13;
            uint regPushBase = (saveBase - 24u);
            Memory.Write32(regPushBase + 0, ctx.R3);
            Memory.Write32(regPushBase + 4, ctx.R4);
            Memory.Write32(regPushBase + 8, ctx.R5);
            Memory.Write32(regPushBase + 12, ctx.R6);
            Memory.Write32(regPushBase + 16, ctx.R7);
            Memory.Write32(regPushBase + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(regPushBase, 6, true);
            ctx.R13 = saveBase - 24u;
            {
                uint r = ctx.R0, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R7 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
            ctx.R14 = 36189353u;
            Recomp.PushActiveCall(36189352u); // -> L_022834A8
            Funcs.FUN_02026E04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189352u)) return;

            // @ 0x022834A8
        L_022834A8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189344, 4, true);
            ctx.R4 = ctx.R7 + 0u;
            ctx.R6 = Loads.Word(ctx.R0 + 0u);
            // R6 and R5 again take the step and count from the two words FUN_02026E04's result
            // points to.
            ctx.R5 = Loads.Word(ctx.R0 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(36189372u, true);
            goto L_022834BC;

            // @ 0x022834B0
        L_022834B0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189344, 4, true);
            Recomp.NoteBlock(ctx, 36189360u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 36189360u);
            {
                uint r = ctx.R4, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R0 = ctx.R4 + 0u;
            // The routine address is read through the element's first word, and the loop reads R4,
            // R5 and R6 again after that call returns.
            ctx.R1 = Loads.Word(ctx.R0 + 0u);
            ctx.R1 = Loads.Word(ctx.R1 + 0u);
            ctx.R14 = 36189369u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R1, (ctx.R1 & 1u) != 0u);
            ctx.R14 = 36189369u;
            Recomp.LookupFunc(ctx.R1).Invoke(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189368u)) return;

            // @ 0x022834B8
        L_022834B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189344, 2, true);
            // With the step in R6, the count in R5 reaching 0 ends the loop, and a zero count
            // never enters it.
            ctx.R4 = ctx.R4 + ctx.R6;
            ctx.R5 = ctx.R5 - 1u;

            // @ 0x022834BC
        L_022834BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(36189344, 2, true);
            ctx.Z = ctx.R5 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(36189360u, true); goto L_022834B0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(36189376, 3, true);
            {
                uint r = ctx.R7, v = 0u, res = r + v;
                ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < r; ctx.V = ((((r ^ res) & (v ^ res))) >> 31) != 0;
            }
            ctx.R0 = ctx.R7 + 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
            ctx.R14 = 36189383u;
            Recomp.PushActiveCall(36189382u); // -> L_022834C6
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(36189382u)) return;

            // @ 0x022834C6
        L_022834C6:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36189376, 1, true);
            ctx.R3 = Memory.Read32(ctx.R13);
            ctx.R4 = Memory.Read32(ctx.R13 + 4u);
            ctx.R5 = Memory.Read32(ctx.R13 + 8u);
            ctx.R6 = Memory.Read32(ctx.R13 + 12u);
            ctx.R7 = Memory.Read32(ctx.R13 + 16u);
            uint pop_32039 = Memory.Read32(ctx.R13 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(pop_32039, (pop_32039 & 1u) != 0u);
            if ((pop_32039 & 0xFFFFFFFE) != _origLR)
            {
                switch (pop_32039 & 0xFFFFFFFE)
                {
                    case 36189360u: goto L_022834B0; // B @ 0x022834B0
                    case 36189368u: goto L_022834B8; // B @ 0x022834B8
                    case 36189372u: goto L_022834BC; // B @ 0x022834BC
                }
                // The wrapped range test here covers 0x022834A2 up to 0x022834CF.
                if (/* FUNC_ENTRY */ (pop_32039 & 0xFFFFFFFE) - 36189346u < 46u) throw Recomp.JumpError("OV2_FUN_022834A0", 36189382u, pop_32039);
                uint reqDest_32039 = ctx.R14;
                Recomp.IndirectJump(ctx, pop_32039);
                Recomp.TailJump(ctx, reqDest_32039, _origLR);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((pop_32039 & 1u) << 5), 0xFF);
        }
    }
}
