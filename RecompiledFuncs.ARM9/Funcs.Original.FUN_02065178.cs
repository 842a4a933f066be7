/*
 * Gates a command record through two halfword jump tables and then runs the work the second table
 * selects. The first table is keyed by the type halfword at record +2 and decides whether a check
 * on the flags word at record +16 passes. A pass fetches a second record into R4 through slot 36
 * of the object at [0x0219C078 + 88], runs FUN_02032B14 over a counted set of 320-byte slots, and
 * asks FUN_0206447C whether to stop. Only a zero answer reaches the second table, keyed by the
 * halfword at R4 + 4. Each of its cases ends at 0x02065644 with R0 = 1 or at 0x020654D8 with R0
 * taken from R5. The cases rely on R4, R5, R6 and R7 and on the 232-byte local area being set up
 * before that dispatch, so no case may be moved ahead of those set-ups.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>(unnamed code) @ 0x02065178</summary>
        public static void FUN_02065178(LibRecomp.RecompContext ctx)
        {
            // FUN_02065178 runs one step of the command whose record pointer arrives in R1. The
            // caller's R0 is kept for FUN_02065C00. It returns R0 = 0 when the early checks reject
            // the command, or when a path through 0x020654D8 finds R5 at 0. Every other path
            // returns R0 = 1. All state lives in ctx and guest memory, so execution can stop after
            // any call and pick up again at a listed address.
            Recomp.NoteEntry(0x02065178u);
            // Bit 0 is dropped so the exit compare in the epilogue holds whether or not the return
            // address carries the Thumb bit.
            uint returnAddress = ctx.R14 & ~1u;

            // A pending resume jumps straight to its label and skips the prologue. The six pushed
            // words and the 232-byte local area are not set up again, so R13 and R3–R7 must
            // already hold what they held when the step stopped. The list has the return point of
            // every call plus each block that calls HandleEvents. Every TryResumeAt address below
            // has an entry here and a label of the same name.
            if (Recomp.HasPendingResume)
            {
                // The checks are tried in address order, and each hit jumps away at once, so one
                // call takes at most one resume label. If no entry matches, execution falls
                // through to the normal prologue.
                if (Recomp.TakePendingResume(0x020651C0u)) goto L_020651C0u;
                if (Recomp.TakePendingResume(0x020651C8u)) goto L_020651C8u;
                if (Recomp.TakePendingResume(0x020651D4u)) goto L_020651D4u;
                if (Recomp.TakePendingResume(0x020651DCu)) goto L_020651DCu;
                if (Recomp.TakePendingResume(0x020651DEu)) goto L_020651DEu;
                if (Recomp.TakePendingResume(0x020651E4u)) goto L_020651E4u;
                if (Recomp.TakePendingResume(0x020651EEu)) goto L_020651EEu;
                if (Recomp.TakePendingResume(0x020651F4u)) goto L_020651F4u;
                if (Recomp.TakePendingResume(0x02065208u)) goto L_02065208u;
                if (Recomp.TakePendingResume(0x0206520Au)) goto L_0206520Au;
                if (Recomp.TakePendingResume(0x02065226u)) goto L_02065226u;
                if (Recomp.TakePendingResume(0x02065234u)) goto L_02065234u;
                if (Recomp.TakePendingResume(0x02065236u)) goto L_02065236u;
                if (Recomp.TakePendingResume(0x0206526Eu)) goto L_0206526Eu;
                if (Recomp.TakePendingResume(0x02065276u)) goto L_02065276u;
                if (Recomp.TakePendingResume(0x0206527Cu)) goto L_0206527Cu;
                if (Recomp.TakePendingResume(0x02065282u)) goto L_02065282u;
                if (Recomp.TakePendingResume(0x02065288u)) goto L_02065288u;
                if (Recomp.TakePendingResume(0x0206528Au)) goto L_0206528Au;
                if (Recomp.TakePendingResume(0x02065296u)) goto L_02065296u;
                if (Recomp.TakePendingResume(0x0206529Cu)) goto L_0206529Cu;
                if (Recomp.TakePendingResume(0x020652A8u)) goto L_020652A8u;
                if (Recomp.TakePendingResume(0x020652ACu)) goto L_020652ACu;
                if (Recomp.TakePendingResume(0x020652BAu)) goto L_020652BAu;
                if (Recomp.TakePendingResume(0x020652BEu)) goto L_020652BEu;
                if (Recomp.TakePendingResume(0x020652CAu)) goto L_020652CAu;
                if (Recomp.TakePendingResume(0x020652DEu)) goto L_020652DEu;
                if (Recomp.TakePendingResume(0x020652E6u)) goto L_020652E6u;
                if (Recomp.TakePendingResume(0x020652F2u)) goto L_020652F2u;
                if (Recomp.TakePendingResume(0x020652FAu)) goto L_020652FAu;
                if (Recomp.TakePendingResume(0x020652FCu)) goto L_020652FCu;
                if (Recomp.TakePendingResume(0x0206530Cu)) goto L_0206530Cu;
                if (Recomp.TakePendingResume(0x0206530Eu)) goto L_0206530Eu;
                if (Recomp.TakePendingResume(0x02065312u)) goto L_02065312u;
                if (Recomp.TakePendingResume(0x02065318u)) goto L_02065318u;
                if (Recomp.TakePendingResume(0x0206531Cu)) goto L_0206531Cu;
                if (Recomp.TakePendingResume(0x02065328u)) goto L_02065328u;
                if (Recomp.TakePendingResume(0x0206532Cu)) goto L_0206532Cu;
                if (Recomp.TakePendingResume(0x0206533Cu)) goto L_0206533Cu;
                if (Recomp.TakePendingResume(0x02065346u)) goto L_02065346u;
                if (Recomp.TakePendingResume(0x0206534Eu)) goto L_0206534Eu;
                if (Recomp.TakePendingResume(0x02065354u)) goto L_02065354u;
                if (Recomp.TakePendingResume(0x0206535Eu)) goto L_0206535Eu;
                if (Recomp.TakePendingResume(0x02065360u)) goto L_02065360u;
                if (Recomp.TakePendingResume(0x02065364u)) goto L_02065364u;
                if (Recomp.TakePendingResume(0x0206536Au)) goto L_0206536Au;
                if (Recomp.TakePendingResume(0x0206537Au)) goto L_0206537Au;
                if (Recomp.TakePendingResume(0x02065386u)) goto L_02065386u;
                if (Recomp.TakePendingResume(0x0206538Cu)) goto L_0206538Cu;
                if (Recomp.TakePendingResume(0x02065392u)) goto L_02065392u;
                if (Recomp.TakePendingResume(0x020653A4u)) goto L_020653A4u;
                if (Recomp.TakePendingResume(0x020653ACu)) goto L_020653ACu;
                if (Recomp.TakePendingResume(0x020653B6u)) goto L_020653B6u;
                if (Recomp.TakePendingResume(0x020653BCu)) goto L_020653BCu;
                if (Recomp.TakePendingResume(0x020653CAu)) goto L_020653CAu;
                if (Recomp.TakePendingResume(0x020653CCu)) goto L_020653CCu;
                if (Recomp.TakePendingResume(0x020653D4u)) goto L_020653D4u;
                if (Recomp.TakePendingResume(0x020653D6u)) goto L_020653D6u;
                if (Recomp.TakePendingResume(0x020653E4u)) goto L_020653E4u;
                if (Recomp.TakePendingResume(0x020653EEu)) goto L_020653EEu;
                if (Recomp.TakePendingResume(0x020653FEu)) goto L_020653FEu;
                if (Recomp.TakePendingResume(0x02065400u)) goto L_02065400u;
                if (Recomp.TakePendingResume(0x02065404u)) goto L_02065404u;
                if (Recomp.TakePendingResume(0x0206540Au)) goto L_0206540Au;
                if (Recomp.TakePendingResume(0x02065410u)) goto L_02065410u;
                if (Recomp.TakePendingResume(0x0206541Au)) goto L_0206541Au;
                if (Recomp.TakePendingResume(0x0206541Cu)) goto L_0206541Cu;
                if (Recomp.TakePendingResume(0x02065420u)) goto L_02065420u;
                if (Recomp.TakePendingResume(0x02065426u)) goto L_02065426u;
                if (Recomp.TakePendingResume(0x02065434u)) goto L_02065434u;
                if (Recomp.TakePendingResume(0x0206543Au)) goto L_0206543Au;
                if (Recomp.TakePendingResume(0x0206544Cu)) goto L_0206544Cu;
                if (Recomp.TakePendingResume(0x0206545Eu)) goto L_0206545Eu;
                if (Recomp.TakePendingResume(0x02065466u)) goto L_02065466u;
                if (Recomp.TakePendingResume(0x02065468u)) goto L_02065468u;
                if (Recomp.TakePendingResume(0x0206546Cu)) goto L_0206546Cu;
                if (Recomp.TakePendingResume(0x02065480u)) goto L_02065480u;
                if (Recomp.TakePendingResume(0x02065488u)) goto L_02065488u;
                if (Recomp.TakePendingResume(0x020654C4u)) goto L_020654C4u;
                if (Recomp.TakePendingResume(0x020654CAu)) goto L_020654CAu;
                if (Recomp.TakePendingResume(0x020654CEu)) goto L_020654CEu;
                if (Recomp.TakePendingResume(0x020654D0u)) goto L_020654D0u;
                if (Recomp.TakePendingResume(0x020654D6u)) goto L_020654D6u;
                if (Recomp.TakePendingResume(0x020654D8u)) goto L_020654D8u;
                if (Recomp.TakePendingResume(0x020654DCu)) goto L_020654DCu;
                if (Recomp.TakePendingResume(0x020654E4u)) goto L_020654E4u;
                if (Recomp.TakePendingResume(0x020654E6u)) goto L_020654E6u;
                if (Recomp.TakePendingResume(0x020654F2u)) goto L_020654F2u;
                if (Recomp.TakePendingResume(0x020654FCu)) goto L_020654FCu;
                if (Recomp.TakePendingResume(0x020654FEu)) goto L_020654FEu;
                if (Recomp.TakePendingResume(0x02065500u)) goto L_02065500u;
                if (Recomp.TakePendingResume(0x0206551Eu)) goto L_0206551Eu;
                if (Recomp.TakePendingResume(0x0206554Cu)) goto L_0206554Cu;
                if (Recomp.TakePendingResume(0x02065558u)) goto L_02065558u;
                if (Recomp.TakePendingResume(0x0206558Au)) goto L_0206558Au;
                if (Recomp.TakePendingResume(0x02065596u)) goto L_02065596u;
                if (Recomp.TakePendingResume(0x020655A4u)) goto L_020655A4u;
                if (Recomp.TakePendingResume(0x020655AAu)) goto L_020655AAu;
                if (Recomp.TakePendingResume(0x020655ACu)) goto L_020655ACu;
                if (Recomp.TakePendingResume(0x020655BAu)) goto L_020655BAu;
                if (Recomp.TakePendingResume(0x020655BCu)) goto L_020655BCu;
                if (Recomp.TakePendingResume(0x020655C0u)) goto L_020655C0u;
                if (Recomp.TakePendingResume(0x020655D0u)) goto L_020655D0u;
                if (Recomp.TakePendingResume(0x020655EAu)) goto L_020655EAu;
                if (Recomp.TakePendingResume(0x020655FAu)) goto L_020655FAu;
                if (Recomp.TakePendingResume(0x020655FCu)) goto L_020655FCu;
                if (Recomp.TakePendingResume(0x02065600u)) goto L_02065600u;
                if (Recomp.TakePendingResume(0x02065606u)) goto L_02065606u;
                if (Recomp.TakePendingResume(0x02065614u)) goto L_02065614u;
                if (Recomp.TakePendingResume(0x02065616u)) goto L_02065616u;
                if (Recomp.TakePendingResume(0x0206561Eu)) goto L_0206561Eu;
                if (Recomp.TakePendingResume(0x02065624u)) goto L_02065624u;
                if (Recomp.TakePendingResume(0x0206562Eu)) goto L_0206562Eu;
                if (Recomp.TakePendingResume(0x02065632u)) goto L_02065632u;
                if (Recomp.TakePendingResume(0x02065634u)) goto L_02065634u;
                if (Recomp.TakePendingResume(0x02065640u)) goto L_02065640u;
                if (Recomp.TakePendingResume(0x02065644u)) goto L_02065644u;
                if (Recomp.TakePendingResume(0x02065648u)) goto L_02065648u;
                // 0x0206564A is the epilogue itself, so resuming there tears down the frame and
                // returns whatever R0 already holds.
                if (Recomp.TakePendingResume(0x0206564Au)) goto L_0206564Au;
            }

            // FetchCycles takes the 32-byte-aligned address of a code line and the number of
            // 2-byte instructions run from that line. A block that crosses a line gets one term
            // per line. Here 0x02065178–0x0206517E are 4 instructions in the line at 0x02065160,
            // and the next 6 are in the line at 0x02065180.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065160u, 4, true) + CPUTiming.FetchCycles(0x02065180u, 6, true);
            // NoteBlock and the HandleEvents test below receive the same block address. The later
            // blocks that check events repeat this pair with their own address.
            Recomp.NoteBlock(ctx, 0x02065178u);
            // Event checks sit at the entry, at blocks that loops branch back to, and at join
            // points. This lets long polling loops still give the scheduler a turn. The address
            // passed is the block being entered.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02065178u);
            // All six pushes are written from one base computed from the entry R13, and R13 itself
            // is lowered only after all six stores.
            uint oldSp = ctx.R13;
            // Six words at 4 bytes each: R3, R4, R5, R6 and R7 go to offsets 0 to 0x10, and R14
            // goes to 0x14, the slot the epilogue later loads as the next PC.
            uint pushBase = oldSp - 24;
            Write32(pushBase, ctx.R3);
            Write32(pushBase + 0x04u, ctx.R4);
            Write32(pushBase + 0x08u, ctx.R5);
            Write32(pushBase + 0x0Cu, ctx.R6);
            Write32(pushBase + 0x10u, ctx.R7);
            // Storing R14 last keeps it in the highest slot, the order a register-list push uses
            // when registers are ordered by number.
            Write32(pushBase + 0x14u, ctx.R14);
            // Subtracted after each multi-register transfer, so a run of consecutive accesses is
            // charged less than separate ones. Loads pass false and stores pass true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
            // Example: an entry R13 of 0x027E3F00 gives a pushBase of 0x027E3EE8, and R13 becomes
            // 0x027E3EE8 here, before the local area is carved out below it.
            ctx.R13 = oldSp - 24;
            // Local area, as offsets from R13:
            ctx.R13 = ctx.R13 - 232;
            // Local layout: sp+0 holds the fifth argument of several calls, and sp+4 holds the
            // caller's R0. sp+8 and sp+12 hold the reference third word and the best third result,
            // sp+16 holds a counter, and sp+20 holds a halfword slot. sp+24, sp+36, sp+48 and
            // sp+60 hold three-word copies, and sp+72 starts a work area for FUN_0202E01C and the
            // calls after it.
            ctx.R6 = ctx.R1;
            // The caller's R0 is kept at sp+4 until block 0x020654D0 passes it to FUN_02065C00.
            Write32(ctx.R13 + 4, ctx.R0);
            // R6 now holds the command record for the rest of the step, except in the cases at
            // 0x0206528A, 0x0206532C and 0x02065500, which overwrite it. The type halfword read
            // here drives only the first table.
            ctx.R0 = Loads.Halfword(ctx.R6 + 2);
            // ReadWordCycles charges the read of a constant from its pool word at the given
            // address; the constant itself is assigned directly on the next line. The same value
            // can come from different pool words: 0x0219C078 is also read from 0x02065660 later.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654A4u);
            // R7 keeps 0x0219C078 through the slot-36 call and the FUN_02032B14 loop, where it
            // supplies the object pointer at +88 and the count at +26. It is replaced by 2 just
            // before FUN_0206447C.
            ctx.R7 = 0x0219C078;
            // R4 = 1 is the pass flag tested at 0x020651DE. Only block 0x020651DC clears it.
            ctx.R4 = 1;
            // Trace of the compare below: type 85 gives 19, so the result is 0 and Z is set, and
            // it stays in the table. Type 86 gives 20, with C set and Z clear, so it takes the
            // default path.
            ctx.R0 = ctx.R0 - 66;
            uint lhs1 = ctx.R0, rhs1 = 19, res1 = lhs1 - rhs1;
            ctx.Z = res1 == 0; ctx.C = lhs1 >= rhs1;
            // Unsigned compare after subtracting 66. Types 66 to 85 give index 0 to 19 and use the
            // table. Any other type goes straight to 0x020651DE with R4 still 1; that includes
            // types below 66, which wrap to large values. Example: type 70 gives index 4, and type
            // 60 gives 0xFFFFFFFA.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020651DEu, true);
                goto L_020651DEu;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065180u, 6, true);
            // Adding R0 to itself doubles the index into a byte offset. Index 4 gives 8, so the
            // entry for type 70 sits at 0x02065198 + 8 = 0x020651A0.
            uint lhs2 = ctx.R0, rhs2 = ctx.R0, res2 = lhs2 + rhs2;
            ctx.V = ((lhs2 ^ res2) & (rhs2 ^ res2)) >> 31 != 0;
            ctx.R0 = res2;
            // 33968530 is 0x02065192. With the +6 below, the offset is read from 0x02065198 + 2 *
            // index. The index is doubled first because entries are halfwords.
            ctx.R0 = ctx.R0 + 33968530;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            // The entry is sign-extended and added to 0x0206519A. An entry of 0x26 lands on
            // 0x020651C0, 0x3A on 0x020651D4, and 0x44 on 0x020651DE. Any target not in the case
            // list throws SwitchError.
            uint asr1 = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)asr1 < 0; ctx.Z = asr1 == 0; ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = asr1;
            // Example: an entry of 0xFFEC sign-extends to −20 and gives 0x02065186, which is not a
            // case, so SwitchError is thrown.
            uint jumpTarget1 = 0x0206519Au + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget1, true);
            // Bit 0 is dropped before matching, so an odd offset such as 0x27 reaches the same
            // case as 0x26.
            switch (jumpTarget1 & ~1u)
            {
                case 0x020651C0u: goto L_020651C0u;
                case 0x020651D4u: goto L_020651D4u;
                case 0x020651DEu: goto L_020651DEu;
                default:
                    // Throwing leaves the pushed words and the 232-byte area on the guest stack,
                    // because the epilogue never runs.
                    throw Recomp.SwitchError("FUN_02065178", 0x02065196u, jumpTarget1);
            }

        // Table entries that land here ask the object at 0x0219C9AC, through an indirect call, for
        // a value to compare with the record.
        L_020651C0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 4, true);
            // The same pool word at 0x020654A8 supplies 0x0219C9AC again in the FUN_02032B14 loop
            // and after the bit-25 update.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654A8u);
            ctx.R0 = 0x0219C9AC;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 28);
            // Indirect call: R0 stays the object at 0x0219C9AC, and the callee is the word at
            // offset 28 of the table its first word points to. Bit 0 of the target selects Thumb
            // timing.
            uint callTarget1 = ctx.R1;
            // Both writes store 0x020651C9. The odd value marks a Thumb return to the label at
            // 0x020651C8.
            ctx.R14 = 0x020651C9u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget1, (callTarget1 & 1) != 0);
            ctx.R14 = 0x020651C9u;
            Recomp.LookupFunc(callTarget1)(ctx);
            // If the callee started unwinding, this frame returns at once unless TryResumeAt
            // claims this address as the place to continue. Returning here skips the epilogue, so
            // the frame stays on the guest stack for the later resume. R14 is the label address
            // with bit 0 set: 0x020651C9 for 0x020651C8.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020651C8u)) return;
        // R0 now holds the indirect call's result, which is compared below with a field of the
        // record's flags word.
        L_020651C8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 5, true);
            // Several paths read the word at record +16: bits 24..23 here, bit 20 at 0x020651D4,
            // and bits 27..25 in the 0x0206543A case and its update at 0x02065488.
            ctx.R1 = Loads.Word(ctx.R6 + 16);
            // Shifting left by 7 discards bits 31..25, so the right shift by 30 that follows keeps
            // what were bits 24 and 23.
            ctx.R1 = ctx.R1 << 7;
            // Takes bits 24..23 of the word at R6+16 as a 2-bit value and compares it with the
            // call result. Example: 0x01800000 gives 3. A match keeps R4 = 1; a mismatch clears R4
            // and the step returns 0.
            ctx.R1 = ctx.R1 >> 30;
            // Only Z is written here, and only Z is read by the branch.
            uint diff1 = ctx.R1 - ctx.R0;
            ctx.Z = diff1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020651DEu, true);
                goto L_020651DEu;
            }
            // A mismatch costs one more fetch and then branches to 0x020651DC.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020651DCu, true);
            goto L_020651DCu;
        // Table entries that land here test a single bit of the flags word and make no call.
        L_020651D4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 4, true);
            // This is the same flags word at record +16 that the other check reads.
            ctx.R0 = Loads.Word(ctx.R6 + 16);
            ctx.R0 = ctx.R0 << 11;
            // Takes bit 20 of the same word (shift left 11, right 31). Clear keeps R4 = 1. Set
            // falls into 0x020651DC, which clears R4, and the step returns 0.
            uint bit1 = ctx.R0 >> 31;
            // Z set means bit 20 is clear. Example: 0x00100000 shifted left 11 is 0x80000000,
            // which gives 1, so the check fails.
            ctx.Z = bit1 == 0;
            ctx.R0 = bit1;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020651DEu, true);
                goto L_020651DEu;
            }
        // Both failed checks share this block. It only clears R4 and falls into the test below.
        L_020651DCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 1, true);
            ctx.R4 = 0;
        // Join point. The default type path, the matched check at 0x020651C8 and the clear bit at
        // 0x020651D4 arrive with R4 = 1, and 0x020651DC arrives with R4 = 0.
        L_020651DEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651C0u, 1, true) + CPUTiming.FetchCycles(0x020651E0u, 1, true);
            // Subtracting zero sets Z only when R4 is 0, and it leaves C set and V clear.
            uint lhs3 = ctx.R4, rhs3 = 0u, res3 = lhs3 - rhs3;
            ctx.Z = res3 == 0;
            ctx.C = lhs3 >= rhs3;
            ctx.V = ((lhs3 ^ rhs3) & (lhs3 ^ res3)) >> 31 != 0;
            // R4 = 0 is the only reason the step returns 0 here. It then skips everything and
            // leaves through 0x02065648.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020651E0u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065648u, true);
                goto L_02065648u;
            }
            // The taken-branch charge is added even though control simply falls into the next
            // label.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020651E4u, true);
        // This is also a resume target, so R6 and R7 must still hold the record and 0x0219C078
        // when execution continues here.
        L_020651E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651E0u, 5, true);
            // R7 still holds 0x0219C078 from the entry. This calls slot 36 of the object at
            // [0x0219C078 + 88] with R1 = the command record. The result becomes R4, the record
            // read after the loop and used by every case.
            ctx.R0 = Loads.Word(ctx.R7 + 88);
            // Adding zero copies the record pointer into R1 and sets N and Z from it. C and V come
            // out false.
            uint lhs4 = ctx.R6, rhs4 = 0u, res4 = lhs4 + rhs4;
            ctx.N = (int)res4 < 0; ctx.Z = res4 == 0;
            ctx.C = res4 < lhs4;
            ctx.V = ((lhs4 ^ res4) & (rhs4 ^ res4)) >> 31 != 0;
            ctx.R1 = res4;
            // R2 takes the object's first word, then the word 36 bytes into what it points to,
            // which is the callee address.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            uint callTarget2 = ctx.R2;
            ctx.R14 = 0x020651EFu;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget2, (callTarget2 & 1) != 0);
            ctx.R14 = 0x020651EFu;
            Recomp.LookupFunc(callTarget2)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020651EEu)) return;
        // R0 is the slot-36 result, and it is used unchanged as an address from here on.
        L_020651EEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651E0u, 3, true);
            // The returned record replaces the pass flag in R4. The FUN_0206447C arguments and
            // most cases read its fields through R4.
            ctx.R4 = ctx.R0;
            // R5 counts slots from 0. The branch below goes to the loop test first.
            ctx.R5 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206520Au, true);
            goto L_0206520Au;
        // Only the backward branch from 0x0206520A reaches this loop body, and each pass checks
        // events.
        L_020651F4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020651E0u, 6, true) + CPUTiming.FetchCycles(0x02065200u, 4, true);
            Recomp.NoteBlock(ctx, 0x020651F4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020651F4u);
            // R0 = R5 << 2, then R5 + R0, gives R5 × 5. Example: R5 = 3 gives 15, and the shift by
            // 6 below makes 960, which is 3 × 320.
            ctx.R0 = ctx.R5 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            // R0 = 0x0219C9AC + R5 * 320 + 0x44, built as (R5 * 5) << 6. Example: R5 = 2 gives
            // 0x0219C9AC + 0x280 + 0x44 = 0x0219CC70.
            ctx.R1 = ctx.R0 << 6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654A8u);
            ctx.R0 = 0x0219C9AC;
            // R1 and R2 are both 0 for FUN_02032B14, and R0 is the slot address.
            ctx.R2 = 0;
            ctx.R0 = ctx.R0 + ctx.R1;
            uint lhs5 = ctx.R0, rhs5 = 0x44u, res5 = lhs5 + rhs5;
            ctx.C = res5 < lhs5;
            ctx.V = ((lhs5 ^ res5) & (rhs5 ^ res5)) >> 31 != 0;
            ctx.R0 = res5;
            uint mov1 = 0;
            ctx.N = (int)mov1 < 0; ctx.Z = mov1 == 0;
            ctx.R1 = mov1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02032B14u, true);
            ctx.R14 = 0x02065209u;
            // PushActiveCall, the label after the call and TryResumeAt all use the same address,
            // which is R14 without bit 0. Keep the three in step when moving a call. PopActiveCall
            // runs before the unwinding test, so it runs on both outcomes.
            Recomp.PushActiveCall(0x02065208u);
            Funcs.FUN_02032B14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065208u)) return;
        // Each slot returns here, including on resume, so R5 must still hold the index of the slot
        // just processed.
        L_02065208u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065200u, 1, true);
            // The increment comes before the test, so R5 equals the count when the loop exits.
            ctx.R5 = ctx.R5 + 1;
        L_0206520Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065200u, 3, true);
            // The count is reread on every pass, so a change to the halfword at 0x0219C078 + 26
            // during the loop changes the number of passes.
            ctx.R0 = Loads.Halfword(ctx.R7 + 26);
            // Example: with a count of 3, R5 = 2 gives −1 with N set and V clear, so the loop runs
            // again. R5 = 3 gives 0 and the loop exits.
            uint lhs6 = ctx.R5, rhs6 = ctx.R0, res6 = lhs6 - rhs6;
            ctx.N = (int)res6 < 0; ctx.V = ((lhs6 ^ rhs6) & (lhs6 ^ res6)) >> 31 != 0;
            // Signed less-than (N != V). The count is a zero-extended halfword at 0x0219C078 + 26.
            // The test runs before the first call, so a count of 0 makes no calls.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020651F4u, true);
                goto L_020651F4u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065200u, 8, true) + CPUTiming.FetchCycles(0x02065220u, 3, true);
            // R5 = 0 here and R7 = 2 just below are still read by the cases after the second
            // table. R5 serves as a zero value, and R7 is read through R7 − 3 at 0x02065634.
            ctx.R5 = 0;
            // [sp] is the fifth argument to FUN_0206447C; the first four go in R0–R3. R2 gets the
            // low byte of the halfword at R4+6.
            Write32(ctx.R13, ctx.R5);
            ctx.R2 = Loads.Halfword(ctx.R4 + 6);
            // R0 is the halfword at R4 + 4, the same field that keys the second table after the
            // call.
            ctx.R0 = Loads.Halfword(ctx.R4 + 4);
            // R1 is the byte at R4 + 1, the byte that some cases later compare with 65, 77 or 90.
            ctx.R1 = Read8(ctx.R4 + 1);
            ctx.R2 = ctx.R2 << 24;
            uint lsr1 = ctx.R2 >> 24;
            ctx.C = (ctx.R2 & 0x800000u) != 0;
            ctx.R2 = lsr1;
            // R3 = 2 is the fourth argument. R7 gets the same value and keeps it past the call.
            ctx.R3 = 2;
            uint mov2 = 2;
            ctx.N = (int)mov2 < 0; ctx.Z = mov2 == 0;
            ctx.R7 = mov2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206447Cu, true);
            ctx.R14 = 0x02065227u;
            Recomp.PushActiveCall(0x02065226u);
            Funcs.FUN_0206447C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065226u)) return;
        // R0 holds FUN_0206447C's result.
        L_02065226u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065220u, 2, true);
            uint lhs7 = ctx.R0, rhs7 = 0u, res7 = lhs7 - rhs7;
            ctx.Z = res7 == 0;
            ctx.C = lhs7 >= rhs7;
            ctx.V = ((lhs7 ^ rhs7) & (lhs7 ^ res7)) >> 31 != 0;
            // A nonzero result from FUN_0206447C ends the step with R0 = 1, and no case runs.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065234u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065220u, 5, true);
                // The halfword at R4 + 4 is reloaded because the call's result overwrote R0.
                ctx.R0 = Loads.Halfword(ctx.R4 + 4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654A4u);
                // This R2 = 0x0219C078 is consumed by the cases at 0x0206543A, 0x020654E6 and
                // 0x02065500. Nothing between here and the dispatch changes R2.
                ctx.R2 = 0x0219C078;
                // Example: type 87 gives 21, equal to the limit, so Z is set and it stays in the
                // table. Type 88 gives 22, with C set and Z clear, so it returns 1.
                ctx.R0 = ctx.R0 - 66;
                uint lhs8 = ctx.R0, rhs8 = 21, res8 = lhs8 - rhs8;
                ctx.Z = res8 == 0; ctx.C = lhs8 >= rhs8; ctx.V = ((lhs8 ^ rhs8) & (lhs8 ^ res8)) >> 31 != 0;
                // Unsigned lower-or-same test: types 66 to 87 give index 0 to 21 and use the
                // second table. Any other type returns 1 through 0x02065234.
                if (!ctx.C || ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02065236u, true);
                    goto L_02065236u;
                }
            }
        // A nonzero FUN_0206447C result and any type outside 66 to 87 share this exit. It only
        // branches to the R0 = 1 block.
        L_02065234u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065220u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Second dispatch: R0 is an index from 0 to 21, and R2 still holds 0x0219C078.
        L_02065236u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065220u, 5, true) + CPUTiming.FetchCycles(0x02065240u, 1, true);
            uint lhs9 = ctx.R0, rhs9 = ctx.R0, res9 = lhs9 + rhs9;
            ctx.V = ((lhs9 ^ res9) & (rhs9 ^ res9)) >> 31 != 0;
            ctx.R0 = res9;
            // 33968700 is 0x0206523C, so offsets are read from 0x02065242 + 2 * index and added,
            // sign-extended, to 0x02065244. Example: offset 0x2A lands on 0x0206526E. The 22
            // indexes can only reach the eleven listed targets; anything else throws SwitchError.
            ctx.R0 = ctx.R0 + 33968700;
            // Example: index 3 doubles to 6, and 0x0206523C + 6 + 6 reads the halfword at
            // 0x02065248.
            ctx.R0 = Loads.Halfword(ctx.R0 + 6);
            ctx.R0 = ctx.R0 << 16;
            uint asr2 = (uint)((int)ctx.R0 >> 16);
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = asr2;
            // Example: an entry of 0x0400 gives 0x02065244 + 0x400 = 0x02065644, the plain
            // return-1 target listed below.
            uint jumpTarget2 = 0x02065244u + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(jumpTarget2, true);
            // As in the first dispatch, bit 0 is dropped before the cases are matched.
            switch (jumpTarget2 & ~1u)
            {
                case 0x0206526Eu: goto L_0206526Eu;
                case 0x0206528Au: goto L_0206528Au;
                case 0x020652FCu: goto L_020652FCu;
                case 0x020653EEu: goto L_020653EEu;
                case 0x0206543Au: goto L_0206543Au;
                case 0x020654DCu: goto L_020654DCu;
                case 0x020654E6u: goto L_020654E6u;
                case 0x020654F2u: goto L_020654F2u;
                case 0x02065500u: goto L_02065500u;
                case 0x02065624u: goto L_02065624u;
                // A table entry that lands here runs no case code and returns 1.
                case 0x02065644u: goto L_02065644u;
                default:
                    throw Recomp.SwitchError("FUN_02065178", 0x02065240u, jumpTarget2);
            }

        // Case at 0x0206526E. R4 is replaced by the word at R4 + 16, so this case no longer keeps
        // the returned record pointer.
        L_0206526Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065260u, 3, true);
            ctx.R4 = Loads.Word(ctx.R4 + 16);
            // Comparing with zero leaves N as the sign bit and V clear, so N == V exactly when the
            // word is zero or positive.
            uint lhs10 = ctx.R4, rhs10 = 0u, res10 = lhs10 - rhs10;
            ctx.N = (int)res10 < 0; ctx.C = lhs10 >= rhs10; ctx.V = ((lhs10 ^ rhs10) & (lhs10 ^ res10)) >> 31 != 0;
            // Signed test: a negative word at R4+16 is replaced by R5, which is 0, before it goes
            // to FUN_02043E50.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065276u, true);
            }
            else
            {
                // Only negative words take this path. C and V are updated, while N and Z keep the
                // compare's values.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065260u, 1, true);
                uint lhs11 = ctx.R5, rhs11 = 0u, res11 = lhs11 + rhs11;
                ctx.C = res11 < lhs11;
                ctx.V = ((lhs11 ^ res11) & (rhs11 ^ res11)) >> 31 != 0;
                ctx.R4 = res11;
            }
        // FUN_0205F034 is called with 0 before FUN_02043E50 and with 1 after it.
        L_02065276u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065260u, 3, true);
            uint mov3 = 0;
            ctx.N = (int)mov3 < 0; ctx.Z = mov3 == 0;
            ctx.R0 = mov3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F034u, true);
            ctx.R14 = 0x0206527Du;
            Recomp.PushActiveCall(0x0206527Cu);
            Funcs.FUN_0205F034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206527Cu)) return;
        // R0 comes from R4, which holds the word from R4 + 16, or 0 if that word was negative.
        // Example: −5 (0xFFFFFFFB) is passed as 0, and 12 is passed as 12.
        L_0206527Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065260u, 2, true) + CPUTiming.FetchCycles(0x02065280u, 1, true);
            uint lhs12 = ctx.R4, rhs12 = 0u, res12 = lhs12 + rhs12;
            ctx.N = (int)res12 < 0; ctx.Z = res12 == 0; ctx.C = res12 < lhs12;
            ctx.V = ((lhs12 ^ res12) & (rhs12 ^ res12)) >> 31 != 0;
            ctx.R0 = res12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02043E50u, true);
            ctx.R14 = 0x02065283u;
            Recomp.PushActiveCall(0x02065282u);
            Funcs.FUN_02043E50(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065282u)) return;
        L_02065282u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065280u, 3, true);
            uint mov4 = 1;
            ctx.N = (int)mov4 < 0; ctx.Z = mov4 == 0;
            ctx.R0 = mov4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F034u, true);
            ctx.R14 = 0x02065289u;
            Recomp.PushActiveCall(0x02065288u);
            Funcs.FUN_0205F034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065288u)) return;
        // The case ends here and returns 1 through 0x02065644.
        L_02065288u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065280u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x0206528A: a fixed series of calls with constant arguments. Only FUN_0205C818
        // reads the record, at R4 + 16.
        L_0206528Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065280u, 6, true);
            // FUN_02024700 gets R0 = 4, R1 = 1 and R2 = R5, which is 0.
            ctx.R0 = 4;
            ctx.R1 = 1;
            uint lhs13 = ctx.R5, rhs13 = 0u, res13 = lhs13 + rhs13;
            ctx.C = res13 < lhs13;
            ctx.V = ((lhs13 ^ res13) & (rhs13 ^ res13)) >> 31 != 0;
            ctx.R2 = res13;
            uint mov5 = 4;
            ctx.N = (int)mov5 < 0; ctx.Z = mov5 == 0;
            // R6 becomes a loop count here, so the command record pointer is no longer in R6 for
            // the rest of this case.
            ctx.R6 = mov5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x02065297u;
            Recomp.PushActiveCall(0x02065296u);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065296u)) return;
        L_02065296u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065280u, 3, true);
            // R7 is still 2 from before the second dispatch, so FUN_0205E780 gets 2 here and gets
            // 1 later in this case.
            uint lhs14 = ctx.R7, rhs14 = 0u, res14 = lhs14 + rhs14;
            ctx.N = (int)res14 < 0; ctx.Z = res14 == 0;
            ctx.C = res14 < lhs14;
            ctx.V = ((lhs14 ^ res14) & (rhs14 ^ res14)) >> 31 != 0;
            ctx.R0 = res14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780u, true);
            ctx.R14 = 0x0206529Du;
            Recomp.PushActiveCall(0x0206529Cu);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206529Cu)) return;
        L_0206529Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065280u, 2, true) + CPUTiming.FetchCycles(0x020652A0u, 4, true);
            // FUN_0205C818 gets R0 = 1, R1 = the word at R4 + 16, R2 = 0 from R5, and R3 = 1.
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = 1;
            uint lhs15 = ctx.R5, rhs15 = 0u, res15 = lhs15 + rhs15;
            ctx.C = res15 < lhs15;
            ctx.V = ((lhs15 ^ res15) & (rhs15 ^ res15)) >> 31 != 0;
            ctx.R2 = res15;
            uint mov6 = 1;
            ctx.N = (int)mov6 < 0; ctx.Z = mov6 == 0;
            ctx.R3 = mov6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C818u, true);
            ctx.R14 = 0x020652A9u;
            Recomp.PushActiveCall(0x020652A8u);
            Funcs.FUN_0205C818(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652A8u)) return;
        // Loop head. Each FUN_020249A8 call is preceded by an event check.
        L_020652A8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652A0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020652A8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020652A8u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x020652ADu;
            Recomp.PushActiveCall(0x020652ACu);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652ACu)) return;
        L_020652ACu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652A0u, 3, true);
            // The decrement comes first, then the compare, so 4 becomes 3 on the first pass.
            ctx.R6 = ctx.R6 - 1;
            uint lhs16 = ctx.R6, rhs16 = 0u, res16 = lhs16 - rhs16;
            ctx.N = (int)res16 < 0; ctx.Z = res16 == 0; ctx.C = lhs16 >= rhs16;
            ctx.V = ((lhs16 ^ rhs16) & (lhs16 ^ res16)) >> 31 != 0;
            // Signed greater-than after the decrement. R6 goes 4, 3, 2, 1, 0 and the loop stops at
            // 0, so FUN_020249A8 runs four times. There is an event check on each pass.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020652A8u, true);
                goto L_020652A8u;
            }
            // After the four waits, FUN_02024758 gets 4 and 1. FUN_0205BBF4 then runs with
            // whatever registers that call leaves.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652A0u, 4, true);
            ctx.R0 = 4;
            uint mov7 = 1;
            ctx.N = (int)mov7 < 0; ctx.Z = mov7 == 0;
            ctx.R1 = mov7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
            ctx.R14 = 0x020652BBu;
            Recomp.PushActiveCall(0x020652BAu);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652BAu)) return;
        L_020652BAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205BBF4u, true);
            ctx.R14 = 0x020652BFu;
            Recomp.PushActiveCall(0x020652BEu);
            Funcs.FUN_0205BBF4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652BEu)) return;
        // FUN_02024700 gets 4, 1 and 0. R5 is also set to 0 here for the store at 0x020652E6.
        L_020652BEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652A0u, 1, true) + CPUTiming.FetchCycles(0x020652C0u, 5, true);
            ctx.R0 = 4;
            ctx.R1 = 1;
            ctx.R2 = 0;
            uint mov8 = 0;
            ctx.N = (int)mov8 < 0; ctx.Z = mov8 == 0;
            ctx.R5 = mov8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700u, true);
            ctx.R14 = 0x020652CBu;
            Recomp.PushActiveCall(0x020652CAu);
            Funcs.FUN_02024700(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652CAu)) return;
        L_020652CAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652C0u, 10, true);
            // 0x0219E1EC is read through once. R4 keeps the loaded word across both FUN_0206A638
            // calls.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654ACu);
            ctx.R0 = 0x0219E1EC;
            ctx.R6 = 9;
            // 9 << 6 = 576 and 576 − 96 = 480. FUN_0206A638 gets the word at 0x0219E1EC plus 480,
            // then plus 576, each with R1 = 0.
            ctx.R6 = ctx.R6 << 6;
            // R4 is the word at 0x0219E1EC. Both calls offset from it, while R6 keeps 576.
            ctx.R4 = Loads.Word(ctx.R0);
            ctx.R0 = ctx.R6;
            ctx.R0 = ctx.R0 - 96;
            uint lhs17 = ctx.R4, rhs17 = ctx.R0, res17 = lhs17 + rhs17;
            ctx.C = res17 < lhs17;
            ctx.V = ((lhs17 ^ res17) & (rhs17 ^ res17)) >> 31 != 0;
            ctx.R0 = res17;
            uint mov9 = 0;
            ctx.N = (int)mov9 < 0; ctx.Z = mov9 == 0;
            ctx.R1 = mov9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x020652DFu;
            Recomp.PushActiveCall(0x020652DEu);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652DEu)) return;
        // The second call gets base + 576. Example: a base of 0x02200000 gives 0x022001E0 for the
        // first call and 0x02200240 here.
        L_020652DEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652C0u, 1, true) + CPUTiming.FetchCycles(0x020652E0u, 3, true);
            uint lhs18 = ctx.R4, rhs18 = ctx.R6, res18 = lhs18 + rhs18;
            ctx.C = res18 < lhs18;
            ctx.V = ((lhs18 ^ res18) & (rhs18 ^ res18)) >> 31 != 0;
            ctx.R0 = res18;
            uint mov10 = 0;
            ctx.N = (int)mov10 < 0; ctx.Z = mov10 == 0;
            ctx.R1 = mov10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638u, true);
            ctx.R14 = 0x020652E7u;
            Recomp.PushActiveCall(0x020652E6u);
            Funcs.FUN_0206A638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652E6u)) return;
        L_020652E6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652E0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654B0u);
            ctx.R0 = 0x020FF90C;
            // R5 was zeroed at 0x020652BE, so R5 − 1 stores 0xFFFFFFFF at 0x020FF90C + 24.
            uint lhs19 = ctx.R5, rhs19 = 1u, res19 = lhs19 - rhs19;
            ctx.C = lhs19 >= rhs19;
            ctx.V = ((lhs19 ^ rhs19) & (lhs19 ^ res19)) >> 31 != 0;
            ctx.R1 = res19;
            // The store uses R0 + 24 before R0 is overwritten with 1 for FUN_0205E780.
            Write32(ctx.R0 + 24, ctx.R1);
            uint mov11 = 1;
            ctx.N = (int)mov11 < 0; ctx.Z = mov11 == 0;
            ctx.R0 = mov11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205E780u, true);
            ctx.R14 = 0x020652F3u;
            Recomp.PushActiveCall(0x020652F2u);
            Funcs.FUN_0205E780(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652F2u)) return;
        // FUN_02024758(4, 1) closes the case, the same call made after the wait loop.
        L_020652F2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652E0u, 4, true);
            ctx.R0 = 4;
            uint mov12 = 1;
            ctx.N = (int)mov12 < 0; ctx.Z = mov12 == 0;
            ctx.R1 = mov12;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758u, true);
            ctx.R14 = 0x020652FBu;
            Recomp.PushActiveCall(0x020652FAu);
            Funcs.FUN_02024758(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020652FAu)) return;
        L_020652FAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x020652FC. The word at R4 + 24 selects one of two paths: a poll that ends by
        // clearing that word, or a longer path that ends by setting it.
        L_020652FCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020652E0u, 2, true) + CPUTiming.FetchCycles(0x02065300u, 1, true);
            // The word at record +24 is set to 1 at 0x0206537A, 0x02065434 and 0x0206561E, and
            // cleared at 0x02065328. Its value picks which FUN_02033404 sequence runs.
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            uint test1 = ctx.R0;
            ctx.Z = test1 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206532Cu, true);
                goto L_0206532Cu;
            }
            // When the word is nonzero, FUN_02033404 gets R4, 1 and 1 before the poll.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 5, true);
            uint lhs20 = ctx.R4, rhs20 = 0u, res20 = lhs20 + rhs20;
            ctx.C = res20 < lhs20;
            ctx.V = ((lhs20 ^ res20) & (rhs20 ^ res20)) >> 31 != 0;
            ctx.R0 = res20;
            ctx.R1 = 1;
            uint mov13 = 1;
            ctx.N = (int)mov13 < 0; ctx.Z = mov13 == 0;
            ctx.R2 = mov13;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x0206530Du;
            Recomp.PushActiveCall(0x0206530Cu);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206530Cu)) return;
        // The first poll runs without a FUN_020249A8 call in front of it. Later attempts come back
        // through 0x0206530E.
        L_0206530Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065312u, true);
            goto L_02065312u;
        // Loop-back block of the poll, reached only after FUN_0203356C returned 0.
        L_0206530Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 2, true);
            Recomp.NoteBlock(ctx, 0x0206530Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206530Eu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02065313u;
            Recomp.PushActiveCall(0x02065312u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065312u)) return;
        L_02065312u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 3, true);
            // Poll loop: FUN_0203356C is called with the word at R4+8 until it returns nonzero.
            // FUN_020249A8 runs between attempts, with an event check at 0x0206530E. There is no
            // attempt limit.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356Cu, true);
            ctx.R14 = 0x02065319u;
            Recomp.PushActiveCall(0x02065318u);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065318u)) return;
        // R0 is the poll result. Zero loops back, and nonzero falls into the shared tail.
        L_02065318u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 2, true);
            uint lhs21 = ctx.R0, rhs21 = 0u, res21 = lhs21 - rhs21;
            ctx.N = (int)res21 < 0; ctx.Z = res21 == 0; ctx.C = lhs21 >= rhs21;
            ctx.V = ((lhs21 ^ rhs21) & (lhs21 ^ res21)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206530Eu, true);
                goto L_0206530Eu;
            }
        L_0206531Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065300u, 2, true) + CPUTiming.FetchCycles(0x02065320u, 4, true);
            // Shared tail, also reached from the 0x020653EE case: it calls FUN_02033404(R4, 0, 0).
            // R5, zeroed just before the call, then clears the word at R4+24.
            Recomp.NoteBlock(ctx, 0x0206531Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206531Cu);
            uint lhs22 = ctx.R4, rhs22 = 0u, res22 = lhs22 + rhs22;
            ctx.C = res22 < lhs22;
            ctx.V = ((lhs22 ^ res22) & (rhs22 ^ res22)) >> 31 != 0;
            ctx.R0 = res22;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint mov14 = 0;
            ctx.N = (int)mov14 < 0; ctx.Z = mov14 == 0;
            ctx.R5 = mov14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x02065329u;
            Recomp.PushActiveCall(0x02065328u);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065328u)) return;
        // Writing R5 stores 0, because R5 was cleared just before the call. The case then returns
        // 1.
        L_02065328u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065320u, 2, true);
            Write32(ctx.R4 + 24, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Reached when the word at R4 + 24 is 0. This path ends by setting that word to 1, unless
        // it returns early when R6 is 0.
        L_0206532Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065320u, 6, true);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R0 << 16;
            // R6 keeps the low 16 bits of the word at R4+16 for FUN_020C9E64 and the work-area
            // calls below.
            ctx.R6 = ctx.R0 >> 16;
            // The byte at R4 + 1 is compared with 65 first and then with 77.
            ctx.R0 = Read8(ctx.R4 + 1);
            uint lhs23 = ctx.R0, rhs23 = 65u, res23 = lhs23 - rhs23;
            ctx.Z = res23 == 0;
            ctx.C = lhs23 >= rhs23;
            ctx.V = ((lhs23 ^ rhs23) & (lhs23 ^ res23)) >> 31 != 0;
            // Byte 65 or 77 at R4+1 selects R0 = 155; any other byte selects R0 = 51. R5 is 0, so
            // R1, R2 and [sp] are 0 on both paths and only R0 differs.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206533Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065320u, 2, true);
                uint lhs24 = ctx.R0, rhs24 = 77u, res24 = lhs24 - rhs24;
                ctx.Z = res24 == 0;
                ctx.C = lhs24 >= rhs24;
                ctx.V = ((lhs24 ^ rhs24) & (lhs24 ^ res24)) >> 31 != 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02065346u, true);
                    goto L_02065346u;
                }
            }
        // Bytes 65 and 77 share this block.
        L_0206533Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065320u, 2, true) + CPUTiming.FetchCycles(0x02065340u, 3, true);
            ctx.R1 = 0;
            Write32(ctx.R13, ctx.R1);
            ctx.R0 = 155;
            ctx.R2 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206534Eu, true);
            goto L_0206534Eu;
        // Any other byte: R0 = 51, and R1 and R2 copy R5, which is 0.
        L_02065346u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065340u, 4, true);
            Write32(ctx.R13, ctx.R5);
            ctx.R0 = 51;
            ctx.R1 = ctx.R5;
            uint lhs25 = ctx.R5, rhs25 = 0u, res25 = lhs25 + rhs25;
            ctx.C = res25 < lhs25;
            ctx.V = ((lhs25 ^ res25) & (rhs25 ^ res25)) >> 31 != 0;
            ctx.R2 = res25;
        // Both paths meet here with R3 = 16. FUN_020CCAA0 gets R0, 0, 0 and 16, with 0 at sp+0.
        L_0206534Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065340u, 3, true);
            uint mov15 = 16;
            ctx.N = (int)mov15 < 0; ctx.Z = mov15 == 0;
            ctx.R3 = mov15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x02065355u;
            Recomp.PushActiveCall(0x02065354u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065354u)) return;
        L_02065354u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065340u, 5, true);
            // FUN_02033404 gets R4, 1 and 0 here, unlike the 1, 1 used when the flag word is set.
            uint lhs26 = ctx.R4, rhs26 = 0u, res26 = lhs26 + rhs26;
            ctx.C = res26 < lhs26;
            ctx.V = ((lhs26 ^ res26) & (rhs26 ^ res26)) >> 31 != 0;
            ctx.R0 = res26;
            ctx.R1 = 1;
            uint mov16 = 0;
            ctx.N = (int)mov16 < 0; ctx.Z = mov16 == 0;
            ctx.R2 = mov16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x0206535Fu;
            Recomp.PushActiveCall(0x0206535Eu);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206535Eu)) return;
        // Jumps straight to the first poll at 0x02065364 and skips the FUN_020249A8 call in front
        // of it.
        L_0206535Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065340u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065364u, true);
            goto L_02065364u;
        // Loop-back block, taken only after a zero poll result.
        L_02065360u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065360u, 2, true);
            Recomp.NoteBlock(ctx, 0x02065360u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02065360u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02065365u;
            Recomp.PushActiveCall(0x02065364u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065364u)) return;
        L_02065364u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065360u, 3, true);
            // The poll argument is reread from R4 + 8 on every attempt.
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356Cu, true);
            ctx.R14 = 0x0206536Bu;
            Recomp.PushActiveCall(0x0206536Au);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206536Au)) return;
        L_0206536Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065360u, 2, true);
            uint lhs27 = ctx.R0, rhs27 = 0u, res27 = lhs27 - rhs27;
            ctx.N = (int)res27 < 0; ctx.Z = res27 == 0; ctx.C = lhs27 >= rhs27;
            ctx.V = ((lhs27 ^ rhs27) & (lhs27 ^ res27)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065360u, true);
                goto L_02065360u;
            }
            // After a nonzero poll: FUN_02033404(R4, 2, 0), and R5 = 0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065360u, 6, true);
            uint lhs28 = ctx.R4, rhs28 = 0u, res28 = lhs28 + rhs28;
            ctx.C = res28 < lhs28;
            ctx.V = ((lhs28 ^ res28) & (rhs28 ^ res28)) >> 31 != 0;
            ctx.R0 = res28;
            ctx.R1 = 2;
            ctx.R2 = 0;
            uint mov17 = 0;
            ctx.N = (int)mov17 < 0; ctx.Z = mov17 == 0;
            ctx.R5 = mov17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x0206537Bu;
            Recomp.PushActiveCall(0x0206537Au);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206537Au)) return;
        L_0206537Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065360u, 3, true) + CPUTiming.FetchCycles(0x02065380u, 3, true);
            // The flag word at R4 + 24 becomes 1, so a later step that reaches this case with the
            // same R4 takes the other path.
            ctx.R0 = 1;
            Write32(ctx.R4 + 24, ctx.R0);
            // FUN_020C9E64 gets 24 and the low 16 bits of the word at R4 + 16, which R6 holds.
            ctx.R0 = 24;
            uint lhs29 = ctx.R6, rhs29 = 0u, res29 = lhs29 + rhs29;
            ctx.N = (int)res29 < 0; ctx.Z = res29 == 0; ctx.C = res29 < lhs29;
            ctx.V = ((lhs29 ^ res29) & (rhs29 ^ res29)) >> 31 != 0;
            ctx.R1 = res29;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9E64u, true);
            ctx.R14 = 0x02065387u;
            Recomp.PushActiveCall(0x02065386u);
            Funcs.FUN_020C9E64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065386u)) return;
        // A nonzero result clears R6 by copying R5. A zero result keeps R6.
        L_02065386u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065380u, 2, true);
            uint test2 = ctx.R0;
            ctx.Z = test2 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206538Cu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065380u, 1, true);
                ctx.R6 = ctx.R5;
            }
        // R6 = 0, whether from the result above or from a zero low half, ends the case with R0 =
        // 1.
        L_0206538Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065380u, 2, true);
            uint lhs30 = ctx.R6, rhs30 = 0u, res30 = lhs30 - rhs30;
            ctx.Z = res30 == 0;
            ctx.C = lhs30 >= rhs30;
            ctx.V = ((lhs30 ^ rhs30) & (lhs30 ^ res30)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065380u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
                goto L_02065644u;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065392u, true);
        // Sets up a work area at sp+72 in R7 and a zeroed halfword at sp+20 in R5, then runs four
        // calls on the work area.
        L_02065392u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065380u, 7, true) + CPUTiming.FetchCycles(0x020653A0u, 2, true);
            ctx.R7 = ctx.R13 + 72;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654B4u);
            // FUN_0202E01C gets R0 = sp+72, R1 = 0x020FFC70 and R2 = 0.
            ctx.R1 = 0x020FFC70;
            // The record pointer in R4 is replaced by 0 for the rest of this path.
            ctx.R4 = 0;
            // R5 = sp+20 is the slot that FUN_0202E19C gets as R1 and that the signed read later
            // uses.
            ctx.R5 = ctx.R13 + 20;
            uint lhs31 = ctx.R7, rhs31 = 0u, res31 = lhs31 + rhs31;
            ctx.C = res31 < lhs31;
            ctx.V = ((lhs31 ^ res31) & (rhs31 ^ res31)) >> 31 != 0;
            ctx.R0 = res31;
            uint mov18 = 0;
            ctx.N = (int)mov18 < 0; ctx.Z = mov18 == 0;
            ctx.R2 = mov18;
            // R4 = 0 serves as both the stored value and the offset in the signed read at
            // 0x020653BC, where R5 + R4 is sp+20. The slot is zeroed before the four calls, so
            // that read sees 0 unless one of them writes it.
            Write16(ctx.R5, (ushort)ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
            ctx.R14 = 0x020653A5u;
            Recomp.PushActiveCall(0x020653A4u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653A4u)) return;
        L_020653A4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653A0u, 4, true);
            // R0 is the work area again. The value FUN_0202E01C returned is not used.
            uint lhs32 = ctx.R7, rhs32 = 0u, res32 = lhs32 + rhs32;
            ctx.V = ((lhs32 ^ res32) & (rhs32 ^ res32)) >> 31 != 0;
            ctx.R0 = res32;
            // FUN_0202E128 gets R6 doubled: 0x1234 gives 0x2468.
            uint lsl1 = ctx.R6 << 1;
            ctx.N = (int)lsl1 < 0; ctx.Z = lsl1 == 0;
            ctx.C = (ctx.R6 & 0x80000000u) != 0;
            ctx.R1 = lsl1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E128u, true);
            ctx.R14 = 0x020653ADu;
            Recomp.PushActiveCall(0x020653ACu);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653ACu)) return;
        // FUN_0202E19C gets the work area, the sp+20 slot and 2.
        L_020653ACu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653A0u, 5, true);
            uint lhs33 = ctx.R7, rhs33 = 0u, res33 = lhs33 + rhs33;
            ctx.C = res33 < lhs33;
            ctx.V = ((lhs33 ^ res33) & (rhs33 ^ res33)) >> 31 != 0;
            ctx.R0 = res33;
            ctx.R1 = ctx.R13 + 20;
            uint mov19 = 2;
            ctx.N = (int)mov19 < 0; ctx.Z = mov19 == 0;
            ctx.R2 = mov19;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19Cu, true);
            ctx.R14 = 0x020653B7u;
            Recomp.PushActiveCall(0x020653B6u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653B6u)) return;
        // FUN_0202E040 gets only the work area.
        L_020653B6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653A0u, 3, true);
            uint lhs34 = ctx.R7, rhs34 = 0u, res34 = lhs34 + rhs34;
            ctx.N = (int)res34 < 0; ctx.Z = res34 == 0; ctx.C = res34 < lhs34;
            ctx.V = ((lhs34 ^ res34) & (rhs34 ^ res34)) >> 31 != 0;
            ctx.R0 = res34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
            ctx.R14 = 0x020653BDu;
            Recomp.PushActiveCall(0x020653BCu);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653BCu)) return;
        L_020653BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653A0u, 2, true) + CPUTiming.FetchCycles(0x020653C0u, 1, true);
            // R5 + R4 is sp+20 + 0. The load sign-extends, so halfwords from 0x8000 to 0xFFFF read
            // as negative.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
            uint lhs35 = ctx.R0, rhs35 = 0u, res35 = lhs35 - rhs35;
            ctx.N = (int)res35 < 0; ctx.V = ((lhs35 ^ rhs35) & (lhs35 ^ res35)) >> 31 != 0;
            // Signed test on the halfword. Zero or positive goes to 0x020653D6. A negative value
            // is negated and passed to FUN_020870A0 with R1 = 1. Example: 0xFFF6 reads as −10 and
            // becomes 10.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020653D6u, true);
                goto L_020653D6u;
            }
            // Subtracting from zero gives the magnitude. −32768 becomes 32768 (0x8000), the
            // largest value this path can pass.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653C0u, 4, true);
            uint negSource = ctx.R0, zero1 = 0u, negated = zero1 - negSource;
            ctx.C = zero1 >= negSource;
            ctx.V = ((zero1 ^ negSource) & (zero1 ^ negated)) >> 31 != 0;
            ctx.R0 = negated;
            uint mov20 = 1;
            ctx.N = (int)mov20 < 0; ctx.Z = mov20 == 0;
            ctx.R1 = mov20;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020870A0u, true);
            ctx.R14 = 0x020653CBu;
            Recomp.PushActiveCall(0x020653CAu);
            Funcs.FUN_020870A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653CAu)) return;
        // After FUN_020870A0, R0 = 1 becomes the first argument of FUN_020C9ED4.
        L_020653CAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653C0u, 1, true);
            ctx.R0 = 1;
        // Join point for this path and for 0x020653E4 when FUN_020856F8 did not return −1. Both
        // arrive with R0 = 1.
        L_020653CCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653C0u, 4, true);
            Recomp.NoteBlock(ctx, 0x020653CCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020653CCu);
            // FUN_020C9ED4 gets R0 = 1, R1 = 24 and R2 = R6, the same 24 and R6 that were passed
            // to FUN_020C9E64.
            ctx.R1 = 24;
            uint lhs36 = ctx.R6, rhs36 = 0u, res36 = lhs36 + rhs36;
            ctx.N = (int)res36 < 0; ctx.Z = res36 == 0; ctx.C = res36 < lhs36;
            ctx.V = ((lhs36 ^ res36) & (rhs36 ^ res36)) >> 31 != 0;
            ctx.R2 = res36;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9ED4u, true);
            ctx.R14 = 0x020653D5u;
            Recomp.PushActiveCall(0x020653D4u);
            Funcs.FUN_020C9ED4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653D4u)) return;
        L_020653D4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Zero or positive halfword: its value goes to FUN_020856F8 with R1 = 1 and R2 = 1.
        L_020653D6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653C0u, 5, true) + CPUTiming.FetchCycles(0x020653E0u, 2, true);
            // The shift pair zero-extends the low halfword. Only values from 0 to 0x7FFF reach
            // here, and those pass through unchanged.
            ctx.R0 = ctx.R0 << 16;
            uint lsr2 = ctx.R0 >> 16;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = lsr2;
            // R4 = 1 serves as FUN_020C9ED4's R0 and as the base of R4 − 2 below.
            ctx.R4 = 1;
            ctx.R1 = 1;
            uint mov21 = 1;
            ctx.N = (int)mov21 < 0; ctx.Z = mov21 == 0;
            ctx.R2 = mov21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020856F8u, true);
            ctx.R14 = 0x020653E5u;
            Recomp.PushActiveCall(0x020653E4u);
            Funcs.FUN_020856F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653E4u)) return;
        L_020653E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653E0u, 3, true);
            // R4 is 1, so R1 = 0xFFFFFFFF. A result of −1 from FUN_020856F8 ends the step through
            // 0x020654CE without calling FUN_020C9ED4. Any other result calls it with R0 = 1.
            ctx.R1 = ctx.R4 - 2;
            uint lhs37 = ctx.R0, rhs37 = ctx.R1, res37 = lhs37 - rhs37;
            ctx.Z = res37 == 0; ctx.C = lhs37 >= rhs37;
            ctx.V = ((lhs37 ^ rhs37) & (lhs37 ^ res37)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020654CEu, true);
                goto L_020654CEu;
            }
            // R0 = R4 = 1 before the jump back to the shared FUN_020C9ED4 call.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653E0u, 2, true);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020653CCu, true);
            goto L_020653CCu;
        // Case at 0x020653EE. It follows the polling pattern of 0x020652FC, but a zero flag word
        // goes to 0x02065410, which has no FUN_020CCAA0 or FUN_020C9E64 calls.
        L_020653EEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653E0u, 3, true);
            // Same flag as in the 0x020652FC case.
            ctx.R0 = Loads.Word(ctx.R4 + 24);
            uint test3 = ctx.R0;
            ctx.Z = test3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065410u, true);
                goto L_02065410u;
            }
            // For a nonzero flag word, FUN_02033404(R4, 1, 1) runs, then the poll at 0x02065404.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653E0u, 5, true);
            uint lhs38 = ctx.R4, rhs38 = 0u, res38 = lhs38 + rhs38;
            ctx.C = res38 < lhs38;
            ctx.V = ((lhs38 ^ res38) & (rhs38 ^ res38)) >> 31 != 0;
            ctx.R0 = res38;
            ctx.R1 = 1;
            uint mov22 = 1;
            ctx.N = (int)mov22 < 0; ctx.Z = mov22 == 0;
            ctx.R2 = mov22;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x020653FFu;
            Recomp.PushActiveCall(0x020653FEu);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020653FEu)) return;
        L_020653FEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020653E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065404u, true);
            goto L_02065404u;
        // Loop-back block, with an event check before FUN_020249A8.
        L_02065400u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 2, true);
            Recomp.NoteBlock(ctx, 0x02065400u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02065400u);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02065405u;
            Recomp.PushActiveCall(0x02065404u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065404u)) return;
        L_02065404u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356Cu, true);
            ctx.R14 = 0x0206540Bu;
            Recomp.PushActiveCall(0x0206540Au);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206540Au)) return;
        // A nonzero poll result leaves for the shared tail at 0x0206531C, which clears the flag
        // word.
        L_0206540Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 2, true);
            uint lhs39 = ctx.R0, rhs39 = 0u, res39 = lhs39 - rhs39;
            ctx.N = (int)res39 < 0; ctx.Z = res39 == 0; ctx.C = lhs39 >= rhs39;
            ctx.V = ((lhs39 ^ rhs39) & (lhs39 ^ res39)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065400u, true);
                goto L_02065400u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206531Cu, true);
            goto L_0206531Cu;
        // Flag word zero: FUN_02033404 gets R4, 1 and R5, which is 0 on this path.
        L_02065410u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 5, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 1;
            uint lhs40 = ctx.R5, rhs40 = 0u, res40 = lhs40 + rhs40;
            ctx.N = (int)res40 < 0; ctx.Z = res40 == 0; ctx.C = res40 < lhs40;
            ctx.V = ((lhs40 ^ res40) & (rhs40 ^ res40)) >> 31 != 0;
            ctx.R2 = res40;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x0206541Bu;
            Recomp.PushActiveCall(0x0206541Au);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206541Au)) return;
        // Goes straight to the poll at 0x02065420. The wait block at 0x0206541C runs only after a
        // zero result.
        L_0206541Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065420u, true);
            goto L_02065420u;
        L_0206541Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065400u, 2, true);
            Recomp.NoteBlock(ctx, 0x0206541Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206541Cu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02065421u;
            Recomp.PushActiveCall(0x02065420u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065420u)) return;
        L_02065420u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065420u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356Cu, true);
            ctx.R14 = 0x02065427u;
            Recomp.PushActiveCall(0x02065426u);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065426u)) return;
        L_02065426u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065420u, 2, true);
            uint lhs41 = ctx.R0, rhs41 = 0u, res41 = lhs41 - rhs41;
            ctx.N = (int)res41 < 0; ctx.Z = res41 == 0; ctx.C = lhs41 >= rhs41;
            ctx.V = ((lhs41 ^ rhs41) & (lhs41 ^ res41)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206541Cu, true);
                goto L_0206541Cu;
            }
            // After a nonzero poll: FUN_02033404(R4, 2, 0).
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065420u, 5, true);
            uint lhs42 = ctx.R4, rhs42 = 0u, res42 = lhs42 + rhs42;
            ctx.C = res42 < lhs42;
            ctx.V = ((lhs42 ^ res42) & (rhs42 ^ res42)) >> 31 != 0;
            ctx.R0 = res42;
            ctx.R1 = 2;
            uint mov23 = 0;
            ctx.N = (int)mov23 < 0; ctx.Z = mov23 == 0;
            ctx.R2 = mov23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x02065435u;
            Recomp.PushActiveCall(0x02065434u);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065434u)) return;
        // Sets the flag word to 1 with no FUN_020C9E64 work, unlike the zero-flag path of the
        // 0x020652FC case.
        L_02065434u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065420u, 3, true);
            ctx.R0 = 1;
            Write32(ctx.R4 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x0206543A. It uses the command record in R6 and the slot-36 record in R4.
        L_0206543Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065420u, 3, true) + CPUTiming.FetchCycles(0x02065440u, 3, true);
            ctx.R0 = Loads.Word(ctx.R6 + 16);
            // R7 = 1 is both the mask for the extracted field and the walk's not-found marker.
            ctx.R7 = 1;
            ctx.R0 = ctx.R0 << 4;
            // Example: 0x06000000 shifted left 4 is 0x60000000, and the right shift by 29 gives 3.
            // AND with 1 gives 1.
            ctx.R0 = ctx.R0 >> 29;
            // Reads bit 25 of the word at R6+16 (shift left 4, right 29, AND 1). Block 0x02065488
            // sets this bit. When it is set, the step goes to 0x020654D8, which returns R5, and R5
            // is 0 on this path.
            uint masked1 = ctx.R0 & ctx.R7;
            ctx.Z = masked1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020654D8u, true);
                goto L_020654D8u;
            }
            // Bit clear: the walk below looks for a list entry that matches the command record.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065440u, 3, true);
            // R2 still holds 0x0219C078. The list starts at the word at offset 20 of the object at
            // [0x0219C078 + 88]. Entries link through +12, and an empty list leaves R7 = 1.
            ctx.R0 = Loads.Word(ctx.R2 + 88);
            ctx.R5 = Loads.Word(ctx.R0 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065468u, true);
            goto L_02065468u;
        // List walk body, entered with R5 pointing at a nonzero entry. It checks events on every
        // entry.
        L_0206544Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065440u, 4, true);
            Recomp.NoteBlock(ctx, 0x0206544Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206544Cu);
            // The halfword at entry +32 is compared with the pool value 0x1006.
            ctx.R1 = Loads.Halfword(ctx.R5 + 32);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654B8u);
            ctx.R0 = 0x1006;
            uint diff2 = ctx.R1 - ctx.R0;
            ctx.Z = diff2 == 0;
            // Only entries whose halfword at +32 equals 0x1006 reach FUN_02030D38. The arguments
            // are R0 = the command record, R1 = the entry's word at +44, and R2 = 0x020FF994.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065466u, true);
                goto L_02065466u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065440u, 5, true);
            ctx.R1 = Loads.Word(ctx.R5 + 44);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654BCu);
            ctx.R2 = 0x020FF994;
            uint lhs43 = ctx.R6, rhs43 = 0u, res43 = lhs43 + rhs43;
            ctx.N = (int)res43 < 0; ctx.Z = res43 == 0; ctx.C = res43 < lhs43;
            ctx.V = ((lhs43 ^ res43) & (rhs43 ^ res43)) >> 31 != 0;
            ctx.R0 = res43;
            // false marks the target as ARM code, unlike the Thumb calls elsewhere.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02030D38u, false);
            ctx.R14 = 0x0206545Fu;
            Recomp.PushActiveCall(0x0206545Eu);
            Funcs.FUN_02030D38(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206545Eu)) return;
        // A nonzero FUN_02030D38 result counts as a match.
        L_0206545Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065440u, 1, true) + CPUTiming.FetchCycles(0x02065460u, 1, true);
            uint test4 = ctx.R0;
            ctx.Z = test4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065466u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065460u, 2, true);
                // A match clears R7 and stops the walk. The step then returns 1 without the calls
                // from 0x0206546C onward.
                ctx.R7 = 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206546Cu, true);
                goto L_0206546Cu;
            }
        // The next entry is the word at +12. A zero word ends the walk with R7 still 1.
        L_02065466u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065460u, 1, true);
            ctx.R5 = Loads.Word(ctx.R5 + 12);
        // This block is both the walk's entry and its loop test, so an empty list checks no entry.
        L_02065468u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065460u, 2, true);
            uint test5 = ctx.R5;
            ctx.Z = test5 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206544Cu, true);
                goto L_0206544Cu;
            }
        // R7 = 0 after a match leads to 0x020654CE and returns 1. R7 = 1 runs the calls below.
        L_0206546Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065460u, 2, true);
            uint lhs44 = ctx.R7, rhs44 = 0u, res44 = lhs44 - rhs44;
            ctx.Z = res44 == 0;
            ctx.C = lhs44 >= rhs44;
            ctx.V = ((lhs44 ^ rhs44) & (lhs44 ^ res44)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020654CEu, true);
                goto L_020654CEu;
            }
            // No match: FUN_020CCAA0 gets 154, 0, 0 and 16, with 0 at sp+0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065460u, 8, true);
            ctx.R0 = 0;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 154;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint mov24 = 16;
            ctx.N = (int)mov24 < 0; ctx.Z = mov24 == 0;
            ctx.R3 = mov24;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x02065481u;
            Recomp.PushActiveCall(0x02065480u);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065480u)) return;
        L_02065480u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065480u, 4, true);
            // FUN_020337C0 gets the slot-36 record and 0.
            uint lhs45 = ctx.R4, rhs45 = 0u, res45 = lhs45 + rhs45;
            ctx.C = res45 < lhs45;
            ctx.V = ((lhs45 ^ res45) & (rhs45 ^ res45)) >> 31 != 0;
            ctx.R0 = res45;
            uint mov25 = 0;
            ctx.N = (int)mov25 < 0; ctx.Z = mov25 == 0;
            ctx.R1 = mov25;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020337C0u, true);
            ctx.R14 = 0x02065489u;
            Recomp.PushActiveCall(0x02065488u);
            Funcs.FUN_020337C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065488u)) return;
        L_02065488u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065480u, 12, true) + CPUTiming.FetchCycles(0x020654A0u, 1, true);
            // The flags word is reloaded from the command record in R6 after the two calls.
            ctx.R1 = Loads.Word(ctx.R6 + 16);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654C0u);
            ctx.R0 = 0xF1FFFFFF;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R1 = ctx.R1 << 4;
            // Sets bit 25 while keeping bits 27 and 26. The field is cleared with 0xF1FFFFFF, ORed
            // with 1, and put back by << 29 then >> 4. Example: 0x04000000 (field 2) becomes
            // 0x06000000 (field 3).
            ctx.R2 = ctx.R1 >> 29;
            // Example: field 0 becomes 1, and field 3 stays 3, because OR with 1 sets only the low
            // bit.
            ctx.R1 = 1;
            ctx.R1 = ctx.R1 | ctx.R2;
            ctx.R1 = ctx.R1 << 29;
            uint lsr3 = ctx.R1 >> 4;
            ctx.C = (ctx.R1 & 0x8u) != 0;
            ctx.R1 = lsr3;
            // The OR merges the rebuilt field with the other bits that the mask kept.
            uint merged1 = ctx.R0 | ctx.R1;
            ctx.N = (int)merged1 < 0; ctx.Z = merged1 == 0;
            ctx.R0 = merged1;
            // Writing back marks the record, so a later step through this case with the same R6
            // leaves early at the bit-25 check.
            Write32(ctx.R6 + 16, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020654A8u);
            // R0 = 0x0219C9AC is the first argument of FUN_0206566C. R1 = 4098 is set in the next
            // block.
            ctx.R0 = 0x0219C9AC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020654C4u, true);
        L_020654C4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065650u);
            ctx.R1 = 4098;
            // R0 = 0x0219C9AC, set just before, and R1 = 4098. A zero result returns 1 at once; a
            // nonzero one calls FUN_02065C00.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206566Cu, true);
            ctx.R14 = 0x020654CBu;
            Recomp.PushActiveCall(0x020654CAu);
            Funcs.FUN_0206566C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020654CAu)) return;
        // Moving the result into R1 through an add of zero sets Z for the test. The zero path does
        // not read R1 afterwards.
        L_020654CAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 2, true);
            uint lhs46 = ctx.R0, rhs46 = 0u, res46 = lhs46 + rhs46;
            ctx.N = (int)res46 < 0; ctx.Z = res46 == 0; ctx.C = res46 < lhs46;
            ctx.V = ((lhs46 ^ res46) & (rhs46 ^ res46)) >> 31 != 0;
            ctx.R1 = res46;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020654D0u, true);
                goto L_020654D0u;
            }
        // Shared exit returning 1. It is reached after a match, after a −1 from FUN_020856F8, and
        // after a zero from FUN_0206566C.
        L_020654CEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        L_020654D0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 3, true);
            // Reloads the caller's R0 that the entry stored at sp+4.
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065C00u, true);
            ctx.R14 = 0x020654D7u;
            Recomp.PushActiveCall(0x020654D6u);
            Funcs.FUN_02065C00(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020654D6u)) return;
        L_020654D6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Returns R5 as R0, so a zero R5 yields 0.
        L_020654D8u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020654D8u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020654D8u);
            // R5 is still 0 from the loop reset on both paths in, from 0x0206543A and from
            // 0x020654FE, so they return 0.
            uint lhs47 = ctx.R5, rhs47 = 0u, res47 = lhs47 + rhs47;
            ctx.N = (int)res47 < 0; ctx.Z = res47 == 0; ctx.C = res47 < lhs47;
            ctx.V = ((lhs47 ^ res47) & (rhs47 ^ res47)) >> 31 != 0;
            ctx.R0 = res47;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206564Au, true);
            goto L_0206564Au;
        // Case at 0x020654DC: FUN_02064420 gets the command record and the slot-36 record.
        L_020654DCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654C0u, 2, true) + CPUTiming.FetchCycles(0x020654E0u, 2, true);
            ctx.R0 = ctx.R6;
            uint lhs48 = ctx.R4, rhs48 = 0u, res48 = lhs48 + rhs48;
            ctx.N = (int)res48 < 0; ctx.Z = res48 == 0; ctx.C = res48 < lhs48;
            ctx.V = ((lhs48 ^ res48) & (rhs48 ^ res48)) >> 31 != 0;
            ctx.R1 = res48;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02064420u, true);
            ctx.R14 = 0x020654E5u;
            Recomp.PushActiveCall(0x020654E4u);
            Funcs.FUN_02064420(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020654E4u)) return;
        L_020654E4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x020654E6: three stores into memory at 0x0219C078, with no calls.
        L_020654E6u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 6, true);
            ctx.R1 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = 8;
            // R2 is 0x0219C078. This writes halfword 8 at +10, the low byte of the word at R4+16
            // at +2, and the low byte of R5, which is 0, at +4.
            Write16(ctx.R2 + 10, (ushort)ctx.R0);
            Write8(ctx.R2 + 2, (byte)ctx.R1);
            Write8(ctx.R2 + 4, (byte)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x020654F2. A byte of 90 at R4 + 1 calls FUN_020D8658 and returns 1. Any other
        // byte returns R5 through 0x020654D8.
        L_020654F2u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 3, true);
            ctx.R0 = Read8(ctx.R4 + 1);
            uint lhs49 = ctx.R0, rhs49 = 90u, res49 = lhs49 - rhs49;
            ctx.N = (int)res49 < 0; ctx.Z = res49 == 0; ctx.C = lhs49 >= rhs49;
            ctx.V = ((lhs49 ^ rhs49) & (lhs49 ^ res49)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020654FEu, true);
                goto L_020654FEu;
            }
            // FUN_020D8658 is called with R0 still holding 90 from the compare.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D8658u, true);
            ctx.R14 = 0x020654FDu;
            Recomp.PushActiveCall(0x020654FCu);
            Funcs.FUN_020D8658(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020654FCu)) return;
        L_020654FCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        L_020654FEu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020654E0u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020654D8u, true);
            goto L_020654D8u;
        // Case at 0x02065500. It walks entries from a fixed object and compares each one whose
        // halfword at +2 is 85 against a 12-byte reference. The best one is kept in R5.
        L_02065500u:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02065500u, 15, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065654u);
            ctx.R4 = 0x0219CA20;
            // [sp+16] counts the entries that reach the comparisons and starts from R5, which is
            // 0. R5 itself later holds the chosen entry, so 0 also means none has been chosen.
            Write32(ctx.R13 + 16, ctx.R5);
            uint loadBase1 = ctx.R4;
            ctx.R0 = Read32(loadBase1);
            // Copies the 12-byte reference at 0x0219CA20 to sp+36, as two words and then one.
            // [sp+8] gets its third word below.
            ctx.R1 = Read32(loadBase1 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase1, 2, false);
            // R4 steps to the reference's third word, which is read just below.
            ctx.R4 = loadBase1 + 8;
            ctx.R3 = ctx.R13 + 36;
            uint storeBase1 = ctx.R3;
            Write32(storeBase1, ctx.R0);
            Write32(storeBase1 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase1, 2, true);
            ctx.R3 = storeBase1 + 8;
            ctx.R0 = Loads.Word(ctx.R4);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065658u);
            // R7 and [sp+12] start at int.MaxValue. The first candidate passes both limits unless
            // its first result is exactly 0x7FFFFFFF.
            ctx.R7 = 0x7FFFFFFF;
            Write32(ctx.R3, ctx.R0);
            // R2 is still 0x0219C078, so R0 is the object at +88.
            ctx.R0 = Loads.Word(ctx.R2 + 88);
            Write32(ctx.R13 + 12, ctx.R7);
            ctx.R4 = Loads.Word(ctx.R0 + 12);
            // sp+44 holds the reference's third word, copied just before. It moves to sp+8.
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            // The walk starts 164 bytes into the object whose address is at +12 of [0x0219C078 +
            // 88].
            ctx.R4 = ctx.R4 + 164;
            Write32(ctx.R13 + 8, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020655ACu, true);
            goto L_020655ACu;
        // Per-entry body with an event check, reached from the walk test.
        L_0206551Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065500u, 1, true) + CPUTiming.FetchCycles(0x02065520u, 1, true);
            Recomp.NoteBlock(ctx, 0x0206551Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206551Eu);
            uint test6 = ctx.R4;
            ctx.Z = test6 == 0;
            // A zero entry, and any entry whose halfword at +2 is not 85, advances through
            // FUN_020631F0 without touching the counter. A zero R4 is still passed to
            // FUN_020631F0.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655A4u, true);
                goto L_020655A4u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065520u, 3, true);
            ctx.R0 = Loads.Halfword(ctx.R4 + 2);
            uint diff3 = ctx.R0 - 85;
            ctx.Z = diff3 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655A4u, true);
                goto L_020655A4u;
            }
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(0x02065520u, 12, true) + CPUTiming.FetchCycles(0x02065540u, 6, true);
            // R3 = entry + 4, the start of the candidate's three words.
            ctx.R3 = ctx.R4 + 4;
            uint loadBase2 = ctx.R3;
            ctx.R0 = Read32(loadBase2);
            ctx.R1 = Read32(loadBase2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase2, 2, false);
            ctx.R3 = loadBase2 + 8;
            ctx.R2 = ctx.R13 + 24;
            // The triple at entry +4 goes to sp+24 and then on to sp+48. sp+48 and sp+56 are
            // overwritten with results below, so sp+24, still pointed to by R6, keeps the raw copy
            // for the tie-break.
            ctx.R6 = ctx.R2;
            uint storeBase2 = ctx.R2;
            Write32(storeBase2, ctx.R0);
            Write32(storeBase2 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase2, 2, true);
            ctx.R2 = storeBase2 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R3 = ctx.R6;
            Write32(ctx.R2, ctx.R0);
            // Second copy, from sp+24 to sp+48. Only the first and third words, at sp+48 and
            // sp+56, are read later.
            uint loadBase3 = ctx.R3;
            ctx.R0 = Read32(loadBase3);
            ctx.R1 = Read32(loadBase3 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase3, 2, false);
            ctx.R3 = loadBase3 + 8;
            ctx.R2 = ctx.R13 + 48;
            uint storeBase3 = ctx.R2;
            Write32(storeBase3, ctx.R0);
            Write32(storeBase3 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase3, 2, true);
            ctx.R2 = storeBase3 + 8;
            ctx.R0 = Loads.Word(ctx.R3);
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            Write32(ctx.R2, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            // Reference first word minus candidate first word, wrapping as unsigned.
            // FUN_0200DFC0's result is stored back at sp+48.
            uint lhs50 = ctx.R1, rhs50 = ctx.R0, res50 = lhs50 - rhs50;
            ctx.N = (int)res50 < 0; ctx.Z = res50 == 0; ctx.C = lhs50 >= rhs50;
            ctx.V = ((lhs50 ^ rhs50) & (lhs50 ^ res50)) >> 31 != 0;
            ctx.R0 = res50;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC0u, true);
            ctx.R14 = 0x0206554Du;
            Recomp.PushActiveCall(0x0206554Cu);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206554Cu)) return;
        L_0206554Cu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065540u, 6, true);
            // sp+48 now holds the first result instead of the raw first word.
            Write32(ctx.R13 + 48, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 56);
            // Reference third word (sp+8) minus candidate third word (sp+56). The result stays in
            // R2 and is also stored at sp+56.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint lhs51 = ctx.R0, rhs51 = ctx.R1, res51 = lhs51 - rhs51;
            ctx.N = (int)res51 < 0; ctx.Z = res51 == 0; ctx.C = lhs51 >= rhs51;
            ctx.V = ((lhs51 ^ rhs51) & (lhs51 ^ res51)) >> 31 != 0;
            ctx.R0 = res51;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC0u, true);
            ctx.R14 = 0x02065559u;
            Recomp.PushActiveCall(0x02065558u);
            Funcs.FUN_0200DFC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065558u)) return;
        L_02065558u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065540u, 4, true) + CPUTiming.FetchCycles(0x02065560u, 1, true);
            // R2 keeps the third result until acceptance stores it at sp+12.
            ctx.R2 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            Write32(ctx.R13 + 56, ctx.R2);
            uint lhs52 = ctx.R0, rhs52 = ctx.R7, res52 = lhs52 - rhs52;
            ctx.N = (int)res52 < 0; ctx.V = ((lhs52 ^ rhs52) & (lhs52 ^ res52)) >> 31 != 0;
            // Signed test: the candidate is dropped unless its first result is below the best so
            // far in R7.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065596u, true);
                goto L_02065596u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065560u, 3, true);
            ctx.R1 = Loads.Word(ctx.R13 + 12);
            uint lhs53 = ctx.R2, rhs53 = ctx.R1, res53 = lhs53 - rhs53;
            ctx.N = (int)res53 < 0; ctx.Z = res53 == 0;
            ctx.V = ((lhs53 ^ rhs53) & (lhs53 ^ res53)) >> 31 != 0;
            // The candidate is also dropped when its third result is greater than the best third
            // result at sp+12. An equal value passes.
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065596u, true);
                goto L_02065596u;
            }
            // R12 = 0 is the default, accept. Only the tie-break below sets it to 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065560u, 6, true);
            ctx.R1 = 0;
            ctx.R12 = ctx.R1;
            // R1 = best first result minus the new one, so a larger improvement gives a larger R1.
            ctx.R1 = ctx.R7 - ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206565Cu);
            ctx.R0 = 10000;
            uint lhs54 = ctx.R1, rhs54 = ctx.R0, res54 = lhs54 - rhs54;
            ctx.N = (int)res54 < 0; ctx.V = ((lhs54 ^ rhs54) & (lhs54 ^ res54)) >> 31 != 0;
            // R12 = 0 means accept. A candidate whose first result improves on the best by 10000
            // or more is accepted directly. Example: best 25000 and new 12000 give 13000, which
            // accepts. New 20000 gives 5000 and goes to the tie-break.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206558Au, true);
            }
            else
            {
                // Copies the raw triple from sp+24 to sp+60, then compares its first word with the
                // reference's first word at sp+36.
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02065560u, 6, true) + CPUTiming.FetchCycles(0x02065580u, 3, true);
                uint loadBase4 = ctx.R6;
                ctx.R0 = Read32(loadBase4);
                ctx.R1 = Read32(loadBase4 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(loadBase4, 2, false);
                ctx.R6 = loadBase4 + 8;
                ctx.R3 = ctx.R13 + 60;
                uint storeBase4 = ctx.R3;
                Write32(storeBase4, ctx.R0);
                Write32(storeBase4 + 4, ctx.R1);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(storeBase4, 2, true);
                ctx.R3 = storeBase4 + 8;
                ctx.R0 = Loads.Word(ctx.R6);
                ctx.R1 = Loads.Word(ctx.R13 + 36);
                Write32(ctx.R3, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 60);
                uint lhs55 = ctx.R1, rhs55 = ctx.R0, res55 = lhs55 - rhs55;
                ctx.N = (int)res55 < 0; ctx.V = ((lhs55 ^ rhs55) & (lhs55 ^ res55)) >> 31 != 0;
                // Tie-break: the candidate is accepted only when the reference first word is less
                // (signed) than the candidate's raw first word. Otherwise R12 = 1 rejects it.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0206558Au, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02065580u, 2, true);
                    ctx.R0 = 1;
                    ctx.R12 = ctx.R0;
                }
            }
        // Join: R12 = 0 accepts the candidate, and 1 skips to the counter.
        L_0206558Au:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065580u, 3, true);
            ctx.R0 = ctx.R12;
            uint test7 = ctx.R0;
            ctx.Z = test7 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065596u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065580u, 3, true);
                // Accepting stores the new first result in R7, the third result in [sp+12], and
                // the entry in R5.
                ctx.R7 = Loads.Word(ctx.R13 + 48);
                Write32(ctx.R13 + 12, ctx.R2);
                ctx.R5 = ctx.R4;
            }
        L_02065596u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065580u, 5, true) + CPUTiming.FetchCycles(0x020655A0u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 24;
            // Every entry that reached the comparisons is counted, accepted or not. The count is
            // masked to a byte, and the walk stops after the third.
            ctx.R0 = ctx.R0 >> 24;
            Write32(ctx.R13 + 16, ctx.R0);
            // Example: the third counted entry raises the count to 3, so C is set and the walk
            // ends at 0x020655C0 without visiting more entries.
            uint lhs56 = ctx.R0, rhs56 = 3u;
            ctx.C = lhs56 >= rhs56;
            if (ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655C0u, true);
                goto L_020655C0u;
            }
        // Advance: FUN_020631F0 gets the current entry and returns the next one in R0.
        L_020655A4u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 3, true);
            uint lhs57 = ctx.R4, rhs57 = 0u, res57 = lhs57 + rhs57;
            ctx.N = (int)res57 < 0; ctx.Z = res57 == 0; ctx.C = res57 < lhs57;
            ctx.V = ((lhs57 ^ res57) & (rhs57 ^ res57)) >> 31 != 0;
            ctx.R0 = res57;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020631F0u, true);
            ctx.R14 = 0x020655ABu;
            Recomp.PushActiveCall(0x020655AAu);
            Funcs.FUN_020631F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020655AAu)) return;
        L_020655AAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 1, true);
            ctx.R4 = ctx.R0;
        // Walk test, which is also where the walk starts.
        L_020655ACu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            ctx.R0 = ctx.R0 << 1;
            // Reads bits 30..28 of the word at entry +16; a value of 7 ends the walk. Example:
            // 0x70000000 gives 7.
            ctx.R0 = ctx.R0 >> 29;
            uint diff4 = ctx.R0 - 7;
            ctx.Z = diff4 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655BAu, true);
            }
            else
            {
                // Any other field value: R0 = 1 continues the walk.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655BCu, true);
                goto L_020655BCu;
            }
        // Field equals 7: R0 = 0 stops the walk.
        L_020655BAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 1, true);
            ctx.R0 = 0;
        L_020655BCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655A0u, 2, true);
            uint test8 = ctx.R0;
            ctx.Z = test8 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206551Eu, true);
                goto L_0206551Eu;
            }
        // The walk ends here either on a field value of 7 or after the third counted entry.
        L_020655C0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655C0u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065660u);
            ctx.R0 = 0x0219C078;
            // R5 = 0 means no entry was accepted, and the step returns 1.
            uint lhs58 = ctx.R5, rhs58 = 0u, res58 = lhs58 - rhs58;
            ctx.Z = res58 == 0;
            ctx.C = lhs58 >= rhs58;
            ctx.V = ((lhs58 ^ rhs58) & (lhs58 ^ res58)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
                goto L_02065644u;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655C0u, 5, true);
            ctx.R0 = Loads.Word(ctx.R0 + 88);
            uint lhs59 = ctx.R5, rhs59 = 0u, res59 = lhs59 + rhs59;
            ctx.N = (int)res59 < 0; ctx.Z = res59 == 0; ctx.C = res59 < lhs59;
            ctx.V = ((lhs59 ^ res59) & (rhs59 ^ res59)) >> 31 != 0;
            ctx.R1 = res59;
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 36);
            uint callTarget3 = ctx.R2;
            ctx.R14 = 0x020655D1u;
            Scheduler.Cycles += CPUTiming.JumpCycles(callTarget3, (callTarget3 & 1) != 0);
            ctx.R14 = 0x020655D1u;
            // Same slot-36 call as at 0x020651E4, now with R1 = the chosen entry. A zero result
            // returns 1.
            Recomp.LookupFunc(callTarget3)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020655D0u)) return;
        // R5 becomes the slot-36 result and replaces the chosen entry.
        L_020655D0u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655C0u, 2, true);
            uint lhs60 = ctx.R0, rhs60 = 0u, res60 = lhs60 + rhs60;
            ctx.Z = res60 == 0; ctx.C = res60 < lhs60;
            ctx.V = ((lhs60 ^ res60) & (rhs60 ^ res60)) >> 31 != 0;
            ctx.R5 = res60;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
                goto L_02065644u;
            }
            // The word at +24 of the returned object is its flag.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655C0u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 24);
            uint lhs61 = ctx.R0, rhs61 = 0u, res61 = lhs61 - rhs61;
            ctx.Z = res61 == 0;
            ctx.C = lhs61 >= rhs61;
            ctx.V = ((lhs61 ^ rhs61) & (lhs61 ^ res61)) >> 31 != 0;
            // A nonzero word at +24 returns 1 without further calls. 0x0206561E sets that word to
            // 1, so a second pass on the same object stops here.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
                goto L_02065644u;
            }
            // R4 = 0 fills sp+0 and later serves as the third argument of FUN_02033404 and the
            // second of FUN_020337C0. FUN_020CCAA0 gets 92, 0, 0 and 16.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655C0u, 3, true) + CPUTiming.FetchCycles(0x020655E0u, 5, true);
            ctx.R4 = 0;
            Write32(ctx.R13, ctx.R4);
            ctx.R0 = 92;
            ctx.R1 = 0;
            ctx.R2 = 0;
            uint mov26 = 16;
            ctx.N = (int)mov26 < 0; ctx.Z = mov26 == 0;
            ctx.R3 = mov26;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CCAA0u, true);
            ctx.R14 = 0x020655EBu;
            Recomp.PushActiveCall(0x020655EAu);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020655EAu)) return;
        L_020655EAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655E0u, 3, true);
            // The byte at +2 picks the sequence.
            ctx.R0 = Read8(ctx.R5 + 2);
            uint test9 = ctx.R0;
            ctx.Z = test9 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065616u, true);
                goto L_02065616u;
            }
            // Nonzero byte: FUN_02033404(R5, 1, 0), then polling on the word at R5 + 8.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655E0u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R1 = 1;
            uint lhs62 = ctx.R4, rhs62 = 0u, res62 = lhs62 + rhs62;
            ctx.N = (int)res62 < 0; ctx.Z = res62 == 0; ctx.C = res62 < lhs62;
            ctx.V = ((lhs62 ^ res62) & (rhs62 ^ res62)) >> 31 != 0;
            ctx.R2 = res62;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x020655FBu;
            Recomp.PushActiveCall(0x020655FAu);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020655FAu)) return;
        L_020655FAu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655E0u, 1, true);
            // The first poll runs at 0x02065600 without a FUN_020249A8 call before it.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065600u, true);
            goto L_02065600u;
        L_020655FCu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020655E0u, 2, true);
            Recomp.NoteBlock(ctx, 0x020655FCu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020655FCu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8u, true);
            ctx.R14 = 0x02065601u;
            Recomp.PushActiveCall(0x02065600u);
            Funcs.FUN_020249A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065600u)) return;
        // Polls the word at R5 + 8, which is reread on each attempt.
        L_02065600u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0203356Cu, true);
            ctx.R14 = 0x02065607u;
            Recomp.PushActiveCall(0x02065606u);
            Funcs.FUN_0203356C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065606u)) return;
        L_02065606u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 2, true);
            uint lhs63 = ctx.R0, rhs63 = 0u, res63 = lhs63 - rhs63;
            ctx.N = (int)res63 < 0; ctx.Z = res63 == 0; ctx.C = lhs63 >= rhs63;
            ctx.V = ((lhs63 ^ rhs63) & (lhs63 ^ res63)) >> 31 != 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020655FCu, true);
                goto L_020655FCu;
            }
            // After a nonzero poll, FUN_02033404(R5, 2, 0) runs, and then the flag is set.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 5, true);
            uint lhs64 = ctx.R5, rhs64 = 0u, res64 = lhs64 + rhs64;
            ctx.C = res64 < lhs64;
            ctx.V = ((lhs64 ^ res64) & (rhs64 ^ res64)) >> 31 != 0;
            ctx.R0 = res64;
            ctx.R1 = 2;
            uint mov27 = 0;
            ctx.N = (int)mov27 < 0; ctx.Z = mov27 == 0;
            ctx.R2 = mov27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02033404u, true);
            ctx.R14 = 0x02065615u;
            Recomp.PushActiveCall(0x02065614u);
            Funcs.FUN_02033404(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065614u)) return;
        L_02065614u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206561Eu, true);
            goto L_0206561Eu;
        // Zero byte at +2: FUN_020337C0 gets R5 and R4, which is 0, and there is no polling.
        L_02065616u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 4, true);
            ctx.R0 = ctx.R5;
            uint lhs65 = ctx.R4, rhs65 = 0u, res65 = lhs65 + rhs65;
            ctx.N = (int)res65 < 0; ctx.Z = res65 == 0; ctx.C = res65 < lhs65;
            ctx.V = ((lhs65 ^ res65) & (rhs65 ^ res65)) >> 31 != 0;
            ctx.R1 = res65;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020337C0u, true);
            ctx.R14 = 0x0206561Fu;
            Recomp.PushActiveCall(0x0206561Eu);
            Funcs.FUN_020337C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0206561Eu)) return;
        // Both sequences meet here to set the word at R5 + 24 to 1.
        L_0206561Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065600u, 1, true) + CPUTiming.FetchCycles(0x02065620u, 2, true);
            ctx.R0 = 1;
            Write32(ctx.R5 + 24, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // Case at 0x02065624: picks one of two calls by the word at R4 + 16.
        L_02065624u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 16);
            uint test10 = ctx.R0;
            ctx.Z = test10 == 0;
            // The word at R4+16 picks the call. 0 calls FUN_0205CEA8(0, 361) and −1 calls
            // FUN_0205CEA8(0, 362). Anything else calls FUN_020D3910 with that word in R0 and R1
            // still 0xFFFFFFFF.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065634u, true);
                goto L_02065634u;
            }
            // R0 = R5, which is 0, and R1 = 361.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065664u);
            ctx.R1 = 361;
            uint lhs66 = ctx.R5, rhs66 = 0u, res66 = lhs66 + rhs66;
            ctx.N = (int)res66 < 0; ctx.Z = res66 == 0; ctx.C = res66 < lhs66;
            ctx.V = ((lhs66 ^ res66) & (rhs66 ^ res66)) >> 31 != 0;
            ctx.R0 = res66;
        // The 361 and 362 paths share this call, with an event check where they join.
        L_0206562Eu:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 2, true);
            Recomp.NoteBlock(ctx, 0x0206562Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0206562Eu);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEA8u, true);
            ctx.R14 = 0x02065633u;
            Recomp.PushActiveCall(0x02065632u);
            Funcs.FUN_0205CEA8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065632u)) return;
        L_02065632u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02065644u, true);
            goto L_02065644u;
        // A nonzero word is compared with −1.
        L_02065634u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 3, true);
            // R7 is 2 from the loop exit, so R7 − 3 is 0xFFFFFFFF.
            ctx.R1 = ctx.R7 - 3;
            uint lhs67 = ctx.R0, rhs67 = ctx.R1, res67 = lhs67 - rhs67;
            ctx.N = (int)res67 < 0; ctx.Z = res67 == 0; ctx.C = lhs67 >= rhs67;
            ctx.V = ((lhs67 ^ rhs67) & (lhs67 ^ res67)) >> 31 != 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02065640u, true);
            }
            else
            {
                // Word is −1: R0 = 0 from R5 and R1 = 362, then the shared FUN_0205CEA8 call.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02065620u, 3, true);
                uint lhs68 = ctx.R5, rhs68 = 0u, res68 = lhs68 + rhs68;
                ctx.N = (int)res68 < 0; ctx.Z = res68 == 0; ctx.C = res68 < lhs68;
                ctx.V = ((lhs68 ^ res68) & (rhs68 ^ res68)) >> 31 != 0;
                ctx.R0 = res68;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02065668u);
                ctx.R1 = 362;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0206562Eu, true);
                goto L_0206562Eu;
            }
        // Any other word: FUN_020D3910 gets it in R0 and 0xFFFFFFFF in R1. Its return point,
        // 0x02065644, is the exit block.
        L_02065640u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065640u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D3910u, true);
            ctx.R14 = 0x02065645u;
            Recomp.PushActiveCall(0x02065644u);
            Funcs.FUN_020D3910(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02065644u)) return;
        // Common success exit: R0 = 1, and the flags come from the move.
        L_02065644u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065640u, 2, true);
            uint mov28 = 1;
            ctx.N = (int)mov28 < 0; ctx.Z = mov28 == 0;
            ctx.R0 = mov28;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206564Au, true);
            goto L_0206564Au;
        // Early failure exit from 0x020651DE: R0 = 0.
        L_02065648u:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02065640u, 1, true);
            uint mov29 = 0;
            ctx.N = (int)mov29 < 0; ctx.Z = mov29 == 0;
            ctx.R0 = mov29;
        // Every path ends here with R0 already set.
        L_0206564Au:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02065640u, 2, true);
            // Undoes both frame steps: it drops 232 bytes of locals, then pops six words back into
            // R3–R7 and the saved R14 as the next PC.
            ctx.R13 = ctx.R13 + 232;
            // popBase equals the prologue's pushBase when R13 is back where the pushes left it.
            // Example: 0x027E3E00 + 232 = 0x027E3EE8, and R13 ends at 0x027E3F00.
            uint popBase = ctx.R13;
            ctx.R3 = Read32(popBase);
            ctx.R4 = Read32(popBase + 0x04u);
            ctx.R5 = Read32(popBase + 0x08u);
            ctx.R6 = Read32(popBase + 0x0Cu);
            ctx.R7 = Read32(popBase + 0x10u);
            // The saved R14 goes into popTarget rather than a register, so it can be compared and
            // dispatched.
            uint popTarget = Read32(popBase + 0x14u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
            ctx.R13 = popBase + 24;
            // Bit 0 of the popped word selects Thumb timing for the return jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(popTarget, (popTarget & 1) != 0);
            // This is the usual exit: the popped word equals the R14 seen at entry, with bit 0
            // ignored.
            if ((popTarget & ~1u) == returnAddress) goto L_Return;
            // A popped address inside the body that matches a label continues at that label
            // instead of leaving.
            switch (popTarget & ~1u)
            {
                // The cases cover labels in the body. A popped address equal to one of them
                // continues there with the registers just popped.
                case 0x020651C0u: goto L_020651C0u;
                case 0x020651C8u: goto L_020651C8u;
                case 0x020651D4u: goto L_020651D4u;
                case 0x020651DCu: goto L_020651DCu;
                case 0x020651DEu: goto L_020651DEu;
                case 0x020651E4u: goto L_020651E4u;
                case 0x020651EEu: goto L_020651EEu;
                case 0x020651F4u: goto L_020651F4u;
                case 0x0206520Au: goto L_0206520Au;
                case 0x02065234u: goto L_02065234u;
                case 0x02065236u: goto L_02065236u;
                case 0x0206526Eu: goto L_0206526Eu;
                case 0x02065276u: goto L_02065276u;
                case 0x0206528Au: goto L_0206528Au;
                case 0x020652A8u: goto L_020652A8u;
                case 0x020652FCu: goto L_020652FCu;
                case 0x0206530Eu: goto L_0206530Eu;
                case 0x02065312u: goto L_02065312u;
                case 0x0206531Cu: goto L_0206531Cu;
                case 0x0206532Cu: goto L_0206532Cu;
                case 0x0206533Cu: goto L_0206533Cu;
                case 0x02065346u: goto L_02065346u;
                case 0x0206534Eu: goto L_0206534Eu;
                case 0x02065360u: goto L_02065360u;
                case 0x02065364u: goto L_02065364u;
                case 0x0206538Cu: goto L_0206538Cu;
                case 0x02065392u: goto L_02065392u;
                case 0x020653CCu: goto L_020653CCu;
                case 0x020653D6u: goto L_020653D6u;
                case 0x020653EEu: goto L_020653EEu;
                case 0x02065400u: goto L_02065400u;
                case 0x02065404u: goto L_02065404u;
                case 0x02065410u: goto L_02065410u;
                case 0x0206541Cu: goto L_0206541Cu;
                case 0x02065420u: goto L_02065420u;
                case 0x0206543Au: goto L_0206543Au;
                case 0x0206544Cu: goto L_0206544Cu;
                case 0x02065466u: goto L_02065466u;
                case 0x02065468u: goto L_02065468u;
                case 0x0206546Cu: goto L_0206546Cu;
                case 0x020654C4u: goto L_020654C4u;
                case 0x020654CEu: goto L_020654CEu;
                case 0x020654D0u: goto L_020654D0u;
                case 0x020654D8u: goto L_020654D8u;
                case 0x020654DCu: goto L_020654DCu;
                case 0x020654E6u: goto L_020654E6u;
                case 0x020654F2u: goto L_020654F2u;
                case 0x020654FEu: goto L_020654FEu;
                case 0x02065500u: goto L_02065500u;
                case 0x0206551Eu: goto L_0206551Eu;
                case 0x0206558Au: goto L_0206558Au;
                case 0x02065596u: goto L_02065596u;
                case 0x020655A4u: goto L_020655A4u;
                case 0x020655ACu: goto L_020655ACu;
                case 0x020655BAu: goto L_020655BAu;
                case 0x020655BCu: goto L_020655BCu;
                case 0x020655C0u: goto L_020655C0u;
                case 0x020655D0u: goto L_020655D0u;
                case 0x020655FCu: goto L_020655FCu;
                case 0x02065600u: goto L_02065600u;
                case 0x02065616u: goto L_02065616u;
                case 0x0206561Eu: goto L_0206561Eu;
                case 0x02065624u: goto L_02065624u;
                case 0x0206562Eu: goto L_0206562Eu;
                case 0x02065634u: goto L_02065634u;
                case 0x02065640u: goto L_02065640u;
                case 0x02065644u: goto L_02065644u;
                case 0x02065648u: goto L_02065648u;
                case 0x0206564Au: goto L_0206564Au;
            }
            // This is an unsigned range test. An address from 0x0206517A up to, but not including,
            // 0x0206566C that matched no label throws JumpError. Lower addresses wrap and fail the
            // test: 0x02065000 − 0x0206517A = 0xFFFFFE86. The function's own entry, 0x02065178,
            // lies outside the range.
            if ((popTarget & ~1u) - 0x0206517Au < 0x4F2u)
                throw Recomp.JumpError("FUN_02065178", 0x0206564Cu, popTarget);
            // savedLr is R14 as it stands after the pops, which write only R3–R7.
            uint savedLr = ctx.R14;
            // Any other address goes through IndirectJump. TailJump then gets the R14 held just
            // before that call and this function's return address.
            Recomp.IndirectJump(ctx, popTarget);
            Recomp.TailJump(ctx, savedLr, returnAddress);
        // Clears CPSR bit 5, the Thumb flag, and sets it again from bit 0 of the return address.
        L_Return:
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (popTarget & 1u) << 5, 255);
        }
    }
}
