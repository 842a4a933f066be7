/*
 * Runs one guest routine against the emulated ARM9 state held in a RecompContext, keeping
 * registers, condition flags, guest stack memory and the shared Cycles counter up to date as it
 * goes. After pushing R4–R7 and R14 and opening a 60-byte frame, it asks FUN_02040E68 and
 * FUN_020410EC for an index, picks a 20-byte entry inside a 100-byte table record, and reads
 * signed fields from that entry. It then calls helpers in a fixed order and branches on their
 * results: FUN_0203C2F8 is compared with 2, and FUN_02075834 with amounts saved on the stack. On
 * success it calls FUN_0203D500 and adds to or overwrites a word in the selected entry. Each label
 * L0–L80 is both a branch target and a resume point, so a pending resume or an unwinding callee
 * can continue in the middle. Every exit goes through the shared epilogue at L80, which restores
 * registers and either returns or dispatches on the popped address.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;

#pragma warning disable CS0162
#pragma warning disable CS0164

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On a fresh entry no argument registers are read: R13 supplies the frame and R14 the
        /// return address, and R0 is overwritten before any use. R4–R7 are saved because they carry
        /// values across calls: R4 and R6 are the signed fields of the selected entry, R5 is the
        /// record base, and R7 is a flag and later a count. The guest stack must have room for 80
        /// bytes below R13.
        /// </summary>
        public static void FUN_0204EDAC(RecompContext ctx)
        {
            Recomp.NoteEntry(33877420U);
            // Takes the caller's return address with the Thumb bit cleared, before R14 is pushed
            // and reused by the calls below. The epilogue compares the popped address with it to
            // recognise an ordinary return. For example, R14 = 33600001 gives 33600000.
            uint r14_override = unchecked(ctx.R14 & 0xFFFFFFFEU);
            // On a resumed run, each candidate is compared in turn and the first match jumps
            // straight to its label. The C# locals of every block are recomputed from ctx or guest
            // memory, so skipping the code before the label loses nothing. If no candidate
            // matches, execution falls through to the normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33877428U)) { goto L0; }
                if (Recomp.TakePendingResume(33877434U)) { goto L1; }
                if (Recomp.TakePendingResume(33877474U)) { goto L2; }
                if (Recomp.TakePendingResume(33877480U)) { goto L3; }
                if (Recomp.TakePendingResume(33877488U)) { goto L4; }
                if (Recomp.TakePendingResume(33877498U)) { goto L5; }
                if (Recomp.TakePendingResume(33877500U)) { goto L6; }
                if (Recomp.TakePendingResume(33877504U)) { goto L7; }
                if (Recomp.TakePendingResume(33877506U)) { goto L8; }
                if (Recomp.TakePendingResume(33877542U)) { goto L9; }
                if (Recomp.TakePendingResume(33877552U)) { goto L10; }
                if (Recomp.TakePendingResume(33877574U)) { goto L11; }
                if (Recomp.TakePendingResume(33877578U)) { goto L12; }
                if (Recomp.TakePendingResume(33877584U)) { goto L13; }
                if (Recomp.TakePendingResume(33877626U)) { goto L14; }
                if (Recomp.TakePendingResume(33877638U)) { goto L15; }
                if (Recomp.TakePendingResume(33877652U)) { goto L16; }
                if (Recomp.TakePendingResume(33877654U)) { goto L17; }
                if (Recomp.TakePendingResume(33877662U)) { goto L18; }
                if (Recomp.TakePendingResume(33877674U)) { goto L19; }
                if (Recomp.TakePendingResume(33877682U)) { goto L20; }
                if (Recomp.TakePendingResume(33877690U)) { goto L21; }
                if (Recomp.TakePendingResume(33877702U)) { goto L22; }
                if (Recomp.TakePendingResume(33877714U)) { goto L23; }
                if (Recomp.TakePendingResume(33877720U)) { goto L24; }
                if (Recomp.TakePendingResume(33877728U)) { goto L25; }
                if (Recomp.TakePendingResume(33877736U)) { goto L26; }
                if (Recomp.TakePendingResume(33877742U)) { goto L27; }
                if (Recomp.TakePendingResume(33877746U)) { goto L28; }
                if (Recomp.TakePendingResume(33877752U)) { goto L29; }
                if (Recomp.TakePendingResume(33877756U)) { goto L30; }
                if (Recomp.TakePendingResume(33877758U)) { goto L31; }
                if (Recomp.TakePendingResume(33877762U)) { goto L32; }
                if (Recomp.TakePendingResume(33877772U)) { goto L33; }
                if (Recomp.TakePendingResume(33877778U)) { goto L34; }
                if (Recomp.TakePendingResume(33877790U)) { goto L35; }
                if (Recomp.TakePendingResume(33877816U)) { goto L36; }
                if (Recomp.TakePendingResume(33877832U)) { goto L37; }
                if (Recomp.TakePendingResume(33877840U)) { goto L38; }
                if (Recomp.TakePendingResume(33877846U)) { goto L39; }
                if (Recomp.TakePendingResume(33877856U)) { goto L40; }
                if (Recomp.TakePendingResume(33877864U)) { goto L41; }
                if (Recomp.TakePendingResume(33877868U)) { goto L42; }
                if (Recomp.TakePendingResume(33877872U)) { goto L43; }
                if (Recomp.TakePendingResume(33877882U)) { goto L44; }
                if (Recomp.TakePendingResume(33877888U)) { goto L45; }
                if (Recomp.TakePendingResume(33877892U)) { goto L46; }
                if (Recomp.TakePendingResume(33877898U)) { goto L47; }
                if (Recomp.TakePendingResume(33877906U)) { goto L48; }
                if (Recomp.TakePendingResume(33877912U)) { goto L49; }
                if (Recomp.TakePendingResume(33877922U)) { goto L50; }
                if (Recomp.TakePendingResume(33877944U)) { goto L51; }
                if (Recomp.TakePendingResume(33877956U)) { goto L52; }
                if (Recomp.TakePendingResume(33877964U)) { goto L53; }
                if (Recomp.TakePendingResume(33877978U)) { goto L54; }
                if (Recomp.TakePendingResume(33877982U)) { goto L55; }
                if (Recomp.TakePendingResume(33877992U)) { goto L56; }
                if (Recomp.TakePendingResume(33877998U)) { goto L57; }
                if (Recomp.TakePendingResume(33878002U)) { goto L58; }
                if (Recomp.TakePendingResume(33878016U)) { goto L59; }
                if (Recomp.TakePendingResume(33878048U)) { goto L60; }
                if (Recomp.TakePendingResume(33878050U)) { goto L61; }
                if (Recomp.TakePendingResume(33878054U)) { goto L62; }
                if (Recomp.TakePendingResume(33878056U)) { goto L63; }
                if (Recomp.TakePendingResume(33878062U)) { goto L64; }
                if (Recomp.TakePendingResume(33878070U)) { goto L65; }
                if (Recomp.TakePendingResume(33878090U)) { goto L66; }
                if (Recomp.TakePendingResume(33878104U)) { goto L67; }
                if (Recomp.TakePendingResume(33878114U)) { goto L68; }
                if (Recomp.TakePendingResume(33878124U)) { goto L69; }
                if (Recomp.TakePendingResume(33878128U)) { goto L70; }
                if (Recomp.TakePendingResume(33878136U)) { goto L71; }
                if (Recomp.TakePendingResume(33878140U)) { goto L72; }
                if (Recomp.TakePendingResume(33878146U)) { goto L73; }
                if (Recomp.TakePendingResume(33878148U)) { goto L74; }
                if (Recomp.TakePendingResume(33878154U)) { goto L75; }
                if (Recomp.TakePendingResume(33878158U)) { goto L76; }
                if (Recomp.TakePendingResume(33878164U)) { goto L77; }
                if (Recomp.TakePendingResume(33878174U)) { goto L78; }
                if (Recomp.TakePendingResume(33878206U)) { goto L79; }
                if (Recomp.TakePendingResume(33878210U)) { goto L80; }
            }
            // Every block starts with this pattern: it adds the fetch cost of the block's
            // instructions to the shared Cycles counter, reports the block to NoteBlock, and runs
            // pending events once Cycles has reached NextEvent. The events run before any of the
            // block's guest state changes.
            Cycles += FetchCycles(33877408U, 4, true);
            Recomp.NoteBlock(ctx, 33877420U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877420U);
            }
            // Pushes R4, R5, R6, R7 and R14 as five consecutive words, with the lowest address
            // holding R4. The epilogue at L80 pops them in the same order.
            uint hir = ctx.R13;
            uint hiq = hir - 20U;
            Write32(hiq, ctx.R4);
            Write32(hiq + 4U, ctx.R5);
            Write32(hiq + 8U, ctx.R6);
            Write32(hiq + 12U, ctx.R7);
            Write32(hiq + 16U, ctx.R14);
            // Sequential stores cost less than separate ones, so the saving for the five-word
            // burst is taken back off Cycles after the store costs were counted.
            Cycles -= SequentialSaving(hiq, 5, true);
            // Sets the final frame: R13 ends 80 bytes below its entry value. The 60 bytes of
            // locals are used as follows. sp+0 holds the fifth argument of some calls. sp+4,
            // sp+16, sp+20 and sp+24 hold results and amounts. sp+8 and sp+12 hold pointers. sp+28
            // to sp+40 hold signed offsets. A buffer starts at sp+44. sp+56 receives zero.
            ctx.R13 = hir - 20U;
            ctx.R13 = ctx.R13 - 60U;
            // This is a flag-setting move of zero, so N ends clear and Z set, matching the guest
            // instruction. The zero is then stored at sp+56.
            uint hit = 0U;
            ctx.N = unchecked((int)hit) < 0;
            ctx.Z = hit == 0U;
            ctx.R0 = hit;
            Write32(unchecked(ctx.R13 + 56U), ctx.R0);
            // L0 is the full restart point. Besides the normal entry, it is reached from L46 when
            // the second FUN_0203C2F8 check there does not return 2.
            L0:
            Cycles += FetchCycles(33877408U, 3, true);
            Recomp.NoteBlock(ctx, 33877428U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877428U);
            }
            // Charges a word-read cost and loads a constant into R0 as the only argument of
            // FUN_0203C160.
            Cycles += ReadWordCycles(33878216U);
            ctx.R0 = 2318316468U;
            Cycles += JumpCycles(33800544U, true);
            // Every call follows this pattern. R14 gets the address of the following label plus
            // one, and bit 0 marks a Thumb-state return. PushActiveCall and PopActiveCall bracket
            // the call with that label's address.
            ctx.R14 = 33877435U;
            Recomp.PushActiveCall(33877434U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            // If the callee left the runtime unwinding and TryResumeAt does not accept this
            // label's address, the method returns at once and leaves ctx as it is. Otherwise
            // execution continues at L1 as after any ordinary return.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877434U)) { return; }
            L1:
            Cycles += FetchCycles(33877408U, 3, true) + FetchCycles(33877440U, 16, true) + FetchCycles(33877472U, 1, true);
            // Builds four negative offsets by inverting zero and subtracting. Worked example: ~0
            // is 4294967295, and minus 18 gives 4294967277, which is -19. That value goes to sp+32
            // and sp+28. The same steps give -18 for sp+40 and -16 for sp+36.
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            Write32(unchecked(ctx.R13 + 32U), ctx.R0);
            ctx.R0 = ctx.R0 - 18U;
            Write32(unchecked(ctx.R13 + 32U), ctx.R0);
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            Write32(unchecked(ctx.R13 + 28U), ctx.R0);
            ctx.R0 = ctx.R0 - 18U;
            Write32(unchecked(ctx.R13 + 28U), ctx.R0);
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            Write32(unchecked(ctx.R13 + 40U), ctx.R0);
            ctx.R0 = ctx.R0 - 17U;
            Write32(unchecked(ctx.R13 + 40U), ctx.R0);
            ctx.R0 = 0U;
            ctx.R0 = ~ctx.R0;
            Write32(unchecked(ctx.R13 + 36U), ctx.R0);
            // Only this last subtraction sets flags, as its guest instruction does. The overflow
            // test is the usual one for subtraction: V is set when the operands differ in sign and
            // the result's sign differs from the first operand's.
            uint hiu = ctx.R0;
            uint hiv = 15U;
            uint hiw = hiu - hiv;
            ctx.N = unchecked((int)hiw) < 0;
            ctx.Z = hiw == 0U;
            ctx.C = hiu >= hiv;
            ctx.V = unchecked((int)((hiu ^ hiv) & (hiu ^ hiw))) < 0;
            ctx.R0 = hiw;
            Write32(unchecked(ctx.R13 + 36U), ctx.R0);
            // L2 is re-entered from L38 whenever FUN_0203D4A0 returns non-zero. That repeats the
            // index lookup without rebuilding the offsets at sp+28 to sp+40, which are still in
            // the frame.
            L2:
            Cycles += FetchCycles(33877472U, 3, true);
            Recomp.NoteBlock(ctx, 33877474U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877474U);
            }
            Cycles += ReadWordCycles(33878220U);
            // 34811240 is the base of the table that L8, L10 and L13 index as 100-byte records.
            // The same base is also the argument to FUN_02040E68.
            ctx.R0 = 34811240U;
            Cycles += JumpCycles(33820264U, true);
            ctx.R14 = 33877481U;
            Recomp.PushActiveCall(33877480U);
            Funcs.FUN_02040E68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877480U)) { return; }
            L3:
            Cycles += FetchCycles(33877472U, 4, true);
            // Adding zero copies the result of FUN_02040E68 into R1 while setting C and V as the
            // guest instruction does. The call below therefore receives (1, that result).
            uint hix = ctx.R0;
            uint hiy = 0U;
            uint hiz = hix + hiy;
            ctx.C = hiz < hix;
            ctx.V = unchecked((int)((hix ^ hiz) & (hiy ^ hiz))) < 0;
            ctx.R1 = hiz;
            uint hja = 1U;
            ctx.N = unchecked((int)hja) < 0;
            ctx.Z = hja == 0U;
            ctx.R0 = hja;
            Cycles += JumpCycles(33820908U, true);
            ctx.R14 = 33877489U;
            Recomp.PushActiveCall(33877488U);
            Funcs.FUN_020410EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877488U)) { return; }
            L4:
            Cycles += FetchCycles(33877472U, 2, true);
            // The test N == V after subtracting zero is a signed "greater or equal" check. A
            // non-negative result from FUN_020410EC goes to L8 with R0 still holding it as the
            // record index. A negative one takes the short exit below.
            uint hjb = ctx.R0;
            uint hjc = 0U;
            uint hjd = hjb - hjc;
            ctx.N = unchecked((int)hjd) < 0;
            ctx.C = hjb >= hjc;
            ctx.V = unchecked((int)((hjb ^ hjc) & (hjb ^ hjd))) < 0;
            if (ctx.N == ctx.V) {
                Cycles += JumpCycles(33877506U, true);
                goto L8;
            }
            Cycles += FetchCycles(33877472U, 3, true);
            Cycles += ReadWordCycles(33878224U);
            // On a negative index, stores halfword 1 at 34590190. Write16 keeps only the low 16
            // bits of R0. Flow then falls through L5 and L6 into FUN_0203C0D8 and returns through
            // L80.
            ctx.R1 = 34590188U;
            uint hje = 1U;
            ctx.N = unchecked((int)hje) < 0;
            ctx.Z = hje == 0U;
            ctx.R0 = hje;
            Write16(unchecked(ctx.R1 + 2U), unchecked((ushort)ctx.R0));
            // L5 is also entered from L47, so both paths pass this same constant to FUN_0203C0D8.
            L5:
            Cycles += FetchCycles(33877472U, 1, true);
            Recomp.NoteBlock(ctx, 33877498U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877498U);
            }
            Cycles += ReadWordCycles(33878228U);
            ctx.R0 = 4247356194U;
            // L6 is shared: it calls FUN_0203C0D8 with whatever constant R0 holds. That is the L5
            // constant here, or a different one when coming from L39.
            L6:
            Cycles += FetchCycles(33877472U, 2, true);
            Recomp.NoteBlock(ctx, 33877500U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877500U);
            }
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33877505U;
            Recomp.PushActiveCall(33877504U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877504U)) { return; }
            // After FUN_0203C0D8 this path leaves the routine. The JumpCycles address charged
            // before each goto L80 is the one the epilogue loop tests against.
            L7:
            Cycles += FetchCycles(33877504U, 1, true);
            Cycles += JumpCycles(33878210U, true);
            goto L80;
            L8:
            Cycles += FetchCycles(33877504U, 4, true);
            Cycles += ReadWordCycles(33878232U);
            // Reads the global word at 35276832, which selects a 20-byte entry. Zero goes to L9,
            // which passes -1 to FUN_0204F124 instead of reading an entry.
            ctx.R1 = 35276832U;
            ctx.R2 = Loads.Word(ctx.R1);
            uint hjf = ctx.R2;
            ctx.Z = hjf == 0U;
            if (ctx.Z) {
                Cycles += JumpCycles(33877542U, true);
            } else {
                Cycles += FetchCycles(33877504U, 11, true) + FetchCycles(33877536U, 3, true);
                // Computes R5 = 34811240 + 100 * index, then R1 = R5 + 20 * entry number, then
                // loads the signed byte at R1 - 19 through the offset at sp+28. Worked example:
                // index 2 and entry 3 give R5 = 34811440 and R1 = 34811500, so the byte read is at
                // 34811481. In the normal flow, R5 keeps this record base for the updates in L35,
                // L59 and L78.
                ctx.R1 = 100U;
                ctx.R3 = ctx.R0;
                uint hjg = unchecked(ctx.R1 * ctx.R3);
                ctx.R3 = hjg;
                Cycles += ReadWordCycles(33878220U);
                ctx.R1 = 34811240U;
                ctx.R5 = ctx.R1 + ctx.R3;
                ctx.R1 = 20U;
                uint hjh = unchecked(ctx.R2 * ctx.R1);
                ctx.R1 = hjh;
                ctx.R3 = Loads.Word(unchecked(ctx.R13 + 28U));
                ctx.R1 = ctx.R5 + ctx.R1;
                ctx.R4 = unchecked((uint)unchecked((sbyte)Read8(unchecked(ctx.R1 + ctx.R3))));
                ctx.R3 = 0U;
                ctx.R3 = ~ctx.R3;
                // Subtracting 4294967295 gives zero only when the sign-extended byte is -1, which
                // is the raw byte 255. Such an entry goes to L13. Any other value falls into L9,
                // and because R2 is non-zero there it continues to L10.
                uint hji = ctx.R4 - ctx.R3;
                ctx.Z = hji == 0U;
                if (ctx.Z) {
                    Cycles += JumpCycles(33877584U, true);
                    goto L13;
                }
            }
            // L9 splits on the entry number in R2. Zero sets R0 to -1, with a flag-setting move,
            // and skips the entry read.
            L9:
            Cycles += FetchCycles(33877536U, 2, true);
            uint hjj = ctx.R2;
            uint hjk = 0U;
            uint hjl = hjj - hjk;
            ctx.Z = hjl == 0U;
            ctx.C = hjj >= hjk;
            ctx.V = unchecked((int)((hjj ^ hjk) & (hjj ^ hjl))) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(33877552U, true);
            } else {
                Cycles += FetchCycles(33877536U, 3, true);
                ctx.R0 = 0U;
                ctx.R0 = ~ctx.R0;
                ctx.N = unchecked((int)ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0U;
                Cycles += JumpCycles(33877574U, true);
                goto L11;
            }
            L10:
            Cycles += FetchCycles(33877536U, 8, true) + FetchCycles(33877568U, 3, true);
            ctx.R3 = ctx.R0;
            ctx.R1 = 100U;
            uint hjm = unchecked(ctx.R1 * ctx.R3);
            ctx.R3 = hjm;
            ctx.R0 = 20U;
            ctx.R1 = ctx.R2;
            uint hjn = unchecked(ctx.R0 * ctx.R1);
            ctx.R1 = hjn;
            Cycles += ReadWordCycles(33878220U);
            ctx.R0 = 34811240U;
            ctx.R0 = ctx.R0 + ctx.R3;
            uint hjo = ctx.R1;
            uint hjp = ctx.R0;
            uint hjq = hjo + hjp;
            ctx.N = unchecked((int)hjq) < 0;
            ctx.Z = hjq == 0U;
            ctx.C = hjq < hjo;
            ctx.V = unchecked((int)((hjo ^ hjq) & (hjp ^ hjq))) < 0;
            ctx.R1 = hjq;
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 32U));
            ctx.R0 = unchecked((uint)unchecked((sbyte)Read8(unchecked(ctx.R1 + ctx.R0))));
            // FUN_0204F124 receives either -1 (entry number zero) or the signed entry byte.
            L11:
            Cycles += FetchCycles(33877568U, 2, true);
            Cycles += JumpCycles(33878308U, true);
            ctx.R14 = 33877579U;
            Recomp.PushActiveCall(33877578U);
            Funcs.FUN_0204F124(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877578U)) { return; }
            L12:
            Cycles += FetchCycles(33877568U, 2, true);
            // A zero result goes to L37, which skips the entry work. Any non-zero result leaves
            // the routine through L80.
            uint hjr = ctx.R0;
            uint hjs = 0U;
            uint hjt = hjr - hjs;
            ctx.N = unchecked((int)hjt) < 0;
            ctx.Z = hjt == 0U;
            ctx.C = hjr >= hjs;
            ctx.V = unchecked((int)((hjr ^ hjs) & (hjr ^ hjt))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877832U, true);
                goto L37;
            }
            Cycles += FetchCycles(33877568U, 1, true);
            Cycles += JumpCycles(33878210U, true);
            goto L80;
            // Reached only when the byte at R1 - 19 is -1, so R1 still holds the entry address
            // computed in L8. R6 is the signed byte at R1 - 18 and R4 the signed halfword at R1 -
            // 16, read through the offsets at sp+40 and sp+36.
            L13:
            Cycles += FetchCycles(33877568U, 8, true) + FetchCycles(33877600U, 13, true);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 40U));
            ctx.R6 = unchecked((uint)unchecked((sbyte)Read8(unchecked(ctx.R1 + ctx.R0))));
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 36U));
            ctx.R4 = Loads.SignedHalfword(unchecked(ctx.R1 + ctx.R0));
            Cycles += ReadWordCycles(33878236U);
            // Makes two pointers. sp+12 = 35265420 + 598 * R6, and sp+8 = sp+12 + 20 * R4. Worked
            // example: R6 = 2 and R4 = 3 give 35265420 + 1196 = 35266616, then 35266676. The
            // halfword at sp+8's pointer + 20 (35266696 here) is read again at L50 and L65.
            ctx.R0 = 598U;
            ctx.R1 = ctx.R6;
            uint hju = unchecked(ctx.R0 * ctx.R1);
            ctx.R1 = hju;
            Cycles += ReadWordCycles(33878240U);
            ctx.R0 = 35265420U;
            ctx.R0 = ctx.R0 + ctx.R1;
            Write32(unchecked(ctx.R13 + 12U), ctx.R0);
            ctx.R0 = 20U;
            ctx.R1 = ctx.R4;
            uint hjv = unchecked(ctx.R0 * ctx.R1);
            ctx.R1 = hjv;
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 12U));
            uint hjw = ctx.R0;
            uint hjx = ctx.R1;
            uint hjy = hjw + hjx;
            ctx.N = unchecked((int)hjy) < 0;
            ctx.Z = hjy == 0U;
            ctx.C = hjy < hjw;
            ctx.V = unchecked((int)((hjw ^ hjy) & (hjx ^ hjy))) < 0;
            ctx.R0 = hjy;
            Write32(unchecked(ctx.R13 + 8U), ctx.R0);
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 8U));
            // Passes the address of the frame buffer at sp+44 as the first argument, so
            // FUN_0203C8C0 fills stack memory that L14 and L22 read and that L19 hands to
            // FUN_020750A0.
            ctx.R0 = unchecked(ctx.R13 + 44U);
            ctx.R1 = Loads.Halfword(unchecked(ctx.R1 + 20U));
            Cycles += JumpCycles(33802432U, true);
            ctx.R14 = 33877627U;
            Recomp.PushActiveCall(33877626U);
            Funcs.FUN_0203C8C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877626U)) { return; }
            L14:
            Cycles += FetchCycles(33877600U, 3, true) + FetchCycles(33877632U, 2, true);
            // R7 becomes 1, or 0 when byte 2 of the buffer (sp+46) equals 11. This flag chooses
            // the call at L15, the constant at L40, and whether L48 or L63 runs after L43.
            ctx.R0 = unchecked(ctx.R13 + 44U);
            ctx.R0 = Read8(unchecked(ctx.R0 + 2U));
            ctx.R7 = 1U;
            uint hka = unchecked(ctx.R0 - 11U);
            ctx.Z = hka == 0U;
            if (!ctx.Z) {
                Cycles += JumpCycles(33877638U, true);
            } else {
                Cycles += FetchCycles(33877632U, 1, true);
                ctx.R7 = 0U;
            }
            L15:
            Cycles += FetchCycles(33877632U, 2, true);
            uint hkb = ctx.R7;
            ctx.Z = hkb == 0U;
            if (ctx.Z) {
                Cycles += JumpCycles(33877654U, true);
                goto L17;
            }
            // With the flag set, calls FUN_0203D410(R6, R4, 0). The add of zero copies R4 into R1
            // while setting C and V.
            Cycles += FetchCycles(33877632U, 5, true);
            ctx.R0 = ctx.R6;
            uint hkc = ctx.R4;
            uint hkd = 0U;
            uint hke = hkc + hkd;
            ctx.C = hke < hkc;
            ctx.V = unchecked((int)((hkc ^ hke) & (hkd ^ hke))) < 0;
            ctx.R1 = hke;
            uint hkf = 0U;
            ctx.N = unchecked((int)hkf) < 0;
            ctx.Z = hkf == 0U;
            ctx.R2 = hkf;
            Cycles += JumpCycles(33805328U, true);
            ctx.R14 = 33877653U;
            Recomp.PushActiveCall(33877652U);
            Funcs.FUN_0203D410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877652U)) { return; }
            L16:
            Cycles += FetchCycles(33877632U, 1, true);
            Cycles += JumpCycles(33877662U, true);
            goto L18;
            L17:
            Cycles += FetchCycles(33877632U, 4, true);
            // With the flag clear, calls FUN_0203D3B8(R6, 0) instead. Either result arrives in R0
            // at L18.
            uint hkg = ctx.R6;
            uint hkh = 0U;
            uint hki = hkg + hkh;
            ctx.C = hki < hkg;
            ctx.V = unchecked((int)((hkg ^ hki) & (hkh ^ hki))) < 0;
            ctx.R0 = hki;
            uint hkj = 0U;
            ctx.N = unchecked((int)hkj) < 0;
            ctx.Z = hkj == 0U;
            ctx.R1 = hkj;
            Cycles += JumpCycles(33805240U, true);
            ctx.R14 = 33877663U;
            Recomp.PushActiveCall(33877662U);
            Funcs.FUN_0203D3B8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877662U)) { return; }
            L18:
            Cycles += FetchCycles(33877632U, 1, true) + FetchCycles(33877664U, 5, true);
            // Saves the L15 or L17 result at sp+4. It is later passed to FUN_02025A68 with 12 at
            // L24, compared with the FUN_02075834 result at L32, and negated at L35.
            Write32(unchecked(ctx.R13 + 4U), ctx.R0);
            ctx.R0 = ctx.R6;
            uint hkk = ctx.R4;
            uint hkl = 0U;
            uint hkm = hkk + hkl;
            ctx.C = hkm < hkk;
            ctx.V = unchecked((int)((hkk ^ hkm) & (hkl ^ hkm))) < 0;
            ctx.R1 = hkm;
            // Calls FUN_0203D410 again for the same entry, this time with 2. The result is saved
            // at sp+16: L25 passes it on, and L53 multiplies it by a count.
            uint hkn = 2U;
            ctx.N = unchecked((int)hkn) < 0;
            ctx.Z = hkn == 0U;
            ctx.R2 = hkn;
            Cycles += JumpCycles(33805328U, true);
            ctx.R14 = 33877675U;
            Recomp.PushActiveCall(33877674U);
            Funcs.FUN_0203D410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877674U)) { return; }
            L19:
            Cycles += FetchCycles(33877664U, 4, true);
            Write32(unchecked(ctx.R13 + 16U), ctx.R0);
            // Hands the buffer at sp+44 to FUN_020750A0. The result is then passed as the second
            // argument of FUN_02025A28(10, ...).
            ctx.R0 = unchecked(ctx.R13 + 44U);
            Cycles += JumpCycles(34033824U, true);
            ctx.R14 = 33877683U;
            Recomp.PushActiveCall(33877682U);
            Funcs.FUN_020750A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877682U)) { return; }
            L20:
            Cycles += FetchCycles(33877664U, 4, true);
            uint hko = ctx.R0;
            uint hkp = 0U;
            uint hkq = hko + hkp;
            ctx.C = hkq < hko;
            ctx.V = unchecked((int)((hko ^ hkq) & (hkp ^ hkq))) < 0;
            ctx.R1 = hkq;
            uint hkr = 10U;
            ctx.N = unchecked((int)hkr) < 0;
            ctx.Z = hkr == 0U;
            ctx.R0 = hkr;
            Cycles += JumpCycles(33708584U, true);
            ctx.R14 = 33877691U;
            Recomp.PushActiveCall(33877690U);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877690U)) { return; }
            L21:
            Cycles += FetchCycles(33877664U, 2, true);
            // Only when R4 is zero is FUN_02025A28 called a second time with 10, passing the sp+12
            // pointer. Any other R4 skips to L22.
            uint hks = ctx.R4;
            uint hkt = 0U;
            uint hku = hks - hkt;
            ctx.Z = hku == 0U;
            ctx.C = hks >= hkt;
            ctx.V = unchecked((int)((hks ^ hkt) & (hks ^ hku))) < 0;
            uint hkv;
            if (!ctx.Z) {
                Cycles += JumpCycles(33877702U, true);
            } else {
                Cycles += FetchCycles(33877664U, 1, true) + FetchCycles(33877696U, 3, true);
                ctx.R1 = Loads.Word(unchecked(ctx.R13 + 12U));
                hkv = 10U;
                ctx.N = unchecked((int)hkv) < 0;
                ctx.Z = hkv == 0U;
                ctx.R0 = hkv;
                Cycles += JumpCycles(33708584U, true);
                ctx.R14 = 33877703U;
                Recomp.PushActiveCall(33877702U);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877702U)) { return; }
            }
            L22:
            Cycles += FetchCycles(33877696U, 5, true);
            // Repeats the buffer-byte test from L14. R1 becomes 34598544 when byte 2 is 11 and
            // 34598556 otherwise, and is passed with 0 to FUN_02025A28 at L23.
            ctx.R0 = unchecked(ctx.R13 + 44U);
            ctx.R0 = Read8(unchecked(ctx.R0 + 2U));
            Cycles += ReadWordCycles(33878244U);
            ctx.R1 = 34598544U;
            uint hkw = ctx.R0;
            uint hkx = 11U;
            uint hky = hkw - hkx;
            ctx.Z = hky == 0U;
            ctx.C = hkw >= hkx;
            ctx.V = unchecked((int)((hkw ^ hkx) & (hkw ^ hky))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877714U, true);
            } else {
                Cycles += FetchCycles(33877696U, 1, true);
                Cycles += ReadWordCycles(33878248U);
                ctx.R1 = 34598556U;
            }
            L23:
            Cycles += FetchCycles(33877696U, 3, true);
            uint hkz = 0U;
            ctx.N = unchecked((int)hkz) < 0;
            ctx.Z = hkz == 0U;
            ctx.R0 = hkz;
            Cycles += JumpCycles(33708584U, true);
            ctx.R14 = 33877721U;
            Recomp.PushActiveCall(33877720U);
            Funcs.FUN_02025A28(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877720U)) { return; }
            L24:
            Cycles += FetchCycles(33877696U, 4, true);
            // Passes the two saved values to FUN_02025A68: first (12, sp+4), then at L25 (2,
            // sp+16).
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 4U));
            uint hla = 12U;
            ctx.N = unchecked((int)hla) < 0;
            ctx.Z = hla == 0U;
            ctx.R0 = hla;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33877729U;
            Recomp.PushActiveCall(33877728U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877728U)) { return; }
            L25:
            Cycles += FetchCycles(33877728U, 4, true);
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 16U));
            uint hlb = 2U;
            ctx.N = unchecked((int)hlb) < 0;
            ctx.Z = hlb == 0U;
            ctx.R0 = hlb;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33877737U;
            Recomp.PushActiveCall(33877736U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877736U)) { return; }
            L26:
            Cycles += FetchCycles(33877728U, 3, true);
            Cycles += ReadWordCycles(33878252U);
            // Calls FUN_0203C160 with a constant and then FUN_0203C2F8 with no set-up. Only the
            // FUN_0203C2F8 result is tested, against 2.
            ctx.R0 = 1679872664U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33877743U;
            Recomp.PushActiveCall(33877742U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877742U)) { return; }
            L27:
            Cycles += FetchCycles(33877728U, 2, true);
            Cycles += JumpCycles(33800952U, true);
            ctx.R14 = 33877747U;
            Recomp.PushActiveCall(33877746U);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877746U)) { return; }
            L28:
            Cycles += FetchCycles(33877728U, 2, true);
            // A result other than 2 goes to L31 for the amount check. A result of 2 loads a
            // constant for FUN_0203C0D8 at L29 and then continues at L40.
            uint hlc = ctx.R0;
            uint hld = 2U;
            uint hle = hlc - hld;
            ctx.N = unchecked((int)hle) < 0;
            ctx.Z = hle == 0U;
            ctx.C = hlc >= hld;
            ctx.V = unchecked((int)((hlc ^ hld) & (hlc ^ hle))) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(33877758U, true);
                goto L31;
            }
            Cycles += FetchCycles(33877728U, 1, true);
            Cycles += ReadWordCycles(33878256U);
            ctx.R0 = 321380878U;
            // L29 is shared. Here R0 holds the constant set just above, or 2207842207 when L32
            // finds the amount too small. The same 2207842207 is passed again at L72.
            L29:
            Cycles += FetchCycles(33877728U, 2, true);
            Recomp.NoteBlock(ctx, 33877752U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877752U);
            }
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33877757U;
            Recomp.PushActiveCall(33877756U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877756U)) { return; }
            L30:
            Cycles += FetchCycles(33877728U, 1, true);
            Cycles += JumpCycles(33877856U, true);
            goto L40;
            L31:
            Cycles += FetchCycles(33877728U, 1, true) + FetchCycles(33877760U, 1, true);
            // FUN_02075834 takes no set-up. Its R0 result is compared at L32 with the amount saved
            // at sp+4.
            Cycles += JumpCycles(34035764U, true);
            ctx.R14 = 33877763U;
            Recomp.PushActiveCall(33877762U);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877762U)) { return; }
            L32:
            Cycles += FetchCycles(33877760U, 3, true);
            // The test is unsigned: C is set when the result is at least sp+4, and that case goes
            // to L33. Worked example: 500 against 300 leaves C set, so L33 runs. 100 against 300
            // borrows, so R0 gets 2207842207 and flow returns to L29 and then L40.
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 4U));
            uint hlf = ctx.R0;
            uint hlg = ctx.R1;
            uint hlh = hlf - hlg;
            ctx.N = unchecked((int)hlh) < 0;
            ctx.Z = hlh == 0U;
            ctx.C = hlf >= hlg;
            ctx.V = unchecked((int)((hlf ^ hlg) & (hlf ^ hlh))) < 0;
            if (ctx.C) {
                Cycles += JumpCycles(33877772U, true);
            } else {
                Cycles += FetchCycles(33877760U, 2, true);
                Cycles += ReadWordCycles(33878260U);
                ctx.R0 = 2207842207U;
                Cycles += JumpCycles(33877752U, true);
                goto L29;
            }
            L33:
            Cycles += FetchCycles(33877760U, 3, true);
            // Once the amount check passes, calls FUN_0203C0D8 with its own constant before
            // applying the change to the entry.
            Cycles += ReadWordCycles(33878264U);
            ctx.R0 = 3513324792U;
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33877779U;
            Recomp.PushActiveCall(33877778U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877778U)) { return; }
            L34:
            Cycles += FetchCycles(33877760U, 6, true);
            // R2 = ~0 = 4294967295, which is -1, so the call is FUN_0203D500(R6, R4, -1).
            ctx.R2 = 0U;
            ctx.R0 = ctx.R6;
            uint hli = ctx.R4;
            uint hlj = 0U;
            uint hlk = hli + hlj;
            ctx.C = hlk < hli;
            ctx.V = unchecked((int)((hli ^ hlk) & (hlj ^ hlk))) < 0;
            ctx.R1 = hlk;
            uint hll = ~ctx.R2;
            ctx.N = unchecked((int)hll) < 0;
            ctx.Z = hll == 0U;
            ctx.R2 = hll;
            Cycles += JumpCycles(33805568U, true);
            ctx.R14 = 33877791U;
            Recomp.PushActiveCall(33877790U);
            Funcs.FUN_0203D500(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877790U)) { return; }
            L35:
            Cycles += FetchCycles(33877760U, 1, true) + FetchCycles(33877792U, 12, true);
            // Re-reads the entry number from 35276832, so any change a callee made to it is used.
            // It then copies the word at R5 + 20 * entry - 4 into R5 + 20 * entry - 8. Worked
            // example: R5 = 34811440 and entry 3 copy 34811496 into 34811492.
            Cycles += ReadWordCycles(33878232U);
            ctx.R0 = 35276832U;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 20U;
            uint hlm = unchecked(ctx.R1 * ctx.R0);
            ctx.R0 = hlm;
            ctx.R1 = ctx.R5 + ctx.R0;
            ctx.R0 = ctx.R1 - 4U;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R1 - 8U;
            Write32(ctx.R1, ctx.R0);
            // 0 - sp+4 is the two's-complement negation of the saved amount, with flags set by the
            // subtraction. Worked example: 300 becomes 4294966996, which is -300, and that is what
            // FUN_02075840 receives.
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 4U));
            uint hln = ctx.R0;
            uint hlo = 0U;
            uint hlp = hlo - hln;
            ctx.N = unchecked((int)hlp) < 0;
            ctx.Z = hlp == 0U;
            ctx.C = hlo >= hln;
            ctx.V = unchecked((int)((hlo ^ hln) & (hlo ^ hlp))) < 0;
            ctx.R0 = hlp;
            Cycles += JumpCycles(34035776U, true);
            ctx.R14 = 33877817U;
            Recomp.PushActiveCall(33877816U);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877816U)) { return; }
            L36:
            Cycles += FetchCycles(33877792U, 4, true) + FetchCycles(33877824U, 4, true);
            // L36 is also reached from L62. The word written at sp+0 is the fifth argument, since
            // the first four travel in R0–R3. The call is FUN_020CCAA0(151, 0, 0, 16, 0).
            Recomp.NoteBlock(ctx, 33877816U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877816U);
            }
            ctx.R0 = 0U;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = 151U;
            ctx.R1 = 0U;
            ctx.R2 = 0U;
            uint hlq = 16U;
            ctx.N = unchecked((int)hlq) < 0;
            ctx.Z = hlq == 0U;
            ctx.R3 = hlq;
            Cycles += JumpCycles(34392736U, true);
            ctx.R14 = 33877833U;
            Recomp.PushActiveCall(33877832U);
            Funcs.FUN_020CCAA0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877832U)) { return; }
            // L37 is reached from L36 and directly from L12 when FUN_0204F124 returns zero. It
            // calls FUN_0203D4A0 with -1.
            L37:
            Cycles += FetchCycles(33877824U, 4, true);
            ctx.R0 = 0U;
            uint hlr = ~ctx.R0;
            ctx.N = unchecked((int)hlr) < 0;
            ctx.Z = hlr == 0U;
            ctx.R0 = hlr;
            Cycles += JumpCycles(33805472U, true);
            ctx.R14 = 33877841U;
            Recomp.PushActiveCall(33877840U);
            Funcs.FUN_0203D4A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877840U)) { return; }
            L38:
            Cycles += FetchCycles(33877824U, 2, true);
            // A zero result goes to L39. A non-zero result loops back to L2 and repeats the lookup
            // with a fresh index.
            uint hls = ctx.R0;
            uint hlt = 0U;
            uint hlu = hls - hlt;
            ctx.N = unchecked((int)hlu) < 0;
            ctx.Z = hlu == 0U;
            ctx.C = hls >= hlt;
            ctx.V = unchecked((int)((hls ^ hlt) & (hls ^ hlu))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877846U, true);
            } else {
                Cycles += FetchCycles(33877824U, 1, true);
                Cycles += JumpCycles(33877474U, true);
                goto L2;
            }
            L39:
            Cycles += FetchCycles(33877824U, 5, true);
            // Stores halfword 1 at 34590190, the same location the negative-index path and L47
            // write. It then passes a constant to FUN_0203C0D8 through L6 and leaves through L7
            // and L80.
            Cycles += ReadWordCycles(33878224U);
            ctx.R0 = 34590188U;
            uint hlv = 1U;
            ctx.N = unchecked((int)hlv) < 0;
            ctx.Z = hlv == 0U;
            ctx.R1 = hlv;
            Write16(unchecked(ctx.R0 + 2U), unchecked((ushort)ctx.R1));
            Cycles += ReadWordCycles(33878268U);
            ctx.R0 = 1063744980U;
            Cycles += JumpCycles(33877500U, true);
            goto L6;
            // L40 is reached after L29 or L30. R0 starts as one constant and is replaced by
            // another when R7 is zero, so the constant FUN_0203C160 receives depends on the L14
            // flag.
            L40:
            Cycles += FetchCycles(33877856U, 3, true);
            Cycles += ReadWordCycles(33878272U);
            ctx.R0 = 2443155752U;
            uint hlw = ctx.R7;
            uint hlx = 0U;
            uint hly = hlw - hlx;
            ctx.N = unchecked((int)hly) < 0;
            ctx.Z = hly == 0U;
            ctx.C = hlw >= hlx;
            ctx.V = unchecked((int)((hlw ^ hlx) & (hlw ^ hly))) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(33877864U, true);
            } else {
                Cycles += FetchCycles(33877856U, 1, true);
                Cycles += ReadWordCycles(33878276U);
                ctx.R0 = 144099474U;
            }
            L41:
            Cycles += FetchCycles(33877856U, 2, true);
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33877869U;
            Recomp.PushActiveCall(33877868U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877868U)) { return; }
            L42:
            Cycles += FetchCycles(33877856U, 2, true);
            Cycles += JumpCycles(33800952U, true);
            ctx.R14 = 33877873U;
            Recomp.PushActiveCall(33877872U);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877872U)) { return; }
            L43:
            Cycles += FetchCycles(33877856U, 2, true);
            // A result of 2 from FUN_0203C2F8 goes to L44. Otherwise the flag decides the path:
            // zero takes L63 and non-zero takes L48.
            uint hlz = ctx.R0;
            uint hma = 2U;
            uint hmb = hlz - hma;
            ctx.N = unchecked((int)hmb) < 0;
            ctx.Z = hmb == 0U;
            ctx.C = hlz >= hma;
            ctx.V = unchecked((int)((hlz ^ hma) & (hlz ^ hmb))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877882U, true);
            } else {
                Cycles += FetchCycles(33877856U, 2, true);
                uint hmb2;
                uint hmc;
                uint hmd;
                hmb2 = ctx.R7;
                hmc = 0U;
                hmd = hmb2 - hmc;
                ctx.N = unchecked((int)hmd) < 0;
                ctx.Z = hmd == 0U;
                ctx.C = hmb2 >= hmc;
                ctx.V = unchecked((int)((hmb2 ^ hmc) & (hmb2 ^ hmd))) < 0;
                if (ctx.Z) {
                    Cycles += JumpCycles(33878056U, true);
                    goto L63;
                }
                Cycles += FetchCycles(33877856U, 1, true);
                Cycles += JumpCycles(33877906U, true);
                goto L48;
            }
            // L44 is the common fallback. It is reached when FUN_0203C2F8 returns 2 at L43, L58 or
            // L76; when the count at L51 or L66 is not positive; after the failed-amount calls at
            // L73; and through the epilogue dispatch.
            L44:
            Cycles += FetchCycles(33877856U, 3, true);
            Recomp.NoteBlock(ctx, 33877882U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33877882U);
            }
            Cycles += ReadWordCycles(33878280U);
            ctx.R0 = 2792236142U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33877889U;
            Recomp.PushActiveCall(33877888U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877888U)) { return; }
            L45:
            Cycles += FetchCycles(33877888U, 2, true);
            Cycles += JumpCycles(33800952U, true);
            ctx.R14 = 33877893U;
            Recomp.PushActiveCall(33877892U);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877892U)) { return; }
            L46:
            Cycles += FetchCycles(33877888U, 2, true);
            // At L44 a result of 2 goes to L47, which stores halfword 1 and exits through L5. Any
            // other value restarts the whole sequence at L0.
            uint hme = ctx.R0;
            uint hmf = 2U;
            uint hmg = hme - hmf;
            ctx.N = unchecked((int)hmg) < 0;
            ctx.Z = hmg == 0U;
            ctx.C = hme >= hmf;
            ctx.V = unchecked((int)((hme ^ hmf) & (hme ^ hmg))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877898U, true);
            } else {
                Cycles += FetchCycles(33877888U, 1, true);
                Cycles += JumpCycles(33877428U, true);
                goto L0;
            }
            L47:
            Cycles += FetchCycles(33877888U, 4, true);
            Cycles += ReadWordCycles(33878224U);
            ctx.R0 = 34590188U;
            uint hmh = 1U;
            ctx.N = unchecked((int)hmh) < 0;
            ctx.Z = hmh == 0U;
            ctx.R1 = hmh;
            Write16(unchecked(ctx.R0 + 2U), unchecked((ushort)ctx.R1));
            Cycles += JumpCycles(33877498U, true);
            goto L5;
            L48:
            Cycles += FetchCycles(33877888U, 3, true);
            Cycles += ReadWordCycles(33878284U);
            ctx.R0 = 2830478428U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33877913U;
            Recomp.PushActiveCall(33877912U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877912U)) { return; }
            L49:
            Cycles += FetchCycles(33877888U, 4, true) + FetchCycles(33877920U, 1, true);
            // R7 is non-zero on this path. The call is FUN_0203D410(R6, R4, 1), and its result
            // becomes the third argument below.
            ctx.R0 = ctx.R6;
            uint hmi = ctx.R4;
            uint hmj = 0U;
            uint hmk = hmi + hmj;
            ctx.C = hmk < hmi;
            ctx.V = unchecked((int)((hmi ^ hmk) & (hmj ^ hmk))) < 0;
            ctx.R1 = hmk;
            uint hml = 1U;
            ctx.N = unchecked((int)hml) < 0;
            ctx.Z = hml == 0U;
            ctx.R2 = hml;
            Cycles += JumpCycles(33805328U, true);
            ctx.R14 = 33877923U;
            Recomp.PushActiveCall(33877922U);
            Funcs.FUN_0203D410(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877922U)) { return; }
            L50:
            Cycles += FetchCycles(33877920U, 11, true);
            uint hmm = ctx.R0;
            uint hmn = 0U;
            uint hmo = hmm + hmn;
            ctx.V = unchecked((int)((hmm ^ hmo) & (hmn ^ hmo))) < 0;
            ctx.R2 = hmo;
            ctx.R0 = 0U;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 8U));
            // Shifting left 24 and then arithmetic-shifting right 24 sign-extends the low byte of
            // the result. Worked example: 511 becomes -1, and 127 stays 127. The call is then
            // FUN_020405C0(halfword at sp+8's pointer + 20, 2, that byte, 1), with 0 as the fifth
            // argument at sp+0.
            ctx.R2 = unchecked(ctx.R2 << 24);
            ctx.R0 = Loads.Halfword(unchecked(ctx.R0 + 20U));
            ctx.R1 = 2U;
            uint hmp = unchecked((uint)(unchecked((int)ctx.R2) >> 24));
            ctx.C = (ctx.R2 & 8388608U) != 0;
            ctx.R2 = hmp;
            uint hmq = 1U;
            ctx.N = unchecked((int)hmq) < 0;
            ctx.Z = hmq == 0U;
            ctx.R3 = hmq;
            Cycles += JumpCycles(33818048U, true);
            ctx.R14 = 33877945U;
            Recomp.PushActiveCall(33877944U);
            Funcs.FUN_020405C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877944U)) { return; }
            L51:
            Cycles += FetchCycles(33877920U, 3, true);
            // R7 takes the FUN_020405C0 result. Z set or N != V means the signed value is zero or
            // negative, and that case goes to L44. Worked example: -5 or 0 go to L44, while 4
            // calls FUN_0205C264(1) and continues.
            ctx.R7 = ctx.R0;
            uint hmr = ctx.R7;
            uint hms = 0U;
            uint hmt = hmr - hms;
            ctx.N = unchecked((int)hmt) < 0;
            ctx.Z = hmt == 0U;
            ctx.C = hmr >= hms;
            ctx.V = unchecked((int)((hmr ^ hms) & (hmr ^ hmt))) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Cycles += JumpCycles(33877882U, true);
                goto L44;
            }
            Cycles += FetchCycles(33877920U, 1, true) + FetchCycles(33877952U, 2, true);
            uint hmu = 1U;
            ctx.N = unchecked((int)hmu) < 0;
            ctx.Z = hmu == 0U;
            ctx.R0 = hmu;
            Cycles += JumpCycles(33931876U, true);
            ctx.R14 = 33877957U;
            Recomp.PushActiveCall(33877956U);
            Funcs.FUN_0205C264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877956U)) { return; }
            L52:
            Cycles += FetchCycles(33877952U, 4, true);
            // Passes (1, R7) to FUN_02025A68. R7 stays live as the count until L59 adds it to the
            // entry.
            ctx.R0 = 1U;
            uint hmv = ctx.R7;
            uint hmw = 0U;
            uint hmx = hmv + hmw;
            ctx.N = unchecked((int)hmx) < 0;
            ctx.Z = hmx == 0U;
            ctx.C = hmx < hmv;
            ctx.V = unchecked((int)((hmv ^ hmx) & (hmw ^ hmx))) < 0;
            ctx.R1 = hmx;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33877965U;
            Recomp.PushActiveCall(33877964U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877964U)) { return; }
            L53:
            Cycles += FetchCycles(33877952U, 7, true);
            // sp+20 = R7 * sp+16, keeping the low 32 bits. Worked example: 4 * 250 = 1000. That
            // product is passed with 12 to FUN_02025A68 and is the amount checked at L55.
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 16U));
            uint hmy = unchecked(ctx.R7 * ctx.R0);
            ctx.R0 = hmy;
            Write32(unchecked(ctx.R13 + 20U), ctx.R0);
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 20U));
            uint hmz = 12U;
            ctx.N = unchecked((int)hmz) < 0;
            ctx.Z = hmz == 0U;
            ctx.R0 = hmz;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33877979U;
            Recomp.PushActiveCall(33877978U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877978U)) { return; }
            L54:
            Cycles += FetchCycles(33877952U, 2, true);
            Cycles += JumpCycles(34035764U, true);
            ctx.R14 = 33877983U;
            Recomp.PushActiveCall(33877982U);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877982U)) { return; }
            L55:
            Cycles += FetchCycles(33877952U, 1, true) + FetchCycles(33877984U, 2, true);
            // This is an unsigned compare of the FUN_02075834 result with the product at sp+20. An
            // equal or larger result continues at L56. A smaller one sets R0 to the constant L56
            // would use and goes to L71, which calls FUN_0203C0D8 twice and then falls back to
            // L44.
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 20U));
            uint hna = ctx.R0;
            uint hnb = ctx.R1;
            uint hnc = hna - hnb;
            ctx.N = unchecked((int)hnc) < 0;
            ctx.Z = hnc == 0U;
            ctx.C = hna >= hnb;
            ctx.V = unchecked((int)((hna ^ hnb) & (hna ^ hnc))) < 0;
            if (ctx.C) {
                Cycles += JumpCycles(33877992U, true);
            } else {
                Cycles += FetchCycles(33877984U, 2, true);
                Cycles += ReadWordCycles(33878288U);
                ctx.R0 = 3753024714U;
                Cycles += JumpCycles(33878136U, true);
                goto L71;
            }
            L56:
            Cycles += FetchCycles(33877984U, 3, true);
            // Calls FUN_0203C160 with the same constant the shortfall branch passes to
            // FUN_0203C0D8, then FUN_0203C2F8.
            Cycles += ReadWordCycles(33878288U);
            ctx.R0 = 3753024714U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33877999U;
            Recomp.PushActiveCall(33877998U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33877998U)) { return; }
            L57:
            Cycles += FetchCycles(33877984U, 2, true);
            Cycles += JumpCycles(33800952U, true);
            ctx.R14 = 33878003U;
            Recomp.PushActiveCall(33878002U);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878002U)) { return; }
            L58:
            Cycles += FetchCycles(33877984U, 2, true);
            // A result of 2 abandons the change and goes to L44. Anything else calls
            // FUN_0203D500(R6, R4, R7) with the positive count.
            uint hnd = ctx.R0;
            uint hne = 2U;
            uint hnf = hnd - hne;
            ctx.N = unchecked((int)hnf) < 0;
            ctx.Z = hnf == 0U;
            ctx.C = hnd >= hne;
            ctx.V = unchecked((int)((hnd ^ hne) & (hnd ^ hnf))) < 0;
            if (ctx.Z) {
                Cycles += JumpCycles(33877882U, true);
                goto L44;
            }
            Cycles += FetchCycles(33877984U, 5, true);
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            uint hng = ctx.R7;
            uint hnh = 0U;
            uint hni = hng + hnh;
            ctx.N = unchecked((int)hni) < 0;
            ctx.Z = hni == 0U;
            ctx.C = hni < hng;
            ctx.V = unchecked((int)((hng ^ hni) & (hnh ^ hni))) < 0;
            ctx.R2 = hni;
            Cycles += JumpCycles(33805568U, true);
            ctx.R14 = 33878017U;
            Recomp.PushActiveCall(33878016U);
            Funcs.FUN_0203D500(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878016U)) { return; }
            L59:
            Cycles += FetchCycles(33878016U, 16, true);
            // Re-reads the entry number and adds R7 to the word at R5 + 20 * entry - 8, the same
            // word L35 overwrites. Worked example: a stored 10 with R7 = 4 becomes 14, with no
            // carry or overflow check.
            Cycles += ReadWordCycles(33878232U);
            ctx.R0 = 35276832U;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 20U;
            ctx.R2 = ctx.R1;
            uint hnj = unchecked(ctx.R0 * ctx.R2);
            ctx.R2 = hnj;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R0 = ctx.R0 - 8U;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R7;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R0 = ctx.R0 - 8U;
            Write32(ctx.R0, ctx.R1);
            // Negates the product at sp+20 for FUN_02075840, as L35 does with sp+4. Worked
            // example: 1000 becomes 4294966296.
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 20U));
            uint hnk = ctx.R0;
            uint hnl = 0U;
            uint hnm = hnl - hnk;
            ctx.N = unchecked((int)hnm) < 0;
            ctx.Z = hnm == 0U;
            ctx.C = hnl >= hnk;
            ctx.V = unchecked((int)((hnl ^ hnk) & (hnl ^ hnm))) < 0;
            ctx.R0 = hnm;
            Cycles += JumpCycles(34035776U, true);
            ctx.R14 = 33878049U;
            Recomp.PushActiveCall(33878048U);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878048U)) { return; }
            L60:
            Cycles += FetchCycles(33878048U, 1, true);
            // Loads a constant for FUN_0203C0D8 at L61. Flow then continues through L62 to L36 and
            // its FUN_020CCAA0 call.
            Cycles += ReadWordCycles(33878292U);
            ctx.R0 = 3212121391U;
            // L61 is shared with L79, which arrives with its own constant in R0. Both then go to
            // L36.
            L61:
            Cycles += FetchCycles(33878048U, 2, true);
            Recomp.NoteBlock(ctx, 33878050U);
            if (Cycles >= NextEvent) {
                Recomp.HandleEvents(ctx, 33878050U);
            }
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33878055U;
            Recomp.PushActiveCall(33878054U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878054U)) { return; }
            L62:
            Cycles += FetchCycles(33878048U, 1, true);
            Cycles += JumpCycles(33877816U, true);
            goto L36;
            // L63 runs when the L14 flag is zero. It mirrors L48 but takes its value from
            // FUN_02076A8C(R6, 3) instead of FUN_0203D410.
            L63:
            Cycles += FetchCycles(33878048U, 3, true);
            Cycles += ReadWordCycles(33878296U);
            ctx.R0 = 3362923961U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33878063U;
            Recomp.PushActiveCall(33878062U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878062U)) { return; }
            L64:
            Cycles += FetchCycles(33878048U, 4, true);
            uint hno = ctx.R6;
            uint hnp = 0U;
            uint hnq = hno + hnp;
            ctx.C = hnq < hno;
            ctx.V = unchecked((int)((hno ^ hnq) & (hnp ^ hnq))) < 0;
            ctx.R0 = hnq;
            uint hnr = 3U;
            ctx.N = unchecked((int)hnr) < 0;
            ctx.Z = hnr == 0U;
            ctx.R1 = hnr;
            Cycles += JumpCycles(34040460U, true);
            ctx.R14 = 33878071U;
            Recomp.PushActiveCall(33878070U);
            Funcs.FUN_02076A8C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878070U)) { return; }
            L65:
            Cycles += FetchCycles(33878048U, 5, true) + FetchCycles(33878080U, 5, true);
            // Sign-extends the low halfword of the FUN_02076A8C result. Worked example: 98304 has
            // low halfword 32768, which becomes -32768. The value is then the third argument of
            // FUN_020405C0, with R1 = 3 instead of 2.
            ctx.R0 = unchecked(ctx.R0 << 16);
            uint hns = unchecked((uint)(unchecked((int)ctx.R0) >> 16));
            ctx.C = (ctx.R0 & 32768U) != 0;
            ctx.R2 = hns;
            ctx.R0 = 0U;
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 8U));
            ctx.R1 = 3U;
            ctx.R0 = Loads.Halfword(unchecked(ctx.R0 + 20U));
            uint hnt = 1U;
            ctx.N = unchecked((int)hnt) < 0;
            ctx.Z = hnt == 0U;
            ctx.R3 = hnt;
            Cycles += JumpCycles(33818048U, true);
            ctx.R14 = 33878091U;
            Recomp.PushActiveCall(33878090U);
            Funcs.FUN_020405C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878090U)) { return; }
            L66:
            Cycles += FetchCycles(33878080U, 3, true);
            // The same positive-count test as L51. A count that is zero or negative goes to L44; a
            // positive count is passed as (1, R7) to FUN_02025A68.
            ctx.R7 = ctx.R0;
            uint hnu = ctx.R7;
            uint hnv = 0U;
            uint hnw = hnu - hnv;
            ctx.N = unchecked((int)hnw) < 0;
            ctx.Z = hnw == 0U;
            ctx.C = hnu >= hnv;
            ctx.V = unchecked((int)((hnu ^ hnv) & (hnu ^ hnw))) < 0;
            if (ctx.Z || ctx.N != ctx.V) {
                Cycles += JumpCycles(33877882U, true);
                goto L44;
            }
            Cycles += FetchCycles(33878080U, 4, true);
            ctx.R0 = 1U;
            uint hnx = ctx.R7;
            uint hny = 0U;
            uint hnz = hnx + hny;
            ctx.N = unchecked((int)hnz) < 0;
            ctx.Z = hnz == 0U;
            ctx.C = hnz < hnx;
            ctx.V = unchecked((int)((hnx ^ hnz) & (hny ^ hnz))) < 0;
            ctx.R1 = hnz;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33878105U;
            Recomp.PushActiveCall(33878104U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878104U)) { return; }
            L67:
            Cycles += FetchCycles(33878080U, 4, true) + FetchCycles(33878112U, 1, true);
            // Calls FUN_020185E8(R7 + 9, 10). Worked example: R7 = 25 gives (34, 10). This is the
            // only call charged with an ARM-state target (false) in JumpCycles.
            ctx.R0 = ctx.R7;
            uint hoa = ctx.R0;
            uint hob = 9U;
            uint hoc = hoa + hob;
            ctx.C = hoc < hoa;
            ctx.V = unchecked((int)((hoa ^ hoc) & (hob ^ hoc))) < 0;
            ctx.R0 = hoc;
            uint hod = 10U;
            ctx.N = unchecked((int)hod) < 0;
            ctx.Z = hod == 0U;
            ctx.R1 = hod;
            Cycles += JumpCycles(33654248U, false);
            ctx.R14 = 33878115U;
            Recomp.PushActiveCall(33878114U);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878114U)) { return; }
            L68:
            Cycles += FetchCycles(33878112U, 5, true);
            // Stores the FUN_020185E8 result at sp+24 as the amount for this path. It is passed to
            // FUN_02025A68 with 12, compared at L70 and negated at L78.
            Write32(unchecked(ctx.R13 + 24U), ctx.R0);
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 24U));
            uint hoe = 12U;
            ctx.N = unchecked((int)hoe) < 0;
            ctx.Z = hoe == 0U;
            ctx.R0 = hoe;
            Cycles += JumpCycles(33708648U, true);
            ctx.R14 = 33878125U;
            Recomp.PushActiveCall(33878124U);
            Funcs.FUN_02025A68(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878124U)) { return; }
            L69:
            Cycles += FetchCycles(33878112U, 2, true);
            Cycles += JumpCycles(34035764U, true);
            ctx.R14 = 33878129U;
            Recomp.PushActiveCall(33878128U);
            Funcs.FUN_02075834(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878128U)) { return; }
            L70:
            Cycles += FetchCycles(33878112U, 3, true);
            // An unsigned result at least sp+24 goes to L74. A smaller one sets R0 to the constant
            // L74 would use and falls into L71.
            ctx.R1 = Loads.Word(unchecked(ctx.R13 + 24U));
            uint hof = ctx.R0;
            uint hog = ctx.R1;
            uint hoh = hof - hog;
            ctx.N = unchecked((int)hoh) < 0;
            ctx.Z = hoh == 0U;
            ctx.C = hof >= hog;
            ctx.V = unchecked((int)((hof ^ hog) & (hof ^ hoh))) < 0;
            if (ctx.C) {
                Cycles += JumpCycles(33878148U, true);
                goto L74;
            }
            Cycles += FetchCycles(33878112U, 1, true);
            Cycles += ReadWordCycles(33878300U);
            ctx.R0 = 1367045123U;
            // L71 is shared. R0 holds 3753024714 from the L55 shortfall or 1367045123 from the L70
            // shortfall. FUN_0203C0D8 receives that, and then 2207842207 at L72.
            L71:
            Cycles += FetchCycles(33878112U, 2, true);
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33878141U;
            Recomp.PushActiveCall(33878140U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878140U)) { return; }
            L72:
            Cycles += FetchCycles(33878112U, 2, true) + FetchCycles(33878144U, 1, true);
            Cycles += ReadWordCycles(33878260U);
            ctx.R0 = 2207842207U;
            Cycles += JumpCycles(33800408U, true);
            ctx.R14 = 33878147U;
            Recomp.PushActiveCall(33878146U);
            Funcs.FUN_0203C0D8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878146U)) { return; }
            L73:
            Cycles += FetchCycles(33878144U, 1, true);
            Cycles += JumpCycles(33877882U, true);
            goto L44;
            L74:
            Cycles += FetchCycles(33878144U, 3, true);
            // The same confirm step as L56, with 1367045123. A FUN_0203C2F8 result of 2 goes to
            // L44; anything else reaches L77.
            Cycles += ReadWordCycles(33878300U);
            ctx.R0 = 1367045123U;
            Cycles += JumpCycles(33800544U, true);
            ctx.R14 = 33878155U;
            Recomp.PushActiveCall(33878154U);
            Funcs.FUN_0203C160(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878154U)) { return; }
            L75:
            Cycles += FetchCycles(33878144U, 2, true);
            Cycles += JumpCycles(33800952U, true);
            ctx.R14 = 33878159U;
            Recomp.PushActiveCall(33878158U);
            Funcs.FUN_0203C2F8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878158U)) { return; }
            L76:
            Cycles += FetchCycles(33878144U, 2, true);
            uint hoi = ctx.R0;
            uint hoj = 2U;
            uint hok = hoi - hoj;
            ctx.N = unchecked((int)hok) < 0;
            ctx.Z = hok == 0U;
            ctx.C = hoi >= hoj;
            ctx.V = unchecked((int)((hoi ^ hoj) & (hoi ^ hok))) < 0;
            if (!ctx.Z) {
                Cycles += JumpCycles(33878164U, true);
            } else {
                Cycles += FetchCycles(33878144U, 1, true);
                Cycles += JumpCycles(33877882U, true);
                goto L44;
            }
            L77:
            Cycles += FetchCycles(33878144U, 5, true);
            // Calls FUN_0203D500(R6, R4, R7), then repeats the L59 update with this path's amount.
            // The word at R5 + 20 * entry - 8 grows by R7, and FUN_02075840 receives -sp+24.
            ctx.R0 = ctx.R6;
            ctx.R1 = ctx.R4;
            uint hol = ctx.R7;
            uint hom = 0U;
            uint hon = hol + hom;
            ctx.N = unchecked((int)hon) < 0;
            ctx.Z = hon == 0U;
            ctx.C = hon < hol;
            ctx.V = unchecked((int)((hol ^ hon) & (hom ^ hon))) < 0;
            ctx.R2 = hon;
            Cycles += JumpCycles(33805568U, true);
            ctx.R14 = 33878175U;
            Recomp.PushActiveCall(33878174U);
            Funcs.FUN_0203D500(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878174U)) { return; }
            L78:
            Cycles += FetchCycles(33878144U, 1, true) + FetchCycles(33878176U, 15, true);
            Cycles += ReadWordCycles(33878232U);
            ctx.R0 = 35276832U;
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R0 = 20U;
            ctx.R2 = ctx.R1;
            uint hoo = unchecked(ctx.R0 * ctx.R2);
            ctx.R2 = hoo;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R0 = ctx.R0 - 8U;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R0 + ctx.R7;
            ctx.R0 = ctx.R5 + ctx.R2;
            ctx.R0 = ctx.R0 - 8U;
            Write32(ctx.R0, ctx.R1);
            ctx.R0 = Loads.Word(unchecked(ctx.R13 + 24U));
            uint hop = ctx.R0;
            uint hoq = 0U;
            uint hor = hoq - hop;
            ctx.N = unchecked((int)hor) < 0;
            ctx.Z = hor == 0U;
            ctx.C = hoq >= hop;
            ctx.V = unchecked((int)((hoq ^ hop) & (hoq ^ hor))) < 0;
            ctx.R0 = hor;
            Cycles += JumpCycles(34035776U, true);
            ctx.R14 = 33878207U;
            Recomp.PushActiveCall(33878206U);
            Funcs.FUN_02075840(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33878206U)) { return; }
            L79:
            Cycles += FetchCycles(33878176U, 1, true) + FetchCycles(33878208U, 1, true);
            // Loads the final constant for this path and joins L61, so FUN_0203C0D8 runs before
            // L36.
            Cycles += ReadWordCycles(33878304U);
            ctx.R0 = 645678229U;
            Cycles += JumpCycles(33878050U, true);
            goto L61;
            // These are declared outside the loop because the while condition reads hov and the
            // code after the loop reads hou.
            uint hos;
            uint hot;
            uint hou;
            uint hov;
            // L80 is the only exit. It undoes the 60-byte frame, pops the five words stored at
            // entry, and puts R13 back to its entry value.
            L80:
            do {
                Cycles += FetchCycles(33878208U, 2, true) + 1;
                ctx.R13 = ctx.R13 + 60U;
                hos = ctx.R13;
                hot = hos;
                ctx.R4 = Read32(hot);
                ctx.R5 = Read32(hot + 4U);
                ctx.R6 = Read32(hot + 8U);
                ctx.R7 = Read32(hot + 12U);
                hou = Read32(hot + 16U);
                Cycles -= SequentialSaving(hot, 5, false);
                ctx.R13 = hos + 20U;
                // Bit 0 of the popped address sets the state charged for the return jump.
                Cycles += JumpCycles(hou, (hou & 1U) != 0);
                // The usual case: the popped address, with bit 0 cleared, equals the caller's
                // address saved at entry. L81 then sets the Thumb bit and the method returns.
                if ((hou & ~1U) == r14_override) {
                    goto L81;
                }
                // Any other popped address is looked up among this routine's labels by a tree of
                // range checks ending in small switches. Worked example: 33877882 is above
                // 33877758, at most 33877898 and above 33877864, so it reaches L44 with the
                // registers just restored.
                hov = hou & ~1U;
                // No label matched here. If the address is L80's own, the loop pops a further 80
                // bytes. Otherwise it falls out to the checks below.
                if (hov <= 33877758U) {
                    if (hov <= 33877574U) {
                        if (hov <= 33877500U) {
                            if (hov <= 33877474U) {
                                switch (hov) {
                                case 33877428U: goto L0;
                                case 33877474U: goto L2;
                                }
                            } else {
                                switch (hov) {
                                case 33877498U: goto L5;
                                case 33877500U: goto L6;
                                }
                            }
                        } else if (hov <= 33877542U) {
                            switch (hov) {
                            case 33877506U: goto L8;
                            case 33877542U: goto L9;
                            }
                        } else {
                            switch (hov) {
                            case 33877552U: goto L10;
                            case 33877574U: goto L11;
                            }
                        }
                    } else if (hov <= 33877662U) {
                        if (hov <= 33877638U) {
                            switch (hov) {
                            case 33877584U: goto L13;
                            case 33877638U: goto L15;
                            }
                        } else {
                            switch (hov) {
                            case 33877654U: goto L17;
                            case 33877662U: goto L18;
                            }
                        }
                    } else if (hov <= 33877714U) {
                        switch (hov) {
                        case 33877702U: goto L22;
                        case 33877714U: goto L23;
                        }
                    } else {
                        switch (hov) {
                        case 33877752U: goto L29;
                        case 33877758U: goto L31;
                        }
                    }
                } else if (hov <= 33877898U) {
                    if (hov <= 33877846U) {
                        if (hov <= 33877816U) {
                            switch (hov) {
                            case 33877772U: goto L33;
                            case 33877816U: goto L36;
                            }
                        } else {
                            switch (hov) {
                            case 33877832U: goto L37;
                            case 33877846U: goto L39;
                            }
                        }
                    } else if (hov <= 33877864U) {
                        switch (hov) {
                        case 33877856U: goto L40;
                        case 33877864U: goto L41;
                        }
                    } else {
                        switch (hov) {
                        case 33877882U: goto L44;
                        case 33877898U: goto L47;
                        }
                    }
                } else if (hov <= 33878056U) {
                    if (hov <= 33877992U) {
                        switch (hov) {
                        case 33877906U: goto L48;
                        case 33877992U: goto L56;
                        }
                    } else {
                        switch (hov) {
                        case 33878050U: goto L61;
                        case 33878056U: goto L63;
                        }
                    }
                } else if (hov <= 33878148U) {
                    switch (hov) {
                    case 33878136U: goto L71;
                    case 33878148U: goto L74;
                    }
                } else {
                    switch (hov) {
                    case 33878164U: goto L77;
                    }
                }
            } while (hov == 33878210U);
            // The unsigned subtraction tests both bounds at once, because addresses below 33877422
            // wrap to huge values. Worked example: 33877430 gives 8, which is under 886, so
            // JumpError is thrown. 33877000 wraps, so it is passed on instead.
            if (((hou & ~1U) - 33877422U) < 886U) {
                throw Recomp.JumpError("FUN_0204EDAC", 33878212U, hou);
            }
            // Captures R14 before IndirectJump runs. TailJump then receives that value together
            // with the entry return address.
            uint how = ctx.R14;
            Recomp.IndirectJump(ctx, hou);
            Recomp.TailJump(ctx, how, r14_override);
            // Bit 5 of CPSR is the Thumb state bit. The mask 0xFFFFFFDF clears it, and it is then
            // set from bit 0 of the return address.
            L81:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((hou & 1U) << 5), 0xFF);
        }
    }
}
