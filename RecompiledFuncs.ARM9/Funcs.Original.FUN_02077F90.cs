/*
 * Runs one long fill over emulated ARM9 memory on a 64-byte frame. The value the caller passed in
 * R0 is parked in R5 and handed back as R0 to each FUN_020C98F0, FUN_020C9A54 and FUN_020C9ACC
 * call, together with a count in R1. The FUN_020C98F0 calls also receive an address in R2, and
 * this method stores nothing after them. Results of the other two are stored here as bytes,
 * halfwords or words. Callee-saved R4 to R7 and ten word slots at sp+0 to sp+36 carry record
 * pointers and loop counters across the calls. Each call is wrapped by PushActiveCall and
 * PopActiveCall and followed by an unwinding test, and its label lets a pending resume re-enter at
 * that point.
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
        /// Fills tables in emulated memory from the value passed in R0. That value is copied to R5
        /// and handed back in R0 to every FUN_020C98F0, FUN_020C9A54 and FUN_020C9ACC call,
        /// together with a count in R1. The code around each call decides where the result goes, so
        /// reordering calls changes which result lands where. The work runs in this order: three
        /// blocks near 35256308; 32 records of 112 bytes at 35261388; two header fields at
        /// 35256244; 15 records of 598 bytes at 35265420; tables of 189×4, 36×2, 45×2, 297×4 and
        /// 99×20 bytes; two tables of 12×20 bytes, the first with 12 extra words at 35256464; and
        /// finally 26 blocks at fixed addresses.
        /// </summary>
        public static void FUN_02077F90(RecompContext ctx)
        {
            // 34045840 is 0x02077F90, the address in this method's name. NoteEntry and the first
            // NoteBlock both use it.
            Recomp.NoteEntry(34045840);
            // Bit 0 only marks a Thumb return. It is cleared here and again on the popped address
            // at the end, so the two compare equal whether or not it was set.
            uint returnAddress = ctx.R14 & ~1u;
            // Resuming jumps straight to a label and skips the push and the 40-byte SUB below. It
            // therefore relies on R13, the 64-byte frame and its local slots still holding what
            // they held when the run stopped: the counters at sp+4, sp+8 and sp+12 and the saved
            // values at sp+0 and sp+16 to sp+36. Each address tested here is either a return site,
            // the same value given to PushActiveCall, or a block head the routine branches to.
            // Every new call site or branch target needs an entry here.
            if (Recomp.HasPendingResume)
            {
                // The tests run in the same order as the labels L0 to L139, and the tested
                // addresses rise with them. Of these 140 addresses, 17 are block heads, the same
                // 17 that the switch after the epilogue lists. The other 123 are the return sites
                // passed to the 123 PushActiveCall calls. A resume at a return site runs the code
                // after that call, so the store that follows writes whatever R0 holds at that
                // moment.
                if (Recomp.TakePendingResume(34045854))
                    goto L0;
                if (Recomp.TakePendingResume(34045864))
                    goto L1;
                if (Recomp.TakePendingResume(34045874))
                    goto L2;
                // 34045876 is L3, the head of the 32-record loop, not a return site. It lies 36
                // bytes past the entry and 2 bytes past 34045874, the return site of the third
                // block call.
                if (Recomp.TakePendingResume(34045876))
                    goto L3;
                if (Recomp.TakePendingResume(34045896))
                    goto L4;
                if (Recomp.TakePendingResume(34045904))
                    goto L5;
                if (Recomp.TakePendingResume(34045914))
                    goto L6;
                if (Recomp.TakePendingResume(34045924))
                    goto L7;
                if (Recomp.TakePendingResume(34045934))
                    goto L8;
                if (Recomp.TakePendingResume(34045944))
                    goto L9;
                if (Recomp.TakePendingResume(34045954))
                    goto L10;
                if (Recomp.TakePendingResume(34045964))
                    goto L11;
                if (Recomp.TakePendingResume(34045974))
                    goto L12;
                if (Recomp.TakePendingResume(34045984))
                    goto L13;
                if (Recomp.TakePendingResume(34045994))
                    goto L14;
                if (Recomp.TakePendingResume(34046004))
                    goto L15;
                if (Recomp.TakePendingResume(34046014))
                    goto L16;
                if (Recomp.TakePendingResume(34046024))
                    goto L17;
                if (Recomp.TakePendingResume(34046034))
                    goto L18;
                if (Recomp.TakePendingResume(34046044))
                    goto L19;
                // 34046048 is L20, the head of the eight-halfword loop. 34046070, tested next, is
                // L22, the head of the byte-pair loop. Both are block heads that backward branches
                // reach.
                if (Recomp.TakePendingResume(34046048))
                    goto L20;
                if (Recomp.TakePendingResume(34046056))
                    goto L21;
                if (Recomp.TakePendingResume(34046070))
                    goto L22;
                if (Recomp.TakePendingResume(34046082))
                    goto L23;
                if (Recomp.TakePendingResume(34046098))
                    goto L24;
                if (Recomp.TakePendingResume(34046120))
                    goto L25;
                if (Recomp.TakePendingResume(34046134))
                    goto L26;
                if (Recomp.TakePendingResume(34046148))
                    goto L27;
                if (Recomp.TakePendingResume(34046162))
                    goto L28;
                if (Recomp.TakePendingResume(34046176))
                    goto L29;
                if (Recomp.TakePendingResume(34046188))
                    goto L30;
                // 34046196 is L31. In the body it is reached only when the 112-byte record loop
                // ends, and no call returns to it.
                if (Recomp.TakePendingResume(34046196))
                    goto L31;
                if (Recomp.TakePendingResume(34046204))
                    goto L32;
                if (Recomp.TakePendingResume(34046216))
                    goto L33;
                if (Recomp.TakePendingResume(34046222))
                    goto L34;
                if (Recomp.TakePendingResume(34046242))
                    goto L35;
                if (Recomp.TakePendingResume(34046250))
                    goto L36;
                if (Recomp.TakePendingResume(34046260))
                    goto L37;
                if (Recomp.TakePendingResume(34046286))
                    goto L38;
                if (Recomp.TakePendingResume(34046302))
                    goto L39;
                if (Recomp.TakePendingResume(34046318))
                    goto L40;
                if (Recomp.TakePendingResume(34046328))
                    goto L41;
                if (Recomp.TakePendingResume(34046338))
                    goto L42;
                if (Recomp.TakePendingResume(34046348))
                    goto L43;
                if (Recomp.TakePendingResume(34046358))
                    goto L44;
                if (Recomp.TakePendingResume(34046368))
                    goto L45;
                if (Recomp.TakePendingResume(34046378))
                    goto L46;
                if (Recomp.TakePendingResume(34046394))
                    goto L47;
                if (Recomp.TakePendingResume(34046422))
                    goto L48;
                if (Recomp.TakePendingResume(34046438))
                    goto L49;
                if (Recomp.TakePendingResume(34046454))
                    goto L50;
                if (Recomp.TakePendingResume(34046462))
                    goto L51;
                if (Recomp.TakePendingResume(34046476))
                    goto L52;
                if (Recomp.TakePendingResume(34046490))
                    goto L53;
                if (Recomp.TakePendingResume(34046504))
                    goto L54;
                if (Recomp.TakePendingResume(34046518))
                    goto L55;
                if (Recomp.TakePendingResume(34046532))
                    goto L56;
                if (Recomp.TakePendingResume(34046546))
                    goto L57;
                if (Recomp.TakePendingResume(34046564))
                    goto L58;
                if (Recomp.TakePendingResume(34046582))
                    goto L59;
                if (Recomp.TakePendingResume(34046592))
                    goto L60;
                if (Recomp.TakePendingResume(34046608))
                    goto L61;
                if (Recomp.TakePendingResume(34046628))
                    goto L62;
                if (Recomp.TakePendingResume(34046642))
                    goto L63;
                if (Recomp.TakePendingResume(34046654))
                    goto L64;
                if (Recomp.TakePendingResume(34046670))
                    goto L65;
                if (Recomp.TakePendingResume(34046682))
                    goto L66;
                // 34046682 (L66) and 34046684 (L67) are 2 bytes apart. L66 is the single step that
                // zeroes R4, and L67 is the head of the 189-entry loop after it. A resume at L67
                // therefore keeps the R4 counter it finds.
                if (Recomp.TakePendingResume(34046684))
                    goto L67;
                if (Recomp.TakePendingResume(34046698))
                    goto L68;
                if (Recomp.TakePendingResume(34046710))
                    goto L69;
                if (Recomp.TakePendingResume(34046720))
                    goto L70;
                if (Recomp.TakePendingResume(34046734))
                    goto L71;
                // 34046776 is L72, the target of the jump at the end of L71's code. No call
                // returns to it, and the switch at the end lists it as a block head.
                if (Recomp.TakePendingResume(34046776))
                    goto L72;
                if (Recomp.TakePendingResume(34046786))
                    goto L73;
                if (Recomp.TakePendingResume(34046796))
                    goto L74;
                if (Recomp.TakePendingResume(34046810))
                    goto L75;
                if (Recomp.TakePendingResume(34046822))
                    goto L76;
                if (Recomp.TakePendingResume(34046832))
                    goto L77;
                if (Recomp.TakePendingResume(34046846))
                    goto L78;
                if (Recomp.TakePendingResume(34046858))
                    goto L79;
                if (Recomp.TakePendingResume(34046870))
                    goto L80;
                if (Recomp.TakePendingResume(34046888))
                    goto L81;
                if (Recomp.TakePendingResume(34046902))
                    goto L82;
                if (Recomp.TakePendingResume(34046910))
                    goto L83;
                if (Recomp.TakePendingResume(34046920))
                    goto L84;
                if (Recomp.TakePendingResume(34046930))
                    goto L85;
                if (Recomp.TakePendingResume(34046940))
                    goto L86;
                if (Recomp.TakePendingResume(34046950))
                    goto L87;
                if (Recomp.TakePendingResume(34046960))
                    goto L88;
                if (Recomp.TakePendingResume(34046972))
                    goto L89;
                if (Recomp.TakePendingResume(34046990))
                    goto L90;
                if (Recomp.TakePendingResume(34047006))
                    goto L91;
                if (Recomp.TakePendingResume(34047014))
                    goto L92;
                if (Recomp.TakePendingResume(34047024))
                    goto L93;
                if (Recomp.TakePendingResume(34047034))
                    goto L94;
                if (Recomp.TakePendingResume(34047044))
                    goto L95;
                if (Recomp.TakePendingResume(34047054))
                    goto L96;
                if (Recomp.TakePendingResume(34047064))
                    goto L97;
                if (Recomp.TakePendingResume(34047076))
                    goto L98;
                if (Recomp.TakePendingResume(34047084))
                    goto L99;
                if (Recomp.TakePendingResume(34047096))
                    goto L100;
                if (Recomp.TakePendingResume(34047114))
                    goto L101;
                if (Recomp.TakePendingResume(34047128))
                    goto L102;
                if (Recomp.TakePendingResume(34047136))
                    goto L103;
                if (Recomp.TakePendingResume(34047146))
                    goto L104;
                if (Recomp.TakePendingResume(34047156))
                    goto L105;
                if (Recomp.TakePendingResume(34047166))
                    goto L106;
                if (Recomp.TakePendingResume(34047176))
                    goto L107;
                if (Recomp.TakePendingResume(34047186))
                    goto L108;
                if (Recomp.TakePendingResume(34047198))
                    goto L109;
                if (Recomp.TakePendingResume(34047214))
                    goto L110;
                if (Recomp.TakePendingResume(34047226))
                    goto L111;
                if (Recomp.TakePendingResume(34047236))
                    goto L112;
                if (Recomp.TakePendingResume(34047248))
                    goto L113;
                if (Recomp.TakePendingResume(34047258))
                    goto L114;
                if (Recomp.TakePendingResume(34047268))
                    goto L115;
                if (Recomp.TakePendingResume(34047278))
                    goto L116;
                if (Recomp.TakePendingResume(34047288))
                    goto L117;
                if (Recomp.TakePendingResume(34047300))
                    goto L118;
                if (Recomp.TakePendingResume(34047312))
                    goto L119;
                if (Recomp.TakePendingResume(34047322))
                    goto L120;
                if (Recomp.TakePendingResume(34047332))
                    goto L121;
                if (Recomp.TakePendingResume(34047342))
                    goto L122;
                if (Recomp.TakePendingResume(34047352))
                    goto L123;
                if (Recomp.TakePendingResume(34047362))
                    goto L124;
                if (Recomp.TakePendingResume(34047374))
                    goto L125;
                if (Recomp.TakePendingResume(34047384))
                    goto L126;
                if (Recomp.TakePendingResume(34047394))
                    goto L127;
                if (Recomp.TakePendingResume(34047404))
                    goto L128;
                if (Recomp.TakePendingResume(34047414))
                    goto L129;
                if (Recomp.TakePendingResume(34047424))
                    goto L130;
                if (Recomp.TakePendingResume(34047434))
                    goto L131;
                if (Recomp.TakePendingResume(34047444))
                    goto L132;
                if (Recomp.TakePendingResume(34047454))
                    goto L133;
                if (Recomp.TakePendingResume(34047464))
                    goto L134;
                if (Recomp.TakePendingResume(34047478))
                    goto L135;
                if (Recomp.TakePendingResume(34047488))
                    goto L136;
                if (Recomp.TakePendingResume(34047498))
                    goto L137;
                if (Recomp.TakePendingResume(34047508))
                    goto L138;
                // 34047518 is the last return site, after the FUN_020C98F0 call whose R1 comes
                // from R6. Resuming there runs only the epilogue and the return dispatch.
                if (Recomp.TakePendingResume(34047518))
                    goto L139;
            }
            // FetchCycles takes the 32-byte-aligned start of a code span and a count of 16-bit
            // Thumb slots. A run that crosses a 32-byte boundary is charged as two calls. Here
            // 34045854 − 34045840 = 14 bytes = 7 slots. At L3, 34045888 − 34045876 = 12 bytes
            // gives 6 slots before the boundary and 4 after it, up to return site 34045896.
            Scheduler.Cycles += CPUTiming.FetchCycles(34045824, 7, thumb: true);
            // The event check runs at each block head after that block's fetch cost is added. So
            // even the 297-pass loop at L77 yields to a due event once per pass, not only at its
            // end.
            Recomp.NoteBlock(ctx, 34045840);
            // HandleEvents receives the same block address as NoteBlock, the routine entry
            // 34045840, so the handler and the block trace agree on where execution is.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34045840);
            // Six words go below the incoming R13 in the order R3, R4, R5, R6, R7, R14. The pop at
            // the end reads them back from the same offsets, so the caller gets all six back,
            // including R3, whatever the body leaves in them.
            uint sp = ctx.R13;
            var ea = sp - 24u;
            Memory.Write32(ea, ctx.R3);
            Memory.Write32(ea + 4, ctx.R4);
            Memory.Write32(ea + 8, ctx.R5);
            Memory.Write32(ea + 12, ctx.R6);
            Memory.Write32(ea + 16, ctx.R7);
            Memory.Write32(ea + 20, ctx.R14);
            // The six consecutive word writes are charged by subtracting
            // CPUTiming.SequentialSaving for that address. The pop at the end does the same for
            // its six reads.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ea, 6, true);
            ctx.R13 = sp - 24u;
            // The frame is now 64 bytes. The saved R3, R4, R5, R6, R7 and R14 sit at sp+40 to
            // sp+63, and sp+0 to sp+39 hold locals that must outlive calls. The slots are: sp+0 =
            // 2 × pair index (L22 loop); sp+4 = counter of the 18-entry loop at L48; sp+8 =
            // counter of the 9-entry loop at L38; sp+12 = record index of the 598-byte table;
            // sp+16 = record + 20; sp+20 = record + 22; sp+24 = record + 200; sp+28 = record +
            // 202; sp+32 = 20 × entry index (L89 loop); sp+36 = 561.
            ctx.R13 = ctx.R13 - 40u;
            // The literal word at 34046740 is the first of nine constant words, 34046740 to
            // 34046772 in steps of 4, that the jump at L71 skips. This one yields 35256308. Only
            // the read cost is charged here; the assignment below sets the value directly.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046740);
            // The blocks at 35256308, 35256324 and 35256316 are filled in that order, each with R1
            // = 64. They sit 8 bytes apart, and 64 / 8 = 8, the same count-to-distance ratio that
            // the record layouts below follow.
            ctx.R2 = 35256308u;
            ctx.R1 = 64u;
            // A register copy with flags is emulated as an add of 0. With 0 as the second operand,
            // C and V always come out false, while N and Z follow the copied value. The same
            // pattern passes R5 as R0 before nearly every call below.
            uint m0 = ctx.R0, m1 = 0u, m2 = m0 + m1;
            ctx.N = (int)m2 < 0;
            ctx.Z = m2 == 0u;
            ctx.C = m2 < m0;
            ctx.V = (int)((m0 ^ m2) & (m1 ^ m2)) < 0;
            ctx.R5 = m2;
            // JumpCycles is charged with the callee's entry address: 34380016 = 0x020C98F0,
            // 34380372 = 0x020C9A54, 34380492 = 0x020C9ACC, 34042224 = 0x02077170 and 34042596 =
            // 0x020772E4. Branches inside the routine pass their target label's address instead.
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            // R14 gets the return site plus 1, so its low bit marks a return into Thumb code, as a
            // BL sets it. 34045855 = 34045854 + 1.
            ctx.R14 = 34045855u;
            // PushActiveCall, TryResumeAt below and the resume table at the top all use 34045854
            // for this site, and the three must stay equal.
            Recomp.PushActiveCall(34045854);
            // At this first call R0 = R5 = the caller's R0, R1 = 64 and R2 = 35256308. No step in
            // this body writes R3, so every callee sees whatever R3 held at entry or whatever the
            // previous callee left there.
            FUN_020C98F0(ctx);
            // PopActiveCall runs before the unwinding test. An early return therefore still leaves
            // the active-call stack as it was before the push.
            Recomp.PopActiveCall();
            // While unwinding, a frame that is not the resume target returns at once and skips the
            // epilogue. R13 stays 64 bytes lower and the saved R3–R7 and R14 stay on the emulated
            // stack, so a later resume into one of the labels finds its frame intact.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045854)) return;
            // A resume into L0 lands here. So the fetch cost of the instructions after the call is
            // charged on both the normal path and the resumed path.
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045824, 1, thumb: true) + CPUTiming.FetchCycles(34045856, 4, thumb: true);
            // Each of the three blocks has its own constant word. 34046740, 34046744 and 34046748
            // yield 35256308, 35256324 and 35256316.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046744);
            ctx.R2 = 35256324u;
            uint m3 = ctx.R5, m4 = 0u, m5 = m3 + m4;
            ctx.C = m5 < m3;
            ctx.V = (int)((m3 ^ m5) & (m4 ^ m5)) < 0;
            ctx.R0 = m5;
            // Moving 64 into R1 sets N and Z again after the copy above, so the call sees N = 0
            // and Z = 0 whatever R5 held. Only C and V come from the copy.
            uint t6 = 64u;
            ctx.N = (int)t6 < 0;
            ctx.Z = t6 == 0u;
            ctx.R1 = t6;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34045865u;
            Recomp.PushActiveCall(34045864);
            // Second block: R2 = 35256324, R1 = 64, R0 = R5. The R0 returned is not read, because
            // the next block reloads R0 from R5.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045864)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045856, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046748);
            // 35256316 is the middle address of the three. 35256308, 35256316 and 35256324 step by
            // 8, and with the same 64 / 8 = 8 spacing the run reaches 35256332, where the block
            // set up after L126, with R1 = 80, begins.
            ctx.R2 = 35256316u;
            uint m7 = ctx.R5, m8 = 0u, m9 = m7 + m8;
            ctx.C = m9 < m7;
            ctx.V = (int)((m7 ^ m9) & (m8 ^ m9)) < 0;
            ctx.R0 = m9;
            uint t10 = 64u;
            ctx.N = (int)t10 < 0;
            ctx.Z = t10 == 0u;
            ctx.R1 = t10;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34045875u;
            Recomp.PushActiveCall(34045874);
            // Third block call. Its R0 result is not read either, and the code after it only
            // clears R7 to start the record loop.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045874)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045856, 1, thumb: true);
            // R7 is the record index of the first table, running 0 to 31. It is cleared only here,
            // before the loop head L3, so a resume at L3 depends on R7 being restored.
            ctx.R7 = 0u;
        L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045856, 6, thumb: true) + CPUTiming.FetchCycles(34045888, 4, thumb: true);
            // NoteBlock is given L3's own address 34045876, so every one of the 32 passes reports
            // the same block.
            Recomp.NoteBlock(ctx, 34045876);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34045876);
            // Record i starts at 35261388 + 112 × i. The last one, i = 31, starts at 35261388 +
            // 3472 = 35264860, and the table ends at 35264972. R4 to R7 are callee-saved under the
            // ARM procedure call standard. That is why the index and the record pointer sit there
            // while R0 to R3 are reloaded before each call.
            ctx.R0 = 112u;
            ctx.R1 = ctx.R7;
            // The product is at most 112 × 31 = 3472, far below 2^32, so the multiply cannot wrap
            // for the 32 records used here.
            uint t11 = ctx.R0 * ctx.R1;
            ctx.R1 = t11;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046752);
            ctx.R0 = 35261388u;
            ctx.R4 = ctx.R0 + ctx.R1;
            // R0 becomes free only after it has served as the multiplier and the table base, which
            // is why R5 is copied into it this late.
            ctx.R0 = ctx.R5;
            // R2 is the record start and R1 = 96. The first field written on its own afterwards is
            // at +12, and 96 / 8 = 12.
            ctx.R1 = 96u;
            uint m12 = ctx.R4, m13 = 0u, m14 = m12 + m13;
            ctx.N = (int)m14 < 0;
            ctx.Z = m14 == 0u;
            ctx.C = m14 < m12;
            ctx.V = (int)((m12 ^ m14) & (m13 ^ m14)) < 0;
            // The record address reaches the callee in R2. Every record address here is positive
            // and nonzero, so the copy leaves N = 0 and Z = 0. For record 1, R2 = 35261388 + 112 =
            // 35261500.
            ctx.R2 = m14;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34045897u;
            Recomp.PushActiveCall(34045896);
            // FUN_020C98F0 with R1 = 96 is given the record start. No R0 result is stored after
            // it; the next call reloads R0 from R5.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045896)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045888, 4, thumb: true);
            uint m15 = ctx.R5, m16 = 0u, m17 = m15 + m16;
            ctx.C = m17 < m15;
            ctx.V = (int)((m15 ^ m17) & (m16 ^ m17)) < 0;
            ctx.R0 = m17;
            uint t18 = 4u;
            ctx.N = (int)t18 < 0;
            ctx.Z = t18 == 0u;
            ctx.R1 = t18;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045905u;
            Recomp.PushActiveCall(34045904);
            // The R1 = 4 result comes back in R0 and is stored at L5. A resume at 34045904
            // therefore writes whatever R0 then holds into record + 12.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045904)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045888, 5, thumb: true);
            // From here each R0 result goes to a fixed offset of the record, in this call order.
            // R1 = 4, 6, 3 give bytes at +12, +13, +14. R1 = 10, 10 give halfwords at +16, +18. R1
            // = 32 gives a word at +20. Five calls with R1 = 14 fill the halfwords at +24 to +32.
            // R1 = 10, 10 fill +34, +36, and R1 = 14 fills +38.
            Memory.Write8(ctx.R4 + 12, (byte)ctx.R0);
            uint m19 = ctx.R5, m20 = 0u, m21 = m19 + m20;
            ctx.C = m21 < m19;
            ctx.V = (int)((m19 ^ m21) & (m20 ^ m21)) < 0;
            ctx.R0 = m21;
            uint t22 = 6u;
            ctx.N = (int)t22 < 0;
            ctx.Z = t22 == 0u;
            ctx.R1 = t22;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045915u;
            Recomp.PushActiveCall(34045914);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045914)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045888, 3, thumb: true) + CPUTiming.FetchCycles(34045920, 2, thumb: true);
            // The R1 = 6 result. For R7 = 2, R4 = 35261388 + 224 = 35261612, so this byte is
            // written at 35261625.
            Memory.Write8(ctx.R4 + 13, (byte)ctx.R0);
            uint m23 = ctx.R5, m24 = 0u, m25 = m23 + m24;
            ctx.C = m25 < m23;
            ctx.V = (int)((m23 ^ m25) & (m24 ^ m25)) < 0;
            ctx.R0 = m25;
            uint t26 = 3u;
            ctx.N = (int)t26 < 0;
            ctx.Z = t26 == 0u;
            ctx.R1 = t26;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045925u;
            Recomp.PushActiveCall(34045924);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045924)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045920, 5, thumb: true);
            // The R1 = 3 result. For record 3, R4 = 35261724 and the byte goes to 35261738. No
            // store in this method writes offset +15.
            Memory.Write8(ctx.R4 + 14, (byte)ctx.R0);
            uint m27 = ctx.R5, m28 = 0u, m29 = m27 + m28;
            ctx.C = m29 < m27;
            ctx.V = (int)((m27 ^ m29) & (m28 ^ m29)) < 0;
            ctx.R0 = m29;
            uint t30 = 10u;
            ctx.N = (int)t30 < 0;
            ctx.Z = t30 == 0u;
            ctx.R1 = t30;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045935u;
            Recomp.PushActiveCall(34045934);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045934)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045920, 5, thumb: true);
            // The R1 = 10 result, cut to 16 bits. Record 1 gets it at 35261516.
            Memory.Write16(ctx.R4 + 16, (ushort)ctx.R0);
            uint m31 = ctx.R5, m32 = 0u, m33 = m31 + m32;
            ctx.C = m33 < m31;
            ctx.V = (int)((m31 ^ m33) & (m32 ^ m33)) < 0;
            ctx.R0 = m33;
            uint t34 = 10u;
            ctx.N = (int)t34 < 0;
            ctx.Z = t34 == 0u;
            ctx.R1 = t34;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045945u;
            Recomp.PushActiveCall(34045944);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045944)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045920, 4, thumb: true) + CPUTiming.FetchCycles(34045952, 1, thumb: true);
            // The second R1 = 10 result fills +18 and +19. The base 35261388 and the stride 112
            // are both multiples of 4, so the word that follows at +20 is 4-aligned in every
            // record.
            Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
            uint m35 = ctx.R5, m36 = 0u, m37 = m35 + m36;
            ctx.C = m37 < m35;
            ctx.V = (int)((m35 ^ m37) & (m36 ^ m37)) < 0;
            ctx.R0 = m37;
            uint t38 = 32u;
            ctx.N = (int)t38 < 0;
            ctx.Z = t38 == 0u;
            ctx.R1 = t38;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045955u;
            Recomp.PushActiveCall(34045954);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045954)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045952, 5, thumb: true);
            // The R1 = 32 result is stored whole as a word. Nearly every other result in this
            // routine is cut to 8 or 16 bits by the casts.
            Memory.Write32(ctx.R4 + 20, ctx.R0);
            uint m39 = ctx.R5, m40 = 0u, m41 = m39 + m40;
            ctx.C = m41 < m39;
            ctx.V = (int)((m39 ^ m41) & (m40 ^ m41)) < 0;
            ctx.R0 = m41;
            uint t42 = 14u;
            ctx.N = (int)t42 < 0;
            ctx.Z = t42 == 0u;
            ctx.R1 = t42;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045965u;
            Recomp.PushActiveCall(34045964);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045964)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045952, 5, thumb: true);
            // The word at +20 spans +20 to +23, so this first R1 = 14 halfword follows it with no
            // gap. Record 0 gets it at 35261412.
            Memory.Write16(ctx.R4 + 24, (ushort)ctx.R0);
            uint m43 = ctx.R5, m44 = 0u, m45 = m43 + m44;
            ctx.C = m45 < m43;
            ctx.V = (int)((m43 ^ m45) & (m44 ^ m45)) < 0;
            ctx.R0 = m45;
            uint t46 = 14u;
            ctx.N = (int)t46 < 0;
            ctx.Z = t46 == 0u;
            ctx.R1 = t46;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045975u;
            Recomp.PushActiveCall(34045974);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045974)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045952, 5, thumb: true);
            // Second R1 = 14 halfword. Record 0 gets it at 35261414.
            Memory.Write16(ctx.R4 + 26, (ushort)ctx.R0);
            uint m47 = ctx.R5, m48 = 0u, m49 = m47 + m48;
            ctx.C = m49 < m47;
            ctx.V = (int)((m47 ^ m49) & (m48 ^ m49)) < 0;
            ctx.R0 = m49;
            uint t50 = 14u;
            ctx.N = (int)t50 < 0;
            ctx.Z = t50 == 0u;
            ctx.R1 = t50;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045985u;
            Recomp.PushActiveCall(34045984);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045984)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045984, 5, thumb: true);
            // Third R1 = 14 halfword, at +28. Record 0 gets it at 35261416.
            Memory.Write16(ctx.R4 + 28, (ushort)ctx.R0);
            uint m51 = ctx.R5, m52 = 0u, m53 = m51 + m52;
            ctx.C = m53 < m51;
            ctx.V = (int)((m51 ^ m53) & (m52 ^ m53)) < 0;
            ctx.R0 = m53;
            uint t54 = 14u;
            ctx.N = (int)t54 < 0;
            ctx.Z = t54 == 0u;
            ctx.R1 = t54;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34045995u;
            Recomp.PushActiveCall(34045994);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34045994)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045984, 5, thumb: true);
            // Fourth R1 = 14 halfword, at +30.
            Memory.Write16(ctx.R4 + 30, (ushort)ctx.R0);
            uint m55 = ctx.R5, m56 = 0u, m57 = m55 + m56;
            ctx.C = m57 < m55;
            ctx.V = (int)((m55 ^ m57) & (m56 ^ m57)) < 0;
            ctx.R0 = m57;
            uint t58 = 14u;
            ctx.N = (int)t58 < 0;
            ctx.Z = t58 == 0u;
            ctx.R1 = t58;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046005u;
            Recomp.PushActiveCall(34046004);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046004)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045984, 5, thumb: true);
            // Fifth and last R1 = 14 halfword, at +32. The five together fill +24 to +33 with no
            // gap.
            Memory.Write16(ctx.R4 + 32, (ushort)ctx.R0);
            uint m59 = ctx.R5, m60 = 0u, m61 = m59 + m60;
            ctx.C = m61 < m59;
            ctx.V = (int)((m59 ^ m61) & (m60 ^ m61)) < 0;
            ctx.R0 = m61;
            uint t62 = 10u;
            ctx.N = (int)t62 < 0;
            ctx.Z = t62 == 0u;
            ctx.R1 = t62;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046015u;
            Recomp.PushActiveCall(34046014);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046014)) return;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(34045984, 1, thumb: true) + CPUTiming.FetchCycles(34046016, 4, thumb: true);
            // The first R1 = 10 result after the run of R1 = 14 calls goes to +34, right after the
            // halfword at +32.
            Memory.Write16(ctx.R4 + 34, (ushort)ctx.R0);
            uint m63 = ctx.R5, m64 = 0u, m65 = m63 + m64;
            ctx.C = m65 < m63;
            ctx.V = (int)((m63 ^ m65) & (m64 ^ m65)) < 0;
            ctx.R0 = m65;
            uint t66 = 10u;
            ctx.N = (int)t66 < 0;
            ctx.Z = t66 == 0u;
            ctx.R1 = t66;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046025u;
            Recomp.PushActiveCall(34046024);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046024)) return;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046016, 5, thumb: true);
            // +36 holds the second R1 = 10 result. Record 31 gets it at 35264860 + 36 = 35264896.
            Memory.Write16(ctx.R4 + 36, (ushort)ctx.R0);
            uint m67 = ctx.R5, m68 = 0u, m69 = m67 + m68;
            ctx.C = m69 < m67;
            ctx.V = (int)((m67 ^ m69) & (m68 ^ m69)) < 0;
            ctx.R0 = m69;
            uint t70 = 14u;
            ctx.N = (int)t70 < 0;
            ctx.Z = t70 == 0u;
            ctx.R1 = t70;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046035u;
            Recomp.PushActiveCall(34046034);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046034)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046016, 5, thumb: true);
            // The R1 = 14 result goes to +38. The next call switches to FUN_020C9ACC for the
            // halfword at +40.
            Memory.Write16(ctx.R4 + 38, (ushort)ctx.R0);
            uint m71 = ctx.R5, m72 = 0u, m73 = m71 + m72;
            ctx.C = m73 < m71;
            ctx.V = (int)((m71 ^ m73) & (m72 ^ m73)) < 0;
            ctx.R0 = m73;
            uint t74 = 16u;
            ctx.N = (int)t74 < 0;
            ctx.Z = t74 == 0u;
            ctx.R1 = t74;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046045u;
            Recomp.PushActiveCall(34046044);
            // FUN_020C9ACC is used here with R1 = 16 for the halfword at +40, and later with R1 =
            // 8 for single bytes.
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046044)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046016, 2, thumb: true);
            // The R1 = 16 result fills +40 and +41, directly before the eight-halfword run that
            // starts at +42.
            Memory.Write16(ctx.R4 + 40, (ushort)ctx.R0);
            // R6 indexes eight halfwords at +42 to +57; the last one is at 42 + 2 × 7 = 56.
            ctx.R6 = 0u;
        L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046048, 4, thumb: true);
            // 34046048 = 32 × 1063939 is aligned, so the head's four slots start at it exactly and
            // reach the return site 34046056.
            Recomp.NoteBlock(ctx, 34046048);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046048);
            uint m75 = ctx.R5, m76 = 0u, m77 = m75 + m76;
            ctx.C = m77 < m75;
            ctx.V = (int)((m75 ^ m77) & (m76 ^ m77)) < 0;
            ctx.R0 = m77;
            uint t78 = 10u;
            ctx.N = (int)t78 < 0;
            ctx.Z = t78 == 0u;
            ctx.R1 = t78;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046057u;
            Recomp.PushActiveCall(34046056);
            // Each pass makes one R1 = 10 call, so this single site, returning to 34046056, is
            // used eight times per record.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046056)) return;
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046048, 6, thumb: true);
            // The offset 2 × R6 is taken before R6 is incremented, so pass n stores at +42 + 2n
            // even though R6 already reads n + 1 at the store.
            ctx.R1 = ctx.R6 << 1;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R6 = ctx.R6 + 1u;
            Memory.Write16(ctx.R1 + 42, (ushort)ctx.R0);
            // The compare sets only N and V, and N != V is the signed less-than test. The loop
            // repeats while R6 < 8 and falls through at 8. Z and C keep older values, which this
            // branch does not read.
            uint m79 = ctx.R6, m80 = 8u, m81 = m79 - m80;
            ctx.N = (int)m81 < 0;
            ctx.V = (int)((m79 ^ m80) & (m79 ^ m81)) < 0;
            if (ctx.N != ctx.V)
            {
                // A taken branch charges JumpCycles at the target; 34046048 is L20's block
                // address. The path that falls through charges a fetch slot instead.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046048, thumb: true);
                goto L20;
            }
            // Leaving the loop costs one fetch slot instead of a jump. That slot is the
            // instruction that clears R6.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046048, 1, thumb: true);
            // R6 is reused as the pair counter. Its final value 8 is not needed once the loop test
            // has passed.
            ctx.R6 = 0u;
        L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046048, 5, thumb: true) + CPUTiming.FetchCycles(34046080, 1, thumb: true);
            // The pair loop head 34046070 sits inside a 32-byte span, so its charge above is
            // split: 5 slots up to 34046080 and 1 after it, ending at the return site 34046082.
            Recomp.NoteBlock(ctx, 34046070);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046070);
            // 2 × R6 is parked at sp+0 because R0 and R1 are reloaded for each call and R6 is
            // incremented before the second store. Both stores of a pair read the offset back from
            // sp+0.
            ctx.R0 = ctx.R6 << 1;
            Memory.Write32(ctx.R13 + 0, ctx.R0);
            uint m82 = ctx.R5, m83 = 0u, m84 = m82 + m83;
            ctx.C = m84 < m82;
            ctx.V = (int)((m82 ^ m84) & (m83 ^ m84)) < 0;
            ctx.R0 = m84;
            uint t85 = 6u;
            ctx.N = (int)t85 < 0;
            ctx.Z = t85 == 0u;
            ctx.R1 = t85;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046083u;
            Recomp.PushActiveCall(34046082);
            // The R1 = 6 call gives the first byte of the pair, and the R1 = 7 call after it gives
            // the second.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046082)) return;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046080, 8, thumb: true);
            // The first byte of pair n goes to record + 58 + 2n.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 58u;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m86 = ctx.R5, m87 = 0u, m88 = m86 + m87;
            ctx.C = m88 < m86;
            ctx.V = (int)((m86 ^ m88) & (m87 ^ m88)) < 0;
            ctx.R0 = m88;
            uint t89 = 7u;
            ctx.N = (int)t89 < 0;
            ctx.Z = t89 == 0u;
            ctx.R1 = t89;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046099u;
            Recomp.PushActiveCall(34046098);
            // Between the two calls of a pass only R4, R5, R6 and the offset at sp+0 carry state.
            // R4 to R6 are callee-saved, and sp+0 is in this method's own frame.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046098)) return;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046080, 7, thumb: true);
            // The second byte of pair n goes to record + 59 + 2n, using the offset from sp+0
            // rather than the already incremented R6. With 9 pairs the last byte is at +59 + 16 =
            // +75.
            ctx.R1 = Loads.Word(ctx.R13);
            ctx.R6 = ctx.R6 + 1u;
            ctx.R1 = ctx.R4 + ctx.R1;
            ctx.R1 = ctx.R1 + 59u;
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            // The pair loop repeats while R6 < 9, signed.
            uint m90 = ctx.R6, m91 = 9u, m92 = m90 - m91;
            ctx.N = (int)m92 < 0;
            ctx.V = (int)((m90 ^ m91) & (m90 ^ m92)) < 0;
            if (ctx.N != ctx.V)
            {
                // The backward branch charges its jump at 34046070, the block head, rather than at
                // the branch site.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046070, thumb: true);
                goto L22;
            }
            // The stores after the pair loop are not in offset order: +81, then the halfword at
            // +76, then +82, +83 and +78. Only the call order fixes which result goes to which
            // offset.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046112, 4, thumb: true);
            uint m93 = ctx.R5, m94 = 0u, m95 = m93 + m94;
            ctx.C = m95 < m93;
            ctx.V = (int)((m93 ^ m95) & (m94 ^ m95)) < 0;
            ctx.R0 = m95;
            uint t96 = 8u;
            ctx.N = (int)t96 < 0;
            ctx.Z = t96 == 0u;
            ctx.R1 = t96;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046121u;
            Recomp.PushActiveCall(34046120);
            // FUN_020C9ACC with R1 = 8. Its result is cut to a byte and stored at +81.
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046120)) return;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046112, 7, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 81u;
            // For record 0 this byte lands at 35261388 + 81 = 35261469. No store in this method
            // writes +79 or +80.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m97 = ctx.R5, m98 = 0u, m99 = m97 + m98;
            ctx.C = m99 < m97;
            ctx.V = (int)((m97 ^ m99) & (m98 ^ m99)) < 0;
            ctx.R0 = m99;
            uint t100 = 16u;
            ctx.N = (int)t100 < 0;
            ctx.Z = t100 == 0u;
            ctx.R1 = t100;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046135u;
            Recomp.PushActiveCall(34046134);
            // The R1 = 16 call. Its result is cut to 16 bits and stored at +76, so it covers +76
            // and +77.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046134)) return;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046112, 5, thumb: true) + CPUTiming.FetchCycles(34046144, 2, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 76u;
            // Record 1 gets this halfword at 35261500 + 76 = 35261576.
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            uint m101 = ctx.R5, m102 = 0u, m103 = m101 + m102;
            ctx.C = m103 < m101;
            ctx.V = (int)((m101 ^ m103) & (m102 ^ m103)) < 0;
            ctx.R0 = m103;
            uint t104 = 8u;
            ctx.N = (int)t104 < 0;
            ctx.Z = t104 == 0u;
            ctx.R1 = t104;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046149u;
            Recomp.PushActiveCall(34046148);
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046148)) return;
            L27:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046144, 7, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 82u;
            // Second FUN_020C9ACC byte, placed at +82.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m105 = ctx.R5, m106 = 0u, m107 = m105 + m106;
            ctx.C = m107 < m105;
            ctx.V = (int)((m105 ^ m107) & (m106 ^ m107)) < 0;
            ctx.R0 = m107;
            uint t108 = 8u;
            ctx.N = (int)t108 < 0;
            ctx.Z = t108 == 0u;
            ctx.R1 = t108;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046163u;
            Recomp.PushActiveCall(34046162);
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046162)) return;
            L28:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046144, 7, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 83u;
            // Third FUN_020C9ACC byte, at +83. For record 31 this is 35264943, the highest address
            // any store here writes in this table. No store in this method writes +84 to +111 of a
            // record.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m109 = ctx.R5, m110 = 0u, m111 = m109 + m110;
            ctx.C = m111 < m109;
            ctx.V = (int)((m109 ^ m111) & (m110 ^ m111)) < 0;
            ctx.R0 = m111;
            uint t112 = 24u;
            ctx.N = (int)t112 < 0;
            ctx.Z = t112 == 0u;
            ctx.R1 = t112;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046177u;
            Recomp.PushActiveCall(34046176);
            // R1 = 24 here, yet the store after the call keeps only the low 8 bits of the result.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046176)) return;
            L29:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046176, 6, thumb: true);
            ctx.R1 = ctx.R4;
            ctx.R1 = ctx.R1 + 78u;
            // +78 lies between the halfword at +76 and the byte at +81. For record 0 it is
            // 35261466.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            // FUN_02077170 gets the record address in R0, and only after every field of that
            // record has been written.
            uint m113 = ctx.R4, m114 = 0u, m115 = m113 + m114;
            ctx.N = (int)m115 < 0;
            ctx.Z = m115 == 0u;
            ctx.C = m115 < m113;
            ctx.V = (int)((m113 ^ m115) & (m114 ^ m115)) < 0;
            ctx.R0 = m115;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042224, thumb: true);
            ctx.R14 = 34046189u;
            Recomp.PushActiveCall(34046188);
            // FUN_02077170 is charged at its entry 34042224. Its R0 result is not read; the steps
            // after it use only R7.
            FUN_02077170(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046188)) return;
            L30:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046176, 3, thumb: true);
            // R7 moves to the next record; 32 records are filled.
            ctx.R7 = ctx.R7 + 1u;
            uint m116 = ctx.R7, m117 = 32u, m118 = m116 - m117;
            ctx.N = (int)m118 < 0;
            ctx.V = (int)((m116 ^ m117) & (m116 ^ m118)) < 0;
            // The exit test is inverted. N == V (R7 >= 32) jumps forward to L31, and the other
            // path pays one more fetch slot plus an unconditional jump back. L3 lies 320 bytes
            // before L31, beyond the reach of a Thumb conditional branch.
            if (ctx.N == ctx.V)
            {
                // The exit jump is charged at 34046196, which is L31. L31's own fetch charge then
                // counts from the aligned start 34046176.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046196, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34046176, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34045876, thumb: true);
                goto L3;
            }
        // These are the header fields at 35256244. The R1 = 7 result goes to the byte at +2, and
        // the R1 = 32 result goes to the word at +44 = 35256288. From here R4 no longer points
        // into the first table.
        L31:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046176, 4, thumb: true);
            uint m119 = ctx.R5, m120 = 0u, m121 = m119 + m120;
            ctx.C = m121 < m119;
            ctx.V = (int)((m119 ^ m121) & (m120 ^ m121)) < 0;
            ctx.R0 = m121;
            uint t122 = 7u;
            ctx.N = (int)t122 < 0;
            ctx.Z = t122 == 0u;
            ctx.R1 = t122;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046205u;
            Recomp.PushActiveCall(34046204);
            // The R1 = 7 call for the header byte. R4 still points at record 31 during this call
            // and is replaced before the store.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046204)) return;
            L32:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046176, 2, thumb: true) + CPUTiming.FetchCycles(34046208, 4, thumb: true);
            // Literal 34046756 yields the header base 35256244.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046756);
            ctx.R4 = 35256244u;
            // R1 = 32 is set before the byte store. Stores change no register, so the next call
            // still receives 32.
            ctx.R1 = 32u;
            // The header byte goes to 35256244 + 2 = 35256246.
            Memory.Write8(ctx.R4 + 2, (byte)ctx.R0);
            uint m123 = ctx.R5, m124 = 0u, m125 = m123 + m124;
            ctx.N = (int)m125 < 0;
            ctx.Z = m125 == 0u;
            ctx.C = m125 < m123;
            ctx.V = (int)((m123 ^ m125) & (m124 ^ m125)) < 0;
            ctx.R0 = m125;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046217u;
            Recomp.PushActiveCall(34046216);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046216)) return;
            L33:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046208, 3, thumb: true);
            // 35256244 + 44 = 35256288, written whole as a word. The block set up after L129
            // (35256284 with R1 = 32, and 32 / 8 = 4) also leads to this address.
            Memory.Write32(ctx.R4 + 44, ctx.R0);
            // sp+12 is the record index of the 598-byte table. It lives in the frame because R4 to
            // R7 are all in use inside this loop.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 12, ctx.R0);
        L34:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046208, 9, thumb: true) + CPUTiming.FetchCycles(34046240, 1, thumb: true);
            Recomp.NoteBlock(ctx, 34046222);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046222);
            // Record i starts at 35265420 + 598 × i, for i from 0 to 14. The last one starts at
            // 35265420 + 8372 = 35273792. 598 is too large for an immediate, so it comes from the
            // constant word charged by ReadWordCycles(34046760).
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046760);
            ctx.R1 = 598u;
            // The index is read back from sp+12 on each pass. R0 and R1 are reloaded around every
            // call in the pass, and only that slot changed at the end of the previous pass.
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            uint t126 = ctx.R0 * ctx.R1;
            ctx.R1 = t126;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046764);
            ctx.R0 = 35265420u;
            ctx.R4 = ctx.R0 + ctx.R1;
            // R2 is the record start and R1 = 128. The next field stored is at +16, and 128 / 8 =
            // 16.
            ctx.R0 = ctx.R5;
            ctx.R1 = 128u;
            uint m127 = ctx.R4, m128 = 0u, m129 = m127 + m128;
            ctx.N = (int)m129 < 0;
            ctx.Z = m129 == 0u;
            ctx.C = m129 < m127;
            ctx.V = (int)((m127 ^ m129) & (m128 ^ m129)) < 0;
            ctx.R2 = m129;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34046243u;
            Recomp.PushActiveCall(34046242);
            // The record start goes to FUN_020C98F0 with R1 = 128. For record 1, R2 = 35265420 +
            // 598 = 35266018.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046242)) return;
            L35:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046240, 4, thumb: true);
            uint m130 = ctx.R5, m131 = 0u, m132 = m130 + m131;
            ctx.C = m132 < m130;
            ctx.V = (int)((m130 ^ m132) & (m131 ^ m132)) < 0;
            ctx.R0 = m132;
            uint t133 = 3u;
            ctx.N = (int)t133 < 0;
            ctx.Z = t133 == 0u;
            ctx.R1 = t133;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046251u;
            Recomp.PushActiveCall(34046250);
            // The R1 = 3 call feeds the byte at +16.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046250)) return;
            L36:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046240, 5, thumb: true);
            // The R1 = 3 result goes to the byte at +16, and the next call's R1 = 14 result goes
            // to the halfword at +18.
            Memory.Write8(ctx.R4 + 16, (byte)ctx.R0);
            uint m134 = ctx.R5, m135 = 0u, m136 = m134 + m135;
            ctx.C = m136 < m134;
            ctx.V = (int)((m134 ^ m136) & (m135 ^ m136)) < 0;
            ctx.R0 = m136;
            uint t137 = 14u;
            ctx.N = (int)t137 < 0;
            ctx.Z = t137 == 0u;
            ctx.R1 = t137;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046261u;
            Recomp.PushActiveCall(34046260);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046260)) return;
            L37:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046240, 6, thumb: true) + CPUTiming.FetchCycles(34046272, 7, thumb: true);
            // This halfword fills +18 and +19, directly before the first sub-table at +20. For
            // record 0 it is at 35265438.
            Memory.Write16(ctx.R4 + 18, (ushort)ctx.R0);
            // These slots serve the 9-entry sub-table: sp+8 counts entries, sp+16 holds record +
            // 20 and sp+20 holds record + 22. sp+4 is zeroed here and has two jobs. It is read as
            // R2 for FUN_020772E4 in every pass of the L38 loop, while it is still 0. It is then
            // reused as the counter of the L48 loop, which would start from whatever the L38 loop
            // left in it.
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R0 + 20u;
            Memory.Write32(ctx.R13 + 16, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = ctx.R0 + 22u;
            Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R0 = 0u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
        L38:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046272, 8, thumb: true);
            // The head of the 9-entry loop, 34046286, is the address given to NoteBlock and to the
            // back-edge jump.
            Recomp.NoteBlock(ctx, 34046286);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046286);
            // Entry j of this 9-entry sub-table starts at record + 20 + 20 × j, with R7 = 20 × j.
            // Each 20-byte entry has the layout shared with the tables at 35259408, 35256984 and
            // 35257224: a halfword at +0 (R1 = 11), a block at +2 (R1 = 24), bytes at +5, +6, +7,
            // +8, +9 (R1 = 8, 7, 4, 7, 2) and a byte at +16 (R1 = 1). For j = 8 the entry covers
            // record + 180 to 199, ending just before the next sub-table at +200.
            ctx.R1 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = 20u;
            ctx.R7 = ctx.R1;
            // The product is at most 20 × 8 = 160.
            uint t138 = ctx.R0 * ctx.R7;
            ctx.R7 = t138;
            uint m139 = ctx.R5, m140 = 0u, m141 = m139 + m140;
            ctx.C = m141 < m139;
            ctx.V = (int)((m139 ^ m141) & (m140 ^ m141)) < 0;
            ctx.R0 = m141;
            uint t142 = 11u;
            ctx.N = (int)t142 < 0;
            ctx.Z = t142 == 0u;
            ctx.R1 = t142;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046303u;
            Recomp.PushActiveCall(34046302);
            // The R1 = 11 result is stored at L39 as the entry's halfword at +0.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046302)) return;
            L39:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046272, 1, thumb: true) + CPUTiming.FetchCycles(34046304, 7, thumb: true);
            // The halfword goes to sp+16 + R7 = entry + 0, and R2 = sp+20 + R7 = entry + 2 for the
            // block that follows. 24 / 8 = 3, and the next byte is at entry + 5.
            ctx.R1 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = Loads.Word(ctx.R13 + 20);
            Memory.Write16(ctx.R1 + ctx.R7, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            uint m143 = ctx.R2, m144 = ctx.R7, m145 = m143 + m144;
            ctx.N = (int)m145 < 0;
            ctx.Z = m145 == 0u;
            ctx.C = m145 < m143;
            ctx.V = (int)((m143 ^ m145) & (m144 ^ m145)) < 0;
            ctx.R2 = m145;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34046319u;
            Recomp.PushActiveCall(34046318);
            // For j = 3, R2 = record + 22 + 60 = record + 82. Entry 3 starts at record + 80, so
            // this is entry + 2.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046318)) return;
            L40:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046304, 5, thumb: true);
            // R6 = record + 20 × j is 20 bytes short of the entry, so the offsets +25 to +29 on R6
            // are entry +5 to +9.
            ctx.R6 = ctx.R4 + ctx.R7;
            uint m146 = ctx.R5, m147 = 0u, m148 = m146 + m147;
            ctx.C = m148 < m146;
            ctx.V = (int)((m146 ^ m148) & (m147 ^ m148)) < 0;
            ctx.R0 = m148;
            uint t149 = 8u;
            ctx.N = (int)t149 < 0;
            ctx.Z = t149 == 0u;
            ctx.R1 = t149;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046329u;
            Recomp.PushActiveCall(34046328);
            // The R1 = 8 result, for the byte at entry + 5.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046328)) return;
            L41:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046304, 4, thumb: true) + CPUTiming.FetchCycles(34046336, 1, thumb: true);
            // For j = 2, R6 = record + 40, so R6 + 25 = record + 65. Entry 2 starts at record +
            // 60, so this is entry + 5.
            Memory.Write8(ctx.R6 + 25, (byte)ctx.R0);
            uint m150 = ctx.R5, m151 = 0u, m152 = m150 + m151;
            ctx.C = m152 < m150;
            ctx.V = (int)((m150 ^ m152) & (m151 ^ m152)) < 0;
            ctx.R0 = m152;
            uint t153 = 7u;
            ctx.N = (int)t153 < 0;
            ctx.Z = t153 == 0u;
            ctx.R1 = t153;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046339u;
            Recomp.PushActiveCall(34046338);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046338)) return;
            L42:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046336, 5, thumb: true);
            // Entry + 6 from the R1 = 7 result. For j = 0 it is record + 26.
            Memory.Write8(ctx.R6 + 26, (byte)ctx.R0);
            uint m154 = ctx.R5, m155 = 0u, m156 = m154 + m155;
            ctx.C = m156 < m154;
            ctx.V = (int)((m154 ^ m156) & (m155 ^ m156)) < 0;
            ctx.R0 = m156;
            uint t157 = 4u;
            ctx.N = (int)t157 < 0;
            ctx.Z = t157 == 0u;
            ctx.R1 = t157;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046349u;
            Recomp.PushActiveCall(34046348);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046348)) return;
            L43:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046336, 5, thumb: true);
            // Entry + 7 from the R1 = 4 result.
            Memory.Write8(ctx.R6 + 27, (byte)ctx.R0);
            uint m158 = ctx.R5, m159 = 0u, m160 = m158 + m159;
            ctx.C = m160 < m158;
            ctx.V = (int)((m158 ^ m160) & (m159 ^ m160)) < 0;
            ctx.R0 = m160;
            uint t161 = 7u;
            ctx.N = (int)t161 < 0;
            ctx.Z = t161 == 0u;
            ctx.R1 = t161;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046359u;
            Recomp.PushActiveCall(34046358);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046358)) return;
            L44:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046336, 5, thumb: true);
            // Entry + 8 from the second R1 = 7 result.
            Memory.Write8(ctx.R6 + 28, (byte)ctx.R0);
            uint m162 = ctx.R5, m163 = 0u, m164 = m162 + m163;
            ctx.C = m164 < m162;
            ctx.V = (int)((m162 ^ m164) & (m163 ^ m164)) < 0;
            ctx.R0 = m164;
            uint t165 = 2u;
            ctx.N = (int)t165 < 0;
            ctx.Z = t165 == 0u;
            ctx.R1 = t165;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046369u;
            Recomp.PushActiveCall(34046368);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046368)) return;
            L45:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046368, 5, thumb: true);
            // Entry + 9 from the R1 = 2 result. No store in this loop writes entry + 10 to entry +
            // 15.
            Memory.Write8(ctx.R6 + 29, (byte)ctx.R0);
            uint m166 = ctx.R5, m167 = 0u, m168 = m166 + m167;
            ctx.C = m168 < m166;
            ctx.V = (int)((m166 ^ m168) & (m167 ^ m168)) < 0;
            ctx.R0 = m168;
            uint t169 = 1u;
            ctx.N = (int)t169 < 0;
            ctx.Z = t169 == 0u;
            ctx.R1 = t169;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046379u;
            Recomp.PushActiveCall(34046378);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046378)) return;
            L46:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046368, 8, thumb: true);
            // R6 + 36 = record + 20 × j + 36, which is entry + 16.
            ctx.R6 = ctx.R6 + 36u;
            // R6 now holds entry + 16 and is not read again in this pass. The next pass rebuilds
            // R6 from R7.
            Memory.Write8(ctx.R6, (byte)ctx.R0);
            // FUN_020772E4 gets R0 = entry start (sp+16 + R7), R1 = 1 and R2 = sp+4, which is
            // still 0 inside this loop.
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            ctx.R2 = Loads.Word(ctx.R13 + 4);
            uint m170 = ctx.R0, m171 = ctx.R7, m172 = m170 + m171;
            ctx.C = m172 < m170;
            ctx.V = (int)((m170 ^ m172) & (m171 ^ m172)) < 0;
            ctx.R0 = m172;
            uint t173 = 1u;
            ctx.N = (int)t173 < 0;
            ctx.Z = t173 == 0u;
            ctx.R1 = t173;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, thumb: true);
            ctx.R14 = 34046395u;
            Recomp.PushActiveCall(34046394);
            // R0, the entry start, is rebuilt from sp+16 and R7 because R6 no longer points at the
            // entry.
            FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046394)) return;
            L47:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046368, 3, thumb: true) + CPUTiming.FetchCycles(34046400, 2, thumb: true);
            // sp+8 steps the entry index; the loop repeats while it is below 9.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            uint m173 = ctx.R0, m174 = 9u, m175 = m173 - m174;
            ctx.N = (int)m175 < 0;
            ctx.V = (int)((m173 ^ m174) & (m173 ^ m175)) < 0;
            if (ctx.N != ctx.V)
            {
                // The back edge is charged at the loop head 34046286.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046286, thumb: true);
                goto L38;
            }
            // Nine slots cover the setup from the loop exit up to L48, including both pairs of
            // stores to sp+24 and sp+28.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046400, 9, thumb: true);
            // The second sub-table uses sp+24 = record + 200 as the halfword base and sp+28 =
            // record + 202 as the block base. They are written to the frame because R0 to R2 are
            // reloaded around every call.
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R0 + 200u;
            Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R4;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R0 + 202u;
            Memory.Write32(ctx.R13 + 28, ctx.R0);
            // R7 = 0 does two jobs. It is passed as R2 to FUN_020772E4 in every pass of the L48
            // loop, which never writes R7. It is also the starting value of the L59 counter, which
            // does not reset R7 itself.
            ctx.R7 = 0u;
        L48:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046400, 5, thumb: true) + CPUTiming.FetchCycles(34046432, 3, thumb: true);
            // NoteBlock and the event check use the head of the 18-entry loop, 34046422, on every
            // pass.
            Recomp.NoteBlock(ctx, 34046422);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046422);
            // Entry k of this sub-table starts at record + 200 + 20 × k, with k at sp+4 and R6 =
            // 20 × k. For k = 17 the entry covers +540 to +559, ending at +560 where the byte
            // pairs start.
            ctx.R1 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = 20u;
            ctx.R6 = ctx.R1;
            uint t176 = ctx.R0 * ctx.R6;
            // The product is at most 20 × 17 = 340.
            ctx.R6 = t176;
            uint m177 = ctx.R5, m178 = 0u, m179 = m177 + m178;
            ctx.C = m179 < m177;
            ctx.V = (int)((m177 ^ m179) & (m178 ^ m179)) < 0;
            ctx.R0 = m179;
            uint t180 = 11u;
            ctx.N = (int)t180 < 0;
            ctx.Z = t180 == 0u;
            ctx.R1 = t180;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046439u;
            Recomp.PushActiveCall(34046438);
            // The R1 = 11 result, for the entry's halfword at +0.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046438)) return;
            L49:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046432, 8, thumb: true);
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R2 = Loads.Word(ctx.R13 + 28);
            // sp+24 + R6 = record + 200 + 20k. For k = 1 it is record + 220.
            Memory.Write16(ctx.R1 + ctx.R6, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            uint m181 = ctx.R2, m182 = ctx.R6, m183 = m181 + m182;
            ctx.N = (int)m183 < 0;
            ctx.Z = m183 == 0u;
            ctx.C = m183 < m181;
            ctx.V = (int)((m181 ^ m183) & (m182 ^ m183)) < 0;
            ctx.R2 = m183;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34046455u;
            Recomp.PushActiveCall(34046454);
            // For k = 17, R2 = record + 202 + 340 = record + 542, which is entry + 2.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046454)) return;
            L50:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046432, 4, thumb: true);
            uint m184 = ctx.R5, m185 = 0u, m186 = m184 + m185;
            ctx.C = m186 < m184;
            ctx.V = (int)((m184 ^ m186) & (m185 ^ m186)) < 0;
            ctx.R0 = m186;
            uint t187 = 8u;
            ctx.N = (int)t187 < 0;
            ctx.Z = t187 == 0u;
            ctx.R1 = t187;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046463u;
            Recomp.PushActiveCall(34046462);
            // The R1 = 8 result, for the byte at entry + 5.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046462)) return;
            L51:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046432, 1, thumb: true) + CPUTiming.FetchCycles(34046464, 6, thumb: true);
            // R4 + R6 + 205 is entry + 5. The stores that follow at +206 to +209 and +216 are
            // entry +6 to +9 and entry +16.
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 205u;
            // For k = 1, R1 = record + 20 + 205 = record + 225. Entry 1 starts at record + 220, so
            // this is entry + 5.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m188 = ctx.R5, m189 = 0u, m190 = m188 + m189;
            ctx.C = m190 < m188;
            ctx.V = (int)((m188 ^ m190) & (m189 ^ m190)) < 0;
            ctx.R0 = m190;
            uint t191 = 7u;
            ctx.N = (int)t191 < 0;
            ctx.Z = t191 == 0u;
            ctx.R1 = t191;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046477u;
            Recomp.PushActiveCall(34046476);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046476)) return;
            L52:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046464, 7, thumb: true);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 206u;
            // Entry + 6 from the R1 = 7 result.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m192 = ctx.R5, m193 = 0u, m194 = m192 + m193;
            ctx.C = m194 < m192;
            ctx.V = (int)((m192 ^ m194) & (m193 ^ m194)) < 0;
            ctx.R0 = m194;
            uint t195 = 4u;
            ctx.N = (int)t195 < 0;
            ctx.Z = t195 == 0u;
            ctx.R1 = t195;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046491u;
            Recomp.PushActiveCall(34046490);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046490)) return;
            L53:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046464, 3, thumb: true) + CPUTiming.FetchCycles(34046496, 4, thumb: true);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 207u;
            // Entry + 7 from the R1 = 4 result.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m196 = ctx.R5, m197 = 0u, m198 = m196 + m197;
            ctx.C = m198 < m196;
            ctx.V = (int)((m196 ^ m198) & (m197 ^ m198)) < 0;
            ctx.R0 = m198;
            uint t199 = 7u;
            ctx.N = (int)t199 < 0;
            ctx.Z = t199 == 0u;
            ctx.R1 = t199;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046505u;
            Recomp.PushActiveCall(34046504);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046504)) return;
            L54:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046496, 7, thumb: true);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 208u;
            // Entry + 8 from the second R1 = 7 result.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m200 = ctx.R5, m201 = 0u, m202 = m200 + m201;
            ctx.C = m202 < m200;
            ctx.V = (int)((m200 ^ m202) & (m201 ^ m202)) < 0;
            ctx.R0 = m202;
            uint t203 = 2u;
            ctx.N = (int)t203 < 0;
            ctx.Z = t203 == 0u;
            ctx.R1 = t203;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046519u;
            Recomp.PushActiveCall(34046518);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046518)) return;
            L55:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046496, 5, thumb: true) + CPUTiming.FetchCycles(34046528, 2, thumb: true);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 209u;
            // Entry + 9 from the R1 = 2 result.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m204 = ctx.R5, m205 = 0u, m206 = m204 + m205;
            ctx.C = m206 < m204;
            ctx.V = (int)((m204 ^ m206) & (m205 ^ m206)) < 0;
            ctx.R0 = m206;
            uint t207 = 1u;
            ctx.N = (int)t207 < 0;
            ctx.Z = t207 == 0u;
            ctx.R1 = t207;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046533u;
            Recomp.PushActiveCall(34046532);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046532)) return;
            L56:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046528, 7, thumb: true);
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 216u;
            // Entry + 16 from the first R1 = 1 result. For k = 17 it is record + 340 + 216 =
            // record + 556.
            Memory.Write8(ctx.R1, (byte)ctx.R0);
            uint m208 = ctx.R5, m209 = 0u, m210 = m208 + m209;
            ctx.C = m210 < m208;
            ctx.V = (int)((m208 ^ m210) & (m209 ^ m210)) < 0;
            ctx.R0 = m210;
            uint t211 = 1u;
            ctx.N = (int)t211 < 0;
            ctx.Z = t211 == 0u;
            ctx.R1 = t211;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046547u;
            Recomp.PushActiveCall(34046546);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046546)) return;
            L57:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046528, 7, thumb: true) + CPUTiming.FetchCycles(34046560, 2, thumb: true);
            // Entry + 10 gets a halfword from FUN_020C9ACC. The other tables with this 20-byte
            // layout do not write this field.
            ctx.R1 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 + 210u;
            // The halfword stored here is the R0 returned by the FUN_020C9A54 call with R1 = 1 at
            // site 34046546, cut to 16 bits. It covers entry + 10 and entry + 11.
            Memory.Write16(ctx.R1, (ushort)ctx.R0);
            // FUN_020772E4 gets R0 = entry start (sp+24 + R6), R1 = 1 and R2 = R7, which is 0
            // throughout this loop.
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            ctx.R1 = 1u;
            ctx.R0 = ctx.R0 + ctx.R6;
            uint m211 = ctx.R7, m212 = 0u, m213 = m211 + m212;
            ctx.N = (int)m213 < 0;
            ctx.Z = m213 == 0u;
            ctx.C = m213 < m211;
            ctx.V = (int)((m211 ^ m213) & (m212 ^ m213)) < 0;
            ctx.R2 = m213;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, thumb: true);
            ctx.R14 = 34046565u;
            Recomp.PushActiveCall(34046564);
            FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046564)) return;
            L58:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046560, 5, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 4);
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // The loop repeats while sp+4 is below 18.
            uint m214 = ctx.R0, m215 = 18u, m216 = m214 - m215;
            ctx.N = (int)m216 < 0;
            ctx.V = (int)((m214 ^ m215) & (m214 ^ m216)) < 0;
            if (ctx.N != ctx.V)
            {
                // The back edge is charged at the loop head 34046422.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046422, thumb: true);
                goto L48;
            }
            // These four slots cover building 561 and storing it at sp+36.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046560, 4, thumb: true);
            // 560 and 561 do not fit a Thumb 8-bit immediate, so they are built as 35 << 4 = 560
            // and 560 + 1 = 561. 561 is kept at sp+36 because R1 and R2 are reloaded around each
            // call in the pair loop.
            ctx.R0 = 35u;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = ctx.R0 + 1u;
            Memory.Write32(ctx.R13 + 36, ctx.R0);
        L59:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046560, 5, thumb: true);
            Recomp.NoteBlock(ctx, 34046582);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046582);
            // Only V comes from this copy of R5. R1 = 4 is moved without touching flags, and the
            // shift that follows overwrites N, Z and C.
            uint m217 = ctx.R5, m218 = 0u, m219 = m217 + m218;
            ctx.V = (int)((m217 ^ m219) & (m218 ^ m219)) < 0;
            ctx.R0 = m219;
            ctx.R1 = 4u;
            // R7 runs from 0 to 13, and R6 = 2 × R7 with carry-out as noted. Pair n gets the R1 =
            // 4 result at record + 560 + 2n and the R1 = 8 result at record + 561 + 2n, so 14
            // pairs fill +560 to +587.
            uint h220 = ctx.R7 << 1;
            ctx.N = (int)h220 < 0;
            ctx.Z = h220 == 0u;
            // R7 stays between 0 and 13 in this loop, so bit 31 is clear and C is false at every
            // call.
            ctx.C = (ctx.R7 & 0x80000000u) != 0;  // LSL by 1 carry-out = original bit 31
            ctx.R6 = h220;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046593u;
            Recomp.PushActiveCall(34046592);
            // The R1 = 4 result is the pair's first byte.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046592)) return;
            L60:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046592, 8, thumb: true);
            // 560 is rebuilt with the same shift rather than kept, since R1 and R2 do not survive
            // the call.
            ctx.R1 = 35u;
            ctx.R2 = ctx.R4 + ctx.R6;
            ctx.R1 = ctx.R1 << 4;
            // For n = 3, R6 = 6 and the byte lands at record + 6 + 560 = record + 566.
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            uint m221 = ctx.R5, m222 = 0u, m223 = m221 + m222;
            ctx.C = m223 < m221;
            ctx.V = (int)((m221 ^ m223) & (m222 ^ m223)) < 0;
            ctx.R0 = m223;
            uint t224 = 8u;
            ctx.N = (int)t224 < 0;
            ctx.Z = t224 == 0u;
            ctx.R1 = t224;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046609u;
            Recomp.PushActiveCall(34046608);
            // The R1 = 8 result is the pair's second byte.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046608)) return;
            L61:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046592, 6, thumb: true);
            // 561 is read from sp+36 here because the call just made may change R1 and R2.
            ctx.R1 = Loads.Word(ctx.R13 + 36);
            ctx.R2 = ctx.R4 + ctx.R6;
            // R7 is incremented before the store, but the address uses R6 = 2 × the old R7, so the
            // byte still belongs to pair n.
            ctx.R7 = ctx.R7 + 1u;
            // For n = 13, R6 = 26 and the byte lands at record + 587, the last of the 28 pair
            // bytes.
            Memory.Write8(ctx.R2 + ctx.R1, (byte)ctx.R0);
            // The pair loop repeats while R7 < 14.
            uint m225 = ctx.R7, m226 = 14u, m227 = m225 - m226;
            ctx.N = (int)m227 < 0;
            ctx.V = (int)((m225 ^ m226) & (m225 ^ m227)) < 0;
            if (ctx.N != ctx.V)
            {
                // The back edge is charged at the loop head 34046582.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046582, thumb: true);
                goto L59;
            }
            // L61 at 34046608 plus 6 slots reaches 34046620. These 2 slots finish that span at
            // 34046624, and 2 more reach the return site 34046628.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046592, 2, thumb: true) + CPUTiming.FetchCycles(34046624, 2, thumb: true);
            uint m228 = ctx.R5, m229 = 0u, m230 = m228 + m229;
            ctx.C = m230 < m228;
            ctx.V = (int)((m228 ^ m230) & (m229 ^ m230)) < 0;
            ctx.R0 = m230;
            uint t231 = 11u;
            ctx.N = (int)t231 < 0;
            ctx.Z = t231 == 0u;
            ctx.R1 = t231;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046629u;
            Recomp.PushActiveCall(34046628);
            // The R1 = 11 result becomes the halfword at +588.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046628)) return;
            L62:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046624, 7, thumb: true);
            ctx.R6 = 147u;   // 0x93 * 4 = 588
            // R6 = 588 is read again after the next two calls, which relies on it being kept
            // across them as a callee-saved register.
            ctx.R6 = ctx.R6 << 2;
            // The record ends with a halfword at +588 (R1 = 11), bytes at +590 and +591 from
            // FUN_020C9ACC, and a block at +592.
            Memory.Write16(ctx.R4 + ctx.R6, (ushort)ctx.R0);
            uint m232 = ctx.R5, m233 = 0u, m234 = m232 + m233;
            ctx.C = m234 < m232;
            ctx.V = (int)((m232 ^ m234) & (m233 ^ m234)) < 0;
            ctx.R0 = m234;
            uint t235 = 8u;
            ctx.N = (int)t235 < 0;
            ctx.Z = t235 == 0u;
            ctx.R1 = t235;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046643u;
            Recomp.PushActiveCall(34046642);
            // FUN_020C9ACC with R1 = 8 gives the byte at +590.
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046642)) return;
            L63:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046624, 6, thumb: true);
            ctx.R1 = ctx.R6 + 2u;
            // R4 + 590. For record 0 this is 35265420 + 590 = 35266010.
            Memory.Write8(ctx.R4 + ctx.R1, (byte)ctx.R0);
            uint m236 = ctx.R5, m237 = 0u, m238 = m236 + m237;
            ctx.C = m238 < m236;
            ctx.V = (int)((m236 ^ m238) & (m237 ^ m238)) < 0;
            ctx.R0 = m238;
            uint t239 = 8u;
            ctx.N = (int)t239 < 0;
            ctx.Z = t239 == 0u;
            ctx.R1 = t239;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380492, thumb: true);
            ctx.R14 = 34046655u;
            Recomp.PushActiveCall(34046654);
            // Second FUN_020C9ACC byte, for +591.
            FUN_020C9ACC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046654)) return;
            L64:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046624, 1, thumb: true) + CPUTiming.FetchCycles(34046656, 7, thumb: true);
            ctx.R1 = ctx.R6 + 3u;
            // +591. For record 14, 35273792 + 591 = 35274383, one byte before the block at +592.
            Memory.Write8(ctx.R4 + ctx.R1, (byte)ctx.R0);
            // The block at +592 has R1 = 48. 48 / 8 = 6 and 592 + 6 = 598, the record stride, so
            // the block ends where the next record begins.
            ctx.R2 = ctx.R6 + 4u;
            ctx.R0 = ctx.R5;
            ctx.R1 = 48u;
            uint m239 = ctx.R4, m240 = ctx.R2, m241 = m239 + m240;
            ctx.N = (int)m241 < 0;
            ctx.Z = m241 == 0u;
            ctx.C = m241 < m239;
            ctx.V = (int)((m239 ^ m241) & (m240 ^ m241)) < 0;
            ctx.R2 = m241;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34046671u;
            Recomp.PushActiveCall(34046670);
            // For record 14 this block starts at 35274384.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046670)) return;
            L65:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046656, 5, thumb: true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R0 + 1u;
            // The incremented counter is written back to sp+12 before the compare, so a resume at
            // L34 reads the new index.
            Memory.Write32(ctx.R13 + 12, ctx.R0);
            uint m242 = ctx.R0, m243 = 15u, m244 = m242 - m243;
            ctx.N = (int)m244 < 0;
            ctx.V = (int)((m242 ^ m243) & (m242 ^ m244)) < 0;
            // This is the same inverted test as at L30. A counter of 15 or more moves on to L66,
            // and below that the code jumps back to L34, which lies 460 bytes before L66.
            if (ctx.N == ctx.V)
            {
                // The exit jump is charged at L66, 34046682.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046682, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34046656, 1, thumb: true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34046222, thumb: true);
                goto L34;
            }
        L66:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046656, 1, thumb: true);
            // From here R4 is a plain counter and no longer a record pointer.
            ctx.R4 = 0u;
        L67:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046656, 2, thumb: true) + CPUTiming.FetchCycles(34046688, 5, thumb: true);
            // NoteBlock and the event check use 34046684, the head of the 189-entry loop.
            Recomp.NoteBlock(ctx, 34046684);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046684);
            // This table has 189 entries of 4 bytes at 35257464: a halfword at +0 (R1 = 9) and a
            // byte at +2 (R1 = 7). 35257464 + 756 = 35258220, the first byte of the 297-entry
            // table, so a larger count would overwrite it.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046768);
            ctx.R0 = 35257464u;
            ctx.R7 = ctx.R4 << 2;
            // R7 = 4 × index is at most 4 × 188 = 752. R6 is the entry address, kept for the byte
            // store at +2.
            ctx.R6 = ctx.R0 + ctx.R7;
            uint m245 = ctx.R5, m246 = 0u, m247 = m245 + m246;
            ctx.C = m247 < m245;
            ctx.V = (int)((m245 ^ m247) & (m246 ^ m247)) < 0;
            ctx.R0 = m247;
            uint t248 = 9u;
            ctx.N = (int)t248 < 0;
            ctx.Z = t248 == 0u;
            ctx.R1 = t248;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046699u;
            Recomp.PushActiveCall(34046698);
            // The R1 = 9 result becomes the entry's halfword.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046698)) return;
            L68:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046688, 6, thumb: true);
            // The base is loaded again rather than kept, because R0 and R1 do not survive the
            // call. Both loads charge the same constant word at 34046768 and must yield the same
            // value, 35257464.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046768);
            ctx.R1 = 35257464u;
            Memory.Write16(ctx.R1 + ctx.R7, (ushort)ctx.R0);
            uint m249 = ctx.R5, m250 = 0u, m251 = m249 + m250;
            ctx.C = m251 < m249;
            ctx.V = (int)((m249 ^ m251) & (m250 ^ m251)) < 0;
            ctx.R0 = m251;
            uint t252 = 7u;
            ctx.N = (int)t252 < 0;
            ctx.Z = t252 == 0u;
            ctx.R1 = t252;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046711u;
            Recomp.PushActiveCall(34046710);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046710)) return;
            L69:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046688, 4, thumb: true);
            // R4 is incremented before the store, but R6 was formed from the old index.
            ctx.R4 = ctx.R4 + 1u;
            // For index 188, R6 = 35258216 and the byte goes to 35258218.
            Memory.Write8(ctx.R6 + 2, (byte)ctx.R0);
            // The loop runs for index 0 to 188, 189 passes.
            uint m253 = ctx.R4, m254 = 189u, m255 = m253 - m254;
            ctx.N = (int)m255 < 0;
            ctx.V = (int)((m253 ^ m254) & (m253 ^ m255)) < 0;
            if (ctx.N != ctx.V)
            {
                // The back edge is charged at 34046684, the head of this loop.
                Scheduler.Cycles += CPUTiming.JumpCycles(34046684, thumb: true);
                goto L67;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34046688, 1, thumb: true);
            // R4 restarts at 0. The same register counts the 189-, 36-, 45- and 297-entry tables
            // in turn.
            ctx.R4 = 0u;
        // This table has 36 entries of 2 bytes at 35256600: the R1 = 8 result at +0 and the R1 = 7
        // result at +1. 35256600 + 72 = 35256672, which is where the next table starts.
        L70:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046720, 7, thumb: true);
            // NoteBlock and the event check use 34046720, the head of the 36-entry loop.
            Recomp.NoteBlock(ctx, 34046720);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046720);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046772);
            ctx.R0 = 35256600u;
            ctx.R7 = ctx.R4 << 1;
            // R7 = 2 × index, at most 70. R6 = 35256600 + R7 is the entry, kept for the store at
            // +1.
            ctx.R6 = ctx.R0 + ctx.R7;
            uint m256 = ctx.R5, m257 = 0u, m258 = m256 + m257;
            ctx.C = m258 < m256;
            ctx.V = (int)((m256 ^ m258) & (m257 ^ m258)) < 0;
            ctx.R0 = m258;
            uint t259 = 8u;
            ctx.N = (int)t259 < 0;
            ctx.Z = t259 == 0u;
            ctx.R1 = t259;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046735u;
            Recomp.PushActiveCall(34046734);
            // The R1 = 8 result is the first byte of the entry, stored at L72.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046734)) return;
            L71:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046720, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34046772);
            // The base is loaded again from the same literal 34046772 because R1 is not kept
            // across the call.
            ctx.R1 = 35256600u;
            // This charge is the jump to 34046776 (L72), just past the constant words at 34046740
            // to 34046775 that the earlier ReadWordCycles calls fetch. Nothing runs between here
            // and L72.
            Scheduler.Cycles += CPUTiming.JumpCycles(34046776, thumb: true);
        L72:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046752, 4, thumb: true) + CPUTiming.FetchCycles(34046784, 1, thumb: true);
            // The byte goes to 35256600 + 2 × index. Index 35 puts it at 35256670.
            Memory.Write8(ctx.R1 + ctx.R7, (byte)ctx.R0);
            uint m260 = ctx.R5, m261 = 0u, m262 = m260 + m261;
            ctx.C = m262 < m260;
            ctx.V = (int)((m260 ^ m262) & (m261 ^ m262)) < 0;
            ctx.R0 = m262;
            uint t263 = 7u;
            ctx.N = (int)t263 < 0;
            ctx.Z = t263 == 0u;
            ctx.R1 = t263;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046787u;
            Recomp.PushActiveCall(34046786);
            // The R1 = 7 result is the entry's second byte.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046786)) return;
            L73:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046784, 4, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
            // For index 35 this byte is 35256671, the last byte before the 45-entry table at
            // 35256672.
            Memory.Write8(ctx.R6 + 1, (byte)ctx.R0);
            uint m264 = ctx.R4, m265 = 36u, m266 = m264 - m265;
            ctx.N = (int)m266 < 0;
            ctx.V = (int)((m264 ^ m265) & (m264 ^ m266)) < 0;
            // The loop runs for index 0 to 35.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34046720, thumb: true);
                goto L70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34046784, 1, thumb: true);
            ctx.R4 = 0u;
        // This table has 45 entries of 2 bytes at 35256672, with the same pair layout as the table
        // before it.
        L74:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046784, 7, thumb: true);
            Recomp.NoteBlock(ctx, 34046796);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046796);
            // Literal 34047524 is the first constant word after the last instruction charged, at
            // 34047520. The remaining table bases and fixed addresses come from the words after
            // it, in steps of 4.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047524);
            ctx.R0 = 35256672u;
            ctx.R7 = ctx.R4 << 1;
            // R7 is at most 2 × 44 = 88, so the last entry starts at 35256672 + 88 = 35256760.
            ctx.R6 = ctx.R0 + ctx.R7;
            uint m267 = ctx.R5, m268 = 0u, m269 = m267 + m268;
            ctx.C = m269 < m267;
            ctx.V = (int)((m267 ^ m269) & (m268 ^ m269)) < 0;
            ctx.R0 = m269;
            uint t270 = 8u;
            ctx.N = (int)t270 < 0;
            ctx.Z = t270 == 0u;
            ctx.R1 = t270;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046811u;
            Recomp.PushActiveCall(34046810);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046810)) return;
            L75:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046784, 3, thumb: true) + CPUTiming.FetchCycles(34046816, 3, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047524);
            ctx.R1 = 35256672u;
            // The first byte of the entry, from the R1 = 8 result.
            Memory.Write8(ctx.R1 + ctx.R7, (byte)ctx.R0);
            uint m271 = ctx.R5, m272 = 0u, m273 = m271 + m272;
            ctx.C = m273 < m271;
            ctx.V = (int)((m271 ^ m273) & (m272 ^ m273)) < 0;
            ctx.R0 = m273;
            uint t274 = 7u;
            ctx.N = (int)t274 < 0;
            ctx.Z = t274 == 0u;
            ctx.R1 = t274;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046823u;
            Recomp.PushActiveCall(34046822);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046822)) return;
            L76:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046816, 4, thumb: true);
            ctx.R4 = ctx.R4 + 1u;
            // For index 44 this is 35256761. The table ends at 35256762, two bytes before the
            // block at 35256764 set up after L134.
            Memory.Write8(ctx.R6 + 1, (byte)ctx.R0);
            uint m275 = ctx.R4, m276 = 45u, m277 = m275 - m276;
            ctx.N = (int)m277 < 0;
            ctx.V = (int)((m275 ^ m276) & (m275 ^ m277)) < 0;
            // The loop runs for index 0 to 44.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34046796, thumb: true);
                goto L74;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34046816, 1, thumb: true);
            ctx.R4 = 0u;
        // This table has 297 entries of 4 bytes at 35258220: a halfword at +0 (R1 = 10) and a byte
        // at +2 (R1 = 7). 35258220 + 1188 = 35259408, the start of the 99-entry table.
        L77:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046816, 7, thumb: true);
            // NoteBlock and the event check use 34046832, the head of the 297-entry loop.
            Recomp.NoteBlock(ctx, 34046832);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046832);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047528);
            ctx.R0 = 35258220u;
            ctx.R7 = ctx.R4 << 2;
            // R7 = 4 × index, at most 1184. R6 is the entry, kept for the byte at +2.
            ctx.R6 = ctx.R0 + ctx.R7;
            uint m278 = ctx.R5, m279 = 0u, m280 = m278 + m279;
            ctx.C = m280 < m278;
            ctx.V = (int)((m278 ^ m280) & (m279 ^ m280)) < 0;
            ctx.R0 = m280;
            uint t281 = 10u;
            ctx.N = (int)t281 < 0;
            ctx.Z = t281 == 0u;
            ctx.R1 = t281;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046847u;
            Recomp.PushActiveCall(34046846);
            // The R1 = 10 result becomes the entry's halfword.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046846)) return;
            L78:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046816, 1, thumb: true) + CPUTiming.FetchCycles(34046848, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047528);
            ctx.R1 = 35258220u;
            // The halfword goes to 35258220 + 4 × index. The base is reloaded from literal
            // 34047528.
            Memory.Write16(ctx.R1 + ctx.R7, (ushort)ctx.R0);
            uint m282 = ctx.R5, m283 = 0u, m284 = m282 + m283;
            ctx.C = m284 < m282;
            ctx.V = (int)((m282 ^ m284) & (m283 ^ m284)) < 0;
            ctx.R0 = m284;
            uint t285 = 7u;
            ctx.N = (int)t285 < 0;
            ctx.Z = t285 == 0u;
            ctx.R1 = t285;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046859u;
            Recomp.PushActiveCall(34046858);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046858)) return;
            L79:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046848, 5, thumb: true);
            // For index 296 this byte is 35258220 + 1184 + 2 = 35259406.
            Memory.Write8(ctx.R6 + 2, (byte)ctx.R0);
            // 297 does not fit a Thumb 8-bit immediate, so the bound comes from a constant word.
            // That is why ReadWordCycles is charged here and not for the smaller bounds.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047532);
            ctx.R0 = 297u;
            // The bound sits in R0, so the compare is register against register. R4 is incremented
            // between loading the bound and comparing.
            ctx.R4 = ctx.R4 + 1u;
            uint m285 = ctx.R4, m286 = ctx.R0, m287 = m285 - m286;
            ctx.N = (int)m287 < 0;
            ctx.V = (int)((m285 ^ m286) & (m285 ^ m287)) < 0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34046832, thumb: true);
                goto L77;
            }
            // Leaving costs one fetch slot. R6 is then cleared to count the 99-entry table.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046848, 1, thumb: true);
            ctx.R6 = 0u;
        // This table has 99 entries of 20 bytes at 35259408, in the shared 20-byte layout but
        // without a FUN_020772E4 call. 35259408 + 1980 = 35261388, the start of the 112-byte
        // record table.
        L80:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046848, 5, thumb: true) + CPUTiming.FetchCycles(34046880, 4, thumb: true);
            // NoteBlock and the event check use 34046870, the head of the 99-entry loop.
            Recomp.NoteBlock(ctx, 34046870);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046870);
            ctx.R0 = 20u;
            ctx.R7 = ctx.R6;
            uint t288 = ctx.R0 * ctx.R7;
            // R7 = 20 × index, at most 1960.
            ctx.R7 = t288;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047536);
            ctx.R0 = 35259408u;
            // R1 = 11 is set before the copy of R5, and no later step changes R1 before the call.
            ctx.R1 = 11u;
            // R4 is the entry. For index 98 it is 35261368, whose 20 bytes end at 35261388, where
            // the 112-byte table begins.
            ctx.R4 = ctx.R0 + ctx.R7;
            uint m289 = ctx.R5, m290 = 0u, m291 = m289 + m290;
            ctx.N = (int)m291 < 0;
            ctx.Z = m291 == 0u;
            ctx.C = m291 < m289;
            ctx.V = (int)((m289 ^ m291) & (m290 ^ m291)) < 0;
            ctx.R0 = m291;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046889u;
            Recomp.PushActiveCall(34046888);
            // The R1 = 11 result becomes the entry's halfword.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046888)) return;
            L81:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046880, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047536);
            ctx.R1 = 35259408u;
            // R2 = entry + 2 is computed before the store and survives it, since stores change no
            // register.
            ctx.R2 = ctx.R4 + 2u;
            Memory.Write16(ctx.R1 + ctx.R7, (ushort)ctx.R0);
            uint m292 = ctx.R5, m293 = 0u, m294 = m292 + m293;
            ctx.C = m294 < m292;
            ctx.V = (int)((m292 ^ m294) & (m293 ^ m294)) < 0;
            ctx.R0 = m294;
            uint t295 = 24u;
            ctx.N = (int)t295 < 0;
            ctx.Z = t295 == 0u;
            ctx.R1 = t295;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34046903u;
            Recomp.PushActiveCall(34046902);
            // FUN_020C98F0 with R1 = 24 and R2 = entry + 2. For index 1, R2 = 35259430.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046902)) return;
            L82:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046880, 4, thumb: true);
            uint m296 = ctx.R5, m297 = 0u, m298 = m296 + m297;
            ctx.C = m298 < m296;
            ctx.V = (int)((m296 ^ m298) & (m297 ^ m298)) < 0;
            ctx.R0 = m298;
            uint t299 = 8u;
            ctx.N = (int)t299 < 0;
            ctx.Z = t299 == 0u;
            ctx.R1 = t299;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046911u;
            Recomp.PushActiveCall(34046910);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046910)) return;
            L83:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046880, 1, thumb: true) + CPUTiming.FetchCycles(34046912, 4, thumb: true);
            // Entry + 5 from the R1 = 8 result.
            Memory.Write8(ctx.R4 + 5, (byte)ctx.R0);
            uint m300 = ctx.R5, m301 = 0u, m302 = m300 + m301;
            ctx.C = m302 < m300;
            ctx.V = (int)((m300 ^ m302) & (m301 ^ m302)) < 0;
            ctx.R0 = m302;
            uint t303 = 7u;
            ctx.N = (int)t303 < 0;
            ctx.Z = t303 == 0u;
            ctx.R1 = t303;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046921u;
            Recomp.PushActiveCall(34046920);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046920)) return;
            L84:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046912, 5, thumb: true);
            // Entry + 6 from the R1 = 7 result.
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
            uint m304 = ctx.R5, m305 = 0u, m306 = m304 + m305;
            ctx.C = m306 < m304;
            ctx.V = (int)((m304 ^ m306) & (m305 ^ m306)) < 0;
            ctx.R0 = m306;
            uint t307 = 4u;
            ctx.N = (int)t307 < 0;
            ctx.Z = t307 == 0u;
            ctx.R1 = t307;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046931u;
            Recomp.PushActiveCall(34046930);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046930)) return;
            L85:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046912, 5, thumb: true);
            // Entry + 7 from the R1 = 4 result.
            Memory.Write8(ctx.R4 + 7, (byte)ctx.R0);
            uint m308 = ctx.R5, m309 = 0u, m310 = m308 + m309;
            ctx.C = m310 < m308;
            ctx.V = (int)((m308 ^ m310) & (m309 ^ m310)) < 0;
            ctx.R0 = m310;
            uint t311 = 7u;
            ctx.N = (int)t311 < 0;
            ctx.Z = t311 == 0u;
            ctx.R1 = t311;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046941u;
            Recomp.PushActiveCall(34046940);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046940)) return;
            L86:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046912, 2, thumb: true) + CPUTiming.FetchCycles(34046944, 3, thumb: true);
            // Entry + 8 from the second R1 = 7 result.
            Memory.Write8(ctx.R4 + 8, (byte)ctx.R0);
            uint m312 = ctx.R5, m313 = 0u, m314 = m312 + m313;
            ctx.C = m314 < m312;
            ctx.V = (int)((m312 ^ m314) & (m313 ^ m314)) < 0;
            ctx.R0 = m314;
            uint t315 = 2u;
            ctx.N = (int)t315 < 0;
            ctx.Z = t315 == 0u;
            ctx.R1 = t315;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046951u;
            Recomp.PushActiveCall(34046950);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046950)) return;
            L87:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046944, 5, thumb: true);
            // Entry + 9 from the R1 = 2 result.
            Memory.Write8(ctx.R4 + 9, (byte)ctx.R0);
            uint m316 = ctx.R5, m317 = 0u, m318 = m316 + m317;
            ctx.C = m318 < m316;
            ctx.V = (int)((m316 ^ m318) & (m317 ^ m318)) < 0;
            ctx.R0 = m318;
            uint t319 = 1u;
            ctx.N = (int)t319 < 0;
            ctx.Z = t319 == 0u;
            ctx.R1 = t319;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046961u;
            Recomp.PushActiveCall(34046960);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046960)) return;
            L88:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046944, 4, thumb: true);
            ctx.R6 = ctx.R6 + 1u;
            // Entry + 16 from the R1 = 1 result. For index 98 it is 35261384. No FUN_020772E4 call
            // follows in this loop.
            Memory.Write8(ctx.R4 + 16, (byte)ctx.R0);
            // The loop repeats while R6 < 99; R6 was incremented before the store to R4 + 16.
            uint m320 = ctx.R6, m321 = 99u, m322 = m320 - m321;
            ctx.N = (int)m322 < 0;
            ctx.V = (int)((m320 ^ m321) & (m320 ^ m322)) < 0;
            // The loop runs for index 0 to 98.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34046870, thumb: true);
                goto L80;
            }
            // Two slots cover the clear of R6 and the copy into R7.
            Scheduler.Cycles += CPUTiming.FetchCycles(34046944, 2, thumb: true);
            ctx.R6 = 0u;
            // R7 is not written inside the L89 loop. So it is 0 as R2 for each FUN_020772E4 call
            // there, and it is the starting value of the L100 counter.
            ctx.R7 = ctx.R6;
        L89:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046944, 2, thumb: true) + CPUTiming.FetchCycles(34046976, 7, thumb: true);
            // NoteBlock and the event check use 34046972, the head of this 12-entry loop.
            Recomp.NoteBlock(ctx, 34046972);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34046972);
            // This table has 12 entries of 20 bytes at 35256984. 20 × i is saved at sp+32 because
            // R0 is reloaded for the call and the halfword store needs it afterwards.
            ctx.R0 = 20u;
            uint t323 = ctx.R6 * ctx.R0;
            ctx.R0 = t323;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047540);
            ctx.R1 = 35256984u;
            Memory.Write32(ctx.R13 + 32, ctx.R0);
            // R4 = 35256984 + 20 × i. For i = 11 it is 35257204.
            ctx.R4 = ctx.R1 + ctx.R0;
            uint m324 = ctx.R5, m325 = 0u, m326 = m324 + m325;
            ctx.C = m326 < m324;
            ctx.V = (int)((m324 ^ m326) & (m325 ^ m326)) < 0;
            ctx.R0 = m326;
            uint t327 = 11u;
            ctx.N = (int)t327 < 0;
            ctx.Z = t327 == 0u;
            ctx.R1 = t327;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34046991u;
            Recomp.PushActiveCall(34046990);
            // The R1 = 11 result becomes the entry's halfword.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34046990)) return;
            L90:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046976, 8, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047540);
            ctx.R2 = 35256984u;
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            // 35256984 plus the offset read back from sp+32 is the entry start.
            Memory.Write16(ctx.R2 + ctx.R1, (ushort)ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = 24u;
            uint m327 = ctx.R4, m328 = 2u, m329 = m327 + m328;
            ctx.N = (int)m329 < 0;
            ctx.Z = m329 == 0u;
            ctx.C = m329 < m327;
            ctx.V = (int)((m327 ^ m329) & (m328 ^ m329)) < 0;
            // R2 = entry + 2 is formed from R4 rather than from the offset at sp+32.
            ctx.R2 = m329;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047007u;
            Recomp.PushActiveCall(34047006);
            // FUN_020C98F0 with R1 = 24 at entry + 2.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047006)) return;
            L91:
            Scheduler.Cycles += CPUTiming.FetchCycles(34046976, 1, thumb: true) + CPUTiming.FetchCycles(34047008, 3, thumb: true);
            uint m331 = ctx.R5, m332 = 0u, m333 = m331 + m332;
            ctx.C = m333 < m331;
            ctx.V = (int)((m331 ^ m333) & (m332 ^ m333)) < 0;
            ctx.R0 = m333;
            uint t334 = 8u;
            ctx.N = (int)t334 < 0;
            ctx.Z = t334 == 0u;
            ctx.R1 = t334;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047015u;
            Recomp.PushActiveCall(34047014);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047014)) return;
            L92:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047008, 5, thumb: true);
            // Entry + 5 from the R1 = 8 result.
            Memory.Write8(ctx.R4 + 5, (byte)ctx.R0);
            uint m335 = ctx.R5, m336 = 0u, m337 = m335 + m336;
            ctx.C = m337 < m335;
            ctx.V = (int)((m335 ^ m337) & (m336 ^ m337)) < 0;
            ctx.R0 = m337;
            uint t338 = 7u;
            ctx.N = (int)t338 < 0;
            ctx.Z = t338 == 0u;
            ctx.R1 = t338;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047025u;
            Recomp.PushActiveCall(34047024);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047024)) return;
            L93:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047008, 5, thumb: true);
            // Entry + 6 from the R1 = 7 result.
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
            uint m339 = ctx.R5, m340 = 0u, m341 = m339 + m340;
            ctx.C = m341 < m339;
            ctx.V = (int)((m339 ^ m341) & (m340 ^ m341)) < 0;
            ctx.R0 = m341;
            uint t342 = 4u;
            ctx.N = (int)t342 < 0;
            ctx.Z = t342 == 0u;
            ctx.R1 = t342;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047035u;
            Recomp.PushActiveCall(34047034);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047034)) return;
            L94:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047008, 3, thumb: true) + CPUTiming.FetchCycles(34047040, 2, thumb: true);
            // Entry + 7 from the R1 = 4 result.
            Memory.Write8(ctx.R4 + 7, (byte)ctx.R0);
            uint m343 = ctx.R5, m344 = 0u, m345 = m343 + m344;
            ctx.C = m345 < m343;
            ctx.V = (int)((m343 ^ m345) & (m344 ^ m345)) < 0;
            ctx.R0 = m345;
            uint t346 = 7u;
            ctx.N = (int)t346 < 0;
            ctx.Z = t346 == 0u;
            ctx.R1 = t346;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047045u;
            Recomp.PushActiveCall(34047044);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047044)) return;
            L95:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047040, 5, thumb: true);
            // Entry + 8 from the second R1 = 7 result.
            Memory.Write8(ctx.R4 + 8, (byte)ctx.R0);
            uint m346 = ctx.R5, m347 = 0u, m348 = m346 + m347;
            ctx.C = m348 < m346;
            ctx.V = (int)((m346 ^ m348) & (m347 ^ m348)) < 0;
            ctx.R0 = m348;
            uint t349 = 2u;
            ctx.N = (int)t349 < 0;
            ctx.Z = t349 == 0u;
            ctx.R1 = t349;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047055u;
            Recomp.PushActiveCall(34047054);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047054)) return;
            L96:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047040, 5, thumb: true);
            // Entry + 9 from the R1 = 2 result.
            Memory.Write8(ctx.R4 + 9, (byte)ctx.R0);
            uint m350 = ctx.R5, m351 = 0u, m352 = m350 + m351;
            ctx.C = m352 < m350;
            ctx.V = (int)((m350 ^ m352) & (m351 ^ m352)) < 0;
            ctx.R0 = m352;
            uint t353 = 1u;
            ctx.N = (int)t353 < 0;
            ctx.Z = t353 == 0u;
            ctx.R1 = t353;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047065u;
            Recomp.PushActiveCall(34047064);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047064)) return;
            L97:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047040, 4, thumb: true) + CPUTiming.FetchCycles(34047072, 2, thumb: true);
            // Entry + 16 from the R1 = 1 result. FUN_020772E4 then gets R0 = entry start from R4,
            // R1 = 1 and R2 = R7.
            Memory.Write8(ctx.R4 + 16, (byte)ctx.R0);
            ctx.R0 = ctx.R4;
            ctx.R1 = 1u;
            uint m354 = ctx.R7, m355 = 0u, m356 = m354 + m355;
            ctx.N = (int)m356 < 0;
            ctx.Z = m356 == 0u;
            ctx.C = m356 < m354;
            ctx.V = (int)((m354 ^ m356) & (m355 ^ m356)) < 0;
            ctx.R2 = m356;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, thumb: true);
            ctx.R14 = 34047077u;
            Recomp.PushActiveCall(34047076);
            FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047076)) return;
            L98:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047072, 4, thumb: true);
            uint m357 = ctx.R5, m358 = 0u, m359 = m357 + m358;
            ctx.C = m359 < m357;
            ctx.V = (int)((m357 ^ m359) & (m358 ^ m359)) < 0;
            ctx.R0 = m359;
            // The R1 = 27 result is stored as a word at 35256464 + 4 × i. The 12 words end at
            // 35256512, the destination of the first fixed block after the loops.
            uint t360 = 27u;
            ctx.N = (int)t360 < 0;
            ctx.Z = t360 == 0u;
            ctx.R1 = t360;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047085u;
            Recomp.PushActiveCall(34047084);
            // The R1 = 27 result is the one stored as a whole word, not cut.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047084)) return;
            L99:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047072, 6, thumb: true);
            // The offset 4 × R6 is taken before the increment, so entry i still gets word i.
            ctx.R2 = ctx.R6 << 2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047544);
            ctx.R1 = 35256464u;
            ctx.R6 = ctx.R6 + 1u;
            // For i = 11 the word goes to 35256464 + 44 = 35256508.
            Memory.Write32(ctx.R1 + ctx.R2, ctx.R0);
            uint m361 = ctx.R6, m362 = 12u, m363 = m361 - m362;
            ctx.N = (int)m363 < 0;
            ctx.V = (int)((m361 ^ m362) & (m361 ^ m363)) < 0;
            // The loop runs for i = 0 to 11.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34046972, thumb: true);
                goto L89;
            }
        // R7 counts here from the 0 set before L89. The 12 entries of 20 bytes at 35257224 end at
        // 35257224 + 240 = 35257464, the first byte of the 189-entry table, so the count cannot
        // grow without overlapping it.
        L100:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047072, 4, thumb: true) + CPUTiming.FetchCycles(34047104, 5, thumb: true);
            // NoteBlock and the event check use 34047096, the head of the second 12-entry loop.
            Recomp.NoteBlock(ctx, 34047096);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34047096);
            ctx.R0 = 20u;
            ctx.R6 = ctx.R7;
            uint t364 = ctx.R0 * ctx.R6;
            // R6 becomes 20 × R7, at most 220. The 12 it held from the loop above is dropped.
            ctx.R6 = t364;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047548);
            ctx.R0 = 35257224u;
            ctx.R1 = 11u;
            // R4 is the entry. For R7 = 11 it is 35257444.
            ctx.R4 = ctx.R0 + ctx.R6;
            uint m365 = ctx.R5, m366 = 0u, m367 = m365 + m366;
            ctx.N = (int)m367 < 0;
            ctx.Z = m367 == 0u;
            ctx.C = m367 < m365;
            ctx.V = (int)((m365 ^ m367) & (m366 ^ m367)) < 0;
            ctx.R0 = m367;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047115u;
            Recomp.PushActiveCall(34047114);
            // The R1 = 11 result becomes the entry's halfword.
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047114)) return;
            L101:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047104, 7, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047548);
            ctx.R1 = 35257224u;
            ctx.R2 = ctx.R4 + 2u;
            // The base is reloaded from literal 34047548 and the offset comes from R6.
            Memory.Write16(ctx.R1 + ctx.R6, (ushort)ctx.R0);
            uint m368 = ctx.R5, m369 = 0u, m370 = m368 + m369;
            ctx.C = m370 < m368;
            ctx.V = (int)((m368 ^ m370) & (m369 ^ m370)) < 0;
            ctx.R0 = m370;
            uint t371 = 24u;
            ctx.N = (int)t371 < 0;
            ctx.Z = t371 == 0u;
            ctx.R1 = t371;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047129u;
            Recomp.PushActiveCall(34047128);
            // FUN_020C98F0 with R1 = 24 at entry + 2.
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047128)) return;
            L102:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047104, 4, thumb: true);
            uint m372 = ctx.R5, m373 = 0u, m374 = m372 + m373;
            ctx.C = m374 < m372;
            ctx.V = (int)((m372 ^ m374) & (m373 ^ m374)) < 0;
            ctx.R0 = m374;
            uint t375 = 8u;
            ctx.N = (int)t375 < 0;
            ctx.Z = t375 == 0u;
            ctx.R1 = t375;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047137u;
            Recomp.PushActiveCall(34047136);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047136)) return;
            L103:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047136, 5, thumb: true);
            // Entry + 5 from the R1 = 8 result.
            Memory.Write8(ctx.R4 + 5, (byte)ctx.R0);
            uint m376 = ctx.R5, m377 = 0u, m378 = m376 + m377;
            ctx.C = m378 < m376;
            ctx.V = (int)((m376 ^ m378) & (m377 ^ m378)) < 0;
            ctx.R0 = m378;
            uint t379 = 7u;
            ctx.N = (int)t379 < 0;
            ctx.Z = t379 == 0u;
            ctx.R1 = t379;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047147u;
            Recomp.PushActiveCall(34047146);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047146)) return;
            L104:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047136, 5, thumb: true);
            // Entry + 6 from the R1 = 7 result.
            Memory.Write8(ctx.R4 + 6, (byte)ctx.R0);
            uint m380 = ctx.R5, m381 = 0u, m382 = m380 + m381;
            ctx.C = m382 < m380;
            ctx.V = (int)((m380 ^ m382) & (m381 ^ m382)) < 0;
            ctx.R0 = m382;
            uint t383 = 4u;
            ctx.N = (int)t383 < 0;
            ctx.Z = t383 == 0u;
            ctx.R1 = t383;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047157u;
            Recomp.PushActiveCall(34047156);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047156)) return;
            L105:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047136, 5, thumb: true);
            // Entry + 7 from the R1 = 4 result.
            Memory.Write8(ctx.R4 + 7, (byte)ctx.R0);
            uint m384 = ctx.R5, m385 = 0u, m386 = m384 + m385;
            ctx.C = m386 < m384;
            ctx.V = (int)((m384 ^ m386) & (m385 ^ m386)) < 0;
            ctx.R0 = m386;
            uint t387 = 7u;
            ctx.N = (int)t387 < 0;
            ctx.Z = t387 == 0u;
            ctx.R1 = t387;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047167u;
            Recomp.PushActiveCall(34047166);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047166)) return;
            L106:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047136, 1, thumb: true) + CPUTiming.FetchCycles(34047168, 4, thumb: true);
            // Entry + 8 from the second R1 = 7 result.
            Memory.Write8(ctx.R4 + 8, (byte)ctx.R0);
            uint m388 = ctx.R5, m389 = 0u, m390 = m388 + m389;
            ctx.C = m390 < m388;
            ctx.V = (int)((m388 ^ m390) & (m389 ^ m390)) < 0;
            ctx.R0 = m390;
            uint t391 = 2u;
            ctx.N = (int)t391 < 0;
            ctx.Z = t391 == 0u;
            ctx.R1 = t391;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047177u;
            Recomp.PushActiveCall(34047176);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047176)) return;
            L107:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047168, 5, thumb: true);
            // Entry + 9 from the R1 = 2 result.
            Memory.Write8(ctx.R4 + 9, (byte)ctx.R0);
            uint m392 = ctx.R5, m393 = 0u, m394 = m392 + m393;
            ctx.C = m394 < m392;
            ctx.V = (int)((m392 ^ m394) & (m393 ^ m394)) < 0;
            ctx.R0 = m394;
            uint t395 = 1u;
            ctx.N = (int)t395 < 0;
            ctx.Z = t395 == 0u;
            ctx.R1 = t395;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380372, thumb: true);
            ctx.R14 = 34047187u;
            Recomp.PushActiveCall(34047186);
            FUN_020C9A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047186)) return;
            L108:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047168, 6, thumb: true);
            // Entry + 16 from the R1 = 1 result. For R7 = 11 it is 35257460.
            Memory.Write8(ctx.R4 + 16, (byte)ctx.R0);
            // R2 = 0 is emulated as an add of 0 to 0, so N ends 0 and Z ends 1, while C and V stay
            // as the R0 copy left them. R2 is 0 at all four FUN_020772E4 calls in this routine;
            // the other three take it from sp+4 or R7 while those still hold 0.
            uint m396 = ctx.R4, m397 = 0u, m398 = m396 + m397;
            ctx.C = m398 < m396;
            ctx.V = (int)((m396 ^ m398) & (m397 ^ m398)) < 0;
            ctx.R0 = m398;
            ctx.R1 = 1u;
            uint m399 = 0u, m400 = 0u, m401 = m399 + m400;
            ctx.N = (int)m401 < 0;
            ctx.Z = m401 == 0u;
            ctx.R2 = m401;
            Scheduler.Cycles += CPUTiming.JumpCycles(34042596, thumb: true);
            ctx.R14 = 34047199u;
            Recomp.PushActiveCall(34047198);
            FUN_020772E4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047198)) return;
            L109:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047168, 1, thumb: true) + CPUTiming.FetchCycles(34047200, 2, thumb: true);
            // R7 counts this loop. R4 and R6 are recomputed from it on each pass.
            ctx.R7 = ctx.R7 + 1u;
            // The loop repeats while R7 < 12.
            uint m402 = ctx.R7, m403 = 12u, m404 = m402 - m403;
            ctx.N = (int)m404 < 0;
            ctx.V = (int)((m402 ^ m403) & (m402 ^ m404)) < 0;
            if (ctx.N != ctx.V)
            {
                // The back edge is charged at the loop head 34047096.
                Scheduler.Cycles += CPUTiming.JumpCycles(34047096, thumb: true);
                goto L100;
            }
            // From here there are 26 blocks, each a FUN_020C98F0 call with R0 = R5, an address in
            // R2 charged to its own constant word, and a count in R1. Where blocks sit next to
            // each other, R1 / 8 equals the distance to the next one. For example, 35256300 with
            // R1 = 64 reaches 35256308, the first block of the routine, and 35256432 with R1 = 256
            // reaches 35256464, the word table filled at L99.
            Scheduler.Cycles += CPUTiming.FetchCycles(34047200, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047552);
            // 35256244 with R1 = 8 leads to 35256245, the block set up after L120. The address
            // after that, 35256246, is the header byte written after L32.
            ctx.R2 = 35256244u;
            uint m405 = ctx.R5, m406 = 0u, m407 = m405 + m406;
            ctx.C = m407 < m405;
            ctx.V = (int)((m405 ^ m407) & (m406 ^ m407)) < 0;
            ctx.R0 = m407;
            uint t408 = 8u;
            ctx.N = (int)t408 < 0;
            ctx.Z = t408 == 0u;
            ctx.R1 = t408;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047215u;
            Recomp.PushActiveCall(34047214);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047214)) return;
            L110:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047200, 6, thumb: true);
            // 480 is too large for an immediate, so it is made as 30 << 4 = 480 by the shift
            // below.
            ctx.R1 = 30u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047556);
            // 35256512 follows the 12 words at 35256464 directly. With 480 / 8 = 60 it leads to
            // 35256572.
            ctx.R2 = 35256512u;
            uint m409 = ctx.R5, m410 = 0u, m411 = m409 + m410;
            ctx.V = (int)((m409 ^ m411) & (m410 ^ m411)) < 0;
            ctx.R0 = m411;
            uint h412 = ctx.R1 << 4;
            ctx.N = (int)h412 < 0;
            ctx.Z = h412 == 0u;
            // R1 = 30 has bit 28 clear, so C comes out false. N and Z describe 480, so both are
            // false.
            ctx.C = (ctx.R1 & 0x10000000u) != 0;  // LSL by 4 carry-out
            ctx.R1 = h412;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047227u;
            Recomp.PushActiveCall(34047226);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047226)) return;
            L111:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047200, 3, thumb: true) + CPUTiming.FetchCycles(34047232, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047560);
            // 35256258 with R1 = 24 leads to 35256261, the block set up after L113.
            ctx.R2 = 35256258u;
            uint m413 = ctx.R5, m414 = 0u, m415 = m413 + m414;
            ctx.C = m415 < m413;
            ctx.V = (int)((m413 ^ m415) & (m414 ^ m415)) < 0;
            ctx.R0 = m415;
            uint t416 = 24u;
            ctx.N = (int)t416 < 0;
            ctx.Z = t416 == 0u;
            ctx.R1 = t416;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047237u;
            Recomp.PushActiveCall(34047236);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047236)) return;
            L112:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047232, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047564);
            // 35256256 with R1 = 16 leads to 35256258, the block set up after L111.
            ctx.R2 = 35256256u;
            uint m417 = ctx.R5, m418 = 0u, m419 = m417 + m418;
            ctx.C = m419 < m417;
            ctx.V = (int)((m417 ^ m419) & (m418 ^ m419)) < 0;
            ctx.R0 = m419;
            // R6 = 16 is set alongside R1 and kept in a callee-saved register. L128 and L138 pass
            // R1 = R6, so this one value sets three counts.
            ctx.R1 = 16u;
            uint t420 = 16u;
            ctx.N = (int)t420 < 0;
            ctx.Z = t420 == 0u;
            ctx.R6 = t420;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047249u;
            Recomp.PushActiveCall(34047248);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047248)) return;
            L113:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047232, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047568);
            // 35256261 with R1 = 24 leads to 35256264, the block set up after L122.
            ctx.R2 = 35256261u;
            uint m421 = ctx.R5, m422 = 0u, m423 = m421 + m422;
            ctx.C = m423 < m421;
            ctx.V = (int)((m421 ^ m423) & (m422 ^ m423)) < 0;
            ctx.R0 = m423;
            uint t424 = 24u;
            ctx.N = (int)t424 < 0;
            ctx.Z = t424 == 0u;
            ctx.R1 = t424;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047259u;
            Recomp.PushActiveCall(34047258);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047258)) return;
            L114:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047232, 3, thumb: true) + CPUTiming.FetchCycles(34047264, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047572);
            // 35256250 with R1 = 8 leads to 35256251. The nearest block after it is the one set up
            // after L138, at 35256252.
            ctx.R2 = 35256250u;
            uint m425 = ctx.R5, m426 = 0u, m427 = m425 + m426;
            ctx.C = m427 < m425;
            ctx.V = (int)((m425 ^ m427) & (m426 ^ m427)) < 0;
            ctx.R0 = m427;
            uint t428 = 8u;
            ctx.N = (int)t428 < 0;
            ctx.Z = t428 == 0u;
            ctx.R1 = t428;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047269u;
            Recomp.PushActiveCall(34047268);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047268)) return;
            L115:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047264, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047576);
            // 35256249 with R1 = 8 leads to 35256250, the block set up after L114.
            ctx.R2 = 35256249u;
            uint m429 = ctx.R5, m430 = 0u, m431 = m429 + m430;
            ctx.C = m431 < m429;
            ctx.V = (int)((m429 ^ m431) & (m430 ^ m431)) < 0;
            ctx.R0 = m431;
            uint t432 = 8u;
            ctx.N = (int)t432 < 0;
            ctx.Z = t432 == 0u;
            ctx.R1 = t432;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047279u;
            Recomp.PushActiveCall(34047278);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047278)) return;
            L116:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047264, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047580);
            // 35256267 with R1 = 24 leads to 35256270, the block set up after L125.
            ctx.R2 = 35256267u;
            uint m433 = ctx.R5, m434 = 0u, m435 = m433 + m434;
            ctx.C = m435 < m433;
            ctx.V = (int)((m433 ^ m435) & (m434 ^ m435)) < 0;
            ctx.R0 = m435;
            uint t436 = 24u;
            ctx.N = (int)t436 < 0;
            ctx.Z = t436 == 0u;
            ctx.R1 = t436;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047289u;
            Recomp.PushActiveCall(34047288);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047288)) return;
            L117:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047264, 4, thumb: true) + CPUTiming.FetchCycles(34047296, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047584);
            // 35256342 with R1 = 96 leads to 35256354, the block set up after L131.
            ctx.R2 = 35256342u;
            uint m437 = ctx.R5, m438 = 0u, m439 = m437 + m438;
            ctx.C = m439 < m437;
            ctx.V = (int)((m437 ^ m439) & (m438 ^ m439)) < 0;
            ctx.R0 = m439;
            // R4 = 96 is kept so that L118 can form 96 + 160 = 256, which does not fit an
            // immediate.
            ctx.R4 = 96u;
            uint t440 = 96u;
            ctx.N = (int)t440 < 0;
            ctx.Z = t440 == 0u;
            ctx.R1 = t440;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047301u;
            Recomp.PushActiveCall(34047300);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047300)) return;
            L118:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047296, 6, thumb: true);
            // R4 becomes 96 + 160 = 256 and is passed as R1. R4 is then free until the setup after
            // L124 sets it to 32.
            ctx.R4 = ctx.R4 + 160u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047588);
            ctx.R2 = 35256432u;
            ctx.R0 = ctx.R5;
            uint m441 = ctx.R4, m442 = 0u, m443 = m441 + m442;
            ctx.N = (int)m443 < 0;
            ctx.Z = m443 == 0u;
            ctx.C = m443 < m441;
            ctx.V = (int)((m441 ^ m443) & (m442 ^ m443)) < 0;
            ctx.R1 = m443;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047313u;
            Recomp.PushActiveCall(34047312);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047312)) return;
            L119:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047296, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047592);
            // 35256292 with R1 = 64 leads to 35256300, the block set up after L123.
            ctx.R2 = 35256292u;
            uint m444 = ctx.R5, m445 = 0u, m446 = m444 + m445;
            ctx.C = m446 < m444;
            ctx.V = (int)((m444 ^ m446) & (m445 ^ m446)) < 0;
            ctx.R0 = m446;
            uint t447 = 64u;
            ctx.N = (int)t447 < 0;
            ctx.Z = t447 == 0u;
            ctx.R1 = t447;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047323u;
            Recomp.PushActiveCall(34047322);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047322)) return;
            L120:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047296, 3, thumb: true) + CPUTiming.FetchCycles(34047328, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047596);
            // 35256245 with R1 = 8 leads to 35256246, the header byte written after L32.
            ctx.R2 = 35256245u;
            uint m448 = ctx.R5, m449 = 0u, m450 = m448 + m449;
            ctx.C = m450 < m448;
            ctx.V = (int)((m448 ^ m450) & (m449 ^ m450)) < 0;
            ctx.R0 = m450;
            uint t451 = 8u;
            ctx.N = (int)t451 < 0;
            ctx.Z = t451 == 0u;
            ctx.R1 = t451;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047333u;
            Recomp.PushActiveCall(34047332);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047332)) return;
            L121:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047328, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047600);
            // 35256247 with R1 = 8 leads to 35256248, the block set up after L133.
            ctx.R2 = 35256247u;
            uint m452 = ctx.R5, m453 = 0u, m454 = m452 + m453;
            ctx.C = m454 < m452;
            ctx.V = (int)((m452 ^ m454) & (m453 ^ m454)) < 0;
            ctx.R0 = m454;
            uint t455 = 8u;
            ctx.N = (int)t455 < 0;
            ctx.Z = t455 == 0u;
            ctx.R1 = t455;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047343u;
            Recomp.PushActiveCall(34047342);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047342)) return;
            L122:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047328, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047604);
            // 35256264 with R1 = 24 leads to 35256267, the block set up after L116.
            ctx.R2 = 35256264u;
            uint m456 = ctx.R5, m457 = 0u, m458 = m456 + m457;
            ctx.C = m458 < m456;
            ctx.V = (int)((m456 ^ m458) & (m457 ^ m458)) < 0;
            ctx.R0 = m458;
            uint t459 = 24u;
            ctx.N = (int)t459 < 0;
            ctx.Z = t459 == 0u;
            ctx.R1 = t459;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047353u;
            Recomp.PushActiveCall(34047352);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047352)) return;
            L123:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047328, 4, thumb: true) + CPUTiming.FetchCycles(34047360, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047608);
            ctx.R2 = 35256300u;
            uint m460 = ctx.R5, m461 = 0u, m462 = m460 + m461;
            ctx.C = m462 < m460;
            ctx.V = (int)((m460 ^ m462) & (m461 ^ m462)) < 0;
            ctx.R0 = m462;
            uint t463 = 64u;
            ctx.N = (int)t463 < 0;
            ctx.Z = t463 == 0u;
            ctx.R1 = t463;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047363u;
            Recomp.PushActiveCall(34047362);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047362)) return;
            L124:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047360, 6, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047612);
            // 35256280 with R1 = 32 leads to 35256284, the block set up after L129.
            ctx.R2 = 35256280u;
            uint m464 = ctx.R5, m465 = 0u, m466 = m464 + m465;
            ctx.C = m466 < m464;
            ctx.V = (int)((m464 ^ m466) & (m465 ^ m466)) < 0;
            ctx.R0 = m466;
            // R4 = 32 is kept for L129, which passes R1 = R4.
            ctx.R1 = 32u;
            uint t467 = 32u;
            ctx.N = (int)t467 < 0;
            ctx.Z = t467 == 0u;
            ctx.R4 = t467;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047375u;
            Recomp.PushActiveCall(34047374);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047374)) return;
            L125:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047360, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047616);
            // 35256270 with R1 = 24 leads to 35256273, the block set up after L127.
            ctx.R2 = 35256270u;
            uint m468 = ctx.R5, m469 = 0u, m470 = m468 + m469;
            ctx.C = m470 < m468;
            ctx.V = (int)((m468 ^ m470) & (m469 ^ m470)) < 0;
            ctx.R0 = m470;
            uint t471 = 24u;
            ctx.N = (int)t471 < 0;
            ctx.Z = t471 == 0u;
            ctx.R1 = t471;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047385u;
            Recomp.PushActiveCall(34047384);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047384)) return;
            L126:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047360, 4, thumb: true) + CPUTiming.FetchCycles(34047392, 1, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047620);
            // 35256332 with R1 = 80 leads to 35256342, the block set up after L117.
            ctx.R2 = 35256332u;
            uint m472 = ctx.R5, m473 = 0u, m474 = m472 + m473;
            ctx.C = m474 < m472;
            ctx.V = (int)((m472 ^ m474) & (m473 ^ m474)) < 0;
            ctx.R0 = m474;
            uint t475 = 80u;
            ctx.N = (int)t475 < 0;
            ctx.Z = t475 == 0u;
            ctx.R1 = t475;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047395u;
            Recomp.PushActiveCall(34047394);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047394)) return;
            L127:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047392, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047624);
            // 35256273 with R1 = 24 leads to 35256276, the block set up after L132.
            ctx.R2 = 35256273u;
            uint m476 = ctx.R5, m477 = 0u, m478 = m476 + m477;
            ctx.C = m478 < m476;
            ctx.V = (int)((m476 ^ m478) & (m477 ^ m478)) < 0;
            ctx.R0 = m478;
            uint t479 = 24u;
            ctx.N = (int)t479 < 0;
            ctx.Z = t479 == 0u;
            ctx.R1 = t479;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047405u;
            Recomp.PushActiveCall(34047404);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047404)) return;
            L128:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047392, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047628);
            // 35256254 with R1 = R6 = 16 leads to 35256256, the block set up after L112. R6 has
            // kept 16 since that setup.
            ctx.R2 = 35256254u;
            ctx.R0 = ctx.R5;
            uint m480 = ctx.R6, m481 = 0u, m482 = m480 + m481;
            ctx.N = (int)m482 < 0;
            ctx.Z = m482 == 0u;
            ctx.C = m482 < m480;
            ctx.V = (int)((m480 ^ m482) & (m481 ^ m482)) < 0;
            ctx.R1 = m482;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047415u;
            Recomp.PushActiveCall(34047414);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047414)) return;
            L129:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047392, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047632);
            // 35256284 with R1 = R4 = 32 leads to 35256288, the header word written after L33.
            ctx.R2 = 35256284u;
            ctx.R0 = ctx.R5;
            uint m483 = ctx.R4, m484 = 0u, m485 = m483 + m484;
            ctx.N = (int)m485 < 0;
            ctx.Z = m485 == 0u;
            ctx.C = m485 < m483;
            ctx.V = (int)((m483 ^ m485) & (m484 ^ m485)) < 0;
            ctx.R1 = m485;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047425u;
            Recomp.PushActiveCall(34047424);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047424)) return;
            L130:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047424, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047636);
            // 35256386 with R1 = 160 leads to 35256406, the block set up after L137.
            ctx.R2 = 35256386u;
            uint m486 = ctx.R5, m487 = 0u, m488 = m486 + m487;
            ctx.C = m488 < m486;
            ctx.V = (int)((m486 ^ m488) & (m487 ^ m488)) < 0;
            ctx.R0 = m488;
            uint t489 = 160u;
            ctx.N = (int)t489 < 0;
            ctx.Z = t489 == 0u;
            ctx.R1 = t489;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047435u;
            Recomp.PushActiveCall(34047434);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047434)) return;
            L131:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047424, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047640);
            // 35256354 with R1 = 128 leads to 35256370, the block set up after L136.
            ctx.R2 = 35256354u;
            uint m490 = ctx.R5, m491 = 0u, m492 = m490 + m491;
            ctx.C = m492 < m490;
            ctx.V = (int)((m490 ^ m492) & (m491 ^ m492)) < 0;
            ctx.R0 = m492;
            uint t493 = 128u;
            ctx.N = (int)t493 < 0;
            ctx.Z = t493 == 0u;
            ctx.R1 = t493;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047445u;
            Recomp.PushActiveCall(34047444);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047444)) return;
            L132:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047424, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047644);
            // 35256276 with R1 = 24 leads to 35256279. The next block, set up after L124, starts
            // at 35256280.
            ctx.R2 = 35256276u;
            uint m494 = ctx.R5, m495 = 0u, m496 = m494 + m495;
            ctx.C = m496 < m494;
            ctx.V = (int)((m494 ^ m496) & (m495 ^ m496)) < 0;
            ctx.R0 = m496;
            uint t497 = 24u;
            ctx.N = (int)t497 < 0;
            ctx.Z = t497 == 0u;
            ctx.R1 = t497;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047455u;
            Recomp.PushActiveCall(34047454);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047454)) return;
            L133:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047424, 1, thumb: true) + CPUTiming.FetchCycles(34047456, 4, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047648);
            // 35256248 with R1 = 8 leads to 35256249, the block set up after L115.
            ctx.R2 = 35256248u;
            uint m498 = ctx.R5, m499 = 0u, m500 = m498 + m499;
            ctx.C = m500 < m498;
            ctx.V = (int)((m498 ^ m500) & (m499 ^ m500)) < 0;
            ctx.R0 = m500;
            uint t501 = 8u;
            ctx.N = (int)t501 < 0;
            ctx.Z = t501 == 0u;
            ctx.R1 = t501;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047465u;
            Recomp.PushActiveCall(34047464);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047464)) return;
            L134:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047456, 7, thumb: true);
            // 368 is made as 128 + 240 and kept in R4 for two blocks. 35256764 + 46 = 35256810,
            // the destination of the second one.
            ctx.R4 = 128u;
            // 128 + 240 = 368. The sum is above 255, while each added part is at most 255.
            ctx.R4 = ctx.R4 + 240u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047652);
            ctx.R2 = 35256764u;
            ctx.R0 = ctx.R5;
            uint m502 = ctx.R4, m503 = 0u, m504 = m502 + m503;
            ctx.N = (int)m504 < 0;
            ctx.Z = m504 == 0u;
            ctx.C = m504 < m502;
            ctx.V = (int)((m502 ^ m504) & (m503 ^ m504)) < 0;
            ctx.R1 = m504;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047479u;
            Recomp.PushActiveCall(34047478);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047478)) return;
            L135:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047456, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047656);
            // This is the second use of R4 = 368: 35256810 + 46 = 35256856.
            ctx.R2 = 35256810u;
            ctx.R0 = ctx.R5;
            uint m505 = ctx.R4, m506 = 0u, m507 = m505 + m506;
            ctx.N = (int)m507 < 0;
            ctx.Z = m507 == 0u;
            ctx.C = m507 < m505;
            ctx.V = (int)((m505 ^ m507) & (m506 ^ m507)) < 0;
            ctx.R1 = m507;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047489u;
            Recomp.PushActiveCall(34047488);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047488)) return;
            L136:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047488, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047660);
            // 35256370 with R1 = 128 leads to 35256386, the block set up after L130.
            ctx.R2 = 35256370u;
            uint m508 = ctx.R5, m509 = 0u, m510 = m508 + m509;
            ctx.C = m510 < m508;
            ctx.V = (int)((m508 ^ m510) & (m509 ^ m510)) < 0;
            ctx.R0 = m510;
            uint t511 = 128u;
            ctx.N = (int)t511 < 0;
            ctx.Z = t511 == 0u;
            ctx.R1 = t511;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047499u;
            Recomp.PushActiveCall(34047498);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047498)) return;
            L137:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047488, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047664);
            // 35256406 with R1 = 208 leads to 35256432, the block set up after L118.
            ctx.R2 = 35256406u;
            uint m512 = ctx.R5, m513 = 0u, m514 = m512 + m513;
            ctx.C = m514 < m512;
            ctx.V = (int)((m512 ^ m514) & (m513 ^ m514)) < 0;
            ctx.R0 = m514;
            uint t515 = 208u;
            ctx.N = (int)t515 < 0;
            ctx.Z = t515 == 0u;
            ctx.R1 = t515;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047509u;
            Recomp.PushActiveCall(34047508);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047508)) return;
            L138:
            Scheduler.Cycles += CPUTiming.FetchCycles(34047488, 5, thumb: true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34047668);
            // 35256252 with R1 = R6 = 16 leads to 35256254, the block set up after L128.
            ctx.R2 = 35256252u;
            ctx.R0 = ctx.R5;
            uint m516 = ctx.R6, m517 = 0u, m518 = m516 + m517;
            ctx.N = (int)m518 < 0;
            ctx.Z = m518 == 0u;
            ctx.C = m518 < m516;
            ctx.V = (int)((m516 ^ m518) & (m517 ^ m518)) < 0;
            ctx.R1 = m518;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380016, thumb: true);
            ctx.R14 = 34047519u;
            Recomp.PushActiveCall(34047518);
            FUN_020C98F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34047518)) return;
            L139:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34047488, 1, thumb: true) + CPUTiming.FetchCycles(34047520, 1, thumb: true);
            // This releases the 40 local bytes, then reads the six saved words at the offsets the
            // push used. R13 ends 64 bytes above its lowest point, which is its value on entry.
            ctx.R13 = ctx.R13 + 40u;
            uint m519 = ctx.R13, staPopPC_spTmp = m519;
            ctx.R3 = Memory.Read32(staPopPC_spTmp);
            ctx.R4 = Memory.Read32(staPopPC_spTmp + 4);
            ctx.R5 = Memory.Read32(staPopPC_spTmp + 8);
            ctx.R6 = Memory.Read32(staPopPC_spTmp + 12);
            ctx.R7 = Memory.Read32(staPopPC_spTmp + 16);
            uint staPopPC_retTmp = Memory.Read32(staPopPC_spTmp + 20);
            // The last argument is false here, while the push passed true.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(staPopPC_spTmp, 6, false);
            // R13 returns to its entry value only after all six reads.
            ctx.R13 = m519 + 24u;
            // The return jump is charged at the popped address, with Thumb state taken from its
            // bit 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(staPopPC_retTmp, (staPopPC_retTmp & 1) != 0);
            // Taken when the popped return address, with bit 0 cleared, differs from the R14 seen
            // on entry. During the body that word lives at sp+60: 40 bytes of locals plus the
            // sixth saved word at +20.
            if ((staPopPC_retTmp & ~1u) != returnAddress)
            {
                uint target = staPopPC_retTmp & ~1u;
                // The cases are exactly the 17 addresses this routine branches to internally.
                // Landing on one continues inside this same C# call with the registers just popped
                // and R13 already back at its entry value, not with the frame of the body.
                switch (target)
                {
                    case 34045876: goto L3;
                    case 34046048: goto L20;
                    case 34046070: goto L22;
                    // 34046196 is L31. In the body it follows the exit of the 112-byte record
                    // loop.
                    case 34046196: goto L31;
                    case 34046222: goto L34;
                    case 34046286: goto L38;
                    case 34046422: goto L48;
                    case 34046582: goto L59;
                    // L66 and L67 are 2 bytes apart. A target of 34046682 clears R4 first, while
                    // 34046684 keeps the R4 just popped as the counter.
                    case 34046682: goto L66;
                    case 34046684: goto L67;
                    case 34046720: goto L70;
                    case 34046776: goto L72;
                    case 34046796: goto L74;
                    case 34046832: goto L77;
                    case 34046870: goto L80;
                    case 34046972: goto L89;
                    case 34047096: goto L100;
                    default:
                        {
                            // The unsigned subtract-and-compare checks both bounds at once,
                            // because an address below 0x2077F92 wraps to a huge value and fails.
                            // 0x2077F92 = 34045842 and 0x726 = 1830, so the span is 34045842 to
                            // 34047671. It starts 2 bytes after this routine's entry 0x02077F90
                            // and covers every resume address above. An address in the span that
                            // is not one of the cases has no label to land on and raises
                            // Recomp.JumpError. Any other address goes to Recomp.IndirectJump, and
                            // the R14 read before that call is passed on to Recomp.TailJump.
                            if (((staPopPC_retTmp & ~1u) - 0x2077F92u) < 0x726u) throw Recomp.JumpError("FUN_02077F90", 34047520u, staPopPC_retTmp); uint popPC_ret = ctx.R14; Recomp.IndirectJump(ctx, staPopPC_retTmp); Recomp.TailJump(ctx, popPC_ret, returnAddress);
                            // After TailJump returns, control leaves the switch and falls through
                            // to the CPSR write below.
                            break;
                        }
                }
            }
            // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of the
            // popped return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((staPopPC_retTmp & 1u) << 5), 0xFF);
        }
    }
}
