/*
 * Runs one emulated ARM routine on a RecompContext. It picks a 598-byte record and a 16-byte row
 * from its arguments, gathers up to 18 matching slot entries into a table of 12-byte entries,
 * sorts them, and writes halfword fields into the buffer that FUN_020B4C00 returns before calling
 * FUN_020B5788. Registers, flags and the stack frame live in ctx and in emulated memory. CPUTiming
 * charges build up in Scheduler.Cycles, and block heads call HandleEvents once Scheduler.NextEvent
 * is reached. Each call is wrapped in PushActiveCall/PopActiveCall and can end this method early
 * while unwinding, and entry with a pending resume jumps straight to the matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using Loads = LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Inputs arrive in registers. R0 selects the 598-byte record and R1 selects a 16-byte
            /// row. R2 and R3 are spilled to sp+0 and sp+4, where later branches reread them: sp+0
            /// scales indices into the sorted list by five, and sp+4 chooses among three paths (0,
            /// 1 and any other value). R4 to R7 are pushed in the prologue and popped in the
            /// epilogue, so the caller sees them unchanged on a normal return. R0 to R3 and R12 are
            /// not restored.
            /// </summary>
            public static void FUN_0207BD0C(RecompContext ctx) {
                NoteEntry(34061580U);
                // This is the caller's return point with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to tell a plain return from a
                // redirected one.
                uint returnLocation = ctx.R14 & ~1U;
                // When a resume is pending, each listed label is offered to TakePendingResume in
                // turn, and the first one it accepts is jumped to directly. That skips the
                // prologue and everything before the label. Values such as R6, R4 and the frame
                // slots at sp+36 or sp+56 are then read without being set again in this run.
                if (HasPendingResume) {
                    if (TakePendingResume(34061638U)) {
                        goto lookup_local_34061638;
                    }
                    if (TakePendingResume(34061648U)) {
                        goto lookup_local_34061648;
                    }
                    if (TakePendingResume(34061672U)) {
                        goto lookup_local_34061672;
                    }
                    if (TakePendingResume(34061678U)) {
                        goto lookup_local_34061678;
                    }
                    if (TakePendingResume(34061726U)) {
                        goto lookup_local_34061726;
                    }
                    if (TakePendingResume(34061770U)) {
                        goto lookup_local_34061770;
                    }
                    if (TakePendingResume(34061772U)) {
                        goto lookup_local_34061772;
                    }
                    if (TakePendingResume(34061778U)) {
                        goto lookup_local_34061778;
                    }
                    if (TakePendingResume(34061788U)) {
                        goto lookup_local_34061788;
                    }
                    if (TakePendingResume(34061804U)) {
                        goto lookup_local_34061804;
                    }
                    if (TakePendingResume(34061818U)) {
                        goto lookup_local_34061818;
                    }
                    if (TakePendingResume(34061832U)) {
                        goto lookup_local_34061832;
                    }
                    if (TakePendingResume(34061886U)) {
                        goto lookup_local_34061886;
                    }
                    if (TakePendingResume(34061888U)) {
                        goto lookup_local_34061888;
                    }
                    if (TakePendingResume(34061896U)) {
                        goto lookup_local_34061896;
                    }
                    if (TakePendingResume(34061908U)) {
                        goto lookup_local_34061908;
                    }
                    if (TakePendingResume(34061942U)) {
                        goto lookup_local_34061942;
                    }
                    if (TakePendingResume(34061958U)) {
                        goto lookup_local_34061958;
                    }
                    if (TakePendingResume(34061962U)) {
                        goto lookup_local_34061962;
                    }
                    if (TakePendingResume(34061996U)) {
                        goto lookup_local_34061996;
                    }
                    if (TakePendingResume(34062006U)) {
                        goto lookup_local_34062006;
                    }
                    if (TakePendingResume(34062020U)) {
                        goto lookup_local_34062020;
                    }
                    if (TakePendingResume(34062050U)) {
                        goto lookup_local_34062050;
                    }
                    if (TakePendingResume(34062052U)) {
                        goto lookup_local_34062052;
                    }
                    if (TakePendingResume(34062060U)) {
                        goto lookup_local_34062060;
                    }
                    if (TakePendingResume(34062064U)) {
                        goto lookup_local_34062064;
                    }
                    if (TakePendingResume(34062068U)) {
                        goto lookup_local_34062068;
                    }
                    if (TakePendingResume(34062094U)) {
                        goto lookup_local_34062094;
                    }
                    if (TakePendingResume(34062114U)) {
                        goto lookup_local_34062114;
                    }
                    if (TakePendingResume(34062116U)) {
                        goto lookup_local_34062116;
                    }
                    if (TakePendingResume(34062122U)) {
                        goto lookup_local_34062122;
                    }
                    if (TakePendingResume(34062132U)) {
                        goto lookup_local_34062132;
                    }
                    if (TakePendingResume(34062194U)) {
                        goto lookup_local_34062194;
                    }
                    if (TakePendingResume(34062218U)) {
                        goto lookup_local_34062218;
                    }
                    if (TakePendingResume(34062228U)) {
                        goto lookup_local_34062228;
                    }
                    if (TakePendingResume(34062230U)) {
                        goto lookup_local_34062230;
                    }
                    if (TakePendingResume(34062252U)) {
                        goto lookup_local_34062252;
                    }
                    if (TakePendingResume(34062266U)) {
                        goto lookup_local_34062266;
                    }
                    if (TakePendingResume(34062268U)) {
                        goto lookup_local_34062268;
                    }
                    if (TakePendingResume(34062272U)) {
                        goto lookup_local_34062272;
                    }
                    if (TakePendingResume(34062276U)) {
                        goto lookup_local_34062276;
                    }
                    if (TakePendingResume(34062278U)) {
                        goto lookup_local_34062278;
                    }
                    if (TakePendingResume(34062286U)) {
                        goto lookup_local_34062286;
                    }
                    if (TakePendingResume(34062290U)) {
                        goto lookup_local_34062290;
                    }
                    if (TakePendingResume(34062316U)) {
                        goto lookup_local_34062316;
                    }
                    if (TakePendingResume(34062324U)) {
                        goto lookup_local_34062324;
                    }
                    if (TakePendingResume(34062404U)) {
                        goto lookup_local_34062404;
                    }
                    if (TakePendingResume(34062410U)) {
                        goto lookup_local_34062410;
                    }
                    if (TakePendingResume(34062426U)) {
                        goto lookup_local_34062426;
                    }
                    if (TakePendingResume(34062436U)) {
                        goto lookup_local_34062436;
                    }
                    if (TakePendingResume(34062460U)) {
                        goto lookup_local_34062460;
                    }
                    if (TakePendingResume(34062466U)) {
                        goto lookup_local_34062466;
                    }
                    if (TakePendingResume(34062468U)) {
                        goto lookup_local_34062468;
                    }
                    if (TakePendingResume(34062490U)) {
                        goto lookup_local_34062490;
                    }
                    if (TakePendingResume(34062500U)) {
                        goto lookup_local_34062500;
                    }
                    if (TakePendingResume(34062540U)) {
                        goto lookup_local_34062540;
                    }
                    if (TakePendingResume(34062544U)) {
                        goto lookup_local_34062544;
                    }
                    if (TakePendingResume(34062552U)) {
                        goto lookup_local_34062552;
                    }
                    if (TakePendingResume(34062580U)) {
                        goto lookup_local_34062580;
                    }
                }
                // This charges the fetch cost of the entry block, records the block with
                // NoteBlock, and calls HandleEvents once the cycle count reaches NextEvent. The
                // same three steps head every loop target below, so a long loop still reaches the
                // event check on each pass.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061568U, 10, true) + CPUTiming.FetchCycles(34061600U, 15, true);
                NoteBlock(ctx, 34061580U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34061580U);
                }
                // Pushes R4, R5, R6, R7 and LR as five consecutive words just below the incoming
                // stack pointer, with the lowest register at the lowest address. This matches the
                // five reads in the epilogue. The SequentialSaving amount for the five-word burst
                // is taken off the cycle count.
                uint sp = ctx.R13;
                uint r13_in = sp - 20;
                Memory.Write32(r13_in, ctx.R4);
                Memory.Write32(r13_in + 4, ctx.R5);
                Memory.Write32(r13_in + 8, ctx.R6);
                Memory.Write32(r13_in + 12, ctx.R7);
                Memory.Write32(r13_in + 16, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_in, 5, true);
                ctx.R13 = sp - 20;
                // Reserves 788 bytes of locals (508 plus 280) below the saved registers. The
                // epilogue adds the same two amounts back before popping, so both pairs must
                // change together.
                ctx.R13 = ctx.R13 - 508;
                ctx.R13 = ctx.R13 - 280;
                // The frame holds scalars from sp+0 to sp+56 and scratch buffers at sp+60, sp+112,
                // sp+132, sp+152, sp+172 and sp+188 onward, which callees fill. R2 and R3 are
                // parked at sp+0 and sp+4 because both registers are reused right away.
                Memory.Write32(ctx.R13 + 0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062356U);
                ctx.R2 = 598U;
                Memory.Write32(ctx.R13 + 4, ctx.R3);
                // R6 becomes the record base: R0 times 598, added to a fixed table base. For
                // example, R0 = 2 gives an offset of 1196. R6 is not written again in this method,
                // and the slot lookups into the record below are all relative to it.
                uint tmp_1 = ctx.R0 * ctx.R2;
                ctx.R2 = tmp_1;
                // sp+32 holds an index into the halfword table that is read after the sort. It
                // starts at zero, and only the search branch below replaces it.
                ctx.R0 = 0U;
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                Memory.Write32(ctx.R13 + 184, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062360U);
                ctx.R0 = 35277328U;
                // R4 = R1 shifted left by 4 picks a 16-byte row, so R1 = 3 gives offset 48. The
                // three constants used with R4 below address the row's words at +0, +4 and +8, and
                // the word at +8 is read here.
                ctx.R4 = ctx.R1 << 4;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062364U);
                ctx.R3 = 35265420U;
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062368U);
                // That row word, scaled by 4, indexes a word table. The result is kept at sp+36
                // and drives later branching: the slot filter compares against it, and the final
                // dispatch treats 12, 13 and other values differently.
                ctx.R0 = 34537028U;
                ctx.R5 = ctx.R13 + 172;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R6 = ctx.R3 + ctx.R2;
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                // sp+32 is still zero here, so R1 is 0xFFFFFFFF. The branch is therefore taken for
                // every looked-up value except 0xFFFFFFFF, and only that value runs the search
                // that derives sp+32 and sp+36 from callee output.
                ctx.R1 = ctx.R0 - 1U;
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                uint sub_4 = ctx.R0 - ctx.R1;
                ctx.Z = sub_4 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061672U, true);
                    goto lookup_local_34061672;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061600U, 1, true) + CPUTiming.FetchCycles(34061632U, 3, true);
                // Calls FUN_0203C8C0 with R0 = the buffer at sp+172 and R1 = the record's halfword
                // at +20. The add of zero into R0 is a flag-setting move, so the flag fields are
                // updated to match its result.
                ctx.R1 = Loads.Halfword(ctx.R6 + 20);
                uint sum_7 = ctx.R5;
                uint arg2_9 = 0U;
                uint result_9 = sum_7 + arg2_9;
                ctx.N = (int)result_9 < 0;
                ctx.Z = result_9 == 0U;
                ctx.C = result_9 < sum_7;
                ctx.V = (int)((sum_7 ^ result_9) & (arg2_9 ^ result_9)) < 0;
                ctx.R0 = result_9;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                // R14 gets the resume point with bit 0 set, marking a Thumb return, while
                // PushActiveCall records the same point without that bit. After the call, an
                // unwinding callee makes this method return, unless TryResumeAt accepts this
                // point; in that case execution carries on at the label that follows.
                ctx.R14 = 34061639U;
                PushActiveCall(34061638U);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34061638U)) {
                    return;
                }
                lookup_local_34061638: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061632U, 5, true);
                // R7 keeps the sp+60 buffer across the call, since R7 is callee-saved under the
                // ARM convention. FUN_02075FE4 gets that buffer in R0 and, in R1, the sp+172
                // buffer filled by the previous call.
                ctx.R7 = ctx.R13 + 60;
                ctx.R0 = ctx.R7;
                uint sum_27 = ctx.R5;
                uint arg2_29 = 0U;
                uint result_29 = sum_27 + arg2_29;
                ctx.N = (int)result_29 < 0;
                ctx.Z = result_29 == 0U;
                ctx.C = result_29 < sum_27;
                ctx.V = (int)((sum_27 ^ result_29) & (arg2_29 ^ result_29)) < 0;
                ctx.R1 = result_29;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037732U, true);
                ctx.R14 = 34061649U;
                PushActiveCall(34061648U);
                Funcs.FUN_02075FE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34061648U)) {
                    return;
                }
                lookup_local_34061648: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061632U, 8, true) + CPUTiming.FetchCycles(34061664U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062360U);
                ctx.R0 = 35277328U;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                // The row word minus 6 selects a 6-byte entry in the sp+60 buffer, and the
                // halfword at +6 of that entry becomes sp+32. For example, a row word of 8 reads
                // sp+60 + 12 + 6 = sp+78.
                ctx.R1 = ctx.R0 - 6U;
                ctx.R0 = 6U;
                uint tmp_40 = ctx.R1 * ctx.R0;
                ctx.R0 = tmp_40;
                ctx.R0 = ctx.R7 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                ctx.R1 = ctx.R0 << 2;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062372U);
                // sp+32 scaled by 4 indexes a different word table from the first lookup, and that
                // word replaces sp+36. sp+32 itself stays for the halfword-table read after the
                // sort.
                ctx.R0 = 34536204U;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                lookup_local_34061672:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061664U, 3, true);
                // Both paths meet here. sp+56 counts accepted slots, and R5 walks slot numbers
                // from 0 to 17.
                ctx.R0 = 0U;
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                ctx.R5 = 0U;
                lookup_local_34061678:
                ;
                // This is the loop head for each slot, with the same bookkeeping and event check
                // as the entry block.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061664U, 9, true) + CPUTiming.FetchCycles(34061696U, 11, true);
                NoteBlock(ctx, 34061678U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34061678U);
                }
                // Clears entry R5 of the 12-byte-entry table to 0, 0, 0xFFFFFFFF (the last is R3 -
                // 1 with R3 = 0). Clears use R5, while appends use the count in sp+56, which never
                // exceeds R5. So an append always lands on an entry already cleared in this pass,
                // and entries past the final count keep a zero first word.
                ctx.R0 = 12U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R1 = 35277104U;
                uint tmp_61 = ctx.R5 * ctx.R0;
                ctx.R0 = tmp_61;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R2 = 35277104U;
                ctx.R3 = 0U;
                ctx.R1 = ctx.R1 + ctx.R0;
                Memory.Write32(ctx.R2 + ctx.R0, ctx.R3);
                ctx.R0 = 0U;
                Memory.Write32(ctx.R1 + 4, ctx.R0);
                ctx.R0 = ctx.R3 - 1U;
                Memory.Write32(ctx.R1 + 8, ctx.R0);
                // sp+40 keeps R5 times 20, the slot's offset inside the record. The slot's
                // halfword sits at record +200, so slot 3 reads R6+260. The halfword is kept at
                // sp+28, and a zero value skips the slot without counting it.
                ctx.R0 = 20U;
                uint tmp_72 = ctx.R5 * ctx.R0;
                ctx.R0 = tmp_72;
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 + 200;
                ctx.R0 = Loads.Halfword(ctx.R0);
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                uint arg1_77 = ctx.R0;
                uint arg2_78 = 0U;
                uint result_78 = arg1_77 - arg2_78;
                ctx.N = (int)result_78 < 0;
                ctx.Z = result_78 == 0U;
                ctx.C = arg1_77 >= arg2_78;
                ctx.V = (int)((arg1_77 ^ arg2_78) & (arg1_77 ^ result_78)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061788U, true);
                    goto lookup_local_34061788;
                }
                // FUN_0203C8C0 fills the sp+172 buffer from the slot halfword. The byte it leaves
                // at sp+174 then decides whether the slot matches.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061696U, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                ctx.R0 = ctx.R13 + 172;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 34061727U;
                PushActiveCall(34061726U);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34061726U)) {
                    return;
                }
                lookup_local_34061726: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061696U, 1, true) + CPUTiming.FetchCycles(34061728U, 4, true);
                // A slot is accepted only when that byte equals sp+36. Any other value goes
                // straight to the loop increment.
                ctx.R0 = ctx.R13 + 172;
                ctx.R3 = Memory.Read8(ctx.R0 + 2U);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                uint sub_92 = ctx.R0 - ctx.R3;
                ctx.Z = sub_92 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061788U, true);
                    goto lookup_local_34061788;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061728U, 11, true);
                // Appends at index sp+56, not at R5. Word 0 gets the slot halfword and word 1 gets
                // the slot number, so accepted slots are packed at the front. R2 keeps the entry
                // address for the word-2 store below.
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                ctx.R1 = 12U;
                ctx.R7 = ctx.R0;
                uint tmp_95 = ctx.R1 * ctx.R7;
                ctx.R7 = tmp_95;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R0 = 35277104U;
                ctx.R1 = Loads.Word(ctx.R13 + 28);
                ctx.R2 = ctx.R0 + ctx.R7;
                Memory.Write32(ctx.R0 + ctx.R7, ctx.R1);
                Memory.Write32(ctx.R2 + 4, ctx.R5);
                // The byte picks where word 2 comes from. A byte of 13 reads the halfword at slot
                // offset +210, while 12 and every other value go through the +212 label. For slot
                // 3 that is R6+270 or R6+272.
                uint sub_101 = ctx.R3 - 12U;
                ctx.Z = sub_101 == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061770U, true);
                    goto lookup_local_34061770;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061728U, 1, true) + CPUTiming.FetchCycles(34061760U, 1, true);
                uint sub_103 = ctx.R3 - 13U;
                ctx.Z = sub_103 == 0U;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061772U, true);
                    goto lookup_local_34061772;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061760U, 4, true);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 + 210;
                Scheduler.Cycles += CPUTiming.JumpCycles(34061778U, true);
                goto lookup_local_34061778;
                lookup_local_34061770:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061760U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34061772U, true);
                lookup_local_34061772:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061760U, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 40);
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = ctx.R0 + 212;
                lookup_local_34061778:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061760U, 5, true);
                // Word 2 takes that halfword. The count in sp+56 goes up by one only here, after
                // all three words of the entry are set.
                ctx.R0 = Loads.Halfword(ctx.R0);
                Memory.Write32(ctx.R2 + 8, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = ctx.R0 + 1U;
                Memory.Write32(ctx.R13 + 56, ctx.R0);
                lookup_local_34061788:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061760U, 2, true) + CPUTiming.FetchCycles(34061792U, 1, true);
                // The loop exits after 18 slots. The compare is the signed less-than test built
                // from N != V, which for these small counts behaves like R5 < 18.
                ctx.R5 = ctx.R5 + 1U;
                uint cmp_163 = ctx.R5;
                uint arg2_164 = 18U;
                uint result_164 = cmp_163 - arg2_164;
                ctx.N = (int)result_164 < 0;
                ctx.V = (int)((cmp_163 ^ arg2_164) & (cmp_163 ^ result_164)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061678U, true);
                    goto lookup_local_34061678;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061792U, 5, true);
                // FUN_020185E8 gets R0 = count - 1 and R1 = 5, so with no accepted slots R0 is
                // 0xFFFFFFFF. The flag fields follow that subtraction, including C clear when the
                // count was 0.
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                ctx.R1 = 5U;
                uint sub_173 = ctx.R0;
                uint arg2_175 = 1U;
                uint result_175 = sub_173 - arg2_175;
                ctx.N = (int)result_175 < 0;
                ctx.Z = result_175 == 0U;
                ctx.C = sub_173 >= arg2_175;
                ctx.V = (int)((sub_173 ^ arg2_175) & (sub_173 ^ result_175)) < 0;
                ctx.R0 = result_175;
                Scheduler.Cycles += CPUTiming.JumpCycles(33654248U, false);
                ctx.R14 = 34061805U;
                PushActiveCall(34061804U);
                Funcs.FUN_020185E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34061804U)) {
                    return;
                }
                lookup_local_34061804: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061792U, 7, true);
                // The R0 returned by the call is stored at word +112 of another fixed block and
                // reread after the fill loop near the end. R12 holds count - 1 as the outer sort
                // bound and is reread at each outer test.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062380U);
                ctx.R1 = 35276784U;
                ctx.R7 = 0U;
                Memory.Write32(ctx.R1 + 112, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                ctx.R0 = ctx.R0 - 1U;
                ctx.R12 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34061896U, true);
                goto lookup_local_34061896;
                lookup_local_34061818:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061792U, 3, true) + CPUTiming.FetchCycles(34061824U, 4, true);
                NoteBlock(ctx, 34061818U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34061818U);
                }
                // This is the outer pass for position R7. R3 points at entry R7, and the inner
                // index R5 starts at R7 + 1.
                ctx.R0 = 12U;
                ctx.R1 = ctx.R7;
                uint tmp_198 = ctx.R0 * ctx.R1;
                ctx.R1 = tmp_198;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R0 = 35277104U;
                ctx.R5 = ctx.R7 + 1U;
                ctx.R3 = ctx.R0 + ctx.R1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34061888U, true);
                goto lookup_local_34061888;
                lookup_local_34061832:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061824U, 11, true);
                NoteBlock(ctx, 34061832U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34061832U);
                }
                // Word 2 of entry R7 is kept at sp+44 and compared, signed, with word 2 of entry
                // R5. When the first is smaller, all three words are swapped, so each outer pass
                // leaves the largest remaining word 2 at position R7 and the list ends up in
                // descending order. Equal values are not swapped: for example, 7, 9, 9 becomes 9,
                // 7, 9 and then 9, 9, 7.
                ctx.R0 = Loads.Word(ctx.R3 + 8);
                ctx.R1 = ctx.R5;
                Memory.Write32(ctx.R13 + 44, ctx.R0);
                ctx.R0 = 12U;
                uint tmp_213 = ctx.R0 * ctx.R1;
                ctx.R1 = tmp_213;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R0 = 35277104U;
                ctx.R2 = ctx.R0 + ctx.R1;
                ctx.R1 = Loads.Word(ctx.R2 + 8);
                ctx.R0 = Loads.Word(ctx.R13 + 44);
                uint cmp_219 = ctx.R0;
                uint arg2_220 = ctx.R1;
                uint result_220 = cmp_219 - arg2_220;
                ctx.N = (int)result_220 < 0;
                ctx.V = (int)((cmp_219 ^ arg2_220) & (cmp_219 ^ result_220)) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061886U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34061824U, 1, true) + CPUTiming.FetchCycles(34061856U, 15, true);
                    // The swap copies entry R7's first two words to sp+48 and sp+52, then copies
                    // all three words of entry R5 over entry R7. It then writes the saved pair
                    // plus sp+44 into entry R5; sp+44 already holds entry R7's old word 2.
                    ctx.R0 = Loads.Word(ctx.R3);
                    Memory.Write32(ctx.R13 + 48, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R3 + 4);
                    Memory.Write32(ctx.R13 + 52, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R2);
                    Memory.Write32(ctx.R3, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R2 + 4);
                    Memory.Write32(ctx.R3 + 4, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R2 + 8);
                    Memory.Write32(ctx.R3 + 8, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 48);
                    Memory.Write32(ctx.R2, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 52);
                    Memory.Write32(ctx.R2 + 4, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 44);
                    Memory.Write32(ctx.R2 + 8, ctx.R0);
                }
                lookup_local_34061886:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061856U, 1, true);
                ctx.R5 = ctx.R5 + 1U;
                // The inner loop runs while R5 is below the count, which is reread from sp+56 on
                // every test.
                lookup_local_34061888:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061888U, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 56);
                uint cmp_240 = ctx.R5;
                uint arg2_241 = ctx.R0;
                uint result_241 = cmp_240 - arg2_241;
                ctx.N = (int)result_241 < 0;
                ctx.V = (int)((cmp_240 ^ arg2_241) & (cmp_240 ^ result_241)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061832U, true);
                    goto lookup_local_34061832;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061888U, 1, true);
                ctx.R7 = ctx.R7 + 1;
                lookup_local_34061896:
                ;
                // The outer loop runs while R7 < count - 1, compared as signed numbers. With a
                // count of 0 or 1, the bound is -1 or 0 and the sort is skipped entirely.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061888U, 3, true);
                ctx.R0 = ctx.R12;
                uint cmp_249 = ctx.R7;
                uint arg2_250 = ctx.R0;
                uint result_250 = cmp_249 - arg2_250;
                ctx.N = (int)result_250 < 0;
                ctx.C = cmp_249 >= arg2_250;
                ctx.V = (int)((cmp_249 ^ arg2_250) & (cmp_249 ^ result_250)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061818U, true);
                    goto lookup_local_34061818;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061888U, 3, true);
                // FUN_020B4C00 is called with 35 in R0, with N and Z set as that move sets them.
                // The R0 it returns becomes R5, the base for the halfword stores from here on, at
                // offsets 0 to 58.
                uint arg1_260l = 35U;
                ctx.N = (int)arg1_260l < 0;
                ctx.Z = arg1_260l == 0U;
                ctx.R0 = arg1_260l;
                Scheduler.Cycles += CPUTiming.JumpCycles(34294784U, true);
                ctx.R14 = 34061909U;
                PushActiveCall(34061908U);
                Funcs.FUN_020B4C00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34061908U)) {
                    return;
                }
                lookup_local_34061908: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061888U, 6, true) + CPUTiming.FetchCycles(34061920U, 6, true);
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062360U);
                ctx.R0 = 35277328U;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R4);
                // Offset 0 gets the low half of the row word at +8. Offset 2 gets the
                // halfword-table value at sp+32 times 2, so sp+32 = 4 reads table +8.
                Memory.Write16(ctx.R5 + 0, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                ctx.R1 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062384U);
                ctx.R0 = 34535966U;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                // sp+4 decides how R7 and the FUN_0203DC3C source are set. A value of 0 uses the
                // row, 1 sets R7 to 0 and skips the call, and any other value uses the sorted
                // list.
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint arg1_316le = ctx.R0;
                ctx.Z = arg1_316le == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061942U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34061920U, 4, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 4);
                    ctx.R0 = ctx.R13 + 152;
                    uint arg2_323l = 1U;
                    ctx.Z = (ctx.R1 - arg2_323l) == 0U;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34061958U, true);
                        goto lookup_local_34061958;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34061920U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34061962U, true);
                    goto lookup_local_34061962;
                }
                lookup_local_34061942:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061920U, 5, true) + CPUTiming.FetchCycles(34061952U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062388U);
                // For sp+4 = 0, R7 = row word 0 and R2 = row word 1. R3 = R6 + 20, so the call
                // receives the 20-byte slot at R6 + 20 + R2 * 20.
                ctx.R0 = 35277320U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062392U);
                ctx.R1 = 35277324U;
                ctx.R3 = ctx.R6;
                ctx.R7 = Loads.Word(ctx.R0 + ctx.R4);
                ctx.R0 = ctx.R13 + 152;
                ctx.R3 = ctx.R3 + 20;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34061996U, true);
                goto lookup_local_34061996;
                lookup_local_34061958:
                ;
                // For sp+4 = 1, R7 = 0 and FUN_0203DC3C is not called, even though R0 still holds
                // sp+152. R7 = 0 later sends the case-12 path to its zero-fill branch and zeroes
                // the R7-dependent fields in the other cases.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061952U, 2, true);
                ctx.R7 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34062006U, true);
                goto lookup_local_34062006;
                lookup_local_34061962:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061952U, 11, true) + CPUTiming.FetchCycles(34061984U, 2, true);
                // Other sp+4 values read sorted entry 5 * sp+0 + sp+4 - 2; for example, sp+0 = 1
                // and sp+4 = 3 give entry 6 at byte offset 72. Its word 0 becomes R7, and a zero
                // there, as in an entry left cleared, skips the call.
                ctx.R1 = Loads.Word(ctx.R13 + 0);
                ctx.R2 = ctx.R1 << 2;
                ctx.R2 = ctx.R1 + ctx.R2;
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R1 + ctx.R2;
                ctx.R3 = ctx.R1 - 2U;
                ctx.R1 = 12U;
                ctx.R2 = ctx.R3;
                uint tmp_461 = ctx.R1 * ctx.R2;
                ctx.R2 = tmp_461;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062376U);
                ctx.R1 = 35277104U;
                ctx.R7 = Loads.Word(ctx.R1 + ctx.R2);
                uint arg1_465le = ctx.R7;
                ctx.Z = arg1_465le == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062006U, true);
                    goto lookup_local_34062006;
                }
                // Otherwise word 1 of that entry, the slot number, sets R2, and R3 = R6 + 200. The
                // call then receives that slot's 20-byte area at R6 + 200 + slot * 20.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061984U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062396U);
                ctx.R1 = 35277108U;
                ctx.R3 = ctx.R6;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R2);
                ctx.R3 = ctx.R3 + 200;
                lookup_local_34061996:
                ;
                // Shared call, with R1 = R3 + R2 * 20 and R0 = the sp+152 buffer. The later
                // branches read that buffer at +10 and +12.
                Scheduler.Cycles += CPUTiming.FetchCycles(34061984U, 5, true);
                ctx.R1 = 20U;
                uint tmp_492 = ctx.R2 * ctx.R1;
                ctx.R1 = tmp_492;
                uint arg1_498 = ctx.R3;
                uint arg2_499 = ctx.R1;
                uint result_499 = arg1_498 + arg2_499;
                ctx.N = (int)result_499 < 0;
                ctx.Z = result_499 == 0U;
                ctx.C = result_499 < arg1_498;
                ctx.V = (int)((arg1_498 ^ result_499) & (arg2_499 ^ result_499)) < 0;
                ctx.R1 = result_499;
                Scheduler.Cycles += CPUTiming.JumpCycles(33807420U, true);
                ctx.R14 = 34062007U;
                PushActiveCall(34062006U);
                Funcs.FUN_0203DC3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062006U)) {
                    return;
                }
                lookup_local_34062006: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34061984U, 4, true);
                // Branches on sp+36, set at the start. A value of 12 goes to the label that calls
                // FUN_0207BCE4 and FUN_0207AF2C, 13 fills offsets 16 and 18, and anything else
                // goes to the paths using FUN_02075EAC. R3 is reset to sp+152 for the 13 case.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                ctx.R3 = ctx.R13 + 152;
                uint sub_512 = ctx.R0 - 12U;
                ctx.Z = sub_512 == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062068U, true);
                    goto lookup_local_34062068;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34061984U, 1, true) + CPUTiming.FetchCycles(34062016U, 1, true);
                uint sub_516 = ctx.R0 - 13U;
                ctx.Z = sub_516 == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062020U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34062016U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062290U, true);
                    goto lookup_local_34062290;
                }
                lookup_local_34062020:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062016U, 10, true);
                // Each of the three cases stores the addresses of row words 0 and 1 at sp+16 and
                // sp+12. This lets the shared tail reread them after R4 has been reused. Here R0 =
                // row word 1 and R1 = row word 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062388U);
                ctx.R2 = 35277320U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062392U);
                ctx.R1 = 35277324U;
                ctx.R0 = ctx.R2 + ctx.R4;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R1 + ctx.R4;
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R1 + ctx.R4);
                ctx.R1 = Loads.Word(ctx.R2 + ctx.R4);
                uint arg1_540le = ctx.R1;
                ctx.Z = arg1_540le == 0U;
                // Offset 16 gets 0 when row word 0 is 0. Otherwise it gets the halfword at R6 +
                // row word 1 * 20 + 30; for example, row word 1 = 2 reads R6+70.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062050U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34062016U, 4, true) + CPUTiming.FetchCycles(34062048U, 1, true);
                    ctx.R1 = 20U;
                    uint tmp_545l = ctx.R0 * ctx.R1;
                    ctx.R1 = tmp_545l;
                    ctx.R0 = ctx.R6 + ctx.R1;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 30);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062052U, true);
                    goto lookup_local_34062052;
                }
                lookup_local_34062050:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 1, true);
                ctx.R0 = 0U;
                lookup_local_34062052:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 3, true);
                Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                // Offset 18 gets 0 unless R7 is at least 1 as a signed value. In that case it
                // takes the halfword at sp+162, which is field 10 of the sp+152 buffer.
                uint cmp_554 = ctx.R7;
                uint arg2_555 = 1U;
                uint result_555 = cmp_554 - arg2_555;
                ctx.N = (int)result_555 < 0;
                ctx.V = (int)((cmp_554 ^ arg2_555) & (cmp_554 ^ result_555)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062064U, true);
                    goto lookup_local_34062064;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 1, true);
                ctx.R0 = Loads.Halfword(ctx.R3 + 10);
                lookup_local_34062060:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 2, true);
                NoteBlock(ctx, 34062060U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34062060U);
                }
                Memory.Write16(ctx.R5 + 18, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062468U, true);
                goto lookup_local_34062468;
                lookup_local_34062064:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 2, true);
                ctx.R0 = 0U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34062060U, true);
                goto lookup_local_34062060;
                lookup_local_34062068:
                ;
                // Case 12 reads the row words as the other cases do, but R4 now takes row word 1
                // and the row offset is lost. That is why sp+16 and sp+12 must keep the row
                // addresses for the tail.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062048U, 6, true) + CPUTiming.FetchCycles(34062080U, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062388U);
                ctx.R1 = 35277320U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062392U);
                ctx.R2 = 35277324U;
                ctx.R0 = ctx.R1 + ctx.R4;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R2 + ctx.R4;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R2 + ctx.R4);
                uint arg1_590le = ctx.R1;
                uint arg2_591l = 0U;
                uint result_591l = arg1_590le - arg2_591l;
                ctx.N = (int)result_591l < 0;
                ctx.Z = result_591l == 0U;
                ctx.C = arg1_590le >= arg2_591l;
                ctx.V = (int)((arg1_590le ^ arg2_591l) & (arg1_590le ^ result_591l)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062116U, true);
                    goto lookup_local_34062116;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34062080U, 3, true);
                ctx.R0 = ctx.R13 + 172;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 34062095U;
                PushActiveCall(34062094U);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062094U)) {
                    return;
                }
                lookup_local_34062094: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062080U, 9, true) + CPUTiming.FetchCycles(34062112U, 1, true);
                // Offset 20 gets the halfword at R6 + R4 * 20 + 32. FUN_0207BCE4 then runs with R0
                // = R6, R1 = 1 and R2 = R4, and its R0 goes to offset 24 at the join.
                ctx.R0 = 20U;
                uint tmp_609 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp_609;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 32);
                ctx.R1 = 1U;
                ctx.R2 = ctx.R4;
                Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
                uint arg1_618 = ctx.R6;
                uint arg2_619 = 0U;
                uint result_619 = arg1_618 + arg2_619;
                ctx.N = (int)result_619 < 0;
                ctx.Z = result_619 == 0U;
                ctx.C = result_619 < arg1_618;
                ctx.V = (int)((arg1_618 ^ result_619) & (arg2_619 ^ result_619)) < 0;
                ctx.R0 = result_619;
                Scheduler.Cycles += CPUTiming.JumpCycles(34061540U, true);
                ctx.R14 = 34062115U;
                PushActiveCall(34062114U);
                Funcs.FUN_0207BCE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062114U)) {
                    return;
                }
                lookup_local_34062114: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062112U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062122U, true);
                goto lookup_local_34062122;
                lookup_local_34062116:
                ;
                // When row word 0 is 0, offset 20 is cleared and offset 24 gets 1 instead of a
                // call result.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062112U, 3, true);
                ctx.R0 = 0U;
                Memory.Write16(ctx.R5 + 20, (ushort)ctx.R0);
                ctx.R0 = 1U;
                lookup_local_34062122:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062112U, 5, true);
                // FUN_02043B20 gets the sp+188 buffer in R0 and the record base in R1. The buffer
                // is later indexed like the record: sp+208 (sp+188 + 20) and sp+388 (sp+188 + 200)
                // stand where R6+20 and R6+200 stand, for the same slot numbers.
                Memory.Write16(ctx.R5 + 24, (ushort)ctx.R0);
                ctx.R0 = ctx.R13 + 188;
                uint arg1_634 = ctx.R6;
                uint arg2_635 = 0U;
                uint result_635 = arg1_634 + arg2_635;
                ctx.N = (int)result_635 < 0;
                ctx.Z = result_635 == 0U;
                ctx.C = result_635 < arg1_634;
                ctx.V = (int)((arg1_634 ^ result_635) & (arg2_635 ^ result_635)) < 0;
                ctx.R1 = result_635;
                Scheduler.Cycles += CPUTiming.JumpCycles(33831712U, true);
                ctx.R14 = 34062133U;
                PushActiveCall(34062132U);
                Funcs.FUN_02043B20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062132U)) {
                    return;
                }
                lookup_local_34062132: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062112U, 2, true);
                // If R7 is below 1, control goes to the branch that clears offset 22 and forces
                // sp+4 to 1. Otherwise offset 22 takes field 12 of the sp+152 buffer.
                uint cmp_645l = ctx.R7;
                uint arg2_646l = 1U;
                uint result_646l = cmp_645l - arg2_646l;
                ctx.N = (int)result_646l < 0;
                ctx.V = (int)((cmp_645l ^ arg2_646l) & (cmp_645l ^ result_646l)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062230U, true);
                    goto lookup_local_34062230;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34062112U, 4, true) + CPUTiming.FetchCycles(34062144U, 2, true);
                ctx.R0 = ctx.R13 + 152;
                ctx.R0 = Loads.Halfword(ctx.R0 + 12);
                Memory.Write16(ctx.R5 + 22, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint arg1_668le = ctx.R0;
                ctx.Z = arg1_668le == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062218U, true);
                    goto lookup_local_34062218;
                }
                // With sp+4 non-zero, R7 is reused as the byte offset of sorted entry 5 * sp+0 +
                // sp+4 - 2, and sp+20 keeps R4 * 20 for the second call. The first FUN_0203DC3C
                // call gets R0 = sp+208 + R4 * 20 and R1 = R6 + 200 + slot * 20, where slot is
                // that entry's word 1.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062144U, 14, true) + CPUTiming.FetchCycles(34062176U, 9, true);
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R3 = ctx.R6;
                ctx.R1 = ctx.R0 << 2;
                ctx.R1 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R3 = ctx.R3 + 200;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R1 = ctx.R0 - 2U;
                ctx.R7 = ctx.R1;
                ctx.R0 = 12U;
                uint tmp_698 = ctx.R0 * ctx.R7;
                ctx.R7 = tmp_698;
                ctx.R0 = 20U;
                uint tmp_701 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp_701;
                ctx.R1 = ctx.R13 + 208;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                ctx.R0 = ctx.R1 + ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062396U);
                ctx.R1 = 35277108U;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R7);
                ctx.R1 = 20U;
                uint tmp_710 = ctx.R2 * ctx.R1;
                ctx.R1 = tmp_710;
                uint arg1_718 = ctx.R3;
                uint arg2_719 = ctx.R1;
                uint result_719 = arg1_718 + arg2_719;
                ctx.N = (int)result_719 < 0;
                ctx.Z = result_719 == 0U;
                ctx.C = result_719 < arg1_718;
                ctx.V = (int)((arg1_718 ^ result_719) & (arg2_719 ^ result_719)) < 0;
                ctx.R1 = result_719;
                Scheduler.Cycles += CPUTiming.JumpCycles(33807420U, true);
                ctx.R14 = 34062195U;
                PushActiveCall(34062194U);
                Funcs.FUN_0203DC3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062194U)) {
                    return;
                }
                lookup_local_34062194: ;
                // The second call pairs the opposite areas: R0 = sp+388 + slot * 20 in the buffer,
                // and R1 = R6 + 20 + R4 * 20 in the record. R4 * 20 comes back from sp+20 because
                // R1 was reused.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062176U, 7, true) + CPUTiming.FetchCycles(34062208U, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062396U);
                ctx.R1 = 35277108U;
                ctx.R0 = ctx.R13 + 388;
                ctx.R2 = Loads.Word(ctx.R1 + ctx.R7);
                ctx.R1 = 20U;
                uint tmp_736 = ctx.R2 * ctx.R1;
                ctx.R1 = tmp_736;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R2 = ctx.R6;
                ctx.R1 = Loads.Word(ctx.R13 + 20);
                ctx.R2 = ctx.R2 + 20;
                uint arg1_745 = ctx.R2;
                uint arg2_746 = ctx.R1;
                uint result_746 = arg1_745 + arg2_746;
                ctx.N = (int)result_746 < 0;
                ctx.Z = result_746 == 0U;
                ctx.C = result_746 < arg1_745;
                ctx.V = (int)((arg1_745 ^ result_746) & (arg2_746 ^ result_746)) < 0;
                ctx.R1 = result_746;
                Scheduler.Cycles += CPUTiming.JumpCycles(33807420U, true);
                ctx.R14 = 34062219U;
                PushActiveCall(34062218U);
                Funcs.FUN_0203DC3C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062218U)) {
                    return;
                }
                lookup_local_34062218: ;
                // FUN_0207BCE4 runs again, with R0 = the sp+188 buffer, R1 = 1 and R2 = R4, and
                // its R0 goes to offset 26. When sp+4 is 0, both FUN_0203DC3C calls are skipped
                // and this call follows straight after offset 22 is set.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062208U, 5, true);
                ctx.R0 = ctx.R13 + 188;
                ctx.R1 = 1U;
                uint arg1_757 = ctx.R4;
                uint arg2_758l = 0U;
                uint result_758l = arg1_757 + arg2_758l;
                ctx.N = (int)result_758l < 0;
                ctx.Z = result_758l == 0U;
                ctx.C = result_758l < arg1_757;
                ctx.V = (int)((arg1_757 ^ result_758l) & (arg2_758l ^ result_758l)) < 0;
                ctx.R2 = result_758l;
                Scheduler.Cycles += CPUTiming.JumpCycles(34061540U, true);
                ctx.R14 = 34062229U;
                PushActiveCall(34062228U);
                Funcs.FUN_0207BCE4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062228U)) {
                    return;
                }
                lookup_local_34062228: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062208U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062252U, true);
                goto lookup_local_34062252;
                lookup_local_34062230:
                ;
                // When R7 is below 1: sp+24 keeps the record halfword at R4 * 20 + 38, the buffer
                // halfword at sp+208 + R4 * 20 and offset 22 are zeroed, sp+4 becomes 1, and R0 =
                // 1 goes to offset 26. An sp+4 of 1 on entry also forces R7 = 0, which ARM callees
                // keep. So the later path that reads sp+24 is reached only after this branch has
                // stored it.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062208U, 5, true) + CPUTiming.FetchCycles(34062240U, 6, true);
                ctx.R0 = 20U;
                uint tmp_782 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp_782;
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R1 = Loads.Halfword(ctx.R1 + 38);
                ctx.R2 = 0U;
                Memory.Write32(ctx.R13 + 24, ctx.R1);
                ctx.R1 = ctx.R13 + 208;
                Memory.Write16(ctx.R1 + ctx.R0, (ushort)ctx.R2);
                ctx.R0 = 1U;
                Memory.Write16(ctx.R5 + 22, (ushort)ctx.R2);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                lookup_local_34062252: ;
                // Offset 26 gets R0, and sp+4 then picks the FUN_0207AF2C arguments. A value of 0
                // passes R0 = R6 with R1 = R2 = 0. A value of 1 passes the sp+188 buffer with R1 =
                // R4 and R2 = sp+24. Other values pass the buffer with R1 = R2 = 0.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062240U, 4, true);
                Memory.Write16(ctx.R5 + 26, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                uint arg1_802le = ctx.R0;
                ctx.Z = arg1_802le == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062266U, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34062240U, 2, true);
                    uint sub_806l = ctx.R0;
                    uint arg2_807l = 1U;
                    uint result_807l = sub_806l - arg2_807l;
                    ctx.Z = result_807l == 0U;
                    ctx.C = sub_806l >= arg2_807l;
                    ctx.V = (int)((sub_806l ^ arg2_807l) & (sub_806l ^ result_807l)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34062278U, true);
                        goto lookup_local_34062278;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34062240U, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062286U, true);
                    goto lookup_local_34062286;
                }
                lookup_local_34062266:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062240U, 1, true);
                uint arg1_817 = ctx.R6;
                uint arg2_818 = 0U;
                uint result_818 = arg1_817 + arg2_818;
                ctx.C = result_818 < arg1_817;
                ctx.V = (int)((arg1_817 ^ result_818) & (arg2_818 ^ result_818)) < 0;
                ctx.R0 = result_818;
                lookup_local_34062268:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062240U, 2, true);
                NoteBlock(ctx, 34062268U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34062268U);
                }
                // R1 and R2 are zeroed for both the sp+4 = 0 path and the other-value path. The
                // move into R2 also sets N and Z as a flag-setting move of zero does.
                ctx.R1 = 0U;
                uint arg1_824l = 0U;
                ctx.N = (int)arg1_824l < 0;
                ctx.Z = arg1_824l == 0U;
                ctx.R2 = arg1_824l;
                lookup_local_34062272:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062272U, 2, true);
                NoteBlock(ctx, 34062272U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34062272U);
                }
                // All three argument sets meet at this call, which then continues to the common
                // tail at offset 28.
                Scheduler.Cycles += CPUTiming.JumpCycles(34058028U, true);
                ctx.R14 = 34062277U;
                PushActiveCall(34062276U);
                Funcs.FUN_0207AF2C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062276U)) {
                    return;
                }
                lookup_local_34062276: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062272U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062468U, true);
                goto lookup_local_34062468;
                lookup_local_34062278:
                ;
                // For sp+4 = 1, R1 = R4 (the row word 1 loaded in the case-12 path) and R2 = the
                // halfword kept at sp+24.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062272U, 4, true);
                ctx.R0 = ctx.R13 + 188;
                uint arg1_847 = ctx.R4;
                uint arg2_848l = 0U;
                uint result_848l = arg1_847 + arg2_848l;
                ctx.N = (int)result_848l < 0;
                ctx.Z = result_848l == 0U;
                ctx.C = result_848l < arg1_847;
                ctx.V = (int)((arg1_847 ^ result_848l) & (arg2_848l ^ result_848l)) < 0;
                ctx.R1 = result_848l;
                ctx.R2 = Loads.Word(ctx.R13 + 24);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062272U, true);
                goto lookup_local_34062272;
                lookup_local_34062286:
                ;
                // For other sp+4 values, only R0 changes here; R1 and R2 are zeroed at the shared
                // label it jumps to.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062272U, 2, true);
                ctx.R0 = ctx.R13 + 188;
                Scheduler.Cycles += CPUTiming.JumpCycles(34062268U, true);
                goto lookup_local_34062268;
                lookup_local_34062290:
                ;
                // Neither 12 nor 13: the row addresses are saved as in the other cases, with R1 =
                // row word 0 and R4 = row word 1. A zero row word 0 zeroes offsets 4, 8 and 12
                // without any call.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062272U, 7, true) + CPUTiming.FetchCycles(34062304U, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062388U);
                ctx.R1 = 35277320U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062392U);
                ctx.R2 = 35277324U;
                ctx.R0 = ctx.R1 + ctx.R4;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = ctx.R2 + ctx.R4;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R4);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R4 = Loads.Word(ctx.R2 + ctx.R4);
                uint arg1_883le = ctx.R1;
                uint arg2_884l = 0U;
                uint result_884l = arg1_883le - arg2_884l;
                ctx.N = (int)result_884l < 0;
                ctx.Z = result_884l == 0U;
                ctx.C = arg1_883le >= arg2_884l;
                ctx.V = (int)((arg1_883le ^ arg2_884l) & (arg1_883le ^ result_884l)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062404U, true);
                    goto lookup_local_34062404;
                }
                // Otherwise FUN_0203C8C0 fills sp+172 from row word 0, and FUN_02075EAC reads that
                // buffer into the sp+132 buffer.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062304U, 3, true);
                ctx.R0 = ctx.R13 + 172;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 34062317U;
                PushActiveCall(34062316U);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062316U)) {
                    return;
                }
                lookup_local_34062316: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062304U, 4, true);
                ctx.R0 = ctx.R13 + 132;
                ctx.R1 = ctx.R13 + 172;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037420U, true);
                ctx.R14 = 34062325U;
                PushActiveCall(34062324U);
                Funcs.FUN_02075EAC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062324U)) {
                    return;
                }
                lookup_local_34062324: ;
                // Field 8 of the sp+132 buffer, times 12, indexes a byte column of 12-byte
                // entries; a field value of 5 reads the byte at column base + 60, which goes to
                // offset 4. Offset 8 takes the record halfword at R4 * 20 + 32, and offset 12
                // takes the byte at field 12 of sp+132.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062304U, 6, true) + CPUTiming.FetchCycles(34062336U, 10, true);
                ctx.R0 = ctx.R13 + 132;
                ctx.R1 = Loads.Halfword(ctx.R0 + 8);
                ctx.R0 = 12U;
                ctx.R2 = ctx.R1;
                uint tmp_929 = ctx.R0 * ctx.R2;
                ctx.R2 = tmp_929;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062400U);
                ctx.R0 = 34518597U;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
                ctx.R0 = 20U;
                uint tmp_940 = ctx.R4 * ctx.R0;
                ctx.R0 = tmp_940;
                ctx.R0 = ctx.R6 + ctx.R0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 32);
                Memory.Write16(ctx.R5 + 8, (ushort)ctx.R0);
                ctx.R0 = ctx.R13 + 132;
                ctx.R0 = Memory.Read8(ctx.R0 + 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062410U, true);
                goto lookup_local_34062410;
                lookup_local_34062404:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062400U, 3, true);
                ctx.R0 = 0U;
                Memory.Write16(ctx.R5 + 4, (ushort)ctx.R0);
                Memory.Write16(ctx.R5 + 8, (ushort)ctx.R0);
                lookup_local_34062410:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062400U, 4, true);
                Memory.Write16(ctx.R5 + 12, (ushort)ctx.R0);
                // R4 now points at the sp+152 buffer. If R7 is below 1, offsets 6, 10 and 14 are
                // zeroed. Otherwise the same lookup runs on R7 through sp+172 and the sp+112
                // buffer.
                ctx.R4 = ctx.R13 + 152;
                uint cmp_970 = ctx.R7;
                uint arg2_971 = 1U;
                uint result_971 = cmp_970 - arg2_971;
                ctx.N = (int)result_971 < 0;
                ctx.V = (int)((cmp_970 ^ arg2_971) & (cmp_970 ^ result_971)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062460U, true);
                    goto lookup_local_34062460;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34062400U, 4, true);
                ctx.R0 = ctx.R13 + 172;
                uint arg1_984 = ctx.R7;
                uint arg2_985l = 0U;
                uint result_985l = arg1_984 + arg2_985l;
                ctx.N = (int)result_985l < 0;
                ctx.Z = result_985l == 0U;
                ctx.C = result_985l < arg1_984;
                ctx.V = (int)((arg1_984 ^ result_985l) & (arg2_985l ^ result_985l)) < 0;
                ctx.R1 = result_985l;
                Scheduler.Cycles += CPUTiming.JumpCycles(33802432U, true);
                ctx.R14 = 34062427U;
                PushActiveCall(34062426U);
                Funcs.FUN_0203C8C0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062426U)) {
                    return;
                }
                lookup_local_34062426: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062400U, 3, true) + CPUTiming.FetchCycles(34062432U, 2, true);
                ctx.R7 = ctx.R13 + 112;
                uint arg1_992 = ctx.R7;
                uint arg2_993 = 0U;
                uint result_993 = arg1_992 + arg2_993;
                ctx.N = (int)result_993 < 0;
                ctx.Z = result_993 == 0U;
                ctx.C = result_993 < arg1_992;
                ctx.V = (int)((arg1_992 ^ result_993) & (arg2_993 ^ result_993)) < 0;
                ctx.R0 = result_993;
                ctx.R1 = ctx.R13 + 172;
                Scheduler.Cycles += CPUTiming.JumpCycles(34037420U, true);
                ctx.R14 = 34062437U;
                PushActiveCall(34062436U);
                Funcs.FUN_02075EAC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062436U)) {
                    return;
                }
                lookup_local_34062436: ;
                // sp+60 + 60 is sp+120, which is field 8 of the sp+112 buffer just filled, so this
                // mirrors the sp+132 lookup. Its byte-column value goes to offset 6, field 12 of
                // sp+152 goes to offset 10, and the byte at sp+112 + 12 goes to offset 14.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062432U, 12, true);
                ctx.R0 = ctx.R13 + 60;
                ctx.R1 = Loads.Halfword(ctx.R0 + 60);
                ctx.R0 = 12U;
                ctx.R2 = ctx.R1;
                uint tmp_1017 = ctx.R0 * ctx.R2;
                ctx.R2 = tmp_1017;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062588U);
                ctx.R0 = 34518597U;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                Memory.Write16(ctx.R5 + 6, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 12);
                Memory.Write16(ctx.R5 + 10, (ushort)ctx.R0);
                ctx.R0 = Memory.Read8(ctx.R7 + 12);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062466U, true);
                goto lookup_local_34062466;
                lookup_local_34062460:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062432U, 2, true) + CPUTiming.FetchCycles(34062464U, 1, true);
                ctx.R0 = 0U;
                Memory.Write16(ctx.R5 + 6, (ushort)ctx.R0);
                Memory.Write16(ctx.R5 + 10, (ushort)ctx.R0);
                lookup_local_34062466:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062464U, 1, true);
                Memory.Write16(ctx.R5 + 14, (ushort)ctx.R0);
                lookup_local_34062468:
                ;
                // This is the common tail for all three cases, reading the row through the
                // addresses saved at sp+16 and sp+12. Offset 28 gets the low half of row word 0.
                // FUN_02079F90 receives the byte at R6 + row word 1 * 20 + 26, and its result goes
                // to offset 30. Offsets 4 to 14 are written only when sp+36 is neither 12 nor 13,
                // 16 and 18 only for 13, and 20 to 26 only for 12.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062464U, 11, true);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R0 = Loads.Word(ctx.R0);
                Memory.Write16(ctx.R5 + 28, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = 20U;
                uint tmp_1067l = ctx.R1 * ctx.R0;
                ctx.R0 = tmp_1067l;
                uint arg1_1074 = ctx.R6;
                uint arg2_1075 = ctx.R0;
                uint result_1075 = arg1_1074 + arg2_1075;
                ctx.N = (int)result_1075 < 0;
                ctx.Z = result_1075 == 0U;
                ctx.C = result_1075 < arg1_1074;
                ctx.V = (int)((arg1_1074 ^ result_1075) & (arg2_1075 ^ result_1075)) < 0;
                ctx.R0 = result_1075;
                ctx.R0 = Memory.Read8(ctx.R0 + 26);
                Scheduler.Cycles += CPUTiming.JumpCycles(34054032U, true);
                ctx.R14 = 34062491U;
                PushActiveCall(34062490U);
                Funcs.FUN_02079F90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062490U)) {
                    return;
                }
                lookup_local_34062490: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062464U, 3, true) + CPUTiming.FetchCycles(34062496U, 2, true);
                Memory.Write16(ctx.R5 + 30, (ushort)ctx.R0);
                // R4 counts from 0 to 4, and R7 starts at entry 5 * sp+0 of the sorted list, so
                // sp+0 = 2 covers entries 10 to 14.
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R4 = 0U;
                ctx.R1 = ctx.R0 << 2;
                ctx.R7 = ctx.R0 + ctx.R1;
                lookup_local_34062500:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062496U, 8, true);
                NoteBlock(ctx, 34062500U);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 34062500U);
                }
                // Word 0 of each entry decides what happens. A zero, as in a cleared entry, writes
                // 0 to both halfwords for that position.
                ctx.R0 = 12U;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062592U);
                ctx.R1 = 35277104U;
                uint tmp_1106 = ctx.R7 * ctx.R0;
                ctx.R0 = tmp_1106;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062592U);
                ctx.R2 = 35277104U;
                ctx.R1 = ctx.R1 + ctx.R0;
                ctx.R0 = Loads.Word(ctx.R2 + ctx.R0);
                uint arg1_1112le = ctx.R0;
                ctx.Z = arg1_1112le == 0U;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062544U, true);
                    goto lookup_local_34062544;
                }
                // A non-zero word 0 goes to offset 32 + 2 * R4. The slot number in word 1 picks
                // the record byte at slot * 20 + 206, which goes to FUN_02079F90, and the returned
                // R0 goes to offset 44 + 2 * R4.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062496U, 6, true) + CPUTiming.FetchCycles(34062528U, 6, true);
                ctx.R2 = ctx.R4 << 1;
                ctx.R2 = ctx.R5 + ctx.R2;
                Memory.Write16(ctx.R2 + 32, (ushort)ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 4);
                ctx.R0 = 20U;
                uint tmp_1131 = ctx.R1 * ctx.R0;
                ctx.R0 = tmp_1131;
                ctx.R0 = ctx.R6 + ctx.R0;
                uint arg1_1137 = ctx.R0;
                uint arg2_1138 = 206U;
                uint result_1138 = arg1_1137 + arg2_1138;
                ctx.N = (int)result_1138 < 0;
                ctx.Z = result_1138 == 0U;
                ctx.C = result_1138 < arg1_1137;
                ctx.V = (int)((arg1_1137 ^ result_1138) & (arg2_1138 ^ result_1138)) < 0;
                ctx.R0 = result_1138;
                ctx.R0 = Memory.Read8(ctx.R0);
                // R2 holds the output position but is not preserved across calls under the ARM
                // convention. It is therefore parked at sp+8 and reloaded into R1 for the shared
                // store.
                Memory.Write32(ctx.R13 + 8, ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(34054032U, true);
                ctx.R14 = 34062541U;
                PushActiveCall(34062540U);
                Funcs.FUN_02079F90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062540U)) {
                    return;
                }
                lookup_local_34062540: ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062528U, 2, true);
                ctx.R1 = Loads.Word(ctx.R13 + 8);
                Scheduler.Cycles += CPUTiming.JumpCycles(34062552U, true);
                goto lookup_local_34062552;
                lookup_local_34062544:
                ;
                Scheduler.Cycles += CPUTiming.FetchCycles(34062528U, 4, true);
                ctx.R0 = ctx.R4 << 1;
                ctx.R1 = ctx.R5 + ctx.R0;
                ctx.R0 = 0U;
                Memory.Write16(ctx.R1 + 32, (ushort)ctx.R0);
                lookup_local_34062552:
                ;
                // The store at R1 + 44 serves both branches, since R1 is R5 + 2 * R4 on each. For
                // R4 = 3 it writes offset 50, while offset 38 got word 0. Five passes fill offsets
                // 32 to 40 and 44 to 52.
                Scheduler.Cycles += CPUTiming.FetchCycles(34062528U, 4, true) + CPUTiming.FetchCycles(34062560U, 1, true);
                ctx.R4 = ctx.R4 + 1U;
                ctx.R7 = ctx.R7 + 1U;
                Memory.Write16(ctx.R1 + 44, (ushort)ctx.R0);
                uint cmp_1155 = ctx.R4;
                uint arg2_1156 = 5U;
                uint result_1156 = cmp_1155 - arg2_1156;
                ctx.N = (int)result_1156 < 0;
                ctx.V = (int)((cmp_1155 ^ arg2_1156) & (cmp_1155 ^ result_1156)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34062500U, true);
                    goto lookup_local_34062500;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34062560U, 9, true);
                // Offset 56 gets sp+0 plus one. Offset 58 gets the value saved from FUN_020185E8
                // plus one, which also stays in R0 for FUN_020B5788.
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                ctx.R0 = ctx.R0 + 1U;
                Memory.Write16(ctx.R5 + 56, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34062596U);
                ctx.R0 = 35276784U;
                ctx.R0 = Loads.Word(ctx.R0 + 112);
                uint arg1_1170 = ctx.R0;
                uint arg2_1171l = 1U;
                uint result_1171l = arg1_1170 + arg2_1171l;
                ctx.N = (int)result_1171l < 0;
                ctx.Z = result_1171l == 0U;
                ctx.C = result_1171l < arg1_1170;
                ctx.V = (int)((arg1_1170 ^ result_1171l) & (arg2_1171l ^ result_1171l)) < 0;
                ctx.R0 = result_1171l;
                Memory.Write16(ctx.R5 + 58, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297736U, true);
                ctx.R14 = 34062581U;
                PushActiveCall(34062580U);
                Funcs.FUN_020B5788(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34062580U)) {
                    return;
                }
                lookup_local_34062580: ;
                // Releases the 788-byte frame and pops R4 to R7 and the return address, in the
                // same order the prologue wrote them. The extra 1 is charged to the cycle count
                // alongside the last block's fetch.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34062560U, 3, true);
                ctx.R13 = ctx.R13 + 508;
                ctx.R13 = ctx.R13 + 280;
                uint spLoad = ctx.R13;
                uint regAddr_1187 = spLoad;
                ctx.R4 = Memory.Read32(regAddr_1187);
                ctx.R5 = Memory.Read32(regAddr_1187 + 4);
                ctx.R6 = Memory.Read32(regAddr_1187 + 8);
                ctx.R7 = Memory.Read32(regAddr_1187 + 12);
                uint returnLocationLoad = Memory.Read32(regAddr_1187 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(regAddr_1187, 5, false);
                ctx.R13 = spLoad + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(returnLocationLoad, (returnLocationLoad & 1U) != 0);
                // A popped return address equal to the entry LR, ignoring bit 0, is a plain return
                // to the caller. Any other value is first matched against this method's own
                // labels, so a stacked address pointing back into the routine continues here.
                if ((returnLocationLoad & ~1U) != returnLocation) {
                    uint oldLR;
                    uint target = returnLocationLoad & ~1U;
                    // The nested range tests halve the label set before each small switch, so a
                    // match takes about four comparisons rather than a linear scan. A target
                    // between the listed cases falls out of the switch to the checks below.
                    if (target <= 34062060U) {
                        if (target <= 34061888U) {
                            if (target <= 34061778U) {
                                if (target <= 34061678U) {
                                    switch (target) {
                                        case 34061672: goto lookup_local_34061672;
                                        case 34061678: goto lookup_local_34061678;
                                    }
                                } else {
                                    switch (target) {
                                        case 34061770: goto lookup_local_34061770;
                                        case 34061772: goto lookup_local_34061772;
                                        case 34061778: goto lookup_local_34061778;
                                    }
                                }
                            } else {
                                if (target <= 34061818U) {
                                    switch (target) {
                                        case 34061788: goto lookup_local_34061788;
                                        case 34061818: goto lookup_local_34061818;
                                    }
                                } else {
                                    switch (target) {
                                        case 34061832: goto lookup_local_34061832;
                                        case 34061886: goto lookup_local_34061886;
                                        case 34061888: goto lookup_local_34061888;
                                    }
                                }
                            }
                        } else {
                            if (target <= 34061996U) {
                                if (target <= 34061942U) {
                                    switch (target) {
                                        case 34061896: goto lookup_local_34061896;
                                        case 34061942: goto lookup_local_34061942;
                                    }
                                } else {
                                    switch (target) {
                                        case 34061958: goto lookup_local_34061958;
                                        case 34061962: goto lookup_local_34061962;
                                        case 34061996: goto lookup_local_34061996;
                                    }
                                }
                            } else {
                                if (target <= 34062020U) {
                                    switch (target) {
                                        case 34062006: goto lookup_local_34062006;
                                        case 34062020: goto lookup_local_34062020;
                                    }
                                } else {
                                    switch (target) {
                                        case 34062050: goto lookup_local_34062050;
                                        case 34062052: goto lookup_local_34062052;
                                        case 34062060: goto lookup_local_34062060;
                                    }
                                }
                            }
                        }
                    } else {
                        if (target <= 34062272U) {
                            if (target <= 34062218U) {
                                if (target <= 34062068U) {
                                    switch (target) {
                                        case 34062064: goto lookup_local_34062064;
                                        case 34062068: goto lookup_local_34062068;
                                    }
                                } else {
                                    switch (target) {
                                        case 34062116: goto lookup_local_34062116;
                                        case 34062122: goto lookup_local_34062122;
                                        case 34062218: goto lookup_local_34062218;
                                    }
                                }
                            } else {
                                if (target <= 34062252U) {
                                    switch (target) {
                                        case 34062230: goto lookup_local_34062230;
                                        case 34062252: goto lookup_local_34062252;
                                    }
                                } else {
                                    switch (target) {
                                        case 34062266: goto lookup_local_34062266;
                                        case 34062268: goto lookup_local_34062268;
                                        case 34062272: goto lookup_local_34062272;
                                    }
                                }
                            }
                        } else {
                            if (target <= 34062410U) {
                                if (target <= 34062286U) {
                                    switch (target) {
                                        case 34062278: goto lookup_local_34062278;
                                        case 34062286: goto lookup_local_34062286;
                                    }
                                } else {
                                    switch (target) {
                                        case 34062290: goto lookup_local_34062290;
                                        case 34062404: goto lookup_local_34062404;
                                        case 34062410: goto lookup_local_34062410;
                                    }
                                }
                            } else {
                                if (target <= 34062468U) {
                                    switch (target) {
                                        case 34062460: goto lookup_local_34062460;
                                        case 34062466: goto lookup_local_34062466;
                                        case 34062468: goto lookup_local_34062468;
                                    }
                                } else {
                                    switch (target) {
                                        case 34062500: goto lookup_local_34062500;
                                        case 34062544: goto lookup_local_34062544;
                                        case 34062552: goto lookup_local_34062552;
                                    }
                                }
                            }
                        }
                    }
                    // Unsigned subtraction makes this a range test: targets from two bytes past
                    // the entry point up to 1018 bytes beyond that, with no matching label, raise
                    // JumpError. The entry point itself gives -2, which wraps to a large value and
                    // passes on.
                    if ((returnLocationLoad & ~1U) - 34061582U < 1018) {
                        throw JumpError("FUN_0207BD0C", 34062584U, returnLocationLoad);
                    }
                    // Any other target leaves the routine. IndirectJump runs code at the popped
                    // address, and TailJump is then given the LR saved just before that call and
                    // the entry return point.
                    oldLR = ctx.R14;
                    IndirectJump(ctx, returnLocationLoad);
                    TailJump(ctx, oldLR, returnLocation);
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
                // every other bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnLocationLoad & 1U) << 5), 0xff);
            }
        }
    }
}
