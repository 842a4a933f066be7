/*
 * Builds one block holding a 100-byte header and eight tables, filling it through calls to
 * FUN_020A9410 and FUN_020A9544 that all receive the same three incoming values from R0, R1 and
 * R2, and hands the finished result to the slot whose address came in R3. Control runs straight
 * down: two gate calls around two slot reads, eight counts, one size sum and a FUN_020A8BA0 call,
 * header and per-table setup, one section per table each opened by a FUN_020A9440 gate, three
 * trailing fields, then release of the stack slots. The table at +72/+76 is filled by calling this
 * routine itself, one level per nested block. Every call is bracketed by PushActiveCall and
 * PopActiveCall, and its address must agree with the resume list at the top and the label after
 * it. R0 ends as 1 on success and 0 as soon as a gate, a read or a nested call returns zero.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes its inputs in ctx.R0 to ctx.R3 and leaves the result in ctx.R0. On both ordinary
        /// exits the final move sets N and Z from that result, so Z is set exactly when the result
        /// is 0, while C and V keep whatever the last FUN_020A414C call left. R4 to R7 and R13 are
        /// reloaded from the frame pushed at the start. R0 to R3 and R14 are not restored and hold
        /// whatever the last steps left in them.
        /// </summary>
        public static void FUN_020A9CC0(RecompContext ctx)
        {
            // Records entry at the same address that the first NoteBlock below uses and that the
            // recursive call in the sp+136 section charges as its jump target, so a nested level
            // reports the same entry as the outer one.
            Recomp.NoteEntry(34249920u);
            // Return address with bit 0 cleared. Bit 0 of an ARM return address only marks Thumb
            // state, so the epilogue compares against this masked value to recognise an ordinary
            // return to the caller.
            uint entryThumbFlag = ctx.R14 & 4294967294u;

            // Set only while a suspended call chain is being resumed. Each address below is either
            // the value one call site passes to PushActiveCall or a branch target inside this
            // routine, and the matching label is the point right after it. Adding, removing or
            // moving a call site needs a matching line here and a matching label.
            if (Recomp.HasPendingResume)
            {
                // Example: the first call below pushes 34249968, so a pending resume there jumps
                // to L0 and carries on with the zero test on whatever the callee left in R0. The
                // addresses rise in step with the label numbers, from L0 up to L132, so a new
                // entry belongs at the matching place in both lists.
                if (Recomp.TakePendingResume(34249968u)) goto L0;
                if (Recomp.TakePendingResume(34249972u)) goto L1;
                // 34249974 is not a call site but the target charged just before goto L2. A resume
                // there lands at the start of the argument setup for the first FUN_020A9544 call,
                // not straight after a call.
                if (Recomp.TakePendingResume(34249974u)) goto L2;
                if (Recomp.TakePendingResume(34249986u)) goto L3;
                if (Recomp.TakePendingResume(34249992u)) goto L4;
                if (Recomp.TakePendingResume(34250004u)) goto L5;
                if (Recomp.TakePendingResume(34250010u)) goto L6;
                if (Recomp.TakePendingResume(34250022u)) goto L7;
                if (Recomp.TakePendingResume(34250028u)) goto L8;
                if (Recomp.TakePendingResume(34250044u)) goto L9;
                if (Recomp.TakePendingResume(34250050u)) goto L10;
                if (Recomp.TakePendingResume(34250064u)) goto L11;
                if (Recomp.TakePendingResume(34250070u)) goto L12;
                if (Recomp.TakePendingResume(34250084u)) goto L13;
                if (Recomp.TakePendingResume(34250090u)) goto L14;
                if (Recomp.TakePendingResume(34250104u)) goto L15;
                if (Recomp.TakePendingResume(34250110u)) goto L16;
                if (Recomp.TakePendingResume(34250124u)) goto L17;
                if (Recomp.TakePendingResume(34250130u)) goto L18;
                if (Recomp.TakePendingResume(34250144u)) goto L19;
                if (Recomp.TakePendingResume(34250150u)) goto L20;
                if (Recomp.TakePendingResume(34250164u)) goto L21;
                if (Recomp.TakePendingResume(34250170u)) goto L22;
                if (Recomp.TakePendingResume(34250184u)) goto L23;
                if (Recomp.TakePendingResume(34250190u)) goto L24;
                // 34250278 and 34250286 follow the FUN_020A8BA0 and FUN_020A8E10 calls. Resuming
                // at L25 repeats the flag-setting move of R0 into R4 and the zero test that
                // chooses whether the header stores run.
                if (Recomp.TakePendingResume(34250278u)) goto L25;
                if (Recomp.TakePendingResume(34250286u)) goto L26;
                if (Recomp.TakePendingResume(34250314u)) goto L27;
                if (Recomp.TakePendingResume(34250404u)) goto L28;
                if (Recomp.TakePendingResume(34250418u)) goto L29;
                if (Recomp.TakePendingResume(34250420u)) goto L30;
                if (Recomp.TakePendingResume(34250432u)) goto L31;
                if (Recomp.TakePendingResume(34250446u)) goto L32;
                if (Recomp.TakePendingResume(34250448u)) goto L33;
                if (Recomp.TakePendingResume(34250460u)) goto L34;
                if (Recomp.TakePendingResume(34250474u)) goto L35;
                if (Recomp.TakePendingResume(34250476u)) goto L36;
                if (Recomp.TakePendingResume(34250488u)) goto L37;
                if (Recomp.TakePendingResume(34250508u)) goto L38;
                if (Recomp.TakePendingResume(34250510u)) goto L39;
                if (Recomp.TakePendingResume(34250520u)) goto L40;
                // 34250536 is both the call site of FUN_020A8A28 and the branch target that skips
                // that call when the entry address is zero, so the single label L41 serves both
                // ways in.
                if (Recomp.TakePendingResume(34250536u)) goto L41;
                if (Recomp.TakePendingResume(34250540u)) goto L42;
                if (Recomp.TakePendingResume(34250558u)) goto L43;
                if (Recomp.TakePendingResume(34250568u)) goto L44;
                if (Recomp.TakePendingResume(34250578u)) goto L45;
                if (Recomp.TakePendingResume(34250590u)) goto L46;
                if (Recomp.TakePendingResume(34250594u)) goto L47;
                // 34250600 is likewise shared. It is the call site of the FUN_020A414C call on
                // sp+100 and also the target of the early failure jump from L1, and both continue
                // at L48.
                if (Recomp.TakePendingResume(34250600u)) goto L48;
                if (Recomp.TakePendingResume(34250606u)) goto L49;
                if (Recomp.TakePendingResume(34250612u)) goto L50;
                if (Recomp.TakePendingResume(34250618u)) goto L51;
                if (Recomp.TakePendingResume(34250622u)) goto L52;
                if (Recomp.TakePendingResume(34250626u)) goto L53;
                if (Recomp.TakePendingResume(34250638u)) goto L54;
                if (Recomp.TakePendingResume(34250644u)) goto L55;
                if (Recomp.TakePendingResume(34250658u)) goto L56;
                if (Recomp.TakePendingResume(34250662u)) goto L57;
                if (Recomp.TakePendingResume(34250684u)) goto L58;
                if (Recomp.TakePendingResume(34250690u)) goto L59;
                if (Recomp.TakePendingResume(34250708u)) goto L60;
                if (Recomp.TakePendingResume(34250720u)) goto L61;
                if (Recomp.TakePendingResume(34250726u)) goto L62;
                if (Recomp.TakePendingResume(34250740u)) goto L63;
                if (Recomp.TakePendingResume(34250744u)) goto L64;
                if (Recomp.TakePendingResume(34250766u)) goto L65;
                if (Recomp.TakePendingResume(34250772u)) goto L66;
                if (Recomp.TakePendingResume(34250786u)) goto L67;
                if (Recomp.TakePendingResume(34250810u)) goto L68;
                if (Recomp.TakePendingResume(34250816u)) goto L69;
                if (Recomp.TakePendingResume(34250828u)) goto L70;
                if (Recomp.TakePendingResume(34250834u)) goto L71;
                if (Recomp.TakePendingResume(34250846u)) goto L72;
                if (Recomp.TakePendingResume(34250850u)) goto L73;
                if (Recomp.TakePendingResume(34250852u)) goto L74;
                if (Recomp.TakePendingResume(34250856u)) goto L75;
                if (Recomp.TakePendingResume(34250858u)) goto L76;
                if (Recomp.TakePendingResume(34250886u)) goto L77;
                if (Recomp.TakePendingResume(34250894u)) goto L78;
                if (Recomp.TakePendingResume(34250926u)) goto L79;
                if (Recomp.TakePendingResume(34250938u)) goto L80;
                if (Recomp.TakePendingResume(34250944u)) goto L81;
                if (Recomp.TakePendingResume(34250950u)) goto L82;
                if (Recomp.TakePendingResume(34250956u)) goto L83;
                if (Recomp.TakePendingResume(34250976u)) goto L84;
                if (Recomp.TakePendingResume(34250982u)) goto L85;
                if (Recomp.TakePendingResume(34250986u)) goto L86;
                if (Recomp.TakePendingResume(34250992u)) goto L87;
                if (Recomp.TakePendingResume(34251004u)) goto L88;
                if (Recomp.TakePendingResume(34251010u)) goto L89;
                if (Recomp.TakePendingResume(34251026u)) goto L90;
                if (Recomp.TakePendingResume(34251032u)) goto L91;
                if (Recomp.TakePendingResume(34251048u)) goto L92;
                if (Recomp.TakePendingResume(34251054u)) goto L93;
                if (Recomp.TakePendingResume(34251070u)) goto L94;
                if (Recomp.TakePendingResume(34251074u)) goto L95;
                if (Recomp.TakePendingResume(34251078u)) goto L96;
                if (Recomp.TakePendingResume(34251096u)) goto L97;
                if (Recomp.TakePendingResume(34251116u)) goto L98;
                if (Recomp.TakePendingResume(34251120u)) goto L99;
                if (Recomp.TakePendingResume(34251142u)) goto L100;
                if (Recomp.TakePendingResume(34251148u)) goto L101;
                if (Recomp.TakePendingResume(34251166u)) goto L102;
                if (Recomp.TakePendingResume(34251172u)) goto L103;
                if (Recomp.TakePendingResume(34251184u)) goto L104;
                if (Recomp.TakePendingResume(34251190u)) goto L105;
                if (Recomp.TakePendingResume(34251208u)) goto L106;
                if (Recomp.TakePendingResume(34251214u)) goto L107;
                if (Recomp.TakePendingResume(34251226u)) goto L108;
                if (Recomp.TakePendingResume(34251232u)) goto L109;
                if (Recomp.TakePendingResume(34251252u)) goto L110;
                if (Recomp.TakePendingResume(34251258u)) goto L111;
                if (Recomp.TakePendingResume(34251270u)) goto L112;
                if (Recomp.TakePendingResume(34251276u)) goto L113;
                if (Recomp.TakePendingResume(34251280u)) goto L114;
                // 34251292 is the recursive call site. Its label L115 tests the value the nested
                // level left in R0.
                if (Recomp.TakePendingResume(34251292u)) goto L115;
                if (Recomp.TakePendingResume(34251298u)) goto L116;
                if (Recomp.TakePendingResume(34251312u)) goto L117;
                if (Recomp.TakePendingResume(34251316u)) goto L118;
                if (Recomp.TakePendingResume(34251344u)) goto L119;
                if (Recomp.TakePendingResume(34251350u)) goto L120;
                if (Recomp.TakePendingResume(34251368u)) goto L121;
                if (Recomp.TakePendingResume(34251374u)) goto L122;
                if (Recomp.TakePendingResume(34251392u)) goto L123;
                if (Recomp.TakePendingResume(34251398u)) goto L124;
                if (Recomp.TakePendingResume(34251408u)) goto L125;
                if (Recomp.TakePendingResume(34251416u)) goto L126;
                if (Recomp.TakePendingResume(34251422u)) goto L127;
                if (Recomp.TakePendingResume(34251428u)) goto L128;
                if (Recomp.TakePendingResume(34251434u)) goto L129;
                if (Recomp.TakePendingResume(34251440u)) goto L130;
                if (Recomp.TakePendingResume(34251446u)) goto L131;
                // 34251448 resumes at the epilogue L132 with R0 and the flags as they stand. It is
                // also the target charged by the jump from the failure result at L51.
                if (Recomp.TakePendingResume(34251448u)) goto L132;
            }

            // Entry block cost. In the code shown, the running cycle total is read only by the
            // comparisons against Scheduler.NextEvent. The two fetch addresses are 32 apart, so
            // the charge for this block is split across two 32-byte spans.
            Scheduler.Cycles += CPUTiming.FetchCycles(34249920u, 16, true) + CPUTiming.FetchCycles(34249952u, 8, true);
            // NoteBlock and the NextEvent check appear only at this entry and at blocks reached
            // along more than one path. These are the shared exits L1, L47 and L74 and the head of
            // every loop: L28, L31, L34, L37, L40, L53, L60, L67, L86 and L114.
            Recomp.NoteBlock(ctx, 34249920u);
            // HandleEvents runs only once the cycle count has reached NextEvent. Loop heads repeat
            // this check so that a long loop still lets pending events run.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34249920u);
            // Pushes R4 to R7 and R14 as five words below the current stack pointer, lowest
            // address first, so R4 sits at sp-20 and R14 at sp-4. Example: with R13 = 0x1000 on
            // entry, R4 goes to 0xFEC and R14 to 0xFFC, and R13 is then set to 0xFEC.
            uint addr = ctx.R13;
            uint addr231 = addr - ((uint)(20));
            Memory.Write32(addr231, ctx.R4);
            Memory.Write32(addr231 + 4u, ctx.R5);
            Memory.Write32(addr231 + 8u, ctx.R6);
            Memory.Write32(addr231 + 12u, ctx.R7);
            // R4–R7 and R14 are saved because this routine keeps its arguments and the object
            // pointer in R4–R7 across calls. The epilogue reloads them from the same 20 bytes and
            // returns through the saved R14.
            Memory.Write32(addr231 + 16u, ctx.R14);
            // The five stores are consecutive words, so a sequential-access saving comes off the
            // charge. The epilogue takes the matching saving for its five loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr231, 5, true);
            // R13 moves only after all five stores, which address through addr231 and so do not
            // depend on when this update happens.
            ctx.R13 = addr - ((uint)(20));
            // Frame map for the 204 bytes below the five saved registers. sp+0 is the outgoing
            // fifth argument, a byte count for FUN_020A9410. sp+4 keeps the incoming R3. sp+8,
            // +12, +16, +20, +68 and +72 are loop indices. sp+24..+52 are copies of the counts.
            // sp+56, +60, +64, +76 and +96 hold an entry pointer or a single word between calls.
            // sp+80, +88, +100, +108, +116 and +124 are 8-byte slots. sp+132..+160 are the eight
            // section counts. sp+164 and sp+184 are 20-byte scratch records. 184 + 20 is exactly
            // 204, so anything added needs a larger subtraction here and the same larger addition
            // in the epilogue.
            ctx.R13 = ctx.R13 - ((uint)(204));
            // Incoming R1 and R2 are kept in R5 and R6 for the whole routine, and incoming R0 in
            // R7 (set below). R6 and R7 are never written again here; R5 is reused only near the
            // end.
            ctx.R5 = ctx.R1;
            // Cost of fetching the constant below, charged as a word read at 34250696. Every load
            // of this constant up to the end of the layout loops is charged at that same address;
            // the later loads inside the sp+152 section are charged at 34251456.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            // First word of the two-word initial value. In every place this routine sets up such a
            // pair (the three stack slots, the object fields at +12 and +20, the table entries and
            // the scratch slots), the second word is 0.
            ctx.R1 = 16777217u;
            ctx.R6 = ctx.R2;
            // Three 8-byte stack slots (sp+124, sp+116, sp+108) get the same two-word initial
            // value before anything can fail, because every exit path passes all three to
            // FUN_020A414C however far loading got.
            Memory.Write32(ctx.R13 + 124u, ctx.R1);
            // R1 carries both words of each pair, so it is cleared for the second word and has to
            // be loaded with the constant again before the next slot.
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 128u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R1 = 16777217u;
            // Charged at 34250700, the word read for the other constant. The later reloads of that
            // constant into R3 before the sp+160 and sp+156 sections use this address too; from
            // the sp+152 gate on they use 34251452.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250700u);
            // R4 holds this constant only until the first count read. From there it holds the byte
            // count 4, and after the allocation it holds the object pointer. Every later call that
            // needs the constant reloads it into R3 rather than reading R4.
            ctx.R4 = 1346458196u;
            // sp+116/120 is initialised second, so the three slots are filled from the top of the
            // frame downwards: 124, 116, then 108.
            Memory.Write32(ctx.R13 + 116u, ctx.R1);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 120u, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R1 = 16777217u;
            // The caller's R3 is parked at sp+4 because every call below overwrites R3 as an
            // argument register. It is read back only on the success path, as the slot that
            // receives the result.
            Memory.Write32(ctx.R13 + 4u, ctx.R3);
            // sp+108 is the last of the three. Later it is the per-entry slot in the sp+160,
            // sp+156 and sp+152 sections and the result slot handed to each recursive call.
            Memory.Write32(ctx.R13 + 108u, ctx.R1);
            ctx.R1 = 0u;
            Memory.Write32(ctx.R13 + 112u, ctx.R1);
            // Argument order for FUN_020A9440 and FUN_020A9410 is R0 = incoming R0, R1 = incoming
            // R2, R2 = incoming R1. FUN_020A9544 and the recursive call take R1 and R2 the other
            // way round (incoming R1, then incoming R2). Swapping R5 and R6 at any call site
            // silently changes which value each callee gets.
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            // The constant in R4 becomes the fourth argument of the first gate call.
            ctx.R3 = ctx.R4;
            // Adding zero acts as a flag-setting move: R7 receives R0, N and Z follow its value,
            // and C and V always end up clear.
            uint lhs = ctx.R0;
            uint rhs = 0u;
            uint sum2 = lhs + rhs;
            ctx.N = unchecked((int)sum2) < 0;
            ctx.Z = sum2 == 0u;
            ctx.C = sum2 < lhs;
            ctx.V = unchecked((int)((lhs ^ sum2) & (rhs ^ sum2))) < 0;
            ctx.R7 = sum2;
            // Charges the jump to the callee's entry. Each callee is charged at one fixed value:
            // FUN_020A9440 at 34247744, FUN_020A9544 at 34248004, FUN_020A9410 at 34247696,
            // FUN_020A4174 at 34226548, FUN_020A414C at 34226508, FUN_020A8BA0 at 34245536 and
            // FUN_020A9898 at 34248856.
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            // R14 is the call site plus 1, with bit 0 set as for a Thumb return address. The same
            // value without that bit is pushed as the active call and is the key used for resuming
            // here.
            ctx.R14 = (uint)34249969;
            // Every call in this routine is bracketed like this. The value pushed is the same
            // call-site address that appears in the resume list at the top, and the label right
            // after the call is where that resume lands.
            Recomp.PushActiveCall((uint)34249968);
            Funcs.FUN_020A9440(ctx);
            // The active call is popped before the unwinding test, so each push has its pop
            // whether this frame then returns or carries on.
            Recomp.PopActiveCall();
            // If the callee started unwinding, this frame returns at once unless TryResumeAt
            // accepts this call site. When it does, execution continues at the label below as if
            // the call had returned normally.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34249968)) return;
L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249952u, 2, true);
            // Compare of R0 with 0. Subtracting zero always leaves C set and V clear, and only Z
            // decides the branch below.
            uint lhs232 = ctx.R0;
            uint rhs233 = 0u;
            uint diff = lhs232 - rhs233;
            ctx.N = unchecked((int)diff) < 0;
            ctx.Z = diff == 0u;
            ctx.C = lhs232 >= rhs233;
            ctx.V = unchecked((int)((lhs232 ^ rhs233) & (lhs232 ^ diff))) < 0;
            // A zero result is a failure. At this point only the three stack slots at sp+108,
            // sp+116 and sp+124 exist, so it goes to the early exit.
            if (!ctx.Z)
            {
                // A non-zero result branches to L2, jumping over the early exit block at L1.
                Scheduler.Cycles += CPUTiming.JumpCycles(34249974u, true);
                goto L2;
            }
L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249952u, 1, true);
            // Twelve paths reach this block: the fall-through from L0 and eleven zero tests from
            // L3 to L23. A saved return address of 34249972 in the epilogue also lands here.
            Recomp.NoteBlock(ctx, 34249972u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34249972u);
            // Charges the jump to L48. This block makes no calls of its own; the goto below is all
            // that follows.
            Scheduler.Cycles += CPUTiming.JumpCycles(34250600u, true);
            // Early failure exit, taken before the object is allocated. It joins the common
            // cleanup at L48 and so skips the FUN_020A414C call on sp+100 at L47, because sp+100
            // is first handed to FUN_020A9898 only after the allocation.
            goto L48;
L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249952u, 5, true) + CPUTiming.FetchCycles(34249984u, 1, true);
            // Reads into the slot at sp+124 through FUN_020A9544; the same call with sp+116
            // follows. A zero result from either takes the early failure exit.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs234 = ctx.R6;
            uint rhs235 = 0u;
            uint sum236 = lhs234 + rhs235;
            ctx.N = unchecked((int)sum236) < 0;
            ctx.Z = sum236 == 0u;
            ctx.C = sum236 < lhs234;
            ctx.V = unchecked((int)((lhs234 ^ sum236) & (rhs235 ^ sum236))) < 0;
            ctx.R2 = sum236;
            // The destination is the first of the three slots set up above, so it already holds
            // the two-word initial value when the callee receives it.
            ctx.R3 = ctx.R13 + 124u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34249987;
            Recomp.PushActiveCall((uint)34249986);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34249986)) return;
L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 2, true);
            uint lhs237 = ctx.R0;
            uint rhs238 = 0u;
            uint diff239 = lhs237 - rhs238;
            ctx.N = unchecked((int)diff239) < 0;
            ctx.Z = diff239 == 0u;
            ctx.C = lhs237 >= rhs238;
            ctx.V = unchecked((int)((lhs237 ^ rhs238) & (lhs237 ^ diff239))) < 0;
            // A non-zero result carries on into L4 as straight-line code, and the charged jump is
            // the only trace of the branch. A zero result goes back to the early exit at L1.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34249992u, true);
            }
            else
            {
                // The failure arm charges one extra fetch before the jump to L1. Every zero test
                // up to L23 uses this same pair of charges.
                Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 6, true);
            // Same arguments as at L2 apart from the destination, which is now sp+116.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs240 = ctx.R6;
            uint rhs241 = 0u;
            uint sum242 = lhs240 + rhs241;
            ctx.N = unchecked((int)sum242) < 0;
            ctx.Z = sum242 == 0u;
            ctx.C = sum242 < lhs240;
            ctx.V = unchecked((int)((lhs240 ^ sum242) & (rhs241 ^ sum242))) < 0;
            ctx.R2 = sum242;
            ctx.R3 = ctx.R13 + 116u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34250005;
            Recomp.PushActiveCall((uint)34250004);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250004)) return;
L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 2, true);
            uint lhs243 = ctx.R0;
            uint rhs244 = 0u;
            uint diff245 = lhs243 - rhs244;
            ctx.N = unchecked((int)diff245) < 0;
            ctx.Z = diff245 == 0u;
            ctx.C = lhs243 >= rhs244;
            ctx.V = unchecked((int)((lhs243 ^ rhs244) & (lhs243 ^ diff245))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250010u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34249984u, 3, true) + CPUTiming.FetchCycles(34250016u, 3, true);
            // Second gate call. This time the constant reaches R3 through a flag-setting move from
            // R4 rather than from a fresh load, which works because nothing since the first call
            // has changed R4.
            ctx.R0 = ctx.R7;
            // R1 = incoming R2 and R2 = incoming R1, the FUN_020A9440 argument order.
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint lhs246 = ctx.R4;
            uint rhs247 = 0u;
            uint sum248 = lhs246 + rhs247;
            ctx.N = unchecked((int)sum248) < 0;
            ctx.Z = sum248 == 0u;
            ctx.C = sum248 < lhs246;
            ctx.V = unchecked((int)((lhs246 ^ sum248) & (rhs247 ^ sum248))) < 0;
            ctx.R3 = sum248;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34250023;
            Recomp.PushActiveCall((uint)34250022);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250022)) return;
L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250016u, 2, true);
            uint lhs249 = ctx.R0;
            uint rhs250 = 0u;
            uint diff251 = lhs249 - rhs250;
            ctx.N = unchecked((int)diff251) < 0;
            ctx.Z = diff251 == 0u;
            ctx.C = lhs249 >= rhs250;
            ctx.V = unchecked((int)((lhs249 ^ rhs250) & (lhs249 ^ diff251))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250028u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250016u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250016u, 8, true);
            // Each of the eight count reads passes 4 in the stack argument at sp+0 as the byte
            // count, and a destination in sp+132..sp+160. R4 is set to 4 once and reused for the
            // next seven reads, which relies on FUN_020A9410 preserving R4 as a callee-saved
            // register.
            ctx.R4 = 4u;
            // Count reads follow the FUN_020A9410 argument order: R0 = incoming R0, R1 = incoming
            // R2, R2 = incoming R1, and R3 = destination.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs252 = ctx.R5;
            uint rhs253 = 0u;
            uint sum254 = lhs252 + rhs253;
            ctx.N = unchecked((int)sum254) < 0;
            ctx.Z = sum254 == 0u;
            ctx.C = sum254 < lhs252;
            ctx.V = unchecked((int)((lhs252 ^ sum254) & (rhs253 ^ sum254))) < 0;
            ctx.R2 = sum254;
            // Counts are read in the order sp+160, +156, +152, +148, +144, +132, +140, +136. The
            // section loading further down follows this same order, while the order of the tables
            // in memory differs (see the layout walk after the allocation).
            ctx.R3 = ctx.R13 + 160u;
            // Every FUN_020A9410 call in this routine writes its byte count to sp+0 right before
            // the call, including runs of identical counts of 4.
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250045;
            Recomp.PushActiveCall((uint)34250044);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250044)) return;
L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250016u, 2, true);
            uint lhs255 = ctx.R0;
            uint rhs256 = 0u;
            uint diff257 = lhs255 - rhs256;
            ctx.N = unchecked((int)diff257) < 0;
            ctx.Z = diff257 == 0u;
            ctx.C = lhs255 >= rhs256;
            ctx.V = unchecked((int)((lhs255 ^ rhs256) & (lhs255 ^ diff257))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250050u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250048u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250048u, 7, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs258 = ctx.R5;
            uint rhs259 = 0u;
            uint sum260 = lhs258 + rhs259;
            ctx.N = unchecked((int)sum260) < 0;
            ctx.Z = sum260 == 0u;
            ctx.C = sum260 < lhs258;
            ctx.V = unchecked((int)((lhs258 ^ sum260) & (rhs259 ^ sum260))) < 0;
            ctx.R2 = sum260;
            // Second count, into sp+156. It later sizes the table whose count is kept at +64 and
            // whose pointer is kept at +68.
            ctx.R3 = ctx.R13 + 156u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250065;
            Recomp.PushActiveCall((uint)34250064);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250064)) return;
L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250048u, 2, true);
            uint lhs261 = ctx.R0;
            uint rhs262 = 0u;
            uint diff263 = lhs261 - rhs262;
            ctx.N = unchecked((int)diff263) < 0;
            ctx.Z = diff263 == 0u;
            ctx.C = lhs261 >= rhs262;
            ctx.V = unchecked((int)((lhs261 ^ rhs262) & (lhs261 ^ diff263))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250070u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250048u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250048u, 5, true) + CPUTiming.FetchCycles(34250080u, 2, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs264 = ctx.R5;
            uint rhs265 = 0u;
            uint sum266 = lhs264 + rhs265;
            ctx.N = unchecked((int)sum266) < 0;
            ctx.Z = sum266 == 0u;
            ctx.C = sum266 < lhs264;
            ctx.V = unchecked((int)((lhs264 ^ sum266) & (rhs265 ^ sum266))) < 0;
            ctx.R2 = sum266;
            // Third count, into sp+152, for the table at +80/+84 with 20-byte entries.
            ctx.R3 = ctx.R13 + 152u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250085;
            Recomp.PushActiveCall((uint)34250084);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250084)) return;
L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 2, true);
            uint lhs267 = ctx.R0;
            uint rhs268 = 0u;
            uint diff269 = lhs267 - rhs268;
            ctx.N = unchecked((int)diff269) < 0;
            ctx.Z = diff269 == 0u;
            ctx.C = lhs267 >= rhs268;
            ctx.V = unchecked((int)((lhs267 ^ rhs268) & (lhs267 ^ diff269))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250090u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 7, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs270 = ctx.R5;
            uint rhs271 = 0u;
            uint sum272 = lhs270 + rhs271;
            ctx.N = unchecked((int)sum272) < 0;
            ctx.Z = sum272 == 0u;
            ctx.C = sum272 < lhs270;
            ctx.V = unchecked((int)((lhs270 ^ sum272) & (rhs271 ^ sum272))) < 0;
            ctx.R2 = sum272;
            // Fourth count, into sp+148, for the other table with 20-byte entries, at +40/+44. Its
            // entries are the only ones prepared with FUN_020A8A28.
            ctx.R3 = ctx.R13 + 148u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250105;
            Recomp.PushActiveCall((uint)34250104);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250104)) return;
L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 2, true);
            uint lhs273 = ctx.R0;
            uint rhs274 = 0u;
            uint diff275 = lhs273 - rhs274;
            ctx.N = unchecked((int)diff275) < 0;
            ctx.Z = diff275 == 0u;
            ctx.C = lhs273 >= rhs274;
            ctx.V = unchecked((int)((lhs273 ^ rhs274) & (lhs273 ^ diff275))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250110u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250080u, 1, true) + CPUTiming.FetchCycles(34250112u, 6, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs276 = ctx.R5;
            uint rhs277 = 0u;
            uint sum278 = lhs276 + rhs277;
            ctx.N = unchecked((int)sum278) < 0;
            ctx.Z = sum278 == 0u;
            ctx.C = sum278 < lhs276;
            ctx.V = unchecked((int)((lhs276 ^ sum278) & (rhs277 ^ sum278))) < 0;
            ctx.R2 = sum278;
            // Fifth count, into sp+144, for the table at +48/+52, which is later filled in a
            // single bulk read.
            ctx.R3 = ctx.R13 + 144u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250125;
            Recomp.PushActiveCall((uint)34250124);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250124)) return;
L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250112u, 2, true);
            uint lhs279 = ctx.R0;
            uint rhs280 = 0u;
            uint diff281 = lhs279 - rhs280;
            ctx.N = unchecked((int)diff281) < 0;
            ctx.Z = diff281 == 0u;
            ctx.C = lhs279 >= rhs280;
            ctx.V = unchecked((int)((lhs279 ^ rhs280) & (lhs279 ^ diff281))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250130u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250112u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250112u, 7, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs282 = ctx.R5;
            uint rhs283 = 0u;
            uint sum284 = lhs282 + rhs283;
            ctx.N = unchecked((int)sum284) < 0;
            ctx.Z = sum284 == 0u;
            ctx.C = sum284 < lhs282;
            ctx.V = unchecked((int)((lhs282 ^ sum284) & (rhs283 ^ sum284))) < 0;
            ctx.R2 = sum284;
            // Sixth read, into sp+132, out of address order. Its table at +88/+92 has 4-byte
            // entries and is the last one in memory.
            ctx.R3 = ctx.R13 + 132u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250145;
            Recomp.PushActiveCall((uint)34250144);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250144)) return;
L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 2, true);
            uint lhs285 = ctx.R0;
            uint rhs286 = 0u;
            uint diff287 = lhs285 - rhs286;
            ctx.N = unchecked((int)diff287) < 0;
            ctx.Z = diff287 == 0u;
            ctx.C = lhs285 >= rhs286;
            ctx.V = unchecked((int)((lhs285 ^ rhs286) & (lhs285 ^ diff287))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250150u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 7, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs288 = ctx.R5;
            uint rhs289 = 0u;
            uint sum290 = lhs288 + rhs289;
            ctx.N = unchecked((int)sum290) < 0;
            ctx.Z = sum290 == 0u;
            ctx.C = sum290 < lhs288;
            ctx.V = unchecked((int)((lhs288 ^ sum290) & (rhs289 ^ sum290))) < 0;
            ctx.R2 = sum290;
            // Seventh count, into sp+140, for the table placed inline at +100.
            ctx.R3 = ctx.R13 + 140u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250165;
            Recomp.PushActiveCall((uint)34250164);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250164)) return;
L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 2, true);
            uint lhs291 = ctx.R0;
            uint rhs292 = 0u;
            uint diff293 = lhs291 - rhs292;
            ctx.N = unchecked((int)diff293) < 0;
            ctx.Z = diff293 == 0u;
            ctx.C = lhs291 >= rhs292;
            ctx.V = unchecked((int)((lhs291 ^ rhs292) & (lhs291 ^ diff293))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250170u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250144u, 3, true) + CPUTiming.FetchCycles(34250176u, 4, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs294 = ctx.R5;
            uint rhs295 = 0u;
            uint sum296 = lhs294 + rhs295;
            ctx.N = unchecked((int)sum296) < 0;
            ctx.Z = sum296 == 0u;
            ctx.C = sum296 < lhs294;
            ctx.V = unchecked((int)((lhs294 ^ sum296) & (rhs295 ^ sum296))) < 0;
            ctx.R2 = sum296;
            // Last count, into sp+136, for the table at +72/+76 whose entries come from nested
            // calls.
            ctx.R3 = ctx.R13 + 136u;
            Memory.Write32(ctx.R13, ctx.R4);
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250185;
            Recomp.PushActiveCall((uint)34250184);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250184)) return;
L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250176u, 2, true);
            uint lhs297 = ctx.R0;
            uint rhs298 = 0u;
            uint diff299 = lhs297 - rhs298;
            ctx.N = unchecked((int)diff299) < 0;
            ctx.Z = diff299 == 0u;
            ctx.C = lhs297 >= rhs298;
            ctx.V = unchecked((int)((lhs297 ^ rhs298) & (lhs297 ^ diff299))) < 0;
            if (!ctx.Z)
            {
                // Once this branch is taken all eight counts are in place, and L24 only copies and
                // sums them.
                Scheduler.Cycles += CPUTiming.JumpCycles(34250190u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250176u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34249972u, true);
                goto L1;
            }
L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250176u, 9, true) + CPUTiming.FetchCycles(34250208u, 16, true) + CPUTiming.FetchCycles(34250240u, 16, true) + CPUTiming.FetchCycles(34250272u, 3, true);
            // Allocation size for the whole object, built from the eight counts read above. It is
            // a 100-byte header, plus 8 bytes per entry for the counts at sp+140, sp+160, sp+156,
            // sp+136 and sp+144, plus 20 bytes per entry for sp+152 and sp+148, plus 4 bytes per
            // entry for sp+132. Example: every count 1 gives 100 + 5*8 + 2*20 + 4 = 184 bytes. The
            // counts are first copied to sp+24..sp+52 because the layout walk after the allocation
            // reads these copies, while the section loops further down compare against the
            // originals at sp+132..sp+160, so both sets must hold the same values.
            ctx.R0 = Loads.Word(ctx.R13 + 132u);
            // Copy of the sp+132 count. sp+24 is multiplied by 4 in the sum and stored to +88 in
            // the layout walk.
            Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 148u);
            // sp+52 receives the sp+148 count and is read straight back into R1 as the first term
            // of the 20-byte sum.
            Memory.Write32(ctx.R13 + 52u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 144u);
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            Memory.Write32(ctx.R13 + 28u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 152u);
            Memory.Write32(ctx.R13 + 48u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 136u);
            Memory.Write32(ctx.R13 + 32u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 156u);
            Memory.Write32(ctx.R13 + 36u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 160u);
            Memory.Write32(ctx.R13 + 44u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 140u);
            Memory.Write32(ctx.R13 + 40u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            // R1 = count at sp+148 + count at sp+152, so both 20-byte tables share one multiply.
            // Example: counts 2 and 3 give 5, and the multiply below gives 100 bytes.
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = 20u;
            ctx.R2 = ctx.R1;
            // Unchecked multiply: only the low 32 bits of the product are kept.
            uint product300 = unchecked(ctx.R0 * ctx.R2);
            ctx.R2 = product300;
            ctx.R0 = Loads.Word(ctx.R13 + 44u);
            // Shifting left by 3 multiplies by 8, the entry size of the sp+160 table.
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R2 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            ctx.R1 = ctx.R1 + ((uint)(108));
            // The +108 together with (count - 1) * 8 nets to 100 + 8 * count for the count at
            // sp+140. The first 100 bytes are the header, and that table sits inline at offset
            // 100. With that count zero, 0 - 1 wraps in 32-bit unsigned arithmetic and shifting
            // left by 3 gives 0xFFFFFFF8; adding it takes 8 off the 108, leaving exactly 100.
            ctx.R0 = ctx.R0 - ((uint)(1));
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R1 + ctx.R0;
            // The counts at sp+156 (copy at sp+36), sp+136 (sp+32) and sp+144 (sp+28) are each
            // scaled by 8 and added in turn.
            ctx.R0 = Loads.Word(ctx.R13 + 36u);
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 32u);
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 28u);
            ctx.R0 = ctx.R0 << 3;
            ctx.R1 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            // The sp+132 count is scaled by 4, the smallest entry size, and added last. The add
            // sets flags, but none is tested before the call.
            ctx.R0 = ctx.R0 << 2;
            uint lhs301 = ctx.R1;
            uint rhs302 = ctx.R0;
            uint sum303 = lhs301 + rhs302;
            ctx.N = unchecked((int)sum303) < 0;
            ctx.Z = sum303 == 0u;
            ctx.C = sum303 < lhs301;
            ctx.V = unchecked((int)((lhs301 ^ sum303) & (rhs302 ^ sum303))) < 0;
            // Example: a count of 2 at sp+160 and 1 everywhere else gives 184 + 8 = 192 bytes in
            // R0 as the argument to FUN_020A8BA0.
            ctx.R0 = sum303;
            // FUN_020A8BA0 receives the total size in R0 and returns the block in R0, which is
            // kept in R4 for the rest of the routine.
            Scheduler.Cycles += CPUTiming.JumpCycles(34245536u, true);
            ctx.R14 = (uint)34250279;
            Recomp.PushActiveCall((uint)34250278);
            Funcs.FUN_020A8BA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250278)) return;
L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250272u, 2, true);
            uint lhs304 = ctx.R0;
            uint rhs305 = 0u;
            uint sum306 = lhs304 + rhs305;
            ctx.N = unchecked((int)sum306) < 0;
            ctx.Z = sum306 == 0u;
            ctx.C = sum306 < lhs304;
            ctx.V = unchecked((int)((lhs304 ^ sum306) & (rhs305 ^ sum306))) < 0;
            // R4 changes meaning here, from the byte count 4 to the block FUN_020A8BA0 returned.
            // The move sets flags, so Z tells whether that block is zero.
            ctx.R4 = sum306;
            // A zero result skips FUN_020A8E10 and the header stores; the table layout at L27 runs
            // on either path.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250314u, true);
                goto L27;
            }
            // Only the non-zero path charges these two fetches, calls FUN_020A8E10 and makes the
            // header stores.
            Scheduler.Cycles += CPUTiming.FetchCycles(34250272u, 2, true);
            // R0 still holds the new block here, since the move into R4 left R0 unchanged, so
            // FUN_020A8E10 is applied to it first. The header stores below come after the call, so
            // they replace anything it put in those fields.
            Scheduler.Cycles += CPUTiming.JumpCycles(34246160u, true);
            ctx.R14 = (uint)34250287;
            Recomp.PushActiveCall((uint)34250286);
            Funcs.FUN_020A8E10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250286)) return;
L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250272u, 9, true) + CPUTiming.FetchCycles(34250304u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250704u);
            // Word at offset 0 of the object; the constant is stored unchanged.
            ctx.R0 = 34642940u;
            // R1 copies the object base so it can become the address of the byte at +32 without
            // touching R4.
            ctx.R1 = ctx.R4;
            Memory.Write32(ctx.R4, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R0 = 16777217u;
            ctx.R1 = ctx.R1 + 32u;
            // Offsets +12/+16 and +20/+24 get the same two-word initial value as the stack slots,
            // since they later receive copies of sp+124 and sp+116 through FUN_020A4174.
            Memory.Write32(ctx.R4 + 12u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 16u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R0 = 16777217u;
            // The field pair at +20/+24 gets the same two words as +12/+16.
            Memory.Write32(ctx.R4 + 20u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R4 + 24u, ctx.R0);
            Memory.Write32(ctx.R4 + 28u, ctx.R0);
            // Clears the word at +28 and the byte at +32. These two fields and the word at +36 are
            // filled with 4, 1 and 4 bytes only at the very end.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250304u, 11, true) + CPUTiming.FetchCycles(34250336u, 16, true) + CPUTiming.FetchCycles(34250368u, 16, true) + CPUTiming.FetchCycles(34250400u, 2, true);
            // Table layout inside the new object, in memory order. The sp+140 table sits inline at
            // +100 with its count at +96. After it come the sp+160 table (count +56, pointer +60),
            // sp+156 (+64/+68), sp+136 (+72/+76), sp+152 with 20-byte entries (+80/+84), sp+144
            // (+48/+52), sp+148 with 20-byte entries (+40/+44) and sp+132 with 4-byte entries
            // (+88/+92). Each pointer is the previous pointer plus the previous table's byte size,
            // so this walk must add the same terms with the same entry sizes as the sum before the
            // allocation, or the last table runs past the end of the block.
            ctx.R0 = Loads.Word(ctx.R13 + 40u);
            // Example with every count 1 and the object at B: +60 = B+108, +68 = B+116, +76 =
            // B+124, +84 = B+132, +52 = B+152, +44 = B+160 and +92 = B+180. The 4-byte table then
            // ends at B+184, which is exactly the allocation size.
            ctx.R1 = ctx.R4;
            Memory.Write32(ctx.R4 + 96u, ctx.R0);
            ctx.R1 = ctx.R1 + 100u;
            ctx.R0 = ctx.R0 << 3;
            ctx.R0 = ctx.R1 + ctx.R0;
            // R1 = the sp+160 count, read from its copy at sp+44. It is stored to +56 and then
            // scaled by 8 to step past that table.
            ctx.R1 = Loads.Word(ctx.R13 + 44u);
            Memory.Write32(ctx.R4 + 60u, ctx.R0);
            Memory.Write32(ctx.R4 + 56u, ctx.R1);
            ctx.R1 = ctx.R1 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 36u);
            Memory.Write32(ctx.R4 + 68u, ctx.R0);
            Memory.Write32(ctx.R4 + 64u, ctx.R1);
            ctx.R1 = ctx.R1 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 32u);
            Memory.Write32(ctx.R4 + 76u, ctx.R0);
            Memory.Write32(ctx.R4 + 72u, ctx.R1);
            ctx.R1 = ctx.R1 << 3;
            // The +84 pointer goes into R2 rather than R0 because R0 is needed next to load the
            // sp+152 count.
            ctx.R2 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R13 + 48u);
            Memory.Write32(ctx.R4 + 84u, ctx.R2);
            // R3 = 20 serves both 20-byte multiplies below.
            ctx.R3 = 20u;
            ctx.R1 = ctx.R0;
            // 20-byte stride for the sp+152 table: with that count at 3, the sp+144 table starts
            // 60 bytes after the start of the sp+152 table.
            uint product307 = unchecked(ctx.R3 * ctx.R1);
            ctx.R1 = product307;
            Memory.Write32(ctx.R4 + 80u, ctx.R0);
            ctx.R0 = ctx.R2 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 28u);
            Memory.Write32(ctx.R4 + 52u, ctx.R0);
            Memory.Write32(ctx.R4 + 48u, ctx.R1);
            ctx.R1 = ctx.R1 << 3;
            ctx.R0 = ctx.R0 + ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 52u);
            Memory.Write32(ctx.R4 + 44u, ctx.R0);
            ctx.R2 = ctx.R1;
            uint product308 = unchecked(ctx.R3 * ctx.R2);
            ctx.R2 = product308;
            Memory.Write32(ctx.R4 + 40u, ctx.R1);
            // After stepping past the sp+148 table, R0 points at the 4-byte table, and that
            // address is stored to +92.
            ctx.R0 = ctx.R0 + ctx.R2;
            Memory.Write32(ctx.R4 + 92u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 24u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R3 = 16777217u;
            // Count for the 4-byte table. This table, the one at +48/+52 and the inline one at
            // +100 get no per-entry initial value here; each is filled by a single bulk read
            // later.
            Memory.Write32(ctx.R4 + 88u, ctx.R0);
            // R0 = 0 starts the index for the first loop. The loop body makes no calls, so the
            // index can stay in R0 the whole time.
            ctx.R0 = 0u;
            // Enters at the loop test, so a count of zero or below runs no iterations.
            Scheduler.Cycles += CPUTiming.JumpCycles(34250420u, true);
            goto L30;
L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250400u, 4, true);
            Recomp.NoteBlock(ctx, 34250404u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250404u);
            // Each of these loops walks one table and gives every 8-byte entry the same two-word
            // initial value as the stack slots. The zero test is on the computed entry address,
            // not on the entry's contents.
            ctx.R2 = Loads.Word(ctx.R4 + 60u);
            // Byte offset of the entry: index 3 is 24 bytes in.
            ctx.R1 = ctx.R0 << 3;
            uint sum309 = ctx.R2 + ctx.R1;
            ctx.Z = sum309 == 0u;
            ctx.R2 = sum309;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250418u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250400u, 3, true);
                // The first word gets the constant held in R3 since before the loop, and R1 is
                // then reused for the second word, 0.
                Memory.Write32(ctx.R2, ctx.R3);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R2 + 4u, ctx.R1);
            }
L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250400u, 1, true);
            // The increment falls into the test at L30, and the entry jump from L27 lands on that
            // same test.
            ctx.R0 = ctx.R0 + ((uint)(1));
L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250400u, 3, true);
            // Signed compare: N != V means index < count as signed values. A count read as
            // negative therefore behaves like zero. Example: a count of 0xFFFFFFFF is -1, and
            // index 0 is not below it.
            ctx.R1 = Loads.Word(ctx.R4 + 56u);
            uint lhs310 = ctx.R0;
            uint rhs311 = ctx.R1;
            uint diff312 = lhs310 - rhs311;
            ctx.N = unchecked((int)diff312) < 0;
            ctx.V = unchecked((int)((lhs310 ^ rhs311) & (lhs310 ^ diff312))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250404u, true);
                goto L28;
            }
            // Loop done. The index is reset and R3 reloaded before the loop over the table at +68.
            Scheduler.Cycles += CPUTiming.FetchCycles(34250400u, 3, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R3 = 16777217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250448u, true);
            goto L33;
L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 4, true);
            Recomp.NoteBlock(ctx, 34250432u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250432u);
            // Same loop shape for the table at +68, bounded by the count at +64.
            ctx.R2 = Loads.Word(ctx.R4 + 68u);
            ctx.R1 = ctx.R0 << 3;
            uint sum313 = ctx.R2 + ctx.R1;
            ctx.Z = sum313 == 0u;
            ctx.R2 = sum313;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250446u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 3, true);
                Memory.Write32(ctx.R2, ctx.R3);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R2 + 4u, ctx.R1);
            }
L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 1, true);
            ctx.R0 = ctx.R0 + ((uint)(1));
L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 64u);
            uint lhs314 = ctx.R0;
            uint rhs315 = ctx.R1;
            uint diff316 = lhs314 - rhs315;
            ctx.N = unchecked((int)diff316) < 0;
            ctx.V = unchecked((int)((lhs314 ^ rhs315) & (lhs314 ^ diff316))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250432u, true);
                goto L31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 3, true);
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R3 = 16777217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250476u, true);
            goto L36;
L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250432u, 2, true) + CPUTiming.FetchCycles(34250464u, 2, true);
            Recomp.NoteBlock(ctx, 34250460u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250460u);
            // Third loop, over the table at +76 and bounded by +72. These entries later receive
            // the nested results.
            ctx.R2 = Loads.Word(ctx.R4 + 76u);
            ctx.R1 = ctx.R0 << 3;
            uint sum317 = ctx.R2 + ctx.R1;
            ctx.Z = sum317 == 0u;
            ctx.R2 = sum317;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250474u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250464u, 3, true);
                Memory.Write32(ctx.R2, ctx.R3);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R2 + 4u, ctx.R1);
            }
L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250464u, 1, true);
            ctx.R0 = ctx.R0 + ((uint)(1));
L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250464u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 72u);
            uint lhs318 = ctx.R0;
            uint rhs319 = ctx.R1;
            uint diff320 = lhs318 - rhs319;
            ctx.N = unchecked((int)diff320) < 0;
            ctx.V = unchecked((int)((lhs318 ^ rhs319) & (lhs318 ^ diff320))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250460u, true);
                goto L34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250464u, 3, true);
            // The index moves to R1 for the 20-byte loop because R0 is used for the table base and
            // then the entry address.
            ctx.R1 = 0u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250696u);
            ctx.R3 = 16777217u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250510u, true);
            goto L39;
L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250464u, 4, true) + CPUTiming.FetchCycles(34250496u, 1, true);
            Recomp.NoteBlock(ctx, 34250488u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250488u);
            // Entries in the sp+152 table are 20 bytes. This sets both slots, at +4 and +12, and
            // leaves the word at +0, which the section loop fills later. Example: index 2 starts
            // 40 bytes past the table pointer.
            ctx.R2 = 20u;
            // Entry address = pointer at +84 plus index * 20.
            ctx.R0 = Loads.Word(ctx.R4 + 84u);
            uint product321 = unchecked(ctx.R1 * ctx.R2);
            ctx.R2 = product321;
            uint sum322 = ctx.R0 + ctx.R2;
            ctx.Z = sum322 == 0u;
            ctx.R0 = sum322;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250508u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250496u, 5, true);
                // The slots at entry +4 and +12 get the constant; +8 and +16 get 0.
                Memory.Write32(ctx.R0 + 4u, ctx.R3);
                ctx.R2 = 0u;
                Memory.Write32(ctx.R0 + 8u, ctx.R2);
                Memory.Write32(ctx.R0 + 12u, ctx.R3);
                Memory.Write32(ctx.R0 + 16u, ctx.R2);
            }
L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250496u, 1, true);
            ctx.R1 = ctx.R1 + ((uint)(1));
L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250496u, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 80u);
            uint lhs323 = ctx.R1;
            uint rhs324 = ctx.R0;
            uint diff325 = lhs323 - rhs324;
            ctx.N = unchecked((int)diff325) < 0;
            ctx.V = unchecked((int)((lhs323 ^ rhs324) & (lhs323 ^ diff325))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250488u, true);
                goto L37;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250496u, 2, true);
            // R0 = 0 enters at L42, which stores it as the first index in sp+68.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250540u, true);
            goto L42;
L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250496u, 4, true) + CPUTiming.FetchCycles(34250528u, 2, true);
            Recomp.NoteBlock(ctx, 34250520u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250520u);
            // The index for this loop lives in sp+68 rather than in a register because
            // FUN_020A8A28 may overwrite R0–R3, which are caller-saved. The same holds for the
            // later loops that keep their indices in sp+72, +8, +12, +16 and +20.
            ctx.R2 = Loads.Word(ctx.R13 + 68u);
            ctx.R1 = 20u;
            // Entry address = pointer at +44 plus index * 20; index 2 is 40 bytes in.
            ctx.R0 = Loads.Word(ctx.R4 + 44u);
            uint product326 = unchecked(ctx.R2 * ctx.R1);
            ctx.R1 = product326;
            uint lhs327 = ctx.R0;
            uint rhs328 = ctx.R1;
            uint sum329 = lhs327 + rhs328;
            ctx.N = unchecked((int)sum329) < 0;
            ctx.Z = sum329 == 0u;
            ctx.C = sum329 < lhs327;
            ctx.V = unchecked((int)((lhs327 ^ sum329) & (rhs328 ^ sum329))) < 0;
            ctx.R0 = sum329;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250536u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250528u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34245160u, true);
                ctx.R14 = (uint)34250537;
                Recomp.PushActiveCall((uint)34250536);
                // Each 20-byte entry of the sp+148 table is prepared with FUN_020A8A28, the same
                // routine used on the scratch record at sp+184 before it is read into.
                Funcs.FUN_020A8A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250536)) return;
            }
L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250528u, 2, true);
            // After the call the index is reloaded from sp+68, not taken from a register.
            ctx.R0 = Loads.Word(ctx.R13 + 68u);
            ctx.R0 = ctx.R0 + ((uint)(1));
L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250528u, 5, true);
            // The index is stored before the test, so the entry path and the increment path share
            // one store.
            Memory.Write32(ctx.R13 + 68u, ctx.R0);
            // Like the four loops before it, this loop is bounded by the object's own count field,
            // here +40. The section loops later test the stack originals instead.
            ctx.R1 = Loads.Word(ctx.R4 + 40u);
            ctx.R0 = Loads.Word(ctx.R13 + 68u);
            uint lhs330 = ctx.R0;
            uint rhs331 = ctx.R1;
            uint diff332 = lhs330 - rhs331;
            ctx.N = unchecked((int)diff332) < 0;
            ctx.V = unchecked((int)((lhs330 ^ rhs331) & (lhs330 ^ diff332))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250520u, true);
                goto L40;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250528u, 4, true);
            // FUN_020A9898 gets the stack slot sp+100 and the object. From here on every failure
            // goes through L47, which also passes sp+100 to FUN_020A414C.
            ctx.R0 = ctx.R13 + 100u;
            uint lhs333 = ctx.R4;
            uint rhs334 = 0u;
            uint sum335 = lhs333 + rhs334;
            ctx.N = unchecked((int)sum335) < 0;
            ctx.Z = sum335 == 0u;
            ctx.C = sum335 < lhs333;
            ctx.V = unchecked((int)((lhs333 ^ sum335) & (rhs334 ^ sum335))) < 0;
            // R1 = object, through a flag-setting move.
            ctx.R1 = sum335;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248856u, true);
            ctx.R14 = (uint)34250559;
            Recomp.PushActiveCall((uint)34250558);
            Funcs.FUN_020A9898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250558)) return;
L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250528u, 1, true) + CPUTiming.FetchCycles(34250560u, 4, true);
            // Copies the slots read at the start (sp+124, then sp+116 below) into the object's
            // fields at +12 and +20 through FUN_020A4174. The stack slots are still passed to
            // FUN_020A414C on both exits.
            ctx.R0 = ctx.R4;
            uint lhs336 = ctx.R0;
            uint rhs337 = 12u;
            uint sum338 = lhs336 + rhs337;
            ctx.N = unchecked((int)sum338) < 0;
            ctx.Z = sum338 == 0u;
            ctx.C = sum338 < lhs336;
            ctx.V = unchecked((int)((lhs336 ^ sum338) & (rhs337 ^ sum338))) < 0;
            // R0 = object + 12 is the destination and R1 = sp+124 the source.
            ctx.R0 = sum338;
            ctx.R1 = ctx.R13 + 124u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250569;
            Recomp.PushActiveCall((uint)34250568);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250568)) return;
L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250560u, 5, true);
            ctx.R0 = ctx.R4;
            uint lhs339 = ctx.R0;
            uint rhs340 = 20u;
            uint sum341 = lhs339 + rhs340;
            ctx.N = unchecked((int)sum341) < 0;
            ctx.Z = sum341 == 0u;
            ctx.C = sum341 < lhs339;
            ctx.V = unchecked((int)((lhs339 ^ sum341) & (rhs340 ^ sum341))) < 0;
            ctx.R0 = sum341;
            ctx.R1 = ctx.R13 + 116u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250579;
            Recomp.PushActiveCall((uint)34250578);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250578)) return;
L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250560u, 6, true);
            // Each section is preceded by a FUN_020A9440 call with the constant reloaded into R3,
            // because R4 now holds the object. A zero result sends the routine to the failure
            // path.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250700u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs342 = ctx.R5;
            uint rhs343 = 0u;
            uint sum344 = lhs342 + rhs343;
            ctx.N = unchecked((int)sum344) < 0;
            ctx.Z = sum344 == 0u;
            ctx.C = sum344 < lhs342;
            ctx.V = unchecked((int)((lhs342 ^ sum344) & (rhs343 ^ sum344))) < 0;
            ctx.R2 = sum344;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34250591;
            Recomp.PushActiveCall((uint)34250590);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250590)) return;
L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250560u, 1, true) + CPUTiming.FetchCycles(34250592u, 1, true);
            uint lhs345 = ctx.R0;
            uint rhs346 = 0u;
            uint diff347 = lhs345 - rhs346;
            ctx.N = unchecked((int)diff347) < 0;
            ctx.Z = diff347 == 0u;
            ctx.C = lhs345 >= rhs346;
            ctx.V = unchecked((int)((lhs345 ^ rhs346) & (lhs345 ^ diff347))) < 0;
            // On success the code jumps over the failure block to L52; a zero result falls
            // straight into L47.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250622u, true);
                goto L52;
            }
L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 3, true);
            Recomp.NoteBlock(ctx, 34250594u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250594u);
            // Failure path after the allocation. It passes sp+100 to FUN_020A414C, then falls
            // through to do the same for sp+108, sp+116 and sp+124, and returns 0. On this path
            // the object is reached only through sp+100, which was passed to FUN_020A9898 together
            // with it.
            ctx.R0 = ctx.R13 + 100u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250601;
            Recomp.PushActiveCall((uint)34250600);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250600)) return;
L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 3, true);
            // Early failures enter here from L1, so on that path only the three slots from the
            // prologue are released.
            ctx.R0 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250607;
            Recomp.PushActiveCall((uint)34250606);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250606)) return;
L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 3, true);
            // The slots are released in the reverse of the order they were set up: sp+108, then
            // sp+116, then sp+124.
            ctx.R0 = ctx.R13 + 116u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250613;
            Recomp.PushActiveCall((uint)34250612);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250612)) return;
L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 3, true);
            ctx.R0 = ctx.R13 + 124u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250619;
            Recomp.PushActiveCall((uint)34250618);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250618)) return;
L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 2, true);
            // Loads 0 with a move that sets only N and Z. C and V keep what the last FUN_020A414C
            // call left.
            uint imm348 = 0u;
            ctx.N = unchecked((int)imm348) < 0;
            ctx.Z = imm348 == 0u;
            ctx.R0 = imm348;
            Scheduler.Cycles += CPUTiming.JumpCycles(34251448u, true);
            // Failure result: 0 in R0 with Z set, then the shared epilogue.
            goto L132;
L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250592u, 1, true) + CPUTiming.FetchCycles(34250624u, 1, true);
            // Section for the sp+160 count. For each entry, FUN_020A9544 fills the reusable slot
            // sp+108 and FUN_020A4174 copies it into the next 8-byte entry of the table at +60.
            // sp+108 is shared by several sections and is released only at exit.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250662u, true);
            goto L57;
L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250624u, 6, true);
            Recomp.NoteBlock(ctx, 34250626u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250626u);
            // FUN_020A9544 order again: R1 = incoming R1, R2 = incoming R2, and the destination is
            // sp+108.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs349 = ctx.R6;
            uint rhs350 = 0u;
            uint sum351 = lhs349 + rhs350;
            ctx.N = unchecked((int)sum351) < 0;
            ctx.Z = sum351 == 0u;
            ctx.C = sum351 < lhs349;
            ctx.V = unchecked((int)((lhs349 ^ sum351) & (rhs350 ^ sum351))) < 0;
            ctx.R2 = sum351;
            ctx.R3 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34250639;
            Recomp.PushActiveCall((uint)34250638);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250638)) return;
L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250624u, 2, true);
            uint lhs352 = ctx.R0;
            uint rhs353 = 0u;
            uint diff354 = lhs352 - rhs353;
            ctx.N = unchecked((int)diff354) < 0;
            ctx.Z = diff354 == 0u;
            ctx.C = lhs352 >= rhs353;
            ctx.V = unchecked((int)((lhs352 ^ rhs353) & (lhs352 ^ diff354))) < 0;
            // A zero result goes straight to L47, which falls through to L48 and passes sp+108 to
            // FUN_020A414C along with the other slots.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250644u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250624u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250624u, 6, true) + CPUTiming.FetchCycles(34250656u, 1, true);
            // Entry address = table pointer + index * 8; index 3 is 24 bytes in.
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            ctx.R1 = Loads.Word(ctx.R4 + 60u);
            ctx.R0 = ctx.R0 << 3;
            uint lhs355 = ctx.R1;
            uint rhs356 = ctx.R0;
            uint sum357 = lhs355 + rhs356;
            ctx.N = unchecked((int)sum357) < 0;
            ctx.Z = sum357 == 0u;
            ctx.C = sum357 < lhs355;
            ctx.V = unchecked((int)((lhs355 ^ sum357) & (rhs356 ^ sum357))) < 0;
            ctx.R0 = sum357;
            ctx.R1 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250659;
            Recomp.PushActiveCall((uint)34250658);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250658)) return;
L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250656u, 2, true);
            // The index is reloaded from sp+72 because the copy call may change R0.
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            ctx.R0 = ctx.R0 + ((uint)(1));
L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250656u, 5, true);
            // The loop bound is the original count at sp+160, not its copy at sp+44 or the
            // object's field at +56, which all hold the same value.
            Memory.Write32(ctx.R13 + 72u, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R13 + 160u);
            ctx.R0 = Loads.Word(ctx.R13 + 72u);
            uint lhs358 = ctx.R0;
            uint rhs359 = ctx.R1;
            uint diff360 = lhs358 - rhs359;
            ctx.N = unchecked((int)diff360) < 0;
            ctx.V = unchecked((int)((lhs358 ^ rhs359) & (lhs358 ^ diff360))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250626u, true);
                goto L53;
            }
            // Gate for the sp+156 section, with the same arguments as the gate at L45.
            Scheduler.Cycles += CPUTiming.FetchCycles(34250656u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34250700u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs361 = ctx.R5;
            uint rhs362 = 0u;
            uint sum363 = lhs361 + rhs362;
            ctx.N = unchecked((int)sum363) < 0;
            ctx.Z = sum363 == 0u;
            ctx.C = sum363 < lhs361;
            ctx.V = unchecked((int)((lhs361 ^ sum363) & (rhs362 ^ sum363))) < 0;
            ctx.R2 = sum363;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34250685;
            Recomp.PushActiveCall((uint)34250684);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250684)) return;
L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250656u, 2, true);
            uint lhs364 = ctx.R0;
            uint rhs365 = 0u;
            uint diff366 = lhs364 - rhs365;
            ctx.N = unchecked((int)diff366) < 0;
            ctx.Z = diff366 == 0u;
            ctx.C = lhs364 >= rhs365;
            ctx.V = unchecked((int)((lhs364 ^ rhs365) & (lhs364 ^ diff366))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250690u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250688u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250688u, 2, true);
            // Starts the sp+156 loop at index 0 through the store at L64.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250744u, true);
            goto L64;
L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250688u, 6, true);
            Recomp.NoteBlock(ctx, 34250708u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250708u);
            // Same pattern for the sp+156 count into the table at +68, with the index in sp+8.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs367 = ctx.R6;
            uint rhs368 = 0u;
            uint sum369 = lhs367 + rhs368;
            ctx.N = unchecked((int)sum369) < 0;
            ctx.Z = sum369 == 0u;
            ctx.C = sum369 < lhs367;
            ctx.V = unchecked((int)((lhs367 ^ sum369) & (rhs368 ^ sum369))) < 0;
            ctx.R2 = sum369;
            ctx.R3 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34250721;
            Recomp.PushActiveCall((uint)34250720);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250720)) return;
L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250720u, 2, true);
            uint lhs370 = ctx.R0;
            uint rhs371 = 0u;
            uint diff372 = lhs370 - rhs371;
            ctx.N = unchecked((int)diff372) < 0;
            ctx.Z = diff372 == 0u;
            ctx.C = lhs370 >= rhs371;
            ctx.V = unchecked((int)((lhs370 ^ rhs371) & (lhs370 ^ diff372))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250726u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250720u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250720u, 7, true);
            // Entry address = pointer at +68 plus index * 8.
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R1 = Loads.Word(ctx.R4 + 68u);
            ctx.R0 = ctx.R0 << 3;
            uint lhs373 = ctx.R1;
            uint rhs374 = ctx.R0;
            uint sum375 = lhs373 + rhs374;
            ctx.N = unchecked((int)sum375) < 0;
            ctx.Z = sum375 == 0u;
            ctx.C = sum375 < lhs373;
            ctx.V = unchecked((int)((lhs373 ^ sum375) & (rhs374 ^ sum375))) < 0;
            ctx.R0 = sum375;
            ctx.R1 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250741;
            Recomp.PushActiveCall((uint)34250740);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250740)) return;
L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250720u, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            ctx.R0 = ctx.R0 + ((uint)(1));
L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250720u, 4, true) + CPUTiming.FetchCycles(34250752u, 1, true);
            // As in the other section loops, the index is stored to sp+8 before the test.
            Memory.Write32(ctx.R13 + 8u, ctx.R0);
            // The bound is the original count at sp+156.
            ctx.R1 = Loads.Word(ctx.R13 + 156u);
            ctx.R0 = Loads.Word(ctx.R13 + 8u);
            uint lhs376 = ctx.R0;
            uint rhs377 = ctx.R1;
            uint diff378 = lhs376 - rhs377;
            ctx.N = unchecked((int)diff378) < 0;
            ctx.V = unchecked((int)((lhs376 ^ rhs377) & (lhs376 ^ diff378))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250708u, true);
                goto L60;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250752u, 6, true);
            // Gate before the sp+152 section, whose entries are the 20-byte ones set up in the L37
            // loop.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs379 = ctx.R5;
            uint rhs380 = 0u;
            uint sum381 = lhs379 + rhs380;
            ctx.N = unchecked((int)sum381) < 0;
            ctx.Z = sum381 == 0u;
            ctx.C = sum381 < lhs379;
            ctx.V = unchecked((int)((lhs379 ^ sum381) & (rhs380 ^ sum381))) < 0;
            ctx.R2 = sum381;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34250767;
            Recomp.PushActiveCall((uint)34250766);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250766)) return;
L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250752u, 2, true);
            uint lhs382 = ctx.R0;
            uint rhs383 = 0u;
            uint diff384 = lhs382 - rhs383;
            ctx.N = unchecked((int)diff384) < 0;
            ctx.Z = diff384 == 0u;
            ctx.C = lhs382 >= rhs383;
            ctx.V = unchecked((int)((lhs382 ^ rhs383) & (lhs382 ^ diff384))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250772u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250752u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250752u, 6, true) + CPUTiming.FetchCycles(34250784u, 1, true);
            // Section for the sp+152 count, with its index in sp+12. Each entry is assembled in a
            // scratch record at sp+164: a word at +0, a slot at +4 (sp+168) and a slot at +12
            // (sp+176), the same layout as a 20-byte table entry. sp+76 is written twice; only the
            // second value, the address sp+176, is read later.
            ctx.R0 = 0u;
            // Here the index starts at 0 in sp+12 directly, and L83 only reads it, because the
            // increment at L82 stores it itself.
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
            ctx.R0 = ctx.R13 + 164u;
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            // sp+164 + 12 = sp+176, the second scratch slot. Its address is what later copies read
            // back from sp+76.
            ctx.R0 = ctx.R0 + ((uint)(12));
            Memory.Write32(ctx.R13 + 76u, ctx.R0);
            // Enters at the bound test L83, so a count of zero or below reads no entries.
            Scheduler.Cycles += CPUTiming.JumpCycles(34250956u, true);
            goto L83;
L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250784u, 12, true);
            Recomp.NoteBlock(ctx, 34250786u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250786u);
            // The slot at sp+88 gets its initial value before the first read of the entry, so the
            // shared failure exit at L73 can always pass it to FUN_020A414C, whichever of the
            // three reads fails.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251456u);
            ctx.R0 = 16777217u;
            // R1 = incoming R2 is set early for the FUN_020A9410 call below; none of the stores in
            // between change R1.
            ctx.R1 = ctx.R6;
            Memory.Write32(ctx.R13 + 88u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 92u, ctx.R0);
            // Byte count 4 for the word read into sp+96.
            ctx.R0 = 4u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            uint lhs385 = ctx.R5;
            uint rhs386 = 0u;
            uint sum387 = lhs385 + rhs386;
            ctx.N = unchecked((int)sum387) < 0;
            ctx.Z = sum387 == 0u;
            ctx.C = sum387 < lhs385;
            ctx.V = unchecked((int)((lhs385 ^ sum387) & (rhs386 ^ sum387))) < 0;
            ctx.R2 = sum387;
            // First a 4-byte word into sp+96, then a slot into sp+108, then a slot into sp+88. Any
            // zero result goes to L73.
            ctx.R3 = ctx.R13 + 96u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34250811;
            Recomp.PushActiveCall((uint)34250810);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250810)) return;
L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250784u, 2, true);
            uint lhs388 = ctx.R0;
            uint rhs389 = 0u;
            uint diff390 = lhs388 - rhs389;
            ctx.N = unchecked((int)diff390) < 0;
            ctx.Z = diff390 == 0u;
            ctx.C = lhs388 >= rhs389;
            ctx.V = unchecked((int)((lhs388 ^ rhs389) & (lhs388 ^ diff390))) < 0;
            // From this point failures go to L73 rather than L47, so sp+88 is released for the
            // current entry first.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250816u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250784u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250850u, true);
                goto L73;
            }
L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250816u, 6, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs391 = ctx.R6;
            uint rhs392 = 0u;
            uint sum393 = lhs391 + rhs392;
            ctx.N = unchecked((int)sum393) < 0;
            ctx.Z = sum393 == 0u;
            ctx.C = sum393 < lhs391;
            ctx.V = unchecked((int)((lhs391 ^ sum393) & (rhs392 ^ sum393))) < 0;
            ctx.R2 = sum393;
            // Second read of the entry, into the shared slot sp+108.
            ctx.R3 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34250829;
            Recomp.PushActiveCall((uint)34250828);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250828)) return;
L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250816u, 2, true);
            uint lhs394 = ctx.R0;
            uint rhs395 = 0u;
            uint diff396 = lhs394 - rhs395;
            ctx.N = unchecked((int)diff396) < 0;
            ctx.Z = diff396 == 0u;
            ctx.C = lhs394 >= rhs395;
            ctx.V = unchecked((int)((lhs394 ^ rhs395) & (lhs394 ^ diff396))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250834u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250816u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250850u, true);
                goto L73;
            }
L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250816u, 6, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs397 = ctx.R6;
            uint rhs398 = 0u;
            uint sum399 = lhs397 + rhs398;
            ctx.N = unchecked((int)sum399) < 0;
            ctx.Z = sum399 == 0u;
            ctx.C = sum399 < lhs397;
            ctx.V = unchecked((int)((lhs397 ^ sum399) & (rhs398 ^ sum399))) < 0;
            ctx.R2 = sum399;
            // Third read, into sp+88, the slot set up at the top of this iteration.
            ctx.R3 = ctx.R13 + 88u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34250847;
            Recomp.PushActiveCall((uint)34250846);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250846)) return;
L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250816u, 1, true) + CPUTiming.FetchCycles(34250848u, 1, true);
            uint lhs400 = ctx.R0;
            uint rhs401 = 0u;
            uint diff402 = lhs400 - rhs401;
            ctx.N = unchecked((int)diff402) < 0;
            ctx.Z = diff402 == 0u;
            ctx.C = lhs400 >= rhs401;
            ctx.V = unchecked((int)((lhs400 ^ rhs401) & (lhs400 ^ diff402))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250858u, true);
                goto L76;
            }
L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250848u, 1, true);
            // Releases sp+88 for the current entry. L74 then passes R0 to FUN_020A414C and jumps
            // to the common failure path. The sp+148 section reuses L74 with its own scratch
            // record at sp+184 in R0.
            ctx.R0 = ctx.R13 + 88u;
L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250848u, 2, true);
            Recomp.NoteBlock(ctx, 34250852u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250852u);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250857;
            Recomp.PushActiveCall((uint)34250856);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250856)) return;
L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250848u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
            goto L47;
L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250848u, 11, true) + CPUTiming.FetchCycles(34250880u, 3, true);
            // The word read into sp+96 is copied to sp+64, which is what the stores at L78 read.
            ctx.R0 = Loads.Word(ctx.R13 + 96u);
            // R1 = sp+88 is set here and stays unchanged through the stores below, so it is the
            // source for the first copy.
            ctx.R1 = ctx.R13 + 88u;
            Memory.Write32(ctx.R13 + 64u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251456u);
            ctx.R0 = 16777217u;
            // Both scratch slots, sp+168/172 and sp+176/180, get the constant and 0 before
            // anything is copied into them.
            Memory.Write32(ctx.R13 + 168u, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 172u, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251456u);
            ctx.R0 = 16777217u;
            Memory.Write32(ctx.R13 + 176u, ctx.R0);
            uint imm403 = 0u;
            ctx.N = unchecked((int)imm403) < 0;
            ctx.Z = imm403 == 0u;
            ctx.R0 = imm403;
            Memory.Write32(ctx.R13 + 180u, ctx.R0);
            // Copies sp+88 into the scratch slot at sp+168, then sp+108 into the one at sp+176,
            // whose address comes from sp+76.
            ctx.R0 = ctx.R13 + 168u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250887;
            Recomp.PushActiveCall((uint)34250886);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250886)) return;
L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250880u, 4, true);
            // The destination is sp+176, read back from sp+76, and the source is sp+108.
            ctx.R0 = Loads.Word(ctx.R13 + 76u);
            ctx.R1 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250895;
            Recomp.PushActiveCall((uint)34250894);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250894)) return;
L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250880u, 9, true) + CPUTiming.FetchCycles(34250912u, 7, true);
            ctx.R1 = Loads.Word(ctx.R13 + 64u);
            // Puts the word at offset 0 of the scratch record and at offset 0 of the table entry,
            // then copies the scratch slots into the entry at +4 and +12. Entry address = table
            // pointer at +84 plus index * 20, so index 2 is 40 bytes in. The entry pointer is kept
            // in sp+60 across the calls.
            ctx.R0 = ctx.R13 + 164u;
            // The word from sp+96, passed on through sp+64, goes to offset 0 of the scratch
            // record.
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R1 = 20u;
            ctx.R2 = Loads.Word(ctx.R4 + 84u);
            uint product404 = unchecked(ctx.R0 * ctx.R1);
            ctx.R1 = product404;
            ctx.R0 = ctx.R2 + ctx.R1;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 64u);
            // The same word is stored at offset 0 of the table entry. R2 + R1 is the entry address
            // that was also saved at sp+60.
            Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            // R1 = sp+168 is the source; R0 becomes entry + 4, the destination.
            ctx.R1 = ctx.R13 + 168u;
            uint lhs405 = ctx.R0;
            uint rhs406 = 4u;
            uint sum407 = lhs405 + rhs406;
            ctx.N = unchecked((int)sum407) < 0;
            ctx.Z = sum407 == 0u;
            ctx.C = sum407 < lhs405;
            ctx.V = unchecked((int)((lhs405 ^ sum407) & (rhs406 ^ sum407))) < 0;
            ctx.R0 = sum407;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250927;
            Recomp.PushActiveCall((uint)34250926);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250926)) return;
L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250912u, 6, true);
            // sp+60 is advanced by 12 before the store, so it ends pointing at the entry's +12
            // slot. Nothing after this reads it for the current entry.
            ctx.R0 = Loads.Word(ctx.R13 + 60u);
            ctx.R1 = ctx.R13 + 176u;
            uint lhs408 = ctx.R0;
            uint rhs409 = 12u;
            uint sum410 = lhs408 + rhs409;
            ctx.N = unchecked((int)sum410) < 0;
            ctx.Z = sum410 == 0u;
            ctx.C = sum410 < lhs408;
            ctx.V = unchecked((int)((lhs408 ^ sum410) & (rhs409 ^ sum410))) < 0;
            ctx.R0 = sum410;
            Memory.Write32(ctx.R13 + 60u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34250939;
            Recomp.PushActiveCall((uint)34250938);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250938)) return;
L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250912u, 3, true);
            // FUN_020A89E0 gets the whole scratch record at sp+164 after its slots were copied
            // out. Then sp+88 is released and the index is advanced.
            ctx.R0 = ctx.R13 + 164u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245088u, true);
            ctx.R14 = (uint)34250945;
            Recomp.PushActiveCall((uint)34250944);
            Funcs.FUN_020A89E0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250944)) return;
L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250944u, 3, true);
            // sp+88 is released after each entry, and each iteration gives it the initial value
            // again at L67.
            ctx.R0 = ctx.R13 + 88u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34250951;
            Recomp.PushActiveCall((uint)34250950);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250950)) return;
L82:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250944u, 3, true);
            // Unlike the other section loops, this increment stores the index itself and falls
            // into a test that only reads it.
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            ctx.R0 = ctx.R0 + ((uint)(1));
            Memory.Write32(ctx.R13 + 12u, ctx.R0);
L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250944u, 4, true);
            // The bound is the original count at sp+152.
            ctx.R1 = Loads.Word(ctx.R13 + 152u);
            ctx.R0 = Loads.Word(ctx.R13 + 12u);
            uint lhs411 = ctx.R0;
            uint rhs412 = ctx.R1;
            uint diff413 = lhs411 - rhs412;
            ctx.N = unchecked((int)diff413) < 0;
            ctx.V = unchecked((int)((lhs411 ^ rhs412) & (lhs411 ^ diff413))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250786u, true);
                goto L67;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34250944u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            // Gate for the sp+148 section.
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs414 = ctx.R5;
            uint rhs415 = 0u;
            uint sum416 = lhs414 + rhs415;
            ctx.N = unchecked((int)sum416) < 0;
            ctx.Z = sum416 == 0u;
            ctx.C = sum416 < lhs414;
            ctx.V = unchecked((int)((lhs414 ^ sum416) & (rhs415 ^ sum416))) < 0;
            ctx.R2 = sum416;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34250977;
            Recomp.PushActiveCall((uint)34250976);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250976)) return;
L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 2, true);
            uint lhs417 = ctx.R0;
            uint rhs418 = 0u;
            uint diff419 = lhs417 - rhs418;
            ctx.N = unchecked((int)diff419) < 0;
            ctx.Z = diff419 == 0u;
            ctx.C = lhs417 >= rhs418;
            ctx.V = unchecked((int)((lhs417 ^ rhs418) & (lhs417 ^ diff419))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250982u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 2, true);
            // Starts the sp+148 loop at index 0 through the store at L99.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34251120u, true);
            goto L99;
L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 3, true);
            Recomp.NoteBlock(ctx, 34250986u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34250986u);
            // Section for the sp+148 count, with its index in sp+16. The 20-byte scratch record at
            // sp+184 is prepared with FUN_020A8A28, receives a slot from FUN_020A9544 and then
            // three 4-byte words.
            ctx.R0 = ctx.R13 + 184u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34245160u, true);
            ctx.R14 = (uint)34250993;
            Recomp.PushActiveCall((uint)34250992);
            Funcs.FUN_020A8A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34250992)) return;
L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 6, true);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs420 = ctx.R6;
            uint rhs421 = 0u;
            uint sum422 = lhs420 + rhs421;
            ctx.N = unchecked((int)sum422) < 0;
            ctx.Z = sum422 == 0u;
            ctx.C = sum422 < lhs420;
            ctx.V = unchecked((int)((lhs420 ^ sum422) & (rhs421 ^ sum422))) < 0;
            ctx.R2 = sum422;
            // FUN_020A9544 gets the scratch record at sp+184 itself as its destination.
            ctx.R3 = ctx.R13 + 184u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248004u, true);
            ctx.R14 = (uint)34251005;
            Recomp.PushActiveCall((uint)34251004);
            Funcs.FUN_020A9544(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251004)) return;
L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34250976u, 2, true);
            uint lhs423 = ctx.R0;
            uint rhs424 = 0u;
            uint diff425 = lhs423 - rhs424;
            ctx.N = unchecked((int)diff425) < 0;
            ctx.Z = diff425 == 0u;
            ctx.C = lhs423 >= rhs424;
            ctx.V = unchecked((int)((lhs423 ^ rhs424) & (lhs423 ^ diff425))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251010u, true);
            }
            else
            {
                // Failures in this section go to L95, which passes sp+184 to FUN_020A414C before
                // the common failure path.
                Scheduler.Cycles += CPUTiming.FetchCycles(34251008u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34251074u, true);
                goto L95;
            }
L89:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251008u, 8, true);
            // The three words of each entry are read into sp+200, sp+192 and sp+196 in that order,
            // and stored into the entry at +16, +8 and +12. So the first word read lands at entry
            // offset +16. Example: words a, b, c read in turn give +8 = b, +12 = c, +16 = a.
            ctx.R0 = 4u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs426 = ctx.R5;
            uint rhs427 = 0u;
            uint sum428 = lhs426 + rhs427;
            ctx.N = unchecked((int)sum428) < 0;
            ctx.Z = sum428 == 0u;
            ctx.C = sum428 < lhs426;
            ctx.V = unchecked((int)((lhs426 ^ sum428) & (rhs427 ^ sum428))) < 0;
            ctx.R2 = sum428;
            ctx.R3 = ctx.R13 + 200u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251027;
            Recomp.PushActiveCall((uint)34251026);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251026)) return;
L90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251008u, 2, true);
            uint lhs429 = ctx.R0;
            uint rhs430 = 0u;
            uint diff431 = lhs429 - rhs430;
            ctx.N = unchecked((int)diff431) < 0;
            ctx.Z = diff431 == 0u;
            ctx.C = lhs429 >= rhs430;
            ctx.V = unchecked((int)((lhs429 ^ rhs430) & (lhs429 ^ diff431))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251032u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251008u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34251074u, true);
                goto L95;
            }
L91:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251008u, 4, true) + CPUTiming.FetchCycles(34251040u, 4, true);
            ctx.R0 = 4u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs432 = ctx.R5;
            uint rhs433 = 0u;
            uint sum434 = lhs432 + rhs433;
            ctx.N = unchecked((int)sum434) < 0;
            ctx.Z = sum434 == 0u;
            ctx.C = sum434 < lhs432;
            ctx.V = unchecked((int)((lhs432 ^ sum434) & (rhs433 ^ sum434))) < 0;
            ctx.R2 = sum434;
            ctx.R3 = ctx.R13 + 192u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251049;
            Recomp.PushActiveCall((uint)34251048);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251048)) return;
L92:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251040u, 2, true);
            uint lhs435 = ctx.R0;
            uint rhs436 = 0u;
            uint diff437 = lhs435 - rhs436;
            ctx.N = unchecked((int)diff437) < 0;
            ctx.Z = diff437 == 0u;
            ctx.C = lhs435 >= rhs436;
            ctx.V = unchecked((int)((lhs435 ^ rhs436) & (lhs435 ^ diff437))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251054u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251040u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34251074u, true);
                goto L95;
            }
L93:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251040u, 8, true);
            ctx.R0 = 4u;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs438 = ctx.R5;
            uint rhs439 = 0u;
            uint sum440 = lhs438 + rhs439;
            ctx.N = unchecked((int)sum440) < 0;
            ctx.Z = sum440 == 0u;
            ctx.C = sum440 < lhs438;
            ctx.V = unchecked((int)((lhs438 ^ sum440) & (rhs439 ^ sum440))) < 0;
            ctx.R2 = sum440;
            ctx.R3 = ctx.R13 + 196u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251071;
            Recomp.PushActiveCall((uint)34251070);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251070)) return;
L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251040u, 1, true) + CPUTiming.FetchCycles(34251072u, 1, true);
            uint lhs441 = ctx.R0;
            uint rhs442 = 0u;
            uint diff443 = lhs441 - rhs442;
            ctx.N = unchecked((int)diff443) < 0;
            ctx.Z = diff443 == 0u;
            ctx.C = lhs441 >= rhs442;
            ctx.V = unchecked((int)((lhs441 ^ rhs442) & (lhs441 ^ diff443))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251078u, true);
                goto L96;
            }
L95:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251072u, 2, true);
            // Any failure in this section passes the scratch record at sp+184 to FUN_020A414C
            // through L74 before the common failure path.
            ctx.R0 = ctx.R13 + 184u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34250852u, true);
            goto L74;
L96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251072u, 9, true);
            // Entry address = table pointer at +44 plus index * 20, kept in sp+56 across the copy
            // call.
            ctx.R2 = Loads.Word(ctx.R13 + 16u);
            ctx.R1 = 20u;
            ctx.R0 = Loads.Word(ctx.R4 + 44u);
            uint product444 = unchecked(ctx.R2 * ctx.R1);
            ctx.R1 = product444;
            uint lhs445 = ctx.R0;
            uint rhs446 = ctx.R1;
            uint sum447 = lhs445 + rhs446;
            ctx.N = unchecked((int)sum447) < 0;
            ctx.Z = sum447 == 0u;
            ctx.C = sum447 < lhs445;
            ctx.V = unchecked((int)((lhs445 ^ sum447) & (rhs446 ^ sum447))) < 0;
            ctx.R0 = sum447;
            Memory.Write32(ctx.R13 + 56u, ctx.R0);
            // The source of the copy is the scratch record at sp+184, and the destination is the
            // start of the entry.
            ctx.R1 = ctx.R13 + 184u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34251097;
            Recomp.PushActiveCall((uint)34251096);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251096)) return;
L97:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251072u, 4, true) + CPUTiming.FetchCycles(34251104u, 6, true);
            ctx.R1 = Loads.Word(ctx.R13 + 192u);
            // The entry address is reloaded from sp+56 because the copy call may have changed R0.
            ctx.R0 = Loads.Word(ctx.R13 + 56u);
            Memory.Write32(ctx.R0 + 8u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 196u);
            Memory.Write32(ctx.R0 + 12u, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R13 + 200u);
            Memory.Write32(ctx.R0 + 16u, ctx.R1);
            // The scratch record is passed to FUN_020A414C after every entry, and each iteration
            // prepares it again with FUN_020A8A28.
            ctx.R0 = ctx.R13 + 184u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251117;
            Recomp.PushActiveCall((uint)34251116);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251116)) return;
L98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251104u, 2, true);
            // The index is reloaded from sp+16 and incremented; the store happens at L99.
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            ctx.R0 = ctx.R0 + ((uint)(1));
L99:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251104u, 5, true);
            Memory.Write32(ctx.R13 + 16u, ctx.R0);
            // The bound is the original count at sp+148. Z and C are computed here too, but only N
            // and V decide the branch.
            ctx.R1 = Loads.Word(ctx.R13 + 148u);
            ctx.R0 = Loads.Word(ctx.R13 + 16u);
            uint lhs448 = ctx.R0;
            uint rhs449 = ctx.R1;
            uint diff450 = lhs448 - rhs449;
            ctx.N = unchecked((int)diff450) < 0;
            ctx.Z = diff450 == 0u;
            ctx.C = lhs448 >= rhs449;
            ctx.V = unchecked((int)((lhs448 ^ rhs449) & (lhs448 ^ diff450))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34250986u, true);
                goto L86;
            }
            // Gate before the first bulk read. Each of the four remaining sections, sp+144,
            // sp+132, sp+140 and sp+136, starts with its own gate.
            Scheduler.Cycles += CPUTiming.FetchCycles(34251104u, 3, true) + CPUTiming.FetchCycles(34251136u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs451 = ctx.R5;
            uint rhs452 = 0u;
            uint sum453 = lhs451 + rhs452;
            ctx.N = unchecked((int)sum453) < 0;
            ctx.Z = sum453 == 0u;
            ctx.C = sum453 < lhs451;
            ctx.V = unchecked((int)((lhs451 ^ sum453) & (rhs452 ^ sum453))) < 0;
            ctx.R2 = sum453;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34251143;
            Recomp.PushActiveCall((uint)34251142);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251142)) return;
L100:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251136u, 2, true);
            uint lhs454 = ctx.R0;
            uint rhs455 = 0u;
            uint diff456 = lhs454 - rhs455;
            ctx.N = unchecked((int)diff456) < 0;
            ctx.Z = diff456 == 0u;
            ctx.C = lhs454 >= rhs455;
            ctx.V = unchecked((int)((lhs454 ^ rhs455) & (lhs454 ^ diff456))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251148u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251136u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L101:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251136u, 9, true);
            // The table at +52 (sp+144 count) is read in one call with a byte count of count * 8,
            // not entry by entry; count 5 reads 40 bytes. No per-entry setup runs for this table.
            ctx.R0 = Loads.Word(ctx.R13 + 144u);
            // R1 = incoming R2, following the FUN_020A9410 order.
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 << 3;
            Memory.Write32(ctx.R13, ctx.R0);
            // The destination is the table pointer at +52, which was set in the layout walk.
            ctx.R3 = Loads.Word(ctx.R4 + 52u);
            ctx.R0 = ctx.R7;
            uint lhs457 = ctx.R5;
            uint rhs458 = 0u;
            uint sum459 = lhs457 + rhs458;
            ctx.N = unchecked((int)sum459) < 0;
            ctx.Z = sum459 == 0u;
            ctx.C = sum459 < lhs457;
            ctx.V = unchecked((int)((lhs457 ^ sum459) & (rhs458 ^ sum459))) < 0;
            ctx.R2 = sum459;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251167;
            Recomp.PushActiveCall((uint)34251166);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251166)) return;
L102:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251136u, 1, true) + CPUTiming.FetchCycles(34251168u, 1, true);
            uint lhs460 = ctx.R0;
            uint rhs461 = 0u;
            uint diff462 = lhs460 - rhs461;
            ctx.N = unchecked((int)diff462) < 0;
            ctx.Z = diff462 == 0u;
            ctx.C = lhs460 >= rhs461;
            ctx.V = unchecked((int)((lhs460 ^ rhs461) & (lhs460 ^ diff462))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251172u, true);
                goto L103;
            }
            // A zero result takes the common failure path.
            Scheduler.Cycles += CPUTiming.FetchCycles(34251168u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
            goto L47;
L103:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251168u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs463 = ctx.R5;
            uint rhs464 = 0u;
            uint sum465 = lhs463 + rhs464;
            ctx.N = unchecked((int)sum465) < 0;
            ctx.Z = sum465 == 0u;
            ctx.C = sum465 < lhs463;
            ctx.V = unchecked((int)((lhs463 ^ sum465) & (rhs464 ^ sum465))) < 0;
            ctx.R2 = sum465;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34251185;
            Recomp.PushActiveCall((uint)34251184);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251184)) return;
L104:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251168u, 2, true);
            uint lhs466 = ctx.R0;
            uint rhs467 = 0u;
            uint diff468 = lhs466 - rhs467;
            ctx.N = unchecked((int)diff468) < 0;
            ctx.Z = diff468 == 0u;
            ctx.C = lhs466 >= rhs467;
            ctx.V = unchecked((int)((lhs466 ^ rhs467) & (lhs466 ^ diff468))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251190u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251168u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L105:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251168u, 5, true) + CPUTiming.FetchCycles(34251200u, 4, true);
            // The table at +92 (sp+132 count) has 4-byte entries and is read with a byte count of
            // count * 4; count 5 reads 20 bytes.
            ctx.R0 = Loads.Word(ctx.R13 + 132u);
            ctx.R1 = ctx.R6;
            ctx.R0 = ctx.R0 << 2;
            Memory.Write32(ctx.R13, ctx.R0);
            // The destination is the pointer at +92, the last table in the block.
            ctx.R3 = Loads.Word(ctx.R4 + 92u);
            ctx.R0 = ctx.R7;
            uint lhs469 = ctx.R5;
            uint rhs470 = 0u;
            uint sum471 = lhs469 + rhs470;
            ctx.N = unchecked((int)sum471) < 0;
            ctx.Z = sum471 == 0u;
            ctx.C = sum471 < lhs469;
            ctx.V = unchecked((int)((lhs469 ^ sum471) & (rhs470 ^ sum471))) < 0;
            ctx.R2 = sum471;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251209;
            Recomp.PushActiveCall((uint)34251208);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251208)) return;
L106:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251200u, 2, true);
            uint lhs472 = ctx.R0;
            uint rhs473 = 0u;
            uint diff474 = lhs472 - rhs473;
            ctx.N = unchecked((int)diff474) < 0;
            ctx.Z = diff474 == 0u;
            ctx.C = lhs472 >= rhs473;
            ctx.V = unchecked((int)((lhs472 ^ rhs473) & (lhs472 ^ diff474))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251214u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251200u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L107:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251200u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs475 = ctx.R5;
            uint rhs476 = 0u;
            uint sum477 = lhs475 + rhs476;
            ctx.N = unchecked((int)sum477) < 0;
            ctx.Z = sum477 == 0u;
            ctx.C = sum477 < lhs475;
            ctx.V = unchecked((int)((lhs475 ^ sum477) & (rhs476 ^ sum477))) < 0;
            ctx.R2 = sum477;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34251227;
            Recomp.PushActiveCall((uint)34251226);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251226)) return;
L108:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251200u, 2, true);
            uint lhs478 = ctx.R0;
            uint rhs479 = 0u;
            uint diff480 = lhs478 - rhs479;
            ctx.N = unchecked((int)diff480) < 0;
            ctx.Z = diff480 == 0u;
            ctx.C = lhs478 >= rhs479;
            ctx.V = unchecked((int)((lhs478 ^ rhs479) & (lhs478 ^ diff480))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251232u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251200u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L109:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251232u, 10, true);
            // The table at +100 (sp+140 count) sits inline in the object and is read with count *
            // 8 bytes.
            ctx.R0 = Loads.Word(ctx.R13 + 140u);
            // R3 = object base, which becomes object + 100, the inline table, through the add
            // below.
            ctx.R3 = ctx.R4;
            ctx.R0 = ctx.R0 << 3;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint lhs481 = ctx.R3;
            uint rhs482 = 100u;
            uint sum483 = lhs481 + rhs482;
            ctx.N = unchecked((int)sum483) < 0;
            ctx.Z = sum483 == 0u;
            ctx.C = sum483 < lhs481;
            ctx.V = unchecked((int)((lhs481 ^ sum483) & (rhs482 ^ sum483))) < 0;
            ctx.R3 = sum483;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251253;
            Recomp.PushActiveCall((uint)34251252);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251252)) return;
L110:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251232u, 2, true);
            uint lhs484 = ctx.R0;
            uint rhs485 = 0u;
            uint diff486 = lhs484 - rhs485;
            ctx.N = unchecked((int)diff486) < 0;
            ctx.Z = diff486 == 0u;
            ctx.C = lhs484 >= rhs485;
            ctx.V = unchecked((int)((lhs484 ^ rhs485) & (lhs484 ^ diff486))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251258u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251232u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L111:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251232u, 3, true) + CPUTiming.FetchCycles(34251264u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34251452u);
            ctx.R3 = 1346458196u;
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            uint lhs487 = ctx.R5;
            uint rhs488 = 0u;
            uint sum489 = lhs487 + rhs488;
            ctx.N = unchecked((int)sum489) < 0;
            ctx.Z = sum489 == 0u;
            ctx.C = sum489 < lhs487;
            ctx.V = unchecked((int)((lhs487 ^ sum489) & (rhs488 ^ sum489))) < 0;
            ctx.R2 = sum489;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247744u, true);
            ctx.R14 = (uint)34251271;
            Recomp.PushActiveCall((uint)34251270);
            Funcs.FUN_020A9440(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251270)) return;
L112:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251264u, 2, true);
            uint lhs490 = ctx.R0;
            uint rhs491 = 0u;
            uint diff492 = lhs490 - rhs491;
            ctx.N = unchecked((int)diff492) < 0;
            ctx.Z = diff492 == 0u;
            ctx.C = lhs490 >= rhs491;
            ctx.V = unchecked((int)((lhs490 ^ rhs491) & (lhs490 ^ diff492))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251276u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251264u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L113:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251264u, 2, true);
            // Starts the sp+136 loop at index 0 through the store at L118.
            ctx.R0 = 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34251316u, true);
            goto L118;
L114:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251264u, 6, true);
            Recomp.NoteBlock(ctx, 34251280u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34251280u);
            // Section for the sp+136 count: each entry is a nested block. It is read by calling
            // this same routine with the same R0, R1 and R2 and with sp+108 as its result slot,
            // then copied into the 8-byte entry at the table pointer in +76. A zero from the
            // nested call sends this level to its failure path as well, so a failure at any depth
            // makes every enclosing level return 0.
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R5;
            uint lhs493 = ctx.R6;
            uint rhs494 = 0u;
            uint sum495 = lhs493 + rhs494;
            ctx.N = unchecked((int)sum495) < 0;
            ctx.Z = sum495 == 0u;
            ctx.C = sum495 < lhs493;
            ctx.V = unchecked((int)((lhs493 ^ sum495) & (rhs494 ^ sum495))) < 0;
            ctx.R2 = sum495;
            // The nested level's R3 is this frame's sp+108, so its success path copies its result
            // into that slot.
            ctx.R3 = ctx.R13 + 108u;
            // Recursion depth follows the nesting depth of the blocks being read; this routine's
            // own frame adds 224 bytes of guest stack per level (20 saved plus 204 locals).
            Scheduler.Cycles += CPUTiming.JumpCycles(34249920u, true);
            ctx.R14 = (uint)34251293;
            Recomp.PushActiveCall((uint)34251292);
            // The nested level saves and reloads R4 to R7 in its own frame, so this frame's object
            // pointer and arguments are intact when it returns. It is entered with R14 = 34251293,
            // so its epilogue treats 34251292 as an ordinary return.
            Funcs.FUN_020A9CC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251292)) return;
L115:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251264u, 2, true);
            uint lhs496 = ctx.R0;
            uint rhs497 = 0u;
            uint diff498 = lhs496 - rhs497;
            ctx.N = unchecked((int)diff498) < 0;
            ctx.Z = diff498 == 0u;
            ctx.C = lhs496 >= rhs497;
            ctx.V = unchecked((int)((lhs496 ^ rhs497) & (lhs496 ^ diff498))) < 0;
            // A non-zero result means the nested level succeeded and sp+108 now holds its result.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251298u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251296u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L116:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251296u, 7, true);
            // Entry address = pointer at +76 plus index * 8.
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R1 = Loads.Word(ctx.R4 + 76u);
            ctx.R0 = ctx.R0 << 3;
            uint lhs499 = ctx.R1;
            uint rhs500 = ctx.R0;
            uint sum501 = lhs499 + rhs500;
            ctx.N = unchecked((int)sum501) < 0;
            ctx.Z = sum501 == 0u;
            ctx.C = sum501 < lhs499;
            ctx.V = unchecked((int)((lhs499 ^ sum501) & (rhs500 ^ sum501))) < 0;
            ctx.R0 = sum501;
            ctx.R1 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34251313;
            Recomp.PushActiveCall((uint)34251312);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251312)) return;
L117:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251296u, 2, true);
            // The index is reloaded from sp+20 and incremented; it is stored at L118.
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            ctx.R0 = ctx.R0 + ((uint)(1));
L118:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251296u, 5, true);
            Memory.Write32(ctx.R13 + 20u, ctx.R0);
            // The bound is the original count at sp+136.
            ctx.R1 = Loads.Word(ctx.R13 + 136u);
            ctx.R0 = Loads.Word(ctx.R13 + 20u);
            uint lhs502 = ctx.R0;
            uint rhs503 = ctx.R1;
            uint diff504 = lhs502 - rhs503;
            ctx.N = unchecked((int)diff504) < 0;
            ctx.V = unchecked((int)((lhs502 ^ rhs503) & (lhs502 ^ diff504))) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251280u, true);
                goto L114;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34251296u, 1, true) + CPUTiming.FetchCycles(34251328u, 8, true);
            // Three final fields are read straight into the object: 4 bytes at +28, 1 byte at +32
            // and 4 bytes at +36. R3 is rebuilt from R4 each time because the previous call may
            // overwrite it.
            ctx.R0 = 4u;
            ctx.R3 = ctx.R4;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint lhs505 = ctx.R3;
            uint rhs506 = 28u;
            uint sum507 = lhs505 + rhs506;
            ctx.N = unchecked((int)sum507) < 0;
            ctx.Z = sum507 == 0u;
            ctx.C = sum507 < lhs505;
            ctx.V = unchecked((int)((lhs505 ^ sum507) & (rhs506 ^ sum507))) < 0;
            ctx.R3 = sum507;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251345;
            Recomp.PushActiveCall((uint)34251344);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251344)) return;
L119:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251328u, 2, true);
            uint lhs508 = ctx.R0;
            uint rhs509 = 0u;
            uint diff510 = lhs508 - rhs509;
            ctx.N = unchecked((int)diff510) < 0;
            ctx.Z = diff510 == 0u;
            ctx.C = lhs508 >= rhs509;
            ctx.V = unchecked((int)((lhs508 ^ rhs509) & (lhs508 ^ diff510))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251350u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251328u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L120:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251328u, 5, true) + CPUTiming.FetchCycles(34251360u, 4, true);
            // Byte count 1 for the single byte at +32.
            ctx.R0 = 1u;
            ctx.R3 = ctx.R4;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint lhs511 = ctx.R3;
            uint rhs512 = 32u;
            uint sum513 = lhs511 + rhs512;
            ctx.N = unchecked((int)sum513) < 0;
            ctx.Z = sum513 == 0u;
            ctx.C = sum513 < lhs511;
            ctx.V = unchecked((int)((lhs511 ^ sum513) & (rhs512 ^ sum513))) < 0;
            ctx.R3 = sum513;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251369;
            Recomp.PushActiveCall((uint)34251368);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251368)) return;
L121:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251360u, 2, true);
            uint lhs514 = ctx.R0;
            uint rhs515 = 0u;
            uint diff516 = lhs514 - rhs515;
            ctx.N = unchecked((int)diff516) < 0;
            ctx.Z = diff516 == 0u;
            ctx.C = lhs514 >= rhs515;
            ctx.V = unchecked((int)((lhs514 ^ rhs515) & (lhs514 ^ diff516))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251374u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251360u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L122:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251360u, 9, true);
            // Byte count 4 for the word at +36, the last field read.
            ctx.R0 = 4u;
            ctx.R3 = ctx.R4;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R7;
            ctx.R1 = ctx.R6;
            ctx.R2 = ctx.R5;
            uint lhs517 = ctx.R3;
            uint rhs518 = 36u;
            uint sum519 = lhs517 + rhs518;
            ctx.N = unchecked((int)sum519) < 0;
            ctx.Z = sum519 == 0u;
            ctx.C = sum519 < lhs517;
            ctx.V = unchecked((int)((lhs517 ^ sum519) & (rhs518 ^ sum519))) < 0;
            ctx.R3 = sum519;
            Scheduler.Cycles += CPUTiming.JumpCycles(34247696u, true);
            ctx.R14 = (uint)34251393;
            Recomp.PushActiveCall((uint)34251392);
            Funcs.FUN_020A9410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251392)) return;
L123:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 2, true);
            uint lhs520 = ctx.R0;
            uint rhs521 = 0u;
            uint diff522 = lhs520 - rhs521;
            ctx.N = unchecked((int)diff522) < 0;
            ctx.Z = diff522 == 0u;
            ctx.C = lhs520 >= rhs521;
            ctx.V = unchecked((int)((lhs520 ^ rhs521) & (lhs520 ^ diff522))) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34251398u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34250594u, true);
                goto L47;
            }
L124:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 5, true);
            // R5 is reused as the address of slot sp+80 only after its last use as an argument
            // above. It survives the calls below as a callee-saved register and is restored from
            // the frame at exit.
            ctx.R5 = ctx.R13 + 80u;
            // R0 = sp+80 and R1 = object, the same argument pattern as the earlier FUN_020A9898
            // call with sp+100.
            ctx.R0 = ctx.R5;
            uint lhs523 = ctx.R4;
            uint rhs524 = 0u;
            uint sum525 = lhs523 + rhs524;
            ctx.N = unchecked((int)sum525) < 0;
            ctx.Z = sum525 == 0u;
            ctx.C = sum525 < lhs523;
            ctx.V = unchecked((int)((lhs523 ^ sum525) & (rhs524 ^ sum525))) < 0;
            ctx.R1 = sum525;
            Scheduler.Cycles += CPUTiming.JumpCycles(34248856u, true);
            ctx.R14 = (uint)34251409;
            Recomp.PushActiveCall((uint)34251408);
            Funcs.FUN_020A9898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251408)) return;
L125:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 4, true);
            // Hands the result to the caller. FUN_020A9898 was given sp+80 and the object, and
            // FUN_020A4174 now copies sp+80 into the caller's slot, whose address was saved at
            // sp+4 on entry.
            ctx.R0 = Loads.Word(ctx.R13 + 4u);
            uint lhs526 = ctx.R5;
            uint rhs527 = 0u;
            uint sum528 = lhs526 + rhs527;
            ctx.N = unchecked((int)sum528) < 0;
            ctx.Z = sum528 == 0u;
            ctx.C = sum528 < lhs526;
            ctx.V = unchecked((int)((lhs526 ^ sum528) & (rhs527 ^ sum528))) < 0;
            ctx.R1 = sum528;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, true);
            ctx.R14 = (uint)34251417;
            Recomp.PushActiveCall((uint)34251416);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251416)) return;
L126:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 3, true);
            // The success path passes sp+80, sp+100, sp+108, sp+116 and sp+124 to FUN_020A414C, in
            // that order, then returns 1.
            uint lhs529 = ctx.R5;
            uint rhs530 = 0u;
            uint sum531 = lhs529 + rhs530;
            ctx.N = unchecked((int)sum531) < 0;
            ctx.Z = sum531 == 0u;
            ctx.C = sum531 < lhs529;
            ctx.V = unchecked((int)((lhs529 ^ sum531) & (rhs530 ^ sum531))) < 0;
            ctx.R0 = sum531;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251423;
            Recomp.PushActiveCall((uint)34251422);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251422)) return;
L127:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251392u, 1, true) + CPUTiming.FetchCycles(34251424u, 2, true);
            // sp+100 is released next. On this path it was handed to FUN_020A9898 right after the
            // layout loops.
            ctx.R0 = ctx.R13 + 100u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251429;
            Recomp.PushActiveCall((uint)34251428);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251428)) return;
L128:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251424u, 3, true);
            // Then the three prologue slots follow, in the same order as on the failure path.
            ctx.R0 = ctx.R13 + 108u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251435;
            Recomp.PushActiveCall((uint)34251434);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251434)) return;
L129:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251424u, 3, true);
            ctx.R0 = ctx.R13 + 116u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251441;
            Recomp.PushActiveCall((uint)34251440);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251440)) return;
L130:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251424u, 3, true);
            ctx.R0 = ctx.R13 + 124u;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226508u, true);
            ctx.R14 = (uint)34251447;
            Recomp.PushActiveCall((uint)34251446);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34251446)) return;
L131:
            Scheduler.Cycles += CPUTiming.FetchCycles(34251424u, 1, true);
            // Success result: 1 in R0.
            uint imm529 = 1u;
            // As on the failure path, C and V are left over from the last FUN_020A414C call.
            ctx.N = unchecked((int)imm529) < 0;
            ctx.Z = imm529 == 0u;
            ctx.R0 = imm529;
L132:
            ;
            // Both results meet here. An extra cycle is added on top of the fetch charge.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34251424u, 2, true);
            // Epilogue shared by both results. It drops the 204 bytes of locals, reloads R4–R7 and
            // the saved return address, and returns through it.
            ctx.R13 = ctx.R13 + ((uint)(204));
            uint addr530 = ctx.R13;
            uint addr531 = addr530;
            // R4 to R7 are reloaded from the same 20 bytes, in the order they were stored.
            ctx.R4 = Memory.Read32(addr531);
            ctx.R5 = Memory.Read32(addr531 + 4u);
            ctx.R6 = Memory.Read32(addr531 + 8u);
            ctx.R7 = Memory.Read32(addr531 + 12u);
            // The saved return address goes into a local, not R14, and is used only to pick the
            // branch and to set the Thumb bit.
            uint targetValue4 = Memory.Read32(addr531 + 16u);
            // Sequential saving for the five loads, passing false where the prologue passed true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(addr531, 5, false);
            // Pops the five words, leaving R13 at its value on entry.
            ctx.R13 = addr530 + ((uint)(20));
            // Jump charge for the return target, with bit 0 telling whether it is a Thumb address.
            Scheduler.Cycles += CPUTiming.JumpCycles(targetValue4, (targetValue4 & 1) != 0);
            uint targetRaw338 = targetValue4;
            // Bit 0 is cleared so the comparisons below use the same form as the entry value and
            // the switch cases.
            uint targetKey505 = targetRaw338 & 4294967294u;

            // Normal case: the saved return address equals the one seen on entry (bit 0 ignored),
            // so this is a plain return to the caller.
            if (targetKey505 == entryThumbFlag) goto L133;

            // If the saved return address points inside this routine, execution continues at the
            // matching label.
            switch (targetKey505)
            {
                // Cases cover the labels that some branch in this routine targets, including L41
                // and L48, which also follow a call. Labels reached only by returning from a call,
                // such as L0 and L3, have no case and are reached only through the resume list at
                // the top.
                case 34249972u: goto L1;
                case 34249974u: goto L2;
                case 34249992u: goto L4;
                case 34250010u: goto L6;
                case 34250028u: goto L8;
                case 34250050u: goto L10;
                case 34250070u: goto L12;
                case 34250090u: goto L14;
                case 34250110u: goto L16;
                case 34250130u: goto L18;
                case 34250150u: goto L20;
                case 34250170u: goto L22;
                case 34250190u: goto L24;
                case 34250314u: goto L27;
                case 34250404u: goto L28;
                case 34250418u: goto L29;
                case 34250420u: goto L30;
                case 34250432u: goto L31;
                case 34250446u: goto L32;
                case 34250448u: goto L33;
                case 34250460u: goto L34;
                case 34250474u: goto L35;
                case 34250476u: goto L36;
                case 34250488u: goto L37;
                case 34250508u: goto L38;
                case 34250510u: goto L39;
                case 34250520u: goto L40;
                case 34250536u: goto L41;
                case 34250540u: goto L42;
                case 34250594u: goto L47;
                case 34250600u: goto L48;
                case 34250622u: goto L52;
                case 34250626u: goto L53;
                case 34250644u: goto L55;
                case 34250662u: goto L57;
                case 34250690u: goto L59;
                case 34250708u: goto L60;
                case 34250726u: goto L62;
                case 34250744u: goto L64;
                case 34250772u: goto L66;
                case 34250786u: goto L67;
                case 34250816u: goto L69;
                case 34250834u: goto L71;
                case 34250850u: goto L73;
                case 34250852u: goto L74;
                case 34250858u: goto L76;
                case 34250956u: goto L83;
                case 34250982u: goto L85;
                case 34250986u: goto L86;
                case 34251010u: goto L89;
                case 34251032u: goto L91;
                case 34251054u: goto L93;
                case 34251074u: goto L95;
                case 34251078u: goto L96;
                case 34251120u: goto L99;
                case 34251148u: goto L101;
                case 34251172u: goto L103;
                case 34251190u: goto L105;
                case 34251214u: goto L107;
                case 34251232u: goto L109;
                case 34251258u: goto L111;
                case 34251276u: goto L113;
                case 34251280u: goto L114;
                case 34251298u: goto L116;
                case 34251316u: goto L118;
                case 34251350u: goto L120;
                case 34251374u: goto L122;
                case 34251398u: goto L124;
                // 34251448 goes back to the epilogue itself, with R0 and the flags as they stand.
                case 34251448u: goto L132;
            }

            // Any other target inside this routine's address span has no label to go to and raises
            // a jump error.
            if (targetKey505 >= 34249922u && targetKey505 < 34251460u)
            {
                // The span starts at 34249922, two past the entry 34249920, so a target equal to
                // the entry is not treated as an error and goes to IndirectJump below. The error
                // carries the routine name, the fixed address 34251450 and the unmasked target.
                throw Recomp.JumpError("FUN_020A9CC0", 34251450u, targetRaw338);
            }
            // The target lies outside this routine. IndirectJump runs it, and TailJump is given
            // the R14 value from before that jump and the masked entry return address.
            uint callLr = ctx.R14;
            // The unmasked target keeps bit 0, so IndirectJump sees the same Thumb marker the
            // epilogue charged.
            Recomp.IndirectJump(ctx, targetRaw338);
            // After TailJump, execution falls into L133, so the CPSR update runs on this path as
            // well as on the ordinary return.
            Recomp.TailJump(ctx, callLr, entryThumbFlag);
// CPSR bit 5, the ARM Thumb-state bit, is cleared and then set again from bit 0 of the return
// address; all other bits are kept.
L133:
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((targetValue4 & 1u) << 5), 255);
        }
    }
}
