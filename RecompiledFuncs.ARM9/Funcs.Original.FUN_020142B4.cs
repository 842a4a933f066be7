/*
 * Reads one double from the emulated R0:R1 and sorts it by its high word into five cases: zero,
 * negative, zero exponent field, all-ones exponent field, and all other positive values. For those
 * other values it splits off an exponent count k and a rebuilt value, then feeds them through
 * chains of double helpers. Intermediates live as split word pairs in a 168-byte emulated stack
 * frame, with k in R4. Each helper call is bracketed by PushActiveCall and PopActiveCall and can
 * unwind, and the resume table at entry maps each call site and branch target back to its label.
 * All eleven epilogues pop the same frame and leave the last helper's R0:R1 in place.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Scheduler;


namespace RecompiledFuncs.ARM9;


public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Natural logarithm of the double passed in R0 (low word) and R1 (high word), run against
        /// the emulated ARM9 registers and memory. Each helper takes its first double in R0:R1 and
        /// its second in R2:R3, both low:high. Each path returns the R0:R1 left by its last helper
        /// call, because the epilogues never write R0 or R1. R4 carries the exponent adjustment k
        /// through the main paths.
        /// </summary>
        public static void FUN_020142B4(RecompContext ctx)
        {
            {
                // Every register, flag and CPSR access below goes through this local, and each
                // helper call passes it on as its only argument.
                RecompContext recomp_context = ctx;
                // 33637044 is this routine's own address, the value its name spells in
                // hexadecimal.
                Recomp.NoteEntry(33637044u);
                // Bit 0 of a return address only marks Thumb state. Clearing it lets every
                // epilogue compare the popped address against this value whichever state the
                // caller was in.
                uint recomp_lr = recomp_context.R14 & ((uint)~(uint)1);
                // The resume dispatch runs before the prologue. A suspended call was made with
                // this frame already on the emulated stack, so resuming jumps straight to the
                // label after that call site without pushing again. Each address is the even
                // call-site value that the matching label also passes to PushActiveCall and
                // TryResumeAt. A call that is added or moved needs the same value in all three
                // places.
                if (Recomp.HasPendingResume) {
                    // The keys run in ascending address order from 33637086 to 33638204, one per
                    // label from L0 to L76, 77 in all. Besides call sites, the table holds the
                    // addresses that the epilogue switches map to labels, such as 33637096 for L1
                    // and 33637154 for L6, so a resume can also land on a branch target. Only the
                    // first key that TakePendingResume accepts is followed. If none is accepted,
                    // execution falls through into the prologue as a fresh call.
                    if (Recomp.TakePendingResume(33637086u)) goto L0;
                    if (Recomp.TakePendingResume(33637096u)) goto L1;
                    if (Recomp.TakePendingResume(33637118u)) goto L2;
                    if (Recomp.TakePendingResume(33637126u)) goto L3;
                    if (Recomp.TakePendingResume(33637136u)) goto L4;
                    if (Recomp.TakePendingResume(33637148u)) goto L5;
                    if (Recomp.TakePendingResume(33637154u)) goto L6;
                    if (Recomp.TakePendingResume(33637172u)) goto L7;
                    if (Recomp.TakePendingResume(33637182u)) goto L8;
                    if (Recomp.TakePendingResume(33637226u)) goto L9;
                    if (Recomp.TakePendingResume(33637250u)) goto L10;
                    if (Recomp.TakePendingResume(33637270u)) goto L11;
                    if (Recomp.TakePendingResume(33637276u)) goto L12;
                    if (Recomp.TakePendingResume(33637292u)) goto L13;
                    if (Recomp.TakePendingResume(33637308u)) goto L14;
                    if (Recomp.TakePendingResume(33637320u)) goto L15;
                    if (Recomp.TakePendingResume(33637330u)) goto L16;
                    if (Recomp.TakePendingResume(33637342u)) goto L17;
                    if (Recomp.TakePendingResume(33637354u)) goto L18;
                    if (Recomp.TakePendingResume(33637370u)) goto L19;
                    if (Recomp.TakePendingResume(33637382u)) goto L20;
                    if (Recomp.TakePendingResume(33637402u)) goto L21;
                    if (Recomp.TakePendingResume(33637412u)) goto L22;
                    if (Recomp.TakePendingResume(33637418u)) goto L23;
                    if (Recomp.TakePendingResume(33637434u)) goto L24;
                    if (Recomp.TakePendingResume(33637450u)) goto L25;
                    if (Recomp.TakePendingResume(33637462u)) goto L26;
                    if (Recomp.TakePendingResume(33637470u)) goto L27;
                    if (Recomp.TakePendingResume(33637482u)) goto L28;
                    if (Recomp.TakePendingResume(33637492u)) goto L29;
                    if (Recomp.TakePendingResume(33637506u)) goto L30;
                    if (Recomp.TakePendingResume(33637518u)) goto L31;
                    if (Recomp.TakePendingResume(33637528u)) goto L32;
                    if (Recomp.TakePendingResume(33637544u)) goto L33;
                    if (Recomp.TakePendingResume(33637562u)) goto L34;
                    if (Recomp.TakePendingResume(33637578u)) goto L35;
                    if (Recomp.TakePendingResume(33637590u)) goto L36;
                    if (Recomp.TakePendingResume(33637602u)) goto L37;
                    if (Recomp.TakePendingResume(33637614u)) goto L38;
                    if (Recomp.TakePendingResume(33637626u)) goto L39;
                    if (Recomp.TakePendingResume(33637642u)) goto L40;
                    if (Recomp.TakePendingResume(33637654u)) goto L41;
                    if (Recomp.TakePendingResume(33637666u)) goto L42;
                    if (Recomp.TakePendingResume(33637678u)) goto L43;
                    if (Recomp.TakePendingResume(33637690u)) goto L44;
                    if (Recomp.TakePendingResume(33637702u)) goto L45;
                    if (Recomp.TakePendingResume(33637714u)) goto L46;
                    if (Recomp.TakePendingResume(33637732u)) goto L47;
                    if (Recomp.TakePendingResume(33637744u)) goto L48;
                    if (Recomp.TakePendingResume(33637756u)) goto L49;
                    if (Recomp.TakePendingResume(33637764u)) goto L50;
                    if (Recomp.TakePendingResume(33637780u)) goto L51;
                    if (Recomp.TakePendingResume(33637792u)) goto L52;
                    if (Recomp.TakePendingResume(33637804u)) goto L53;
                    if (Recomp.TakePendingResume(33637816u)) goto L54;
                    if (Recomp.TakePendingResume(33637826u)) goto L55;
                    if (Recomp.TakePendingResume(33637838u)) goto L56;
                    if (Recomp.TakePendingResume(33637854u)) goto L57;
                    if (Recomp.TakePendingResume(33637866u)) goto L58;
                    // The jump from 33637866 to 33638004 skips the literal words at 33637876 to
                    // 33638000 that the ReadWordCycles charges name. No label sits in that range.
                    if (Recomp.TakePendingResume(33638004u)) goto L59;
                    if (Recomp.TakePendingResume(33638012u)) goto L60;
                    if (Recomp.TakePendingResume(33638024u)) goto L61;
                    if (Recomp.TakePendingResume(33638036u)) goto L62;
                    if (Recomp.TakePendingResume(33638044u)) goto L63;
                    if (Recomp.TakePendingResume(33638056u)) goto L64;
                    if (Recomp.TakePendingResume(33638066u)) goto L65;
                    if (Recomp.TakePendingResume(33638082u)) goto L66;
                    if (Recomp.TakePendingResume(33638094u)) goto L67;
                    if (Recomp.TakePendingResume(33638106u)) goto L68;
                    if (Recomp.TakePendingResume(33638116u)) goto L69;
                    if (Recomp.TakePendingResume(33638128u)) goto L70;
                    if (Recomp.TakePendingResume(33638144u)) goto L71;
                    if (Recomp.TakePendingResume(33638156u)) goto L72;
                    if (Recomp.TakePendingResume(33638172u)) goto L73;
                    if (Recomp.TakePendingResume(33638184u)) goto L74;
                    if (Recomp.TakePendingResume(33638192u)) goto L75;
                    // L76 at 33638204 is the highest key. The range check in the epilogues reaches
                    // further, to 33638231, and so also covers the literals read at L69 and L72.
                    if (Recomp.TakePendingResume(33638204u)) goto L76;
                }
                // The fetch cost is charged per 32-byte block, so the entry is charged against two
                // bases, 33637024 and 33637056, although execution starts at 33637044. Pending
                // events are checked only here at entry, not before later blocks or calls.
                Cycles += CPUTiming.FetchCycles(33637024u, 6, true) + CPUTiming.FetchCycles(33637056u, 5, true);
                Recomp.NoteBlock(recomp_context, 33637044u);
                // The resume gotos land past this point. A resumed call therefore pays no entry
                // fetch cost and does not compare Cycles with NextEvent here. A fresh call is
                // charged first and then checked, so an entry that pushes Cycles past NextEvent
                // runs HandleEvents before any register changes.
                if (Cycles >= NextEvent) Recomp.HandleEvents(recomp_context, 33637044u);
                {
                    // Prologue, part one. The caller's R0-R3 are stored just below the incoming
                    // stack pointer before R13 is lowered. Once the full frame is built, the
                    // argument double is in memory at frame offsets 152 (low word, from R0) and
                    // 156 (high word, from R1).
                    uint sp = recomp_context.R13;
                    // The spill starts 16 bytes below the incoming SP. After the 20-byte and
                    // 132-byte drops the frame totals 168 bytes. R0 therefore lands at 168 - 16 =
                    // 152 and R1 at 156, where the body reads the argument, and R2 and R3 land at
                    // 160 and 164.
                    uint recomp_addr = sp - 16u;
                    Memory.Write32(recomp_addr, recomp_context.R0);
                    Memory.Write32(recomp_addr + 4u, recomp_context.R1);
                    Memory.Write32(recomp_addr + 8u, recomp_context.R2);
                    Memory.Write32(recomp_addr + 12u, recomp_context.R3);
                    // The four stores form one burst, so the cycle count is lowered by what
                    // SequentialSaving returns for four words. Every multi-word push and pop below
                    // does the same.
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, true);
                }
                // R13 is lowered only after the stores, which used the SP read before them. Moving
                // this step earlier would place all four words 16 bytes lower.
                recomp_context.R13 = (uint)(recomp_context.R13 - 16u);
                {
                    // Prologue, part two, saves R4-R7 and the return address. Every epilogue pops
                    // exactly these five words, with the return address going into R3, and then
                    // drops the 16-byte argument spill. The sizes 16, 20 and 132 must stay in step
                    // with all eleven epilogues.
                    uint sp = recomp_context.R13;
                    // Once the locals are reserved, these five words sit at offsets 132, 136, 140,
                    // 144 and 148. R4 is lowest and the saved R14 sits at 148, just below the
                    // argument spill.
                    uint recomp_addr = sp - 20u;
                    Memory.Write32(recomp_addr, recomp_context.R4);
                    Memory.Write32(recomp_addr + 4u, recomp_context.R5);
                    Memory.Write32(recomp_addr + 8u, recomp_context.R6);
                    Memory.Write32(recomp_addr + 12u, recomp_context.R7);
                    // R14 is stored without masking, so the caller's Thumb bit survives on the
                    // stack. Each epilogue pops this word into R3. On a normal return it sets CPSR
                    // bit 5 from that word.
                    Memory.Write32(recomp_addr + 16u, recomp_context.R14);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 5, true);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 - 20u);
                // The 132 bytes of locals hold doubles as split pairs whose low and high words are
                // not adjacent. The pairs are 96/60, 100/52, 104/44, 108/36, 112/28, 120/20,
                // 124/12, 128/4, 88/76 and 92/68, low-word offset first. Offsets 116 and 84 hold
                // only a low word, and its high word stays in R5. Offset 80 holds a 32-bit
                // integer. Together with the 36 pushed bytes the frame is 168 bytes, so the
                // argument spill sits at 152 and 156.
                recomp_context.R13 = (uint)(recomp_context.R13 - 132u);
                // R0 becomes 1 << 20 = 1048576. R5 is the argument's high word (hx below) and R1
                // its low word. High words of at least 1048576 go straight to L6. Negative values,
                // zeros and values with a zero exponent field fall through.
                recomp_context.R0 = (uint)((1u) & 0xFFFFFFFFu);
                // R5 holds hx for the tests at entry, L1, L6 and L8, and none of them reloads
                // offset 156. Any change to the argument must therefore update R5 as well, as L5
                // does.
                recomp_context.R5 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R0 = (uint)((recomp_context.R0 << ((int)(20u & 0xFF))) & 0xFFFFFFFFu);
                // R1 holds the low word only for the zero test just below. Every later use of the
                // low word reloads it from offset 152.
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                // This 0 in R2 is read later as a low word. The zero path copies it into R0, and
                // L4 passes it unchanged as the low word of its constant operand. Nothing on the
                // way to either use writes R2.
                recomp_context.R2 = (uint)((0u) & 0xFFFFFFFFu);
                // k starts at 0, and only the scaling at L4 lowers it, by 54.
                recomp_context.R4 = (uint)((0u) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    // N and V are set as ARM sets them for a subtraction, so N == V is a signed
                    // greater-or-equal that stays correct when a - b overflows. An unsigned test
                    // would send negative inputs, whose high words are 2^31 or more, down the
                    // normal path.
                    recomp_context.N = ((int)(result) < 0);
                    // Example: hx = 2147483648, a negative zero. a - b = 2146435072, so N is
                    // false. a and b differ in sign, and so do a and the result, so V is true. N
                    // != V, and the value falls through even though 2147483648 is larger as an
                    // unsigned number. hx = 1072693248 gives a positive result with V false and
                    // branches.
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    if ((recomp_context.N == recomp_context.V)) {
                        Cycles += CPUTiming.JumpCycles(33637154u, true);
                        goto L6;
                    }
                }
                // The fetch base stays 33637056 until execution passes 33637088, 32 bytes on,
                // where later charges switch to the next block.
                Cycles += CPUTiming.FetchCycles(33637056u, 4, true);
                // Each ReadWordCycles before a constant charges for reading that constant from the
                // given address. The value itself is written in as an immediate.
                Cycles += CPUTiming.ReadWordCycles(33637876u);
                recomp_context.R0 = (uint)((2147483647u) & 0xFFFFFFFFu);
                // Clearing bit 31 drops the sign, so both +0 and -0 (high word 0 or 2147483648,
                // low word 0) produce zero and stay on this path. Any other bit pattern goes to
                // L1.
                recomp_context.R0 = (uint)((recomp_context.R0 & recomp_context.R5) & 0xFFFFFFFFu);
                {
                    // Example: hx = 0 with low word 5, a value with a zero exponent field, gives
                    // 5. Z is clear, so control goes to L1. Only a high word of 0 or 2147483648
                    // together with a low word of 0 reaches the zero path.
                    uint result = (uint)((recomp_context.R0 | recomp_context.R1) & 0xFFFFFFFFu);
                    recomp_context.Z = (((uint)(result)) == 0u);
                }
                // R0 takes the same OR whose Z was just computed. On both outcomes R0 is
                // overwritten before it is read again.
                recomp_context.R0 = recomp_context.R0 | recomp_context.R1;
                if (!(recomp_context.Z)) {
                    Cycles += CPUTiming.JumpCycles(33637096u, true);
                    goto L1;
                }
                Cycles += 1 + CPUTiming.FetchCycles(33637056u, 6, true);
                Cycles += CPUTiming.ReadWordCycles(33637880u);
                // Zero input. R3 first holds the address 34699072, and then the two words stored
                // there become the second operand. The first operand is (0, 3276800000): R0 takes
                // the 0 in R2, and R1 takes the constant below. This path writes nothing at
                // 34699036.
                recomp_context.R3 = (uint)((34699072u) & 0xFFFFFFFFu);
                {
                    // The first operand's low word comes from R2, the 0 set at entry, rather than
                    // from a literal.
                    uint a = (uint)((recomp_context.R2) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    // a + 0 never carries or overflows, so C and V always end false here. N and Z
                    // follow the moved value. The same holds for every add-of-0 block below.
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R0 = (uint)((result) & 0xFFFFFFFFu);
                }
                // Literal reads are charged at 33637876 to 33638000 in 4-byte steps, plus 33638216
                // to 33638228 at L69 and L72. A literal used more than once, such as 33637880 on
                // the zero path, at L2 and at L9, is charged at the same address each time.
                Cycles += CPUTiming.ReadWordCycles(33637884u);
                recomp_context.R1 = (uint)((3276800000u) & 0xFFFFFFFFu);
                {
                    // The local named sp holds the address taken from R3, not the stack pointer.
                    // The copy is needed because R3 is both the base of this load pair and the
                    // destination of its second read.
                    uint sp = recomp_context.R3;
                    recomp_context.R2 = (uint)(Memory.Read32(sp) & 0xFFFFFFFFu);
                    recomp_context.R3 = (uint)(Memory.Read32(sp + 4u) & 0xFFFFFFFFu);
                    // Loads pass false and stores pass true to SequentialSaving, here and in each
                    // push and pop.
                    Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                }
                // Each jump charge before a call names the callee's own address, the value its
                // name spells in hexadecimal. These are 33658824 for FUN_020197C8, 33649924 for
                // FUN_02017504, 33650872 for FUN_020178B8, 33649108 for FUN_020171D4, 33652000 for
                // FUN_02017D20 and 33652748 for FUN_0201800C.
                Cycles += CPUTiming.JumpCycles(33658824u, false);
                // R14 gets the call site plus 1, which keeps the Thumb bit set. The even address
                // 33637086 is the key shared by PushActiveCall, TryResumeAt and the resume table.
                recomp_context.R14 = (uint)(33637087u & 0xFFFFFFFF);
                // PushActiveCall and PopActiveCall bracket only the callee. Every call below
                // repeats this shape with its own site value, so the R14 value, the push key and
                // the TryResumeAt key must change together.
                Recomp.PushActiveCall(33637086u);
                // The callee gets the zero-input operands in R0:R1 and R2:R3. It leaves its result
                // in R0:R1, which the epilogue below does not touch.
                Funcs.FUN_020197C8(recomp_context);
                Recomp.PopActiveCall();
                // When a suspension is unwinding through this frame, control reaches L0 only if
                // TryResumeAt accepts this call site. Otherwise the routine returns immediately
                // without running an epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637086u)) return;
// L0 is reached by falling out of the call or by a resume keyed 33637086. Both ways arrive with
// the helper's result in R0:R1 and R13 at the bottom of the 168-byte frame.
L0:
                Cycles += 2 + CPUTiming.FetchCycles(33637056u, 1, true) + CPUTiming.FetchCycles(33637088u, 4, true);
                // Epilogue. Drop the 132 bytes of locals, pop R4-R7, pop the saved return address
                // into R3, then discard the 16-byte spill of R0-R3. R0 and R1 still hold the
                // helper's result for the caller.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    // Offsets 0 to 12 from the current SP are the saved R4 to R7. SP does not move
                    // inside this block; the +16 that follows steps over those four words.
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                // SP now points at offset 148 of the frame, the saved R14.
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    // R3 receives the return address pushed from R14 at entry, and R13 steps past
                    // it.
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                // This last +16 discards the R0-R3 spill. R13 ends 132 + 16 + 4 + 16 = 168 bytes
                // above the body's SP, which is its value on entry.
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    // Returning to the address saved at entry is the common case and skips the
                    // switch. A popped address equal to one of this routine's labels continues at
                    // that label. One inside the routine's range, 33637046 to 33638231, that is
                    // not a label throws and names this exit's site address. Any other address
                    // leaves the routine.
                    uint addr = recomp_context.R3;
                    // The jump cost is charged before the address is tested, so a normal return
                    // and a redirected one pay the same charge.
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    // Only the masked address is compared with recomp_lr. A return to the same
                    // caller therefore matches whether or not the popped word has the Thumb bit.
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            // The thirteen cases are the labels that the body's branch charges
                            // name: L1, L4, L6, L8, L11, L16, L22, L29, L48, L55, L59, L65 and
                            // L69. A popped address equal to one of them re-enters the body with
                            // the frame already released.
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                // Guard against continuing in the middle of this routine at an
                                // address that has no label here.
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637094u, addr);
                                break;
                        }
                        // R14 still holds the value set before the last helper call, 33637087 on
                        // this path, unless the helper changed it. That value, not the popped
                        // address, is what TailJump receives.
                        uint retAddr = recomp_context.R14;
                        // The target is outside this routine. It is run as an indirect jump, and
                        // then TailJump takes the current R14 and the entry return address.
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                // Bit 5 of CPSR, the ARM Thumb flag, is set from bit 0 of the popped return
                // address. All other bits are written back as they were read.
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// L1 is reached from the entry test when the masked high word or the low word is nonzero. Example:
// hx = 3220176896, whose sign bit is set, stays here. hx = 0 with a nonzero low word branches to
// L4.
L1:
                Cycles += CPUTiming.FetchCycles(33637088u, 2, true);
                {
                    // The input is nonzero. R5 >= 0 (signed) means a positive value with a zero
                    // exponent field, which goes to L4 for scaling. A negative high word stays
                    // here.
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    // Example: hx = 0 gives 0 - 0 = 0 with N and V both false, so it branches. hx
                    // = 3220176896 gives a negative result with V false, so N != V and it falls
                    // through.
                    if ((recomp_context.N == recomp_context.V)) {
                        Cycles += CPUTiming.JumpCycles(33637136u, true);
                        goto L4;
                    }
                }
                // Nine instructions in the 33637088 block run before the call. No further fetch is
                // charged until L2.
                Cycles += CPUTiming.FetchCycles(33637088u, 9, true);
                Cycles += CPUTiming.ReadWordCycles(33637888u);
                // Negative input. 33 is written to the word at 34699036 before any arithmetic.
                // FUN_02017504 then takes the argument as both operands, and at L2 its result and
                // the double at 34699072 go to FUN_020197C8.
                recomp_context.R0 = (uint)((34699036u) & 0xFFFFFFFFu);
                recomp_context.R1 = (uint)((33u) & 0xFFFFFFFFu);
                // The store uses R0 as the address and R1 as the value. Both registers are
                // reloaded with the argument before the call, so the store and the call share no
                // register state.
                Memory.Write32(recomp_context.R0, recomp_context.R1);
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637119u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637118u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637118u)) return;
// R0:R1 are left as FUN_02017504 returned them and become the first operand. Only the second
// operand is reloaded, from 34699072, the same address the zero path reads.
L2:
                Cycles += 1 + CPUTiming.FetchCycles(33637088u, 1, true) + CPUTiming.FetchCycles(33637120u, 3, true);
                Cycles += CPUTiming.ReadWordCycles(33637880u);
                recomp_context.R3 = (uint)((34699072u) & 0xFFFFFFFFu);
                {
                    uint sp = recomp_context.R3;
                    recomp_context.R2 = (uint)(Memory.Read32(sp) & 0xFFFFFFFFu);
                    recomp_context.R3 = (uint)(Memory.Read32(sp + 4u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                }
                Cycles += CPUTiming.JumpCycles(33658824u, false);
                recomp_context.R14 = (uint)(33637127u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637126u);
                Funcs.FUN_020197C8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637126u)) return;
L3:
                Cycles += 2 + CPUTiming.FetchCycles(33637120u, 5, true);
                // Return from the negative-input path. The pops match L0.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                // This is the same +16 as at L0. The pop offsets are identical in all eleven
                // epilogues.
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                // Each exit passes its own site to JumpError: 33637094 at L0,
                                // 33637134 here, 33637180 at L7, and so on up to 33638212 at L76.
                                // The error therefore names the return that raised it.
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637134u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637127, the value set before the FUN_020197C8
                        // call at L2.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// L4 is reached from L1 when the nonzero input has a clear sign bit and a zero exponent field. It
// is also reached by a resume or an epilogue switch at 33637136.
L4:
                Cycles += CPUTiming.FetchCycles(33637120u, 6, true);
                // Positive value with a zero exponent field. It goes to FUN_020178B8 with the pair
                // (R2, 1129316352), where R2 is still the 0 set at entry. k drops to -54 at the
                // same point.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.ReadWordCycles(33637892u);
                recomp_context.R3 = (uint)((1129316352u) & 0xFFFFFFFFu);
                {
                    // k = 0 - 54 wraps to 4294967242, which the 32-bit adds at L8 treat as -54. C
                    // ends false because 0 is below 54.
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((54u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    recomp_context.R4 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637149u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637148u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637148u)) return;
// L5 takes FUN_020178B8's result and falls into L6 without a branch charge. The new high word
// reaches L6 both in R5 and in memory.
L5:
                Cycles += CPUTiming.FetchCycles(33637120u, 2, true) + CPUTiming.FetchCycles(33637152u, 1, true);
                // The scaled result replaces the argument at offsets 152/156. R5 must get the new
                // high word, because L6 and L8 read the exponent and fraction from R5, not from
                // memory.
                recomp_context.R5 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                // R0, the low word, is stored as returned. The high word is stored from its R5
                // copy.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R5);
// L6 is reached directly from entry when hx is at least 1048576, or by falling through from L5
// after scaling. Example: hx = 1072693248 is below 2146435072 and branches to L8. hx = 2146435072
// or above falls through.
L6:
                Cycles += CPUTiming.FetchCycles(33637152u, 3, true);
                Cycles += CPUTiming.ReadWordCycles(33637896u);
                // 2146435072 is 2047 << 20, all eleven exponent bits of a high word. A high word
                // at or above it returns the result of FUN_020171D4 with the argument as both
                // operands. L8 depends on R0 still holding this value when the branch is taken.
                recomp_context.R0 = (uint)((2146435072u) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    // N != V is a signed less-than, the reverse of the signed greater-or-equal
                    // used at entry.
                    if ((recomp_context.N != recomp_context.V)) {
                        Cycles += CPUTiming.JumpCycles(33637182u, true);
                        goto L8;
                    }
                }
                // hx is at least 2146435072: return FUN_020171D4(argument, argument).
                Cycles += CPUTiming.FetchCycles(33637152u, 6, true);
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637173u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637172u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637172u)) return;
L7:
                Cycles += 2 + CPUTiming.FetchCycles(33637152u, 5, true);
                // Return from the path for a high word at or above 2146435072.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637180u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637173, the value set before the FUN_020171D4
                        // call just above.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// L8 handles a positive value whose exponent field is neither zero nor all ones. Its fetch cost is
// split over three bases because this straight run crosses two 32-byte boundaries. The middle
// count of 16 fills the 33637184 block at two bytes per instruction.
L8:
                Cycles += CPUTiming.FetchCycles(33637152u, 1, true) + CPUTiming.FetchCycles(33637184u, 16, true) + CPUTiming.FetchCycles(33637216u, 5, true);
                // R1 is the exponent field (hx >> 20). The sign bit is clear on every path that
                // reaches here, so the arithmetic shift gives the same result as a logical one. R0
                // still holds 2146435072 from L6, and 2146435072 >> 21 = 1023. Their difference is
                // added to k. Example: the high word 1074266112 gives 1024 - 1023 = 1.
                recomp_context.R1 = (uint)(((int)(recomp_context.R5) >> ((int)(20u & 0xFF))) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)(((uint)(recomp_context.R0) >> ((int)(21u & 0xFF))) & 0xFFFFFFFFu);
                // R0 = exponent field - 1023. Example: hx = 1072693248 has exponent field 1023, so
                // R0 = 0.
                recomp_context.R0 = (uint)((recomp_context.R1 - recomp_context.R0) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637900u);
                // 1048575 is 2^20 - 1, the mask for the 20 fraction bits of a high word.
                recomp_context.R1 = (uint)((1048575u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637904u);
                // 1072693248 is 1023 << 20. It stays in R3 through the rebuild and is also the
                // high word of the constant second operand passed to FUN_02017504.
                recomp_context.R3 = (uint)((1072693248u) & 0xFFFFFFFFu);
                // R5 keeps only the 20 fraction bits of the high word. L9, L33 and L46 test this
                // masked value.
                recomp_context.R5 = (uint)((recomp_context.R5 & recomp_context.R1) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637908u);
                // Adding 614244 to the 20 fraction bits carries into bit 20 exactly when the
                // fraction is at least 434332 (1048576 - 614244). That bit, i, picks the exponent
                // field the value is rebuilt with (1023 when i is 0, 1022 when i is 1) and adds i
                // >> 20 to k. Example for 3.0 (high word 1074266112): the fraction 524288 plus
                // 614244 is 1138532, so bit 20 is set. The new high word is 524288 | (1048576 ^
                // 1072693248) = 1072168960, which with the unchanged low word is 0.75, and k
                // becomes 1 + 1 = 2, since 0.75 × 2^2 = 3.
                recomp_context.R1 = (uint)((614244u) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    // R0 is k plus the unbiased exponent for now. The add below folds in i >> 20,
                    // which is 0 or 1, to give the final k in R4.
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.R0 = (uint)((result) & 0xFFFFFFFFu);
                }
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    // R2 = fraction + 614244, which is at most 1048575 + 614244 = 1662819. That is
                    // below 2^21, so bit 20 is the only bit the sum can set above the fraction
                    // field.
                    recomp_context.R2 = (uint)((result) & 0xFFFFFFFFu);
                }
                // 1048575 is reloaded, and charged again at 33637900, because R1 held 614244 in
                // between.
                Cycles += CPUTiming.ReadWordCycles(33637900u);
                recomp_context.R1 = (uint)((1048575u) & 0xFFFFFFFFu);
                // R1 becomes 1048576, bit 20, to isolate the carry from the fraction sum.
                recomp_context.R1 = (uint)((recomp_context.R1 + 1u) & 0xFFFFFFFFu);
                recomp_context.R2 = (uint)((recomp_context.R2 & recomp_context.R1) & 0xFFFFFFFFu);
                // R1 keeps i as the bit value 0 or 1048576 for the XOR that rebuilds the high
                // word. R2 is shifted down to 0 or 1 to add to k.
                recomp_context.R1 = (uint)((recomp_context.R2) & 0xFFFFFFFFu);
                // Example: hx = 1072693248 with a zero fraction. 0 + 614244 is below 1048576, so i
                // = 0 and R2 = 0. k stays 0, and the rebuilt high word is 1072693248, the input's
                // own.
                recomp_context.R2 = (uint)(((int)(recomp_context.R2) >> ((int)(20u & 0xFF))) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R2) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    // Only C and V are written for this add. N and Z keep their earlier values
                    // until the next flag-setting step.
                    recomp_context.R4 = (uint)((result) & 0xFFFFFFFFu);
                }
                // The high word is rebuilt from i ^ 1072693248 and the 20 fraction bits. The sign
                // and the old exponent are both replaced.
                recomp_context.R1 = (uint)((recomp_context.R1 ^ recomp_context.R3) & 0xFFFFFFFFu);
                // Example for i = 1048576: 1048576 ^ 1072693248 = 1071644672, which is 1022 << 20.
                recomp_context.R1 = (uint)((recomp_context.R1 | recomp_context.R5) & 0xFFFFFFFFu);
                // The rebuilt high word goes back to offset 156 before the call, and the low word
                // at 152 is unchanged. R3 still holds 1072693248 from above and R2 is set to 0, so
                // FUN_02017504 gets the rebuilt value and (0, 1072693248).
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 152u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                // Setting R2 to 0 also sets N false and Z true on the way into FUN_02017504.
                recomp_context.R2 = (uint)((0u) & 0xFFFFFFFFu);
                recomp_context.N = (((int)(recomp_context.R2)) < 0);
                recomp_context.Z = (((uint)(recomp_context.R2)) == 0u);
                // After this store, offset 156 holds the rebuilt high word instead of hx. The low
                // word at 152, loaded into R0 just above, stays as it was.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 156u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637227u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637226u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637226u)) return;
// L9 receives F in R0:R1 from FUN_02017504. Example: fraction 1048575 plus 2 is 1048577, which
// masks to 1, below 3, so it stays. Fraction 524288 gives 524290 and branches to L29.
L9:
                Cycles += CPUTiming.FetchCycles(33637216u, 7, true);
                Cycles += CPUTiming.ReadWordCycles(33637900u);
                recomp_context.R2 = (uint)((1048575u) & 0xFFFFFFFFu);
                // (fraction + 2) & 1048575 is below 3 only for the fractions 1048574, 1048575 and
                // 0, whatever the low word holds. Those three stay on the short path at L10; every
                // other fraction goes to L29. Example: fraction 1 gives 3, which is not below 3,
                // so it branches.
                recomp_context.R3 = (uint)((recomp_context.R5 + 2u) & 0xFFFFFFFFu);
                recomp_context.R2 = (uint)((recomp_context.R2 & recomp_context.R3) & 0xFFFFFFFFu);
                // From here on, F, the result of FUN_02017504 on the rebuilt value and (0,
                // 1072693248), lives in R7 (low) and R6 (high). The one exception is L11-L15,
                // which reuses R7 once F is no longer needed.
                recomp_context.R7 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R6 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R2) & 0xFFFFFFFFu);
                    uint b = (uint)((3u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    // Example: fraction 0 gives 2, and 2 - 3 is negative without overflow. N != V,
                    // so the short path continues.
                    if ((recomp_context.N == recomp_context.V)) {
                        Cycles += CPUTiming.JumpCycles(33637492u, true);
                        goto L29;
                    }
                    // The fall-through charge spans two blocks: four instructions left in 33637216
                    // and one in 33637248.
                    Cycles += CPUTiming.FetchCycles(33637216u, 4, true) + CPUTiming.FetchCycles(33637248u, 1, true);
                    Cycles += CPUTiming.ReadWordCycles(33637880u);
                    // R5 now holds the address 34699072 instead of the fraction. The double stored
                    // there is the second operand of FUN_0201800C, and it is the value returned
                    // when F compares equal and k is 0.
                    recomp_context.R5 = (uint)((34699072u) & 0xFFFFFFFFu);
                    // R0:R1 still hold F, so F is the first operand and the double at 34699072 the
                    // second. R5 keeps the address for the return below.
                    recomp_context.R2 = Loads.Word((uint)(recomp_context.R5));
                    recomp_context.R3 = Loads.Word((uint)(((uint)((recomp_context.R5 + 4u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                    Cycles += CPUTiming.JumpCycles(33652748u, false);
                    recomp_context.R14 = (uint)(33637251u & 0xFFFFFFFF);
                    Recomp.PushActiveCall(33637250u);
                    Funcs.FUN_0201800C(recomp_context);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637250u)) return;
                }
L10:
                Cycles += CPUTiming.FetchCycles(33637248u, 1, true);
                // Z here is whatever FUN_0201800C left in the flags. Nothing between that call and
                // this test may write Z. A clear Z (the two operands differ) goes to L16.
                if (!(recomp_context.Z)) {
                    Cycles += CPUTiming.JumpCycles(33637330u, true);
                    goto L16;
                }
                Cycles += CPUTiming.FetchCycles(33637248u, 2, true);
                {
                    // F compared equal. With k = 0 the double at 34699072 is returned as loaded.
                    // Otherwise L11 converts k.
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    // Example: a high word of 1073741824 with low word 0 has exponent field 1024
                    // and fraction 0. That gives k = 1 and i = 0, and 0 + 2 is below 3. If
                    // FUN_0201800C sets Z, this input goes to L11 rather than returning here.
                    if (!(recomp_context.Z)) {
                        Cycles += CPUTiming.JumpCycles(33637270u, true);
                        goto L11;
                    }
                    Cycles += 2 + CPUTiming.FetchCycles(33637248u, 7, true);
                    // Return of the double at 34699072. It is loaded into R0:R1 before R5 is
                    // overwritten by the pop.
                    recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                    recomp_context.R0 = Loads.Word((uint)(recomp_context.R5));
                    recomp_context.R1 = Loads.Word((uint)(((uint)((recomp_context.R5 + 4u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                    {
                        uint sp = recomp_context.R13;
                        uint recomp_addr = sp + 0u;
                        recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                        recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                        recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                        recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                        Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                    }
                    recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                    {
                        uint sp = recomp_context.R13;
                        uint recomp_addr = sp + 0u;
                        recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                        recomp_context.R13 = (uint)(sp + 4u);
                    }
                    recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                    {
                        uint addr = recomp_context.R3;
                        Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                        if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                            switch (addr & ((uint)~(uint)1))
                            {
                                case 33637096u: goto L1;
                                case 33637136u: goto L4;
                                case 33637154u: goto L6;
                                case 33637182u: goto L8;
                                case 33637270u: goto L11;
                                case 33637330u: goto L16;
                                case 33637412u: goto L22;
                                case 33637492u: goto L29;
                                case 33637744u: goto L48;
                                case 33637826u: goto L55;
                                case 33638004u: goto L59;
                                case 33638066u: goto L65;
                                case 33638116u: goto L69;
                                default:
                                    if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637268u, addr);
                                    break;
                            }
                            // Here retAddr is normally 33637251, the value set before the
                            // FUN_0201800C call at L9.
                            uint retAddr = recomp_context.R14;
                            Recomp.IndirectJump(recomp_context, addr);
                            Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                            return;
                        }
                    }
                    recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                    return;
                }
// FUN_02017D20 takes k alone in R0. Its result overwrites R4 at L12, so k is not available again
// on this branch.
L11:
                Cycles += CPUTiming.FetchCycles(33637248u, 3, true);
                {
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R0 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33652000u, false);
                recomp_context.R14 = (uint)(33637277u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637276u);
                Funcs.FUN_02017D20(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637276u)) return;
L12:
                Cycles += CPUTiming.FetchCycles(33637248u, 2, true) + CPUTiming.FetchCycles(33637280u, 6, true);
                // The converted k arrives with its low word in R4 and its high word in R7. It is
                // the second operand of FUN_020178B8 twice, once with the pair (4276092928,
                // 1072049730) and once with (897137782, 1038760431). FUN_020171D4 then combines
                // the two products.
                recomp_context.R4 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R7 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637912u);
                recomp_context.R0 = (uint)((4276092928u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637916u);
                recomp_context.R1 = (uint)((1072049730u) & 0xFFFFFFFFu);
                // R2 takes the converted k's low word, and the add below copies its high word from
                // R7 into R3. The converted k is therefore the second operand and the constant
                // pair the first.
                recomp_context.R2 = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637293u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637292u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637292u)) return;
// R6 (low) and R5 (high) now take the first product, overwriting F's high word and the fraction.
// Neither is read again before this branch returns.
L13:
                Cycles += CPUTiming.FetchCycles(33637280u, 8, true);
                recomp_context.R6 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R5 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637920u);
                recomp_context.R0 = (uint)((897137782u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637924u);
                recomp_context.R1 = (uint)((1038760431u) & 0xFFFFFFFFu);
                // The converted k is still in R4:R7, so the second product uses the same second
                // operand as the first.
                recomp_context.R2 = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637309u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637308u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637308u)) return;
// The first product from R6:R5 becomes the first operand and the second product, just returned,
// the second. The sum FUN_020171D4 returns is this branch's result.
L14:
                Cycles += CPUTiming.FetchCycles(33637280u, 2, true) + CPUTiming.FetchCycles(33637312u, 4, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637321u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637320u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637320u)) return;
L15:
                Cycles += 2 + CPUTiming.FetchCycles(33637312u, 5, true);
                // Return from the branch where F compared equal and k was nonzero.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637328u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637321, the value set before FUN_020171D4 at
                        // L14.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// L16 is reached when FUN_0201800C leaves Z clear. k is tested only later, at L20, which picks
// between returning there and L22.
L16:
                Cycles += CPUTiming.FetchCycles(33637312u, 6, true);
                Cycles += CPUTiming.ReadWordCycles(33637928u);
                // F is nonzero and its fraction was in the three-value window. The pair
                // (1431655765, 1070945621) and F go to FUN_020178B8, then FUN_02017504 takes (0,
                // 1071644672) and that product.
                recomp_context.R0 = (uint)((1431655765u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637932u);
                recomp_context.R1 = (uint)((1070945621u) & 0xFFFFFFFFu);
                // R2 copies F's low word from R7, and the add copies its high word from R6, so F
                // is the second operand.
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637343u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637342u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637342u)) return;
// The product moves to R2:R3 before R1 is reloaded with the constant, which makes it the second
// operand. R3 must be copied first because R1 is overwritten next.
L17:
                Cycles += CPUTiming.FetchCycles(33637312u, 1, true) + CPUTiming.FetchCycles(33637344u, 5, true);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R2 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637936u);
                recomp_context.R1 = (uint)((1071644672u) & 0xFFFFFFFFu);
                // R0 = 0 is the first operand's low word. The separate block sets N false and Z
                // true from that 0.
                recomp_context.R0 = (uint)((0u) & 0xFFFFFFFFu);
                {
                    uint result = (uint)((0u) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637355u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637354u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637354u)) return;
L18:
                Cycles += CPUTiming.FetchCycles(33637344u, 8, true);
                // Only the low word of this intermediate is spilled, at 84. Its high word stays in
                // R5 until L19 reads both back.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 84u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                recomp_context.R5 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                // F is now both operands of FUN_020178B8: R0:R1 and R2:R3 each take R7:R6.
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                recomp_context.R1 = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637371u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637370u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637370u)) return;
// The product of F with itself becomes the second operand. The intermediate split between offset
// 84 and R5 is rebuilt as the first.
L19:
                Cycles += CPUTiming.FetchCycles(33637344u, 3, true) + CPUTiming.FetchCycles(33637376u, 3, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 84u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637383u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637382u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637382u)) return;
L20:
                Cycles += CPUTiming.FetchCycles(33637376u, 4, true);
                // This result is kept at 88 (low) and 76 (high). With k = 0 the routine returns
                // FUN_02017504(F, this result).
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 88u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 76u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                // Z is taken from R4 directly. Any nonzero k, negative values included, goes to
                // L22.
                recomp_context.Z = (((uint)(recomp_context.R4)) == 0u);
                if (!(recomp_context.Z)) {
                    Cycles += CPUTiming.JumpCycles(33637412u, true);
                    goto L22;
                }
                Cycles += CPUTiming.FetchCycles(33637376u, 6, true);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 88u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 76u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                // F is the first operand and the value just stored at 88/76 the second.
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637403u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637402u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637402u)) return;
L21:
                Cycles += 2 + CPUTiming.FetchCycles(33637376u, 3, true) + CPUTiming.FetchCycles(33637408u, 2, true);
                // Return from the short path with k = 0.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637410u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637403, the value set before the FUN_02017504
                        // call at L20.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// k is nonzero on the short path. The converted k goes into R4:R5 rather than R4:R7 here, so F in
// R7:R6 survives for the final steps.
L22:
                Cycles += CPUTiming.FetchCycles(33637408u, 3, true);
                {
                    // R0 = k again, this time for FUN_02017D20 on the path where F did not compare
                    // equal.
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R0 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33652000u, false);
                recomp_context.R14 = (uint)(33637419u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637418u);
                Funcs.FUN_02017D20(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637418u)) return;
// Unlike at L12, R5 is free here. The intermediate it held at L18 and L19 has already been folded
// into 88/76, so R5 can take the converted k's high word.
L23:
                Cycles += CPUTiming.FetchCycles(33637408u, 8, true);
                recomp_context.R4 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R5 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637912u);
                recomp_context.R0 = (uint)((4276092928u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637916u);
                recomp_context.R1 = (uint)((1072049730u) & 0xFFFFFFFFu);
                recomp_context.R2 = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637435u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637434u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637434u)) return;
L24:
                Cycles += CPUTiming.FetchCycles(33637408u, 3, true) + CPUTiming.FetchCycles(33637440u, 5, true);
                // k multiplied by the pair (4276092928, 1072049730) is kept at 92/68. It is the
                // first operand of the last FUN_02017504 at L27.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 92u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 68u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                Cycles += CPUTiming.ReadWordCycles(33637920u);
                recomp_context.R0 = (uint)((897137782u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637924u);
                recomp_context.R1 = (uint)((1038760431u) & 0xFFFFFFFFu);
                // The second product pairs (897137782, 1038760431) with the same converted k in
                // R4:R5.
                recomp_context.R2 = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637451u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637450u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637450u)) return;
L25:
                Cycles += CPUTiming.FetchCycles(33637440u, 6, true);
                // The second product moves into R2:R3 before R0:R1 are reloaded from 88/76, so the
                // stored value is the first operand.
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                // FUN_02017504 runs three times here: the value at 88/76 with the second product,
                // that result with F, and the value at 92/68 with that.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 88u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 76u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637463u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637462u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637462u)) return;
L26:
                Cycles += CPUTiming.FetchCycles(33637440u, 4, true);
                // R0:R1 still hold the previous result, which is the first operand. F in R7:R6
                // becomes the second.
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637471u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637470u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637470u)) return;
L27:
                Cycles += CPUTiming.FetchCycles(33637440u, 1, true) + CPUTiming.FetchCycles(33637472u, 5, true);
                // The result moves to R2:R3, and the value at 92/68 is loaded as the first operand
                // of the last call.
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 92u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 68u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637483u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637482u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637482u)) return;
L28:
                Cycles += 2 + CPUTiming.FetchCycles(33637472u, 5, true);
                // Return from the short path with k nonzero.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637490u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637483, the value set before the final
                        // FUN_02017504 at L27.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
// L29 is reached from L9 for every fraction outside the three-value window. Example: fraction
// 524288, as for high word 1074266112, gives 524290 and lands here.
L29:
                Cycles += CPUTiming.FetchCycles(33637472u, 6, true) + CPUTiming.FetchCycles(33637504u, 1, true);
                // General path. 1 << 30 is the high word 1073741824, paired with low word 0.
                // FUN_020171D4 takes it with F, and FUN_020197C8 then takes F with that result.
                recomp_context.R1 = (uint)((1u) & 0xFFFFFFFFu);
                recomp_context.R1 = (uint)((recomp_context.R1 << ((int)(30u & 0xFF))) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((0u) & 0xFFFFFFFFu);
                // F is the second operand: R2 comes from R7 and, through the add, R3 from R6.
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637507u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637506u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637506u)) return;
// The sum from FUN_020171D4 moves to R2:R3 as the second operand and F becomes the first.
L30:
                Cycles += CPUTiming.FetchCycles(33637504u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33658824u, false);
                recomp_context.R14 = (uint)(33637519u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637518u);
                Funcs.FUN_020197C8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637518u)) return;
L31:
                Cycles += CPUTiming.FetchCycles(33637504u, 5, true);
                // The FUN_020197C8 result, S, stays at 96 (low) / 60 (high), because every later
                // branch reads it back after further calls overwrite R0-R3.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                {
                    // R0 = k even when k is 0. Unlike L11 and L22, no k test comes before this
                    // conversion.
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R0 = (uint)((result) & 0xFFFFFFFFu);
                }
                // On this path k is converted whether or not it is zero. The result, K, is kept at
                // 100/52, and the later k == 0 tests only choose whether K is used.
                Cycles += CPUTiming.JumpCycles(33652000u, false);
                recomp_context.R14 = (uint)(33637529u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637528u);
                Funcs.FUN_02017D20(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637528u)) return;
L32:
                Cycles += CPUTiming.FetchCycles(33637504u, 4, true) + CPUTiming.FetchCycles(33637536u, 4, true);
                // K is stored at once because the calls on S, Z and W that follow overwrite R0-R3.
                // L55, L59, L69 and L72 reload it from here.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 100u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 52u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                // S with itself gives Z, kept at 104/44. Z with itself then gives W, kept at
                // 108/36.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637545u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637544u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637544u)) return;
L33:
                Cycles += CPUTiming.FetchCycles(33637536u, 9, true);
                Cycles += CPUTiming.ReadWordCycles(33637940u);
                recomp_context.R2 = (uint)((398458u) & 0xFFFFFFFFu);
                // R3 copies Z's high word before R2 is reused for the fraction difference. Z's low
                // word reaches R2 afterwards from R0, which makes Z both operands of the next
                // call.
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                // R5 still holds the 20 fraction bits from L8. The fraction minus 398458 is stored
                // at 80 for the range test at L46.
                recomp_context.R2 = (uint)((recomp_context.R5 - recomp_context.R2) & 0xFFFFFFFFu);
                // Example: fraction 420000 stores 21542. Fraction 393216 stores 4294962054, the
                // 32-bit form of -5242.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 80u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R2);
                {
                    uint a = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R2 = (uint)((result) & 0xFFFFFFFFu);
                }
                // Z is stored while R0:R1 still hold it. It is read back only at L45.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 104u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 44u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637563u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637562u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637562u)) return;
// W from the call just made is stored at 108/36. Every later step in both chains reloads it from
// there.
L34:
                Cycles += CPUTiming.FetchCycles(33637536u, 3, true) + CPUTiming.FetchCycles(33637568u, 5, true);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                // Two chains in W follow. Each one alternates FUN_020178B8 with W and FUN_020171D4
                // with a constant pair loaded low word in R0, high in R1. The first chain uses
                // three pairs and ends multiplied by W at 112/28. The second uses four pairs and
                // ends with Z from 104/44.
                Cycles += CPUTiming.ReadWordCycles(33637944u);
                // The first chain begins with FUN_020178B8 on the pair (3497576095, 1069783561)
                // and W, with W from memory as the second operand.
                recomp_context.R0 = (uint)((3497576095u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637948u);
                recomp_context.R1 = (uint)((1069783561u) & 0xFFFFFFFFu);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637579u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637578u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637578u)) return;
// The product moves to R2:R3, and then R0:R1 take the next constant pair. FUN_020171D4 therefore
// gets the constant first.
L35:
                Cycles += CPUTiming.FetchCycles(33637568u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637952u);
                recomp_context.R0 = (uint)((495876271u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637956u);
                recomp_context.R1 = (uint)((1070363077u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637591u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637590u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637590u)) return;
// The sum becomes the second operand and W, reloaded from 108/36, the first. The reload is needed
// because the previous calls overwrote R0-R3.
L36:
                Cycles += CPUTiming.FetchCycles(33637568u, 5, true) + CPUTiming.FetchCycles(33637600u, 1, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637603u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637602u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637602u)) return;
// This is the first chain's third constant pair, (2576873988, 1071225241).
L37:
                Cycles += CPUTiming.FetchCycles(33637600u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637960u);
                recomp_context.R0 = (uint)((2576873988u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637964u);
                recomp_context.R1 = (uint)((1071225241u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637615u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637614u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637614u)) return;
// This is the first chain's final step with W. Its result goes to 112/28 at L39.
L38:
                Cycles += CPUTiming.FetchCycles(33637600u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637627u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637626u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637626u)) return;
// The first chain's result is stored at 112/28 and held there until L46 passes it to FUN_020171D4.
// The second chain starts from the pair (3745403460, 1069740306) and W.
L39:
                Cycles += CPUTiming.FetchCycles(33637600u, 3, true) + CPUTiming.FetchCycles(33637632u, 5, true);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 112u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 28u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                Cycles += CPUTiming.ReadWordCycles(33637968u);
                recomp_context.R0 = (uint)((3745403460u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637972u);
                recomp_context.R1 = (uint)((1069740306u) & 0xFFFFFFFFu);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637643u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637642u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637642u)) return;
// The second chain adds its second pair, (2529887198, 1070024292), with the constant as the first
// operand.
L40:
                Cycles += CPUTiming.FetchCycles(33637632u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637976u);
                recomp_context.R0 = (uint)((2529887198u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637980u);
                recomp_context.R1 = (uint)((1070024292u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637655u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637654u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637654u)) return;
L41:
                Cycles += CPUTiming.FetchCycles(33637632u, 5, true) + CPUTiming.FetchCycles(33637664u, 1, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637667u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637666u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637666u)) return;
// The second chain adds its third pair, (2485293913, 1070745892).
L42:
                Cycles += CPUTiming.FetchCycles(33637664u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637984u);
                recomp_context.R0 = (uint)((2485293913u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637988u);
                recomp_context.R1 = (uint)((1070745892u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637679u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637678u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637678u)) return;
L43:
                Cycles += CPUTiming.FetchCycles(33637664u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 108u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 36u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637691u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637690u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637690u)) return;
// The second chain adds its fourth pair, (1431655827, 1071994197).
L44:
                Cycles += CPUTiming.FetchCycles(33637664u, 3, true) + CPUTiming.FetchCycles(33637696u, 3, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637992u);
                recomp_context.R0 = (uint)((1431655827u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637996u);
                recomp_context.R1 = (uint)((1071994197u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637703u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637702u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637702u)) return;
// The second chain's last sum is the second operand. Z, reloaded from 104/44, is the first.
L45:
                Cycles += CPUTiming.FetchCycles(33637696u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 104u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 44u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637715u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637714u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637714u)) return;
L46:
                Cycles += CPUTiming.FetchCycles(33637696u, 7, true) + CPUTiming.FetchCycles(33637728u, 2, true);
                Cycles += CPUTiming.ReadWordCycles(33638000u);
                // 440401 minus the fraction is ORed into the value at offset 80, which is the
                // fraction minus 398458. The result is positive only when 398458 <= fraction <=
                // 440401, because either difference going negative sets bit 31, and the two cannot
                // both be zero. Example: fraction 420000 gives 21542 | 20401 > 0, so L48 runs.
                // Fraction 393216 gives a negative result, so L65 runs. The operand order here is
                // reversed: a is the constant and b is the fraction.
                recomp_context.R2 = (uint)((440401u) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R2) & 0xFFFFFFFFu);
                    uint b = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    // Only C and V are written. The sign of R3 is what matters, and it reaches N
                    // only through the OR below.
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)((uint)(a - b))))) < 0);
                    recomp_context.R3 = (uint)((((uint)(a - b))) & 0xFFFFFFFFu);
                }
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 80u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R2 = (uint)((recomp_context.R2 | recomp_context.R3) & 0xFFFFFFFFu);
                // N and Z from the OR are not tested here. The call below intervenes, and L47
                // recomputes them from the stored word.
                recomp_context.N = (((int)(recomp_context.R2)) < 0);
                recomp_context.Z = (((uint)(recomp_context.R2)) == 0u);
                // The combined value is written back to offset 80 because the FUN_020171D4 call
                // below can overwrite R0-R3 and the flags. L47 reloads it to branch.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 80u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R2);
                // The first chain's result from 112/28 is the second operand. The second chain's
                // result, still in R0:R1, is the first.
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 112u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 28u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637733u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637732u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637732u)) return;
L47:
                Cycles += CPUTiming.FetchCycles(33637728u, 5, true);
                // The sum of the two chains, R, is kept split: the low word at 116 and the high
                // word in R5, which no longer needs the fraction.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 116u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 80u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R5 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    // !Z && N == V is a signed greater-than-zero test on the word from offset 80.
                    // Zero and negative values both go to L65.
                    if (!(recomp_context.Z) && ((recomp_context.N == recomp_context.V))) {
                        Cycles += CPUTiming.JumpCycles(33637744u, true);
                        goto L48;
                    }
                    // The fall-through charges one more instruction in the 33637728 block before
                    // paying the jump to L65.
                    Cycles += CPUTiming.FetchCycles(33637728u, 1, true);
                    Cycles += CPUTiming.JumpCycles(33638066u, true);
                    goto L65;
                }
// Example: fraction 420000 gives a positive combined value at L46 and lands here.
L48:
                Cycles += CPUTiming.FetchCycles(33637728u, 6, true);
                Cycles += CPUTiming.ReadWordCycles(33637936u);
                // Fraction inside the range. FUN_020178B8 takes (0, 1071644672) with F, then that
                // result with F. The product, H, is kept at 120/20.
                recomp_context.R1 = (uint)((1071644672u) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((0u) & 0xFFFFFFFFu);
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637757u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637756u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637756u)) return;
// The previous product is the first operand and F again the second, so FUN_020178B8 takes F twice
// in a row on this branch.
L49:
                Cycles += CPUTiming.FetchCycles(33637728u, 2, true) + CPUTiming.FetchCycles(33637760u, 2, true);
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637765u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637764u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637764u)) return;
L50:
                Cycles += CPUTiming.FetchCycles(33637760u, 4, true);
                // H is stored before the k test because both the k == 0 branch and L55 reload it
                // from 120/20.
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 120u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 20u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                {
                    // k == 0 returns FUN_02017504(F, FUN_02017504(H, FUN_020178B8(S,
                    // FUN_020171D4(H, R)))). A nonzero k goes to L55.
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    if (!(recomp_context.Z)) {
                        Cycles += CPUTiming.JumpCycles(33637826u, true);
                        goto L55;
                    }
                }
                Cycles += CPUTiming.FetchCycles(33637760u, 4, true);
                // R0:R1 still hold H from the call before the store, so H is the first operand. R
                // is rebuilt from offset 116 and R5 as the second.
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 116u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637781u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637780u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637780u)) return;
L51:
                Cycles += CPUTiming.FetchCycles(33637760u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                // S, reloaded from 96/60, is the first operand and the sum just returned the
                // second.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637793u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637792u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637792u)) return;
L52:
                Cycles += CPUTiming.FetchCycles(33637792u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                // H from 120/20 is the first operand of FUN_02017504, and the product with S the
                // second.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 120u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 20u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637805u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637804u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637804u)) return;
L53:
                Cycles += CPUTiming.FetchCycles(33637792u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                // F is the first operand here, the reverse of the short path's last call at L26,
                // where F came second.
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33637817u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637816u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637816u)) return;
L54:
                Cycles += 2 + CPUTiming.FetchCycles(33637792u, 4, true) + CPUTiming.FetchCycles(33637824u, 1, true);
                // Return from the in-range path with k = 0.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33637824u, addr);
                                break;
                        }
                        // Here retAddr is normally 33637817, the value set before the last
                        // FUN_02017504 at L53.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
L55:
                Cycles += CPUTiming.FetchCycles(33637824u, 6, true);
                // k is nonzero. The pair (4276092928, 1072049730) with K is kept at 124/12.
                // FUN_020178B8(S, FUN_020171D4(H, R)) is then parked in R5 (low) and R4 (high)
                // while the pair (897137782, 1038760431) goes with K to FUN_020178B8.
                Cycles += CPUTiming.ReadWordCycles(33637912u);
                recomp_context.R0 = (uint)((4276092928u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637916u);
                recomp_context.R1 = (uint)((1072049730u) & 0xFFFFFFFFu);
                // K from 100/52 is the second operand and the constant pair the first.
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 100u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 52u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637839u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637838u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637838u)) return;
L56:
                Cycles += CPUTiming.FetchCycles(33637824u, 8, true);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 124u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 12u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                // H and R are loaded as at L50, giving FUN_020171D4(H, R). The value at 124/12
                // waits for the last call at L63.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 120u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 20u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 116u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33637855u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637854u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637854u)) return;
L57:
                Cycles += CPUTiming.FetchCycles(33637824u, 1, true) + CPUTiming.FetchCycles(33637856u, 5, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                // S, reloaded from 96/60, is the first operand and the sum just returned the
                // second, as at L51.
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33637867u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33637866u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33637866u)) return;
L58:
                Cycles += CPUTiming.FetchCycles(33637856u, 5, true);
                recomp_context.R5 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    // R4 gives up k here. This branch made its last k test at L50 and does not
                    // read k again.
                    recomp_context.R4 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33637920u);
                recomp_context.R0 = (uint)((897137782u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33637924u);
                recomp_context.R1 = (uint)((1038760431u) & 0xFFFFFFFFu);
                // Control falls through into L59, and the branch cost is still charged. L59 is
                // also a target in every epilogue switch.
                Cycles += CPUTiming.JumpCycles(33638004u, true);
L59:
                Cycles += CPUTiming.FetchCycles(33637984u, 4, true);
                // The second operand is K from 100/52. The first is whatever R0:R1 hold on
                // arrival, which after the fall-through is the pair loaded just above.
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 100u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 52u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33638013u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638012u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638012u)) return;
// The parked product in R5 (low) and R4 (high) becomes the first operand, and the second product
// with K the second.
L60:
                Cycles += CPUTiming.FetchCycles(33637984u, 2, true) + CPUTiming.FetchCycles(33638016u, 4, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649108u, false);
                recomp_context.R14 = (uint)(33638025u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638024u);
                Funcs.FUN_020171D4(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638024u)) return;
// The sum moves to R2:R3, and H from 120/20 becomes the first operand of FUN_02017504.
L61:
                Cycles += CPUTiming.FetchCycles(33638016u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 120u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 20u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638037u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638036u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638036u)) return;
// The result of that call is the first operand and F the second.
L62:
                Cycles += CPUTiming.FetchCycles(33638016u, 4, true);
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638045u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638044u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638044u)) return;
// The value at 124/12 is the first operand and the result the second. This call's R0:R1 is what
// the epilogue returns.
L63:
                Cycles += CPUTiming.FetchCycles(33638016u, 2, true) + CPUTiming.FetchCycles(33638048u, 4, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 124u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 12u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638057u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638056u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638056u)) return;
L64:
                Cycles += 2 + CPUTiming.FetchCycles(33638048u, 5, true);
                // Return from the in-range path with k nonzero.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33638064u, addr);
                                break;
                        }
                        // Here retAddr is normally 33638057, the value set before FUN_02017504 at
                        // L63.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
L65:
                Cycles += CPUTiming.FetchCycles(33638048u, 2, true);
                {
                    // The value at 80 is not positive. k == 0 returns FUN_02017504(F,
                    // FUN_020178B8(S, FUN_02017504(F, R))).
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a - b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(a) >= (uint)(b));
                    recomp_context.V = (((((int)(a)) ^ ((int)(b))) & (((int)(a)) ^ ((int)(result)))) < 0);
                    if (!(recomp_context.Z)) {
                        Cycles += CPUTiming.JumpCycles(33638116u, true);
                        goto L69;
                    }
                }
                Cycles += CPUTiming.FetchCycles(33638048u, 5, true) + CPUTiming.FetchCycles(33638080u, 1, true);
                // Unlike L50, this branch never computes H. R goes straight to FUN_02017504 with F
                // as the first operand.
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 116u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                recomp_context.R1 = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638083u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638082u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638082u)) return;
// S from 96/60 is the first operand and the result just returned the second.
L66:
                Cycles += CPUTiming.FetchCycles(33638080u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33638095u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638094u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638094u)) return;
// F is the first operand of the last call, as at L53.
L67:
                Cycles += CPUTiming.FetchCycles(33638080u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638107u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638106u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638106u)) return;
L68:
                Cycles += 2 + CPUTiming.FetchCycles(33638080u, 3, true) + CPUTiming.FetchCycles(33638112u, 2, true);
                // Return from the out-of-range path with k = 0.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33638114u, addr);
                                break;
                        }
                        // Here retAddr is normally 33638107, the value set before FUN_02017504 at
                        // L67.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
                return;
L69:
                Cycles += CPUTiming.FetchCycles(33638112u, 6, true);
                // k is nonzero and the value at 80 is not positive. The pair (4276092928,
                // 1072049730) with K is kept at 128/4, and FUN_020178B8(S, FUN_02017504(F, R)) is
                // parked in R5:R4. The cycle charge reads the constants at 33638216 onward rather
                // than 33637912, though the values match.
                Cycles += CPUTiming.ReadWordCycles(33638216u);
                recomp_context.R0 = (uint)((4276092928u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33638220u);
                recomp_context.R1 = (uint)((1072049730u) & 0xFFFFFFFFu);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 100u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 52u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33638129u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638128u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638128u)) return;
// The product with K is stored at 128/4 before FUN_02017504(F, R) overwrites R0-R3. It is not read
// again until L75.
L70:
                Cycles += CPUTiming.FetchCycles(33638112u, 8, true);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 128u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R0);
                Memory.Write32((uint)(((uint)((uint)(recomp_context.R13 + 4u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu), recomp_context.R1);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 116u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R0 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                recomp_context.R1 = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638145u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638144u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638144u)) return;
// S from 96/60 is the first operand and the result the second.
L71:
                Cycles += CPUTiming.FetchCycles(33638144u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 96u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 60u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33638157u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638156u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638156u)) return;
// R4 gives up k for the parked high word. No test of k follows on this branch. The constant reads
// here are charged at 33638224 and 33638228.
L72:
                Cycles += CPUTiming.FetchCycles(33638144u, 8, true);
                recomp_context.R5 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R4 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.ReadWordCycles(33638224u);
                recomp_context.R0 = (uint)((897137782u) & 0xFFFFFFFFu);
                Cycles += CPUTiming.ReadWordCycles(33638228u);
                recomp_context.R1 = (uint)((1038760431u) & 0xFFFFFFFFu);
                recomp_context.R2 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 100u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R3 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 52u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33650872u, false);
                recomp_context.R14 = (uint)(33638173u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638172u);
                Funcs.FUN_020178B8(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638172u)) return;
L73:
                Cycles += CPUTiming.FetchCycles(33638144u, 2, true) + CPUTiming.FetchCycles(33638176u, 4, true);
                // Unlike L60, the parked product and the second K product are combined with
                // FUN_02017504, not FUN_020171D4. The result then goes through FUN_02017504 with
                // F, and the value at 128/4 with that.
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                recomp_context.R3 = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                recomp_context.R0 = (uint)((recomp_context.R5) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R4) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R1 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638185u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638184u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638184u)) return;
// The result is the first operand and F the second, unlike L67, where F came first.
L74:
                Cycles += CPUTiming.FetchCycles(33638176u, 4, true);
                recomp_context.R2 = (uint)((recomp_context.R7) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R6) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638193u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638192u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638192u)) return;
// The value at 128/4 is the first operand and the result the second. This call's R0:R1 is
// returned.
L75:
                Cycles += CPUTiming.FetchCycles(33638176u, 6, true);
                recomp_context.R2 = (uint)((recomp_context.R0) & 0xFFFFFFFFu);
                {
                    uint a = (uint)((recomp_context.R1) & 0xFFFFFFFFu);
                    uint b = (uint)((0u) & 0xFFFFFFFFu);
                    uint result = (uint)((a + b) & 0xFFFFFFFFu);
                    recomp_context.N = ((int)(result) < 0);
                    recomp_context.Z = (((uint)(result)) == 0u);
                    recomp_context.C = ((uint)(result) < (uint)(a));
                    recomp_context.V = (((((int)(a)) ^ ((int)(result))) & (((int)(b)) ^ ((int)(result)))) < 0);
                    recomp_context.R3 = (uint)((result) & 0xFFFFFFFFu);
                }
                recomp_context.R0 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 128u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                recomp_context.R1 = Loads.Word((uint)(((uint)((uint)(recomp_context.R13 + 4u) & 0xFFFFFFFFu)) & 0xFFFFFFFFu));
                Cycles += CPUTiming.JumpCycles(33649924u, false);
                recomp_context.R14 = (uint)(33638205u & 0xFFFFFFFF);
                Recomp.PushActiveCall(33638204u);
                Funcs.FUN_02017504(recomp_context);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33638204u)) return;
L76:
                Cycles += 2 + CPUTiming.FetchCycles(33638176u, 2, true) + CPUTiming.FetchCycles(33638208u, 3, true);
                // Return from the out-of-range path with k nonzero.
                recomp_context.R13 = (uint)(recomp_context.R13 + 132u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R4 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R5 = (uint)(Memory.Read32(recomp_addr + 4u) & 0xFFFFFFFFu);
                    recomp_context.R6 = (uint)(Memory.Read32(recomp_addr + 8u) & 0xFFFFFFFFu);
                    recomp_context.R7 = (uint)(Memory.Read32(recomp_addr + 12u) & 0xFFFFFFFFu);
                    Cycles -= CPUTiming.SequentialSaving(recomp_addr, 4, false);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint sp = recomp_context.R13;
                    uint recomp_addr = sp + 0u;
                    recomp_context.R3 = (uint)(Memory.Read32(recomp_addr) & 0xFFFFFFFFu);
                    recomp_context.R13 = (uint)(sp + 4u);
                }
                recomp_context.R13 = (uint)(recomp_context.R13 + 16u);
                {
                    uint addr = recomp_context.R3;
                    Cycles += CPUTiming.JumpCycles(addr, (addr & 1) != 0);
                    if ((addr & ((uint)~(uint)1)) != recomp_lr) {
                        switch (addr & ((uint)~(uint)1))
                        {
                            case 33637096u: goto L1;
                            case 33637136u: goto L4;
                            case 33637154u: goto L6;
                            case 33637182u: goto L8;
                            case 33637270u: goto L11;
                            case 33637330u: goto L16;
                            case 33637412u: goto L22;
                            case 33637492u: goto L29;
                            case 33637744u: goto L48;
                            case 33637826u: goto L55;
                            case 33638004u: goto L59;
                            case 33638066u: goto L65;
                            case 33638116u: goto L69;
                            default:
                                if ((addr & ((uint)~(uint)1)) - 33637046u < 1186u) throw Recomp.JumpError("FUN_020142B4", 33638212u, addr);
                                break;
                        }
                        // Here retAddr is normally 33638205, the value set before FUN_02017504 at
                        // L75.
                        uint retAddr = recomp_context.R14;
                        Recomp.IndirectJump(recomp_context, addr);
                        Recomp.TailJump(recomp_context, retAddr, recomp_lr);
                        return;
                    }
                }
                // No return statement follows because the method body ends here, so control leaves
                // the method either way.
                recomp_context.WriteCPSR((uint)((recomp_context.CPSR & (~(uint)0x20) | ((recomp_context.R3 & 1) << 5)) & 0xFFFFFFFF), 0xFF);
            }
        }
    }
}
