/*
 * Two routines run ARM9 Thumb code against the CPU state in RecompContext: they move registers,
 * read and write memory through Memory and Loads, add cycle costs to Scheduler.Cycles, and call
 * other Funcs members with arguments in r0–r2 and results in r0. FUN_02093820 stores r1 at offset
 * 0x6c of the object in r0. It may replace a word at offset 0x24 of a fixed block, and while r1 is
 * below that word it passes r1 * 0x6c and the object to two more helpers. FUN_02093878 scans up to
 * twelve 0x38-byte entries for one whose first halfword matches the halfword at r0, returns the
 * chosen entry in r0 and may write a helper's result through r1. Both push r3–r7 and lr on entry,
 * have a resume label after each call for Recomp's unwind and pending-resume handling, and end
 * with a pop whose return address either ends the method or is routed through a switch.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes an object pointer in r0 and an index in r1; it sets no dedicated result, so r0
            /// on return is whatever the last load or call left there.
            /// </summary>
            public static void FUN_02093820(RecompContext ctx)
            {
                // 34158624 is 0x02093820, the address in the method name. Bit 0 of lr is cleared
                // so the popped return address can be compared with it whatever the caller's mode.
                Recomp.NoteEntry(34158624u);
                uint lr = ctx.R14 & 0xfffffffeU;
                // When an earlier unwind left a pending resume, control jumps straight to the
                // label after the matching call site, and the prologue push is skipped on that
                // path. Call sites are tried in address order, and only the matching one consumes
                // the resume.
                bool __pendingResume = Recomp.HasPendingResume;
                if (__pendingResume)
                {
                    // resume at 0x209383c
                    if (Recomp.TakePendingResume(34158652u))
                        goto L_0209383c;
                    // resume at 0x2093842
                    if (Recomp.TakePendingResume(34158658u))
                        goto L_02093842;
                    // resume at 0x2093848
                    if (Recomp.TakePendingResume(34158664u))
                        goto L_02093848;
                    // resume at 0x2093850
                    if (Recomp.TakePendingResume(34158672u))
                        goto L_02093850;
                    // resume at 0x2093864
                    if (Recomp.TakePendingResume(34158692u))
                        goto L_02093864;
                    // resume at 0x209386e
                    if (Recomp.TakePendingResume(34158702u))
                        goto L_0209386e;
                }
                // Block entry: fetch cost is charged first, and if the cycle count has reached
                // NextEvent, scheduler events run before any register or memory changes.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158624u, 8, true);
                Recomp.NoteBlock(ctx, 34158624u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34158624u);
                // Push {r3-r7, lr}: six words go upward from SP-24, with r3 lowest and the return
                // address at SP-4. SP is lowered only after all the stores, and the epilogue reads
                // the words back in the same order.
                uint tmp0 = ctx.R13;
                uint tmp1 = (tmp0 - 24U);
                Memory.Write32(tmp1, ctx.R3);
                Memory.Write32(tmp1 + 4U, ctx.R4);
                Memory.Write32(tmp1 + 8U, ctx.R5);
                Memory.Write32(tmp1 + 12U, ctx.R6);
                Memory.Write32(tmp1 + 16U, ctx.R7);
                Memory.Write32(tmp1 + 20U, ctx.R14);
                // The SequentialSaving amount for this six-word store is taken back off the cycle
                // count.
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp1, 6, true);
                ctx.R13 = (tmp0 - 24U);
                // mov r5, r0
                ctx.R5 = ctx.R0;
                // mov r4, r1
                ctx.R4 = ctx.R1;
                // PC-relative literal load: the cost is for reading the pool word at 34158704. The
                // constant goes into r6 as the base of the block whose words at 0x24 and 0x28 are
                // used below.
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34158704u);
                ctx.R6 = 35253124U;
                // str r4, [r5, #0x6c]
                Memory.Write32(ctx.R5 + 108U, ctx.R4);
                // ldr r0, [r6, #0x24]
                ctx.R0 = Loads.Word(ctx.R6 + 0x24U);
                {
                    // cmp r0, #0
                    uint tmp2 = ctx.R0;
                    // This compare sets only N and V, because the following branch tests N == V
                    // alone. Subtracting zero keeps V false, so the test reduces to the sign of
                    // r0.
                    uint tmp3 = 0U;
                    uint tmp4 = (tmp2 - tmp3);
                    ctx.N = ((int)tmp4 < 0);
                    ctx.V = ((int)((tmp2 ^ tmp3) & (tmp2 ^ tmp4)) < 0);
                }
                // Branch if signed greater or equal: a word at 0x24 of zero or more skips the
                // refresh calls and goes straight to the comparison with r1. Only a negative
                // value, such as 0xFFFFFFFF read as -1, falls through.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158672u, true);
                    goto L_02093850;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158624u, 6, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34158708u);
                // A second literal, held in callee-saved r7 so the same pointer can be passed as
                // r0 to FUN_0202D894 and to both FUN_0202E0AC calls.
                ctx.R7 = 35253000U;
                // ldr r1, [r6, #0x28]
                ctx.R1 = Loads.Word(ctx.R6 + 0x28U);
                {
                    // Two instructions folded together: adding zero copies r7 into r0 and clears C
                    // and V, then movs r2, #0 sets Z and clears N. FUN_0202D894 gets r0 = the r7
                    // pointer, r1 = the word at 0x28 of the r6 block and r2 = 0.
                    uint tmp5 = ctx.R7;
                    uint tmp6 = 0U;
                    uint tmp7 = (tmp5 + tmp6);
                    ctx.C = (tmp7 < tmp5);
                    ctx.V = ((int)((tmp5 ^ tmp7) & (tmp6 ^ tmp7)) < 0);
                    ctx.R0 = tmp7;
                    uint tmp8 = 0U;
                    ctx.N = ((int)tmp8 < 0);
                    ctx.Z = (tmp8 == 0U);
                    ctx.R2 = tmp8;
                }
                // Call protocol: R14 gets the return site 34158652 plus 1, an odd value that marks
                // a Thumb return, and the site is pushed on Recomp's active-call stack around the
                // C# call.
                Scheduler.Cycles += CPUTiming.JumpCycles(33740948u, true);
                ctx.R14 = 34158653u;
                Recomp.PushActiveCall(34158652u);
                FUN_0202D894(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and TryResumeAt does not continue at this site, the
                // method returns at once and leaves the rest of this path undone.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158652u))
                    return;
                // Entry point for a pending resume on the call above; normal execution falls
                // through to it as well.
                L_0209383c:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158624u, 2, true) + (long)CPUTiming.FetchCycles(34158656u, 1, true);
                {
                    // r0 is set to the r7 pointer again as the only argument to FUN_0202E0AC, so
                    // whatever FUN_0202D894 returned in r0 is dropped.
                    uint tmp9 = ctx.R7;
                    uint tmp10 = 0U;
                    uint tmp11 = (tmp9 + tmp10);
                    ctx.N = ((int)tmp11 < 0);
                    ctx.Z = (tmp11 == 0U);
                    ctx.C = (tmp11 < tmp9);
                    ctx.V = ((int)((tmp9 ^ tmp11) & (tmp10 ^ tmp11)) < 0);
                    ctx.R0 = tmp11;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
                ctx.R14 = 34158659u;
                Recomp.PushActiveCall(34158658u);
                FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158658u))
                    return;
                L_02093842:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158656u, 3, true);
                // mov r1, #0x6c
                {
                    // movs r1, #0x6c: FUN_020187F4 gets the r0 returned by FUN_0202E0AC together
                    // with 108.
                    uint tmp12 = 0x6cU;
                    ctx.N = ((int)tmp12 < 0);
                    ctx.Z = (tmp12 == 0U);
                    ctx.R1 = tmp12;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
                ctx.R14 = 34158665u;
                Recomp.PushActiveCall(34158664u);
                FUN_020187F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158664u))
                    return;
                L_02093848:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158656u, 4, true);
                // str r0, [r6, #0x24]
                Memory.Write32(ctx.R6 + 0x24U, ctx.R0);
                {
                    // FUN_020187F4's result has just replaced the word at 0x24 of the r6 block, so
                    // the comparison at L_02093850 sees the new value. FUN_0202E0AC then runs a
                    // second time with the r7 pointer.
                    uint tmp13 = ctx.R7;
                    uint tmp14 = 0U;
                    uint tmp15 = (tmp13 + tmp14);
                    ctx.N = ((int)tmp15 < 0);
                    ctx.Z = (tmp15 == 0U);
                    ctx.C = (tmp15 < tmp13);
                    ctx.V = ((int)((tmp13 ^ tmp15) & (tmp14 ^ tmp15)) < 0);
                    ctx.R0 = tmp15;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
                ctx.R14 = 34158673u;
                Recomp.PushActiveCall(34158672u);
                FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158672u))
                    return;
                L_02093850:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158656u, 4, true);
                // The literal is read from the same pool word as r6's, so the word fetched at 0x24
                // is the one that may have just been rewritten.
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34158704u);
                ctx.R0 = 35253124U;
                // ldr r0, [r0, #0x24]
                ctx.R0 = Loads.Word(ctx.R0 + 0x24U);
                {
                    // cmp r4, r0
                    uint tmp16 = ctx.R4;
                    // Compares the r1 argument, kept in r4 since entry, with the word at 0x24.
                    uint tmp17 = ctx.R0;
                    uint tmp18 = (tmp16 - tmp17);
                    ctx.N = ((int)tmp18 < 0);
                    ctx.Z = (tmp18 == 0U);
                    ctx.C = (tmp16 >= tmp17);
                    ctx.V = ((int)((tmp16 ^ tmp17) & (tmp16 ^ tmp18)) < 0);
                }
                // Signed greater or equal skips both helper calls. Example: with the word at 3, r4
                // = 5 gives 2 with N=0 and V=0, so it branches; r4 = 1 gives -2 with N=1 and V=0,
                // so it falls through. A negative r4 such as -1 falls through whenever the word is
                // 0 or more.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158702u, true);
                    goto L_0209386e;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158656u, 4, true) + (long)CPUTiming.FetchCycles(34158688u, 2, true);
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34158708u);
                // The same pool word as r7's earlier load (34158708) now goes into r6, so the
                // pointer survives the next call in a callee-saved register and can be reused as
                // r0 for FUN_0202E19C.
                ctx.R6 = 35253000U;
                // mov r1, #0x6c
                ctx.R1 = 0x6cU;
                {
                    uint tmp19 = ctx.R6;
                    uint tmp20 = 0U;
                    uint tmp21 = (tmp19 + tmp20);
                    ctx.C = (tmp21 < tmp19);
                    ctx.V = ((int)((tmp19 ^ tmp21) & (tmp20 ^ tmp21)) < 0);
                    ctx.R0 = tmp21;
                    // r1 = r4 * 0x6c, wrapping at 32 bits: index 2 gives 216 (0xD8) and index 0
                    // gives 0. Like Thumb muls, it sets only N and Z.
                    uint tmp22 = (ctx.R4 * ctx.R1);
                    ctx.R1 = tmp22;
                    ctx.N = ((int)tmp22 < 0);
                    ctx.Z = (tmp22 == 0U);
                }
                // FUN_0202E128 gets r0 = the r6 pointer and r1 = that byte offset.
                Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
                ctx.R14 = 34158693u;
                Recomp.PushActiveCall(34158692u);
                FUN_0202E128(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158692u))
                    return;
                L_02093864:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158688u, 5, true);
                // mov r0, r6
                ctx.R0 = ctx.R6;
                {
                    // FUN_0202E19C gets r0 = the r6 pointer, r1 = the object passed in at entry
                    // (kept in r5) and r2 = 0x6c, the same factor that scaled the offset.
                    uint tmp23 = ctx.R5;
                    uint tmp24 = 0U;
                    uint tmp25 = (tmp23 + tmp24);
                    ctx.C = (tmp25 < tmp23);
                    ctx.V = ((int)((tmp23 ^ tmp25) & (tmp24 ^ tmp25)) < 0);
                    ctx.R1 = tmp25;
                    // mov r2, #0x6c
                    uint tmp26 = 0x6cU;
                    ctx.N = ((int)tmp26 < 0);
                    ctx.Z = (tmp26 == 0U);
                    ctx.R2 = tmp26;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
                ctx.R14 = 34158703u;
                Recomp.PushActiveCall(34158702u);
                FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158702u))
                    return;
                L_0209386e:
                uint tmp29;
                {
                    do
                    {
                        // Pop {r3-r7, pc}: r3–r7 are restored from the frame built at entry, the
                        // pushed R14 becomes the return target in tmp29, and SP goes back up by 24
                        // to its value at entry.
                        Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34158688u, 1, true);
                        uint tmp27 = ctx.R13;
                        uint tmp28 = tmp27;
                        ctx.R3 = Memory.Read32(tmp28);
                        ctx.R4 = Memory.Read32(tmp28 + 4U);
                        ctx.R5 = Memory.Read32(tmp28 + 8U);
                        ctx.R6 = Memory.Read32(tmp28 + 12U);
                        ctx.R7 = Memory.Read32(tmp28 + 16U);
                        tmp29 = Memory.Read32(tmp28 + 20U);
                        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp28, 6, false);
                        ctx.R13 = (tmp27 + 24U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp29, (tmp29 & 1) != 0);
                        // Normal return: the popped address with bit 0 cleared equals the lr
                        // captured at entry, so the loop breaks and the C# method returns to its
                        // caller.
                        if ((tmp29 & 0xfffffffeU) == lr)
                            break;
                        // Any other popped word is treated as a jump target, and known labels in
                        // this method are entered by goto.
                        switch (tmp29 & 0xfffffffeU)
                        {
                            case 34158672U: goto L_02093850;
                            case 34158702U: goto L_0209386e;
                            // Unsigned range test: target minus 34158626 is below 86 only for
                            // 34158626 through 34158711, one short of FUN_02093878's entry at
                            // 34158712. Any address in that range without a label throws, while
                            // lower addresses wrap to huge values and fail the test.
                            default: if ((tmp29 & 0xfffffffeU) - 34158626U < 86) throw Recomp.JumpError("FUN_02093820", 34158702u, tmp29);
                                     {
                                         // Targets outside this body go to IndirectJump, and
                                         // TailJump is then given the R14 saved before that jump
                                         // along with the entry lr.
                                         uint tmp31 = ctx.R14;
                                         Recomp.IndirectJump(ctx, tmp29);
                                         Recomp.TailJump(ctx, tmp31, lr);
                                     }
                                     break;
                        }
                    } while (false);
                }
                // Only the Thumb bit (0x20) changes: it copies bit 0 of the return address, and
                // every other CPSR bit is kept.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((tmp29 & 1U) << 5) & 0x00000020U), 0xFF);
                return;
            }

            /// <summary>
            /// Takes a key pointer in r0 and an output pointer in r1 that may be 0. Returns in r0
            /// the matched entry, else the first entry whose word at 0x10 is zero, else 0.
            /// </summary>
            public static void FUN_02093878(RecompContext ctx)
            {
                Recomp.NoteEntry(34158712u);
                uint lr = ctx.R14 & 0xfffffffeU;
                bool __pendingResume = Recomp.HasPendingResume;
                // Pending resumes here can land on loop labels as well as on the sites after
                // calls, so a scan can pick up partway through.
                if (__pendingResume)
                {
                    // resume at 0x209388c
                    if (Recomp.TakePendingResume(34158732u))
                        goto L_0209388c;
                    // resume at 0x20938aa
                    if (Recomp.TakePendingResume(34158762u))
                        goto L_020938aa;
                    // resume at 0x20938b0
                    if (Recomp.TakePendingResume(34158768u))
                        goto L_020938b0;
                    // resume at 0x20938b2
                    if (Recomp.TakePendingResume(34158770u))
                        goto L_020938b2;
                    // resume at 0x20938b6
                    if (Recomp.TakePendingResume(34158774u))
                        goto L_020938b6;
                    // resume at 0x20938c4
                    if (Recomp.TakePendingResume(34158788u))
                        goto L_020938c4;
                    // resume at 0x20938c8
                    if (Recomp.TakePendingResume(34158792u))
                        goto L_020938c8;
                    // resume at 0x20938d2
                    if (Recomp.TakePendingResume(34158802u))
                        goto L_020938d2;
                    // resume at 0x20938dc
                    if (Recomp.TakePendingResume(34158812u))
                        goto L_020938dc;
                    // resume at 0x20938de
                    if (Recomp.TakePendingResume(34158814u))
                        goto L_020938de;
                    // resume at 0x20938e2
                    if (Recomp.TakePendingResume(34158818u))
                        goto L_020938e2;
                    // resume at 0x20938ec
                    if (Recomp.TakePendingResume(34158828u))
                        goto L_020938ec;
                }
                // Fetch cost for the entry block, followed by the same event check as at every
                // NoteBlock.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158688u, 4, true) + (long)CPUTiming.FetchCycles(34158720u, 6, true);
                Recomp.NoteBlock(ctx, 34158712u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34158712u);
                // Same six-word frame as FUN_02093820: r3–r7 and lr stored from SP-24 upward.
                uint tmp0 = ctx.R13;
                uint tmp1 = (tmp0 - 24U);
                Memory.Write32(tmp1, ctx.R3);
                Memory.Write32(tmp1 + 4U, ctx.R4);
                Memory.Write32(tmp1 + 8U, ctx.R5);
                Memory.Write32(tmp1 + 12U, ctx.R6);
                Memory.Write32(tmp1 + 16U, ctx.R7);
                Memory.Write32(tmp1 + 20U, ctx.R14);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp1, 6, true);
                ctx.R13 = (tmp0 - 24U);
                // mov r4, r0
                ctx.R4 = ctx.R0;
                // Literal load of a fixed base; the word at its offset 0x1c is copied into r12 and
                // used as the table pointer for the scan.
                Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(34158832u);
                ctx.R0 = 35288364U;
                // mov r5, r1
                ctx.R5 = ctx.R1;
                // ldr r0, [r0, #0x1c]
                ctx.R0 = Loads.Word(ctx.R0 + 0x1cU);
                // mov r7, #0
                ctx.R7 = 0U;
                // mov r6, #0
                ctx.R6 = 0U;
                // mov r3, #0
                ctx.R3 = 0U;
                // mov r12, r0
                ctx.R12 = ctx.R0;
                // r7 (set to 1 on a match), r6 (the chosen entry) and r3 (the index) all start at
                // 0, and the loop is entered at its bound test; since 0 < 12, index 0 is examined
                // first.
                Scheduler.Cycles += CPUTiming.JumpCycles(34158770u, true);
                goto L_020938b2;
    L_0209388c:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158720u, 8, true);
                // The loop head is a block boundary, so scheduler events can run between
                // iterations.
                Recomp.NoteBlock(ctx, 34158732u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34158732u);
                // mov r0, #0x38
                ctx.R0 = 0x38U;
                // Entries are 0x38 = 56 bytes apart: index 3 gives r1 = 168, so r2 = r12 + 168 and
                // its word at 0x10 sits at r12 + 184.
                ctx.R1 = ctx.R3;
                {
                    uint tmp6 = ctx.R0 * ctx.R1;
                    ctx.R1 = tmp6;
                }
                // add r2, r12, r1
                ctx.R0 = ctx.R12;
                ctx.R2 = (uint)(ctx.R0 + ctx.R1);
                // ldr r0, [r2, #0x10]
                ctx.R0 = Loads.Word(ctx.R2 + 0x10U);
                // cmp r0, #0
                {
                    uint tmp9 = ctx.R0;
                    // Only Z is computed because only a zero/nonzero branch follows.
                    ctx.Z = (tmp9 == 0U);
                }
                // A zero word at 0x10 sends the entry to the free-slot path instead of the key
                // comparison.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158762u, true);
                    goto L_020938aa;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158720u, 2, true) + (long)CPUTiming.FetchCycles(34158752u, 2, true);
                // ldrh r1, [r4]
                ctx.R1 = Loads.Halfword(ctx.R4);
                // ldrh r0, [r2]
                ctx.R0 = Loads.Halfword(ctx.R2);
                // cmp r1, r0
                uint tmp13 = (ctx.R1 - ctx.R0);
                // Compares the key halfword at r4 with the entry's first halfword; only equality
                // matters here.
                ctx.Z = (tmp13 == 0U);
                // On a mismatch the index advances to the next entry.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158768u, true);
                    goto L_020938b0;
                }
                // On a match r6 becomes this entry and r7 = 1, and the loop exits at once without
                // checking the remaining indices.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 3, true);
                // mov r6, r2
                ctx.R6 = ctx.R2;
                // mov r7, #1
                ctx.R7 = 0x1U;
                Scheduler.Cycles += CPUTiming.JumpCycles(34158774u, true);
                goto L_020938b6;
    L_020938aa:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 2, true);
                // cmp r6, #0
                {
                    // Free-slot path: r6 is replaced only while it is still 0, so only the first
                    // entry with a zero word at 0x10 is kept, and a later key match still
                    // overrides it.
                    uint tmp14 = ctx.R6;
                    ctx.Z = (tmp14 == 0U);
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158768u, true);
                    goto L_020938b0;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 1, true);
                // mov r6, r2
                ctx.R6 = ctx.R2;
    L_020938b0:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 1, true);
                // add r3, r3, #1
                ctx.R3 = (uint)(ctx.R3 + 1U);
    // Shared increment and bound test for every path that did not match.
    L_020938b2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 2, true);
                // cmp r3, #0xc
                {
                    uint tmp23 = ctx.R3;
                    uint tmp24 = 0xcU;
                    // Signed compare of r3 with 12: r3 = 11 gives -1, so N != V and the loop
                    // continues; r3 = 12 gives 0, so N == V and the scan ends after index 11.
                    uint tmp25 = (tmp23 - tmp24);
                    ctx.N = ((int)tmp25 < 0);
                    ctx.V = ((int)((tmp23 ^ tmp24) & (tmp23 ^ tmp25)) < 0);
                }
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158732u, true);
                    goto L_0209388c;
                }
    L_020938b6:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 2, true);
                // cmp r7, #0
                {
                    // After the scan, r7 = 0 means no entry matched the key.
                    uint tmp26 = ctx.R7;
                    ctx.Z = (tmp26 == 0U);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158792u, true);
                    goto L_020938c8;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 2, true);
                // cmp r5, #0
                {
                    uint tmp27 = ctx.R5;
                    ctx.Z = (tmp27 == 0U);
                }
                // Match with a null output pointer: nothing is written, and the epilogue returns
                // the matched entry.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158828u, true);
                    goto L_020938ec;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158752u, 1, true) + (long)CPUTiming.FetchCycles(34158784u, 2, true);
                // Match with an output pointer: FUN_020938F4 receives the matched entry in r0.
                uint tmp28 = ctx.R6;
                uint tmp29 = 0U;
                uint tmp30 = (tmp28 + tmp29);
                ctx.N = ((int)tmp30 < 0);
                ctx.Z = (tmp30 == 0U);
                ctx.C = (tmp30 < tmp28);
                ctx.V = ((int)((tmp28 ^ tmp30) & (tmp29 ^ tmp30)) < 0);
                ctx.R0 = tmp30;
                Scheduler.Cycles += CPUTiming.JumpCycles(34158836u, true);
                ctx.R14 = 34158789u;
                Recomp.PushActiveCall(34158788u);
                FUN_020938F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158788u))
                    return;
    L_020938c4:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 2, true);
                // Shared store point: the r0 from FUN_020938F4, or on the no-match path the r0
                // from FUN_02093934 reached via L_020938dc, is written to the word at r5.
                Recomp.NoteBlock(ctx, 34158788u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34158788u);
                // str r0, [r5]
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34158828u, true);
                goto L_020938ec;
    L_020938c8:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 3, true);
                // cmp r5, #0
                // ldrh r0, [r4]
                ctx.R0 = Loads.Halfword(ctx.R4);
                {
                    // No match: the key halfword is loaded into r0 before the test. The r5 == 0
                    // check then picks between two copies of one call sequence that differ only in
                    // whether the result is stored through r5.
                    uint tmp38 = ctx.R5;
                    uint tmp39 = 0U;
                    uint tmp40 = (tmp38 - tmp39);
                    ctx.N = ((int)tmp40 < 0);
                    ctx.Z = (tmp40 == 0U);
                    ctx.C = (tmp38 >= tmp39);
                    ctx.V = ((int)((tmp38 ^ tmp39) & (tmp38 ^ tmp40)) < 0);
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34158814u, true);
                    goto L_020938de;
                }
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 2, true);
                // FUN_02093724 receives the key halfword in r0.
                Scheduler.Cycles += CPUTiming.JumpCycles(34158372u, true);
                ctx.R14 = 34158803u;
                Recomp.PushActiveCall(34158802u);
                FUN_02093724(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158802u))
                    return;
    L_020938d2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 5, true);
                // mov r2, r0
                ctx.R2 = ctx.R0;
                // mov r0, r6
                ctx.R0 = ctx.R6;
                {
                    // FUN_02093934 receives r0 = r6 (the first free entry, or 0 if no entry had a
                    // zero word at 0x10), r1 = the key pointer and r2 = FUN_02093724's result.
                    uint tmp41 = ctx.R4;
                    uint tmp42 = 0U;
                    uint tmp43 = (tmp41 + tmp42);
                    ctx.N = ((int)tmp43 < 0);
                    ctx.Z = (tmp43 == 0U);
                    ctx.C = (tmp43 < tmp41);
                    ctx.V = ((int)((tmp41 ^ tmp43) & (tmp42 ^ tmp43)) < 0);
                    ctx.R1 = tmp43;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34158900u, true);
                ctx.R14 = 34158813u;
                Recomp.PushActiveCall(34158812u);
                FUN_02093934(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158812u))
                    return;
    L_020938dc:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 1, true);
                // b 0x20938c4
                Scheduler.Cycles += CPUTiming.JumpCycles(34158788u, true);
                // Returns to the store at L_020938c4, which then continues to the epilogue.
                goto L_020938c4;
    L_020938de:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158784u, 1, true) + (long)CPUTiming.FetchCycles(34158816u, 1, true);
                // Copy of the sequence above for a null r5: FUN_02093934's result is not stored,
                // and the epilogue replaces r0 with r6.
                Scheduler.Cycles += CPUTiming.JumpCycles(34158372u, true);
                ctx.R14 = 34158819u;
                Recomp.PushActiveCall(34158818u);
                FUN_02093724(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158818u))
                    return;
    L_020938e2:
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(34158816u, 5, true);
                // mov r2, r0
                ctx.R2 = ctx.R0;
                // mov r0, r6
                ctx.R0 = ctx.R6;
                {
                    // Arguments match the earlier FUN_02093934 call: r0 = r6, r1 = the key pointer
                    // and r2 = FUN_02093724's result.
                    uint tmp44 = ctx.R4;
                    uint tmp45 = 0U;
                    uint tmp46 = (tmp44 + tmp45);
                    ctx.N = ((int)tmp46 < 0);
                    ctx.Z = (tmp46 == 0U);
                    ctx.C = (tmp46 < tmp44);
                    ctx.V = ((int)((tmp44 ^ tmp46) & (tmp45 ^ tmp46)) < 0);
                    ctx.R1 = tmp46;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34158900u, true);
                ctx.R14 = 34158829u;
                Recomp.PushActiveCall(34158828u);
                FUN_02093934(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34158828u))
                    return;
    L_020938ec:
                uint tmp52;
                {
                    do
                    {
                        Scheduler.Cycles += 1 + (long)CPUTiming.FetchCycles(34158816u, 2, true);
                        // The return value is set before the pop: r0 = r6, which holds the matched
                        // entry, the first free entry, or 0.
                        uint tmp47 = ctx.R6;
                        uint tmp48 = 0U;
                        uint tmp49 = (tmp47 + tmp48);
                        ctx.N = ((int)tmp49 < 0);
                        ctx.Z = (tmp49 == 0U);
                        ctx.C = (tmp49 < tmp47);
                        ctx.V = ((int)((tmp47 ^ tmp49) & (tmp48 ^ tmp49)) < 0);
                        ctx.R0 = tmp49;
                        uint tmp50 = ctx.R13;
                        uint tmp51 = tmp50;
                        ctx.R3 = Memory.Read32(tmp51);
                        ctx.R4 = Memory.Read32(tmp51 + 4U);
                        ctx.R5 = Memory.Read32(tmp51 + 8U);
                        ctx.R6 = Memory.Read32(tmp51 + 12U);
                        ctx.R7 = Memory.Read32(tmp51 + 16U);
                        // The pushed R14 becomes the return target; r3–r7 and SP are restored
                        // exactly as in FUN_02093820's epilogue.
                        tmp52 = Memory.Read32(tmp51 + 20U);
                        Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(tmp51, 6, false);
                        ctx.R13 = (tmp50 + 24U);
                        Scheduler.Cycles += CPUTiming.JumpCycles(tmp52, (tmp52 & 1) != 0);
                        // A popped address equal to the entry lr is an ordinary return to the
                        // caller.
                        if ((tmp52 & 0xfffffffeU) == lr)
                            break;
                        // Each case is a label in this method; for example, 34158732 restarts the
                        // loop body at L_0209388c.
                        switch (tmp52 & 0xfffffffeU)
                        {
                            case 34158732U: goto L_0209388c;
                            case 34158762U: goto L_020938aa;
                            case 34158768U: goto L_020938b0;
                            case 34158770U: goto L_020938b2;
                            case 34158774U: goto L_020938b6;
                            case 34158788U: goto L_020938c4;
                            case 34158792U: goto L_020938c8;
                            case 34158814U: goto L_020938de;
                            case 34158828U: goto L_020938ec;
                            // Target minus 34158714 is below 122 only from 34158714 through
                            // 34158835, one below FUN_020938F4's entry at 34158836, so an unlisted
                            // address inside this body throws.
                            default: if ((tmp52 & 0xfffffffeU) - 34158714U < 122) throw Recomp.JumpError("FUN_02093878", 34158830u, tmp52);
                                     {
                                         uint tmp53 = ctx.R14;
                                         Recomp.IndirectJump(ctx, tmp52);
                                         Recomp.TailJump(ctx, tmp53, lr);
                                     }
                                     break;
                        }
                    } while (false);
                }
                // tmp52 is the popped return word, so an odd return address leaves the T bit set
                // after the return.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020U) | (((tmp52 & 1U) << 5) & 0x00000020U), 0xFF);
                return;
            }

        }
    }
}
