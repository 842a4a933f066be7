/*
 * Two routines drive a register context (RecompContext) through a fixed sequence of calls, memory
 * stores and flag updates, and charge each step's cost to Scheduler.Cycles. Each method splits its
 * body into numbered stages guarded by "stage <= n". A run that starts at stage -1 executes every
 * block in order. A pending resume or an internal branch instead sets stage and falls into the
 * matching block and every block after it. After each call, an unwind in progress either resumes
 * at that call's return point or makes the method return at once. Both end by popping saved
 * registers and a return address from memory at R13: the caller's link address ends the method, a
 * known in-body target re-enters the loop, and any other target is passed to IndirectJump and
 * TailJump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Keeps entry R0 in R5 and uses entry R1, compared with 6, to choose an address offset. It
        /// fills the words at offsets 0x10 and 0xC of the address held in entry R0, then makes two
        /// FUN_020B63AC calls that differ in their stack and R3 arguments.
        /// </summary>
        public static void FUN_020B79D0(RecompContext ctx) {
            Recomp.NoteEntry(34306512u);
            // retAddr is the caller's link address with the Thumb bit cleared, so the epilogue can
            // tell a normal return from a jump elsewhere.
            uint retAddr = ctx.R14 & ~1u;
            // -1 means a fresh entry; 0 to 12 name the block where execution picks up, and each
            // block below runs when stage is at or below its number.
            int stage = -1;

            // Each key is the address just past one of the calls below, or one of the two branch
            // targets inside the body (stages 3 and 7); the first key that matches picks the
            // stage.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34306526u)) stage = 0;
                else if (Recomp.TakePendingResume(34306532u)) stage = 1;
                else if (Recomp.TakePendingResume(34306540u)) stage = 2;
                else if (Recomp.TakePendingResume(34306548u)) stage = 3;
                else if (Recomp.TakePendingResume(34306556u)) stage = 4;
                else if (Recomp.TakePendingResume(34306562u)) stage = 5;
                else if (Recomp.TakePendingResume(34306588u)) stage = 6;
                else if (Recomp.TakePendingResume(34306590u)) stage = 7;
                else if (Recomp.TakePendingResume(34306600u)) stage = 8;
                else if (Recomp.TakePendingResume(34306608u)) stage = 9;
                else if (Recomp.TakePendingResume(34306616u)) stage = 10;
                else if (Recomp.TakePendingResume(34306640u)) stage = 11;
                else if (Recomp.TakePendingResume(34306660u)) stage = 12;
            }

            // The loop only repeats when the popped return address is an in-body branch target;
            // every other path returns or throws.
            while (true) {
                if (stage < 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306496u, 7, true);
                    Recomp.NoteBlock(ctx, 34306512u);
                    // Pending scheduler events are handled on block entry once the cycle count
                    // reaches NextEvent, before any register or memory changes.
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34306512u);
                    // Pushes R3, R4, R5, R6 and R14: SP drops by 20 bytes and the words go up in
                    // order from the new SP, and the epilogue reads them back at the same offsets.
                    uint oldSP = ctx.R13;
                    uint newSP = oldSP - 20;
                    ctx.R13 = newSP;
                    Memory.Write32(newSP + 0, ctx.R3);
                    Memory.Write32(newSP + 4, ctx.R4);
                    Memory.Write32(newSP + 8, ctx.R5);
                    Memory.Write32(newSP + 12, ctx.R6);
                    Memory.Write32(newSP + 16, ctx.R14);
                    // The five stores hit consecutive words, so the sequential saving for newSP is
                    // taken off the cycle count.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 5, true);
                    // A further 12 bytes below the saved registers hold the three stack words that
                    // stages 10 and 11 write at SP, SP+4 and SP+8.
                    ctx.R13 = ctx.R13 - 12;
                    // R5 keeps entry R0 until stage 9 replaces it with 1.
                    ctx.R5 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34306664u);
                    // R0 gets a fixed word, charged as a memory read on the line above, as the
                    // argument to FUN_02026178.
                    ctx.R0 = 35216216u;
                    // Copies R1 into R4 as an add of zero with flag update: N and Z follow the
                    // value, and C and V come out clear. For example, entry R1 = 6 gives R4 = 6
                    // with Z clear.
                    uint tmp1 = ctx.R1;
                    uint tmp2 = 0;
                    uint tmp3 = tmp1 + tmp2;
                    ctx.N = (tmp3 & 0x80000000u) != 0;
                    ctx.Z = tmp3 == 0;
                    ctx.C = tmp3 < tmp1;
                    ctx.V = ((tmp1 ^ tmp3) & (tmp2 ^ tmp3) & 0x80000000u) != 0;
                    ctx.R4 = tmp3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026178, true);
                    // R14 holds the return address with bit 0 set, marking Thumb state, while
                    // PushActiveCall records the same address with that bit clear.
                    ctx.R14 = 0x020B79DFu;
                    Recomp.PushActiveCall(0x020B79DEu);
                    Funcs.FUN_02026178(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is underway and does not resume at this return point, the
                    // method returns at once and skips the remaining stages and the epilogue.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B79DEu)) return;
                }
                // Passes the saved entry R0 to FUN_020D09B4; stage 1 stores the R0 it returns at
                // offset 0x10 of that same address.
                if (stage <= 0) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306496u, 1, true) + CPUTiming.FetchCycles(34306528u, 2, true);
                    uint tmp4 = ctx.R5;
                    uint tmp5 = 0u;
                    uint tmp6 = tmp4 + tmp5;
                    ctx.N = (tmp6 & 0x80000000u) != 0;
                    ctx.Z = tmp6 == 0u;
                    ctx.C = tmp6 < tmp4;
                    ctx.V = ((tmp4 ^ tmp6) & (tmp5 ^ tmp6) & 0x80000000u) != 0;
                    ctx.R0 = tmp6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4, true);
                    ctx.R14 = 0x020B79E5u;
                    Recomp.PushActiveCall(0x020B79E4u);
                    Funcs.FUN_020D09B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B79E4u)) return;
                }
                if (stage <= 1) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306528u, 4, true);
                    Memory.Write32(ctx.R5 + 0x10, ctx.R0);
                    uint tmp7 = 4u;
                    // A flag-setting move of 4 into R0 changes only N and Z.
                    ctx.N = (tmp7 & 0x80000000u) != 0; ctx.Z = tmp7 == 0u;
                    ctx.R0 = tmp7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A428, true);
                    ctx.R14 = 0x020B79EDu;
                    Recomp.PushActiveCall(0x020B79ECu);
                    Funcs.FUN_0205A428(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B79ECu)) return;
                }
                // R6 is 1 only when entry R1, now in R4, equals 6, and 0 otherwise. It has to be
                // decided here because stage 4 overwrites R4.
                if (stage <= 2) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306528u, 3, true);
                    ctx.R6 = 0;
                    uint tmp8 = ctx.R4;
                    uint tmp9 = 6u;
                    uint tmp10 = tmp8 - tmp9;
                    ctx.Z = tmp10 == 0u;
                    ctx.C = tmp8 >= tmp9;
                    ctx.V = ((tmp8 ^ tmp9) & (tmp8 ^ tmp10) & 0x80000000u) != 0;
                    // The not-equal branch targets the start of stage 3, which is also the next
                    // block, so only the cycle charge differs; the equal path adds one fetch and
                    // sets R6.
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34306548u, true);
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34306528u, 1, true);
                        ctx.R6 = 1;
                    }
                }
                if (stage <= 3) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306528u, 4, true);
                    // R0 becomes ~55, which is 0xFFFFFFC8 (-56 as a signed value), as the argument
                    // to FUN_02026998.
                    ctx.R0 = 55;
                    uint tmp11 = ~ctx.R0;
                    ctx.N = (tmp11 & 0x80000000u) != 0; ctx.Z = tmp11 == 0u;
                    ctx.R0 = tmp11;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                    ctx.R14 = 0x020B79FDu;
                    Recomp.PushActiveCall(0x020B79FCu);
                    Funcs.FUN_02026998(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B79FCu)) return;
                }
                if (stage <= 4) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306528u, 2, true) + CPUTiming.FetchCycles(34306560u, 1, true);
                    // R4 keeps FUN_02026998's result for the zero test in stage 5, and R0 passes
                    // unchanged to FUN_02026E04.
                    uint tmp12 = ctx.R0;
                    uint tmp13 = 0x0u;
                    uint tmp14 = tmp12 + tmp13;
                    ctx.N = (tmp14 & 0x80000000u) != 0;
                    ctx.Z = tmp14 == 0u;
                    ctx.C = tmp14 < tmp12;
                    ctx.V = ((tmp12 ^ tmp14) & (tmp13 ^ tmp14) & 0x80000000u) != 0;
                    ctx.R4 = tmp14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
                    ctx.R14 = 0x020B7A03u;
                    Recomp.PushActiveCall(0x020B7A02u);
                    Funcs.FUN_02026E04(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A02u)) return;
                }
                if (stage <= 5) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306560u, 6, true);
                    // Stores 56 and then 1 in the first two words at the address FUN_02026E04
                    // returned in R0.
                    ctx.R1 = 56;
                    Memory.Write32(ctx.R0, ctx.R1);
                    ctx.R1 = 1;
                    Memory.Write32(ctx.R0 + 0x4, ctx.R1);
                    uint tmp15 = ctx.R4;
                    ctx.Z = tmp15 == 0u;
                    // A zero result from FUN_02026998 jumps to stage 7. This skips the
                    // FUN_020CFADC call and stage 6, so R4 stays 0 and stage 7 stores 0 at offset
                    // 0xC.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34306590u, true);
                        stage = 7;
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34306560u, 7, true);
                        ctx.R1 = 40;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34306668u);
                        ctx.R2 = 34540684u;
                        // R1 = R2 + R6 * 40. With R6 = 1 (entry R1 was 6) it is the fixed base
                        // plus 40; with R6 = 0 it is the base itself. R0 carries the nonzero R4.
                        uint tmp16 = ctx.R6;
                        uint tmp17 = ctx.R1;
                        uint tmp18 = tmp16 * tmp17;
                        ctx.R1 = tmp18;
                        ctx.R0 = ctx.R4;
                        uint tmp19 = ctx.R2;
                        uint tmp20 = ctx.R1;
                        uint tmp21 = tmp19 + tmp20;
                        ctx.N = (tmp21 & 0x80000000u) != 0;
                        ctx.Z = tmp21 == 0u;
                        ctx.C = tmp21 < tmp19;
                        ctx.V = ((tmp19 ^ tmp21) & (tmp20 ^ tmp21) & 0x80000000u) != 0;
                        ctx.R1 = tmp21;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFADC, true);
                        ctx.R14 = 0x020B7A1Du;
                        Recomp.PushActiveCall(0x020B7A1Cu);
                        Funcs.FUN_020CFADC(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A1Cu)) return;
                    }
                }
                // Runs only after the call path, so the word stage 7 stores is FUN_020CFADC's
                // return value.
                if (stage <= 6) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306560u, 1, true);
                    ctx.R4 = ctx.R0;
                }
                if (stage <= 7) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306560u, 1, true);
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306592u, 4, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34306672u);
                    // R1 gets another fixed word and R0 goes back to the saved entry pointer in
                    // R5. R4 is written at offset 0xC before FUN_020D0730 is called.
                    ctx.R1 = 34562316u;
                    uint tmp22 = ctx.R5;
                    uint tmp23 = 0u;
                    uint tmp24 = tmp22 + tmp23;
                    ctx.N = (tmp24 & 0x80000000u) != 0;
                    ctx.Z = tmp24 == 0u;
                    ctx.C = tmp24 < tmp22;
                    ctx.V = ((tmp22 ^ tmp24) & (tmp23 ^ tmp24) & 0x80000000u) != 0;
                    ctx.R0 = tmp24;
                    Memory.Write32(ctx.R5 + 0xc, ctx.R4);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730, true);
                    ctx.R14 = 0x020B7A29u;
                    Recomp.PushActiveCall(0x020B7A28u);
                    Funcs.FUN_020D0730(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A28u)) return;
                }
                if (stage <= 8) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306592u, 4, true);
                    uint tmp25 = ctx.R5;
                    uint tmp26 = 0u;
                    uint tmp27 = tmp25 + tmp26;
                    // The move of R5 into R0 sets only C and V; N and Z then come from the
                    // constant 0x11 loaded into R1.
                    ctx.C = tmp27 < tmp25;
                    ctx.V = ((tmp25 ^ tmp27) & (tmp26 ^ tmp27) & 0x80000000u) != 0;
                    ctx.R0 = tmp27;
                    uint tmp28 = 0x11u;
                    ctx.N = (tmp28 & 0x80000000u) != 0; ctx.Z = tmp28 == 0u;
                    ctx.R1 = tmp28;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D090C, true);
                    ctx.R14 = 0x020B7A31u;
                    Recomp.PushActiveCall(0x020B7A30u);
                    Funcs.FUN_020D090C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A30u)) return;
                }
                if (stage <= 9) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306592u, 4, true);
                    // R0 is not set here, so FUN_020D051C receives whatever FUN_020D090C left in
                    // R0. R5 becomes 1, which stage 11 later writes at SP+8.
                    ctx.R1 = 1;
                    uint tmp29 = 1u;
                    ctx.N = (tmp29 & 0x80000000u) != 0; ctx.Z = tmp29 == 0u;
                    ctx.R5 = tmp29;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020d051c, true);
                    ctx.R14 = 0x020B7A39u;
                    Recomp.PushActiveCall(0x020B7A38u);
                    Funcs.FUN_020D051C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A38u)) return;
                }
                if (stage <= 10) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306592u, 4, true) + CPUTiming.FetchCycles(34306624u, 8, true);
                    // Writes 32, 6 and 0 to the 12-byte area reserved at entry, beside R0 to R3 =
                    // 1, 1, 0, 0, before FUN_020B63AC is called.
                    ctx.R4 = 32;
                    Memory.Write32(ctx.R13, ctx.R4);
                    ctx.R0 = 6;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    ctx.R0 = 1;
                    ctx.R1 = 1;
                    ctx.R2 = 0;
                    uint tmp30 = 0u;
                    ctx.N = (tmp30 & 0x80000000u) != 0; ctx.Z = tmp30 == 0u;
                    ctx.R3 = tmp30;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020b63ac, true);
                    ctx.R14 = 0x020B7A51u;
                    Recomp.PushActiveCall(0x020B7A50u);
                    Funcs.FUN_020B63AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A50u)) return;
                }
                if (stage <= 11) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306624u, 8, true) + CPUTiming.FetchCycles(34306656u, 2, true);
                    // The second call reuses R4 = 32 at SP and R5 = 1 at SP+8, with 18 at SP+4 and
                    // R3 = 6. It relies on R4 and R5 still holding the values from stages 10 and 9
                    // once the first call returns.
                    Memory.Write32(ctx.R13, ctx.R4);
                    ctx.R0 = 18;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R0 = 1;
                    ctx.R1 = 1;
                    ctx.R2 = 0;
                    uint tmp31 = 6u;
                    ctx.N = (tmp31 & 0x80000000u) != 0; ctx.Z = tmp31 == 0u;
                    ctx.R3 = tmp31;
                    Memory.Write32(ctx.R13 + 8, ctx.R5);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020b63ac, true);
                    ctx.R14 = 0x020B7A65u;
                    Recomp.PushActiveCall(0x020B7A64u);
                    Funcs.FUN_020B63AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A64u)) return;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34306656u, 2, true);
                // Releases the 12-byte argument area, then pops R3 to R6 and the return address
                // from the 20-byte save area in the order they were pushed.
                ctx.R13 = ctx.R13 + 12;
                uint tmp32 = ctx.R13;
                uint addr = tmp32;
                ctx.R3 = Memory.Read32(addr);
                ctx.R4 = Memory.Read32(addr + 0x4);
                ctx.R5 = Memory.Read32(addr + 0x8);
                ctx.R6 = Memory.Read32(addr + 0xc);
                uint tmp33 = Memory.Read32(addr + 0x10);
                // The five reads are consecutive words, so their sequential saving is taken off
                // the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 5, false);
                ctx.R13 = tmp32 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp33, (tmp33 & 1) != 0);
                // A popped address other than the caller's link address is treated as a branch,
                // and the two in-body targets restart the loop at their stage.
                if ((tmp33 & ~1u) != retAddr) {
                    switch (tmp33 & ~1u) {
                        case 34306548u: stage = 3; continue;
                        case 34306590u: stage = 7; continue;
                    }
                    // Unsigned subtraction wraps for addresses below 34306514, so one comparison
                    // covers 34306514 through 34306675. For example, 34306520 gives 6, which is
                    // below 162, so it throws because there is no block to resume at.
                    if ((tmp33 & ~1u) - 34306514u < 162u)
                        throw Recomp.JumpError("FUN_020B79D0", 34306662u, tmp33);
                    // Saves R14 before IndirectJump runs the target, then hands it to TailJump
                    // along with retAddr.
                    uint tmp34 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp33);
                    Recomp.TailJump(ctx, tmp34, retAddr);
                }
                // The Thumb bit (bit 5) is taken from bit 0 of the return address, and all other
                // CPSR bits are kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp33 & 1u) << 5), 255);
                return;
            }
        }

        /// <summary>
        /// Stores a fixed word at the address in R0 and runs three calls with that address. If the
        /// word at offset 0xC is nonzero, it is passed to FUN_020BB87C and then cleared. The method
        /// returns with R0 equal to entry R0.
        /// </summary>
        public static void FUN_020B7A74(RecompContext ctx)
        {
            Recomp.NoteEntry(34306676u);
            // As in FUN_020B79D0, retAddr is the link address without its Thumb bit, checked in
            // the epilogue.
            uint retAddr = ctx.R14 & ~1u;
            int stage = -1;

            // Four keys are return points just past calls; the stage-3 key is the target of the
            // zero branch in stage 1.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(34306690u)) stage = 0;
                else if (Recomp.TakePendingResume(34306694u)) stage = 1;
                else if (Recomp.TakePendingResume(34306704u)) stage = 2;
                else if (Recomp.TakePendingResume(34306708u)) stage = 3;
                else if (Recomp.TakePendingResume(34306714u)) stage = 4;
            }

            while (true)
            {
                if (stage < 0)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306656u, 6, true) + CPUTiming.FetchCycles(34306688u, 1, true);
                    Recomp.NoteBlock(ctx, 34306676u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34306676u);

                    // 020B7A74: PUSH {r4, lr}
                    uint oldSP = ctx.R13;
                    uint newSP = oldSP - 8;
                    ctx.R13 = newSP;
                    Memory.Write32(newSP + 0, ctx.R4);
                    Memory.Write32(newSP + 4, ctx.R14);
                    // The two pushed words are consecutive, so their sequential saving is
                    // subtracted.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 2, true);

                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34306720u);
                    // R1 gets a fixed word, which is then stored as the first word at the entry
                    // pointer.
                    ctx.R1 = 34651892u;

                    // Moves R0 into R4, updating only C and V. R4 holds the entry pointer for the
                    // whole routine and the epilogue returns it.
                    uint tmp1 = ctx.R0;
                    uint tmp2 = 0u;
                    uint tmp3 = tmp1 + tmp2;
                    ctx.C = tmp3 < tmp1;
                    ctx.V = ((tmp1 ^ tmp3) & (tmp2 ^ tmp3) & 0x80000000u) != 0;
                    ctx.R4 = tmp3;

                    Memory.Write32(ctx.R4, ctx.R1);

                    // R1 = 0xF goes to FUN_020D0924 along with R0, which still holds the entry
                    // pointer.
                    uint tmp4 = 0xFu;
                    ctx.N = (tmp4 & 0x80000000u) != 0; ctx.Z = tmp4 == 0u;
                    ctx.R1 = tmp4;

                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924, true);
                    ctx.R14 = 0x020B7A83u;
                    Recomp.PushActiveCall(0x020B7A82u);
                    Funcs.FUN_020D0924(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A82u)) return;
                }

                if (stage <= 0)
                {
                    // No argument registers are set here, so FUN_020D0038 gets R0 and R1 as
                    // FUN_020D0924 left them.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306688u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0038, true);
                    ctx.R14 = 0x020B7A87u;
                    Recomp.PushActiveCall(0x020B7A86u);
                    Funcs.FUN_020D0038(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A86u)) return;
                }

                if (stage <= 1)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306688u, 3, true);
                    // Reads the word at offset 0xC and compares it with zero as a subtraction, so
                    // C comes out set and V clear.
                    ctx.R0 = Loads.Word(ctx.R4 + 0xc);
                    {
                        uint lhs = ctx.R0;
                        uint rhs = 0u;
                        uint res = lhs - rhs;
                        ctx.N = (res & 0x80000000u) != 0;
                        ctx.Z = res == 0u;
                        ctx.C = lhs >= rhs;
                        ctx.V = ((lhs ^ rhs) & (lhs ^ res) & 0x80000000u) != 0;
                    }

                    // A zero word jumps to stage 3, skipping both the FUN_020BB87C call and the
                    // clearing store; a nonzero word stays in R0 as that call's argument.
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34306708u, true);
                        stage = 3;
                    }
                    else {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34306688u, 2, true);
                        Scheduler.Cycles += CPUTiming.JumpCycles(34322556u, true);
                        ctx.R14 = 0x020B7A91u;
                        Recomp.PushActiveCall(0x020B7A90u);
                        Funcs.FUN_020BB87C(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A90u)) return;
                    }
                }

                if (stage <= 2)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306688u, 2, true);
                    // Once FUN_020BB87C returns, offset 0xC is set to 0, so it no longer holds the
                    // value just passed.
                    ctx.R0 = 0;
                    Memory.Write32(ctx.R4 + 0xc, ctx.R0);
                }

                if (stage <= 3)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34306688u, 3, true);
                    // FUN_020CF3B4 receives the entry pointer in R0.
                    uint tmp5 = ctx.R4;
                    uint tmp6 = 0u;
                    uint tmp7 = tmp5 + tmp6;
                    ctx.N = (tmp7 & 0x80000000u) != 0;
                    ctx.Z = tmp7 == 0u;
                    ctx.C = tmp7 < tmp5;
                    ctx.V = ((tmp5 ^ tmp7) & (tmp6 ^ tmp7) & 0x80000000u) != 0;
                    ctx.R0 = tmp7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CF3B4, true);
                    ctx.R14 = 0x020B7A9Bu;
                    Recomp.PushActiveCall(0x020B7A9Au);
                    Funcs.FUN_020CF3B4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7A9Au)) return;
                }

                // POP {r4, pc}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34306688u, 2, true);
                {
                    // Sets R0 to R4 before popping, so the method returns the entry pointer
                    // whatever FUN_020CF3B4 returned.
                    uint lhs = ctx.R4;
                    uint rhs = 0u;
                    uint res = lhs + rhs;
                    ctx.N = (res & 0x80000000u) != 0; ctx.Z = res == 0u;
                    ctx.C = res < lhs; ctx.V = ((lhs ^ res) & (rhs ^ res) & 0x80000000u) != 0;
                    ctx.R0 = res;
                }
                uint tmp10 = ctx.R13;
                uint addr = tmp10;
                // Restores R4 and reads the return address, then moves SP up 8 bytes past the two
                // saved words.
                ctx.R4 = Memory.Read32(addr);
                uint tmp11 = Memory.Read32(addr + 0x4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 2, false);
                ctx.R13 = tmp10 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp11, (tmp11 & 1) != 0);
                if ((tmp11 & ~1u) != retAddr) {
                    // The stage-3 target re-enters the loop; other addresses from 34306678 through
                    // 34306723 throw JumpError, and any other address goes through IndirectJump
                    // and TailJump.
                    if ((tmp11 & ~1u) == 34306708u) { stage = 3; continue; }
                    if ((tmp11 & ~1u) - 34306678u < 46u)
                        throw Recomp.JumpError("FUN_020B7A74", 34306716u, tmp11);
                    uint tmp13 = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp11);
                    Recomp.TailJump(ctx, tmp13, retAddr);
                }
                // As in FUN_020B79D0, the Thumb bit follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((tmp11 & 1u) << 5), 255);
                return;
            }
        }
    }
}
