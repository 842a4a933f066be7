/*
 * Runs one ARM routine on the register context ctx. R0 points to an object whose signed halfword
 * at +36 is a step value. Each pass reads that value, picks a step through halfword offset tables
 * in memory, and builds or finds a halfword sequence, falling back to a buffer at object+68. It
 * passes that sequence to other routines and may store a new step value. Calls are bracketed by
 * PushActiveCall and PopActiveCall, so an unwind can re-enter right after any call through the
 * resume checks at entry. The epilogue pops the saved registers and either returns or sends the
 * popped address back into the body.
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
        /// On entry R0 holds the object pointer, R14 the return address and R13 the stack pointer.
        /// Nothing is returned in C#: results live in ctx and in memory. The routine leaves in one
        /// of three ways: through the final CPSR update, through an early return when an unwind
        /// passes through this frame, or through TailJump when the popped address lies outside the
        /// body.
        /// </summary>
        public static void FUN_0206D388(RecompContext ctx)
        {
            // Reports entry at the routine's first address. The same address is later passed to
            // NoteBlock and HandleEvents for the first block.
            Recomp.NoteEntry(34001800U);
            // Bit 0 of R14 only marks the instruction set of the return site, so it is masked off
            // here. The epilogue masks the popped address the same way and compares the two to
            // decide whether it has an ordinary return.
            uint returnAddress = ctx.R14 & 4294967294U;
            // With a pending resume, control jumps straight to the label for the recorded address
            // and skips the prologue. The stack frame and R4–R7 must therefore already be in the
            // state the code at that label relies on. Only the first address that
            // TakePendingResume accepts is used.
            if (Recomp.HasPendingResume)
            {
                // Each test pairs one address with the label at that address: either a branch
                // target or the point right after a call. For example, 34001866 pairs with L3,
                // which follows the FUN_0202B094 call whose PushActiveCall and TryResumeAt use the
                // same number. A new label in the body needs both a test here and a case in the
                // epilogue switch.
                if (Recomp.TakePendingResume(34001816U)) goto L0;
                if (Recomp.TakePendingResume(34001830U)) goto L1;
                if (Recomp.TakePendingResume(34001832U)) goto L2;
                if (Recomp.TakePendingResume(34001866U)) goto L3;
                if (Recomp.TakePendingResume(34001872U)) goto L4;
                if (Recomp.TakePendingResume(34001904U)) goto L5;
                if (Recomp.TakePendingResume(34001914U)) goto L6;
                if (Recomp.TakePendingResume(34001916U)) goto L7;
                if (Recomp.TakePendingResume(34001924U)) goto L8;
                if (Recomp.TakePendingResume(34001926U)) goto L9;
                if (Recomp.TakePendingResume(34001928U)) goto L10;
                if (Recomp.TakePendingResume(34001930U)) goto L11;
                if (Recomp.TakePendingResume(34001932U)) goto L12;
                if (Recomp.TakePendingResume(34001954U)) goto L13;
                if (Recomp.TakePendingResume(34002022U)) goto L14;
                if (Recomp.TakePendingResume(34002028U)) goto L15;
                if (Recomp.TakePendingResume(34002032U)) goto L16;
                if (Recomp.TakePendingResume(34002036U)) goto L17;
                if (Recomp.TakePendingResume(34002042U)) goto L18;
                if (Recomp.TakePendingResume(34002052U)) goto L19;
                if (Recomp.TakePendingResume(34002062U)) goto L20;
                if (Recomp.TakePendingResume(34002068U)) goto L21;
                if (Recomp.TakePendingResume(34002080U)) goto L22;
                if (Recomp.TakePendingResume(34002086U)) goto L23;
                if (Recomp.TakePendingResume(34002088U)) goto L24;
                if (Recomp.TakePendingResume(34002092U)) goto L25;
                if (Recomp.TakePendingResume(34002100U)) goto L26;
                if (Recomp.TakePendingResume(34002110U)) goto L27;
                if (Recomp.TakePendingResume(34002120U)) goto L28;
                if (Recomp.TakePendingResume(34002142U)) goto L29;
                if (Recomp.TakePendingResume(34002144U)) goto L30;
                if (Recomp.TakePendingResume(34002164U)) goto L31;
                if (Recomp.TakePendingResume(34002192U)) goto L32;
                if (Recomp.TakePendingResume(34002202U)) goto L33;
                if (Recomp.TakePendingResume(34002208U)) goto L34;
                if (Recomp.TakePendingResume(34002232U)) goto L35;
                if (Recomp.TakePendingResume(34002248U)) goto L36;
                if (Recomp.TakePendingResume(34002258U)) goto L37;
                if (Recomp.TakePendingResume(34002264U)) goto L38;
                if (Recomp.TakePendingResume(34002278U)) goto L39;
                if (Recomp.TakePendingResume(34002288U)) goto L40;
                if (Recomp.TakePendingResume(34002306U)) goto L41;
                if (Recomp.TakePendingResume(34002330U)) goto L42;
                if (Recomp.TakePendingResume(34002344U)) goto L43;
                if (Recomp.TakePendingResume(34002346U)) goto L44;
                if (Recomp.TakePendingResume(34002366U)) goto L45;
                if (Recomp.TakePendingResume(34002382U)) goto L46;
                if (Recomp.TakePendingResume(34002386U)) goto L47;
                if (Recomp.TakePendingResume(34002404U)) goto L48;
                if (Recomp.TakePendingResume(34002426U)) goto L49;
                if (Recomp.TakePendingResume(34002430U)) goto L50;
                if (Recomp.TakePendingResume(34002440U)) goto L51;
                if (Recomp.TakePendingResume(34002442U)) goto L52;
                if (Recomp.TakePendingResume(34002462U)) goto L53;
                if (Recomp.TakePendingResume(34002464U)) goto L54;
                if (Recomp.TakePendingResume(34002468U)) goto L55;
                if (Recomp.TakePendingResume(34002470U)) goto L56;
                if (Recomp.TakePendingResume(34002482U)) goto L57;
                if (Recomp.TakePendingResume(34002484U)) goto L58;
                if (Recomp.TakePendingResume(34002492U)) goto L59;
                if (Recomp.TakePendingResume(34002504U)) goto L60;
                if (Recomp.TakePendingResume(34002506U)) goto L61;
                if (Recomp.TakePendingResume(34002514U)) goto L62;
                if (Recomp.TakePendingResume(34002522U)) goto L63;
                if (Recomp.TakePendingResume(34002532U)) goto L64;
                if (Recomp.TakePendingResume(34002538U)) goto L65;
                if (Recomp.TakePendingResume(34002542U)) goto L66;
                if (Recomp.TakePendingResume(34002548U)) goto L67;
                if (Recomp.TakePendingResume(34002672U)) goto L68;
                if (Recomp.TakePendingResume(34002682U)) goto L69;
                if (Recomp.TakePendingResume(34002694U)) goto L70;
                if (Recomp.TakePendingResume(34002696U)) goto L71;
                if (Recomp.TakePendingResume(34002716U)) goto L72;
                if (Recomp.TakePendingResume(34002734U)) goto L73;
                if (Recomp.TakePendingResume(34002746U)) goto L74;
                if (Recomp.TakePendingResume(34002752U)) goto L75;
                if (Recomp.TakePendingResume(34002754U)) goto L76;
                if (Recomp.TakePendingResume(34002768U)) goto L77;
                if (Recomp.TakePendingResume(34002774U)) goto L78;
                if (Recomp.TakePendingResume(34002780U)) goto L79;
                if (Recomp.TakePendingResume(34002788U)) goto L80;
                if (Recomp.TakePendingResume(34002802U)) goto L81;
                if (Recomp.TakePendingResume(34002806U)) goto L82;
                if (Recomp.TakePendingResume(34002810U)) goto L83;
                if (Recomp.TakePendingResume(34002818U)) goto L84;
                if (Recomp.TakePendingResume(34002844U)) goto L85;
                if (Recomp.TakePendingResume(34002854U)) goto L86;
                if (Recomp.TakePendingResume(34002868U)) goto L87;
                if (Recomp.TakePendingResume(34002888U)) goto L88;
                if (Recomp.TakePendingResume(34002896U)) goto L89;
                if (Recomp.TakePendingResume(34002898U)) goto L90;
                if (Recomp.TakePendingResume(34002902U)) goto L91;
                if (Recomp.TakePendingResume(34002912U)) goto L92;
                if (Recomp.TakePendingResume(34002920U)) goto L93;
                if (Recomp.TakePendingResume(34002936U)) goto L94;
                if (Recomp.TakePendingResume(34002938U)) goto L95;
                if (Recomp.TakePendingResume(34002968U)) goto L96;
                if (Recomp.TakePendingResume(34002986U)) goto L97;
                if (Recomp.TakePendingResume(34002988U)) goto L98;
                if (Recomp.TakePendingResume(34003010U)) goto L99;
                if (Recomp.TakePendingResume(34003012U)) goto L100;
                if (Recomp.TakePendingResume(34003026U)) goto L101;
                if (Recomp.TakePendingResume(34003028U)) goto L102;
                if (Recomp.TakePendingResume(34003044U)) goto L103;
                if (Recomp.TakePendingResume(34003048U)) goto L104;
                if (Recomp.TakePendingResume(34003060U)) goto L105;
                if (Recomp.TakePendingResume(34003066U)) goto L106;
                if (Recomp.TakePendingResume(34003068U)) goto L107;
                if (Recomp.TakePendingResume(34003118U)) goto L108;
                if (Recomp.TakePendingResume(34003138U)) goto L109;
                if (Recomp.TakePendingResume(34003164U)) goto L110;
                if (Recomp.TakePendingResume(34003176U)) goto L111;
                if (Recomp.TakePendingResume(34003178U)) goto L112;
                if (Recomp.TakePendingResume(34003198U)) goto L113;
                if (Recomp.TakePendingResume(34003216U)) goto L114;
                if (Recomp.TakePendingResume(34003218U)) goto L115;
                if (Recomp.TakePendingResume(34003234U)) goto L116;
                if (Recomp.TakePendingResume(34003236U)) goto L117;
                if (Recomp.TakePendingResume(34003278U)) goto L118;
                if (Recomp.TakePendingResume(34003292U)) goto L119;
                if (Recomp.TakePendingResume(34003324U)) goto L120;
                if (Recomp.TakePendingResume(34003342U)) goto L121;
                if (Recomp.TakePendingResume(34003344U)) goto L122;
                if (Recomp.TakePendingResume(34003360U)) goto L123;
                if (Recomp.TakePendingResume(34003362U)) goto L124;
                if (Recomp.TakePendingResume(34003408U)) goto L125;
                if (Recomp.TakePendingResume(34003446U)) goto L126;
                if (Recomp.TakePendingResume(34003468U)) goto L127;
                if (Recomp.TakePendingResume(34003484U)) goto L128;
                if (Recomp.TakePendingResume(34003502U)) goto L129;
                if (Recomp.TakePendingResume(34003506U)) goto L130;
                if (Recomp.TakePendingResume(34003508U)) goto L131;
                if (Recomp.TakePendingResume(34003510U)) goto L132;
            }
            // Charges fetch cycles for the first seven instructions, then records the block.
            // HandleEvents runs only once Scheduler.Cycles has reached Scheduler.NextEvent. The
            // same check recurs at blocks entered from several places, including each loop head
            // (L28, L31, L79), so long loops still let pending events run.
            Scheduler.Cycles += CPUTiming.FetchCycles(34001792U, 7, true);
            Recomp.NoteBlock(ctx, 34001800U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34001800U);
            }
            // Pushes R3–R7 and R14 as six words below the current stack pointer, lowest address
            // first. The epilogue at L132 reads them back in the same order, so the two lists must
            // stay in step.
            uint r13_1D3 = ctx.R13;
            uint r13_1D4 = r13_1D3 - 24U;
            Memory.Write32(r13_1D4, ctx.R3);
            Memory.Write32(r13_1D4 + 4U, ctx.R4);
            Memory.Write32(r13_1D4 + 8U, ctx.R5);
            Memory.Write32(r13_1D4 + 12U, ctx.R6);
            Memory.Write32(r13_1D4 + 16U, ctx.R7);
            Memory.Write32(r13_1D4 + 20U, ctx.R14);
            // The six stores are charged as one sequential burst: SequentialSaving is taken back
            // off the cycle count here, and the epilogue does the same for its six loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_1D4, 6, true);
            // The frame is 24 bytes of saved registers plus 256 bytes of locals. In the locals,
            // SP+0 to SP+12 carry stack arguments for calls and SP+16 to SP+36 hold values that
            // must outlive a call. SP+40, SP+64, SP+88, SP+104 and SP+144 are scratch records
            // filled by called routines.
            ctx.R13 = r13_1D3 - 24U;
            ctx.R13 = ctx.R13 - 256U;
            // R4 keeps the object pointer for the whole routine. R4–R7 are callee-saved under the
            // ARM calling convention, which is why any value needed after a call is parked in
            // them, or spilled to the stack, rather than kept in R0–R3 or R12.
            ctx.R4 = ctx.R0;
            // The word at object+64 selects one of two step sets: nonzero goes to L0 and the table
            // at L4, zero goes to L95 and its smaller table. Later steps reload this word instead
            // of keeping it in a register, because R0 is not preserved by calls.
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002552U);
            // R7 holds a fixed base address that the L95 step set reads through R7+28 and R7+44.
            // L27 and L78 on the L13 path overwrite R7, and the steps that follow them on that
            // path do not use R7 as the base; the epilogue restores the caller's R7.
            ctx.R7 = 34741492U;
            uint r0_1D13 = ctx.R0;
            ctx.Z = r0_1D13 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001816U, true);
                goto L0;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001792U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002938U, true);
            goto L95;
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001792U, 3, true);
            // L0 divides the word at object+20 by 4096, rounding toward zero. An arithmetic right
            // shift alone rounds toward minus infinity, so a negative value is negated, shifted
            // and negated back.
            ctx.R1 = Loads.Word(ctx.R4 + 20U);
            uint r1_2D17 = ctx.R1;
            uint i1_1 = 0U;
            uint i2_1 = r1_2D17 - i1_1;
            ctx.N = (int)i2_1 < 0;
            ctx.V = (int)((r1_2D17 ^ i1_1) & (r1_2D17 ^ i2_1)) < 0;
            // N == V after subtracting zero means the value is non-negative when read as signed. V
            // can never be set here because the subtrahend is zero.
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001830U, true);
                goto L1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001792U, 1, true);
            Scheduler.Cycles += CPUTiming.FetchCycles(34001824U, 3, true);
            // Worked example: -5000 becomes 5000, shifts to 1 and negates to -1, whereas -5000 >>
            // 12 would give -2. R2 receives the quotient on both branches before L2.
            ctx.R1 = 0U - ctx.R1;
            ctx.R1 = (uint)((int)ctx.R1 >> 12);
            ctx.R2 = 0U - ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34001832U, true);
            goto L2;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001824U, 1, true);
            // Non-negative values need no correction: 4100 >> 12 is 1, the same as truncating
            // division.
            ctx.R2 = (uint)((int)ctx.R1 >> 12);
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001824U, 12, true) + CPUTiming.FetchCycles(34001856U, 2, true);
            // Keeps the low five bits of the quotient and adds 32, so the halfword written at
            // offset 122 of the record that object+64 points to always lies in 32..63. For
            // example, a quotient of 37 gives 5 + 32 = 37, and -1 gives 31 + 32 = 63. R0 still
            // holds that record here because only R1 and R2 changed since the load.
            ctx.R1 = 31U;
            ctx.R1 = ctx.R1 & ctx.R2;
            ctx.R1 = ctx.R1 + 32U;
            ctx.R0 = ctx.R0 + 122U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // Copies the word at offset 32 of the record that object+8 points to into the halfword
            // at offset 58 of the object+64 record. Only the low 16 bits survive the halfword
            // store.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R0 + 32U);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            Memory.Write16(ctx.R0 + 58U, (ushort)ctx.R1);
            // object+44 caches the word at offset 36 of the object+8 record. If the two are equal,
            // the call is skipped by jumping to L4. Otherwise FUN_0202B094 gets R0 = the object+64
            // record and R1 = the new value (still in R1), and L3 refreshes the cache, so the call
            // runs once per change.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R0 + 36U);
            ctx.R0 = Loads.Word(ctx.R4 + 44U);
            uint r1_2E31 = ctx.R1;
            uint r0_2E31 = ctx.R0;
            uint i1_2 = r1_2E31 - r0_2E31;
            ctx.N = (int)i1_2 < 0;
            ctx.Z = i1_2 == 0U;
            ctx.C = r1_2E31 >= r0_2E31;
            ctx.V = (int)((r1_2E31 ^ r0_2E31) & (r1_2E31 ^ i1_2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001872U, true);
                goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001856U, 3, true);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33730708U, true);
            ctx.R14 = 34001867U;
            // PushActiveCall records the return site while the callee runs. If an unwind is in
            // progress when it returns, TryResumeAt decides whether this frame carries on at the
            // next label or returns so the unwind can continue outward. Every direct call below
            // follows this pattern, with R14 set to the return site plus 1.
            Recomp.PushActiveCall(34001866U);
            Funcs.FUN_0202B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001866U))
            {
                return;
            }
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001856U, 3, true);
            // L3 copies the current word at offset 36 of the object+8 record into the cache at
            // object+44, which the test above compares against next time.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R0 = Loads.Word(ctx.R0 + 36U);
            Memory.Write32(ctx.R4 + 44U, ctx.R0);
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001856U, 5, true);
            // R5 = 36 is kept as a register offset so that L8 can reload the same halfword with a
            // register-indexed load after a call. The value is still valid there because R5 is
            // callee-saved.
            ctx.R5 = 36U;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
            // The step value is read signed and incremented, then tested unsigned against 4 (C &&
            // !Z means higher). Stored values -1 through 3 become indexes 0 through 4. Any other
            // value leaves through L6 without the step value changing; for example, -2 becomes
            // 0xFFFFFFFF, which is above 4.
            ctx.R0 = ctx.R0 + 1U;
            uint r0_2F35 = ctx.R0;
            uint i2_4 = 4U;
            uint i1_3 = r0_2F35 - i2_4;
            ctx.N = (int)i1_3 < 0;
            ctx.Z = i1_3 == 0U;
            ctx.C = r0_2F35 >= i2_4;
            ctx.V = (int)((r0_2F35 ^ i2_4) & (r0_2F35 ^ i1_3)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001914U, true);
                goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001856U, 3, true) + CPUTiming.FetchCycles(34001888U, 3, true);
            // Jump table: the doubled index plus 34001888 plus 6 is the address of a halfword
            // offset, e.g. index 2 reads 34001898. The offset is sign-extended (shift left 16,
            // arithmetic shift right 16) and added to 34001896. The offsets are read from memory
            // at run time, so the switch lists every address they can produce and maps it to its
            // label.
            uint r0_2F50 = ctx.R0;
            uint r0_2F51 = ctx.R0;
            uint i3_5 = r0_2F50 + r0_2F51;
            ctx.V = (int)((r0_2F50 ^ i3_5) & (r0_2F51 ^ i3_5)) < 0;
            ctx.R1 = i3_5;
            ctx.R1 = ctx.R1 + 34001888U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6U);
            ctx.R1 = ctx.R1 << 16;
            uint r1_3106 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r1_3106 < 0;
            ctx.Z = r1_3106 == 0U;
            ctx.C = (ctx.R1 & 32768U) != 0U;
            ctx.R1 = r1_3106;
            uint num081 = 34001896U + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(num081, true);
            r1_2D17 = num081 & 4294967294U;
            switch (r1_2D17)
            {
                case 34001904U: goto L5;
                case 34001930U: goto L11;
                case 34001932U: goto L12;
                case 34002920U: goto L93;
                case 34003510U: goto L132;
            }
            // A computed target outside the listed set throws, naming this routine and the address
            // of the table jump.
            throw Recomp.SwitchError("FUN_0206D388", 34001892U, num081);
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001888U, 5, true);
            // L5 compares the cached word at object+48 with the word at offset 12 of the object+8
            // record. If they are equal nothing has changed, and the routine leaves through L6; if
            // they differ it continues at L7.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R4 + 48U);
            ctx.R0 = Loads.Word(ctx.R0 + 12U);
            uint r1_3159 = ctx.R1;
            uint r0_3159 = ctx.R0;
            uint r0_3160 = r1_3159 - r0_3159;
            ctx.N = (int)r0_3160 < 0;
            ctx.Z = r0_3160 == 0U;
            ctx.C = r1_3159 >= r0_3159;
            ctx.V = (int)((r1_3159 ^ r0_3159) & (r1_3159 ^ r0_3160)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001916U, true);
                goto L7;
            }
        // L6 skips every store and goes straight to the epilogue, so the step value at object+36
        // stays as it was.
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001888U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003510U, true);
            goto L132;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001888U, 2, true) + CPUTiming.FetchCycles(34001920U, 2, true);
            // L7 calls through a table. The first word of the object+64 record points to a table
            // whose word at offset 24 is the target, and the record itself is passed in R0. Bit 0
            // of the target selects the instruction set for the jump charge, and LookupFunc
            // returns the callable for that address.
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 24U);
            uint r1_3188 = ctx.R1;
            ctx.R14 = 34001925U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r1_3188, (r1_3188 & 1U) != 0U);
            ctx.R14 = 34001925U;
            Recomp.LookupFunc(r1_3188)(ctx);
            // Indirect calls have no PushActiveCall, but TryResumeAt still uses the return site
            // 34001924, the same address whose resume test leads to L8.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001924U))
            {
                return;
            }
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001920U, 1, true);
            // L8 reloads the step value through R4 + R5 because R0 is not preserved by the call.
            // L9 then adds 1 and L10 carries the result to L131, which stores it, so this path
            // advances the step by one.
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R5);
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001920U, 1, true);
            Recomp.NoteBlock(ctx, 34001926U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34001926U);
            }
            // L9 is also entered from L105 with R0 already loaded. Example: a stored value of 1
            // becomes 2, and L131 writes 2 back as the new step value.
            uint r0_32052 = ctx.R0;
            uint i2_70 = 1U;
            uint i3_71 = r0_32052 + i2_70;
            ctx.N = (int)i3_71 < 0;
            ctx.Z = i3_71 == 0U;
            ctx.C = i3_71 < r0_32052;
            ctx.V = (int)((r0_32052 ^ i3_71) & (i2_70 ^ i3_71)) < 0;
            ctx.R0 = i3_71;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001920U, 1, true);
            Recomp.NoteBlock(ctx, 34001928U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34001928U);
            }
            // L10 is a shared exit that stores R0 unchanged. L106 comes here with R0 still holding
            // the incremented value computed at L95.
            Scheduler.Cycles += CPUTiming.JumpCycles(34003508U, true);
            goto L131;
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001920U, 1, true);
            // L11 stores the incremented index straight back, which advances the step value by
            // one, then falls into L12 to do that step's work.
            Memory.Write16(ctx.R4 + 36U, (ushort)ctx.R0);
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001920U, 10, true);
            // L12 prepares a lookup. R1 becomes the index word at offset 12 of the object+8 record
            // and is cached at object+48 for the L5 comparison. R5 = 0 means no result yet. The
            // first halfword of the object+68 buffer is cleared, so an untouched buffer reads as
            // empty at L84.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R2 = ctx.R4;
            ctx.R1 = Loads.Word(ctx.R0 + 12U);
            ctx.R5 = 0U;
            ctx.R2 = ctx.R2 + 68U;
            Memory.Write16(ctx.R2, (ushort)ctx.R5);
            ctx.R2 = Loads.Word(ctx.R4 + 40U);
            Memory.Write32(ctx.R4 + 48U, ctx.R1);
            // object+40 selects the lookup kind. !C || Z after subtracting 27 is unsigned
            // lower-or-same, so kinds 0..27 use the table at L13. Anything larger, including
            // negative values read unsigned, goes to L83 with R5 still 0.
            uint r2_3224 = ctx.R2;
            uint i2_85 = 27U;
            uint r0_3227 = r2_3224 - i2_85;
            ctx.Z = r0_3227 == 0U;
            ctx.C = r2_3224 >= i2_85;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34001954U, true);
                goto L13;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34001952U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34001952U, 6, true);
            // Uses the same table scheme as at L4, now with 28 indexes and base 34001968; only 20
            // labels are listed, so several indexes share a target. Each case starts with R0 = the
            // object+8 record, R1 = the index loaded at L12 and R5 = 0. Unless an unwind returns
            // early, each case reaches L83 with R5 set to a result pointer or still 0.
            uint r2_3242 = ctx.R2;
            uint r2_3243 = ctx.R2;
            uint i3_80 = r2_3242 + r2_3243;
            ctx.V = (int)((r2_3242 ^ i3_80) & (r2_3243 ^ i3_80)) < 0;
            ctx.R2 = i3_80;
            ctx.R2 = ctx.R2 + 34001960U;
            ctx.R2 = Loads.Halfword(ctx.R2 + 6U);
            ctx.R2 = ctx.R2 << 16;
            uint r2_3295 = (uint)((int)ctx.R2 >> 16);
            ctx.N = (int)r2_3295 < 0;
            ctx.Z = r2_3295 == 0U;
            ctx.C = (ctx.R2 & 32768U) != 0U;
            ctx.R2 = r2_3295;
            uint num082 = 34001968U + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(num082, true);
            r1_2D17 = num082 & 4294967294U;
            switch (r1_2D17)
            {
                case 34002022U: goto L14;
                case 34002032U: goto L16;
                case 34002042U: goto L18;
                case 34002068U: goto L21;
                case 34002092U: goto L25;
                case 34002306U: goto L41;
                case 34002330U: goto L42;
                case 34002346U: goto L44;
                case 34002366U: goto L45;
                case 34002386U: goto L47;
                case 34002404U: goto L48;
                case 34002442U: goto L52;
                case 34002462U: goto L53;
                case 34002470U: goto L56;
                case 34002506U: goto L61;
                case 34002672U: goto L68;
                case 34002696U: goto L71;
                case 34002754U: goto L76;
                case 34002768U: goto L77;
                case 34002810U: goto L83;
            }
            // Same failure rule as the first table: an unlisted sum throws with this table jump's
            // address.
            throw Recomp.SwitchError("FUN_0206D388", 34001964U, num082);
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002016U, 3, true);
            // L14 passes the index in R0 to FUN_0206BEF8. Since R0 held the object+8 record,
            // offset 12 reloads the same index as R1. L15 then takes the returned R0 as the result
            // pointer.
            ctx.R0 = Loads.Word(ctx.R0 + 12U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33996536U, true);
            ctx.R14 = 34002029U;
            Recomp.PushActiveCall(34002028U);
            Funcs.FUN_0206BEF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002028U))
            {
                return;
            }
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002016U, 2, true);
            Recomp.NoteBlock(ctx, 34002028U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002028U);
            }
            // L15 is the common landing for routines that return the result pointer in R0; it is
            // entered from L14, L23, L55, L70 and L75. A returned 0 is acceptable because L83
            // replaces it with the object+68 buffer.
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002016U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002556U);
            // L16 indexes an array of 112-byte records: L17 forms base + index × stride. For
            // example, index 3 gives 35261388 + 336 = 35261724, which becomes the result pointer.
            ctx.R2 = 35261388U;
            ctx.R0 = 112U;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002016U, 3, true);
            Recomp.NoteBlock(ctx, 34002036U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002036U);
            }
            uint r1_D1 = ctx.R1 * ctx.R0;
            ctx.R0 = r1_D1;
            ctx.R5 = ctx.R2 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002016U, 3, true);
            // R5 is still 0 from L12, so R5 - 2 and R5 - 1 give the sentinels -2 and -1. An index
            // of -2 sends 44, and an index of -1 sends 45, to FUN_0206F0A0 through L54. Any other
            // index uses the 598-byte records at L20.
            ctx.R0 = ctx.R5 - 2U;
            uint r1_1 = ctx.R1;
            uint r0_1 = ctx.R0;
            uint i1_11 = r1_1 - r0_1;
            ctx.Z = i1_11 == 0U;
            ctx.C = r1_1 >= r0_1;
            ctx.V = (int)((r1_1 ^ r0_1) & (r1_1 ^ i1_11)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002052U, true);
                goto L19;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 2, true);
            uint i1_12 = 44U;
            ctx.N = (int)i1_12 < 0;
            ctx.Z = i1_12 == 0U;
            ctx.R0 = i1_12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002464U, true);
            goto L54;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 3, true);
            ctx.R0 = ctx.R5 - 1U;
            uint r1_2 = ctx.R1;
            uint r0_2 = ctx.R0;
            uint i1_13 = r1_2 - r0_2;
            ctx.Z = i1_13 == 0U;
            ctx.C = r1_2 >= r0_2;
            ctx.V = (int)((r1_2 ^ r0_2) & (r1_2 ^ i1_13)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002062U, true);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 2, true);
            uint i1_4 = 45U;
            ctx.N = (int)i1_4 < 0;
            ctx.Z = i1_4 == 0U;
            ctx.R0 = i1_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002464U, true);
            goto L54;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002560U);
            // Reuses L17 with a different base and stride: index 2 gives 35265420 + 2 × 598 =
            // 35266616.
            ctx.R2 = 35265420U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002564U);
            ctx.R0 = 598U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002036U, true);
            goto L17;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 2, true);
            uint r1_3 = ctx.R1;
            uint i2_24 = 0U;
            uint i1_5 = r1_3 - i2_24;
            ctx.N = (int)i1_5 < 0;
            ctx.Z = i1_5 == 0U;
            ctx.V = (int)((r1_3 ^ i2_24) & (r1_3 ^ i1_5)) < 0;
            // Z || N != V is signed less-or-equal, so an index of 0 or below takes the fixed
            // pointer at L24. A positive index has FUN_02035AE4 fill the local record at SP+88,
            // then passes that same record to FUN_020750A0, whose R0 becomes the result at L15.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002088U, true);
                goto L24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002048U, 4, true);
            ctx.R5 = ctx.R13 + 88U;
            uint r5_1D2 = ctx.R5;
            uint i7_2 = 0U;
            uint i8_2 = r5_1D2 + i7_2;
            ctx.N = (int)i8_2 < 0;
            ctx.Z = i8_2 == 0U;
            ctx.C = i8_2 < r5_1D2;
            ctx.V = (int)((r5_1D2 ^ i8_2) & (i7_2 ^ i8_2)) < 0;
            ctx.R0 = i8_2;
            Scheduler.Cycles += CPUTiming.JumpCycles(33774308U, true);
            ctx.R14 = 34002081U;
            Recomp.PushActiveCall(34002080U);
            Funcs.FUN_02035AE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002080U))
            {
                return;
            }
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 3, true);
            // R5 still holds SP+88 after the first call because it is callee-saved. R0 is set with
            // an add of zero, which also updates the flags in ctx.
            uint r5_1D3 = ctx.R5;
            uint i7_3 = 0U;
            uint i8_3 = r5_1D3 + i7_3;
            ctx.N = (int)i8_3 < 0;
            ctx.Z = i8_3 == 0U;
            ctx.C = i8_3 < r5_1D3;
            ctx.V = (int)((r5_1D3 ^ i8_3) & (i7_3 ^ i8_3)) < 0;
            ctx.R0 = i8_3;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033824U, true);
            ctx.R14 = 34002087U;
            Recomp.PushActiveCall(34002086U);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002086U))
            {
                return;
            }
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002028U, true);
            goto L15;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002568U);
            // L24 uses a fixed address as the result. L83 reads its first halfword like that of
            // any other result.
            ctx.R5 = 34605372U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 4, true);
            // L25 has FUN_0206B9A8 fill a local record at SP+144 for the index in R1. The word at
            // SP+252 is offset 108 of that record. If it equals -2 (again R5 - 2 with R5 = 0), R5
            // stays 0; otherwise R5 points at the record. L27 then reads the halfword R5 points at
            // into R7 as the key.
            ctx.R6 = ctx.R13 + 144U;
            uint r6_14 = ctx.R6;
            uint i8_6 = 0U;
            uint i9_4 = r6_14 + i8_6;
            ctx.N = (int)i9_4 < 0;
            ctx.Z = i9_4 == 0U;
            ctx.C = i9_4 < r6_14;
            ctx.V = (int)((r6_14 ^ i9_4) & (i8_6 ^ i9_4)) < 0;
            ctx.R0 = i9_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995176U, true);
            ctx.R14 = 34002101U;
            Recomp.PushActiveCall(34002100U);
            Funcs.FUN_0206B9A8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002100U))
            {
                return;
            }
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 252U);
            ctx.R0 = ctx.R5 - 2U;
            uint r0_24 = ctx.R1 - ctx.R0;
            ctx.Z = r0_24 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002110U, true);
                goto L27;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 1, true);
            ctx.R5 = ctx.R6;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002080U, 1, true) + CPUTiming.FetchCycles(34002112U, 4, true);
            // R7 keeps the key across the calls below. The search walks ten 28-byte entries
            // starting at 35254864, with R5 as the entry index and R6 = 28 as the stride.
            ctx.R7 = Loads.Halfword(ctx.R5);
            ctx.R5 = 0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002572U);
            ctx.R1 = 35254864U;
            ctx.R6 = 28U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002144U, true);
            goto L30;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002112U, 6, true);
            Recomp.NoteBlock(ctx, 34002120U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002120U);
            }
            // L28 compares the key with each entry's first halfword; entry 3, for example, sits at
            // 35254864 + 3 × 28 = 35254948. R2 keeps the entry address for the hit case.
            ctx.R3 = ctx.R5;
            uint r6_15 = ctx.R6 * ctx.R3;
            ctx.R3 = r6_15;
            ctx.R0 = Loads.Halfword(ctx.R1 + ctx.R3);
            ctx.R2 = ctx.R1 + ctx.R3;
            uint r0_3 = ctx.R7 - ctx.R0;
            ctx.Z = r0_3 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002142U, true);
                goto L29;
            }
            // On a hit, the entry's second halfword (35254866 is the table start plus 2) is reset
            // to 0. The result pointer is the entry plus 4, the area that L39 fills when an entry
            // is taken over on a miss.
            Scheduler.Cycles += CPUTiming.FetchCycles(34002112U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002576U);
            ctx.R0 = 35254866U;
            ctx.R1 = 0U;
            Memory.Write16(ctx.R0 + ctx.R3, (ushort)ctx.R1);
            ctx.R5 = ctx.R2 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002112U, 1, true);
            // L29 moves to the next entry, and L30 loops while the index is below 10 (N != V is
            // signed less-than). A miss therefore leaves only after checking all ten entries.
            ctx.R5 = ctx.R5 + 1U;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002144U, 2, true);
            uint r5_2D20 = ctx.R5;
            uint i2_45 = 10U;
            uint r2_3359 = r5_2D20 - i2_45;
            ctx.N = (int)r2_3359 < 0;
            ctx.V = (int)((r5_2D20 ^ i2_45) & (r5_2D20 ^ r2_3359)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002120U, true);
                goto L28;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002144U, 8, true);
            // On a miss, an entry is chosen for reuse. R1 = 0xFFFFFFFF is the best score so far
            // (-1 when compared signed), and SP+32 holds the chosen index, also starting at
            // 0xFFFFFFFF. 0xFFFFFFFF >> 17 = 32767, kept in R12 and at SP+36, is the score given
            // to entries whose key is 0xFFFFFFFF >> 16 = 65535, held in R6.
            ctx.R1 = 0U;
            ctx.R1 = ~ctx.R1;
            ctx.R0 = ctx.R1 >> 17;
            Memory.Write32(ctx.R13 + 32U, ctx.R1);
            ctx.R2 = 0U;
            ctx.R12 = ctx.R0;
            Memory.Write32(ctx.R13 + 36U, ctx.R0);
            ctx.R6 = ctx.R1 >> 16;
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002144U, 6, true) + CPUTiming.FetchCycles(34002176U, 2, true);
            Recomp.NoteBlock(ctx, 34002164U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002164U);
            }
            // L31 visits all ten entries again. Entries whose key is not 65535 go to L32. A key of
            // 65535 scores 32767, which replaces the best only if the best so far is below 32767,
            // so the first such entry wins over later ones.
            ctx.R0 = 28U;
            ctx.R5 = ctx.R2;
            uint r0_4 = ctx.R0 * ctx.R5;
            ctx.R5 = r0_4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002572U);
            ctx.R0 = 35254864U;
            ctx.R3 = ctx.R0 + ctx.R5;
            ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R5);
            uint r0_5 = ctx.R0 - ctx.R6;
            ctx.Z = r0_5 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002192U, true);
                goto L32;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002176U, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 36U);
            uint r1_4 = ctx.R1;
            uint r0_6 = ctx.R0;
            uint i1_6 = r1_4 - r0_6;
            ctx.N = (int)i1_6 < 0;
            ctx.V = (int)((r1_4 ^ r0_6) & (r1_4 ^ i1_6)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002208U, true);
                goto L34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002176U, 3, true);
            Memory.Write32(ctx.R13 + 32U, ctx.R2);
            ctx.R1 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002208U, true);
            goto L34;
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002176U, 3, true);
            // L32 treats the entry's second halfword as an age: if the age exceeds the best score
            // (signed compare), the entry becomes the choice. Every age is at least 0 and the best
            // starts at -1, so entry 0 is always chosen on the first pass and SP+32 never keeps
            // 0xFFFFFFFF.
            ctx.R0 = Loads.Halfword(ctx.R3 + 2U);
            uint r1_5 = ctx.R1;
            uint r0_7 = ctx.R0;
            uint i1_7 = r1_5 - r0_7;
            ctx.N = (int)i1_7 < 0;
            ctx.V = (int)((r1_5 ^ r0_7) & (r1_5 ^ i1_7)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002202U, true);
                goto L33;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002176U, 2, true);
            Memory.Write32(ctx.R13 + 32U, ctx.R2);
            ctx.R1 = ctx.R0;
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002176U, 3, true);
            // L33 increments the age of every entry whose key is not 65535, chosen or not, so
            // entries that are not hit grow older on each miss. A hit at L28 resets the age to 0,
            // and the halfword store wraps 65535 + 1 to 0.
            ctx.R0 = Loads.Halfword(ctx.R3 + 2U);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write16(ctx.R3 + 2U, (ushort)ctx.R0);
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002208U, 3, true);
            // L34 steps to the next entry and loops while the index is below 10, always with ten
            // entries scored.
            ctx.R2 = ctx.R2 + 1U;
            uint r2_3422 = ctx.R2;
            uint i2_47 = 10U;
            uint i1_8 = r2_3422 - i2_47;
            ctx.N = (int)i1_8 < 0;
            ctx.V = (int)((r2_3422 ^ i2_47) & (r2_3422 ^ i1_8)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002164U, true);
                goto L31;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002208U, 9, true);
            // Turns the chosen index into its entry address (index 4 gives 35254864 + 112 =
            // 35254976) and keeps it in R5 across the calls. The calls that follow receive
            // 35254848... no: they receive R0 = 35255148, reloaded into R6 at L36.
            ctx.R0 = Loads.Word(ctx.R13 + 32U);
            ctx.R1 = 28U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002580U);
            ctx.R6 = 35255148U;
            uint r1_6 = ctx.R0 * ctx.R1;
            ctx.R1 = r1_6;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002572U);
            ctx.R2 = 35254864U;
            ctx.R0 = ctx.R6;
            uint r2_3436 = ctx.R2;
            uint r1_7 = ctx.R1;
            uint r2_3437 = r2_3436 + r1_7;
            ctx.N = (int)r2_3437 < 0;
            ctx.Z = r2_3437 == 0U;
            ctx.C = r2_3437 < r2_3436;
            ctx.V = (int)((r2_3436 ^ r2_3437) & (r1_7 ^ r2_3437)) < 0;
            ctx.R5 = r2_3437;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742984U, true);
            ctx.R14 = 34002233U;
            Recomp.PushActiveCall(34002232U);
            Funcs.FUN_0202E088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002232U))
            {
                return;
            }
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002208U, 2, true);
            // When FUN_0202E088 returns 0, FUN_0202D894 is called first with the same R0, R1 = the
            // word at 35255120 + 24 and R2 = 0. A nonzero return skips that call.
            uint r0_8 = ctx.R0;
            ctx.Z = r0_8 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002248U, true);
                goto L36;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002208U, 2, true) + CPUTiming.FetchCycles(34002240U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002584U);
            ctx.R1 = 35255120U;
            uint r0_9 = ctx.R6;
            uint i2_50 = 0U;
            uint i3_3 = r0_9 + i2_50;
            ctx.C = i3_3 < r0_9;
            ctx.V = (int)((r0_9 ^ i3_3) & (i2_50 ^ i3_3)) < 0;
            ctx.R0 = i3_3;
            ctx.R1 = Loads.Word(ctx.R1 + 24U);
            uint i2_51 = 0U;
            ctx.N = (int)i2_51 < 0;
            ctx.Z = i2_51 == 0U;
            ctx.R2 = i2_51;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740948U, true);
            ctx.R14 = 34002249U;
            Recomp.PushActiveCall(34002248U);
            Funcs.FUN_0202D894(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002248U))
            {
                return;
            }
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002240U, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002580U);
            // L36 passes the key in R1 to FUN_0202E128. L37 then calls FUN_0202E0AC, whose R0
            // result is used at L38.
            ctx.R6 = 35255148U;
            ctx.R1 = ctx.R7;
            uint r6_16 = ctx.R6;
            uint i2_53 = 0U;
            uint r3_3372 = r6_16 + i2_53;
            ctx.N = (int)r3_3372 < 0;
            ctx.Z = r3_3372 == 0U;
            ctx.C = r3_3372 < r6_16;
            ctx.V = (int)((r6_16 ^ r3_3372) & (i2_53 ^ r3_3372)) < 0;
            ctx.R0 = r3_3372;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743144U, true);
            ctx.R14 = 34002259U;
            Recomp.PushActiveCall(34002258U);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002258U))
            {
                return;
            }
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002240U, 3, true);
            uint r6_17 = ctx.R6;
            uint i2_54 = 0U;
            uint r3_3376 = r6_17 + i2_54;
            ctx.N = (int)r3_3376 < 0;
            ctx.Z = r3_3376 == 0U;
            ctx.C = r3_3376 < r6_17;
            ctx.V = (int)((r6_17 ^ r3_3376) & (i2_54 ^ r3_3376)) < 0;
            ctx.R0 = r3_3376;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020U, true);
            ctx.R14 = 34002265U;
            Recomp.PushActiveCall(34002264U);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002264U))
            {
                return;
            }
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002240U, 4, true) + CPUTiming.FetchCycles(34002272U, 2, true);
            // R6 is the returned value minus the key, limited to the word at 34605056 + 8: if R6
            // is not below that limit (signed), the limit replaces it. Both loads read the same
            // word, one for the compare and one for the replacement. Example: 40 - 10 = 30 with a
            // limit of 24 gives 24.
            ctx.R6 = ctx.R0 - ctx.R7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002588U);
            ctx.R0 = 34605056U;
            ctx.R1 = Loads.Word(ctx.R0 + 8U);
            ctx.R0 = Loads.Word(ctx.R0 + 8U);
            uint r6_3383 = ctx.R6;
            uint r0_3383 = ctx.R0;
            uint i1_9 = r6_3383 - r0_3383;
            ctx.N = (int)i1_9 < 0;
            ctx.V = (int)((r6_3383 ^ r0_3383) & (r6_3383 ^ i1_9)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002278U, true);
                goto L39;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002272U, 1, true);
            ctx.R6 = ctx.R1;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002272U, 5, true);
            // FUN_0202E19C receives 35255148 in R0, the entry's data area (entry + 4) in R1 and R6
            // - 1 in R2.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002580U);
            ctx.R0 = 35255148U;
            ctx.R1 = ctx.R5 + 4U;
            uint r6_3385 = ctx.R6;
            uint i2_56 = 1U;
            uint i3_4 = r6_3385 - i2_56;
            ctx.N = (int)i3_4 < 0;
            ctx.Z = i3_4 == 0U;
            ctx.C = r6_3385 >= i2_56;
            ctx.V = (int)((r6_3385 ^ i2_56) & (r6_3385 ^ i3_4)) < 0;
            ctx.R2 = i3_4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260U, true);
            ctx.R14 = 34002289U;
            Recomp.PushActiveCall(34002288U);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002288U))
            {
                return;
            }
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002272U, 8, true) + CPUTiming.FetchCycles(34002304U, 1, true);
            // R6 is rounded down to even (7 becomes 6), and a zero halfword is written at entry +
            // 2 + R6, which is offset R6 - 2 of the data area; with R6 = 6 that is its third
            // halfword. The entry's age is then cleared, the key stored, and R5 moved to the data
            // area as the result.
            ctx.R0 = 1U;
            ctx.R6 = ctx.R6 & ~ctx.R0;
            ctx.R1 = 0U;
            ctx.R0 = ctx.R5 + ctx.R6;
            Memory.Write16(ctx.R0 + 2U, (ushort)ctx.R1);
            Memory.Write16(ctx.R5 + 2U, (ushort)ctx.R1);
            Memory.Write16(ctx.R5, (ushort)ctx.R7);
            ctx.R5 = ctx.R5 + 4U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002304U, 2, true);
            // L41, like most cases below, checks 0 <= index < count with the count read from
            // memory, here from 34495332. An out-of-range index goes to L57 with R5 still 0. In
            // range, the index selects a halfword from 14-byte records at 34499912, which goes
            // with R0 = 35253812 to FUN_0206DA3C at L49.
            uint r1_8 = ctx.R1;
            uint i2_67 = 0U;
            uint r3_3392 = r1_8 - i2_67;
            ctx.N = (int)r3_3392 < 0;
            ctx.V = (int)((r1_8 ^ i2_67) & (r1_8 ^ r3_3392)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002304U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002592U);
            ctx.R0 = 34495332U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r1_9 = ctx.R1;
            uint r0_10 = ctx.R0;
            uint i1_10 = r1_9 - r0_10;
            ctx.N = (int)i1_10 < 0;
            ctx.C = r1_9 >= r0_10;
            ctx.V = (int)((r1_9 ^ r0_10) & (r1_9 ^ i1_10)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002304U, 6, true);
            ctx.R2 = 14U;
            uint r1_10 = ctx.R1 * ctx.R2;
            ctx.R2 = r1_10;
            ctx.N = (int)r1_10 < 0;
            ctx.Z = r1_10 == 0U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002596U);
            ctx.R1 = 34499912U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002600U);
            ctx.R0 = 35253812U;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002426U, true);
            goto L49;
        L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002304U, 2, true);
            // L42 passes a nonzero index in R0 and the object+68 buffer in R1 to FUN_02076638,
            // then uses that buffer as the result through L82. An index of 0 leaves R5 = 0.
            uint r1_11 = ctx.R1;
            ctx.Z = r1_11 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002304U, 1, true) + CPUTiming.FetchCycles(34002336U, 4, true);
            ctx.R0 = ctx.R1;
            ctx.R1 = ctx.R4;
            uint r1_12 = ctx.R1;
            uint i2_74 = 68U;
            uint r1_13 = r1_12 + i2_74;
            ctx.N = (int)r1_13 < 0;
            ctx.Z = r1_13 == 0U;
            ctx.C = r1_13 < r1_12;
            ctx.V = (int)((r1_12 ^ r1_13) & (i2_74 ^ r1_13)) < 0;
            ctx.R1 = r1_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34039352U, true);
            ctx.R14 = 34002345U;
            Recomp.PushActiveCall(34002344U);
            Funcs.FUN_02076638(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002344U))
            {
                return;
            }
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002336U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002806U, true);
            goto L82;
        L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002336U, 2, true);
            // L44 requires count > index, with the count at 34495368; Z || N != V on count - index
            // sends equal or smaller counts to L57. The index is doubled for the halfword table at
            // 34495380, and L59 finishes with R0 = 34605652.
            uint r1_14 = ctx.R1;
            uint i2_75 = 0U;
            uint r1_15 = r1_14 - i2_75;
            ctx.N = (int)r1_15 < 0;
            ctx.V = (int)((r1_14 ^ i2_75) & (r1_14 ^ r1_15)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002336U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002604U);
            ctx.R0 = 34495368U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_11 = ctx.R0;
            uint r1_16 = ctx.R1;
            uint r1_17 = r0_11 - r1_16;
            ctx.N = (int)r1_17 < 0;
            ctx.Z = r1_17 == 0U;
            ctx.V = (int)((r0_11 ^ r1_16) & (r0_11 ^ r1_17)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002336U, 4, true);
            ctx.R2 = ctx.R1 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002608U);
            ctx.R0 = 34605652U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002612U);
            ctx.R1 = 34495380U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002492U, true);
            goto L59;
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002336U, 1, true) + CPUTiming.FetchCycles(34002368U, 1, true);
            // L45 and L47 read a word pointer from tables of 4-byte entries (bases 34621556 and
            // 34621660), with counts at 34495324 and 34495340. The word read at L46 becomes the
            // result pointer.
            uint r1_18 = ctx.R1;
            uint i2_76 = 0U;
            uint r1_19 = r1_18 - i2_76;
            ctx.N = (int)r1_19 < 0;
            ctx.V = (int)((r1_18 ^ i2_76) & (r1_18 ^ r1_19)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002616U);
            ctx.R0 = 34495324U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_12 = ctx.R0;
            uint r1_20 = ctx.R1;
            uint r1_21 = r0_12 - r1_20;
            ctx.N = (int)r1_21 < 0;
            ctx.Z = r1_21 == 0U;
            ctx.V = (int)((r0_12 ^ r1_20) & (r0_12 ^ r1_21)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002620U);
            ctx.R0 = 34621556U;
            ctx.R1 = ctx.R1 << 2;
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 2, true);
            Recomp.NoteBlock(ctx, 34002382U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002382U);
            }
            // L46 is shared by L45, L47 and L76. For example, index 5 (already shifted to 20)
            // reads the word at base + 20.
            ctx.R5 = Loads.Word(ctx.R0 + ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 2, true);
            uint r1_22 = ctx.R1;
            uint i2_77 = 0U;
            uint r1_23 = r1_22 - i2_77;
            ctx.N = (int)r1_23 < 0;
            ctx.V = (int)((r1_22 ^ i2_77) & (r1_22 ^ r1_23)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002624U);
            ctx.R0 = 34495340U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_13 = ctx.R0;
            uint r1_24 = ctx.R1;
            uint r1_25 = r0_13 - r1_24;
            ctx.N = (int)r1_25 < 0;
            ctx.Z = r1_25 == 0U;
            ctx.V = (int)((r0_13 ^ r1_24) & (r0_13 ^ r1_25)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002368U, 1, true) + CPUTiming.FetchCycles(34002400U, 2, true);
            ctx.R1 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002628U);
            ctx.R0 = 34621660U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002382U, true);
            goto L46;
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002400U, 2, true);
            // L48 uses 16-byte records at 34498032, reading the halfword at offset 4; index 2
            // reads 34498032 + 32 + 4 = 34498068. It then continues like L41 with R0 = 35254116.
            uint r1_26 = ctx.R1;
            uint i2_79 = 0U;
            uint r1_27 = r1_26 - i2_79;
            ctx.N = (int)r1_27 < 0;
            ctx.V = (int)((r1_26 ^ i2_79) & (r1_26 ^ r1_27)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002400U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002632U);
            ctx.R0 = 34495344U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_14 = ctx.R0;
            uint r1_28 = ctx.R1;
            uint r1_29 = r0_14 - r1_28;
            ctx.N = (int)r1_29 < 0;
            ctx.Z = r1_29 == 0U;
            ctx.V = (int)((r0_14 ^ r1_28) & (r0_14 ^ r1_29)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002400U, 5, true);
            ctx.R2 = ctx.R1 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002636U);
            ctx.R1 = 34498032U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002640U);
            ctx.R0 = 35254116U;
            uint r1_30 = ctx.R1;
            uint r2_3628 = ctx.R2;
            uint r1_31 = r1_30 + r2_3628;
            ctx.N = (int)r1_31 < 0;
            ctx.Z = r1_31 == 0U;
            ctx.C = r1_31 < r1_30;
            ctx.V = (int)((r1_30 ^ r1_31) & (r2_3628 ^ r1_31)) < 0;
            ctx.R1 = r1_31;
            ctx.R1 = Loads.Halfword(ctx.R1 + 4U);
        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002400U, 2, true);
            // L49 passes the R0 and R1 set by the case to FUN_0206DA3C. L50 then passes the
            // object+68 buffer in R0 and that call's result in R1 to FUN_0203C1A0, and L51 makes
            // the buffer the result.
            Scheduler.Cycles += CPUTiming.JumpCycles(34003516U, true);
            ctx.R14 = 34002431U;
            Recomp.PushActiveCall(34002430U);
            Funcs.FUN_0206DA3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002430U))
            {
                return;
            }
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002400U, 1, true) + CPUTiming.FetchCycles(34002432U, 4, true);
            Recomp.NoteBlock(ctx, 34002430U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002430U);
            }
            // L50 is also reached from L67, with R0 = the last FUN_0206DB08 result instead.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R4;
            uint r0_15 = ctx.R0;
            uint i2_86 = 68U;
            uint r0_16 = r0_15 + i2_86;
            ctx.N = (int)r0_16 < 0;
            ctx.Z = r0_16 == 0U;
            ctx.C = r0_16 < r0_15;
            ctx.V = (int)((r0_15 ^ r0_16) & (i2_86 ^ r0_16)) < 0;
            ctx.R0 = r0_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(33800608U, true);
            ctx.R14 = 34002441U;
            Recomp.PushActiveCall(34002440U);
            Funcs.FUN_0203C1A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002440U))
            {
                return;
            }
        L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002432U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002806U, true);
            goto L82;
        L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002432U, 2, true);
            // L52 repeats L44 with the count at 34495336, the halfword table at 34495408 and R0 =
            // 34605620.
            uint r1_32 = ctx.R1;
            uint i2_87 = 0U;
            uint r1_33 = r1_32 - i2_87;
            ctx.N = (int)r1_33 < 0;
            ctx.V = (int)((r1_32 ^ i2_87) & (r1_32 ^ r1_33)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002432U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002644U);
            ctx.R0 = 34495336U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_17 = ctx.R0;
            uint r1_34 = ctx.R1;
            uint r1_35 = r0_17 - r1_34;
            ctx.N = (int)r1_35 < 0;
            ctx.Z = r1_35 == 0U;
            ctx.V = (int)((r0_17 ^ r1_34) & (r0_17 ^ r1_35)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002432U, 4, true);
            ctx.R2 = ctx.R1 << 1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002648U);
            ctx.R0 = 34605620U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002652U);
            ctx.R1 = 34495408U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002492U, true);
            goto L59;
        L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002432U, 1, true);
            // L53 passes the constant 43 to FUN_0206F0A0, as L18 and L19 do with 44 and 45.
            uint i2_89 = 43U;
            ctx.N = (int)i2_89 < 0;
            ctx.Z = i2_89 == 0U;
            ctx.R0 = i2_89;
        L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 2, true);
            // L54 is the shared call for those three constants. The returned R0 becomes the result
            // at L15.
            Scheduler.Cycles += CPUTiming.JumpCycles(34009248U, true);
            ctx.R14 = 34002469U;
            Recomp.PushActiveCall(34002468U);
            Funcs.FUN_0206F0A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002468U))
            {
                return;
            }
        L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002028U, true);
            goto L15;
        L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 2, true);
            // L56 checks the index against the count at 34621140 with the opposite branch sense:
            // an in-range index jumps to L58, and anything else falls into L57.
            uint r1_36 = ctx.R1;
            uint i2_91 = 0U;
            uint r3_3648 = r1_36 - i2_91;
            ctx.N = (int)r3_3648 < 0;
            ctx.V = (int)((r1_36 ^ i2_91) & (r1_36 ^ r3_3648)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002482U, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002656U);
            ctx.R0 = 34621140U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_18 = ctx.R0;
            uint r1_37 = ctx.R1;
            uint r1_38 = r0_18 - r1_37;
            ctx.N = (int)r1_38 < 0;
            ctx.Z = r1_38 == 0U;
            ctx.V = (int)((r0_18 ^ r1_37) & (r0_18 ^ r1_38)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002484U, true);
                goto L58;
            }
        // L57 is the shared out-of-range exit. R5 is still 0 here, so L83 substitutes the
        // object+68 buffer.
        L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 4, true);
            // L58 scales the index by 6 (index 4 reads the halfword at 34622098 + 24) and sets R0
            // = 34605588 for L59.
            ctx.R2 = 6U;
            uint r1_39 = ctx.R1 * ctx.R2;
            ctx.R2 = r1_39;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002660U);
            ctx.R0 = 34605588U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002664U);
            ctx.R1 = 34622098U;
        L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002464U, 2, true) + CPUTiming.FetchCycles(34002496U, 4, true);
            // L59 reads the halfword at R1 + R2 and calls FUN_02044A64 with the case's R0, that
            // halfword in R1, the object+68 buffer in R2 and 122 in R3. L60 then makes the buffer
            // the result. L112 and L119 make the same call with their own tables.
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            ctx.R2 = ctx.R4;
            uint r2_3680 = ctx.R2;
            uint i1_40 = 68U;
            uint r2_3682 = r2_3680 + i1_40;
            ctx.C = r2_3682 < r2_3680;
            ctx.V = (int)((r2_3680 ^ r2_3682) & (i1_40 ^ r2_3682)) < 0;
            ctx.R2 = r2_3682;
            uint i2_97 = 122U;
            ctx.N = (int)i2_97 < 0;
            ctx.Z = i2_97 == 0U;
            ctx.R3 = i2_97;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620U, true);
            ctx.R14 = 34002505U;
            Recomp.PushActiveCall(34002504U);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002504U))
            {
                return;
            }
        L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002496U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002806U, true);
            goto L82;
        L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002496U, 2, true);
            // In L61, a negative index takes the fixed pointer 34605052; otherwise FUN_0205EE98
            // fills a local record at SP+64 for that index.
            uint r1_40 = ctx.R1;
            uint r3_3684 = 0U;
            uint r1_41 = r1_40 - r3_3684;
            ctx.N = (int)r1_41 < 0;
            ctx.V = (int)((r1_40 ^ r3_3684) & (r1_40 ^ r1_41)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002514U, true);
                goto L62;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002496U, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34002668U);
            ctx.R5 = 34605052U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
            goto L83;
        L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002496U, 4, true);
            ctx.R6 = ctx.R13 + 64U;
            uint r0_19 = ctx.R6;
            uint i2_102 = 0U;
            uint r0_20 = r0_19 + i2_102;
            ctx.N = (int)r0_20 < 0;
            ctx.Z = r0_20 == 0U;
            ctx.C = r0_20 < r0_19;
            ctx.V = (int)((r0_19 ^ r0_20) & (i2_102 ^ r0_20)) < 0;
            ctx.R0 = r0_20;
            Scheduler.Cycles += CPUTiming.JumpCycles(33943192U, true);
            ctx.R14 = 34002523U;
            Recomp.PushActiveCall(34002522U);
            Funcs.FUN_0205EE98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002522U))
            {
                return;
            }
        L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002496U, 3, true) + CPUTiming.FetchCycles(34002528U, 1, true);
            // SP+84 is offset 20 of that record. A value of -2 there (R5 - 2 with R5 = 0) leaves
            // R5 = 0; otherwise R5 points at the record. L73 applies the same test to the same
            // routine's record at SP+40.
            ctx.R1 = Loads.Word(ctx.R13 + 84U);
            ctx.R0 = ctx.R5 - 2U;
            uint r0_22 = ctx.R1 - ctx.R0;
            ctx.Z = r0_22 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002532U, true);
                goto L64;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002528U, 1, true);
            ctx.R5 = ctx.R6;
        L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002528U, 3, true);
            // FUN_0206DB08 is called with R5, its result goes to FUN_02025A54, and FUN_0206DB08 is
            // called with R5 once more. That last R0 reaches FUN_0203C1A0 through L67 and L50.
            uint r5_2D37 = ctx.R5;
            uint i2_107 = 0U;
            uint i3_7 = r5_2D37 + i2_107;
            ctx.N = (int)i3_7 < 0;
            ctx.Z = i3_7 == 0U;
            ctx.C = i3_7 < r5_2D37;
            ctx.V = (int)((r5_2D37 ^ i3_7) & (i2_107 ^ i3_7)) < 0;
            ctx.R0 = i3_7;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003720U, true);
            ctx.R14 = 34002539U;
            Recomp.PushActiveCall(34002538U);
            Funcs.FUN_0206DB08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002538U))
            {
                return;
            }
        L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002528U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628U, true);
            ctx.R14 = 34002543U;
            Recomp.PushActiveCall(34002542U);
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002542U))
            {
                return;
            }
        L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002528U, 3, true);
            uint r5_2D38 = ctx.R5;
            uint i2_108 = 0U;
            uint i3_8 = r5_2D38 + i2_108;
            ctx.N = (int)i3_8 < 0;
            ctx.Z = i3_8 == 0U;
            ctx.C = i3_8 < r5_2D38;
            ctx.V = (int)((r5_2D38 ^ i3_8) & (i2_108 ^ i3_8)) < 0;
            ctx.R0 = i3_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003720U, true);
            ctx.R14 = 34002549U;
            Recomp.PushActiveCall(34002548U);
            Funcs.FUN_0206DB08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002548U))
            {
                return;
            }
        L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002528U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002430U, true);
            goto L50;
        L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002656U, 5, true);
            // L68 has FUN_020765C0 fill the local record at SP+104 for the index in R1, with R2 =
            // 1. L69 then passes that record, the object+68 buffer and 8 to FUN_020751A4, whose R0
            // becomes the result.
            ctx.R5 = ctx.R13 + 104U;
            uint r5_2D39 = ctx.R5;
            uint i8_17 = 0U;
            uint i9_15 = r5_2D39 + i8_17;
            ctx.C = i9_15 < r5_2D39;
            ctx.V = (int)((r5_2D39 ^ i9_15) & (i8_17 ^ i9_15)) < 0;
            ctx.R0 = i9_15;
            uint i9_16 = 1U;
            ctx.N = (int)i9_16 < 0;
            ctx.Z = i9_16 == 0U;
            ctx.R2 = i9_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34039232U, true);
            ctx.R14 = 34002683U;
            Recomp.PushActiveCall(34002682U);
            Funcs.FUN_020765C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002682U))
            {
                return;
            }
        L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002656U, 3, true) + CPUTiming.FetchCycles(34002688U, 3, true);
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            uint r1_2D103 = ctx.R1;
            uint i2_117 = 68U;
            uint r1_2D105 = r1_2D103 + i2_117;
            ctx.C = r1_2D105 < r1_2D103;
            ctx.V = (int)((r1_2D103 ^ r1_2D105) & (i2_117 ^ r1_2D105)) < 0;
            ctx.R1 = r1_2D105;
            uint i3_13 = 8U;
            ctx.N = (int)i3_13 < 0;
            ctx.Z = i3_13 == 0U;
            ctx.R2 = i3_13;
            Scheduler.Cycles += CPUTiming.JumpCycles(34034084U, true);
            ctx.R14 = 34002695U;
            Recomp.PushActiveCall(34002694U);
            Funcs.FUN_020751A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002694U))
            {
                return;
            }
        L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002688U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002028U, true);
            goto L15;
        L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002688U, 2, true);
            // In L71, a negative index ends at L83 with R5 = 0. Otherwise, when the word at
            // 35253296 + 36 is negative, FUN_0206DBDC is called first with R0 = 35253168 and R1 =
            // the word at 35253296 + 40.
            uint r1_42 = ctx.R1;
            uint i2_118 = 0U;
            uint r3_3690 = r1_42 - i2_118;
            ctx.N = (int)r3_3690 < 0;
            ctx.V = (int)((r1_42 ^ i2_118) & (r1_42 ^ r3_3690)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
                goto L83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002688U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003364U);
            ctx.R1 = 35253296U;
            ctx.R0 = Loads.Word(ctx.R1 + 36U);
            uint r0_21 = ctx.R0;
            uint i1_41 = 0U;
            uint r0_26 = r0_21 - i1_41;
            ctx.N = (int)r0_26 < 0;
            ctx.Z = r0_26 == 0U;
            ctx.C = r0_21 >= i1_41;
            ctx.V = (int)((r0_21 ^ i1_41) & (r0_21 ^ r0_26)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002716U, true);
                goto L72;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002688U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003368U);
            ctx.R0 = 35253168U;
            ctx.R1 = Loads.Word(ctx.R1 + 40U);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003932U, true);
            ctx.R14 = 34002717U;
            Recomp.PushActiveCall(34002716U);
            Funcs.FUN_0206DBDC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002716U))
            {
                return;
            }
        L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002688U, 2, true) + CPUTiming.FetchCycles(34002720U, 3, true);
            // L72 reloads that word and goes on only if it is greater (signed) than the cached
            // index at object+48; otherwise R5 stays 0. The index is read from object+48 because
            // R1 was reused for 35253296 above.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003364U);
            ctx.R0 = 35253296U;
            ctx.R1 = Loads.Word(ctx.R4 + 48U);
            ctx.R0 = Loads.Word(ctx.R0 + 36U);
            uint r0_23 = ctx.R0;
            uint r1_43 = ctx.R1;
            uint r1_44 = r0_23 - r1_43;
            ctx.N = (int)r1_44 < 0;
            ctx.Z = r1_44 == 0U;
            ctx.V = (int)((r0_23 ^ r1_43) & (r0_23 ^ r1_44)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
                goto L83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002720U, 4, true);
            ctx.R5 = ctx.R13 + 40U;
            uint r5_2D41 = ctx.R5;
            uint i7_6 = 0U;
            uint i8_8 = r5_2D41 + i7_6;
            ctx.N = (int)i8_8 < 0;
            ctx.Z = i8_8 == 0U;
            ctx.C = i8_8 < r5_2D41;
            ctx.V = (int)((r5_2D41 ^ i8_8) & (i7_6 ^ i8_8)) < 0;
            ctx.R0 = i8_8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33943192U, true);
            ctx.R14 = 34002735U;
            Recomp.PushActiveCall(34002734U);
            Funcs.FUN_0205EE98(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002734U))
            {
                return;
            }
        L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002720U, 5, true);
            // ~1 is -2, the same sentinel as elsewhere. SP+60 is offset 20 of the SP+40 record,
            // and a match sets R5 to 0 before FUN_0206DB08 runs.
            ctx.R0 = 1U;
            ctx.R1 = Loads.Word(ctx.R13 + 60U);
            ctx.R0 = ~ctx.R0;
            uint r0_25 = ctx.R1 - ctx.R0;
            ctx.Z = r0_25 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002746U, true);
                goto L74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002720U, 1, true);
            ctx.R5 = 0U;
        L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002720U, 3, true);
            uint r5_2D42 = ctx.R5;
            uint i2_121 = 0U;
            uint r0_27 = r5_2D42 + i2_121;
            ctx.N = (int)r0_27 < 0;
            ctx.Z = r0_27 == 0U;
            ctx.C = r0_27 < r5_2D42;
            ctx.V = (int)((r5_2D42 ^ r0_27) & (i2_121 ^ r0_27)) < 0;
            ctx.R0 = r0_27;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003720U, true);
            ctx.R14 = 34002753U;
            Recomp.PushActiveCall(34002752U);
            Funcs.FUN_0206DB08(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002752U))
            {
                return;
            }
        L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34002028U, true);
            goto L15;
        L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 2, true);
            // L76 limits the index to 0..15 with a fixed bound of 16 instead of a count in memory,
            // then at L46 reads a word pointer from 34606336 + index × 4.
            uint r1_45 = ctx.R1;
            uint i2_123 = 0U;
            uint r3_3692 = r1_45 - i2_123;
            ctx.N = (int)r3_3692 < 0;
            ctx.V = (int)((r1_45 ^ i2_123) & (r1_45 ^ r3_3692)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
                goto L83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 2, true);
            uint r3_3694 = ctx.R1;
            uint i1_42 = 16U;
            uint i2_125 = r3_3694 - i1_42;
            ctx.N = (int)i2_125 < 0;
            ctx.V = (int)((r3_3694 ^ i1_42) & (r3_3694 ^ i2_125)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002810U, true);
                goto L83;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 3, true);
            ctx.R1 = ctx.R1 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003372U);
            ctx.R0 = 34606336U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002382U, true);
            goto L46;
        L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 3, true);
            // L77 asks FUN_020CA00C, with R0 = 7, for an item count. L79 then calls FUN_020C9E14
            // with R0 = 7 and each index from 0, and stores each returned halfword at object+68 +
            // index × 2.
            uint r0_28 = 7U;
            ctx.N = (int)r0_28 < 0;
            ctx.Z = r0_28 == 0U;
            ctx.R0 = r0_28;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381836U, true);
            ctx.R14 = 34002775U;
            Recomp.PushActiveCall(34002774U);
            Funcs.FUN_020CA00C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002774U))
            {
                return;
            }
        L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 3, true);
            ctx.R6 = ctx.R0;
            ctx.R7 = 7U;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002802U, true);
            goto L81;
        L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002752U, 2, true) + CPUTiming.FetchCycles(34002784U, 2, true);
            Recomp.NoteBlock(ctx, 34002780U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34002780U);
            }
            ctx.R0 = ctx.R7;
            uint r5_2D43 = ctx.R5;
            uint i2_127 = 0U;
            uint i3_16 = r5_2D43 + i2_127;
            ctx.N = (int)i3_16 < 0;
            ctx.Z = i3_16 == 0U;
            ctx.C = i3_16 < r5_2D43;
            ctx.V = (int)((r5_2D43 ^ i3_16) & (i2_127 ^ i3_16)) < 0;
            ctx.R1 = i3_16;
            Scheduler.Cycles += CPUTiming.JumpCycles(34381332U, true);
            ctx.R14 = 34002789U;
            Recomp.PushActiveCall(34002788U);
            Funcs.FUN_020C9E14(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002788U))
            {
                return;
            }
        L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 6, true);
            // The store comes before the zero test, so a 0 return is written and ends the sequence
            // through L82. Example: a count of 3 with returns 5, 6, 0 fills offsets 68, 70 and 72.
            // A count of 0 or below never enters L79 and leaves the zero from L12 at offset 68.
            ctx.R1 = ctx.R5 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 68U;
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            uint r0_2D24 = ctx.R0;
            ctx.Z = r0_2D24 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002806U, true);
                goto L82;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 1, true);
            ctx.R5 = ctx.R5 + 1U;
        L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 2, true);
            // L81 loops while the index is below the count (signed compare of R5 with R6).
            uint r5_2D44 = ctx.R5;
            uint r6_2O15 = ctx.R6;
            uint r5_2D45 = r5_2D44 - r6_2O15;
            ctx.N = (int)r5_2D45 < 0;
            ctx.V = (int)((r5_2D44 ^ r6_2O15) & (r5_2D44 ^ r5_2D45)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002780U, true);
                goto L79;
            }
        L82:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 2, true);
            // L82 makes the object+68 buffer the result for the cases that write into it.
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 68U;
        L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 2, true);
            // L83 is where every lookup kind ends. A result pointer of 0 is replaced by the
            // object+68 buffer, whose first halfword was cleared at L12.
            uint r5_2D48 = ctx.R5;
            ctx.Z = r5_2D48 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002818U, true);
                goto L84;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002784U, 1, true) + CPUTiming.FetchCycles(34002816U, 1, true);
            ctx.R5 = ctx.R4;
            ctx.R5 = ctx.R5 + 68U;
        L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002816U, 3, true);
            // If the result's first halfword is 0, the buffer is set to the two halfwords 32 and 0
            // and becomes the result. The routines below therefore never receive a sequence whose
            // first halfword is 0.
            ctx.R0 = Loads.Halfword(ctx.R5);
            uint r0_2D25 = ctx.R0;
            ctx.Z = r0_2D25 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002844U, true);
                goto L85;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002816U, 10, true);
            ctx.R0 = ctx.R4;
            ctx.R1 = 32U;
            ctx.R0 = ctx.R0 + 68U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R4;
            ctx.R5 = ctx.R4;
            ctx.R1 = 0U;
            ctx.R0 = ctx.R0 + 70U;
            Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R5 = ctx.R5 + 68U;
        L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002816U, 2, true) + CPUTiming.FetchCycles(34002848U, 1, true);
            // L85 picks the FUN_0202B240 arguments by the kind at object+40. Kinds 3 and 5 use R1
            // = 34740012 and R2 = 3 - 4 = -1. Kind 23 uses R1 = object + 328 and R2 = 0, and every
            // other kind uses R1 = 34739588 and R2 = 0. All three give R0 = the object+64 record,
            // R3 = 3, SP = the result pointer and SP+4 = 3.
            ctx.R0 = Loads.Word(ctx.R4 + 40U);
            uint r1_2D46 = ctx.R0 - 3U;
            ctx.Z = r1_2D46 == 0U;
            uint r2_2D48;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002854U, true);
                goto L86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002848U, 2, true);
            r2_2D48 = ctx.R0 - 5U;
            ctx.Z = r2_2D48 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002868U, true);
                goto L87;
            }
        L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002848U, 7, true);
            ctx.R3 = 3U;
            Memory.Write32(ctx.R13, ctx.R5);
            Memory.Write32(ctx.R13 + 4U, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003376U);
            ctx.R1 = 34740012U;
            uint r2_2D52 = ctx.R3;
            uint i2_131 = 4U;
            uint i3_17 = r2_2D52 - i2_131;
            ctx.N = (int)i3_17 < 0;
            ctx.Z = i3_17 == 0U;
            ctx.C = r2_2D52 >= i2_131;
            ctx.V = (int)((r2_2D52 ^ i2_131) & (r2_2D52 ^ i3_17)) < 0;
            ctx.R2 = i3_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002898U, true);
            goto L90;
        L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002848U, 3, true);
            // The result pointer is stored at SP before the branch, so both L88 and the kind-23
            // path pass it without storing it again.
            uint r0_2E12 = ctx.R0;
            uint i2_133 = 23U;
            uint r0_2E13 = r0_2E12 - i2_133;
            ctx.Z = r0_2E13 == 0U;
            ctx.C = r0_2E12 >= i2_133;
            ctx.V = (int)((r0_2E12 ^ i2_133) & (r0_2E12 ^ r0_2E13)) < 0;
            Memory.Write32(ctx.R13, ctx.R5);
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002888U, true);
                goto L88;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002848U, 3, true) + CPUTiming.FetchCycles(34002880U, 4, true);
            ctx.R3 = 3U;
            // 82 << 2 = 328, so for kind 23 R1 is an address inside the object itself rather than
            // a fixed one.
            ctx.R1 = 82U;
            Memory.Write32(ctx.R13 + 4U, ctx.R3);
            ctx.R1 = ctx.R1 << 2;
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            uint r4_452 = ctx.R4;
            uint r1_2E1 = ctx.R1;
            uint r1_2E2 = r4_452 + r1_2E1;
            ctx.C = r1_2E2 < r4_452;
            ctx.V = (int)((r4_452 ^ r1_2E2) & (r1_2E1 ^ r1_2E2)) < 0;
            ctx.R1 = r1_2E2;
            Scheduler.Cycles += CPUTiming.JumpCycles(34002896U, true);
            goto L89;
        L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002880U, 4, true);
            ctx.R3 = 3U;
            Memory.Write32(ctx.R13 + 4U, ctx.R3);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003380U);
            ctx.R1 = 34739588U;
        L89:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002880U, 1, true);
            // L89 clears R2 for the kind-23 and default paths; the kinds 3 and 5 path skips it and
            // keeps -1.
            uint i2_135 = 0U;
            ctx.N = (int)i2_135 < 0;
            ctx.Z = i2_135 == 0U;
            ctx.R2 = i2_135;
        L90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002880U, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33731136U, true);
            ctx.R14 = 34002903U;
            Recomp.PushActiveCall(34002902U);
            Funcs.FUN_0202B240(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002902U))
            {
                return;
            }
        L91:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002880U, 5, true);
            // L91 calls FUN_0202B094 again with the current word at offset 36 of the object+8
            // record. Unlike L3, it does not refresh the object+44 cache.
            ctx.R1 = Loads.Word(ctx.R4 + 8U);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            ctx.R1 = Loads.Word(ctx.R1 + 36U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33730708U, true);
            ctx.R14 = 34002913U;
            Recomp.PushActiveCall(34002912U);
            Funcs.FUN_0202B094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002912U))
            {
                return;
            }
        L92:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002912U, 4, true);
            // L92 increments the step value at object+36 through a signed halfword load and a
            // halfword store.
            ctx.R0 = 36U;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 + 1U;
            Memory.Write16(ctx.R4 + 36U, (ushort)ctx.R0);
        L93:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002912U, 3, true);
            // L93, which is also a target of the first table, calls FUN_02027068 only when the
            // word at object+4 is nonzero. That call gets R0 = the object+64 record, R1 = 3 and R2
            // = 1. Both paths then reach L130, which stores 0 as the step value.
            ctx.R0 = Loads.Word(ctx.R4 + 4U);
            uint r0_2E20 = ctx.R0;
            uint i2_140 = 0U;
            uint r2_3736 = r0_2E20 - i2_140;
            ctx.Z = r2_3736 == 0U;
            ctx.C = r0_2E20 >= i2_140;
            ctx.V = (int)((r0_2E20 ^ i2_140) & (r0_2E20 ^ r2_3736)) < 0;
            uint r1_2E28;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002936U, true);
                goto L94;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002912U, 5, true);
            ctx.R0 = Loads.Word(ctx.R4 + 64U);
            ctx.R1 = 3U;
            r1_2E28 = 1U;
            ctx.N = (int)r1_2E28 < 0;
            ctx.Z = r1_2E28 == 0U;
            ctx.R2 = r1_2E28;
            Scheduler.Cycles += CPUTiming.JumpCycles(33714280U, true);
            ctx.R14 = 34002937U;
            Recomp.PushActiveCall(34002936U);
            Funcs.FUN_02027068(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34002936U))
            {
                return;
            }
        L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002912U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
            goto L130;
        L95:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002912U, 3, true) + CPUTiming.FetchCycles(34002944U, 2, true);
            // L95 is the step set used when object+64 holds 0. Here the incremented value is
            // tested against 3, so stored values -1 through 2 give indexes 0 through 3 for the
            // table based at 34002962. Other values exit through L97 with the step value
            // unchanged.
            ctx.R0 = 36U;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            ctx.R0 = ctx.R0 + 1U;
            uint r0_2E28 = ctx.R0;
            uint i2_144 = 3U;
            uint r0_2E30 = r0_2E28 - i2_144;
            ctx.N = (int)r0_2E30 < 0;
            ctx.Z = r0_2E30 == 0U;
            ctx.C = r0_2E28 >= i2_144;
            ctx.V = (int)((r0_2E28 ^ i2_144) & (r0_2E28 ^ r0_2E30)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002986U, true);
                goto L97;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002944U, 6, true);
            uint r0_2E45 = ctx.R0;
            uint r0_2E46 = ctx.R0;
            uint i3_19 = r0_2E45 + r0_2E46;
            ctx.V = (int)((r0_2E45 ^ i3_19) & (r0_2E46 ^ i3_19)) < 0;
            ctx.R1 = i3_19;
            ctx.R1 = ctx.R1 + 34002954U;
            ctx.R1 = Loads.Halfword(ctx.R1 + 6U);
            ctx.R1 = ctx.R1 << 16;
            uint r1_3092 = (uint)((int)ctx.R1 >> 16);
            ctx.N = (int)r1_3092 < 0;
            ctx.Z = r1_3092 == 0U;
            ctx.C = (ctx.R1 & 32768U) != 0U;
            ctx.R1 = r1_3092;
            uint num083 = 34002962U + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(num083, true);
            r1_2D17 = num083 & 4294967294U;
            switch (r1_2D17)
            {
                case 34002968U: goto L96;
                case 34003066U: goto L106;
                case 34003068U: goto L107;
                case 34003510U: goto L132;
            }
            throw Recomp.SwitchError("FUN_0206D388", 34002958U, num083);
        L96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002944U, 4, true) + CPUTiming.FetchCycles(34002976U, 1, true);
            // L96 exits when both cached words still match: object+48 against offset 12, and
            // object+52 against offset 32, of the object+8 record. A mismatch in either goes to
            // L98.
            ctx.R2 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R4 + 48U);
            ctx.R0 = Loads.Word(ctx.R2 + 12U);
            uint r1_3115 = ctx.R1 - ctx.R0;
            ctx.Z = r1_3115 == 0U;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002988U, true);
                goto L98;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002976U, 4, true);
            ctx.R1 = Loads.Word(ctx.R4 + 52U);
            ctx.R0 = Loads.Word(ctx.R2 + 32U);
            uint r1_3117 = ctx.R1;
            uint r0_2E55 = ctx.R0;
            uint r0_2E56 = r1_3117 - r0_2E55;
            ctx.N = (int)r0_2E56 < 0;
            ctx.Z = r0_2E56 == 0U;
            ctx.C = r1_3117 >= r0_2E55;
            ctx.V = (int)((r1_3117 ^ r0_2E55) & (r1_3117 ^ r0_2E56)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34002988U, true);
                goto L98;
            }
        L97:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002976U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003510U, true);
            goto L132;
        L98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34002976U, 4, true);
            // The halfword at object+38 is set to 1 by L113 and L120 and cleared at L103. While it
            // is nonzero, L98 scales object+16 and object+12 and passes them, with the words at
            // object+56 and object+60, to FUN_0205221C. While it is 0, L104 makes an indirect call
            // instead.
            ctx.R0 = 38U;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            uint r0_2E61 = ctx.R0;
            uint i2_148 = 0U;
            uint i3_20 = r0_2E61 - i2_148;
            ctx.Z = i3_20 == 0U;
            ctx.C = r0_2E61 >= i2_148;
            ctx.V = (int)((r0_2E61 ^ i2_148) & (r0_2E61 ^ i3_20)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003048U, true);
                goto L104;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002976U, 3, true);
            // object+16 divided by 4096, rounded toward zero as at L0, goes to R2. For example,
            // -8192 gives -2 and 4100 gives 1.
            ctx.R0 = Loads.Word(ctx.R4 + 16U);
            uint r0_2E64 = ctx.R0;
            uint i1_45 = 0U;
            uint r1_3126 = r0_2E64 - i1_45;
            ctx.N = (int)r1_3126 < 0;
            ctx.V = (int)((r0_2E64 ^ i1_45) & (r0_2E64 ^ r1_3126)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003010U, true);
                goto L99;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34002976U, 3, true) + CPUTiming.FetchCycles(34003008U, 1, true);
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            ctx.R2 = 0U - ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003012U, true);
            goto L100;
        L99:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003008U, 1, true);
            ctx.R2 = (uint)((int)ctx.R0 >> 12);
        L100:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003008U, 3, true);
            // object+12 divided by 4096, rounded toward zero, goes to R1. Only the non-negative
            // branch (L101) also sets C, from bit 11, the last bit shifted out.
            ctx.R0 = Loads.Word(ctx.R4 + 12U);
            uint r0_65 = ctx.R0;
            uint i1_46 = 0U;
            uint r1_67 = r0_65 - i1_46;
            ctx.N = (int)r1_67 < 0;
            ctx.V = (int)((r0_65 ^ i1_46) & (r0_65 ^ r1_67)) < 0;
            uint r0_2E90;
            uint i2_153;
            uint r1_3138;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003026U, true);
                goto L101;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003008U, 4, true);
            ctx.R0 = 0U - ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
            r0_2E90 = ctx.R0;
            i2_153 = 0U;
            r1_3138 = i2_153 - r0_2E90;
            ctx.C = i2_153 >= r0_2E90;
            ctx.V = (int)((i2_153 ^ r0_2E90) & (i2_153 ^ r1_3138)) < 0;
            ctx.R1 = r1_3138;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003028U, true);
            goto L102;
        L101:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003008U, 1, true);
            uint r1_3130 = (uint)((int)ctx.R0 >> 12);
            ctx.C = (ctx.R0 & 2048U) != 0U;
            ctx.R1 = r1_3130;
        L102:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003008U, 6, true) + CPUTiming.FetchCycles(34003040U, 2, true);
            // FUN_0205221C gets R0 = the word at R7+44, R1 and R2 as scaled above, and R3 = the
            // word at object+56. On the stack it gets the word at object+60 and then 0. R5 = 0
            // survives the call and is stored at object+38 by L103.
            ctx.R0 = Loads.Word(ctx.R4 + 60U);
            uint r5_2E108 = 0U;
            ctx.N = (int)r5_2E108 < 0;
            ctx.Z = r5_2E108 == 0U;
            ctx.R5 = r5_2E108;
            Memory.Write32(ctx.R13, ctx.R0);
            Memory.Write32(ctx.R13 + 4U, ctx.R5);
            ctx.R0 = Loads.Word(ctx.R7 + 44U);
            ctx.R3 = Loads.Word(ctx.R4 + 56U);
            Scheduler.Cycles += CPUTiming.JumpCycles(33890844U, true);
            ctx.R14 = 34003045U;
            Recomp.PushActiveCall(34003044U);
            Funcs.FUN_0205221C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003044U))
            {
                return;
            }
        L103:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003040U, 2, true);
            // Clearing object+38 makes the next L98 take the L104 path until L113 or L120 sets it
            // again.
            Memory.Write16(ctx.R4 + 38U, (ushort)ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003060U, true);
            goto L105;
        L104:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003040U, 6, true);
            // L104 calls through a table with R1 = 0. R0 is the word at offset 20 of the record
            // that R7+28 points to, and the target is the word at offset 8 of the table that R0's
            // first word points to.
            ctx.R0 = Loads.Word(ctx.R7 + 28U);
            uint r1_3148 = 0U;
            ctx.N = (int)r1_3148 < 0;
            ctx.Z = r1_3148 == 0U;
            ctx.R1 = r1_3148;
            ctx.R0 = Loads.Word(ctx.R0 + 20U);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Word(ctx.R2 + 8U);
            uint r2_3155 = ctx.R2;
            ctx.R14 = 34003061U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r2_3155, (r2_3155 & 1U) != 0U);
            ctx.R14 = 34003061U;
            Recomp.LookupFunc(r2_3155)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003060U))
            {
                return;
            }
        L105:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003040U, 3, true);
            // L105 reloads the step value and joins L9, so both L103 and L104 advance the step by
            // one.
            ctx.R0 = 36U;
            ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34001926U, true);
            goto L9;
        L106:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003040U, 1, true);
            // L106 stores the incremented value computed at L95 unchanged, which advances the step
            // by one.
            Scheduler.Cycles += CPUTiming.JumpCycles(34001928U, true);
            goto L10;
        L107:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003040U, 2, true) + CPUTiming.FetchCycles(34003072U, 7, true);
            // L107 first refreshes both caches that L96 compares. A later L96 test then finds no
            // change until offset 12 or offset 32 of the object+8 record changes.
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R1 = Loads.Word(ctx.R0 + 12U);
            Memory.Write32(ctx.R4 + 48U, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 32U);
            Memory.Write32(ctx.R4 + 52U, ctx.R0);
            // Kinds 7 to 16 at object+40 map to indexes 0 to 9, e.g. kind 7 gives index 0. Smaller
            // kinds wrap to large unsigned values and, like kinds above 16, leave through L111,
            // which resets the step value to 0. R0 keeps the index and R1 the word at offset 12
            // through the table jump.
            ctx.R0 = Loads.Word(ctx.R4 + 40U);
            ctx.R0 = ctx.R0 - 7U;
            uint r0_2E91 = ctx.R0;
            uint i2_156 = 9U;
            uint i3_22 = r0_2E91 - i2_156;
            ctx.Z = i3_22 == 0U;
            ctx.C = r0_2E91 >= i2_156;
            ctx.V = (int)((r0_2E91 ^ i2_156) & (r0_2E91 ^ i3_22)) < 0;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003176U, true);
                goto L111;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003072U, 6, true);
            uint r0_2E105 = ctx.R0;
            uint r0_2E106 = ctx.R0;
            uint i3_23 = r0_2E105 + r0_2E106;
            ctx.V = (int)((r0_2E105 ^ i3_23) & (r0_2E106 ^ i3_23)) < 0;
            ctx.R2 = i3_23;
            ctx.R2 = ctx.R2 + 34003092U;
            ctx.R2 = Loads.Halfword(ctx.R2 + 6U);
            ctx.R2 = ctx.R2 << 16;
            uint r2_3272 = (uint)((int)ctx.R2 >> 16);
            ctx.C = (ctx.R2 & 32768U) != 0U;
            ctx.R2 = r2_3272;
            uint num084 = 34003100U + ctx.R2;
            Scheduler.Cycles += CPUTiming.JumpCycles(num084, true);
            r1_2D17 = num084 & 4294967294U;
            switch (r1_2D17)
            {
                case 34003118U: goto L108;
                case 34003164U: goto L110;
                case 34003292U: goto L119;
                case 34003408U: goto L125;
                case 34003506U: goto L130;
            }
            throw Recomp.SwitchError("FUN_0206D388", 34003096U, num084);
        L108:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003104U, 6, true);
            // L108 clears the first halfword of the object+68 buffer. For a nonzero R1 it then
            // passes R2 = that buffer to FUN_02075018, with R0 still the kind index. A zero R1, or
            // a zero first halfword at the returned pointer, ends at L111.
            ctx.R2 = ctx.R4;
            ctx.R3 = 0U;
            ctx.R2 = ctx.R2 + 68U;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            uint r1_3151 = ctx.R1;
            uint i3_25 = 0U;
            uint i4_3 = r1_3151 - i3_25;
            ctx.Z = i4_3 == 0U;
            ctx.C = r1_3151 >= i3_25;
            ctx.V = (int)((r1_3151 ^ i3_25) & (r1_3151 ^ i4_3)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003176U, true);
                goto L111;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003104U, 3, true) + CPUTiming.FetchCycles(34003136U, 1, true);
            ctx.R2 = ctx.R4;
            uint r2_3381 = ctx.R2;
            uint i3_26 = 68U;
            uint r2_3383 = r2_3381 + i3_26;
            ctx.N = (int)r2_3383 < 0;
            ctx.Z = r2_3383 == 0U;
            ctx.C = r2_3383 < r2_3381;
            ctx.V = (int)((r2_3381 ^ r2_3383) & (i3_26 ^ r2_3383)) < 0;
            ctx.R2 = r2_3383;
            Scheduler.Cycles += CPUTiming.JumpCycles(34033688U, true);
            ctx.R14 = 34003139U;
            Recomp.PushActiveCall(34003138U);
            Funcs.FUN_02075018(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003138U))
            {
                return;
            }
        L109:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003136U, 3, true);
            // If the returned pointer's first halfword is nonzero, FUN_02052030 is called through
            // L129. It gets R0 = the word at R7+28, R1 = offset 24 and R2 = offset 28 minus 2 of
            // the object+8 record, R3 = 1, and the object+68 buffer on the stack.
            ctx.R0 = Loads.Halfword(ctx.R0);
            uint r0_2E136 = ctx.R0;
            uint i1_48 = 0U;
            uint r1_3164 = r0_2E136 - i1_48;
            ctx.Z = r1_3164 == 0U;
            ctx.C = r0_2E136 >= i1_48;
            ctx.V = (int)((r0_2E136 ^ i1_48) & (r0_2E136 ^ r1_3164)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003176U, true);
                goto L111;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003136U, 10, true);
            ctx.R0 = ctx.R4;
            ctx.R2 = Loads.Word(ctx.R4 + 8U);
            ctx.R0 = ctx.R0 + 68U;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R2 + 24U);
            ctx.R2 = Loads.Word(ctx.R2 + 28U);
            ctx.R0 = Loads.Word(ctx.R7 + 28U);
            uint r2_3417 = ctx.R2;
            uint i2_162 = 2U;
            uint i3_29 = r2_3417 - i2_162;
            ctx.C = r2_3417 >= i2_162;
            ctx.V = (int)((r2_3417 ^ i2_162) & (r2_3417 ^ i3_29)) < 0;
            ctx.R2 = i3_29;
            uint i3_30 = 1U;
            ctx.N = (int)i3_30 < 0;
            ctx.Z = i3_30 == 0U;
            ctx.R3 = i3_30;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003502U, true);
            goto L129;
        L110:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003136U, 2, true);
            // L110 requires 0 < index < count, with the count at 34495352. Z || N != V on the
            // index sends 0 and negative values to L111.
            uint r1_3173 = ctx.R1;
            uint i2_164 = 0U;
            uint r3_3893 = r1_3173 - i2_164;
            ctx.N = (int)r3_3893 < 0;
            ctx.Z = r3_3893 == 0U;
            ctx.C = r1_3173 >= i2_164;
            ctx.V = (int)((r1_3173 ^ i2_164) & (r1_3173 ^ r3_3893)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003176U, true);
                goto L111;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003168U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003384U);
            ctx.R0 = 34495352U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_2E152 = ctx.R0;
            uint r1_3177 = ctx.R1;
            uint r1_3178 = r0_2E152 - r1_3177;
            ctx.N = (int)r1_3178 < 0;
            ctx.Z = r1_3178 == 0U;
            ctx.C = r0_2E152 >= r1_3177;
            ctx.V = (int)((r0_2E152 ^ r1_3177) & (r0_2E152 ^ r1_3178)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003178U, true);
                goto L112;
            }
        L111:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003168U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
            goto L130;
        L112:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003168U, 10, true);
            // L112 reads a halfword from 20-byte records at 34501000 (index 2 reads 34501040) and
            // calls FUN_02044A64 as L59 does, with R0 = 34605532.
            ctx.R2 = 20U;
            uint r1_3179 = ctx.R1 * ctx.R2;
            ctx.R2 = r1_3179;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003388U);
            ctx.R1 = 34501000U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003392U);
            ctx.R0 = 34605532U;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            ctx.R2 = ctx.R4;
            uint r2_3445 = ctx.R2;
            uint i1_49 = 68U;
            uint r2_3447 = r2_3445 + i1_49;
            ctx.C = r2_3447 < r2_3445;
            ctx.V = (int)((r2_3445 ^ r2_3447) & (i1_49 ^ r2_3447)) < 0;
            ctx.R2 = r2_3447;
            uint i2_167 = 122U;
            ctx.N = (int)i2_167 < 0;
            ctx.Z = i2_167 == 0U;
            ctx.R3 = i2_167;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620U, true);
            ctx.R14 = 34003199U;
            Recomp.PushActiveCall(34003198U);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003198U))
            {
                return;
            }
        L113:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003168U, 1, true) + CPUTiming.FetchCycles(34003200U, 4, true);
            // After filling the buffer, L113 sets the halfword at object+38 so that L98 takes the
            // FUN_0205221C path next. It then stores object+12 divided by 4096, rounded toward
            // zero, at object+56; the else branch handles the negative case.
            ctx.R0 = 1U;
            Memory.Write16(ctx.R4 + 38U, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 12U);
            uint r0_2E180 = ctx.R0;
            uint i2_171 = 0U;
            uint r2_3458 = r0_2E180 - i2_171;
            ctx.N = (int)r2_3458 < 0;
            ctx.V = (int)((r0_2E180 ^ i2_171) & (r0_2E180 ^ r2_3458)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003216U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34003200U, 4, true);
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34003218U, true);
                goto L115;
            }
        L114:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003200U, 1, true);
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
        L115:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003200U, 4, true);
            Memory.Write32(ctx.R4 + 56U, ctx.R0);
            // object+16 divided by 4096, rounded toward zero, takes the same two branches, and
            // L117 stores the result at object+60.
            ctx.R0 = Loads.Word(ctx.R4 + 16U);
            uint r0_2E200 = ctx.R0;
            uint i2_175 = 0U;
            uint r2_3471 = r0_2E200 - i2_175;
            ctx.N = (int)r2_3471 < 0;
            ctx.V = (int)((r0_2E200 ^ i2_175) & (r0_2E200 ^ r2_3471)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003234U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34003200U, 3, true) + CPUTiming.FetchCycles(34003232U, 1, true);
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34003236U, true);
                goto L117;
            }
        L116:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003232U, 1, true);
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
        L117:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003232U, 14, true) + CPUTiming.FetchCycles(34003264U, 7, true);
            // L117 is shared with L124. The value at offset 32 of the object+8 record plus 1 keeps
            // only its low eight bits through << 24 then >> 24, so 255 becomes 0. FUN_0206DC04
            // gets R0 = the word at R7+44, R1 = 34739588, R2 = object+56 and R3 = object+60. On
            // the stack it gets that byte, 0, 0 and the object+68 buffer.
            Recomp.NoteBlock(ctx, 34003236U);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34003236U);
            }
            Memory.Write32(ctx.R4 + 60U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 8U);
            ctx.R2 = ctx.R4;
            ctx.R0 = Loads.Word(ctx.R0 + 32U);
            ctx.R3 = ctx.R4;
            ctx.R0 = ctx.R0 + 1U;
            ctx.R0 = ctx.R0 << 24;
            ctx.R0 = ctx.R0 >> 24;
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = 0U;
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            Memory.Write32(ctx.R13 + 8U, ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R0 = ctx.R0 + 68U;
            Memory.Write32(ctx.R13 + 12U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R7 + 44U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003380U);
            ctx.R1 = 34739588U;
            ctx.R2 = ctx.R2 + 56U;
            uint r3_4051 = ctx.R3;
            uint i2_180 = 60U;
            uint r3_4053 = r3_4051 + i2_180;
            ctx.N = (int)r3_4053 < 0;
            ctx.Z = r3_4053 == 0U;
            ctx.C = r3_4053 < r3_4051;
            ctx.V = (int)((r3_4051 ^ r3_4053) & (i2_180 ^ r3_4053)) < 0;
            ctx.R3 = r3_4053;
            Scheduler.Cycles += CPUTiming.JumpCycles(34003972U, true);
            ctx.R14 = 34003279U;
            Recomp.PushActiveCall(34003278U);
            Funcs.FUN_0206DC04(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003278U))
            {
                return;
            }
        L118:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003264U, 7, true);
            // L118 adds 2 to the words at object+56 and object+60, then ends at L130 with the step
            // value reset to 0.
            ctx.R0 = Loads.Word(ctx.R4 + 56U);
            ctx.R0 = ctx.R0 + 2U;
            Memory.Write32(ctx.R4 + 56U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 60U);
            uint r0_2E298 = ctx.R0;
            uint i2_182 = 2U;
            uint r0_2E300 = r0_2E298 + i2_182;
            ctx.C = r0_2E300 < r0_2E298;
            ctx.V = (int)((r0_2E298 ^ r0_2E300) & (i2_182 ^ r0_2E300)) < 0;
            ctx.R0 = r0_2E300;
            Memory.Write32(ctx.R4 + 60U, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
            goto L130;
        L119:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003264U, 2, true);
            // L119 repeats L110 and L112 with the count at 34495328, 10-byte records at 34502412
            // and R0 = 34605560. L120 to L124 repeat L113 to L116 and rejoin at L117.
            uint r1_3196 = ctx.R1;
            uint i2_185 = 0U;
            uint r1_3198 = r1_3196 - i2_185;
            ctx.N = (int)r1_3198 < 0;
            ctx.Z = r1_3198 == 0U;
            ctx.C = r1_3196 >= i2_185;
            ctx.V = (int)((r1_3196 ^ i2_185) & (r1_3196 ^ r1_3198)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
                goto L130;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003296U, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003396U);
            ctx.R0 = 34495328U;
            ctx.R0 = Loads.Word(ctx.R0);
            uint r0_2E305 = ctx.R0;
            uint r1_3200 = ctx.R1;
            uint r1_3201 = r0_2E305 - r1_3200;
            ctx.N = (int)r1_3201 < 0;
            ctx.Z = r1_3201 == 0U;
            ctx.C = r0_2E305 >= r1_3200;
            ctx.V = (int)((r0_2E305 ^ r1_3200) & (r0_2E305 ^ r1_3201)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
                goto L130;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003296U, 10, true);
            ctx.R2 = 10U;
            uint r1_3202 = ctx.R1 * ctx.R2;
            ctx.R2 = r1_3202;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003400U);
            ctx.R1 = 34502412U;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34003404U);
            ctx.R0 = 34605560U;
            ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R2);
            ctx.R2 = ctx.R4;
            uint r2_3467 = ctx.R2;
            uint i1_50 = 68U;
            uint r2_3469 = r2_3467 + i1_50;
            ctx.C = r2_3469 < r2_3467;
            ctx.V = (int)((r2_3467 ^ r2_3469) & (i1_50 ^ r2_3469)) < 0;
            ctx.R2 = r2_3469;
            uint i2_188 = 122U;
            ctx.N = (int)i2_188 < 0;
            ctx.Z = i2_188 == 0U;
            ctx.R3 = i2_188;
            Scheduler.Cycles += CPUTiming.JumpCycles(33835620U, true);
            ctx.R14 = 34003325U;
            Recomp.PushActiveCall(34003324U);
            Funcs.FUN_02044A64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003324U))
            {
                return;
            }
        L120:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003296U, 2, true) + CPUTiming.FetchCycles(34003328U, 3, true);
            ctx.R0 = 1U;
            Memory.Write16(ctx.R4 + 38U, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 12U);
            uint r0_2E338 = ctx.R0;
            uint i2_192 = 0U;
            uint r2_3480 = r0_2E338 - i2_192;
            ctx.N = (int)r2_3480 < 0;
            ctx.V = (int)((r0_2E338 ^ i2_192) & (r0_2E338 ^ r2_3480)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003342U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34003328U, 4, true);
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34003344U, true);
                goto L122;
            }
        L121:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003328U, 1, true);
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
        L122:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003328U, 4, true);
            Memory.Write32(ctx.R4 + 56U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 16U);
            uint r0_2E362 = ctx.R0;
            uint i2_196 = 0U;
            uint r2_3493 = r0_2E362 - i2_196;
            ctx.N = (int)r2_3493 < 0;
            ctx.V = (int)((r0_2E362 ^ i2_196) & (r0_2E362 ^ r2_3493)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003360U, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34003328U, 4, true);
                ctx.R0 = 0U - ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 12);
                ctx.R0 = 0U - ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34003362U, true);
                goto L124;
            }
        L123:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003360U, 1, true);
            ctx.R0 = (uint)((int)ctx.R0 >> 12);
        L124:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003360U, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34003236U, true);
            goto L117;
        L125:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003392U, 2, true);
            // L125 goes on for any nonzero index below 6 in signed terms, negative values
            // included. An index of 0, or of 6 and above, ends at L130.
            uint r1_3209 = ctx.R1;
            uint i2_199 = 0U;
            uint r1_3211 = r1_3209 - i2_199;
            ctx.Z = r1_3211 == 0U;
            ctx.C = r1_3209 >= i2_199;
            ctx.V = (int)((r1_3209 ^ i2_199) & (r1_3209 ^ r1_3211)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
                goto L130;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003392U, 2, true);
            uint r1_3213 = ctx.R1;
            uint i1_51 = 6U;
            uint i2_201 = r1_3213 - i1_51;
            ctx.N = (int)i2_201 < 0;
            ctx.C = r1_3213 >= i1_51;
            ctx.V = (int)((r1_3213 ^ i1_51) & (r1_3213 ^ i2_201)) < 0;
            if (ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34003506U, true);
                goto L130;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34003392U, 4, true) + CPUTiming.FetchCycles(34003424U, 11, true);
            // Four halfwords of the record that R7+28 points to are saved to SP+28, SP+24, SP+20
            // and SP+16: offsets 30 and 28 zero-extended, 26 and 24 sign-extended. They are saved
            // because R0–R3 do not survive FUN_02058A74, which gets R0 = the word at offset 20
            // plus 4, and the index in R1.
            ctx.R5 = Loads.Word(ctx.R7 + 28U);
            ctx.R0 = Loads.Halfword(ctx.R5 + 30U);
            ctx.R6 = Loads.Word(ctx.R5 + 20U);
            Memory.Write32(ctx.R13 + 28U, ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 28U);
            Memory.Write32(ctx.R13 + 24U, ctx.R0);
            ctx.R0 = 26U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Memory.Write32(ctx.R13 + 20U, ctx.R0);
            ctx.R0 = 24U;
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
            Memory.Write32(ctx.R13 + 16U, ctx.R0);
            uint r0_33546 = ctx.R6;
            uint i1_52 = 4U;
            uint r0_33547 = r0_33546 + i1_52;
            ctx.N = (int)r0_33547 < 0;
            ctx.Z = r0_33547 == 0U;
            ctx.C = r0_33547 < r0_33546;
            ctx.V = (int)((r0_33546 ^ r0_33547) & (i1_52 ^ r0_33547)) < 0;
            ctx.R0 = r0_33547;
            Scheduler.Cycles += CPUTiming.JumpCycles(33917556U, true);
            ctx.R14 = 34003447U;
            Recomp.PushActiveCall(34003446U);
            Funcs.FUN_02058A74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003446U))
            {
                return;
            }
        L126:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003424U, 5, true) + CPUTiming.FetchCycles(34003456U, 6, true);
            // The saved halfwords come back as R2 (offset 24), R3 (offset 26) and the stack words
            // SP (offset 28) and SP+4 (offset 30). The call goes to the word at offset 8 of the
            // table whose address sits at offset 24 of the R6 record, with R0 = that record + 4
            // and R1 = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 24U);
            ctx.R2 = Loads.Word(ctx.R13 + 16U);
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28U);
            ctx.R3 = Loads.Word(ctx.R13 + 20U);
            Memory.Write32(ctx.R13 + 4U, ctx.R0);
            uint r6_3556 = ctx.R6;
            uint i1_53 = 4U;
            uint r6_3558 = r6_3556 + i1_53;
            ctx.C = r6_3558 < r6_3556;
            ctx.V = (int)((r6_3556 ^ r6_3558) & (i1_53 ^ r6_3558)) < 0;
            ctx.R0 = r6_3558;
            ctx.R6 = Loads.Word(ctx.R6 + 24U);
            uint r1_59 = 0U;
            ctx.N = (int)r1_59 < 0;
            ctx.Z = r1_59 == 0U;
            ctx.R1 = r1_59;
            ctx.R6 = Loads.Word(ctx.R6 + 8U);
            uint r6_3564 = ctx.R6;
            ctx.R14 = 34003469U;
            Scheduler.Cycles += CPUTiming.JumpCycles(r6_3564, (r6_3564 & 1U) != 0U);
            ctx.R14 = 34003469U;
            Recomp.LookupFunc(r6_3564)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003468U))
            {
                return;
            }
        L127:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003456U, 8, true);
            // L127 clears the word at offset 40 of the R7+28 record, still in R5. It then calls
            // FUN_0206BEF8 with the cached index plus 45, e.g. 3 gives 48. R5 and R6 are reloaded
            // before the call so that afterwards they hold the object+8 record and the R7+28
            // record.
            ctx.R0 = 0U;
            Memory.Write32(ctx.R5 + 40U, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 48U);
            ctx.R6 = Loads.Word(ctx.R7 + 28U);
            ctx.R5 = Loads.Word(ctx.R4 + 8U);
            uint r0_67 = ctx.R0;
            uint i1_54 = 45U;
            uint r0_68 = r0_67 + i1_54;
            ctx.N = (int)r0_68 < 0;
            ctx.Z = r0_68 == 0U;
            ctx.C = r0_68 < r0_67;
            ctx.V = (int)((r0_67 ^ r0_68) & (i1_54 ^ r0_68)) < 0;
            ctx.R0 = r0_68;
            Scheduler.Cycles += CPUTiming.JumpCycles(33996536U, true);
            ctx.R14 = 34003485U;
            Recomp.PushActiveCall(34003484U);
            Funcs.FUN_0206BEF8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003484U))
            {
                return;
            }
        L128:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003456U, 2, true) + CPUTiming.FetchCycles(34003488U, 7, true);
            // L128 sets up FUN_02052030 as L109 does, with the same R0, R1 and R2 sources. The
            // differences are that R3 is offset 32 plus 1 reduced to eight bits, as in L117, and
            // the stack word is the pointer FUN_0206BEF8 returned.
            Memory.Write32(ctx.R13, ctx.R0);
            uint r3_4137 = Loads.Word(ctx.R5 + 32U);
            ctx.R2 = Loads.Word(ctx.R5 + 28U);
            r3_4137 = r3_4137 + 1U;
            r3_4137 = r3_4137 << 24;
            ctx.R1 = Loads.Word(ctx.R5 + 24U);
            ctx.R0 = ctx.R6;
            uint r2_3587 = ctx.R2;
            uint i1_55 = 2U;
            uint r2_3589 = r2_3587 - i1_55;
            ctx.V = (int)((r2_3587 ^ i1_55) & (r2_3587 ^ r2_3589)) < 0;
            ctx.R2 = r2_3589;
            uint r3_4138 = r3_4137 >> 24;
            ctx.N = (int)r3_4138 < 0;
            ctx.Z = r3_4138 == 0U;
            ctx.C = (r3_4137 & 8388608U) != 0U;
            ctx.R3 = r3_4138;
        L129:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003488U, 2, true);
            // L129 is the shared FUN_02052030 call for L109 and L128. Afterwards L130 resets the
            // step value.
            Scheduler.Cycles += CPUTiming.JumpCycles(33890352U, true);
            ctx.R14 = 34003507U;
            Recomp.PushActiveCall(34003506U);
            Funcs.FUN_02052030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34003506U))
            {
                return;
            }
        L130:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003488U, 1, true);
            // L130 sets R0 = 0, and L131 writes R0 as the new step value. L131 also ends L10,
            // which writes an incremented value instead.
            uint i2_204 = 0U;
            ctx.N = (int)i2_204 < 0;
            ctx.Z = i2_204 == 0U;
            ctx.R0 = i2_204;
        L131:
            Scheduler.Cycles += CPUTiming.FetchCycles(34003488U, 1, true);
            Memory.Write16(ctx.R4 + 36U, (ushort)ctx.R0);
        L132:
            uint r13_4145, r13_4146, num086;
            // The epilogue is a loop so that a popped address equal to this block, 34003510, can
            // run it again through continue.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34003488U, 2, true);
                // Drops the 256 bytes of locals and reloads R3–R7 and the saved R14 in push order.
                // It then drops the 24-byte register area, leaving R13 as it was on entry.
                ctx.R13 = ctx.R13 + 256U;
                r13_4145 = ctx.R13;
                r13_4146 = r13_4145;
                ctx.R3 = Memory.Read32(r13_4146);
                ctx.R4 = Memory.Read32(r13_4146 + 4U);
                ctx.R5 = Memory.Read32(r13_4146 + 8U);
                ctx.R6 = Memory.Read32(r13_4146 + 12U);
                ctx.R7 = Memory.Read32(r13_4146 + 16U);
                num086 = Memory.Read32(r13_4146 + 20U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_4146, 6, false);
                ctx.R13 = r13_4145 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles(num086, (num086 & 1U) != 0U);
                r1_2D17 = num086 & 4294967294U;
                // This is the ordinary return: the popped address matches the entry return address
                // once bit 0 is cleared on both sides, and L134 then updates CPSR.
                if (r1_2D17 == returnAddress)
                {
                    goto L134;
                }
                // Any other popped address inside this routine resumes at its label, in the same
                // way as the entry resume checks.
                switch (r1_2D17)
                {
                    case 34001816U: goto L0;
                    case 34001830U: goto L1;
                    case 34001832U: goto L2;
                    case 34001872U: goto L4;
                    case 34001904U: goto L5;
                    case 34001914U: goto L6;
                    case 34001916U: goto L7;
                    case 34001924U: goto L8;
                    case 34001926U: goto L9;
                    case 34001928U: goto L10;
                    case 34001930U: goto L11;
                    case 34001932U: goto L12;
                    case 34001954U: goto L13;
                    case 34002022U: goto L14;
                    case 34002028U: goto L15;
                    case 34002032U: goto L16;
                    case 34002036U: goto L17;
                    case 34002042U: goto L18;
                    case 34002052U: goto L19;
                    case 34002062U: goto L20;
                    case 34002068U: goto L21;
                    case 34002088U: goto L24;
                    case 34002092U: goto L25;
                    case 34002110U: goto L27;
                    case 34002120U: goto L28;
                    case 34002142U: goto L29;
                    case 34002144U: goto L30;
                    case 34002164U: goto L31;
                    case 34002192U: goto L32;
                    case 34002202U: goto L33;
                    case 34002208U: goto L34;
                    case 34002248U: goto L36;
                    case 34002278U: goto L39;
                    case 34002306U: goto L41;
                    case 34002330U: goto L42;
                    case 34002346U: goto L44;
                    case 34002366U: goto L45;
                    case 34002382U: goto L46;
                    case 34002386U: goto L47;
                    case 34002404U: goto L48;
                    case 34002426U: goto L49;
                    case 34002430U: goto L50;
                    case 34002442U: goto L52;
                    case 34002462U: goto L53;
                    case 34002464U: goto L54;
                    case 34002470U: goto L56;
                    case 34002482U: goto L57;
                    case 34002484U: goto L58;
                    case 34002492U: goto L59;
                    case 34002506U: goto L61;
                    case 34002514U: goto L62;
                    case 34002532U: goto L64;
                    case 34002672U: goto L68;
                    case 34002696U: goto L71;
                    case 34002716U: goto L72;
                    case 34002746U: goto L74;
                    case 34002754U: goto L76;
                    case 34002768U: goto L77;
                    case 34002780U: goto L79;
                    case 34002802U: goto L81;
                    case 34002806U: goto L82;
                    case 34002810U: goto L83;
                    case 34002818U: goto L84;
                    case 34002844U: goto L85;
                    case 34002854U: goto L86;
                    case 34002868U: goto L87;
                    case 34002888U: goto L88;
                    case 34002896U: goto L89;
                    case 34002898U: goto L90;
                    case 34002920U: goto L93;
                    case 34002936U: goto L94;
                    case 34002938U: goto L95;
                    case 34002968U: goto L96;
                    case 34002986U: goto L97;
                    case 34002988U: goto L98;
                    case 34003010U: goto L99;
                    case 34003012U: goto L100;
                    case 34003026U: goto L101;
                    case 34003028U: goto L102;
                    case 34003048U: goto L104;
                    case 34003060U: goto L105;
                    case 34003066U: goto L106;
                    case 34003068U: goto L107;
                    case 34003118U: goto L108;
                    case 34003164U: goto L110;
                    case 34003176U: goto L111;
                    case 34003178U: goto L112;
                    case 34003216U: goto L114;
                    case 34003218U: goto L115;
                    case 34003234U: goto L116;
                    case 34003236U: goto L117;
                    case 34003292U: goto L119;
                    case 34003342U: goto L121;
                    case 34003344U: goto L122;
                    case 34003360U: goto L123;
                    case 34003362U: goto L124;
                    case 34003408U: goto L125;
                    case 34003468U: goto L127;
                    case 34003502U: goto L129;
                    case 34003506U: goto L130;
                    case 34003508U: goto L131;
                    case 34003510U: continue;
                    default: goto L133;
                }
            }
        // Unlisted addresses from 34001802 up to 34003513 lie inside this routine but at no label,
        // so JumpError is thrown; the unsigned subtraction wraps lower addresses to large values,
        // so they fail the test. Any other address goes to IndirectJump, and TailJump then gets
        // the R14 read before that jump together with the entry return address.
        L133:
            if ((num086 & 4294967294U) - 34001802U < 1712U)
            {
                throw Recomp.JumpError("FUN_0206D388", 34003512U, num086);
            }
            uint linkRegister = ctx.R14;
            Recomp.IndirectJump(ctx, num086);
            Recomp.TailJump(ctx, linkRegister, returnAddress);
        // 4294967263 is ~32, which clears only CPSR bit 5, the ARM Thumb state bit. The bit is then
        // taken from bit 0 of the return address as it stands here. That is the last return site
        // plus one written in the body (for example, 34003507 sets it), or the entry value if no
        // call ran.
        L134:
            ctx.WriteCPSR((ctx.CPSR & 4294967263U) | ((num086 & 1U) << 5), 255);
        }
    }
}
