/*
 * Recompiled ARM9 Thumb routines that read and update a structure whose address comes in R0,
 * running on a RecompContext register file and emulated memory. Each one notes its entry, adds the
 * fetch cost of its instructions to Scheduler.Cycles, and services pending events before doing any
 * work. Each one then pushes the registers it uses, runs its body, and pops the return address. If
 * that address differs from the caller's, it is treated as a jump rather than a plain return.
 * Calls out to other routines are bracketed by active-call tracking so that an unwind can resume
 * at the label after the call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// <para>Original name: FUN_020696ac</para>
            /// 
            /// </summary>
            public static void FUN_020696AC(RecompContext ctx) {
                Recomp.NoteEntry(33986220);
                // bl keeps the caller's return address with bit 0 cleared; the epilogue compares
                // the popped address against it to tell a normal return from a jump elsewhere.
                uint bl = ctx.R14 & ~1U;
                // The fetch cost of all five instruction spans of the routine, plus one cycle, is
                // charged here before the body runs.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33986208, 10, true) + CPUTiming.FetchCycles(33986240, 16, true) + CPUTiming.FetchCycles(33986272, 16, true) + CPUTiming.FetchCycles(33986304, 16, true) + CPUTiming.FetchCycles(33986336, 10, true);
                Recomp.NoteBlock(ctx, 33986220);
                // Pending scheduler events are handled once, before any guest state changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33986220);
                }
                // Saves R3–R7 and the return address in a 24-byte frame below the stack pointer;
                // the epilogue reads them back from the same offsets.
                uint var00 = ctx.R13;
                uint var24 = var00 - 24;
                Memory.Write32(var24, ctx.R3);
                Memory.Write32(var24 + 4, ctx.R4);
                Memory.Write32(var24 + 8, ctx.R5);
                Memory.Write32(var24 + 12, ctx.R6);
                Memory.Write32(var24 + 16, ctx.R7);
                Memory.Write32(var24 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(var24, 6, true);
                ctx.R13 = var00 - 24;
                // R1 keeps the source structure pointer, because R0 is reused as the single
                // destination address for every store below.
                ctx.R1 = ctx.R0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33986356);
                ctx.R2 = 572727872;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33986360);
                ctx.R0 = 67109888;
                ctx.R3 = Loads.Word(ctx.R1 + 4);
                // Every Write32 in this routine targets the same address in R0, so the order of
                // the stores is the order of the words written; moving or dropping one shifts
                // every later word.
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = 1;
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = Loads.Word(ctx.R1);
                // This step and the next seven take bits 8–23 of the words at offsets 0 and 4 as
                // 16-bit fields. For 0x00FF8000, shifting left by 8 gives 0xFF800000, the
                // arithmetic shift right by 16 gives 0xFFFFFF80, and the final shift pair leaves
                // 0xFF80.
                ctx.R3 = ctx.R3 << 8;
                ctx.R2 = ctx.R2 << 8;
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R3 = (uint)((int)ctx.R3 >> 16);
                ctx.R2 = ctx.R2 << 16;
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = ctx.R3 >> 16;
                ctx.R2 = ctx.R2 >> 16;
                // r7 holds the offset-4 field in the upper half and is reused for the eleventh
                // store.
                uint r7 = ctx.R3 << 16;
                // The third word packs the offset-0 field low and the offset-4 field high; R2
                // still holds the offset-0 field for the sixth word.
                ctx.R3 = ctx.R2;
                ctx.R3 = ctx.R3 | r7;
                // r6 keeps the halfword at offset 26 for the thirteenth word as well.
                uint r6 = Loads.Halfword(ctx.R1 + 26);
                Memory.Write32(ctx.R0, ctx.R3);
                uint r4 = Loads.Halfword(ctx.R1 + 8);
                ctx.R3 = r6 << 16;
                ctx.R3 = ctx.R3 | r4;
                Memory.Write32(ctx.R0, ctx.R3);
                ctx.R3 = 28;
                // The halfword at offset 28 is read signed and written as a full word, so a
                // negative value fills the upper 16 bits with ones.
                uint r5 = Loads.SignedHalfword(ctx.R1 + ctx.R3);
                // The same bit 8–23 extraction is applied to the word at offset 20; r4 keeps the
                // result shifted into the upper half.
                ctx.R3 = Loads.Word(ctx.R1 + 20);
                ctx.R3 = ctx.R3 << 8;
                ctx.R3 = (uint)((int)ctx.R3 >> 16);
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = ctx.R3 >> 16;
                r4 = ctx.R3 << 16;
                Memory.Write32(ctx.R0, r5);
                ctx.R2 = ctx.R2 | r4;
                Memory.Write32(ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33986364);
                ctx.R2 = 572858919;
                // R3 keeps the halfword at offset 10, which is needed again for the tenth word.
                ctx.R3 = Loads.Halfword(ctx.R1 + 10);
                Memory.Write32(ctx.R0, ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 12);
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 | ctx.R3;
                Memory.Write32(ctx.R0, ctx.R2);
                // Bits 8–23 of the word at offset 16 become the low half and are paired with the
                // offset-20 field held in r4.
                ctx.R2 = Loads.Word(ctx.R1 + 16);
                ctx.R2 = ctx.R2 << 8;
                ctx.R2 = (uint)((int)ctx.R2 >> 16);
                ctx.R2 = ctx.R2 << 16;
                ctx.R2 = ctx.R2 >> 16;
                r4 = r4 | ctx.R2;
                Memory.Write32(ctx.R0, r4);
                r4 = Loads.Halfword(ctx.R1 + 24);
                // The tenth word puts the offset-10 halfword high and the offset-24 halfword low.
                ctx.R1 = ctx.R3 << 16;
                ctx.R1 = ctx.R1 | r4;
                Memory.Write32(ctx.R0, ctx.R1);
                // Adding zero only copies the offset-16 field into R1; the overflow flag it sets
                // is always false.
                uint tmp02 = ctx.R2;
                uint tmp03 = 0;
                uint tmp04 = tmp02 + tmp03;
                bool tmp05 = ((tmp02 ^ tmp04) & (tmp03 ^ tmp04)) >> 31 != 0;
                ctx.V = tmp05;
                ctx.R1 = tmp04;
                ctx.R1 = ctx.R1 | r7;
                Memory.Write32(ctx.R0, ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33986368);
                ctx.R1 = 16679;
                Memory.Write32(ctx.R0, ctx.R1);
                // The offset-28 value is cut to its low 16 bits and moved to the upper half; bit
                // 16 is already clear at that point, so C always ends up false.
                ctx.R1 = r5 << 16;
                ctx.R1 = ctx.R1 >> 16;
                tmp02 = ctx.R1 << 16;
                ctx.C = (ctx.R1 & 65536) != 0;
                ctx.R1 = tmp02;
                ctx.R1 = ctx.R1 | r6;
                Memory.Write32(ctx.R0, ctx.R1);
                // A final zero word ends the sequence, leaving N clear and Z set.
                uint tmp06 = 0;
                ctx.N = (int)tmp06 < 0;
                ctx.Z = tmp06 == 0;
                ctx.R1 = tmp06;
                Memory.Write32(ctx.R0, ctx.R1);
                // Restores R3–R7 from the frame and takes the saved return address into tmp09.
                uint tmp07 = ctx.R13;
                uint tmp08 = tmp07;
                ctx.R3 = Memory.Read32(tmp08);
                ctx.R4 = Memory.Read32(tmp08 + 4);
                ctx.R5 = Memory.Read32(tmp08 + 8);
                ctx.R6 = Memory.Read32(tmp08 + 12);
                ctx.R7 = Memory.Read32(tmp08 + 16);
                uint tmp09 = Memory.Read32(tmp08 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp08, 6, false);
                ctx.R13 = tmp07 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp09, (tmp09 & 1) != 0);
                // A return address other than the caller's is a jump. One that lands inside this
                // routine's own 150-byte span raises JumpError. Any other is dispatched
                // indirectly, and control then continues toward the original caller through
                // TailJump.
                if ((tmp09 & ~1U) != bl) {
                    if ((tmp09 & ~1U) - 33986222 < 150) {
                        throw Recomp.JumpError("FUN_020696AC", 33986354, tmp09);
                    }
                    uint tail = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp09);
                    Recomp.TailJump(ctx, tail, bl);
                }
                // CPSR bit 5 is set from bit 0 of R14, and every other bit is kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// <para>Original name: FUN_02069744</para>
            /// 
            /// </summary>
            public static void FUN_02069744(RecompContext ctx) {
                Recomp.NoteEntry(33986372);
                uint bl = ctx.R14 & ~1U;
                Scheduler.Cycles += CPUTiming.FetchCycles(33986368, 2, true);
                Recomp.NoteBlock(ctx, 33986372);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33986372);
                }
                // Returns in R0 the word at offset 68 of the structure R0 points to; no frame is
                // pushed and nothing else changes.
                ctx.R0 = Loads.Word(ctx.R0 + 68);
                uint tmp00 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp00, (tmp00 & 1) != 0);
                if ((tmp00 & ~1U) != bl) {
                    if ((tmp00 & ~1U) - 33986374 < 2) {
                        throw Recomp.JumpError("FUN_02069744", 33986374, tmp00);
                    }
                    uint tail = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp00);
                    Recomp.TailJump(ctx, tail, bl);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// <para>Original name: FUN_02069748</para>
            /// 
            /// </summary>
            public static void FUN_02069748(RecompContext ctx) {
                Recomp.NoteEntry(33986376);
                uint bl = ctx.R14 & ~1U;
                // When an unwind is being resumed, control jumps straight to the label for the
                // pending guest address, skipping the cycle charge and the prologue; each address
                // is either the point after a call or a branch target.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33986390)) goto L0;
                    if (Recomp.TakePendingResume(33986422)) goto L1;
                    if (Recomp.TakePendingResume(33986424)) goto L2;
                    if (Recomp.TakePendingResume(33986450)) goto L3;
                    if (Recomp.TakePendingResume(33986458)) goto L4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33986368, 7, true);
                Recomp.NoteBlock(ctx, 33986376);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33986376);
                }
                // Pushes R4 and the return address; R4 then holds the structure pointer across the
                // call and the indirect call.
                uint tmp00 = ctx.R13;
                uint tmp01 = tmp00 - 8;
                Memory.Write32(tmp01, ctx.R4);
                Memory.Write32(tmp01 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp01, 2, true);
                ctx.R13 = tmp00 - 8;
                ctx.R4 = ctx.R0;
                ctx.R1 = ctx.R4;
                // The callee gets the structure address plus 60 in R0 and the structure address
                // plus 72 in R1.
                ctx.R0 = ctx.R0 + 60;
                uint tmp02 = ctx.R1;
                uint tmp03 = 72;
                uint tmp04 = tmp02 + tmp03;
                bool tmp05 = (int)tmp04 < 0;
                ctx.N = tmp05;
                ctx.Z = tmp04 == 0;
                bool tmp06 = tmp04 < tmp02;
                ctx.C = tmp06;
                bool tmp07 = ((tmp02 ^ tmp04) & (tmp03 ^ tmp04)) >> 31 != 0;
                ctx.V = tmp07;
                ctx.R1 = tmp04;
                // R14 is the resume address plus one, its set low bit marking a Thumb return.
                Scheduler.Cycles += CPUTiming.JumpCycles(33800152, true);
                ctx.R14 = 33986391;
                // If the callee leaves an unwind in progress that cannot resume at this call's
                // return point, the routine returns at once without running the rest.
                Recomp.PushActiveCall(33986390);
                Funcs.FUN_0203BFD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33986390)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33986368, 5, true) + CPUTiming.FetchCycles(33986400, 7, true);
                // Decrements the 16-bit counter at offset 92; a value of 0 wraps to 0xFFFF because
                // only the low half is stored.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 92;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp08 = ctx.R0 - 1;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 92;
                Memory.Write16(ctx.R0, (ushort)tmp08);
                // The word at offset 100 is subtracted from the word at offset 96, and the
                // difference is written back to offset 96 before it is scaled.
                ctx.R1 = Loads.Word(ctx.R4 + 96);
                ctx.R0 = Loads.Word(ctx.R4 + 100);
                uint tmp09 = ctx.R1 - ctx.R0;
                bool tmp10 = (int)tmp09 < 0;
                ctx.N = tmp10;
                ctx.R0 = tmp09;
                Memory.Write32(ctx.R4 + 96, ctx.R0);
                // The difference is divided by 4096, rounding toward zero. A non-negative value
                // takes a plain arithmetic shift, and a negative one is negated, shifted and
                // negated back. For -5000, negating gives 5000, shifting gives 1 and the result is
                // -1, where a plain shift would give -2.
                if (!tmp10) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33986422, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33986400, 4, true);
                    ctx.R0 = 0 - ctx.R0;
                    ctx.R0 = (uint)((int)ctx.R0 >> 12);
                    ctx.R1 = 0 - ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33986424, true);
                    goto L2;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33986400, 1, true);
                ctx.R1 = (uint)((int)ctx.R0 >> 12);
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33986400, 4, true) + CPUTiming.FetchCycles(33986432, 4, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 84;
                // Only the low 16 bits of the quotient are kept at offset 84, and the compare
                // reads them back unsigned, so a negative quotient counts as a large value.
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 84;
                ctx.R0 = Loads.Halfword(ctx.R0);
                uint tmp11 = ctx.R0;
                uint tmp12 = 1;
                uint tmp13 = tmp11 - tmp12;
                ctx.Z = tmp13 == 0;
                bool tmp14 = tmp11 >= tmp12;
                ctx.C = tmp14;
                // If the stored value is 0 or 1, the handler at L3 runs at once; if it is above 1,
                // the handler runs only when the offset-92 counter is zero. For example, 0x3000 at
                // offset 96 minus 0x1000 at offset 100 gives 2, so the call waits for the counter.
                if (!tmp14 || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33986450, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33986432, 5, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 + 92;
                    ctx.R0 = Loads.Halfword(ctx.R0);
                    uint tmp15 = ctx.R0;
                    uint tmp16 = 0;
                    uint tmp17 = tmp15 - tmp16;
                    bool tmp18 = (int)tmp17 < 0;
                    ctx.N = tmp18;
                    ctx.Z = tmp17 == 0;
                    bool tmp19 = tmp15 >= tmp16;
                    ctx.C = tmp19;
                    bool tmp20 = ((tmp15 ^ tmp16) & (tmp15 ^ tmp17)) >> 31 != 0;
                    ctx.V = tmp20;
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(33986458, true);
                        goto L4;
                    }
                }
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33986432, 4, true);
                // R0 passes the structure pointer unchanged; adding zero leaves C and V false.
                uint tmp21 = ctx.R4;
                uint tmp22 = 0;
                uint tmp23 = tmp21 + tmp22;
                bool tmp24 = (int)tmp23 < 0;
                ctx.N = tmp24;
                ctx.Z = tmp23 == 0;
                bool tmp25 = tmp23 < tmp21;
                ctx.C = tmp25;
                bool tmp26 = ((tmp21 ^ tmp23) & (tmp22 ^ tmp23)) >> 31 != 0;
                ctx.V = tmp26;
                ctx.R0 = tmp23;
                // The callee address is the first word of the table that the structure's first
                // word points to. It is resolved through LookupFunc at run time, so the target can
                // differ per structure.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                uint tmp27 = ctx.R1;
                ctx.R14 = 33986459;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp27, (tmp27 & 1) != 0);
                {
                    ctx.R14 = 33986459;
                    Recomp.LookupFunc(tmp27)(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33986458)) return;
                }
                L4:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33986432, 1, true);
                // Pops R4 and the return address from the 8-byte frame.
                uint tmp28 = ctx.R13;
                uint tmp29 = tmp28;
                ctx.R4 = Memory.Read32(tmp29);
                uint tmp30 = Memory.Read32(tmp29 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp29, 2, false);
                ctx.R13 = tmp28 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp30, (tmp30 & 1) != 0);
                if ((tmp30 & ~1U) != bl) {
                    uint tmp31 = tmp30 & ~1U;
                    // A popped address equal to one of this routine's own block starts continues
                    // at that label instead of leaving. Any other address inside the routine's
                    // 82-byte span raises JumpError.
                    switch (tmp31) {
                    case 33986422: goto L1;
                    case 33986424: goto L2;
                    case 33986450: goto L3;
                    case 33986458: goto L4;
                    }
                    if ((tmp30 & ~1U) - 33986378 < 82) {
                        throw Recomp.JumpError("FUN_02069748", 33986458, tmp30);
                    }
                    uint tail = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp30);
                    Recomp.TailJump(ctx, tail, bl);
                }
                // CPSR bit 5 follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp30 & 1) << 5), 0xFF);
            }

            /// <summary>
            /// <para>Original name: FUN_0206979c</para>
            /// 
            /// </summary>
            public static void FUN_0206979C(RecompContext ctx) {
                Recomp.NoteEntry(33986460);
                uint bl = ctx.R14 & ~1U;
                // Resuming after an unwind skips straight to the point after whichever of the two
                // calls was active.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33986470)) goto L0;
                    if (Recomp.TakePendingResume(33986476)) goto L1;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33986432, 2, true) + CPUTiming.FetchCycles(33986464, 3, true);
                Recomp.NoteBlock(ctx, 33986460);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33986460);
                }
                uint tmp00 = ctx.R13;
                uint tmp01 = tmp00 - 8;
                Memory.Write32(tmp01, ctx.R4);
                Memory.Write32(tmp01 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp01, 2, true);
                ctx.R13 = tmp00 - 8;
                // R4 keeps the structure pointer so that both calls, and the returned value, use
                // the same address.
                ctx.R4 = ctx.R0;
                // The first call receives the structure address plus 28 in R0.
                uint tmp02 = ctx.R0;
                uint tmp03 = 28;
                uint tmp04 = tmp02 + tmp03;
                bool tmp05 = (int)tmp04 < 0;
                ctx.N = tmp05;
                ctx.Z = tmp04 == 0;
                bool tmp06 = tmp04 < tmp02;
                ctx.C = tmp06;
                bool tmp07 = ((tmp02 ^ tmp04) & (tmp03 ^ tmp04)) >> 31 != 0;
                ctx.V = tmp07;
                ctx.R0 = tmp04;
                Scheduler.Cycles += CPUTiming.JumpCycles(33735912, true);
                ctx.R14 = 33986471;
                Recomp.PushActiveCall(33986470);
                Funcs.FUN_0202C4E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33986470)) return;
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33986464, 3, true);
                // The second call receives the structure address itself; adding zero leaves C and
                // V false.
                uint tmp08 = ctx.R4;
                uint tmp09 = 0;
                uint tmp10 = tmp08 + tmp09;
                bool tmp11 = (int)tmp10 < 0;
                ctx.N = tmp11;
                ctx.Z = tmp10 == 0;
                bool tmp12 = tmp10 < tmp08;
                ctx.C = tmp12;
                bool tmp13 = ((tmp08 ^ tmp10) & (tmp09 ^ tmp10)) >> 31 != 0;
                ctx.V = tmp13;
                ctx.R0 = tmp10;
                Scheduler.Cycles += CPUTiming.JumpCycles(33706156, true);
                ctx.R14 = 33986477;
                Recomp.PushActiveCall(33986476);
                Funcs.FUN_020250AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33986476)) return;
                L1:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33986464, 2, true);
                // R0 is set back to the structure pointer, so the routine returns its argument
                // whatever the calls left in R0.
                uint tmp14 = ctx.R4;
                uint tmp15 = 0;
                uint tmp16 = tmp14 + tmp15;
                bool tmp17 = (int)tmp16 < 0;
                ctx.N = tmp17;
                ctx.Z = tmp16 == 0;
                bool tmp18 = tmp16 < tmp14;
                ctx.C = tmp18;
                bool tmp19 = ((tmp14 ^ tmp16) & (tmp15 ^ tmp16)) >> 31 != 0;
                ctx.V = tmp19;
                ctx.R0 = tmp16;
                uint tmp20 = ctx.R13;
                uint tmp21 = tmp20;
                ctx.R4 = Memory.Read32(tmp21);
                uint tmp22 = Memory.Read32(tmp21 + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp21, 2, false);
                ctx.R13 = tmp20 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp22, (tmp22 & 1) != 0);
                // A return address other than the caller's is a jump. One that lands inside this
                // routine's 18-byte span raises JumpError, and any other is dispatched indirectly
                // and then followed by TailJump.
                if ((tmp22 & ~1U) != bl) {
                    if ((tmp22 & ~1U) - 33986462 < 18) {
                        throw Recomp.JumpError("FUN_0206979C", 33986478, tmp22);
                    }
                    uint tail = ctx.R14;
                    Recomp.IndirectJump(ctx, tmp22);
                    Recomp.TailJump(ctx, tail, bl);
                }
                // CPSR bit 5 follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((tmp22 & 1) << 5), 0xFF);
            }
        }
    }
}
