/*
 * Runs one guest routine against the ARM9 register context ctx. Every load and store goes to guest
 * memory through the imported Memory and Loads helpers, and every instruction fetch, literal read
 * and branch is charged to Scheduler.Cycles. Control moves by goto between labels that stand for
 * guest addresses. A six-word frame is pushed at entry and popped by one of three epilogues, each
 * of which either returns, continues at a label in this method, throws, or hands the popped
 * address to IndirectJump. Every outgoing call sets R14 to the site plus one, brackets the callee
 * with PushActiveCall and PopActiveCall, and stops early while an unwind passes through. A later
 * run with a pending resume enters through the table at the top and relies on R4, R5, R6 and the
 * frame still holding what this method put there.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Loads;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Sets up the object at R0 according to the mode in R2. Modes 0 and 2 run the full setup
        /// of position, motion and state fields and differ only in a few offsets and one literal.
        /// Mode 1 only sets the halfword at +144 to 7 and makes one call. Any other mode returns
        /// without writing a field. In modes 0 and 2, R1 is stored as a halfword at +264. R2–R6 and
        /// the return address are saved in a 24-byte frame and reloaded on every exit.
        /// </summary>
        public static void FUN_020A3040(RecompContext ctx) {
            // Reports entry under the same address that the first fetch charge and the entry event
            // check use below.
            Recomp.NoteEntry(34222144);
            // This is the caller's return address with the Thumb bit cleared. Each epilogue
            // compares the popped return address with it to tell a plain return from one that
            // lands somewhere else.
            uint _as = ctx.R14 & 0xfffffffe;
            // A run that was unwound inside a callee comes back in here. Each key is the even
            // address of a call site, and the jump lands just after that call with the registers
            // as ctx now holds them. The prologue and the entry event check are skipped, so R13
            // must still point at this routine's 24-byte frame. Every PushActiveCall address below
            // needs an entry here. If none matches, execution falls through to a fresh start.
            if (Recomp.HasPendingResume)
            {
                // Keys are not only call sites. 34222154 here, and later ones such as 34222228 and
                // 34222244, are branch targets (L0, L5, L8), and every address in the epilogue
                // switches also appears in this list. A resume to a label skips the jump charge
                // that a branch into it would have added.
                if (Recomp.TakePendingResume(34222154)) goto L0;
                // Resuming at L1 takes R0 as the value FUN_020C41EC returned, since L1 moves R0
                // into R1 at once. R5 must still be the object pointer, and R4 must still be 264
                // for the later 512 arithmetic.
                if (Recomp.TakePendingResume(34222164)) goto L1;
                if (Recomp.TakePendingResume(34222176)) goto L2;
                // 34222216 leads to L3, which copies R0 into R1 as the result of FUN_020182C8. The
                // key is the call site, one less than the R14 value set there.
                if (Recomp.TakePendingResume(34222216)) goto L3;
                if (Recomp.TakePendingResume(34222226)) goto L4;
                if (Recomp.TakePendingResume(34222228)) goto L5;
                if (Recomp.TakePendingResume(34222234)) goto L6;
                if (Recomp.TakePendingResume(34222242)) goto L7;
                // 34222244 is L8, the nonzero-record variant. Resuming there relies on R1 still
                // being 176 from the table test, because L8 builds both of its offsets from R1.
                if (Recomp.TakePendingResume(34222244)) goto L8;
                if (Recomp.TakePendingResume(34222266)) goto L9;
                if (Recomp.TakePendingResume(34222276)) goto L10;
                if (Recomp.TakePendingResume(34222278)) goto L11;
                if (Recomp.TakePendingResume(34222284)) goto L12;
                if (Recomp.TakePendingResume(34222292)) goto L13;
                // 34222296 is the first FUN_020189D8 site. Resuming lands at L14, which stores R0
                // at +200 as that call's result.
                if (Recomp.TakePendingResume(34222296)) goto L14;
                if (Recomp.TakePendingResume(34222316)) goto L15;
                if (Recomp.TakePendingResume(34222326)) goto L16;
                if (Recomp.TakePendingResume(34222328)) goto L17;
                if (Recomp.TakePendingResume(34222334)) goto L18;
                if (Recomp.TakePendingResume(34222342)) goto L19;
                if (Recomp.TakePendingResume(34222346)) goto L20;
                if (Recomp.TakePendingResume(34222372)) goto L21;
                if (Recomp.TakePendingResume(34222382)) goto L22;
                if (Recomp.TakePendingResume(34222384)) goto L23;
                if (Recomp.TakePendingResume(34222390)) goto L24;
                if (Recomp.TakePendingResume(34222398)) goto L25;
                if (Recomp.TakePendingResume(34222402)) goto L26;
                if (Recomp.TakePendingResume(34222424)) goto L27;
                if (Recomp.TakePendingResume(34222432)) goto L28;
                // 34222452 is L29, which forces R0 to 0 and so continues as the bit-5-clear path
                // whatever R0 held.
                if (Recomp.TakePendingResume(34222452)) goto L29;
                // 34222454 is L30, which branches on R0 as it stands, so a resume there needs R0
                // to already be the 0 or 1 flag.
                if (Recomp.TakePendingResume(34222454)) goto L30;
                if (Recomp.TakePendingResume(34222464)) goto L31;
                // 34222482 is the mode 0 FUN_020A3B2C site. The stack words [R13] = 0 and [R13+4]
                // = 1 were written before that call, so a resume here finds them already in the
                // frame.
                if (Recomp.TakePendingResume(34222482)) goto L32;
                if (Recomp.TakePendingResume(34222490)) goto L33;
                if (Recomp.TakePendingResume(34222494)) goto L34;
                if (Recomp.TakePendingResume(34222506)) goto L35;
                if (Recomp.TakePendingResume(34222524)) goto L36;
                if (Recomp.TakePendingResume(34222558)) goto L37;
                if (Recomp.TakePendingResume(34222566)) goto L38;
                if (Recomp.TakePendingResume(34222582)) goto L39;
                if (Recomp.TakePendingResume(34222596)) goto L40;
                if (Recomp.TakePendingResume(34222602)) goto L41;
                if (Recomp.TakePendingResume(34222608)) goto L42;
                // 34222614 is L43, the split for nonzero modes. Resuming there reads R2 from ctx
                // again, so it picks mode 1 or 2 correctly only if R2 still holds the entry mode.
                if (Recomp.TakePendingResume(34222614)) goto L43;
                if (Recomp.TakePendingResume(34222632)) goto L44;
                if (Recomp.TakePendingResume(34222634)) goto L45;
                // From 34222640 (L46) to the end of the table, every key lies in the mode 2 block,
                // whose labels run from L46 to L89.
                if (Recomp.TakePendingResume(34222640)) goto L46;
                if (Recomp.TakePendingResume(34222650)) goto L47;
                if (Recomp.TakePendingResume(34222662)) goto L48;
                if (Recomp.TakePendingResume(34222702)) goto L49;
                if (Recomp.TakePendingResume(34222712)) goto L50;
                if (Recomp.TakePendingResume(34222714)) goto L51;
                if (Recomp.TakePendingResume(34222720)) goto L52;
                if (Recomp.TakePendingResume(34222728)) goto L53;
                if (Recomp.TakePendingResume(34222730)) goto L54;
                if (Recomp.TakePendingResume(34222754)) goto L55;
                if (Recomp.TakePendingResume(34222764)) goto L56;
                if (Recomp.TakePendingResume(34222766)) goto L57;
                if (Recomp.TakePendingResume(34222772)) goto L58;
                if (Recomp.TakePendingResume(34222780)) goto L59;
                if (Recomp.TakePendingResume(34222784)) goto L60;
                if (Recomp.TakePendingResume(34222806)) goto L61;
                if (Recomp.TakePendingResume(34222816)) goto L62;
                if (Recomp.TakePendingResume(34222818)) goto L63;
                if (Recomp.TakePendingResume(34222824)) goto L64;
                if (Recomp.TakePendingResume(34222832)) goto L65;
                if (Recomp.TakePendingResume(34222836)) goto L66;
                if (Recomp.TakePendingResume(34222862)) goto L67;
                if (Recomp.TakePendingResume(34222872)) goto L68;
                if (Recomp.TakePendingResume(34222874)) goto L69;
                if (Recomp.TakePendingResume(34222880)) goto L70;
                if (Recomp.TakePendingResume(34222888)) goto L71;
                if (Recomp.TakePendingResume(34222892)) goto L72;
                if (Recomp.TakePendingResume(34222914)) goto L73;
                if (Recomp.TakePendingResume(34222922)) goto L74;
                if (Recomp.TakePendingResume(34222942)) goto L75;
                if (Recomp.TakePendingResume(34222944)) goto L76;
                if (Recomp.TakePendingResume(34222954)) goto L77;
                if (Recomp.TakePendingResume(34222972)) goto L78;
                if (Recomp.TakePendingResume(34222992)) goto L79;
                if (Recomp.TakePendingResume(34222998)) goto L80;
                if (Recomp.TakePendingResume(34223002)) goto L81;
                if (Recomp.TakePendingResume(34223014)) goto L82;
                if (Recomp.TakePendingResume(34223032)) goto L83;
                if (Recomp.TakePendingResume(34223066)) goto L84;
                if (Recomp.TakePendingResume(34223074)) goto L85;
                if (Recomp.TakePendingResume(34223090)) goto L86;
                if (Recomp.TakePendingResume(34223106)) goto L87;
                if (Recomp.TakePendingResume(34223120)) goto L88;
                // 34223126 is L89. Resuming there runs the shared exit at once, popping the six
                // saved words, so R13 must be exactly the frame base.
                if (Recomp.TakePendingResume(34223126)) goto L89;
            }
            // Charges the fetch of the block's first four instructions before any of them take
            // effect. Each later block charges its own count at its label, and lines that add two
            // FetchCycles terms split that count between two base addresses.
            Scheduler.Cycles += CPUTiming.FetchCycles(34222144, 4, true);
            Recomp.NoteBlock(ctx, 34222144);
            if (Cycles >= NextEvent)
            {
                // HandleEvents runs before the prologue touches memory, so any event due by now
                // sees the caller's registers and stack as they were passed in.
                Recomp.HandleEvents(ctx, 34222144);
            }
            // The push writes R2, R3, R4, R5, R6 and R14 at ascending addresses from R13 - 24, so
            // R2 sits in the lowest slot. All three epilogues depend on this exact layout when
            // they pop.
            uint daa9e7b8 = ctx.R13;
            uint dadd2ce4 = daa9e7b8 - 24;
            Write32(dadd2ce4, ctx.R2);
            Write32(dadd2ce4 + 4, ctx.R3);
            Write32(dadd2ce4 + 8, ctx.R4);
            Write32(dadd2ce4 + 12, ctx.R5);
            Write32(dadd2ce4 + 16, ctx.R6);
            Write32(dadd2ce4 + 20, ctx.R14);
            // The six stores are charged as one burst: what SequentialSaving returns for six words
            // at the frame base is taken off the running count. Each epilogue subtracts the
            // matching amount for its six loads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dadd2ce4, 6, true);
            // R13 drops by 24 only after all six stores have used the old value. From here on,
            // [R13] and [R13+4] are the saved R2 and R3 slots.
            ctx.R13 = daa9e7b8 - 24;

            // R5 holds the object pointer for the whole body, and every field offset below is
            // relative to it. R0 is clobbered by each call, so the object address must be taken
            // from R5.
            ctx.R5 = ctx.R0;
            // R2 is copied for the compare and is not changed. Modes 1 and 2 are told apart later
            // by comparing ctx.R2 again at L43 and L45.
            uint daa9e7bc = ctx.R2;
            uint daa9e7c0 = 0;
            // This is the mode test. Only Z decides, so mode 0 runs here and every nonzero mode
            // goes to L43, where 1 and 2 are split.
            uint daa9e7c4 = daa9e7bc - daa9e7c0;
            ctx.Z = daa9e7c4 == 0;
            ctx.V = (int)((daa9e7bc ^ daa9e7c0) & (daa9e7bc ^ daa9e7c4)) < 0;
            if (!ctx.Z)
            {
                // The taken branch charges one more fetch for this block and a jump to 34222614,
                // the address of L43.
                Scheduler.Cycles += CPUTiming.FetchCycles(34222144, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34222614, true);
                goto L43;
            }
            // Mode 0 falls through into L0 but is still charged a jump to L0's address, 34222154.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222154, true);
        L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222144, 5, true);
            // 66 << 2 = 264, the offset of the halfword that receives entry R1. The shift's carry
            // comes from bit 30 of the source. R4 keeps 264 for later use as a base.
            ctx.R4 = 66;
            uint daa9e7c8 = ctx.R4 << 2;
            ctx.N = (int)daa9e7c8 < 0;
            ctx.Z = daa9e7c8 == 0;
            ctx.C = (ctx.R4 & 0x40000000) != 0;
            ctx.R4 = daa9e7c8;
            // Write16 keeps only the low 16 bits of entry R1. For example, R1 = 70000 stores 4464.
            // R5 + R4 is object + 264.
            Write16(ctx.R5 + ctx.R4, (ushort)ctx.R1);
            // The call target is charged with JumpCycles before the call is made, and the fetch
            // for the block after the call is charged only on return, at L1.
            Scheduler.Cycles += CPUTiming.JumpCycles(34357740, true);
            // The return address is the call site + 1. Bit 0 set marks a Thumb-state return under
            // ARM interworking. PushActiveCall and TryResumeAt use the even address, which is the
            // key the resume table matches.
            ctx.R14 = 34222165;
            // PushActiveCall marks this site as the one in progress while FUN_020C41EC runs, and
            // PopActiveCall clears it afterward. The unwind check below matches the same address.
            Recomp.PushActiveCall(34222164);
            // FUN_020C41EC is entered with R0 still the entry object pointer and R1 the full
            // 32-bit entry value, not the truncated halfword.
            Funcs.FUN_020C41EC(ctx);
            Recomp.PopActiveCall();
            // When a callee is unwinding and this site is not the resume target, the method
            // returns at once without the epilogue. R13 is left pointing at this routine's frame,
            // and a later resume through the table at the top relies on that.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222164)) return;
        L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222144, 6, true);
            // The callee's R0 moves to R1 before R0 is rebuilt from R5. Swapping these two lines
            // would lose the result and pass the object in both registers.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            // FUN_02095118 gets R0 = object+188 and R1 = (result of FUN_020C41EC) + 36. The add is
            // done with flags because the instruction sets them, and nothing reads those flags.
            ctx.R0 = ctx.R0 + 188;
            uint daa9e7cc = ctx.R1;
            uint daa9e7d0 = 36;
            uint daa9e7d4 = daa9e7cc + daa9e7d0;
            ctx.N = (int)daa9e7d4 < 0;
            ctx.Z = daa9e7d4 == 0;
            ctx.C = daa9e7d4 < daa9e7cc;
            ctx.V = (int)((daa9e7cc ^ daa9e7d4) & (daa9e7d0 ^ daa9e7d4)) < 0;
            ctx.R1 = daa9e7d4;
            Scheduler.Cycles += CPUTiming.JumpCycles(34165016, true);
            ctx.R14 = 34222177;
            Recomp.PushActiveCall(34222176);
            // The return value of FUN_02095118 is not used, because L2 overwrites R0 with R5
            // before reading anything.
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222176)) return;
        L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222176, 10, true);
            ctx.R0 = ctx.R5;
            // The byte at +109 selects a 176-byte record in the table whose base is the literal
            // loaded below, and only the first byte of that record is read. For example, index 3
            // reads offset 528. The index is an unsigned byte and is not range-checked here, so
            // 255 reaches offset 44880.
            ctx.R0 = ctx.R0 + 109;
            ctx.R0 = Read8(ctx.R0);
            ctx.R1 = 176;
            // The index byte is copied to R2 for the multiply, which overwrites the entry mode R2
            // held. Mode 0 has already passed its mode test, so nothing on this path needs it
            // again.
            ctx.R2 = ctx.R0;
            // The table base comes from a literal word, which is why a read charge is added for
            // it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222976);
            // The table base is a fixed guest address from the literal pool, not a field of the
            // object. The record offset is added to it on the next read.
            ctx.R0 = 35282678;
            // For index 2 the product is 352, so the byte is read from the base plus 352.
            uint daa9e7d8 = ctx.R1 * ctx.R2;
            ctx.R2 = daa9e7d8;
            ctx.R0 = Read8(ctx.R0 + ctx.R2);
            uint daa9e7dc = ctx.R0;
            ctx.Z = daa9e7dc == 0;
            // A nonzero record byte selects the variant that uses h - 256 (L8). Zero uses 528 - h.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222244, true);
                goto L8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222176, 6, true) + CPUTiming.FetchCycles(34222208, 1, true);
            // R1 still holds the table stride 176, so this forms offset 280 and the halfword is
            // read from object+280. The line depends on no instruction touching R1 since the
            // stride was loaded.
            ctx.R1 = ctx.R1 + 104;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R1);
            // This only works because R4 still holds 264 from the start of this path, across two
            // calls. 264 + 248 = 512, so R0 becomes 512 - (h - 16) = 528 - h. For example, h = 100
            // gives 428. Anything that changes R4 before this point changes the result.
            ctx.R4 = ctx.R4 + 248;
            ctx.R0 = ctx.R0 - 16;
            ctx.R0 = ctx.R4 - ctx.R0;
            uint daa9e7e0 = ctx.R0;
            uint daa9e7e4 = 0;
            // The compare against zero writes N, Z and V but not C, and the branch below reads
            // only those three.
            uint daa9e7e8 = daa9e7e0 - daa9e7e4;
            ctx.N = (int)daa9e7e8 < 0;
            ctx.Z = daa9e7e8 == 0;
            ctx.V = (int)((daa9e7e0 ^ daa9e7e4) & (daa9e7e0 ^ daa9e7e8)) < 0;
            // Signed "less than or equal" (Z set, or N ≠ V). Values of 0 or below go to L5.
            if (ctx.Z || ctx.N != ctx.V)
            {
                // For example, h = 528 gives 0 and h = 600 gives -72, and both go to L5. h = 100
                // stays on this path with 428.
                Scheduler.Cycles += CPUTiming.JumpCycles(34222228, true);
                goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222208, 3, true);
            // Converts to the 12-bit fractional form: 428 << 12 = 1753088. h is a signed 16-bit
            // value, so 528 - h lies within -32239..33296 and the shift cannot overflow. The carry
            // comes from bit 20.
            uint daa9e7ec = ctx.R0 << 12;
            ctx.N = (int)daa9e7ec < 0;
            ctx.Z = daa9e7ec == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e7ec;
            // The jump charge before FUN_020182C8 passes false as its second argument, as do the
            // charges before FUN_02018F44, FUN_02019174 and FUN_020189D8. Every other call charged
            // through JumpCycles in this method passes true.
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222217;
            Recomp.PushActiveCall(34222216);
            // FUN_020182C8 receives the shifted value in R0, and its R0 result is what both sign
            // paths continue with.
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222216)) return;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222208, 5, true);
            // Copies the result into R1 with an ADDS #0. Only V is written here because N and Z
            // are overwritten by the next shift.
            uint daa9e7f0 = ctx.R0;
            uint daa9e7f4 = 0;
            uint daa9e7f8 = daa9e7f0 + daa9e7f4;
            ctx.V = (int)((daa9e7f0 ^ daa9e7f8) & (daa9e7f4 ^ daa9e7f8)) < 0;
            ctx.R1 = daa9e7f8;
            // 63 << 24 = 1056964608. On the positive path this constant goes to FUN_02018F44 in
            // R0, with the converted value in R1.
            ctx.R0 = 63;
            uint daa9e7fc = ctx.R0 << 24;
            ctx.N = (int)daa9e7fc < 0;
            ctx.Z = daa9e7fc == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e7fc;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222227;
            Recomp.PushActiveCall(34222226);
            // FUN_02018F44 is entered as (1056964608, converted value). Its R0 result is carried
            // unchanged through L4's jump into FUN_020189D8 at L13.
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222226)) return;
        L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222208, 1, true);
            // L4 only forwards control: the charged jump goes to 34222242, which is L7, and L7 in
            // turn jumps to L13.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222242, true);
            goto L7;
        // Entered only by the branch for R0 ≤ 0. The shift keeps the sign: R0 = -10 becomes
        // -40960, and even the lowest reachable value, -32239, stays within 32 bits after << 12.
        L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222208, 3, true);
            uint daa9e800 = ctx.R0 << 12;
            ctx.N = (int)daa9e800 < 0;
            ctx.Z = daa9e800 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e800;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222235;
            Recomp.PushActiveCall(34222234);
            // This is the same conversion call as on the positive path. The only difference is the
            // argument order of the next call.
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222234)) return;
        L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222208, 3, true) + CPUTiming.FetchCycles(34222240, 1, true);
            // On the non-positive path the order is swapped. The converted value stays in R0 and
            // 63 << 24 goes in R1, for FUN_02019174.
            ctx.R1 = 63;
            uint daa9e804 = ctx.R1 << 24;
            ctx.N = (int)daa9e804 < 0;
            ctx.Z = daa9e804 == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e804;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222243;
            Recomp.PushActiveCall(34222242);
            // FUN_02019174 gets (converted value, 1056964608), and L7 carries its R0 result on to
            // L13.
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222242)) return;
        L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222240, 1, true);
            // 34222292 is L13, the join where FUN_020189D8 is called for the +200 word.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222292, true);
            goto L13;
        L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222240, 8, true);
            // R1 is still 176 because the branch came straight from the table test. So R0 = 176 +
            // 104 = 280 and R1 = 176 + 80 = 256. After the negation R0 = h - 256. For example, h =
            // 300 gives 44, which is positive and takes the path with R1 = result. h = 200 gives
            // -56 and goes to L11.
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 104;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R1 = ctx.R1 + 80;
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R0 = 0u - ctx.R0;
            uint daa9e808 = ctx.R0;
            uint daa9e80c = 0;
            uint daa9e810 = daa9e808 - daa9e80c;
            ctx.N = (int)daa9e810 < 0;
            ctx.Z = daa9e810 == 0;
            ctx.V = (int)((daa9e808 ^ daa9e80c) & (daa9e808 ^ daa9e810)) < 0;
            // As in the zero-byte variant, 0 counts as non-positive: h = 256 gives 0 and goes to
            // L11.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222278, true);
                goto L11;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222240, 3, true);
            uint daa9e814 = ctx.R0 << 12;
            ctx.N = (int)daa9e814 < 0;
            ctx.Z = daa9e814 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e814;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222267;
            Recomp.PushActiveCall(34222266);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222266)) return;
        // This is the positive case of the nonzero-byte variant. L9 and L10 repeat L3 and L4, and
        // L10's jump also ends at L13.
        L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222240, 3, true) + CPUTiming.FetchCycles(34222272, 2, true);
            uint daa9e818 = ctx.R0;
            uint daa9e81c = 0;
            uint daa9e820 = daa9e818 + daa9e81c;
            ctx.V = (int)((daa9e818 ^ daa9e820) & (daa9e81c ^ daa9e820)) < 0;
            ctx.R1 = daa9e820;
            ctx.R0 = 63;
            uint daa9e824 = ctx.R0 << 24;
            ctx.N = (int)daa9e824 < 0;
            ctx.Z = daa9e824 == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e824;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222277;
            Recomp.PushActiveCall(34222276);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222276)) return;
        L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222272, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34222292, true);
            goto L13;
        // This is the non-positive case of the nonzero-byte variant. After FUN_02019174 in L12,
        // control falls straight into L13 with no jump charge.
        L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222272, 3, true);
            uint daa9e828 = ctx.R0 << 12;
            ctx.N = (int)daa9e828 < 0;
            ctx.Z = daa9e828 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e828;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222285;
            Recomp.PushActiveCall(34222284);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222284)) return;
        L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222272, 4, true);
            ctx.R1 = 63;
            uint daa9e82c = ctx.R1 << 24;
            ctx.N = (int)daa9e82c < 0;
            ctx.Z = daa9e82c == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e82c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222293;
            Recomp.PushActiveCall(34222292);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222292)) return;
        L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222272, 2, true);
            // FUN_020189D8 is entered with R0 from whichever of the four paths ran last, and with
            // R1 as that path left it: the converted value after FUN_02018F44, or 1056964608 after
            // FUN_02019174.
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222297;
            Recomp.PushActiveCall(34222296);
            // This is the join point of both sign paths. The result of FUN_020189D8 is stored at
            // +200, the first of three consecutive words filled in the same way.
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222296)) return;
        L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222272, 4, true) + CPUTiming.FetchCycles(34222304, 3, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 200;
            Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222980);
            // 282 is loaded as a literal, hence the read charge. The signed halfword at +282
            // drives the next two words, +204 and +208.
            ctx.R0 = 282;
            // Unlike the first word, +282 is used with no offset. A value of 5 is shifted to 20480
            // and goes to FUN_02018F44, while 0 goes to L17.
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            uint daa9e830 = ctx.R0;
            uint daa9e834 = 0;
            uint daa9e838 = daa9e830 - daa9e834;
            ctx.N = (int)daa9e838 < 0;
            ctx.Z = daa9e838 == 0;
            ctx.V = (int)((daa9e830 ^ daa9e834) & (daa9e830 ^ daa9e838)) < 0;
            // Same split as before: a value of 0 or below uses FUN_02019174 with the constant in
            // R1, and a positive value uses FUN_02018F44 with the constant in R0.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222328, true);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222304, 3, true);
            uint daa9e83c = ctx.R0 << 12;
            ctx.N = (int)daa9e83c < 0;
            ctx.Z = daa9e83c == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e83c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222317;
            Recomp.PushActiveCall(34222316);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222316)) return;
        L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222304, 5, true);
            uint daa9e840 = ctx.R0;
            uint daa9e844 = 0;
            uint daa9e848 = daa9e840 + daa9e844;
            ctx.V = (int)((daa9e840 ^ daa9e848) & (daa9e844 ^ daa9e848)) < 0;
            ctx.R1 = daa9e848;
            ctx.R0 = 63;
            uint daa9e84c = ctx.R0 << 24;
            ctx.N = (int)daa9e84c < 0;
            ctx.Z = daa9e84c == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e84c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222327;
            Recomp.PushActiveCall(34222326);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222326)) return;
        L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222304, 1, true);
            // L16 jumps to 34222342, which is L19, the join for the +204 word.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222342, true);
            goto L19;
        L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222304, 3, true);
            // R0 here is +282 as read, 0 or below. For example, -3 becomes -12288 before
            // FUN_020182C8.
            uint daa9e850 = ctx.R0 << 12;
            ctx.N = (int)daa9e850 < 0;
            ctx.Z = daa9e850 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e850;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222335;
            Recomp.PushActiveCall(34222334);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222334)) return;
        L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222304, 1, true) + CPUTiming.FetchCycles(34222336, 3, true);
            ctx.R1 = 63;
            uint daa9e854 = ctx.R1 << 24;
            ctx.N = (int)daa9e854 < 0;
            ctx.Z = daa9e854 == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e854;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222343;
            Recomp.PushActiveCall(34222342);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222342)) return;
        L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222336, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222347;
            Recomp.PushActiveCall(34222346);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222346)) return;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222336, 10, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 204;
            // The second derived word goes to +204.
            Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222980);
            // +282 is read again instead of reused, because call results have replaced R0 since
            // the last read.
            ctx.R0 = 282;
            ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
            // Signed halving that rounds toward zero. R1 >> 31 on an unsigned value is 0 or 1 and
            // is added before the arithmetic shift. For example, -5 gives (-5 + 1) >> 1 = -2, and
            // 5 gives 2.
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            uint daa9e858 = ctx.R0;
            uint daa9e85c = 0;
            uint daa9e860 = daa9e858 - daa9e85c;
            ctx.N = (int)daa9e860 < 0;
            ctx.Z = daa9e860 == 0;
            ctx.V = (int)((daa9e858 ^ daa9e85c) & (daa9e858 ^ daa9e860)) < 0;
            // A halved value of 0 is non-positive, so +282 values of 1 and -1 both go to L23. A
            // value of 7 halves to 3 and takes the positive path.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222384, true);
                goto L23;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222336, 1, true) + CPUTiming.FetchCycles(34222368, 2, true);
            uint daa9e864 = ctx.R0 << 12;
            ctx.N = (int)daa9e864 < 0;
            ctx.Z = daa9e864 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e864;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222373;
            Recomp.PushActiveCall(34222372);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222372)) return;
        L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222368, 5, true);
            uint daa9e868 = ctx.R0;
            uint daa9e86c = 0;
            uint daa9e870 = daa9e868 + daa9e86c;
            ctx.V = (int)((daa9e868 ^ daa9e870) & (daa9e86c ^ daa9e870)) < 0;
            ctx.R1 = daa9e870;
            ctx.R0 = 63;
            uint daa9e874 = ctx.R0 << 24;
            ctx.N = (int)daa9e874 < 0;
            ctx.Z = daa9e874 == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e874;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222383;
            Recomp.PushActiveCall(34222382);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222382)) return;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222368, 1, true);
            // L22 jumps to 34222398, which is L25, the join for the +208 word.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222398, true);
            goto L25;
        L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222368, 3, true);
            uint daa9e878 = ctx.R0 << 12;
            ctx.N = (int)daa9e878 < 0;
            ctx.Z = daa9e878 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e878;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222391;
            Recomp.PushActiveCall(34222390);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222390)) return;
        L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222368, 4, true);
            ctx.R1 = 63;
            uint daa9e87c = ctx.R1 << 24;
            ctx.N = (int)daa9e87c < 0;
            ctx.Z = daa9e87c == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e87c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222399;
            Recomp.PushActiveCall(34222398);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222398)) return;
        L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222368, 1, true) + CPUTiming.FetchCycles(34222400, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222403;
            Recomp.PushActiveCall(34222402);
            // This is the third FUN_020189D8 call, and L26 stores its result at +208.
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222402)) return;
        L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222400, 11, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 208;
            Write32(ctx.R1, ctx.R0);
            // Runs only after +200, +204 and +208 are all stored. Pointers go in R0 = object+200,
            // R1 = object+188 and R2 = object+224.
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R0 + 200;
            ctx.R1 = ctx.R1 + 188;
            uint daa9e880 = ctx.R2;
            uint daa9e884 = 224;
            uint daa9e888 = daa9e880 + daa9e884;
            ctx.N = (int)daa9e888 < 0;
            ctx.Z = daa9e888 == 0;
            ctx.C = daa9e888 < daa9e880;
            ctx.V = (int)((daa9e880 ^ daa9e888) & (daa9e884 ^ daa9e888)) < 0;
            ctx.R2 = daa9e888;
            // This call is charged as two flat cycles, not through JumpCycles.
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34222425;
            Recomp.PushActiveCall(34222424);
            // The result of FUN_01FF8FC0 is not kept, because L27 overwrites R0 with object + 224
            // right away.
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222424)) return;
        L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222400, 4, true);
            ctx.R0 = ctx.R5;
            // object + 224 is rebuilt from R5 instead of taken from R2, where it was passed to the
            // previous call.
            uint daa9e88c = ctx.R0;
            uint daa9e890 = 224;
            uint daa9e894 = daa9e88c + daa9e890;
            ctx.N = (int)daa9e894 < 0;
            ctx.Z = daa9e894 == 0;
            ctx.C = daa9e894 < daa9e88c;
            ctx.V = (int)((daa9e88c ^ daa9e894) & (daa9e890 ^ daa9e894)) < 0;
            ctx.R0 = daa9e894;
            // FUN_02099890 gets object+224. Its result is kept at +248 and read back as the first
            // argument of the second FUN_01FF8F20 call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34183312, true);
            ctx.R14 = 34222433;
            Recomp.PushActiveCall(34222432);
            Funcs.FUN_02099890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222432)) return;
        L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222432, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 248;
            // +248 has to be written here because the second FUN_01FF8F20 call at L35 reads its
            // argument back from +248, not from a register.
            Write32(ctx.R1, ctx.R0);
            // << 26 then >> 31 isolates bit 5 of the word at +104. R0 - 1 is zero only when that
            // bit is 1, so a set bit skips the two extra calls and uses R4 = 73728.
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            // For example, a word of 32 at +104 has bit 5 set, so the shifts give 1, 1 - 1 = 0, Z
            // is set, R0 becomes 1, and L30 sends control to L34 with R4 = 73728. A word of 0
            // gives 0, Z is clear, and control falls through L29 to L31.
            uint daa9e898 = ctx.R0 - 1;
            ctx.Z = daa9e898 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34222432, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34222454, true);
                goto L30;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34222452, true);
        L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222432, 1, true);
            // Bit 5 was clear to get here, so R0 is already 0. This sets it explicitly, and L30
            // then tests it.
            ctx.R0 = 0;
        L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222432, 2, true);
            // L30 turns the 0 or 1 back into a branch. A 1 jumps to L34 after loading R4. A 0
            // continues into L31 through L33, which run FUN_020A3B2C and FUN_020C4A2C first.
            uint daa9e89c = ctx.R0;
            ctx.Z = daa9e89c == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34222432, 3, true);
                // 18 << 12 = 73728, the value passed to both FUN_01FF8F20 calls when bit 5 is set.
                ctx.R4 = 18;
                ctx.R4 = ctx.R4 << 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34222494, true);
                goto L34;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34222464, true);
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222464, 9, true);
            // The two words stored at [R13] and [R13+4] go into the same slots where the prologue
            // saved entry R2 and R3. On this path the epilogue therefore reloads R2 = 0 and R3 = 1
            // rather than the caller's values. They are the fifth and sixth arguments of
            // FUN_020A3B2C, after R0 = object, R1 = 5, R2 = 0 and R3 = 1 << 12 = 4096.
            ctx.R2 = 0;
            Write32(ctx.R13, ctx.R2);
            ctx.R3 = 1;
            Write32(ctx.R13 + 4, ctx.R3);
            uint daa9e8a0 = ctx.R5;
            uint daa9e8a4 = 0;
            uint daa9e8a8 = daa9e8a0 + daa9e8a4;
            ctx.V = (int)((daa9e8a0 ^ daa9e8a8) & (daa9e8a4 ^ daa9e8a8)) < 0;
            ctx.R0 = daa9e8a8;
            ctx.R1 = 5;
            uint daa9e8ac = ctx.R3 << 12;
            ctx.N = (int)daa9e8ac < 0;
            ctx.Z = daa9e8ac == 0;
            ctx.C = (ctx.R3 & 0x100000) != 0;
            ctx.R3 = daa9e8ac;
            Scheduler.Cycles += CPUTiming.JumpCycles(34224940, true);
            ctx.R14 = 34222483;
            Recomp.PushActiveCall(34222482);
            // The result of FUN_020A3B2C is not used, because L32 replaces R0 with the object and
            // R1 with a literal.
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222482)) return;
        L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222464, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222984);
            // R1 is the literal loaded from the pool, and R0 = object, for FUN_020C4A2C.
            ctx.R1 = 34636512;
            uint daa9e8b0 = ctx.R5;
            uint daa9e8b4 = 0;
            uint daa9e8b8 = daa9e8b0 + daa9e8b4;
            ctx.N = (int)daa9e8b8 < 0;
            ctx.Z = daa9e8b8 == 0;
            ctx.C = daa9e8b8 < daa9e8b0;
            ctx.V = (int)((daa9e8b0 ^ daa9e8b8) & (daa9e8b4 ^ daa9e8b8)) < 0;
            ctx.R0 = daa9e8b8;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359852, true);
            ctx.R14 = 34222491;
            Recomp.PushActiveCall(34222490);
            // The result of FUN_020C4A2C is also dropped. L33 only sets R4 and leaves R0 for L34
            // to overwrite.
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222490)) return;
        L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222464, 2, true);
            // 7 << 14 = 114688, the value used instead of 73728 when bit 5 of +104 is clear.
            ctx.R4 = 7;
            ctx.R4 = ctx.R4 << 14;
        // Both bit-5 paths meet here with only R4 different, 73728 or 114688. Resumes keyed at
        // 34222494 land here too.
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222464, 1, true) + CPUTiming.FetchCycles(34222496, 5, true);
            // R6 = 4096 must survive the call. It is reused below as 4096 >> 4 = 256, the field
            // offset for the first result.
            ctx.R6 = 1;
            ctx.R6 = ctx.R6 << 12;
            ctx.R0 = ctx.R6;
            uint daa9e8bc = ctx.R4;
            uint daa9e8c0 = 0;
            uint daa9e8c4 = daa9e8bc + daa9e8c0;
            ctx.N = (int)daa9e8c4 < 0;
            ctx.Z = daa9e8c4 == 0;
            ctx.C = daa9e8c4 < daa9e8bc;
            ctx.V = (int)((daa9e8bc ^ daa9e8c4) & (daa9e8c0 ^ daa9e8c4)) < 0;
            // R1 takes R4 through an ADDS #0, so the first FUN_01FF8F20 call gets (4096, 73728) or
            // (4096, 114688).
            ctx.R1 = daa9e8c4;
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34222507;
            Recomp.PushActiveCall(34222506);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222506)) return;
        L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222496, 9, true);
            // The result + 1 is stored at +256.
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R6 >> 4;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 248;
            // The second call reuses R4 with the word at +248 as R0. Its result + 1 goes to +240.
            ctx.R0 = Word(ctx.R0);
            // R4 still holds the same 73728 or 114688, so both FUN_01FF8F20 calls get the same
            // second argument.
            uint daa9e8c8 = ctx.R4;
            uint daa9e8cc = 0;
            uint daa9e8d0 = daa9e8c8 + daa9e8cc;
            ctx.N = (int)daa9e8d0 < 0;
            ctx.Z = daa9e8d0 == 0;
            ctx.C = daa9e8d0 < daa9e8c8;
            ctx.V = (int)((daa9e8c8 ^ daa9e8d0) & (daa9e8cc ^ daa9e8d0)) < 0;
            ctx.R1 = daa9e8d0;
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34222525;
            Recomp.PushActiveCall(34222524);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222524)) return;
        L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222496, 2, true) + CPUTiming.FetchCycles(34222528, 15, true);
            // Both +1 steps are plain 32-bit additions, so a result of 4294967295 would store 0.
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 240;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            // From here on, R4 = 0 is the zero written to +252, +144 and, when set, +132. It must
            // still be zero after FUN_020C4B80, FUN_020C4E24 and FUN_020247D8 return.
            ctx.R4 = 0;
            ctx.R0 = ctx.R0 + 252;
            Write32(ctx.R0, ctx.R4);
            // 65 << 2 = 260. The halfwords at +260 and +262 are both set to 1.
            ctx.R0 = 65;
            ctx.R1 = 1;
            ctx.R0 = ctx.R0 << 2;
            Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R0 + 2;
            Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            uint daa9e8d4 = ctx.R5;
            uint daa9e8d8 = 0;
            uint daa9e8dc = daa9e8d4 + daa9e8d8;
            ctx.N = (int)daa9e8dc < 0;
            ctx.Z = daa9e8dc == 0;
            ctx.C = daa9e8dc < daa9e8d4;
            ctx.V = (int)((daa9e8d4 ^ daa9e8dc) & (daa9e8d8 ^ daa9e8dc)) < 0;
            ctx.R0 = daa9e8dc;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360192, true);
            ctx.R14 = 34222559;
            Recomp.PushActiveCall(34222558);
            // FUN_020C4B80 gets R0 = object. At this point R1 still holds the 1 used for the two
            // halfword stores, and R4 is 0.
            Funcs.FUN_020C4B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222558)) return;
        L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222528, 1, true) + CPUTiming.FetchCycles(34222560, 3, true);
            // R0 = object through ADDS #0 and R1 = 0 through MOVS, for FUN_020C4E24.
            uint daa9e8e0 = ctx.R5;
            uint daa9e8e4 = 0;
            uint daa9e8e8 = daa9e8e0 + daa9e8e4;
            ctx.C = daa9e8e8 < daa9e8e0;
            ctx.V = (int)((daa9e8e0 ^ daa9e8e8) & (daa9e8e4 ^ daa9e8e8)) < 0;
            ctx.R0 = daa9e8e8;
            uint daa9e8ec = 0;
            ctx.N = (int)daa9e8ec < 0;
            ctx.Z = daa9e8ec == 0;
            ctx.R1 = daa9e8ec;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360868, true);
            ctx.R14 = 34222567;
            Recomp.PushActiveCall(34222566);
            // The results of FUN_020C4B80 and FUN_020C4E24 are not read, because L38 rebuilds R0
            // from R5.
            Funcs.FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222566)) return;
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222560, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144;
            // Clears the halfword at +144. Mode 1 sets the same field to 7 instead.
            Write16(ctx.R0, (ushort)ctx.R4);
            uint daa9e8f0 = ctx.R5;
            uint daa9e8f4 = 0;
            uint daa9e8f8 = daa9e8f0 + daa9e8f4;
            ctx.C = daa9e8f8 < daa9e8f0;
            ctx.V = (int)((daa9e8f0 ^ daa9e8f8) & (daa9e8f4 ^ daa9e8f8)) < 0;
            ctx.R0 = daa9e8f8;
            // FUN_020247D8 gets (object, 2, 0). Mode 1 makes the same call with its own +144
            // value.
            ctx.R1 = 2;
            uint daa9e8fc = 0;
            ctx.N = (int)daa9e8fc < 0;
            ctx.Z = daa9e8fc == 0;
            ctx.R2 = daa9e8fc;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896, true);
            ctx.R14 = 34222583;
            Recomp.PushActiveCall(34222582);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222582)) return;
        L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222560, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132;
            // If the word at +132 is nonzero, it is passed to FUN_020936EC and then cleared.
            // Either way, FUN_020936B4(0) runs next and its result is stored at +132.
            ctx.R0 = Word(ctx.R0);
            uint daa9e900 = ctx.R0;
            uint daa9e904 = 0;
            uint daa9e908 = daa9e900 - daa9e904;
            ctx.N = (int)daa9e908 < 0;
            ctx.Z = daa9e908 == 0;
            ctx.C = daa9e900 >= daa9e904;
            ctx.V = (int)((daa9e900 ^ daa9e904) & (daa9e900 ^ daa9e908)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222602, true);
                goto L41;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
            ctx.R14 = 34222597;
            Recomp.PushActiveCall(34222596);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222596)) return;
        L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 3, true);
            ctx.R0 = ctx.R5;
            uint daa9e90c = ctx.R0;
            uint daa9e910 = 132;
            uint daa9e914 = daa9e90c + daa9e910;
            ctx.C = daa9e914 < daa9e90c;
            ctx.V = (int)((daa9e90c ^ daa9e914) & (daa9e910 ^ daa9e914)) < 0;
            ctx.R0 = daa9e914;
            Write32(ctx.R0, ctx.R4);
        L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 3, true);
            uint daa9e918 = 0;
            ctx.N = (int)daa9e918 < 0;
            ctx.Z = daa9e918 == 0;
            ctx.R0 = daa9e918;
            Scheduler.Cycles += CPUTiming.JumpCycles(34158260, true);
            ctx.R14 = 34222609;
            Recomp.PushActiveCall(34222608);
            // FUN_020936B4 runs on both branches of the +132 test, and its R0 result is the value
            // L42 stores at +132.
            Funcs.FUN_020936B4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222608)) return;
        L42:
            Scheduler.Cycles++;
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 3, true);
            uint daa9e91c = ctx.R5;
            uint daa9e920 = 132;
            uint daa9e924 = daa9e91c + daa9e920;
            ctx.N = (int)daa9e924 < 0;
            ctx.Z = daa9e924 == 0;
            ctx.C = daa9e924 < daa9e91c;
            ctx.V = (int)((daa9e91c ^ daa9e924) & (daa9e920 ^ daa9e924)) < 0;
            // R5 is moved to +132 only for this store. The epilogue reloads R5 right after.
            ctx.R5 = daa9e924;
            Write32(ctx.R5, ctx.R0);
            // Pops the six saved words. The return address goes to a local, not to ctx.R14.
            uint dab0e9a0 = ctx.R13;
            uint dab0e9a4 = dab0e9a0;
            ctx.R2 = Read32(dab0e9a4);
            ctx.R3 = Read32(dab0e9a4 + 4);
            ctx.R4 = Read32(dab0e9a4 + 8);
            ctx.R5 = Read32(dab0e9a4 + 12);
            ctx.R6 = Read32(dab0e9a4 + 16);
            uint dab0e9d0 = Read32(dab0e9a4 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dab0e9a4, 6, false);
            // R13 returns to its value at entry, 24 above the frame base.
            ctx.R13 = dab0e9a0 + 24;

            // The return jump is charged with bit 0 of the popped word as its state flag, before
            // it is known whether the return is a plain one.
            Scheduler.Cycles += CPUTiming.JumpCycles(dab0e9d0, (dab0e9d0 & 1) != 0);
            if ((dab0e9d0 & 0xfffffffe) != _as)
            {
                uint daa988d8 = dab0e9d0 & 0xfffffffe;
                // If the popped return address points at a label inside this routine, execution
                // continues there in this same method, with the registers just reloaded from the
                // frame.
                switch (daa988d8) {
// This case list has 34 entries and is the same in all three epilogues. Every address in it is
// also a key in the resume table and maps to the same label there.
case 34222154: goto L0;
case 34222228: goto L5;
case 34222242: goto L7;
case 34222244: goto L8;
case 34222278: goto L11;
case 34222292: goto L13;
case 34222328: goto L17;
case 34222342: goto L19;
case 34222384: goto L23;
case 34222398: goto L25;
case 34222452: goto L29;
case 34222454: goto L30;
case 34222464: goto L31;
case 34222494: goto L34;
case 34222602: goto L41;
case 34222614: goto L43;
case 34222634: goto L45;
case 34222640: goto L46;
case 34222714: goto L51;
case 34222728: goto L53;
case 34222730: goto L54;
case 34222766: goto L57;
case 34222780: goto L59;
case 34222818: goto L63;
case 34222832: goto L65;
case 34222874: goto L69;
case 34222888: goto L71;
case 34222942: goto L75;
case 34222944: goto L76;
case 34222954: goto L77;
case 34222992: goto L79;
case 34223002: goto L81;
case 34223106: goto L87;
case 34223126: goto L89;
                }
                // The unsigned subtraction makes one comparison cover 34222146 through 34223127.
                // An address below the start wraps to a huge value and fails the test. For
                // example, 34222100 - 34222146 wraps to 4294967250. An address in that range that
                // matched no label above throws instead of jumping into the middle of this
                // routine.
                if ((dab0e9d0 & 0xfffffffe) - 34222146u < 982) throw Recomp.JumpError("FUN_020A3040", 34222612, dab0e9d0);
                uint dab0e9d4 = ctx.R14;
                // Any other address is run as an indirect jump. Afterwards, control passes on
                // through TailJump using R14 as it stood before that jump, together with the entry
                // return address.
                Recomp.IndirectJump(ctx, dab0e9d0);
                Recomp.TailJump(ctx, dab0e9d4, _as);
            }
            // On a plain return, CPSR bit 5 (Thumb state) is rewritten from bit 0 of the return
            // address. The 0xFF mask limits the write to the control byte.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dab0e9d0 & 1u) << 5), 0xFFu);
            // Mode 0 ends here after the CPSR update.
            return;
        L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 2, true);
            // R2 still holds the entry mode here. Mode 1 is handled in this block, and anything
            // else goes to L45.
            uint daa9e928 = ctx.R2;
            // Only Z is written by this compare. On the direct path from entry, V keeps the value
            // from the first mode test, and N and C keep whatever they held at entry.
            uint daa9e92c = 1;
            uint daa9e930 = daa9e928 - daa9e92c;
            ctx.Z = daa9e930 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222634, true);
                goto L45;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222592, 3, true) + CPUTiming.FetchCycles(34222624, 4, true);
            // In mode 1, only the halfword at +144 is written, set to 7. R0 is still the entry
            // object pointer because nothing on this path changed it, so the call gets (object, 2,
            // 0).
            ctx.R1 = 7;
            uint daa9e934 = ctx.R5;
            uint daa9e938 = 144;
            uint daa9e93c = daa9e934 + daa9e938;
            ctx.C = daa9e93c < daa9e934;
            ctx.V = (int)((daa9e934 ^ daa9e93c) & (daa9e938 ^ daa9e93c)) < 0;
            // From here on, R5 points at object + 144 instead of at the object. The store uses it,
            // and the L44 epilogue restores the caller's R5 from the frame.
            ctx.R5 = daa9e93c;
            Write16(ctx.R5, (ushort)ctx.R1);
            ctx.R1 = 2;
            uint daa9e940 = 0;
            ctx.N = (int)daa9e940 < 0;
            ctx.Z = daa9e940 == 0;
            ctx.R2 = daa9e940;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896, true);
            ctx.R14 = 34222633;
            Recomp.PushActiveCall(34222632);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222632)) return;
        // This is mode 1's exit: the same six-word pop and return dispatch as the first epilogue,
        // with 34222632 as the address JumpError reports.
        L44:
            Scheduler.Cycles++;
            Scheduler.Cycles += CPUTiming.FetchCycles(34222624, 1, true);
            uint dab1ea0c = ctx.R13;
            uint dab1ea10 = dab1ea0c;
            ctx.R2 = Read32(dab1ea10);
            ctx.R3 = Read32(dab1ea10 + 4);
            ctx.R4 = Read32(dab1ea10 + 8);
            ctx.R5 = Read32(dab1ea10 + 12);
            ctx.R6 = Read32(dab1ea10 + 16);
            uint dab1ea3c = Read32(dab1ea10 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(dab1ea10, 6, false);
            ctx.R13 = dab1ea0c + 24;

            Scheduler.Cycles += CPUTiming.JumpCycles(dab1ea3c, (dab1ea3c & 1) != 0);
            if ((dab1ea3c & 0xfffffffe) != _as)
            {
                uint daa988e0 = dab1ea3c & 0xfffffffe;
                switch (daa988e0) {
case 34222154: goto L0;
case 34222228: goto L5;
case 34222242: goto L7;
case 34222244: goto L8;
case 34222278: goto L11;
case 34222292: goto L13;
case 34222328: goto L17;
case 34222342: goto L19;
case 34222384: goto L23;
case 34222398: goto L25;
case 34222452: goto L29;
case 34222454: goto L30;
case 34222464: goto L31;
case 34222494: goto L34;
case 34222602: goto L41;
case 34222614: goto L43;
case 34222634: goto L45;
case 34222640: goto L46;
case 34222714: goto L51;
case 34222728: goto L53;
case 34222730: goto L54;
case 34222766: goto L57;
case 34222780: goto L59;
case 34222818: goto L63;
case 34222832: goto L65;
case 34222874: goto L69;
case 34222888: goto L71;
case 34222942: goto L75;
case 34222944: goto L76;
case 34222954: goto L77;
case 34222992: goto L79;
case 34223002: goto L81;
case 34223106: goto L87;
case 34223126: goto L89;
                }
                if ((dab1ea3c & 0xfffffffe) - 34222146u < 982) throw Recomp.JumpError("FUN_020A3040", 34222632, dab1ea3c);
                uint dab1ea40 = ctx.R14;
                Recomp.IndirectJump(ctx, dab1ea3c);
                Recomp.TailJump(ctx, dab1ea40, _as);
            }
            // A plain return from mode 1 ends here. Mode 1 never writes [R13] or [R13+4], so R2
            // and R3 come back as the caller passed them.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((dab1ea3c & 1u) << 5), 0xFFu);
            return;
        L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222624, 2, true);
            // Mode 2 continues at L46. Any other mode goes straight to L89 and returns without
            // writing any field.
            uint daa9e944 = ctx.R2;
            uint daa9e948 = 2;
            uint daa9e94c = daa9e944 - daa9e948;
            ctx.N = (int)daa9e94c < 0;
            ctx.Z = daa9e94c == 0;
            ctx.C = daa9e944 >= daa9e948;
            ctx.V = (int)((daa9e944 ^ daa9e948) & (daa9e944 ^ daa9e94c)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34222624, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34223126, true);
                // On the direct path no object field has been written since the prologue. The L89
                // pop restores R2 through R6, and R0 and R1 leave as they came in.
                goto L89;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34222640, true);
        L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222624, 5, true);
            // Mode 2 repeats the mode 0 setup. The differences are the offsets in the three
            // derived words, the literal given to FUN_020C4A2C, the extra clear of +184, and the
            // ending at +132.
            ctx.R4 = 66;
            uint daa9e950 = ctx.R4 << 2;
            ctx.N = (int)daa9e950 < 0;
            ctx.Z = daa9e950 == 0;
            ctx.C = (ctx.R4 & 0x40000000) != 0;
            ctx.R4 = daa9e950;
            // As in mode 0, the low 16 bits of entry R1 go to +264, and R4 keeps 264 for the later
            // 512 arithmetic.
            Write16(ctx.R5 + ctx.R4, (ushort)ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(34357740, true);
            ctx.R14 = 34222651;
            Recomp.PushActiveCall(34222650);
            // R0 is still the entry object pointer here as well, because L43 and L45 only compared
            // R2.
            Funcs.FUN_020C41EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222650)) return;
        L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222624, 3, true) + CPUTiming.FetchCycles(34222656, 3, true);
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 188;
            uint daa9e954 = ctx.R1;
            uint daa9e958 = 36;
            uint daa9e95c = daa9e954 + daa9e958;
            ctx.N = (int)daa9e95c < 0;
            ctx.Z = daa9e95c == 0;
            ctx.C = daa9e95c < daa9e954;
            ctx.V = (int)((daa9e954 ^ daa9e95c) & (daa9e958 ^ daa9e95c)) < 0;
            ctx.R1 = daa9e95c;
            Scheduler.Cycles += CPUTiming.JumpCycles(34165016, true);
            ctx.R14 = 34222663;
            Recomp.PushActiveCall(34222662);
            Funcs.FUN_02095118(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222662)) return;
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222656, 10, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 109;
            ctx.R0 = Read8(ctx.R0);
            ctx.R1 = 176;
            ctx.R2 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222976);
            ctx.R0 = 35282678;
            uint daa9e960 = ctx.R1 * ctx.R2;
            // R2 now holds the record offset. The mode it held is no longer needed after L45.
            ctx.R2 = daa9e960;
            ctx.R0 = Read8(ctx.R0 + ctx.R2);
            uint daa9e964 = ctx.R0;
            ctx.Z = daa9e964 == 0;
            // A nonzero record byte goes to L54, which uses h - 288. A zero byte stays here and
            // forms 544 - h.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222730, true);
                goto L54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222656, 3, true) + CPUTiming.FetchCycles(34222688, 4, true);
            ctx.R1 = ctx.R1 + 104;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R1);
            ctx.R4 = ctx.R4 + 248;
            // 512 - (h - 32) = 544 - h, which is 16 more than in mode 0. For example, h = 100
            // gives 444.
            ctx.R0 = ctx.R0 - 32;
            ctx.R0 = ctx.R4 - ctx.R0;
            uint daa9e968 = ctx.R0;
            uint daa9e96c = 0;
            uint daa9e970 = daa9e968 - daa9e96c;
            ctx.N = (int)daa9e970 < 0;
            ctx.Z = daa9e970 == 0;
            ctx.V = (int)((daa9e968 ^ daa9e96c) & (daa9e968 ^ daa9e970)) < 0;
            // 544 - h is 0 or below when h ≥ 544. For example, h = 600 gives -56 and goes to L51.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222714, true);
                goto L51;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222688, 3, true);
            uint daa9e974 = ctx.R0 << 12;
            ctx.N = (int)daa9e974 < 0;
            ctx.Z = daa9e974 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e974;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222703;
            Recomp.PushActiveCall(34222702);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222702)) return;
        L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222688, 5, true);
            uint daa9e978 = ctx.R0;
            uint daa9e97c = 0;
            uint daa9e980 = daa9e978 + daa9e97c;
            ctx.V = (int)((daa9e978 ^ daa9e980) & (daa9e97c ^ daa9e980)) < 0;
            ctx.R1 = daa9e980;
            ctx.R0 = 63;
            uint daa9e984 = ctx.R0 << 24;
            ctx.N = (int)daa9e984 < 0;
            ctx.Z = daa9e984 == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e984;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222713;
            Recomp.PushActiveCall(34222712);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222712)) return;
        L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222688, 1, true);
            // 34222728 is L53, which then jumps to L59, the join for the +200 word in mode 2.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222728, true);
            goto L53;
        L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222688, 3, true);
            uint daa9e988 = ctx.R0 << 12;
            ctx.N = (int)daa9e988 < 0;
            ctx.Z = daa9e988 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e988;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222721;
            Recomp.PushActiveCall(34222720);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222720)) return;
        L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222720, 4, true);
            ctx.R1 = 63;
            uint daa9e98c = ctx.R1 << 24;
            ctx.N = (int)daa9e98c < 0;
            ctx.Z = daa9e98c == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e98c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222729;
            Recomp.PushActiveCall(34222728);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222728)) return;
        L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222720, 1, true);
            // L59, at 34222780, is where all four mode 2 paths meet for the first FUN_020189D8
            // call.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222780, true);
            goto L59;
        L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222720, 9, true);
            ctx.R0 = ctx.R1;
            ctx.R0 = ctx.R0 + 104;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            // Here R0 = h - 288 instead of h - 256. For example, h = 300 gives 12, and h = 280
            // gives -8, which goes to L57.
            ctx.R1 = ctx.R1 + 80;
            ctx.R0 = ctx.R0 - 32;
            ctx.R0 = ctx.R1 - ctx.R0;
            ctx.R0 = 0u - ctx.R0;
            uint daa9e990 = ctx.R0;
            uint daa9e994 = 0;
            uint daa9e998 = daa9e990 - daa9e994;
            ctx.N = (int)daa9e998 < 0;
            ctx.Z = daa9e998 == 0;
            ctx.V = (int)((daa9e990 ^ daa9e994) & (daa9e990 ^ daa9e998)) < 0;
            // A value of exactly 0, as with h = 288, also goes to L57.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222766, true);
                goto L57;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222720, 2, true) + CPUTiming.FetchCycles(34222752, 1, true);
            uint daa9e99c = ctx.R0 << 12;
            ctx.N = (int)daa9e99c < 0;
            ctx.Z = daa9e99c == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e99c;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222755;
            Recomp.PushActiveCall(34222754);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222754)) return;
        L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222752, 5, true);
            uint daa9e9a0 = ctx.R0;
            uint daa9e9a4 = 0;
            uint daa9e9a8 = daa9e9a0 + daa9e9a4;
            ctx.V = (int)((daa9e9a0 ^ daa9e9a8) & (daa9e9a4 ^ daa9e9a8)) < 0;
            ctx.R1 = daa9e9a8;
            ctx.R0 = 63;
            uint daa9e9ac = ctx.R0 << 24;
            ctx.N = (int)daa9e9ac < 0;
            ctx.Z = daa9e9ac == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e9ac;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222765;
            Recomp.PushActiveCall(34222764);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222764)) return;
        L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222752, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34222780, true);
            goto L59;
        L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222752, 3, true);
            uint daa9e9b0 = ctx.R0 << 12;
            ctx.N = (int)daa9e9b0 < 0;
            ctx.Z = daa9e9b0 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e9b0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222773;
            Recomp.PushActiveCall(34222772);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222772)) return;
        L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222752, 4, true);
            ctx.R1 = 63;
            uint daa9e9b4 = ctx.R1 << 24;
            ctx.N = (int)daa9e9b4 < 0;
            ctx.Z = daa9e9b4 == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e9b4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222781;
            Recomp.PushActiveCall(34222780);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222780)) return;
        L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222752, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222785;
            Recomp.PushActiveCall(34222784);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222784)) return;
        L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222784, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 200;
            // The first mode 2 word goes to +200, the same field mode 0 uses.
            Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222980);
            ctx.R0 = 282;
            ctx.R0 = SignedHalfword(ctx.R5 + ctx.R0);
            // The +204 word in mode 2 starts from the +282 halfword minus 64. For example, 100
            // gives 36, and 64 or less takes the non-positive path.
            ctx.R0 = ctx.R0 - 64;
            uint daa9e9b8 = ctx.R0;
            uint daa9e9bc = 0;
            uint daa9e9c0 = daa9e9b8 - daa9e9bc;
            ctx.N = (int)daa9e9c0 < 0;
            ctx.Z = daa9e9c0 == 0;
            ctx.V = (int)((daa9e9b8 ^ daa9e9bc) & (daa9e9b8 ^ daa9e9c0)) < 0;
            // For example, +282 = 64 gives 0 and goes to L63, while 65 gives 1, which is shifted
            // to 4096 for the positive path.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222818, true);
                goto L63;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222784, 3, true);
            uint daa9e9c4 = ctx.R0 << 12;
            ctx.N = (int)daa9e9c4 < 0;
            ctx.Z = daa9e9c4 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e9c4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222807;
            Recomp.PushActiveCall(34222806);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222806)) return;
        L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222784, 5, true);
            uint daa9e9c8 = ctx.R0;
            uint daa9e9cc = 0;
            uint daa9e9d0 = daa9e9c8 + daa9e9cc;
            ctx.V = (int)((daa9e9c8 ^ daa9e9d0) & (daa9e9cc ^ daa9e9d0)) < 0;
            ctx.R1 = daa9e9d0;
            ctx.R0 = 63;
            uint daa9e9d4 = ctx.R0 << 24;
            ctx.N = (int)daa9e9d4 < 0;
            ctx.Z = daa9e9d4 == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e9d4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222817;
            Recomp.PushActiveCall(34222816);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222816)) return;
        L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222816, 1, true);
            // 34222832 is L65, the join for the +204 word.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222832, true);
            goto L65;
        L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222816, 3, true);
            uint daa9e9d8 = ctx.R0 << 12;
            ctx.N = (int)daa9e9d8 < 0;
            ctx.Z = daa9e9d8 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e9d8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222825;
            Recomp.PushActiveCall(34222824);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222824)) return;
        L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222816, 4, true);
            ctx.R1 = 63;
            uint daa9e9dc = ctx.R1 << 24;
            ctx.N = (int)daa9e9dc < 0;
            ctx.Z = daa9e9dc == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9e9dc;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222833;
            Recomp.PushActiveCall(34222832);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222832)) return;
        L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222816, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222837;
            Recomp.PushActiveCall(34222836);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222836)) return;
        L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222816, 6, true) + CPUTiming.FetchCycles(34222848, 4, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 204;
            // In mode 2, +204 is based on +282 minus 64, while +208 below uses +282 halved.
            Write32(ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222980);
            ctx.R0 = 282;
            // Unlike the previous word, +208 is derived from the halved +282 halfword with no
            // offset, the same as in mode 0.
            ctx.R1 = SignedHalfword(ctx.R5 + ctx.R0);
            ctx.R0 = ctx.R1 >> 31;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R0 = (uint)((int)ctx.R0 >> 1);
            uint daa9e9e0 = ctx.R0;
            uint daa9e9e4 = 0;
            uint daa9e9e8 = daa9e9e0 - daa9e9e4;
            ctx.N = (int)daa9e9e8 < 0;
            ctx.Z = daa9e9e8 == 0;
            ctx.V = (int)((daa9e9e0 ^ daa9e9e4) & (daa9e9e0 ^ daa9e9e8)) < 0;
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34222874, true);
                goto L69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34222848, 3, true);
            uint daa9e9ec = ctx.R0 << 12;
            ctx.N = (int)daa9e9ec < 0;
            ctx.Z = daa9e9ec == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9e9ec;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222863;
            Recomp.PushActiveCall(34222862);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222862)) return;
        L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222848, 5, true);
            uint daa9e9f0 = ctx.R0;
            uint daa9e9f4 = 0;
            uint daa9e9f8 = daa9e9f0 + daa9e9f4;
            ctx.V = (int)((daa9e9f0 ^ daa9e9f8) & (daa9e9f4 ^ daa9e9f8)) < 0;
            ctx.R1 = daa9e9f8;
            ctx.R0 = 63;
            uint daa9e9fc = ctx.R0 << 24;
            ctx.N = (int)daa9e9fc < 0;
            ctx.Z = daa9e9fc == 0;
            ctx.C = (ctx.R0 & 0x100) != 0;
            ctx.R0 = daa9e9fc;
            Scheduler.Cycles += CPUTiming.JumpCycles(33656644, false);
            ctx.R14 = 34222873;
            Recomp.PushActiveCall(34222872);
            Funcs.FUN_02018F44(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222872)) return;
        L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222848, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34222888, true);
            goto L71;
        L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222848, 3, true);
            uint daa9ea00 = ctx.R0 << 12;
            ctx.N = (int)daa9ea00 < 0;
            ctx.Z = daa9ea00 == 0;
            ctx.C = (ctx.R0 & 0x100000) != 0;
            ctx.R0 = daa9ea00;
            Scheduler.Cycles += CPUTiming.JumpCycles(33653448, false);
            ctx.R14 = 34222881;
            Recomp.PushActiveCall(34222880);
            Funcs.FUN_020182C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222880)) return;
        L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222880, 4, true);
            ctx.R1 = 63;
            uint daa9ea04 = ctx.R1 << 24;
            ctx.N = (int)daa9ea04 < 0;
            ctx.Z = daa9ea04 == 0;
            ctx.C = (ctx.R1 & 0x100) != 0;
            ctx.R1 = daa9ea04;
            Scheduler.Cycles += CPUTiming.JumpCycles(33657204, false);
            ctx.R14 = 34222889;
            Recomp.PushActiveCall(34222888);
            Funcs.FUN_02019174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222888)) return;
        L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222880, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(33655256, false);
            ctx.R14 = 34222893;
            Recomp.PushActiveCall(34222892);
            Funcs.FUN_020189D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222892)) return;
        L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222880, 10, true) + CPUTiming.FetchCycles(34222912, 1, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 208;
            // The third mode 2 word goes to +208. The FUN_01FF8FC0 call that follows gets
            // object+200, +188 and +224, as in mode 0.
            Write32(ctx.R1, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R5;
            ctx.R0 = ctx.R0 + 200;
            ctx.R1 = ctx.R1 + 188;
            uint daa9ea08 = ctx.R2;
            uint daa9ea0c = 224;
            uint daa9ea10 = daa9ea08 + daa9ea0c;
            ctx.N = (int)daa9ea10 < 0;
            ctx.Z = daa9ea10 == 0;
            ctx.C = daa9ea10 < daa9ea08;
            ctx.V = (int)((daa9ea08 ^ daa9ea10) & (daa9ea0c ^ daa9ea10)) < 0;
            ctx.R2 = daa9ea10;
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34222915;
            Recomp.PushActiveCall(34222914);
            // Its result is not kept, as in mode 0, because L73 rebuilds R0 as object + 224.
            Funcs.FUN_01FF8FC0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222914)) return;
        L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222912, 4, true);
            ctx.R0 = ctx.R5;
            uint daa9ea14 = ctx.R0;
            uint daa9ea18 = 224;
            uint daa9ea1c = daa9ea14 + daa9ea18;
            ctx.N = (int)daa9ea1c < 0;
            ctx.Z = daa9ea1c == 0;
            ctx.C = daa9ea1c < daa9ea14;
            ctx.V = (int)((daa9ea14 ^ daa9ea1c) & (daa9ea18 ^ daa9ea1c)) < 0;
            ctx.R0 = daa9ea1c;
            Scheduler.Cycles += CPUTiming.JumpCycles(34183312, true);
            ctx.R14 = 34222923;
            Recomp.PushActiveCall(34222922);
            Funcs.FUN_02099890(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222922)) return;
        L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222912, 8, true);
            ctx.R1 = ctx.R5;
            ctx.R1 = ctx.R1 + 248;
            // +248 is written here for the same reason as in mode 0: the second FUN_01FF8F20 call
            // at L82 reads it back.
            Write32(ctx.R1, ctx.R0);
            ctx.R0 = Word(ctx.R5 + 104);
            ctx.R0 = ctx.R0 << 26;
            ctx.R0 = ctx.R0 >> 31;
            uint daa9ea20 = ctx.R0 - 1;
            // Same test as in mode 0: a set bit 5 of +104 gives R4 = 73728, a clear bit runs the
            // two extra calls and gives 114688.
            ctx.Z = daa9ea20 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34222912, 2, true);
                ctx.R0 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34222944, true);
                goto L76;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34222942, true);
        L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222912, 1, true);
            ctx.R0 = 0;
        L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222944, 2, true);
            uint daa9ea24 = ctx.R0;
            ctx.Z = daa9ea24 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34222944, 3, true);
                ctx.R4 = 18;
                ctx.R4 = ctx.R4 << 12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34223002, true);
                goto L81;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(34222954, true);
        L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222944, 9, true);
            ctx.R2 = 0;
            // As in mode 0, [R13] = 0 and [R13+4] = 1 overwrite the saved R2/R3 slots, so this
            // path returns with R2 = 0 and R3 = 1.
            Write32(ctx.R13, ctx.R2);
            ctx.R3 = 1;
            Write32(ctx.R13 + 4, ctx.R3);
            uint daa9ea28 = ctx.R5;
            uint daa9ea2c = 0;
            uint daa9ea30 = daa9ea28 + daa9ea2c;
            ctx.V = (int)((daa9ea28 ^ daa9ea30) & (daa9ea2c ^ daa9ea30)) < 0;
            ctx.R0 = daa9ea30;
            ctx.R1 = 5;
            uint daa9ea34 = ctx.R3 << 12;
            ctx.N = (int)daa9ea34 < 0;
            ctx.Z = daa9ea34 == 0;
            ctx.C = (ctx.R3 & 0x100000) != 0;
            ctx.R3 = daa9ea34;
            Scheduler.Cycles += CPUTiming.JumpCycles(34224940, true);
            ctx.R14 = 34222973;
            Recomp.PushActiveCall(34222972);
            // FUN_020A3B2C gets the same register and stack arguments as in mode 0: object, 5, 0
            // and 4096, then 0 and 1 in the frame.
            Funcs.FUN_020A3B2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222972)) return;
        L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222944, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34222988);
            // Mode 2 passes a different literal in R1 to FUN_020C4A2C than mode 0 does.
            ctx.R1 = 34636540;
            // The jump charge to L79 is applied even though L79 follows directly. From L79 on, R0
            // = object and the FUN_020C4A2C call match mode 0 except for the R1 literal.
            Scheduler.Cycles += CPUTiming.JumpCycles(34222992, true);
            goto L79;
        L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222976, 3, true);
            uint daa9ea38 = ctx.R5;
            uint daa9ea3c = 0;
            uint daa9ea40 = daa9ea38 + daa9ea3c;
            ctx.N = (int)daa9ea40 < 0;
            ctx.Z = daa9ea40 == 0;
            ctx.C = daa9ea40 < daa9ea38;
            ctx.V = (int)((daa9ea38 ^ daa9ea40) & (daa9ea3c ^ daa9ea40)) < 0;
            ctx.R0 = daa9ea40;
            Scheduler.Cycles += CPUTiming.JumpCycles(34359852, true);
            ctx.R14 = 34222999;
            Recomp.PushActiveCall(34222998);
            Funcs.FUN_020C4A2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34222998)) return;
        L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222976, 2, true);
            // R4 = 114688 for the bit-clear case, as in mode 0.
            ctx.R4 = 7;
            ctx.R4 = ctx.R4 << 14;
        L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(34222976, 3, true) + CPUTiming.FetchCycles(34223008, 3, true);
            ctx.R6 = 1;
            ctx.R6 = ctx.R6 << 12;
            // This is the same argument setup as L34: R0 = 4096 from R6 and R1 = R4.
            ctx.R0 = ctx.R6;
            uint daa9ea44 = ctx.R4;
            uint daa9ea48 = 0;
            uint daa9ea4c = daa9ea44 + daa9ea48;
            ctx.N = (int)daa9ea4c < 0;
            ctx.Z = daa9ea4c == 0;
            ctx.C = daa9ea4c < daa9ea44;
            ctx.V = (int)((daa9ea44 ^ daa9ea4c) & (daa9ea48 ^ daa9ea4c)) < 0;
            ctx.R1 = daa9ea4c;
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34223015;
            Recomp.PushActiveCall(34223014);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223014)) return;
        L82:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223008, 9, true);
            // The first result + 1 goes to object + 256 through R6 >> 4, as in mode 0.
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R6 >> 4;
            Write32(ctx.R5 + ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 248;
            ctx.R0 = Word(ctx.R0);
            uint daa9ea50 = ctx.R4;
            uint daa9ea54 = 0;
            uint daa9ea58 = daa9ea50 + daa9ea54;
            ctx.N = (int)daa9ea58 < 0;
            ctx.Z = daa9ea58 == 0;
            ctx.C = daa9ea58 < daa9ea50;
            ctx.V = (int)((daa9ea50 ^ daa9ea58) & (daa9ea54 ^ daa9ea58)) < 0;
            ctx.R1 = daa9ea58;
            Scheduler.Cycles++;
            Scheduler.Cycles++;
            ctx.R14 = 34223033;
            Recomp.PushActiveCall(34223032);
            Funcs.FUN_01FF8F20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223032)) return;
        L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223008, 4, true) + CPUTiming.FetchCycles(34223040, 13, true);
            ctx.R1 = ctx.R0 + 1;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 240;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = ctx.R5;
            // From here on, R4 = 0 is the zero written to +252, +144 and, when that word is
            // nonzero, +184.
            ctx.R4 = 0;
            ctx.R0 = ctx.R0 + 252;
            Write32(ctx.R0, ctx.R4);
            ctx.R0 = 65;
            ctx.R1 = 1;
            ctx.R0 = ctx.R0 << 2;
            // +260 and +262 are both set to 1, matching mode 0.
            Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            ctx.R0 = ctx.R0 + 2;
            Write16(ctx.R5 + ctx.R0, (ushort)ctx.R1);
            uint daa9ea5c = ctx.R5;
            uint daa9ea60 = 0;
            uint daa9ea64 = daa9ea5c + daa9ea60;
            ctx.N = (int)daa9ea64 < 0;
            ctx.Z = daa9ea64 == 0;
            ctx.C = daa9ea64 < daa9ea5c;
            ctx.V = (int)((daa9ea5c ^ daa9ea64) & (daa9ea60 ^ daa9ea64)) < 0;
            ctx.R0 = daa9ea64;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360192, true);
            ctx.R14 = 34223067;
            Recomp.PushActiveCall(34223066);
            Funcs.FUN_020C4B80(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223066)) return;
        L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223040, 3, true) + CPUTiming.FetchCycles(34223072, 1, true);
            uint daa9ea68 = ctx.R5;
            uint daa9ea6c = 0;
            uint daa9ea70 = daa9ea68 + daa9ea6c;
            ctx.C = daa9ea70 < daa9ea68;
            ctx.V = (int)((daa9ea68 ^ daa9ea70) & (daa9ea6c ^ daa9ea70)) < 0;
            ctx.R0 = daa9ea70;
            uint daa9ea74 = 0;
            ctx.N = (int)daa9ea74 < 0;
            ctx.Z = daa9ea74 == 0;
            ctx.R1 = daa9ea74;
            Scheduler.Cycles += CPUTiming.JumpCycles(34360868, true);
            ctx.R14 = 34223075;
            Recomp.PushActiveCall(34223074);
            Funcs.FUN_020C4E24(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223074)) return;
        L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223072, 8, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 144;
            // +144 is cleared before FUN_020247D8 is called with (object, 2, 0), as in mode 0.
            Write16(ctx.R0, (ushort)ctx.R4);
            uint daa9ea78 = ctx.R5;
            uint daa9ea7c = 0;
            uint daa9ea80 = daa9ea78 + daa9ea7c;
            ctx.C = daa9ea80 < daa9ea78;
            ctx.V = (int)((daa9ea78 ^ daa9ea80) & (daa9ea7c ^ daa9ea80)) < 0;
            ctx.R0 = daa9ea80;
            ctx.R1 = 2;
            uint daa9ea84 = 0;
            ctx.N = (int)daa9ea84 < 0;
            ctx.Z = daa9ea84 == 0;
            ctx.R2 = daa9ea84;
            Scheduler.Cycles += CPUTiming.JumpCycles(33703896, true);
            ctx.R14 = 34223091;
            Recomp.PushActiveCall(34223090);
            Funcs.FUN_020247D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223090)) return;
        L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223072, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 184;
            // Mode 2 only: a nonzero word at +184 is set to R4, which is 0. A zero word is left
            // untouched.
            ctx.R0 = Word(ctx.R0);
            uint daa9ea88 = ctx.R0;
            ctx.Z = daa9ea88 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223106, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34223072, 2, true) + CPUTiming.FetchCycles(34223104, 1, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 184;
                Write32(ctx.R0, ctx.R4);
            }
        L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223104, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 132;
            // A zero word skips both the FUN_020936EC call and the store, and control goes
            // straight to L89.
            ctx.R0 = Word(ctx.R0);
            uint daa9ea8c = ctx.R0;
            uint daa9ea90 = 0;
            uint daa9ea94 = daa9ea8c - daa9ea90;
            ctx.N = (int)daa9ea94 < 0;
            ctx.Z = daa9ea94 == 0;
            ctx.C = daa9ea8c >= daa9ea90;
            ctx.V = (int)((daa9ea8c ^ daa9ea90) & (daa9ea8c ^ daa9ea94)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34223126, true);
                goto L89;
            }
            // FUN_020936EC gets the nonzero word from +132, and then +132 is set to 0. Unlike mode
            // 0, FUN_020936B4 is not called, so mode 2 always leaves +132 at zero.
            Scheduler.Cycles += CPUTiming.FetchCycles(34223104, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34158316, true);
            ctx.R14 = 34223121;
            Recomp.PushActiveCall(34223120);
            Funcs.FUN_020936EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34223120)) return;
        L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34223104, 3, true);
            // R0 = 0 is loaded fresh for the store rather than taken from R4, though R4 is also 0
            // here.
            ctx.R0 = 0;
            uint daa9ea98 = ctx.R5;
            uint daa9ea9c = 132;
            uint daa9eaa0 = daa9ea98 + daa9ea9c;
            ctx.N = (int)daa9eaa0 < 0;
            ctx.Z = daa9eaa0 == 0;
            ctx.C = daa9eaa0 < daa9ea98;
            ctx.V = (int)((daa9ea98 ^ daa9eaa0) & (daa9ea9c ^ daa9eaa0)) < 0;
            // The store goes through R5 = object + 132, and the L89 pop replaces R5 straight
            // after.
            ctx.R5 = daa9eaa0;
            Write32(ctx.R5, ctx.R0);
        // This is the shared exit for mode 2 and for any mode other than 0, 1 and 2.
        L89:
            Scheduler.Cycles++;
            Scheduler.Cycles += CPUTiming.FetchCycles(34223104, 1, true);
            uint daa9eb20 = ctx.R13;
            uint daa9eb24 = daa9eb20;
            ctx.R2 = Read32(daa9eb24);
            ctx.R3 = Read32(daa9eb24 + 4);
            ctx.R4 = Read32(daa9eb24 + 8);
            ctx.R5 = Read32(daa9eb24 + 12);
            ctx.R6 = Read32(daa9eb24 + 16);
            uint daa9eb50 = Read32(daa9eb24 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(daa9eb24, 6, false);
            // As at the other exits, R13 goes back up by 24 to its value at entry.
            ctx.R13 = daa9eb20 + 24;

            Scheduler.Cycles += CPUTiming.JumpCycles(daa9eb50, (daa9eb50 & 1) != 0);
            // The dispatch works as in the first epilogue: an address matching a label in this
            // routine continues there, an address elsewhere inside 34222146..34223127 throws, and
            // any other address is run as an indirect jump.
            if ((daa9eb50 & 0xfffffffe) != _as)
            {
                uint daa988e8 = daa9eb50 & 0xfffffffe;
                switch (daa988e8) {
case 34222154: goto L0;
case 34222228: goto L5;
case 34222242: goto L7;
case 34222244: goto L8;
case 34222278: goto L11;
case 34222292: goto L13;
case 34222328: goto L17;
case 34222342: goto L19;
case 34222384: goto L23;
case 34222398: goto L25;
case 34222452: goto L29;
case 34222454: goto L30;
case 34222464: goto L31;
case 34222494: goto L34;
case 34222602: goto L41;
case 34222614: goto L43;
case 34222634: goto L45;
case 34222640: goto L46;
case 34222714: goto L51;
case 34222728: goto L53;
case 34222730: goto L54;
case 34222766: goto L57;
case 34222780: goto L59;
case 34222818: goto L63;
case 34222832: goto L65;
case 34222874: goto L69;
case 34222888: goto L71;
case 34222942: goto L75;
case 34222944: goto L76;
case 34222954: goto L77;
case 34222992: goto L79;
case 34223002: goto L81;
case 34223106: goto L87;
case 34223126: goto L89;
                }
                // JumpError reports this exit as 34223126, the address of L89. The two earlier
                // exits report 34222612 and 34222632.
                if ((daa9eb50 & 0xfffffffe) - 34222146u < 982) throw Recomp.JumpError("FUN_020A3040", 34223126, daa9eb50);
                uint daa9eb54 = ctx.R14;
                Recomp.IndirectJump(ctx, daa9eb50);
                Recomp.TailJump(ctx, daa9eb54, _as);
            }
            // Mode 2 and every unmatched mode end with the same CPSR update as the other two
            // exits.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((daa9eb50 & 1u) << 5), 0xFFu);
        }
    }
}
