/*
 * Emulates one ARM9 Thumb routine against a shared register context, emulated memory and a global
 * cycle counter. On entry it either re-enters a suspended call chain at a label, or runs the
 * prologue, a call to FUN_020CF308 and a bounds-checked jump-table dispatch on the index in R1.
 * Each case charges its fetch and branch cycles, wraps every call in PushActiveCall, PopActiveCall
 * and TryResumeAt, and leaves through a common tail that may call FUN_020CF354. The epilogue pops
 * the saved registers and then returns, continues at a label inside the routine, throws, or hands
 * off through IndirectJump and TailJump.
 */
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Builds one object for the index passed in R1, using a 41-entry halfword jump table.
            /// Each case takes a block from FUN_02026998 and passes it to FUN_02026E04. It writes a
            /// two-word header at the address that call returns, runs FUN_020CF364 on the block and
            /// stores a fixed word at offset 0. A non-zero result goes to FUN_020CF354 with the
            /// index, and the result or 0 is returned in R0.
            /// </summary>
            public static void FUN_020B4FF8(LibRecomp.RecompContext ctx) {
                // 34295800 is 0x020B4FF8, this routine's own address.
                Recomp.NoteEntry(34295800u);
                // Captured before the first call, because every call below overwrites ctx.R14 with
                // its own return address. Bit 0 only marks Thumb state, so it is cleared here to
                // compare equal to the masked popped PC at the end.
                uint returnAddress = ctx.R14 & ~1u;
                // When a suspended call chain is being restored, control skips the prologue and
                // jumps straight to a label. Most addresses are call return addresses with bit 0
                // clear, the same values given to PushActiveCall and TryResumeAt; a few are block
                // starts such as L1 and L9. Adding or moving a call needs a matching entry here.
                if (Recomp.HasPendingResume) {
                    // Every value tested here is an address inside the routine with bit 0 clear,
                    // tried in ascending order until one matches. 34295812 is the return address
                    // of the FUN_020CF308 call, 12 bytes past the entry: four halfwords before the
                    // 34295808 line and two after it. returnAddress is read from ctx.R14 before
                    // this block, on resumed entries too, so the epilogue compares against R14 as
                    // it stood at re-entry. Resuming at any label skips the push, so SP and the
                    // saved words must still be those of the suspended run.
                    if (Recomp.TakePendingResume(34295812u)) goto L0;
                    // 34295910 is the first case, L1, which begins right after the jump table: 41
                    // entries of 2 bytes starting at 34295828 fill 82 bytes and end at 34295909. A
                    // resume here reruns the whole L1 case from its subtraction, so R4 must still
                    // be 0 at re-entry for the size argument to come out as 4294967272.
                    if (Recomp.TakePendingResume(34295910u)) goto L1;
                    if (Recomp.TakePendingResume(34295918u)) goto L2;
                    // A Thumb BL is two halfwords, so each call's return address is the BL's own
                    // address plus 4. 34295918 follows the FUN_02026998 BL at 34295914, and
                    // 34295924 follows the FUN_02026E04 BL at 34295920, three halfwords later.
                    if (Recomp.TakePendingResume(34295924u)) goto L3;
                    if (Recomp.TakePendingResume(34295942u)) goto L4;
                    if (Recomp.TakePendingResume(34295952u)) goto L5;
                    if (Recomp.TakePendingResume(34295960u)) goto L6;
                    if (Recomp.TakePendingResume(34295966u)) goto L7;
                    if (Recomp.TakePendingResume(34295984u)) goto L8;
                    // 34295986 is L9, which no call returns to. It is the target of the branch
                    // taken when the second block from FUN_02026998 is 0, and it also appears in
                    // the epilogue switch. Resuming here writes R5 to offset 16 of the block in
                    // R4, so both registers have to hold the L1 case's values.
                    if (Recomp.TakePendingResume(34295986u)) goto L9;
                    // 34295994 is both the return address of the FUN_020261A8 call and the address
                    // of L10, the branch that the bound check and the L1 null test also target.
                    // One entry serves both roles because the label sits directly after the BL.
                    if (Recomp.TakePendingResume(34295994u)) goto L10;
                    // 34295996 is L11, the second case, 166 bytes past the dispatch base 34295830.
                    // Every case start that is also a table target appears here as well as in the
                    // dispatch switch and the epilogue switch.
                    if (Recomp.TakePendingResume(34295996u)) goto L11;
                    // 34296004 and 34296010 are the FUN_02026998 and FUN_02026E04 returns of the
                    // L11 case. They are six bytes apart because only the move of R0 into R4 and
                    // the next BL lie between them.
                    if (Recomp.TakePendingResume(34296004u)) goto L12;
                    if (Recomp.TakePendingResume(34296010u)) goto L13;
                    if (Recomp.TakePendingResume(34296028u)) goto L14;
                    // 34296032 is L15. Case starts and call returns interleave here in ascending
                    // address order, the same order the labels have in the body.
                    if (Recomp.TakePendingResume(34296032u)) goto L15;
                    if (Recomp.TakePendingResume(34296040u)) goto L16;
                    if (Recomp.TakePendingResume(34296046u)) goto L17;
                    if (Recomp.TakePendingResume(34296064u)) goto L18;
                    if (Recomp.TakePendingResume(34296068u)) goto L19;
                    if (Recomp.TakePendingResume(34296076u)) goto L20;
                    if (Recomp.TakePendingResume(34296082u)) goto L21;
                    if (Recomp.TakePendingResume(34296100u)) goto L22;
                    if (Recomp.TakePendingResume(34296104u)) goto L23;
                    if (Recomp.TakePendingResume(34296112u)) goto L24;
                    if (Recomp.TakePendingResume(34296118u)) goto L25;
                    if (Recomp.TakePendingResume(34296136u)) goto L26;
                    if (Recomp.TakePendingResume(34296140u)) goto L27;
                    if (Recomp.TakePendingResume(34296148u)) goto L28;
                    if (Recomp.TakePendingResume(34296154u)) goto L29;
                    // 34296166 is L30, the shared null exit for the L11 to L27 cases, and 34296168
                    // is L31 just after it. L30 is one halfword, so the continuation of the L27
                    // case begins 2 bytes later.
                    if (Recomp.TakePendingResume(34296166u)) goto L30;
                    if (Recomp.TakePendingResume(34296168u)) goto L31;
                    if (Recomp.TakePendingResume(34296174u)) goto L32;
                    if (Recomp.TakePendingResume(34296178u)) goto L33;
                    // Each single-block case contributes its start, which is also a table target,
                    // and the returns of FUN_02026998, FUN_02026E04 and FUN_020CF364 in address
                    // order. Cases with a local null exit also add that exit and the label after
                    // it. 34296186 and 34296192 here are the first two returns of the L33 case.
                    if (Recomp.TakePendingResume(34296186u)) goto L34;
                    if (Recomp.TakePendingResume(34296192u)) goto L35;
                    if (Recomp.TakePendingResume(34296210u)) goto L36;
                    if (Recomp.TakePendingResume(34296214u)) goto L37;
                    if (Recomp.TakePendingResume(34296222u)) goto L38;
                    if (Recomp.TakePendingResume(34296228u)) goto L39;
                    if (Recomp.TakePendingResume(34296246u)) goto L40;
                    if (Recomp.TakePendingResume(34296250u)) goto L41;
                    if (Recomp.TakePendingResume(34296258u)) goto L42;
                    if (Recomp.TakePendingResume(34296264u)) goto L43;
                    if (Recomp.TakePendingResume(34296282u)) goto L44;
                    if (Recomp.TakePendingResume(34296286u)) goto L45;
                    if (Recomp.TakePendingResume(34296294u)) goto L46;
                    if (Recomp.TakePendingResume(34296300u)) goto L47;
                    if (Recomp.TakePendingResume(34296318u)) goto L48;
                    if (Recomp.TakePendingResume(34296322u)) goto L49;
                    if (Recomp.TakePendingResume(34296330u)) goto L50;
                    if (Recomp.TakePendingResume(34296336u)) goto L51;
                    if (Recomp.TakePendingResume(34296354u)) goto L52;
                    if (Recomp.TakePendingResume(34296358u)) goto L53;
                    if (Recomp.TakePendingResume(34296366u)) goto L54;
                    if (Recomp.TakePendingResume(34296372u)) goto L55;
                    // 34296390 is the FUN_020CF364 return in the L53 case, where the block is held
                    // in R5 rather than R4.
                    if (Recomp.TakePendingResume(34296390u)) goto L56;
                    // 34296396 is L57, the join point for the L53 and L129 cases. It is two
                    // halfwords, a move of R5 into R4 and a branch, so L58 begins at 34296400.
                    if (Recomp.TakePendingResume(34296396u)) goto L57;
                    if (Recomp.TakePendingResume(34296400u)) goto L58;
                    if (Recomp.TakePendingResume(34296408u)) goto L59;
                    if (Recomp.TakePendingResume(34296414u)) goto L60;
                    // 34296426 is L61, the null exit for the cases from L33 on. 34296428 is L62,
                    // where the L58 case continues when its block is non-zero.
                    if (Recomp.TakePendingResume(34296426u)) goto L61;
                    if (Recomp.TakePendingResume(34296428u)) goto L62;
                    if (Recomp.TakePendingResume(34296434u)) goto L63;
                    if (Recomp.TakePendingResume(34296438u)) goto L64;
                    if (Recomp.TakePendingResume(34296446u)) goto L65;
                    if (Recomp.TakePendingResume(34296452u)) goto L66;
                    if (Recomp.TakePendingResume(34296470u)) goto L67;
                    if (Recomp.TakePendingResume(34296474u)) goto L68;
                    if (Recomp.TakePendingResume(34296482u)) goto L69;
                    if (Recomp.TakePendingResume(34296488u)) goto L70;
                    if (Recomp.TakePendingResume(34296506u)) goto L71;
                    // 34296510 is L72, one of the single-block cases from L64 to L92, whose null
                    // tests all lead to L95.
                    if (Recomp.TakePendingResume(34296510u)) goto L72;
                    if (Recomp.TakePendingResume(34296518u)) goto L73;
                    if (Recomp.TakePendingResume(34296524u)) goto L74;
                    if (Recomp.TakePendingResume(34296542u)) goto L75;
                    if (Recomp.TakePendingResume(34296546u)) goto L76;
                    if (Recomp.TakePendingResume(34296554u)) goto L77;
                    if (Recomp.TakePendingResume(34296560u)) goto L78;
                    if (Recomp.TakePendingResume(34296578u)) goto L79;
                    if (Recomp.TakePendingResume(34296582u)) goto L80;
                    if (Recomp.TakePendingResume(34296590u)) goto L81;
                    if (Recomp.TakePendingResume(34296596u)) goto L82;
                    if (Recomp.TakePendingResume(34296614u)) goto L83;
                    if (Recomp.TakePendingResume(34296618u)) goto L84;
                    // 34296624 is the first return in the L84 case: its start at 34296618, plus
                    // the two-byte literal load, plus the four-byte BL.
                    if (Recomp.TakePendingResume(34296624u)) goto L85;
                    if (Recomp.TakePendingResume(34296630u)) goto L86;
                    if (Recomp.TakePendingResume(34296650u)) goto L87;
                    if (Recomp.TakePendingResume(34296654u)) goto L88;
                    if (Recomp.TakePendingResume(34296660u)) goto L89;
                    if (Recomp.TakePendingResume(34296666u)) goto L90;
                    if (Recomp.TakePendingResume(34296686u)) goto L91;
                    if (Recomp.TakePendingResume(34296690u)) goto L92;
                    if (Recomp.TakePendingResume(34296696u)) goto L93;
                    if (Recomp.TakePendingResume(34296702u)) goto L94;
                    // 34296716 is L95 and 34296718 is L96, the third null exit and the label after
                    // it, used by the cases from L64 to L92.
                    if (Recomp.TakePendingResume(34296716u)) goto L95;
                    if (Recomp.TakePendingResume(34296718u)) goto L96;
                    if (Recomp.TakePendingResume(34296724u)) goto L97;
                    // 34296728 and 34296828 are 100 bytes apart. L98 holds the literal load and a
                    // branch at 34296728 and 34296730, the pool fills 34296732 to 34296827, and
                    // L99 resumes at the BL just past it.
                    if (Recomp.TakePendingResume(34296728u)) goto L98;
                    if (Recomp.TakePendingResume(34296828u)) goto L99;
                    if (Recomp.TakePendingResume(34296832u)) goto L100;
                    if (Recomp.TakePendingResume(34296838u)) goto L101;
                    // 34296858 is the FUN_020CF364 return of the L98 case. That case and every
                    // case after it read their offset-0 words from the second pool, which begins
                    // at 34297388 past the epilogue.
                    if (Recomp.TakePendingResume(34296858u)) goto L102;
                    if (Recomp.TakePendingResume(34296862u)) goto L103;
                    if (Recomp.TakePendingResume(34296868u)) goto L104;
                    if (Recomp.TakePendingResume(34296874u)) goto L105;
                    if (Recomp.TakePendingResume(34296894u)) goto L106;
                    if (Recomp.TakePendingResume(34296898u)) goto L107;
                    if (Recomp.TakePendingResume(34296904u)) goto L108;
                    if (Recomp.TakePendingResume(34296910u)) goto L109;
                    if (Recomp.TakePendingResume(34296930u)) goto L110;
                    if (Recomp.TakePendingResume(34296934u)) goto L111;
                    if (Recomp.TakePendingResume(34296940u)) goto L112;
                    if (Recomp.TakePendingResume(34296946u)) goto L113;
                    if (Recomp.TakePendingResume(34296966u)) goto L114;
                    if (Recomp.TakePendingResume(34296970u)) goto L115;
                    if (Recomp.TakePendingResume(34296976u)) goto L116;
                    if (Recomp.TakePendingResume(34296982u)) goto L117;
                    if (Recomp.TakePendingResume(34297002u)) goto L118;
                    if (Recomp.TakePendingResume(34297006u)) goto L119;
                    if (Recomp.TakePendingResume(34297012u)) goto L120;
                    if (Recomp.TakePendingResume(34297018u)) goto L121;
                    if (Recomp.TakePendingResume(34297038u)) goto L122;
                    if (Recomp.TakePendingResume(34297042u)) goto L123;
                    if (Recomp.TakePendingResume(34297050u)) goto L124;
                    if (Recomp.TakePendingResume(34297056u)) goto L125;
                    // 34297068 is L126 and 34297070 is L127, the fourth pair of null exit and
                    // continuation labels, used by the cases from L98 to L123.
                    if (Recomp.TakePendingResume(34297068u)) goto L126;
                    if (Recomp.TakePendingResume(34297070u)) goto L127;
                    if (Recomp.TakePendingResume(34297076u)) goto L128;
                    if (Recomp.TakePendingResume(34297080u)) goto L129;
                    if (Recomp.TakePendingResume(34297088u)) goto L130;
                    if (Recomp.TakePendingResume(34297094u)) goto L131;
                    if (Recomp.TakePendingResume(34297112u)) goto L132;
                    // 34297118 is L133, the backward branch to L57 in the L129 case. It is reached
                    // after the two stores, and directly when that case's block is 0.
                    if (Recomp.TakePendingResume(34297118u)) goto L133;
                    if (Recomp.TakePendingResume(34297120u)) goto L134;
                    if (Recomp.TakePendingResume(34297128u)) goto L135;
                    if (Recomp.TakePendingResume(34297134u)) goto L136;
                    // 34297152 is the FUN_020CF364 return of the L134 case. From L134 on, the null
                    // tests branch straight to L163, so these cases have no local exit label among
                    // the resume points.
                    if (Recomp.TakePendingResume(34297152u)) goto L137;
                    if (Recomp.TakePendingResume(34297156u)) goto L138;
                    if (Recomp.TakePendingResume(34297164u)) goto L139;
                    if (Recomp.TakePendingResume(34297170u)) goto L140;
                    if (Recomp.TakePendingResume(34297188u)) goto L141;
                    if (Recomp.TakePendingResume(34297192u)) goto L142;
                    if (Recomp.TakePendingResume(34297200u)) goto L143;
                    if (Recomp.TakePendingResume(34297206u)) goto L144;
                    if (Recomp.TakePendingResume(34297224u)) goto L145;
                    if (Recomp.TakePendingResume(34297228u)) goto L146;
                    if (Recomp.TakePendingResume(34297236u)) goto L147;
                    if (Recomp.TakePendingResume(34297242u)) goto L148;
                    if (Recomp.TakePendingResume(34297260u)) goto L149;
                    if (Recomp.TakePendingResume(34297264u)) goto L150;
                    if (Recomp.TakePendingResume(34297272u)) goto L151;
                    if (Recomp.TakePendingResume(34297278u)) goto L152;
                    if (Recomp.TakePendingResume(34297296u)) goto L153;
                    if (Recomp.TakePendingResume(34297300u)) goto L154;
                    if (Recomp.TakePendingResume(34297308u)) goto L155;
                    if (Recomp.TakePendingResume(34297314u)) goto L156;
                    if (Recomp.TakePendingResume(34297332u)) goto L157;
                    if (Recomp.TakePendingResume(34297336u)) goto L158;
                    if (Recomp.TakePendingResume(34297344u)) goto L159;
                    if (Recomp.TakePendingResume(34297350u)) goto L160;
                    // 34297368 is the last call return in the body, from FUN_020CF364 in the L158
                    // case. L161 starts there with the literal load of that case's word.
                    if (Recomp.TakePendingResume(34297368u)) goto L161;
                    if (Recomp.TakePendingResume(34297370u)) goto L162;
                    // 34297370 is L162, a single halfword store, and 34297372 is L163, which is
                    // both a resume point and a table target.
                    if (Recomp.TakePendingResume(34297372u)) goto L163;
                    // 34297384 is both the return address of the FUN_020CF354 call and L164
                    // itself, so resuming there goes straight to the epilogue with R4 already
                    // holding the block or 0.
                    if (Recomp.TakePendingResume(34297384u)) goto L164;
                }
                // Fetch cost is charged per 32-byte-aligned base. The entry at 34295800 has 4
                // Thumb instructions before the 34295808 boundary and 2 after, hence two calls.
                // The same split appears wherever a run crosses a boundary below.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295776u, 4, true) + CPUTiming.FetchCycles(34295808u, 2, true);
                // NoteBlock receives the block's own address: 34295800 here and 34296396 at L57.
                // The HandleEvents call beside each one gets the same value.
                Recomp.NoteBlock(ctx, 34295800u);
                // Pending scheduler events are polled here and at L57. Elsewhere in this routine
                // cycles accumulate without a check.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    // The check compares two counters, so the handler runs whenever the cycles
                    // charged so far have reached NextEvent, however far past it they are. The six
                    // entry fetches are already counted when the comparison is made.
                    Recomp.HandleEvents(ctx, 34295800u);
                }
                // Emulates push {r3-r7, lr}: six words from SP - 24 upward, lowest register at the
                // lowest address. The pop at L164 reads the same offsets, so the two lists must
                // stay in step. Six words make a 24-byte frame, a multiple of 8.
                uint varB = ctx.R13;
                // varC is the new stack top, 24 bytes below the caller's SP. Example: with SP at
                // 35000000 the six words land at 34999976 through 34999996, R3 lowest and LR
                // highest.
                uint varC = varB - 24u;
                // R3 is not otherwise read or written in this routine. It fills the lowest slot
                // and is reloaded by the pop, which gives the frame its sixth word.
                NTRModern.ARM9.Memory.Write32(varC, ctx.R3);
                NTRModern.ARM9.Memory.Write32(varC + 4u, ctx.R4);
                NTRModern.ARM9.Memory.Write32(varC + 8u, ctx.R5);
                NTRModern.ARM9.Memory.Write32(varC + 12u, ctx.R6);
                NTRModern.ARM9.Memory.Write32(varC + 16u, ctx.R7);
                // The LR slot at varC + 20 is the word the epilogue loads into varNi and branches
                // to. Any write to that stack word before L164 changes where the routine goes when
                // it ends.
                NTRModern.ARM9.Memory.Write32(varC + 20u, ctx.R14);
                // SequentialSaving is subtracted for the six-word store burst here and again for
                // the six-word load at L164. The third argument is true here and false there.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(varC, 6, true);
                // Every exit below pops from this SP, so nothing may move SP between here and
                // L164.
                ctx.R13 = varB - 24u;
                // R6 keeps the index for the whole routine. R4 to R7 are callee-saved under the
                // ARM calling convention, so it survives every call and is passed again to
                // FUN_020CF354 at L163.
                ctx.R6 = ctx.R1;
                // varD copies the index from R6 to feed the flag-setting move that puts it into
                // R0.
                uint varD = ctx.R6;
                // The index is also the only argument to FUN_020CF308. R0 is overwritten at L0, so
                // that call's result is not used. The add of 0 is a flag-setting move, leaving C
                // and V clear.
                uint varE = 0u;
                uint varF = varD + varE;
                // C uses the usual unsigned carry test for an add: the 32-bit sum wrapped if it
                // ended below an operand. Every move-with-flags below computes C this same way.
                ctx.C = varF < varD;
                // V is the signed-overflow test. It is set only when both operands share a sign
                // bit that the result lacks, and the same expression recurs for each flag-setting
                // add below.
                ctx.V = ((int)((varD ^ varF) & (varE ^ varF)) < 0);
                ctx.R0 = varF;
                // This is movs r4, #0, which leaves N clear and Z set. R4 must still be 0 when a
                // case starts, because most cases form their allocation argument as R4 minus the
                // block size. A non-zero R4 here would shift every size.
                uint varG = 0u;
                // N comes from bit 31 of 0 and Z from comparing with 0, so N is clear and Z is
                // set. C and V keep the values the add above gave them.
                ctx.N = ((int)varG) < 0;
                ctx.Z = varG == 0u;
                ctx.R4 = varG;
                // 34403080 is 0x020CF308, the callee's address. Each JumpCycles before a call
                // charges the branch to that callee's address.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403080u, true);
                // The return address is 34295812 with bit 0 set, so the callee returns into Thumb
                // state. Every call below sets R14 the same way.
                ctx.R14 = 34295813u;
                // PushActiveCall and PopActiveCall record which call is in flight so a suspension
                // can resume at 34295812. After the pop, an unwinding run either resumes here or
                // returns at once, skipping the epilogue and leaving SP lowered by 24. Every call
                // below follows this pattern, with its own return address used in all three
                // places.
                Recomp.PushActiveCall(34295812u);
                // FUN_020CF308 runs after the push and before the bound check. It is therefore
                // called for every index, in range or not, with R4 = 0, R6 = the index and SP
                // lowered by 24.
                Funcs.FUN_020CF308(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295812u)) return;
                // L0 is the address just past the BL, 34295812. The two halfwords charged next are
                // the bound compare and its conditional branch, at 34295812 and 34295814.
                L0: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295808u, 2, true);
                uint varH = ctx.R6;
                uint varI = 40u;
                // varJ is computed only for its flags. Index 40 gives 0, setting Z and C, so the
                // table path is taken. Index 41 gives 1, with C set and Z clear, so it exits.
                // Index 3 gives 4294967259, a borrow that clears C.
                uint varJ = varH - varI;
                ctx.Z = varJ == 0u;
                ctx.C = varH >= varI;
                // This is an unsigned compare: C set with Z clear means the index is above 40.
                // Indexes 0 to 40 go through the table. Anything larger, including negative values
                // read as unsigned, goes to L10 with R4 still 0 and returns 0, after FUN_020CF308
                // has already run.
                if (ctx.C && !ctx.Z) {
                    // 34295994 is L10, so the out-of-range path charges one branch to that label
                    // and then another from L10 to L163.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34295994u, true);
                    goto L10;
                }
                // Six halfwords from 34295816 end at the table start 34295828: the doubling, the
                // PC-relative add, the halfword load, both shifts and the final add to PC at
                // 34295826.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295808u, 6, true);
                uint varK = ctx.R6;
                uint varL = ctx.R6;
                // The index is doubled because each table entry is a halfword.
                uint varM = varK + varL;
                // Only V is recomputed for the doubling. With an index of at most 40 the sum is at
                // most 80, so V always comes out clear here.
                ctx.V = ((int)((varK ^ varM) & (varL ^ varM)) < 0);
                ctx.R0 = varM;
                // 34295822 + 6 is the table start 34295828, so the entry for index n is the
                // halfword at 34295828 + 2n. For index 5 that is 34295838.
                ctx.R0 = ctx.R0 + 34295822u;
                // Index 40's entry is the last halfword of the table, at 34295828 + 80 = 34295908,
                // two bytes below L1 at 34295910.
                ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
                // The lsl 16 / asr 16 pair sign-extends the halfword, so table offsets may be
                // negative. ctx.R0 has just been shifted left by 16, so its bit 15 is always 0 and
                // the C flag set from it is always clear.
                ctx.R0 = ctx.R0 << 16;
                // Example: a stored halfword of 80 gives 80, while 65520 would come back as
                // 4294967280, that is -16. Every offset matched in the switch below is positive
                // and even.
                uint varN = ((uint)(((int)ctx.R0) >> 16));
                ctx.N = ((int)varN < 0);
                ctx.Z = varN == 0u;
                ctx.C = (ctx.R0 & 32768u) != 0;
                ctx.R0 = varN;
                // 34295830 is the dispatch instruction's own address, 34295826, plus 4, which is
                // the value PC reads as in Thumb state. The target is that base plus the signed
                // table offset, and bit 0 is masked off before matching.
                uint varO = 34295830u + ctx.R0;
                // The branch is charged to the computed target before the match, so a target that
                // ends in the throw has still added its cycles.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(varO, true);
                // Only 37 targets are listed for 41 table entries, so at least four indexes either
                // share a case or reach the throw. One listed target is L163 itself: an index
                // routed there allocates nothing and returns 0. An unlisted target throws with
                // this routine's name and the dispatch address.
                switch (varO & ~1u) {
                    // Each case label stands for the address in its case value. Moving code inside
                    // a case changes that address, and with it the matching entries in the resume
                    // list and the epilogue switch.
                    case 34295910u: goto L1;
                    case 34295996u: goto L11;
                    case 34296032u: goto L15;
                    case 34296068u: goto L19;
                    case 34296104u: goto L23;
                    case 34296140u: goto L27;
                    case 34296178u: goto L33;
                    case 34296214u: goto L37;
                    case 34296250u: goto L41;
                    case 34296286u: goto L45;
                    case 34296322u: goto L49;
                    case 34296358u: goto L53;
                    case 34296400u: goto L58;
                    case 34296438u: goto L64;
                    case 34296474u: goto L68;
                    case 34296510u: goto L72;
                    case 34296546u: goto L76;
                    case 34296582u: goto L80;
                    case 34296618u: goto L84;
                    case 34296654u: goto L88;
                    case 34296690u: goto L92;
                    case 34296728u: goto L98;
                    case 34296862u: goto L103;
                    case 34296898u: goto L107;
                    case 34296934u: goto L111;
                    case 34296970u: goto L115;
                    case 34297006u: goto L119;
                    case 34297042u: goto L123;
                    case 34297080u: goto L129;
                    case 34297120u: goto L134;
                    case 34297156u: goto L138;
                    case 34297192u: goto L142;
                    case 34297228u: goto L146;
                    case 34297264u: goto L150;
                    case 34297300u: goto L154;
                    case 34297336u: goto L158;
                    case 34297372u: goto L163;
                    // SwitchError is given the routine name, 34295826 (the address of the add to
                    // PC) and the computed target. The throw happens with the frame still pushed
                    // and SP still lowered by 24.
                    default: throw Recomp.SwitchError("FUN_020B4FF8", 34295826u, varO);
                }
                // Case with a 24-byte block and a second 28-byte block. R4 is 0 here, so R4 - 24 =
                // 4294967272, the 32-bit negation of the 24 written into the header below. Every
                // case pairs the argument to FUN_02026998 with the header size this way (0 - size,
                // then size), so change both together.
                L1: ;
                // Four halfwords from 34295910, namely the subtraction, the move to R0 and the
                // two-halfword BL, reach the return address 34295918.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295904u, 4, true);
                // R4 is reused here. It carries the negated size into R0 and is overwritten with
                // the returned block at L2, so no register holds the size after the call; the 24
                // below is written from an immediate.
                ctx.R4 = ctx.R4 - 24u;
                uint varP = ctx.R4;
                uint varQ = 0u;
                uint varR = varP + varQ;
                ctx.N = ((int)varR) < 0;
                ctx.Z = varR == 0u;
                ctx.C = varR < varP;
                ctx.V = ((int)((varP ^ varR) & (varQ ^ varR)) < 0);
                // With R0 = 4294967272, N is set because bit 31 is 1, and Z, C and V are clear.
                ctx.R0 = varR;
                // 33712536 is 0x02026998, the address of the FUN_02026998 called below. Every
                // FUN_02026998 call in this routine charges this same value.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                // 34295919 is 34295918 with bit 0 set. Each R14 value below is likewise its
                // PushActiveCall address plus 1.
                ctx.R14 = 34295919u;
                Recomp.PushActiveCall(34295918u);
                // FUN_02026998 takes the negated size in R0 and returns in R0. R6 keeps the index
                // across it as a callee-saved register.
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295918u)) return;
                L2: ;
                // Three halfwords from 34295918, the move into R4 and the BL, end at 34295924, the
                // FUN_02026E04 return.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295904u, 3, true);
                // R4 keeps the block returned by FUN_02026998 while R0 is left as it is, so
                // FUN_02026E04 receives the same pointer.
                uint varS = ctx.R0;
                uint varT = 0u;
                uint varU = varS + varT;
                ctx.N = ((int)varU) < 0;
                ctx.Z = varU == 0u;
                ctx.C = varU < varS;
                ctx.V = ((int)((varS ^ varU) & (varT ^ varU)) < 0);
                ctx.R4 = varU;
                // 33713668 is 0x02026E04, the callee's address, charged before each of its calls.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34295925u;
                Recomp.PushActiveCall(34295924u);
                // FUN_02026E04 gets the same value that was just copied to R4, so it is called
                // even when FUN_02026998 returned 0. The header goes to the address it returns in
                // either case.
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295924u)) return;
                L3: ;
                // Six halfwords from 34295924 end exactly on the 34295936 line boundary: two
                // moves, two stores, the compare and the conditional branch.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295904u, 6, true);
                // The header goes at the address FUN_02026E04 returned: word 0 is the size (24),
                // word 4 is 1. R7 keeps that 1 across the later calls, since it is callee-saved.
                // It is reused for the second header and for the 1 - 29 below.
                ctx.R1 = 24u;
                ctx.R7 = 1u;
                // The size word goes at the returned address itself and the 1 goes four bytes
                // above it.
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R7);
                // The null test comes after the header stores, so the header is written whatever
                // FUN_02026998 returned. A 0 block goes to L10 and reaches L163 with R4 = 0, which
                // means no attach and a return value of 0.
                uint varV = ctx.R4;
                ctx.Z = varV == 0u;
                if (ctx.Z) {
                    // The taken branch charges a jump to L10 at 34295994. Falling through charges
                    // three fetches on the 34295936 line instead.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34295994u, true);
                    goto L10;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295936u, 3, true);
                // FUN_020CF364 receives the object in R0. The offset-0 word is stored only after
                // it returns, so any value that call leaves at offset 0 is replaced. Moving the
                // store before the call would change what stays there.
                uint varW = ctx.R4;
                uint varX = 0u;
                uint varY = varW + varX;
                ctx.N = ((int)varY) < 0;
                ctx.Z = varY == 0u;
                ctx.C = varY < varW;
                ctx.V = ((int)((varW ^ varY) & (varX ^ varY)) < 0);
                ctx.R0 = varY;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34295943u;
                Recomp.PushActiveCall(34295942u);
                // 34403172 is 0x020CF364. FUN_020CF364 is called once per case on the first block,
                // after the header stores and before the offset-0 store.
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295942u)) return;
                L4: ;
                // Five halfwords from 34295942 reach 34295952: the literal load, the store to
                // offset 0, the second literal load and the BL.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295936u, 5, true);
                // This charges the literal-pool read at 34296732, whose word is inlined as
                // 34652492. Keep the charge if the constant changes; every other ReadWordCycles
                // below works the same way.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296732u);
                ctx.R0 = 34652492u;
                // The word goes to offset 0 of the block held in R4, not to the header address
                // that FUN_02026E04 returned.
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                // 34296736 is the next pool word and holds 35216216. L9 charges the same slot
                // again because R0 has been overwritten in between.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296736u);
                // FUN_02026178 and FUN_020261A8 both receive 35216216 and enclose the second
                // allocation and the store at offset 16. The null and non-null paths of that
                // allocation both reach FUN_020261A8.
                ctx.R0 = 35216216u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33710456u, true);
                ctx.R14 = 34295953u;
                Recomp.PushActiveCall(34295952u);
                // 33710456 is 0x02026178. Whatever it returns in R0 is replaced right after by the
                // copy from R7.
                Funcs.FUN_02026178(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295952u)) return;
                L5: ;
                // Four halfwords from 34295952, a move, a subtract and the BL, reach 34295960.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295936u, 4, true);
                // R7 is 1 here, so R0 becomes 1 - 29 = 4294967268, the negation of the 28 stored
                // as the second block's header size.
                ctx.R0 = ctx.R7;
                uint varZ = ctx.R0;
                uint varAa = 29u;
                uint varAb = varZ - varAa;
                ctx.N = ((int)varAb) < 0;
                ctx.Z = varAb == 0u;
                // 1 is below 29, so the subtract borrows: C is clear and N is set. V is (1 ^ 29) &
                // (1 ^ 4294967268) = 4, a positive value, so V is clear.
                ctx.C = varZ >= varAa;
                ctx.V = ((int)((varZ ^ varAa) & (varZ ^ varAb)) < 0);
                ctx.R0 = varAb;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34295961u;
                Recomp.PushActiveCall(34295960u);
                // This second FUN_02026998 call has its own return address, 34295960, so a resume
                // can tell it apart from the first call at 34295918.
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295960u)) return;
                L6: ;
                // Three halfwords from 34295960 reach 34295966, the FUN_02026E04 return for the
                // second block.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295936u, 3, true);
                uint varAc = ctx.R0;
                uint varAd = 0u;
                uint varAe = varAc + varAd;
                ctx.N = ((int)varAe) < 0;
                ctx.Z = varAe == 0u;
                ctx.C = varAe < varAc;
                ctx.V = ((int)((varAc ^ varAe) & (varAd ^ varAe)) < 0);
                // R5 takes the second block while R4 still holds the first. Both are callee-saved,
                // so they survive FUN_02026E04 and the later calls.
                ctx.R5 = varAe;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34295967u;
                Recomp.PushActiveCall(34295966u);
                // FUN_02026E04 is called on the second block just as on the first, including when
                // that block is 0.
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295966u)) return;
                L7: ;
                // One halfword, the move of 28 into R1 at 34295966, ends the 34295936 line. Four
                // more on the 34295968 line cover both stores, the compare and the branch.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295936u, 1, true) + CPUTiming.FetchCycles(34295968u, 4, true);
                ctx.R1 = 28u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R7);
                // If the second block is 0, R5 is already 0 and goes straight to L9. There 0 is
                // stored at offset 16 without calling FUN_020D0560.
                uint varAf = ctx.R5;
                uint varAg = 0u;
                // This is a full compare with 0 rather than the Z-only tests used elsewhere.
                // Subtracting 0 never borrows, so C is set and V is clear for any R5.
                uint varAh = varAf - varAg;
                ctx.N = ((int)varAh) < 0;
                ctx.Z = varAh == 0u;
                ctx.C = varAf >= varAg;
                ctx.V = ((int)((varAf ^ varAg) & (varAf ^ varAh)) < 0);
                if (ctx.Z) {
                    // 34295986 is L9, so this branch skips the FUN_020D0560 call and the move into
                    // R5, leaving R5 at 0.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34295986u, true);
                    goto L9;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295968u, 4, true);
                // 34296740 is the pool word that supplies 34540484 for R1.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296740u);
                // FUN_020D0560 gets the second block in R0 and 34540484 in R1. Its R0 result, not
                // the block itself, is what L9 stores at offset 16 of the first object.
                ctx.R1 = 34540484u;
                uint varAi = ctx.R5;
                uint varAj = 0u;
                uint varAk = varAi + varAj;
                ctx.N = ((int)varAk) < 0;
                ctx.Z = varAk == 0u;
                ctx.C = varAk < varAi;
                ctx.V = ((int)((varAi ^ varAk) & (varAj ^ varAk)) < 0);
                // R0 gets the second block after R1 is loaded, so both arguments are in place at
                // the BL.
                ctx.R0 = varAk;
                // 34407776 is 0x020D0560, the callee's address.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34407776u, true);
                ctx.R14 = 34295985u;
                Recomp.PushActiveCall(34295984u);
                // FUN_020D0560 returns in R0. That value replaces the second block in R5 and is
                // what L9 writes at offset 16.
                Funcs.FUN_020D0560(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295984u)) return;
                L8: ;
                // One halfword, the move of R0 into R5, takes the run from 34295984 to 34295986,
                // where L9 starts.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295968u, 1, true);
                uint varAl = ctx.R0;
                uint varAm = 0u;
                uint varAn = varAl + varAm;
                ctx.N = ((int)varAn) < 0;
                ctx.Z = varAn == 0u;
                ctx.C = varAn < varAl;
                ctx.V = ((int)((varAl ^ varAn) & (varAm ^ varAn)) < 0);
                ctx.R5 = varAn;
                // L9 is reached in two ways: by falling out of L8 with R5 holding FUN_020D0560's
                // result, and by the branch from L7 with R5 = 0.
                L9: ;
                // Four halfwords from 34295986, the literal load, the store and the BL, end at
                // 34295994.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295968u, 4, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296736u);
                // R0 has to be reloaded because the calls since L5 replaced it. The same pool word
                // 34296736 supplies the value both times, which the two ReadWordCycles charges
                // reflect.
                ctx.R0 = 35216216u;
                // Offset 16 of the first object receives either FUN_020D0560's result or 0 when
                // the second allocation returned 0.
                NTRModern.ARM9.Memory.Write32(ctx.R4 + 16u, ctx.R5);
                // 33710504 is 0x020261A8.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33710504u, true);
                ctx.R14 = 34295995u;
                Recomp.PushActiveCall(34295994u);
                // Whatever FUN_020261A8 leaves in R0 does not reach the return value: L163 tests
                // R4, and L164 copies R4 into R0.
                Funcs.FUN_020261A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34295994u)) return;
                // Shared exit for three routes: the end of the L1 case, its null test, and indexes
                // above 40. R4 holds the object or 0, and L163 decides on the attach.
                L10: ;
                // The single halfword is the unconditional branch at 34295994. Its target 34297372
                // is charged before the goto.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295968u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                // 20-byte case: R4 - 20 = 4294967276, header 20 and 1, and 34652192 stored at
                // offset 0 via L162. A 0 block leaves through L30.
                L11: ;
                // Two halfwords from 34295996 finish the 34295968 line and two more start the
                // 34296000 line. Together they end at 34296004, this case's first return address.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34295968u, 2, true) + CPUTiming.FetchCycles(34296000u, 2, true);
                // The table offset for this case is 166: 34295830 + 166 = 34295996. 0 - 20 wraps
                // to 4294967276, the value FUN_02026998 receives.
                ctx.R4 = ctx.R4 - 20u;
                uint varAo = ctx.R4;
                uint varAp = 0u;
                uint varAq = varAo + varAp;
                ctx.N = ((int)varAq) < 0;
                ctx.Z = varAq == 0u;
                ctx.C = varAq < varAo;
                ctx.V = ((int)((varAo ^ varAq) & (varAp ^ varAq)) < 0);
                ctx.R0 = varAq;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296005u;
                Recomp.PushActiveCall(34296004u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296004u)) return;
                L12: ;
                // Three halfwords from 34296004, the move into R4 and the BL, end at 34296010, the
                // FUN_02026E04 return.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296000u, 3, true);
                uint varAr = ctx.R0;
                uint varAs = 0u;
                uint varAt = varAr + varAs;
                ctx.N = ((int)varAt) < 0;
                ctx.Z = varAt == 0u;
                ctx.C = varAt < varAr;
                ctx.V = ((int)((varAr ^ varAt) & (varAs ^ varAt)) < 0);
                ctx.R4 = varAt;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296011u;
                Recomp.PushActiveCall(34296010u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296010u)) return;
                L13: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296000u, 6, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                // Unlike L1, this case loads 1 into R1 for the second header word. R7 is never
                // written on this path, and the pop puts back the value saved at entry.
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varAu = ctx.R4;
                ctx.Z = varAu == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296166u, true);
                    goto L30;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296000u, 3, true);
                uint varAv = ctx.R4;
                uint varAw = 0u;
                uint varAx = varAv + varAw;
                ctx.N = ((int)varAx) < 0;
                ctx.Z = varAx == 0u;
                ctx.C = varAx < varAv;
                ctx.V = ((int)((varAv ^ varAx) & (varAw ^ varAx)) < 0);
                ctx.R0 = varAx;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296029u;
                Recomp.PushActiveCall(34296028u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296028u)) return;
                L14: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296000u, 2, true);
                // 34296744 is the pool word after the 34540484 slot and holds this case's offset-0
                // word.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296744u);
                ctx.R0 = 34652192u;
                // 34297370 is L162. The word travels there in R0 and the block in R4.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 20-byte case: argument 4294967276, header 20, offset-0 word 34652072. A 0 block
                // leaves through L30.
                L15: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296032u, 4, true);
                // The table offset 202 puts this case at 34296032, 36 bytes after L11. Each of
                // these cases takes 18 halfwords, as the fetch counts 4, 3, 6, 3 and 2 add up to.
                ctx.R4 = ctx.R4 - 20u;
                uint varAy = ctx.R4;
                uint varAz = 0u;
                uint varBa = varAy + varAz;
                ctx.N = ((int)varBa) < 0;
                ctx.Z = varBa == 0u;
                ctx.C = varBa < varAy;
                ctx.V = ((int)((varAy ^ varBa) & (varAz ^ varBa)) < 0);
                ctx.R0 = varBa;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296041u;
                Recomp.PushActiveCall(34296040u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296040u)) return;
                L16: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296032u, 3, true);
                uint varBb = ctx.R0;
                uint varBc = 0u;
                uint varBd = varBb + varBc;
                ctx.N = ((int)varBd) < 0;
                ctx.Z = varBd == 0u;
                ctx.C = varBd < varBb;
                ctx.V = ((int)((varBb ^ varBd) & (varBc ^ varBd)) < 0);
                ctx.R4 = varBd;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296047u;
                Recomp.PushActiveCall(34296046u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296046u)) return;
                L17: ;
                // Six halfwords from 34296046 reach 34296058. The three charged after the null
                // test end at 34296064, which is why L18 charges from the 34296064 line.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296032u, 6, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varBe = ctx.R4;
                ctx.Z = varBe == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296166u, true);
                    goto L30;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296032u, 3, true);
                uint varBf = ctx.R4;
                uint varBg = 0u;
                uint varBh = varBf + varBg;
                ctx.N = ((int)varBh) < 0;
                ctx.Z = varBh == 0u;
                ctx.C = varBh < varBf;
                ctx.V = ((int)((varBf ^ varBh) & (varBg ^ varBh)) < 0);
                ctx.R0 = varBh;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296065u;
                Recomp.PushActiveCall(34296064u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296064u)) return;
                L18: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296064u, 2, true);
                // 34296748, four bytes past L14's slot, holds this case's word. Each case from L14
                // to L97 reads the next slot in turn, apart from 34296812, which holds the shared
                // 4294967036 argument.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296748u);
                ctx.R0 = 34652072u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 0 - 16 = 4294967280, header 16, offset-0 word 34651832. A
                // 0 block leaves through L30.
                L19: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296064u, 4, true);
                // Offset 238 from the dispatch base. 0 - 16 wraps to 4294967280.
                ctx.R4 = ctx.R4 - 16u;
                uint varBi = ctx.R4;
                uint varBj = 0u;
                uint varBk = varBi + varBj;
                ctx.N = ((int)varBk) < 0;
                ctx.Z = varBk == 0u;
                ctx.C = varBk < varBi;
                ctx.V = ((int)((varBi ^ varBk) & (varBj ^ varBk)) < 0);
                ctx.R0 = varBk;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296077u;
                Recomp.PushActiveCall(34296076u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296076u)) return;
                L20: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296064u, 3, true);
                uint varBl = ctx.R0;
                uint varBm = 0u;
                uint varBn = varBl + varBm;
                ctx.N = ((int)varBn) < 0;
                ctx.Z = varBn == 0u;
                ctx.C = varBn < varBl;
                ctx.V = ((int)((varBl ^ varBn) & (varBm ^ varBn)) < 0);
                ctx.R4 = varBn;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296083u;
                Recomp.PushActiveCall(34296082u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296082u)) return;
                L21: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296064u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varBo = ctx.R4;
                ctx.Z = varBo == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296166u, true);
                    goto L30;
                }
                // The FUN_020CF364 setup straddles a line: the move at 34296094 ends the 34296064
                // line, and the BL fills 34296096 to 34296100.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296064u, 1, true) + CPUTiming.FetchCycles(34296096u, 2, true);
                uint varBp = ctx.R4;
                uint varBq = 0u;
                uint varBr = varBp + varBq;
                ctx.N = ((int)varBr) < 0;
                ctx.Z = varBr == 0u;
                ctx.C = varBr < varBp;
                ctx.V = ((int)((varBp ^ varBr) & (varBq ^ varBr)) < 0);
                ctx.R0 = varBr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296101u;
                Recomp.PushActiveCall(34296100u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296100u)) return;
                L22: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296096u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296752u);
                ctx.R0 = 34651832u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 12-byte case: argument 0 - 12 = 4294967284, header 12, offset-0 word 34651712. A
                // 0 block leaves through L30.
                L23: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296096u, 4, true);
                // Offset 274. This case starts 36 bytes after L19, at 34296104, and its four entry
                // halfwords end at 34296112.
                ctx.R4 = ctx.R4 - 12u;
                uint varBs = ctx.R4;
                uint varBt = 0u;
                uint varBu = varBs + varBt;
                ctx.N = ((int)varBu) < 0;
                ctx.Z = varBu == 0u;
                ctx.C = varBu < varBs;
                ctx.V = ((int)((varBs ^ varBu) & (varBt ^ varBu)) < 0);
                ctx.R0 = varBu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296113u;
                Recomp.PushActiveCall(34296112u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296112u)) return;
                L24: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296096u, 3, true);
                uint varBv = ctx.R0;
                uint varBw = 0u;
                uint varBx = varBv + varBw;
                ctx.N = ((int)varBx) < 0;
                ctx.Z = varBx == 0u;
                ctx.C = varBx < varBv;
                ctx.V = ((int)((varBv ^ varBx) & (varBw ^ varBx)) < 0);
                ctx.R4 = varBx;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296119u;
                Recomp.PushActiveCall(34296118u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296118u)) return;
                L25: ;
                // Five halfwords from 34296118 reach 34296128, and the sixth, the conditional
                // branch, opens the next line.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296096u, 5, true) + CPUTiming.FetchCycles(34296128u, 1, true);
                ctx.R1 = 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varBy = ctx.R4;
                ctx.Z = varBy == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296166u, true);
                    goto L30;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296128u, 3, true);
                uint varBz = ctx.R4;
                uint varCa = 0u;
                uint varCb = varBz + varCa;
                ctx.N = ((int)varCb) < 0;
                ctx.Z = varCb == 0u;
                ctx.C = varCb < varBz;
                ctx.V = ((int)((varBz ^ varCb) & (varCa ^ varCb)) < 0);
                ctx.R0 = varCb;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296137u;
                Recomp.PushActiveCall(34296136u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296136u)) return;
                L26: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296128u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296756u);
                ctx.R0 = 34651712u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 20-byte case with offset-0 word 34651592. On a 0 block its test falls into L30;
                // a non-zero block branches over L30 to L31.
                L27: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296128u, 4, true);
                // Offset 310. This case differs from the four before it only in the sense of its
                // null-test branch, which lets its 0 path run straight into L30.
                ctx.R4 = ctx.R4 - 20u;
                uint varCc = ctx.R4;
                uint varCd = 0u;
                uint varCe = varCc + varCd;
                ctx.N = ((int)varCe) < 0;
                ctx.Z = varCe == 0u;
                ctx.C = varCe < varCc;
                ctx.V = ((int)((varCc ^ varCe) & (varCd ^ varCe)) < 0);
                ctx.R0 = varCe;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296149u;
                Recomp.PushActiveCall(34296148u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296148u)) return;
                L28: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296128u, 3, true);
                uint varCf = ctx.R0;
                uint varCg = 0u;
                uint varCh = varCf + varCg;
                ctx.N = ((int)varCh) < 0;
                ctx.Z = varCh == 0u;
                ctx.C = varCh < varCf;
                ctx.V = ((int)((varCf ^ varCh) & (varCg ^ varCh)) < 0);
                ctx.R4 = varCh;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296155u;
                Recomp.PushActiveCall(34296154u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296154u)) return;
                L29: ;
                // Three halfwords end the 34296128 line at 34296160 and three more reach 34296166;
                // the last of them is the branch at 34296164.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296128u, 3, true) + CPUTiming.FetchCycles(34296160u, 3, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varCi = ctx.R4;
                ctx.Z = varCi == 0u;
                if (!ctx.Z) {
                    // The taken branch charges a jump to 34296168, two bytes past L30's single
                    // branch instruction.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296168u, true);
                    goto L31;
                }
                // Null exit for the cases from L11 to L27. R4 is 0, so L163 skips the attach and 0
                // is returned.
                L30: ;
                // L30 is one halfword, the branch to L163 at 34296166. The cases L11 to L23 reach
                // it by a taken branch, while L27 falls into it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296160u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                L31: ;
                // Three halfwords from 34296168, the move into R0 and the BL, end at the
                // FUN_020CF364 return 34296174.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296160u, 3, true);
                uint varCj = ctx.R4;
                uint varCk = 0u;
                uint varCl = varCj + varCk;
                ctx.N = ((int)varCl) < 0;
                ctx.Z = varCl == 0u;
                ctx.C = varCl < varCj;
                ctx.V = ((int)((varCj ^ varCl) & (varCk ^ varCl)) < 0);
                ctx.R0 = varCl;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296175u;
                Recomp.PushActiveCall(34296174u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296174u)) return;
                L32: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296160u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296760u);
                ctx.R0 = 34651592u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 12-byte case: argument 4294967284, header 12, offset-0 word 34651412. A 0 block
                // leaves through L61.
                L33: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296160u, 4, true);
                // Offset 348. The gap from L27 is 38 bytes rather than 36 because L30's branch
                // sits between the two cases.
                ctx.R4 = ctx.R4 - 12u;
                uint varCm = ctx.R4;
                uint varCn = 0u;
                uint varCo = varCm + varCn;
                ctx.N = ((int)varCo) < 0;
                ctx.Z = varCo == 0u;
                ctx.C = varCo < varCm;
                ctx.V = ((int)((varCm ^ varCo) & (varCn ^ varCo)) < 0);
                ctx.R0 = varCo;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296187u;
                Recomp.PushActiveCall(34296186u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296186u)) return;
                L34: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296160u, 3, true);
                uint varCp = ctx.R0;
                uint varCq = 0u;
                uint varCr = varCp + varCq;
                ctx.N = ((int)varCr) < 0;
                ctx.Z = varCr == 0u;
                ctx.C = varCr < varCp;
                ctx.V = ((int)((varCp ^ varCr) & (varCq ^ varCr)) < 0);
                ctx.R4 = varCr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296193u;
                Recomp.PushActiveCall(34296192u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296192u)) return;
                L35: ;
                // FUN_02026E04 returns to 34296192, the start of a line, so all six halfwords of
                // the header and test come from that one line.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296192u, 6, true);
                ctx.R1 = 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varCs = ctx.R4;
                ctx.Z = varCs == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296426u, true);
                    goto L61;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296192u, 3, true);
                uint varCt = ctx.R4;
                uint varCu = 0u;
                uint varCv = varCt + varCu;
                ctx.N = ((int)varCv) < 0;
                ctx.Z = varCv == 0u;
                ctx.C = varCv < varCt;
                ctx.V = ((int)((varCt ^ varCv) & (varCu ^ varCv)) < 0);
                ctx.R0 = varCv;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296211u;
                Recomp.PushActiveCall(34296210u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296210u)) return;
                L36: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296192u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296764u);
                ctx.R0 = 34651412u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 28-byte case: argument 0 - 28 = 4294967268, header 28, offset-0 word 34651112. A
                // 0 block leaves through L61.
                L37: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296192u, 4, true);
                // Offset 384. 0 - 28 wraps to 4294967268, the same argument L5 formed as 1 - 29
                // for the 28-byte second block of L1.
                ctx.R4 = ctx.R4 - 28u;
                uint varCw = ctx.R4;
                uint varCx = 0u;
                uint varCy = varCw + varCx;
                ctx.N = ((int)varCy) < 0;
                ctx.Z = varCy == 0u;
                ctx.C = varCy < varCw;
                ctx.V = ((int)((varCw ^ varCy) & (varCx ^ varCy)) < 0);
                ctx.R0 = varCy;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296223u;
                Recomp.PushActiveCall(34296222u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296222u)) return;
                L38: ;
                // The move into R4 is the last halfword of its line, at 34296222, and the BL to
                // FUN_02026E04 fills 34296224 to 34296228.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296192u, 1, true) + CPUTiming.FetchCycles(34296224u, 2, true);
                uint varCz = ctx.R0;
                uint varDa = 0u;
                uint varDb = varCz + varDa;
                ctx.N = ((int)varDb) < 0;
                ctx.Z = varDb == 0u;
                ctx.C = varDb < varCz;
                ctx.V = ((int)((varCz ^ varDb) & (varDa ^ varDb)) < 0);
                ctx.R4 = varDb;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296229u;
                Recomp.PushActiveCall(34296228u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296228u)) return;
                L39: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296224u, 6, true);
                ctx.R1 = 28u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varDc = ctx.R4;
                ctx.Z = varDc == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296426u, true);
                    goto L61;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296224u, 3, true);
                uint varDd = ctx.R4;
                uint varDe = 0u;
                uint varDf = varDd + varDe;
                ctx.N = ((int)varDf) < 0;
                ctx.Z = varDf == 0u;
                ctx.C = varDf < varDd;
                ctx.V = ((int)((varDd ^ varDf) & (varDe ^ varDf)) < 0);
                ctx.R0 = varDf;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296247u;
                Recomp.PushActiveCall(34296246u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296246u)) return;
                L40: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296224u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296768u);
                ctx.R0 = 34651112u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 12-byte case: argument 4294967284, header 12, offset-0 word 34650932. A 0 block
                // leaves through L61.
                L41: ;
                // These four halfwords straddle a line. The BL's first half is at 34296254 and its
                // second half at 34296256, so three fetches are charged to the old line and one to
                // the new one.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296224u, 3, true) + CPUTiming.FetchCycles(34296256u, 1, true);
                // Offset 420. 0 - 12 wraps to 4294967284.
                ctx.R4 = ctx.R4 - 12u;
                uint varDg = ctx.R4;
                uint varDh = 0u;
                uint varDi = varDg + varDh;
                ctx.N = ((int)varDi) < 0;
                ctx.Z = varDi == 0u;
                ctx.C = varDi < varDg;
                ctx.V = ((int)((varDg ^ varDi) & (varDh ^ varDi)) < 0);
                ctx.R0 = varDi;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296259u;
                Recomp.PushActiveCall(34296258u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296258u)) return;
                L42: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296256u, 3, true);
                uint varDj = ctx.R0;
                uint varDk = 0u;
                uint varDl = varDj + varDk;
                ctx.N = ((int)varDl) < 0;
                ctx.Z = varDl == 0u;
                ctx.C = varDl < varDj;
                ctx.V = ((int)((varDj ^ varDl) & (varDk ^ varDl)) < 0);
                ctx.R4 = varDl;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296265u;
                Recomp.PushActiveCall(34296264u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296264u)) return;
                L43: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296256u, 6, true);
                ctx.R1 = 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varDm = ctx.R4;
                ctx.Z = varDm == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296426u, true);
                    goto L61;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296256u, 3, true);
                uint varDn = ctx.R4;
                uint varDo = 0u;
                uint varDp = varDn + varDo;
                ctx.N = ((int)varDp) < 0;
                ctx.Z = varDp == 0u;
                ctx.C = varDp < varDn;
                ctx.V = ((int)((varDn ^ varDp) & (varDo ^ varDp)) < 0);
                ctx.R0 = varDp;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296283u;
                Recomp.PushActiveCall(34296282u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296282u)) return;
                L44: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296256u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296772u);
                ctx.R0 = 34650932u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, header 16, offset-0 word 34650632. A 0 block
                // leaves through L61.
                L45: ;
                // One halfword, the subtraction at 34296286, closes the 34296256 line. The move
                // and the BL fill 34296288 to 34296294.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296256u, 1, true) + CPUTiming.FetchCycles(34296288u, 3, true);
                // Offset 456 from the dispatch base.
                ctx.R4 = ctx.R4 - 16u;
                uint varDq = ctx.R4;
                uint varDr = 0u;
                uint varDs = varDq + varDr;
                ctx.N = ((int)varDs) < 0;
                ctx.Z = varDs == 0u;
                ctx.C = varDs < varDq;
                ctx.V = ((int)((varDq ^ varDs) & (varDr ^ varDs)) < 0);
                ctx.R0 = varDs;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296295u;
                Recomp.PushActiveCall(34296294u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296294u)) return;
                L46: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296288u, 3, true);
                uint varDt = ctx.R0;
                uint varDu = 0u;
                uint varDv = varDt + varDu;
                ctx.N = ((int)varDv) < 0;
                ctx.Z = varDv == 0u;
                ctx.C = varDv < varDt;
                ctx.V = ((int)((varDt ^ varDv) & (varDu ^ varDv)) < 0);
                ctx.R4 = varDv;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296301u;
                Recomp.PushActiveCall(34296300u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296300u)) return;
                L47: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296288u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varDw = ctx.R4;
                ctx.Z = varDw == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296426u, true);
                    goto L61;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296288u, 3, true);
                uint varDx = ctx.R4;
                uint varDy = 0u;
                uint varDz = varDx + varDy;
                ctx.N = ((int)varDz) < 0;
                ctx.Z = varDz == 0u;
                ctx.C = varDz < varDx;
                ctx.V = ((int)((varDx ^ varDz) & (varDy ^ varDz)) < 0);
                ctx.R0 = varDz;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296319u;
                Recomp.PushActiveCall(34296318u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296318u)) return;
                L48: ;
                // L48's two halfwords sit on either side of a line: the literal load at 34296318
                // and the branch at 34296320.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296288u, 1, true) + CPUTiming.FetchCycles(34296320u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296776u);
                ctx.R0 = 34650632u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, header 16, offset-0 word 34650752. A 0 block
                // leaves through L61.
                L49: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296320u, 4, true);
                // Offset 492. The case begins at 34296322, right after L48's branch.
                ctx.R4 = ctx.R4 - 16u;
                uint varEa = ctx.R4;
                uint varEb = 0u;
                uint varEc = varEa + varEb;
                ctx.N = ((int)varEc) < 0;
                ctx.Z = varEc == 0u;
                ctx.C = varEc < varEa;
                ctx.V = ((int)((varEa ^ varEc) & (varEb ^ varEc)) < 0);
                ctx.R0 = varEc;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296331u;
                Recomp.PushActiveCall(34296330u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296330u)) return;
                L50: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296320u, 3, true);
                uint varEd = ctx.R0;
                uint varEe = 0u;
                uint varEf = varEd + varEe;
                ctx.N = ((int)varEf) < 0;
                ctx.Z = varEf == 0u;
                ctx.C = varEf < varEd;
                ctx.V = ((int)((varEd ^ varEf) & (varEe ^ varEf)) < 0);
                ctx.R4 = varEf;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296337u;
                Recomp.PushActiveCall(34296336u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296336u)) return;
                L51: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296320u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varEg = ctx.R4;
                ctx.Z = varEg == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296426u, true);
                    goto L61;
                }
                // Two halfwords finish the 34296320 line and one starts the 34296352 line: the
                // move at 34296348 and the BL from 34296350 to 34296354.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296320u, 2, true) + CPUTiming.FetchCycles(34296352u, 1, true);
                uint varEh = ctx.R4;
                uint varEi = 0u;
                uint varEj = varEh + varEi;
                ctx.N = ((int)varEj) < 0;
                ctx.Z = varEj == 0u;
                ctx.C = varEj < varEh;
                ctx.V = ((int)((varEh ^ varEj) & (varEi ^ varEj)) < 0);
                ctx.R0 = varEj;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296355u;
                Recomp.PushActiveCall(34296354u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296354u)) return;
                L52: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296352u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296780u);
                ctx.R0 = 34650752u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // Unlike the other cases, this one computes R0 = R4 - 24 (4294967272) and leaves
                // R4 at 0, keeping the block in R5 instead. The store at R5 + 16 below therefore
                // writes 0, and L57 later copies R5 into R4.
                L53: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296352u, 4, true);
                // Offset 528. This case and L129 are the only ones that keep R4 at 0 through the
                // whole case.
                ctx.R0 = ctx.R4;
                uint varEk = ctx.R0;
                uint varEl = 24u;
                uint varEm = varEk - varEl;
                ctx.N = ((int)varEm) < 0;
                ctx.Z = varEm == 0u;
                ctx.C = varEk >= varEl;
                // Subtracting 24 from 0 borrows, so C is clear and N is set. V is (0 ^ 24) & (0 ^
                // 4294967272) = 8, positive, so V is clear.
                ctx.V = ((int)((varEk ^ varEl) & (varEk ^ varEm)) < 0);
                ctx.R0 = varEm;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296367u;
                Recomp.PushActiveCall(34296366u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296366u)) return;
                L54: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296352u, 3, true);
                uint varEn = ctx.R0;
                uint varEo = 0u;
                uint varEp = varEn + varEo;
                ctx.N = ((int)varEp) < 0;
                ctx.Z = varEp == 0u;
                ctx.C = varEp < varEn;
                ctx.V = ((int)((varEn ^ varEp) & (varEo ^ varEp)) < 0);
                ctx.R5 = varEp;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296373u;
                Recomp.PushActiveCall(34296372u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296372u)) return;
                L55: ;
                // The header size 24 matches the 4294967272 argument, as in L1, and the second
                // header word is 1 loaded into R1.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296352u, 6, true);
                ctx.R1 = 24u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varEq = ctx.R5;
                ctx.Z = varEq == 0u;
                if (ctx.Z) {
                    // A 0 block branches straight to L57, skipping FUN_020CF364 and both stores.
                    // L57 then copies the 0 into R4, so L163 returns 0 without calling
                    // FUN_020CF354.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296396u, true);
                    goto L57;
                }
                // The setup starts on the 34296384 line because the six halfwords after 34296372
                // end exactly at that boundary.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 3, true);
                uint varEr = ctx.R5;
                uint varEs = 0u;
                uint varEt = varEr + varEs;
                ctx.N = ((int)varEt) < 0;
                ctx.Z = varEt == 0u;
                ctx.C = varEt < varEr;
                ctx.V = ((int)((varEr ^ varEt) & (varEs ^ varEt)) < 0);
                ctx.R0 = varEt;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296391u;
                Recomp.PushActiveCall(34296390u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296390u)) return;
                L56: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 3, true);
                // Pool word 34296784 holds this case's word, which is stored here rather than at
                // L162.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296784u);
                ctx.R0 = 34650692u;
                // The offset-0 word is stored here, inside the case, because this path never
                // reaches L162. Offset 16 receives R4, which is still 0 on this path.
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 16u, ctx.R4);
                // L57 is reached from L53 and, as a backward branch, from L133 in the L129 case.
                // Scheduler events are polled here, the only place besides entry in this routine.
                // R4 then takes the block so that L163 sees it; a 0 block gives R4 = 0 and no
                // attach.
                L57: ;
                // The two halfwords from 34296396 are the move into R4 and the branch to L163 at
                // 34296398.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 2, true);
                Recomp.NoteBlock(ctx, 34296396u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34296396u);
                }
                ctx.R4 = ctx.R5;
                // 34297372 is L163, 976 bytes past L57.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                // 16-byte case with offset-0 word 34650572. On a 0 block it falls into L61; a
                // non-zero block branches over to L62.
                L58: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 4, true);
                // Offset 570. This case opens at 34296400, right after L57's branch, and follows
                // the L11 pattern with a 16-byte block.
                ctx.R4 = ctx.R4 - 16u;
                uint varEu = ctx.R4;
                uint varEv = 0u;
                uint varEw = varEu + varEv;
                ctx.N = ((int)varEw) < 0;
                ctx.Z = varEw == 0u;
                ctx.C = varEw < varEu;
                ctx.V = ((int)((varEu ^ varEw) & (varEv ^ varEw)) < 0);
                ctx.R0 = varEw;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296409u;
                Recomp.PushActiveCall(34296408u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296408u)) return;
                L59: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 3, true);
                uint varEx = ctx.R0;
                uint varEy = 0u;
                uint varEz = varEx + varEy;
                ctx.N = ((int)varEz) < 0;
                ctx.Z = varEz == 0u;
                ctx.C = varEz < varEx;
                ctx.V = ((int)((varEx ^ varEz) & (varEy ^ varEz)) < 0);
                ctx.R4 = varEz;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296415u;
                Recomp.PushActiveCall(34296414u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296414u)) return;
                L60: ;
                // The halfword at 34296414 ends the 34296384 line. Five more from 34296416 reach
                // the branch at 34296424, just below L61 at 34296426.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296384u, 1, true) + CPUTiming.FetchCycles(34296416u, 5, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varFa = ctx.R4;
                ctx.Z = varFa == 0u;
                if (!ctx.Z) {
                    // The taken branch goes to 34296428, past L61's single halfword.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296428u, true);
                    goto L62;
                }
                // Null exit for the cases from L33 to L58, except L53. R4 is 0, so L163 returns 0
                // without an attach.
                L61: ;
                // L61 is one halfword at 34296426. The cases L33 to L49 reach it by a taken
                // branch, and L58 falls into it.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296416u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                L62: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296416u, 3, true);
                uint varFb = ctx.R4;
                uint varFc = 0u;
                uint varFd = varFb + varFc;
                ctx.N = ((int)varFd) < 0;
                ctx.Z = varFd == 0u;
                ctx.C = varFd < varFb;
                ctx.V = ((int)((varFb ^ varFd) & (varFc ^ varFd)) < 0);
                ctx.R0 = varFd;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296435u;
                Recomp.PushActiveCall(34296434u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296434u)) return;
                L63: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296416u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296788u);
                ctx.R0 = 34650572u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 20-byte case: argument 4294967276, header 20, offset-0 word 34650512. A 0 block
                // leaves through L95.
                L64: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296416u, 4, true);
                // Offset 608. The case starts at 34296438, right after L63's branch at 34296436.
                ctx.R4 = ctx.R4 - 20u;
                uint varFe = ctx.R4;
                uint varFf = 0u;
                uint varFg = varFe + varFf;
                ctx.N = ((int)varFg) < 0;
                ctx.Z = varFg == 0u;
                ctx.C = varFg < varFe;
                ctx.V = ((int)((varFe ^ varFg) & (varFf ^ varFg)) < 0);
                ctx.R0 = varFg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296447u;
                Recomp.PushActiveCall(34296446u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296446u)) return;
                L65: ;
                // The move into R4 is the last halfword of the 34296416 line, at 34296446, and the
                // BL fills 34296448 to 34296452.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296416u, 1, true) + CPUTiming.FetchCycles(34296448u, 2, true);
                uint varFh = ctx.R0;
                uint varFi = 0u;
                uint varFj = varFh + varFi;
                ctx.N = ((int)varFj) < 0;
                ctx.Z = varFj == 0u;
                ctx.C = varFj < varFh;
                ctx.V = ((int)((varFh ^ varFj) & (varFi ^ varFj)) < 0);
                ctx.R4 = varFj;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296453u;
                Recomp.PushActiveCall(34296452u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296452u)) return;
                L66: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296448u, 6, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varFk = ctx.R4;
                ctx.Z = varFk == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296448u, 3, true);
                uint varFl = ctx.R4;
                uint varFm = 0u;
                uint varFn = varFl + varFm;
                ctx.N = ((int)varFn) < 0;
                ctx.Z = varFn == 0u;
                ctx.C = varFn < varFl;
                ctx.V = ((int)((varFl ^ varFn) & (varFm ^ varFn)) < 0);
                ctx.R0 = varFn;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296471u;
                Recomp.PushActiveCall(34296470u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296470u)) return;
                L67: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296448u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296792u);
                ctx.R0 = 34650512u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 12-byte case: argument 4294967284, header 12, offset-0 word 34652612. A 0 block
                // leaves through L95.
                L68: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296448u, 3, true) + CPUTiming.FetchCycles(34296480u, 1, true);
                // Offset 644. As in L41, the BL to FUN_02026998 straddles a line, with its second
                // half at 34296480.
                ctx.R4 = ctx.R4 - 12u;
                uint varFo = ctx.R4;
                uint varFp = 0u;
                uint varFq = varFo + varFp;
                ctx.N = ((int)varFq) < 0;
                ctx.Z = varFq == 0u;
                ctx.C = varFq < varFo;
                ctx.V = ((int)((varFo ^ varFq) & (varFp ^ varFq)) < 0);
                ctx.R0 = varFq;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296483u;
                Recomp.PushActiveCall(34296482u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296482u)) return;
                L69: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296480u, 3, true);
                uint varFr = ctx.R0;
                uint varFs = 0u;
                uint varFt = varFr + varFs;
                ctx.N = ((int)varFt) < 0;
                ctx.Z = varFt == 0u;
                ctx.C = varFt < varFr;
                ctx.V = ((int)((varFr ^ varFt) & (varFs ^ varFt)) < 0);
                ctx.R4 = varFt;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296489u;
                Recomp.PushActiveCall(34296488u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296488u)) return;
                L70: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296480u, 6, true);
                ctx.R1 = 12u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varFu = ctx.R4;
                ctx.Z = varFu == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296480u, 3, true);
                uint varFv = ctx.R4;
                uint varFw = 0u;
                uint varFx = varFv + varFw;
                ctx.N = ((int)varFx) < 0;
                ctx.Z = varFx == 0u;
                ctx.C = varFx < varFv;
                ctx.V = ((int)((varFv ^ varFx) & (varFw ^ varFx)) < 0);
                ctx.R0 = varFx;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296507u;
                Recomp.PushActiveCall(34296506u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296506u)) return;
                L71: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296480u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296796u);
                ctx.R0 = 34652612u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, header 16, offset-0 word 34652552. A 0 block
                // leaves through L95.
                L72: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296480u, 1, true) + CPUTiming.FetchCycles(34296512u, 3, true);
                // Offset 680. 0 - 16 wraps to 4294967280.
                ctx.R4 = ctx.R4 - 16u;
                uint varFy = ctx.R4;
                uint varFz = 0u;
                uint varGa = varFy + varFz;
                ctx.N = ((int)varGa) < 0;
                ctx.Z = varGa == 0u;
                ctx.C = varGa < varFy;
                ctx.V = ((int)((varFy ^ varGa) & (varFz ^ varGa)) < 0);
                ctx.R0 = varGa;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296519u;
                Recomp.PushActiveCall(34296518u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296518u)) return;
                L73: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296512u, 3, true);
                uint varGb = ctx.R0;
                uint varGc = 0u;
                uint varGd = varGb + varGc;
                ctx.N = ((int)varGd) < 0;
                ctx.Z = varGd == 0u;
                ctx.C = varGd < varGb;
                ctx.V = ((int)((varGb ^ varGd) & (varGc ^ varGd)) < 0);
                ctx.R4 = varGd;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296525u;
                Recomp.PushActiveCall(34296524u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296524u)) return;
                L74: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296512u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varGe = ctx.R4;
                ctx.Z = varGe == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296512u, 3, true);
                uint varGf = ctx.R4;
                uint varGg = 0u;
                uint varGh = varGf + varGg;
                ctx.N = ((int)varGh) < 0;
                ctx.Z = varGh == 0u;
                ctx.C = varGh < varGf;
                ctx.V = ((int)((varGf ^ varGh) & (varGg ^ varGh)) < 0);
                ctx.R0 = varGh;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296543u;
                Recomp.PushActiveCall(34296542u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296542u)) return;
                L75: ;
                // L75 splits its two halfwords across a line: the literal load at 34296542 and the
                // branch at 34296544.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296512u, 1, true) + CPUTiming.FetchCycles(34296544u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296800u);
                ctx.R0 = 34652552u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 28-byte case: argument 4294967268, header 28, offset-0 word 34651652. A 0 block
                // leaves through L95.
                L76: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296544u, 4, true);
                // Offset 716. 0 - 28 wraps to 4294967268.
                ctx.R4 = ctx.R4 - 28u;
                uint varGi = ctx.R4;
                uint varGj = 0u;
                uint varGk = varGi + varGj;
                ctx.N = ((int)varGk) < 0;
                ctx.Z = varGk == 0u;
                ctx.C = varGk < varGi;
                ctx.V = ((int)((varGi ^ varGk) & (varGj ^ varGk)) < 0);
                ctx.R0 = varGk;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296555u;
                Recomp.PushActiveCall(34296554u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296554u)) return;
                L77: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296544u, 3, true);
                uint varGl = ctx.R0;
                uint varGm = 0u;
                uint varGn = varGl + varGm;
                ctx.N = ((int)varGn) < 0;
                ctx.Z = varGn == 0u;
                ctx.C = varGn < varGl;
                ctx.V = ((int)((varGl ^ varGn) & (varGm ^ varGn)) < 0);
                ctx.R4 = varGn;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296561u;
                Recomp.PushActiveCall(34296560u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296560u)) return;
                L78: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296544u, 6, true);
                ctx.R1 = 28u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varGo = ctx.R4;
                ctx.Z = varGo == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                // The move at 34296572 and the first half of the BL end the 34296544 line, and the
                // BL's second half opens the 34296576 line.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296544u, 2, true) + CPUTiming.FetchCycles(34296576u, 1, true);
                uint varGp = ctx.R4;
                uint varGq = 0u;
                uint varGr = varGp + varGq;
                ctx.N = ((int)varGr) < 0;
                ctx.Z = varGr == 0u;
                ctx.C = varGr < varGp;
                ctx.V = ((int)((varGp ^ varGr) & (varGq ^ varGr)) < 0);
                ctx.R0 = varGr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296579u;
                Recomp.PushActiveCall(34296578u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296578u)) return;
                L79: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296576u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296804u);
                ctx.R0 = 34651652u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, header 16, offset-0 word 34651532. A 0 block
                // leaves through L95.
                L80: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296576u, 4, true);
                // Offset 752. This is the last 16-byte case before the 260-byte ones.
                ctx.R4 = ctx.R4 - 16u;
                uint varGs = ctx.R4;
                uint varGt = 0u;
                uint varGu = varGs + varGt;
                ctx.N = ((int)varGu) < 0;
                ctx.Z = varGu == 0u;
                ctx.C = varGu < varGs;
                ctx.V = ((int)((varGs ^ varGu) & (varGt ^ varGu)) < 0);
                ctx.R0 = varGu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296591u;
                Recomp.PushActiveCall(34296590u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296590u)) return;
                L81: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296576u, 3, true);
                uint varGv = ctx.R0;
                uint varGw = 0u;
                uint varGx = varGv + varGw;
                ctx.N = ((int)varGx) < 0;
                ctx.Z = varGx == 0u;
                ctx.C = varGx < varGv;
                ctx.V = ((int)((varGv ^ varGx) & (varGw ^ varGx)) < 0);
                ctx.R4 = varGx;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296597u;
                Recomp.PushActiveCall(34296596u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296596u)) return;
                L82: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296576u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varGy = ctx.R4;
                ctx.Z = varGy == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                // The FUN_020CF364 setup begins exactly at 34296608, since the six halfwords after
                // 34296596 end on that boundary.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296608u, 3, true);
                uint varGz = ctx.R4;
                uint varHa = 0u;
                uint varHb = varGz + varHa;
                ctx.N = ((int)varHb) < 0;
                ctx.Z = varHb == 0u;
                ctx.C = varHb < varGz;
                ctx.V = ((int)((varGz ^ varHb) & (varHa ^ varHb)) < 0);
                ctx.R0 = varHb;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296615u;
                Recomp.PushActiveCall(34296614u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296614u)) return;
                L83: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296608u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296808u);
                ctx.R0 = 34651532u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 260-byte case. 0 - 260 = 4294967036 does not fit an immediate, so it is read
                // from the literal word at 34296812, and the read is charged. The offset-0 word is
                // 34652432; a 0 block goes to L95.
                L84: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296608u, 3, true);
                // Charging 34296812 here covers the word that L88, L92 and L98 also read; the four
                // cases share that one slot.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296812u);
                // R4 is not the source of this argument. It stays 0 until the block replaces it at
                // L85, so the header and the test work as in the other cases.
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296625u;
                Recomp.PushActiveCall(34296624u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296624u)) return;
                L85: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296608u, 3, true);
                uint varHc = ctx.R0;
                uint varHd = 0u;
                uint varHe = varHc + varHd;
                ctx.N = ((int)varHe) < 0;
                ctx.Z = varHe == 0u;
                ctx.C = varHe < varHc;
                ctx.V = ((int)((varHc ^ varHe) & (varHd ^ varHe)) < 0);
                ctx.R4 = varHe;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296631u;
                Recomp.PushActiveCall(34296630u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296630u)) return;
                L86: ;
                // Five halfwords finish the 34296608 line at 34296640 and two more end at
                // 34296644. That is seven in all, one more than usual, because 260 needs the extra
                // shift.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296608u, 5, true) + CPUTiming.FetchCycles(34296640u, 2, true);
                // 260 is past the 8-bit immediate range, so it is formed as 65 << 2. It must stay
                // equal to the negation of the 4294967036 passed to FUN_02026998.
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varHf = ctx.R4;
                ctx.Z = varHf == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296640u, 3, true);
                uint varHg = ctx.R4;
                uint varHh = 0u;
                uint varHi = varHg + varHh;
                ctx.N = ((int)varHi) < 0;
                ctx.Z = varHi == 0u;
                ctx.C = varHi < varHg;
                ctx.V = ((int)((varHg ^ varHi) & (varHh ^ varHi)) < 0);
                ctx.R0 = varHi;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296651u;
                Recomp.PushActiveCall(34296650u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296650u)) return;
                L87: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296640u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296816u);
                ctx.R0 = 34652432u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 260-byte case reading the same literal at 34296812, with offset-0 word 34652372.
                // A 0 block leaves through L95.
                L88: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296640u, 3, true);
                // Offset 824 from the dispatch base.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296812u);
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296661u;
                Recomp.PushActiveCall(34296660u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296660u)) return;
                L89: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296640u, 3, true);
                uint varHj = ctx.R0;
                uint varHk = 0u;
                uint varHl = varHj + varHk;
                ctx.N = ((int)varHl) < 0;
                ctx.Z = varHl == 0u;
                ctx.C = varHl < varHj;
                ctx.V = ((int)((varHj ^ varHl) & (varHk ^ varHl)) < 0);
                ctx.R4 = varHl;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296667u;
                Recomp.PushActiveCall(34296666u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296666u)) return;
                L90: ;
                // Three halfwords end the 34296640 line at 34296672 and four more reach 34296680.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296640u, 3, true) + CPUTiming.FetchCycles(34296672u, 4, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varHm = ctx.R4;
                ctx.Z = varHm == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296716u, true);
                    goto L95;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296672u, 3, true);
                uint varHn = ctx.R4;
                uint varHo = 0u;
                uint varHp = varHn + varHo;
                ctx.N = ((int)varHp) < 0;
                ctx.Z = varHp == 0u;
                ctx.C = varHp < varHn;
                ctx.V = ((int)((varHn ^ varHp) & (varHo ^ varHp)) < 0);
                ctx.R0 = varHp;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296687u;
                Recomp.PushActiveCall(34296686u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296686u)) return;
                L91: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296672u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296820u);
                ctx.R0 = 34652372u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 260-byte case reading the literal at 34296812, with offset-0 word 34652312. It
                // falls into L95 on a 0 block.
                L92: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296672u, 3, true);
                // Offset 860. The case starts at 34296690 with the same literal load as L84 and
                // L88.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296812u);
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296697u;
                Recomp.PushActiveCall(34296696u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296696u)) return;
                L93: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296672u, 3, true);
                uint varHq = ctx.R0;
                uint varHr = 0u;
                uint varHs = varHq + varHr;
                ctx.N = ((int)varHs) < 0;
                ctx.Z = varHs == 0u;
                ctx.C = varHs < varHq;
                ctx.V = ((int)((varHq ^ varHs) & (varHr ^ varHs)) < 0);
                ctx.R4 = varHs;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296703u;
                Recomp.PushActiveCall(34296702u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296702u)) return;
                L94: ;
                // One halfword ends the 34296672 line at 34296704, and six more reach L95 at
                // 34296716; the branch is the last of them, at 34296714.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296672u, 1, true) + CPUTiming.FetchCycles(34296704u, 6, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varHt = ctx.R4;
                ctx.Z = varHt == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296718u, true);
                    goto L96;
                }
                // Null exit for the cases from L64 to L92. R4 is 0, so L163 returns 0 without an
                // attach.
                L95: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296704u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                L96: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296704u, 3, true);
                uint varHu = ctx.R4;
                uint varHv = 0u;
                uint varHw = varHu + varHv;
                ctx.N = ((int)varHw) < 0;
                ctx.Z = varHw == 0u;
                ctx.C = varHw < varHu;
                ctx.V = ((int)((varHu ^ varHw) & (varHv ^ varHw)) < 0);
                ctx.R0 = varHw;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296725u;
                Recomp.PushActiveCall(34296724u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296724u)) return;
                L97: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296704u, 2, true);
                // 34296824 is the last word of the first pool.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296824u);
                ctx.R0 = 34652312u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // This 260-byte case uses the same literal word at 34296812 as L84. It runs
                // straight into L99: the charged branch to 34296828 skips the literal words from
                // 34296732 to 34296824, but no goto is needed here. Its offset-0 word, 34652132,
                // is read from the later pool at 34297388. A 0 block goes to L126.
                L98: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296704u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34296812u);
                ctx.R0 = 4294967036u;
                // The charge names 34296828, the address L99 stands for, 100 bytes ahead. The two
                // halfwords charged above are the literal load at 34296728 and this branch at
                // 34296730.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296828u, true);
                L99: ;
                // The two halfwords here are the BL itself. R0 was loaded before the branch, so a
                // resume at L99 needs R0 still holding 4294967036.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296800u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296833u;
                Recomp.PushActiveCall(34296832u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296832u)) return;
                L100: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296832u, 3, true);
                uint varHx = ctx.R0;
                uint varHy = 0u;
                uint varHz = varHx + varHy;
                ctx.N = ((int)varHz) < 0;
                ctx.Z = varHz == 0u;
                ctx.C = varHz < varHx;
                ctx.V = ((int)((varHx ^ varHz) & (varHy ^ varHz)) < 0);
                ctx.R4 = varHz;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296839u;
                Recomp.PushActiveCall(34296838u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296838u)) return;
                L101: ;
                // Seven halfwords from 34296838 end at 34296852, all within the 34296832 line.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296832u, 7, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varIa = ctx.R4;
                ctx.Z = varIa == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296832u, 3, true);
                uint varIb = ctx.R4;
                uint varIc = 0u;
                uint varId = varIb + varIc;
                ctx.N = ((int)varId) < 0;
                ctx.Z = varId == 0u;
                ctx.C = varId < varIb;
                ctx.V = ((int)((varIb ^ varId) & (varIc ^ varId)) < 0);
                ctx.R0 = varId;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296859u;
                Recomp.PushActiveCall(34296858u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296858u)) return;
                L102: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296832u, 2, true);
                // 34297388 is the first slot of the second pool, which starts right after the pop
                // at 34297386.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297388u);
                ctx.R0 = 34652132u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // Thumb literal loads only reach forward, and this case sits past the first pool.
                // It therefore reads 4294967036 (0 - 260) from a second copy at 34297392. Header
                // size is 260 and the offset-0 word is 34652252; a 0 block goes to L126.
                L103: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296832u, 1, true) + CPUTiming.FetchCycles(34296864u, 2, true);
                // Offset 1032. The literal load at 34296862 ends the 34296832 line, and the BL
                // fills 34296864 to 34296868.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297392u);
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296869u;
                Recomp.PushActiveCall(34296868u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296868u)) return;
                L104: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296864u, 3, true);
                uint varIe = ctx.R0;
                uint varIf = 0u;
                uint varIg = varIe + varIf;
                ctx.N = ((int)varIg) < 0;
                ctx.Z = varIg == 0u;
                ctx.C = varIg < varIe;
                ctx.V = ((int)((varIe ^ varIg) & (varIf ^ varIg)) < 0);
                ctx.R4 = varIg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296875u;
                Recomp.PushActiveCall(34296874u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296874u)) return;
                L105: ;
                // Seven halfwords from 34296874 end at 34296888 on the same line, and the three
                // for FUN_020CF364 then reach 34296894.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296864u, 7, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varIh = ctx.R4;
                ctx.Z = varIh == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296864u, 3, true);
                uint varIi = ctx.R4;
                uint varIj = 0u;
                uint varIk = varIi + varIj;
                ctx.N = ((int)varIk) < 0;
                ctx.Z = varIk == 0u;
                ctx.C = varIk < varIi;
                ctx.V = ((int)((varIi ^ varIk) & (varIj ^ varIk)) < 0);
                ctx.R0 = varIk;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296895u;
                Recomp.PushActiveCall(34296894u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296894u)) return;
                L106: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296864u, 1, true) + CPUTiming.FetchCycles(34296896u, 1, true);
                // 34297396 follows the shared argument slot 34297392 in the second pool.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297396u);
                ctx.R0 = 34652252u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 260-byte case: argument from 34297392, offset-0 word 34652012. A 0 block goes to
                // L126.
                L107: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296896u, 3, true);
                // Offset 1068. This case reads the same 34297392 slot as L103.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297392u);
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296905u;
                Recomp.PushActiveCall(34296904u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296904u)) return;
                L108: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296896u, 3, true);
                uint varIl = ctx.R0;
                uint varIm = 0u;
                uint varIn = varIl + varIm;
                ctx.N = ((int)varIn) < 0;
                ctx.Z = varIn == 0u;
                ctx.C = varIn < varIl;
                ctx.V = ((int)((varIl ^ varIn) & (varIm ^ varIn)) < 0);
                ctx.R4 = varIn;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296911u;
                Recomp.PushActiveCall(34296910u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296910u)) return;
                L109: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296896u, 7, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varIo = ctx.R4;
                ctx.Z = varIo == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296896u, 2, true) + CPUTiming.FetchCycles(34296928u, 1, true);
                uint varIp = ctx.R4;
                uint varIq = 0u;
                uint varIr = varIp + varIq;
                ctx.N = ((int)varIr) < 0;
                ctx.Z = varIr == 0u;
                ctx.C = varIr < varIp;
                ctx.V = ((int)((varIp ^ varIr) & (varIq ^ varIr)) < 0);
                ctx.R0 = varIr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296931u;
                Recomp.PushActiveCall(34296930u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296930u)) return;
                L110: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296928u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297400u);
                ctx.R0 = 34652012u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 264-byte case, the only size besides 260 built from a shift. 4294967032 (0 -
                // 264) is read from 34297404. The header gets 66 << 2 = 264 and the offset-0 word
                // is 34651892; a 0 block goes to L126.
                L111: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296928u, 3, true);
                // Offset 1104. The 264-byte size needs its own literal at 34297404, separate from
                // the 260-byte one at 34297392.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297404u);
                ctx.R0 = 4294967032u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296941u;
                Recomp.PushActiveCall(34296940u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296940u)) return;
                L112: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296928u, 3, true);
                uint varIs = ctx.R0;
                uint varIt = 0u;
                uint varIu = varIs + varIt;
                ctx.N = ((int)varIu) < 0;
                ctx.Z = varIu == 0u;
                ctx.C = varIu < varIs;
                ctx.V = ((int)((varIs ^ varIu) & (varIt ^ varIu)) < 0);
                ctx.R4 = varIu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296947u;
                Recomp.PushActiveCall(34296946u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296946u)) return;
                L113: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296928u, 7, true);
                // 66 << 2 = 264, which pairs with the 4294967032 argument above.
                ctx.R1 = 66u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varIv = ctx.R4;
                ctx.Z = varIv == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                // The FUN_020CF364 setup starts exactly on the 34296960 line, since seven
                // halfwords from 34296946 end at 34296960.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296960u, 3, true);
                uint varIw = ctx.R4;
                uint varIx = 0u;
                uint varIy = varIw + varIx;
                ctx.N = ((int)varIy) < 0;
                ctx.Z = varIy == 0u;
                ctx.C = varIy < varIw;
                ctx.V = ((int)((varIw ^ varIy) & (varIx ^ varIy)) < 0);
                ctx.R0 = varIy;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34296967u;
                Recomp.PushActiveCall(34296966u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296966u)) return;
                L114: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296960u, 2, true);
                // 34297408 is the word after the 264-byte literal.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297408u);
                ctx.R0 = 34651892u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 264-byte case: argument 4294967032 from 34297404, header 66 << 2, offset-0 word
                // 34651952. A 0 block goes to L126.
                L115: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296960u, 3, true);
                // Offset 1140. This is the second and last case to read 4294967032 from 34297404.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297404u);
                ctx.R0 = 4294967032u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34296977u;
                Recomp.PushActiveCall(34296976u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296976u)) return;
                L116: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296960u, 3, true);
                uint varIz = ctx.R0;
                uint varJa = 0u;
                uint varJb = varIz + varJa;
                ctx.N = ((int)varJb) < 0;
                ctx.Z = varJb == 0u;
                ctx.C = varJb < varIz;
                ctx.V = ((int)((varIz ^ varJb) & (varJa ^ varJb)) < 0);
                ctx.R4 = varJb;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34296983u;
                Recomp.PushActiveCall(34296982u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34296982u)) return;
                L117: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296960u, 5, true) + CPUTiming.FetchCycles(34296992u, 2, true);
                ctx.R1 = 66u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varJc = ctx.R4;
                ctx.Z = varJc == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296992u, 3, true);
                uint varJd = ctx.R4;
                uint varJe = 0u;
                uint varJf = varJd + varJe;
                ctx.N = ((int)varJf) < 0;
                ctx.Z = varJf == 0u;
                ctx.C = varJf < varJd;
                ctx.V = ((int)((varJd ^ varJf) & (varJe ^ varJf)) < 0);
                ctx.R0 = varJf;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297003u;
                Recomp.PushActiveCall(34297002u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297002u)) return;
                L118: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296992u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297412u);
                ctx.R0 = 34651952u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 260-byte case: argument from 34297392, offset-0 word 34651772. A 0 block goes to
                // L126.
                L119: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296992u, 3, true);
                // Offset 1176. This is the last case to read 4294967036 from 34297392.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297392u);
                ctx.R0 = 4294967036u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297013u;
                Recomp.PushActiveCall(34297012u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297012u)) return;
                L120: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296992u, 3, true);
                uint varJg = ctx.R0;
                uint varJh = 0u;
                uint varJi = varJg + varJh;
                ctx.N = ((int)varJi) < 0;
                ctx.Z = varJi == 0u;
                ctx.C = varJi < varJg;
                ctx.V = ((int)((varJg ^ varJi) & (varJh ^ varJi)) < 0);
                ctx.R4 = varJi;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297019u;
                Recomp.PushActiveCall(34297018u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297018u)) return;
                L121: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34296992u, 3, true) + CPUTiming.FetchCycles(34297024u, 4, true);
                ctx.R1 = 65u;
                ctx.R1 = ctx.R1 << 2;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varJj = ctx.R4;
                ctx.Z = varJj == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297068u, true);
                    goto L126;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297024u, 3, true);
                uint varJk = ctx.R4;
                uint varJl = 0u;
                uint varJm = varJk + varJl;
                ctx.N = ((int)varJm) < 0;
                ctx.Z = varJm == 0u;
                ctx.C = varJm < varJk;
                ctx.V = ((int)((varJk ^ varJm) & (varJl ^ varJm)) < 0);
                ctx.R0 = varJm;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297039u;
                Recomp.PushActiveCall(34297038u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297038u)) return;
                L122: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297024u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297416u);
                ctx.R0 = 34651772u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, offset-0 word 34651292. It falls into L126 on
                // a 0 block.
                L123: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297024u, 4, true);
                // Offset 1212. 0 - 16 wraps to 4294967280.
                ctx.R4 = ctx.R4 - 16u;
                uint varJn = ctx.R4;
                uint varJo = 0u;
                uint varJp = varJn + varJo;
                ctx.N = ((int)varJp) < 0;
                ctx.Z = varJp == 0u;
                ctx.C = varJp < varJn;
                ctx.V = ((int)((varJn ^ varJp) & (varJo ^ varJp)) < 0);
                ctx.R0 = varJp;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297051u;
                Recomp.PushActiveCall(34297050u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297050u)) return;
                L124: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297024u, 3, true);
                uint varJq = ctx.R0;
                uint varJr = 0u;
                uint varJs = varJq + varJr;
                ctx.N = ((int)varJs) < 0;
                ctx.Z = varJs == 0u;
                ctx.C = varJs < varJq;
                ctx.V = ((int)((varJq ^ varJs) & (varJr ^ varJs)) < 0);
                ctx.R4 = varJs;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297057u;
                Recomp.PushActiveCall(34297056u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297056u)) return;
                L125: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297056u, 6, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varJt = ctx.R4;
                ctx.Z = varJt == 0u;
                // The test is inverted, as in L27, L58 and L92. A non-zero block branches over
                // L126 to L127 at 34297070, and a 0 block falls into L126.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297070u, true);
                    goto L127;
                }
                // Null exit for the cases from L98 to L123. R4 is 0, so L163 returns 0.
                L126: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297056u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                goto L163;
                L127: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297056u, 3, true);
                uint varJu = ctx.R4;
                uint varJv = 0u;
                uint varJw = varJu + varJv;
                ctx.N = ((int)varJw) < 0;
                ctx.Z = varJw == 0u;
                ctx.C = varJw < varJu;
                ctx.V = ((int)((varJu ^ varJw) & (varJv ^ varJw)) < 0);
                ctx.R0 = varJw;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297077u;
                Recomp.PushActiveCall(34297076u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297076u)) return;
                L128: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297056u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297420u);
                ctx.R0 = 34651292u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // Same shape as L53 with a 20-byte block. R0 = R4 - 20 = 4294967276, R4 stays 0,
                // and the block lives in R5. It stores 34651472 at offset 0 and 0 at offset 16,
                // then joins L57.
                L129: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297056u, 4, true);
                // Offset 1250. Four halfwords from 34297080, the copy, the subtract and the BL,
                // end at the return address 34297088.
                ctx.R0 = ctx.R4;
                uint varJx = ctx.R0;
                uint varJy = 20u;
                uint varJz = varJx - varJy;
                ctx.N = ((int)varJz) < 0;
                ctx.Z = varJz == 0u;
                ctx.C = varJx >= varJy;
                // 0 - 20 borrows, so C is clear and N is set. V is (0 ^ 20) & (0 ^ 4294967276) =
                // 4, positive, so V is clear.
                ctx.V = ((int)((varJx ^ varJy) & (varJx ^ varJz)) < 0);
                ctx.R0 = varJz;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297089u;
                Recomp.PushActiveCall(34297088u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297088u)) return;
                L130: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297088u, 3, true);
                uint varKa = ctx.R0;
                uint varKb = 0u;
                uint varKc = varKa + varKb;
                ctx.N = ((int)varKc) < 0;
                ctx.Z = varKc == 0u;
                ctx.C = varKc < varKa;
                ctx.V = ((int)((varKa ^ varKc) & (varKb ^ varKc)) < 0);
                ctx.R5 = varKc;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297095u;
                Recomp.PushActiveCall(34297094u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297094u)) return;
                L131: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297088u, 6, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varKd = ctx.R5;
                ctx.Z = varKd == 0u;
                if (ctx.Z) {
                    // 34297118 is L133, so a 0 block skips FUN_020CF364 and both stores. It then
                    // takes the branch back to L57, which copies the 0 into R4.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297118u, true);
                    goto L133;
                }
                // Three halfwords on the 34297088 line, the move of R5 into R0 and the BL, end at
                // 34297112.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297088u, 3, true);
                uint varKe = ctx.R5;
                uint varKf = 0u;
                uint varKg = varKe + varKf;
                ctx.N = ((int)varKg) < 0;
                ctx.Z = varKg == 0u;
                ctx.C = varKg < varKe;
                ctx.V = ((int)((varKe ^ varKg) & (varKf ^ varKg)) < 0);
                ctx.R0 = varKg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297113u;
                Recomp.PushActiveCall(34297112u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297112u)) return;
                L132: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297088u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297424u);
                ctx.R0 = 34651472u;
                // The offset-0 store follows FUN_020CF364, as in the other cases, but goes through
                // R5 because R4 is still 0 here.
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 16u, ctx.R4);
                L133: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297088u, 1, true);
                // This branch goes back to a lower address, which is why L57 carries the event
                // poll. It also gives this case the same R4 = R5 hand-over as L53.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34296396u, true);
                // The target lies 722 bytes below, from 34297118 back to 34296396.
                goto L57;
                // 32-byte case: argument 0 - 32 = 4294967264, header 32, offset-0 word 34651352.
                // From here on, null tests branch straight to L163.
                L134: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297120u, 4, true);
                // Offset 1290. 0 - 32 wraps to 4294967264.
                ctx.R4 = ctx.R4 - 32u;
                uint varKh = ctx.R4;
                uint varKi = 0u;
                uint varKj = varKh + varKi;
                ctx.N = ((int)varKj) < 0;
                ctx.Z = varKj == 0u;
                ctx.C = varKj < varKh;
                ctx.V = ((int)((varKh ^ varKj) & (varKi ^ varKj)) < 0);
                ctx.R0 = varKj;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297129u;
                Recomp.PushActiveCall(34297128u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297128u)) return;
                L135: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297120u, 3, true);
                uint varKk = ctx.R0;
                uint varKl = 0u;
                uint varKm = varKk + varKl;
                ctx.N = ((int)varKm) < 0;
                ctx.Z = varKm == 0u;
                ctx.C = varKm < varKk;
                ctx.V = ((int)((varKk ^ varKm) & (varKl ^ varKm)) < 0);
                ctx.R4 = varKm;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297135u;
                Recomp.PushActiveCall(34297134u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297134u)) return;
                L136: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297120u, 6, true);
                ctx.R1 = 32u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varKn = ctx.R4;
                ctx.Z = varKn == 0u;
                // This beq sits at 34297144. L163 is 224 bytes beyond the PC it reads, 34297148,
                // which is within the -256 to +254 byte reach of a Thumb conditional branch.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297120u, 3, true);
                uint varKo = ctx.R4;
                uint varKp = 0u;
                uint varKq = varKo + varKp;
                ctx.N = ((int)varKq) < 0;
                ctx.Z = varKq == 0u;
                ctx.C = varKq < varKo;
                ctx.V = ((int)((varKo ^ varKq) & (varKp ^ varKq)) < 0);
                ctx.R0 = varKq;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297153u;
                Recomp.PushActiveCall(34297152u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297152u)) return;
                L137: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297152u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297428u);
                ctx.R0 = 34651352u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 20-byte case: argument 4294967276, offset-0 word 34651232. A 0 block goes
                // directly to L163.
                L138: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297152u, 4, true);
                // Offset 1326. 0 - 20 wraps to 4294967276.
                ctx.R4 = ctx.R4 - 20u;
                uint varKr = ctx.R4;
                uint varKs = 0u;
                uint varKt = varKr + varKs;
                ctx.N = ((int)varKt) < 0;
                ctx.Z = varKt == 0u;
                ctx.C = varKt < varKr;
                ctx.V = ((int)((varKr ^ varKt) & (varKs ^ varKt)) < 0);
                ctx.R0 = varKt;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297165u;
                Recomp.PushActiveCall(34297164u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297164u)) return;
                L139: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297152u, 3, true);
                uint varKu = ctx.R0;
                uint varKv = 0u;
                uint varKw = varKu + varKv;
                ctx.N = ((int)varKw) < 0;
                ctx.Z = varKw == 0u;
                ctx.C = varKw < varKu;
                ctx.V = ((int)((varKu ^ varKw) & (varKv ^ varKw)) < 0);
                ctx.R4 = varKw;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297171u;
                Recomp.PushActiveCall(34297170u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297170u)) return;
                L140: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297152u, 6, true);
                ctx.R1 = 20u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varKx = ctx.R4;
                ctx.Z = varKx == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297152u, 1, true) + CPUTiming.FetchCycles(34297184u, 2, true);
                uint varKy = ctx.R4;
                uint varKz = 0u;
                uint varLa = varKy + varKz;
                ctx.N = ((int)varLa) < 0;
                ctx.Z = varLa == 0u;
                ctx.C = varLa < varKy;
                ctx.V = ((int)((varKy ^ varLa) & (varKz ^ varLa)) < 0);
                ctx.R0 = varLa;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297189u;
                Recomp.PushActiveCall(34297188u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297188u)) return;
                L141: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297184u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297432u);
                ctx.R0 = 34651232u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, offset-0 word 34651172. A 0 block goes
                // directly to L163.
                L142: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297184u, 4, true);
                // Offset 1362 from the dispatch base.
                ctx.R4 = ctx.R4 - 16u;
                uint varLb = ctx.R4;
                uint varLc = 0u;
                uint varLd = varLb + varLc;
                ctx.N = ((int)varLd) < 0;
                ctx.Z = varLd == 0u;
                ctx.C = varLd < varLb;
                ctx.V = ((int)((varLb ^ varLd) & (varLc ^ varLd)) < 0);
                ctx.R0 = varLd;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297201u;
                Recomp.PushActiveCall(34297200u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297200u)) return;
                L143: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297184u, 3, true);
                uint varLe = ctx.R0;
                uint varLf = 0u;
                uint varLg = varLe + varLf;
                ctx.N = ((int)varLg) < 0;
                ctx.Z = varLg == 0u;
                ctx.C = varLg < varLe;
                ctx.V = ((int)((varLe ^ varLg) & (varLf ^ varLg)) < 0);
                ctx.R4 = varLg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297207u;
                Recomp.PushActiveCall(34297206u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297206u)) return;
                L144: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297184u, 5, true) + CPUTiming.FetchCycles(34297216u, 1, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varLh = ctx.R4;
                ctx.Z = varLh == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297216u, 3, true);
                uint varLi = ctx.R4;
                uint varLj = 0u;
                uint varLk = varLi + varLj;
                ctx.N = ((int)varLk) < 0;
                ctx.Z = varLk == 0u;
                ctx.C = varLk < varLi;
                ctx.V = ((int)((varLi ^ varLk) & (varLj ^ varLk)) < 0);
                ctx.R0 = varLk;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297225u;
                Recomp.PushActiveCall(34297224u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297224u)) return;
                L145: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297216u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297436u);
                ctx.R0 = 34651172u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, offset-0 word 34651052. A 0 block goes
                // directly to L163.
                L146: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297216u, 4, true);
                // Offset 1398 from the dispatch base.
                ctx.R4 = ctx.R4 - 16u;
                uint varLl = ctx.R4;
                uint varLm = 0u;
                uint varLn = varLl + varLm;
                ctx.N = ((int)varLn) < 0;
                ctx.Z = varLn == 0u;
                ctx.C = varLn < varLl;
                ctx.V = ((int)((varLl ^ varLn) & (varLm ^ varLn)) < 0);
                ctx.R0 = varLn;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297237u;
                Recomp.PushActiveCall(34297236u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297236u)) return;
                L147: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297216u, 3, true);
                uint varLo = ctx.R0;
                uint varLp = 0u;
                uint varLq = varLo + varLp;
                ctx.N = ((int)varLq) < 0;
                ctx.Z = varLq == 0u;
                ctx.C = varLq < varLo;
                ctx.V = ((int)((varLo ^ varLq) & (varLp ^ varLq)) < 0);
                ctx.R4 = varLq;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297243u;
                Recomp.PushActiveCall(34297242u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297242u)) return;
                L148: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297216u, 3, true) + CPUTiming.FetchCycles(34297248u, 3, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varLr = ctx.R4;
                ctx.Z = varLr == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297248u, 3, true);
                uint varLs = ctx.R4;
                uint varLt = 0u;
                uint varLu = varLs + varLt;
                ctx.N = ((int)varLu) < 0;
                ctx.Z = varLu == 0u;
                ctx.C = varLu < varLs;
                ctx.V = ((int)((varLs ^ varLu) & (varLt ^ varLu)) < 0);
                ctx.R0 = varLu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297261u;
                Recomp.PushActiveCall(34297260u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297260u)) return;
                L149: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297248u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297440u);
                ctx.R0 = 34651052u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 16-byte case: argument 4294967280, offset-0 word 34650992. A 0 block goes
                // directly to L163.
                L150: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297248u, 4, true);
                // Offset 1434 from the dispatch base.
                ctx.R4 = ctx.R4 - 16u;
                uint varLv = ctx.R4;
                uint varLw = 0u;
                uint varLx = varLv + varLw;
                ctx.N = ((int)varLx) < 0;
                ctx.Z = varLx == 0u;
                ctx.C = varLx < varLv;
                ctx.V = ((int)((varLv ^ varLx) & (varLw ^ varLx)) < 0);
                ctx.R0 = varLx;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297273u;
                Recomp.PushActiveCall(34297272u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297272u)) return;
                L151: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297248u, 3, true);
                uint varLy = ctx.R0;
                uint varLz = 0u;
                uint varMa = varLy + varLz;
                ctx.N = ((int)varMa) < 0;
                ctx.Z = varMa == 0u;
                ctx.C = varMa < varLy;
                ctx.V = ((int)((varLy ^ varMa) & (varLz ^ varMa)) < 0);
                ctx.R4 = varMa;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297279u;
                Recomp.PushActiveCall(34297278u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297278u)) return;
                L152: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297248u, 1, true) + CPUTiming.FetchCycles(34297280u, 5, true);
                ctx.R1 = 16u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varMb = ctx.R4;
                ctx.Z = varMb == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297280u, 3, true);
                uint varMc = ctx.R4;
                uint varMd = 0u;
                uint varMe = varMc + varMd;
                ctx.N = ((int)varMe) < 0;
                ctx.Z = varMe == 0u;
                ctx.C = varMe < varMc;
                ctx.V = ((int)((varMc ^ varMe) & (varMd ^ varMe)) < 0);
                ctx.R0 = varMe;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297297u;
                Recomp.PushActiveCall(34297296u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297296u)) return;
                L153: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297280u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297444u);
                ctx.R0 = 34650992u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 68-byte case: argument 0 - 68 = 4294967228, header 68, which fits an immediate
                // so no literal is needed. The offset-0 word is 34650872.
                L154: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297280u, 4, true);
                // Offset 1470 from the dispatch base.
                ctx.R4 = ctx.R4 - 68u;
                uint varMf = ctx.R4;
                uint varMg = 0u;
                uint varMh = varMf + varMg;
                ctx.N = ((int)varMh) < 0;
                ctx.Z = varMh == 0u;
                ctx.C = varMh < varMf;
                ctx.V = ((int)((varMf ^ varMh) & (varMg ^ varMh)) < 0);
                ctx.R0 = varMh;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297309u;
                Recomp.PushActiveCall(34297308u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297308u)) return;
                L155: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297280u, 2, true) + CPUTiming.FetchCycles(34297312u, 1, true);
                uint varMi = ctx.R0;
                uint varMj = 0u;
                uint varMk = varMi + varMj;
                ctx.N = ((int)varMk) < 0;
                ctx.Z = varMk == 0u;
                ctx.C = varMk < varMi;
                ctx.V = ((int)((varMi ^ varMk) & (varMj ^ varMk)) < 0);
                ctx.R4 = varMk;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297315u;
                Recomp.PushActiveCall(34297314u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297314u)) return;
                L156: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297312u, 6, true);
                ctx.R1 = 68u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varMl = ctx.R4;
                ctx.Z = varMl == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297312u, 3, true);
                uint varMm = ctx.R4;
                uint varMn = 0u;
                uint varMo = varMm + varMn;
                ctx.N = ((int)varMo) < 0;
                ctx.Z = varMo == 0u;
                ctx.C = varMo < varMm;
                ctx.V = ((int)((varMm ^ varMo) & (varMn ^ varMo)) < 0);
                ctx.R0 = varMo;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297333u;
                Recomp.PushActiveCall(34297332u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297332u)) return;
                L157: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297312u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297448u);
                ctx.R0 = 34650872u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297370u, true);
                goto L162;
                // 28-byte case: argument 4294967268, header 28, offset-0 word 34650812. L161 falls
                // into L162 with no branch.
                L158: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297312u, 4, true);
                // Offset 1506, the last case before L163.
                ctx.R4 = ctx.R4 - 28u;
                uint varMp = ctx.R4;
                uint varMq = 0u;
                uint varMr = varMp + varMq;
                ctx.N = ((int)varMr) < 0;
                ctx.Z = varMr == 0u;
                ctx.C = varMr < varMp;
                ctx.V = ((int)((varMp ^ varMr) & (varMq ^ varMr)) < 0);
                ctx.R0 = varMr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
                ctx.R14 = 34297345u;
                Recomp.PushActiveCall(34297344u);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297344u)) return;
                L159: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 3, true);
                uint varMs = ctx.R0;
                uint varMt = 0u;
                uint varMu = varMs + varMt;
                ctx.N = ((int)varMu) < 0;
                ctx.Z = varMu == 0u;
                ctx.C = varMu < varMs;
                ctx.V = ((int)((varMs ^ varMu) & (varMt ^ varMu)) < 0);
                ctx.R4 = varMu;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33713668u, true);
                ctx.R14 = 34297351u;
                Recomp.PushActiveCall(34297350u);
                Funcs.FUN_02026E04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297350u)) return;
                L160: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 6, true);
                ctx.R1 = 28u;
                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 1u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R1);
                uint varMv = ctx.R4;
                ctx.Z = varMv == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297372u, true);
                    goto L163;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 3, true);
                uint varMw = ctx.R4;
                uint varMx = 0u;
                uint varMy = varMw + varMx;
                ctx.N = ((int)varMy) < 0;
                ctx.Z = varMy == 0u;
                ctx.C = varMy < varMw;
                ctx.V = ((int)((varMw ^ varMy) & (varMx ^ varMy)) < 0);
                ctx.R0 = varMy;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403172u, true);
                ctx.R14 = 34297369u;
                Recomp.PushActiveCall(34297368u);
                Funcs.FUN_020CF364(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297368u)) return;
                L161: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 1, true);
                // 34297452 is the last pool word, the one that ends the range the epilogue check
                // treats as inside the routine.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34297452u);
                ctx.R0 = 34650812u;
                // Common tail for cases whose offset-0 word is still in R0. It stores that word at
                // the object's offset 0 after FUN_020CF364 has returned. Only non-zero objects get
                // here, since every null path bypasses it to L163; L161 falls into it.
                L162: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 1, true);
                // The store goes through R4, the block returned by FUN_02026998, not through the
                // header address that FUN_02026E04 returned.
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                // Every path arrives here with R4 holding the object or 0. A 0 skips FUN_020CF354.
                // Otherwise that call gets the object in R0 and the index from R6 in R1; 34403156
                // is 0x020CF354.
                L163: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297344u, 2, true);
                uint varMz = ctx.R4;
                ctx.Z = varMz == 0u;
                if (ctx.Z) {
                    // A 0 object only charges the branch to 34297384 and continues at L164 with no
                    // call.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34297384u, true);
                } else {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34297376u, 4, true);
                    // R0 gets the block as FUN_020CF354's first argument. This move and the R1
                    // move are the first two of the four halfwords charged above, before the BL.
                    ctx.R0 = ctx.R4;
                    uint varNa = ctx.R6;
                    uint varNb = 0u;
                    uint varNc = varNa + varNb;
                    ctx.N = ((int)varNc) < 0;
                    ctx.Z = varNc == 0u;
                    ctx.C = varNc < varNa;
                    ctx.V = ((int)((varNa ^ varNc) & (varNb ^ varNc)) < 0);
                    // The add of 0 is a flag-setting move. For an in-range index, N, C and V come
                    // out clear, and Z is set only for index 0.
                    ctx.R1 = varNc;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34403156u, true);
                    ctx.R14 = 34297385u;
                    Recomp.PushActiveCall(34297384u);
                    // Whatever FUN_020CF354 leaves in R0 is replaced at L164 by R4, so the routine
                    // returns the block, not that call's result.
                    Funcs.FUN_020CF354(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34297384u)) return;
                }
                // R0 = R4 is the return value. It is the object, or 0 when the index was above 40,
                // was routed straight to L163, or an allocation returned 0. Then pop {r3-r7, pc}
                // reads the same six offsets the prologue wrote, so R3 also gets back its caller's
                // value.
                L164: ;
                // The extra 1 is added on top of the two fetches, which are the move at 34297384
                // and the pop at 34297386.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34297376u, 2, true);
                uint varNd = ctx.R4;
                uint varNe = 0u;
                uint varNf = varNd + varNe;
                ctx.N = ((int)varNf) < 0;
                ctx.Z = varNf == 0u;
                ctx.C = varNf < varNd;
                ctx.V = ((int)((varNd ^ varNf) & (varNe ^ varNf)) < 0);
                // R0 is filled from R4 before the loads because the pop reloads R4 from the stack.
                ctx.R0 = varNf;
                uint varNg = ctx.R13;
                uint varNh = varNg;
                // The load burst starts at the current SP. With the example SP of 34999976 from
                // the prologue, R3 comes from 34999976 and the return word from 34999996.
                ctx.R3 = NTRModern.ARM9.Memory.Read32(varNh);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(varNh + 4u);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(varNh + 8u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(varNh + 12u);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(varNh + 16u);
                // varNi is the saved LR word, loaded as the new PC rather than into R14.
                uint varNi = NTRModern.ARM9.Memory.Read32(varNh + 20u);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(varNh, 6, false);
                // SP is restored before the branch decision, so every way out below leaves the
                // caller's SP.
                ctx.R13 = varNg + 24u;
                // The jump cost uses bit 0 of the popped word to choose Thumb or ARM timing.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(varNi, (varNi & 1u) != 0);
                // This is the normal return: the popped PC matches the LR captured at entry (bit 0
                // ignored), so only the CPSR update at L165 remains.
                if ((varNi & ~1u) == returnAddress) goto L165;
                // A popped value naming a place inside this routine continues at that label. Each
                // case value must therefore keep matching the address its label stands for, and
                // new labels that can be targets need an entry.
                switch (varNi & ~1u) {
                    // This list is wider than the dispatch switch. It also holds labels that are
                    // only branch targets inside the body, such as L9, L10, L30, L57, L61, L133,
                    // L162 and L164.
                    case 34295910u: goto L1;
                    case 34295986u: goto L9;
                    case 34295994u: goto L10;
                    case 34295996u: goto L11;
                    case 34296032u: goto L15;
                    case 34296068u: goto L19;
                    case 34296104u: goto L23;
                    case 34296140u: goto L27;
                    case 34296166u: goto L30;
                    case 34296168u: goto L31;
                    case 34296178u: goto L33;
                    case 34296214u: goto L37;
                    case 34296250u: goto L41;
                    case 34296286u: goto L45;
                    case 34296322u: goto L49;
                    case 34296358u: goto L53;
                    case 34296396u: goto L57;
                    case 34296400u: goto L58;
                    case 34296426u: goto L61;
                    case 34296428u: goto L62;
                    case 34296438u: goto L64;
                    case 34296474u: goto L68;
                    case 34296510u: goto L72;
                    case 34296546u: goto L76;
                    case 34296582u: goto L80;
                    case 34296618u: goto L84;
                    case 34296654u: goto L88;
                    case 34296690u: goto L92;
                    case 34296716u: goto L95;
                    case 34296718u: goto L96;
                    case 34296728u: goto L98;
                    case 34296828u: goto L99;
                    case 34296862u: goto L103;
                    case 34296898u: goto L107;
                    case 34296934u: goto L111;
                    case 34296970u: goto L115;
                    case 34297006u: goto L119;
                    case 34297042u: goto L123;
                    case 34297068u: goto L126;
                    case 34297070u: goto L127;
                    case 34297080u: goto L129;
                    case 34297118u: goto L133;
                    case 34297120u: goto L134;
                    case 34297156u: goto L138;
                    case 34297192u: goto L142;
                    case 34297228u: goto L146;
                    case 34297264u: goto L150;
                    case 34297300u: goto L154;
                    case 34297336u: goto L158;
                    case 34297370u: goto L162;
                    case 34297372u: goto L163;
                    case 34297384u: goto L164;
                    // Addresses with no label here fall through to the range check instead of
                    // throwing at once.
                    default: break;
                }
                // A single unsigned compare checks both bounds. (addr - 34295802) < 1654 accepts
                // 34295802 through 34295802 + 1653, which is this body plus its trailing literal
                // words ending with the one at 34297452. Lower addresses wrap to large values
                // (34295800 gives 4294967294) and fail, so the entry address itself is not an
                // error. Any address in range that has no label above throws.
                if ((varNi & ~1u) - 34295802u < 1654u) {
                    // JumpError reports 34297386, the address of the pop, together with the raw
                    // popped word including its Thumb bit.
                    throw Recomp.JumpError("FUN_020B4FF8", 34297386u, varNi);
                }
                // ctx.R14 is saved before Recomp.IndirectJump. This way TailJump receives the
                // value R14 had before that call, together with this routine's return address.
                uint varNj = ctx.R14;
                // Control reaches here only when the popped word is neither the entry return
                // address nor any address in the routine's range. IndirectJump receives that word
                // with bit 0 intact.
                Recomp.IndirectJump(ctx, varNi);
                Recomp.TailJump(ctx, varNj, returnAddress);
                L165: ;
                // Only CPSR bit 5 (mask 0x20, the Thumb flag) is changed, taken from bit 0 of the
                // return address. Every other bit is carried over from ctx.CPSR. This runs after
                // the normal return and also after TailJump comes back.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((varNi & 1u) << 5), 255);
            }
        }
    }
}
