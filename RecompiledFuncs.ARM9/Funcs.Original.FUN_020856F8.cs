/*
 * Runs one guest ARM9 routine on the emulated state in ctx, charging fetch, literal-read and
 * branch cycles to the scheduler. After two FUN_0203C8C0 calls on stack buffers with R4, a byte at
 * stack offset 138 chooses between direct FUN_02075C14 calls and two passes over a four-entry
 * table of signed slot indices. When no slot yields a result and the third argument was 1, a
 * state-machine loop keyed by the word at 35276784+60 runs until a stack flag clears. The word at
 * stack offset 32, preset to -1, is returned in R0. Every call site has a resume label reachable
 * from the goto table at the top.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
  public static partial class Original {
    /// <summary>
    /// Takes guest arguments in R0, R1 and R2, with the caller's return address in R14, and returns
    /// the word at stack offset 32 in R0. R3-R7 are pushed in the prologue and popped in the
    /// epilogue, so the caller gets them back unchanged. R1, R2 and the flags hold whatever the
    /// last step left in them.
    /// </summary>
    public static void FUN_020856F8(LibRecomp.RecompContext ctx) {
      // Reports entry at this routine's guest address. In hexadecimal that address is the suffix
      // of the method name.
      LibRecomp.ARM9.Recomp.NoteEntry(34100984u);
      // This is the caller's return address with bit 0, the Thumb marker, cleared. The epilogue
      // compares the popped return address against it to recognise an ordinary return. It must be
      // captured here, before the first call overwrites R14.
      uint pc = ctx.R14 & 0xFFFFFFFEu;
      // When a resume is pending, each TakePendingResume probe names the address of one call site
      // below. On a match it jumps to the label just after that call instead of running the
      // prologue; for example 34101004 is the first FUN_0203C8C0 call, and L0 follows it. If no
      // probe matches, execution falls through to the prologue. Skipping ahead is consistent only
      // because every value that lives across a call is kept in ctx registers or guest memory,
      // never in C# locals.
      if (LibRecomp.ARM9.Recomp.HasPendingResume) {
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101004u)) goto L0;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101020u)) goto L1;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101026u)) goto L2;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101034u)) goto L3;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101044u)) goto L4;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101054u)) goto L5;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101096u)) goto L6;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101100u)) goto L7;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101102u)) goto L8;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101112u)) goto L9;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101118u)) goto L10;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101120u)) goto L11;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101130u)) goto L12;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101138u)) goto L13;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101148u)) goto L14;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101156u)) goto L15;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101166u)) goto L16;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101174u)) goto L17;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101178u)) goto L18;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101184u)) goto L19;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101192u)) goto L20;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101210u)) goto L21;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101226u)) goto L22;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101230u)) goto L23;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101266u)) goto L24;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101294u)) goto L25;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101296u)) goto L26;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101318u)) goto L27;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101320u)) goto L28;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101328u)) goto L29;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101338u)) goto L30;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101346u)) goto L31;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101366u)) goto L32;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101370u)) goto L33;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101378u)) goto L34;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101390u)) goto L35;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101394u)) goto L36;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101428u)) goto L37;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101436u)) goto L38;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101440u)) goto L39;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101444u)) goto L40;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101450u)) goto L41;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101466u)) goto L42;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101478u)) goto L43;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101488u)) goto L44;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101500u)) goto L45;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101522u)) goto L46;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101526u)) goto L47;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101578u)) goto L48;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101620u)) goto L49;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101626u)) goto L50;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101634u)) goto L51;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101642u)) goto L52;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101670u)) goto L53;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101680u)) goto L54;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101692u)) goto L55;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101708u)) goto L56;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101712u)) goto L57;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101716u)) goto L58;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101720u)) goto L59;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101722u)) goto L60;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101726u)) goto L61;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101732u)) goto L62;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101734u)) goto L63;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101748u)) goto L64;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101758u)) goto L65;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101760u)) goto L66;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101764u)) goto L67;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101768u)) goto L68;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101778u)) goto L69;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101784u)) goto L70;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101788u)) goto L71;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101792u)) goto L72;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101800u)) goto L73;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101804u)) goto L74;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101812u)) goto L75;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101814u)) goto L76;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101818u)) goto L77;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101820u)) goto L78;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101822u)) goto L79;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101826u)) goto L80;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101832u)) goto L81;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101838u)) goto L82;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101884u)) goto L83;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101936u)) goto L84;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101944u)) goto L85;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101960u)) goto L86;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101972u)) goto L87;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101976u)) goto L88;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34101998u)) goto L89;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102002u)) goto L90;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102006u)) goto L91;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102010u)) goto L92;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102012u)) goto L93;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102014u)) goto L94;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102036u)) goto L95;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102038u)) goto L96;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102046u)) goto L97;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102056u)) goto L98;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102064u)) goto L99;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102084u)) goto L100;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102088u)) goto L101;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102096u)) goto L102;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102108u)) goto L103;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102112u)) goto L104;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102146u)) goto L105;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102154u)) goto L106;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102158u)) goto L107;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102162u)) goto L108;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102168u)) goto L109;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102184u)) goto L110;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102196u)) goto L111;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102206u)) goto L112;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102218u)) goto L113;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102238u)) goto L114;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102242u)) goto L115;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102300u)) goto L116;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102336u)) goto L117;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102346u)) goto L118;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102350u)) goto L119;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102352u)) goto L120;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102364u)) goto L121;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102372u)) goto L122;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102378u)) goto L123;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102386u)) goto L124;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102398u)) goto L125;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102406u)) goto L126;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102434u)) goto L127;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102446u)) goto L128;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102462u)) goto L129;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102478u)) goto L130;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102482u)) goto L131;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102486u)) goto L132;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102490u)) goto L133;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102492u)) goto L134;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102496u)) goto L135;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102502u)) goto L136;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102504u)) goto L137;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102518u)) goto L138;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102528u)) goto L139;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102530u)) goto L140;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102534u)) goto L141;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102538u)) goto L142;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102548u)) goto L143;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102554u)) goto L144;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102558u)) goto L145;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102562u)) goto L146;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102570u)) goto L147;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102574u)) goto L148;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102582u)) goto L149;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102586u)) goto L150;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102590u)) goto L151;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102594u)) goto L152;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102626u)) goto L153;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102650u)) goto L154;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102666u)) goto L155;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102708u)) goto L156;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102722u)) goto L157;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102732u)) goto L158;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102734u)) goto L159;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102738u)) goto L160;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102746u)) goto L161;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102758u)) goto L162;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102764u)) goto L163;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102768u)) goto L164;
        if (LibRecomp.ARM9.Recomp.TakePendingResume(34102772u)) goto L165;
      }
      // Fetch costs are charged per 32-byte-aligned guest address together with a count. A block
      // whose instructions span two such regions gets two terms, as the prologue does here with
      // 34100960 and 34100992.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100960u, 4, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34100992u, 6, true);
      // NoteBlock marks the start of a guest block. If the scheduler's cycle counter has reached
      // NextEvent, pending events are handled here before any guest state changes. The same pair
      // appears at every block that a later branch jumps back to, so long-running loops still
      // service events.
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34100984u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34100984u);
      // sp96 is the incoming stack pointer. The six saved words go to sp96-24 through sp96-4,
      // lowest register at the lowest address, as a full-descending ARM push stores them. The
      // epilogue reads them back in the same order.
      uint sp96 = ctx.R13;
      uint sp72 = sp96 - 24u;
      NTRModern.ARM9.Memory.Write32(sp72, ctx.R3);
      NTRModern.ARM9.Memory.Write32(sp72 + 4u, ctx.R4);
      NTRModern.ARM9.Memory.Write32(sp72 + 8u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(sp72 + 12u, ctx.R6);
      NTRModern.ARM9.Memory.Write32(sp72 + 16u, ctx.R7);
      NTRModern.ARM9.Memory.Write32(sp72 + 20u, ctx.R14);
      // The SequentialSaving amount for six consecutive word stores starting at sp72 is subtracted
      // from the cycle count. The epilogue makes the matching adjustment for its six loads.
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(sp72, 6, true);
      // R13 first drops by the 24 pushed bytes and then by 152 for locals. The saved R3 therefore
      // sits at offset 152 from the new stack pointer and the saved return address at offset 172.
      ctx.R13 = sp96 - 24u;
      // Local layout used below: offset 0 carries a fifth call argument, 4 holds the saved R2, 8
      // through 28 hold loop bookkeeping, and 32 holds the return value. Offsets 36, 40, 44 and 48
      // are single-word pointer slots, and 52, 68, 84, 100, 120 and 136 are the starts of buffers
      // handed to callees.
      ctx.R13 = ctx.R13 - 152u;
      // R4 keeps the first argument and R6 the second across calls. Under the ARM procedure call
      // standard R4-R7 are callee-saved, which is why their values are relied on after each call
      // while R0-R3 are rebuilt.
      ctx.R4 = ctx.R0;
      // R5 points at the 16-byte buffer at stack offset 136. Its byte 2 (offset 138) later selects
      // the path and its byte 8 (offset 144) is tested at the end.
      ctx.R5 = ctx.R13 + 136u;
      ctx.R6 = ctx.R1;
      ctx.R0 = ctx.R5;
      // Adding 0 copies R4 into R1 and sets N and Z from the value, while C and V always come out
      // false. This is how a flag-setting register move is expressed, and the same four-line
      // pattern recurs throughout the routine.
      uint tmp8 = ctx.R4;
      uint op9 = 0u;
      uint tmp = tmp8 + op9;
      ctx.N = (int)tmp < 0;
      ctx.Z = (tmp) == 0;
      ctx.C = (tmp) < (tmp8);
      ctx.V = (int)((tmp8 ^ tmp) & (op9 ^ tmp)) < 0;
      ctx.R1 = tmp;
      // The third argument is parked at stack offset 4. After either slot pass it decides, by
      // being exactly 1, whether a state-machine loop may run.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2);
      // Each call first charges the branch to the callee's guest address. It then sets R14 to the
      // call site plus 1 and brackets the C# call with PushActiveCall/PopActiveCall, using the
      // same call-site address.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
      // Bit 0 of the stored return address marks Thumb state. The callee takes R14 & ~1 as its
      // normal-return address, as this routine does with pc.
      ctx.R14 = 34101005u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101004u);
      Funcs.FUN_0203C8C0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      // If the callee left the CPU unwinding, this routine returns at once unless TryResumeAt
      // accepts this call site. If it does accept it, execution continues at the label that
      // follows.
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101004u)) return;
      L0:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100992u, 8, true);
      // ~0 is 0xFFFFFFFF, that is -1, and it seeds the return slot at stack offset 32. Every later
      // test for "no result yet" compares that slot with -1.
      ctx.R0 = 0u;
      ctx.R0 = ~(ctx.R0);
      // R7 points at the buffer at stack offset 84, which the next two calls use. R7 is
      // callee-saved, so it still holds that address after FUN_0203C8C0 returns.
      ctx.R7 = ctx.R13 + 84u;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      ctx.R0 = ctx.R7;
      uint tmp25 = ctx.R4;
      uint op26 = 0u;
      uint tmp24 = tmp25 + op26;
      ctx.N = (int)tmp24 < 0;
      ctx.Z = (tmp24) == 0;
      ctx.C = (tmp24) < (tmp25);
      ctx.V = (int)((tmp25 ^ tmp24) & (op26 ^ tmp24)) < 0;
      ctx.R1 = tmp24;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
      ctx.R14 = 34101021u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101020u);
      Funcs.FUN_0203C8C0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101020u)) return;
      L1:;
      // The block after the call straddles the 32-byte boundary at 34101024, so its fetch charge
      // is split between two regions.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34100992u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 1, true);
      // The offset-84 buffer, held in R7, is passed alone to FUN_020750A0.
      uint tmp4 = ctx.R7;
      uint op5 = 0u;
      uint tmp3 = tmp4 + op5;
      ctx.N = (int)tmp3 < 0;
      ctx.Z = (tmp3) == 0;
      ctx.C = (tmp3) < (tmp4);
      ctx.V = (int)((tmp4 ^ tmp3) & (op5 ^ tmp3)) < 0;
      ctx.R0 = tmp3;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
      ctx.R14 = 34101027u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101026u);
      Funcs.FUN_020750A0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101026u)) return;
      L2:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 4, true);
      // FUN_020750A0's result moves into R1 and 10 goes into R0 for FUN_02025A28. The flag writes
      // are split because the move sets C and V while the constant load sets only N and Z.
      uint tmp28 = ctx.R0;
      uint op0 = 0u;
      uint tmp27 = tmp28 + op0;
      ctx.C = (tmp27) < (tmp28);
      ctx.V = (int)((tmp28 ^ tmp27) & (op0 ^ tmp27)) < 0;
      ctx.R1 = tmp27;
      uint tmp30 = 10u;
      ctx.N = (int)tmp30 < 0;
      ctx.Z = (tmp30) == 0;
      ctx.R0 = tmp30;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34101035u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101034u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101034u)) return;
      L3:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 5, true);
      // R7 is zeroed here. It stays 0 through the FUN_02075C14 cases, which pass it as their third
      // argument and as R0 of their closing FUN_0205CEA8 call.
      ctx.R0 = 25u;
      ctx.R1 = 0u;
      uint tmp55 = 0u;
      ctx.N = (int)tmp55 < 0;
      ctx.Z = (tmp55) == 0;
      ctx.R7 = tmp55;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381540u, true);
      ctx.R14 = 34101045u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101044u);
      Funcs.FUN_020C9EE4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101044u)) return;
      L4:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 2, true);
      uint tmp52 = ctx.R0;
      // A zero result from FUN_020C9EE4(25, 0) continues to the byte dispatch at L5. Any other
      // value calls FUN_0205CEA8(0, 333) through L91 and jumps straight to the epilogue, so the
      // routine returns -1.
      ctx.Z = (tmp52) == 0;
      // Taken and untaken branches are charged differently: the taken side adds JumpCycles for its
      // target, while the fall-through side adds fetch cycles for the instructions it goes on to
      // run.
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101054u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 3, true);
        uint tmp62 = ctx.R7;
        uint op63 = 0u;
        uint tmp61 = tmp62 + op63;
        ctx.N = (int)tmp61 < 0;
        ctx.Z = (tmp61) == 0;
        ctx.C = (tmp61) < (tmp62);
        ctx.V = (int)((tmp62 ^ tmp61) & (op63 ^ tmp61)) < 0;
        ctx.R0 = tmp61;
        // ReadWordCycles charges a literal word read from a code-area address. The constant that
        // read yields is written inline on the next line.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101844u);
        ctx.R1 = 333u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102006u, true);
        goto L91;
      }
      L5:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101024u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34101056u, 2, true);
      // Byte 2 of the offset-136 buffer selects the path. Values 0 to 9 go through the jump table
      // below, 27 goes to L17, and every other value ends at L79.
      ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 2u);
      uint tmp64 = ctx.R0;
      uint op65 = 9u;
      uint tmp60 = tmp64 - op65;
      ctx.N = (int)tmp60 < 0;
      ctx.Z = (tmp60) == 0;
      ctx.V = (int)((tmp64 ^ op65) & (tmp64 ^ tmp60)) < 0;
      // Signed greater-than test (Z clear and N equal to V): values above 9 go to L6.
      if (!ctx.Z && (ctx.N == (ctx.V))) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101096u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101056u, 2, true);
        uint tmp67 = ctx.R0;
        uint op68 = 0u;
        uint tmp66 = tmp67 - op68;
        ctx.N = (int)tmp66 < 0;
        ctx.Z = (tmp66) == 0;
        ctx.C = (tmp67) >= (op68);
        ctx.V = (int)((tmp67 ^ op68) & (tmp67 ^ tmp66)) < 0;
        // Signed less-than test (N differs from V) against 0 sends negative values to L7.
        if (ctx.N != (ctx.V)) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101100u, true);
          goto L7;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101056u, 6, true);
        uint tmp70 = ctx.R0;
        uint tmp69 = ctx.R0;
        uint tmp71 = tmp70 + tmp69;
        ctx.V = (int)((tmp70 ^ tmp71) & (tmp69 ^ tmp71)) < 0;
        ctx.R1 = tmp71;
        // Jump table: R1 = 2*R0 + 34101070, and the halfword at R1+6 is a signed offset from
        // 34101078. For R0 = 3 the halfword at 34101082 is read, and an offset of 24 would give
        // the target 34101102, which is L8. The ten entries start at 34101076.
        ctx.R1 = ctx.R1 + 34101070u;
        ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 6u);
        ctx.R1 = ctx.R1 << 16;
        // Shifting left 16 and then arithmetic-shifting right 16 sign-extends the halfword, so
        // offsets above 0x7FFF become negative and can reach code before the base.
        uint tmp7 = (uint)((int)(ctx.R1) >> 16);
        ctx.N = (int)tmp7 < 0;
        ctx.Z = (tmp7) == 0;
        ctx.C = ((ctx.R1 & 0x8000u) != 0u);
        ctx.R1 = tmp7;
        uint pc0 = 34101078u + ctx.R1;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc0, true);
        // Only these five targets are accepted, so the ten table entries must all be among them,
        // possibly repeated.
        switch (pc0 & 0xFFFFFFFEu) {
          case 34101102u: goto L8;
          case 34101120u: goto L11;
          case 34101138u: goto L13;
          case 34101156u: goto L15;
          case 34101822u: goto L79;
        }
        // Any other computed target raises SwitchError, which reports the routine name, the
        // dispatch instruction's address and the target that was computed.
        throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020856F8", 34101074u, pc0);
      }
      L6:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101088u, 2, true);
      uint tmp73 = ctx.R0;
      // Only values above 9 reach here. Exactly 27 goes to L17; every other value falls into L7.
      uint op74 = 27u;
      uint tmp72 = tmp73 - op74;
      ctx.N = (int)tmp72 < 0;
      ctx.Z = (tmp72) == 0;
      ctx.C = (tmp73) >= (op74);
      ctx.V = (int)((tmp73 ^ op74) & (tmp73 ^ tmp72)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101174u, true);
        goto L17;
      }
      L7:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101088u, 1, true);
      // L7 is reached both from the 27 test and from the negative test, and it always continues at
      // L79.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101822u, true);
      goto L79;
      L8:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101088u, 5, true);
      // The four table cases L8, L11, L13 and L15 are identical apart from one later constant.
      // Each calls FUN_02075C14 with the first argument, the second argument and R7 (0).
      ctx.R0 = ctx.R4;
      ctx.R1 = ctx.R6;
      uint tmp78 = ctx.R7;
      uint op79 = 0u;
      uint tmp77 = tmp78 + op79;
      ctx.N = (int)tmp77 < 0;
      ctx.Z = (tmp77) == 0;
      ctx.C = (tmp77) < (tmp78);
      ctx.V = (int)((tmp78 ^ tmp77) & (op79 ^ tmp77)) < 0;
      ctx.R2 = tmp77;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036756u, true);
      ctx.R14 = 34101113u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101112u);
      Funcs.FUN_02075C14(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101112u)) return;
      L9:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101088u, 3, true);
      // FUN_02075C14's result becomes the return value. FUN_0205CEA8 is then called through L10
      // and L151 with R0 = 0 and R1 = 154; the other three cases use 151, 152 and 153.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      uint tmp82 = ctx.R7;
      uint op83 = 0u;
      uint tmp81 = tmp82 + op83;
      ctx.C = (tmp81) < (tmp82);
      ctx.V = (int)((tmp82 ^ tmp81) & (op83 ^ tmp81)) < 0;
      ctx.R0 = tmp81;
      uint tmp85 = 154u;
      ctx.N = (int)tmp85 < 0;
      ctx.Z = (tmp85) == 0;
      ctx.R1 = tmp85;
      L10:;
      // Shared tail for the table cases and for the zero-sum case after L21. It services events
      // and branches to L151, which calls FUN_0205CEA8 with whatever R0 and R1 the caller set.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101088u, 1, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101118u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101118u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102590u, true);
      goto L151;
      L11:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101120u, 5, true);
      ctx.R0 = ctx.R4;
      ctx.R1 = ctx.R6;
      uint tmp88 = ctx.R7;
      uint op89 = 0u;
      uint tmp87 = tmp88 + op89;
      ctx.N = (int)tmp87 < 0;
      ctx.Z = (tmp87) == 0;
      ctx.C = (tmp87) < (tmp88);
      ctx.V = (int)((tmp88 ^ tmp87) & (op89 ^ tmp87)) < 0;
      ctx.R2 = tmp87;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036756u, true);
      ctx.R14 = 34101131u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101130u);
      Funcs.FUN_02075C14(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101130u)) return;
      L12:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101120u, 4, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      uint tmp92 = ctx.R7;
      uint op93 = 0u;
      uint tmp91 = tmp92 + op93;
      ctx.C = (tmp91) < (tmp92);
      ctx.V = (int)((tmp92 ^ tmp91) & (op93 ^ tmp91)) < 0;
      ctx.R0 = tmp91;
      uint tmp95 = 151u;
      ctx.N = (int)tmp95 < 0;
      ctx.Z = (tmp95) == 0;
      ctx.R1 = tmp95;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101118u, true);
      goto L10;
      L13:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101120u, 5, true);
      ctx.R0 = ctx.R4;
      ctx.R1 = ctx.R6;
      uint tmp96 = ctx.R7;
      uint op97 = 0u;
      uint tmp94 = tmp96 + op97;
      ctx.N = (int)tmp94 < 0;
      ctx.Z = (tmp94) == 0;
      ctx.C = (tmp94) < (tmp96);
      ctx.V = (int)((tmp96 ^ tmp94) & (op97 ^ tmp94)) < 0;
      ctx.R2 = tmp94;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036756u, true);
      ctx.R14 = 34101149u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101148u);
      Funcs.FUN_02075C14(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101148u)) return;
      L14:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101120u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 2, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      uint tmp101 = ctx.R7;
      uint op102 = 0u;
      uint tmp100 = tmp101 + op102;
      ctx.C = (tmp100) < (tmp101);
      ctx.V = (int)((tmp101 ^ tmp100) & (op102 ^ tmp100)) < 0;
      ctx.R0 = tmp100;
      uint tmp104 = 152u;
      ctx.N = (int)tmp104 < 0;
      ctx.Z = (tmp104) == 0;
      ctx.R1 = tmp104;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101118u, true);
      goto L10;
      L15:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 5, true);
      ctx.R0 = ctx.R4;
      ctx.R1 = ctx.R6;
      uint tmp105 = ctx.R7;
      uint op106 = 0u;
      uint tmp103 = tmp105 + op106;
      ctx.N = (int)tmp103 < 0;
      ctx.Z = (tmp103) == 0;
      ctx.C = (tmp103) < (tmp105);
      ctx.V = (int)((tmp105 ^ tmp103) & (op106 ^ tmp103)) < 0;
      ctx.R2 = tmp103;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34036756u, true);
      ctx.R14 = 34101167u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101166u);
      Funcs.FUN_02075C14(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101166u)) return;
      L16:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 4, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      uint tmp109 = ctx.R7;
      uint op110 = 0u;
      uint tmp108 = tmp109 + op110;
      ctx.C = (tmp108) < (tmp109);
      ctx.V = (int)((tmp109 ^ tmp108) & (op110 ^ tmp108)) < 0;
      ctx.R0 = tmp108;
      uint tmp112 = 153u;
      ctx.N = (int)tmp112 < 0;
      ctx.Z = (tmp112) == 0;
      ctx.R1 = tmp112;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101118u, true);
      goto L10;
      L17:;
      // Entered for byte value 27. FUN_02078DD4 must return 1 to continue; any other value ends at
      // L78 and L150, which call FUN_0205CEA8(0, 117).
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049492u, true);
      ctx.R14 = 34101179u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101178u);
      Funcs.FUN_02078DD4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101178u)) return;
      L18:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 2, true);
      uint tmp116 = ctx.R0;
      uint op117 = 1u;
      uint tmp115 = tmp116 - op117;
      ctx.Z = (tmp115) == 0;
      ctx.C = (tmp116) >= (op117);
      ctx.V = (int)((tmp116 ^ op117) & (tmp116 ^ tmp115)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101184u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101152u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101820u, true);
        goto L78;
      }
      L19:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101184u, 4, true);
      // Sums a halfword over the four signed bytes at 35256324: R3 accumulates, R2 indexes 0 to 3,
      // and R7 = -1 is the empty marker. R5 is repurposed as the table base, so after this it no
      // longer points at the stack buffer.
      ctx.R3 = 0u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101848u);
      ctx.R5 = 35256324u;
      ctx.R2 = 0u;
      ctx.R7 = ctx.R3 - 1u;
      L20:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101184u, 3, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101192u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101192u);
      // Each byte is sign-extended, so 0xFF reads as -1 and compares equal to R7.
      ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R2);
      uint tmp118 = ctx.R1 - ctx.R7;
      ctx.Z = (tmp118) == 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101210u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101184u, 6, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101852u);
        ctx.R0 = 598u;
        // A non-empty slot n selects a 598-byte entry at 35265420 + 598n, and the halfword at
        // offset 34 of that entry is added. For n = 2 the entry is at 35266616 and the read is at
        // 35266650.
        uint tmp120 = ctx.R1 * ctx.R0;
        ctx.R0 = tmp120;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101856u);
        ctx.R1 = 35265420u;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 34u);
        ctx.R3 = ctx.R3 + ctx.R0;
      }
      L21:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101184u, 3, true);
      // The loop runs while R2 < 4 (signed), so slots 0, 1, 2 and 3 are each visited once.
      ctx.R2 = ctx.R2 + 1u;
      uint tmp121 = ctx.R2;
      uint op122 = 4u;
      uint tmp119 = tmp121 - op122;
      ctx.N = (int)tmp119 < 0;
      ctx.V = (int)((tmp121 ^ op122) & (tmp121 ^ tmp119)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101192u, true);
        goto L20;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101216u, 2, true);
      uint tmp124 = ctx.R3;
      uint op125 = 0u;
      uint tmp123 = tmp124 - op125;
      ctx.Z = (tmp123) == 0;
      ctx.C = (tmp124) >= (op125);
      ctx.V = (int)((tmp124 ^ op125) & (tmp124 ^ tmp123)) < 0;
      // If the four halfwords sum to 0 modulo 2^32, which includes the case where every slot is
      // -1, the routine calls FUN_0205CEA8(0, 346) via L10 and keeps -1 as its result. Otherwise
      // the attempt loop starts at L22.
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101226u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101216u, 3, true);
        uint tmp127 = 0u;
        ctx.N = (int)tmp127 < 0;
        ctx.Z = (tmp127) == 0;
        ctx.R0 = tmp127;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101860u);
        ctx.R1 = 346u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101118u, true);
        goto L10;
      }
      L22:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101216u, 2, true);
      // R5 becomes the slot index 0 to 3, and the loop is entered at its test, L26.
      ctx.R5 = 0u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101296u, true);
      goto L26;
      L23:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101216u, 7, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101230u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101230u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101848u);
      ctx.R0 = 35256324u;
      // R7 keeps the slot byte's address so that the winning slot can be re-read after the call,
      // once the argument registers have been overwritten.
      ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
      ctx.R7 = ctx.R0 + ctx.R5;
      ctx.R0 = 0u;
      ctx.R0 = ~(ctx.R0);
      uint tmp128 = ctx.R1 - ctx.R0;
      ctx.Z = (tmp128) == 0;
      // Empty slots (-1) skip to the increment at L25.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101294u, true);
        goto L25;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101216u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101248u, 9, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101852u);
      // The entry address 35265420 + 598n is stored at stack offset 48, and a pointer to that
      // word, not the entry itself, is the first argument. The call is FUN_02076444(sp+48, first
      // argument, second argument, 0).
      ctx.R0 = 598u;
      ctx.R2 = ctx.R6;
      uint tmp132 = ctx.R1 * ctx.R0;
      ctx.R0 = tmp132;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101856u);
      ctx.R1 = 35265420u;
      ctx.R3 = 0u;
      ctx.R0 = ctx.R1 + ctx.R0;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 48u, ctx.R0);
      ctx.R0 = ctx.R13 + 48u;
      uint tmp131 = ctx.R4;
      uint op134 = 0u;
      uint tmp130 = tmp131 + op134;
      ctx.N = (int)tmp130 < 0;
      ctx.Z = (tmp130) == 0;
      ctx.C = (tmp130) < (tmp131);
      ctx.V = (int)((tmp131 ^ tmp130) & (op134 ^ tmp130)) < 0;
      ctx.R1 = tmp130;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038852u, true);
      ctx.R14 = 34101267u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101266u);
      Funcs.FUN_02076444(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101266u)) return;
      L24:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101248u, 5, true);
      ctx.R1 = 0u;
      ctx.R1 = ~(ctx.R1);
      // The call's result becomes the return value even when it is -1; in that case the loop moves
      // on to the next slot. Any other result ends the loop at once.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      uint tmp135 = ctx.R0 - ctx.R1;
      ctx.Z = (tmp135) == 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101294u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101248u, 2, true)
          + LibRecomp.ARM9.CPUTiming.FetchCycles(34101280u, 7, true);
        ctx.R1 = 0u;
        // The slot byte is re-read through R7 with offset 0 because R1-R3 are caller-saved and may
        // have changed. The entry address is then rebuilt into R1 for FUN_02025A28(13, entry).
        ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101852u);
        ctx.R1 = 598u;
        ctx.R0 = 13u;
        ctx.R3 = ctx.R2;
        uint tmp137 = ctx.R1 * ctx.R3;
        ctx.R3 = tmp137;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101856u);
        ctx.R1 = 35265420u;
        uint tmp136 = ctx.R1;
        uint tmp138 = ctx.R3;
        uint tmp139 = tmp136 + tmp138;
        ctx.N = (int)tmp139 < 0;
        ctx.Z = (tmp139) == 0;
        ctx.C = (tmp139) < (tmp136);
        ctx.V = (int)((tmp136 ^ tmp139) & (tmp138 ^ tmp139)) < 0;
        ctx.R1 = tmp139;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101998u, true);
        // From L89 the sequence is FUN_02025A28(13, entry), then FUN_0205CEA8(0, 155) at L91, then
        // the epilogue. This skips the final checks at L152, and the routine returns the result
        // just found.
        goto L89;
      }
      L25:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101280u, 1, true);
      ctx.R5 = ctx.R5 + 1u;
      L26:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101280u, 2, true);
      uint tmp140 = ctx.R5;
      uint op141 = 4u;
      uint tmp141 = tmp140 - op141;
      ctx.N = (int)tmp141 < 0;
      ctx.V = (int)((tmp140 ^ op141) & (tmp140 ^ tmp141)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101230u, true);
        goto L23;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101280u, 6, true);
      ctx.R1 = 0u;
      // After all four slots, R6 is set to the base 35276784 that the state machine uses. The
      // routine leaves through L152 unless the return slot is still -1 and the saved third
      // argument is exactly 1.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
      ctx.R1 = ~(ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101864u);
      ctx.R6 = 35276784u;
      uint tmp142 = ctx.R0 - ctx.R1;
      ctx.Z = (tmp142) == 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101318u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101312u, 3, true);
        // Reads the third argument saved at offset 4. Only the value 1 enables the loop; 0 or any
        // other value leaves through L27.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        uint tmp144 = ctx.R0;
        uint op145 = 1u;
        uint tmp143 = tmp144 - op145;
        ctx.Z = (tmp143) == 0;
        ctx.C = (tmp144) >= (op145);
        ctx.V = (int)((tmp144 ^ op145) & (tmp144 ^ tmp143)) < 0;
        if (ctx.Z) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101320u, true);
          goto L28;
        }
      }
      L27:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101312u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102594u, true);
      goto L152;
      L28:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101312u, 4, true);
      // Setup for the first state machine: FUN_0205F034(0) is called, and its result is saved at
      // stack offset 28 so that it can be passed back to FUN_0205F034 at L76 when the loop ends.
      ctx.R0 = 0u;
      uint tmp147 = 0u;
      ctx.N = (int)tmp147 < 0;
      ctx.Z = (tmp147) == 0;
      ctx.R5 = tmp147;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33943604u, true);
      ctx.R14 = 34101329u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101328u);
      Funcs.FUN_0205F034(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101328u)) return;
      L29:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101312u, 5, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 28u, ctx.R0);
      uint tmp151 = 1u;
      ctx.N = (int)tmp151 < 0;
      ctx.Z = (tmp151) == 0;
      ctx.R0 = tmp151;
      // The state word at base+60 starts at 0 and the continue flag at stack offset 24 starts at
      // 1. The body is entered at L73, so FUN_020249A8 runs once before the first state dispatch.
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101800u, true);
      goto L73;
      L30:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101312u, 3, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101338u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101338u);
      // Loop head: reads the state word. Values 0 to 3, tested as unsigned lower-or-same, dispatch
      // through the table below; any larger value just repeats FUN_020249A8 at L73.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 60u);
      uint tmp152 = ctx.R0;
      uint op153 = 3u;
      uint tmp150 = tmp152 - op153;
      ctx.N = (int)tmp150 < 0;
      ctx.Z = (tmp150) == 0;
      ctx.C = (tmp152) >= (op153);
      ctx.V = (int)((tmp152 ^ op153) & (tmp152 ^ tmp150)) < 0;
      if (!ctx.C || ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101346u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101344u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101800u, true);
        goto L73;
      }
      L31:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101344u, 6, true);
      uint tmp154 = ctx.R0;
      uint tmp155 = ctx.R0;
      // Same jump-table scheme as at L5: the halfword at 2*state + 34101358 is a signed offset
      // from 34101360. For state 2 the read is at 34101362. Valid targets are L32, L37, L39 and
      // L66.
      uint tmp11 = tmp154 + tmp155;
      ctx.V = (int)((tmp154 ^ tmp11) & (tmp155 ^ tmp11)) < 0;
      ctx.R0 = tmp11;
      ctx.R0 = ctx.R0 + 34101352u;
      ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
      ctx.R0 = ctx.R0 << 16;
      uint tmp10 = (uint)((int)(ctx.R0) >> 16);
      ctx.N = (int)tmp10 < 0;
      ctx.Z = (tmp10) == 0;
      ctx.C = ((ctx.R0 & 0x8000u) != 0u);
      ctx.R0 = tmp10;
      uint pc1 = 34101360u + ctx.R0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc1, true);
      switch (pc1 & 0xFFFFFFFEu) {
        case 34101366u: goto L32;
        case 34101428u: goto L37;
        case 34101440u: goto L39;
        case 34101760u: goto L66;
      }
      throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020856F8", 34101356u, pc1);
      L32:;
      // L32: FUN_02078D8C's result is kept at base+16, and L41 later passes it to FUN_02079164 as
      // the second argument.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101344u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049420u, true);
      ctx.R14 = 34101371u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101370u);
      Funcs.FUN_02078D8C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101370u)) return;
      L33:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101344u, 3, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101376u, 1, true);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 16u, ctx.R0);
      ctx.R0 = 0u;
      // Scans the four words at 35276936 (base+152) for the first one that is not -1. R0 ends as
      // that index, or as 4 if all four words are -1.
      ctx.R2 = ctx.R0 - 1u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101390u, true);
      goto L35;
      L34:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101376u, 5, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101378u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101378u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
      ctx.R1 = 35276936u;
      ctx.R3 = ctx.R0 << 2;
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R3);
      uint tmp160 = ctx.R1 - ctx.R2;
      ctx.Z = (tmp160) == 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101394u, true);
        goto L36;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101376u, 1, true);
      ctx.R0 = ctx.R0 + 1u;
      L35:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101376u, 2, true);
      uint tmp161 = ctx.R0;
      uint op162 = 4u;
      uint tmp159 = tmp161 - op162;
      ctx.N = (int)tmp159 < 0;
      ctx.V = (int)((tmp161 ^ op162) & (tmp161 ^ tmp159)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101378u, true);
        goto L34;
      }
      L36:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101376u, 7, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101408u, 10, true);
      // Records the chosen index at base+32 and resets other fields: base+40, base+44 and base+48
      // become 0, base+120 becomes 62, base+72 becomes -1 (62 - 63), and the word at 35276912
      // (base+128) becomes 0.
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
      ctx.R3 = 0u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 48u, ctx.R3);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 44u, ctx.R3);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 40u, ctx.R3);
      ctx.R2 = 62u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 120u, ctx.R2);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101872u);
      ctx.R1 = 35276912u;
      uint tmp165 = ctx.R2;
      uint op166 = 63u;
      uint tmp164 = tmp165 - op166;
      ctx.V = (int)((tmp165 ^ op166) & (tmp165 ^ tmp164)) < 0;
      ctx.R2 = tmp164;
      NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
      uint tmp167 = ctx.R0 << 2;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R1 = tmp167;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
      ctx.R0 = 35276936u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 72u, ctx.R2);
      // The table word for the chosen index is loaded and passed, together with 0, to
      // FUN_0207C2F0.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      uint tmp26 = 0u;
      ctx.N = (int)tmp26 < 0;
      ctx.Z = (tmp26) == 0;
      ctx.R1 = tmp26;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34063088u, true);
      ctx.R14 = 34101429u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101428u);
      Funcs.FUN_0207C2F0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101428u)) return;
      L37:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101408u, 4, true);
      ctx.R0 = 0u;
      // FUN_0205CEA8(0, 147) is called, state 2 is stored, and execution falls into L39, which is
      // also a direct table target.
      uint tmp29 = 147u;
      ctx.N = (int)tmp29 < 0;
      ctx.Z = (tmp29) == 0;
      ctx.R1 = tmp29;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34101437u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101436u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101436u)) return;
      L38:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101408u, 2, true);
      uint tmp31 = 2u;
      ctx.N = (int)tmp31 < 0;
      ctx.Z = (tmp31) == 0;
      ctx.R0 = tmp31;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R0);
      L39:;
      // L39 is the per-iteration update. FUN_02085FFC's result is saved at stack offset 20 and
      // tested at L48. FUN_02079220's result then goes to base+28, which later tests treat as a
      // changed flag.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101440u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
      ctx.R14 = 34101445u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101444u);
      Funcs.FUN_02085FFC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101444u)) return;
      L40:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101440u, 3, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 20u, ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050592u, true);
      ctx.R14 = 34101451u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101450u);
      Funcs.FUN_02079220(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101450u)) return;
      L41:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101440u, 8, true);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R0);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101876u);
      // FUN_02079164 receives the current index (base+32), the value at base+16, and the word at
      // 35276984 + 4*index (base+200 onward). A result that differs from base+32 replaces it and
      // sets base+28 to 1.
      ctx.R2 = 35276984u;
      uint tmp168 = ctx.R0 << 2;
      ctx.N = (int)tmp168 < 0;
      ctx.Z = (tmp168) == 0;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R3 = tmp168;
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R3);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050404u, true);
      ctx.R14 = 34101467u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101466u);
      Funcs.FUN_02079164(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101466u)) return;
      L42:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101440u, 3, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
      uint tmp169 = ctx.R0;
      uint op170 = ctx.R1;
      uint tmp168b = tmp169 - op170;
      ctx.N = (int)tmp168b < 0;
      ctx.Z = (tmp168b) == 0;
      ctx.C = (tmp169) >= (op170);
      ctx.V = (int)((tmp169 ^ op170) & (tmp169 ^ tmp168b)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101478u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101472u, 3, true);
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
        uint tmp172 = 1u;
        ctx.N = (int)tmp172 < 0;
        ctx.Z = (tmp172) == 0;
        ctx.R0 = tmp172;
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R0);
      }
      L43:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101472u, 5, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101864u);
      // R5 is loaded with the same base that R6 holds, and the code from here on addresses the
      // block through R5.
      ctx.R5 = 35276784u;
      // FUN_020790E4 is called with base+40 and base+112. A result that differs from base+40
      // replaces it and sets base+28 to 1.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 112u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050276u, true);
      ctx.R14 = 34101489u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101488u);
      Funcs.FUN_020790E4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101488u)) return;
      L44:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101472u, 3, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      uint tmp173 = ctx.R0 - ctx.R1;
      ctx.Z = (tmp173) == 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101500u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101472u, 3, true);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R0);
        ctx.R0 = 1u;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 28u, ctx.R0);
      }
      L45:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101472u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101504u, 2, true);
      // R7 holds the table base 35276936 for the lookup at L47. If base+28 is 1, FUN_0207C2F0 is
      // called with the current index's table word and base+40.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
      ctx.R7 = 35276936u;
      uint tmp184 = ctx.R0;
      uint op185 = 1u;
      uint tmp183 = tmp184 - op185;
      ctx.N = (int)tmp183 < 0;
      ctx.Z = (tmp183) == 0;
      ctx.C = (tmp184) >= (op185);
      ctx.V = (int)((tmp184 ^ op185) & (tmp184 ^ tmp183)) < 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101522u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101504u, 7, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
        uint tmp187 = ctx.R0 << 2;
        ctx.N = (int)tmp187 < 0;
        ctx.Z = (tmp187) == 0;
        ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
        ctx.R1 = tmp187;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
        ctx.R0 = 35276936u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34063088u, true);
        ctx.R14 = 34101523u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34101522u);
        Funcs.FUN_0207C2F0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101522u)) return;
      }
      L46:;
      // FUN_02079248 runs on every iteration. Afterwards, if base+28 is still 1, a byte is looked
      // up and passed to FUN_02079620.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101504u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050632u, true);
      ctx.R14 = 34101527u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101526u);
      Funcs.FUN_02079248(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101526u)) return;
      L47:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101504u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
      uint tmp188 = ctx.R0 - 1u;
      ctx.Z = (tmp188) == 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101578u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101504u, 2, true)
          + LibRecomp.ARM9.CPUTiming.FetchCycles(34101536u, 16, true)
          + LibRecomp.ARM9.CPUTiming.FetchCycles(34101568u, 5, true);
        // Byte lookup, with t = the table word for index base+32, a = base+40 and b = base+48. The
        // 16-byte record at 35277320 + 16*(9a + b) supplies f at +4, and the byte is read at
        // 35265420 + 598t + 2f + 560, where 560 = 598 - 38. For example t = 0, a = 0, b = 1, f = 3
        // reads 35265986.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
        ctx.R0 = ctx.R0 << 2;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R0);
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
        ctx.R7 = ctx.R0;
        ctx.R0 = ctx.R2 << 3;
        ctx.R0 = ctx.R2 + ctx.R0;
        ctx.R0 = ctx.R3 + ctx.R0;
        ctx.R2 = ctx.R0 << 4;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101880u);
        ctx.R0 = 35277320u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101852u);
        ctx.R1 = 598u;
        ctx.R0 = ctx.R0 + ctx.R2;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
        uint tmp192 = ctx.R1 * ctx.R7;
        ctx.R7 = tmp192;
        ctx.R2 = ctx.R0 << 1;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101856u);
        ctx.R0 = 35265420u;
        ctx.R1 = ctx.R1 - 38u;
        ctx.R0 = ctx.R0 + ctx.R7;
        uint tmp193 = ctx.R2;
        uint tmp194 = ctx.R0;
        uint tmp195 = tmp193 + tmp194;
        ctx.N = (int)tmp195 < 0;
        ctx.Z = (tmp195) == 0;
        ctx.C = (tmp195) < (tmp193);
        ctx.V = (int)((tmp193 ^ tmp195) & (tmp194 ^ tmp195)) < 0;
        ctx.R0 = tmp195;
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051616u, true);
        ctx.R14 = 34101579u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34101578u);
        Funcs.FUN_02079620(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101578u)) return;
      }
      L48:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101568u, 3, true);
      // Branches on the FUN_02085FFC result saved at offset 20. A value of 1 leads to the record
      // checks below, 2 leads to L63, and anything else returns to L73.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 20u);
      uint tmp196 = ctx.R0 - 1u;
      ctx.Z = (tmp196) == 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101734u, true);
        goto L63;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101568u, 8, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101600u, 3, true);
      // Recomputes the record address 35277320 + 16*(9a + b) into R0 and loads its first word into
      // R7. The record is used only if that word is at least 1 (signed) and its word at +8 equals
      // 1; otherwise L61 calls FUN_020CCE08(0).
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
      ctx.R0 = ctx.R1 << 3;
      ctx.R0 = ctx.R1 + ctx.R0;
      ctx.R0 = ctx.R2 + ctx.R0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101880u);
      ctx.R3 = 35277320u;
      ctx.R1 = ctx.R0 << 4;
      ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
      ctx.R0 = ctx.R3 + ctx.R1;
      uint tmp198 = ctx.R7;
      uint op199 = 1u;
      uint tmp196b = tmp198 - op199;
      ctx.N = (int)tmp196b < 0;
      ctx.C = (tmp198) >= (op199);
      ctx.V = (int)((tmp198 ^ op199) & (tmp198 ^ tmp196b)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101726u, true);
        goto L61;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101600u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 8u);
      uint tmp200 = ctx.R0;
      uint op201 = 1u;
      uint tmp195b = tmp200 - op201;
      ctx.Z = (tmp195b) == 0;
      ctx.C = (tmp200) >= (op201);
      ctx.V = (int)((tmp200 ^ op201) & (tmp200 ^ tmp195b)) < 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101726u, true);
        goto L61;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101600u, 4, true);
      // The record word R7 is passed with the offset-68 buffer to FUN_0203C8C0. The same buffer
      // then goes to FUN_020750A0, whose result goes to FUN_02025A28 with R0 = 1.
      ctx.R0 = ctx.R13 + 68u;
      uint tmp202 = ctx.R7;
      uint op203 = 0u;
      uint tmp195c = tmp202 + op203;
      ctx.N = (int)tmp195c < 0;
      ctx.Z = (tmp195c) == 0;
      ctx.C = (tmp195c) < (tmp202);
      ctx.V = (int)((tmp202 ^ tmp195c) & (op203 ^ tmp195c)) < 0;
      ctx.R1 = tmp195c;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
      ctx.R14 = 34101621u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101620u);
      Funcs.FUN_0203C8C0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101620u)) return;
      L49:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101600u, 3, true);
      ctx.R0 = ctx.R13 + 68u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
      ctx.R14 = 34101627u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101626u);
      Funcs.FUN_020750A0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101626u)) return;
      L50:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101600u, 3, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101632u, 1, true);
      uint tmp213 = ctx.R0;
      uint op214 = 0u;
      uint tmp212 = tmp213 + op214;
      ctx.C = (tmp212) < (tmp213);
      ctx.V = (int)((tmp213 ^ tmp212) & (op214 ^ tmp212)) < 0;
      ctx.R1 = tmp212;
      uint tmp216 = 1u;
      ctx.N = (int)tmp216 < 0;
      ctx.Z = (tmp216) == 0;
      ctx.R0 = tmp216;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34101635u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101634u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101634u)) return;
      L51:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101632u, 4, true);
      ctx.R0 = 0u;
      // FUN_0205CEA8(0, 116): a nonzero result goes to L59 and sets state 1, while zero continues
      // with the entry steps below.
      uint tmp217 = 116u;
      ctx.N = (int)tmp217 < 0;
      ctx.Z = (tmp217) == 0;
      ctx.R1 = tmp217;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34101643u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101642u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101642u)) return;
      L52:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101632u, 2, true);
      uint tmp219 = ctx.R0;
      uint op220 = 0u;
      uint tmp218 = tmp219 - op220;
      ctx.Z = (tmp218) == 0;
      ctx.C = (tmp219) >= (op220);
      ctx.V = (int)((tmp219 ^ op220) & (tmp219 ^ tmp218)) < 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101720u, true);
        goto L59;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101632u, 9, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101664u, 3, true);
      // Stores the entry address 35265420 + 598t at stack offset 44. It is used for
      // FUN_02025A28(13, entry) and, by pointer, for the two calls after that.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
      ctx.R1 = ctx.R0 << 2;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
      ctx.R0 = 35276936u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101852u);
      ctx.R1 = 598u;
      uint tmp227 = ctx.R0 * ctx.R1;
      ctx.R1 = tmp227;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101856u);
      ctx.R0 = 35265420u;
      uint tmp228 = ctx.R0;
      uint tmp229 = ctx.R1;
      uint tmp230 = tmp228 + tmp229;
      ctx.C = (tmp230) < (tmp228);
      ctx.V = (int)((tmp228 ^ tmp230) & (tmp229 ^ tmp230)) < 0;
      ctx.R1 = tmp230;
      uint tmp226 = 13u;
      ctx.N = (int)tmp226 < 0;
      ctx.Z = (tmp226) == 0;
      ctx.R0 = tmp226;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 44u, ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34101671u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101670u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101670u)) return;
      L53:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101664u, 5, true);
      // The call is FUN_02076498(sp+44, record word in R7, 1).
      ctx.R0 = ctx.R13 + 44u;
      uint tmp232 = ctx.R7;
      uint op233 = 0u;
      uint tmp231 = tmp232 + op233;
      ctx.C = (tmp231) < (tmp232);
      ctx.V = (int)((tmp232 ^ tmp231) & (op233 ^ tmp231)) < 0;
      ctx.R1 = tmp231;
      uint tmp234 = 1u;
      ctx.N = (int)tmp234 < 0;
      ctx.Z = (tmp234) == 0;
      ctx.R2 = tmp234;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038936u, true);
      ctx.R14 = 34101681u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101680u);
      Funcs.FUN_02076498(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101680u)) return;
      L54:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101664u, 6, true);
      // The call is FUN_02076444(sp+44, first argument, 1, 0), and its result becomes the
      // routine's return value.
      ctx.R0 = ctx.R13 + 44u;
      uint tmp237 = ctx.R4;
      uint op238 = 0u;
      uint tmp236 = tmp237 + op238;
      ctx.C = (tmp236) < (tmp237);
      ctx.V = (int)((tmp237 ^ tmp236) & (op238 ^ tmp236)) < 0;
      ctx.R1 = tmp236;
      ctx.R2 = 1u;
      uint tmp235 = 0u;
      ctx.N = (int)tmp235 < 0;
      ctx.Z = (tmp235) == 0;
      ctx.R3 = tmp235;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038852u, true);
      ctx.R14 = 34101693u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101692u);
      Funcs.FUN_02076444(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101692u)) return;
      L55:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101664u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 6, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      // FUN_0207C2F0 is called again with the current table word and base+40. Then FUN_0205CEA8(0,
      // 148) runs and state 3 is stored.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
      uint tmp2 = ctx.R0 << 2;
      ctx.N = (int)tmp2 < 0;
      ctx.Z = (tmp2) == 0;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R1 = tmp2;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101868u);
      ctx.R0 = 35276936u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34063088u, true);
      ctx.R14 = 34101709u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101708u);
      Funcs.FUN_0207C2F0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101708u)) return;
      L56:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 2, true);
      ctx.R0 = 0u;
      uint tmp239 = 148u;
      ctx.N = (int)tmp239 < 0;
      ctx.Z = (tmp239) == 0;
      ctx.R1 = tmp239;
      L57:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 2, true);
      // Also the target of the 121 path after L64, so the R0 and R1 set by either path reach
      // FUN_0205CEA8 here.
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101712u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101712u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34101717u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101716u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101716u)) return;
      L58:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 2, true);
      uint tmp237b = 3u;
      ctx.N = (int)tmp237b < 0;
      ctx.Z = (tmp237b) == 0;
      ctx.R0 = tmp237b;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101722u, true);
      goto L60;
      L59:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 1, true);
      // Sets state 1. It is reached whenever one of the FUN_0205CEA8 checks with 116 or 120
      // returns nonzero.
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101720u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101720u);
      uint tmp238 = 1u;
      ctx.N = (int)tmp238 < 0;
      ctx.Z = (tmp238) == 0;
      ctx.R0 = tmp238;
      L60:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 2, true);
      // L60 stores R0, which is 1 or 3, as the new state and continues at L73.
      NTRModern.ARM9.Memory.Write32(ctx.R5 + 60u, ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101800u, true);
      goto L73;
      L61:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101696u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 2, true);
      uint tmp240b = 0u;
      ctx.N = (int)tmp240b < 0;
      ctx.Z = (tmp240b) == 0;
      ctx.R0 = tmp240b;
      // FUN_020CCE08(0) is called when the record fails its checks, and the state is left
      // unchanged.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393608u, true);
      ctx.R14 = 34101733u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101732u);
      Funcs.FUN_020CCE08(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101732u)) return;
      L62:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101800u, true);
      goto L73;
      L63:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 2, true);
      uint tmp240 = ctx.R0;
      uint op241 = 2u;
      uint tmp238b = tmp240 - op241;
      ctx.N = (int)tmp238b < 0;
      ctx.Z = (tmp238b) == 0;
      ctx.C = (tmp240) >= (op241);
      ctx.V = (int)((tmp240 ^ op241) & (tmp240 ^ tmp238b)) < 0;
      // For a FUN_02085FFC result of 2, FUN_0205CEA8(0, 120) is called. A nonzero result sets
      // state 1 through L65 and L59; zero calls FUN_0205CEA8(0, 121) through L57 and sets state 3.
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101800u, true);
        goto L73;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 5, true);
      ctx.R0 = 0u;
      ctx.R1 = 120u;
      uint tmp243 = 0u;
      ctx.N = (int)tmp243 < 0;
      ctx.Z = (tmp243) == 0;
      ctx.R7 = tmp243;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34101749u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101748u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101748u)) return;
      L64:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 2, true);
      uint tmp244 = ctx.R0;
      uint op245 = 0u;
      uint tmp242 = tmp244 - op245;
      ctx.Z = (tmp242) == 0;
      ctx.C = (tmp244) >= (op245);
      ctx.V = (int)((tmp244 ^ op245) & (tmp244 ^ tmp242)) < 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101758u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 3, true);
        uint tmp246 = ctx.R7;
        uint op247 = 0u;
        uint tmp245b = tmp246 + op247;
        ctx.C = (tmp245b) < (tmp246);
        ctx.V = (int)((tmp246 ^ tmp245b) & (op247 ^ tmp245b)) < 0;
        ctx.R0 = tmp245b;
        uint tmp249 = 121u;
        ctx.N = (int)tmp249 < 0;
        ctx.Z = (tmp249) == 0;
        ctx.R1 = tmp249;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101712u, true);
        goto L57;
      }
      L65:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101728u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101720u, true);
      goto L59;
      L66:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 2, true);
      // L66 is the leaving case. After FUN_0206C298 and FUN_020743A8 it clears the continue flag
      // at offset 24, so the test at L74 ends the loop after this pass.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33997464u, true);
      ctx.R14 = 34101765u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101764u);
      Funcs.FUN_0206C298(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101764u)) return;
      L67:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34030504u, true);
      ctx.R14 = 34101769u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101768u);
      Funcs.FUN_020743A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101768u)) return;
      L68:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 5, true);
      ctx.R0 = 0u;
      // Clearing offset 24 is the only thing that ends the first loop. Every other state path
      // keeps the flag at 1.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 24u, ctx.R0);
      uint tmp251 = 0u;
      ctx.N = (int)tmp251 < 0;
      ctx.Z = (tmp251) == 0;
      ctx.R0 = tmp251;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33936688u, true);
      ctx.R14 = 34101779u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101778u);
      // FUN_0205D530 is called with 0 and then with 1, followed by FUN_020B56A8, FUN_020B5820 and
      // FUN_0205ED48(1, 0).
      Funcs.FUN_0205D530(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101778u)) return;
      L69:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 3, true);
      uint tmp252 = 1u;
      ctx.N = (int)tmp252 < 0;
      ctx.Z = (tmp252) == 0;
      ctx.R0 = tmp252;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33936688u, true);
      ctx.R14 = 34101785u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101784u);
      Funcs.FUN_0205D530(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101784u)) return;
      L70:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297512u, true);
      ctx.R14 = 34101789u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101788u);
      Funcs.FUN_020B56A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101788u)) return;
      L71:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101760u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297888u, true);
      ctx.R14 = 34101793u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101792u);
      Funcs.FUN_020B5820(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101792u)) return;
      L72:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 4, true);
      ctx.R0 = 1u;
      uint tmp254 = 0u;
      ctx.N = (int)tmp254 < 0;
      ctx.Z = (tmp254) == 0;
      ctx.R1 = tmp254;
      // FUN_0205ED48(1, 0) is the last call of the leaving case, which then falls into L73 like
      // every other path.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942856u, true);
      ctx.R14 = 34101801u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101800u);
      Funcs.FUN_0205ED48(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101800u)) return;
      L73:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 2, true);
      // L73 is the common bottom of every iteration. FUN_020249A8 runs, and then the continue flag
      // at offset 24 decides between another dispatch at L30 and leaving through L75.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
      ctx.R14 = 34101805u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101804u);
      Funcs.FUN_020249A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101804u)) return;
      L74:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 24u);
      uint tmp255 = ctx.R0;
      uint op256 = 0u;
      uint tmp253 = tmp255 - op256;
      ctx.N = (int)tmp253 < 0;
      ctx.Z = (tmp253) == 0;
      ctx.C = (tmp255) >= (op256);
      ctx.V = (int)((tmp255 ^ op256) & (tmp255 ^ tmp253)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101812u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101338u, true);
        goto L30;
      }
      L75:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 1, true);
      // Leaving the loop: the value saved at offset 28 is passed back to FUN_0205F034, and then
      // L152 runs the final checks. The second loop also reaches L76, with its own saved value
      // from offset 16.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 28u);
      L76:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101814u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101814u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33943604u, true);
      ctx.R14 = 34101819u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101818u);
      Funcs.FUN_0205F034(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101818u)) return;
      L77:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102594u, true);
      goto L152;
      L78:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102586u, true);
      goto L150;
      L79:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101792u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101824u, 1, true);
      // Reached for byte values above 9 other than 27, by way of L7. FUN_02078DD4 must return 1;
      // otherwise FUN_0205CEA8(0, 117) runs through L150.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049492u, true);
      ctx.R14 = 34101827u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101826u);
      Funcs.FUN_02078DD4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101826u)) return;
      L80:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101824u, 2, true);
      uint tmp256 = ctx.R0;
      uint op257 = 1u;
      uint tmp253b = tmp256 - op257;
      ctx.Z = (tmp253b) == 0;
      ctx.C = (tmp256) >= (op257);
      ctx.V = (int)((tmp256 ^ op257) & (tmp256 ^ tmp253b)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101832u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101824u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102586u, true);
        goto L150;
      }
      L81:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101824u, 3, true);
      // Second slot pass: R5 indexes 0 to 3 from the test at L94, and R7 = 0 - 1 = -1 marks empty
      // slots.
      ctx.R5 = 0u;
      ctx.R7 = ctx.R5 - 1u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102014u, true);
      goto L94;
      L82:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101824u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34101838u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34101838u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34101848u);
      ctx.R0 = 35256324u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101884u, true);
      L83:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101856u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101888u, 2, true);
      // R6 keeps the slot byte's address for the re-read after L88, and empty slots skip to L93.
      ctx.R1 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R5);
      ctx.R6 = ctx.R0 + ctx.R5;
      uint tmp257 = ctx.R1 - ctx.R7;
      ctx.Z = (tmp257) == 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102012u, true);
        goto L93;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101888u, 10, true);
      // The constants here match those of the first pass, but they are charged to a different
      // literal-read address.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102672u);
      ctx.R0 = 598u;
      uint tmp262 = ctx.R1 * ctx.R0;
      ctx.R0 = tmp262;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102676u);
      ctx.R1 = 35265420u;
      ctx.R0 = ctx.R1 + ctx.R0;
      // The entry address 35265420 + 598n is stored at offset 40 and passed by pointer to
      // FUN_02076284.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 40u, ctx.R0);
      ctx.R0 = ctx.R13 + 136u;
      // Byte 2 of the offset-136 buffer minus 14 is compared unsigned with 5. Values 14 to 19 give
      // 0 to 5 and use the jump table; everything else goes to L86. Byte 10 gives 0xFFFFFFFC,
      // which is above 5.
      ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 2u);
      ctx.R0 = ctx.R0 - 14u;
      uint tmp264 = ctx.R0;
      uint op265 = 5u;
      uint tmp261 = tmp264 - op265;
      ctx.Z = (tmp261) == 0;
      ctx.C = (tmp264) >= (op265);
      if (ctx.C && !ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101960u, true);
        goto L86;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101888u, 4, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101920u, 2, true);
      uint tmp267 = ctx.R0;
      uint tmp266 = ctx.R0;
      uint tmp15 = tmp267 + tmp266;
      ctx.V = (int)((tmp267 ^ tmp15) & (tmp266 ^ tmp15)) < 0;
      ctx.R0 = tmp15;
      // The table at 2*R0 + 34101924 holds signed offsets from 34101926. Its only accepted target
      // is L84, so each of the six entries must lead there or SwitchError is raised.
      ctx.R0 = ctx.R0 + 34101918u;
      ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
      ctx.R0 = ctx.R0 << 16;
      uint tmp14 = (uint)((int)(ctx.R0) >> 16);
      ctx.N = (int)tmp14 < 0;
      ctx.Z = (tmp14) == 0;
      ctx.C = ((ctx.R0 & 0x8000u) != 0u);
      ctx.R0 = tmp14;
      uint pc2 = 34101926u + ctx.R0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc2, true);
      if ((pc2 & 0xFFFFFFFEu) != 34101936u) throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020856F8", 34101922u, pc2);
      L84:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101920u, 4, true);
      // Calls FUN_02075EAC(sp+100, sp+136). Byte 16 of the offset-100 buffer, at offset 116, then
      // becomes FUN_02076284's fourth argument.
      ctx.R0 = ctx.R13 + 100u;
      ctx.R1 = ctx.R13 + 136u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34037420u, true);
      ctx.R14 = 34101945u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101944u);
      Funcs.FUN_02075EAC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101944u)) return;
      L85:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101920u, 4, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34101952u, 4, true);
      // The word at offset 0 is the fifth argument under the ARM calling convention, and it is 2
      // on both paths.
      ctx.R0 = 2u;
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      ctx.R3 = ctx.R13 + 100u;
      ctx.R0 = ctx.R13 + 40u;
      uint tmp268 = ctx.R4;
      uint op269 = 0u;
      uint tmp267b = tmp268 + op269;
      ctx.C = (tmp267b) < (tmp268);
      ctx.V = (int)((tmp268 ^ tmp267b) & (op269 ^ tmp267b)) < 0;
      ctx.R1 = tmp267b;
      uint tmp270 = 0u;
      ctx.N = (int)tmp270 < 0;
      ctx.Z = (tmp270) == 0;
      ctx.R2 = tmp270;
      ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R3 + 16u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101972u, true);
      goto L87;
      L86:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101952u, 6, true);
      // L86 makes the same call as L84's path but with a fourth argument of 0 and no FUN_02075EAC
      // step.
      ctx.R0 = 2u;
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      ctx.R0 = ctx.R13 + 40u;
      uint tmp271 = ctx.R4;
      uint op272 = 0u;
      uint tmp268b = tmp271 + op272;
      ctx.C = (tmp268b) < (tmp271);
      ctx.V = (int)((tmp271 ^ tmp268b) & (op272 ^ tmp268b)) < 0;
      ctx.R1 = tmp268b;
      ctx.R2 = 0u;
      uint tmp273 = 0u;
      ctx.N = (int)tmp273 < 0;
      ctx.Z = (tmp273) == 0;
      ctx.R3 = tmp273;
      L87:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101952u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038404u, true);
      ctx.R14 = 34101977u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34101976u);
      // The call is FUN_02076284(sp+40, first argument, 0, R3), with 2 as the stacked fifth
      // argument.
      Funcs.FUN_02076284(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34101976u)) return;
      L88:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101952u, 4, true);
      // The result becomes the return value. A result of -1 moves on to the next slot; anything
      // else rebuilds the entry address from the slot byte and goes to L89.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
      uint tmp274 = ctx.R0 - ctx.R7;
      ctx.Z = (tmp274) == 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102012u, true);
        goto L93;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 7, true);
      ctx.R1 = 0u;
      ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102672u);
      ctx.R1 = 598u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102676u);
      ctx.R3 = 35265420u;
      uint tmp276 = ctx.R2 * ctx.R1;
      ctx.R1 = tmp276;
      ctx.R0 = 13u;
      uint tmp277 = ctx.R3;
      uint tmp278 = ctx.R1;
      uint tmp275 = tmp277 + tmp278;
      ctx.N = (int)tmp275 < 0;
      ctx.Z = (tmp275) == 0;
      ctx.C = (tmp275) < (tmp277);
      ctx.V = (int)((tmp277 ^ tmp275) & (tmp278 ^ tmp275)) < 0;
      ctx.R1 = tmp275;
      L89:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34102003u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102002u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102002u)) return;
      L90:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 2, true);
      ctx.R0 = 0u;
      // FUN_0205CEA8(0, 155) serves both passes' success paths. Through L91 it is also the exit
      // for the 333 case, and all of these leave via L165 without the checks at L152.
      uint tmp279 = 155u;
      ctx.N = (int)tmp279 < 0;
      ctx.Z = (tmp279) == 0;
      ctx.R1 = tmp279;
      L91:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102011u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102010u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102010u)) return;
      L92:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
      goto L165;
      L93:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 1, true);
      // L93 increments the slot index, and L94 loops while the index is below 4 (signed).
      ctx.R5 = ctx.R5 + 1u;
      L94:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34101984u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 1, true);
      uint tmp280 = ctx.R5;
      uint op281 = 4u;
      uint tmp277b = tmp280 - op281;
      ctx.N = (int)tmp277b < 0;
      ctx.V = (int)((tmp280 ^ op281) & (tmp280 ^ tmp277b)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101838u, true);
        goto L82;
      }
      // Same exit rule as the first pass: leave through L152 unless the return slot is -1 and the
      // saved third argument is 1, which starts the second state machine.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 6, true);
      ctx.R1 = 0u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
      ctx.R1 = ~(ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102680u);
      ctx.R6 = 35276784u;
      uint tmp282 = ctx.R0 - ctx.R1;
      ctx.Z = (tmp282) == 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102036u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 3, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u);
        uint tmp283 = ctx.R0;
        uint op284 = 1u;
        uint tmp280b = tmp283 - op284;
        ctx.Z = (tmp280b) == 0;
        ctx.C = (tmp283) >= (op284);
        ctx.V = (int)((tmp283 ^ op284) & (tmp283 ^ tmp280b)) < 0;
        if (ctx.Z) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102038u, true);
          goto L96;
        }
      }
      L95:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102594u, true);
      goto L152;
      L96:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 4, true);
      ctx.R0 = 0u;
      uint tmp285 = 0u;
      ctx.N = (int)tmp285 < 0;
      ctx.Z = (tmp285) == 0;
      ctx.R5 = tmp285;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33943604u, true);
      ctx.R14 = 34102047u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102046u);
      Funcs.FUN_0205F034(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102046u)) return;
      L97:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102016u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102048u, 4, true);
      // Second loop bookkeeping: FUN_0205F034(0)'s result is kept at offset 16, the state word at
      // base+60 is set to 0, and the continue flag at offset 12 is set to 1. The body starts at
      // L147.
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 16u, ctx.R0);
      uint tmp286 = 1u;
      ctx.N = (int)tmp286 < 0;
      ctx.Z = (tmp286) == 0;
      ctx.R0 = tmp286;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R5);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
      goto L147;
      L98:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102048u, 3, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102056u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102056u);
      // Same state dispatch as L30, with table halfwords at 2*state + 34102076 and offsets from
      // 34102078; the targets are L100, L105, L107 and L140. States above 3 only repeat L147.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 60u);
      uint tmp288 = ctx.R0;
      uint op289 = 3u;
      uint tmp285b = tmp288 - op289;
      ctx.N = (int)tmp285b < 0;
      ctx.Z = (tmp285b) == 0;
      ctx.C = (tmp288) >= (op289);
      ctx.V = (int)((tmp288 ^ op289) & (tmp288 ^ tmp285b)) < 0;
      if (!ctx.C || ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102064u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102048u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
        goto L147;
      }
      L99:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102048u, 6, true);
      uint tmp290 = ctx.R0;
      uint tmp291 = ctx.R0;
      uint tmp19 = tmp290 + tmp291;
      ctx.V = (int)((tmp290 ^ tmp19) & (tmp291 ^ tmp19)) < 0;
      ctx.R0 = tmp19;
      ctx.R0 = ctx.R0 + 34102070u;
      ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u);
      ctx.R0 = ctx.R0 << 16;
      uint tmp18 = (uint)((int)(ctx.R0) >> 16);
      ctx.N = (int)tmp18 < 0;
      ctx.Z = (tmp18) == 0;
      ctx.C = ((ctx.R0 & 0x8000u) != 0u);
      ctx.R0 = tmp18;
      uint pc3 = 34102078u + ctx.R0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(pc3, true);
      switch (pc3 & 0xFFFFFFFEu) {
        case 34102084u: goto L100;
        case 34102146u: goto L105;
        case 34102158u: goto L107;
        case 34102530u: goto L140;
      }
      throw LibRecomp.ARM9.Recomp.SwitchError("FUN_020856F8", 34102074u, pc3);
      L100:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102080u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049420u, true);
      ctx.R14 = 34102089u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102088u);
      Funcs.FUN_02078D8C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102088u)) return;
      L101:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102080u, 4, true);
      // L100 repeats L32's index search and field resets, but ends with FUN_0207A6E0 in place of
      // FUN_0207C2F0.
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 16u, ctx.R0);
      ctx.R0 = 0u;
      ctx.R2 = ctx.R0 - 1u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102108u, true);
      goto L103;
      L102:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102080u, 5, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102096u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102096u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
      ctx.R1 = 35276936u;
      ctx.R3 = ctx.R0 << 2;
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R3);
      uint tmp291b = ctx.R1 - ctx.R2;
      ctx.Z = (tmp291b) == 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102112u, true);
        goto L104;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102080u, 1, true);
      ctx.R0 = ctx.R0 + 1u;
      L103:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102080u, 2, true);
      uint tmp292 = ctx.R0;
      uint op293 = 4u;
      uint tmp289 = tmp292 - op293;
      ctx.N = (int)tmp289 < 0;
      ctx.V = (int)((tmp292 ^ op293) & (tmp292 ^ tmp289)) < 0;
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102096u, true);
        goto L102;
      }
      L104:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102112u, 16, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 1, true);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
      ctx.R3 = 0u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 48u, ctx.R3);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 44u, ctx.R3);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 40u, ctx.R3);
      ctx.R2 = 62u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 120u, ctx.R2);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102688u);
      ctx.R1 = 35276912u;
      uint tmp296 = ctx.R2;
      uint op297 = 63u;
      uint tmp293 = tmp296 - op297;
      ctx.V = (int)((tmp296 ^ op297) & (tmp296 ^ tmp293)) < 0;
      ctx.R2 = tmp293;
      NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R3);
      uint tmp298 = ctx.R0 << 2;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R1 = tmp298;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
      ctx.R0 = 35276936u;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 72u, ctx.R2);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      uint tmp57 = 0u;
      ctx.N = (int)tmp57 < 0;
      ctx.Z = (tmp57) == 0;
      ctx.R1 = tmp57;
      // The call is FUN_0207A6E0(table word for the found index, 0), after which control falls
      // into L105.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055904u, true);
      ctx.R14 = 34102147u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102146u);
      Funcs.FUN_0207A6E0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102146u)) return;
      L105:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 4, true);
      ctx.R0 = 0u;
      // FUN_0205CEA8(0, 118) is called and state 2 is stored, then control falls into L107.
      uint tmp58 = 118u;
      ctx.N = (int)tmp58 < 0;
      ctx.Z = (tmp58) == 0;
      ctx.R1 = tmp58;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102155u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102154u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102154u)) return;
      L106:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 2, true);
      uint tmp59 = 2u;
      ctx.N = (int)tmp59 < 0;
      ctx.Z = (tmp59) == 0;
      ctx.R0 = tmp59;
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 60u, ctx.R0);
      L107:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34103292u, true);
      ctx.R14 = 34102163u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102162u);
      Funcs.FUN_02085FFC(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102162u)) return;
      L108:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 3, true);
      uint tmp299 = ctx.R0;
      uint op300 = 0u;
      uint tmp294 = tmp299 + op300;
      ctx.N = (int)tmp294 < 0;
      ctx.Z = (tmp294) == 0;
      ctx.C = (tmp294) < (tmp299);
      ctx.V = (int)((tmp299 ^ tmp294) & (op300 ^ tmp294)) < 0;
      // Unlike the first loop, FUN_02085FFC's result stays in R7 instead of going to the stack. It
      // survives the next three calls because R7 is callee-saved, and it is tested at L116.
      ctx.R7 = tmp294;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050592u, true);
      ctx.R14 = 34102169u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102168u);
      Funcs.FUN_02079220(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102168u)) return;
      L109:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102144u, 4, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102176u, 4, true);
      NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R0);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102692u);
      ctx.R2 = 35276984u;
      uint tmp301 = ctx.R0 << 2;
      ctx.N = (int)tmp301 < 0;
      ctx.Z = (tmp301) == 0;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R3 = tmp301;
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 16u);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R3);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050404u, true);
      ctx.R14 = 34102185u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102184u);
      Funcs.FUN_02079164(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102184u)) return;
      L110:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102176u, 3, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 32u);
      uint tmp302 = ctx.R0;
      uint op303 = ctx.R1;
      uint tmp296b = tmp302 - op303;
      ctx.N = (int)tmp296b < 0;
      ctx.Z = (tmp296b) == 0;
      ctx.C = (tmp302) >= (op303);
      ctx.V = (int)((tmp302 ^ op303) & (tmp302 ^ tmp296b)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102196u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102176u, 3, true);
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 32u, ctx.R0);
        uint tmp305 = 1u;
        ctx.N = (int)tmp305 < 0;
        ctx.Z = (tmp305) == 0;
        ctx.R0 = tmp305;
        NTRModern.ARM9.Memory.Write32(ctx.R6 + 28u, ctx.R0);
      }
      L111:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102176u, 5, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102680u);
      // Same change detection as L43 on base+40, with base+28 set to 1 when the value changes.
      ctx.R5 = 35276784u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 112u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050276u, true);
      ctx.R14 = 34102207u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102206u);
      Funcs.FUN_020790E4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102206u)) return;
      L112:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102176u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102208u, 2, true);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      uint tmp306 = ctx.R0 - ctx.R1;
      ctx.Z = (tmp306) == 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102218u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102208u, 3, true);
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 40u, ctx.R0);
        ctx.R0 = 1u;
        NTRModern.ARM9.Memory.Write32(ctx.R5 + 28u, ctx.R0);
      }
      L113:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102208u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
      uint tmp307 = ctx.R0;
      uint op308 = 1u;
      uint tmp303b = tmp307 - op308;
      ctx.N = (int)tmp303b < 0;
      ctx.Z = (tmp303b) == 0;
      ctx.C = (tmp307) >= (op308);
      ctx.V = (int)((tmp307 ^ op308) & (tmp307 ^ tmp303b)) < 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102238u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102208u, 7, true);
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
        uint tmp309 = ctx.R0 << 2;
        ctx.N = (int)tmp309 < 0;
        ctx.Z = (tmp309) == 0;
        ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
        ctx.R1 = tmp309;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
        ctx.R0 = 35276936u;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
        // FUN_0207A6E0 takes the place of FUN_0207C2F0 everywhere in this loop, with the same
        // arguments: the current table word and base+40.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055904u, true);
        ctx.R14 = 34102239u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34102238u);
        Funcs.FUN_0207A6E0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102238u)) return;
      }
      L114:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102208u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102240u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34050632u, true);
      ctx.R14 = 34102243u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102242u);
      Funcs.FUN_02079248(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102242u)) return;
      L115:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102240u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 28u);
      uint tmp310 = ctx.R0 - 1u;
      ctx.Z = (tmp310) == 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102300u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102240u, 12, true)
          + LibRecomp.ARM9.CPUTiming.FetchCycles(34102272u, 14, true);
        // With t, a and b as at L47, f is the word at 35277320 + 16*(9a + b) + 4. FUN_02079578
        // gets 35265420 + 598t + 200 + 20f, with R1 = -1 (20 - 21). For t = 1 and f = 2 the first
        // argument is 35266258.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102676u);
        ctx.R2 = 35265420u;
        ctx.R1 = ctx.R0 << 2;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
        ctx.R0 = 35276936u;
        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102672u);
        ctx.R0 = 598u;
        uint tmp313 = ctx.R1 * ctx.R0;
        ctx.R0 = tmp313;
        ctx.R2 = ctx.R2 + ctx.R0;
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
        ctx.R2 = ctx.R2 + 200u;
        ctx.R0 = ctx.R1 << 3;
        ctx.R0 = ctx.R1 + ctx.R0;
        ctx.R0 = ctx.R3 + ctx.R0;
        ctx.R1 = ctx.R0 << 4;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102696u);
        ctx.R0 = 35277320u;
        ctx.R3 = 20u;
        ctx.R0 = ctx.R0 + ctx.R1;
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4u);
        ctx.R1 = ctx.R0;
        uint tmp314 = ctx.R3 * ctx.R1;
        ctx.R1 = tmp314;
        ctx.R3 = ctx.R3 - 21u;
        ctx.R0 = ctx.R2 + ctx.R1;
        uint tmp317 = ctx.R3;
        uint tmp318 = 0u;
        uint tmp315 = tmp317 + tmp318;
        ctx.N = (int)tmp315 < 0;
        ctx.Z = (tmp315) == 0;
        ctx.C = (tmp315) < (tmp317);
        ctx.V = (int)((tmp317 ^ tmp315) & (tmp318 ^ tmp315)) < 0;
        ctx.R1 = tmp315;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051448u, true);
        ctx.R14 = 34102301u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34102300u);
        Funcs.FUN_02079578(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102300u)) return;
      }
      L116:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102272u, 2, true);
      // An R7 of 1 uses the record path below, 2 goes to L137, and any other value goes back to
      // L147.
      uint tmp319 = ctx.R7 - 1u;
      ctx.Z = (tmp319) == 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102504u, true);
        goto L137;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102304u, 16, true);
      // Keeps the record address 35277320 + 16*(9a + b) at offset 8 for L127, and loads the
      // record's first word into R7.
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 48u);
      ctx.R0 = ctx.R1 << 3;
      ctx.R0 = ctx.R1 + ctx.R0;
      ctx.R0 = ctx.R2 + ctx.R0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102696u);
      ctx.R3 = 35277320u;
      ctx.R1 = ctx.R0 << 4;
      uint tmp320 = ctx.R3;
      uint tmp321 = ctx.R1;
      uint tmp316 = tmp320 + tmp321;
      ctx.V = (int)((tmp320 ^ tmp316) & (tmp321 ^ tmp316)) < 0;
      ctx.R0 = tmp316;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 8u, ctx.R0);
      // FUN_02078DF4 receives the current index's table word. From here on R7 holds the record's
      // first word, no longer the FUN_02085FFC result.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
      ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
      uint tmp323 = ctx.R0 << 2;
      ctx.N = (int)tmp323 < 0;
      ctx.Z = (tmp323) == 0;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R1 = tmp323;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
      ctx.R0 = 35276936u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34049524u, true);
      ctx.R14 = 34102337u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102336u);
      Funcs.FUN_02078DF4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102336u)) return;
      L117:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 2, true);
      uint tmp325 = ctx.R0;
      uint op326 = 0u;
      uint tmp322 = tmp325 - op326;
      ctx.Z = (tmp322) == 0;
      ctx.V = (int)((tmp325 ^ op326) & (tmp325 ^ tmp322)) < 0;
      // A nonzero result calls FUN_0205CEA8(0, 308) via L118, where 308 is 77 shifted left by 2.
      // The state is left unchanged and control returns to L147.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102352u, true);
        goto L120;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 3, true);
      ctx.R1 = 77u;
      ctx.R0 = 0u;
      uint tmp327 = ctx.R1 << 2;
      ctx.N = (int)tmp327 < 0;
      ctx.Z = (tmp327) == 0;
      ctx.C = ((ctx.R1 & 0x40000000u) != 0u);
      ctx.R1 = tmp327;
      L118:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102346u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102346u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102351u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102350u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102350u)) return;
      L119:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
      goto L147;
      L120:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 2, true);
      uint tmp328 = ctx.R7;
      uint op329 = 1u;
      uint tmp324 = tmp328 - op329;
      ctx.N = (int)tmp324 < 0;
      ctx.C = (tmp328) >= (op329);
      ctx.V = (int)((tmp328 ^ op329) & (tmp328 ^ tmp324)) < 0;
      // A record word below 1 (signed) leads to FUN_020CCE08(0) at L135, again without changing
      // the state.
      if (ctx.N != (ctx.V)) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102496u, true);
        goto L135;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 4, true);
      // The record word is passed with the offset-120 buffer and then with the offset-52 buffer to
      // FUN_0203C8C0. The offset-52 buffer then goes to FUN_020750A0, whose result goes to
      // FUN_02025A28 with R0 = 1.
      ctx.R0 = ctx.R13 + 120u;
      uint tmp330 = ctx.R7;
      uint op331 = 0u;
      uint tmp325b = tmp330 + op331;
      ctx.N = (int)tmp325b < 0;
      ctx.Z = (tmp325b) == 0;
      ctx.C = (tmp325b) < (tmp330);
      ctx.V = (int)((tmp330 ^ tmp325b) & (op331 ^ tmp325b)) < 0;
      ctx.R1 = tmp325b;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
      ctx.R14 = 34102365u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102364u);
      Funcs.FUN_0203C8C0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102364u)) return;
      L121:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102336u, 2, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 2, true);
      ctx.R0 = ctx.R13 + 52u;
      uint tmp332 = ctx.R7;
      uint op333 = 0u;
      uint tmp326 = tmp332 + op333;
      ctx.N = (int)tmp326 < 0;
      ctx.Z = (tmp326) == 0;
      ctx.C = (tmp326) < (tmp332);
      ctx.V = (int)((tmp332 ^ tmp326) & (op333 ^ tmp326)) < 0;
      ctx.R1 = tmp326;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33802432u, true);
      ctx.R14 = 34102373u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102372u);
      Funcs.FUN_0203C8C0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102372u)) return;
      L122:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 3, true);
      ctx.R0 = ctx.R13 + 52u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34033824u, true);
      ctx.R14 = 34102379u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102378u);
      Funcs.FUN_020750A0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102378u)) return;
      L123:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 4, true);
      uint tmp334 = ctx.R0;
      uint op335 = 0u;
      uint tmp327b = tmp334 + op335;
      ctx.C = (tmp327b) < (tmp334);
      ctx.V = (int)((tmp334 ^ tmp327b) & (op335 ^ tmp327b)) < 0;
      ctx.R1 = tmp327b;
      uint tmp337 = 1u;
      ctx.N = (int)tmp337 < 0;
      ctx.Z = (tmp337) == 0;
      ctx.R0 = tmp337;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34102387u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102386u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102386u)) return;
      L124:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 3, true);
      // Word 1 of the offset-120 buffer, at offset 124, must be above 1 (unsigned). A value of 0
      // or 1 calls FUN_0205CEA8(0, 363) via L118 instead and leaves the state unchanged.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 124u);
      uint tmp338 = ctx.R0;
      uint op339 = 1u;
      uint tmp328b = tmp338 - op339;
      ctx.Z = (tmp328b) == 0;
      ctx.C = (tmp338) >= (op339);
      ctx.V = (int)((tmp338 ^ op339) & (tmp338 ^ tmp328b)) < 0;
      if (ctx.C && !ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102398u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 3, true);
        uint tmp340 = 0u;
        ctx.N = (int)tmp340 < 0;
        ctx.Z = (tmp340) == 0;
        ctx.R0 = tmp340;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102700u);
        ctx.R1 = 363u;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102346u, true);
        goto L118;
      }
      L125:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102368u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102400u, 3, true);
      ctx.R0 = 0u;
      // FUN_0205CEA8(0, 116): a nonzero result sets state 1 through L133, while zero goes on to
      // the entry steps below.
      uint tmp341 = 116u;
      ctx.N = (int)tmp341 < 0;
      ctx.Z = (tmp341) == 0;
      ctx.R1 = tmp341;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102407u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102406u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102406u)) return;
      L126:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102400u, 2, true);
      uint tmp342 = ctx.R0;
      uint op343 = 0u;
      uint tmp329b = tmp342 - op343;
      ctx.Z = (tmp329b) == 0;
      ctx.C = (tmp342) >= (op343);
      ctx.V = (int)((tmp342 ^ op343) & (tmp342 ^ tmp329b)) < 0;
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102490u, true);
        goto L133;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102400u, 11, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102432u, 1, true);
      // The entry address 35265420 + 598t goes to offset 36 and is passed to FUN_02025A28(13,
      // entry).
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
      ctx.R1 = ctx.R0 << 2;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
      ctx.R0 = 35276936u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102672u);
      ctx.R1 = 598u;
      uint tmp347 = ctx.R0 * ctx.R1;
      ctx.R1 = tmp347;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102676u);
      ctx.R0 = 35265420u;
      uint tmp348 = ctx.R0;
      uint tmp349 = ctx.R1;
      uint tmp346 = tmp348 + tmp349;
      ctx.C = (tmp346) < (tmp348);
      ctx.V = (int)((tmp348 ^ tmp346) & (tmp349 ^ tmp346)) < 0;
      ctx.R1 = tmp346;
      uint tmp345 = 13u;
      ctx.N = (int)tmp345 < 0;
      ctx.Z = (tmp345) == 0;
      ctx.R0 = tmp345;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 36u, ctx.R1);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33708584u, true);
      ctx.R14 = 34102435u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102434u);
      Funcs.FUN_02025A28(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102434u)) return;
      L127:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102432u, 6, true);
      // The call is FUN_020762D4(sp+36, record word, word at record+4), using the record address
      // kept at offset 8.
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8u);
      ctx.R0 = ctx.R13 + 36u;
      ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + 4u);
      uint tmp350 = ctx.R7;
      uint op351 = 0u;
      uint tmp348b = tmp350 + op351;
      ctx.N = (int)tmp348b < 0;
      ctx.Z = (tmp348b) == 0;
      ctx.C = (tmp348b) < (tmp350);
      ctx.V = (int)((tmp350 ^ tmp348b) & (op351 ^ tmp348b)) < 0;
      ctx.R1 = tmp348b;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038484u, true);
      ctx.R14 = 34102447u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102446u);
      Funcs.FUN_020762D4(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102446u)) return;
      L128:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102432u, 8, true);
      // The call is FUN_02076284(sp+36, first argument, 0, 0) with a stacked fifth argument of 0,
      // and its result becomes the return value.
      ctx.R0 = 0u;
      NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
      ctx.R0 = ctx.R13 + 36u;
      uint tmp353 = ctx.R4;
      uint op354 = 0u;
      uint tmp350b = tmp353 + op354;
      ctx.C = (tmp350b) < (tmp353);
      ctx.V = (int)((tmp353 ^ tmp350b) & (op354 ^ tmp350b)) < 0;
      ctx.R1 = tmp350b;
      ctx.R2 = 0u;
      uint tmp355 = 0u;
      ctx.N = (int)tmp355 < 0;
      ctx.Z = (tmp355) == 0;
      ctx.R3 = tmp355;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34038404u, true);
      ctx.R14 = 34102463u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102462u);
      Funcs.FUN_02076284(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102462u)) return;
      L129:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102432u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 7, true);
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 32u, ctx.R0);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 32u);
      uint tmp356 = ctx.R0 << 2;
      ctx.N = (int)tmp356 < 0;
      ctx.Z = (tmp356) == 0;
      ctx.C = ((ctx.R0 & 0x40000000u) != 0u);
      ctx.R1 = tmp356;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102684u);
      ctx.R0 = 35276936u;
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
      ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34055904u, true);
      ctx.R14 = 34102479u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102478u);
      Funcs.FUN_0207A6E0(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102478u)) return;
      L130:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 2, true);
      ctx.R0 = 0u;
      // After FUN_0207A6E0, FUN_0205CEA8(0, 119) is called and state 3 is stored through L134.
      uint tmp357 = 119u;
      ctx.N = (int)tmp357 < 0;
      ctx.Z = (tmp357) == 0;
      ctx.R1 = tmp357;
      L131:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 2, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102482u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102482u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102487u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102486u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102486u)) return;
      L132:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 2, true);
      uint tmp358 = 3u;
      ctx.N = (int)tmp358 < 0;
      ctx.Z = (tmp358) == 0;
      ctx.R0 = tmp358;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102492u, true);
      goto L134;
      L133:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 1, true);
      // Also reached from L139. It sets state 1.
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102490u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102490u);
      uint tmp359 = 1u;
      ctx.N = (int)tmp359 < 0;
      ctx.Z = (tmp359) == 0;
      ctx.R0 = tmp359;
      L134:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102464u, 2, true);
      // Stores the second loop's new state, which is 1 or 3, and returns to L147.
      NTRModern.ARM9.Memory.Write32(ctx.R5 + 60u, ctx.R0);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
      goto L147;
      L135:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 3, true);
      uint tmp360 = 0u;
      ctx.N = (int)tmp360 < 0;
      ctx.Z = (tmp360) == 0;
      ctx.R0 = tmp360;
      // FUN_020CCE08(0) is called when the record word is below 1; the state is unchanged.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34393608u, true);
      ctx.R14 = 34102503u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102502u);
      Funcs.FUN_020CCE08(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102502u)) return;
      L136:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
      goto L147;
      L137:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 2, true);
      uint tmp361 = ctx.R7;
      uint op362 = 2u;
      uint tmp356b = tmp361 - op362;
      ctx.N = (int)tmp356b < 0;
      ctx.Z = (tmp356b) == 0;
      ctx.C = (tmp361) >= (op362);
      ctx.V = (int)((tmp361 ^ op362) & (tmp361 ^ tmp356b)) < 0;
      // For R7 = 2, FUN_0205CEA8(0, 120) is called. A nonzero result sets state 1; zero calls
      // FUN_0205CEA8(0, 121) through L131 and sets state 3.
      if (!ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102570u, true);
        goto L147;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 5, true);
      ctx.R0 = 0u;
      ctx.R1 = 120u;
      uint tmp364 = 0u;
      ctx.N = (int)tmp364 < 0;
      ctx.Z = (tmp364) == 0;
      ctx.R7 = tmp364;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102519u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102518u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102518u)) return;
      L138:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 2, true);
      uint tmp365 = ctx.R0;
      uint op366 = 0u;
      uint tmp358b = tmp365 - op366;
      ctx.Z = (tmp358b) == 0;
      ctx.C = (tmp365) >= (op366);
      ctx.V = (int)((tmp365 ^ op366) & (tmp365 ^ tmp358b)) < 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102528u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102496u, 3, true);
        uint tmp367 = ctx.R7;
        uint op368 = 0u;
        uint tmp361b = tmp367 + op368;
        ctx.C = (tmp361b) < (tmp367);
        ctx.V = (int)((tmp367 ^ tmp361b) & (op368 ^ tmp361b)) < 0;
        ctx.R0 = tmp361b;
        uint tmp370 = 121u;
        ctx.N = (int)tmp370 < 0;
        ctx.Z = (tmp370) == 0;
        ctx.R1 = tmp370;
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102482u, true);
        goto L131;
      }
      L139:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102490u, true);
      goto L133;
      L140:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 2, true);
      // L140 mirrors L66 call for call, and it clears this loop's continue flag at offset 12.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33997464u, true);
      ctx.R14 = 34102535u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102534u);
      Funcs.FUN_0206C298(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102534u)) return;
      L141:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34030504u, true);
      ctx.R14 = 34102539u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102538u);
      Funcs.FUN_020743A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102538u)) return;
      L142:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 5, true);
      // Clearing offset 12 ends the second loop once L147 has run FUN_020249A8 and L148 tests the
      // flag.
      ctx.R0 = 0u;
      NTRModern.ARM9.Memory.Write32(ctx.R13 + 12u, ctx.R0);
      uint tmp372 = 0u;
      ctx.N = (int)tmp372 < 0;
      ctx.Z = (tmp372) == 0;
      ctx.R0 = tmp372;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33936688u, true);
      ctx.R14 = 34102549u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102548u);
      Funcs.FUN_0205D530(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102548u)) return;
      L143:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 3, true);
      uint tmp373 = 1u;
      ctx.N = (int)tmp373 < 0;
      ctx.Z = (tmp373) == 0;
      ctx.R0 = tmp373;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33936688u, true);
      ctx.R14 = 34102555u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102554u);
      Funcs.FUN_0205D530(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102554u)) return;
      L144:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297512u, true);
      ctx.R14 = 34102559u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102558u);
      Funcs.FUN_020B56A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102558u)) return;
      L145:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102528u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34297888u, true);
      ctx.R14 = 34102563u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102562u);
      Funcs.FUN_020B5820(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102562u)) return;
      L146:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 4, true);
      ctx.R0 = 1u;
      uint tmp375 = 0u;
      ctx.N = (int)tmp375 < 0;
      ctx.Z = (tmp375) == 0;
      ctx.R1 = tmp375;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33942856u, true);
      ctx.R14 = 34102571u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102570u);
      Funcs.FUN_0205ED48(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102570u)) return;
      L147:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33704360u, true);
      ctx.R14 = 34102575u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102574u);
      Funcs.FUN_020249A8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102574u)) return;
      L148:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 3, true);
      // A nonzero continue flag at offset 12 loops back to L98. A zero flag loads the value saved
      // at offset 16 and joins L76, which passes that value to FUN_0205F034 and then ends at L152.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12u);
      uint tmp376 = ctx.R0;
      uint op377 = 0u;
      uint tmp369 = tmp376 - op377;
      ctx.N = (int)tmp369 < 0;
      ctx.Z = (tmp369) == 0;
      ctx.C = (tmp376) >= (op377);
      ctx.V = (int)((tmp376 ^ op377) & (tmp376 ^ tmp369)) < 0;
      if (ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102582u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102056u, true);
        goto L98;
      }
      L149:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 2, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34101814u, true);
      goto L76;
      L150:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 2, true);
      // Shared failure call FUN_0205CEA8(0, 117) for both FUN_02078DD4 checks, which then falls
      // into L151 and L152.
      ctx.R0 = 0u;
      uint tmp378 = 117u;
      ctx.N = (int)tmp378 < 0;
      ctx.Z = (tmp378) == 0;
      ctx.R1 = tmp378;
      L151:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102560u, 1, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102592u, 1, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33935016u, true);
      ctx.R14 = 34102595u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102594u);
      Funcs.FUN_0205CEA8(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102594u)) return;
      L152:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102592u, 5, true);
      ctx.R1 = 0u;
      // Final checks only run when a result was recorded; a return slot of -1 goes straight to the
      // epilogue. This block is reached from the FUN_02075C14 cases, the failure calls and both
      // loops' exits.
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
      ctx.R1 = ~(ctx.R1);
      uint tmp379 = ctx.R0;
      uint op380 = ctx.R1;
      uint tmp373b = tmp379 - op380;
      ctx.N = (int)tmp373b < 0;
      ctx.Z = (tmp373b) == 0;
      ctx.C = (tmp379) >= (op380);
      ctx.V = (int)((tmp379 ^ op380) & (tmp379 ^ tmp373b)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
        goto L165;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102592u, 4, true);
      ctx.R0 = ctx.R13 + 136u;
      // If byte 8 of the offset-136 buffer (offset 144) equals 5, FUN_020CCAA0(60, 0, 0, 16) is
      // called with 0 as the stacked fifth argument.
      ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 8u);
      uint tmp381 = ctx.R0;
      uint op382 = 5u;
      uint tmp374 = tmp381 - op382;
      ctx.Z = (tmp374) == 0;
      ctx.C = (tmp381) >= (op382);
      ctx.V = (int)((tmp381 ^ op382) & (tmp381 ^ tmp374)) < 0;
      if (!ctx.Z) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102626u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102592u, 6, true)
          + LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 1, true);
        ctx.R1 = 0u;
        ctx.R0 = 60u;
        ctx.R2 = 0u;
        uint tmp383 = 16u;
        ctx.N = (int)tmp383 < 0;
        ctx.Z = (tmp383) == 0;
        ctx.R3 = tmp383;
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R1);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34392736u, true);
        ctx.R14 = 34102627u;
        LibRecomp.ARM9.Recomp.PushActiveCall(34102626u);
        Funcs.FUN_020CCAA0(ctx);
        LibRecomp.ARM9.Recomp.PopActiveCall();
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102626u)) return;
      }
      L153:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 3, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34102704u);
      // Signed dispatch on the first argument, R4. For 273: FUN_02078A44(17, 0, 0), then, if
      // nonzero, FUN_02078A8C(17, 1, 0). For 225: FUN_02078A8C(19, 1, 1). For 226:
      // FUN_02078A8C(19, 2, 1). For 300: FUN_02078A44(20, 0, 0), then, if nonzero,
      // FUN_02078A8C(20, 1, 1). Any other value makes no call.
      ctx.R1 = 273u;
      uint tmp384 = ctx.R4;
      uint op385 = ctx.R1;
      uint tmp375b = tmp384 - op385;
      ctx.N = (int)tmp375b < 0;
      ctx.Z = (tmp375b) == 0;
      ctx.C = (tmp384) >= (op385);
      ctx.V = (int)((tmp384 ^ op385) & (tmp384 ^ tmp375b)) < 0;
      if (!ctx.Z && (ctx.N == (ctx.V))) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102650u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 1, true);
        // Not greater than 273, combined with N equal to V (greater or equal), means R4 is exactly
        // 273.
        if (ctx.N == (ctx.V)) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102708u, true);
          goto L156;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 2, true);
        uint tmp386 = ctx.R4;
        uint op387 = 226u;
        uint tmp378b = tmp386 - op387;
        ctx.N = (int)tmp378b < 0;
        ctx.Z = (tmp378b) == 0;
        ctx.C = (tmp386) >= (op387);
        ctx.V = (int)((tmp386 ^ op387) & (tmp386 ^ tmp378b)) < 0;
        // Below 273, values above 226 or below 225 leave immediately. The two equality tests that
        // follow separate 225 from 226.
        if (!ctx.Z && (ctx.N == (ctx.V))) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
          goto L165;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 2, true);
        uint tmp388 = ctx.R4;
        uint op389 = 225u;
        uint tmp379b = tmp388 - op389;
        ctx.N = (int)tmp379b < 0;
        ctx.Z = (tmp379b) == 0;
        ctx.C = (tmp388) >= (op389);
        ctx.V = (int)((tmp388 ^ op389) & (tmp388 ^ tmp379b)) < 0;
        if (ctx.N != (ctx.V)) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
          goto L165;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 1, true);
        if (ctx.Z) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102734u, true);
          goto L159;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 2, true);
        uint tmp390 = ctx.R4;
        uint op391 = 226u;
        uint tmp380 = tmp390 - op391;
        ctx.N = (int)tmp380 < 0;
        ctx.Z = (tmp380) == 0;
        ctx.C = (tmp390) >= (op391);
        ctx.V = (int)((tmp390 ^ op391) & (tmp390 ^ tmp380)) < 0;
        if (ctx.Z) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102738u, true);
          goto L160;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
        goto L165;
      }
      L154:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102624u, 3, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102656u, 1, true);
      // R1 still holds 273, so R0 = 300. Values above 300 go to L155, and exactly 300 goes to
      // L161.
      ctx.R0 = ctx.R1;
      ctx.R0 = ctx.R0 + 27u;
      uint tmp392 = ctx.R4;
      uint op393 = ctx.R0;
      uint tmp381b = tmp392 - op393;
      ctx.N = (int)tmp381b < 0;
      ctx.Z = (tmp381b) == 0;
      ctx.V = (int)((tmp392 ^ op393) & (tmp392 ^ tmp381b)) < 0;
      if (!ctx.Z && (ctx.N == (ctx.V))) NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102666u, true);
      else {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102656u, 3, true);
        ctx.R1 = ctx.R1 + 27u;
        uint tmp394 = ctx.R4;
        uint op395 = ctx.R1;
        uint tmp383b = tmp394 - op395;
        ctx.N = (int)tmp383b < 0;
        ctx.Z = (tmp383b) == 0;
        ctx.C = (tmp394) >= (op395);
        ctx.V = (int)((tmp394 ^ op395) & (tmp394 ^ tmp383b)) < 0;
        if (ctx.Z) {
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102746u, true);
          goto L161;
        }
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102656u, 1, true);
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
        goto L165;
      }
      L155:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102656u, 3, true);
      // R1 = 273 + 82 = 355 is compared with R4, but control goes to the epilogue whatever the
      // outcome.
      ctx.R1 = ctx.R1 + 82u;
      uint tmp396 = ctx.R4;
      uint op397 = ctx.R1;
      uint tmp385 = tmp396 - op397;
      ctx.N = (int)tmp385 < 0;
      ctx.Z = (tmp385) == 0;
      ctx.C = (tmp396) >= (op397);
      ctx.V = (int)((tmp396 ^ op397) & (tmp396 ^ tmp385)) < 0;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
      goto L165;
      L156:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102688u, 6, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 1, true);
      // R5 keeps 17 and R4 keeps 0 for the second call, because FUN_02078A44 may overwrite R0-R3.
      // The first argument held in R4 is not needed after the dispatch.
      ctx.R0 = 17u;
      ctx.R1 = 0u;
      ctx.R2 = 0u;
      ctx.R5 = 17u;
      uint tmp398 = 0u;
      ctx.N = (int)tmp398 < 0;
      ctx.Z = (tmp398) == 0;
      ctx.R4 = tmp398;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048580u, true);
      ctx.R14 = 34102723u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102722u);
      Funcs.FUN_02078A44(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102722u)) return;
      L157:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 2, true);
      uint tmp399 = ctx.R0;
      uint op400 = 0u;
      uint tmp386b = tmp399 - op400;
      ctx.N = (int)tmp386b < 0;
      ctx.Z = (tmp386b) == 0;
      ctx.C = (tmp399) >= (op400);
      ctx.V = (int)((tmp399 ^ op400) & (tmp399 ^ tmp386b)) < 0;
      // A zero result from FUN_02078A44 skips FUN_02078A8C.
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
        goto L165;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 3, true);
      // R0 = 17, R1 = 1 and R2 = 0 are passed through L158 to the shared FUN_02078A8C call at
      // L164.
      ctx.R0 = ctx.R5;
      ctx.R1 = 1u;
      uint tmp401 = ctx.R4;
      uint op402 = 0u;
      uint tmp387b = tmp401 + op402;
      ctx.N = (int)tmp387b < 0;
      ctx.Z = (tmp387b) == 0;
      ctx.C = (tmp387b) < (tmp401);
      ctx.V = (int)((tmp401 ^ tmp387b) & (op402 ^ tmp387b)) < 0;
      ctx.R2 = tmp387b;
      L158:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 1, true);
      LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34102732u);
      if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34102732u);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102768u, true);
      goto L164;
      L159:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 2, true);
      // For 225, R0 = 19, and L163 then sets R1 = 1 and R2 = 1.
      ctx.R0 = 19u;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102764u, true);
      goto L163;
      L160:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 4, true);
      // For 226, R0 = 19, R1 = 2 and R2 = 1, and L158 services events before the shared call.
      ctx.R0 = 19u;
      ctx.R1 = 2u;
      uint tmp403 = 1u;
      ctx.N = (int)tmp403 < 0;
      ctx.Z = (tmp403) == 0;
      ctx.R2 = tmp403;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102732u, true);
      goto L158;
      L161:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102720u, 3, true)
        + LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 3, true);
      // R4 is reused to hold 20 across the FUN_02078A44 call.
      ctx.R0 = 20u;
      ctx.R1 = 0u;
      ctx.R2 = 0u;
      uint tmp404 = 20u;
      ctx.N = (int)tmp404 < 0;
      ctx.Z = (tmp404) == 0;
      ctx.R4 = tmp404;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048580u, true);
      ctx.R14 = 34102759u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102758u);
      Funcs.FUN_02078A44(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102758u)) return;
      L162:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 2, true);
      uint tmp405 = ctx.R0;
      uint op406 = 0u;
      uint tmp388b = tmp405 - op406;
      ctx.N = (int)tmp388b < 0;
      ctx.Z = (tmp388b) == 0;
      ctx.C = (tmp405) >= (op406);
      ctx.V = (int)((tmp405 ^ op406) & (tmp405 ^ tmp388b)) < 0;
      if (ctx.Z) {
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34102772u, true);
        goto L165;
      }
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 1, true);
      uint tmp407 = ctx.R4;
      uint op408 = 0u;
      uint tmp389b = tmp407 + op408;
      ctx.C = (tmp389b) < (tmp407);
      ctx.V = (int)((tmp407 ^ tmp389b) & (op408 ^ tmp389b)) < 0;
      // For 300, R0 = 20 comes from R4, and then L163 sets R1 = R2 = 1.
      ctx.R0 = tmp389b;
      L163:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 2, true);
      ctx.R1 = 1u;
      uint tmp410 = 1u;
      ctx.N = (int)tmp410 < 0;
      ctx.Z = (tmp410) == 0;
      ctx.R2 = tmp410;
      L164:;
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 2, true);
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34048652u, true);
      ctx.R14 = 34102773u;
      LibRecomp.ARM9.Recomp.PushActiveCall(34102772u);
      // Shared final call for the values 225, 226, 273 and 300, with R0-R2 set by whichever path
      // led here.
      Funcs.FUN_02078A8C(ctx);
      LibRecomp.ARM9.Recomp.PopActiveCall();
      if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34102772u)) return;
      L165:;
      // Epilogue, reached by every path. The return slot at offset 32 becomes R0, the local area
      // is released, and the six pushed words are popped: R3-R7 are restored and the sixth word
      // becomes the return address rather than R14.
      NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34102752u, 3, true);
      ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 32u);
      // Adding 152 back undoes the local reservation, so R13 points at the saved R3.
      ctx.R13 = ctx.R13 + 152u;
      uint addr0 = ctx.R13;
      uint addr1 = addr0;
      ctx.R3 = NTRModern.ARM9.Memory.Read32(addr1);
      ctx.R4 = NTRModern.ARM9.Memory.Read32(addr1 + 4u);
      ctx.R5 = NTRModern.ARM9.Memory.Read32(addr1 + 8u);
      ctx.R6 = NTRModern.ARM9.Memory.Read32(addr1 + 12u);
      ctx.R7 = NTRModern.ARM9.Memory.Read32(addr1 + 16u);
      uint retAddr = NTRModern.ARM9.Memory.Read32(addr1 + 20u);
      // Mirrors the prologue's SequentialSaving adjustment, this time for six consecutive loads.
      NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr1, 6, false);
      // R13 ends 24 bytes higher, back at its value on entry.
      ctx.R13 = addr0 + 24u;
      // The branch charge is given whether bit 0 of the popped address is set, unlike the calls
      // above, which always pass true.
      NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
      // The usual case: the popped address equals the R14 captured at entry, so control finishes
      // at L166 without any jump.
      if ((retAddr & 0xFFFFFFFEu) == pc) goto L166;
      // If the popped address is one of this routine's block starts, execution continues at the
      // matching label instead of leaving.
      switch (retAddr & 0xFFFFFFFEu) {
        case 34101054u: goto L5;
        case 34101096u: goto L6;
        case 34101100u: goto L7;
        case 34101102u: goto L8;
        case 34101118u: goto L10;
        case 34101120u: goto L11;
        case 34101138u: goto L13;
        case 34101156u: goto L15;
        case 34101174u: goto L17;
        case 34101184u: goto L19;
        case 34101192u: goto L20;
        case 34101210u: goto L21;
        case 34101226u: goto L22;
        case 34101230u: goto L23;
        case 34101294u: goto L25;
        case 34101296u: goto L26;
        case 34101318u: goto L27;
        case 34101320u: goto L28;
        case 34101338u: goto L30;
        case 34101346u: goto L31;
        case 34101366u: goto L32;
        case 34101378u: goto L34;
        case 34101390u: goto L35;
        case 34101394u: goto L36;
        case 34101428u: goto L37;
        case 34101440u: goto L39;
        case 34101478u: goto L43;
        case 34101500u: goto L45;
        case 34101522u: goto L46;
        case 34101578u: goto L48;
        case 34101712u: goto L57;
        case 34101720u: goto L59;
        case 34101722u: goto L60;
        case 34101726u: goto L61;
        case 34101734u: goto L63;
        case 34101758u: goto L65;
        case 34101760u: goto L66;
        case 34101800u: goto L73;
        case 34101812u: goto L75;
        case 34101814u: goto L76;
        case 34101820u: goto L78;
        case 34101822u: goto L79;
        case 34101832u: goto L81;
        case 34101838u: goto L82;
        case 34101884u: goto L83;
        case 34101936u: goto L84;
        case 34101960u: goto L86;
        case 34101972u: goto L87;
        case 34101998u: goto L89;
        case 34102006u: goto L91;
        case 34102012u: goto L93;
        case 34102014u: goto L94;
        case 34102036u: goto L95;
        case 34102038u: goto L96;
        case 34102056u: goto L98;
        case 34102064u: goto L99;
        case 34102084u: goto L100;
        case 34102096u: goto L102;
        case 34102108u: goto L103;
        case 34102112u: goto L104;
        case 34102146u: goto L105;
        case 34102158u: goto L107;
        case 34102196u: goto L111;
        case 34102218u: goto L113;
        case 34102238u: goto L114;
        case 34102300u: goto L116;
        case 34102346u: goto L118;
        case 34102352u: goto L120;
        case 34102398u: goto L125;
        case 34102482u: goto L131;
        case 34102490u: goto L133;
        case 34102492u: goto L134;
        case 34102496u: goto L135;
        case 34102504u: goto L137;
        case 34102528u: goto L139;
        case 34102530u: goto L140;
        case 34102570u: goto L147;
        case 34102582u: goto L149;
        case 34102586u: goto L150;
        case 34102590u: goto L151;
        case 34102594u: goto L152;
        case 34102626u: goto L153;
        case 34102650u: goto L154;
        case 34102666u: goto L155;
        case 34102708u: goto L156;
        case 34102732u: goto L158;
        case 34102734u: goto L159;
        case 34102738u: goto L160;
        case 34102746u: goto L161;
        case 34102764u: goto L163;
        case 34102768u: goto L164;
        case 34102772u: goto L165;
      }
      // An address from 34100986 up to 34102777 that matched no label lies inside this routine but
      // not at a known block start, and it raises JumpError. Because the subtraction is unsigned,
      // lower addresses wrap to large values; the entry address 34100984 therefore passes through
      // to IndirectJump.
      if ((retAddr & 0xFFFFFFFEu) - 34100986u < 1792u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020856F8", 34102776u, retAddr);
      // Any other address is run through IndirectJump. TailJump is then given the R14 value from
      // before that jump together with the caller's return address captured at entry.
      uint savedLr2 = ctx.R14;
      LibRecomp.ARM9.Recomp.IndirectJump(ctx, retAddr);
      LibRecomp.ARM9.Recomp.TailJump(ctx, savedLr2, pc);
      L166:;
      // Both the normal return and the tail-jump path end here. Bit 5 of CPSR is the ARM
      // Thumb-state bit; it is set from bit 0 of the return address.
      ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (retAddr & 1u) << 5, 0xFF);
    }
  }
}
