namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Runs the list routine on the emulated stack. The four inputs arrive in R0–R3 and stay at
        /// SP+4, +8, +12 and +16 for the whole run. R0 == 1 lists only slots whose byte +12 is 15.
        /// R1 == 0 appends one extra entry marked by byte +17 = 1. R2 == 1 readmits every slot with
        /// a non-zero halfword +16. R3 != 0 makes a bit-0 press open the detail view instead of
        /// returning. The result leaves in R0 and is set in the exit block: the chosen slot number,
        /// -1, or 99.
        /// </summary>
        public static void FUN_02041C18(LibRecomp.RecompContext ctx)
        {
            // Entry address of this routine. 33823768 is 0x02041C18, the hex in the method name.
            const uint Function = 33823768u;
            // Runs first on every entry, before the resume dispatch, so a resumed run is recorded
            // at the same entry address as a fresh call. Function is used only here; every other
            // address in the routine is written as a literal, so moving the routine would mean
            // changing all of those literals together.
            LibRecomp.ARM9.Recomp.NoteEntry(Function);
            // Entry link address with the Thumb bit cleared. The exit compares the popped return
            // address against it to tell a plain return from a jump elsewhere, so it must be read
            // before any call overwrites ctx.R14.
            uint R14 = ctx.R14 & ~1u;
            // Resume table: when execution is being rebuilt after an unwind, control jumps
            // straight to the label whose address was recorded. Each address is either a call-site
            // address (the one given to PushActiveCall and TryResumeAt) or a loop or branch target
            // marked with NoteBlock. A label added or removed below needs its address kept in step
            // here.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                // The pending resume is matched by trying each recorded address in ascending
                // order, and the first TakePendingResume that accepts decides the label. A resumed
                // run jumps past the prologue, so the five-register push and the 732-byte frame
                // reservation are not repeated; every SP offset used after a label assumes ctx.R13
                // already points at that frame.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823802u)) goto L0;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823808u)) goto L1;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823820u)) goto L2;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823886u)) goto L3;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823888u)) goto L4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823900u)) goto L5;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823912u)) goto L6;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823942u)) goto L7;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823964u)) goto L8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823974u)) goto L9;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823986u)) goto L10;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33823996u)) goto L11;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824004u)) goto L12;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824016u)) goto L13;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824070u)) goto L14;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824092u)) goto L15;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824104u)) goto L16;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824120u)) goto L17;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824132u)) goto L18;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824134u)) goto L19;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824138u)) goto L20;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824144u)) goto L21;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824148u)) goto L22;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824152u)) goto L23;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824174u)) goto L24;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824224u)) goto L25;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824228u)) goto L26;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824250u)) goto L27;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824274u)) goto L28;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824300u)) goto L29;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824302u)) goto L30;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824320u)) goto L31;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824324u)) goto L32;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824326u)) goto L33;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824330u)) goto L34;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824354u)) goto L35;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824384u)) goto L36;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824390u)) goto L37;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824468u)) goto L38;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824472u)) goto L39;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824548u)) goto L40;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824576u)) goto L41;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824578u)) goto L42;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824594u)) goto L43;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824604u)) goto L44;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824614u)) goto L45;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824654u)) goto L46;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824658u)) goto L47;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824666u)) goto L48;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824672u)) goto L49;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824686u)) goto L50;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824702u)) goto L51;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824726u)) goto L52;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824758u)) goto L53;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824766u)) goto L54;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824780u)) goto L55;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824784u)) goto L56;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824800u)) goto L57;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824816u)) goto L58;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824826u)) goto L59;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824838u)) goto L60;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824840u)) goto L61;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824850u)) goto L62;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824856u)) goto L63;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824860u)) goto L64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824892u)) goto L65;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824904u)) goto L66;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33824972u)) goto L67;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825018u)) goto L68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825022u)) goto L69;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825036u)) goto L70;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825050u)) goto L71;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825062u)) goto L72;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825126u)) goto L73;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825148u)) goto L74;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825162u)) goto L75;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825204u)) goto L76;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825206u)) goto L77;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825212u)) goto L78;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825220u)) goto L79;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825256u)) goto L80;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825260u)) goto L81;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825278u)) goto L82;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825322u)) goto L83;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825330u)) goto L84;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825340u)) goto L85;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825346u)) goto L86;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825374u)) goto L87;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825390u)) goto L88;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825394u)) goto L89;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825398u)) goto L90;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825408u)) goto L91;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825436u)) goto L92;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825438u)) goto L93;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825464u)) goto L94;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825466u)) goto L95;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825470u)) goto L96;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825472u)) goto L97;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825536u)) goto L98;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825540u)) goto L99;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825546u)) goto L100;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825562u)) goto L101;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825568u)) goto L102;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825586u)) goto L103;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825600u)) goto L104;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825626u)) goto L105;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825640u)) goto L106;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825650u)) goto L107;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825662u)) goto L108;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825668u)) goto L109;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825684u)) goto L110;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825698u)) goto L111;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825712u)) goto L112;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825720u)) goto L113;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825738u)) goto L114;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825744u)) goto L115;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825748u)) goto L116;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825756u)) goto L117;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825760u)) goto L118;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825772u)) goto L119;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825776u)) goto L120;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825780u)) goto L121;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825798u)) goto L122;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825840u)) goto L123;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825850u)) goto L124;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825864u)) goto L125;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825868u)) goto L126;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825878u)) goto L127;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825892u)) goto L128;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825900u)) goto L129;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825902u)) goto L130;
                // If a resume is pending but none of these 132 addresses is accepted, execution
                // falls out of this block into the ordinary prologue below, exactly as on a fresh
                // call.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(33825916u)) goto L131;
            }
            // Charges the fetches of the prologue block, then lets any scheduler events that are
            // due fire. The same check sits at every loop head so that long polling loops still
            // service the event queue.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823744u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33823776u, 13, true);
            // The block address passed to NoteBlock and HandleEvents here is the routine's own
            // entry address. Each loop head further down passes its own label address the same
            // way, so an event handled inside a loop is tied to that loop's block.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33823768u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33823768u);
            // Pushes R4–R7 and LR as a 20-byte block below SP: R4 goes at SP-20 and LR at SP-4.
            // The epilogue reloads the same five words in the same order, so the two lists must
            // change together.
            uint R13 = ctx.R13;
            uint R9 = R13 - 20u;
            NTRModern.ARM9.Memory.Write32(R9, ctx.R4);
            NTRModern.ARM9.Memory.Write32(R9 + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(R9 + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(R9 + 12u, ctx.R7);
            NTRModern.ARM9.Memory.Write32(R9 + 16u, ctx.R14);
            // Takes back the sequential-access saving of a five-word store. The epilogue makes the
            // matching adjustment for the five-word reload.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(R9, 5, true);
            // SP is lowered only after all five stores, using the value captured before them. The
            // stores address R9 directly, so their order does not depend on ctx.R13; the two-step
            // local reservation that follows starts from this lowered value.
            ctx.R13 = R13 - 20u;
            // Reserves 732 bytes of locals in two steps, because one Thumb SP adjustment reaches
            // at most 508. Layout used below: +0 is the stack argument for calls; +4..+16 hold the
            // four inputs; +20..+96 are scratch words; +100 and +222 are buffers used near the
            // end; +344 holds sixteen 16-byte records; +600 holds the 33-word entry pointer array,
            // which ends exactly at +732.
            ctx.R13 -= 508u;
            ctx.R13 -= 224u;
            // Besides the four inputs, the scratch words hold: +20 the detail toggle, +24 and +44
            // the nine-line counters, +28 slot byte +13, +32 the slot record address, +36 the
            // default-byte row, +40 a division result, +48 the slot number in the detail view, +52
            // the row block, +56 the highest valid row, +60 the page step, +64 to +80 precomputed
            // offsets, and +84 and +96 per-line bytes.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R1);
            // R2 goes to SP+12 and is tested only inside the slot loop. R3 is stored a few lines
            // down, after R0 has already been reused for the base address; that order works
            // because nothing writes R3 before its store.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R2);
            // Each ReadWordCycles call charges the word read for the constant assigned a line or
            // two below. Keep each call next to its constant when moving code.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824496u);
            // The word at 35250668 is a base address. 30<<4 = 480 is added to it below, and the
            // same base is later used with +480, +520, +524, +528 and +548.
            ctx.R0 = 35250668u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R3);
            // The base is a pointer held in the word at 35250668, not a constant. Every later use
            // loads it from that word again instead of keeping it in a register, so a callee that
            // changes the word is picked up at the next use.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = 30u;
            ctx.R0 = ctx.R0 << 4;
            uint R4_3 = ctx.R1;
            uint R0_3 = ctx.R0;
            uint R2_2 = R4_3 + R0_3;
            // C and V are written as the add would set them even though nothing here reads them;
            // they stay in ctx as the emulated flag state.
            ctx.C = R2_2 < R4_3;
            ctx.V = ((R4_3 ^ R2_2) & (R0_3 ^ R2_2)) >> 31 != 0;
            ctx.R0 = R2_2;
            // FUN_0206BF14 is called with R0 = base+480, R1 = 1 and R2 = 112. The code that closes
            // the detail view repeats this call with 528 - 48 = 480, so both calls set up the row
            // block at the same place and both results end up in SP+52.
            ctx.R1 = 1u;
            // 112 is loaded with a flag-setting move, so N and Z follow it and are both false. The
            // local named R15 is only a temporary here; it does not stand for the program counter.
            uint R15 = 112u;
            ctx.N = (int)R15 < 0;
            ctx.Z = R15 == 0u;
            ctx.R2 = R15;
            // R4 points at the pointer array only while the clearing loop runs. After the loop it
            // is reset to 0 and becomes the entry count, so all later array accesses rebuild the
            // address as SP+600 plus an offset.
            ctx.R4 = ctx.R13 + 600u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
            // The return address is the call-site address plus one, and bit 0 set marks a Thumb
            // return. The same site address goes to PushActiveCall, to TryResumeAt and into the
            // resume table, so all three must agree.
            ctx.R14 = 33823803u;
            // PushActiveCall marks this site as the active call while FUN_0206BF14 runs.
            // PopActiveCall runs even when the callee is unwinding, so the record of active calls
            // is balanced again before the unwind check below looks at the site.
            LibRecomp.ARM9.Recomp.PushActiveCall(33823802u);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If a callee is unwinding and this site cannot take the resume, leave at once without
            // touching ctx further.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33823802u)) return;
            // A normal return from FUN_0206BF14 and a resume of that call site both arrive at L0.
            // In either case the result is expected in R0, because the next block stores R0
            // without setting it.
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823776u, 3, true);
            // R1 = 0 is the starting index of the clearing loop at L1.
            ctx.R1 = 0u;
            // SP+52 keeps the FUN_0206BF14 result. It is later addressed as six 48-byte rows, each
            // with a flag word at +40 and a word at +16. It is replaced when the detail view
            // closes.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
            // R6 = 0 is both the zero to store in the loop below and, after that loop, the slot
            // counter.
            ctx.R6 = ctx.R1;
            // Clearing loop head. Each pass clears one pointer word.
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823808u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33823808u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33823808u);
            // Clears the 33 pointer words at SP+600: indices 0..32, 132 bytes. A zero word means
            // no entry, which the release loop at the end depends on.
            ctx.R0 = ctx.R1 << 2;
            // The index is incremented before the store, and the store still uses R0, which was
            // computed from the old index. The compare below therefore tests index+1, so the pass
            // that clears word 32 is the last one.
            ctx.R1 += 1u;
            uint R1_1 = ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R4 + ctx.R0, ctx.R6);
            uint R3_3 = R1_1;
            uint R2_5 = 33u;
            uint R3_4 = R3_3 - R2_5;
            ctx.N = (int)R3_4 < 0;
            ctx.V = ((R3_3 ^ R2_5) & (R3_3 ^ R3_4)) >> 31 != 0;
            // Loops while the incremented index is below 33, using the signed test N != V.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823808u, true);
                goto L1;
            }
            // Loop exit: R1 is 33 here and R6 is still 0, the value the slot counter starts from.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823808u, 1, true);
            // R4 counts built entries from 0. It is kept in R4 because the calls below must not
            // disturb it, which relies on callees preserving R4–R7.
            ctx.R4 = ctx.R6;
            // Slot loop head. R6 is the slot index 0..31 for the whole body and must survive the
            // FUN_02026998 call. R7 will hold the slot's record address, and R4 holds the running
            // entry count.
            L2:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823808u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33823820u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33823820u);
            // Slot i's record is 112 bytes long at 35261388 + i*112; for example, slot 3 is at
            // 35261724. R0 = 0 means the slot is not listed until a test below sets R0 to 1.
            ctx.R1 = 112u;
            ctx.R2 = ctx.R6;
            // R2 = i*112, the byte offset of the slot's record from the table start.
            uint R1_2 = ctx.R1 * ctx.R2;
            ctx.R2 = R1_2;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824500u);
            ctx.R1 = 35261388u;
            ctx.R0 = 0u;
            // R7 keeps the record address for the rest of the body, including the stores after
            // FUN_02026998 returns, which relies on that callee preserving R7.
            ctx.R7 = ctx.R1 + ctx.R2;
            // A zero halfword at +16 excludes the slot outright, even when R2 == 1. R1 then also
            // holds 0, so the later R2 test fails too.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 16u);
            uint R1_3 = ctx.R1;
            ctx.Z = R1_3 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823808u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33823840u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824504u);
            // Four signed bytes at 35256308 name slots to leave out. Each byte is sign-extended,
            // so a stored 0xFF reads as -1 and can never equal a slot index 0..31.
            ctx.R3 = 35256308u;
            // R0 is still 0 here, so copying it gives index 0 into the four-byte list. The next
            // three tests use the literal indexes 1, 2 and 3 instead of a loop.
            ctx.R2 = ctx.R0;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
            // A zero difference between the sign-extended byte and the slot index excludes the
            // slot. For example, a stored 5 removes slot 5 from the list, whatever its other
            // fields hold.
            uint R2_9 = ctx.R2 - ctx.R6;
            ctx.Z = R2_9 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823840u, 4, true);
            ctx.R2 = 1u;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
            uint R2_11 = ctx.R2 - ctx.R6;
            ctx.Z = R2_11 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823840u, 4, true);
            ctx.R2 = 2u;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
            uint R2_13 = ctx.R2 - ctx.R6;
            ctx.Z = R2_13 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                goto L4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823840u, 4, true);
            ctx.R2 = 3u;
            ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R3 + ctx.R2);
            uint R2_15 = ctx.R2 - ctx.R6;
            ctx.Z = R2_15 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                goto L4;
            }
            // All four list bytes differ from the slot index. The next test looks at the R0 input
            // kept at SP+4.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 3, true);
            // With R0 == 1, only slots whose byte +12 is 15 are listed. With any other R0, every
            // slot that got this far is listed.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
            // The subtraction is zero only when the input equals 1, and only that case goes on to
            // the byte +12 test in the else branch.
            uint R2_16 = ctx.R2 - 1u;
            ctx.Z = R2_16 == 0u;
            // A branch that only adds JumpCycles charges the taken jump and then falls into the
            // label that follows. No goto is needed because that label comes next.
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823886u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 3, true);
                // Byte +12 is read unsigned here, so only the exact value 15 passes; any other
                // byte value, such as 143, sends the slot to L4 with R0 still 0.
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 12u);
                uint R2_18 = ctx.R2 - 15u;
                ctx.Z = R2_18 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823888u, true);
                    goto L4;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823886u, true);
            }
            // L3 is reached by falling through when the R0 input is not 1, or after byte +12
            // matched 15. Either way the slot is marked as listed.
            L3:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 1, true);
            ctx.R0 = 1u;
            // L4 is where every path joins. R0 is 1 if the slot passed the filters above and 0 if
            // any exclusion applied.
            L4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 3, true);
            // R2 == 1 overrides both exclusions above: any slot whose halfword +16, still in R1,
            // is non-zero is listed.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
            uint R2_20 = ctx.R2 - 1u;
            ctx.Z = R2_20 == 0u;
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823900u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 2, true);
                uint R1_5 = ctx.R1;
                ctx.Z = R1_5 == 0u;
                if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823900u, true);
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 1, true);
                    ctx.R0 = 1u;
                }
            }
            // L5: R0 holds the final decision for this slot. Zero skips the allocation and goes
            // straight to the next slot at L7.
            L5:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823872u, 2, true);
            uint R0_6 = ctx.R0;
            uint R1_6 = 0u;
            uint R0_7 = R0_6 - R1_6;
            ctx.Z = R0_7 == 0u;
            ctx.V = ((R0_6 ^ R1_6) & (R0_6 ^ R0_7)) >> 31 != 0;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823942u, true);
                goto L7;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823904u, 4, true);
            // Requests a 24-byte block. R5 = count*4 is computed before the call because R0–R3 do
            // not survive it.
            ctx.R0 = 24u;
            uint R5_2 = ctx.R4;
            uint R4_5 = R5_2 << 2;
            ctx.N = (int)R4_5 < 0;
            ctx.Z = R4_5 == 0u;
            // C takes bit 30 of the count, the last bit shifted out by the shift. With at most 33
            // entries that bit is 0.
            ctx.C = (R5_2 & 0x40000000u) != 0;
            ctx.R5 = R4_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 33823913u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33823912u);
            // The block address comes back in R0. R5, R6 and R7 are read again after the call,
            // which relies on FUN_02026998 preserving them.
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33823912u)) return;
            // L6 receives the block in R0 and fills it. R0 keeps the block address through all the
            // stores below, while R1 is used only as a temporary.
            L6:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823904u, 12, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33823936u, 3, true);
            // Stores the block at array[count] and fills it. +0 word = slot byte +13. +4 word =
            // slot index. +8 word = 0. +12 word = slot byte +12. +16 byte = slot index, read back
            // signed as the return value. +17 byte = 0 for a real entry. +18 halfword = slot
            // halfword +16.
            ctx.R1 = ctx.R13 + 600u;
            // array[count] is written through R1 + R5, where R5 = count*4 was computed before the
            // call. For the fifth listed slot, for example, R5 = 16 and the word is SP+616.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 13u);
            // The count goes up only after its old value has been used for the array offset, so
            // entries are numbered from 0 in the order their slots were listed.
            ctx.R4 += 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 4u, ctx.R6);
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 8u, ctx.R1);
            // +12 repeats the slot's byte +12, the same byte that the R0 == 1 filter compares with
            // 15.
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R7 + 12u);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 12u, ctx.R1);
            // The slot index is stored as a single byte. Values 0..31 fit, and the readers
            // sign-extend it back to the same number.
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 16u, (byte)ctx.R6);
            ctx.R1 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 17u, (byte)ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 16u);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 18u, (ushort)ctx.R1);
            // L7: listed and skipped slots both arrive here.
            L7:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823936u, 3, true);
            // Moves to the next slot; there are 32 slots in all, 0..31.
            ctx.R6 += 1u;
            uint R6_1 = ctx.R6;
            uint R0_10 = 32u;
            // Loops while R6 < 32, using the signed test. When R6 reaches 32 the loop ends with R4
            // holding the number of listed slots, from 0 to 32.
            uint R0_11 = R6_1 - R0_10;
            ctx.N = (int)R0_11 < 0;
            ctx.V = ((R6_1 ^ R0_10) & (R6_1 ^ R0_11)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823820u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823936u, 4, true);
            // When R1 == 0, one more entry is appended. Its only field set here is byte +17 = 1,
            // and choosing it returns 99.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            // The state block at 34809040 holds the current page in word +16 and the last page
            // index in word +20. A page holds 6 rows, so an entry's index is row + page*6.
            ctx.R6 = 34809040u;
            uint R0_13 = ctx.R0;
            uint R1_9 = 0u;
            uint R0_14 = R0_13 - R1_9;
            ctx.Z = R0_14 == 0u;
            ctx.V = ((R0_13 ^ R1_9) & (R0_13 ^ R0_14)) >> 31 != 0;
            // A non-zero R1 input jumps over the extra entry to L9, so the count stays equal to
            // the number of real slots.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823974u, true);
                goto L9;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823936u, 4, true);
            // This is the same request as for a real slot, again with R5 = count*4 taken before
            // the call. The extra entry lands at index count, after all real slots.
            ctx.R0 = 24u;
            uint R5_6 = ctx.R4;
            uint R4_9 = R5_6 << 2;
            ctx.N = (int)R4_9 < 0;
            ctx.Z = R4_9 == 0u;
            ctx.C = (R5_6 & 0x40000000u) != 0;
            ctx.R5 = R4_9;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 33823965u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33823964u);
            Funcs.FUN_02026998(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33823964u)) return;
            L8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823936u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33823968u, 3, true);
            ctx.R1 = ctx.R13 + 600u;
            // The extra entry is always last in the array. With all 32 slots listed it takes index
            // 32, the last of the 33 words.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R5, ctx.R0);
            ctx.R1 = 1u;
            NTRModern.ARM9.Memory.Write8(ctx.R0 + 17u, (byte)ctx.R1);
            // Counts the extra entry, so when R1 == 0, R4 equals the number of real slots plus 1.
            ctx.R4 += 1u;
            // L9: R4 now holds the final entry count. It stays fixed through the list and detail
            // stages and is the stack argument of every FUN_02041AC0 call.
            L9:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823968u, 6, true);
            // Last page index: the first result of FUN_020185E8(count, 6) minus one, clamped at 0.
            // One more is added when the second result is non-zero and there are more than six
            // entries. Reading the results as count/6 and count%6: 13 entries give 2 and 1, so +20
            // = 2 (pages 0..2). 12 entries give 2 and 0, so +20 = 1. 3 entries give 0 and 3, so
            // +20 = 0.
            ctx.R7 = 0u;
            uint R0_16 = ctx.R4;
            uint R1_13 = 0u;
            // R0 = count through a flag-setting add of 0, and R1 = 6 is the second argument of
            // FUN_020185E8.
            uint R0_17 = R0_16 + R1_13;
            ctx.C = R0_17 < R0_16;
            ctx.V = ((R0_16 ^ R0_17) & (R1_13 ^ R0_17)) >> 31 != 0;
            ctx.R0 = R0_17;
            uint R1_14 = 6u;
            ctx.N = (int)R1_14 < 0;
            ctx.Z = R1_14 == 0u;
            ctx.R1 = R1_14;
            // Starts on page 0.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 16u, ctx.R7);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33823987u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33823986u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33823986u)) return;
            L10:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823968u, 3, true);
            // R5 = first result - 1. Under the same quotient reading as above, 8 entries give 1 -
            // 1 = 0.
            uint R0_19 = ctx.R0 - 1u;
            ctx.N = (int)R0_19 < 0;
            ctx.R5 = R0_19;
            // The unclamped value is stored before the sign test, so +20 briefly holds -1 when the
            // first result was 0, until the else branch overwrites it.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R5);
            // A negative result, which happens with fewer than six entries, is clamped to page 0.
            if (!ctx.N) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823996u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823968u, 2, true);
                // R5 is cleared as well as +20, so the later +1 for a partial page starts from 0
                // rather than from -1.
                ctx.R5 = ctx.R7;
                NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R7);
            }
            // L11 calls FUN_020185E8 again with the same count and 6, this time to use its second
            // result in R1. R1 from the first call is not kept.
            L11:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33823968u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824000u, 2, true);
            uint R0_20 = ctx.R4;
            uint R1_16 = 0u;
            uint R0_21 = R0_20 + R1_16;
            ctx.C = R0_21 < R0_20;
            ctx.V = ((R0_20 ^ R0_21) & (R1_16 ^ R0_21)) >> 31 != 0;
            ctx.R0 = R0_21;
            uint R1_17 = 6u;
            ctx.N = (int)R1_17 < 0;
            ctx.Z = R1_17 == 0u;
            ctx.R1 = R1_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33824005u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824004u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824004u)) return;
            L12:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824000u, 2, true);
            // A zero second result means the entries fill their pages exactly, so no partial page
            // is added.
            uint R1_18 = ctx.R1;
            ctx.Z = R1_18 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824016u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824000u, 2, true);
                uint R4_15 = ctx.R4;
                uint R1_19 = 6u;
                // count - 6 sets the flags for the signed test count <= 6 below.
                uint R0_25 = R4_15 - R1_19;
                ctx.N = (int)R0_25 < 0;
                ctx.Z = R0_25 == 0u;
                ctx.V = ((R4_15 ^ R1_19) & (R4_15 ^ R0_25)) >> 31 != 0;
                // The partial page is added only when there are more than six entries. With six or
                // fewer, everything already fits on page 0.
                if (ctx.Z || ctx.N != ctx.V)
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824016u, true);
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824000u, 2, true);
                    // Adds the partial page to R5 and stores it as the last page index. For 7
                    // entries: 1 - 1 = 0, plus 1 gives +20 = 1, which means pages 0 and 1.
                    ctx.R5 += 1u;
                    NTRModern.ARM9.Memory.Write32(ctx.R6 + 20u, ctx.R5);
                }
            }
            // L13: page bookkeeping is done, and the first row fill is prepared from here.
            L13:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824000u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824032u, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824064u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824496u);
            // 130<<2 = 520, so base+520 is cleared and base+524 gets the last page index. The
            // words at 35276904, 35276856, 35276832 and 35276912 are reset to 100, 16, 0 and 0.
            // From here on, 35276832 is the current row.
            ctx.R7 = 35250668u;
            ctx.R5 = 130u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            ctx.R3 = 0u;
            ctx.R5 = ctx.R5 << 2;
            // base+520 is cleared. R5 keeps 520 afterwards so the offsets 524 and 480 can be
            // derived from it.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R5, ctx.R3);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 20u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            uint R5_15 = ctx.R5;
            uint R4_17 = 4u;
            uint R5_16 = R5_15 + R4_17;
            ctx.C = R5_16 < R5_15;
            ctx.V = ((R5_15 ^ R5_16) & (R4_17 ^ R5_16)) >> 31 != 0;
            ctx.R0 = R5_16;
            // R0 = 520 + 4 = 524 addresses base+524, which receives the last page index just read
            // from +20.
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824512u);
            ctx.R0 = 35276904u;
            ctx.R1 = 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824516u);
            ctx.R1 = 35276856u;
            ctx.R0 = 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            ctx.R0 = 35276832u;
            // R1 = 33 is set here and is still intact at the FUN_02041AC0 call, because nothing in
            // between writes R1. It is passed together with the 33-word array in R2.
            ctx.R1 = 33u;
            // The row word is reset to 0, so the cursor starts on row 0 of page 0.
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824524u);
            ctx.R0 = 35276912u;
            ctx.R2 = ctx.R13 + 600u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
            // Fills the six rows for page 0. Arguments: R0 = the rows, R1 = 33, R2 = the entry
            // array, R3 = the page, and the stack word = the entry count. The result is kept at
            // SP+56 and used as the highest valid row on the page; 35276904 gets that result plus
            // 100.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            uint R0_28 = 0u;
            ctx.N = (int)R0_28 < 0;
            ctx.Z = R0_28 == 0u;
            // R3 = 0 is the page whose rows are filled.
            ctx.R3 = R0_28;
            // The entry count goes in the stack argument slot at SP+0. Every later FUN_02041AC0
            // call stores R4 there in the same way just before the call.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33824071u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824070u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824070u)) return;
            L14:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824064u, 11, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824512u);
            ctx.R1 = 35276904u;
            // For example, a result of 5 stores 105 at 35276904.
            ctx.R0 = ctx.R0 + 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            // R7 still holds 35250668, so this reloads the base pointer rather than using a value
            // kept from earlier.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            // 520 - 40 = 480, the same base+480 used at the start.
            ctx.R5 = ctx.R5 - 40u;
            uint R1_21 = ctx.R0;
            uint R0_29 = ctx.R5;
            uint R0_31 = R1_21 + R0_29;
            ctx.C = R0_31 < R1_21;
            ctx.V = ((R1_21 ^ R0_31) & (R0_29 ^ R0_31)) >> 31 != 0;
            ctx.R0 = R0_31;
            // R1 = 1 is FUN_0206A638's second argument. R5 = 1 is kept as the bit to set in the
            // state byte once the call returns.
            ctx.R1 = 1u;
            uint R5_17 = 1u;
            ctx.N = (int)R5_17 < 0;
            ctx.Z = R5_17 == 0u;
            ctx.R5 = R5_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33824093u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824092u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824092u)) return;
            L15:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824064u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824096u, 4, true);
            // Sets bit 0 of byte +4 of the state block and leaves its other bits unchanged.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 4u);
            ctx.R0 |= ctx.R5;
            NTRModern.ARM9.Memory.Write8(ctx.R6 + 4u, (byte)ctx.R0);
            uint R0_34 = 0u;
            ctx.N = (int)R0_34 < 0;
            ctx.Z = R0_34 == 0u;
            // FUN_0205C7B4 receives 0 in R0; the flags are set from that 0 as well.
            ctx.R0 = R0_34;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33933236u, true);
            ctx.R14 = 33824105u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824104u);
            Funcs.FUN_0205C7B4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824104u)) return;
            L16:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824096u, 3, true);
            // When R1 is non-zero, the details of entry 0's slot are shown at once. In that case
            // no extra entry exists, so entry 0 is a real slot whenever any slot was listed.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint R0_36 = ctx.R0;
            uint R1_24 = 0u;
            uint R0_37 = R0_36 - R1_24;
            ctx.N = (int)R0_37 < 0;
            ctx.Z = R0_37 == 0u;
            ctx.C = R0_36 >= R1_24;
            ctx.V = ((R0_36 ^ R1_24) & (R0_36 ^ R0_37)) >> 31 != 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824120u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824096u, 5, true);
                // Word 0 of the array is entry 0's block. Its byte +16 holds the slot index, which
                // is read signed and passed in R0.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 600u);
                uint R4_19 = 16u;
                ctx.N = (int)R4_19 < 0;
                ctx.Z = R4_19 == 0u;
                ctx.R0 = R4_19;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806616u, true);
                ctx.R14 = 33824121u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33824120u);
                Funcs.FUN_0203D918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824120u)) return;
            }
            // L17 is reached whether or not the details were shown.
            L17:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824096u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            // Copies the row at 35276832 to 34590188+32. That word remembers the row whose details
            // were last shown; writing ~0 there later forces a redraw.
            ctx.R0 = 35276832u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824528u);
            ctx.R0 = 34590188u;
            // The remembered row now equals the current row, 0. The details check after L36
            // therefore does not redraw on the first pass, unless a page change has written ~0
            // there first.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33824133u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824132u);
            // FUN_020789B8 is called with whatever registers remain from the code above; no
            // arguments are set for it here.
            Funcs.FUN_020789B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824132u)) return;
            L18:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 1, true);
            // Makes ten passes of FUN_020249A8 before the main loop. R5 counts down from 10, and
            // the loop exits when R5 reaches 0.
            uint R5_19 = 10u;
            ctx.N = (int)R5_19 < 0;
            ctx.Z = R5_19 == 0u;
            ctx.R5 = R5_19;
            L19:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824134u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824134u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33824139u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824138u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824138u)) return;
            L20:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 3, true);
            // The count is decremented, and the loop repeats while R5 > 0 in the signed sense (Z
            // clear and N == V). Starting from 10, the call runs ten times, the last time with R5
            // = 1.
            ctx.R5 -= 1u;
            uint R5_21 = ctx.R5;
            uint R0_41 = 0u;
            uint R0_43 = R5_21 - R0_41;
            ctx.N = (int)R0_43 < 0;
            ctx.Z = R0_43 == 0u;
            ctx.C = R5_21 >= R0_41;
            ctx.V = ((R5_21 ^ R0_41) & (R5_21 ^ R0_43)) >> 31 != 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824134u, true);
                goto L19;
            }
            L21:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 2, true);
            // Main list loop head. The exit block returns here when neither bit 0 nor bit 1 is
            // set.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824144u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824144u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33824149u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824148u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824148u)) return;
            L22:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 2, true);
            // FUN_02085FFC runs once per pass after FUN_020249A8. The row-move code calls it a
            // second time at L33 in passes where bit 8 or 9 moves the cursor.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
            ctx.R14 = 33824153u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824152u);
            Funcs.FUN_02085FFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824152u)) return;
            L23:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824128u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824160u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824496u);
            // R2 is first set to the address of the base pointer, then replaced by the base
            // itself, and then turned into base+480 below.
            ctx.R2 = 35250668u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            // FUN_0203E3C8 gets the page, the last page and base+480, and returns a page number in
            // R0, kept in R5. If that page differs from the stored one, the rows are rebuilt at
            // L34.
            ctx.R0 = 34809040u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            ctx.R1 = 34809040u;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R2 = 30u;
            ctx.R2 = ctx.R2 << 4;
            // R0 = current page and R1 = last page, both read from the state block at 34809040.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 20u);
            uint R3_13 = ctx.R3;
            uint R2_23 = ctx.R2;
            uint R2_25 = R3_13 + R2_23;
            ctx.N = (int)R2_25 < 0;
            ctx.Z = R2_25 == 0u;
            ctx.C = R2_25 < R3_13;
            ctx.V = ((R3_13 ^ R2_25) & (R2_23 ^ R2_25)) >> 31 != 0;
            ctx.R2 = R2_25;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33809352u, true);
            ctx.R14 = 33824175u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824174u);
            Funcs.FUN_0203E3C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824174u)) return;
            L24:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824160u, 9, true);
            // R5 gets the page returned by FUN_0203E3C8 through an add of 0; only V is kept from
            // that add.
            uint R5_23 = ctx.R0;
            uint R4_21 = 0u;
            uint R0_45 = R5_23 + R4_21;
            ctx.V = ((R5_23 ^ R0_45) & (R4_21 ^ R0_45)) >> 31 != 0;
            ctx.R5 = R0_45;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824532u);
            // The halfword at 34771354 is the button state, read fresh on each pass. Bits 8 and 9
            // (mask 0x300) move the row, but only when no other bit is set: 64767 is 0xFCFF, every
            // bit except those two.
            ctx.R0 = 34771354u;
            ctx.R1 = 3u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = ctx.R1 & ctx.R0;
            // Shifting left 16 and then right 16 keeps just the low halfword. For example, buttons
            // 0x0201 mask to 0x0200, which is non-zero, so the move code runs.
            ctx.R1 = ctx.R1 << 16;
            uint R1_26 = ctx.R1 >> 16;
            ctx.Z = R1_26 == 0u;
            ctx.R1 = R1_26;
            // With neither bit set, the move is skipped, but L34 still compares R5 with the stored
            // page. A page change reported by FUN_0203E3C8 is therefore applied even without a
            // move.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824330u, true);
                goto L34;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824192u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824536u);
            ctx.R1 = 64767u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            // R7 now holds the row word's address and keeps it through the whole move code,
            // including the calls to FUN_020CCAA0 and FUN_0203E378.
            ctx.R7 = 35276832u;
            // Any other set bit makes this masked value non-zero. For example, 0x0301 masks to
            // 0x0001, so the move is skipped.
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint R1_29 = ctx.R1 >> 16;
            ctx.Z = R1_29 == 0u;
            ctx.R1 = R1_29;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824330u, true);
                goto L34;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824192u, 6, true);
            // R6 is the step: +1 by default, or 1 - 2 = -1 when bit 9 is set. Each direction
            // writes 8 to its own halfword: 35256584 for bit 9, 35256576 otherwise.
            ctx.R6 = 1u;
            ctx.R1 = ctx.R6 << 9;
            // Tests bit 9 alone. When bits 8 and 9 are both pressed, bit 9 wins and the step is
            // -1.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint R0_46 = ctx.R0 >> 16;
            ctx.Z = R0_46 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = R0_46;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824224u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824192u, 4, true);
                uint R6_3 = ctx.R6;
                uint R1_34 = 2u;
                uint R4_24 = R6_3 - R1_34;
                ctx.C = R6_3 >= R1_34;
                ctx.V = ((R6_3 ^ R1_34) & (R6_3 ^ R4_24)) >> 31 != 0;
                // R6 = 1 - 2 wraps to 0xFFFFFFFF, which acts as -1 when it is added to the row.
                ctx.R6 = R4_24;
                ctx.R1 = 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824540u);
                ctx.R0 = 35256584u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824228u, true);
                goto L26;
            }
            // L25: the +1 path, reached when bit 9 is clear.
            L25:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824224u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824544u);
            ctx.R0 = 35256576u;
            ctx.R1 = 8u;
            // L26: both directions store 8 into their own halfword here, with R0 and R1 set by
            // whichever path led here.
            L26:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824224u, 11, true);
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            // FUN_020CCAA0 gets R0 = 43, R1 = R2 = 0, R3 = 16 and a zero stack word. SP+60 gets 16
            // and is reused as the page step below.
            ctx.R0 = 0u;
            ctx.R3 = 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R3);
            ctx.R0 = 43u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R3_17 = 16u;
            ctx.N = (int)R3_17 < 0;
            ctx.Z = R3_17 == 0u;
            ctx.R3 = R3_17;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33824251u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824250u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824250u)) return;
            L27:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824224u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824256u, 1, true);
            // Adds the step to the row and stores it back first. A non-negative row goes on to the
            // upper-bound check at L30.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7);
            uint R2_28 = ctx.R0 + ctx.R6;
            ctx.N = (int)R2_28 < 0;
            ctx.R2 = R2_28;
            // The new row is stored before its range is checked; the out-of-range paths below
            // overwrite it with 5, 0 or a rebuild result.
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R2);
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824302u, true);
                goto L30;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824256u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            // R6 no longer holds the step. It now holds the state block address for the page call
            // and the comparison after it.
            ctx.R6 = 34809040u;
            // The row moved above row 0. SP+60 becomes 16 - 17 = -1, FUN_0203E378 gets the page,
            // the last page and -1, and it returns the new page. The row is then set to 5, the
            // bottom row of a full page.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 60u);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            uint R2_33 = ctx.R2;
            uint R3_24 = 17u;
            uint R2_36 = R2_33 - R3_24;
            ctx.N = (int)R2_36 < 0;
            ctx.Z = R2_36 == 0u;
            ctx.C = R2_33 >= R3_24;
            ctx.V = ((R2_33 ^ R3_24) & (R2_33 ^ R2_36)) >> 31 != 0;
            ctx.R2 = R2_36;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 20u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60u, ctx.R2);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33809272u, true);
            ctx.R14 = 33824275u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824274u);
            Funcs.FUN_0203E378(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824274u)) return;
            L28:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824256u, 6, true);
            // R5 takes the page returned by FUN_0203E378. This replaces the FUN_0203E3C8 result
            // used in the comparison at L34.
            ctx.R5 = ctx.R0;
            ctx.R0 = 5u;
            // Row 5 is stored before checking whether the page actually changed. The same-page
            // branch below then replaces it.
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            uint R5_26 = ctx.R5;
            uint R0_47 = ctx.R0;
            uint R0_49 = R5_26 - R0_47;
            ctx.N = (int)R0_49 < 0;
            ctx.Z = R0_49 == 0u;
            ctx.C = R5_26 >= R0_47;
            ctx.V = ((R5_26 ^ R0_47) & (R5_26 ^ R0_49)) >> 31 != 0;
            // The page did not change. The rows are rebuilt with R3 = 0, and the row is taken from
            // the result, so the cursor lands on the last valid row rather than on row 5.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824326u, true);
                goto L33;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824256u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824288u, 6, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            ctx.R1 = 33u;
            // R2 = the array. R0 and R1 are set just above and R3 just below, in the same argument
            // order as the first fill.
            ctx.R2 = ctx.R13 + 600u;
            uint R0_50 = 0u;
            ctx.N = (int)R0_50 < 0;
            ctx.Z = R0_50 == 0u;
            ctx.R3 = R0_50;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33824301u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824300u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824300u)) return;
            L29:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824288u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824324u, true);
            // Goes to L32, so the result of the rebuild is stored as the row.
            goto L32;
            L30:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824288u, 4, true);
            // A row past SP+56 (the highest valid row) steps to the next page through FUN_0203E378
            // with +1 and restarts at row 0. A row equal to SP+56 is still valid.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            // R1 is set to the state block here but is used only when the row is past the end.
            ctx.R1 = 34809040u;
            uint R2_41 = ctx.R2;
            uint R3_28 = ctx.R0;
            uint R2_43 = R2_41 - R3_28;
            ctx.N = (int)R2_43 < 0;
            ctx.Z = R2_43 == 0u;
            ctx.C = R2_41 >= R3_28;
            ctx.V = ((R2_41 ^ R3_28) & (R2_41 ^ R2_43)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824326u, true);
                goto L33;
            }
            // Past the last valid row: the page is stepped through FUN_0203E378 with the current
            // and last page, as on the path above row 0.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824288u, 5, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 20u);
            // R2 = 1 is the direction passed to FUN_0203E378. It is the counterpart of the -1
            // taken from SP+60 on the path above row 0.
            uint R2_46 = 1u;
            ctx.N = (int)R2_46 < 0;
            ctx.Z = R2_46 == 0u;
            ctx.R2 = R2_46;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33809272u, true);
            ctx.R14 = 33824321u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824320u);
            Funcs.FUN_0203E378(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824320u)) return;
            L31:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824320u, 2, true);
            uint R0_51 = ctx.R0;
            uint R1_35 = 0u;
            // R5 = the page returned by FUN_0203E378, and R0 = 0 is the row for that page, stored
            // at L32.
            uint R5_29 = R0_51 + R1_35;
            ctx.C = R5_29 < R0_51;
            ctx.V = ((R0_51 ^ R5_29) & (R1_35 ^ R5_29)) >> 31 != 0;
            ctx.R5 = R5_29;
            uint R0_52 = 0u;
            ctx.N = (int)R0_52 < 0;
            ctx.Z = R0_52 == 0u;
            ctx.R0 = R0_52;
            // L32 stores R0 as the row: the rebuild's result when coming from L29, or 0 when
            // coming from L31.
            L32:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824320u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R7, ctx.R0);
            // A row that stayed in range also arrives at L33, so FUN_02085FFC runs after every
            // move.
            L33:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824320u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
            ctx.R14 = 33824331u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824330u);
            Funcs.FUN_02085FFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824330u)) return;
            L34:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824320u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            ctx.R0 = 34809040u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            // R6 holds the row word address for the clamp below.
            ctx.R6 = 35276832u;
            // When the page in R5 differs from the stored one: the rows are rebuilt for it, the
            // page is stored, and ~0 is written at 34590188+32 to force a detail redraw. If the
            // new page is shorter, the row is pulled down to its highest valid row; for example,
            // row 4 on a page whose result is 2 becomes row 2.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R2 = ctx.R13 + 600u;
            // Only equality matters here. A differing page in either direction takes the rebuild
            // path.
            uint R0_54 = ctx.R5 - ctx.R0;
            ctx.Z = R0_54 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824384u, true);
                goto L36;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824320u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824352u, 1, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            ctx.R1 = 33u;
            // R3 = the page from R5, the page whose rows are filled.
            uint R3_34 = ctx.R5;
            uint R0_56 = 0u;
            uint R0_58 = R3_34 + R0_56;
            ctx.N = (int)R0_58 < 0;
            ctx.Z = R0_58 == 0u;
            ctx.C = R0_58 < R3_34;
            ctx.V = ((R3_34 ^ R0_58) & (R0_56 ^ R0_58)) >> 31 != 0;
            ctx.R3 = R0_58;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33824355u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824354u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824354u)) return;
            L35:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824352u, 14, true);
            // SP+56 is refreshed with the new page's result, which is the limit later moves are
            // checked against.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824512u);
            ctx.R1 = 35276904u;
            ctx.R0 = ctx.R0 + 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            ctx.R0 = 34809040u;
            ctx.R1 = 0u;
            // The page becomes current only after its rows have been built.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824528u);
            ctx.R0 = 34590188u;
            // ~0 is an all-ones word. Unless the row itself is all ones, the remembered row now
            // differs from the current one, so the details check after L36 sees a change.
            ctx.R1 = ~ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 32u, ctx.R1);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
            uint R0_59 = ctx.R0;
            uint R1_38 = ctx.R1;
            uint R0_61 = R0_59 - R1_38;
            ctx.N = (int)R0_61 < 0;
            ctx.V = ((R0_59 ^ R1_38) & (R0_59 ^ R0_61)) >> 31 != 0;
            if (ctx.N == ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824384u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824352u, 1, true);
                NTRModern.ARM9.Memory.Write32(ctx.R6, ctx.R0);
            }
            L36:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824384u, 3, true);
            // Clears the flag word at +40 of all six 48-byte rows (i*48 + 40 for i = 0..5), then
            // sets it to 1 on the current row. For row 3 that is SP+52's value + 184.
            ctx.R5 = 0u;
            ctx.R3 = ctx.R5;
            ctx.R1 = 48u;
            L37:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824384u, 8, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824390u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824390u);
            ctx.R2 = ctx.R5;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            // R1 stays 48 across passes because the product goes into R2. R0 becomes the row block
            // + i*48.
            uint R1_40 = ctx.R1 * ctx.R2;
            ctx.R2 = R1_40;
            ctx.R0 = ctx.R0 + ctx.R2;
            ctx.R5 += 1u;
            // The store uses R3 = 0 and happens after R5 has been incremented. The address was
            // computed from the old value, and the test below sees i+1.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 40u, ctx.R3);
            uint R1_43 = ctx.R5;
            uint R3_37 = 6u;
            uint R1_44 = R1_43 - R3_37;
            ctx.N = (int)R1_44 < 0;
            ctx.V = ((R1_43 ^ R3_37) & (R1_43 ^ R1_44)) >> 31 != 0;
            // Loops while i+1 < 6, clearing rows 0 to 5.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824390u, true);
                goto L37;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824384u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824416u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            // R5 now holds the row word address. It is read again for the details check and, after
            // a redraw, to remember the row.
            ctx.R5 = 35276832u;
            ctx.R1 = 48u;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            ctx.R0 = 1u;
            ctx.R3 = ctx.R2;
            uint R1_45 = ctx.R1 * ctx.R3;
            ctx.R3 = R1_45;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            ctx.R1 = ctx.R1 + ctx.R3;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 40u, ctx.R0);
            // Details follow the cursor only when R1 == 1. They are redrawn when the remembered
            // row differs from the current one and row + page*6 is below the entry count. The
            // entry's slot then goes to FUN_0203D918, and the row is remembered.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint R0_63 = ctx.R0;
            uint R1_47 = 1u;
            uint R0_65 = R0_63 - R1_47;
            ctx.Z = R0_65 == 0u;
            ctx.V = ((R0_63 ^ R1_47) & (R0_63 ^ R0_65)) >> 31 != 0;
            // Any R1 input other than 1 skips straight to the button test at L39.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824472u, true);
                goto L39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824416u, 6, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824528u);
            ctx.R6 = 34590188u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // R2 = the remembered row from 34590188+32; R0 holds the current row read through R5.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            ctx.R1 = 34809040u;
            uint R3_40 = ctx.R2;
            uint R0_67 = ctx.R0;
            uint R0_69 = R3_40 - R0_67;
            ctx.Z = R0_69 == 0u;
            ctx.V = ((R3_40 ^ R0_67) & (R3_40 ^ R0_69)) >> 31 != 0;
            // Equal rows need no redraw.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824472u, true);
                goto L39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824416u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824448u, 3, true);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);
            ctx.R1 = 6u;
            // index = row + page*6. For example, page 2, row 1 gives 13.
            uint R1_49 = ctx.R2 * ctx.R1;
            ctx.R1 = R1_49;
            ctx.R0 = ctx.R0 + ctx.R1;
            uint R3_43 = ctx.R4;
            uint R1_51 = ctx.R0;
            uint R1_52 = R3_43 - R1_51;
            ctx.N = (int)R1_52 < 0;
            ctx.Z = R1_52 == 0u;
            ctx.V = ((R3_43 ^ R1_51) & (R3_43 ^ R1_52)) >> 31 != 0;
            // The index must be strictly below the count. For example, 8 entries, page 1, row 2
            // gives index 8, which is skipped.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824472u, true);
                goto L39;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824448u, 7, true);
            // Index times 4 selects the array word. C gets bit 30 of the index, which is 0 for any
            // index below the count.
            uint R0_70 = ctx.R0 << 2;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = R0_70;
            ctx.R0 = ctx.R13 + 600u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            uint R4_37 = 16u;
            ctx.N = (int)R4_37 < 0;
            ctx.Z = R4_37 == 0u;
            ctx.R0 = R4_37;
            // The signed slot byte +16 of that entry goes to FUN_0203D918 in R0.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806616u, true);
            ctx.R14 = 33824469u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824468u);
            Funcs.FUN_0203D918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824468u)) return;
            L38:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824448u, 2, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5);
            // After FUN_0203D918 returns, the row is read again through R5 and remembered.
            NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
            // L39 is reached from every branch of the details check.
            L39:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824448u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824480u, 3, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824532u);
            ctx.R0 = 34771354u;
            // Bit 0 of the buttons selects. Without it, control goes to the exit test at L121.
            ctx.R6 = 1u;
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = ctx.R0 & ctx.R6;
            ctx.R0 = ctx.R0 << 16;
            uint R0_71 = ctx.R0 >> 16;
            ctx.Z = R0_71 == 0u;
            ctx.R0 = R0_71;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824576u, true);
                goto L41;
            }
            // The pressed entry is array[row + page*6]. The extra entry (+17 = 1), and any entry
            // when R3 is 0, goes straight to the exit test, which returns if bit 0 is still set in
            // its own read. Otherwise the detail view opens.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824480u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824520u);
            ctx.R0 = 35276832u;
            // R5 = 6 is the rows-per-page multiplier at L40. It is also the first argument of
            // FUN_02024700 and the seed of SP+64 in the detail setup.
            ctx.R5 = 6u;
            // R2 = the current row.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33824508u);
            ctx.R0 = 34809040u;
            // No branch is taken here. The charge is for the jump to 33824548, and execution
            // simply falls into L40 on the next line.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824548u, true);
            // L40: index = row + page*6, using the page read through R0.
            L40:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824544u, 11, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R1 = ctx.R0;
            uint R1_55 = ctx.R5 * ctx.R1;
            ctx.R1 = R1_55;
            ctx.R0 = ctx.R2 + ctx.R1;
            ctx.R1 = ctx.R0 << 2;
            ctx.R0 = ctx.R13 + 600u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = 17u;
            // Byte +17 is read signed; only the value 1 marks the extra entry.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint R0_73 = ctx.R0;
            uint R1_57 = 1u;
            uint R0_75 = R0_73 - R1_57;
            ctx.Z = R0_75 == 0u;
            ctx.V = ((R0_73 ^ R1_57) & (R0_73 ^ R0_75)) >> 31 != 0;
            // The extra entry goes to L41 and never opens the detail view.
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824576u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824544u, 3, true);
                // SP+16 holds the R3 input. Zero sends control to the exit test instead of the
                // detail view.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
                uint R0_77 = ctx.R0;
                uint R1_59 = 0u;
                uint R0_79 = R0_77 - R1_59;
                ctx.Z = R0_79 == 0u;
                ctx.C = R0_77 >= R1_59;
                ctx.V = ((R0_77 ^ R1_59) & (R0_77 ^ R0_79)) >> 31 != 0;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824578u, true);
                    goto L42;
                }
            }
            // L41 is the common path to the exit test, which reads the buttons again before
            // deciding.
            L41:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824576u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825780u, true);
            goto L121;
            L42:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824576u, 8, true);
            // Detail view setup: FUN_020CCAA0 with 39, then FUN_02024700(6, 1, 0) and
            // FUN_0205C15C(0, 0, 0). R5 = 6 and R6 = 1 still hold from the selection code.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R3_47 = 16u;
            ctx.N = (int)R3_47 < 0;
            ctx.Z = R3_47 == 0u;
            ctx.R3 = R3_47;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33824595u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824594u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824594u)) return;
            L43:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824576u, 5, true);
            // R0 = 6 from R5, and R1 = 1 comes from R6 through an add of 0.
            ctx.R0 = ctx.R5;
            uint R1_62 = ctx.R6;
            uint R3_53 = 0u;
            uint R1_64 = R1_62 + R3_53;
            ctx.C = R1_64 < R1_62;
            ctx.V = ((R1_62 ^ R1_64) & (R3_53 ^ R1_64)) >> 31 != 0;
            ctx.R1 = R1_64;
            uint R2_52 = 0u;
            ctx.N = (int)R2_52 < 0;
            ctx.Z = R2_52 == 0u;
            ctx.R2 = R2_52;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 33824605u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824604u);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824604u)) return;
            L44:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824576u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824608u, 3, true);
            ctx.R0 = 0u;
            ctx.R1 = 0u;
            uint R2_55 = 0u;
            ctx.N = (int)R2_55 < 0;
            ctx.Z = R2_55 == 0u;
            ctx.R2 = R2_55;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 33824615u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824614u);
            Funcs.FUN_0205C15C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824614u)) return;
            L45:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824608u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824640u, 7, true);
            // Precomputes five stack words, with 512 = 1<<9. Four of them are stored twice, and
            // only the second value is kept. Final values: SP+64 = 6 - 7 - 9 = -10, SP+80 = 512 -
            // 32 = 480, SP+76 = 512 + 16 = 528, SP+72 = 512 + 36 = 548, SP+68 = 512 + 16 = 528.
            ctx.R0 = ctx.R5 - 7u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R0 = ctx.R0 - 9u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 64u, ctx.R0);
            ctx.R0 = ctx.R6 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R0 = ctx.R0 - 32u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 80u, ctx.R0);
            ctx.R0 = ctx.R6 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 76u, ctx.R0);
            ctx.R0 = ctx.R0 + 16u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 76u, ctx.R0);
            ctx.R0 = ctx.R6 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 72u, ctx.R0);
            ctx.R0 = ctx.R0 + 36u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 72u, ctx.R0);
            ctx.R0 = ctx.R6 << 9;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 68u, ctx.R0);
            uint R0_81 = ctx.R0;
            uint R1_67 = 16u;
            uint R0_83 = R0_81 + R1_67;
            ctx.N = (int)R0_83 < 0;
            ctx.Z = R0_83 == 0u;
            ctx.C = R0_83 < R0_81;
            ctx.V = ((R0_81 ^ R0_83) & (R1_67 ^ R0_83)) >> 31 != 0;
            ctx.R0 = R0_83;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 68u, ctx.R0);
            L46:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824640u, 2, true);
            // Detail view loop head. Each bit 8/9 move returns here, so the view is redrawn for
            // the new entry.
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824654u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824654u);
            // FUN_020789B8 starts every redraw of the detail view.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33824659u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824658u);
            Funcs.FUN_020789B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824658u)) return;
            L47:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824640u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825488u);
            // The word at 34741492+36 is passed to FUN_0203C118. The same word is read as an
            // object address on the closing path.
            ctx.R0 = 34741492u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 33824667u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824666u);
            Funcs.FUN_0203C118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824666u)) return;
            L48:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824640u, 3, true);
            uint R0_84 = 2u;
            ctx.N = (int)R0_84 < 0;
            ctx.Z = R0_84 == 0u;
            // FUN_0205E780 gets 2 when the view opens; the closing path calls it with 1.
            ctx.R0 = R0_84;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 33824673u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824672u);
            Funcs.FUN_0205E780(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824672u)) return;
            L49:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824672u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825492u);
            ctx.R0 = 35250668u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // FUN_0206A638 gets base+480 with 0. FUN_0206BF14 then gets base+528, 1 and 239,
            // base+548 receives -10, and FUN_0206A638 gets base+528 with 1.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 80u);
            uint R1_68 = ctx.R1;
            uint R0_85 = ctx.R0;
            uint R0_87 = R1_68 + R0_85;
            ctx.C = R0_87 < R1_68;
            ctx.V = ((R1_68 ^ R0_87) & (R0_85 ^ R0_87)) >> 31 != 0;
            ctx.R0 = R0_87;
            uint R1_69 = 0u;
            ctx.N = (int)R1_69 < 0;
            ctx.Z = R1_69 == 0u;
            ctx.R1 = R1_69;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33824687u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824686u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824686u)) return;
            L50:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824672u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825492u);
            ctx.R0 = 35250668u;
            // R2 = 239 is the third argument of FUN_0206BF14. R1 = 1 is set just before the call.
            ctx.R2 = 239u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 76u);
            uint R1_72 = ctx.R1;
            uint R0_89 = ctx.R0;
            uint R0_91 = R1_72 + R0_89;
            ctx.C = R0_91 < R1_72;
            ctx.V = ((R1_72 ^ R0_91) & (R0_89 ^ R0_91)) >> 31 != 0;
            ctx.R0 = R0_91;
            uint R1_73 = 1u;
            ctx.N = (int)R1_73 < 0;
            ctx.Z = R1_73 == 0u;
            ctx.R1 = R1_73;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 33824703u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824702u);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824702u)) return;
            L51:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824672u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824704u, 11, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825492u);
            ctx.R0 = 35250668u;
            // R1 = -10 from SP+64, R2 = the base, and R0 = 548 from SP+72, so the store lands at
            // base+548.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 64u);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 72u);
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825492u);
            ctx.R0 = 35250668u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // R0 = 528 from SP+68, for the FUN_0206A638 call on base+528.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 68u);
            uint R1_76 = ctx.R1;
            uint R0_93 = ctx.R0;
            uint R0_95 = R1_76 + R0_93;
            ctx.C = R0_95 < R1_76;
            ctx.V = ((R1_76 ^ R0_95) & (R0_93 ^ R0_95)) >> 31 != 0;
            ctx.R0 = R0_95;
            uint R1_77 = 1u;
            ctx.N = (int)R1_77 < 0;
            ctx.Z = R1_77 == 0u;
            ctx.R1 = R1_77;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33824727u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824726u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824726u)) return;
            L52:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824704u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824736u, 11, true);
            // Takes the slot of the entry under the cursor and keeps it at SP+48. It is passed to
            // FUN_0203D9F4 with 1.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R0 = 35276832u;
            // Entry index = row + page*6, the same formula the list view uses.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R0 = 6u;
            uint R1_80 = ctx.R1 * ctx.R0;
            ctx.R0 = R1_80;
            uint R2_58 = ctx.R2;
            uint R0_97 = ctx.R0;
            uint R0_99 = R2_58 + R0_97;
            ctx.V = ((R2_58 ^ R0_99) & (R0_97 ^ R0_99)) >> 31 != 0;
            ctx.R0 = R0_99;
            uint R0_100 = ctx.R0 << 2;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = R0_100;
            ctx.R0 = ctx.R13 + 600u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            ctx.R0 = 16u;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint R1_82 = 1u;
            ctx.N = (int)R1_82 < 0;
            ctx.Z = R1_82 == 0u;
            ctx.R1 = R1_82;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806836u, true);
            ctx.R14 = 33824759u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824758u);
            Funcs.FUN_0203D9F4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824758u)) return;
            L53:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824736u, 4, true);
            uint R0_102 = 0u;
            ctx.N = (int)R0_102 < 0;
            ctx.Z = R0_102 == 0u;
            ctx.R0 = R0_102;
            // SP+20 is the detail toggle, and every entry into this view starts it at 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33824767u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824766u);
            // One FUN_020249A8 pass runs before the inner loop starts polling.
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824766u)) return;
            L54:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824736u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824768u, 6, true);
            // SP+32 = 35261388 + slot*112, the slot's 112-byte record, which is read repeatedly
            // below.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
            // For example, slot 5 gives 35261388 + 560 = 35261948.
            ctx.R0 = 112u;
            ctx.R2 = ctx.R1;
            uint R1_85 = ctx.R0 * ctx.R2;
            ctx.R2 = R1_85;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825504u);
            ctx.R0 = 35261388u;
            uint R0_104 = ctx.R0;
            uint R1_87 = ctx.R2;
            uint R0_106 = R0_104 + R1_87;
            ctx.N = (int)R0_106 < 0;
            ctx.Z = R0_106 == 0u;
            ctx.C = R0_106 < R0_104;
            ctx.V = ((R0_104 ^ R0_106) & (R1_87 ^ R0_106)) >> 31 != 0;
            ctx.R0 = R0_106;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
            // L55 is the inner detail loop head, re-entered from L95 when a pass has no bit 1.
            L55:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824768u, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824780u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824780u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33824785u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824784u);
            Funcs.FUN_020789B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824784u)) return;
            L56:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824768u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825508u);
            // Inner detail loop: bit 0 flips the toggle, bits 8 and 9 move to another entry, and
            // bit 1 leaves.
            ctx.R0 = 34771354u;
            // R1 keeps the whole halfword, but only bit 0 is tested here.
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 1u;
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint R0_107 = ctx.R0 >> 16;
            ctx.Z = R0_107 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = R0_107;
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824800u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824768u, 1, true);
                // Without bit 0, the toggle code is skipped and control goes to the move test at
                // L79.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825220u, true);
                goto L79;
            }
            L57:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824800u, 8, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            // FUN_020CCAA0 gets 39, the same first argument used when the view opened.
            ctx.R0 = 39u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R3_57 = 16u;
            ctx.N = (int)R3_57 < 0;
            ctx.Z = R3_57 == 0u;
            ctx.R3 = R3_57;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33824817u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824816u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824816u)) return;
            L58:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824800u, 5, true);
            // FUN_02024700 gets 4, 2 and 0 before the toggle changes what is shown.
            ctx.R0 = 4u;
            ctx.R1 = 2u;
            uint R2_60 = 0u;
            ctx.N = (int)R2_60 < 0;
            ctx.Z = R2_60 == 0u;
            ctx.R2 = R2_60;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 33824827u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824826u);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824826u)) return;
            L59:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824800u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 1, true);
            // Flips SP+20 through a branch: 1 becomes 0, and any other value becomes 1. Turning
            // the toggle off goes to L77 to show the entry's details again; turning it on builds
            // the nine-line page.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            ctx.R0 = 1u;
            uint R0_114 = ctx.R0 ^ ctx.R1;
            ctx.Z = R0_114 == 0u;
            ctx.R0 = R0_114;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824838u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 2, true);
                ctx.R0 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824840u, true);
                goto L61;
            }
            L60:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 1, true);
            ctx.R0 = 0u;
            L61:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 4, true);
            // The flipped value is stored and then read back, and the value read back decides the
            // path.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint R0_115 = ctx.R0;
            uint R1_93 = 0u;
            uint R0_117 = R0_115 - R1_93;
            ctx.N = (int)R0_117 < 0;
            ctx.Z = R0_117 == 0u;
            ctx.C = R0_115 >= R1_93;
            ctx.V = ((R0_115 ^ R1_93) & (R0_115 ^ R0_117)) >> 31 != 0;
            // A non-zero value means the toggle is now on, and the nine-line page is built at L62.
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824850u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825206u, true);
                goto L77;
            }
            L62:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 3, true);
            // FUN_020B4BDC gets 14 and returns in R0 the structure written below.
            uint R0_118 = 14u;
            ctx.N = (int)R0_118 < 0;
            ctx.Z = R0_118 == 0u;
            ctx.R0 = R0_118;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294748u, true);
            ctx.R14 = 33824857u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33824856u);
            Funcs.FUN_020B4BDC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33824856u)) return;
            L63:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 2, true);
            // R6 holds the FUN_020B4BDC result and is written as a structure. Halfword +0, area +2
            // (filled by FUN_0203C1A0), halfword +14. Five 9-halfword arrays at +16, +34, +52, +70
            // and +88. Nine bytes at +106. Halfwords at +116 and +118.
            ctx.R6 = ctx.R0;
            // R3 = 0 starts the clearing loop over the sixteen records.
            ctx.R3 = 0u;
            L64:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824832u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824864u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824860u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824860u);
            // Clears the first word of each of the sixteen 16-byte records at SP+344..599. A zero
            // first word marks an unused line in the loop at L72.
            ctx.R2 = ctx.R3 << 4;
            ctx.R1 = 0u;
            ctx.R0 = ctx.R13 + 344u;
            ctx.R3 += 1u;
            // The store uses R2 = old index * 16, while R3 has already been incremented for the
            // test below.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            uint R0_119 = ctx.R3;
            uint R1_96 = 16u;
            uint R0_121 = R0_119 - R1_96;
            ctx.N = (int)R0_121 < 0;
            ctx.V = ((R0_119 ^ R1_96) & (R0_119 ^ R0_121)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824860u, true);
                goto L64;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824864u, 8, true);
            // R5 = 0 (R1 is 0 after the clearing loop) becomes the count of records written.
            ctx.R5 = ctx.R1;
            // Both paths leave byte +13 in R0. When +12 and +13 differ, R0 is reloaded from SP+28,
            // which holds +13.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 12u);
            ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R1 + 13u);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R1);
            uint R0_123 = ctx.R0 - ctx.R1;
            ctx.Z = R0_123 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824892u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824864u, 1, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            }
            L65:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824864u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824896u, 4, true);
            // SP+36 = 34498544 + R0*38, a 38-byte row picked by that byte. Its bytes +28..+36 give
            // the defaults for the nine lines.
            ctx.R1 = 38u;
            // For example, byte 2 gives 34498544 + 76 = 34498620.
            uint R0_126 = ctx.R0 * ctx.R1;
            ctx.R1 = R0_126;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825512u);
            ctx.R0 = 34498544u;
            ctx.R3 = 0u;
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R0);
            L66:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824896u, 9, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33824904u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33824904u);
            // For each of the nine positions j, the slot record has a byte pair at +58+2j and
            // +59+2j. A non-zero first byte b is used when bits 0–2 of the table byte found
            // through 34499912 + b*14 + 8 and the table at 34483752 are not all clear. Such a
            // record is +0 = b, +4 = j, +8 = the second byte, +12 = 0. A non-zero b without those
            // bits yields no record. A zero b takes the default byte v at SP+36's row + 28 + j,
            // with +8 = 0 and +12 = byte +4 of v's 14-byte row at 34499912.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R1 = ctx.R3 << 1;
            ctx.R0 = ctx.R0 + ctx.R1;
            // R12 = record + 2j, kept so the second byte at +59+2j can be read later. SP+84 keeps
            // b once R0 has been overwritten.
            ctx.R12 = ctx.R0;
            ctx.R0 = ctx.R0 + 58u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 84u, ctx.R0);
            uint R0_130 = ctx.R0;
            ctx.Z = R0_130 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824972u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824896u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824928u, 8, true);
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 84u);
                ctx.R0 = 14u;
                // b picks a 14-byte row at 34499912. Byte +8 of that row indexes the table at
                // 34483752.
                uint R1_99 = ctx.R1 * ctx.R0;
                ctx.R0 = R1_99;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825516u);
                ctx.R1 = 34499912u;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 8u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825520u);
                ctx.R0 = 34483752u;
                ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
                // Mask 7 tests bits 0–2. If all are clear, position j is skipped with no record
                // and no count.
                ctx.R0 = 7u;
                uint R0_131 = ctx.R0 & ctx.R1;
                ctx.Z = R0_131 == 0u;
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825022u, true);
                    goto L69;
                }
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824928u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824960u, 6, true);
                ctx.R0 = ctx.R5 << 4;
                ctx.R1 = ctx.R13 + 344u;
                // R7 = the next free record, SP+344 + R5*16. R5 counts only the records written,
                // so records are packed with no gaps even when positions are skipped.
                ctx.R7 = ctx.R1 + ctx.R0;
                ctx.R2 = ctx.R1;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 84u);
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 92u, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                ctx.R0 = ctx.R12;
                ctx.R0 = ctx.R0 + 59u;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                // +4 = j, and +8 = the second byte read through R12 + 59.
                NTRModern.ARM9.Memory.Write32(ctx.R7 + 4u, ctx.R3);
                NTRModern.ARM9.Memory.Write32(ctx.R7 + 8u, ctx.R0);
                // R0 = 0 is what L68 stores at +12 for this kind of record.
                ctx.R0 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825018u, true);
                goto L68;
            }
            // L67 is reached only when b is zero.
            L67:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824960u, 2, true);
            uint R3_62 = ctx.R3;
            uint R1_102 = 9u;
            uint R3_63 = R3_62 - R1_102;
            ctx.N = (int)R3_63 < 0;
            ctx.V = ((R3_62 ^ R1_102) & (R3_62 ^ R3_63)) >> 31 != 0;
            if (ctx.N == ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825022u, true);
                goto L69;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824960u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33824992u, 13, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 36u);
            ctx.R1 = ctx.R13 + 344u;
            ctx.R0 = ctx.R0 + ctx.R3;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 28u);
            ctx.R2 = ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 96u, ctx.R0);
            ctx.R0 = ctx.R5 << 4;
            ctx.R7 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 88u, ctx.R0);
            ctx.R1 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            // The default record is written as +0 = v, +4 = j, +8 = 0.
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 4u, ctx.R3);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 8u, ctx.R0);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 96u);
            ctx.R0 = 14u;
            uint R1_108 = ctx.R1 * ctx.R0;
            ctx.R0 = R1_108;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825516u);
            ctx.R1 = 34499912u;
            ctx.R0 = ctx.R1 + ctx.R0;
            // R0 = byte +4 of v's row, which L68 writes at +12.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 4u);
            // L68 writes +12 for both kinds of record.
            L68:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824992u, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 12u, ctx.R0);
            // R5 counts the records written; there are at most nine.
            ctx.R5 += 1u;
            // L69 is also reached when position j yields no record.
            L69:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33824992u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825024u, 2, true);
            ctx.R3 += 1u;
            uint R0_133 = ctx.R3;
            uint R1_110 = 9u;
            uint R0_135 = R0_133 - R1_110;
            ctx.N = (int)R0_135 < 0;
            ctx.V = ((R0_133 ^ R1_110) & (R0_133 ^ R0_135)) >> 31 != 0;
            // Loops while j+1 < 9, covering positions 0 to 8.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824904u, true);
                goto L66;
            }
            // FUN_020185E8 gets records - 1 and 9. Its R0 is kept at SP+40 and stored later as
            // (value + 1) & 0xFF.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825024u, 4, true);
            // With no records, R0 becomes 0 - 1, an all-ones word.
            uint R0_136 = ctx.R5;
            uint R1_113 = 1u;
            uint R0_138 = R0_136 - R1_113;
            ctx.C = R0_136 >= R1_113;
            ctx.V = ((R0_136 ^ R1_113) & (R0_136 ^ R0_138)) >> 31 != 0;
            ctx.R0 = R0_138;
            uint R2_65 = 9u;
            ctx.N = (int)R2_65 < 0;
            ctx.Z = R2_65 == 0u;
            ctx.R1 = R2_65;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33825037u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825036u);
            Funcs.FUN_020185E8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825036u)) return;
            L70:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825024u, 7, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
            // R0 = slot byte +13 from SP+28; R1 = the slot record from SP+32.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            // Header of the R6 structure: +0 = slot byte +13, +2 filled by FUN_0203C1A0 from the
            // slot record, +14 = slot byte +12.
            NTRModern.ARM9.Memory.Write16(ctx.R6 + 0u, (ushort)ctx.R0);
            uint R0_139 = ctx.R6;
            uint R1_116 = 2u;
            uint R0_141 = R0_139 + R1_116;
            ctx.N = (int)R0_141 < 0;
            ctx.Z = R0_141 == 0u;
            ctx.C = R0_141 < R0_139;
            ctx.V = ((R0_139 ^ R0_141) & (R1_116 ^ R0_141)) >> 31 != 0;
            ctx.R0 = R0_141;
            // FUN_0203C1A0 gets R0 = R6+2 and R1 = the slot record.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608u, true);
            ctx.R14 = 33825051u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825050u);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825050u)) return;
            L71:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825024u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825056u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 12u);
            NTRModern.ARM9.Memory.Write16(ctx.R6 + 14u, (ushort)ctx.R0);
            ctx.R0 = 0u;
            // SP+24 and SP+44 both start at 0 for the nine-line loop.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
            L72:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825056u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825088u, 10, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33825062u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33825062u);
            // Line m (0..8) uses R5 = R6 + 2m to index the halfword arrays. For example, m = 4
            // writes +42 and +24 here and +60, +78, +96 and byte +110 below. SP+24 and SP+44
            // advance together and always hold the same m.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R2 = ctx.R0 << 4;
            ctx.R0 = ctx.R13 + 344u;
            ctx.R1 = ctx.R0 + ctx.R2;
            // R0 = the first word of record m. R1 keeps the record's address for the reads at +4,
            // +8 and +12.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R2 = ctx.R2 << 1;
            ctx.R5 = ctx.R6 + ctx.R2;
            ctx.R2 = 14u;
            // +34+2m gets the record's first word as a halfword.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 34u, (ushort)ctx.R0);
            uint R0_144 = ctx.R0 * ctx.R2;
            ctx.R2 = R0_144;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825516u);
            ctx.R0 = 34499912u;
            ctx.R0 = ctx.R0 + ctx.R2;
            // Byte +9 of that word's 14-byte row at 34499912 indexes the table at 34483856. The
            // byte found there goes to +16+2m.
            ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 9u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825524u);
            ctx.R0 = 34483856u;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R2);
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R2 = ctx.R0 << 4;
            ctx.R0 = ctx.R13 + 344u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R2);
            uint R0_146 = ctx.R0;
            ctx.Z = R0_146 == 0u;
            // Even for an empty record (first word 0), +34 and +16 are already written. Its +52,
            // +70, +88 and +106 entries are left untouched.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825162u, true);
                goto L75;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825088u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 12u);
            uint R0_147 = ctx.R0;
            uint R1_119 = 0u;
            uint R0_149 = R0_147 - R1_119;
            ctx.N = (int)R0_149 < 0;
            ctx.Z = R0_149 == 0u;
            ctx.C = R0_147 >= R1_119;
            ctx.V = ((R0_147 ^ R1_119) & (R0_147 ^ R0_149)) >> 31 != 0;
            // When record word +12 is non-zero, +88 gets that word and byte +106 gets 3. Otherwise
            // +52 gets word +8, +70 gets FUN_02076AA4(slot, j), and +88 and +106 both get 0.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825148u, true);
                goto L74;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825088u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825120u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 8u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 4u);
            // +52+2m = record word +8. R1 = record word +4, the position j, which becomes
            // FUN_02076AA4's second argument.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 52u, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34040484u, true);
            ctx.R14 = 33825127u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825126u);
            Funcs.FUN_02076AA4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825126u)) return;
            L73:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825120u, 11, true);
            ctx.R1 = ctx.R5;
            // +70+2m gets the result of FUN_02076AA4.
            ctx.R1 = ctx.R1 + 70u;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R5 = ctx.R5 + 88u;
            // Byte +106+m is addressed with m, not 2m, because that array holds bytes.
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R1 + 106u;
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825162u, true);
            goto L75;
            L74:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825120u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825152u, 5, true);
            // R0 still holds record word +12 from the test above.
            ctx.R5 = ctx.R5 + 88u;
            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R1 = ctx.R6 + ctx.R0;
            ctx.R1 = ctx.R1 + 106u;
            ctx.R0 = 3u;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            // L75 is where the empty, word-+12 and normal paths join.
            L75:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825152u, 8, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
            ctx.R0 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 44u);
            ctx.R0 = ctx.R0 + 1u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R0);
            uint R0_150 = ctx.R0;
            uint R1_122 = 9u;
            uint R0_152 = R0_150 - R1_122;
            ctx.N = (int)R0_152 < 0;
            ctx.V = ((R0_150 ^ R1_122) & (R0_150 ^ R0_152)) >> 31 != 0;
            // Loops while m+1 < 9.
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825062u, true);
                goto L72;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825152u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825184u, 10, true);
            // Trailer: +116 = 1, then +118 = (SP+40 + 1) truncated to 8 bits (for example, 255 + 1
            // stores 0), then FUN_020B4C30(1).
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 116u;
            ctx.R0 = 1u;
            NTRModern.ARM9.Memory.Write16(ctx.R1, (ushort)ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 40u);
            ctx.R6 = ctx.R6 + 118u;
            uint R0_153 = ctx.R0;
            uint R1_124 = 1u;
            uint R0_155 = R0_153 + R1_124;
            ctx.V = ((R0_153 ^ R0_155) & (R1_124 ^ R0_155)) >> 31 != 0;
            ctx.R0 = R0_155;
            ctx.R0 = ctx.R0 << 24;
            uint R0_156 = ctx.R0 >> 24;
            ctx.C = (ctx.R0 & 0x800000u) != 0;
            ctx.R0 = R0_156;
            NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)ctx.R0);
            uint R1_126 = 1u;
            ctx.N = (int)R1_126 < 0;
            ctx.Z = R1_126 == 0u;
            ctx.R0 = R1_126;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34294832u, true);
            ctx.R14 = 33825205u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825204u);
            Funcs.FUN_020B4C30(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825204u)) return;
            L76:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825184u, 1, true);
            // Jumps past L77, so turning the toggle on does not show the slot's details again.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825212u, true);
            goto L78;
            L77:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825184u, 3, true);
            // With the toggle off, the same slot's details are shown again.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806616u, true);
            ctx.R14 = 33825213u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825212u);
            Funcs.FUN_0203D918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825212u)) return;
            L78:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825184u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825216u, 2, true);
            // FUN_02024758(4, 2) pairs with the FUN_02024700(4, 2, 0) made before the toggle; both
            // toggle directions pass through here.
            ctx.R0 = 4u;
            uint R1_128 = 2u;
            ctx.N = (int)R1_128 < 0;
            ctx.Z = R1_128 == 0u;
            ctx.R1 = R1_128;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 33825221u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825220u);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825220u)) return;
            L79:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825216u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825508u);
            // In the detail view, bits 8 and 9 move one entry at a time, with the wrapping done
            // here rather than through FUN_0203E378. Moving above row 0 goes to row 5 of the
            // previous page, or from page 0 to the last valid row of the last page. Moving past
            // the last valid row goes to row 0 of the next page, or after the last page to row 0
            // of page 0.
            ctx.R0 = 34771354u;
            ctx.R1 = 3u;
            // The buttons are read again here rather than reused from above, so a single pass can
            // both flip the toggle and move the cursor.
            ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R1 = ctx.R1 << 8;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint R1_132 = ctx.R1 >> 16;
            ctx.Z = R1_132 == 0u;
            ctx.R1 = R1_132;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825438u, true);
                goto L93;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825216u, 6, true);
            // The step is +1, or -1 with bit 9. Unlike the list loop, no other button bits are
            // checked here.
            ctx.R5 = 1u;
            ctx.R1 = ctx.R5 << 9;
            // Bit 9 alone chooses the step, as in the list loop.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint R0_159 = ctx.R0 >> 16;
            ctx.Z = R0_159 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = R0_159;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825256u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825248u, 4, true);
                uint R5_32 = ctx.R5;
                uint R1_135 = 2u;
                uint R2_75 = R5_32 - R1_135;
                ctx.C = R5_32 >= R1_135;
                ctx.V = ((R5_32 ^ R1_135) & (R5_32 ^ R2_75)) >> 31 != 0;
                // R5 = 1 - 2 = -1.
                ctx.R5 = R2_75;
                ctx.R1 = 8u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825528u);
                ctx.R0 = 35256584u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825260u, true);
                goto L81;
            }
            // L80: the +1 path.
            L80:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825248u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825532u);
            ctx.R0 = 35256576u;
            ctx.R1 = 8u;
            L81:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825248u, 9, true);
            // Writes 8 to the halfword of the chosen direction.
            NTRModern.ARM9.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R0);
            // FUN_020CCAA0 gets 43, the same value the list view's move uses.
            ctx.R0 = 43u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R3_67 = 16u;
            ctx.N = (int)R3_67 < 0;
            ctx.Z = R3_67 == 0u;
            ctx.R3 = R3_67;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33825279u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825278u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825278u)) return;
            L82:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825248u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825280u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R0 = 35276832u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // Adds the step to the row. The result is stored before its sign is tested.
            uint R0_162 = ctx.R0 + ctx.R5;
            ctx.N = (int)R0_162 < 0;
            ctx.R1 = R0_162;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R0 = 35276832u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825346u, true);
                goto L86;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825280u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            // R2 = the array, used by the rebuild calls on both page paths below.
            ctx.R2 = ctx.R13 + 600u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            uint R0_163 = ctx.R0;
            uint R1_137 = 1u;
            // Page - 1 is stored at once. A negative value is replaced below by the last page.
            uint R0_165 = R0_163 - R1_137;
            ctx.N = (int)R0_165 < 0;
            ctx.C = R0_163 >= R1_137;
            ctx.V = ((R0_163 ^ R1_137) & (R0_163 ^ R0_165)) >> 31 != 0;
            ctx.R3 = R0_165;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R3);
            if (!ctx.N)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825330u, true);
                goto L84;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825280u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825312u, 5, true);
            // R1 = the last page, which becomes the current page.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R3 = 34809040u;
            // The page went below 0: it wraps to the last page, and the row is set to that page's
            // highest valid row, which the rebuild returns.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            // R3 = the page just stored, which is the last page.
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 16u);
            uint R1_140 = 33u;
            ctx.N = (int)R1_140 < 0;
            ctx.Z = R1_140 == 0u;
            ctx.R1 = R1_140;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33825323u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825322u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825322u)) return;
            L83:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825312u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R1 = 35276832u;
            // The rebuild result becomes both the new limit at SP+56 and the new row, so the
            // cursor sits on the last valid row.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825398u, true);
            goto L90;
            // L84: R2 still holds the array and R3 the page - 1 computed above, so only R0, R1 and
            // the stack word are set.
            L84:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825312u, 5, true);
            // A previous page exists: the rows are rebuilt for it, and the row is set to 5.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            uint R1_142 = 33u;
            ctx.N = (int)R1_142 < 0;
            ctx.Z = R1_142 == 0u;
            ctx.R1 = R1_142;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33825341u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825340u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825340u)) return;
            L85:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825312u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825344u, 1, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            // Row 5 goes to L89, which stores it.
            ctx.R1 = 5u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825394u, true);
            goto L89;
            // L86: the row stayed non-negative, so it is compared with the highest valid row.
            L86:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825344u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 56u);
            uint R1_144 = ctx.R1;
            uint R0_166 = ctx.R0;
            uint R0_168 = R1_144 - R0_166;
            ctx.N = (int)R0_168 < 0;
            ctx.Z = R0_168 == 0u;
            ctx.C = R1_144 >= R0_166;
            ctx.V = ((R1_144 ^ R0_166) & (R1_144 ^ R0_168)) >> 31 != 0;
            // Rows up to SP+56 keep the page unchanged.
            if (ctx.Z || ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825398u, true);
                goto L90;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825344u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            // Moves to the next page, or to page 0 when the next page would pass the last page
            // index.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R1 = ctx.R0 + 1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            // The next page is stored before its range is checked.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20u);
            uint R1_146 = ctx.R1;
            uint R0_169 = ctx.R0;
            uint R0_171 = R1_146 - R0_169;
            ctx.N = (int)R0_171 < 0;
            ctx.Z = R0_171 == 0u;
            ctx.C = R1_146 >= R0_169;
            ctx.V = ((R1_146 ^ R0_169) & (R1_146 ^ R0_171)) >> 31 != 0;
            if (ctx.Z || ctx.N != ctx.V) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825374u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825344u, 3, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
                ctx.R0 = 34809040u;
                ctx.R1 = 0u;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + 16u, ctx.R1);
            }
            // L87 rebuilds for the page now stored, whether it was incremented or wrapped to 0.
            L87:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825344u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825376u, 7, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R3 = 34809040u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 16u);
            uint R1_148 = 33u;
            ctx.N = (int)R1_148 < 0;
            ctx.Z = R1_148 == 0u;
            ctx.R1 = R1_148;
            ctx.R2 = ctx.R13 + 600u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33825391u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825390u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825390u)) return;
            L88:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825376u, 2, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            // Row 0 for the new page; L89 stores it.
            ctx.R1 = 0u;
            // L89 stores R1 as the row: 5 from the previous-page path, 0 from the next-page path.
            L89:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825376u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R0 = 35276832u;
            NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R1);
            L90:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825376u, 5, true);
            // Calls FUN_02024700(3, 8, 0), then passes the new entry's slot to FUN_0203D918 before
            // the detail view is rebuilt at L46.
            ctx.R0 = 3u;
            // FUN_02024700 gets 3, 8 and 0.
            ctx.R1 = 8u;
            uint R2_78 = 0u;
            ctx.N = (int)R2_78 < 0;
            ctx.Z = R2_78 == 0u;
            ctx.R2 = R2_78;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 33825409u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825408u);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825408u)) return;
            L91:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825408u, 14, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825496u);
            ctx.R0 = 35276832u;
            // index = row + page*6 of the entry now under the cursor.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R0 = 34809040u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            ctx.R0 = 6u;
            uint R1_153 = ctx.R1 * ctx.R0;
            ctx.R0 = R1_153;
            uint R2_81 = ctx.R2;
            uint R0_176 = ctx.R0;
            uint R0_178 = R2_81 + R0_176;
            ctx.V = ((R2_81 ^ R0_178) & (R0_176 ^ R0_178)) >> 31 != 0;
            ctx.R0 = R0_178;
            uint R0_179 = ctx.R0 << 2;
            ctx.C = (ctx.R0 & 0x40000000u) != 0;
            ctx.R1 = R0_179;
            ctx.R0 = ctx.R13 + 600u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            uint R0_180 = 16u;
            ctx.N = (int)R0_180 < 0;
            ctx.Z = R0_180 == 0u;
            ctx.R0 = R0_180;
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806616u, true);
            ctx.R14 = 33825437u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825436u);
            Funcs.FUN_0203D918(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825436u)) return;
            L92:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825408u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824654u, true);
            // Restarts the view at L46 for the new entry. SP+20 is reset there, so the toggle is
            // off again.
            goto L46;
            L93:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825408u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825440u, 4, true);
            // Bit 1 closes the detail view. In any other state, polling continues through L55.
            ctx.R1 = 2u;
            // R0 still holds the halfword read at L79.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.R0 = ctx.R0 << 16;
            uint R0_181 = ctx.R0 >> 16;
            ctx.N = (int)R0_181 < 0;
            ctx.Z = R0_181 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = R0_181;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825466u, true);
                goto L95;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825440u, 8, true);
            // R5 = 0 is the stack word for this call and later the R2 argument of FUN_02024700.
            ctx.R5 = 0u;
            // FUN_020CCAA0 gets 40 when the view closes.
            ctx.R0 = 40u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R3_73 = 16u;
            ctx.N = (int)R3_73 < 0;
            ctx.Z = R3_73 == 0u;
            ctx.R3 = R3_73;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R5);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
            ctx.R14 = 33825465u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825464u);
            Funcs.FUN_020CCAA0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825464u)) return;
            L94:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825440u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825472u, true);
            // Skips L95 and goes on to the closing code.
            goto L97;
            // L95: no bit 1 in this pass, so FUN_020249A8 runs once and control returns to L55.
            L95:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825440u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33825471u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825470u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825470u)) return;
            L96:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825440u, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824780u, true);
            goto L55;
            L97:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825472u, 4, true);
            // On closing, FUN_02024700 here and FUN_02024758 later both use (6, 3) when the toggle
            // is on and (6, 1) when it is off. R2 = 0 comes from R5.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825500u);
            ctx.R6 = 34809040u;
            uint R0_183 = ctx.R0;
            ctx.Z = R0_183 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825536u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825472u, 3, true);
                ctx.R0 = 6u;
                ctx.R1 = 3u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825540u, true);
                goto L99;
            }
            L98:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825536u, 2, true);
            ctx.R0 = 6u;
            ctx.R1 = 1u;
            // L99: R0 and R1 are set by either branch, and R2 comes from R5.
            L99:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825536u, 3, true);
            uint R0_186 = ctx.R5;
            uint R1_161 = 0u;
            uint R0_188 = R0_186 + R1_161;
            ctx.N = (int)R0_188 < 0;
            ctx.Z = R0_188 == 0u;
            ctx.C = R0_188 < R0_186;
            ctx.V = ((R0_186 ^ R0_188) & (R1_161 ^ R0_188)) >> 31 != 0;
            ctx.R2 = R0_188;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703680u, true);
            ctx.R14 = 33825547u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825546u);
            Funcs.FUN_02024700(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825546u)) return;
            L100:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825536u, 8, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825932u);
            ctx.R0 = 35250668u;
            // 33<<4 = 528. FUN_0206A638 gets base+528 with 0. The six rows at base+480 are then
            // set up again with FUN_0206BF14(base+480, 1, 112), which replaces SP+52, and refilled
            // for the current page.
            ctx.R5 = 33u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R5 = ctx.R5 << 4;
            uint R0_189 = ctx.R0;
            uint R1_163 = ctx.R5;
            uint R1_165 = R0_189 + R1_163;
            ctx.C = R1_165 < R0_189;
            ctx.V = ((R0_189 ^ R1_165) & (R1_163 ^ R1_165)) >> 31 != 0;
            ctx.R0 = R1_165;
            uint R0_190 = 0u;
            ctx.N = (int)R0_190 < 0;
            ctx.Z = R0_190 == 0u;
            ctx.R1 = R0_190;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33825563u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825562u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825562u)) return;
            L101:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825536u, 3, true);
            // FUN_0205E780 gets 1 here, where opening used 2.
            uint R0_191 = 1u;
            ctx.N = (int)R0_191 < 0;
            ctx.Z = R0_191 == 0u;
            ctx.R0 = R0_191;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33941376u, true);
            ctx.R14 = 33825569u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825568u);
            Funcs.FUN_0205E780(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825568u)) return;
            L102:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825568u, 9, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825932u);
            ctx.R0 = 35250668u;
            ctx.R2 = 112u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            // R0 = 528 - 48 = 480, giving base+480.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 - 48u;
            uint R1_166 = ctx.R1;
            uint R0_192 = ctx.R0;
            uint R0_194 = R1_166 + R0_192;
            ctx.C = R0_194 < R1_166;
            ctx.V = ((R1_166 ^ R0_194) & (R0_192 ^ R0_194)) >> 31 != 0;
            ctx.R0 = R0_194;
            uint R1_167 = 1u;
            ctx.N = (int)R1_167 < 0;
            ctx.Z = R1_167 == 0u;
            ctx.R1 = R1_167;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33996564u, true);
            ctx.R14 = 33825587u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825586u);
            Funcs.FUN_0206BF14(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825586u)) return;
            L103:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825568u, 7, true);
            // R3 = the current page from the state block; the rows are filled for that page.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R4);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            uint R1_170 = 33u;
            ctx.N = (int)R1_170 < 0;
            ctx.Z = R1_170 == 0u;
            ctx.R1 = R1_170;
            ctx.R2 = ctx.R13 + 600u;
            // SP+52 is replaced with the new FUN_0206BF14 result before the fill, so the list loop
            // and the exit use the new block.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52u, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33823424u, true);
            ctx.R14 = 33825601u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825600u);
            Funcs.FUN_02041AC0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825600u)) return;
            L104:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825600u, 13, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825932u);
            ctx.R2 = 35250668u;
            // SP+56 and 35276904 are refreshed, as after every fill.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56u, ctx.R0);
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 - 48u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825936u);
            ctx.R1 = 35276904u;
            ctx.R0 = ctx.R0 + 100u;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 20u);
            uint R3_88 = ctx.R3;
            uint R2_82 = ctx.R2;
            uint R2_84 = R3_88 + R2_82;
            ctx.N = (int)R2_84 < 0;
            ctx.Z = R2_84 == 0u;
            ctx.C = R2_84 < R3_88;
            ctx.V = ((R3_88 ^ R2_84) & (R2_82 ^ R2_84)) >> 31 != 0;
            // FUN_0203E3C8 gets the page, the last page and base+480, as it does in the list loop.
            ctx.R2 = R2_84;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33809352u, true);
            ctx.R14 = 33825627u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825626u);
            Funcs.FUN_0203E3C8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825626u)) return;
            L105:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825600u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825632u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825932u);
            ctx.R0 = 35250668u;
            // R5 drops from 528 to 480 here, so FUN_0206A638 gets base+480 with 1, the same call
            // made before the list loop.
            ctx.R5 = ctx.R5 - 48u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R1 = 1u;
            uint R0_196 = ctx.R0;
            uint R1_172 = ctx.R5;
            uint R1_174 = R0_196 + R1_172;
            ctx.N = (int)R1_174 < 0;
            ctx.Z = R1_174 == 0u;
            ctx.C = R1_174 < R0_196;
            ctx.V = ((R0_196 ^ R1_174) & (R1_172 ^ R1_174)) >> 31 != 0;
            ctx.R0 = R1_174;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33990200u, true);
            ctx.R14 = 33825641u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825640u);
            Funcs.FUN_0206A638(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825640u)) return;
            L106:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825632u, 5, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825940u);
            // Sets 35250752 to 1 before FUN_02085FFC.
            ctx.R1 = 35250752u;
            uint R0_199 = 1u;
            ctx.N = (int)R0_199 < 0;
            ctx.Z = R0_199 == 0u;
            ctx.R0 = R0_199;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
            ctx.R14 = 33825651u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825650u);
            Funcs.FUN_02085FFC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825650u)) return;
            L107:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825632u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint R0_200 = ctx.R0;
            uint R1_175 = 0u;
            uint R0_202 = R0_200 - R1_175;
            ctx.N = (int)R0_202 < 0;
            ctx.Z = R0_202 == 0u;
            ctx.C = R0_200 >= R1_175;
            ctx.V = ((R0_200 ^ R1_175) & (R0_200 ^ R0_202)) >> 31 != 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825662u, true);
            else
            {
                // With the toggle on at closing, the slot's details are shown again.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825632u, 3, true);
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 48u);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33806616u, true);
                ctx.R14 = 33825663u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33825662u);
                Funcs.FUN_0203D918(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825662u)) return;
            }
            L108:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825632u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825664u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825944u);
            // When FUN_020624A8 returns 0, the block that fills the buffers at SP+222 and SP+100
            // is skipped.
            ctx.R0 = 3385332673u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33957032u, true);
            ctx.R14 = 33825669u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825668u);
            Funcs.FUN_020624A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825668u)) return;
            L109:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825664u, 2, true);
            uint R0_203 = ctx.R0;
            uint R1_177 = 0u;
            uint R0_205 = R0_203 + R1_177;
            ctx.N = (int)R0_205 < 0;
            ctx.Z = R0_205 == 0u;
            ctx.C = R0_205 < R0_203;
            ctx.V = ((R0_203 ^ R0_205) & (R1_177 ^ R0_205)) >> 31 != 0;
            // R5 keeps the result so it can be passed to FUN_0206F4FC after FUN_0205C15C returns.
            ctx.R5 = R0_205;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825756u, true);
                goto L117;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825664u, 6, true);
            // FUN_0205C15C gets 1, 0 and 0; the detail setup called it with 0, 0 and 0.
            ctx.R0 = 1u;
            ctx.R1 = 0u;
            ctx.R2 = 0u;
            uint R6_5 = 0u;
            ctx.N = (int)R6_5 < 0;
            ctx.Z = R6_5 == 0u;
            ctx.R6 = R6_5;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33931612u, true);
            ctx.R14 = 33825685u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825684u);
            Funcs.FUN_0205C15C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825684u)) return;
            L110:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825664u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825696u, 1, true);
            // Calls FUN_0206F4FC(result, SP+222, 61), then FUN_020258D4(0, SP+100, SP+222, 61)
            // with a zero stack word. R6 = 0 serves both as that stack word and as the byte
            // written to +34 below.
            ctx.R0 = ctx.R5;
            // SP+220 + 2 = SP+222. The space from +222 up to the records at +344 is 122 bytes, and
            // so is the space from +100 up to +222.
            ctx.R5 = ctx.R13 + 220u;
            ctx.R5 += 2u;
            uint R1_179 = ctx.R5;
            uint R1_180 = 0u;
            uint R1_181 = R1_179 + R1_180;
            ctx.C = R1_181 < R1_179;
            ctx.V = ((R1_179 ^ R1_181) & (R1_180 ^ R1_181)) >> 31 != 0;
            ctx.R1 = R1_181;
            uint R2_85 = 61u;
            ctx.N = (int)R2_85 < 0;
            ctx.Z = R2_85 == 0u;
            ctx.R2 = R2_85;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34010364u, true);
            ctx.R14 = 33825699u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825698u);
            Funcs.FUN_0206F4FC(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825698u)) return;
            L111:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825696u, 7, true);
            ctx.R0 = 0u;
            ctx.R1 = ctx.R13 + 100u;
            uint R2_88 = ctx.R5;
            uint R2_90 = 0u;
            uint R2_91 = R2_88 + R2_90;
            ctx.C = R2_91 < R2_88;
            ctx.V = ((R2_88 ^ R2_91) & (R2_90 ^ R2_91)) >> 31 != 0;
            ctx.R2 = R2_91;
            uint R3_97 = 61u;
            ctx.N = (int)R3_97 < 0;
            ctx.Z = R3_97 == 0u;
            ctx.R3 = R3_97;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 0u, ctx.R6);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708244u, true);
            ctx.R14 = 33825713u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825712u);
            Funcs.FUN_020258D4(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825712u)) return;
            L112:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825696u, 4, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825948u);
            // R5 = 34741492 is kept across the next calls, and its word +36 is read again after
            // each one.
            ctx.R5 = 34741492u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800472u, true);
            ctx.R14 = 33825721u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825720u);
            Funcs.FUN_0203C118(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825720u)) return;
            L113:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825696u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825728u, 5, true);
            // Byte +34 of the object at word 34741492+36 is set to 0 while FUN_0203C1A0(object+48,
            // SP+100), FUN_0203C1B8 and FUN_020249A8 run, and to 1 afterwards. The object address
            // is read again after FUN_0203C118.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R1 = ctx.R13 + 100u;
            ctx.R0 = ctx.R0 + 34u;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R6);
            // R6 = the object address. It is used for +48 and is also passed alone to
            // FUN_0203C1B8.
            ctx.R6 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R0 = ctx.R6;
            uint R0_208 = ctx.R0;
            uint R1_183 = 48u;
            uint R0_210 = R0_208 + R1_183;
            ctx.N = (int)R0_210 < 0;
            ctx.Z = R0_210 == 0u;
            ctx.C = R0_210 < R0_208;
            ctx.V = ((R0_208 ^ R0_210) & (R1_183 ^ R0_210)) >> 31 != 0;
            ctx.R0 = R0_210;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800608u, true);
            ctx.R14 = 33825739u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825738u);
            Funcs.FUN_0203C1A0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825738u)) return;
            L114:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825728u, 3, true);
            // R0 = the object, copied from R6 through an add of 0.
            uint R0_211 = ctx.R6;
            uint R1_186 = 0u;
            uint R0_213 = R0_211 + R1_186;
            ctx.N = (int)R0_213 < 0;
            ctx.Z = R0_213 == 0u;
            ctx.C = R0_213 < R0_211;
            ctx.V = ((R0_211 ^ R0_213) & (R1_186 ^ R0_213)) >> 31 != 0;
            ctx.R0 = R0_213;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33800632u, true);
            ctx.R14 = 33825745u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825744u);
            Funcs.FUN_0203C1B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825744u)) return;
            L115:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825728u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33825749u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825748u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825748u)) return;
            L116:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825728u, 4, true);
            // The object word is read once more before +34 is set to 1.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 36u);
            ctx.R0 = 1u;
            uint R1_187 = ctx.R1;
            uint R2_93 = 34u;
            uint R1_189 = R1_187 + R2_93;
            ctx.N = (int)R1_189 < 0;
            ctx.Z = R1_189 == 0u;
            ctx.C = R1_189 < R1_187;
            ctx.V = ((R1_187 ^ R1_189) & (R2_93 ^ R1_189)) >> 31 != 0;
            ctx.R1 = R1_189;
            NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R0);
            // L117 is also reached directly when FUN_020624A8 returned 0.
            L117:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825728u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
            ctx.R14 = 33825761u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825760u);
            Funcs.FUN_020249A8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825760u)) return;
            L118:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825760u, 3, true);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
            uint R0_214 = ctx.R0;
            uint R1_190 = 0u;
            uint R0_216 = R0_214 - R1_190;
            ctx.Z = R0_216 == 0u;
            ctx.C = R0_214 >= R1_190;
            ctx.V = ((R0_214 ^ R1_190) & (R0_214 ^ R0_216)) >> 31 != 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825772u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825760u, 3, true);
                ctx.R0 = 6u;
                uint R1_191 = 3u;
                ctx.N = (int)R1_191 < 0;
                ctx.Z = R1_191 == 0u;
                ctx.R1 = R1_191;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825776u, true);
                goto L120;
            }
            L119:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825760u, 2, true);
            ctx.R0 = 6u;
            uint R1_193 = 1u;
            ctx.N = (int)R1_193 < 0;
            ctx.Z = R1_193 == 0u;
            ctx.R1 = R1_193;
            L120:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825760u, 2, true);
            // FUN_02024758 receives the pair chosen above.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 33825781u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825780u);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825780u)) return;
            L121:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825760u, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825792u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825952u);
            // Exit test. The list loop ends only when bit 0 or bit 1 is set in this fresh read of
            // the buttons; otherwise it resumes at L21. R2 keeps the halfword for the return-value
            // choice below.
            ctx.R0 = 34771354u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825956u);
            // R1 is loaded with the row address now and used at L122.
            ctx.R1 = 35276832u;
            ctx.R2 = LibRecomp.ARM9.Loads.Halfword(ctx.R0);
            ctx.R0 = 3u;
            ctx.R0 = ctx.R0 & ctx.R2;
            ctx.R0 = ctx.R0 << 16;
            uint R0_218 = ctx.R0 >> 16;
            ctx.N = (int)R0_218 < 0;
            ctx.Z = R0_218 == 0u;
            ctx.C = (ctx.R0 & 0x8000u) != 0;
            ctx.R0 = R0_218;
            // Either bit ends the loop.
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825798u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825792u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33824144u, true);
                goto L21;
            }
            L122:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825792u, 13, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825824u, 6, true);
            // Return value for row r on page p. It starts as the signed slot byte +16 of array[r +
            // p*6]. It becomes -1 (48 - 49) when word +16 of row r in the SP+52 rows is non-zero,
            // 99 when the entry is the extra one (+17 = 1), and -1 (2 - 3) when bit 1 was set.
            // Later tests win, so a bit-1 press always yields -1. R4 carries the value across the
            // calls below, which relies on callees preserving R4.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 0u);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(33825960u);
            ctx.R1 = 34809040u;
            // R5 keeps r for the 48-byte row offset.
            ctx.R5 = ctx.R0;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 16u);
            ctx.R1 = 6u;
            uint R1_195 = ctx.R3 * ctx.R1;
            ctx.R1 = R1_195;
            ctx.R1 = ctx.R0 + ctx.R1;
            ctx.R3 = ctx.R1 << 2;
            ctx.R1 = ctx.R13 + 600u;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R3);
            ctx.R3 = 16u;
            // R4 now holds the return candidate; the entry count it held before is not needed
            // after this point.
            ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R3);
            ctx.R3 = 48u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 52u);
            uint R0_220 = ctx.R3 * ctx.R5;
            ctx.R5 = R0_220;
            ctx.R0 = ctx.R0 + ctx.R5;
            // Word +16 of row r in the row block.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 16u);
            uint R0_221 = ctx.R0;
            ctx.Z = R0_221 == 0u;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825840u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825824u, 2, true);
                // 48 - 49 = -1.
                ctx.R4 = ctx.R3;
                ctx.R4 = ctx.R4 - 49u;
            }
            L123:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825824u, 4, true);
            ctx.R0 = 17u;
            // R1 still points at entry r + p*6.
            ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
            uint R0_224 = ctx.R0 - 1u;
            ctx.Z = R0_224 == 0u;
            if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825850u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825824u, 1, true);
                // The extra entry returns 99.
                ctx.R4 = 99u;
            }
            L124:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825824u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 3, true);
            ctx.R0 = 2u;
            // R2 holds the halfword from the exit test, so bit 1 is checked in that same read.
            uint R1_197 = ctx.R2;
            uint R1_198 = 0u;
            uint R1_199 = R1_197 + R1_198;
            ctx.V = ((R1_197 ^ R1_199) & (R1_198 ^ R1_199)) >> 31 != 0;
            ctx.R1 = R1_199;
            ctx.R1 = ctx.R1 & ctx.R0;
            ctx.R1 = ctx.R1 << 16;
            uint R1_200 = ctx.R1 >> 16;
            ctx.N = (int)R1_200 < 0;
            ctx.Z = R1_200 == 0u;
            ctx.C = (ctx.R1 & 0x8000u) != 0;
            ctx.R1 = R1_200;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825864u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 1, true);
                uint R0_225 = ctx.R0;
                uint R1_203 = 3u;
                uint R0_228 = R0_225 - R1_203;
                ctx.N = (int)R0_228 < 0;
                ctx.Z = R0_228 == 0u;
                ctx.C = R0_225 >= R1_203;
                ctx.V = ((R0_225 ^ R1_203) & (R0_225 ^ R0_228)) >> 31 != 0;
                // 2 - 3 = -1, so a bit-1 press returns -1 over every earlier choice.
                ctx.R4 = R0_228;
            }
            L125:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048440u, true);
            ctx.R14 = 33825869u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825868u);
            Funcs.FUN_020789B8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825868u)) return;
            L126:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 5, true);
            // Calls FUN_0203E43C(1, -1).
            ctx.R5 = 1u;
            ctx.R0 = 1u;
            uint R5_40 = ctx.R5;
            uint R1_204 = 2u;
            uint R1_206 = R5_40 - R1_204;
            ctx.N = (int)R1_206 < 0;
            ctx.Z = R1_206 == 0u;
            ctx.C = R5_40 >= R1_204;
            ctx.V = ((R5_40 ^ R1_204) & (R5_40 ^ R1_206)) >> 31 != 0;
            ctx.R1 = R1_206;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33809468u, true);
            ctx.R14 = 33825879u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825878u);
            Funcs.FUN_0203E43C(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825878u)) return;
            L127:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 3, true);
            // With R1 == 0, the next two calls are skipped.
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
            uint R0_229 = ctx.R0;
            ctx.Z = R0_229 == 0u;
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825900u, true);
                goto L129;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825856u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 2, true);
            // FUN_0205ED48 gets 1 (from R5) and 0.
            uint R0_230 = ctx.R5;
            uint R1_207 = 0u;
            uint R0_232 = R0_230 + R1_207;
            ctx.C = R0_232 < R0_230;
            ctx.V = ((R0_230 ^ R0_232) & (R1_207 ^ R0_232)) >> 31 != 0;
            ctx.R0 = R0_232;
            uint R1_208 = 0u;
            ctx.N = (int)R1_208 < 0;
            ctx.Z = R1_208 == 0u;
            ctx.R1 = R1_208;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942856u, true);
            ctx.R14 = 33825893u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825892u);
            Funcs.FUN_0205ED48(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825892u)) return;
            L128:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 4, true);
            // FUN_02024758 gets 4 and 2.
            ctx.R0 = 4u;
            uint R0_233 = 2u;
            ctx.N = (int)R0_233 < 0;
            ctx.Z = R0_233 == 0u;
            ctx.R1 = R0_233;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33703768u, true);
            ctx.R14 = 33825901u;
            LibRecomp.ARM9.Recomp.PushActiveCall(33825900u);
            Funcs.FUN_02024758(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825900u)) return;
            L129:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 1, true);
            // Passes each non-zero word among array indices 0..32 to FUN_02026CE8.
            ctx.R5 = 0u;
            L130:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33825902u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33825902u);
            // Index times 4. All 33 words are visited, including the extra entry's word.
            ctx.R1 = ctx.R5 << 2;
            ctx.R0 = ctx.R13 + 600u;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
            uint R0_234 = ctx.R0;
            uint R1_209 = 0u;
            uint R0_236 = R0_234 - R1_209;
            ctx.N = (int)R0_236 < 0;
            ctx.Z = R0_236 == 0u;
            ctx.C = R0_234 >= R1_209;
            ctx.V = ((R0_234 ^ R1_209) & (R0_234 ^ R0_236)) >> 31 != 0;
            if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825916u, true);
            else
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 33825917u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33825916u);
                // R0 = the non-zero word, the only argument set for FUN_02026CE8.
                Funcs.FUN_02026CE8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33825916u)) return;
            }
            L131:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(33825888u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33825920u, 1, true);
            // Loops while index+1 < 33.
            ctx.R5 += 1u;
            uint R0_238 = ctx.R5;
            uint R1_211 = 33u;
            uint R0_240 = R0_238 - R1_211;
            ctx.N = (int)R0_240 < 0;
            ctx.V = ((R0_238 ^ R1_211) & (R0_238 ^ R0_240)) >> 31 != 0;
            if (ctx.N != ctx.V)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33825902u, true);
                goto L130;
            }
            // Moves the return value to R0, drops the 732-byte frame, then reloads R4–R7 and the
            // return address from the 20-byte block.
            NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(33825920u, 4, true);
            uint R4_27 = ctx.R4;
            uint R0_242 = 0u;
            uint R0_243 = R4_27 + R0_242;
            ctx.N = (int)R0_243 < 0;
            ctx.Z = R0_243 == 0u;
            ctx.C = R0_243 < R4_27;
            ctx.V = ((R4_27 ^ R0_243) & (R0_242 ^ R0_243)) >> 31 != 0;
            // R0 = R4 through an add of 0, which sets N and Z from the return value; for -1, N is
            // set.
            ctx.R0 = R0_243;
            ctx.R13 = ctx.R13 + 508u;
            // Uses the same two steps as the reservation, 508 and then 224, which brings SP back
            // to the base of the 20-byte block.
            ctx.R13 = ctx.R13 + 224u;
            uint R13_12 = ctx.R13;
            uint R9_4 = R13_12;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(R9_4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(R9_4 + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(R9_4 + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(R9_4 + 12u);
            // The fifth word, the pushed LR, is taken as the new PC.
            uint R15_5 = NTRModern.ARM9.Memory.Read32(R9_4 + 16u);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(R9_4, 5, false);
            ctx.R13 = R13_12 + 20u;
            // The jump is charged using the popped address and whether its Thumb bit is set.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(R15_5, (R15_5 & 1u) != 0);
            // A popped address equal to the entry link address is an ordinary return. Any other
            // address is looked up among this routine's branch targets. The nested comparisons
            // form a binary search over sorted addresses, so a new target has to go into the
            // branch whose range holds it, or the search will miss it.
            if ((R15_5 & ~1u) == R14) goto L132;
            // Only the address with bit 0 cleared is searched, so a Thumb and an ARM address that
            // are otherwise equal reach the same label.
            uint R15_6 = R15_5 & ~1u;
            // For example, 33824144 goes through <= 33824904, <= 33824324, > 33823996, <= 33824144
            // and > 33824120 and reaches L21. Addresses that are only call-return sites, such as
            // 33823802, are not listed here.
            if (R15_6 <= 33824904u)
            {
                if (R15_6 <= 33824324u)
                {
                    if (R15_6 <= 33823996u)
                    {
                        if (R15_6 <= 33823888u)
                        {
                            if (R15_6 <= 33823820u)
                            {
                                // Each leaf switch holds two or three neighbouring targets. An
                                // address that reaches a leaf but matches no case falls out of all
                                // the nested blocks to the range check below.
                                switch (R15_6)
                                {
                                    case 33823808: goto L1;
                                    case 33823820: goto L2;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33823886: goto L3;
                                    case 33823888: goto L4;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33823942u)
                            {
                                switch (R15_6)
                                {
                                    case 33823900: goto L5;
                                    case 33823942: goto L7;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33823974: goto L9;
                                    case 33823996: goto L11;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (R15_6 <= 33824144u)
                        {
                            if (R15_6 <= 33824120u)
                            {
                                switch (R15_6)
                                {
                                    case 33824016: goto L13;
                                    case 33824120: goto L17;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824134: goto L19;
                                    case 33824144: goto L21;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33824228u)
                            {
                                switch (R15_6)
                                {
                                    case 33824224: goto L25;
                                    case 33824228: goto L26;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824302: goto L30;
                                    case 33824324: goto L32;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (R15_6 <= 33824578u)
                    {
                        if (R15_6 <= 33824390u)
                        {
                            if (R15_6 <= 33824330u)
                            {
                                switch (R15_6)
                                {
                                    case 33824326: goto L33;
                                    case 33824330: goto L34;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824384: goto L36;
                                    case 33824390: goto L37;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33824548u)
                            {
                                switch (R15_6)
                                {
                                    case 33824472: goto L39;
                                    case 33824548: goto L40;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824576: goto L41;
                                    case 33824578: goto L42;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (R15_6 <= 33824838u)
                        {
                            if (R15_6 <= 33824780u)
                            {
                                switch (R15_6)
                                {
                                    case 33824654: goto L46;
                                    case 33824780: goto L55;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824800: goto L57;
                                    case 33824838: goto L60;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33824850u)
                            {
                                switch (R15_6)
                                {
                                    case 33824840: goto L61;
                                    case 33824850: goto L62;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33824860: goto L64;
                                    case 33824892: goto L65;
                                    case 33824904: goto L66;
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if (R15_6 <= 33825398u)
                {
                    if (R15_6 <= 33825212u)
                    {
                        if (R15_6 <= 33825062u)
                        {
                            if (R15_6 <= 33825018u)
                            {
                                switch (R15_6)
                                {
                                    case 33824972: goto L67;
                                    case 33825018: goto L68;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825022: goto L69;
                                    case 33825062: goto L72;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33825162u)
                            {
                                switch (R15_6)
                                {
                                    case 33825148: goto L74;
                                    case 33825162: goto L75;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825206: goto L77;
                                    case 33825212: goto L78;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (R15_6 <= 33825330u)
                        {
                            if (R15_6 <= 33825256u)
                            {
                                switch (R15_6)
                                {
                                    case 33825220: goto L79;
                                    case 33825256: goto L80;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825260: goto L81;
                                    case 33825330: goto L84;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33825374u)
                            {
                                switch (R15_6)
                                {
                                    case 33825346: goto L86;
                                    case 33825374: goto L87;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825394: goto L89;
                                    case 33825398: goto L90;
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (R15_6 <= 33825772u)
                    {
                        if (R15_6 <= 33825536u)
                        {
                            if (R15_6 <= 33825466u)
                            {
                                switch (R15_6)
                                {
                                    case 33825438: goto L93;
                                    case 33825466: goto L95;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825472: goto L97;
                                    case 33825536: goto L98;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33825662u)
                            {
                                switch (R15_6)
                                {
                                    case 33825540: goto L99;
                                    case 33825662: goto L108;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825756: goto L117;
                                    case 33825772: goto L119;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (R15_6 <= 33825840u)
                        {
                            if (R15_6 <= 33825780u)
                            {
                                switch (R15_6)
                                {
                                    case 33825776: goto L120;
                                    case 33825780: goto L121;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825798: goto L122;
                                    case 33825840: goto L123;
                                }
                            }
                        }
                        else
                        {
                            if (R15_6 <= 33825864u)
                            {
                                switch (R15_6)
                                {
                                    case 33825850: goto L124;
                                    case 33825864: goto L125;
                                }
                            }
                            else
                            {
                                switch (R15_6)
                                {
                                    case 33825900: goto L129;
                                    case 33825902: goto L130;
                                    case 33825916: goto L131;
                                }
                            }
                        }
                    }
                }
            }
            // An address in 33823770..33825963 (2194 bytes from 33823770) that matched no label
            // cannot be continued inside this routine, so JumpError is raised. Any address outside
            // that span leaves through IndirectJump and TailJump.
            if ((R15_5 & ~1u) - 33823770u < 2194u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02041C18", 33825928u, R15_5);
            // ctx.R14 is captured before IndirectJump runs and is handed to TailJump together with
            // the entry link address.
            uint t = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, R15_5);
            // When TailJump returns, control falls through to L132, so the CPSR update runs on
            // this path as well.
            LibRecomp.ARM9.Recomp.TailJump(ctx, t, R14);
            // Sets the Thumb state bit, CPSR bit 5, from bit 0 of the popped return address and
            // leaves the other CPSR bits as they are.
            L132:
            ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | (R15_5 & 1u) << 5, 255);
        }
    }
}
